/*
 * Draws portrait appendix pages for a concrete rebound-test report, one page per Print call, with
 * each part of each batch filling one row of a fixed 28-row table. In both PrintTotalPages and
 * Print, total pages equal the summed part counts of all batches divided by 28 and rounded up.
 * Print uses PageInReportOffSet to pick which 28 parts to draw, sets HasMorePages while pages
 * remain, and then increments the offset, so pages must be requested in order starting from offset
 * 0. The table reaches 30 units past each side margin and ends in a reference-value column whose
 * row cells are drawn empty, followed by remarks and a page counter.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;

using DataModule;

namespace PrintModule
{
    [Serializable]
    public class ReportPrintV34: ReportPrintFormat
    {
        public ReportPrintV34()
        {
            Name = "纵向34—示例单位附件2";
            Note = "打印方向：纵向打印\r\n" +
                    "无报告封面\r\n" +
                    "只打印成员批量\r\n";
            IsTransversePrint = false;
            // Both sizes must match: PrintTotalPages divides by CountOfFirstPage, while Print
            // draws CountOfOtherPage rows on every page, the first page included.
            CountOfFirstPage = 28;
            CountOfOtherPage = 28;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土结构实体检测报告附件1(混凝土实体回弹法检测)";
        }

        /// <summary>
        /// Rounds up with integer division: 28 parts give 27/28 + 1 = 1 page, 29 parts give 2, and
        /// an empty report gives 1 because -1/28 truncates to 0. The local variable shadows the
        /// TotalPageCount property, so the property is left unchanged.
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
        /// PageInReportOffSet must be 0 when a print run begins, since this method only increments
        /// it.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // The table edges extend 30 past the left and right margin bounds, making every row 60
            // wider than the printable area.
            int left = e.MarginBounds.Left-30;
            int top = e.MarginBounds.Top ;
            int right = e.MarginBounds.Right+30;
            int rowH = 28;
            int roww = right - left ;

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
            // With 57 parts, allpage is 56/28 + 1 = 3. The calls at offsets 0 and 1 set
            // HasMorePages, and the call at offset 2 ends the run.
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
            // First global part index on this page: offset 0 gives 28 - 28 = 0, offset 1 gives 28,
            // offset 2 gives 56.
            int areaBegin = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
            int areaCount = CountOfOtherPage;

            //大表标题
            int x8 = right - 50;
            // Eleven fixed-width columns run leftward from the right edge (50, 50, 50, 30, 50, 50,
            // 50, 40, 90, 40, 40). The name column is 40 wide at the left, and the structural-part
            // column between x0C and x0B absorbs the remaining width.
            int x7 = x8 - 50;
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

            // This caption covers the three statistic columns for two rows, so the third header
            // row can hold their average, standard deviation and minimum sub-captions.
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
                Rectangle(x7, drawy, x8 - x7, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "现龄期\n混凝土\n强度推\n定值\n(MPa)",
                ReportPrintFormat.Alignment.Center);

            // The reference-value header sits in the last column; each part row later outlines
            // this cell and writes nothing into it.
            rect = new
                Rectangle(x8, drawy, right - x8, rowH * 3);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font2, brush, "现龄期\n混凝土\n强度参\n考值\n(MPa)",
                ReportPrintFormat.Alignment.Center);
            drawy += rowH * 3;

            
            //构件信息表
            //外框
            g.DrawRectangle(pen, new Rectangle(drawx, drawy,
                right - drawx, areaCount * rowH));
            #endregion
            // sy is the bottom of the full frame, so the remarks block always starts there, even
            // on a partly filled last page.
            int sy = drawy + areaCount * rowH;
            //内部内容
            //查找构件的开始位置
            int batchBegin = 0, partBegin = 0, batchCount = report.BatchCount,
                    partPreCount = 0, partHalfCount = 0;
            CBatch batch = null;
            
            for (int i = 0; i < batchCount; i++)
            {
                batch = report.GetBatch(i);
                int partCount = batch.PartCount;
                
                // Stops at the first batch whose running total passes areaBegin; partBegin equals
                // areaBegin - partPreCount. With batches of 15 and 30 parts and areaBegin 28, the
                // first batch fails (15 < 29), the second matches (45 >= 29), and partBegin = 30 -
                // (45 - 28) = 13. With no match, batchBegin and partBegin remain 0.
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
            // The loop ends when 28 rows are drawn or batches run out. Only the first batch on the
            // page starts mid-batch at partBegin.
            while (rowCount < areaCount)
            {
                if (batchBegin >= batchCount)
                    break;

                batch = report.GetBatch(batchBegin);
                int partCount = batch.PartCount;

                int tempCount = 0;
                if (rowCount == 0)
                    tempCount = partBegin;

                // The middle row of the batch gets its name: 7 parts give 4 - 1 = 3, 6 parts give
                // 2, and 1 part gives 0. If the batch spans two pages, the name appears only where
                // that row lands.
                partHalfCount = (partCount + 1) / 2 - 1;
                for (; tempCount < partCount; tempCount++)
                {
                    if (rowCount == areaCount)
                        break;

                    // The batch-name text alone depends on this test; every part runs the braced
                    // block that follows.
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
                        if (part.PourTime != null)
                        {
                            // Month and day are printed without leading zeros; a null pour date
                            // leaves "--".
                            irp = part.PourTime.Value.ToString("yyyy年M月d日");
                        }
                        DrawText(g, rect, font2, brush, irp,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x1, drawy, x2 - x1, rowH);
                        g.DrawRectangle(pen, rect);
                        irp = "--";
                        // Negative averages print "--"; zero and above print with one decimal.
                        if (part.CarbAve >= 0)
                        {
                            irp = part.CarbAve.ToString("N1");
                        }
                        DrawText(g, rect, font2, brush, irp,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x2, drawy, x3 - x2, rowH);
                        g.DrawRectangle(pen, rect);
                        // Indices 1, 3 and 2 fill the average, standard deviation and minimum
                        // cells in that order; index 0 fills the estimated-strength cell.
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
                        // Reads only area 0 of the part. The cell shows "--" if its XinModifyVal
                        // equals NullModify or the project's mode is SpecModifyMode.None;
                        // otherwise it shows AreaStrengthHS with one decimal.
                        CAreaData area = part.GetArea(0);
                        if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == (int)SpecModifyMode.None)
                            irp = "--";
                        else
                            irp = area.AreaStrengthHS.ToString("N1");
                        DrawText(g, rect, font2, brush, irp,
                            ReportPrintFormat.Alignment.Center);

                        rect = new Rectangle(x7, drawy, x8 - x7, rowH);
                        g.DrawRectangle(pen, rect);
                        DrawText(g, rect, font2, brush, part.GetResultString(0),
                            ReportPrintFormat.Alignment.Center);

                        // The reference-value cell is outlined but left without text.
                        rect = new Rectangle(x8, drawy, right - x8, rowH);
                        g.DrawRectangle(pen, rect);

                        areaBegin++;
                        rowCount++;
                        //移动到下行
                        drawy += rowH;
                        // After the batch's last part, a line under the borderless name column
                        // closes its merged name cell.
                        if (tempCount >= partCount - 1)
                            g.DrawLine(pen, new Point(drawx, drawy),
                                new Point(x0C, drawy));   

                    }
                }
                batchBegin++;
            }
            // Written on the row just below the last printed part, spanning x0C to x7.
            if (rowCount < areaCount)
                DrawText(g, new Rectangle(x0C, drawy, x7 - x0C, rowH),
                    font2, brush, "以下没有检测内容", ReportPrintFormat.Alignment.Left);

            //备注
            drawy = sy;
            // Two remark rows begin at sy: a label in the name column, then report.GetString(3)
            // across the rest of the width.
            g.DrawRectangle(pen, new Rectangle(drawx, drawy, x0C - drawx, rowH * 2));
            DrawText(g, new Rectangle(drawx, drawy, x0C - drawx, rowH * 2), font2,
                brush, "备注", ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0C, drawy, right - x0C, rowH * 2));
            DrawText(g, new Rectangle(x0C, drawy, right - x0C, rowH * 2), font2, brush,
                report.GetString(3), ReportPrintFormat.Alignment.Center);
            drawy += rowH * 2;

            // Shows the 1-based page number from PageInReportOffSet with allpage as the total,
            // such as page 3 of 3 at offset 2.
            DrawText(g, new Rectangle(right - 300, drawy, 300, rowH),
                font2, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, allpage),
                ReportPrintFormat.Alignment.Right);
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();
            pen.Dispose();
            brush.Dispose();
            strFormat.Dispose();
            // After this increment, the next Print call starts 28 parts later. HasMorePages was
            // set from the offset before the increment.
            PageInReportOffSet++;
        }
    }
}
