/*
 * Draws one landscape page of a rebound-hammer strength record for a single component on each call
 * to Print, covering up to ten test areas. The printing loop raises Print once per page. Each call
 * works out which slice of the component's areas belongs on the current page from
 * PageInPartOffSet, and sets HasMorePages so the loop asks for the next page. After the area rows
 * it advances the per-part page counter. The counters set in the constructor are shared state
 * across calls, so a new part or print job has to start from reset counters.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataModule;
using Newtonsoft.Json;

namespace PrintModule
{
    [Serializable]
    public class PartPrintH06 : PartPrintFormat
    {
        /// <summary>
        /// Sets the landscape orientation and a ten-area page size, and starts the paging counters
        /// that Print reads and advances on every page.
        /// </summary>
        public PartPrintH06()
        {
            _name = "横向06-浙江台州玉环";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n其他说明：“传感器编号”关联“碳化测尺”";
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Lays out every element with absolute coordinates from the page's margin bounds, moving
        /// down a running y value (num7) one block at a time. Page state comes in through
        /// PageInPartOffSet and goes out through HasMorePages.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            var left = e.MarginBounds.Left;
            var num = e.MarginBounds.Top;
            var right = e.MarginBounds.Right;
            // Row height is 25, title row height is 30 and one rebound-value column is 28 wide;
            // all later cell positions are built from these three values and the margin width.
            var num2 = 25;
            var num3 = 30;
            var num4 = 28;
            var num5 = right - left;
            var graphics = e.Graphics;
            var font = new Font("宋体", 16f, FontStyle.Bold);
            var font2 = new Font("宋体", 11f);
            var font3 = new Font("宋体", 12f, FontStyle.Bold);
            Brush black = new SolidBrush(Color.Black);
            var pen = new Pen(black);
            var stringFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.LineLimit
            };
            var num6 = left;
            var num7 = num;
            // This is the index of the first area printed on this page; for example, on the second
            // page of a part (offset 1) with ten areas per page, rows start at area index 10.
            var num8 = _pageInPartOffSet * AreaCountOfPage;
            // The last page offset is (AreaCount - 1) / AreaCountOfPage, so more pages follow only
            // while the current offset is below it; with 25 areas that is 24 / 10 = 2, so offsets
            // 0 and 1 report more pages and offset 2 does not.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // This is the number of pages the part needs; 25 areas give 24 / 10 + 1 = 3. With zero
            // areas, C# integer division truncates -1 / 10 to 0, so the result is still one page.
            var num10 = (part.AreaCount - 1) / AreaCountOfPage + 1;
            string text;
            // The page label is printed only when TableSets[1] is set and either the part spans
            // several pages or TableSets[0] is not set. PageOffSet advances only when the label is
            // drawn.
            if ((num10 > 1 || !TableSets[0]) && TableSets[1])
            {
                var s = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                // The label sits 40 units above the top margin, right-aligned in a 300-wide box at
                // the right edge.
                DrawText(graphics, new Rectangle(right - 300, num7 - 40, 300, num2), font2, black, s,
                    Alignment.Right);
                PageOffSet++;
            }

            // The unit name and sheet title each take a 30-high row across the full width,
            // followed by a 30-unit gap before the client rows.
            DrawText(graphics, new Rectangle(num6, num7, num5, num3), font3, black, BaseUnitTable.Field_Name,
                Alignment.Center);
            num7 += num3;
            DrawText(graphics, new Rectangle(num6, num7, num5, num3), font, black,
                "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            num7 += num3;
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;
            num7 += 30;
            DrawText(graphics, new Rectangle(num6, num7, num5, num2), font2, black,
                "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            // The entrust number and component name share rows with the client and project names
            // and are drawn 250 units in from the right edge.
            DrawText(graphics, new Rectangle(right - 250, num7, 300, num2), font2, black,
                "委托编号:" + prj.GetBasicString(2), Alignment.Left);
            num7 += num2;
            DrawText(graphics, new Rectangle(num6, num7, num5, num2), font2, black, "工程名称:" + prj.PrjName,
                Alignment.Left);
            DrawText(graphics, new Rectangle(right - 250, num7, 300, num2), font2, black,
                "构件名称:" + part.PartName, Alignment.Left);
            num7 += num2;
            // The outer frame is (10 + 2) rows of 25, which is two header rows plus one row per
            // possible area. Its full height is drawn even when fewer areas remain, so partial
            // pages still show empty rows.
            graphics.DrawRectangle(pen, new Rectangle(num6, num7, num5, (_areaCountOfPage + 2) * num2));
            // Column x positions measured from the left margin, with a column width of 28: ID
            // block 0-100 (component 0-50, area 50-100), sixteen readings 100-548, Rm 548-604,
            // carbonation 604-716, angle-corrected 716-772, pour-face-corrected 772-828, and
            // strength from 828 to the right margin.
            var num11 = num6 + 100;
            var num12 = num6 + 50;
            var num13 = num11 + num4 * 16;
            var num14 = num13 + num4 * 2;
            var num15 = num14 + num4 * 4;
            var num16 = num15 + num4 * 2;
            var num17 = num16 + num4 * 2;
            DrawText(graphics, new Rectangle(num6, num7, 100, num2), font2, black, "编  号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num6, num7, 100, num2));
            DrawText(graphics, new Rectangle(num11, num7, num4 * 16, num2), font2, black,
                "回           弹           值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11, num7, num4 * 16, num2));
            // Rm, the angle-corrected value and the pour-face-corrected value span both header
            // rows. The carbonation and strength headers each split into two sub-columns on the
            // second row.
            DrawText(graphics, new Rectangle(num13, num7, num4 * 2, 2 * num2), font2, black, "Rm", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, num7, num4 * 2, 2 * num2));
            DrawText(graphics, new Rectangle(num14, num7, num4 * 4, num2), font2, black, "碳化深度(mm)",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num14, num7, num4 * 4, num2));
            DrawText(graphics, new Rectangle(num14, num7 + num2, num4 * 2, num2), font2, black, "测值",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num14, num7 + num2, num4 * 2, num2));
            DrawText(graphics, new Rectangle(num14 + 2 * num4, num7 + num2, num4 * 2, num2), font2, black, "计算",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num14 + 2 * num4, num7 + num2, num4 * 2, num2));
            DrawText(graphics, new Rectangle(num15, num7, num4 * 2, 2 * num2), font2, black, "角  度\n修正后",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num15, num7, num4 * 2, 2 * num2));
            DrawText(graphics, new Rectangle(num16, num7, num4 * 2, 2 * num2), font2, black, "浇筑面\n修正后",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16, num7, num4 * 2, 2 * num2));
            DrawText(graphics, new Rectangle(num17, num7, right - num17, num2), font2, black, "测区强度值(MPa)",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num17, num7, right - num17, num2));
            DrawText(graphics, new Rectangle(num17, num7 + num2, num4 * 2, num2), font2, black, "换算值",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num17, num7 + num2, num4 * 2, num2));
            // The last column is headed as the pumping-corrected value only when the project
            // allows pumping correction and the part's XinModify is not positive; otherwise it is
            // headed as the comparison-corrected value.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0.0)
            {
                DrawText(graphics, new Rectangle(num17 + 2 * num4, num7 + num2, right - num17 - 2 * num4, num2),
                    font2, black, "泵送修正后", Alignment.Center);
            }
            else
            {
                DrawText(graphics, new Rectangle(num17 + 2 * num4, num7 + num2, right - num17 - 2 * num4, num2),
                    font2, black, "比对修正后", Alignment.Center);
            }

            graphics.DrawRectangle(pen, new Rectangle(num17 + 2 * num4, num7 + num2, right - num17 - 2 * num4, num2));
            num7 += num2;
            DrawText(graphics, new Rectangle(num6, num7, 50, num2), font2, black, "构件", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num6, num7, 50, num2));
            // This vertical line divides the component column from the area-number column down
            // through the second header row and all ten area rows, because the component cell
            // below is drawn without its own box.
            graphics.DrawLine(pen, new Point(num6 + 50, num7),
                new Point(num6 + 50, num7 + (_areaCountOfPage + 1) * num2));
            DrawText(graphics, new Rectangle(num12, num7, 50, num2), font2, black, "测区", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num12, num7, 50, num2));
            for (var i = 0; i < 16; i++)
            {
                // The second header row numbers the sixteen reading columns from 1 to 16.
                text = string.Format("{0}", i + 1);
                DrawText(graphics, new Rectangle(num11 + i * num4, num7, num4, num2), font2, black, text,
                    Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num11 + i * num4, num7, num4, num2));
            }

            num7 += num2;
            // The component ID is centred in one tall cell spanning all ten area rows. The outer
            // frame and the divider line above bound it.
            DrawText(graphics, new Rectangle(num6, num7, 50, _areaCountOfPage * num2), font2, black, part.PartID,
                Alignment.Center);
            // The bottom of the area grid is saved here so the footer always starts at the same
            // height, even when the loop below stops early on the part's last areas.
            var num18 = num7 + _areaCountOfPage * num2;
            // Each pass prints one area row, numbered one-based from the running area index, and
            // then moves down one row.
            for (var j = 0; j < _areaCountOfPage; j++)
            {
                text = string.Format("{0}", num8 + 1);
                DrawText(graphics, new Rectangle(num12, num7, 50, num2), font2, black, text, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num12, num7, 50, num2));
                // The new CAreaData is replaced at once by the area fetched from the part at the
                // current index.
                var areaData = new CAreaData();
                areaData = part.GetArea(num8);
                for (var k = 0; k < 16; k++)
                {
                    // A negative reading prints as "--", so unfilled reading slots show as blank
                    // dashes rather than numbers.
                    if (areaData.GetRebondDataAt(k) < 0)
                    {
                        text = "--";
                    }
                    else
                    {
                        var num19 = areaData.GetRebondDataAt(k);
                        text = num19.ToString();
                    }

                    DrawText(graphics, new Rectangle(num11 + k * num4, num7, num4, num2), font2, black, text,
                        Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(num11 + k * num4, num7, num4, num2));
                }

                // An average at or below 0.01 counts as not measured and prints "--"; other values
                // are shown to one decimal place.
                if (areaData.AveVal <= 0.01)
                {
                    text = "--";
                }
                else
                {
                    text = areaData.AveVal.ToString("N1");
                }

                DrawText(graphics, new Rectangle(num13, num7, num4 * 2, num2), font2, black, text, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num13, num7, num4 * 2, num2));
                // The measured carbonation column always shows the area's own value. The
                // calculated column uses the area value only under ST830 evaluation, otherwise the
                // part-level value, so that value repeats on every row.
                text = areaData.GetAveCarb();
                DrawText(graphics, new Rectangle(num14, num7, num4 * 2, num2), font2, black, text, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num14, num7, num4 * 2, num2));
                if (part.PartEva == PartEvaluation.ST830)
                {
                    text = areaData.GetAveCarb();
                }
                else
                {
                    text = part.GetAveCarb();
                }

                DrawText(graphics, new Rectangle(num14 + 2 * num4, num7, num4 * 2, num2), font2, black, text,
                    Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num14 + 2 * num4, num7, num4 * 2, num2));
                // The corrected columns add up cumulatively; for example, an average of 35.2 with
                // an angle correction of -1.4 prints 33.8, and a pour-face correction of +0.5 then
                // prints 34.3. Any sum at or below 0.01 prints "--".
                if (areaData.AveVal + areaData.AngleModifyVal <= 0.01)
                {
                    text = "--";
                }
                else
                {
                    text = (areaData.AveVal + areaData.AngleModifyVal).ToString("N1");
                }

                DrawText(graphics, new Rectangle(num15, num7, num4 * 2, num2), font2, black, text, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num15, num7, num4 * 2, num2));
                if (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal <= 0.01)
                {
                    text = "--";
                }
                else
                {
                    text = (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal).ToString("N1");
                }

                DrawText(graphics, new Rectangle(num16, num7, num4 * 2, num2), font2, black, text, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num16, num7, num4 * 2, num2));
                // Strength values of zero or below print "--". A value exactly equal to one of the
                // configured min or max mask values prints the part's matching out-of-range text
                // instead of a number.
                if (areaData.AreaStrength <= 0.0)
                {
                    text = "--";
                }
                else if (areaData.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    text = part.csMinStrength;
                }
                else if (areaData.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    text = part.csMaxStrength;
                }
                else
                {
                    text = areaData.AreaStrength.ToString("N1");
                }

                DrawText(graphics, new Rectangle(num17, num7, num4 * 2, num2), font2, black, text, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num17, num7, num4 * 2, num2));
                // The last column follows the same rules as the converted strength, using the
                // area's HS strength value.
                if (areaData.AreaStrengthHS <= 0.0)
                {
                    text = "--";
                }
                else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                {
                    text = part.csMinStrength;
                }
                else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                {
                    text = part.csMaxStrength;
                }
                else
                {
                    text = areaData.AreaStrengthHS.ToString("N1");
                }

                DrawText(graphics, new Rectangle(num17 + 2 * num4, num7, right - num17 - 2 * num4, num2), font2,
                    black, text, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num17 + 2 * num4, num7, right - num17 - 2 * num4, num2));
                num8++;
                num7 += num2;
                // The loop stops once every area of the part has been printed, leaving the
                // remaining framed rows on the last page empty.
                if (num8 >= part.AreaCount)
                {
                    break;
                }
            }

            // The page-in-part counter advances only after the rows are drawn, so the next call
            // computes its starting area and HasMorePages for the following slice.
            _pageInPartOffSet++;
            // The footer starts at the saved grid bottom rather than the current row, which may
            // sit higher after an early break.
            num7 = num18;
            // The left footer block is three rows: a label in the 100-wide ID column, with a value
            // spanning five reading columns.
            DrawText(graphics, new Rectangle(num6, num7, num11 - num6, num2), font2, black, "测量浇筑面",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num6, num7, num11 - num6, num2));
            text = part.GetTestSideString(1);
            // Test side strings 2 and 3 are shown in parentheses after test side string 1; test
            // side string 0 fills the test-angle row.
            text += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(graphics, new Rectangle(num11, num7, 5 * num4, num2), font2, black, text, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11, num7, 5 * num4, num2));
            DrawText(graphics, new Rectangle(num6, num7 + num2, num11 - num6, num2), font2, black, "测试角度",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num6, num7 + num2, num11 - num6, num2));
            text = part.GetTestSideString(0);
            DrawText(graphics, new Rectangle(num11, num7 + num2, 5 * num4, num2), font2, black, text, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11, num7 + num2, 5 * num4, num2));
            DrawText(graphics, new Rectangle(num6, num7 + 2 * num2, num11 - num6, num2), font2, black, "泵送混凝土",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num6, num7 + 2 * num2, num11 - num6, num2));
            if (part.IsPump)
            {
                text = "泵送";
            }
            else
            {
                text = "非泵送";
            }

            DrawText(graphics, new Rectangle(num11, num7 + 2 * num2, 5 * num4, num2), font2, black, text,
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11, num7 + 2 * num2, 5 * num4, num2));
            // The middle footer block starts five reading columns in, with a four-column label and
            // a six-column value. It ends at num11 + 15 * num4, which is where the one-column
            // vertical rebound-hammer label begins.
            DrawText(graphics, new Rectangle(num11 + 5 * num4, num7, 4 * num4, num2), font2, black, "砼设计等级",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11 + 5 * num4, num7, 4 * num4, num2));
            // A design class of 0 prints a backslash instead of a number.
            if (part.DesignClass == 0)
            {
                text = @"\";
            }
            else
            {
                text = part.DesignClass.ToString();
            }

            DrawText(graphics, new Rectangle(num11 + 9 * num4, num7, 6 * num4, num2), font2, black, text,
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11 + 9 * num4, num7, 6 * num4, num2));
            DrawText(graphics, new Rectangle(num11 + 5 * num4, num7 + num2, 4 * num4, num2), font2, black, "最大碳化深度",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11 + 5 * num4, num7 + num2, 4 * num4, num2));
            // A maximum carbonation depth at or below 0.1 prints "--". The millimetre unit is
            // appended in both cases.
            if (part.CarbMax <= 0.1)
            {
                text = "--";
            }
            else
            {
                text = part.CarbMax.ToString("N1");
            }

            text += " (mm)";
            DrawText(graphics, new Rectangle(num11 + 9 * num4, num7 + num2, 6 * num4, num2), font2, black, text,
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11 + 9 * num4, num7 + num2, 6 * num4, num2));
            DrawText(graphics, new Rectangle(num11 + 5 * num4, num7 + 2 * num2, 4 * num4, num2), font2, black,
                "测区强度换算", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11 + 5 * num4, num7 + 2 * num2, 4 * num4, num2));
            // The curve name comes from the project for the part's CalMode.
            text = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(graphics, new Rectangle(num11 + 9 * num4, num7 + 2 * num2, 6 * num4, num2), font2, black, text,
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num11 + 9 * num4, num7 + 2 * num2, 6 * num4, num2));
            // The rebound-hammer label stands vertically in one column spanning all three footer
            // rows. Its instrument fields fill the Rm and carbonation columns: a three-column
            // label and a five-column value.
            DrawText(graphics, new Rectangle(num13 - num4, num7, num4, 3 * num2), font2, black, "回\n弹\n仪",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 - num4, num7, num4, 3 * num2));
            DrawText(graphics, new Rectangle(num13, num7, 3 * num4, num2), font2, black, "型\u3000\u3000号",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, num7, 3 * num4, num2));
            // Part strings 11, 10 and 16 fill the model, host number and calibration value rows in
            // that order.
            text = part.GetStrings(11);
            DrawText(graphics, new Rectangle(num13 + 3 * num4, num7, 5 * num4, num2), font2, black, text,
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + 3 * num4, num7, 5 * num4, num2));
            DrawText(graphics, new Rectangle(num13, num7 + num2, 3 * num4, num2), font2, black, "主机编号",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, num7 + num2, 3 * num4, num2));
            text = part.GetStrings(10);
            DrawText(graphics, new Rectangle(num13 + 3 * num4, num7 + num2, 5 * num4, num2), font2, black, text,
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + 3 * num4, num7 + num2, 5 * num4, num2));
            DrawText(graphics, new Rectangle(num13, num7 + 2 * num2, 3 * num4, num2), font2, black, "率 定 值",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, num7 + 2 * num2, 3 * num4, num2));
            text = part.GetStrings(16);
            DrawText(graphics, new Rectangle(num13 + 3 * num4, num7 + 2 * num2, 5 * num4, num2), font2, black, text,
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + 3 * num4, num7 + 2 * num2, 5 * num4, num2));
            // The verification certificate number takes two rows from the pour-face column to the
            // right margin. The entrust number repeats in the third row beneath it.
            DrawText(graphics, new Rectangle(num16, num7, 3 * num4, 2 * num2), font2, black, "检定证号",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16, num7, 3 * num4, 2 * num2));
            text = part.GetStrings(19);
            DrawText(graphics, new Rectangle(num16 + 3 * num4, num7, right - num16 - 3 * num4, 2 * num2), font2, black,
                text, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16 + 3 * num4, num7, right - num16 - 3 * num4, 2 * num2));
            DrawText(graphics, new Rectangle(num16, num7 + 2 * num2, 3 * num4, num2), font2, black, "委托单编号",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16, num7 + 2 * num2, 3 * num4, num2));
            text = prj.GetBasicString(2);
            DrawText(graphics, new Rectangle(num16 + 3 * num4, num7 + 2 * num2, right - num16 - 3 * num4, num2), font2,
                black, text, Alignment.Center);
            graphics.DrawRectangle(pen,
                new Rectangle(num16 + 3 * num4, num7 + 2 * num2, right - num16 - 3 * num4, num2));
            // The conclusion and standard rows fall below the three-row footer block, from the ID
            // column's edge to the pour-face column. Remarks fill a two-row cell on the right
            // beside both.
            num7 += 3 * num2;
            DrawText(graphics, new Rectangle(num6, num7, num11 - num6, num2), font2, black, "强度(MPa)",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num6, num7, num11 - num6, num2));
            // The part conclusion is left-aligned, so longer text begins at the cell's left edge.
            text = part.PartConclusion;
            DrawText(graphics, new Rectangle(num11, num7, num16 - num11, num2), font2, black, text, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num11, num7, num16 - num11, num2));
            DrawText(graphics, new Rectangle(num16, num7, num4, 2 * num2), font2, black, "备\n注", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16, num7, num4, 2 * num2));
            text = part.GetStrings(1);
            DrawText(graphics, new Rectangle(num16 + num4, num7, right - num16 - num4, 2 * num2), font2, black, text,
                Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num16 + num4, num7, right - num16 - num4, 2 * num2));
            num7 += num2;
            DrawText(graphics, new Rectangle(num6, num7, num11 - num6, num2), font2, black, "执行标准",
                Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num6, num7, num11 - num6, num2));
            text = prj.GetSpecName(0);
            DrawText(graphics, new Rectangle(num11, num7, num16 - num11, num2), font2, black, text, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num11, num7, num16 - num11, num2));
            // The signature row has no frame. GetSetting(2) and GetSetting(3) decide whether the
            // review and approval slots appear at all.
            num7 += num2;
            DrawText(graphics, new Rectangle(num6 + num4, num7, 3 * num4, num2), font2, black, "检测:",
                Alignment.Left);
            if (GetSetting(2))
            {
                DrawText(graphics, new Rectangle(num6 + 6 * num4, num7, 3 * num4, num2), font2, black, "复核:",
                    Alignment.Left);
            }

            if (GetSetting(3))
            {
                DrawText(graphics, new Rectangle(num6 + 11 * num4, num7, 3 * num4, num2), font2, black, "审核:",
                    Alignment.Left);
            }

            // Names or images are placed 40 units right of each label's start, so they sit just
            // after the label text.
            var num20 = num6 + num4 + 40;
            var num21 = num6 + 6 * num4 + 40;
            var num22 = num6 + 11 * num4 + 40;
            // GetSetting(4) prints staff names as text. Failing that, GetSetting(5) prints
            // signature images from the part's stored paths. With neither set, the slots stay
            // blank.
            if (GetSetting(4))
            {
                DrawText(graphics, new Rectangle(num20, num7, 3 * num4, num2), font2, black, part.GetPersons(0),
                    Alignment.Left);
                if (GetSetting(2))
                {
                    DrawText(graphics, new Rectangle(num21, num7, 3 * num4, num2), font2, black, part.GetPersons(1),
                        Alignment.Left);
                }

                if (GetSetting(3))
                {
                    DrawText(graphics, new Rectangle(num22, num7, 3 * num4, num2), font2, black, part.GetPersons(2),
                        Alignment.Left);
                }
            }
            else if (GetSetting(5))
            {
                PrintImage(graphics, num20, num7, part.GetPersonPath(0));
                if (GetSetting(2))
                {
                    PrintImage(graphics, num21, num7, part.GetPersonPath(1));
                }

                if (GetSetting(3))
                {
                    PrintImage(graphics, num22, num7, part.GetPersonPath(2));
                }
            }

            // DateTime.Now is only an initial value; it is replaced before use whenever a pour or
            // test date exists, and a missing date prints "----".
            var dateTime = DateTime.Now;
            text = "浇筑日期:";
            if (part.PourTime == null)
            {
                text += "----";
            }
            else
            {
                dateTime = (DateTime)part.PourTime;
                text += dateTime.ToString("yyyy年M月d日");
            }

            // The pour and test dates are drawn on the signature row at thirteen and twenty
            // reading columns past the ID block.
            DrawText(graphics, new Rectangle(num11 + 13 * num4, num7, 3 * num4, num2), font2, black, text,
                Alignment.Left);
            text = "检测日期:";
            if (part.TestTime == null)
            {
                text += "----";
            }
            else
            {
                dateTime = (DateTime)part.TestTime;
                text += dateTime.ToString("yyyy年M月d日");
                // The age in days is appended only when Days is positive, separated by an
                // ideographic space.
                if (part.Days > 0)
                {
                    text += string.Format("\u3000(龄期:{0}天)", part.Days);
                }
            }

            DrawText(graphics, new Rectangle(num11 + 20 * num4, num7, 3 * num4, num2), font2, black, text,
                Alignment.Left);
            // The fonts and string format created at the top of Print are disposed before
            // returning.
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            pen.Dispose();
            black.Dispose();
            stringFormat.Dispose();
        }
    }
}
