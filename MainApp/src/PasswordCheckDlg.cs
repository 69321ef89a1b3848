/*
 * Asks for the password before settings or a curve are written to the instrument. The caller
 * compares PassWord with the signed-in account's password after OK.
 */
using System;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class PasswordCheckDlg : DevExpress.XtraEditors.XtraForm
    {
        public string PassWord
        {
            get { return PassWordEdit.Text; }
        }

        public PasswordCheckDlg()
        {
            InitializeComponent();
        }
    }
}
