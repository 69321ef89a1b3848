/*
 * Renders one landscape page of a rebound-hammer strength record for a single member, drawing
 * every cell as a text call followed by a matching rectangle outline. Print is called once per
 * page. It takes the next slice of up to ten test areas starting at _pageInPartOffSet, sets
 * HasMorePages when areas remain, and then advances the offset, so the page counters in the
 * instance carry state from one call to the next. The page starts with a heading and client lines,
 * then a two-row table header and ten fixed-height data rows. A summary block follows with test
 * conditions, hammer data and remarks, then the conclusion and standard rows, and finally the
 * sign-off names or images and the dates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataModule;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// 横向07-深圳宝安
    /// </summary>
    [Serializable]
    public class PartPrintH07 : PartPrintFormat
    {
        /// <summary>
        /// Sets up the format as a transverse (landscape) layout holding ten areas per page, and
        /// starts the page counters: the printed page number from 1, a total of 1, and the area
        /// slice at the first page. The note text records that the ambient string is stored as
        /// "temperature,humidity" separated by a comma, which the Print method splits when it draws
        /// that field.
        /// </summary>
        public PartPrintH07()
        {
            this._name = "横向07-深圳宝安";
            this._note = "打印方向：横向打印\r\n" + "创建时间：2013-10-21\r\n" + "其他说明：“温湿度”格式为“检测环境(温度,湿度)”";
            this._isTransversePrint = true;
            this._areaCountOfPage = 10;
            this.PageOffSet = 1;
            this.TotalPageCount = 1;
            this.PageInPartOffSet = 0;
        }
        /// <summary>
        /// Draws one page for the part. Layout is driven by a 25-unit row height (tmpHeight) and a
        /// 28-unit column unit (w), and all column edges are derived from x0. Each call consumes
        /// AreaCountOfPage areas and leaves _pageInPartOffSet pointing at the next slice, so
        /// repeated calls walk through the whole part. Nothing in this method resets that offset.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // The drawing area extends 40 units beyond both the left and the right margins, which
            // widens the usable width by 80 units compared with MarginBounds.
            int x = e.MarginBounds.Left - 40, y = e.MarginBounds.Top, right = e.MarginBounds.Right + 40;
            int tmpHeight = 25;
            int height = 30;
            int w = 28;
            int width = right - x;
            Graphics g = e.Graphics;
            Font tilteFont = new Font("宋体", 16, FontStyle.Bold);
            Font tmpFont = new Font("宋体", 11);
            Font subjectFont = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat drawFormat = new StringFormat();
            int x0, y0;
            x0 = x;
            y0 = y;

            // areaOffSet is the index of the first area on this page. For example, with 10 areas
            // per page, page slice 2 starts at area 20.
            int n = this._pageInPartOffSet * this.AreaCountOfPage;
            int areaOffSet = n;
            // There are more pages while the current slice index is below the last slice index
            // (AreaCount-1)/AreaCountOfPage. With 23 areas the last index is 22/10 = 2, so slices
            // 0 and 1 report more pages and slice 2 ends the job.
            if (this.PageInPartOffSet < (part.AreaCount - 1) / this.AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // count is the number of pages this part needs; 23 areas give 22/10+1 = 3. The page
            // caption is drawn when the part spans several pages or when TableSets[0] is off, and
            // only if TableSets[1] is on.
            int count = (part.AreaCount - 1) / this.AreaCountOfPage + 1;
            if (count > 1 || !this.TableSets[0])
            {
                if (this.TableSets[1])
                {
                    // PageOffSet is shown one-based and increases only when the caption is
                    // actually drawn. Pages printed without a caption therefore do not advance the
                    // numbering.
                    string pageInfo = string.Format("第{0}页/共{1}页", this.PageOffSet + 1, this.TotalPageCount);
                    // The page caption is right-aligned in a 300-wide box that sits 40 units above
                    // the top margin, so it stays clear of the heading rows.
                    this.DrawText(g, new Rectangle(right - 300, y - 40, 300, tmpHeight), tmpFont, brush, pageInfo, Alignment.Right);
                    this.PageOffSet++;
                }
            }
            // The unit name from BaseUnitTable.Field_Name and then the fixed record title are each
            // centered across the full widened width.
            this.DrawText(g, new Rectangle(x0, y0, width, height), subjectFont, brush, BaseUnitTable.Field_Name, Alignment.Center);
            y0 += height;
            this.DrawText(g, new Rectangle(x0, y0, width, height), tilteFont, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            y0 += height;
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.FormatFlags = StringFormatFlags.LineLimit;
            // Leaves an extra 30 units of space below the title before the client lines start.
            y0 += 30;
            this.DrawText(g, new Rectangle(x0, y0, width, tmpHeight), tmpFont, brush, "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            this.DrawText(g, new Rectangle(right - 250, y0, 300, tmpHeight), tmpFont, brush, "委托编号:" + prj.GetBasicString(2), Alignment.Left);
            y0 += tmpHeight;
            this.DrawText(g, new Rectangle(x0, y0, width, tmpHeight), tmpFont, brush, "构件名称:" + part.PartName, Alignment.Left);

            // The ambient field comes from GetStrings(3) and is split on the comma. The first part
            // gets ℃ and the second gets %RH. A missing second part prints "--%RH", and an empty
            // field prints "--℃/--%RH".
            string str = "温湿度:";
            if (string.IsNullOrEmpty(part.GetStrings(3)))
            {
                str += "--℃/--%RH";
            }
            else
            {
                string[] strBuf = part.GetStrings(3).Split(',');
                str += strBuf[0];
                str += "℃/";
                if (strBuf.Length > 1)
                {
                    str += strBuf[1];
                    str += "%RH";
                }
                else
                {
                    str += "--%RH";
                }
            }
            this.DrawText(g, new Rectangle(right - 250, y0, 300, tmpHeight), tmpFont, brush, str, Alignment.Left);
            y0 += tmpHeight;
            // The outer frame covers the two header rows plus the ten data rows, which is 12×25 =
            // 300 units high. Its size is fixed even when the last page holds fewer areas.
            g.DrawRectangle(pen, new Rectangle(x0, y0, width, (this._areaCountOfPage + 2) * tmpHeight));
            // Column edges, worked out with w = 28: x1 = x0+100 after the ID columns; x3 = x1+448
            // after the sixteen reading cells; x4 = x3+56 after Rm; x5 = x4+252 after the
            // nine-unit carbonation block; x6 = x5+56; x7 = x6+56. The strength column then runs
            // from x7 to right. x2 = x0+50 splits the ID area into a member half and an area half.
            int x1 = x0 + 100;
            int x2 = x0 + 50;
            int x3 = x1 + 16 * w;
            int x4 = x3 + 2 * w;
            int x5 = x4 + 9 * w;
            int x6 = x5 + 2 * w;
            int x7 = x6 + 2 * w;
            this.DrawText(g, new Rectangle(x0, y0, 100, tmpHeight), tmpFont, brush, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, 100, tmpHeight));
            this.DrawText(g, new Rectangle(x1, y0, 16 * w, tmpHeight), tmpFont, brush, "回           弹           值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0, 16 * w, tmpHeight));
            // The Rm, corrected-value and strength headers span both header rows (2×tmpHeight).
            // The carbonation header spans one row and is divided underneath into readings (5w),
            // average (2w) and calculation (2w).
            this.DrawText(g, new Rectangle(x3, y0, 2 * w, 2 * tmpHeight), tmpFont, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y0, 2 * w, 2 * tmpHeight));
            this.DrawText(g, new Rectangle(x4, y0, 9 * w, tmpHeight), tmpFont, brush, "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0, 9 * w, tmpHeight));
            this.DrawText(g, new Rectangle(x4, y0 + tmpHeight, 5 * w, tmpHeight), tmpFont, brush, "测值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0 + tmpHeight, 5 * w, tmpHeight));
            this.DrawText(g, new Rectangle(x4 + 5 * w, y0 + tmpHeight, 2 * w, tmpHeight), tmpFont, brush, "平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4 + 5 * w, y0 + tmpHeight, 2 * w, tmpHeight));
            this.DrawText(g, new Rectangle(x4 + 7 * w, y0 + tmpHeight, 2 * w, tmpHeight), tmpFont, brush, "计算", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4 + 7 * w, y0 + tmpHeight, 2 * w, tmpHeight));
            this.DrawText(g, new Rectangle(x5, y0, 2 * w, 2 * tmpHeight), tmpFont, brush, "角  度\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x5, y0, 2 * w, 2 * tmpHeight));
            this.DrawText(g, new Rectangle(x6, y0, 2 * w, 2 * tmpHeight), tmpFont, brush, "浇筑面\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y0, 2 * w, 2 * tmpHeight));
            // This header is drawn straight through Graphics.DrawString, centered both
            // horizontally and vertically, so its two lines sit in the middle of the two-row cell.
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            g.DrawString("测区强度\n值(MPa)", tmpFont, brush, new Rectangle(x7, y0, right - x7, 2 * tmpHeight), drawFormat);
            g.DrawRectangle(pen, new Rectangle(x7, y0, right - x7, 2 * tmpHeight));
            y0 += tmpHeight;
            this.DrawText(g, new Rectangle(x0, y0, 50, tmpHeight), tmpFont, brush, "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, 50, tmpHeight));
            // The vertical divider at x0+50 runs from the second header row down through all ten
            // data rows, which is 11 rows, separating the member column from the area-number
            // column.
            g.DrawLine(pen, new Point(x0 + 50, y0), new Point(x0 + 50, y0 + (this._areaCountOfPage + 1) * tmpHeight));
            this.DrawText(g, new Rectangle(x2, y0, 50, tmpHeight), tmpFont, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2, y0, 50, tmpHeight));
            for (int i = 0; i < 16; i++)
            {
                str = string.Format("{0}", i + 1);
                this.DrawText(g, new Rectangle(x1 + i * w, y0, w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1 + i * w, y0, w, tmpHeight));
            }
            y0 += tmpHeight;
            // The member ID is drawn once in a single cell that spans all ten data rows, rather
            // than once per row.
            this.DrawText(g, new Rectangle(x0, y0, 50, this._areaCountOfPage * tmpHeight), tmpFont, brush, part.PartID, Alignment.Center);
            // y1 is the bottom of the full ten-row grid. The summary block is placed from here, so
            // it keeps the same position when the loop stops early.
            int y1 = y0 + this._areaCountOfPage * tmpHeight;
            for (int i = 0; i < this._areaCountOfPage; i++)
            {
                // The area number shown is one-based and continues across pages: on the second
                // page the rows show 11 to 20.
                str = string.Format("{0}", areaOffSet + 1);
                this.DrawText(g, new Rectangle(x2, y0, 50, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x2, y0, 50, tmpHeight));
                CAreaData aData = new CAreaData();
                aData = part.GetArea(areaOffSet);
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading prints "--". Other readings are truncated to an integer
                    // by the cast, so 36.7 prints as 36.
                    if (aData.GetRebondDataAt(j) < 0)
                        str = "--";
                    else str = ((int)(aData.GetRebondDataAt(j))).ToString();
                    this.DrawText(g, new Rectangle(x1 + j * w, y0, w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1 + j * w, y0, w, tmpHeight));
                }
                // Averages at or below 0.01 are treated as missing and print "--". Other averages
                // print with one decimal.
                if (aData.AveVal <= 0.01)
                    str = "--";
                else str = aData.AveVal.ToString("N1");
                this.DrawText(g, new Rectangle(x3, y0, 2 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x3, y0, 2 * w, tmpHeight));
                str = "";
                // The three carbonation readings are joined with commas, and a negative reading
                // shows as "--". The trailing comma is then removed, so readings 1.5, −1 and 2.0
                // give "1.50,--,2.00".
                for (int j = 0; j < 3; j++)
                {
                    if (aData.GetCarbDataAt(j) < 0.0)
                        str += "--,";
                    else str += aData.GetCarbDataAt(j).ToString("N2") + ",";
                }
                str = str.Remove(str.Length - 1);
                this.DrawText(g, new Rectangle(x4, y0, 5 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4, y0, 5 * w, tmpHeight));
                str = aData.GetAveCarb();
                this.DrawText(g, new Rectangle(x4 + 5 * w, y0, 2 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4 + 5 * w, y0, 2 * w, tmpHeight));
                // The "calculation" column uses this area's own average carbonation when the part
                // is evaluated per area (AREA_EVALUATION). Otherwise every row shows the part-wide
                // average.
                if (part.PartEva == PartEvaluation.AREA_EVALUATION)
                    str = aData.GetAveCarb();
                else str = part.GetAveCarb();
                this.DrawText(g, new Rectangle(x4 + 7 * w, y0, 2 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4 + 7 * w, y0, 2 * w, tmpHeight));

                // Angle-corrected value = average + angle correction. For example 36.2 + (−2.1) =
                // 34.1. The surface-corrected column then adds the side correction, so +0.5 gives
                // 34.6. Either sum at or below 0.01 prints "--".
                if (aData.AveVal + aData.AngleModifyVal <= 0.01)
                    str = "--";
                else str = (aData.AveVal + aData.AngleModifyVal).ToString("N1");
                this.DrawText(g, new Rectangle(x5, y0, 2 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x5, y0, 2 * w, tmpHeight));
                if (aData.AveVal + aData.AngleModifyVal + aData.SideModifyVal <= 0.01)
                    str = "--";
                else str = (aData.AveVal + aData.AngleModifyVal + aData.SideModifyVal).ToString("N1");
                this.DrawText(g, new Rectangle(x6, y0, 2 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x6, y0, 2 * w, tmpHeight));
                // These checks run in order: non-positive strengths print "--". A strength equal
                // to Configuration.STRENGTH_MIN_MASK or STRENGTH_MAX_MASK is replaced by the
                // part's csMinStrength or csMaxStrength text. Any other value prints with one
                // decimal.
                if (aData.AreaStrengthHS <= 0)
                    str = "--";
                else if (aData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (aData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else str = aData.AreaStrengthHS.ToString("N1");
                this.DrawText(g, new Rectangle(x7, y0, right - x7, tmpHeight), tmpFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x7, y0, right - x7, tmpHeight));

                // Once the last area of the part has been drawn the loop stops, so a final page
                // with 3 areas fills 3 rows and leaves the rest of the frame empty.
                areaOffSet++;
                y0 += tmpHeight;
                if (areaOffSet >= part.AreaCount) break;
            }
            // Moves to the next ten-area slice for the following Print call. This has to happen on
            // every page for the HasMorePages test and areaOffSet to stay in step.
            this._pageInPartOffSet++;
            // Returns to the bottom of the fixed grid, because y0 stops wherever the loop broke
            // off.
            y0 = y1;
            this.DrawText(g, new Rectangle(x0, y0, x1 - x0, tmpHeight), tmpFont, brush, "测量浇筑面", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, tmpHeight));
            // The surface cell shows side string 1 followed by strings 2 and 3 in parentheses. The
            // angle cell below shows string 0.
            str = part.GetTestSideString(1);
            str += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            this.DrawText(g, new Rectangle(x1, y0, 5 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0, 5 * w, tmpHeight));

            this.DrawText(g, new Rectangle(x0, y0 + tmpHeight, x1 - x0, tmpHeight), tmpFont, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0 + tmpHeight, x1 - x0, tmpHeight));
            str = part.GetTestSideString(0);
            this.DrawText(g, new Rectangle(x1, y0 + tmpHeight, 5 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0 + tmpHeight, 5 * w, tmpHeight));

            this.DrawText(g, new Rectangle(x0, y0 + 2 * tmpHeight, x1 - x0, tmpHeight), tmpFont, brush, "泵送混凝土", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0 + 2 * tmpHeight, x1 - x0, tmpHeight));
            if (part.IsPump)
                str = "泵送";
            else str = "非泵送";
            this.DrawText(g, new Rectangle(x1, y0 + 2 * tmpHeight, 5 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0 + 2 * tmpHeight, 5 * w, tmpHeight));
            this.DrawText(g, new Rectangle(x1 + 5 * w, y0, 4 * w, tmpHeight), tmpFont, brush, "砼设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * w, y0, 4 * w, tmpHeight));
            // A DEFAULT design class prints a backslash. Any other class prints its enum name.
            if (part.DesignClass == DesignClass.DEFAULT)
                str = "\\";
            else str = part.DesignClass.ToString();
            this.DrawText(g, new Rectangle(x1 + 9 * w, y0, 6 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * w, y0, 6 * w, tmpHeight));

            this.DrawText(g, new Rectangle(x1 + 5 * w, y0 + tmpHeight, 4 * w, tmpHeight), tmpFont, brush, "最大碳化深度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * w, y0 + tmpHeight, 4 * w, tmpHeight));
            // A maximum carbonation depth of 0.1 or less prints "--", and the " (mm)" suffix is
            // still appended, giving "-- (mm)".
            if (part.CarbMax <= 0.1)
                str = "--";
            else str = part.CarbMax.ToString("N1");
            str += " (mm)";
            this.DrawText(g, new Rectangle(x1 + 9 * w, y0 + tmpHeight, 6 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * w, y0 + tmpHeight, 6 * w, tmpHeight));

            this.DrawText(g, new Rectangle(x1 + 5 * w, y0 + 2 * tmpHeight, 4 * w, tmpHeight), tmpFont, brush, "测区强度换算", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * w, y0 + 2 * tmpHeight, 4 * w, tmpHeight));
            // The strength conversion cell names the curve that the project returns for this
            // part's CalMode.
            str = "采用" + prj.GetCurveName(part.CalMode);
            this.DrawText(g, new Rectangle(x1 + 9 * w, y0 + 2 * tmpHeight, 6 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * w, y0 + 2 * tmpHeight, 6 * w, tmpHeight));

            // The hammer block starts one column unit left of x3 with a vertical label spanning
            // three rows. Its value cells read model from GetStrings(11), number from
            // GetStrings(10) and calibration value from GetStrings(16). The model cell is 5w wide,
            // while the two cells below stretch to x5.
            this.DrawText(g, new Rectangle(x3 - w, y0, w, 3 * tmpHeight), tmpFont, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 - w, y0, w, 3 * tmpHeight));
            this.DrawText(g, new Rectangle(x3, y0, 3 * w, tmpHeight), tmpFont, brush, "型\u3000\u3000号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y0, 3 * w, tmpHeight));
            str = part.GetStrings(11);
            this.DrawText(g, new Rectangle(x3 + 3 * w, y0, 5 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * w, y0, 5 * w, tmpHeight));
            this.DrawText(g, new Rectangle(x3, y0 + tmpHeight, 3 * w, tmpHeight), tmpFont, brush, "编\u3000\u3000号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y0 + tmpHeight, 3 * w, tmpHeight));
            str = part.GetStrings(10);
            this.DrawText(g, new Rectangle(x3 + 3 * w, y0 + tmpHeight, x5 - x3 - 3 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * w, y0 + tmpHeight, x5 - x3 - 3 * w, tmpHeight));
            this.DrawText(g, new Rectangle(x3, y0 + 2 * tmpHeight, 3 * w, tmpHeight), tmpFont, brush, "率 定 值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y0 + 2 * tmpHeight, 3 * w, tmpHeight));
            str = part.GetStrings(16); 
            this.DrawText(g, new Rectangle(x3 + 3 * w, y0 + 2 * tmpHeight, x5 - x3 - 3 * w, tmpHeight), tmpFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * w, y0 + 2 * tmpHeight, x5 - x3 - 3 * w, tmpHeight));

            // The remarks box starts at x5 and spans five rows, covering the three condition rows
            // and the two rows below them. For that reason the strength and standard rows stop at
            // x5.
            this.DrawText(g, new Rectangle(x5, y0, w, 5 * tmpHeight), tmpFont, brush, "备\n\n注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x5, y0, w, 5 * tmpHeight));
            str = part.GetStrings(1);
            this.DrawText(g, new Rectangle(x5 + w, y0, right - x5 - w, 5 * tmpHeight), tmpFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5 + w, y0, right - x5 - w, 5 * tmpHeight));

            // Moves below the three condition rows. The part conclusion and the project's first
            // standard name each take one row from x1 to x5.
            y0 += 3 * tmpHeight;
            this.DrawText(g, new Rectangle(x0, y0, x1 - x0, tmpHeight), tmpFont, brush, "强度(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, tmpHeight));
            str = part.PartConclusion;
            this.DrawText(g, new Rectangle(x1, y0, x5 - x1, tmpHeight), tmpFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y0, x5 - x1, tmpHeight));

            y0 += tmpHeight;
            this.DrawText(g, new Rectangle(x0, y0, x1 - x0, tmpHeight), tmpFont, brush, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, tmpHeight));
            str = prj.GetSpecName(0);
            this.DrawText(g, new Rectangle(x1, y0, x5 - x1, tmpHeight), tmpFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y0, x5 - x1, tmpHeight));

            y0 += tmpHeight;
            // The first sign-off label is always drawn. The second and third appear only when
            // settings 2 and 3 are on, and each is placed five column units after the one before.
            this.DrawText(g, new Rectangle(x0 + w, y0, 3 * w, tmpHeight), tmpFont, brush, "检测:", Alignment.Left);
            if (GetSetting(2))
                this.DrawText(g, new Rectangle(x0 + 6 * w, y0, 3 * w, tmpHeight), tmpFont, brush, "复核:", Alignment.Left);
            if (GetSetting(3))
                this.DrawText(g, new Rectangle(x0 + 11 * w, y0, 3 * w, tmpHeight), tmpFont, brush, "审核:", Alignment.Left);
            // Signature values start 40 units to the right of each label. Setting 4 prints the
            // person names. Otherwise setting 5 prints the images at GetPersonPath, and the same
            // settings 2 and 3 gate the second and third entries.
            int x8 = x0 + w + 40;
            int x9 = x0 + 6 * w + 40;
            int x10 = x0 + 11 * w + 40;
            if (GetSetting(4))
            {
                this.DrawText(g, new Rectangle(x8, y0, 3 * w, tmpHeight), tmpFont, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    this.DrawText(g, new Rectangle(x9, y0, 3 * w, tmpHeight), tmpFont, brush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    this.DrawText(g, new Rectangle(x10, y0, 3 * w, tmpHeight), tmpFont, brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, x8, y0, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, x9, y0, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, x10, y0, part.GetPersonPath(2));
            }
            DateTime dt = DateTime.Now;
            str = "浇筑日期:";
            // PourTime and TestTime are nullable; a null date prints "----". The test date also
            // gets the age in days, but only when Days is positive.
            if (part.PourTime == null)
            {
                str += "----";
            }
            else
            {
                dt = (DateTime)part.PourTime;
                str += dt.ToString("yyyy年M月d日");
            }
            // Both date texts are placed on the sign-off row, at 13w and 20w to the right of x1.
            this.DrawText(g, new Rectangle(x1 + 13 * w, y0, 3 * w, tmpHeight), tmpFont, brush, str, Alignment.Left);
            str = "检测日期:";
            if (part.TestTime == null)
            {
                str += "----";
            }
            else
            {
                dt = (DateTime)part.TestTime;
                str += dt.ToString("yyyy年M月d日");
                if (part.Days > 0)
                    str += string.Format("\u3000(龄期:{0}天)", part.Days);
            }
            this.DrawText(g, new Rectangle(x1 + 20 * w, y0, 3 * w, tmpHeight), tmpFont, brush, str, Alignment.Left);

            // The fonts, brush, pen and string format are disposed here.
            tilteFont.Dispose();
            tmpFont.Dispose();
            subjectFont.Dispose();
            pen.Dispose();
            brush.Dispose();
            drawFormat.Dispose();
        }
    }
}
