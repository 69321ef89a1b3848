namespace MainApp
{
    partial class DeviceRunInforForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SensorIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SensorTestCount = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.TotalDetectedParts = new DevExpress.XtraEditors.TextEdit();
            this.TotalMinutes = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SensorIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SensorTestCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TotalDetectedParts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalMinutes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.SensorIndex);
            this.groupControl2.Controls.Add(this.SensorTestCount);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.label8);
            this.groupControl2.Location = new System.Drawing.Point(266, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(321, 111);
            this.groupControl2.TabIndex = 20;
            this.groupControl2.Text = "传感器";
            // 
            // SensorIndex
            // 
            this.SensorIndex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SensorIndex.EditValue = "所有传感器总计";
            this.SensorIndex.Location = new System.Drawing.Point(121, 36);
            this.SensorIndex.Name = "SensorIndex";
            this.SensorIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SensorIndex.Properties.Items.AddRange(new object[] {
            "所有传感器总计",
            "#1传感器",
            "#2传感器",
            "#3传感器",
            "其他传感器总计"});
            this.SensorIndex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.SensorIndex.Size = new System.Drawing.Size(180, 21);
            this.SensorIndex.TabIndex = 22;
            this.SensorIndex.SelectedIndexChanged += new System.EventHandler(this.SensorIndex_SelectedIndexChanged);
            // 
            // SensorTestCount
            // 
            this.SensorTestCount.Location = new System.Drawing.Point(121, 68);
            this.SensorTestCount.Name = "SensorTestCount";
            this.SensorTestCount.Properties.ReadOnly = true;
            this.SensorTestCount.Size = new System.Drawing.Size(110, 21);
            this.SensorTestCount.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "传感器序列号：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "累计联机弹击数：";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.TotalDetectedParts);
            this.groupControl1.Controls.Add(this.TotalMinutes);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(248, 111);
            this.groupControl1.TabIndex = 19;
            this.groupControl1.Text = "回弹仪主机";
            // 
            // TotalDetectedParts
            // 
            this.TotalDetectedParts.Location = new System.Drawing.Point(110, 67);
            this.TotalDetectedParts.Name = "TotalDetectedParts";
            this.TotalDetectedParts.Properties.ReadOnly = true;
            this.TotalDetectedParts.Size = new System.Drawing.Size(110, 21);
            this.TotalDetectedParts.TabIndex = 20;
            // 
            // TotalMinutes
            // 
            this.TotalMinutes.Location = new System.Drawing.Point(110, 37);
            this.TotalMinutes.Name = "TotalMinutes";
            this.TotalMinutes.Properties.ReadOnly = true;
            this.TotalMinutes.Size = new System.Drawing.Size(110, 21);
            this.TotalMinutes.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "累计工作时间：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "累计检测构件数：";
            // 
            // DeviceRunInforForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(753, 364);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeviceRunInforForm";
            this.Text = "InstrumentRunInforForm";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SensorIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SensorTestCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TotalDetectedParts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalMinutes.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl2;
        public DevExpress.XtraEditors.ComboBoxEdit SensorIndex;
        private DevExpress.XtraEditors.TextEdit SensorTestCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit TotalDetectedParts;
        private DevExpress.XtraEditors.TextEdit TotalMinutes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
    }
}
