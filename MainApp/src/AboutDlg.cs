/*
 * Shows the program name and the version and build number of this executable.
 */
using System;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class AboutDlg : DevExpress.XtraEditors.XtraForm
    {
        public AboutDlg()
        {
            InitializeComponent();
            VersionLabel.Text = "版本：" + typeof(AboutDlg).Assembly.GetName().Version + "  Build " + global::MainApp.Properties.Resources.BuildNumber;
        }
    }
}
