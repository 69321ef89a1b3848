/*
 * Hosts six child forms, each embedded in its own tab page of a settings window. The owner passes
 * in the database through Attach and hides tabs through InitOperateEffective according to account
 * rights. The ribbon buttons drive the unit-information edit/save cycle, password changes, the
 * about dialog, skin switching and quitting. Person-list updates and the quit command leave this
 * form through the updatePer and ExitApp delegates, which the owner must assign.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Skins;

using DataModule;

namespace MainApp
{
    public partial class SetForm : DevExpress.XtraEditors.XtraForm
    {
        #region 窗体变量声明 DevDict declare
        /// <summary>
        /// ExitApp is invoked by QuitItem_Click, and calling it while unassigned throws
        /// NullReferenceException.
        /// </summary>
        public delegate void ExitRun();
        public delegate void UpdatePer();
        /// <summary>
        /// UpdatePerson calls this unconditionally, so it must be assigned before the person list
        /// raises its update.
        /// </summary>
        public UpdatePer updatePer;
        public ExitRun ExitApp;
        #endregion

        #region 数据保存路径 DataPath
        /// <summary>
        /// Created in the constructor and not reassigned anywhere in this form afterwards.
        /// </summary>
        private UnitSetForm MyUnitSetView = null;
        private AccountSetForm AccountView = null;
        private DevSNForm DevSNView = null;
        private TestPerForm PerListView = null;
        private BackUpForm BackUpView = null;
        private ParamForm ParamView = null;
        public string DataPath { get; set; }
        #endregion

        #region 构造函数 SetForm
        public SetForm()
        {
            InitializeComponent();

            //系统设置 SetView
            MyUnitSetView = new UnitSetForm();
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection.
            MyUnitSetView.TopLevel = false;
            MyUnitSetView.Visible = true;
            MyUnitSetView.Parent = this.xtraTabPage1;
            this.xtraTabPage1.Controls.Add(MyUnitSetView);
            // The size is copied once here, and SetForm_SizeChanged keeps it in step afterwards.
            // PerListView gets no size here and is sized only by SetForm_SizeChanged.
            MyUnitSetView.Size = this.xtraTabPage1.Size;

            //人员管理 PerListView
            PerListView = new TestPerForm();
            PerListView.TopLevel = false;
            PerListView.Visible = true;
            PerListView.Parent = this.xtraTabPage2;
            this.xtraTabPage2.Controls.Add(PerListView);
            // Routes the list's update event through UpdatePerson to the owner's updatePer.
            PerListView.updatePer += new TestPerForm.UpdatePerson(this.UpdatePerson);

            //账户信息 AccountView
            AccountView = new AccountSetForm();
            AccountView.TopLevel = false;
            AccountView.Visible = true;
            AccountView.Parent = this.xtraTabPage3;
            this.xtraTabPage3.Controls.Add(AccountView);
            AccountView.Size = this.xtraTabPage3.Size;
            
            //设备序列号 DevSNView
            DevSNView = new DevSNForm();
            DevSNView.TopLevel = false;
            DevSNView.Visible = true;
            DevSNView.Parent = this.xtraTabPage5;
            this.xtraTabPage5.Controls.Add(DevSNView);
            DevSNView.Size = this.xtraTabPage5.Size;
            
            //DB备份 BackUpView
            BackUpView = new BackUpForm();
            BackUpView.TopLevel = false;
            BackUpView.Visible = true;
            BackUpView.Parent = this.xtraTabPage4;
            this.xtraTabPage4.Controls.Add(BackUpView);
            BackUpView.Size = this.xtraTabPage4.Size;

            //system param setting tool
            ParamView = new ParamForm();
            ParamView.TopLevel = false;
            ParamView.Visible = true;
            ParamView.Parent = this.xtraTabPage6;
            this.xtraTabPage6.Controls.Add(ParamView);
            ParamView.Size = this.xtraTabPage6.Size;

            //初始化按钮控制
            Set_Save.Enabled = false;
        }
        #endregion

        #region 加载皮肤列表 SetForm_Load
        private void SetForm_Load(object sender, EventArgs e)
        {
            int SkinCount = DevExpress.Skins.SkinManager.Default.Skins.Count;
            // Fills the ten menu items with the last ten skin names in reverse order. For example,
            // with 40 skins item 0 gets skin 39 and item 9 gets skin 30. This needs at least ten
            // registered skins so that n stays non-negative.
            for (int i = 0; i < 10; i++)
            {
                int n = SkinCount - i - 1;
                SkinButton.SubItems[i].Text = DevExpress.Skins.SkinManager.Default.Skins[n].SkinName;
            }
        }
        #endregion

        #region 初始化操作权限控制 InitOperateEffective
        /// <summary>
        /// Hides tabs with PageVisible rather than removing them, so the page indices used in
        /// xtraTabControl1_SelectedPageChanged stay the same.
        /// </summary>
        public void InitOperateEffective()
        {
            if (!DataModule.Account.IsAdmin && 
                !DataModule.Account.GetOperation(1))
            {
                xtraTabPage3.PageVisible = false;
            }
            if (!DataModule.Account.IsAdmin &&
                !DataModule.Account.GetOperation(2))
            {
                xtraTabPage4.PageVisible = false;
            }
            if (!DataModule.Account.IsAdmin)
            {
                xtraTabPage5.PageVisible = false;
            }

            // Lets the backup view apply its own rights checks.
            this.BackUpView.InitOperateEffective();
        }
        #endregion

        private void SetForm_SizeChanged(object sender, EventArgs e)
        {
            if (MyUnitSetView != null)
            {
                // Every view takes the size of the currently selected page, whichever tab it sits
                // in.
                MyUnitSetView.Size = this.xtraTabControl1.SelectedTabPage.Size;
            }
            if (AccountView != null)
            {
                AccountView.Size = this.xtraTabControl1.SelectedTabPage.Size;
            }
            if (DevSNView != null) DevSNView.Size = this.xtraTabControl1.SelectedTabPage.Size;
            if (PerListView != null) PerListView.Size = this.xtraTabControl1.SelectedTabPage.Size;
            if (BackUpView != null) BackUpView.Size = this.xtraTabControl1.SelectedTabPage.Size;
            if (ParamView != null) ParamView.Size = this.xtraTabControl1.SelectedTabPage.Size;
        }

        #region 导入数据库 Attach
        /// <summary>
        /// ParamView is not given the database here.
        /// </summary>
        public void Attach(DataBaseModule.Database db)
        {
            this.MyUnitSetView.Attach(db);
            this.AccountView.Attach(db);
            this.DevSNView.Attach(db);

            this.PerListView.Attach(db);

            this.BackUpView.Attach(db);
        }
        #endregion

        #region Ribbon Command handle
        //编辑设置命令响应 Set_Edit_Click
        private void Set_Edit_Click(object sender, EventArgs e)
        {
            // The tab switch must come first. If it changes the page, SelectedPageChanged calls
            // SetControls(true), and the SetControls(false) that follows then overrides it.
            this.xtraTabControl1.SelectedTabPageIndex = 0;
            this.MyUnitSetView.SetControls(false);
            Set_Save.Enabled = true;
        }

        //保存设置命令响应 Set_Save_Click
        private void Set_Save_Click(object sender, EventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = 0;
            // The view is saved before its controls are set back, and Save is disabled until the
            // next edit.
            this.MyUnitSetView.SaveToDB();
            this.MyUnitSetView.SetControls(true);
            Set_Save.Enabled = false;
        }


        //设置管理员登录口令命令响应 Set_PassWord_Click
        private void Set_PassWord_Click(object sender, EventArgs e)
        {
            PassWordDlg dlg = new PassWordDlg();
            dlg.ShowDialog();
            // For an administrator, Account.passWord is written to the PassWord app setting, which
            // must already exist in the executable's config file. Other users have their change
            // made through AccountView.
            if (DialogResult.OK == dlg.DialogResult)
            {
                if (dlg.IsAdmin)
                {
                    System.Configuration.Configuration cono = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                    cono.AppSettings.Settings["PassWord"].Value = Account.passWord;
                    cono.Save(ConfigurationSaveMode.Modified);
                }
                else
                {
                    AccountView.ModifyPassWord();
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dlg.Dispose();
        }

        private void AboutItem_Click(object sender, EventArgs e)
        {
            AboutDlg f = new AboutDlg();
            f.ShowDialog();
            f.Dispose();
        }

        #endregion

        //特定选项卡改变后予以初始化 xtraTabControl1_SelectedPageChanged
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Index 3 (backup) needs no initialisation and index 5 (parameters) is not handled.
            // Hidden pages keep their indices.
            switch (this.xtraTabControl1.SelectedTabPageIndex)
            {
                case 0: MyUnitSetView.SetControls(true); break;
                case 1: this.PerListView.InitControls(); break;
                case 2: this.AccountView.InitControls(); break;
                case 3: break;
                case 4: this.DevSNView.InitControls(); break;
            }
        }

        #region 人员管理相关命令响应
        //人工更新人员管理列表 UpdatePerson
        public void UpdatePerson()
        {
            updatePer();
        }
        #endregion

        private void SkinChanged(object sender, EventArgs e)
        {
            // The item text is a skin name written by SetForm_Load. xtraTabControl1 keeps its own
            // "Seven" skin because it does not use the default look and feel.
            string text = ((ButtonItem)sender).Text;
            UserLookAndFeel.Default.SkinName = text;
        }

        #region 窗体通用响应命令
        //close use app by QuitItem_Click
        private void QuitItem_Click(object sender, EventArgs e)
        {
            // ExitApp must be assigned by the owner, or this call throws.
            ExitApp();
        }
        #endregion
    }
}
