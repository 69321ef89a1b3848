/*
 * 从列表中选择一项的对话框（VerPrjForm、MovePartDataForm 共用）：确定或双击时交给 Accept。
 */
using System;
using System.Windows.Forms;

namespace MainApp
{
    public partial class ListSelectDlg : DevExpress.XtraEditors.XtraForm
    {
        public ListSelectDlg()
        {
            InitializeComponent();
        }

        protected virtual void ListSelectDlg_Load(object sender, EventArgs e)
        {
        }

        protected virtual void Accept(int index)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (PrjList.SelectedIndex < 0)
                return;
            Accept(PrjList.SelectedIndex);
            DialogResult = DialogResult.OK;
        }
    }
}
