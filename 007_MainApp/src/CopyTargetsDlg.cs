/*
 * 把当前构件（报告）的设置复制到它后面的构件（报告）：勾选目标，确定后逐个交给 CopyTo。
 * CopyForm、CopyReportInfoForm 共用。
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
