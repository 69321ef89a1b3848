/*------------------------------------------------------------------
 *	创建时间：2012.10.16
 *	修改时间：2012.10.16
 *	文件名称：PrintModule.ReportPrintV16.cs	
 *	功能描述：
 *		本类主要用于打印 混凝土强度回弹法 报告。
 *------------------------------------------------------------------*/

using System;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 以V10为基础，为适应闵行要求进行的修改的：
    /// (1)设置 fcu单个构件的推测值 的换算 
    /// (2)设置 需要打印的字段
    /// </summary>
    [Serializable]
    internal class ReportPrintV16 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the fixed layout of this format: portrait page, 28 result rows on every data page,
        /// three pages that are not data pages, and both page counters starting from zero.
        /// </summary>
        public ReportPrintV16()
        {
            Name = "纵向16—江苏镇江";
            Note = 
                 "打印方向：纵向打印\r\n" +
                 "报告封面：有\r\n";

            // 打印方向
            IsTransversePrint = false;

            // 分页数
            CountOfFirstPage = 28;
            CountOfOtherPage = 28;
            // The three non-data pages are the cover, the project details page and the closing
            // page. Every page-count formula in this class adds this value to the number of data
            // pages.
            CountOfCover = 3;
            PageOffSet = 0;
            // Print picks the page to draw from this counter, so it must be 0 when a print job
            // starts for the cover to come first. Each page method raises it by one after drawing.
            PageInReportOffSet = 0;
            TotalPageCount = 1;

            // 报告名
            ReportTitle = "混凝土抗压强度检测报告";

            // Registers one setting through AddSetting with the flag true and the label shown. The
            // page code reads settings by index (0, 1, 3 and 4) through GetSetting.
            AddSetting(true, "输出条件值");
        }

        /// <summary>
        /// Gives the page count from the total number of result rows (members plus batches). It
        /// rounds up to whole data pages and then adds the three non-data pages. The same formula
        /// is repeated in Print, PrintReportV34Page2 and PrintReportV34PageEnd, and all four copies
        /// must stay identical or the "page X of Y" footers will disagree with the pages actually
        /// printed.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int num = report.PartCount + report.BatchCount;
            int nPage = 0;
            // Worked example for this branch: 30 rows gives (30 - 1) / 28 + 1 = 2 data pages. Zero
            // rows still gives one data page, because -1 / 28 truncates to 0 in C#.
            if (GetSetting(1))
            {
                // 不打印标称强度时，每页的检测个数；
                nPage = (num - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // 每页的检测个数；
                nPage = Math.Max(0, num - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // In this branch the first page is counted apart from the rest. For 30 rows, (30 -
                // 29) / 28 + 1 = 1, and the extra check adds a second page because 30 - 28 > 0.
                // For 10 rows the result stays at 1. For 0 rows the negative difference is taken as
                // 0, which still gives 1 data page.
                if (num - CountOfFirstPage > 0) nPage++;
            }
            // Continuing the 30-row example, 2 data pages + 3 = 5 pages: offset 0 is the cover, 1
            // the details page, 2 and 3 the data pages, and 4 the closing page.
            nPage += CountOfCover;
            return nPage;
        }

        /// <summary>
        /// Called once per printed sheet. The page drawn depends only on PageInReportOffSet: offset
        /// 0 is the cover, 1 the details page, the last offset the closing page, and every offset
        /// in between a data page. Each branch advances the counter, so the next PrintPage event
        /// draws the following page.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Row height for the header line and every table row on a data page. The 28 rows drawn
            // per page depend on it to fit between the margins.
            int unit_height = 28;
            int width = right - left;

            Graphics g = e.Graphics;
            Font font = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 10);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x_start = left;
            int y_start = top;

            int index_Data = 0;
            int NumOfPerPageData = 0;
            // The page total is worked out again here with the same formula as PrintTotalPages. It
            // has to match, because it decides both HasMorePages and which offset counts as the
            // closing page.
            int num = report.PartCount + report.BatchCount;
            int nPage = 0;
            if (GetSetting(1))
            {
                // 不打印标称强度时，每页的检测个数；
                nPage = (num - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // 每页的检测个数；
                nPage = Math.Max(0, num - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (num - CountOfFirstPage > 0) nPage++;
            }
            nPage += CountOfCover;

            // HasMorePages is set before the page is drawn, from the offset that is about to be
            // printed. With 5 pages, offsets 0 to 3 request another page and offset 4 ends the
            // job.
            if (PageInReportOffSet < nPage - 1) e.HasMorePages = true;

            // Offsets 0 and 1 are tested before the last-page test. The smallest total is 3 pages,
            // so the closing offset is always 2 or more and never hides the cover or the details
            // page.
            if (PageInReportOffSet == 0)
            {
                PrintReportV34Page1(prj, report, e);
                
            }
            else if (PageInReportOffSet == 1)
            {
                PrintReportV34Page2(prj, report, e);
            }
            else if (PageInReportOffSet == nPage - 1)
            {
                PrintReportV34PageEnd(prj, report, e);
            }
            else
            {
                // Running header of a data page: report number on the left, page number on the
                // right, and a rule under both.
                DrawText(g, new Rectangle(x_start, y_start, 200, unit_height), font2, brush,
                    "报告编号：" + report.ReportName, Alignment.Left);

                // The cover is left out of the numbering. Offset 2 prints as page 2 of nPage - 1,
                // so the details page is page 1.
                DrawText(g, new Rectangle(right - 200, y_start, 200, unit_height), font2, brush,
                    String.Format(" 第{0}页共{1}页", PageInReportOffSet, nPage - 1),
                    Alignment.Right);

                g.DrawLine(pen, new Point(x_start, y_start + unit_height), 
                             new Point(right, y_start + unit_height));

                y_start += (int)(unit_height * 1.5);

                // The section heading is numbered 5, after the four sections on the details page.
                DrawText(g, new Rectangle(x_start, y_start, 200, unit_height), font, brush,
                    "5、检测数据", Alignment.Left);
                y_start += (int)(unit_height * 1.5);

                // Index_Of_Data = 检测数量 + 分页封面 + 页序号；
                index_Data = CountOfFirstPage + (PageInReportOffSet - 3) * CountOfOtherPage;
                // Every data page, the first one included, lists at most CountOfOtherPage rows.
                NumOfPerPageData = CountOfOtherPage;

                // Column edges are placed from the right margin leftward, 50 units apart: fcue
                // starts at right - 50, and 测区 starts at right - 400. Whatever width is left of
                // x_area goes to the structure-location name column, so a narrower page shrinks
                // only that column.
                int x_max = right - 50;
                int x_end = x_max - 50;
                int x_fcu = x_end - 50;
                int x_fcumin = x_fcu - 50;
                int x_sfu = x_fcumin - 50;
                int x_mfu = x_sfu - 50;
                int x_class = x_mfu - 50;
                int x_area = x_class - 50;

                int x_name = x_start;
                Rectangle rectangle;

                // Header cells are two rows tall so the labels with "\n" can show a name line and
                // a symbol line.
                rectangle =
                    new Rectangle(x_name, y_start,
                                    x_area - x_name,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "结构部位", Alignment.Center);

                rectangle =
                    new Rectangle(x_area, y_start,
                                    x_class - x_area,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "测区", Alignment.Center);

                rectangle =
                    new Rectangle(x_class, y_start,
                                    x_mfu - x_class,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "强度\n等级", Alignment.Center);

                rectangle =
                    new Rectangle(x_mfu, y_start,
                                    x_sfu - x_mfu,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "平均值\nmfuc", Alignment.Center);

                rectangle =
                    new Rectangle(x_sfu, y_start,
                                    x_fcumin - x_sfu,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "均方差\nsfuc", Alignment.Center);

                rectangle =
                    new Rectangle(x_fcumin, y_start,
                                    x_fcu - x_fcumin,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "最小值\nfcumin", Alignment.Center);

                rectangle =
                    new Rectangle(x_fcu, y_start,
                                    x_end - x_fcu,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "fcue1", Alignment.Center);

                rectangle =
                    new Rectangle(x_end, y_start,
                                    x_max - x_end,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "fcue2", Alignment.Center);

                rectangle =
                    new Rectangle(x_max, y_start,
                                    right - x_max,
                                    unit_height * 2);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font2, brush, "推定值\nfcue", Alignment.Center);

                // The data rows start just below the two-row header.
                y_start += unit_height * 2;

                // The outer frame is always drawn for the full 28 rows, whether or not there is
                // data. On the last data page, the unused rows stay as one empty framed area below
                // the printed rows.
                g.DrawRectangle(pen, new Rectangle(x_start, y_start,
                                            right - x_start,
                                            NumOfPerPageData * unit_height));

                // There are ten edges for nine columns. DrawDataRow reads columns[i + 1], so every
                // text array passed to it may hold at most nine entries.
                int[] columns = { x_name, x_area, x_class, x_mfu, x_sfu,
                                  x_fcumin, x_fcu, x_end, x_max, right };

                int count = 0;
                // Setting 0 chooses the order in which one running index runs through the two
                // lists. The index first covers all batches, then continues into the parts, or the
                // other way round. The conclusion on the details page uses the same order.
                if (GetSetting(0))
                {
                    // 先输出批次，再输出构件
                    while (count++ < NumOfPerPageData)
                    {
                        // The test uses the global index, so a page can begin partway through the
                        // batches and move into the parts on the same page.
                        if (index_Data < report.BatchCount)
                        {
                            CBatch batch = report.GetBatch(index_Data);
                            DrawDataRow(g, pen, font2, brush, columns, y_start, unit_height,
                                GetBatchTexts(batch));
                            y_start += unit_height;
                        }
                        else
                        {
                            // Turns the global index into a part index. With 3 batches, index 5
                            // becomes part 2.
                            int k = index_Data - report.BatchCount;
                            // Once both lists are used up the loop stops early. The row count is
                            // left one above the number of rows drawn, and the "no more content"
                            // marker below depends on this.
                            if (k >= report.PartCount)
                            {
                                break;
                            }
                            CPartData part = report.GetPart(k);
                            DrawDataRow(g, pen, font2, brush, columns, y_start, unit_height,
                                GetPartTexts(part));
                            y_start += unit_height;
                        }
                        index_Data++;
                    }
                }
                else
                {
                    // 先输出构件，再输出批次
                    while (count++ < NumOfPerPageData)
                    {
                        // This is the mirror of the branch above: parts are printed first, then
                        // batches from index PartCount onward.
                        if (index_Data < report.PartCount)
                        {
                            CPartData part = report.GetPart(index_Data);
                            DrawDataRow(g, pen, font2, brush, columns, y_start, unit_height,
                                GetPartTexts(part));
                            y_start += unit_height;
                        }
                        else
                        {
                            // Turns the global index into a batch index once all parts have been
                            // printed.
                            int k = index_Data - report.PartCount;
                            if (k >= report.BatchCount)
                            {
                                break;
                            }
                            CBatch batch = report.GetBatch(k);
                            DrawDataRow(g, pen, font2, brush, columns, y_start, unit_height,
                                GetBatchTexts(batch));
                            y_start += unit_height;
                        }
                        index_Data++;
                    }
                }

                // The count is raised before every loop test. A full page of 28 rows leaves it at
                // 29, so no marker is drawn. If the loop breaks after 10 rows, the count is 11 and
                // the marker is drawn in the row just below the last printed row.
                if (count < NumOfPerPageData + 1)
                    DrawText(g, new Rectangle(x_area, y_start,
                                x_class - x_area,
                                unit_height), font2, brush,
                                "以下没有检测内容", Alignment.Center);


                // Moves the shared page counter on, so the next PrintPage event draws the next
                // data page or the closing page.
                PageInReportOffSet++;
            }

            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// 按列边界画出一行检测数据
        /// </summary>
        private void DrawDataRow(Graphics g, Pen pen, Font font, Brush brush,
            int[] columns, int y_start, int unit_height, string[] texts)
        {
            // Draws one framed cell per text between neighbouring column edges. Each cell is drawn
            // as its own rectangle, so shared borders are drawn twice, and the row is built
            // without drawing separate lines.
            for (int i = 0; i < texts.Length; i++)
            {
                Rectangle rectangle = new Rectangle(columns[i], y_start,
                                columns[i + 1] - columns[i],
                                unit_height);
                g.DrawRectangle(pen, rectangle);
                DrawText(g, rectangle, font, brush, texts[i], Alignment.Center);
            }
        }

        /// <summary>
        /// Builds the nine cell texts for a batch row in the order of the column headings. The
        /// result index passed to GetResultString picks the value: 1 for mfuc, 3 for sfuc, 2 for
        /// fcumin and 0 for the estimated fcue. A design class of C0 prints as "--". The two fcue1
        /// and fcue2 cells show real values only when setting 3 is on.
        /// </summary>
        private string[] GetBatchTexts(CBatch batch)
        {
            return new string[]
            {
                batch.Name,
                batch.AreaCount.ToString(),
                batch.BatchDesignClass == DesignClass.C0 ? "--" : batch.BatchDesignClass.ToString(),
                batch.GetResultString(1),
                batch.GetResultString(3),
                batch.GetResultString(2),
                GetSetting(3) ? batch.GetFcu1() : "--",
                GetSetting(3) ? batch.GetFcu2() : "--",
                batch.GetResultString(0)
            };
        }

        /// <summary>
        /// Does the same job as GetBatchTexts for a single member, with the same column order and
        /// the same result indices, so a part row and a batch row line up under one header.
        /// </summary>
        private string[] GetPartTexts(CPartData part)
        {
            return new string[]
            {
                part.PartName,
                part.AreaCount.ToString(),
                part.DesignClass == DesignClass.C0 ? "--" : part.DesignClass.ToString(),
                part.GetResultString(1),
                part.GetResultString(3),
                part.GetResultString(2),
                // 每个构件的测区推测值 
                GetSetting(3) ? part.GetFcu1() : "--",
                GetSetting(3) ? part.GetFcu2() : "--",
                // 构件的特征值 
                part.GetResultString(0)
            };
        }

        /// <summary>
        /// Draws the cover page. Three logos from embedded resources sit across the top, with the
        /// accreditation numbers below them. Then come the report title and numbers, four
        /// underlined fields, and the testing unit's name and contact details near the bottom. It
        /// does not check how many pages there are. It only draws, then moves the counter to offset
        /// 1.
        /// </summary>
        public void PrintReportV34Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int unit_height = 30;
            int offset = 28;
            int width = right - left;

            Graphics g = e.Graphics;
            Font font = new Font("宋体", 30, FontStyle.Bold);
            Font font2 = new Font("宋体", 15);
            Font font6 = new Font("宋体", 10);
            Font font3 = new Font("宋体", 16, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x_start = left;
            int y_start = top;

            // Each logo is read from the executing assembly by its manifest resource name. These
            // names must match the embedded resource names exactly, or no stream is returned and
            // the image cannot be loaded.
            Image img_openLogo = 
                        Image.FromStream(
                                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                           "PrintModule.res.CNAL.jpg"
                   ));
            g.DrawImage(img_openLogo, x_start, y_start, 150, 80);
            img_openLogo.Dispose();

            img_openLogo =
                        Image.FromStream(
                                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                           "PrintModule.res.MA.jpg"
               ));
            // The middle logo is 130 wide and is moved left by 66 from the page centre, so it sits
            // close to centred.
            g.DrawImage(img_openLogo, 
                x_start + width / 2 - 66, 
                y_start, 130, 80);
            img_openLogo.Dispose();

            img_openLogo =
                        Image.FromStream(
                                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                          "PrintModule.res.SJZJ.jpg"
               ));
            g.DrawImage(img_openLogo, right - 150, y_start, 150, 80);
            img_openLogo.Dispose();

            // The captions start two and a half rows below the top, just under the 80-unit-tall
            // logos.
            y_start += (int)(unit_height * 2.5);
            DrawText(g, new Rectangle(x_start, y_start, 150, offset), font6, brush,
                    "实验室国家认可",
                    Alignment.Center);

            // This caption uses the same x position as the middle logo, so it lines up under that
            // logo.
            DrawText(g, new Rectangle(
                x_start + width / 2 - 66, 
                y_start, 150, offset), font6, brush,
                BaseUnitTable.Field_JLSN,
                Alignment.Center);


            DrawText(g, new Rectangle(right - 130, y_start, 130, offset), font6, brush,
                    "苏建质检",
                    Alignment.Center);

            y_start += unit_height;
            DrawText(g, new Rectangle(x_start, y_start, 150, offset), font6, brush,
                   "NO." + BaseUnitTable.Field_SYSN,
                    Alignment.Center);

            DrawText(g, new Rectangle(right - 130, y_start, 130, offset), font6, brush,
                "第" + BaseUnitTable.Field_TJSN + "号",
                Alignment.Center);

            // Leaves a large gap of four rows before the title, to spread the cover content down
            // the page.
            y_start += 4 * unit_height;
            DrawText(g, new Rectangle(x_start, y_start, width, unit_height), font, brush,
                "检  测  报  告", Alignment.Center);

            y_start += offset * 2;

            // The report and task numbers start 100 units left of centre, so both lines begin at
            // the same x.
            DrawText(g, new Rectangle(x_start + width / 2 - 100, y_start, 400, offset), font2, brush,
               "报告编号：" + report.ReportName, Alignment.Left);

            y_start += offset;

            DrawText(g, new Rectangle(x_start + width / 2 - 100, y_start, 400, offset), font2, brush,
                "任务编号：" + report.GetString(33) + "(试验编号)", Alignment.Left);

            y_start += 5 * unit_height;

            DrawText(g, new Rectangle(x_start + 50, y_start, 400, offset), font2, brush,
                "检测项目", Alignment.Left);
            DrawText(g, new Rectangle(x_start + 150, y_start, 400, offset), font2, brush,
                "回弹法检测混凝土强度", Alignment.Left);

            // Each field has an underline from x_start + 150 to 50 units short of the right
            // margin, like a form line under the value.
            g.DrawLine(pen, new Point(x_start + 150, y_start + offset),
                        new Point(right - 50, y_start + offset));

            y_start += 2 * offset;

            DrawText(g, new Rectangle(x_start + 50, y_start, 400, offset), font2, brush,
                "委托单位", Alignment.Left);
            DrawText(g, new Rectangle(x_start + 150, y_start, 400, offset), font2, brush,
                prj.GetBasicString(1), Alignment.Left);

            g.DrawLine(pen, new Point(x_start + 150, y_start + offset),
                        new Point(right - 50, y_start + offset));

            y_start += 2 * offset;

            DrawText(g, new Rectangle(x_start + 50, y_start, 400, offset), font2, brush,
                "工程名称", Alignment.Left);
            DrawText(g, new Rectangle(x_start + 150, y_start, 400, offset), font2, brush,
               prj.PrjName, Alignment.Left);

            g.DrawLine(pen, new Point(x_start + 150, y_start + offset),
                            new Point(right - 50, y_start + offset));

            y_start += 2 * offset;

            DrawText(g, new Rectangle(x_start + 50, y_start, 400, offset), font2, brush,
                "检测类别", Alignment.Left);
            DrawText(g, new Rectangle(x_start + 150, y_start, 400, offset), font2, brush,
                report.GetString(8), Alignment.Left);

            g.DrawLine(pen, new Point(x_start + 150, y_start + offset),
                            new Point(right - 50, y_start + offset));

            // A gap of five field-heights moves the testing unit's block toward the foot of the
            // cover.
            y_start += 5 * offset;

            DrawText(g, new Rectangle(x_start, y_start, width, unit_height), font3, brush,
                BaseUnitTable.Field_Name,
                Alignment.Center);

            // The rule under the unit name marks off the address and phone lines below it.
            g.DrawLine(pen, new Point(x_start + 50, y_start + offset),
                            new Point(right - 50, y_start + offset));

            y_start += offset;

            DrawText(g, new Rectangle(x_start + 50, y_start, 300, unit_height), font2, brush,
                "单位地址：" + BaseUnitTable.Field_Add,
                Alignment.Left);
            DrawText(g, new Rectangle(x_start + 450, y_start, 150, unit_height), font2, brush,
                "邮编：" + BaseUnitTable.Field_Zip,
                Alignment.Left);

            y_start += offset;

            DrawText(g, new Rectangle(x_start + 50, y_start, 300, unit_height), font2, brush,
                "联系电话：" + BaseUnitTable.Field_Phone,
                Alignment.Left);
            DrawText(g, new Rectangle(x_start + 350, y_start, 150, unit_height), font2, brush,
                "监督电话：" + BaseUnitTable.Field_SuperviseTel,
                Alignment.Left);


            // Moves the counter to 1, so the next Print call draws the project details page.
            PageInReportOffSet++;

            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            font6.Dispose();
            format.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Draws the details page. It has a header with the report number, account and page number,
        /// then four sections. Section 1 is an 11-row table of the inspected items, section 2 the
        /// test basis, section 3 the conclusion and section 4 the sign-off with the report date. It
        /// works out the page total again only for its "page 1 of N" label.
        /// </summary>
        public void PrintReportV34Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int unit_height = 30;
            int offset = 28;
            int width = right - left;

            Graphics g = e.Graphics;
            Font font = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 10);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x_start = left;
            int y_start = top;
            int nPage = 0;

            // 总页数的获取
            int num = report.PartCount + report.BatchCount;
            // This must give the same total as PrintTotalPages and Print, so the label agrees with
            // the page count.
            if (GetSetting(1))
            {
                // 不打印标称强度时，每页的检测个数；
                nPage = (num - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // 每页的检测个数；
                nPage = Math.Max(0, num - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (num - CountOfFirstPage > 0) nPage++;
            }
            nPage += CountOfCover;

            DrawText(g, new Rectangle(x_start, y_start, 200, offset), font2, brush,
               String.Format(" 报告编号({0})",
                                report.ReportName),
                               Alignment.Left);

            DrawText(g, new Rectangle(x_start + width / 2, y_start, 200, offset), font2, brush,
               String.Format(" 账号：{0}",
                                report.GetString(35)),
                               Alignment.Left);

            // At this point PageInReportOffSet is 1, so this page always prints as page 1.
            DrawText(g, new Rectangle(right - 200, y_start, 200, offset), font2, brush,
                String.Format(" 第{0}页共{1}页", PageInReportOffSet, nPage - 1),
                Alignment.Right);

            g.DrawLine(pen, new Point(x_start, y_start + offset),
                            new Point(right, y_start + offset));

            // Each section heading starts one and a half field-heights below the previous content.
            y_start += (int)(offset * 1.5);

            DrawText(g, new Rectangle(x_start + 10, y_start, width, offset),
                font, brush, "1.受检状况", Alignment.Left);

            y_start += unit_height;

            // Two label columns are set up, each 130 wide. The second starts 200 units after the
            // first label column ends, so the rows that hold two pairs split into label, value,
            // label, value.
            int x_start_inner1 = x_start;
            int x_end_inner1 = x_start_inner1 + 130;
            int x_start_inner2 = x_end_inner1 + 200;
            int x_end_inner2 = x_start_inner2 + 130;

            // 框大
            g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start,
                x_end_inner1 - x_start_inner1, 11 * offset));
            // The second label column is framed only on rows 6 to 9 (检测类别, 委托编号, 委托日期, 输送方式).
            // Those are the only rows that hold two label/value pairs.
            g.DrawRectangle(pen, new Rectangle(x_start_inner2, y_start + offset * 6,
                x_end_inner2 - x_start_inner2, 4 * offset));
            // The outer frame and the first label column together give the left divider of all 11
            // rows.
            g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start,
                width, 11 * offset));

            // 框小
            for (int i = 0; i < 11; i++)
            {
                // One rectangle per row draws the horizontal dividers. The loop count of 11 must
                // match the number of rows filled below.
                g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start + i * offset,
                                width, offset));
            }

            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "检测项目",
                    Alignment.Center);
            // In single-pair rows the value spans from the label column to the right margin.
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                          right - x_end_inner1, offset),
                     font2, brush,
                     "回弹法检测混凝土强度",
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "委托单位",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      right - x_end_inner1, offset),
                     font2, brush,
                     prj.GetBasicString(1),
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "施工单位",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      right - x_end_inner1, offset),
                     font2, brush,
                     prj.GetBasicString(7),
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "建设单位",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      right - x_end_inner1, offset),
                     font2, brush,
                     report.GetString(24),
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "监理单位",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      right - x_end_inner1, offset),
                     font2, brush,
                     prj.GetBasicString(9),
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "工程名称",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      right - x_end_inner1, offset),
                     font2, brush,
                     prj.PrjName,
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "检测类别",
                    Alignment.Center);
            // In paired rows the first value is cut off at x_start_inner2, so it does not run into
            // the second label.
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      x_start_inner2 - x_end_inner1, offset),
                     font2, brush,
                     report.GetString(8),
                     Alignment.Left);
            DrawText(g, new Rectangle(x_start_inner2, y_start,
                          x_end_inner2 - x_start_inner2, offset),
                     font2, brush,
                     "抽样地点",
                     Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner2, y_start,
                          right - x_end_inner2, offset),
                     font2, brush,
                     report.GetString(30),
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "委托编号",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      x_start_inner2 - x_end_inner1, offset),
                     font2, brush,
                     prj.GetBasicString(2),
                     Alignment.Left);
            DrawText(g, new Rectangle(x_start_inner2, y_start,
                          x_end_inner2 - x_start_inner2, offset),
                     font2, brush,
                     "任务编号",
                     Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner2, y_start,
                          right - x_end_inner2, offset),
                     font2, brush,
                     report.GetString(33),
                     Alignment.Left);
            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "委托日期",
                    Alignment.Center);

            // If there is no consignment date, "--" is printed. Otherwise the date is written in
            // the Chinese year-month-day pattern without leading zeros.
            string consignDate = "--";
            if (prj.ConsignDate != null)
            {
                consignDate = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      x_start_inner2 - x_end_inner1, offset),
                     font2, brush,
                     consignDate,
                     Alignment.Left);
            DrawText(g, new Rectangle(x_start_inner2, y_start,
                          x_end_inner2 - x_start_inner2, offset),
                     font2, brush,
                     "检测日期",
                     Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner2, y_start,
                          right - x_end_inner2, offset),
                     font2, brush,
                     report.GetString(13),
                     Alignment.Left);

            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "输送方式",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      x_start_inner2 - x_end_inner1, offset),
                     font2, brush,
                     report.GetString(27),
                     Alignment.Left);
            DrawText(g, new Rectangle(x_start_inner2, y_start,
                          x_end_inner2 - x_start_inner2, offset),
                     font2, brush,
                     "评定方式",
                     Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner2, y_start,
                          right - x_end_inner2, offset),
                     font2, brush,
                     report.GetString(34),
                     Alignment.Left);

            y_start += offset;
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, offset),
                     font2, brush,
                    "检测原因",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      right - x_end_inner1, offset),
                     font2, brush,
                     report.GetString(7),
                     Alignment.Left);

            y_start += (int)(offset * 1.5);

            DrawText(g, new Rectangle(x_start + 10, y_start, width, offset),
                font, brush, "2.检测和判定依据", Alignment.Left);

            y_start += unit_height;

            // The test basis is one framed line. It shows only the first standard name, index 0.
            g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start, width, offset));
            DrawText(g, new Rectangle(x_start, y_start,
                                      width, offset),
                     font2, brush,
                     prj.GetSpecName(0),
                     Alignment.Left);

            y_start += (int)(offset * 1.5);

            DrawText(g, new Rectangle(x_start + 10, y_start, width, offset),
                font, brush, "3.检测结论", Alignment.Left);

            y_start += unit_height;

            // The conclusion box is eight rows tall. Both the built text and any custom conclusion
            // are drawn inside it.
            g.DrawRectangle(pen, new Rectangle(x_start, y_start, width, 8 * offset));

            // If no custom conclusion is stored (GetString(3) returns null), the text is built
            // from the results. Each item is written as its name followed by its estimated value,
            // the items are joined by "、", and each list ends with "。". For example, two batches
            // B1 at 25.3 and B2 at 28.1 give "B1为：25.3、B2为：28.1。".
            if (report.GetString(3) == null)
            {
                string jlConclusion = "样本经检验，各混凝土强度推定值如下：\n";
                // The conclusion lists batches and parts in the same order that setting 0 gives
                // the data pages, so it reads in the same order as the table.
                if (GetSetting(0))
                {
                    for (int i = 0; i < report.BatchCount; i++)
                    {
                        CBatch batch = report.GetBatch(i);
                        jlConclusion += batch.Name + "为：" + batch.GetResultString(0);
                        // The full stop goes after the last item of each list. When both lists
                        // have items, the text holds two sentences.
                        if (i != report.BatchCount - 1)
                            jlConclusion += "、";
                        else
                            jlConclusion += "。";
                    }

                    for (int i = 0; i < report.PartCount; i++)
                    {
                        CPartData part = report.GetPart(i);
                        jlConclusion += part.PartName + "为：" + part.GetResultString(0);
                        if (i != report.PartCount - 1)
                            jlConclusion += "、";
                        else
                            jlConclusion += "。";
                    }
                }
                else
                {
                    for (int i = 0; i < report.PartCount; i++)
                    {
                        CPartData part = report.GetPart(i);
                        jlConclusion += part.PartName + "为：" + part.GetResultString(0);
                        if (i != report.PartCount - 1)
                            jlConclusion += "、";
                        else
                            jlConclusion += "。";
                    }

                    for (int i = 0; i < report.BatchCount; i++)
                    {
                        CBatch batch = report.GetBatch(i);
                        jlConclusion += batch.Name + "为：" + batch.GetResultString(0);
                        if (i != report.BatchCount - 1)
                            jlConclusion += "、";
                        else
                            jlConclusion += "。";
                    }
                }

                // With no batches and no parts, only the intro line would exist, so nothing is
                // drawn and the box stays empty.
                if (report.BatchCount + report.PartCount > 0)
                    DrawText(g, new Rectangle(x_start, y_start, width - 20, 8 * offset),
                                   font2, brush,
                                   jlConclusion,
                                   Alignment.Multiline);
            }
            else
            {
                // A custom conclusion is drawn centred in the box as given, with no result values
                // added.
                DrawText(g, new Rectangle(x_start, y_start, width - 20, 8 * offset),
                               font2, brush,
                               report.GetString(3),
                               Alignment.Center);
            }

            // Half a row more than the box height leaves a gap before the signature heading.
            y_start += (int)(8.5 * offset);

            DrawText(g, new Rectangle(x_start + 10, y_start, width, offset),
                font, brush, "4.签字", Alignment.Left);

            y_start += unit_height;

            // The signature box is six rows tall. It holds the tester, reviewer and issuer lines
            // and the seal line.
            g.DrawRectangle(pen, new Rectangle(x_start, y_start, width, 6 * offset));

            DrawText(g, new Rectangle(x_start + 10, y_start, width, offset),
                   font2, brush,
                    "检测：",
                   Alignment.Left);
            y_start += offset;
            {
                // The seal caption sits on the row between the tester and reviewer lines, near the
                // right margin.
                DrawText(g, new Rectangle(right - 300, y_start, 300, offset),
                   font2, brush,
                    "检测单位（公 章）",
                   Alignment.Left);
            }

            y_start += offset;

            DrawText(g, new Rectangle(x_start + 10, y_start, width, offset),
                   font2, brush,
                    "审核：",
                   Alignment.Left);

            // The issuer line is two rows below the reviewer line. The signature code below counts
            // back from here.
            y_start += 2 * offset;
            DrawText(g, new Rectangle(x_start + 10, y_start, width, offset),
                   font2, brush,
                    "签发：",
                   Alignment.Left);

            // “签名”和“日期”另算在这里。
            int PrintStart = x_start + 50;
            // Setting 3 prints the people's names as text. If it is off and setting 4 is on,
            // signature images are drawn instead. If both are off, the lines stay blank.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(PrintStart, y_start - 4 * offset, 100, offset),
                       font2, brush,
                       report.GetTestPerson(0),
                       Alignment.Left);

                DrawText(g, new Rectangle(PrintStart, y_start - 2 * offset, 100, offset),
                       font2, brush,
                       report.GetTestPerson(2),
                       Alignment.Left);

                DrawText(g, new Rectangle(PrintStart, y_start, 100, offset),
                       font2, brush,
                       report.GetTestPerson(4),
                       Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // Each image is placed at the start of the matching row, taken from the path the
                // report gives for person 0, 2 or 4.
                PrintImage(g, PrintStart, y_start - 4 * offset, report.GetPersonPath(0));
                PrintImage(g, PrintStart, y_start - 2 * offset, report.GetPersonPath(2));
                PrintImage(g, PrintStart, y_start, report.GetPersonPath(4));
            }

            // The report date gets the same null handling and format as the consignment date.
            string reportDate = "--";
            if (report.ReportDate != null)
            {
                reportDate = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle( right - 300,  y_start, 300, offset),
                   font2, brush,
                    "报告日期：" + reportDate,
                   Alignment.Left);

            // This line draws a rule under the report date text.
            g.DrawLine(pen, new Point(right - 230, y_start + offset),
                            new Point(right - 120, y_start + offset));

            // Moves the counter to 2, so data pages begin with the next Print call.
            PageInReportOffSet++;

            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Draws the closing page. Under the running header there is a 20-row frame split into four
        /// 5-row bands (sample state, environment, other notes, report notes). Then a one-row
        /// equipment heading and an 8-row equipment table, with only the first row filled. It is
        /// drawn when PageInReportOffSet equals the last offset, and afterwards the counter moves
        /// past the end.
        /// </summary>
        public void PrintReportV34PageEnd(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int unit_height = 28;
            int width = right - left;

            Graphics g = e.Graphics;
            Font font = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 10);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x_start = left;
            int y_start = top;

            // The page total is worked out again here for the page label. It must match the other
            // copies of the formula.
            int num = report.PartCount + report.BatchCount;
            int nPage = 0;

            // 总页数的获取
            if (GetSetting(1))
            {
                // 不打印标称强度时，每页的检测个数；
                nPage = (num - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // 每页的检测个数；
                nPage = Math.Max(0, num - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (num - CountOfFirstPage > 0) nPage++;
            }
            nPage += CountOfCover;

            DrawText(g, new Rectangle(x_start, y_start, 200, unit_height), font2, brush,
               "报告编号：" + report.ReportName,
                               Alignment.Left);

            DrawText(g, new Rectangle(right - 200, y_start, 200, unit_height), font2, brush,
                String.Format(" 第{0}页共{1}页", PageInReportOffSet, nPage - 1),
                Alignment.Right);

            g.DrawLine(pen, new Point(x_start, y_start + unit_height),
                            new Point(right, y_start + unit_height));

            y_start += (int)(unit_height * 1.5);

            int x_start_inner1 = x_start;
            int x_end_inner1 = x_start_inner1 + 130;

            // 大框
            g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start,
                x_end_inner1 - x_start_inner1, 20 * unit_height));

            // Together with the label-column rectangle, this frame gives the left divider of all
            // four bands.
            g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start,
                width, 20 * unit_height));

            // 小框
            for (int i = 0; i < 2; i++)
            {
                // Rectangles at band offsets 0 and 10, each 5 rows tall, draw the lines at rows 5,
                // 10 and 15. These, with the outer frame, split the 20 rows into four equal bands.
                g.DrawRectangle(pen, new Rectangle(x_start_inner1,
                    y_start + 10 * i * unit_height, width, 5 * unit_height));
            }

            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, 5 * unit_height),
                     font2, brush,
                    "样品特性状态",
                    Alignment.Center);
            // The sample state always prints as fixed text. It does not come from the report.
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                          right - x_end_inner1, 5 * unit_height),
                     font2, brush,
                     "可检",
                     Alignment.Left);
            y_start += 5 * unit_height;

            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, 5 * unit_height),
                     font2, brush,
                    "检测环境",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                          right - x_end_inner1, 5 * unit_height),
                     font2, brush,
                     report.GetString(6),
                     Alignment.Left);
            y_start += 5 * unit_height;

            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, 5 * unit_height),
                     font2, brush,
                    "其他说明",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_end_inner1, y_start,
                          right - x_end_inner1, 5 * unit_height),
                     font2, brush,
                     report.GetString(4),
                     Alignment.Left);
            y_start += 5 * unit_height;

            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      x_end_inner1 - x_start_inner1, 5 * unit_height),
                     font2, brush,
                    "报告说明",
                    Alignment.Center);

            // When a custom conclusion is stored, it is shown here as well, centred. Otherwise the
            // fixed report notes are printed left-aligned.
            if (report.GetString(3) != null)
            {
                DrawText(g, new Rectangle(x_end_inner1, y_start,
                          right - x_end_inner1, 5 * unit_height),
                    font2, brush,
                    report.GetString(3),
                     Alignment.Center);
            }
            else
            {
                // The fixed notes contain '\n' characters to break the lines inside the 5-row
                // band.
                DrawText(g, new Rectangle(x_end_inner1, y_start,
                                      right - x_end_inner1, 5 * unit_height),
                         font2, brush,
                        @"1、若对报告有异议，应于收到报告之日起十五日之内，以书面形式向检测单" + '\n' +
                        "位提出，逾期视为对报告无异议。" +
                        "2、这样检测仅对来样样品检测负责。" + '\n' +
                        "3、检测报告及报告复印未加盖本中心检测报告专用章，报告无效。",
                         Alignment.Left);
            }
            y_start += 5 * unit_height;

            // Under the equipment heading there is a table of one header row and seven data rows.
            g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start, width, 1 * unit_height));
            DrawText(g, new Rectangle(x_start_inner1, y_start,
                                      width, 1 * unit_height),
                     font2, brush,
                    "检\t测\t设\t备",
                    Alignment.Center);
            y_start += 1 * unit_height;

            // Column edges are offsets from the left margin: 40 for the number, then 110, 90, 160
            // and 120 wide. The validity column takes whatever width is left up to the right
            // margin.
            int x_name = left + 40;
            int x_model = x_name + 110;
            int x_number = x_model + 90;
            int x_date = x_number + 160;
            int x_valid = x_date + 120;

            // Framing the 1st, 3rd and 5th columns as separate rectangles draws every vertical
            // divider. The edges of each of these boxes are also the edges of the columns between
            // them.
            g.DrawRectangle(pen, new Rectangle(left, y_start,
                                      x_name - left, 8 * unit_height));
            g.DrawRectangle(pen, new Rectangle(x_model, y_start,
                          x_number - x_model, 8 * unit_height));
            g.DrawRectangle(pen, new Rectangle(x_date, y_start,
                          x_valid - x_date, 8 * unit_height));

            g.DrawRectangle(pen, new Rectangle(left, y_start,
                                      width, 8 * unit_height));

            // Eight row rectangles draw the horizontal dividers for the header row and the seven
            // data rows.
            for (int i = 0; i < 8; i++)
            {
                g.DrawRectangle(pen, new Rectangle(x_start_inner1, y_start + i * unit_height,
                    width, 1 * unit_height));
            }

            DrawText(g, new Rectangle(left, y_start,
                                      x_name - left, 1 * unit_height),
                     font2, brush,
                    "序号",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_name, y_start,
                          x_model - x_name, 1 * unit_height),
                     font2, brush,
                     "名称",
                     Alignment.Center);
            DrawText(g, new Rectangle(x_model, y_start,
                                      x_number - x_model, 1 * unit_height),
                     font2, brush,
                    "规格型号",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_number, y_start,
                          x_date - x_number, 1 * unit_height),
                     font2, brush,
                     "编号",
                     Alignment.Center);
            DrawText(g, new Rectangle(x_date, y_start,
                                      x_valid - x_date, 1 * unit_height),
                     font2, brush,
                    "检定日期",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_valid, y_start,
                          right - x_valid, 1 * unit_height),
                     font2, brush,
                     "有效期（月）",
                     Alignment.Center);

            // Only the first data row is filled. It lists one rebound hammer with its model,
            // number and calibration date from the report strings, and the other six rows stay
            // blank.
            y_start += 1 * unit_height;
            DrawText(g, new Rectangle(left, y_start,
                                      x_name - left, 1 * unit_height),
                     font2, brush,
                    "1",
                    Alignment.Center);
            DrawText(g, new Rectangle(x_name, y_start,
                          x_model - x_name, 1 * unit_height),
                     font2, brush,
                     "博远数字回弹仪",
                     Alignment.Center);
            DrawText(g, new Rectangle(x_model, y_start,
                                      x_number - x_model, 1 * unit_height),
                     font2, brush,
                    report.GetString(15),
                    Alignment.Center);
            DrawText(g, new Rectangle(x_number, y_start,
                          x_date - x_number, 1 * unit_height),
                     font2, brush,
                     report.GetString(14),
                     Alignment.Center);
            DrawText(g, new Rectangle(x_date, y_start,
                                      x_valid - x_date, 1 * unit_height),
                     font2, brush,
                    report.GetString(13),
                    Alignment.Center);

            // Moves the counter one past the last offset. Print had already set HasMorePages to
            // false for this page, so the job ends here.
            PageInReportOffSet++;

            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
