/*
 * Tracks, through one shared object, whether the rebound hammer's handheld unit is plugged in as a
 * removable drive, and where its data folder is. Connect scans the drives and reads the unit's
 * info file through CBY2012HTPInfoFile.LoadFromFile. It stores the folder in Path and reports the
 * result through the UpdateConnectState and ShowTip delegates. DisConnect clears the state through
 * the IsConnected setter. SendCurve copies a chosen curve file into the folder's ExtraCurve
 * subfolder, so Connect must have set Path first. Both delegates are called without a null check,
 * so they must be assigned before Connect or DisConnect runs.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DataModule;

namespace DeviceModule
{
    public class CBY2012HTPDev
    {
        /// <summary>
        /// 设备是否连接
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// 设备是否连接
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
            // Only a false value triggers the "not connected" status and the disconnect tip.
            // Connect writes the backing field directly, so a successful connection never passes
            // through here.
            set
            {
                _isConnected = value;
                if (!_isConnected)
                {
                    UpdateConnectState("未连接");
                    this.ShowTip("回弹仪断开联机", "", true);
                }
            }
        }
        /// <summary>
        /// 回弹仪路径
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 工程
        /// </summary>
        private CProject project = null;

        /// <summary>
        /// Callers pass true as IsInvoke for connection-state tips and false for the exception tip
        /// shown from Connect's catch block.
        /// </summary>
        public delegate void ShowMessage(string caption, string text, bool IsInvoke);
        public ShowMessage ShowTip;
        //委托回调函数，用来在主线程里面显示联机状态。用Invoke调用方式，避免跨线程问题
        public delegate void UpdateStatus(string text);
        public UpdateStatus UpdateConnectState;
        private static object syncRoot = new object();
        /// <summary>
        /// The volatile field works with the double-checked lock in getInstance. A thread that sees
        /// a non-null value also sees a fully constructed object.
        /// </summary>
        private static volatile CBY2012HTPDev instance;


        // The constructor is private
        private CBY2012HTPDev()
        {
            Init();
        }

        /// <summary>
        /// The first null test avoids taking the lock once the instance exists. The second test,
        /// inside the lock, stops two threads that both passed the first test from each building an
        /// instance.
        /// </summary>
        public static CBY2012HTPDev getInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new CBY2012HTPDev();
                }
            }

            return instance;
        }

        private void Init()
        {
            this._isConnected = false;
            project = null;
        }

        /// <summary>
        /// 绑定到工程
        /// </summary>
        /// <param name="project"></param>
        public void Attach(CProject project)
        {
            this.project = project;
        }

        /// <summary>
        /// 连接回弹仪PDA
        /// </summary>
        public bool Connect()
        {
            this._isConnected = false;
            try
            {
                // Drive names end with a backslash, so for drive "E:\" the folder path becomes
                // "E:\BY2012HT" and the info file path becomes "E:\BY2012HT\BY2012HTP_INFO.cfg".
                DriveInfo[] dirverList = DriveInfo.GetDrives();
                foreach (DriveInfo tempHardDiskDriver in dirverList)
                {
                    //获取当前系统中所有可移动磁盘
                    if (tempHardDiskDriver.DriveType == DriveType.Removable)
                    {
                        //是否存在所要找的文件夹
                        string path = tempHardDiskDriver.Name.ToString() + "BY2012HT";
                        if (Directory.Exists(path))
                        {
                            //是否存在所要找的文件
                            path += @"\BY2012HTP_INFO.cfg";
                            if (File.Exists(path))
                            {
                                CBY2012HTPInfoFile infoFile = new CBY2012HTPInfoFile();
                                // An unreadable or malformed info file throws out of LoadFromFile
                                // into the catch below, and the unit is not marked connected.
                                infoFile.LoadFromFile(path);

                                //读取设备SN
                                string sn = infoFile.DeviceSN;

                                // The unit counts as connected only when both the folder and the
                                // info file exist on the drive.
                                this._isConnected = true;
                                this.Path = tempHardDiskDriver.Name.ToString() + "BY2012HT";
                                // The scan stops at the first removable drive that holds the
                                // folder and the info file.
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // After an exception, control still reaches the status report below, which reports
                // the current value of the flag.
                ShowTip("错误", e.Message, false);
            }

            if (this._isConnected)
            {
                UpdateConnectState("已连接");
                ShowTip("联机成功", "已连接回弹仪PDA设备", true);
                return true;
            }
            else
            {
                UpdateConnectState("未连接");
                return false;
            }

        }
        /// <summary>
        /// 断开连接
        /// </summary>
        public void DisConnect()
        {
            this.IsConnected = false;
        }


        #region PDA 通讯功能函数
        /// <summary>
        /// 操作PDA文件
        /// </summary>
        public void FileOperations()
        {
        }

        /// <summary>
        /// 发送检测曲线
        /// </summary>
        public void SendCurve()
        {
            // The current directory is saved because the file dialog can change it while the user
            // browses. The finally block restores it on every path, including the early return and
            // the error path.
            string currentPath = System.IO.Directory.GetCurrentDirectory();
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "曲线文件(*.crv)|*.crv";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string sourceFile = openFileDialog1.FileName;
                    // With Path "E:\BY2012HT" and a chosen file "a.crv", the target is
                    // "E:\BY2012HT\ExtraCurve\a.crv".
                    string destFile = this.Path + "\\ExtraCurve\\" + openFileDialog1.SafeFileName;
                    if (File.Exists(destFile))
                    {
                        // Yes overwrites the existing file and No leaves it as it is. Both answers
                        // return before the success message, so a replacement is never confirmed
                        // to the user.
                        if (MessageBox.Show(openFileDialog1.SafeFileName + " 已经存在！\n是否替换？", "导入曲线文件", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            File.Copy(sourceFile, destFile, true);
                        return;
                    }
                    else
                        File.Copy(sourceFile, destFile);
                    MessageBox.Show(openFileDialog1.SafeFileName + " 导入成功！", "导入曲线文件");
                }



            }
            catch (System.Exception ex)
            {
                // A missing ExtraCurve folder or a failed copy ends here, and the message carries
                // the exception text.
                MessageBox.Show(" 导入曲线出错！错误信息：\n" + ex.Message, "导入曲线文件");
            }
            finally
            {
                Directory.SetCurrentDirectory(currentPath);
            }
        }
        /// <summary>
        /// 发送示波曲线
        /// </summary>
        public void SendStaks()
        {
        }
        #endregion



    }
}
