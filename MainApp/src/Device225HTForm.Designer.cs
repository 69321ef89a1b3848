namespace MainApp
{
    partial class Device225HTForm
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            this.ShowInfor = new DevExpress.XtraEditors.LabelControl();
            this.CarbCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.NewPartAttribute = new DevExpress.XtraEditors.ComboBoxEdit();
            this.NewPartStartNum = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.DeletePartData = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.MinElasticVal = new DevExpress.XtraEditors.TextEdit();
            this.MaxElasticVal = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.systemdate1 = new DevExpress.XtraEditors.DateEdit();
            this.systemdate2 = new DevExpress.XtraEditors.TimeEdit();
            this.IsSynchSystemdate = new DevExpress.XtraEditors.CheckEdit();
            this.LCDBKLIGHT = new DevExpress.XtraEditors.TextEdit();
            this.LCDOFF = new DevExpress.XtraEditors.TextEdit();
            this.AutoOFF = new DevExpress.XtraEditors.TextEdit();
            this.SleepTimeout = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.DefaultAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.MaxAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.MinAreaCount = new DevExpress.XtraEditors.TextEdit();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.CarbCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartAttribute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartStartNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePartData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinElasticVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxElasticVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSynchSystemdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDBKLIGHT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDOFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleepTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinAreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ShowInfor
            // 
            this.ShowInfor.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ShowInfor.Appearance.Options.UseForeColor = true;
            this.ShowInfor.Location = new System.Drawing.Point(33, 421);
            this.ShowInfor.Name = "ShowInfor";
            this.ShowInfor.Size = new System.Drawing.Size(48, 14);
            this.ShowInfor.TabIndex = 18;
            this.ShowInfor.Text = "默认设置";
            this.ShowInfor.Visible = false;
            // 
            // CarbCount
            // 
            this.CarbCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CarbCount.EditValue = "1";
            this.CarbCount.Location = new System.Drawing.Point(164, 59);
            this.CarbCount.Name = "CarbCount";
            this.CarbCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarbCount.Properties.Items.AddRange(new object[] {
            "1",
            "3"});
            this.CarbCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarbCount.Size = new System.Drawing.Size(107, 21);
            this.CarbCount.TabIndex = 30;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 64);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(139, 14);
            this.label17.TabIndex = 24;
            this.label17.Text = "碳化深度每测点录入数：";
            // 
            // NewPartAttribute
            // 
            this.NewPartAttribute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NewPartAttribute.EditValue = "继承";
            this.NewPartAttribute.Location = new System.Drawing.Point(217, 32);
            this.NewPartAttribute.Name = "NewPartAttribute";
            this.NewPartAttribute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NewPartAttribute.Properties.Items.AddRange(new object[] {
            "默认",
            "继承"});
            this.NewPartAttribute.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.NewPartAttribute.Size = new System.Drawing.Size(53, 21);
            this.NewPartAttribute.TabIndex = 15;
            // 
            // NewPartStartNum
            // 
            this.NewPartStartNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NewPartStartNum.EditValue = "000";
            this.NewPartStartNum.Location = new System.Drawing.Point(78, 35);
            this.NewPartStartNum.Name = "NewPartStartNum";
            this.NewPartStartNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NewPartStartNum.Properties.Items.AddRange(new object[] {
            "000",
            "001"});
            this.NewPartStartNum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.NewPartStartNum.Size = new System.Drawing.Size(66, 21);
            this.NewPartStartNum.TabIndex = 17;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(165, 35);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(48, 14);
            this.labelControl13.TabIndex = 34;
            this.labelControl13.Text = "新构件：";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(18, 39);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            this.labelControl15.TabIndex = 36;
            this.labelControl15.Text = "起始编号：";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.DeletePartData);
            this.groupControl4.Controls.Add(this.label1);
            this.groupControl4.Location = new System.Drawing.Point(33, 265);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(323, 74);
            this.groupControl4.TabIndex = 36;
            this.groupControl4.Text = " 数据操作权限";
            // 
            // DeletePartData
            // 
            this.DeletePartData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeletePartData.EditValue = "禁止删除";
            this.DeletePartData.Location = new System.Drawing.Point(172, 38);
            this.DeletePartData.Name = "DeletePartData";
            this.DeletePartData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DeletePartData.Properties.Items.AddRange(new object[] {
            "禁止删除",
            "允许删除最末值"});
            this.DeletePartData.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DeletePartData.Size = new System.Drawing.Size(131, 21);
            this.DeletePartData.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 14);
            this.label1.TabIndex = 22;
            this.label1.Text = "检测过程中删除回弹数据:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.MinElasticVal);
            this.groupControl2.Controls.Add(this.MaxElasticVal);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Controls.Add(this.label13);
            this.groupControl2.Controls.Add(this.label14);
            this.groupControl2.Location = new System.Drawing.Point(33, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(323, 114);
            this.groupControl2.TabIndex = 34;
            this.groupControl2.Text = " 有效回弹值范围";
            // 
            // MinElasticVal
            // 
            this.MinElasticVal.EditValue = "15";
            this.MinElasticVal.Location = new System.Drawing.Point(127, 72);
            this.MinElasticVal.Name = "MinElasticVal";
            this.MinElasticVal.Size = new System.Drawing.Size(58, 21);
            this.MinElasticVal.TabIndex = 28;
            // 
            // MaxElasticVal
            // 
            this.MaxElasticVal.EditValue = "75";
            this.MaxElasticVal.Location = new System.Drawing.Point(127, 40);
            this.MaxElasticVal.Name = "MaxElasticVal";
            this.MaxElasticVal.Size = new System.Drawing.Size(58, 21);
            this.MaxElasticVal.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(209, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 14);
            this.label4.TabIndex = 26;
            this.label4.Text = "有效范围10~50";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(209, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 14);
            this.label6.TabIndex = 25;
            this.label6.Text = "有效范围40~90";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 14);
            this.label13.TabIndex = 24;
            this.label13.Text = "最小回弹有效值：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(103, 14);
            this.label14.TabIndex = 23;
            this.label14.Text = "最大回弹有效值：";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.label25);
            this.groupControl3.Controls.Add(this.label24);
            this.groupControl3.Controls.Add(this.systemdate1);
            this.groupControl3.Controls.Add(this.systemdate2);
            this.groupControl3.Controls.Add(this.IsSynchSystemdate);
            this.groupControl3.Controls.Add(this.LCDBKLIGHT);
            this.groupControl3.Controls.Add(this.LCDOFF);
            this.groupControl3.Controls.Add(this.AutoOFF);
            this.groupControl3.Controls.Add(this.SleepTimeout);
            this.groupControl3.Controls.Add(this.label7);
            this.groupControl3.Controls.Add(this.label15);
            this.groupControl3.Controls.Add(this.label19);
            this.groupControl3.Controls.Add(this.label20);
            this.groupControl3.Controls.Add(this.label22);
            this.groupControl3.Controls.Add(this.label23);
            this.groupControl3.Controls.Add(this.label26);
            this.groupControl3.Controls.Add(this.label27);
            this.groupControl3.Controls.Add(this.label30);
            this.groupControl3.Controls.Add(this.label31);
            this.groupControl3.Location = new System.Drawing.Point(371, 12);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(319, 229);
            this.groupControl3.TabIndex = 33;
            this.groupControl3.Text = "主机设置";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(206, 146);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(94, 14);
            this.label25.TabIndex = 50;
            this.label25.Text = "有效范围10—60";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(206, 111);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(94, 14);
            this.label24.TabIndex = 49;
            this.label24.Text = "有效范围15—60";
            // 
            // systemdate1
            // 
            this.systemdate1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.systemdate1.EditValue = new System.DateTime(2013, 8, 19, 15, 35, 52, 0);
            this.systemdate1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.systemdate1.Location = new System.Drawing.Point(112, 175);
            this.systemdate1.Name = "systemdate1";
            this.systemdate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.systemdate1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.systemdate1.Size = new System.Drawing.Size(91, 21);
            toolTipTitleItem1.Appearance.Image = global::MainApp.Properties.Resources.btndown;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = global::MainApp.Properties.Resources.btndown;
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.systemdate1.SuperTip = superToolTip1;
            this.systemdate1.TabIndex = 47;
            // 
            // systemdate2
            // 
            this.systemdate2.EditValue = new System.DateTime(2013, 8, 22, 0, 0, 0, 0);
            this.systemdate2.Location = new System.Drawing.Point(209, 175);
            this.systemdate2.Name = "systemdate2";
            this.systemdate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.systemdate2.Size = new System.Drawing.Size(79, 21);
            this.systemdate2.TabIndex = 48;
            // 
            // IsSynchSystemdate
            // 
            this.IsSynchSystemdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IsSynchSystemdate.EditValue = true;
            this.IsSynchSystemdate.Location = new System.Drawing.Point(16, 204);
            this.IsSynchSystemdate.Name = "IsSynchSystemdate";
            this.IsSynchSystemdate.Properties.Caption = "写入仪器时同步电脑时间";
            this.IsSynchSystemdate.Size = new System.Drawing.Size(167, 19);
            this.IsSynchSystemdate.TabIndex = 40;
            this.IsSynchSystemdate.CheckedChanged += new System.EventHandler(this.IsSynchSystemdate_CheckedChanged);
            // 
            // LCDBKLIGHT
            // 
            this.LCDBKLIGHT.EditValue = "10";
            this.LCDBKLIGHT.Location = new System.Drawing.Point(112, 44);
            this.LCDBKLIGHT.Name = "LCDBKLIGHT";
            this.LCDBKLIGHT.Size = new System.Drawing.Size(66, 21);
            this.LCDBKLIGHT.TabIndex = 46;
            // 
            // LCDOFF
            // 
            this.LCDOFF.EditValue = "5";
            this.LCDOFF.Location = new System.Drawing.Point(112, 76);
            this.LCDOFF.Name = "LCDOFF";
            this.LCDOFF.Size = new System.Drawing.Size(66, 21);
            this.LCDOFF.TabIndex = 45;
            // 
            // AutoOFF
            // 
            this.AutoOFF.EditValue = "10";
            this.AutoOFF.Location = new System.Drawing.Point(112, 142);
            this.AutoOFF.Name = "AutoOFF";
            this.AutoOFF.Size = new System.Drawing.Size(66, 21);
            this.AutoOFF.TabIndex = 44;
            // 
            // SleepTimeout
            // 
            this.SleepTimeout.EditValue = "15";
            this.SleepTimeout.Location = new System.Drawing.Point(112, 108);
            this.SleepTimeout.Name = "SleepTimeout";
            this.SleepTimeout.Size = new System.Drawing.Size(66, 21);
            this.SleepTimeout.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(183, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 14);
            this.label7.TabIndex = 42;
            this.label7.Text = "秒";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 14);
            this.label15.TabIndex = 41;
            this.label15.Text = "待  机  延  时：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 180);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 14);
            this.label19.TabIndex = 39;
            this.label19.Text = "系统时间：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(181, 144);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 14);
            this.label20.TabIndex = 38;
            this.label20.Text = "分";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 146);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(91, 14);
            this.label22.TabIndex = 37;
            this.label22.Text = "自动关机延时：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(206, 79);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(87, 14);
            this.label23.TabIndex = 36;
            this.label23.Text = "有效范围2—20";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(206, 47);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(87, 14);
            this.label26.TabIndex = 35;
            this.label26.Text = "有效范围0—10";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(182, 78);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(19, 14);
            this.label27.TabIndex = 34;
            this.label27.Text = "秒";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 79);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(91, 14);
            this.label30.TabIndex = 33;
            this.label30.Text = "背光变暗延时：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 49);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 14);
            this.label31.TabIndex = 32;
            this.label31.Text = "背光亮度：";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.DefaultAreaCount);
            this.groupControl5.Controls.Add(this.label35);
            this.groupControl5.Controls.Add(this.label39);
            this.groupControl5.Controls.Add(this.MaxAreaCount);
            this.groupControl5.Controls.Add(this.MinAreaCount);
            this.groupControl5.Controls.Add(this.label40);
            this.groupControl5.Controls.Add(this.label41);
            this.groupControl5.Controls.Add(this.label42);
            this.groupControl5.Controls.Add(this.label43);
            this.groupControl5.Controls.Add(this.label44);
            this.groupControl5.Controls.Add(this.label45);
            this.groupControl5.Location = new System.Drawing.Point(33, 132);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(323, 127);
            this.groupControl5.TabIndex = 35;
            this.groupControl5.Text = " 参数极值选项";
            // 
            // DefaultAreaCount
            // 
            this.DefaultAreaCount.EditValue = "10";
            this.DefaultAreaCount.Location = new System.Drawing.Point(127, 93);
            this.DefaultAreaCount.Name = "DefaultAreaCount";
            this.DefaultAreaCount.Size = new System.Drawing.Size(37, 21);
            this.DefaultAreaCount.TabIndex = 35;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(165, 97);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(43, 14);
            this.label35.TabIndex = 34;
            this.label35.Text = "个测区";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(18, 95);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(71, 14);
            this.label39.TabIndex = 33;
            this.label39.Text = "默认测区数:";
            // 
            // MaxAreaCount
            // 
            this.MaxAreaCount.EditValue = "15";
            this.MaxAreaCount.Location = new System.Drawing.Point(127, 65);
            this.MaxAreaCount.Name = "MaxAreaCount";
            this.MaxAreaCount.Size = new System.Drawing.Size(37, 21);
            this.MaxAreaCount.TabIndex = 32;
            // 
            // MinAreaCount
            // 
            this.MinAreaCount.EditValue = "5";
            this.MinAreaCount.Location = new System.Drawing.Point(127, 35);
            this.MinAreaCount.Name = "MinAreaCount";
            this.MinAreaCount.Size = new System.Drawing.Size(37, 21);
            this.MinAreaCount.TabIndex = 31;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(209, 69);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(94, 14);
            this.label40.TabIndex = 30;
            this.label40.Text = "有效范围15—99";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(209, 38);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(87, 14);
            this.label41.TabIndex = 29;
            this.label41.Text = "有效范围1—10";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(165, 69);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(43, 14);
            this.label42.TabIndex = 28;
            this.label42.Text = "个测区";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(165, 38);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(43, 14);
            this.label43.TabIndex = 27;
            this.label43.Text = "个测区";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(18, 67);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(91, 14);
            this.label44.TabIndex = 26;
            this.label44.Text = "每个构件最多：";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(18, 39);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(91, 14);
            this.label45.TabIndex = 25;
            this.label45.Text = "每个构件至少：";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.NewPartStartNum);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.NewPartAttribute);
            this.groupControl1.Controls.Add(this.CarbCount);
            this.groupControl1.Controls.Add(this.label17);
            this.groupControl1.Location = new System.Drawing.Point(371, 247);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(319, 92);
            this.groupControl1.TabIndex = 36;
            this.groupControl1.Text = "新构件设置选项";
            // 
            // Device225HTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 650);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.ShowInfor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Device225HTForm";
            this.Text = "Device225HTForm";
            ((System.ComponentModel.ISupportInitialize)(this.CarbCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartAttribute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewPartStartNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePartData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinElasticVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxElasticVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemdate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsSynchSystemdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDBKLIGHT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCDOFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleepTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinAreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl ShowInfor;
        private DevExpress.XtraEditors.ComboBoxEdit CarbCount;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.ComboBoxEdit NewPartAttribute;
        private DevExpress.XtraEditors.ComboBoxEdit NewPartStartNum;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.ComboBoxEdit DeletePartData;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit MinElasticVal;
        private DevExpress.XtraEditors.TextEdit MaxElasticVal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.DateEdit systemdate1;
        private DevExpress.XtraEditors.TimeEdit systemdate2;
        private DevExpress.XtraEditors.CheckEdit IsSynchSystemdate;
        private DevExpress.XtraEditors.TextEdit LCDBKLIGHT;
        private DevExpress.XtraEditors.TextEdit LCDOFF;
        private DevExpress.XtraEditors.TextEdit AutoOFF;
        private DevExpress.XtraEditors.TextEdit SleepTimeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit DefaultAreaCount;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private DevExpress.XtraEditors.TextEdit MaxAreaCount;
        private DevExpress.XtraEditors.TextEdit MinAreaCount;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
