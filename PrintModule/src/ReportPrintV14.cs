/*
 * Renders a portrait rebound-method compressive-strength report onto one print page per call to
 * Print. PrintTotalPages and Print use the same paging rule. The first page holds CountOfFirstPage
 * result rows below a six-row project block, and each later page holds CountOfOtherPage rows. When
 * the OnlyCompletePage setting is on, the full first-page layout repeats on every page instead.
 * Print reads PageInReportOffSet to pick the page it draws and the slice of the combined
 * batch-and-part list shown on it, then sets HasMorePages and advances the counter, so successive
 * PrintPage events walk through the report in order.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout variant of ReportPrintFormat: the constructor fixes the row capacities that
    /// both overrides depend on, and the two overrides must split rows into pages the same way.
    /// </summary>
    [Serializable]
    class ReportPrintV14 : ReportPrintFormat
    {
        /// <summary>
        /// Capacities are counted in table rows: 12 on the first page, because the project block
        /// takes its upper part, and 17 on every later page. No cover page is counted, and
        /// PageInReportOffSet starts at zero so the first Print call draws page one.
        /// </summary>
        public ReportPrintV14()
        {
            this.Name = "纵向14—示例单位";
            this.Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            this.IsTransversePrint = false;
            this.CountOfFirstPage = 12;
            this.CountOfOtherPage = 17;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            this.PageInReportOffSet = 0;
            this.ReportTitle = "回弹法检测混凝土抗压强度报告";
        }

        public override int PrintTotalPages(CReport report)
        {
            // Batches and parts are numbered as one list, so paging is based on their sum.
            int count = report.PartCount + report.BatchCount;
            int totalPage = 0;
            // In complete-page mode every page uses the first-page layout, so the page count is a
            // ceiling division by CountOfFirstPage: 30 rows give (30 - 1) / 12 + 1 = 3.
            if (GetSetting((int)ePrintSetting.OnlyCompletePage))
            {
                totalPage = (count - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Rows past the first 12 are split into blocks of 17, and C# integer division
                // truncates toward zero. For 30 rows, (30 - 12 - 1) / 17 + 1 = 2. For 29 rows, 16
                // / 17 + 1 = 1. For 12 or fewer rows the negative numerator truncates to 0, giving
                // 1, which is the first page itself; an empty report also gets one page.
                totalPage = (count - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // The first page is added separately only when rows spill past it: 30 rows become
                // 3 pages and 29 rows become 2 (12 + 17); otherwise the term above has already
                // counted it.
                if (count - CountOfFirstPage > 0) totalPage++;
            }
            return totalPage;
        }

        /// <summary>
        /// Draws the page whose zero-based index is PageInReportOffSet, using the margin box
        /// widened by 10 units on each side so the table runs slightly past the printable margins.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left_m = e.MarginBounds.Left - 10;
            int top_m = e.MarginBounds.Top;
            int right_m = e.MarginBounds.Right + 10;
            int h1 = 30;    //大行高
            int h2 = 28;    //小行高
            int w = right_m - left_m;

            // Fonts and the centring format are created on every call and disposed at the end of
            // this method.
            Graphics graphics = e.Graphics;
            Font tfont = new Font("宋体", 18, FontStyle.Bold);
            Font sfont = new Font("宋体", 10);
            Font sfont2 = new Font("宋体", 10, FontStyle.Bold);
            Font sfont3 = new Font("宋体", 14);
            Brush bh = new SolidBrush(Color.Black);
            Pen pen = new Pen(bh, 0.5f);
            //定义对齐方式类
            StringFormat cFormat = new StringFormat();
            cFormat.Alignment = StringAlignment.Center;
            cFormat.LineAlignment = StringAlignment.Center;
            cFormat.FormatFlags = StringFormatFlags.LineLimit;

            // start_count is the zero-based index, in the combined list, of the first row on this
            // page; offset is how many body row slots this page's table has.
            int x = left_m, y = top_m;
            int offset = 0, start_count = 0;
            int total = report.PartCount + report.BatchCount;
            int totalPage = 0;
            // Same page count as PrintTotalPages, repeated here. Both must stay in step, or the
            // 共…页 label and HasMorePages disagree with the count PrintTotalPages reports.
            if (GetSetting((int)ePrintSetting.OnlyCompletePage))
            {
                totalPage = (total - 1) / CountOfFirstPage + 1;
            }
            else
            {
                totalPage = (total - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (total - CountOfFirstPage > 0) totalPage++;
            }

            //如果当前页小于报告页，那么可打印更多页面
            if (PageInReportOffSet < totalPage - 1) e.HasMorePages = true;

            // The form code is drawn one small row above the top margin, at y - h2, so the unit
            // name starts exactly on the margin line.
            DrawText(graphics, new Rectangle(x, y - h2, w, h2), sfont2, bh, "XXJC-BG-JG-03", Alignment.Left);

            //标题
            graphics.DrawString(BaseUnitTable.Field_Name, sfont3, bh, new Rectangle(x, y, w, h1), cFormat);
            y += h1;
            graphics.DrawString(ReportTitle, tfont, bh, new Rectangle(x, y, w, h1), cFormat);
            // Advancing by two large rows leaves a blank band under the report title before the
            // numbering line.
            y += h1*2;
            // The format string takes totalPage as {1} and the one-based page number as {0}, so
            // the third of three pages reads 共3页第3页.
            DrawText(graphics, new Rectangle(right_m - 200, y, 200, h2), sfont, bh, string.Format("共{1}页第{0}页", PageInReportOffSet + 1, totalPage), Alignment.Right);
            DrawText(graphics, new Rectangle(x, y, 200, h2), sfont, bh, " 委托编号：" + prj.GetBasicString((int)eInputData.Number), Alignment.Left);
            y += h2;

            // The project block is drawn only on the first page, or on every page in complete-page
            // mode. That is why the first-page capacity is the smaller one.
            if (PageInReportOffSet == 0 || GetSetting((int)ePrintSetting.OnlyCompletePage)) //如果是第一页或者只有完整页
            {
                // Four column edges: a 90-wide label, a 240-wide value, another 90-wide label, and
                // a last value that runs to right_m.
                int x1 = x, x2 = x1 + 90, x3 = x2 + 240, x4 = x3 + 90;

                // The first label column spans all six rows, but the second spans only five,
                // because in the last row (检测依据) the value runs from x2 to the right edge with no
                // second label. The outer box and six row outlines follow.
                graphics.DrawRectangle(pen, new Rectangle(x1, y, x2 - x1, 6 * h2));
                graphics.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, 5 * h2));
                graphics.DrawRectangle(pen, new Rectangle(x1, y, w, 6 * h2));
                for (int i = 0; i < 6; i++)
                {
                    graphics.DrawRectangle(pen, new Rectangle(x1, y + i * h2, w, h2));
                }
                DrawText(graphics, new Rectangle(x1, y, x2 - x1, h2), sfont, bh, "报告编号", Alignment.Center);
                DrawText(graphics, new Rectangle(x2, y, x3 - x2, h2), sfont, bh, report.ReportName, Alignment.Left);
                DrawText(graphics, new Rectangle(x3, y, x4 - x3, h2), sfont, bh, "报告日期", Alignment.Center);
                // A missing report date prints as "--". Otherwise the date is written as year,
                // month and day without leading zeros.
                string date = "--";
                if (report.ReportDate.HasValue)
                {
                    date = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(graphics, new Rectangle(x4, y, right_m - x4, h2), sfont, bh, date, Alignment.Left);
                y += h2;
                DrawText(graphics, new Rectangle(x1, y, x2 - x1, h2), sfont, bh, "工程名称", Alignment.Center);
                DrawText(graphics, new Rectangle(x2, y, x3 - x2, h2), sfont, bh, prj.PrjName, Alignment.Left);
                DrawText(graphics, new Rectangle(x3, y, x4 - x3, h2), sfont, bh, "检测日期", Alignment.Center);
                DrawText(graphics, new Rectangle(x4, y, right_m - x4, h2), sfont, bh, report.GetString((int)eReportData.Date), Alignment.Left);
                y += h2;
                DrawText(graphics, new Rectangle(x1, y, x2 - x1, h2), sfont, bh, "委托单位", Alignment.Center);
                DrawText(graphics, new Rectangle(x2, y, x3 - x2, h2), sfont, bh, prj.GetBasicString((int)eInputData.ClientUnit), Alignment.Left);
                DrawText(graphics, new Rectangle(x3, y, x4 - x3, h2), sfont, bh, "建设单位", Alignment.Center);
                DrawText(graphics, new Rectangle(x4, y, right_m - x4, h2), sfont, bh, report.GetString((int)eReportData.BuildUnit), Alignment.Left);
                y += h2;
                DrawText(graphics, new Rectangle(x1, y, x2 - x1, h2), sfont, bh, "施工单位", Alignment.Center);
                DrawText(graphics, new Rectangle(x2, y, x3 - x2, h2), sfont, bh, prj.GetBasicString((int)eInputData.ConstructUnit), Alignment.Left);
                DrawText(graphics, new Rectangle(x3, y, x4 - x3, h2), sfont, bh, "监理单位", Alignment.Center);
                DrawText(graphics, new Rectangle(x4, y, right_m - x4, h2), sfont, bh, prj.GetBasicString((int)eInputData.SurpervisionUnit), Alignment.Left);
                y += h2;
                DrawText(graphics, new Rectangle(x1, y, x2 - x1, h2), sfont, bh, "检测原因", Alignment.Center);
                DrawText(graphics, new Rectangle(x2, y, x3 - x2, h2), sfont, bh, report.GetString((int)eReportData.Reasons), Alignment.Left);
                DrawText(graphics, new Rectangle(x3, y, x4 - x3, h2), sfont, bh, "砼生产单位", Alignment.Center);
                DrawText(graphics, new Rectangle(x4, y, right_m - x4, h2), sfont, bh, report.GetString((int)eReportData.ProUnit), Alignment.Left);
                y += h2;
                DrawText(graphics, new Rectangle(x1, y, x2 - x1, h2), sfont, bh, "检测依据", Alignment.Center);
                DrawText(graphics, new Rectangle(x2, y, right_m - x2, h2), sfont, bh, prj.GetSpecName(0), Alignment.Left);
                y += h2;

                // In complete-page mode every page holds CountOfFirstPage rows, so page index 2
                // starts at row 24. On a normal first page the index is 0, so this gives 0.
                start_count = PageInReportOffSet * CountOfFirstPage;
                offset = CountOfFirstPage;
            }
            else
            {
                // Later pages skip the first page's 12 rows plus 17 rows per intervening page:
                // page index 1 starts at row 12 and index 2 at row 29.
                start_count = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                offset = CountOfOtherPage;
            }

            //数据表
            graphics.DrawRectangle(pen, new Rectangle(x, y, h1, (offset + 2) * h2));
            // The vertical caption cell is h1 wide and spans both header rows plus every body
            // slot, so its height is fixed by offset, not by how many rows actually print.
            DrawText(graphics, new Rectangle(x, y, h1, (offset + 2) * h2), sfont, bh, "检\n测\n结\n果", Alignment.Center);

            //计算表头各列边界距离
            int col_m = right_m - 50;
            // Column edges are laid out from the right margin inward: four strength columns 50
            // wide, then four columns 40 wide. On the left, 序号 is 40 wide after the caption
            // column, and 结构部位 takes whatever width is left between col_x2 and col_jg.
            int col_z = col_m - 50;
            int col_c = col_z - 50;
            int col_n = col_c - 50;
            int col_d = col_n - 40;
            int col_pc = col_d - 40;
            int col_dh = col_pc - 40;
            int col_jg = col_dh - 40;
            int col_x1 = left_m + h1;
            int col_x2 = col_x1 + 40;
            //表头标题行
            Rectangle mr = new Rectangle(col_x1, y, col_x2 - col_x1, h2 * 2);
            // The six left-hand headers are two rows tall. The strength group instead has one
            // spanning top cell and four sub-cells in the second header row.
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "序号", Alignment.Center);
            mr = new Rectangle(col_x2, y, col_jg - col_x2, h2 * 2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "结构部位", Alignment.Center);
            mr = new Rectangle(col_jg, y, col_dh - col_jg, h2 * 2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "类别", Alignment.Center);
            mr = new Rectangle(col_dh, y, col_pc - col_dh, h2 * 2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "测区\n 数", Alignment.Center);
            mr = new Rectangle(col_pc, y, col_d - col_pc, h2 * 2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "设计\n等级", Alignment.Center);
            mr = new Rectangle(col_d, y, col_n - col_d, h2 * 2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "碳化\n深度", Alignment.Center);

            // The group header spans all four strength columns, from col_n to the right edge, in
            // the first header row only.
            mr = new Rectangle(col_n, y, right_m - col_n, h2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "现龄期混凝土抗压强度(MPa)", Alignment.Center);

            mr = new Rectangle(col_n, y + h2, col_c - col_n, h2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "平均值", Alignment.Center);
            mr = new Rectangle(col_c, y + h2, col_z - col_c, h2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "标准差", Alignment.Center);
            mr = new Rectangle(col_z, y + h2, col_m - col_z, h2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "最小值", Alignment.Center);
            mr = new Rectangle(col_m, y + h2, right_m - col_m, h2);
            graphics.DrawRectangle(pen, mr);
            DrawText(graphics, mr, sfont, bh, "推定值", Alignment.Center);

            // The body starts below the two header rows.
            y += h2 * 2;
            //表格正文
            graphics.DrawRectangle(pen, new Rectangle(col_x2, y, right_m - col_x2, offset * h2));
            // The body outline is always offset rows tall, even when fewer rows print. This keeps
            // the remarks and terms at the same height on every page.
            int tmp_y = y + offset * h2;     //暂存表格底部的高度

            // pc counts row slots tried. Because `pc++ < offset` compares before incrementing, a
            // loop that fills every slot ends with pc = offset + 1, while an early break leaves pc
            // no larger than offset.
            int pc = 0;
            // With CPBeforeCPart set, batches come first in the combined list and parts after
            // them.
            if (GetSetting((int)ePrintSetting.CPBeforeCPart))      //如果先打印测区后打印构件
            {
                while (pc++ < offset)
                {
                    // Indices below BatchCount are batches. Higher indices map to parts through
                    // start_count - BatchCount; for example, with 3 batches, row index 5 is part
                    // 2.
                    if (start_count < report.BatchCount)
                    {
                        CBatch b = report.GetBatch(start_count);
                        mr = new Rectangle(col_x1, y, col_x2 - col_x1, h2);
                        graphics.DrawRectangle(pen, mr);
                        // The sequence number is the combined one-based index, so it keeps
                        // counting across pages and across the switch from batches to parts.
                        DrawText(graphics, mr, sfont, bh, (start_count + 1).ToString(), Alignment.Center);
                        mr = new Rectangle(col_x2, y, col_jg - col_x2, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.Name, Alignment.Center);
                        mr = new Rectangle(col_jg, y, col_dh - col_jg, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, "批量", Alignment.Center);
                        mr = new Rectangle(col_dh, y, col_pc - col_dh, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.AreaCount.ToString(), Alignment.Center);
                        mr = new Rectangle(col_pc, y, col_d - col_pc, h2);
                        graphics.DrawRectangle(pen, mr);
                        // A design class of C00 prints as "--" instead of the enum name.
                        if (b.BatchDesignClass == DesignClass.C00)
                            DrawText(graphics, mr, sfont, bh, "--", Alignment.Center);
                        else
                            DrawText(graphics, mr, sfont, bh, b.BatchDesignClass.ToString(), Alignment.Center);
                        mr = new Rectangle(col_d, y, col_n - col_d, h2);
                        graphics.DrawRectangle(pen, mr);
                        // Batch rows show AreaMaxCarb in this column: a negative value prints as
                        // "--", and anything else prints with one decimal through "N1".
                        if (b.AreaMaxCarb < 0)
                            DrawText(graphics, mr, sfont, bh, "--", Alignment.Center);
                        else
                            DrawText(graphics, mr, sfont, bh, b.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        mr = new Rectangle(col_n, y, col_c - col_n, h2);
                        graphics.DrawRectangle(pen, mr);
                        // All four strength cells come from GetResultString, keyed by
                        // eDataGridItem, so their formatting is decided by the batch itself.
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Mean), Alignment.Center);
                        mr = new Rectangle(col_c, y, col_z - col_c, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Sn), Alignment.Center);
                        mr = new Rectangle(col_z, y, col_m - col_z, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Min), Alignment.Center);
                        mr = new Rectangle(col_m, y, right_m - col_m, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Estimate), Alignment.Center);

                        y += h2;
                    }
                    else
                    {
                        //打印构件
                        int x_count = start_count - report.BatchCount;
                        // Once the index passes both lists the loop stops early, leaving the
                        // remaining slots blank inside the body outline.
                        if (x_count >= report.PartCount) break;
                        CPartData data = report.GetPart(x_count);
                        mr = new Rectangle(col_x1, y, col_x2 - col_x1, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, (start_count + 1).ToString(), Alignment.Center);
                        mr = new Rectangle(col_x2, y, col_jg - col_x2, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.PartName, Alignment.Center);
                        mr = new Rectangle(col_jg, y, col_dh - col_jg, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, "构件", Alignment.Center);
                        mr = new Rectangle(col_dh, y, col_pc - col_dh, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.AreaCount.ToString(), Alignment.Center);
                        mr = new Rectangle(col_pc, y, col_d - col_pc, h2);
                        graphics.DrawRectangle(pen, mr);
                        if (data.DesignClass == DesignClass.C00)
                            DrawText(graphics, mr, sfont, bh, "--", Alignment.Center);
                        else
                            DrawText(graphics, mr, sfont, bh, data.DesignClass.ToString(), Alignment.Center);
                        mr = new Rectangle(col_d, y, col_n - col_d, h2);
                        graphics.DrawRectangle(pen, mr);
                        // Part rows use CarbAve instead of a maximum, with the same rule: a
                        // negative value prints as "--".
                        string dstr = "--";
                        if (data.CarbAve >= 0)
                        {
                            dstr = data.CarbAve.ToString("N1");
                        }
                        DrawText(graphics, mr, sfont, bh, dstr, Alignment.Center);
                        mr = new Rectangle(col_n, y, col_c - col_n, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Mean), Alignment.Center);
                        mr = new Rectangle(col_c, y, col_z - col_c, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Sn), Alignment.Center);
                        mr = new Rectangle(col_z, y, col_m - col_z, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Min), Alignment.Center);
                        mr = new Rectangle(col_m, y, right_m - col_m, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Estimate), Alignment.Center);
                        y += h2;
                    }
                    // Advancing the index moves to the next item in the combined list. A break
                    // skips this step, which does not matter because the loop ends there.
                    start_count++;
                }
            }
            else
            {
                // Default order puts parts first and batches after them. The cells match the
                // branch above with the two lists swapped.
                while (pc++ < offset)
                {
                    if (start_count < report.PartCount)
                    {
                        //打印构件
                        CPartData data = report.GetPart(start_count);
                        mr = new Rectangle(col_x1, y, col_x2 - col_x1, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, (start_count + 1).ToString(), Alignment.Center);
                        mr = new Rectangle(col_x2, y, col_jg - col_x2, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.PartName, Alignment.Center);
                        mr = new Rectangle(col_jg, y, col_dh - col_jg, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, "构件", Alignment.Center);
                        mr = new Rectangle(col_dh, y, col_pc - col_dh, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.AreaCount.ToString(), Alignment.Center);
                        mr = new Rectangle(col_pc, y, col_d - col_pc, h2);
                        graphics.DrawRectangle(pen, mr);
                        if (data.DesignClass == DesignClass.C00)
                            DrawText(graphics, mr, sfont, bh, "--", Alignment.Center);
                        else
                            DrawText(graphics, mr, sfont, bh, data.DesignClass.ToString(), Alignment.Center);
                        mr = new Rectangle(col_d, y, col_n - col_d, h2);
                        graphics.DrawRectangle(pen, mr);
                        string dstr = "--";
                        if (data.CarbAve >= 0)
                        {
                            dstr = data.CarbAve.ToString("N1");
                        }
                        DrawText(graphics, mr, sfont, bh, dstr, Alignment.Center);
                        mr = new Rectangle(col_n, y, col_c - col_n, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Mean), Alignment.Center);
                        mr = new Rectangle(col_c, y, col_z - col_c, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Sn), Alignment.Center);
                        mr = new Rectangle(col_z, y, col_m - col_z, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Min), Alignment.Center);
                        mr = new Rectangle(col_m, y, right_m - col_m, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, data.GetResultString((int)eDataGridItem.Estimate), Alignment.Center);
                        y += h2;
                    }
                    else
                    {
                        // Batches follow all parts, so the batch index is start_count - PartCount;
                        // past BatchCount the loop stops early.
                        int x_count = start_count - report.PartCount;
                        if (x_count >= report.BatchCount) break;
                        //打印测区
                        CBatch b = report.GetBatch(x_count);
                        mr = new Rectangle(col_x1, y, col_x2 - col_x1, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, (start_count + 1).ToString(), Alignment.Center);
                        mr = new Rectangle(col_x2, y, col_jg - col_x2, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.Name, Alignment.Center);
                        mr = new Rectangle(col_jg, y, col_dh - col_jg, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, "批量", Alignment.Center);
                        mr = new Rectangle(col_dh, y, col_pc - col_dh, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.AreaCount.ToString(), Alignment.Center);
                        mr = new Rectangle(col_pc, y, col_d - col_pc, h2);
                        graphics.DrawRectangle(pen, mr);
                        if (b.BatchDesignClass == DesignClass.C00)
                            DrawText(graphics, mr, sfont, bh, "--", Alignment.Center);
                        else
                        DrawText(graphics, mr, sfont, bh, b.BatchDesignClass.ToString(), Alignment.Center);
                        mr = new Rectangle(col_d, y, col_n - col_d, h2);
                        graphics.DrawRectangle(pen, mr);
                        if (b.AreaMaxCarb < 0)
                            DrawText(graphics, mr, sfont, bh, "--", Alignment.Center);
                        else
                            DrawText(graphics, mr, sfont, bh, b.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        mr = new Rectangle(col_n, y, col_c - col_n, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Mean), Alignment.Center);
                        mr = new Rectangle(col_c, y, col_z - col_c, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Sn), Alignment.Center);
                        mr = new Rectangle(col_z, y, col_m - col_z, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Min), Alignment.Center);
                        mr = new Rectangle(col_m, y, right_m - col_m, h2);
                        graphics.DrawRectangle(pen, mr);
                        DrawText(graphics, mr, sfont, bh, b.GetResultString((int)eDataGridItem.Estimate), Alignment.Center);

                        y += h2;
                    }
                    start_count++;
                }
            }
            // Only an early break leaves pc at or below offset, so the end-of-content note is
            // drawn just under the last printed row. For example, with offset 12 and 5 rows left,
            // the loop breaks with pc = 6 and the note lands in slot 6. A page whose slots all
            // fill ends with pc = offset + 1 and gets no note.
            if (pc < offset + 1) DrawText(graphics, new Rectangle(col_x1, y, col_jg - col_x1, h2), sfont, bh, "以下没有检测内容", Alignment.Center);
            
            // Jumps to the bottom of the fixed-height body saved in tmp_y, whatever y reached
            // while filling rows.
            y = tmp_y;
            //备注栏
            graphics.DrawRectangle(pen, new Rectangle(left_m, y, h1, 3 * h2));
            // The remarks row is three small rows tall, and its text is centred in the whole box
            // to the right of the caption column.
            DrawText(graphics, new Rectangle(left_m, y, h1, 3 * h2), sfont, bh, "备\n注", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(col_x1, y, right_m - col_x1, 3 * h2));
            DrawText(graphics, new Rectangle(col_x1, y, right_m - col_x1, 3 * h2), sfont, bh, report.GetString((int)eReportData.Remark), Alignment.Center);
            y += 3 * h2;
            //共5行
            graphics.DrawRectangle(pen, new Rectangle(left_m, y, h1, 5 * h2));
            // The terms box is five small rows tall. Its fixed clauses are drawn with Multiline
            // alignment so the newline-separated lines wrap inside the box.
            DrawText(graphics, new Rectangle(left_m, y, h1, 5 * h2), sfont, bh, "公\n司\n声\n明", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(col_x1, y, right_m - col_x1, 5 * h2));
            DrawText(graphics, new Rectangle(col_x1, y, right_m - col_x1, 5 * h2), sfont, bh, "1、本报告无“检测报告专用章”无效。\n2、复制本报告未重新加盖“检测报告专业章”无效。\n3、报告无检测（编制）、审核、批准人签字无效。\n4、本报告涂改无效。\n5、对本报告有异议，应于收到报告之日起十五日内向本公司提出。\n6、一般情况下，检测结果对所检部位/样品负责，部位/样品的代表性由委托方负责。", Alignment.Multiline);
            y += 5 * h2;
            // The signature row has four fixed labels; the 批准, 审核 and 检测 labels each get a name or
            // image placed 40 units to their right.
            DrawText(graphics, new Rectangle(left_m, y, 120, h2), sfont, bh, "检测单位（盖章）", Alignment.Left);
            DrawText(graphics, new Rectangle(left_m + 170, y, 100, h2), sfont, bh, "批准：", Alignment.Left);
            DrawText(graphics, new Rectangle(left_m + 310, y, 150, h2), sfont, bh, "审核：", Alignment.Left);
            DrawText(graphics, new Rectangle(right_m - 150, y, 150, h2), sfont, bh, "检测：", Alignment.Left);

            int p_x1 = left_m + 170 + 40, p_x2 = left_m + 310 + 40, p_x3 = right_m - 150 + 40;
            // ShowNameInsteadImage takes precedence when both settings are on, and with neither
            // setting only the labels print. Index 3 fills 批准, index 2 fills 审核 and index 0 fills
            // 检测, both for names and for signature image paths.
            if (GetSetting((int)ePrintSetting.ShowNameInsteadImage))
            {
                DrawText(graphics, new Rectangle(p_x1, y, 100, h2), sfont, bh, report.GetTestPerson(3), Alignment.Left);
                DrawText(graphics, new Rectangle(p_x2, y, 100, h2), sfont, bh, report.GetTestPerson(2), Alignment.Left);
                DrawText(graphics, new Rectangle(p_x3, y, 100, h2), sfont, bh, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting((int)ePrintSetting.ShowAutograph))
            {
                PrintImage(graphics, p_x1, y, report.GetPersonPath(3));
                PrintImage(graphics, p_x2, y, report.GetPersonPath(2));
                PrintImage(graphics, p_x3, y, report.GetPersonPath(0));
            }
            
            y += h2;
            // The contact line under the signatures is filled from BaseUnitTable address, phone
            // and postcode fields.
            DrawText(graphics, new Rectangle(left_m, y, 100, h2), sfont, bh, "地址：" + BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(graphics, new Rectangle(left_m + 340, y, 100, h2), sfont, bh, " 电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
            DrawText(graphics, new Rectangle(right_m - 120, y, 120, h2), sfont, bh, "邮编：" + BaseUnitTable.Field_Zip, Alignment.Left);
            
            // Advancing after drawing makes the next PrintPage call render the next page.
            // HasMorePages was set from the value before this increment, so drawing index
            // totalPage - 1 leaves it false and printing stops.
            PageInReportOffSet++;

            //应当释放资源
            tfont.Dispose();
            sfont.Dispose();
            sfont2.Dispose();
            sfont3.Dispose();
            cFormat.Dispose();
            pen.Dispose();
            bh.Dispose();
        }
    }
}
