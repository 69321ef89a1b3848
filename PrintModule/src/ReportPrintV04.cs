/*
 * Draws one printed page per call from a CProject and a CReport, with all layout computed from the
 * PrintPageEventArgs margins. The constructor fixes the page capacities (12 table rows on the
 * first page, 18 on later ones), and both PrintTotalPages and Print derive the page count from
 * them. Print reads PageInReportOffSet to know which page it is drawing, sets e.HasMorePages while
 * pages remain, and increments PageInReportOffSet at the end. The next PrintPage call therefore
 * continues where the last one stopped. Settings 0, 1, 3 and 4 from GetSetting switch the row
 * order, the info-block repetition and the signature style.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Holds no per-page data of its own: the running page index PageInReportOffSet is the only
    /// state carried from one Print call to the next, and every other value is rebuilt on each
    /// call.
    /// </summary>
    [Serializable]
    public class ReportPrintV04 : ReportPrintFormat
    {
        /// <summary>
        /// Fixes the page geometry that both PrintTotalPages and Print depend on, so a change to
        /// the row counts here changes pagination, start indexes and the page counter together.
        /// </summary>
        public ReportPrintV04()
        {
            Name = "纵向04—慈溪";
            // Describes the format as portrait printing with no report cover, which matches
            // IsTransversePrint being false and CountOfCover being zero.
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            // The first page loses six table rows to the six-row information block: 6 rows × 28 px
            // = 168 px, the same height as the 18 − 12 = 6 rows gained on later pages.
            CountOfFirstPage = 12;
            CountOfOtherPage = 18;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Counts batches and parts together as table rows. With GetSetting(1) every page holds 12
        /// rows, so 30 rows give (30−1)/12+1 = 3 pages. Otherwise the first page holds 12 and later
        /// pages 18: 30 rows give (30−12−1)/18+1 = 1, plus one for the overflow, so 2 pages. 31
        /// rows give (18)/18+1 = 2, plus one, so 3 pages.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int totalPages = report.PartCount + report.BatchCount;
            int printTotalPages = 0;
            if (GetSetting(1))
            {
                printTotalPages = (totalPages - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Integer division truncates toward zero, so when totalPages is 12 or less the
                // quotient is 0 and the result is 1. For example, 0 rows give (−13)/18 = 0, then
                // 0+1 = 1, and the check below adds nothing, so an empty report still prints one
                // page.
                printTotalPages = (totalPages - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // Adds the first page back only when rows spill past it. With exactly 12 rows,
                // 12−12 is not positive, so the count stays at 1.
                if (totalPages - CountOfFirstPage > 0) printTotalPages++;
            }
            return printTotalPages;
        }

        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //计算打印区域
            int x = e.MarginBounds.Left;
            // All positions are measured from the margin box, so column widths shrink or grow with
            // the paper and margins chosen by the caller.
            int y = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // textHeight spaces the two title lines, while textHeight2 is the height of every
            // table and info row, and all vertical sizes below are multiples of it.
            int textHeight = 30;
            int textHeight2 = 28;
            int w = right - x;
            Rectangle rect;

            Graphics g = e.Graphics;
            Font f2 = new Font("宋体", 16, FontStyle.Bold);
            Font f1 = new Font("宋体", 11);
            Font f3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen4 = new Pen(brush);
            // Only the lab name and the report title use this centered, line-limited format; the
            // rest of the text goes through DrawText with its own alignment values.
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            int ptrX = x;
            int ptrY = y;//表头
            int partNum = 0;
            int batchNum = 0;
            // Repeats the PrintTotalPages formula; both must stay identical or the page counter
            // printed below will disagree with the number of pages actually produced.
            int totalPages = report.PartCount + report.BatchCount;
            int printTotalPages = 0;
            if (GetSetting(1))
            {
                printTotalPages = (totalPages - 1) / CountOfFirstPage + 1;
            }
            else
            {
                printTotalPages = (totalPages - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (totalPages - CountOfFirstPage > 0) printTotalPages++;
            }
            // Pages are zero-based here: with 3 pages, offsets 0 and 1 request another page and
            // offset 2 leaves HasMorePages false, ending the print job.
            if (PageInReportOffSet < printTotalPages - 1) e.HasMorePages = true;

            // The lab name comes from BaseUnitTable rather than the report, so it is the same on
            // every report printed with this format.
            g.DrawString(BaseUnitTable.Field_Name, f3, brush, new Rectangle(ptrX, ptrY, w, textHeight), strFormat);
            ptrY += textHeight;
            g.DrawString(ReportTitle, f2, brush, new Rectangle(ptrX, ptrY, w, textHeight), strFormat);
            // Advancing by two title heights leaves one blank line between the title and the
            // commission-number line.
            ptrY += 2 * textHeight;
            DrawText(g, new Rectangle(ptrX, ptrY, 200, textHeight2), f1, brush,
                string.Format(" 委托编号:{0}", prj.GetBasicString(2)), ReportPrintFormat.Alignment.Left);
            // The counter shows the zero-based PageInReportOffSet as a one-based number, giving
            // "page 1 of 3" on the first call.
            DrawText(g, new Rectangle(right - 300, ptrY, 300, textHeight2), f1, brush,
                string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, printTotalPages), ReportPrintFormat.Alignment.Right);
            ptrY += textHeight2;
            int x0, x1;
            // The information block is drawn on the first page, or on every page when
            // GetSetting(1) is on. This is the same condition that makes every page hold only
            // CountOfFirstPage rows.
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                // Four columns: a 100 px label, a 200 px value, a 100 px label, and a value that
                // takes the rest of the width up to right.
                x0 = ptrX;      //基本信息F1位置
                x1 = x0 + 100;  //基本信息F2位置
                int x2 = x1 + 200;  //基本信息F3位置
                int x3 = x2 + 100;  //基本信息F4位置
                // The two label columns are outlined as tall boxes spanning all six rows, giving
                // their vertical lines in one stroke each.
                g.DrawRectangle(pen4, new Rectangle(x0, ptrY, x1 - x0, 6 * textHeight2));
                g.DrawRectangle(pen4, new Rectangle(x2, ptrY, x3 - x2, 6 * textHeight2));
                g.DrawRectangle(pen4, new Rectangle(x0, ptrY, w, 6 * textHeight2));
                // Outlining rows 1, 3 and 5 at full width also draws the top and bottom edges of
                // rows 0, 2 and 4. Together with the outer box this yields all horizontal lines of
                // the six-row grid.
                for (int i = 0; i < 3; i++)
                {
                    g.DrawRectangle(pen4, new Rectangle(x0, ptrY + (2 * i + 1) * textHeight2, w, textHeight2));
                }
                DrawText(g, new Rectangle(x0, ptrY, x1 - x0, textHeight2), f1, brush, "报告编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, ptrY, x2 - x1, textHeight2), f1, brush, report.ReportName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, ptrY, x3 - x2, textHeight2), f1, brush, "报告日期", ReportPrintFormat.Alignment.Center);

                // "--" is shown when the report has no date; otherwise the date is written with
                // Chinese year, month and day markers and no leading zeros.
                string date = "--";
                if (report.ReportDate.HasValue)
                {
                    date = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(x3, ptrY, right - x3, textHeight2), f1, brush, date, ReportPrintFormat.Alignment.Left);
                ptrY += textHeight2;
                DrawText(g, new Rectangle(x0, ptrY, x1 - x0, textHeight2), f1, brush, "工程名称", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, ptrY, x2 - x1, textHeight2), f1, brush, prj.PrjName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, ptrY, x3 - x2, textHeight2), f1, brush, "检测日期", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, ptrY, right - x3, textHeight2), f1, brush, report.GetString(13), ReportPrintFormat.Alignment.Left);
                ptrY += textHeight2;
                DrawText(g, new Rectangle(x0, ptrY, x1 - x0, textHeight2), f1, brush, "委托单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, ptrY, x2 - x1, textHeight2), f1, brush, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, ptrY, x3 - x2, textHeight2), f1, brush, "建设单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, ptrY, right - x3, textHeight2), f1, brush, report.GetString(24), ReportPrintFormat.Alignment.Left);
                ptrY += textHeight2;
                DrawText(g, new Rectangle(x0, ptrY, x1 - x0, textHeight2), f1, brush, "施工单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, ptrY, x2 - x1, textHeight2), f1, brush, prj.GetBasicString(7), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, ptrY, x3 - x2, textHeight2), f1, brush, "监理单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, ptrY, right - x3, textHeight2), f1, brush, prj.GetBasicString(9), ReportPrintFormat.Alignment.Left);
                ptrY += textHeight2;
                DrawText(g, new Rectangle(x0, ptrY, x1 - x0, textHeight2), f1, brush, "检测原因", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, ptrY, x2 - x1, textHeight2), f1, brush, report.GetString(7), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, ptrY, x3 - x2, textHeight2), f1, brush, "检测依据", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, ptrY, right - x3, textHeight2), f1, brush, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);
                ptrY += textHeight2;
                DrawText(g, new Rectangle(x0, ptrY, x1 - x0, textHeight2), f1, brush, "砼生产单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, ptrY, x2 - x1, textHeight2), f1, brush, report.GetString(12), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, ptrY, x3 - x2, textHeight2), f1, brush, "运输方式", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, ptrY, right - x3, textHeight2), f1, brush, report.GetString(27), ReportPrintFormat.Alignment.Left);
                ptrY += textHeight2;
                // When every page carries the block, each page holds CountOfFirstPage rows, so
                // page offset 2 starts at row 2 × 12 = 24. On the first page without the setting
                // this gives 0.
                partNum = PageInReportOffSet * CountOfFirstPage;
                batchNum = CountOfFirstPage;
            }
            else
            {
                // Later pages skip the 12 first-page rows plus 18 for each page in between, so
                // offset 2 starts at 12 + 1 × 18 = 30 and offset 1 at 12.
                partNum = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                batchNum = CountOfOtherPage;
            }
            // The vertical side label spans the two header rows plus every body row of this page,
            // so its height follows batchNum: 14 rows of 28 px on the first page.
            g.DrawRectangle(pen4, new Rectangle(ptrX, ptrY, 30, (batchNum + 2) * textHeight2));
            DrawText(g, new Rectangle(ptrX, ptrY, 30, (batchNum + 2) * textHeight2), f1, brush, "检\n测\n结\n果", ReportPrintFormat.Alignment.Center);
            // Columns are laid out leftward from the right margin. With right = 800, the four
            // strength columns start at 600, 650, 700 and 750, days at 560, design class at 520,
            // area count at 480, and category at 440. The structure-location column absorbs
            // whatever width remains between x1 and rgx_3.
            int rgx4 = right - 50;
            int rgx3 = rgx4 - 50;
            int rgx2 = rgx3 - 50;
            int rgx1 = rgx2 - 50;
            int rgx0 = rgx1 - 40;
            int rgx_1 = rgx0 - 40;
            int rgx_2 = rgx_1 - 40;
            int rgx_3 = rgx_2 - 40;
            x0 = ptrX + 30;
            x1 = x0 + 40;
            rect = new Rectangle(x0, ptrY, x1 - x0, 2 * textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "序号", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(x1, ptrY, rgx_3 - x1, 2 * textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "结构部位", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx_3, ptrY, rgx_2 - rgx_3, 2 * textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "类别", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx_2, ptrY, rgx_1 - rgx_2, 2 * textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "测区\n 数", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx_1, ptrY, rgx0 - rgx_1, 2 * textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "设计\n等级", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx0, ptrY, rgx1 - rgx0, 2 * textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "龄期\n 天", ReportPrintFormat.Alignment.Center);
            // The strength heading spans all four statistic columns in the upper header row, and
            // the four sub-headings share the lower row beneath it.
            rect = new Rectangle(rgx1, ptrY, right - rgx1, textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx1, ptrY + textHeight2, rgx2 - rgx1, textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "平均值", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx2, ptrY + textHeight2, rgx3 - rgx2, textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "标准差", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx3, ptrY + textHeight2, rgx4 - rgx3, textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "最小值", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(rgx4, ptrY + textHeight2, right - rgx4, textHeight2);
            g.DrawRectangle(pen4, rect);
            DrawText(g, rect, f1, brush, "推定值", ReportPrintFormat.Alignment.Center);
            ptrY += 2 * textHeight2;
            // The whole body area is outlined at full height before any rows are drawn, so the
            // table keeps its size even when fewer rows remain than fit.
            g.DrawRectangle(pen4, new Rectangle(x1, ptrY, right - x1, batchNum * textHeight2));
            // Records where the body ends so the remarks start at the same height whether the page
            // is full or only partly filled.
            int ptrY1 = ptrY + batchNum * textHeight2;
            int ii = 0;
            // With GetSetting(0) batches come first and parts follow; otherwise parts come first.
            // partNum is one running index across both lists, so both pagination formulas treat
            // them as a single sequence.
            if (GetSetting(0))
            {
                // The post-increment matters: a loop that runs all batchNum rows ends with ii at
                // batchNum + 1, while a loop left by break ends with ii no higher than batchNum.
                // The check after the loops relies on this.
                while (ii++ < batchNum)
                {
                    // Indexes below BatchCount are batches. The row number printed next is this
                    // combined zero-based index plus one, so the first row shows 1.
                    if (partNum < report.BatchCount)
                    {
                        CBatch part = report.GetBatch(partNum);
                        rect = new Rectangle(x0, ptrY, x1 - x0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, (partNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x1, ptrY, rgx_3 - x1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.Name, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_3, ptrY, rgx_2 - rgx_3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        // The category column holds a fixed word marking the row as a batch, while
                        // part rows below write the word for a member.
                        DrawText(g, rect, f1, brush, "批量", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_2, ptrY, rgx_1 - rgx_2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_1, ptrY, rgx0 - rgx_1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        // DesignClass.None is printed as "--"; any other value is written with the
                        // enum's ToString, which gives its member name.
                        if (part.BatchDesignClass == DesignClass.None)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx0, ptrY, rgx1 - rgx0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        // A negative age in days is treated as unknown and shown as "--"; zero is
                        // printed as 0.
                        if (part.Days < 0)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        // Result indexes 1, 3, 2 and 0 fill the average, standard deviation,
                        // minimum and estimated-value columns in that order; the part rows use the
                        // same mapping.
                        rect = new Rectangle(rgx1, ptrY, rgx2 - rgx1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx2, ptrY, rgx3 - rgx2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx3, ptrY, rgx4 - rgx3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx4, ptrY, right - rgx4, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        ptrY += textHeight2;
                    }
                    else
                    {
                        // Past the batches, the combined index is shifted into the parts list. For
                        // example, with 3 batches, combined row 12 becomes part 9.
                        int num = partNum - report.BatchCount;
                        // Running past the last part ends the page early, which leaves ii at or
                        // below batchNum so the end marker is drawn.
                        if (num >= report.PartCount) break;
                        CPartData part = report.GetPart(num);
                        rect = new Rectangle(x0, ptrY, x1 - x0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, (partNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x1, ptrY, rgx_3 - x1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.PartName, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_3, ptrY, rgx_2 - rgx_3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, "构件", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_2, ptrY, rgx_1 - rgx_2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_1, ptrY, rgx0 - rgx_1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        if (part.DesignClass == DesignClass.None)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx0, ptrY, rgx1 - rgx0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        if (part.Days < 0)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx1, ptrY, rgx2 - rgx1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx2, ptrY, rgx3 - rgx2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx3, ptrY, rgx4 - rgx3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx4, ptrY, right - rgx4, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        ptrY += textHeight2;
                    }
                    partNum++;
                }
            }
            else
            {
                // Mirror of the branch above with the roles swapped: parts occupy indexes 0 to
                // PartCount−1 and batches follow.
                while (ii++ < batchNum)
                {
                    if (partNum < report.PartCount)
                    {
                        CPartData part = report.GetPart(partNum);
                        rect = new Rectangle(x0, ptrY, x1 - x0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, (partNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x1, ptrY, rgx_3 - x1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.PartName, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_3, ptrY, rgx_2 - rgx_3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, "构件", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_2, ptrY, rgx_1 - rgx_2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_1, ptrY, rgx0 - rgx_1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        if (part.DesignClass == DesignClass.None)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx0, ptrY, rgx1 - rgx0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        if (part.Days < 0)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx1, ptrY, rgx2 - rgx1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx2, ptrY, rgx3 - rgx2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx3, ptrY, rgx4 - rgx3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx4, ptrY, right - rgx4, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        ptrY += textHeight2;
                    }
                    else
                    {
                        // With 20 parts, combined row 25 maps to batch 5; an index past the last
                        // batch stops the loop.
                        int num = partNum - report.PartCount;
                        if (num >= report.BatchCount) break;
                        CBatch part = report.GetBatch(num);
                        rect = new Rectangle(x0, ptrY, x1 - x0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, (partNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x1, ptrY, rgx_3 - x1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.Name, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_3, ptrY, rgx_2 - rgx_3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, "批量", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_2, ptrY, rgx_1 - rgx_2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx_1, ptrY, rgx0 - rgx_1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        if (part.BatchDesignClass == DesignClass.None)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx0, ptrY, rgx1 - rgx0, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        if (part.Days < 0)
                            DrawText(g, rect, f1, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, f1, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx1, ptrY, rgx2 - rgx1, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx2, ptrY, rgx3 - rgx2, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx3, ptrY, rgx4 - rgx3, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(rgx4, ptrY, right - rgx4, textHeight2);
                        g.DrawRectangle(pen4, rect);
                        DrawText(g, rect, f1, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        ptrY += textHeight2;
                    }
                    partNum++;
                }
            }
            // True only when the loop broke because the rows ran out. For example, with 12 slots
            // and 5 rows, the break leaves ii at 6, below 13, so the "nothing below" line goes
            // into the first empty row. A page filled exactly to its last slot gets no marker.
            if (ii < batchNum + 1)
                DrawText(g, new Rectangle(x0, ptrY, rgx_3 - x0, textHeight2), f1, brush,
                    "以下没有检测内容", ReportPrintFormat.Alignment.Center);

            // Jumps past any empty body rows to the end position recorded before the loops.
            ptrY = ptrY1;
            g.DrawRectangle(pen4, new Rectangle(ptrX, ptrY, 30, 3 * textHeight2));
            DrawText(g, new Rectangle(ptrX, ptrY, 30, 3 * textHeight2), f1, brush, "备\n注", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen4, new Rectangle(x0, ptrY, right - x0, 3 * textHeight2));
            // The remarks box is three rows tall and shows the report's remark text centered.
            DrawText(g, new Rectangle(x0, ptrY, right - x0, 3 * textHeight2), f1, brush, report.GetString(4), ReportPrintFormat.Alignment.Center);
            ptrY += 3 * textHeight2;
            g.DrawRectangle(pen4, new Rectangle(ptrX, ptrY, 30, 3 * textHeight2));
            // The statement text is fixed for every report: it is invalid without the testing
            // seal, invalid if altered, and objections must be raised within fifteen days of
            // receipt.
            DrawText(g, new Rectangle(ptrX, ptrY, 30, 3 * textHeight2), f1, brush, "中\n心\n声\n明", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen4, new Rectangle(x0, ptrY, right - x0, 3 * textHeight2));
            DrawText(g, new Rectangle(x0, ptrY, right - x0 + 20, 3 * textHeight2), f1, brush,
                "1、本报告无“检测专用章”无效。\n2、本报告涂改无效。\n3、若对本报告有异议，请在收到报告之日起十五日内向本中心提示，逾期不予受理。",
                ReportPrintFormat.Alignment.Multiline);
            ptrY += 3 * textHeight2;
            // The four labels are seal, approval, review and testing. Their x positions are fixed
            // offsets from the left margin, except the testing label, which is anchored 150 px
            // from the right.
            DrawText(g, new Rectangle(ptrX, ptrY, 100, textHeight2), f1, brush, "检测单位（公章）", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(ptrX + 200, ptrY, 100, textHeight2), f1, brush, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(ptrX + 350, ptrY, 150, textHeight2), f1, brush, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 150, ptrY, 150, textHeight2), f1, brush, "检测：", ReportPrintFormat.Alignment.Left);
            // Names or signature images start 40 px past each label so they sit after the label
            // text on the same row.
            int xa = ptrX + 200 + 40, xb = ptrX + 350 + 40, xc = right - 150 + 40;
            // GetSetting(3) prints person names and takes precedence. Only when it is off does
            // GetSetting(4) print signature images from file paths. With both off, the signature
            // slots stay empty.
            if (GetSetting(3))
            {
                // Index 3 fills approval, 2 review and 0 testing, matching the label order drawn
                // above.
                DrawText(g, new Rectangle(xa, ptrY, 100, textHeight2), f1, brush, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(xb, ptrY, 100, textHeight2), f1, brush, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(xc, ptrY, 100, textHeight2), f1, brush, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, xa, ptrY, report.GetPersonPath(3));
                PrintImage(g, xb, ptrY, report.GetPersonPath(2));
                PrintImage(g, xc, ptrY, report.GetPersonPath(0));
            }
            ptrY += textHeight2;
            // The contact line uses BaseUnitTable address, phone and postcode fields, so it is the
            // same on every report.
            DrawText(g, new Rectangle(ptrX, ptrY, 100, textHeight2), f1, brush, "地址：" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(ptrX + 340, ptrY, 100, textHeight2), f1, brush, " 电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 120, ptrY, 120, textHeight2), f1, brush, "邮编：" + BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);
            // Advancing the page index here is what makes the next PrintPage call draw the
            // following page. It must come after all drawing, because every offset computed above
            // reads the current value.
            PageInReportOffSet++;
            // The fonts, string format, pen and brush are created anew on each call, so they are
            // released once the page is drawn.
            f2.Dispose();
            f1.Dispose();
            f3.Dispose();
            strFormat.Dispose();
            pen4.Dispose();
            brush.Dispose();
        }
    }
}
