/*
 * Copies the current report's settings (report date, issue date, persons and all its text fields)
 * to the reports after it.
 */
using DataModule;

namespace MainApp
{
    /// <summary>
    /// Copies the report date, sign date, test persons and text fields of one report onto chosen
    /// later reports. The constructor lists the reports after the source, and the base dialog's OK
    /// calls CopyTo for each ticked row.
    /// </summary>
    public class CopyReportInfoForm : CopyTargetsDlg
    {
        /// <summary>
        /// Number of report string slots copied, indices 0 to 37.
        /// </summary>
        private const int ReportStringCount = 38;
        private CReport Source;
        private CProject MyPrj;
        /// <summary>
        /// Project index of the first listed report, so list row i maps to report First + i.
        /// </summary>
        private int First;

        public CopyReportInfoForm(CReport report, CProject prj)
        {
            Source = report;
            MyPrj = prj;
            // The position is looked up by ReportID; a source at index 0 gives First 1.
            First = prj.GetReportIndex(report.ReportID) + 1;
            labelTitle.Text = "将\"" + (string.IsNullOrEmpty(report.ReportName) ? report.ReportID : report.ReportName) + "\"的设置复制到:";
            for (int i = First; i < prj.ReportCount; i++)
            {
                CReport target = prj.GetReport(i);
                TargetList.Items.Add(string.IsNullOrEmpty(target.ReportName) ? "报告:" + target.ReportID : target.ReportName);
            }
        }

        protected override void CopyTo(int index)
        {
            CReport target = MyPrj.GetReport(First + index);
            target.ReportDate = Source.ReportDate;
            target.SignDate = Source.SignDate;
            for (int i = 0; i < Source.GetTestPersonCount(); i++)
                target.SetTestPerson(i, Source.GetTestPerson(i, true));
            for (int i = 0; i < ReportStringCount; i++)
                target.SetString(i, Source.GetString(i));
        }
    }
}
