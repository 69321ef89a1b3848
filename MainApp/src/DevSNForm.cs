/*
 * The 设备序列号 page of the system settings (admin only): the instrument serial numbers kept in
 * the SN table. Attach and InitControls load them into the grid and into DataModule.DevSN, which
 * the instrument page's 主机序列号 查看 lists; 保存 writes the grid back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataModule;

namespace MainApp
{
    public partial class DevSNForm : DevExpress.XtraEditors.XtraForm
    {
        private const string SNSql = "SELECT * FROM SN";
        private DataBaseModule.Database MyDB = null;
        private DataTable SNTable = new DataTable();

        public DevSNForm()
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
            if (MyDB == null || !MyDB.InquireDB(SNSql, SNTable, ref err))
                return;
            SNGrid.DataSource = SNTable;
            DevSN.Clear();
            foreach (DataRow row in SNTable.Rows)
                DevSN.AddSN(row["sn"].ToString());
        }

        private void SNGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            SNGrid.Columns["sn"].HeaderText = "主机序列号";
        }

        private void AddSN_Click(object sender, EventArgs e)
        {
            SNTable.Rows.Add(SNTable.NewRow());
            SNGrid.CurrentCell = SNGrid.Rows[SNGrid.Rows.Count - 1].Cells["sn"];
            SNGrid.BeginEdit(true);
        }

        private void DelSN_Click(object sender, EventArgs e)
        {
            if (SNGrid.CurrentRow != null)
                ((DataRowView)SNGrid.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void SaveSN_Click(object sender, EventArgs e)
        {
            SNGrid.EndEdit();
            BindingContext[SNTable].EndCurrentEdit();
            string err = null;
            MyDB.UpdateTable(SNSql, SNTable, ref err);
            if (!String.IsNullOrEmpty(err))
                XtraMessageBox.Show(err, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                InitControls();
        }
    }
}
