namespace MainApp
{
    partial class ProjectForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBasic = new System.Windows.Forms.GroupBox();
            this.labelPrjName = new System.Windows.Forms.Label();
            this.PrjName = new System.Windows.Forms.TextBox();
            this.labelConsign = new System.Windows.Forms.Label();
            this.ConsignDate = new System.Windows.Forms.DateTimePicker();
            this.labelCreate = new System.Windows.Forms.Label();
            this.CreateDate = new System.Windows.Forms.Label();
            this.groupSpec = new System.Windows.Forms.GroupBox();
            this.labelSpec = new System.Windows.Forms.Label();
            this.SpecSel = new System.Windows.Forms.ComboBox();
            this.labelCurve = new System.Windows.Forms.Label();
            this.SpecCurve = new System.Windows.Forms.ComboBox();
            this.SpecModify1 = new System.Windows.Forms.CheckBox();
            this.SpecModify2 = new System.Windows.Forms.CheckBox();
            this.BasicEdits = new System.Windows.Forms.TextBox[BasicNames.Length];
            this.groupBasic.SuspendLayout();
            this.groupSpec.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBasic
            // 
            this.groupBasic.Controls.Add(this.labelPrjName);
            this.groupBasic.Controls.Add(this.PrjName);
            this.groupBasic.Controls.Add(this.labelConsign);
            this.groupBasic.Controls.Add(this.ConsignDate);
            this.groupBasic.Controls.Add(this.labelCreate);
            this.groupBasic.Controls.Add(this.CreateDate);
            for (int i = 0; i < BasicNames.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(15 + (i % 2) * 330, 90 + (i / 2) * 28);
                label.Size = new System.Drawing.Size(80, 20);
                label.Text = BasicNames[i] + ":";
                this.BasicEdits[i] = new System.Windows.Forms.TextBox();
                this.BasicEdits[i].Location = new System.Drawing.Point(95 + (i % 2) * 330, 87 + (i / 2) * 28);
                this.BasicEdits[i].Name = "Basic" + i;
                this.BasicEdits[i].Size = new System.Drawing.Size(220, 21);
                this.BasicEdits[i].Tag = i;
                this.BasicEdits[i].TextChanged += new System.EventHandler(this.BasicEdit_TextChanged);
                this.groupBasic.Controls.Add(label);
                this.groupBasic.Controls.Add(this.BasicEdits[i]);
            }
            this.groupBasic.Location = new System.Drawing.Point(20, 15);
            this.groupBasic.Name = "groupBasic";
            this.groupBasic.Size = new System.Drawing.Size(680, 380);
            this.groupBasic.TabIndex = 0;
            this.groupBasic.TabStop = false;
            this.groupBasic.Text = "工程信息";
            // 
            // labelPrjName
            // 
            this.labelPrjName.Location = new System.Drawing.Point(15, 28);
            this.labelPrjName.Name = "labelPrjName";
            this.labelPrjName.Size = new System.Drawing.Size(80, 20);
            this.labelPrjName.Text = "工程名称:";
            // 
            // PrjName
            // 
            this.PrjName.Location = new System.Drawing.Point(95, 25);
            this.PrjName.Name = "PrjName";
            this.PrjName.Size = new System.Drawing.Size(550, 21);
            this.PrjName.TabIndex = 1;
            this.PrjName.TextChanged += new System.EventHandler(this.PrjName_TextChanged);
            // 
            // labelConsign
            // 
            this.labelConsign.Location = new System.Drawing.Point(15, 58);
            this.labelConsign.Name = "labelConsign";
            this.labelConsign.Size = new System.Drawing.Size(80, 20);
            this.labelConsign.Text = "委托日期:";
            // 
            // ConsignDate
            // 
            this.ConsignDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ConsignDate.Location = new System.Drawing.Point(95, 55);
            this.ConsignDate.Name = "ConsignDate";
            this.ConsignDate.Size = new System.Drawing.Size(220, 21);
            this.ConsignDate.TabIndex = 2;
            this.ConsignDate.ValueChanged += new System.EventHandler(this.ConsignDate_ValueChanged);
            // 
            // labelCreate
            // 
            this.labelCreate.Location = new System.Drawing.Point(345, 58);
            this.labelCreate.Name = "labelCreate";
            this.labelCreate.Size = new System.Drawing.Size(80, 20);
            this.labelCreate.Text = "创建时间:";
            // 
            // CreateDate
            // 
            this.CreateDate.Location = new System.Drawing.Point(425, 58);
            this.CreateDate.Name = "CreateDate";
            this.CreateDate.Size = new System.Drawing.Size(220, 20);
            // 
            // groupSpec
            // 
            this.groupSpec.Controls.Add(this.labelSpec);
            this.groupSpec.Controls.Add(this.SpecSel);
            this.groupSpec.Controls.Add(this.labelCurve);
            this.groupSpec.Controls.Add(this.SpecCurve);
            this.groupSpec.Controls.Add(this.SpecModify1);
            this.groupSpec.Controls.Add(this.SpecModify2);
            this.groupSpec.Location = new System.Drawing.Point(20, 405);
            this.groupSpec.Name = "groupSpec";
            this.groupSpec.Size = new System.Drawing.Size(680, 110);
            this.groupSpec.TabIndex = 1;
            this.groupSpec.TabStop = false;
            this.groupSpec.Text = "检测依据";
            // 
            // labelSpec
            // 
            this.labelSpec.Location = new System.Drawing.Point(15, 28);
            this.labelSpec.Name = "labelSpec";
            this.labelSpec.Size = new System.Drawing.Size(80, 20);
            this.labelSpec.Text = "规程:";
            // 
            // SpecSel
            // 
            this.SpecSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpecSel.Location = new System.Drawing.Point(95, 25);
            this.SpecSel.Name = "SpecSel";
            this.SpecSel.Size = new System.Drawing.Size(300, 21);
            this.SpecSel.TabIndex = 0;
            this.SpecSel.SelectedIndexChanged += new System.EventHandler(this.SpecSel_SelectedIndexChanged);
            // 
            // labelCurve
            // 
            this.labelCurve.Location = new System.Drawing.Point(15, 60);
            this.labelCurve.Name = "labelCurve";
            this.labelCurve.Size = new System.Drawing.Size(80, 20);
            this.labelCurve.Text = "测强曲线:";
            // 
            // SpecCurve
            // 
            this.SpecCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpecCurve.Location = new System.Drawing.Point(95, 57);
            this.SpecCurve.Name = "SpecCurve";
            this.SpecCurve.Size = new System.Drawing.Size(300, 21);
            this.SpecCurve.TabIndex = 1;
            this.SpecCurve.SelectedIndexChanged += new System.EventHandler(this.SpecCurve_SelectedIndexChanged);
            // 
            // SpecModify1
            // 
            this.SpecModify1.Location = new System.Drawing.Point(425, 25);
            this.SpecModify1.Name = "SpecModify1";
            this.SpecModify1.Size = new System.Drawing.Size(230, 22);
            this.SpecModify1.TabIndex = 2;
            this.SpecModify1.Text = "按GB/T 8170修约";
            this.SpecModify1.CheckedChanged += new System.EventHandler(this.SpecModify_CheckedChanged);
            // 
            // SpecModify2
            // 
            this.SpecModify2.Location = new System.Drawing.Point(425, 57);
            this.SpecModify2.Name = "SpecModify2";
            this.SpecModify2.Size = new System.Drawing.Size(230, 22);
            this.SpecModify2.TabIndex = 3;
            this.SpecModify2.Text = "修约后计算推定值";
            this.SpecModify2.CheckedChanged += new System.EventHandler(this.SpecModify_CheckedChanged);
            // 
            // ProjectForm
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1036, 567);
            this.Controls.Add(this.groupBasic);
            this.Controls.Add(this.groupSpec);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProjectForm";
            this.Text = "ProjectForm";
            this.groupBasic.ResumeLayout(false);
            this.groupBasic.PerformLayout();
            this.groupSpec.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBasic;
        private System.Windows.Forms.Label labelPrjName;
        private System.Windows.Forms.TextBox PrjName;
        private System.Windows.Forms.Label labelConsign;
        private System.Windows.Forms.DateTimePicker ConsignDate;
        private System.Windows.Forms.Label labelCreate;
        private System.Windows.Forms.Label CreateDate;
        private System.Windows.Forms.TextBox[] BasicEdits;
        private System.Windows.Forms.GroupBox groupSpec;
        private System.Windows.Forms.Label labelSpec;
        public System.Windows.Forms.ComboBox SpecSel;
        private System.Windows.Forms.Label labelCurve;
        public System.Windows.Forms.ComboBox SpecCurve;
        private System.Windows.Forms.CheckBox SpecModify1;
        private System.Windows.Forms.CheckBox SpecModify2;
    }
}
