/*
 * Renders one printed page per call of a multi-page report through the ReportPrintFormat base, and
 * also tells the caller how many pages the report will take. Print is the single entry point. It
 * reads the shared PageInReportOffSet counter to pick the first cover, the second cover or a
 * results page, and every page path advances that counter by one, so calls must come in page
 * order. PrintTotalPages and each page routine repeat the same page-count formula, which needs the
 * part count, the batch count and setting 1. Settings 0, 3 and 4 choose whether batches or parts
 * come first and whether signers are printed as names, as images or not at all.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Newtonsoft.Json;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout with two cover pages ahead of the results table. The row capacities set in
    /// the constructor drive both the page count and where each results page starts in the combined
    /// part/batch list.
    /// </summary>
    [Serializable]
    class ReportPrintV28 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the fixed layout constants that PrintTotalPages and Print read. Starting
        /// PageInReportOffSet at 0 makes the first Print call draw the first cover page.
        /// </summary>
        public ReportPrintV28()
        {
            this.Name = "纵向28—上海言鼎";
            this.Note = "打印方向：纵向打印\r\n" +
                        "报告封面:有\r\n";

            // False selects portrait orientation, matching the "纵向" wording in Note.
            this.IsTransversePrint = false;
            // The first results page holds 6 rows because the project information block above the
            // table uses up part of the page.
            this.CountOfFirstPage = 6;
            // Results pages after the first have no information block, so they hold 11 rows,
            // unless setting 1 is on (see PrintTotalPages).
            this.CountOfOtherPage = 11;
            // Two cover pages come before any results page. The results branch of Print subtracts
            // 2 from the page offset for this reason.
            this.CountOfCover = 2;
            this.PageOffSet = 0;
            this.PageInReportOffSet = 0;
            this.ReportTitle = "回弹法检测混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Computes the page count with the same formula Print and both cover routines use, so the
        /// "page X of Y" labels agree with the total reported here.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {            
            // Parts and batches share one numbered table, so both count towards the rows.
            int count = report.PartCount + report.BatchCount;
            int totalPages = 0;
            // With setting 1 on, every results page repeats the information block and holds
            // CountOfFirstPage rows.
            if (GetSetting(1))
            {
                // Ceiling division. For 13 rows: (13-1)/6+1 = 3 pages. For 0 rows: integer
                // division truncates -1/6 to 0, giving one (empty) results page.
                totalPages = (count - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                // Pages after the first take 11 rows each. For 20 rows: (20-6-1)/11+1 = 2, and the
                // line below adds the first page, giving 3 pages that hold 6, 11 and 3 rows. For 6
                // or fewer rows the expression is 1 by itself, since truncation toward zero turns
                // negatives into 0.
                totalPages = (count - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                // Adds the first results page back only when rows spill past it. With exactly 6
                // rows the result stays at 1.
                if (count - this.CountOfFirstPage > 0)
                    totalPages++;
            }
            // Cover pages are counted on top of the results pages. For the 20-row example the
            // total is 5.
            totalPages += this.CountOfCover;
            return totalPages;
        }

        /// <summary>
        /// Draws exactly one page per call, chosen by PageInReportOffSet: 0 is the first cover, 1
        /// is the second cover, and 2 or more is a results page. Each path increments the offset,
        /// so the next call draws the next page.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            // Height of the top company line. The table rows use textGap instead.
            int gap = 30;
            // Base row height of the results page. Table rows are 2*textGap tall and the column
            // header is 3*textGap.
            int textGap = 28;
            // Filled in later with the fixed bottom of the row area, so the remarks row sits at
            // the same place however many rows are drawn.
            int height = 0;

            int pageOfWidth = rightMargin - leftMargin;
            Graphics graph = e.Graphics;

            Font fontHead = new Font("宋体", 16, FontStyle.Bold);
            Font fontNormal = new Font("宋体", 10);
            Font fontClass = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            int x1 = leftMargin;
            int y1 = topMargin;
            // Zero-based index into the combined part/batch sequence of the first row on this
            // page.
            int partBegin = 0;
            // Despite its name, this holds the number of row slots on this page (6 or 11). The row
            // loops and the body height both use it.
            int isPageEnd = 0;
            int totalCount = report.PartCount + report.BatchCount;
            int totalPages = 0;
            // Same page-count formula as PrintTotalPages, recomputed here for the "page X of Y"
            // label and the HasMorePages decision.
            if (GetSetting(1))
            {
                totalPages = (totalCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                totalPages = (totalCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (totalCount - this.CountOfFirstPage > 0)
                    totalPages++;
            }
            // CountOfCover is added here. The second cover routine adds a literal 2 for the same
            // purpose.
            totalPages += this.CountOfCover;

            // The printing framework asks for another page only while this is not the last page.
            // For 5 pages, offsets 0 to 3 set it and offset 4 leaves HasMorePages unset.
            if (this.PageInReportOffSet < totalPages - 1)
                e.HasMorePages = true;

            if (this.PageInReportOffSet == 0)
            {
                // The cover routines increment PageInReportOffSet themselves, so this branch must
                // not increment it again.
                this.PrintReportV48Page1(prj, report, e);
            }
            else if (this.PageInReportOffSet == 1)
            {
                this.PrintReportV48Page2(prj, report, e);
            }
            else
            {
                // Header line and rule shared by all results pages and the second cover page.
                DrawText(graph, new Rectangle(x1, y1, pageOfWidth, gap), fontNormal, brush,
                    "上海言鼎建设工程检测有限公司", Alignment.Center);
                y1 += textGap;
                graph.DrawLine(pen, new Point(x1, y1), new Point(rightMargin, y1));
                y1 += (textGap * 2);

                // The offset is zero-based, so +1 gives the human page number.
                DrawText(graph, new Rectangle(x1, y1, rightMargin - x1, textGap),
                    fontNormal, brush, string.Format(" 第{0}页共{1}页", this.PageInReportOffSet + 1, totalPages), Alignment.Center);
                y1 += (textGap * 2);

                DrawText(graph, new Rectangle(x1, y1, rightMargin - x1, textGap),
                    fontNormal, brush, "4、检测结果：", Alignment.Left);
                y1 += textGap;

                // Offset 2 is the first results page. The information block (structure name,
                // reason, nature, supplier, witness) is drawn there, or on every results page when
                // setting 1 is on, which matches the row capacities used in the page count.
                if (this.PageInReportOffSet == 2 || GetSetting(1))
                {
                    // Block column edges: a 100-wide label column, a 200-wide value column, a
                    // 100-wide second label column, then values up to the right margin.
                    int x2 = x1;
                    int x13 = x2 + 100;
                    int x14 = x13 + 200;
                    int x15 = x14 + 100;
                    // Outline of the left label column across all five block rows.
                    graph.DrawRectangle(pen, new Rectangle(x2, y1, x13 - x2, 10 * textGap));
                    // The second label column exists only in the lower three rows. It starts
                    // 4*textGap down and is 6*textGap tall, so the first two rows span the full
                    // width.
                    graph.DrawRectangle(pen, new Rectangle(x14, y1 + 4 * textGap, x15 - x14, 6 * textGap));
                    graph.DrawRectangle(pen, new Rectangle(x2, y1, pageOfWidth, 10 * textGap));
                    // Five row boxes, each 2*textGap tall, fill the 10*textGap block.
                    for (int i = 0; i < 5; i++)
                        graph.DrawRectangle(pen, new Rectangle(x2, y1 + 2 * i * textGap, pageOfWidth, 2 * textGap));
                    // The first two rows put their values across x13 to the right margin because
                    // they have no second label.
                    DrawText(graph, new Rectangle(x2, y1, x13 - x2, 2 * textGap), fontNormal, brush, "结构名称", Alignment.Center);
                    DrawText(graph, new Rectangle(x13, y1, rightMargin - x13, 2 * textGap), fontNormal, brush, report.GetString(0), Alignment.Left);
                    y1 += 2 * textGap;
                    DrawText(graph, new Rectangle(x2, y1, x13 - x2, 2 * textGap), fontNormal, brush, "检测原因", Alignment.Center);
                    DrawText(graph, new Rectangle(x13, y1, rightMargin - x13, 2 * textGap), fontNormal, brush, report.GetString(7), Alignment.Left);
                    y1 += 2 * textGap;
                    DrawText(graph, new Rectangle(x2, y1, x13 - x2, 2 * textGap), fontNormal, brush, "检测性质", Alignment.Center);
                    DrawText(graph, new Rectangle(x13, y1, x14 - x13, 2 * textGap), fontNormal, brush, prj.GetBasicString(13), Alignment.Left);
                    DrawText(graph, new Rectangle(x14, y1, x15 - x14, 2 * textGap), fontNormal, brush, "检测方法", Alignment.Center);
                    DrawText(graph, new Rectangle(x15, y1, rightMargin - x15, 2 * textGap), fontNormal, brush, "回弹法", Alignment.Left);
                    y1 += 2 * textGap;
                    // The "\n" splits the label over two lines inside the 2*textGap cell.
                    DrawText(graph, new Rectangle(x2, y1, x13 - x2, 2 * textGap), fontNormal, brush, "混凝土供\n应单位", Alignment.Center);
                    DrawText(graph, new Rectangle(x13, y1, x14 - x13, 2 * textGap), fontNormal, brush, report.GetString(12), Alignment.Left);
                    DrawText(graph, new Rectangle(x14, y1, x15 - x14, 2 * textGap), fontNormal, brush, "混凝土\n输送方式", Alignment.Center);
                    DrawText(graph, new Rectangle(x15, y1, rightMargin - x15, 2 * textGap), fontNormal, brush, report.GetString(27), Alignment.Left);
                    y1 += 2 * textGap;
                    DrawText(graph, new Rectangle(x2, y1, x13 - x2, 2 * textGap), fontNormal, brush, "见证人", Alignment.Center);
                    DrawText(graph, new Rectangle(x13, y1, x14 - x13, 2 * textGap), fontNormal, brush, prj.GetBasicString(6), Alignment.Left);
                    DrawText(graph, new Rectangle(x14, y1, x15 - x14, 2 * textGap), fontNormal, brush, "证号", Alignment.Center);
                    DrawText(graph, new Rectangle(x15, y1, rightMargin - x15, 2 * textGap), fontNormal, brush, report.GetString(33), Alignment.Left);
                    y1 += 2 * textGap;

                    // When every results page uses the first-page capacity, the start index is
                    // simply pages-so-far times 6. Offset 4 starts at index 12, which is row
                    // number 13.
                    partBegin = (this.PageInReportOffSet-2) * this.CountOfFirstPage;
                    // Pages that draw the information block have 6 row slots.
                    isPageEnd = this.CountOfFirstPage;
                }
                else
                {
                    // Later pages start after the first page's 6 rows plus 11 rows for each page
                    // between. Offset 3 starts at index 6 and offset 4 at index 17.
                    partBegin = this.CountOfFirstPage + (this.PageInReportOffSet-3) * this.CountOfOtherPage;
                    isPageEnd = this.CountOfOtherPage;
                }
                
                // Table columns are laid out leftward from the right margin: estimated strength
                // 75, standard deviation 60, minimum 55, average 55, pour date 100, design grade
                // 50. The location column between x3 and x4 takes whatever width is left.
                int x9 = rightMargin - 75;
                int x8 = x9 - 60;
                int x7 = x8 - 55;
                int x6 = x7 - 55;
                int x5 = x6 - 100;
                int x4 = x5 - 50;
                // Fixed 30-wide serial-number column at the left edge.
                int x3 = x1 + 30;

                // Header cells that do not share a parent span all three header rows.
                Rectangle textRect = new Rectangle(x1, y1, x3 - x1, 3 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "序\n号", Alignment.Center);
                textRect = new Rectangle(x3, y1, x4 - x3, 3 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "检测位置", Alignment.Center);
                textRect = new Rectangle(x4, y1, x5 - x4, 3 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "混凝土\n设计强\n度等级", Alignment.Center);
                textRect = new Rectangle(x5, y1, x6 - x5, 3 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "混凝土\n浇捣日期", Alignment.Center);
                // The strength header spans the average, minimum and standard-deviation columns
                // over two rows. Its three sub-headers fill the third row below.
                textRect = new Rectangle(x6, y1, x9 - x6, 2 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "混凝土抗压强度\n换算值(Mpa)", Alignment.Center);
                textRect = new Rectangle(x6, y1 + 2 * textGap, x7 - x6, 1 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "平均值", Alignment.Center);
                textRect = new Rectangle(x7, y1 + 2 * textGap, x8 - x7, 1 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "最小值", Alignment.Center);
                textRect = new Rectangle(x8, y1 + 2 * textGap, x9 - x8, 1 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "标准差", Alignment.Center);
                // The estimated-strength column spans the full header height like the left-hand
                // columns.
                textRect = new Rectangle(x9, y1, rightMargin - x9, 3 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "现龄期混凝\n土强度推定\n值(MPa)", Alignment.Center);
                // Rows start right below the 3*textGap header.
                y1 += 3 * textGap;

                // One outline sized for every row slot on the page, so the table box keeps full
                // height even when fewer items remain.
                graph.DrawRectangle(pen, new Rectangle(x1, y1, rightMargin - x1, 2 * isPageEnd * textGap));
                // Bottom of the row area. The remarks row is placed here after the rows are drawn.
                height = y1 + 2 * isPageEnd * textGap;

                // Counts row slots used. Its final value also tells whether the loop ran out of
                // items (see below).
                int i1 = 0;
                // Setting 0 lists all batches first, then parts. Otherwise parts come first.
                // Indices stay continuous across both kinds either way.
                if (GetSetting(0))
                {
                    // Post-increment: the test uses the old value, so exactly isPageEnd rows are
                    // tried. A normal exit leaves i1 at isPageEnd+1.
                    while (i1++ < isPageEnd)
                    {
                        // partBegin indexes the combined sequence. Values below BatchCount are
                        // batches, the rest map into parts.
                        if (partBegin < report.BatchCount)
                        {
                            CBatch batch = report.GetBatch(partBegin);
                            textRect = new Rectangle(x1, y1, x3 - x1, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            // The serial number is the combined index plus one, so numbering
                            // continues across pages and from batches into parts.
                            DrawText(graph, textRect, fontNormal, brush, string.Format("{0}", partBegin + 1), Alignment.Center);
                            textRect = new Rectangle(x3, y1, x4 - x3, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            // Names can be long, so the location cell is drawn multiline within
                            // its 2*textGap height.
                            DrawText(graph, textRect, fontNormal, brush, batch.Name, Alignment.Multiline);
                            textRect = new Rectangle(x4, y1, x5 - x4, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            // An unset design grade prints as "--" instead of the enum name.
                            if (batch.BatchDesignClass == DesignClass.ClassNull)
                                DrawText(graph, textRect, fontNormal, brush, "--", Alignment.Center);
                            else
                                DrawText(graph, textRect, fontNormal, brush, batch.BatchDesignClass.ToString(), Alignment.Center);
                            textRect = new Rectangle(x5, y1, x6 - x5, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            // A missing pour date also prints as "--".
                            string time = "--";
                            if (batch.PourTime.HasValue)
                            {
                                // Produces, for example, 2020年3月5日 with no zero padding on month
                                // or day.
                                time = batch.PourTime.Value.ToString("yyyy年M月d日");
                            }
                            DrawText(graph, textRect, fontNormal, brush, time, Alignment.Center);
                            textRect = new Rectangle(x6, y1, x7 - x6, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            // The average column shows the ResultInReport.Value result, and the
                            // last column below shows ResultInReport.Ave.
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.Value), Alignment.Center);
                            textRect = new Rectangle(x7, y1, x8 - x7, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.Min), Alignment.Center);
                            textRect = new Rectangle(x8, y1, x9 - x8, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.S), Alignment.Center);
                            textRect = new Rectangle(x9, y1, rightMargin - x9, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.Ave), Alignment.Center);
                            y1 += 2 * textGap;
                        }
                        else
                        {
                            // Converts the combined index into a part index by skipping the
                            // batches ahead of it.
                            int t1 = partBegin - report.BatchCount;
                            // Past the last part there is nothing more to print. Breaking leaves
                            // i1 at or below isPageEnd, which triggers the end marker below.
                            if (t1 >= report.PartCount)
                                break;

                            CPartData part = report.GetPart(t1);
                            textRect = new Rectangle(x1, y1, x3 - x1, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            // Uses partBegin, not t1, so a part continues numbering after the
                            // batches. With 3 batches, part 0 is row 4.
                            DrawText(graph, textRect, fontNormal, brush, string.Format("{0}", partBegin + 1), Alignment.Center);
                            textRect = new Rectangle(x3, y1, x4 - x3, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.PartName, Alignment.Multiline);
                            textRect = new Rectangle(x4, y1, x5 - x4, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            if (part.DesignClass == DesignClass.ClassNull)
                                DrawText(graph, textRect, fontNormal, brush, "--", Alignment.Center);
                            else
                                DrawText(graph, textRect, fontNormal, brush, part.DesignClass.ToString(), Alignment.Center);
                            textRect = new Rectangle(x5, y1, x6 - x5, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            string time = "--";
                            if (part.PourTime.HasValue)
                            {
                                time = part.PourTime.Value.ToString("yyyy年M月d日");
                            }
                            DrawText(graph, textRect, fontNormal, brush, time, Alignment.Center);
                            textRect = new Rectangle(x6, y1, x7 - x6, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.Value), Alignment.Center);
                            textRect = new Rectangle(x7, y1, x8 - x7, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.Min), Alignment.Center);
                            textRect = new Rectangle(x8, y1, x9 - x8, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.S), Alignment.Center);
                            textRect = new Rectangle(x9, y1, rightMargin - x9, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.Ave), Alignment.Center);
                            y1 += 2 * textGap;
                        }
                        // Advances through the combined sequence whether the row was a batch or a
                        // part.
                        partBegin++;
                    }
                }
                else
                {
                    // Mirror of the loop above with the order reversed: parts first, then batches.
                    while (i1++ < isPageEnd)
                    {
                        // Indices below PartCount are parts. The remainder map into batches.
                        if (partBegin < report.PartCount)
                        {
                            CPartData part = report.GetPart(partBegin);
                            textRect = new Rectangle(x1, y1, x3 - x1, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, string.Format("{0}", partBegin + 1), Alignment.Center);
                            textRect = new Rectangle(x3, y1, x4 - x3, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.PartName, Alignment.Multiline);
                            textRect = new Rectangle(x4, y1, x5 - x4, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            if (part.DesignClass == DesignClass.ClassNull)
                                DrawText(graph, textRect, fontNormal, brush, "--", Alignment.Center);
                            else
                                DrawText(graph, textRect, fontNormal, brush, part.DesignClass.ToString(), Alignment.Center);
                            textRect = new Rectangle(x5, y1, x6 - x5, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            string time = "--";
                            if (part.PourTime.HasValue)
                            {
                                time = part.PourTime.Value.ToString("yyyy年M月d日");
                            }
                            DrawText(graph, textRect, fontNormal, brush, time, Alignment.Center);
                            textRect = new Rectangle(x6, y1, x7 - x6, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.Value), Alignment.Center);
                            textRect = new Rectangle(x7, y1, x8 - x7, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.Min), Alignment.Center);
                            textRect = new Rectangle(x8, y1, x9 - x8, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.S), Alignment.Center);
                            textRect = new Rectangle(x9, y1, rightMargin - x9, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, part.GetResultString((int)ResultInReport.Ave), Alignment.Center);
                            y1 += 2 * textGap;
                        }
                        else
                        {
                            // Skips the parts to reach the batch index.
                            int t1 = partBegin - report.PartCount;
                            // The end of both lists stops the page early, the same way as in the
                            // batch-first loop.
                            if (t1 >= report.BatchCount)
                                break;

                            CBatch batch = report.GetBatch(t1);
                            textRect = new Rectangle(x1, y1, x3 - x1, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, string.Format("{0}", partBegin + 1), Alignment.Center);
                            textRect = new Rectangle(x3, y1, x4 - x3, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.Name, Alignment.Multiline);
                            textRect = new Rectangle(x4, y1, x5 - x4, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            if (batch.BatchDesignClass == DesignClass.ClassNull)
                                DrawText(graph, textRect, fontNormal, brush, "--", Alignment.Center);
                            else
                                DrawText(graph, textRect, fontNormal, brush, batch.BatchDesignClass.ToString(), Alignment.Center);
                            textRect = new Rectangle(x5, y1, x6 - x5, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            string time = "--";
                            if (batch.PourTime.HasValue)
                            {
                                time = batch.PourTime.Value.ToString("yyyy年M月d日");
                            }
                            DrawText(graph, textRect, fontNormal, brush, time, Alignment.Center);
                            textRect = new Rectangle(x6, y1, x7 - x6, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.Value), Alignment.Center);
                            textRect = new Rectangle(x7, y1, x8 - x7, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.Min), Alignment.Center);
                            textRect = new Rectangle(x8, y1, x9 - x8, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.S), Alignment.Center);
                            textRect = new Rectangle(x9, y1, rightMargin - x9, 2 * textGap);
                            graph.DrawRectangle(pen, textRect);
                            DrawText(graph, textRect, fontNormal, brush, batch.GetResultString((int)ResultInReport.Ave), Alignment.Center);
                            y1 += 2 * textGap;
                        }
                        // Keeps the combined index moving so the next slot reads the next item.
                        partBegin++;
                    }
                }
                // Only an early break leaves i1 at isPageEnd or less. For 6 slots and 4 remaining
                // items, i1 is 5 at the break, so "以下没有检测内容" (nothing further below) is written
                // under the last row. A full page ends with i1 = 7 and gets no marker.
                if (i1 < isPageEnd + 1)
                    DrawText(graph, new Rectangle(x3, y1, x4 - x3, textGap), fontNormal,
                        brush, "以下没有检测内容", Alignment.Center);
                // Jumps to the fixed bottom of the row area, so the remarks row does not move up
                // when rows are missing.
                y1 = height;
                textRect = new Rectangle(x1, y1, x3 - x1, 2 * textGap);
                graph.DrawRectangle(pen, textRect);
                DrawText(graph, textRect, fontNormal, brush, "备\n注", Alignment.Center);
                textRect = new Rectangle(x3, y1, rightMargin - x3, 2 * textGap);
                graph.DrawRectangle(pen, textRect);
                // Remarks text comes from report string 4 and spans all columns right of the
                // label.
                DrawText(graph, textRect, fontNormal, brush, report.GetString(4), Alignment.Center);
                y1 += (2 * textGap);

                // Two signature slots, one under the location column and one under the strength
                // columns.
                DrawText(graph, new Rectangle(x3, y1, 100, textGap), fontNormal, brush,
                    "检测：", Alignment.Left);
                DrawText(graph, new Rectangle(x6, y1, 100, textGap), fontNormal, brush,
                    "检测：", Alignment.Left);

                // Names or images start 40 to the right of each label.
                int x11 = x3 + 40;
                int x12 = x6 + 40;
                // Setting 3 prints tester names as text. Otherwise setting 4 draws their signature
                // images from stored paths. With neither setting, the slots stay blank.
                if (GetSetting(3))
                {
                    DrawText(graph, new Rectangle(x11, y1, 100, textGap), fontNormal, brush,
                        report.GetTestPerson(0), Alignment.Left);
                    DrawText(graph, new Rectangle(x12, y1, 100, textGap), fontNormal, brush,
                        report.GetTestPerson(1), Alignment.Left);
                }
                else if (GetSetting(4))
                {
                    // Test persons 0 and 1 fill the two slots on every results page.
                    PrintImage(graph, x11, y1, report.GetPersonPath(0));
                    PrintImage(graph, x12, y1, report.GetPersonPath(1));
                }
                
                // Moves the shared page counter on so the next Print call draws the following
                // page.
                this.PageInReportOffSet++;
            }
            fontHead.Dispose();
            fontNormal.Dispose();
            fontClass.Dispose();
            stringFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// First cover page. It prints the title, report and entrust numbers, the page label, the
        /// project parties with underlines, the approval and review signers, the test and report
        /// dates, and a contact footer. It advances PageInReportOffSet itself.
        /// </summary>
        public void PrintReportV48Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // This page is inset 30 from each side of the margin bounds, unlike the other pages.
            int leftMargin = e.MarginBounds.Left + 30;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right - 30;
            int gap = 30;
            // Larger row step than the results pages (32 vs 28) to fit the bigger cover fonts.
            int textGap = 32;

            int pageOfWidth = rightMargin - leftMargin;
            Graphics graph = e.Graphics;

            // Cover fonts are larger (20 bold title, 16 and 14 body) than the 10-point table text.
            Font fontHead = new Font("宋体", 20, FontStyle.Bold);
            Font fontNormal = new Font("宋体", 16);
            Font fontSub = new Font("宋体", 14);
            Font fontClass = new Font("宋体", 16, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            int x1 = leftMargin;
            int y1 = topMargin;
            // Same page-count formula as Print, needed here for the total in the page label.
            int totalCount = report.PartCount + report.BatchCount;
            int totalPages = 0;
            if (GetSetting(1))
            {
                totalPages = (totalCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                totalPages = (totalCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (totalCount - this.CountOfFirstPage > 0)
                    totalPages++;
            }
            totalPages += this.CountOfCover;

            // Company header and rule, placed like on the other pages but inside the narrower
            // inset.
            DrawText(graph, new Rectangle(x1, y1, pageOfWidth, gap), fontNormal, brush,
                "上海言鼎建设工程检测有限公司", Alignment.Center);
            y1 += textGap;
            graph.DrawLine(pen, new Point(x1, y1), new Point(rightMargin, y1));
            y1 += (textGap * 2);

            // The title comes from ReportTitle, set in the constructor.
            DrawText(graph, new Rectangle(x1, y1, pageOfWidth, gap), fontHead, brush,
                this.ReportTitle, Alignment.Center);
            y1 += textGap;
            // Report and entrust numbers are indented 200 from the inset edge in 300-wide boxes.
            DrawText(graph, new Rectangle(x1 + 200, y1, 300, gap), fontSub, brush,
                "报告编号：" + report.ReportName, Alignment.Left);
            y1 += textGap;
            DrawText(graph, new Rectangle(x1 + 200, y1, 300, gap), fontSub, brush,
                "委托编号：" + prj.GetBasicString((int)BasicInProject.EntrustID), Alignment.Left);
            y1 += textGap;

            // This is always page 1 of the total, since this routine runs only at offset 0.
            DrawText(graph, new Rectangle(x1, y1, rightMargin - x1, textGap),
                fontNormal, brush, string.Format(" 第{0}页共{1}页", this.PageInReportOffSet + 1, totalPages), Alignment.Center);
            y1 += (textGap * 2);

            // Party rows pair a label at +40 with a value at +150. An underline runs under the
            // value to 80 short of the right edge.
            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "工程名称：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                prj.PrjName, Alignment.Left);
            graph.DrawLine(pen, new Point(x1 + 150, y1 + textGap), new Point(rightMargin-80, y1 + textGap));
            // Each party row advances 1.5 rows, leaving space between the underlines.
            y1 += (int)(1.5 * textGap);

            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "工程地址：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                prj.GetBasicString((int)BasicInProject.Address), Alignment.Left);
            graph.DrawLine(pen, new Point(x1 + 150, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));
            y1 += (int)(1.5 * textGap);

            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "委托单位：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                prj.GetBasicString((int)BasicInProject.EntrustUnit), Alignment.Left);
            graph.DrawLine(pen, new Point(x1+150, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));
            y1 += (int)(1.5 * textGap);

            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "建设单位：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                report.GetString(24), Alignment.Left);
            graph.DrawLine(pen, new Point(x1 + 150, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));
            y1 += (int)(1.5 * textGap);

            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "设计单位：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                prj.GetBasicString((int)BasicInProject.DesignUnit), Alignment.Left);
            graph.DrawLine(pen, new Point(x1 + 150, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));
            y1 += (int)(1.5 * textGap);

            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "监理单位：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                prj.GetBasicString((int)BasicInProject.SuperviseUnit), Alignment.Left);
            graph.DrawLine(pen, new Point(x1 + 150, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));
            y1 += (int)(1.5 * textGap);

            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "施工单位：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                prj.GetBasicString((int)BasicInProject.ConstructionUnit), Alignment.Left);
            graph.DrawLine(pen, new Point(x1 + 150, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));
            // A 4-row gap separates the party list from the signature area.
            y1 += (4 * textGap);

            // The seal label sits on the left. Approval and review signers are stacked on the
            // right with underlines starting at +420.
            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "检测单位：（盖章）", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 350, y1, 200, textGap), fontSub, brush,
                "批准：", Alignment.Left);
            // Underline for the approval signature. The review line below gets its own underline
            // one row lower.
            graph.DrawLine(pen, new Point(x1 + 420, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));
            y1 += textGap;
            DrawText(graph, new Rectangle(x1 + 350, y1, 200, textGap), fontSub, brush,
                "审核：", Alignment.Left);
            graph.DrawLine(pen, new Point(x1 + 420, y1 + textGap), new Point(rightMargin - 80, y1 + textGap));

            // Start of the signer names or images, aligned with the underlines.
            int x2 = x1 + 420;
            // y1 is already on the review row here, so y1-textGap targets the approval row. Person
            // 3 is approval and person 2 is review.
            if (GetSetting(3))
            {
                DrawText(graph, new Rectangle(x2, y1-textGap, 100, textGap), fontNormal, brush,
                    report.GetTestPerson(3), Alignment.Left);
                DrawText(graph, new Rectangle(x2, y1, 100, textGap), fontNormal, brush,
                    report.GetTestPerson(2), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // Image mode draws the same two signers at the same positions.
                PrintImage(graph, x2, y1-textGap, report.GetPersonPath(3));
                PrintImage(graph, x2, y1, report.GetPersonPath(2));
            }
            // Dates follow the signer rows. The test date is stored text (report string 13).
            y1 += textGap;
            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "检测日期：", Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                report.GetString(13), Alignment.Left);
            y1 += textGap;
            DrawText(graph, new Rectangle(x1 + 40, y1, 400, textGap), fontSub, brush,
                "报告日期：", Alignment.Left);

            // The report date stays blank when it is unset.
            string s = "";
            if (report.ReportDate.HasValue)
            {
                s = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(graph, new Rectangle(x1 + 150, y1, 400, textGap), fontSub, brush,
                s, Alignment.Left);
            // This underline runs to 50 from the right edge, unlike the 80 used for the party
            // rows.
            graph.DrawLine(pen, new Point(x1 + 150, y1 + textGap), new Point(rightMargin-50, y1 + textGap));
            y1 += textGap;

            // A rule above the contact footer, whose values come from BaseUnitTable fields.
            graph.DrawLine(pen, new Point(x1, y1), new Point(rightMargin, y1));
            y1 += (int)(0.5 * textGap);
            // Address on one line. Phone, fax and postcode share the next line at +20, +230 and
            // +430.
            DrawText(graph, new Rectangle(x1 + 20, y1, 400, textGap), fontSub, brush,
                "地址：" + BaseUnitTable.Field_Add, Alignment.Left);
            y1 += textGap;
            DrawText(graph, new Rectangle(x1 + 20, y1, 200, textGap), fontSub, brush,
                "电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 230, y1, 200, textGap), fontSub, brush,
                "传真：" + BaseUnitTable.Field_SuperviseUnit, Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 430, y1, 200, textGap), fontSub, brush,
                "邮编：" + BaseUnitTable.Field_Zip, Alignment.Left);
            y1 += textGap;
            graph.DrawLine(pen, new Point(x1, y1), new Point(rightMargin, y1));
            // The closing notice is drawn starting on the footer's lower rule.
            DrawText(graph, new Rectangle(x1 + 20, y1, 200, textGap), fontSub, brush,
                "未经本公司批准，部分采用本报告内容无效", Alignment.Left);
            // Advances the shared counter so the next Print call reaches the second cover page.
            this.PageInReportOffSet++;
            fontHead.Dispose();
            fontNormal.Dispose();
            fontClass.Dispose();
            fontSub.Dispose();
            stringFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Second cover page. It lists the test standard, the hammer details (model, serial, rate
        /// value, certificate, validity, issuer), the test address and the site conditions, then
        /// advances PageInReportOffSet.
        /// </summary>
        public void PrintReportV48Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Uses the full margin bounds and the results-page sizes, unlike the inset first
            // cover.
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            int gap = 30;
            int textGap = 28;

            int pageOfWidth = rightMargin - leftMargin;
            Graphics graph = e.Graphics;

            Font fontHead = new Font("宋体", 16, FontStyle.Bold);
            Font fontNormal = new Font("宋体", 10);
            Font fontClass = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            int x1 = leftMargin;
            int y1 = topMargin;
            // The page count is recomputed so this page's "page X of Y" label matches the other
            // pages.
            int totalPages = 0;
            int totalCount = report.PartCount + report.BatchCount;
            if (GetSetting(1))
            {
                totalPages = (totalCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                totalPages = (totalCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (totalCount - this.CountOfFirstPage > 0)
                    totalPages++;
            }
            // Adds the two cover pages as a literal, the same amount as CountOfCover.
            totalPages += 2;

            DrawText(graph, new Rectangle(x1, y1, pageOfWidth, gap), fontNormal, brush,
                "上海言鼎建设工程检测有限公司", Alignment.Center);
            y1 += textGap;
            graph.DrawLine(pen, new Point(x1, y1), new Point(rightMargin, y1));
            y1 += (textGap * 2);

            // Always labelled page 2, since this routine runs only at offset 1.
            DrawText(graph, new Rectangle(x1, y1, rightMargin-x1, textGap),
                fontNormal, brush, string.Format(" 第{0}页共{1}页", this.PageInReportOffSet + 1, totalPages), Alignment.Center);
            y1 += (textGap * 2);

            // Section 1 heading. Every item on this page advances two rows.
            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "1、本次检测所依据的技术规范（代号、名称）：", Alignment.Left);
            y1 += (textGap * 2);

            // The standard name comes from the project's spec entry 1.
            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                prj.GetSpecName(1), Alignment.Left);
            y1 += (textGap * 2);

            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "2、本次检测所使用的仪器设备：", Alignment.Left);
            y1 += (textGap * 2);

            // The device name is fixed text. The fields that follow read numbered report strings.
            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "设备名称：    数字回弹仪", Alignment.Left);
            y1 += (textGap * 2);

            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "规格型号：    " + report.GetString(15), Alignment.Left);
            y1 += (textGap * 2);

            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "编号：    " + report.GetString(14), Alignment.Left);
            y1 += (textGap * 2);

            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "率定值：    " + report.GetString(21), Alignment.Left);
            y1 += (textGap * 2);

            // Validity shares the certificate line in a 100-wide box at +450.
            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "检定证号：    " + report.GetString(23), Alignment.Left);
            DrawText(graph, new Rectangle(x1 + 450, y1, 100, textGap), fontNormal, brush,
                "有效期：  " + report.GetString(19), Alignment.Left);
            y1 += (textGap * 2);

            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "检定机构：    " + report.GetString(34), Alignment.Left);
            y1 += (textGap * 2);

            // Section 3: test location and environment.
            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "3、检测地点及环境条件：", Alignment.Left);
            y1 += (textGap * 2);

            DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                "检测地址：    " + report.GetString(9), Alignment.Left);
            y1 += (textGap * 2);

            // Temperature and humidity are stored as one string split at its first comma. For
            // "20,65%", the temperature is "20" and the humidity is "65%".
            string s = report.GetString(6);
            if (s != null && s.IndexOf(',') != -1)
            {
                // Text before the first comma.
                string s1 = s.Substring(0, s.IndexOf(','));
                // Everything after the first comma, so further commas stay in the humidity part.
                string s2 = s.Substring(s.IndexOf(',') + 1, s.Length - s.IndexOf(',') - 1);

                DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                    "温度： " + s1, Alignment.Left);
                y1 += (textGap * 2);

                DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                    "湿度： " + s2, Alignment.Left);
                y1 += (textGap * 2);
            }
            else
            {
                // With a null string or no comma, both fields print as "--".
                DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                    "温度：  --", Alignment.Left);
                y1 += (textGap * 2);

                DrawText(graph, new Rectangle(x1 + 50, y1, 500, textGap), fontNormal, brush,
                    "湿度：  --", Alignment.Left);
                y1 += (textGap * 2);
            }
           
            // Advances the shared counter so the next Print call enters the results branch at
            // offset 2.
            this.PageInReportOffSet++;
            fontHead.Dispose();
            fontNormal.Dispose();
            fontClass.Dispose();
            stringFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
