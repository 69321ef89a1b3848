/*
 * The 参数设置 page of the system settings: lists the program's parameters read-only, the data
 * folder and the appSettings of the executable's configuration file (connection type, user name,
 * backup folder and so on).
 */
using System;
using System.Configuration;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class ParamForm : DevExpress.XtraEditors.XtraForm
    {
        public ParamForm()
        {
            InitializeComponent();
        }

        private void ParamForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            ParamGrid.Rows.Clear();
            ParamGrid.Rows.Add("DataPath", AppEnv.DataPath);
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                // The administrator password is a parameter too, but is not shown.
                if (key != "PassWord")
                    ParamGrid.Rows.Add(key, ConfigurationManager.AppSettings[key]);
            }
        }
    }
}
