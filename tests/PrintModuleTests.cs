using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using DataModule;
using PrintModule;
using Xunit;

namespace Tests
{
    // Prints through Print to the CUPS PDF printer (the default destination) and reads the PDF
    // that cups-pdf writes to ~/PDF of the account (PDF_DIR where $HOME is another folder). Needs cupsd running with the PDF queue, and a display.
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

        internal static readonly string PdfDir = Environment.GetEnvironmentVariable("PDF_DIR") ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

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
        static (int reported, int pages, string text) PrintToPdf(Print print, CProject prj, string textArgs = "-layout")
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
            return (reported, pages, Run("pdftotext", textArgs + " " + pdf + " -"));
        }

        static string Run(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo(exe, args) { RedirectStandardOutput = true, UseShellExecute = false });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        // Prints the project in the given mode (0 reports, 1 parts, 2 batches) with the default
        // layouts, after select has ticked what to print.
        static void AssertPrinted(int mode, Action<CProject, Print> select, int expectedPages, params string[] values)
        {
            var prj = MakeProject();
            var print = new Print(Path.GetTempFileName());
            print.SelMode = mode;
            select(prj, print);
            var (reported, pages, text) = PrintToPdf(print, prj);
            Assert.Equal(expectedPages, reported);
            Assert.Equal(expectedPages, pages);
            foreach (var v in values) Assert.Contains(v, text);
        }

        [Fact]
        public void PartSheetsPrintOnePagePerTenAreas() =>
            AssertPrinted(1, (prj, p) => prj.SetPartsSel(true), 3, "示例建设集团", "滨江花园三期", "M001", "M002");

        // The pour and test dates below the sheet lie on the page, in the default layout and in
        // 横向12 (index 38).
        [Theory]
        [InlineData(0)]
        [InlineData(38)]
        public void PartSheetsPrintPourAndTestDates(int format) =>
            AssertPrinted(1, (prj, p) =>
            {
                prj.SetPartsSel(true);
                p.SelRecordIndex = format;
                for (int i = 0; i < prj.PartCount; i++)
                {
                    prj.GetPartAt(i).PourTime = new DateTime(2024, 10, 12);
                    prj.GetPartAt(i).TestTime = new DateTime(2024, 11, 12);
                }
            }, 3, "浇筑日期:2024年10月12日", "检测日期:2024年11月12日");

        // 横向28 (index 54) labels its pages with the total first: "共3页,第1页".
        [Fact]
        public void PageLabelGivesTotalThenCurrentPage() =>
            AssertPrinted(1, (prj, p) => { prj.SetPartsSel(true); p.SelRecordIndex = 54; p.GetRecordFormat(54).WriteSetting(1, true); },
                3, "共3页,第1页", "共3页,第3页");

        [Fact]
        public void BatchPrintsItsPageThenItsPartSheets() =>
            AssertPrinted(2, (prj, p) => prj.GetBatch(0).IsSelPrint = true, 4, "WT2026018", "滨江花园三期", "柱KZ1");

        // The text of the part sheets of both parts, printed with the record layout of the index
        // after set has changed the project.
        static string PrintSheets(int layout, string textArgs = "-layout", Action<CProject> set = null)
        {
            var prj = MakeProject();
            prj.SetPartsSel(true);
            set?.Invoke(prj);
            var print = new Print(Path.GetTempFileName());
            print.SelMode = 1;
            print.SelRecordIndex = layout;
            return PrintToPdf(print, prj, textArgs).text;
        }

        // Layout 21 (纵向20): the columns after the sixteen readings hold the average, then the
        // carbonation depth, then the strength, and are headed in that order.
        [Fact]
        public void ReadingsTableHeadsAverageThenCarbonation()
        {
            Assert.Matches("16 +平均 +碳化 +强度", PrintSheets(21));
        }

        // Layout 21 (纵向20): the calculation date row holds the date of the footer's calculation
        // sign-off (string 14), not the inspection number (string 20).
        [Fact]
        public void CalculationDateRowHoldsTheDate()
        {
            string text = PrintSheets(21, set: prj =>
            {
                for (int i = 0; i < prj.PartCount; i++)
                {
                    prj.GetPartAt(i).SetStrings(14, "2026.3.5");
                    prj.GetPartAt(i).SetStrings(20, "JY-07");
                }
            });
            Assert.Matches("计算日期 +2026\\.3\\.5", text);
        }

        // Layout 25 (纵向24): Rm, the carbonation depths and their average stand right of the
        // sixteen reading columns, so no word of the sheet is drawn over another.
        [Fact]
        public void ReadingsTableWordsDoNotOverlap()
        {
            string box = PrintSheets(25, "-bbox -f 1 -l 1");
            var w = Regex.Matches(box, "xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\" xMax=\"([\\d.]+)\" yMax=\"([\\d.]+)\">([^<]*)<").Cast<Match>()
                .Select(m => (text: m.Groups[5].Value, b: Enumerable.Range(1, 4).Select(i => double.Parse(m.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray())).ToList();
            Assert.Contains(w, x => x.text == "Rm");
            for (int i = 0; i < w.Count; i++)
                for (int j = i + 1; j < w.Count; j++)
                    Assert.False(w[i].b[0] < w[j].b[2] && w[j].b[0] < w[i].b[2] && w[i].b[1] < w[j].b[3] && w[j].b[1] < w[i].b[3], w[i].text + " over " + w[j].text);
        }

        // Layout 24 (纵向23) prints the report title across its line.
        [Fact]
        public void SheetTitlePrintsOnOneLine()
        {
            Assert.Contains("回弹法检测混凝土抗压强度报告", PrintSheets(24));
        }

        // A specification whose comparison correction multiplies by a coefficient (modify mode 1).
        class CoefficientSpec : FixedSpec, ISpecification
        {
            public new string MarkName => "JGJ/T23—2011 系数";
            public new int StengthModifyMode => 1;
        }

        // A coefficient of 0.95 prints as 0.95 on the vertical sheets (layouts 7 纵向06 and 23
        // 纵向22), not rounded to one decimal.
        [Theory]
        [InlineData(7)]
        [InlineData(23)]
        public void ComparisonCoefficientPrintsWithTwoDecimals(int layout) =>
            AssertPrinted(1, (prj, p) =>
            {
                prj.SetMySpec(new CoefficientSpec());
                prj.GetPartAt(0).XinModify = 0.95;
                prj.SetPartsSel(true);
                p.SelRecordIndex = layout;
            }, 3, "0.95");

        // Layout 19 (纵向18) prints a negative angle or side correction with its value.
        [Fact]
        public void NegativeCorrectionsPrintTheirValue() =>
            AssertPrinted(1, (prj, p) =>
            {
                var area = prj.GetPartAt(1).GetArea(0);
                area.AngleModifyVal = -1.3;
                area.SideModifyVal = -0.8;
                prj.SetPartsSel(true);
                p.SelRecordIndex = 19;
            }, 3, "-1.3", "-0.8");

        [Fact]
        public void ReportWithPartSheetsPrintsReportThenSheets() =>
            AssertPrinted(0, (prj, p) => { prj.GetReport(0).IsSelPrint = true; p.GetReportFormat(p.SelReportIndex).WriteSetting(2, true); },
                4, "示例建设集团", "梁KL2");

        // The report's title (a DrawString into a rectangle) and its right-hand column reach the
        // PDF, and every word's box lies on the page.
        [Fact]
        public void ReportPageHoldsItsTitleAndColumnsInsideThePage()
        {
            var prj = MakeProject();
            prj.GetReport(0).IsSelPrint = true;
            string box = PrintToPdf(new Print(Path.GetTempFileName()), prj, "-bbox -f 1 -l 1").text;
            Assert.Contains(">混凝土抗压强度检测报告<", box);
            Assert.Contains(">推定值<", box);
            var n = Regex.Matches(box, "(?:width|height|Min|Max)=\"(-?[\\d.]+)\"").Cast<Match>().Select(m => double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture)).ToList();
            // n holds the page's width and height, then xMin, yMin, xMax, yMax of each word.
            for (int i = 2; i < n.Count; i += 4)
                Assert.True(n[i] >= 0 && n[i + 1] >= 0 && n[i + 2] <= n[0] && n[i + 3] <= n[1], string.Join(" ", n.Skip(i).Take(4)));
        }

        // Adds a part of three areas to the project and to the report.
        static CPartData AddPart(CProject prj, CReport report, string name)
        {
            var part = new CPartData { PartName = name };
            for (int a = 0; a < 3; a++)
            {
                var area = new CAreaData();
                for (int r = 0; r < 16; r++) area.AddRebound(32 + r % 5);
                part.AddArea(area);
            }
            prj.AddPart(part, true);
            report.AddPart(part);
            return part;
        }

        // Prints the report with the report layout of the given class, after set has changed that
        // layout's settings.
        static (int reported, int pages, string text) PrintReport(CProject prj, CReport report, string layout, Action<ReportPrintFormat> set = null)
        {
            var print = new Print(Path.GetTempFileName());
            for (int i = 0; i < print.GetReportFormatCount(); i++)
                if (print.GetReportFormat(i).GetType().Name == layout) print.SelReportIndex = i;
            set?.Invoke(print.GetReportFormat(print.SelReportIndex));
            report.IsSelPrint = true;
            return PrintToPdf(print, prj);
        }

        // Layout V00 lists parts only: twelve parts fill its single page, and the batch that
        // holds two of them adds no row and no page.
        [Fact]
        public void RecordSheetPagesCountOnlyTheParts()
        {
            var prj = MakeProject();
            var report = prj.GetReport(0);
            for (int i = 3; i <= 12; i++) AddPart(prj, report, "板B" + i);
            report.AddBatch(prj.GetBatch(0));
            var (reported, pages, text) = PrintReport(prj, report, "ReportPrintV00");
            Assert.Equal(1, reported);
            Assert.Equal(1, pages);
            Assert.Contains("第1页共1页", text);
        }

        // With setting 1 off, a report of a single row still has its table page: layout V15
        // numbers it 1 of 1, and layout V21 prints it after its cover and summary pages.
        [Fact]
        public void SingleRowReportKeepsItsTablePage()
        {
            var prj = MakeProject();
            var report = new CReport();
            prj.AddReport(report);
            AddPart(prj, report, "墙Q3");
            Assert.Contains("第1页共1页", PrintReport(prj, report, "ReportPrintV15", f => f.WriteSetting(1, false)).text);
            var (reported, pages, _) = PrintReport(prj, report, "ReportPrintV21", f => f.WriteSetting(1, false));
            Assert.Equal(3, reported);
            Assert.Equal(3, pages);
        }

        // The consignment number is user text and prints as typed, braces included.
        [Fact]
        public void SerialNumberWithBracesPrints()
        {
            var prj = MakeProject();
            prj.SetBasicString(2, "WT{2026}018");
            var (_, pages, text) = PrintReport(prj, prj.GetReport(0), "ReportPrintH06");
            Assert.Equal(1, pages);
            Assert.Contains("WT{2026}018", text);
        }

        // A part tested on its bottom face is reported as 底面 (bottom face), not 地面 (ground).
        [Fact]
        public void BottomFaceIsNamedInTheTestState()
        {
            var prj = MakeProject();
            prj.GetPartAt(0).SideState = new TestSurState { side = TestSide.Bottom };
            foreach (var layout in new[] { "ReportPrintV07", "ReportPrintV36" })
                Assert.Contains("底面(", PrintReport(prj, prj.GetReport(0), layout).text);
        }

        // Layout V24 prints eleven parts on two pages: the page graphics belong to the print job,
        // which still uses them after the first page.
        [Fact]
        public void TwoPageReportPrintsWithLayoutV24()
        {
            var prj = MakeProject();
            var report = prj.GetReport(0);
            for (int i = 3; i <= 11; i++) AddPart(prj, report, "板B" + i);
            var (reported, pages, text) = PrintReport(prj, report, "ReportPrintV24");
            Assert.Equal(2, reported);
            Assert.Equal(2, pages);
            Assert.Contains("板B11", text);
        }

        // Layout V39's maximum column holds the strongest area's converted strength of the part,
        // and of all parts of the batch, beside the minimum column.
        [Fact]
        public void MaximumColumnShowsTheStrongestArea()
        {
            var prj = MakeProject();
            var report = prj.GetReport(0);
            var batch = prj.GetBatch(0);
            batch.Name = "一批";
            batch.BatchMin = 20.0;
            report.AddBatch(batch);
            var strengths = new[] { new[] { 20.0, 31.0, 24.5 }, new[] { 25.5, 33.3, 28.1 } };
            for (int i = 0; i < 2; i++)
            {
                var part = prj.GetPartAt(i);
                part.PartMin = strengths[i][0];
                for (int a = 0; a < part.AreaCount; a++) part.GetArea(a).AreaStrengthHS = strengths[i][a % 3];
            }
            string text = PrintReport(prj, report, "ReportPrintV39").text;
            Assert.Matches("柱KZ1 +-- +-- +20\\.0 +31\\.0", text);
            Assert.Matches("梁KL2 +-- +-- +25\\.5 +33\\.3", text);
            Assert.Matches("一批 +-- +-- +20\\.0 +33\\.3", text);
        }

        // The report tables number their rows from 1.
        [Theory]
        [InlineData("ReportPrintH03")]
        [InlineData("ReportPrintV04")]
        [InlineData("ReportPrintV12")]
        [InlineData("ReportPrintV17")]
        [InlineData("ReportPrintV22")]
        [InlineData("ReportPrintV42")]
        [InlineData("ReportPrintV43")]
        public void ReportRowsAreNumberedFromOne(string layout)
        {
            var prj = MakeProject();
            string text = PrintReport(prj, prj.GetReport(0), layout).text;
            Assert.Matches("(?m)^ *1 +柱KZ1", text);
            Assert.Matches("(?m)^ *2 +梁KL2", text);
        }

        // With members listed first, layout V21 prints a slash for the third area of a member
        // that has two.
        [Fact]
        public void MemberWithTwoAreasPrintsInLayoutV21()
        {
            var prj = MakeProject();
            var report = new CReport();
            prj.AddReport(report);
            AddPart(prj, report, "墙Q3").DelArea(2);
            var (_, pages, text) = PrintReport(prj, report, "ReportPrintV21", f => f.WriteSetting(0, false));
            Assert.Equal(3, pages);
            Assert.Matches("墙Q3.* / ", text);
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

            // The chosen layout indexes also go to print.pr in the working directory.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetDirectoryName(path);
            try
            {
                print.SaveFormatIndexToFile();
                var fresh = new Print(Path.GetTempFileName());
                fresh.ReadFormatIndexInFile();
                Assert.Equal(5, fresh.SelRecordIndex);
                Assert.Equal(51, fresh.SelReportIndex);
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void UnreadableSettingsFileIsRewrittenWithDefaults()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "{ \"selRecordIndex\": 3 ");
            var print = new Print(path);
            Assert.Equal(0, print.SelRecordIndex);
            Assert.True(new Print(path).LoadPrintConfig());
        }
    }
}
