/*
 * Draws one page of a portrait concrete strength report for each call, using GDI+ on the Graphics
 * of a PrintPageEventArgs. ReportPrintV20 sets the number of table rows per page in its
 * constructor. PrintTotalPages and Print both work out the page total from those values and the
 * combined part and batch count, and the 分页断开 setting chooses between pages of equal size and a
 * first page sized differently from the rest. Print reads PageInReportOffSet to pick this page's
 * rows and header, sets HasMorePages, and then increments PageInReportOffSet. A run therefore
 * depends on that offset starting at zero and on Print being called once per page, in order. Each
 * page is drawn top to bottom: title and page number, the project and instrument block, the
 * results table, the notes, the staff row and the date row.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// V20报告打印样式
    /// </summary>
    [Serializable]
    internal class ReportPrintV20 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the layout constants the paging arithmetic relies on: 15 table rows fit below the
        /// header block of a first page, and 23 rows fit on a continuation page without it.
        /// Changing either value changes both PrintTotalPages and the starting row that Print
        /// computes for each page. Both page offsets start at zero, so drawing begins with the
        /// report's first page.
        /// </summary>
        public ReportPrintV20()
        {
            Name = "纵向20—广东韶关2";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            CountOfFirstPage = 15;
            CountOfOtherPage = 23;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;

            ReportTitle = "混凝土抗压强度检测报告";
        }
        /// <summary>
        /// 打印总页数（计算）
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public override int PrintTotalPages(CReport report)
        {
            // Parts and batches each take one table row, so the page total depends only on their
            // combined count.
            int count = report.PartCount + report.BatchCount;
            if (GetSetting(PrintSettingEnum.分页断开))
            {
                // With 分页断开 on, every page holds CountOfFirstPage rows. For 31 rows this gives
                // (31-1)/15+1 = 3 pages. For an empty report, -1/15 truncates toward zero, so the
                // result is still one page.
                return (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Otherwise the first page takes 15 rows and each later page takes 23. For 39
                // rows, (39-15-1)/23+1 = 2, and one more page is added because rows remain beyond
                // the first page, giving 3. For 16 rows, 0/23+1 = 1, plus one gives 2. For 15 rows
                // or fewer the total stays at 1.
                int page = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    page++;
                return page;
            }
        }
        /// <summary>
        /// 按本样式打印
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="report"></param>
        /// <param name="e"></param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Draws the page whose zero-based index is PageInReportOffSet. Positions come from the
            // margin bounds, and y is a running vertical cursor that each block moves down by its
            // own height before the next block is drawn.
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;

            // lineHeight is used only for the title row. cellHeight sets every other row: the
            // header block, the table rows and the footer.
            int lineHeight = 30;
            int cellHeight = 28;//打印内部表格的行高

            int width = right - left;
            Graphics g = e.Graphics;

            //创建画刷和字体，绘制文字
            Font f1 = new Font("宋体", 16f, FontStyle.Bold);
            Font f2 = new Font("宋体", 10f);
            Font f3 = new Font("宋体", 12f, FontStyle.Bold);

            // This single brush and pen draw all text and all ruling on the page.
            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b);

            // Centred in both directions, this format applies to the title. The other text goes
            // through DrawText with its own alignment argument.
            StringFormat fm = new StringFormat();
            fm.Alignment = StringAlignment.Center;
            fm.LineAlignment = StringAlignment.Center;
            //换行不会齐边   用这个可以在
            fm.FormatFlags = StringFormatFlags.LineLimit;

            // x stays at the left margin. recordIndex will hold the position of this page's first
            // row in the combined order of batches and parts.
            int x = left;
            int y = top;
            int recordIndex = 0;

            // Repeats the PrintTotalPages arithmetic so the page-count text and HasMorePages agree
            // with it; any change must be made in both places.
            int count = report.PartCount + report.BatchCount;
            int pageCount;
            if (GetSetting(PrintSettingEnum.分页断开))
            {
                pageCount = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                pageCount = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (count - CountOfFirstPage > 0)
                    pageCount++;
            }
            // Asks the print loop for another page unless this is the last one. With 3 pages,
            // offsets 0 and 1 set HasMorePages and offset 2 leaves it unset.
            if (PageInReportOffSet < pageCount - 1)
            {
                e.HasMorePages = true;
            }
            g.DrawString(ReportTitle, f1, b, new Rectangle(x, y, width, lineHeight), fm);
            y += lineHeight;
            // The page total must be drawn here, because pageCount is reused as the row capacity
            // of the page further down.
            DrawText(g, new Rectangle(right - 200, y, 200, cellHeight), f2, b, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, pageCount), ReportPrintFormat.Alignment.Right);
            y += cellHeight;
            // The project block appears on the first page, or on every page when 分页断开 is on. This
            // matches PrintTotalPages, which gives every page only CountOfFirstPage rows in that
            // mode.
            if (PageInReportOffSet == 0 || GetSetting(PrintSettingEnum.分页断开))
            {
                // Four columns: 80-wide labels at p1 and p3, a 200-wide value column at p2, and a
                // value column from p4 to the right margin.
                int p1 = x;
                int p2 = p1 + 80;
                int p3 = p2 + 200;
                int p4 = p3 + 80;
                // Underlines the eight value rows at y+28, y+56 … y+224. Each line stops 30 short
                // of the next label column or of the right margin.
                for (int i = 1; i < 9; i++)
                {
                    g.DrawLine(pen, new Point(p2, y + cellHeight * i), new Point(p3 - 30, y + cellHeight * i));
                    g.DrawLine(pen, new Point(p4, y + cellHeight * i), new Point(right - 30, y + cellHeight * i));
                }
                // Eight label and value rows follow, each moving y down by one cellHeight, so the
                // block is 224 high in total.
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "报告编号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, report.ReportName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "工程名称:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, prj.PrjName, ReportPrintFormat.Alignment.Left);
                y += cellHeight;
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "委托单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "设计单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, prj.GetBasicString(3), ReportPrintFormat.Alignment.Left);
                y += cellHeight;
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "监理单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, prj.GetBasicString(9), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "监督单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, prj.GetBasicString(8), ReportPrintFormat.Alignment.Left);
                y += cellHeight;
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "砼生产商:", ReportPrintFormat.Alignment.Left);
                // Report-level fields are read by ReportColumnEnum key; the project-level fields
                // above come from the project object.
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, report.GetString(ReportColumnEnum.生产厂家), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "构件名称:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, report.GetString(ReportColumnEnum.构件名), ReportPrintFormat.Alignment.Left);
                y += cellHeight;
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "检测依据:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "检测原因:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, report.GetString(ReportColumnEnum.检测原因), ReportPrintFormat.Alignment.Left);
                y += cellHeight;
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "输送方式:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, report.GetString(ReportColumnEnum.混凝土输送方式), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "回弹仪厂家:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, report.GetString(ReportColumnEnum.回弹仪制造厂), ReportPrintFormat.Alignment.Left);
                y += cellHeight;
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "检测环境:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, report.GetString(ReportColumnEnum.检测环境), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "回弹仪编号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, report.GetString(ReportColumnEnum.回弹仪出厂编号), ReportPrintFormat.Alignment.Left);
                y += cellHeight;
                DrawText(g, new Rectangle(p1, y, p2 - p1, cellHeight), f2, b, "检测时间:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p2, y, p3 - p2, cellHeight), f2, b, report.GetString(ReportColumnEnum.检测时间), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p3, y, p4 - p3, cellHeight), f2, b, "鉴定证号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(p4, y, right - p4, cellHeight), f2, b, report.GetString(ReportColumnEnum.回弹仪标定证号), ReportPrintFormat.Alignment.Left);
                y += cellHeight;

                // In the uniform layout, rows start at offset × 15, so page index 2 begins at row
                // 30. From here on, pageCount means the rows this page can hold, not the number of
                // pages.
                recordIndex = PageInReportOffSet * CountOfFirstPage;
                pageCount = CountOfFirstPage;
            }
            else
            {
                // Continuation pages skip the 15 first-page rows and then 23 rows for each earlier
                // continuation page, so page index 2 begins at 15 + 1×23 = 38.
                recordIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                pageCount = CountOfOtherPage;
            }

            // The section heading takes two cell heights and uses the large bold font.
            DrawText(g, new Rectangle(x, y, right - left, cellHeight * 2), f1, b, "检  测  结  果", ReportPrintFormat.Alignment.Center);
            y += cellHeight * 2;

            // Column edges are placed leftward from the right margin: remark 50, cast date 100,
            // design class 40, estimate 90, then minimum, standard deviation and average at 50
            // each. That puts pp1 at right − 430, and the name column takes all remaining width.
            int pp7 = right - 50;
            int pp6 = pp7 - 100;
            int pp5 = pp6 - 40;
            int pp4 = pp5 - 90;
            int pp3 = pp4 - 50;
            int pp2 = pp3 - 50;
            int pp1 = pp2 - 50;
            // The table header is two rows high. The name, estimate, class, date and remark cells
            // span both rows. The strength heading spans pp1 to pp4 on the first row, with its
            // three sub-columns below it.
            Rectangle r = new Rectangle(x, y, pp1 - x, cellHeight * 2);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "构件名称及轴线编号", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp1, y, pp4 - pp1, cellHeight);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp1, y + cellHeight, pp2 - pp1, cellHeight);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "平均值", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp2, y + cellHeight, pp3 - pp2, cellHeight);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "标准差", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp3, y + cellHeight, pp4 - pp3, cellHeight);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "最小值", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp4, y, pp5 - pp4, cellHeight * 2);
            g.DrawRectangle(pen, r);
            // Embedded line breaks stack the heading text so it fits the narrow 90-wide and
            // 40-wide columns.
            DrawText(g, r, f2, b, "现龄期混凝\n土强度推定\n值(MPa)", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp5, y, pp6 - pp5, cellHeight * 2);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "设计\n强度\n等级", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp6, y, pp7 - pp6, cellHeight * 2);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "成型日期\n年/月/日", ReportPrintFormat.Alignment.Center);
            r = new Rectangle(pp7, y, right - pp7, cellHeight * 2);
            g.DrawRectangle(pen, r);
            DrawText(g, r, f2, b, "备注", ReportPrintFormat.Alignment.Center);

            y += cellHeight * 2;
            // The outer frame is drawn for the full row capacity even when fewer records remain,
            // so a short last page keeps the same table height.
            g.DrawRectangle(pen, new Rectangle(x, y, right - x, pageCount * cellHeight));

            // checky marks the bottom of the frame, and the footer later jumps there no matter how
            // many rows were filled.
            int checky = y + pageCount * cellHeight;
            // k counts the loop tests. After the loops, its value tells a filled page apart from
            // one that ran out of records.
            int k = 0;
            //打印记录体
            if (GetSetting(PrintSettingEnum.批数在前))
            {
                // With 批数在前 on, combined indices 0 to BatchCount−1 are batches and the indices
                // after them are parts.
                while (k++ < pageCount)
                {
                    // A batch row shows the batch's own average, standard deviation, minimum and
                    // estimated strength. It uses the same column edges as the header.
                    if (recordIndex < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(recordIndex);
                        r = new Rectangle(x, y, pp1 - x, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, batch.Name, ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp1, y, pp2 - pp1, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, batch.GetResultString(BatchResultItemEnum.混凝土强度), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp2, y, pp3 - pp2, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, batch.GetResultString(BatchResultItemEnum.标准差), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp3, y, pp4 - pp3, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, batch.GetResultString(BatchResultItemEnum.强度最小值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp4, y, pp5 - pp4, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, batch.GetResultString(BatchResultItemEnum.强度推定值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp5, y, pp6 - pp5, cellHeight);
                        g.DrawRectangle(pen, r);
                        // A design class of DesignClass.无 prints as "--". Any other value prints
                        // its enum name.
                        if (batch.BatchDesignClass == DesignClass.无)
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, f2, b, batch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp6, y, pp7 - pp6, cellHeight);
                        g.DrawRectangle(pen, r);
                        // PourTime is nullable. A missing cast date prints "--"; otherwise the
                        // date prints as year, month, day with no zero padding.
                        if (batch.PourTime == null)
                        {
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, r, f2, b, batch.PourTime.Value.ToString("yyyy年M月d日"), ReportPrintFormat.Alignment.Center);
                        }
                        // Batch rows leave the remark cell framed but empty. Part rows put the
                        // part's age text there.
                        r = new Rectangle(pp7, y, right - pp7, cellHeight);
                        g.DrawRectangle(pen, r);

                        y += cellHeight;
                    }
                    else
                    {
                        // Past the batches, the part index is the combined index minus BatchCount.
                        // Once it reaches PartCount there is no more data, so the loop stops and
                        // the rest of the frame stays blank.
                        int i = recordIndex - report.BatchCount;
                        if (i >= report.PartCount)
                        {
                            break;
                        }
                        CPartData part = report.GetPart(i);
                        r = new Rectangle(x, y, pp1 - x, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.PartName, ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp1, y, pp2 - pp1, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.混凝土强度), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp2, y, pp3 - pp2, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.标准差), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp3, y, pp4 - pp3, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.强度最小值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp4, y, pp5 - pp4, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.强度推定值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp5, y, pp6 - pp5, cellHeight);
                        g.DrawRectangle(pen, r);
                        if (part.DesignClass == DesignClass.无)
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, f2, b, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp6, y, pp7 - pp6, cellHeight);
                        g.DrawRectangle(pen, r);
                        if (part.PourTime == null)
                        {
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, r, f2, b, part.PourTime.Value.ToString("yyyy年M月d日"), ReportPrintFormat.Alignment.Center);
                        }
                        r = new Rectangle(pp7, y, right - pp7, cellHeight);
                        g.DrawRectangle(pen, r);
                        // The remark column of a part row shows the part's Age property as text.
                        DrawText(g, r, f2, b, part.GetStrings(CPartData.Property.Age), ReportPrintFormat.Alignment.Center);

                        y += cellHeight;
                    }
                    // recordIndex moves forward only once a row is finished, in step with the
                    // starting index the next page computes from its offset.
                    recordIndex++;
                }
            }
            else
            {
                // Without 批数在前, parts take combined indices 0 to PartCount−1 and batches follow at
                // index minus PartCount.
                while (k++ < pageCount)
                {
                    if (recordIndex < report.PartCount)
                    {
                        CPartData part = report.GetPart(recordIndex);
                        r = new Rectangle(x, y, pp1 - x, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.PartName, ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp1, y, pp2 - pp1, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.混凝土强度), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp2, y, pp3 - pp2, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.标准差), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp3, y, pp4 - pp3, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.强度最小值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp4, y, pp5 - pp4, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetResultString(PartResultItemEnum.强度推定值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp5, y, pp6 - pp5, cellHeight);
                        g.DrawRectangle(pen, r);
                        if (part.DesignClass == DesignClass.无)
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, f2, b, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp6, y, pp7 - pp6, cellHeight);
                        g.DrawRectangle(pen, r);
                        if (part.PourTime == null)
                        {
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, r, f2, b, part.PourTime.Value.ToString("yyyy年M月d日"), ReportPrintFormat.Alignment.Center);
                        }
                        r = new Rectangle(pp7, y, right - pp7, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, part.GetStrings(CPartData.Property.Age), ReportPrintFormat.Alignment.Center);

                        y += cellHeight;
                    }
                    else
                    {
                        int i = recordIndex - report.PartCount;
                        if (i >= report.BatchCount)
                        {
                            break;
                        }
                        // The batch variable is named b1 because b already holds the brush.
                        CBatch b1 = report.GetBatch(i);
                        r = new Rectangle(x, y, pp1 - x, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, b1.Name, ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp1, y, pp2 - pp1, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, b1.GetResultString(BatchResultItemEnum.混凝土强度), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp2, y, pp3 - pp2, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, b1.GetResultString(BatchResultItemEnum.标准差), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp3, y, pp4 - pp3, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, b1.GetResultString(BatchResultItemEnum.强度最小值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp4, y, pp5 - pp4, cellHeight);
                        g.DrawRectangle(pen, r);
                        DrawText(g, r, f2, b, b1.GetResultString(BatchResultItemEnum.强度推定值), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp5, y, pp6 - pp5, cellHeight);
                        g.DrawRectangle(pen, r);
                        if (b1.BatchDesignClass == DesignClass.无)
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, f2, b, b1.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(pp6, y, pp7 - pp6, cellHeight);
                        g.DrawRectangle(pen, r);
                        if (b1.PourTime == null)
                        {
                            DrawText(g, r, f2, b, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, r, f2, b, b1.PourTime.Value.ToString("yyyy年M月d日"), ReportPrintFormat.Alignment.Center);
                        }
                        r = new Rectangle(pp7, y, right - pp7, cellHeight);
                        g.DrawRectangle(pen, r);

                        y += cellHeight;
                    }
                    recordIndex++;
                }
            }
            // When a page is filled, the last k++ < pageCount test leaves k at pageCount+1. A
            // break leaves k at most pageCount. For example, with 15 slots and 3 records, the
            // fourth pass breaks with k = 4, and the marker goes into the first empty row at y. A
            // page filled exactly gets no marker.
            if (k < pageCount + 1)
                DrawText(g, new Rectangle(x, y, pp2 - x, cellHeight), f2, b, "以下没有检测内容", ReportPrintFormat.Alignment.Center);

            // The footer always starts below the full frame, not below the last drawn row, so its
            // position is the same on every page of a given kind.
            y = checky;

            y += cellHeight;
            // The three note lines share one rectangle. The third line takes the lab's address,
            // postcode and phone from BaseUnitTable.
            DrawText(g, new Rectangle(x, y, right - x, cellHeight), f2, b, "注:1、检测构件按随机进行抽取；\n   2、未经过本检测中心的书面批准，不得复制检测报告（完整复制除外）；\n   3、地址" + BaseUnitTable.Field_Add + "    邮政编码：" + BaseUnitTable.Field_Zip + "    电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);

            // Moves down two rows to clear the multi-line notes before the staff row.
            y += cellHeight * 2;
            // The staff labels sit at fixed offsets of 0, 180, 360 and 500 from the left margin.
            // Each name or signature is drawn 40 to the right of its label.
            DrawText(g, new Rectangle(x, y, 120, cellHeight), f2, b, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 180, y, 100, cellHeight), f2, b, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 360, y, 150, cellHeight), f2, b, "校核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 500, y, 150, cellHeight), f2, b, "检验：", ReportPrintFormat.Alignment.Left);

            int px1 = x + 40;
            int px2 = x + 180 + 40;
            int px3 = x + 360 + 40;
            int px4 = x + 500 + 40;
            // The names setting wins over signatures. When neither is set, only the labels print.
            // Each index passed here pairs the person with the label at the same offset, and the
            // signature branch uses the same indices.
            if (GetSetting(PrintSettingEnum.人员姓名))
            {
                DrawText(g, new Rectangle(px1, y, 100, cellHeight), f2, b, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(px2, y, 100, cellHeight), f2, b, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(px3, y, 100, cellHeight), f2, b, report.GetTestPerson(4), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(px4, y, 100, cellHeight), f2, b, report.GetTestPerson(5), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(PrintSettingEnum.人员签字))
            {
                PrintImage(g, px1, y, report.GetPersonPath(3));
                PrintImage(g, px2, y, report.GetPersonPath(2));
                PrintImage(g, px3, y, report.GetPersonPath(4));
                PrintImage(g, px4, y, report.GetPersonPath(5));
            }
            y += cellHeight;
            // ReportDate is nullable. A missing date prints "--"; otherwise it uses the same
            // year-month-day format as the table.
            string repoDate = "--";
            if (report.ReportDate != null)
            {
                repoDate = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x, y, 120, cellHeight), f2, b, "出具报告日期：" + repoDate, ReportPrintFormat.Alignment.Left);
            // The seal line shows the unit name from BaseUnitTable after its label.
            DrawText(g, new Rectangle(x + 200, y, 100, cellHeight), f2, b, "单位公章：" + BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Left);

            // This increment is what moves the next call to the next page's rows and header
            // choice. It must stay after every step that reads PageInReportOffSet.
            PageInReportOffSet++;

            //释放资源
            f1.Dispose();
            // Releases the fonts, the brush, the pen and the string format this call created. Each
            // page creates a new set.
            f2.Dispose();
            f3.Dispose();
            fm.Dispose();
            pen.Dispose();
            b.Dispose();
        }
    }
}
