/*
 * Draws one printed page per call of a concrete compressive-strength report in portrait layout.
 * Page 0 is a cover drawn by PrintCover, and every later page is a result sheet: a header, an
 * optional project and instrument table, a results grid of batches and parts, a notes box and a
 * signature line. The only state carried between calls is the inherited PageInReportOffSet, which
 * Print reads as the current page index and increments after each page. PrintTotalPages and Print
 * compute the page count with the same formula, so both must change together. GetSetting flags
 * pick the row order, the page layout and the signature style.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

namespace PrintModule
{
    /// <summary>
    /// Portrait report format with a cover page. The constructor sets the fixed rows-per-page
    /// limits that both the page count and the row slicing in Print depend on.
    /// </summary>
    [Serializable]
    public class ReportPrintV05 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the display name, note text, orientation, page-capacity constants and title that
        /// identify and drive this format.
        /// </summary>
        public ReportPrintV05()
        {
            Name = "纵向05—金华";
            Note = "打印方向：纵向打印\r\n"
                        + "报告封面:有\r\n";
            IsTransversePrint = false;

            // The first result page holds 15 rows because the project table takes space above the
            // grid; later pages hold 22. Changing either value changes the page count, the row
            // slicing and the height of the results box.
            CountOfFirstPage = 15;
            CountOfOtherPage = 22;
            CountOfCover = 1;
            PageOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns the full page count including the cover, using the same arithmetic as Print. For
        /// example, 30 rows in sequential mode give 29 / 15 + 1 = 2 result pages plus 1 cover, so 3
        /// pages.
        /// </summary>
        public override int PrintTotalPages(DataModule.CReport report)
        {
            // Batches and parts share one row sequence, so the capacity is measured on their sum.
            int nCount = report.PartCount + report.BatchCount;
            int n = 0;
            if (GetSetting(1))  //顺序排列
            {
                // Sequential mode puts 15 rows on every page. With zero rows, (0 - 1) / 15
                // truncates to 0, so one empty result page is still counted.
                n = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Non-sequential mode gives 15 rows to the first page and 22 to each later page.
                // Integer division truncates toward zero, so 10 rows give (10 - 16) / 22 + 1 = 1
                // page. 16 rows give 0 / 22 + 1 = 1, then the overflow test adds 1, making 2. 38
                // rows give 22 / 22 + 1 = 2, plus 1, making 3.
                n = (nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0)
                    n++;
            }
            // 加上Cover数
            n += CountOfCover;
            // The result includes the cover pages.
            return n;
        }

        /// <summary>
        /// Prints the page whose index is PageInReportOffSet: index 0 is the cover, and index 1 and
        /// up are result sheets. Each result sheet is built top to bottom by advancing rec_top, so
        /// every block's position depends on the heights of the blocks above it.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left; //打印区域的左边界坐标
            int top = e.MarginBounds.Top; //打印区域的上边界坐标
            int right = e.MarginBounds.Right; //打印区域的右边界坐标
            // The title rows use the taller height, and every table row on the sheet uses
            // rowheight_small.
            int rowheight = 30;    //行高
            int rowheight_small = 28; //小行高
            int width = right - left;

            Graphics g = e.Graphics;
            Font f14b = new Font("宋体", 16, FontStyle.Bold);
            Font f11 = new Font("宋体", 11);
            Font f12 = new Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);
            // One centered, line-limited format is used for the two heading strings. All other
            // text goes through DrawText with an explicit alignment.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;       //水平居中
            sf.LineAlignment = StringAlignment.Center;   //垂直居中
            sf.FormatFlags = StringFormatFlags.LineLimit;//自动换行

            int rec_left = left;
            int rec_top = top;
            int begin = 0;
            int deltaC = 0;
            // Same page-count computation as PrintTotalPages, repeated here so that HasMorePages
            // and the page number text agree with it.
            int nCount = report.PartCount + report.BatchCount;
            int pageCount = 0;
            if (GetSetting(1))  //顺序排列
            {
                pageCount = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                pageCount = (nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0)
                    pageCount++;
            }
            // 加上Cover数
            pageCount += CountOfCover;

            // PageInReportOffSet is zero-based, so more pages follow while it is below the last
            // index. For 3 pages, calls with index 0 and 1 request another page, and index 2 does
            // not.
            if (PageInReportOffSet < pageCount - 1)
                e.HasMorePages = true;
            // The cover uses its own layout and fonts. The index must still advance so the next
            // call prints the first result sheet.
            if (PageInReportOffSet == 0)
            {
                PrintCover(prj, report, e);

                PageInReportOffSet++;
            }
            else
            {
                // The unit name sits above the report title on every result sheet.
                g.DrawString(DataModule.BaseUnitTable.Field_Name, f12, b, new Rectangle(rec_left, rec_top, width, rowheight), sf);
                rec_top += rowheight;

                g.DrawString(ReportTitle, f14b, b, new Rectangle(rec_left, rec_top, width, rowheight), sf);
                rec_top += rowheight * 2;

                // The page number adds 1 to the zero-based index and includes the cover in the
                // total. The first result sheet of a 3-page report therefore reads page 2 of 3.
                DrawText(g, new Rectangle(right - 300, rec_top, 300, rowheight_small), f11, b, string.Format(" 第{0}页共{1}页", (PageInReportOffSet + 1), pageCount), ReportPrintFormat.Alignment.Right);
                rec_top += rowheight_small;

                #region 第2页开始打印报告信息
                // The project table appears only on the first result sheet, or on every sheet in
                // sequential mode. Which branch runs also decides where this page's rows start and
                // how many it holds.
                if (PageInReportOffSet == 1 || GetSetting(1))  //第2页或顺序排列则打印报告信息
                {
                    int rec_left1 = rec_left;
                    int rec_left2 = rec_left1 + 100;
                    int rec_left3 = rec_left2 + 200;
                    int rec_left4 = rec_left3 + 100;

                    // The table has four columns starting at offsets 0, 100, 300 and 400 from the
                    // left margin. The first two rectangles outline the label columns and the
                    // third outlines the whole 7-row block.
                    g.DrawRectangle(p, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, 7 * rowheight_small));
                    g.DrawRectangle(p, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, 7 * rowheight_small));
                    g.DrawRectangle(p, new Rectangle(rec_left, rec_top, width, 7 * rowheight_small));
                    // Outlining rows 1, 3 and 5 also draws the top and bottom borders of those
                    // rows. That produces every horizontal divider of the 7-row table without
                    // drawing rows 0, 2, 4 and 6.
                    for (int i = 0; i < 3; i++)
                    {
                        g.DrawRectangle(p, new Rectangle(rec_left1, rec_top + (2 * i + 1) * rowheight_small, width, rowheight_small));
                    }

                    DrawText(g, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, rowheight_small), f11, b, "报告编号", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left2, rec_top, rec_left3 - rec_left2, rowheight_small), f11, b, report.ReportName, ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, rowheight_small), f11, b, "报告日期", ReportPrintFormat.Alignment.Center);
                    string rptDateStr = "--";
                    // A missing report date prints as "--" instead of a formatted date.
                    if (report.ReportDate != null)
                    {
                        rptDateStr = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
                    }
                    DrawText(g, new Rectangle(rec_left4, rec_top, right - rec_left4, rowheight_small), f11, b, rptDateStr, ReportPrintFormat.Alignment.Left);

                    rec_top += rowheight_small;
                    DrawText(g, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, rowheight_small), f11, b, "委托单位", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left2, rec_top, rec_left3 - rec_left2, rowheight_small), f11, b, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, rowheight_small), f11, b, "运输方式", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left4, rec_top, right - rec_left4, rowheight_small), f11, b, report.GetString(27), ReportPrintFormat.Alignment.Left);

                    rec_top += rowheight_small;
                    DrawText(g, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, rowheight_small), f11, b, "工程名称", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left2, rec_top, rec_left3 - rec_left2, rowheight_small), f11, b, prj.PrjName, ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, rowheight_small), f11, b, "设计单位", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left4, rec_top, right - rec_left4, rowheight_small), f11, b, prj.GetBasicString(3), ReportPrintFormat.Alignment.Left);

                    rec_top += rowheight_small;
                    DrawText(g, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, rowheight_small), f11, b, "监理单位", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left2, rec_top, rec_left3 - rec_left2, rowheight_small), f11, b, prj.GetBasicString(9), ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, rowheight_small), f11, b, "监督单位", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left4, rec_top, right - rec_left4, rowheight_small), f11, b, prj.GetBasicString(8), ReportPrintFormat.Alignment.Left);

                    rec_top += rowheight_small;
                    DrawText(g, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, rowheight_small), f11, b, "检测环境", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left2, rec_top, rec_left3 - rec_left2, rowheight_small), f11, b, report.GetString(6), ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, rowheight_small), f11, b, "检测依据", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left4, rec_top, right - rec_left4, rowheight_small), f11, b, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);

                    rec_top += rowheight_small;
                    DrawText(g, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, rowheight_small), f11, b, "检测仪器", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left2, rec_top, rec_left3 - rec_left2, rowheight_small), f11, b, "norberix"+report.GetString(15) + "数字回弹仪", ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, rowheight_small), f11, b, "仪器生产商", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left4, rec_top, right - rec_left4, rowheight_small), f11, b, "舟山市博远科技开发有限公司", ReportPrintFormat.Alignment.Left);

                    rec_top += rowheight_small;
                    DrawText(g, new Rectangle(rec_left1, rec_top, rec_left2 - rec_left1, rowheight_small), f11, b, "回弹仪编号", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left2, rec_top, rec_left3 - rec_left2, rowheight_small), f11, b, report.GetString(14), ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(rec_left3, rec_top, rec_left4 - rec_left3, rowheight_small), f11, b, "检测日期", ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(rec_left4, rec_top, right - rec_left4, rowheight_small), f11, b, report.GetString(13), ReportPrintFormat.Alignment.Left);

                    rec_top += rowheight_small;
                    // In sequential mode every page holds 15 rows, so page index 1 starts at row 0
                    // and index 2 at row 15. In the other mode this branch is reached only for
                    // index 1, so it starts at 0.
                    begin = (PageInReportOffSet - 1) * CountOfFirstPage;
                    deltaC = CountOfFirstPage;
                }
                else
                {
                    // Later pages in non-sequential mode start after the 15 rows of the first
                    // sheet. Page index 2 starts at row 15 and index 3 at row 37, each holding 22
                    // rows.
                    begin = CountOfFirstPage + (PageInReportOffSet - 2) * CountOfOtherPage;
                    deltaC = CountOfOtherPage;
                }
                #endregion

                // The vertical caption spans the two header rows plus deltaC data rows. It
                // therefore always matches the full grid height, even when fewer rows are filled.
                g.DrawRectangle(p, new Rectangle(rec_left, rec_top, 30, (deltaC + 2) * rowheight_small));
                DrawText(g, new Rectangle(rec_left, rec_top, 30, (deltaC + 2) * rowheight_small), f11, b, "检\n测\n结\n果", ReportPrintFormat.Alignment.Center);

                // Column edges are laid out from the right margin leftward. There are four 50-unit
                // strength columns, then four 40-unit columns for category, count, class and age.
                // The name column takes whatever width is left after the 30-unit caption strip.
                int rt1 = right - 50;
                int rt2 = rt1 - 50;
                int rt3 = rt2 - 50;
                int rt4 = rt3 - 50;
                int lt12 = rt4 - 40;
                int lt11 = lt12 - 40;
                int lt10 = lt11 - 40;
                int lt9 = lt10 - 40;

                // rec_left0 is the left edge of the grid, just right of the vertical caption
                // strip.
                int rec_left0 = rec_left + 30;
                Rectangle rect = new Rectangle(rec_left0, rec_top, lt9 - rec_left0, 2 * rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "结构部位", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(lt9, rec_top, lt10 - lt9, 2 * rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "类别", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(lt10, rec_top, lt11 - lt10, 2 * rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "测区\n 数", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(lt11, rec_top, lt12 - lt11, 2 * rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "设计\n等级", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(lt12, rec_top, rt4 - lt12, 2 * rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "龄期\n 天", ReportPrintFormat.Alignment.Center);
                // The strength heading spans the four right-hand columns in the top header row.
                // Its sub-headings fill the second header row beneath it.
                rect = new Rectangle(rt4, rec_top, right - rt4, rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(rt4, rec_top + rowheight_small, rt3 - rt4, rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "平均值", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(rt3, rec_top + rowheight_small, rt2 - rt3, rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "标准差", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(rt2, rec_top + rowheight_small, rt1 - rt2, rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "最小值", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(rt1, rec_top + rowheight_small, right - rt1, rowheight_small);
                g.DrawRectangle(p, rect);
                DrawText(g, rect, f11, b, "推定值", ReportPrintFormat.Alignment.Center);

                // The outer box is drawn at full capacity, deltaC rows, so a partly filled last
                // page keeps the same frame height.
                rec_top += 2 * rowheight_small;
                g.DrawRectangle(p, new Rectangle(rec_left0, rec_top, right - rec_left0, deltaC * rowheight_small));

                // rec_bottom stores the grid's fixed bottom edge. The notes box below is
                // positioned from it rather than from the last row actually printed.
                int rec_bottom = rec_top + deltaC * rowheight_small;
                int i2 = 0;
                // This flag orders batches before parts. Here begin is an index into the combined
                // sequence: values below BatchCount select batches, and later values select parts
                // offset by BatchCount.
                if (GetSetting(0))
                {
                    while (i2++ < deltaC)
                    {
                        // For example, with 3 batches and 5 parts, begin 0 to 2 prints batches 0
                        // to 2, and begin 3 to 7 prints parts 0 to 4.
                        if (begin < report.BatchCount)
                        {
                            DataModule.CBatch dtR = (DataModule.CBatch)report.GetBatch(begin);

                            rect = new Rectangle(rec_left0, rec_top, lt9 - rec_left0, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.Name, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt9, rec_top, lt10 - lt9, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, "批量", ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt10, rec_top, lt11 - lt10, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt11, rec_top, lt12 - lt11, rowheight_small);
                            g.DrawRectangle(p, rect);
                            // A design class equal to 无 prints as "--" instead of the enum name.
                            if (dtR.BatchDesignClass == DataModule.DesignClass.无) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt12, rec_top, rt4 - lt12, rowheight_small);
                            g.DrawRectangle(p, rect);
                            // A negative age in days prints as "--".
                            if (dtR.Days < 0) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.Days.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt4, rec_top, rt3 - rt4, rowheight_small);
                            g.DrawRectangle(p, rect);
                            // Result strings go into the four strength columns in this order:
                            // index 1 under 平均值, 3 under 标准差, 2 under 最小值 and 0 under 推定值.
                            DrawText(g, rect, f11, b, dtR.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt3, rec_top, rt2 - rt3, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt2, rec_top, rt1 - rt2, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt1, rec_top, right - rt1, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(0), ReportPrintFormat.Alignment.Center);

                            rec_top += rowheight_small;
                        }
                        else if (begin - report.BatchCount < report.PartCount)
                        {
                            // The part index is begin with the batch count subtracted, because
                            // parts come after all batches in this order.
                            DataModule.CPartData dtR = (DataModule.CPartData)report.GetPart(begin - report.BatchCount);

                            rect = new Rectangle(rec_left0, rec_top, lt9 - rec_left0, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.PartName, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt9, rec_top, lt10 - lt9, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, "构件", ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt10, rec_top, lt11 - lt10, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt11, rec_top, lt12 - lt11, rowheight_small);
                            g.DrawRectangle(p, rect);
                            if (dtR.DesignClass == DataModule.DesignClass.无) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt12, rec_top, rt4 - lt12, rowheight_small);
                            g.DrawRectangle(p, rect);
                            if (dtR.Days < 0) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.Days.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt4, rec_top, rt3 - rt4, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt3, rec_top, rt2 - rt3, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt2, rec_top, rt1 - rt2, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt1, rec_top, right - rt1, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(0), ReportPrintFormat.Alignment.Center);

                            rec_top += rowheight_small;
                        }
                        else
                        {
                            // Once the combined sequence runs out, the loop stops early and the
                            // remaining row slots stay blank.
                            break;
                        }
                        begin++;
                    }
                }
                else
                {
                    // This is the default order, with parts first and batches after them. It
                    // mirrors the branch above with the two counts swapped.
                    while (i2++ < deltaC)
                    {
                        if (begin < report.PartCount)
                        {
                            DataModule.CPartData dtR = (DataModule.CPartData)report.GetPart(begin);

                            rect = new Rectangle(rec_left0, rec_top, lt9 - rec_left0, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.PartName, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt9, rec_top, lt10 - lt9, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, "构件", ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt10, rec_top, lt11 - lt10, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt11, rec_top, lt12 - lt11, rowheight_small);
                            g.DrawRectangle(p, rect);
                            if (dtR.DesignClass == DataModule.DesignClass.无) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt12, rec_top, rt4 - lt12, rowheight_small);
                            g.DrawRectangle(p, rect);
                            if (dtR.Days < 0) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.Days.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt4, rec_top, rt3 - rt4, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt3, rec_top, rt2 - rt3, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt2, rec_top, rt1 - rt2, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt1, rec_top, right - rt1, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(0), ReportPrintFormat.Alignment.Center);

                            rec_top += rowheight_small;
                        }
                        else if (begin - report.PartCount < report.BatchCount)
                        {
                            // The batch index is begin with the part count subtracted, because
                            // batches follow all parts in this order.
                            DataModule.CBatch dtR = (DataModule.CBatch)report.GetBatch(begin - report.PartCount);

                            rect = new Rectangle(rec_left0, rec_top, lt9 - rec_left0, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.Name, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt9, rec_top, lt10 - lt9, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, "批量", ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt10, rec_top, lt11 - lt10, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt11, rec_top, lt12 - lt11, rowheight_small);
                            g.DrawRectangle(p, rect);
                            if (dtR.BatchDesignClass == DataModule.DesignClass.无) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(lt12, rec_top, rt4 - lt12, rowheight_small);
                            g.DrawRectangle(p, rect);
                            if (dtR.Days < 0) DrawText(g, rect, f11, b, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rect, f11, b, dtR.Days.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt4, rec_top, rt3 - rt4, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt3, rec_top, rt2 - rt3, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt2, rec_top, rt1 - rt2, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(rt1, rec_top, right - rt1, rowheight_small);
                            g.DrawRectangle(p, rect);
                            DrawText(g, rect, f11, b, dtR.GetResultString(0), ReportPrintFormat.Alignment.Center);

                            rec_top += rowheight_small;
                        }
                        else
                        {
                            break;
                        }
                        begin++;
                    }
                }
                // A full page leaves i2 at deltaC + 1, because the failing loop test still
                // increments it. A break leaves i2 at or below deltaC, so the marker text is
                // printed in the first unused row only when the rows ran out.
                if (i2 < deltaC + 1)
                    DrawText(g, new Rectangle(rec_left0, rec_top, lt9 - rec_left0, rowheight_small), f11, b, "以下没有检测内容", ReportPrintFormat.Alignment.Center);

                // Jumping to rec_bottom places the notes box at the same height on every sheet,
                // however many rows were printed.
                rec_top = rec_bottom;
                g.DrawRectangle(p, new Rectangle(rec_left, rec_top, 30, 6 * rowheight_small));
                DrawText(g, new Rectangle(rec_left, rec_top, 30, 6 * rowheight_small), f11, b, "检\n测\n说\n明", ReportPrintFormat.Alignment.Center);

                g.DrawRectangle(p, new Rectangle(rec_left0, rec_top, right - rec_left0, 6 * rowheight_small));
                // The notes text fills the whole 6-row box beside its vertical caption, centered.
                DrawText(g, new Rectangle(rec_left0, rec_top, right - rec_left0, 6 * rowheight_small), f11, b, report.GetString(3), ReportPrintFormat.Alignment.Center);

                rec_top += 6 * rowheight_small;
                DrawText(g, new Rectangle(rec_left, rec_top, 100, rowheight_small), f11, b, "检测单位（公章）", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(rec_left + 150, rec_top, 100, rowheight_small), f11, b, "批准：", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(rec_left + 300, rec_top, 150, rowheight_small), f11, b, "审核：", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(right - 150, rec_top, 150, rowheight_small), f11, b, "主检：", ReportPrintFormat.Alignment.Left);

                // Each name or image is placed 40 units right of its label's left edge, so it
                // follows the label text.
                int ww = (rec_left + 150) + 40;
                int www = (rec_left + 300) + 40;
                int wwww = right - 150 + 40;
                // Printed names take priority over signature images. When neither flag is set, the
                // labels stay blank for hand signing.
                if (GetSetting(3))
                {
                    DrawText(g, new Rectangle(ww, rec_top, 100, rowheight_small), f11, b, report.GetTestPerson(3//批准
                        ), ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(www, rec_top, 100, rowheight_small), f11, b, report.GetTestPerson(2//审核
                        ), ReportPrintFormat.Alignment.Left);
                    DrawText(g, new Rectangle(wwww, rec_top, 100, rowheight_small), f11, b, report.GetTestPerson(0//主检
                        ), ReportPrintFormat.Alignment.Left);
                }
                else if (GetSetting(4))
                {
                    // Each image is drawn at the same position as the name it replaces.
                    PrintImage(g, ww, rec_top, report.GetPersonPath(3));
                    PrintImage(g, www, rec_top, report.GetPersonPath(2));
                    PrintImage(g, wwww, rec_top, report.GetPersonPath(0));
                }

                // The index advances only after the whole sheet is drawn, so the next call prints
                // the next page.
                PageInReportOffSet++;
            }
            f14b.Dispose();
            f11.Dispose();
            f12.Dispose();
            sf.Dispose();
            p.Dispose();
            b.Dispose();
        }

        //封面
        public void PrintCover(DataModule.CProject prj, DataModule.CReport report, PrintPageEventArgs e)
        {
            // Draws the cover page: report date, report number and commission number in the
            // top-right corner, then a large title. Three underlined lines follow for the test
            // item, client and project, and the unit name is at the bottom. Vertical gaps are
            // multiples of the 28-unit row height.
            int left = e.MarginBounds.Left; //打印区域的左边界坐标
            int top = e.MarginBounds.Top; //打印区域的上边界坐标
            int right = e.MarginBounds.Right; //打印区域的右边界坐标
            int rowheight = 28;

            int width = right - left;

            Graphics g = e.Graphics;
            Font f40b = new Font("宋体", 40, FontStyle.Bold);
            Font f11 = new Font("宋体", 11);
            Font f20 = new Font("宋体", 20);

            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);

            int rec_left = left;
            int rec_top = top;

            // Uses the same missing-date rule as the result sheet's table, so both pages show "--"
            // when no date is set.
            string rptDateStr = "--";
            if (report.ReportDate != null)
            {
                rptDateStr = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
            }
            // The three header lines are drawn in a 200-unit box against the right margin.
            DrawText(g, new Rectangle(right - 200, rec_top, 200, rowheight), f11, b, " 报告日期：" + rptDateStr, ReportPrintFormat.Alignment.Left);
            rec_top += rowheight;
            DrawText(g, new Rectangle(right - 200, rec_top, 200, rowheight), f11, b, string.Format(" 报告编号：{0}", report.ReportName), ReportPrintFormat.Alignment.Left);
            rec_top += rowheight;
            DrawText(g, new Rectangle(right - 200, rec_top, 200, rowheight), f11, b, string.Format(" 委托编号：{0}", prj.GetBasicString(2)), ReportPrintFormat.Alignment.Left);

            // Fixed gaps of 6, 5, 4, 4 and 6 rows place the cover's blocks down the page. These
            // spacings are the only control over the vertical layout.
            rec_top += 6 * rowheight;
            DrawText(g, new Rectangle(rec_left, rec_top, width, rowheight), f40b, b, "检 验 报 告", ReportPrintFormat.Alignment.Center);

            rec_top += 5 * rowheight;
            DrawText(g, new Rectangle(rec_left + 50, rec_top, 400, rowheight), f20, b, "检验项目：回弹法测试砼强度", ReportPrintFormat.Alignment.Left);
            // The underline runs one row below the text top, starting 180 units in, so it sits
            // under the value after the label, up to 50 units short of the right margin.
            g.DrawLine(p, new Point(rec_left + 180, rec_top + rowheight), new Point(right - 50, rec_top + rowheight));

            rec_top += 4 * rowheight;
            DrawText(g, new Rectangle(rec_left + 50, rec_top, 400, rowheight), f20, b, string.Format("委托单位：{0}", prj.GetBasicString(1)), ReportPrintFormat.Alignment.Left);
            g.DrawLine(p, new Point(rec_left + 180, rec_top + rowheight), new Point(right - 50, rec_top + rowheight));

            rec_top += 4 * rowheight;
            DrawText(g, new Rectangle(rec_left + 50, rec_top, 400, rowheight), f20, b, string.Format("工程名称：{0}", prj.PrjName), ReportPrintFormat.Alignment.Left);
            g.DrawLine(p, new Point(rec_left + 180, rec_top + rowheight), new Point(right - 50, rec_top + rowheight));

            rec_top += 6 * rowheight;
            // The unit name is centered across the full printable width as the cover's last line.
            DrawText(g, new Rectangle(rec_left, rec_top, width, rowheight), f20, b, "公司名称：" + DataModule.BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Center);

            f40b.Dispose();
            f11.Dispose();
            f20.Dispose();
            p.Dispose();
            b.Dispose();
        }
    }
}
