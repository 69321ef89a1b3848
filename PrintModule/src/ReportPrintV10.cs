/*
 * Draws one page of the report per call onto the print event's Graphics, and counts how many pages
 * the report needs. PrintTotalPages and Print use the same page-count formula over a single row
 * sequence made of parts plus batches. Print uses PageInReportOffSet as its page cursor. It picks
 * the page's first row from that cursor, draws the page, sets HasMorePages, and then advances the
 * cursor. Settings decide three things: whether the project header repeats on every page, whether
 * batches or parts come first, and whether names or signature images go under the sign-off labels.
 */
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Layout settings live in inherited members set by the constructor. The only one that changes
    /// while printing is PageInReportOffSet, which Print reads to choose the page and then
    /// advances.
    /// </summary>
    [System.Serializable]
    internal class ReportPrintV10 : ReportPrintFormat
    {
        /// <summary>
        /// Both page capacities are 18 rows, so the two page-count branches give the same totals.
        /// CountOfCover 0 matches the note's "no cover", and IsTransversePrint false matches its
        /// portrait direction. PageInReportOffSet starts at 0, which Print treats as the first
        /// page.
        /// </summary>
        public ReportPrintV10()
        {
            Name = "纵向10—ixvivel";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            CountOfFirstPage = 18;
            CountOfOtherPage = 18;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// 计算打印本组检测数据时一共要打印几页
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public override int PrintTotalPages(CReport report)
        {
            //ReSharper disable once InconsistentNaming
            int allTestCount = report.PartCount + report.BatchCount;
            // Parts and batches share one row sequence, so the page count depends only on their
            // sum.
            int result = 0;
            if (GetSetting(1))  //每页都有表头
            {
                // Ceiling division is written as (n-1)/size+1: 40 rows give 39/18+1 = 3 pages.
                // With 0 rows, C# truncates -1/18 to 0, so one page is still counted.
                result = (allTestCount - 1) / CountOfFirstPage + 1;
            }
            else  //只有第一页有表头
            {
                // The first page takes CountOfFirstPage rows and later pages take
                // CountOfOtherPage. For 40 rows, (40-18-1)/18+1 = 2, then 40-18 > 0 adds one for
                // the first page, giving 3. For 10 rows the negative difference is taken as 0, the
                // result is 1, and there is no increment.
                result = System.Math.Max(0, allTestCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (allTestCount - CountOfFirstPage > 0) result++;
            }
            return result;
        }

        /// <summary>
        /// Draws the page at PageInReportOffSet and then advances that counter, so it must be
        /// called once per page, in order. Layout runs top to bottom, moving the running top
        /// coordinate by fixed row heights.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //第一行
            //ReSharper disable once InconsistentNaming
            int lm = e.MarginBounds.Left - 10;
            // The table runs 10 units beyond the margin bounds on each side (lm and rm), and w is
            // the full width between them.
            int topLine = e.MarginBounds.Top;
            //ReSharper disable once InconsistentNaming
            int rm = e.MarginBounds.Right + 10;
            // dy1 is the step used around the title and dy2 is the height of every table row.
            const int dy1 = 30;
            const int dy2 = 28;
            int w = rm - lm;
            Graphics g = e.Graphics;
            var font1 = new Font("宋体", 16, FontStyle.Bold);
            var font2 = new Font("宋体", 10);
            // ReSharper disable once UnusedVariable
            var font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            var p = new Pen(b);
            // This centered, line-limited format is used only for the title; every other cell goes
            // through DrawText with an Alignment value.
            var format = new StringFormat();
            format.Alignment = StringAlignment.Center; //设置对齐方式-水平对齐
            format.LineAlignment = StringAlignment.Center; //设置对齐方式-垂直对齐
            format.FormatFlags = StringFormatFlags.LineLimit;//显示部分字符
            int left = lm;
            int top = topLine;
            int startIndex, dCount;
            //计算正确的页数
            //ReSharper disable once InconsistentNaming
            int allTestCount = report.PartCount + report.BatchCount;
            // This repeats the formula in PrintTotalPages; change both together, or the "page X of
            // Y" label and HasMorePages will disagree with the reported page count.
            int totalPageCount = 0;
            if (GetSetting(1))  //每页都有表头
            {
                totalPageCount = (allTestCount - 1) / CountOfFirstPage + 1;
            }
            else  //只有第一页有表头
            {
                totalPageCount = System.Math.Max(0, allTestCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (allTestCount - CountOfFirstPage > 0) totalPageCount++;
            }
            // HasMorePages is only ever set to true here. On the last page, for example offset 2
            // of 3 pages, 2 < 2 fails, so it keeps its default of false and the job ends.
            if (PageInReportOffSet < totalPageCount - 1) e.HasMorePages = true;
            // The page label sits right-aligned in a 200-wide box at the top right and shows the
            // zero-based offset plus one.
            DrawText(g, new Rectangle(rm - 200, top, 200, dy2), font2, b, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, totalPageCount), Alignment.Right);
            top += 2 * dy1;
            g.DrawString(ReportTitle, font1, b, new Rectangle(left, top, w, dy1), format);
            top += 2 * dy1;
            //是否打印表头信息
            if (PageInReportOffSet == 0 || GetSetting(1))  //只有第一页有表头或每页都打印表头
            {
                // The header has four columns: a 130-wide label, a 200-wide value, a second
                // 130-wide label, and a last value stretching to rm.
                int c1 = left;
                int c2 = c1 + 130;
                int c3 = c2 + 200;
                int c4 = c3 + 130;
                //绘制表格线
                g.DrawRectangle(p, new Rectangle(c1, top, c2 - c1, 6 * dy2));
                // The second label column's box spans only five rows because the sixth row's value
                // runs from c2 all the way to rm.
                g.DrawRectangle(p, new Rectangle(c3, top, c4 - c3, 5 * dy2));
                g.DrawRectangle(p, new Rectangle(c1, top, w, 6 * dy2));
                for (int i = 0; i < 6; i++)
                {
                    // These are the lines for six rows of height dy2, inside the outer box drawn
                    // just above at the same total height.
                    g.DrawRectangle(p, new Rectangle(c1, top + i * dy2, w, dy2));
                }
                DrawText(g, new Rectangle(c1, top, c2 - c1, dy2), font2, b, "工程名称", Alignment.Center);
                DrawText(g, new Rectangle(c2, top, c3 - c2, dy2), font2, b, prj.PrjName, Alignment.Left);
                DrawText(g, new Rectangle(c3, top, c4 - c3, dy2), font2, b, "报告编号", Alignment.Center);
                DrawText(g, new Rectangle(c4, top, rm - c4, dy2), font2, b, report.ReportName, Alignment.Left);
                top += dy2;
                DrawText(g, new Rectangle(c1, top, c2 - c1, dy2), font2, b, "施工单位", Alignment.Center);
                DrawText(g, new Rectangle(c2, top, c3 - c2, dy2), font2, b, prj.GetBasicString(7), Alignment.Left);
                DrawText(g, new Rectangle(c3, top, c4 - c3, dy2), font2, b, "委托编号", Alignment.Center);
                DrawText(g, new Rectangle(c4, top, rm - c4, dy2), font2, b, prj.GetBasicString(2), Alignment.Left);
                top += dy2;
                DrawText(g, new Rectangle(c1, top, c2 - c1, dy2), font2, b, "建设单位", Alignment.Center);
                DrawText(g, new Rectangle(c2, top, c3 - c2, dy2), font2, b, report.GetString(24), Alignment.Left);
                DrawText(g, new Rectangle(c3, top, c4 - c3, dy2), font2, b, "检测日期", Alignment.Center);
                DrawText(g, new Rectangle(c4, top, rm - c4, dy2), font2, b, report.GetString(13), Alignment.Left);
                top += dy2;
                DrawText(g, new Rectangle(c1, top, c2 - c1, dy2), font2, b, "委托单位", Alignment.Center);
                DrawText(g, new Rectangle(c2, top, c3 - c2, dy2), font2, b, prj.GetBasicString(1), Alignment.Left);
                DrawText(g, new Rectangle(c3, top, c4 - c3, dy2), font2, b, "签发日期", Alignment.Center);
                // A report with no SignDate prints "--" in place of the issue date.
                string s = "--";
                if (report.SignDate != null) s = report.SignDate.Value.ToString("yyyy年M月d日");
                DrawText(g, new Rectangle(c4, top, rm - c4, dy2), font2, b, s, Alignment.Left);
                top += dy2;
                DrawText(g, new Rectangle(c1, top, c2 - c1, dy2), font2, b, "见证单位", Alignment.Center);
                DrawText(g, new Rectangle(c2, top, c3 - c2, dy2), font2, b, prj.GetBasicString(5), Alignment.Left);
                DrawText(g, new Rectangle(c3, top, c4 - c3, dy2), font2, b, "见证人", Alignment.Center);
                DrawText(g, new Rectangle(c4, top, rm - c4, dy2), font2, b, prj.GetBasicString(6), Alignment.Left);
                top += dy2;
                DrawText(g, new Rectangle(c1, top, c2 - c1, dy2), font2, b, "检测原因", Alignment.Center);
                DrawText(g, new Rectangle(c2, top, rm - c2, dy2), font2, b, report.GetString(7), Alignment.Left);
                top += dy2;
                // Pages with a header hold CountOfFirstPage rows. With a header on every page,
                // page k starts at k*18. When only the first page has a header, this branch runs
                // only for page 0 and starts at 0.
                startIndex = PageInReportOffSet * CountOfFirstPage;
                dCount = CountOfFirstPage;
            }
            else
            {
                // Header-less later pages start after the first page's rows; for example, the
                // third page (offset 2) starts at 18 + 1*18 = 36.
                startIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                dCount = CountOfOtherPage;
            }
            //绘制检测数据表头
            int c11 = rm - 60;
            // Data columns are placed leftwards from the right edge: c11 at rm-60, then steps of
            // 51, 51, 51, 40 and 45. They are also placed rightwards from lm: number 50, date 100.
            // The location column between c88 and c66 takes whatever width remains.
            int c22 = c11 - 51;
            int c33 = c22 - 51;
            int c44 = c33 - 51;
            int c55 = c44 - 40;
            int c66 = c55 - 45;
            int c77 = lm + 50;
            int c88 = c77 + 100;
            Rectangle r = new Rectangle(lm, top, c77 - lm, 2 * dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "试验\n编号", Alignment.Center);
            r = new Rectangle(c77, top, c88 - c77, 2 * dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "施工日期", Alignment.Center);

            r = new Rectangle(c88, top, c66 - c88, 2 * dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "检测部位", Alignment.Center);
            r = new Rectangle(c66, top, c55 - c66, 2 * dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "砼种类", Alignment.Center);
            r = new Rectangle(c55, top, c44 - c55, 2 * dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "设计\n强度\n等级", Alignment.Center);
            // The strength heading spans the three statistic columns on the first of the two
            // header rows, and the statistics' sub-headings sit on the second row.
            r = new Rectangle(c44, top, c11 - c44, dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "砼抗压强度换算值(MPa)", Alignment.Center);
            r = new Rectangle(c44, top + dy2, c33 - c44, dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "平均值", Alignment.Center);
            r = new Rectangle(c33, top + dy2, c22 - c33, dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "标准差", Alignment.Center);
            r = new Rectangle(c22, top + dy2, c11 - c22, dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "最小值", Alignment.Center);
            r = new Rectangle(c11, top, rm - c11, 2 * dy2);
            g.DrawRectangle(p, r);
            DrawText(g, r, font2, b, "现龄期砼\n强度推定\n值(MPa)", Alignment.Center);
            top += 2 * dy2;
            // The outer frame is always dCount rows tall, even when fewer rows are filled, so the
            // footer sits in the same place on every page.
            g.DrawRectangle(p, new Rectangle(lm, top, rm - lm, dCount * dy2)); //绘制数据表格
            // sTop marks where the footer starts, whatever number of rows gets drawn.
            int sTop = top + dCount * dy2;  //数据区底部
            int dRow = 0;
            // Setting 0 lists batches before parts; otherwise parts come first. Either way
            // startIndex walks one combined sequence, and the number column shows startIndex+1, so
            // numbering continues across pages.
            if (GetSetting(0))  //如果按时间排序打印
            {
                // dRow is post-incremented. A loop that fills every row ends with dRow at
                // dCount+1, while a break when data runs out leaves it at dCount or less.
                while (dRow++ < dCount) //制表
                {
                    // Indexes below BatchCount are batches; the rest map to parts by subtracting
                    // BatchCount, so with 5 batches, index 7 is part 2.
                    if (startIndex < report.BatchCount) //判断是否还有批
                    {
                        CBatch batch = report.GetBatch(startIndex);
                        r = new Rectangle(lm, top, c77 - lm, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, $"{startIndex + 1}", Alignment.Center);
                        r = new Rectangle(c77, top, c88 - c77, dy2);
                        g.DrawRectangle(p, r);
                        string s = "--";
                        if (batch.PourTime != null) s = batch.PourTime.Value.ToString("yyyy年M月d日");
                        DrawText(g, r, font2, b, s, Alignment.Center);
                        r = new Rectangle(c88, top, c66 - c88, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.Name, Alignment.Center);
                        r = new Rectangle(c66, top, c55 - c66, dy2);
                        g.DrawRectangle(p, r);
                        // In this order, the concrete-kind column for a batch shows
                        // report.GetString(27).
                        DrawText(g, r, font2, b, report.GetString(27), Alignment.Center);
                        r = new Rectangle(c55, top, c44 - c55, dy2);
                        g.DrawRectangle(p, r);
                        // A design class of GradeX is printed as "--" instead of its enum name.
                        if (batch.BatchDesignClass == DesignClass.GradeX)
                            DrawText(g, r, font2, b, "--", Alignment.Center);
                        else
                            DrawText(g, r, font2, b, batch.BatchDesignClass.ToString(), Alignment.Center);
                        r = new Rectangle(c44, top, c33 - c44, dy2);
                        g.DrawRectangle(p, r);
                        // Result indices map to the columns as 1 average, 3 standard deviation, 2
                        // minimum and 0 estimated strength.
                        DrawText(g, r, font2, b, batch.GetResultString(1), Alignment.Center);
                        r = new Rectangle(c33, top, c22 - c33, dy2);

                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.GetResultString(3), Alignment.Center);
                        r = new Rectangle(c22, top, c11 - c22, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.GetResultString(2), Alignment.Center);
                        r = new Rectangle(c11, top, rm - c11, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.GetResultString(0), Alignment.Center);
                        top += dy2;
                    }
                    else //打印单个构件的数据
                    {
                        int tempStartIndex = startIndex - report.BatchCount;
                        // Once past the last part, filling stops and the remaining rows stay blank
                        // inside the frame.
                        if (tempStartIndex >= report.PartCount) break;
                        CPartData p1 = report.GetPart(tempStartIndex);
                        r = new Rectangle(lm, top, c77 - lm, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, $"{startIndex + 1}", Alignment.Center);
                        r = new Rectangle(c77, top, c88 - c77, dy2);
                        g.DrawRectangle(p, r);
                        string s = "--";
                        if (p1.PourTime != null) s = p1.PourTime.Value.ToString("yyyy年M月d日");
                        DrawText(g, r, font2, b, s, Alignment.Center);
                        r = new Rectangle(c88, top, c66 - c88, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.PartName, Alignment.Center);
                        r = new Rectangle(c66, top, c55 - c66, dy2);
                        g.DrawRectangle(p, r);
                        // For parts, the concrete-kind column shows pumped or non-pumped, taken
                        // from IsPump.
                        if (p1.IsPump)
                            DrawText(g, r, font2, b, "泵送", Alignment.Center);
                        else
                            DrawText(g, r, font2, b, "非泵送", Alignment.Center);
                        r = new Rectangle(c55, top, c44 - c55, dy2);
                        g.DrawRectangle(p, r);
                        if (p1.DesignClass == DesignClass.GradeX)
                            DrawText(g, r, font2, b, "--", Alignment.Center);
                        else
                            DrawText(g, r, font2, b, p1.DesignClass.ToString(), Alignment.Center);
                        r = new Rectangle(c44, top, c33 - c44, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(1), Alignment.Center);
                        r = new Rectangle(c33, top, c22 - c33, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(3), Alignment.Center);
                        r = new Rectangle(c22, top, c11 - c22, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(2), Alignment.Center);
                        r = new Rectangle(c11, top, rm - c11, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(0), Alignment.Center);
                        top += dy2;
                    }
                    startIndex++;
                }
            }
            else  //按构件和批分别排序
            {
                while (dRow++ < dCount) //制表
                {
                    // Parts come first here: an index below PartCount is a part, and the rest are
                    // batches offset by PartCount.
                    if (startIndex < report.PartCount) //判断是否还有构件
                    {
                        CPartData p1 = report.GetPart(startIndex);
                        r = new Rectangle(lm, top, c77 - lm, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, $"{startIndex + 1}", Alignment.Center);
                        r = new Rectangle(c77, top, c88 - c77, dy2);
                        g.DrawRectangle(p, r);
                        string s = "--";
                        if (p1.PourTime != null) s = p1.PourTime.Value.ToString("yyyy年M月d日");
                        DrawText(g, r, font2, b, s, Alignment.Center);
                        r = new Rectangle(c88, top, c66 - c88, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.PartName, Alignment.Center);
                        r = new Rectangle(c66, top, c55 - c66, dy2);
                        g.DrawRectangle(p, r);
                        if (p1.IsPump)
                            DrawText(g, r, font2, b, "泵送", Alignment.Center);
                        else
                            DrawText(g, r, font2, b, "非泵送", Alignment.Center);
                        r = new Rectangle(c55, top, c44 - c55, dy2);
                        g.DrawRectangle(p, r);
                        if (p1.DesignClass == DesignClass.GradeX)
                            DrawText(g, r, font2, b, "--", Alignment.Center);
                        else
                            DrawText(g, r, font2, b, p1.DesignClass.ToString(), Alignment.Center);
                        r = new Rectangle(c44, top, c33 - c44, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(1), Alignment.Center);
                        r = new Rectangle(c33, top, c22 - c33, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(3), Alignment.Center);
                        r = new Rectangle(c22, top, c11 - c22, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(2), Alignment.Center);
                        r = new Rectangle(c11, top, rm - c11, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, p1.GetResultString(0), Alignment.Center);
                        top += dy2;
                    }
                    else //打印批的数据
                    {
                        int tempStartIndex = startIndex - report.PartCount;
                        // This is the same end-of-data stop as in the batches-first branch, with
                        // the roles of parts and batches swapped.
                        if (tempStartIndex >= report.BatchCount) break;
                        CBatch batch = report.GetBatch(tempStartIndex);
                        r = new Rectangle(lm, top, c77 - lm, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, $"{startIndex + 1}", Alignment.Center);
                        r = new Rectangle(c77, top, c88 - c77, dy2);
                        g.DrawRectangle(p, r);
                        string s = "--";
                        if (batch.PourTime != null) s = batch.PourTime.Value.ToString("yyyy年M月d日");
                        DrawText(g, r, font2, b, s, Alignment.Center);
                        r = new Rectangle(c88, top, c66 - c88, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.Name, Alignment.Center);
                        r = new Rectangle(c66, top, c55 - c66, dy2);
                        g.DrawRectangle(p, r);
                        // In this order, batches show "--" in the concrete-kind column.
                        DrawText(g, r, font2, b, "--", Alignment.Center);
                        r = new Rectangle(c55, top, c44 - c55, dy2);
                        g.DrawRectangle(p, r);
                        if (batch.BatchDesignClass == DesignClass.GradeX) DrawText(g, r, font2, b, "--", Alignment.Center);
                        else DrawText(g, r, font2, b, batch.BatchDesignClass.ToString(), Alignment.Center);
                        r = new Rectangle(c44, top, c33 - c44, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.GetResultString(1), Alignment.Center);

                        r = new Rectangle(c33, top, c22 - c33, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.GetResultString(3), Alignment.Center);
                        r = new Rectangle(c22, top, c11 - c22, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.GetResultString(2), Alignment.Center);
                        r = new Rectangle(c11, top, rm - c11, dy2);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font2, b, batch.GetResultString(0), Alignment.Center);
                        top += dy2;
                    }
                    startIndex++;
                }
            }
            //判断是否已经打印完了本组检测数据
            if (dRow < dCount + 1) DrawText(g, new Rectangle(c77, top, c88 - c77, dy2), font2, b, "以下没有检测内容", Alignment.Center);
            // The footer starts at the fixed bottom of the data frame, not after the last drawn
            // row.
            top = sTop;
            //绘制底部信息
            g.DrawRectangle(p, new Rectangle(lm, top, c88 - 40 - lm, 4 * dy2));
            g.DrawRectangle(p, new Rectangle(c66, top, c44 - c66, 2 * dy2));
            g.DrawRectangle(p, new Rectangle(lm, top, w, 2 * dy2));
            for (int i = 0; i < 2; i++)
            {
                g.DrawRectangle(p, new Rectangle(lm, top + i * dy2, w, dy2));
            }
            DrawText(g, new Rectangle(lm, top, c88 - 40 - lm, dy2), font2, b, "回弹仪器生产商", Alignment.Center);
            DrawText(g, new Rectangle(c88 - 40, top, c66 - (c88 - 40), dy2), font2, b, report.GetString(16), Alignment.Left);
            DrawText(g, new Rectangle(c66, top, c44 - c66, dy2), font2, b, "回弹仪号", Alignment.Center);
            DrawText(g, new Rectangle(c44, top, rm - c44, dy2), font2, b, report.GetString(14), Alignment.Left);
            top += dy2;
            DrawText(g, new Rectangle(lm, top, c88 - 40 - lm, dy2), font2, b, "检测依据", Alignment.Center);
            DrawText(g, new Rectangle(c88 - 40, top, c66 - (c88 - 40), dy2), font2, b, prj.GetSpecName(3), Alignment.Left);
            DrawText(g, new Rectangle(c66, top, c44 - c66, dy2), font2, b, "检测环境", Alignment.Center);
            DrawText(g, new Rectangle(c44, top, rm - c44, dy2), font2, b, report.GetString(6), Alignment.Left);
            top += dy2;
            // Remarks take a double-height row, and their text is centered only between c88-40 and
            // c66.
            g.DrawRectangle(p, new Rectangle(lm, top, w, 2 * dy2));
            DrawText(g, new Rectangle(lm, top, c88 - 40 - lm, 2 * dy2), font2, b, "备注", Alignment.Center);
            DrawText(g, new Rectangle(c88 - 40, top, c66 - (c88 - 40), 2 * dy2), font2, b, report.GetString(4), Alignment.Center);
            top += 2 * dy2;
            // The testing unit's name comes from BaseUnitTable.Field_Name.
            DrawText(g, new Rectangle(lm, top, rm - lm, dy2), font2, b, "试验单位：" + BaseUnitTable.Field_Name, Alignment.Left);
            top += dy2;
            // The three sign-off labels sit at fixed offsets of 0, 180 and 360 from lm.
            DrawText(g, new Rectangle(lm, top, 100, dy2), font2, b, "负责：", Alignment.Left);
            DrawText(g, new Rectangle(lm + 180, top, 120, dy2), font2, b, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(lm + 360, top, 120, dy2), font2, b, "试验：", Alignment.Left);
            //绘制签字或签字图片
            var c111 = lm + 40;
            var c222 = lm + 180 + 40;
            var c333 = lm + 360 + 40;
            // Setting 3 prints names and takes precedence over setting 4, which prints signature
            // images; with neither set, only the labels appear. Person indices 4, 2 and 5 go with
            // 负责, 审核 and 试验 respectively.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(c111, top, 100, dy2), font2, b, report.GetTestPerson(4), Alignment.Left);
                DrawText(g, new Rectangle(c222, top, 100, dy2), font2, b, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(c333, top, 100, dy2), font2, b, report.GetTestPerson(5), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, c111, top, report.GetPersonPath(4));
                PrintImage(g, c222, top, report.GetPersonPath(2));
                PrintImage(g, c333, top, report.GetPersonPath(5));
            }
            // Advancing the offset here makes the next call draw the following page, so it must
            // come after everything that reads PageInReportOffSet.
            PageInReportOffSet++;
            //释放资源
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            p.Dispose();
            b.Dispose();
        }
    }
}
