namespace MainApp
{
    partial class DeviceBY2002HTForm
    {
        /// <summary>
        /// 左下角显示的信息
        /// </summary>
        private DevExpress.XtraEditors.LabelControl ShowInfor;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CheckEdit CheckIsPump;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit NewPartStartNum;
        private DevExpress.XtraEditors.ComboBoxEdit NewPartAttriView;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit NewPartAttribute;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Angle;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Side;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.TextEdit MinElasticVal;
        private DevExpress.XtraEditors.ComboBoxEdit CarbonizationShow;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.TextEdit MaxElasticVal;
        private DevExpress.XtraEditors.TextEdit AreaNum;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private DevExpress.XtraEditors.ComboBoxEdit CarbonizationWrite;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.Label label38;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.Label label37;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.Label label36;
        private DevExpress.XtraEditors.ComboBoxEdit DeleteMemory;
        private DevExpress.XtraEditors.TextEdit MaxAreaCount;
        private DevExpress.XtraEditors.ComboBoxEdit CarbCount;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ComboBoxEdit ResultModify;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit MinAreaCount;
        private DevExpress.XtraEditors.ComboBoxEdit DeletePartData;
        private DevExpress.XtraEditors.ComboBoxEdit CarbInputOption;
        private DevExpress.XtraEditors.ComboBoxEdit DispPermissions;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label55;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.Label label35;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.Label label34;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.ComboBoxEdit SNSCOMMBPS;
        private DevExpress.XtraEditors.TextEdit LCDBKLIGHT;
        private DevExpress.XtraEditors.ComboBoxEdit PCCOMMBPS;
        private DevExpress.XtraEditors.TextEdit NewPartDelay;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.TextEdit LCDLIGHT;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit LCDOFF;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit AutoDormat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit AutoOFF;
        private System.Windows.Forms.Label label10;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.CheckIsPump = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.NewPartStartNum = new DevExpress.XtraEditors.ComboBoxEdit();
            this.NewPartAttriView = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.NewPartAttribute = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Modify_Angle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.Modify_Side = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.label20 = new System.Windows.Forms.Label();
            this.MinElasticVal = new DevExpress.XtraEditors.TextEdit();
            this.CarbonizationShow = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.MaxElasticVal = new DevExpress.XtraEditors.TextEdit();
            this.AreaNum = new DevExpress.XtraEditors.TextEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.CarbonizationWrite = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupControl9 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.label38 = new System.Windows.Forms.Label();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.label37 = new System.Windows.Forms.Label();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.label36 = new System.Windows.Forms.Label();
            this.DeleteMemory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.MaxAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.CarbCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.ResultModify = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.MinAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.DeletePartData = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CarbInputOption = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DispPermissions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.label35 = new System.Windows.Forms.Label();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.label34 = new System.Windows.Forms.Label();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new System.Windows.Forms.Label();
            this.SNSCOMMBPS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LCDBKLIGHT = new DevExpress.XtraEditors.TextEdit();
            this.PCCOMMBPS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.NewPartDelay = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.LCDLIGHT = new DevExpress.XtraEditors.TextEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.LCDOFF = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.AutoDormat = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.AutoOFF = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.ShowInfor = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckIsPump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartStartNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartAttriView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartAttribute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Side.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinElasticVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbonizationShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxElasticVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbonizationWrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
            this.groupControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteMemory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultModify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePartData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbInputOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DispPermissions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SNSCOMMBPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDBKLIGHT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCCOMMBPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDLIGHT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDOFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoDormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOFF.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup2.Size = new System.Drawing.Size(184, 70);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 148);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(240, 36);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.CheckIsPump);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.NewPartStartNum);
            this.groupControl1.Controls.Add(this.NewPartAttriView);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.NewPartAttribute);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.Modify_Angle);
            this.groupControl1.Controls.Add(this.label21);
            this.groupControl1.Controls.Add(this.Modify_Side);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.label20);
            this.groupControl1.Controls.Add(this.MinElasticVal);
            this.groupControl1.Controls.Add(this.CarbonizationShow);
            this.groupControl1.Controls.Add(this.label12);
            this.groupControl1.Controls.Add(this.MaxElasticVal);
            this.groupControl1.Controls.Add(this.AreaNum);
            this.groupControl1.Controls.Add(this.label28);
            this.groupControl1.Controls.Add(this.label29);
            this.groupControl1.Controls.Add(this.CarbonizationWrite);
            this.groupControl1.Controls.Add(this.label30);
            this.groupControl1.Controls.Add(this.label31);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(290, 380);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = " 默认构件参数";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(55, 184);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(84, 14);
            this.labelControl15.TabIndex = 36;
            this.labelControl15.Text = "构件起始编号：";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(55, 158);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(84, 14);
            this.labelControl14.TabIndex = 35;
            this.labelControl14.Text = "构件参数界面：";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(67, 132);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(72, 14);
            this.labelControl13.TabIndex = 34;
            this.labelControl13.Text = "新构件参数：";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(79, 106);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(60, 14);
            this.labelControl12.TabIndex = 33;
            this.labelControl12.Text = "弹击角度：";
            // 
            // CheckIsPump
            // 
            this.CheckIsPump.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CheckIsPump.Location = new System.Drawing.Point(145, 207);
            this.CheckIsPump.Name = "CheckIsPump";
            this.CheckIsPump.Properties.Caption = "泵送混凝土";
            this.CheckIsPump.Size = new System.Drawing.Size(92, 19);
            this.CheckIsPump.TabIndex = 11;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(91, 80);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(48, 14);
            this.labelControl11.TabIndex = 32;
            this.labelControl11.Text = "弹击面：";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(91, 54);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 14);
            this.labelControl10.TabIndex = 31;
            this.labelControl10.Text = "测区数：";
            // 
            // NewPartStartNum
            // 
            this.NewPartStartNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NewPartStartNum.EditValue = "000";
            this.NewPartStartNum.Location = new System.Drawing.Point(145, 181);
            this.NewPartStartNum.Name = "NewPartStartNum";
            this.NewPartStartNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NewPartStartNum.Properties.Items.AddRange(new object[] {
            "000",
            "001"});
            this.NewPartStartNum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.NewPartStartNum.Size = new System.Drawing.Size(99, 21);
            this.NewPartStartNum.TabIndex = 17;
            // 
            // NewPartAttriView
            // 
            this.NewPartAttriView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NewPartAttriView.EditValue = "不弹出";
            this.NewPartAttriView.Location = new System.Drawing.Point(145, 155);
            this.NewPartAttriView.Name = "NewPartAttriView";
            this.NewPartAttriView.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NewPartAttriView.Properties.Items.AddRange(new object[] {
            "不弹出",
            "弹出"});
            this.NewPartAttriView.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.NewPartAttriView.Size = new System.Drawing.Size(99, 21);
            this.NewPartAttriView.TabIndex = 16;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 226);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "碳化深度选项：";
            // 
            // NewPartAttribute
            // 
            this.NewPartAttribute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NewPartAttribute.EditValue = "继承";
            this.NewPartAttribute.Location = new System.Drawing.Point(145, 129);
            this.NewPartAttribute.Name = "NewPartAttribute";
            this.NewPartAttribute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NewPartAttribute.Properties.Items.AddRange(new object[] {
            "默认",
            "继承"});
            this.NewPartAttribute.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.NewPartAttribute.Size = new System.Drawing.Size(99, 21);
            this.NewPartAttribute.TabIndex = 15;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 293);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 14);
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "有效回弹值范围：";
            // 
            // Modify_Angle
            // 
            this.Modify_Angle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Modify_Angle.EditValue = "水平";
            this.Modify_Angle.Location = new System.Drawing.Point(145, 103);
            this.Modify_Angle.Name = "Modify_Angle";
            this.Modify_Angle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Angle.Properties.Items.AddRange(new object[] {
            "向下90°",
            "向下60°",
            "向下45°",
            "向下30°",
            "水平",
            "向上30°",
            "向上45°",
            "向上60°",
            "向上90°"});
            this.Modify_Angle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Angle.Size = new System.Drawing.Size(99, 21);
            this.Modify_Angle.TabIndex = 9;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.Location = new System.Drawing.Point(53, 303);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(208, 2);
            this.label21.TabIndex = 27;
            this.label21.Text = "label21";
            // 
            // Modify_Side
            // 
            this.Modify_Side.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Modify_Side.EditValue = "浇筑侧面";
            this.Modify_Side.Location = new System.Drawing.Point(145, 77);
            this.Modify_Side.Name = "Modify_Side";
            this.Modify_Side.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Side.Properties.Items.AddRange(new object[] {
            "浇筑顶面",
            "浇筑侧面",
            "浇筑底面"});
            this.Modify_Side.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Side.Size = new System.Drawing.Size(99, 21);
            this.Modify_Side.TabIndex = 10;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 29);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(84, 14);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "构件属性设置：";
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Location = new System.Drawing.Point(54, 236);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(208, 2);
            this.label20.TabIndex = 26;
            this.label20.Text = "label20";
            // 
            // MinElasticVal
            // 
            this.MinElasticVal.EditValue = "15";
            this.MinElasticVal.Location = new System.Drawing.Point(145, 342);
            this.MinElasticVal.Name = "MinElasticVal";
            this.MinElasticVal.Size = new System.Drawing.Size(99, 21);
            this.MinElasticVal.TabIndex = 18;
            // 
            // CarbonizationShow
            // 
            this.CarbonizationShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CarbonizationShow.EditValue = "平均值";
            this.CarbonizationShow.Location = new System.Drawing.Point(145, 269);
            this.CarbonizationShow.Name = "CarbonizationShow";
            this.CarbonizationShow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarbonizationShow.Properties.Items.AddRange(new object[] {
            "平均值",
            "最大值"});
            this.CarbonizationShow.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarbonizationShow.Size = new System.Drawing.Size(100, 21);
            this.CarbonizationShow.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(92, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(163, 2);
            this.label12.TabIndex = 25;
            this.label12.Text = "label12";
            // 
            // MaxElasticVal
            // 
            this.MaxElasticVal.EditValue = "75";
            this.MaxElasticVal.Location = new System.Drawing.Point(145, 316);
            this.MaxElasticVal.Name = "MaxElasticVal";
            this.MaxElasticVal.Size = new System.Drawing.Size(99, 21);
            this.MaxElasticVal.TabIndex = 17;
            // 
            // AreaNum
            // 
            this.AreaNum.EditValue = "10";
            this.AreaNum.Location = new System.Drawing.Point(145, 51);
            this.AreaNum.Name = "AreaNum";
            this.AreaNum.Size = new System.Drawing.Size(99, 21);
            this.AreaNum.TabIndex = 8;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(38, 346);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(103, 14);
            this.label28.TabIndex = 16;
            this.label28.Text = "最小回弹有效值：";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(38, 320);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(103, 14);
            this.label29.TabIndex = 15;
            this.label29.Text = "最大回弹有效值：";
            // 
            // CarbonizationWrite
            // 
            this.CarbonizationWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CarbonizationWrite.EditValue = "回弹检测后";
            this.CarbonizationWrite.Location = new System.Drawing.Point(145, 244);
            this.CarbonizationWrite.Name = "CarbonizationWrite";
            this.CarbonizationWrite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarbonizationWrite.Properties.Items.AddRange(new object[] {
            "回弹检测后",
            "回弹检测前",
            "任意次序"});
            this.CarbonizationWrite.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarbonizationWrite.Size = new System.Drawing.Size(100, 21);
            this.CarbonizationWrite.TabIndex = 20;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(62, 271);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(79, 14);
            this.label30.TabIndex = 19;
            this.label30.Text = "列表中显示：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(74, 247);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 14);
            this.label31.TabIndex = 18;
            this.label31.Text = "录入次序：";
            // 
            // groupControl9
            // 
            this.groupControl9.Controls.Add(this.labelControl9);
            this.groupControl9.Controls.Add(this.label38);
            this.groupControl9.Controls.Add(this.labelControl8);
            this.groupControl9.Controls.Add(this.label37);
            this.groupControl9.Controls.Add(this.labelControl7);
            this.groupControl9.Controls.Add(this.label36);
            this.groupControl9.Controls.Add(this.DeleteMemory);
            this.groupControl9.Controls.Add(this.MaxAreaCount);
            this.groupControl9.Controls.Add(this.CarbCount);
            this.groupControl9.Controls.Add(this.label1);
            this.groupControl9.Controls.Add(this.ResultModify);
            this.groupControl9.Controls.Add(this.label2);
            this.groupControl9.Controls.Add(this.MinAreaCount);
            this.groupControl9.Controls.Add(this.DeletePartData);
            this.groupControl9.Controls.Add(this.CarbInputOption);
            this.groupControl9.Controls.Add(this.DispPermissions);
            this.groupControl9.Controls.Add(this.label15);
            this.groupControl9.Controls.Add(this.label17);
            this.groupControl9.Controls.Add(this.label18);
            this.groupControl9.Controls.Add(this.label19);
            this.groupControl9.Controls.Add(this.label53);
            this.groupControl9.Controls.Add(this.label55);
            this.groupControl9.Location = new System.Drawing.Point(634, 12);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(299, 380);
            this.groupControl9.TabIndex = 12;
            this.groupControl9.Text = " 管理选项";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(25, 246);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(84, 14);
            this.labelControl9.TabIndex = 38;
            this.labelControl9.Text = "数据操作权限：";
            // 
            // label38
            // 
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label38.Location = new System.Drawing.Point(71, 256);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(208, 2);
            this.label38.TabIndex = 37;
            this.label38.Text = "label38";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(25, 114);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(84, 14);
            this.labelControl8.TabIndex = 36;
            this.labelControl8.Text = "数据管理设置：";
            // 
            // label37
            // 
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Location = new System.Drawing.Point(71, 124);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(208, 2);
            this.label37.TabIndex = 35;
            this.label37.Text = "label37";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(25, 29);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 14);
            this.labelControl7.TabIndex = 34;
            this.labelControl7.Text = "测区极值设置：";
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Location = new System.Drawing.Point(92, 39);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(163, 2);
            this.label36.TabIndex = 33;
            this.label36.Text = "label36";
            // 
            // DeleteMemory
            // 
            this.DeleteMemory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeleteMemory.EditValue = "禁止删除";
            this.DeleteMemory.Location = new System.Drawing.Point(167, 293);
            this.DeleteMemory.Name = "DeleteMemory";
            this.DeleteMemory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DeleteMemory.Properties.Items.AddRange(new object[] {
            "禁止删除",
            "允许删除被选构件",
            "允许全部清除数据"});
            this.DeleteMemory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DeleteMemory.Size = new System.Drawing.Size(107, 21);
            this.DeleteMemory.TabIndex = 30;
            // 
            // MaxAreaCount
            // 
            this.MaxAreaCount.EditValue = "15";
            this.MaxAreaCount.Location = new System.Drawing.Point(163, 77);
            this.MaxAreaCount.Name = "MaxAreaCount";
            this.MaxAreaCount.Size = new System.Drawing.Size(92, 21);
            this.MaxAreaCount.TabIndex = 25;
            // 
            // CarbCount
            // 
            this.CarbCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CarbCount.EditValue = "1";
            this.CarbCount.Location = new System.Drawing.Point(163, 219);
            this.CarbCount.Name = "CarbCount";
            this.CarbCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarbCount.Properties.Items.AddRange(new object[] {
            "1",
            "3"});
            this.CarbCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarbCount.Size = new System.Drawing.Size(92, 21);
            this.CarbCount.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 298);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 14);
            this.label1.TabIndex = 20;
            this.label1.Text = "存储数据操作权限:\r\n";
            // 
            // ResultModify
            // 
            this.ResultModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ResultModify.EditValue = "四舍五入";
            this.ResultModify.Location = new System.Drawing.Point(163, 134);
            this.ResultModify.Name = "ResultModify";
            this.ResultModify.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ResultModify.Properties.Items.AddRange(new object[] {
            "四舍五入",
            "GB8107标准"});
            this.ResultModify.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ResultModify.Size = new System.Drawing.Size(92, 21);
            this.ResultModify.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 272);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 14);
            this.label2.TabIndex = 19;
            this.label2.Text = "检测过程中删除回弹数据:";
            // 
            // MinAreaCount
            // 
            this.MinAreaCount.EditValue = "5";
            this.MinAreaCount.Location = new System.Drawing.Point(162, 51);
            this.MinAreaCount.Name = "MinAreaCount";
            this.MinAreaCount.Size = new System.Drawing.Size(92, 21);
            this.MinAreaCount.TabIndex = 24;
            // 
            // DeletePartData
            // 
            this.DeletePartData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeletePartData.EditValue = "允许删除最末值";
            this.DeletePartData.Location = new System.Drawing.Point(167, 267);
            this.DeletePartData.Name = "DeletePartData";
            this.DeletePartData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DeletePartData.Properties.Items.AddRange(new object[] {
            "禁止删除",
            "允许删除最末值",
            "允许逐一删除"});
            this.DeletePartData.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DeletePartData.Size = new System.Drawing.Size(107, 21);
            this.DeletePartData.TabIndex = 29;
            // 
            // CarbInputOption
            // 
            this.CarbInputOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CarbInputOption.EditValue = "不做要求";
            this.CarbInputOption.Location = new System.Drawing.Point(163, 189);
            this.CarbInputOption.Name = "CarbInputOption";
            this.CarbInputOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarbInputOption.Properties.Items.AddRange(new object[] {
            "不做要求",
            "必须录入"});
            this.CarbInputOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarbInputOption.Size = new System.Drawing.Size(92, 21);
            this.CarbInputOption.TabIndex = 28;
            // 
            // DispPermissions
            // 
            this.DispPermissions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DispPermissions.EditValue = "不显示";
            this.DispPermissions.Location = new System.Drawing.Point(163, 162);
            this.DispPermissions.Name = "DispPermissions";
            this.DispPermissions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DispPermissions.Properties.Items.AddRange(new object[] {
            "不显示",
            "检测中不显示",
            "显示"});
            this.DispPermissions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DispPermissions.Size = new System.Drawing.Size(92, 21);
            this.DispPermissions.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(95, 137);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 14);
            this.label15.TabIndex = 26;
            this.label15.Text = "数据修约：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 222);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(139, 14);
            this.label17.TabIndex = 24;
            this.label17.Text = "碳化深度每测点录入数：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(47, 193);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(115, 14);
            this.label18.TabIndex = 23;
            this.label18.Text = "碳化深度测值录入：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(47, 164);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(115, 14);
            this.label19.TabIndex = 22;
            this.label19.Text = "检测强度显示权限：";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(47, 80);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(115, 14);
            this.label53.TabIndex = 8;
            this.label53.Text = "每构件最多测区数：";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(47, 54);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(115, 14);
            this.label55.TabIndex = 6;
            this.label55.Text = "每构件最少测区数：";
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.labelControl6);
            this.groupControl6.Controls.Add(this.label35);
            this.groupControl6.Controls.Add(this.labelControl5);
            this.groupControl6.Controls.Add(this.label34);
            this.groupControl6.Controls.Add(this.labelControl4);
            this.groupControl6.Controls.Add(this.label11);
            this.groupControl6.Controls.Add(this.SNSCOMMBPS);
            this.groupControl6.Controls.Add(this.LCDBKLIGHT);
            this.groupControl6.Controls.Add(this.PCCOMMBPS);
            this.groupControl6.Controls.Add(this.NewPartDelay);
            this.groupControl6.Controls.Add(this.label13);
            this.groupControl6.Controls.Add(this.LCDLIGHT);
            this.groupControl6.Controls.Add(this.label14);
            this.groupControl6.Controls.Add(this.LCDOFF);
            this.groupControl6.Controls.Add(this.label3);
            this.groupControl6.Controls.Add(this.AutoDormat);
            this.groupControl6.Controls.Add(this.label4);
            this.groupControl6.Controls.Add(this.label6);
            this.groupControl6.Controls.Add(this.label7);
            this.groupControl6.Controls.Add(this.label8);
            this.groupControl6.Controls.Add(this.label9);
            this.groupControl6.Controls.Add(this.label32);
            this.groupControl6.Controls.Add(this.label33);
            this.groupControl6.Controls.Add(this.label5);
            this.groupControl6.Controls.Add(this.AutoOFF);
            this.groupControl6.Controls.Add(this.label10);
            this.groupControl6.Location = new System.Drawing.Point(323, 12);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(290, 380);
            this.groupControl6.TabIndex = 11;
            this.groupControl6.Text = "主机参数设定";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(19, 246);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(84, 14);
            this.labelControl6.TabIndex = 36;
            this.labelControl6.Text = "通信速率设置：";
            // 
            // label35
            // 
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label35.Location = new System.Drawing.Point(47, 256);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(208, 2);
            this.label35.TabIndex = 35;
            this.label35.Text = "label35";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(19, 113);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(84, 14);
            this.labelControl5.TabIndex = 34;
            this.labelControl5.Text = "延时时间设置：";
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label34.Location = new System.Drawing.Point(47, 123);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(208, 2);
            this.label34.TabIndex = 33;
            this.label34.Text = "label34";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(19, 29);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(84, 14);
            this.labelControl4.TabIndex = 32;
            this.labelControl4.Text = "液晶显示设置：";
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(92, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(163, 2);
            this.label11.TabIndex = 31;
            this.label11.Text = "label11";
            // 
            // SNSCOMMBPS
            // 
            this.SNSCOMMBPS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SNSCOMMBPS.EditValue = "2400bps";
            this.SNSCOMMBPS.Location = new System.Drawing.Point(139, 271);
            this.SNSCOMMBPS.Name = "SNSCOMMBPS";
            this.SNSCOMMBPS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SNSCOMMBPS.Properties.Items.AddRange(new object[] {
            "115200bps",
            "57600bps",
            "38400bps",
            "19200bps",
            "14400bps",
            "9600bps",
            "4800bps",
            "2400bps"});
            this.SNSCOMMBPS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.SNSCOMMBPS.Size = new System.Drawing.Size(82, 21);
            this.SNSCOMMBPS.TabIndex = 23;
            // 
            // LCDBKLIGHT
            // 
            this.LCDBKLIGHT.EditValue = "3";
            this.LCDBKLIGHT.Location = new System.Drawing.Point(139, 77);
            this.LCDBKLIGHT.Name = "LCDBKLIGHT";
            this.LCDBKLIGHT.Size = new System.Drawing.Size(82, 21);
            this.LCDBKLIGHT.TabIndex = 23;
            // 
            // PCCOMMBPS
            // 
            this.PCCOMMBPS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PCCOMMBPS.EditValue = "9600bps";
            this.PCCOMMBPS.Location = new System.Drawing.Point(139, 298);
            this.PCCOMMBPS.Name = "PCCOMMBPS";
            this.PCCOMMBPS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PCCOMMBPS.Properties.Items.AddRange(new object[] {
            "115.2kbps",
            "57.6kbps",
            "38.4kbps",
            "19.2kbps",
            "11.4kbps",
            "9600bps",
            "4800bps",
            "2400bps"});
            this.PCCOMMBPS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.PCCOMMBPS.Size = new System.Drawing.Size(82, 21);
            this.PCCOMMBPS.TabIndex = 22;
            // 
            // NewPartDelay
            // 
            this.NewPartDelay.EditValue = "5";
            this.NewPartDelay.Location = new System.Drawing.Point(139, 210);
            this.NewPartDelay.Name = "NewPartDelay";
            this.NewPartDelay.Size = new System.Drawing.Size(82, 21);
            this.NewPartDelay.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(56, 277);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 14);
            this.label13.TabIndex = 20;
            this.label13.Text = "传感器速率：";
            // 
            // LCDLIGHT
            // 
            this.LCDLIGHT.EditValue = "4";
            this.LCDLIGHT.Location = new System.Drawing.Point(139, 51);
            this.LCDLIGHT.Name = "LCDLIGHT";
            this.LCDLIGHT.Properties.ReadOnly = true;
            this.LCDLIGHT.Size = new System.Drawing.Size(82, 21);
            this.LCDLIGHT.TabIndex = 22;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 303);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 14);
            this.label14.TabIndex = 19;
            this.label14.Text = "电脑联机速率：";
            // 
            // LCDOFF
            // 
            this.LCDOFF.EditValue = "4";
            this.LCDOFF.Location = new System.Drawing.Point(139, 184);
            this.LCDOFF.Name = "LCDOFF";
            this.LCDOFF.Size = new System.Drawing.Size(82, 21);
            this.LCDOFF.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(68, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 19;
            this.label3.Text = "背光亮度：";
            // 
            // AutoDormat
            // 
            this.AutoDormat.EditValue = "10";
            this.AutoDormat.Location = new System.Drawing.Point(139, 158);
            this.AutoDormat.Name = "AutoDormat";
            this.AutoDormat.Size = new System.Drawing.Size(82, 21);
            this.AutoDormat.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(68, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "显示灰度：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(222, 215);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 14);
            this.label6.TabIndex = 17;
            this.label6.Text = "秒";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 215);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 14);
            this.label7.TabIndex = 16;
            this.label7.Text = "新构件自动确认：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(222, 188);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 14);
            this.label8.TabIndex = 15;
            this.label8.Text = "秒";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(44, 188);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 14);
            this.label9.TabIndex = 14;
            this.label9.Text = "背光关闭延时：";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(222, 162);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(19, 14);
            this.label32.TabIndex = 13;
            this.label32.Text = "秒";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(44, 162);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(91, 14);
            this.label33.TabIndex = 12;
            this.label33.Text = "自动休眠延时：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(222, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "分";
            // 
            // AutoOFF
            // 
            this.AutoOFF.EditValue = "10";
            this.AutoOFF.Location = new System.Drawing.Point(139, 132);
            this.AutoOFF.Name = "AutoOFF";
            this.AutoOFF.Size = new System.Drawing.Size(82, 21);
            this.AutoOFF.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(44, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 14);
            this.label10.TabIndex = 18;
            this.label10.Text = "自动关机延时：";
            // 
            // ShowInfor
            // 
            this.ShowInfor.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ShowInfor.Appearance.Options.UseForeColor = true;
            this.ShowInfor.Location = new System.Drawing.Point(26, 412);
            this.ShowInfor.Name = "ShowInfor";
            this.ShowInfor.Size = new System.Drawing.Size(48, 14);
            this.ShowInfor.TabIndex = 14;
            this.ShowInfor.Text = "默认设置";
            this.ShowInfor.Visible = false;
            // 
            // DeviceBY2002HTForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(994, 464);
            this.Controls.Add(this.ShowInfor);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl9);
            this.Controls.Add(this.groupControl6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeviceBY2002HTForm";
            this.Text = "InstrumentStateby2002htForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckIsPump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartStartNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartAttriView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartAttribute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Side.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinElasticVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbonizationShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxElasticVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbonizationWrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
            this.groupControl9.ResumeLayout(false);
            this.groupControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteMemory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultModify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePartData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarbInputOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DispPermissions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SNSCOMMBPS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDBKLIGHT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCCOMMBPS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDLIGHT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDOFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoDormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOFF.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
