/*
 * Supplies the base context with a StartForm splash, a MainForm primary form, and a splash time of
 * three seconds, each through an override hook.
 */
using System.Windows.Forms;

namespace MainApp
{
    public class MyContext : SplashScreenApplicationContext
    {
        protected override void OnCreateSplashScreenForm()
        {//显示启动界面
            this.SplashScreenForm = new StartForm();
        }
        protected override void OnCreateMainForm()
        {
            this.PrimaryForm = new MainForm();
        }
        protected override void SetSeconds()
        {//3秒
            this.SecondsShow = 3;
        }
    }
}
