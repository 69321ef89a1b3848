/*
 * Lays out each printed page of a portrait rebound-hammer strength report, one page per call, by
 * drawing text, boxes and lines onto the Graphics of a PrintPageEventArgs. Print is the per-page
 * entry point. It counts the combined members and batches and works out the total page count the
 * same way PrintTotalPages does. It then uses the inherited PageInReportOffSet counter to pick the
 * cover, the conditions page, the closing page or a results table page. Every page routine
 * advances that counter by one, so successive calls walk through the report in order, and the
 * counter must start at 0 for a new job.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;
using System.Windows.Forms;
using System.Reflection;

namespace PrintModule
{
    /// <summary>
    /// 回弹报告打印纵向多构件模板1-2
    /// </summary>
    [Serializable()]
    class ReportPrintV12 : ReportPrintFormat
    {
        /// <summary>
        /// Fixes this template's layout constants: 25 result rows per table page, and three pages
        /// besides the tables (cover, conditions page and closing page). Print and PrintTotalPages
        /// add those three to the table page count.
        /// </summary>
        public ReportPrintV12()
        {
            Name = "纵向多页12—丹徒格式";
            Note = "打印方向：纵向打印\r\n报告封面:有\r\n";
            IsTransversePrint = false;
            // Both row counts feed the page-count formulas and the start-index formula in Print.
            // With equal values the first table page starts at item 0, so change them together.
            CountOfFirstPage = 25;
            CountOfOtherPage = 25;
            CountOfCover = 3;
            PageOffSet = 0;
            // Zero-based index of the next page to print within this report. The page routines
            // read it to choose what to draw, and each one increments it exactly once.
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }
        /// <summary>
        /// Returns the same total that Print computes: table pages for all members and batches,
        /// plus CountOfCover. It must stay in step with Print, which uses this total to set
        /// HasMorePages and to find the closing page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            // Members and batches share one numbered list, so both counts feed the table size.
            int count = report.PartCount + report.BatchCount;
            int pags = 0;
            if (GetSetting(1))
            {
                // Ceiling division of count by 25. For example, 30 items give 29/25 + 1 = 2 table
                // pages, and 25 items give 24/25 + 1 = 1.
                pags = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Counts the pages after the first table page, and the next line adds the first
                // page when items overflow it. For example, 30 items give (30 − 26)/25 + 1 = 1,
                // plus 1 because 30 − 25 > 0, so 2 pages. A negative difference is taken as 0, so 10
                // items give 0/25 + 1 = 1 page.
                pags = Math.Max(0, count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    pags++;
            }
            // Adds the three non-table pages. For example, 30 items give 2 + 3 = 5 pages in all
            // with either formula.
            pags = pags + CountOfCover;
            return pags;
        }
        /// <summary>
        /// Draws one page per call, chosen by PageInReportOffSet. Offset 0 is the cover, offset 1
        /// is the conditions page, and the last offset is the closing page. Every offset between
        /// them is a table of 25 rows from the combined member and batch list. Each branch advances
        /// PageInReportOffSet, so the next PrintPage event lands on the following page.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            // lineHeight spaces headings and textHeight is the height of one table row; every
            // vertical position on the page is a multiple of these.
            int lineHeight = 30;
            int textHeight = 28;

            int actualWidth = rightMargin - leftMargin;

            //打印实际数据
            Graphics g = e.Graphics;
            Font font = new Font("宋体", 13, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体", 10);//字体大小另建字体
            Font font3 = new Font("宋体", 12, System.Drawing.FontStyle.Bold);//字体大小另建字体
            Brush blackBrush = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(blackBrush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            //页面中打印的坐标,还可以用于打印其它
            int dx = leftMargin;
            int dy = topMargin;

            //sheet中数据部分开始
            int m = 0;
            int r = 0;
            int count = report.PartCount + report.BatchCount;
            int countOfReport = 0;
            // Same table-page formula as PrintTotalPages, repeated here so this method can locate
            // the closing page.
            if (GetSetting(1))
            {
                countOfReport = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                countOfReport = Math.Max(0, count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    countOfReport++;
            }
            // countOfReport includes the cover, but page labels print countOfReport − 1 as the
            // total. The cover is therefore unnumbered and the conditions page is page 1. With 5
            // pages in all, the labels run from 第1页共4页 on the conditions page to 第4页共4页 on the
            // closing page.
            countOfReport += CountOfCover;
            // Requests another PrintPage event while this is not the last page; on the last offset
            // the flag stays as the event supplied it, which ends the job. Offsets 0 and 1 then go
            // to the cover and conditions routines, and countOfReport − 1 goes to the closing
            // routine. Every other offset falls through to the table code.
            if (PageInReportOffSet < countOfReport - 1)
                e.HasMorePages = true;
            //打印第一页

            if (PageInReportOffSet == 0)
                PrintReportMV1_2Page1(prj, report, e);
            else if (PageInReportOffSet == 1)
                PrintReportMV1_2Page2(prj, report, e);
            else if (PageInReportOffSet == countOfReport - 1)
                PrintReportMV1_2Page3(prj, report, e);
            else
            {
                //第几页
                DrawText(g, new Rectangle(rightMargin - 200, dy, 200, textHeight), font2, blackBrush,
                                string.Format(" 第{0}页共{1}页", PageInReportOffSet, countOfReport - 1),
                                ReportPrintFormat.Alignment.Right);
                dy = dy + 2 * textHeight;
                // Every table page repeats the section 5 heading and a three-row column header
                // before its data rows.
                DrawText(g, new Rectangle(dx + 10, dy, 600, textHeight), font, blackBrush, "5、混凝土强度测试数据",
                                ReportPrintFormat.Alignment.Left);
                dy = dy + 2 * lineHeight;
                //显示sheet表头部分
                m = CountOfFirstPage + (PageInReportOffSet - 3) * CountOfOtherPage;
                // Every table page, the first one included, holds CountOfOtherPage rows.
                r = CountOfOtherPage;

                // Column edges run leftward from the right margin. Five 45-unit columns come first
                // (estimate, two condition values, minimum, standard deviation), then three
                // 40-unit columns (mean, strength class, area count). For example, with a right
                // margin of 800, x1 = 755 and x8 = 455.
                int x1 = rightMargin - 45;
                int x2 = x1 - 45;
                int x3 = x2 - 45;
                int x4 = x3 - 45;
                int x5 = x4 - 45;
                int x6 = x5 - 40;
                int x7 = x6 - 40;
                int x8 = x7 - 40;
                // The serial column is a fixed 40 units from the left margin, so the name column
                // between x9 and x8 takes whatever width the page leaves.
                int x9 = dx + 40;

                // The serial, name and estimate header cells span all three header rows. The
                // middle group uses one row for its shared caption and two rows for each
                // sub-heading.
                Rectangle rect = new Rectangle(dx, dy, x9 - dx, 3 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "序号", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x9, dy, x8 - x9, 3 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "构件名称", ReportPrintFormat.Alignment.Center);
                // This caption cell runs from x8 to x1, across the seven measurement columns below
                // it.
                rect = new Rectangle(x8, dy, x1 - x8, textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "强 度 项 目", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x8, dy + textHeight, x7 - x8, 2 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "测区\n 数", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x7, dy + textHeight, x6 - x7, 2 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "强度\n等级", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x6, dy + textHeight, x5 - x6, 2 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "平均值\n(MPa)", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x5, dy + textHeight, x4 - x5, 2 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "标准差\n(MPa)", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x4, dy + textHeight, x3 - x4, 2 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "最小值\n(MPa)", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x3, dy + textHeight, x2 - x3, 2 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "第一\n条件值", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x2, dy + textHeight, x1 - x2, 2 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "第二\n条件值", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(x1, dy, rightMargin - x1, 3 * textHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, font2, blackBrush, "强度\n推定值", ReportPrintFormat.Alignment.Center);

                // Data rows begin directly below the three header rows.
                dy = dy + 3 * textHeight;
                // Outer frame for a full page of r rows. It is drawn even when fewer rows have
                // data, so every table page has the same height.
                g.DrawRectangle(blackPen, new Rectangle(dx, dy, rightMargin - dx, r * textHeight));

                // i counts rows and is incremented inside the loop test itself; the end-of-data
                // check after the loops depends on that.
                int i = 0;
                // GetSetting(0) lists all batches before members; otherwise members come first.
                // The serial number printed is m + 1, the position in that combined order
                // counted from 1.
                // The closing page lists items in the same order.
                if (GetSetting(0))
                {
                    while (i++ < r)
                    {
                        // While m is within the batch group, it indexes batches directly.
                        if (m < report.BatchCount)
                        {
                            CBatch batch = report.GetBatch(m);

                            rect = new Rectangle(dx, dy, x9 - dx, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            // The serial cell shows m + 1, so numbering starts at 1 and
                            // continues across pages.
                            DrawText(g, rect, font2, blackBrush, string.Format("{0}", m + 1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x9, dy, x8 - x9, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.Name, ReportPrintFormat.Alignment.Center);

                            rect = new Rectangle(x8, dy, x7 - x8, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x7, dy, x6 - x7, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            // DesignClass.C00 prints as a dash instead of its name; the same rule
                            // applies to members.
                            if (batch.BatchDesignClass == DesignClass.C00)
                                DrawText(g, rect, font2, blackBrush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(g, rect, font2, blackBrush, batch.BatchDesignClass.ToString(),
                                    ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x6, dy, x5 - x6, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            // Result strings fill columns by index: 1 under the mean heading, 3
                            // under standard deviation, 2 under minimum and 0 under the strength
                            // estimate.
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x5, dy, x4 - x5, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(3),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x4, dy, x3 - x4, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(2),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x3, dy, x2 - x3, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            // Both condition-value columns print a dash in every row of this
                            // template.
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x2, dy, x1 - x2, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x1, dy, rightMargin - x1, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(0),
                                ReportPrintFormat.Alignment.Center);

                            // Each filled row moves down one row height; the frame drawn earlier
                            // already encloses it.
                            dy = dy + textHeight;
                        }
                        else
                        {
                            // Past the batches, m − BatchCount indexes the members. For example,
                            // with 3 batches, m = 5 is member 2.
                            int pageOfMpart = m - report.BatchCount;
                            // Running past the last member stops the page early and leaves i at or
                            // below r, which triggers the end-of-data note.
                            if (pageOfMpart >= report.PartCount)
                                break;
                            CPartData part = report.GetPart(pageOfMpart);
                            rect = new Rectangle(dx, dy, x9 - dx, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, string.Format("{0}", m + 1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x9, dy, x8 - x9, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.PartName, ReportPrintFormat.Alignment.Center);

                            rect = new Rectangle(x8, dy, x7 - x8, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x7, dy, x6 - x7, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            if (part.DesignClass == DesignClass.C00)
                                DrawText(g, rect, font2, blackBrush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(g, rect, font2, blackBrush, part.DesignClass.ToString(),
                                    ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x6, dy, x5 - x6, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x5, dy, x4 - x5, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(3),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x4, dy, x3 - x4, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(2),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x3, dy, x2 - x3, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x2, dy, x1 - x2, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x1, dy, rightMargin - x1, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(0),
                                ReportPrintFormat.Alignment.Center);

                            dy = dy + textHeight;

                        }
                        // m and i advance together, so row k on the page shows the item at start
                        // index + k.
                        m++;
                    }
                }
                else
                {
                    // Same row layout with members first: m indexes members below PartCount, and
                    // batches by m − PartCount after that.
                    while (i++ < r)
                    {
                        if (m < report.PartCount)
                        {
                            CPartData part = report.GetPart(m);
                            rect = new Rectangle(dx, dy, x9 - dx, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, string.Format("{0}", m + 1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x9, dy, x8 - x9, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.PartName, ReportPrintFormat.Alignment.Center);

                            rect = new Rectangle(x8, dy, x7 - x8, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x7, dy, x6 - x7, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            if (part.DesignClass == DesignClass.C00)
                                DrawText(g, rect, font2, blackBrush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(g, rect, font2, blackBrush, part.DesignClass.ToString(),
                                    ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x6, dy, x5 - x6, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x5, dy, x4 - x5, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(3),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x4, dy, x3 - x4, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(2),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x3, dy, x2 - x3, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x2, dy, x1 - x2, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x1, dy, rightMargin - x1, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, part.GetResultString(0),
                                ReportPrintFormat.Alignment.Center);

                            dy = dy + textHeight;
                        }
                        else
                        {
                            int pageOfBatch = m - report.PartCount;
                            // Stops the page once both groups are used up, leaving i at or below r
                            // as in the other ordering.
                            if (pageOfBatch >= report.BatchCount)
                                break;
                            CBatch batch = report.GetBatch(pageOfBatch);
                            rect = new Rectangle(dx, dy, x9 - dx, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, string.Format("{0}", m + 1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x9, dy, x8 - x9, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.Name, ReportPrintFormat.Alignment.Center);

                            rect = new Rectangle(x8, dy, x7 - x8, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.AreaCount.ToString(), 
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x7, dy, x6 - x7, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            if (batch.BatchDesignClass == DesignClass.C00)
                                DrawText(g, rect, font2, blackBrush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(g, rect, font2, blackBrush, batch.BatchDesignClass.ToString(),
                                    ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x6, dy, x5 - x6, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(1),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x5, dy, x4 - x5, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(3),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x4, dy, x3 - x4, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(2),
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x3, dy, x2 - x3, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x2, dy, x1 - x2, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(x1, dy, rightMargin - x1, textHeight);
                            g.DrawRectangle(blackPen, rect);
                            DrawText(g, rect, font2, blackBrush, batch.GetResultString(0),
                                ReportPrintFormat.Alignment.Center);

                            dy = dy + textHeight;

                        }
                        m++;
                    }
                }
                // After a full page, the last loop test raises i to r + 1, so this fires only when
                // a break ended the rows early. For example, with 10 items the eleventh test sets
                // i = 11, m = 10 finds no item and breaks, and 11 < 26 holds. The note then prints
                // in the name column of the first empty row. With exactly 25 items the final test
                // sets i = 26 and no note prints.
                if (i < r + 1)
                    DrawText(g, new Rectangle(x9, dy, x8 - x9, textHeight), font2, blackBrush, "以下没有检测内容",
                                    ReportPrintFormat.Alignment.Center);

                // Moves on to the next page; the cover, conditions and closing routines do the
                // same inside themselves.
                PageInReportOffSet++;
            }
            //释放对象
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            blackPen.Dispose();
            blackBrush.Dispose();
        }
        /// <summary>
        /// Draws the cover at offset 0. It shows an embedded logo, the report title, the report
        /// number built around ReportID, and four underlined fields from the project and report.
        /// The testing unit's name and telephone from BaseUnitTable sit at the foot. It carries no
        /// page label and advances PageInReportOffSet like the other page routines.
        /// </summary>
        public void PrintReportMV1_2Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            int lineHeight = 30;
            int textHeight = 28;

            int actualWidth = rightMargin - leftMargin;

            //打印实际数据
            Graphics g = e.Graphics;
            // Cover fonts are larger than the table fonts: a 30-point bold title, 18-point body
            // text and a 16-point bold unit name.
            Font font = new Font("宋体", 30, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体", 6 * 3);//字体大小另建字体
            Font font3 = new Font("宋体", 4 * 3);//字体大小另建字体
            Font font4 = new Font("宋体", 16, System.Drawing.FontStyle.Bold);//字体大小另建字体
            Brush blackBrush = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(blackBrush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            //页面中打印的坐标,还可以用于打印其它
            int dx = leftMargin;
            int dy = topMargin;

            int count = report.PartCount + report.BatchCount;
            int countOfReport = 0;
            if (GetSetting(1))
            {
                countOfReport = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                countOfReport = Math.Max(0, count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    countOfReport++;
            }
            countOfReport = countOfReport + CountOfCover;

            dx = leftMargin;
            dy = topMargin;

            // Leaves two line heights above the logo.
            dy = dy + 2 * lineHeight;
            // The logo is read from the manifest resource PrintModule.res.MA.jpg in this assembly
            // and drawn at the left margin, scaled to 125 by 50 units.
            Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MA.jpg"));
            g.DrawImage(img, dx, dy, 125, 50);
            img.Dispose();
            //显示封面标题
            dy = dy + 4 * lineHeight;
            // The title sits four line heights below the logo's top, centred across the margin
            // width.
            DrawText(g, new Rectangle(dx, dy, actualWidth, lineHeight), font, blackBrush, "回  弹  检  验  报  告",
                ReportPrintFormat.Alignment.Center);
            dy = dy + 2 * lineHeight;
            // Report number line: ReportID is placed inside the fixed template string.
            DrawText(g, new Rectangle(dx, dy, actualWidth, lineHeight), font2, blackBrush,
                string.Format("elsavia（{0}）号", report.ReportID),
                ReportPrintFormat.Alignment.Center);
            // Each field row has a label at left margin + 50 and its value at + 160. An underline
            // runs from + 160 to 50 units short of the right margin, one text row below the
            // value's top.
            dy = dy + 5 * lineHeight;
            DrawText(g, new Rectangle(dx + 50, dy, 400, textHeight), font2, blackBrush, "委托编号",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(dx + 160, dy, 400, textHeight), font2, blackBrush,
                prj.GetBasicString(2),
                ReportPrintFormat.Alignment.Left);
            g.DrawLine(blackPen, new Point(dx + 160, dy + textHeight), new Point(rightMargin - 50, dy + textHeight));
            // Field rows are three text rows apart.
            dy = dy + 3 * textHeight;
            DrawText(g, new Rectangle(dx + 50, dy, 400, textHeight), font2, blackBrush, "工程名称",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(dx + 160, dy, 400, textHeight), font2, blackBrush,
                prj.PrjName,
                ReportPrintFormat.Alignment.Left);
            g.DrawLine(blackPen, new Point(dx + 160, dy + textHeight), new Point(rightMargin - 50, dy + textHeight));
            dy = dy + 3 * textHeight;
            DrawText(g, new Rectangle(dx + 50, dy, 400, textHeight), font2, blackBrush, "委托单位",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(dx + 160, dy, 400, textHeight), font2, blackBrush,
                prj.GetBasicString(1),
                ReportPrintFormat.Alignment.Left);
            g.DrawLine(blackPen, new Point(dx + 160, dy + textHeight), new Point(rightMargin - 50, dy + textHeight));
            dy = dy + 3 * textHeight;
            DrawText(g, new Rectangle(dx + 50, dy, 400, textHeight), font2, blackBrush, "检测类别",
                ReportPrintFormat.Alignment.Left);
            // Report string 8 also fills the task source row on the conditions page.
            DrawText(g, new Rectangle(dx + 160, dy, 400, textHeight), font2, blackBrush,
                report.GetString(8),
                ReportPrintFormat.Alignment.Left);
            g.DrawLine(blackPen, new Point(dx + 160, dy + textHeight), new Point(rightMargin - 50, dy + textHeight));
            // A gap of eight text rows separates the fields from the unit block at the foot.
            dy = dy + 8 * textHeight;

            // The unit name and telephone come from static BaseUnitTable fields, not from the
            // project or report.
            DrawText(g, new Rectangle(dx, dy, actualWidth, lineHeight), font4, blackBrush,
                BaseUnitTable.Field_Name,
                ReportPrintFormat.Alignment.Center);
            dy = dy + 2 * textHeight;
            DrawText(g, new Rectangle(dx, dy, actualWidth, lineHeight), font2, blackBrush,
                "电话：" + BaseUnitTable.Field_Phone,
                ReportPrintFormat.Alignment.Center);

            // Cover done; the next call prints the conditions page.
            PageInReportOffSet++;
            //释放对象
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            font4.Dispose();
            format.Dispose();
            blackPen.Dispose();
            blackBrush.Dispose();
        }
        /// <summary>
        /// Draws the conditions page at offset 1 in four sections: a 14-row grid of inspection
        /// details, the specification used, an equipment table with one rebound hammer row, and the
        /// environment text. Values come from CProject basic strings, numbered CReport strings,
        /// BatchCount and the first test person. It prints as page 1 of countOfReport − 1.
        /// </summary>
        public void PrintReportMV1_2Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            int lineHeight = 30;
            int textHeight = 28;

            int actualWidth = rightMargin - leftMargin;

            //打印实际数据
            Graphics g = e.Graphics;
            // Fonts on this page: 10-point for equipment values, 13-point for grid text and
            // 13-point bold for section headings.
            Font font = new Font("宋体", 18, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体", 10);//字体大小另建字体
            Font font3 = new Font("宋体", 13);//字体大小另建字体
            Font font4 = new Font("宋体", 13, System.Drawing.FontStyle.Bold);//字体大小另建字体
            Brush blackBrush = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(blackBrush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            //页面中打印的坐标,还可以用于打印其它
            int dx = leftMargin;
            int dy = topMargin;

            int count = report.PartCount + report.BatchCount;
            int countOfReport = 0;
            if (GetSetting(1))
            {
                countOfReport = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                countOfReport = Math.Max(0, count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    countOfReport++;
            }
            // The total is needed here only for the page label.
            countOfReport = countOfReport + CountOfCover;
            //第几页
            dy = dy + 2 * lineHeight;
            DrawText(g, new Rectangle(rightMargin - 200, dy, 200, textHeight), font2, blackBrush,
                string.Format(" 第{0}页共{1}页", PageInReportOffSet, countOfReport - 1),
                ReportPrintFormat.Alignment.Right);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, 200, textHeight), font4, blackBrush, "1、受检状况",
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            // Grid column edges relative to the left margin: labels from 0 to 100, first values
            // from 100 to 300, second labels from 300 to 400, and second values from 400 to the
            // right margin.
            int x1 = dx;//0
            int x2 = x1 + 100;//100
            int x3 = x2 + 200;//300
            int x4 = x3 + 100;//400
            // Frames the label column down all 14 rows.
            g.DrawRectangle(blackPen, new Rectangle(x1, dy, x2 - x1, 14 * textHeight));
            // Second-label cells exist only on rows 0, 7–8 and 12–13, the rows that hold two
            // label/value pairs. On the other rows one value runs from x2 to the right margin.
            g.DrawRectangle(blackPen, new Rectangle(x3, dy, x4 - x3, textHeight));
            g.DrawRectangle(blackPen, new Rectangle(x3, dy + 7 * textHeight, x4 - x3, 2 * textHeight));
            g.DrawRectangle(blackPen, new Rectangle(x3, dy + 12 * textHeight, x4 - x3, 2 * textHeight));
            g.DrawRectangle(blackPen, new Rectangle(x1, dy, actualWidth, 14 * textHeight));

            // One rectangle per row draws the horizontal rules; 14 rows at textHeight 28 make a
            // 392-unit grid.
            for (int i = 0; i < 14; i++)
            {
                g.DrawRectangle(blackPen, new Rectangle(x1, dy + i * textHeight, actualWidth, textHeight));
            }
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "产品名称",
                ReportPrintFormat.Alignment.Center);
            // The product name is fixed text, not read from the project or report.
            DrawText(g, new Rectangle(x2, dy, x3 - x2, textHeight), font3, blackBrush, 
                "混凝土",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x3, dy, x4 - x3, textHeight), font3, blackBrush, "委托编号",
                ReportPrintFormat.Alignment.Center);
            // Basic string 2 is the value shown as the commission number on the cover.
            DrawText(g, new Rectangle(x4, dy, rightMargin - x4, textHeight), font3, blackBrush,
                prj.GetBasicString(2),
                ReportPrintFormat.Alignment.Left);
            // Each row advances one textHeight so the text stays between the grid lines drawn
            // above.
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "委托单位",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                prj.GetBasicString(1),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "建设单位",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                report.GetString(24),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "工程名称",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                prj.PrjName,
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "工程地址",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                prj.GetBasicString(0),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "砼生产单位", 
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                report.GetString(12),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "任务来源",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                report.GetString(8),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "抽查批量", 
                ReportPrintFormat.Alignment.Center);
            // The sampled quantity prints the batch count as a number.
            DrawText(g, new Rectangle(x2, dy, x3 - x2, textHeight), font3, blackBrush,
                report.BatchCount.ToString(),
                ReportPrintFormat.Alignment.Left);
            // Test person 0 is also the tester signature on the closing page.
            DrawText(g, new Rectangle(x3, dy, x4 - x3, textHeight), font3, blackBrush, "检测人员",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x4, dy, rightMargin - x4, textHeight), font3, blackBrush,
                report.GetTestPerson(0),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "样本数量", 
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, x3 - x2, textHeight), font3, blackBrush,
                report.GetString(28), 
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x3, dy, x4 - x3, textHeight), font3, blackBrush, "检测日期",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x4, dy, rightMargin - x4, textHeight), font3, blackBrush,
                report.GetString(13),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "检测地点",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                report.GetString(9),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "检测单位", 
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                BaseUnitTable.Field_Name,
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "检测原因",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, rightMargin - x2, textHeight), font3, blackBrush,
                report.GetString(7),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "输送方式",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, x3 - x2, textHeight), font3, blackBrush,
                report.GetString(27),
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x3, dy, x4 - x3, textHeight), font3, blackBrush, "浇筑日期", 
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x4, dy, rightMargin - x4, textHeight), font3, blackBrush,
                report.GetString(25),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            DrawText(g, new Rectangle(x1, dy, x2 - x1, textHeight), font3, blackBrush, "评定方式",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x2, dy, x3 - x2, textHeight), font3, blackBrush,
                report.GetString(33),
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x3, dy, x4 - x3, textHeight), font3, blackBrush, "强度等级",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x4, dy, rightMargin - x4, textHeight), font3, blackBrush,
                report.GetString(26),
                ReportPrintFormat.Alignment.Left);
            // Section 2 starts two text rows below the grid's last row top, leaving a one-row gap
            // below the grid.
            dy = dy + 2 * textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, 200, textHeight), font4, blackBrush, "2、检测和判定依据",
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            // Only specification 0 is printed in this section.
            DrawText(g, new Rectangle(dx + 20, dy, 200, textHeight), font3, blackBrush,
                prj.GetSpecName(0),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            // A rule across the margin width closes the section.
            g.DrawLine(blackPen, new Point(dx, dy), new Point(rightMargin, dy));
            dy = dy + textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, 200, textHeight), font4, blackBrush, "3、检测用仪器设备",
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            // Despite the y names these are x positions. Column widths are 40 for serial, 70 for
            // name, 120 for model, 180 for number and 110 for calibration date; validity months
            // take the rest.
            int y1 = dx + 40;
            int y2 = y1 + 70;
            int y3 = y2 + 120;
            int y4 = y3 + 180;
            int y5 = y4 + 110;
            // Vertical borders come from framing every other column through all three rows; the
            // row loop below adds the horizontal rules.
            g.DrawRectangle(blackPen, new Rectangle(dx, dy, y1 - dx, 3 * textHeight));
            g.DrawRectangle(blackPen, new Rectangle(y2, dy, y3 - y2, 3 * textHeight));
            g.DrawRectangle(blackPen, new Rectangle(y4, dy, y5 - y4, 3 * textHeight));
            g.DrawRectangle(blackPen, new Rectangle(dx, dy, actualWidth, 3 * textHeight));

            // Three rows: the header, the rebound hammer, and one blank row.
            for (int i = 0; i < 3; i++)
            {
                g.DrawRectangle(blackPen, new Rectangle(x1, dy + i * textHeight, actualWidth, textHeight));
            }
            DrawText(g, new Rectangle(dx, dy, y1 - dx, textHeight), font3, blackBrush, "序号",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y1, dy, y2 - y1, textHeight), font3, blackBrush, "名称",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y2, dy, y3 - y2, textHeight), font3, blackBrush, "规格型号",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y3, dy, y4 - y3, textHeight), font3, blackBrush, "编号",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y4, dy, y5 - y4, textHeight), font3, blackBrush, "检定日期",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y5, dy, rightMargin - y5, textHeight), font3, blackBrush, "有效期(月)",
                ReportPrintFormat.Alignment.Center);

            // Only one instrument row is filled; its cells read report strings 15, 14, 13 and 19
            // in column order.
            dy = dy + textHeight;
            DrawText(g, new Rectangle(dx, dy, y1 - dx, textHeight), font2, blackBrush, "1",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y1, dy, y2 - y1, textHeight), font2, blackBrush, "回弹仪",
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y2, dy, y3 - y2, textHeight), font2, blackBrush,
                report.GetString(15),
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y3, dy, y4 - y3, textHeight), font2, blackBrush,
                report.GetString(14),
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y4, dy, y5 - y4, textHeight), font2, blackBrush,
                report.GetString(13),
                ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(y5, dy, rightMargin - y5, textHeight), font2, blackBrush,
                report.GetString(19),
                ReportPrintFormat.Alignment.Center);
            // Leaves one row of space below the three-row table before section 4.
            dy = dy + 3 * textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, 200, textHeight), font4, blackBrush, "4、检测环境条件",
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            // The environment conditions are report string 6, drawn on one line under the heading.
            DrawText(g, new Rectangle(dx + 20, dy, 200, textHeight), font3, blackBrush,
                report.GetString(6),
                ReportPrintFormat.Alignment.Left);
            dy = dy + textHeight;
            g.DrawLine(blackPen, new Point(dx, dy), new Point(rightMargin, dy));
            // Conditions page done. The next offset is the first table page, where the start index
            // comes out as 0.
            PageInReportOffSet ++;

            //释放对象
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            font4.Dispose();
            format.Dispose();
            blackPen.Dispose();
            blackBrush.Dispose();
        }
        /// <summary>
        /// Draws the closing page at the last offset: a conclusion box, a notes box, and a
        /// signature box with tester, reviewer and issuer lines plus the report date. When report
        /// string 3 is null, the conclusion is generated from every item's estimate; otherwise that
        /// string is printed as it is.
        /// </summary>
        public void PrintReportMV1_2Page3(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            int lineHeight = 30;
            // Rows on this page are 32 units tall rather than 28, so every box here scales with
            // this value.
            int textHeight = 32;

            int actualWidth = rightMargin - leftMargin;

            //打印实际数据
            Graphics g = e.Graphics;
            Font font = new Font("宋体", 16, System.Drawing.FontStyle.Bold);
            Font font2 = new Font("宋体", 6 * 2);//字体大小另建字体
            Font font3 = new Font("宋体", 12, System.Drawing.FontStyle.Bold);//字体大小另建字体
            Brush blackBrush = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(blackBrush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            //页面中打印的坐标,还可以用于打印其它
            int dx = leftMargin;
            int dy = topMargin;

            int count = report.PartCount + report.BatchCount;
            int countOfReport = 0;
            if (GetSetting(1))
            {
                countOfReport = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                countOfReport = Math.Max(0, count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    countOfReport++;
            }
            countOfReport = countOfReport + CountOfCover;
            //第几页
            DrawText(g, new Rectangle(rightMargin - 200, dy, 200, textHeight), font2, blackBrush,
                string.Format(" 第{0}页共{1}页", PageInReportOffSet, countOfReport - 1),
                ReportPrintFormat.Alignment.Right);
            // The section heading sits one row below the page label.
            dy = dy + textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, actualWidth, textHeight), font, blackBrush, "6.检测结论",
                ReportPrintFormat.Alignment.Left);
            dy = dy + lineHeight;
            // The conclusion box is 10 rows tall, which is 320 units at this row height.
            g.DrawRectangle(blackPen, new Rectangle(dx, dy, actualWidth, 10 * textHeight));
            // Only a null conclusion string switches to the generated text below.
            if (report.GetString(3) == null)
            {
                // The generated text is an opening line, then "name为：estimate" for each item,
                // joined with 、, with each group closed by 。. For example, batches B1 and B2 and
                // member P1, batches first, give B1为：x、B2为：y。P1为：z。 after the opening line.
                string str = "样本经检验，各混凝土强度推定值如下：\n";
                // Same ordering switch as the tables, so the conclusion lists items in table
                // order.
                if (GetSetting(0))
                {
                    for (int ib = 0; ib < report.BatchCount; ib++)
                    {
                        CBatch batch = report.GetBatch(ib);
                        str += batch.Name + "为：" + batch.GetResultString(0);
                        // The last item of a group gets 。 and the others get 、; an empty group
                        // adds nothing.
                        if (ib == report.BatchCount - 1)
                            str += "。";
                        else
                            str += "、";
                    }
                    for (int ip = 0; ip < report.PartCount; ip++)
                    {
                        CPartData part = report.GetPart(ip);
                        str += part.PartName + "为：" + part.GetResultString(0);
                        if (ip == report.PartCount - 1)
                            str += "。";
                        else
                            str += "、";
                    }
                }
                else
                {
                    // Members-first order, with the same separators and group endings as above.
                    for (int ip = 0; ip < report.PartCount; ip++)
                    {
                        CPartData part = report.GetPart(ip);
                        str += part.PartName + "为：" + part.GetResultString(0);
                        if (ip == report.PartCount - 1)
                            str += "。";
                        else
                            str += "、";
                    }
                    for (int ib = 0; ib < report.BatchCount; ib++)
                    {
                        CBatch batch = report.GetBatch(ib);
                        str += batch.Name + "为：" + batch.GetResultString(0);
                        if (ib == report.BatchCount - 1)
                            str += "。";
                        else
                            str += "、";
                    }
                }
                // With no items at all, the box stays empty instead of showing only the opening
                // line.
                if(report.BatchCount + report.PartCount > 0)
                DrawText(g, new Rectangle(dx, dy, actualWidth - 20, 10 * textHeight), font2, blackBrush, str,
                    ReportPrintFormat.Alignment.Multiline);
            }
            else
            {
                // A supplied conclusion is drawn centred in the same box.
                DrawText(g, new Rectangle(dx, dy, actualWidth - 20, 10 * textHeight), font2, blackBrush,
                    report.GetString(3),
                ReportPrintFormat.Alignment.Center);
            }
            // Moves past the box plus half a row: (int)(10.5 × 32) = 336 units.
            dy = dy + (int)(10.5 * textHeight);
            DrawText(g, new Rectangle(dx + 10, dy, actualWidth, textHeight), font, blackBrush, "7.检验说明",
                ReportPrintFormat.Alignment.Left);
            dy = dy + lineHeight;
            // The notes box is 8 rows tall and holds report string 4, centred.
            g.DrawRectangle(blackPen, new Rectangle(dx, dy, actualWidth, 8 * textHeight));
            DrawText(g, new Rectangle(dx, dy, actualWidth, 8 * textHeight), font2, blackBrush,
                report.GetString(4),
                ReportPrintFormat.Alignment.Center);
            // (int)(8.5 × 32) = 272 units, which is the notes box plus a half-row gap.
            dy = dy + (int)(8.5 * textHeight);
            // The signature box is 7 rows tall; the three signature rows sit one, three and five
            // rows into it.
            g.DrawRectangle(blackPen, new Rectangle(dx, dy, actualWidth, 7 * textHeight));
            dy = dy + textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, actualWidth, textHeight), font2, blackBrush, "检测   ",
                ReportPrintFormat.Alignment.Left);
            // Underline from 60 to 190 units past the margin, under where the signer's name or
            // image goes.
            g.DrawLine(blackPen, new Point(dx + 60, dy + textHeight), new Point(dx + 190, dy + textHeight));
            // GetSetting(3) prints the person's name; failing that, GetSetting(4) draws the image
            // at GetPersonPath; with neither, the line stays blank. Person indexes 0, 2 and 4
            // serve the tester, reviewer and issuer rows.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(dx + 60, dy, 100, textHeight), font2, blackBrush,
                    report.GetTestPerson(0),
                    ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // The image starts 10 units above the row so that it sits over the underline.
                PrintImage(g, dx + 60, dy - 10, report.GetPersonPath(0));
            }
            dy = dy + 2 * textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, actualWidth, textHeight), font2, blackBrush, "审核   ", 
                ReportPrintFormat.Alignment.Left);
            g.DrawLine(blackPen, new Point(dx + 60, dy + textHeight), new Point(dx + 190, dy + textHeight));
            // The seal caption shares the reviewer's row, 300 units from the right margin.
            DrawText(g, new Rectangle(rightMargin - 300, dy, 300, textHeight), font2, blackBrush, "检测单位（公 章）", 
                ReportPrintFormat.Alignment.Left);
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(dx + 60, dy, 100, textHeight), font2, blackBrush,
                    report.GetTestPerson(2),
                    ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, dx + 60, dy - 10, report.GetPersonPath(2));
            }
            dy = dy + 2 * textHeight;
            DrawText(g, new Rectangle(dx + 10, dy, actualWidth, textHeight), font2, blackBrush, "签发   ",
                ReportPrintFormat.Alignment.Left);
            g.DrawLine(blackPen, new Point(dx + 60, dy + textHeight), new Point(dx + 190, dy + textHeight));
            g.DrawLine(blackPen, new Point(dx + 60, dy + textHeight), new Point(dx + 190, dy + textHeight));
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(dx + 60, dy, 100, textHeight), font2, blackBrush,
                    report.GetTestPerson(4),
                    ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, dx + 60, dy - 10, report.GetPersonPath(4));
            }
            // A dash is printed when ReportDate is null.
            string strDate = "--";
            if (report.ReportDate != null)
            {
                // ReportDate is nullable, so it is cast before formatting; the month and day print
                // without leading zeros.
                strDate = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
            }
            // The date shares the issuer's row at the right, two rows below the seal caption.
            DrawText(g, new Rectangle(rightMargin - 300, dy, 300, textHeight), font2, blackBrush,
                "报告日期：" + strDate,
                ReportPrintFormat.Alignment.Left);
            // Advances past the last page. Print did not request another page for this offset, so
            // the job ends after this page.
            PageInReportOffSet++;

            //释放对象
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            blackPen.Dispose();
            blackBrush.Dispose();
        }
    }
}
