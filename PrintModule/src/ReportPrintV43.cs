/*
 * Draws one portrait page of a rebound-method strength report per call, and counts how many pages
 * the report needs. PrintTotalPages and Print use the same page arithmetic, built from the row
 * capacities set in the constructor, so the "page n of m" label and the multi-page flag agree with
 * the count. Print reads PageInReportOffSet to decide which page it is drawing and which result
 * rows belong on it, then increments it, so successive PrintPage events walk through the report in
 * order. Batches and parts are merged into one running list, and GetSetting(0) chooses which group
 * comes first.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;
using System.Windows.Forms;

namespace PrintModule
{
    /// <summary>
    /// Supplies the layout constants and overrides both the page count and the page drawing of
    /// ReportPrintFormat.
    /// </summary>
    [Serializable]
    public class ReportPrintV43 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the fixed capacities that both PrintTotalPages and Print divide by. Changing
        /// CountOfFirstPage or CountOfOtherPage changes the pagination and also the height of the
        /// drawn table, because the table frame is sized from these counts.
        /// </summary>
        public ReportPrintV43()
        {
            //报告打印格式设置
            this.Name = "纵向43—浙标2016";
            this.Note = "打印方向：纵向打印\r\n" + "报告封面:无\r\n";
            this.IsTransversePrint = false;
            // The first page holds fewer rows because it also carries the three-row header block
            // with report number, client, project and dates.
            this.CountOfFirstPage = 20;
            this.CountOfOtherPage = 24;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            // Page counter within the report. Print reads it to pick the rows for the page and
            // increments it after drawing, so it must be zero when a new print run starts.
            this.PageInReportOffSet = 0;

            //报告打印格式设置
            this.ReportTitle = "回弹法检测泵送混凝土抗压强度报告";
        }

        /// <summary>
        /// Counts rows as parts plus batches. When GetSetting(1) is on, every page uses the
        /// first-page layout, so pages = ceiling(total / CountOfFirstPage); for example, 45 rows
        /// give 44/20 + 1 = 3. An empty report still yields one page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int totalCount = report.PartCount + report.BatchCount;//总结果数
            int totalPageCount = 0;

            //每页能报数量
            if (GetSetting(1))
                totalPageCount = (totalCount - 1) / this.CountOfFirstPage + 1;
            else
            {
                // Integer division truncates toward zero, so for a total of 20 or fewer the
                // quotient is 0 and this gives 1 page. A page for the first block is added only
                // when rows spill past it. For example, 45 rows give (45-21)/24 = 1, plus 1 is 2,
                // plus 1 because 25 rows remain after the first page, so 3 pages; 21 rows give
                // 0+1+1 = 2.
                totalPageCount = (totalCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (totalCount - this.CountOfFirstPage > 0)
                    totalPageCount++;
            }
            return totalPageCount;
        }

        /// <summary>
        /// 打印对象
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="report"></param>
        /// <param name="e"></param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // The drawing area is widened 50 units beyond the printer margins on both sides, so
            // pageWidth is the margin width plus 100.
            int leftMargin = e.MarginBounds.Left - 50;      //页边线
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right + 50;
            // rowH spaces only the two title lines. rowHeight below is the height of every table
            // row, and all later vertical positions advance in multiples of it.
            int rowH=30;

            int rowHeight = 28;  //表格中行的高度
            int pageWidth = rightMargin - leftMargin;//内容的宽度

            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontNormal = new Font("宋体", 11);
            // fontSmall is bold and larger than fontNormal despite its name; it is used only for
            // the first title line.
            Font fontSmall = new Font("宋体", 12,FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            //格式器
            StringFormat sf = new StringFormat();
            // sf is used only for the two title lines; table cells go through DrawText with their
            // own Alignment argument.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // LineLimit lays out only whole lines in a rectangle, so text too tall for its cell
            // loses its last lines rather than showing a half-cut line.
            sf.FormatFlags = StringFormatFlags.LineLimit;

            // 打印起始坐标
            int xPos = leftMargin;
            int yPos = topMargin;

            //输出结果是从第几个开始
            int iResultIndex = 0;//输出第i个试件的结果
            // iIndex is the number of row slots on this page, not an index. It sets both the loop
            // count and the height of the table frame.
            int iIndex = 0;//输出本页的第i项

            //打印的总项数
            int totalCount = report.PartCount + report.BatchCount;
            // Repeats the PrintTotalPages arithmetic so the page label matches the count. The next
            // PrintPage event is requested while the zero-based offset is below the last page
            // index: with 3 pages, offsets 0 and 1 set HasMorePages and offset 2 does not.
            int totalPageCount = 0;
            //每页能报数量
            if (GetSetting(1))
                totalPageCount = (totalCount - 1) / this.CountOfFirstPage + 1;
            else
            {
                // For 20 or fewer rows (totalCount - 21)/24 truncates to 0, giving one page. The
                // increment below adds the first page only when rows remain after it.
                totalPageCount = (totalCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (totalCount - this.CountOfFirstPage > 0)
                    totalPageCount++;
            }

            //是否多页
            if (this.PageInReportOffSet < totalPageCount - 1)
                e.HasMorePages = true;

            //Draw title
            g.DrawString(BaseUnitTable.Field_Name, fontSmall, brush, new Rectangle(xPos, yPos, pageWidth, rowH), sf);
            yPos += rowH;
            g.DrawString(this.ReportTitle, fontTitle, brush, new Rectangle(xPos, yPos, pageWidth, rowH), sf);
            // The title takes one row and a blank row follows it before the header block or the
            // table.
            yPos = yPos + 2 * rowH;

            //第一页打印的内容
            if (this.PageInReportOffSet == 0 || GetSetting(1))
            {
                //Draw table
                int c0_x = xPos;
                // Header block columns are 80 wide for labels, 450 for values, 80 for the second
                // label, and the rest up to rightMargin.
                int c1_x = c0_x + 80;
                int c2_x = c1_x + 450;
                int c3_x = c2_x + 80;
                // The rectangles overlap to form the grid. The label column and the right column
                // each span all three rows, while the c1–c2 box covers only rows two and three. In
                // row one the report name therefore runs from c1 to c3 with no divider.
                g.DrawRectangle(pen, new Rectangle(c0_x, yPos, c1_x - c0_x, 3 * rowHeight));
                g.DrawRectangle(pen, new Rectangle(c1_x, yPos + rowHeight, c2_x - c1_x, 2 * rowHeight));
                g.DrawRectangle(pen, new Rectangle(c3_x, yPos, rightMargin - c3_x, 3 * rowHeight));
                g.DrawRectangle(pen, new Rectangle(c0_x, yPos, pageWidth, 3 * rowHeight));
                g.DrawRectangle(pen, new Rectangle(c0_x, yPos + rowHeight, pageWidth, rowHeight));

                DrawText(g, new Rectangle(c0_x, yPos, c1_x - c0_x, rowHeight), fontNormal, brush, "报告编号", Alignment.Center);
                DrawText(g, new Rectangle(c1_x, yPos, c3_x - c1_x, rowHeight), fontNormal, brush, report.ReportName, Alignment.Left);
                // The offset is zero-based, so the first page shows 1; the total comes from the
                // count computed above.
                DrawText(g, new Rectangle(c3_x, yPos, rightMargin - c3_x, rowHeight), fontNormal, brush, " 第" + (this.PageInReportOffSet + 1) + "页 共" + totalPageCount + "页", Alignment.Center);

                yPos += rowHeight;
                DrawText(g, new Rectangle(c0_x, yPos, c1_x - c0_x, rowHeight), fontNormal, brush, "委托单位", Alignment.Center);
                DrawText(g, new Rectangle(c1_x, yPos, c2_x - c1_x, rowHeight), fontNormal, brush, prj.GetBasicString(1), Alignment.Left);
                DrawText(g, new Rectangle(c2_x, yPos, c3_x - c2_x, rowHeight), fontNormal, brush, "报告日期", Alignment.Center);
                string date = "--";
                // ReportDate is nullable; when it has no value the cell shows "--".
                if (report.ReportDate != null)
                {
                    date = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(c3_x, yPos, rightMargin - c3_x, rowHeight), fontNormal, brush, date, Alignment.Left);

                yPos += rowHeight;
                DrawText(g, new Rectangle(c0_x, yPos, c1_x - c0_x, rowHeight), fontNormal, brush, "工程名称", Alignment.Center);
                DrawText(g, new Rectangle(c1_x, yPos, c2_x - c1_x, rowHeight), fontNormal, brush, prj.PrjName, Alignment.Left);
                DrawText(g, new Rectangle(c2_x, yPos, c3_x - c2_x, rowHeight), fontNormal, brush, "检测日期", Alignment.Center);
                DrawText(g, new Rectangle(c3_x, yPos, rightMargin - c3_x, rowHeight), fontNormal, brush, report.GetString(13), Alignment.Left);
                yPos += rowHeight;

                // Where this page's rows start in the merged list. With the header on every page,
                // each page holds CountOfFirstPage rows, so page offset 2 starts at 40.
                iResultIndex = this.PageInReportOffSet * this.CountOfFirstPage;
                iIndex = this.CountOfFirstPage;
            }
            else
            {
                // Later pages follow the first page's 20 rows and then take 24 each, so page
                // offset 2 starts at 20 + 24 = 44.
                iResultIndex = this.CountOfFirstPage + (this.PageInReportOffSet - 1) * this.CountOfOtherPage;
                iIndex = this.CountOfOtherPage;
            }

            // Result columns are laid out right to left from rightMargin: the estimate is 100
            // wide, the minimum, standard deviation and average are 70 each, age is 50 and design
            // class is 60. The name column takes whatever space remains after the 40-wide number
            // column.
            int rightest = rightMargin - 100;
            int r1_x = rightest - 70;
            int r2_x = r1_x - 70;
            int r3_x = r2_x - 70;
            int r4_x = r3_x - 50;
            int r5_x = r4_x - 60;
            //表格头
            int column0 = xPos;
            int column1 = column0 + 40;
            Rectangle rect;
            // The column header is two rows tall. Single headings span both rows, while the
            // strength heading spans the three statistic columns in the top row with their own
            // labels beneath.
            rect = new Rectangle(column0, yPos, column1 - column0, rowHeight * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "编号", Alignment.Center);
            rect = new Rectangle(column1, yPos, r5_x - column1, rowHeight * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "构件名称\n及轴线部位", Alignment.Center);
            rect = new Rectangle(r5_x, yPos, r4_x - r5_x, rowHeight * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "强度设\n计等级", Alignment.Center);
            rect = new Rectangle(r4_x, yPos, r3_x - r4_x, rowHeight * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "龄期\n (d)", Alignment.Center);
            rect = new Rectangle(r3_x, yPos, rightest - r3_x, rowHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "混凝土抗压强度换算值(MPa)", Alignment.Center);
            rect = new Rectangle(r3_x, yPos + rowHeight, r2_x - r3_x, rowHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "平均值", Alignment.Center);
            rect = new Rectangle(r2_x, yPos + rowHeight, r1_x - r2_x, rowHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "标准差", Alignment.Center);
            rect = new Rectangle(r1_x, yPos + rowHeight, rightest - r1_x, rowHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "最小值", Alignment.Center);
            rect = new Rectangle(rightest, yPos, rightMargin - rightest, rowHeight*2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "现龄期混凝土\n强度推定值\n(MPa)", Alignment.Center);
            yPos += 2 * rowHeight;

            //显示数据
            //先绘制表格
            g.DrawRectangle(pen, new Rectangle(column0, yPos, rightMargin - column0, iIndex * rowHeight));
            // The frame is drawn for all iIndex slots even when fewer rows are filled. rectH keeps
            // the frame's bottom so the notes box always starts at the same height, for example 20
            // × 28 = 560 below the column header on a first page.
            int rectH = yPos + iIndex * rowHeight;
            //绘制本页的对象
            int m = 0;
            // With GetSetting(0) batches come first and parts follow; otherwise parts come first.
            // The running index iResultIndex is turned into a batch or part index by subtracting
            // the count of the group that precedes it.
            if (GetSetting(0))
            {
                // m is incremented in the test itself. After a full page m ends at iIndex + 1,
                // while a break leaves m at most iIndex, and the end-of-content marker below
                // relies on this.
                while (m++ < iIndex)
                {
                    if (iResultIndex < report.BatchCount)
                    {
                        //非离散
                        CBatch batchData = report.GetBatch(iResultIndex);

                        //对象行高
                        rect = new Rectangle(column0, yPos, column1 - column0, rowHeight);
                        g.DrawRectangle(pen, rect);
                        // The number cell shows iResultIndex + 1, so the numbering starts at 1 and
                        // continues across pages and across the two groups.
                        DrawText(g, rect, fontNormal, brush, (iResultIndex + 1).ToString(), Alignment.Center);

                        rect = new Rectangle(column1, yPos, r5_x - column1, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.Name, Alignment.Center);

                        rect = new Rectangle(r5_x, yPos, r4_x - r5_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        // A design class of 0 prints as "--", and a negative Days value below also
                        // prints as "--".
                        if (batchData.BatchDesignClass == 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, batchData.BatchDesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(r4_x, yPos, r3_x - r4_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        if (batchData.Days < 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, batchData.Days.ToString(), Alignment.Center);


                        rect = new Rectangle(r3_x, yPos, r2_x - r3_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        // The result string indices follow the header columns: 1 under average, 3
                        // under standard deviation, 2 under minimum and 0 under the estimated
                        // value. Every row type below uses the same order.
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(r2_x, yPos, r1_x - r2_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(r1_x, yPos, rightest - r1_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(rightest, yPos, rightMargin - rightest, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(0), Alignment.Center);
                        yPos += rowHeight;
                    }
                    else
                    {
                        // Past the batches, the index is shifted into the part range. Once it also
                        // passes PartCount no rows are left and the loop stops early.
                        int partIndex = iResultIndex - report.BatchCount;
                        if (partIndex >= report.PartCount)
                            break;
                        //获取数据
                        CPartData partData = report.GetPart(partIndex);

                        rect = new Rectangle(column0, yPos, column1 - column0, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, (iResultIndex + 1).ToString(), Alignment.Center);

                        rect = new Rectangle(column1, yPos, r5_x - column1, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.PartName, Alignment.Center);

                        rect = new Rectangle(r5_x, yPos, r4_x - r5_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        if (partData.DesignClass == 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, partData.DesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(r4_x, yPos, r3_x - r4_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        if (partData.Days < 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, partData.Days.ToString(), Alignment.Center);

                        rect = new Rectangle(r3_x, yPos, r2_x - r3_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(r2_x, yPos, r1_x - r2_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(r1_x, yPos, rightest - r1_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(rightest, yPos, rightMargin - rightest, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(0), Alignment.Center);
                        yPos += rowHeight;
                    }
                    //结果列序号加加
                    iResultIndex++;
                }

            }
            else
            {
                while (m++ < iIndex)
                {
                    // Parts-first order; the cells are the same as above with the two groups
                    // swapped.
                    if (iResultIndex < report.PartCount)
                    {
                        //获取数据
                        CPartData partData = report.GetPart(iResultIndex);

                        rect = new Rectangle(column0, yPos, column1 - column0, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, (iResultIndex + 1).ToString(), Alignment.Center);

                        rect = new Rectangle(column1, yPos, r5_x - column1, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.PartName, Alignment.Center);

                        rect = new Rectangle(r5_x, yPos, r4_x - r5_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        if (partData.DesignClass == 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, partData.DesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(r4_x, yPos, r3_x - r4_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        if (partData.Days < 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, partData.Days.ToString(), Alignment.Center);

                        rect = new Rectangle(r3_x, yPos, r2_x - r3_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(r2_x, yPos, r1_x - r2_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(r1_x, yPos, rightest - r1_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(rightest, yPos, rightMargin - rightest, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, partData.GetResultString(0), Alignment.Center);
                        yPos += rowHeight;
                    }
                    else
                    {
                        // For example, with 30 parts the running index 32 maps to batch 2.
                        int batchIndex = iResultIndex - report.PartCount;
                        if (batchIndex >= report.BatchCount)
                            break;

                        //非离散
                        CBatch batchData = report.GetBatch(batchIndex);

                        rect = new Rectangle(column0, yPos, column1 - column0, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, (iResultIndex + 1).ToString(), Alignment.Center);

                        rect = new Rectangle(column1, yPos, r5_x - column1, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.Name, Alignment.Center);

                        rect = new Rectangle(r5_x, yPos, r4_x - r5_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        if (batchData.BatchDesignClass == 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, batchData.BatchDesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(r4_x, yPos, r3_x - r4_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        if (batchData.Days < 0)
                            DrawText(g, rect, fontNormal, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, fontNormal, brush, batchData.Days.ToString(), Alignment.Center);


                        rect = new Rectangle(r3_x, yPos, r2_x - r3_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(r2_x, yPos, r1_x - r2_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(r1_x, yPos, rightest - r1_x, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(rightest, yPos, rightMargin - rightest, rowHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, fontNormal, brush, batchData.GetResultString(0), Alignment.Center);
                        yPos += rowHeight;
                    }
                    //结果列序号加加
                    iResultIndex++;
                }
            }
            //打印内容结束语
            //没有检测内容
            if (m < iIndex + 1)
            {
                // Reached only after a break, meaning the data ran out. With 20 slots and 7 rows,
                // the eighth pass breaks with m = 8 < 21, so the marker goes in the first empty
                // row. If the rows exactly fill the page, m is 21 and no marker is printed.
                rect = new Rectangle(column0, yPos, rightMargin - column0, rowHeight);
                DrawText(g, rect, fontNormal, brush, "以下没有检测内容", Alignment.Center);
            }

            //表格尾
            yPos = rectH;
            // The notes box starts at rectH, the bottom of the full frame, not below the last
            // filled row. It is four rows tall to hold five text lines.
            rect = new Rectangle(column0, yPos, column1 - column0, 4 * rowHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, fontNormal, brush, "说明", Alignment.Center);

            rect = new Rectangle(column1, yPos, rightMargin - column1, 4 * rowHeight);
            g.DrawRectangle(pen, rect);
            // The notes are filled from the project's GetSpecName(3) and from report strings 27,
            // 6, 14, 23 and 4, in that order, under the fixed line labels.
            DrawText(g, rect, fontNormal, brush, "1、检测依据：" + prj.GetSpecName(3)
                                               + "\n2、混凝土输送方式：" + report.GetString(27)
                                               + "\n3、检测环境温度：" + report.GetString(6)
                                               + "\n4、回弹仪编号 "+report.GetString(14) + "    检定证号 "+report.GetString(23)
                                               + "\n5、（有需要说明的其它问题）：" + report.GetString(4), Alignment.Left);

            // The signature row sits directly below the notes box.
            yPos += 4 * rowHeight;
            DrawText(g, new Rectangle(xPos, yPos, 100, rowHeight), fontNormal, brush, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(xPos + 300, yPos, 100, rowHeight), fontNormal, brush, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(rightMargin - 200, yPos, 100, rowHeight), fontNormal, brush, "主检：", Alignment.Left);

            // Each name or image starts 150 units right of its label's left edge, for example the
            // approver's at xPos + 150.
            int x1 = xPos + 100 + 50;
            int x2 = xPos + 300 + 50;
            int x3 = rightMargin - 200 + 50;

            // Printed names under GetSetting(3) take precedence over signature images under
            // GetSetting(4); with neither set, the spaces stay blank. Person indices 3, 2 and 0
            // pair with the approve, review and chief-tester labels in that order.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(x1, yPos, 100, rowHeight), fontNormal, brush, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(x2, yPos, 100, rowHeight), fontNormal, brush, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(x3, yPos, 100, rowHeight), fontNormal, brush, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, x1, yPos, report.GetPersonPath(3));
                PrintImage(g, x2, yPos, report.GetPersonPath(2));
                PrintImage(g, x3, yPos, report.GetPersonPath(0));
            }
            // Advancing the counter makes the next PrintPage call draw the following page.
            // HasMorePages was already decided above from the value before this increment.
            this.PageInReportOffSet++;

            // The fonts, the format, the pen and the brush are created on every page, so they are
            // released before returning.
            fontTitle.Dispose();
            fontNormal.Dispose();
            fontSmall.Dispose();
            sf.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
