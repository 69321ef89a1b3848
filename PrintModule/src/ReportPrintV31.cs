/*
 * Prints one page of a portrait concrete strength report each time Print is called from a
 * PrintPage event, and PrintTotalPages gives the page count from the same arithmetic. The shared
 * counter PageInReportOffSet is the zero-based page index. Print reads it to choose the header
 * block, the first data row and the footer number, then increments it at the end, so calls must
 * come in page order. Rows come from one combined index over batches and members, whose order
 * follows the S_BATCHFIRST setting. Settings read through GetSetting also decide whether every
 * page repeats the client block and how signatures are printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 印刷帳票 縦
    /// </summary>
    [Serializable()]
    class ReportPrintV31 : ReportPrintFormat
    {
        const int S_BATCHFIRST = 0, S_ALLDATA = 1, S_DRAWTEXT = 3, S_DRAWIMAGE = 4;
        /// <summary>
        /// Fixes the layout constants used by both methods: no cover page, a page counter starting
        /// at zero, and row capacities per page.
        /// </summary>
        public ReportPrintV31()
        {
            Name = "纵向31—河北石家庄";
            Note = @"打印方向：纵向打印
报告封面:无
";
            IsTransversePrint = false;
            // The first page holds 14 data rows because the client block takes space above the
            // table, and later pages hold 18; both page counting and each page's start row derive
            // from these two numbers.
            CountOfFirstPage = 14;
            CountOfOtherPage = 18;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Counts pages from the total of members and batches. With S_ALLDATA every page holds
        /// CountOfFirstPage rows, so 40 rows give 39/14+1 = 3 pages. Otherwise the first page holds
        /// 14 and the rest 18: for 40 rows, (40-14-1)/18+1 = 2, plus one because 40-14 &gt; 0,
        /// giving 3 pages of 14, 18 and 8. For 14 rows or fewer, integer division truncates toward
        /// zero, e.g. (-1)/18 = 0, so the result is 1; an empty report also yields one page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int count = report.PartCount + report.BatchCount;
            int pageCount = 0; ;
            if (GetSetting(S_ALLDATA))
            {
                pageCount = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                pageCount = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    pageCount++;
            }
            return pageCount;
        }

        /// <summary>
        /// Draws the page given by PageInReportOffSet into e.Graphics, moving down with a running y
        /// coordinate from the top margin. The order is title, header line, client block (first
        /// page or S_ALLDATA only), result table, conclusion, signatures and page number. The table
        /// always takes its full dataCount height, so everything below it sits at the same place on
        /// every page of a kind.
        /// </summary>
        public override void Print(CProject prj, CReport report, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // rowHeight sizes only the title; rowHeight2 is the height of every header, block and
            // table row.
            int rowHeight = 30;
            int rowHeight2 = 28;

            int width = right - left;

            #region ---声明绘图工具---
            Graphics g = e.Graphics;
            Font fTitle = new System.Drawing.Font("宋体", 16, FontStyle.Bold);
            Font f1 = new System.Drawing.Font("宋体", 11);
            Font f2 = new System.Drawing.Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen myPen = new Pen(b);
            StringFormat vSF = new StringFormat();
            vSF.Alignment = StringAlignment.Center;
            vSF.LineAlignment = StringAlignment.Center;
            vSF.FormatFlags = StringFormatFlags.LineLimit;
            #endregion

            #region ---变量---
            int x = left;
            int y = top;
            int cpIndex = 0;
            int dataCount = 0;
            // Same page count as PrintTotalPages, recomputed here so the footer and HasMorePages
            // agree with it.
            int count = report.PartCount + report.BatchCount;
            int pageCount = 0;
            if (GetSetting(S_ALLDATA))
            {
                pageCount = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                pageCount = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    pageCount++;
            }
            // Another page is requested only while the current zero-based index is below the last
            // one; with 3 pages, indexes 0 and 1 set HasMorePages and index 2 ends the job.
            if (PageInReportOffSet < pageCount - 1)
                e.HasMorePages = true;

            #endregion

            g.DrawString(ReportTitle, fTitle, b,
                new Rectangle(x, y, width, rowHeight), vSF);
            // The title row is followed by one blank row of the same height.
            y += 2 * rowHeight;

            // Header line: project name at the left, contract number 260 pixels in, and the report
            // number right-aligned in the last 300 pixels of the width.
            DrawText(g, new Rectangle(x, y, 200, rowHeight2), f1, b,
                string.Format(" 工程名称:{0}", prj.PrjName), Alignment.Left);
            DrawText(g, new Rectangle(x + 260, y, 100, rowHeight2), f1, b,
                " 合同号：" + prj.GetBasicString(schema.ConWorkID), Alignment.Left);
            DrawText(g, new Rectangle(right - 300, y, 300, rowHeight2), f1, b,
                "编号：" + report.ReportID, Alignment.Right);

            y += rowHeight2;
            // The client block appears only on the first page, or on every page when S_ALLDATA is
            // on, which is why both page-count formulas treat that setting as every page holding
            // CountOfFirstPage rows.
            if (PageInReportOffSet == 0 || GetSetting(S_ALLDATA))
            {
                #region ---委托记录---
                int x0 = x;
                // Four columns: an 80-pixel label, a 220-pixel value, another 80-pixel label and a
                // value that runs to the right margin.
                int x1 = x0 + 80;
                int x3 = x1 + 220;
                int x4 = x3 + 80;

                ////委托记录和测试记录的竖线
                g.DrawRectangle(myPen, new Rectangle(x0, y, x1 - x0, 4 * rowHeight2));
                // Boxes round the two label columns give the block its vertical lines.
                g.DrawRectangle(myPen, new Rectangle(x3, y, x4 - x3, 4 * rowHeight2));

                g.DrawRectangle(myPen, new Rectangle(x0, y, width, 4 * rowHeight2));
                // Row boxes at rows 1 and 3 (i = 0 gives y + 28, i = 1 gives y + 84 with 28-pixel
                // rows) have top and bottom edges that, together with the outer box, draw all the
                // horizontal lines.
                for (int i = 0; i < 2; i++)
                {
                    g.DrawRectangle(myPen, new Rectangle(x0,
                        y + (i * 2 + 1) * rowHeight2, width, rowHeight2));
                }

                DrawText(g, new Rectangle(x0, y, x1 - x0, rowHeight2), f1, b,
                    "委托单位", Alignment.Center);
                DrawText(g, new Rectangle(x1, y, x3 - x1, rowHeight2), f1, b,
                    prj.GetBasicString(orginf_para.RegUnitName), Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight2), f1, b,
                    "检测依据", Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight2), f1, b,
                prj.GetSpecName(media_para.SpecID), Alignment.Left);

                y += rowHeight2;
                DrawText(g, new Rectangle(x0, y, x1 - x0, rowHeight2), f1, b,
                    "检测部位", Alignment.Center);
                DrawText(g, new Rectangle(x1, y, x3 - x1, rowHeight2), f1, b,
                    report.GetString((int)report_para.TestPart), Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight2), f1, b,
                    "检测设备", Alignment.Center);
                // The device cell wraps the machine name stored in the report between fixed text.
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight2), f1, b,
                    "norberix" + report.GetString((int)report_para.MachineName) + "数字回弹仪", Alignment.Left);

                y += rowHeight2;
                DrawText(g, new Rectangle(x0, y, x1 - x0, rowHeight2), f1, b,
                 "现场描述", Alignment.Center);
                DrawText(g, new Rectangle(x1, y, x3 - x1, rowHeight2), f1, b,
                    report.GetString((int)report_para.TestDescribe), Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight2), f1, b,
                    "检测环境", Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight2), f1, b,
                 report.GetString((int)report_para.TestWeather), Alignment.Left);

                y += rowHeight2;
                DrawText(g, new Rectangle(x0, y, x1 - x0, rowHeight2), f1, b,
                    "检测单位", Alignment.Center);
                // The testing unit name comes from a static field, not from the project.
                DrawText(g, new Rectangle(x1, y, x3 - x1, rowHeight2), f1, b,
                    BaseUnitTable.Field_Name, Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight2), f1, b,
                    "报告日期", Alignment.Center);
                // A missing report date prints as "--"; otherwise the date is written as year,
                // month and day without zero padding.
                string str = "--";
                if (report.ReportDate != null)
                {
                    str = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight2), f1, b,
                    str, Alignment.Left);

                y += rowHeight2;
                // First data row for this page: zero on the first page; with S_ALLDATA, page index
                // p starts at p × 14, so page index 2 starts at row 28.
                cpIndex = PageInReportOffSet * CountOfFirstPage;
                dataCount = CountOfFirstPage;
                #endregion
            }
            else
            {
                //计算页面数据量
                cpIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                // The start index set just above skips the first page's 14 rows and 18 for each
                // page in between, so page index 2 starts at row 14 + 1 × 18 = 32; each such page
                // then holds 18 rows.
                dataCount = CountOfOtherPage;
            }

            #region ---测量记录---
            // The side label spans the two header rows plus every data row, and a newline between
            // its characters makes it read top to bottom.
            g.DrawRectangle(myPen, new Rectangle(x, y, 30, (dataCount + 2) * rowHeight2));
            DrawText(g, new Rectangle(x, y, 30, (dataCount + 2) * rowHeight2), f1, b,
                "检\n测\n结\n果", Alignment.Center);

            //声明要进行测量记录的横坐标
            int cc0 = right - 50;
            // Column edges are measured left from the right margin: four 50-pixel strength columns
            // from cc3 to right, and four 40-pixel columns for category, count, grade and age, so
            // cc7 = right − 360.
            int cc1 = cc0 - 50;
            int cc2 = cc1 - 50;
            int cc3 = cc2 - 50;
            int cc4 = cc3 - 40;
            int cc5 = cc4 - 40;
            int cc6 = cc5 - 40;
            int cc7 = cc6 - 40;

            // The structure-part column takes whatever width is left between the side label and
            // cc7, e.g. 700 − 30 − 360 = 310 pixels when the margin box is 700 pixels wide.
            int xx0 = x + 30;
            Rectangle rect;
            // The first five headings are two rows tall; only the strength heading splits into a
            // one-row title over four subheadings.
            rect = new Rectangle(xx0, y, cc7 - xx0, 2 * rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "结构部位", Alignment.Center);

            rect = new Rectangle(cc7, y, cc6 - cc7, 2 * rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "类别", Alignment.Center);

            rect = new Rectangle(cc6, y, cc5 - cc6, 2 * rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "测区\n 数", Alignment.Center);

            rect = new Rectangle(cc5, y, cc4 - cc5, 2 * rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "设计\n等级", Alignment.Center);

            rect = new Rectangle(cc4, y, cc3 - cc4, 2 * rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "龄期\n 天", Alignment.Center);

            rect = new Rectangle(cc3, y, right - cc3, rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "混凝土抗压强度(MPa)", Alignment.Center);

            rect = new Rectangle(cc3, y + rowHeight2, cc2 - cc3, rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "平均值", Alignment.Center);

            rect = new Rectangle(cc2, y + rowHeight2, cc1 - cc2, rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "标准差", Alignment.Center);

            rect = new Rectangle(cc1, y + rowHeight2, cc0 - cc1, rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "最小值", Alignment.Center);

            rect = new Rectangle(cc0, y + rowHeight2, right - cc0, rowHeight2);
            g.DrawRectangle(myPen, rect);
            DrawText(g, rect, f1, b, "推定值", Alignment.Center);

            y += 2 * rowHeight2;

            // One box frames all dataCount rows, so unfilled rows on the last page still show an
            // empty framed area.
            g.DrawRectangle(myPen, new Rectangle(xx0, y, right - xx0, dataCount * rowHeight2));

            // Saved so the conclusion starts below the full table even when rows run out early.
            int yStop = y + dataCount * rowHeight2;
            int iPage = 0;
            // S_BATCHFIRST lists batches before members; both branches treat cpIndex as one index
            // over the combined list.
            if (GetSetting(S_BATCHFIRST))
            {
                // Post-increment: after dataCount rows the failing test leaves iPage at dataCount
                // + 1, while a break leaves it at the row number where data ran out.
                while (iPage++ < dataCount)
                {
                    // Indexes below BatchCount are batches; the rest map to members by subtracting
                    // BatchCount.
                    if (cpIndex < report.BatchCount)
                    {
                        //批量数据
                        #region ---批量---
                        CBatch batch = report.GetBatch(cpIndex);
                        rect = new Rectangle(xx0, y, cc7 - xx0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.Name, Alignment.Center);

                        rect = new Rectangle(cc7, y, cc6 - cc7, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, "批量", Alignment.Center);

                        rect = new Rectangle(cc6, y, cc5 - cc6, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(cc5, y, cc4 - cc5, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        // A grade of DesignClass.None and a negative age both print as "--"
                        // instead of a value; all four row blocks follow this rule.
                        if (batch.BatchDesignClass == DesignClass.None)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, batch.BatchDesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(cc4, y, cc3 - cc4, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        if (batch.Days < 0)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, batch.Days.ToString(), Alignment.Center);

                        rect = new Rectangle(cc3, y, cc2 - cc3, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        // The four strength cells come from GetResultString with DataView keys, in
                        // the order of the subheadings: mean, deviation, minimum and estimated
                        // value.
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_MPA), Alignment.Center);

                        rect = new Rectangle(cc2, y, cc1 - cc2, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_Stdev),
                            Alignment.Center);

                        rect = new Rectangle(cc1, y, cc0 - cc1, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_Min),
                            Alignment.Center);

                        rect = new Rectangle(cc0, y, right - cc0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_FCUK_MPA),
                          Alignment.Center);

                        y += rowHeight2;
                        #endregion
                    }
                    else
                    {
                        //构件数据
                        int pReadDataCount = cpIndex - report.BatchCount;//构件
                        // Past the last member the table ends early, and the break skips the
                        // cpIndex increment.
                        if (pReadDataCount >= report.PartCount)
                            break;
                        #region ---构件---
                        CPartData part = report.GetPart(pReadDataCount);
                        rect = new Rectangle(xx0, y, cc7 - xx0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.PartName, Alignment.Center);

                        rect = new Rectangle(cc7, y, cc6 - cc7, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, "构件", Alignment.Center);

                        rect = new Rectangle(cc6, y, cc5 - cc6, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(cc5, y, cc4 - cc5, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        if (part.DesignClass == DesignClass.None)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, part.DesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(cc4, y, cc3 - cc4, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        if (part.Days < 0)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, part.Days.ToString(), Alignment.Center);

                        rect = new Rectangle(cc3, y, cc2 - cc3, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_MPA), Alignment.Center);

                        rect = new Rectangle(cc2, y, cc1 - cc2, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_Stdev),
                            Alignment.Center);

                        rect = new Rectangle(cc1, y, cc0 - cc1, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_Min),
                            Alignment.Center);

                        rect = new Rectangle(cc0, y, right - cc0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_FCUK_MPA),
                          Alignment.Center);

                        y += rowHeight2;
                        #endregion
                    }
                    // Advances the combined index for the next row on this page only; the next
                    // page recomputes its start from PageInReportOffSet.
                    cpIndex++;
                }
            }
            else
            {
                // Members first: indexes below PartCount are members, and the rest are batches at
                // cpIndex − PartCount.
                while (iPage++ < dataCount)
                {
                    if (cpIndex < report.PartCount)
                    {
                        #region ---构件---
                        CPartData part = report.GetPart(cpIndex);
                        rect = new Rectangle(xx0, y, cc7 - xx0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.PartName, Alignment.Center);

                        rect = new Rectangle(cc7, y, cc6 - cc7, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, "构件", Alignment.Center);

                        rect = new Rectangle(cc6, y, cc5 - cc6, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(cc5, y, cc4 - cc5, rowHeight2);
                        g.DrawRectangle(myPen, rect);

                        if (part.DesignClass == DesignClass.None)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, part.DesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(cc4, y, cc3 - cc4, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        if (part.Days < 0)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, part.Days.ToString(), Alignment.Center);

                        rect = new Rectangle(cc3, y, cc2 - cc3, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_MPA), Alignment.Center);

                        rect = new Rectangle(cc2, y, cc1 - cc2, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_Stdev),
                            Alignment.Center);

                        rect = new Rectangle(cc1, y, cc0 - cc1, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_Min),
                            Alignment.Center);

                        rect = new Rectangle(cc0, y, right - cc0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, part.GetResultString(DataView.RD_FCUK_MPA),
                          Alignment.Center);

                        y += rowHeight2;
                        #endregion
                    }
                    else
                    {
                        //批量数据
                        int pReadDataCount = cpIndex - report.PartCount;
                        // Running out of batches ends the table here, just as running out of
                        // members does in the other branch.
                        if (pReadDataCount >= report.BatchCount)
                            break;
                        #region ---批量---
                        CBatch batch = report.GetBatch(pReadDataCount);
                        rect = new Rectangle(xx0, y, cc7 - xx0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.Name, Alignment.Center);

                        rect = new Rectangle(cc7, y, cc6 - cc7, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, "批量", Alignment.Center);

                        rect = new Rectangle(cc6, y, cc5 - cc6, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(cc5, y, cc4 - cc5, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        if (batch.BatchDesignClass == DesignClass.None)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, batch.BatchDesignClass.ToString(), Alignment.Center);

                        rect = new Rectangle(cc4, y, cc3 - cc4, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        if (batch.Days < 0)
                            DrawText(g, rect, f1, b, "--", Alignment.Center);
                        else
                            DrawText(g, rect, f1, b, batch.Days.ToString(), Alignment.Center);

                        rect = new Rectangle(cc3, y, cc2 - cc3, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_MPA), Alignment.Center);

                        rect = new Rectangle(cc2, y, cc1 - cc2, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_Stdev),
                            Alignment.Center);

                        rect = new Rectangle(cc1, y, cc0 - cc1, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_Min),
                            Alignment.Center);

                        rect = new Rectangle(cc0, y, right - cc0, rowHeight2);
                        g.DrawRectangle(myPen, rect);
                        DrawText(g, rect, f1, b, batch.GetResultString(DataView.RD_FCUK_MPA),
                          Alignment.Center);

 
                        y += rowHeight2;
                        #endregion
                    }
                    cpIndex++;
                }
            }

            // True only when the loop stopped by break. With 8 rows left on an 18-row page, the
            // break comes at iPage = 9, so the end note goes in the ninth row; exactly 18 rows
            // leave iPage at 19 and print no note.
            if (iPage < dataCount + 1)
                DrawText(g, new Rectangle(xx0, y, cc7 - xx0, rowHeight2), f1, b,
                    "以下没有检测内容", Alignment.Center);

            #endregion
            // Jumps past any empty rows to the saved bottom of the table.
            y = yStop;
            #region ---报告结论与签字---

            //结论栏
            g.DrawRectangle(myPen, new Rectangle(x, y, 30, 9 * rowHeight2));
            // The conclusion block is nine rows tall: a side label, with the report's conclusion
            // text centred in the large box.
            DrawText(g, new Rectangle(x, y, 30, 9 * rowHeight2), f1, b,
                "结\n论", Alignment.Center);
            g.DrawRectangle(myPen, new Rectangle(xx0, y, right - xx0, 9 * rowHeight2));
            DrawText(g, new Rectangle(xx0, y, right - xx0, 9 * rowHeight2), f1, b,
                report.GetString((int)report_para.Conclusion), Alignment.Center);

            //签字栏
            y += 9 * rowHeight2;
            // Signature line: three labels, at the left margin, 230 pixels in, and 150 pixels from
            // the right margin.
            DrawText(g, new Rectangle(x, y, 100, rowHeight2), f1, b,
                "检测人：", Alignment.Left);
            DrawText(g, new Rectangle(x + 230, y, 150, rowHeight2), f1, b,
                "审核人：", Alignment.Left);
            DrawText(g, new Rectangle(right - 150, y, 150, rowHeight2), f1, b,
                "批准人：", Alignment.Left);

            // Names or images start 55 pixels after each label.
            int x5 = x + 55;
            int x7 = x + 230 + 55;
            int x9 = right - 150 + 55;

            // S_DRAWTEXT takes precedence over S_DRAWIMAGE, and with neither set the three
            // signature places stay blank; persons 0, 2 and 3 fill them in order.
            if (GetSetting(S_DRAWTEXT))
            {
                DrawText(g, new Rectangle(x5, y, 100, rowHeight2), f1, b,
                    report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(x7, y, 100, rowHeight2), f1, b,
                    report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(x9, y, 100, rowHeight2), f1, b,
                    report.GetTestPerson(3), Alignment.Left);
            }
            else if (GetSetting(S_DRAWIMAGE))
            {
                PrintImage(g, x5, y, report.GetPersonPath(0));
                PrintImage(g, x7, y, report.GetPersonPath(2));
                PrintImage(g, x9, y, report.GetPersonPath(3));
            }

            y += rowHeight2;
            // Page number line, using the one-based page index and the count computed above.
            DrawText(g, new Rectangle(x, y, right, rowHeight2), f1, b,
            string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, pageCount),
            Alignment.Center);

            #endregion

            // Advances the shared page index for the next PrintPage call, so each call prints the
            // following page.
            PageInReportOffSet++;
            #region ---资源释放---
            // Disposes the fonts, string format, pen and brush created at the start,
            // after all drawing is done.
            fTitle.Dispose();
            f1.Dispose();
            f2.Dispose();
            vSF.Dispose();
            myPen.Dispose();
            b.Dispose();
            #endregion
        }

    }
}
