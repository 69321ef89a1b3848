/*
 * Embeds line charts with markers into worksheets of an Excel workbook through the Interop object
 * model and lays them out from the sizes and cell addresses held in an ExcelCharParam. Each public
 * method adds a chart, works only through the workbook's ActiveChart, moves the chart into a sheet
 * as an embedded object, and then sets chart-area and plot-area geometry, series styling, both
 * axes and the legend. CreateLine3D plots one series taken from columns of the second worksheet.
 * CreateLine3D_1 plots one series per row of the given worksheet and styles up to sixteen of them.
 */
using Microsoft.Office.Interop.Excel;
using System;

namespace ExcelFileCore
{
    public class ExcelChartEdit
    {
        /// <summary>
        /// Every chart call goes through this workbook's ActiveChart, so no other chart may be
        /// activated while a method runs.
        /// </summary>
        private Workbook _workBook;//定义workbook对象
        /// <summary>
        /// Used only by CreateLine3D_1, both as the data source and as the sheet that receives the
        /// chart.
        /// </summary>
        private Worksheet _workSheet;//定义workSheet对象
        /// <summary>
        /// Added three times to the picture size to get the chart area, and subtracted once to get
        /// the plot-area width.
        /// </summary>
        private const int TITLEOFFSET = 50;
        private const int CHARTAREAEXCURSION = 10;
        private const int PLOTAREAWIDTH = 350;
        private const int XAXISTITLEFONTSIZE = 12;
        private const int XAXISTICKLABELSFONTSIZE = 10;
        private const int YAXISTITLEFONTSIZE = 12;
        private const int YAXISTICKLABELSFONTSIZE = 10;
        private const int CHARTGROUPWIDTH = 100;

        /// <summary>
        /// Stores both references without checking them, so a null only fails once a chart method
        /// is called.
        /// </summary>
        public ExcelChartEdit(Workbook workBook, Worksheet workSheet)
        {
            _workBook = workBook;
            _workSheet = workSheet;
        }

        /// <summary>
        /// 添加折线3D图表
        /// </summary>
        public Boolean CreateLine3D(ExcelCharParam param)
        {
            // The new chart becomes ActiveChart, and all the steps that follow depend on it
            // staying active.
            _workBook.Charts.Add(Type.Missing, Type.Missing, 1, Type.Missing);
            _workBook.ActiveChart.ChartType = XlChartType.xlLineMarkers;
            var sheets2 = _workBook.Worksheets[2];
            // Excel indexes sheets from 1, so this reads the second worksheet, and xlColumns makes
            // each column of the range a series.
            _workBook.ActiveChart.SetSourceData(sheets2.Range[param.DataStartSource, param.DataEndSource], XlRowCol.xlColumns);
            // Embeds the chart in the sheet with this fixed name, so the workbook must contain it;
            // the sizes below apply to the embedded chart object.
            _workBook.ActiveChart.Location(XlChartLocation.xlLocationAsObject, "回弹数值图标");
            // For example, a PicWidth of 400 gives a chart area 550 wide, and a PicHeight of 300
            // gives one 450 high.
            _workBook.ActiveChart.ChartArea.Width = param.PicWidth + TITLEOFFSET * 3;//设置图表区宽度
            _workBook.ActiveChart.ChartArea.Height = param.PicHeight + TITLEOFFSET * 3;//设置图表区高度
            _workBook.ActiveChart.ChartArea.Top = param.Top; //图表区顶端距离 
            _workBook.ActiveChart.ChartArea.Left = param.Left;//图表区左上角距离
            _workBook.ActiveChart.ChartArea.Border.LineStyle = XlLineStyle.xlContinuous;//图表区边框


            _workBook.ActiveChart.PlotArea.Interior.ColorIndex = 15;//绘图区背景
            _workBook.ActiveChart.PlotArea.Border.LineStyle = XlLineStyle.xlContinuous;//绘图区边框
            // With the same example the plot area is 350 wide and 240 high, leaving room for the
            // axis titles and the bottom legend.
            _workBook.ActiveChart.PlotArea.Width = param.PicWidth - TITLEOFFSET; //绘图区宽度
            _workBook.ActiveChart.PlotArea.Top = 15;//绘图区顶端距离
            _workBook.ActiveChart.PlotArea.Height = param.PicHeight - TITLEOFFSET - 10;//绘图区高度
            _workBook.ActiveChart.PlotArea.Left = 45;//  绘图区左上角距离


            //设置回弹值折线
            Series ser = ((Series)_workBook.ActiveChart.SeriesCollection(1));
            // Only the first series is styled, which assumes the source range yields a single
            // series.
            ser.MarkerStyle = XlMarkerStyle.xlMarkerStyleDiamond;
            ser.MarkerSize = 7;
            ser.MarkerBackgroundColorIndex = XlColorIndex.xlColorIndexAutomatic;
            ser.MarkerBackgroundColorIndex = (XlColorIndex)25;
            ser.Border.ColorIndex = 25;
            ser.Border.Weight = XlBorderWeight.xlThin;


            //设置X坐标轴
            var axis = (Axis)(_workBook.ActiveChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary));
            // The category labels are replaced only when both corner addresses are given;
            // otherwise Excel keeps its default labels.
            if (!string.IsNullOrEmpty(param.XStartSource) && !string.IsNullOrEmpty(param.XEndSource))
            {
                axis.CategoryNames = sheets2.Range[param.XStartSource, param.XEndSource];
            }
            axis.HasTitle = true;//XTitle
            axis.AxisTitle.AutoScaleFont = false;
            axis.AxisTitle.Font.Size = 12;
            axis.AxisTitle.Text = param.XAxisName;
            // Centres the title by hand: a PicWidth of 400 puts it at 180.
            axis.AxisTitle.Left = param.PicWidth / 2 - 20;
            axis.AxisTitle.Font.Bold = false;
            axis.AxisTitle.Font.Name = "宋体";
            axis.TickLabels.AutoScaleFont = false;
            axis.TickLabels.Font.Size = 10;
            axis.TickLabels.Font.Bold = false;
            axis.TickLabels.Font.Name = "宋体";
            axis.TickLabels.Offset = 3;
            // Shows the label of every second category only, so long axes stay readable.
            _workBook.ActiveChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).TickLabelSpacing = 2;


            //设置Y坐标轴
            var axis2 = (Axis)(_workBook.ActiveChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary));
            if (axis2.Type == XlAxisType.xlCategory && !string.IsNullOrEmpty(param.YStartSource) && !string.IsNullOrEmpty(param.YEndSource))
            {
                // Runs only when the axis takes category names and both Y addresses are set, and
                // reads them from the same second worksheet as the data.
                axis2.CategoryNames = sheets2.Range[param.YStartSource, param.YEndSource];
            }
            axis2.MajorGridlines.Border.LineStyle = XlLineStyle.xlContinuous;
            axis2.MajorGridlines.Border.ColorIndex = 1;
            axis2.HasTitle = true; //YTitle
            axis2.AxisTitle.AutoScaleFont = false;
            axis2.AxisTitle.Font.Size = 12;
            axis2.AxisTitle.Font.Bold = false;
            axis2.AxisTitle.Font.Name = "宋体";
            axis2.AxisTitle.Text = param.YAxisName;
            // With a PicHeight of 300 the title sits at 110, about halfway down the plot area.
            axis2.AxisTitle.Top = param.PicHeight / 2 - 40;
            axis2.AxisTitle.Left = 5;
            axis2.TickLabels.AutoScaleFont = false;
            axis2.TickLabels.Font.Size = 10;
            axis2.TickLabels.Font.Bold = false;
            axis2.TickLabels.Font.Name = "宋体";


            //设置图例
            _workBook.ActiveChart.HasLegend = true;
            _workBook.ActiveChart.Legend.AutoScaleFont = false;//禁止自动缩放字体
            // The bottom position is chosen first and the Top and Left values below then move the
            // legend from there.
            _workBook.ActiveChart.Legend.Position = XlLegendPosition.xlLegendPositionBottom;//图例位置
            _workBook.ActiveChart.Legend.Top = 5;//图例顶端距离
            _workBook.ActiveChart.Legend.Left = 10;//图例居左的位置
            _workBook.ActiveChart.Legend.Font.Size = 9.5;//字体大小
            _workBook.ActiveChart.Legend.Border.LineStyle = XlLineStyle.xlContinuous;//图例边框


            //图标设置
            ((Series)(_workBook.ActiveChart.SeriesCollection(1))).Name = "回弹值分布曲线"; //图形标题
            _workBook.ActiveChart.HasTitle = false;
            // Always returns true; any Interop failure surfaces as an exception instead.
            return true;
        }

        /// <summary>
        /// 添加折线3D图表1
        /// </summary>
        public Boolean CreateLine3D_1(ExcelCharParam param)
        {
            _workBook.Charts.Add(Type.Missing, Type.Missing, 1, Type.Missing);
            _workBook.ActiveChart.ChartType = XlChartType.xlLineMarkers;
            // xlRows makes each row of the range its own series, one per test zone, which the
            // styling loop relies on.
            _workBook.ActiveChart.SetSourceData(_workSheet.Range[param.DataStartSource, param.DataEndSource], XlRowCol.xlRows);
            // Embeds the chart in the same worksheet that holds its data.
            _workBook.ActiveChart.Location(XlChartLocation.xlLocationAsObject, _workSheet.Name);
            _workBook.ActiveChart.ChartArea.Width = param.PicWidth + TITLEOFFSET * 3;//设置图表区宽度
            _workBook.ActiveChart.ChartArea.Height = param.PicHeight + TITLEOFFSET * 3;//设置图表区高度
            _workBook.ActiveChart.ChartArea.Top = param.Top; //图表区顶端距离 
            _workBook.ActiveChart.ChartArea.Left = param.Left;//图表区左上角距离
            _workBook.ActiveChart.ChartArea.Border.LineStyle = XlLineStyle.xlContinuous;//图表区边框


            //设置绘图区的属性
            _workBook.ActiveChart.PlotArea.Interior.ColorIndex = 15;//绘图区背景
            _workBook.ActiveChart.PlotArea.Border.LineStyle = XlLineStyle.xlContinuous;//绘图区边框
            _workBook.ActiveChart.PlotArea.Width = param.PicWidth - TITLEOFFSET; //绘图区宽度
            _workBook.ActiveChart.PlotArea.Top = 2;//绘图区顶端距离
            // Here the plot area starts at 2 and is 30 shorter than in CreateLine3D, so a
            // PicHeight of 300 gives 220, leaving more space below for a multi-entry legend.
            _workBook.ActiveChart.PlotArea.Height = param.PicHeight - TITLEOFFSET - 30;//绘图区高度
            _workBook.ActiveChart.PlotArea.Left = 45;//  绘图区左上角距离


            //设置折线图的属性
            if (param.InstallCount <= 16)
            {
                // InstallCount must not exceed the number of rows in the data range, because
                // SeriesCollection(i) needs a series for every i; above sixteen the whole loop is
                // skipped and Excel's default styling remains.
                for (int i = 1; i <= param.InstallCount; i++)
                {
                    Series ser = ((Series)_workBook.ActiveChart.SeriesCollection(i));
                    //设置缺省点的属性
                    ser.MarkerStyle = XlMarkerStyle.xlMarkerStyleDiamond;
                    ser.MarkerSize = 3;
                    ser.MarkerBackgroundColorIndex = XlColorIndex.xlColorIndexAutomatic;
                    // The loop index doubles as a palette colour index, so zone 1 gets colour 1,
                    // zone 2 colour 2, and so on.
                    ser.MarkerBackgroundColorIndex = (XlColorIndex)i;
                    ////设置线条的属性
                    ser.Border.ColorIndex = i;
                    ser.Border.Weight = XlBorderWeight.xlHairline;
                    // The legend labels the series with the zone number, starting at 1 to match
                    // the series index.
                    ser.Name = "测区" + i;
                }
            }

            //设置X坐标轴
            var sheets2 = _workBook.Worksheets[1];
            var axis = (Axis)(_workBook.ActiveChart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary));
            if (!string.IsNullOrEmpty(param.XStartSource) && !string.IsNullOrEmpty(param.XEndSource))
            {
                axis.CategoryNames = sheets2.Range[param.XStartSource, param.XEndSource];
            }
            axis.HasTitle = true;//XTitle
            axis.AxisTitle.AutoScaleFont = false;
            axis.AxisTitle.Font.Size = 12;
            axis.AxisTitle.Text = param.XAxisName;
            axis.AxisTitle.Left = param.PicWidth / 2 - 20;
            axis.AxisTitle.Font.Bold = false;
            axis.AxisTitle.Font.Name = "宋体";
            axis.TickLabels.AutoScaleFont = false;
            axis.TickLabels.Font.Size = 10;
            axis.TickLabels.Font.Bold = false;
            axis.TickLabels.Font.Name = "宋体";

            //设置Y坐标轴
            var axis2 = (Axis)(_workBook.ActiveChart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary));
            if (axis2.Type == XlAxisType.xlCategory && !string.IsNullOrEmpty(param.YStartSource) && !string.IsNullOrEmpty(param.YEndSource))
            {
                // Takes its addresses from the first worksheet as well, and runs only when the
                // axis takes category names and both ends are given.
                axis2.CategoryNames = sheets2.Range[param.YStartSource, param.YEndSource];
            }
            axis2.MajorGridlines.Border.LineStyle = XlLineStyle.xlContinuous;
            axis2.MajorGridlines.Border.ColorIndex = 1;
            axis2.HasTitle = true; //YTitle
            axis2.AxisTitle.AutoScaleFont = false;
            axis2.AxisTitle.Font.Size = 12;
            axis2.AxisTitle.Font.Bold = false;
            axis2.AxisTitle.Font.Name = "宋体";
            axis2.AxisTitle.Text = param.YAxisName;
            axis2.AxisTitle.Top = param.PicHeight / 2 - 40;
            axis2.AxisTitle.Left = 5;
            axis2.TickLabels.AutoScaleFont = false;
            axis2.TickLabels.Font.Size = 10;
            axis2.TickLabels.Font.Bold = false;
            axis2.TickLabels.Font.Name = "宋体";

            //设置图例
            _workBook.ActiveChart.HasLegend = true;
            _workBook.ActiveChart.Legend.AutoScaleFont = false;//禁止自动缩放字体
            _workBook.ActiveChart.Legend.Position = XlLegendPosition.xlLegendPositionBottom;//图例位置
            _workBook.ActiveChart.Legend.Top = 5;//图例顶端距离
            _workBook.ActiveChart.Legend.Left = 10;//图例居左的位置
            _workBook.ActiveChart.Legend.Font.Size = 9.5;//字体大小
            // The legend has one bordered entry per zone series, placed below the plot area.
            _workBook.ActiveChart.Legend.Border.LineStyle = XlLineStyle.xlContinuous;//图例边框

            //设置图区的属性
            _workBook.ActiveChart.HasTitle = false;//隐藏默认的图名
        
            // Always returns true; any Interop failure is raised as an exception.
            return true;
        }
    }
}
