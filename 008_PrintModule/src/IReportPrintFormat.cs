/*
 * What Print uses of a report layout.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    interface IReportPrintFormat
    {
        string Name { get; }
        string ReportTitle { get; set; }
        bool IsTransversePrint { get; }
        int PageInReportOffSet { get; set; }
        bool GetSetting(int nIndex);
        void Print(CProject prj, CReport report, PrintPageEventArgs e);
        int PrintTotalPages(CReport report);
    }
}
