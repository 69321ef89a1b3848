/*
 * Lays out one page of a portrait rebound-hammer strength report per call, drawing straight onto
 * the print event's Graphics at fixed offsets from the margin bounds. PrintTotalPages and Print
 * use the same page-count arithmetic. Print relies on the inherited PageInReportOffSet counter,
 * which starts at zero, to know which page it is drawing: from it Print picks the header layout
 * and the slice of rows, then advances it by one. Parts and batches form one combined sequence of
 * table rows, and setting 0 decides which list comes first. Setting 1 repeats the project block on
 * every page at 12 rows each; otherwise only the first page carries it and later pages hold 25
 * rows.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    #region 回弹法检测报告V35——浙江安吉
    /// <summary>
    /// 回弹法检测报告V35——浙江安吉
    /// </summary>
    [Serializable]
    class ReportPrintV35 : ReportPrintFormat
    {
        #region 构造函数

        /// <summary>
        /// Sets the paging figures both methods depend on: 12 table rows on a page that carries the
        /// project block, 25 on a continuation page, and no cover. The page counter starts at zero
        /// so that the first Print call draws the first page.
        /// </summary>
        public ReportPrintV35()
        {
            Name = "纵向35—浙江安吉";
            Note = "打印方向：纵向打印\r\n无报告封面\r\n";
            IsTransversePrint = false;
            CountOfFirstPage = 12;
            CountOfOtherPage = 25;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";
        }
        #endregion

        #region 方法
        /// <summary>
        /// 打印总页数
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            // Parts and batches share one numbered sequence, so the page count depends only on
            // their sum.
            int i = report.PartCount + report.BatchCount;
            int j = 0;
            if (GetSetting(1))
            {//打印构件检测
                // Every page holds CountOfFirstPage rows here, and the expression is a ceiling
                // division: 25 records give 24/12+1 = 3 pages. Zero records still give one page,
                // because C# integer division truncates toward zero ((-1)/12 = 0).
                j = (i - 1) / CountOfFirstPage + 1;
            }
            else
            {//打印批的信息
                // The first page takes 12 rows and each later page takes 25. With 30 records,
                // (30-12-1)/25+1 = 1, and since 30-12 = 18 > 0 the next line adds one, giving 2.
                // With 12 or fewer records the numerator is negative and truncates to 0, so the
                // result stays 1.
                j = (i - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // The extra page counts the first page, which the expression above leaves out.
                // With 13 records this gives 0/25+1+1 = 2, and with 38 it gives 25/25+1+1 = 3.
                if ((i - CountOfFirstPage) > 0) j++;
            }
            return j;
        }
        /// <summary>
        /// 打印调用函数
        /// </summary>
        /// <param name="report">报告数据</param>
        /// <param name="e">打印事件参数，控制ui输出和是否继续打印</param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Every position is an offset from the printer's margin rectangle, so the layout moves
            // with the margins, but the column widths are fixed numbers and do not scale.
            int left = e.MarginBounds.Left;//左边界
            int top = e.MarginBounds.Top;//上边界
            int right = e.MarginBounds.Right;//右边界
            // _rowHeight spaces only the two title lines; every table, note and footer row uses
            // _noteRowHeight.
            int _rowHeight = 30;//行高度
            int _noteRowHeight = 25;//说明部分的行高度
            int _width = right - left;//打印区域宽度
            Graphics g = e.Graphics;
            Font font0 = new Font("宋体", 16, FontStyle.Bold);
            Font font1 = new Font("宋体", 11);
            Font font2 = new Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);
            // Only the two DrawString title calls use this format. It centres the text both ways,
            // and LineLimit stops partly clipped lines from being laid out.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            // x stays at the left margin throughout, and y is the running cursor that every
            // section advances. Each section starts where the previous one ended, so their order
            // below matters.
            int x = left, y = top, i;
            int beginIndex = 0;
            int rowCount = 0;
            /*-----计算一些需要打印的数据------*/
            int totalRecord = report.PartCount + report.BatchCount;
            // Repeats the PrintTotalPages arithmetic. The two must stay in step, because this
            // value is printed as the page total and also decides HasMorePages.
            int totalPage = 0;
            if (GetSetting(1))
            {//打印构件检测
                totalPage = (totalRecord - 1) / CountOfFirstPage + 1;
            }
            else
            {//打印批的信息
                totalPage = (totalRecord - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((totalRecord - CountOfFirstPage) > 0) totalPage++;
            }

            // PageInReportOffSet is the zero-based index of the page being drawn, and another page
            // is requested only while it is below the last index. With totalPage 2, the call at
            // offset 0 sets HasMorePages and the call at offset 1 leaves it false.
            if (PageInReportOffSet < totalPage - 1) e.HasMorePages = true;//如果还有剩余数据，提前判定是否需要打印

            /*-------打印标题-------*/
            g.DrawString(ReportTitle, font0, b, new Rectangle(x, y, _width, _rowHeight), format);
            y += _rowHeight;
            /*----检测单位名称----*/
            g.DrawString(BaseUnitTable.Field_Name, font2, b, new Rectangle(x, y, _width, _rowHeight), format);
            // BaseUnitTable supplies the testing unit's name for this subtitle, and its address,
            // phone and postal code for the footer.
            y += _rowHeight;
            /*-------------------*/
            DrawText(g, new Rectangle(right - 300, y, 300, _noteRowHeight), font1, b, " 委托编号:" + prj.GetBasicString(2), ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 60, y, 60, _noteRowHeight), font1, b, string.Format(" 共{0}页", totalPage), ReportPrintFormat.Alignment.Right);
            y += _noteRowHeight;

            /*------打印表格------*/
            int x1, x2, x3, x4, x5, x6;
            Rectangle rect;
            // The project block is drawn on the first page, or on every page when setting 1 is on.
            // The branch also fixes where this page's slice of the combined sequence begins and
            // how many rows it may use.
            if (PageInReportOffSet == 0 || GetSetting(1))
            {//打印构件检测
                // The header grid runs left to right as a 30-wide side caption column, an 80-wide
                // label column, a 200-wide value column, another 80-wide label column, and the
                // remaining width for right-hand values.
                x1 = x + 30;
                x2 = x1 + 80;
                x3 = x2 + 200;
                x4 = x3 + 80;
                // The side captions split the block's 13 rows into 8 for project details and 5 for
                // test details. The rows written below add up to the same 13 (2+2+2+1+1+1+1+1+2),
                // so each y step must match these heights or the text drifts off the grid.
                g.DrawRectangle(p, new Rectangle(x, y, x1 - x, 8 * _noteRowHeight));
                DrawText(g, new Rectangle(x, y, x1 - x, 8 * _noteRowHeight), font1, b, "工\n程\n概\n况", ReportPrintFormat.Alignment.Center);
                g.DrawRectangle(p, new Rectangle(x, y + 8 * _noteRowHeight, x1 - x, 5 * _noteRowHeight));
                DrawText(g, new Rectangle(x, y + 8 * _noteRowHeight, x1 - x, 5 * _noteRowHeight), font1, b, "检\n测\n情\n况", ReportPrintFormat.Alignment.Center);
                //x1x3部分
                g.DrawRectangle(p, new Rectangle(x1, y, x2 - x1, 13 * _noteRowHeight));
                // The right label column is boxed as rows 0-9 and rows 11-12 separately. Row 10 is
                // left open because the standard row spans from the value column to the right
                // edge.
                g.DrawRectangle(p, new Rectangle(x3, y, x4 - x3, 10 * _noteRowHeight));
                g.DrawRectangle(p, new Rectangle(x3, y + 11 * _noteRowHeight, x4 - x3, 2 * _noteRowHeight));
                // Horizontal rules come from overlapping rectangles rather than lines: the outer
                // box, a box over rows 2-3, and single-row boxes for rows 6-10. Rows 0-1, 4-5 and
                // 11-12 are closed by the edges of their neighbours.
                g.DrawRectangle(p, new Rectangle(x1, y, right - x1, 13 * _noteRowHeight));
                g.DrawRectangle(p, new Rectangle(x1, y + 2 * _noteRowHeight, right - x1, 2 * _noteRowHeight));
                for (i = 0; i < 5; i++)
                {
                    g.DrawRectangle(p, new Rectangle(x1, y + (i + 6) * _noteRowHeight, right - x1, _noteRowHeight));
                }
                /*------------------------------*/
                /*-------x1x3有合并单元格---------*/
                DrawText(g, new Rectangle(x1, y, x2 - x1, 2 * _noteRowHeight), font1, b, "工程名称", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, 2 * _noteRowHeight), font1, b, prj.PrjName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, 2 * _noteRowHeight), font1, b, "委托单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, 2 * _noteRowHeight), font1, b, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
                y += 2 * _noteRowHeight;

                // Two-row cells hold the labels that carry an embedded newline, so both lines of
                // the label fit.
                DrawText(g, new Rectangle(x1, y, x2 - x1, 2 * _noteRowHeight), font1, b, "结构或\n构件名称", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, 2 * _noteRowHeight), font1, b, report.GetString(0), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, 2 * _noteRowHeight), font1, b, "见证单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, 2 * _noteRowHeight), font1, b, prj.GetBasicString(5), ReportPrintFormat.Alignment.Left);
                y += 2 * _noteRowHeight;

                DrawText(g, new Rectangle(x1, y, x2 - x1, 2 * _noteRowHeight), font1, b, "设计强度\n等级", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, 2 * _noteRowHeight), font1, b, report.GetString(26), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, 2 * _noteRowHeight), font1, b, "施工单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, 2 * _noteRowHeight), font1, b, prj.GetBasicString(7), ReportPrintFormat.Alignment.Left);
                y += 2 * _noteRowHeight;

                DrawText(g, new Rectangle(x1, y, x2 - x1, _noteRowHeight), font1, b, "浇筑日期", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, _noteRowHeight), font1, b, report.GetString(25), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, _noteRowHeight), font1, b, "见证人", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, _noteRowHeight), font1, b, prj.GetBasicString(6), ReportPrintFormat.Alignment.Left);
                y += _noteRowHeight;

                DrawText(g, new Rectangle(x1, y, x2 - x1, _noteRowHeight), font1, b, "输出方式", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, _noteRowHeight), font1, b, report.GetString(27), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, _noteRowHeight), font1, b, "生产单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, _noteRowHeight), font1, b, report.GetString(12), ReportPrintFormat.Alignment.Left);
                y += _noteRowHeight;

                DrawText(g, new Rectangle(x1, y, x2 - x1, _noteRowHeight), font1, b, "检测原因", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, _noteRowHeight), font1, b, report.GetString(7), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, _noteRowHeight), font1, b, "检测内容", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, _noteRowHeight), font1, b, "回弹检测", ReportPrintFormat.Alignment.Left);
                y += _noteRowHeight;

                DrawText(g, new Rectangle(x1, y, x2 - x1, _noteRowHeight), font1, b, "检测日期", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, _noteRowHeight), font1, b, report.GetString(13), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, _noteRowHeight), font1, b, "检测地点", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, _noteRowHeight), font1, b, report.GetString(9), ReportPrintFormat.Alignment.Left);
                y += _noteRowHeight;

                DrawText(g, new Rectangle(x1, y, x2 - x1, _noteRowHeight), font1, b, "检测依据", ReportPrintFormat.Alignment.Center);
                // The standard name spans from the value column to the right margin, filling the
                // gap left in the right label column.
                DrawText(g, new Rectangle(x2, y, right - x2, _noteRowHeight), font1, b, prj.GetSpecName(1), ReportPrintFormat.Alignment.Left);
                y += _noteRowHeight;

                DrawText(g, new Rectangle(x1, y, x2 - x1, 2 * _noteRowHeight), font1, b, "检测仪器\n及编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, 2 * _noteRowHeight), font1, b, "回弹仪 " + report.GetString(14), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, 2 * _noteRowHeight), font1, b, "仪器检定\n证书", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, 2 * _noteRowHeight), font1, b, report.GetString(23), ReportPrintFormat.Alignment.Left);
                y += 2 * _noteRowHeight;

                // With the project block, each page holds CountOfFirstPage rows, so page n starts
                // at n*12. When setting 1 is off, this branch runs only for page 0 and gives index
                // 0.
                beginIndex = PageInReportOffSet * CountOfFirstPage;
                rowCount = CountOfFirstPage;

            }
            else
            {//打印批的信息
                // Continuation pages skip the 12 rows on the first page and then take 25 per page,
                // so the page at offset 2 starts at 12 + 1*25 = 37.
                beginIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                rowCount = CountOfOtherPage;
            }

            // Data columns are laid out from the right margin leftward, with fixed widths of 80,
            // 80, 50, 50, 50 and 45 (355 in all). The name column on the left takes whatever width
            // remains.
            x1 = right - 80;
            x2 = x1 - 80;
            x3 = x2 - 50;
            x4 = x3 - 50;
            x5 = x4 - 50;
            x6 = x5 - 45;

            // The column header is two rows tall, and the name and area-count headers span both
            // rows.
            rect = new Rectangle(x, y, x6 - x, 2 * _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "构件名称", ReportPrintFormat.Alignment.Center);

            rect = new Rectangle(x6, y, x5 - x6, 2 * _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "测区\n数", ReportPrintFormat.Alignment.Center);
            // The strength heading spans the mean, deviation and minimum columns in the top header
            // row, and those three sub-headings fill the second row.
            rect = new Rectangle(x5, y, x2 - x5, _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);

            rect = new Rectangle(x5, y + _noteRowHeight, x4 - x5, _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "平均值", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(x4, y + _noteRowHeight, x3 - x4, _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "标准差", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(x3, y + _noteRowHeight, x2 - x3, _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "最小值", ReportPrintFormat.Alignment.Center);

            // Carbonation depth and estimated strength also span both header rows, to the right of
            // the strength group.
            rect = new Rectangle(x2, y, x1 - x2, 2 * _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "碳化深度\n(mm)", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(x1, y, right - x1, 2 * _noteRowHeight);
            g.DrawRectangle(p, rect);
            DrawText(g, rect, font1, b, "砼强度推\n定值(MPa)", ReportPrintFormat.Alignment.Center);
            y += 2 * _noteRowHeight;

            /*-------进行表格的绘制-------*/
            g.DrawRectangle(p, new Rectangle(x, y, right - x, rowCount * _noteRowHeight));
            // The table box is drawn at its full rowCount height however many rows are filled.
            // tableBound records its bottom, so the notes land at the same place on every page of
            // a given layout.
            int tableBound = y + rowCount * _noteRowHeight;
            int ii = 0;
            // Setting 0 puts batches at indices 0 to BatchCount-1 and parts after them; otherwise
            // parts come first. With 3 batches and 20 parts in batch-first order, index 5 maps to
            // part 5-3 = 2.
            if (GetSetting(0))
            {//打印批的信息
                // ii counts loop tests, not rows drawn, so its value after the loop shows whether
                // the data ran out on this page.
                while (ii++ < rowCount)
                {
                    if (beginIndex < report.BatchCount)
                    {
                        // Both kinds of row fill the same seven columns. GetResultString index 1
                        // fills the mean, 3 the deviation, 2 the minimum and 0 the estimated
                        // strength.
                        CBatch batch = report.GetBatch(beginIndex);

                        rect = new Rectangle(x, y, x6 - x, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.Name, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x6, y, x5 - x6, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, "" + batch.AreaCount, ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x5, y, x4 - x5, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x4, y, x3 - x4, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x3, y, x2 - x3, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x2, y, x1 - x2, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        // Batches show their maximum area carbonation depth to one decimal, and a
                        // negative value prints as a dash.
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, rect, font1, b, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, font1, b, batch.AreaMaxCarb.ToString("N1"), ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x1, y, right - x1, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                    }
                    else if (beginIndex - report.BatchCount < report.PartCount)
                    {//打印构件统计信息
                        // In this order, parts sit after all batches, so the part index is shifted
                        // down by BatchCount.
                        CPartData part = report.GetPart(beginIndex - report.BatchCount);

                        rect = new Rectangle(x, y, x6 - x, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, part.PartName, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x6, y, x5 - x6, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, "" + part.AreaCount, ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x5, y, x4 - x5, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x4, y, x3 - x4, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x3, y, x2 - x3, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, part.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x2, y, x1 - x2, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        // Parts show their average carbonation depth rather than the maximum used
                        // for batches, and a negative average prints as a dash.
                        string strPartCarb = "--";
                        if (part.CarbAve >= 0)
                        {
                            strPartCarb = part.CarbAve.ToString("N1");
                        }
                        DrawText(g, rect, font1, b, strPartCarb, ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x1, y, right - x1, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                    }
                    else break;
                    // y and beginIndex advance only for rows that are drawn. Once both lists are
                    // used up the loop breaks, leaving y on the first empty row.
                    y += _noteRowHeight;
                    beginIndex++;
                }
            }
            else
            {//打印检测构件的信息
                // Same row loop with the order swapped: parts first, then batches shifted by
                // PartCount.
                while (ii++ < rowCount)
                {
                    if (beginIndex < report.PartCount)
                    {
                        CPartData data = report.GetPart(beginIndex);

                        rect = new Rectangle(x, y, x6 - x, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, data.PartName, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x6, y, x5 - x6, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, "" + data.AreaCount, ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x5, y, x4 - x5, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, data.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x4, y, x3 - x4, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, data.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x3, y, x2 - x3, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, data.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x2, y, x1 - x2, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        string strCarb = "--";
                        if (data.CarbAve >= 0)
                        {
                            strCarb = data.CarbAve.ToString("N1");
                        }
                        DrawText(g, rect, font1, b, strCarb, ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x1, y, right - x1, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, data.GetResultString(0), ReportPrintFormat.Alignment.Center);
                    }
                    else if (beginIndex - report.PartCount < report.BatchCount)
                    {//打印批的信息
                        // The batch index is offset by PartCount, because batches follow all parts
                        // in this order.
                        CBatch batch = report.GetBatch(beginIndex - report.PartCount);

                        rect = new Rectangle(x, y, x6 - x, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.Name, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x6, y, x5 - x6, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, "" + batch.AreaCount, ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x5, y, x4 - x5, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x4, y, x3 - x4, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(x3, y, x2 - x3, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x2, y, x1 - x2, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, rect, font1, b, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, font1, b, batch.AreaMaxCarb.ToString("N1"), ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x1, y, right - x1, _noteRowHeight);
                        g.DrawRectangle(p, rect);
                        DrawText(g, rect, font1, b, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                    }
                    else break;
                    y += _noteRowHeight;
                    beginIndex++;
                }
            }

            // A full page ends the loop on the failing test, leaving ii at rowCount+1, while a
            // break leaves ii at most rowCount. With rowCount 12 and only 4 rows left, ii is 5, so
            // the end marker is written in the first empty row.
            if (ii < rowCount + 1)
                DrawText(g, new Rectangle(x, y, 350, _noteRowHeight), font1, b, "以下没有检测内容", ReportPrintFormat.Alignment.Left);

            /*-----对说明栏的内容进行打印-----*/
            y = tableBound;
            // The notes start half a row below the table's fixed bottom, not below the last filled
            // row.
            y += (int)(0.5 * _noteRowHeight);
            // Each embedded line break in the note is followed by three spaces, which indent the
            // continuation lines under the first item.
            DrawText(g, new Rectangle(x, y, 50, 2 * _noteRowHeight), font1, b, "说明:1.报告或复制报告未加盖检测专用章无效；2.报告涂改无效；3.如对报告有异议，请\n   于取报告日起十五日内向我单位提出；4.本报告评定的强度指测试当日的强度，且仅对\n   被测部位负责。", ReportPrintFormat.Alignment.Left);
            y += 2 * _noteRowHeight;
            /*---------------------------*/
            /*-------对检测人员进行打印-------*/
            DrawText(g, new Rectangle(x, y, 100, _noteRowHeight), font1, b, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 200, y, 150, _noteRowHeight), font1, b, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 150, y, 150, _noteRowHeight), font1, b, "检测：", ReportPrintFormat.Alignment.Left);
            // Names or signature images start 40 units to the right of each label. Approval,
            // review and tester use person indices 3, 2 and 0 in both branches.
            int x7 = x + 40, x8 = x + 200 + 40, x9 = right - 150 + 40;
            // Setting 3 prints the names as text and takes precedence. Setting 4 prints signature
            // images only when setting 3 is off, and with neither setting only the labels appear.
            if (GetSetting(3))
            {//打印文本
                DrawText(g, new Rectangle(x7, y, 100, _noteRowHeight), font1, b, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x8, y, 100, _noteRowHeight), font1, b, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x9, y, 100, _noteRowHeight), font1, b, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {//打印电子签名
                // Each image is anchored at the row's top-left point beside its label, in the same
                // row as the label text.
                PrintImage(g, x7, y, report.GetPersonPath(3));
                PrintImage(g, x8, y, report.GetPersonPath(2));
                PrintImage(g, x9, y, report.GetPersonPath(0));
            }
            /*---------------------------*/
            /*-------报告时间、检测单位、各地址------*/
            y += _noteRowHeight;
            // ReportDate is nullable, and without a value the date line shows a dash. The pattern
            // writes month and day without leading zeros, so March prints as 3, not 03.
            string strDate = "--";
            if (report.ReportDate != null)
            {
                strDate = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            // The footer lines are right-anchored in a 300-wide band that ends at the right
            // margin.
            DrawText(g, new Rectangle(right - 300, y, 300, _noteRowHeight), font1, b, "报告日期：" + strDate, ReportPrintFormat.Alignment.Left);

            y += _noteRowHeight;
            DrawText(g, new Rectangle(right - 300, y, 300, _noteRowHeight), font1, b, "检测单位：" + BaseUnitTable.Field_Name + "（盖章）", ReportPrintFormat.Alignment.Left);

            y += _noteRowHeight;
            DrawText(g, new Rectangle(right - 300, y, 300, _noteRowHeight), font1, b, "地址:" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);

            y += _noteRowHeight;
            // Phone and postal code share the last line: the phone takes the band's first 200
            // units and the code the last 100.
            DrawText(g, new Rectangle(right - 300, y, 200, _noteRowHeight), font1, b, "电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 100, y, 100, _noteRowHeight), font1, b, "邮政编码：" + BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);
            /*---------------------------*/
            PageInReportOffSet++;
            // The page counter has already moved on, so the next PrintPage event draws the
            // following page. The fonts, the string format, the pen and the brush created for this
            // page are released before returning.
            font0.Dispose();
            font1.Dispose();
            font2.Dispose();
            format.Dispose();
            p.Dispose();
            b.Dispose();
        }
        #endregion
    }
    #endregion
}
