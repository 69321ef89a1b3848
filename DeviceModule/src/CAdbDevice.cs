/*
 * Drives a debugging-bridge server through native functions in AdbInterface.dll to reach an
 * Android-based rebound hammer. It starts the server, checks the reported device list, and lists,
 * pulls and deletes files under fixed folders on the device's SD card. One shared instance holds
 * the connection flag and two caller-supplied callbacks that report tips and connection state;
 * both must be assigned before Connect, DisConnect or a false assignment to IsConnected runs.
 * Helper routines run cmd.exe hidden and gather its output into a shared static buffer. They are
 * used to stop the server or kill the process listening on its port. Device paths pass through a
 * gb2312 round trip before reaching native code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;


namespace DeviceModule
{
    public class CAdbDevice
    {
        /// <summary>
        /// Set true only by Connect, and cleared through IsConnected.
        /// </summary>
        private bool _isConnected;
        #region 设置连接状态函数
        #region 连接回弹仪回调函数

        public delegate void ShowMessage(String caption, String text, bool IsInvoke);
        /// <summary>
        /// Public delegate fields; invoking one that was never assigned throws
        /// NullReferenceException.
        /// </summary>
        public ShowMessage ShowTip;

         public delegate void UpdateStatus(String text);
        public UpdateStatus UpdateConnectState;
        #endregion

        #endregion

        #region  dll函数
        /// <summary>
        /// Imports without an explicit calling convention use the platform default, while the
        /// string-taking ones below are Cdecl with ANSI marshaling.
        /// </summary>
        [DllImport("AdbInterface.dll")]
        public static extern int AdbQueryServerState();

        [DllImport("AdbInterface.dll")]
        public static extern int AdbIsPortOccupied();

        [DllImport("AdbInterface.dll")]
        public static extern int AdbKillProcessOccupyPort();

        /// <summary>
        /// Called twice: first with null to learn the needed buffer size, then with a StringBuilder
        /// of that capacity for the native code to fill.
        /// </summary>
        [DllImport("AdbInterface.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AdbListDevices(StringBuilder devicesList);

        [DllImport("AdbInterface.dll")]
        public static extern int AdbStartServer();

        [DllImport("AdbInterface.dll")]
        public static extern int AdbKillServer();

        [DllImport("AdbInterface.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AdbListFile(String path, StringBuilder filelist);

        [DllImport("AdbInterface.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AdbPullFile(String remoteFile, String localFile);

        [DllImport("AdbInterface.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AdbDeleteFile(String remoteFile);
        #endregion
        #region 单例模式
        private static volatile CAdbDevice instance = null;
        private static object syncRoot = new Object();
        private CAdbDevice()
        {
            _isConnected = false;
            // The server is started as soon as the instance is created; its return value is not
            // checked here.
            AdbStartServer();
        }
        public static CAdbDevice getInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new CAdbDevice();
                }
            }
            return instance;
        }
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
            set
            {
                // Only a false value triggers the callbacks, reporting the disconnected state and
                // showing a tip; true is stored silently.
                _isConnected = value;
                if (!_isConnected)
                {
                    UpdateConnectState("未连接");
                    ShowTip("回弹仪断开联机", "", true);
                }
            }
        }
        #endregion
        #region Connect函数
        /// <summary>
        /// 尝试与adb服务器通信，并连接回弹仪
        /// </summary>
        public bool Connect()
        {
            // A nonzero result means the port is taken, and its holder is killed before the server
            // is started.
            if (AdbIsPortOccupied() != 0)
                AdbKillProcessOccupyPort();

            // Only a return value of 1 counts as started; anything else yields false without any
            // tip or state update.
            if (AdbStartServer() == 1)
            {
                // The size query's result becomes the buffer capacity for the second call.
                int n = AdbListDevices(null);

                StringBuilder devicesList = new StringBuilder(n);
                AdbListDevices(devicesList);
                String devices = devicesList.ToString();

                // The text out of date or offline anywhere in the list rejects the connection.
                if (devices.IndexOf("out of date") != -1)
                {
                    return false;
                }
                if (devices.IndexOf("offline") != -1)
                {
                    return false;
                }

                // Otherwise the list must contain the text device somewhere for the connection to
                // count.
                int index1 = devices.LastIndexOf("device");
                if (index1 == -1)
                {
                    return false;
                }

                ShowTip("连接成功", "已连接BY-HTM/AM1(P1)回弹仪设备", false);
                UpdateConnectState("已连接");
                // Sets the field directly, so the setter's disconnect notifications do not fire on
                // success.
                _isConnected = true;
                return true;
            }
            return false;


        }
        #endregion

        #region Disconnect函数
        /// <summary>
        /// 断开与回弹仪的连接
        /// </summary>
        public void DisConnect()
        {
            AdbKillServer();
            // Going through the setter triggers the not-connected state update and tip.
            IsConnected = false;
        }

        #endregion

        #region CloseCmd函数
        /// <summary>
        /// 回弹仪通信时需要打开cmd，此时需要将其关闭
        /// </summary>
        public void CloseCmd()
        {
            try
            {
                // Runs adb kill-server through Cmd; the captured output is discarded.
                string Arguments = "/c adb kill-server";
                string res = "";
                this.Cmd(Arguments, out res);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region KillPrecess函数
        public void KillPrecess()
        {
            try
            {
                string Arguments = "";
                // The command's output is the netstat lines that contain 5037.
                string Res = "/c netstat -ano|findstr \"5037\"";
                this.Cmd(Res, out Arguments);
                Arguments = string.Join("\n", Arguments.Split('\n').Where(l =>
                {
                    string[] t = l.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    return t.Length > 1 && t[1].EndsWith(":5037");
                }).ToArray()) + "\n";
                if (-1 == Arguments.IndexOf("LISTENING"))
                {
                    return;
                }
                //得到"LISTENING"后的字符索引位置
                int Index = Arguments.IndexOf("LISTENING") + "LISTENING".Length;
                if (0 == Index)
                {
                    return;
                }
                Arguments = Arguments.Remove(0, Index);
                // Text up to the next newline is trimmed to give the process id; if no newline
                // follows, Substring throws.
                string str = Arguments.Substring(0, Arguments.IndexOf("\n")).Trim();
                int pid;
                // Text that does not parse as an integer ends the method without killing anything.
                if (!int.TryParse(str, out pid))
                {
                    return;
                }
                // /F forces termination of the process found above.
                Res = "/c taskkill /PID " + pid + " /F";
                this.Cmd(Res, out Arguments);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Pull函数
        public void Pull(string TempFilePath, string fileName)
        {
            try
            {
                // Data files live under a fixed data folder on the device; both paths pass through
                // the gb2312 round trip before the native call.
                string remoteFile = UnicodeToAnsi("/mnt/sdcard/FENVAVO/by2012ht/data/" + fileName);
                TempFilePath = UnicodeToAnsi(TempFilePath);
                int n = AdbPullFile(remoteFile, TempFilePath);
                if (n < 1)
                    throw new Exception("获取设备文件信息失败！");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region PullPic
        public void PullPic(string TempFilePath, string fileName)
        {
            try
            {
                // Pictures come from the Photo folder rather than the data folder.
                string remoteFile = UnicodeToAnsi("/mnt/sdcard/FENVAVO/by2012ht/Photo/" + fileName);
                TempFilePath = UnicodeToAnsi(TempFilePath);
                if (AdbPullFile(remoteFile, TempFilePath) < 1)
                    throw new Exception("获取设备文件信息失败！");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region FindFileInfor 函数
        public string FindFileInfor()
        {
            try
            {
                string dir = UnicodeToAnsi("/mnt/sdcard/FENVAVO/by2012ht/data");
                // The size query comes first; a result below 1 throws and the exception propagates
                // to the caller.
                int n = AdbListFile(dir, null);
                if (n < 1)
                    throw new Exception("获取文件列表失败！");
                StringBuilder result = new StringBuilder(n);

                AdbListFile(dir, result);
                // The list is split into entries on ::, and each entry is split on ** into a name
                // and a second field; e.g. entries abcdefghij**5 and klmnopqrst**9 give
                // abcd,5,klmn,9.
                string[] resarr = result.ToString().Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder str = new StringBuilder();

                foreach (string i in resarr)
                {
                    string[] temp = i.Split(new string[] { "**" }, StringSplitOptions.RemoveEmptyEntries);
                    // The last six characters of each name are dropped; an entry without ** or
                    // with a name shorter than six characters throws.
                    str.Append(temp[0].Substring(0, temp[0].Length - 6) + ",");
                    str.Append(temp[1] + ",");

                }
                if (str == null || str.Length < 1)
                    return null;
                // Removes the comma left after the last field; an empty result returns null
                // instead.
                str.Remove(str.Length - 1, 1);

                return str.ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DeleteFile
        public void DeleteFile(string filename)
        {
            try
            {
                filename = UnicodeToAnsi("/mnt/sdcard/FENVAVO/by2012ht/data/" + filename);

                AdbDeleteFile(filename);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region  Cmd函数

        public void Cmd(string arguments, out string res)
        {
            res = "";

            // Null or empty arguments return an empty result without starting a process.
            if (string.IsNullOrEmpty(arguments))
                return;
            Process myProcess = new Process();

            //设置命令行文件名为cmd.exe
            myProcess.StartInfo.FileName = "cmd.exe";

            //设置命令行参数
            myProcess.StartInfo.Arguments = arguments;

            // UseShellExecute must be false for stream redirection to be allowed.
            myProcess.StartInfo.UseShellExecute = false; // 不启用命令行外壳程序，直接执行程序

            //设置cmd.exe启动窗口时不显示窗口，默认情况下启动cmd.exe窗口时是显示窗口的
            myProcess.StartInfo.CreateNoWindow = true;

            //设置Shell接受用户输入

            myProcess.StartInfo.RedirectStandardInput = true;

            //设置cmd.exe的错误输出
            myProcess.StartInfo.RedirectStandardError = true;

            //设置重定向标准输出中的内容保存到新的输出流中，默认情
            //况下输出流保存到一个匿名的Stream中
            myProcess.StartInfo.RedirectStandardOutput = true;
            try
            {
                //启动cmd.exe
                if (myProcess.Start())
                {
                    // The buffer is static and shared, so concurrent Cmd calls would mix their
                    // output; it is cleared before the handlers are attached.
                    _outputfromcmd.Clear();
                    myProcess.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                    myProcess.ErrorDataReceived += new DataReceivedEventHandler(process_ErrorDataReceived);
                    // Asynchronous reading starts only after both handlers are attached, so no
                    // line is missed.
                    myProcess.BeginOutputReadLine();
                    myProcess.BeginErrorReadLine();
                    // Waits at most 10 seconds; if cmd is still running, whatever output has
                    // arrived so far is returned and the process is released in finally.
                    if (myProcess.WaitForExit(10000))
                        myProcess.WaitForExit();
                    res = _outputfromcmd.ToString();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myProcess.Close();
                myProcess.Dispose();
                myProcess = null;
            }
        }


        /// <summary>
        /// Collects output from all Cmd calls, and is emptied at the start of each run.
        /// </summary>
        private static StringBuilder _outputfromcmd = new StringBuilder();

        private static void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e != null)
            {
                // Each line is stored with a trailing newline; the null Data sent at end of stream
                // adds one empty line.
                _outputfromcmd.AppendFormat("{0}\n", e.Data);
            }
        }

        /// <summary>
        /// Error lines are read so the redirected stream is consumed, but their text is dropped.
        /// </summary>
        private static void process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e != null)
            {

            }
        }



        #endregion


        #region 写入错误日志
        public static void WriteErrorInfor(string errormessage)
        {
            try
            {
                // A leading backslash places the log at the root of the current drive.
                string fname = "\\runningdiary.log";
                FileStream fil = File.Open(fname, FileMode.OpenOrCreate, FileAccess.Write);
                StreamWriter wri = new StreamWriter(fil, Encoding.GetEncoding("utf-8"));
                // OpenOrCreate does not truncate, so seeking to the end before writing appends
                // each timestamp and message.
                fil.Seek(0, SeekOrigin.End);
                String tim = DateTime.Now.ToString();
                wri.WriteLine(tim);
                wri.WriteLine(errormessage);
                wri.Close();
                fil.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// Unicode编码转ANSIC编码
        /// </summary>
        /// <param name="unText"></param>
        /// <returns></returns>
        public string UnicodeToAnsi(string unText)
        {
            try
            {
                //先将Unicode编码文本转换成ANSIC编码字节数组
                byte[] arrAnsi = Encoding.Unicode.GetBytes(unText);
                //在将ANSIC编码字节数组直接转成ANSIC的文本
                byte[] arrAnsiNew = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding("gb2312"), arrAnsi);
                //将转换后的ANSIC字节数组,直接转成文本
                return Encoding.GetEncoding("gb2312").GetString(arrAnsiNew);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion



    }
}
