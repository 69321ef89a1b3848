/*
 * Draws one page of a portrait concrete compressive strength report for each PrintPage call, and
 * predicts how many pages the report needs. Print reads the shared PageInReportOffSet to know
 * which page it is drawing, sets HasMorePages while pages remain, and increments the offset before
 * returning so the next call draws the following page. PrintTotalPages and Print use the same page
 * formula. The first page holds CountOfFirstPage table rows under a nine-row project block, and
 * later pages hold CountOfOtherPage rows; setting 1 instead repeats the block on every page.
 * Batches and parts share one running row index, and setting 0 decides which list comes first.
 */
namespace PrintModule
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Reflection;

    using DataModule;

    using System.Windows.Forms;

    /**
    * 纵向25个—辽宁丹东
    * 打印界面格式
    */
    [Serializable]
    public class ReportPrintV25 : ReportPrintFormat
    {
        /**
         * 初始化变量
         */
        public ReportPrintV25()
        {
            // 打印格式名称
            this.Name = "纵向25—辽宁丹东";

            // 打印格式
            this.Note = "打印方向：纵向打印\r\n"
                        + "报告封面:无\r\n";

            // 设置值，纵向打印
            this.IsTransversePrint = false;

            // 第一页可以放置最多12组数据
            this.CountOfFirstPage = 12;
            // 其余页放置21组数据
            this.CountOfOtherPage = 21;
            // 没有报告封面
            this.CountOfCover = 0;
            // 进入计算后，可能根据格式的不同进行页面调整，比如增加封面
            this.PageOffSet = 0;
            // 进入计算后，可能根据格式的不同进行页面调整，比如增加封面
            this.PageInReportOffSet = 0;
            // 页数计算
            this.TotalPageCount = 1;

            //报告标题
            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        /**
         * 打印总页数=报告封面+内容页数
         */
        public override int PrintTotalPages(CReport report)
        {
            // 计算检测内容页数
            int total = report.PartCount + report.BatchCount;
            // Both branches give at least one page. With total 0, (0 - 1) / 12 and (0 - 12 - 1) /
            // 21 both truncate toward zero in C#, so each gives 0 + 1.
            int pageCount = 0;
            // Setting 1 repeats the project block on every page, so every page holds only
            // CountOfFirstPage rows.
            if (this.GetSetting(1))
            {
                // Ceiling division with integers: total 30 gives 29 / 12 = 2, plus 1 = 3 pages;
                // total 24 gives 23 / 12 = 1, plus 1 = 2 pages.
                pageCount = (total - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                // Counts the pages after the first as the rows beyond the first 12 divided by 21,
                // rounded up. For total 34, 22 rows remain, (34 - 13) / 21 = 1, plus 1 = 2 later
                // pages.
                pageCount = (total - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                // If everything fits on the first page, the +1 above already counts it. Once rows
                // overflow, the first page is added to the later pages: total 12 gives 1 page,
                // total 13 gives (0 / 21 + 1) + 1 = 2, and total 34 gives 3.
                if (total - this.CountOfFirstPage > 0)
                {
                    pageCount++;
                }
            }

            // The result counts content pages only; this format sets CountOfCover to 0.
            return pageCount; // 可以放多少页
        }

        /**
         *  打印出数据
         */
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // 布局参数
            int left = e.MarginBounds.Left; // 左边界
            // All positions are in the units of e.MarginBounds. Every block is stacked downward
            // from the top margin by advancing a y cursor.
            int top = e.MarginBounds.Top; // 上边界
            int right = e.MarginBounds.Right;
            // height is the band for the organisation name and title lines; rowHeight is used for
            // every grid and table row below them.
            int height = 30; // 二级标题高度
            int rowHeight = 28; // 表格行高度
            // The usable width is used by full-width rows, and the narrower columns are measured
            // from it or from right.
            int width = right - left; // 整体宽度

            // 常用绘制对象
            Graphics g = e.Graphics;
            // fontV is used for the organisation name, fontB for the report title and fontS for
            // all other text. All three are created on every call and disposed at the end of the
            // page.
            Font fontB = new Font("宋体", 16, FontStyle.Bold);
            Font fontS = new Font("宋体", 11);
            Font fontV = new Font("宋体", 12, FontStyle.Bold);
            // The pen is built from the same black brush, so grid lines match the text colour.
            Brush solidBrush = new SolidBrush(Color.Black);
            Pen pen = new Pen(solidBrush);

            // 居中对齐
            StringFormat centerFormat = new StringFormat();
            // Centring in both directions places the name and title in the middle of their 30-unit
            // bands. LineLimit keeps only the lines that fit whole in the rectangle.
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;
            centerFormat.FormatFlags = StringFormatFlags.LineLimit;

            // x stays at the left margin, and y is the cursor moved down after each block.
            int x = left;
            int y = top;
            // positionOffset is the combined batch-and-part index of this page's first table row.
            // pageInPartCount is the number of row slots this page has.
            int positionOffset = 0;
            int pageInPartCount = 0; // 页数计算用到的变量
            // This is the same page-count formula as PrintTotalPages. It is repeated here for the
            // page number text and for HasMorePages.
            int total = report.PartCount + report.BatchCount;
            int totalPage = 0;

            if (GetSetting(1))
            {
                totalPage = (total - 1) / CountOfFirstPage + 1;
            }
            else
            {
                totalPage = (total - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (total - CountOfFirstPage > 0)
                {
                    totalPage++;
                }
            }

            // PageInReportOffSet is the zero-based page being drawn and persists between calls.
            // With 3 pages, the calls for offsets 0 and 1 set HasMorePages, and the call for
            // offset 2 leaves it unset so printing stops after it.
            if (PageInReportOffSet < totalPage - 1)
            {
                e.HasMorePages = true;
            }

            // 单位名称
            g.DrawString(BaseUnitTable.Field_Name, fontV, solidBrush,
                new Rectangle(x, y, width, height), centerFormat);
            // The organisation name takes the first band and the title the next one.
            y += height;

            // 报告标题
            g.DrawString(ReportTitle, fontB, solidBrush,
                new Rectangle(x, y, width, height), centerFormat);

            // CMA
            Image image = Image.FromStream(Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("PrintModule.res.MA.jpg"));
            // The logo sits at the left end of the title band and is 40 units tall, so it reaches
            // 10 units below the 30-unit band.
            DrawImage(g, image, new Rectangle(x, y, 125, 40), 0, 0);
            image.Dispose();

            // Skipping two heights moves past the title band and the lower part of the logo before
            // the order number line.
            y += 2 * height;
            DrawText(g, new Rectangle(x, y, 200, rowHeight),
                fontS, solidBrush, string.Format(" 委托编号:{0}",
                prj.GetBasicString(2)),
                ReportPrintFormat.Alignment.Left);
            // The record-number label uses the fixed offset x + 260, the same column as the
            // reviewer label at the bottom of the page.
            DrawText(g, new Rectangle(x + 260, y, 100, rowHeight),
                 fontS, solidBrush, " 原始记录编号:",
                 ReportPrintFormat.Alignment.Left);
            // The page text is right-aligned in the last 300 units and is one-based: offset 1 out
            // of 3 pages prints page 2 of 3.
            DrawText(g, new Rectangle(right - 300, y, 300, rowHeight), fontS,
                solidBrush, string.Format(" 第{0}页共{1}页",
                PageInReportOffSet + 1, totalPage),
                ReportPrintFormat.Alignment.Right);

            y += rowHeight;
            // 第一页开始可以输出CProject信息，否则跳过
            if (PageInReportOffSet == 0
                || GetSetting(1))
            {
                // These four column edges form a label/value/label/value grid. The labels are 100
                // wide, the left value is 200 wide, and the right value runs from x4 to the right
                // margin.
                int x1 = x;
                int x2 = x1 + 100;
                int x3 = x2 + 200;
                int x4 = x3 + 100;
                // The two label columns are boxed over all nine rows, and then the whole block is
                // boxed; together these draw every vertical line of the grid.
                g.DrawRectangle(pen, new Rectangle(x1, y, x2 - x1, 9 * rowHeight));
                g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, 9 * rowHeight));
                g.DrawRectangle(pen, new Rectangle(x1, y, width, 9 * rowHeight));

                // Boxing the full-width rows 1, 3, 5 and 7 draws both edges of each. With the
                // outer box this gives a line between every pair of the nine rows; for example,
                // row 1's box supplies the lines at one and two row heights.
                for (int i = 0; i < 4; i++)
                {
                    g.DrawRectangle(pen, new Rectangle(x1,
                        y + ((i * 2) + 1) * rowHeight, width, rowHeight));
                }

                // The first row sits at the top of the block. Each later row advances y by
                // rowHeight, so after nine rows y is at the bottom edge of the block.
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS,
                    solidBrush, "报告编号",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS,
                    solidBrush, report.ReportName,
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS,
                    solidBrush, "报告日期",
                    ReportPrintFormat.Alignment.Center);

                //有报告日期时显示报告日期
                string reportDate = "--";
                // ReportDate is nullable; without a value, the cell keeps the "--" placeholder.
                if (report.ReportDate.HasValue)
                {
                    // The format uses no zero padding, so single-digit months and days print as
                    // one digit.
                    reportDate = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                // Like every right-hand value, the date fills the space from x4 to the right
                // margin.
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS,
                    solidBrush, reportDate,
                    ReportPrintFormat.Alignment.Left);

                // 一行
                y += rowHeight;

                // 第二行
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS,
                    solidBrush, "委托单位",
                    ReportPrintFormat.Alignment.Center);
                // The values are read by field number from prj.GetBasicString and
                // report.GetString. The label drawn to the left of each value is the only thing on
                // the page that names it.
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS,
                    solidBrush, prj.GetBasicString(1),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS,
                    solidBrush, "检测日期",
                    ReportPrintFormat.Alignment.Center);
                // The test date is printed as the report's stored string, with no date formatting
                // like the report date above.
                DrawText(g, new Rectangle(x4, y, right - x4,
                    rowHeight), fontS, solidBrush, report.GetString(13),
                    ReportPrintFormat.Alignment.Left);

                // 二行
                y += rowHeight;

                // 第三行
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS,
                    solidBrush, "工程名称",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS,
                    solidBrush, prj.PrjName,
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS,
                    solidBrush, "施工单位",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS,
                    solidBrush, prj.GetBasicString(7),
                    ReportPrintFormat.Alignment.Left);

                // 三行
                y += rowHeight;

                // 第四行-左边列
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS, solidBrush, "监理单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS, solidBrush,
                     prj.GetBasicString(9),
                     ReportPrintFormat.Alignment.Left);

                // 第四行-右边列
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS, solidBrush, "监督单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS, solidBrush,
                    prj.GetBasicString(8), ReportPrintFormat.Alignment.Left);

                // 四行
                y += rowHeight;

                // 第五行左边列
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS, solidBrush, "设计单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS, solidBrush,
                     prj.GetBasicString(3),
                     ReportPrintFormat.Alignment.Left);

                // 第五行右边列
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS, solidBrush, "检测环境", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS, solidBrush,
                     report.GetString(6), ReportPrintFormat.Alignment.Left);

                // 五行
                y += rowHeight;

                // 第六行左边列
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS, solidBrush, "检测原因", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS, solidBrush,
                     report.GetString(7), ReportPrintFormat.Alignment.Left);

                // 第六行右边列
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS, solidBrush, "检测依据", ReportPrintFormat.Alignment.Center);
                // The specification cell comes from prj.GetSpecName(3), not from a report field
                // like its neighbours.
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS, solidBrush,
                     prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);

                // 六行
                y += rowHeight;

                // 第七行左边列
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS, solidBrush, "砼生产单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS, solidBrush,
                     report.GetString(12),
                     ReportPrintFormat.Alignment.Left);

                // 第七行右边列
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS, solidBrush, "运输方式", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS, solidBrush,
                     report.GetString(27),
                     ReportPrintFormat.Alignment.Left);

                // 七行
                y += rowHeight;

                // 第八行左边列
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS, solidBrush, "检测仪器", ReportPrintFormat.Alignment.Center);
                // The instrument cell places report.GetString(15) between fixed text before and
                // after it.
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS, solidBrush,
                    "norberix" + report.GetString(15) + "数字回弹仪",
                     ReportPrintFormat.Alignment.Left);

                // 第八行右边列
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS, solidBrush, "仪器生产商", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS, solidBrush,
                     report.GetString(16), ReportPrintFormat.Alignment.Left);

                // 八行
                y += rowHeight;

                // 第九行左边列
                DrawText(g, new Rectangle(x1, y, x2 - x1, rowHeight), fontS, solidBrush, "传感器编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x2, y, x3 - x2, rowHeight), fontS, solidBrush,
                     report.GetString(14), ReportPrintFormat.Alignment.Left);

                // 第九行右边列
                DrawText(g, new Rectangle(x3, y, x4 - x3, rowHeight), fontS, solidBrush, "检定证号",
                     ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x4, y, right - x4, rowHeight), fontS, solidBrush,
                     report.GetString(23),
                     ReportPrintFormat.Alignment.Left);

                // 九行
                y += rowHeight;

                // When the block is repeated, every page holds CountOfFirstPage rows, so the first
                // row is offset × 12; page offset 2 starts at index 24. On the true first page the
                // offset is 0, so this gives 0 in either mode.
                positionOffset = PageInReportOffSet * CountOfFirstPage;
                // CountOfFirstPage is 9 less than CountOfOtherPage, the same nine 28-unit rows the
                // project block takes. So the table and the notes below end at the same height on
                // every page: 118 + 252 + 14 × 28 equals 118 + 23 × 28.
                pageInPartCount = CountOfFirstPage;
            }
            else
            {
                // 计算打印数据的偏移，因为第一页已经打印了N个数据
                positionOffset = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;

                // Later pages carry CountOfOtherPage rows and start after the first page's 12 rows
                // plus 21 per earlier later page. Page offset 2 begins at combined index 12 + 1 ×
                // 21 = 33.
                pageInPartCount = CountOfOtherPage;
            }

            /************* 打印数据 **************/
            g.DrawRectangle(pen, new Rectangle(x, y, 30, (pageInPartCount + 2) * rowHeight));
            // The side label spans the two heading rows plus every row slot, so it is as tall as
            // the table whether or not the slots are filled.
            DrawText(g, new Rectangle(x, y, 30, (pageInPartCount + 2) * rowHeight),
                fontS, solidBrush, "检\n测\n结\n果",
                ReportPrintFormat.Alignment.Center);

            // Column edges are laid out leftward from the right margin: four 50-wide strength
            // columns, then four 40-wide columns. The structure-part column gets what remains,
            // which is width minus 30 minus 360.
            int index7 = right - 50;
            int index6 = index7 - 50;
            int index5 = index6 - 50;
            int index4 = index5 - 50;
            int index3 = index4 - 40;
            int index2 = index3 - 40;
            int index1 = index2 - 40;
            int index0 = index1 - 40;
            // x2_1 is the table's left edge, just past the 30-wide side label.
            int x2_1 = x + 30;

            // 表头
            Rectangle rc = new Rectangle(x2_1, y, index0 - x2_1, 2 * rowHeight);

            // The first five heading cells are two rows tall. The strength heading spans the four
            // right-hand columns in the top row only, and its four sub-headings fill the second
            // row.
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "结构部位",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index0, y, index1 - index0, 2 * rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "类别",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index1, y, index2 - index1, 2 * rowHeight);

            g.DrawRectangle(pen, rc);
            // The embedded line breaks split the narrow headings over the two heading rows.
            DrawText(g, rc, fontS, solidBrush, "测区\n 数",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index2, y, index3 - index2, 2 * rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "设计\n等级",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index3, y, index4 - index3, 2 * rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "龄期\n 天",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index4, y, right - index4, rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush,
                "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index4, y + rowHeight, index5 - index4, rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "平均值",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index5, y + rowHeight, index6 - index5, rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "标准差",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index6, y + rowHeight, index7 - index6, rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "最小值",
                ReportPrintFormat.Alignment.Center);
            rc = new Rectangle(index7, y + rowHeight, right - index7, rowHeight);

            g.DrawRectangle(pen, rc);
            DrawText(g, rc, fontS, solidBrush, "推定值",
                ReportPrintFormat.Alignment.Center);

            // y now points at the first data row. The outer data box is drawn for the full
            // pageInPartCount rows, so space after the last entry is still enclosed.
            y += 2 * rowHeight;
            g.DrawRectangle(pen, new Rectangle(x2_1, y, right - x2_1,
                pageInPartCount * rowHeight));

            // verticalY marks the bottom of the full data area. It depends on row capacity, not on
            // rows drawn, so the notes block always starts at the same height.
            int verticalY = y + pageInPartCount * rowHeight;
            int row = 0;
            // 批量在前
            if (this.GetSetting(0))
            {
                // With setting 0, batches come first: combined indexes 0 to BatchCount - 1 are
                // batches and the rest are parts. For example, with 3 batches, combined index 12
                // is part 9.
                while (row++ < pageInPartCount)
                {
                    // Rows are drawn from the batch list while the combined index is below
                    // BatchCount.
                    if (positionOffset < report.BatchCount)
                    {
                        // 按顺序打印批量
                        CBatch batch = report.GetBatch(positionOffset);

                        // Each cell gets its own box on top of the outer data box. Filled rows
                        // therefore get grid lines, while empty slots below stay unruled.
                        rc = new Rectangle(x2_1, y, index0 - x2_1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.Name,
                            ReportPrintFormat.Alignment.Center);

                        // The type column shows a fixed word for batch rows; part rows show a
                        // different fixed word.
                        rc = new Rectangle(index0, y, index1 - index0, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, "批量",
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index1, y, index2 - index1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.AreaCount.ToString(),
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index2, y, index3 - index2, rowHeight);
                        g.DrawRectangle(pen, rc);
                        // A design class equal to CBatch.DesignClass_Null prints as "--" instead
                        // of its value.
                        if (batch.BatchDesignClass == CBatch.DesignClass_Null)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, batch.BatchDesignClass.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }

                        rc = new Rectangle(index3, y, index4 - index3, rowHeight);
                        g.DrawRectangle(pen, rc);
                        // A negative Days value prints "--"; zero and positive values print as
                        // numbers.
                        if (batch.Days < 0)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, batch.Days.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }
                        rc = new Rectangle(index4, y, index5 - index4, rowHeight);
                        g.DrawRectangle(pen, rc);
                        // Result strings are taken by number: 1 goes under the average heading, 3
                        // under standard deviation, 2 under minimum and 0 under the estimated
                        // value. Part rows use the same mapping.
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index5, y, index6 - index5, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index6, y, index7 - index6, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index7, y, right - index7, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);

                        // 换行
                        y += rowHeight;
                    }
                    else
                    {
                        //减去批量的数量
                        int iItem = positionOffset - report.BatchCount;
                        // Once the index passes the end of both lists, the loop stops early and
                        // the remaining slots stay blank inside the data box.
                        if (iItem >= report.PartCount)
                        {
                            break;// 不再打印
                        }

                        // 更新变量
                        CPartData part = report.GetPart(iItem);

                        rc = new Rectangle(x2_1, y, index0 - x2_1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.PartName,
                            ReportPrintFormat.Alignment.Center);
                        rc = new Rectangle(index0, y, index1 - index0, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, "构件",
                            ReportPrintFormat.Alignment.Center);
                        rc = new Rectangle(index1, y, index2 - index1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.AreaCount.ToString(),
                            ReportPrintFormat.Alignment.Center);
                        rc = new Rectangle(index2, y, index3 - index2, rowHeight);
                        g.DrawRectangle(pen, rc);
                        // Parts are also compared against CBatch.DesignClass_Null, so that value
                        // marks an unset class for both kinds of row.
                        if (part.DesignClass == CBatch.DesignClass_Null)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, part.DesignClass.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }

                        rc = new Rectangle(index3, y, index4 - index3, rowHeight);
                        g.DrawRectangle(pen, rc);
                        if (part.Days < 0)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, part.Days.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }
                        rc = new Rectangle(index4, y, index5 - index4, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index5, y, index6 - index5, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index6, y, index7 - index6, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index7, y, right - index7, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);

                        // 换行
                        y += rowHeight;
                    }// 有构件打印
                     // 下一个位置
                    positionOffset++;
                }// while
            }
            else
            {
                // 构件在前
                while (row++ < pageInPartCount)
                {
                    // Without setting 0, parts come first and batches follow. This branch mirrors
                    // the one above with the two lists swapped, including the per-cell boxes and
                    // "--" rules.
                    if (positionOffset < report.PartCount)
                    {
                        // 按顺序打印构件
                        CPartData part = report.GetPart(positionOffset);

                        rc = new Rectangle(x2_1, y, index0 - x2_1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.PartName,
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index0, y, index1 - index0, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, "构件",
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index1, y, index2 - index1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.AreaCount.ToString(),
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index2, y, index3 - index2, rowHeight);
                        g.DrawRectangle(pen, rc);
                        if (part.DesignClass == CBatch.DesignClass_Null)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, part.DesignClass.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }

                        rc = new Rectangle(index3, y, index4 - index3, rowHeight);
                        g.DrawRectangle(pen, rc);
                        if (part.Days < 0)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, part.Days.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }
                        rc = new Rectangle(index4, y, index5 - index4, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index5, y, index6 - index5, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index6, y, index7 - index6, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index7, y, right - index7, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);

                        // 换行
                        y += rowHeight;
                    }
                    else
                    {
                        // 减去构件的数量
                        int iItem = positionOffset - report.PartCount;
                        // The loop breaks here when both lists are used up, so unused slots on the
                        // last page are left empty.
                        if (iItem >= report.BatchCount)
                        {
                            break;// 不再打印
                        }

                        // 更新变量
                        CBatch batch = report.GetBatch(iItem);

                        rc = new Rectangle(x2_1, y, index0 - x2_1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.Name,
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index0, y, index1 - index0, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, "批量",
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index1, y, index2 - index1, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.AreaCount.ToString(),
                            ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index2, y, index3 - index2, rowHeight);
                        g.DrawRectangle(pen, rc);
                        if (batch.BatchDesignClass == CBatch.DesignClass_Null)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, batch.BatchDesignClass.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }

                        rc = new Rectangle(index3, y, index4 - index3, rowHeight);
                        g.DrawRectangle(pen, rc);
                        if (batch.Days < 0)
                        {
                            DrawText(g, rc, fontS, solidBrush, "--",
                                ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rc, fontS, solidBrush, batch.Days.ToString(),
                                ReportPrintFormat.Alignment.Center);
                        }

                        rc = new Rectangle(index4, y, index5 - index4, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index5, y, index6 - index5, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index6, y, index7 - index6, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);

                        rc = new Rectangle(index7, y, right - index7, rowHeight);
                        g.DrawRectangle(pen, rc);
                        DrawText(g, rc, fontS, solidBrush, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);

                        // 换行
                        y += rowHeight;
                    }// 有批量打印

                    // 下一个位置
                    positionOffset++;
                }// while
            }

            // 如果本页数据未占满，则打印提示
            if (row < pageInPartCount + 1)
            {
                // row++ tests the old value, so a loop that runs to the end leaves row at
                // pageInPartCount + 1, while a break leaves it lower. Only after a break is this
                // marker drawn, in the part column of the first unused slot at y.
                DrawText(g, new Rectangle(x2_1, y, index0 - x2_1, rowHeight),
                    fontS, solidBrush, "以下没有检测内容", ReportPrintFormat.Alignment.Center);
            }

            //---------------------------------------------
            // 检测说明
            g.DrawRectangle(pen, new Rectangle(x, verticalY, 30,
                6 * rowHeight));
            // The notes block starts at verticalY rather than y, so it always sits below the full
            // data box. It is six rows tall, with report.GetString(3) centred in it.
            DrawText(g, new Rectangle(x, verticalY, 30, 6 * rowHeight),
                fontS, solidBrush, "检\n测\n说\n明",
                ReportPrintFormat.Alignment.Center);

            g.DrawRectangle(pen, new Rectangle(x2_1, verticalY, right - x2_1,
                6 * rowHeight));
            DrawText(g, new Rectangle(x2_1, verticalY,
                right - x2_1, 6 * rowHeight),
                fontS, solidBrush, report.GetString(3), ReportPrintFormat.Alignment.Center);

            // The signature area below the notes has one row for the seal, reviewer and approver
            // labels, a row for the chief inspector and certificate number, and a final row for
            // the engineer's seal.
            verticalY += 6 * rowHeight;
            DrawText(g, new Rectangle(x, verticalY, 100, rowHeight), fontS, solidBrush, "检测单位（公章）",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 260, verticalY, 100, rowHeight), fontS, solidBrush, "审核：",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 150, verticalY, 150, rowHeight), fontS, solidBrush, "批准：",
                ReportPrintFormat.Alignment.Left);

            verticalY += rowHeight;
            DrawText(g, new Rectangle(x, verticalY, 100, rowHeight), fontS, solidBrush, "主检：",
                ReportPrintFormat.Alignment.Left);

            // The certificate number comes from GetTestPersonID(0), the same person index used for
            // the chief inspector's signature below.
            DrawText(g, new Rectangle(x + 150, verticalY, 500, rowHeight), fontS, solidBrush, "上岗证号：" + report.GetTestPersonID(0),
                ReportPrintFormat.Alignment.Left);

            //签名需要向右偏移一定量
            int xAudit = x + 260 + 40; //审核
            // Each signature is shifted 40 units right of its label so it lands after the label
            // text. Reviewer and approver signatures go on the previous row, and the chief
            // inspector's on the current row.
            int xApprove = right - 150 + 40; //批准
            int xMaster = x + 40; //主检

            // Setting 3 prints the names as text; otherwise setting 4 places images from each
            // person's path; with neither set, the signature places stay blank. Person index 2 is
            // used for review, 3 for approval and 0 for the chief inspector.
            if (this.GetSetting(3))
            {
                DrawText(g, new Rectangle(xAudit, verticalY - rowHeight, 100,
                    rowHeight), fontS, solidBrush, report.GetTestPerson(2),
                    ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(xApprove, verticalY - rowHeight, 100,
                    rowHeight), fontS, solidBrush, report.GetTestPerson(3),
                    ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(xMaster, verticalY, 100,
                    rowHeight), fontS, solidBrush, report.GetTestPerson(0),
                    ReportPrintFormat.Alignment.Left);
            }
            else if (this.GetSetting(4))
            {
                // Each image is placed at the same corner a text name would use, keeping both
                // signature modes aligned with their labels.
                PrintImage(g, xAudit, verticalY - rowHeight, report.GetPersonPath(2));
                PrintImage(g, xApprove, verticalY - rowHeight, report.GetPersonPath(3));
                PrintImage(g, xMaster, verticalY, report.GetPersonPath(0));
            }

            // The last row holds only the engineer's seal label, drawn below the chief inspector
            // row.
            verticalY += rowHeight;
            DrawText(g, new Rectangle(x, verticalY, 300, rowHeight), fontS, solidBrush, "注册结构工程师盖章：",
                ReportPrintFormat.Alignment.Left);

            // 下一页准备, 清理工作开始
            PageInReportOffSet++;

            // 释放资源
            fontB.Dispose();
            // The fonts, the string format, the pen and the brush are created fresh on every page
            // call, so they are released here before returning.
            fontS.Dispose();
            fontV.Dispose();

            centerFormat.Dispose();
            pen.Dispose();
            solidBrush.Dispose();

            // 清理工作结束
        }
    }
}
