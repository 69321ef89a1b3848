/*
 * Enables visual styles and the default text rendering, then runs the message loop on a MyContext,
 * which chooses the splash and main forms.
 */
using System;
using System.Windows.Forms;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace MainApp
{
    static class MainApp
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it comes ahead of the MyContext
            // constructor.
            Application.SetCompatibleTextRenderingDefault(false);
            MyContext myContext = new MyContext();
            Application.Run(myContext);
        }
    }
}
