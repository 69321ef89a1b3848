/*
 * Draws one page of the report per print callback and uses the base format's page counter to
 * decide which page it is. PrintTotalPages and the start of Print count pages the same way, from
 * the combined number of parts and batches, so the two calculations must be changed together.
 * Print draws the title lines, a project header block on qualifying pages, a results table whose
 * rows walk one combined index across batches and parts, then the notes box, signature rows and
 * contact line. Last, it advances the page counter so the next callback prints the following page.
 */
using DataModule;
using System.Drawing;
using System.Drawing.Printing;

namespace PrintModule
{
    [System.Serializable]
    public class ReportPrintV32 : ReportPrintFormat
    {
        /// <summary>
        /// Fixes the page capacities that both page-count calculations rely on: 12 table rows on a
        /// page that also carries the project header block, and 21 rows on continuation pages
        /// without it. The page counter starts at 0, which Print treats as the first page.
        /// </summary>
        public ReportPrintV32()
        {
            this.Name = "纵向32—daldavan";
            this.Note = "打印方向：纵向打印\r\n无报告封面\r\n";
            base.IsTransversePrint = false;
            base.CountOfFirstPage = 12;
            base.CountOfOtherPage = 21;
            
            // No cover pages are counted and both offsets start at zero. TotalPageCount is set to
            // 1 here, and nothing in this class updates it afterwards.
            base.CountOfCover = 0;
            base.PageOffSet = 0;
            base.PageInReportOffSet = 0;
            base.TotalPageCount = 1;
            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Counts pages from the total number of table rows, one row per part and one per batch.
        /// The result must match the count Print computes inline, or the page label and the
        /// HasMorePages decision will disagree with what callers expect.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int num = report.PartCount + report.BatchCount;
            int num2 = 0;
            // With setting 1 on, every page repeats the header block and so holds CountOfFirstPage
            // rows. For example, 30 rows gives 29 / 12 + 1 = 3 pages. With 0 rows, C# integer
            // division truncates -1 / 12 to 0, so the result is still one page.
            if (base.GetSetting(1))
            {
                num2 = (num - 1) / base.CountOfFirstPage + 1;
            }
            else
            {
                // Counts continuation pages after the first 12 rows. For 34 rows: (34 - 13) / 21 +
                // 1 = 2, and the first page is added below for a total of 3 (12 + 21 + 1 rows).
                // For 12 rows or fewer, the numerator is negative and truncates to 0, giving 1.
                num2 = (num - base.CountOfFirstPage - 1) / base.CountOfOtherPage + 1;
                // The first page is added only when rows overflow it. For 12 rows, 12 - 12 is not
                // above 0, so the count stays at 1 rather than 2.
                if (num - base.CountOfFirstPage > 0)
                {
                    num2++;
                }
            }
            return num2;
        }

        /// <summary>
        /// Renders the page selected by PageInReportOffSet, working top to bottom with a running y
        /// coordinate. The table's start index and row capacity depend on whether this page carries
        /// the header block. The notes section is anchored to the bottom of the full table area, so
        /// its position never depends on how many rows are filled.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Title rows are 30 units tall. The second value, 28, is the height of every other row
            // on the page and is the unit used for all later vertical spacing.
            int height = 0x1e;
            int num5 = 0x1c;
            // Full printable width, used for boxes and text that span the page.
            int num6 = right - left;
            Graphics graphics = e.Graphics;
            Font font = new Font("宋体", 16f, FontStyle.Bold);
            Font font2 = new Font("宋体", 11f);
            Font font3 = new Font("宋体", 12f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            int left1 = left;
            // The organisation line begins one title-row height above the top margin, so it sits
            // inside the margin and the report title lands exactly on the margin.
            int ypos = top - height;
            // These hold the combined row index of the first item on this page and the number of
            // table rows this page can hold. Both are set by the header-block branch below.
            int num11 = 0;
            int num12 = 0;
            // Same page count as PrintTotalPages; it is needed here for the "page x of y" label
            // and the more-pages decision.
            int num13 = report.PartCount + report.BatchCount;
            int num14 = 0;
            if (base.GetSetting(1))
            {
                num14 = (num13 - 1) / base.CountOfFirstPage + 1;
            }
            else
            {
                num14 = (num13 - base.CountOfFirstPage - 1) / base.CountOfOtherPage + 1;
                if (num13 - base.CountOfFirstPage > 0)
                {
                    num14++;
                }
            }

            // More pages are requested only while the current zero-based page is before the last
            // one. Otherwise HasMorePages keeps its incoming value, which ends the print job after
            // this page.
            if (base.PageInReportOffSet < (num14 - 1))
            {
                e.HasMorePages = true;
            }

            // The organisation name comes from a static field on BaseUnitTable and is centred
            // across the full width in the bold 12-point font.
            base.DrawText(graphics, new Rectangle(left1, ypos, num6, height), font3, brush, BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Center);

            int num17 = ypos + height;
            base.DrawText(graphics, new Rectangle(left1, num17, num6, height), font, brush, this.ReportTitle, ReportPrintFormat.Alignment.Center);
            
            // Leaves one blank title row between the report title and the page label.
            int num18 = num17 + (2 * height);
            // The label shows the one-based page number out of the computed total, right-aligned
            // in a 300-unit box at the right margin.
            base.DrawText(graphics, new Rectangle(right - 300, num18, 300, num5), font2, brush, string.Format(" 第{0}页共{1}页", base.PageInReportOffSet + 1, num14), ReportPrintFormat.Alignment.Right);

            int num19 = num18 + num5;
            // The project header block appears on the first page. With setting 1 on, it appears on
            // every page, which matches the page-count rule that gives every page only
            // CountOfFirstPage rows.
            if ((base.PageInReportOffSet == 0) || base.GetSetting(1))
            {
                // Header columns, left to right: label (100 wide), value (200 wide), second label
                // (100 wide), and a second value running to the right margin.
                int num20 = left1;
                int num21 = num20 + 100;
                int num22 = num21 + 200;
                int num23 = num22 + 100;

                // The grid is nine rows of height 28. The first-label column box spans all nine
                // rows. The second-label column is boxed for rows 0-1 and rows 3-8, leaving row 2
                // open because the project name spans the full width there. The loop draws
                // full-width boxes on rows 1, 3, 5 and 7, whose edges supply the horizontal line
                // under every row.
                graphics.DrawRectangle(pen, new Rectangle(num20, num19, num21 - num20, 9 * num5));
                graphics.DrawRectangle(pen, new Rectangle(num22, num19, num23 - num22, 2 * num5));
                graphics.DrawRectangle(pen, new Rectangle(num22, num19 + 3 * num5, num23 - num22, 6 * num5));
                graphics.DrawRectangle(pen, new Rectangle(num20, num19, num6, 9 * num5));
                for (int i = 0; i < 4; i++)
                {
                    graphics.DrawRectangle(pen, new Rectangle(num20, num19 + (((2 * i) + 1) * num5), num6, num5));
                }
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "报告编号", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, report.ReportName, ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "报告日期", ReportPrintFormat.Alignment.Center);
                // A report with no date prints "--". Otherwise the date is written in the
                // year-month-day pattern with Chinese unit characters.
                string ts = "--";
                if (report.ReportDate.HasValue)
                {
                    ts = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, ts, ReportPrintFormat.Alignment.Left);
                
                num19 += num5;
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "委托单位", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, prj.GetBasicString(CProject.EBasicItems.Entrust), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "检测日期", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, report.GetString(CReport.EString.PatrolInspection_Date), ReportPrintFormat.Alignment.Left);
                
                num19 += num5;
                // The project name runs from the value column to the right margin, covering the
                // second label and value columns. This is why row 2 is skipped when the
                // second-label column is boxed.
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "工程名称", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, right - num21, num5), font2, brush, prj.PrjName, ReportPrintFormat.Alignment.Left);
                
                num19 += num5;
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "施工单位", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, prj.GetBasicString(CProject.EBasicItems.ConstructionUnit), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "见证单位", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, prj.GetBasicString(CProject.EBasicItems.WitnessUnit), ReportPrintFormat.Alignment.Left);
                
                num19 += num5;
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "监督单位", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, prj.GetBasicString(CProject.EBasicItems.SupervisedUnit), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "见证人", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, prj.GetBasicString(CProject.EBasicItems.Witness), ReportPrintFormat.Alignment.Left);

                num19 += num5;
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "设计单位", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, prj.GetBasicString(CProject.EBasicItems.Designer), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "检测环境", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, report.GetString(CReport.EString.TestEnvirment), ReportPrintFormat.Alignment.Left);

                num19 += num5;
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "检测原因", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, report.GetString(CReport.EString.Cause), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "检测依据", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, prj.GetSpecName(CProject.ESpecItems.ConcreteSpec), ReportPrintFormat.Alignment.Left);

                num19 += num5;
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "砼生产单位", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, report.GetString(CReport.EString.ConcProductUnit), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "输送方式", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, report.GetString(CReport.EString.TransPort), ReportPrintFormat.Alignment.Left);

                num19 += num5;
                base.DrawText(graphics, new Rectangle(num20, num19, num21 - num20, num5), font2, brush, "检测仪器", ReportPrintFormat.Alignment.Center);
                // The stored instrument value is printed between a fixed text prefix and suffix,
                // not on its own.
                base.DrawText(graphics, new Rectangle(num21, num19, num22 - num21, num5), font2, brush, "norberix" + report.GetString(CReport.EString.TestTool) + "数字回弹仪", ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, num19, num23 - num22, num5), font2, brush, "传感器编号", ReportPrintFormat.Alignment.Center);
                base.DrawText(graphics, new Rectangle(num23, num19, right - num23, num5), font2, brush, report.GetString(CReport.EString.SensorNo), ReportPrintFormat.Alignment.Left);
                
                // The y coordinate now sits just below the ninth header row.
                num19 += num5;
                // On a header page, page p starts at row p × 12. This is 0 on the first page, and
                // 12, 24 and so on when setting 1 repeats the header on every page.
                num11 = base.PageInReportOffSet * base.CountOfFirstPage;
                num12 = base.CountOfFirstPage;
            }
            else
            {
                // Continuation pages start after the 12 first-page rows plus 21 rows for each
                // earlier continuation page. For example, page index 2 starts at row 12 + 21 = 33.
                num11 = base.CountOfFirstPage + ((base.PageInReportOffSet - 1) * base.CountOfOtherPage);
                num12 = base.CountOfOtherPage;
            }

            // A 30-unit side label column spans the two heading rows plus every data row this page
            // can hold.
            graphics.DrawRectangle(pen, new Rectangle(left1, num19, 30, (num12 + 2) * num5));
            base.DrawText(graphics, new Rectangle(left1, num19, 30, (num12 + 2) * num5), font2, brush, "检\n\n测\n\n结\n\n果", ReportPrintFormat.Alignment.Center);
            // Column edges are laid out from the right margin: four 50-unit strength columns, then
            // four 40-unit columns for age, design class, area count and category. Together these
            // are 360 units, so the name column takes whatever width remains. On a 650-unit-wide
            // page, the name column is 650 - 30 - 360 = 260 units.
            int num24 = right - 50;
            int num25 = num24 - 50;
            int num26 = num25 - 50;
            int num27 = num26 - 50;
            int num28 = num27 - 40;
            int num29 = num28 - 40;
            int num30 = num29 - 40;
            int num31 = num30 - 40;

            // The name column starts right after the 30-unit side label column.
            int num32 = left1 + 30;
            Rectangle rect = new Rectangle(num32, num19, num31 - num32, 2 * num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "结构部位", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num31, num19, num30 - num31, 2 * num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "类别", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num30, num19, num29 - num30, 2 * num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "测区\n 数", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num29, num19, num28 - num29, 2 * num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "设计\n等级", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num28, num19, num27 - num28, 2 * num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "龄期\n 天", ReportPrintFormat.Alignment.Center);
            // The strength heading spans the four value columns on the first heading row only. Its
            // four sub-headings sit on the second row, while the other column headings are two
            // rows tall.
            rect = new Rectangle(num27, num19, right - num27, num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num27, num19 + num5, num26 - num27, num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "平均值", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num26, num19 + num5, num25 - num26, num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "标准差", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num25, num19 + num5, num24 - num25, num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "最小值", ReportPrintFormat.Alignment.Center);
            rect = new Rectangle(num24, num19 + num5, right - num24, num5);
            graphics.DrawRectangle(pen, rect);
            base.DrawText(graphics, rect, font2, brush, "推定值", ReportPrintFormat.Alignment.Center);
            // Skips the two heading rows to reach the first data row.
            num19 += 2 * num5;

            // The outer box covers all rows the page can hold, so a partly filled last page still
            // shows a full-height bordered table.
            graphics.DrawRectangle(pen, new Rectangle(num32, num19, right - num32, num12 * num5));
            // This saves the bottom of the table area so the notes section can be placed there
            // however many rows are actually drawn.
            int num33 = num19 + (num12 * num5);
            // Counts loop checks. After the loop, its value shows whether the loop ran to capacity
            // or stopped early because the items ran out.
            int num34 = 0;
            // With setting 0 on, batches are listed before parts. Otherwise parts come first. The
            // running index treats the two lists as one concatenated sequence.
            if (base.GetSetting(0))
            {
                // The post-increment makes the check run up to num12 + 1 times. A loop that fills
                // every row leaves the counter at num12 + 1, while a break leaves it at num12 or
                // less.
                while (num34++ < num12)
                {
                    // In this order, indices below BatchCount address batches directly.
                    if (num11 < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(num11);
                        rect = new Rectangle(num32, num19, num31 - num32, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch.Name, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num31, num19, num30 - num31, num5);
                        graphics.DrawRectangle(pen, rect);
                        // The category cell is filled with fixed text that marks the row as a
                        // batch; part rows get different fixed text.
                        base.DrawText(graphics, rect, font2, brush, "批量", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num30, num19, num29 - num30, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num29, num19, num28 - num29, num5);
                        graphics.DrawRectangle(pen, rect);
                        // A batch with an unknown design class shows "--" in place of the enum
                        // name.
                        if (batch.BatchDesignClass == DesignClass.Unknow)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, batch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num28, num19, num27 - num28, num5);
                        graphics.DrawRectangle(pen, rect);
                        // A negative age means no age is available, so "--" is shown. An age of 0
                        // still prints as "0".
                        if (batch.Days < 0)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, batch.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num27, num19, num26 - num27, num5);
                        graphics.DrawRectangle(pen, rect);
                        // The four strength cells map to result indices in this order: average is
                        // 1, standard deviation is 3, minimum is 2 and estimated value is 0. Any
                        // change to the column order must keep these pairings.
                        base.DrawText(graphics, rect, font2, brush, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num26, num19, num25 - num26, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num25, num19, num24 - num25, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num24, num19, right - num24, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        num19 += num5;
                    }
                    else
                    {
                        // Parts follow the batches, so the part index is shifted back by
                        // BatchCount. With 3 batches, combined index 5 becomes part 2.
                        int index = num11 - report.BatchCount;
                        // Once the index passes the last part, there are no items left, so the
                        // loop stops early and the rest of the page stays blank.
                        if (index >= report.PartCount)
                        {
                            break;
                        }
                        CPartData part = report.GetPart(index);
                        rect = new Rectangle(num32, num19, num31 - num32, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, part.PartName, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num31, num19, num30 - num31, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, "构件", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num30, num19, num29 - num30, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num29, num19, num28 - num29, num5);
                        graphics.DrawRectangle(pen, rect);
                        if (part.DesignClass == DesignClass.Unknow)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num28, num19, num27 - num28, num5);
                        graphics.DrawRectangle(pen, rect);
                        if (part.Days < 0)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num27, num19, num26 - num27, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num26, num19, num25 - num26, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num25, num19, num24 - num25, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num24, num19, right - num24, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        num19 += num5;
                    }
                    // The running index advances only after a row is drawn, so the next page's
                    // start index, computed separately from the page number, lines up with where
                    // this page stopped.
                    num11++;
                }
            }
            else
            {
                // Same row drawing as above, but parts occupy the first PartCount indices and
                // batches follow.
                while (num34++ < num12)
                {
                    if (num11 < report.PartCount)
                    {
                        CPartData data2 = report.GetPart(num11);
                        rect = new Rectangle(num32, num19, num31 - num32, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, data2.PartName, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num31, num19, num30 - num31, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, "构件", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num30, num19, num29 - num30, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, data2.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num29, num19, num28 - num29, num5);
                        graphics.DrawRectangle(pen, rect);
                        if (data2.DesignClass == DesignClass.Unknow)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, data2.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num28, num19, num27 - num28, num5);
                        graphics.DrawRectangle(pen, rect);
                        if (data2.Days < 0)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, data2.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num27, num19, num26 - num27, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, data2.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num26, num19, num25 - num26, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, data2.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num25, num19, num24 - num25, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, data2.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num24, num19, right - num24, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, data2.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        num19 += num5;
                    }
                    else
                    {
                        // Batches follow the parts here, so the batch index is shifted back by
                        // PartCount.
                        int num36 = num11 - report.PartCount;
                        if (num36 >= report.BatchCount)
                        {
                            break;
                        }
                        CBatch batch2 = report.GetBatch(num36);
                        rect = new Rectangle(num32, num19, num31 - num32, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch2.Name, ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num31, num19, num30 - num31, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, "批量", ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num30, num19, num29 - num30, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch2.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num29, num19, num28 - num29, num5);
                        graphics.DrawRectangle(pen, rect);
                        if (batch2.BatchDesignClass == DesignClass.Unknow)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, batch2.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num28, num19, num27 - num28, num5);
                        graphics.DrawRectangle(pen, rect);
                        if (batch2.Days < 0)
                        {
                            base.DrawText(graphics, rect, font2, brush, "--", ReportPrintFormat.Alignment.Center);
                        }
                        else
                        {
                            base.DrawText(graphics, rect, font2, brush, batch2.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        }
                        rect = new Rectangle(num27, num19, num26 - num27, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch2.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num26, num19, num25 - num26, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch2.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num25, num19, num24 - num25, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch2.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rect = new Rectangle(num24, num19, right - num24, num5);
                        graphics.DrawRectangle(pen, rect);
                        base.DrawText(graphics, rect, font2, brush, batch2.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        num19 += num5;
                    }
                    num11++;
                }
            }
            // The end-of-content marker is drawn only when the loop broke early. For example, with
            // 12 rows of capacity and 5 items left, the sixth check breaks with the counter at 6.
            // Since 6 is less than 13, the marker goes on the next empty row. A page filled
            // exactly to capacity ends with the counter at 13 and gets no marker.
            if (num34 < (num12 + 1))
            {
                base.DrawText(graphics, new Rectangle(num32, num19, num31 - num32, num5), font2, brush, "以下没有检测内容", ReportPrintFormat.Alignment.Center);
            }

            // The notes box starts at the saved bottom of the full table area, not at the last
            // drawn row.
            num19 = num33;
            // The notes box is (int)(4.5 × 28) = 126 units tall, and the side label column matches
            // it.
            graphics.DrawRectangle(pen, new Rectangle(left1, num19, 30, (int)(4.5 * num5)));
            base.DrawText(graphics, new Rectangle(left1, num19, 30, (int)(4.5 * num5)), font2, brush, "检\n\n测\n\n说\n\n明", ReportPrintFormat.Alignment.Center);
            
            graphics.DrawRectangle(pen, new Rectangle(num32, num19, right - num32, (int)(4.5 * num5)));
            string str3 = "1.报告无检测、审核、批准人签字无效。\r\n2.报告涂改无效。\r\n3.报告无“检测报告专用章”或“检测单位公章”无效。\r\n4.复制报告无重新加盖“检测报告专用章”或“检测单位公章”无效。\r\n5.本检测结果仅对所检部位有效。\r\n6.检测地点：现场检测。";
            // The report's own note text is used when present. Only a null result falls back to
            // the default six numbered statements.
            base.DrawText(graphics, new Rectangle(num32, num19, right - num32, (int)(4.5 * num5)), font2, brush, report.GetString(CReport.EString.Note) ?? str3, ReportPrintFormat.Alignment.Top);
            
            // Steps down (int)(5.2 × 28) = 145 units. This is 0.7 of a row more than the notes box
            // height, which leaves a gap before the signature rows.
            num19 += (int)(5.2 * num5);
            
            // The first signature row holds the testing-unit seal label, the reviewer label 260
            // units from the left, and the approver label 150 units from the right margin.
            base.DrawText(graphics, new Rectangle(left1, num19, 100, num5), font2, brush, "检测单位（公章）", ReportPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(left1 + 260, num19, 100, num5), font2, brush, "审核：", ReportPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(right - 150, num19, 150, num5), font2, brush, "批准：", ReportPrintFormat.Alignment.Left);
            // Each signature row is (int)(1.3 × 28) = 36 units below the previous one.
            num19 += (int)(1.3 * num5);
            base.DrawText(graphics, new Rectangle(left1, num19, 100, num5), font2, brush, "主检1：", ReportPrintFormat.Alignment.Left);
            // Certificate numbers for the two inspectors, person indices 0 and 1, are always
            // printed, whatever the signature settings.
            base.DrawText(graphics, new Rectangle(left1 + 150, num19, 100, num5), font2, brush, "上岗证号：" + report.GetTestPersonID(0), ReportPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(left1 + 300, num19, 100, num5), font2, brush, "主检2：", ReportPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(right - 180, num19, 200, num5), font2, brush, "上岗证号：" + report.GetTestPersonID(1), ReportPrintFormat.Alignment.Left);

            // These are the x positions for the signatures: 40 units right of the reviewer and
            // approver labels, and 50 units right of each inspector label.
            int num37 = left1 + 260 + 40;
            int num38 = right - 150 + 40;
            int num39 = left1 + 50;
            int num40 = left1 + 300 + 50;
            // With setting 3 on, names are printed as text. Otherwise, with setting 4 on, an image
            // is printed from each person's stored path. With neither setting on, the signature
            // spaces are left blank.
            if (base.GetSetting(3))
            {
                // Person indices 2 and 3 are the reviewer and approver, drawn one signature row up
                // on the label row above. Indices 0 and 1 are the inspectors, drawn on the current
                // row.
                base.DrawText(graphics, new Rectangle(num37, num19 - ((int)(1.3 * num5)), 100, num5), font2, brush, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num38, num19 - ((int)(1.3 * num5)), 100, num5), font2, brush, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num39, num19, 100, num5), font2, brush, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num40, num19, 100, num5), font2, brush, report.GetTestPerson(1), ReportPrintFormat.Alignment.Left);
            }
            else if (base.GetSetting(4))
            {
                base.PrintImage(graphics, num37, num19 - ((int)(1.3 * num5)), report.GetPersonPath(2));
                base.PrintImage(graphics, num38, num19 - ((int)(1.3 * num5)), report.GetPersonPath(3));
                base.PrintImage(graphics, num39, num19, report.GetPersonPath(0));
                base.PrintImage(graphics, num40, num19, report.GetPersonPath(1));
            }

            // The contact line is one signature-row step below the inspector row. Its address,
            // phone and postal-code values come from static fields on BaseUnitTable.
            num19 += (int)(1.3 * num5);
            base.DrawText(graphics, new Rectangle(left1, num19, 350, num5), font2, brush, "地址：" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(left1 + 330, num19, 200, num5), font2, brush, "电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
            base.DrawText(graphics, new Rectangle(right - 100, num19, 100, num5), font2, brush, "邮编：" + BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);

            // Advancing the counter last moves the next callback to the following page.
            // HasMorePages was already decided from the value before this increment.
            base.PageInReportOffSet++;
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            format.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
