/*
 * Defines the text alignment choices that print formats hand to DrawText for each cell.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataModule;
using Newtonsoft.Json;

namespace PrintModule
{
    [Serializable]
    abstract partial class ReportPrintFormat : IReportPrintFormat
    {
        public enum Alignment{Multiline,Right,Left,Center}
    }
}
