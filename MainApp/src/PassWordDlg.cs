/*
 * Asks the signed-in user for the current password and a new one twice. OK is accepted only when
 * the current password matches Account.passWord and both new entries agree; Account.passWord then
 * holds the new password. IsAdmin tells the caller where to store it: the admin account's
 * password lives in the configuration file, every other account's in 账户表.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataModule;

namespace MainApp
{
    public partial class PassWordDlg : DevExpress.XtraEditors.XtraForm
    {
        public bool IsAdmin { get; private set; }

        public PassWordDlg()
        {
            InitializeComponent();
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            if (OldPassWord.Text != Account.passWord)
            {
                Tip.Text = "原密码错误";
                return;
            }
            if (NewPassWord.Text.Length == 0 || NewPassWord.Text != NewPassWord2.Text)
            {
                Tip.Text = "两次输入的新密码不一致";
                return;
            }
            Account.passWord = NewPassWord.Text;
            IsAdmin = Account.name == "admin";
            this.DialogResult = DialogResult.OK;
        }
    }
}
