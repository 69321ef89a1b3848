// Stand-in for Microsoft Excel's COM object model (Microsoft.Office.Interop.Excel): charts. A chart
// takes its series from the cells of its source range (one per row or per column), can be moved
// into a worksheet, and keeps the layout and formatting it is given.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Charts
    {
        readonly Workbook _book;

        internal Charts(Workbook book)
        {
            _book = book;
        }

        /// <summary>Adds a chart on a sheet of its own and makes it the active chart.</summary>
        public Chart Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Before, After, Count and Type are ignored here, while Excel uses them to place the
            // new chart sheets.
            var chart = new Chart(_book);
            _book.ChartSheets.Add(chart);
            _book.ActiveChart = chart;
            return chart;
        }
    }

    public class Chart
    {
        readonly Workbook _book;
        readonly List<Series> _series = new List<Series>();
        readonly Axis _categoryAxis = new Axis(XlAxisType.xlCategory), _valueAxis = new Axis(XlAxisType.xlValue);
        Legend _legend;

        internal Chart(Workbook book)
        {
            _book = book;
        }

        /// <summary>The worksheet the chart is embedded in; null while it is on a sheet of its own.</summary>
        internal Worksheet Sheet { get; private set; }
        /// <summary>
        /// Only stored: the saved file always holds a line chart, whatever type is set, unlike
        /// Excel, which draws this type.
        /// </summary>
        public XlChartType ChartType { get; set; }
        public ChartArea ChartArea { get; } = new ChartArea();
        public PlotArea PlotArea { get; } = new PlotArea();
        public bool HasTitle { get; set; }

        /// <summary>Makes one series from each row (xlRows) or column (xlColumns) of the source.</summary>
        public void SetSourceData(Range Source, object PlotBy = null)
        {
            _series.Clear();
            CellArea a = Source.Area;
            // Left out, PlotBy means columns here, whereas Excel picks rows or columns from the
            // shape of the range.
            bool byRows = PlotBy is XlRowCol rowCol && rowCol == XlRowCol.xlRows;
            int count = byRows ? a.Row2 - a.Row1 + 1 : a.Col2 - a.Col1 + 1;
            for (int i = 0; i < count; i++)
            {
                var values = byRows ? new CellArea(a.Row1 + i, a.Col1, a.Row1 + i, a.Col2) : new CellArea(a.Row1, a.Col1 + i, a.Row2, a.Col1 + i);
                // Every cell becomes series data and names are only numbered, while Excel takes
                // text headers in the first row or column as series names and categories.
                _series.Add(new Series { Name = "Series" + (i + 1), Values = new Range(Source.Sheet, values) });
            }
        }

        internal IList<Series> SeriesList => _series;

        /// <summary>As an object, the chart moves into the worksheet of that name.</summary>
        public Chart Location(XlChartLocation Where, object Name = null)
        {
            // Where is ignored: the chart always moves into a worksheet, while Excel's
            // xlLocationAsNewSheet would give it a sheet of its own.
            Worksheet sheet = _book.Worksheets[Name];
            _book.ChartSheets.Remove(this);
            Sheet?.ChartObjects.Remove(this);
            sheet.ChartObjects.Add(this);
            Sheet = sheet;
            return this;
        }

        /// <summary>The series with that number, counted from 1.</summary>
        public dynamic SeriesCollection(object Index)
        {
            int n = Convert.ToInt32(Index);
            if (n < 1 || n > _series.Count)
                throw new COMException("The chart has no series " + n + ".");
            return _series[n - 1];
        }

        public dynamic Axes(object Type, object AxisGroup = null)
        {
            return (XlAxisType)Type == XlAxisType.xlCategory ? _categoryAxis : _valueAxis;
        }

        public bool HasLegend
        {
            get { return _legend != null; }
            set { _legend = value ? _legend ?? new Legend() : null; }
        }

        public Legend Legend => _legend ?? throw new COMException("The chart has no legend.");
    }

    public class ChartArea
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }
        public Border Border { get; } = new Border();
    }

    public class PlotArea
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }
        public Interior Interior { get; } = new Interior();
        public Border Border { get; } = new Border();
    }

    public class Interior
    {
        public int ColorIndex { get; set; }
    }

    public class Border
    {
        public XlLineStyle LineStyle { get; set; }
        public int ColorIndex { get; set; }
        public XlBorderWeight Weight { get; set; }
    }

    public class Font
    {
        public double Size { get; set; }
        public bool Bold { get; set; }
        public string Name { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        /// <summary>The cells the series plots.</summary>
        internal Range Values { get; set; }
        public XlMarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public XlColorIndex MarkerBackgroundColorIndex { get; set; }
        public int MarkerBackgroundColor { get; set; }
        public Border Border { get; } = new Border();
    }

    public class Axis
    {
        AxisTitle _title;

        internal Axis(XlAxisType type)
        {
            Type = type;
        }

        public XlAxisType Type { get; }

        /// <summary>A range whose cells label the categories.</summary>
        public object CategoryNames { get; set; }
        public int TickLabelSpacing { get; set; } = 1;
        public TickLabels TickLabels { get; } = new TickLabels();
        public Gridlines MajorGridlines { get; } = new Gridlines();

        public bool HasTitle
        {
            get { return _title != null; }
            set { _title = value ? _title ?? new AxisTitle() : null; }
        }

        public AxisTitle AxisTitle => _title ?? throw new COMException("The axis has no title.");
    }

    public class AxisTitle
    {
        public string Text { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
        public bool AutoScaleFont { get; set; } = true;
        public Font Font { get; } = new Font();
    }

    public class TickLabels
    {
        public bool AutoScaleFont { get; set; } = true;
        public int Offset { get; set; }
        public Font Font { get; } = new Font();
    }

    public class Gridlines
    {
        public Border Border { get; } = new Border();
    }

    public class Legend
    {
        public bool AutoScaleFont { get; set; } = true;
        public XlLegendPosition Position { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }
        public Font Font { get; } = new Font();
        public Border Border { get; } = new Border();
    }
}
