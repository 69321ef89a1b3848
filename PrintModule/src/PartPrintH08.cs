/*
 * Lays out and draws a single landscape page of one component's rebound-hammer strength record
 * onto the print graphics, and is called once per page. Each call reads its page position within
 * the component from the inherited offset fields and draws that page's ten-area slice. It sets
 * HasMorePages from that position and then advances the position, so the print loop keeps calling
 * until every area is drawn. The drawing runs top to bottom: optional page number, titles, project
 * lines, a fixed-size grid of two header rows and ten area rows, then a footer with instrument
 * data, remarks, conclusion, signatures and dates.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 横向打印格式8
    /// Sheet1，横向，每页输出10个测区
    /// </summary>
    [Serializable]
    class PartPrintH08 : PartPrintFormat
    {
        /// <summary>
        /// Fixes the layout identity for this format: landscape, ten areas per page, and page
        /// counters set to their starting values before the first Print call.
        /// </summary>
        public PartPrintH08()
        {
            this._name = "横向08-浙江新昌";
            this._note = "打印方向：横向打印" + "\r\n" + "创建时间：2013-10-21" + "\r\n";
            this._isTransversePrint = true;
            this._areaCountOfPage = 10;
            this.PageOffSet = 1;
            this.TotalPageCount = 1;
            this.PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws the page at the current in-part offset for one component of the project, using the
        /// print margins as the drawing box. The offset fields it reads and advances are shared
        /// between successive calls, so a component's pages must be printed in order without
        /// changing those fields between calls.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int nLeft = e.MarginBounds.Left;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;

            #region 打印页面布局参数
            int rowHeight = 25;
            int segLen = 30;
            int segWidth = 28;
            // All horizontal positions are measured from the left margin, and the usable width is
            // the margin box width, so the table scales only in its last, right-hand column.
            int maxWidth = nRight - nLeft;
            #endregion

            Graphics gPage = e.Graphics;
            Font fontTitle = new Font("宋体", 15, FontStyle.Bold);
            Font fontText = new Font("宋体", 10);
            Font fontSubTitle = new Font("宋体", 11, FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            int baseX = nLeft;
            int baseY = nTop;
            // Index of the first area on this page, for example offset 2 with ten areas per page
            // starts at area index 20.
            int areaIndex = _pageInPartOffSet * this.AreaCountOfPage;

            // More pages remain while the current offset is below the index of the component's
            // last page. With 25 areas, (25 - 1) / 10 = 2, so pages 0 and 1 report more pages and
            // page 2 ends the job; with exactly 10 areas, 9 / 10 = 0 and a single page is printed.
            if (this.PageInPartOffSet < (part.AreaCount - 1) / this.AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else e.HasMorePages = false;

            // Page count of this component by the same integer division, for example 25 areas give
            // 24 / 10 + 1 = 3 pages and 10 areas give 1 page.
            int nPartPageCount = (part.AreaCount - 1) / this.AreaCountOfPage + 1;

            string s;
            string author;
            // The page number is drawn only when TableSets[1] is on and either the component spans
            // several pages or TableSets[0] is off. The running page counter advances only when a
            // number is shown, so the next shown page continues the sequence.
            if ((nPartPageCount > 1 || !this.TableSets[0]) && this.TableSets[1])
            {
                author = string.Format("第{0}页/共{1}页", this.PageOffSet + 1, this.TotalPageCount);
                this.DrawText(gPage, new Rectangle(nRight - 300, baseY - 40, 300, rowHeight), fontText, brush, author, Alignment.Right);
                this.PageOffSet++;
            }

            this.DrawText(gPage, new Rectangle(baseX, baseY, maxWidth, segLen), fontSubTitle, brush, BaseUnitTable.Field_Name, Alignment.Center);
            baseY += segLen;
            this.DrawText(gPage, new Rectangle(baseX, baseY, maxWidth, segLen), fontTitle, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            baseY += segLen;
            strFormat.Alignment = StringAlignment.Near;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;
            // Extra gap of 30 below the title before the project lines start.
            baseY += 30;

            #region 打印工程信息
            // The right-hand field on each project line starts 400 units left of the right margin
            // and shares the row with the left-hand field, which is drawn across the full width.
            this.DrawText(gPage, new Rectangle(baseX, baseY, maxWidth, rowHeight), fontText, brush, "委托单位:" + prj.GetBasicString((int)CProject.BasicInfo.BI_Owner), Alignment.Left);
            this.DrawText(gPage, new Rectangle(nRight - 400, baseY, 300, rowHeight), fontText, brush, "委托编号:" + prj.GetBasicString((int)CProject.BasicInfo.BI_PrjNum), Alignment.Left);
            baseY += rowHeight;
            this.DrawText(gPage, new Rectangle(baseX, baseY, maxWidth, rowHeight), fontText, brush, "工程名称:" + prj.PrjName, Alignment.Left);
            this.DrawText(gPage, new Rectangle(nRight - 400, baseY, 300, rowHeight), fontText, brush, "构件名称:" + part.PartName, Alignment.Left);
            baseY += rowHeight;
            #endregion

            // Outer frame of the grid, tall enough for two header rows plus ten area rows (12 × 25
            // = 300). Its size is fixed, so the frame stays the same on a short last page.
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY, maxWidth, (_areaCountOfPage + 2) * rowHeight));

            #region 设定区域划分
            // Column edges built from 28-unit cells: the ID and area columns take 100, then 16
            // reading cells (448). That gives x3 = left + 548 for the mean, x4 = left + 604 for
            // carbonation (four cells), x5 = left + 716 and x6 = left + 772 for the two corrected
            // means, and x7 = left + 828 for the strength block, which runs to the right margin.
            int x1 = baseX + 100;
            int x2 = baseX + 50;
            int x3 = x1 + segWidth * 16;
            int x4 = x3 + segWidth * 2;
            int x5 = x4 + segWidth * 4;
            int x6 = x5 + segWidth * 2;
            int x7 = x6 + segWidth * 2;

            #endregion

            #region 画表格标题
            this.DrawText(gPage, new Rectangle(baseX, baseY, 100, rowHeight), fontText, brush, "编  号", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY, 100, rowHeight));
            this.DrawText(gPage, new Rectangle(x1, baseY, segWidth * 16, rowHeight), fontText, brush, "回           弹           值", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1, baseY, segWidth * 16, rowHeight));
            // The mean and the two corrected-mean columns span both header rows, so they need no
            // second-row caption. Carbonation and strength get a caption over two sub-columns.
            this.DrawText(gPage, new Rectangle(x3, baseY, segWidth * 2, 2 * rowHeight), fontText, brush, "Rm", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x3, baseY, segWidth * 2, 2 * rowHeight));

            this.DrawText(gPage, new Rectangle(x4, baseY, segWidth * 4, rowHeight), fontText, brush, "碳化深度(mm)", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x4, baseY, segWidth * 4, rowHeight)); ;
            this.DrawText(gPage, new Rectangle(x4, baseY + rowHeight, segWidth * 2, rowHeight), fontText, brush, "测值", Alignment.Center); ;
            gPage.DrawRectangle(pen, new Rectangle(x4, baseY + rowHeight, segWidth * 2, rowHeight));
            this.DrawText(gPage, new Rectangle(x4 + 2 * segWidth, baseY + rowHeight, segWidth * 2, rowHeight), fontText, brush, "计算", Alignment.Center); ;
            gPage.DrawRectangle(pen, new Rectangle(x4 + 2 * segWidth, baseY + rowHeight, segWidth * 2, rowHeight));

            this.DrawText(gPage, new Rectangle(x5, baseY, segWidth * 2, 2 * rowHeight), fontText, brush, "角  度\n修正后", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x5, baseY, segWidth * 2, 2 * rowHeight));
            this.DrawText(gPage, new Rectangle(x6, baseY, segWidth * 2, 2 * rowHeight), fontText, brush, "浇筑面\n修正后", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x6, baseY, segWidth * 2, 2 * rowHeight));
            this.DrawText(gPage, new Rectangle(x7, baseY, nRight - x7, rowHeight), fontText, brush, "测区强度值(MPa)", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x7, baseY, nRight - x7, rowHeight));
            this.DrawText(gPage, new Rectangle(x7, baseY + rowHeight, segWidth * 2, rowHeight), fontText, brush, "换算值", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x7, baseY + rowHeight, segWidth * 2, rowHeight));
            // The caption of the last column depends on the same project and component settings:
            // pumping correction active and XinModify not positive gives the pumping caption,
            // otherwise the comparison caption.
            if (prj.IsDisablePumpingCorrection() == false && part.XinModify <= 0)
            {
                this.DrawText(gPage, new Rectangle(x7 + 2 * segWidth, baseY + rowHeight, nRight - x7 - 2 * segWidth, rowHeight), fontText, brush, "泵送修正后", Alignment.Center);
            }
            else this.DrawText(gPage, new Rectangle(x7 + 2 * segWidth, baseY + rowHeight, nRight - x7 - 2 * segWidth, rowHeight), fontText, brush, "比对修正后", Alignment.Center);

            gPage.DrawRectangle(pen, new Rectangle(x7 + 2 * segWidth, baseY + rowHeight, nRight - x7 - 2 * segWidth, rowHeight));


            // Moves to the second header row, which holds the component and area captions and the
            // reading numbers.
            baseY += rowHeight;

            this.DrawText(gPage, new Rectangle(baseX, baseY, 50, rowHeight), fontText, brush, "构件", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY, 50, rowHeight));

            // The divider between the component and area columns is a single line, not per-row
            // cells. It runs from this row through all ten area rows because the component ID
            // below is one merged cell.
            gPage.DrawLine(pen, new Point(baseX + 50, baseY), new Point(baseX + 50, baseY + (this._areaCountOfPage + 1) * rowHeight));
            this.DrawText(gPage, new Rectangle(x2, baseY, 50, rowHeight), fontText, brush, "测区", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x2, baseY, 50, rowHeight));

            // Numbers the sixteen reading columns 1 to 16 to match the reading slots read for each
            // area below.
            for (int i = 0; i < 16; i++)
            {
                s = string.Format("{0}", i + 1);
                this.DrawText(gPage, new Rectangle(x1 + i * segWidth, baseY, segWidth, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x1 + i * segWidth, baseY, segWidth, rowHeight));
            }

            baseY += rowHeight;

            // The component ID is drawn once, centred over the whole ten-row block. areaEndY
            // records the bottom of that block so the footer can be placed below it regardless of
            // how many rows are filled.
            this.DrawText(gPage, new Rectangle(baseX, baseY, 50, this._areaCountOfPage * rowHeight), fontText, brush, part.PartID, Alignment.Center);
            int areaEndY = baseY + this._areaCountOfPage * rowHeight;
            #endregion

            // Draws up to ten area rows, each showing a 1-based area number, the readings, the
            // mean, carbonation, corrected means and strengths. Every row advances baseY by one
            // row height.
            for (int i = 0; i < this._areaCountOfPage; i++)
            {
                s = string.Format("{0}", areaIndex + 1);
                this.DrawText(gPage, new Rectangle(x2, baseY, 50, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x2, baseY, 50, rowHeight));
                CAreaData area = new CAreaData();
                area = part.GetArea(areaIndex);
                // Each area has sixteen reading slots; a negative value in a slot prints as "--"
                // instead of a number.
                for (int k = 0; k < 16; k++)
                {
                    //回弹值
                    if (area.GetRebondDataAt(k) < 0) s = "--";
                    else
                    {
                        int title2 = area.GetRebondDataAt(k);
                        s = title2.ToString();
                    }
                    this.DrawText(gPage, new Rectangle(x1 + k * segWidth, baseY, segWidth, rowHeight), fontText, brush, s, Alignment.Center);
                    gPage.DrawRectangle(pen, new Rectangle(x1 + k * segWidth, baseY, segWidth, rowHeight));
                }


                //回弹值均值
                if (area.AveVal <= 0.01) s = "--";
                else s = area.AveVal.ToString("N1");
                // The mean prints with one decimal when above 0.01 and as "--" otherwise, so an
                // unmeasured area with a zero mean shows a dash.
                this.DrawText(gPage, new Rectangle(x3, baseY, segWidth * 2, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x3, baseY, segWidth * 2, rowHeight));

                //碳化测值
                s = area.GetAveCarb();
                // The measured carbonation column always shows the area's own carbonation text.
                this.DrawText(gPage, new Rectangle(x4, baseY, segWidth * 2, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x4, baseY, segWidth * 2, rowHeight));

                //碳化计算值
                if (part.PartEva == PartEvaluation.E_AREA) s = area.GetAveCarb();
                else s = part.GetAveCarb();
                // The calculated carbonation uses the area's value when the component is evaluated
                // per area, otherwise the component-wide value is repeated on every row.
                this.DrawText(gPage, new Rectangle(x4 + 2 * segWidth, baseY, segWidth * 2, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x4 + 2 * segWidth, baseY, segWidth * 2, rowHeight));

                //角度修正
                if (area.AveVal + area.AngleModifyVal <= 0.01) s = "--";
                else s = (area.AveVal + area.AngleModifyVal).ToString("N1");
                // Angle-corrected mean is the mean plus the angle correction, for example 35.2 +
                // (-2.1) = 33.1. A sum not above 0.01 prints "--".
                this.DrawText(gPage, new Rectangle(x5, baseY, segWidth * 2, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x5, baseY, segWidth * 2, rowHeight));

                //浇筑面修正
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01) s = "--";
                else s = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                // Casting-face corrected value adds the side correction to the angle-corrected
                // mean, for example 33.1 + 1.0 = 34.1, with the same dash rule.
                this.DrawText(gPage, new Rectangle(x6, baseY, segWidth * 2, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x6, baseY, segWidth * 2, rowHeight));

                //测区强度修正前 
                if (area.AreaStrength <= 0) s = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    s = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    s = part.csMaxStrength;
                else s = area.AreaStrength.ToString("N1");
                // A strength equal to one of the two configured mask values stands for an
                // out-of-range result. It prints the component's min or max strength text instead
                // of the number; zero or below prints "--".
                this.DrawText(gPage, new Rectangle(x7, baseY, segWidth * 2, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x7, baseY, segWidth * 2, rowHeight));

                //泵送、角度、95水平修正后
                bool bt = prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone;
                // When the project's special correction mode is 0 the corrected-strength column is
                // left as "--" for every area. Otherwise AreaStrengthHS is shown with the same
                // dash and mask rules as the unmodified strength.
                if (bt)
                {
                    s = "--";
                }
                else
                {
                    if (area.AreaStrengthHS <= 0) s = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        s = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        s = part.csMaxStrength;
                    else s = area.AreaStrengthHS.ToString("N1");
                }

                // The corrected-strength cell takes all remaining width from x7 + 56 to the right
                // margin.
                this.DrawText(gPage, new Rectangle(x7 + 2 * segWidth, baseY, nRight - x7 - 2 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
                gPage.DrawRectangle(pen, new Rectangle(x7 + 2 * segWidth, baseY, nRight - x7 - 2 * segWidth, rowHeight));
                areaIndex++;
                baseY += rowHeight;
                // Stops after the component's last area, so a short last page leaves the remaining
                // rows blank inside the outer frame. For 25 areas the third page draws indices 20
                // to 24 and stops.
                if (areaIndex >= part.AreaCount) break;
            }

            //记录此构件已打印的页数
            _pageInPartOffSet++;

            #region 打印底部信息
            //打印构件评定结果和设计强度
            baseY = areaEndY;
            // The in-part page offset has already been advanced for the next call. The footer
            // restarts at the bottom of the full ten-row block, so its position is the same on
            // every page. Its left column holds the casting face, test angle and pumping rows.
            DrawText(gPage, new Rectangle(baseX, baseY, x1 - baseX, rowHeight), fontText, brush, "测量浇筑面", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY, x1 - baseX, rowHeight));
            // The casting-face cell shows test-side text 1 followed by texts 2 and 3 in
            // parentheses.
            s = part.GetTestSideString(1);
            s += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(gPage, new Rectangle(x1, baseY, 5 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1, baseY, 5 * segWidth, rowHeight));

            DrawText(gPage, new Rectangle(baseX, baseY + rowHeight, x1 - baseX, rowHeight), fontText, brush, "测试角度", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY + rowHeight, x1 - baseX, rowHeight));
            // The test-angle row reuses the same test-side lookup with index 0.
            s = part.GetTestSideString(0);
            DrawText(gPage, new Rectangle(x1, baseY + rowHeight, 5 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1, baseY + rowHeight, 5 * segWidth, rowHeight));

            DrawText(gPage, new Rectangle(baseX, baseY + 2 * rowHeight, x1 - baseX, rowHeight), fontText, brush, "泵送混凝土", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY + 2 * rowHeight, x1 - baseX, rowHeight));

            if (part.IsPump) s = "泵送";
            else s = "非泵送";
            // The pumping row shows one of two fixed words chosen from the component's pump flag.
            DrawText(gPage, new Rectangle(x1, baseY + 2 * rowHeight, 5 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1, baseY + 2 * rowHeight, 5 * segWidth, rowHeight));

            DrawText(gPage, new Rectangle(x1 + 5 * segWidth, baseY, 4 * segWidth, rowHeight), fontText, brush, "砼设计等级", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1 + 5 * segWidth, baseY, 4 * segWidth, rowHeight));
            if (part.DesignClass == DesignClass.Class_None) s = "\\";
            else s = part.DesignClass.ToString();
            // A component without a design class shows a backslash instead of a class name.
            DrawText(gPage, new Rectangle(x1 + 9 * segWidth, baseY, 6 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1 + 9 * segWidth, baseY, 6 * segWidth, rowHeight));

            DrawText(gPage, new Rectangle(x1 + 5 * segWidth, baseY + rowHeight, 4 * segWidth, rowHeight), fontText, brush, "最大碳化深度", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1 + 5 * segWidth, baseY + rowHeight, 4 * segWidth, rowHeight));
            // Maximum carbonation of 0.1 or less prints as a dash. The unit is appended either
            // way, for example 2.5 becomes "2.5 (mm)" and 0 becomes "-- (mm)".
            if (part.CarbMax <= 0.1) s = "--";
            else s = part.CarbMax.ToString("N1");
            s += " (mm)";
            DrawText(gPage, new Rectangle(x1 + 9 * segWidth, baseY + rowHeight, 6 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1 + 9 * segWidth, baseY + rowHeight, 6 * segWidth, rowHeight));

            DrawText(gPage, new Rectangle(x1 + 5 * segWidth, baseY + 2 * rowHeight, 4 * segWidth, rowHeight), fontText, brush, "测区强度换算", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1 + 5 * segWidth, baseY + 2 * rowHeight, 4 * segWidth, rowHeight));
            // Names the strength conversion curve chosen by the component's calculation mode.
            s = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(gPage, new Rectangle(x1 + 9 * segWidth, baseY + 2 * rowHeight, 6 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x1 + 9 * segWidth, baseY + 2 * rowHeight, 6 * segWidth, rowHeight));

            //打印仪器率定值
            DrawText(gPage, new Rectangle(x3 - segWidth, baseY, segWidth, 3 * rowHeight), fontText, brush, "回\n弹\n仪", Alignment.Center);
            // The instrument block sits one cell left of x3, with a vertical caption spanning the
            // three footer rows. Its model, serial and calibration values come from the
            // component's string slots 11, 10 and 16.
            gPage.DrawRectangle(pen, new Rectangle(x3 - segWidth, baseY, segWidth, 3 * rowHeight));
            DrawText(gPage, new Rectangle(x3, baseY, 3 * segWidth, rowHeight), fontText, brush, "型\u3000\u3000号", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x3, baseY, 3 * segWidth, rowHeight));
            s = part.GetStrings(11);
            DrawText(gPage, new Rectangle(x3 + 3 * segWidth, baseY, 5 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x3 + 3 * segWidth, baseY, 5 * segWidth, rowHeight));

            DrawText(gPage, new Rectangle(x3, baseY + rowHeight, 3 * segWidth, rowHeight), fontText, brush, "编\u3000\u3000号", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x3, baseY + rowHeight, 3 * segWidth, rowHeight));
            s = part.GetStrings(10);
            DrawText(gPage, new Rectangle(x3 + 3 * segWidth, baseY + rowHeight, 5 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x3 + 3 * segWidth, baseY + rowHeight, 5 * segWidth, rowHeight));

            DrawText(gPage, new Rectangle(x3, baseY + 2 * rowHeight, 3 * segWidth, rowHeight), fontText, brush, "率 定 值", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x3, baseY + 2 * rowHeight, 3 * segWidth, rowHeight));
            s = part.GetStrings(16);
            DrawText(gPage, new Rectangle(x3 + 3 * segWidth, baseY + 2 * rowHeight, 5 * segWidth, rowHeight), fontText, brush, s, Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(x3 + 3 * segWidth, baseY + 2 * rowHeight, 5 * segWidth, rowHeight));

            //打印备注
            DrawText(gPage, new Rectangle(x6, baseY, 1 * segWidth, rowHeight * 5), fontText, brush, "备\n\n注", Alignment.Center);
            // The remarks box spans five rows, the three footer rows plus the conclusion and
            // standard rows. Those two rows end at x6 so they do not overlap it; its text is the
            // component's string slot 1.
            gPage.DrawRectangle(pen, new Rectangle(x6, baseY, 1 * segWidth, rowHeight * 5));
            s = part.GetStrings(1);
            DrawText(gPage, new Rectangle(x6 + segWidth, baseY, nRight - x6 - segWidth, rowHeight * 5), fontText, brush, s, Alignment.Left);
            gPage.DrawRectangle(pen, new Rectangle(x6 + segWidth, baseY, nRight - x6 - segWidth, rowHeight * 5));

            // Skips past the three footer rows to the conclusion row.
            baseY += 3 * rowHeight;
            DrawText(gPage, new Rectangle(baseX, baseY, x1 - baseX, rowHeight), fontText, brush, "强度(MPa)", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY, x1 - baseX, rowHeight));
            // Conclusion text comes from the component and is left-aligned between x1 and x6.
            s = part.getPartConclusion();
            DrawText(gPage, new Rectangle(x1, baseY, x6 - x1, rowHeight), fontText, brush, s, Alignment.Left);
            gPage.DrawRectangle(pen, new Rectangle(x1, baseY, x6 - x1, rowHeight));

            baseY += rowHeight;
            DrawText(gPage, new Rectangle(baseX, baseY, x1 - baseX, rowHeight), fontText, brush, "执行标准", Alignment.Center);
            gPage.DrawRectangle(pen, new Rectangle(baseX, baseY, x1 - baseX, rowHeight));
            // Standard name is the project's spec entry 0, on the row under the conclusion.
            s = prj.GetSpecName(0);
            DrawText(gPage, new Rectangle(x1, baseY, x6 - x1, rowHeight), fontText, brush, s, Alignment.Left);
            gPage.DrawRectangle(pen, new Rectangle(x1, baseY, x6 - x1, rowHeight));

            baseY += rowHeight;
            // Signature row: the tester caption is always drawn. The recheck and check captions
            // appear only when settings 2 and 3 are on, and the matching names or images follow
            // the same two settings.
            DrawText(gPage, new Rectangle(baseX + 10, baseY, 3 * segWidth, rowHeight), fontText, brush, "检测:", Alignment.Left);
            if (GetSetting(2)) DrawText(gPage, new Rectangle(baseX + 6 * segWidth, baseY, 3 * segWidth, rowHeight), fontText, brush, "复核:", Alignment.Left);
            if (GetSetting(3)) DrawText(gPage, new Rectangle(baseX + 11 * segWidth, baseY, 3 * segWidth, rowHeight), fontText, brush, "审核:", Alignment.Left);

            int x10, x11, x12;
            // Names or signature images start just right of each caption: 50 in for the tester and
            // 40 past the caption start for the other two.
            x10 = baseX + 50;
            x11 = baseX + 6 * segWidth + 40;
            x12 = baseX + 11 * segWidth + 40;

            // Setting 4 prints signer names as text. Only when it is off does setting 5 print
            // their images from the component's stored paths; with both off only the captions
            // appear.
            if (GetSetting(4))
            {
                DrawText(gPage, new Rectangle(x10, baseY, 3 * segWidth, rowHeight), fontText, brush, part.GetPersons((int)PartPerson.TestPerson), Alignment.Left);
                if (GetSetting(2)) DrawText(gPage, new Rectangle(x11, baseY, 3 * segWidth, rowHeight), fontText, brush, part.GetPersons((int)PartPerson.ReCheckPerson), Alignment.Left);
                if (GetSetting(3)) DrawText(gPage, new Rectangle(x12, baseY, 3 * segWidth, rowHeight), fontText, brush, part.GetPersons((int)PartPerson.CheckPerson), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(gPage, x10, baseY, part.GetPersonPath((int)PartPerson.TestPerson));
                if (GetSetting(2)) PrintImage(gPage, x11, baseY, part.GetPersonPath((int)PartPerson.ReCheckPerson));
                if (GetSetting(3)) PrintImage(gPage, x12, baseY, part.GetPersonPath((int)PartPerson.CheckPerson));
            }

            // dateTime is overwritten only when a date exists; a missing pour or test date prints
            // "----" instead.
            DateTime dateTime = DateTime.Now;
            s = "浇筑日期:";
            if (!part.PourTime.HasValue)
            {
                s += "----";
            }
            else
            {
                dateTime = part.PourTime.Value;
                s += dateTime.ToString("yyyy年M月d日");
            }
            DrawText(gPage, new Rectangle(x1 + 13 * segWidth, baseY, 3 * segWidth, rowHeight), fontText, brush, s, Alignment.Left);

            s = "检测日期:";
            if (!part.TestTime.HasValue)
            {
                s += "----";
            }
            else
            {
                dateTime = part.TestTime.Value;
                s += dateTime.ToString("yyyy年M月d日");
                // The age in days is appended to the test date only when it is positive, for
                // example "(龄期:28天)".
                if (part.Days > 0) s += string.Format("\u3000(龄期:{0}天)", part.Days);
            }
            DrawText(gPage, new Rectangle(x1 + 20 * segWidth, baseY, 3 * segWidth, rowHeight), fontText, brush, s, Alignment.Left);
            #endregion

            // Releases the fonts, pen, brush and string format created at the start of this
            // call.
            fontTitle.Dispose();
            fontText.Dispose();
            fontSubTitle.Dispose();
            pen.Dispose();
            brush.Dispose();
            strFormat.Dispose();
        }
    }
}
