/*
 * Splash window shown on its own thread while the main window is built. The start-up context
 * calls SetProgressText and SetProgressBackground from the main thread, so both pass the call to
 * the splash thread when the window already exists there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MainApp
{
    public class StartForm : Form
    {
        private Label labelTitle;
        private Label labelProgress;

        public StartForm()
        {
            InitializeComponent();
        }

        public void SetProgressText(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(SetProgressText), text);
                return;
            }
            labelProgress.Text = text;
        }

        public void SetProgressBackground(Color color)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<Color>(SetProgressBackground), color);
                return;
            }
            labelProgress.BackColor = color;
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("SimSun", 20F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "回弹仪数据处理软件";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelProgress
            // 
            this.labelProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelProgress.Font = new System.Drawing.Font("SimSun", 10.5F);
            this.labelProgress.Height = 32;
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Text = "正在启动，请稍候……";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartForm
            // 
            this.BackgroundImage = global::MainApp.Properties.Resources.开机图片;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StartForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StartForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
