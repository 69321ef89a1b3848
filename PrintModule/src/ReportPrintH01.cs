/*
 * Draws one landscape page of a concrete compressive-strength report per call, and counts how many
 * pages a report needs. Print works top to bottom: a page counter, the unit name and title, client
 * and project fields, a two-row info grid, a results table of up to CountOfOtherPage rows, a notes
 * and instrument block, and a signature row. The table rows come from one combined list of batches
 * and parts, whose order depends on GetSetting(0). The page drawn is chosen by the
 * PageInReportOffSet counter, which each call advances by one. Pages must therefore be printed in
 * order, one call per page, and e.HasMorePages tells the print loop whether to call again.
 */
using System;
using System.Drawing;
using System.Text;

namespace PrintModule
{
    /// <summary>
    /// Fixed-layout report format. The constructor sets page capacities and flags, PrintTotalPages
    /// counts pages, and Print draws one page per call at absolute pixel offsets measured from the
    /// margin bounds.
    /// </summary>
    [Serializable()]
    class ReportPrintH01 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the display name and note text (landscape print, no cover page) plus the paging
        /// values that both methods below read.
        /// </summary>
        public ReportPrintH01() : base() 
        {
            Name = "横向01—lansarel";
            Note = "打印方向：横向打印\r\n报告封面:无\r\n";

            // Landscape orientation. The results table is laid out leftward from the right margin
            // and uses about 620 px of fixed column width before the part-name column gets any
            // space.
            IsTransversePrint = true;
            // Eight result rows fit on a page. Print always draws CountOfOtherPage rows, the first
            // page included. Its start index for page 0 works out to CountOfFirstPage -
            // CountOfOtherPage, which is 0 only while the two values are equal.
            CountOfFirstPage = 8;
            CountOfOtherPage = 8;
            CountOfCover = 0;
            PageOffSet = 0;
            TotalPageCount = 1;

            // Title drawn centered under the unit name on every page.
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Counts pages from the combined number of parts and batches. Print repeats the same
        /// arithmetic for its page-total text and its HasMorePages test, so any change here must be
        /// made in both places.
        /// </summary>
        public override int PrintTotalPages(DataModule.CReport report)
        {
            // Each batch and each part takes exactly one table row, so the item count is their
            // sum.
            int n = report.PartCount + report.BatchCount;
            int nPageNum = 0;
            if (GetSetting(1))  //首页统计样品
            {
                // Ceiling division by the page capacity: 17 items give 16/8+1 = 3 pages, 8 items
                // give 1, and 9 give 2.
                nPageNum = (n - 1) / CountOfFirstPage + 1;
            }
            else   //不统计样品
            {
                // Counts the pages after the first by CountOfOtherPage, and the check below adds
                // the first page. For 17 items, (17-8-1)/8+1 = 2, plus 1 gives 3. With both
                // capacities at 8, this matches the other branch for any number of items; for
                // example, 20 items give 3 either way.
                nPageNum = Math.Max(0, n - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // The first page is added only when items spill past its capacity. At 8 items or
                // fewer the negative difference is taken as 0, so the result stays 1.
                if (n - CountOfFirstPage > 0)
                {
                    nPageNum++;
                }
            }

            return nPageNum;
        }

        /// <summary>
        /// Draws the page at index PageInReportOffSet and then advances that index, so successive
        /// PrintPage events walk through the report. Every width is a fixed pixel count measured
        /// from e.MarginBounds.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CReport report, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // rowHeight (30) spaces the two heading lines and rowHeight2 (25) every other line and
            // table row. offset2 moves down by these as each band is drawn.
            int rowHeight = 30;
            int rowHeight2 = 25;
            int width = right - left;

            Graphics g = e.Graphics;
            // The 16pt bold font is for the title, 12pt bold for the unit name, and 10pt for
            // everything else. All three are disposed at the end of the method.
            Font textFont = new Font("宋体", 16, FontStyle.Bold);
            Font textFont2 = new Font("宋体", 10);
            Font textFont1 = new Font("宋体", 12, FontStyle.Bold);
            Brush textBrush = new SolidBrush(Color.Black);
            Pen pen1 = new Pen(textBrush);
            
            // Centers text both ways, and LineLimit shows only whole lines that fit the rectangle.
            // This format is used only by the two DrawString heading calls; all other text goes
            // through DrawText.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            // offset1 is the current left x and offset2 the running top y. offset2 only grows,
            // except that it jumps back to nTopForNotes for the notes block.
            int offset1 = left;
            int offset2 = top;
            // tempPageBase becomes the index, in the combined batch-and-part list, of this page's
            // first row. nDrawIndex first sizes the results frame and is then reused as the
            // row-loop counter.
            int tempPageBase = 0;
            int nDrawIndex = 0;

            // Same page-count arithmetic as PrintTotalPages. nPageNum feeds both the page-counter
            // text and the HasMorePages test.
            int n = report.PartCount + report.BatchCount;
            int nPageNum = 0;
            if (GetSetting(1))  //首页统计样品
            {
                nPageNum = (n - 1) / CountOfFirstPage + 1;
            }
            else   //不统计样品
            {
                nPageNum = Math.Max(0, n - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (n - CountOfFirstPage > 0)
                {
                    nPageNum++;
                }
            }

            // PageInReportOffSet is zero-based. With 3 pages, the flag is set while printing pages
            // 0 and 1 and stays false on page 2, which ends the print job's page loop.
            if (PageInReportOffSet < nPageNum - 1)
            {
                e.HasMorePages = true;
            }

            // Page counter at the top right, right-aligned in a 300 px box. For example, the
            // second of three pages reads 第2页共3页.
            DrawText(g, new Rectangle(right - 300, offset2, 300, rowHeight2), textFont2, textBrush,
                string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, nPageNum), Alignment.Right);
            offset2 += rowHeight2;

            // Unit name from a static BaseUnitTable field, centered across the full margin width.
            g.DrawString(DataModule.BaseUnitTable.Field_Name, textFont1, textBrush, new Rectangle(offset1, offset2, width, rowHeight), format);
            offset2 += rowHeight;

            g.DrawString(this.ReportTitle, textFont, textBrush, new Rectangle(offset1, offset2, width, rowHeight), format);
            // The title takes one row and a blank row is left after it, hence the double
            // increment.
            offset2 += rowHeight * 2;

            // Client and report number share one line. The left field takes the first 200 px of
            // the margin width and the right field the last 200 px.
            DrawText(g, new Rectangle(offset1, offset2, 200, rowHeight2), textFont2, textBrush,
                string.Format(" 委托单位:{0}", prj.GetBasicString(1)), Alignment.Left);

            DrawText(g, new Rectangle(right - 200, offset2, 200, rowHeight2), textFont2, textBrush,
                string.Format(" 报告编号:{0}", report.ReportName), Alignment.Left);
            offset2 += rowHeight2;

            DrawText(g, new Rectangle(offset1, offset2, 200, rowHeight2), textFont2, textBrush,
                string.Format(" 工程名称:{0}", prj.PrjName), Alignment.Left);

            // ReportDate is nullable. Without a value the date prints as '--'; otherwise it shows
            // year, month and day, with no leading zeros on month or day.
            string dateString = "--";
            if (report.ReportDate != null)
            {
                dateString = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(right - 200, offset2, 200, rowHeight2), textFont2, textBrush,
                " 报告日期：" + dateString, Alignment.Left);
            offset2 += rowHeight2;

            // Column edges of the two-row info grid: 80 px label cells alternate with value cells
            // of 200 px, 250 px and the remainder up to the right margin. x1 keeps this value and
            // is reused later as the label/value split of the notes block. x0 and x3 are
            // overwritten for the results table.
            int x0 = offset1;
            int x1 = x0 + 80;
            int x2 = x1 + 200;
            int x3 = x2 + 80;
            int x4 = x3 + 250;
            int x5 = x4 + 80;

            // Draws the six cell borders of both grid rows first; labels and values are then
            // written into the same rectangles.
            for (int i = 0; i < 2; i++)
            {
                g.DrawRectangle(pen1, new Rectangle(x0, offset2 + i * rowHeight2, x1 - x0, rowHeight2));
                g.DrawRectangle(pen1, new Rectangle(x1, offset2 + i * rowHeight2, x2 - x1, rowHeight2));
                g.DrawRectangle(pen1, new Rectangle(x2, offset2 + i * rowHeight2, x3 - x2, rowHeight2));
                g.DrawRectangle(pen1, new Rectangle(x3, offset2 + i * rowHeight2, x4 - x3, rowHeight2));
                g.DrawRectangle(pen1, new Rectangle(x4, offset2 + i * rowHeight2, x5 - x4, rowHeight2));
                g.DrawRectangle(pen1, new Rectangle(x5, offset2 + i * rowHeight2, right - x5, rowHeight2));
            }

            // First grid row: commission number from the project, concrete producer from report
            // string 12, and construction company from the project.
            DrawText(g, new Rectangle(x0, offset2, x1 - x0, rowHeight2), textFont2, textBrush,
                "委托编号", Alignment.Center);
            DrawText(g, new Rectangle(x1, offset2, x2 - x1, rowHeight2), textFont2, textBrush,
                prj.GetBasicString(2), Alignment.Left);

            DrawText(g, new Rectangle(x2, offset2, x3 - x2, rowHeight2), textFont2, textBrush,
                "砼生产单位", Alignment.Center);
            DrawText(g, new Rectangle(x3, offset2, x4 - x3, rowHeight2), textFont2, textBrush,
                report.GetString(12), Alignment.Left);

            DrawText(g, new Rectangle(x4, offset2, x5 - x4, rowHeight2), textFont2, textBrush,
                "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(x5, offset2, right - x5, rowHeight2), textFont2, textBrush,
                prj.GetBasicString(7), Alignment.Left);

            offset2 += rowHeight2;

            // Second grid row: test date and test reason from the report, and the witness from the
            // project.
            DrawText(g, new Rectangle(x0, offset2, x1 - x0, rowHeight2), textFont2, textBrush,
                "检测日期", Alignment.Center);
            DrawText(g, new Rectangle(x1, offset2, x2 - x1, rowHeight2), textFont2, textBrush,
                report.GetString(13), Alignment.Left);

            DrawText(g, new Rectangle(x2, offset2, x3 - x2, rowHeight2), textFont2, textBrush,
                "检测原因", Alignment.Center);
            DrawText(g, new Rectangle(x3, offset2, x4 - x3, rowHeight2), textFont2, textBrush,
                report.GetString(7), Alignment.Left);

            DrawText(g, new Rectangle(x4, offset2, x5 - x4, rowHeight2), textFont2, textBrush,
                "检测见证", Alignment.Center);
            DrawText(g, new Rectangle(x5, offset2, right - x5, rowHeight2), textFont2, textBrush,
                prj.GetBasicString(6), Alignment.Left);

            offset2 += rowHeight2;

            //样品列表
            tempPageBase = (PageInReportOffSet - 1) * CountOfOtherPage + CountOfFirstPage;
            // tempPageBase, set just above, equals PageInReportOffSet * 8 with the current
            // capacities, so page 0 starts at item 0 and page 2 at item 16. nDrawIndex briefly
            // holds the row capacity so the vertical 'test results' label spans 2 header rows plus
            // 8 data rows, 250 px in all.
            nDrawIndex = CountOfOtherPage;
            g.DrawRectangle(pen1, new Rectangle(x0, offset2, 30, (nDrawIndex + 2) * rowHeight2));
            DrawText(g, new Rectangle(x0, offset2, 30, (nDrawIndex + 2) * rowHeight2), textFont2, textBrush,
                "检\n测\n结\n果", Alignment.Center);

            // The results columns are laid out from the right margin leftward. The 'reaches design
            // class' column gets the last 80 px, and x0 marks the 50 px estimated-value column to
            // its left.
            x3 = right - 80;
            x0 = x3 - 50;

            int x01, x02, x03, x04, x05, x06, x07, x08, x09, x10;

            // Moving left: minimum, standard deviation and average take 50 px each, then transport
            // method and max carbonation depth 70 px each, age 50 px, and design class, area count
            // and category 40 px each. These use 590 px in total. x10 starts just right of the 30
            // px vertical label, so the part-name column is the margin width minus 620 px.
            x01 = x0 - 50;
            x02 = x01 - 50;
            x03 = x02 - 50;
            x04 = x03 - 70;
            x05 = x04 - 70;
            x06 = x05 - 50;

            x07 = x06 - 40;
            x08 = x07 - 40;
            x09 = x08 - 40;
            x10 = offset1 + 30;

            // Single header cells are drawn two rows (50 px) tall. Only the strength group is
            // split into a 25 px title row above four 25 px sub-columns.
            Rectangle rect = new Rectangle(x10, offset2, x09 - x10, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "结构部位", Alignment.Center);

            // Header labels, left to right: structure part, test category, number of test areas,
            // design class, age in days, max carbonation depth in mm, and transport method.
            rect = new Rectangle(x09, offset2, x08 - x09, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "检测\n类别", Alignment.Center);

            rect = new Rectangle(x08, offset2, x07 - x08, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "测区\n 数", Alignment.Center);

            rect = new Rectangle(x07, offset2, x06 - x07, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "设计\n等级", Alignment.Center);

            rect = new Rectangle(x06, offset2, x05 - x06, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "龄期\n(天)", Alignment.Center);

            rect = new Rectangle(x05, offset2, x04 - x05, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "最大碳化\n深度(mm)", Alignment.Center);

            rect = new Rectangle(x04, offset2, x03 - x04, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "输 送\n方 式", Alignment.Center);

            // Group title across the four strength sub-columns, from x03 to x3.
            rect = new Rectangle(x03, offset2, x3 - x03, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "混凝土抗压强度(MPa)", Alignment.Center);

            rect = new Rectangle(x03, offset2 + rowHeight2, x02 - x03, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "平均值", Alignment.Center);

            rect = new Rectangle(x02, offset2 + rowHeight2, x01 - x02, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "标准差", Alignment.Center);

            rect = new Rectangle(x01, offset2 + rowHeight2, x0 - x01, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "最小值", Alignment.Center);

            // The estimated-value sub-column spans x0 to x3, the same 50 px as its three
            // neighbours.
            rect = new Rectangle(x0, offset2 + rowHeight2, x3 - x0, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "推定值", Alignment.Center);

            // Rightmost column: how far the design class is reached, shown per row as a
            // percentage.
            rect = new Rectangle(x3, offset2, right - x3, 2 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "达   到\n设计等级", Alignment.Center);

            offset2 += 2 * rowHeight2;

            // Outer border for all 8 data rows. It is drawn even when fewer rows are filled, so
            // the table always has the same height.
            g.DrawRectangle(pen1, new Rectangle(x10, offset2, right - x10, nDrawIndex * rowHeight2)); //样品列表框

            // The notes block top is fixed here, below the full-capacity table, so its position
            // never depends on how many rows the loop fills.
            int nTopForNotes = offset2 + nDrawIndex * rowHeight2;

            // Each loop runs at most CountOfOtherPage times because of the post-increment. After 8
            // rows nDrawIndex ends at 9. When the list runs out, the loop breaks with nDrawIndex
            // equal to the rows drawn plus one, which the check after the loop relies on.
            nDrawIndex = 0;
            // With setting 0 on, the combined list holds all batches first and then the parts;
            // otherwise parts come first and batches after.
            if (GetSetting(0))  //按batch打印
            {
                while (nDrawIndex++ < CountOfOtherPage)
                {
                    // A global index below BatchCount selects a batch row.
                    if (tempPageBase < report.BatchCount)
                    {
                        // Batch row: the category is fixed to 批量 (batch). The design class shows
                        // '--' when it is 0; age and max carbonation show '--' when negative, and
                        // carbonation otherwise prints with one decimal.
                        DataModule.CBatch batch = report.GetBatch(tempPageBase);
                        rect = new Rectangle(x10, offset2, x09 - x10, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.Name, Alignment.Center);

                        rect = new Rectangle(x09, offset2, x08 - x09, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            "批量", Alignment.Center);

                        rect = new Rectangle(x08, offset2, x07 - x08, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(x07, offset2, x06 - x07, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (batch.BatchDesignClass == 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.BatchDesignClass.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x06, offset2, x05 - x06, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (batch.Days < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.Days.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x05, offset2, x04 - x05, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (batch.AreaMaxCarb < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        }

                        // In this order, a batch's transport method comes from report string 27
                        // rather than from the batch itself.
                        rect = new Rectangle(x04, offset2, x03 - x04, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            report.GetString(27), Alignment.Center);

                        // The strength cells take result strings by index: 1 for average, 3 for
                        // standard deviation, 2 for minimum and 0 for estimated value. Every row
                        // branch below uses this same mapping.
                        rect = new Rectangle(x03, offset2, x02 - x03, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(x02, offset2, x01 - x02, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(x01, offset2, x0 - x01, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(x0, offset2, x3 - x0, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.GetResultString(0), Alignment.Center);

                        rect = new Rectangle(x3, offset2, right - x3, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        // A negative DesignClassResult shows '--'. Otherwise P1 multiplies by 100
                        // and keeps one decimal, so 1.052 prints as 105.2 percent, with the symbol
                        // placed by the current culture.
                        if (batch.DesignClassResult < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.DesignClassResult.ToString("P1"), Alignment.Center);
                        }

                        // Only a drawn row moves y down; once the loop breaks, no further rows are
                        // drawn.
                        offset2 += rowHeight2;
                    }
                    else
                    {
                        // Past the batches, the same global index is shifted into the part list.
                        // For example, with 3 batches, index 8 on page 1 is part 5. Once it
                        // reaches PartCount the list is exhausted and the loop breaks.
                        int index = tempPageBase - report.BatchCount;
                        if (index >= report.PartCount)
                        {
                            break;
                        }

                        // Part row: the category is fixed to 构件 (component). The '--' rules for
                        // design class, age and carbonation match the batch rows.
                        DataModule.CPartData part = report.GetPart(index);
                        rect = new Rectangle(x10, offset2, x09 - x10, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.PartName, Alignment.Center);

                        rect = new Rectangle(x09, offset2, x08 - x09, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            "构件", Alignment.Center);

                        rect = new Rectangle(x08, offset2, x07 - x08, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(x07, offset2, x06 - x07, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.DesignClass == 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.DesignClass.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x06, offset2, x05 - x06, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.Days < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.Days.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x05, offset2, x04 - x05, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.CarbMax < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.CarbMax.ToString("N1"), Alignment.Center);
                        }

                        string strTransfer = "";
                        // IsPump chooses 泵送 (pumped) or 非泵送 (not pumped) for the transport column.
                        if (part.IsPump)
                        {
                            strTransfer = "泵送";
                        }
                        else
                        {
                            strTransfer = "非泵送";
                        }
                        rect = new Rectangle(x04, offset2, x03 - x04, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            strTransfer, Alignment.Center);

                        rect = new Rectangle(x03, offset2, x02 - x03, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(x02, offset2, x01 - x02, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(x01, offset2, x0 - x01, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(x0, offset2, x3 - x0, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                           part.GetResultString(0), Alignment.Center);

                        rect = new Rectangle(x3, offset2, right - x3, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.DesignClassResult < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.DesignClassResult.ToString("P1"), Alignment.Center);
                        }

                        offset2 += rowHeight2;
                    }

                    // Advances the global index for the next row, whichever kind of row was drawn.
                    tempPageBase++;
                }
            }
            else
            {
                // Parts-first order with the same row layout: indices run over parts first, then
                // over batches after PartCount.
                while (nDrawIndex++ < CountOfOtherPage)
                {
                    if (tempPageBase < report.PartCount)
                    {
                        DataModule.CPartData part = report.GetPart(tempPageBase);
                        rect = new Rectangle(x10, offset2, x09 - x10, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.PartName, Alignment.Center);

                        rect = new Rectangle(x09, offset2, x08 - x09, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            "构件", Alignment.Center);

                        rect = new Rectangle(x08, offset2, x07 - x08, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(x07, offset2, x06 - x07, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.DesignClass == 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.DesignClass.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x06, offset2, x05 - x06, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.Days < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.Days.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x05, offset2, x04 - x05, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.CarbMax < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.CarbMax.ToString("N1"), Alignment.Center);
                        }

                        string strTransfer = "";
                        if (part.IsPump)
                        {
                            strTransfer = "泵送";
                        }
                        else
                        {
                            strTransfer = "非泵送";
                        }
                        rect = new Rectangle(x04, offset2, x03 - x04, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            strTransfer, Alignment.Center);

                        rect = new Rectangle(x03, offset2, x02 - x03, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(x02, offset2, x01 - x02, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(x01, offset2, x0 - x01, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            part.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(x0, offset2, x3 - x0, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                           part.GetResultString(0), Alignment.Center);

                        rect = new Rectangle(x3, offset2, right - x3, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (part.DesignClassResult < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                part.DesignClassResult.ToString("P1"), Alignment.Center);
                        }

                        offset2 += rowHeight2;
                    }
                    else
                    {
                        // Example with 10 parts and 5 batches: page 1 starts at index 8, draws
                        // parts 8 and 9, then batches 0 to 4. At index 15 it breaks with 7 rows
                        // drawn, leaving nDrawIndex at 8.
                        int index = tempPageBase - report.PartCount;
                        if (index >= report.BatchCount)
                        {
                            break;
                        }

                        DataModule.CBatch batch = report.GetBatch(index);
                        rect = new Rectangle(x10, offset2, x09 - x10, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.Name, Alignment.Center);

                        rect = new Rectangle(x09, offset2, x08 - x09, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            "批量", Alignment.Center);

                        rect = new Rectangle(x08, offset2, x07 - x08, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.AreaCount.ToString(), Alignment.Center);

                        rect = new Rectangle(x07, offset2, x06 - x07, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (batch.BatchDesignClass == 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.BatchDesignClass.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x06, offset2, x05 - x06, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (batch.Days < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.Days.ToString(), Alignment.Center);
                        }

                        rect = new Rectangle(x05, offset2, x04 - x05, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (batch.AreaMaxCarb < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        }

                        // Batch rows in this order show '--' as their transport method.
                        rect = new Rectangle(x04, offset2, x03 - x04, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            "--", Alignment.Center);

                        rect = new Rectangle(x03, offset2, x02 - x03, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.GetResultString(1), Alignment.Center);

                        rect = new Rectangle(x02, offset2, x01 - x02, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.GetResultString(3), Alignment.Center);

                        rect = new Rectangle(x01, offset2, x0 - x01, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                            batch.GetResultString(2), Alignment.Center);

                        rect = new Rectangle(x0, offset2, x3 - x0, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        DrawText(g, rect, textFont2, textBrush,
                           batch.GetResultString(0), Alignment.Center);

                        rect = new Rectangle(x3, offset2, right - x3, rowHeight2);
                        g.DrawRectangle(pen1, rect);
                        if (batch.DesignClassResult < 0)
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                "--", Alignment.Center);
                        }
                        else
                        {
                            DrawText(g, rect, textFont2, textBrush,
                                batch.DesignClassResult.ToString("P1"), Alignment.Center);
                        }

                        offset2 += rowHeight2;
                    }

                    tempPageBase++;
                }
            }

            // Only a loop that broke early leaves nDrawIndex at 8 or less. With 7 rows drawn, the
            // marker 以下没有检测内容 (no test content below) goes into the eighth row's part column; an
            // empty page puts it in row 1, and a full page of 8 leaves 9 and no marker.
            if (nDrawIndex < CountOfOtherPage + 1)
            {
                DrawText(g, new Rectangle(x10, offset2, x09 - x10, rowHeight2), textFont2, textBrush,
                           "以下没有检测内容", Alignment.Center);
            }

            //检测说明
            offset2 = nTopForNotes;
            // Notes block. On the right, from the carbonation-column edge x05 to the margin, a 30
            // px vertical label sits beside a five-row text box. On the left, the same five rows
            // hold label/value pairs split at x1.
            rect = new Rectangle(x05, offset2, 30, 5 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "检\n测\n说\n明", Alignment.Center);

            // Report string 3 fills the notes box. Its five-row height matches the five left-hand
            // rows, so the block stays rectangular.
            rect = new Rectangle(x05 + 30, offset2, right - (x05 + 30), 5 * rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetString(3), Alignment.Center);

            // Left rows, top to bottom: test basis (the project's first spec name), instrument
            // model with sensor number, maker with certificate number, then two inspectors with
            // their job-certificate numbers.
            rect = new Rectangle(offset1, offset2, x1 - offset1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "检测依据", Alignment.Center);


            // The basis value spans x1 to x05. The rows below instead split at x1 + 230 for a 100
            // px label, leaving x05 - x1 - 330 px for the second value.
            rect = new Rectangle(x1, offset2, x05 - x1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                prj.GetSpecName(0), Alignment.Left);

            offset2 += rowHeight2;

            rect = new Rectangle(offset1, offset2, x1 - offset1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "仪器型号", Alignment.Center);

            rect = new Rectangle(x1, offset2, 230, rowHeight2);
            g.DrawRectangle(pen1, rect);
            // The model cell wraps report string 15 in fixed prefix and suffix text that names a
            // digital rebound hammer.
            DrawText(g, rect, textFont2, textBrush,
                "norberix" + report.GetString(15) + "型数字回弹仪", Alignment.Left);

            rect = new Rectangle(x1 + 230, offset2, 100, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "传感器编号", Alignment.Center);

            rect = new Rectangle(x1 + 330, offset2, x05 - x1 - 330, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetString(14), Alignment.Left);

            offset2 += rowHeight2;

            rect = new Rectangle(offset1, offset2, x1 - offset1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "仪器生产商", Alignment.Center);

            rect = new Rectangle(x1, offset2, 230, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetString(16), Alignment.Left);

            rect = new Rectangle(x1 + 230, offset2, 100, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "鉴定证编号", Alignment.Center);

            rect = new Rectangle(x1 + 330, offset2, x05 - x1 - 330, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetString(23), Alignment.Left);

            offset2 += rowHeight2;

            rect = new Rectangle(offset1, offset2, x1 - offset1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "主检（1）", Alignment.Center);

            // Test persons 0 and 1 and their IDs fill the two inspector rows; persons 2 and 3 are
            // used only in the signature row.
            rect = new Rectangle(x1, offset2, 230, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetTestPerson(0), Alignment.Left);

            rect = new Rectangle(x1 + 230, offset2, 100, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "上岗证编号", Alignment.Center);

            rect = new Rectangle(x1 + 330, offset2, x05 - x1 - 330, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetTestPersonID(0), Alignment.Left);

            offset2 += rowHeight2;

            rect = new Rectangle(offset1, offset2, x1 - offset1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "主检（2）", Alignment.Center);

            rect = new Rectangle(x1, offset2, 230, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetTestPerson(1), Alignment.Left);

            rect = new Rectangle(x1 + 230, offset2, 100, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "上岗证编号", Alignment.Center);

            rect = new Rectangle(x1 + 330, offset2, x05 - x1 - 330, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                report.GetTestPersonID(1), Alignment.Left);

            offset2 += rowHeight2;

            // Sixth row, from x1 to the right margin: address, postcode and phone from static
            // BaseUnitTable fields. offset1 still equals left at this point.
            rect = new Rectangle(offset1, offset2, x1 - offset1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "联系方式", Alignment.Center);

            rect = new Rectangle(x1, offset2, right - x1, rowHeight2);
            g.DrawRectangle(pen1, rect);
            DrawText(g, rect, textFont2, textBrush,
                "地址：" + DataModule.BaseUnitTable.Field_Add + "  邮政编码：" + DataModule.BaseUnitTable.Field_Zip
                + "  电话：" + DataModule.BaseUnitTable.Field_Phone, Alignment.Left);

            // Signature row below the block. offset1 and offset3 place the names or images 40 px
            // right of where the 审核 (review) and 批准 (approval) labels begin.
            offset2 += rowHeight2;
            offset1 = x08 + 40;
            int offset3 = x02 + 40;

            // The 检测单位（公章） (testing unit, seal) label runs from the left margin to x09.
            DrawText(g, new Rectangle(left, offset2, x09 - left, rowHeight2), textFont2, textBrush,
            "检测单位（公章）", Alignment.Left);

            DrawText(g, new Rectangle(x08, offset2, x02 - x08, rowHeight2), textFont2, textBrush,
               "审核：", Alignment.Left);

            DrawText(g, new Rectangle(x02, offset2, right - x02, rowHeight2), textFont2, textBrush,
               "批准：", Alignment.Left);

            //签字
            if (GetSetting(3))
            {
                // Setting 3 prints the reviewer and approver as text (test persons 2 and 3). It
                // takes precedence over setting 4, which draws their signature images instead;
                // with neither set, the lines stay blank.
                DrawText(g, new Rectangle(offset1, offset2, x04 - x07, rowHeight2), textFont2, textBrush,
               report.GetTestPerson(2), Alignment.Left);

                DrawText(g, new Rectangle(offset3, offset2, x0 - x04, rowHeight2), textFont2, textBrush,
                   report.GetTestPerson(3), Alignment.Left);
            }
            //图片签字
            else if (GetSetting(4))
            {
                // Images are placed with their top-left corners at the name positions; no size is
                // passed here.
                PrintImage(g, offset1, offset2, report.GetPersonPath(2));
                PrintImage(g, offset3, offset2, report.GetPersonPath(3));
            }

            // Advances to the next page index. This must run after all drawing, because
            // tempPageBase and the page-counter text above were computed from the current value.
            PageInReportOffSet++;

            // Releases the fonts, the string format, the pen and the brush, so nothing may be
            // drawn after this point.
            textFont.Dispose();
            textFont1.Dispose();
            textFont2.Dispose();
            format.Dispose();
            pen1.Dispose();
            textBrush.Dispose();
        }
    }
}
