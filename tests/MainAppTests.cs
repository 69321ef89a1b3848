using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DataBaseModule;
using DataModule;
using MainApp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The login of MainApp (under Xvfb). It runs in an application domain that reads the
    /// program's own MainApp.exe.config, so the administrator password is the one of App.config.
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
    }
}
