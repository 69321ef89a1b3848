using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DataModule;
using PrintModule;
using Xunit;

namespace Tests
{
    // Prints through Print to the CUPS PDF printer (the default destination) and reads the PDF
    // that cups-pdf writes to ~/PDF. Needs cupsd running with the PDF queue, and a display.
    public class PrintModuleTests
    {
        // The project needs a specification before parts are added; the strength calculation
        // itself is DataProcessModule's and is not looked at here.
        class FixedSpec : ISpecification
        {
            public string MarkName => "JGJ/T23—2011";
            public int CarbCount => 1;
            public string ID => "JGJ/T23—2011";
            public string Name => "回弹法检测混凝土抗压强度技术规程";
            public int GetCurveCount() => 1;
            public string GetCurveName(int nIndex) => "统一测强曲线";
            public int StengthModifyMode => 0;
            public bool IsResultModify { get; set; }
            public bool IsResultModify2 { get; set; }
            public void CalPartCarb(CPartData part) { }
            public void CalPartVal(CPartData part) { }
            public void CalBatchVal(CBatch batch) { }
        }

        static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        // Two parts (12 areas = 2 sheet pages, 3 areas = 1 page), both in one batch and one report.
        static CProject MakeProject()
        {
            var prj = new CProject();
            prj.SetMySpec(new FixedSpec());
            prj.PrjName = "滨江花园三期";
            prj.SetBasicString(1, "示例建设集团");
            prj.SetBasicString(2, "WT2026018");
            var batch = new CBatch();
            var report = new CReport();
            prj.AddBatch(batch);
            prj.AddReport(report);
            foreach (var (name, areas) in new[] { ("柱KZ1", 12), ("梁KL2", 3) })
            {
                var part = new CPartData { PartName = name };
                for (int a = 0; a < areas; a++)
                {
                    var area = new CAreaData();
                    for (int r = 0; r < 16; r++) area.AddRebound(30 + (a + r) % 7);
                    part.AddArea(area);
                }
                prj.AddPart(part, true);
                batch.AddPart(part);
                report.AddPart(part);
            }
            return prj;
        }

        // Runs the print job and returns the page count the program reported, the PDF's page count
        // and its text.
        static (int reported, int pages, string text) PrintToPdf(Print print, CProject prj)
        {
            Directory.CreateDirectory(PdfDir);
            var before = Directory.GetFiles(PdfDir, "*.pdf");
            int reported = -1;
            print.UpdatePageCount = () => reported = print.TotalPage;
            print.Attach(prj);
            print.StartPrint();
            string pdf = null;
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.GetFiles(PdfDir, "*.pdf").Except(before).FirstOrDefault();
            }
            Assert.NotNull(pdf);
            Thread.Sleep(1000);
            string info = Run("pdfinfo", pdf);
            int pages = int.Parse(info.Split('\n').First(l => l.StartsWith("Pages:")).Substring(6).Trim());
            return (reported, pages, Run("pdftotext", "-layout " + pdf + " -"));
        }

        static string Run(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { RedirectStandardOutput = true, UseShellExecute = false });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        static Print NewPrint() => new Print(Path.GetTempFileName());

        [Fact]
        public void PartSheetsPrintOnePagePerTenAreas()
        {
            var prj = MakeProject();
            prj.SetPartsSel(true);
            var print = NewPrint();
            print.SelMode = 1;
            var (reported, pages, text) = PrintToPdf(print, prj);
            Assert.Equal(3, reported);
            Assert.Equal(3, pages);
            Assert.Contains("示例建设集团", text);
            Assert.Contains("滨江花园三期", text);
            Assert.Contains("M001", text);
            Assert.Contains("M002", text);
        }

        [Fact]
        public void BatchPrintsItsPageThenItsPartSheets()
        {
            var prj = MakeProject();
            prj.GetBatch(0).IsSelPrint = true;
            var print = NewPrint();
            print.SelMode = 2;
            var (reported, pages, text) = PrintToPdf(print, prj);
            Assert.Equal(4, reported);
            Assert.Equal(4, pages);
            Assert.Contains("WT2026018", text);
            Assert.Contains("滨江花园三期", text);
        }

        [Fact]
        public void ReportWithPartSheetsPrintsReportThenSheets()
        {
            var prj = MakeProject();
            prj.GetReport(0).IsSelPrint = true;
            var print = NewPrint();
            print.SelMode = 0;
            print.GetReportFormat(print.SelReportIndex).WriteSetting(2, true);
            var (reported, pages, text) = PrintToPdf(print, prj);
            Assert.Equal(4, reported);
            Assert.Equal(4, pages);
            Assert.Contains("示例建设集团", text);
            Assert.Contains("梁KL2", text);
        }

        [Fact]
        public void PrintSettingsAreSavedAndLoadedBack()
        {
            string path = Path.GetTempFileName();
            var print = new Print(path);
            print.SelRecordIndex = 5;
            print.SelReportIndex = 51;
            print.GetRecordFormat(5).TableSets[1] = true;
            print.GetReportFormat(51).ReportTitle = "回弹法检测报告";
            print.SavePrintConfig();

            var loaded = new Print(path);
            Assert.Equal(5, loaded.SelRecordIndex);
            Assert.Equal(51, loaded.SelReportIndex);
            Assert.True(loaded.GetRecordFormat(5).TableSets[1]);
            Assert.Equal("回弹法检测报告", loaded.GetReportFormat(51).ReportTitle);
        }
    }
}
