namespace MainApp
{
    partial class PasswordCheckDlg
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
            this.PassWordEdit = new DevExpress.XtraEditors.TextEdit();
            this.BTN_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BTN_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.PassWordEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入口令：";
            // 
            // PassWordEdit
            // 
            this.PassWordEdit.Location = new System.Drawing.Point(120, 20);
            this.PassWordEdit.Name = "PassWordEdit";
            this.PassWordEdit.Size = new System.Drawing.Size(170, 21);
            this.PassWordEdit.TabIndex = 1;
            this.PassWordEdit.Properties.PasswordChar = '*';
            // 
            // BTN_OK
            // 
            this.BTN_OK.Location = new System.Drawing.Point(130, 58);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(75, 24);
            this.BTN_OK.TabIndex = 21;
            this.BTN_OK.Text = "确定";
            this.BTN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // BTN_CANCEL
            // 
            this.BTN_CANCEL.Location = new System.Drawing.Point(215, 58);
            this.BTN_CANCEL.Name = "BTN_CANCEL";
            this.BTN_CANCEL.Size = new System.Drawing.Size(75, 24);
            this.BTN_CANCEL.TabIndex = 22;
            this.BTN_CANCEL.Text = "取消";
            this.BTN_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // PasswordCheckDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 98);
            this.AcceptButton = this.BTN_OK;
            this.CancelButton = this.BTN_CANCEL;
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.BTN_CANCEL);
            this.Controls.Add(this.PassWordEdit);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "PasswordCheckDlg";
            this.Text = "口令验证";
            ((System.ComponentModel.ISupportInitialize)(this.PassWordEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit PassWordEdit;
        private DevExpress.XtraEditors.SimpleButton BTN_OK;
        private DevExpress.XtraEditors.SimpleButton BTN_CANCEL;
    }
}
