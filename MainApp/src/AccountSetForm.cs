/*
 * The 账户管理 page of the system settings: the accounts kept in 账户表. Each row is shown with its
 * name, password, 角色 (administrator) and one tick per right. The rights are stored in 权限 as
 * "True,False,..." in right-index order, the form LoginDlg splits and passes to
 * Account.SetOperation at login. 状态 is the logged-in flag that Database.FixError clears; new
 * accounts start with it cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataModule;

namespace MainApp
{
    public partial class AccountSetForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Caption of each right, by right index: 0 to 3 are tested by number (statistics tab,
        /// account page, backup page, instrument tab), 4 to 8 through PermissonType.
        /// </summary>
        private static readonly string[] RightNames = { "历史统计", "账户管理", "数据备份", "仪器设置",
            "新建修改工程", "新建修改构件", "移动删除构件", "修改构件数据", "批量报告管理" };

        private const string AccountSql = "SELECT * FROM 账户表";
        private DataBaseModule.Database MyDB = null;
        private DataTable AccountTable = new DataTable();

        public AccountSetForm()
        {
            InitializeComponent();
        }

        public void Attach(DataBaseModule.Database db)
        {
            MyDB = db;
            InitControls();
        }

        public void InitControls()
        {
            string err = null;
            if (MyDB == null || !MyDB.InquireDB(AccountSql, AccountTable, ref err))
                return;
            if (AccountGrid.DataSource == null)
            {
                // The right columns exist only in the grid's table; the command builder of
                // UpdateTable writes just the columns of 账户表.
                for (int i = 0; i < RightNames.Length; i++)
                    AccountTable.Columns.Add(RightNames[i], typeof(bool));
                AccountGrid.DataSource = AccountTable;
            }
            foreach (DataRow row in AccountTable.Rows)
            {
                string[] rights = row["权限"].ToString().Split(',');
                for (int i = 0; i < RightNames.Length; i++)
                    row[RightNames[i]] = i < rights.Length && rights[i] == Boolean.TrueString;
            }
            AccountTable.AcceptChanges();
        }

        private void AccountGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            AccountGrid.Columns["ID"].Visible = false;
            AccountGrid.Columns["权限"].Visible = false;
            AccountGrid.Columns["状态"].Visible = false;
            AccountGrid.Columns["角色"].HeaderText = "管理员";
        }

        private void AddAccount_Click(object sender, EventArgs e)
        {
            DataRow row = AccountTable.NewRow();
            row["角色"] = false;
            row["状态"] = false;
            for (int i = 0; i < RightNames.Length; i++)
                row[RightNames[i]] = false;
            AccountTable.Rows.Add(row);
            AccountGrid.CurrentCell = AccountGrid.Rows[AccountGrid.Rows.Count - 1].Cells["用户名"];
        }

        private void DelAccount_Click(object sender, EventArgs e)
        {
            if (AccountGrid.CurrentRow != null)
                ((DataRowView)AccountGrid.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void SaveAccount_Click(object sender, EventArgs e)
        {
            AccountGrid.EndEdit();
            BindingContext[AccountTable].EndCurrentEdit();
            foreach (DataRow row in AccountTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                List<string> rights = new List<string>();
                for (int i = 0; i < RightNames.Length; i++)
                    rights.Add((row[RightNames[i]] as bool? ?? false).ToString());
                row["权限"] = string.Join(",", rights.ToArray());
            }
            string err = null;
            MyDB.UpdateTable(AccountSql, AccountTable, ref err);
            if (!String.IsNullOrEmpty(err))
            {
                XtraMessageBox.Show(err, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            InitControls();
        }

        /// <summary>
        /// Stores Account.passWord as the password of the signed-in account (Account.name).
        /// </summary>
        public void ModifyPassWord()
        {
            DataTable dt = new DataTable();
            string err = null;
            if (!MyDB.InquireDB(AccountSql, dt, ref err))
            {
                XtraMessageBox.Show(err, "密码修改失败");
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                if (row["用户名"].ToString() == Account.name)
                    row["密码"] = Account.passWord;
            }
            MyDB.UpdateTable(AccountSql, dt, ref err);
            if (!String.IsNullOrEmpty(err))
                XtraMessageBox.Show(err, "密码修改失败");
            InitControls();
        }
    }
}
