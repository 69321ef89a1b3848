/*
 * A dialog that picks one item from a list (VerPrjForm and MovePartDataForm are built on it): OK
 * or a double click hands the selected index to Accept.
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
