/*
 * 等待提示框：保存、转换时显示一条消息，由工作线程通过 Invoke 关闭。
 * 工作线程可能在对话框显示（建立句柄）之前就结束：这时 Invoke 直接执行，
 * 关闭请求留到对话框显示时执行。
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace MainApp
{
    public partial class SaveForm : DevExpress.XtraEditors.XtraForm
    {
        private volatile bool _closeRequested = false;
        private volatile Thread _shownBy;
        private readonly ManualResetEvent _done = new ManualResetEvent(false);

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

        public new DialogResult ShowDialog()
        {
            _shownBy = Thread.CurrentThread;
            try
            {
                return base.ShowDialog();
            }
            finally
            {
                _done.Set();
            }
        }

        // Any thread may ask; the window closes itself on the thread that shows it (closeTimer).
        // Another thread waits until that ShowDialog has returned: Mono's list of open forms is not
        // guarded across threads, so the caller's next windows must not meet this one coming or going.
        public new void Close()
        {
            _closeRequested = true;
            if (_shownBy != Thread.CurrentThread)
                _done.WaitOne();
        }

        private void SaveForm_Shown(object sender, EventArgs e)
        {
            closeTimer.Start();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            if (!_closeRequested)
                return;
            closeTimer.Stop();
            base.Close();
        }
    }
}
