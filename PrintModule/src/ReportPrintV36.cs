/*
 * Renders a portrait rebound-method compressive-strength report, one page per call of Print. The
 * page index lives in the inherited PageInReportOffSet field, and Print advances it at the end of
 * each call. Print first works out the page count with the same formula as PrintTotalPages and
 * sets HasMorePages while pages remain. It then draws the logo and optional stamp, the title
 * lines, an instrument and personnel grid, a fixed-height results table, and a footer of basis,
 * remarks, notes and signatures. Inherited setting flags choose batches-first or parts-first
 * order, whether every page repeats the grid, and whether signers appear as names or images.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using DataModule;
namespace PrintModule
{
    /// <summary>
    /// 纵向打印抗压检测报告格式
    /// </summary>
    [Serializable]
    class ReportPrintV36 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the paging constants the base class works with: three result rows on every page, no
        /// cover pages and zero offsets, so the first call to Print draws page index 0 and its
        /// first item is item 0.
        /// </summary>
        public ReportPrintV36()
        {
            // Name and Note are what the base class shows when a format is picked; the note states
            // portrait printing without a report cover.
            Name = "纵向36—湖州东成";
            Note = "打印方向：纵向打印\r\n" +
                "无报告封面\r\n";

            //是否横向打印
            this.IsTransversePrint = false;
            //第一页检测项数
            this.CountOfFirstPage = 3;
            //其它页检测项数
            this.CountOfOtherPage = 3;
            //报告格式的封面页数
            this.CountOfCover = 0;
            //报告之外的页数偏移
            this.PageOffSet = 0;
            //报告之内的页数偏移
            this.PageInReportOffSet = 0;

            //报告总页数
            this.TotalPageCount = 1;
            //报告的标题
            this.ReportTitle = "混凝土抗压强度检测报告";

            //设置选项：打印见证取样章
            AddSetting(true, "打印见证取样章");
        }

        //方法：打印报告方法的对象和参数==========================
        public override int PrintTotalPages(CReport report)
        {
            //批与构件总数
            int totalCount = report.PartCount + report.BatchCount;
            // When setting 1 is on, every page holds CountOfFirstPage items; otherwise the first
            // page holds CountOfFirstPage and later pages CountOfOtherPage. Print repeats this
            // formula, so both copies must change together.
            int pageTotal = 0;
            if (GetSetting(1))
            {
                // Ceiling division of the item count by the per-page count: with 7 items and 3 per
                // page, (7 - 1) / 3 + 1 = 3 pages.
                pageTotal = (totalCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Counts the pages after the first. For 7 items, (7 - 3 - 1) / 3 + 1 = 2, and the
                // next line adds the first page to give 3. For 4 items, 0 / 3 + 1 = 1, plus the
                // first page gives 2.
                pageTotal = Math.Max(0, totalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // The first page is added only when the items overflow it, so with exactly 3 items
                // the count stays at the 1 from the line above.
                if (totalCount - CountOfFirstPage > 0) pageTotal++;
            }
            return pageTotal;
        }
        //方法：纵向打印执行
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            #region 打印设置参数

            // The drawing area reaches 50 units past the left and right margins, so TotalWidth is
            // the margin width plus 100. Every column below is measured from XStart or from XFar.
            int XStart = e.MarginBounds.Left - 50;
            int YStart = e.MarginBounds.Top;
            int XFar = e.MarginBounds.Right + 50;

            // headHeight is the height of the three title lines; strHeight is the height of every
            // table and text row. The sizes of the results block and the footer are multiples of
            // strHeight.
            int headHeight = 33;
            int strHeight = 27;

            //可用宽度
            int TotalWidth = XFar - XStart;

            //=========以下为绘图参数设置========
            //定义绘图面
            Graphics g = e.Graphics;

            //设置字体
            Font headFont = new Font("宋体", 16, FontStyle.Bold);
            // All table and header text uses the 10 point Song face. The 16 point bold font serves
            // the title and subtitle, and the 12 point bold font the unit name.
            Font infoFont = new Font("宋体", 10);
            Font headFont_12 = new Font("宋体", 12, FontStyle.Bold);

            //设置画笔
            Brush brush = new SolidBrush(Color.Black);
            // This single black pen draws every cell border on the page.
            Pen pen = new Pen(brush);

            //设置文本格式
            StringFormat strFormat = new StringFormat();
            // The centred, line-limited format is used only by the two direct DrawString calls.
            // All other text goes through the inherited DrawText with its own Alignment argument.
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            //=========计算横，纵向的坐标========
            //纵向的当前写入位置
            int OffsetX = XStart;
            // OffsetX stays at XStart for the whole page. OffsetY is the running vertical cursor:
            // each block draws at it and then moves it down by the block's own height.
            int OffsetY = YStart;
            #endregion

            #region 第一次打印任务
            // idx0 receives the Y of the first construction-date row when the header grid is
            // drawn. The pour date of the k-th item on the page is written at idx0 + (k - 1) rows.
            int idx0 = 0;
            //本页放置的检测记录数范围
            int tpA = 0;
            // tpA is the zero-based index of the page's first item in the combined sequence of
            // batches and parts. tpB is the number of result rows the page reserves.
            int tpB = 0;

            //批与构件总数
            int totalCount = report.PartCount + report.BatchCount;
            // Repeats the page-count formula of PrintTotalPages to decide whether the printing
            // system must call back. HasMorePages is set while the current index is below the last
            // index: with 3 pages it is set on indexes 0 and 1 and left unset on index 2.
            int pageTotal = 0;
            if (GetSetting(1))
            {
                pageTotal = (totalCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                pageTotal = Math.Max(0, totalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (totalCount - CountOfFirstPage > 0) pageTotal++;
            }

            //如果未打印完成则发出继续打印命令
            if (PageInReportOffSet < pageTotal - 1)
                e.HasMorePages = true;

            //打印检测中心标志
            Stream imgStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.DCMA.jpg");
            Image backImg = Image.FromStream(imgStream);
            // The logo comes from an embedded resource and is drawn at the left edge, 50 units
            // above the top margin, at 170 by 80 units.
            g.DrawImage(backImg, OffsetX, OffsetY - 50, 170, 80);
            backImg.Dispose();
            imgStream.Dispose();

            // Setting 5 adds a second embedded image against the right edge, level with the logo,
            // at 200 by 80 units.
            if (GetSetting(5))
            {
                //打印检测中心章
                imgStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.DCZHAN.jpg");
                backImg = Image.FromStream(imgStream);
                g.DrawImage(backImg, XFar - 200, OffsetY - 50, 200, 80);
                backImg.Dispose();
                imgStream.Dispose();
            }

            #region  打印报告之外的标志
            // The testing unit's name is centred across the full width in 12 point bold. The
            // report title and the subtitle follow, each on its own headHeight row.
            g.DrawString(BaseUnitTable.Field_Name,
                headFont_12, brush,
                new Rectangle(OffsetX, OffsetY, TotalWidth, headHeight),
                strFormat);
            // The cursor moves one title row after each title line so that the three lines stack
            // without overlap.
            OffsetY += headHeight;

            g.DrawString(this.ReportTitle,
                headFont, brush,
                new Rectangle(OffsetX, OffsetY, TotalWidth, headHeight),
                strFormat);
            OffsetY += headHeight;

            //打印副标题
            DrawText(g, new Rectangle(OffsetX, OffsetY, TotalWidth, headHeight),
                     headFont, brush, "(回弹法)",
                     Alignment.Center);
            #endregion

            // After the subtitle row, the lab and project lines start 3 × 33 = 99 units below the
            // top margin.
            OffsetY += headHeight;

            // On each of the next five lines, the right-hand entry sits in a 200-unit block
            // against XFar. The left-hand entry gets a rectangle that starts at XStart and spans
            // the full width.
            int lineWidth = 200;
            #region 打印检测表头左上

            // Fixed form code on the left; the consignment number from the project's basic string
            // 2 on the right.
            DrawText(g, new Rectangle(OffsetX, OffsetY, lineWidth, strHeight),
                     infoFont, brush, " DCJC/BG-27",
                     Alignment.Left);
            DrawText(g, new Rectangle(XFar - lineWidth, OffsetY, lineWidth, strHeight),
                     infoFont, brush, " 委托编号：" + prj.GetBasicString(2),
                     Alignment.Left);
            OffsetY += strHeight;

            // Client from the project's basic string 1, paired on the same line with the report
            // name as the report number.
            DrawText(g, new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight),
                     infoFont, brush, " 委托单位：" + prj.GetBasicString(1),
                    Alignment.Left);
            DrawText(g, new Rectangle(XFar - lineWidth, OffsetY, lineWidth, strHeight),
                     infoFont, brush, " 报告编号：" + report.ReportName,
                    Alignment.Left);
            OffsetY += strHeight;

            DrawText(g, new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight),
                     infoFont, brush, " 工程名称：" + prj.PrjName,
                   Alignment.Left);
            // The consignment date is printed as year, month and day in Chinese form, or as "--"
            // when the project has no date.
            string dtString = "--";
            if (prj.ConsignDate.HasValue)
            {
                dtString = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(XFar - lineWidth, OffsetY, lineWidth, strHeight),
                     infoFont, brush, " 委托日期：" + dtString,
                   Alignment.Left);
            OffsetY += strHeight;

            // Witness unit from basic string 5; the test date on its right is taken as text from
            // report string 13, with no formatting applied here.
            DrawText(g, new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight),
                     infoFont, brush, " 见证单位：" + prj.GetBasicString(5),
                   Alignment.Left);
            DrawText(g, new Rectangle(XFar - lineWidth, OffsetY, lineWidth, strHeight),
                     infoFont, brush, " 检测日期：" + report.GetString(13),
                   Alignment.Left);
            OffsetY += strHeight;

            // Fixed contact text for the testing unit closes the top block; the cursor then moves
            // to the header grid.
            DrawText(g, new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight),
                     infoFont, brush, "检测单位地址：示例市示例区示例路1号 邮编：000000 ",
                     Alignment.Left);
            DrawText(g, new Rectangle(XFar - lineWidth, OffsetY, lineWidth, strHeight),
                     infoFont, brush, " 联系电话：(0000)0000000",
                     Alignment.Left);

            OffsetY += strHeight;
            #endregion
            #endregion

            #region 第一次打印　信息表头
            // Header grid columns: labels in XStart..x1 (110 wide), first values in x1..x2 (270
            // wide), second labels in x2..x3 (110 wide), and second values from x3 to XFar.
            int x1 = OffsetX + 110;
            int x2 = x1 + 270;
            int x3 = x2 + 110;
            Rectangle backRect;
            // The seven-row instrument and personnel grid is drawn on the first page, or on every
            // page when setting 1 is on. Only in this branch does the first item index step by
            // CountOfFirstPage per page.
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                // Borders are drawn as a 110-wide box over the first five label cells, a box over
                // the x2..x3 labels for all seven rows, and seven full-width row boxes. One more
                // box covers the left half of the first row's last cell, so the two calibration
                // values look split.
                g.DrawRectangle(pen, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight * 5));
                g.DrawRectangle(pen, new Rectangle(x2, OffsetY, x3 - x2, strHeight * 7));
                for (int i = 0; i < 7; i++)
                {
                    g.DrawRectangle(pen, new Rectangle(OffsetX, OffsetY + i * strHeight, TotalWidth, strHeight));
                }
                g.DrawRectangle(pen, new Rectangle(x3, OffsetY, (XFar - x3) / 2, strHeight));

                // Row one holds the construction company from basic string 7, then the two
                // calibration values from report strings 20 and 21.
                DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight),
                     infoFont, brush, "施工单位",
                     Alignment.Center);
                DrawText(g, new Rectangle(x1, OffsetY, x2 - x1, strHeight),
                      infoFont, brush, prj.GetBasicString(7), Alignment.Left);
                DrawText(g, new Rectangle(x2, OffsetY, x3 - x2, strHeight),
                     infoFont, brush, "回弹仪率定值", Alignment.Center);

                // The calibration cell is halved; the right half takes XFar - x3 - half, so an odd
                // width loses no unit.
                int half = (XFar - x3) / 2;
                DrawText(g, new Rectangle(x3, OffsetY, half, strHeight),
                     infoFont, brush, report.GetString(20),
                     Alignment.Center);
                DrawText(g, new Rectangle(x3 + half, OffsetY, XFar - x3 - half, strHeight),
                     infoFont, brush, report.GetString(21), Alignment.Center);

                OffsetY += strHeight;

                // Rows two and three hold the instrument maker, model, test category and
                // instrument number, from report strings 16, 15, 8 and 14.
                DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight),
                     infoFont, brush, "回弹仪生产厂家",
                     Alignment.Center);
                DrawText(g, new Rectangle(x1, OffsetY, x2 - x1, strHeight),
                      infoFont, brush, report.GetString(16), Alignment.Left);
                DrawText(g, new Rectangle(x2, OffsetY, x3 - x2, strHeight),
                     infoFont, brush, "回弹仪型号",
                     Alignment.Center);
                DrawText(g, new Rectangle(x3, OffsetY, XFar - x3, strHeight),
                     infoFont, brush, report.GetString(15),
                      Alignment.Left);
                OffsetY += strHeight;

                DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight),
                     infoFont, brush, "检测类别",
                     Alignment.Center);
                DrawText(g, new Rectangle(x1, OffsetY, x2 - x1, strHeight),
                      infoFont, brush, report.GetString(8), Alignment.Left);
                DrawText(g, new Rectangle(x2, OffsetY, x3 - x2, strHeight),
                     infoFont, brush, "回弹仪编号",
                     Alignment.Center);
                DrawText(g, new Rectangle(x3, OffsetY, XFar - x3, strHeight),
                     infoFont, brush, report.GetString(14),
                      Alignment.Left);
                OffsetY += strHeight;

                // Row four: the witness from basic string 6, next to the first construction-date
                // label.
                DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight),
                     infoFont, brush, "见证人",
                     Alignment.Center);
                DrawText(g, new Rectangle(x1, OffsetY, x2 - x1, strHeight),
                      infoFont, brush, prj.GetBasicString(6), Alignment.Left);
                DrawText(g, new Rectangle(x2, OffsetY, x3 - x2, strHeight),
                     infoFont, brush, "施工日期1",
                     Alignment.Center);
                // Saves this row's Y. The three construction-date rows (labels 1, 2, 3 on rows
                // four to six) match the three items a page holds, one row per item in page order.
                idx0 = OffsetY;
                OffsetY += strHeight;

                // Row five: the test-state label, whose value is built from the first part below.
                DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight),
                     infoFont, brush, "测试状态", Alignment.Center);

                // nCount splits the last value column into thirds. The angle value goes in the
                // first third, the pump label in the second and the pump value in the third, all
                // on row seven.
                int nCount = (XFar - x3) / 3;
                int partCount = report.PartCount;
                // Test state, angle and pumping come only from the first part, and only when the
                // report has parts. A report made only of batches leaves these cells blank.
                if (partCount > 0)
                {
                    CPartData part = report.GetPart(0);

                    // Builds the state text from the side, the environment and the surface. A side
                    // face tested wet and rough gives "侧面(潮湿粗糙)". An enum value with no case adds
                    // nothing to the text.
                    TestSurState st = part.SideState;
                    string strTmp = "";
                    switch (st.side)
                    {
                        case TestSide.Top: strTmp = "顶面("; break;
                        case TestSide.Side: strTmp = "侧面("; break;
                        case TestSide.Bottom: strTmp = "底面("; break;
                    }
                    switch (st.enviroment)
                    {
                        case TestEnvironment.Dry: strTmp += "干燥"; break;
                        case TestEnvironment.Wet: strTmp += "潮湿"; break;
                    }
                    switch (st.surface)
                    {
                        case TestSur.Clear: strTmp += "光洁)"; break;
                        case TestSur.Rough: strTmp += "粗糙)"; break;
                    }
                    //测试状态值
                    DrawText(g, new Rectangle(x1, OffsetY, x2 - x1, strHeight),
                         infoFont, brush, strTmp,
                         Alignment.Left);

                    // strTmp is reused for the angle. If the angle matches no case, it still holds
                    // the state text from above.
                    switch (st.angle)
                    {
                        case TestAngle.Top90: strTmp = "向上90°"; break;
                        case TestAngle.Top60: strTmp = "向上60°"; break;
                        case TestAngle.Top45: strTmp = "向上45°"; break;
                        case TestAngle.Top30: strTmp = "向上30°"; break;
                        case TestAngle.Horizon: strTmp = "水平0°"; break;
                        case TestAngle.Bottom30: strTmp = "向下30°"; break;
                        case TestAngle.Bottom45: strTmp = "向下45°"; break;
                        case TestAngle.Bottom60: strTmp = "向下60°"; break;
                        case TestAngle.Bottom90: strTmp = "向下90°"; break;
                    }
                    //测试角度值
                    DrawText(g, new Rectangle(x3, OffsetY + strHeight * 2, nCount, strHeight),
                         infoFont, brush, strTmp,
                          Alignment.Left);

                    // The pump text is placed two rows below the state row, in the third part of
                    // the value column.
                    if (part.IsPump) strTmp = "泵送"; else strTmp = "非泵送";
                    //是否泵送值
                    DrawText(g, new Rectangle(x3 + nCount * 2, OffsetY + strHeight * 2, nCount, strHeight),
                         infoFont, brush, strTmp,
                          Alignment.Left);
                }


                // Second construction-date label on row five; its date, if any, is filled in while
                // the items are listed.
                DrawText(g, new Rectangle(x2, OffsetY, x3 - x2, strHeight),
                     infoFont, brush, "施工日期2",
                     Alignment.Center);

                OffsetY += strHeight;

                // idx1 splits the 380-unit span from XStart to x2 into four cells of 95 units:
                // tester label, tester name, certificate label and certificate number.
                int idx1 = (x2 - OffsetX) / 4;

                // Outlines a 110-wide block over the first column and a 95-wide block over the
                // certificate labels, each two rows high. The row lines come from the full-width
                // boxes drawn earlier.
                backRect = new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight * 2);
                g.DrawRectangle(pen, backRect);
                backRect = new Rectangle(OffsetX + idx1 * 2, OffsetY, idx1, strHeight * 2);
                g.DrawRectangle(pen, backRect);
                // Row six: the first tester's name and certificate number, taken from person index
                // 0.
                DrawText(g, new Rectangle(OffsetX, OffsetY, idx1, strHeight),
                     infoFont, brush, "检测人1", Alignment.Center);
                DrawText(g, new Rectangle(OffsetX + idx1, OffsetY, idx1, strHeight),
                     infoFont, brush, report.GetTestPerson(0), Alignment.Center);
                DrawText(g, new Rectangle(OffsetX + idx1 * 2, OffsetY, idx1, strHeight),
                     infoFont, brush, "上岗证号", Alignment.Center);
                DrawText(g, new Rectangle(OffsetX + idx1 * 3, OffsetY, idx1, strHeight),
                     infoFont, brush, report.GetTestPersonID(0), Alignment.Center);
                DrawText(g, new Rectangle(x2, OffsetY, x3 - x2, strHeight),
                     infoFont, brush, "施工日期3",
                     Alignment.Center);

                OffsetY += strHeight;
                // Row seven: the second tester, from person index 1. This person appears only here
                // and not in the signature line.
                DrawText(g, new Rectangle(OffsetX, OffsetY, idx1, strHeight),
                     infoFont, brush, "检测人2", Alignment.Center);
                DrawText(g, new Rectangle(OffsetX + idx1, OffsetY, idx1, strHeight),
                     infoFont, brush, report.GetTestPerson(1), Alignment.Center);
                DrawText(g, new Rectangle(OffsetX + idx1 * 2, OffsetY, idx1, strHeight),
                     infoFont, brush, "上岗证号", Alignment.Center);
                DrawText(g, new Rectangle(OffsetX + idx1 * 3, OffsetY, idx1, strHeight),
                     infoFont, brush, report.GetTestPersonID(1), Alignment.Center);
                DrawText(g, new Rectangle(x2, OffsetY, x3 - x2, strHeight),
                     infoFont, brush, "测试角度",
                     Alignment.Center);
                // The pump label sits in the middle third of the value column; its border is drawn
                // on the next line.
                DrawText(g, new Rectangle(x3 + nCount, OffsetY, nCount, strHeight),
                     infoFont, brush, "是否泵送",
                     Alignment.Left);
                g.DrawRectangle(pen, new Rectangle(x3 + nCount, OffsetY, nCount, strHeight));

                OffsetY += strHeight;
                // On pages with the grid, the first item is page index × CountOfFirstPage. With
                // setting 1 on, page index 2 starts at item 6, which prints as number 7.
                tpA = PageInReportOffSet * CountOfFirstPage;
                tpB = CountOfFirstPage;
            }
            else
            {
                //后续打印页
                tpA = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                // Pages without the grid skip past the first page's items. Page index 2 starts at
                // 3 + (2 - 1) × 3 = 6 and shows up to CountOfOtherPage rows.
                tpB = CountOfOtherPage;
            }

            // The full-width "results" caption row is drawn on every page, above the results
            // table.
            backRect = new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect,
                 infoFont, brush, "检  测  结  果", Alignment.Center);
            OffsetY += strHeight;
            #endregion

            #region 第一次打印　检测记录列表

            // Result columns have fixed widths counted back from XFar: 70, 45, 60, 60, 60, 80,
            // then 40 each for the next four. The name column w1..w11 takes the rest, TotalWidth -
            // 575; for a width of 750 that is 175 units.
            int w1 = OffsetX + 40;
            int w2 = XFar - 70;
            int w3 = w2 - 45;
            int w4 = w3 - 60;
            int w5 = w4 - 60;
            int w6 = w5 - 60;
            int w7 = w6 - 80;
            int w8 = w7 - 40;
            int w9 = w8 - 40;
            int w10 = w9 - 40;
            int w11 = w10 - 40;

            //开始打印检测内容
            #region 　检测信息表头
            backRect = new Rectangle(OffsetX, OffsetY, w1 - OffsetX, strHeight * 3);
            // The table header is three rows tall. Single columns span all three rows. The rebound
            // group and the converted-strength group each have a one-row caption over two-row
            // sub-columns. A "\n" in a label breaks it inside its cell.
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "序号", Alignment.Center);

            backRect = new Rectangle(w1, OffsetY, w11 - w1, strHeight * 3);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "构件名称", Alignment.Center);

            backRect = new Rectangle(w11, OffsetY, w10 - w11, strHeight * 3);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "设计\n等级", Alignment.Center);

            backRect = new Rectangle(w10, OffsetY, w9 - w10, strHeight * 3);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "测试\n龄期\n(天)", Alignment.Center);

            backRect = new Rectangle(w9, OffsetY, w8 - w9, strHeight * 3);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "碳化\n深度\nmm", Alignment.Center);

            backRect = new Rectangle(w8, OffsetY, w7 - w8, strHeight * 3);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "测\n区\n数", Alignment.Center);

            // The rebound caption spans w7..w5 and sits above the mean-rebound and minimum
            // sub-columns drawn next.
            backRect = new Rectangle(w7, OffsetY, w5 - w7, strHeight);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "回弹值", Alignment.Center);

            backRect = new Rectangle(w7, OffsetY + strHeight, w6 - w7, strHeight *2);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "各测区平\n均回弹值Rm", Alignment.Center);

            backRect = new Rectangle(w6, OffsetY + strHeight, w5 - w6, strHeight*2);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "测区最\n小值", Alignment.Center);

            // The converted-strength caption spans w5..w2 and sits above the mean, minimum and
            // standard-deviation sub-columns. The estimated-strength column at w2 spans all three
            // rows.
            backRect = new Rectangle(w5, OffsetY, w2 - w5, strHeight);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "混凝土抗压强度换算值", Alignment.Center);

            backRect = new Rectangle(w5, OffsetY + strHeight, w4 - w5, strHeight*2);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "平均值\n(MPa)", Alignment.Center);

            backRect = new Rectangle(w4, OffsetY + strHeight, w3 - w4, strHeight*2);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "最小值\n(MPa)", Alignment.Center);

            backRect = new Rectangle(w3, OffsetY + strHeight, w2 - w3, strHeight*2);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "标\n准差", Alignment.Center);

            backRect = new Rectangle(w2, OffsetY, XFar - w2, strHeight *3);
            g.DrawRectangle(pen, backRect);
            DrawText(g, backRect, infoFont, brush, "混凝土\n抗压强\n度推定\n值(MPa)", Alignment.Center);


            // Reserves and outlines tpB rows however many items are left, so the footer always
            // starts at the same height.
            OffsetY += strHeight *3;
            g.DrawRectangle(pen, new Rectangle(OffsetX, OffsetY, XFar - OffsetX, tpB * strHeight));

            // HeightEnd keeps the bottom of the reserved rows; the cursor is reset to it after the
            // rows are drawn.
            int HeightEnd = OffsetY + tpB * strHeight;//最大记录高度

            int tpN = 0;
            // Each row refills avg and stdAvg through GetBatchRebound or GetPartRebound. The first
            // value goes to the mean-rebound column, the second to the column beside it.
            double avg = 0;
            double stdAvg = 0;
            #endregion

            #region 　检测内容
            // Setting 0 lists all batches before all parts; otherwise parts come first. In both
            // orders tpA runs over one combined sequence, so the row numbers tpA + 1 continue
            // across the change from one kind to the other.
            if (GetSetting(0))
            {
                // The post-increment makes tpN the 1-based row position inside the loop, which
                // picks the date row. When all tpB rows are filled, the last failed test leaves
                // tpN at tpB + 1.
                while (tpN++ < tpB)
                {
                    // A tpA below BatchCount selects a batch directly; beyond that, tpA -
                    // BatchCount indexes the parts.
                    if (tpA < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(tpA);

                        if (batch.PourTime.HasValue && idx0 > 0)
                        {
                            // The pour date goes into the header grid, in the value cell of the
                            // date row for this item's position, not into the results table. An
                            // item without a date leaves that cell empty.
                            DrawText(g, new Rectangle(x3, idx0 + ( tpN - 1) * strHeight, XFar - x3, strHeight),
                                 infoFont, brush, batch.PourTime.Value.ToString("yyyy年M月d日"), Alignment.Center);
                        }

                        // Row number tpA + 1 counts across all pages, so the first row of the
                        // second page shows 4 when three items fit per page.
                        backRect = new Rectangle(OffsetX, OffsetY, w1 - OffsetX, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, string.Format("{0}", tpA + 1), Alignment.Center);

                        backRect = new Rectangle(w1, OffsetY, w11 - w1, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.Name, Alignment.Center);

                        backRect = new Rectangle(w11, OffsetY, w10 - w11, strHeight);
                        g.DrawRectangle(pen, backRect);
                        // Design class C is shown as "--"; any other class prints its enum name.
                        if (batch.BatchDesignClass == DesignClass.C)
                             DrawText(g, backRect,
                                 infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, batch.BatchDesignClass.ToString(), Alignment.Center);

                        backRect = new Rectangle(w10, OffsetY, w9 - w10, strHeight);
                        g.DrawRectangle(pen, backRect);
                        // A negative age or carbonation value prints "--". Batches show
                        // AreaMaxCarb and parts show CarbAve, both to one decimal.
                        if (batch.Days < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, batch.Days.ToString(), Alignment.Center);

                        backRect = new Rectangle(w9, OffsetY, w8 - w9, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, batch.AreaMaxCarb.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w8, OffsetY, w7 - w8, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.AreaCount.ToString(), Alignment.Center);

                        // Fills avg and stdAvg through the ref arguments, and both are printed to
                        // one decimal.
                        batch.GetBatchRebound(ref avg, ref stdAvg);
                        backRect = new Rectangle(w7, OffsetY, w6 - w7, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, avg.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w6, OffsetY, w5 - w6, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, stdAvg.ToString("N1"), Alignment.Center);

                        // Result string indexes map to columns as 1 mean strength, 2 minimum
                        // strength, 3 standard deviation, and 0 the estimated strength in the last
                        // column.
                        backRect = new Rectangle(w5, OffsetY, w4 - w5, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(1), Alignment.Center);

                        backRect = new Rectangle(w4, OffsetY, w3 - w4, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(2), Alignment.Center);

                        backRect = new Rectangle(w3, OffsetY, w2 - w3, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(3), Alignment.Center);

                        backRect = new Rectangle(w2, OffsetY, XFar - w2, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(0), Alignment.Center);
                        // Moves down one row. The rows stay inside the reserved block because the
                        // loop stops after tpB passes.
                        OffsetY += strHeight;
                    }
                    else
                    {
                        //构件回弹
                        int idx = tpA - report.BatchCount;
                        // Past the last part, no items remain. Breaking leaves tpN at tpB or less,
                        // which prints the end-of-content note below.
                        if (idx >= report.PartCount) break;
                        CPartData part = report.GetPart(idx);

                        if (part.PourTime.HasValue && idx0 > 0)
                        {
                            DrawText(g, new Rectangle(x3, idx0 + (tpN - 1) * strHeight, XFar - x3, strHeight),
                                 infoFont, brush, part.PourTime.Value.ToString("yyyy年M月d日"), Alignment.Center);
                        }

                        backRect = new Rectangle(OffsetX, OffsetY, w1 - OffsetX, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, string.Format("{0}", tpA + 1), Alignment.Center);

                        backRect = new Rectangle(w1, OffsetY, w11 - w1, strHeight);
                        g.DrawRectangle(pen, backRect);
                        // Part rows use the same columns as batch rows, with the part's name,
                        // design class and average carbonation.
                        DrawText(g, backRect,
                             infoFont, brush, part.PartName, Alignment.Center);

                        backRect = new Rectangle(w11, OffsetY, w10 - w11, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (part.DesignClass == DesignClass.C)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, part.DesignClass.ToString(), Alignment.Center);

                        backRect = new Rectangle(w10, OffsetY, w9 - w10, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (part.Days < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, part.Days.ToString(), Alignment.Center);

                        backRect = new Rectangle(w9, OffsetY, w8 - w9, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (part.CarbAve < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, part.CarbAve.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w8, OffsetY, w7 - w8, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.AreaCount.ToString(), Alignment.Center);

                        // Averages for the part are filled the same way as for a batch.
                        part.GetPartRebound(ref avg, ref stdAvg);
                        backRect = new Rectangle(w7, OffsetY, w6 - w7, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, avg.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w6, OffsetY, w5 - w6, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, stdAvg.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w5, OffsetY, w4 - w5, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(1), Alignment.Center);

                        backRect = new Rectangle(w4, OffsetY, w3 - w4, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(2), Alignment.Center);

                        backRect = new Rectangle(w3, OffsetY, w2 - w3, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(3), Alignment.Center);

                        backRect = new Rectangle(w2, OffsetY, XFar - w2, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(0), Alignment.Center);

                        OffsetY += strHeight;
                    }
                    // tpA advances only after a row is drawn, because the break above skips this
                    // line.
                    tpA++;
                }//while(tpN<tpB) 循环
            }
            else
            {
                //先构件后批
                while (tpN++ < tpB)
                {
                    // Parts first: tpA indexes the parts directly, and once it passes PartCount
                    // the remainder indexes the batches.
                    if (tpA < report.PartCount)
                    {
                        //构件回弹
                        CPartData part = report.GetPart(tpA);

                        if (part.PourTime.HasValue && idx0 > 0)
                        {
                            // The pour date goes to the header date row for this position, as in
                            // the batches-first order.
                            DrawText(g, new Rectangle(x3, idx0 + (tpN - 1) * strHeight, XFar - x3, strHeight),
                                 infoFont, brush, part.PourTime.Value.ToString("yyyy年M月d日"), Alignment.Center);
                        }

                        backRect = new Rectangle(OffsetX, OffsetY, w1 - OffsetX, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, string.Format("{0}", tpA + 1), Alignment.Center);

                        backRect = new Rectangle(w1, OffsetY, w11 - w1, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.PartName, Alignment.Center);

                        backRect = new Rectangle(w11, OffsetY, w10 - w11, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (part.DesignClass == DesignClass.C)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, part.DesignClass.ToString(), Alignment.Center);

                        backRect = new Rectangle(w10, OffsetY, w9 - w10, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (part.Days < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, part.Days.ToString(), Alignment.Center);

                        backRect = new Rectangle(w9, OffsetY, w8 - w9, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (part.CarbAve < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, part.CarbAve.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w8, OffsetY, w7 - w8, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.AreaCount.ToString(), Alignment.Center);

                        part.GetPartRebound(ref avg, ref stdAvg);
                        backRect = new Rectangle(w7, OffsetY, w6 - w7, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, avg.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w6, OffsetY, w5 - w6, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, stdAvg.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w5, OffsetY, w4 - w5, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(1), Alignment.Center);

                        backRect = new Rectangle(w4, OffsetY, w3 - w4, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(2), Alignment.Center);

                        backRect = new Rectangle(w3, OffsetY, w2 - w3, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(3), Alignment.Center);

                        backRect = new Rectangle(w2, OffsetY, XFar - w2, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, part.GetResultString(0), Alignment.Center);

                        OffsetY += strHeight;
                    }
                    else
                    {
                        //批回弹数据
                        int idx = tpA - report.PartCount;
                        // Past the last batch nothing is left. The break ends the page's rows
                        // early and keeps tpN low enough for the note.
                        if (idx >= report.BatchCount) break;
                        CBatch batch = report.GetBatch(idx);

                        // Batch rows in this order match those drawn in the batches-first branch.
                        if (batch.PourTime.HasValue && idx0 > 0)
                        {
                            DrawText(g, new Rectangle(x3, idx0 + (tpN - 1) * strHeight, XFar - x3, strHeight),
                                 infoFont, brush, batch.PourTime.Value.ToString("yyyy年M月d日"), Alignment.Center);
                        }

                        backRect = new Rectangle(OffsetX, OffsetY, w1 - OffsetX, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, string.Format("{0}", tpA + 1), Alignment.Center);

                        backRect = new Rectangle(w1, OffsetY, w11 - w1, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.Name, Alignment.Center);

                        backRect = new Rectangle(w11, OffsetY, w10 - w11, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (batch.BatchDesignClass == DesignClass.C)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, batch.BatchDesignClass.ToString(), Alignment.Center);

                        backRect = new Rectangle(w10, OffsetY, w9 - w10, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (batch.Days < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, batch.Days.ToString(), Alignment.Center);

                        backRect = new Rectangle(w9, OffsetY, w8 - w9, strHeight);
                        g.DrawRectangle(pen, backRect);
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, backRect,
                                infoFont, brush, "--", Alignment.Center);
                        else
                            DrawText(g, backRect,
                                infoFont, brush, batch.AreaMaxCarb.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w8, OffsetY, w7 - w8, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.AreaCount.ToString(), Alignment.Center);

                        batch.GetBatchRebound(ref avg, ref stdAvg);
                        backRect = new Rectangle(w7, OffsetY, w6 - w7, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, avg.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w6, OffsetY, w5 - w6, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, stdAvg.ToString("N1"), Alignment.Center);

                        backRect = new Rectangle(w5, OffsetY, w4 - w5, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(1), Alignment.Center);

                        backRect = new Rectangle(w4, OffsetY, w3 - w4, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(2), Alignment.Center);

                        backRect = new Rectangle(w3, OffsetY, w2 - w3, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(3), Alignment.Center);

                        backRect = new Rectangle(w2, OffsetY, XFar - w2, strHeight);
                        g.DrawRectangle(pen, backRect);
                        DrawText(g, backRect,
                             infoFont, brush, batch.GetResultString(0), Alignment.Center);

                        OffsetY += strHeight;
                    }
                    // Moves to the next item of the combined sequence for the next row of this
                    // page.
                    tpA++;
                }//while(tpN<tpB) 循环
            }//else
            // True only after an early break. For example, with tpB 3 and two items left, the
            // third pass breaks with tpN 3, which is below 4, so the note goes on the first empty
            // row.
            if (tpN < tpB + 1)
                DrawText(g, new Rectangle(OffsetX, OffsetY, 350, strHeight),
                 infoFont, brush, "以下没有检测内容", Alignment.Left);

            // The footer starts at the bottom of the reserved rows, whether or not every row was
            // filled.
            OffsetY = HeightEnd;
            // A twelve-row footer box with a 110-wide label column: one row for the basis, one for
            // remarks, six for notes and four for cautions.
            g.DrawRectangle(pen, new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight * 12));
            g.DrawRectangle(pen, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight * 12));

            //检测依据
            DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight),
                 infoFont, brush, "检测依据", Alignment.Left);

            // The test basis is the project's first standard name, printed on a single row.
            DrawText(g, new Rectangle(x1, OffsetY, XFar - x1, strHeight),
                 infoFont, brush, prj.GetSpecName(0),
                 Alignment.Left);
            OffsetY += strHeight;

            // Boxes the remarks row; its text comes from report string 4.
            g.DrawRectangle(pen, new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight));
            //备注
            DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight),
                 infoFont, brush, "备注", Alignment.Left);

            DrawText(g, new Rectangle(x1, OffsetY, XFar - x1, strHeight),
                 infoFont, brush, report.GetString(4),
                 Alignment.Left);
            // The cursor now moves past the remarks row to the six-row notes block.
            OffsetY += strHeight;

            //检测说明
            DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight*6),
                 infoFont, brush, "检测说明", Alignment.Left);

            // With no custom note text (report string 3 null or empty), three standard notes
            // print, the first carrying the test environment from report string 6. Otherwise the
            // custom text fills the whole six-row block.
            if (string.IsNullOrEmpty(report.GetString(3)))
            {
                DrawText(g, new Rectangle(x1, OffsetY, XFar - x1, strHeight),
                     infoFont, brush, "1、检测环境：" + report.GetString(6),
                     Alignment.Left);
                DrawText(g, new Rectangle(x1, OffsetY + strHeight, XFar - x1, strHeight),
                     infoFont, brush, "2、本报告评定的强度指测试当日龄期的强度，且仅对被测部位混凝土强度负责。",
                     Alignment.Left);
                DrawText(g, new Rectangle(x1, OffsetY + strHeight*2, XFar - x1, strHeight),
                     infoFont, brush, "3、本工程构件按单个构件检测。",
                     Alignment.Left);
            }
            else
                DrawText(g, new Rectangle(x1, OffsetY, XFar - x1, strHeight*6),
                 infoFont, brush, report.GetString(3),
                 Alignment.Left);
            // The six note rows are skipped as one block, whether three standard lines or the
            // custom text were drawn.
            OffsetY += strHeight * 6;

            // The caution block is four rows high; its three fixed lines fill the first three
            // rows.
            g.DrawRectangle(pen, new Rectangle(OffsetX, OffsetY, TotalWidth, strHeight * 4));
            //注意事项
            DrawText(g, new Rectangle(OffsetX, OffsetY, x1 - OffsetX, strHeight * 4),
                 infoFont, brush, "注意事项", Alignment.Left);

            DrawText(g, new Rectangle(x1, OffsetY, XFar - x1, strHeight),
                 infoFont, brush, "1、报告及复印件无“检测报告专用章”无效。",
                 Alignment.Left);
            DrawText(g, new Rectangle(x1, OffsetY + strHeight, XFar - x1, strHeight),
                 infoFont, brush, "2、报告无检测、复核、批准人签名无效。",
                 Alignment.Left);

            DrawText(g, new Rectangle(x1, OffsetY + strHeight * 2, XFar - x1, strHeight),
                 infoFont, brush, "3、报告涂改无效。",
                 Alignment.Left);
            
            // The signature line sits just below the footer box, with labels at fixed offsets from
            // XStart and XFar.
            OffsetY += strHeight * 4;

            //下面签名
            DrawText(g, new Rectangle(OffsetX, OffsetY, 100, strHeight),
                 infoFont, brush, "检测单位盖章：", Alignment.Left);
            // Labels for tester, reviewer and approver, placed at XStart + 200, XStart + 360 and
            // XFar - 150.
            DrawText(g, new Rectangle(OffsetX +200, OffsetY, 100, strHeight),
                 infoFont, brush, "检测：", Alignment.Left);
            DrawText(g, new Rectangle(OffsetX + 360, OffsetY, 150, strHeight),
                 infoFont, brush, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(XFar - 150, OffsetY, 150, strHeight),
                 infoFont, brush, "批准：", Alignment.Left);

            // Names or images start 40 units to the right of each label, past the label text.
            int person1X = OffsetX + 200 + 40;
            int person2X = OffsetX + 360 + 40;
            int person3X = XFar - 150 + 40;
            // Setting 3 prints the signers' names; only when it is off does setting 4 print their
            // images. Person indexes 0, 2 and 3 fill the tester, reviewer and approver slots.
            if (GetSetting(3))
            {
                //打印姓名
                DrawText(g, new Rectangle(person1X, OffsetY, 100, strHeight),
                 infoFont, brush, report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(person2X, OffsetY, 100, strHeight),
                 infoFont, brush, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(person3X, OffsetY, 100, strHeight),
                 infoFont, brush, report.GetTestPerson(3), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                // Each image path comes from the same person index as the matching name.
                PrintImage(g, person1X, OffsetY, report.GetPersonPath(0));
                PrintImage(g, person2X, OffsetY, report.GetPersonPath(2));
                PrintImage(g, person3X, OffsetY, report.GetPersonPath(3));
            }
            // The issue date goes on the line below the signatures.
            OffsetY += strHeight;

            // The issue date stays blank after its label when the report has no sign date.
            string signDate = "";
            if (report.SignDate.HasValue)
            {
                signDate =  report.SignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(XFar - 250, OffsetY, 300, strHeight),
                 infoFont, brush, "签发日期：" + signDate, Alignment.Left);
            #endregion

            #endregion

            // Moves to the next page index. The next call uses it for tpA and for the HasMorePages
            // test, so pages must be printed once each and in order.
            PageInReportOffSet++;

            //==垃圾回收
            headFont.Dispose();
            // The fonts and the string format created for this page are released once the drawing
            // is done.
            infoFont.Dispose();
            headFont_12.Dispose();
            strFormat.Dispose();
            pen.Dispose();
            brush.Dispose();
        }//方法：打印报告结束
    }
}
