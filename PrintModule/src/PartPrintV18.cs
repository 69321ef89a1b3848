/*
 * Draws one page of a ten-area strength test record onto a print page and advances its own page
 * counter, so the print loop must call Print once per page in order. Each call takes its slice of
 * areas from _pageInPartOffSet times AreaCountOfPage and sets HasMorePages from the part's area
 * count. The page draws, top to bottom, a header block, a ten-column grid of readings and per-area
 * results, part-level summary values, remarks and signature fields. All row positions come from
 * one running yStart in multiples of lineHeight, so the ruled boxes and the text cells line up
 * only while those multiples agree.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// A PartPrintFormat for portrait pages of ten areas each; the base class supplies DrawText,
    /// PrintImage, GetSetting, TableSets and the paging fields this class reads and advances.
    /// </summary>
    [Serializable]
    public class PartPrintV18 : PartPrintFormat
    {
        /// <summary>
        /// Sets the format's display name, note, portrait orientation and ten areas per page, and
        /// starts the page counters at page offset 1, one total page and part page 0.
        /// </summary>
        public PartPrintV18()
        {
            _name = "纵向18-示例单位格式";
            _note = "打印方向：纵向打印\r\n创建时间：2014-3-4\r\n 记录编号：检测编号";
            _isTransversePrint = false;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws one page for the given part and moves to the next. The area slice comes from
        /// _pageInPartOffSet, and the part and project supply every printed value through their
        /// indexed getters.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // The drawing area reaches 20 units past the left and right margins and starts 70
            // units above the top margin, so the ruled table is wider than the margin box.
            int left = e.MarginBounds.Left - 20;
            int top = e.MarginBounds.Top - 70;
            int right = e.MarginBounds.Right + 20;
            
            // lineHeight is the unit for every table row; the main box is 38 of these rows tall.
            int lineHeight = 24;
            int intervalHeight = 30;
            int offset = 26;

            // Full table width; the ruled boxes that span the whole table use this value.
            int elementTotalWidth = right - left;

            Graphics graphicsObj = e.Graphics;

            Font fontMicro = new Font("宋体", 16f, FontStyle.Bold);
            Font font = new Font("宋体", 11f);
            Font fontText = new Font("宋体", 12f, FontStyle.Bold);
            
            Brush brush = new SolidBrush(Color.Black);
            Pen myPen = new Pen(brush);

            Brush brush1 = new SolidBrush(Color.Black);
            // The bold pen outlines the whole table and the header block, and the thin pen draws
            // the inner rules.
            Pen boldPen = new Pen(brush1, 1.5f);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            #region Header

            int xStart = left;
            int yStart = top;

            // First area index on this page, for example page offset 2 with ten areas per page
            // starts at area 20.
            int i = _pageInPartOffSet * AreaCountOfPage;
            int areaIndex = i;
            // More pages follow while this page offset is below the last page index; with 23
            // areas, (23 - 1) / 10 = 2, so offsets 0 and 1 request another page and offset 2 ends
            // the part.
            if (PageInPartOffSet < ((part.AreaCount - 1) / AreaCountOfPage))
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            
            // Page count of this part, for example 23 areas give 22 / 10 + 1 = 3 pages and 10
            // areas give 1 page.
            int pageCountInPart = ((part.AreaCount - 1) / AreaCountOfPage) + 1;
            // The page number is only considered when the part spans several pages or table
            // setting 0 is off, and it is printed only when table setting 1 is on.
            if (pageCountInPart > 1 || !TableSets[0])
            {
                if (TableSets[1])
                {
                    // Shows PageOffSet + 1 out of TotalPageCount in the top right corner.
                    String str = String.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                   
                    DrawText(graphicsObj, new Rectangle(right - 300, yStart, 300, lineHeight), font, brush, str, PartPrintFormat.Alignment.Right);   

                    // The counter moves only when a number is printed, so pages without a number
                    // do not advance the sequence.
                    PageOffSet++;
                }              
            }
            yStart += lineHeight;

            DrawText(graphicsObj, new Rectangle(right - 300, yStart, 300, lineHeight), font, brush, "QJ0101c", PartPrintFormat.Alignment.Right);            
            yStart += intervalHeight;

            DrawText(graphicsObj, new Rectangle(xStart, yStart, elementTotalWidth, lineHeight), fontMicro, brush, "混凝土强度试验检测记录表（数显回弹法二）", PartPrintFormat.Alignment.Center);
            yStart += (int)(intervalHeight * 1.5);

            // The header uses four columns: a label column up to x1, a value column up to x2, a
            // second label column up to x3, and a second value column up to the right edge.
            int x1 = xStart + 100;
            int x2 = x1 + 210;
            int x3 = x2 + 100;

            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;

            // The lab name is on the left and the record number is in a 200-wide cell at the right
            // edge, both on the same line above the table.
            DrawText(graphicsObj, new Rectangle(xStart, yStart, elementTotalWidth, lineHeight), font, brush, "实验室名称："+part.GetStrings(20), PartPrintFormat.Alignment.Left);          
            DrawText(graphicsObj, new Rectangle(right - 200, yStart, 200, lineHeight), font, brush, "记录编号：" + part.GetStrings(2), PartPrintFormat.Alignment.Left);
            yStart += lineHeight;

            // The outer box covers 38 rows: 7 header rows, 26 grid rows, 2 summary rows and 3
            // remark rows, so changing any row count means changing this height too.
            graphicsObj.DrawRectangle(boldPen, new Rectangle(xStart, yStart, elementTotalWidth, 38 * lineHeight));
            graphicsObj.DrawRectangle(boldPen, new Rectangle(xStart, yStart, elementTotalWidth, 6 * lineHeight));
            // Stroking full-width boxes on rows 1 and 3 draws the horizontal rules between header
            // rows; the edges of those boxes supply the rules for rows 0, 2 and 4.
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart + lineHeight, elementTotalWidth, lineHeight));
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart + 3 * lineHeight, elementTotalWidth, lineHeight));
            // The label column box is 8 rows tall, reaching through the area-number row, so its
            // right edge is the vertical rule of the left column down to the grid.
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart, (x1 - xStart), 8 * lineHeight));
            // The second label column is boxed only for the first four header rows; the two-row
            // equipment line below spans the full width.
            graphicsObj.DrawRectangle(myPen, new Rectangle(x2, yStart, x3 - x2, 4 * lineHeight));
            // This box at row 6 frames the design strength label cell alone.
            graphicsObj.DrawRectangle(myPen, new Rectangle(x2, yStart + 6 * lineHeight, x3 - x2, lineHeight));

            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, lineHeight), font, brush, "工程部位/用途", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x1, yStart, x2 - x1, lineHeight), font, brush, part.GetStrings(0), PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x2, yStart, x3 - x2, lineHeight), font, brush, "委托/任务编号", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x3, yStart, right - x3, lineHeight), font, brush, prj.GetBasicString(2), PartPrintFormat.Alignment.Center);
            yStart += lineHeight;

            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, lineHeight), font, brush, "样品名称", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x1, yStart, x2 - x1, lineHeight), font, brush, part.PartName, PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x2, yStart, x3 - x2, lineHeight), font, brush, "样品编号", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x3, yStart, right - x3, lineHeight), font, brush, prj.GetBasicString(15), PartPrintFormat.Alignment.Center);
            yStart += lineHeight;

            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, lineHeight), font, brush, "试验依据", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x1, yStart, x2 - x1, lineHeight), font, brush, prj.GetSpecName(3), PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x2, yStart, x3 - x2, lineHeight), font, brush, "样品描述", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x3, yStart, right - x3, lineHeight), font, brush, prj.GetBasicString(16), PartPrintFormat.Alignment.Center);
            yStart += lineHeight;

            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, lineHeight), font, brush, "试验条件", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x1, yStart, x2 - x1, lineHeight), font, brush, part.GetStrings(3), PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x2, yStart, x3 - x2, lineHeight), font, brush, "试验日期", PartPrintFormat.Alignment.Center);
            // The test date stays empty when TestTime is null; otherwise it is printed as year,
            // month and day.
            String strDate = "";
            if (part.TestTime != null)
            {
                strDate = ((DateTime)(part.TestTime)).ToString("yyyy年M月d日");
            }
            DrawText(graphicsObj, new Rectangle(x3, yStart, right - x3, lineHeight), font, brush, strDate, PartPrintFormat.Alignment.Center);
            yStart += lineHeight;

            // The equipment row is two lines tall, and its value cell runs from x1 to the right
            // edge.
            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, 2 * lineHeight), font, brush, "主要仪器\n设备及编号", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x1, yStart, right - x1, 2 * lineHeight), font, brush,
                String.Format("数字回弹仪{0}({1})", part.GetStrings(11), part.GetStrings(10)), PartPrintFormat.Alignment.Center);
            yStart += 2 * lineHeight;

            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, lineHeight), font, brush, "检测部位", PartPrintFormat.Alignment.Center);
            TestSurState surState = part.SideState;
            DrawText(graphicsObj, new Rectangle(x1, yStart, x2 - x1, lineHeight), font, brush, part.GetTestSideString(1), PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x2, yStart, x3 - x2, lineHeight), font, brush, "设计强度", PartPrintFormat.Alignment.Center);
            // Parts with DesignClass.None show a backslash in the design strength cell; strDate is
            // reused here as a general text buffer.
            if (part.DesignClass == DesignClass.None)
                strDate = "\\";
            else
                strDate = part.DesignClass.ToString();
            DrawText(graphicsObj, new Rectangle(x3, yStart, right - x3, lineHeight), font, brush, strDate, PartPrintFormat.Alignment.Center);
            yStart += lineHeight;

            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart, elementTotalWidth, lineHeight));

            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, lineHeight), font, brush, "测区", PartPrintFormat.Alignment.Center);
            // The ten area columns share the width from x1 to the right edge; for example, a width
            // of 595 gives 59 per column.
            int colWidth = (right - x1) / 10;
            int xSpan = x1;
            int tempPart = _pageInPartOffSet * AreaCountOfPage;
            // The header numbers and the 26-row column boxes are drawn for all ten columns, so a
            // last page with fewer areas still shows numbered empty columns.
            for (int k = 0; k < _areaCountOfPage; k++)
            {
                // The tenth column takes the remainder of the width so the grid meets the right
                // edge; with a width of 595 it gets 595 - 9 * 59 = 64.
                if (k == 9)
                    colWidth = right - xSpan;
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart, colWidth, lineHeight),
                        font,
                        brush,
                        String.Format("{0}", tempPart + 1),
                        PartPrintFormat.Alignment.Center);

                // Each column box is 26 rows tall, spanning the header row, 16 readings,
                // carbonation, average, two corrections, corrected value, and two 2-row strength
                // rows.
                graphicsObj.DrawRectangle(myPen, new Rectangle(xSpan, yStart, colWidth, 26 * lineHeight));
                xSpan += colWidth;
                tempPart++;
            }
            yStart += lineHeight;

            // The left half of the label column carries the vertical readings title, and the right
            // half numbers the 16 reading rows.
            DrawText(graphicsObj, new Rectangle(xStart, yStart, (x1 - xStart) / 2, 16 * lineHeight), font, brush, "回\n弹\n值", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart, (x1 - xStart) / 2, 16 * lineHeight));
            // Each reading row is stroked across the whole width to the right of the title cell,
            // which draws the horizontal rules of the readings grid.
            for (int k = 0; k < 16; k++)
            {
                graphicsObj.DrawRectangle(myPen, new Rectangle(xStart + (x1 - xStart) / 2, yStart + k * lineHeight, right - (xStart + (x1 - xStart) / 2), lineHeight));
                DrawText(graphicsObj,
                        new Rectangle(xStart + (x1 - xStart) / 2, yStart + k * lineHeight , (x1 - xStart) / 2, lineHeight),
                        font,
                        brush,
                        String.Format("{0}", k + 1),
                        PartPrintFormat.Alignment.Center);
            }
            DrawText(graphicsObj, new Rectangle(xStart, yStart + 16 * lineHeight, x1 - xStart, lineHeight), font, brush, "碳化深度(mm)", PartPrintFormat.Alignment.Center);
            // The full-width boxes on rows 16, 18, 20 and 23 rule the result rows; the rows
            // between them get their lines from these box edges.
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart + 16 * lineHeight, elementTotalWidth, lineHeight));
            DrawText(graphicsObj, new Rectangle(xStart, yStart + 17 * lineHeight, x1 - xStart, lineHeight), font, brush, "平均回弹值", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(xStart, yStart + 18 * lineHeight, x1 - xStart, lineHeight), font, brush, "测角修正", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart + 18 * lineHeight, elementTotalWidth, lineHeight));
            DrawText(graphicsObj, new Rectangle(xStart, yStart + 19 * lineHeight, x1 - xStart, lineHeight), font, brush, "测面修正", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(xStart, yStart + 20 * lineHeight, x1 - xStart, lineHeight), font, brush, "回弹值", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart + 20 * lineHeight, elementTotalWidth, lineHeight));
            DrawText(graphicsObj, new Rectangle(xStart, yStart + 21 * lineHeight, x1 - xStart, 2 * lineHeight), font, brush, "测区强度换算\n值(Mpa)", PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(xStart, yStart + 23 * lineHeight, x1 - xStart, 2 * lineHeight), font, brush, "测区强度换算\n修正值(Mpa)", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart + 23 * lineHeight, elementTotalWidth, 2 * lineHeight));
            xSpan = x1;
            // colWidth is reset because the header loop widened it for the tenth column; the data
            // loop and the summary cells need the even width.
            colWidth = (right - x1) / 10;
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                // areaIndex continues from this page's first area, and the break at the end of the
                // loop stops it before it passes the part's area count.
                CAreaData area = part.GetArea(areaIndex);
                int temp = 0;
                for (temp = 0; temp < 16; temp++)
                {
                    // A negative reading prints as "--"; other readings print as whole numbers.
                    if (area.GetRebondDataAt(temp) < 0)
                        strDate = "--";
                    else
                    {
                        int t_new = area.GetRebondDataAt(temp);
                        strDate = t_new.ToString();
                    }

                    DrawText(graphicsObj,
                            new Rectangle(xSpan, yStart + temp * lineHeight, colWidth, lineHeight),                            
                            font,
                            brush,
                            strDate,
                            PartPrintFormat.Alignment.Center);
                }
                // The carbonation value is printed as the string the area returns, without further
                // formatting.
                strDate = area.GetAveCarb();
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart + 16 * lineHeight, colWidth, lineHeight),
                        font,
                        brush,
                        strDate,
                        PartPrintFormat.Alignment.Center);
                // Values at or below 0.01 print as "--", and larger values are printed with one
                // decimal.
                if (area.AveVal <= 0.01)
                    strDate = "--";
                else
                    strDate = area.AveVal.ToString("N1");
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart + 17 * lineHeight, colWidth, lineHeight),
                        font,
                        brush,
                        strDate,
                        PartPrintFormat.Alignment.Center);
                // A correction within 0.01 of zero prints as "--"; any other, negative ones such
                // as -1.3 included, is printed with one decimal.
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                    strDate = "--";
                else
                    strDate = area.AngleModifyVal.ToString("N1");
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart + 18 * lineHeight, colWidth, lineHeight),
                        font,
                        brush,
                        strDate,
                        PartPrintFormat.Alignment.Center);
                if (Math.Abs(area.SideModifyVal) <= 0.01)
                    strDate = "--";
                else
                    strDate = area.SideModifyVal.ToString("N1");
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart + 19 * lineHeight, colWidth, lineHeight),
                        font,
                        brush,
                        strDate,
                        PartPrintFormat.Alignment.Center);
                // The corrected rebound value is the average plus both corrections, for example
                // 35.2 + (-1.3) + 0 = 33.9 printed as "33.9"; a sum at or below 0.01 prints "--".
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    strDate = "--";
                else
                    strDate = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart + 20 * lineHeight, colWidth, lineHeight),
                        font,
                        brush,
                        strDate,
                        PartPrintFormat.Alignment.Center);
                // A non-positive strength prints "--", and a strength equal to one of the two
                // Configuration mask constants prints the part's min or max strength text instead
                // of a number.
                if (area.AreaStrengthHS <= 0)
                    strDate = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)                
                    strDate = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    strDate = part.csMaxStrength;
                else
                    strDate = area.AreaStrengthHS.ToString("N1");
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart + 21 * lineHeight, colWidth, 2 * lineHeight),
                        font,
                        brush,
                        strDate,
                        PartPrintFormat.Alignment.Center);
                // The corrected strength row always prints "---" for every filled area.
                DrawText(graphicsObj,
                        new Rectangle(xSpan, yStart + 23 * lineHeight, colWidth, 2 * lineHeight),
                        font,
                        brush,
                        "---",
                        PartPrintFormat.Alignment.Center);

                xSpan += colWidth;
                areaIndex++;
                // Areas are counted before this check, so the last page stops after its final
                // area; with 23 areas, page offset 2 draws areas 20 to 22 and then breaks.
                if (areaIndex >= part.AreaCount)
                    break;
            }
            // Moves past the 25 grid rows below the header row, so the summary starts 33 rows into
            // the table.
            yStart += 25 * lineHeight;

            // The summary cells span two area columns each, so their edges line up with the grid:
            // average, minimum and standard deviation labels at column 0, 2 and 6, with their
            // values in the next two columns.
            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart, lineHeight), font, brush, "平均值(MPa)", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart, x1 - xStart, lineHeight));
            DrawText(graphicsObj, new Rectangle(x1, yStart, 2 * colWidth, lineHeight), font, brush, part.GetResultString(1), PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x1 + 2 * colWidth, yStart, 2 * colWidth, lineHeight), font, brush, "最小值(MPa)", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(x1 + 2 * colWidth, yStart, 2 * colWidth, lineHeight));
            DrawText(graphicsObj, new Rectangle(x1 + 4 * colWidth, yStart, 2 * colWidth, lineHeight), font, brush, part.GetResultString(2), PartPrintFormat.Alignment.Center);
            DrawText(graphicsObj, new Rectangle(x1 + 6 * colWidth, yStart, 2 * colWidth, lineHeight), font, brush, "标准差(MPa)", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(x1 + 6 * colWidth, yStart, 2 * colWidth, lineHeight));
            DrawText(graphicsObj, new Rectangle(x1 + 8 * colWidth, yStart, 2 * colWidth, lineHeight), font, brush, part.GetResultString(3), PartPrintFormat.Alignment.Center);
            yStart += lineHeight;

            // The estimated strength label covers the label column plus two area columns, and its
            // value fills the rest of the row.
            DrawText(graphicsObj, new Rectangle(xStart, yStart, x1 - xStart + 2 * colWidth, lineHeight), font, brush, "混凝土强度推定值(MPa)", PartPrintFormat.Alignment.Center);
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart, x1 - xStart + 2 * colWidth, lineHeight));
            graphicsObj.DrawRectangle(myPen, new Rectangle(xStart, yStart, elementTotalWidth, lineHeight));
            DrawText(graphicsObj, new Rectangle(x1 + 2 * colWidth, yStart, right - x1 - 2 * colWidth, lineHeight), font, brush, part.GetResultString(0), PartPrintFormat.Alignment.Center);

            yStart += lineHeight;
            // The remarks take three rows, the last three of the 38-row box.
            strDate = "备注："+part.GetStrings(1);
            DrawText(graphicsObj, new Rectangle(xStart, yStart, elementTotalWidth, 3 * lineHeight), font, brush, strDate, PartPrintFormat.Alignment.Left);
            yStart += 3 * lineHeight;

            // The signature line sits just below the table box; the reviewer label appears only
            // when setting 2 is on.
            DrawText(graphicsObj, new Rectangle(xStart + 10, yStart, 3 * offset, lineHeight), font, brush, "试验:", PartPrintFormat.Alignment.Center);
            if (GetSetting(2))
                DrawText(graphicsObj, new Rectangle(xStart + 7 * offset, yStart, 3 * offset, lineHeight), font, brush, "复核:", PartPrintFormat.Alignment.Center);

            // Names or signature images start at px, just right of the tester label, and at px1,
            // just right of the reviewer label.
            int px = xStart + 70;
            int px1 = xStart + 7 * offset + 60;
            // Setting 4 prints person names as text and, failing that, setting 5 prints images
            // from the persons' paths; with neither, only the labels appear.
            if (GetSetting(4))
            {
                DrawText(graphicsObj, new Rectangle(px, yStart, 3 * offset, lineHeight), font, brush, part.GetPersons(3), PartPrintFormat.Alignment.Left);
                if (GetSetting(2))
                    DrawText(graphicsObj, new Rectangle(px1, yStart, 3 * offset, lineHeight), font, brush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(5))
            {                
                PrintImage(graphicsObj, px, yStart, part.GetPersonPath(3));
                if (GetSetting(2))
                    PrintImage(graphicsObj, px1, yStart, part.GetPersonPath(1));
            }

            // The date field prints a blank year, month and day template.
            DrawText(graphicsObj, new Rectangle(xStart + 15 * offset, yStart, 3 * offset, lineHeight), font, brush, "日 期：       年   月   日", PartPrintFormat.Alignment.Left);           

            // Advancing the page offset after drawing makes the next call take the next ten areas,
            // and HasMorePages above was computed from the value before this step.
            _pageInPartOffSet++;

            // The fonts, pens, brushes and the format object are released here.
            fontMicro.Dispose();
            font.Dispose();          
            format.Dispose();
            fontText.Dispose();
            myPen.Dispose();
            boldPen.Dispose();
            brush.Dispose();
            brush1.Dispose();

            #endregion
        }    
    }
}
