/*
 * Runs application startup as a WinForms application context before any main window is shown. The
 * constructor sets up the data and log folders and the loggers, and offers an update that was
 * already downloaded. It then shows the splash form on its own thread and builds the main form on
 * the calling thread. A one-shot timer ends the splash after a set time, and meanwhile the old
 * database is migrated. After login, a project left by a crash is restored, or else a project file
 * named on the command line is opened.
 */
using Fenvavo.Utils;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataModule;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Threading;

namespace MainApp
{
    /// <summary>
    /// Subclasses fill in three abstract hooks; the constructor calls SetSeconds and then
    /// OnCreateSplashScreenForm, and after that OnCreateMainForm, which must assign PrimaryForm
    /// because MainFormLoad reads its Access property.
    /// </summary>
    public abstract class SplashScreenApplicationContext : ApplicationContext
  {
      private delegate void DisposeDelegate();

      private Form _SplashScreenForm;

      private MainForm _PrimaryForm;

      private System.Timers.Timer _SplashScreenTimer;

      /// <summary>
      /// Splash display time in milliseconds; it stays at 5000 unless SecondsShow sets it during
      /// SetSeconds.
      /// </summary>
      private int _SplashScreenTimerInterVal = 5000;

      /// <summary>
      /// Set by the timer's Elapsed handler, which runs on a pool thread, and polled by
      /// MainFormLoad.
      /// </summary>
      private bool _bSplashScreenClosed = false;

      protected abstract void OnCreateSplashScreenForm();

      protected abstract void OnCreateMainForm();

      protected abstract void SetSeconds();

      public SplashScreenApplicationContext()
      {
          AppEnv.AppPath = AppDomain.CurrentDomain.BaseDirectory;
          // Data lives in a folder under the user's Documents and is created on first run.
          string myDoc = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\博远科技\\";
          AppEnv.DataPath = myDoc + "回弹数据处理\\";
          if (!System.IO.Directory.Exists(AppEnv.DataPath))
          {
              System.IO.Directory.CreateDirectory(AppEnv.DataPath);
          }

          // A warning text file goes next to the data folder; if writing it fails, the error is
          // ignored and startup goes on.
          string msgFile = myDoc + "\\重要文件夹请勿删除.txt";
          if (!System.IO.File.Exists(msgFile))
          {
              try
              {
                  System.IO.File.WriteAllText(msgFile, "此目录存有博远科技各数据处理软件重要数据内容，删除将会导致数据丢失，不可恢复，请勿删除！");
              }
              catch (Exception)
              {

              }
          }

          string logDir = AppEnv.ResolveDataPath("log\\");
          if (!System.IO.Directory.Exists(logDir))
          {
              System.IO.Directory.CreateDirectory(logDir);
          }

          Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME)
              .AddAppender(ConsoleAppender.Instance)
              .AddAppender(new DailyRollingFileAppender(
                  string.Format("{0}app.log", logDir), 30))
              .Info("log enabled")
              .Info(string.Format("command line: {0}", Environment.CommandLine));
          Log.GetLogger("db", null, false)
                  .AddAppender(ConsoleAppender.Instance)
                  .AddAppender(new DailyRollingFileAppender(
                      string.Format("{0}db.log", logDir), 30));

          // If the user accepts and the updater starts, the process is killed here; if the updater
          // fails or the user declines, startup goes on as usual.
          AutoUpdate.UpdateInfo _update = AutoUpdate.GetUpdateInfo();
          if (_update != null)
          {
              if (XtraMessageBox.Show(string.Format("新版本 {0} 已经下载完毕，是否立即更新？",
                  _update.version), "博远回弹数据处理", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
              {
                  if (AutoUpdate.LaunchUpdate())
                  {
                      Process.GetCurrentProcess().Kill();
                      return;
                  }
                  else
                  {
                      XtraMessageBox.Show("启动升级程序失败", "博远回弹数据处理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
              }
          }
          AutoUpdate.CheckAndDownloadUpdate();
          ShowSplashScreen();
          MainFormLoad();
      }

      protected Form SplashScreenForm
      {
          set
          {
              _SplashScreenForm = value;
          }
      }

      public MainForm PrimaryForm
      {
          get
          {
              return _PrimaryForm;
          }
          protected set
          {
              _PrimaryForm = value;
          }
      }

      /// <summary>
      /// Sets the interval in seconds, so 3 gives 3000 ms; 0 keeps the current value.
      /// </summary>
      protected int SecondsShow
      {
          set
          {
              if (value != 0)
              {
                  _SplashScreenTimerInterVal = 1000 * value;
              }
          }
      }

      #region Private Member methods
      /// <summary>
      /// Display the Splash Form and sets up the timer to be used
      /// </summary>
      private void ShowSplashScreen()
      {
          SetSeconds();
          OnCreateSplashScreenForm();
          // AutoReset is false, so Elapsed fires once and then disposes the timer.
          _SplashScreenTimer = new System.Timers.Timer(_SplashScreenTimerInterVal);
          _SplashScreenTimer.Elapsed += new System.Timers.ElapsedEventHandler(SplashScreenDisplayTimeUp);
          _SplashScreenTimer.AutoReset = false;
          // ShowDialog blocks, so the splash runs its own loop on this thread while the calling
          // thread goes on to build the main form.
          Thread wait_thread = new Thread(DisplaySplashScreen);
          wait_thread.Start();
          Thread.Sleep(300);
      }

      /// <summary>
      /// Start Timer
      /// Bring SplashScreen to foreground
      /// Display the SplashScreen
      /// </summary>
      private void DisplaySplashScreen()
      {
          // Display time is counted from when this thread starts, not from when the timer was
          // created.
          _SplashScreenTimer.Enabled = true;
          _SplashScreenForm.Activate();
          _SplashScreenForm.ShowDialog();
      }

      private void SplashScreenDisplayTimeUp(object sender, System.Timers.ElapsedEventArgs e)
      {
          _SplashScreenTimer.Dispose();
          _SplashScreenTimer = null;
          _bSplashScreenClosed = true;
      }
      #endregion

      private void CheckAndMigrateDB()
      {
          string new_db = AppEnv.ResolveDataPath("data\\data.db3");

          // 这个是新版软件，V1.0.0的默认位置
          string old_db = string.Format("{0}\\BY_Data\\MyDB.mdb", Environment.GetEnvironmentVariable("AppData"));
          // A leftover ".migrate" file from an earlier run is deleted before the check.
          DataBaseModule.Migrate.DeleteFile(new_db + ".migrate");

          // Migration runs only when the old database exists and the new one does not, so it
          // happens once; the splash stays up meanwhile and shows a red warning.
          if (File.Exists(old_db) && !File.Exists(new_db))
          {
              (_SplashScreenForm as StartForm).SetProgressText("正在升级数据库，请耐心等候，不要关闭软件！！！");
              (_SplashScreenForm as StartForm).SetProgressBackground(Color.Red);
              DataBaseModule.Migrate.FromV1ToV2(old_db, new_db);
          }
          
      }

      private void MainFormLoad()
      {
          OnCreateMainForm();

           CheckAndMigrateDB();

          // Pumps this thread's messages until the timer fires, so the splash stays up for at
          // least the set time even when loading finishes early.
          while (!_bSplashScreenClosed)
          {
              Application.DoEvents();
          }

          // Close the SplashScreen
          DisposeDelegate dd = new DisposeDelegate(_SplashScreenForm.Dispose);
          // The splash form belongs to the splash thread, so Dispose is marshalled there;
          // disposing it ends its ShowDialog and lets that thread finish.
          _SplashScreenForm.Invoke(dd);
          _SplashScreenForm = null;

          // The login and the main window appear only when the main form has a database.
          if (_PrimaryForm.Access != null)
          {

              LoginDlg dlg = new LoginDlg();
              dlg.DB = _PrimaryForm.Access;
              // Cancelling the login ends the process at once.
              if (dlg.ShowDialog() == DialogResult.OK)
              {
                  string str = null;
                  if (Account.IsAdmin) str = "当前用户:" + Account.name + "[管理员]";
                  else str = "当前用户:" + Account.name;
                  _PrimaryForm.SetStatusString(0, str);

                  _PrimaryForm.SetStatusString(1, "当前工程:无");

                  // 登陆成功
                  _PrimaryForm.Activate();
                  _PrimaryForm.Show();
                  // Closing the main form ends this context's message loop.
                  _PrimaryForm.Closed += _PrimaryForm_Closed;
                  // This is queued on the main form's message loop, so the restore and the file
                  // open run after the form is shown.
                  _PrimaryForm.BeginInvoke(new Action(SetupAfterLogin));
             }
              else
              {
                  System.Environment.Exit(0);
              }
          }
          else
          {
              Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME).Info("main form has no database, exiting");
              System.Environment.Exit(0);
          }
      }

      private void SetupAfterLogin()
      {
          // A restored crash project takes priority, and the command-line file is then ignored.
          if (CheckAndRestoreCrash())
          {
              return ;
          }
          string[] args = Environment.GetCommandLineArgs();
          // The extension check ignores case, so "Test.ELAX" opens, while a missing file or
          // another extension is skipped.
          if (args.Length > 1 &&
              File.Exists(args[1]) &&
              Path.GetExtension(args[1]).ToLower().Equals(".elax"))
          {
              PrimaryForm.ProcessDataForm.OpenProjectByFile(args[1]);
          }
      }

      /// <summary>
      /// Returns true only when the user agreed and the restore was called; if the user declines,
      /// the crash file is deleted so the prompt does not come back.
      /// </summary>
      private bool CheckAndRestoreCrash()
      {
          var logger = Log.GetDefaultLogger(Log.TAG_FUNCTION_NAME);
          string filename = AppEnv.ResolveDataPath("CrashProject.bin");

          logger.Info(string.Format("checking crash project file: {0}", filename));
          if (!File.Exists(filename))
          {
              return false;
          }

          logger.Info("crash project file exists");
          if (XtraMessageBox.Show("检测到上次软件异常关闭\r\n\r\n是否恢复异常关闭的工程数据？",
              "恢复工程",
              MessageBoxButtons.YesNo,
              MessageBoxIcon.Warning) != DialogResult.Yes)
          {
              logger.Info("restore crash project cancelled by user");
              // cancel restore
              try
              {
                  File.Delete(filename);
              }
              catch (Exception ex)
              {
                  logger.Info(string.Format("delete crash project file failed: {0}", ex.Message));
              }


              return false;
          }


          _PrimaryForm.ProcessDataForm.RestoreCrashProject(filename);

          return true;
      }

      /// <summary>
      /// The Closed handler that PrimaryForm gets after a successful login.
      /// </summary>
      private void _PrimaryForm_Closed(object sender, EventArgs e)
      {
          this.ExitThread(); //Stops the thread.
      }
  }
}
