/*
 * Draws one portrait page of a concrete strength report onto a print event's graphics surface, and
 * works out how many pages the whole report needs. Parts and batches are treated as one combined
 * row list that is split into fixed-size pages. The first page holds the commission and instrument
 * table and fewer rows; later pages skip that table and hold more rows, unless GetSetting(1) puts
 * the table on every page. PageInReportOffSet is the shared cursor: Print reads it to choose the
 * header, the row range and the page number, then advances it, and it decides HasMorePages from
 * the same page count that PrintTotalPages computes.
 */
namespace PrintModule
{
    using System;
    using System.Text;
    using System.Drawing;

    /// <summary>
    /// 纵向29
    /// </summary>
    [Serializable]
    public class ReportPrintV29 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the fixed layout for this format: no cover page, 12 result rows on a page that
        /// carries the commission table, and 20 rows on pages that do not.
        /// </summary>
        public ReportPrintV29()
        {
            Name = "纵向29—安徽池州";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";

            IsTransversePrint = false;
            // Both row counts must match the space the Print layout draws, because the data block
            // height is dataCount * rowH2 and the footer sits below it.
            CountOfFirstPage = 12;
            CountOfOtherPage = 20;
            CountOfCover = 0;

            PageOffSet = 0;
            PageInReportOffSet = 0;

            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Gives the page count for the combined part and batch list, using the same formula that
        /// Print uses to set HasMorePages and the "page X of Y" text, so the two must be changed
        /// together.
        /// </summary>
        public override int PrintTotalPages(DataModule.CReport report)
        {
            // Parts and batches share one sequence, so only their sum matters for pagination.
            int dataCount = report.PartCount + report.BatchCount;
            int total = 0;
            if (GetSetting(1))
            {
                // Every page holds CountOfFirstPage rows here; with 25 rows this gives (24 / 12) +
                // 1 = 3 pages, and with 0 rows it still gives 1 page because -1 / 12 truncates to
                // 0.
                total = (dataCount - 1) / CountOfFirstPage + 1;         
            }
            else
            {
                // Integer division truncates toward zero, so with 5 rows (5 - 13) / 20 + 1 is 1
                // and no extra page is added; with 30 rows 17 / 20 + 1 is 1, and the next line
                // adds the first page to give 2 (12 on the first page, 18 on the second); with 33
                // rows the result is 3.
                total = (dataCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (dataCount - CountOfFirstPage > 0)
                    total++;
            }

            return total;
        }

        /// <summary>
        /// Renders the page at PageInReportOffSet from the top margin downward in a fixed order:
        /// title lines, commission table (on some pages only), results table, conclusion, notes,
        /// signatures and contact line; it then advances PageInReportOffSet so the next PrintPage
        /// event draws the following page.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CReport report, global::System.Drawing.Printing.PrintPageEventArgs e)
        {
            int lineX = e.MarginBounds.Left;
            int lineY = e.MarginBounds.Top;
            int lineXR = e.MarginBounds.Right;
            // rowH spaces the two title lines; rowH2 is the height of every table row, so all
            // table and footer heights are multiples of it.
            int rowH = 30;
            int rowH2 = 28;
            int lineWidth = lineXR - lineX;
            Graphics h = e.Graphics;
            Font fontT = new Font("宋体", 16, FontStyle.Bold);
            Font font1 = new Font("宋体", 11);
            Font font2 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);


            // Used only for the two title lines, which are centered both ways inside their
            // rectangles.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x = lineX;
            int y = lineY;
            int startIndex = 0;
            int dataCount = 0;

            // Repeats the PrintTotalPages calculation so that the page count and HasMorePages
            // agree with it.
            int total = report.PartCount + report.BatchCount;

            int totalPages = 0;
            if (GetSetting(1))
            {
                totalPages = (total - 1) / CountOfFirstPage + 1;
            }
            else
            {
                totalPages = (total - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (total - CountOfFirstPage > 0)
                    totalPages++;
            }

            // The page index is zero-based, so more pages follow until this is the last index;
            // with 3 pages, indices 0 and 1 set HasMorePages and index 2 leaves it false, which
            // ends the print job.
            if (PageInReportOffSet < (totalPages - 1))
                e.HasMorePages = true;

            //抬头
            h.DrawString(DataModule.BaseUnitTable.Field_Name, font2, brush, new Rectangle(x, y, lineWidth, rowH), format);
            y += rowH;
            h.DrawString(ReportTitle, fontT, brush, new Rectangle(x, y, lineWidth, rowH), format);
            // A double step leaves one blank row between the report title and the numbering line.
            y += rowH * 2;

            DrawText(h, new Rectangle(x, y, 200, rowH2), font1, brush, string.Format(" 委托编号:{0}", prj.GetBasicString(2)), Alignment.Left);
            DrawText(h, new Rectangle(x + 260, y, 100, rowH2), font1, brush, " 原始记录编号:" + report.GetString(33), Alignment.Left);
            // The page number shown is one-based, while PageInReportOffSet itself is zero-based.
            DrawText(h, new Rectangle(lineXR - 300, y, 300, rowH2), font1, brush, $" 第{PageInReportOffSet + 1}页共{totalPages}页", Alignment.Right);
            y += rowH2;


            int x1;
            // The commission table is drawn on the first page, or on every page when GetSetting(1)
            // is on; this must match the pagination choice so that row capacity and page count
            // agree.
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                int infoX1 = x;
                int infoX2 = infoX1 + 100;
                int infoX3 = infoX2 + 200;
                int infoX4 = infoX3 + 100;
                // These two boxes give the two label columns (100 wide each) their vertical
                // borders; the value columns are 200 wide and whatever remains up to the right
                // margin.
                h.DrawRectangle(pen, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2 * 8));
                h.DrawRectangle(pen, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2 * 8));

                #region   委托信息表格

                //委托信息表格              
                h.DrawRectangle(pen, new Rectangle(infoX1, y, lineWidth, rowH2 * 8));

                // Boxing rows 1, 3, 5 and 7 across the full width draws the top and bottom edges
                // of each of them, which together with the outer box separates all eight rows
                // without drawing every line.
                for (int i = 0; i < 4; i++)
                {
                    h.DrawRectangle(pen, new Rectangle(infoX1, y + (i * 2 + 1) * rowH2, lineWidth, rowH2));
                }

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "报告编号", Alignment.Center);

                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, report.ReportName, Alignment.Left);

                DrawText(h, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2), font1, brush, "报告日期", Alignment.Center);
                // ReportDate is nullable, so a missing date prints "--" instead of a formatted
                // year-month-day string.
                string time = "--";
                if (report.ReportDate != null)
                {
                    time = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(h, new Rectangle(infoX4, y, lineXR - infoX4, rowH2), font1, brush, time, Alignment.Left);
                y += rowH2;

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "委托单位", Alignment.Center);
                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, prj.GetBasicString(1), Alignment.Left);

                DrawText(h, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2), font1, brush, "检测日期", Alignment.Center);
                DrawText(h, new Rectangle(infoX4, y, lineXR - infoX4, rowH2), font1, brush, report.GetString(13), Alignment.Left);
                y += rowH2;

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "工程名称", Alignment.Center);
                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, prj.PrjName, Alignment.Left);

                DrawText(h, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2), font1, brush, "施工单位", Alignment.Center);
                DrawText(h, new Rectangle(infoX4, y, lineXR - infoX4, rowH2), font1, brush, prj.GetBasicString(7), Alignment.Left);
                y += rowH2;

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "设计单位", Alignment.Center);
                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, prj.GetBasicString(3), Alignment.Left);

                DrawText(h, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2), font1, brush, "检测环境", Alignment.Center);
                DrawText(h, new Rectangle(infoX4, y, lineXR - infoX4, rowH2), font1, brush, report.GetString(6), Alignment.Left);

                y += rowH2;

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "检测原因", Alignment.Center);
                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, report.GetString(7), Alignment.Left);

                DrawText(h, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2), font1, brush, "检测依据", Alignment.Center);
                DrawText(h, new Rectangle(infoX4, y, lineXR - infoX4, rowH2), font1, brush, prj.GetSpecName(3), Alignment.Left);

                y += rowH2;

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "砼生产单位", Alignment.Center);
                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, report.GetString(12), Alignment.Left);

                y += rowH2;

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "检测仪器", Alignment.Center);
                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, "norberix" + report.GetString(15) + "数字回弹仪", Alignment.Left);

                DrawText(h, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2), font1, brush, "仪器生产商", Alignment.Center);
                DrawText(h, new Rectangle(infoX4, y, lineXR - infoX4, rowH2), font1, brush, report.GetString(16), Alignment.Left);
                y += rowH2;

                DrawText(h, new Rectangle(infoX1, y, infoX2 - infoX1, rowH2), font1, brush, "传感器编号", Alignment.Center);
                DrawText(h, new Rectangle(infoX2, y, infoX3 - infoX2, rowH2), font1, brush, report.GetString(14), Alignment.Left);

                DrawText(h, new Rectangle(infoX3, y, infoX4 - infoX3, rowH2), font1, brush, "检定证号", Alignment.Center);
                DrawText(h, new Rectangle(infoX4, y, lineXR - infoX4, rowH2), font1, brush, report.GetString(23), Alignment.Left);
                y += rowH2;

                #endregion
                // When every page has the table, page n starts at n * 12 (page 2 starts at row
                // 24); on the plain first page this gives 0.
                startIndex = PageInReportOffSet * CountOfFirstPage;
                dataCount = CountOfFirstPage;
            }
            else
            {
                // Later pages start after the 12 first-page rows, so page index 2 starts at 12 +
                // 20 = 32.
                startIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                dataCount = CountOfOtherPage;
            }

            #region  构件批量信息表格

            //构件批量信息表格      
            h.DrawRectangle(pen, new Rectangle(x, y, 30, (dataCount + 2) * rowH2));
            // The side caption box spans the two header rows plus the full data block, so its
            // height is fixed by dataCount and not by how many rows actually exist.
            DrawText(h, new Rectangle(x, y, 30, (dataCount + 2) * rowH2), font1, brush, "检\n测\n结\n果", Alignment.Center);

            // Column edges are laid out leftward from the right margin: four 50-wide strength
            // columns (estimate, minimum, deviation, mean from right to left) and four 40-wide
            // columns (age, grade, area count, category); the location column takes whatever width
            // is left.
            x1 = lineXR - 50;
            int x2 = x1 - 50;
            int x3 = x2 - 50;
            int x4 = x3 - 50;
            int x5 = x4 - 40;
            int x6 = x5 - 40;
            int x7 = x6 - 40;
            int x8 = x7 - 40;

            // dx is the left edge of the table body, just right of the 30-wide caption column.
            int dx = x + 30;

            Rectangle r;

            // The five leading headers span both header rows, while the strength header on its own
            // spans only the first row above its four sub-columns.
            r = new Rectangle(dx, y, x8 - dx, 2 * rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "结构部位", Alignment.Center);

            r = new Rectangle(x8, y, x7 - x8, 2 * rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "类别", Alignment.Center);

            r = new Rectangle(x7, y, x6 - x7, 2 * rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "测区\n 数", Alignment.Center);

            r = new Rectangle(x6, y, x5 - x6, 2 * rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "设计\n等级", Alignment.Center);

            r = new Rectangle(x5, y, x4 - x5, 2 * rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "龄期\n 天", Alignment.Center);

            // The strength title covers from x4 to the right margin, which is exactly the four
            // 50-wide result columns below it.
            r = new Rectangle(x4, y, lineXR - x4, rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "混凝土抗压强度(MPa)", Alignment.Center);

            r = new Rectangle(x4, y + rowH2, x3 - x4, rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "平均值", Alignment.Center);

            r = new Rectangle(x3, y + rowH2, x2 - x3, rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "标准差", Alignment.Center);

            r = new Rectangle(x2, y + rowH2, x1 - x2, rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "最小值", Alignment.Center);

            r = new Rectangle(x1, y + rowH2, lineXR - x1, rowH2);
            h.DrawRectangle(pen, r);
            DrawText(h, r, font1, brush, "推定值", Alignment.Center);

            // y now points at the first data row.
            y += 2 * rowH2;

            // The outer frame is drawn for the full page capacity, so a partly filled page still
            // shows an empty boxed area of the same size.
            h.DrawRectangle(pen, new Rectangle(dx, y, lineXR - dx, dataCount * rowH2));

            // y1 records the fixed bottom of the data block, so the footer position does not
            // depend on how many rows were filled.
            int y1 = y + dataCount * rowH2;
            int count = 0;

            // With GetSetting(0) off, parts come first in the combined list and batches follow;
            // with it on, batches come first.
            if (!GetSetting(0))
            {
                // The post-increment means count ends at dataCount + 1 when every slot is filled,
                // but stays at dataCount or below when the loop breaks early; the marker test
                // after the loops relies on this.
                while (count++ < dataCount)
                {
                    // Indices below PartCount are parts; higher indices map onto batches by
                    // subtracting PartCount, so with 3 parts and 2 batches index 4 is batch 1.
                    if ((startIndex) < (report.PartCount))
                    {
                        DataModule.CPartData part = report.GetPart(startIndex);

                        r = new Rectangle(dx, y, x8 - dx, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.PartName, Alignment.Center);

                        r = new Rectangle(x8, y, x7 - x8, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, "构件", Alignment.Center);

                        r = new Rectangle(x7, y, x6 - x7, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.AreaCount.ToString(), Alignment.Center);

                        r = new Rectangle(x6, y, x5 - x6, rowH2);
                        h.DrawRectangle(pen, r);
                        // A design class of NULL and a negative age both print "--" so that the
                        // cell is never left blank.
                        if (part.DesignClass == DataModule.DesignClass.NULL)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, part.DesignClass.ToString(), Alignment.Center);


                        r = new Rectangle(x5, y, x4 - x5, rowH2);
                        h.DrawRectangle(pen, r);
                        if (part.Days < 0)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, part.Days.ToString(), Alignment.Center);


                        // Result string indices are not in column order: 1 goes under mean, 3
                        // under deviation, 2 under minimum and 0 under estimate.
                        r = new Rectangle(x4, y, x3 - x4, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(1), Alignment.Center);

                        r = new Rectangle(x3, y, x2 - x3, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(3), Alignment.Center);

                        r = new Rectangle(x2, y, x1 - x2, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(2), Alignment.Center);

                        r = new Rectangle(x1, y, lineXR - x1, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(0), Alignment.Center);

                        y += rowH2;
                    }
                    else
                    {
                        // Reaching past both lists ends the page early, which leaves count at or
                        // below dataCount.
                        int index = startIndex - report.PartCount;
                        if (index >= report.BatchCount)
                            break;
                        DataModule.CBatch batch = report.GetBatch(index);

                        r = new Rectangle(dx, y, x8 - dx, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.Name, Alignment.Center);

                        r = new Rectangle(x8, y, x7 - x8, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, "批量", Alignment.Center);

                        r = new Rectangle(x7, y, x6 - x7, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.AreaCount.ToString(), Alignment.Center);

                        r = new Rectangle(x6, y, x5 - x6, rowH2);
                        h.DrawRectangle(pen, r);
                        if (batch.BatchDesignClass == DataModule.DesignClass.NULL)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, batch.BatchDesignClass.ToString(), Alignment.Center);

                        r = new Rectangle(x5, y, x4 - x5, rowH2);
                        h.DrawRectangle(pen, r);
                        if (batch.Days < 0)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, batch.Days.ToString(), Alignment.Center);

                        r = new Rectangle(x4, y, x3 - x4, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(1), Alignment.Center);

                        r = new Rectangle(x3, y, x2 - x3, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(3), Alignment.Center);

                        r = new Rectangle(x2, y, x1 - x2, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(2), Alignment.Center);

                        r = new Rectangle(x1, y, lineXR - x1, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(0), Alignment.Center);

                        y += rowH2;
                    }
                    startIndex++;
                }
            }
            else
            {
                // Mirrors the parts-first loop with the two lists swapped: batches occupy indices
                // below BatchCount and parts follow with BatchCount subtracted.
                while (count++ < dataCount)
                {
                    // Batch rows here are drawn the same way as batch rows in the parts-first
                    // loop, so any layout change has to be made in all four row blocks.
                    if ((startIndex) < (report.BatchCount))
                    {
                        DataModule.CBatch batch = report.GetBatch(startIndex);

                        r = new Rectangle(dx, y, x8 - dx, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.Name, Alignment.Center);

                        r = new Rectangle(x8, y, x7 - x8, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, "批量", Alignment.Center);

                        r = new Rectangle(x7, y, x6 - x7, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.AreaCount.ToString(), Alignment.Center);

                        r = new Rectangle(x6, y, x5 - x6, rowH2);
                        h.DrawRectangle(pen, r);
                        if (batch.BatchDesignClass == DataModule.DesignClass.NULL)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, batch.BatchDesignClass.ToString(), Alignment.Center);

                        r = new Rectangle(x5, y, x4 - x5, rowH2);
                        h.DrawRectangle(pen, r);
                        if (batch.Days < 0)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, batch.Days.ToString(), Alignment.Center);

                        r = new Rectangle(x4, y, x3 - x4, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(1), Alignment.Center);

                        r = new Rectangle(x3, y, x2 - x3, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(3), Alignment.Center);

                        r = new Rectangle(x2, y, x1 - x2, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(2), Alignment.Center);

                        r = new Rectangle(x1, y, lineXR - x1, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, batch.GetResultString(0), Alignment.Center);

                        y += rowH2;
                    }
                    else
                    {
                        // With 2 batches and 3 parts, combined index 3 becomes part 1, and index 5
                        // or higher stops the loop.
                        int index = startIndex - report.BatchCount;
                        if (index >= report.PartCount)
                            break;

                        DataModule.CPartData part = report.GetPart(index);

                        r = new Rectangle(dx, y, x8 - dx, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.PartName, Alignment.Center);

                        r = new Rectangle(x8, y, x7 - x8, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, "构件", Alignment.Center);

                        r = new Rectangle(x7, y, x6 - x7, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.AreaCount.ToString(), Alignment.Center);

                        r = new Rectangle(x6, y, x5 - x6, rowH2);
                        h.DrawRectangle(pen, r);
                        if (part.DesignClass == DataModule.DesignClass.NULL)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, part.DesignClass.ToString(), Alignment.Center);


                        r = new Rectangle(x5, y, x4 - x5, rowH2);
                        h.DrawRectangle(pen, r);
                        if (part.Days < 0)
                            DrawText(h, r, font1, brush, "--", Alignment.Center);
                        else
                            DrawText(h, r, font1, brush, part.Days.ToString(), Alignment.Center);


                        r = new Rectangle(x4, y, x3 - x4, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(1), Alignment.Center);

                        r = new Rectangle(x3, y, x2 - x3, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(3), Alignment.Center);

                        r = new Rectangle(x2, y, x1 - x2, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(2), Alignment.Center);

                        r = new Rectangle(x1, y, lineXR - x1, rowH2);
                        h.DrawRectangle(pen, r);
                        DrawText(h, r, font1, brush, part.GetResultString(0), Alignment.Center);

                        y += rowH2;
                    }
                    startIndex++;
                }
            }

            // True only when a loop stopped because the data ran out; for example, 5 rows on a
            // 12-row page break with count 6, which is below 13, so the end marker goes into the
            // first empty location cell, while a page filled with exactly 12 rows leaves count at
            // 13 and draws no marker.
            if (count < dataCount + 1)
                DrawText(h, new Rectangle(dx, y, x8 - dx, rowH2), font1, brush, "以下没有检测内容", Alignment.Center);
            #endregion

            // Jumps to the fixed bottom of the data block, skipping any empty rows, so the
            // conclusion sits at the same height on every page of the same type.
            y = y1;

            //报告结论
            h.DrawRectangle(pen, new Rectangle(x, y, 30, 3 * rowH2));
            // The conclusion and the notes below it are each a three-row block with a vertical
            // caption on the left and the report text centered on the right.
            DrawText(h, new Rectangle(x, y, 30, 3 * rowH2), font1, brush, "报\n告\n结\n论", Alignment.Center);
            h.DrawRectangle(pen, new Rectangle(dx, y, lineXR - dx, 3 * rowH2));
            DrawText(h, new Rectangle(dx, y, lineXR - dx, 3 * rowH2), font1, brush, report.GetString(4), Alignment.Center);

            y += 3 * rowH2;

            //检测说明
            h.DrawRectangle(pen, new Rectangle(x, y, 30, 3 * rowH2));
            DrawText(h, new Rectangle(x, y, 30, 3 * rowH2), font1, brush, "检\n测\n说\n明", Alignment.Center);
            h.DrawRectangle(pen, new Rectangle(dx, y, lineXR - dx, 3 * rowH2));
            DrawText(h, new Rectangle(dx, y, lineXR - dx, 3 * rowH2), font1, brush, report.GetString(3), Alignment.Center);

            y += 3 * rowH2;

            // The seal, reviewer and approver labels share one row; their names or signature
            // images are placed on this row later, after y has already moved down.
            DrawText(h, new Rectangle(x, y, 100, rowH2), font1, brush, "检测单位（公章）", Alignment.Left);

            DrawText(h, new Rectangle(x + 230, y, 150, rowH2), font1, brush, "审核：", Alignment.Left);
            DrawText(h, new Rectangle(lineXR - 150, y, 150, rowH2), font1, brush, "批准：", Alignment.Left);

            y += rowH2;

            DrawText(h, new Rectangle(x, y, 100, rowH2), font1, brush, "主检1：", Alignment.Left);
            // Each inspector's certificate number is printed next to the label, taken from the
            // matching index of GetTestPersonID.
            DrawText(h, new Rectangle(x + 150, y, 100, rowH2), font1, brush, " 上岗证号：" + report.GetTestPersonID(0), Alignment.Left);
            DrawText(h, new Rectangle(x + 320, y, 100, rowH2), font1, brush, "主检2：", Alignment.Left);
            DrawText(h, new Rectangle(lineXR - 180, y, 200, rowH2), font1, brush, " 上岗证号：" + report.GetTestPersonID(1), Alignment.Left);

            int signX1;
            int signX2;
            int signX3;
            int signX4;
            // Signature positions sit just right of their labels: 40 past the reviewer and
            // approver labels, and 50 past the two inspector labels.
            signX1 = x + 230 + 40;
            signX2 = lineXR - 150 + 40;
            signX3 = x + 50;
            signX4 = x + 320 + 50;
            // Names as text take priority: signature images are tried only when text output is
            // off, and when both settings are off the signature spaces stay blank.
            if (GetSetting(3))
            {
                // Persons 2 and 3 are drawn at y - rowH2, on the reviewer and approver row above;
                // persons 0 and 1 go on the current inspector row.
                DrawText(h, new Rectangle(signX1, y - rowH2, 100, rowH2), font1, brush, report.GetTestPerson(2), Alignment.Left);
                DrawText(h, new Rectangle(signX2, y - rowH2, 100, rowH2), font1, brush, report.GetTestPerson(3), Alignment.Left);
                DrawText(h, new Rectangle(signX3, y, 100, rowH2), font1, brush, report.GetTestPerson(0), Alignment.Left);
                DrawText(h, new Rectangle(signX4, y, 100, rowH2), font1, brush, report.GetTestPerson(1), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // The images use the same anchor points as the text names, from the path stored
                // for each person index.
                PrintImage(h, signX1, y - rowH2, report.GetPersonPath(2));
                PrintImage(h, signX2, y - rowH2, report.GetPersonPath(3));
                PrintImage(h, signX3, y, report.GetPersonPath(0));
                PrintImage(h, signX4, y, report.GetPersonPath(1));
            }


            // The contact line goes one row below the inspector row.
            y += rowH2;

            // Address, phone and postcode come from the lab's base unit table, so every report
            // page shows the same contact details.
            DrawText(h, new Rectangle(x, y, 100, rowH2), font1, brush, "地址：" + DataModule.BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(h, new Rectangle(x + 340, y, 100, rowH2), font1, brush, " 电话：" + DataModule.BaseUnitTable.Field_Phone, Alignment.Left);
            DrawText(h, new Rectangle(lineXR - 120, y, 120, rowH2), font1, brush, "邮编：" + DataModule.BaseUnitTable.Field_Zip, Alignment.Left);

            // Moves the cursor to the next page only after drawing, so the next PrintPage event
            // draws the following page; it must be back at zero when a new print run starts, or
            // printing begins partway through the report.
            PageInReportOffSet++;

            fontT.Dispose();
            font1.Dispose();
            font2.Dispose();
            format.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
