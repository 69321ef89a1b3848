/*
 * Draws one landscape page of a rebound-hammer raw test record for a single building element. Each
 * call to Print lays out a fixed grid from the top margin downward: the page counter, the titles,
 * a header band, ten test-area rows, a summary row with formula images, instrument and remark
 * cells, and the staff line. The grid stays the same size however many areas are left. Print
 * shares paging state with the base class through the page-in-part offset, the page offset and the
 * total page count. It sets HasMorePages so the print framework calls Print again with the same
 * part until every area has been printed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Print format with ten test areas per landscape page. Page position lives in base-class
    /// counters that Print advances, so one instance must be driven through the pages of a part in
    /// order.
    /// </summary>
    [Serializable]
    public class PartPrintH24 : PartPrintFormat
    {
        /// <summary>
        /// Sets the format to landscape with ten areas per page and resets the counters, so the
        /// first Print call shows page 1 of 1 and starts at the part's first area.
        /// </summary>
        public PartPrintH24()
        {
            this._name = "横向24-示例单位";
            this._note = "打印方向：横向打印\r\n创建时间：2013-10-24\r\n";
            this._isTransversePrint = true;
            this._areaCountOfPage = 10;
            base.PageOffSet = 0;
            base.TotalPageCount = 1;
            base.PageInPartOffSet = 0;
        }
        /// <summary>
        /// Draws the page that holds areas _pageInPartOffSet*10 to _pageInPartOffSet*10+9 of the
        /// part, then advances the offset. Everything is placed with integer pixel arithmetic from
        /// the margin bounds, so moving one column means moving every tempX after it. Part and
        /// project values are read only through their getters and are never changed here.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int leftMargin = e.MarginBounds.Left;
            // Starts drawing 30 units above the top margin to fit the full 19-row grid plus the
            // title block on a landscape page.
            int topMargin = e.MarginBounds.Top - 30;
            int rightMargin = e.MarginBounds.Right;
            // tempH is the height of a normal table row, gridH the height of a title line, and
            // gridW the width of one of the sixteen rebound-reading cells.
            int tempH = 25;
            int gridH = 30;
            int gridW = 24;
            int tempW = rightMargin - leftMargin;

            System.Drawing.Graphics g;
            System.Drawing.Font font1;
            System.Drawing.Font font;
            System.Drawing.Font font2;
            System.Drawing.Brush brush;
            System.Drawing.Pen pen;
            System.Drawing.Pen pen2;
            
            g = e.Graphics;
            font1 = new System.Drawing.Font("宋体", 16, System.Drawing.FontStyle.Bold);
            font = new System.Drawing.Font("宋体", 10);
            font2 = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Bold);
            brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            pen = new System.Drawing.Pen(brush);
            pen2 = new System.Drawing.Pen(brush, 2);

            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            stringFormat.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;

            int curX = leftMargin, curY = topMargin;

            // Index of the first area on this page. For the third page of a part, offset 2 gives
            // count = 20, so rows show areas 21 to 30.
            int count = _pageInPartOffSet * this.AreaCountOfPage;

            // (AreaCount - 1) / 10 is the index of the last page, using integer division. With 25
            // areas it is 2, so pages 0 and 1 request another page and page 2 ends the job. With
            // 10 areas it is 0, so a single page is printed. With 0 areas C# truncates -1/10 to 0,
            // which also gives one page.
            if (PageInPartOffSet < (part.AreaCount - 1) / this.AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            stringFormat.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;

            // Number of pages this part needs, for example 3 for 25 areas or 1 for 10 areas.
            int pageCountOfPart = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The counter is printed only when TableSets[1] is set and either the part spans
            // several pages or TableSets[0] is off. PageOffSet advances only when the counter is
            // printed, so unnumbered pages do not use up page numbers.
            if ((pageCountOfPart > 1 || !this.TableSets[0]) && this.TableSets[1])
            {
                string page_cnt_str = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempW, tempH),
                    font, brush, page_cnt_str, PartPrintFormat.Alignment.Right);
                ++PageOffSet;
            }

            curY += tempH;
            // The three draws that follow share one rectangle and differ only in alignment, so the
            // centred title, the right-hand report number and the left-hand form code sit on the
            // same line without overlapping.
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempW, gridH),
                font2, brush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempW, gridH),
                font, brush, "报告编号：示例（结 ）字（20  ）第    号", PartPrintFormat.Alignment.Right);
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempW, gridH),
                font, brush, @"DEMO04-j60-3/1", PartPrintFormat.Alignment.Left);

            curY += gridH;
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempW, gridH),
                font1, brush, "回弹法测试原始记录表", PartPrintFormat.Alignment.Center);
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempW, gridH),
                font, brush, "委托序号：" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            // When the part has no test time, tempDT1 keeps the current time but is never shown;
            // the date cell prints dashes instead.
            DateTime tempDT1 = DateTime.Now;
            string tempStr1 = "";
            if (!part.TestTime.HasValue)
            {
                tempStr1 = "----";
            }
            else
            {
                tempDT1 = part.TestTime.Value;
                tempStr1 = tempDT1.ToString("yyyy年M月d日");
            }
            this.DrawText(g, new System.Drawing.Rectangle(rightMargin - 180, curY, 180, gridH),
                font, brush, "测试日期：" + tempStr1, PartPrintFormat.Alignment.Left);

            curY += gridH;
            // A double rule under the main title, drawn at fixed page coordinates rather than
            // relative to the margins, so it does not move when the margins change.
            g.DrawLine(pen, new System.Drawing.Point(400, curY), new System.Drawing.Point(750, curY));
            g.DrawLine(pen, new System.Drawing.Point(400, curY + 3), new System.Drawing.Point(750, curY + 3));
            curY += 15;

            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, 500, tempH),
                font, brush, "工程名称：" + prj.PrjName, PartPrintFormat.Alignment.Left);
            curY += tempH;
            // Underline for the project name. It starts 70 units in, past the label, and ends at
            // the 500-unit width of the name cell.
            g.DrawLine(pen, new System.Drawing.Point(curX + 70, curY - 2), new System.Drawing.Point(curX + 500, curY - 2));
            curY += 5;
            // Heavy outer frame for the whole table. It is 19 rows high: one row for the test
            // basis, three header rows, the per-page area rows, one summary row and four
            // instrument and remark rows. That accounts for the +9 beside _areaCountOfPage;
            // changing any of those row counts means changing this figure.
            g.DrawRectangle(pen2, new System.Drawing.Rectangle(curX, curY, tempW, (_areaCountOfPage + 9) * tempH));

            int tempX, tempX2, tempX3, tempX4, tempX5, tempX6, tempX7, tempX8, tempX9, tempX10, tempX11, tempX12;
            // Column edges from left to right: element name (62 wide), axis (50), area number (one
            // gridW), sixteen reading cells (16*24 = 384), then eight 50-wide columns for mean,
            // carbonation, angle correction, angle-corrected mean, face correction, face-corrected
            // mean, strength and correction. The final strength column runs to the right margin.
            tempX = curX + 62;
            tempX2 = tempX + 50;
            tempX3 = tempX2 + gridW;
            tempX4 = tempX3 + 16 * gridW;
            tempX5 = tempX4 + 50;
            tempX6 = tempX5 + 50;
            tempX7 = tempX6 + 50;
            tempX8 = tempX7 + 50;
            tempX9 = tempX8 + 50;
            tempX10 = tempX9 + 50;
            tempX11 = tempX10 + 50;
            tempX12 = tempX11 + 50;

            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempX - curX, tempH),
                font, brush, "检测依据", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(curX, curY, tempX - curX, tempH));

            string testSpec = prj.GetSpecName(0) + "；《建筑结构检测技术标准》GB/T50344-2004。";
            this.DrawText(g, new System.Drawing.Rectangle(tempX, curY, rightMargin - tempX, tempH),
                font, brush, testSpec, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX, curY, rightMargin - tempX, tempH));
            curY += tempH;

            // Header cells that cover all three header rows. The reading and result groups below
            // take one row for their title and two rows for their sub-headings.
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempX - curX, 3 * tempH),
                font, brush, "构件名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(curX, curY, tempX - curX, 3 * tempH));

            this.DrawText(g, new System.Drawing.Rectangle(tempX, curY, tempX2 - tempX, 3 * tempH),
                font, brush, "轴线", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX, curY, tempX2 - tempX, 3 * tempH));

            this.DrawText(g, new System.Drawing.Rectangle(tempX2, curY, tempX3 - tempX2, 3 * tempH),
                font, brush, "测\n区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX2, curY, tempX3 - tempX2, 3 * tempH));

            this.DrawText(g, new System.Drawing.Rectangle(tempX3, curY, tempX4 - tempX3, tempH),
                font, brush, "回弹值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3, curY, tempX4 - tempX3, tempH));

            this.DrawText(g, new System.Drawing.Rectangle(tempX4, curY, tempX5 - tempX4, 3 * tempH),
                font, brush, "平均值\n\nRm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX4, curY, tempX5 - tempX4, 3 * tempH));

            this.DrawText(g, new System.Drawing.Rectangle(tempX5, curY, tempX6 - tempX5, 3 * tempH),
                font, brush, "碳化\n深度\ndm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX5, curY, tempX6 - tempX5, 3 * tempH));

            this.DrawText(g, new System.Drawing.Rectangle(tempX6, curY, rightMargin - tempX6, tempH),
                font, brush, "计算值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX6, curY, rightMargin - tempX6, tempH));
            curY += tempH;
            // Numbers the sixteen reading positions 1 to 16 under the rebound-value heading. These
            // cells are two rows high and fill the rest of the header band.
            for (int i = 0; i < 16; ++i)
            {
                tempStr1 = string.Format("{0}", i + 1);
                this.DrawText(g, new System.Drawing.Rectangle(tempX3 + i * gridW, curY, gridW, 2 * tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + i * gridW, curY, gridW, 2 * tempH));
            }
            
            this.DrawText(g, new System.Drawing.Rectangle(tempX6, curY, tempX7 - tempX6, 2 * tempH),
                font, brush, "Raα", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX6, curY, tempX7 - tempX6, 2 * tempH));
            this.DrawText(g, new System.Drawing.Rectangle(tempX7, curY, tempX8 - tempX7, 2 * tempH),
                font, brush, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX7, curY, tempX8 - tempX7, 2 * tempH));
            this.DrawText(g, new System.Drawing.Rectangle(tempX8, curY, tempX9 - tempX8, 2 * tempH),
                font, brush, "Ra", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX8, curY, tempX9 - tempX8, 2 * tempH));
            this.DrawText(g, new System.Drawing.Rectangle(tempX9, curY, tempX10 - tempX9, 2 * tempH),
                font, brush, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX9, curY, tempX10 - tempX9, 2 * tempH));
            this.DrawText(g, new System.Drawing.Rectangle(tempX10, curY, tempX11 - tempX10, 2 * tempH),
                font, brush, "ƒccu", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX10, curY, tempX11 - tempX10, 2 * tempH));
            // The last two columns change meaning per part. When pumping correction is allowed and
            // the part's XinModify is not positive, they show the pumping correction and the
            // strength after it. Otherwise they show the comparison correction K. useBenDuiXiu
            // records the choice so every data row fills the column to match its heading.
            bool isDisablePumpingCorrection = prj.IsDisablePumpingCorrection();
            bool useBenDuiXiu = false;
            if (!isDisablePumpingCorrection && part.XinModify <= 0)
            {
                this.DrawText(g, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, 2 * tempH),
                    font, brush, "泵送\n修正值", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, 2 * tempH));
                useBenDuiXiu = true;
            }
            else
            {
                this.DrawText(g, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, 2 * tempH),
                     font, brush, "比对\n修正\nK", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, 2 * tempH));
            }
            this.DrawText(g, new System.Drawing.Rectangle(tempX12, curY, rightMargin - tempX12, 2 * tempH),
                font, brush, "ƒccu", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX12, curY, rightMargin - tempX12, 2 * tempH));
            curY += 2 * tempH;
            // The element name is drawn once in a cell that spans all ten area rows. The outer
            // rectangle of the whole area block is also drawn before the loop, so rows left empty
            // on a part's last page still sit inside a frame.
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempX - curX, _areaCountOfPage * tempH),
                font, brush, part.PartName, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(curX, curY, tempX - curX, _areaCountOfPage * tempH));
            // Remember where the area block ends. The loop may stop early, and the summary row
            // must always start at this fixed height.
            int y3 = curY + _areaCountOfPage * tempH;
            g.DrawRectangle(pen, new System.Drawing.Rectangle(curX, curY, rightMargin - curX, _areaCountOfPage * tempH));
            for (int j = 0; j < _areaCountOfPage; ++j)
            {
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX, curY, tempX2 - tempX, tempH));
                // Area numbers run on across pages because count starts at the page's first index,
                // so the second page begins at 11.
                tempStr1 = string.Format("{0}", count + 1);
                this.DrawText(g, new System.Drawing.Rectangle(tempX2, curY, tempX3 - tempX2, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX2, curY, tempX3 - tempX2, tempH));
                var tempArea = new CAreaData();
                tempArea = part.GetArea(count);
                for (int num = 0; num < 16; ++num)
                {
                    // A negative reading means the point has no value and is printed as dashes.
                    // Other readings are printed using ToString's default format.
                    if (tempArea.GetRebondDataAt(num) < 0)
                    {
                        tempStr1 = "--";
                    }
                    else
                    {
                        tempStr1 = tempArea.GetRebondDataAt(num).ToString();
                    }
                    this.DrawText(g, new System.Drawing.Rectangle(tempX3 + num * gridW, curY, gridW, tempH),
                        font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + num * gridW, curY, gridW, tempH));
                }
                // Values at or below 0.01 are treated as absent. A mean of 0 prints dashes rather
                // than 0.0. Shown values are rounded to one decimal, so 36.24 prints as 36.2.
                if (tempArea.AveVal <= 0.01)
                {
                    tempStr1 = "--";
                }
                else
                {
                    tempStr1 = tempArea.AveVal.ToString("N1");
                }
                this.DrawText(g, new System.Drawing.Rectangle(tempX4, curY, tempX5 - tempX4, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX4, curY, tempX5 - tempX4, tempH));
                // The carbonation depth arrives already formatted as text from the area, so no
                // threshold or rounding is applied here.
                tempStr1 = tempArea.GetAveCarb();
                this.DrawText(g, new System.Drawing.Rectangle(tempX5, curY, tempX6 - tempX5, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX5, curY, tempX6 - tempX5, tempH));
                // Unlike the other columns, an angle correction close to zero prints as 0.0,
                // because no correction is a valid result.
                if (Math.Abs(tempArea.AngleModifyVal) <= 0.01)
                {
                    tempStr1 = "0.0";
                }
                else
                {
                    tempStr1 = tempArea.AngleModifyVal.ToString("N1");
                }
                this.DrawText(g, new System.Drawing.Rectangle(tempX6, curY, tempX7 - tempX6, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX6, curY, tempX7 - tempX6, tempH));
                // Angle-corrected mean is the mean plus the angle correction. For example, 36.24 +
                // (-1.8) = 34.44 prints as 34.4. A sum at or below 0.01 prints dashes.
                if (tempArea.AveVal + tempArea.AngleModifyVal <= 0.01)
                {
                    tempStr1 = "--";
                }
                else
                {
                    tempStr1 = (tempArea.AveVal + tempArea.AngleModifyVal).ToString("N1");
                }
                this.DrawText(g, new System.Drawing.Rectangle(tempX7, curY, tempX8 - tempX7, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX7, curY, tempX8 - tempX7, tempH));
                // A face correction within 0.01 of zero prints dashes, unlike the angle column.
                if (Math.Abs(tempArea.SideModifyVal) <= 0.01)
                {
                    tempStr1 = "--";
                }
                else
                {
                    tempStr1 = tempArea.SideModifyVal.ToString("N1");
                }
                this.DrawText(g, new System.Drawing.Rectangle(tempX8, curY, tempX9 - tempX8, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX8, curY, tempX9 - tempX8, tempH));
                // Face-corrected mean adds both corrections to the raw mean. Continuing the
                // example, 34.44 + 0.5 = 34.94 prints as 34.9.
                if (tempArea.AveVal + tempArea.AngleModifyVal + tempArea.SideModifyVal <= 0.01)
                {
                    tempStr1 = "--";
                }
                else
                {
                    tempStr1 = (tempArea.AveVal + tempArea.AngleModifyVal + tempArea.SideModifyVal).ToString("N1");
                }
                this.DrawText(g, new System.Drawing.Rectangle(tempX9, curY, tempX10 - tempX9, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX9, curY, tempX10 - tempX9, tempH));
                // Non-positive strength prints dashes. The two configuration mask values stand for
                // results outside the conversion range and are replaced by the part's own min and
                // max strength text. Any other value is printed to one decimal.
                if (tempArea.AreaStrength <= 0)
                {
                    tempStr1 = "--";
                }
                else if (tempArea.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    tempStr1 = part.csMinStrength;
                }
                else if (tempArea.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    tempStr1 = part.csMaxStrength;
                }
                else
                {
                    tempStr1 = tempArea.AreaStrength.ToString("N1");
                }
                this.DrawText(g, new System.Drawing.Rectangle(tempX10, curY, tempX11 - tempX10, tempH),
                    font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX10, curY, tempX11 - tempX10, tempH));
                
                if (useBenDuiXiu)
                {
                    // Pumping branch: a pumping correction within 0.01 of zero prints dashes, and
                    // the final strength uses the same dash and mask rules as the uncorrected
                    // strength.
                    if (Math.Abs(tempArea.PumpModifyVal) <= 0.01)
                    {
                        tempStr1 = "--";
                    }
                    else
                    {
                        tempStr1 = tempArea.PumpModifyVal.ToString("N1");
                    }
                    this.DrawText(g, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, tempH),
                        font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, tempH));
                    if (tempArea.AreaStrengthHS <= 0)
                    {
                        tempStr1 = "--";
                    }
                    else if (tempArea.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    {
                        tempStr1 = part.csMinStrength;
                    }
                    else if (tempArea.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    {
                        tempStr1 = part.csMaxStrength;
                    }
                    else
                    {
                        tempStr1 = tempArea.AreaStrengthHS.ToString("N1");
                    }
                    this.DrawText(g, new System.Drawing.Rectangle(tempX12, curY, rightMargin - tempX12, tempH),
                        font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX12, curY, rightMargin - tempX12, tempH));
                }
                else
                {
                    // Comparison branch: K is blanked when the area carries the NullModify value
                    // or when the project's spec modify mode is 0. The final strength column still
                    // uses the same dash and mask rules.
                    if (tempArea.XinModifyVal == CPartData.NullModify
                        || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                    {
                        tempStr1 = "--";
                    }
                    else
                    {
                        tempStr1 = tempArea.XinModifyVal.ToString("N1");
                    }
                    this.DrawText(g, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, tempH),
                        font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX11, curY, tempX12 - tempX11, tempH));
                    if (tempArea.AreaStrengthHS <= 0)
                    {
                        tempStr1 = "--";
                    }
                    else if (tempArea.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    {
                        tempStr1 = part.csMinStrength;
                    }
                    else if (tempArea.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    {
                        tempStr1 = part.csMaxStrength;
                    }
                    else
                    {
                        tempStr1 = tempArea.AreaStrengthHS.ToString("N1");
                    }
                    this.DrawText(g, new System.Drawing.Rectangle(tempX12, curY, rightMargin - tempX12, tempH),
                        font, brush, tempStr1, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX12, curY, rightMargin - tempX12, tempH));
                }
                // The counter advances before the end check, so printing stops right after the
                // part's last area. The remaining rows keep only the outer frame drawn before the
                // loop.
                ++count;
                curY += tempH;
                if (count >= part.AreaCount)
                {
                    break;
                }
            }
            // Moves the part offset to the next group of ten areas so the next Print call
            // continues where this page stopped.
            _pageInPartOffSet++;
            curY = y3;

            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempX - curX, tempH),
               font, brush, "计算强度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(curX, curY, tempX - curX, tempH));

            // n shows the part's total area count, not the number of rows on this page.
            this.DrawText(g, new System.Drawing.Rectangle(tempX, curY, tempX2 - tempX, tempH),
                font, brush, "n=" + part.AreaCount, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX, curY, tempX2 - tempX, tempH));

            // The summary formulas are bitmaps embedded in this assembly and loaded by manifest
            // resource name. Renaming a resource file or changing its namespace makes
            // GetManifestResourceStream return nothing, and loading the image then fails.
            System.IO.Stream stream1 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.强度平均值.bmp");
            Image image1 = Image.FromStream(stream1);
            g.DrawImage(image1, tempX2, curY, 8 * gridW, tempH);
            image1.Dispose();
            stream1.Dispose();
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX2, curY, 8 * gridW, tempH));

            stream1 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.标准差.bmp");
            image1 = Image.FromStream(stream1);
            // The standard-deviation image begins at tempX3 + 7*gridW, which equals tempX2 +
            // 8*gridW, so it starts exactly where the mean-strength image ends. Its cell continues
            // to tempX4, where the minimum-strength cell begins.
            g.DrawImage(image1, tempX3 + 7 * gridW, curY, 8 * gridW, tempH);
            image1.Dispose();
            stream1.Dispose();
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + 7 * gridW, curY, 9 * gridW, tempH));

            stream1 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.最小强度换算值.bmp");
            image1 = Image.FromStream(stream1);
            g.DrawImage(image1, tempX4, curY, 8 * gridW, tempH);
            image1.Dispose();
            stream1.Dispose();
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX4, curY, rightMargin - tempX4, tempH));

            curY += tempH;
            // The face-state and angle cells share the left 9*gridW span. Each is two rows high
            // and together they fill the four-row instrument band.
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, tempX2 - curX, 2 * tempH),
                font, brush, "测面状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(curX, curY, tempX2 - curX, 2 * tempH));

            // Face description from GetTestSideString(1), followed by entries 2 and 3 in
            // parentheses. Entry 0 is used for the test angle below.
            testSpec = part.GetTestSideString(1);
            testSpec += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            this.DrawText(g, new System.Drawing.Rectangle(tempX2, curY, 9 * gridW, 2 * tempH),
                font, brush, testSpec, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX2, curY, 9 * gridW, 2 * tempH));

            this.DrawText(g, new System.Drawing.Rectangle(curX, curY + 2 * tempH, tempX2 - curX, 2 * tempH),
                font, brush, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(curX, curY + 2 * tempH, tempX2 - curX, 2 * tempH));

            testSpec = part.GetTestSideString(0);
            this.DrawText(g, new System.Drawing.Rectangle(tempX2, curY + 2 * tempH, 9 * gridW, 2 * tempH),
                font, brush, testSpec, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX2, curY + 2 * tempH, 9 * gridW, 2 * tempH));

            // The instrument band of 4*tempH = 100 is split into three rows. Integer division
            // gives 33 and 33, and the last row takes the remaining 100 - 66 = 34, so the rows
            // fill the band exactly.
            int tempH2 = 4 * tempH / 3;
            this.DrawText(g, new System.Drawing.Rectangle(tempX3 + 8 * gridW, curY,
                gridW, 4 * tempH), font, brush, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + 8 * gridW, curY, gridW, 4 * tempH));
            this.DrawText(g, new System.Drawing.Rectangle(tempX3 + 9 * gridW, curY,
                3 * gridW, tempH2), font, brush, "型号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + 9 * gridW, curY, 3 * gridW, tempH2));
            // Instrument model, serial number and calibration value come from the part's
            // GetStrings entries 11, 10 and 17 and are drawn in the value column between the label
            // column and tempX6.
            testSpec = part.GetStrings(11);
            this.DrawText(g, new System.Drawing.Rectangle(tempX3 + 12 * gridW, curY,
                tempX6 - (tempX3 + 12 * gridW), tempH2), font, brush, testSpec, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + 12 * gridW, curY,
                tempX6 - (tempX3 + 12 * gridW), tempH2));

            this.DrawText(g, new System.Drawing.Rectangle(tempX3 + 9 * gridW, curY + tempH2,
                3 * gridW, tempH2), font, brush, "编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + 9 * gridW, curY + tempH2,
                3 * gridW, tempH2));
            testSpec = part.GetStrings(10);
            this.DrawText(g, new System.Drawing.Rectangle(tempX3 + 12 * gridW, curY + tempH2,
                tempX6 - (tempX3 + 12 * gridW), 4 * tempH - 2 * tempH2), font, brush, testSpec, PartPrintFormat.Alignment.Center);

            this.DrawText(g, new System.Drawing.Rectangle(tempX3 + 9 * gridW,
                curY + 2 * tempH2, 3 * gridW, 4 * tempH - 2 * tempH2), font, brush,
                "率定值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + 9 * gridW,
                curY + 2 * tempH2, 3 * gridW, 4 * tempH - 2 * tempH2));
            testSpec = part.GetStrings(17);
            this.DrawText(g, new System.Drawing.Rectangle(tempX3 + 12 * gridW, curY + 2 * tempH2,
                tempX6 - (tempX3 + 12 * gridW), tempH2), font, brush, testSpec, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX3 + 12 * gridW, curY + 2 * tempH2,
                tempX6 - (tempX3 + 12 * gridW), 4 * tempH - 2 * tempH2));

            this.DrawText(g, new System.Drawing.Rectangle(tempX6, curY, tempX7 - tempX6, 4 * tempH),
                font, brush, "备\n\n注", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX6, curY, tempX7 - tempX6, 4 * tempH));
            // Remarks come from GetStrings(1) and fill the full four-row height from tempX7 to the
            // right margin.
            this.DrawText(g, new System.Drawing.Rectangle(tempX7, curY, rightMargin - tempX7, 4 * tempH),
                font, brush, part.GetStrings(1), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new System.Drawing.Rectangle(tempX7, curY, rightMargin - tempX7, 4 * tempH));

            curY += 4 * tempH;
            this.DrawText(g, new System.Drawing.Rectangle(curX, curY, rightMargin - curX, tempH),
                font, brush, "注：此表格2006年03月01日生效", PartPrintFormat.Alignment.Left);
            curY += tempH;
            // Setting 2 controls whether the reviewer role appears at all. It governs both the
            // label here and the name or signature below. The proof and test labels are always
            // printed.
            if (this.GetSetting(2))
            {
                this.DrawText(g, new System.Drawing.Rectangle(curX, curY, 300, tempH),
                         font, brush, "复核：", PartPrintFormat.Alignment.Left);
            }
            this.DrawText(g, new System.Drawing.Rectangle(tempX2 + 2 * gridW, curY, 100, tempH),
                     font, brush, "校对：", PartPrintFormat.Alignment.Left);
            this.DrawText(g, new System.Drawing.Rectangle(tempX2 + 8 * gridW, curY, 100, tempH),
                     font, brush, "测试：", PartPrintFormat.Alignment.Left);

            int who1PointX, who2PointX, who3PointX;
            // Name positions sit 40 units to the right of each label's left edge, leaving room for
            // the two-character label text.
            who1PointX = curX + 40;
            who2PointX = tempX2 + 2 * gridW + 40;
            who3PointX = tempX2 + 8 * gridW + 40;
            // Setting 4 prints staff names as text. Otherwise setting 5 draws their signature
            // images from file paths. If neither is set, only the labels appear. Person indices 1,
            // 5 and 3 map to the reviewer, proof and test roles in every branch.
            if (this.GetSetting(4))
            {
                if (this.GetSetting(2))
                {
                    this.DrawText(g, new System.Drawing.Rectangle(who1PointX, curY, 3 * gridW, tempH),
                        font, brush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
                }
                this.DrawText(g, new System.Drawing.Rectangle(who2PointX, curY, 3 * gridW, tempH),
                    font, brush, part.GetPersons(5), PartPrintFormat.Alignment.Left);
                this.DrawText(g, new System.Drawing.Rectangle(who3PointX, curY, 3 * gridW, tempH),
                    font, brush, part.GetPersons(3), PartPrintFormat.Alignment.Left);
            }
            else if (this.GetSetting(5))
            {
                if (this.GetSetting(2))
                {
                    this.PrintImage(g, who1PointX, curY, part.GetPersonPath(1));
                }
                this.PrintImage(g, who2PointX, curY, part.GetPersonPath(5));
                this.PrintImage(g, who3PointX, curY, part.GetPersonPath(3));
            }

            // The fonts, brush, pens and string format are created on every call, so they are
            // disposed at the end of the page.
            font1.Dispose();
            font.Dispose();
            font2.Dispose();
            pen.Dispose();
            pen2.Dispose();
            brush.Dispose();
            stringFormat.Dispose();
        }
    }
}
