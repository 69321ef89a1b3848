/*
 * The interface every report layout (ReportPrintFormat) is marked with. Print reaches the layouts
 * through ReportPrintFormat itself, so the interface declares no members.
 */
namespace PrintModule
{
    interface IReportPrintFormat
    {
    }
}
