/*
 * Draws one portrait page of a rebound-hammer concrete strength report onto the print graphics and
 * advances to the next page on each call. PrintTotalPages and Print use the same page-count
 * formula. Print works top to bottom: seals and title, project details, an optional test-condition
 * block, the results table header, one row per batch or part, then notes, signatures and the page
 * footer. The instance field PageInReportOffSet is the only state kept between calls. It selects
 * which slice of the combined batch-and-part list a page shows, and it is incremented once at the
 * end of every Print call, so pages must be printed in order starting from zero.
 */
using System;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// Page layout for a portrait report with no cover. Page capacity and title are set in the
    /// constructor, and the drawing is done by overriding PrintTotalPages and Print from
    /// ReportPrintFormat.
    /// </summary>
    [Serializable]
    class ReportPrintV07:ReportPrintFormat
    { 
        /// <summary>
        /// Sets the layout constants the paging arithmetic depends on. The first page, which
        /// carries the test-condition block, holds 4 result rows. Every later page holds 10 rows.
        /// Page tracking starts at zero with no cover pages.
        /// </summary>
        public ReportPrintV07()
        {
            Name = "纵向07—浙江湖州";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            CountOfFirstPage = 4;
            CountOfOtherPage = 10;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns how many pages the results need, counting batches and parts as one list. When
        /// GetSetting(1) repeats the header block on every page, each page holds CountOfFirstPage
        /// rows. Otherwise the first page holds CountOfFirstPage rows and the rest hold
        /// CountOfOtherPage. The count is at least 1 even when there are no results.
        /// </summary>
        public override int PrintTotalPages(DataModule.CReport report)
        {
            int nSumCount = report.PartCount + report.BatchCount;
            int nTotalCount = 0;
            if (GetSetting(1))
            {
                // Ceiling division with every page holding 4 rows: 9 results give (9-1)/4+1 = 3
                // pages. 0 results give -1/4 = 0 (C# truncates toward zero) + 1 = 1 page.
                nTotalCount = (nSumCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Counts continuation pages after the first page. 9 results give (9-4-1)/10+1 = 1,
                // and the check below adds the first page for a total of 2. With 4 results, -1/10
                // truncates to 0, giving 1, and the check adds nothing, so the total stays 1.
                nTotalCount = (nSumCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nSumCount - CountOfFirstPage > 0)
                    nTotalCount++;
            }
            return nTotalCount;
        }

        /// <summary>
        /// Draws the page whose index is PageInReportOffSet. The vertical cursor nCurTop moves down
        /// block by block, so each block's position depends on the heights of the blocks drawn
        /// before it. Rows are taken from the combined batch-and-part list, starting at an index
        /// derived from the page number. The call sets e.HasMorePages when later pages remain, then
        /// advances PageInReportOffSet.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CReport report, PrintPageEventArgs e)
        {
            // Everything is laid out inside the printer margins. nMidLen is the full usable width,
            // used for centred titles and full-width frames.
            int nLeft = e.MarginBounds.Left;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;
            // nHeight spaces the title lines. nSmallHeight is the height of one table or info row,
            // and every row and frame height below is a multiple of it.
            int nHeight = 30;
            int nSmallHeight = 28;
            int nMidLen = nRight - nLeft;

            Graphics g = e.Graphics;

            Font fontTitle = new Font("宋体", 16, System.Drawing.FontStyle.Bold);
            Font fontInfo = new Font("宋体", 10);
            Font fontInfoBold = new Font("宋体", 12, System.Drawing.FontStyle.Bold);

            Brush brush = new SolidBrush(System.Drawing.Color.Black); //画刷

            Pen pen = new Pen(brush);

            // Centres text both ways, and LineLimit drops any line that would be clipped, so long
            // titles do not spill out of their 30-unit band.
            StringFormat TitleFormat = new StringFormat();
            TitleFormat.Alignment = StringAlignment.Center;
            TitleFormat.LineAlignment = StringAlignment.Center;
            TitleFormat.FormatFlags = StringFormatFlags.LineLimit;

            Rectangle rect;

            int nCurLeft = nLeft;
            int nCurTop = nTop;
            int nStart = 0;//起始点
            int nDrawCount = 0;//每页打印的条数
            //获取总数
            int nSumCount = report.PartCount + report.BatchCount;
            int nTotalCount = 0;
            // Same formula as PrintTotalPages. The result controls HasMorePages (set while this
            // page is not the last, so PrintDocument raises another PrintPage event) and the page
            // total printed in the footer.
            if (GetSetting(1))
            {
                nTotalCount = (nSumCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                nTotalCount = (nSumCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nSumCount - CountOfFirstPage > 0)
                    nTotalCount++;
            }
            //检查是否有后续页
            if (PageInReportOffSet < nTotalCount - 1)
                e.HasMorePages = true;


            //打印抬头

            Image image = Image.FromStream(
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "PrintModule.res.湖州报告专用章.jpg"
                                                            )
                    );
            //打印合格检测章
            g.DrawImage(image, nCurLeft, nCurTop - 50, 170, 80);
            image.Dispose();

            // Both seals are 170 by 80 and start 50 units above the top margin, so they overlap
            // the first title line. One sits at the left margin and the other is aligned to the
            // right margin.
            image = Image.FromStream(
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "PrintModule.res.湖州CMA章.jpg"
                                                            )
                    );
            //打印合格检测章
            g.DrawImage(image, nRight - 170, nCurTop - 50, 170, 80);
            image.Dispose();

            // The testing unit's name from BaseUnitTable, bold and centred across the full width,
            // above the report title.
            g.DrawString(DataModule.BaseUnitTable.Field_Name,
                fontInfoBold,
                brush,
                new Rectangle(nCurLeft, nCurTop, nMidLen, nHeight),
                TitleFormat);

            nCurTop += nHeight;

            g.DrawString(ReportTitle,
                fontTitle,
                brush,
                new Rectangle(nCurLeft, nCurTop, nMidLen, nHeight),
                TitleFormat);
            // Moves down two title heights, leaving one blank 30-unit band between the title and
            // the info lines.
            nCurTop += 2 * nHeight;

            // Info lines come in pairs: a 200-wide box at the left margin and a 200-wide box
            // ending at the right margin. The cursor moves down one small row after each pair.
            DrawText(g,
                new Rectangle(nCurLeft, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                " 委托单位：" + prj.GetBasicString(1),
                Alignment.Left);
            DrawText(g,
                new Rectangle(nRight - 200, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                "报告编号：" + report.ReportName,
                Alignment.Left);
            nCurTop += nSmallHeight;

            DrawText(g,
                new Rectangle(nCurLeft, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                " 工程名称：" + prj.PrjName,
                Alignment.Left);

            // ConsignDate is nullable. When it is not set, the consign date shows "--" instead of
            // a formatted date.
            string strTime = "--";//
            if (prj.ConsignDate != null)
            {
                strTime = ((DateTime)prj.ConsignDate).ToString("yyyy年M月d日");
            }
            DrawText(g,
                new Rectangle(nRight - 200, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                "委托日期：" + strTime,
                Alignment.Left);

            nCurTop += nSmallHeight;

            DrawText(g,
                new Rectangle(nCurLeft, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                " 见证单位：" + prj.GetBasicString(5),
                Alignment.Left);
            DrawText(g,
                new Rectangle(nRight - 200, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                "见证人：" + prj.GetBasicString(6),
                Alignment.Left);
            nCurTop += nSmallHeight;

            DrawText(g,
                new Rectangle(nCurLeft, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                " 检测单位地址：" + DataModule.BaseUnitTable.Field_Add,
                Alignment.Left);
            // The test date is taken from report string slot 13 as stored. It is not formatted
            // here.
            DrawText(g,
                new Rectangle(nRight - 200, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                "检测日期：" + report.GetString(13),
                Alignment.Left);

            nCurTop += nSmallHeight;

            DrawText(g,
                new Rectangle(nCurLeft, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                " 检测单位电话：" + DataModule.BaseUnitTable.Field_Phone,
                Alignment.Left);
            // Report string slot 6 is printed as the ambient temperature here and again in the
            // 检测环境 cell of the header block.
            DrawText(g,
                new Rectangle(nRight - 200, nCurTop, 200, nSmallHeight),
                fontInfo, brush,
                "环境温度：" + report.GetString(6),
                Alignment.Left);


            nCurTop += nSmallHeight;

            #region 打印表头
            
            // On other pages the header block is skipped. That frees the space for more rows,
            // which is why those pages take CountOfOtherPage rows instead of CountOfFirstPage.
            if (PageInReportOffSet == 0 || GetSetting(1))//是否是第一页，或者每页都打印
            {
                //表头


                int nSC = nCurLeft;
                // Four column edges for the header block: label (130 wide), value (200), label
                // (130), then a value cell that runs to the right margin.
                int nD1 = nSC + 130;
                int nD2 = nD1 + 200;
                int nMC = nD2 + 130;

                // 6.5 row heights matches the rows drawn below: 1 + 1 + 1.5 + 1 + 1 + 1 = 6.5,
                // that is 182 units when nSmallHeight is 28. Changing any row height means
                // changing these frames too.
                g.DrawRectangle(pen, new Rectangle(nSC, nCurTop, nD1 - nSC, (int)(6.5 * nSmallHeight)));
                g.DrawRectangle(pen, new Rectangle(nD2, nCurTop, nMC - nD2, (int)(6.5*nSmallHeight)));
                g.DrawRectangle(pen, new Rectangle(nSC, nCurTop, nMidLen, (int)(6.5 * nSmallHeight)));
                // Horizontal rules are made by drawing full-width rectangles over single rows.
                // Rows without their own frame rely on the borders of their neighbours.
                g.DrawRectangle(pen, new Rectangle(nSC, nCurTop + nSmallHeight, nMidLen, nSmallHeight));


                // First row: the construction unit (project basic string 7) and the structural
                // location (report string 0).
                DrawText(g,
                    new Rectangle(nSC, nCurTop, nD1-nSC, nSmallHeight),
                    fontInfo, brush,
                    "施工单位",
                    Alignment.Center);
                DrawText(g,
                    new Rectangle(nD1, nCurTop, nD2 - nD1, nSmallHeight),
                    fontInfo, brush,
                    prj.GetBasicString(7),
                    Alignment.Left);               
                
                DrawText(g,
                    new Rectangle(nD2, nCurTop, nMC - nD2, nSmallHeight),
                    fontInfo, brush,
                    "结构部位",
                    Alignment.Center);
                DrawText(g,
                    new Rectangle(nMC, nCurTop, nRight - nMC, nSmallHeight),
                    fontInfo, brush,
                    report.GetString(0),
                    Alignment.Left);
                nCurTop += nSmallHeight;


                DrawText(g,
                    new Rectangle(nSC, nCurTop, nD1 - nSC, nSmallHeight),
                    fontInfo, brush,
                    "回弹仪生产厂家",
                    Alignment.Center);
                DrawText(g,
                    new Rectangle(nD1, nCurTop, nD2 - nD1, nSmallHeight),
                    fontInfo, brush,
                    report.GetString(16),
                    Alignment.Left);

                DrawText(g,
                    new Rectangle(nD2, nCurTop, nMC - nD2, nSmallHeight),
                    fontInfo, brush,
                    "回弹仪率定值",
                    Alignment.Center);

                // The last value cell is split into two halves for the calibration value before
                // testing (slot 20) and after testing (slot 21).
                DrawText(g,
                   new Rectangle(nMC, nCurTop, (nRight - nMC) / 2, nSmallHeight),
                   fontInfo, brush,
                   "测前" + report.GetString(20),
                   Alignment.Left);

                 DrawText(g,
                   new Rectangle(nMC + (nRight - nMC) / 2, nCurTop, (nRight - nMC) / 2, nSmallHeight),
                   fontInfo, brush,
                   "测后" + report.GetString(21),
                   Alignment.Left);

                // This frame covers the left half of the value cell for this row and the next
                // 1.5-high row, 2.5 rows in total. It draws the divider between the two halves.
                g.DrawRectangle(pen, new Rectangle(nMC, nCurTop, (nRight - nMC) / 2, (int)(2.5 * nSmallHeight)));

                nCurTop += nSmallHeight;



                // This row is 1.5 rows high because the two-tester line and the hammer model and
                // number pair may need two text lines.
                DrawText(g,
                   new Rectangle(nSC, nCurTop, nD1 - nSC, (int)(1.5*nSmallHeight)),
                   fontInfo, brush,
                   "检测人1、检测人2",
                   Alignment.Center);

                DrawText(g,
                    new Rectangle(nD1, nCurTop, nD2 - nD1, (int)(1.5 * nSmallHeight)),
                    fontInfo, brush,
                    report.GetTestPerson(0) + "、" + report.GetTestPerson(1),
                    Alignment.Left);

                DrawText(g,
                    new Rectangle(nD2, nCurTop, nMC - nD2, (int)(1.5 * nSmallHeight)),
                    fontInfo, brush,
                    "回弹仪型号、编号",
                    Alignment.Center);

                // Hammer model (slot 15) and number (slot 14) go into the two halves of the value
                // cell. Multiline lets each one wrap within its half.
                DrawText(g,
                   new Rectangle(nMC, nCurTop, (nRight - nMC) / 2, (int)(1.5 * nSmallHeight)),
                   fontInfo, brush,
                   report.GetString(15),
                   Alignment.Multiline);

                DrawText(g,
                  new Rectangle(nMC + (nRight - nMC) / 2, nCurTop, (nRight - nMC) / 2, (int)(1.5 * nSmallHeight)),
                  fontInfo, brush,
                  report.GetString(14),
                  Alignment.Multiline);

                nCurTop += (int)(1.5 * nSmallHeight);

                // Frames the licence-number row on its own, giving the rules above and below it.
                g.DrawRectangle(pen, new Rectangle(nSC, nCurTop, nMidLen, nSmallHeight));

                DrawText(g,
                    new Rectangle(nSC, nCurTop, nD1-nSC, nSmallHeight),
                    fontInfo, brush,
                    "上岗证号",
                    Alignment.Center);                

                // Licence numbers for testers 0 and 1, joined with the same separator used for
                // their names.
                DrawText(g,
                    new Rectangle(nD1, nCurTop, nD2 - nD1, nSmallHeight),
                    fontInfo, brush,
                    report.GetTestPersonID(0) + "、" + report.GetTestPersonID(1),
                    Alignment.Left);

                DrawText(g,
                    new Rectangle(nD2, nCurTop, nMC - nD2, nSmallHeight),
                    fontInfo, brush,
                    "检定证号",
                    Alignment.Center);               

                DrawText(g,
                    new Rectangle(nMC, nCurTop, nRight - nMC, nSmallHeight),
                    fontInfo, brush,
                    report.GetString(23),
                    Alignment.Left);

                nCurTop += nSmallHeight;


                //检测环境行
                DrawText(g,
                   new Rectangle(nSC, nCurTop, nD1 - nSC, nSmallHeight),
                   fontInfo, brush,
                   "检测环境",
                   Alignment.Center);
                
                // Reuses string slot 6, so the environment cell shows the same value as the
                // temperature line above.
                DrawText(g,
                    new Rectangle(nD1, nCurTop, nD2 - nD1, nSmallHeight),
                    fontInfo, brush,
                    report.GetString(6),
                    Alignment.Left);

                DrawText(g,
                    new Rectangle(nD2, nCurTop, nMC - nD2, nSmallHeight),
                    fontInfo, brush,
                    "施工日期",
                    Alignment.Center);

                DrawText(g,
                    new Rectangle(nMC, nCurTop, nRight - nMC, nSmallHeight),
                    fontInfo, brush,
                    report.GetString(25),
                    Alignment.Left);

                nCurTop += nSmallHeight;

                // Frames the test-state row. Its value cells are filled only when the report has
                // at least one part.
                g.DrawRectangle(pen, new Rectangle(nSC, nCurTop, nMidLen, nSmallHeight));

                //测试状态行
                DrawText(g,
                   new Rectangle(nSC, nCurTop, nD1 - nSC, nSmallHeight),
                   fontInfo, brush,
                   "测试状态",
                   Alignment.Center);

                
                DrawText(g,
                    new Rectangle(nD2, nCurTop, nMC - nD2, nSmallHeight),
                    fontInfo, brush,
                    "测试角度",
                    Alignment.Center);

                // The test state and angle come from the first part only, and it stands for the
                // whole report. With no parts, the value cells of this row stay empty, and the
                // pump cells and their frames are not drawn at all.
                int nPartCount=report.PartCount;

                DataModule.TestSurState sur;
                if (nPartCount > 0)
                {
                    DataModule.CPartData part = report.GetPart(0);
                    sur = part.SideState;
                    string strProp="";
                    // The state text is built in three steps: side, then moisture, then surface.
                    // The closing parenthesis comes from the surface case, so a surface value with
                    // no matching case leaves the parenthesis open.
                    switch (sur.side)
                    {
                        case DataModule.TestSide.alfUp:
                            strProp ="顶面(";
                            break;
                        case DataModule.TestSide.alfSide:
                            strProp = "侧面(";
                            break;
                        case DataModule.TestSide.alfDown:
                            strProp = "底面(";
                            break;

                    }
                    switch (sur.enviroment)
                    {
                        case DataModule.TestEnvironment.alfDry:
                            strProp += "干燥";
                            break;
                        case DataModule.TestEnvironment.alfWet:
                            strProp += "潮湿";
                            break;

                    }
                    switch (sur.surface)
                    {
                        case DataModule.TestSur.alfGood:
                            strProp += "光洁)";
                            break;
                        case DataModule.TestSur.alfGrf:
                            strProp += "粗糙)";
                            break;
                    }

                    // The assembled state text goes into the 200-wide value column next to the
                    // 测试状态 label.
                    DrawText(g,
                        new Rectangle(nD1, nCurTop, nD2 - nD1, nSmallHeight),
                        fontInfo, brush,
                        strProp,
                        Alignment.Left);

                    // strProp is reused: each matching angle case overwrites the state text with
                    // the angle label, and a value with no matching case leaves the state text in
                    // place.
                    switch (sur.angle)
                    {
                        case DataModule.TestAngle.alfUp90 :

                            strProp="向上90°";
                            break;
                        case DataModule.TestAngle.alfUp60 :

                            strProp="向上60°";
                            break;
                        case DataModule.TestAngle.alfUp45 :

                            strProp="向上45°";
                            break;
                        case DataModule.TestAngle.alfUp30 :

                            strProp="向上30°";
                            break;
                        case DataModule.TestAngle.alfHori :

                            strProp="水平0°";
                            break;
                        case DataModule.TestAngle.alfDown30 :

                            strProp="向下30°";
                            break;
                        case DataModule.TestAngle.alfDown45 :

                            strProp="向下45°";
                            break;
                        case DataModule.TestAngle.alfDown60 :

                            strProp="向下60°";
                            break;
                        case DataModule.TestAngle.alfDown90 :
                            strProp="向下90°";
                            break;
                    }

                    
                    // The right value cell is divided into thirds: the angle, the 是否泵送 label, and
                    // the pump value. Each third is (nRight - nMC) / 3 wide.
                    DrawText(g,
                        new Rectangle(nMC , nCurTop,(nRight-nMC) /3, nSmallHeight),
                        fontInfo, brush,
                        strProp,
                        Alignment.Left);

                    DrawText(g,
                        new Rectangle(nMC +(nRight-nMC) /3, nCurTop, (nRight - nMC) / 3, nSmallHeight),
                        fontInfo, brush,
                        "是否泵送",
                        Alignment.Left);

                    // Whether pumped is taken from the first part, like the rest of this row.
                    if (part.IsPump)
                        strProp="泵送";
                    else
                        strProp="非泵送";

                    DrawText(g,
                        new Rectangle(nMC + 2*(nRight - nMC) /3, nCurTop, (nRight - nMC) / 3, nSmallHeight),
                        fontInfo, brush,
                        strProp,
                        Alignment.Left);

                    // Frames the first and last thirds. The middle label cell gets its vertical
                    // edges from these two frames.
                    g.DrawRectangle(pen, new Rectangle(nMC, nCurTop,(nRight-nMC) / 3, nSmallHeight));
                    g.DrawRectangle(pen, new Rectangle(nRight - (nRight-nMC) / 3, nCurTop,(nRight-nMC) / 3, nSmallHeight));

                }

                nCurTop += nSmallHeight;

                // With the header on every page, every page holds CountOfFirstPage rows, so page 2
                // starts at result 2*4 = 8.
                nStart = PageInReportOffSet * CountOfFirstPage;
                nDrawCount = CountOfFirstPage;
            }
            else
            {
                // Continuation pages follow a first page of CountOfFirstPage rows. Page 1 starts
                // at 4 and page 2 at 4 + 10 = 14, matching the count formula used in
                // PrintTotalPages.
                nStart = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                nDrawCount = CountOfOtherPage;
            }

            // A full-width caption row separates the header block from the results table.
            g.DrawRectangle(pen, new Rectangle(nCurLeft, nCurTop, nRight - nCurLeft, nSmallHeight));
            DrawText(g,
                    new Rectangle(nCurLeft, nCurTop, nRight - nCurLeft, nSmallHeight),
                    fontInfo, brush,
                    "检\t\t测\t\t结\t\t果",
                    Alignment.Center);

            nCurTop += nSmallHeight;
            #endregion

            #region 打印表头
            // The result columns are placed from the right margin leftward, so the part-name
            // column takes whatever width remains. Widths from the right are: strength estimate
            // 60, standard deviation 50, minimum 50, average 50, area minimum 40, mean rebound 50,
            // area count 40, carbonation 40, age 40, design grade 40. That is 460 in total. The
            // cells are placed by these variables, not by what their names suggest: the nValueAve
            // to nValueMax span holds the standard deviation.
            int nValueMax = nRight - 60;
            int nValueAve = nValueMax - 50;
            int nMinValue = nValueAve - 50;
            int nMinFc = nMinValue - 50;
            int nRebound = nMinFc-40;
            int nArea = nRebound-50;//测区数
            int nCarb = nArea - 40;//碳化深度
            int nDays = nCarb - 40;//测试龄期
            int nDesignClass = nDays - 40;//设计等级
            int nName = nDesignClass - 40;//构件名称

            // The first five headers and the last one fill all three header rows. The rebound and
            // strength groups use one row for the group title and two rows for the sub-columns.
            rect = new Rectangle(nCurLeft, nCurTop, nName-nCurLeft, 3*nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "构件名称",
                    Alignment.Center);

            rect = new Rectangle(nName, nCurTop, nDesignClass-nName, 3*nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "设计\n等级",
                    Alignment.Center);

            rect = new Rectangle(nDesignClass, nCurTop, nDays - nDesignClass, 3 * nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    " 测试\n 龄期\n（天）",
                    Alignment.Center);


            rect = new Rectangle(nDays, nCurTop, nCarb - nDays, 3 * nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "碳化\n深度",
                    Alignment.Center);

            rect = new Rectangle(nCarb, nCurTop, nArea - nCarb, 3 * nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "测\n区\n数",
                    Alignment.Center);

            // The group title 回弹值 covers both rebound sub-columns, from nArea to nMinFc.
            rect = new Rectangle(nArea, nCurTop, nMinFc - nArea, nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "回弹值",
                    Alignment.Center);

            rect = new Rectangle(nArea, nCurTop + nSmallHeight, nRebound - nArea, 2* nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "各测区\n平均回\n弹值Rm",
                    Alignment.Center);

            rect = new Rectangle(nRebound, nCurTop + nSmallHeight, nMinFc - nRebound, 2 * nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "测区\n最小\n 值",
                    Alignment.Center);

            // The group title 混凝土抗压强度换算值 covers the average, minimum and standard deviation
            // sub-columns, from nMinFc to nValueMax.
            rect = new Rectangle(nMinFc, nCurTop, nValueMax - nMinFc, nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "混凝土抗压强度换算值",
                    Alignment.Center);

            rect = new Rectangle(nMinFc, nCurTop + nSmallHeight, nMinValue - nMinFc, 2 * nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    " 平均值\n（Mpa）",
                    Alignment.Center);

            rect = new Rectangle(nMinValue, nCurTop + nSmallHeight, nValueAve - nMinValue, 2 * nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    " 最小值\n（Mpa）",
                    Alignment.Center);

            rect = new Rectangle(nValueAve, nCurTop+nSmallHeight,nValueMax - nValueAve, 2*nSmallHeight);
            g.DrawRectangle(pen, rect);
            DrawText(g,
                    rect,
                    fontInfo, brush,
                    "标准差",
                    Alignment.Center);

            // The strength estimate header fills all three header rows at the right edge.
            rect = new Rectangle(nValueMax,nCurTop,nRight-nValueMax,3*nSmallHeight);

            g.DrawRectangle(pen, rect);
            DrawText(g,
                rect,
                    fontInfo, brush,
                   " 混凝土\n抗压强度\n 推定值\n（Mpa）",
                    Alignment.Center);

            // The cursor now points to the first data row.
            nCurTop += 3 * nSmallHeight;

            // Outlines the whole body at its full capacity of nDrawCount rows, so a page that runs
            // out of results still shows an empty framed area.
            g.DrawRectangle(pen, new Rectangle(nCurLeft, nCurTop, nRight - nCurLeft, nDrawCount * nSmallHeight));
            #endregion

            #region 打印数据
            // Records where the body ends at full capacity. The notes block is later placed here,
            // so it always lands at the same height however many rows were printed.
            int nTemp = nCurTop + nDrawCount * nSmallHeight;

            // nRead counts loop passes. Its final value tells whether the loop ran all the way
            // through or broke early; see the check after the loops.
            int nRead = 0;
        
            // Output parameters for GetBatchRebound and GetPartRebound. They are overwritten for
            // each row before they are printed.
            double dbFcAve =0;
            double dbFcMin = 0;

            // GetSetting(0) lists batches before parts in the combined list. Otherwise parts come
            // first. nStart is an index into that combined list, so the same index means a
            // different row in each mode.
            if (GetSetting(0))
            {
                while (nRead++ < nDrawCount)
                {
                    // Indices below BatchCount are batches. Later indices are turned into part
                    // indices by subtracting BatchCount.
                    if (nStart < report.BatchCount)//是生产批
                    {
                        DataModule.CBatch bat = report.GetBatch(nStart);
                        #region 打印批数据

                        rect = new Rectangle(nCurLeft, nCurTop, nName - nCurLeft, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.Name,
                                Alignment.Center);

                        rect = new Rectangle(nName, nCurTop, nDesignClass - nName, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        // An unknown design grade prints as "--". Any other grade prints as the
                        // enum's ToString text.
                        if (bat.BatchDesignClass == DataModule.DesignClass.Unknow)
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.BatchDesignClass.ToString(),
                                Alignment.Center);

                        rect = new Rectangle(nDesignClass, nCurTop, nDays - nDesignClass, nSmallHeight);
                        g.DrawRectangle(pen, rect);

                        // A negative age or carbonation value is shown as "--" instead of a
                        // number.
                        if (bat.Days < 0)
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.Days.ToString(),
                                Alignment.Center);


                        rect = new Rectangle(nDays, nCurTop, nCarb - nDays, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        // A batch row shows AreaMaxCarb in the carbonation column. Part rows use
                        // CarbAve instead.
                        if (bat.AreaMaxCarb < 0)
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.AreaMaxCarb.ToString("N1"),
                                Alignment.Center);

                        rect = new Rectangle(nCarb, nCurTop, nArea - nCarb, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                            rect,
                            fontInfo, brush,
                            bat.AreaCount.ToString(),
                            Alignment.Center);

                        // Fills the two locals printed under the mean rebound (Rm) and area
                        // minimum columns, each formatted with one decimal.
                        bat.GetBatchRebound(ref dbFcAve, ref dbFcMin);
                        rect = new Rectangle(nArea, nCurTop, nRebound - nArea, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                dbFcAve.ToString("N1"),
                                Alignment.Center);

                        rect = new Rectangle(nRebound, nCurTop, nMinFc - nRebound, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                dbFcMin.ToString("N1"),
                                Alignment.Center);

                        // Result strings map to columns as follows: 1 goes to average, 2 to
                        // minimum, 3 to standard deviation, and 0 to the strength estimate at the
                        // right edge.
                        rect = new Rectangle(nMinFc, nCurTop, nMinValue - nMinFc, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.GetResultString(1),
                                Alignment.Center);

                        rect = new Rectangle(nMinValue, nCurTop, nValueAve - nMinValue, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.GetResultString(2),
                                Alignment.Center);

                        rect = new Rectangle(nValueAve, nCurTop, nValueMax - nValueAve, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.GetResultString(3),
                                Alignment.Center);

                        // The strength estimate is result string 0, which comes after 1 to 3 in
                        // column order.
                        rect = new Rectangle(nValueMax, nCurTop, nRight - nValueMax, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                            rect,
                                fontInfo, brush,
                                bat.GetResultString(0),
                                Alignment.Center);

                        nCurTop += nSmallHeight;
                        #endregion
                    }
                    else
                    {
                        // Index past the batches. When it also goes past the parts, the list is
                        // used up and the loop breaks without drawing a row.
                        int n = nStart - report.BatchCount;
                        if (n < report.PartCount)
                        {
                            #region 打印单个构件数据

                            // Part rows use the same column positions as batch rows. Only the
                            // source fields differ: PartName, DesignClass, CarbAve and
                            // GetPartRebound.
                            DataModule.CPartData part = report.GetPart(n);

                            rect = new Rectangle(nCurLeft, nCurTop, nName - nCurLeft, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    part.PartName,
                                    Alignment.Center);

                            rect = new Rectangle(nName, nCurTop, nDesignClass - nName, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            if (part.DesignClass == DataModule.DesignClass.Unknow)
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    "--",
                                    Alignment.Center);
                            else
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    part.DesignClass.ToString(),
                                    Alignment.Center);

                            rect = new Rectangle(nDesignClass, nCurTop, nDays - nDesignClass, nSmallHeight);
                            g.DrawRectangle(pen, rect);

                            if (part.Days < 0)
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    "--",
                                    Alignment.Center);
                            else
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    part.Days.ToString(),
                                    Alignment.Center);


                            rect = new Rectangle(nDays, nCurTop, nCarb - nDays, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            if (part.CarbAve < 0)
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    "--",
                                    Alignment.Center);
                            else
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    part.CarbAve.ToString("N1"),
                                    Alignment.Center);

                            rect = new Rectangle(nCarb, nCurTop, nArea - nCarb, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.AreaCount.ToString(),
                                Alignment.Center);

                            part.GetPartRebound(ref dbFcAve, ref dbFcMin);
                            rect = new Rectangle(nArea, nCurTop, nRebound - nArea, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    dbFcAve.ToString("N1"),
                                    Alignment.Center);

                            rect = new Rectangle(nRebound, nCurTop, nMinFc - nRebound, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    dbFcMin.ToString("N1"),
                                    Alignment.Center);

                            rect = new Rectangle(nMinFc, nCurTop, nMinValue - nMinFc, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    part.GetResultString(1),
                                    Alignment.Center);

                            rect = new Rectangle(nMinValue, nCurTop, nValueAve - nMinValue, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    part.GetResultString(2),
                                    Alignment.Center);

                            rect = new Rectangle(nValueAve, nCurTop, nValueMax - nValueAve, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    part.GetResultString(3),
                                    Alignment.Center);

                            rect = new Rectangle(nValueMax, nCurTop, nRight - nValueMax, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                rect,
                                    fontInfo, brush,
                                    part.GetResultString(0),
                                    Alignment.Center);

                            nCurTop += nSmallHeight;
                            #endregion
                        }
                        else
                            break;
                    }
                    // Advances the combined-list index once per drawn row. A break skips this
                    // line, but the page has ended by then anyway.
                    nStart++;
                }

            }
            else
            {
                // Same loop with parts first. Indices below PartCount are parts, and the rest map
                // to batches after subtracting PartCount.
                while (nRead++ < nDrawCount)
                {
                    
                    // With 3 parts and 2 batches, index 3 is batch 0 and index 4 is batch 1. Index
                    // 5 breaks the loop.
                    if (nStart < report.PartCount)
                    {
                        #region 打印单个构件数据
                        DataModule.CPartData part = report.GetPart(nStart);

                        rect = new Rectangle(nCurLeft, nCurTop, nName - nCurLeft, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.PartName,  
                                Alignment.Center);
                        rect = new Rectangle(nName, nCurTop, nDesignClass - nName, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        if (part.DesignClass == DataModule.DesignClass.Unknow)
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.DesignClass.ToString(),
                                Alignment.Center);

                        rect = new Rectangle(nDesignClass, nCurTop, nDays - nDesignClass, nSmallHeight);
                        g.DrawRectangle(pen, rect);

                        if (part.Days < 0)
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.Days.ToString(),
                                Alignment.Center);


                        rect = new Rectangle(nDays, nCurTop, nCarb - nDays, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        if (part.CarbAve < 0)
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.CarbAve.ToString("N1"),
                                Alignment.Center);

                        rect = new Rectangle(nCarb, nCurTop, nArea - nCarb, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                            rect,
                            fontInfo, brush,
                            part.AreaCount.ToString(),
                            Alignment.Center);

                        part.GetPartRebound(ref dbFcAve, ref dbFcMin);
                        rect = new Rectangle(nArea, nCurTop, nRebound - nArea, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                dbFcAve.ToString("N1"),
                                Alignment.Center);

                        rect = new Rectangle(nRebound, nCurTop, nMinFc - nRebound, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                dbFcMin.ToString("N1"),
                                Alignment.Center);

                        rect = new Rectangle(nMinFc, nCurTop, nMinValue - nMinFc, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.GetResultString(1),
                                Alignment.Center);

                        rect = new Rectangle(nMinValue, nCurTop, nValueAve - nMinValue, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.GetResultString(2),
                                Alignment.Center);

                        rect = new Rectangle(nValueAve, nCurTop, nValueMax - nValueAve, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                                rect,
                                fontInfo, brush,
                                part.GetResultString(3),
                                Alignment.Center);

                        rect = new Rectangle(nValueMax, nCurTop, nRight - nValueMax, nSmallHeight);
                        g.DrawRectangle(pen, rect);
                        DrawText(g,
                            rect,
                                fontInfo, brush,
                                part.GetResultString(0), 
                                Alignment.Center);

                        nCurTop += nSmallHeight;
                        #endregion
                    }
                    else
                    {
                        // Turns the combined index into a batch index once the parts are used up.
                        // When the batches are also used up, the loop breaks.
                        int n = nStart - report.PartCount;
                        if (n < report.BatchCount)
                        {
                            DataModule.CBatch bat = report.GetBatch(n);
                            #region 打印批数据

                            rect = new Rectangle(nCurLeft, nCurTop, nName - nCurLeft, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    bat.Name,
                                    Alignment.Center);

                            rect = new Rectangle(nName, nCurTop, nDesignClass - nName, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            if (bat.BatchDesignClass == DataModule.DesignClass.Unknow)
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    "--",
                                    Alignment.Center);
                            else
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    bat.BatchDesignClass.ToString(),
                                    Alignment.Center);

                            rect = new Rectangle(nDesignClass, nCurTop, nDays - nDesignClass, nSmallHeight);
                            g.DrawRectangle(pen, rect);

                            if (bat.Days < 0)
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    "--",
                                    Alignment.Center);
                            else
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    bat.Days.ToString(),
                                    Alignment.Center);


                            rect = new Rectangle(nDays, nCurTop, nCarb - nDays, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            if (bat.AreaMaxCarb < 0)
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    "--",
                                    Alignment.Center);
                            else
                                DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    bat.AreaMaxCarb.ToString("N1"),
                                    Alignment.Center);

                            rect = new Rectangle(nCarb, nCurTop, nArea - nCarb, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                rect,
                                fontInfo, brush,
                                bat.AreaCount.ToString(),
                                Alignment.Center);

                            bat.GetBatchRebound(ref dbFcAve, ref dbFcMin);
                            rect = new Rectangle(nArea, nCurTop, nRebound - nArea, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    dbFcAve.ToString("N1"),
                                    Alignment.Center);

                            rect = new Rectangle(nRebound, nCurTop, nMinFc - nRebound, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    dbFcMin.ToString("N1"),
                                    Alignment.Center);

                            rect = new Rectangle(nMinFc, nCurTop, nMinValue - nMinFc, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    bat.GetResultString(1),
                                    Alignment.Center);

                            rect = new Rectangle(nMinValue, nCurTop, nValueAve - nMinValue, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    bat.GetResultString(2),
                                    Alignment.Center);

                            rect = new Rectangle(nValueAve, nCurTop, nValueMax - nValueAve, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                    rect,
                                    fontInfo, brush,
                                    bat.GetResultString(3),
                                    Alignment.Center);

                            rect = new Rectangle(nValueMax, nCurTop, nRight - nValueMax, nSmallHeight);
                            g.DrawRectangle(pen, rect);
                            DrawText(g,
                                rect,
                                    fontInfo, brush,
                                    bat.GetResultString(0),
                                    Alignment.Center);

                            nCurTop += nSmallHeight;
                            #endregion
                        }
                        else
                            break;
                    }

                    nStart++;
                }
            }

            // After a full loop, nRead ends at nDrawCount + 1, because the final failed test still
            // increments it, so nothing is drawn. A break leaves nRead at most nDrawCount, so the
            // end-of-content marker goes into the design-grade column of the first unused row.
            if (nRead < nDrawCount + 1)
                DrawText(g,
                    new Rectangle(nName , nCurTop, nDesignClass-nName, nSmallHeight),
                    fontInfo, brush,
                    "以下没有检测内容",
                    Alignment.Center);

            #endregion

            // Jumps to the body's full-capacity bottom, skipping any empty rows, so the notes
            // block position does not depend on the row count.
            nCurTop = nTemp;
            //检测说明
            g.DrawRectangle(pen, new Rectangle(nCurLeft,nCurTop,130,4*nSmallHeight));
            DrawText(g,
                new Rectangle(nCurLeft, nCurTop,  130, 4*nSmallHeight),
                fontInfo, brush,
                "检测说明",
                Alignment.Center);

            g.DrawRectangle(pen, new Rectangle(nCurLeft+130, nCurTop, nRight -nCurLeft-130, 4 * nSmallHeight));

            // When report string slot 3 is null, a default explanation is printed that names the
            // project's first spec. Otherwise the stored text is printed as given, wrapped within
            // the 4-row box.
            if (report.GetString(3) == null )
            {
                DrawText(g,
               new Rectangle(nCurLeft + 130, nCurTop, nRight - nCurLeft - 130, 4 * nSmallHeight),
               fontInfo, brush,
               "1、检测依据：" + prj.GetSpecName(0) + "\n2、本报告评定的强度指测试当日龄期的强度，且仅对被测部位砼强度负责。\n3、本工程构件按单个构件检测。",
               Alignment.Multiline);
            }
            else {
                DrawText(g,
                    new Rectangle(nCurLeft + 130, nCurTop, nRight - nCurLeft - 130, 4 * nSmallHeight),
                    fontInfo, brush,
                    report.GetString(3),
                    Alignment.Multiline);}
            nCurTop+=4*nSmallHeight;
            //注意事项
            g.DrawRectangle(pen, new Rectangle(nCurLeft,nCurTop,130,4*nSmallHeight));
            DrawText(g,
                new Rectangle(nCurLeft, nCurTop,  130,4*nSmallHeight),
                fontInfo, brush,
                "注意事项",
                Alignment.Center);

            g.DrawRectangle(pen, new Rectangle(nCurLeft+130, nCurTop, nRight -nCurLeft-130,4* nSmallHeight));

            // Fixed precaution text: three lines in a 4-row box beside a 130-wide label, like the
            // explanation block above.
            DrawText(g,
                new Rectangle(nCurLeft+130, nCurTop, nRight-nCurLeft-130, 4*nSmallHeight),
                fontInfo, brush,
                "1、报告及复印件无检测单位盖章无效。\n2、报告无检测、复核、批准人签名无效。\n3、检测报告涂改无效。",
                Alignment.Left);

            nCurTop+=4*nSmallHeight;
            //签名
            DrawText(g,
                new Rectangle(nCurLeft, nCurTop,  100, nSmallHeight),
                fontInfo, brush,
                "检测单位（公章）",
                Alignment.Left);

            // Signature labels sit at fixed offsets 110, 235 and 360 from the left margin. The
            // name or signature image goes 35 units to the right of each label.
            DrawText(g,
                new Rectangle(nCurLeft+110, nCurTop,  100, nSmallHeight),
                fontInfo, brush,
                "检测：",
                Alignment.Left);

            DrawText(g,
                new Rectangle(nCurLeft + 235, nCurTop, 120, nSmallHeight),
                fontInfo, brush,
                "审核：",
                Alignment.Left);
            DrawText(g,
                new Rectangle(nCurLeft + 360, nCurTop, 100, nSmallHeight),
                fontInfo, brush,
                "批准：",
                Alignment.Left);

            // qzLeft1, qzLeft3 and qzLeft2 are the name positions for the tester, reviewer and
            // approver labels, in that left-to-right order.
            int qzLeft1 = nCurLeft+110+35;
            int qzLeft3 = nCurLeft + 235 + 35;
            int qzLeft2 = nCurLeft + 360 + 35;
            // GetSetting(3) prints typed names, and otherwise GetSetting(4) prints signature
            // images. With neither set, the signature areas stay blank. The person indices are 0
            // for tester, 2 for reviewer and 3 for approver.
            if (GetSetting(3))
            {
                DrawText(g,
                    new Rectangle(qzLeft1, nCurTop, 100, nSmallHeight),
                    fontInfo, brush,
                    report.GetTestPerson(0),
                    Alignment.Left);
                DrawText(g,
                    new Rectangle(qzLeft3, nCurTop, 100, nSmallHeight),
                    fontInfo, brush,
                    report.GetTestPerson(2),
                    Alignment.Left);
                DrawText(g,
                    new Rectangle(qzLeft2, nCurTop, 100, nSmallHeight),
                    fontInfo, brush,
                    report.GetTestPerson(3),
                    Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // Signature images are drawn by PrintImage from the stored file paths of the same
                // three persons.
                PrintImage(g, qzLeft1, nCurTop, report.GetPersonPath(0));
                PrintImage(g, qzLeft3, nCurTop, report.GetPersonPath(2));
                PrintImage(g, qzLeft2, nCurTop, report.GetPersonPath(3));
            }
 
           
            // Same null handling as the consign date: an unset sign date prints "--".
            strTime="--";//
            if (report.SignDate != null)
            {
                strTime = ((DateTime)report.SignDate).ToString("yyyy年M月d日");
            }
            DrawText(g,
                new Rectangle(nRight-155, nCurTop, 180, nSmallHeight),
                fontInfo, brush,
                "签发日期：" + strTime,
                Alignment.Left);
            // Leaves one blank row before the footer.
            nCurTop+=2*nSmallHeight;
            //共多少页，第多少页
            DrawText(g,
                new Rectangle(nCurLeft, nCurTop,nRight-nCurLeft,nSmallHeight),
                fontInfo, brush,
                string.Format(" 第{0}页共{1}页", PageInReportOffSet+1, nTotalCount),
                Alignment.Center);

            // Moves the shared page index forward, so the next PrintPage event draws the next
            // slice and shows the next page number. Nothing in this method sets it back to zero.
            PageInReportOffSet++;

            //清理垃圾
            fontTitle.Dispose();
            // Releases the fonts, brush, pen and the string format created at the start of this call.
            fontInfo.Dispose();
            fontInfoBold.Dispose();
            pen.Dispose();
            brush.Dispose();
            TitleFormat.Dispose();
        }
    }
}
