/*
 * Asks for two whole-number rebound limits and accepts them only after range checks. ValueUp and
 * ValueDown convert the editors' values on each read. The OK handler checks them and either shows
 * a red message or sets DialogResult to OK. Editing either box hides the message again.
 */
using System;
using System.Windows.Forms;

namespace MainApp
{
    public partial class FillPartDlg : DevExpress.XtraEditors.XtraForm
    {
        #region 成员变量
        private int up = 20;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FillPartDlg()
        {
            InitializeComponent();
            up = Convert.ToInt32(RebondUp.EditValue) + 1;
        }
        #region 属性
        public int ValueUp
        {
            get
            {
                return Convert.ToInt32(RebondUp.EditValue);
            }
        }
        public int ValueDown
        {

            get
            {
                return Convert.ToInt32(ReboundDown.EditValue);
            }
        }
        #endregion
        #region 响应事件

        /// <summary>
        /// Hides any earlier error once the user edits, so a stale message does not stay on screen.
        /// </summary>
        private void RebondUp_EditValueChanged(object sender, EventArgs e)
        {
            labeltip.Visible = false;
        }
        private void ReboundDown_EditValueChanged(object sender, EventArgs e)
        {
            labeltip.Visible = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Checks run in order and only the first failure shows. For example, 2 and 70 reports
            // just the ValueUp range error. The defaults 30 and 40 pass all three checks and close
            // the dialog with OK.
            if (this.ValueUp < 3 || this.ValueUp > 57)
            {
                labeltip.Text = "错误：回弹值下限范围是3-57";
                labeltip.Visible = true;
            }
            else if (this.ValueUp >= this.ValueDown)
            {
                labeltip.Text = "错误：回弹值上限值需大于下限值";
                labeltip.Visible = true; 
            }
            else if (this.ValueDown > 60)
            {
                labeltip.Text = "错误：回弹值上限值范围 < 60";
                labeltip.Visible = true;
            }
            else
                this.DialogResult = DialogResult.OK;
        }
        #endregion

    }
}
