/*
 * Draws a multi-page concrete strength report, one page per PrintPage event. The inherited
 * PageInReportOffSet counter serves as the zero-based page index, and every drawing path advances
 * it by one. Index 0 is the cover (PrintReportV2_4Page1), the next ceil(batches/4) indices are
 * summary pages (PrintReportV2_4Page2), and the remaining ceil(parts/28) indices are detail tables
 * drawn inline in Print. PrintTotalPages, Print and PrintReportV2_4Page2 repeat the same page
 * arithmetic, so they must change together. Detail pages walk parts across batch boundaries and
 * resume where the previous page stopped.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 报告打印类
    /// </summary>
    [Serializable]
    class ReportPrintV06 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the fixed layout (portrait, four batches per summary page, 28 part rows per detail
        /// page) and starts the page counter at zero, so the first PrintPage event draws the cover.
        /// </summary>
        public ReportPrintV06()
        {

            Name = "纵向06—泉州";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n打印内容：批量\r\n";

            // 纵向打印
            IsTransversePrint = false;

            //前面打印1页，后面28页/页
            CountOfFirstPage = 4;
            // Together with CountOfFirstPage above, which Print and PrintReportV2_4Page2 use as
            // the number of batch columns per summary page, this fixes the page arithmetic: 28
            // part rows fill each detail page.
            CountOfOtherPage = 28;
            CountOfCover = 1;

            //批量  
            PageOffSet = 0;
            // PageInReportOffSet is the zero-based page index that Print dispatches on; every page
            // path increments it once, so it must be 0 for the cover to be drawn first.
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";

        }

        /// <summary>
        /// Counts pages with ceiling division. For example, 5 batches and 60 parts give (5-1)/4+1 =
        /// 2 summary pages and (60-1)/28+1 = 3 detail pages, plus 1 for the cover, so 6. With zero
        /// batches or zero parts, (0-1)/n truncates to 0 in C#, so each group still counts one
        /// page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int nBatchPageCount = 0;
            int nSingleOBjPageCount = 0;

            int nBatchCount = report.BatchCount;
            int nPartCount = 0;

            // Parts are summed over all batches because detail pages run continuously across batch
            // boundaries rather than starting a new page per batch.
            for (int i = 0; i < report.BatchCount; i++)
            {
                CBatch bc = report.GetBatch(i);
                nPartCount += bc.PartCount;
            }
            nBatchPageCount = (nBatchCount - 1) / CountOfFirstPage + 1;
            nSingleOBjPageCount = (nPartCount - 1) / CountOfOtherPage + 1;


            #region "批量"
            // The trailing 1 is the cover; keep the two quotients in step with the identical ones
            // in Print and PrintReportV2_4Page2, which decide HasMorePages.
            return nBatchPageCount + nSingleOBjPageCount + 1;
            #endregion
        }
        /// <summary>
        /// 绘制打印内容
        /// </summary>
        /// <param name="e">打印页面事件对象</param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Called once per page; it chooses what to draw from PageInReportOffSet: 0 gives the
            // cover, 1 through nBatchPageCount give summary pages, and higher indices give the
            // detail table drawn in the last branch.
            int left = e.MarginBounds.Left;  //左边距
            int top = e.MarginBounds.Top;    //上边距
            int right = e.MarginBounds.Right;//右边距

            int Spacing = 30;//换行间隔
            int FontHeight = 28;//字体高度

            int Width = right - left;                //打印宽度


            Graphics g = e.Graphics;
            Font Title1 = new Font("宋体", 20, FontStyle.Bold);


            Font heithtFont = new Font("宋体", 10);

            Font SmallFont = new Font("宋体", 12, FontStyle.Bold);

            Brush b = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(b);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            #region "定义"
            int xWidth = left;
            int yHeight = top;
            // nPOffSet counts rows already filled on the current detail page; filling stops when
            // it reaches nPrintP.
            int nPOffSet = 0;//单件分页偏移
            int nPrintP = 0;
            int nBatchCount = report.BatchCount;
            int nPartCount = 0;
            int nRowSum = 0;
            // Counts are recomputed from the report on every page, so each page reflects the
            // report as it is when that page is drawn.
            for (int i = 0; i < report.BatchCount; i++)
            {
                CBatch bc = report.GetBatch(i);
                nPartCount += bc.PartCount;
            }
            int nBatchPageCount = (nBatchCount - 1) / CountOfFirstPage + 1;//批量分页
            int nSingleOBjPageCount = (nPartCount - 1) / CountOfOtherPage + 1;//单件分页
            #endregion


            // The last page has index nBatchPageCount + nSingleOBjPageCount, because the cover
            // adds one to the count, so another page is requested only while the current index is
            // below it; HasMorePages is only ever set to true and otherwise keeps the false
            // default of each new event.
            if (PageInReportOffSet < nBatchPageCount + nSingleOBjPageCount)
                e.HasMorePages = true;

            #region "第一页"
            if (PageInReportOffSet == 0)
            {
                PrintReportV2_4Page1(prj, report, e);
            }
            #endregion
            #region"第二页（批量）"
            else if (PageInReportOffSet <= nBatchPageCount)
            {
                // Summary pages occupy indices 1 through nBatchPageCount; with 5 batches, indices
                // 1 and 2 are summaries and index 3 starts the detail table.
                PrintReportV2_4Page2(prj, report, e);
            }
            #endregion
            #region "第3页以后"
            else
            {
                // Detail page: title, project name and page number, a three-row header, then up to
                // 28 part rows.
                DrawText(g, new Rectangle(xWidth, yHeight, Width, FontHeight), Title1, b, "回弹法检测混凝土强度检测结果汇总表", ReportPrintFormat.Alignment.Center);

                #region "绘制表头"
                yHeight += FontHeight * 2;
                DrawText(g, new Rectangle(xWidth + 10, yHeight, 500, FontHeight), heithtFont, b, " 工程名称：" + prj.PrjName, ReportPrintFormat.Alignment.Left);
                // The printed page number is the raw index and the total leaves out the cover, so
                // the cover is not counted and the first summary page reads as page 1.
                DrawText(g, new Rectangle(right - 200, yHeight, 200, FontHeight), heithtFont, b, string.Format(" 第{0}页共{1}页", PageInReportOffSet, nBatchPageCount + nSingleOBjPageCount), ReportPrintFormat.Alignment.Right);
                yHeight += Spacing;
                // nRowSum is the number of parts already printed on earlier detail pages,
                // (PageInReportOffSet - nBatchPageCount - 1) * 28: with 2 summary pages, index 3
                // gives 0 and index 4 gives 28.
                nRowSum = CountOfOtherPage + (PageInReportOffSet - (nBatchPageCount + 2)) * CountOfOtherPage;
                nPrintP = CountOfOtherPage;
                // Value columns are positioned leftward from the margin: remarks start 150 units
                // from the right margin, and each further column start is 50 units to the left.
                // nZone puts the location column's right edge 80 units from the left margin, and
                // the part-name column takes the space between.
                int nRight = right - 150;
                int nRigtht = nRight - 50;
                int nConcreteState = nRigtht - 50;

                int nMinValue = nConcreteState - 50;

                int nSampleCol = nMinValue - 50;

                int nZone = xWidth + 80;

                //-------------主体内容-------------------

                //一、抽检部位	构件名称	混凝土抗压强度换算值	（供正确测强时填写）强度推定值	备注

                Rectangle rect = new Rectangle(xWidth, yHeight, nZone - xWidth, 3 * FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "抽检部位", ReportPrintFormat.Alignment.Center);



                rect = new Rectangle(nZone, yHeight, nSampleCol - nZone, 3 * FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "构件名称", ReportPrintFormat.Alignment.Center);

                // The strength heading spans two rows above three one-row sub-headings; every
                // other header cell spans all three rows.
                rect = new Rectangle(nSampleCol, yHeight, nRigtht - nSampleCol, 2 * FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "混凝土抗压强度换算值\n(MPa)", ReportPrintFormat.Alignment.Center);

                rect = new Rectangle(nSampleCol, yHeight + 2 * FontHeight, nConcreteState - nSampleCol, FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "平均值", ReportPrintFormat.Alignment.Center);

                rect = new Rectangle(nConcreteState, yHeight + 2 * FontHeight, nMinValue - nConcreteState, FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "标准差", ReportPrintFormat.Alignment.Center);

                rect = new Rectangle(nMinValue, yHeight + 2 * FontHeight, nRigtht - nMinValue, FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "最小值", ReportPrintFormat.Alignment.Center);


                rect = new Rectangle(nRigtht, yHeight, nRight - nRigtht, 3 * FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "强度推\n定值\n(MPa)", ReportPrintFormat.Alignment.Center);

                rect = new Rectangle(nRight, yHeight, right - nRight, 3 * FontHeight);
                g.DrawRectangle(blackPen, rect);
                DrawText(g, rect, heithtFont, b, "备注", ReportPrintFormat.Alignment.Center);
                yHeight += 3 * FontHeight;
                // One outer box for all 28 rows is drawn first, so the frame keeps full height
                // even when fewer parts remain; cells are boxed per row below.
                g.DrawRectangle(blackPen, new Rectangle(xWidth, yHeight, right - xWidth, nPrintP * FontHeight));
                #endregion
                #region "绘制单件检测记录"
                // 批量偏移索引
                int nBatchOffSet = 0;
                // 批量内偏移索引
                int nBatchInPartOffSet = 0;
                // 批量总数
                int nRepCount = report.BatchCount;
                // 批量内检测对象个数
                int nCountInP = 0;
                // 单件处理结果类
                CBatch batch = null;
                // 累计检测对象个数
                int nAllPart = 0;

                // Finds the batch that holds the zero-based part number nRowSum, and that part's
                // position inside the batch. For batches of 10, 25 and 8 parts and nRowSum 28,
                // batch 0 fails (10 < 29), batch 1 passes (35 >= 29), and the in-batch offset is
                // 25 - (35 - 28) = 18.
                for (int i = 0; i < nRepCount; i++)
                {
                    batch = report.GetBatch(i);
                    int nPCount = batch.PartCount;

                    if (nAllPart + nPCount >= nRowSum + 1)
                    {
                        nBatchOffSet = i;//批量偏移
                        // This equals nRowSum - nAllPart, the number of this batch's parts already
                        // used by earlier pages.
                        nBatchInPartOffSet = nPCount - ((nAllPart + nPCount) - nRowSum);//检测对象偏移
                        break;
                    }
                    nAllPart += nPCount;
                }
                // Fills rows batch by batch until the page holds nPrintP rows or the batches run
                // out; a batch cut off by the row limit is resumed on the next page through the
                // search above.
                while (nPOffSet < nPrintP)
                {
                    //判断是否超出单件范围
                    if (nBatchOffSet >= nRepCount)
                        break;
                    batch = report.GetBatch(nBatchOffSet);
                    // Only the first batch on a page can start partway through; later batches on
                    // the same page always start at part 0.
                    int nPartsInBatch = batch.PartCount;
                    //获得最大偏移数
                    int nStartPartInBatch = 0;

                    // 当批量由多页构成时使用
                    if (nPOffSet == 0)
                        nStartPartInBatch = nBatchInPartOffSet;

                    // This is the row of the batch on which its name is written in the location
                    // column, near the middle: 7 parts give (7+1)/2-1 = 3, 6 parts give 2, and 1
                    // part gives 0. The name appears only on the page that holds that row.
                    nCountInP = (nPartsInBatch + 1) / 2 - 1;
                    for (; nStartPartInBatch < nPartsInBatch; nStartPartInBatch++)
                    {
                        // Stops partway through a batch when the page is full; after nBatchOffSet
                        // advances, the outer loop also exits because nPOffSet equals nPrintP.
                        if (nPOffSet == nPrintP)
                        {
                            break;
                        }
                        if (nStartPartInBatch == nCountInP)
                        {
                            DrawText(g, new Rectangle(xWidth, yHeight, nZone - xWidth, FontHeight), heithtFont, b, batch.Name, ReportPrintFormat.Alignment.Multiline);
                        }
                        #region  添加信息

                        // Remarks belong to a batch's first six part rows (0 to 5), not to page
                        // rows. A batch with fewer than six parts shows only the leading remark
                        // lines, and a batch split across pages carries its remarks with its rows.
                        if (nStartPartInBatch == 0)
                        {
                            string title1 = "1、砼设计强度：";
                            rect = new Rectangle(nRight, yHeight, right - nRight, FontHeight);
                            DrawText(g, rect, heithtFont, b, title1, ReportPrintFormat.Alignment.Left);
                        }
                        if (nStartPartInBatch == 1)
                        {
                            string title1 = "等级为：——";
                            // DesignClass.空 prints a dash instead of a grade; otherwise the enum
                            // name itself is printed.
                            if (batch.BatchDesignClass != DesignClass.空)
                                title1 = "等级为：" + batch.BatchDesignClass.ToString();
                            rect = new Rectangle(nRight + 10, yHeight, right - nRight, FontHeight);
                            DrawText(g, rect, heithtFont, b, title1, ReportPrintFormat.Alignment.Left);
                        }
                        if (nStartPartInBatch == 2)
                        {

                            string title1 = "2、按批量推定结果：";
                            rect = new Rectangle(nRight, yHeight, right - nRight, FontHeight);
                            DrawText(g, rect, heithtFont, b, title1, ReportPrintFormat.Alignment.Left);
                        }
                        if (nStartPartInBatch == 3)
                        {

                            // The labels pair result index 1 with the average, 3 with the standard
                            // deviation and 0 with the estimated value; the part rows below use
                            // the same indices under the matching headers, with 2 for the minimum.
                            string title1 = string.Format("平均值：{0}\n", batch.GetResultString(1));
                            rect = new Rectangle(nRight + 10, yHeight, right - nRight, FontHeight);
                            DrawText(g, rect, heithtFont, b, title1, ReportPrintFormat.Alignment.Left);
                        }
                        if (nStartPartInBatch == 4)
                        {

                            string title1 = string.Format("标准差：{0}\n", batch.GetResultString(3));
                            rect = new Rectangle(nRight + 10, yHeight, right - nRight, FontHeight);
                            DrawText(g, rect, heithtFont, b, title1, ReportPrintFormat.Alignment.Left);
                        }
                        if (nStartPartInBatch == 5)
                        {
                            string title1 = string.Format("推定值：{0}\n", batch.GetResultString(0));
                            rect = new Rectangle(nRight + 10, yHeight, right - nRight, FontHeight);
                            DrawText(g, rect, heithtFont, b, title1, ReportPrintFormat.Alignment.Left);
                        }

                        #endregion
                        #region"中间内容"

                        // The part is fetched by its in-batch index, so nStartPartInBatch drives
                        // both the remarks line and the data row.
                        var dataPart = batch.GetPart(nStartPartInBatch);

                        //第二部分：具体构件

                        //部位
                        rect = new Rectangle(nZone, yHeight, nSampleCol - nZone, FontHeight);
                        g.DrawRectangle(blackPen, rect);
                        DrawText(g, rect, heithtFont, b, dataPart.PartName, ReportPrintFormat.Alignment.Center);

                        // Value cells reuse the x positions of the sub-heading cells, so each
                        // value sits under its heading.
                        rect = new Rectangle(nSampleCol, yHeight, nConcreteState - nSampleCol, FontHeight);
                        g.DrawRectangle(blackPen, rect);
                        DrawText(g, rect, heithtFont, b, dataPart.GetResultString(1), ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(nConcreteState, yHeight, nMinValue - nConcreteState, FontHeight);
                        g.DrawRectangle(blackPen, rect);
                        DrawText(g, rect, heithtFont, b, dataPart.GetResultString(3), ReportPrintFormat.Alignment.Center);


                        rect = new Rectangle(nMinValue, yHeight, nRigtht - nMinValue, FontHeight);
                        g.DrawRectangle(blackPen, rect);
                        DrawText(g, rect, heithtFont, b, dataPart.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        //强度推定值
                        rect = new Rectangle(nRigtht, yHeight, nRight - nRigtht, FontHeight);
                        g.DrawRectangle(blackPen, rect);
                        DrawText(g, rect, heithtFont, b, dataPart.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        nRowSum++;

                        nPOffSet++;
                        yHeight += FontHeight;
                        // A full-width rule after a batch's last part separates it from the next
                        // batch, because the location column is not boxed per row.
                        if (nStartPartInBatch >= nPartsInBatch - 1)
                            g.DrawLine(blackPen, new Point(xWidth, yHeight), new Point(right, yHeight));
                        #endregion
                    }
                    nBatchOffSet++;
                }
                // If rows are left after every batch is used, a line stating that there is no
                // further content is written in the name column.
                if (nPOffSet < nPrintP)
                    DrawText(g, new Rectangle(nZone, yHeight, nSampleCol - nZone, FontHeight), heithtFont, b, "以下没有检测内容", ReportPrintFormat.Alignment.Center);

                // Advancing the index after drawing is what sends the next PrintPage event to the
                // following detail page; the cover and summary paths advance it themselves.
                PageInReportOffSet++;
                #endregion
            }
            #endregion
            Title1.Dispose();
            heithtFont.Dispose(); 
            SmallFont.Dispose();
            format.Dispose();
            blackPen.Dispose();
            b.Dispose();
        }
        /// <summary>
        /// Draws the cover at index 0: a logo, the two BaseUnitTable fields, the title, report
        /// number, client, project, test content and report date. It then advances
        /// PageInReportOffSet to 1, so the next event draws the first summary page.
        /// </summary>
        public void PrintReportV2_4Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;  //左边距
            int top = e.MarginBounds.Top;    //上边距
            int right = e.MarginBounds.Right;//右边距

            int Spacing = 30;//换行间隔
            int FontHeight = 28;//字体高度

            int Width = right - left;                //打印宽度


            Graphics g = e.Graphics;
            Font Title1 = new Font("宋体", 30, FontStyle.Bold);
            Font heithtFont = new Font("宋体", 12, FontStyle.Bold);

            Font SmallFont = new Font("宋体", 30, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(b);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;


            #region "绘图"
            int r = report.BatchCount;
            int xWidth = left;
            int yHeight = top;
            // Vertical positions advance by fixed multiples of Spacing and FontHeight, so a long
            // value never moves later lines.
            yHeight += Spacing * 2;
            // The logo is read from the manifest resource PrintModule.res.MA.jpg of this assembly
            // and scaled into a 125 by 50 box. Renaming the resource makes
            // GetManifestResourceStream return null, which Image.FromStream does not accept.
            Image image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MA.jpg"));
            g.DrawImage(image, xWidth, yHeight, 125, 50);
            image.Dispose();
            yHeight += Spacing * 2;
            DrawText(g, new Rectangle(xWidth, yHeight, 200, FontHeight), heithtFont, b, BaseUnitTable.Field_JLSN, ReportPrintFormat.Alignment.Left);

            yHeight += Spacing * 2;
            DrawText(g, new Rectangle(xWidth, yHeight, Width, Spacing), SmallFont, b, BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Center);

            yHeight += Spacing * 2;

            string rl = "检  测  报  告";
            DrawText(g, new Rectangle(xWidth, yHeight, Width, Spacing), Title1, b, rl, ReportPrintFormat.Alignment.Center);
            yHeight += Spacing * 5;

            string r11 = "检测编号：" + report.ReportID;
            DrawText(g, new Rectangle(xWidth, yHeight, Width, Spacing), heithtFont, b, r11, ReportPrintFormat.Alignment.Center);

            yHeight += Spacing * 5;

            string r1 = "委托单位：";
            DrawText(g, new Rectangle(xWidth + 150, yHeight, 400, FontHeight), heithtFont, b, r1, ReportPrintFormat.Alignment.Left);
            // Labels sit at +150 and their values at +245, which keeps every cover line in two
            // fixed columns.
            r1 = prj.GetBasicString(CProject.rptIndex._首页委托单位名称_);
            DrawText(g, new Rectangle(xWidth + 150 + 95, yHeight, 400, FontHeight), heithtFont, b, r1, ReportPrintFormat.Alignment.Left);

            yHeight += FontHeight * 2;

            string r2 = "工程名称：";
            DrawText(g, new Rectangle(xWidth + 150, yHeight, 400, FontHeight), heithtFont, b, r2, ReportPrintFormat.Alignment.Left);
            r2 = prj.PrjName;
            DrawText(g, new Rectangle(xWidth + 150 + 95, yHeight, 400, FontHeight), heithtFont, b, r2, ReportPrintFormat.Alignment.Left);
            yHeight += FontHeight * 2;

            string r3 = "检测内容：";
            DrawText(g, new Rectangle(xWidth + 150, yHeight, 400, FontHeight), heithtFont, b, r3, ReportPrintFormat.Alignment.Left);
            r3 = "回弹法检测混凝土抗压强度";
            DrawText(g, new Rectangle(xWidth + 150 + 95, yHeight, 400, FontHeight), heithtFont, b, r3, ReportPrintFormat.Alignment.Left);
            yHeight += FontHeight * 8;

            string r19 = "--";
            // ReportDate is nullable: without a value the cover prints a dash; otherwise it prints
            // year, unpadded month and unpadded day, each followed by its Chinese unit character.
            if (report.ReportDate != null)
            {
                r19 = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(left, yHeight, right - left, FontHeight), heithtFont, b, r19, ReportPrintFormat.Alignment.Center);
            #endregion

            // Moves to index 1 so that the next event enters the summary branch of Print.
            PageInReportOffSet++;

            Title1.Dispose();
            heithtFont.Dispose();
            SmallFont.Dispose();
            format.Dispose();
            blackPen.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Draws one summary page for up to four batches: a project information grid, a four-column
        /// batch block, test basis, reason, a conclusion box and a signature line. It then advances
        /// PageInReportOffSet.
        /// </summary>
        public void PrintReportV2_4Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;  //左边距
            int top = e.MarginBounds.Top;    //上边距
            int right = e.MarginBounds.Right;//右边距

            int Spacing = 30;//换行间隔
            int FontHeight = 28;//字体高度

            int Width = right - left;                //打印宽度


            Graphics g = e.Graphics;
            Font Title1 = new Font("宋体", 18, FontStyle.Bold);
            Font heithtFont = new Font("宋体", 10);

            Brush b = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(b);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            #region "定义"
            int xWidth = left;
            int yHeight = top;

            int nBatchCount = report.BatchCount;
            int nPartCount = 0;

            for (int i = 0; i < report.BatchCount; i++)
            {
                CBatch bc = report.GetBatch(i);
                nPartCount += bc.PartCount;
            }
            int nBatchPageCount = (nBatchCount - 1) / CountOfFirstPage + 1;//批量分页
            int nSingleOBjPageCount = (nPartCount - 1) / CountOfOtherPage + 1;//单件分页
            // Summary pages start at index 1, so nRepBatch is the zero-based summary page number;
            // it selects batches nRepBatch*4 through nRepBatch*4+3.
            int nRepBatch = PageInReportOffSet - 1;//第几页

            #endregion


            // Repeats the HasMorePages test from Print with the same quotients.
            if (PageInReportOffSet < nBatchPageCount + nSingleOBjPageCount)
                e.HasMorePages = true;

            #region "第二页（批量）"

            DrawText(g, new Rectangle(xWidth, yHeight, right - xWidth, FontHeight), Title1, b, "结构构件砼强度非破损检测报告", ReportPrintFormat.Alignment.Center);
            yHeight += Spacing * 2;
            DrawText(g, new Rectangle(right - 200, yHeight, 200, FontHeight), heithtFont, b, string.Format(" 第{0}页共{1}页", PageInReportOffSet, nSingleOBjPageCount + nBatchPageCount), ReportPrintFormat.Alignment.Right);

            yHeight += FontHeight;

            // Grid columns: the label column from xLen1 is 100 wide, the value column from xLen2
            // is 200 wide, the second label column from xLen3 is 100 wide, and the second value
            // column runs from xLen4 to the right margin.
            int xLen1 = left;    //此段：测绿色部分x坐标
            int xLen2 = xLen1 + 100;
            int xLen3 = xLen2 + 200;
            int xLen4 = xLen3 + 100;



            //头行1
            g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight * 12));
            // The frame is drawn before any text. The tall left box spans 12 rows: six information
            // rows, five batch rows and the basis row. The row boxes below divide it horizontally.
            g.DrawRectangle(blackPen, new Rectangle(xLen3, yHeight, xLen4 - xLen3, FontHeight * 4));
            g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight, Width, FontHeight * 4));
            for (int i = 0; i < 6; i++)
            {
                g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight + i * FontHeight, Width, FontHeight));
            }
            g.DrawRectangle(blackPen, new Rectangle(xLen2, yHeight + 6 * FontHeight, right - xLen2, FontHeight));
            g.DrawRectangle(blackPen, new Rectangle(xLen2, yHeight + 7 * FontHeight, right - xLen2, FontHeight * 2));
            g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight + 9 * FontHeight, Width, FontHeight));
            g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight + 10 * FontHeight, Width, FontHeight));
            g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight + 11 * FontHeight, Width, FontHeight));
            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight), heithtFont, b, "工程名称", ReportPrintFormat.Alignment.Center);//工程名称
            DrawText(g, new Rectangle(xLen2, yHeight, xLen3 - xLen2, FontHeight), heithtFont, b, prj.PrjName, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xLen3, yHeight, xLen4 - xLen3, FontHeight), heithtFont, b, "砼生产单位", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen4, yHeight, right - xLen4, FontHeight), heithtFont, b, report.GetString(CReport.Field_Test_Conmany), ReportPrintFormat.Alignment.Left);

            yHeight += FontHeight;
            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight), heithtFont, b, "委托单位", ReportPrintFormat.Alignment.Center);       //委托单位
            DrawText(g, new Rectangle(xLen2, yHeight, xLen3 - xLen2, FontHeight), heithtFont, b, prj.GetBasicString(CProject.rptIndex._首页委托单位名称_), ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xLen3, yHeight, xLen4 - xLen3, FontHeight), heithtFont, b, "检测日期", ReportPrintFormat.Alignment.Center);     //检测日期
            DrawText(g, new Rectangle(xLen4, yHeight, right - xLen4, FontHeight), heithtFont, b, report.GetString(CReport.Field_Test_Time), ReportPrintFormat.Alignment.Left);
            yHeight += FontHeight;

            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight), heithtFont, b, "建设单位", ReportPrintFormat.Alignment.Center);         //建设单位
            DrawText(g, new Rectangle(xLen2, yHeight, right - xLen2, FontHeight), heithtFont, b, report.GetString(CReport.Field_Build_Unit), ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xLen3, yHeight, xLen4 - xLen3, FontHeight), heithtFont, b, "监理单位", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen4, yHeight, right - xLen4, FontHeight), heithtFont, b, prj.GetBasicString(CProject.rptIndex._首页监理单位名称_), ReportPrintFormat.Alignment.Left);

            yHeight += FontHeight;
            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight), heithtFont, b, "设计单位", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen2, yHeight, right - xLen2, FontHeight), heithtFont, b, prj.GetBasicString(CProject.rptIndex._首页设计单位名称_), ReportPrintFormat.Alignment.Left); //设计单位
            DrawText(g, new Rectangle(xLen3, yHeight, xLen4 - xLen3, FontHeight), heithtFont, b, "检测类别", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen4, yHeight, right - xLen4, FontHeight), heithtFont, b, report.GetString(CReport.Field_Test_Type), ReportPrintFormat.Alignment.Left);//检测类别

            yHeight += FontHeight;
            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight), heithtFont, b, "施工单位", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen2, yHeight, right - xLen2, FontHeight), heithtFont, b, prj.GetBasicString(CProject.rptIndex._首页施工单位名称_), ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xLen3, yHeight, xLen4 - xLen3, FontHeight), heithtFont, b, "检测环境", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen4, yHeight, right - xLen4, FontHeight), heithtFont, b, report.GetString(CReport.Field_Test_Env), ReportPrintFormat.Alignment.Left);//检测环境


            yHeight += FontHeight;
            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight), heithtFont, b, "回弹仪型号", ReportPrintFormat.Alignment.Center);
            // The instrument row is split differently from the rows above. The model cell is
            // shortened by FontHeight + 10, the instrument number sits under the second label
            // column, and the expiry label and value are shifted right by the same amount.
            g.DrawRectangle(blackPen, new Rectangle(xLen2, yHeight, xLen3 - xLen2 - FontHeight - 10, FontHeight));
            DrawText(g, new Rectangle(xLen2, yHeight, xLen3 - xLen2 - FontHeight - 10, FontHeight), heithtFont, b, report.GetString(CReport.Field_TestInstru_Model), ReportPrintFormat.Alignment.Left); //仪器型号
            DrawText(g, new Rectangle(xLen3, yHeight, xLen4 - xLen3, FontHeight), heithtFont, b, report.GetString(CReport.Field_TestInstru_No), ReportPrintFormat.Alignment.Left);//仪器编号
            g.DrawRectangle(blackPen, new Rectangle(xLen3 + FontHeight + 10, yHeight, xLen4 - xLen3, FontHeight));
            DrawText(g, new Rectangle(xLen3 + FontHeight + 10, yHeight, xLen4 - xLen3, FontHeight), heithtFont, b, "有效期至", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(xLen3 + xLen4 - xLen3 + FontHeight + 10, yHeight, right - (xLen3 + xLen4 - xLen3 + FontHeight), FontHeight));
            DrawText(g, new Rectangle(xLen4 + FontHeight * 2 + 10, yHeight, right - (xLen4 + FontHeight * 2 + 10), FontHeight), heithtFont, b, report.GetString(CReport.Field_TestInstru_ExpirDate), ReportPrintFormat.Alignment.Left);

            yHeight += FontHeight;

            // nOffsetData is the overall index of the first batch on this page; for example, it is
            // 4 on the second summary page.
            int nOffsetData = (nRepBatch) * CountOfFirstPage;
            int nRowNum = CountOfFirstPage;
            // Colw divides the width right of the label column into four equal batch columns,
            // matching CountOfFirstPage. Boxing columns 1 and 3 also draws the edges of columns 2
            // and 4.
            int Colw = (right - xLen2) / 4;
            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight * 3), heithtFont, b, "构件名称", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen1, yHeight + FontHeight * 3, xLen2 - xLen1, FontHeight), heithtFont, b, "强度等级", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen1, yHeight + FontHeight * 4, xLen2 - xLen1, FontHeight), heithtFont, b, "施工日期", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(xLen2, yHeight, Colw, FontHeight * 5));
            g.DrawRectangle(blackPen, new Rectangle(xLen2 + 2 * Colw, yHeight, Colw, FontHeight * 5));
            string strBlr = "";
            double nMaxf = 0;
            double nminf = 0;

            // The increment sits in the condition, so inside the body s runs from 1 to nRowNum and
            // s - 1 is the column index. The loop breaks once the batches run out, leaving later
            // columns empty.
            for (int s = 0; s++ < nRowNum;)
            {
                if (nOffsetData < report.BatchCount)
                {
                    CBatch bc = report.GetBatch(nOffsetData);
                    // The column heading is the 1-based overall batch number, so numbering
                    // continues across summary pages.
                    DrawText(g, new Rectangle(xLen2 + (s - 1) * Colw, yHeight, Colw, FontHeight), heithtFont, b, string.Format("{0}", nOffsetData + 1), ReportPrintFormat.Alignment.Center);
                    DrawText(g, new Rectangle(xLen2 + (s - 1) * Colw, yHeight + FontHeight, Colw, FontHeight * 2), heithtFont, b, bc.Name, ReportPrintFormat.Alignment.Multiline);
                    // nValue is the numeric design grade used for the pass check; it stays 0 when
                    // the grade is DesignClass.空.
                    int nValue = 0;
                    if (bc.BatchDesignClass == DesignClass.空)
                        DrawText(g, new Rectangle(xLen2 + (s - 1) * Colw, yHeight + FontHeight * 3, Colw, FontHeight), heithtFont, b, "--", ReportPrintFormat.Alignment.Center);
                    else
                    {
                        // Trim strips every leading and trailing 'C' from the enum name, so C30
                        // becomes 30; int.Parse throws if any other non-digit character remains.
                        nValue = int.Parse(bc.BatchDesignClass.ToString().Trim("C".ToCharArray()));
                        DrawText(g, new Rectangle(xLen2 + (s - 1) * Colw, yHeight + FontHeight * 3, Colw, FontHeight), heithtFont, b, bc.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                    }
                    if (bc.PourTime != null)
                    {
                        DrawText(g, new Rectangle(xLen2 + (s - 1) * Colw, yHeight + FontHeight * 4, Colw, FontHeight), heithtFont, b, bc.PourTime.Value.ToString("yyyy年M月d日"), ReportPrintFormat.Alignment.Center);
                    }
                    else
                    {
                        DrawText(g, new Rectangle(xLen2 + (s - 1) * Colw, yHeight + FontHeight * 4, Colw, FontHeight), heithtFont, b, "--", ReportPrintFormat.Alignment.Center);
                    }
                    // GetBatchLimit fills the maximum and minimum by reference; the two variables
                    // are shared across batches and hold whatever the latest call leaves in them.
                    bc.GetBatchLimit(ref nMaxf, ref nminf);
                    // Each batch appends a paragraph giving its minimum-to-maximum strength range
                    // and its combined estimate. N1 rounds to one decimal, so 28.36 prints as
                    // 28.4.
                    string cStr = "\n所检" + bc.Name + "砼强度结果为" + nminf.ToString("N1") + "MPa—" + nMaxf.ToString("N1") + "MPa。" + "\n综合推定值为" + bc.GetResultString(CBatch.RESULT.Intensity) + string.Format("MPa。");
                    strBlr += cStr;
                    // The pass check compares BatchStrenVal with the parsed grade: 31.0 against
                    // C30's 30 reaches the grade, while 29.5 does not. The grade name follows
                    // either phrase.
                    if (bc.BatchStrenVal >= nValue)
                        strBlr += "达到设计强度等级";
                    else
                        strBlr += "未达到设计强度等级";
                    strBlr += bc.BatchDesignClass.ToString();
                    strBlr += "的要求。\n\n";
                }
                else
                {
                    break;

                }
                nOffsetData++;
            }

            // Skips the five batch rows (three name rows plus grade and pour date) to reach the
            // test basis row.
            yHeight += FontHeight * 5;
            DrawText(g, new Rectangle(xLen1, yHeight, xLen2 - xLen1, FontHeight), heithtFont, b, "检测依据", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen2, yHeight, right - xLen2, FontHeight), heithtFont, b, prj.GetSpecName(0), ReportPrintFormat.Alignment.Left);
            yHeight += FontHeight;
            // Reason and conclusion each use a 30-unit side strip with one character per line as a
            // vertical label, beside a box filling the rest of the width.
            g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight, 30, FontHeight * 4));
            g.DrawRectangle(blackPen, new Rectangle(xLen1 + 30, yHeight, xWidth + Width - (xLen1 + 30), FontHeight * 4));
            DrawText(g, new Rectangle(xLen1, yHeight, 30, FontHeight * 4), heithtFont, b, "检\n测\n原\n因", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(xLen1 + 30, yHeight, right - (xWidth + 30), FontHeight * 4), heithtFont, b, report.GetString(CReport.Field_Check_Reason), ReportPrintFormat.Alignment.Center);

            yHeight += FontHeight * 4;
            g.DrawRectangle(blackPen, new Rectangle(xLen1, yHeight, 30, FontHeight * 14));
            g.DrawRectangle(blackPen, new Rectangle(xLen1 + 30, yHeight, xWidth + Width - (xLen1 + 30), FontHeight * 14));
            DrawText(g, new Rectangle(xLen1, yHeight, 30, FontHeight * 14), heithtFont, b, "检\n测\n结\n论", ReportPrintFormat.Alignment.Center);
            // A stored conclusion that is not null replaces the generated text. The generated
            // strBlr covers only the batches on this page, so each summary page concludes on its
            // own batches.
            if (report.GetString(CReport.Field_Check_Conclude) == null)
                DrawText(g, new Rectangle(xLen1 + 30, yHeight, right - (xWidth + 30), FontHeight * 14), heithtFont, b, strBlr, ReportPrintFormat.Alignment.Center);
            else
                DrawText(g, new Rectangle(xLen1 + 30, yHeight, right - (xWidth + 30), FontHeight * 14), heithtFont, b, report.GetString(CReport.Field_Check_Conclude), ReportPrintFormat.Alignment.Center);

            yHeight += FontHeight * 14;

            #region"测试人员"
            // Signature labels sit at fixed offsets from the left margin, and the last one sits
            // 150 units from the right margin; names or images are drawn 40 units right of each
            // label.
            DrawText(g, new Rectangle(xLen1, yHeight, 100, FontHeight), heithtFont, b, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xLen1 + 150, yHeight, 100, FontHeight), heithtFont, b, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xLen1 + 350, yHeight, 100, FontHeight), heithtFont, b, "校核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 150, yHeight, 150, FontHeight), heithtFont, b, "测试：", ReportPrintFormat.Alignment.Left);


            int testPerson1 = xLen1 + 40;
            int testPerson2 = xLen1 + 150 + 40;
            int testPerson3 = xLen1 + 350 + 40;
            int testPerson4 = right - 150 + 40;
            // The writing mode is checked in order: names when the name setting is on, otherwise
            // signature images from stored paths when the sign setting is on, otherwise the labels
            // stay without entries.
            if (GetSetting(CReport.Setting_WriteIn_Type_Name_))
            {
                DrawText(g, new Rectangle(testPerson1, yHeight, 100, FontHeight), heithtFont, b, report.GetTestPerson(CReport.TestPerson_Approve), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(testPerson2, yHeight, 100, FontHeight), heithtFont, b, report.GetTestPerson(CReport.TestPerson_Verifier), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(testPerson3, yHeight, 100, FontHeight), heithtFont, b, report.GetTestPerson(CReport.TestPerson_Rechecker), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(testPerson4, yHeight, 100, FontHeight), heithtFont, b, report.GetTestPerson(CReport.TestPerson_Tester), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(CReport.Setting_WriteIn_Type_Sign_))
            {
                PrintImage(g, testPerson1, yHeight, report.GetPersonPath(CReport.TestPerson_Approve));
                PrintImage(g, testPerson2, yHeight, report.GetPersonPath(CReport.TestPerson_Verifier));
                PrintImage(g, testPerson3, yHeight, report.GetPersonPath(CReport.TestPerson_Rechecker));
                PrintImage(g, testPerson4, yHeight, report.GetPersonPath(CReport.TestPerson_Tester));
            }
            #endregion
            #endregion
            // Moves to the next index; after the last summary page this lands on the first detail
            // index handled by Print.
            PageInReportOffSet++;
            Title1.Dispose();
            heithtFont.Dispose();
            format.Dispose();
            blackPen.Dispose();
            b.Dispose();
        }
    }
}
