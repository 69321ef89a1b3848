/*
 * A settings panel that keeps the backup folder and the auto-backup flag in the executable's
 * appSettings and copies the database file on demand. It also restores from a chosen .bin file,
 * runs the database's error repair, and shares the BY_Data folder over the network. Every file
 * operation closes the attached Database first and reopens it afterwards, so Attach must be called
 * before any of these buttons is used. Button pairs (Start/Close, Server_Open/Server_Close) are
 * always set opposite to each other, based on the stored flag or the live share state.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataModule;
using DataBaseModule;
namespace MainApp
{
    public partial class BackUpForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only through Attach; the repair, restore and backup handlers dereference it without
        /// a null check.
        /// </summary>
        private DataBaseModule.Database MyDB = null;
        public BackUpForm()
        {
            InitializeComponent();
            // The repair and server groups start hidden for every user; InitOperateEffective can
            // only hide more, never show them.
            groupControl3.Visible = false;
            groupControl4.Visible = false;
            Close.Visible = false;//暂时不显示自动备份参数
            Start.Visible = false;
        }
        public void Attach(DataBaseModule.Database DB)
        {
            MyDB = DB;
        }
        private void BackUpForm_Load(object sender, EventArgs e)
        {
            string path = ConfigurationManager.AppSettings["BackUpPath"];
            this.BackUpPath.Text = path;
            string isNeed = ConfigurationManager.AppSettings["IsNeedBackUp"];
            // A missing or empty flag counts the same as "0": automatic backup is treated as off,
            // so only Start is enabled.
            if (String.IsNullOrEmpty(isNeed) || Convert.ToInt32(isNeed) == 0)
            {
                Start.Enabled = true;
                Close.Enabled = false;
            }
            else
            {
                Start.Enabled = false;
                Close.Enabled = true;
            }
            // The server buttons reflect whether the share actually exists now, not a stored
            // setting.
            if (ShareAPI.IsShareNetFolder("BY_Data"))
            {
                Server_Open.Enabled = false;
                Server_Close.Enabled = true;
            }
            else
            {
                Server_Open.Enabled = true;
                Server_Close.Enabled = false;
            }
        }
        public void InitOperateEffective()
        {
            // For any account other than admin, this hides the restore, repair and server groups;
            // the caller must invoke it after construction for this to take effect.
            if (Account.name != "admin")
            {
                groupControl3.Visible = false;
                groupControl2.Visible = false;
                groupControl4.Visible = false;
            }
        }
        private void BackUpPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            if (DialogResult.OK == folderBrowser.ShowDialog())
            {
                this.BackUpPath.Text = folderBrowser.SelectedPath;
                // This writes to the executable's .config file and expects the BackUpPath key to
                // already exist in appSettings.
                System.Configuration.Configuration myConfig = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                myConfig.AppSettings.Settings["BackUpPath"].Value = folderBrowser.SelectedPath;
                // 保存更改
                myConfig.Save(ConfigurationSaveMode.Modified);
            }
        }
        private void RecoverPath_Click(object sender, EventArgs e)
        {
            // The working directory is saved and restored around the dialog so that relative paths
            // used elsewhere keep resolving to the same place whatever folder the user browsed.
            string cur = Directory.GetCurrentDirectory();
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "数据库文件|*.bin";
            fileDialog.RestoreDirectory = true;
            if (DialogResult.OK == fileDialog.ShowDialog())
            {
                this.RecoverPath.Text = fileDialog.FileName;
            }
            Directory.SetCurrentDirectory(cur);
        }
        private void Start_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.BackUpPath.Text))
            {
                XtraMessageBox.Show("请设置备份路径!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            System.Configuration.Configuration myConfig = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            // Like BackUpPath, the IsNeedBackUp key must already be present in appSettings.
            myConfig.AppSettings.Settings["IsNeedBackUp"].Value = "1";
            // 保存更改
            myConfig.Save(ConfigurationSaveMode.Modified);
            
            Start.Enabled = false;
            Close.Enabled = true;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration myConfig = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            myConfig.AppSettings.Settings["IsNeedBackUp"].Value = "0";
            // 保存更改
            myConfig.Save(ConfigurationSaveMode.Modified);
            Start.Enabled = true;
            Close.Enabled = false;
        }
        private void BackUpTime_TextChanged(object sender, EventArgs e)
        {
            string time = BackUpTime.Text;
            // An empty selection is ignored, so the stored BackUpTime is never overwritten with an
            // empty value.
            if (String.IsNullOrEmpty(time)) return;
            System.Configuration.Configuration myConfig = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            myConfig.AppSettings.Settings["BackUpTime"].Value = time;
            // 保存更改
            myConfig.Save(ConfigurationSaveMode.Modified);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string error;
            DialogResult dialogResult = System.Windows.Forms.DialogResult.None;
            dialogResult = XtraMessageBox.Show(("请关闭当前工程，确保只有admin账户登录，若有其他账户登录请马上退出！"), "重要提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // FixError reports success with a null or empty string; any other text is shown to the
            // user as the error.
            error = MyDB.FixError();
            if (!String.IsNullOrEmpty(error))
            {
                XtraMessageBox.Show(error);
            }
            else
            {
                XtraMessageBox.Show("错误恢复完成!");
            }
        }

        private void Recover_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.RecoverPath.Text))
            {
                XtraMessageBox.Show("请选择要还原的数据源", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(("数据还原后将覆盖当前的数据，您确认是否要继续？"), ("重要提示"), MessageBoxButtons.OKCancel);
            // An OKCancel box returns only OK or Cancel, and closing it with the window button
            // also gives Cancel.
            if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(("请关闭当前工程，确保只有admin账户登录，若有其他账户登录请马上退出！"), ("重要提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // The account is checked only after both prompts, so a non-admin sees both warnings
            // before being refused.
            if (!Account.IsAdmin)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(("请使用 admin 账号执行本操作！"), ("错误"));
                return;
            }
            try
            {
                // The live database is kept beside itself under a .tmp suffix as the rollback
                // copy. For example, data.bin becomes data.bin.tmp.
                string tmpName = MyDB.DataPath + ".tmp";
                // The database is closed before its file is moved, because an open database can
                // hold a lock on the file.
                MyDB.Close();
                try
                {
                    // A leftover .tmp from an earlier run is removed first because File.Move fails
                    // when the target already exists.
                    if (File.Exists(tmpName))
                    {
                        File.Delete(tmpName);
                    }
                    File.Move(MyDB.DataPath, tmpName);
                }
                catch (Exception)
                {
                    MyDB.Open();
                    throw;
                }
                // The chosen file overwrites the data path. The database is reopened and must also
                // pass CheckDatabaseValid before the restore counts as accepted.
                try
                {
                    File.Copy(this.RecoverPath.Text, MyDB.DataPath, true);
                }
                catch (Exception)
                {
                    if (File.Exists(MyDB.DataPath))
                    {
                        File.Delete(MyDB.DataPath);
                    }
                    File.Move(tmpName, MyDB.DataPath);
                    MyDB.Open();
                    throw;
                }
                if (!MyDB.Open() || !MyDB.CheckDatabaseValid())
                {
                    // Rollback: close the rejected file, delete it and move the .tmp copy back, so
                    // the user ends up with the data they had before the restore.
                    MyDB.Close();
                    File.Delete(MyDB.DataPath);
                    File.Move(tmpName, MyDB.DataPath);
                    MyDB.Open();
                    DevExpress.XtraEditors.XtraMessageBox.Show("无效数据库文件，恢复终止", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only on success is the rollback copy discarded; the database stays open on the
                // restored file.
                File.Delete(tmpName);
            }
            catch (Exception exp)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message);
                return;
            }
            DevExpress.XtraEditors.XtraMessageBox.Show(("数据恢复完成,为确保数据正确请重启软件!"));
        }

        private void Server_Open_Click(object sender, EventArgs e)
        {
            OperatingSystem system = System.Environment.OSVersion;
            // Major version 6 takes the path that first grants folder permissions and then calls
            // ShareFolder; every other version uses ShareNetFolder with a null third argument.
            if (system.Version.Major == 6)
            {
                ShareAPI.SetFolderPermission(@"\BY_Data");//win7及以上需要赋权限    
                ShareAPI.ShareFolder(@"\BY_Data", "BY_Data");
            }
            else
            {
                ShareAPI.ShareNetFolder(@"\BY_Data", "BY_Data", null);
            }
            // The button state comes from asking the system again rather than trusting the share
            // calls, so a silent failure still leaves Server_Open enabled and shows the message.
            if (ShareAPI.IsShareNetFolder("BY_Data"))
            {
                Server_Open.Enabled = false;
                Server_Close.Enabled = true;
            }
            else
            {
                Server_Open.Enabled = true;
                Server_Close.Enabled = false;
                DevExpress.XtraEditors.XtraMessageBox.Show("开启服务端功能失败,请重新打开软件(用管理员身份或兼容模式打开),再操作此功能");
            }
        }

        private void Server_Close_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = XtraMessageBox.Show(("关闭后本机不能作为服务端使用，您确认是否关闭？"), ("重要提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // As with opening, success is judged by whether the share still exists after the
            // cancel call.
            ShareAPI.CancelShareNetFolder("BY_Data");
            if (!ShareAPI.IsShareNetFolder("BY_Data"))
            {

                Server_Open.Enabled = true;
                Server_Close.Enabled = false;
            }
            else
            {
                Server_Open.Enabled = false;
                Server_Close.Enabled = true;
                DevExpress.XtraEditors.XtraMessageBox.Show("关闭服务端功能失败,请重新打开软件(用管理员身份或兼容模式打开),再操作此功能");
            }
        }

        private void backupNow_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.BackUpPath.Text))
            {
                XtraMessageBox.Show("请设置备份路径!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DialogResult dialogResult = XtraMessageBox.Show("请确认是否立即备份当前的数据？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // The name depends only on the current date (yyyy-MM-dd) and the copy overwrites, so
            // each calendar day keeps one file in the folder and the last backup of the day wins.
            string filename = this.BackUpPath.Text + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".bin";
            try
            {
                // The database is closed so that File.Copy reads a file that is not open and being
                // written.
                MyDB.Close();
                File.Copy(MyDB.DataPath, filename, true);
            }
            catch (Exception exp)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message);
                return;
            }
            finally
            {
                // The finally block reopens the database whether the copy succeeded or threw, so
                // the application is never left with a closed database after a backup attempt.
                MyDB.Open();
            }
            XtraMessageBox.Show("数据备份完成!");
        }
    }
}
