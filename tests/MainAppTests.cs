using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseModule;
using DataModule;
using DataProcessModule;
using MainApp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The login of MainApp (under Xvfb). It runs in an application domain that reads the
    /// program's own MainApp.exe.config, so the administrator password is the one of App.config.
    /// And the part page of the data-processing tab, edited through its grids.
    /// </summary>
    public class MainAppTests
    {
        [Fact]
        public void LoginTakesAdminPasswordFromConfigAndOtherUsersFromDatabase()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var domain = AppDomain.CreateDomain("login", null, new AppDomainSetup
            {
                ApplicationBase = dir,
                ConfigurationFile = Path.Combine(dir, "MainApp.exe.config")
            });
            try
            {
                domain.DoCallBack(LoginCases);
                Assert.Equal(new[] { "密码错误", "admin True", "该用户名不存在", "密码错误", "张三 False" },
                    (string[])domain.GetData("results"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void LoginCases()
        {
            string dir = Path.Combine(Path.GetTempPath(), "login" + Guid.NewGuid().ToString("N"));
            AppEnv.DataPath = dir + "/";
            var db = new Database();
            var results = new List<string>();
            // The first login creates the database.
            results.Add(Login(db, "admin", "12345"));
            results.Add(Login(db, "admin", "123456"));

            using (var accounts = new DataTable())
            {
                string err = null;
                db.InquireDB("SELECT * FROM 账户表", accounts, ref err);
                accounts.Rows.Add(null, "张三", "zs-1", "True,False,True,False", false, false);
                db.UpdateTable("SELECT * FROM 账户表", accounts, ref err);
            }
            results.Add(Login(db, "李四", "zs-1"));
            results.Add(Login(db, "张三", "zs-2"));
            results.Add(Login(db, "张三", "zs-1"));
            AppDomain.CurrentDomain.SetData("results", results.ToArray());
            db.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The refusal shown under the fields, or the account that was signed in.
        /// </summary>
        static string Login(Database db, string name, string password)
        {
            using (var dlg = new LoginDlg { DB = db })
            {
                dlg.Show();
                dlg.Controls.Find("UserName", true)[0].Text = name;
                dlg.Controls.Find("PassWord", true)[0].Text = password;
                try
                {
                    ((Button)dlg.Controls.Find("BTN_LOGIN", true)[0]).PerformClick();
                }
                catch (NullReferenceException)
                {
                    // A login ends by storing the user name in the running executable's config,
                    // here the test runner's, which has no such key.
                }
                var tip = dlg.Controls.Find("Tip", true)[0];
                return tip.Visible ? tip.Text : Account.name + " " + Account.IsAdmin;
            }
        }

        // The part page of a DataForm held as MainForm holds it, on a new database in dir, with a
        // saved project of parts 柱1, 柱2… (ten areas of readings 34) opened; the data form is in data.
        static PartForm PartPage(string dir, out DataForm data, params string[] names)
        {
            Directory.CreateDirectory(dir);
            var db = new Database { DataPath = Path.Combine(dir, "data.db3") };
            Assert.True(db.CreateDB());
            Assert.True(db.Open());
            var page = new TabPage();
            new TabControl { Parent = new Form() }.TabPages.Add(page);
            data = new DataForm { TopLevel = false, Visible = true, Parent = page, updateStaPrj = t => { } };
            page.FindForm().Show();
            data.Attach(db);
            var prj = new CProject { PrjName = "构件工程", CreateDate = DateTime.Now };
            prj.SetMySpec(new SG2015Spec());
            foreach (string name in names)
            {
                var part = new CPartData { PartName = name };
                for (int a = 0; a < 10; a++)
                {
                    var area = new CAreaData();
                    for (int i = 0; i < 16; i++) area.AddRebound(34);
                    part.AddArea(area);
                }
                prj.AddPart(part, true);
            }
            new DatabaseControl(db).InsertNewProject(prj);
            var open = new CProject();
            string err = null;
            db.OpenProject(prj.PrjName, open, ref err);
            data.SetCurrentProject(open, true);
            var tabs = (DevExpress.XtraTab.XtraTabControl)data.Controls.Find("tabControl1", true)[0];
            tabs.SelectedTabPageIndex = 1;
            return (PartForm)typeof(DataForm).GetField("PartView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(data);
        }

        static void Close(DataForm data, string dir)
        {
            ((Database)typeof(DataForm).GetField("MyDB", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(data)).Close();
            data.Parent.FindForm().Dispose();
            Directory.Delete(dir, true);
        }

        // The DataGridView that shows the grid control name of the page.
        static DataGridView Grid(PartForm page, string name)
        {
            return (DataGridView)page.Controls.Find(name, true)[0].Controls[0];
        }

        [Fact]
        public void ClearedCarbonationCellKeepsTheAreasCarbonation()
        {
            string dir = Path.Combine(Path.GetTempPath(), "carb" + Guid.NewGuid().ToString("N"));
            DataForm data;
            PartForm page = PartPage(dir, out data, "柱1");
            page.SetSelectTreeIndex(0);
            var grid = Grid(page, "gridControl1");
            var carb = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "FD17");    // 碳化
            grid[carb.Index, 0].Value = "2.0";
            grid[carb.Index, 0].Value = "";

            Assert.Equal(2.0, data.MyProject.GetPartAt(0).GetArea(0).CarbAveVal, 6);
            Close(data, dir);
        }

        // Runs a handler that opens modal dialogs: while it runs, a timer presses Yes (or OK) on
        // the innermost open one.
        static void AnsweringYes(Action run)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog != null) dialog.DialogResult = DialogResult.Yes;
                };
                timer.Start();
                run();
            }
        }

        [Fact]
        public void PartListDropsThePartsDeletedBeforeOneInABatch()
        {
            string dir = Path.Combine(Path.GetTempPath(), "delparts" + Guid.NewGuid().ToString("N"));
            DataForm data;
            PartForm page = PartPage(dir, out data, "柱1", "柱2", "柱3");
            data.MyProject.GetPartAt(0).BatchID = "B001";
            page.SetSelectTreeIndex(-1);    // the root: the part list
            var list = Grid(page, "gridPartList");
            foreach (DataGridViewRow row in list.Rows) row.Selected = true;
            AnsweringYes(page.DelParts);    // deletes 柱3 and 柱2, then refuses 柱1

            Assert.Equal(1, data.MyProject.PartCount);
            Assert.Equal(1, list.Rows.Count);
            Close(data, dir);
        }
    }
}
