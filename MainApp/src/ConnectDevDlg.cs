/*
 * Records which of two device pictures was last clicked in CurSelDev (0 or 1). OK and Cancel close
 * the dialog through their DialogResult values, so a caller can read CurSelDev once ShowDialog
 * returns OK.
 */
using System;
using System.Windows.Forms;
using MainApp;
using DevExpress.XtraEditors;


namespace MainApp
{
    public partial class ConnectDevDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays 0, the first picture, if the user confirms without clicking either picture.
        /// </summary>
        public int CurSelDev = 0;
        public ConnectDevDlg()
        {
            InitializeComponent();
            BY2002HT.Focus();
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
           
        }

        private void BY2002HT_Click(object sender, EventArgs e)
        {
            CurSelDev = 0;
        }

        private void BY2012HT_Click(object sender, EventArgs e)
        {
            CurSelDev = 1;
        }
    }
}
