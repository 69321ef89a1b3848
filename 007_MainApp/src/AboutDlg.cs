/*
 * Shows the program name and the version and build number of this executable.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class AboutDlg : DevExpress.XtraEditors.XtraForm
    {
        public AboutDlg()
        {
            InitializeComponent();
            VersionLabel.Text = "版本：" + Application.ProductVersion + "  Build " + global::MainApp.Properties.Resources.BuildNumber;
        }
    }
}
