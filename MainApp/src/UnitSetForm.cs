/*
 * The 本单位信息 page of the system settings. Attach reads the one row of 单位信息 into
 * DataModule.BaseUnitTable, which the printed sheets and reports read, and shows it. SetControls
 * switches the editors between read-only and editable; SaveToDB writes the editors to
 * BaseUnitTable and to the 单位信息 row (inserting it the first time).
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DataModule;

namespace MainApp
{
    public partial class UnitSetForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The same query reads and writes the 单位信息 table, and only its first row is used.
        /// </summary>
        private const string UnitSql = "SELECT * FROM 单位信息";
        private DataBaseModule.Database MyDB = null;

        public UnitSetForm()
        {
            InitializeComponent();
            // The page opens in view mode until a caller calls SetControls(false).
            SetControls(true);
        }

        public void Attach(DataBaseModule.Database db)
        {
            MyDB = db;
            DataTable dt = new DataTable();
            string err = null;
            // If the query fails or returns no rows, BaseUnitTable keeps whatever values it
            // already had, and ShowUnit still displays them.
            if (MyDB.InquireDB(UnitSql, dt, ref err) && dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                BaseUnitTable.Field_Name = row["单位名称"].ToString();
                BaseUnitTable.Field_Add = row["单位地址"].ToString();
                BaseUnitTable.Field_Phone = row["单位电话"].ToString();
                BaseUnitTable.Field_Zip = row["单位邮编"].ToString();
                BaseUnitTable.Field_SuperviseUnit = row["监督单位"].ToString();
                BaseUnitTable.Field_SuperviseTel = row["监督电话"].ToString();
                BaseUnitTable.Field_JLT = row["计量认证头"].ToString();
                BaseUnitTable.Field_JLSN = row["计量认证编号"].ToString();
                BaseUnitTable.Field_TJSN = row["土建资质证号"].ToString();
                BaseUnitTable.Field_SYSN = row["实验室国家认可号"].ToString();
            }
            ShowUnit();
        }

        private void ShowUnit()
        {
            UnitName.Text = BaseUnitTable.Field_Name;
            UnitAddress.Text = BaseUnitTable.Field_Add;
            UnitPhone.Text = BaseUnitTable.Field_Phone;
            UnitZip.Text = BaseUnitTable.Field_Zip;
            SuperviseUnit.Text = BaseUnitTable.Field_SuperviseUnit;
            SupervisePhone.Text = BaseUnitTable.Field_SuperviseTel;
            JLHead.Text = BaseUnitTable.Field_JLT;
            JLSN.Text = BaseUnitTable.Field_JLSN;
            TJSN.Text = BaseUnitTable.Field_TJSN;
            SYSN.Text = BaseUnitTable.Field_SYSN;
        }

        /// <summary>
        /// true makes the editors read-only (view mode), false lets them be edited.
        /// </summary>
        public void SetControls(bool readOnly)
        {
            // Looks only at the direct children of groupControl1. All ten editors sit there, and
            // the as-cast skips the labels.
            foreach (System.Windows.Forms.Control c in groupControl1.Controls)
            {
                TextEdit edit = c as TextEdit;
                if (edit != null)
                    edit.Properties.ReadOnly = readOnly;
            }
        }

        public void SaveToDB()
        {
            // BaseUnitTable is updated before the database is touched, so sheets and reports use
            // the edited values even if the write below fails.
            BaseUnitTable.Field_Name = UnitName.Text;
            BaseUnitTable.Field_Add = UnitAddress.Text;
            BaseUnitTable.Field_Phone = UnitPhone.Text;
            BaseUnitTable.Field_Zip = UnitZip.Text;
            BaseUnitTable.Field_SuperviseUnit = SuperviseUnit.Text;
            BaseUnitTable.Field_SuperviseTel = SupervisePhone.Text;
            BaseUnitTable.Field_JLT = JLHead.Text;
            BaseUnitTable.Field_JLSN = JLSN.Text;
            BaseUnitTable.Field_TJSN = TJSN.Text;
            BaseUnitTable.Field_SYSN = SYSN.Text;

            DataTable dt = new DataTable();
            string err = null;
            // The row is read again here rather than kept from Attach, so the update is applied to
            // the row as it is now stored.
            if (!MyDB.InquireDB(UnitSql, dt, ref err))
            {
                XtraMessageBox.Show(err, "保存失败");
                return;
            }
            // Example: with an empty table, NewRow gives a detached row, so Rows.Count is still 0
            // at the check below and the row gets added. With one stored row, that row is edited
            // in place and saved as an update.
            DataRow row = dt.Rows.Count > 0 ? dt.Rows[0] : dt.NewRow();
            row["单位名称"] = BaseUnitTable.Field_Name;
            row["单位地址"] = BaseUnitTable.Field_Add;
            row["单位电话"] = BaseUnitTable.Field_Phone;
            row["单位邮编"] = BaseUnitTable.Field_Zip;
            row["监督单位"] = BaseUnitTable.Field_SuperviseUnit;
            row["监督电话"] = BaseUnitTable.Field_SuperviseTel;
            row["计量认证头"] = BaseUnitTable.Field_JLT;
            row["计量认证编号"] = BaseUnitTable.Field_JLSN;
            row["土建资质证号"] = BaseUnitTable.Field_TJSN;
            row["实验室国家认可号"] = BaseUnitTable.Field_SYSN;
            if (dt.Rows.Count == 0)
                dt.Rows.Add(row);
            // As in Attach, a non-empty err counts as failure.
            MyDB.UpdateTable(UnitSql, dt, ref err);
            if (!String.IsNullOrEmpty(err))
                XtraMessageBox.Show(err, "保存失败");
        }
    }
}
