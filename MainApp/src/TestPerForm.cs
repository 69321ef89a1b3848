/*
 * The 人员列表 page of the system settings: the testing staff kept in 检定人员 (name, certificate
 * number and signature picture). Attach and InitControls load the table into the grid and into
 * DataModule.BaseUnitTable.Persons, where the person combos of the data forms read it. 保存
 * writes the grid back and raises updatePer so those combos are refilled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataModule;

namespace MainApp
{
    public partial class TestPerForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Takes no arguments, so a listener learns only that the person list changed and has to
        /// read BaseUnitTable.Persons again itself.
        /// </summary>
        public delegate void UpdatePerson();
        /// <summary>
        /// Raised only at the end of a successful save, after Persons is rebuilt. If it is null,
        /// nobody is told, but the save still finishes.
        /// </summary>
        public UpdatePerson updatePer;

        /// <summary>
        /// The same SELECT is passed to InquireDB for reading and to UpdateTable for writing, so
        /// saves go back to the table the grid was filled from.
        /// </summary>
        private const string PersonSql = "SELECT * FROM 检定人员";
        private DataBaseModule.Database MyDB = null;
        /// <summary>
        /// This single instance stays bound to PersonGrid. Loads fill it in place and saves write
        /// from it.
        /// </summary>
        private DataTable PersonTable = new DataTable();

        public TestPerForm()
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
            // If no database is attached or the query fails, the method returns before binding.
            // The grid stays empty and Persons keeps its old contents.
            if (MyDB == null || !MyDB.InquireDB(PersonSql, PersonTable, ref err))
                return;
            PersonGrid.DataSource = PersonTable;
            UpdatePersons();
        }

        private void PersonGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The 检定人员 columns ID, name and 图片签字 must exist, because each one is looked up by name
            // here every time binding completes.
            PersonGrid.Columns["ID"].Visible = false;
            PersonGrid.Columns["name"].HeaderText = "姓名";
            PersonGrid.Columns["图片签字"].HeaderText = "签名图片";
        }

        /// <summary>
        /// Rebuilds BaseUnitTable.Persons from the rows last read from 检定人员.
        /// </summary>
        private void UpdatePersons()
        {
            // Cleared first and then rebuilt from every table row, so the list never holds entries
            // left over from an earlier load.
            BaseUnitTable.Persons.Clear();
            foreach (DataRow row in PersonTable.Rows)
            {
                Person per = new Person();
                per.PerID = Convert.ToInt32(row["ID"]);
                per.PerName = row["name"].ToString();
                per.PerTestID = row["证书号"].ToString();
                per.PerTestPath = row["图片签字"].ToString();
                BaseUnitTable.Persons.Add(per);
            }
        }

        private void AddPerson_Click(object sender, EventArgs e)
        {
            // The new row is added empty. Because AllowUserToAddRows is false there is no
            // placeholder row, so the grid's last row is this new one.
            PersonTable.Rows.Add(PersonTable.NewRow());
            PersonGrid.CurrentCell = PersonGrid.Rows[PersonGrid.Rows.Count - 1].Cells["name"];
        }

        private void DelPerson_Click(object sender, EventArgs e)
        {
            // Only marks the row deleted in PersonTable. The database keeps it until 保存 sends the
            // change through UpdateTable.
            if (PersonGrid.CurrentRow != null)
                ((DataRowView)PersonGrid.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void SignPicture_Click(object sender, EventArgs e)
        {
            if (PersonGrid.CurrentRow == null)
                return;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "图片文件|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
            // Stores only the chosen file's full path in the 图片签字 cell, not the image data.
            if (dlg.ShowDialog() == DialogResult.OK)
                PersonGrid.CurrentRow.Cells["图片签字"].Value = dlg.FileName;
        }

        private void SavePerson_Click(object sender, EventArgs e)
        {
            // EndEdit and then EndCurrentEdit commit a cell that is still being edited into the
            // DataRow. Without them the last typed value would not reach UpdateTable.
            PersonGrid.EndEdit();
            BindingContext[PersonTable].EndCurrentEdit();
            string err = null;
            // Success is judged by err staying empty, not by the call's return value.
            MyDB.UpdateTable(PersonSql, PersonTable, ref err);
            if (!String.IsNullOrEmpty(err))
            {
                XtraMessageBox.Show(err, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure, Persons is not rebuilt and updatePer is not raised, so listeners
                // keep the old list.
                return;
            }
            UpdatePersons();
            if (updatePer != null)
                updatePer();
        }
    }
}
