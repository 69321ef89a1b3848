/*
 * Draws one report page per call from project, report, part and batch data, using GDI+ calls on
 * the page's Graphics. PageInReportOffSet holds the index of the page being drawn. Print reads it
 * to decide whether to draw the project table and which row to start from, then increments it. It
 * must therefore be zero before the first page, and Print must run once per page in order.
 * PrintTotalPages turns the combined part and batch count into a page count, and Print uses that
 * count to set HasMorePages. Base-class settings decide whether every page repeats the project
 * table, whether batches come before parts, and whether signers appear as text or images.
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
    /// 打印格式：多批
    /// </summary>
    [Serializable]
    class ReportPrintV39 : ReportPrintFormat
    {
        /// <summary>
        /// 打印格式：多批
        /// </summary>
        public ReportPrintV39()
        {
            this.Name = "纵向39—云南泸西";
            this.Note = "打印方向：纵向打印\r\n无报告封面\r\n";

            // False marks this format for portrait printing; the drawing code below lays out the
            // page to suit that orientation.
            this.IsTransversePrint = false;
            // These row counts drive both PrintTotalPages and the row ranges in Print. The first
            // page holds 21 rows because the nine-row project table takes space there. Later pages
            // hold 30.
            this.CountOfFirstPage = 21;
            this.CountOfOtherPage = 30;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            // Starting at 0 makes the first Print call draw the first page. Print increments the
            // value after each page.
            this.PageInReportOffSet = 0;
            this.TotalPageCount = 1;
            this.ReportTitle = "回弹法检测混凝土抗压强度报告";
        }


        /// <summary>
        /// 计算报告的总页数
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public override int PrintTotalPages(CReport report)
        {
            // Parts and batches share one row sequence with one table row each, so the page count
            // depends only on their sum.
            int num = report.PartCount + report.BatchCount;
            int totalPages = 0;
            // With setting 1 on, every page repeats the project table and so holds only
            // CountOfFirstPage rows. For example, 45 rows give 44/21+1 = 3 pages. With no rows,
            // -1/21 truncates to 0 in C#, so one page still prints.
            if (GetSetting(1))
            {
                totalPages = (num - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                // For more than 21 rows this counts the pages after the first. For example, 52
                // rows give (52-22)/30+1 = 2. For 21 rows or fewer the negative quotient truncates
                // to 0, so the result is the single first page.
                totalPages = (num - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                // The first page is added only when rows spill past it. So 52 rows end at 3 pages
                // (21, 30 and 1 rows), while 21 rows stay at 1.
                if (num - this.CountOfFirstPage > 0) totalPages++;
            }
            return totalPages;
        }


        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="report"></param>
        /// <param name="e"></param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            
            // The drawing area is the margin rectangle widened by 20 units on each side. Every
            // column edge below is derived from nPaperLeft and nPaperRight.
            int nPaperLeft = e.MarginBounds.Left - 20;
            int nPaperTop = e.MarginBounds.Top;
            int nPaperRight = e.MarginBounds.Right + 20;

            // nLineHeight spaces the unit-name and title lines. nRowHeight is the height of every
            // table row and also sets the footer offset.
            int nLineHeight = 33;
            int nRowHeight = 25;

            int nLeft = nPaperLeft;
            int nTop = nPaperTop;
            int nWidth = nPaperRight - nPaperLeft;

            Graphics g = e.Graphics;
            Font titleFont = new Font("宋体", 18, FontStyle.Bold);
            Font fontBold = new Font("宋体", 12);
            Font font = new Font("宋体", 16, FontStyle.Regular);

            Brush bsBlack = new SolidBrush(Color.Black);
            Pen penBlack = new Pen(bsBlack);
            Pen penBlackBold = new Pen(bsBlack, 1.5f);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int xPos = nLeft;
            int yPos = nTop;
            int i, k, nRow, nRowEnd;

            // The total is recomputed on each page call from the current part and batch counts.
            int nTotalPages = this.PrintTotalPages(report);

            // PageInReportOffSet is the zero-based index of the page being drawn. More pages are
            // requested until the last index: with 3 pages, the calls for pages 0 and 1 set
            // HasMorePages and the call for page 2 leaves it unset.
            if (PageInReportOffSet < nTotalPages - 1)
                e.HasMorePages = true;

            System.DateTime dt;
            string strText = string.Empty;


            // 检测单位
            g.DrawString(BaseUnitTable.Field_Name, font, bsBlack, new Rectangle(xPos, yPos, nWidth, nLineHeight), sf);
            yPos += nLineHeight;

            // 报告标题
            DrawText(g, new Rectangle(xPos, yPos, nWidth, nLineHeight),
                titleFont, bsBlack, this.ReportTitle, ReportPrintFormat.Alignment.Center);
            yPos += nLineHeight;

            // The project table appears on the first page, or on every page when setting 1 is on.
            // This matches the rows-per-page that PrintTotalPages assumes. Either branch ends by
            // choosing the first row and the row limit for this page.
            if (this.PageInReportOffSet == 0 || this.GetSetting(1))
            {
                // 基础信息表
                int nCol0 = xPos + 80;
                int nCol1 = nCol0 + 253;
                int nCol2 = nCol1 + 80;
                // The one-row boxes on rows 0, 2, 4, 6 and 8 give the horizontal lines of all nine
                // rows. The three nine-row column boxes below give the vertical lines, so no cell
                // is drawn individually. The column between nCol1 and nCol2 gets no box of its
                // own; its edges come from its neighbours' boxes.
                for (i = 0; i < 5; i++)
                {
                    g.DrawRectangle(penBlack, new Rectangle(xPos, yPos + 2 * i * nRowHeight,
                        nPaperRight - xPos, nRowHeight));
                }
                g.DrawRectangle(penBlack, new Rectangle(xPos, yPos,
                    nCol0 - xPos, 9 * nRowHeight));
                g.DrawRectangle(penBlack, new Rectangle(nCol0, yPos,
                    nCol1 - nCol0, 9 * nRowHeight));
                g.DrawRectangle(penBlack, new Rectangle(nCol2, yPos,
                    nPaperRight - nCol2, 9 * nRowHeight));
                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "工程名称", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, prj.PrjName, ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "工程地址", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, prj.GetBasicString(0), ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "设计单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, prj.GetBasicString(3), ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "施工单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, prj.GetBasicString(7), ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "建设单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, prj.GetBasicString(4), ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "监理单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, prj.GetBasicString(9), ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "检测单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "检测资质", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, BaseUnitTable.Field_TJSN, ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "委托单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, prj.GetBasicString(1), ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "委托日期", ReportPrintFormat.Alignment.Center);
                dt = DateTime.Now;

                // Without a consignment date, dashes are printed. Otherwise the date is written as
                // year, month and day with Chinese unit characters and no leading zeros, e.g.
                // 2015年3月7日.
                if (!prj.ConsignDate.HasValue)
                {
                    strText = "----";
                }
                else
                {
                    dt = prj.ConsignDate.Value;
                    strText = dt.ToString("yyyy年M月d日");
                }

                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, strText, ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "计算日期", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, report.GetString(36), ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "报告编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, report.ReportName, ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "检测依据", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, prj.GetSpecName(3), ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "修正量", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, report.GetString(34), ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "修正方式", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, report.GetString(33), ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "委托编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, prj.GetBasicString(2), ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                DrawText(g, new Rectangle(xPos, yPos, nCol0 - xPos, nRowHeight), fontBold, bsBlack, "检验编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol0, yPos, nCol1 - nCol0, nRowHeight), fontBold, bsBlack, report.GetString(35), ReportPrintFormat.Alignment.Center);
                // The last row's right-hand label and value cells are drawn with empty text.
                DrawText(g, new Rectangle(nCol1, yPos, nCol2 - nCol1, nRowHeight), fontBold, bsBlack, "", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(nCol2, yPos, nPaperRight - nCol2, nRowHeight), fontBold, bsBlack, "", ReportPrintFormat.Alignment.Center);
                yPos += nRowHeight;

                // In repeat-header mode every page holds CountOfFirstPage rows, so page p starts
                // at row p*21. On the first page this is 0 in either mode.
                nRow = this.PageInReportOffSet * this.CountOfFirstPage;
                nRowEnd = this.CountOfFirstPage;
            }
            else
            {
                // Later pages start after the 21 first-page rows plus 30 for each earlier later
                // page. For example, page index 2 starts at 21+30 = 51, matching PrintTotalPages.
                nRow = this.CountOfFirstPage + (this.PageInReportOffSet - 1) * this.CountOfOtherPage;
                nRowEnd = this.CountOfOtherPage;
            }


            // 计算置信度、推定区间表
            int nCol3 = nPaperRight - 80;
            int nCol2a = nCol3 - 85;
            int nCol2b = nCol2a - 85;
            int nCol1b = nCol2b - 80;
            int nCol1a = nCol1b - 85;
            Rectangle rct;

            // 标题
            rct = new Rectangle(xPos, yPos, nCol1a - xPos, 2 * nRowHeight);
            g.DrawRectangle(penBlack, rct);
            DrawText(g, rct, fontBold, bsBlack, "构件名称", ReportPrintFormat.Alignment.Center);
            rct = new Rectangle(nCol1a, yPos, nCol1b - nCol1a, 2 * nRowHeight);
            g.DrawRectangle(penBlack, rct);
            DrawText(g, rct, fontBold, bsBlack, "换算强度平\n均值(MPa)", ReportPrintFormat.Alignment.Center);
            rct = new Rectangle(nCol1b, yPos, nCol2b - nCol1b, 2 * nRowHeight);
            g.DrawRectangle(penBlack, rct);
            DrawText(g, rct, fontBold, bsBlack, "换算强度\n标准差", ReportPrintFormat.Alignment.Center);
            rct = new Rectangle(nCol2b, yPos, nCol2a - nCol2b, 2 * nRowHeight);
            g.DrawRectangle(penBlack, rct);
            DrawText(g, rct, fontBold, bsBlack, "换算强度最\n小值(MPa)", ReportPrintFormat.Alignment.Center);
            rct = new Rectangle(nCol2a, yPos, nCol3 - nCol2a, 2 * nRowHeight);
            g.DrawRectangle(penBlack, rct);
            DrawText(g, rct, fontBold, bsBlack, "换算强度最\n大值(MPa)", ReportPrintFormat.Alignment.Center);
            rct = new Rectangle(nCol3, yPos, nPaperRight - nCol3, 2 * nRowHeight);
            g.DrawRectangle(penBlack, rct);
            DrawText(g, rct, fontBold, bsBlack, "推定强度\n值(Mpa)", ReportPrintFormat.Alignment.Center);
            yPos += 2 * nRowHeight;

            i = 0;
            // nOkPos is where the data rows would end on a full page. The footer is positioned
            // from it, so it stays at the same height even when the last page has fewer rows.
            int nOkPos = yPos + nRowEnd * nRowHeight;

            // Rows are indexed as one sequence over both lists. With setting 0, batches come first
            // and parts follow; otherwise parts come first.
            if (this.GetSetting(0))
            {
                // i counts the rows drawn on this page up to nRowEnd. nRow is the position in the
                // combined sequence and advances with every row.
                while (i++ < nRowEnd)
                {
                    if (nRow < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(nRow);
                        rct = new Rectangle(xPos, yPos, nCol1a - xPos, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        // Multiline alignment lets a long name wrap inside its one-row cell.
                        DrawText(g, rct, fontBold, bsBlack, batch.Name, ReportPrintFormat.Alignment.Multiline);
                        rct = new Rectangle(nCol1a, yPos, nCol1b - nCol1a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        // The five result cells take GetResultString indices 1, 3 and 2, the
                        // strongest area's converted strength and index 0, in column order from
                        // left to right.
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol1b, yPos, nCol2b - nCol1b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2b, yPos, nCol2a - nCol2b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2a, yPos, nCol3 - nCol2a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, GetMaxStrengthString(batch), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol3, yPos, nPaperRight - nCol3, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        yPos += nRowHeight;
                    }
                    else
                    {
                        // Past the batches, the index shifts into the part list; with 3 batches,
                        // nRow 4 gives part 1. When parts also run out the loop ends, and the rest
                        // of the page stays blank.
                        k = nRow - report.BatchCount;
                        if (k >= report.PartCount) break;
                        CPartData part = report.GetPart(k);
                        rct = new Rectangle(xPos, yPos, nCol1a - xPos, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.PartName, ReportPrintFormat.Alignment.Multiline);
                        rct = new Rectangle(nCol1a, yPos, nCol1b - nCol1a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol1b, yPos, nCol2b - nCol1b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2b, yPos, nCol2a - nCol2b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2a, yPos, nCol3 - nCol2a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, GetMaxStrengthString(part), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol3, yPos, nPaperRight - nCol3, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        yPos += nRowHeight;
                    }

                    nRow++;
                }
            }
            else
            {
                while (i++ < nRowEnd)
                {
                    // Parts-first order: part rows use nRow directly, and batches follow once all
                    // parts are listed.
                    if (nRow < report.PartCount)
                    {
                        // 单构件
                        CPartData part = report.GetPart(nRow);

                        rct = new Rectangle(xPos, yPos, nCol1a - xPos, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.PartName, ReportPrintFormat.Alignment.Multiline);
                        rct = new Rectangle(nCol1a, yPos, nCol1b - nCol1a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol1b, yPos, nCol2b - nCol1b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2b, yPos, nCol2a - nCol2b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2a, yPos, nCol3 - nCol2a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, GetMaxStrengthString(part), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol3, yPos, nPaperRight - nCol3, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        yPos += nRowHeight;
                    }
                    else
                    {
                        // The index shifts into the batch list; with 5 parts, nRow 7 gives batch
                        // 2. The loop stops once both lists are exhausted.
                        k = nRow - report.PartCount;
                        if (k >= report.BatchCount) break;
                        // 批
                        CBatch batch = report.GetBatch(k);

                        rct = new Rectangle(xPos, yPos, nCol1a - xPos, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.Name, ReportPrintFormat.Alignment.Multiline);
                        rct = new Rectangle(nCol1a, yPos, nCol1b - nCol1a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol1b, yPos, nCol2b - nCol1b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2b, yPos, nCol2a - nCol2b, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol2a, yPos, nCol3 - nCol2a, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, GetMaxStrengthString(batch), ReportPrintFormat.Alignment.Center);
                        rct = new Rectangle(nCol3, yPos, nPaperRight - nCol3, nRowHeight);
                        g.DrawRectangle(penBlack, rct);
                        DrawText(g, rct, fontBold, bsBlack, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        yPos += nRowHeight;
                    }

                    nRow++;
                }
            }

            
            // The footer always sits two rows below the full-page table bottom, however many rows
            // were actually drawn.
            yPos = nOkPos;
            yPos += 2 * nRowHeight;
            DrawText(g, new Rectangle(xPos, yPos, 150, nRowHeight), fontBold, bsBlack, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xPos + 120, yPos, 150, nRowHeight), fontBold, bsBlack, "审核：", ReportPrintFormat.Alignment.Left);
            // The page number is shown 1-based between dots, so page index 0 prints ".1.".
            strText = string.Format(".{0}.", this.PageInReportOffSet+1);
            DrawText(g, new Rectangle(xPos + 260, yPos, 100, nRowHeight), fontBold, bsBlack, strText, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(xPos + 260 + 70, yPos, 150, nRowHeight), fontBold, bsBlack, "计算：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(nPaperRight - 200, yPos, 150, nRowHeight), fontBold, bsBlack, "日期：" + report.GetString(13), ReportPrintFormat.Alignment.Left);
            // Signer text or images sit 40 units right of the labels at xPos, xPos+120 and
            // xPos+330. People 3, 2 and 5 fill those three places in that order.
            int xPostest0 = xPos + 40;
            int xPostest1 = xPos + 120 + 40;
            int xPostest2 = xPos + 330 + 40;
            // Setting 3 prints the signers as text and takes precedence. Otherwise setting 4
            // prints images from their stored paths. With neither setting, only the labels appear.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(xPostest0, yPos, 100, nRowHeight), fontBold, bsBlack, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(xPostest1, yPos, 100, nRowHeight), fontBold, bsBlack, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(xPostest2, yPos, 100, nRowHeight), fontBold, bsBlack, report.GetTestPerson(5), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, xPostest0, yPos, report.GetPersonPath(3));
                PrintImage(g, xPostest1, yPos, report.GetPersonPath(2));
                PrintImage(g, xPostest2, yPos, report.GetPersonPath(5));
            }


            // Advancing the counter here makes the next Print call draw the next page.
            // HasMorePages and the row ranges above rely on it being the zero-based index of the
            // current page.
            this.PageInReportOffSet++;

            // The fonts, string format, pens and brush are created on each call and released before
            // the page ends.
            titleFont.Dispose();
            fontBold.Dispose();
            font.Dispose();
            sf.Dispose();
            penBlack.Dispose();
            penBlackBold.Dispose();
            bsBlack.Dispose();
        }

        /// <summary>
        /// Text of the maximum column: the converted strength (AreaStrengthHS) of the strongest
        /// area of the parts, as the area prints it, or "--" without areas or computed strengths.
        /// </summary>
        static string GetMaxStrengthString(params CPartData[] parts)
        {
            CAreaData max = null;
            foreach (CPartData part in parts)
                for (int j = 0; j < part.AreaCount; j++)
                    if (max == null || part.GetArea(j).AreaStrengthHS > max.AreaStrengthHS)
                        max = part.GetArea(j);
            if (max == null || max.AreaStrengthHS < 0.001)
                return "--";
            return max.GetAreaStrengthHS();
        }

        /// <summary>
        /// The maximum column of a batch row: the strongest area of all its parts.
        /// </summary>
        static string GetMaxStrengthString(CBatch batch)
        {
            CPartData[] parts = new CPartData[batch.PartCount];
            for (int j = 0; j < parts.Length; j++)
                parts[j] = batch.GetPart(j);
            return GetMaxStrengthString(parts);
        }
    }
}
