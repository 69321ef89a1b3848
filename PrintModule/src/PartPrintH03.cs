/*
 * Draws one landscape page of a rebound-hammer record sheet for a single concrete member, with up
 * to ten test areas per page. Each call to Print draws the page header, the table of areas for the
 * current page, and a footer with test conditions, instrument details, remarks, the conclusion and
 * signatures. Paging uses counters kept in the base class: PageInPartOffSet picks which slice of
 * the member's areas is drawn, and PageOffSet numbers the pages of the whole run. The caller is
 * expected to call Print again for as long as it sets e.HasMorePages to true.
 */
namespace PrintModule
{
    using DataModule;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    [Serializable]
    public class PartPrintH03 : PartPrintFormat
    {
        /// <summary>
        /// Sets up a landscape layout that holds ten areas per page and starts the paging counters;
        /// Print reads and advances these counters on every call.
        /// </summary>
        public PartPrintH03()
        {
            this._name = "横向03-广东中山";
            this._note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n";
            this._isTransversePrint = true;
            this._areaCountOfPage = 10;
            base.PageOffSet = 1;
            base.TotalPageCount = 1;
            base.PageInPartOffSet = 0;
        }

        /// <summary>
        /// Lays out every cell from the margin bounds using fixed pixel units, then fills the rows
        /// from part.GetArea starting at index PageInPartOffSet * AreaCountOfPage, so each call
        /// consumes one page's worth of areas.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int num = e.MarginBounds.Left;
            int num2 = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Row height for every table cell; the title rows use num5 and the column grid is
            // built from multiples of width.
            int height = 0x19;
            int num5 = 30;
            int width = 0x1c;
            int num7 = right - num;
            Graphics graphics = e.Graphics;
            Font font = new Font("宋体", 16f, FontStyle.Bold);
            Font font2 = new Font("宋体", 11f);
            Font font3 = new Font("宋体", 12f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.LineLimit
            };
            int num8 = num;
            int y = num2;
            // Index of the first area on this page. For example, on the third page of a member
            // (offset 2) with ten areas per page, drawing starts at area index 20.
            int num10 = base._pageInPartOffSet * this.AreaCountOfPage;
            // Asks for another page while areas remain past this one. With 23 areas, (23 - 1) / 10
            // = 2, so offsets 0 and 1 return true and offset 2 returns false, giving three pages.
            // With zero areas, integer division truncates (-1 / 10) to 0, so a single page is
            // printed.
            if (base.PageInPartOffSet < ((part.AreaCount - 1) / this.AreaCountOfPage))
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Number of pages this member needs, using the same rounding as the test above; for 23
            // areas this is 3.
            int num12 = ((part.AreaCount - 1) / this.AreaCountOfPage) + 1;
            // A page number is printed only when TableSets[1] is on, and only when the member
            // spans several pages or TableSets[0] is off. A single-page member with TableSets[0]
            // on therefore gets no page number.
            if (((num12 > 1) || !base.TableSets[0]) && base.TableSets[1])
            {
                // Shows PageOffSet + 1 as the current page, then advances PageOffSet so the next
                // call numbers the next page. TotalPageCount is only displayed here, never
                // computed.
                string text = string.Format("第{0}页/共{1}页", base.PageOffSet + 1, base.TotalPageCount);
                base.DrawText(graphics, new Rectangle(right - 300, y - 40, 300, height), font2, brush, text, PartPrintFormat.Alignment.Right);
                base.PageOffSet++;
            }
            base.DrawText(graphics, new Rectangle(num8, y, num7, num5), font3, brush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            y += num5;
            base.DrawText(graphics, new Rectangle(num8, y, num7, num5), font, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", PartPrintFormat.Alignment.Center);
            y += num5;
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            y += 30;
            base.DrawText(graphics, new Rectangle(num8, y, num7, height), font2, brush, "委托单位:" + prj.GetBasicString(1), PartPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(right - 250, y, 300, height), font2, brush, "委托编号:" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            y += height;
            base.DrawText(graphics, new Rectangle(num8, y, num7, height), font2, brush, "工程名称:" + prj.PrjName, PartPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(right - 250, y, 300, height), font2, brush, "构件名称:" + part.PartName, PartPrintFormat.Alignment.Left);
            y += height;
            // The outer frame covers two header rows plus one row per area. With ten areas at 25
            // px that is 12 × 25 = 300 px, no matter how many areas this page actually fills.
            graphics.DrawRectangle(pen, new Rectangle(num8, y, num7, (this._areaCountOfPage + 2) * height));
            // Column grid: the first 100 px hold the member and area columns, 50 px each. The 16
            // rebound columns of 28 px start at num13. Then come Rm (x, 2 units), carbonation
            // (num16, 4 units split into measured and calculated), angle-corrected (num17),
            // surface-corrected (num18), and the strength block (num19), which runs to the right
            // margin.
            int num13 = num8 + 100;
            int num14 = num8 + 50;
            int x = num13 + (width * 0x10);
            int num16 = x + (width * 2);
            int num17 = num16 + (width * 4);
            int num18 = num17 + (width * 2);
            int num19 = num18 + (width * 2);
            base.DrawText(graphics, new Rectangle(num8, y, 100, height), font2, brush, "编  号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num8, y, 100, height));
            base.DrawText(graphics, new Rectangle(num13, y, width * 0x10, height), font2, brush, "回           弹           值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, y, width * 0x10, height));
            // Rm and the two corrected columns are drawn two rows tall, so they span both header
            // rows, while the carbonation and strength headings are split into sub-headings on the
            // second row.
            base.DrawText(graphics, new Rectangle(x, y, width * 2, 2 * height), font2, brush, "Rm", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, width * 2, 2 * height));
            base.DrawText(graphics, new Rectangle(num16, y, width * 4, height), font2, brush, "碳化深度(mm)", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16, y, width * 4, height));
            base.DrawText(graphics, new Rectangle(num16, y + height, width * 2, height), font2, brush, "测值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16, y + height, width * 2, height));
            base.DrawText(graphics, new Rectangle(num16 + (2 * width), y + height, width * 2, height), font2, brush, "计算", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num16 + (2 * width), y + height, width * 2, height));
            base.DrawText(graphics, new Rectangle(num17, y, width * 2, 2 * height), font2, brush, "角  度\n修正后", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num17, y, width * 2, 2 * height));
            base.DrawText(graphics, new Rectangle(num18, y, width * 2, 2 * height), font2, brush, "浇筑面\n修正后", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num18, y, width * 2, 2 * height));
            base.DrawText(graphics, new Rectangle(num19, y, right - num19, height), font2, brush, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19, y, right - num19, height));
            base.DrawText(graphics, new Rectangle(num19, y + height, width * 2, height), font2, brush, "换算值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19, y + height, width * 2, height));
            // The last strength column is labelled as pumping-corrected only when the project
            // allows pumping correction and part.XinModify is not positive. In every other case it
            // is labelled as comparison-corrected. The value printed below comes from
            // AreaStrengthHS either way.
            if (!prj.IsDisablePumpingCorrection() && (part.XinModify <= 0.0))
            {
                base.DrawText(graphics, new Rectangle(num19 + (2 * width), y + height, (right - num19) - (2 * width), height), font2, brush, "泵送修正后", PartPrintFormat.Alignment.Center);
            }
            else
            {
                base.DrawText(graphics, new Rectangle(num19 + (2 * width), y + height, (right - num19) - (2 * width), height), font2, brush, "比对修正后", PartPrintFormat.Alignment.Center);
            }
            graphics.DrawRectangle(pen, new Rectangle(num19 + (2 * width), y + height, (right - num19) - (2 * width), height));
            y += height;
            base.DrawText(graphics, new Rectangle(num8, y, 50, height), font2, brush, "构件", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num8, y, 50, height));
            // One vertical line divides the member column from the area column. It runs down
            // through the second header row and all area rows, because the member column below is
            // a single merged cell.
            graphics.DrawLine(pen, new Point(num8 + 50, y), new Point(num8 + 50, y + ((this._areaCountOfPage + 1) * height)));
            base.DrawText(graphics, new Rectangle(num14, y, 50, height), font2, brush, "测区", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num14, y, 50, height));
            // Numbers the 16 rebound reading columns 1 to 16; the per-area loop below reads
            // exactly these 16 slots.
            for (int j = 0; j < 0x10; j++)
            {
                string text2 = string.Format("{0}", j + 1);
                base.DrawText(graphics, new Rectangle(num13 + (j * width), y, width, height), font2, brush, text2, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num13 + (j * width), y, width, height));
            }
            y += height;
            // The member ID is drawn once, centred in a cell as tall as all area rows on the page,
            // rather than repeated on each row.
            base.DrawText(graphics, new Rectangle(num8, y, 50, this._areaCountOfPage * height), font2, brush, part.PartID, PartPrintFormat.Alignment.Center);
            // Bottom of the area table, saved now because the loop can stop early on the last
            // page. The footer must start at this fixed position so that it lines up with the
            // outer frame.
            int num21 = y + (this._areaCountOfPage * height);
            string text3;
            for (int i = 0; i < this._areaCountOfPage; i++)
            {
                // Area numbers are 1-based and continue across pages: the second page starts at 11
                // when there are ten areas per page.
                text3 = string.Format("{0}", num10 + 1);
                base.DrawText(graphics, new Rectangle(num14, y, 50, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num14, y, 50, height));
                CAreaData data = new CAreaData();
                data = part.GetArea(num10);
                for (int j = 0; j < 0x10; j++)
                {
                    // A negative reading means an empty slot and is shown as "--".
                    if (data.GetRebondDataAt(j) < 0)
                    {
                        text3 = "--";
                    }
                    else
                    {
                        text3 = data.GetRebondDataAt(j).ToString();
                    }
                    base.DrawText(graphics, new Rectangle(num13 + (j * width), y, width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(num13 + (j * width), y, width, height));
                }
                // Mean rebound values at or below 0.01 count as not yet computed and print as
                // "--". The same threshold is used for the two corrected columns below.
                if (data.AveVal <= 0.01)
                {
                    text3 = "--";
                }
                else
                {
                    text3 = data.AveVal.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(x, y, width * 2, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x, y, width * 2, height));
                text3 = data.GetAveCarb();
                base.DrawText(graphics, new Rectangle(num16, y, width * 2, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num16, y, width * 2, height));
                // The calculated carbonation column shows each area's own value only for the
                // StandardCurveChange evaluation. For every other evaluation it repeats the
                // member-wide average on each row.
                if (part.PartEva == PartEvaluation.StandardCurveChange)
                {
                    text3 = data.GetAveCarb();
                }
                else
                {
                    text3 = part.GetAveCarb();
                }
                base.DrawText(graphics, new Rectangle(num16 + (2 * width), y, width * 2, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num16 + (2 * width), y, width * 2, height));
                // The angle-corrected value adds the angle correction to the mean. For example, a
                // mean of 36.4 with a correction of -2.3 prints 34.1.
                if ((data.AveVal + data.AngleModifyVal) <= 0.01)
                {
                    text3 = "--";
                }
                else
                {
                    text3 = (data.AveVal + data.AngleModifyVal).ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num17, y, width * 2, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num17, y, width * 2, height));
                // The surface-corrected value adds the side correction on top of the
                // angle-corrected one. Continuing the example, 34.1 + 1.2 prints 35.3.
                if (((data.AveVal + data.AngleModifyVal) + data.SideModifyVal) <= 0.01)
                {
                    text3 = "--";
                }
                else
                {
                    text3 = (((data.AveVal + data.AngleModifyVal) + data.SideModifyVal)).ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num18, y, width * 2, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num18, y, width * 2, height));
                // The converted strength can hold one of two mask values from Configuration. These
                // mark a result outside the curve's range, and the member's csMinStrength or
                // csMaxStrength text is printed instead of the number. Non-positive values print
                // "--".
                if (data.AreaStrength <= 0.0)
                {
                    text3 = "--";
                }
                else if (data.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    text3 = part.csMinStrength;
                }
                else if (data.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    text3 = part.csMaxStrength;
                }
                else
                {
                    text3 = data.AreaStrength.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num19, y, width * 2, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num19, y, width * 2, height));
                // The corrected strength uses the same rules as the converted strength above: "--"
                // for non-positive values and the member's bound text for either mask.
                if (data.AreaStrengthHS <= 0.0)
                {
                    text3 = "--";
                }
                else if (data.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                {
                    text3 = part.csMinStrength;
                }
                else if (data.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                {
                    text3 = part.csMaxStrength;
                }
                else
                {
                    text3 = data.AreaStrengthHS.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num19 + (2 * width), y, (right - num19) - (2 * width), height), font2, brush, text3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num19 + (2 * width), y, (right - num19) - (2 * width), height));
                // Moves to the next area index, and stops once all of the member's areas are
                // drawn. The remaining rows of the last page are then left without cell borders,
                // although the outer frame and member cell keep their full height.
                num10++;
                y += height;
                if (num10 >= part.AreaCount)
                {
                    break;
                }
            }
            // Advances to the next slice of areas, so the next Print call for this member starts
            // where this one stopped.
            base._pageInPartOffSet++;
            y = num21;
            // The footer's left block has three rows: the tested surface, the test angle and
            // whether the concrete is pumped. Values sit in a 5-unit column starting at num13.
            base.DrawText(graphics, new Rectangle(num8, y, num13 - num8, height), font2, brush, "测量浇筑面", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num8, y, num13 - num8, height));
            text3 = part.GetTestSideString(1);
            // The surface line shows test-side string 1, followed by strings 2 and 3 in
            // parentheses.
            text3 = text3 + string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            base.DrawText(graphics, new Rectangle(num13, y, 5 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, y, 5 * width, height));
            base.DrawText(graphics, new Rectangle(num8, y + height, num13 - num8, height), font2, brush, "测试角度", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num8, y + height, num13 - num8, height));
            text3 = part.GetTestSideString(0);
            base.DrawText(graphics, new Rectangle(num13, y + height, 5 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, y + height, 5 * width, height));
            base.DrawText(graphics, new Rectangle(num8, y + (2 * height), num13 - num8, height), font2, brush, "泵送混凝土", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num8, y + (2 * height), num13 - num8, height));
            if (part.IsPump)
            {
                text3 = "泵送";
            }
            else
            {
                text3 = "非泵送";
            }
            base.DrawText(graphics, new Rectangle(num13, y + (2 * height), 5 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13, y + (2 * height), 5 * width, height));
            // The middle block (design class, average carbonation, curve) starts 5 units right of
            // num13, with a 4-unit label column and a 6-unit value column, so it ends at num13 +
            // 15 units.
            base.DrawText(graphics, new Rectangle(num13 + (5 * width), y, 4 * width, height), font2, brush, "砼设计等级", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + (5 * width), y, 4 * width, height));
            if (part.DesignClass == DesignClass.None)
            {
                // A member with no design class prints a backslash in place of a class name.
                text3 = @"\";
            }
            else
            {
                text3 = part.DesignClass.ToString();
            }
            base.DrawText(graphics, new Rectangle(num13 + (9 * width), y, 6 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + (9 * width), y, 6 * width, height));
            base.DrawText(graphics, new Rectangle(num13 + (5 * width), y + height, 4 * width, height), font2, brush, "平均碳化深度", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + (5 * width), y + height, 4 * width, height));
            // Average carbonation of 0.1 mm or less prints "--". The " (mm)" unit suffix is
            // appended in either case.
            if (part.CarbAve <= 0.1)
            {
                text3 = "--";
            }
            else
            {
                text3 = part.CarbAve.ToString("N1");
            }
            text3 = text3 + " (mm)";
            base.DrawText(graphics, new Rectangle(num13 + (9 * width), y + height, 6 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + (9 * width), y + height, 6 * width, height));
            base.DrawText(graphics, new Rectangle(num13 + (5 * width), y + (2 * height), 4 * width, height), font2, brush, "测区强度换算", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + (5 * width), y + (2 * height), 4 * width, height));
            // Names the conversion curve chosen by the member's CalMode, as resolved by the
            // project.
            text3 = "采用" + prj.GetCurveName(part.CalMode);
            base.DrawText(graphics, new Rectangle(num13 + (9 * width), y + (2 * height), 6 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num13 + (9 * width), y + (2 * height), 6 * width, height));
            // The instrument block starts one unit left of the Rm column, so its vertical label
            // column ends where the middle block ends at num13 + 15 units. Model, serial number
            // and calibration value then follow in three rows.
            base.DrawText(graphics, new Rectangle(x - width, y, width, 3 * height), font2, brush, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x - width, y, width, 3 * height));
            base.DrawText(graphics, new Rectangle(x, y, 3 * width, height), font2, brush, "型　　号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, 3 * width, height));
            text3 = part.GetStrings(11);
            base.DrawText(graphics, new Rectangle(x + (3 * width), y, 5 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x + (3 * width), y, 5 * width, height));
            base.DrawText(graphics, new Rectangle(x, y + height, 3 * width, height), font2, brush, "编　　号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y + height, 3 * width, height));
            text3 = part.GetStrings(10);
            base.DrawText(graphics, new Rectangle(x + (3 * width), y + height, 5 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x + (3 * width), y + height, 5 * width, height));
            base.DrawText(graphics, new Rectangle(x, y + (2 * height), 3 * width, height), font2, brush, "率 定 值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y + (2 * height), 3 * width, height));
            text3 = part.GetStrings(0x10);
            base.DrawText(graphics, new Rectangle(x + (3 * width), y + (2 * height), 5 * width, height), font2, brush, text3, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x + (3 * width), y + (2 * height), 5 * width, height));
            // The remarks box starts at num18 and reaches the right margin. It is five rows tall
            // so that it spans the three condition rows plus the strength and standard rows added
            // below.
            base.DrawText(graphics, new Rectangle(num18, y, width, 5 * height), font2, brush, "备\n\n注", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num18, y, width, 5 * height));
            text3 = part.GetStrings(1);
            base.DrawText(graphics, new Rectangle(num18 + width, y, (right - num18) - width, 5 * height), font2, brush, text3, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num18 + width, y, (right - num18) - width, 5 * height));
            // Moves below the three condition rows. The strength and standard rows only reach
            // num18 so that they stop at the left edge of the remarks box.
            y += 3 * height;
            base.DrawText(graphics, new Rectangle(num8, y, num13 - num8, height), font2, brush, "强度(MPa)", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num8, y, num13 - num8, height));
            text3 = part.PartConclusion;
            base.DrawText(graphics, new Rectangle(num13, y, num18 - num13, height), font2, brush, text3, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num13, y, num18 - num13, height));
            y += height;
            base.DrawText(graphics, new Rectangle(num8, y, num13 - num8, height), font2, brush, "执行标准", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num8, y, num13 - num8, height));
            text3 = prj.GetSpecName(0);
            base.DrawText(graphics, new Rectangle(num13, y, num18 - num13, height), font2, brush, text3, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num13, y, num18 - num13, height));
            y += height;
            // Signature labels sit at fixed offsets of 1, 6 and 11 units from the left edge. The
            // reviewer label is drawn only when setting 3 is on.
            base.DrawText(graphics, new Rectangle(num8 + width, y, 3 * width, height), font2, brush, "检测:", PartPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(num8 + (6 * width), y, 3 * width, height), font2, brush, "校对:", PartPrintFormat.Alignment.Left);
            if (this.GetSetting(3))
            {
                base.DrawText(graphics, new Rectangle(num8 + (11 * width), y, 3 * width, height), font2, brush, "审核:", PartPrintFormat.Alignment.Left);
            }
            // Names or signature images are placed 40 px right of each label.
            int num22 = (num8 + width) + 40;
            int num23 = (num8 + (6 * width)) + 40;
            int num24 = (num8 + (11 * width)) + 40;
            // Setting 4 prints staff names as text and takes precedence over setting 5, which
            // prints signature images from stored paths. With neither setting on, the signature
            // spaces stay blank. Persons 0, 5 and 2 fill the tester, proofreader and reviewer
            // places.
            if (this.GetSetting(4))
            {
                base.DrawText(graphics, new Rectangle(num22, y, 3 * width, height), font2, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num23, y, 3 * width, height), font2, brush, part.GetPersons(5), PartPrintFormat.Alignment.Left);
                if (this.GetSetting(3))
                {
                    base.DrawText(graphics, new Rectangle(num24, y, 3 * width, height), font2, brush, part.GetPersons(2), PartPrintFormat.Alignment.Left);
                }
            }
            else if (this.GetSetting(5))
            {
                base.PrintImage(graphics, num22, y, part.GetPersonPath(0));
                base.PrintImage(graphics, num23, y, part.GetPersonPath(5));
                if (this.GetSetting(3))
                {
                    base.PrintImage(graphics, num24, y, part.GetPersonPath(2));
                }
            }
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
    }
}
