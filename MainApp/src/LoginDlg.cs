/*
 * Shows a login dialog that checks a user against the local SQLite-style data file or the
 * configured admin password, and prepares that file before the main program uses it. On load, it
 * fills the user-name list from the accounts table and forces the window to the foreground. On
 * login, it opens or creates the shared DB, snapshots it to a .tmp copy and, if the file fails to
 * open or validate, offers to restore it from a ".1" copy. After a successful check, it fills the
 * static Account, rotates the .tmp snapshot into data\backup, and saves the user name to the exe
 * config for the next start.
 */
using System;
using DataBaseModule;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Runtime.InteropServices;
using DataModule;
using Fenvavo.Utils;
using System.Text.RegularExpressions;
using System.Linq;

namespace MainApp
{
  public class LoginDlg : DevExpress.XtraEditors.XtraForm
  {
    private System.Windows.Forms.Panel panel1;
    private DevExpress.XtraEditors.SimpleButton Set;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl Tip;
    private DevExpress.XtraEditors.TextEdit PassWord;
    private DevExpress.XtraEditors.SimpleButton BTN_CANCEL;
    private DevExpress.XtraEditors.SimpleButton BTN_LOGIN;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private System.Windows.Forms.Panel panel2;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.ComboBoxEdit ConnectType;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.SimpleButton Set_Cancel;
    private DevExpress.XtraEditors.SimpleButton Set_OK;
    private DevExpress.XtraEditors.TextEdit IP;
    private DevExpress.XtraEditors.ComboBoxEdit UserName;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Must be assigned by the caller before login is clicked, since BTN_LOGIN_Click dereferences
    /// it; it stays open after a successful login.
    /// </summary>
    public Database DB = null;
    public LoginDlg()
    {
      InitializeComponent();
      // Hiding the settings button leaves panel2, the connection settings panel, with no button on
      // panel1 that shows it.
      Set.Visible = false;
    }

    [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern IntPtr GetForegroundWindow();  //返回位于前台的窗口的句柄


    [DllImport("user32.dll")]
    public static extern bool SetForegroundWindow(IntPtr hWnd);  //将指定的窗口设置为前台窗口


    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

    [DllImport("user32.dll")]
    public static extern Int64 SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

    [DllImport("user32.dll")]
    public static extern Int64 AttachThreadInput(int hwnd, int hWndInsertAfter, bool uFlags);
    [DllImport("user32.dll")]
    public static extern int GetWindowThreadProcessId(IntPtr hand, out int obj);
    [DllImport("kernel32.dll")]
    public static extern int GetCurrentThreadId();

    /// <summary>
    /// The Load handler uses its own short-lived Database to read names, closed in the finally, so
    /// the shared DB field is not opened here.
    /// </summary>
    private void LoginDlg_Load(object sender, EventArgs e)
    {
      var logger = Log.GetDefaultLogger();
      logger.Info("login dialog init start");
      this.Tip.Visible = false;
      // Moving panel2 onto panel1's spot lets the two panels swap in place. The 250-pixel height
      // crops the form below the panels' shared area.
      this.panel2.Location = this.panel1.Location;
      this.panel2.Hide();

      this.Height = 250;
      bool connType = false;
      // Any setting other than "1" selects index 0 (local connection); setting SelectedIndex also
      // runs ConnectType_SelectedIndexChanged.
      connType = !ConfigurationManager.AppSettings["ConnectType"].Equals("1");


      this.ConnectType.SelectedIndex = connType ? 0 : 1;
      // "admin" is added first and unconditionally, because admin logs in against the config
      // password rather than the accounts table.
      this.UserName.Properties.Items.Add("admin");

      var dataFullPath = GetDatabaseFilePath();
      if (File.Exists(dataFullPath))
      {
        logger.Info("db file exists, read accounts");
        var db = new Database()
        {
          DataPath = GetDatabaseFilePath()
        };
        if (db.Open())
        {
          using (var dt = new DataTable())
          {
            try
            {
              String LastError = null;
              if (db.InquireDB("SELECT `用户名` FROM `账户表`", dt, ref LastError))
              {
                logger.Info($"accounts count: {dt.Rows.Count}");
                foreach (DataRow row in dt.Rows)
                {
                  var name = row["用户名"].ToString();
                  if (!String.IsNullOrEmpty(name))
                  {
                    this.UserName.Properties.Items.Add(name);
                  }
                }
              }
            }
            catch (Exception ex)
            {
              logger.Error($"read accounts failed: {ex.Message}");
            }
            finally
            {
              db.Close();
            }
          }
        }
      }

      // The saved name comes from the value written back to the exe config at the end of a
      // successful login.
      this.UserName.Text = ConfigurationManager.AppSettings["UserName"];

      this.Activate();
      // A one-shot 100 ms timer (AutoReset false) defers the foreground step until after Load; it
      // fires on a thread-pool thread, hence the BeginInvoke below.
      _SplashScreenTimer = new System.Timers.Timer(100);
      _SplashScreenTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.SplashScreenDisplayTimeUp);
      _SplashScreenTimer.AutoReset = false;
      _SplashScreenTimer.Enabled = true;
    }

    private System.Timers.Timer _SplashScreenTimer = null;
    private void SplashScreenDisplayTimeUp(object sender, System.Timers.ElapsedEventArgs e)
    {
      try
      {
        // Any exception from BeginInvoke, for example when the window handle no longer exists, is
        // ignored by the empty catch.
        this.BeginInvoke(new EventHandler((s, f) =>
        {
          // Flags 0x0001|0x0002 are SWP_NOSIZE|SWP_NOMOVE; setting HWND_TOPMOST (-1) and then
          // HWND_NOTOPMOST (-2) raises the window to the top of the z-order without leaving it
          // always-on-top.
          SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 0x0001 | 0x0002);
          SetWindowPos(this.Handle, -2, 0, 0, 0, 0, 0x0001 | 0x0002);

          IntPtr lngRet = GetForegroundWindow();//当前得到焦点的活动窗口的句柄
          int lngThreadID1 = GetCurrentThreadId();//当前线程ID
          int lngThreadId2, lngPID;
          lngThreadId2 = GetWindowThreadProcessId(lngRet, out lngPID);//活动窗口线程ID
          // Attaching this thread's input to the foreground window's thread lets
          // SetForegroundWindow take focus; the attachment is undone right after.
          AttachThreadInput(lngThreadID1, lngThreadId2, true);
          SetForegroundWindow(this.Handle);//本窗口设置前台窗口
          AttachThreadInput(lngThreadID1, lngThreadId2, false);
        }));
      }
      catch
      { }
    }

    /// <summary>
    /// 验证IP有效性
    /// </summary>
    /// <returns></returns>
    private bool CheckValidationRules(string IP)
    {
      if (string.IsNullOrEmpty(IP))
      {
        return false;
      }
      //以.分开
      string[] part = IP.Split('.');
      if (part.Length != 4)
        return false;
      if (string.IsNullOrEmpty(part[0]) || Convert.ToInt32(part[0]) > 255)
        return false;
      if (string.IsNullOrEmpty(part[1]) || Convert.ToInt32(part[1]) > 255)
        return false;
      if (string.IsNullOrEmpty(part[2]) || Convert.ToInt32(part[2]) > 255)
        return false;
      if (string.IsNullOrEmpty(part[3]) || Convert.ToInt32(part[3]) > 255)
        return false;
      return true;
    }

    /// <summary>
    /// Both Load and the login handler call this, so they read and write the same data\data.db3
    /// file.
    /// </summary>
    private string GetDatabaseFilePath()
    {
      string dataFullPath = AppEnv.ResolveDataPath("data\\data.db3");
      FileSystem.EnsureCreateDirectory(dataFullPath, true);
      return dataFullPath;
    }

    /// <summary>
    /// 登录按钮
    /// </summary>
    private void BTN_LOGIN_Click(object sender, EventArgs e)
    {
      var logger = Log.GetDefaultLogger(Fenvavo.Utils.Log.TAG_FUNCTION_NAME);

      // Index 0 is "本地连接" (local); any other choice shows NetVersionWarningForm and kills the
      // process unless it returns OK.
      bool type = ConnectType.SelectedIndex == 0;


      if (!type)
      {
        logger.Warn("net version is not supported now");
        if (new NetVersionWarningForm().ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
          System.Diagnostics.Process.GetCurrentProcess().Kill();
          return;
        }
      }

      string name = this.UserName.Text.Trim();
      string pwd = this.PassWord.Text.Trim();
      bool isAdmin = name.Equals("admin");

      var dataFullPath = GetDatabaseFilePath();
      var tmpBackupFullPath = $"{dataFullPath}.tmp";
      // The open, create, snapshot and restore sequence runs only while DB is closed, so a retry
      // after a wrong password skips straight to the credential check.
      if (!DB.IsOpened())
      {
        DB.DataPath = dataFullPath;//赋值
        // A missing or zero-length file is treated as absent and created fresh; if creation fails,
        // the partial file is deleted and login stops.
        if (!File.Exists(dataFullPath)
          || new FileInfo(dataFullPath).Length == 0)
        {
          logger.Warn("db is not exists, create new");
          if (!DB.CreateDB())
          {
            logger.Error("create db failed");
            File.Delete(dataFullPath);
            XtraMessageBox.Show("初始化数据库失败，请联系博远客服为您做专业诊断！");
            return;
          }
        }

        try
        {
          // Copies the file before opening it, so the .tmp snapshot holds the state from before
          // this session; on corruption it becomes the .corrupted copy, otherwise it is moved into
          // the backup rotation.
          if (File.Exists(tmpBackupFullPath))
          {
            logger.Info($"delete tmp db file");
            File.Delete(tmpBackupFullPath);
          }
          logger.Info($"copy tmp db file");
          File.Copy(dataFullPath, tmpBackupFullPath);
          logger.Info($"copy tmp db file finish");
        }
        catch (Exception ex)
        {
          logger.Error($"create tmp db file failed: {ex.Message}");
        }

        // Opening or validating the file failed, so the fallback is "<path>.1"; without it the
        // user can only be told to close the program.
        if (!DB.Open() || !DB.CheckDatabaseValid())
        {
          logger.Error("open db file failed");
          DB.Close();
          string backupDBFullPath = $"{dataFullPath}.1";
          logger.Info($"checking backup db file: ${backupDBFullPath}");
          if (!File.Exists(backupDBFullPath))
          {
            logger.Error("backup db file not exists");
            XtraMessageBox.Show("数据库受损，请关闭软件，将数据库文件备份后及时联系博远客服为您做专业修复！");
            return;
          }

          if (XtraMessageBox.Show("数据库受损，请点击确定恢复至上一个版本，或点击取消退出程序",
            "错误", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) != DialogResult.OK)
          {
            System.Diagnostics.Process.GetCurrentProcess().Kill();
            return;
          }

          try
          {
            var corruptedBackup = $"{dataFullPath}.corrupted.{DateTime.Now.ToString("yyyyMMddHHmmss")}";
            logger.Info($"backup the corrupted db file to {corruptedBackup}");
            // Keeps the snapshot of the damaged file under a timestamped .corrupted name before
            // the live file is overwritten.
            File.Move(tmpBackupFullPath, corruptedBackup);
          }
          catch (Exception ex)
          {
            logger.Error($"backup corrupted db file failed: {ex.Message}");
          }

          try
          {
            File.Delete(dataFullPath);
            File.Copy(backupDBFullPath, dataFullPath, true);
          }
          catch (Exception e1)
          {
            logger.Error($"overwrite db file failed: {e1.Message}");
          }

          // After the copy from ".1", the file must again open and pass CheckDatabaseValid, or
          // login stops with DB closed.
          if (!DB.Open() || !DB.CheckDatabaseValid())
          {
            logger.Error("open db file failed after restore backup");
            DB.Close();
            XtraMessageBox.Show("数据库修复失败，请关闭软件，将数据库文件备份后及时联系博远客服为您做专业修复！");
            return;
          }
          else
          {
            logger.Info("db file restored");
          }
        }
        logger.Info("open db success");
      }

      //是否以admin账户登录  
      //验证密码
      if (isAdmin)
      {
        // The admin password is compared with the PassWord app setting, not with the accounts
        // table.
        if (!pwd.Equals(ConfigurationManager.AppSettings["PassWord"]))
        {
          this.Tip.Text = "密码错误";
          this.Tip.Visible = true;
          return;
        }
        Account.name = this.UserName.Text.Trim();
        Account.IsAdmin = true;
        Account.passWord = this.PassWord.Text.Trim();
      }
      else
      {

        using (var dt = new DataTable())
        {
          String LastError = null;
          // Doubles any double quote in the name so it stays inside the quoted literal of the
          // query.
          string strSql = string.Format("SELECT * from `账户表` WHERE `用户名`=\"{0}\"", name.Replace("\"", "\"\""));
          if (!DB.InquireDB(strSql, dt, ref LastError))
          {
            XtraMessageBox.Show("查询数据库失败");
            return;
          }

          if (dt.Rows.Count == 0)
          {
            this.Tip.Text = "该用户名不存在";
            this.Tip.Visible = true;
            return;
          }

          if (!dt.Rows[0]["密码"].ToString().Equals(pwd))
          {
            this.Tip.Text = "密码错误";
            this.Tip.Visible = true;
            return;
          }
          Account.name = this.UserName.Text.Trim();
          Account.passWord = this.PassWord.Text.Trim();
          Account.state = true;


          // The role column is read as a boolean, and the comma-separated permission column maps
          // by position: item i of "true,false,..." becomes operation i.
          Account.IsAdmin = Convert.ToBoolean(dt.Rows[0]["角色"]);
          var oper = dt.Rows[0]["权限"].ToString();
          logger.Info($"user opers: {oper}");
          var operList = oper.Split(',');
          for (int i = 0; i < operList.Length; i++)
          {
            //权限区分
            Account.SetOperation(i, Convert.ToBoolean(operList[i]));
          }
        }
      }
      logger.Info($"login user validated, user name: {name}");

      var ext = Path.GetExtension(dataFullPath);
      var fileName = Path.GetFileNameWithoutExtension(dataFullPath);
      var backupPath = AppEnv.ResolveDataPath("data\\backup\\");
      var backupFullPathPrefix = $"{backupPath}{fileName}";
      if (FileSystem.EnsureCreateDirectory(backupPath, false))
      {
        // The wildcard also matches non-digit names, so the regex (dots escaped by the Replace)
        // keeps only 14-digit stamps; fixed-width stamps make the string sort chronological.
        var allBackups = Directory.GetFiles(backupPath, $"{fileName}.??????????????{ext}")
          .Where(file => Regex.IsMatch(Path.GetFileName(file), $"^{fileName}.\\d{{14}}{ext}".Replace(".", "\\.")))
          .Select((file) => file)
          .OrderBy((file) => file)
          .ToList();
        // Trims to four timestamped backups so the move below brings the count to at most five.
        while (allBackups.Count >= 5)
        {
          var earstBackupName = Path.GetFileNameWithoutExtension(allBackups[0]);
          var datePos = fileName.Length + 1;
          var date = earstBackupName.Substring(datePos, 8);
          // If another backup shares the oldest one's day, or that day is today, the oldest is
          // simply deleted; otherwise it is the last of its day and is kept as a daily backup.
          if (allBackups.Skip(1).Any((f) => Path.GetFileNameWithoutExtension(f).Substring(datePos, 8) == date) || date == DateTime.Now.ToString("yyyyMMdd"))
          {
            FileSystem.DeleteFile(allBackups[0]);
          }
          else
          {
            var allBackups2 = Directory.GetFiles(backupPath, $"{fileName}.????????{ext}")
              .Where((n) => Regex.IsMatch(Path.GetFileName(n), $"^{fileName}.\\d{{8}}{ext}".Replace(".", "\\.")))
              .Select((n) => n)
              .OrderBy((n) => n)
              .ToList();
            // Keeps at most four daily backups before adding one, deleting the oldest first.
            while (allBackups2.Count >= 5)
            {
              FileSystem.DeleteFile(allBackups2[0]);

              allBackups2.RemoveAt(0);
            }
            FileSystem.MoveFile(allBackups[0], $"{backupPath}{fileName}.{date}{ext}");
          }

          allBackups.RemoveAt(0);
        }
        try
        {
          // Moving the pre-open snapshot here makes it the newest timestamped backup; a failure is
          // only logged.
          System.IO.File.Move(tmpBackupFullPath, $"{backupFullPathPrefix}.{DateTime.Now.ToString("yyyyMMddHHmmss")}{ext}");
        }
        catch (Exception ex1)
        {
          logger.Error($"rename tmp db file to backup failed: {ex1.Message}");
        }
      }
      logger.Info("db backup done");

      // Writing UserName back to the exe config lets LoginDlg_Load pre-fill it next time. Setting
      // DialogResult to OK then closes the modal dialog.
      System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
      config.AppSettings.Settings["UserName"].Value = this.UserName.Text.Trim();
      config.Save(System.Configuration.ConfigurationSaveMode.Modified);
      this.DialogResult = DialogResult.OK;
    }

    #region 连接服务器设置界面 —— 按钮事件

    /// <summary>
    /// 连接设置按钮
    /// </summary>
    private void Set_Click(object sender, EventArgs e)
    {
      this.panel1.Hide();
      this.panel2.Show();
    }

    /// <summary>
    /// 确定按钮
    /// </summary>
    private void Set_OK_Click(object sender, EventArgs e)
    {
      this.panel1.Show();
      this.panel2.Hide();
    }

    private string _serverIP = null;
    /// <summary>
    /// 连接方式(本地/网络)切换
    /// </summary>
    private void ConnectType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Switching to local stores any typed address in _serverIP and shows a fixed label;
      // switching back restores the stored address.
      int TypeIndex = this.ConnectType.SelectedIndex;
      if (TypeIndex == 0)
      {
        //设置为本地登录
        this.IP.Enabled = false;
        if (!string.IsNullOrEmpty(this.IP.Text))
        {
          _serverIP = this.IP.Text;
        }
        this.IP.Text = "本地连接";
      }
      else
      {
        this.IP.Enabled = true;
        this.IP.Text = _serverIP;
      }
    }
    /// <summary>
    /// 取消修改服务器
    /// </summary>
    private void Set_Cancel_Click(object sender, EventArgs e)
    {
      this.panel1.Show();
      this.panel2.Hide();
    }
    /// <summary>
    /// 输入事件，限制输入内容
    /// </summary>
    private void IP_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits, backspace and '.' get through; any other key is marked handled so the editor
      // drops it.
      if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != '\b' && e.KeyChar != '.')
        e.Handled = true; //设置留下该键盘按下的事件不进行处理 
      base.OnKeyPress(e);
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer layout. The login button is the AcceptButton, so Enter triggers
    /// BTN_LOGIN_Click, and BTN_CANCEL closes the dialog through its Cancel DialogResult without a
    /// handler.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginDlg));
      this.panel1 = new System.Windows.Forms.Panel();
      this.Set = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.Tip = new DevExpress.XtraEditors.LabelControl();
      this.UserName = new DevExpress.XtraEditors.ComboBoxEdit();
      this.PassWord = new DevExpress.XtraEditors.TextEdit();
      this.BTN_CANCEL = new DevExpress.XtraEditors.SimpleButton();
      this.BTN_LOGIN = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.panel2 = new System.Windows.Forms.Panel();
      this.IP = new DevExpress.XtraEditors.TextEdit();
      this.Set_Cancel = new DevExpress.XtraEditors.SimpleButton();
      this.Set_OK = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.ConnectType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.UserName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PassWord.Properties)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.IP.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ConnectType.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.Set);
      this.panel1.Controls.Add(this.labelControl1);
      this.panel1.Controls.Add(this.Tip);
      this.panel1.Controls.Add(this.UserName);
      this.panel1.Controls.Add(this.PassWord);
      this.panel1.Controls.Add(this.BTN_CANCEL);
      this.panel1.Controls.Add(this.BTN_LOGIN);
      this.panel1.Controls.Add(this.labelControl2);
      this.panel1.Location = new System.Drawing.Point(12, 61);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(248, 133);
      this.panel1.TabIndex = 8;
      // 
      // Set
      // 
      this.Set.Location = new System.Drawing.Point(16, 96);
      this.Set.Name = "Set";
      this.Set.Size = new System.Drawing.Size(68, 25);
      this.Set.TabIndex = 15;
      this.Set.Text = "设置";
      this.Set.Click += new System.EventHandler(this.Set_Click);
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(36, 15);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(40, 14);
      this.labelControl1.TabIndex = 8;
      this.labelControl1.Text = "用户名:";
      // 
      // Tip
      // 
      this.Tip.Appearance.ForeColor = System.Drawing.Color.Red;
      this.Tip.Appearance.Options.UseForeColor = true;
      this.Tip.Location = new System.Drawing.Point(37, 73);
      this.Tip.Name = "Tip";
      this.Tip.Size = new System.Drawing.Size(28, 14);
      this.Tip.TabIndex = 14;
      this.Tip.Text = "提示:";
      this.Tip.Visible = false;
      // 
      // UserName
      // 
      this.UserName.EditValue = "";
      this.UserName.Location = new System.Drawing.Point(90, 12);
      this.UserName.Name = "UserName";
      this.UserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.UserName.Size = new System.Drawing.Size(122, 21);
      this.UserName.TabIndex = 10;
      // 
      // PassWord
      // 
      this.PassWord.Location = new System.Drawing.Point(90, 44);
      this.PassWord.Name = "PassWord";
      this.PassWord.Properties.PasswordChar = '*';
      this.PassWord.Size = new System.Drawing.Size(122, 21);
      this.PassWord.TabIndex = 0;
      // 
      // BTN_CANCEL
      // 
      this.BTN_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BTN_CANCEL.Location = new System.Drawing.Point(164, 96);
      this.BTN_CANCEL.Name = "BTN_CANCEL";
      this.BTN_CANCEL.Size = new System.Drawing.Size(68, 25);
      this.BTN_CANCEL.TabIndex = 13;
      this.BTN_CANCEL.Text = "取消";
      // 
      // BTN_LOGIN
      // 
      this.BTN_LOGIN.Location = new System.Drawing.Point(90, 96);
      this.BTN_LOGIN.Name = "BTN_LOGIN";
      this.BTN_LOGIN.Size = new System.Drawing.Size(68, 25);
      this.BTN_LOGIN.TabIndex = 12;
      this.BTN_LOGIN.Text = "登录";
      this.BTN_LOGIN.Click += new System.EventHandler(this.BTN_LOGIN_Click);
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(36, 47);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(40, 14);
      this.labelControl2.TabIndex = 10;
      this.labelControl2.Text = "密   码:";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.IP);
      this.panel2.Controls.Add(this.Set_Cancel);
      this.panel2.Controls.Add(this.Set_OK);
      this.panel2.Controls.Add(this.labelControl4);
      this.panel2.Controls.Add(this.ConnectType);
      this.panel2.Controls.Add(this.labelControl3);
      this.panel2.Location = new System.Drawing.Point(12, 205);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(248, 104);
      this.panel2.TabIndex = 9;
      // 
      // IP
      // 
      this.IP.Location = new System.Drawing.Point(98, 37);
      this.IP.Name = "IP";
      this.IP.Size = new System.Drawing.Size(122, 21);
      this.IP.TabIndex = 22;
      this.IP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IP_KeyPress);
      // 
      // Set_Cancel
      // 
      this.Set_Cancel.Location = new System.Drawing.Point(99, 70);
      this.Set_Cancel.Name = "Set_Cancel";
      this.Set_Cancel.Size = new System.Drawing.Size(60, 25);
      this.Set_Cancel.TabIndex = 21;
      this.Set_Cancel.Text = "取消";
      this.Set_Cancel.Click += new System.EventHandler(this.Set_Cancel_Click);
      // 
      // Set_OK
      // 
      this.Set_OK.Location = new System.Drawing.Point(26, 70);
      this.Set_OK.Name = "Set_OK";
      this.Set_OK.Size = new System.Drawing.Size(60, 25);
      this.Set_OK.TabIndex = 20;
      this.Set_OK.Text = "确定";
      this.Set_OK.Click += new System.EventHandler(this.Set_OK_Click);
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(28, 40);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(64, 14);
      this.labelControl4.TabIndex = 11;
      this.labelControl4.Text = "服务器地址:";
      // 
      // ConnectType
      // 
      this.ConnectType.Location = new System.Drawing.Point(98, 9);
      this.ConnectType.Name = "ConnectType";
      this.ConnectType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ConnectType.Properties.Items.AddRange(new object[] {
            "本地连接",
            "局域网连接"});
      this.ConnectType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.ConnectType.Size = new System.Drawing.Size(122, 21);
      this.ConnectType.TabIndex = 10;
      this.ConnectType.SelectedIndexChanged += new System.EventHandler(this.ConnectType_SelectedIndexChanged);
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(28, 12);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(52, 14);
      this.labelControl3.TabIndex = 0;
      this.labelControl3.Text = "连接方式:";
      // 
      // LoginDlg
      // 
      this.AcceptButton = this.BTN_LOGIN;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(275, 332);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LoginDlg";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "系统登录";
      this.Load += new System.EventHandler(this.LoginDlg_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.UserName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PassWord.Properties)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.IP.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ConnectType.Properties)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
