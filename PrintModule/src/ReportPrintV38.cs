/*
 * Prints a rebound-hammer concrete strength report one page per PrintPage event, and the
 * PageInReportOffSet counter decides which page is drawn. Offset 0 draws the cover, 1 the fixed
 * notes page, 2 the summary page with commissioning, sampling, equipment and conclusion details,
 * and every later offset a table page of up to twelve members or batches. PrintTotalPages counts
 * those three front pages plus the table pages from PartCount and BatchCount. Each page routine
 * compares the counter with that total to set HasMorePages, then moves a running topOffset down
 * from the margin bounds in whole row heights. Each routine ends by increasing the counter, so
 * calls must come in page order on one instance whose counter starts at zero.
 */
using System;
using System.Text;
using DataModule;
using System.Drawing.Printing;
using System.Drawing;
using System.Reflection;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout whose page settings are fixed in the constructor; outside the constructor
    /// the only member this class assigns is PageInReportOffSet, which carries the print position
    /// from one PrintPage event to the next.
    /// </summary>
    [Serializable]
    class ReportPrintV38 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the layout constants read by the base class and by the page routines below; only
        /// the two row counts and the page counter affect how pages are drawn in this class.
        /// </summary>
        public ReportPrintV38()
        {
            Name = "纵向38—示例单位";
            Note = "打印方向：纵向打印\r\n无报告封面\r\n";
            IsTransversePrint = false;
            // Twelve rows per table page. The table frame drawn on each table page is a fixed 32
            // lines tall (4 project lines, 4 header lines, 12 rows of 2 lines), which matches the
            // rows only while this and CountOfOtherPage stay 12.
            CountOfFirstPage = 12;
            CountOfOtherPage = 12;
            CountOfCover = 0;
            PageOffSet = 0;
            // Page counter that Print switches on; starting at 0 makes the first PrintPage event
            // draw the cover.
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "回弹法检测混凝土抗压强度报告";
        }

        /// <summary>
        /// Returns the total page count, cover and notes included. Parts and batches are counted
        /// together because the table pages list both kinds in one running sequence, twelve to a
        /// page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int nCount = report.PartCount + report.BatchCount;
            int n = 0;
            //分页显示结果
            if (GetSetting(1))
            {
                // Ceiling division of the item count by the rows per page: 25 items give 24/12+1 =
                // 3 table pages. With 0 items, -1/12 truncates to 0 in C#, so one empty table page
                // is still counted.
                n = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Counts the pages after the first: for 25 items (25-12-1)/12+1 = 2, and the check
                // below adds the first page because 13 items remain beyond it, giving 3. For 12 or
                // fewer items this expression already gives 1, counted as the first page, and
                // nothing is added.
                n = Math.Max(0, nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0) n++;
            }
            // With 25 items the total is 3 + 3 = 6. Every page routine sets HasMorePages while the
            // counter is below total - 1, so the last page drawn is offset 5.
            n += 3;   //1封皮+1封里+1首页 共3页
            return n;
        }
        /// <summary>
        /// Handles one PrintPage event. Offsets 0 to 2 are passed to the cover, notes and summary
        /// routines, which advance the counter themselves. Any higher offset draws a table page
        /// here and advances the counter at the end of that branch.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // The drawing area reaches 20 units past the left and right margins, so every width
            // below is measured from these widened edges and not from MarginBounds.
            int left = e.MarginBounds.Left - 20;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 20;
            int hei = 33;   //一行的高度
            // Table pages use a 25-unit row, against 29 on the summary page; the 32-line table
            // frame below is therefore 800 units tall.
            int lineheight = 25;   //一行的高度

            int wid = right - left;

            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 18, FontStyle.Bold);
            Font fontMain = new Font("宋体", 12);
            Font fontCN = new Font("宋体", 16, FontStyle.Regular);
            Brush bsh = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsh);
            Pen pen2 = new Pen(bsh, 1.5f);
            // Centred in both directions; on this page it is used only for the unit name drawn
            // with g.DrawString, while all other text goes through DrawText with its own alignment
            // argument.
            StringFormat sfmt = new StringFormat();
            sfmt.Alignment = StringAlignment.Center;
            sfmt.LineAlignment = StringAlignment.Center;
            sfmt.FormatFlags = StringFormatFlags.LineLimit;

            int leftOffset = left;  //用来控制左边界
            int topOffset = top;     //用来控制上边距

            int nPartOffset = 0;    //构件的起始索引
            int nPartMax = 0;       //一页构件的数量
            // The page total is recomputed on every event from the current part and batch counts.
            int nTotalPage = PrintTotalPages(report);
            // The test uses the counter before this page increases it: on the last page the offset
            // equals total - 1, so HasMorePages keeps its default of false and printing stops.
            if (PageInReportOffSet < nTotalPage - 1) e.HasMorePages = true;      //还有剩余的报告没有打印  需要另起一页显示

            //主要部分的打印
            switch (PageInReportOffSet)
            {
                // The front pages are drawn by the routines below. Each one repeats the
                // HasMorePages test and increments PageInReportOffSet, so Print does nothing more
                // for them.
                case 0: PrintReport5_9Cover1(prj, report, e); break;
                case 1: PrintReport5_9Cover2(prj, report, e); break;
                case 2: PrintReport5_9Page1(prj, report, e); break;
                default:
                    // Table pages repeat the logo, unit name and title header used on the summary
                    // page; the logo is drawn 10 units above the top edge at 125 by 80.
                    Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MELRANO.jpg"));
                    g.DrawImage(img, leftOffset, topOffset - 10, 125, 80);
                    img.Dispose();
                    g.DrawString(BaseUnitTable.Field_Name, fontCN, bsh, new Rectangle(leftOffset, topOffset, wid, hei), sfmt);
                    topOffset += hei;
                    DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontTitle, bsh, ReportTitle,
                                            ReportPrintFormat.Alignment.Center);
                    topOffset += hei;
                    // Page numbers leave out the cover and notes pages. With 6 pages in total this
                    // prints 共4页, and offset 3 prints 第2页 because the summary page counts as page
                    // 1. The text after the numbers is fixed.
                    DrawText(g, new Rectangle(right - 500, topOffset, 500, lineheight), fontMain, bsh,
                                            String.Format("共{0}页 第{1}页           BELVETIA/JG-B01", nTotalPage - 2, PageInReportOffSet + 1 - 2),//2为前面两个封面页
                                            ReportPrintFormat.Alignment.Right);
                    topOffset += lineheight;
                   
                    //////////////////////////////////////////////////////////////////////////
                    //计算构件的起始索引
                    nPartOffset = CountOfFirstPage + (PageInReportOffSet - 4) * CountOfOtherPage;
                    nPartMax = CountOfOtherPage;
                    // Column edges for the two project rows: a 100-wide label, a 300-wide value, a
                    // 100-wide label, and the rest of the width for the number.
                    int x1 = leftOffset + 100;
                    int x2 = x1 + 300;
                    int x3 = x2 + 100;

                    // Outer frame for the whole table, sized for two 2-line project rows, a 4-line
                    // header and twelve 2-line data rows. Its height does not depend on nPartMax.
                    g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 32 * lineheight));
                    for (int i = 0; i < 2; i++)
                    {
                        g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset + 2 * i * lineheight, wid, 2 * lineheight));
                    }

                    // The label column runs the full 32 lines. Its right edge x1 = left + 100
                    // equals x1_2, the right edge of the ID column below, so one vertical line
                    // serves both parts of the table.
                    g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, x1 - leftOffset, 32 * lineheight));
                    g.DrawRectangle(pen, new Rectangle(x2, topOffset, x3 - x2, 2 * lineheight));
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1 - leftOffset, 2 * lineheight), fontMain, bsh, "工程名称", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1, topOffset, x2 - x1, 2 * lineheight), fontMain, bsh, prj.PrjName, ReportPrintFormat.Alignment.Multiline);
                    DrawText(g, new Rectangle(x2, topOffset, x3 - x2, 2 * lineheight), fontMain, bsh, "检测编号", ReportPrintFormat.Alignment.Center);
                    // The detection number printed here also prefixes every row ID in the table.
                    DrawText(g, new Rectangle(x3, topOffset, right - x3, 2 * lineheight), fontMain, bsh, report.GetString(0), ReportPrintFormat.Alignment.Center);
                    topOffset += 2 * lineheight;

                    g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 2 * lineheight));
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1 - leftOffset, 2 * lineheight), fontMain, bsh, "检测依据", ReportPrintFormat.Alignment.Center);
                    // The basis text comes from prj.GetSpecName(3), the same call used on the
                    // summary page.
                    DrawText(g, new Rectangle(x1, topOffset, right - x1, 2 * lineheight), fontMain, bsh, prj.GetSpecName(3), ReportPrintFormat.Alignment.Center);
                    topOffset += 2 * lineheight;


                    // Data columns are measured leftward from the right edge: estimate 80 wide,
                    // the three statistics 45 each, area count 40. Then come pour date 90 and
                    // design class 40, and the member name takes whatever remains after the
                    // 100-wide ID column.
                    int x4 = right - 80;
                    int x3_1 = x4 - 45;
                    int x2_1 = x3_1 - 45;
                    int x1_1 = x2_1 - 45;
                    int x0_1 = x1_1 - 40;

                    int x0_2 = x0_1 - 90;
                    int x0_3 = x0_2 - 40;

                    int x1_2 = leftOffset + 100;

                    // Each header cell spans 4 lines (100 units); only the statistics and estimate
                    // headings are split into an upper and a lower half.
                    Rectangle rectangle = new Rectangle(leftOffset, topOffset, x1_2 - leftOffset, 4 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    DrawText(g, rectangle, fontMain, bsh, "检测编号", ReportPrintFormat.Alignment.Center);

                    rectangle = new Rectangle(x1_2, topOffset, x0_3 - x1_2, 4 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    DrawText(g, rectangle, fontMain, bsh, "构件名称", ReportPrintFormat.Alignment.Center);


                    rectangle = new Rectangle(x0_3, topOffset, x0_2 - x0_3, 4 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    // Line breaks stack the heading inside the 40-wide cell; the pour-date and
                    // area-count headings are split the same way.
                    DrawText(g, rectangle, fontMain, bsh, "设计\n强度\n等级", ReportPrintFormat.Alignment.Center);


                    rectangle = new Rectangle(x0_2, topOffset, x0_1 - x0_2, 4 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    DrawText(g, rectangle, fontMain, bsh, "施工日期\n龄期（d）", ReportPrintFormat.Alignment.Center);

                    rectangle = new Rectangle(x0_1, topOffset, x1_1 - x0_1, 4 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    DrawText(g, rectangle, fontMain, bsh, "测区\n数量\n  n", ReportPrintFormat.Alignment.Center);

                    // The upper half of the statistics heading spans all three 45-wide columns
                    // from x1_1 to x4. The three lower cells show symbol images instead of text.
                    rectangle = new Rectangle(x1_1, topOffset, x4 - x1_1, 2 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    DrawText(g, rectangle, fontMain, bsh, "强度换算值(Mpa)", ReportPrintFormat.Alignment.Center);

                    rectangle = new Rectangle(x1_1, topOffset + 2 * lineheight, x2_1 - x1_1, 2 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.AVE.bmp"));
                    // Each 30 by 30 symbol is centred on the lower band: the band's middle is
                    // topOffset + 3*lineheight (75 units down), and half the image height is
                    // subtracted from it.
                    g.DrawImage(img, x1_1 + 5, topOffset + 3 * lineheight - 15, 30, 30);
                    img.Dispose();

                    rectangle = new Rectangle(x2_1, topOffset + 2 * lineheight, x3_1 - x2_1, 2 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.STANDDEV.bmp"));
                    g.DrawImage(img, x2_1 + 5, topOffset + 3 * lineheight - 15, 30, 30);
                    img.Dispose();

                    rectangle = new Rectangle(x3_1, topOffset + 2 * lineheight, x4 - x3_1, 2 * lineheight);
                    g.DrawRectangle(pen, rectangle);
                    img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MIN.jpg"));
                    g.DrawImage(img, x3_1 + 5, topOffset + 3 * lineheight - 15, 30, 30);
                    img.Dispose();

                    rectangle = new Rectangle(x4, topOffset, right - x4, 2 * lineheight);
                    // The 4-line border encloses the whole estimate column; the text is placed in
                    // the upper 2 lines only and the QDZ image fills the lower half.
                    g.DrawRectangle(pen, new Rectangle(x4, topOffset, right - x4, 4 * lineheight));
                    DrawText(g, rectangle, fontMain, bsh, "强度推定\n值(MPa)", ReportPrintFormat.Alignment.Center);
                    img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.QDZ.jpg"));
                    g.DrawImage(img, x4 + 20, topOffset + 3 * lineheight - 15, 30, 30);
                    img.Dispose();


                    // topOffset now marks the first data row.
                    topOffset += 4 * lineheight;

                    // ipart counts loop checks, and str is reused for the text of each cell in
                    // turn.
                    int ipart = 0;
                    string str = "--";
                    // The footer position is fixed by nPartMax and not by the rows actually drawn,
                    // so the remarks and signatures sit at the same height on a short last page:
                    // 12 rows of 50 units place them 600 below the header.
                    int footMarginTop = topOffset + nPartMax * lineheight * 2;

                    //////////////////////////////////////////////////////////////////////////
                    if (GetSetting(0))
                    {
                        // In this order batches come first and parts follow in one running index:
                        // indexes below BatchCount are batches, and later ones are the part at
                        // nPartOffset - BatchCount. Because ipart is incremented inside the test,
                        // twelve full rows leave it at 13, while a break leaves it at the 1-based
                        // row where the items ran out.
                        while (ipart++ < nPartMax)
                        {
                            // Each row is eight cells of 2 lines (50 units), drawn left to right:
                            // ID, name, design class, pour date, area count, then four result
                            // columns.
                            if (nPartOffset < report.BatchCount)
                            {
                                CBatch batch = report.GetBatch(nPartOffset);
                                rectangle = new Rectangle(leftOffset, topOffset, x1_2 - leftOffset, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                // The row ID joins the detection number and the running index in
                                // two digits, so index 2 prints as "-03". The index runs across
                                // batches, parts and pages, so numbering carries on from the
                                // previous table page.
                                DrawText(g, rectangle, fontMain, bsh, String.Format("{0}-{1:D2}",
                                                        report.GetString(0), nPartOffset + 1), ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x1_2, topOffset, x0_3 - x1_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, batch.Name, ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x0_3, topOffset, x0_2 - x0_3, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                // DesignClass.none prints "--"; any other class prints its enum
                                // name.
                                if (batch.BatchDesignClass == DesignClass.none)
                                    DrawText(g, rectangle, fontMain, bsh, "--", ReportPrintFormat.Alignment.Center);
                                else
                                    DrawText(g, rectangle, fontMain, bsh, batch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_2, topOffset, x0_1 - x0_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                // Reset for each row, because str still holds the text of the
                                // previous cell.
                                str = "--";
                                if (batch.PourTime != null)
                                {
                                    // The newline puts the day on a second line inside the 90-wide
                                    // cell. The age in days is appended in brackets, for example
                                    // "(28)", only when Days is zero or more.
                                    str = batch.PourTime.Value.ToString("yyyy年M月\nd日");
                                    if (batch.Days >= 0)
                                    {
                                        str += "(" + batch.Days + ")";
                                    }
                                }
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_1, topOffset, x1_1 - x0_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, batch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x1_1, topOffset, x2_1 - x1_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                // Result columns take GetResultString indexes in the order 1, 3,
                                // 2, 0, placed under the AVE, STANDDEV and MIN images and then the
                                // estimate column.
                                str = batch.GetResultString(1);
                                // A "--" result is shown as "/". Batch rows keep all four results
                                // whatever their area count.
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x2_1, topOffset, x3_1 - x2_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = batch.GetResultString(3);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x3_1, topOffset, x4 - x3_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = batch.GetResultString(2);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x4, topOffset, right - x4, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = batch.GetResultString(0);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);
                                // Moves down one 2-line row; the running index is then increased
                                // so the next row reads the next item.
                                topOffset += 2 * lineheight;
                            }
                            else
                            {
                                // Parts are numbered after all batches. Once the part index passes
                                // the last part, the loop breaks early with ipart below nPartMax +
                                // 1, which later triggers the blank marker.
                                int i1 = nPartOffset - report.BatchCount;
                                if (i1 >= report.PartCount)
                                {
                                    break;
                                }
                                // The part row uses the same cell layout as the batch row, with
                                // part fields in place of batch fields.
                                CPartData part = report.GetPart(i1);
                                rectangle = new Rectangle(leftOffset, topOffset, x1_2 - leftOffset, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, String.Format("{0}-{1:D2}",
                                                        report.GetString(0), nPartOffset + 1), ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x1_2, topOffset, x0_3 - x1_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, part.PartName, ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x0_3, topOffset, x0_2 - x0_3, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                if (part.DesignClass == DesignClass.none)
                                    DrawText(g, rectangle, fontMain, bsh, "--", ReportPrintFormat.Alignment.Center);
                                else
                                    DrawText(g, rectangle, fontMain, bsh, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_2, topOffset, x0_1 - x0_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = "--";
                                if (part.PourTime != null)
                                {
                                    str = part.PourTime.Value.ToString("yyyy年M月\nd日");
                                    if (part.Days >= 0)
                                    {
                                        str += "(" + part.Days + ")";
                                    }
                                }
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_1, topOffset, x1_1 - x0_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x1_1, topOffset, x2_1 - x1_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = part.GetResultString(1);
                                // A part with fewer than 10 test areas always shows "/" in the
                                // first two result columns. Its minimum and estimate columns still
                                // print, and batch rows have no such rule.
                                if (str == "--" || part.AreaCount < 10) str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x2_1, topOffset, x3_1 - x2_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = part.GetResultString(3);                    
                                // The same area-count rule as the column before: under 10 areas,
                                // or no result, shows "/".
                                if (str == "--" || part.AreaCount < 10) str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x3_1, topOffset, x4 - x3_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                // Minimum and estimate show "/" only when the result string is
                                // "--", whatever the area count.
                                str = part.GetResultString(2);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x4, topOffset, right - x4, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = part.GetResultString(0);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);
                                topOffset += 2 * lineheight;
                            }
                            //////////////////////////////////////////////////////////////////////////
                            nPartOffset++;
                        }
                    }
                    else
                    {
                        // In the other order parts come first and batches follow, at index
                        // nPartOffset - PartCount. Each kind of row draws its cells exactly as in
                        // the batch-first branch, including the under-10-area rule for parts only.
                        while (ipart++ < nPartMax)
                        {
                            // While the running index is below PartCount, the row is a part row
                            // taken directly at that index.
                            if (nPartOffset < report.PartCount)
                            {
                                CPartData part = report.GetPart(nPartOffset);
                                rectangle = new Rectangle(leftOffset, topOffset, x1_2 - leftOffset, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, String.Format("{0}-{1:D2}",
                                                        report.GetString(0), nPartOffset + 1), ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x1_2, topOffset, x0_3 - x1_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, part.PartName, ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x0_3, topOffset, x0_2 - x0_3, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                if (part.DesignClass == DesignClass.none)
                                    DrawText(g, rectangle, fontMain, bsh, "--", ReportPrintFormat.Alignment.Center);
                                else
                                    DrawText(g, rectangle, fontMain, bsh, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_2, topOffset, x0_1 - x0_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = "--";
                                if (part.PourTime != null)
                                {
                                    str = part.PourTime.Value.ToString("yyyy年M月\nd日");
                                    if (part.Days >= 0)
                                    {
                                        str += "(" + part.Days + ")";
                                    }
                                }
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_1, topOffset, x1_1 - x0_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x1_1, topOffset, x2_1 - x1_1, 2 * lineheight);

                                g.DrawRectangle(pen, rectangle);
                                str = part.GetResultString(1);                                    
                                // The part rule again: fewer than 10 areas blanks the first two
                                // result columns with "/".
                                if (str == "--" || part.AreaCount<10) str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x2_1, topOffset, x3_1 - x2_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = part.GetResultString(3);                                   
                                if (str == "--"||part.AreaCount<10) str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x3_1, topOffset, x4 - x3_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = part.GetResultString(2);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x4, topOffset, right - x4, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = part.GetResultString(0);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);
                                topOffset += 2 * lineheight;
                            }
                            else
                            {
                                int i1 = nPartOffset - report.PartCount;
                                // Both lists are used up, so the loop stops and leaves the
                                // remaining rows empty.
                                if (i1 >= report.BatchCount)
                                {
                                    break;
                                }
                                // The batch row repeats the batch cell layout from the batch-first
                                // branch, with no area-count rule.
                                CBatch batch = report.GetBatch(i1);
                                rectangle = new Rectangle(leftOffset, topOffset, x1_2 - leftOffset, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, String.Format("{0}-{1:D2}",
                                                        report.GetString(0), nPartOffset + 1), ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x1_2, topOffset, x0_3 - x1_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, batch.Name, ReportPrintFormat.Alignment.Multiline);

                                rectangle = new Rectangle(x0_3, topOffset, x0_2 - x0_3, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                if (batch.BatchDesignClass == DesignClass.none)
                                    DrawText(g, rectangle, fontMain, bsh, "--", ReportPrintFormat.Alignment.Center);
                                else
                                    DrawText(g, rectangle, fontMain, bsh, batch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_2, topOffset, x0_1 - x0_2, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = "--";
                                if (batch.PourTime != null)
                                {
                                    str = batch.PourTime.Value.ToString("yyyy年M月\nd日");
                                    if (batch.Days >= 0)
                                    {
                                        str += "(" + batch.Days + ")";
                                    }
                                }
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x0_1, topOffset, x1_1 - x0_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                DrawText(g, rectangle, fontMain, bsh, batch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x1_1, topOffset, x2_1 - x1_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = batch.GetResultString(1);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x2_1, topOffset, x3_1 - x2_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = batch.GetResultString(3);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x3_1, topOffset, x4 - x3_1, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = batch.GetResultString(2);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);

                                rectangle = new Rectangle(x4, topOffset, right - x4, 2 * lineheight);
                                g.DrawRectangle(pen, rectangle);
                                str = batch.GetResultString(0);
                                if (str == "--") str = "/";
                                DrawText(g, rectangle, fontMain, bsh, str, ReportPrintFormat.Alignment.Center);
                                topOffset += 2 * lineheight;
                            }
                            //////////////////////////////////////////////////////////////////////////
                            nPartOffset++;
                        }
                    }

                    // ipart reaches nPartMax + 1 only when all twelve rows were filled. After a
                    // break it is smaller, and 以下空白 is written in the ID column just under the
                    // last drawn row. A page whose twelfth row holds the last item gets no marker.
                    if (ipart < nPartMax + 1) DrawText(g, new Rectangle(leftOffset, topOffset, x1_2 - leftOffset, lineheight), fontMain, bsh, "以下空白", ReportPrintFormat.Alignment.Center);

                    // Jumps to the fixed footer height and skips any unused rows, so the remarks
                    // row starts right under the frame.
                    topOffset = footMarginTop;
                    //签名
                    //备注部分
                    g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, x1 - leftOffset, 2 * lineheight));
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1 - leftOffset, 2 * lineheight), fontMain, bsh, "备注",
                                            ReportPrintFormat.Alignment.Center);

                    g.DrawRectangle(pen, new Rectangle(x1, topOffset, right - x1, 2 * lineheight));
                    // Remarks come from report.GetString(4); null or empty text falls back to the
                    // fixed sentence, the same default used on the summary page.
                    str = report.GetString(4);
                    if (string.IsNullOrEmpty(str))
                    {
                        str = "未经本中心书面同意不得部分复制检测报告（全部复制除外）。";
                    }
                    DrawText(g, new Rectangle(x1, topOffset, right - x1, 2 * lineheight), fontMain, bsh,
                                            str, ReportPrintFormat.Alignment.Left);


                    topOffset += 2 * lineheight;
                    // Signature labels sit at fixed offsets from the left edge; the label for the
                    // testing unit's seal is measured from the right edge.
                    DrawText(g, new Rectangle(leftOffset, topOffset, 150, lineheight),
                                            fontMain, bsh, "批准：", ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(leftOffset + 180, topOffset, 150, lineheight),
                                            fontMain, bsh, "审核：", ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(leftOffset + 350, topOffset, 150, lineheight),
                                            fontMain, bsh, "试验：", ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(right - 180, topOffset, 150, lineheight),
                                            fontMain, bsh, "试验单位(盖章)：", ReportPrintFormat.Alignment.Left);

                    // Names or signature images start 40 units right of each label's left edge,
                    // inside the 150-wide label space.
                    int px1 = leftOffset + 40;
                    int px2 = leftOffset + 180 + 40;
                    int px3 = leftOffset + 350 + 40;
                    // Setting 3 prints names as text and, failing that, setting 4 prints images
                    // from stored paths. With neither setting, the labels print with nothing
                    // beside them.
                    if (GetSetting(3))   //人员为文本
                    {
                        DrawText(g, new Rectangle(px1, topOffset, 100, lineheight), fontMain, bsh, report.GetTestPerson(3), //审批人
                                                ReportPrintFormat.Alignment.Left);
                        DrawText(g, new Rectangle(px2, topOffset, 100, lineheight), fontMain, bsh, report.GetTestPerson(2),  //审核人
                                                ReportPrintFormat.Alignment.Left);
                        DrawText(g, new Rectangle(px3, topOffset, 100, lineheight), fontMain, bsh, report.GetTestPerson(0),  //试验员
                                                ReportPrintFormat.Alignment.Left);
                    }
                    else if (GetSetting(4))   //人员为图片
                    {
                        // Person indexes 3, 2 and 0 are paired with the 批准, 审核 and 试验 labels
                        // above, in that order.
                        PrintImage(g, px1, topOffset, report.GetPersonPath(3)); //审批人
                        PrintImage(g, px2, topOffset, report.GetPersonPath(2)); //审核人
                        PrintImage(g, px3, topOffset, report.GetPersonPath(0)); //试验员
                    }
                    topOffset += lineheight;
                    str = "--";
                    // An unset issue date prints as "--".
                    if (report.SignDate != null)                                      //签发日期
                    {
                        str = report.SignDate.Value.ToString("yyyy年M月d日");
                    }
                    // The issue date sits one line below the signatures, in a 100-wide cell
                    // starting 200 units left of the right edge.
                    DrawText(g, new Rectangle(right - 200, topOffset, 100, lineheight), fontMain, bsh,
                                            "签发日期：" + str, ReportPrintFormat.Alignment.Left);

                    // Advances to the next page. Without this the next PrintPage event would draw
                    // the same table page again.
                    PageInReportOffSet++;
                    break;
            }
            fontTitle.Dispose();
            fontMain.Dispose();
            fontCN.Dispose();
            sfmt.Dispose();
            pen.Dispose();
            pen2.Dispose();
            bsh.Dispose();
        }
        //以下为内部函数
        public void PrintReport5_9Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Draws the summary page at offset 2: the header, a block of commissioning, project,
            // sampling and equipment details, the test item, basis, conclusion and remarks, and
            // the signature footer. It repeats the HasMorePages test so it works the same whether
            // Print calls it or not.
            int left = e.MarginBounds.Left - 20;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 20;
            int hei = 33;   //一行的高度
            // The summary page uses 29-unit rows; its frame of 28 lines is 812 units tall.
            int lineheight = 29;   //一行的高度

            int wid = right - left;

            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 18, FontStyle.Bold);
            Font fontMain = new Font("宋体", 12);
            Font fontCN = new Font("宋体", 16, FontStyle.Regular);
            Brush bsh = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsh);
            Pen pen2 = new Pen(bsh, 1.5f);
            StringFormat sfmt = new StringFormat();
            sfmt.Alignment = StringAlignment.Center;
            sfmt.LineAlignment = StringAlignment.Center;
            sfmt.FormatFlags = StringFormatFlags.LineLimit;

            int leftOffset = left;  //用来控制左边界
            int topOffset = top;     //用来控制上边距
            int nTotalPage = PrintTotalPages(report);//
            if (PageInReportOffSet < nTotalPage - 1) e.HasMorePages = true;      //还有剩余的报告没有打印  需要另起一页显示
            Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MELRANO.jpg"));
            g.DrawImage(img, leftOffset, topOffset - 10, 125, 80);
            img.Dispose();
            g.DrawString(BaseUnitTable.Field_Name, fontCN, bsh, new Rectangle(leftOffset, topOffset, wid, hei), sfmt);
            topOffset += hei;
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontTitle, bsh, ReportTitle,
                                    ReportPrintFormat.Alignment.Center);
            topOffset += hei;

            // nTotalPage - 1 - 1 matches the table pages' total, and offset 2 prints as 第1页.
            DrawText(g, new Rectangle(right - 500, topOffset, 500, lineheight), fontMain, bsh,
                                    String.Format("共{0}页 第{1}页           BELVETIA/JG-B01", nTotalPage - 1 - 1, PageInReportOffSet + 1 - 2),//2为前面两个封面页
                                    ReportPrintFormat.Alignment.Right);
            topOffset += lineheight;
            

            // Column edges: a 90-wide label, a 310-wide value, a 90-wide second label, and the
            // rest of the width for the second value.
            int x1_1 = leftOffset + 90;
            int x1_2 = x1_1 + 310;
            int x1_3 = x1_2 + 90;

            // A 28-line frame: 14 lines for the detail block (rows 0 and 2 to 6 one line each,
            // rows 1 and 7 two lines, plus four one-line rows inside row 7) and 14 below it (2 + 2
            // + 6 + 4).
            g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 28 * lineheight));
            // i picks the detail row. At the bottom of the loop topOffset moves down one line,
            // except for row 1, which leaves through continue, and row 7, which moves itself.
            for (int i = 0; i < 8; i++)
            {
                // Rows 1 and 7 are two lines tall and get no one-line band; their upper and lower
                // edges come from the bands of the rows next to them.
                if (i != 1 && i != 7) g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 1 * lineheight));
                if (i == 0)
                {
                    // Both label columns are drawn once, 13 lines tall: rows 0 to 7 take 10 lines
                    // and the first three rows inside row 7 take 3 more. The fourth inner row
                    // draws its own wider label box.
                    g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 13 * lineheight));
                    g.DrawRectangle(pen, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 13 * lineheight));
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "委托单位", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh,prj.GetBasicString(1), ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "报告编号", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, report.ReportName, ReportPrintFormat.Alignment.Center);
                }
                else if (i == 1)
                {
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 2 * lineheight), fontMain, bsh, "工程名称", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 2 * lineheight), fontMain, bsh, prj.PrjName, ReportPrintFormat.Alignment.Multiline);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 2 * lineheight), fontMain, bsh, "检测编号", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 2 * lineheight), fontMain, bsh, report.GetString(0), ReportPrintFormat.Alignment.Center);
                    // continue skips the shared one-line advance, because this row has already
                    // moved two lines.
                    topOffset += 2 * lineheight;
                    continue;
                }
                else if (i == 2)
                {
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "建设单位", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, report.GetString(24), ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "构件名称", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, report.GetString(1), ReportPrintFormat.Alignment.Center);
                }
                else if (i == 3)
                {
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "施工单位", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, prj.GetBasicString(7), ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "委托人", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, prj.GetBasicString(19), ReportPrintFormat.Alignment.Center);
                }
                else if (i == 4)
                {
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "检测类别", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, report.GetString(8), ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "联系电话", ReportPrintFormat.Alignment.Center);
                    // The phone number comes from BaseUnitTable.Field_Phone, not from the project
                    // or report.
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Center);
                }
                else if (i == 5)
                {
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "检测地点", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, report.GetString(9), ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "委托日期", ReportPrintFormat.Alignment.Center);
                    // An unset commission date prints as "--".
                    string str1 = "--";
                    if (prj.ConsignDate != null)
                    {
                        str1 = prj.ConsignDate.Value.ToString("yyyy年M月d日");
                    }
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, str1, ReportPrintFormat.Alignment.Center);
                }
                else if (i == 6)
                {
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "环境条件", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, report.GetString(6), ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "检测日期", ReportPrintFormat.Alignment.Center);
                    // Detection date text from report.GetString(13); null or empty prints "/".
                    string str = report.GetString(13);
                    if (string.IsNullOrEmpty(str))
                    {
                        str = "/";
                    }
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, str, ReportPrintFormat.Alignment.Center);
                }
                else
                {
                    DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 2 * lineheight), fontMain, bsh, "设备型号名\r\n称及编号", ReportPrintFormat.Alignment.Center);
                    // ?? gives the default equipment text only when GetString returns null.
                    // Elsewhere on this page IsNullOrEmpty also replaces empty text.
                    DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 2 * lineheight), fontMain, bsh, report.GetString(15)?? "BY-HT225B/A 数显回弹仪 S142", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 2 * lineheight), fontMain, bsh, "设备状态", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 2 * lineheight), fontMain, bsh, report.GetString(17) ?? "正常", ReportPrintFormat.Alignment.Center);
                    // Moves past the two-line equipment row before the four one-line rows that
                    // belong to it.
                    topOffset += 2 * lineheight;
                    // Four one-line rows, each with its own band, each moving down one line at the
                    // end of the loop.
                    for (int j = 0; j < 4; j++)
                    {
                        g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 1 * lineheight));
                        if (j == 0)
                        {
                            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "见证单位", ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, prj.GetBasicString(5), ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "见证人", ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, prj.GetBasicString(6), ReportPrintFormat.Alignment.Center);
                        }
                        else if (j == 1)
                        {
                            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "抽样基数", ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, report.GetString(28), ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "抽样日期", ReportPrintFormat.Alignment.Center);
                            // The sampling date prints "/" when null or empty, like the detection
                            // date.
                            string str = report.GetString(31);
                            if (string.IsNullOrEmpty(str))
                            {
                                str = "/";
                            }
                            DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, str, ReportPrintFormat.Alignment.Center);
                        }
                        else if (j == 2)
                        {
                            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 1 * lineheight), fontMain, bsh, "抽样数量", ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_1, topOffset, x1_2 - x1_1, 1 * lineheight), fontMain, bsh, report.GetString(29), ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_2, topOffset, x1_3 - x1_2, 1 * lineheight), fontMain, bsh, "抽样人员", ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_3, topOffset, right - x1_3, 1 * lineheight), fontMain, bsh, report.GetString(32), ReportPrintFormat.Alignment.Center);
                        }
                        else if(j==3)
                        {
                            // The label cell is 50 units wider to hold the longer label, and the
                            // value cell starts 50 further right to match. This row lies below the
                            // 13-line label columns drawn for row 0.
                            g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset,x1_1-leftOffset+50, 1 * lineheight));
                            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset+50, 1 * lineheight), fontMain, bsh, "实验室地址、电话", ReportPrintFormat.Alignment.Center);
                            DrawText(g, new Rectangle(x1_1+50, topOffset, right-x1_1-50, 1 * lineheight), fontMain, bsh, "示例市示例区示例路1号 000-00000000", ReportPrintFormat.Alignment.Center);
                        }
                        topOffset += lineheight;
                    }
                }
                // Row 7 has already moved down through its inner loop, so only rows 0 and 2 to 6
                // use this shared advance.
                if (i < 7) topOffset += lineheight;
            }
            // The label column for the lower block, 14 lines tall: test item 2, basis 2,
            // conclusion 6, remarks 4.
            g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 14 * lineheight));
            g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 2 * lineheight));
            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 2 * lineheight), fontMain, bsh, "检测项目", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1_1, topOffset, right - x1_1, 2 * lineheight), fontMain, bsh, "回弹法检测砼抗压强度", ReportPrintFormat.Alignment.Center);
            topOffset += 2 * lineheight;
            g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 2 * lineheight));
            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 2 * lineheight), fontMain, bsh, "检测依据", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1_1, topOffset, right - x1_1, 2 * lineheight), fontMain, bsh, prj.GetSpecName(3), ReportPrintFormat.Alignment.Center);
            topOffset += 2 * lineheight;
            g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 6 * lineheight));
            // Line breaks stack the label one character per line in the narrow label column of the
            // 6-line conclusion row.
            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 6 * lineheight), fontMain, bsh, "检\r\n测\r\n结\r\n论", ReportPrintFormat.Alignment.Center);
            string str2 = "依据标准GB/T50344-2004检测评定，所检测构件强度推定值符合设计要求。";
            // The conclusion is report.GetString(3) when it is not null; only a null value falls
            // back to the fixed sentence.
            DrawText(g, new Rectangle(x1_1, topOffset, right - x1_1, 6 * lineheight), fontMain, bsh, report.GetString(3)?? str2, ReportPrintFormat.Alignment.Center);
            topOffset += 6 * lineheight;
            g.DrawRectangle(pen, new Rectangle(leftOffset, topOffset, wid, 4 * lineheight));
            DrawText(g, new Rectangle(leftOffset, topOffset, x1_1 - leftOffset, 4 * lineheight), fontMain, bsh, "备注", ReportPrintFormat.Alignment.Center);
            // Remarks default applies when null or empty, the same text as on the table pages.
            string str3 = report.GetString(4);
            if (string.IsNullOrEmpty(str3))
            {
                str3 = "未经本中心书面同意不得部分复制检测报告（全部复制除外）。";
            }
            DrawText(g, new Rectangle(x1_1, topOffset, right - x1_1, 4 * lineheight), fontMain, bsh, str3, ReportPrintFormat.Alignment.Center);
            // On this page the signature line follows the remarks directly; table pages place it
            // at a fixed footer height instead.
            topOffset += 4 * lineheight;
           
            DrawText(g, new Rectangle(leftOffset , topOffset, 150, lineheight),
                                    fontMain, bsh, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(leftOffset + 180, topOffset, 150, lineheight),
                                    fontMain, bsh, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(leftOffset + 350, topOffset, 150, lineheight),
                                    fontMain, bsh, "试验：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 180, topOffset, 150, lineheight),
                                    fontMain, bsh, "试验单位(盖章)：", ReportPrintFormat.Alignment.Left);

            int px1 = leftOffset + 40;
            int px2 = leftOffset + 180 + 40;
            int px3 = leftOffset + 350 + 40;
            // Same choice as on the table pages: setting 3 prints names, setting 4 prints images,
            // and with neither only the labels print.
            if (GetSetting(3))   //人员为文本
            {
                DrawText(g, new Rectangle(px1, topOffset, 100, lineheight), fontMain, bsh, report.GetTestPerson(3), //审批人
                                        ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(px2, topOffset, 100, lineheight), fontMain, bsh, report.GetTestPerson(2),  //审核人
                                        ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(px3, topOffset, 100, lineheight), fontMain, bsh, report.GetTestPerson(0),  //试验员
                                        ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))   //人员为图片
            {
                PrintImage(g, px1, topOffset, report.GetPersonPath(3)); //审批人
                PrintImage(g, px2, topOffset, report.GetPersonPath(2)); //审核人
                PrintImage(g, px3, topOffset, report.GetPersonPath(0)); //试验员
            }
            // The issue date goes one line below the signatures, the same as on the table pages.
            topOffset += lineheight;
            string str4 = "--";
            if (report.SignDate != null)                                      //签发日期
            {
                str4 = report.SignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(right - 200, topOffset, 100, lineheight), fontMain, bsh,
                                    "签发日期：" + str4, ReportPrintFormat.Alignment.Left);
            // Advances to offset 3, the first table page.
            PageInReportOffSet++;
            fontTitle.Dispose();
            fontMain.Dispose();
            fontCN.Dispose();
            sfmt.Dispose();
            pen.Dispose();
            pen2.Dispose();
            bsh.Dispose();
        }
        /// <summary>
        /// Draws the cover at offset 0: the logo, the report number at top right, the large title,
        /// four underlined fields, and the unit name with the issue date near the bottom. Fields
        /// that are null or empty print fixed default text.
        /// </summary>
        public void PrintReport5_9Cover1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left - 20;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 20;
            int hei = 33;   //一行的高度
            int lineheight = 29;   //一行的高度

            int wid = right - left;

            Graphics g = e.Graphics;
            // Cover text uses the 黑体 typeface: 34 bold for the title, 18 for values, 18 bold for
            // labels, and 16 underlined for the report number.
            Font fontTitle = new Font("黑体", 34, FontStyle.Bold);
            Font fontMain = new Font("黑体", 18);
            Font fontCN = new Font("黑体", 18, FontStyle.Bold);
            Font font = new Font("黑体", 16, FontStyle.Underline);
            Brush bsh = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsh);
            Pen pen2 = new Pen(bsh, 1.5f);
            StringFormat sfmt = new StringFormat();
            sfmt.Alignment = StringAlignment.Center;
            sfmt.LineAlignment = StringAlignment.Center;
            sfmt.FormatFlags = StringFormatFlags.LineLimit;

            int leftOffset = left;  //用来控制左边界
            int topOffset = top;     //用来控制上边距
            int nTotalPage = PrintTotalPages(report);
            // Same HasMorePages test as the other pages; the cover is never the last page because
            // the total is at least 4.
            if (PageInReportOffSet < nTotalPage - 1) e.HasMorePages = true;      //还有剩余的报告没有打印  需要另起一页显示

            Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MELRANO.jpg"));
            g.DrawImage(img, leftOffset, topOffset - 10, 125, 80);
            img.Dispose();

            topOffset += hei;
            // The label sits in a 120-wide cell ending at right - 180, where the report number
            // cell begins.
            g.DrawString("报告编号", fontCN, bsh, new Rectangle(right - 300, topOffset, 120, hei), sfmt);
            DrawText(g, new Rectangle(right - 180, topOffset, 280, hei), font, bsh, report.ReportName,
                                ReportPrintFormat.Alignment.Left);
            // The title sits three title rows below the report number, and the fields start eight
            // title rows below the title.
            topOffset += 3 * hei;
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontTitle, bsh, "检  测  报  告",
                ReportPrintFormat.Alignment.Center);

            topOffset += 8 * hei;

          
            DrawText(g, new Rectangle(leftOffset + 50, topOffset, 400, lineheight), fontCN, bsh, "检测项目",
                                ReportPrintFormat.Alignment.Left);
            // The value is centred in a 400-wide cell starting at left + 160. The underline drawn
            // next runs from that point to right - 50 along the row's bottom edge.
            DrawText(g, new Rectangle(leftOffset + 160, topOffset, 400, lineheight), fontMain, bsh, "回弹法检测混凝土抗压强度",
                                ReportPrintFormat.Alignment.Center);
            g.DrawLine(pen, new Point(leftOffset + 160, topOffset + lineheight),
                            new Point(right - 50, topOffset + lineheight));
            topOffset += 2 * lineheight;

            DrawText(g, new Rectangle(leftOffset + 50, topOffset, 400, lineheight), fontCN, bsh, "强度等级",
                                ReportPrintFormat.Alignment.Left);
            // Strength class text from report.GetString(26), with a fixed default when null or
            // empty.
            string str1 = report.GetString(26);
            if (string.IsNullOrEmpty(str1)) str1 = "C30、C40";
            DrawText(g, new Rectangle(leftOffset + 160, topOffset, 400, lineheight), fontMain, bsh, str1,
                                ReportPrintFormat.Alignment.Center);
            g.DrawLine(pen, new Point(leftOffset + 160, topOffset + lineheight),
                            new Point(right - 50, topOffset + lineheight));
            topOffset += 2 * lineheight;

            DrawText(g, new Rectangle(leftOffset + 50, topOffset, 400, lineheight), fontCN, bsh, "施工单位",
                                ReportPrintFormat.Alignment.Left);
            // Construction unit comes from prj.GetBasicString(7), the same field printed on the
            // summary page, with a fixed default.
            str1 = prj.GetBasicString(7);
            if (string.IsNullOrEmpty(str1)) str1 = "示例建设集团有限公司";
            DrawText(g, new Rectangle(leftOffset + 160, topOffset, 400, lineheight), fontMain, bsh, str1,
                                ReportPrintFormat.Alignment.Center);
            g.DrawLine(pen, new Point(leftOffset + 160, topOffset + lineheight),
                            new Point(right - 50, topOffset + lineheight));
            topOffset += 2 * lineheight;

            DrawText(g, new Rectangle(leftOffset + 50, topOffset, 400, lineheight), fontCN, bsh, "检测类别",
                                ReportPrintFormat.Alignment.Left);
            // Detection type from report.GetString(8), the same field as on the summary page; it
            // defaults when blank.
            str1 = report.GetString(8);
            if (string.IsNullOrEmpty(str1)) str1 = "委托检测";
            DrawText(g, new Rectangle(leftOffset + 160, topOffset, 400, lineheight), fontMain, bsh, str1,
                                ReportPrintFormat.Alignment.Center);
            g.DrawLine(pen, new Point(leftOffset + 160, topOffset + lineheight),
                            new Point(right - 50, topOffset + lineheight));
            // An 8-line gap separates the fields from the unit name and date at the foot of the
            // cover.
            topOffset += 8 * lineheight;

            DrawText(g, new Rectangle(leftOffset, topOffset, wid, lineheight), fontMain, bsh,
                                "示例单位", ReportPrintFormat.Alignment.Center);
            topOffset += 2 * lineheight;
            // The cover date is the report's issue date, "--" when unset.
            str1 = "--";
            if (report.SignDate != null)
            {
                str1 = report.SignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, lineheight), fontMain, bsh,
                                str1, ReportPrintFormat.Alignment.Center);

            // Advances to offset 1, the notes page.
            PageInReportOffSet++;
            fontTitle.Dispose();
            fontMain.Dispose();
            fontCN.Dispose();
            font.Dispose();
            sfmt.Dispose();
            pen.Dispose();
            pen2.Dispose();
            bsh.Dispose();
        }
        /// <summary>
        /// Draws the fixed notes page at offset 1: a title, seven numbered notes and a contact
        /// block. Apart from the page count used for HasMorePages, nothing from the project or
        /// report is read.
        /// </summary>
        public void PrintReport5_9Cover2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left - 20;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 20;
            int hei = 33;   //一行的高度
            int wid = right - left;

            Graphics g = e.Graphics;
            Font fontTitle = new Font("黑体", 20, FontStyle.Bold);
            Font fontMain = new Font("黑体", 16);
            Font fontCN = new Font("黑体", 16, FontStyle.Bold);
            Brush bsh = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsh);
            Pen pen2 = new Pen(bsh, 1.5f);
            StringFormat sfmt = new StringFormat();
            sfmt.Alignment = StringAlignment.Center;
            sfmt.LineAlignment = StringAlignment.Center;
            sfmt.FormatFlags = StringFormatFlags.LineLimit;

            int leftOffset = left;  //用来控制左边界
            int topOffset = top;     //用来控制上边距

            int nTotalPage = PrintTotalPages(report);
            // The same HasMorePages test as the other pages.
            if (PageInReportOffSet < nTotalPage - 1) e.HasMorePages = true;      //还有剩余的报告没有打印  需要另起一页显示
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontTitle, bsh, "注 意 事 项",
                                ReportPrintFormat.Alignment.Center);
            topOffset += 3 * hei;
            string str = "1、检测报告无检测单位“检测专用章”无效。";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            // Lines are spaced (int)(1.5 * 33) = 49 units apart.
            topOffset += (int)(1.5 * hei);
            str = "2、复制的报告未加盖“检测专用章”或检测单位公章无效。";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "3、报告无主检、审核、批准人签字无效。";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "4、报告涂改无效。";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            // Long notes are split by hand into separate DrawText calls, each one 33-unit line
            // wide as the page, so any change to the wording needs the split redone.
            str = "5、见证取样报告，对见证取样负责；现场抽样检测报告，";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "对抽样批次负责；委托送样检测报告，一般情况下，只对来";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "样负责。";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "6、受检单位若对检测报告有异议，请于收到报告之日起，";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "十五日内向我中心提出查询要求。";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "7、受检单位收到报告后，若无异议，请于十五日内凭委托";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "单领回非破坏性样品，逾期不领，我中心将按有关规定进行";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "处理。";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            // A 4-row gap (132 units) before the contact lines.
            topOffset += 4 * hei;
            str = "地    址：  示例市示例区示例路1号 ";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "电    话：  000-00000000";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);
            str = "邮政编码：  000000 ";
            DrawText(g, new Rectangle(leftOffset, topOffset, wid, hei), fontMain, bsh,
                                str, ReportPrintFormat.Alignment.Left);
            topOffset += (int)(1.5 * hei);

            // Advances to offset 2, the summary page.
            PageInReportOffSet++;
            fontTitle.Dispose();
            fontMain.Dispose();
            fontCN.Dispose();
            sfmt.Dispose();
            pen.Dispose();
            pen2.Dispose();
            bsh.Dispose();
        }

    }
}
