/*
 * The 历史统计 tab: statistics of the projects saved in the database. The left list has one row
 * per project with its client, creation date and the number of parts, test areas, batches and
 * reports stored for it; the right list counts the projects created and the parts tested in each
 * month; the top line gives the totals. The figures are read again when the tab is shown and on
 * 刷新.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class StaticForm : DevExpress.XtraEditors.XtraForm
    {
        private const string ProjectSql = "SELECT 工程名称, 委托单位, CAST(创建时间 AS TEXT) AS 创建时间, " +
            "(SELECT COUNT(*) FROM 构件表 WHERE 构件表.工程名称 = 工程表.工程名称) AS 构件数, " +
            "(SELECT COUNT(*) FROM 测区表 WHERE 测区表.工程名称 = 工程表.工程名称) AS 测区数, " +
            "(SELECT COUNT(*) FROM 批量表 WHERE 批量表.工程名称 = 工程表.工程名称) AS 批量数, " +
            "(SELECT COUNT(*) FROM 报告表 WHERE 报告表.工程名称 = 工程表.工程名称) AS 报告数 " +
            "FROM 工程表 ORDER BY 工程名称";
        // Dates are stored as text in more than one format, so they are read as text and parsed here.
        private const string PartDateSql = "SELECT CAST(检测日期 AS TEXT) AS 检测日期 FROM 构件表";

        private DataBaseModule.Database MyDB = null;

        public StaticForm()
        {
            InitializeComponent();
        }

        public void Attach(DataBaseModule.Database db)
        {
            MyDB = db;
            UpdateStatic();
        }

        public void UpdateStatic()
        {
            if (MyDB == null || !MyDB.IsOpened())
                return;
            DataTable projects = new DataTable();
            DataTable parts = new DataTable();
            string err = null;
            if (!MyDB.InquireDB(ProjectSql, projects, ref err) || !MyDB.InquireDB(PartDateSql, parts, ref err))
            {
                SummaryLabel.Text = err;
                return;
            }

            SortedDictionary<string, int[]> months = new SortedDictionary<string, int[]>();
            long[] totals = new long[4];
            foreach (DataRow row in projects.Rows)
            {
                row["创建时间"] = CountMonth(months, row["创建时间"].ToString(), 0);
                for (int i = 0; i < totals.Length; i++)
                    totals[i] += Convert.ToInt64(row[3 + i]);
            }
            foreach (DataRow row in parts.Rows)
                CountMonth(months, row["检测日期"].ToString(), 1);

            DataTable monthTable = new DataTable();
            monthTable.Columns.Add("月份");
            monthTable.Columns.Add("新建工程", typeof(int));
            monthTable.Columns.Add("检测构件", typeof(int));
            foreach (KeyValuePair<string, int[]> month in months)
                monthTable.Rows.Add(month.Key, month.Value[0], month.Value[1]);

            ProjectGrid.DataSource = projects;
            MonthGrid.DataSource = monthTable;
            SummaryLabel.Text = string.Format("工程总数：{0}    构件总数：{1}    测区总数：{2}    批量总数：{3}    报告总数：{4}",
                projects.Rows.Count, totals[0], totals[1], totals[2], totals[3]);
        }

        /// <summary>
        /// Adds one to the given counter of the date's month and returns the date as yyyy-MM-dd;
        /// text that is not a date is returned unchanged and counted nowhere.
        /// </summary>
        private static string CountMonth(SortedDictionary<string, int[]> months, string text, int counter)
        {
            DateTime date;
            if (!DateTime.TryParse(text, out date))
                return text;
            string key = date.ToString("yyyy-MM");
            if (!months.ContainsKey(key))
                months[key] = new int[2];
            months[key][counter]++;
            return date.ToString("yyyy-MM-dd");
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            UpdateStatic();
        }

        private void StaticForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                UpdateStatic();
        }
    }
}
