/*
 * Draws one portrait page of the rebound-method concrete strength report per call and works out
 * how many pages the report needs. Print is called once per PrintPage event. It reads
 * PageInReportOffSet as the zero-based page within the report, sets e.HasMorePages while pages
 * remain, and advances the counter at the end, so successive calls walk the pages in order.
 * PrintTotalPages and Print use the same paging arithmetic over one combined list of member and
 * batch rows. GetSetting switches choose whether every page repeats the project block, whether
 * batches or members come first, and whether sign-off names or signature images are printed.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout without a cover. A page that carries the project block holds up to 12 result
    /// rows. A continuation page leaves that block out and holds up to 21.
    /// </summary>
    [Serializable]
    class ReportPrintV01 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the display name, a note stating portrait printing with no cover, the row
        /// capacities, the zeroed offsets and the report title. It also registers one more boolean
        /// option, on by default, captioned with the given text.
        /// </summary>
        public ReportPrintV01()
        {
            this.Name = "纵向01—welrovik";
            this.Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            this.IsTransversePrint = false;
            // Row capacity of a page that carries the project block. When GetSetting(1) repeats
            // that block on every page, this is the capacity of every page.
            this.CountOfFirstPage = 12;
            // Row capacity of a continuation page, used only when GetSetting(1) is off.
            this.CountOfOtherPage = 21;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            // Zero-based page within this report. Print picks its rows and its page number from
            // this value and increments it after each page.
            this.PageInReportOffSet = 0;
            this.TotalPageCount = 1;
            this.ReportTitle = "混凝土抗压强度(回弹法)检测报告";
            AddSetting(true, "打印碳化深度");
        }

        /// <summary>
        /// Returns the page count from the combined member and batch rows, using the same formulas
        /// that Print applies when it prints "page X of Y".
        /// </summary>
        public override int PrintTotalPages(DataModule.CReport report)
        {
            //检测报告总页数
            int count = report.PartCount + report.BatchCount;
            // Members and batches are counted together because both appear as rows of one table. A
            // count of 0 still yields one page below, because C# integer division truncates toward
            // zero: (0 - 1) / 12 is 0.
            int totalPage = 0;
            if (GetSetting(1))
            {
                // Every page repeats the header, so this is a ceiling division by 12. For example,
                // 25 rows give 24 / 12 + 1 = 3 pages.
                totalPage = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                //一页都打印不够的场合
                totalPage = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // The line above counts the pages needed for rows beyond the first 12, and this
                // adds the first page only when the rows overflow it. For 40 rows: (40 - 13) / 21
                // + 1 = 2, then 28 > 0 adds one, giving 3 pages of 12, 21 and 7 rows. For 10 rows,
                // (10 - 13) / 21 truncates to 0, so the result stays 1.
                if ((count - CountOfFirstPage) > 0)
                    ++totalPage;
            }
            return totalPage;
        }
        /// <summary>
        /// Draws the page selected by PageInReportOffSet, moving a running y coordinate, row1, down
        /// the page. The order is lab name, title, commission line, optional project block, result
        /// table, remarks, sign-off and contact lines. It must be called once per page in sequence,
        /// because it advances PageInReportOffSet itself.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CReport report, PrintPageEventArgs e)
        {
            //正文区域 [左边,上边，宽，高]
            int left = e.MarginBounds.Left - 40;
            int top = e.MarginBounds.Top;
            // The drawing area extends 40 units past the printer margins on each side, so
            // pageWidth is the margin width plus 80.
            int right = e.MarginBounds.Right + 40;
            // Heading rows are 30 units high. The table, sign-off and contact rows use 28.
            int SingleHight = 30;
            int SingelHight2 = 28;
            int pageWidth = right - left;
            Graphics g = e.Graphics;
            Font TitleFont = new Font("宋体", 16, FontStyle.Bold);
            Font ItemFont = new Font("宋体", 10);
            Font ItemFont_Bold = new Font("宋体", 12, FontStyle.Bold);
            Brush BlackBrush = new SolidBrush(Color.Black);
            Pen penn = new Pen(BlackBrush);//生成黑色铅笔
            //***********以下为打印具体数据***********
            StringFormat format1 = new StringFormat();
            // Centres the lab name both ways. LineLimit shows only lines that fit completely
            // inside the rectangle.
            format1.Alignment = StringAlignment.Center;
            format1.LineAlignment = StringAlignment.Center;
            format1.FormatFlags = StringFormatFlags.LineLimit;

            int col1 = left;
            int row1 = top;
            // testIndex is the zero-based position in the combined row list where this page
            // starts. testItemCount is the number of row slots on this page.
            int testIndex = 0;
            int testItemCount = 0;
            //检验报告记录总数
            int count = report.PartCount + report.BatchCount;
            // Recomputed with the same arithmetic as PrintTotalPages. Both must stay identical, or
            // the "page X of Y" text and the page loop will disagree with the reported total.
            int TotalPages = 0;
            if (GetSetting(1))
            {
                TotalPages = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                //一页都打印不够的场合
                TotalPages = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((count - CountOfFirstPage) > 0)
                    ++TotalPages;
            }
            // Only ever set to true here. A fresh PrintPageEventArgs starts with HasMorePages
            // false, so with 3 pages, offsets 0 and 1 request another page and offset 2 ends the
            // job.
            if (PageInReportOffSet < (TotalPages - 1))
                e.HasMorePages = true;
            //单位名称
            g.DrawString(DataModule.BaseUnitTable.Field_Name, ItemFont_Bold, BlackBrush, new Rectangle(col1, row1, pageWidth, SingleHight), format1);
            //标题
            row1 += SingleHight;
            // The title goes one 30-unit row below the lab name. Then one empty row is skipped
            // before the commission-number and page-number line.
            DrawText(g, new Rectangle(col1, row1, pageWidth, SingleHight), TitleFont, BlackBrush, ReportTitle, Alignment.Center);
            row1 += 2 * SingleHight;
            //委托编号
            DrawText(g, new Rectangle(col1, row1, 200, SingelHight2), ItemFont, BlackBrush, string.Format(" 委托编号:{0}", prj.GetBasicString(2)), Alignment.Left);
            //页码
            DrawText(g, new Rectangle(right - 300, row1, 300, SingelHight2), ItemFont, BlackBrush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, TotalPages), Alignment.Right);
            // row1 now points just below the commission line. Everything after this depends on
            // which page is being drawn.
            row1 += SingelHight2;
            int i; int j;
            int line1Len, line2Len, line3Len, line4Len;
            Rectangle Rect;
            //抬头部分以下信息
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                // The project block is drawn on the first page, or on every page when
                // GetSetting(1) is on. Its grid has 80-unit label columns at x1 and x3. The value
                // columns start at x2, 280 units wide, and at x4, running to the right edge.
                int x1 = left;
                int x2 = x1 + 80;
                int x3 = x2 + 280;
                int x4 = x3 + 80;
                //报告编号,单位名称..上下框
                g.DrawRectangle(penn, new Rectangle(x1, row1, pageWidth, 11 * SingelHight2));
                //编号栏
                g.DrawRectangle(penn, new Rectangle(x1, row1, x2 - x1, 2 * SingelHight2));
                //日期栏
                g.DrawRectangle(penn, new Rectangle(x3, row1, x4 - x3, 2 * SingelHight2));
                //横隔一栏
                g.DrawRectangle(penn, new Rectangle(x1, row1 + SingelHight2, pageWidth, SingelHight2));
                // The outer box spans 11 rows: 2 for the report and client lines, 4 for project
                // parties and 5 for site and instrument details. The smaller boxes only add the
                // rule lines inside it.
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "报告编号", Alignment.Center);
                //报告编号
                DrawText(g, new Rectangle(x2, row1, x3 - x2, SingelHight2), ItemFont, BlackBrush, report.ReportName, Alignment.Left);
                DrawText(g, new Rectangle(x3, row1, x4 - x3, SingelHight2), ItemFont, BlackBrush, "报告日期", Alignment.Center);
                //报告日期
                string reportDate = "--";
                // ReportDate is nullable. Without a value the cell shows "--" instead of reading
                // .Value, which would throw.
                if (report.ReportDate != null)
                {
                    // Month and day are written without leading zeros.
                    reportDate = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(x4, row1, right - x4, SingelHight2), ItemFont, BlackBrush, reportDate, Alignment.Left);
                row1 += SingelHight2;
                //委托方
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "委托单位", Alignment.Center);
                //委托方
                DrawText(g, new Rectangle(x2, row1, x3 - x2, SingelHight2), ItemFont, BlackBrush, prj.GetBasicString(1), Alignment.Left);
                DrawText(g, new Rectangle(x3, row1, x4 - x3, SingelHight2), ItemFont, BlackBrush, "检测日期", Alignment.Center);
                DrawText(g, new Rectangle(x4, row1, right - x4, SingelHight2), ItemFont, BlackBrush, report.GetString(13), Alignment.Left);
                row1 += SingelHight2;
                //选取框
                g.DrawRectangle(penn, new Rectangle(x1, row1, x2 - x1, 4 * SingelHight2));
                //隔栏
                for (i = 0; i < 2; i++)
                {
                    // Outlining rows 1 and 3 of this four-row group draws a horizontal rule at
                    // every inner row boundary, because each one-row rectangle supplies both its
                    // top and bottom lines. The label column box drawn just before closes the left
                    // side.
                    g.DrawRectangle(penn, new Rectangle(x1, row1 + (2 * i + 1) * SingelHight2, pageWidth, SingelHight2));
                }
                //工程名称 横文本
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "工程名称", Alignment.Center);
                // These four rows have no second label, so each value spans from x2 to the right
                // edge.
                DrawText(g, new Rectangle(x2, row1, right - x2, SingelHight2), ItemFont, BlackBrush, prj.PrjName, Alignment.Left);
                row1 += SingelHight2;
                //施工
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "施工单位", Alignment.Center);
                DrawText(g, new Rectangle(x2, row1, right - x2, SingelHight2), ItemFont, BlackBrush, prj.GetBasicString(7), Alignment.Left);
                row1 += SingelHight2;
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "监理单位", Alignment.Center);
                DrawText(g, new Rectangle(x2, row1, right - x2, SingelHight2), ItemFont, BlackBrush, prj.GetBasicString(9), Alignment.Left);
                row1 += SingelHight2;
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "设计单位", Alignment.Center);
                DrawText(g, new Rectangle(x2, row1, right - x2, SingelHight2), ItemFont, BlackBrush, prj.GetBasicString(3), Alignment.Left);
                row1 += SingelHight2;

                //选取框
                g.DrawRectangle(penn, new Rectangle(x1, row1, x2 - x1, 5 * SingelHight2));
                //选取框
                g.DrawRectangle(penn, new Rectangle(x3, row1, x4 - x3, 5 * SingelHight2));
                //隔栏
                for (i = 0; i < 2; i++)
                {
                    // The same trick for the five-row group: rows 1 and 3 give the rules at
                    // boundaries 1 to 4, and the 11-row outer box closes the fifth row.
                    g.DrawRectangle(penn, new Rectangle(x1, row1 + (2 * i + 1) * SingelHight2, pageWidth, SingelHight2));
                }
                //监督单位 横文本
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "监督单位", Alignment.Center);
                DrawText(g, new Rectangle(x2, row1, x3 - x2, SingelHight2), ItemFont, BlackBrush, prj.GetBasicString(8), Alignment.Left);
                DrawText(g, new Rectangle(x3, row1, x4 - x3, SingelHight2), ItemFont, BlackBrush, "检测环境", Alignment.Center);
                DrawText(g, new Rectangle(x4, row1, right - x4, SingelHight2), ItemFont, BlackBrush, report.GetString(6), Alignment.Left);
                row1 += SingelHight2;
                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "检测原因", Alignment.Center);
                DrawText(g, new Rectangle(x2, row1, x3 - x2, SingelHight2), ItemFont, BlackBrush, report.GetString(7), Alignment.Left);
                DrawText(g, new Rectangle(x3, row1, x4 - x3, SingelHight2), ItemFont, BlackBrush, "检测依据", Alignment.Center);
                DrawText(g, new Rectangle(x4, row1, right - x4, SingelHight2), ItemFont, BlackBrush, prj.GetSpecName(3), Alignment.Left);
                row1 += SingelHight2;

                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "砼生产单位", Alignment.Center);
                DrawText(g, new Rectangle(x2, row1, x3 - x2, SingelHight2), ItemFont, BlackBrush, report.GetString(12), Alignment.Left);
                DrawText(g, new Rectangle(x3, row1, x4 - x3, SingelHight2), ItemFont, BlackBrush, "输送方式", Alignment.Center);
                DrawText(g, new Rectangle(x4, row1, right - x4, SingelHight2), ItemFont, BlackBrush, report.GetString(27), Alignment.Left);
                row1 += SingelHight2;

                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "检测仪器", Alignment.Center);
                // The instrument cell wraps report.GetString(15) in fixed text on both sides.
                DrawText(g, new Rectangle(x2, row1, x3 - x2, SingelHight2), ItemFont, BlackBrush, "norberix" + report.GetString(15) + "数字回弹仪", Alignment.Left);
                DrawText(g, new Rectangle(x3, row1, x4 - x3, SingelHight2), ItemFont, BlackBrush, "仪器生产商", Alignment.Center);
                DrawText(g, new Rectangle(x4, row1, right - x4, SingelHight2), ItemFont, BlackBrush, report.GetString(16), Alignment.Left);
                row1 += SingelHight2;

                DrawText(g, new Rectangle(x1, row1, x2 - x1, SingelHight2), ItemFont, BlackBrush, "仪器编号", Alignment.Center);
                DrawText(g, new Rectangle(x2, row1, x3 - x2, SingelHight2), ItemFont, BlackBrush, report.GetString(14), Alignment.Left);
                DrawText(g, new Rectangle(x3, row1, x4 - x3, SingelHight2), ItemFont, BlackBrush, "检定证号", Alignment.Center);
                DrawText(g, new Rectangle(x4, row1, right - x4, SingelHight2), ItemFont, BlackBrush, report.GetString(23), Alignment.Left);
                row1 += SingelHight2;
                // Pages with the header hold CountOfFirstPage rows each. With GetSetting(1) every
                // page is such a page, so offset 2 starts at row 24. Without it this branch is
                // reached only at offset 0, which gives 0.
                testIndex = PageInReportOffSet * CountOfFirstPage;
                testItemCount = CountOfFirstPage;
            }
            else
            {
                //换页打印时
                testIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                // Continuation pages start after the first page's 12 rows plus 21 rows per earlier
                // continuation page. For example, offset 2 starts at 12 + 21 = 33.
                testItemCount = CountOfOtherPage;
            }
            //表头
            g.DrawRectangle(penn, new Rectangle(left, row1, 30, (testItemCount + 2) * SingelHight2));
            // The 30-unit label strip at the far left spans both heading rows plus every row slot,
            // so its height follows testItemCount.
            DrawText(g, new Rectangle(left, row1, 30, (testItemCount + 2) * SingelHight2), ItemFont, BlackBrush, "检\n测\n结\n果", Alignment.Center);
            // Columns are laid out leftwards from the right edge. Four 50-unit result columns run
            // from col4 to right, then four 40-unit columns hold category, area count, design
            // grade and age, ending at col8 = right - 360. From the left, the label strip and a
            // 30-unit sequence column end at col9. The structure-part column between col9 and col8
            // takes the remaining width.
            col1 = right - 50;
            int col2 = col1 - 50;
            int col3 = col2 - 50;
            int col4 = col3 - 50;
            int col5 = 0;
            col5 = col4 - 40;
            int col6 = col5 - 40;
            int col7 = col6 - 40;
            int col8 = col7 - 40;
            int col9 = left + 60;
            int col10 = left + 30;

            Rect = new Rectangle(col10, row1, col9 - col10, 2 * SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "编号", Alignment.Center);
            Rect = new Rectangle(col9, row1, col8 - col9, 2 * SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "结构部位", Alignment.Center);
            Rect = new Rectangle(col8, row1, col7 - col8, 2 * SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "类别", Alignment.Center);
            Rect = new Rectangle(col7, row1, col6 - col7, 2 * SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "测区\n 数", Alignment.Center);
            Rect = new Rectangle(col6, row1, col5 - col6, 2 * SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "设计\n等级", Alignment.Center);
            Rect = new Rectangle(col5, row1, col4 - col5, 2 * SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "龄期\n 天", Alignment.Center);

            // The strength caption spans all four result columns on the first heading row. Their
            // sub-captions sit on the second row, while the other columns span both rows.
            Rect = new Rectangle(col4, row1, right - col4, SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "混凝土抗压强度(MPa)", Alignment.Center);

            Rect = new Rectangle(col4, row1 + SingelHight2, col3 - col4, SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "平均值", Alignment.Center);
            Rect = new Rectangle(col3, row1 + SingelHight2, col2 - col3, SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "标准差", Alignment.Center);
            Rect = new Rectangle(col2, row1 + SingelHight2, col1 - col2, SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "最小值", Alignment.Center);
            Rect = new Rectangle(col1, row1 + SingelHight2, right - col1, SingelHight2);
            g.DrawRectangle(penn, Rect);
            DrawText(g, Rect, ItemFont, BlackBrush, "推定值", Alignment.Center);
            row1 += 2 * SingelHight2;

            // One frame surrounds every row slot from col9 to the right edge, so the unfilled
            // slots below the last row still show a border.
            g.DrawRectangle(penn, new Rectangle(col9, row1, right - col9, testItemCount * SingelHight2));
            // i counts the slots used. The post-increment in the loop tests below sets its final
            // value, which the trailer arithmetic after the loops relies on.
            i = 0;
            // 设定数据
            if (GetSetting(0))
            {
                // GetSetting(0) lists all batches first and then members. testIndex runs through
                // that combined order, and a member's index is testIndex minus BatchCount. When
                // the combined list runs out, the loop leaves early through break.
                while (i++ < testItemCount)
                {
                    if (testIndex < report.BatchCount)
                    {
                        CBatch bat = report.GetBatch(testIndex);
                        Rect = new Rectangle(col9, row1, col8 - col9, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.Name, Alignment.Center);
                        Rect = new Rectangle(col8, row1, col7 - col8, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, "批量", Alignment.Center);
                        Rect = new Rectangle(col7, row1, col6 - col7, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.AreaCount.ToString(), Alignment.Center);
                        Rect = new Rectangle(col6, row1, col5 - col6, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        // A missing design grade or a negative age prints "--" instead of the enum
                        // name or the number.
                        if (bat.BatchDesignClass == DataModule.DesignClass.DesignClass_Null)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, bat.BatchDesignClass.ToString(), Alignment.Center);
                        Rect = new Rectangle(col5, row1, col4 - col5, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        if (bat.Days < 0)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, bat.Days.ToString(), Alignment.Center);
                        Rect = new Rectangle(col4, row1, col3 - col4, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        // The result strings fill the columns as follows: index 1 under mean
                        // (平均值), 3 under standard deviation (标准差), 2 under minimum (最小值) and 0
                        // under estimated value (推定值).
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(1), Alignment.Center);
                        Rect = new Rectangle(col3, row1, col2 - col3, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(3), Alignment.Center);
                        Rect = new Rectangle(col2, row1, col1 - col2, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(2), Alignment.Center);
                        Rect = new Rectangle(col1, row1, right - col1, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(0), Alignment.Center);
                    }
                    else
                    {
                        // Rows past the batches map to members. A j at or beyond PartCount means
                        // the combined list is exhausted, and the break leaves i equal to the slot
                        // that stayed empty.
                        j = testIndex - report.BatchCount;
                        if (j >= report.PartCount)
                            break;
                        CPartData part = report.GetPart(j);
                        Rect = new Rectangle(col9, row1, col8 - col9, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.PartName, Alignment.Center);
                        Rect = new Rectangle(col8, row1, col7 - col8, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, "构件", Alignment.Center);
                        Rect = new Rectangle(col7, row1, col6 - col7, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.AreaCount.ToString(), Alignment.Center);
                        Rect = new Rectangle(col6, row1, col5 - col6, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        if (part.DesignClass == DataModule.DesignClass.DesignClass_Null)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, part.DesignClass.ToString(), Alignment.Center);
                        Rect = new Rectangle(col5, row1, col4 - col5, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        if (part.Days < 0)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, part.Days.ToString(), Alignment.Center);
                        Rect = new Rectangle(col4, row1, col3 - col4, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(1), Alignment.Center);
                        Rect = new Rectangle(col3, row1, col2 - col3, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(3), Alignment.Center);
                        Rect = new Rectangle(col2, row1, col1 - col2, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(2), Alignment.Center);
                        Rect = new Rectangle(col1, row1, right - col1, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(0), Alignment.Center);
                    }
                    // Incremented before it is drawn, so the sequence column shows 1-based numbers
                    // that continue across pages. With GetSetting(1) off, the first row on page
                    // offset 1 shows 13.
                    ++testIndex;
                    Rect = new Rectangle(col10, row1, col9 - col10, SingelHight2);
                    g.DrawRectangle(penn, Rect);
                    DrawText(g, Rect, ItemFont, BlackBrush, testIndex.ToString(), Alignment.Center);
                    row1 += SingelHight2;
                }
            }
            else
            {
                // Mirrors the loop above with members first and then batches, at index testIndex -
                // PartCount. A change to a row's cells has to be repeated in all four row blocks.
                while (i++ < testItemCount)
                {
                    if (testIndex < report.PartCount)
                    {
                        CPartData part = report.GetPart(testIndex);
                        Rect = new Rectangle(col9, row1, col8 - col9, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.PartName, Alignment.Center);
                        Rect = new Rectangle(col8, row1, col7 - col8, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, "构件", Alignment.Center);
                        Rect = new Rectangle(col7, row1, col6 - col7, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.AreaCount.ToString(), Alignment.Center);
                        Rect = new Rectangle(col6, row1, col5 - col6, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        if (part.DesignClass == DataModule.DesignClass.DesignClass_Null)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, part.DesignClass.ToString(), Alignment.Center);
                        Rect = new Rectangle(col5, row1, col4 - col5, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        if (part.Days < 0)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, part.Days.ToString(), Alignment.Center);
                        Rect = new Rectangle(col4, row1, col3 - col4, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(1), Alignment.Center);
                        Rect = new Rectangle(col3, row1, col2 - col3, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(3), Alignment.Center);
                        Rect = new Rectangle(col2, row1, col1 - col2, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(2), Alignment.Center);
                        Rect = new Rectangle(col1, row1, right - col1, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, part.GetResultString(0), Alignment.Center);
                    }
                    else
                    {
                        j = testIndex - report.PartCount;
                        if (j >= report.BatchCount)
                            break;
                        CBatch bat = report.GetBatch(j);

                        Rect = new Rectangle(col9, row1, col8 - col9, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.Name, Alignment.Center);
                        Rect = new Rectangle(col8, row1, col7 - col8, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, "批量", Alignment.Center);
                        Rect = new Rectangle(col7, row1, col6 - col7, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.AreaCount.ToString(), Alignment.Center);
                        Rect = new Rectangle(col6, row1, col5 - col6, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        if (bat.BatchDesignClass == DataModule.DesignClass.DesignClass_Null)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, bat.BatchDesignClass.ToString(), Alignment.Center);
                        Rect = new Rectangle(col5, row1, col4 - col5, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        if (bat.Days < 0)
                            DrawText(g, Rect, ItemFont, BlackBrush, "--", Alignment.Center);
                        else
                            DrawText(g, Rect, ItemFont, BlackBrush, bat.Days.ToString(), Alignment.Center);
                        Rect = new Rectangle(col4, row1, col3 - col4, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(1), Alignment.Center);
                        Rect = new Rectangle(col3, row1, col2 - col3, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(3), Alignment.Center);
                        Rect = new Rectangle(col2, row1, col1 - col2, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(2), Alignment.Center);
                        Rect = new Rectangle(col1, row1, right - col1, SingelHight2);
                        g.DrawRectangle(penn, Rect);
                        DrawText(g, Rect, ItemFont, BlackBrush, bat.GetResultString(0), Alignment.Center);
                    }
                    ++testIndex;
                    Rect = new Rectangle(col10, row1, col9 - col10, SingelHight2);
                    g.DrawRectangle(penn, Rect);
                    DrawText(g, Rect, ItemFont, BlackBrush, testIndex.ToString(), Alignment.Center);
                    row1 += SingelHight2;
                }
            }
            //表尾补齐
            if (i < (testItemCount + 1))
                DrawText(g, new Rectangle(col10, row1, col8 - col10, SingelHight2), ItemFont, BlackBrush, "以下没有检测内容", Alignment.Center);

            // After a full page the loop test leaves i at testItemCount + 1, so no notice is drawn
            // and row1 moves by 0. After a break, i is the first empty slot. With 12 slots and 5
            // rows, i is 6: the notice fills slot 6 and row1 moves 12 - 6 + 1 = 7 rows to the
            // table's bottom. With no rows at all, i is 1 and the notice heads an empty table.
            row1 += ((testItemCount - i + 1) * SingelHight2);
            // The remarks label fills the 60 units left of col9, and report.GetString(3) fills the
            // rest of the row.
            g.DrawRectangle(penn, new Rectangle(left, row1, col9 - left, SingelHight2));
            DrawText(g, new Rectangle(left, row1, col9 - left, SingelHight2), ItemFont, BlackBrush, "检测说明", Alignment.Center);
            g.DrawRectangle(penn, new Rectangle(col9, row1, right - col9, SingelHight2));
            DrawText(g, new Rectangle(col9, row1, right - col9, SingelHight2), ItemFont, BlackBrush, report.GetString(3), Alignment.Left);
            row1 += SingelHight2;
            // The approval label sits at the left edge and the review label 200 units from the
            // right edge. Names or signatures for both are placed on this same line further down.
            DrawText(g, new Rectangle(left, row1, 100, SingelHight2), ItemFont, BlackBrush, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(right - 200, row1, 150, SingelHight2), ItemFont, BlackBrush, "审核：", Alignment.Left);

            // Positions for the names or signature images, each just to the right of its label.
            // These are approval at left, review at right - 200, first tester at left and second
            // tester at left + 340.
            line1Len = left + 50;
            line2Len = right - 200 + 40;
            line3Len = left + 50;
            line4Len = left + 340 + 50;
            // row1 moves two rows down, so the approval line used below sits at row1 - 2 *
            // SingelHight2.
            row1 += 2 * SingelHight2;
            DrawText(g, new Rectangle(left, row1, 100, SingelHight2), ItemFont, BlackBrush, "主检1：", Alignment.Left);
            DrawText(g, new Rectangle(left + 120, row1, 100, SingelHight2), ItemFont, BlackBrush, " 上岗证号：" + report.GetTestPersonID(0), Alignment.Left);
            DrawText(g, new Rectangle(left + 340, row1, 100, SingelHight2), ItemFont, BlackBrush, "主检2：", Alignment.Left);
            DrawText(g, new Rectangle(right - 230, row1, 200, SingelHight2), ItemFont, BlackBrush, " 上岗证号：" + report.GetTestPersonID(1), Alignment.Left);

            // Printed names take precedence. Images are drawn only when GetSetting(3) is off and
            // GetSetting(4) is on, and with both off the sign-off places stay blank.
            if (GetSetting(3))
            {
                // Person 3 goes beside the approval label and person 2 beside the review label,
                // both two rows up. Persons 0 and 1 go on the current line beside the two tester
                // labels.
                DrawText(g, new Rectangle(line1Len, row1 - 2 * SingelHight2, 100, SingelHight2), ItemFont, BlackBrush, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(line2Len, row1 - 2 * SingelHight2, 100, SingelHight2), ItemFont, BlackBrush, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(line3Len, row1, 100, SingelHight2), ItemFont, BlackBrush, report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(line4Len, row1, 100, SingelHight2), ItemFont, BlackBrush, report.GetTestPerson(1), Alignment.Left);
            }
            else if (GetSetting(4)) //打印图像
            {
                // The same person-to-label mapping, with each image drawn at the given top-left
                // position by PrintImage.
                PrintImage(g, line1Len, row1 - 2 * SingelHight2, report.GetPersonPath(3));
                PrintImage(g, line2Len, row1 - 2 * SingelHight2, report.GetPersonPath(2));
                PrintImage(g, line3Len, row1, report.GetPersonPath(0));
                PrintImage(g, line4Len, row1, report.GetPersonPath(1));
            }
            row1 += SingelHight2;
            // The stamp line comes one row below the testers. The contact line follows two rows
            // further down.
            DrawText(g, new Rectangle(left, row1, 100, SingelHight2), ItemFont, BlackBrush, "检测单位（盖章）", Alignment.Left);
            row1 += 2 * SingelHight2;
            // Address, phone and postcode come from BaseUnitTable, the same source as the lab name
            // at the top of the page.
            DrawText(g, new Rectangle(left, row1, 100, SingelHight2), ItemFont, BlackBrush, "地址：" + DataModule.BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(g, new Rectangle(left + 340, row1, 100, SingelHight2), ItemFont, BlackBrush, " 电话：" + DataModule.BaseUnitTable.Field_Phone, Alignment.Left);
            DrawText(g, new Rectangle(right - 110, row1, 110, SingelHight2), ItemFont, BlackBrush, "邮编：" + DataModule.BaseUnitTable.Field_Zip, Alignment.Left);
            // Advanced only after the whole page is drawn. The next PrintPage call reads it to
            // choose its rows and page number, so printing the report again requires setting it
            // back to zero first.
            PageInReportOffSet++;
            // 资源释放
            TitleFont.Dispose();
            ItemFont.Dispose();
            ItemFont_Bold.Dispose();
            format1.Dispose();
            penn.Dispose();
            BlackBrush.Dispose();
        }
    }
}
