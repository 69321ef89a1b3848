/*
 * 等待提示框：保存、转换时显示一条消息，由工作线程通过 Invoke 关闭。
 * 工作线程可能在对话框显示（建立句柄）之前就结束：这时 Invoke 直接执行，
 * 关闭请求留到对话框显示时执行。
 */
using System;
using System.Windows.Forms;

namespace MainApp
{
    public partial class SaveForm : DevExpress.XtraEditors.XtraForm
    {
        private bool _closeRequested = false;

        public SaveForm(string message)
        {
            InitializeComponent();
            labelMessage.Text = message;
        }

        public void Invoke(EventHandler method)
        {
            if (IsHandleCreated)
                base.Invoke(method);
            else
                method(this, EventArgs.Empty);
        }

        public new void Close()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)Close);
                return;
            }
            _closeRequested = true;
            if (Visible)
                base.Close();
        }

        private void SaveForm_Shown(object sender, EventArgs e)
        {
            if (_closeRequested)
                base.Close();
        }
    }
}
