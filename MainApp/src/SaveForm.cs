/*
 * A wait box: shows a message while the program saves or converts. Any thread may ask it to
 * close; the box closes itself, on the thread that shows it, once it is shown and asked, and a
 * caller on another thread waits until it has closed.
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
