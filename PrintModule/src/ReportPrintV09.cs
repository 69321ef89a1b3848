/*
 * Draws one page of a portrait concrete-strength report each time Print is called from a PrintPage
 * event, and tells the print system how many pages the report needs. PrintTotalPages and Print use
 * the same page-count formula over the combined number of pour batches and members.
 * PageInReportOffSet is the state that ties the calls together: Print picks its slice of table
 * rows from it, sets HasMorePages from it and advances it by one at the end. Each page is drawn
 * top to bottom by moving a running top coordinate: page counter, unit name, title, project block,
 * a fixed 18-slot table, then equipment and signatures. The equipment and signature block always
 * sits at the same place under the table, however many rows were filled.
 */
using System.Drawing;
using System.Drawing.Printing;
using DataModule;


namespace PrintModule
{
    /// <summary>
    /// Layout variant with no cover and the same row capacity on every page; GetSetting, DrawText
    /// and PrintImage are inherited from ReportPrintFormat and drive the option switches and text
    /// or image drawing below.
    /// </summary>
    [System.Serializable]
    class ReportPrintV09: ReportPrintFormat
    {
        /// <summary>
        /// Fixes the layout constants that both methods read. PageInReportOffSet starting at 0
        /// means the first Print call draws the first page.
        /// </summary>
        public ReportPrintV09() : base()
        {
            Name = "纵向09—示例检测单位";

            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";

            IsTransversePrint = false; // 纵向打印

            // Rows per table page. Print starts page n at CountOfFirstPage + (n - 1) *
            // CountOfOtherPage but gives every page, the first included, CountOfOtherPage slots,
            // so keep the two equal: with 20 and 18, page 0 would draw rows 0 to 17 and page 1
            // would start at row 20.
            CountOfFirstPage = 18;
            CountOfOtherPage = 18;

            // No cover page, so Print goes straight to the page counter.
            CountOfCover = 0;

            PageOffSet = 0;
            // Zero-based page being printed. Print reads it to choose its rows and the counter
            // text, then increments it.
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Counts pages from the batch and member total. With setting 1 on, every page is treated
        /// alike: 37 rows give (37 - 1) / 18 + 1 = 3. Otherwise the first page's rows are taken off
        /// first: (37 - 18 - 1) / 18 + 1 = 2, plus one because 37 - 18 &gt; 0, again 3. With both
        /// capacities at 18 the two branches agree for any total.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int totalCount = report.PartCount + report.BatchCount;
            int totalPage = 0;
            if (GetSetting(1))
            {
                totalPage = (totalCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // A negative difference is taken as 0, so 18 rows or fewer give 0 / 18 + 1 = 1 and
                // no extra page, while 19 rows give 0 / 18 + 1 = 1 plus one for the overflow, 2.
                totalPage = System.Math.Max(0, totalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (totalCount - CountOfFirstPage > 0)
                    totalPage ++;
            }
            return totalPage;
        }

        /// <summary>
        /// Draws the page numbered by PageInReportOffSet into e.Graphics. All positions come from
        /// e.MarginBounds, in hundredths of an inch by default, so the layout follows the page
        /// settings. The print system calls it once per PrintPage event, and the increment at the
        /// end makes the next call draw the next page.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int g_LeftMargin = e.MarginBounds.Left;
            int g_TopMargin = e.MarginBounds.Top;
            int g_RightMargin = e.MarginBounds.Right;
            // Unit-name and title lines use 30. The project lines and every table row use 28, and
            // the table frame height and footer position are computed from 28.
            int g_RowHeigh = 30;   // 行高
            int g_RowLittleHeigh = 28;  // 小行高
            int g_Width = g_RightMargin - g_LeftMargin;   // 表格宽度

            Graphics g = e.Graphics;

            // f1 is for the title, f2 for all body and table text, f3 for the unit name. All three
            // are disposed at the end of the page.
            Font f1 = new Font("宋体", 16, FontStyle.Bold);
            Font f2 = new Font("宋体", 10);
            Font f3 = new Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);
            // Used only by the two g.DrawString calls for the unit name and the title. DrawText
            // calls take their own Alignment argument instead.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center; // 中对齐
            drawFormat.LineAlignment = StringAlignment.Center;   // 文本行在区域中的对齐方式
            // LineLimit draws only lines that fit whole in the rectangle, so an overlong unit name
            // or title loses lines instead of spilling into the next row.
            drawFormat.FormatFlags = StringFormatFlags.LineLimit;

            int left = g_LeftMargin;
            int top = g_TopMargin;

            #region 已经打印的记录序号

            // countForPrinted is the zero-based position, in the combined batch-and-member
            // sequence, of the next row to draw. countForNextPrint is the number of row slots this
            // page has.
            int countForPrinted = 0;
            int countForNextPrint = 0;

            #endregion
            // Repeats the PrintTotalPages formula, so the counter text and HasMorePages agree with
            // the page count given to the print system. A change to one copy must be made in both.
            int totalCount = report.PartCount + report.BatchCount;
            int totalPage = 0;
            if (GetSetting(1))
            {
                totalPage = (totalCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                totalPage = System.Math.Max(0, totalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (totalCount - CountOfFirstPage > 0)
                    totalPage++;
            }
            // Asks for another PrintPage event while pages remain after this one. With 3 pages,
            // offsets 0 and 1 set it and offset 2 leaves it false, which ends the job.
            if (PageInReportOffSet < totalPage - 1)
                e.HasMorePages = true;
            #region 画出页码
            {
                // Counter text uses PageInReportOffSet + 1 over totalPage, right-aligned in a
                // 300-wide box that ends at the right margin.
                DrawText(g, new Rectangle(
                                    g_RightMargin - 300,
                                    top, 300, g_RowLittleHeigh),
                            f2, b, 
                            string.Format(" 第{0}页共{1}页",PageInReportOffSet + 1, totalPage),
                            Alignment.Right);
                top += g_RowLittleHeigh;
            }
            #endregion
            #region 报告封面，默认打印本单位名称

            // The unit name is centred in bold across the full width between the margins.
            g.DrawString(BaseUnitTable.Field_Name, f3, b, new Rectangle(
                                                              left,
                                                              top, g_Width, g_RowHeigh),
                         drawFormat);
            top += g_RowHeigh;
            #endregion

            #region 打印报告头

            g.DrawString(ReportTitle, f1, b, new Rectangle(left, top, g_Width, g_RowHeigh), drawFormat);
            // Advancing two rows leaves a blank line between the title and the project block.
            top += g_RowHeigh * 2;
            #endregion

            #region 打印试验报告表格头

            // The project block has two text boxes per line. The left one starts at the margin and
            // is 130 wide. The right one starts 330 from the margin and is also 130 wide, so there
            // is a 200 gap between them.
            int firstColumnLeft = left;
            int secondColumnLeft = firstColumnLeft + 130;
            int secondColumnWidth = 200;
            int thirdColumnLeft = secondColumnLeft + secondColumnWidth;
            int thirdColumnWidth = 130;
            DrawText(g, new Rectangle(firstColumnLeft, top, secondColumnLeft - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "工程名称：" + prj.PrjName, Alignment.Left);
            // thirdColumnLeft + thirdColumnWidth - thirdColumnLeft is simply thirdColumnWidth,
            // 130.
            DrawText(g, new Rectangle(thirdColumnLeft, top, thirdColumnLeft+thirdColumnWidth - thirdColumnLeft, g_RowLittleHeigh),
                     f2, b, "委托编号：" + prj.GetBasicString((int)BasicInfo.entrustID), Alignment.Left);
            top += g_RowLittleHeigh;

            DrawText(g, new Rectangle(firstColumnLeft, top, secondColumnLeft - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "委托单位：" + prj.GetBasicString((int)BasicInfo.entrustUnit), Alignment.Left);
            DrawText(g, new Rectangle(thirdColumnLeft, top, thirdColumnLeft + thirdColumnWidth - thirdColumnLeft, g_RowLittleHeigh),
                     f2, b, "合同编号：" + prj.GetBasicString((int)BasicInfo.specTwo), Alignment.Left);
            top += g_RowLittleHeigh;

            DrawText(g, new Rectangle(firstColumnLeft, top, secondColumnLeft - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "施工单位：" + prj.GetBasicString((int)BasicInfo.contractor), Alignment.Left);
            DrawText(g, new Rectangle(thirdColumnLeft, top, thirdColumnLeft + thirdColumnWidth - thirdColumnLeft, g_RowLittleHeigh),
                     f2, b, "检测日期：" + report.GetString((int)ReportInfo.testDate), Alignment.Left);
            top += g_RowLittleHeigh;

            DrawText(g, new Rectangle(firstColumnLeft, top, secondColumnLeft - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "结构名称：" + report.GetString((int)ReportInfo.structName), Alignment.Left);
            DrawText(g, new Rectangle(thirdColumnLeft, top, thirdColumnLeft + thirdColumnWidth - thirdColumnLeft, g_RowLittleHeigh),
                     f2, b, "浇筑运输方式：" + report.GetString((int)ReportInfo.pourWay), Alignment.Left);
            top += g_RowLittleHeigh;

            // The test-standard line and the results heading span the full width, because they are
            // single entries rather than label pairs.
            DrawText(g, new Rectangle(firstColumnLeft, top, g_RightMargin - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "一、试验方法标准：" + prj.GetSpecName(0), Alignment.Left);
            top += g_RowLittleHeigh;

            DrawText(g, new Rectangle(firstColumnLeft, top, g_RightMargin - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "二、试验结果：（详见附表）", Alignment.Left);
            top += g_RowLittleHeigh;
            #endregion

            // Start row for this page in the combined sequence. Page 0 gives 18 + (0 - 1) * 18 =
            // 0, page 1 gives 18, page 2 gives 36. It is recomputed from PageInReportOffSet on
            // every call, so no row position is carried between calls.
            countForPrinted = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
            // Every page, the first included, gets CountOfOtherPage slots.
            countForNextPrint = CountOfOtherPage;

            #region 表头格子位置

            // Columns are laid out leftward from the right margin, so the numeric columns keep
            // fixed widths and the structure-part column takes what is left. The widths are
            // estimate 45, average 45, ten test areas of 35, design strength 40 and age 40, 520 in
            // all. With margins at 100 and 750, the part column is 650 - 520 = 130 wide.
            int arrow = 45;
            int arrowPlus = 35;
            int headWidth = 40;

            int eleventh = g_RightMargin-arrow;
            int twelve = eleventh -arrow;
            int thireten = twelve - arrowPlus;
            // Test area 10 lies between thireten and twelve and area 9 between tenth and thireten.
            // Each step left moves down one area number, and area 1 lies between second and third.
            int tenth = thireten - arrowPlus;
            int nineth = tenth - arrowPlus;
            int eighth = nineth - arrowPlus;
            int seventh = eighth - arrowPlus;
            int sixth = seventh - arrowPlus;
            int fifth = sixth - arrowPlus;
            int fouth = fifth - arrowPlus;
            int third = fouth- arrowPlus;
            int second = third - arrowPlus;
            int first = second - headWidth;
            int beginning = first - headWidth;
            #endregion

            #region 表头

            // The part, age and design-strength cells, and the two result cells on the right, are
            // two rows high. The test-area group is split into a heading row and a numbered row
            // beneath it.
            Rectangle ret = new Rectangle(left, top, beginning - left, 2 * g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "结构部位", Alignment.Center);
            ret = new Rectangle(beginning, top, first - beginning, 2 * g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, " 龄期\n（天）", Alignment.Center);
            ret = new Rectangle(first, top, second - first, 2 * g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, " 设计\n 强度\n (MPa)", Alignment.Center);

            // The group heading spans from second to twelve, ten areas of 35, which is 350 wide.
            ret = new Rectangle(second, top, twelve - second, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "各测区强度值（MPa）", Alignment.Center);
            ret = new Rectangle(second, top + g_RowLittleHeigh, third - second, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "1", Alignment.Center);
            ret = new Rectangle(third, top + g_RowLittleHeigh, fouth - third, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "2", Alignment.Center);
            ret = new Rectangle(fouth, top + g_RowLittleHeigh, fifth - fouth, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "3", Alignment.Center);
            ret = new Rectangle(fifth, top + g_RowLittleHeigh, sixth - fifth, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "4", Alignment.Center);
            ret = new Rectangle(sixth, top + g_RowLittleHeigh, seventh - sixth, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "5", Alignment.Center);
            ret = new Rectangle(seventh, top + g_RowLittleHeigh, eighth - seventh, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "6", Alignment.Center);
            ret = new Rectangle(eighth, top + g_RowLittleHeigh, nineth - eighth, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "7", Alignment.Center);
            ret = new Rectangle(nineth, top + g_RowLittleHeigh, tenth - nineth, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "8", Alignment.Center);
            ret = new Rectangle(tenth, top + g_RowLittleHeigh, thireten - tenth, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "9", Alignment.Center);
            ret = new Rectangle(thireten, top + g_RowLittleHeigh, twelve-thireten, g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, "10", Alignment.Center);

            ret = new Rectangle(twelve, top, eleventh - twelve, 2 * g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, " 平均\n 强度\n（MPa）", Alignment.Center);
            ret = new Rectangle(eleventh, top, g_RightMargin - eleventh, 2 * g_RowLittleHeigh);
            g.DrawRectangle(p, ret);
            DrawText(g, ret, f2, b, " 强度\n 推定值\n（MPa）", Alignment.Center);
            #endregion

            // One outer frame covers all slots, so unused slots on the last page still show as an
            // empty framed block. bottomOfContent marks where the footer goes whatever the number
            // of rows drawn.
            top += 2 * g_RowLittleHeigh;
            g.DrawRectangle(p, new Rectangle(left, top, (g_RightMargin - left),
                            countForNextPrint * g_RowLittleHeigh));
            int bottomOfContent = top + countForNextPrint*g_RowLittleHeigh;

            #region 画表格内容，注意：countForNextPrint 为浇筑批产品与普通产品数量之和
            // count is post-incremented in the loop test. After a full page the failing test 18 <
            // 18 leaves it at 19. A break after k rows leaves it at k + 1, at most 18. The marker
            // check after the loops relies on this difference.
            int count = 0;
            // Setting 0 puts all batches before all members in the combined sequence, and the else
            // branch puts members first. Either way one index runs across both lists and across
            // pages.
            if (GetSetting(0))  // 优先打印浇筑批产品
            {
                while (count++ < countForNextPrint)
                {
                    // Batch rows carry no per-area values. They show the name, age, grade, ten "/"
                    // cells and the batch's two result strings.
                    if (countForPrinted < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(countForPrinted);
                        ret = new Rectangle(left, top, beginning - left, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, batch.Name, Alignment.Center); //画结构类型
                        ret = new Rectangle(beginning, top, first - beginning, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        // A negative age prints as "--" rather than a number.
                        if (batch.Days < 0)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, batch.Days.ToString(), Alignment.Center);
                        ret = new Rectangle(first, top, second - first, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        // Design class None prints as "--". Any other value prints its enum member
                        // name via ToString.
                        if (batch.BatchDesignClass == DesignClass.None)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, batch.BatchDesignClass.ToString(), Alignment.Center);
                        // 十个测区
                        ret = new Rectangle(second, top, third - second, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(third, top, fouth - third, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(fouth, top, fifth - fouth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(fifth, top, sixth - fifth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(sixth, top, seventh - sixth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(seventh, top, eighth - seventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(eighth, top, nineth - eighth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(nineth, top, tenth - nineth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(tenth, top, thireten - tenth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(thireten, top, twelve - thireten, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(twelve, top, eleventh - twelve, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        // Index 1 of GetResultString fills the average column and index 0 the
                        // estimated column, in both the batch and member rows.
                        DrawText(g, ret, f2, b, batch.GetResultString(1), Alignment.Center);
                        ret = new Rectangle(eleventh, top, g_RightMargin - eleventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, batch.GetResultString(0), Alignment.Center);
                        top += g_RowLittleHeigh;
                    }
                    else
                    {
                        // Converts the combined position to a member index. With 3 batches,
                        // position 18 on page 1 is member 15.
                        int tmpCountForPart = countForPrinted - report.BatchCount;
                        // Stops once members run out, leaving count below countForNextPrint + 1 so
                        // the end marker is drawn on this page. With 3 batches and 20 members,
                        // page 1 draws members 15 to 19 and breaks at the sixth slot.
                        if (tmpCountForPart >= report.PartCount)
                            break;
                        CPartData part = report.GetPart(tmpCountForPart);
                        ret = new Rectangle(left, top, beginning - left, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, part.PartName, Alignment.Center); //画结构类型
                        ret = new Rectangle(beginning, top, first - beginning, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        if (part.Days < 0)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, part.Days.ToString(), Alignment.Center);
                        ret = new Rectangle(first, top, second - first, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        if (part.DesignClass == DesignClass.None)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, part.DesignClass.ToString(), Alignment.Center);
                        // 十个测区
                        ret = new Rectangle(second, top, third - second, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        string strOne = "/";
                        // An area that GetArea returns null for prints "/". Otherwise its strength
                        // string fills the cell. GetArea is called once for the check and again
                        // for the value.
                        if (part.GetArea(0) != null)
                        {
                            strOne = part.GetArea(0).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(third, top, fouth - third, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(1) != null)
                        {
                            strOne = part.GetArea(1).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(fouth, top, fifth - fouth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(2) != null)
                        {
                            strOne = part.GetArea(2).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(fifth, top, sixth - fifth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(3) != null)
                        {
                            strOne = part.GetArea(3).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(sixth, top, seventh - sixth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(4) != null)
                        {
                            strOne = part.GetArea(4).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(seventh, top, eighth - seventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(5) != null)
                        {
                            strOne = part.GetArea(5).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(eighth, top, nineth - eighth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(6) != null)
                        {
                            strOne = part.GetArea(6).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(nineth, top, tenth - nineth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(7) != null)
                        {
                            strOne = part.GetArea(7).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(tenth, top, thireten - tenth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(8) != null)
                        {
                            strOne = part.GetArea(8).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(thireten, top, twelve - thireten, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(9) != null)
                        {
                            strOne = part.GetArea(9).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(twelve, top, eleventh - twelve, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, part.GetResultString(1), Alignment.Center);
                        ret = new Rectangle(eleventh, top, g_RightMargin- eleventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, part.GetResultString(0), Alignment.Center);
                        top += g_RowLittleHeigh;
                    }
                    // Advances only after a row is drawn, because a break skips this line.
                    countForPrinted++;
                }
            }
            else
            {
                // Mirrors the branch above with members first. With 20 members and 3 batches, page
                // 1 starts at 18: members 18 and 19, then batches 0 to 2 (position 20 - 20 = 0),
                // then a break at position 23.
                while (count++ < countForNextPrint)
                {
                    if (countForPrinted < report.PartCount)
                    {
                        CPartData part = report.GetPart(countForPrinted);
                        ret = new Rectangle(left, top, beginning - left, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, part.PartName, Alignment.Center); //画结构类型
                        ret = new Rectangle(beginning, top, first - beginning, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        if (part.Days < 0)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, part.Days.ToString(), Alignment.Center);
                        ret = new Rectangle(first, top, second - first, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        if (part.DesignClass == DesignClass.None)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, part.DesignClass.ToString(), Alignment.Center);
                        ret = new Rectangle(second, top, third - second, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        string strOne = "/";
                        if (part.GetArea(0) != null)
                        {
                            strOne = part.GetArea(0).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(third, top, fouth - third, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(1) != null)
                        {
                            strOne = part.GetArea(1).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(fouth, top, fifth - fouth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(2) != null)
                        {
                            strOne = part.GetArea(2).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(fifth, top, sixth - fifth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(3) != null)
                        {
                            strOne = part.GetArea(3).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(sixth, top, seventh - sixth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(4) != null)
                        {
                            strOne = part.GetArea(4).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(seventh, top, eighth - seventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(5) != null)
                        {
                            strOne = part.GetArea(5).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(eighth, top, nineth - eighth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(6) != null)
                        {
                            strOne = part.GetArea(6).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(nineth, top, tenth - nineth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(7) != null)
                        {
                            strOne = part.GetArea(7).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(tenth, top, thireten - tenth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(8) != null)
                        {
                            strOne = part.GetArea(8).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(thireten, top, twelve - thireten, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        strOne = "/";
                        if (part.GetArea(9) != null)
                        {
                            strOne = part.GetArea(9).GetAreaStrengthHS();
                        }
                        DrawText(g, ret, f2, b, strOne, Alignment.Center);
                        ret = new Rectangle(twelve, top, eleventh - twelve, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, part.GetResultString(1), Alignment.Center);
                        ret = new Rectangle(eleventh, top, g_RightMargin - eleventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, part.GetResultString(0), Alignment.Center);
                        top += g_RowLittleHeigh;
                    }
                    else
                    {
                        // Converts the combined position to a batch index once all members are
                        // used up.
                        int tmpCountForBatch = countForPrinted - report.PartCount;
                        if (tmpCountForBatch >= report.BatchCount)
                            break;
                        CBatch batch = report.GetBatch(tmpCountForBatch);
                        ret = new Rectangle(left, top, beginning - left, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, batch.Name, Alignment.Center); // 画结构类型
                        ret = new Rectangle(beginning, top, first - beginning, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        if (batch.Days < 0)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, batch.Days.ToString(), Alignment.Center);
                        ret = new Rectangle(first, top, second - first, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        if (batch.BatchDesignClass == DesignClass.None)
                            DrawText(g, ret, f2, b, "--", Alignment.Center);
                        else
                            DrawText(g, ret, f2, b, batch.BatchDesignClass.ToString(), Alignment.Center);
                        // 十个测区
                        ret = new Rectangle(second, top, third - second, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(third, top, fouth - third, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(fouth, top, fifth - fouth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(fifth, top, sixth - fifth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(sixth, top, seventh - sixth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(seventh, top, eighth - seventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(eighth, top, nineth - eighth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(nineth, top, tenth - nineth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(tenth, top, thireten - tenth, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(thireten, top, twelve - thireten, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, "/", Alignment.Center);
                        ret = new Rectangle(twelve, top, eleventh - twelve, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, batch.GetResultString(1), Alignment.Center);
                        ret = new Rectangle(eleventh, top, g_RightMargin - eleventh, g_RowLittleHeigh);
                        g.DrawRectangle(p, ret);
                        DrawText(g, ret, f2, b, batch.GetResultString(0), Alignment.Center);
                        top += g_RowLittleHeigh;
                    }
                    countForPrinted++;
                }
            }
            // True only when a loop hit break, meaning the data ended on this page. After 5 rows
            // count is 6, below 19, so the marker goes in the age column of the slot under the
            // last row. If the data ends exactly on the 18th slot, no break occurs, count is 19
            // and no marker is drawn.
            if (count < countForNextPrint + 1)
                DrawText(g, new Rectangle(beginning, top, first - beginning, g_RowLittleHeigh), f2, b,
                        "以下没有检测内容", Alignment.Center);
            #endregion
            // Jumps to the fixed line below the frame rather than following the last drawn row, so
            // the footer sits at the same height on every page.
            top = bottomOfContent;
            DrawText(g, new Rectangle(firstColumnLeft, top, g_RightMargin - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "三、主要实验仪器设备：", Alignment.Left);
            top += g_RowLittleHeigh;
            // The single equipment line takes its instrument code from the report's gaugeCode
            // string.
            DrawText(g, new Rectangle(firstColumnLeft, top, g_RightMargin - firstColumnLeft, g_RowLittleHeigh),
                     f2, b, "1、回弹仪（" + report.GetString((int) ReportInfo.gaugeCode) + "）", Alignment.Left);
            top += g_RowLittleHeigh;
            // Three signature labels sit 260 apart from the left margin. The names or images start
            // 40 to the right of each label, at oneX, twoX and thrX.
            DrawText(g, new Rectangle(firstColumnLeft, top, 100, g_RowLittleHeigh),
                     f2, b, "试验：", Alignment.Left);
            DrawText(g, new Rectangle(firstColumnLeft+260, top, 120, g_RowLittleHeigh),
                     f2, b, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(firstColumnLeft + 520, top, 120, g_RowLittleHeigh),
                     f2, b, "主管：", Alignment.Left);

            int oneX = firstColumnLeft + 40;
            int twoX = firstColumnLeft + 260 + 40;
            int thrX = firstColumnLeft+ 520 + 40;
            // Setting 3 prints the three names as text and takes precedence over setting 4, which
            // prints their images from the report's stored paths. With neither set, the signature
            // places stay blank.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(oneX, top, 100, g_RowLittleHeigh),
                         f2, b, report.GetTestPerson((int) TestPersonFlag.Test), Alignment.Left);
                DrawText(g, new Rectangle(twoX, top, 100, g_RowLittleHeigh),
                         f2, b, report.GetTestPerson((int) TestPersonFlag.Reviewing), Alignment.Left);
                DrawText(g, new Rectangle(thrX, top, 100, g_RowLittleHeigh),
                         f2, b, report.GetTestPerson((int) TestPersonFlag.Approve), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // Each image is placed with its top-left corner at the label row's top and the
                // person's x offset.
                PrintImage(g, oneX, top, report.GetPersonPath((int) TestPersonFlag.Test));
                PrintImage(g, twoX, top, report.GetPersonPath((int) TestPersonFlag.Reviewing));
                PrintImage(g, thrX, top, report.GetPersonPath((int) TestPersonFlag.Approve));
            }
            
            // Moves to the next page for the next PrintPage event. Nothing in this method resets
            // it, so its value when the first page is printed decides where printing starts.
            PageInReportOffSet += 1;
            // Releases the fonts, brush, pen and string format created at the top of this call.
            f1.Dispose();
            f2.Dispose();
            f3.Dispose();
            p.Dispose();
            b.Dispose();
            drawFormat.Dispose();
        }
    }
}
