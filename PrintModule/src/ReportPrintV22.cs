/*
 * Draws one page of a portrait strength report per call, keeping the current page index in
 * PageInReportOffSet and advancing it at the end, so successive PrintPage events walk through the
 * report. PrintTotalPages and Print share one page-count formula: either every page holds
 * CountOfFirstPage rows, or the first holds CountOfFirstPage and later ones CountOfOtherPage. Each
 * page stacks a heading, an optional project block, the results table, remarks, fixed notes and a
 * footer, moving a running y coordinate downward. Table rows come from one combined sequence of
 * batches and parts, indexed from zero across pages, and GetSetting(0) picks which kind comes
 * first.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using DataModule;
using Newtonsoft.Json;
using System.Data;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout with no cover pages; it splits the table rows over pages itself, using the
    /// two row counts set in the constructor, and tracks its position between calls only through
    /// PageInReportOffSet.
    /// </summary>
    [Serializable]
    class ReportPrintV22 : ReportPrintFormat
    {
        // 构造函数
        public ReportPrintV22()
        {
            Name = "纵向22—湖州长兴";
            Note = "打印方向：纵向打印\r\n报告封面:无";
            IsTransversePrint = false;
            // Number of table rows on a page that also carries the project block; pages without
            // that block have room for CountOfOtherPage rows instead.
            CountOfFirstPage = 13;
            CountOfOtherPage = 18;
            CountOfCover = 0;
            // Both offsets start at zero, so the first Print call draws page one; Print is the
            // only code here that advances PageInReportOffSet.
            PageOffSet = 0;
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }
        /// <summary>
        /// Counts pages from the total number of table rows (parts plus batches); Print repeats the
        /// same formula, so the two must be changed together.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int value = report.PartCount + report.BatchCount;
            int page = 0;
            // 是否打印封面
            if (GetSetting(1))
            {
                // Every page carries the project block, so each holds CountOfFirstPage rows; for
                // example, 26 rows give (25 / 13) + 1 = 2 pages, and 0 rows still give 1 page
                // because integer division truncates toward zero.
                page = (value - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // The first page holds CountOfFirstPage rows and the rest CountOfOtherPage; the
                // subtraction can go negative, but truncation toward zero then yields 1. With 13
                // and 18: 13 rows give 0 + 1 = 1 page, 31 rows give 17 / 18 + 1 = 1 plus 1 more =
                // 2, and 32 rows give 18 / 18 + 1 = 2 plus 1 = 3.
                page = (value - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // Adds the first page only when rows spill past it; without this, 14 to 31 rows
                // would count as one page.
                if (value - CountOfFirstPage > 0) page++;
            }
            return page;
        }

        /// <summary>
        /// Draws the page at index PageInReportOffSet and then increments it, so the caller must
        /// invoke it once per page in order, starting from a zero offset; it sets HasMorePages
        /// itself and never reads the page count from PrintTotalPages.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // 定义常量
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;

            // Positions are in the units of MarginBounds (hundredths of an inch); text cells are
            // two units shorter than the title rows.
            int rowHeight = 30;
            int htHeight = rowHeight - 2;
            int page_width = right - left;//最大宽度

            // 获得图形对象
            Graphics g = e.Graphics;
            Font boldFt0 = new Font("宋体", 16, FontStyle.Bold);
            Font font = new Font("宋体", 11, FontStyle.Regular);
            Font boldFt = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            // 让打印内容居中
            StringFormat fmtCenter = new StringFormat();
            fmtCenter.Alignment = StringAlignment.Center;
            fmtCenter.LineAlignment = StringAlignment.Center;
            fmtCenter.FormatFlags = StringFormatFlags.LineLimit;

            //记录开始位置
            int x = left;
            int y = top;
            // startBatchNum is the zero-based index of this page's first row within the combined
            // batch and part sequence; ThisPageTable is how many rows this page reserves.
            int startBatchNum = 0;
            int ThisPageTable = 0;
            int totalNum = report.PartCount + report.BatchCount;
            // Computed exactly as in PrintTotalPages; the page label and HasMorePages both depend
            // on it.
            int totalPages = 0;
            // 是否打印封面
            if (GetSetting(1))
            {
                totalPages = (totalNum - 1) / CountOfFirstPage + 1;
            }
            else
            {
                totalPages = (totalNum - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (totalNum - CountOfFirstPage > 0) totalPages++;
            }
            // Asks for another PrintPage call while this is not the last page; the offset is
            // compared before it is incremented at the end of the method.
            if (PageInReportOffSet < totalPages - 1) 
                e.HasMorePages = true;
            
            // The logo comes from an embedded resource and is drawn at fixed page coordinates,
            // independent of the margins used by everything else.
            Image imge = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.HZCXMA.jpg"));
            g.DrawImage(imge, 10, 10, 150, 60);
            imge.Dispose();
            // 设置单位名称
            g.DrawString(BaseUnitTable.Field_Name, boldFt, brush, new Rectangle(x, y, page_width, rowHeight), fmtCenter);
            y = y + rowHeight;
            // 报告总标题
            g.DrawString(ReportTitle, boldFt0, brush, new Rectangle(x, y, page_width, rowHeight), fmtCenter);
            // The title takes one row and the following blank row separates it from the reference
            // line.
            y = y + rowHeight * 2;
            // 委托编号
            DrawText(g, new Rectangle(x, y, 200, htHeight), font, brush, string.Format(" 委托编号:{0}", prj.GetBasicString(2)),
                ReportPrintFormat.Alignment.Left);
            // 页数
            DrawText(g, new Rectangle(right - 300, y, 300, htHeight), font, brush, 
                string.Format(" 第{0}页共{1}页",PageInReportOffSet+1,totalPages), ReportPrintFormat.Alignment.Right);
            y = y + htHeight;

            // 绘制文本
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                x = left;
                // Column edges for the two-pair layout: a 100-wide label, a 200-wide value,
                // another 100-wide label, and a value reaching the right margin.
                int r2 = x + 100;
                int r3 = r2 + 200;
                int r4 = r3 + 100;
                // 构字左右框事宜绘图
                g.DrawRectangle(pen, new Rectangle(x, y, r2 - x, 5 * htHeight));
                g.DrawRectangle(pen, new Rectangle(r3, y, r4 - r3, 5 * htHeight));
                g.DrawRectangle(pen, new Rectangle(x, y, page_width, 5 * htHeight));
                // Boxes rows 1 and 3 across the full width; together with the outer box this
                // yields horizontal lines at 1, 2, 3 and 4 row heights, dividing the block into
                // five rows without drawing each line.
                for (int row = 0; row < 2; row++)
                {
                    g.DrawRectangle(pen, new Rectangle(x, y + (2 * row + 1) * htHeight, page_width, htHeight));
                }
                DrawText(g, new Rectangle(x, y, r2 - x, htHeight), font, brush, "报告编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r2, y, r3 - r2, htHeight), font, brush, report.ReportName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(r3, y, r4 - r3, htHeight), font, brush, "报告日期", ReportPrintFormat.Alignment.Center);
                // A report without a date prints dashes rather than an empty cell.
                string date = "--";
                if (report.ReportDate.HasValue)
                {
                    date = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(r4, y, right - r4, htHeight), font, brush, date, ReportPrintFormat.Alignment.Left);
                y += htHeight;
                DrawText(g, new Rectangle(x, y, r2 - x, htHeight), font, brush, "委托单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r2, y, r3 - r2, htHeight), font, brush, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(r3, y, r4 - r3, htHeight), font, brush, "检测日期", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r4, y, right - r4, htHeight), font, brush, report.GetString(13), ReportPrintFormat.Alignment.Left);
                y += htHeight;
                DrawText(g, new Rectangle(x, y, r2 - x, htHeight), font, brush, "工程名称", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r2, y, r3 - r2, htHeight), font, brush, prj.PrjName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(r3, y, r4 - r3, htHeight), font, brush, "见证单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r4, y, right - r4, htHeight), font, brush, prj.GetBasicString(5), ReportPrintFormat.Alignment.Left);
                y += htHeight;
                DrawText(g, new Rectangle(x, y, r2 - x, htHeight), font, brush, "检测原因", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r2, y, r3 - r2, htHeight), font, brush, report.GetString(7), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(r3, y, r4 - r3, htHeight), font, brush, "检测依据", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r4, y, right - r4, htHeight), font, brush, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);
                y += htHeight;
                DrawText(g, new Rectangle(x, y, r2 - x, htHeight), font, brush, "砼生产单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r2, y, r3 - r2, htHeight), font, brush, report.GetString(12), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(r3, y, r4 - r3, htHeight), font, brush, "运输方式", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(r4, y, right - r4, htHeight), font, brush, report.GetString(27), ReportPrintFormat.Alignment.Left);
                y += htHeight;
                // With the block on every page, each page holds CountOfFirstPage rows, so page
                // index 2 starts at 2 × 13 = 26; on a first page without that setting the offset
                // is 0 and the start is 0.
                startBatchNum = PageInReportOffSet * CountOfFirstPage;
                ThisPageTable = CountOfFirstPage;
            }
            else
            {
                // Later pages follow a full first page: page index 1 starts at 13 and page index 2
                // at 13 + 18 = 31.
                startBatchNum = CountOfFirstPage + (PageInReportOffSet-1) * CountOfOtherPage;
                ThisPageTable = CountOfOtherPage;
            }
            // 打印表头
            //标识检验结果和备注角度
            g.DrawRectangle(pen, new Rectangle(x, y, 30, (ThisPageTable + 2) * htHeight));
            DrawText(g, new Rectangle(x, y, 30, (ThisPageTable+2) * htHeight), font, brush, "检\n测\n结\n果", ReportPrintFormat.Alignment.Center);

            //检验结果的右侧表格边线
            int r_max_width = right - 50;
            int r_min_width = r_max_width - 50;
            int r_bz_width = r_min_width - 50;
            int r_ave_width = r_bz_width - 50;
            int r_days_width = r_ave_width - 40;
            int r_ll_width = r_days_width - 40;
            int r_class_width = r_ll_width - 40;
            int r_dw_width = r_class_width - 40;

            int l_x_width = x + 30;
            int l_y_width = l_x_width + 40;

            Rectangle rt = new Rectangle(l_x_width, y, l_y_width - l_x_width, 2 * htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "序号", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(l_y_width, y, r_dw_width - l_y_width, 2 * htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "结构部位", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_dw_width, y, r_class_width - r_dw_width, 2 * htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "类别", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_class_width, y, r_ll_width - r_class_width, 2 * htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "测区\n 数", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_ll_width, y, r_days_width - r_ll_width, 2 * htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "设计\n等级", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_days_width, y, r_ave_width - r_days_width, 2 * htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "龄期\n 天", ReportPrintFormat.Alignment.Center);
            // This heading spans only the upper header row across the four strength columns; their
            // sub-headings share the lower row.
            rt = new Rectangle(r_ave_width, y, right - r_ave_width, htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_ave_width, y + htHeight, r_bz_width - r_ave_width, htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "平均值", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_bz_width, y + htHeight, r_min_width - r_bz_width, htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "标准差", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_min_width, y + htHeight, r_max_width - r_min_width, htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "最小值", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(r_max_width, y + htHeight, right - r_max_width, htHeight);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, font, brush, "推定值", ReportPrintFormat.Alignment.Center);
            

            y += 2 * htHeight;
            // 画左边打印格
            g.DrawRectangle(pen, new Rectangle(l_y_width, y, right - l_y_width, ThisPageTable * htHeight));
            // Everything after the table is placed from this fixed end rather than from the last
            // row drawn, so remarks stay in the same place on every page with the same row count.
            int yy_end = y + ThisPageTable * htHeight; // 防止出现ThisPageTable过大时超过界限，大于表格退出
            int isPrint = 0; // for while循环结束后输出
            // With GetSetting(0) on, all batches come first and parts follow; otherwise parts come
            // first. The same ordering must be assumed wherever row indices are compared across
            // pages.
            if (GetSetting(0))
            {
                // The post-increment leaves isPrint at ThisPageTable + 1 when every reserved row
                // is used, and at most ThisPageTable when the loop breaks because the data ran
                // out.
                while (isPrint++ < ThisPageTable)
                {
                    if (startBatchNum < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(startBatchNum);
                        rt = new Rectangle(l_x_width, y, l_y_width - l_x_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        // The serial shown is the index in the combined sequence counted from 1, so
                        // it keeps counting across pages.
                        DrawText(g, rt, font, brush, (startBatchNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(l_y_width, y, r_dw_width - l_y_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, batch.Name, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_dw_width, y, r_class_width - r_dw_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, "批量", ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_class_width, y, r_ll_width - r_class_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, batch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_ll_width, y, r_days_width - r_ll_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        // The C1 design class prints as dashes rather than its name, and a
                        // negative age does the same below.
                        if (batch.BatchDesignClass == DesignClass.C1) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                        else DrawText(g, rt, font, brush, batch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_days_width, y, r_ave_width - r_days_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        if (batch.Days < 0) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                        else DrawText(g, rt, font, brush, batch.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_ave_width, y, r_bz_width - r_ave_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        // Result indices 1, 3, 2 and 0 fill the four strength columns from left to
                        // right and must keep matching the header labels drawn above.
                        DrawText(g, rt, font, brush, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_bz_width, y, r_min_width - r_bz_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_min_width, y, r_max_width - r_min_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_max_width, y, right - r_max_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        y += htHeight;
                    }
                    else
                    {
                        // Past the batches, the combined index is shifted back by BatchCount to
                        // index the parts; once that passes PartCount nothing is left and the loop
                        // stops.
                        int r = startBatchNum - report.BatchCount;
                        if (r >= report.PartCount) {
                            break;
                        }
                        CPartData part = report.GetPart(r);
                        rt = new Rectangle(l_x_width, y, l_y_width - l_x_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, (startBatchNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(l_y_width, y, r_dw_width - l_y_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.PartName, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_dw_width, y, r_class_width - r_dw_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, "构件", ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_class_width, y, r_ll_width - r_class_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_ll_width, y, r_days_width - r_ll_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        if (part.DesignClass == DesignClass.C1) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                        else DrawText(g, rt, font, brush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_days_width, y, r_ave_width - r_days_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        if (part.Days < 0) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                        else DrawText(g, rt, font, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_ave_width, y, r_bz_width - r_ave_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_bz_width, y, r_min_width - r_bz_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_min_width, y, r_max_width - r_min_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_max_width, y, right - r_max_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        y += htHeight;
                    }
                    startBatchNum++;
                }

            }
            else
            {
                while (isPrint++ < ThisPageTable)
                {
                    // Mirror of the batch-first loop: parts occupy indices below PartCount and
                    // batches follow, shifted back by PartCount.
                    if (startBatchNum < report.PartCount)
                    {
                        CPartData part = report.GetPart(startBatchNum);
                        rt = new Rectangle(l_x_width, y, l_y_width - l_x_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, (startBatchNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(l_y_width, y, r_dw_width - l_y_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.PartName, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_dw_width, y, r_class_width - r_dw_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, "构件", ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_class_width, y, r_ll_width - r_class_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_ll_width, y, r_days_width - r_ll_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        if (part.DesignClass == DesignClass.C1) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                        else DrawText(g, rt, font, brush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_days_width, y, r_ave_width - r_days_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        if (part.Days < 0) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                        else DrawText(g, rt, font, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_ave_width, y, r_bz_width - r_ave_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_bz_width, y, r_min_width - r_bz_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_min_width, y, r_max_width - r_min_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(r_max_width, y, right - r_max_width, htHeight);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, font, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        y += htHeight;
                    }
                    else
                    {
                        // Stops when the shifted index runs past the batches, which leaves isPrint
                        // below ThisPageTable + 1 for the end marker.
                        int r = startBatchNum - report.PartCount;
                        if (r >= report.BatchCount) {
                            break;
                        }
                        
                            CBatch batch = report.GetBatch(r);
                            rt = new Rectangle(l_x_width, y, l_y_width - l_x_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, (startBatchNum + 1).ToString(), ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(l_y_width, y, r_dw_width - l_y_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, batch.Name, ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_dw_width, y, r_class_width - r_dw_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, "批量", ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_class_width, y, r_ll_width - r_class_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, batch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_ll_width, y, r_days_width - r_ll_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            if (batch.BatchDesignClass == DesignClass.C1) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rt, font, brush, batch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_days_width, y, r_ave_width - r_days_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            if (batch.Days < 0) DrawText(g, rt, font, brush, "--", ReportPrintFormat.Alignment.Center);
                            else DrawText(g, rt, font, brush, batch.Days.ToString(), ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_ave_width, y, r_bz_width - r_ave_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_bz_width, y, r_min_width - r_bz_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_min_width, y, r_max_width - r_min_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rt = new Rectangle(r_max_width, y, right - r_max_width, htHeight);
                            g.DrawRectangle(pen, rt);
                            DrawText(g, rt, font, brush, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                            y += htHeight;
                        
                    }
                    startBatchNum++;
                }

            }
            // Drawn only when the loop broke early. For example, with 13 reserved rows and 5 items
            // the failed check for the sixth item leaves isPrint at 6, and the marker goes in row
            // 6; with exactly 13 items isPrint ends at 14 and no marker appears.
            if (isPrint < ThisPageTable+1) DrawText(g, new Rectangle(l_x_width, y, r_dw_width - l_x_width, htHeight), font, brush, "以下没有检测内容", ReportPrintFormat.Alignment.Center);

            // 绘制备注
            y = yy_end;
            // 绘制检验结论的线条
            g.DrawRectangle(pen, new Rectangle(x, y, 30, 3 * htHeight));
            // The remarks area is three rows high and shows the report's own text centred.
            DrawText(g, new Rectangle(x, y, 30, 3 * htHeight), font, brush, "备\n注", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(l_x_width, y, right - l_x_width, 3 * htHeight));
            DrawText(g, new Rectangle(l_x_width, y, right - l_x_width, 3 * htHeight), font, brush, 
                report.GetString(4), ReportPrintFormat.Alignment.Center);
            y = y + 3 * htHeight;
            //说明列
            g.DrawRectangle(pen, new Rectangle(x, y, 30, 5 * htHeight));
            DrawText(g, new Rectangle(x, y, 30, 5 * htHeight), font, brush, "说\n明", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(l_x_width, y, right - l_x_width, 5 * htHeight));
            // The notes text is fixed for this layout and uses Multiline alignment so each
            // numbered line wraps within a five-row box.
            DrawText(g, new Rectangle(l_x_width, y, right - l_x_width, 5 * htHeight), font, brush, 
                "1、本报告无“检测专用章”无效。\n2、本报告涂改无效。\n3、若对本报告有异议，请在收到报告之日起十五日内向本中心提示，逾期不予受理。\n4、报告无编制、审核、批准人签字无效，检测报告涂改无效。\n5、见证检测是指检测过程中有见证人员旁边的检测。\n6、本检测结果仅对被检测部位的质量负责。\n7、检测位置、数量属随机抽取。\n", ReportPrintFormat.Alignment.Multiline);
            y = y + 5 * htHeight;

            // 绘制表尾
            DrawText(g, new Rectangle(x, y, 100, htHeight), font, brush, "检测单位（公章）", ReportPrintFormat.Alignment.Left);
            // Signature labels sit at fixed offsets from the left margin, with the last one pinned
            // 100 units from the right margin.
            DrawText(g, new Rectangle(x + 200, y, 100, htHeight), font, brush, "编制：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 350, y, 150, htHeight), font, brush, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 100, y, 100, htHeight), font, brush, "批准：", ReportPrintFormat.Alignment.Left);


            // 审批处的名字打印
            int x_package = x + 200 + 40;
            int x_provide = x + 350 + 40;
            int x_approval = right - 100 + 40;
            // GetSetting(3) prints names as text and takes precedence; GetSetting(4) prints images
            // instead; with neither set, the spaces stay blank. Both branches use the same indices
            // 5, 2 and 3, so each label receives the same person in either mode.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(x_package, y, 100, htHeight), font, brush, report.GetTestPerson(5), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_provide, y, 100, htHeight), font, brush, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_approval, y, 100, htHeight), font, brush, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, x_package, y, report.GetPersonPath(5));
                PrintImage(g, x_provide, y, report.GetPersonPath(2));
                PrintImage(g, x_approval, y, report.GetPersonPath(3));
            }

            y = y + htHeight;
            // The address, phone and postal code come from BaseUnitTable and take the last line
            // below the signatures.
            DrawText(g, new Rectangle(x, y, 100, htHeight), font, brush, "地址：" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 340, y, 100, htHeight), font, brush, " 电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 120, y, 120, htHeight), font, brush, "邮编：" + BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);

            // Must remain after every read of PageInReportOffSet in this call, because the next
            // call uses the new value to select its rows and decide whether more pages follow.
            PageInReportOffSet++;
            boldFt0.Dispose();
            font.Dispose();
            boldFt.Dispose();
            fmtCenter.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
