/*
 * Hosts the main window. The constructor creates the database and gets one instance of each
 * instrument driver. It embeds the data-processing, instrument-settings, statistics and
 * system-settings forms as child forms in four tab pages, and wires the driver events to those
 * forms and to the status bar. On load it attaches the database to the child forms and hides tabs
 * according to the current account's rights. WndProc disconnects the instrument through the data
 * form when a matching device is removed, and opens a project when a copy-data message carries an
 * .elax path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Fenvavo.Utils;
using DataBaseModule;

namespace MainApp
{
    /// <summary>
    /// 主程序窗体
    /// </summary>
    public class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region 成员定义
        /// <summary>
        /// 历史数据窗口
        /// </summary>
        public DataForm ProcessDataForm { get; private set; }          //历史数据处理窗口  
        SetForm SystemSetForm = null;               //系统设定窗口
        DeviceSetForm DevSetForm = null;            //仪器设置窗口
        StaticForm StaticView = null;                 //统计

        /// <summary>
        /// Each driver field holds the object returned by its getInstance call. The same references
        /// are handed to DataForm and DeviceSetForm, so all three forms work on one set of driver
        /// objects.
        /// </summary>
        DeviceModule.BY2002HTDev BY2002HT = null;    //2002型设备处理Port
        DeviceModule.BY2012HTDev BY2012HT = null;    //2012型设备处理Port

        DeviceModule.BY2012HTDevSC BY2012HTSC = null;//水泥检测

        DeviceModule.CBY2012HTPDev PDA = null;//硬盘 2012

        DeviceModule.CAdbDevice AndroidDev = null;//ADB连接
        DeviceModule.C550HTDevice HT550Device = null;//550串口

        DeviceModule.C225HTDevice HT225Device { get; set; }

        /// <summary>
        /// Created in the constructor and exposed through Access, but the child forms receive it
        /// only when Load runs, not at construction.
        /// </summary>
        Database MyDB = null;  //数据库指针

        public Database Access
        {
            get { return MyDB; }
        }

        #endregion

        #region 界面初始化
        public MainForm()
        {
            InitializeComponent();

            this.Text = "博远回弹仪数据处理软件";
            this.Icon = global::MainApp.Properties.Resources.app;

            // Sets the skin for the whole application before the child forms are created;
            // xtraTabControl1 opts out with its own LookAndFeel.
            string strSkin = "Office 2007 Blue";
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = strSkin;

            MyDB = new Database();

            
            BY2002HT = DeviceModule.BY2002HTDev.getInstance();
            BY2012HT = DeviceModule.BY2012HTDev.getInstance();
            // Reading this.Handle in the constructor forces the window handle to be created here.
            // The four drivers registered with it are the same four whose CheckVidPid runs on
            // device removal in WndProc.
            BY2012HT.RegisterToWindow(this.Handle);
            BY2012HTSC = DeviceModule.BY2012HTDevSC.getInstance();
            BY2012HTSC.RegisterToWindow(this.Handle);
            PDA = DeviceModule.CBY2012HTPDev.getInstance();
            AndroidDev = DeviceModule.CAdbDevice.getInstance();
            HT550Device = DeviceModule.C550HTDevice.getInstance();
            HT550Device.RegisterToWindow(this.Handle);

            HT225Device = DeviceModule.C225HTDevice.getInstance();
            HT225Device.RegisterToWindow(this.Handle);

            // Every driver's connect-state event feeds status bar slot 2. The same events get
            // further handlers for DataForm and DeviceSetForm below, so one state change updates
            // all three, in subscription order.
            BY2002HT.UpdateConnectState += UpdateStatusDev;
            BY2012HTSC.UpdateConnectState += UpdateStatusDev;
            BY2012HT.UpdateConnectState += UpdateStatusDev;
            PDA.UpdateConnectState += UpdateStatusDev;
            AndroidDev.UpdateConnectState += UpdateStatusDev;
            HT550Device.UpdateConnectState += UpdateStatusDev;
            HT225Device.UpdateConnectState += UpdateStatusDev;

            ProcessDataForm = new DataForm();
            // A Form must have TopLevel false before it can be added as a child control; WinForms
            // throws when a top-level form is added to Controls.
            ProcessDataForm.TopLevel = false;//重要参数
            ProcessDataForm.Visible = true;
            ProcessDataForm.Dock = DockStyle.Fill;

            ProcessDataForm.Parent = xtraTabPage1;
            xtraTabPage1.Controls.Add(ProcessDataForm);
            ProcessDataForm.Size = xtraTabPage1.Size;

            // Project changes reported by DataForm go to status bar slot 1.
            ProcessDataForm.updateStaPrj += UpdateStatusProcect;

            // The subscriptions below read the drivers back through DataForm's properties, so
            // these assignments must come first.
            ProcessDataForm.BY2002HT = BY2002HT;
            ProcessDataForm.BY2012HT = BY2012HT;
            ProcessDataForm.BY2012HTSC = BY2012HTSC;
            ProcessDataForm.PDA = PDA;
            ProcessDataForm.AndroidDev = AndroidDev;
            ProcessDataForm.HT550Device = HT550Device;
            ProcessDataForm.HT225Device = HT225Device;

            ProcessDataForm.BY2002HT.ShowTip += ProcessDataForm.ShowTipMessage;
            ProcessDataForm.BY2002HT.UpdateConnectState += ProcessDataForm.UpdateTool;
            ProcessDataForm.BY2012HT.ShowTip += ProcessDataForm.ShowTipMessage;
            ProcessDataForm.BY2012HT.UpdateConnectState += ProcessDataForm.UpdateTool;
            ProcessDataForm.BY2012HTSC.ShowTip += ProcessDataForm.ShowTipMessage;
            ProcessDataForm.BY2012HTSC.UpdateConnectState += ProcessDataForm.UpdateTool;
            ProcessDataForm.PDA.ShowTip += ProcessDataForm.ShowTipMessage;
            ProcessDataForm.PDA.UpdateConnectState += ProcessDataForm.UpdateTool;
            ProcessDataForm.AndroidDev.ShowTip += ProcessDataForm.ShowTipMessage;
            ProcessDataForm.AndroidDev.UpdateConnectState += ProcessDataForm.UpdateTool;
            ProcessDataForm.HT550Device.ShowTip += ProcessDataForm.ShowTipMessage;
            ProcessDataForm.HT550Device.UpdateConnectState += ProcessDataForm.UpdateTool;
            ProcessDataForm.HT225Device.ShowTip += ProcessDataForm.ShowTipMessage;
            ProcessDataForm.HT225Device.UpdateConnectState += ProcessDataForm.UpdateTool;

            SystemSetForm = new SetForm();
            SystemSetForm.TopLevel = false;//重要参数
            SystemSetForm.Visible = true;
            SystemSetForm.Dock = DockStyle.Fill;

            SystemSetForm.Parent = xtraTabPage4;
            xtraTabPage4.Controls.Add(SystemSetForm);
            SystemSetForm.Size = xtraTabPage4.Size;
            // updatePer forwards to DataForm.UpdatePerson. ExitApp calls Close, so an exit
            // requested from system settings still passes the FormClosing confirmation.
            SystemSetForm.updatePer += UpdatePerson;
            SystemSetForm.ExitApp += ExitApp;

            DevSetForm = new DeviceSetForm();
            DevSetForm.TopLevel = false;//重要参数
            DevSetForm.Visible = true;
            DevSetForm.Dock = DockStyle.Fill;

            DevSetForm.Parent = xtraTabPage2;
            xtraTabPage2.Controls.Add(DevSetForm);
            DevSetForm.Size = xtraTabPage2.Size;

            DevSetForm.BY2002HT = BY2002HT;
            DevSetForm.BY2012HT = BY2012HT;
            DevSetForm.BY2012HTSC = BY2012HTSC;
            DevSetForm.PDA = PDA;
            DevSetForm.AndroidDev = AndroidDev;
            DevSetForm.HT550Device = HT550Device;
            DevSetForm.HT225Device = HT225Device;

            DevSetForm.BY2002HT.UpdateConnectState += DevSetForm.UpdateTool;
            // Only the 2002 driver reports curve info to the settings form.
            DevSetForm.BY2002HT.UpdateCurveInfo += DevSetForm.UpdateCurve;
            DevSetForm.BY2012HT.UpdateConnectState += DevSetForm.UpdateTool;
            DevSetForm.BY2012HTSC.UpdateConnectState += DevSetForm.UpdateTool;
            DevSetForm.PDA.UpdateConnectState += DevSetForm.UpdateTool;
            DevSetForm.AndroidDev.UpdateConnectState += DevSetForm.UpdateTool;
            DevSetForm.HT550Device.UpdateConnectState += DevSetForm.UpdateTool;
            DevSetForm.HT225Device.UpdateConnectState += DevSetForm.UpdateTool;

            StaticView = new StaticForm();
            StaticView.TopLevel = false;//重要参数
            StaticView.Visible = true;
            StaticView.Dock = DockStyle.Fill;

            StaticView.Parent = xtraTabPage3;
            // Unlike the other three child forms, its size is not copied from the tab page here;
            // it relies on Dock.Fill and MainForm_SizeChanged.
            xtraTabPage3.Controls.Add(StaticView);

            // KeyPreview lets the form see key events before the focused child control, so the
            // Ctrl+Shift+F12 shortcut works on any tab.
            this.KeyPreview = true;
            this.KeyUp += new KeyEventHandler(MainForm_KeyUp);
        }
        
        void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            //CTRL+SHIFT+F12显示控制台
            if (e.Control && e.Shift && e.KeyCode == Keys.F12)
            {
                Misc.CreateConsole();
                // Marks the key as handled so the focused control does not also process it.
                e.Handled = true;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // DeviceSetForm is the only child form that gets no database.
            ProcessDataForm.Attach(MyDB);
            StaticView.Attach(MyDB);
            SystemSetForm.Attach(MyDB);

            //仪器设置权限
            if (!DataModule.Account.IsAdmin && !DataModule.Account.GetOperation(3))
            {
                xtraTabPage2.PageVisible = false;
            }

            //统计权限
            if (!DataModule.Account.IsAdmin && !DataModule.Account.GetOperation(0))
            {
                xtraTabPage3.PageVisible = false;
            }

            // Runs after Attach so both forms have the database; the DataForm.UpdatePerson call is
            // the same one SystemSetForm triggers through updatePer.
            ProcessDataForm.InitOperateEffective();
            SystemSetForm.InitOperateEffective();

            ProcessDataForm.UpdatePerson();
        }

        //窗口大小变化
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Each child form is resized to the selected page's size. The checks stop at the first
            // form not yet created, so every form after it is skipped as well.
            if (ProcessDataForm == null)
                return;
            ProcessDataForm.Size = xtraTabControl1.SelectedTabPage.Size;
            if (SystemSetForm == null)
                return;
            SystemSetForm.Size = xtraTabControl1.SelectedTabPage.Size;
            if (DevSetForm == null)
                return;
            DevSetForm.Size = xtraTabControl1.SelectedTabPage.Size;
            if (StaticView == null)
                return;
            StaticView.Size = xtraTabControl1.SelectedTabPage.Size;
        }

        #endregion

        #region 状态栏更新
        /// <summary>
        /// Slot 0 is the user item, 1 the project and 2 the connection state; any other index is
        /// ignored.
        /// </summary>
        public void SetStatusString(int nIndex, string strText)
        {
            switch (nIndex)
            {
                case 0:
                    status_Name.Caption = strText;
                    break;
                case 1:
                    status_Project.Caption = strText;
                    break;
                case 2:
                    status_Device.Caption = strText;
                    break;
            }
        }
        ///<summary>
        ///工程
        ///</summary>
        ///<param name="text">Description</param>
        public void UpdateStatusProcect(string text)
        {
            // For example, "P1" makes the project item show the prefix followed by P1.
            SetStatusString(1, "当前工程:" + text);
        }
        ///<summary>
        ///设备
        ///</summary>
        ///<param name="text">Description</param>
        public void UpdateStatusDev(string text)
        {
            SetStatusString(2, "联机状态:" + text);
        }
        public void UpdatePerson()
        {
            if (ProcessDataForm != null)
                ProcessDataForm.UpdatePerson();
        }

        #endregion

        #region 窗体关闭事件
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No sets Cancel and the window stays open.
            DialogResult Flag = DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否退出？",
                                           "退出确认",
                                         MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question);
            if (Flag == DialogResult.Yes)
            {
                // Closes the embedded data form first, then kills the helper process.
                ProcessDataForm.Close();
                //关闭adb进程
                CloseProcessesByName("byadb");
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 关闭进程
        /// </summary>
        /// <param name="processname">进程名称</param>
        public void CloseProcessesByName(string processname)
        {
            // Only the first matching process is killed; if none match, nothing is killed. The 500
            // ms sleep always runs, on the UI thread, during closing.
            Process[] pro;
            pro = Process.GetProcessesByName(processname);
            if (pro.Length > 0)
            {
                pro[0].Kill();
            }
            System.Threading.Thread.Sleep(500);
        }
        public void ExitApp()
        {
            this.Close();
        }
        #endregion

        #region 消息控制
        //Constant value was found in the "windows.h" header file.
        const int WM_DEVICECHANGE = 0x0219;//see msdn site
        /// <summary>
        /// wParam values of WM_DEVICECHANGE: arrival is ignored and only removal is handled.
        /// </summary>
        const int DBT_DEVICEARRIVAL = 0x8000;
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        const int DBCC_NAME_LENGTH = 255;
        const int DBT_DEVTYP_DEVICEINTERFACE = 0x00000005;

        /// <summary>
        /// Sequential layout mirrors the native structure so PtrToStructure can fill it from
        /// LParam. dbcc_name is an inline buffer of DBCC_NAME_LENGTH characters, and CharSet.Auto
        /// picks Unicode on Windows NT systems.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential,
        CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = DBCC_NAME_LENGTH)]
            public String dbcc_name;
        }
        /// <summary>
        /// Intercepts device-change and copy-data messages before WinForms sees them. Copy-data
        /// messages return without reaching the base.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            switch (message.Msg)
            {
                case WM_DEVICECHANGE:
                    int nEventType = message.WParam.ToInt32();
                    switch (nEventType)
                    {
                        case DBT_DEVICEARRIVAL:
                            break;
                        case DBT_DEVICEREMOVECOMPLETE:
                            if (message.LParam == IntPtr.Zero
                                || System.Runtime.InteropServices.Marshal.ReadInt32(message.LParam, 4) != DBT_DEVTYP_DEVICEINTERFACE)
                                break;
                            DEV_BROADCAST_DEVICEINTERFACE DevInter = new DEV_BROADCAST_DEVICEINTERFACE();
                            // Fills the existing DevInter instance from the broadcast pointed to
                            // by LParam.
                            System.Runtime.InteropServices.Marshal.PtrToStructure(message.LParam, DevInter);

                            // The device name is tested against four number pairs, one per driver.
                            // On any match, DataForm's disconnect button handler runs with null
                            // sender and arguments. Removal of any other device leaves the
                            // connection untouched.
                            if (BY2012HT.CheckVidPid(0x0680, 0x0111, DevInter.dbcc_name.ToString())
                                || HT550Device.CheckVidPid(0x0680, 0x0170, DevInter.dbcc_name.ToString())
                                || HT225Device.CheckVidPid(0x0680, 0x0180, DevInter.dbcc_name.ToString())
                                || BY2012HTSC.CheckVidPid(0x0680, 0x0112, DevInter.dbcc_name.ToString()))
                            {
                                ProcessDataForm.DisConnectDev_Click(null, null);
                            }

                            break;
                        default:
                            break;
                    }
                    break;
                // ReadCopyDataMessage extracts a type and text. Only type 1 naming an existing
                // file whose extension is .elax, compared in lower case, opens a project. For
                // example, "P.ELAX" qualifies, while "P.txt" or a missing file is ignored.
                case CopyData.WM_COPYDATA:
          
                    int ntype;
                    string strtxt;
                    if (CopyData.ReadCopyDataMessage(message, out ntype, out strtxt) == true)
                    {
                        if (ntype == 1)
                        {
                            if (System.IO.File.Exists(strtxt) && System.IO.Path.GetExtension(strtxt).ToLower().Equals(".elax"))
                            {
                                if (ProcessDataForm != null)
                                {
                                    ProcessDataForm.OpenProjectByFile(strtxt);
                                }
                            }
                        }
                    }
                    
                    // Copy-data messages never reach base.WndProc, whether or not the read
                    // succeeded.
                    return;
                default:
                    break;
            }
            // Device-change and all other messages continue to the default handling.
            base.WndProc(ref message);
        }
        #endregion

        #region 界面布局
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem status_Note;
        private DevExpress.XtraBars.BarStaticItem status_Name;
        private DevExpress.XtraBars.BarStaticItem status_Project;
        private DevExpress.XtraBars.BarStaticItem status_Device;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bottom status bar with the note, project, device and a right-aligned user
        /// item, matching the slots SetStatusString writes. It then builds the four tab pages the
        /// child forms are placed into, and finally wires the load, resize and closing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.status_Note = new DevExpress.XtraBars.BarStaticItem();
            this.status_Project = new DevExpress.XtraBars.BarStaticItem();
            this.status_Device = new DevExpress.XtraBars.BarStaticItem();
            this.status_Name = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.status_Note,
            this.status_Name,
            this.status_Project,
            this.status_Device,
            this.barStaticItem1});
            this.barManager1.MaxItemId = 7;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.status_Note),
            new DevExpress.XtraBars.LinkPersistInfo(this.status_Project),
            new DevExpress.XtraBars.LinkPersistInfo(this.status_Device),
            new DevExpress.XtraBars.LinkPersistInfo(this.status_Name),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // status_Note
            // 
            this.status_Note.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.status_Note.Appearance.Options.UseFont = true;
            this.status_Note.Caption = "欢迎您使用博远科技产品 技术支持:400-000-0000";
            this.status_Note.Id = 1;
            this.status_Note.Name = "status_Note";
            this.status_Note.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // status_Project
            // 
            this.status_Project.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.status_Project.Appearance.Options.UseFont = true;
            this.status_Project.Caption = "当前工程:";
            this.status_Project.Id = 3;
            this.status_Project.Name = "status_Project";
            this.status_Project.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // status_Device
            // 
            this.status_Device.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.status_Device.Appearance.Options.UseFont = true;
            this.status_Device.Caption = "联机状态：未连接";
            this.status_Device.Id = 4;
            this.status_Device.Name = "status_Device";
            this.status_Device.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // status_Name
            // 
            this.status_Name.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.status_Name.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.status_Name.Appearance.Options.UseFont = true;
            this.status_Name.Caption = "当前用户：张三";
            this.status_Name.Id = 2;
            this.status_Name.Name = "status_Name";
            this.status_Name.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "   ";
            this.barStaticItem1.Id = 6;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.BackColor = System.Drawing.Color.Transparent;
            this.xtraTabControl1.AppearancePage.Header.BackColor2 = System.Drawing.Color.Transparent;
            this.xtraTabControl1.AppearancePage.Header.BorderColor = System.Drawing.Color.Transparent;
            this.xtraTabControl1.AppearancePage.Header.Options.UseBackColor = true;
            this.xtraTabControl1.AppearancePage.Header.Options.UseBorderColor = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.LookAndFeel.SkinName = "Blue";
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.ShowToolTips = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.Size = new System.Drawing.Size(642, 362);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.HeaderActive.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.xtraTabPage1.Appearance.HeaderActive.BackColor2 = System.Drawing.Color.Navy;
            this.xtraTabPage1.Appearance.HeaderActive.BorderColor = System.Drawing.Color.Red;
            this.xtraTabPage1.Appearance.HeaderActive.Options.UseBackColor = true;
            this.xtraTabPage1.Appearance.HeaderActive.Options.UseBorderColor = true;
            this.xtraTabPage1.Appearance.HeaderHotTracked.BackColor = System.Drawing.Color.White;
            this.xtraTabPage1.Appearance.HeaderHotTracked.BackColor2 = System.Drawing.Color.White;
            this.xtraTabPage1.Appearance.HeaderHotTracked.Options.UseBackColor = true;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(635, 333);
            this.xtraTabPage1.Text = " 数据处理 ";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(635, 333);
            this.xtraTabPage2.Text = "仪器设置";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(635, 333);
            this.xtraTabPage3.Text = "历史统计";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(635, 333);
            this.xtraTabPage4.Text = "系统设置";
            // 
            // MainForm
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(642, 389);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainForm";
            this.Text = "博远回弹仪数据处理软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
