/*
 * Draws portrait appendix pages for a concrete rebound-test report, one page per Print call, with
 * every part of every batch as one table row and 28 rows per page. The page count is the total
 * part count across all batches divided by 28 and rounded up, computed the same way in
 * PrintTotalPages and in Print. Print draws the page indexed by PageInReportOffSet, sets
 * HasMorePages while later pages remain, and increments the offset at the end, so pages must be
 * requested in order starting from offset 0. Each page holds a three-row header, a fixed 28-row
 * frame, the part rows, a two-row remarks block and a page counter.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;

using DataModule;

namespace PrintModule
{
    [Serializable]
    public class ReportPrintV33 : ReportPrintFormat
    {
        public ReportPrintV33()
        {
            Name = "纵向33—示例单位附件1";
            Note = "打印方向：纵向打印\r\n" +
                    "无报告封面\r\n" +
                    "只打印成员批量\r\n";
            IsTransversePrint = false;
            // Both page sizes must stay equal: PrintTotalPages divides by CountOfFirstPage, while
            // Print fills CountOfOtherPage rows on every page, the first page included.
            CountOfFirstPage = 28;
            CountOfOtherPage = 28;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土结构实体检测报告附件1(混凝土实体回弹法检测)";
        }

        /// <summary>
        /// Ceiling division in integer arithmetic: 28 parts give 27/28 + 1 = 1 page, 29 parts give
        /// 2, and 0 parts still give 1 because -1/28 truncates to 0. The count is only returned
        /// here; the local variable shadows the TotalPageCount property, which stays unchanged.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int partCount = 0;
            for (int i = 0; i < report.BatchCount; i++)
            {
                CBatch batch = report.GetBatch(i);
                partCount += batch.PartCount;
            }

            int TotalPageCount = 0;
            TotalPageCount = (partCount - 1) / CountOfFirstPage + 1;
            return TotalPageCount;
        }

        /// <summary>
        /// The caller must reset PageInReportOffSet to 0 before a new print run, because this
        /// method only ever increments it.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // rowH is the height of every header and part row, so the frame, the remarks block and
            // the footer are all placed at multiples of it.
            int rowH = 28;
            int roww = right - left;

            //构造需要使用的对象
            Graphics g = e.Graphics;
            Font font1 = new Font("宋体", 15, FontStyle.Bold);
            Font font2 = new Font("宋体", 8);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            //打印内容
            int drawx = left;
            int drawy = top;

            //此处为分页模块

            //计算总页数
            int areaallnum = 0;
            for (int i = 0; i < report.BatchCount; i++)
            {
                CBatch b1 = report.GetBatch(i);
                areaallnum += b1.PartCount;
            }
            int allpage = 0;
            // With 40 parts allpage is 2: the call at offset 0 sets HasMorePages, the call at
            // offset 1 does not, and printing stops after that page.
            allpage = (areaallnum - 1) / CountOfFirstPage + 1;

            //如果该页不是本报告的最后一页则打印后有下一页
            if (PageInReportOffSet < allpage - 1)
                e.HasMorePages = true;

            DrawText(g, new Rectangle(drawx, drawy, roww, rowH), font1, brush, ReportTitle,
                ReportPrintFormat.Alignment.Center);
            drawy += rowH;
            DrawText(g, new Rectangle(right - 300, drawy, 300, rowH), font2, brush,
                "报告编号：" + report.ReportName, ReportPrintFormat.Alignment.Right);
            drawy += rowH;
            #region
            // areaBegin is the global index of the first part on this page: offset 0 gives 28 +
            // (-1)*28 = 0, offset 1 gives 28, offset 2 gives 56.
            int areaBegin = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
            int areaCount = CountOfOtherPage;

            //大表标题
            int x7 = right - 50;
            // Columns are placed right to left with fixed widths of 50, 50, 30, 50, 50, 50, 40,
            // 90, 40 and 40. The batch-name column is 40 wide at the left, and the structural-part
            // column between x0C and x0B takes whatever width remains.
            int x6 = x7 - 50;
            int x5 = x6 - 30;
            int x4 = x5 - 50;
            int x3 = x4 - 50;
            int x2 = x3 - 50;
            int x1 = x2 - 40;
            int x0 = x1 - 90;
            int x0A = x0 - 40;
            int x0B = x0A - 40;
            int x0C = left + 40;

            //第一行
            Rectangle rect = new
                Rectangle(left, drawy, x0C - left, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "构件\n名称",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x0C, drawy, x0B - x0C, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "结构部位",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x0B, drawy, x0A - x0B, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "设计\n等级",
                ReportPrintFormat.Alignment.Center);

            rect = new
               Rectangle(x0A, drawy, x0 - x0A, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "输送\n方式",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x0, drawy, x1 - x0, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "    砼\n成型日期",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x1, drawy, x2 - x1, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "平均\n碳化\n(mm)",
                ReportPrintFormat.Alignment.Center);

            // The strength caption spans the three statistic columns over two rows, leaving the
            // third header row for their average, standard deviation and minimum sub-captions.
            rect = new
                Rectangle(x2, drawy, x5 - x2, rowH * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "混凝土抗压强\n度换算值(MPa)",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x2, drawy + rowH * 2, x3 - x2, rowH);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "平均值",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x3, drawy + rowH * 2, x4 - x3, rowH);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "标准差",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x4, drawy + rowH * 2, x5 - x4, rowH);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "最小值",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x5, drawy, x6 - x5, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "测\n区\n数",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x6, drawy, x7 - x6, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "取芯回\n弹修正\n系数",
                ReportPrintFormat.Alignment.Center);

            rect = new
                Rectangle(x7, drawy, right - x7, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "现龄期\n混凝土\n强度推\n定值\n(MPa)",
                ReportPrintFormat.Alignment.Center);
            drawy += rowH * 3;
          
            //构件信息表
            //外框
            g.DrawRectangle(pen, new Rectangle(drawx, drawy,
                right - drawx, areaCount * rowH));
            #endregion
            // sy marks the bottom of the full 28-row frame, so the remarks block sits at the same
            // height however few rows are filled.
            int sy = drawy + areaCount * rowH;
            //内部内容
            //查找构件的开始位置
            int batchBegin = 0, partBegin = 0, batchCount = report.BatchCount,
                    partPreCount = 0, partHalfCount = 0;
            CBatch batch = null;

            // Finds the batch that holds global part areaBegin; partBegin simplifies to areaBegin
            // - partPreCount. With batches of 10 and 20 parts and areaBegin 28, batch 0 fails (10
            // < 29), batch 1 matches (30 >= 29), and partBegin = 20 - (30 - 28) = 18. If no batch
            // matches, batchBegin and partBegin both stay 0.
            for (int i = 0; i < batchCount; i++)
            {
                batch = report.GetBatch(i);
                int partCount = batch.PartCount;

                if (partPreCount + partCount >= areaBegin + 1)
                {
                    batchBegin = i;
                    partBegin = partCount - (partPreCount + partCount - areaBegin);
                    break;
                }
                partPreCount += partCount;
            }

            //开始打印信息
            int rowCount = 0;
            // Only the first batch drawn on the page starts at partBegin; later batches start at
            // part 0.
            while (rowCount < areaCount)
            {
                if (batchBegin >= batchCount)
                    break;

                batch = report.GetBatch(batchBegin);
                int partCount = batch.PartCount;
            
                int tempCount = 0;
                if (rowCount == 0)
                    tempCount = partBegin;

                // The batch name goes on its middle row: 5 parts give 3 - 1 = 2, 4 parts give 1,
                // and 1 part gives 0. A batch split across pages shows its name only on the page
                // that holds that row.
                partHalfCount = (partCount + 1) / 2 - 1;
                for (; tempCount < partCount; tempCount++)
                {
                    if (rowCount == areaCount)
                        break;

                    // The if covers only the batch-name text; the braced block after it runs for
                    // every part.
                    if (tempCount == partHalfCount)
                        DrawText(g, new Rectangle(drawx, drawy, x0C - drawx, rowH),
                            font2, brush, batch.Name, ReportPrintFormat.Alignment.Multiline);
                    {
                        //打印内容：
                        CPartData part = batch.GetPart(tempCount);
                        rect = new Rectangle(x0C, drawy, x0B - x0C, rowH);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, part.PartName,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x0B, drawy, x0A - x0B, rowH);
                        g.DrawRectangle(pen, rect);
                        if (part.DesignClass == DesignClass.NullStrength)
                            DrawText(g, rect, font2, brush, "--",
                                ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rect, font2, brush, part.DesignClass.ToString(),
                                ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x0A, drawy, x0 - x0A, rowH);
                        g.DrawRectangle(pen, rect);
                        string irp = "";
                        if (part.IsPump == true)
                        {
                            irp = "泵送";
                        }
                        else
                        {
                            irp = "非泵送";
                        }
                        DrawText(g, rect, font2, brush, irp,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x0, drawy, x1 - x0, rowH);
                        g.DrawRectangle(pen, rect);
                        irp = "--";
                        // A null pour date prints "--"; otherwise month and day are written
                        // without leading zeros.
                        if (part.PourTime != null)
                        {
                            irp = part.PourTime.Value.ToString("yyyy年M月d日");
                        }
                        DrawText(g, rect, font2, brush, irp,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x1, drawy, x2 - x1, rowH);
                        g.DrawRectangle(pen, rect);
                        irp = "--";
                        // Any negative average prints "--"; zero and above print with one decimal.
                        if (part.CarbAve >= 0)
                        {
                            irp = part.CarbAve.ToString("N1");
                        }
                        DrawText(g, rect, font2, brush, irp,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x2, drawy, x3 - x2, rowH);
                        g.DrawRectangle(pen, rect);
                        // Result indices 1, 3 and 2 fill the average, standard deviation and
                        // minimum columns in that order, and index 0 fills the last column.
                        DrawText(g, rect, font2, brush, part.GetResultString(1),
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x3, drawy, x4 - x3, rowH);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, part.GetResultString(3),
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x4, drawy, x5 - x4, rowH);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, part.GetResultString(2),
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x5, drawy, x6 - x5, rowH);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, part.AreaCount.ToString(),
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x6, drawy, x7 - x6, rowH);
                        g.DrawRectangle(pen, rect);
                        // Only the part's first area is read. The cell shows "--" when that area's
                        // XinModifyVal equals NullModify or the project's mode is
                        // SpecModifyMode.None; otherwise it shows AreaStrengthHS with one decimal.
                        CAreaData area = part.GetArea(0);
                        if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == (int)SpecModifyMode.None)
                            irp = "--";
                        else
                            irp = area.AreaStrengthHS.ToString("N1");
                        DrawText(g, rect, font2, brush, irp,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x7, drawy, right - x7, rowH);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, part.GetResultString(0),
                            ReportPrintFormat.Alignment.Center);

                        areaBegin++;
                        rowCount++;
                        //移动到下行
                        drawy += rowH;
                        // The name column has no per-row borders, so this line under a batch's
                        // last part closes that batch's merged name cell.
                        if (tempCount >= partCount - 1)
                            g.DrawLine(pen, new Point(drawx, drawy),
                                new Point(x0C, drawy));

                    }
                }
                batchBegin++;
            }
            // The closing note is written on the row directly below the last printed part.
            if (rowCount < areaCount)
                DrawText(g, new Rectangle(x0C, drawy, x7 - x0C, rowH),
                    font2, brush, "以下没有检测内容", ReportPrintFormat.Alignment.Left);

            //备注
            drawy = sy;
            // Remarks take two rows starting at sy: a label in the name column, and
            // report.GetString(3) across the remaining width.
            g.DrawRectangle(pen, new Rectangle(drawx, drawy, x0C - drawx, rowH * 2));
            DrawText(g, new Rectangle(drawx, drawy, x0C - drawx, rowH * 2), font2,
                brush, "备注", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0C, drawy, right - x0C, rowH * 2));
            DrawText(g, new Rectangle(x0C, drawy, right - x0C, rowH * 2), font2, brush,
                report.GetString(3), ReportPrintFormat.Alignment.Center);
            drawy += rowH * 2;

            // Page numbers are 1-based, so offset 1 with allpage 3 prints page 2 of 3.
            DrawText(g, new Rectangle(right - 300, drawy, 300, rowH),
                font2, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, allpage),
                ReportPrintFormat.Alignment.Right);
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();
            strFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
            // After this increment, the next Print call draws the following 28 parts. HasMorePages
            // was decided from the value before the increment.
            PageInReportOffSet++;
        }
    }
}
