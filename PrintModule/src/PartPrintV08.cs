/*
 * Draws one page of a portrait rebound-hammer test record for a concrete component each time Print
 * is called, covering up to ten test areas per page. Print first lays out a job header taken from
 * the project and the component. It then draws a grid with sixteen rebound readings, the average
 * and the carbonation depth for each area, followed by an instrument block. Next comes a strength
 * table whose columns follow the same areas, and a footer with the conclusion, curve, standard,
 * remark and signatures. Inherited counters carry state between calls: PageInPartOffSet picks the
 * slice of areas and PageOffSet the printed page number, and Print advances both, so the caller
 * must keep calling it while HasMorePages is true.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// A print layout that the base PartPrintFormat machinery drives one page at a time; all layout
    /// is done with absolute pixel offsets from the page margins.
    /// </summary>
    [Serializable]
    public class PartPrintV08 : PartPrintFormat
    {
        /// <summary>
        /// Fixes the layout's identity and paging defaults: portrait orientation and ten test areas
        /// per page, which also sets the column count of the strength table further down.
        /// </summary>
        public PartPrintV08()
        {
            _name = "纵向08-selranor";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-16";
            _isTransversePrint = false;
            // Ten areas per page is assumed elsewhere too: the strength table splits its width by
            // 10 and its outer box is sized for exactly ten rows.
            _areaCountOfPage = 10;
            // Starting counters; PageOffSet and PageInPartOffSet are advanced by Print on every
            // call, so they only hold these values before the first page.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Renders the page selected by the current PageInPartOffSet and sets e.HasMorePages. Each
        /// call consumes one slice of AreaCountOfPage areas and advances the counter, so repeated
        /// calls walk through the whole component.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Fixed pixel sizes drive the whole grid; singleWidth is the width of one
            // rebound-reading column, and most horizontal positions are multiples of it.
            int rowHeight = 25;
            int titleHeight = 30;
            int singleWidth = 26;
            int width = right - x;

            Graphics g = e.Graphics;
            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font font = new Font("宋体", 11);
            Font boldFont = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            // sf centres text both ways and is used only by the two g.DrawString title lines;
            // every other cell goes through DrawText with its own Alignment argument.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            try
            {

            int temp_x = x;
            int temp_y = y;
            // First area index shown on this page. Example: on the third page (offset 2) with ten
            // areas per page, drawing starts at area 20.
            int area_no_of_page_offset = _pageInPartOffSet * AreaCountOfPage;
            // Holds the page's starting area index so the strength table can walk the same areas
            // after area_no_of_page_offset has been advanced by the reading grid.
            int prevPageEnd = area_no_of_page_offset;

            // More pages follow while this page is not the last slice. Example: with AreaCount 23,
            // (23-1)/10 is 2, so pages 0 and 1 set HasMorePages and page 2 ends the job. With
            // AreaCount 0, integer division gives (−1)/10 = 0, so a single page is printed.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Number of pages this component needs, the same ceiling division as above plus one;
            // 23 areas give 3 pages.
            int pageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // The page number is printed only when TableSets[1] is set, and then only if the
            // component spans several pages or TableSets[0] is off. It sits 40 pixels above the
            // top margin, right-aligned.
            if ((pageCount > 1 || !TableSets[0]) && TableSets[1])
            {
                string pageStr = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(right - 300, temp_y - 40, 300, rowHeight), font, brush, pageStr, Alignment.Right);
                // Advances the shared page number only when a number was actually printed, so
                // pages without one do not consume a number.
                PageOffSet++;
            }

            g.DrawString(BaseUnitTable.Field_Name, boldFont, brush, new Rectangle(temp_x, temp_y, width, titleHeight), sf);
            temp_y += titleHeight;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", titleFont, brush, new Rectangle(temp_x, temp_y, width, titleHeight), sf);
            temp_y += titleHeight;
            // Column boundaries for the header rows. With left margin 100 and singleWidth 26: X0 =
            // 178 (label column), X1 = 464, X2 = 542 (second label column). The value cell after
            // X2 runs to the right margin.
            int tempLineX0 = temp_x + 3 * singleWidth;
            int tempLineX1 = tempLineX0 + 11 * singleWidth;
            int tempLineX2 = tempLineX1 + 3 * singleWidth;

            // X3 is the right edge of the sixteen reading columns (X0 + 16 × 26 = X0 + 416). The
            // space from there to the right margin is split in half between the Rm and carbonation
            // columns.
            int tempLineX3 = tempLineX0 + 16 * singleWidth;
            int tempLineX3_3 = tempLineX3 + (right - tempLineX3) / 2;

            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            // Leaves a 30-pixel gap below the title before the bordered header rows begin; each
            // cell is drawn as text plus its own rectangle, so adjoining borders overlap.
            temp_y += 30;
            DrawText(g, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, rowHeight), font, brush, "委托单位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, rowHeight));
            // The value next to the first label comes from GetBasicString(1), and the value in the
            // second pair from GetBasicString(2).
            DrawText(g, new Rectangle(tempLineX0, temp_y, tempLineX1 - tempLineX0, rowHeight), font, brush, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempLineX0, temp_y, tempLineX1 - tempLineX0, rowHeight));
            DrawText(g, new Rectangle(tempLineX1, temp_y, tempLineX2 - tempLineX1, rowHeight), font, brush, "委托编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX1, temp_y, tempLineX2 - tempLineX1, rowHeight));
            DrawText(g, new Rectangle(tempLineX2, temp_y, right - tempLineX2, rowHeight), font, brush, prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempLineX2, temp_y, right - tempLineX2, rowHeight));

            // This row is 40 pixels high instead of rowHeight so a project name split onto two
            // lines fits.
            temp_y += rowHeight;
            DrawText(g, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, 40), font, brush, "工程名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, 40));

            string prjName = prj.PrjName;
            // Names longer than 15 characters get a line break after the 15th, giving at most two
            // lines in the taller cell. Anything beyond about 30 characters will still overflow
            // the cell.
            if (prjName.Length > 15)
                prjName = prjName.Insert(15, "\n");
            DrawText(g, new Rectangle(tempLineX0, temp_y, tempLineX1 - tempLineX0, 40), font, brush, prjName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempLineX0, temp_y, tempLineX1 - tempLineX0, 40));

            DrawText(g, new Rectangle(tempLineX1, temp_y, tempLineX2 - tempLineX1, 40), font, brush, "设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX1, temp_y, tempLineX2 - tempLineX1, 40));

            string design_str = "";
            // An empty design class prints a backslash placeholder instead of the enum name.
            if (part.DesignClass == DesignClass.Empty)
                design_str = "\\";
            else
                design_str = part.DesignClass.ToString();
            DrawText(g, new Rectangle(tempLineX2, temp_y, right - tempLineX2, 40), font, brush, design_str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempLineX2, temp_y, right - tempLineX2, 40));

            temp_y += 40;
            DrawText(g, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, rowHeight), font, brush, "构件名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, rowHeight));
            DrawText(g, new Rectangle(tempLineX0, temp_y, tempLineX1 - tempLineX0, rowHeight), font, brush, part.PartName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempLineX0, temp_y, tempLineX1 - tempLineX0, rowHeight));
            DrawText(g, new Rectangle(tempLineX1, temp_y, tempLineX2 - tempLineX1, rowHeight), font, brush, "浇筑日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX1, temp_y, tempLineX2 - tempLineX1, rowHeight));

            string dateStr = null;
            // The DateTime.Now value is never printed; it is always overwritten or ignored,
            // because a null PourTime prints a backslash.
            DateTime dateTime = DateTime.Now;
            if (part.PourTime == null)
            {
                dateStr = "\\";
            }
            else
            {
                dateTime = part.PourTime.Value;
                dateStr = dateTime.ToString("yyyy年M月d日");
                // A positive age in days is appended in brackets after the pour date; zero or
                // negative days are left out.
                if (part.Days > 0)
                    dateStr += string.Format("({0}天)", part.Days);
            }

            DrawText(g, new Rectangle(tempLineX2, temp_y, right - tempLineX2, rowHeight), font, brush, dateStr, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempLineX2, temp_y, right - tempLineX2, rowHeight));

            temp_y += rowHeight;
            // The area-number and Rm/carbonation headers span two rows, while the rebound-value
            // caption spans one row above the 1–16 column numbers.
            DrawText(g, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, 2 * rowHeight), font, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, 2 * rowHeight));
            DrawText(g, new Rectangle(tempLineX0, temp_y, 16 * singleWidth, rowHeight), font, brush, "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0, temp_y, 16 * singleWidth, rowHeight));
            DrawText(g, new Rectangle(tempLineX3, temp_y, tempLineX3_3 - tempLineX3, 2 * rowHeight), font, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX3, temp_y, tempLineX3_3 - tempLineX3, 2 * rowHeight));
            DrawText(g, new Rectangle(tempLineX3_3, temp_y, right - tempLineX3_3, 2 * rowHeight), font, brush, "碳化深度\r\n(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX3_3, temp_y, right - tempLineX3_3, 2 * rowHeight));

            temp_y += rowHeight;

            // Width of the narrow vertical caption column in the strength table, 1.5 reading
            // columns (39 pixels when singleWidth is 26).
            int tempLineX4 = (int)(temp_x + 1.5 * singleWidth);

            for (int i = 0; i < 16; i++)
            {
                // dateStr is reused throughout as a general text buffer, here for the reading
                // column numbers 1 to 16.
                dateStr = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(tempLineX0 + i * singleWidth, temp_y, singleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tempLineX0 + i * singleWidth, temp_y, singleWidth, rowHeight));
            }

            temp_y += rowHeight;
            // The bottom of the reading grid is fixed at ten rows. Sections below start there even
            // when the last page has fewer areas, so every page keeps the same layout.
            int temp_y2 = temp_y + _areaCountOfPage * rowHeight;
            // The outer box is drawn for all ten rows up front, so a short last page still shows
            // an empty framed grid.
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, width, _areaCountOfPage * rowHeight));

            // Each iteration draws one area: its number, sixteen readings, the average and the
            // carbonation depth. The end-of-data check comes after drawing, so at least one row is
            // always drawn.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                dateStr = string.Format("{0}", area_no_of_page_offset + 1);
                DrawText(g, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, rowHeight), font, brush, dateStr, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, rowHeight));
                CAreaData area = new CAreaData();
                area = part.GetArea(area_no_of_page_offset);

                for (int j = 0; j < 16; j++)
                {
                    // A negative stored reading means no value and prints as "--".
                    if (area.GetRebondDataAt(j) < 0)
                        dateStr = "--";
                    else
                    {
                        int temp = area.GetRebondDataAt(j);
                        dateStr = temp.ToString();
                    }

                    DrawText(g, new Rectangle(tempLineX0 + j * singleWidth, temp_y, singleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(tempLineX0 + j * singleWidth, temp_y, singleWidth, rowHeight));
                }

                // An average of 0.010 or less counts as no result and prints "--"; otherwise it is
                // shown with one decimal (N1).
                if (area.AveVal <= 0.010)
                    dateStr = "--";
                else
                    dateStr = area.AveVal.ToString("N1");

                DrawText(g, new Rectangle(tempLineX3, temp_y, tempLineX3_3 - tempLineX3, rowHeight), font, brush, dateStr, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tempLineX3, temp_y, tempLineX3_3 - tempLineX3, rowHeight));

                dateStr = area.GetAveCarb();

                DrawText(g, new Rectangle(tempLineX3_3, temp_y, right - tempLineX3_3, rowHeight), font, brush, dateStr, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tempLineX3_3, temp_y, right - tempLineX3_3, rowHeight));

                area_no_of_page_offset++;
                temp_y += rowHeight;

                // Stops once the last area of the component has been drawn. The remaining framed
                // rows stay blank.
                if (area_no_of_page_offset >= part.AreaCount)
                {
                    break;
                }
            }

            // Moves the page cursor on for the next Print call. The rest of this page relies on
            // prevPageEnd, which still holds this page's start.
            _pageInPartOffSet++;

            // Returns to the fixed grid bottom, not the last drawn row, so the instrument block
            // sits in the same place on every page.
            temp_y = temp_y2;
            DrawText(g, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, 2 * rowHeight), font, brush, "测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempLineX0 - temp_x, 2 * rowHeight));

            TestSurState tempState = part.SideState;
            // The test-surface cell is split into two rows: GetTestSideString(1) on top, and
            // GetTestSideString(2) and (3) joined with a comma below. GetTestSideString(0) fills
            // the test-angle row.
            DrawText(g, new Rectangle(tempLineX0, temp_y, 3 * singleWidth, rowHeight), font, brush, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0, temp_y, 3 * singleWidth, rowHeight));

            dateStr = part.GetTestSideString(2) + "," + part.GetTestSideString(3);
            DrawText(g, new Rectangle(tempLineX0, temp_y + rowHeight, 3 * singleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0, temp_y + rowHeight, 3 * singleWidth, rowHeight));

            DrawText(g, new Rectangle(temp_x, temp_y + 2 * rowHeight, tempLineX0 - temp_x, rowHeight), font, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y + 2 * rowHeight, tempLineX0 - temp_x, rowHeight));

            dateStr = part.GetTestSideString(0);
            DrawText(g, new Rectangle(tempLineX0, temp_y + 2 * rowHeight, 3 * singleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0, temp_y + 2 * rowHeight, 3 * singleWidth, rowHeight));

            // A one-column vertical caption spanning three rows, with model, number and
            // calibration-value labels to its right. Their values come from GetStrings(11), (10)
            // and (16).
            DrawText(g, new Rectangle(tempLineX0 + 3 * singleWidth, temp_y, singleWidth, 3 * rowHeight), font, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 3 * singleWidth, temp_y, singleWidth, 3 * rowHeight));
            DrawText(g, new Rectangle(tempLineX0 + 4 * singleWidth, temp_y, 2 * singleWidth, rowHeight), font, brush, "型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 4 * singleWidth, temp_y, 2 * singleWidth, rowHeight));
            DrawText(g, new Rectangle(tempLineX0 + 6 * singleWidth, temp_y, 5 * singleWidth, rowHeight), font, brush, part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 6 * singleWidth, temp_y, 5 * singleWidth, rowHeight));

            DrawText(g, new Rectangle(tempLineX0 + 4 * singleWidth, temp_y + rowHeight, 2 * singleWidth, rowHeight), font, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 4 * singleWidth, temp_y + rowHeight, 2 * singleWidth, rowHeight));
            DrawText(g, new Rectangle(tempLineX0 + 6 * singleWidth, temp_y + rowHeight, 5 * singleWidth, rowHeight), font, brush, part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 6 * singleWidth, temp_y + rowHeight, 5 * singleWidth, rowHeight));

            DrawText(g, new Rectangle(tempLineX0 + 4 * singleWidth, temp_y + 2 * rowHeight, 2 * singleWidth, rowHeight), font, brush, "率定值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 4 * singleWidth, temp_y + 2 * rowHeight, 2 * singleWidth, rowHeight));
            DrawText(g, new Rectangle(tempLineX0 + 6 * singleWidth, temp_y + 2 * rowHeight, 5 * singleWidth, rowHeight), font, brush, part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 6 * singleWidth, temp_y + 2 * rowHeight, 5 * singleWidth, rowHeight));

            // The test date uses the same backslash placeholder rule as the pour date, but without
            // an age suffix.
            if (part.TestTime == null)
            {
                dateStr = "\\";
            }
            else
            {
                dateTime = part.TestTime.Value;
                dateStr = dateTime.ToString("yyyy年M月d日");
            }

            // X0 + 11 × singleWidth lines up with tempLineX1 and X0 + 16 × singleWidth with
            // tempLineX3, so these cells share edges with the columns above.
            DrawText(g, new Rectangle(tempLineX0 + 11 * singleWidth, temp_y, 5 * singleWidth, rowHeight), font, brush, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 11 * singleWidth, temp_y, 5 * singleWidth, rowHeight));
            DrawText(g, new Rectangle(tempLineX0 + 16 * singleWidth, temp_y, right - tempLineX0 - 16 * singleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 16 * singleWidth, temp_y, right - tempLineX0 - 16 * singleWidth, rowHeight));

            DrawText(g, new Rectangle(tempLineX0 + 11 * singleWidth, temp_y + rowHeight, 5 * singleWidth, rowHeight), font, brush, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 11 * singleWidth, temp_y + rowHeight, 5 * singleWidth, rowHeight));
            DrawText(g, new Rectangle(tempLineX0 + 16 * singleWidth, temp_y + rowHeight, right - tempLineX0 - 16 * singleWidth, rowHeight), font, brush, part.GetStrings(19), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 16 * singleWidth, temp_y + rowHeight, right - tempLineX0 - 16 * singleWidth, rowHeight));

            DrawText(g, new Rectangle(tempLineX0 + 11 * singleWidth, temp_y + 2 * rowHeight, 5 * singleWidth, rowHeight), font, brush, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 11 * singleWidth, temp_y + 2 * rowHeight, 5 * singleWidth, rowHeight));
            // A null qualification ID prints "--" instead of an empty cell.
            if (part.GetPersonID(0) != null)
                dateStr = part.GetPersonID(0);
            else
                dateStr = "--";
            DrawText(g, new Rectangle(tempLineX0 + 16 * singleWidth, temp_y + 2 * rowHeight, right - tempLineX0 - 16 * singleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX0 + 16 * singleWidth, temp_y + 2 * rowHeight, right - tempLineX0 - 16 * singleWidth, rowHeight));

            // Skips the three instrument rows plus a 30-pixel gap before the strength table title.
            temp_y += 3 * rowHeight;
            temp_y += 30;
            DrawText(g, new Rectangle(temp_x, temp_y, width, titleHeight), titleFont, brush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            temp_y += titleHeight;
            int tempY0 = temp_y;

            // Value columns start 94 pixels right of X0, and the rest of the width is split into
            // ten equal area columns. Example: with X0 178 and right 750, tempX0 is 272 and each
            // column is (750 − 272) / 10 = 47 pixels.
            int tempX0 = tempLineX0 + 94;
            int tempSingleWidth = (right - tempX0) / 10;
            DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "项目", Alignment.Left);
            DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "测区", Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
            // A diagonal from 50 pixels in at the top-left to 50 pixels short of the right at the
            // bottom separates the two corner captions.
            g.DrawLine(pen, new Point(temp_x + 50, temp_y), new Point(tempX0 - 50, temp_y + rowHeight));
            temp_y += rowHeight;
            // A five-row vertical caption groups the rebound rows: average, angle correction,
            // after angle, cast-surface correction and after cast surface.
            DrawText(g, new Rectangle(temp_x, temp_y, tempLineX4 - temp_x, 5 * rowHeight), font, brush, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempLineX4 - temp_x, 5 * rowHeight));
            DrawText(g, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight), font, brush, "测区平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight));
            temp_y += rowHeight;
            DrawText(g, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight), font, brush, "角度修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight));
            temp_y += rowHeight;
            DrawText(g, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight), font, brush, "角度修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight));
            temp_y += rowHeight;
            DrawText(g, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight), font, brush, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight));
            temp_y += rowHeight;
            DrawText(g, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight), font, brush, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempLineX4, temp_y, tempX0 - tempLineX4, rowHeight));
            temp_y += rowHeight;
            DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
            temp_y += rowHeight;
            DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
            temp_y += rowHeight;

            // Pumping rows are used when pumping correction is allowed and the part's XinModify is
            // not positive. flag records this so the value loop fills the same two rows the
            // captions describe.
            bool PumpingDisable = prj.IsDisablePumpingCorrection();
            bool flag = false;
            if (!PumpingDisable && part.XinModify <= 0.0)
            {
                DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
                temp_y += rowHeight;
                DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
                temp_y += rowHeight;
                flag = true;
            }
            else
            {
                // Without pumping rows, the first caption depends on GetSpecModifyMode(): mode 1
                // labels the row as a coefficient, any other mode as a value in MPa.
                if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "比对修正值(MPa)", Alignment.Center);
                else
                    DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "比对修正系数", Alignment.Center);

                g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
                temp_y += rowHeight;

                DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
                temp_y += rowHeight;
            }


            temp_y = tempY0;
            // The table body is exactly ten rows: header, five rebound rows, carbonation, strength
            // and two correction rows, whichever pair was chosen above.
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, width, 10 * rowHeight));

            int tempX1 = tempX0;
            // Draws the grid by boxing every other column at full height and every other row
            // across the value area. The shared edges of these boxes complete the lines for the
            // columns and rows in between. Each pass also writes two area numbers, counted from
            // this page's start.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(pen, new Rectangle(tempX1, temp_y, tempSingleWidth, 10 * rowHeight));
                g.DrawRectangle(pen, new Rectangle(tempX0, temp_y + i * rowHeight, right - tempX0, rowHeight));

                dateStr = string.Format("{0}", i + prevPageEnd + 1);
                DrawText(g, new Rectangle(tempX1, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);

                tempX1 += tempSingleWidth;

                dateStr = string.Format("{0}", i + prevPageEnd + 2);
                DrawText(g, new Rectangle(tempX1, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);

                tempX1 += tempSingleWidth;
            }

            // Fills one column per area, starting at prevPageEnd and moving tempX0 right each
            // time. The y position is reset to the top of the table for every column.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                temp_y = tempY0;
                // The last column takes all remaining width so the rounding remainder is absorbed.
                // In the example above, column ten starts at 272 + 9 × 47 = 695 and is 55 pixels
                // wide.
                if (i == _areaCountOfPage - 1)
                    tempSingleWidth = right - tempX0;
                temp_y += rowHeight;
                CAreaData area = new CAreaData();
                area = part.GetArea(prevPageEnd);
                if (area.AveVal <= 0.010)
                    dateStr = "--";
                else
                    dateStr = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                temp_y += rowHeight;
                // Corrections within ±0.01 print as "--", while corrected sums use the same 0.010
                // floor as the plain average.
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                    dateStr = "--";
                else
                    dateStr = area.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                temp_y += rowHeight;
                // The corrected values are built by adding the corrections in order. Example:
                // average 35.2 with angle correction −1.6 shows 33.6, and a cast-surface
                // correction of 0.5 then gives 34.1.
                if (area.AveVal + area.AngleModifyVal <= 0.010)
                    dateStr = "--";
                else
                    dateStr = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                temp_y += rowHeight;
                if (Math.Abs(area.SideModifyVal) <= 0.01)
                    dateStr = "--";
                else
                    dateStr = area.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                temp_y += rowHeight;
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.010)
                    dateStr = "--";
                else
                    dateStr = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                temp_y += rowHeight;
                // A component evaluated as Single shows each area's own carbonation depth. Any
                // other evaluation repeats the component-wide average in every column.
                if (part.PartEva == PartEvaluation.Single)
                {
                    dateStr = area.GetAveCarb();
                }
                else
                {
                    dateStr = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                temp_y += rowHeight;
                // Strength values equal to the min or max mask constants print the component's
                // below-range or above-range text instead of a number. Values of zero or less
                // print "--".
                if (area.AreaStrength <= 0)
                    dateStr = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    dateStr = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    dateStr = part.csMaxStrength;
                else
                    dateStr = area.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                temp_y += rowHeight;
                // Fills the same two correction rows whose captions were chosen above: pumping
                // correction and strength when flag is set, otherwise comparison correction and
                // strength.
                if (flag)
                {
                    if (Math.Abs(area.PumpModifyVal) <= 0.01)
                        dateStr = "--";
                    else
                        dateStr = area.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                    temp_y += rowHeight;
                    if (area.AreaStrengthHS <= 0)
                        dateStr = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        dateStr = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        dateStr = part.csMaxStrength;
                    else
                        dateStr = area.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                    temp_y += rowHeight;
                }
                else
                {
                    // The comparison correction shows "--" when the area carries the NullModify
                    // marker or the project's modify mode is 0, even if a value is stored.
                    if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        dateStr = "--";
                    else
                        dateStr = area.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                    temp_y += rowHeight;
                    if (area.AreaStrengthHS <= 0)
                        dateStr = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        dateStr = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        dateStr = part.csMaxStrength;
                    else
                        dateStr = area.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(tempX0, temp_y, tempSingleWidth, rowHeight), font, brush, dateStr, Alignment.Center);
                    temp_y += rowHeight;
                }

                tempX0 += tempSingleWidth;
                prevPageEnd++;

                // Stops filling columns after the component's last area, so unused columns on the
                // final page stay empty.
                if (prevPageEnd >= part.AreaCount)
                {
                    break;
                }
            }

            // Restores the start of the value columns, since the fill loop moved tempX0 to the
            // right edge.
            tempX0 = tempLineX0 + 94;

            temp_y = tempY0;
            // The footer starts right below the ten-row table box, whether the table held ten
            // areas or fewer.
            temp_y += 10 * rowHeight;
            DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
            dateStr = part.PartConclusion;
            DrawText(g, new Rectangle(tempX0, temp_y, right - tempX0, rowHeight), font, brush, dateStr, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempX0, temp_y, right - tempX0, rowHeight));

            temp_y += rowHeight;
            DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
            // The curve name is looked up from the component's CalMode, and the standard comes
            // from GetSpecName(0).
            dateStr = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(tempX0, temp_y, right - tempX0, rowHeight), font, brush, dateStr, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempX0, temp_y, right - tempX0, rowHeight));

            temp_y += rowHeight;
            DrawText(g, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight), font, brush, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, tempX0 - temp_x, rowHeight));
            dateStr = prj.GetSpecName(0);
            DrawText(g, new Rectangle(tempX0, temp_y, right - tempX0, rowHeight), font, brush, dateStr, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tempX0, temp_y, right - tempX0, rowHeight));

            temp_y += rowHeight;
            // The remark row spans the full width and appends GetStrings(1) after the remark
            // label.
            dateStr = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(temp_x, temp_y, width, rowHeight), font, brush, dateStr, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(temp_x, temp_y, width, rowHeight));

            temp_y += rowHeight;
            // Signature captions sit at 0, 7 and 14 reading-column widths. The second and third
            // appear only when settings 2 and 3 are on.
            DrawText(g, new Rectangle(temp_x, temp_y, 3 * singleWidth, rowHeight), font, brush, "检测:", Alignment.Center);
            if (GetSetting(2))
                DrawText(g, new Rectangle(temp_x + 7 * singleWidth, temp_y, 3 * singleWidth, rowHeight), font, brush, "复核:", Alignment.Center);
            if (GetSetting(3))
                DrawText(g, new Rectangle(temp_x + 14 * singleWidth, temp_y, 3 * singleWidth, rowHeight), font, brush, "审核:", Alignment.Center);

            // Names or signature images start 60 pixels right of each caption's left edge.
            int tempSx1 = temp_x + 60;
            int tempSx2 = temp_x + 7 * singleWidth + 60;
            int tempSx3 = temp_x + 14 * singleWidth + 60;

            // Setting 4 prints the person names as text. Otherwise setting 5 prints their
            // signature images from the stored paths, and with neither setting only the captions
            // appear.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(tempSx1, temp_y, 3 * singleWidth, rowHeight), font, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(tempSx2, temp_y, 3 * singleWidth, rowHeight), font, brush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(tempSx3, temp_y, 3 * singleWidth, rowHeight), font, brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, tempSx1, temp_y, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, tempSx2, temp_y, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, tempSx3, temp_y, part.GetPersonPath(2));
            }

            }
            finally
            {
            // Releases the fonts, pen, brush and string format created at the top of Print before
            // the next page call.
            titleFont.Dispose();
            font.Dispose();
            boldFont.Dispose();
            pen.Dispose();
            brush.Dispose();
            sf.Dispose();
            }
        }
    }
}
