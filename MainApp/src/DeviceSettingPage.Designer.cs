namespace MainApp
{
    partial class DeviceSettingPage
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
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.MaxElasticVal = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MinElasticVal = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.MinAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.MaxAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.DefaultAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.LCDBKLIGHT = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.LCDOFF = new DevExpress.XtraEditors.TextEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.SleepTimeout = new DevExpress.XtraEditors.TextEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.AutoOFF = new DevExpress.XtraEditors.TextEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.systemdate1 = new DevExpress.XtraEditors.DateEdit();
            this.systemdate2 = new DevExpress.XtraEditors.TimeEdit();
            this.IsSynchSystemdate = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.DeletePartData = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ShowInfor = new DevExpress.XtraEditors.LabelControl();
            this.label25 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxElasticVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinElasticVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LCDBKLIGHT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDOFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleepTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSynchSystemdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePartData.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Location = new System.Drawing.Point(33, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(323, 114);
            this.groupControl2.Text = "有效回弹值范围";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 14);
            this.label1.Text = "最大回弹有效值：";
            this.groupControl2.Controls.Add(this.label1);
            // 
            // MaxElasticVal
            // 
            this.MaxElasticVal.Location = new System.Drawing.Point(118, 35);
            this.MaxElasticVal.Name = "MaxElasticVal";
            this.MaxElasticVal.Size = new System.Drawing.Size(50, 21);
            this.groupControl2.Controls.Add(this.MaxElasticVal);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 14);
            this.label2.Text = "有效范围40~90";
            this.groupControl2.Controls.Add(this.label2);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 14);
            this.label3.Text = "最小回弹有效值：";
            this.groupControl2.Controls.Add(this.label3);
            // 
            // MinElasticVal
            // 
            this.MinElasticVal.Location = new System.Drawing.Point(118, 67);
            this.MinElasticVal.Name = "MinElasticVal";
            this.MinElasticVal.Size = new System.Drawing.Size(50, 21);
            this.groupControl2.Controls.Add(this.MinElasticVal);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(215, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 14);
            this.label4.Text = "有效范围10~50";
            this.groupControl2.Controls.Add(this.label4);
            // 
            // groupControl5
            // 
            this.groupControl5.Location = new System.Drawing.Point(33, 132);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(323, 127);
            this.groupControl5.Text = "参数极值选项";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 14);
            this.label5.Text = "每个构件至少：";
            this.groupControl5.Controls.Add(this.label5);
            // 
            // MinAreaCount
            // 
            this.MinAreaCount.Location = new System.Drawing.Point(118, 35);
            this.MinAreaCount.Name = "MinAreaCount";
            this.MinAreaCount.Size = new System.Drawing.Size(50, 21);
            this.groupControl5.Controls.Add(this.MinAreaCount);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(172, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 14);
            this.label6.Text = "个测区";
            this.groupControl5.Controls.Add(this.label6);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(215, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 14);
            this.label7.Text = "有效范围1~10";
            this.groupControl5.Controls.Add(this.label7);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 14);
            this.label8.Text = "每个构件最多：";
            this.groupControl5.Controls.Add(this.label8);
            // 
            // MaxAreaCount
            // 
            this.MaxAreaCount.Location = new System.Drawing.Point(118, 67);
            this.MaxAreaCount.Name = "MaxAreaCount";
            this.MaxAreaCount.Size = new System.Drawing.Size(50, 21);
            this.groupControl5.Controls.Add(this.MaxAreaCount);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(172, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 14);
            this.label9.Text = "个测区";
            this.groupControl5.Controls.Add(this.label9);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(215, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 14);
            this.label10.Text = "有效范围15~99";
            this.groupControl5.Controls.Add(this.label10);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 14);
            this.label11.Text = "默认测区数：";
            this.groupControl5.Controls.Add(this.label11);
            // 
            // DefaultAreaCount
            // 
            this.DefaultAreaCount.Location = new System.Drawing.Point(118, 99);
            this.DefaultAreaCount.Name = "DefaultAreaCount";
            this.DefaultAreaCount.Size = new System.Drawing.Size(50, 21);
            this.groupControl5.Controls.Add(this.DefaultAreaCount);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(172, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 14);
            this.label12.Text = "个测区";
            this.groupControl5.Controls.Add(this.label12);
            // 
            // groupControl3
            // 
            this.groupControl3.Location = new System.Drawing.Point(371, 12);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(319, 229);
            this.groupControl3.Text = "主机设置";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 14);
            this.label13.Text = "背光亮度：";
            this.groupControl3.Controls.Add(this.label13);
            // 
            // LCDBKLIGHT
            // 
            this.LCDBKLIGHT.Location = new System.Drawing.Point(118, 35);
            this.LCDBKLIGHT.Name = "LCDBKLIGHT";
            this.LCDBKLIGHT.Size = new System.Drawing.Size(50, 21);
            this.groupControl3.Controls.Add(this.LCDBKLIGHT);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(215, 39);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 14);
            this.label14.Text = "有效范围0~10";
            this.groupControl3.Controls.Add(this.label14);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 14);
            this.label15.Text = "背光变暗延时：";
            this.groupControl3.Controls.Add(this.label15);
            // 
            // LCDOFF
            // 
            this.LCDOFF.Location = new System.Drawing.Point(118, 67);
            this.LCDOFF.Name = "LCDOFF";
            this.LCDOFF.Size = new System.Drawing.Size(50, 21);
            this.groupControl3.Controls.Add(this.LCDOFF);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(172, 71);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 14);
            this.label16.Text = "秒";
            this.groupControl3.Controls.Add(this.label16);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(215, 71);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 14);
            this.label17.Text = "有效范围2~20";
            this.groupControl3.Controls.Add(this.label17);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 103);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(103, 14);
            this.label18.Text = "待  机  延  时：";
            this.groupControl3.Controls.Add(this.label18);
            // 
            // SleepTimeout
            // 
            this.SleepTimeout.Location = new System.Drawing.Point(118, 99);
            this.SleepTimeout.Name = "SleepTimeout";
            this.SleepTimeout.Size = new System.Drawing.Size(50, 21);
            this.groupControl3.Controls.Add(this.SleepTimeout);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(172, 103);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(43, 14);
            this.label19.Text = "秒";
            this.groupControl3.Controls.Add(this.label19);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(215, 103);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(94, 14);
            this.label20.Text = "有效范围15~60";
            this.groupControl3.Controls.Add(this.label20);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 135);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(103, 14);
            this.label21.Text = "自动关机延时：";
            this.groupControl3.Controls.Add(this.label21);
            // 
            // AutoOFF
            // 
            this.AutoOFF.Location = new System.Drawing.Point(118, 131);
            this.AutoOFF.Name = "AutoOFF";
            this.AutoOFF.Size = new System.Drawing.Size(50, 21);
            this.groupControl3.Controls.Add(this.AutoOFF);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(172, 135);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 14);
            this.label22.Text = "分";
            this.groupControl3.Controls.Add(this.label22);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(215, 135);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(94, 14);
            this.label23.Text = "有效范围10~60";
            this.groupControl3.Controls.Add(this.label23);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 167);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(67, 14);
            this.label24.Text = "系统时间：";
            this.groupControl3.Controls.Add(this.label24);
            // 
            // systemdate1
            // 
            this.systemdate1.Location = new System.Drawing.Point(112, 163);
            this.systemdate1.Name = "systemdate1";
            this.systemdate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.systemdate1.Size = new System.Drawing.Size(91, 21);
            this.groupControl3.Controls.Add(this.systemdate1);
            // 
            // systemdate2
            // 
            this.systemdate2.Location = new System.Drawing.Point(209, 163);
            this.systemdate2.Name = "systemdate2";
            this.systemdate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.systemdate2.Size = new System.Drawing.Size(79, 21);
            this.groupControl3.Controls.Add(this.systemdate2);
            // 
            // IsSynchSystemdate
            // 
            this.IsSynchSystemdate.EditValue = true;
            this.IsSynchSystemdate.Location = new System.Drawing.Point(16, 195);
            this.IsSynchSystemdate.Name = "IsSynchSystemdate";
            this.IsSynchSystemdate.Properties.Caption = "写入仪器时同步电脑时间";
            this.IsSynchSystemdate.Size = new System.Drawing.Size(167, 19);
            this.IsSynchSystemdate.CheckedChanged += new System.EventHandler(this.IsSynchSystemdate_CheckedChanged);
            this.groupControl3.Controls.Add(this.IsSynchSystemdate);
            // 
            // groupControl4
            // 
            this.groupControl4.Location = new System.Drawing.Point(33, 265);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(323, 74);
            this.groupControl4.Text = "数据操作权限";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(14, 41);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(143, 14);
            this.label25.Text = "检测过程中删除回弹数据:";
            this.groupControl4.Controls.Add(this.label25);
            // 
            // DeletePartData
            // 
            this.DeletePartData.Location = new System.Drawing.Point(172, 38);
            this.DeletePartData.Name = "DeletePartData";
            this.DeletePartData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DeletePartData.Properties.Items.AddRange(new object[] {
            "禁止删除",
            "允许删除最末值"});
            this.DeletePartData.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DeletePartData.Size = new System.Drawing.Size(131, 21);
            this.groupControl4.Controls.Add(this.DeletePartData);
            // 
            // ShowInfor
            // 
            this.ShowInfor.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ShowInfor.Appearance.Options.UseForeColor = true;
            this.ShowInfor.Location = new System.Drawing.Point(371, 255);
            this.ShowInfor.Name = "ShowInfor";
            this.ShowInfor.Size = new System.Drawing.Size(319, 84);
            // 
            // DeviceSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 650);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.ShowInfor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeviceSettingPage";
            this.Text = "DeviceSettingPage";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxElasticVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinElasticVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LCDBKLIGHT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDOFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleepTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSynchSystemdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePartData.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit MaxElasticVal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit MinElasticVal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit MinAreaCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit MaxAreaCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit DefaultAreaCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit LCDBKLIGHT;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit LCDOFF;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TextEdit SleepTimeout;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.TextEdit AutoOFF;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.DateEdit systemdate1;
        private DevExpress.XtraEditors.TimeEdit systemdate2;
        private DevExpress.XtraEditors.CheckEdit IsSynchSystemdate;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.ComboBoxEdit DeletePartData;
        protected DevExpress.XtraEditors.LabelControl ShowInfor;
        private System.Windows.Forms.Label label25;
    }
}
