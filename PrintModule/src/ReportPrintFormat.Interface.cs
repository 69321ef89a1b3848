/*
 * Marks every report format as an IReportPrintFormat (Alignment is in ReportPrintFormat.cs).
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataModule;
using Newtonsoft.Json;

namespace PrintModule
{
    abstract partial class ReportPrintFormat : IReportPrintFormat
    {
    }
}
