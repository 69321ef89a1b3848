// Stand-in for Microsoft Excel's COM object model (Microsoft.Office.Interop.Excel): worksheets and
// cell ranges held in memory. Values, merged areas, row heights and column widths move with
// inserted, deleted and copied cells; positions are given in points as Excel does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        internal readonly Workbook Book;
        internal readonly Dictionary<(int Row, int Col), object> Values = new Dictionary<(int Row, int Col), object>();
        internal readonly List<CellArea> Merges = new List<CellArea>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal double DefaultRowHeight = 15;
        internal double DefaultColumnWidth = 48;
        /// <summary>Charts embedded in this sheet by Chart.Location.</summary>
        internal readonly List<Chart> ChartObjects = new List<Chart>();
        string _name;

        internal Worksheet(Workbook book, string name)
        {
            Book = book;
            _name = name;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (string.IsNullOrEmpty(value) || Book.SheetList.Any(s => s != this && string.Equals(s.Name, value, StringComparison.OrdinalIgnoreCase)))
                    throw new COMException("Cannot rename a sheet to the same name as another sheet.");
                _name = value;
            }
        }

        /// <summary>The rectangle between two addresses, or the one address ("B2", "A1:C3").</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Range[Cell1, Cell2];
        }

        public Range Range => new Range(this, new CellArea(1, 1, MaxRows, MaxColumns));
        public Range Cells => Range;
        public Range Rows => new Range(this, new CellArea(1, 1, MaxRows, MaxColumns), true);

        public void Delete()
        {
            Book.RemoveSheet(this);
        }

        internal double RowTop(int row)
        {
            double top = 0;
            for (int r = 1; r < row; r++)
                top += RowHeights.TryGetValue(r, out double h) ? h : DefaultRowHeight;
            return top;
        }

        internal double ColumnLeft(int col)
        {
            double left = 0;
            for (int c = 1; c < col; c++)
                left += ColumnWidths.TryGetValue(c, out double w) ? w : DefaultColumnWidth;
            return left;
        }

        /// <summary>
        /// Moves the cells of columns col1..col2 from row 'at' on by 'count' rows: down when
        /// inserting, up when deleting (negative count, the rows at..at-count-1 go away). Row
        /// heights move too when whole rows are concerned; an inserted row takes the height of the
        /// row above it.
        /// </summary>
        internal void ShiftRows(int at, int count, int col1, int col2)
        {
            int deletedEnd = count < 0 ? at - count - 1 : at - 1;
            Func<int, int> move = r => r < at ? r : count < 0 && r <= deletedEnd ? -1 : r + count;
            foreach (var key in Values.Keys.Where(k => k.Row >= at && k.Col >= col1 && k.Col <= col2).OrderBy(k => count > 0 ? -k.Row : k.Row).ToList())
            {
                object value = Values[key];
                Values.Remove(key);
                if (move(key.Row) > 0)
                    Values[(move(key.Row), key.Col)] = value;
            }
            for (int i = Merges.Count - 1; i >= 0; i--)
            {
                CellArea m = Merges[i];
                if (m.Col1 < col1 || m.Col2 > col2 || m.Row2 < at)
                    continue;
                if (count > 0)
                    Merges[i] = new CellArea(m.Row1 >= at ? m.Row1 + count : m.Row1, m.Col1, m.Row2 + count, m.Col2);
                else
                {
                    int first = Enumerable.Range(m.Row1, m.Row2 - m.Row1 + 1).Select(move).Where(r => r > 0).DefaultIfEmpty(-1).Min();
                    int last = Enumerable.Range(m.Row1, m.Row2 - m.Row1 + 1).Select(move).Where(r => r > 0).DefaultIfEmpty(-1).Max();
                    if (first < 0 || (first == last && m.Col1 == m.Col2))
                        Merges.RemoveAt(i);
                    else
                        Merges[i] = new CellArea(first, m.Col1, last, m.Col2);
                }
            }
            if (col1 == 1 && col2 == MaxColumns)
            {
                var heights = RowHeights.Where(h => h.Key >= at).ToList();
                foreach (var h in heights)
                    RowHeights.Remove(h.Key);
                foreach (var h in heights.Where(h => move(h.Key) > 0))
                    RowHeights[move(h.Key)] = h.Value;
                if (count > 0 && RowHeights.TryGetValue(at - 1, out double above))
                    for (int r = at; r < at + count; r++)
                        RowHeights[r] = above;
            }
        }
    }

    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly CellArea Area;
        /// <summary>Set for Worksheet.Rows, whose single index picks a whole row.</summary>
        readonly bool _rows;

        internal Range(Worksheet sheet, CellArea area, bool rows = false)
        {
            Sheet = sheet;
            Area = area;
            _rows = rows;
        }

        bool EntireRows => Area.Col1 == 1 && Area.Col2 == Worksheet.MaxColumns;

        /// <summary>
        /// Two addresses ("A1", "$B$2", "A1:C3") give the rectangle they span, relative to this
        /// range; two numbers give the cell at that row and column. Setting stores a value there.
        /// </summary>
        public dynamic this[object Cell1, object Cell2]
        {
            get
            {
                if (Cell1 is string first)
                {
                    CellArea a = ParseAddress(first);
                    if (Cell2 is string second)
                    {
                        CellArea b = ParseAddress(second);
                        a = new CellArea(Math.Min(a.Row1, b.Row1), Math.Min(a.Col1, b.Col1), Math.Max(a.Row2, b.Row2), Math.Max(a.Col2, b.Col2));
                    }
                    return new Range(Sheet, new CellArea(Area.Row1 + a.Row1 - 1, Area.Col1 + a.Col1 - 1, Area.Row1 + a.Row2 - 1, Area.Col1 + a.Col2 - 1));
                }
                int row = Area.Row1 + Convert.ToInt32(Cell1) - 1, col = Area.Col1 + Convert.ToInt32(Cell2) - 1;
                return new Range(Sheet, new CellArea(row, col, row, col));
            }
            set
            {
                ((Range)this[Cell1, Cell2]).Value2 = value;
            }
        }

        /// <summary>In Worksheet.Rows the whole row; otherwise the n-th cell, row by row.</summary>
        public dynamic this[object Index]
        {
            get
            {
                int n = Convert.ToInt32(Index);
                if (_rows)
                    return new Range(Sheet, new CellArea(Area.Row1 + n - 1, 1, Area.Row1 + n - 1, Worksheet.MaxColumns));
                int width = Area.Col2 - Area.Col1 + 1;
                return this[(n - 1) / width + 1, (n - 1) % width + 1];
            }
        }

        /// <summary>
        /// A single cell gives its value (null when empty); a larger range gives a 2-D array
        /// counted from 1. Setting a 2-D array fills the cells it covers; any other value fills
        /// every cell. Text that reads as a number is stored as a number, as Excel does with
        /// entered text.
        /// </summary>
        public object Value2
        {
            get
            {
                if (Area.Row1 == Area.Row2 && Area.Col1 == Area.Col2)
                    return Sheet.Values.TryGetValue((Area.Row1, Area.Col1), out object v) ? v : null;
                var values = Array.CreateInstance(typeof(object), new[] { Area.Row2 - Area.Row1 + 1, Area.Col2 - Area.Col1 + 1 }, new[] { 1, 1 });
                for (int r = Area.Row1; r <= Area.Row2; r++)
                    for (int c = Area.Col1; c <= Area.Col2; c++)
                        if (Sheet.Values.TryGetValue((r, c), out object v))
                            values.SetValue(v, r - Area.Row1 + 1, c - Area.Col1 + 1);
                return values;
            }
            set
            {
                if (value is Array array && array.Rank == 2)
                {
                    int rows = Math.Min(array.GetLength(0), Area.Row2 - Area.Row1 + 1);
                    int cols = Math.Min(array.GetLength(1), Area.Col2 - Area.Col1 + 1);
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < cols; c++)
                            SetCell(Area.Row1 + r, Area.Col1 + c, array.GetValue(array.GetLowerBound(0) + r, array.GetLowerBound(1) + c));
                    return;
                }
                for (int r = Area.Row1; r <= Area.Row2; r++)
                    for (int c = Area.Col1; c <= Area.Col2; c++)
                        SetCell(r, c, value);
            }
        }

        void SetCell(int row, int col, object value)
        {
            if (value is string text && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                value = number;
            else if (value is int || value is long || value is short || value is byte || value is float || value is decimal)
                value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (value == null || value as string == "")
                Sheet.Values.Remove((row, col));
            else
                Sheet.Values[(row, col)] = value;
        }

        /// <summary>Distance in points from the top of the sheet to the top of the range.</summary>
        public double Top => Sheet.RowTop(Area.Row1);
        public double Left => Sheet.ColumnLeft(Area.Col1);

        /// <summary>True when the range is exactly one merged area.</summary>
        public bool MergeCells
        {
            get { return Sheet.Merges.Contains(Area); }
            set
            {
                Sheet.Merges.RemoveAll(m => m.Overlaps(Area));
                if (value)
                    Sheet.Merges.Add(Area);
            }
        }

        /// <summary>
        /// Copies values and merged areas to the destination's top-left corner, or, without a
        /// destination, to the application's clipboard.
        /// </summary>
        public object Copy(object Destination = null)
        {
            if (Arg.IsMissing(Destination))
            {
                Sheet.Book.Application.Clipboard = this;
                return true;
            }
            CellArea target = ((Range)Destination).Area;
            Worksheet to = ((Range)Destination).Sheet;
            int dr = target.Row1 - Area.Row1, dc = target.Col1 - Area.Col1;
            var cells = new Dictionary<(int Row, int Col), object>();
            for (int r = Area.Row1; r <= Area.Row2; r++)
                for (int c = Area.Col1; c <= Area.Col2; c++)
                    cells[(r + dr, c + dc)] = Sheet.Values.TryGetValue((r, c), out object v) ? v : null;
            var merges = Sheet.Merges.Where(m => m.Row1 >= Area.Row1 && m.Row2 <= Area.Row2 && m.Col1 >= Area.Col1 && m.Col2 <= Area.Col2)
                .Select(m => new CellArea(m.Row1 + dr, m.Col1 + dc, m.Row2 + dr, m.Col2 + dc)).ToList();
            var pasted = new CellArea(Area.Row1 + dr, Area.Col1 + dc, Area.Row2 + dr, Area.Col2 + dc);
            foreach (var cell in cells)
                if (cell.Value == null)
                    to.Values.Remove(cell.Key);
                else
                    to.Values[cell.Key] = cell.Value;
            to.Merges.RemoveAll(m => m.Overlaps(pasted));
            to.Merges.AddRange(merges);
            return true;
        }

        /// <summary>Pastes the range last copied without a destination to this range's top-left corner.</summary>
        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
        {
            Range copied = Sheet.Book.Application.Clipboard ?? throw new COMException("PasteSpecial method of Range class failed.");
            return copied.Copy(this);
        }

        /// <summary>Removes the cells; those below move up (whole rows when the range spans them).</summary>
        public object Delete(object Shift = null)
        {
            Sheet.ShiftRows(Area.Row1, -(Area.Row2 - Area.Row1 + 1), Area.Col1, Area.Col2);
            return true;
        }

        /// <summary>Inserts as many rows as the range has, moving the range and what is below it down.</summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            Sheet.ShiftRows(Area.Row1, Area.Row2 - Area.Row1 + 1, Area.Col1, EntireRows ? Worksheet.MaxColumns : Area.Col2);
            return true;
        }

        public object Select()
        {
            Sheet.Book.ActiveSheet = Sheet;
            return true;
        }

        /// <summary>"B3", "$AB$12" or "A1:C3" to a rectangle.</summary>
        internal static CellArea ParseAddress(string address)
        {
            string[] parts = address.Replace("$", "").Split(':');
            var corners = parts.Select(p =>
            {
                int i = 0, col = 0;
                while (i < p.Length && char.IsLetter(p[i]))
                    col = col * 26 + char.ToUpperInvariant(p[i++]) - 'A' + 1;
                if (col == 0 || i == p.Length || !int.TryParse(p.Substring(i), out int row) || row < 1)
                    throw new COMException("Invalid cell address: " + address);
                return (row, col);
            }).ToList();
            return new CellArea(corners[0].row, corners[0].col, corners.Last().row, corners.Last().col);
        }
    }
}
