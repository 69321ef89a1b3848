/*
 * A wait box: shows a message while the program saves or converts, and is closed by the worker
 * thread through Invoke. The worker may finish before the box is shown (before its handle is
 * created): Invoke then runs the method directly, and the close request is carried out when the
 * box is shown.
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
