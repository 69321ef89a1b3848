namespace MainApp
{
    partial class UnitSetForm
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
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.UnitName = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.UnitAddress = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.UnitPhone = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.UnitZip = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.SuperviseUnit = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.SupervisePhone = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.JLHead = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.JLSN = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.TJSN = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.SYSN = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.UnitName);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.UnitAddress);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.UnitPhone);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.UnitZip);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.SuperviseUnit);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.SupervisePhone);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.JLHead);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.JLSN);
            this.groupControl1.Controls.Add(this.label9);
            this.groupControl1.Controls.Add(this.TJSN);
            this.groupControl1.Controls.Add(this.label10);
            this.groupControl1.Controls.Add(this.SYSN);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(520, 365);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "本单位信息";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "单位名称：";
            // 
            // UnitName
            // 
            this.UnitName.Location = new System.Drawing.Point(150, 35);
            this.UnitName.Name = "UnitName";
            this.UnitName.Size = new System.Drawing.Size(350, 21);
            this.UnitName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(18, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "单位地址：";
            // 
            // UnitAddress
            // 
            this.UnitAddress.Location = new System.Drawing.Point(150, 67);
            this.UnitAddress.Name = "UnitAddress";
            this.UnitAddress.Size = new System.Drawing.Size(350, 21);
            this.UnitAddress.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "单位电话：";
            // 
            // UnitPhone
            // 
            this.UnitPhone.Location = new System.Drawing.Point(150, 99);
            this.UnitPhone.Name = "UnitPhone";
            this.UnitPhone.Size = new System.Drawing.Size(350, 21);
            this.UnitPhone.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(18, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "单位邮编：";
            // 
            // UnitZip
            // 
            this.UnitZip.Location = new System.Drawing.Point(150, 131);
            this.UnitZip.Name = "UnitZip";
            this.UnitZip.Size = new System.Drawing.Size(350, 21);
            this.UnitZip.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(18, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "监督单位：";
            // 
            // SuperviseUnit
            // 
            this.SuperviseUnit.Location = new System.Drawing.Point(150, 163);
            this.SuperviseUnit.Name = "SuperviseUnit";
            this.SuperviseUnit.Size = new System.Drawing.Size(350, 21);
            this.SuperviseUnit.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(18, 198);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "监督电话：";
            // 
            // SupervisePhone
            // 
            this.SupervisePhone.Location = new System.Drawing.Point(150, 195);
            this.SupervisePhone.Name = "SupervisePhone";
            this.SupervisePhone.Size = new System.Drawing.Size(350, 21);
            this.SupervisePhone.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(18, 230);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "计量认证头：";
            // 
            // JLHead
            // 
            this.JLHead.Location = new System.Drawing.Point(150, 227);
            this.JLHead.Name = "JLHead";
            this.JLHead.Size = new System.Drawing.Size(350, 21);
            this.JLHead.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(18, 262);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 14);
            this.label8.TabIndex = 14;
            this.label8.Text = "计量认证编号：";
            // 
            // JLSN
            // 
            this.JLSN.Location = new System.Drawing.Point(150, 259);
            this.JLSN.Name = "JLSN";
            this.JLSN.Size = new System.Drawing.Size(350, 21);
            this.JLSN.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(18, 294);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "土建资质证号：";
            // 
            // TJSN
            // 
            this.TJSN.Location = new System.Drawing.Point(150, 291);
            this.TJSN.Name = "TJSN";
            this.TJSN.Size = new System.Drawing.Size(350, 21);
            this.TJSN.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(18, 326);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 14);
            this.label10.TabIndex = 18;
            this.label10.Text = "实验室国家认可号：";
            // 
            // SYSN
            // 
            this.SYSN.Location = new System.Drawing.Point(150, 323);
            this.SYSN.Name = "SYSN";
            this.SYSN.Size = new System.Drawing.Size(350, 21);
            this.SYSN.TabIndex = 19;
            // 
            // UnitSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 400);
            this.Controls.Add(this.groupControl1);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UnitSetForm";
            this.Text = "UnitSetForm";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit UnitName;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit UnitAddress;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit UnitPhone;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit UnitZip;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.TextEdit SuperviseUnit;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit SupervisePhone;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.TextEdit JLHead;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.TextEdit JLSN;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.TextEdit TJSN;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.TextEdit SYSN;
    }
}
