/*
 * The control layout of ReportForm: the report tree on the left; the report's basic and test
 * information at the top, with the persons, instruments, more, custom and sampling information in
 * drop-down popups; the report member grid and the report list below, whose context menus switch
 * how members are shown and create, delete and print reports. Each editor's Name matches the
 * handlers in ReportForm.EditorsAndList.cs that dispatch by Name.
 */
namespace MainApp
{
    public partial class ReportForm
    {
        /// <summary>
        /// Creates the form's controls, sets their properties and hooks their events between the
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout calls, so the settings apply together;
        /// the five popups stay hidden inside panelBottom until their drop-down buttons open them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.advTree = new DevComponents.AdvTree.AdvTree();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.Test_Reason = new DevExpress.XtraEditors.TextEdit();
            this.Test_Env = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.Test_Type = new DevExpress.XtraEditors.TextEdit();
            this.group1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.Basic_ReportSN = new DevExpress.XtraEditors.TextEdit();
            this.Basic_ReportDate = new DevExpress.XtraEditors.DateEdit();
            this.Basic_QianFaDate = new DevExpress.XtraEditors.DateEdit();
            this.ReportNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.Basic_StrType = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.Basic_Val = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.Test_Date = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.Test_Add = new DevExpress.XtraEditors.TextEdit();
            this.Test_Desc = new DevExpress.XtraEditors.TextEdit();
            this.Btn_Dev = new DevExpress.XtraEditors.DropDownButton();
            this.Btn_More = new DevExpress.XtraEditors.DropDownButton();
            this.Btn_Person = new DevExpress.XtraEditors.DropDownButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMac = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.Dev_LD2 = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Rul = new DevExpress.XtraEditors.TextEdit();
            this.Dev_LD1 = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Date = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Val = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Sta = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Fac = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Cer = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Type = new DevExpress.XtraEditors.TextEdit();
            this.Dev_SN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popupPer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.Per_ShenHe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Per_ZhuGuan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Per_ZJ1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Per_PiZhun = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Per_QianFa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Per_ZJ2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popupMore = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.More_TestMark = new DevExpress.XtraEditors.MemoEdit();
            this.More_ConcreteFac = new DevExpress.XtraEditors.ComboBoxEdit();
            this.More_ConcreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Per_Cer1 = new DevExpress.XtraEditors.TextEdit();
            this.Per_Cer2 = new DevExpress.XtraEditors.TextEdit();
            this.Basic_StrPart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Basic_UnitName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.Bar_Content = new DevExpress.XtraBars.BarCheckItem();
            this.Bar_AllPart = new DevExpress.XtraBars.BarCheckItem();
            this.Bar_SelPart = new DevExpress.XtraBars.BarCheckItem();
            this.Bar_AllBatch = new DevExpress.XtraBars.BarCheckItem();
            this.Bar_SelBatch = new DevExpress.XtraBars.BarCheckItem();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.Btn_Member = new DevExpress.XtraEditors.DropDownButton();
            this.ReportList = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridcolumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MemberSel = new DevExpress.XtraEditors.LabelControl();
            this.barPrintItem = new DevExpress.XtraBars.BarButtonItem();
            this.barAddReportItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDelReportItem = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.More_YSFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.More_DesignClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.More_Mark = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.Custom_Define2 = new DevExpress.XtraEditors.TextEdit();
            this.Custom_Define1 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.Custom_Define5 = new DevExpress.XtraEditors.TextEdit();
            this.Custom_Define4 = new DevExpress.XtraEditors.TextEdit();
            this.Custom_Define3 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupCustom = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.Test_PourDate = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dropDownButton2 = new DevExpress.XtraEditors.DropDownButton();
            this.popupSample = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.Sample_Num = new DevExpress.XtraEditors.TextEdit();
            this.Sample_JS = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Sample_Add = new DevExpress.XtraEditors.TextEdit();
            this.Sample_Date = new DevExpress.XtraEditors.DateEdit();
            this.Sample_Per = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SelAll = new DevExpress.XtraEditors.CheckEdit();
            this.buttonCopy = new DevExpress.XtraEditors.ButtonEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree
            // 
            this.advTree.AllowDrop = true;
            this.advTree.BackColor = System.Drawing.SystemColors.Window;
            this.advTree.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.advTree.DragDropEnabled = false;
            this.advTree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTree.ExpandWidth = 14;
            this.advTree.HotTracking = true;
            this.advTree.ImageList = this.imageList1;
            this.advTree.Location = new System.Drawing.Point(0, 0);
            this.advTree.MultiSelect = true;
            this.advTree.Name = "advTree";
            this.advTree.NodeStyle = this.elementStyle1;
            this.advTree.PathSeparator = ";";
            this.advTree.Size = new System.Drawing.Size(178, 567);
            this.advTree.TabIndex = 1;
            this.advTree.Text = "advTree";
            this.advTree.Styles.Add(this.elementStyle1);
            this.advTree.Styles.Add(this.elementStyle2);
            this.advTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree_AfterNodeSelect);
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // elementStyle1
            // 
            this.elementStyle1.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Name = "elementStyle2";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(178, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 567);
            this.splitterControl1.TabStop = false;
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl2.Location = new System.Drawing.Point(183, 180);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(853, 5);
            this.splitterControl2.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelControl2);
            this.panelTop.Controls.Add(this.spinEdit);
            this.panelTop.Controls.Add(this.labelControl3);
            this.panelTop.Controls.Add(this.ReportNum);
            this.panelTop.Controls.Add(this.labelControl1);
            this.panelTop.Controls.Add(this.buttonCopy);
            this.panelTop.Controls.Add(this.group1);
            this.panelTop.Controls.Add(this.groupControl1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(183, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(853, 180);
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 14);
            this.labelControl2.Text = "第";
            // 
            // spinEdit
            // 
            this.spinEdit.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEdit.Location = new System.Drawing.Point(38, 9);
            this.spinEdit.Name = "spinEdit";
            this.spinEdit.Properties.IsFloatValue = false;
            this.spinEdit.Properties.MaxValue = new decimal(new int[] {999, 0, 0, 0});
            this.spinEdit.Size = new System.Drawing.Size(50, 20);
            this.spinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(91, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.Text = "个，共";
            // 
            // ReportNum
            // 
            this.ReportNum.Location = new System.Drawing.Point(130, 7);
            this.ReportNum.Name = "ReportNum";
            this.ReportNum.Size = new System.Drawing.Size(28, 20);
            this.ReportNum.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(161, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.Text = "个报告";
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(230, 7);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonCopy.Size = new System.Drawing.Size(28, 20);
            this.buttonCopy.ToolTip = "复制当前报告的设置到后续报告";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.label1);
            this.group1.Controls.Add(this.Basic_ReportSN);
            this.group1.Controls.Add(this.labelControl11);
            this.group1.Controls.Add(this.Basic_ReportDate);
            this.group1.Controls.Add(this.labelControl9);
            this.group1.Controls.Add(this.Basic_QianFaDate);
            this.group1.Controls.Add(this.labelControl6);
            this.group1.Controls.Add(this.Basic_StrPart);
            this.group1.Controls.Add(this.labelControl5);
            this.group1.Controls.Add(this.Basic_StrType);
            this.group1.Controls.Add(this.labelControl4);
            this.group1.Controls.Add(this.Basic_Val);
            this.group1.Controls.Add(this.Btn_Person);
            this.group1.Controls.Add(this.Btn_Dev);
            this.group1.Controls.Add(this.Btn_More);
            this.group1.Controls.Add(this.dropDownButton1);
            this.group1.Controls.Add(this.dropDownButton2);
            this.group1.Location = new System.Drawing.Point(20, 37);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(440, 134);
            this.group1.Text = "基本信息";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 14);
            this.label1.Text = "报告编号:";
            // 
            // Basic_ReportSN
            // 
            this.Basic_ReportSN.Location = new System.Drawing.Point(76, 28);
            this.Basic_ReportSN.Name = "Basic_ReportSN";
            this.Basic_ReportSN.Size = new System.Drawing.Size(135, 20);
            this.Basic_ReportSN.TextChanged += new System.EventHandler(this.Basic_ReportSN_TextChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(8, 58);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(62, 14);
            this.labelControl11.Text = "报告日期:";
            // 
            // Basic_ReportDate
            // 
            this.Basic_ReportDate.Location = new System.Drawing.Point(76, 55);
            this.Basic_ReportDate.Name = "Basic_ReportDate";
            this.Basic_ReportDate.Size = new System.Drawing.Size(135, 20);
            this.Basic_ReportDate.EditValueChanged += new System.EventHandler(this.TimeChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 85);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(62, 14);
            this.labelControl9.Text = "签发日期:";
            // 
            // Basic_QianFaDate
            // 
            this.Basic_QianFaDate.Location = new System.Drawing.Point(76, 82);
            this.Basic_QianFaDate.Name = "Basic_QianFaDate";
            this.Basic_QianFaDate.Size = new System.Drawing.Size(135, 20);
            this.Basic_QianFaDate.EditValueChanged += new System.EventHandler(this.TimeChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(223, 31);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(62, 14);
            this.labelControl6.Text = "结构部位:";
            // 
            // Basic_StrPart
            // 
            this.Basic_StrPart.Location = new System.Drawing.Point(291, 28);
            this.Basic_StrPart.Name = "Basic_StrPart";
            this.Basic_StrPart.Size = new System.Drawing.Size(135, 20);
            this.Basic_StrPart.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(223, 58);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(62, 14);
            this.labelControl5.Text = "结构类型:";
            // 
            // Basic_StrType
            // 
            this.Basic_StrType.Location = new System.Drawing.Point(291, 55);
            this.Basic_StrType.Name = "Basic_StrType";
            this.Basic_StrType.Size = new System.Drawing.Size(135, 20);
            this.Basic_StrType.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(223, 85);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(62, 14);
            this.labelControl4.Text = "报告有效期:";
            // 
            // Basic_Val
            // 
            this.Basic_Val.Location = new System.Drawing.Point(291, 82);
            this.Basic_Val.Name = "Basic_Val";
            this.Basic_Val.Size = new System.Drawing.Size(135, 20);
            this.Basic_Val.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // Btn_Person
            // 
            this.Btn_Person.DropDownControl = this.popupPer;
            this.Btn_Person.Location = new System.Drawing.Point(8, 106);
            this.Btn_Person.Name = "Btn_Person";
            this.Btn_Person.Size = new System.Drawing.Size(82, 23);
            this.Btn_Person.Text = "人员信息";
            // 
            // Btn_Dev
            // 
            this.Btn_Dev.DropDownControl = this.popupMac;
            this.Btn_Dev.Location = new System.Drawing.Point(94, 106);
            this.Btn_Dev.Name = "Btn_Dev";
            this.Btn_Dev.Size = new System.Drawing.Size(82, 23);
            this.Btn_Dev.Text = "仪器信息";
            // 
            // Btn_More
            // 
            this.Btn_More.DropDownControl = this.popupMore;
            this.Btn_More.Location = new System.Drawing.Point(180, 106);
            this.Btn_More.Name = "Btn_More";
            this.Btn_More.Size = new System.Drawing.Size(82, 23);
            this.Btn_More.Text = "更多信息";
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.DropDownControl = this.popupCustom;
            this.dropDownButton1.Location = new System.Drawing.Point(266, 106);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(82, 23);
            this.dropDownButton1.Text = "自定义";
            // 
            // dropDownButton2
            // 
            this.dropDownButton2.DropDownControl = this.popupSample;
            this.dropDownButton2.Location = new System.Drawing.Point(352, 106);
            this.dropDownButton2.Name = "dropDownButton2";
            this.dropDownButton2.Size = new System.Drawing.Size(82, 23);
            this.dropDownButton2.Text = "抽样信息";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.Test_Env);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.Test_Reason);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.Test_Type);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.Test_Date);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.Test_Add);
            this.groupControl1.Controls.Add(this.labelControl16);
            this.groupControl1.Controls.Add(this.Test_Desc);
            this.groupControl1.Location = new System.Drawing.Point(470, 37);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(380, 134);
            this.groupControl1.Text = "检测信息";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(8, 31);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(52, 14);
            this.labelControl13.Text = "检测环境:";
            // 
            // Test_Env
            // 
            this.Test_Env.Location = new System.Drawing.Point(66, 28);
            this.Test_Env.Name = "Test_Env";
            this.Test_Env.Size = new System.Drawing.Size(115, 20);
            this.Test_Env.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(8, 58);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(52, 14);
            this.labelControl12.Text = "检测原因:";
            // 
            // Test_Reason
            // 
            this.Test_Reason.Location = new System.Drawing.Point(66, 55);
            this.Test_Reason.Name = "Test_Reason";
            this.Test_Reason.Size = new System.Drawing.Size(115, 20);
            this.Test_Reason.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(8, 85);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(52, 14);
            this.labelControl15.Text = "检测类型:";
            // 
            // Test_Type
            // 
            this.Test_Type.Location = new System.Drawing.Point(66, 82);
            this.Test_Type.Name = "Test_Type";
            this.Test_Type.Size = new System.Drawing.Size(115, 20);
            this.Test_Type.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(193, 31);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 14);
            this.labelControl7.Text = "检测日期:";
            // 
            // Test_Date
            // 
            this.Test_Date.Location = new System.Drawing.Point(251, 28);
            this.Test_Date.Name = "Test_Date";
            this.Test_Date.Size = new System.Drawing.Size(115, 20);
            this.Test_Date.EditValueChanged += new System.EventHandler(this.TimeChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(193, 58);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 14);
            this.labelControl8.Text = "检测地点:";
            // 
            // Test_Add
            // 
            this.Test_Add.Location = new System.Drawing.Point(251, 55);
            this.Test_Add.Name = "Test_Add";
            this.Test_Add.Size = new System.Drawing.Size(115, 20);
            this.Test_Add.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(193, 85);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 14);
            this.labelControl16.Text = "现场描述:";
            // 
            // Test_Desc
            // 
            this.Test_Desc.Location = new System.Drawing.Point(251, 82);
            this.Test_Desc.Name = "Test_Desc";
            this.Test_Desc.Size = new System.Drawing.Size(115, 20);
            this.Test_Desc.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.SelAll);
            this.panelBottom.Controls.Add(this.MemberSel);
            this.panelBottom.Controls.Add(this.Btn_Member);
            this.panelBottom.Controls.Add(this.gridControl1);
            this.panelBottom.Controls.Add(this.ReportList);
            this.panelBottom.Controls.Add(this.popupPer);
            this.panelBottom.Controls.Add(this.popupMac);
            this.panelBottom.Controls.Add(this.popupMore);
            this.panelBottom.Controls.Add(this.popupCustom);
            this.panelBottom.Controls.Add(this.popupSample);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(183, 185);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(853, 382);
            this.panelBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBottom_MouseDown);
            // 
            // SelAll
            // 
            this.SelAll.Location = new System.Drawing.Point(27, 40);
            this.SelAll.Name = "SelAll";
            this.SelAll.Properties.Caption = "";
            this.SelAll.Size = new System.Drawing.Size(16, 16);
            this.SelAll.Visible = false;
            this.SelAll.CheckedChanged += new System.EventHandler(this.SelAll_CheckedChanged);
            // 
            // MemberSel
            // 
            this.MemberSel.Location = new System.Drawing.Point(104, 13);
            this.MemberSel.Name = "MemberSel";
            this.MemberSel.Size = new System.Drawing.Size(200, 14);
            this.MemberSel.Text = "当前检测构件、批量";
            // 
            // Btn_Member
            // 
            this.Btn_Member.DropDownControl = this.popupMenu1;
            this.Btn_Member.Location = new System.Drawing.Point(20, 8);
            this.Btn_Member.Name = "Btn_Member";
            this.Btn_Member.Size = new System.Drawing.Size(78, 23);
            this.Btn_Member.Text = "报告组成";
            this.barManager1.SetPopupContextMenu(this.Btn_Member, this.popupMenu1);
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(20, 35);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(833, 300);
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.gridcolumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowFooter = true;
            // 
            // gridcolumn1
            // 
            this.gridcolumn1.Caption = "选择";
            this.gridcolumn1.FieldName = "fn1";
            this.gridcolumn1.Name = "gridcolumn1";
            this.gridcolumn1.Visible = true;
            this.gridcolumn1.VisibleIndex = 0;
            this.gridcolumn1.Width = 25;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "编号";
            this.gridColumn2.FieldName = "fn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 40;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "名称";
            this.gridColumn3.FieldName = "fn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 160;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "类型";
            this.gridColumn4.FieldName = "fn4";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "测区数";
            this.gridColumn5.FieldName = "fn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 50;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "计算结论";
            this.gridColumn6.FieldName = "fn6";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 380;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "检测时间";
            this.gridColumn7.FieldName = "fn7";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 90;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "状态";
            this.gridColumn8.FieldName = "fn8";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Width = 20;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "顺序";
            this.gridColumn9.FieldName = "fn9";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Width = 20;
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.CheckEdit, this.repositoryItemCheckEdit1});
            this.gridcolumn1.ColumnEdit = this.CheckEdit;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // CheckEdit
            // 
            this.CheckEdit.AutoHeight = false;
            this.CheckEdit.Caption = "Check";
            this.CheckEdit.Name = "CheckEdit";
            this.CheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // ReportList
            // 
            this.ReportList.Location = new System.Drawing.Point(20, 37);
            this.ReportList.MainView = this.gridView2;
            this.ReportList.Name = "ReportList";
            this.ReportList.Size = new System.Drawing.Size(480, 300);
            this.ReportList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.gc1, this.gc2, this.gc3, this.gc4, this.gc5, this.gc6});
            this.gridView2.GridControl = this.ReportList;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowFooter = true;
            // 
            // gc1
            // 
            this.gc1.Caption = "编号";
            this.gc1.FieldName = "fd1";
            this.gc1.Name = "gc1";
            this.gc1.OptionsColumn.AllowEdit = false;
            this.gc1.Visible = true;
            this.gc1.VisibleIndex = 0;
            this.gc1.Width = 50;
            // 
            // gc2
            // 
            this.gc2.Caption = "报告名称";
            this.gc2.FieldName = "fd2";
            this.gc2.Name = "gc2";
            this.gc2.OptionsColumn.AllowEdit = false;
            this.gc2.Visible = true;
            this.gc2.VisibleIndex = 1;
            this.gc2.Width = 160;
            // 
            // gc3
            // 
            this.gc3.Caption = "构件数";
            this.gc3.FieldName = "fd3";
            this.gc3.Name = "gc3";
            this.gc3.OptionsColumn.AllowEdit = false;
            this.gc3.Visible = true;
            this.gc3.VisibleIndex = 2;
            this.gc3.Width = 60;
            // 
            // gc4
            // 
            this.gc4.Caption = "批量数";
            this.gc4.FieldName = "fd4";
            this.gc4.Name = "gc4";
            this.gc4.OptionsColumn.AllowEdit = false;
            this.gc4.Visible = true;
            this.gc4.VisibleIndex = 3;
            this.gc4.Width = 60;
            // 
            // gc5
            // 
            this.gc5.Caption = "报告日期";
            this.gc5.FieldName = "fd5";
            this.gc5.Name = "gc5";
            this.gc5.OptionsColumn.AllowEdit = false;
            this.gc5.Visible = true;
            this.gc5.VisibleIndex = 4;
            this.gc5.Width = 75;
            // 
            // gc6
            // 
            this.gc6.Caption = "签发日期";
            this.gc6.FieldName = "fd6";
            this.gc6.Name = "gc6";
            this.gc6.OptionsColumn.AllowEdit = false;
            this.gc6.Visible = true;
            this.gc6.VisibleIndex = 5;
            this.gc6.Width = 75;
            this.gc2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fd2", "报告汇总 = {0}")});
            // 
            // popupPer
            // 
            this.popupPer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupPer.Controls.Add(this.layoutControl1);
            this.popupPer.Location = new System.Drawing.Point(300, 5);
            this.popupPer.Manager = this.barManager1;
            this.popupPer.Name = "popupPer";
            this.popupPer.ShowCloseButton = true;
            this.popupPer.Size = new System.Drawing.Size(470, 124);
            this.popupPer.Visible = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.Per_ZJ1);
            this.layoutControl1.Controls.Add(this.Per_Cer1);
            this.layoutControl1.Controls.Add(this.Per_ZJ2);
            this.layoutControl1.Controls.Add(this.Per_Cer2);
            this.layoutControl1.Controls.Add(this.Per_QianFa);
            this.layoutControl1.Controls.Add(this.Per_ZhuGuan);
            this.layoutControl1.Controls.Add(this.Per_ShenHe);
            this.layoutControl1.Controls.Add(this.Per_PiZhun);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(470, 124);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(470, 124);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // Per_ZJ1
            // 
            this.Per_ZJ1.Location = new System.Drawing.Point(95, 10);
            this.Per_ZJ1.Name = "Per_ZJ1";
            this.Per_ZJ1.Size = new System.Drawing.Size(140, 20);
            this.Per_ZJ1.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.Per_ZJ1;
            this.layoutControlItem1.Location = new System.Drawing.Point(10, 10);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem1.Text = "主检1：";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Per_Cer1
            // 
            this.Per_Cer1.Location = new System.Drawing.Point(325, 10);
            this.Per_Cer1.Name = "Per_Cer1";
            this.Per_Cer1.Size = new System.Drawing.Size(140, 20);
            this.Per_Cer1.Properties.ReadOnly = true;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.Per_Cer1;
            this.layoutControlItem2.Location = new System.Drawing.Point(240, 10);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem2.Text = "证号：";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Per_ZJ2
            // 
            this.Per_ZJ2.Location = new System.Drawing.Point(95, 36);
            this.Per_ZJ2.Name = "Per_ZJ2";
            this.Per_ZJ2.Size = new System.Drawing.Size(140, 20);
            this.Per_ZJ2.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.Per_ZJ2;
            this.layoutControlItem3.Location = new System.Drawing.Point(10, 36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem3.Text = "主检2：";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Per_Cer2
            // 
            this.Per_Cer2.Location = new System.Drawing.Point(325, 36);
            this.Per_Cer2.Name = "Per_Cer2";
            this.Per_Cer2.Size = new System.Drawing.Size(140, 20);
            this.Per_Cer2.Properties.ReadOnly = true;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.Per_Cer2;
            this.layoutControlItem4.Location = new System.Drawing.Point(240, 36);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem4.Text = "证号：";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Per_QianFa
            // 
            this.Per_QianFa.Location = new System.Drawing.Point(95, 62);
            this.Per_QianFa.Name = "Per_QianFa";
            this.Per_QianFa.Size = new System.Drawing.Size(140, 20);
            this.Per_QianFa.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.Per_QianFa;
            this.layoutControlItem5.Location = new System.Drawing.Point(10, 62);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem5.Text = "签发：";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Per_ZhuGuan
            // 
            this.Per_ZhuGuan.Location = new System.Drawing.Point(325, 62);
            this.Per_ZhuGuan.Name = "Per_ZhuGuan";
            this.Per_ZhuGuan.Size = new System.Drawing.Size(140, 20);
            this.Per_ZhuGuan.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.Per_ZhuGuan;
            this.layoutControlItem6.Location = new System.Drawing.Point(240, 62);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem6.Text = "主管：";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Per_ShenHe
            // 
            this.Per_ShenHe.Location = new System.Drawing.Point(95, 88);
            this.Per_ShenHe.Name = "Per_ShenHe";
            this.Per_ShenHe.Size = new System.Drawing.Size(140, 20);
            this.Per_ShenHe.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.Per_ShenHe;
            this.layoutControlItem7.Location = new System.Drawing.Point(10, 88);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem7.Text = "审核：";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Per_PiZhun
            // 
            this.Per_PiZhun.Location = new System.Drawing.Point(325, 88);
            this.Per_PiZhun.Name = "Per_PiZhun";
            this.Per_PiZhun.Size = new System.Drawing.Size(140, 20);
            this.Per_PiZhun.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.Per_PiZhun;
            this.layoutControlItem8.Location = new System.Drawing.Point(240, 88);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem8.Text = "批准：";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(80, 14);
            // 
            // popupMac
            // 
            this.popupMac.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupMac.Controls.Add(this.layoutControl2);
            this.popupMac.Location = new System.Drawing.Point(300, 5);
            this.popupMac.Manager = this.barManager1;
            this.popupMac.Name = "popupMac";
            this.popupMac.ShowCloseButton = true;
            this.popupMac.Size = new System.Drawing.Size(470, 150);
            this.popupMac.Visible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomizationMenu = false;
            this.layoutControl2.Controls.Add(this.Dev_SN);
            this.layoutControl2.Controls.Add(this.Dev_Type);
            this.layoutControl2.Controls.Add(this.Dev_Fac);
            this.layoutControl2.Controls.Add(this.Dev_Val);
            this.layoutControl2.Controls.Add(this.Dev_LD1);
            this.layoutControl2.Controls.Add(this.Dev_Cer);
            this.layoutControl2.Controls.Add(this.Dev_Sta);
            this.layoutControl2.Controls.Add(this.Dev_Rul);
            this.layoutControl2.Controls.Add(this.Dev_Date);
            this.layoutControl2.Controls.Add(this.Dev_LD2);
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(470, 150);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.layoutControlItem9, this.layoutControlItem10, this.layoutControlItem11, this.layoutControlItem12, this.layoutControlItem13, this.layoutControlItem14, this.layoutControlItem15, this.layoutControlItem16, this.layoutControlItem17, this.layoutControlItem18});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(470, 150);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // Dev_SN
            // 
            this.Dev_SN.Location = new System.Drawing.Point(95, 10);
            this.Dev_SN.Name = "Dev_SN";
            this.Dev_SN.Size = new System.Drawing.Size(140, 20);
            this.Dev_SN.TextChanged += new System.EventHandler(this.Dev_SN_TextChanged);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.Dev_SN;
            this.layoutControlItem9.Location = new System.Drawing.Point(10, 10);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem9.Text = "回弹仪编号：";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_Type
            // 
            this.Dev_Type.Location = new System.Drawing.Point(325, 10);
            this.Dev_Type.Name = "Dev_Type";
            this.Dev_Type.Size = new System.Drawing.Size(140, 20);
            this.Dev_Type.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.Dev_Type;
            this.layoutControlItem10.Location = new System.Drawing.Point(240, 10);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem10.Text = "回弹仪型号：";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_Fac
            // 
            this.Dev_Fac.Location = new System.Drawing.Point(95, 36);
            this.Dev_Fac.Name = "Dev_Fac";
            this.Dev_Fac.Size = new System.Drawing.Size(140, 20);
            this.Dev_Fac.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.Dev_Fac;
            this.layoutControlItem11.Location = new System.Drawing.Point(10, 36);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem11.Text = "回弹仪厂家：";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_Val
            // 
            this.Dev_Val.Location = new System.Drawing.Point(325, 36);
            this.Dev_Val.Name = "Dev_Val";
            this.Dev_Val.Size = new System.Drawing.Size(140, 20);
            this.Dev_Val.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.Dev_Val;
            this.layoutControlItem12.Location = new System.Drawing.Point(240, 36);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem12.Text = "检定有效期：";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_LD1
            // 
            this.Dev_LD1.Location = new System.Drawing.Point(95, 62);
            this.Dev_LD1.Name = "Dev_LD1";
            this.Dev_LD1.Size = new System.Drawing.Size(140, 20);
            this.Dev_LD1.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.Dev_LD1;
            this.layoutControlItem13.Location = new System.Drawing.Point(10, 62);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem13.Text = "检定前率定：";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_Cer
            // 
            this.Dev_Cer.Location = new System.Drawing.Point(325, 62);
            this.Dev_Cer.Name = "Dev_Cer";
            this.Dev_Cer.Size = new System.Drawing.Size(140, 20);
            this.Dev_Cer.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.Dev_Cer;
            this.layoutControlItem14.Location = new System.Drawing.Point(240, 62);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem14.Text = "检定证号：";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_Sta
            // 
            this.Dev_Sta.Location = new System.Drawing.Point(95, 88);
            this.Dev_Sta.Name = "Dev_Sta";
            this.Dev_Sta.Size = new System.Drawing.Size(140, 20);
            this.Dev_Sta.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.Dev_Sta;
            this.layoutControlItem15.Location = new System.Drawing.Point(10, 88);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem15.Text = "使用状态：";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_Rul
            // 
            this.Dev_Rul.Location = new System.Drawing.Point(325, 88);
            this.Dev_Rul.Name = "Dev_Rul";
            this.Dev_Rul.Size = new System.Drawing.Size(140, 20);
            this.Dev_Rul.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.Dev_Rul;
            this.layoutControlItem16.Location = new System.Drawing.Point(240, 88);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem16.Text = "碳化测尺：";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_Date
            // 
            this.Dev_Date.Location = new System.Drawing.Point(95, 114);
            this.Dev_Date.Name = "Dev_Date";
            this.Dev_Date.Size = new System.Drawing.Size(140, 20);
            this.Dev_Date.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.Dev_Date;
            this.layoutControlItem17.Location = new System.Drawing.Point(10, 114);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem17.Text = "检定日期：";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Dev_LD2
            // 
            this.Dev_LD2.Location = new System.Drawing.Point(325, 114);
            this.Dev_LD2.Name = "Dev_LD2";
            this.Dev_LD2.Size = new System.Drawing.Size(140, 20);
            this.Dev_LD2.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.Dev_LD2;
            this.layoutControlItem18.Location = new System.Drawing.Point(240, 114);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem18.Text = "检定后率定：";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(80, 14);
            // 
            // popupMore
            // 
            this.popupMore.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupMore.Controls.Add(this.layoutControl3);
            this.popupMore.Location = new System.Drawing.Point(300, 5);
            this.popupMore.Manager = this.barManager1;
            this.popupMore.Name = "popupMore";
            this.popupMore.ShowCloseButton = true;
            this.popupMore.Size = new System.Drawing.Size(470, 124);
            this.popupMore.Visible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomizationMenu = false;
            this.layoutControl3.Controls.Add(this.More_ConcreteType);
            this.layoutControl3.Controls.Add(this.More_ConcreteFac);
            this.layoutControl3.Controls.Add(this.More_DesignClass);
            this.layoutControl3.Controls.Add(this.More_YSFS);
            this.layoutControl3.Controls.Add(this.Test_PourDate);
            this.layoutControl3.Controls.Add(this.Basic_UnitName);
            this.layoutControl3.Controls.Add(this.More_Mark);
            this.layoutControl3.Controls.Add(this.More_TestMark);
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(470, 124);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.layoutControlItem19, this.layoutControlItem20, this.layoutControlItem21, this.layoutControlItem22, this.layoutControlItem30, this.layoutControlItem31, this.layoutControlItem23, this.layoutControlItem24});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(470, 124);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // More_ConcreteType
            // 
            this.More_ConcreteType.Location = new System.Drawing.Point(95, 10);
            this.More_ConcreteType.Name = "More_ConcreteType";
            this.More_ConcreteType.Size = new System.Drawing.Size(140, 20);
            this.More_ConcreteType.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.More_ConcreteType;
            this.layoutControlItem19.Location = new System.Drawing.Point(10, 10);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem19.Text = "混凝土种类：";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(80, 14);
            // 
            // More_ConcreteFac
            // 
            this.More_ConcreteFac.Location = new System.Drawing.Point(325, 10);
            this.More_ConcreteFac.Name = "More_ConcreteFac";
            this.More_ConcreteFac.Size = new System.Drawing.Size(140, 20);
            this.More_ConcreteFac.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.More_ConcreteFac;
            this.layoutControlItem20.Location = new System.Drawing.Point(240, 10);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem20.Text = "砼生产单位：";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(80, 14);
            // 
            // More_DesignClass
            // 
            this.More_DesignClass.Location = new System.Drawing.Point(95, 36);
            this.More_DesignClass.Name = "More_DesignClass";
            this.More_DesignClass.Size = new System.Drawing.Size(140, 20);
            this.More_DesignClass.Properties.Items.AddRange(new object[] {"\\", "C5", "C10", "C15", "C20", "C25", "C30", "C35", "C40", "C45", "C50", "C55", "C60", "C65", "C70", "C75", "C80", "C85", "C90", "C95", "C100"});
            this.More_DesignClass.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.More_DesignClass;
            this.layoutControlItem21.Location = new System.Drawing.Point(10, 36);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem21.Text = "设计等级：";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(80, 14);
            // 
            // More_YSFS
            // 
            this.More_YSFS.Location = new System.Drawing.Point(325, 36);
            this.More_YSFS.Name = "More_YSFS";
            this.More_YSFS.Size = new System.Drawing.Size(140, 20);
            this.More_YSFS.Properties.Items.AddRange(new object[] {"泵送", "非泵送"});
            this.More_YSFS.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.More_YSFS;
            this.layoutControlItem22.Location = new System.Drawing.Point(240, 36);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem22.Text = "输送方式：";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Test_PourDate
            // 
            this.Test_PourDate.Location = new System.Drawing.Point(95, 62);
            this.Test_PourDate.Name = "Test_PourDate";
            this.Test_PourDate.Size = new System.Drawing.Size(140, 20);
            this.Test_PourDate.EditValueChanged += new System.EventHandler(this.TimeChanged);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.Test_PourDate;
            this.layoutControlItem30.Location = new System.Drawing.Point(10, 62);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem30.Text = "浇筑日期：";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Basic_UnitName
            // 
            this.Basic_UnitName.Location = new System.Drawing.Point(325, 62);
            this.Basic_UnitName.Name = "Basic_UnitName";
            this.Basic_UnitName.Size = new System.Drawing.Size(140, 20);
            this.Basic_UnitName.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.Basic_UnitName;
            this.layoutControlItem31.Location = new System.Drawing.Point(240, 62);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem31.Text = "建设单位：";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(80, 14);
            // 
            // More_Mark
            // 
            this.More_Mark.Location = new System.Drawing.Point(95, 88);
            this.More_Mark.Name = "More_Mark";
            this.More_Mark.Size = new System.Drawing.Size(140, 20);
            this.More_Mark.TextChanged += new System.EventHandler(this.More_Mark_TextChanged);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.More_Mark;
            this.layoutControlItem23.Location = new System.Drawing.Point(10, 88);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem23.Text = "备注：";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(80, 14);
            // 
            // More_TestMark
            // 
            this.More_TestMark.Location = new System.Drawing.Point(325, 88);
            this.More_TestMark.Name = "More_TestMark";
            this.More_TestMark.Size = new System.Drawing.Size(140, 20);
            this.More_TestMark.TextChanged += new System.EventHandler(this.More_TestMark_TextChanged);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.More_TestMark;
            this.layoutControlItem24.Location = new System.Drawing.Point(240, 88);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem24.Text = "结论说明：";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(80, 14);
            // 
            // popupCustom
            // 
            this.popupCustom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupCustom.Controls.Add(this.layoutControl4);
            this.popupCustom.Location = new System.Drawing.Point(300, 5);
            this.popupCustom.Manager = this.barManager1;
            this.popupCustom.Name = "popupCustom";
            this.popupCustom.ShowCloseButton = true;
            this.popupCustom.Size = new System.Drawing.Size(470, 98);
            this.popupCustom.Visible = false;
            // 
            // layoutControl4
            // 
            this.layoutControl4.AllowCustomizationMenu = false;
            this.layoutControl4.Controls.Add(this.Custom_Define1);
            this.layoutControl4.Controls.Add(this.Custom_Define2);
            this.layoutControl4.Controls.Add(this.Custom_Define3);
            this.layoutControl4.Controls.Add(this.Custom_Define4);
            this.layoutControl4.Controls.Add(this.Custom_Define5);
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(470, 98);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.layoutControlItem25, this.layoutControlItem26, this.layoutControlItem27, this.layoutControlItem28, this.layoutControlItem29});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(470, 98);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // Custom_Define1
            // 
            this.Custom_Define1.Location = new System.Drawing.Point(95, 10);
            this.Custom_Define1.Name = "Custom_Define1";
            this.Custom_Define1.Size = new System.Drawing.Size(140, 20);
            this.Custom_Define1.TextChanged += new System.EventHandler(this.Custom_DefineChanged);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.Custom_Define1;
            this.layoutControlItem25.Location = new System.Drawing.Point(10, 10);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem25.Text = "自定义1：";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Custom_Define2
            // 
            this.Custom_Define2.Location = new System.Drawing.Point(325, 10);
            this.Custom_Define2.Name = "Custom_Define2";
            this.Custom_Define2.Size = new System.Drawing.Size(140, 20);
            this.Custom_Define2.TextChanged += new System.EventHandler(this.Custom_DefineChanged);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.Custom_Define2;
            this.layoutControlItem26.Location = new System.Drawing.Point(240, 10);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem26.Text = "自定义2：";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Custom_Define3
            // 
            this.Custom_Define3.Location = new System.Drawing.Point(95, 36);
            this.Custom_Define3.Name = "Custom_Define3";
            this.Custom_Define3.Size = new System.Drawing.Size(140, 20);
            this.Custom_Define3.TextChanged += new System.EventHandler(this.Custom_DefineChanged);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.Custom_Define3;
            this.layoutControlItem27.Location = new System.Drawing.Point(10, 36);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem27.Text = "自定义3：";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Custom_Define4
            // 
            this.Custom_Define4.Location = new System.Drawing.Point(325, 36);
            this.Custom_Define4.Name = "Custom_Define4";
            this.Custom_Define4.Size = new System.Drawing.Size(140, 20);
            this.Custom_Define4.TextChanged += new System.EventHandler(this.Custom_DefineChanged);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.Custom_Define4;
            this.layoutControlItem28.Location = new System.Drawing.Point(240, 36);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem28.Text = "自定义4：";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Custom_Define5
            // 
            this.Custom_Define5.Location = new System.Drawing.Point(95, 62);
            this.Custom_Define5.Name = "Custom_Define5";
            this.Custom_Define5.Size = new System.Drawing.Size(140, 20);
            this.Custom_Define5.TextChanged += new System.EventHandler(this.Custom_DefineChanged);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.Custom_Define5;
            this.layoutControlItem29.Location = new System.Drawing.Point(10, 62);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem29.Text = "自定义5：";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(80, 14);
            // 
            // popupSample
            // 
            this.popupSample.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupSample.Controls.Add(this.layoutControl5);
            this.popupSample.Location = new System.Drawing.Point(300, 5);
            this.popupSample.Manager = this.barManager1;
            this.popupSample.Name = "popupSample";
            this.popupSample.ShowCloseButton = true;
            this.popupSample.Size = new System.Drawing.Size(470, 98);
            this.popupSample.Visible = false;
            // 
            // layoutControl5
            // 
            this.layoutControl5.AllowCustomizationMenu = false;
            this.layoutControl5.Controls.Add(this.Sample_JS);
            this.layoutControl5.Controls.Add(this.Sample_Num);
            this.layoutControl5.Controls.Add(this.Sample_Add);
            this.layoutControl5.Controls.Add(this.Sample_Date);
            this.layoutControl5.Controls.Add(this.Sample_Per);
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(470, 98);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.layoutControlItem32, this.layoutControlItem33, this.layoutControlItem36, this.layoutControlItem35, this.layoutControlItem34});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(470, 98);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // Sample_JS
            // 
            this.Sample_JS.Location = new System.Drawing.Point(95, 10);
            this.Sample_JS.Name = "Sample_JS";
            this.Sample_JS.Size = new System.Drawing.Size(140, 20);
            this.Sample_JS.TextChanged += new System.EventHandler(this.Sample_Changed);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.Sample_JS;
            this.layoutControlItem32.Location = new System.Drawing.Point(10, 10);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem32.Text = "抽样基数：";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Sample_Num
            // 
            this.Sample_Num.Location = new System.Drawing.Point(325, 10);
            this.Sample_Num.Name = "Sample_Num";
            this.Sample_Num.Size = new System.Drawing.Size(140, 20);
            this.Sample_Num.TextChanged += new System.EventHandler(this.Sample_Changed);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.Sample_Num;
            this.layoutControlItem33.Location = new System.Drawing.Point(240, 10);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem33.Text = "抽样数量：";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Sample_Add
            // 
            this.Sample_Add.Location = new System.Drawing.Point(95, 36);
            this.Sample_Add.Name = "Sample_Add";
            this.Sample_Add.Size = new System.Drawing.Size(140, 20);
            this.Sample_Add.TextChanged += new System.EventHandler(this.Sample_Changed);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.Sample_Add;
            this.layoutControlItem36.Location = new System.Drawing.Point(10, 36);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem36.Text = "抽样地点：";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Sample_Date
            // 
            this.Sample_Date.Location = new System.Drawing.Point(325, 36);
            this.Sample_Date.Name = "Sample_Date";
            this.Sample_Date.Size = new System.Drawing.Size(140, 20);
            this.Sample_Date.EditValueChanged += new System.EventHandler(this.TimeChanged);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.Sample_Date;
            this.layoutControlItem35.Location = new System.Drawing.Point(240, 36);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem35.Text = "抽样日期：";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(80, 14);
            // 
            // Sample_Per
            // 
            this.Sample_Per.Location = new System.Drawing.Point(95, 62);
            this.Sample_Per.Name = "Sample_Per";
            this.Sample_Per.Size = new System.Drawing.Size(140, 20);
            this.Sample_Per.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.Sample_Per;
            this.layoutControlItem34.Location = new System.Drawing.Point(10, 62);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem34.Text = "抽样人：";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(80, 14);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {this.Bar_Content, this.Bar_AllPart, this.Bar_SelPart, this.Bar_AllBatch, this.Bar_SelBatch, this.barPrintItem, this.barAddReportItem, this.barDelReportItem});
            this.barManager1.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1036, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 567);
            this.barDockControlBottom.Size = new System.Drawing.Size(1036, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 567);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1036, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 567);
            // 
            // Bar_Content
            // 
            this.Bar_Content.Caption = "当前检测构件、批量";
            this.Bar_Content.Id = 0;
            this.Bar_Content.Name = "Bar_Content";
            this.Bar_Content.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemChange);
            // 
            // Bar_AllPart
            // 
            this.Bar_AllPart.Caption = "全部构件";
            this.Bar_AllPart.Id = 1;
            this.Bar_AllPart.Name = "Bar_AllPart";
            this.Bar_AllPart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemChange);
            // 
            // Bar_SelPart
            // 
            this.Bar_SelPart.Caption = "可选构件";
            this.Bar_SelPart.Id = 2;
            this.Bar_SelPart.Name = "Bar_SelPart";
            this.Bar_SelPart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemChange);
            // 
            // Bar_AllBatch
            // 
            this.Bar_AllBatch.Caption = "全部批量";
            this.Bar_AllBatch.Id = 3;
            this.Bar_AllBatch.Name = "Bar_AllBatch";
            this.Bar_AllBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemChange);
            // 
            // Bar_SelBatch
            // 
            this.Bar_SelBatch.Caption = "可选批量";
            this.Bar_SelBatch.Id = 4;
            this.Bar_SelBatch.Name = "Bar_SelBatch";
            this.Bar_SelBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemChange);
            // 
            // barPrintItem
            // 
            this.barPrintItem.Caption = "打印预览";
            this.barPrintItem.Id = 5;
            this.barPrintItem.Name = "barPrintItem";
            this.barPrintItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintItem_ItemClick);
            // 
            // barAddReportItem
            // 
            this.barAddReportItem.Caption = "新建报告";
            this.barAddReportItem.Id = 6;
            this.barAddReportItem.Name = "barAddReportItem";
            this.barAddReportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddReportItem_ItemClick);
            // 
            // barDelReportItem
            // 
            this.barDelReportItem.Caption = "删除报告";
            this.barDelReportItem.Id = 7;
            this.barDelReportItem.Name = "barDelReportItem";
            this.barDelReportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelReportItem_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.Bar_Content), new DevExpress.XtraBars.LinkPersistInfo(this.Bar_AllPart), new DevExpress.XtraBars.LinkPersistInfo(this.Bar_SelPart), new DevExpress.XtraBars.LinkPersistInfo(this.Bar_AllBatch), new DevExpress.XtraBars.LinkPersistInfo(this.Bar_SelBatch)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.barPrintItem), new DevExpress.XtraBars.LinkPersistInfo(this.barAddReportItem), new DevExpress.XtraBars.LinkPersistInfo(this.barDelReportItem)});
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // ReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1036, 567);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.splitterControl2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.advTree);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReportForm";
            this.Text = "ReportForm";
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.SizeChanged += new System.EventHandler(this.ReportForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
