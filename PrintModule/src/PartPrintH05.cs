/*
 * Draws one landscape page of a rebound-hammer raw record for a single structural member onto the
 * print event's graphics, and is meant to be called once per page by the print loop. Print reads
 * the inherited page-in-part offset, prints up to ten areas starting at that offset times ten,
 * sets HasMorePages while areas remain, and then advances the offset so the next call continues
 * with the next group. A separate page counter numbers pages across the whole print run. Layout is
 * built top down with a running y coordinate and fixed column x positions derived from a 28-unit
 * cell width, so every block's position depends on those constants.
 */
using System;
using System.Drawing;
using DataModule;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// Page counters, name, note and layout flags live in members inherited from PartPrintFormat;
    /// this class only sets their defaults and draws the sheet.
    /// </summary>
    [Serializable]
    public class PartPrintH05 : PartPrintFormat
    {
        /// <summary>
        /// Sets the defaults so that the first Print call starts at the first area of the member,
        /// with ten areas per page in landscape.
        /// </summary>
        public PartPrintH05()
        {
            _name = "横向05-浙江湖州";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n";
            _isTransversePrint = true;
            // Print uses this count for the data loop, the outer frame height, the divider length
            // and the page arithmetic, so changing it reshapes the whole table.
            _areaCountOfPage = 10;
            // Running page number for the print job; Print shows PageOffSet + 1 and increments it
            // only when it actually prints the page label.
            PageOffSet = 0;
            TotalPageCount = 1;
            // Zero-based page index within this member; Print multiplies it by AreaCountOfPage to
            // find the first area to draw.
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Must be called again with the same part while e.HasMorePages is true; each call consumes
        /// up to AreaCountOfPage areas and leaves the offset pointing at the next group.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // rowHeight is the height of every table row, basicWidth is used as the height of the
            // two title lines, and basicHeight is the width of one reading cell and the unit for
            // every other column width.
            int rowHeight = 25;
            int basicWidth = 30;

            int basicHeight = 28;
            int width = right - left;

            Graphics g = e.Graphics;

            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font normalFont = new Font("宋体", 11, FontStyle.Regular);
            Font tableHeadFont = new Font("宋体", 12, FontStyle.Bold);
            Brush fontBrush = new SolidBrush(Color.Black);
            Pen borderPen = new Pen(fontBrush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            try
            {
            int x = left;
            int y = top;
            // Index of the first area on this page: with ten per page, page offset 2 starts at
            // area 20.
            int area_offset = _pageInPartOffSet * AreaCountOfPage;

            // (AreaCount − 1) / AreaCountOfPage is the zero-based index of the last page. With 23
            // areas it is 2, so pages 0 and 1 request another page and page 2 ends the job. With
            // zero areas, −1 / 10 truncates to 0, so only one page is printed.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            int cnn;
            // Total pages for this member: 23 areas give 3, exactly 10 give 1.
            cnn = (part.AreaCount - 1) / AreaCountOfPage + 1;
            string str;

            // 浙江湖州增加
            if ((cnn > 1 || !TableSets[0]) && TableSets[1])
            {
                str = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(right - 300, y - 40, 300, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }

            // 打印标题
            DrawText(g, new Rectangle(x, y, width, basicWidth), tableHeadFont, fontBrush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            y += basicWidth;
            DrawText(g, new Rectangle(x, y, width, basicWidth), titleFont, fontBrush, "回弹法测试原始记录表", PartPrintFormat.Alignment.Center);
            y += basicWidth;
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            // 表头
            y += 30;
            DrawText(g, new Rectangle(x, y, width, rowHeight), normalFont, fontBrush, "委托单位:" + prj.GetBasicString(1), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 400, y, width, rowHeight), normalFont, fontBrush, "建设单位:" + prj.GetBasicString(4), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 250, y, 300, rowHeight), normalFont, fontBrush, "编    号:" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);

            y += rowHeight;
            DrawText(g, new Rectangle(x, y, width, rowHeight), normalFont, fontBrush, "工程名称:" + prj.PrjName, PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 400, y, width, rowHeight), normalFont, fontBrush, "设计单位:" + prj.GetBasicString(3), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 250, y, 300, rowHeight), normalFont, fontBrush, "检测类型:" + part.GetStrings((int)TestString.TestType), PartPrintFormat.Alignment.Left);

            y += rowHeight;
            DrawText(g, new Rectangle(x, y, width, rowHeight), normalFont, fontBrush, "构件名称部位:" + part.PartName, PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 400, y, width, rowHeight), normalFont, fontBrush, "监理单位:" + prj.GetBasicString(9), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 250, y, 300, rowHeight), normalFont, fontBrush, "砼生产单位:" + part.GetStrings((int)TestString.CPartReporter), PartPrintFormat.Alignment.Left);

            y += rowHeight;
            // The outer frame always covers two header rows plus ten data rows (12 × 25 = 300
            // units), so a short last page keeps the full frame with unruled space below its last
            // area.
            g.DrawRectangle(borderPen, new Rectangle(x, y, width, (_areaCountOfPage + 2) * rowHeight));

            // 原始数据表头
            int x0 = x + 100;
            int x00 = x + 50;
            int x1 = x0 + basicHeight * 16;
            int x2 = x1 + basicHeight * 2;
            int x4 = x2 + basicHeight * 4;
            int x32 = x4 + basicHeight * 2;
            int x3 = x32 + basicHeight * 2;

            // First header row: the number, reading and carbonation headers are one row high and
            // are split into sub-cells on the next row.
            DrawText(g, new Rectangle(x, y, 100, rowHeight), normalFont, fontBrush, "编  号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x, y, 100, rowHeight));
            DrawText(g, new Rectangle(x0, y, basicHeight * 16, rowHeight), normalFont, fontBrush, "回           弹           值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0, y, basicHeight * 16, rowHeight));
            // Rm and the two corrected columns span both header rows, so the second header row
            // leaves them untouched.
            DrawText(g, new Rectangle(x1, y, basicHeight * 2, 2 * rowHeight), normalFont, fontBrush, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1, y, basicHeight * 2, 2 * rowHeight));

            DrawText(g, new Rectangle(x2, y, basicHeight * 4, rowHeight), normalFont, fontBrush, "碳化深度(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x2, y, basicHeight * 4, rowHeight));
            DrawText(g, new Rectangle(x2, y + rowHeight, basicHeight * 2, rowHeight), normalFont, fontBrush, "测值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x2, y + rowHeight, basicHeight * 2, rowHeight));
            DrawText(g, new Rectangle(x2 + 2 * basicHeight, y + rowHeight, basicHeight * 2, rowHeight), normalFont, fontBrush, "计算", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x2 + 2 * basicHeight, y + rowHeight, basicHeight * 2, rowHeight));

            DrawText(g, new Rectangle(x4, y, basicHeight * 2, 2 * rowHeight), normalFont, fontBrush, "角  度\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x4, y, basicHeight * 2, 2 * rowHeight));
            DrawText(g, new Rectangle(x32, y, basicHeight * 2, 2 * rowHeight), normalFont, fontBrush, "浇筑面\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x32, y, basicHeight * 2, 2 * rowHeight));

            DrawText(g, new Rectangle(x3, y, right - x3, rowHeight), normalFont, fontBrush, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x3, y, right - x3, rowHeight));
            DrawText(g, new Rectangle(x3, y + rowHeight, basicHeight * 2, rowHeight), normalFont, fontBrush, "换算值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x3, y + rowHeight, basicHeight * 2, rowHeight));
            // The second strength sub-column is headed as pumping-corrected only when the project
            // allows pumping correction and XinModify is not positive; otherwise it is headed as
            // comparison-corrected. The cell border written after the else runs in both cases.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(x3 + 2 * basicHeight, y + rowHeight, right - x3 - 2 * basicHeight, rowHeight), normalFont, fontBrush, "泵送修正后", PartPrintFormat.Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(x3 + 2 * basicHeight, y + rowHeight, right - x3 - 2 * basicHeight, rowHeight), normalFont, fontBrush, "比对修正后", PartPrintFormat.Alignment.Center); g.DrawRectangle(borderPen, new Rectangle(x3 + 2 * basicHeight, y + rowHeight, right - x3 - 2 * basicHeight, rowHeight));

            y += rowHeight;
            // Second header row: member and area labels in two 50-wide cells, then the reading
            // numbers 1 to 16 over the reading columns.
            DrawText(g, new Rectangle(x, y, 50, rowHeight), normalFont, fontBrush, "构件", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x, y, 50, rowHeight));
            // The divider between the member and area columns runs from this row through all data
            // rows ((10 + 1) × 25 = 275 units), because the member ID below is one tall cell with
            // no frame of its own.
            g.DrawLine(borderPen, new Point(x + 50, y), new Point(x + 50, y + (_areaCountOfPage + 1) * rowHeight));
            DrawText(g, new Rectangle(x00, y, 50, rowHeight), normalFont, fontBrush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x00, y, 50, rowHeight));
            for (int ii = 0; ii < 16; ii++)
            {
                str = string.Format("{0}", ii + 1);
                DrawText(g, new Rectangle(x0 + ii * basicHeight, y, basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x0 + ii * basicHeight, y, basicHeight, rowHeight));
            }

            // 开始打印原始数据
            y += rowHeight;
            // The member ID is drawn once, centred vertically across all ten data rows.
            DrawText(g, new Rectangle(x, y, 50, _areaCountOfPage * rowHeight), normalFont, fontBrush, part.PartID, PartPrintFormat.Alignment.Center);

            // Fixed bottom of a full ten-row block, so the footer lands in the same place even
            // when the loop stops early.
            int areaDataBottom = y + _areaCountOfPage * rowHeight;
            for (int jj = 0; jj < _areaCountOfPage; jj++)
            {
                // Area labels are 1-based and continue across pages: the second page shows 11 to
                // 20.
                str = string.Format("{0}", area_offset + 1);
                DrawText(g, new Rectangle(x00, y, 50, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x00, y, 50, rowHeight));

                CAreaData area = new CAreaData();
                area = part.GetArea(area_offset);

                for (int kk = 0; kk < 16; kk++)
                {
                    // Negative readings mark empty slots and print as "--"; other readings print
                    // as whole numbers.
                    if (area.GetRebondDataAt(kk) < 0)
                        str = "--";
                    else
                    {
                        cnn = area.GetRebondDataAt(kk);
                        str = cnn.ToString();
                    }
                    DrawText(g, new Rectangle(x0 + kk * basicHeight, y, basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(borderPen, new Rectangle(x0 + kk * basicHeight, y, basicHeight, rowHeight));
                }

                // A mean of 0.01 or less counts as no data; otherwise it prints with one decimal,
                // so 35.24 shows as 35.2.
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x1, y, basicHeight * 2, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x1, y, basicHeight * 2, rowHeight));

                // The measured carbonation column always shows the area's own average string.
                str = area.GetAveCarb();
                DrawText(g, new Rectangle(x2, y, basicHeight * 2, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x2, y, basicHeight * 2, rowHeight));

                // The computed carbonation column repeats the member-wide average on every row,
                // except under PE_CarbAvgSeparate, where each area shows its own value.
                if (part.PartEva == PartEvaluation.PE_CarbAvgSeparate)
                    str = area.GetAveCarb();
                else
                    str = part.GetAveCarb();
                DrawText(g, new Rectangle(x2 + 2 * basicHeight, y, basicHeight * 2, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x2 + 2 * basicHeight, y, basicHeight * 2, rowHeight));

                // Angle-corrected mean is AveVal + AngleModifyVal: 35.2 with −1.3 gives 33.9.
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x4, y, basicHeight * 2, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x4, y, basicHeight * 2, rowHeight));

                // Adding SideModifyVal gives the face-corrected mean: 33.9 with 0.5 gives 34.4.
                // Like the two columns before it, the cell shows "--" when the sum is 0.01 or
                // less, so an area with no readings is dashed in all three.
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x32, y, basicHeight * 2, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x32, y, basicHeight * 2, rowHeight));

                // Non-positive strength prints "--". A value exactly equal to one of the two
                // Configuration mask constants is replaced by the member's csMinStrength or
                // csMaxStrength text. Any other value prints with one decimal.
                if (area.AreaStrength <= 0.0)
                    str = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = area.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(x3, y, basicHeight * 2, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x3, y, basicHeight * 2, rowHeight));

                // The same rule applies to AreaStrengthHS, which fills the corrected sub-column
                // headed above.
                if (area.AreaStrengthHS <= 0.0)
                    str = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = area.AreaStrengthHS.ToString("N1");

                DrawText(g, new Rectangle(x3 + basicHeight * 2, y, right - x3 - 2 * basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(borderPen, new Rectangle(x3 + basicHeight * 2, y, right - x3 - 2 * basicHeight, rowHeight));

                // Moves to the next area and stops once the member's last area is printed; the
                // remaining rows of the page stay blank.
                area_offset++;
                y += rowHeight;
                if (area_offset >= part.AreaCount)
                {
                    break;
                }
            }

            // Advanced once per call after the data rows, so the next call's area_offset starts at
            // the next group of ten.
            _pageInPartOffSet++;

            // The footer starts at the fixed data bottom. It has a three-row left block (face,
            // angle, pour date), a three-row middle block (design class, conveying, test date), a
            // four-row instrument block from x1 + basicHeight and a five-row remarks block from
            // x32 + basicHeight.
            y = areaDataBottom;
            DrawText(g, new Rectangle(x, y, x0 - x, rowHeight), normalFont, fontBrush, "测量浇筑面", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x, y, x0 - x, rowHeight));
            // The face cell shows test-side string 1 followed by strings 2 and 3 in parentheses,
            // joined by "、"; the angle row uses string 0.
            str = part.GetTestSideString(1);
            str += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x0, y, 5 * basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0, y, 5 * basicHeight, rowHeight));

            DrawText(g, new Rectangle(x, y + rowHeight, x0 - x, rowHeight), normalFont, fontBrush, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x, y + rowHeight, x0 - x, rowHeight));
            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x0, y + rowHeight, 5 * basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0, y + rowHeight, 5 * basicHeight, rowHeight));

            DrawText(g, new Rectangle(x, y + 2 * rowHeight, x0 - x, rowHeight), normalFont, fontBrush, "施工日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x, y + 2 * rowHeight, x0 - x, rowHeight));
            DateTime time = DateTime.Now;
            // A missing pour time prints "--"; otherwise the date is written as year, month and
            // day without leading zeros.
            if (part.PourTime == null)
            {
                str = "--";
            }
            else
            {
                time = (DateTime)part.PourTime;
                str = time.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x0, y + 2 * rowHeight, 5 * basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0, y + 2 * rowHeight, 5 * basicHeight, rowHeight));

            DrawText(g, new Rectangle(x0 + 5 * basicHeight, y, 4 * basicHeight, rowHeight), normalFont, fontBrush, "砼设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0 + 5 * basicHeight, y, 4 * basicHeight, rowHeight));
            // An undefined design class prints a backslash; any other class prints its enum name.
            if (part.DesignClass == DesignClass.NONEFINED)
                str = "\\";
            else
                str = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x0 + 9 * basicHeight, y, 8 * basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0 + 9 * basicHeight, y, 8 * basicHeight, rowHeight));

            DrawText(g, new Rectangle(x0 + 5 * basicHeight, y + rowHeight, 4 * basicHeight, rowHeight), normalFont, fontBrush, "混凝土输送方式", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0 + 5 * basicHeight, y + rowHeight, 4 * basicHeight, rowHeight));
            if (part.IsPump)
                str = "泵送";
            else
                str = "非泵送";
            DrawText(g, new Rectangle(x0 + 9 * basicHeight, y + rowHeight, 8 * basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0 + 9 * basicHeight, y + rowHeight, 8 * basicHeight, rowHeight));

            DrawText(g, new Rectangle(x0 + 5 * basicHeight, y + 2 * rowHeight, 4 * basicHeight, rowHeight), normalFont, fontBrush, "检测日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0 + 5 * basicHeight, y + 2 * rowHeight, 4 * basicHeight, rowHeight));
            if (part.TestTime == null)
            {
                str = "--";
            }
            else
            {
                time = (DateTime)part.TestTime;
                str = time.ToString("yyyy年M月d日");
                // The concrete age in days is appended only when Days is positive.
                if (part.Days > 0)
                    str += string.Format("(龄期:{0}天)", part.Days);
            }
            DrawText(g, new Rectangle(x0 + 9 * basicHeight, y + 2 * rowHeight, 8 * basicHeight, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x0 + 9 * basicHeight, y + 2 * rowHeight, 8 * basicHeight, rowHeight));
            // The instrument label spans four rows. Each field name cell is two cells plus 10 wide
            // and each value cell is five cells minus 10, so every pair totals seven cells.
            DrawText(g, new Rectangle(x1 + basicHeight, y, basicHeight, 4 * rowHeight), normalFont, fontBrush, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + basicHeight, y, basicHeight, 4 * rowHeight));
            DrawText(g, new Rectangle(x1 + 2 * basicHeight, y, 2 * basicHeight + 10, rowHeight), normalFont, fontBrush, "型　　号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 2 * basicHeight, y, 2 * basicHeight + 10, rowHeight));
            str = part.GetStrings((int)TestString.CMachine);
            DrawText(g, new Rectangle(x1 + 4 * basicHeight + 10, y, 5 * basicHeight - 10, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 4 * basicHeight + 10, y, 5 * basicHeight - 10, rowHeight));

            DrawText(g, new Rectangle(x1 + 2 * basicHeight, y + rowHeight, 2 * basicHeight + 10, rowHeight), normalFont, fontBrush, "编　　号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 2 * basicHeight, y + rowHeight, 2 * basicHeight + 10, rowHeight));
            str = part.GetStrings((int)TestString.CMachineCode);
            DrawText(g, new Rectangle(x1 + 4 * basicHeight + 10, y + rowHeight, 5 * basicHeight - 10, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 4 * basicHeight + 10, y + rowHeight, 5 * basicHeight - 10, rowHeight));

            DrawText(g, new Rectangle(x1 + 2 * basicHeight, y + 2 * rowHeight, 2 * basicHeight + 10, rowHeight), normalFont, fontBrush, "检定证号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 2 * basicHeight, y + 2 * rowHeight, 2 * basicHeight + 10, rowHeight));
            str = part.GetStrings((int)TestString.CValidNumber);
            DrawText(g, new Rectangle(x1 + 4 * basicHeight + 10, y + 2 * rowHeight, 5 * basicHeight - 10, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 4 * basicHeight + 10, y + 2 * rowHeight, 5 * basicHeight - 10, rowHeight));

            DrawText(g, new Rectangle(x1 + 2 * basicHeight, y + 3 * rowHeight, 2 * basicHeight + 10, rowHeight), normalFont, fontBrush, "生产厂家", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 2 * basicHeight, y + 3 * rowHeight, 2 * basicHeight + 10, rowHeight));
            str = part.GetStrings((int)TestString.CMachineFactory);
            DrawText(g, new Rectangle(x1 + 4 * basicHeight + 10, y + 3 * rowHeight, 5 * basicHeight - 10, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x1 + 4 * basicHeight + 10, y + 3 * rowHeight, 5 * basicHeight - 10, rowHeight));

            // The remarks block spans five rows down to the standard row and reaches the right
            // margin; its text is left-aligned.
            DrawText(g, new Rectangle(x32 + basicHeight, y, basicHeight, 5 * rowHeight), normalFont, fontBrush, "备\n\n注", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x32 + basicHeight, y, basicHeight, 5 * rowHeight));
            str = part.GetStrings((int)TestString.CReserve);
            DrawText(g, new Rectangle(x32 + 2 * basicHeight, y, right - x32 - 2 * basicHeight, 5 * rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(borderPen, new Rectangle(x32 + 2 * basicHeight, y, right - x32 - 2 * basicHeight, 5 * rowHeight));

            // Skips to the fourth footer row. The strength cell ends at x1 + basicHeight, where
            // the four-row instrument block begins.
            y += 3 * rowHeight;
            DrawText(g, new Rectangle(x, y, x0 - x, rowHeight), normalFont, fontBrush, "强度(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x, y, x0 - x, rowHeight));
            str = part.PartConclusion;
            DrawText(g, new Rectangle(x0, y, x1 + basicHeight - x0, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(borderPen, new Rectangle(x0, y, x1 + basicHeight - x0, rowHeight));

            // The fifth footer row lies below the instrument block, so the standard cell can
            // extend to x32 + basicHeight, the left edge of the remarks block.
            y += rowHeight;
            DrawText(g, new Rectangle(x, y, x0 - x, rowHeight), normalFont, fontBrush, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(borderPen, new Rectangle(x, y, x0 - x, rowHeight));
            // The standard text is spec name 0 followed by the name of the conversion curve chosen
            // by part.CalMode.
            str = prj.GetSpecName(0);
            str += ", 测区强度换算采用";
            str += prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(x0, y, x32 + basicHeight - x0, rowHeight), normalFont, fontBrush, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(borderPen, new Rectangle(x0, y, x32 + basicHeight - x0, rowHeight));

            // The signature row sits below the frame, and its labels are always printed. Names
            // print as text when CPersonName is set; otherwise signature images print when
            // CPersonImage is set. Text wins if both are set, and the spaces stay blank if neither
            // is.
            y += rowHeight;
            DrawText(g, new Rectangle(x + basicHeight, y, 3 * basicHeight, rowHeight), normalFont, fontBrush, "检测:", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x0 + 7 * basicHeight, y, 4 * basicHeight, rowHeight), normalFont, fontBrush, "记录:", PartPrintFormat.Alignment.Left);
            int signX = x + basicHeight + 40;
            int signX2 = x0 + 7 * basicHeight + 40;
            if (GetSetting((int)PrintSetting.CPersonName))
            {
                DrawText(g, new Rectangle(signX, y, 3 * basicHeight, rowHeight), normalFont, fontBrush, part.GetPersons((int)PersonRole.CTester), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(signX2, y, 3 * basicHeight, rowHeight), normalFont, fontBrush, part.GetPersons((int)PersonRole.CReporter), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting((int)PrintSetting.CPersonImage))
            {
                PrintImage(g, signX, y, part.GetPersonPath((int)PersonRole.CTester));
                PrintImage(g, signX2, y, part.GetPersonPath((int)PersonRole.CReporter));
            }

            }
            finally
            {
                // Releases the fonts, brush, pen and string format created at the start of this
                // call; every call creates a new set.
                titleFont.Dispose();
                normalFont.Dispose();
                tableHeadFont.Dispose();
                fontBrush.Dispose();
                borderPen.Dispose();
                stringFormat.Dispose();
            }
        }
    };
}
