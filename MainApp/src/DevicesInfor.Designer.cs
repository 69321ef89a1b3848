namespace MainApp
{
    partial class DevicesInfor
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
            this.ModelText = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.SNText = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "仪器型号：";
            // 
            // ModelText
            // 
            this.ModelText.Location = new System.Drawing.Point(120, 20);
            this.ModelText.Name = "ModelText";
            this.ModelText.Size = new System.Drawing.Size(350, 21);
            this.ModelText.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "主机序列号：";
            // 
            // SNText
            // 
            this.SNText.Location = new System.Drawing.Point(120, 52);
            this.SNText.Name = "SNText";
            this.SNText.Size = new System.Drawing.Size(350, 21);
            this.SNText.TabIndex = 3;
            // 
            // DevicesInfor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 200);
            this.Controls.Add(this.SNText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ModelText);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DevicesInfor";
            this.Text = "DevicesInfor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl ModelText;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl SNText;
    }
}
