/*
 * Draws a rebound-hammer concrete strength report one page per PrintPage call, with the mutable
 * PageInReportOffSet cursor choosing what each call draws. At cursor 0 Print hands off to
 * PrintReportHomePage, which draws the cover sheet of project, sample and lab fields and
 * signatures. At higher values Print draws an appendix page: a header, the column headings and a
 * run of member and batch rows. The two row printers draw those rows against the same column-width
 * array as the headings. Every page routine advances the cursor by one. Print and PrintTotalPages
 * must compute the page count with the same formula.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;


namespace PrintModule
{
    /// <summary>
    /// 回弹法检测混凝土抗压强度检测报告（山东版）
    /// </summary>
    [Serializable]
    class ReportPrintV08 :
        ReportPrintFormat 
    {
        /// <summary>
        /// Sets the capacities that all pagination derives from: the first appendix page holds 20
        /// data rows below its two-row project header, and each later page holds 22. The page
        /// cursor starts at 0, so the first Print call renders the cover.
        /// </summary>
        public ReportPrintV08()
        {
            this.Name = "纵向08—山东";

            this.Note = "打印方向：纵向打印\r\n报告封面:有\r\n";

            this.IsTransversePrint = false;

            // Print and PrintTotalPages both read these two counts, both for the page total and
            // for which rows land on which page. Changing one moves rows between pages and changes
            // the total in both places.
            this.CountOfFirstPage = 20;
            this.CountOfOtherPage = 22;

            this.CountOfCover = 0;
            this.PageOffSet = 0;
            // PageInReportOffSet is the zero-based index of the page about to be drawn. Every page
            // routine in this class adds one to it after drawing, so a print run has to begin with
            // it at 0.
            this.PageInReportOffSet = 0;

            this.ReportTitle = "回弹法检测混凝土抗压强度检测报告";

        }

        /// <summary>
        /// 计算报告总页数
        /// </summary>
        /// <param name="report">报告内容</param>
        /// <returns>报告总页数</returns>
        public override int PrintTotalPages(CReport report)
        {
            // Members and batches share one sequence of table rows, so the page count depends only
            // on their sum.
            int dataCount = report.PartCount + report.BatchCount;
            int rtp = 0;
            
            // In FirstPageFull mode every appendix page carries the project header and holds
            // CountOfFirstPage rows. For example, 45 rows give (45 - 1) / 20 + 1 = 3 appendix
            // pages.
            if (GetSetting(ReportPrintSettings.BaSettingItem.FirstPageFull))
            {
                rtp = ( dataCount - 1)/ CountOfFirstPage + 1;
            }
            else
            {
                // Without FirstPageFull this counts the pages after the first. For example, 45
                // rows give (45 - 21) / 22 + 1 = 2, for pages of 22 and 3 rows. For 20 rows or
                // fewer the numerator lies between -21 and -1 and C# division truncates toward
                // zero, so the result is 1, which is the first page itself.
                rtp = (dataCount - CountOfFirstPage - 1) 
                    / CountOfOtherPage + 1;

                // Adds the first appendix page only when rows spill past it. For 20 rows or fewer
                // the formula above already counted that single page, so 45 rows end at 3 here and
                // 20 rows stay at 1.
                if (dataCount - CountOfFirstPage > 0) 
                    rtp++;    
            }
            // Adds one page for the cover. The total is therefore at least 2 even for an empty
            // report, which prints a cover plus one appendix page carrying only the no-content
            // note.
            rtp++;
            return rtp;
        }

        /// <summary>
        /// Draws one batch row as ten outlined cells, moving right from x by the widths in xL. xL
        /// must be the same array the column headings were drawn with. The last cell takes whatever
        /// width is left, so the row always ends at x + width.
        /// </summary>
        private void  PrintBatchData(int nIndex,
            CProject prj, CBatch batch,
            Graphics g, Brush br, Pen pen, Font font, 
            int x, int y, int width, int  height,
            int[] xL)
        {
            int nColumn = 0;
            int nOldColumn = x;

            // The serial cell shows nIndex + 1, so callers pass a zero-based index.
            Rectangle rect = new Rectangle(x, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, ((int)(nIndex + 1)).ToString(), Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, batch.Name, Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            // The fcu0 design class prints as "--". Any other value prints its enum name through
            // ToString.
            if (batch.BatchDesignClass == DesignClass.fcu0)
                DrawText(g, rect, font,
                    br, "--", Alignment.Center);
            else
                DrawText(g, rect, font,
                    br, batch.BatchDesignClass.ToString(),
                    Alignment.Center);
            nOldColumn += xL[nColumn++];

            // "--" stands in when no pour date is set. Otherwise the date prints as year, month
            // and day with their Chinese unit characters and no leading zeros.
            string strTime = "--";
            if (batch.PourTime.HasValue)
            {
                strTime = batch.PourTime.Value.ToString("yyyy年M月d日");
            }
            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br,
                strTime, Alignment.Center);
            nOldColumn += xL[nColumn++];

            // The test-area count prints as a plain integer.
            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, 
                batch.AreaCount.ToString(),Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            // The result indices are taken in the order 2, 1, 3 and finally 0 so that they fall
            // under the minimum, mean, standard deviation and estimated strength headings.
            // Reordering these calls moves values under different headings.
            DrawText(g, rect, font, br,
                batch.GetResultString(2),
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, 
                batch.GetResultString(1),
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br,
                batch.GetResultString(3),
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            // Batch rows always show "--" in the variation-coefficient column. Only PrintPartData
            // fills that cell.
            DrawText(g, rect, font, br, 
                "--",
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            // The width is (x + width) - nOldColumn, the distance from this cell to the right
            // edge. The nine xL widths sum to 580, so with a 650-wide table this cell is 70 wide,
            // matching the estimate heading drawn to nRight.
            rect = new Rectangle(nOldColumn, y, width - nOldColumn + x,
                height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, 
                batch.GetResultString(0),
                Alignment.Center);
        }

        /// <summary>
        /// Draws one member row in the same column order as PrintBatchData, so both must be changed
        /// together with the xL array and the headings. The only difference is that the
        /// variation-coefficient cell is filled from the member's data.
        /// </summary>
        private void PrintPartData(int nIndex,
            CProject prj, CPartData part,
            Graphics g, Brush br, Pen pen, Font font, 
            int x, int y, int width, int  height,
            int[] xL)
        {
            int nColumn = 0;
            int nOldColumn = x;

            Rectangle rect = new Rectangle(x, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            // The index shown is nIndex + 1, so the caller's zero-based index becomes the printed
            // serial number.
            DrawText(g, rect, font, br, ((int)(nIndex + 1)).ToString(), Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, 
                part.PartName, 
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            // Members with the fcu0 design class show "--" in place of a grade.
            if (part.DesignClass == DesignClass.fcu0)
                DrawText(g, rect, font,
                    br, "--", Alignment.Center);
            else
                DrawText(g, rect, font,
                    br, part.DesignClass.ToString(),
                    Alignment.Center);
            nOldColumn += xL[nColumn++];


            // A member with no pour date shows "--" in the date column.
            string strTime = "--";
            if (part.PourTime.HasValue)
            {
                strTime = part.PourTime.Value.ToString("yyyy年M月d日");
            }
            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br,
                strTime,
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, 
                part.AreaCount.ToString(), Alignment.Center);
            nOldColumn += xL[nColumn++];

            // As in the batch row, the indices 2, 1 and 3 line up with the minimum, mean and
            // standard-deviation headings.
            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br,
                part.GetResultString(2),
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, 
                part.GetResultString(1), 
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br,
                part.GetResultString(3), 
                Alignment.Center);
            nOldColumn += xL[nColumn++];

            rect = new Rectangle(nOldColumn, y, xL[nColumn], height);
            g.DrawRectangle(pen, rect);
            string str="--";
            // The coefficient is shown only when the member has at least 5 test areas, formatted
            // to two decimals. For example, 10 areas with BianYi 0.0834 print "0.08", while 4
            // areas print "--".
            if (part.AreaCount >= 5) 
                str=part.BianYi.ToString("N2");

            DrawText(g, rect, font, br, 
                str, Alignment.Center);
            nOldColumn += xL[nColumn++];

            // The last cell stretches to the table's right edge, just as in the batch row.
            rect = new Rectangle(nOldColumn, y, width - nOldColumn + x,
                height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br,
                part.GetResultString(0), Alignment.Center);
        }
        
        /// <summary>
        /// 报告打印:从指定报告取出数据,放入指定的画布
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="report">报告内容</param>
        /// <param name="e">打印事件参数</param>
        public override void Print(
            CProject prj, 
            CReport report, 
           PrintPageEventArgs e)
        {
            //获取边距
            int nLeft = e.MarginBounds.Left;
            // Every position on the page is measured from the printer margins, and the table spans
            // the full margin width.
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;

            //行高
            int nLineHeight = 30;
            // Title rows are 30 high and every table row is 28 high. All vertical positions below
            // are multiples of these.
            int nSmallLineHeight = 28;

            //表格宽度
            int nTableWidth = nRight - nLeft;

            //获取打印画供
            Graphics g = e.Graphics;

            Font ftGBReport = new Font("宋体", 16.0f, FontStyle.Bold);
            Font ftSignal = new Font("宋体", 10.0f);
            Font ftGBSignal = new Font("宋体", 12.0f, FontStyle.Bold);


            //画刷,画笔
            Brush br = new System.Drawing.SolidBrush(
                System.Drawing.Color.Black);
            System.Drawing.Pen pen =
                new System.Drawing.Pen(br);

            //文字布局
            StringFormat sf = new StringFormat();
            // This centered, line-limited format is used only for drawing the report title.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int xLeft = nLeft;
            int yTop = nTop;

            //记录列的偏移量
            int nColumn = 0;
            int nOldColumn = 0;

            //报告中的计算规则
            int nSumPageCount = report.PartCount + report.BatchCount;
            // Repeats the PrintTotalPages formula so that the page label can show the total. If
            // the two copies differ, the label disagrees with the real page count.
            int nSumPageOfReport = 0;
            if (GetSetting(ReportPrintSettings.BaSettingItem.FirstPageFull))
            {
                nSumPageOfReport = (nSumPageCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                nSumPageOfReport = (nSumPageCount - CountOfFirstPage - 1) /
                    CountOfOtherPage + 1;

                if (nSumPageCount - CountOfFirstPage > 0) nSumPageOfReport++;
            }
            nSumPageOfReport++;

            // Asks for another page until the cursor reaches the last index. With 4 pages, offsets
            // 0, 1 and 2 set HasMorePages, and at offset 3 it keeps its default of false, which
            // ends the job.
            if (PageInReportOffSet < nSumPageOfReport - 1)
                e.HasMorePages = true;

            // Offset 0 is always the cover. PrintReportHomePage advances the cursor itself, so the
            // next call lands on appendix page 1.
            if (PageInReportOffSet == 0)
            {
                PrintReportHomePage(prj, report, e);
            }
            else
            {

                //打印报告标题
                g.DrawString(this.ReportTitle, ftGBReport, br,
                    new Rectangle(xLeft, yTop, nTableWidth, nLineHeight), sf);
                yTop += nLineHeight;

                //打印报告附页
                DrawText(g, new Rectangle(xLeft, yTop, nTableWidth, nLineHeight),
                    ftSignal, br, "（附页）", Alignment.Center);
                // The page label shows the total and the current page as PageInReportOffSet + 1.
                // Appendix page 1 is therefore labelled page 2, after the cover.
                yTop += nLineHeight;

                //显示页码
                DrawText(g, new Rectangle(nRight - 200, yTop, 200, nSmallLineHeight),
                    ftSignal, br, 
                    string.Format("共{0}页 第{1}页  ", nSumPageOfReport,
                    PageInReportOffSet + 1), 
                    Alignment.Right);
                yTop += nSmallLineHeight;

                // nMinDataIndex becomes the global position of this page's first row.
                // nMaxDataIndex is used as the number of rows this page can hold, both for the
                // loop bound and for the frame height.
                int nMinDataIndex = 0;//最开始位置(闭区间)
                int nMaxDataIndex = 0;//最大位置(开区间)

                //首页,打印报告首页
                if (PageInReportOffSet == 1 || GetSetting(ReportPrintSettings.BaSettingItem.FirstPageFull))
                {
                    // The project header has a 70-wide label cell, a 380-wide value cell, another
                    // 70-wide label cell, and a value cell that runs to the right margin.
                    int x0 = xLeft;
                    int x1 = x0 + 70;
                    int x2 = x1 + 380;
                    int x3 = x2 + 70;

                    // Each pass outlines one full-width row plus its two label cells. The value
                    // cells need no boxes of their own because the full-width outline closes them.
                    for (int i = 0; i < 2; i++)
                    {
                        //画横线
                        //第一横栏
                        g.DrawRectangle(pen, new Rectangle(x0, yTop + i * nSmallLineHeight,
                            (x1 - x0), nSmallLineHeight));
                        g.DrawRectangle(pen, new Rectangle(x2, yTop + i * nSmallLineHeight,
                            (x3 - x2), nSmallLineHeight));
                        g.DrawRectangle(pen, new Rectangle(x0, yTop + i * nSmallLineHeight,
                            nTableWidth, nSmallLineHeight));
                    }

                    DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                        ftSignal, br,
                        "工程名称", Alignment.Center);

                    DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                        ftSignal, br,
                        prj.PrjName,Alignment.Left);

                    DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                        ftSignal, br,
                        "报告编号", Alignment.Center);

                    DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                        ftSignal, br, report.ReportName,
                        Alignment.Left);

                    yTop += nSmallLineHeight;

                    DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                        ftSignal, br,
                        "检测依据", Alignment.Center);

                    DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                        ftSignal, br,
                        prj.GetSpecName(0), Alignment.Left);

                    DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                        ftSignal, br,
                        "样品编号", Alignment.Center);

                    DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                        ftSignal, br,
                        prj.GetBasicString(15),
                        Alignment.Left);

                    yTop += nSmallLineHeight;

                    // The rows before this page are counted here. In FirstPageFull mode page
                    // offset 3 starts at (3 - 1) * 20 = 40, and without it this branch is reached
                    // only for offset 1, which starts at 0.
                    nMinDataIndex = (PageInReportOffSet - 1) * CountOfFirstPage;
                    nMaxDataIndex = CountOfFirstPage;
                }
                else
                {
                    // Later pages start after the 20 first-page rows plus 22 for each page in
                    // between. For example, offset 3 starts at 20 + 1 * 22 = 42.
                    nMinDataIndex = CountOfFirstPage +
                                    (PageInReportOffSet - 2) * CountOfOtherPage;

                    nMaxDataIndex = CountOfOtherPage;
                }

                //打印标题表格
                int[] xL = new int[] { 40, 130, 50, 110, 50, 50, 50, 50, 50 };

                // xL holds the widths of the nine fixed columns, from serial number through
                // variation coefficient, summing to 580. The estimated-strength column takes the
                // rest. The same array goes to both row printers so that cells line up under the
                // headings.
                nOldColumn = nLeft;
                nColumn = 0;

                Rectangle rect;

                // Single-level headings are three rows (84) tall. The three result columns instead
                // share a one-row spanning heading over two-row subheadings.
                rect = new Rectangle(nOldColumn, yTop, xL[nColumn], nSmallLineHeight * 3);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect,
                    ftSignal, br, "序号", Alignment.Center);
                nOldColumn += xL[nColumn++];

                rect = new Rectangle(nOldColumn, yTop, xL[nColumn], nSmallLineHeight * 3);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect,
                    ftSignal, br, "结构或构\n件名称",
                    Alignment.Center);
                nOldColumn += xL[nColumn++];

                rect = new Rectangle(nOldColumn, yTop, xL[nColumn], nSmallLineHeight * 3);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect,
                    ftSignal, br, "设计\n强度\n等级",
                    Alignment.Center);
                nOldColumn += xL[nColumn++];

                rect = new Rectangle(nOldColumn, yTop, xL[nColumn], nSmallLineHeight * 3);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect,
                    ftSignal, br, "施工日期",
                    Alignment.Center);
                nOldColumn += xL[nColumn++];
                
                rect = new Rectangle(nOldColumn, yTop, xL[nColumn],
                    nSmallLineHeight * 3);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect,
                    ftSignal, br, "测区\n数量\n(n)",
                    Alignment.Center);
                nOldColumn += xL[nColumn++];

                // This spanning heading covers the minimum, mean and standard-deviation columns,
                // so its width is the sum of the next three xL entries.
                rect = new Rectangle(nOldColumn, yTop, xL[nColumn] + xL[nColumn+1] + xL[nColumn + 2],
                    nSmallLineHeight * 1);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect,
                    ftSignal, br, 
                    "强度计算结果(Mpa)",
                    Alignment.Center);

                //用图形来显示试验统计方法计算公式

                rect = new Rectangle(nOldColumn, yTop + nSmallLineHeight,
                    xL[nColumn], nSmallLineHeight * 2);
                g.DrawRectangle(pen, rect);
                // The label takes the upper one and a half rows of the two-row subcell. The
                // formula image is then placed in its lower row.
                rect.Height = nSmallLineHeight * 3 / 2;
                DrawText(g, rect,
                    ftSignal, br, "最小值",
                    Alignment.Center);
                // The formula glyph is a bitmap loaded from a resource embedded in this assembly,
                // looked up by its manifest name. The name has to match the embedded resource
                // exactly.
                Image img = System.Drawing.Image.FromStream(
                        (System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                            "PrintModule.res.FcucMin.bmp")));
                // Shifting by one row puts the image in the lower half of the subcell, below the
                // label.
                rect.Y += nSmallLineHeight;
                rect.Height = nSmallLineHeight;
                DrawImage(g, img, rect, 4u, 0);
                img.Dispose();
                nOldColumn += xL[nColumn++];

                rect = new Rectangle(nOldColumn, yTop + nSmallLineHeight,
                    xL[nColumn], nSmallLineHeight * 2);
                g.DrawRectangle(pen, rect);
                rect.Height = nSmallLineHeight * 3 / 2;
                DrawText(g, rect,
                    ftSignal, br, "平均值", Alignment.Center);
                img = System.Drawing.Image.FromStream(
                        (System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                            "PrintModule.res.MFcuc.bmp")));
                rect.Y += nSmallLineHeight;
                rect.Height = nSmallLineHeight;
                DrawImage(g, img, rect, 4u, 0);
                img.Dispose();
                nOldColumn += xL[nColumn++];

                rect = new Rectangle(nOldColumn, yTop + nSmallLineHeight,
                    xL[nColumn], nSmallLineHeight * 2);
                g.DrawRectangle(pen, rect);
                rect.Height = nSmallLineHeight * 3 / 2;
                DrawText(g, rect,
                    ftSignal, br, "标准差", Alignment.Center);
                img = System.Drawing.Image.FromStream(
                        (System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                            "PrintModule.res.SFcuc.bmp")));
                rect.Y += nSmallLineHeight;
                rect.Height = nSmallLineHeight;
                DrawImage(g, img, rect, 4u, 0);
                img.Dispose();
                nOldColumn += xL[nColumn++];

                // The variation-coefficient heading spans all three heading rows like the
                // single-level columns.
                rect = new Rectangle(nOldColumn, yTop, xL[nColumn],
                    nSmallLineHeight * 3);
                DrawText(g, rect,
                    ftSignal, br, "变异\n系数δ",
                    Alignment.Center);
                g.DrawRectangle(pen, rect);
                nOldColumn += xL[nColumn++];

                rect = new Rectangle(nOldColumn, yTop, nRight - nOldColumn,
                    nSmallLineHeight * 3);
                // The blank lines inside the text leave room for the formula image, which is drawn
                // 40 below the cell top between the label and the unit.
                DrawText(g, rect,
                    ftSignal, br, " 强度\n 推定值\n\n\n (MPa)",
                    Alignment.Center);
                g.DrawRectangle(pen, rect);

                img = System.Drawing.Image.FromStream(
                    (System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "PrintModule.res.Fcue.bmp")));
                rect.Y += 40;
                rect.Height = nSmallLineHeight;
                DrawImage(g, img, rect, 4u, 0);
                img.Dispose();
                // Moves below the 84-high heading block so that data rows start under it.
                yTop += nSmallLineHeight * 3;//标题行

                // The frame is drawn for the page's full row capacity even when fewer rows remain.
                // The block below is placed at nBottom, so it sits at the same height on every
                // page of the same kind.
                g.DrawRectangle(pen,
                    new Rectangle(nLeft, yTop, nRight - nLeft,
                        nMaxDataIndex * nSmallLineHeight));//打印数据内容
                int nBottom = yTop + nMaxDataIndex * nSmallLineHeight;//数据打印结束的底部

                // i2 counts loop-condition checks. Its value after the loop shows whether the data
                // ran out, and that decides whether the no-content note is drawn.
                int i2 = 0;

                //分页打印数据
                if (GetSetting(ReportPrintSettings.BaSettingItem.PrintBatchFirst))
                {
                    //--------批次在前
                    while (i2++ < nMaxDataIndex)
                    {
                        // Batches occupy the first BatchCount global positions, so in this branch
                        // the global index is also the batch index.
                        if (nMinDataIndex < report.BatchCount)//批次类
                        {
                            CBatch batch = report.GetBatch(nMinDataIndex);
                            PrintBatchData(nMinDataIndex, prj, batch,
                                g, br, pen, ftSignal,
                                nLeft, yTop, nTableWidth, nSmallLineHeight,
                                xL);
                        }
                        else
                        {
                            // Past the batches, the member index is the global index minus
                            // BatchCount. For example, with 3 batches global index 5 is member 2,
                            // printed as serial 3, so member serial numbers restart at 1.
                            int nIndexPart = nMinDataIndex - report.BatchCount;

                            // Leaves the loop once every member is printed. This leaves i2 no
                            // larger than nMaxDataIndex, which marks that the data ran out on this
                            // page.
                            if (nIndexPart >= report.PartCount)
                                break;
                            else
                            {
                                CPartData part = report.GetPart(nIndexPart);
                                PrintPartData(nIndexPart, prj, part,
                                    g, br, pen, ftSignal,
                                    nLeft, yTop, nTableWidth, nSmallLineHeight,
                                    xL);
                            }
                        }

                        yTop += nSmallLineHeight;
                        nMinDataIndex++;
                    }
                }
                else
                {
                    //---------完全类型在前
                    while (i2++ < nMaxDataIndex)
                    {
                        // Mirrors the batch-first branch. Members fill the first PartCount
                        // positions, and batches follow with serial numbers restarting at 1.
                        if (nMinDataIndex < report.PartCount)//完全类
                        {
                            CPartData part = report.GetPart(nMinDataIndex);
                            PrintPartData(nMinDataIndex, prj, part,
                                g, br, pen, ftSignal,
                                nLeft, yTop, nTableWidth, nSmallLineHeight,
                                xL);
                        }
                        else
                        {
                            int nIndexBatch = nMinDataIndex - report.PartCount;

                            // Stops when the batches are used up too, again leaving i2 at or below
                            // the page capacity.
                            if (nIndexBatch >= report.BatchCount)
                                break;
                            else
                            {
                                CBatch batch = report.GetBatch(nIndexBatch);
                                PrintBatchData(nIndexBatch, prj, batch,
                                    g, br, pen, ftSignal,
                                    nLeft, yTop, nTableWidth, nSmallLineHeight,
                                    xL);
                            }
                        }

                        yTop += nSmallLineHeight;
                        nMinDataIndex++;
                    }
                }

                // xLeft now skips the serial-number column. Both the no-content note and the
                // description text start there.
                xLeft = nLeft + xL[0];
                // A loop that runs its full length leaves i2 at nMaxDataIndex + 1, because the
                // final failed check still increments it. Only an early break leaves a smaller
                // value. For example, with capacity 22 and 5 rows left, the break comes when i2 is
                // 6, so the note goes on row 6.
                if (i2 < (nMaxDataIndex + 1))
                    DrawText(g, new Rectangle(xLeft, yTop, nRight - xLeft,
                            nSmallLineHeight),
                            ftSignal, br, "以下没有检测内容",
                            Alignment.Center);

                //打印检测说明
                yTop = nBottom;
                // The description block is 4 rows high with a label cell as wide as the serial
                // column. It is anchored at nBottom, so its position does not depend on how many
                // rows were printed.
                g.DrawRectangle(pen, new Rectangle(nLeft, yTop, xL[0], 4 * nSmallLineHeight));
                DrawText(g, new Rectangle(nLeft, yTop, xL[0], 4 * nSmallLineHeight),
                    ftSignal, br, "检测\n说明", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xLeft, yTop, nRight - xLeft, 4 * nSmallLineHeight));

                // The three built-in notes appear only when GetString(3) is null. Any non-null
                // string, including an empty one, is printed in their place.
                if (report.GetString(3) == null)
                {
                    DrawText(g, new Rectangle(xLeft, yTop, nRight - xLeft, 
                        4 * nSmallLineHeight),
                        ftSignal, br, "1、上述强度推定值为被检构件检测时龄期的混凝土强度值；\n" +
                        "2、委托检测，检测结果仅对被检测构件负技术责任；\n" +
                        "3、本报告页数不全无效。",
                        Alignment.Multiline);
                }
                else
                {
                    DrawText(g, new Rectangle(xLeft, yTop, nRight - xLeft, 4 * nSmallLineHeight),
                       ftSignal, br, report.GetString(3),
                       Alignment.Center);
                }

                // The signature line sits directly below the description block.
                yTop += 4 * nSmallLineHeight;

                //打印落款
                DrawText(g, new Rectangle(nLeft + 260, yTop, 100,
                    nSmallLineHeight),
                    ftSignal, br, "校核：", Alignment.Left);

                DrawText(g, new Rectangle(nRight - 150, yTop, 100,
                    nSmallLineHeight),
                    ftSignal, br, "主检：", Alignment.Left);

                // Names start 40 to the right of their labels so that they do not overlap the
                // label text.
                int x2a = nLeft + 260 + 40;
                int x3a = nRight - 150 + 40;

                // Text names take precedence over signature images. Images are drawn only when
                // text is off, and with both settings off the signature places stay blank.
                if (GetSetting(ReportPrintSettings.BaSettingItem.DrawTextPerson))
                {
                    DrawText(g, new Rectangle(x2a, yTop, 100,
                        nSmallLineHeight),
                        ftSignal, br, report.GetTestPerson(2), Alignment.Left);

                    DrawText(g, new Rectangle(x3a, yTop, 100,
                         nSmallLineHeight),
                         ftSignal, br, report.GetTestPerson(0), Alignment.Left);
                }
                else if (GetSetting(ReportPrintSettings.BaSettingItem.DrawImgPerson))
                {
                    PrintImage(g, x2a, yTop, report.GetPersonPath(2));
                    PrintImage(g, x3a, yTop, report.GetPersonPath(0));
                }

                // Advancing the cursor makes the next PrintPage call draw the following appendix
                // page.
                PageInReportOffSet++;
            }
            ftGBReport.Dispose();
            ftSignal.Dispose();
            ftGBSignal.Dispose();
            sf.Dispose();
            pen.Dispose();
            br.Dispose();
        }
        /// <summary>
        /// Draws an alternative cover layout: an image mark, the report number, a large title,
        /// sample, inspected-unit and category lines with underlines, then the unit name and report
        /// date. Like the other page routines, it advances the page cursor once it finishes.
        /// </summary>
        public void PrintReportV26Page1(
            CProject prj,
           CReport report,
           PrintPageEventArgs e)
        {

            //获取边距
            int nLeft = e.MarginBounds.Left;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;

            //行高
            int nLineHeight = 30;
            int nSmallLineHeight = 28;

            //表格宽度
            int nTableWidth = nRight - nLeft;

            //获取打印画供
            Graphics g = e.Graphics;

            Font ftGBMax = new Font("宋体", 30.0f, FontStyle.Bold);
            Font ftSignal = new Font("宋体", 11.0f);
            Font ftGBSignal = new Font("宋体", 11.0f, FontStyle.Bold);
            Font ftGBReport = new Font("宋体", 16.0f, FontStyle.Bold);

            //画刷,画笔
            Brush br = new System.Drawing.SolidBrush(
                System.Drawing.Color.Black);
            System.Drawing.Pen pen =
                new System.Drawing.Pen(br);

            //文字布局
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int xLeft = nLeft;
            int yTop = nTop;

            //页头部分
            yTop += nLineHeight * 4;
            // The mark is drawn 50 above the current line so that its bottom edge meets the row
            // holding the report number.
            Image imgMa = System.Drawing.Image.FromStream(
                        (System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                            "PrintModule.res.MA.jpg")));
            g.DrawImage(imgMa, xLeft, yTop - 50, 125,
                    50);
            imgMa.Dispose();
            // The report number is right-aligned in a 100-wide box at the right margin.
            DrawText(g, new Rectangle(nRight - 100, yTop, 100, nLineHeight),
                ftGBSignal, br, "NO:" + report.ReportID, Alignment.Left);

            // The text is indented by 140 on its line, and the underline starts at that same x and
            // ends 50 short of the right margin.
            DrawText(g, new Rectangle(xLeft, yTop, 200, nSmallLineHeight),
                ftSignal, br, BaseUnitTable.Field_JLSN, Alignment.Left);
            yTop += nLineHeight * 5;
            //报告标题
            DrawText(g, new Rectangle(nLeft, yTop, nTableWidth, nLineHeight),
                ftGBMax, br, "检  测  报  告", Alignment.Center);
            yTop += nLineHeight * 6;

            DrawText(g, new Rectangle(xLeft + 50, yTop, 400, nSmallLineHeight),
                ftGBSignal, br, "样品名称", Alignment.Left);

            DrawText(g, new Rectangle(xLeft + 140, yTop, 400, nSmallLineHeight),
                ftSignal, br, "混凝土回弹", Alignment.Left);

            // The line is drawn at the row's bottom edge, under the value.
            g.DrawLine(pen,
                new Point(xLeft + 140, yTop + nSmallLineHeight),
                new Point(nRight - 50, yTop + nSmallLineHeight));

            yTop += 2 * nSmallLineHeight;

            DrawText(g, new Rectangle(xLeft + 50, yTop, 400, nSmallLineHeight),
                ftGBSignal, br, "受检单位", Alignment.Left);

            DrawText(g, new Rectangle(xLeft + 140, yTop, 400, nSmallLineHeight),
                ftSignal, br, prj.GetBasicString(10), Alignment.Left);
            g.DrawLine(pen,
                new Point(xLeft + 140, yTop + nSmallLineHeight),
                new Point(nRight - 50, yTop + nSmallLineHeight));

            yTop += 2 * nSmallLineHeight;

            DrawText(g, new Rectangle(xLeft + 50, yTop, 400, nSmallLineHeight),
                ftGBSignal, br, "试验类别", Alignment.Left);

            DrawText(g, new Rectangle(xLeft + 140, yTop, 400, nSmallLineHeight),
                ftSignal, br, report.GetString(8), Alignment.Left);
            g.DrawLine(pen,
                new Point(xLeft + 140, yTop + nSmallLineHeight),
                new Point(nRight - 50, yTop + nSmallLineHeight));
            // Six rows of vertical space separate the last underlined line from the unit name and
            // date.
            yTop += 6 * nSmallLineHeight;

            DrawText(g, new Rectangle(xLeft, yTop, nTableWidth,
                nLineHeight),
                ftGBReport, br, BaseUnitTable.Field_Name, Alignment.Center);

            yTop += nSmallLineHeight;

            // "--" is shown when the report has no date.
            string str="--";
            if (report.ReportDate.HasValue)
            {
                str = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(xLeft, yTop, nTableWidth, nLineHeight),
                ftGBReport, br, str, Alignment.Center);

            // This counts as a page, just like PrintReportHomePage, so the page cursor moves on.
            PageInReportOffSet++;
            ftGBMax.Dispose();
            ftSignal.Dispose();
            ftGBSignal.Dispose();
            ftGBReport.Dispose();
            sf.Dispose();
            pen.Dispose();
            br.Dispose();
        }
        /// <summary>
        /// Draws the cover page. It shows the page label, a 14-row two-column grid of client,
        /// sample, sampling and lab fields, a two-row test-items box, a 12-row conclusion box with
        /// stamp and issue-date lines, and three signature places.
        /// </summary>
        public void PrintReportHomePage(
            CProject prj,
            CReport report,
           PrintPageEventArgs e)
        {
            //获取边距
            int nLeft = e.MarginBounds.Left;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;

            //行高
            int nLineHeight = 30;
            int nSmallLineHeight = 28;

            //表格宽度
            int nTableWidth = nRight - nLeft;

            //获取打印画供
            Graphics g = e.Graphics;
            Font ftGBReport = new Font("宋体", 16.0f, FontStyle.Bold);
            Font ftSignal = new Font("宋体", 10.0f);
            Font ftGBSignal = new Font("宋体", 12.0f, FontStyle.Bold);


            //画刷,画笔
            Brush br = new System.Drawing.SolidBrush(
                System.Drawing.Color.Black);
            System.Drawing.Pen pen =
                new System.Drawing.Pen(br);

            //文字布局
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int xLeft = nLeft;
            int yTop = nTop;

            //报告中的计算规则
            int nSumPageCount = report.PartCount + report.BatchCount;
            // This must stay identical to the formula in PrintTotalPages and Print so that the
            // cover's page total matches the appendix pages.
            int nSumPageOfReport = 0;
            if (GetSetting(ReportPrintSettings.BaSettingItem.FirstPageFull))
            {
                nSumPageOfReport = (nSumPageCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                nSumPageOfReport = (nSumPageCount - CountOfFirstPage - 1) /
                    CountOfOtherPage + 1;

                if (nSumPageCount - CountOfFirstPage > 0) nSumPageOfReport++;
            }
            nSumPageOfReport++;

            //报告附页
            DrawText(g, new Rectangle(xLeft, yTop, nTableWidth, nLineHeight),
                ftSignal, br, string.Format(" 计量认证号\t{0}", BaseUnitTable.Field_JLSN), Alignment.Left);
            yTop += nLineHeight;

            //打印报告标题
            g.DrawString(this.ReportTitle, ftGBReport, br,
                new Rectangle(xLeft, yTop, nTableWidth, nLineHeight), sf);
            yTop += nLineHeight;

            DrawText(g, new Rectangle(xLeft, yTop, nTableWidth, nLineHeight),
                ftSignal, br, "（首页）", Alignment.Center);
            yTop += nLineHeight;

            DrawText(g, new Rectangle(xLeft, yTop, nRight - 200 - xLeft, nSmallLineHeight),
                    ftSignal, br, string.Format(" 资质证书号\t{0}", BaseUnitTable.Field_TJSN)
                    , Alignment.Left);

            // The cover is normally drawn at offset 0, so this label reads as page 1.
            DrawText(g, new Rectangle(nRight - 200, yTop, 200, nSmallLineHeight),
                ftSignal, br, string.Format("共{0}页 第{1}页  ", nSumPageOfReport,
                PageInReportOffSet + 1), Alignment.Right);

            yTop += nSmallLineHeight;

            // The grid columns are a 100-wide label, a 230-wide value, a second 100-wide label,
            // and a value running to the right margin.
            int x0 = xLeft;
            int x1 = x0 + 100;
            int x2 = x1 + 230;
            int x3 = x2 + 100;

            //打印报告基本数据表格
            g.DrawRectangle(pen, new Rectangle(x0, yTop, x1 - x0, 14 * nSmallLineHeight));
            // The second label column is boxed for only 13 rows because row 14, the testing basis,
            // has a single value spanning from x1 to the margin.
            g.DrawRectangle(pen, new Rectangle(x2, yTop, x3 - x2, 13 * nSmallLineHeight));
            g.DrawRectangle(pen, new Rectangle(x0, yTop, nTableWidth, 14 * nSmallLineHeight));

            //画横线
            for (int i = 0; i < 14; i++)
            {
                // These full-width boxes form the horizontal row lines of the 14-row grid.
                g.DrawRectangle(pen, new Rectangle(x0, yTop + i * nSmallLineHeight,
                    nTableWidth, nSmallLineHeight));
            }

            //打印标题
            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "委托单位", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                prj.GetBasicString(1), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "报告编号", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                report.ReportName, Alignment.Left);

            //-------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "工程名称", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                prj.PrjName, Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "工程部位", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                report.GetString(0), Alignment.Left);

            //------------
            yTop += nSmallLineHeight;
            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "样品名称", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                prj.GetBasicString(16), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                 ftSignal, br,
                "样品编号", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                prj.GetBasicString(15), Alignment.Left);

            //------------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "样品数量", Alignment.Center);

            // Only PartCount is shown, as plain digits.
            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                report.PartCount.ToString("D"), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                 ftSignal, br,
                "规格型号", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                report.GetString(26), Alignment.Left);
            //--------------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "生产厂家", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                report.GetString(12), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "样品状态", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                prj.GetBasicString(16),
                Alignment.Left);

            //-------------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "检测类别", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                report.GetString(8), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "检测性质", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                prj.GetBasicString(13), Alignment.Left);

            //-------------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "委托人", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                prj.GetBasicString(19), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "委托日期", Alignment.Center);

            // "--" is shown when the project has no consignment date.
            string str = "--";
            if (prj.ConsignDate.HasValue) str =
                prj.ConsignDate.Value.ToString("yyyy年M月d日");
            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                str, Alignment.Left);

            //---------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "实验室地址", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                BaseUnitTable.Field_Add, Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "联系电话", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                BaseUnitTable.Field_Phone, Alignment.Left);

            //------------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "抽样人", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                report.GetString(32), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "抽样时间", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                report.GetString(31), Alignment.Left);

            //--------------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "抽样数量", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                report.GetString(29), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "抽样基数", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                report.GetString(28), Alignment.Left);

            //---------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br,
                "抽样地点", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                report.GetString(30), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "检测日期", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                report.GetString(13), Alignment.Left);

            //--------------

            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br, "施工单位", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
                prj.GetBasicString(7), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br,
                "建筑面积", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                "", Alignment.Left);

            //----------------------
            yTop += nSmallLineHeight;
            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br, "检测设备", Alignment.Center);

            DrawText(g, new Rectangle(x1, yTop, x2 - x1, nSmallLineHeight),
                ftSignal, br,
               prj.GetBasicString(17), Alignment.Left);

            DrawText(g, new Rectangle(x2, yTop, x3 - x2, nSmallLineHeight),
                ftSignal, br, "检测环境", Alignment.Center);

            DrawText(g, new Rectangle(x3, yTop, nRight - x3, nSmallLineHeight),
                ftSignal, br,
                 report.GetString(6), Alignment.Left);

            //--------------
            yTop += nSmallLineHeight;

            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight),
                ftSignal, br, "检测依据", Alignment.Center);

            // This is the grid's fourteenth row. Its value runs from x1 to the right margin,
            // matching the shortened second label column.
            DrawText(g, new Rectangle(x1, yTop, nRight - x1, nSmallLineHeight),
                ftSignal, br,
                prj.GetSpecName(0),
                Alignment.Left);

            yTop += nSmallLineHeight;

            // Test items get a two-row cell, with its own outer box and value box, below the
            // 14-row grid.
            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight * 2),
                ftSignal, br, "检测项目", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, yTop, nTableWidth, nSmallLineHeight * 2));

            DrawText(g, new Rectangle(x1, yTop, nRight - x1, nSmallLineHeight * 2),
                ftSignal, br,
                report.GetString(4),
                Alignment.Left);

            g.DrawRectangle(pen, new Rectangle(x1, yTop, nRight - x1, nSmallLineHeight * 2));
            yTop += 2 * nSmallLineHeight;

            // The conclusion box is 12 rows high. The stamp line is placed 10 rows down and the
            // issue date 11 rows down, both starting 120 to the right of x2.
            DrawText(g, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight * 12), ftSignal, br, "检测结论", Alignment.Center);

            DrawText(g, new Rectangle(x2 + 120, yTop + 10 * nSmallLineHeight, nRight - x1, nSmallLineHeight),
             ftSignal, br, "检测单位：盖 章", Alignment.Left);

            // "--" is shown when no sign date is set.
            string strSignDate = "--";
            if (report.SignDate.HasValue)
            {
                strSignDate = report.SignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x2 + 120, yTop + 11 * nSmallLineHeight, nRight - x1, nSmallLineHeight),
            ftSignal, br, "签发日期：" + strSignDate, Alignment.Left);

            g.DrawRectangle(pen, new Rectangle(x0, yTop, x1 - x0, nSmallLineHeight * 12));
            g.DrawRectangle(pen, new Rectangle(x1, yTop, nRight - x1, nSmallLineHeight * 12));

            // The signature line follows directly below the conclusion box.
            yTop += 12 * nSmallLineHeight;


            //打印落款
            DrawText(g, new Rectangle(nLeft, yTop, 100,
                nSmallLineHeight),
                ftSignal, br, "批准：", Alignment.Left);

            DrawText(g, new Rectangle(nLeft + 260, yTop, 100,
                nSmallLineHeight),
                ftSignal, br, "校核：", Alignment.Left);

            DrawText(g, new Rectangle(nRight - 150, yTop, 150,
                nSmallLineHeight),
                ftSignal, br, "主检：", Alignment.Left);
            // Each name is offset 40 from its label. The approver, checker and chief tester use
            // person indices 3, 2 and 0.
            int x1a = nLeft + 40;
            int x2a = nLeft + 260 + 40;
            int x3a = nRight - 150 + 40;

            // As on appendix pages, text names win over images, and with neither setting on the
            // places are left blank.
            if (GetSetting(ReportPrintSettings.BaSettingItem.DrawTextPerson))
            {
                DrawText(g, new Rectangle(x1a, yTop, 100,
                    nSmallLineHeight),
                    ftSignal, br, report.GetTestPerson(3), Alignment.Left);

                DrawText(g, new Rectangle(x2a, yTop, 100,
                    nSmallLineHeight),
                    ftSignal, br, report.GetTestPerson(2), Alignment.Left);

                DrawText(g, new Rectangle(x3a, yTop, 100,
                     nSmallLineHeight),
                     ftSignal, br, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting(ReportPrintSettings.BaSettingItem.DrawImgPerson))
            {
                PrintImage(g, x1a, yTop, report.GetPersonPath(3));
                PrintImage(g, x2a, yTop, report.GetPersonPath(2));
                PrintImage(g, x3a, yTop, report.GetPersonPath(0));
            }

            // Moving the cursor off 0 makes later Print calls draw appendix pages instead of the
            // cover.
            PageInReportOffSet++;

            ftGBReport.Dispose();
            ftSignal.Dispose();
            ftGBSignal.Dispose();
            sf.Dispose();
            pen.Dispose();
            br.Dispose();
        }
    }
    
}
