using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VersionModule;
using Fenvavo.Utils;

namespace MainApp
{
    static class Program
    {
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage( HandleRef hwnd, int msg, IntPtr wparam, IntPtr lparam );
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr handle);
        [DllImport("User32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr handle, int nCmdShow);
        [DllImport("User32.dll", EntryPoint = "IsIconic")]
        private static extern bool IsIconic(IntPtr handle);
        private const int SW_RESTORE = 9;

        [DllImport("bugreport.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool BugReport_SetupW(string platform, string productName, string version, string build);

        [DllImport("bugreport.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool BugReport_AddMessageW(string name, string message);

        [STAThread]
        static void Main()
        {
            bool createdNew;
            _processMutex = new Mutex(true, @"DA9C10B4-CC34-4A8B-AE31-80465B646352", out createdNew);
            if (!createdNew)
            {
                int selfId = Process.GetCurrentProcess().Id;
                Process[] current = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Where(p => p.Id != selfId).ToArray();
                if (current.Length == 0)
                {
                    return;
                }

                // 处理正在运行中的进程
                Process instance = current[0];
                IntPtr mainWindowHandle = instance.MainWindowHandle;
                IntPtr hWnd = Window.FindWindow(name => name.StartsWith("博远回弹仪数据处理软件文件版"));
                if (hWnd == IntPtr.Zero)
                {
                    hWnd = mainWindowHandle;
                }

                if (hWnd == IntPtr.Zero)
                {
                    return;
                }

                if (IsIconic(hWnd)) // 判断窗口是否最小化
                {
                    ShowWindow(hWnd, SW_RESTORE);//显示窗口
                }

                SetForegroundWindow(hWnd);
            }
            else
            { 
#if !_DESIGN_
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

                //注册异常捕获
                //异常退出的话 则保存bin文件
                System.AppDomain.CurrentDomain.UnhandledException += (sender, e) => OnUnhandledException(e.ExceptionObject as Exception);

#endif
                var buildVersion = string.Join(".", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.').Take(3).ToArray());

                var productName = "BRIVENO";
                BugReport_SetupW("Win_WinForm", productName, buildVersion, Properties.Resources.BuildNumber);

                Localizer.Active = new MyMessageBox();
                // must be register
                BonusSkins.Register();
                DevExpress.Skins.SkinManager.EnableFormSkins();

                AppContext = new MyContext();
                Application.Run(AppContext);
            }
        }

        public static MyContext AppContext
        {
            get; private set;
        }

        private static void OnUnhandledException( Exception e )
        {
            if( AppContext != null && AppContext.PrimaryForm != null && AppContext.PrimaryForm.ProcessDataForm != null ) {
                var project = AppContext.PrimaryForm.ProcessDataForm.MyProject;
                if( project != null ) {
                    try {
                        string path = AppEnv.ResolveDataPath("CrashProject.bin");
                        var fmt = new ExportFormat();
                        fmt.Attach(project);
                        fmt.OutPutBYDataBaseFormat(path);
                    }
                    catch( Exception fe ) {
                        var logger = Log.GetDefaultLogger();
                        logger.Error( string.Format("save crash project failed: {0}", fe.Message) );
                    }
                }
            }

            try
            {
                var logger = Log.GetDefaultLogger();
                logger.Fatal( string.Format("unhandled exception: {0}\n{1}", e.Message, e.StackTrace) );
                Log.WaitForWriteComplete();
            }
            catch (Exception ) { }

            if (e == null)
            {
                return;
            }

            BugReport_AddMessageW("DotNetExceptionMessage", e.Message);
            BugReport_AddMessageW("DotNetExceptionStackTrace", e.StackTrace);
            if (e.InnerException != null)
            {
                BugReport_AddMessageW("DotNetInnerExceptionMessage", e.InnerException.Message);
                BugReport_AddMessageW("DotNetInnerExceptionStackTrace", e.InnerException.StackTrace);
            }
        }
        public static Mutex _processMutex;
    }
}
