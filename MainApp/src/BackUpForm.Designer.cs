namespace MainApp
{
    partial class BackUpForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Close = new DevExpress.XtraEditors.SimpleButton();
            this.Start = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.BackUpTime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.BackUpPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.Recover = new DevExpress.XtraEditors.SimpleButton();
            this.RecoverPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.Server_Open = new DevExpress.XtraEditors.SimpleButton();
            this.Server_Close = new DevExpress.XtraEditors.SimpleButton();
            this.backupNow = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackUpTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackUpPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecoverPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.backupNow);
            this.groupControl1.Controls.Add(this.Close);
            this.groupControl1.Controls.Add(this.Start);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.BackUpTime);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.BackUpPath);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(330, 103);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "数据库备份";
            // 
            // Close
            // 
            this.Close.Location = new System.Drawing.Point(185, 68);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(62, 23);
            this.Close.TabIndex = 6;
            this.Close.Text = "关闭";
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // Start
            // 
            this.Start.Location = new System.Drawing.Point(116, 68);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(62, 23);
            this.Start.TabIndex = 5;
            this.Start.Text = "开启";
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // backupNow
            // 
            this.backupNow.Location = new System.Drawing.Point(253, 68);
            this.backupNow.Name = "backupNow";
            this.backupNow.Size = new System.Drawing.Size(62, 23);
            this.backupNow.TabIndex = 7;
            this.backupNow.Text = "立即备份";
            this.backupNow.Click += new System.EventHandler(this.backupNow_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(74, 61);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "天一次";
            this.labelControl3.Visible = false;
            // 
            // BackUpTime
            // 
            this.BackUpTime.EditValue = "1";
            this.BackUpTime.Enabled = false;
            this.BackUpTime.Location = new System.Drawing.Point(16, 77);
            this.BackUpTime.Name = "BackUpTime";
            this.BackUpTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BackUpTime.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10"});
            this.BackUpTime.Properties.ReadOnly = true;
            this.BackUpTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.BackUpTime.Size = new System.Drawing.Size(54, 21);
            this.BackUpTime.TabIndex = 3;
            this.BackUpTime.Visible = false;
            this.BackUpTime.TextChanged += new System.EventHandler(this.BackUpTime_TextChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "备份频率:";
            this.labelControl2.Visible = false;
            // 
            // BackUpPath
            // 
            this.BackUpPath.Location = new System.Drawing.Point(84, 34);
            this.BackUpPath.Name = "BackUpPath";
            this.BackUpPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BackUpPath.Properties.ReadOnly = true;
            this.BackUpPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.BackUpPath.Size = new System.Drawing.Size(231, 21);
            this.BackUpPath.TabIndex = 1;
            this.BackUpPath.Click += new System.EventHandler(this.BackUpPath_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "备份路径:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.Recover);
            this.groupControl2.Controls.Add(this.RecoverPath);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Location = new System.Drawing.Point(12, 129);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(330, 95);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "数据还原";
            // 
            // Recover
            // 
            this.Recover.Location = new System.Drawing.Point(253, 62);
            this.Recover.Name = "Recover";
            this.Recover.Size = new System.Drawing.Size(62, 23);
            this.Recover.TabIndex = 6;
            this.Recover.Text = "数据还原";
            this.Recover.Click += new System.EventHandler(this.Recover_Click);
            // 
            // RecoverPath
            // 
            this.RecoverPath.Location = new System.Drawing.Point(84, 33);
            this.RecoverPath.Name = "RecoverPath";
            this.RecoverPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RecoverPath.Properties.ReadOnly = true;
            this.RecoverPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.RecoverPath.Size = new System.Drawing.Size(231, 21);
            this.RecoverPath.TabIndex = 2;
            this.RecoverPath.Click += new System.EventHandler(this.RecoverPath_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 36);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(52, 14);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "数据路径:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.simpleButton1);
            this.groupControl3.Location = new System.Drawing.Point(12, 238);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(330, 56);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "错误恢复";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(253, 26);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(62, 23);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = "错误修复";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.Server_Open);
            this.groupControl4.Controls.Add(this.Server_Close);
            this.groupControl4.Location = new System.Drawing.Point(12, 308);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(330, 56);
            this.groupControl4.TabIndex = 3;
            this.groupControl4.Text = "服务端设置";
            // 
            // Server_Open
            // 
            this.Server_Open.Location = new System.Drawing.Point(185, 26);
            this.Server_Open.Name = "Server_Open";
            this.Server_Open.Size = new System.Drawing.Size(62, 23);
            this.Server_Open.TabIndex = 7;
            this.Server_Open.Text = "开启";
            this.Server_Open.Click += new System.EventHandler(this.Server_Open_Click);
            // 
            // Server_Close
            // 
            this.Server_Close.Location = new System.Drawing.Point(253, 26);
            this.Server_Close.Name = "Server_Close";
            this.Server_Close.Size = new System.Drawing.Size(62, 23);
            this.Server_Close.TabIndex = 6;
            this.Server_Close.Text = "关闭";
            this.Server_Close.Click += new System.EventHandler(this.Server_Close_Click);
            // 
            // BackUpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(378, 407);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BackUpForm";
            this.Text = "BackUpForm";
            this.Load += new System.EventHandler(this.BackUpForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackUpTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackUpPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecoverPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ButtonEdit BackUpPath;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit BackUpTime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private new DevExpress.XtraEditors.SimpleButton Close;
        private DevExpress.XtraEditors.SimpleButton Start;
        private DevExpress.XtraEditors.SimpleButton Recover;
        private DevExpress.XtraEditors.ButtonEdit RecoverPath;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.SimpleButton Server_Open;
        private DevExpress.XtraEditors.SimpleButton Server_Close;
        private DevExpress.XtraEditors.SimpleButton backupNow;
    }
}
