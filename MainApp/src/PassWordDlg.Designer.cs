namespace MainApp
{
    partial class PassWordDlg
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
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.OldPassWord = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.NewPassWord = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.NewPassWord2 = new DevExpress.XtraEditors.TextEdit();
            this.Tip = new DevExpress.XtraEditors.LabelControl();
            this.BTN_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BTN_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.OldPassWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPassWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPassWord2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "原密码：";
            // 
            // OldPassWord
            // 
            this.OldPassWord.Location = new System.Drawing.Point(120, 20);
            this.OldPassWord.Name = "OldPassWord";
            this.OldPassWord.Size = new System.Drawing.Size(170, 21);
            this.OldPassWord.TabIndex = 1;
            this.OldPassWord.Properties.PasswordChar = '*';
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "新密码：";
            // 
            // NewPassWord
            // 
            this.NewPassWord.Location = new System.Drawing.Point(120, 52);
            this.NewPassWord.Name = "NewPassWord";
            this.NewPassWord.Size = new System.Drawing.Size(170, 21);
            this.NewPassWord.TabIndex = 3;
            this.NewPassWord.Properties.PasswordChar = '*';
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "确认新密码：";
            // 
            // NewPassWord2
            // 
            this.NewPassWord2.Location = new System.Drawing.Point(120, 84);
            this.NewPassWord2.Name = "NewPassWord2";
            this.NewPassWord2.Size = new System.Drawing.Size(170, 21);
            this.NewPassWord2.TabIndex = 5;
            this.NewPassWord2.Properties.PasswordChar = '*';
            // 
            // Tip
            // 
            this.Tip.Appearance.ForeColor = System.Drawing.Color.Red;
            this.Tip.Appearance.Options.UseForeColor = true;
            this.Tip.Location = new System.Drawing.Point(120, 116);
            this.Tip.Name = "Tip";
            this.Tip.Size = new System.Drawing.Size(0, 14);
            this.Tip.TabIndex = 20;
            // 
            // BTN_OK
            // 
            this.BTN_OK.Location = new System.Drawing.Point(130, 146);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(75, 24);
            this.BTN_OK.TabIndex = 21;
            this.BTN_OK.Text = "确定";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_CANCEL
            // 
            this.BTN_CANCEL.Location = new System.Drawing.Point(215, 146);
            this.BTN_CANCEL.Name = "BTN_CANCEL";
            this.BTN_CANCEL.Size = new System.Drawing.Size(75, 24);
            this.BTN_CANCEL.TabIndex = 22;
            this.BTN_CANCEL.Text = "取消";
            this.BTN_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // PassWordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 186);
            this.AcceptButton = this.BTN_OK;
            this.CancelButton = this.BTN_CANCEL;
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.BTN_CANCEL);
            this.Controls.Add(this.Tip);
            this.Controls.Add(this.NewPassWord2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.NewPassWord);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.OldPassWord);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "PassWordDlg";
            this.Text = "密码修改";
            ((System.ComponentModel.ISupportInitialize)(this.OldPassWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPassWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPassWord2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit OldPassWord;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit NewPassWord;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit NewPassWord2;
        private DevExpress.XtraEditors.LabelControl Tip;
        private DevExpress.XtraEditors.SimpleButton BTN_OK;
        private DevExpress.XtraEditors.SimpleButton BTN_CANCEL;
    }
}
