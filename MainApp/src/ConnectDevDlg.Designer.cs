namespace MainApp
{
    partial class ConnectDevDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectDevDlg));
            this.BY2002HT = new DevExpress.XtraEditors.PictureEdit();
            this.BY2012HT = new DevExpress.XtraEditors.PictureEdit();
            this.BTN_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BTN_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.BY2002HT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BY2012HT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // BY2002HT
            // 
            this.BY2002HT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BY2002HT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BY2002HT.EditValue = resources.GetObject("BY2002HT.EditValue");
            this.BY2002HT.Location = new System.Drawing.Point(10, 7);
            this.BY2002HT.Name = "BY2002HT";
            this.BY2002HT.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.Blue;
            this.BY2002HT.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.BY2002HT.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.BY2002HT.Size = new System.Drawing.Size(141, 114);
            this.BY2002HT.TabIndex = 1;
            this.BY2002HT.ToolTip = "示例BY2002HT型回弹仪";
            this.BY2002HT.Click += new System.EventHandler(this.BY2002HT_Click);
            // 
            // BY2012HT
            // 
            this.BY2012HT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BY2012HT.EditValue = global::MainApp.Properties.Resources.回弹仪2;
            this.BY2012HT.Location = new System.Drawing.Point(157, 7);
            this.BY2012HT.Name = "BY2012HT";
            this.BY2012HT.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.Fuchsia;
            this.BY2012HT.Properties.AppearanceFocused.Image = global::MainApp.Properties.Resources.开机图片;
            this.BY2012HT.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.BY2012HT.Properties.AppearanceFocused.Options.UseImage = true;
            this.BY2012HT.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.BY2012HT.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.BY2012HT.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.BY2012HT.Size = new System.Drawing.Size(133, 114);
            this.BY2012HT.TabIndex = 2;
            this.BY2012HT.Click += new System.EventHandler(this.BY2012HT_Click);
            // 
            // BTN_OK
            // 
            this.BTN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BTN_OK.Location = new System.Drawing.Point(12, 133);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(71, 29);
            this.BTN_OK.TabIndex = 3;
            this.BTN_OK.Text = "确定";
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_CANCEL
            // 
            this.BTN_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_CANCEL.Location = new System.Drawing.Point(89, 133);
            this.BTN_CANCEL.Name = "BTN_CANCEL";
            this.BTN_CANCEL.Size = new System.Drawing.Size(71, 29);
            this.BTN_CANCEL.TabIndex = 4;
            this.BTN_CANCEL.Text = "取消";
            // 
            // ConnectDevDlg
            // 
            this.AcceptButton = this.BTN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_CANCEL;
            this.ClientSize = new System.Drawing.Size(298, 174);
            this.Controls.Add(this.BTN_CANCEL);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.BY2012HT);
            this.Controls.Add(this.BY2002HT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectDevDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择联机的回弹仪设备";
            ((System.ComponentModel.ISupportInitialize)(this.BY2002HT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BY2012HT.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PictureEdit BY2002HT;
        private DevExpress.XtraEditors.PictureEdit BY2012HT;
        private DevExpress.XtraEditors.SimpleButton BTN_OK;
        private DevExpress.XtraEditors.SimpleButton BTN_CANCEL;
    }
}
