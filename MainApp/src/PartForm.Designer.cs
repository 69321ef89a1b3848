namespace MainApp
{
    partial class PartForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartForm));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            this.advTree = new DevComponents.AdvTree.AdvTree();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.node2 = new DevComponents.AdvTree.Node();
            this.node3 = new DevComponents.AdvTree.Node();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBatchIndex = new DevExpress.XtraBars.BarButtonItem();
            this.barReportIndex = new DevExpress.XtraBars.BarButtonItem();
            this.barAddPartIndex = new DevExpress.XtraBars.BarButtonItem();
            this.barDelPartIndex = new DevExpress.XtraBars.BarButtonItem();
            this.barPartFillIndex = new DevExpress.XtraBars.BarButtonItem();
            this.barMdiChildrenListItem1 = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.barAddAreaItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDelAreaItem = new DevExpress.XtraBars.BarButtonItem();
            this.barRadomAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintIndex = new DevExpress.XtraBars.BarButtonItem();
            this.FileExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_CopyCar = new DevExpress.XtraBars.BarButtonItem();
            this.threeCarb = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barMoveToOtherProject = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barViewBatchItem = new DevExpress.XtraBars.BarButtonItem();
            this.barViewReportItem = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintItem = new DevExpress.XtraBars.BarButtonItem();
            this.barAddPart = new DevExpress.XtraBars.BarButtonItem();
            this.barDelPart = new DevExpress.XtraBars.BarButtonItem();
            this.barBatchItem = new DevExpress.XtraBars.BarStaticItem();
            this.barReportItem = new DevExpress.XtraBars.BarStaticItem();
            this.barAddPartItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDelPatItem = new DevExpress.XtraBars.BarStaticItem();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.point1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.point16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ave = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AngelModify = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sidemodify = new DevExpress.XtraGrid.Columns.GridColumn();
            this.carb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.strength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.order = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.popupMore = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.memoEditMark = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditPart = new DevExpress.XtraEditors.MemoEdit();
            this.textEditType = new DevExpress.XtraEditors.TextEdit();
            this.textEditCon = new DevExpress.XtraEditors.TextEdit();
            this.textEditFac = new DevExpress.XtraEditors.TextEdit();
            this.popupTest = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditSN = new DevExpress.XtraEditors.TextEdit();
            this.textEditEvi = new DevExpress.XtraEditors.TextEdit();
            this.textEditRea = new DevExpress.XtraEditors.TextEdit();
            this.textEditLeiXing = new DevExpress.XtraEditors.TextEdit();
            this.textEditAdd = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupPic = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.Button_Next = new DevExpress.XtraEditors.SimpleButton();
            this.Button_Last = new DevExpress.XtraEditors.SimpleButton();
            this.partPicture = new System.Windows.Forms.PictureBox();
            this.popupPer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.Person_Cal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.Person_Test = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.Person_Proof = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PerSon_Dector = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Person_Record = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Person_Audit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Person_Review = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridPartList = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelArea = new DevExpress.XtraEditors.LabelControl();
            this.AreaNum = new DevExpress.XtraEditors.TextEdit();
            this.popupMac = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.Dev_LD2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.Dev_Date = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.Dev_Rul = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.Dev_Sta = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Type = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.Dev_Fac = new DevExpress.XtraEditors.TextEdit();
            this.Dev_Cer = new DevExpress.XtraEditors.TextEdit();
            this.DEV_SN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.Dev_Val = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.Dev_LD1 = new DevExpress.XtraEditors.TextEdit();
            this.CheckModify = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.Con_Part = new DevExpress.XtraEditors.MemoEdit();
            this.Con_Carb = new DevExpress.XtraEditors.MemoEdit();
            this.ModifyVal = new DevExpress.XtraEditors.TextEdit();
            this.Con_Desgin = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditPartCount = new DevExpress.XtraEditors.TextEdit();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.groupControlper = new DevExpress.XtraEditors.GroupControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.groupControldev = new DevExpress.XtraEditors.GroupControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.Modify_Surface = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Modify_Enviment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Modify_Angle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Modify_Side = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Modify_Curve = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Modify_Pump = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.group1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonCopy = new DevExpress.XtraEditors.ButtonEdit();
            this.Button_Test = new DevExpress.XtraEditors.DropDownButton();
            this.Button_Dev = new DevExpress.XtraEditors.DropDownButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.dropDownButton_Pic = new DevExpress.XtraEditors.DropDownButton();
            this.Button_More = new DevExpress.XtraEditors.DropDownButton();
            this.Button_Per = new DevExpress.XtraEditors.DropDownButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.Basic_Design = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Basic_Date = new DevExpress.XtraEditors.DateEdit();
            this.Basic_Age = new DevExpress.XtraEditors.TextEdit();
            this.Basic_Partname = new DevExpress.XtraEditors.TextEdit();
            this.Basic_JZ = new DevExpress.XtraEditors.DateEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu4 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMore)).BeginInit();
            this.popupMore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditMark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFac.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTest)).BeginInit();
            this.popupTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEvi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLeiXing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPic)).BeginInit();
            this.popupPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPer)).BeginInit();
            this.popupPer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Cal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Test.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Proof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PerSon_Dector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Record.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Audit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Review.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPartList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMac)).BeginInit();
            this.popupMac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_LD2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Rul.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Sta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Fac.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Cer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_SN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_LD1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckModify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Part.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Carb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModifyVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Desgin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPartCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlper)).BeginInit();
            this.groupControlper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControldev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Surface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Enviment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Side.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Curve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Pump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).BeginInit();
            this.group1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCopy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Design.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Age.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Partname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree
            // 
            this.advTree.AllowDrop = true;
            this.advTree.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTree.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.advTree.DragDropEnabled = false;
            this.advTree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTree.ExpandWidth = 14;
            this.advTree.HotTracking = true;
            this.advTree.ImageList = this.imageList1;
            this.advTree.Location = new System.Drawing.Point(0, 0);
            this.advTree.Margin = new System.Windows.Forms.Padding(3, 3, 3, 200);
            this.advTree.MultiSelect = true;
            this.advTree.Name = "advTree";
            this.advTree.NodeStyle = this.elementStyle1;
            this.advTree.PathSeparator = ";";
            this.advTree.Size = new System.Drawing.Size(178, 545);
            this.advTree.Styles.Add(this.elementStyle1);
            this.advTree.Styles.Add(this.elementStyle2);
            this.advTree.TabIndex = 0;
            this.advTree.Text = "advTree1";
            this.advTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree_AfterNodeSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "close.ico");
            this.imageList1.Images.SetKeyName(1, "open.ico");
            this.imageList1.Images.SetKeyName(2, "构件.ico");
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
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Text = "node2";
            // 
            // node3
            // 
            this.node3.Expanded = true;
            this.node3.Name = "node3";
            this.node3.Text = "node3";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(178, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 545);
            this.splitterControl1.TabIndex = 1;
            this.splitterControl1.TabStop = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBatchIndex,
            this.barReportIndex,
            this.barAddPartIndex,
            this.barDelPartIndex,
            this.barPartFillIndex,
            this.barMdiChildrenListItem1,
            this.barAddAreaItem,
            this.barDelAreaItem,
            this.barRadomAdd,
            this.barPrintIndex,
            this.FileExport,
            this.barButton_CopyCar,
            this.threeCarb,
            this.barButtonCopy,
            this.barMoveToOtherProject});
            this.barManager1.MaxItemId = 45;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1042, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 545);
            this.barDockControlBottom.Size = new System.Drawing.Size(1042, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 545);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1042, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 545);
            // 
            // barBatchIndex
            // 
            this.barBatchIndex.Caption = "查看关联批量";
            this.barBatchIndex.Id = 14;
            this.barBatchIndex.Name = "barBatchIndex";
            this.barBatchIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBatchIndex_ItemClick);
            // 
            // barReportIndex
            // 
            this.barReportIndex.Caption = "查看关联报告";
            this.barReportIndex.Id = 15;
            this.barReportIndex.Name = "barReportIndex";
            this.barReportIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportIndex_ItemClick);
            // 
            // barAddPartIndex
            // 
            this.barAddPartIndex.Caption = "添加构件";
            this.barAddPartIndex.Id = 16;
            this.barAddPartIndex.Name = "barAddPartIndex";
            this.barAddPartIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddPartIndex_ItemClick);
            // 
            // barDelPartIndex
            // 
            this.barDelPartIndex.Caption = "删除构件";
            this.barDelPartIndex.Id = 17;
            this.barDelPartIndex.Name = "barDelPartIndex";
            this.barDelPartIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelPartIndex_ItemClick);
            // 
            // barPartFillIndex
            // 
            this.barPartFillIndex.Caption = "数据填充";
            this.barPartFillIndex.Id = 18;
            this.barPartFillIndex.Name = "barPartFillIndex";
            this.barPartFillIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPartFillIndex_ItemClick);
            // 
            // barMdiChildrenListItem1
            // 
            this.barMdiChildrenListItem1.Caption = "barMdiChildrenListItem1";
            this.barMdiChildrenListItem1.Id = 19;
            this.barMdiChildrenListItem1.Name = "barMdiChildrenListItem1";
            // 
            // barAddAreaItem
            // 
            this.barAddAreaItem.Caption = "添加测区";
            this.barAddAreaItem.Id = 21;
            this.barAddAreaItem.Name = "barAddAreaItem";
            this.barAddAreaItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddAreaItem_ItemClick);
            // 
            // barDelAreaItem
            // 
            this.barDelAreaItem.Caption = "删除测区";
            this.barDelAreaItem.Id = 22;
            this.barDelAreaItem.Name = "barDelAreaItem";
            this.barDelAreaItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelAreaItem_ItemClick);
            // 
            // barRadomAdd
            // 
            this.barRadomAdd.Caption = "随机添加";
            this.barRadomAdd.Id = 23;
            this.barRadomAdd.Name = "barRadomAdd";
            this.barRadomAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRadomAdd_ItemClick);
            // 
            // barPrintIndex
            // 
            this.barPrintIndex.Caption = "打印预览";
            this.barPrintIndex.Id = 24;
            this.barPrintIndex.Name = "barPrintIndex";
            this.barPrintIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintIndex_ItemClick);
            // 
            // FileExport
            // 
            this.FileExport.Caption = "导出表格数据";
            this.FileExport.Id = 25;
            this.FileExport.Name = "FileExport";
            this.FileExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FileExport_ItemClick);
            // 
            // barButton_CopyCar
            // 
            this.barButton_CopyCar.Caption = "复制碳化深度到后续测区";
            this.barButton_CopyCar.Id = 26;
            this.barButton_CopyCar.Name = "barButton_CopyCar";
            this.barButton_CopyCar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_CopyCar_ItemClick);
            // 
            // threeCarb
            // 
            this.threeCarb.Caption = "输入3个碳化深度";
            this.threeCarb.Id = 27;
            this.threeCarb.Name = "threeCarb";
            this.threeCarb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_threeCarb_ItemClick);
            // 
            // barButtonCopy
            // 
            this.barButtonCopy.Caption = "复制";
            this.barButtonCopy.Id = 28;
            this.barButtonCopy.Name = "barButtonCopy";
            this.barButtonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopy_ItemClick);
            // 
            // barMoveToOtherProject
            // 
            this.barMoveToOtherProject.Caption = "移动到其他工程";
            this.barMoveToOtherProject.Id = 44;
            this.barMoveToOtherProject.Name = "barMoveToOtherProject";
            this.barMoveToOtherProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMoveToOtherProject_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "barSubItem2";
            this.barSubItem2.Id = 1;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "barSubItem3";
            this.barSubItem3.Id = 2;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "barSubItem4";
            this.barSubItem4.Id = 3;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "barSubItem5";
            this.barSubItem5.Id = 4;
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barViewBatchItem
            // 
            this.barViewBatchItem.Caption = "查看关联批量";
            this.barViewBatchItem.Id = 5;
            this.barViewBatchItem.Name = "barViewBatchItem";
            // 
            // barViewReportItem
            // 
            this.barViewReportItem.Caption = "查看关联报告";
            this.barViewReportItem.Id = 6;
            this.barViewReportItem.Name = "barViewReportItem";
            // 
            // barPrintItem
            // 
            this.barPrintItem.Caption = "打印预览";
            this.barPrintItem.Id = 7;
            this.barPrintItem.Name = "barPrintItem";
            // 
            // barAddPart
            // 
            this.barAddPart.Caption = "添加构件";
            this.barAddPart.Id = 8;
            this.barAddPart.Name = "barAddPart";
            // 
            // barDelPart
            // 
            this.barDelPart.Caption = "删除构件";
            this.barDelPart.Id = 9;
            this.barDelPart.Name = "barDelPart";
            // 
            // barBatchItem
            // 
            this.barBatchItem.Caption = "查看关联批量";
            this.barBatchItem.Enabled = false;
            this.barBatchItem.Id = 10;
            this.barBatchItem.Name = "barBatchItem";
            this.barBatchItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barReportItem
            // 
            this.barReportItem.Caption = "查看关联报告";
            this.barReportItem.Id = 11;
            this.barReportItem.Name = "barReportItem";
            this.barReportItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barAddPartItem
            // 
            this.barAddPartItem.Caption = "添加构件";
            this.barAddPartItem.Id = 12;
            this.barAddPartItem.Name = "barAddPartItem";
            this.barAddPartItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDelPatItem
            // 
            this.barDelPatItem.Caption = "删除构件";
            this.barDelPatItem.Id = 13;
            this.barDelPatItem.Name = "barDelPatItem";
            this.barDelPatItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl2.Location = new System.Drawing.Point(183, 268);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(859, 5);
            this.splitterControl2.TabIndex = 3;
            this.splitterControl2.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.White;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            this.panelBottom.AutoSize = true;
            this.panelBottom.Controls.Add(this.gridControl1);
            this.panelBottom.Controls.Add(this.popupMore);
            this.panelBottom.Controls.Add(this.popupTest);
            this.panelBottom.Controls.Add(this.popupPic);
            this.panelBottom.Controls.Add(this.popupPer);
            this.panelBottom.Controls.Add(this.gridPartList);
            this.panelBottom.Controls.Add(this.labelArea);
            this.panelBottom.Controls.Add(this.AreaNum);
            this.panelBottom.Controls.Add(this.popupMac);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(183, 273);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(859, 272);
            this.panelBottom.TabIndex = 4;
            this.panelBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBottom_MouseDown);
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(20, 31);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemButtonEdit1,
            this.ComboBoxEdit});
            this.gridControl1.Size = new System.Drawing.Size(838, 141);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.EditorKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridControl1_EditorKeyPress);
            // 
            // gridView1
            // 
            this.gridView1.ActiveFilterEnabled = false;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.point1,
            this.point2,
            this.point3,
            this.point4,
            this.point5,
            this.point6,
            this.point7,
            this.point8,
            this.point9,
            this.point10,
            this.point11,
            this.point12,
            this.point13,
            this.point14,
            this.point15,
            this.point16,
            this.ave,
            this.AngelModify,
            this.sidemodify,
            this.carb,
            this.strength,
            this.order});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.PaintStyleName = "Skin";
            // 
            // point1
            // 
            this.point1.AppearanceCell.Options.UseTextOptions = true;
            this.point1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point1.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point1.AppearanceHeader.Options.UseFont = true;
            this.point1.AppearanceHeader.Options.UseTextOptions = true;
            this.point1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point1.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point1.Caption = "1";
            this.point1.FieldName = "FD1";
            this.point1.Name = "point1";
            this.point1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point1.OptionsColumn.AllowMove = false;
            this.point1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.point1.Visible = true;
            this.point1.VisibleIndex = 0;
            this.point1.Width = 29;
            // 
            // point2
            // 
            this.point2.AppearanceCell.Options.UseTextOptions = true;
            this.point2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point2.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point2.AppearanceHeader.Options.UseFont = true;
            this.point2.AppearanceHeader.Options.UseTextOptions = true;
            this.point2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point2.Caption = "2";
            this.point2.FieldName = "FD2";
            this.point2.Name = "point2";
            this.point2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point2.OptionsColumn.AllowMove = false;
            this.point2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point2.OptionsFilter.AllowAutoFilter = false;
            this.point2.OptionsFilter.AllowFilter = false;
            this.point2.Visible = true;
            this.point2.VisibleIndex = 1;
            this.point2.Width = 29;
            // 
            // point3
            // 
            this.point3.AppearanceCell.Options.UseTextOptions = true;
            this.point3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point3.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point3.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point3.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point3.AppearanceHeader.Options.UseFont = true;
            this.point3.AppearanceHeader.Options.UseTextOptions = true;
            this.point3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point3.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point3.Caption = "3";
            this.point3.FieldName = "FD3";
            this.point3.Name = "point3";
            this.point3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point3.OptionsColumn.AllowMove = false;
            this.point3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point3.Visible = true;
            this.point3.VisibleIndex = 2;
            this.point3.Width = 29;
            // 
            // point4
            // 
            this.point4.AppearanceCell.Options.UseTextOptions = true;
            this.point4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point4.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point4.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point4.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point4.AppearanceHeader.Options.UseFont = true;
            this.point4.AppearanceHeader.Options.UseTextOptions = true;
            this.point4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point4.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point4.Caption = "4";
            this.point4.FieldName = "FD4";
            this.point4.Name = "point4";
            this.point4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point4.OptionsColumn.AllowMove = false;
            this.point4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point4.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.point4.Visible = true;
            this.point4.VisibleIndex = 3;
            this.point4.Width = 29;
            // 
            // point5
            // 
            this.point5.AppearanceCell.Options.UseTextOptions = true;
            this.point5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point5.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point5.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point5.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point5.AppearanceHeader.Options.UseFont = true;
            this.point5.AppearanceHeader.Options.UseTextOptions = true;
            this.point5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point5.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point5.Caption = "5";
            this.point5.FieldName = "FD5";
            this.point5.Name = "point5";
            this.point5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point5.OptionsColumn.AllowMove = false;
            this.point5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point5.Visible = true;
            this.point5.VisibleIndex = 4;
            this.point5.Width = 29;
            // 
            // point6
            // 
            this.point6.AppearanceCell.Options.UseTextOptions = true;
            this.point6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point6.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point6.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point6.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point6.AppearanceHeader.Options.UseFont = true;
            this.point6.AppearanceHeader.Options.UseTextOptions = true;
            this.point6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point6.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point6.Caption = "6";
            this.point6.FieldName = "FD6";
            this.point6.Name = "point6";
            this.point6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point6.OptionsColumn.AllowMove = false;
            this.point6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point6.Visible = true;
            this.point6.VisibleIndex = 5;
            this.point6.Width = 29;
            // 
            // point7
            // 
            this.point7.AppearanceCell.Options.UseTextOptions = true;
            this.point7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point7.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point7.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point7.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point7.AppearanceHeader.Options.UseFont = true;
            this.point7.AppearanceHeader.Options.UseTextOptions = true;
            this.point7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point7.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point7.Caption = "7";
            this.point7.FieldName = "FD7";
            this.point7.Name = "point7";
            this.point7.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point7.OptionsColumn.AllowMove = false;
            this.point7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point7.Visible = true;
            this.point7.VisibleIndex = 6;
            this.point7.Width = 29;
            // 
            // point8
            // 
            this.point8.AppearanceCell.Options.UseTextOptions = true;
            this.point8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point8.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point8.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point8.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point8.AppearanceHeader.Options.UseFont = true;
            this.point8.AppearanceHeader.Options.UseTextOptions = true;
            this.point8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point8.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point8.Caption = "8";
            this.point8.FieldName = "FD8";
            this.point8.Name = "point8";
            this.point8.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point8.OptionsColumn.AllowMove = false;
            this.point8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point8.Visible = true;
            this.point8.VisibleIndex = 7;
            this.point8.Width = 29;
            // 
            // point9
            // 
            this.point9.AppearanceCell.Options.UseTextOptions = true;
            this.point9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point9.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point9.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point9.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point9.AppearanceHeader.Options.UseFont = true;
            this.point9.AppearanceHeader.Options.UseTextOptions = true;
            this.point9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point9.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point9.Caption = "9";
            this.point9.FieldName = "FD9";
            this.point9.Name = "point9";
            this.point9.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point9.OptionsColumn.AllowMove = false;
            this.point9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point9.Visible = true;
            this.point9.VisibleIndex = 8;
            this.point9.Width = 29;
            // 
            // point10
            // 
            this.point10.AppearanceCell.Options.UseTextOptions = true;
            this.point10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point10.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point10.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point10.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point10.AppearanceHeader.Options.UseFont = true;
            this.point10.AppearanceHeader.Options.UseTextOptions = true;
            this.point10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point10.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point10.Caption = "10";
            this.point10.FieldName = "FD10";
            this.point10.Name = "point10";
            this.point10.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point10.OptionsColumn.AllowMove = false;
            this.point10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point10.Visible = true;
            this.point10.VisibleIndex = 9;
            this.point10.Width = 29;
            // 
            // point11
            // 
            this.point11.AppearanceCell.Options.UseTextOptions = true;
            this.point11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point11.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point11.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point11.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point11.AppearanceHeader.Options.UseFont = true;
            this.point11.AppearanceHeader.Options.UseTextOptions = true;
            this.point11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point11.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point11.Caption = "11";
            this.point11.FieldName = "FD11";
            this.point11.Name = "point11";
            this.point11.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point11.OptionsColumn.AllowMove = false;
            this.point11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point11.Visible = true;
            this.point11.VisibleIndex = 10;
            this.point11.Width = 29;
            // 
            // point12
            // 
            this.point12.AppearanceCell.Options.UseTextOptions = true;
            this.point12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point12.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point12.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point12.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point12.AppearanceHeader.Options.UseFont = true;
            this.point12.AppearanceHeader.Options.UseTextOptions = true;
            this.point12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point12.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point12.Caption = "12";
            this.point12.FieldName = "FD12";
            this.point12.Name = "point12";
            this.point12.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point12.OptionsColumn.AllowMove = false;
            this.point12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point12.Visible = true;
            this.point12.VisibleIndex = 11;
            this.point12.Width = 29;
            // 
            // point13
            // 
            this.point13.AppearanceCell.Options.UseTextOptions = true;
            this.point13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point13.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point13.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point13.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point13.AppearanceHeader.Options.UseFont = true;
            this.point13.AppearanceHeader.Options.UseTextOptions = true;
            this.point13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point13.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point13.Caption = "13";
            this.point13.FieldName = "FD13";
            this.point13.Name = "point13";
            this.point13.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point13.OptionsColumn.AllowMove = false;
            this.point13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point13.Visible = true;
            this.point13.VisibleIndex = 12;
            this.point13.Width = 29;
            // 
            // point14
            // 
            this.point14.AppearanceCell.Options.UseTextOptions = true;
            this.point14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point14.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point14.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point14.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point14.AppearanceHeader.Options.UseFont = true;
            this.point14.AppearanceHeader.Options.UseTextOptions = true;
            this.point14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point14.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point14.Caption = "14";
            this.point14.FieldName = "FD14";
            this.point14.Name = "point14";
            this.point14.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point14.OptionsColumn.AllowMove = false;
            this.point14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point14.Visible = true;
            this.point14.VisibleIndex = 13;
            this.point14.Width = 29;
            // 
            // point15
            // 
            this.point15.AppearanceCell.Options.UseTextOptions = true;
            this.point15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point15.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point15.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point15.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point15.AppearanceHeader.Options.UseFont = true;
            this.point15.AppearanceHeader.Options.UseTextOptions = true;
            this.point15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point15.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point15.Caption = "15";
            this.point15.FieldName = "FD15";
            this.point15.Name = "point15";
            this.point15.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point15.OptionsColumn.AllowMove = false;
            this.point15.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point15.Visible = true;
            this.point15.VisibleIndex = 14;
            this.point15.Width = 29;
            // 
            // point16
            // 
            this.point16.AppearanceCell.Options.UseTextOptions = true;
            this.point16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point16.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.point16.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.point16.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.point16.AppearanceHeader.Options.UseFont = true;
            this.point16.AppearanceHeader.Options.UseTextOptions = true;
            this.point16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.point16.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.point16.Caption = "16";
            this.point16.FieldName = "FD16";
            this.point16.Name = "point16";
            this.point16.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.point16.OptionsColumn.AllowMove = false;
            this.point16.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.point16.Visible = true;
            this.point16.VisibleIndex = 15;
            this.point16.Width = 29;
            // 
            // ave
            // 
            this.ave.AppearanceCell.Options.UseTextOptions = true;
            this.ave.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ave.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ave.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ave.AppearanceHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ave.AppearanceHeader.Options.UseFont = true;
            this.ave.AppearanceHeader.Options.UseTextOptions = true;
            this.ave.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ave.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ave.Caption = "平均值";
            this.ave.FieldName = "FD17";
            this.ave.Name = "ave";
            this.ave.OptionsColumn.AllowEdit = false;
            this.ave.OptionsColumn.AllowFocus = false;
            this.ave.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ave.OptionsColumn.AllowMove = false;
            this.ave.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ave.Visible = true;
            this.ave.VisibleIndex = 16;
            this.ave.Width = 50;
            // 
            // AngelModify
            // 
            this.AngelModify.AppearanceCell.Options.UseTextOptions = true;
            this.AngelModify.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AngelModify.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.AngelModify.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AngelModify.AppearanceHeader.Options.UseFont = true;
            this.AngelModify.AppearanceHeader.Options.UseTextOptions = true;
            this.AngelModify.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AngelModify.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.AngelModify.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.AngelModify.Caption = "角度修正";
            this.AngelModify.FieldName = "FD18";
            this.AngelModify.Name = "AngelModify";
            this.AngelModify.OptionsColumn.AllowEdit = false;
            this.AngelModify.OptionsColumn.AllowFocus = false;
            this.AngelModify.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.AngelModify.OptionsColumn.AllowMove = false;
            this.AngelModify.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AngelModify.Visible = true;
            this.AngelModify.VisibleIndex = 17;
            this.AngelModify.Width = 65;
            // 
            // sidemodify
            // 
            this.sidemodify.AppearanceCell.Options.UseTextOptions = true;
            this.sidemodify.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sidemodify.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.sidemodify.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sidemodify.AppearanceHeader.Options.UseFont = true;
            this.sidemodify.AppearanceHeader.Options.UseTextOptions = true;
            this.sidemodify.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sidemodify.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sidemodify.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.sidemodify.Caption = "面修正";
            this.sidemodify.FieldName = "FD19";
            this.sidemodify.Name = "sidemodify";
            this.sidemodify.OptionsColumn.AllowEdit = false;
            this.sidemodify.OptionsColumn.AllowFocus = false;
            this.sidemodify.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.sidemodify.OptionsColumn.AllowMove = false;
            this.sidemodify.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sidemodify.Visible = true;
            this.sidemodify.VisibleIndex = 18;
            this.sidemodify.Width = 57;
            // 
            // carb
            // 
            this.carb.AppearanceCell.Options.UseTextOptions = true;
            this.carb.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.carb.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.carb.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.carb.AppearanceHeader.Options.UseFont = true;
            this.carb.AppearanceHeader.Options.UseTextOptions = true;
            this.carb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.carb.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.carb.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.carb.Caption = "碳化深度";
            this.carb.ColumnEdit = this.ComboBoxEdit;
            this.carb.FieldName = "FD20";
            this.carb.Name = "carb";
            this.carb.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.carb.OptionsColumn.AllowMove = false;
            this.carb.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.carb.Visible = true;
            this.carb.VisibleIndex = 19;
            this.carb.Width = 65;
            // 
            // ComboBoxEdit
            // 
            this.ComboBoxEdit.AutoHeight = false;
            this.ComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboBoxEdit.Items.AddRange(new object[] {
            "\\",
            "0  ",
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "3.5",
            "4.0",
            "4.5",
            "5.0",
            "5.5",
            "6.0"});
            this.ComboBoxEdit.Name = "ComboBoxEdit";
            this.ComboBoxEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboBoxEdit.EditValueChanged += new System.EventHandler(this.ComboBoxEdit_EditValueChanged);
            // 
            // strength
            // 
            this.strength.AppearanceCell.Options.UseTextOptions = true;
            this.strength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.strength.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.strength.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strength.AppearanceHeader.Options.UseFont = true;
            this.strength.AppearanceHeader.Options.UseTextOptions = true;
            this.strength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.strength.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.strength.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.strength.Caption = "强度值";
            this.strength.FieldName = "FD21";
            this.strength.Name = "strength";
            this.strength.OptionsColumn.AllowEdit = false;
            this.strength.OptionsColumn.AllowFocus = false;
            this.strength.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.strength.OptionsColumn.AllowMove = false;
            this.strength.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.strength.Visible = true;
            this.strength.VisibleIndex = 20;
            this.strength.Width = 68;
            // 
            // order
            // 
            this.order.Caption = "顺序";
            this.order.FieldName = "FD22";
            this.order.Name = "order";
            this.order.OptionsColumn.AllowEdit = false;
            this.order.Visible = true;
            this.order.VisibleIndex = 21;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // popupMore
            // 
            this.popupMore.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupMore.Controls.Add(this.labelControl23);
            this.popupMore.Controls.Add(this.labelControl20);
            this.popupMore.Controls.Add(this.labelControl22);
            this.popupMore.Controls.Add(this.labelControl21);
            this.popupMore.Controls.Add(this.labelControl19);
            this.popupMore.Controls.Add(this.memoEditMark);
            this.popupMore.Controls.Add(this.memoEditPart);
            this.popupMore.Controls.Add(this.textEditType);
            this.popupMore.Controls.Add(this.textEditCon);
            this.popupMore.Controls.Add(this.textEditFac);
            this.popupMore.Location = new System.Drawing.Point(170, 6);
            this.popupMore.Manager = this.barManager1;
            this.popupMore.Name = "popupMore";
            this.popupMore.ShowCloseButton = true;
            this.popupMore.ShowSizeGrip = true;
            this.popupMore.Size = new System.Drawing.Size(283, 158);
            this.popupMore.TabIndex = 19;
            this.popupMore.Visible = false;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(4, 109);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(52, 14);
            this.labelControl23.TabIndex = 43;
            this.labelControl23.Text = "备      注:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(128, 9);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(40, 14);
            this.labelControl20.TabIndex = 11;
            this.labelControl20.Text = "供应商:";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(4, 59);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(52, 14);
            this.labelControl22.TabIndex = 11;
            this.labelControl22.Text = "结构部位:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(4, 31);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(52, 14);
            this.labelControl21.TabIndex = 11;
            this.labelControl21.Text = "建设单位:";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(4, 9);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(52, 14);
            this.labelControl19.TabIndex = 11;
            this.labelControl19.Text = "砼 种  类:";
            // 
            // memoEditMark
            // 
            this.memoEditMark.Location = new System.Drawing.Point(60, 88);
            this.memoEditMark.MenuManager = this.barManager1;
            this.memoEditMark.Name = "memoEditMark";
            this.memoEditMark.Size = new System.Drawing.Size(205, 55);
            this.memoEditMark.TabIndex = 42;
            this.memoEditMark.UseOptimizedRendering = true;
            this.memoEditMark.TextChanged += new System.EventHandler(this.memoTextChanged);
            // 
            // memoEditPart
            // 
            this.memoEditPart.Location = new System.Drawing.Point(60, 59);
            this.memoEditPart.MenuManager = this.barManager1;
            this.memoEditPart.Name = "memoEditPart";
            this.memoEditPart.Size = new System.Drawing.Size(205, 21);
            this.memoEditPart.TabIndex = 42;
            this.memoEditPart.UseOptimizedRendering = true;
            this.memoEditPart.TextChanged += new System.EventHandler(this.memoTextChanged);
            // 
            // textEditType
            // 
            this.textEditType.Location = new System.Drawing.Point(60, 7);
            this.textEditType.Name = "textEditType";
            this.textEditType.Size = new System.Drawing.Size(66, 20);
            this.textEditType.TabIndex = 38;
            this.textEditType.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // textEditCon
            // 
            this.textEditCon.Location = new System.Drawing.Point(60, 32);
            this.textEditCon.MenuManager = this.barManager1;
            this.textEditCon.Name = "textEditCon";
            this.textEditCon.Size = new System.Drawing.Size(205, 20);
            this.textEditCon.TabIndex = 40;
            this.textEditCon.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // textEditFac
            // 
            this.textEditFac.Location = new System.Drawing.Point(173, 7);
            this.textEditFac.Name = "textEditFac";
            this.textEditFac.Size = new System.Drawing.Size(92, 20);
            this.textEditFac.TabIndex = 39;
            this.textEditFac.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // popupTest
            // 
            this.popupTest.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.popupTest.Appearance.Options.UseBackColor = true;
            this.popupTest.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupTest.Controls.Add(this.layoutControl3);
            this.popupTest.Location = new System.Drawing.Point(446, 13);
            this.popupTest.Manager = this.barManager1;
            this.popupTest.Name = "popupTest";
            this.popupTest.ShowCloseButton = true;
            this.popupTest.ShowSizeGrip = true;
            this.popupTest.Size = new System.Drawing.Size(315, 92);
            this.popupTest.TabIndex = 38;
            this.popupTest.Visible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomizationMenu = false;
            this.layoutControl3.Controls.Add(this.textEditSN);
            this.layoutControl3.Controls.Add(this.textEditEvi);
            this.layoutControl3.Controls.Add(this.textEditRea);
            this.layoutControl3.Controls.Add(this.textEditLeiXing);
            this.layoutControl3.Controls.Add(this.textEditAdd);
            this.layoutControl3.Location = new System.Drawing.Point(-4, -4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(321, 95);
            this.layoutControl3.TabIndex = 39;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // textEditSN
            // 
            this.textEditSN.Location = new System.Drawing.Point(67, 12);
            this.textEditSN.Name = "textEditSN";
            this.textEditSN.Size = new System.Drawing.Size(91, 20);
            this.textEditSN.StyleController = this.layoutControl3;
            this.textEditSN.TabIndex = 30;
            this.textEditSN.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // textEditEvi
            // 
            this.textEditEvi.EditValue = "";
            this.textEditEvi.Location = new System.Drawing.Point(217, 12);
            this.textEditEvi.Name = "textEditEvi";
            this.textEditEvi.Size = new System.Drawing.Size(92, 20);
            this.textEditEvi.StyleController = this.layoutControl3;
            this.textEditEvi.TabIndex = 33;
            this.textEditEvi.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // textEditRea
            // 
            this.textEditRea.Location = new System.Drawing.Point(67, 36);
            this.textEditRea.Name = "textEditRea";
            this.textEditRea.Size = new System.Drawing.Size(91, 20);
            this.textEditRea.StyleController = this.layoutControl3;
            this.textEditRea.TabIndex = 36;
            this.textEditRea.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // textEditLeiXing
            // 
            this.textEditLeiXing.Location = new System.Drawing.Point(217, 36);
            this.textEditLeiXing.Name = "textEditLeiXing";
            this.textEditLeiXing.Size = new System.Drawing.Size(92, 20);
            this.textEditLeiXing.StyleController = this.layoutControl3;
            this.textEditLeiXing.TabIndex = 37;
            this.textEditLeiXing.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // textEditAdd
            // 
            this.textEditAdd.Location = new System.Drawing.Point(67, 60);
            this.textEditAdd.Name = "textEditAdd";
            this.textEditAdd.Size = new System.Drawing.Size(91, 20);
            this.textEditAdd.StyleController = this.layoutControl3;
            this.textEditAdd.TabIndex = 32;
            this.textEditAdd.TextChanged += new System.EventHandler(this.MoreTextchanged);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(321, 95);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEditSN;
            this.layoutControlItem16.CustomizationFormText = "检测编号:";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem16.Text = "检测编号:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(52, 14);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEditEvi;
            this.layoutControlItem17.CustomizationFormText = "检测环境:";
            this.layoutControlItem17.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem17.Text = "检测环境:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(52, 14);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEditRea;
            this.layoutControlItem18.CustomizationFormText = "检测原因:";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem18.Text = "检测原因:";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(52, 14);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEditLeiXing;
            this.layoutControlItem19.CustomizationFormText = "检测类型:";
            this.layoutControlItem19.Location = new System.Drawing.Point(150, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(151, 51);
            this.layoutControlItem19.Text = "检测类型:";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(52, 14);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.textEditAdd;
            this.layoutControlItem20.CustomizationFormText = "检测地点:";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(150, 27);
            this.layoutControlItem20.Text = "检测地点:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(52, 14);
            // 
            // popupPic
            // 
            this.popupPic.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.popupPic.Appearance.Options.UseBackColor = true;
            this.popupPic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupPic.Controls.Add(this.Button_Next);
            this.popupPic.Controls.Add(this.Button_Last);
            this.popupPic.Controls.Add(this.partPicture);
            this.popupPic.Location = new System.Drawing.Point(669, 5);
            this.popupPic.Manager = this.barManager1;
            this.popupPic.Name = "popupPic";
            this.popupPic.ShowCloseButton = true;
            this.popupPic.ShowSizeGrip = true;
            this.popupPic.Size = new System.Drawing.Size(184, 199);
            this.popupPic.TabIndex = 22;
            this.popupPic.Visible = false;
            // 
            // Button_Next
            // 
            this.Button_Next.Location = new System.Drawing.Point(102, 162);
            this.Button_Next.Name = "Button_Next";
            this.Button_Next.Size = new System.Drawing.Size(71, 31);
            this.Button_Next.TabIndex = 15;
            this.Button_Next.Text = "下一张";
            this.Button_Next.Click += new System.EventHandler(this.Button_Next_Click);
            // 
            // Button_Last
            // 
            this.Button_Last.Location = new System.Drawing.Point(11, 162);
            this.Button_Last.Name = "Button_Last";
            this.Button_Last.Size = new System.Drawing.Size(71, 31);
            this.Button_Last.TabIndex = 15;
            this.Button_Last.Text = "上一张";
            this.Button_Last.Click += new System.EventHandler(this.Button_Last_Click);
            // 
            // partPicture
            // 
            this.partPicture.Location = new System.Drawing.Point(11, 9);
            this.partPicture.Name = "partPicture";
            this.partPicture.Size = new System.Drawing.Size(163, 147);
            this.partPicture.TabIndex = 0;
            this.partPicture.TabStop = false;
            // 
            // popupPer
            // 
            this.popupPer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.popupPer.Appearance.Options.UseBackColor = true;
            this.popupPer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupPer.Controls.Add(this.labelControl37);
            this.popupPer.Controls.Add(this.Person_Cal);
            this.popupPer.Controls.Add(this.labelControl38);
            this.popupPer.Controls.Add(this.labelControl39);
            this.popupPer.Controls.Add(this.labelControl40);
            this.popupPer.Controls.Add(this.labelControl41);
            this.popupPer.Controls.Add(this.labelControl42);
            this.popupPer.Controls.Add(this.Person_Test);
            this.popupPer.Controls.Add(this.labelControl43);
            this.popupPer.Controls.Add(this.Person_Proof);
            this.popupPer.Controls.Add(this.PerSon_Dector);
            this.popupPer.Controls.Add(this.Person_Record);
            this.popupPer.Controls.Add(this.Person_Audit);
            this.popupPer.Controls.Add(this.Person_Review);
            this.popupPer.Location = new System.Drawing.Point(18, 192);
            this.popupPer.Manager = this.barManager1;
            this.popupPer.Name = "popupPer";
            this.popupPer.ShowCloseButton = true;
            this.popupPer.ShowSizeGrip = true;
            this.popupPer.Size = new System.Drawing.Size(213, 103);
            this.popupPer.TabIndex = 22;
            this.popupPer.Visible = false;
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(8, 81);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(28, 14);
            this.labelControl37.TabIndex = 13;
            this.labelControl37.Text = "计算:";
            // 
            // Person_Cal
            // 
            this.Person_Cal.Location = new System.Drawing.Point(37, 78);
            this.Person_Cal.Name = "Person_Cal";
            this.Person_Cal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Cal.Size = new System.Drawing.Size(64, 20);
            this.Person_Cal.TabIndex = 14;
            this.Person_Cal.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(108, 58);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(28, 14);
            this.labelControl38.TabIndex = 9;
            this.labelControl38.Text = "校对:";
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(8, 58);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(28, 14);
            this.labelControl39.TabIndex = 2;
            this.labelControl39.Text = "审核:";
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(108, 35);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(28, 14);
            this.labelControl40.TabIndex = 8;
            this.labelControl40.Text = "记录:";
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(8, 35);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(28, 14);
            this.labelControl41.TabIndex = 1;
            this.labelControl41.Text = "复核:";
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(108, 11);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(28, 14);
            this.labelControl42.TabIndex = 7;
            this.labelControl42.Text = "试验:";
            // 
            // Person_Test
            // 
            this.Person_Test.Location = new System.Drawing.Point(140, 5);
            this.Person_Test.Name = "Person_Test";
            this.Person_Test.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Test.Size = new System.Drawing.Size(64, 20);
            this.Person_Test.TabIndex = 10;
            this.Person_Test.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(8, 11);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(28, 14);
            this.labelControl43.TabIndex = 0;
            this.labelControl43.Text = "检测:";
            // 
            // Person_Proof
            // 
            this.Person_Proof.Location = new System.Drawing.Point(140, 52);
            this.Person_Proof.Name = "Person_Proof";
            this.Person_Proof.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Proof.Size = new System.Drawing.Size(64, 20);
            this.Person_Proof.TabIndex = 12;
            this.Person_Proof.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // PerSon_Dector
            // 
            this.PerSon_Dector.Location = new System.Drawing.Point(37, 5);
            this.PerSon_Dector.Name = "PerSon_Dector";
            this.PerSon_Dector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PerSon_Dector.Size = new System.Drawing.Size(64, 20);
            this.PerSon_Dector.TabIndex = 4;
            this.PerSon_Dector.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // Person_Record
            // 
            this.Person_Record.Location = new System.Drawing.Point(140, 28);
            this.Person_Record.Name = "Person_Record";
            this.Person_Record.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Record.Size = new System.Drawing.Size(64, 20);
            this.Person_Record.TabIndex = 11;
            this.Person_Record.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // Person_Audit
            // 
            this.Person_Audit.Location = new System.Drawing.Point(37, 52);
            this.Person_Audit.Name = "Person_Audit";
            this.Person_Audit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Audit.Size = new System.Drawing.Size(64, 20);
            this.Person_Audit.TabIndex = 6;
            this.Person_Audit.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // Person_Review
            // 
            this.Person_Review.Location = new System.Drawing.Point(37, 28);
            this.Person_Review.Name = "Person_Review";
            this.Person_Review.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Review.Size = new System.Drawing.Size(64, 20);
            this.Person_Review.TabIndex = 5;
            this.Person_Review.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // gridPartList
            // 
            this.gridPartList.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridPartList.Location = new System.Drawing.Point(140, 170);
            this.gridPartList.MainView = this.gridView2;
            this.gridPartList.MenuManager = this.barManager1;
            this.gridPartList.MinimumSize = new System.Drawing.Size(775, 0);
            this.gridPartList.Name = "gridPartList";
            this.gridPartList.Size = new System.Drawing.Size(775, 113);
            this.gridPartList.TabIndex = 0;
            this.gridPartList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView2.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11});
            this.gridView2.GridControl = this.gridPartList;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "编号";
            this.gridColumn1.FieldName = "fn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 45;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.Caption = "构件名称";
            this.gridColumn2.FieldName = "fn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fn2", "构件汇总 = {0}")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 22;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "测区";
            this.gridColumn3.FieldName = "fn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.AllowSize = false;
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 45;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "强度(MPa)";
            this.gridColumn4.FieldName = "fn4";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsColumn.AllowSize = false;
            this.gridColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 70;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "标准差";
            this.gridColumn5.FieldName = "fn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.OptionsColumn.AllowSize = false;
            this.gridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.OptionsFilter.AllowFilter = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 60;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "设计等级";
            this.gridColumn6.FieldName = "fn6";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowFocus = false;
            this.gridColumn6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsColumn.AllowMove = false;
            this.gridColumn6.OptionsColumn.AllowSize = false;
            this.gridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.OptionsFilter.AllowFilter = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 60;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "达到设计(%)";
            this.gridColumn7.FieldName = "fn7";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn7.OptionsColumn.AllowMove = false;
            this.gridColumn7.OptionsColumn.AllowSize = false;
            this.gridColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.OptionsFilter.AllowFilter = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 80;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "最大碳化(mm)";
            this.gridColumn8.FieldName = "fn8";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowFocus = false;
            this.gridColumn8.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn8.OptionsColumn.AllowMove = false;
            this.gridColumn8.OptionsColumn.AllowSize = false;
            this.gridColumn8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.OptionsFilter.AllowFilter = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 90;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "检测时间";
            this.gridColumn9.FieldName = "fn9";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.AllowFocus = false;
            this.gridColumn9.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn9.OptionsColumn.AllowMove = false;
            this.gridColumn9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.OptionsFilter.AllowFilter = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "龄期(天)";
            this.gridColumn10.FieldName = "fn10";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.AllowFocus = false;
            this.gridColumn10.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn10.OptionsColumn.AllowMove = false;
            this.gridColumn10.OptionsColumn.AllowSize = false;
            this.gridColumn10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.OptionsFilter.AllowFilter = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            this.gridColumn10.Width = 60;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "导入时间";
            this.gridColumn11.FieldName = "fn11";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.OptionsColumn.AllowFocus = false;
            this.gridColumn11.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn11.OptionsColumn.AllowMove = false;
            this.gridColumn11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.OptionsFilter.AllowFilter = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            this.gridColumn11.Width = 110;
            // 
            // labelArea
            // 
            this.labelArea.Location = new System.Drawing.Point(20, 8);
            this.labelArea.Name = "labelArea";
            this.labelArea.Size = new System.Drawing.Size(40, 14);
            this.labelArea.TabIndex = 0;
            this.labelArea.Text = "测区数:";
            this.labelArea.Visible = false;
            // 
            // AreaNum
            // 
            this.AreaNum.Location = new System.Drawing.Point(64, 5);
            this.AreaNum.Name = "AreaNum";
            this.AreaNum.Properties.AllowFocused = false;
            this.AreaNum.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.AreaNum.Properties.ReadOnly = true;
            this.AreaNum.Size = new System.Drawing.Size(47, 20);
            this.AreaNum.TabIndex = 1;
            this.AreaNum.TabStop = false;
            // 
            // popupMac
            // 
            this.popupMac.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.popupMac.Appearance.Options.UseBackColor = true;
            this.popupMac.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupMac.Controls.Add(this.labelControl17);
            this.popupMac.Controls.Add(this.labelControl14);
            this.popupMac.Controls.Add(this.labelControl16);
            this.popupMac.Controls.Add(this.labelControl15);
            this.popupMac.Controls.Add(this.Dev_LD2);
            this.popupMac.Controls.Add(this.labelControl12);
            this.popupMac.Controls.Add(this.Dev_Date);
            this.popupMac.Controls.Add(this.labelControl6);
            this.popupMac.Controls.Add(this.Dev_Rul);
            this.popupMac.Controls.Add(this.labelControl4);
            this.popupMac.Controls.Add(this.Dev_Sta);
            this.popupMac.Controls.Add(this.Dev_Type);
            this.popupMac.Controls.Add(this.labelControl5);
            this.popupMac.Controls.Add(this.Dev_Fac);
            this.popupMac.Controls.Add(this.Dev_Cer);
            this.popupMac.Controls.Add(this.DEV_SN);
            this.popupMac.Controls.Add(this.labelControl10);
            this.popupMac.Controls.Add(this.Dev_Val);
            this.popupMac.Controls.Add(this.labelControl13);
            this.popupMac.Controls.Add(this.Dev_LD1);
            this.popupMac.Location = new System.Drawing.Point(0, 97);
            this.popupMac.Manager = this.barManager1;
            this.popupMac.Name = "popupMac";
            this.popupMac.ShowCloseButton = true;
            this.popupMac.ShowSizeGrip = true;
            this.popupMac.Size = new System.Drawing.Size(334, 147);
            this.popupMac.TabIndex = 21;
            this.popupMac.Visible = false;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(179, 123);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(52, 14);
            this.labelControl17.TabIndex = 13;
            this.labelControl17.Text = "检后率定:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(3, 13);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(64, 14);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "回弹仪编号:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(179, 96);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 14);
            this.labelControl16.TabIndex = 13;
            this.labelControl16.Text = "检定日期:";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(3, 120);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(64, 14);
            this.labelControl15.TabIndex = 13;
            this.labelControl15.Text = "检定前率定:";
            // 
            // Dev_LD2
            // 
            this.Dev_LD2.EditValue = "";
            this.Dev_LD2.Location = new System.Drawing.Point(237, 120);
            this.Dev_LD2.Name = "Dev_LD2";
            this.Dev_LD2.Size = new System.Drawing.Size(90, 20);
            this.Dev_LD2.TabIndex = 31;
            this.Dev_LD2.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(3, 40);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(64, 14);
            this.labelControl12.TabIndex = 1;
            this.labelControl12.Text = "回弹仪型号:";
            // 
            // Dev_Date
            // 
            this.Dev_Date.EditValue = "";
            this.Dev_Date.Location = new System.Drawing.Point(237, 92);
            this.Dev_Date.Name = "Dev_Date";
            this.Dev_Date.Size = new System.Drawing.Size(90, 20);
            this.Dev_Date.TabIndex = 26;
            this.Dev_Date.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(3, 67);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(64, 14);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "回弹仪厂家:";
            // 
            // Dev_Rul
            // 
            this.Dev_Rul.EditValue = "";
            this.Dev_Rul.Location = new System.Drawing.Point(237, 66);
            this.Dev_Rul.Name = "Dev_Rul";
            this.Dev_Rul.Size = new System.Drawing.Size(90, 20);
            this.Dev_Rul.TabIndex = 29;
            this.Dev_Rul.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(3, 93);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "检定有效期:";
            // 
            // Dev_Sta
            // 
            this.Dev_Sta.EditValue = "";
            this.Dev_Sta.Location = new System.Drawing.Point(237, 39);
            this.Dev_Sta.Name = "Dev_Sta";
            this.Dev_Sta.Size = new System.Drawing.Size(90, 20);
            this.Dev_Sta.TabIndex = 23;
            this.Dev_Sta.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // Dev_Type
            // 
            this.Dev_Type.EditValue = "";
            this.Dev_Type.Location = new System.Drawing.Point(73, 38);
            this.Dev_Type.Name = "Dev_Type";
            this.Dev_Type.Size = new System.Drawing.Size(90, 20);
            this.Dev_Type.TabIndex = 18;
            this.Dev_Type.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(179, 70);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 14);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "碳化测尺:";
            // 
            // Dev_Fac
            // 
            this.Dev_Fac.EditValue = "";
            this.Dev_Fac.Location = new System.Drawing.Point(73, 65);
            this.Dev_Fac.Name = "Dev_Fac";
            this.Dev_Fac.Size = new System.Drawing.Size(90, 20);
            this.Dev_Fac.TabIndex = 22;
            this.Dev_Fac.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // Dev_Cer
            // 
            this.Dev_Cer.EditValue = "";
            this.Dev_Cer.Location = new System.Drawing.Point(237, 10);
            this.Dev_Cer.Name = "Dev_Cer";
            this.Dev_Cer.Size = new System.Drawing.Size(90, 20);
            this.Dev_Cer.TabIndex = 20;
            this.Dev_Cer.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // DEV_SN
            // 
            this.DEV_SN.EditValue = "";
            this.DEV_SN.Location = new System.Drawing.Point(74, 11);
            this.DEV_SN.Name = "DEV_SN";
            this.DEV_SN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DEV_SN.Size = new System.Drawing.Size(90, 20);
            this.DEV_SN.TabIndex = 17;
            this.DEV_SN.TextChanged += new System.EventHandler(this.DEV_SN_TextChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(179, 43);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(52, 14);
            this.labelControl10.TabIndex = 8;
            this.labelControl10.Text = "使用状态:";
            // 
            // Dev_Val
            // 
            this.Dev_Val.EditValue = "";
            this.Dev_Val.Location = new System.Drawing.Point(73, 92);
            this.Dev_Val.Name = "Dev_Val";
            this.Dev_Val.Size = new System.Drawing.Size(90, 20);
            this.Dev_Val.TabIndex = 25;
            this.Dev_Val.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(179, 13);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(52, 14);
            this.labelControl13.TabIndex = 7;
            this.labelControl13.Text = "检定证号:";
            // 
            // Dev_LD1
            // 
            this.Dev_LD1.EditValue = "";
            this.Dev_LD1.Location = new System.Drawing.Point(73, 119);
            this.Dev_LD1.Name = "Dev_LD1";
            this.Dev_LD1.Size = new System.Drawing.Size(90, 20);
            this.Dev_LD1.TabIndex = 28;
            this.Dev_LD1.TextChanged += new System.EventHandler(this.DevTextChanged);
            // 
            // CheckModify
            // 
            this.CheckModify.Location = new System.Drawing.Point(112, 83);
            this.CheckModify.MenuManager = this.barManager1;
            this.CheckModify.Name = "CheckModify";
            this.CheckModify.Properties.Caption = "比对修正系数:";
            this.CheckModify.Size = new System.Drawing.Size(101, 19);
            this.CheckModify.StyleController = this.layoutControl4;
            this.CheckModify.TabIndex = 12;
            this.CheckModify.CheckedChanged += new System.EventHandler(this.CheckModify_CheckedChanged);
            // 
            // layoutControl4
            // 
            this.layoutControl4.AllowCustomizationMenu = false;
            this.layoutControl4.Controls.Add(this.Con_Part);
            this.layoutControl4.Controls.Add(this.Con_Carb);
            this.layoutControl4.Controls.Add(this.CheckModify);
            this.layoutControl4.Controls.Add(this.ModifyVal);
            this.layoutControl4.Controls.Add(this.Con_Desgin);
            this.layoutControl4.Location = new System.Drawing.Point(8, 25);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(270, 106);
            this.layoutControl4.TabIndex = 39;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // Con_Part
            // 
            this.Con_Part.Location = new System.Drawing.Point(59, 42);
            this.Con_Part.MenuManager = this.barManager1;
            this.Con_Part.Name = "Con_Part";
            this.Con_Part.Properties.ReadOnly = true;
            this.Con_Part.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Con_Part.Size = new System.Drawing.Size(209, 37);
            this.Con_Part.StyleController = this.layoutControl4;
            this.Con_Part.TabIndex = 9;
            this.Con_Part.UseOptimizedRendering = true;
            // 
            // Con_Carb
            // 
            this.Con_Carb.Location = new System.Drawing.Point(59, 2);
            this.Con_Carb.MenuManager = this.barManager1;
            this.Con_Carb.Name = "Con_Carb";
            this.Con_Carb.Properties.ReadOnly = true;
            this.Con_Carb.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Con_Carb.Size = new System.Drawing.Size(209, 36);
            this.Con_Carb.StyleController = this.layoutControl4;
            this.Con_Carb.TabIndex = 8;
            this.Con_Carb.UseOptimizedRendering = true;
            // 
            // ModifyVal
            // 
            this.ModifyVal.Location = new System.Drawing.Point(217, 83);
            this.ModifyVal.MenuManager = this.barManager1;
            this.ModifyVal.Name = "ModifyVal";
            this.ModifyVal.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.ModifyVal.Size = new System.Drawing.Size(51, 20);
            this.ModifyVal.StyleController = this.layoutControl4;
            this.ModifyVal.TabIndex = 13;
            this.ModifyVal.TextChanged += new System.EventHandler(this.ModifyVal_TextChanged);
            this.ModifyVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ModifyVal_KeyPress);
            // 
            // Con_Desgin
            // 
            this.Con_Desgin.Location = new System.Drawing.Point(59, 83);
            this.Con_Desgin.Name = "Con_Desgin";
            this.Con_Desgin.Properties.ReadOnly = true;
            this.Con_Desgin.Size = new System.Drawing.Size(49, 20);
            this.Con_Desgin.StyleController = this.layoutControl4;
            this.Con_Desgin.TabIndex = 11;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(270, 106);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.Con_Carb;
            this.layoutControlItem21.CustomizationFormText = "碳化深度:";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(270, 40);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(70, 21);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.ShowInCustomizationForm = false;
            this.layoutControlItem21.Size = new System.Drawing.Size(270, 40);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Text = "碳化深度:";
            this.layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(52, 14);
            this.layoutControlItem21.TextToControlDistance = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.Con_Part;
            this.layoutControlItem22.CustomizationFormText = "强度结论:";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(270, 41);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(70, 21);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(270, 41);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Text = "强度结论:";
            this.layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(52, 14);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.Con_Desgin;
            this.layoutControlItem23.CustomizationFormText = "达到设计:";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 81);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(111, 25);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(110, 25);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(110, 25);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Text = "达到设计:";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(52, 14);
            this.layoutControlItem23.TextToControlDistance = 5;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.CheckModify;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(110, 81);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(105, 25);
            this.layoutControlItem24.Text = "layoutControlItem24";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextToControlDistance = 0;
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.ModifyVal;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(215, 81);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(55, 25);
            this.layoutControlItem25.Text = "layoutControlItem25";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextToControlDistance = 0;
            this.layoutControlItem25.TextVisible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(170, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "个构件";
            // 
            // spinEdit
            // 
            this.spinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit.EnterMoveNextControl = true;
            this.spinEdit.Location = new System.Drawing.Point(38, 9);
            this.spinEdit.Name = "spinEdit";
            this.spinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.spinEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.spinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit.Properties.IsFloatValue = false;
            this.spinEdit.Properties.Mask.EditMask = "N00";
            this.spinEdit.Properties.MaxLength = 3;
            this.spinEdit.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
            this.spinEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spinEdit.Size = new System.Drawing.Size(58, 20);
            this.spinEdit.TabIndex = 2;
            this.spinEdit.ValueChanged += new System.EventHandler(this.spinEdit_ValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "第";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(100, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "个，共";
            // 
            // textEditPartCount
            // 
            this.textEditPartCount.Location = new System.Drawing.Point(139, 7);
            this.textEditPartCount.Name = "textEditPartCount";
            this.textEditPartCount.Properties.AllowFocused = false;
            this.textEditPartCount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEditPartCount.Properties.NullText = "\\";
            this.textEditPartCount.Properties.ReadOnly = true;
            this.textEditPartCount.Size = new System.Drawing.Size(28, 20);
            this.textEditPartCount.TabIndex = 8;
            this.textEditPartCount.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Appearance.BackColor = System.Drawing.Color.White;
            this.panelTop.Appearance.Options.UseBackColor = true;
            this.panelTop.Controls.Add(this.groupControlper);
            this.panelTop.Controls.Add(this.groupControldev);
            this.panelTop.Controls.Add(this.groupControl1);
            this.panelTop.Controls.Add(this.groupControl2);
            this.panelTop.Controls.Add(this.group1);
            this.panelTop.Controls.Add(this.textEditPartCount);
            this.panelTop.Controls.Add(this.labelControl3);
            this.panelTop.Controls.Add(this.labelControl2);
            this.panelTop.Controls.Add(this.spinEdit);
            this.panelTop.Controls.Add(this.labelControl1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(183, 0);
            this.panelTop.LookAndFeel.SkinName = "Seven Classic";
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(859, 268);
            this.panelTop.TabIndex = 2;
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            // 
            // groupControlper
            // 
            this.groupControlper.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControlper.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControlper.Controls.Add(this.labelControl18);
            this.groupControlper.Location = new System.Drawing.Point(20, 178);
            this.groupControlper.Name = "groupControlper";
            this.groupControlper.Size = new System.Drawing.Size(314, 83);
            this.groupControlper.TabIndex = 41;
            this.groupControlper.Text = "工程/人员信息";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(9, 60);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(52, 14);
            this.labelControl18.TabIndex = 11;
            this.labelControl18.Text = "工程名称:";
            // 
            // groupControldev
            // 
            this.groupControldev.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControldev.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControldev.Location = new System.Drawing.Point(337, 177);
            this.groupControldev.Name = "groupControldev";
            this.groupControldev.Size = new System.Drawing.Size(483, 84);
            this.groupControldev.TabIndex = 41;
            this.groupControldev.Text = "仪器信息";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.Controls.Add(this.layoutControl4);
            this.groupControl1.Location = new System.Drawing.Point(337, 38);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(287, 134);
            this.groupControl1.TabIndex = 40;
            this.groupControl1.Text = "构件结论";
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl2.Controls.Add(this.layoutControl5);
            this.groupControl2.Location = new System.Drawing.Point(627, 38);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(192, 134);
            this.groupControl2.TabIndex = 20;
            this.groupControl2.Text = "修正参数";
            // 
            // layoutControl5
            // 
            this.layoutControl5.AllowCustomizationMenu = false;
            this.layoutControl5.Controls.Add(this.Modify_Surface);
            this.layoutControl5.Controls.Add(this.Modify_Enviment);
            this.layoutControl5.Controls.Add(this.Modify_Angle);
            this.layoutControl5.Controls.Add(this.Modify_Side);
            this.layoutControl5.Controls.Add(this.Modify_Curve);
            this.layoutControl5.Controls.Add(this.Modify_Pump);
            this.layoutControl5.Location = new System.Drawing.Point(5, 26);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(182, 112);
            this.layoutControl5.TabIndex = 39;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // Modify_Surface
            // 
            this.Modify_Surface.Location = new System.Drawing.Point(129, 26);
            this.Modify_Surface.Name = "Modify_Surface";
            this.Modify_Surface.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Surface.Properties.Items.AddRange(new object[] {
            "光洁",
            "粗糙"});
            this.Modify_Surface.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Surface.Size = new System.Drawing.Size(51, 20);
            this.Modify_Surface.StyleController = this.layoutControl5;
            this.Modify_Surface.TabIndex = 8;
            this.Modify_Surface.SelectedIndexChanged += new System.EventHandler(this.Modify_Surface_SelectedIndexChanged);
            // 
            // Modify_Enviment
            // 
            this.Modify_Enviment.Location = new System.Drawing.Point(129, 2);
            this.Modify_Enviment.Name = "Modify_Enviment";
            this.Modify_Enviment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Enviment.Properties.Items.AddRange(new object[] {
            "干燥",
            "潮湿"});
            this.Modify_Enviment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Enviment.Size = new System.Drawing.Size(51, 20);
            this.Modify_Enviment.StyleController = this.layoutControl5;
            this.Modify_Enviment.TabIndex = 9;
            this.Modify_Enviment.SelectedIndexChanged += new System.EventHandler(this.Modify_Enviment_SelectedIndexChanged);
            // 
            // Modify_Angle
            // 
            this.Modify_Angle.Location = new System.Drawing.Point(57, 2);
            this.Modify_Angle.Name = "Modify_Angle";
            this.Modify_Angle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Angle.Properties.Items.AddRange(new object[] {
            "向上90°",
            "向上60°",
            "向上45°",
            "向上30°",
            "水平0°",
            "向下30°",
            "向下45°",
            "向下60°",
            "向下90°"});
            this.Modify_Angle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Angle.Size = new System.Drawing.Size(68, 20);
            this.Modify_Angle.StyleController = this.layoutControl5;
            this.Modify_Angle.TabIndex = 4;
            this.Modify_Angle.SelectedIndexChanged += new System.EventHandler(this.Modify_Angle_SelectedIndexChanged);
            // 
            // Modify_Side
            // 
            this.Modify_Side.Location = new System.Drawing.Point(57, 26);
            this.Modify_Side.Name = "Modify_Side";
            this.Modify_Side.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Side.Properties.Items.AddRange(new object[] {
            "顶面",
            "侧面",
            "底面"});
            this.Modify_Side.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Side.Size = new System.Drawing.Size(68, 20);
            this.Modify_Side.StyleController = this.layoutControl5;
            this.Modify_Side.TabIndex = 5;
            this.Modify_Side.SelectedIndexChanged += new System.EventHandler(this.Modify_Side_SelectedIndexChanged);
            // 
            // Modify_Curve
            // 
            this.Modify_Curve.Location = new System.Drawing.Point(57, 74);
            this.Modify_Curve.Name = "Modify_Curve";
            this.Modify_Curve.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Curve.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Curve.Size = new System.Drawing.Size(123, 20);
            this.Modify_Curve.StyleController = this.layoutControl5;
            this.Modify_Curve.TabIndex = 7;
            this.Modify_Curve.SelectedIndexChanged += new System.EventHandler(this.Modify_Curve_SelectedIndexChanged);
            // 
            // Modify_Pump
            // 
            this.Modify_Pump.Location = new System.Drawing.Point(57, 50);
            this.Modify_Pump.Name = "Modify_Pump";
            this.Modify_Pump.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Modify_Pump.Properties.Items.AddRange(new object[] {
            "泵送",
            "非泵送"});
            this.Modify_Pump.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Modify_Pump.Size = new System.Drawing.Size(123, 20);
            this.Modify_Pump.StyleController = this.layoutControl5;
            this.Modify_Pump.TabIndex = 6;
            this.Modify_Pump.SelectedIndexChanged += new System.EventHandler(this.Modify_Pump_SelectedIndexChanged);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(182, 112);
            this.layoutControlGroup5.Text = "layoutControlGroup5";
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.Modify_Angle;
            this.layoutControlItem26.CustomizationFormText = "测试角度:";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(127, 24);
            this.layoutControlItem26.Text = "测试角度:";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(52, 14);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.Modify_Enviment;
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            this.layoutControlItem27.Location = new System.Drawing.Point(127, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(55, 24);
            this.layoutControlItem27.Text = "layoutControlItem27";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextToControlDistance = 0;
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.Modify_Side;
            this.layoutControlItem28.CustomizationFormText = "测面状态:";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(127, 24);
            this.layoutControlItem28.Text = "测面状态:";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(52, 14);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.Modify_Surface;
            this.layoutControlItem29.CustomizationFormText = "layoutControlItem29";
            this.layoutControlItem29.Location = new System.Drawing.Point(127, 24);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(55, 24);
            this.layoutControlItem29.Text = "layoutControlItem29";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextToControlDistance = 0;
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.Modify_Pump;
            this.layoutControlItem30.CustomizationFormText = "是否泵送:";
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(182, 24);
            this.layoutControlItem30.Text = "是否泵送:";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(52, 14);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.Modify_Curve;
            this.layoutControlItem31.CustomizationFormText = "计算曲线:";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(182, 40);
            this.layoutControlItem31.Text = "计算曲线:";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(52, 14);
            // 
            // group1
            // 
            this.group1.AppearanceCaption.Options.UseTextOptions = true;
            this.group1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.group1.CaptionLocation = DevExpress.Utils.Locations.Right;
            this.group1.Controls.Add(this.buttonCopy);
            this.group1.Controls.Add(this.Button_Test);
            this.group1.Controls.Add(this.Button_Dev);
            this.group1.Controls.Add(this.labelControl8);
            this.group1.Controls.Add(this.labelControl7);
            this.group1.Controls.Add(this.labelControl9);
            this.group1.Controls.Add(this.dropDownButton_Pic);
            this.group1.Controls.Add(this.Button_More);
            this.group1.Controls.Add(this.Button_Per);
            this.group1.Controls.Add(this.labelControl11);
            this.group1.Controls.Add(this.label1);
            this.group1.Controls.Add(this.Basic_Design);
            this.group1.Controls.Add(this.Basic_Date);
            this.group1.Controls.Add(this.Basic_Age);
            this.group1.Controls.Add(this.Basic_Partname);
            this.group1.Controls.Add(this.Basic_JZ);
            this.group1.Location = new System.Drawing.Point(20, 38);
            this.group1.Name = "group1";
            this.group1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.group1.Size = new System.Drawing.Size(314, 134);
            this.group1.TabIndex = 18;
            this.group1.Text = "基本信息";
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(282, 106);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonCopy.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", null, null, true)});
            this.buttonCopy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonCopy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonCopy.Size = new System.Drawing.Size(27, 21);
            this.buttonCopy.TabIndex = 39;
            this.buttonCopy.ToolTip = "将当前构件信息复制到后续构件";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // Button_Test
            // 
            this.Button_Test.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_Test.DropDownControl = this.popupTest;
            this.Button_Test.Location = new System.Drawing.Point(120, 106);
            this.Button_Test.Name = "Button_Test";
            this.Button_Test.Size = new System.Drawing.Size(49, 21);
            this.Button_Test.TabIndex = 22;
            this.Button_Test.Text = "检测";
            this.Button_Test.ToolTip = "检测信息编辑查看";
            // 
            // Button_Dev
            // 
            this.Button_Dev.DropDownControl = this.popupMac;
            this.Button_Dev.Location = new System.Drawing.Point(66, 106);
            this.Button_Dev.Name = "Button_Dev";
            this.Button_Dev.Size = new System.Drawing.Size(49, 21);
            this.Button_Dev.TabIndex = 21;
            this.Button_Dev.Text = "仪器";
            this.Button_Dev.ToolTip = "检测仪器信息编辑查看";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(185, 55);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 14);
            this.labelControl8.TabIndex = 13;
            this.labelControl8.Text = "设计等级:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(185, 81);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(50, 14);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "龄期(天):";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 81);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(52, 14);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "浇筑日期:";
            // 
            // dropDownButton_Pic
            // 
            this.dropDownButton_Pic.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.dropDownButton_Pic.DropDownControl = this.popupPic;
            this.dropDownButton_Pic.Location = new System.Drawing.Point(227, 106);
            this.dropDownButton_Pic.Name = "dropDownButton_Pic";
            this.dropDownButton_Pic.Size = new System.Drawing.Size(49, 21);
            this.dropDownButton_Pic.TabIndex = 13;
            this.dropDownButton_Pic.Text = "图片";
            this.dropDownButton_Pic.ToolTip = "显示图片信息";
            // 
            // Button_More
            // 
            this.Button_More.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_More.DropDownControl = this.popupMore;
            this.Button_More.Location = new System.Drawing.Point(174, 106);
            this.Button_More.Name = "Button_More";
            this.Button_More.Size = new System.Drawing.Size(49, 21);
            this.Button_More.TabIndex = 13;
            this.Button_More.Text = "更多";
            this.Button_More.ToolTip = "其他构件信息编辑查看";
            // 
            // Button_Per
            // 
            this.Button_Per.AllowDrop = true;
            this.Button_Per.DropDownControl = this.popupPer;
            this.Button_Per.ImageIndex = 0;
            this.Button_Per.Location = new System.Drawing.Point(6, 106);
            this.Button_Per.Name = "Button_Per";
            this.Button_Per.Size = new System.Drawing.Size(55, 21);
            this.Button_Per.TabIndex = 14;
            this.Button_Per.Text = "人员";
            this.Button_Per.ToolTip = "检测人员信息编辑查看";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(5, 55);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(52, 14);
            this.labelControl11.TabIndex = 9;
            this.labelControl11.Text = "检测日期:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "构件名称:";
            // 
            // Basic_Design
            // 
            this.Basic_Design.EditValue = "";
            this.Basic_Design.Location = new System.Drawing.Point(239, 53);
            this.Basic_Design.Name = "Basic_Design";
            this.Basic_Design.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Basic_Design.Properties.Items.AddRange(new object[] {
            "\\",
            "C5",
            "C10",
            "C15",
            "C20",
            "C25",
            "C30",
            "C35",
            "C40",
            "C45",
            "C50",
            "C55",
            "C60",
            "C65",
            "C70",
            "C75",
            "C80",
            "C85",
            "C90",
            "C95",
            "C100"});
            this.Basic_Design.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Basic_Design.Size = new System.Drawing.Size(50, 20);
            this.Basic_Design.TabIndex = 11;
            this.Basic_Design.SelectedIndexChanged += new System.EventHandler(this.Basic_Design_SelectedIndexChanged);
            // 
            // Basic_Date
            // 
            this.Basic_Date.EditValue = null;
            this.Basic_Date.Location = new System.Drawing.Point(60, 53);
            this.Basic_Date.Name = "Basic_Date";
            this.Basic_Date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Basic_Date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Basic_Date.Properties.DisplayFormat.FormatString = "g";
            this.Basic_Date.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.Basic_Date.Properties.EditFormat.FormatString = "g";
            this.Basic_Date.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.Basic_Date.Properties.Mask.EditMask = "g";
            this.Basic_Date.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Basic_Date.Size = new System.Drawing.Size(120, 20);
            this.Basic_Date.TabIndex = 8;
            this.Basic_Date.DateTimeChanged += new System.EventHandler(this.DataChanged);
            // 
            // Basic_Age
            // 
            this.Basic_Age.EditValue = "";
            this.Basic_Age.Location = new System.Drawing.Point(239, 79);
            this.Basic_Age.Name = "Basic_Age";
            this.Basic_Age.Properties.ReadOnly = true;
            this.Basic_Age.Size = new System.Drawing.Size(50, 20);
            this.Basic_Age.TabIndex = 10;
            // 
            // Basic_Partname
            // 
            this.Basic_Partname.EditValue = "";
            this.Basic_Partname.Location = new System.Drawing.Point(60, 27);
            this.Basic_Partname.Name = "Basic_Partname";
            this.Basic_Partname.Size = new System.Drawing.Size(229, 20);
            this.Basic_Partname.TabIndex = 4;
            this.Basic_Partname.TextChanged += new System.EventHandler(this.Basic_Partname_TextChanged);
            // 
            // Basic_JZ
            // 
            this.Basic_JZ.EditValue = null;
            this.Basic_JZ.Location = new System.Drawing.Point(60, 79);
            this.Basic_JZ.Name = "Basic_JZ";
            this.Basic_JZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Basic_JZ.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Basic_JZ.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.Basic_JZ.Size = new System.Drawing.Size(120, 20);
            this.Basic_JZ.TabIndex = 7;
            this.Basic_JZ.DateTimeChanged += new System.EventHandler(this.DataChanged);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrintIndex, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBatchIndex, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barReportIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddPartIndex, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelPartIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPartFillIndex, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMoveToOtherProject)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddAreaItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelAreaItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRadomAdd)});
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "构件1.ico");
            // 
            // popupMenu3
            // 
            this.popupMenu3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.FileExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCopy)});
            this.popupMenu3.Manager = this.barManager1;
            this.popupMenu3.Name = "popupMenu3";
            // 
            // popupMenu4
            // 
            this.popupMenu4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.barButton_CopyCar, "复制碳化深度到后续测区"),
            new DevExpress.XtraBars.LinkPersistInfo(this.threeCarb)});
            this.popupMenu4.Manager = this.barManager1;
            this.popupMenu4.Name = "popupMenu4";
            // 
            // PartForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1042, 545);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.splitterControl2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.advTree);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PartForm";
            this.Text = "PartForm";
            this.Load += new System.EventHandler(this.PartForm_Load);
            this.SizeChanged += new System.EventHandler(this.PartForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMore)).EndInit();
            this.popupMore.ResumeLayout(false);
            this.popupMore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditMark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTest)).EndInit();
            this.popupTest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEvi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLeiXing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPic)).EndInit();
            this.popupPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.partPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPer)).EndInit();
            this.popupPer.ResumeLayout(false);
            this.popupPer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Cal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Test.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Proof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PerSon_Dector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Record.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Audit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Review.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPartList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMac)).EndInit();
            this.popupMac.ResumeLayout(false);
            this.popupMac.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_LD2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Rul.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Sta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Fac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Cer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_SN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dev_LD1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckModify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Con_Part.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Carb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModifyVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Desgin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPartCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlper)).EndInit();
            this.groupControlper.ResumeLayout(false);
            this.groupControlper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControldev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Surface.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Enviment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Side.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Curve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Modify_Pump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).EndInit();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCopy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Design.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Age.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Partname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.AdvTree.AdvTree advTree;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node3;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBatchIndex;
        private DevExpress.XtraBars.BarButtonItem barReportIndex;
        private DevExpress.XtraBars.BarButtonItem barAddPartIndex;
        private DevExpress.XtraBars.BarButtonItem barDelPartIndex;
        private DevExpress.XtraBars.BarButtonItem barPartFillIndex;
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barViewBatchItem;
        private DevExpress.XtraBars.BarButtonItem barViewReportItem;
        private DevExpress.XtraBars.BarButtonItem barPrintItem;
        private DevExpress.XtraBars.BarButtonItem barAddPart;
        private DevExpress.XtraBars.BarButtonItem barDelPart;
        private DevExpress.XtraBars.BarStaticItem barBatchItem;
        private DevExpress.XtraBars.BarStaticItem barReportItem;
        private DevExpress.XtraBars.BarStaticItem barAddPartItem;
        private DevExpress.XtraBars.BarStaticItem barDelPatItem;
        private DevExpress.XtraBars.BarButtonItem barAddAreaItem;
        private DevExpress.XtraBars.BarButtonItem barDelAreaItem;
        private DevExpress.XtraBars.BarButtonItem barRadomAdd;
        private DevExpress.XtraBars.BarButtonItem barPrintIndex;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraGrid.Columns.GridColumn point1;
        private DevExpress.XtraGrid.Columns.GridColumn point2;
        private DevExpress.XtraGrid.Columns.GridColumn point3;
        private DevExpress.XtraGrid.Columns.GridColumn point4;
        private DevExpress.XtraGrid.Columns.GridColumn point5;
        private DevExpress.XtraGrid.Columns.GridColumn point6;
        private DevExpress.XtraGrid.Columns.GridColumn point7;
        private DevExpress.XtraGrid.Columns.GridColumn point8;
        private DevExpress.XtraGrid.Columns.GridColumn point9;
        private DevExpress.XtraGrid.Columns.GridColumn point10;
        private DevExpress.XtraGrid.Columns.GridColumn point11;
        private DevExpress.XtraGrid.Columns.GridColumn point12;
        private DevExpress.XtraGrid.Columns.GridColumn point13;
        private DevExpress.XtraGrid.Columns.GridColumn point14;
        private DevExpress.XtraGrid.Columns.GridColumn point15;
        private DevExpress.XtraGrid.Columns.GridColumn point16;
        private DevExpress.XtraGrid.Columns.GridColumn AngelModify;
        private DevExpress.XtraGrid.Columns.GridColumn carb;
        private DevExpress.XtraGrid.Columns.GridColumn sidemodify;
        private DevExpress.XtraGrid.Columns.GridColumn ave;
        private DevExpress.XtraGrid.Columns.GridColumn strength;
        private DevExpress.XtraGrid.Columns.GridColumn order;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarButtonItem FileExport;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarButtonItem barButton_CopyCar;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraBars.PopupMenu popupMenu4;
        private DevExpress.XtraBars.BarButtonItem threeCarb;
        private DevExpress.XtraBars.PopupControlContainer popupTest;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit Dev_LD2;
        private DevExpress.XtraEditors.TextEdit Dev_Date;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit Dev_Rul;
        private DevExpress.XtraEditors.TextEdit Dev_Sta;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit Dev_Val;
        private DevExpress.XtraEditors.TextEdit Dev_LD1;
        private DevExpress.XtraEditors.TextEdit Dev_Fac;
        private DevExpress.XtraEditors.TextEdit Dev_Type;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit Dev_Cer;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit DEV_SN;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelArea;
        private DevExpress.XtraEditors.TextEdit AreaNum;
        private DevExpress.XtraBars.PopupControlContainer popupMore;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.MemoEdit memoEditMark;
        private DevExpress.XtraEditors.MemoEdit memoEditPart;
        private DevExpress.XtraEditors.TextEdit textEditType;
        private DevExpress.XtraEditors.TextEdit textEditCon;
        private DevExpress.XtraEditors.TextEdit textEditFac;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.CheckEdit CheckModify;
        private DevExpress.XtraBars.PopupControlContainer popupPer;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Cal;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Test;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Proof;
        private DevExpress.XtraEditors.ComboBoxEdit PerSon_Dector;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Record;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Audit;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Review;
        private DevExpress.XtraBars.BarButtonItem barButtonCopy;
        private DevExpress.XtraGrid.GridControl gridPartList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraBars.BarButtonItem barMoveToOtherProject;
        private DevExpress.XtraBars.PopupControlContainer popupPic;
        private DevExpress.XtraEditors.SimpleButton Button_Next;
        private DevExpress.XtraEditors.SimpleButton Button_Last;
        private System.Windows.Forms.PictureBox partPicture;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.GroupControl group1;
        private DevExpress.XtraEditors.DropDownButton Button_More;
        private DevExpress.XtraEditors.DropDownButton Button_Per;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.ComboBoxEdit Basic_Design;
        private DevExpress.XtraEditors.DateEdit Basic_Date;
        private DevExpress.XtraEditors.TextEdit Basic_Age;
        private DevExpress.XtraEditors.TextEdit Basic_Partname;
        private DevExpress.XtraEditors.DateEdit Basic_JZ;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_Pic;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.GroupControl groupControlper;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.GroupControl groupControldev;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Surface;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Enviment;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Angle;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Side;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Curve;
        private DevExpress.XtraEditors.ComboBoxEdit Modify_Pump;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.MemoEdit Con_Part;
        private DevExpress.XtraEditors.MemoEdit Con_Carb;
        private DevExpress.XtraEditors.TextEdit ModifyVal;
        private DevExpress.XtraEditors.TextEdit Con_Desgin;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditPartCount;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TextEdit textEditEvi;
        private DevExpress.XtraEditors.TextEdit textEditRea;
        private DevExpress.XtraEditors.TextEdit textEditLeiXing;
        private DevExpress.XtraEditors.TextEdit textEditAdd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit textEditSN;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraEditors.ButtonEdit buttonCopy;
        private DevExpress.XtraEditors.DropDownButton Button_Test;
        private DevExpress.XtraEditors.DropDownButton Button_Dev;
    }
}
