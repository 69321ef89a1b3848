/*
 * Draws one portrait page of a compressive-strength report onto the print event's Graphics and
 * works out how many pages the report needs. PrintTotalPages and Print share one paging rule: each
 * page holds a fixed number of table rows, fewer when the project info block is on that page.
 * Print reads PageInReportOffSet as the index of the page being drawn, picks that page's slice of
 * the combined batch-and-part row list, draws the sections top to bottom, and then advances the
 * index. Successive PrintPage calls therefore walk through the pages in order until HasMorePages
 * stays false.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 纵向打印模板
    /// </summary>
    [Serializable]
    public class ReportPrintV02 : ReportPrintFormat
    {
        /// <summary>
        /// Sets up the template's fixed layout numbers. Pages are counted from zero, and the
        /// single-page total is a starting value until PrintTotalPages or Print recompute it from
        /// the report.
        /// </summary>
        public ReportPrintV02()
        {
            Name = "纵向02—示例检测站";
            Note = "打印方向：纵向打印\r\n无报告封面\r\n";
            IsTransversePrint = false;
            // Rows per page: the first page loses room to the nine-row info block, so it fits 12
            // table rows, while later pages fit 21.
            CountOfFirstPage = 12;
            CountOfOtherPage = 21;
            // No cover page, so page numbering and row slicing start directly at the first report
            // page.
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";
        }
        /// <summary>
        /// 计算该报告打印的总页数
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public override int PrintTotalPages(CReport report)
        {
            // Every batch and every part takes exactly one table row, so the page count depends
            // only on this sum.
            int cnt = report.PartCount + report.BatchCount;
            //CNT 所有的试块数之和
            int pages = 0;
            // When FIRST_PRINT_FLAG is set, the info block is repeated on every page, so every
            // page holds only CountOfFirstPage rows. Integer division rounds up here: for 25 rows,
            // (25 - 1) / 12 + 1 = 3 pages. For 0 rows, -1 / 12 truncates to 0, giving 1 page.
            if(GetSetting(PrintReportKey.FIRST_PRINT_FLAG))
            {
                pages = (cnt - 1) / CountOfFirstPage + 1;//计算打印页数
            }
            else
            {
                // Without the flag, only the first page carries the info block. The division
                // counts pages after a full first page, and the increment adds the first page back
                // only when rows overflow it. For 30 rows, (30 - 13) / 21 + 1 = 1, and since 30 >
                // 12 the result is 2. For 12 rows, -1 / 21 truncates to 0, giving 1, with no
                // increment.
                pages = (cnt - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((cnt - CountOfFirstPage) > 0)
                    pages ++ ;
            }
            return pages;
        }
        /// <summary>
        /// Draws the page whose index is PageInReportOffSet, using the margins of the event's page.
        /// All vertical placement is done by advancing top, so the order of the sections below
        /// fixes their position on the paper.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int leftMargin = e.MarginBounds.Left;//从左方打印出来的位置
            int topMargin = e.MarginBounds.Top;//从顶部打印出来的位置
            int rightMargin = e.MarginBounds.Right;//从右侧打印出的位置
            // rowHeight spaces the two title lines; TextHeight is the height of every info, table
            // and signature row.
            int rowHeight = 30;//每行的高
            int TextHeight = 28;
            int LineLength = rightMargin - leftMargin;//打印的长度
            Graphics g = e.Graphics;
            Font f16B = new Font("宋体", 16, FontStyle.Bold);
            Font f11 = new Font("宋体", 11);
            Font f12B = new Font("宋体", 12, FontStyle.Bold);
            Brush bh = new SolidBrush(Color.Black);
            Pen pen = new Pen(bh);
            // Centered in both directions, this format is used only for the two title lines;
            // everything else goes through DrawText with its own alignment argument.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            int left = leftMargin;
            int top = topMargin;
            int ReportBegin = 0;
            int PrintCount = 0;
            // This repeats the PrintTotalPages calculation so the page number label and
            // HasMorePages agree with the total reported to the caller.
            int cnt = report.PartCount + report.BatchCount;
            int pages = 0;
            if(GetSetting(PrintReportKey.FIRST_PRINT_FLAG))
            {
                pages = (cnt - 1) / CountOfFirstPage + 1;//计算打印页数
            }
            else
            {
                pages = (cnt - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((cnt - CountOfFirstPage) > 0)
                    pages++;
            }
            // The print loop calls Print again only while this flag is true. With pages = 3, it is
            // set on indexes 0 and 1 and left false on index 2, which ends the job.
            if (PageInReportOffSet < pages - 1) e.HasMorePages = true;
            // The BaseUnitTable.Field_Name text sits centered on the first line, and the report
            // title on the next. The title is followed by an extra empty line before the reference
            // row.
            g.DrawString(BaseUnitTable.Field_Name, f12B, bh, new Rectangle(left, top, LineLength, rowHeight), sf);
            top += rowHeight;
            g.DrawString(this.ReportTitle, f16B, bh, new Rectangle(left, top, LineLength, rowHeight), sf);
            top += 2 * rowHeight;
            // The reference row places three fixed-width boxes: entrust code at the left edge,
            // record number at left + 260, and the page label right-aligned against the right
            // margin.
            DrawText(g, new Rectangle(left, top, 200, TextHeight), f11, bh, string.Format(" 委托编号:{0}", prj.GetBasicString(BasicKey.EntrustCode)), ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 260, top, 100, TextHeight), f11, bh, " 原始记录编号:" + report.GetString(ReportKey.BalanceRow), ReportPrintFormat.Alignment.Left);
            // The label shows a one-based page number, so index 0 prints as page 1 of pages.
            DrawText(g, new Rectangle(rightMargin - 300, top, 300, TextHeight), f11, bh, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, pages), ReportPrintFormat.Alignment.Right);
            top += TextHeight;
            int x0, x1, x2, x3;
            // The info block appears on the first page, or on every page when FIRST_PRINT_FLAG is
            // set. This matches the row capacity assumed in the page count.
            if (PageInReportOffSet == 0 || GetSetting(PrintReportKey.FIRST_PRINT_FLAG))
            {
                // The columns are label, value, label, value. The two label columns are 100 wide,
                // the first value column is 200, and the last value column stretches from x3 to
                // the right margin.
                x0 = left;
                x1 = x0 + 100;
                x2 = x1 + 200;
                x3 = x2 + 100;
                // The grid is built from overlapping rectangles: the two label-column boxes give
                // the vertical lines, the 9-row outer box gives the border, and the full-width
                // boxes on rows 1, 3, 5 and 7 add top and bottom edges that separate all nine
                // rows.
                g.DrawRectangle(pen, new Rectangle(x0, top, x1 - x0, 9 * TextHeight));
                g.DrawRectangle(pen, new Rectangle(x2, top, x3 - x2, 9 * TextHeight));
                g.DrawRectangle(pen, new Rectangle(x0, top, LineLength, 9 * TextHeight));
                for (int i = 0; i < 4; i++)
                {
                    g.DrawRectangle(pen, new Rectangle(x0, top + (2 * i + 1) * TextHeight, LineLength, TextHeight));
                }
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "报告编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, report.ReportName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "报告日期", ReportPrintFormat.Alignment.Center);
                // A missing report date prints as "--" instead of leaving the cell blank.
                string d = "--";
                if ((report.ReportDate).HasValue)//DateTime?
                {
                    d = report.ReportDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, d, ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "委托单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, prj.GetBasicString(BasicKey.Client), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "检测日期", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, report.GetString(ReportKey.Balance_TestDate), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "工程名称", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, prj.PrjName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "施工单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, prj.GetBasicString(BasicKey.ConstructUnit), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "见证单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, prj.GetBasicString(BasicKey.IWConstructUnit), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "见证人", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, prj.GetBasicString(BasicKey.IWTester), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "设计单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, prj.GetBasicString(BasicKey.DesignUnit), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "检测环境", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, report.GetString(ReportKey.Balance_Enviro), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "检测原因", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, report.GetString(ReportKey.Balance_TestResaon), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "检测依据", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, prj.GetSpecName(SpecKey.TestSpec), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "砼生产单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, report.GetString(ReportKey.Balance_TestFrom), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "施工单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, prj.GetBasicString(BasicKey.ConstructUnit), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "检测仪器", ReportPrintFormat.Alignment.Center);
                // The instrument cell wraps the machine code string from the report between fixed
                // text. Only the code varies from report to report.
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, "示例仪器" + report.GetString(ReportKey.Balance_MachineCode) + "数字回弹仪", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "仪器生产商", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, report.GetString(ReportKey.Balance_MachineMader), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                DrawText(g, new Rectangle(x0, top, x1 - x0, TextHeight), f11, bh, "传感器编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x1, top, x2 - x1, TextHeight), f11, bh, report.GetString(ReportKey.Balance_SensorCode), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x2, top, x3 - x2, TextHeight), f11, bh, "检定证号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(x3, top, rightMargin - x3, TextHeight), f11, bh, report.GetString(ReportKey.Balance_CheckCert), ReportPrintFormat.Alignment.Left);
                top += TextHeight;
                // With the info block on every page, each page takes CountOfFirstPage rows, so
                // page 2 starts at row 24. Without the flag this branch runs only for index 0,
                // giving row 0.
                ReportBegin = PageInReportOffSet * CountOfFirstPage;
                // PrintCount is both the number of rows this page tries to print and the height of
                // the table box drawn below.
                PrintCount = CountOfFirstPage;
            }
            else
            {
                // Later pages start after the full first page plus the earlier 21-row pages. For
                // index 2, the start is 12 + 1 * 21 = 33, covering rows 33 to 53.
                ReportBegin = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                PrintCount = CountOfOtherPage;
            }
            // The vertical side label spans the two header lines plus all PrintCount body rows, so
            // it stays the same height even when fewer rows have data.
            g.DrawRectangle(pen, new Rectangle(left, top, 30, (PrintCount + 2) * TextHeight));
            DrawText(g, new Rectangle(left, top, 30, (PrintCount + 2) * TextHeight), f11, bh, "检\n测\n结\n果", ReportPrintFormat.Alignment.Center);
            // Columns are laid out leftward from the right margin: four 50-wide statistic columns,
            // then four 40-wide columns for age, grade, area count and kind. The structure-name
            // column takes whatever width remains between x00 (just right of the side label) and
            // x0.
            int x7 = rightMargin - 50;
            int x6 = x7 - 50;
            int x5 = x6 - 50;
            int x4 = x5 - 50;
            x3 = x4 - 40;
            x2 = x3 - 40;
            x1 = x2 - 40;
            x0 = x1 - 40;
            int x00 = left + 30;
            Rectangle rec;
            rec = new Rectangle(x00, top, x0 - x00, 2 * TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "结构部位", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x0, top, x1 - x0, 2 * TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "类别", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x1, top, x2 - x1, 2 * TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "测区\n 数", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x2, top, x3 - x2, 2 * TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "设计\n等级", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x3, top, x4 - x3, 2 * TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "龄期\n 天", ReportPrintFormat.Alignment.Center);

            // This header spans all four statistic columns on the first header line. The four
            // sub-headers below it share its width on the second line, while the other columns
            // span both lines.
            rec = new Rectangle(x4, top, rightMargin - x4, TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x4, top + TextHeight, x5 - x4, TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "平均值", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x5, top + TextHeight, x6 - x5, TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "标准差", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x6, top + TextHeight, x7 - x6, TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "最小值", ReportPrintFormat.Alignment.Center);

            rec = new Rectangle(x7, top + TextHeight, rightMargin - x7, TextHeight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, f11, bh, "推定值", ReportPrintFormat.Alignment.Center);

            top += 2 * TextHeight;
            // The body box is drawn at full PrintCount height before any rows, so the last page
            // still shows a fixed-size table even when only a few rows are filled.
            g.DrawRectangle(pen, new Rectangle(x00, top, rightMargin - x00, PrintCount * TextHeight));

            // The notes section is placed below the full table height, not below the last printed
            // row. The end of the table is saved here because top only moves forward for rows that
            // are actually printed.
            int TopOfTable = top + PrintCount * TextHeight;
            int cntPrint = 0;
            // ReportBegin is a combined row index. With PRINT_LOG set, batches come first and
            // parts follow; otherwise parts come first and batches follow. Both page count
            // formulas rely only on the combined total, so the order does not change how many
            // pages there are.
            if (GetSetting(PrintReportKey.PRINT_LOG))
            {
                // The post-increment means that a loop running through all its rows ends with
                // cntPrint = PrintCount + 1, while a break leaves it at or below PrintCount. The
                // check after the loops depends on this difference.
                while (cntPrint++ < PrintCount)
                {
                    // Indexes below BatchCount are batches. For example, with 3 batches, index 2
                    // prints the third batch, and index 3 falls through to part 0.
                    if (ReportBegin < report.BatchCount)
                    {
                        CBatch temp = report.GetBatch(ReportBegin);
                        rec = new Rectangle(x00, top, x0 - x00, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.Name, ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x0, top, x1 - x0, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, "批量", ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x1, top, x2 - x1, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x2, top, x3 - x2, TextHeight);
                        g.DrawRectangle(pen, rec);
                        // A batch with no design class, or with a negative age in days, shows "--"
                        // in that cell instead of the raw value.
                        if (temp.BatchDesignClass == DesignClass.None)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x3, top, x4 - x3, TextHeight);
                        g.DrawRectangle(pen, rec);
                        if (temp.Days < 0)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        
                        rec = new Rectangle(x4, top, x5 - x4, TextHeight);
                        g.DrawRectangle(pen, rec);
                        
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Mean_Value), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x5, top, x6 - x5, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Standard_deviation), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x6, top, x7 - x6, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Minimum_Value), ReportPrintFormat.Alignment.Center);


                        rec = new Rectangle(x7, top, rightMargin - x7, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Quotiety), ReportPrintFormat.Alignment.Center);

                        top += TextHeight;
                    }
                    else
                    {
                        // Subtracting BatchCount turns the combined index into a part index. Once
                        // that passes PartCount, every row has been printed, so the loop stops and
                        // the remaining table space stays empty.
                        int ix = ReportBegin - report.BatchCount;
                        if (ix >= report.PartCount) break;
                        CPartData temp = report.GetPart(ix);
                        rec = new Rectangle(x00, top, x0 - x00, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.PartName, ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x0, top, x1 - x0, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, "构件", ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x1, top, x2 - x1, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x2, top, x3 - x2, TextHeight);
                        g.DrawRectangle(pen, rec);
                        // Part rows follow the same rule as batch rows: no design class or a
                        // negative age prints "--".
                        if (temp.DesignClass == DesignClass.None)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x3, top, x4 - x3, TextHeight);
                        g.DrawRectangle(pen, rec);
                        if (temp.Days < 0)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.Days.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x4, top, x5 - x4, TextHeight);
                        g.DrawRectangle(pen, rec);

                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Mean_Value), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x5, top, x6 - x5, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Standard_deviation), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x6, top, x7 - x6, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Minimum_Value), ReportPrintFormat.Alignment.Center);


                        rec = new Rectangle(x7, top, rightMargin - x7, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Quotiety), ReportPrintFormat.Alignment.Center);

                        top += TextHeight;
                    }
                    ReportBegin++;
                }
            }
            else
            {
                while (cntPrint++ < PrintCount)
                {
                    // The part-first order mirrors the branch above, with the roles of parts and
                    // batches swapped: indexes below PartCount are parts, and the rest map to
                    // batches.
                    if (ReportBegin < report.PartCount)
                    {
                        CPartData temp = report.GetPart(ReportBegin);
                        rec = new Rectangle(x00, top, x0 - x00, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.PartName, ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x0, top, x1 - x0, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, "构件", ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x1, top, x2 - x1, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x2, top, x3 - x2, TextHeight);
                        g.DrawRectangle(pen, rec);
                        if (temp.DesignClass == DesignClass.None)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x3, top, x4 - x3, TextHeight);
                        g.DrawRectangle(pen, rec);
                        if (temp.Days < 0)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.Days.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x4, top, x5 - x4, TextHeight);
                        g.DrawRectangle(pen, rec);

                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Mean_Value), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x5, top, x6 - x5, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Standard_deviation), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x6, top, x7 - x6, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Minimum_Value), ReportPrintFormat.Alignment.Center);


                        rec = new Rectangle(x7, top, rightMargin - x7, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Quotiety), ReportPrintFormat.Alignment.Center);

                        top += TextHeight;
                    }
                    else
                    {
                        // With 5 parts, combined index 7 maps to batch 2. Once the batch index
                        // reaches BatchCount, the data has run out and the loop breaks.
                        int ix = ReportBegin - report.PartCount;
                        if (ix >= report.BatchCount) break;
                        CBatch temp = report.GetBatch(ix);
                        rec = new Rectangle(x00, top, x0 - x00, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.Name, ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x0, top, x1 - x0, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, "批量", ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x1, top, x2 - x1, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x2, top, x3 - x2, TextHeight);
                        g.DrawRectangle(pen, rec);
                        if (temp.BatchDesignClass == DesignClass.None)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x3, top, x4 - x3, TextHeight);
                        g.DrawRectangle(pen, rec);
                        if (temp.Days < 0)
                            DrawText(g, rec, f11, bh, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rec, f11, bh, temp.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        
                        rec = new Rectangle(x4, top, x5 - x4, TextHeight);
                        g.DrawRectangle(pen, rec);
                        
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Mean_Value), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x5, top, x6 - x5, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Standard_deviation), ReportPrintFormat.Alignment.Center);

                        rec = new Rectangle(x6, top, x7 - x6, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Minimum_Value), ReportPrintFormat.Alignment.Center);


                        rec = new Rectangle(x7, top, rightMargin - x7, TextHeight);
                        g.DrawRectangle(pen, rec);
                        DrawText(g, rec, f11, bh, temp.GetResultString(TestResult.Quotiety), ReportPrintFormat.Alignment.Center);

                        top += TextHeight;
                    }
                    ReportBegin++;
                }
            }
            // The end marker is written only when the loop broke early. With PrintCount = 12 and
            // data running out at the sixth row, cntPrint is 6, which is less than 13, so the text
            // appears on the first empty row. A page whose rows are all filled ends with cntPrint
            // = 13 and gets no marker.
            if (cntPrint < PrintCount + 1)
                DrawText(g, new Rectangle(x00, top, x0 - x00, TextHeight), f11, bh, "以下没有检测内容", ReportPrintFormat.Alignment.Center);
            // Jumps back to the bottom of the full-height table so the notes always start at the
            // same place, whatever the number of filled rows.
            top = TopOfTable;
            g.DrawRectangle(pen, new Rectangle(left, top, 30, 6 * TextHeight));
            DrawText(g, new Rectangle(left, top, 30, 6 * TextHeight), f11, bh, "检\n测\n说\n明", ReportPrintFormat.Alignment.Center);

            g.DrawRectangle(pen, new Rectangle(x00, top, rightMargin - x00, 6 * TextHeight));
            // The whole note string is centered in a six-row box. DrawText decides how it wraps
            // and clips inside that box.
            DrawText(g, new Rectangle(x00, top, rightMargin - x00, 6 * TextHeight), f11, bh, report.GetString(ReportKey.Balance_Note), ReportPrintFormat.Alignment.Center);

            top += 6 * TextHeight;
            // The first signature line holds the seal label, reviewer and approver; the second
            // holds the two main testers and their certificate IDs from GetTestPersonID(0) and
            // (1).
            DrawText(g, new Rectangle(left, top, 100, TextHeight), f11, bh, "检测单位（公章）", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 260, top, 100, TextHeight), f11, bh, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(rightMargin - 150, top, 150, TextHeight), f11, bh, "批准：", ReportPrintFormat.Alignment.Left);
            top += TextHeight;
            DrawText(g, new Rectangle(left, top, 100, TextHeight), f11, bh, "主检1：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left+150, top, 100, TextHeight), f11, bh, "上岗证号：" + report.GetTestPersonID(0), ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 300, top, 100, TextHeight), f11, bh, "主检2：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(rightMargin - 180, top, 200, TextHeight), f11, bh, "上岗证号：" + report.GetTestPersonID(1), ReportPrintFormat.Alignment.Left);
            // Name positions sit just right of each signature label. Persons 2 and 3 go on the
            // line above, next to 审核 and 批准, so they are placed at top - TextHeight; persons 0 and
            // 1 go next to 主检1 and 主检2 on the current line.
            int tempX2 = left + 260 + 50;
            int tempX4 = rightMargin - 150 + 40;
            int tempX0 = left + 50;
            int tempX3 = left + 300 + 50;
            // Text names take precedence: signature images from GetPersonPath are drawn only when
            // PRINT_PERSON_ASCII is off and PRINT_PERSON_CHINA is on. If neither is set, the
            // labels are left blank.
            if (GetSetting(PrintReportKey.PRINT_PERSON_ASCII))
            {
                DrawText(g, new Rectangle(tempX2, top - TextHeight, 100, TextHeight), f11, bh, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(tempX4, top - TextHeight, 100, TextHeight), f11, bh, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(tempX0, top, 100, TextHeight), f11, bh, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(tempX3, top, 100, TextHeight), f11, bh, report.GetTestPerson(1), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(PrintReportKey.PRINT_PERSON_CHINA))
            {
                PrintImage(g, tempX2, top - TextHeight, report.GetPersonPath(2));
                PrintImage(g, tempX4, top - TextHeight, report.GetPersonPath(3));
                PrintImage(g, tempX0, top, report.GetPersonPath(0));
                PrintImage(g, tempX3, top, report.GetPersonPath(1));
            }
            top += TextHeight;
            // The last line prints the address, phone and postal code from BaseUnitTable as
            // fixed-position text boxes.
            DrawText(g, new Rectangle(left, top, 100, TextHeight), f11, bh, "地址：" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 310, top, 100, TextHeight), f11, bh, " 电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(rightMargin - 120, top, 120, TextHeight), f11, bh, "邮编：" + BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);
            // Advancing the index here makes the next Print call draw the following page.
            // HasMorePages was set earlier from the value before this increment.
            PageInReportOffSet++;
            // Releases the fonts, string format, pen and brush that this call created at its start.
            f16B.Dispose();
            f11.Dispose();
            f12B.Dispose();
            sf.Dispose();
            pen.Dispose();
            bh.Dispose();
        }
    }
}
