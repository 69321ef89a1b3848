/*
 * Draws one page of a portrait concrete compressive-strength report onto the print-page graphics,
 * and counts how many pages the whole report needs. Each call to Print draws the page whose
 * zero-based number is in PageInReportOffSet, then advances that counter, so successive PrintPage
 * events walk through the report. A page always shows the unit name, the title and the page
 * counter, then the detail table, remarks, disclaimer, signatures and contact line. The project
 * information block is drawn on the first page, or on every page when setting 1 is on, and that
 * choice also sets how many detail rows the page holds. The row slice for the current page comes
 * from the batches and members lined up in one sequence, ordered by setting 0.
 */
using DataModule;
using System;
using System.Drawing;
using System.Text;

namespace PrintModule
{
    /// <summary>
    /// A print layout for portrait pages with no cover page; the base class holds the paging fields
    /// set in the constructor.
    /// </summary>
    [Serializable]
    public class ReportPrintV42 : ReportPrintFormat
    {
        /// <summary>
        /// Fixes the layout's paging rules: 12 detail rows on a page that carries the information
        /// block and 18 on a page without it, no cover page, and counters starting at zero.
        /// </summary>
        public ReportPrintV42()
        {
            Name = "纵向42—内蒙";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            // The first page holds 6 fewer rows than other pages because its nine-row project
            // information block takes up the space above the table.
            CountOfFirstPage = 12;
            CountOfOtherPage = 18;
            CountOfCover = 0;
            // PageInReportOffSet is the page about to be drawn, counted from zero; Print reads it
            // for paging and the page label and increments it once per call.
            PageOffSet = 0;
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns the page count for a report whose batches and members all share one row
        /// sequence; Print repeats this formula inline, so both must change together.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            // Every batch and every member takes one table row, so the row total is their sum.
            int count = report.PartCount + report.BatchCount;
            int countPage = 0;
            if (GetSetting(1))
            {
                // With setting 1 every page carries the information block and holds
                // CountOfFirstPage rows, so this is a ceiling division: 30 rows gives 29 / 12 + 1
                // = 3 pages, and 0 rows still gives one page because -1 / 12 truncates to 0.
                countPage = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Counts the pages after the first, which hold 18 rows each, plus one more.
                // Integer division truncates toward zero, so any count of 12 or fewer gives -n /
                // 18 = 0 and a result of 1.
                countPage = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // Adds the first page only when rows spill past it. With 31 rows: (31 - 12 - 1) /
                // 18 + 1 = 2, plus 1 = 3 pages (12 + 18 + 1 rows); with 12 rows the total stays 1.
                if (count - CountOfFirstPage > 0)
                    countPage++;
            }
            return countPage;
        }

        /// <summary>
        /// Draws the page numbered PageInReportOffSet from zero and sets e.HasMorePages. Each block
        /// moves the vertical cursor marginTop down as it draws, so the blocks must stay in this
        /// order.
        /// </summary>
        public override void Print(CProject prj, CReport report, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The drawing area reaches 30 units past the printer margins on the left and right and
            // 50 above the top margin, which widens the table.
            int MarginLeft = e.MarginBounds.Left - 30;
            int MarginTop = e.MarginBounds.Top - 50;
            int MarginRight = e.MarginBounds.Right + 30;
            // lineHeight spaces the two title lines, and lineHeightHalf is the height of every
            // table row and box below them.
            int lineHeight = 30;
            int lineHeightHalf = 28;
            int width = MarginRight - MarginLeft;
            Graphics gfx;
            gfx = e.Graphics;
            Font font1 = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 11);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush br = new SolidBrush(Color.Black);
            Pen pn = new Pen(br);
            // Centred both ways; every table cell goes through DrawText with its own alignment, so
            // this format is used only for the two title lines.
            StringFormat drawFormatFar = new StringFormat();
            drawFormatFar.Alignment = StringAlignment.Center;
            drawFormatFar.LineAlignment = StringAlignment.Center;
            drawFormatFar.FormatFlags = StringFormatFlags.LineLimit;
            int marginLeft = MarginLeft;
            int marginTop = MarginTop;
            // firstWillPrint is a position in the combined batch-and-member sequence and advances
            // as rows are drawn; willPrintItemCount is the row capacity of this page.
            int firstWillPrint = 0;//第一个将要打印的明细的位置
            int willPrintItemCount = 0;//将要打印明细的条数
            #region "计算总共多少页"
            // Same page count as PrintTotalPages, needed here both for the "page x of y" label and
            // for deciding whether another page follows.
            int countForPrint = report.PartCount + report.BatchCount;
            int countPage = 0;
            if (GetSetting(1))
            {
                countPage = (countForPrint - 1) / CountOfFirstPage + 1;
            }
            else
            {
                countPage = (countForPrint - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (countForPrint - CountOfFirstPage > 0)
                    countPage++;
            }
            // Another page follows only when this one is not the last: with 2 pages, page 0 sets
            // HasMorePages and page 1 leaves it false.
            if (PageInReportOffSet < (countPage - 1)) e.HasMorePages = true;
            #endregion
            //绘图开始
            gfx.DrawString(BaseUnitTable.Field_Name, font3, br, new Rectangle(marginLeft, marginTop, width, lineHeight), drawFormatFar);
            marginTop += lineHeight;
            gfx.DrawString(ReportTitle, font1, br, new Rectangle(marginLeft, marginTop, width, lineHeight), drawFormatFar);
            // Skips a full extra line after the title as a gap before the commission number row.
            marginTop += 2 * lineHeight;
            //报告编号和电话号
            DrawText(gfx, new Rectangle(marginLeft, marginTop, 200, lineHeightHalf), font2, br, string.Format(" 委托编号:{0}", prj.GetBasicString(2)), Alignment.Left);
            // The page label shows PageInReportOffSet + 1 because the counter starts at zero.
            DrawText(gfx, new Rectangle(MarginRight - 300, marginTop, 300, lineHeightHalf), font2, br, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, countPage), Alignment.Right);
            marginTop += lineHeightHalf;
            //绘制第1页的说明
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                //绘图2开始
                int left1 = marginLeft;
                // The column edges of the information block: a 100-wide label column, a 200-wide
                // value column, another 100-wide label column, and the rest of the width for the
                // second value.
                int left2 = left1 + 100;
                int left3 = left2 + 200;
                int left4 = left3 + 100;
                // The nine-row label column on the left, with the outer border two lines below.
                gfx.DrawRectangle(pn, new Rectangle(left1, marginTop, left2 - left1, 9 * lineHeightHalf));
                // The second label column exists only in the first three rows, which hold two
                // fields each; the lower six rows hold one wide value.
                gfx.DrawRectangle(pn, new Rectangle(left3, marginTop, left4 - left3, 3 * lineHeightHalf));
                gfx.DrawRectangle(pn, new Rectangle(left1, marginTop, width, 9 * lineHeightHalf));
                // Outlining rows 1, 3, 5 and 7 across the full width draws every horizontal
                // divider in the nine-row block without a line per row.
                for (int i = 0; i < 4; i++)
                {
                    gfx.DrawRectangle(pn, new Rectangle(left1, marginTop + (2 * i + 1) * lineHeightHalf, width, lineHeightHalf));
                }
                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "报告编号", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, left3 - left2, lineHeightHalf), font2, br, report.ReportName, Alignment.Left);
                DrawText(gfx, new Rectangle(left3, marginTop, left4 - left3, lineHeightHalf), font2, br, "报告日期", Alignment.Center);
                // ReportDate is nullable; without a value the cell shows "--" and not an empty
                // field.
                string sReportDate = "--";
                if (report.ReportDate != null)
                {
                    sReportDate = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(gfx, new Rectangle(left4, marginTop, MarginRight - left4, lineHeightHalf), font2, br, sReportDate, Alignment.Left);
                marginTop += lineHeightHalf;

                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "检测原因", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, left3 - left2, lineHeightHalf), font2, br, report.GetString(7), Alignment.Left);
                DrawText(gfx, new Rectangle(left3, marginTop, left4 - left3, lineHeightHalf), font2, br, "检测依据", Alignment.Center);
                DrawText(gfx, new Rectangle(left4, marginTop, MarginRight - left4, lineHeightHalf), font2, br, prj.GetSpecName(3), Alignment.Left);
                marginTop += lineHeightHalf;

                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "检测日期", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, left3 - left2, lineHeightHalf), font2, br, report.GetString(13), Alignment.Left);
                DrawText(gfx, new Rectangle(left3, marginTop, left4 - left3, lineHeightHalf), font2, br, "运输方式", Alignment.Center);
                DrawText(gfx, new Rectangle(left4, marginTop, MarginRight - left4, lineHeightHalf), font2, br, report.GetString(27), Alignment.Left);
                marginTop += lineHeightHalf;

                // From here on each row has one label and a value that spans from left2 to the
                // right margin.
                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "工程名称", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, MarginRight - left2, lineHeightHalf), font2, br, prj.PrjName, Alignment.Left);
                marginTop += lineHeightHalf;

                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "委托单位", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, MarginRight - left2, lineHeightHalf), font2, br, prj.GetBasicString(1), Alignment.Left);
                marginTop += lineHeightHalf;

                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "建设单位", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, MarginRight - left2, lineHeightHalf), font2, br, report.GetString(24), Alignment.Left);
                marginTop += lineHeightHalf;

                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "施工单位", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, MarginRight - left2, lineHeightHalf), font2, br, prj.GetBasicString(7), Alignment.Left);
                marginTop += lineHeightHalf;

                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "监理单位", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop  , MarginRight - left2, lineHeightHalf), font2, br, prj.GetBasicString(9), Alignment.Left);
                marginTop += lineHeightHalf;

                DrawText(gfx, new Rectangle(left1, marginTop, left2 - left1, lineHeightHalf), font2, br, "砼生产单位", Alignment.Center);
                DrawText(gfx, new Rectangle(left2, marginTop, MarginRight - left2, lineHeightHalf), font2, br, report.GetString(12), Alignment.Left);
                marginTop += lineHeightHalf;
                //绘图2结束
                #region"计算打印位置"
                firstWillPrint = PageInReportOffSet * CountOfFirstPage;
                // On a page that carries the information block the rows hold CountOfFirstPage
                // items. Page n then starts at n × 12, which holds both for page 0 and for every
                // page when setting 1 is on.
                willPrintItemCount = CountOfFirstPage;
                #endregion
            }
            else
            {
                #region"计算打印位置"
                // Later pages start after the 12 rows of page 0 and 18 rows for each page between:
                // page 2 starts at 12 + 1 × 18 = 30.
                firstWillPrint = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                willPrintItemCount = CountOfOtherPage;
                #endregion
            }
            #region "绘图3检测结果的表头开始"
            // The vertical caption strip spans the two header rows plus every row slot on the
            // page, whether or not each slot gets filled.
            gfx.DrawRectangle(pn, new Rectangle(marginLeft, marginTop, 30, (willPrintItemCount + 2) * lineHeightHalf));
            DrawText(gfx, new Rectangle(marginLeft, marginTop, 30, (willPrintItemCount + 2) * lineHeightHalf), font2, br, "检\n测\n结\n果", Alignment.Center);
            // Column edges are laid out from the right margin leftward: four 50-wide strength
            // columns, then 40-wide columns for age, design class, area count and category. The
            // structural-part column takes whatever width is left between lx8 and lx.
            int lx7 = MarginRight - 50;
            int lx6 = lx7 - 50;
            int lx5 = lx6 - 50;
            int lx4 = lx5 - 50;
            int lx3 = lx4 - 40;
            int lx1 = lx3 - 40;
            int lx2 = lx1 - 40;
            int lx = lx2 - 40;
            // lx0 sits just right of the 30-wide caption strip, and the serial-number column is 40
            // wide.
            int lx0 = marginLeft + 30;
            int lx8 = lx0 + 40; //序号 左
            Rectangle rect0 = new Rectangle(lx0, marginTop, lx8 - lx0, 2 * lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "序号", Alignment.Center);
            rect0 = new Rectangle(lx8, marginTop, lx - lx8, 2 * lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "结构部位", Alignment.Center);
            rect0 = new Rectangle(lx, marginTop, lx2 - lx, 2 * lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "类别", Alignment.Center);
            rect0 = new Rectangle(lx2, marginTop, lx1 - lx2, 2 * lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "测区\n 数", Alignment.Center);
            rect0 = new Rectangle(lx1, marginTop, lx3 - lx1, 2 * lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "设计\n等级", Alignment.Center);
            rect0 = new Rectangle(lx3, marginTop, lx4 - lx3, 2 * lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "龄期\n 天", Alignment.Center);
            // The strength heading spans only the top header row over the four statistic columns;
            // the other headings span both header rows.
            rect0 = new Rectangle(lx4, marginTop, MarginRight - lx4, lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "混凝土抗压强度(MPa)", Alignment.Center);
            rect0 = new Rectangle(lx4, marginTop + lineHeightHalf, lx5 - lx4, lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "平均值", Alignment.Center);
            rect0 = new Rectangle(lx5, marginTop + lineHeightHalf, lx6 - lx5, lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "标准差", Alignment.Center);
            rect0 = new Rectangle(lx6, marginTop + lineHeightHalf, lx7 - lx6, lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "最小值", Alignment.Center);
            rect0 = new Rectangle(lx7, marginTop + lineHeightHalf, MarginRight - lx7, lineHeightHalf);
            gfx.DrawRectangle(pn, rect0);
            DrawText(gfx, rect0, font2, br, "推定值", Alignment.Center);
            // The border for the whole row area is drawn at full page capacity before any rows, so
            // the table keeps its height when fewer items remain.
            marginTop += 2 * lineHeightHalf;
            #endregion
            //绘制检测结果明细.FirstWillPrint 表示第一个要打印的位置
            gfx.DrawRectangle(pn, new Rectangle(lx8, marginTop, MarginRight - lx8, willPrintItemCount * lineHeightHalf));
            // marginbottom fixes where the remarks begin, so the lower blocks land in the same
            // place however many rows get drawn.
            int marginbottom = marginTop + willPrintItemCount * lineHeightHalf;
            //打印部分
            int i1 = 0;
            CPartData part;
            // Setting 0 puts all batches before all members in the row sequence; without it
            // members come first. The two branches differ only in that order.
            if (GetSetting(0))
            {
                // The post-increment in the test matters: a loop that runs all its slots leaves i1
                // at willPrintItemCount + 1, while an early break leaves it at most
                // willPrintItemCount. The check after the loop relies on this.
                while (i1++ < willPrintItemCount)
                {
                    // Positions below BatchCount are batches; the rest index members after
                    // subtracting BatchCount.
                    if (firstWillPrint < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(firstWillPrint);
                        //序号
                        rect0 = new Rectangle(lx0, marginTop, lx8 - lx0, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        // The serial cell shows the position in the combined sequence counted from
                        // 1, so the first row overall reads 1 and numbering runs on across pages.
                        DrawText(gfx, rect0, font2, br, (firstWillPrint + 1).ToString(), Alignment.Center);
                        //测点名称
                        rect0 = new Rectangle(lx8, marginTop, lx - lx8, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.Name, Alignment.Center);
                        //类别
                        rect0 = new Rectangle(lx, marginTop, lx2 - lx, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, "批量", Alignment.Center);
                        //测试数
                        rect0 = new Rectangle(lx2, marginTop, lx1 - lx2, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.AreaCount.ToString(), Alignment.Center);
                        //设计等级
                        rect0 = new Rectangle(lx1, marginTop, lx3 - lx1, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        // DesignClass.None prints as "--" and not as the enum name.
                        if (batch.BatchDesignClass == DesignClass.None)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, batch.BatchDesignClass.ToString(), Alignment.Center);
                        //龄期
                        rect0 = new Rectangle(lx3, marginTop, lx4 - lx3, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        // A negative age means no value, shown as "--".
                        if (batch.Days < 0)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, batch.Days.ToString(), Alignment.Center);
                        //平均值
                        rect0 = new Rectangle(lx4, marginTop, lx5 - lx4, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        // Result strings are fetched by index: 1 fills the mean column, 3 the
                        // standard deviation, 2 the minimum and 0 the estimated value.
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(1), Alignment.Center);
                        //标准差
                        rect0 = new Rectangle(lx5, marginTop, lx6 - lx5, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(3), Alignment.Center);
                        //最小值
                        rect0 = new Rectangle(lx6, marginTop, lx7 - lx6, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(2), Alignment.Center);
                        //推定值
                        rect0 = new Rectangle(lx7, marginTop, MarginRight - lx7, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(0), Alignment.Center);
                        marginTop += lineHeightHalf;
                    }
                    else
                    {
                        // With BatchCount 3, position 5 maps to member 2.
                        int partIndex = firstWillPrint - report.BatchCount;
                        // Once the sequence runs out, the loop stops, leaving the rest of the
                        // page's row slots empty.
                        if (partIndex >= report.PartCount)
                        {
                            break;
                        }
                        part = report.GetPart(partIndex);
                        //序号
                        rect0 = new Rectangle(lx0, marginTop, lx8 - lx0, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, (firstWillPrint + 1).ToString(), Alignment.Center);
                        //测点名称
                        rect0 = new Rectangle(lx8, marginTop, lx - lx8, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.PartName, Alignment.Center);
                        //类别
                        rect0 = new Rectangle(lx, marginTop, lx2 - lx, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, "构件", Alignment.Center);
                        //测试数
                        rect0 = new Rectangle(lx2, marginTop, lx1 - lx2, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.AreaCount.ToString(), Alignment.Center);
                        //设计等级
                        rect0 = new Rectangle(lx1, marginTop, lx3 - lx1, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        if (part.DesignClass == DesignClass.None)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, part.DesignClass.ToString(), Alignment.Center);
                        //龄期
                        rect0 = new Rectangle(lx3, marginTop, lx4 - lx3, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        if (part.Days < 0)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, part.Days.ToString(), Alignment.Center);
                        //平均值
                        rect0 = new Rectangle(lx4, marginTop, lx5 - lx4, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(1), Alignment.Center);
                        //标准差
                        rect0 = new Rectangle(lx5, marginTop, lx6 - lx5, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(3), Alignment.Center);
                        //最小值
                        rect0 = new Rectangle(lx6, marginTop, lx7 - lx6, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(2), Alignment.Center);
                        //推定值
                        rect0 = new Rectangle(lx7, marginTop, MarginRight - lx7, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(0), Alignment.Center);
                        marginTop += lineHeightHalf;
                    }
                    firstWillPrint++;
                }
            }
            else
            {
                while (i1++ < willPrintItemCount)
                {
                    // Positions below PartCount are members here, and later positions become
                    // batches.
                    if (firstWillPrint < report.PartCount)
                    {
                        part = report.GetPart(firstWillPrint);
                        //序号
                        rect0 = new Rectangle(lx0, marginTop, lx8 - lx0, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, (firstWillPrint + 1).ToString(), Alignment.Center);
                        //测点名称
                        rect0 = new Rectangle(lx8, marginTop, lx - lx8, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.PartName, Alignment.Center);
                        //类别
                        rect0 = new Rectangle(lx, marginTop, lx2 - lx, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, "构件", Alignment.Center);
                        //测试数
                        rect0 = new Rectangle(lx2, marginTop, lx1 - lx2, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.AreaCount.ToString(), Alignment.Center);
                        //设计等级
                        rect0 = new Rectangle(lx1, marginTop, lx3 - lx1, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        if (part.DesignClass == DesignClass.None)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, part.DesignClass.ToString(), Alignment.Center);
                        //龄期
                        rect0 = new Rectangle(lx3, marginTop, lx4 - lx3, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        if (part.Days < 0)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, part.Days.ToString(), Alignment.Center);
                        //平均值
                        rect0 = new Rectangle(lx4, marginTop, lx5 - lx4, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(1), Alignment.Center);
                        //标准差
                        rect0 = new Rectangle(lx5, marginTop, lx6 - lx5, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(3), Alignment.Center);
                        //最小值
                        rect0 = new Rectangle(lx6, marginTop, lx7 - lx6, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(2), Alignment.Center);
                        //推定值
                        rect0 = new Rectangle(lx7, marginTop, MarginRight - lx7, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, part.GetResultString(0), Alignment.Center);
                        marginTop += lineHeightHalf;
                    }
                    else
                    {
                        // With PartCount 10, position 12 maps to batch 2.
                        int batchIndex = firstWillPrint - report.PartCount;
                        if (batchIndex >= report.BatchCount)
                        {
                            break;
                        }
                        CBatch batch = report.GetBatch(batchIndex);
                        //序号
                        rect0 = new Rectangle(lx0, marginTop, lx8 - lx0, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, (firstWillPrint + 1).ToString(), Alignment.Center);
                        //构件名称
                        rect0 = new Rectangle(lx8, marginTop, lx - lx8, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.Name, Alignment.Center);
                        //类别
                        rect0 = new Rectangle(lx, marginTop, lx2 - lx, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, "批量", Alignment.Center);
                        //测试数
                        rect0 = new Rectangle(lx2, marginTop, lx1 - lx2, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.AreaCount.ToString(), Alignment.Center);
                        //设计等级
                        rect0 = new Rectangle(lx1, marginTop, lx3 - lx1, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        if (batch.BatchDesignClass == DesignClass.None)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, batch.BatchDesignClass.ToString(), Alignment.Center);
                        //龄期
                        rect0 = new Rectangle(lx3, marginTop, lx4 - lx3, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        if (batch.Days < 0)
                            DrawText(gfx, rect0, font2, br, "--", Alignment.Center);
                        else
                            DrawText(gfx, rect0, font2, br, batch.Days.ToString(), Alignment.Center);
                        //平均值
                        rect0 = new Rectangle(lx4, marginTop, lx5 - lx4, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(1), Alignment.Center);
                        //标准差
                        rect0 = new Rectangle(lx5, marginTop, lx6 - lx5, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(3), Alignment.Center);
                        //最小值
                        rect0 = new Rectangle(lx6, marginTop, lx7 - lx6, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(2), Alignment.Center);
                        //推定值
                        rect0 = new Rectangle(lx7, marginTop, MarginRight - lx7, lineHeightHalf);
                        gfx.DrawRectangle(pn, rect0);
                        DrawText(gfx, rect0, font2, br, batch.GetResultString(0), Alignment.Center);
                        marginTop += lineHeightHalf;
                    }
                    firstWillPrint++;
                }
            }
            // True only after an early break, that is, when the items ran out on this page, so the
            // "nothing below" note goes in the first empty row. With 12 slots and 5 items left, i1
            // ends at 6, which is below 13.
            if (i1 < willPrintItemCount + 1)
                DrawText(gfx, new Rectangle(lx0, marginTop, lx - lx0, lineHeightHalf), font2, br, "以下没有检测内容", Alignment.Center);
            //绘图3 检测结果的表头结束
            //绘图4 底部说明开始
            marginTop = marginbottom;
            // The remarks box starts at marginbottom, not at the last drawn row, so its position
            // stays fixed.
            gfx.DrawRectangle(pn, new Rectangle(marginLeft, marginTop, 30, 3 * lineHeightHalf));
            DrawText(gfx, new Rectangle(marginLeft, marginTop, 30, 3 * lineHeightHalf), font2, br, "备\n注", Alignment.Center);
            gfx.DrawRectangle(pn, new Rectangle(lx0, marginTop, MarginRight - lx0, 3 * lineHeightHalf));
            // Report string 4 fills the three-row remarks box, centred.
            DrawText(gfx, new Rectangle(lx0, marginTop, MarginRight - lx0, 3 * lineHeightHalf), font2, br, report.GetString(4), Alignment.Center);
            marginTop += 3 * lineHeightHalf;
            gfx.DrawRectangle(pn, new Rectangle(marginLeft, marginTop, 30, 3 * lineHeightHalf));
            DrawText(gfx, new Rectangle(marginLeft, marginTop, 30, 3 * lineHeightHalf), font2, br, "中\n心\n声\n明", Alignment.Center);
            gfx.DrawRectangle(pn, new Rectangle(lx0, marginTop, MarginRight - lx0, 3 * lineHeightHalf));
            // The disclaimer's text rectangle is 20 units wider than its drawn box and uses
            // multiline alignment so the three numbered lines wrap inside it.
            DrawText(gfx, new Rectangle(lx0, marginTop, MarginRight - lx0 + 20, 3 * lineHeightHalf), font2, br, "1、本报告无“检测专用章”无效。\n2、本报告涂改无效。\n3、若对本报告有异议，请在收到报告之日起十五日内向本中心提示，逾期不予受理。", Alignment.Multiline);
            marginTop += 3 * lineHeightHalf;
            DrawText(gfx, new Rectangle(marginLeft, marginTop, 100, lineHeightHalf), font2, br, "检测单位（公章）", Alignment.Left);
            DrawText(gfx, new Rectangle(marginLeft + 200, marginTop, 100, lineHeightHalf), font2, br, "批准：", Alignment.Left);
            DrawText(gfx, new Rectangle(marginLeft + 350, marginTop, 150, lineHeightHalf), font2, br, "审核：", Alignment.Left);
            DrawText(gfx, new Rectangle(MarginRight - 150, marginTop, 150, lineHeightHalf), font2, br, "检测：", Alignment.Left);
            // Names or signature images start 40 units right of each label: approval, review and
            // testing.
            int first = marginLeft + 200 + 40;
            int second = marginLeft + 350 + 40;
            int three = MarginRight - 150 + 40;
            // Setting 3 prints the people's names as text. Only when it is off does setting 4
            // print their images, and with both off the signature places stay blank.
            if (GetSetting(3))
            {
                // Person indices 3, 2 and 0 go to the approval, review and testing places in that
                // order; index 1 is not used on this layout.
                DrawText(gfx, new Rectangle(first, marginTop, 100, lineHeightHalf), font2, br, report.GetTestPerson(3), Alignment.Left);
                DrawText(gfx, new Rectangle(second, marginTop, 100, lineHeightHalf), font2, br, report.GetTestPerson(2), Alignment.Left);
                DrawText(gfx, new Rectangle(three, marginTop, 100, lineHeightHalf), font2, br, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // Images come from each person's stored path and use the same positions as the
                // text names.
                PrintImage(gfx, first, marginTop, report.GetPersonPath(3));
                PrintImage(gfx, second, marginTop, report.GetPersonPath(2));
                PrintImage(gfx, three, marginTop, report.GetPersonPath(0));
            }
            // The contact line sits one row below the signatures and reads the address, phone and
            // postal code from BaseUnitTable.
            marginTop += lineHeightHalf;
            DrawText(gfx, new Rectangle(marginLeft, marginTop, 100, lineHeightHalf), font2, br, "地址：" + BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(gfx, new Rectangle(marginLeft + 340, marginTop, 100, lineHeightHalf), font2, br, " 电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
            DrawText(gfx, new Rectangle(MarginRight - 120, marginTop, 120, lineHeightHalf), font2, br, "邮编：" + BaseUnitTable.Field_Zip, Alignment.Left);

            // Advancing the counter is what makes the next PrintPage event draw the following
            // page; nothing in this class resets it.
            PageInReportOffSet++;
            // The fonts, the string format, the pen and the brush are created on every call, so
            // they are released before returning.
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();
            drawFormatFar.Dispose();
            pn.Dispose();
            br.Dispose();
        }
    }
}
