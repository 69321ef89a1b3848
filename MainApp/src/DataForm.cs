/*
 * Hosts the project workspace: a ribbon toolbar above five tab pages, each filled with an embedded
 * child form (project info, part data, batches, reports, printing) created in DataForm_Load. The
 * single open project lives in MyProject; opening, creating, importing or restoring ends in
 * SetCurrentProject or UpdateProject, which attach it to every child view and switch toolbar
 * buttons on, while CloseProject and DoClosePrj detach it and switch them off. Saving and file
 * conversion run a progress dialog next to a second thread and pass results back through the
 * strSaveTag field. Device buttons try each instrument class in a fixed order and route imports
 * through a selection dialog into the open project or the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataModule;
using DeviceModule;
using DataBaseModule;
using DataProcessModule;
using System.IO;
using System.Threading;
using Fenvavo.Utils;
using DevExpress.XtraBars.Alerter;

namespace MainApp
{
    public partial class DataForm : DevExpress.XtraEditors.XtraForm
    {
        public delegate void UpdateStatus(string text);
        /// <summary>
        /// Receives the open project's name, or "无" when none is open, from UpdateProject and
        /// CloseProject; it is invoked without a null check, so the host must assign it before any
        /// project is opened or closed.
        /// </summary>
        public UpdateStatus updateStaPrj;

        /// <summary>
        /// Set only through Attach; creating, saving, closing, importing and moving parts all read
        /// it, so Attach must run before any of those actions.
        /// </summary>
        private Database MyDB = null; //备份数据库
        /// <summary>
        /// Null while no project is open. Toolbar handlers test it before acting, but DoClosePrj,
        /// UpdataMenu, saveAs_Click and SaveThreadRun dereference it directly, so they rely on
        /// being reached only with a project open.
        /// </summary>
        public CProject MyProject { get; private set; } = null;//备份的当前工程指针
        /// <summary>
        /// The seven device properties are assigned from outside; ConnectDev_Click, DisConnect and
        /// ImportData_Click dereference every one of them, so all must be set before the device
        /// buttons are used.
        /// </summary>
        public DeviceModule.BY2002HTDev BY2002HT { get; set; } //回弹1.0设备
        public DeviceModule.BY2012HTDev BY2012HT { get; set; }//默认非互联回弹2.0型设备
        public DeviceModule.BY2012HTDevSC BY2012HTSC { get; set; }//默认非互联回弹2.0型守诚设备
        public DeviceModule.CBY2012HTPDev PDA { get; set; } //PDA板块回弹设备
        public DeviceModule.CAdbDevice AndroidDev { get; set; }//安卓平板回弹设备
        public DeviceModule.C550HTDevice HT550Device { get; set; }//基太尔回弹设备
        public DeviceModule.C225HTDevice HT225Device { get; set; }//强度回弹设备

        /// <summary>
        /// Re-initialised by ExportFile_Click before each export and handed to the export dialog
        /// together with the open project.
        /// </summary>
        VersionModule.ExportFormat EF;//要导出的格式

        /// <summary>
        /// The five embedded views are created together in DataForm_Load, so code that finds
        /// PrjView non-null also uses the other four without checking them.
        /// </summary>
        private ProjectForm PrjView = null;
        private PartForm PartView = null;
        private BatchForm BatchView = null;
        private ReportForm ReportView = null;
        private PrintForm PrintView = null;

        /// <summary>
        /// Alert popup configured in the constructor; ShowTipMessage is the only place that shows
        /// it.
        /// </summary>
        private AlertControl TipBox = null;
        /// <summary>
        /// Stores the database and forwards it to the project and part views. Those views are
        /// created in DataForm_Load, so they receive the database here only when Attach runs after
        /// the form has loaded.
        /// </summary>
        public void Attach(Database DB)//附加数据库
        {
            MyDB = DB;
            if (PrjView != null)
                PrjView.Attach(DB);
            if (PartView != null)
                PartView.Attach(DB);
        }
        public DataForm()
        {
            // The controls must exist before the toolbar buttons below can be hidden or the
            // project bar resized.
            InitializeComponent();

            TipBox = new AlertControl();
            TipBox.Buttons.Clear();
            TipBox.FormLocation = AlertFormLocation.BottomRight;
            // Alerts close by themselves after 5000 ms.
            TipBox.AutoFormDelay = 5000;
            TipBox.FormDisplaySpeed = AlertFormDisplaySpeed.Stable;
            TipBox.AllowHtmlText = false;

            EF = new VersionModule.ExportFormat();
            DisConnectDev.Visible = false;
            buttonOpenFile.Visible = false;
            saveAs.Visible = false;
            // buttonOpenFile and saveAs each have a FixedSize width of 64 in InitializeComponent;
            // hiding both frees 2 × 64 = 128, so the project bar shrinks from 402 to 274 pixels
            // and the bars to its right are not left behind a gap.
            prjBar.Size = new Size(prjBar.Size.Width - 128, prjBar.Size.Height);
        }


        private void DataForm_SizeChanged(object sender, EventArgs e)
        {
            // The PrjView test skips resizes that happen before DataForm_Load has created the
            // views; since Load creates all five together, the other four are assumed present.
            // Each view is sized to the currently selected tab page.
            if (PrjView != null)
            {
                PrjView.Size = tabControl1.SelectedTabPage.Size;
                PartView.Size = tabControl1.SelectedTabPage.Size;
                BatchView.Size = tabControl1.SelectedTabPage.Size;
                ReportView.Size = tabControl1.SelectedTabPage.Size;
                PrintView.Size = tabControl1.SelectedTabPage.Size;
            }
        }
        #region 主窗口加载
        /// <summary>
        /// Each view is turned into a non-top-level child form docked to fill its tab page,
        /// attached to MyProject (null unless a project was set before loading) and wired to
        /// callbacks on this form: UpdateProject for project changes, UpdateTabPage for cross-page
        /// jumps, UpdateMenuEnable for delete buttons and MovePart for regrouping parts.
        /// </summary>
        private void DataForm_Load(object sender, EventArgs e)
        {
            //工程信息页
            PrjView = new ProjectForm();
            // TopLevel must be false before a Form can be parented inside another control such as
            // a tab page.
            PrjView.TopLevel = false;
            PrjView.Visible = true;
            PrjView.Dock = DockStyle.Fill;
            PrjView.Parent = this.tabControl1.TabPages[0];
            this.tabControl1.TabPages[0].Controls.Add(PrjView);
            PrjView.Attach(MyProject);
            PrjView.SendPrj += new ProjectForm.SendEvent(UpdateProject);

            //构件数据页
            PartView = new PartForm();
            PartView.TopLevel = false;
            PartView.Visible = true;
            PartView.Dock = DockStyle.Fill;
            PartView.Parent = this.tabControl1.TabPages[1];
            this.tabControl1.TabPages[1].Controls.Add(PartView);
            PartView.Attach(MyProject);
            PartView.TabChangeView += new PartForm.ChangeView(UpdateTabPage);
            PartView.updateMenu += new PartForm.UpdateMenu(UpdateMenuEnable);
            PartView.movepart += new PartForm.MovePart(MovePart);

            //批量数据页
            BatchView = new BatchForm();
            BatchView.TopLevel = false;
            BatchView.Visible = true;
            BatchView.Dock = DockStyle.Fill;
            BatchView.Parent = this.tabControl1.TabPages[2];
            this.tabControl1.TabPages[2].Controls.Add(BatchView);
            BatchView.Attach(MyProject);
            BatchView.TabChangeView += new BatchForm.ChangeView(UpdateTabPage);
            BatchView.updateMenu += new BatchForm.UpdateMenu(UpdateMenuEnable);

            //报告模块
            ReportView = new ReportForm();
            ReportView.TopLevel = false;
            ReportView.Visible = true;
            ReportView.Dock = DockStyle.Fill;
            ReportView.Parent = this.tabControl1.TabPages[3];
            this.tabControl1.TabPages[3].Controls.Add(ReportView);
            ReportView.TabChangeView += new ReportForm.ChangeView(UpdateTabPage);
            ReportView.updateMenu += new ReportForm.UpdateMenu(UpdateMenuEnable);

            //打印
            PrintView = new PrintForm();
            // PrintView's callbacks point at ReportView and PartView methods, so those two views
            // must already exist when this wiring runs.
            PrintView.mycustom += new PrintForm.MyCustom(ReportView.UpdateCustomshow);
            PrintView.myupdatepartfrom += new PrintForm.MyUpdatePartFrom(PartView.UpdateParFormtshow);
            PrintView.TopLevel = false;
            PrintView.Visible = true;
            PrintView.Dock = DockStyle.Fill;

            
            PrintView.Parent = this.tabControl1.TabPages[4];
            this.tabControl1.TabPages[4].Controls.Add(PrintView);
            PrintView.Attach(MyProject);
            PrintView.TabChangeView += new PrintForm.ChangeView(UpdateTabPage);

            this.tabControl1.BackColor = this.BackColor;
            // Tab pages stay hidden until a project is created or opened; NewPrj_Click,
            // buttonLookUpPrj_Click and SetCurrentProject show them, and both closing paths hide
            // them again.
            tabControl1.Visible=false;

        }
        #endregion

        #region 主窗口关闭
        /// <summary>
        /// Offers only Yes or No, so closing cannot be cancelled from here; Yes runs the same save
        /// path as the toolbar button, passing null arguments since that handler ignores them.
        /// </summary>
        private void DataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MyProject != null)
            {
                if (Modify.IsModify)
                {
                    DialogResult result = XtraMessageBox.Show("是否需要保存当前工程的数据！", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                        SavePrj_Click(null, null);
                }
            }
            PrintView.Close();
            PrjView.Close();

        }
        #endregion

        /// <summary>
        /// Central refresh after the open project changes, raised by PrjView.SendPrj and called
        /// from SetCurrentProject, DoClosePrj and ImportDataInfor: every child view is re-attached
        /// and rebuilt, the host's status text updated and the add, save, close and export buttons
        /// switched to match. Null also disables the delete buttons; with a project they are left
        /// to tabControl1_SelectedPageChanged and UpdateMenuEnable, which know whether the current
        /// page has anything to delete.
        /// </summary>
        private void UpdateProject(CProject prj)
        {
            MyProject = prj;

            PartView.Attach(MyProject);
            PartView.UpdateTree();
            PartView.InitControls();

            BatchView.Attach(MyProject);
            BatchView.UpdateTree();
            BatchView.InitControls();
            BatchView.SetSelectTreeIndex(-1);

            ReportView.Attach(MyProject);
            ReportView.UpdateTree();
            ReportView.SetSelectTreeIndex(-1);

            PrintView.Attach(MyProject);
            PrintView.UpdateGridControl();
            if (prj != null)
                updateStaPrj(MyProject.PrjName);
            else
                updateStaPrj("无");

            if (prj == null)
            {
                AddPart.Enabled = false;
                DelPart.Enabled = false;
                AddBatch.Enabled = false;
                DelBatch.Enabled = false;
                AddReport.Enabled = false;
                DelReport.Enabled = false;
                SavePrj.Enabled = false;
                ClosePrj.Enabled = false;
                ExportFile.Enabled = false;
            }
            else
            {
                AddPart.Enabled = true;
                AddBatch.Enabled = true;
                AddReport.Enabled = true;
                ExportFile.Enabled = true;

                SavePrj.Enabled = true;
                ClosePrj.Enabled = true;
            }

        }//end UpdateProject()

        #region 刷新主窗口工具条权限
        /// <summary>
        /// Hides toolbar items and view menus the logged-in account may not use; administrators
        /// pass every check. Part rights are handled in two stages: without create/modify rights
        /// the add button goes and bMove is cleared, and the delete check inside that block then
        /// decides whether the whole bar disappears or shrinks to one button; the later bMove block
        /// only handles accounts that kept the add right.
        /// </summary>
        public void InitOperateEffective()
        {
            //工程管理权限
            if (!Account.IsAdmin && !Account.GetOperation((int)PermissonType.NewModifyPrj))
            {
            }
            //构件管理
            bool bMove = true;
            if (!Account.IsAdmin && !Account.GetOperation((int)PermissonType.NewModifyPart))
            {
                 PartView.SetMenuShow(0, false);
                 AddPart.Visible = false;
                 bMove = false;
                 if (!Account.GetOperation((int)PermissonType.MoveDelPart))
                 {
                     PartView.SetMenuShow(1, false);
                     PartBar.Visible = false;
                 }
                 else
                 {
                     DelPart.BeginGroup = false;
                     // With only the delete button left the bar is narrowed to 73 pixels, and
                     // BeginGroup is cleared because that button is now the first item in the bar.
                     PartBar.Width =73;
                 }
            }
            if (bMove)
            {
                if (!Account.IsAdmin && !Account.GetOperation((int)PermissonType.MoveDelPart))
                {
                    PartView.SetMenuShow(1, false);
                    DelPart.Visible = false;
                    PartBar.Width = 73;
                }
            }
            // Editing part data is a separate right: without it the part grid becomes read-only
            // and menu entry 3 is hidden, independent of the add and delete rights above.
            if (!Account.IsAdmin && !Account.GetOperation((int)PermissonType.ModifyPartData))
            {
                PartView.SetGridControlEdit(false);
                PartView.SetMenuShow(3, false);
            }
            //批量管理
            if (!Account.IsAdmin && !Account.GetOperation((int)PermissonType.NewModifyDelRebound))
            {
                // Batches and reports are both governed by the NewModifyDelRebound right, so this
                // block and the report block below always run together. Shrinking BatchBar to 73
                // frees nWidth = ReportBar width 139 - 73 = 66, and the bars to its right move
                // left by that: ReportBar from x 823 to 757, FormatBar from 962 to 896.
                BatchView.SetMenuShow(0, false);
                DelBatch.Visible = false;
                BatchBar.Width = 73;
                int nWidth = ReportBar.Size.Width - BatchBar.Size.Width;
                int nX = ReportBar.Location.X;
                ReportBar.Location = new Point(nX - nWidth, 1);
                nX = FormatBar.Location.X;
                FormatBar.Location = new Point(nX - nWidth, 1);
            }
            //报告管理
            if (!Account.IsAdmin && !Account.GetOperation((int)PermissonType.NewModifyDelRebound))
            {
                // Runs in exactly the same case as the batch block. ReportBar shrinks to 73, so
                // nWidth = FormatBar width 140 - 73 = 67 and FormatBar moves a further 67 left,
                // from 896 to 829 with the starting positions.
                ReportView.SetMenuShow(0, false);
                DelReport.Visible = false;
                ReportBar.Width = 73;
                int nWidth = FormatBar.Size.Width - ReportBar.Size.Width;
                int nX = FormatBar.Location.X;
                FormatBar.Location = new Point(nX - nWidth, 1);
            }
        }//end InitOperateEffective()
        #endregion
        #region 刷新人员管理
        /// <summary>
        /// Forwards a people-list refresh to the part, report and batch views; the project and
        /// print views take no part in it.
        /// </summary>
        public void UpdatePerson()
        {
            PartView.UpdatePerson();
            ReportView.UpdatePerson();
            BatchView.UpdatePerson();
        }//end UpdatePerson()
        #endregion
        #region 选择Tab页面
        /// <summary>
        /// Callback shared by the child views to jump to another page: nViewIndex picks the target
        /// (0 parts on page 1, 1 batches on page 2, 2 reports on page 3, 3 printing on page 4) and
        /// nIndex is the item to select there. Example: (2, 5) shows the report page and asks
        /// ReportView to select entry 5. Any other nViewIndex does nothing.
        /// </summary>
        private void UpdateTabPage(int nViewIndex,int nIndex)
        {
            switch (nViewIndex)
            {
                case 0:
                    tabControl1.SelectedTabPageIndex = 1;
                    PartView.SetSelectTreeIndex(nIndex);
                    break;
                case 1:
                    tabControl1.SelectedTabPageIndex = 2;
                    BatchView.SetSelectTreeIndex(nIndex);
                    break;
                case 2:
                    tabControl1.SelectedTabPageIndex = 3;
                    ReportView.SetSelectTreeIndex(nIndex);
                    break;
                case 3:
                    tabControl1.SelectedTabPageIndex = 4;
                    PrintView.UpdatePrintSel(nIndex);
                    break;
            }
        }//end UpdateTabPage(int nViewIndex, int nIndex)
        #endregion

        #region 新建工程
        /// <summary>
        /// Only one project can be open, so a new one is refused while MyProject is set. The dialog
        /// gets the database and routes its new-project callback to PrjView.OpenNewPrj; after OK
        /// the name field stays editable, because SaveThreadRun inserts a new project under that
        /// name and only then locks the field.
        /// </summary>
        private void NewPrj_Click(object sender, EventArgs e)
        {
            if (PrjView == null)
                return;
            PrjNewForm formNewPrj = new PrjNewForm();
            if (MyProject != null)
            {
                XtraMessageBox.Show("当前已有打开的工程，请关闭该工程！", "新建工程", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            formNewPrj.Attach(MyDB);
            formNewPrj.opennewprj += new PrjNewForm.OpenNewPrj(PrjView.OpenNewPrj);
            DialogResult dlgResult = formNewPrj.ShowDialog();
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                PrjView.SetPrjNameReadOnly(false);
                tabControl1.Show();
                tabControl1.SelectedTabPage = tabControlPanel1;
            }
        }//end NewPrj_Click(object sender, EventArgs e)
        #endregion
        #region 查询工程
        /// <summary>
        /// Opens the project-management dialog with the current project and database, routing its
        /// open and spec callbacks to PrjView. After OK the name field is locked, since the chosen
        /// project is already stored under that name.
        /// </summary>
        private void buttonLookUpPrj_Click(object sender, EventArgs e)
        {
            PrjManageForm prjManaFrom = new PrjManageForm();
            prjManaFrom.Attach(MyProject);
            prjManaFrom.Attach(MyDB);
            prjManaFrom.openprj += new PrjManageForm.OpenPrj(PrjView.OpenProject);
            prjManaFrom.getspec += new PrjManageForm.GetSpec(PrjView.GetSpec);
            prjManaFrom.getdefauspec += new PrjManageForm.GetDefauSpec(PrjView.GetDefaultSpec);
            DialogResult dlgResult = prjManaFrom.ShowDialog();
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                PrjView.SetPrjNameReadOnly(true);
                tabControl1.Show();
                tabControl1.SelectedTabPage = tabControlPanel1;
            }
        }//end buttonLookUpPrj_Click(object sender, EventArgs e)
        #endregion
        #region 打开工程文件
        /// <summary>
        /// The button is hidden by the constructor; the work is done by the public
        /// OpenProjectByFile, and only .elax files are offered.
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfiledialog1 = new OpenFileDialog();
            openfiledialog1.RestoreDirectory = true;
            openfiledialog1.Filter = "回弹数据工程文件|*.elax";
            //如果没有选中文件
            if (openfiledialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
                OpenProjectByFile(openfiledialog1.FileName);
        }//end buttonOpenFile_Click(object sender, EventArgs e)
        #endregion

        /// <summary>
        /// Loads an .elax file as the open project; reopening the path already open is ignored. The
        /// file is read fully before the current project is closed, so a read failure leaves the
        /// current project untouched; only then does DoClosePrj run, and if the user cancels its
        /// save prompt the loaded data is dropped. The result is marked new, so its first save
        /// registers it in the project table and closing only detaches it.
        /// </summary>
        public void OpenProjectByFile(string fileName)
        {
            Logger log = Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME);

            log.Info(string.Format("open file: {0}", fileName));
            if (MyProject != null && fileName.Equals(MyProject.FilePath))
            {
                return;
            }

            // 备份加密打开工程的modity状态
            bool oldModityFlag = false;
            // oldModityFlag is true only for an open, unmodified project: reading the new file
            // sets the global modified flag, which would otherwise make DoClosePrj ask to save a
            // project the user never changed.
            if (MyProject != null
                && !Modify.IsModify)
            {
                oldModityFlag = true;
            }

            VersionModule.BinVersion versionNew = new VersionModule.BinVersion();
            try
            {
                versionNew.ReadFile(fileName);
                versionNew.AssignPartsToPrj();
            }
            catch (Exception ex)
            {
                log.Error(string.Format("read file failed: {0}", ex.Message));
                XtraMessageBox.Show("打开文件失败", "错误",
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            } finally
            {
                // Runs on a failed read too, so the current project gets its unmodified state back
                // either way.
                if (oldModityFlag)
                {
                    // 打开工程会设置modify为true，设置为false
                    MyProject.setIsModifyFalse();
                }
            }

            if (MyProject != null)
            {
                if (!DoClosePrj())
                {
                    return;
                }
            }

            // FilePath is set after the old project is gone so UpdateMainFormTitle, called by
            // SetCurrentProject, shows the file path; IsNewPrj makes SaveThreadRun insert the name
            // into the project table on the first save.
            versionNew.MyPrj.FilePath = fileName;
            versionNew.MyPrj.IsNewPrj = true;
            // true clears the modified flag, so a freshly opened file is not reported as changed
            // when closed.
            SetCurrentProject(versionNew.MyPrj, true);
            PrjView.SetPrjNameReadOnly(false);
        }

        private void UpdateMainFormTitle()
        {
            string curTitle = base.Parent.Parent.Parent.Text;
            int dashPos = curTitle.IndexOf(" -");
            if (dashPos > 0)
            {
                curTitle = curTitle.Substring(0, dashPos);
            }

            if (MyProject != null)
            {
                if (string.IsNullOrEmpty(MyProject.FilePath))
                {
                    curTitle = string.Format("{0} - {1}", curTitle, MyProject.PrjName);
                }
                else
                {
                    curTitle = string.Format("{0} - {1}", curTitle, MyProject.FilePath);
                }
            }
            base.Parent.Parent.Parent.Text = curTitle;
        }

        #region 保存工程
        /// <summary>
        /// The work runs in SaveThreadRun on a second thread while ShowDialog blocks here on the
        /// progress dialog; SaveThreadRun closes that dialog on every exit path, which is what lets
        /// ShowDialog return. Results come back in strSaveTag: null or empty means success, "返回"
        /// means SaveThreadRun has already told the user and nothing more is shown, any other text
        /// is an error shown as is.
        /// </summary>
        private void SavePrj_Click(object sender, EventArgs e)
        {
            Logger log = Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME);

            if (PrjView == null)
                return;
            if (MyProject == null)
            {   return; }
            SaveForm showDlg = new SaveForm("正在保存，请稍后...");
            ParameterizedThreadStart ParStart = new ParameterizedThreadStart(SaveThreadRun);
            Thread SaveThread = new Thread(ParStart);
            SaveThread.Start(showDlg);
            showDlg.ShowDialog();
            if (!string.IsNullOrEmpty(strSaveTag))
            {
                if (strSaveTag == "返回")
                    return;
                XtraMessageBox.Show(strSaveTag);
            }
            else
                XtraMessageBox.Show("工程保存成功!", "数据保存",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }//end SavePrj_Click(object sender, EventArgs e)
        #endregion

        /// <summary>
        /// Asks for an .elax path, defaulting to the current file name or, for a project never
        /// written to a file, the project name, then stores the path on the project and runs the
        /// normal save. MyProject is dereferenced without a check, so a project must be open.
        /// </summary>
        private void saveAs_Click(object sender, EventArgs e)
        {
            Logger log = Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME);

            //另存为文件
            log.Info("save as file");

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "回弹数据工程文件|*.elax";
            saveFileDialog1.RestoreDirectory = true;
            //如果有工程文件路径就选择那个，如果没有就用名称
            if (string.IsNullOrEmpty(MyProject.FilePath))
            {
                saveFileDialog1.FileName = MyProject.PrjName;
            }
            else
            {
                saveFileDialog1.FileName = Path.GetFileName(MyProject.FilePath);
            }
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                log.Info("cancelled");
                return;
            }

            // The path is stored only after the dialog returned OK; a cancelled dialog leaves
            // FilePath as it was.
            MyProject.FilePath = saveFileDialog1.FileName;
            log.Info(string.Format("new file path: {0}", MyProject.FilePath));
            SavePrj_Click(null, null);
        }

        /// <summary>
        /// Second-thread half of SavePrj_Click, in three stages: a crash-restored project first has
        /// its stored record deleted and is treated as new; a new project is checked for an empty
        /// or duplicate name, inserted into the project table and reloaded to obtain its DataSet;
        /// finally the project is written with DoSave, ImportDataSet and SaveProject. Each early
        /// return first sets strSaveTag and calls CloseDlg, since the waiting dialog is closed only
        /// from here.
        /// </summary>
        private void SaveThreadRun(object dlg)
        {
            Logger log = Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME);

            log.Info(string.Format("saving project: {0}", MyProject.PrjName));
            // If the delete throws, the failure is only logged and IsNewPrj is left as it was, so
            // the save continues against the existing record.
            if (MyProject.IsRestoredFromCrash)
            {
                log.Info("project is restored from crash, delete orignal project");
                try
                {
                    DatabaseControl dbControl = new DatabaseControl(MyDB);
                    dbControl.DeleteProject(MyProject.PrjName);

                    MyProject.IsNewPrj = true;
                }
                catch (Exception ex)
                {
                    log.Info(string.Format("delete project failed: {0}", ex.Message));
                }
            }
            strSaveTag = null;
            if (MyProject.IsNewPrj)//20160903如果是新建工程，则在工程表中增加条目，以便删除报告时可以找到对应此工程ID的数据
            {
                // Trim is used only for this test: a name of spaces is rejected, but the untrimmed
                // name is what gets stored.
                if (string.IsNullOrEmpty(MyProject.PrjName.Trim()))
                {
                    strSaveTag = "返回";
                    XtraMessageBox.Show("工程名称不能为空！请输入工程名称", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    CloseDlg(dlg);
                    return;
                }
                strSaveTag = null;
                DataTable TablePrj = new DataTable();
                string strCmd = "select 工程名称,创建时间,用户 from 工程表";
                // InquireDB reports failure by writing text into strSaveTag rather than throwing;
                // that text becomes the message SavePrj_Click shows.
                MyDB.InquireDB(strCmd, TablePrj, ref strSaveTag);
                if (string.IsNullOrEmpty(strSaveTag))
                {
                    // Single quotes are doubled for the DataTable filter syntax, so a name such as
                    // A'B becomes the literal 'A''B' and cannot end the string early; any matching
                    // row means the name is already taken.
                    DataRow[] rows = TablePrj.Select("工程名称 = '" + MyProject.PrjName.Replace("'", "''") + "'");
                    if (rows.Length != 0)
                    {
                        TablePrj.Dispose();
                        strSaveTag = "返回";
                        XtraMessageBox.Show("该工程已存在,请使用其他[工程名称]", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        CloseDlg(dlg);
                        return;
                    }
                }
                else
                {
                    CloseDlg(dlg);
                    return;
                }
                // Row columns follow the select order: name, creation time and the user column set
                // to 0. A crash-restored project keeps the creation date RestoreCrashProject
                // copied from the deleted record; any other project gets the current time.
                DataRow NewRow = TablePrj.NewRow();
                NewRow[0] = MyProject.PrjName;
                if (MyProject.IsRestoredFromCrash)
                {
                    NewRow[1] = MyProject.CreateDate;
                }
                else
                {
                    NewRow[1] = DateTime.Now;
                }
                NewRow[2] = 0;
                TablePrj.Rows.Add(NewRow);
                // UpdateTable writes the added row back through the same select command and, like
                // InquireDB, reports failure in strSaveTag.
                MyDB.UpdateTable(strCmd, TablePrj, ref strSaveTag);
                TablePrj.Dispose();
                if (!string.IsNullOrEmpty(strSaveTag))
                {
                    CloseDlg(dlg);
                    return;
                }
                // The project is reopened from the database only to take the DataSet created for
                // it, which the in-memory project does not have.
                CProject NewPrj = new CProject();
                MyDB.OpenProject(MyProject.PrjName, NewPrj, ref strSaveTag);
                MyProject.DataSet = NewPrj.DataSet;
                if (!string.IsNullOrEmpty(strSaveTag))
                {
                    CloseDlg(dlg);
                    return;
                }
                // Control changes go through BeginInvoke because this method runs off the UI
                // thread; the name is locked because the project is now stored under it.
                this.BeginInvoke((EventHandler)delegate
                {
                    PrjView.SetPrjNameReadOnly(true);
                });
                // Clearing IsNewPrj means the next save skips this whole block and DoClosePrj
                // closes the project through the database instead of just detaching it.
                MyProject.IsNewPrj = false;
            }

            strSaveTag = null;
            // Exceptions here become the error text, so SavePrj_Click reports them and CloseDlg
            // below still runs.
            try
            {
                MyProject.DoSave();
                //保存工程信息
                MyDB.ImportDataSet(MyProject);
                MyDB.SaveProject(MyProject, out strSaveTag);
            }
            catch (Exception ex)
            {
                strSaveTag = ex.Message;
            }

            // Only a fully successful save clears the modified flag, which is what DoClosePrj
            // tests afterwards.
            if (string.IsNullOrEmpty(strSaveTag))
                MyProject.setIsModifyFalse();
            // The stored copy was replaced once; later saves write only the changes into it.
            MyProject.IsRestoredFromCrash = false;
            CloseDlg(dlg);
            log.Info("save project done");
        }//end SaveThreadRun(object dlg)

        /// <summary>
        /// Closes the progress dialog through its own Invoke, since this is called from the saving
        /// thread and not from the thread that owns the dialog. Every path out of SaveThreadRun
        /// calls it exactly once.
        /// </summary>
        private void CloseDlg(object dlg)
        {
            ((SaveForm)(dlg)).Invoke((EventHandler)delegate
            {
                ((SaveForm)(dlg)).Close();
            });
        }
        #region 关闭工程
        /// <summary>
        /// DoClosePrj's result is ignored; when the user cancels, the project simply stays open.
        /// </summary>
        private void ClosePrj_Click(object sender, EventArgs e)
        {
            DoClosePrj();
        }

        /// <summary>
        /// 关闭工程，会弹框提示是否保存已修改的工程，如果用户不保存，则抛弃修改
        /// </summary>
        /// <returns></returns>
        public bool DoClosePrj()
        {
            // Returns false when the project stays open: the user cancelled the prompt, or chose
            // to save a new project and it is still marked modified afterwards because the save
            // was refused or failed. With no unsaved changes dlgResult stays None and the project
            // closes without a prompt. MyProject must be non-null.
            DialogResult dlgResult = DialogResult.None;
            if (Modify.IsModify)
            {
                dlgResult = XtraMessageBox.Show("是否需要保存当前工程的数据！", "提示",
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Cancel)
                {
                    return false;
                }
                if (dlgResult == DialogResult.Yes)
                    SavePrj_Click(null, null);
            }
                // A project that is new or read from a file has no DataSet: it is only detached.
                if (MyProject.IsNewPrj)
                {
                    // A successful save of a new project clears IsNewPrj in SaveThreadRun, so a
                    // new project reaches this branch only when the user declined to save or the
                    // save failed; the failed case keeps it open.
                    if (Modify.IsModify && dlgResult == DialogResult.Yes)
                        return false;
                    //主界面更新
                    UpdateProject(null);
                    PrjView.Attach((CProject)null);
                    PrjView.UpdateShowPrjBaisc();
                    tabControl1.Visible = false;
                    return true;
                }
                // Projects backed by a database record go through CloseProject, which also closes
                // them in the database.
                CloseProject();

            return true;
        }//end DoClosePrj()

        /// <summary>
        /// Closes the project in the database, then clears MyProject and every view and disables
        /// the project buttons. An error text from the database is shown but does not stop the
        /// local close.
        /// </summary>
        private void CloseProject()
        {
            string strClose = null;
            MyDB.CloseProject(MyProject, ref strClose);
            if (!string.IsNullOrEmpty(strClose))
            {
                XtraMessageBox.Show(strClose);
            }
            MyProject = null;
            PrjView.Attach(MyProject);
            // A project view in NEWMODE keeps its display; any other mode is reset to the empty
            // mode and redrawn.
            if (PrjView.ShowTag != (int)ProjectForm.SHOWMODE.NEWMODE)
            {
                PrjView.ShowTag = (int)ProjectForm.SHOWMODE.NULLMODE;
                PrjView.UpdateShow();
            }
            PartView.Attach(MyProject);
            PartView.UpdateTree();
            BatchView.Attach(MyProject);
            BatchView.UpdateTree();
            ReportView.Attach(MyProject);
            ReportView.UpdateTree();
            PrintView.Detach();
            PrintView.UpdateGridControl();

            AddPart.Enabled = false;
            DelPart.Enabled = false;
            AddBatch.Enabled = false;
            DelBatch.Enabled = false;
            AddReport.Enabled = false;
            DelReport.Enabled = false;
            SavePrj.Enabled = false;
            ClosePrj.Enabled = false;
            ExportFile.Enabled = false;
            tabControl1.Visible = false;
            updateStaPrj("无");
        }
        #endregion

        #region 添加构件
        /// <summary>
        /// Switches to the part page first so the view doing the work is visible; DelPart is
        /// enabled straight after AddParts.
        /// </summary>
        private void AddPart_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTabPage = tabControlPanel2;
            PartView.AddParts();
            DelPart.Enabled = true;
        }
        #endregion
        #region 删除构件
        private void DelPart_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTabPage = tabControlPanel2;
            if (MyProject == null)
                return;
            PartView.DelParts();
        }
        #endregion
        #region 一键修补数据
        private void FillPart_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTabPage = tabControlPanel2;
            if (MyProject == null)
                return;
            PartView.FillParts();
        }
        #endregion
        #region 添加批量
        /// <summary>
        /// Same pattern as AddPart_Click for batches: show the batch page, create, then enable
        /// DelBatch.
        /// </summary>
        private void AddBatch_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTabPage = tabControlPanel3;
            BatchView.NewBatch();
            DelBatch.Enabled = true;
        }
        #endregion
        #region 删除批量
        private void DelBatch_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTabPage = tabControlPanel3;
            BatchView.DelBatch();
        }
        #endregion
        #region 新建报告
        /// <summary>
        /// Same pattern for reports on the report page, enabling DelReport afterwards.
        /// </summary>
        private void AddReport_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTabPage = tabControlPanel4;
            ReportView.NewReport();
            DelReport.Enabled = true;
        }
        #endregion
        #region 删除报告
        private void DelReport_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTabPage = tabControlPanel4;
            ReportView.DelReport();
        }
        #endregion

        #region 联机仪器
        /// <summary>
        /// Tries each instrument class in turn and stops at the first Connect that succeeds: 550,
        /// 225, 2.0, 2.0 SC, Android, 1.0, then PDA. The three BY classes are re-initialised with
        /// Init before their attempt, and the 1.0 device is also asked for its serial number.
        /// Toolbar state is not changed here; UpdateTool switches it from a status text.
        /// </summary>
        public void ConnectDev_Click(object sender, EventArgs e)
        {
            try
            {
                tabControl1.SelectedTabPage = tabControlPanel2;
                if (HT550Device.Connect())
                    return;
                if (HT225Device.Connect())
                    return;
                BY2012HT.Init();
                if (BY2012HT.Connect())
                    return;
                BY2012HTSC.Init();
                if (BY2012HTSC.Connect())
                    return;
                if (AndroidDev.Connect())//先判断安卓设备是否连接上电脑
                    return;
                
                BY2002HT.Init();
                if (BY2002HT.Connect())
                {
                    BY2002HT.AskSN();//询问序列号
                    return;
                }
                if (PDA.Connect())//如果都没有连接成功，再检查是否连接仪器
                    return;
                // Reached only when every Connect returned false; an exception from any attempt
                // skips the remaining ones and is shown by the catch.
                ShowTipMessage("联机失败", "请检查仪器是否处在联机状态或连接线\n是否正常？",false);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "联机提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }//end ConnectDev_Click(object sender, EventArgs e)
        public void DisConnectDev_Click(object sender, EventArgs e)
        {
            DisConnect();
        }
        /// <summary>
        /// Disconnects every device class that reports a connection, not only the first; the 1.0
        /// class uses its own Disconnection method.
        /// </summary>
        private void DisConnect()
        {
            //基太尔设备
            if (HT550Device.IsConnected)
                HT550Device.DisConnect();
            if (HT225Device.IsConnected)
                HT225Device.DisConnect();

            //回弹1.0设备
            if (BY2002HT.IsConnected)
                BY2002HT.Disconnection();

            //回弹2.0设备
            if (BY2012HT.IsConnected)
                BY2012HT.DisConnect();
            if (BY2012HTSC.IsConnected)
                BY2012HTSC.DisConnect();
            //PDA
            if (PDA.IsConnected)
                PDA.DisConnect();
            //Android
            if (AndroidDev.IsConnected)
                AndroidDev.DisConnect();
        }//end DisConnect()
        #endregion
        #region 仪器导入
        /// <summary>
        /// Imports from the first connected device, checked in the same order as ConnectDev_Click
        /// except that Android comes last. Every device except Android requires an open project and
        /// shows a tip otherwise; the Android path goes through ImportDataInfor, which can create a
        /// project in the database. Afterwards the open project takes the spec selected in PrjView
        /// and the delete buttons are refreshed for the current page.
        /// </summary>
        private void ImportData_Click(object sender, EventArgs e)
        {
            try
            {
                tabControl1.SelectedTabPage = tabControlPanel2;
                if (HT550Device.IsConnected)
                {
                    if (MyProject == null)
                    {
                        ShowTipMessage("导入提示", "请[新建]或[打开]某一工程后，再进行\r\n数据导入操作！", false);
                        return;
                    }
                    ImportHighStrengthHTData();
                }
                else if (HT225Device.IsConnected)
                {
                    if (MyProject == null)
                    {
                        ShowTipMessage("导入提示", "请[新建]或[打开]某一工程后，再进行\r\n数据导入操作！", false);
                        return;
                    }
                    Import225HTData();
                }
                else if (BY2012HT.IsConnected)
                {
                    if (MyProject == null)
                    {
                        ShowTipMessage("导入提示", "请[新建]或[打开]某一工程后，再进行\r\n数据导入操作！", false);
                        return;
                    }
                    // The device gets the open project before ImportBY2012HTData runs the
                    // selection dialog.
                    BY2012HT.Attach(MyProject);
                    ImportBY2012HTData(BY2012HT);
                }
                else if (BY2012HTSC.IsConnected)
                {
                    if (MyProject == null)
                    {
                        ShowTipMessage("导入提示", "请[新建]或[打开]某一工程后，再进行\r\n数据导入操作！", false);
                        return;
                    }
                    BY2012HTSC.Attach(MyProject);
                    ImportBY2012HTData(BY2012HTSC);
                }
                else if (BY2002HT.IsConnected)
                {
                    //回弹1.0 只导入数据，导入后将数据删除
                    if (MyProject == null)
                    {
                        ShowTipMessage("导入提示", "请[新建]或[打开]某一工程后，再进行\r\n数据导入操作！", false);
                        return;
                    }
                    // IsImportData set means this device's parts were imported before; the user
                    // has to confirm to import them again.
                    if (BY2002HT.IsImportData)
                    {
                        DialogResult result = XtraMessageBox.Show("该回弹仪构件数据已被导入电脑，是否继续？", "导入确认", System.Windows.Forms.MessageBoxButtons.OKCancel);
                        if (result != System.Windows.Forms.DialogResult.OK)
                            return;
                    }
                    BY2002HT.Attach(MyProject);
                    BY2002HT.ImportPart();
                }
                else if (PDA.IsConnected)
                {
                    if (MyProject == null)
                    {
                        ShowTipMessage("导入提示", "请[新建]或[打开]某一工程后，再进行\r\n数据导入操作！", false);
                        return;
                    }
                    ImportPDAData();
                }
                else if (AndroidDev.IsConnected)
                {
                    ImportAndroidData();
                }

                //导入完后更新当前工程所用规程
                if (MyProject != null)
                {
                    MyProject.SetMySpec(PrjView.GetSelectSpec());
                    //设置菜单栏
                    UpdataMenu();
                }
            }
            catch (System.Exception ex)
            {
                // Errors from every device path, including those rethrown by ImportAndroidData,
                // are written to the running diary and shown.
                RunningDiary.WriteErrorInfor(ex.Message);
                MessageBox.Show(ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #region 基太尔强度型导入
        /// <summary>
        /// Started on a new thread, but the whole body is posted with BeginInvoke and so runs on
        /// the UI thread while ImportPartDlg is shown modally; Application.DoEvents keeps the
        /// dialog responsive between reads. GetPartListInfor is called once, then with false until
        /// it reports completion, and one row is then added per part index from nGetedCount (0) up
        /// to the part count, so the outer do/while runs once.
        /// </summary>
        private void ImportHighStrengthHTThreadRun(object dlg)
        {
            this.BeginInvoke((EventHandler)delegate
            {
                Application.DoEvents();
                int nGetedCount = 0;//已经获取信息的构件个数
                int nPartCount = HT550Device.GetDevicePartCount();
                ((ImportPartDlg)dlg).SetProgressBarMaximum(nPartCount);
                bool IsOver = HT550Device.GetPartListInfor();
                do
                {
                    while (!IsOver)
                    {
                        IsOver = HT550Device.GetPartListInfor(false);//没有获取完，继续读取
                        ((ImportPartDlg)dlg).SetProgressBarValue(nPartCount);
                    }
                    // Row layout, shared with Import225HTThreadRun: 0 tick box (initially clear),
                    // 1 label such as "构件:007" for ID 7 via D3, 2 area count, 3 strength, 4
                    // standard deviation with two decimals, 5 minimum, 6 average, 7 spec ID, 8
                    // curve name, 9 modification time. Row i describes device part i, which
                    // ImportHighStrengthHTData relies on when it writes the ticks back.
                    for (int i = nGetedCount; i < nPartCount; i++)
                    {
                        float dbData = 0;
                        DataRow newRow = ((ImportPartDlg)dlg).partTable.NewRow();
                        newRow[0] = false;
                        newRow[1] = string.Format("构件:{0:D3}", HT550Device.GetPartIdFromPartInforAt(i));
                        newRow[2] = string.Format("{0}", HT550Device.GetAreaCountFromPartInforAt(i));
                        dbData = HT550Device.GetStrengthFromPartInforAt(i);
                        //强度计算
                        if (dbData == -1)
                            newRow[3] = "--";
                        else
                        {
                            // -1 is shown as "--"; 1000 and 1 are replaced by fixed strings chosen
                            // by the part's spec value (15 or not) and otherwise by its curve (0
                            // or not); any other value is printed with one decimal, e.g. 23.46 as
                            // "23.5".
                            if (dbData == 1000)//计算强度大于定义最大值
                            {
                                if (HT550Device.GetSpecFromPartInforAt(i) == 15)
                                {
                                    newRow[3] = ">100.0";
                                }
                                else
                                {
                                    if (HT550Device.GetCurveFromPartInforAt(i) == 0)//测区强度
                                        newRow[3] = ">108.8";
                                    else
                                        newRow[3] = ">79.9";
                                }
                            }
                            else if (dbData == 1)//计算强度小于定义最小值
                            {
                                if (HT550Device.GetSpecFromPartInforAt(i) == 15)
                                {
                                    newRow[3] = "<50.0";
                                }
                                else
                                {
                                    if (HT550Device.GetCurveFromPartInforAt(i) == 0)//测区强度
                                        newRow[3] = "<20.6";
                                    else
                                        newRow[3] = "<60.2";
                                }
                            }
                            else
                                newRow[3] = string.Format("{0:N1}", dbData);
                        }//EndCaculateStrength
                        dbData = HT550Device.GetStandardDeviationFromPartInforAt(i);
                        if (dbData == -1)
                            newRow[4] = "--";
                        else
                            newRow[4] = string.Format("{0:N2}", dbData);
                        dbData = HT550Device.GetMinStrengthFromPartInforAt(i);
                        // For the minimum, 1000, 1 and -1 all print "--", so no fixed bound
                        // strings are used in this column.
                        if (dbData == 1000 || dbData == 1 || dbData == -1)
                            newRow[5] = "--";
                        else
                            newRow[5] = string.Format("{0:N1}", dbData);
                        dbData = HT550Device.GetAverageStrengthFromPartInforAt(i);
                        if (dbData == -1)
                            newRow[6] = "--";
                        else
                            newRow[6] = string.Format("{0:N1}", dbData);
                        // The spec is looked up by the number the device stores with the part; an
                        // unknown number leaves both spec columns as "--".
                        CSpecification spec = PrjView.GetSpecification((int)HT550Device.GetSpecFromPartInforAt(i));
                        if (spec == null)
                        {
                            newRow[7] = "--";
                            newRow[8] = "--";
                        }
                        else
                        {
                            newRow[7] = spec.ID;
                            string CurveName = spec.GetCurveName((int)HT550Device.GetCurveFromPartInforAt(i));
                            if (!string.IsNullOrEmpty(CurveName))
                                newRow[8] = CurveName;
                            else
                                newRow[8] = "--";
                        }
                        newRow[9] = HT550Device.GetModifyTimeFromPartInforAt(i);
                        ((ImportPartDlg)dlg).partTable.Rows.Add(newRow);
                        Application.DoEvents();
                    }
                }
                while (!IsOver);
                ((ImportPartDlg)dlg).ProgressBarShow(false);

            });
        }//end ImportHighStrengthHTThreadRun(object dlg)
        /// <summary>
        /// Shows the selection dialog while the other thread fills it, then applies the user's
        /// choice. Cancel returns before anything is touched. For any other result the tick of row
        /// i is written to device part i; OK then imports and optionally deletes the ticked parts,
        /// while any other result deletes them without importing.
        /// </summary>
        private void ImportHighStrengthHTData()
        {
            ImportPartDlg partDlg = new ImportPartDlg(1);
            ParameterizedThreadStart ParStart = new ParameterizedThreadStart(ImportHighStrengthHTThreadRun);
            Thread loadThread = new Thread(ParStart);
            loadThread.Start(partDlg);
            DialogResult result = partDlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Cancel)//如果取消选择就获取不到DataTable参数会导致错误
                return;
            for (int i = 0; i < partDlg.partTable.Rows.Count; i++)
            {
                DataRow row = partDlg.partTable.Rows[i];
                bool IsChecked = Convert.ToBoolean(row[0]);
                HT550Device.SetPartInforAt(i, IsChecked);
                if (IsChecked)
                    partDlg.AddSpecificationNum(HT550Device.GetSpecFromPartInforAt(i));
            }
            // Spec reconciliation: more than one recorded spec number among ticked parts only
            // allows confirming the project's spec; exactly one that differs from the project's
            // offers Yes to switch the project to it and No to keep the project's. Cancel on
            // either prompt returns after the ticks were written but before any import.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                int SpecIndex = PrjView.GetSpecIndex();
                bool bUseFirst = false;
                if (partDlg.GetSpecificationNumCount() > 1)
                {
                    if (System.Windows.Forms.DialogResult.Cancel == XtraMessageBox.Show(string.Format("导入构件的包含了{0}个规程信息，\n本次导入将采用当前工程的规程信息！",
                        partDlg.GetSpecificationNumCount()), "导入数据", System.Windows.Forms.MessageBoxButtons.OKCancel))
                        return;
                }
                else
                {
                    if (SpecIndex != partDlg.GetSpecificationNum(0))
                    {
                        DialogResult nResult = XtraMessageBox.Show("导入构件的规程和当前工程的规程不同！\n是否使用第一个导入构件的规程曲线？", "导入数据",
                            System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                        if (System.Windows.Forms.DialogResult.Cancel == nResult)
                            return;
                        if (System.Windows.Forms.DialogResult.Yes == nResult)//点击Yes选择第一个构件的规程
                            bUseFirst = true;
                    }
                }
                if (bUseFirst)
                {
                    PrjView.SetSpec(partDlg.GetSpecificationNum(0));
                }
                // Import, then fill the project, then optionally delete on the device, so parts
                // are never removed from the device before they are in the project.
                HT550Device.ImportSelParts();
                HT550Device.FillProject(MyProject);
                if (partDlg.IsDelAlso)
                {
                    HT550Device.DelSelParts();
                }
            }
            else
            {
                HT550Device.DelSelParts();//当ParDlg界面返回结果不是Okay时，不导入数据并删除构件
            }
            partDlg.partTable.Dispose();
        }//end ImportHighStrengthHTData()
        #endregion

        #region 基太尔225HT导入
        /// <summary>
        /// Same flow and row layout as the 550 version; the differences are the packed spec field
        /// and bound strings taken from the spec's curve table.
        /// </summary>
        private void Import225HTThreadRun(object dlg)
        {
            this.BeginInvoke((EventHandler)delegate
            {
                Application.DoEvents();
                int nGetedCount = 0;//已经获取信息的构件个数
                int nPartCount = HT225Device.GetDevicePartCount();
                ((ImportPartDlg)dlg).SetProgressBarMaximum(nPartCount);
                bool IsOver = HT225Device.GetPartListInfor();
                do
                {
                    while (!IsOver)
                    {
                        IsOver = HT225Device.GetPartListInfor(false);//没有获取完，继续读取
                        ((ImportPartDlg)dlg).SetProgressBarValue(nPartCount);
                    }
                    for (int i = nGetedCount; i < nPartCount; i++)
                    {
                        float dbData = 0;
                        DataRow newRow = ((ImportPartDlg)dlg).partTable.NewRow();
                        newRow[0] = false;
                        newRow[1] = string.Format("构件:{0:D3}", HT225Device.GetPartIdFromPartInforAt(i));
                        newRow[2] = string.Format("{0}", HT225Device.GetAreaCountFromPartInforAt(i));

                        int nSpecInfo = HT225Device.GetSpecInfoFromPartInforAt(i);
                        // The spec field packs two values: bits 2 to 7 give the spec index and
                        // bits 0 to 1 the curve index. Example: 27 (binary 011011) gives spec (27
                        // >> 2) & 63 = 6 and curve 27 & 3 = 3.
                        int nSpecIndex = (nSpecInfo >> 2) & 63;
                        int nCurveIndex = nSpecInfo & 3;
                        CSpecification spec = PrjView.GetSpecification(nSpecIndex);
                        dbData = HT225Device.GetStrengthFromPartInforAt(i);
                        //强度计算
                        if (dbData == -1)
                            newRow[3] = "--";
                        else
                        {
                            // With a curve table the bounds shown are its MaxRecoveryVal and
                            // MinRecoveryVal, each followed by a space; without a spec or curve
                            // table fixed strings are used.
                            CCurveTable curve = spec != null ? spec.GetCurveTable(nCurveIndex) : null;
                            if (dbData == 1000)//计算强度大于定义最大值
                            {
                                if (curve != null)
                                    newRow[3] = string.Format(">{0} ", curve.MaxRecoveryVal);
                                else
                                    newRow[3] = ">60.0";
                            }
                            else if (dbData == 1)//计算强度小于定义最小值
                            {
                                if (curve != null)
                                    newRow[3] = string.Format("<{0} ", curve.MinRecoveryVal);
                                else
                                    newRow[3] = "<60.0";
                            }
                            else
                                newRow[3] = string.Format("{0:N1}", dbData);
                        }//EndCaculateStrength
                        dbData = HT225Device.GetStandardDeviationFromPartInforAt(i);
                        if (dbData == -1)
                            newRow[4] = "--";
                        else
                            newRow[4] = string.Format("{0:N2}", dbData);
                        dbData = HT225Device.GetMinStrengthFromPartInforAt(i);
                        if (dbData == 1000 || dbData == 1 || dbData == -1)
                            newRow[5] = "--";
                        else
                            newRow[5] = string.Format("{0:N1}", dbData);
                        dbData = HT225Device.GetAverageStrengthFromPartInforAt(i);
                        if (dbData == -1)
                            newRow[6] = "--";
                        else
                            newRow[6] = string.Format("{0:N1}", dbData);

                        if (spec == null)
                        {
                            newRow[7] = "--";
                            newRow[8] = "--";
                        }
                        else
                        {
                            newRow[7] = spec.ID;
                            string CurveName = spec.GetCurveName(nCurveIndex);
                            if (!string.IsNullOrEmpty(CurveName))
                                newRow[8] = CurveName;
                            else
                                newRow[8] = "--";
                        }
                        newRow[9] = HT225Device.GetModifyTimeFromPartInforAt(i);
                        ((ImportPartDlg)dlg).partTable.Rows.Add(newRow);
                        Application.DoEvents();
                    }
                }
                while (!IsOver);
                ((ImportPartDlg)dlg).ProgressBarShow(false);

            });
        }//end Import225HTThreadRun(object dlg)
        /// <summary>
        /// Same sequence as ImportHighStrengthHTData, except that spec numbers come from the packed
        /// field of ticked parts and the project's rounding options are copied from the device
        /// after import.
        /// </summary>
        private void Import225HTData()
        {
            ImportPartDlg partDlg = new ImportPartDlg(1);
            ParameterizedThreadStart ParStart = new ParameterizedThreadStart(Import225HTThreadRun);
            Thread loadThread = new Thread(ParStart);
            loadThread.Start(partDlg);
            DialogResult result = partDlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Cancel)//如果取消选择就获取不到DataTable参数会导致错误
                return;
            for (int i = 0; i < partDlg.partTable.Rows.Count; i++)
            {
                DataRow row = partDlg.partTable.Rows[i];
                bool IsChecked = Convert.ToBoolean(row[0]);
                HT225Device.SetPartInforAt(i, IsChecked);
                if (IsChecked)
                {
                    int nSpecInfo = HT225Device.GetSpecInfoFromPartInforAt(i);
                    int nSpecIndex = (nSpecInfo >> 2) & 63;
                    partDlg.AddSpecificationNum(nSpecIndex);
                }
            }
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                int SpecIndex = PrjView.GetSpecIndex();
                bool bUseFirst = false;
                if (partDlg.GetSpecificationNumCount() > 1)
                {
                    if (System.Windows.Forms.DialogResult.Cancel == XtraMessageBox.Show(string.Format("导入构件的包含了{0}个规程信息，\n本次导入将采用当前工程的规程信息！",
                        partDlg.GetSpecificationNumCount()), "导入数据", System.Windows.Forms.MessageBoxButtons.OKCancel))
                        return;
                }
                else
                {
                    if (SpecIndex != partDlg.GetSpecificationNum(0))
                    {
                        DialogResult nResult = XtraMessageBox.Show("导入构件的规程和当前工程的规程不同！\n是否使用导入构件的规程？", "导入数据",
                            System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                        if (System.Windows.Forms.DialogResult.Cancel == nResult)
                            return;
                        if (System.Windows.Forms.DialogResult.Yes == nResult)//点击Yes选择第一个构件的规程
                            bUseFirst = true;
                    }
                }
                if (bUseFirst)
                {
                    PrjView.SetSpec(partDlg.GetSpecificationNum(0));
                }
                HT225Device.ImportSelParts();
                // The first imported part's rounding choices; with no part ticked there is none.
                if (partDlg.GetSpecificationNumCount() > 0)
                {
                    PrjView.SetSpecModify1(HT225Device.getIsGB8170(0));
                    PrjView.SetSpecModify2(HT225Device.getIsCalculatingAfterModifed(0));
                }
                HT225Device.FillProject(MyProject);
                if (partDlg.IsDelAlso)
                {
                    HT225Device.DelSelParts();
                }
            }
            else
            {
                HT225Device.DelSelParts();//当ParDlg界面返回结果不是Okay时，不导入数据并删除构件
            }
            partDlg.partTable.Dispose();
        }//end Import225HTData()
        #endregion

        #region 导入基太尔回弹2.0型设备数据
        /// <summary>
        /// Serves both the standard and SC 2.0 devices; since the SC object is passed in here, its
        /// class derives from BY2012HTDev. Part parameters are read synchronously with no progress
        /// thread, and the dialog rows carry only the label and test time. Ticks are written back
        /// by row index with SetPartParam; OK and other results are handled as in the other
        /// importers, without spec reconciliation.
        /// </summary>
        private void ImportBY2012HTData(DeviceModule.BY2012HTDev by2012ht)
        {
            ImportPartDlg partDlg = new ImportPartDlg(0);
            by2012ht.ImportPartParams();
            for (int i = 0; i < by2012ht.GetPartCount(); i++)
            {
                PART_PARAM par = by2012ht.GetPartParamAt(i);
                // Parts with ID 9999 get no row in the selection table.
                if (par.ID == 9999)
                    continue;
                DataRow newRow = partDlg.partTable.NewRow();
                newRow[0] = false;
                newRow[1] = string.Format("构件:{0:D3}", par.ID);
                newRow[7] = par.testTime;
                partDlg.partTable.Rows.Add(newRow);
            }
            DialogResult result = partDlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Cancel)//如果取消选择就获取不到DataTable参数会导致错误
                return;
            for (int i = 0; i < partDlg.partTable.Rows.Count; i++)
            {
                DataRow row = partDlg.partTable.Rows[i];
                by2012ht.SetPartParam(i, Convert.ToBoolean(row[0]));
            }
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                by2012ht.ImportSelParts();
                if (partDlg.IsDelAlso)
                {
                    by2012ht.DelSelParts();
                }
            }
            else
            {
                by2012ht.DelSelParts();//当ParDlg界面返回结果不是Okay时，不导入数据并删除构件
            }
            partDlg.partTable.Dispose();
        }//end ImportBY2012HTData
        private void ImportPDAData()
        {
        }
        #endregion

        #region 安卓平板仪器导入
        /// <summary>
        /// Callback given to the file dialog so it can have a file removed from the tablet.
        /// </summary>
        public void DeleteAdbFile(string file)
        {
            AndroidDev.DeleteFile(file);
        }
        /// <summary>
        /// Copies the chosen .hta files from the tablet into a temporary folder, converts each
        /// through ImportDataInfor and copies the pictures it lists into the application's Picture
        /// folder, overwriting files of the same name. Errors go up to ImportData_Click; on that
        /// path the temporary folder is left in place, while a normal run deletes it with its
        /// contents.
        /// </summary>
        private void ImportAndroidData()
        {
            try
            {
                // The trailing separator is needed because every path below is built by plain
                // concatenation, as folder + item.
                string folder = Path.Combine(Path.GetTempPath(), "DORTATROData") + Path.DirectorySeparatorChar;
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                string FileInfor = AndroidDev.FindFileInfor();

                if (string.IsNullOrEmpty(FileInfor))
                    throw new Exception("获取设备文件信息失败,没有文件信息！");

                HammerTransmission.FileImportForm fileImportDlg = new HammerTransmission.FileImportForm(FileInfor);
                fileImportDlg.deletefile += DeleteAdbFile;
                DialogResult dlgResult = fileImportDlg.ShowDialog();
                if (DialogResult.OK == dlgResult)
                {
                    foreach (var item in fileImportDlg.m_SelFiles)
                    {
                        // Each file keeps its device name inside the temporary folder, and the
                        // same names are used again for conversion below.
                        AndroidDev.Pull(folder + item, item);
                    }//pull .hta
                     //wait unit .hta pull over
                    Thread.Sleep(1000);
                    //判断回弹数据文件.hta是否传输成功
                    if (!Directory.Exists(folder))
                        throw new Exception("获取设备文件信息失败！");
                    DatabaseControl databaseControl = new DatabaseControl(MyDB);
                    string str = Application.StartupPath + "\\Picture\\";//工程目录路径
                    if (!Directory.Exists(str))//如果工程文件夹不存在 就创建一个
                        Directory.CreateDirectory(str);

                    // The picture names are read from the shared HtaVersion instance right after
                    // each conversion, before the next file is read.
                    foreach (var item in fileImportDlg.m_SelFiles)
                    {
                        ImportDataInfor(folder + item);
                        string[] picNames = VersionModule.HtaVersion.getInstance().getPicNames();
                        foreach (string picName in picNames)
                        {
                            AndroidDev.PullPic(folder + picName, picName);
                            System.IO.File.Copy(folder + picName, str + picName, true);
                        }
                    }
                    
                }
                if(Directory.Exists(folder))
                {
                    DirectoryInfo di = new DirectoryInfo(folder);
                    di.Delete(true);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }//end ImportAndroidData()
        #endregion

        #endregion
        #region 文件导入
        /// <summary>
        /// Lets the user pick several files of the supported types and converts each with
        /// ImportDataInfor; that method returns 0 on every path and shows its own errors, so each
        /// selected file is converted in turn. The working directory captured first is restored in
        /// finally whatever happens.
        /// </summary>
        private void ImportFile_Click(object sender, EventArgs e)
        {
            string currentPath = Directory.GetCurrentDirectory();
            tabControlPanel2.Select();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "支持的文件格式|*.elax;*.ela;*.hta;*.bin|"
                          + "博远回弹工程数据文件|*.elax|"
                          + "旧版本回弹仪数据文件|*.ela|"
                          + "安卓版回弹仪数据文件|*.hta|"
                          + "数据库临时文件|*.bin";
            dlg.RestoreDirectory = true;
            dlg.FilterIndex = 1;
            dlg.Multiselect = true;
            try
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    string[] FileNames = dlg.FileNames;
                    foreach (string item in FileNames)
                    {
                        if (ImportDataInfor(item) != 0)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME).Error(string.Format("import file failed: {0}", ex.Message));
                XtraMessageBox.Show("导入失败", "错误",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            } finally
            {
                Directory.SetCurrentDirectory(currentPath);
            }
        }// end ImportFile_Click
        #endregion
        /// <summary>
        /// Converts one data file into a project. If a project of that name already exists in the
        /// database: when it is the open project the file's parts go into it in memory; when
        /// another user has it open the import stops; otherwise the user chooses to overwrite it
        /// (delete, then insert fresh) or merge into the stored copy. Names not in the database are
        /// inserted as new projects.
        /// </summary>
        public int ImportDataInfor(string FileName)
        {
            SaveForm showDlg = new SaveForm("正在转换，请稍后...");
            // The thread runs VersionThreadRun, which shows the progress dialog modally on that
            // thread; it is started only on the two paths that write to the database, after all
            // prompts, and closed with VersionThreadClose.
            ParameterizedThreadStart ParStart = new ParameterizedThreadStart(VersionThreadRun);
            Thread SaveThread = new Thread(ParStart);
            try
            {
                string strPostFix = null;
                // A match must start within the last four characters (five for .elax). "a.ela"
                // (length 5): ".ela" at 1 > 0, so ela. "a.elax" (length 6): ".ela" at 1 is not >
                // 1, so the test falls through to ".elax", found at 1 > 0.
                if (FileName.LastIndexOf(".bin") > FileName.Length - 5)
                    strPostFix = "bin";
                else if (FileName.LastIndexOf(".hta") > FileName.Length - 5)
                    strPostFix = "hta";
                else if (FileName.LastIndexOf(".ela") > FileName.Length - 5)
                    strPostFix = "ela";
                else if (FileName.LastIndexOf(".elax") > FileName.Length - 6)
                    strPostFix = "elax";

                VersionModule.VersionFactory VersionFactory = new VersionModule.VersionFactory();
                VersionModule.VersionConversion VersionFile = VersionFactory.produce(strPostFix);
                VersionFile.ReadFile(FileName);//先读取数据到结构体
                //如果是ela格式，检查是否存在与数据库相同的，如果是，则选择要导入的构件编号
                if (strPostFix == "ela")
                {
                    VersionModule.ElaVersion ElaFile = (VersionModule.ElaVersion)VersionFile;
                    VersionModule.STRUCTPROJECT StuInfo = new VersionModule.STRUCTPROJECT();
                    string PrjName = FileName.Remove(0, FileName.LastIndexOf("\\") + 1);
                    // The user picks a project record when the file holds more than one or
                    // IsExistPrjName is false; the dialog is seeded with the file name after the
                    // last backslash, and anything but OK ends the import.
                    if (ElaFile.m_arrStuPoj.Count > 1 || !ElaFile.IsExistPrjName())
                    {
                        VerPrjForm VerDlg = new VerPrjForm(PrjName);
                        VerDlg.Init(ElaFile.m_arrStuPoj);
                        DialogResult Vresult = VerDlg.ShowDialog();
                        if (Vresult != System.Windows.Forms.DialogResult.OK)
                            return 0;
                        StuInfo = VerDlg.PrjInfo;
                    }
                    else
                    {
                        StuInfo = ElaFile.m_arrStuPoj[0];
                    }
                    VersionFile.SetStuProject(StuInfo);
                }
                    string strProName = VersionFile.GetProjectName();
                // An empty project name ends the import without a message.
                if (string.IsNullOrEmpty(strProName))
                    return 0;

                CProject NewProject = new CProject();

                DatabaseControl dbControl = new DatabaseControl(this.MyDB);
                bool bExist = false;//判断工程名是否存在于数据库
                bool bOpened = false;
                // CheckProject reports both whether the name is stored and whether it is marked
                // open; the second only matters when it is not the project open here.
                dbControl.CheckProject(strProName, ref bExist, ref bOpened);//检测工程名称是否存在于数据库
                if (bExist)//导入的工程存在于数据库
                {
                    //如果当前打开的工程和导入的工程名称相同，则将数据库中的工程的构件导入当前工程(功能相当于导入相同名称的数据)
                    if (MyProject != null && MyProject.PrjName == strProName)
                    {
                        // On this path the parts are added to the open project in memory and the
                        // views refreshed; no database write happens.
                        VersionFile.FillProject(MyProject);
                        //设置菜单栏
                        UpdataMenu();
                        this.UpdateProject(this.MyProject);
                        return 0;
                }
                else if (bOpened)
                    {
                        ShowTipMessage(strProName, "该工程已被其他用户打开，请先关闭\r\n该工程进行导入！",true);
                    return 0;
                }
                    
                    //选择导入工程是否修改名称
                    DialogResult dlgResult = XtraMessageBox.Show("提示：该工程已存在，请选择是否覆盖！", strProName,
                        System.Windows.Forms.MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Cancel)
                        return 0;
                    if (dlgResult == DialogResult.No)
                    {
                        // No means merge: the stored project is loaded, both it and the converted
                        // project get the stored project's spec, and MergeProject combines them.
                        SaveThread.Start(showDlg);
                        CProject Prj = dbControl.OpenProject(strProName);
                        CSpecification Spec = PrjView.GetSpec(Prj.SpecID);
                        Prj.SetMySpec(Spec);
                        NewProject.SetMySpec(Spec);
                        VersionFile.FillProject(NewProject);//从结构体向工程转换
                        dbControl.MergeProject(Prj, NewProject);
                        VersionThreadClose(SaveThread, showDlg);
                        return 0;
                    }
                    // Yes means overwrite: the stored project is deleted and execution falls
                    // through to the fresh insert below.
                    dbControl.DeleteProject(strProName);
                }
                NewProject.PrjName = strProName;


                //工程ID和数据库的ID对应
                //get的参数是文件中的规程ID，set的参数是工程中的规程
                //set是将数据库的规程ID赋值给工程的SpecficationID,而get是通过文件中的规程ID来获取工程中的规则ID传给工程成为规程ID
                if (strPostFix == "hta")
                    VersionFile.SetSpec(NewProject, new VersionModule.GetSpecDelegate(PrjView.GetSpecification), new VersionModule.GetDefaultSpecDelegate(PrjView.GetDefaultSpec));
                else if (strPostFix == "ela")
                    VersionFile.SetSpec(NewProject, new VersionModule.GetSpecDelegate(PrjView.GetSpecificationFromID), new VersionModule.GetDefaultSpecDelegate(PrjView.GetDefaultSpec));
               VersionFile.SetProjectInfor(NewProject);//把文件转换后的信息赋给NewProject中的工程头部信息
                VersionFile.FillProject(NewProject);

                // DoSave runs before InsertNewProject, as it runs before the database writes in
                // SaveThreadRun.
                NewProject.DoSave();
                SaveThread.Start(showDlg);
                dbControl.InsertNewProject(NewProject);

                VersionThreadClose(SaveThread, showDlg);
                string strFileName = FileName.Remove(0, FileName.LastIndexOf("\\") + 1);
                ShowTipMessage("文件导入", "数据文件\"" + strFileName + "\"转换完成！", true);
                return 0;
            }
            catch (System.Exception ex)
            {
                // The progress dialog is closed only if its thread was started and is still alive;
                // the error is then shown and 0 is still returned.
                if (SaveThread.IsAlive)
                    VersionThreadClose(SaveThread, showDlg);
                MessageBox.Show(ex.Message);
                return 0;
            }
        }//end ImportDataInfor(string FileName)
        #region 设置当前工程
        //设置当前工程并主界面更新数据及显示
        public void SetCurrentProject(CProject project, bool resetChangeFlag)
        {
            // Makes project the open one and shows it: its spec is looked up by SpecID, PrjView is
            // attached and its spec and curve selectors set, results recalculated, then every view
            // refreshed through UpdateProject. IsOpeningPrj is true only while PrjView is attached
            // and its selectors change.
            MyProject = project;
            CSpecification Spec = PrjView.GetSpec(MyProject.SpecID);
            PrjView.IsOpeningPrj = true;
            PrjView.Attach(MyProject);
            MyProject.SetMySpec(Spec);

            PrjView.SpecSel.SelectedIndex = PrjView.GetSpecIndex(Spec);
            // A curve index outside the spec's curves falls back to 0: index 4 with a three-curve
            // spec becomes 0, as does -1.
            if (PrjView.SpecCurve.SelectedIndex < 0 ||
                PrjView.SpecCurve.SelectedIndex >= Spec.GetCurveCount())
                PrjView.SpecCurve.SelectedIndex = 0;

            MyProject.CalProjectResult();
            PrjView.IsOpeningPrj = false;
                UpdateProject(MyProject);
            PrjView.ShowTag = (int)ProjectForm.SHOWMODE.OLDMODE;
            PrjView.UpdateShow();
            tabControl1.Show();
            tabControl1.SelectedTabPage = tabControlPanel1;

                // true for a normally opened file; RestoreCrashProject passes false so the
                // restored data stays marked modified and DoClosePrj still offers to save it.
                if (resetChangeFlag)
                {
                    MyProject.setIsModifyFalse();
                }

            UpdateMainFormTitle();
        }
        #endregion

        /// <summary>
        /// 恢复崩溃的项目
        /// </summary>
        /// <param name="filePath"></param>
        public void RestoreCrashProject(string filePath)
        {
            // Reopens a project from a crash file. If its name already exists in the database the
            // stored creation date is copied, so SaveThreadRun can delete and re-create that
            // record with the original date; IsNewPrj is true only for names not in the database,
            // and the name field is locked for existing ones. The crash file is deleted in finally
            // whether or not the restore worked.
            Logger log = Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME);
            log.Info("restore crash project");
            // 读取项目文件
            try
            {
                VersionModule.BinVersion versionNew = new VersionModule.BinVersion();
                versionNew.ReadFile(filePath);
                versionNew.AssignPartsToPrj();
                string prjName = versionNew.GetProjectName();
                log.Info(string.Format("project name{0}", prjName));
                if (string.IsNullOrEmpty(prjName))
                {
                    log.Error("invalid project name");
                    throw new Exception("无效的工程名称");
                }
                bool bExist = false;
                bool bOpened = false;
                DatabaseControl dbControl = new DatabaseControl(this.MyDB);
                dbControl.CheckProject(prjName, ref bExist, ref bOpened);
                log.Error(bExist ? "project exists in database" : "project is not exists in database");

                if (bExist)
                {
                    CProject prj = new CProject();
                    string strMsg = "";
                    MyDB.OpenProject(prjName, prj, ref strMsg);
                    versionNew.MyPrj.CreateDate = prj.CreateDate;
                }

                versionNew.MyPrj.IsRestoredFromCrash = true;
                versionNew.MyPrj.IsNewPrj = !bExist;
                SetCurrentProject(versionNew.MyPrj, false);
                PrjView.SetPrjNameReadOnly(bExist);
                log.Info("restore crash project success");
            }
            catch (Exception ex)
            {
                log.Error(string.Format("restore crash project failed: {0}", ex.Message));

                MessageBox.Show("恢复工程数据失败！");
            } finally
            {
                try
                {
                    log.Info("delete crash project file");
                    File.Delete(filePath);
                } catch (Exception ex)
                {
                    log.Error(string.Format("delete crash project file failed: {0}", ex.Message));
                }
            }
        }


        /// <summary>
        /// Written by SaveThreadRun on its thread and read by SavePrj_Click after the progress
        /// dialog closes; the dialog closing is what orders the write before the read.
        /// </summary>
        private string strSaveTag = null;
         /// <summary>
         /// Thread body for ImportDataInfor's progress display: ShowDialog blocks this thread until
         /// VersionThreadClose closes the dialog.
         /// </summary>
         void VersionThreadRun(object dlg)
        {
            ((SaveForm)(dlg)).ShowDialog();
        }
        #region 关闭转换状态框
        /// <summary>
        /// Closes the conversion dialog through this form's Invoke, which waits until the close has
        /// run on the UI thread.
        /// </summary>
        void VersionThreadClose(Thread SaveThread, object dlg)
        {
            this.Invoke((EventHandler)delegate
            {
                ((SaveForm)(dlg)).Close();
            });
        }
        #endregion

        /// <summary>
        /// EF is re-initialised before each export; the completion message appears only when the
        /// export dialog returns OK.
        /// </summary>
        private void ExportFile_Click(object sender, EventArgs e)
        {
            EF.Init();
            ExportFileForm exportForm = new ExportFileForm(EF,MyProject);
            if (DialogResult.OK == exportForm.ShowDialog())
            {
                MessageBox.Show("文件导出完成！");
            }
        }
        #region 仪器导入消息提示处理
        /// <summary>
        /// IsInvoke true posts the work with BeginInvoke so callers on other threads can use it;
        /// that path also refreshes the part, batch, report and print views when the caption is
        /// exactly "导入构件". IsInvoke false shows the alert directly and must be called on the UI
        /// thread.
        /// </summary>
        public void ShowTipMessage(string caption, string text, bool IsInvoke)
        {
            AlertInfo info = new AlertInfo(caption, text);
            if (IsInvoke)
            {
                this.BeginInvoke((EventHandler)delegate
                {
                    TipBox.Show(null, info);
                    if (caption =="导入构件")
                    {
                        PartView.UpdateTree();
                        BatchView.UpdateTree();
                        ReportView.UpdateTree();
                        PrintView.UpdateGridControl();
                    }
                });
            }
            else
                TipBox.Show(null, caption, text);
        }//end ShowTipMessage(string caption, string text, bool IsInvoke)
        #endregion
        #region 更新工具条
        /// <summary>
        /// Only the exact text "未连接" switches to the disconnected layout (connect shown, disconnect
        /// and import off); any other status text counts as connected. Both branches are posted
        /// with BeginInvoke so other threads can call it.
        /// </summary>
        public void UpdateTool(string text)
        {
            if (text == "未连接")
            {
                this.BeginInvoke((EventHandler)delegate
                {
                    ConnectDev.Enabled = true;
                    DisConnectDev.Enabled = false;
                    ImportData.Enabled = false;
                    ConnectDev.Visible = true;
                    DisConnectDev.Visible = false;

                });
            }
            else
            {
                this.BeginInvoke((EventHandler)delegate
                {
                    ConnectDev.Enabled = false;
                    DisConnectDev.Enabled = true;
                    ImportData.Enabled = true;
                    ConnectDev.Visible = false;
                    DisConnectDev.Visible = true;
                });
            }
         }//end UpdateTool(string text)
        #endregion
        
        /// <summary>
        /// Does nothing without a project. Otherwise all three delete buttons are cleared and at
        /// most one is re-enabled: the one for the selected page, when that page has at least one
        /// item, whose view is refreshed in the same step. The print page is refreshed whenever it
        /// is selected.
        /// </summary>
        private void tabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (MyProject == null)
                return;
            DelPart.Enabled = false;
            DelBatch.Enabled = false;
            DelReport.Enabled = false;
            if (e.Page == tabControlPanel2 && MyProject.PartCount > 0)
            {
                PartView.UpdatePartEditors();
                PartView.UpdatePartListGrid();
                DelPart.Enabled = true;
            }
            else if (e.Page == tabControlPanel3 && MyProject.BatchCount > 0)
            {
                DelBatch.Enabled = true;
                BatchView.UpdateBatchEditors();
                BatchView.UpdateBatchList();
            }
            else if (e.Page == tabControlPanel4 && MyProject.ReportCount > 0)
            {
                DelReport.Enabled = true;
                ReportView.Update();
            }
            else if (e.Page == tabControlPanel5)
            {
                 PrintView.UpdateGridControl();
            }
        }//end tabControl1_SelectedPageChanged(object sender, EventArgs e)
        //更新菜单栏
        public void UpdateMenuEnable(int index, bool enable)
        {
            // Called by the child views; the index order here is part 0, report 1, batch 2, unlike
            // UpdateTabPage's part, batch, report order.
            switch (index)
            {
                case 0://构件
                    DelPart.Enabled = enable;
                    break;
                case 1://报告
                    DelReport.Enabled = enable;
                    break;
                case 2://批量
                    DelBatch.Enabled = enable;
                    break;
            }
        }
        //增补数据菜单栏
        public void UpdataMenu()
        {
            // Only enables a delete button for the current page when it has items; it never
            // disables one. MyProject is read without a check, so callers invoke it only with a
            // project open.
            if (tabControl1.SelectedTabPage == tabControlPanel2 && MyProject.PartCount > 0)
                DelPart.Enabled = true;
            else if (tabControl1.SelectedTabPage == tabControlPanel3 && MyProject.BatchCount > 0)
                DelBatch.Enabled = true;
            else if (tabControl1.SelectedTabPage == tabControlPanel4 && MyProject.ReportCount > 0)
                DelReport.Enabled = true;
        }
        //构件分组
        public DialogResult MovePart(CPartData partdata)
        {
            // Callback from PartView for moving one part into another stored project. The target
            // is opened from the database and given its own spec before AddPartToProject runs; the
            // dialog result is returned so the caller knows whether the move happened, and
            // exceptions are passed on to it.
            try
            {
                MovePartDataForm DlgMove = new MovePartDataForm();
                DlgMove.MyDB = MyDB;
                DlgMove.OpenPrjName = MyProject.PrjName;
                DialogResult result = DlgMove.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    DatabaseControl dbControl = new DatabaseControl(MyDB);
                    CProject TargetProject = dbControl.OpenProject(DlgMove.ProjectName);
                    CSpecification Spec = PrjView.GetSpec(TargetProject.SpecID);
                    TargetProject.SetMySpec(Spec);
                    // AddPart gives the part the target's next ID; it gets its own ID back, by
                    // which the caller deletes it from the open project.
                    string partID = partdata.PartID;
                    dbControl.AddPartToProject(TargetProject, partdata);
                    partdata.PartID = partID;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
