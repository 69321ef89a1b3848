/*
 * Lays out one portrait page of a concrete strength record table per call to Print: a title, a
 * double-height header and up to a fixed number of equal-height data rows. PrintTotalPages and
 * Print compute the page count with the same formula. Print treats PageInReportOffSet as the
 * zero-based page being drawn, advances it by one on each call, and sets HasMorePages until the
 * last page. Batches and parts form one combined row sequence whose order depends on
 * GetSetting(0), and each page draws the slice of that sequence that starts at an index derived
 * from the offset. PrintBatchData and PrintPartData each draw one row, using the column width
 * array that Print passes in.
 */
using System;
using DataModule;
using System.Drawing;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// 浙江中浩混凝土试块记录表 纵向打印
    /// </summary>
    [Serializable]
    public class ReportPrintV41 : ReportPrintFormat
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public ReportPrintV41()
        {
            Name = "纵向41—浙江中浩";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            // The first page and every later page both hold 30 rows, and there is no cover page.
            CountOfFirstPage = 30;
            CountOfOtherPage = 30;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// 在指定报告中计算打印页数
        /// 注意：如果此函数与打印页数的计算不一致，打印函数将无法获取正确的打印数据
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public override int PrintTotalPages(CReport report)
        {
            // Each batch and each part takes one table row, so the row count is their sum.
            int nRows = report.PartCount + report.BatchCount;
            int nTotalPage = 0;

            // With GetSetting(1), every page is sized by CountOfFirstPage. This choice must match
            // the branch in Print that picks each page's starting row, or pages would draw the
            // wrong rows.
            if (GetSetting(1))
            {
                // Ceiling division: for 65 rows at 30 per page, (65 - 1) / 30 + 1 = 3 pages.
                nTotalPage = (nRows - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Counts the pages after the first one: for 65 rows, (65 - 30 - 1) / 30 + 1 = 2,
                // and the check below adds the first page for 3 in all.
                nTotalPage = Math.Max(0, nRows - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // Adds the first page only when the rows overflow it. For 31 rows the line above
                // gives 1 and this makes 2; for exactly 30 rows it stays 1.
                if ((nRows - CountOfFirstPage) > 0)
                {
                    nTotalPage += 1;
                }
            }

            return nTotalPage;
        }

        /// <summary>
        /// 打印批的数据
        /// </summary>
        /// <param name="nIndex">序号</param>
        /// <param name="prj">工程资料</param>
        /// <param name="batch">批数据</param>
        /// <param name="g">打印上下文环境</param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        /// <param name="font"></param>
        /// <param name="x">区域定位 x</param>
        /// <param name="y">区域定位 y</param>
        /// <param name="width">区域的指定宽度</param>
        /// <param name="height">区域的指定高度</param>
        /// <param name="xL">表格的列宽度</param>
        private void PrintBatchData(int nIndex, CProject prj, CBatch batch, Graphics g, Brush br, Pen pen, Font font, int x, int y, int width, int height, int[] xL)
        {
            // Walks the column widths in order while xx tracks the left edge of the next cell, so
            // xL needs at least six entries.
            int nIndexOfL = 0;          //列的序列

            //打印各列数据
            int xx = x;
            Rectangle rc = new Rectangle(x, y, xL[nIndexOfL], height);  //编号
            g.DrawRectangle(pen, rc);
            // Row numbers are one-based: an index of 0 prints 1.
            DrawText(g, rc, font, br, String.Format("{0}", nIndex + 1), Alignment.Center);
            xx += xL[nIndexOfL++];
            
            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //构件部位
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, batch.Name, Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //设计等级
            g.DrawRectangle(pen, rc);
            // A batch with no design class shows a dash instead of the enum name.
            if (batch.BatchDesignClass == DesignClass.None) DrawText(g, rc, font, br, "--", Alignment.Center);
            else DrawText(g, rc, font, br, batch.BatchDesignClass.ToString(), Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //平均值
            g.DrawRectangle(pen, rc);
            // The index passed to GetResultString picks the statistic for each column: 1 mean, 3
            // standard deviation, 2 minimum, 0 estimated value.
            DrawText(g, rc, font, br, batch.GetResultString(1), Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //标准偏差
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, batch.GetResultString(3), Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //最小值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, batch.GetResultString(2), Alignment.Center);
            xx += xL[nIndexOfL++];

            // The last cell takes whatever width remains, so the row ends exactly at x + width.
            // With x 50, width 700 and six widths totalling 560, it starts at 610 and is 140 wide.
            rc = new Rectangle(xx, y, width - xx + x, height);          //推定值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, batch.GetResultString(0), Alignment.Center);
        }

        /// <summary>
        /// 打印数据
        /// </summary>
        /// <param name="nIndex">序号</param>
        /// <param name="prj">工程资料</param>
        /// <param name="part">构件数据</param>
        /// <param name="g">打印上下文环境</param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        /// <param name="font"></param>
        /// <param name="x">区域定位 x</param>
        /// <param name="y">区域定位 y</param>
        /// <param name="width">区域的指定宽度</param>
        /// <param name="height">区域的指定高度</param>
        /// <param name="xL">表格的列宽度</param>
        private void PrintPartData(int nIndex, CProject prj, CPartData part, Graphics g, Brush br, Pen pen, Font font, int x, int y, int width, int height, int[] xL)
        {
            // Same cell layout and GetResultString indices as PrintBatchData, so part rows and
            // batch rows line up under one header; only the data source differs.
            int nIndexOfL = 0;          //列的序列

            //打印各列数据
            int xx = x;
            Rectangle rc = new Rectangle(x, y, xL[nIndexOfL], height);  //编号
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, String.Format("{0}", nIndex + 1), Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //构件部位
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, part.PartName, Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //设计等级
            g.DrawRectangle(pen, rc);
            // A part with no design class shows a dash instead of the enum name.
            if (part.DesignClass == DesignClass.None) DrawText(g, rc, font, br, "--", Alignment.Center);
            else DrawText(g, rc, font, br, part.DesignClass.ToString(), Alignment.Center);
            xx += xL[nIndexOfL++];
            
            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //平均值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, part.GetResultString(1), Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //标准偏差
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, part.GetResultString(3), Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, xL[nIndexOfL], height);           //最小值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, part.GetResultString(2), Alignment.Center);
            xx += xL[nIndexOfL++];

            rc = new Rectangle(xx, y, width - xx + x, height);          //推定值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, part.GetResultString(0), Alignment.Center);
        }

        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="prj">工程资料</param>
        /// <param name="report">报告数据</param>
        /// <param name="e">打印事件参数</param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // width holds the absolute right margin edge. nWidth is the span from the left margin,
            // which the row methods take together with startX.
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            int width = e.MarginBounds.Right;
            int nTitleHeight = 30;
            // One data row is this tall, and the header is twice this height.
            int nHeaderHeight = 28;
            int nWidth = width - x;

            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font font = new Font("宋体", 11, FontStyle.Regular);
            Font fontTableTitle = new Font("宋体", 12, FontStyle.Bold);
            Brush br = new SolidBrush(Color.Black);
            Pen pen = new Pen(br);

            int startX = x;
            int startY = y;

            int nIndex = 0;
            int nCountOfPart = 0;
            int nRows = report.PartCount + report.BatchCount;

            int nTotalPage = 0;

            // Repeats the PrintTotalPages formula. Both must give the same count, because
            // HasMorePages below and the caller's page count rely on it.
            if (GetSetting(1))
            {
                nTotalPage = (nRows - 1) / CountOfFirstPage + 1;
            }
            else
            {
                nTotalPage = Math.Max(0, nRows - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((nRows - CountOfFirstPage) > 0)
                {
                    nTotalPage += 1;
                }
            }

            // More pages follow until the offset reaches the last page index. With 3 pages, the
            // calls at offsets 0 and 1 set HasMorePages and the call at offset 2 does not.
            if (PageInReportOffSet < (nTotalPage - 1))
            {
                e.HasMorePages = true;
            }

            //打印表头标题
            string sTitle = "表1    ";
            sTitle += report.ReportName + "混凝土强度记录表";
            DrawText(g, new Rectangle(startX, startY, nWidth, nTitleHeight), fontTitle, br, sTitle, Alignment.Center);

            // Picks this page's first row. Page 0, or any page when all pages use
            // CountOfFirstPage, starts at offset times that count. Later pages skip the first page
            // and then full later pages, so offset 2 starts at 30 + 1 * 30 = 60.
            if ((PageInReportOffSet == 0) || GetSetting(1))
            {
                nIndex = PageInReportOffSet * CountOfFirstPage;
                nCountOfPart = CountOfFirstPage;
            }
            else
            {
                nIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                nCountOfPart = CountOfOtherPage;
            }

            // Moves below the title band and leaves a 10-unit gap.
            startY += nTitleHeight + 10;

            // Widths of the first six columns, 560 in total; the seventh column fills the rest up
            // to the right margin. PrintBatchData and PrintPartData index this same array.
            int[] nColsWidth = new int[] { 60, 210, 80, 70, 70, 70 };   //表格的各列宽度

            int xx = startX;
            int nCllIndex = 0;
            Rectangle rc = new Rectangle(xx, startY, nColsWidth[nCllIndex], 2 * nHeaderHeight);           //编号
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, "编号", Alignment.Center);
            xx += nColsWidth[nCllIndex++];

            rc = new Rectangle(xx, startY, nColsWidth[nCllIndex], 2 * nHeaderHeight);                     //构件部位
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, "构件部位", Alignment.Center);
            xx += nColsWidth[nCllIndex++];

            rc = new Rectangle(xx, startY, nColsWidth[nCllIndex], 2 * nHeaderHeight);                     //设计等级
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, "混凝土强度\n设计等级", Alignment.Center);
            xx += nColsWidth[nCllIndex++];

            rc = new Rectangle(xx, startY, nColsWidth[nCllIndex], 2 * nHeaderHeight);                        //平均值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, "平均值\n(MPa)", Alignment.Center);
            xx += nColsWidth[nCllIndex++];

            rc = new Rectangle(xx, startY, nColsWidth[nCllIndex], 2 * nHeaderHeight);                        //标准偏差
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, "标准差\n(MPa)", Alignment.Center);
            xx += nColsWidth[nCllIndex++];

            rc = new Rectangle(xx, startY, nColsWidth[nCllIndex], 2 * nHeaderHeight);                        //最小值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, "最小值\n(MPa)", Alignment.Center);
            xx += nColsWidth[nCllIndex++];

            // Uses the absolute right edge, which gives the same remainder width that the row
            // methods compute for their last cell.
            rc = new Rectangle(xx, startY, width - xx, 2 * nHeaderHeight);                                   //推定值
            g.DrawRectangle(pen, rc);
            DrawText(g, rc, font, br, "推定值\n(MPa)", Alignment.Center);

            // Data rows start directly below the double-height header.
            startY += 2 * nHeaderHeight;

            // With the post-increment test, the loops below run at most nCountOfPart times on this
            // page.
            int nPrinted = 0;
            // GetSetting(0) lists all batches before any part; otherwise parts come first. nIndex
            // runs through the combined sequence in both cases.
            if (GetSetting(0))
            {
                while (nPrinted++ < nCountOfPart)
                {
                    if (nIndex < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(nIndex);
                        PrintBatchData(nIndex, prj, batch, g, br, pen, font, startX, startY, nWidth, nHeaderHeight, nColsWidth);
                    }
                    else
                    {
                        // Converts the combined index into a part index. Because this index is
                        // passed for numbering, parts are numbered from 1 again after the batches.
                        // Once it passes the last part, the table ends early on this page.
                        int nIndexOfBatch = nIndex - report.BatchCount;
                        if (nIndexOfBatch >= report.PartCount)
                        {
                            break;
                        }
                        CPartData part = report.GetPart(nIndexOfBatch);
                        PrintPartData(nIndexOfBatch, prj, part, g, br, pen, font, startX, startY, nWidth, nHeaderHeight, nColsWidth);
                    }
                    // Each row is one nHeaderHeight below the previous one.
                    startY += nHeaderHeight;
                    ++nIndex;
                }
            }
            else
            {
                while (nPrinted++ < nCountOfPart)
                {
                    if (nIndex < report.PartCount)
                    {
                        CPartData part = report.GetPart(nIndex);
                        PrintPartData(nIndex, prj, part, g, br, pen, font, startX, startY, nWidth, nHeaderHeight, nColsWidth);
                    }
                    else
                    {
                        // Mirror of the other branch: batch numbering restarts at 1 after the
                        // parts, and the loop stops once the batches run out.
                        int nIndexOfBatch = nIndex - report.PartCount;
                        if (nIndexOfBatch >= report.BatchCount)
                        {
                            break;
                        }
                        CBatch batch = report.GetBatch(nIndexOfBatch);
                        PrintBatchData(nIndexOfBatch, prj, batch, g, br, pen, font, startX, startY, nWidth, nHeaderHeight, nColsWidth);
                    }
                    startY += nHeaderHeight;
                    ++nIndex;
                }
            }

            // Advances the page index so the next PrintPage call draws the following slice and its
            // HasMorePages check sees the new page.
            ++PageInReportOffSet;

            // The fonts, the pen and the brush are created on every call, so they are released at
            // the end of each page.
            fontTitle.Dispose();
            font.Dispose();
            fontTableTitle.Dispose();
            pen.Dispose();
            br.Dispose();
        }
    }
}
