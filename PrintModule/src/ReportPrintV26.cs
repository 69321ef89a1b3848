/*
 * Draws one page of a portrait report for each PrintPage event. The shared counter
 * PageInReportOffSet picks the page: it starts at zero, and whichever page routine runs advances
 * it by one. Offset 0 is the cover, offset 1 the details and conclusion page, and the last offset
 * the sample and equipment page. Every offset in between is a 14-row table of part and batch
 * results. PrintTotalPages, Print, PrintReportV46Page2 and PrintReportV46PageEnd each repeat the
 * same page-count formula, so the total, the page footers and the HasMorePages decision agree only
 * while those copies stay identical.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout with three fixed non-table pages plus as many table pages as the part and
    /// batch rows need. Print selects each page only from the inherited PageInReportOffSet, so a
    /// print pass draws the cover only if that counter is at zero when the first PrintPage event
    /// arrives.
    /// </summary>
    [Serializable]
    class ReportPrintV26 : ReportPrintFormat
    {
        /// <summary>
        /// Fixes the layout constants that the page-count formula and the row indexing both read.
        /// Changing any of them changes the total, the page footers and which rows land on which
        /// table page together.
        /// </summary>
        public ReportPrintV26()
        {
            Name = "纵向26—江苏南通";
            Note = "打印方向：纵向打印\r\n" +
                "报告封面：有";

            IsTransversePrint = false;
            // Each table row is 2 * 28 = 56 units high, so 14 rows fill a 784-unit table body.
            CountOfFirstPage = 14;
            CountOfOtherPage = 14;
            // Counts the pages that hold no result rows: cover, details page and closing page.
            // With this value the closing page always sits at offset nPages - 1, and table pages
            // begin at offset 2.
            CountOfCover = 3;
            PageOffSet = 0;
            // The dispatch counter for Print; zero means the next event draws the cover.
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";

            // Registers one boolean setting, enabled by default. The print code reads settings
            // only by index (0, 1, 3 and 4), never by this label.
            AddSetting(true, "输出条件值");
        }

        /// <summary>
        /// Returns the same total that Print computes per event: table pages for all parts and
        /// batches, plus CountOfCover. Setting 1 chooses between two formulas, and both round up to
        /// whole pages.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            // Parts and batches form one combined sequence of table rows, so only their sum
            // matters for the page count.
            int nCount = report.PartCount + report.BatchCount;
            int ret = 0;
            //正文首页数据量按 FirstPageCount 条 

            if (GetSetting(1))
            {
                // Ceiling division. For 30 rows, 29 / 14 + 1 = 3 table pages. For zero rows, C#
                // integer division truncates -1 / 14 to 0, so the result is still 1 and an empty
                // report keeps one table page that shows the end-of-data note.
                ret = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                //根据数据总量计算
                ret = Math.Max(0, nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // Counts the first table page apart from the rest. The division covers rows beyond
                // the first 14, and this step adds the first page back when any such rows exist.
                // For 30 rows, (30 - 15) / 14 + 1 = 2, plus 1 gives 3. For 10 rows, (10 - 15) / 14
                // + 1 = 1 with no increment. For 15 rows, 0 / 14 + 1 = 1, plus 1 gives 2. While
                // both capacities are 14, the two branches give equal totals.
                if (nCount - CountOfFirstPage > 0)
                    ret++;
            }

            // Adds the three non-table pages. For 30 rows, 3 + 3 = 6 pages, at offsets 0 to 5.
            ret += CountOfCover;

            return ret;
        }

        /// <summary>
        /// Handles one PrintPage event. It computes the page total, sets HasMorePages, then either
        /// calls a fixed-page routine or draws a result table page itself. Every branch advances
        /// PageInReportOffSet by one, and that increment is what makes the next event draw the next
        /// page.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // All positions are taken from the margin box, so the table widths scale with the
            // paper and margins the caller chose.
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Row unit in the page's drawing units. Header cells and result rows are two units
            // (56) high, which leaves room for the two-line labels split with \n.
            int baseRow = 28;
            int tableWidth = right - left;

            Graphics g = e.Graphics;

            Font font20 = new Font("宋体", 16f, FontStyle.Bold);
            Font font10 = new Font("宋体", 10f);
            Font font12b = new Font("宋体", 12f, FontStyle.Bold);
            Brush black = new SolidBrush(Color.Black);
            Pen pen = new Pen(black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = left;
            int y = top;
            // pageI becomes the zero-based index, in the combined part-and-batch sequence, of the
            // first row on this page. pageJ is how many rows the page may hold.
            int pageI = 0;
            int pageJ = 0;

            int nCount = report.PartCount + report.BatchCount;
            // Must match PrintTotalPages exactly; the footer total and the HasMorePages test below
            // both read this value.
            int nPages = 0;
            // Setting 1 picks the single-division formula; otherwise the first page is counted
            // separately, exactly as in PrintTotalPages.
            if (GetSetting(1))
            {
                //正文首页数据量按 FirstPageCount 条 
                nPages = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                //根据数据总量计算
                nPages = Math.Max(0, nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0)
                    nPages++;
            }

            nPages += CountOfCover;	//添加封面

            // Decided before drawing, from the offset of the page about to print. With 6 pages,
            // offsets 0 to 4 request another event, and offset 5, the closing page, leaves
            // HasMorePages unset so the job ends.
            if (PageInReportOffSet < nPages - 1)
                e.HasMorePages = true;

            // Offset 0 is the cover and offset 1 the details page. The closing page is tested
            // before the fallthrough, so the table branch only sees offsets 2 to nPages - 2.
            if (PageInReportOffSet == 0)
            {
                PrintReportV46Page1(prj, report, e);
            }
            else if (PageInReportOffSet == 1)
            {
                // The details page numbers itself from the counter, so it must run while the
                // counter is 1.
                PrintReportV46Page2(prj, report, e);
            }
            else if (PageInReportOffSet == nPages - 1)
            {

                // Drawn at offset nPages - 1. Its footer shows the last page number because the
                // counter equals the displayed total there.
                PrintReportV46PageEnd(prj, report, e);
            }
            else
            {
                DrawText(g, new Rectangle(x, y, 200, baseRow), font10, black, "报告编号：" + report.ReportName, Alignment.Left);
                // The cover is left out of the numbering: the page number is the raw offset and
                // the total is nPages - 1. With 6 pages, the first table page reads 第2页共5页 and the
                // closing page reads 第5页共5页.
                DrawText(g, new Rectangle(right - 200, y, 200, baseRow), font10, black, string.Format(" 第{0}页共{1}页", PageInReportOffSet, nPages - 1), Alignment.Right);
                g.DrawLine(pen, new Point(x, y + baseRow), new Point(right, y + baseRow));
                y += (int)(1.5 * baseRow);

                DrawText(g, new Rectangle(x, y, 200, baseRow), font20, black, "5、检测数据", Alignment.Left);
                y += (int)(1.5 * baseRow);

                // First row index for this page. Offset 2 gives 14 + (2 - 3) * 14 = 0, offset 3
                // gives 14, and offset 4 gives 28. Offset 2 starts at row 0 as long as
                // CountOfFirstPage equals CountOfOtherPage.
                pageI = CountOfFirstPage + (PageInReportOffSet - 3) * CountOfOtherPage;
                pageJ = CountOfOtherPage;
                // Eight 50-unit columns are laid out leftwards from the right margin, and the
                // structure column takes the width left between left40 and right400. With a margin
                // box from 100 to 750, left40 is 140 and right400 is 350, so the structure name
                // gets 210 units.
                int right50 = right - 50;
                int right100 = right50 - 50;
                int right150 = right100 - 50;
                int right200 = right150 - 50;
                int right250 = right200 - 50;
                int right300 = right250 - 50;
                int right350 = right300 - 50;
                int right400 = right350 - 50;
                int left40 = x + 40;

                // Each header cell is drawn as its own two-row rectangle and then labelled. The \n
                // in a label puts the symbol under the Chinese caption.
                Rectangle rect1 = new Rectangle(x, y, left40 - x, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "序\n号", Alignment.Center);
                rect1 = new Rectangle(left40, y, right400 - left40, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "结构部位", Alignment.Center);
                rect1 = new Rectangle(right400, y, right350 - right400, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "测区", Alignment.Center);
                rect1 = new Rectangle(right350, y, right300 - right350, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "强度\n等级", Alignment.Center);
                rect1 = new Rectangle(right300, y, right250 - right300, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "平均值\nmfuc", Alignment.Center);
                rect1 = new Rectangle(right250, y, right200 - right250, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "均方差\nsfuc", Alignment.Center);
                rect1 = new Rectangle(right200, y, right150 - right200, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "最小值\nfcumin", Alignment.Center);
                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "fcue1", Alignment.Center);
                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "fcue2", Alignment.Center);
                rect1 = new Rectangle(right50, y, right - right50, 2 * baseRow);
                g.DrawRectangle(pen, rect1);
                DrawText(g, rect1, font10, black, "推定值\nfcue", Alignment.Center);

                y += 2 * baseRow;
                // The frame for the full 14-row body is drawn even on a short last page, so every
                // table page keeps the same 784-unit height.
                g.DrawRectangle(pen, new Rectangle(x, y, right - x, 2 * pageJ * baseRow));
                // count is post-incremented in the loop test. A full page therefore leaves it at
                // pageJ + 1, while a page that runs out of data breaks with it at pageJ or less.
                // The end-of-data check after the loops relies on this difference.
                int count = 0;
                // Setting 0 lists all batches first and then the parts; otherwise parts come
                // first. Either way the printed row number is pageI + 1 across the combined
                // sequence, so numbering continues from one page to the next.
                if (GetSetting(0))
                {
                    while (count++ < pageJ)
                    {
                        // Sequence indices below BatchCount are batches. Higher indices map to
                        // parts by subtracting BatchCount: with 3 batches, sequence index 5 is
                        // part 2.
                        if (pageI < report.BatchCount)
                        {
                            CBatch batch = report.GetBatch(pageI);
                            rect1 = new Rectangle(x, y, left40 - x, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, string.Format("{0}", pageI + 1), Alignment.Center);
                            rect1 = new Rectangle(left40, y, right400 - left40, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.Name, Alignment.Center);
                            rect1 = new Rectangle(right400, y, right350 - right400, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.AreaCount.ToString(), Alignment.Center);
                            rect1 = new Rectangle(right350, y, right300 - right350, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            // A WITHOUT design class prints as --; any other value prints its
                            // ToString() text.
                            if (batch.BatchDesignClass == DesignClass.WITHOUT)
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            else
                                DrawText(g, rect1, font10, black, batch.BatchDesignClass.ToString(), Alignment.Center);
                            // Result strings are picked by index for each column: 1 under 平均值
                            // mfuc, 3 under 均方差 sfuc, 2 under 最小值 fcumin, and 0 under 推定值 fcue.
                            // All four row blocks in this method use these indices, so a column
                            // change has to be repeated in each of them.
                            rect1 = new Rectangle(right300, y, right250 - right300, 2 * baseRow); g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(1), Alignment.Center);
                            rect1 = new Rectangle(right250, y, right200 - right250, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(3), Alignment.Center);
                            rect1 = new Rectangle(right200, y, right150 - right200, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(2), Alignment.Center);
                            // Setting 3 decides whether the fcue1 and fcue2 cells show GetFcu1 and
                            // GetFcu2 or a plain --. The same setting also switches the details
                            // page to printed tester names.
                            if (GetSetting(3))
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, batch.GetFcu1(), Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, batch.GetFcu2(), Alignment.Center);
                            }
                            else
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            }
                            rect1 = new Rectangle(right50, y, right - right50, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(0), Alignment.Center);
                            // Each drawn row moves y by one 56-unit row, keeping the next row
                            // inside the body frame drawn above.
                            y += 2 * baseRow;
                        }
                        else if (pageI >= report.BatchCount && (pageI - report.BatchCount) < report.PartCount)
                        {
                            // Parts follow the batches here: with 3 batches, sequence index 3 is
                            // part 0.
                            CPartData part = report.GetPart(pageI - report.BatchCount);

                            rect1 = new Rectangle(x, y, left40 - x, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, string.Format("{0}", pageI + 1), Alignment.Center);
                            rect1 = new Rectangle(left40, y, right400 - left40, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.PartName, Alignment.Center);
                            rect1 = new Rectangle(right400, y, right350 - right400, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.AreaCount.ToString(), Alignment.Center);
                            rect1 = new Rectangle(right350, y, right300 - right350, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            if (part.DesignClass == DesignClass.WITHOUT)
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            else
                                DrawText(g, rect1, font10, black, part.DesignClass.ToString(), Alignment.Center);
                            rect1 = new Rectangle(right300, y, right250 - right300, 2 * baseRow); g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(1), Alignment.Center);
                            rect1 = new Rectangle(right250, y, right200 - right250, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(3), Alignment.Center);
                            rect1 = new Rectangle(right200, y, right150 - right200, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(2), Alignment.Center);
                            if (GetSetting(3))
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, part.GetFcu1(), Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, part.GetFcu2(), Alignment.Center);
                            }
                            else
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            }
                            rect1 = new Rectangle(right50, y, right - right50, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(0), Alignment.Center);
                            y += 2 * baseRow;
                        }
                        else
                        {
                            // Leaving early keeps count at or below pageJ, and that is what
                            // triggers the end-of-data note.
                            break;
                        }
                        // Advanced only after a row is drawn, so pageI always holds the index of
                        // the next row to draw.
                        pageI++;
                    }
                }
                else
                {
                    // Part-first order draws the same cells, with parts taking sequence indices
                    // below PartCount and batches the indices after them.
                    while (count++ < pageJ)
                    {
                        if (pageI < report.PartCount)
                        {
                            // In this order the sequence index is the part index directly.
                            CPartData part = report.GetPart(pageI);
                            rect1 = new Rectangle(x, y, left40 - x, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, string.Format("{0}", pageI + 1), Alignment.Center);
                            rect1 = new Rectangle(left40, y, right400 - left40, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.PartName, Alignment.Center);
                            rect1 = new Rectangle(right400, y, right350 - right400, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.AreaCount.ToString(), Alignment.Center);
                            rect1 = new Rectangle(right350, y, right300 - right350, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            if (part.DesignClass == DesignClass.WITHOUT)
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            else
                                DrawText(g, rect1, font10, black, part.DesignClass.ToString(), Alignment.Center);
                            rect1 = new Rectangle(right300, y, right250 - right300, 2 * baseRow); g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(1), Alignment.Center);
                            rect1 = new Rectangle(right250, y, right200 - right250, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(3), Alignment.Center);
                            rect1 = new Rectangle(right200, y, right150 - right200, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(2), Alignment.Center);
                            if (GetSetting(3))
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, part.GetFcu1(), Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, part.GetFcu2(), Alignment.Center);
                            }
                            else
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            }
                            rect1 = new Rectangle(right50, y, right - right50, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, part.GetResultString(0), Alignment.Center);
                            y += 2 * baseRow;
                        }
                        else if (pageI >= report.PartCount && (pageI - report.PartCount) < report.BatchCount)
                        {
                            // With 4 parts, sequence index 6 is batch 2.
                            CBatch batch = report.GetBatch(pageI - report.PartCount);
                            rect1 = new Rectangle(x, y, left40 - x, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, string.Format("{0}", pageI + 1), Alignment.Center);
                            rect1 = new Rectangle(left40, y, right400 - left40, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.Name, Alignment.Center);
                            rect1 = new Rectangle(right400, y, right350 - right400, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.AreaCount.ToString(), Alignment.Center);
                            rect1 = new Rectangle(right350, y, right300 - right350, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            if (batch.BatchDesignClass == DesignClass.WITHOUT)
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            else
                                DrawText(g, rect1, font10, black, batch.BatchDesignClass.ToString(), Alignment.Center);
                            rect1 = new Rectangle(right300, y, right250 - right300, 2 * baseRow); g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(1), Alignment.Center);
                            rect1 = new Rectangle(right250, y, right200 - right250, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(3), Alignment.Center);
                            rect1 = new Rectangle(right200, y, right150 - right200, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(2), Alignment.Center);
                            if (GetSetting(3))
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, batch.GetFcu1(), Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, batch.GetFcu2(), Alignment.Center);
                            }
                            else
                            {
                                rect1 = new Rectangle(right150, y, right100 - right150, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                                rect1 = new Rectangle(right100, y, right50 - right100, 2 * baseRow);
                                g.DrawRectangle(pen, rect1);
                                DrawText(g, rect1, font10, black, "--", Alignment.Center);
                            }
                            rect1 = new Rectangle(right50, y, right - right50, 2 * baseRow);
                            g.DrawRectangle(pen, rect1);
                            DrawText(g, rect1, font10, black, batch.GetResultString(0), Alignment.Center);
                            y += 2 * baseRow;
                        }
                        else
                        {
                            // As in the batch-first loop, leaving here with count at or below
                            // pageJ marks that data ran out on this page.
                            break;
                        }
                        
                        pageI++;
                    }
                }
                // True only when a loop broke for lack of data, because a full page ends with
                // count at pageJ + 1. The note goes in the 测区 column on the line just below the
                // last drawn row, inside the body frame. When the row count is an exact nonzero
                // multiple of 14, no page shows the note.
                if (count < pageJ + 1)
                    DrawText(g, new Rectangle(right400, y, right350 - right400, baseRow), font10, black, "以下没有检测内容", Alignment.Center);
                // Moves the next event on to the next table page or to the closing page.
                PageInReportOffSet++;
            }

            font20.Dispose();
            font10.Dispose();
            font12b.Dispose();
            sf.Dispose();
            pen.Dispose();
            black.Dispose();
        }

        /// <summary>
        /// Draws the cover. It places two embedded images at the top corners, then the title,
        /// report and task numbers, four underlined fields, and the testing unit's name and contact
        /// lines from BaseUnitTable's static fields. It always advances PageInReportOffSet, so the
        /// next event draws the details page.
        /// </summary>
        public void PrintReportV46Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Uses a 30-unit step for large gaps and a 28-unit step for text lines, both in the
            // page's drawing units.
            int baseRow = 30;
            int baseRow2 = 28;
            int tableWidth = right - left;

            Graphics g = e.Graphics;

            Font font20 = new Font("宋体", 30f, FontStyle.Bold);
            Font font15 = new Font("宋体", 15f);
            Font font12 = new Font("宋体", 15f);
            Font font14 = new Font("宋体", 16f, FontStyle.Bold);
            Brush black = new SolidBrush(Color.Black);
            Pen pen = new Pen(black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = left;
            int y = top;

            #region 1标题
            // The image is loaded by manifest resource name, so the file must stay embedded in
            // this assembly under exactly this name. Both images are scaled into 150 by 80 boxes,
            // one at the left margin and one ending at the right margin.
            Image cma = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.NTCMA.jpg"));
            g.DrawImage(cma, x, y, 150, 80);
            cma.Dispose();

            Image zicai = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.NT资质.jpg"));
            g.DrawImage(zicai, right - 150, y, 150, 80);
            zicai.Dispose();

            // Together with the next step, this puts the title 75 + 150 = 225 units below the top
            // margin, clear of the 80-unit-high images.
            y += (int)(2.5 * baseRow);

            y = y + 5 * baseRow;

            DrawText(g, new Rectangle(x, y, tableWidth, baseRow), font20, black, "检  测  报  告", Alignment.Center);
            y += 2 * baseRow2;
            // Both number lines start 100 units left of the page centre in 400-wide boxes, so
            // their left edges line up.
            DrawText(g, new Rectangle(x + tableWidth / 2 - 100, y, 400, baseRow2), font15, black, "报告编号：" + report.ReportName, Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(x + tableWidth / 2 - 100, y, 400, baseRow2), font15, black, "任务编号：" + report.GetString(33), Alignment.Left);
            y += 5 * baseRow;
            // Labels sit 50 units in and values start 150 units in. Each value gets an underline
            // running to 50 units short of the right margin, and each field takes two 28-unit
            // steps.
            DrawText(g, new Rectangle(x + 50, y, 400, baseRow2), font15, black, "检测项目", Alignment.Left);
            DrawText(g, new Rectangle(x + 150, y, 400, baseRow2), font15, black, "回弹法检测混凝土强度", Alignment.Left);
            g.DrawLine(pen, new Point(x + 150, y + baseRow2), new Point(right - 50, y + baseRow2));
            y += 2 * baseRow2;
            DrawText(g, new Rectangle(x + 50, y, 400, baseRow2), font15, black, "委托单位", Alignment.Left);
            DrawText(g, new Rectangle(x + 150, y, 400, baseRow2), font15, black, prj.GetBasicString(1), Alignment.Left);
            g.DrawLine(pen, new Point(x + 150, y + baseRow2), new Point(right - 50, y + baseRow2));
            y += 2 * baseRow2;
            DrawText(g, new Rectangle(x + 50, y, 400, baseRow2), font15, black, "工程名称", Alignment.Left);
            DrawText(g, new Rectangle(x + 150, y, 400, baseRow2), font15, black, prj.PrjName, Alignment.Left);
            g.DrawLine(pen, new Point(x + 150, y + baseRow2), new Point(right - 50, y + baseRow2));
            y += 2 * baseRow2;
            DrawText(g, new Rectangle(x + 50, y, 400, baseRow2), font15, black, "检测类别", Alignment.Left);
            DrawText(g, new Rectangle(x + 150, y, 400, baseRow2), font15, black, report.GetString(8), Alignment.Left);
            g.DrawLine(pen, new Point(x + 150, y + baseRow2), new Point(right - 50, y + baseRow2));
            y += 5 * baseRow2;
            // The unit name is centred across the full width and underlined. The address, postcode
            // and phone lines below share two rows in fixed-width boxes.
            DrawText(g, new Rectangle(x, y, tableWidth, baseRow), font14, black, BaseUnitTable.Field_Name, Alignment.Center);
            g.DrawLine(pen, new Point(x + 50, y + baseRow2), new Point(right - 50, y + baseRow2));            
            y += baseRow2;
            DrawText(g, new Rectangle(x + 50, y, 300, baseRow), font15, black, "单位地址：" + BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(g, new Rectangle(x + 450, y, 150, baseRow), font15, black, "邮编：" + BaseUnitTable.Field_Zip, Alignment.Left);            
            y += baseRow2;
            DrawText(g, new Rectangle(x + 50, y, 300, baseRow), font15, black, "联系电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
            DrawText(g, new Rectangle(x + 350, y, 150, baseRow), font15, black, "监督电话：" + BaseUnitTable.Field_SuperviseTel, Alignment.Left);            
            #endregion

            PageInReportOffSet++;

            font20.Dispose();
            font15.Dispose();
            font12.Dispose();
            font14.Dispose();
            sf.Dispose();
            pen.Dispose();
            black.Dispose();
        }

        /// <summary>
        /// Draws the first numbered page. A header shows the report number, the 账号 value from
        /// GetString(35) and the page count. Below it come four sections: a 14-row details grid,
        /// the basis line from GetSpecName(0), a six-row conclusion box from GetString(3), and a
        /// signature box. It repeats the page-count formula for its footer and advances
        /// PageInReportOffSet.
        /// </summary>
        public void PrintReportV46Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int baseRow = 30;
            int baseRow2 = 28;
            int tableWidth = right - left;

            Graphics g = e.Graphics;

            Font font20 = new Font("宋体", 16f, FontStyle.Bold);
            Font font10 = new Font("宋体", 10f);
            Font font12b = new Font("宋体", 12f, FontStyle.Bold);
            Brush black = new SolidBrush(Color.Black);
            Pen pen = new Pen(black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = left;
            int y = top;

            // Same count as PrintTotalPages. This page is always numbered 1 of nPages - 1.
            int nCount = report.PartCount + report.BatchCount;
            int nPages = 0;

            if (GetSetting(1))
            {
                //正文首页数据量按 FirstPageCount 条 
                nPages = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                //根据数据总量计算
                nPages = Math.Max(0, nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0)
                    nPages++;
            }

            nPages += CountOfCover;

            DrawText(g, new Rectangle(x, y, 200, baseRow2), font10, black, string.Format(" 报告编号({0})", report.ReportName), Alignment.Left);
            DrawText(g, new Rectangle(x + tableWidth / 2, y, 200, baseRow2), font10, black, " 账号：" + report.GetString(35), Alignment.Left);
            DrawText(g, new Rectangle(right - 200, y, 200, baseRow2), font10, black, string.Format(" 第{0}页共{1}页", PageInReportOffSet, nPages - 1), Alignment.Right);
            g.DrawLine(pen, new Point(x, y + baseRow2), new Point(right, y + baseRow2));
            y += (int)(1.5 * baseRow2);

            DrawText(g, new Rectangle(x + 10, y, tableWidth, baseRow2), font20, black, "1.受检状况", Alignment.Left);
            y += baseRow;

            // Column edges: a 130-unit label column, a 200-unit value column, a 130-unit second
            // label column, and the rest for the second value.
            int leftT = x;
            int rightT1 = leftT + 130;
            int rightT2 = rightT1 + 200;
            int rightT3 = rightT2 + 130;
            // The grid is built from overlapping rectangles rather than single lines. The left one
            // gives the label column edge for all 14 rows. The one from rightT2 to rightT3 gives
            // both middle edges, but only for rows 6 to 12, where each row holds two label-value
            // pairs. The loop adds a full-width box per row for the horizontal lines.
            g.DrawRectangle(pen, new Rectangle(leftT, y, rightT1 - leftT, 14 * baseRow2));
            g.DrawRectangle(pen, new Rectangle(rightT2, y + 6 * baseRow2, rightT3 - rightT2, 7 * baseRow2));
            g.DrawRectangle(pen, new Rectangle(leftT, y, tableWidth, 14 * baseRow2));
            for (int i = 0; i < 14; i++)
            {
                g.DrawRectangle(pen, new Rectangle(leftT, y + i * baseRow2, tableWidth, baseRow2));
            }

            // Text rows are placed one per 28-unit step over the grid. Adding or removing a row
            // means changing the 14-row counts and the rows 6 to 12 box with it.
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "检测项目", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, baseRow2), font10, black, "回弹法检测混凝土强度", Alignment.Left);
            y += baseRow2;

            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "委托单位", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, baseRow2), font10, black, prj.GetBasicString(1), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, baseRow2), font10, black, prj.GetBasicString(7), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "建设单位", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, baseRow2), font10, black, report.GetString(24), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "监理单位", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, baseRow2), font10, black, prj.GetBasicString(9), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "工程名称", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, baseRow2), font10, black, prj.PrjName, Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "检测类别", Alignment.Center);
            // From here to the 见证人 row, each row carries two label-value pairs split at rightT2
            // and rightT3.
            DrawText(g, new Rectangle(rightT1, y, rightT2 - rightT1, baseRow2), font10, black, report.GetString(8), Alignment.Left);
            DrawText(g, new Rectangle(rightT2, y, rightT3 - rightT2, baseRow2), font10, black, "抽样地点", Alignment.Center);
            DrawText(g, new Rectangle(rightT3, y, right - rightT3, baseRow2), font10, black, report.GetString(30), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "样品总数", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, rightT2 - rightT1, baseRow2), font10, black, report.GetString(28), Alignment.Left);
            DrawText(g, new Rectangle(rightT2, y, rightT3 - rightT2, baseRow2), font10, black, "抽样数", Alignment.Center);
            DrawText(g, new Rectangle(rightT3, y, right - rightT3, baseRow2), font10, black, report.GetString(29), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "委托编号", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, rightT2 - rightT1, baseRow2), font10, black, prj.GetBasicString(2), Alignment.Left);
            DrawText(g, new Rectangle(rightT2, y, rightT3 - rightT2, baseRow2), font10, black, "任务编号", Alignment.Center);
            DrawText(g, new Rectangle(rightT3, y, right - rightT3, baseRow2), font10, black, report.GetString(33), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "强度等级", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, rightT2 - rightT1, baseRow2), font10, black, report.GetString(26), Alignment.Left);
            DrawText(g, new Rectangle(rightT2, y, rightT3 - rightT2, baseRow2), font10, black, "结构部位", Alignment.Center);
            DrawText(g, new Rectangle(rightT3, y, right - rightT3, baseRow2), font10, black, report.GetString(0), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "委托日期", Alignment.Center);
            // Shows -- when the project has no consignment date. Otherwise it prints year,
            // unpadded month and unpadded day with Chinese unit characters.
            string entrustDate = "--";
            if (prj.ConsignDate.HasValue)
            {
                entrustDate = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(rightT1, y, rightT2 - rightT1, baseRow2), font10, black, entrustDate, Alignment.Left);
            DrawText(g, new Rectangle(rightT2, y, rightT3 - rightT2, baseRow2), font10, black, "检测日期", Alignment.Center);
            // This GetString(13) text is also printed as the instrument's 检定日期 on the closing
            // page.
            DrawText(g, new Rectangle(rightT3, y, right - rightT3, baseRow2), font10, black, report.GetString(13), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "输送方式", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, rightT2 - rightT1, baseRow2), font10, black, report.GetString(27), Alignment.Left);
            DrawText(g, new Rectangle(rightT2, y, rightT3 - rightT2, baseRow2), font10, black, "评定方式", Alignment.Center);
            DrawText(g, new Rectangle(rightT3, y, right - rightT3, baseRow2), font10, black, report.GetString(34), Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "检测原因", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, rightT2 - rightT1, baseRow2), font10, black, report.GetString(7), Alignment.Left);
            DrawText(g, new Rectangle(rightT2, y, rightT3 - rightT2, baseRow2), font10, black, "见证人", Alignment.Center);
            DrawText(g, new Rectangle(rightT3, y, right - rightT3, baseRow2), font10, black, prj.GetBasicString(6), Alignment.Left);
            y += baseRow2;
            // The 备注 row is back to a single value spanning from rightT1 to the right margin,
            // outside the two-pair box.
            DrawText(g, new Rectangle(leftT, y, rightT1 - leftT, baseRow2), font10, black, "备注", Alignment.Center);
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, baseRow2), font10, black, report.GetString(4), Alignment.Left);
            y += (int)(1.5 * baseRow2);

            DrawText(g, new Rectangle(x + 10, y, tableWidth, baseRow2), font20, black, "2.检测和判定依据", Alignment.Left);
            y += baseRow;
            g.DrawRectangle(pen, new Rectangle(leftT, y, tableWidth, baseRow2));
            // Only spec index 0 is printed, left-aligned in a single 28-unit box.
            DrawText(g, new Rectangle(x, y, tableWidth, baseRow2), font10, black, prj.GetSpecName(0), Alignment.Left);
            y += (int)(1.5 * baseRow2);

            DrawText(g, new Rectangle(x + 10, y, tableWidth, baseRow2), font20, black, "3.检测结论", Alignment.Left);
            y += baseRow;
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, 6 * baseRow2));
            // The conclusion text is centred in a 168-unit box. The following step of 6.5 rows
            // leaves half a row of gap before the next heading.
            DrawText(g, new Rectangle(x, y, tableWidth, 6 * baseRow2), font10, black, report.GetString(3), Alignment.Center);
            y += (int)(6.5 * baseRow2);

            DrawText(g, new Rectangle(x + 10, y, tableWidth, baseRow2), font20, black, "4.签字", Alignment.Left);
            y += baseRow;
            // The signature box is six rows high. Labels go on its rows 0 (检测), 2 (审核) and 4 (签发),
            // with the seal note on row 1. After these steps y sits on the 签发 row, so y - 4 *
            // baseRow2 and y - 2 * baseRow2 below land back on the 检测 and 审核 rows.
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, 6 * baseRow2));
            DrawText(g, new Rectangle(x + 10, y, tableWidth, baseRow2), font10, black, "检测：", Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(right - 300, y, 300, baseRow2), font10, black, "检测单位（公 章）", Alignment.Left);
            y += baseRow2;
            DrawText(g, new Rectangle(x + 10, y, tableWidth, baseRow2), font10, black, "审核：", Alignment.Left);
            y += 2 * baseRow2;
            DrawText(g, new Rectangle(x + 10, y, tableWidth, baseRow2), font10, black, "签发：", Alignment.Left);
            int personOffset = x + 50;
            // With setting 3, names from GetTestPerson(0), (2) and (4) are printed as text.
            // Otherwise, setting 4 draws images from GetPersonPath with the same indices at the
            // same spots. With neither setting, the three lines stay blank.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(personOffset, y - 4 * baseRow2, 100, baseRow2), font10, black, report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(personOffset, y - 2 * baseRow2, 100, baseRow2), font10, black, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(personOffset, y, 100, baseRow2), font10, black, report.GetTestPerson(4), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, personOffset, y - 4 * baseRow2, report.GetPersonPath(0));
                PrintImage(g, personOffset, y - 2 * baseRow2, report.GetPersonPath(2));
                PrintImage(g, personOffset, y, report.GetPersonPath(4));
            }
            // The report date uses the same -- fallback and format as the consignment date. The
            // line drawn after it underlines the date part of the label.
            string reportDate = "--";
            if (report.ReportDate.HasValue)
            {
                reportDate = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(right - 300, y, 300, baseRow2), font10, black, "报告日期：" + reportDate, Alignment.Left);
            g.DrawLine(pen, new Point(right - 230, y + baseRow2), new Point(right - 120, y + baseRow2));

            // Moves the next event to offset 2, the first table page, or to the closing page if
            // that is the only page left.
            PageInReportOffSet++;

            font20.Dispose();
            font10.Dispose();
            font12b.Dispose();
            sf.Dispose();
            pen.Dispose();
            black.Dispose();
        }

        /// <summary>
        /// Draws the closing page: a header with the page count, a 19-row block for sample state,
        /// environment, other notes and report notes, then an 8-row equipment table. Only the first
        /// equipment data row is filled from the report. Print does not set HasMorePages at this
        /// offset; the counter is still advanced.
        /// </summary>
        public void PrintReportV46PageEnd(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int baseRow = 28;
            int tableWidth = right - left;

            Graphics g = e.Graphics;

            Font font20 = new Font("宋体", 16f, FontStyle.Bold);
            Font font10 = new Font("宋体", 10f);
            Font font12b = new Font("宋体", 12f, FontStyle.Bold);
            Brush black = new SolidBrush(Color.Black);
            Pen pen = new Pen(black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = left;
            int y = top;

            int nCount = report.PartCount + report.BatchCount;
            int nPages = 0;

            if (GetSetting(1))
            {
                //正文首页数据量按 FirstPageCount 条 
                nPages = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                //根据数据总量计算
                nPages = Math.Max(0, nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0)
                    nPages++;
            }

            nPages += CountOfCover;

            DrawText(g, new Rectangle(x, y, 200, baseRow), font10, black, "报告编号：" + report.ReportName, Alignment.Left);
            DrawText(g, new Rectangle(right - 200, y, 200, baseRow), font10, black, string.Format(" 第{0}页共{1}页", PageInReportOffSet, nPages - 1), Alignment.Right);
            g.DrawLine(pen, new Point(x, y + baseRow), new Point(right, y + baseRow));
            y += (int)(1.5 * baseRow);


            // The 19-row block is outlined by overlapping rectangles: the label column across all
            // 19 rows, the whole block, a box for rows 0 to 2, and a box for rows 7 to 12. Their
            // edges separate four sections of 3, 4, 6 and 6 rows, and the text steps below must
            // keep those heights.
            int rightT1 = x + 130;
            g.DrawRectangle(pen, new Rectangle(x, y, rightT1 - x, 19 * baseRow));
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, 19 * baseRow));
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, 3 * baseRow));
            g.DrawRectangle(pen, new Rectangle(x, y + 7 * baseRow, tableWidth, 6 * baseRow));

            DrawText(g, new Rectangle(x, y, rightT1 - x, 3 * baseRow), font10, black, "样品特性状态", Alignment.Center);
            // The sample state is always the fixed text 可检.
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, 3 * baseRow), font10, black, "可检", Alignment.Left);
            y += 3 * baseRow;

            DrawText(g, new Rectangle(x, y, rightT1 - x, 4 * baseRow), font10, black, "检测环境", Alignment.Center);
            // The environment value from GetString(6) is vertically centred in a four-row cell, so
            // it may run over several lines.
            DrawText(g, new Rectangle(rightT1, y, right - rightT1, 4 * baseRow), font10, black, report.GetString(6), Alignment.Left);
            y += 4 * baseRow;

            // 其他说明 gets a label but no value text.
            DrawText(g, new Rectangle(x, y, rightT1 - x, 6 * baseRow), font10, black, "其他说明", Alignment.Center);
            y += 6 * baseRow;

            DrawText(g, new Rectangle(x, y, rightT1 - x, 6 * baseRow), font10, black, "报告说明", Alignment.Center);


            // GetString(3), the same text shown as the conclusion on the details page, fills the
            // report notes whenever it is not null. Only a null result switches to the built-in
            // three-point notice, which has its own \n line breaks.
            if (report.GetString(3) != null)
            {
                DrawText(g, new Rectangle(rightT1, y, right - rightT1, 6 * baseRow), font10, black, report.GetString(3), Alignment.Center);
            }
            else
            {
                DrawText(g, new Rectangle(rightT1, y, right - rightT1, 6 * baseRow), font10, black, "1、若对报告有异议，应于收到报告之日起十五日之内，以书面形式向检测单\n位提出，逾期视为对报告无异议。2、这样检测仅对来样样品检测负责。\n3、检测报告及报告复印未加盖本中心检测报告专用章，报告无效。", Alignment.Left);
            }

            // This step reaches the end of the 19-row block, where the one-row equipment heading
            // starts.
            y += 6 * baseRow;
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, baseRow));
            DrawText(g, new Rectangle(x, y, tableWidth, baseRow), font10, black, "检\t测\t设\t备", Alignment.Center);
            y += baseRow;

            // Column widths are 40, 115, 80, 180 and 115 units from the left margin, and the last
            // column takes what remains. As on the details page, the three rectangles supply all
            // inner vertical edges and the loop supplies the horizontal ones.
            int right25 = x + 40;
            int right200 = right25 + 115;
            int right275 = right200 + 80;                
            int right380 = right275 + 180;
            int right420 = right380 + 115;

            g.DrawRectangle(pen, new Rectangle(x, y, right25 - x, 8 * baseRow));
            g.DrawRectangle(pen, new Rectangle(right200, y, right275 - right200, 8 * baseRow));
            g.DrawRectangle(pen, new Rectangle(right380, y, right420 - right380, 8 * baseRow));
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, 8 * baseRow));
            for (int i = 0; i < 8; i++)
            {
                g.DrawRectangle(pen, new Rectangle(x, y + i * baseRow, tableWidth, baseRow));
            }
            DrawText(g, new Rectangle(x, y, right25 - x, baseRow), font10, black, "序号", Alignment.Center);
            DrawText(g, new Rectangle(right25, y, right200 - right25, baseRow), font10, black, "名称", Alignment.Center);
            DrawText(g, new Rectangle(right200, y, right275 - right200, baseRow), font10, black, "规格型号", Alignment.Center);
            DrawText(g, new Rectangle(right275, y, right380 - right275, baseRow), font10, black, "编号", Alignment.Center);
            DrawText(g, new Rectangle(right380, y, right420 - right380, baseRow), font10, black, "检定日期", Alignment.Center);
            DrawText(g, new Rectangle(right420, y, right - right420, baseRow), font10, black, "有效期(月)", Alignment.Center);
            y += baseRow;
            // Only the first data row is filled: a fixed name, the model from GetString(15), the
            // number from GetString(14), and GetString(13) as the 检定日期. The 有效期 cell and the
            // remaining six rows stay empty.
            DrawText(g, new Rectangle(x, y, right25 - x, baseRow), font10, black, "1", Alignment.Center);
            DrawText(g, new Rectangle(right25, y, right200 - right25, baseRow), font10, black, "博远数字回弹仪", Alignment.Center);
            DrawText(g, new Rectangle(right200, y, right275 - right200, baseRow), font10, black, report.GetString(15), Alignment.Center);
            DrawText(g, new Rectangle(right275, y, right380 - right275, baseRow), font10, black, report.GetString(14), Alignment.Center);
            DrawText(g, new Rectangle(right380, y, right420 - right380, baseRow), font10, black, report.GetString(13), Alignment.Center);

            // The counter moves past the last page, so Print dispatches only to pages that exist
            // until the counter is set back to zero.
            PageInReportOffSet++;

            font20.Dispose();
            font10.Dispose();
            font12b.Dispose();
            sf.Dispose();
            pen.Dispose();
            black.Dispose();
        }
    }
}
