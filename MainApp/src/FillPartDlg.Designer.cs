namespace MainApp
{
    partial class FillPartDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.RebondUp = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ReboundDown = new DevExpress.XtraEditors.TextEdit();
            this.ButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.labeltip = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.RebondUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReboundDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(21, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "请输入回弹值下限:";
            // 
            // RebondUp
            // 
            this.RebondUp.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.RebondUp.Location = new System.Drawing.Point(128, 15);
            this.RebondUp.Name = "RebondUp";
            this.RebondUp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.RebondUp.Properties.Mask.EditMask = "d";
            this.RebondUp.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.RebondUp.Size = new System.Drawing.Size(48, 21);
            this.RebondUp.TabIndex = 1;
            this.RebondUp.EditValueChanged += new System.EventHandler(this.RebondUp_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "请输入回弹值上限:";
            // 
            // ReboundDown
            // 
            this.ReboundDown.EditValue = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.ReboundDown.Location = new System.Drawing.Point(128, 44);
            this.ReboundDown.Name = "ReboundDown";
            this.ReboundDown.Properties.Mask.EditMask = "d";
            this.ReboundDown.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ReboundDown.Size = new System.Drawing.Size(48, 21);
            this.ReboundDown.TabIndex = 3;
            this.ReboundDown.EditValueChanged += new System.EventHandler(this.ReboundDown_EditValueChanged);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(22, 88);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(60, 25);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "确定";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Location = new System.Drawing.Point(88, 88);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(60, 25);
            this.simpleButton2.TabIndex = 5;
            this.simpleButton2.Text = "取消";
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // labeltip
            // 
            this.labeltip.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labeltip.Appearance.Options.UseForeColor = true;
            this.labeltip.Location = new System.Drawing.Point(22, 68);
            this.labeltip.Name = "labeltip";
            this.labeltip.Size = new System.Drawing.Size(70, 14);
            this.labeltip.TabIndex = 6;
            this.labeltip.Text = "labelControl3";
            this.labeltip.Visible = false;
            // 
            // FillPartDlg
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(206, 123);
            this.Controls.Add(this.labeltip);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ReboundDown);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.RebondUp);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FillPartDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据填充设置";
            ((System.ComponentModel.ISupportInitialize)(this.RebondUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReboundDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit RebondUp;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit ReboundDown;
        private DevExpress.XtraEditors.SimpleButton ButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.LabelControl labeltip;
    }
}
