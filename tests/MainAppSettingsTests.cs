/*
 * These are xUnit tests that drive MainApp's settings, statistics and instrument pages by filling
 * their editors, pressing buttons and checking the result. MainAppSettingsTests reads results back
 * from the database, or from the static fields BaseUnitTable and Account, often after Restart has
 * closed and reopened the file. xUnit builds a new test-class instance for each test, so every
 * database test gets its own temporary folder and database from the constructor, and Dispose
 * removes them. The instrument tests connect a device singleton, write values from one page and
 * read them back into a fresh page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataBaseModule;
using DataModule;
using DataProcessModule;
using DeviceModule;
using MainApp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The system-settings, statistics and instrument pages of MainApp, shown (under Xvfb) on a
    /// database made by Database.CreateDB as the login does. Buttons are pressed with PerformClick
    /// and editors found by their designer names.
    /// </summary>
    public class MainAppSettingsTests : IDisposable
    {
        /// <summary>
        /// Unique folder per test instance, named with a Guid; Dispose deletes it and everything in
        /// it.
        /// </summary>
        readonly string _dir;
        readonly Database _db = new Database();

        public MainAppSettingsTests()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the name is a plain folder
            // name.
            _dir = Path.Combine(Path.GetTempPath(), "settest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _db.DataPath = Path.Combine(_dir, "data.db3");
            // CreateDB and Open are both asserted, so a failed setup stops the test before any
            // page is touched.
            Assert.True(_db.CreateDB());
            Assert.True(_db.Open());
        }

        public void Dispose()
        {
            // The database is closed first so its file is released before the folder is deleted
            // recursively.
            _db.Close();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Closes and reopens the database file, as a restart of the program does.
        /// </summary>
        Database Restart()
        {
            _db.Close();
            // Open uses the same DataPath, and the same instance is returned so callers can pass
            // it straight to Attach.
            Assert.True(_db.Open());
            return _db;
        }

        /// <summary>
        /// Shows the form and returns it, so a page can be created, shown and attached in one
        /// expression.
        /// </summary>
        static T Shown<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; it throws
            // IndexOutOfRangeException when the name is absent and InvalidCastException when the
            // type differs.
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        [Fact]
        public void CompanyInfoIsSavedAndReadAfterRestart()
        {
            var unit = Shown(new UnitSetForm());
            unit.Attach(_db);
            unit.SetControls(false);
            Find<TextBox>(unit, "UnitName").Text = "测试检测中心";
            Find<TextBox>(unit, "UnitPhone").Text = "010-1234567";
            unit.SaveToDB();
            unit.Close();

            // The static fields are cleared so the assertions below pass only if Attach on the
            // reopened database reloads them from the file.
            BaseUnitTable.Field_Name = BaseUnitTable.Field_Phone = "";
            var again = Shown(new UnitSetForm());
            again.Attach(Restart());
            Assert.Equal("测试检测中心", BaseUnitTable.Field_Name);
            // The name is checked in the static field and the phone in the editor, so Attach must
            // fill both.
            Assert.Equal("010-1234567", Find<TextBox>(again, "UnitPhone").Text);
            again.Close();
        }

        [Fact]
        public void StaffIsSavedIntoPersonsAndRaisesUpdate()
        {
            var staff = Shown(new TestPerForm());
            // Counts updatePer events; saving one person must raise exactly one.
            int updates = 0;
            staff.updatePer += () => updates++;
            staff.Attach(_db);
            Click(staff, "AddPerson");
            var grid = Find<DataGridView>(staff, "PersonGrid");
            grid.Rows[0].Cells["name"].Value = "张工";
            grid.Rows[0].Cells["证书号"].Value = "Z-001";
            Click(staff, "SavePerson");
            Assert.Equal(1, updates);
            staff.Close();

            // Persons is emptied so the lookup below can only succeed from what the reopened
            // database holds.
            BaseUnitTable.Persons.Clear();
            Shown(new TestPerForm()).Attach(Restart());
            // A person saved as 张工 with 证书号 Z-001 is expected to come back as "*Z-001*".
            Assert.Equal("*Z-001*", BaseUnitTable.GetPersonOtherInfo("张工"));
        }

        [Fact]
        public void AccountIsSavedWithRightsTheLoginReads()
        {
            var accounts = Shown(new AccountSetForm());
            accounts.Attach(_db);
            Click(accounts, "AddAccount");
            var grid = Find<DataGridView>(accounts, "AccountGrid");
            grid.Rows[0].Cells["用户名"].Value = "li";
            grid.Rows[0].Cells["密码"].Value = "123";
            // Only 仪器设置 is ticked, and below rights[3] is True while rights[0] is False, so this
            // column is the fourth entry of the comma-separated 权限 value.
            grid.Rows[0].Cells["仪器设置"].Value = true;
            Click(accounts, "SaveAccount");

            // Read back as LoginDlg.BTN_LOGIN_Click does.
            var dt = new DataTable();
            string err = null;
            Assert.True(_db.InquireDB("SELECT * FROM 账户表", dt, ref err));
            Assert.Equal("123", dt.Rows[0]["密码"].ToString());
            // 角色 is not set on the page, so the saved account is expected to read False.
            Assert.False(Convert.ToBoolean(dt.Rows[0]["角色"]));
            string[] rights = dt.Rows[0]["权限"].ToString().Split(',');
            Assert.True(Convert.ToBoolean(rights[3]));
            Assert.False(Convert.ToBoolean(rights[0]));
            accounts.Close();
        }

        /// <summary>
        /// Stores two rows in table, then on the page of item selects the first, presses 删除 and
        /// 保存; gives what is left in column.
        /// </summary>
        string[] DeleteFirst<T>(T page, Action<T> attach, string item, string table, string column, object[] first, object[] second) where T : Form
        {
            // The same SELECT serves both the read and the UpdateTable write-back.
            string sql = "SELECT * FROM " + table, err = null;
            var dt = new DataTable();
            Assert.True(_db.InquireDB(sql, dt, ref err));
            // Each row is an object array in the table's column order.
            dt.Rows.Add(first);
            dt.Rows.Add(second);
            // Both rows are stored before the page is attached, so the page loads them.
            _db.UpdateTable(sql, dt, ref err);
            attach(Shown(page));
            var grid = Find<DataGridView>(page, item + "Grid");
            // Making a cell of row 0 current selects the first stored row as the target of the
            // delete.
            grid.CurrentCell = grid.Rows[0].Cells[column];
            Click(page, "Del" + item);
            Click(page, "Save" + item);
            page.Close();
            // A fresh table holds only what remains in the file after the page saved.
            dt = new DataTable();
            Assert.True(_db.InquireDB(sql, dt, ref err));
            return dt.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void DeleteOnTheListPagesDeletesTheSelectedRecord()
        {
            // For example, 检定人员 is given 张工 and 李工, and deleting the first row leaves only 李工.
            Assert.Equal(new[] { "李工" }, DeleteFirst(new TestPerForm(), p => p.Attach(_db), "Person", "检定人员", "name",
                new object[] { null, "张工" }, new object[] { null, "李工" }));
            Assert.Equal(new[] { "li" }, DeleteFirst(new AccountSetForm(), p => p.Attach(_db), "Account", "账户表", "用户名",
                new object[] { null, "zhang", "1", "False", false, false }, new object[] { null, "li", "2", "False", false, false }));
            // The SN table takes one value per row.
            Assert.Equal(new[] { "HT-2" }, DeleteFirst(new DevSNForm(), p => p.Attach(_db), "SN", "SN", "sn",
                new object[] { "HT-1" }, new object[] { "HT-2" }));
        }

        [Fact]
        public void PasswordChangeOfTheSettingsNeedsTheOldPasswordAndStoresTheNewOne()
        {
            var dt = new DataTable();
            string err = null;
            Assert.True(_db.InquireDB("SELECT * FROM 账户表", dt, ref err));
            // Six values in column order, with 权限 given as four comma-separated flags.
            dt.Rows.Add(null, "li", "old", "True,False,True,False", false, false);
            _db.UpdateTable("SELECT * FROM 账户表", dt, ref err);
            Assert.Null(err);
            // These static fields are what the password dialog is expected to compare against and
            // update.
            Account.name = "li";                // signed in as LoginDlg leaves it
            Account.passWord = "old";

            // Skins registered and the page hosted as the program's start and MainForm do.
            DevExpress.UserSkins.BonusSkins.Register();
            var host = new Form();
            // TopLevel false lets the page be added to the host form as a child control.
            var set = new SetForm { TopLevel = false, Visible = true, Dock = DockStyle.Fill };
            host.Controls.Add(set);
            set.Attach(_db);
            host.Show();
            // 密码修改 opens PassWordDlg modally; the timer answers it: first with a wrong current
            // password, which keeps the dialog open, then with the right one.
            string afterWrong = null;
            // A WinForms timer ticks on the UI thread, and the modal dialog's message loop keeps
            // pumping it while PerformClick below is blocked. That is why it is started before the
            // click.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                PassWordDlg dlg = null;
                foreach (Form f in Application.OpenForms)
                    if (f is PassWordDlg) dlg = (PassWordDlg)f;
                // Ticks that come before the dialog is visible return and wait for the next one.
                if (dlg == null || !dlg.Visible)
                    return;
                // The timer is stopped first so no further tick re-enters while this one drives
                // the dialog.
                timer.Stop();
                Find<TextBox>(dlg, "OldPassWord").Text = "wrong";
                Find<TextBox>(dlg, "NewPassWord").Text = "new";
                Find<TextBox>(dlg, "NewPassWord2").Text = "new";
                Click(dlg, "BTN_OK");
                // Taken after the wrong attempt; the test expects it to still be "old".
                afterWrong = Account.passWord;
                Find<TextBox>(dlg, "OldPassWord").Text = "old";
                Click(dlg, "BTN_OK");
                // If the correct OK did not close the dialog, it is closed here so the modal loop
                // ends and the menu click returns.
                if (dlg.Visible)
                    dlg.Close();
            };
            timer.Start();
            // The menu item is found by its text in every ToolStrip nested anywhere inside the
            // page.
            foreach (ToolStrip strip in StripsOf(set))
                foreach (ToolStripItem item in strip.Items)
                    if (item.Text == "密码修改")
                        item.PerformClick();
            timer.Dispose();
            host.Close();

            Assert.Equal("old", afterWrong);
            Assert.True(_db.InquireDB("SELECT * FROM 账户表", dt, ref err));
            Assert.Equal("new", dt.Rows[0]["密码"].ToString());
        }

        /// <summary>
        /// Walks the control tree depth first and yields each ToolStrip lazily, including strips
        /// inside other containers.
        /// </summary>
        static IEnumerable<ToolStrip> StripsOf(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is ToolStrip)
                    yield return (ToolStrip)c;
                foreach (ToolStrip s in StripsOf(c))
                    yield return s;
            }
        }

        [Fact]
        public void StatisticsCountTheSavedProjects()
        {
            // Project 大桥 with two parts (柱0 and 柱1), so statistics should show one row with a part
            // count of 2.
            var prj = new CProject();
            prj.SetMySpec(new SG2015Spec());
            prj.PrjName = "大桥";
            for (int i = 0; i < 2; i++)
            {
                var part = new CPartData();
                part.PartName = "柱" + i;
                prj.AddPart(part, false);
            }
            new DatabaseControl(_db).InsertNewProject(prj);

            var stat = Shown(new StaticForm());
            stat.Attach(_db);
            var grid = Find<DataGridView>(stat, "ProjectGrid");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("大桥", grid.Rows[0].Cells["工程名称"].Value);
            // The cell is converted so the check does not depend on which integer type it holds.
            Assert.Equal(2L, Convert.ToInt64(grid.Rows[0].Cells["构件数"].Value));
            stat.Close();
        }

        [Fact]
        public void BackUpPageSharesTheDataFolderAndCancelsTheShare()
        {
            // The folder does not exist yet; ShareNetFolder is expected to create it, as the next
            // assertion checks.
            string folder = Path.Combine(_dir, "BY_Data");
            ShareAPI.ShareNetFolder(folder, "BY_Data", null);
            Assert.True(Directory.Exists(folder));
            Assert.True(ShareAPI.IsShareNetFolder("BY_Data"));
            // The share is cancelled by name, and IsShareNetFolder must then report it gone.
            ShareAPI.CancelShareNetFolder("BY_Data");
            Assert.False(ShareAPI.IsShareNetFolder("BY_Data"));
        }
    }

    /// <summary>
    /// The instrument settings pages against the instrument stand-in of stubs/native.
    /// </summary>
    public class MainAppInstrumentPageTests
    {
        static void Set(Form page, string edit, int value)
        {
            // Writes the number as text into the first control with that name, searching nested
            // controls.
            page.Controls.Find(edit, true)[0].Text = value.ToString();
        }

        static string Get(Form page, string edit)
        {
            return page.Controls.Find(edit, true)[0].Text;
        }

        static T Shown<T>(T page, string instrument, Func<bool> connect) where T : Form
        {
            // WINSTUB_DEVICE is set before connect is called, then the connection must succeed
            // before the page is shown.
            Environment.SetEnvironmentVariable("WINSTUB_DEVICE", instrument);
            Assert.True(connect());
            page.Show();
            return page;
        }

        [Fact]
        public void BY2012HTSettingsAndTimeAreReadAndWritten()
        {
            var dev = BY2012HTDev.getInstance();
            // Both callbacks get empty handlers before connecting, so anything the device raises
            // through them does nothing here.
            dev.ShowTip = (c, t, i) => { };
            dev.UpdateConnectState = t => { };
            var page = Shown(new DeviceBY2012HTForm(), "BY2012HT", dev.Connect);
            Assert.True(page.UpdataDeviceState(dev));
            Set(page, "SleepTimeout", 45);
            Set(page, "AutoOFF", 30);
            Set(page, "LCDOFF", 7);
            Set(page, "LCDBKLIGHT", 3);
            Assert.True(page.WriteToDevice(dev));

            // A second page reads from the device, so the checked values cannot come from the
            // editors of the first page.
            var again = new DeviceBY2012HTForm();
            again.Show();
            Assert.True(again.UpdataDeviceState(dev));
            Assert.Equal("3", Get(again, "LCDBKLIGHT"));
            Assert.Equal("45", Get(again, "SleepTimeout"));
            DateTime time = DateTime.MinValue;
            Assert.True(dev.GetDeviceTime(ref time));
            // The device clock must be within 5 seconds of local time.
            Assert.True(Math.Abs((time - DateTime.Now).TotalSeconds) < 5);

            Set(again, "MinElasticVal", 70);
            // A MinElasticVal of 70 is expected to be refused, so WriteToDevice returns false.
            Assert.False(again.WriteToDevice(dev));
            // The device is a singleton, so it is disconnected at the end of the test.
            dev.DisConnect();
            page.Close();
            again.Close();
        }

        [Fact]
        public void HighStrengthSettingsAreReadAndWritten()
        {
            var dev = C550HTDevice.getInstance();
            dev.ShowTip = (c, t, i) => { };
            dev.UpdateConnectState = t => { };
            var page = Shown(new DeviceHighStrengthForm(), "550", dev.Connect);
            // This page is bound to the device by Attach, so its read and write methods take no
            // device argument.
            page.Attach(dev);
            Assert.True(page.UpdataDeviceState());
            Set(page, "MaxElasticVal", 66);
            Set(page, "SleepTimeout", 40);
            Set(page, "LCDOFF", 7);
            Set(page, "AutoOFF", 30);
            Assert.True(page.WriteToDevice());

            // After RestoreDefault, reading from the device must still bring back the written 66
            // and 40.
            page.RestoreDefault();
            Assert.True(page.UpdataDeviceState());
            Assert.Equal("66", Get(page, "MaxElasticVal"));
            Assert.Equal("40", Get(page, "SleepTimeout"));
            dev.DisConnect();
            page.Close();
        }
    }
}
