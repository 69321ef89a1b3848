/*
 * Draws one page of a landscape rebound-hammer test record for a single member onto a print page
 * event. The page has a header block, a fixed-height table of up to ten test areas, and a footer
 * with statistics, instrument data and signature lines. Each call to Print draws the areas
 * starting at _pageInPartOffSet * AreaCountOfPage and sets HasMorePages from how many pages the
 * part needs. It then advances _pageInPartOffSet and, when the page label is shown, PageOffSet.
 * These counters stay on the instance between calls, so Print must be called once per PrintPage
 * event, in page order, for the same part. Every cell's rectangle is built from margin-relative
 * offsets and the constants set at the top of Print.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Landscape record-sheet format: the constructor fixes the orientation and rows per page, and
    /// Print draws one page at a time using the base class's DrawText, PrintImage, GetSetting and
    /// TableSets.
    /// </summary>
    [Serializable]
    //河南新乡横向打印格式
    public class PartPrintH17 : PartPrintFormat
    {
        /// <summary>
        /// Sets the name and note text for this format, marks it as landscape, and sets the
        /// starting page counters; ten area rows fit on each page.
        /// </summary>
        public PartPrintH17()
        {
            _name = "横向17-河南新乡";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-23\r\n";
            _isTransversePrint = true;             //设定打印格式为横向打印
            _areaCountOfPage = 10;                 //设定一页打印10个测区数据
            // The page label prints PageOffSet + 1, so this starting value feeds the first label
            // Print draws.
            PageOffSet = 1;
            TotalPageCount = 1;
            // A page-within-part offset of 0 makes the first Print call start at the part's first
            // area.
            PageInPartOffSet = 0;

        }
        /// <summary>
        /// Draws one page and sets HasMorePages for the PrintDocument loop. Positions are in the
        /// print Graphics' default units (hundredths of an inch), measured from the margin bounds.
        /// lineOffset moves down as each row is drawn.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int linLeft = e.MarginBounds.Left;   //左边
            int linTop = e.MarginBounds.Top;     //顶边
            int linRight = e.MarginBounds.Right; //右边
            int lineHeight = 25;                 //行高
            int titleHeight = 30;                //标题行高
            // charWidth is the width of one rebound-reading cell; most table column edges below
            // are multiples of it.
            int charWidth = 28;                  //字符宽度
            int writableWidth = linRight - linLeft;//可书写宽度
            Graphics g = e.Graphics;
            Font fontPrintTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontPrintContext = new Font("宋体", 10);
            Brush bl = new SolidBrush(Color.Black);
            Pen pen = new Pen(bl);
            StringFormat sformat = new StringFormat();

            sformat.Alignment = StringAlignment.Center;
            sformat.LineAlignment = StringAlignment.Center;
            sformat.FormatFlags = StringFormatFlags.LineLimit;

            int lineLeft = linLeft;          //每行的排头，可随意更改每一列的大小 
            int lineOffset = linTop;         //当前行偏移量
            // First area index for this page: with ten areas per page, the second page (offset 1)
            // starts at area index 10.
            int indexOffSet = _pageInPartOffSet * AreaCountOfPage;

            // Integer division gives the last page index for the part. With 23 areas, (23 - 1) /
            // 10 = 2, so pages 0 and 1 ask for another page and page 2 ends the job. With exactly
            // 10 areas, (10 - 1) / 10 = 0 and only one page prints.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Same formula plus one gives the part's page count: 23 areas give 3 pages, 10 give 1,
            // and 11 give 2.
            int pagecount = (part.AreaCount - 1) / AreaCountOfPage + 1;
            string tempstring;
            // The page label is drawn only when TableSets[1] is set and either the part spans
            // several pages or TableSets[0] is off. It shows PageOffSet + 1 over TotalPageCount,
            // then advances PageOffSet so the next labelled page counts on.
            if ((pagecount > 1 || !TableSets[0]) && TableSets[1])
            {

                tempstring = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(linRight - 200, lineOffset, 200, lineHeight), fontPrintContext, bl, tempstring, Alignment.Right);
                PageOffSet += 1;
            }
            // The first title-height band is reserved for the page label whether or not it was
            // drawn, so the title sits at the same height on every page.
            lineOffset += titleHeight;
            //标题行
            DrawText(g, new Rectangle(lineLeft, lineOffset, writableWidth, titleHeight), fontPrintTitle, bl, "回 弹 法 检 测 砼 抗 压 强 度 记 录", Alignment.Center);
            lineOffset += titleHeight;     //--------------------------------------------------------------------------
            sformat.Alignment = StringAlignment.Near;
            sformat.FormatFlags = StringFormatFlags.LineLimit;

            // An extra row of space separates the title from the header block.
            lineOffset += lineHeight;
            int lineLeft1 = lineLeft;
            // The header block has three columns: two fixed 400-unit columns (50 * 8), then a
            // third from lineLeft3 to the right margin that takes up any remaining page width.
            int lineLeft2 = lineLeft1 + 50 * 8;
            int lineLeft3 = lineLeft2 + 50 * 8;


            //记录第一行第一列
            DrawText(g, new Rectangle(lineLeft1, lineOffset, lineLeft2 - lineLeft1, lineHeight), fontPrintContext, bl, "委托单位：" + prj.GetBasicString(1), Alignment.Left);
            DrawText(g, new Rectangle(lineLeft2, lineOffset, lineLeft3 - lineLeft2, lineHeight), fontPrintContext, bl, "建设单位：" + prj.GetBasicString(4), Alignment.Left);
            DateTime dt = DateTime.Now;

            // A missing consignment date prints as ----; otherwise the year is followed by month
            // and day without leading zeros. dt starts as DateTime.Now only so the variable is
            // assigned; it is always replaced before being formatted.
            if (prj.ConsignDate == null)
            {
                tempstring = "----";
            }
            else
            {
                dt = (DateTime)prj.ConsignDate;
                tempstring = dt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(lineLeft3, lineOffset, linRight - lineLeft3, lineHeight), fontPrintContext, bl, "委托日期：" + tempstring, Alignment.Left);
            lineOffset += lineHeight;
            //-------------------------------------------------------------------------
            DrawText(g, new Rectangle(lineLeft1, lineOffset, lineLeft2 - lineLeft1, lineHeight), fontPrintContext, bl, "工程名称：" + prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(lineLeft2, lineOffset, lineLeft3 - lineLeft2, lineHeight), fontPrintContext, bl, "监理单位：" + prj.GetBasicString(9), Alignment.Left);

            dt = DateTime.Now;
            if (part.TestTime == null)
            {
                tempstring = "----";
            }
            else
            {
                dt = (DateTime)part.TestTime;
                tempstring = dt.ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(lineLeft3, lineOffset, linRight - lineLeft3, lineHeight), fontPrintContext, bl, "检测日期：" + tempstring, Alignment.Left);
            lineOffset += lineHeight;
            //-------------------------------------------------------------------------
            DrawText(g, new Rectangle(lineLeft1, lineOffset, lineLeft2 - lineLeft1, lineHeight), fontPrintContext, bl, "结构或构件名称：" + part.PartName, Alignment.Left);
            DrawText(g, new Rectangle(lineLeft2, lineOffset, lineLeft3 - lineLeft2, lineHeight), fontPrintContext, bl, "设计单位：" + prj.GetBasicString(3), Alignment.Left);

            dt = DateTime.Now;
            if (part.PourTime == null)
            {
                tempstring = "----";
            }
            else
            {
                dt = (DateTime)part.PourTime;
                tempstring = dt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(lineLeft3, lineOffset, linRight - lineLeft3, lineHeight), fontPrintContext, bl, "浇筑日期：" + tempstring, Alignment.Left);
            lineOffset += lineHeight;
            //-------------------------------------------------------------------------
            if (part.DesignClass == DesignClass.CS_UNDEFINED)
                tempstring = "\\";
            else
                tempstring = part.DesignClass.ToString();            
            // An undefined design class prints as a backslash; any other value prints through the
            // enum's ToString name.
            DrawText(g, new Rectangle(lineLeft1, lineOffset, lineLeft2 - lineLeft1, lineHeight), fontPrintContext, bl, "砼设计强度等级：" + tempstring, Alignment.Left);
            DrawText(g, new Rectangle(lineLeft2, lineOffset, lineLeft3 - lineLeft2, lineHeight), fontPrintContext, bl, "砼生产单位：" + part.GetStrings(9), Alignment.Left);
            DrawText(g, new Rectangle(lineLeft3, lineOffset, linRight - lineLeft3, lineHeight), fontPrintContext, bl, "检测环境：" + part.GetStrings(3), Alignment.Left);
            lineOffset += lineHeight;

            // Outer frame of the data table, always 12 rows tall: two header rows plus one per
            // area slot, (10 + 2) * 25 = 300 units, even when the page has fewer areas.
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset, writableWidth, (_areaCountOfPage + 2) * lineHeight));

            // Column edges from the margin: the ID column is split at +50 into member and area
            // halves, and readings start at +100. Sixteen 28-wide reading cells end at +548, where
            // Rm begins. Carbonation spans +604 to +716 as two 56-wide subcells. Angle-corrected
            // starts at +716, pour-face-corrected at +772, and the strength columns run from +828
            // to the right margin.
            int lineLeftRB = lineLeft + 100;
            int lineLeftT = lineLeft + 50;
            int lineLeftCarb = lineLeftRB + charWidth * 16;
            int lineModi = lineLeftCarb + charWidth * 2;         
            int lineLeftArea = lineModi + charWidth * 4;
            int linexielu = lineLeftArea + charWidth * 2;
            int lineSide = linexielu + charWidth * 2;
            DrawText(g, new Rectangle(lineLeft, lineOffset, 100, lineHeight), fontPrintContext, bl, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset, 100, lineHeight));
            DrawText(g, new Rectangle(lineLeftRB, lineOffset, charWidth * 16, lineHeight), fontPrintContext, bl, "回           弹           值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB, lineOffset, charWidth * 16, lineHeight));
            // The Rm, angle-corrected and pour-face-corrected headings span both header rows (2 *
            // lineHeight). The readings, carbonation and strength headings get a second row of
            // subheadings instead.
            DrawText(g, new Rectangle(lineLeftCarb, lineOffset, charWidth * 2, 2 * lineHeight), fontPrintContext, bl, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftCarb, lineOffset, charWidth * 2, 2 * lineHeight));
            DrawText(g, new Rectangle(lineModi, lineOffset, charWidth * 4, lineHeight), fontPrintContext, bl, "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineModi, lineOffset, charWidth * 4, lineHeight));
            DrawText(g, new Rectangle(lineModi, lineOffset + lineHeight, charWidth * 2, lineHeight), fontPrintContext, bl, "测值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineModi, lineOffset + lineHeight, charWidth * 2, lineHeight));
            DrawText(g, new Rectangle(lineModi + 2 * charWidth, lineOffset + lineHeight, charWidth * 2, lineHeight), fontPrintContext, bl, "计算", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineModi + 2 * charWidth, lineOffset + lineHeight, charWidth * 2, lineHeight));
            DrawText(g, new Rectangle(lineLeftArea, lineOffset, charWidth * 2, 2 * lineHeight), fontPrintContext, bl, "角  度\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftArea, lineOffset, charWidth * 2, 2 * lineHeight));
            DrawText(g, new Rectangle(linexielu, lineOffset, charWidth * 2, 2 * lineHeight), fontPrintContext, bl, "浇筑面\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(linexielu, lineOffset, charWidth * 2, 2 * lineHeight));

            DrawText(g, new Rectangle(lineSide, lineOffset, linRight - lineSide, lineHeight), fontPrintContext, bl, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineSide, lineOffset, linRight - lineSide, lineHeight));
            DrawText(g, new Rectangle(lineSide, lineOffset + lineHeight, charWidth * 2, lineHeight), fontPrintContext, bl, "换算值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineSide, lineOffset + lineHeight, charWidth * 2, lineHeight));
            // The second strength subheading depends on which correction applies. It reads 泵送修正后
            // (after pumping correction) when pumping correction is not disabled for the project
            // and part.XinModify is zero or less. Otherwise it reads 比对修正后 (after comparison
            // correction).
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(lineSide + 2 * charWidth, lineOffset + lineHeight, linRight - lineSide - 2 * charWidth, lineHeight), fontPrintContext, bl, "泵送修正后", Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(lineSide + 2 * charWidth, lineOffset + lineHeight, linRight - lineSide - 2 * charWidth, lineHeight), fontPrintContext, bl, "比对修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineSide + 2 * charWidth, lineOffset + lineHeight, linRight - lineSide - 2 * charWidth, lineHeight));

            lineOffset += lineHeight;
            DrawText(g, new Rectangle(lineLeft, lineOffset, lineLeftT - lineLeft, lineHeight), fontPrintContext, bl, "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset, lineLeftT - lineLeft, lineHeight));
            // One vertical divider at +50 runs from the second header row through all ten data
            // rows, separating the member column from the area-number column.
            g.DrawLine(pen, new Point(lineLeft + 50, lineOffset), new Point(lineLeft + 50, lineOffset + (_areaCountOfPage + 1) * lineHeight));

            DrawText(g, new Rectangle(lineLeftT, lineOffset, lineLeftRB - lineLeftT, lineHeight), fontPrintContext, bl, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftT, lineOffset, lineLeftRB - lineLeftT, lineHeight));

            // Numbers the sixteen reading columns 1 to 16 in the second header row.
            for (int i = 0; i < 16; i++)
            {
                tempstring = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(lineLeftRB + i * charWidth, lineOffset, charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineLeftRB + i * charWidth, lineOffset, charWidth, lineHeight));
            }

            lineOffset += lineHeight;
            // The member ID is drawn once as unboxed text over the member column; the divider and
            // the outer frame form its borders.
            DrawText(g, new Rectangle(lineLeft, lineOffset, 50, (1 + _areaCountOfPage) * lineHeight), fontPrintContext, bl, part.PartID, Alignment.Center);

            // lineTemp marks the bottom of the ten-row block. It is fixed before the loop so the
            // footer position does not depend on how many rows get filled.
            int lineTemp = lineOffset + _areaCountOfPage * lineHeight;

            // Draws one row per area from indexOffSet. The break test comes after drawing, so each
            // call draws at least one row, and the loop stops early on the part's last page. For
            // example, on the third page of 23 areas, rows for indexes 20 to 22 are drawn, then
            // the loop breaks when indexOffSet reaches 23.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area numbers are shown 1-based, so index 0 prints as 1.
                tempstring = string.Format("{0}", indexOffSet + 1);
                DrawText(g, new Rectangle(lineLeftT, lineOffset, 50, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineLeftT, lineOffset, 50, lineHeight));

                CAreaData area = new CAreaData();
                area = part.GetArea(indexOffSet);
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading value prints as -- instead of the number.
                    if (area.GetRebondDataAt(j) < 0)
                        tempstring = "--";
                    else
                    {
                        int rebd = area.GetRebondDataAt(j);
                        tempstring = rebd.ToString();
                    }
                    DrawText(g, new Rectangle(lineLeftRB + j * charWidth, lineOffset, charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(lineLeftRB + j * charWidth, lineOffset, charWidth, lineHeight));
                }

                // An average of 0.01 or less, including an unset zero, prints as --. Otherwise it
                // prints with one decimal place through N1, which also uses the current culture's
                // separators.
                if (area.AveVal <= 0.01)
                    tempstring = "--";
                else
                    tempstring = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(lineLeftCarb, lineOffset, charWidth * 2, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineLeftCarb, lineOffset, charWidth * 2, lineHeight));

                // The measured column always shows this area's own carbonation text. The computed
                // column shows that same area value only when the part is evaluated as HIGH_WAY;
                // otherwise it shows the part-level average, repeated on every row.
                tempstring = area.GetAveCarb();
                DrawText(g, new Rectangle(lineModi, lineOffset, charWidth * 2, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineModi, lineOffset, charWidth * 2, lineHeight));
                if (part.PartEva == PartEvaluation.HIGH_WAY)
                    tempstring = area.GetAveCarb();
                else
                    tempstring = part.GetAveCarb();

                DrawText(g, new Rectangle(lineModi + 2 * charWidth, lineOffset, charWidth * 2, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineModi + 2 * charWidth, lineOffset, charWidth * 2, lineHeight));

                // Corrections add up across columns. With AveVal 36.2, AngleModifyVal -1.5 and
                // SideModifyVal 0.8, the angle column shows 34.7 and the pour-face column 35.5.
                // Each total at or below 0.01 prints as --.
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    tempstring = "--";
                else
                    tempstring = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(lineLeftArea, lineOffset, charWidth * 2, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineLeftArea, lineOffset, charWidth * 2, lineHeight));

                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    tempstring = "--";
                else
                    tempstring = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(linexielu, lineOffset, charWidth * 2, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(linexielu, lineOffset, charWidth * 2, lineHeight));

                // Zero or less prints as --. Values equal to the configured min or max mask are
                // replaced by the part's csMinStrength or csMaxStrength text, and anything else
                // gets one decimal place. The <= 0 test runs first, so it takes precedence over
                // both masks.
                if (area.AreaStrength <= 0)
                    tempstring = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    tempstring = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    tempstring = part.csMaxStrength;
                else
                    tempstring = area.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(lineSide, lineOffset, charWidth * 2, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineSide, lineOffset, charWidth * 2, lineHeight));

                // The last column follows the same rules for AreaStrengthHS; its heading was
                // chosen by the pumping test above.
                if (area.AreaStrengthHS <= 0)
                    tempstring = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    tempstring = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    tempstring = part.csMaxStrength;
                else
                    tempstring = area.AreaStrengthHS.ToString("N1");
                DrawText(g, new Rectangle(lineSide + 2 * charWidth, lineOffset, linRight - lineSide - 2 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(lineSide + 2 * charWidth, lineOffset, linRight - lineSide - 2 * charWidth, lineHeight));
                // indexOffSet is advanced before the break test, so the test compares a count of
                // drawn areas against AreaCount rather than a zero-based index.
                indexOffSet += 1;
                lineOffset += lineHeight;

                if (indexOffSet >= part.AreaCount)
                {
                    //打印完毕
                    break;
                }
            }
            // Moves the page-within-part counter on, so the next Print call starts ten areas
            // later. This is the state that ties successive calls together.
            _pageInPartOffSet += 1;
            // The footer starts at the fixed bottom of the table (lineTemp), not where the last
            // filled row ended.
            lineOffset = lineTemp;
            //最后5行
            DrawText(g, new Rectangle(lineLeft, lineOffset, lineLeftRB - lineLeft, lineHeight), fontPrintContext, bl, "强度(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset, lineLeftRB - lineLeft, lineHeight));
            // Part statistics are joined as the part supplies them, with no formatting here: the
            // estimated strength at the present age, then mean, standard deviation and coefficient
            // of variation. The second cell's width, linRight - 12 * charWidth - lineLeftRB, makes
            // it end exactly at the right margin.
            DrawText(g, new Rectangle(lineLeftRB, lineOffset, 12 * charWidth, lineHeight), fontPrintContext, bl, "现龄期推定值=" + part.PartStren, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB, lineOffset, 12 * charWidth, lineHeight));
            DrawText(g, new Rectangle(lineLeftRB + 12 * charWidth, lineOffset, linRight - 12 * charWidth - lineLeftRB, lineHeight), fontPrintContext, bl, "平均值=" + part.PartAve + "     标准差=" + part.PartSD + "     变异系数=" + part.BianYi, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 12 * charWidth, lineOffset, linRight - 12 * charWidth - lineLeftRB, lineHeight));
            lineOffset += lineHeight;

            DrawText(g, new Rectangle(lineLeft, lineOffset, lineLeftRB - lineLeft, lineHeight), fontPrintContext, bl, "检测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset, lineLeftRB - lineLeft, lineHeight));
            // Test-surface text is GetTestSideString(1) followed by entries 2 and 3 in
            // parentheses, separated by 、, giving the form A(B、C). Entry 0 fills the test-angle
            // row below.
            tempstring = part.GetTestSideString(1);
            tempstring += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(lineLeftRB, lineOffset, 5 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB, lineOffset, 5 * charWidth, lineHeight));
            DrawText(g, new Rectangle(lineLeft, lineOffset + lineHeight, lineLeftRB - lineLeft, lineHeight), fontPrintContext, bl, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset + lineHeight, lineLeftRB - lineLeft, lineHeight));
            tempstring = part.GetTestSideString(0);
            DrawText(g, new Rectangle(lineLeftRB, lineOffset + lineHeight, 5 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB, lineOffset + lineHeight, 5 * charWidth, lineHeight));
            DrawText(g, new Rectangle(lineLeft, lineOffset + 2 * lineHeight, lineLeftRB - lineLeft, lineHeight), fontPrintContext, bl, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset + 2 * lineHeight, lineLeftRB - lineLeft, lineHeight));
            tempstring = prj.GetSpecName(0);
            DrawText(g, new Rectangle(lineLeftRB, lineOffset + 2 * lineHeight, 16 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB, lineOffset + 2 * lineHeight, 16 * charWidth, lineHeight));

            // The middle block beside the surface and angle rows pairs a five-column label with a
            // six-column value. It ends at lineLeftRB + 16 * charWidth, which lines up with the Rm
            // column edge above.
            DrawText(g, new Rectangle(lineLeftRB + 5 * charWidth, lineOffset, 5 * charWidth, lineHeight), fontPrintContext, bl, "检测人员上岗证书号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 5 * charWidth, lineOffset, 5 * charWidth, lineHeight));
            // A null certificate number prints as --; an empty string prints as a blank cell.
            if (part.GetPersonID(0) != null)
                tempstring = part.GetPersonID(0);
            else
                tempstring = "--";
            DrawText(g, new Rectangle(lineLeftRB + 10 * charWidth, lineOffset, 6 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 10 * charWidth, lineOffset, 6 * charWidth, lineHeight));
            DrawText(g, new Rectangle(lineLeftRB + 5 * charWidth, lineOffset + lineHeight, 5 * charWidth, lineHeight), fontPrintContext, bl, "输送方式", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 5 * charWidth, lineOffset + lineHeight, 5 * charWidth, lineHeight));
            // IsPump picks 泵送 (pumped) or 非泵送 (not pumped).
            if (part.IsPump)
                tempstring = "泵送";
            else
                tempstring = "非泵送";
            DrawText(g, new Rectangle(lineLeftRB + 10 * charWidth, lineOffset + lineHeight, 6 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 10 * charWidth, lineOffset + lineHeight, 6 * charWidth, lineHeight));


            // The instrument block opens with a one-column vertical label spanning three rows. Its
            // newlines put one character on each line, and label/value pairs follow it.
            DrawText(g, new Rectangle(lineLeftRB + 16 * charWidth, lineOffset, charWidth, 3 * lineHeight), fontPrintContext, bl, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 16 * charWidth, lineOffset, charWidth, 3 * lineHeight));
            DrawText(g, new Rectangle(lineLeftRB + 17 * charWidth, lineOffset, 2 * charWidth, lineHeight), fontPrintContext, bl, "规格型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 17 * charWidth, lineOffset, 2 * charWidth, lineHeight));
            tempstring = part.GetStrings(11);
            DrawText(g, new Rectangle(lineLeftRB + 19 * charWidth, lineOffset, 6 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 19 * charWidth, lineOffset, 6 * charWidth, lineHeight));
            DrawText(g, new Rectangle(lineLeftRB + 17 * charWidth, lineOffset + lineHeight, 2 * charWidth, lineHeight), fontPrintContext, bl, "主机编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 17 * charWidth, lineOffset + lineHeight, 2 * charWidth, lineHeight));
            tempstring = part.GetStrings(10);
            DrawText(g, new Rectangle(lineLeftRB + 19 * charWidth, lineOffset + lineHeight, 6 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 19 * charWidth, lineOffset + lineHeight, 6 * charWidth, lineHeight));
            DrawText(g, new Rectangle(lineLeftRB + 17 * charWidth, lineOffset + 2 * lineHeight, 2 * charWidth, lineHeight), fontPrintContext, bl, "检定证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 17 * charWidth, lineOffset + 2 * lineHeight, 2 * charWidth, lineHeight));
            tempstring = part.GetStrings(19);
            DrawText(g, new Rectangle(lineLeftRB + 19 * charWidth, lineOffset + 2 * lineHeight, 6 * charWidth, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB + 19 * charWidth, lineOffset + 2 * lineHeight, 6 * charWidth, lineHeight));
            // The second instrument column starts at lineLeftRB + 25 * charWidth, 800 units from
            // the margin, and its values stretch to the right margin.
            int lineLeftU = lineLeftRB + 25 * charWidth;
            DrawText(g, new Rectangle(lineLeftU, lineOffset, 2 * charWidth, lineHeight), fontPrintContext, bl, "生产厂家", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftU, lineOffset, 2 * charWidth, lineHeight));
            tempstring = part.GetStrings(11);
            DrawText(g, new Rectangle(lineLeftU + 2 * charWidth, lineOffset, linRight - (lineLeftU + 2 * charWidth), lineHeight), fontPrintContext, bl, part.GetStrings(12), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftU + 2 * charWidth, lineOffset, linRight - (lineLeftU + 2 * charWidth), lineHeight));

            DrawText(g, new Rectangle(lineLeftU, lineOffset + lineHeight, 2 * charWidth, lineHeight), fontPrintContext, bl, "有效日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftU, lineOffset + lineHeight, 2 * charWidth, lineHeight));
            tempstring = part.GetStrings(10);
            DrawText(g, new Rectangle(lineLeftU + 2 * charWidth, lineOffset + lineHeight, linRight - (lineLeftU + 2 * charWidth), lineHeight), fontPrintContext, bl, part.GetStrings(15), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftU + 2 * charWidth, lineOffset + lineHeight, linRight - (lineLeftU + 2 * charWidth), lineHeight));

            DrawText(g, new Rectangle(lineLeftU, lineOffset + 2 * lineHeight, 2 * charWidth, lineHeight), fontPrintContext, bl, "使用状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftU, lineOffset + 2 * lineHeight, 2 * charWidth, lineHeight));
            tempstring = part.GetStrings(19);
            DrawText(g, new Rectangle(lineLeftU + 2 * charWidth, lineOffset + 2 * lineHeight, linRight - (lineLeftU + 2 * charWidth), lineHeight), fontPrintContext, bl, part.GetStrings(13), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftU + 2 * charWidth, lineOffset + 2 * lineHeight, linRight - (lineLeftU + 2 * charWidth), lineHeight));
            // Moves past the three rows shared by the surface, angle, standard and instrument
            // blocks before drawing the remarks row.
            lineOffset += 3 * lineHeight;
            DrawText(g, new Rectangle(lineLeft, lineOffset, lineLeftRB - lineLeft, lineHeight), fontPrintContext, bl, "备注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeft, lineOffset, lineLeftRB - lineLeft, lineHeight));
            tempstring = prj.GetSpecName(0);
            DrawText(g, new Rectangle(lineLeftRB, lineOffset, linRight - lineLeftRB, lineHeight), fontPrintContext, bl, tempstring, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(lineLeftRB, lineOffset, linRight - lineLeftRB, lineHeight));

            lineOffset += lineHeight;
            // On the signature line the tester label is always drawn; the reviewer label appears
            // only when setting 3 is on.
            DrawText(g, new Rectangle(lineLeft + charWidth, lineOffset, 3 * charWidth, lineHeight), fontPrintContext, bl, "检测:", Alignment.Left);
            if (GetSetting(3)) //审核
                DrawText(g, new Rectangle(lineLeft + 10 * charWidth, lineOffset, 3 * charWidth, lineHeight), fontPrintContext, bl, "审核:", Alignment.Left);

            // Names or signature images start 40 units right of each label's left edge.
            int lineLeft4 = lineLeft + charWidth + 40;
            int lineLeft5 = lineLeft + 10 * charWidth + 40;

            // Setting 4 prints names as text and wins over setting 5, which prints signature
            // images from the part's stored paths. With neither setting on, the labels stand
            // alone. In both branches person 0 goes under 检测 and person 2 under 审核.
            if (GetSetting(4))  //姓名
            {
                DrawText(g, new Rectangle(lineLeft4, lineOffset, 3 * charWidth, lineHeight), fontPrintContext, bl, part.GetPersons(0), Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(lineLeft5, lineOffset, 3 * charWidth, lineHeight), fontPrintContext, bl, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))  //签名
            {
                PrintImage(g, lineLeft4, lineOffset, part.GetPersonPath(0));
                if (GetSetting(3))
                    PrintImage(g, lineLeft5, lineOffset, part.GetPersonPath(2));
            }
            // BaseUnitTable.Field_Name is right-aligned in the last 300 units of the signature
            // row.
            DrawText(g, new Rectangle(linRight - 300, lineOffset, 300, lineHeight), fontPrintContext, bl, BaseUnitTable.Field_Name, Alignment.Right);
            // Releases the two fonts, the StringFormat, the pen and the brush created at the start of this call.
            fontPrintContext.Dispose();
            fontPrintTitle.Dispose();
            sformat.Dispose();
            pen.Dispose();
            bl.Dispose();
        }
    }
}
