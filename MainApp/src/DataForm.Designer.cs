namespace MainApp
{
    partial class DataForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataForm));
            this.prjBar = new DevComponents.DotNetBar.RibbonBar();
            this.NewPrj = new DevComponents.DotNetBar.ButtonItem();
            this.buttonLookUpPrj = new DevComponents.DotNetBar.ButtonItem();
            this.buttonOpenFile = new DevComponents.DotNetBar.ButtonItem();
            this.SavePrj = new DevComponents.DotNetBar.ButtonItem();
            this.saveAs = new DevComponents.DotNetBar.ButtonItem();
            this.ClosePrj = new DevComponents.DotNetBar.ButtonItem();
            this.ToolPanel = new DevExpress.XtraEditors.PanelControl();
            this.FormatBar = new DevComponents.DotNetBar.RibbonBar();
            this.ImportFile = new DevComponents.DotNetBar.ButtonItem();
            this.ExportFile = new DevComponents.DotNetBar.ButtonItem();
            this.ReportBar = new DevComponents.DotNetBar.RibbonBar();
            this.AddReport = new DevComponents.DotNetBar.ButtonItem();
            this.DelReport = new DevComponents.DotNetBar.ButtonItem();
            this.BatchBar = new DevComponents.DotNetBar.RibbonBar();
            this.AddBatch = new DevComponents.DotNetBar.ButtonItem();
            this.DelBatch = new DevComponents.DotNetBar.ButtonItem();
            this.PartBar = new DevComponents.DotNetBar.RibbonBar();
            this.AddPart = new DevComponents.DotNetBar.ButtonItem();
            this.DelPart = new DevComponents.DotNetBar.ButtonItem();
            this.DeviceBar = new DevComponents.DotNetBar.RibbonBar();
            this.ConnectDev = new DevComponents.DotNetBar.ButtonItem();
            this.DisConnectDev = new DevComponents.DotNetBar.ButtonItem();
            this.ImportData = new DevComponents.DotNetBar.ButtonItem();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabControlPanel1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabControlPanel2 = new DevExpress.XtraTab.XtraTabPage();
            this.tabControlPanel3 = new DevExpress.XtraTab.XtraTabPage();
            this.tabControlPanel4 = new DevExpress.XtraTab.XtraTabPage();
            this.tabControlPanel5 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // prjBar
            // 
            this.prjBar.AutoOverflowEnabled = true;
            this.prjBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.prjBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.NewPrj,
            this.buttonLookUpPrj,
            this.buttonOpenFile,
            this.SavePrj,
            this.saveAs,
            this.ClosePrj});
            this.prjBar.Location = new System.Drawing.Point(2, 2);
            this.prjBar.Name = "prjBar";
            this.prjBar.Size = new System.Drawing.Size(402, 75);
            this.prjBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.prjBar.TabIndex = 0;
            this.prjBar.Text = "工程";
            // 
            // NewPrj
            // 
            this.NewPrj.BeginGroup = true;
            this.NewPrj.FixedSize = new System.Drawing.Size(64, 55);
            this.NewPrj.Icon = ((System.Drawing.Icon)(resources.GetObject("NewPrj.Icon")));
            this.NewPrj.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.NewPrj.ImagePaddingHorizontal = 8;
            this.NewPrj.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.NewPrj.Name = "NewPrj";
            this.NewPrj.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.NewPrj.ShowSubItems = false;
            this.NewPrj.Stretch = true;
            this.NewPrj.SubItemsExpandWidth = 14;
            this.NewPrj.Text = "新建工程";
            this.NewPrj.Tooltip = "新建一个空工程";
            this.NewPrj.Click += new System.EventHandler(this.NewPrj_Click);
            // 
            // buttonLookUpPrj
            // 
            this.buttonLookUpPrj.BeginGroup = true;
            this.buttonLookUpPrj.FixedSize = new System.Drawing.Size(64, 55);
            this.buttonLookUpPrj.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonLookUpPrj.Icon")));
            this.buttonLookUpPrj.ImagePaddingHorizontal = 8;
            this.buttonLookUpPrj.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonLookUpPrj.Name = "buttonLookUpPrj";
            this.buttonLookUpPrj.Stretch = true;
            this.buttonLookUpPrj.SubItemsExpandWidth = 14;
            this.buttonLookUpPrj.Text = "查询工程";
            this.buttonLookUpPrj.Tooltip = "查询系统保存的工程信息";
            this.buttonLookUpPrj.Click += new System.EventHandler(this.buttonLookUpPrj_Click);
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.BeginGroup = true;
            this.buttonOpenFile.FixedSize = new System.Drawing.Size(64, 55);
            this.buttonOpenFile.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonOpenFile.Icon")));
            this.buttonOpenFile.ImagePaddingHorizontal = 8;
            this.buttonOpenFile.ImagePaddingVertical = 0;
            this.buttonOpenFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.buttonOpenFile.Stretch = true;
            this.buttonOpenFile.SubItemsExpandWidth = 14;
            this.buttonOpenFile.Text = "打开文件";
            this.buttonOpenFile.Tooltip = "打开工程文件";
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // SavePrj
            // 
            this.SavePrj.BeginGroup = true;
            this.SavePrj.Enabled = false;
            this.SavePrj.FixedSize = new System.Drawing.Size(64, 55);
            this.SavePrj.Icon = ((System.Drawing.Icon)(resources.GetObject("SavePrj.Icon")));
            this.SavePrj.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.SavePrj.ImagePaddingHorizontal = 8;
            this.SavePrj.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.SavePrj.Name = "SavePrj";
            this.SavePrj.Stretch = true;
            this.SavePrj.SubItemsExpandWidth = 14;
            this.SavePrj.Text = "保存";
            this.SavePrj.Tooltip = "保存当前工程";
            this.SavePrj.Click += new System.EventHandler(this.SavePrj_Click);
            // 
            // saveAs
            // 
            this.saveAs.BeginGroup = true;
            this.saveAs.Enabled = false;
            this.saveAs.FixedSize = new System.Drawing.Size(64, 55);
            this.saveAs.Icon = ((System.Drawing.Icon)(resources.GetObject("saveAs.Icon")));
            this.saveAs.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.saveAs.ImagePaddingHorizontal = 8;
            this.saveAs.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.saveAs.Name = "saveAs";
            this.saveAs.Stretch = true;
            this.saveAs.SubItemsExpandWidth = 14;
            this.saveAs.Text = "另存为";
            this.saveAs.Tooltip = "将工程另存为文件";
            this.saveAs.Click += new System.EventHandler(this.saveAs_Click);
            // 
            // ClosePrj
            // 
            this.ClosePrj.BeginGroup = true;
            this.ClosePrj.Enabled = false;
            this.ClosePrj.FixedSize = new System.Drawing.Size(64, 55);
            this.ClosePrj.Icon = ((System.Drawing.Icon)(resources.GetObject("ClosePrj.Icon")));
            this.ClosePrj.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ClosePrj.ImagePaddingHorizontal = 8;
            this.ClosePrj.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ClosePrj.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.ClosePrj.Name = "ClosePrj";
            this.ClosePrj.Stretch = true;
            this.ClosePrj.SubItemsExpandWidth = 14;
            this.ClosePrj.Text = "关闭工程";
            this.ClosePrj.Tooltip = "关闭当前工程";
            this.ClosePrj.Click += new System.EventHandler(this.ClosePrj_Click);
            // 
            // ToolPanel
            // 
            this.ToolPanel.Controls.Add(this.FormatBar);
            this.ToolPanel.Controls.Add(this.ReportBar);
            this.ToolPanel.Controls.Add(this.BatchBar);
            this.ToolPanel.Controls.Add(this.PartBar);
            this.ToolPanel.Controls.Add(this.DeviceBar);
            this.ToolPanel.Controls.Add(this.prjBar);
            this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.Size = new System.Drawing.Size(1036, 79);
            this.ToolPanel.TabIndex = 4;
            // 
            // FormatBar
            // 
            this.FormatBar.AutoOverflowEnabled = true;
            this.FormatBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormatBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ImportFile,
            this.ExportFile});
            this.FormatBar.Location = new System.Drawing.Point(962, 2);
            this.FormatBar.Name = "FormatBar";
            this.FormatBar.Size = new System.Drawing.Size(140, 75);
            this.FormatBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.FormatBar.TabIndex = 9;
            this.FormatBar.Text = "格式转换";
            // 
            // ImportFile
            // 
            this.ImportFile.BeginGroup = true;
            this.ImportFile.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ImportFile.FixedSize = new System.Drawing.Size(64, 55);
            this.ImportFile.Icon = ((System.Drawing.Icon)(resources.GetObject("ImportFile.Icon")));
            this.ImportFile.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ImportFile.ImagePaddingHorizontal = 8;
            this.ImportFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ImportFile.Name = "ImportFile";
            this.ImportFile.SubItemsExpandWidth = 14;
            this.ImportFile.Text = "导入文件";
            this.ImportFile.Tooltip = "导入其他格式数据文件";
            this.ImportFile.Click += new System.EventHandler(this.ImportFile_Click);
            // 
            // ExportFile
            // 
            this.ExportFile.BeginGroup = true;
            this.ExportFile.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ExportFile.Enabled = false;
            this.ExportFile.FixedSize = new System.Drawing.Size(64, 55);
            this.ExportFile.Icon = ((System.Drawing.Icon)(resources.GetObject("ExportFile.Icon")));
            this.ExportFile.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ExportFile.ImagePaddingHorizontal = 8;
            this.ExportFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ExportFile.Name = "ExportFile";
            this.ExportFile.SubItemsExpandWidth = 14;
            this.ExportFile.Text = "导出文件";
            this.ExportFile.Tooltip = "转换成其他格式数据文件";
            this.ExportFile.Click += new System.EventHandler(this.ExportFile_Click);
            // 
            // ReportBar
            // 
            this.ReportBar.AutoOverflowEnabled = true;
            this.ReportBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.ReportBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AddReport,
            this.DelReport});
            this.ReportBar.Location = new System.Drawing.Point(823, 2);
            this.ReportBar.Name = "ReportBar";
            this.ReportBar.Size = new System.Drawing.Size(139, 75);
            this.ReportBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ReportBar.TabIndex = 8;
            this.ReportBar.Text = "报告";
            // 
            // AddReport
            // 
            this.AddReport.BeginGroup = true;
            this.AddReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.AddReport.Enabled = false;
            this.AddReport.FixedSize = new System.Drawing.Size(64, 55);
            this.AddReport.Icon = ((System.Drawing.Icon)(resources.GetObject("AddReport.Icon")));
            this.AddReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.AddReport.ImagePaddingHorizontal = 8;
            this.AddReport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.AddReport.Name = "AddReport";
            this.AddReport.SubItemsExpandWidth = 14;
            this.AddReport.Text = "生成报告";
            this.AddReport.Tooltip = "添加报告至当前工程";
            this.AddReport.Click += new System.EventHandler(this.AddReport_Click);
            // 
            // DelReport
            // 
            this.DelReport.BeginGroup = true;
            this.DelReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.DelReport.Enabled = false;
            this.DelReport.FixedSize = new System.Drawing.Size(64, 55);
            this.DelReport.Icon = ((System.Drawing.Icon)(resources.GetObject("DelReport.Icon")));
            this.DelReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.DelReport.ImagePaddingHorizontal = 8;
            this.DelReport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.DelReport.Name = "DelReport";
            this.DelReport.SubItemsExpandWidth = 14;
            this.DelReport.Text = "废止报告";
            this.DelReport.Tooltip = "删除当前工程中的报告";
            this.DelReport.Click += new System.EventHandler(this.DelReport_Click);
            // 
            // BatchBar
            // 
            this.BatchBar.AutoOverflowEnabled = true;
            this.BatchBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.BatchBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AddBatch,
            this.DelBatch});
            this.BatchBar.Location = new System.Drawing.Point(684, 2);
            this.BatchBar.Name = "BatchBar";
            this.BatchBar.Size = new System.Drawing.Size(139, 75);
            this.BatchBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.BatchBar.TabIndex = 7;
            this.BatchBar.Text = "批量";
            // 
            // AddBatch
            // 
            this.AddBatch.BeginGroup = true;
            this.AddBatch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.AddBatch.Enabled = false;
            this.AddBatch.FixedSize = new System.Drawing.Size(64, 55);
            this.AddBatch.Icon = ((System.Drawing.Icon)(resources.GetObject("AddBatch.Icon")));
            this.AddBatch.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.AddBatch.ImagePaddingHorizontal = 8;
            this.AddBatch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.AddBatch.Name = "AddBatch";
            this.AddBatch.SubItemsExpandWidth = 14;
            this.AddBatch.Text = "新建批量";
            this.AddBatch.Tooltip = "添加批量至当前工程";
            this.AddBatch.Click += new System.EventHandler(this.AddBatch_Click);
            // 
            // DelBatch
            // 
            this.DelBatch.BeginGroup = true;
            this.DelBatch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.DelBatch.Enabled = false;
            this.DelBatch.FixedSize = new System.Drawing.Size(64, 55);
            this.DelBatch.Icon = ((System.Drawing.Icon)(resources.GetObject("DelBatch.Icon")));
            this.DelBatch.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.DelBatch.ImagePaddingHorizontal = 8;
            this.DelBatch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.DelBatch.Name = "DelBatch";
            this.DelBatch.SubItemsExpandWidth = 14;
            this.DelBatch.Text = "取消批量";
            this.DelBatch.Tooltip = "删除当前工程中的批量";
            this.DelBatch.Click += new System.EventHandler(this.DelBatch_Click);
            // 
            // PartBar
            // 
            this.PartBar.AutoOverflowEnabled = true;
            this.PartBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.PartBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AddPart,
            this.DelPart});
            this.PartBar.Location = new System.Drawing.Point(544, 2);
            this.PartBar.Name = "PartBar";
            this.PartBar.Size = new System.Drawing.Size(140, 75);
            this.PartBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PartBar.TabIndex = 6;
            this.PartBar.Text = "构件";
            // 
            // AddPart
            // 
            this.AddPart.BeginGroup = true;
            this.AddPart.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.AddPart.Enabled = false;
            this.AddPart.FixedSize = new System.Drawing.Size(64, 55);
            this.AddPart.Icon = ((System.Drawing.Icon)(resources.GetObject("AddPart.Icon")));
            this.AddPart.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.AddPart.ImagePaddingHorizontal = 8;
            this.AddPart.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.AddPart.Name = "AddPart";
            this.AddPart.SubItemsExpandWidth = 14;
            this.AddPart.Text = "添加构件";
            this.AddPart.Tooltip = "添加构件至当前工程";
            this.AddPart.Click += new System.EventHandler(this.AddPart_Click);
            // 
            // DelPart
            // 
            this.DelPart.BeginGroup = true;
            this.DelPart.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.DelPart.Enabled = false;
            this.DelPart.FixedSize = new System.Drawing.Size(64, 55);
            this.DelPart.Icon = ((System.Drawing.Icon)(resources.GetObject("DelPart.Icon")));
            this.DelPart.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.DelPart.ImagePaddingHorizontal = 8;
            this.DelPart.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.DelPart.Name = "DelPart";
            this.DelPart.SubItemsExpandWidth = 14;
            this.DelPart.Text = "删除构件";
            this.DelPart.Tooltip = "删除当前工程中的构件";
            this.DelPart.Click += new System.EventHandler(this.DelPart_Click);
            // 
            // DeviceBar
            // 
            this.DeviceBar.AutoOverflowEnabled = true;
            this.DeviceBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.DeviceBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ConnectDev,
            this.DisConnectDev,
            this.ImportData});
            this.DeviceBar.Location = new System.Drawing.Point(404, 2);
            this.DeviceBar.Name = "DeviceBar";
            this.DeviceBar.Size = new System.Drawing.Size(140, 75);
            this.DeviceBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.DeviceBar.TabIndex = 4;
            this.DeviceBar.Text = "联机";
            // 
            // ConnectDev
            // 
            this.ConnectDev.BeginGroup = true;
            this.ConnectDev.FixedSize = new System.Drawing.Size(64, 55);
            this.ConnectDev.Icon = ((System.Drawing.Icon)(resources.GetObject("ConnectDev.Icon")));
            this.ConnectDev.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ConnectDev.ImagePaddingHorizontal = 8;
            this.ConnectDev.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ConnectDev.Name = "ConnectDev";
            this.ConnectDev.Stretch = true;
            this.ConnectDev.SubItemsExpandWidth = 14;
            this.ConnectDev.Text = "连接设备";
            this.ConnectDev.Tooltip = "连接回弹仪设备";
            this.ConnectDev.Click += new System.EventHandler(this.ConnectDev_Click);
            // 
            // DisConnectDev
            // 
            this.DisConnectDev.BeginGroup = true;
            this.DisConnectDev.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.DisConnectDev.Enabled = false;
            this.DisConnectDev.FixedSize = new System.Drawing.Size(64, 55);
            this.DisConnectDev.Icon = ((System.Drawing.Icon)(resources.GetObject("DisConnectDev.Icon")));
            this.DisConnectDev.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.DisConnectDev.ImagePaddingHorizontal = 8;
            this.DisConnectDev.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.DisConnectDev.Name = "DisConnectDev";
            this.DisConnectDev.Stretch = true;
            this.DisConnectDev.SubItemsExpandWidth = 14;
            this.DisConnectDev.Text = "断开连接";
            this.DisConnectDev.Tooltip = "断开与回弹仪设备的连接";
            this.DisConnectDev.Click += new System.EventHandler(this.DisConnectDev_Click);
            // 
            // ImportData
            // 
            this.ImportData.BeginGroup = true;
            this.ImportData.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ImportData.Enabled = false;
            this.ImportData.FixedSize = new System.Drawing.Size(64, 55);
            this.ImportData.Icon = ((System.Drawing.Icon)(resources.GetObject("ImportData.Icon")));
            this.ImportData.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ImportData.ImagePaddingHorizontal = 8;
            this.ImportData.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ImportData.Name = "ImportData";
            this.ImportData.Stretch = true;
            this.ImportData.SubItemsExpandWidth = 14;
            this.ImportData.Text = "数据导入";
            this.ImportData.Tooltip = "导入设备内的构件数据";
            this.ImportData.Click += new System.EventHandler(this.ImportData_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.Appearance.Options.UseBackColor = true;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 79);
            this.tabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PaintStyleName = "PropertyView";
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl1.SelectedTabPage = this.tabControlPanel1;
            this.tabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.tabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.tabControl1.Size = new System.Drawing.Size(1036, 415);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabControlPanel1,
            this.tabControlPanel2,
            this.tabControlPanel3,
            this.tabControlPanel4,
            this.tabControlPanel5});
            this.tabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl1_SelectedPageChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.AutoScroll = true;
            this.tabControlPanel1.Enabled = true;
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Size = new System.Drawing.Size(1034, 390);
            this.tabControlPanel1.Text = "  工程信息  ";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Enabled = true;
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Size = new System.Drawing.Size(1034, 390);
            this.tabControlPanel2.Text = "  检测数据  ";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Enabled = true;
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Size = new System.Drawing.Size(1034, 390);
            this.tabControlPanel3.Text = "  批量数据  ";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Enabled = true;
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Size = new System.Drawing.Size(1034, 390);
            this.tabControlPanel4.Text = "  检测报告  ";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Enabled = true;
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Size = new System.Drawing.Size(1034, 390);
            this.tabControlPanel5.Text = "  打印报表  ";
            // 
            // DataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1036, 494);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.ToolPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataForm";
            this.Text = "DataForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataForm_FormClosing);
            this.Load += new System.EventHandler(this.DataForm_Load);
            this.SizeChanged += new System.EventHandler(this.DataForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.RibbonBar prjBar;
        private DevComponents.DotNetBar.ButtonItem NewPrj;
        private DevComponents.DotNetBar.ButtonItem SavePrj;
        private DevComponents.DotNetBar.ButtonItem ClosePrj;
        private DevExpress.XtraEditors.PanelControl ToolPanel;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabControlPanel1;
        private DevExpress.XtraTab.XtraTabPage tabControlPanel2;
        private DevExpress.XtraTab.XtraTabPage tabControlPanel3;
        private DevExpress.XtraTab.XtraTabPage tabControlPanel4;
        private DevExpress.XtraTab.XtraTabPage tabControlPanel5;
        private DevComponents.DotNetBar.RibbonBar DeviceBar;
        private DevComponents.DotNetBar.ButtonItem ConnectDev;
        private DevComponents.DotNetBar.ButtonItem DisConnectDev;
        private DevComponents.DotNetBar.RibbonBar FormatBar;
        private DevComponents.DotNetBar.ButtonItem ImportFile;
        private DevComponents.DotNetBar.ButtonItem ExportFile;
        private DevComponents.DotNetBar.RibbonBar ReportBar;
        private DevComponents.DotNetBar.ButtonItem AddReport;
        private DevComponents.DotNetBar.ButtonItem DelReport;
        private DevComponents.DotNetBar.RibbonBar BatchBar;
        private DevComponents.DotNetBar.ButtonItem AddBatch;
        private DevComponents.DotNetBar.ButtonItem DelBatch;
        private DevComponents.DotNetBar.RibbonBar PartBar;
        private DevComponents.DotNetBar.ButtonItem AddPart;
        private DevComponents.DotNetBar.ButtonItem DelPart;
        private DevComponents.DotNetBar.ButtonItem saveAs;
        private DevComponents.DotNetBar.ButtonItem buttonLookUpPrj;
        private DevComponents.DotNetBar.ButtonItem ImportData;
        private DevComponents.DotNetBar.ButtonItem buttonOpenFile;
    }
}
