/*
 * Shown by the login when the network connection type is chosen, which this version does not
 * support: OK goes on with the local database, Cancel ends the program.
 */
using System.Windows.Forms;

namespace MainApp
{
    /// <summary>
    /// The dialog has no click handlers: each button closes it through its own DialogResult, and
    /// Enter or Escape act as OK or Cancel.
    /// </summary>
    public class NetVersionWarningForm : Form
    {
        private Label labelMessage;
        private Button buttonOK;
        private Button buttonCancel;

        public NetVersionWarningForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(20, 20);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(340, 60);
            this.labelMessage.Text = "当前版本暂不支持网络连接方式。\r\n点击“确定”以本地方式继续登录，点击“取消”退出软件。";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(180, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 28);
            this.buttonOK.Text = "确定";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(275, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 28);
            this.buttonCancel.Text = "取消";
            // 
            // NetVersionWarningForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(380, 140);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetVersionWarningForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网络版提示";
            this.ResumeLayout(false);
        }
    }
}
