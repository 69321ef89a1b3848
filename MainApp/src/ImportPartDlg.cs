/*
 * Import from an instrument: lists the parts held on the instrument for the user to tick. OK
 * imports the ticked parts (and can delete them on the instrument as well), 删除 only deletes the
 * ticked parts on the instrument, cancel does nothing. The eighth column is the specification
 * number in mode 1 and the test time in mode 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class ImportPartDlg : DevExpress.XtraEditors.XtraForm
    {
        public DataTable partTable = new DataTable();
        private readonly List<int> SpecNums = new List<int>();

        public ImportPartDlg(int mode)
        {
            InitializeComponent();
            partTable.Columns.Add("选择", typeof(bool));
            string[] names = { "构件名称", "测区数", "强度", "标准差", "最小值", "平均值", mode == 1 ? "规程" : "检测时间", "曲线", "修改时间" };
            foreach (string name in names)
                partTable.Columns.Add(name, typeof(object));
            partGrid.DataSource = partTable;
            ProgressBarShow(mode == 1);
        }

        public bool IsDelAlso
        {
            get { return DelAlso.Checked; }
        }

        public void SetProgressBarMaximum(int max)
        {
            progressBar.Maximum = max;
        }

        public void SetProgressBarValue(int value)
        {
            progressBar.Value = Math.Min(value, progressBar.Maximum);
        }

        public void ProgressBarShow(bool show)
        {
            progressBar.Visible = show;
        }

        public void AddSpecificationNum(int num)
        {
            if (!SpecNums.Contains(num))
                SpecNums.Add(num);
        }

        public int GetSpecificationNumCount()
        {
            return SpecNums.Count;
        }

        // With no part ticked there is no specification: -1, which no specification index matches.
        public int GetSpecificationNum(int index)
        {
            return index < SpecNums.Count ? SpecNums[index] : -1;
        }

        private void SelAll_CheckedChanged(object sender, EventArgs e)
        {
            partGrid.EndEdit();
            foreach (DataRow row in partTable.Rows)
                row[0] = SelAll.Checked;
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            partGrid.EndEdit();
            if (XtraMessageBox.Show("请确认是否删除仪器中勾选的构件？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DialogResult = DialogResult.No;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            partGrid.EndEdit();
            DialogResult = DialogResult.OK;
        }
    }
}
