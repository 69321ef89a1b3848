/*
 * New project: asks for the project name, which may be neither empty nor the name of a project
 * already in the database.
 */
using System;
using System.Windows.Forms;
using DataBaseModule;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class PrjNewForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Receives the checked, trimmed name; the owner creates the project.
        /// </summary>
        public delegate void OpenNewPrj(string prjName);
        public OpenNewPrj opennewprj;

        private Database MyDB = null;

        public PrjNewForm()
        {
            InitializeComponent();
        }

        public void Attach(Database db)
        {
            MyDB = db;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trimmed, so " A " and "A" count as the same name.
            string name = PrjName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                XtraMessageBox.Show("工程名称不能为空！请输入工程名称", "新建工程", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool bExist = false, bOpened = false;
            // Only bExist is used here; a name already in the database is rejected.
            new DatabaseControl(MyDB).CheckProject(name, ref bExist, ref bOpened);
            if (bExist)
            {
                XtraMessageBox.Show("该工程已存在,请使用其他[工程名称]", "新建工程", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The callback is optional, but the dialog still closes with OK.
            if (opennewprj != null)
                opennewprj(name);
            DialogResult = DialogResult.OK;
        }
    }
}
