/*
 * Prints one portrait page of a concrete strength report per call and counts how many pages the
 * report needs. Each call to Print draws one page. On the first page, or on every page when
 * setting 1 is on, it draws a bold frame with project and test details. Every page gets a results
 * table holding up to CountOfFirstPage or CountOfOtherPage rows, taken from one combined list of
 * batches and parts. Below the table it draws the strength curve and remarks row and the signature
 * lines. PageInReportOffSet carries the page index from one call to the next, so calls must run in
 * page order, and PrintTotalPages must use the same paging arithmetic as Print.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;

using System.Windows.Forms;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Layout for report format 37. The fixed row counts set in the constructor and the pixel
    /// offsets in Print only work together: the first-page frame is exactly tall enough for 16
    /// result rows.
    /// </summary>
    [System.Serializable]
    class ReportPrintV37 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the format description and the paging constants. PageInReportOffSet starts at 0, so
        /// the first Print call on a new instance draws the first page.
        /// </summary>
        public ReportPrintV37()
        {
            Name = "纵向37—高强混凝土通用格式";
            Note = "打印方向：纵向打印\r\n无报告封面\r\n";
            IsTransversePrint = false;

            // The first page holds 16 rows because its bold frame is 28 rows tall: 9 info rows, 1
            // title row, 2 header rows and 16 data rows. Changing this value without changing that
            // frame height leaves the frame and the table out of line. Later pages have no info
            // block, so they fit 25 rows.
            CountOfFirstPage = 16;
            CountOfOtherPage = 25;
            CountOfCover = 0;
            PageOffSet = 0;
            // Zero-based index of the page the next Print call will draw. Print increments it at
            // its end and also reads it to pick the page layout and the first item to print.
            PageInReportOffSet = 0;
            TotalPageCount = 1;

            ReportTitle = "高强混凝土强度检测报告";
        }

        /// <summary>
        /// 打印报告的总页数
        /// </summary>
        /// <param name="report">检测的报告对象</param>
        /// <returns>返回打印此报告需要打印的总页数</returns>
        public override int PrintTotalPages(CReport report)
        {
            // Parts and batches are counted together because Print lists both in one table, one
            // row each.
            int nTotalCnt = report.PartCount + report.BatchCount;

            int nTotalPages = 0;
            // Setting 1 gives every page the first-page layout of 16 rows. For example, 40 items
            // give (39)/16+1 = 3 pages. For 0 items, -1/16 truncates to 0, so the report still has
            // 1 page.
            if (this.GetSetting(1))
            {
                nTotalPages = (nTotalCnt - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                // The first page takes 16 items and each later page takes 25. Integer division
                // truncates toward zero, so any count of 16 or fewer gives a negative numerator
                // that divides to 0, which yields 1 page with no increment. For example, 42 items
                // give (42-17)/25+1 = 2, and since 42-16 > 0 this becomes 3. For 41 items, 24/25+1
                // = 1 becomes 2, exactly 16+25 items.
                nTotalPages = (nTotalCnt - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (nTotalCnt - this.CountOfFirstPage > 0)
                    nTotalPages++;
            }

            return nTotalPages;
        }

        //打印报告的一页
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //定义打印边界线
            int nLeft = e.MarginBounds.Left;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;

            //定义每一行行高,单位为像素
            int itemHeight = 33;
            //定义显示一行文本时的行高,单位为像素
            int itemTextHeight = 27;

            // Usable page width between the margins. Every full-width row and the right-hand
            // columns are sized from it.
            int nWeight = nRight - nLeft;

            Graphics g = e.Graphics;    //GDI+ 为 System.Drawing.Graphics 的绘图图面
            // The fonts and the string format are created on every page call and disposed at the
            // end of Print.
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontText = new Font("宋体", 10);
            Font fontLight = new Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen penLine = new Pen(b);
            Pen penBoldLine = new Pen(b, 1.5f);
            // Centered in both directions, with LineLimit so that a line that doesn't fully fit in
            // its box isn't drawn.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;   //中间对齐
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;     //最大显示行数

            // Running drawing cursor. Each row adds its height to nCntCurPrintTop, so the rows
            // must be drawn top to bottom in the order given here.
            int nCntCurPrintLeft = nLeft;
            int nCntCurPrintTop = nTop;
            int nCntStart = 0;
            int nCntPrint = 0;

            // Repeats the PrintTotalPages arithmetic so the page header can show the total page
            // count. If either copy changes, the other must change the same way, or the header and
            // the actual page count will disagree.
            int nTotalCnt = report.PartCount + report.BatchCount;
            int nTotalPages = 0;
            if (this.GetSetting(1))
            {
                nTotalPages = (nTotalCnt - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                nTotalPages = (nTotalCnt - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (nTotalCnt - this.CountOfFirstPage > 0)
                    nTotalPages++;
            }

            // HasMorePages is decided from the index before the increment at the end of Print. For
            // example, with 3 pages, calls for index 0 and 1 request another page and the call for
            // index 2 leaves the flag at its default, which ends the print job.
            if (this.PageInReportOffSet < nTotalPages - 1)
                e.HasMorePages = true;

            /////////////////////////打印报告////////////////////////////////////            
            g.DrawString(this.ReportTitle,             //标题
                fontTitle, b, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, nWeight, itemHeight), format);
            // The title row uses the taller itemHeight (33 px). All following rows use
            // itemTextHeight (27 px).
            nCntCurPrintTop += itemHeight;

            //打印单位名称
            DrawText(g, new Rectangle(nCntCurPrintLeft + 10, nCntCurPrintTop, nWeight, itemTextHeight),
                  fontText, b, "检测单位名称：" + BaseUnitTable.Field_Name, Alignment.Left);
            nCntCurPrintTop += itemTextHeight;

            //报告编号
            DrawText(g, new Rectangle(nCntCurPrintLeft + 10, nCntCurPrintTop, nWeight, itemTextHeight),
                fontText, b, "报告编号：" + report.ReportName, Alignment.Left);
            // The page counter sits in a 290 px box ending 10 px inside the right margin,
            // right-aligned on the same row as the report number. It shows the one-based page
            // number.
            DrawText(g, new Rectangle(nRight - 300, nCntCurPrintTop, 290, itemTextHeight),
                 fontText, b, string.Format("共{0}页 第{1}页", nTotalPages, PageInReportOffSet + 1), Alignment.Right);
            nCntCurPrintTop += itemTextHeight;

            //根据横向分几行，竖向分多少列来划分单元格
            int wColOneMerged = nCntCurPrintLeft + 100;
            // Column edges measured from the left margin: the label column is 0 to 100, the first
            // value column ends at 400, the second label column runs from 400 to 500, and the last
            // column runs from 500 to the right margin. These edges are shared by the info block,
            // the results table and the footer.
            int wColTwoMerged = wColOneMerged + 300;
            int wColFour = wColTwoMerged + 100;
            int nCntOneItem, nLineNo, nXmin;
            Rectangle rect;
            // The first page, or every page when setting 1 is on, draws the info block. A bold
            // outer frame is drawn 28 text rows tall (28 × 27 = 756 px). It encloses the 9 info
            // rows, the results title, the 2-row header and the 16 data rows, so its bottom lands
            // exactly on nXmin.
            if (this.PageInReportOffSet == 0 || this.GetSetting(1))//第一页
            {
                //工程名称
                g.DrawRectangle(penBoldLine, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, nWeight, 28 * itemTextHeight));
                g.DrawRectangle(penLine, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, 9 * itemTextHeight));
                // Nine full-width row strips give the horizontal lines for the seven single-value
                // rows and the two split rows below them. The text drawn next adds no borders of
                // its own.
                for (int i = 0; i < 9; i++)
                {
                    g.DrawRectangle(penLine, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop + i * itemTextHeight, nWeight, itemTextHeight));
                }
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                 fontText, b, "工程名称", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, nRight - wColOneMerged, itemTextHeight),
                 fontText, b, prj.PrjName, Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                //工程地址
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "工程地址", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, nRight - wColOneMerged, itemTextHeight),
                 fontText, b, prj.GetBasicString(0), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                //委托单位
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "委托单位", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, nRight - wColOneMerged, itemTextHeight),
                 fontText, b, prj.GetBasicString(1), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                //设计单位
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "设计单位", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, nRight - wColOneMerged, itemTextHeight),
                 fontText, b, prj.GetBasicString(3), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                //监理单位
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "监理单位", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, nRight - wColOneMerged, itemTextHeight),
                 fontText, b, prj.GetBasicString(9), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                //施工单位
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "施工单位", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, nRight - wColOneMerged, itemTextHeight),
                 fontText, b, prj.GetBasicString(7), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                //混凝土浇筑日期
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "混凝土浇筑日期", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, nRight - wColOneMerged, itemTextHeight),
                 fontText, b, report.GetString(25), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                // One 2-row box around the second label column adds the vertical dividers for both
                // split rows (检测日期 and 检测仪器).
                g.DrawRectangle(penLine, new Rectangle(wColTwoMerged, nCntCurPrintTop, wColFour - wColTwoMerged, 2 * itemTextHeight));
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "检测原因", Alignment.Center);
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, wColTwoMerged - wColOneMerged, itemTextHeight),
                 fontText, b, report.GetString(7), Alignment.Left);
                DrawText(g, new Rectangle(wColTwoMerged, nCntCurPrintTop, wColFour - wColTwoMerged, itemTextHeight),
                 fontText, b, "检测日期", Alignment.Center);
                DrawText(g, new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, itemTextHeight),
                 fontText, b, report.GetString(13), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                    fontText, b, "检测依据", Alignment.Center);
                // The test basis uses the same GetSpecName(3) value that the strength-curve row
                // prints later in the footer.
                DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, wColTwoMerged - wColOneMerged, itemTextHeight),
                 fontText, b, prj.GetSpecName(3), Alignment.Left);
                DrawText(g, new Rectangle(wColTwoMerged, nCntCurPrintTop, wColFour - wColTwoMerged, itemTextHeight),
                 fontText, b, "检测仪器", Alignment.Center);
                DrawText(g, new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, itemTextHeight),
                 fontText, b, report.GetString(15), Alignment.Left);
                nCntCurPrintTop += itemTextHeight;

                //准备打印内容的循环变量
                nCntStart = this.PageInReportOffSet * this.CountOfFirstPage;
                // With the first-page layout, each page holds 16 items, so page index n starts at
                // item n × 16. Without setting 1, this branch only runs for index 0 and starts at
                // 0.
                nCntPrint = this.CountOfFirstPage;
            }
            else
            {
                // Later pages follow 16 items on the first page and 25 on each page after it. For
                // example, index 1 starts at item 16 and index 2 at item 41.
                nCntStart = this.CountOfFirstPage + (this.PageInReportOffSet - 1) * this.CountOfOtherPage;
                nCntPrint = this.CountOfOtherPage;
            }

            /////////打印检测结果////////
            g.DrawRectangle(penLine, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, nWeight, itemTextHeight));
            // On later pages the results title follows directly after the report-number row,
            // because the info block is skipped there.
            DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, nWeight, itemTextHeight),
                fontText, b, "混凝土强度检测结果", Alignment.Center);
            nCntCurPrintTop += itemTextHeight;

            int widthOne;
            // The header is two text rows tall. The name and estimate columns span both rows, and
            // the 换算值 column splits into three sub-columns on the second row.
            g.DrawRectangle(penLine, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, 2 * itemTextHeight));
            DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                fontText, b, "构件名称、", Alignment.Center);
            DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop + itemTextHeight, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                fontText, b, "轴线编号", Alignment.Center);
            g.DrawRectangle(penLine, new Rectangle(wColOneMerged, nCntCurPrintTop, wColFour - wColOneMerged, 2 * itemTextHeight));
            DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, wColFour - wColOneMerged, itemTextHeight),
                fontText, b, "混凝土强度换算值(MPa)", Alignment.Center);
            
            // The 400 px value column is split into thirds: 400/3 = 133 by integer division. The
            // middle cell is drawn 400 − 2×133 = 134 px wide, so the three cells exactly fill the
            // column.
            widthOne = (wColFour - wColOneMerged) / 3;
            g.DrawRectangle(penLine, new Rectangle(wColOneMerged,  nCntCurPrintTop + itemTextHeight, widthOne, itemTextHeight));
            DrawText(g, new Rectangle(wColOneMerged,  nCntCurPrintTop + itemTextHeight, widthOne, itemTextHeight),
                fontText, b, "平均值", Alignment.Center);
            // Middle-cell width absorbs the division remainder. The data rows below reuse the same
            // expression so their borders line up with the header.
            g.DrawRectangle(penLine, new Rectangle(wColOneMerged + widthOne, nCntCurPrintTop + itemTextHeight, wColFour - wColOneMerged - 2 * widthOne, itemTextHeight));
            DrawText(g, new Rectangle( wColOneMerged + widthOne,  nCntCurPrintTop + itemTextHeight, widthOne, itemTextHeight),
                fontText, b, "标准差", Alignment.Center);
            g.DrawRectangle(penLine, new Rectangle(wColFour - widthOne,  nCntCurPrintTop + itemTextHeight, widthOne, itemTextHeight));
            DrawText(g, new Rectangle(wColFour - widthOne,  nCntCurPrintTop + itemTextHeight, widthOne, itemTextHeight),
                fontText, b, "最小值", Alignment.Center);
            // The estimated-strength column spans both header rows and runs from 500 px to the
            // right margin.
            g.DrawRectangle(penLine, new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, 2 * itemTextHeight));
            DrawText(g, new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, itemTextHeight),
               fontText, b, "构件混凝土强度", Alignment.Center);
            DrawText(g, new Rectangle(wColFour,  nCntCurPrintTop + itemTextHeight, nRight - wColFour, itemTextHeight),
               fontText, b, "推定值(MPa)", Alignment.Center);
            nCntCurPrintTop += 2 * itemTextHeight;


            /******  打印正文  *******/
            nLineNo = 0;
            // Fixed top of the footer: where the table would end if every row on the page were
            // filled. The footer is drawn here whatever the number of rows actually printed, so it
            // never moves up on a short last page.
            nXmin = nCntCurPrintTop + nCntPrint * itemTextHeight;//正文区域下方的起始位置
            rect = new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, nWeight, itemTextHeight);
            // Setting 0 lists batches before parts. Otherwise parts come first. nCntStart indexes
            // the combined list in that order, so the same setting must apply to every page of one
            // report.
            if (this.GetSetting(0))
            {
                // The post-increment means that after a full page nLineNo ends at nCntPrint+1,
                // because the final failed test still increments it. After a break it stays at
                // nCntPrint or less. The 以下没有检测内容 note after the loops is drawn only in the second
                // case, right below the last printed row. For example, with nCntPrint 16 and 5
                // items left, nLineNo is 6 at the break, which is less than 17.
                while (nLineNo++ < nCntPrint)
                {
                    // Indices below BatchCount are batches. After them, the same running index
                    // continues into the parts.
                    if (nCntStart < report.BatchCount)
                    {
                        CBatch task = report.GetBatch(nCntStart);
                        rect = new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight);

                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.Name, Alignment.Center);

                        // Each data cell uses the same geometry as its header cell.
                        // GetResultString(1) goes under 平均值, 3 under 标准差, 2 under 最小值 and 0 under
                        // the estimated value, in both branches and for batches and parts alike.
                        rect = new Rectangle(wColOneMerged, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(wColOneMerged + widthOne, nCntCurPrintTop, wColFour - wColOneMerged - 2 * widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(wColFour - widthOne, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(0), Alignment.Center);

                        nCntCurPrintTop += itemTextHeight;
                    }
                    else
                    {
                        // Shifts the combined index into the part list. For example, with 3
                        // batches, combined index 5 is part 2.
                        nCntOneItem = nCntStart - report.BatchCount;
                        // Past the last part the combined list is exhausted. Breaking here leaves
                        // nLineNo short of nCntPrint+1, which triggers the end-of-content note.
                        if (nCntOneItem >= report.PartCount)
                        {
                            break;
                        }
                        CPartData item = report.GetPart(nCntOneItem);
                        rect = new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight);

                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.PartName, Alignment.Center);

                        rect = new Rectangle(wColOneMerged, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(wColOneMerged + widthOne, nCntCurPrintTop, wColFour - wColOneMerged - 2 * widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(wColFour - widthOne, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(0), Alignment.Center);

                        nCntCurPrintTop += itemTextHeight;
                    }
                    // Advances the combined index on every row drawn, so the count of items
                    // consumed matches the row count used by the paging arithmetic.
                    nCntStart++;
                }
            }
            else
            {
                // Same row layout as the batch-first branch, with the two lists swapped.
                while (nLineNo++ < nCntPrint)
                {
                    if (nCntStart < report.PartCount)
                    {
                        CPartData item = report.GetPart(nCntStart);
                        rect = new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight);

                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.PartName, Alignment.Center);

                        rect = new Rectangle(wColOneMerged, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(wColOneMerged + widthOne, nCntCurPrintTop, wColFour - wColOneMerged - 2 * widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(wColFour - widthOne, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, item.GetResultString(0), Alignment.Center);

                        nCntCurPrintTop += itemTextHeight;
                    }
                    else
                    {
                        // Shifts the combined index past the parts into the batch list. Reaching
                        // BatchCount means nothing is left to print.
                        nCntOneItem = nCntStart - report.PartCount;
                        if (nCntOneItem >= report.BatchCount)
                        {
                            break;
                        }
                        CBatch task = report.GetBatch(nCntOneItem);
                        rect = new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight);

                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.Name, Alignment.Center);

                        rect = new Rectangle(wColOneMerged, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(wColOneMerged + widthOne, nCntCurPrintTop, wColFour - wColOneMerged - 2 * widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(wColFour - widthOne, nCntCurPrintTop, widthOne, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(wColFour, nCntCurPrintTop, nRight - wColFour, itemTextHeight);
                        g.DrawRectangle(penLine, rect);
                        DrawText(g, rect, fontText, b, task.GetResultString(0), Alignment.Center);

                        nCntCurPrintTop += itemTextHeight;
                    }
                    nCntStart++;
                }
            }

            /******* 剩余空白  *******/
            if (nLineNo < nCntPrint + 1)
                DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, 350, itemTextHeight),
                     fontText, b, "以下没有检测内容", Alignment.Left);

            /********  结论 ********/
            nCntCurPrintTop = nXmin;

            // The footer starts at nXmin, the bottom of a fully filled table. On first-layout
            // pages this is the bottom edge of the bold frame.
            g.DrawRectangle(penLine, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight));
            DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, wColOneMerged - nCntCurPrintLeft, itemTextHeight),
                fontText, b, "测强曲线", Alignment.Center);

            // The curve name spans the first two thirds of the value column, 2 × 133 = 266 px.
            g.DrawRectangle(penLine, new Rectangle(wColOneMerged, nCntCurPrintTop, widthOne * 2, itemTextHeight));
            DrawText(g, new Rectangle(wColOneMerged, nCntCurPrintTop, widthOne * 2, itemTextHeight),
                fontText, b, prj.GetSpecName(3), Alignment.Center);

            // The remarks cell takes everything from the third value sub-column to the right
            // margin, with GetString(4) appended after the 备注 label.
            g.DrawRectangle(penLine, new Rectangle(wColOneMerged + widthOne * 2, nCntCurPrintTop, nRight - (wColOneMerged + widthOne * 2), itemTextHeight));
            DrawText(g, new Rectangle(wColOneMerged + widthOne * 2, nCntCurPrintTop, nRight - (wColOneMerged + widthOne * 2), itemTextHeight),
                fontText, b, "备注" + report.GetString(4), Alignment.Center);

            nCntCurPrintTop += itemTextHeight;

            // Signature labels are placed at fixed offsets of 0, 180 and 350 px from the left
            // margin, and the date blank sits 180 px in from the right margin.
            DrawText(g, new Rectangle(nCntCurPrintLeft, nCntCurPrintTop, 150, itemTextHeight),
                fontText, b, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(nCntCurPrintLeft + 180, nCntCurPrintTop, 150, itemTextHeight),
                 fontText, b, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(nCntCurPrintLeft + 350, nCntCurPrintTop, 150, itemTextHeight),
                 fontText, b, "主检：", Alignment.Left);
            DrawText(g, new Rectangle(nRight - 180, nCntCurPrintTop, 150, itemTextHeight),
                 fontText, b, "     年  月  日", Alignment.Left);

            //报告领导签名
            int wTemp1 = nCntCurPrintLeft + 40;
            // Names or images start 40 px right of each label so they follow the label text on the
            // same row.
            int wTemp2 = nCntCurPrintLeft + 180 + 40;
            int wTemp3 = nCntCurPrintLeft + 350 + 40;
            // Setting 3 prints the persons' names as text. Otherwise setting 4 prints images
            // loaded from their paths. With neither setting, the signature lines stay blank.
            // GetTestPerson/GetPersonPath index 3 goes under 批准, 2 under 审核 and 0 under 主检.
            if (this.GetSetting(3))
            {
                DrawText(g, new Rectangle(wTemp1, nCntCurPrintTop, 100, itemTextHeight),
                     fontText, b, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(wTemp2, nCntCurPrintTop, 100, itemTextHeight),
                     fontText, b, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(wTemp3, nCntCurPrintTop, 100, itemTextHeight),
                     fontText, b, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // Images are placed at the same positions as the names, with their top at the
                // signature row.
                PrintImage(g, wTemp1, nCntCurPrintTop, report.GetPersonPath(3));
                PrintImage(g, wTemp2, nCntCurPrintTop, report.GetPersonPath(2));
                PrintImage(g, wTemp3, nCntCurPrintTop, report.GetPersonPath(0));
            }

            nCntCurPrintTop += itemTextHeight;

            // The seal label sits one row below the signatures, 200 px in from the right margin.
            DrawText(g, new Rectangle(nRight - 200, nCntCurPrintTop, 100, itemTextHeight),
                fontText, b, "单位公章：", Alignment.Left);

            // Moves on to the next page for the following call. This must come after all drawing,
            // because the layout branch and nCntStart above read the current value.
            this.PageInReportOffSet++;

            // Frees the GDI+ objects created at the top of this call, so nothing is kept between
            // pages.
            fontTitle.Dispose();
            fontText.Dispose();
            fontLight.Dispose();
            format.Dispose();
            penLine.Dispose();
            penBoldLine.Dispose();
            b.Dispose();

            return;
        }
    }
}
