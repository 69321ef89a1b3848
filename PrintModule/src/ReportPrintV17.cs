/*
 * Draws one page of a portrait strength report per call to Print, choosing the page from the
 * inherited PageInReportOffSet counter. Offset 0 draws the cover, offset 1 the notes and contact
 * page, and every later offset a content page with a particulars table, a 17-row results table and
 * signature lines. Each page routine adds one to the counter after drawing, so Print must be
 * called once per page, in order, starting from offset 0. PrintTotalPages, Print and
 * PrintReportV35Page2 each compute the same page total, so a change to one formula must be copied
 * to the other two.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout with 17 result rows on every content page and two leading pages (cover and
    /// notes) ahead of the content pages.
    /// </summary>
    [Serializable]
    class ReportPrintV17 : ReportPrintFormat
    {
        const int Set_1PreferPrintBatchOrPart = 0, Set_3PrintPersonSign = 3, Set_4PrintPersonSignPic = 4;
       

        public ReportPrintV17()
        {
            // Label for this layout, "portrait 17"; Note below records portrait printing and the
            // presence of a cover.
            this.Name = "纵向17—温州格式";
            this.Note = "打印方向：纵向打印\r\n报告封面：有\r\n";

            this.IsTransversePrint = false;
            // Rows per content page; the batchOffset formula in Print and all three page-total
            // formulas read this value.
            this.CountOfFirstPage = 17;
            // Must match the number of result rows Print draws, because Print uses
            // CountOfOtherPage as the row count (batchOffsetEnd) on every content page, the first
            // one included.
            this.CountOfOtherPage = 17;
            // The two leading pages are offsets 0 and 1, drawn by PrintReportV35Page1 and
            // PrintReportV35Page2; the content-page index math in Print assumes exactly two.
            this.CountOfCover = 2;
            this.PageOffSet = 0;
            // Starting at 0 makes the first Print call draw the cover; each page drawn adds one.
            this.PageInReportOffSet = 0;
            this.TotalPageCount = 1;    
            // Drawn centred in the large font on the cover page.
            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns the content pages needed for all members and batches plus the two leading pages,
        /// e.g. 20 entries give 2 content pages and 4 in total.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            // Members and batches share one list, so only their sum decides the number of pages.
            int AllPartBatchCount = report.PartCount + report.BatchCount;
            int ContentPageCount = 0;
            if (GetSetting(Set_1PreferPrintBatchOrPart))//先连续试块，后构件
            {
                // Integer ceiling of n/17: n=20 gives 19/17+1 = 2, n=17 gives 16/17+1 = 1, and n=0
                // still gives 1 page.
                ContentPageCount = (AllPartBatchCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                // Counts the pages after the first; a negative difference is taken as 0, so n=10
                // and n=0 both give 0, plus 1.
                ContentPageCount = Math.Max(0, AllPartBatchCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                // Adds the first page once entries spill past it: n=20 gives 0+1 = 1, then 2.
                // Because both per-page counts are 17, this branch matches the other one for any
                // n.
                if (AllPartBatchCount - this.CountOfFirstPage > 0)
                    ContentPageCount++;
            }
            
            //封面页
            ContentPageCount += CountOfCover;
            // Two leading pages are included, so 0 entries give 3 pages with either setting.
            return ContentPageCount;
        }
        /// <summary>
        /// Handles exactly one page per call and picks it from PageInReportOffSet. A content page
        /// places rows from the top margin down to top+980 in graphics units: 42 for the page
        /// label, 42 for the title, 252 for the particulars, 84 for the second title, 56 for the
        /// header, 476 for the rows and 56 for the signatures.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Every row on content pages is this tall; the vertical positions, the table heights
            // and the signature position are all multiples of it.
            int rowheight = 28;


            // Full printable width; the particulars table spans it, and the results table's name
            // column takes whatever the fixed columns leave.
            int width = right - left;
            Graphics graphics = e.Graphics;                        
            Font fontTitle = new Font("宋体", 20);
            Font fontWord = new Font("宋体", 10);
            Font fontBold = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            int curleft = left;
            int curtop = top;
            // Zero-based index into the combined batch-and-member list for the first row on this
            // page; set once the page type is known.
            int batchOffset = 0;
            // Number of rows to draw on this page.
            int batchOffsetEnd = 0;
            int dataCount = report.PartCount + report.BatchCount;
            // Local variable that hides the inherited TotalPageCount member; only this local is
            // used to stop paging and to print "page x of y".
            int TotalPageCount = 0;

            // Same formula as PrintTotalPages; the two must agree, or HasMorePages stops early or
            // late compared with the reported page count.
            if (GetSetting(Set_1PreferPrintBatchOrPart))//先连续试块，后构件
            {
                TotalPageCount = (dataCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                TotalPageCount = Math.Max(0, dataCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (dataCount - this.CountOfFirstPage > 0)
                    TotalPageCount++;
            }

            //封面
            TotalPageCount += CountOfCover;

            // Requests another page for every offset before the last; e.g. a total of 4 sets it at
            // offsets 0, 1 and 2 and leaves it false at offset 3, which ends the job.
            if (PageInReportOffSet < TotalPageCount - 1)
                e.HasMorePages = true;
            // Offset 0 is the cover, and that method advances the counter itself, so this branch
            // needs no increment.
            if (PageInReportOffSet == 0)
            {                
                PrintReportV35Page1(prj, report, e); 
            }
            else if (PageInReportOffSet == 1)
            {
                // Offset 1 is the notes and contact page, which also advances the counter itself.
                PrintReportV35Page2(prj, report, e); 
            }
            else
            {
                //页标题
                DrawText(graphics, new Rectangle(right - 200, curtop, 200, rowheight), fontWord, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet, TotalPageCount - 1), ReportPrintFormat.Alignment.Right);
                // The label above prints the offset as the page number and TotalPageCount - 1 as
                // the total, so the cover is not counted and the notes page is page 1; e.g. the
                // first content page (offset 2) of a 4-page job reads page 2 of 3.
                curtop += (int)(1.5 * rowheight);
                
                // 打印检测事项 start
                DrawText(graphics, new Rectangle(curleft, curtop, 200, rowheight), fontTitle, brush, "1、检测事项", ReportPrintFormat.Alignment.Left);

                curtop += (int)(1.5 * rowheight);

                // Particulars columns: label 100 wide, value 200 wide, second label 100 wide, then
                // the second value running to the right margin.
                int x0 = curleft;
                int x1 = x0 + 100;
                int x2 = x1 + 200;
                int x3 = x2 + 100;

                // The two label columns are boxed at the full 9-row height, which gives the
                // vertical dividers; the loop below adds the horizontal ones.
                graphics.DrawRectangle(pen, new Rectangle(x0, curtop, x1 - x0, 9 * rowheight));
                graphics.DrawRectangle(pen, new Rectangle(x2, curtop, x3 - x2, 9 * rowheight));


                graphics.DrawRectangle(pen, new Rectangle(x0, curtop, width, 9 * rowheight));
                // Nine row boxes of 28 each (252 in total), one for each label pair drawn below.
                for (int i = 0; i < 9; i++)
                {
                    graphics.DrawRectangle(pen, new Rectangle(x0, curtop + (i) * rowheight, width, rowheight));
                }
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "工程名称", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, prj.PrjName, ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "检测原因", ReportPrintFormat.Alignment.Center);
                // Report and project values come from positional indexes into their string tables;
                // each index must match what the data module stores at that position.
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(7), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "施工单位", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, prj.GetBasicString(7), ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "检测环境", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(6), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "建设单位", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, report.GetString(24), ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "回弹仪生产产家", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(16), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "设计单位", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, prj.GetBasicString(3), ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "回弹仪检定证号", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(23), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "监理单位", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, prj.GetBasicString(9), ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "回弹仪编号", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(14), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "监督单位", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, prj.GetBasicString(8), ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "混凝土生产单位", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(12), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "委托单号", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, prj.GetBasicString(2), ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "混凝土运输方式", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(27), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "检测依据", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "回弹仪率定值", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(21), ReportPrintFormat.Alignment.Left);

                curtop += rowheight;
                DrawText(graphics, new Rectangle(x0, curtop, x1 - x0, rowheight), fontWord, brush, "受理日期", ReportPrintFormat.Alignment.Center);
                // A missing acceptance date is shown as "--"; otherwise it is formatted with the
                // 年月日 characters and no leading zeros on month or day.
                string strConsignDate = "--";
                if (prj.ConsignDate != null)
                    strConsignDate = ((DateTime)prj.ConsignDate).ToString("yyyy年M月d日");
                DrawText(graphics, new Rectangle(x1, curtop, x2 - x1, rowheight), fontWord, brush, strConsignDate, ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(x2, curtop, x3 - x2, rowheight), fontWord, brush, "检测日期", ReportPrintFormat.Alignment.Center);
                DrawText(graphics, new Rectangle(x3, curtop, right - x3, rowheight), fontWord, brush, report.GetString(13), ReportPrintFormat.Alignment.Left);

                // 打印检测事项 end

                // 打印检测数据 start


                curtop += (int)(1.5 * rowheight);
                // Results title sits 1.5 rows below the last particulars row.
                DrawText(graphics, new Rectangle(left, curtop, 200, rowheight), fontTitle, brush, "2、检测结果", ReportPrintFormat.Alignment.Left);
                curtop += (int)(1.5 * rowheight);

                // First entry index for this page. Content pages start at offset 2, so offset 2
                // gives 17 + (2-3)*17 = 0 and offset 3 gives 17 + 0*17 = 17, one page of 17 rows
                // after another.
                batchOffset = CountOfFirstPage + (PageInReportOffSet - 3) * CountOfOtherPage;
                // Always 17 rows, the first content page included; it also sets the height of the
                // results frame.
                batchOffsetEnd = CountOfOtherPage;

                // Columns are laid out from the right edge leftward: four 50-wide strength
                // sub-columns (xd to right), age 50, pour date 100, design class 45; the sequence
                // column is the 30 units from the left margin.
                int xa = right - 50;
                int xb = xa - 50;
                int xc = xb - 50;
                int xd = xc - 50;
                int xe = xd - 50;

                int xf = xe - 100;
                int xg = xf - 45;
                // Name column runs from xh to xg and takes the rest; e.g. a width of 650 leaves
                // 650 - 30 - 345 = 275 for names.
                int xh = left + 30;


                // Left header cells are two rows tall so they line up beside the two-level
                // strength header.
                Rectangle rect = new Rectangle(left, curtop, xh - left, 2 * rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "序号", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xh, curtop, xg - xh, 2 * rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "构件名称、结构部位", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xg, curtop, xf - xg, 2 * rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "设计\n等级", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xf, curtop, xe - xf, 2 * rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "施工\n日期", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xe, curtop, xd - xe, 2 * rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "龄期\n(天)", ReportPrintFormat.Alignment.Center);

                // Strength header spans all four sub-columns on the first header row; the
                // sub-column headers fill the second row.
                rect = new Rectangle(xd, curtop, right - xd, rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xd, curtop + rowheight, xc - xd, rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "平均值", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xc, curtop + rowheight, xb - xc, rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "标准差", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xb, curtop + rowheight, xa - xb, rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "最小值", ReportPrintFormat.Alignment.Center);
                rect = new Rectangle(xa, curtop + rowheight, right - xa, rowheight);
                graphics.DrawRectangle(pen, rect);
                DrawText(graphics, rect, fontWord, brush, "推定值", ReportPrintFormat.Alignment.Center);

                // Data rows begin below the two header rows.
                curtop += 2 * rowheight;
                // The frame is always 17 rows tall, so a page with fewer entries still shows an
                // empty boxed area.
                graphics.DrawRectangle(pen, new Rectangle(left, curtop, right - left, batchOffsetEnd * rowheight));//画试块的外框

                // Fixed end of the results area; signatures are placed here whatever number of
                // rows was filled.
                int detectBottom = curtop + batchOffsetEnd * rowheight;
                int rowCnt = 0;

                // When this setting is on, batches are listed first and members after them in one
                // index; otherwise members come first. Both orders share the same index math.
                if (GetSetting(0))
                {
                    // Post-increment check: rowCnt goes from 0 to 17 over a full page and ends at
                    // 18 when the loop exits normally, but at k+1 when it breaks after drawing k
                    // rows.
                    while (rowCnt++ < batchOffsetEnd)
                    {
                        // Indexes below BatchCount are batches; higher ones fall through to
                        // members.
                        if (batchOffset < report.BatchCount)
                        {
                            CBatch bt = report.GetBatch(batchOffset);

                    
                            rect = new Rectangle(left, curtop, xh - left, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            // The sequence column shows the combined index counted from 1, so
                            // numbering continues across pages, with 18 on the second page.
                            DrawText(graphics, rect, fontWord, brush, string.Format("{0}", batchOffset + 1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xh, curtop, xg - xh, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.Name, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xg, curtop, xf - xg, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            // An unknown design class prints as "--" instead of the enum name.
                            if (bt.BatchDesignClass == DesignClass.Unknown)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, bt.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xf, curtop, xe - xf, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            string strPourDate = "--";
                            // A missing pour date prints as "--".
                            if (bt.PourTime != null)
                            {
                                strPourDate = ((DateTime)bt.PourTime).ToString("yyyy年M月d日");
                            }
                            DrawText(graphics, rect, fontWord, brush, strPourDate, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xe, curtop, xd - xe, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            // A negative age in days prints as "--".
                            if (bt.Days < 0)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, bt.Days.ToString(), ReportPrintFormat.Alignment.Center);


                            // Result strings are placed by index: 1 under average, 3 under
                            // standard deviation, 2 under minimum and 0 under estimated value; the
                            // two-row header order must match these indexes.
                            rect = new Rectangle(xd, curtop, xc - xd, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xc, curtop, xb - xc, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xb, curtop, xa - xb, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xa, curtop, right - xa, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(0), ReportPrintFormat.Alignment.Center);

                            curtop += rowheight;
                        }
                        else
                        {
                            // Converts the combined index to a member index, e.g. with 5 batches,
                            // combined index 7 is member 2.
                            int partOffset = batchOffset - report.BatchCount;

                            // Stops once both lists are used up, leaving curtop on the first empty
                            // row so the end marker can be drawn there.
                            if (partOffset >= report.PartCount)
                                break;

                            CPartData pt = report.GetPart(partOffset);

                            rect = new Rectangle(left, curtop, xh - left, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, string.Format("{0}", batchOffset + 1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xh, curtop, xg - xh, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.PartName, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xg, curtop, xf - xg, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            if (pt.DesignClass == DesignClass.Unknown)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, pt.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xf, curtop, xe - xf, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            string strPourDate = "--";
                            if (pt.PourTime != null)
                            {
                                strPourDate = ((DateTime)pt.PourTime).ToString("yyyy年M月d日");
                            }
                            DrawText(graphics, rect, fontWord, brush, strPourDate, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xe, curtop, xd - xe, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            if (pt.Days < 0)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, pt.Days.ToString(), ReportPrintFormat.Alignment.Center);


                            rect = new Rectangle(xd, curtop, xc - xd, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xc, curtop, xb - xc, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xb, curtop, xa - xb, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xa, curtop, right - xa, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(0), ReportPrintFormat.Alignment.Center);
                            curtop += rowheight;
                        }
                        // Advances the combined index once per row drawn, and in no other place.
                        batchOffset++;
                    }
                }
                else
                {
                    while (rowCnt++ < batchOffsetEnd)
                    {
                        // Member-first order: indexes below PartCount are members, the rest are
                        // batches.
                        if (batchOffset < report.PartCount)
                        {
                            CPartData pt = report.GetPart(batchOffset);

                            rect = new Rectangle(left, curtop, xh - left, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, string.Format("{0}", batchOffset + 1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xh, curtop, xg - xh, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.PartName, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xg, curtop, xf - xg, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            if (pt.DesignClass == DesignClass.Unknown)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, pt.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xf, curtop, xe - xf, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            string strPourDate = "--";
                            if (pt.PourTime != null)
                            {
                                strPourDate = ((DateTime)pt.PourTime).ToString("yyyy年M月d日");
                            }
                            DrawText(graphics, rect, fontWord, brush, strPourDate, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xe, curtop, xd - xe, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            if (pt.Days < 0)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, pt.Days.ToString(), ReportPrintFormat.Alignment.Center);


                            rect = new Rectangle(xd, curtop, xc - xd, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xc, curtop, xb - xc, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xb, curtop, xa - xb, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xa, curtop, right - xa, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, pt.GetResultString(0), ReportPrintFormat.Alignment.Center);
                            curtop += rowheight;

                        }
                        else
                        {
                            // Batch index after the members, e.g. with 10 members, combined index
                            // 12 is batch 2.
                            int batchOffet = batchOffset - report.PartCount;

                            // Ends the page's rows once all batches have been drawn.
                            if (batchOffet >= report.BatchCount)
                                break;

                            CBatch bt = report.GetBatch(batchOffet);

                            rect = new Rectangle(left, curtop, xh - left, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, string.Format("{0}", batchOffset + 1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xh, curtop, xg - xh, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.Name, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xg, curtop, xf - xg, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            if (bt.BatchDesignClass == DesignClass.Unknown)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, bt.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xf, curtop, xe - xf, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            string strPourDate = "--";
                            if (bt.PourTime != null)
                            {
                                strPourDate = ((DateTime)bt.PourTime).ToString("yyyy年M月d日");
                            }
                            DrawText(graphics, rect, fontWord, brush, strPourDate, ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xe, curtop, xd - xe, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            if (bt.Days < 0)
                                DrawText(graphics, rect, fontWord, brush, "--", ReportPrintFormat.Alignment.Center);
                            else
                                DrawText(graphics, rect, fontWord, brush, bt.Days.ToString(), ReportPrintFormat.Alignment.Center);

                            rect = new Rectangle(xd, curtop, xc - xd, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(1), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xc, curtop, xb - xc, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(3), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xb, curtop, xa - xb, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(2), ReportPrintFormat.Alignment.Center);
                            rect = new Rectangle(xa, curtop, right - xa, rowheight);
                            graphics.DrawRectangle(pen, rect);
                            DrawText(graphics, rect, fontWord, brush, bt.GetResultString(0), ReportPrintFormat.Alignment.Center);
                            curtop += rowheight;
                        }
                        // Advances the combined index once per row in this order too.
                        batchOffset++;
                    }
                }

                // True only when the loop broke because the data ran out (rowCnt is at most 17); a
                // full page leaves rowCnt at 18. E.g. 5 entries on the page give rowCnt 6, and the
                // "nothing below" note is drawn in row 6 of the name column.
                if (rowCnt < batchOffsetEnd + 1)
                    DrawText(graphics, new Rectangle(xh, curtop, xg - xh, rowheight), fontWord, brush, "以下没有检测内容", ReportPrintFormat.Alignment.Center);


                //签字 start
                curtop = detectBottom;
                //左边
                //主检1
                DrawText(graphics, new Rectangle(left, curtop, 100, rowheight), fontWord, brush, "主检1：", ReportPrintFormat.Alignment.Left);
                // First signature row: inspector 1 label at the left margin with the ID at +150,
                // and inspector 2 at +300 with the ID 200 from the right margin.
                DrawText(graphics, new Rectangle(left + 150, curtop, 100, rowheight), fontWord, brush, " 上岗证号：" + report.GetTestPersonID(0), ReportPrintFormat.Alignment.Left);
                //右边一部分
                DrawText(graphics, new Rectangle(left + 300, curtop, 100, rowheight), fontWord, brush, "主检2：", ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(right - 200, curtop, 200, rowheight), fontWord, brush, " 上岗证号：" + report.GetTestPersonID(1), ReportPrintFormat.Alignment.Left);
                //左边
                curtop += rowheight;
                // Second signature row: the unit seal label at the left, the reviewer at +260 and
                // the approver 150 from the right margin.
                DrawText(graphics, new Rectangle(left, curtop, 100, rowheight), fontWord, brush, "检测单位（公章）", ReportPrintFormat.Alignment.Left);

                //右边一部分
                DrawText(graphics, new Rectangle(left + 260, curtop, 100, rowheight), fontWord, brush, "审核：", ReportPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(right - 150, curtop, 150, rowheight), fontWord, brush, "批准：", ReportPrintFormat.Alignment.Left);

                // Name or signature positions sit just after each label: inspectors 1 and 2 on the
                // first row (hence curtop - rowheight), reviewer and approver on the second row.
                int x_k = left + 50;
                int x_k1 = left + 300 + 50;
                int x_k2 = left + 260 + 40;
                int x_k3 = right - 150 + 40;
                // Printed names take priority; signature images are used only when name printing
                // is off and the image setting is on, and with both off the spaces stay blank.
                if (GetSetting(Set_3PrintPersonSign))//打印签名字
                {
                    DrawText(graphics, new Rectangle(x_k, curtop - rowheight, 100, rowheight), fontWord, brush, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
                    DrawText(graphics, new Rectangle(x_k1, curtop - rowheight, 100, rowheight), fontWord, brush, report.GetTestPerson(1), ReportPrintFormat.Alignment.Left);
                    DrawText(graphics, new Rectangle(x_k2, curtop, 100, rowheight), fontWord, brush, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                    DrawText(graphics, new Rectangle(x_k3, curtop, 100, rowheight), fontWord, brush, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                }
                else if (GetSetting(Set_4PrintPersonSignPic))//打印签名图片
                {
                    // Persons 0 to 3 are inspector 1, inspector 2, reviewer and approver, matching
                    // the text branch above.
                    PrintImage(graphics, x_k, curtop - rowheight, report.GetPersonPath(0));
                    PrintImage(graphics, x_k1, curtop - rowheight, report.GetPersonPath(1));
                    PrintImage(graphics, x_k2, curtop, report.GetPersonPath(2));
                    PrintImage(graphics, x_k3, curtop, report.GetPersonPath(3));
                }
                //签字 end

                PageInReportOffSet++;
            }

            // Released on every path; the cover and notes pages release their own resources as
            // well.
            fontTitle.Dispose();
            fontWord.Dispose();
            fontBold.Dispose();
            stringFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
        }


        /// <summary>
        /// Draws the cover at offset 0: two logos, the report title, project, client and report
        /// number on underlined fields, then the testing unit name and report date.
        /// </summary>
        public void PrintReportV35Page1(CProject prj, CReport report, PrintPageEventArgs e)//封面
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // The title and the logo spacing use 30-unit rows; the fields below use 28-unit rows.
            int rowheight = 30;
            int rowheight2 = 28;
            int width = right - left;
            Graphics graphics = e.Graphics;
            
            Font fontTitle = new Font("宋体", 25);
            Font fontCover = new Font("宋体", 20);
            Font fontBold = new Font("宋体", 16, FontStyle.Bold);
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            int curleft = left;
            int curtop = top;           

            // Moves 180 down; the logos are drawn 100 above this line, so their bottom edges meet
            // at curtop.
            curtop += 6 * rowheight;
            // Loads the logo from an embedded resource by manifest name; that name has to match
            // the resource built into this assembly.
            Image imgLogo = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.WZ.jpg"));
            graphics.DrawImage(imgLogo, curleft, curtop - 100, 180, 100);
            imgLogo.Dispose();

            imgLogo = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.WZZ.jpg"));
            // Second logo is 300 by 100 and flush with the right margin, level with the first.
            graphics.DrawImage(imgLogo, right - 300, curtop - 100, 300, 100);
            imgLogo.Dispose();

            curtop += rowheight;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight), fontTitle, brush, ReportTitle, ReportPrintFormat.Alignment.Center);

            // Leaves a 224-unit gap between the title and the first field.
            curtop += 8 * rowheight2;

            DrawText(graphics, new Rectangle(curleft + 50, curtop, 400, rowheight2), fontCover, brush, "工程名称", ReportPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(curleft + 200, curtop, 400, rowheight2), fontCover, brush, prj.PrjName, ReportPrintFormat.Alignment.Left);
            // Underline starts where the value begins (left + 200) and ends 50 before the right
            // margin, one row below the text top.
            graphics.DrawLine(pen, new Point(curleft + 200, curtop + rowheight2), new Point(right - 50, curtop + rowheight2));

            // Fields are spaced three 28-unit rows apart.
            curtop += 3 * rowheight2;

            DrawText(graphics, new Rectangle(curleft + 50, curtop, 400, rowheight2), fontCover, brush, "委托单位", ReportPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(curleft + 200, curtop, 400, rowheight2), fontCover, brush, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
            graphics.DrawLine(pen, new Point(curleft + 200, curtop + rowheight2), new Point(right - 50, curtop + rowheight2));

            curtop += 3 * rowheight2;

            DrawText(graphics, new Rectangle(curleft + 50, curtop, 400, rowheight2), fontCover, brush, "报告编号", ReportPrintFormat.Alignment.Left);

            DrawText(graphics, new Rectangle(curleft + 200, curtop, 400, rowheight2), fontCover, brush, report.ReportName, ReportPrintFormat.Alignment.Left);
            graphics.DrawLine(pen, new Point(curleft + 200, curtop + rowheight2), new Point(right - 50, curtop + rowheight2));

            curtop += 7 * rowheight2;
            // Testing unit name comes from the static BaseUnitTable field, not from the project or
            // the report.
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight), fontCover, brush, "检测单位：" + BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Left);//企业名称
            curtop += 2 * rowheight2;
            string strReportDate = "--";
            // Report date prints as "--" when not set.
            if (report.ReportDate != null)
                strReportDate = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight), fontCover, brush, "报告日期：" + strReportDate, ReportPrintFormat.Alignment.Center);

            // Advances to offset 1 so the next Print call draws the notes page.
            PageInReportOffSet++;

            fontTitle.Dispose();
            fontCover.Dispose();
            fontBold.Dispose();
            stringFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Drawn at offset 1, the second sheet printed: page label, numbered notes on report
        /// validity, then the testing unit's address, postcode and phone near the bottom.
        /// </summary>
        public void PrintReportV35Page2(CProject prj, CReport report, PrintPageEventArgs e)//封底
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int rowheight = 30;
            int rowheight2 = 28;
            int width = right - left;
            Graphics graphics = e.Graphics;
            Font fontCover = new Font("宋体", 20, FontStyle.Bold);
            Font fontBack = new Font("宋体", 18);
            Font fontTable = new Font("宋体", 12);
            Font fontTableTitle = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;
            int curleft = left;
            int curtop = top;
            int dataCount;
            int TotalPageCount;


            // Page total is recomputed with the same formula as Print and PrintTotalPages, only
            // for the "page x of y" label.
            dataCount = report.PartCount + report.BatchCount;

            if (GetSetting(Set_1PreferPrintBatchOrPart))//先连续试块，后构件
            {
                TotalPageCount = (dataCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                TotalPageCount = Math.Max(0, dataCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (dataCount - this.CountOfFirstPage > 0)
                    TotalPageCount++;
            }

            //封面
            TotalPageCount += CountOfCover;

            // Here the offset is 1, so this sheet reads page 1 of the total minus the cover.
            DrawText(graphics, new Rectangle(right - 200, curtop, 200, rowheight2), fontBack, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet, TotalPageCount - 1), ReportPrintFormat.Alignment.Right);
            curtop += (int)(1.5 * rowheight2);

            //注意事项
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontCover, brush, "注意事项", ReportPrintFormat.Alignment.Center);

            // The gap below the heading uses the 30-unit row (60), while the notes below are
            // spaced 56 apart.
            curtop += 2 * rowheight;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "1、报告无检测报告专用章或检测单位公章无效。", ReportPrintFormat.Alignment.Left);

            curtop += 2 * rowheight2;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "2、报告无检测、审核、批准人员签字无效。", ReportPrintFormat.Alignment.Left);

            curtop += 2 * rowheight2;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "3、未经检测室书面同意，不得部分复制本报告。", ReportPrintFormat.Alignment.Left);

            curtop += 2 * rowheight2;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "4、本检测结果仅对所检样品（或构件）有效。", ReportPrintFormat.Alignment.Left);

            curtop += 2 * rowheight2;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "5、复制报告未经加盖检测报告专用章或检测单位公章无效。", ReportPrintFormat.Alignment.Left);

            curtop += 2 * rowheight2;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "检测单位公章无效。", ReportPrintFormat.Alignment.Left);


            //单位信息
            curtop += 2 * rowheight2;
            // Pushes the contact block 15 rows (420 units) below the last note, toward the bottom
            // of the page.
            curtop += 13 * rowheight2;
            // Address, postcode and phone come from static BaseUnitTable fields shared by every
            // report.
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "单位地址：" + DataModule.BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);//地址

            curtop += 2 * rowheight2;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "邮政编码：" + DataModule.BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);//邮政编码

            curtop += 2 * rowheight2;
            DrawText(graphics, new Rectangle(curleft, curtop, width, rowheight2), fontBack, brush, "电话：" + DataModule.BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);//电话

            curtop += 2 * rowheight2;
            // Advances to offset 2 so the next Print call draws the first content page, starting
            // at entry 0.
            PageInReportOffSet++;

            fontCover.Dispose();
            fontBack.Dispose();
            fontTable.Dispose();
            fontTableTitle.Dispose();
            stringFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

    }
}
