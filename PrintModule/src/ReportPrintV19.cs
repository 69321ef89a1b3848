/*
 * Lays out one printed page per call from the print pipeline, drawing directly onto the supplied
 * Graphics in pixel coordinates measured from the margin bounds. PrintTotalPages and Print use the
 * same page-count formula and the same per-page row capacities set in the constructor. Print reads
 * PageInReportOffSet to decide which slice of the first batch's parts to draw, and it increments
 * that counter before returning, so successive calls step through the pages in order. Each page
 * stacks the title, an optional header block, a results table of fixed height, a statistics box,
 * the notice, signatures and the date, all placed by a running y cursor.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using System.Reflection;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout variant of ReportPrintFormat; the drawing helpers, the settings lookup and
    /// the paging fields used here all come from that base.
    /// </summary>
    [Serializable]
    class ReportPrintV19 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the layout parameters the rest of the class depends on. The first page holds 12
        /// table rows because the eight-row header block takes space there, and later pages hold
        /// 20. PageInReportOffSet starts at zero and serves as the page counter that Print
        /// advances.
        /// </summary>
        public ReportPrintV19()
        {
            this.Name = "纵向19—广东韶关1";
            this.Note = "打印方向：纵向打印\r\n"
                      + "报告封面:无\r\n"
                      + "报告只打印第一个批量成员\r\n";
            this.IsTransversePrint = false;
            this.CountOfFirstPage = 12;
            this.CountOfOtherPage = 20;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            this.PageInReportOffSet = 0;
            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Counts pages from the parts of the first batch only, or from zero parts when there is no
        /// batch. With GetSetting(1) on, every page repeats the header and holds CountOfFirstPage
        /// rows, so 30 parts give 29/12+1 = 3. Otherwise the division counts the follow-on pages
        /// and the increment adds the first page once parts overflow it: 30 parts give (30-13)/20+1
        /// = 1, plus 1 = 2 pages (12 + 18 rows). Integer division truncates toward zero, so zero
        /// parts still yield one page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int itemCount = 0;
            if (report.BatchCount > 0)
            {
                itemCount = report.GetBatch(0).PartCount;
            }

            int printPageCount = 0;
            if (GetSetting(1))
            {
                printPageCount = (itemCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                printPageCount = (itemCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((itemCount - CountOfFirstPage) > 0) printPageCount++;
            }
            return printPageCount;
        }
  

        /// <summary>
        /// Draws the page at index PageInReportOffSet (zero-based) and then advances that counter,
        /// so the pipeline's repeated calls produce the pages in order; this method only increments
        /// the counter and never resets it.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            int lineHeight_Title = 30;
            // Most vertical steps below are multiples of this 28-pixel row height, so changing it
            // moves every section of the page.
            int lineHeight1 = 28;
            int width = rightMargin - leftMargin;

            Graphics g = e.Graphics;
            Font font1 = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 10);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;



            // x stays at the left margin throughout; y is the running cursor that each section
            // advances after it draws.
            int x = leftMargin;
            int y = topMargin;

            int padrowOffSetBegin = 0;
            int padrowOffSetCount = 0;

            int itemCount = 0;
            if (report.BatchCount > 0)
            {
                itemCount = report.GetBatch(0).PartCount;
            }

            // Repeats the PrintTotalPages formula; the two must stay identical, or the page-count
            // label and HasMorePages will disagree with the pages actually printed.
            int printPageCount = 0;
            if (GetSetting(1))
            {
                printPageCount = (itemCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                printPageCount = (itemCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((itemCount - CountOfFirstPage) > 0) printPageCount++;
            }
            // Requests another call while the current page is not the last; with 2 pages, index 0
            // sets the flag and index 1 leaves it at its default of false.
            if (PageInReportOffSet < printPageCount - 1) e.HasMorePages = true;



            /*绘制报告头*/
            g.DrawString(this.ReportTitle, font1, brush, new Rectangle(x, y, width, lineHeight_Title), format);
            y += lineHeight_Title; 
            // The page label is right-aligned in a 200-pixel box against the right margin and
            // shows the one-based page number and the total.
            DrawText(g, new Rectangle(rightMargin - 200, y, 200, lineHeight1), font2, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, printPageCount), Alignment.Right);
            y += lineHeight1;
            /*绘制报告头--结束*/

            /*绘制基本信息*/
            int x0, x1, x2, x3, x4, x5, x6;
            // The eight-line header block appears on the first page, or on every page when
            // GetSetting(1) is on; the same condition selects the row capacity and start index,
            // matching the page-count formula.
            if ((PageInReportOffSet == 0) || GetSetting(1))
            {
                // Labels are 80 pixels wide at x and x+280; values are 200 wide from x+80, and
                // from x+360 to the right margin.
                int x_t0 = x;
                int x_t1 = x_t0 + 80;
                int x_t2 = x_t1 + 200;
                int x_t3 = x_t2 + 80;

                // Draws an underline at the bottom edge of each of the eight value rows, each
                // stopping 30 pixels short of the next label or of the right margin.
                for (int i = 1; i < 9; i++)
                {
                    g.DrawLine(pen, new Point(x_t1, y + i * lineHeight1), new Point(x_t2 - 30, y + i * lineHeight1));
                    g.DrawLine(pen, new Point(x_t3, y + i * lineHeight1), new Point(rightMargin - 30, y + i * lineHeight1));
                }

                /*第一行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "报告编号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, report.ReportName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "工程名称:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, prj.PrjName, ReportPrintFormat.Alignment.Left);
                y += lineHeight1;
                /*第二行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "委托单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "设计单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, prj.GetBasicString(3), ReportPrintFormat.Alignment.Left);
                y += lineHeight1;
                /*第三行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "监理单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, prj.GetBasicString(9), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "监督单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, prj.GetBasicString(8), ReportPrintFormat.Alignment.Left);
                y += lineHeight1;
                /*第四行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "砼生产商:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, report.GetString(12), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "构件名称:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, report.GetString(0), ReportPrintFormat.Alignment.Left);
                y += lineHeight1;
                /*第五行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "检测依据:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "检测原因:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, report.GetString(7), ReportPrintFormat.Alignment.Left);
                y += lineHeight1;
                /*第六行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "输送方式:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, report.GetString(27), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "回弹仪厂家:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, report.GetString(16), ReportPrintFormat.Alignment.Left);
                y += lineHeight1;
                /*第七行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "检测环境:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, report.GetString(6), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "回弹仪编号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, report.GetString(14), ReportPrintFormat.Alignment.Left);
                y += lineHeight1;
                /*第八行*/
                DrawText(g, new Rectangle(x_t0, y, x_t1 - x_t0, lineHeight1), font2, brush, "检测时间:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t1, y, x_t2 - x_t1, lineHeight1), font2, brush, report.GetString(13), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t2, y, x_t3 - x_t2, lineHeight1), font2, brush, "鉴定证号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_t3, y, rightMargin - x_t3, lineHeight1), font2, brush, report.GetString(23), ReportPrintFormat.Alignment.Left);
                y += lineHeight1;

                // In repeated-header mode every page holds CountOfFirstPage rows, so page index 2
                // starts at part 24; on the first page in the other mode this start is 0.
                padrowOffSetBegin = PageInReportOffSet * CountOfFirstPage;
                padrowOffSetCount = CountOfFirstPage;
            }
            else
            {
                // Follow-on pages skip the 12 parts on the first page and then 20 per page, so
                // page index 1 starts at part 12 and index 2 at part 32.
                padrowOffSetBegin = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                padrowOffSetCount = CountOfOtherPage;
            }
            /*打印检测项目*/
            DrawText(g, new Rectangle(x, y, rightMargin - x, 2 * lineHeight1), font1, brush, "检  测  结  果", ReportPrintFormat.Alignment.Center);
            y += 2 * lineHeight1;

            // Columns are placed leftward from the right margin with fixed widths: remarks 50,
            // pour date 100, design class 40, estimate 90, and minimum, deviation and mean 50
            // each. The member column takes whatever width remains; with 650 pixels between
            // margins it is 650 - 430 = 220.
            x6 = rightMargin - 50;
            x5 = x6 - 100;
            x4 = x5 - 40;
            x3 = x4 - 90;
            x2 = x3 - 50;
            x1 = x2 - 50;
            x0 = x1 - 50;

            // The table header is two rows tall. The member and converted-strength titles span the
            // top row above their sub-columns, and the last four columns use single cells of
            // double height.
            Rectangle rect = new Rectangle(x, y, x0 - x, lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "构件", Alignment.Center);

            rect = new Rectangle(x, y + lineHeight1, (x0 - x) / 2, lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "名称", Alignment.Center);

            rect = new Rectangle(x + (x0 - x) / 2, y + lineHeight1, (x0 - x) / 2, lineHeight1);
            DrawText(g, rect, font2, brush, "编号", Alignment.Center);

            rect = new Rectangle(x0, y, x3 - x0, lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "砼抗压强度换算值(MPa)", Alignment.Center);

            rect = new Rectangle(x0, y + lineHeight1, x1 - x0, lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "平均值", Alignment.Center);

            rect = new Rectangle(x1, y + lineHeight1, x2 - x1, lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "标准差", Alignment.Center);

            rect = new Rectangle(x2, y + lineHeight1, x3 - x2, lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "最小值", Alignment.Center);



            rect = new Rectangle(x3, y, x4 - x3, 2 * lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "现龄期混凝\n土强度推定\n值(MPa)", Alignment.Center);

            rect = new Rectangle(x4, y, x5 - x4, 2 * lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "设计\n强度\n等级", Alignment.Center);


            rect = new Rectangle(x5, y, x6 - x5, 2 * lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "成型日期\n年/月/日", Alignment.Center);

            rect = new Rectangle(x6, y, rightMargin - x6, 2 * lineHeight1);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "备注", Alignment.Center);

            y += 2 * lineHeight1;
            // The outer border always covers the full row capacity, even when fewer parts remain,
            // so the table keeps the same height on every page; y_end marks where the statistics
            // box begins.
            g.DrawRectangle(pen, new Rectangle(x, y, rightMargin - x, padrowOffSetCount * lineHeight1));

            int y_end = y + padrowOffSetCount * lineHeight1;

            // The post-increment leaves printCount at padrowOffSetCount + 1 when every row is
            // filled, but at most padrowOffSetCount when the loop breaks for lack of parts; the
            // check after the loop depends on this difference.
            int printCount = 0;
            if (report.BatchCount > 0)
            {
                CBatch batch = report.GetBatch(0);
                while (printCount++ < padrowOffSetCount)
                {
   
                    // Running past the end of the batch stops the loop, which is how the last
                    // page's rows end early.
                    if (padrowOffSetBegin < batch.PartCount)
                    {
                        // Each row draws its own cell borders inside the outer frame. Result
                        // strings are read by index: 1 for the mean, 3 for deviation, 2 for
                        // minimum and 0 for the estimate, the same indices the batch summary uses
                        // below.
                        CPartData p = batch.GetPart(padrowOffSetBegin);
                        rect = new Rectangle(x, y, x0 - x, lineHeight1);
                        g.DrawRectangle(pen, rect);
                           
                        /*绘制构件名称*/
                        DrawText(g, rect, font2, brush, p.PartName, Alignment.Center);

                        /**绘制平均值*/
                        rect = new Rectangle(x0, y, x1 - x0, lineHeight1);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, p.GetResultString(1), Alignment.Center);

                        /*绘制标准差*/
                        rect = new Rectangle(x1, y, x2 - x1, lineHeight1);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, p.GetResultString(3), Alignment.Center);

                        /*绘制最小值*/
                        rect = new Rectangle(x2, y, x3 - x2, lineHeight1);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, p.GetResultString(2), Alignment.Center);

                        /*绘制推定值*/
                        rect = new Rectangle(x3, y, x4 - x3, lineHeight1);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, p.GetResultString(0), Alignment.Center);


                        /*绘制设计等级*/
                        rect = new Rectangle(x4, y, x5 - x4, lineHeight1);
                        g.DrawRectangle(pen, rect);
                        // DesignClass.NONE prints as a dash pair; any other value prints its enum
                        // name.
                        if (p.DesignClass == DesignClass.NONE) DrawText(g, rect, font2, brush, "--", Alignment.Center);
                        else DrawText(g, rect, font2, brush, p.DesignClass.ToString(), Alignment.Center);


                        /*绘制成型日期*/
                        rect = new Rectangle(x5, y, x6 - x5, lineHeight1);
                        g.DrawRectangle(pen, rect);
                        // PourTime is nullable; a missing value prints dashes, and otherwise the
                        // date shows year, month and day without zero padding.
                        if (p.PourTime == null)
                        {
                            DrawText(g, rect, font2, brush, "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, font2, brush, p.PourTime.Value.ToString("yyyy年M月d日"), Alignment.Center);
                        }

                        /*绘制备注*/
                        rect = new Rectangle(x6, y, rightMargin - x6, lineHeight1);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, p.GetStrings(1), Alignment.Center);

                        y += lineHeight1;
                    }
                    else
                    {
                        break;
                    }
                    padrowOffSetBegin++;
                }

                /*没有内容时的制表补充*/
                if (printCount < padrowOffSetCount + 1) DrawText(g, new Rectangle(x, y, x1 - x, lineHeight1), font2, brush, "以下没有检测内容", Alignment.Center);


                /*绘制结果统计*/
                y = y_end;
                // The statistics box starts at y_end however many rows were filled and is five
                // rows tall; the half-row offset plus three steps of 1.5 rows (14 + 3 × 42 = 140
                // pixels) end exactly at its bottom edge. These figures describe the whole batch,
                // so they repeat on every page.
                g.DrawRectangle(pen, new Rectangle(x, y, rightMargin - x, 5 * lineHeight1));
                y += (int)(0.5 * lineHeight1);
                // Each label leaves a run of spaces before its equals sign, and a 20-by-30-pixel
                // embedded image drawn 95 pixels in from the left fills that gap; the resource
                // name must match the embedded path exactly.
                Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.AVE.bmp"));
                g.DrawImage(img, x + 95, y, 20, 30);
                img.Dispose();
                DrawText(g, new Rectangle(x, y, x1 - x, lineHeight1), font2, brush, "强度平均值：      =" + batch.GetResultString(1), ReportPrintFormat.Alignment.Left);
                y += (int)(1.5 * lineHeight1);
                img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.STANDDEV.bmp"));
                g.DrawImage(img, x + 95, y, 20, 30);
                img.Dispose();
                DrawText(g, new Rectangle(x, y, x1 - x, lineHeight1), font2, brush, "标准差：          =" + batch.GetResultString(3), ReportPrintFormat.Alignment.Left);
                y += (int)(1.5 * lineHeight1);
                img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.QDZ.jpg"));
                g.DrawImage(img, x + 95, y, 20, 30);
                img.Dispose();
                DrawText(g, new Rectangle(x, y, x1 - x, lineHeight1), font2, brush, "强度推定值：      =" + batch.GetResultString(0), ReportPrintFormat.Alignment.Left);
                y += (int)(1.5 * lineHeight1);
                /*绘制结果统计 -- 结束*/
            }
            else
            {
                // With no batch, the empty statistics box is still drawn and y moves past its full
                // height, so the notice and signatures land where they would on a populated page.
                y = y_end;
                g.DrawRectangle(pen, new Rectangle(x, y, rightMargin - x, 5 * lineHeight1));
                y += 5 * lineHeight1;
            }
            /*打印检测项目--结束*/


            /*打印报告尾部信息*/
            y += (int)(0.5 * lineHeight1);
            // The notice takes the lab's address, postal code and phone from BaseUnitTable; it
            // runs to three lines of text, and the cursor then moves down two rows.
            DrawText(g, new Rectangle(x, y, rightMargin - x, lineHeight1), font2, brush, "注:1、检测构件按随机进行抽取；\n"
                + "   2、未经过本检测中心的书面批准，不得复制检测报告（完整复制除外）；\n"
                + "   3、地址" + BaseUnitTable.Field_Add + "    邮政编码：" + BaseUnitTable.Field_Zip + "    电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
            y += 2 * lineHeight1;



            // Signature labels sit at fixed offsets of 0, 180, 360 and 500 pixels from the left
            // margin; names or images go 40 pixels to the right of each label, at x_s1 to x_s4.
            DrawText(g, new Rectangle(x, y, 120, lineHeight1), font2, brush, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(x + 180, y, 100, lineHeight1), font2, brush, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(x + 360, y, 150, lineHeight1), font2, brush, "校核：", Alignment.Left);
            DrawText(g, new Rectangle(x + 500, y, 150, lineHeight1), font2, brush, "检验：", Alignment.Left);

            int x_s1 = x + 40, x_s2 = x + 180 + 40, x_s3 = x + 360 + 40, x_s4 = x + 500 + 40;
            // GetSetting(3) takes precedence and prints the people's names as text; otherwise
            // GetSetting(4) draws their images from stored paths, and with neither setting the
            // labels stay blank. In both branches, person indices 3, 2, 4 and 5 map to the four
            // labels from left to right.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(x_s1, y, 100, lineHeight1), font2, brush, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(x_s2, y, 100, lineHeight1), font2, brush, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(x_s3, y, 100, lineHeight1), font2, brush, report.GetTestPerson(4), Alignment.Left);
                DrawText(g, new Rectangle(x_s4, y, 100, lineHeight1), font2, brush, report.GetTestPerson(5), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, x_s1, y, report.GetPersonPath(3));
                PrintImage(g, x_s2, y, report.GetPersonPath(2));
                PrintImage(g, x_s3, y, report.GetPersonPath(4));
                PrintImage(g, x_s4, y, report.GetPersonPath(5));
            }



            y += lineHeight1;





            // ReportDate is nullable; when it is missing the date reads as dashes, and otherwise
            // it uses the same unpadded format as the pour dates.
            string dateStr = "--";
            if (report.ReportDate != null)
            {
                dateStr = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x, y, 120, lineHeight1), font2, brush, "出具报告日期：" + dateStr, Alignment.Left);
            // The seal label carries the lab's name from BaseUnitTable.
            DrawText(g, new Rectangle(x + 200, y, 100, lineHeight1), font2, brush, "单位公章：" + BaseUnitTable.Field_Name, Alignment.Left);
            /*打印报告尾部信息--结束*/

            PageInReportOffSet++;

            // The fonts, string format, pen and brush are created anew on every call, so each call
            // releases its own before returning.
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
