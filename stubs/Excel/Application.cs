// Stand-in for Microsoft Excel's COM object model (Microsoft.Office.Interop.Excel): the
// application, its workbooks and their sheet collections. No Excel runs here: a workbook keeps its
// sheets, cells, merged areas and charts in memory; Open reads a real workbook file and
// Save/SaveAs write one through NPOI (.xls as BIFF8, any other name as Office Open XML).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Vbe.Interop;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.UserModel.Charts;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }
        /// <summary>
        /// Stored only: no dialog is ever shown, and SaveAs replaces an existing file whatever this
        /// says, where Excel asks before overwriting.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;
        public bool AlertBeforeOverwriting { get; set; } = true;
        public bool UserControl { get; set; } = true;
        /// <summary>
        /// No window exists, so this is only stored, while Excel shows or hides its window.
        /// </summary>
        public bool Visible { get; set; }
        public XlCutCopyMode CutCopyMode { get; set; }
        /// <summary>Range last copied without a destination.</summary>
        internal Range Clipboard { get; set; }

        public void Quit()
        {
            // Workbooks are closed unsaved and without a prompt, where Excel would ask about
            // unsaved changes while alerts are on.
            Workbooks.Close();
        }

        /// <summary>
        /// Finds the Sub in the open workbooks' code modules. There is no VBA engine here, so a
        /// macro that exists is not executed; one that does not exist fails as in Excel.
        /// </summary>
        public object Run(object Macro, params object[] Args)
        {
            string header = "Sub " + Macro + "()";
            bool found = Workbooks.Any(book => book.VBProject.VBComponents.Any(c => c.CodeModule.Code.Contains(header)));
            if (!found)
                throw new COMException("Cannot run the macro '" + Macro + "'.");
            return null;
        }
    }

    public class Workbooks : List<Workbook>
    {
        readonly Application _application;

        internal Workbooks(Application application)
        {
            _application = application;
        }

        /// <summary>A file name as Template opens that file as a new, unnamed workbook.</summary>
        public Workbook Add(object Template = null)
        {
            var book = new Workbook(_application);
            if (Template is string path)
                book.Load(path);
            else
                book.AddSheet(0);
            base.Add(book);
            return book;
        }

        public Workbook Open(string Filename, params object[] Options)
        {
            // Options such as ReadOnly or Password are ignored here, unlike Excel, which applies
            // them.
            var book = new Workbook(_application);
            book.Load(Filename);
            book.FullName = Path.GetFullPath(Filename);
            base.Add(book);
            return book;
        }

        public void Close()
        {
            foreach (Workbook book in this.ToList())
                book.Close(false);
        }
    }

    public class Workbook
    {
        internal readonly List<Worksheet> SheetList = new List<Worksheet>();
        /// <summary>Charts added by Charts.Add and not yet placed into a worksheet.</summary>
        internal readonly List<Chart> ChartSheets = new List<Chart>();
        internal Worksheet ActiveSheet;

        internal Workbook(Application application)
        {
            Application = application;
            Worksheets = new Sheets(this);
            Charts = new Charts(this);
        }

        public Application Application { get; }
        public Sheets Worksheets { get; }
        public Charts Charts { get; }
        public Chart ActiveChart { get; internal set; }
        public VBProject VBProject { get; } = new VBProject();
        public string FullName { get; internal set; }

        internal Worksheet AddSheet(int position)
        {
            int n = SheetList.Count + 1;
            while (SheetList.Any(s => string.Equals(s.Name, "Sheet" + n, StringComparison.OrdinalIgnoreCase)))
                n++;
            var sheet = new Worksheet(this, "Sheet" + n);
            SheetList.Insert(position, sheet);
            ActiveSheet = sheet;
            return sheet;
        }

        internal void RemoveSheet(Worksheet sheet)
        {
            if (SheetList.Count == 1)
                throw new COMException("A workbook must contain at least one visible worksheet.");
            SheetList.Remove(sheet);
            if (ActiveSheet == sheet)
                ActiveSheet = SheetList[0];
        }

        public void Save()
        {
            // Excel saves a never-saved workbook under its default name in the current folder, but
            // this stub throws instead.
            if (FullName == null)
                throw new COMException("The workbook has no file name; use SaveAs.");
            Write(FullName);
        }

        public void SaveAs(object Filename, params object[] Options)
        {
            // FileFormat and the other Options are ignored: Write chooses the format by the
            // extension alone, unlike Excel.
            FullName = Path.GetFullPath((string)Filename);
            Write(FullName);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool save && save)
            {
                if (Filename is string name)
                    SaveAs(name);
                else
                    Save();
            }
            Application.Workbooks.Remove(this);
        }

        /// <summary>Reads every sheet's values, merged areas, row heights and column widths.</summary>
        internal void Load(string path)
        {
            IWorkbook book;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                book = WorkbookFactory.Create(stream);
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                ISheet source = book.GetSheetAt(i);
                var sheet = new Worksheet(this, source.SheetName);
                if (source.DefaultRowHeightInPoints > 0)
                    sheet.DefaultRowHeight = source.DefaultRowHeightInPoints;
                int lastColumn = 0;
                foreach (IRow row in source)
                {
                    if (row.HeightInPoints > 0 && row.HeightInPoints != source.DefaultRowHeightInPoints)
                        sheet.RowHeights[row.RowNum + 1] = row.HeightInPoints;
                    foreach (ICell cell in row)
                    {
                        // A formula cell keeps only its cached result, so a later Save writes a
                        // constant where Excel would keep the formula.
                        object value = ReadCell(cell, cell.CellType);
                        if (value != null)
                            sheet.Values[(row.RowNum + 1, cell.ColumnIndex + 1)] = value;
                        lastColumn = Math.Max(lastColumn, cell.ColumnIndex + 1);
                    }
                }
                for (int c = 1; c <= lastColumn; c++)
                    if (source.GetColumnWidthInPixels(c - 1) > 0)
                        sheet.ColumnWidths[c] = source.GetColumnWidthInPixels(c - 1) * 0.75;
                for (int m = 0; m < source.NumMergedRegions; m++)
                {
                    CellRangeAddress area = source.GetMergedRegion(m);
                    sheet.Merges.Add(new CellArea(area.FirstRow + 1, area.FirstColumn + 1, area.LastRow + 1, area.LastColumn + 1));
                }
                SheetList.Add(sheet);
            }
            ActiveSheet = SheetList.FirstOrDefault();
        }

        static object ReadCell(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Formula: return ReadCell(cell, cell.CachedFormulaResultType);
                default: return null;
            }
        }

        void Write(string path)
        {
            IWorkbook book = string.Equals(Path.GetExtension(path), ".xls", StringComparison.OrdinalIgnoreCase)
                ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            // Only worksheets are written, so charts still on sheets of their own are lost, which
            // Excel would save as chart sheets.
            foreach (Worksheet sheet in SheetList)
            {
                ISheet target = book.CreateSheet(sheet.Name);
                foreach (var entry in sheet.Values.OrderBy(e => e.Key.Row).ThenBy(e => e.Key.Col))
                {
                    IRow row = target.GetRow(entry.Key.Row - 1) ?? target.CreateRow(entry.Key.Row - 1);
                    ICell cell = row.CreateCell(entry.Key.Col - 1);
                    if (entry.Value is double number)
                        cell.SetCellValue(number);
                    else if (entry.Value is bool flag)
                        cell.SetCellValue(flag);
                    else
                        cell.SetCellValue(Convert.ToString(entry.Value));
                }
                foreach (var height in sheet.RowHeights)
                    (target.GetRow(height.Key - 1) ?? target.CreateRow(height.Key - 1)).HeightInPoints = (float)height.Value;
                foreach (var width in sheet.ColumnWidths)
                    target.SetColumnWidth(width.Key - 1, (int)(width.Value / 0.75 / 7 * 256));
                foreach (CellArea area in sheet.Merges)
                    target.AddMergedRegion(new CellRangeAddress(area.Row1 - 1, area.Row2 - 1, area.Col1 - 1, area.Col2 - 1));
            }
            // Charts are written only to .xlsx files and a .xls file gets none, whereas Excel
            // saves charts in both formats.
            if (book is XSSFWorkbook)
                foreach (Worksheet sheet in SheetList.Where(s => s.ChartObjects.Count > 0))
                {
                    IDrawing drawing = book.GetSheet(sheet.Name).CreateDrawingPatriarch();
                    foreach (Chart chart in sheet.ChartObjects)
                        WriteChart(book, sheet, drawing, chart);
                }
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                book.Write(stream);
        }

        /// <summary>A line chart over the cells of its series, anchored where its chart area lies.</summary>
        static void WriteChart(IWorkbook book, Worksheet sheet, IDrawing drawing, Chart chart)
        {
            Func<double, Func<int, double>, int> cellAt = (points, start) =>
            {
                int i = 1;
                while (i < Worksheet.MaxRows && start(i + 1) <= points)
                    i++;
                return i - 1;
            };
            IChart target = drawing.CreateChart(drawing.CreateAnchor(0, 0, 0, 0,
                cellAt(chart.ChartArea.Left, sheet.ColumnLeft), cellAt(chart.ChartArea.Top, sheet.RowTop),
                cellAt(chart.ChartArea.Left + chart.ChartArea.Width, sheet.ColumnLeft) + 1, cellAt(chart.ChartArea.Top + chart.ChartArea.Height, sheet.RowTop) + 1));
            if (chart.HasLegend)
                target.GetOrCreateLegend().Position = LegendPosition.Bottom;
            var data = target.ChartDataFactory.CreateLineChartData<double, double>();
            Func<Range, IChartDataSource<double>> cells = range => DataSources.FromNumericCellRange(book.GetSheet(range.Sheet.Name),
                new CellRangeAddress(range.Area.Row1 - 1, range.Area.Row2 - 1, range.Area.Col1 - 1, range.Area.Col2 - 1));
            foreach (Series series in chart.SeriesList)
            {
                var categories = chart.Axes(XlAxisType.xlCategory).CategoryNames as Range;
                int count = series.Values.Area.Row2 - series.Values.Area.Row1 + series.Values.Area.Col2 - series.Values.Area.Col1 + 1;
                data.AddSeries(categories != null ? cells(categories) : DataSources.FromArray(Enumerable.Range(1, count).Select(n => (double)n).ToArray()),
                    cells(series.Values)).SetTitle(series.Name);
            }
            target.Plot(data, target.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom), target.ChartAxisFactory.CreateValueAxis(AxisPosition.Left));
        }
    }

    public class Sheets : IEnumerable<Worksheet>
    {
        readonly Workbook _book;

        internal Sheets(Workbook book)
        {
            _book = book;
        }

        /// <summary>A number counts from 1; a text is a sheet's name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                Worksheet sheet = Index is string name
                    ? _book.SheetList.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                    : Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= _book.SheetList.Count ? _book.SheetList[Convert.ToInt32(Index) - 1] : null;
                if (sheet == null)
                    throw new COMException("Invalid index: " + Index);
                return sheet;
            }
        }

        public int Count => _book.SheetList.Count;

        /// <summary>Like Excel, a new sheet goes before the active sheet.</summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Before, After, Count and Type are ignored: one sheet always goes before the active
            // one, while Excel places Count sheets where Before or After say.
            return _book.AddSheet(Math.Max(0, _book.SheetList.IndexOf(_book.ActiveSheet)));
        }

        public IEnumerator<Worksheet> GetEnumerator() => _book.SheetList.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A rectangle of cells, rows and columns counted from 1, ends included.</summary>
    internal struct CellArea
    {
        public int Row1, Col1, Row2, Col2;

        public CellArea(int row1, int col1, int row2, int col2)
        {
            Row1 = Math.Min(row1, row2); Row2 = Math.Max(row1, row2);
            Col1 = Math.Min(col1, col2); Col2 = Math.Max(col1, col2);
        }

        public bool Overlaps(CellArea other) =>
            Row1 <= other.Row2 && other.Row1 <= Row2 && Col1 <= other.Col2 && other.Col1 <= Col2;
    }

    static class Arg
    {
        /// <summary>An optional argument left out: null or Type.Missing.</summary>
        public static bool IsMissing(object value) => value == null || value is System.Reflection.Missing;
    }
}
