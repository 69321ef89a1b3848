/*
 * Project query: looks up the projects in the database by name and opens or deletes the selected
 * one. While a project is open no other can be opened, and the open project cannot be deleted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataModule;
using DataBaseModule;
using DataProcessModule;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class PrjManageForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Receives the project that was opened and given its specification; the dialog then
        /// closes.
        /// </summary>
        public delegate void OpenPrj(CProject prj);
        /// <summary>
        /// Looks up a specification by the project's SpecID; a null result makes buttonOpen_Click
        /// fall back to getdefauspec.
        /// </summary>
        public delegate CSpecification GetSpec(string specID);
        public delegate CSpecification GetDefauSpec();
        public OpenPrj openprj;
        public GetSpec getspec;
        public GetDefauSpec getdefauspec;

        /// <summary>
        /// Must be attached before the dialog loads, because the query runs on Load.
        /// </summary>
        private Database MyDB = null;
        /// <summary>
        /// The project already open in the program, or null; it blocks opening another project and
        /// protects its own name from deletion.
        /// </summary>
        private CProject MyPrj = null;
        private DataTable PrjTable = new DataTable();

        public PrjManageForm()
        {
            InitializeComponent();
        }

        public void Attach(CProject prj)
        {
            MyPrj = prj;
        }

        public void Attach(Database db)
        {
            MyDB = db;
        }

        private void PrjManageForm_Load(object sender, EventArgs e)
        {
            // Fills the list on opening with the text in the key box.
            buttonQuery_Click(null, null);
        }

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            // Makes a new table for each query instead of clearing the old one, and the grid is
            // rebound to it.
            PrjTable = new DataTable();
            new DatabaseControl(MyDB).QueryProject(PrjNameKey.Text.Trim(), PrjTable);
            PrjList.DataSource = PrjTable;
        }

        private string SelectedName()
        {
            // Returns null when no row is current or the row is outside the table.
            if (PrjList.CurrentRow == null || PrjList.CurrentRow.Index >= PrjTable.Rows.Count)
                return null;
            // Column 0 of the query result is taken as the project name.
            return PrjTable.Rows[PrjList.CurrentRow.Index][0].ToString();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            string name = SelectedName();
            if (name == null)
                return;
            if (MyPrj != null)
            {
                XtraMessageBox.Show("当前已有打开的工程，请关闭该工程！", "打开工程", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            CProject prj = new CProject();
            string strEx = null;
            // Failure is reported only through strEx; a non-empty string means the project was not
            // opened.
            MyDB.OpenProject(name, prj, ref strEx);
            if (!string.IsNullOrEmpty(strEx))
            {
                XtraMessageBox.Show(strEx, "打开工程", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // getspec, getdefauspec and openprj are called without null checks, so the owner must
            // assign them before this dialog is used.
            CSpecification spec = getspec(prj.SpecID);
            if (spec == null)
                spec = getdefauspec();
            prj.SetMySpec(spec);
            openprj(prj);
            // Setting DialogResult closes the modal dialog after the owner has the project.
            DialogResult = DialogResult.OK;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            string name = SelectedName();
            if (name == null)
                return;
            if (MyPrj != null && MyPrj.PrjName == name)
            {
                XtraMessageBox.Show("该工程已被打开，请关闭工程再删除!", "删除工程", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (XtraMessageBox.Show("请确认是否删除工程\"" + name + "\"？", "删除工程", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string strEx = null;
            // Whether or not the delete fails, the list is queried again afterwards.
            MyDB.DelProject(name, ref strEx);
            if (!string.IsNullOrEmpty(strEx))
                XtraMessageBox.Show(strEx, "删除工程", MessageBoxButtons.OK, MessageBoxIcon.Error);
            buttonQuery_Click(null, null);
        }
    }
}
