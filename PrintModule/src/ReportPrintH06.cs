/*
 * Draws a landscape concrete strength report one page per call, with fifteen batch rows a page and
 * no cover page. The constructor fixes the page capacities, PrintTotalPages turns the batch count
 * into a page count, and Print repeats that count to set HasMorePages, then draws the header
 * lines, a fixed-width batch table and a two-row notes area. Print reads the shared page index
 * PageInReportOffSet to pick its slice of batches and advances it by one at the end. Pages must
 * therefore be drawn in order, with the index at zero for the first page.
 */
using System;
using System.Drawing;
using DataModule;

namespace PrintModule
{
    [Serializable()]
    class ReportPrintH06 : ReportPrintFormat
    {
        /// <summary>
        /// Both page capacities are 15, and they drive both the page count and which batches each
        /// page draws; CountOfCover of zero matches the note that there is no cover.
        /// </summary>
        public ReportPrintH06()
        {
            Name = "横向06—示例单位";
            Note = "打印方向：横向打印\r\n" +
                   "报告封面:无\r\n" +
                   "本报告只打印批量\r\n";

            this.IsTransversePrint = true;
            this.CountOfFirstPage = 15;
            this.CountOfOtherPage = 15;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            TotalPageCount = 1;

            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        public override int PrintTotalPages(CReport report)
        {
            int cntBatch = report.BatchCount;
            int total = 0;
            // With equal first-page and later-page capacities, both branches give the same count.
            if (GetSetting(1))
            {
                // Integer division truncates toward zero, so 0 batches gives (-1)/15 = 0, then 1
                // page; 31 batches gives 30/15 + 1 = 3 pages.
                total = (cntBatch - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // For 31 batches this gives 15/15 + 1 = 2, and the next line adds one because 16
                // remain after the first page, for 3; for 10 batches the negative difference is
                // taken as 0, giving 0/15 + 1 = 1 with nothing added.
                total = Math.Max(0, cntBatch - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (cntBatch - CountOfFirstPage > 0) total++;
            }
            return total;
        }

        public override void Print(CProject prj, CReport report, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int X = e.MarginBounds.Left;
            int Y = e.MarginBounds.Top;
            int Right = e.MarginBounds.Right;
            // rowheight spaces the two title lines; mh2 is the height of every info line and table
            // row.
            int rowheight = 30;
            int mh2 = 25;
            int tableWidth = Right - X;

            Graphics g = e.Graphics;
            Font useFont = new Font("宋体", 16, FontStyle.Bold);
            Font MyFont = new Font("宋体", 10);
            Font useFont2 = new Font("宋体", 11, FontStyle.Bold);
            Font useFont3 = new Font("宋体", 12, FontStyle.Bold);
            Brush TextBrush = new SolidBrush(Color.Black);
            Pen TextPen = new Pen(TextBrush);
            ////////////////
            StringFormat format = new StringFormat();
            // Header strings are centred both ways in their rectangles; LineLimit shows only lines
            // that fit whole.
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            ////////////////
            int mx = X;
            int my = Y;

            // Same page count as PrintTotalPages, needed here to tell the print job whether
            // another page follows.
            int cntBatch = report.BatchCount;
            int total = 0;
            if (GetSetting(1))
            {
                total = (cntBatch - 1) / CountOfFirstPage + 1;
            }
            else
            {
                total = Math.Max(0, cntBatch - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (cntBatch - CountOfFirstPage > 0) total++;
            }

            // The index is zero-based: with 3 pages, indices 0 and 1 request another page and
            // index 2 ends the job.
            if (PageInReportOffSet < total - 1) e.HasMorePages = true;
            ////////////////////////


            g.DrawString(BaseUnitTable.Field_Name
                , useFont3, TextBrush, new Rectangle(mx, my, tableWidth, rowheight), format);
            //建设单位　公司名称

            my += rowheight;//换行
            g.DrawString(ReportTitle
                , useFont, TextBrush, new Rectangle(mx, my, tableWidth, rowheight), format); //报告名称

            // Advancing two rows leaves a blank row under the title.
            my += rowheight * 2;//换行
            // Info lines come in pairs: a 400-wide box at the left margin and a 400-wide box
            // ending at the right margin.
            DrawText(g, new Rectangle(mx, my, 400, mh2), MyFont, TextBrush, //委托单位　单位名称
                string.Format("委托单位:{0}", prj.GetBasicString(1)), Alignment.Left);
            DrawText(g, new Rectangle(Right - 400, my, 400, mh2), MyFont, TextBrush,
                string.Format("序  号：{0}", prj.GetBasicString(2)), Alignment.Left);

            my += mh2;//换行
            DrawText(g, new Rectangle(mx, my, 400, mh2), MyFont, TextBrush,//工程名称
                string.Format("工程名称:{0}", prj.PrjName), Alignment.Left);
            DrawText(g, new Rectangle(Right - 400, my, 400, mh2), MyFont, TextBrush,//报告编号
                "报告编号：" + report.ReportName, Alignment.Left);

            my += mh2;//换行
            DrawText(g, new Rectangle(mx, my, 400, mh2), MyFont, TextBrush, "见证人：" + prj.GetBasicString(6), Alignment.Left);
            // A missing report date prints as "--"; otherwise year, month and day are shown
            // without leading zeros.
            string reportDate = "--";
            if (report.ReportDate != null)
            {
                reportDate = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(Right - 400, my, 400, mh2), MyFont, TextBrush,
                "报告日期：" + reportDate, Alignment.Left);//报告日期

            //////////////////////////////////下面是检测批量的部分//////////////////////////////////
            my += mh2;//换行

            int startBatch = 0, cntBatchToProcess = 0;
            // Index 0 gives 15 + (-1)*15 = 0, so batches 1–15; index 2 gives 15 + 1*15 = 30, so
            // batches 31–45.
            startBatch = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
            // A full page's worth is always requested; the row loop stops early when the batches
            // run out.
            cntBatchToProcess = CountOfOtherPage;

            //打印表格
            int CW3 = Right-70, CW4 = CW3 - 100, CW5 = CW4 - 65, CW6 = CW5 - 65, CW7 = CW6 - 65, CW8 = CW7 - 55;
            // Column edges run right to left from the right margin: age 70, test date 100,
            // carbonation 65, design attainment 65, grade 65, deviation 55, strength 70, parts 50,
            // areas 50. With the 40-wide number column, the batch name gets the table width minus
            // 630.
            int CW9 = CW8 - 70, CW10 = CW9 - 50, CW11 = CW10 - 50;
            int CW2 = mx + 40;
            // The header cells use the same edges as the data rows so the borders line up.
            Rectangle FrameR = new Rectangle(mx, my, CW2 - mx, mh2);//===编号
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "编号", Alignment.Center);
            FrameR = new Rectangle(CW2, my, CW11 - CW2, mh2);//===批量名称
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "批量名称", Alignment.Center);
            FrameR = new Rectangle(CW11, my, CW10 - CW11, mh2);//===测区数
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "测区数", Alignment.Center);
            FrameR = new Rectangle(CW10, my, CW9 - CW10, mh2);//===构件数
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "构件数", Alignment.Center);
            FrameR = new Rectangle(CW9, my, CW8 - CW9, mh2);//===强度(MPa)
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "强度(MPa)", Alignment.Center);
            FrameR = new Rectangle(CW8, my, CW7 - CW8, mh2);//===标准差
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "标准差", Alignment.Center);
            FrameR = new Rectangle(CW7, my, CW6 - CW7, mh2);//===设计等级
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "设计等级", Alignment.Center);
            FrameR = new Rectangle(CW6, my, CW5 - CW6, mh2);//===设计考核
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "达到设计", Alignment.Center);
            FrameR = new Rectangle(CW5, my, CW4 - CW5, mh2);//===碳化
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "最大碳化", Alignment.Center);
            FrameR = new Rectangle(CW4, my, CW3 - CW4, mh2);//===检测日期
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "检测时间", Alignment.Center);
            FrameR = new Rectangle(CW3, my, Right  - CW3, mh2);//===龄期
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont, TextBrush, "龄期(天)", Alignment.Center);

            my += mh2;//换行
            // The outer frame is always 15 × 25 = 375 high, so unused rows show as an empty framed
            // area.
            g.DrawRectangle(TextPen, new Rectangle(mx, my, tableWidth, cntBatchToProcess * mh2));

            // temp1 marks the frame's bottom, so the notes row lands in the same place however
            // many batches print.
            int temp1 = my + cntBatchToProcess * mh2;
            int i = 0;
            // With no batches the loop is skipped and i stays 0, so the end marker goes in the
            // first row.
            if (report.BatchCount > 0)
            {
                // i is incremented after the comparison: after 15 printed rows it ends at 16, but
                // a break on the k-th pass leaves it at k.
                while (i++ < cntBatchToProcess)
                {
                    // Running past the last batch breaks with my still on the first empty row,
                    // where the end marker is drawn.
                    if (startBatch < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(startBatch);
                        FrameR = new Rectangle(mx, my, CW2 - mx, mh2);//===编号
                        g.DrawRectangle(TextPen, FrameR);
                        // The number is the batch's one-based position in the whole report, so
                        // numbering continues across pages.
                        DrawText(g, FrameR, MyFont,
                            TextBrush, string.Format("{0}", startBatch + 1), Alignment.Center);
                        FrameR = new Rectangle(CW2, my, CW11 - CW2, mh2);//===批量名称
                        g.DrawRectangle(TextPen, FrameR);
                        DrawText(g, FrameR, MyFont,
                            TextBrush, batch.Name, Alignment.Center);
                        FrameR = new Rectangle(CW11, my, CW10 - CW11, mh2);//===测区数
                        g.DrawRectangle(TextPen, FrameR);
                        DrawText(g, FrameR, MyFont,
                            TextBrush, batch.AreaCount.ToString(), Alignment.Center);
                        FrameR = new Rectangle(CW10, my, CW9 - CW10, mh2);//===构件数
                        g.DrawRectangle(TextPen, FrameR);
                        DrawText(g, FrameR, MyFont,
                            TextBrush, batch.PartCount.ToString(), Alignment.Center);
                        FrameR = new Rectangle(CW9, my, CW8 - CW9, mh2);//===强度(MPa)
                        g.DrawRectangle(TextPen, FrameR);
                        DrawText(g, FrameR, MyFont,
                            TextBrush, batch.GetResultString(0), Alignment.Center);
                        FrameR = new Rectangle(CW8, my, CW7 - CW8, mh2);//===标准差
                        g.DrawRectangle(TextPen, FrameR);
                        DrawText(g, FrameR, MyFont,
                            TextBrush, batch.GetResultString(3), Alignment.Center);
                        FrameR = new Rectangle(CW7, my, CW6 - CW7, mh2);//===设计等级
                        g.DrawRectangle(TextPen, FrameR);
                        // An unset design grade prints "--"; otherwise the enum's name is printed.
                        if (batch.BatchDesignClass == DesignClass.NULL)
                            DrawText(g, FrameR, MyFont,
                                TextBrush, "--", Alignment.Center);
                        else
                            DrawText(g, FrameR, MyFont,
                                TextBrush, batch.BatchDesignClass.ToString(), Alignment.Center);
                        FrameR = new Rectangle(CW6, my, CW5 - CW6, mh2);//===设计考核
                        g.DrawRectangle(TextPen, FrameR);
                        // Negative means no result and prints "--"; P1 multiplies by 100 with one
                        // decimal, so 1.053 prints as about 105.3%.
                        if (batch.DesignClassResult < 0)
                            DrawText(g, FrameR, MyFont,
                                TextBrush, "--", Alignment.Center);
                        else
                            DrawText(g, FrameR, MyFont,
                                TextBrush, batch.DesignClassResult.ToString("P1"), Alignment.Center);
                        FrameR = new Rectangle(CW5, my, CW4 - CW5, mh2);//===碳化
                        g.DrawRectangle(TextPen, FrameR);
                        // A negative carbonation depth prints "--"; N1 keeps one decimal, so 12.34
                        // prints as 12.3.
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, FrameR, MyFont,
                                TextBrush, "--", Alignment.Center);
                        else
                            DrawText(g, FrameR, MyFont,
                                TextBrush, batch.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        FrameR = new Rectangle(CW4, my, CW3 - CW4, mh2);//===检测日期
                        g.DrawRectangle(TextPen, FrameR);
                        if (batch.TestTime != null)
                        {
                            DrawText(g, FrameR, MyFont,
                                TextBrush, batch.TestTime.Value.ToString("yyyy年M月d日"), Alignment.Center);
                        }
                        else
                            DrawText(g, FrameR, MyFont,
                                TextBrush, "--", Alignment.Center);
                        FrameR = new Rectangle(CW3, my, Right  - CW3, mh2);//===龄期
                        g.DrawRectangle(TextPen, FrameR);
                        // A negative age prints "--".
                        if (batch.Days < 0)
                            DrawText(g, FrameR, MyFont,
                                TextBrush, "--", Alignment.Center);
                        else
                            DrawText(g, FrameR, MyFont,
                                TextBrush, batch.Days.ToString(), Alignment.Center);
                    }
                    else
                    {
                        break;
                    }
                    // The batch index and the row position advance together, one per printed row.
                    startBatch++;
                    my += mh2;
                }
            }

            // Example: 20 batches on page index 1 prints batches 16–20, and the sixth pass breaks
            // with i = 6, which is below 16, so the marker goes on row 6; a full page leaves i at
            // 16 and draws no marker.
            if (i < cntBatchToProcess + 1)
                DrawText(g, new Rectangle(CW2, my, CW11 - CW2, mh2), MyFont,
                    TextBrush, "以下没有检测内容", Alignment.Center);


            //试验说明
            my = temp1;
            // The notes row is two table rows high, and the "\n" breaks its label into two lines.
            FrameR = new Rectangle(mx, my, CW2 - mx, mh2 * 2);
            g.DrawRectangle(TextPen, FrameR);
            DrawText(g, FrameR, MyFont,
                TextBrush, "试验\n说明", Alignment.Center);
            FrameR = new Rectangle(CW2, my, Right - CW2, mh2 * 2);
            g.DrawRectangle(TextPen, FrameR);
            // The text from GetSpecName(0) fills the space from the number column's edge to the
            // right margin, left-aligned.
            DrawText(g, FrameR, MyFont, TextBrush, prj.GetSpecName(0), Alignment.Left);

            my += mh2 * 2;
            // Advancing the page index makes the next call draw the next fifteen batches and
            // decide HasMorePages for that page.
            PageInReportOffSet++;

            //清理资源
            useFont.Dispose(); MyFont.Dispose(); useFont2.Dispose(); useFont3.Dispose(); format.Dispose();
            TextPen.Dispose(); TextBrush.Dispose();
        }
    }
}
