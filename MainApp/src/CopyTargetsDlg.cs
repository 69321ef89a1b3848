/*
 * Copies the settings of the current part (or report) to the parts (or reports) after it: the user
 * ticks the targets, and OK hands each ticked one to CopyTo. CopyForm and CopyReportInfoForm are
 * built on it.
 */
using System;
using System.Windows.Forms;

namespace MainApp
{
    public partial class CopyTargetsDlg : DevExpress.XtraEditors.XtraForm
    {
        public CopyTargetsDlg()
        {
            InitializeComponent();
        }

        protected virtual void CopyTo(int index)
        {
        }

        private void SelAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < TargetList.Items.Count; i++)
                TargetList.SetItemChecked(i, SelAll.Checked);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (TargetList.CheckedIndices.Count == 0)
                return;
            foreach (int index in TargetList.CheckedIndices)
                CopyTo(index);
            DialogResult = DialogResult.OK;
        }
    }
}
