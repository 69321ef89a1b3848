namespace MainApp
{
    partial class SetForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetForm));
            this.ToolPanel = new DevExpress.XtraEditors.PanelControl();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.SkinButton = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.AboutItem = new DevComponents.DotNetBar.ButtonItem();
            this.QuitItem = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.Set_PassWord = new DevComponents.DotNetBar.ButtonItem();
            this.prjBar = new DevComponents.DotNetBar.RibbonBar();
            this.Set_Edit = new DevComponents.DotNetBar.ButtonItem();
            this.Set_Save = new DevComponents.DotNetBar.ButtonItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            this.ToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolPanel
            // 
            this.ToolPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ToolPanel.Controls.Add(this.ribbonBar1);
            this.ToolPanel.Controls.Add(this.ribbonBar3);
            this.ToolPanel.Controls.Add(this.prjBar);
            this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.Size = new System.Drawing.Size(739, 79);
            this.ToolPanel.TabIndex = 5;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SkinButton,
            this.AboutItem,
            this.QuitItem});
            this.ribbonBar1.Location = new System.Drawing.Point(215, 2);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(140, 75);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 5;
            this.ribbonBar1.Text = "系统";
            // 
            // SkinButton
            // 
            this.SkinButton.BeginGroup = true;
            this.SkinButton.FixedSize = new System.Drawing.Size(64, 55);
            this.SkinButton.Icon = ((System.Drawing.Icon)(resources.GetObject("SkinButton.Icon")));
            this.SkinButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.SkinButton.ImagePaddingHorizontal = 8;
            this.SkinButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.SkinButton.Name = "SkinButton";
            this.SkinButton.Stretch = true;
            this.SkinButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6,
            this.buttonItem7,
            this.buttonItem8,
            this.buttonItem9,
            this.buttonItem10,
            this.buttonItem11});
            this.SkinButton.SubItemsExpandWidth = 14;
            this.SkinButton.Text = "皮肤";
            this.SkinButton.Tooltip = "系统皮肤更换";
            this.SkinButton.Visible = false;
            // 
            // buttonItem1
            // 
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "New Item";
            this.buttonItem1.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem3
            // 
            this.buttonItem3.ImagePaddingHorizontal = 8;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "New Item";
            this.buttonItem3.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem4
            // 
            this.buttonItem4.ImagePaddingHorizontal = 8;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "New Item";
            this.buttonItem4.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem5
            // 
            this.buttonItem5.ImagePaddingHorizontal = 8;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "New Item";
            this.buttonItem5.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem6
            // 
            this.buttonItem6.ImagePaddingHorizontal = 8;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "New Item";
            this.buttonItem6.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem7
            // 
            this.buttonItem7.ImagePaddingHorizontal = 8;
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "New Item";
            this.buttonItem7.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem8
            // 
            this.buttonItem8.ImagePaddingHorizontal = 8;
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "New Item";
            this.buttonItem8.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem9
            // 
            this.buttonItem9.ImagePaddingHorizontal = 8;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "New Item";
            this.buttonItem9.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem10
            // 
            this.buttonItem10.ImagePaddingHorizontal = 8;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "New Item";
            this.buttonItem10.Click += new System.EventHandler(this.SkinChanged);
            // 
            // buttonItem11
            // 
            this.buttonItem11.ImagePaddingHorizontal = 8;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "New Item";
            this.buttonItem11.Click += new System.EventHandler(this.SkinChanged);
            // 
            // AboutItem
            // 
            this.AboutItem.BeginGroup = true;
            this.AboutItem.FixedSize = new System.Drawing.Size(64, 55);
            this.AboutItem.Icon = ((System.Drawing.Icon)(resources.GetObject("AboutItem.Icon")));
            this.AboutItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.AboutItem.ImagePaddingHorizontal = 8;
            this.AboutItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.AboutItem.Name = "AboutItem";
            this.AboutItem.Stretch = true;
            this.AboutItem.SubItemsExpandWidth = 14;
            this.AboutItem.Text = "关于";
            this.AboutItem.Tooltip = "关于本软件";
            this.AboutItem.Click += new System.EventHandler(this.AboutItem_Click);
            // 
            // QuitItem
            // 
            this.QuitItem.BeginGroup = true;
            this.QuitItem.FixedSize = new System.Drawing.Size(64, 55);
            this.QuitItem.Icon = ((System.Drawing.Icon)(resources.GetObject("QuitItem.Icon")));
            this.QuitItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.QuitItem.ImagePaddingHorizontal = 8;
            this.QuitItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.QuitItem.Name = "QuitItem";
            this.QuitItem.Stretch = true;
            this.QuitItem.SubItemsExpandWidth = 14;
            this.QuitItem.Text = "退出";
            this.QuitItem.Tooltip = "退出软件";
            this.QuitItem.Click += new System.EventHandler(this.QuitItem_Click);
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Set_PassWord});
            this.ribbonBar3.Location = new System.Drawing.Point(142, 2);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(73, 75);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 4;
            this.ribbonBar3.Text = "账户";
            // 
            // Set_PassWord
            // 
            this.Set_PassWord.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Set_PassWord.FixedSize = new System.Drawing.Size(64, 55);
            this.Set_PassWord.Icon = ((System.Drawing.Icon)(resources.GetObject("Set_PassWord.Icon")));
            this.Set_PassWord.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.Set_PassWord.ImagePaddingHorizontal = 8;
            this.Set_PassWord.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Set_PassWord.Name = "Set_PassWord";
            this.Set_PassWord.SubItemsExpandWidth = 14;
            this.Set_PassWord.Text = "密码修改";
            this.Set_PassWord.Tooltip = "修改用户口令";
            this.Set_PassWord.Click += new System.EventHandler(this.Set_PassWord_Click);
            // 
            // prjBar
            // 
            this.prjBar.AutoOverflowEnabled = true;
            this.prjBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.prjBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Set_Edit,
            this.Set_Save});
            this.prjBar.Location = new System.Drawing.Point(2, 2);
            this.prjBar.Name = "prjBar";
            this.prjBar.Size = new System.Drawing.Size(140, 75);
            this.prjBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.prjBar.TabIndex = 0;
            this.prjBar.Text = "单位信息";
            // 
            // Set_Edit
            // 
            this.Set_Edit.BeginGroup = true;
            this.Set_Edit.FixedSize = new System.Drawing.Size(64, 55);
            this.Set_Edit.Icon = ((System.Drawing.Icon)(resources.GetObject("Set_Edit.Icon")));
            this.Set_Edit.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.Set_Edit.ImagePaddingHorizontal = 8;
            this.Set_Edit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Set_Edit.Name = "Set_Edit";
            this.Set_Edit.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.Set_Edit.Stretch = true;
            this.Set_Edit.SubItemsExpandWidth = 14;
            this.Set_Edit.Text = "编辑";
            this.Set_Edit.Tooltip = "编辑本单位信息";
            this.Set_Edit.Click += new System.EventHandler(this.Set_Edit_Click);
            // 
            // Set_Save
            // 
            this.Set_Save.BeginGroup = true;
            this.Set_Save.FixedSize = new System.Drawing.Size(64, 55);
            this.Set_Save.Icon = ((System.Drawing.Icon)(resources.GetObject("Set_Save.Icon")));
            this.Set_Save.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.Set_Save.ImagePaddingHorizontal = 8;
            this.Set_Save.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.Set_Save.Name = "Set_Save";
            this.Set_Save.Stretch = true;
            this.Set_Save.SubItemsExpandWidth = 14;
            this.Set_Save.Text = "保存";
            this.Set_Save.Tooltip = "保存单位信息";
            this.Set_Save.Click += new System.EventHandler(this.Set_Save_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 79);
            this.xtraTabControl1.LookAndFeel.SkinName = "Seven";
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(739, 332);
            this.xtraTabControl1.TabIndex = 6;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(732, 302);
            this.xtraTabPage1.Text = "本单位信息";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(732, 302);
            this.xtraTabPage2.Text = "人员列表";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(732, 302);
            this.xtraTabPage3.Text = "账户管理";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(732, 302);
            this.xtraTabPage4.Text = "数据备份";
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(732, 302);
            this.xtraTabPage5.Text = "设备序列号";
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(732, 302);
            this.xtraTabPage6.Text = "参数设置";
            // 
            // SetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(739, 411);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.ToolPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SetForm";
            this.Text = "SetForm";
            this.Load += new System.EventHandler(this.SetForm_Load);
            this.SizeChanged += new System.EventHandler(this.SetForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            this.ToolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl ToolPanel;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem Set_PassWord;
        private DevComponents.DotNetBar.RibbonBar prjBar;
        private DevComponents.DotNetBar.ButtonItem Set_Edit;
        private DevComponents.DotNetBar.ButtonItem Set_Save;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem AboutItem;
        private DevComponents.DotNetBar.ButtonItem QuitItem;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevComponents.DotNetBar.ButtonItem SkinButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
    }
}
