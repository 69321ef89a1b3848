/*
 * Lays out and draws a concrete rebound-hammer strength inspection report, one printed page per
 * call, in portrait orientation. Each call reads PageInReportOffSet and picks what to draw: offset
 * 0 draws the cover (PrintReportV47Page1), offset 1 the summary sheet (PrintReportV47Page2), and
 * every later offset draws the calculation table for one structural member. Every drawing path
 * ends by incrementing PageInReportOffSet, which is the only state shared between calls, so pages
 * must be requested strictly in order. The total page count, parts plus batch parts plus two, is
 * computed the same way in PrintTotalPages, Print and the summary sheet. Print uses it to set
 * HasMorePages, and the page headers use it for their page-number text.
 */
using System;
using System.Drawing;
using System.Text;
using DataModule;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// Portrait report format whose page sequence is driven by the inherited PageInReportOffSet
    /// counter. Print draws exactly one page per call and advances the counter, so a print job
    /// keeps calling it while HasMorePages is true.
    /// </summary>
    [Serializable]
    class ReportPrintV27 :  ReportPrintFormat
    {
        /// <summary>
        /// Sets the format's display name, note, orientation and per-page counts, and starts the
        /// page counter at the cover.
        /// </summary>
        public ReportPrintV27()
        {
            Name = "纵向27—福建厦门";
            Note = "打印方向：纵向打印\r\n报告封面:有";


            IsTransversePrint = false;
            // One member per page. Print derives the member index from these two values and the
            // page offset, so changing them changes which member each page shows.
            CountOfFirstPage = 1;
            CountOfOtherPage = 1;
            CountOfCover = 0;

            // Print treats 0 as the cover page. The counter climbs by one on every printed page
            // and is never reset inside this class.
            PageOffSet = 0;
            PageInReportOffSet = 0;

            ReportTitle = "混凝土抗压强度检测报告";

            // Labels the schedule option that Print reads through GetSetting to decide whether
            // batch members are printed before loose members.
            TableSetStrings[(int)ScheduleSet.批量中的构件优先打印] = "批量中的构件优先打印";
        }

        /// <summary>
        /// Counts the loose parts plus the parts of every batch, then adds the cover and summary
        /// pages. For example, 4 loose parts and batches of 2 and 3 parts give 4+2+3+2 = 11 pages.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            //计算总页数
            //总页数=构件个数+批量中的构件数+2
            int count = report.PartCount;
            // Batches contribute their own parts, each of which gets a calculation page of its
            // own.
            for (int j = 0; j < report.BatchCount; j++)
            {
                CBatch batch = report.GetBatch(j);
                count = count + batch.PartCount;
            }
            int totalPage = count;
            // The two extra pages are the cover and the summary sheet, which Print draws at
            // offsets 0 and 1.
            totalPage = totalPage + 2; //报告封面，报告首页
            return totalPage;
        }


        /// <summary>
        /// 打印报告当前页：封面、首页，其后每个构件一页
        /// </summary>
        /// <param name="prj">工程对象</param>
        /// <param name="report">报告对象</param>
        /// <param name="e">打印对象</param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Only the left, top and right margins are used. Row positions grow downward from the
            // top margin with fixed pixel heights, so content is not clipped against the bottom
            // margin.
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;

            // LineHeight spaces the heading lines and RowHeight spaces the table rows. Every
            // vertical offset below is a multiple of one of them.
            int LineHeight = 30;
            int RowHeight = 28;

            // Full printable width. The title lines, the table outline and full-width rows all
            // span it.
            int nLen = (rightMargin) - (leftMargin);

            Graphics g = e.Graphics;

            //标题字体
            Font font1 = new Font("宋体", 16f, FontStyle.Bold);
            Font font00 = new Font("宋体", 10f);
            Font font2f = new Font("宋体", 12f);
            Font font4f = new Font("宋体", 12f);
            Brush brush = new SolidBrush(Color.Black);
            Pen p = new Pen(brush);
            StringFormat AlignFormat = new StringFormat();
            AlignFormat.Alignment = StringAlignment.Center;
            AlignFormat.LineAlignment = StringAlignment.Center;
            AlignFormat.FormatFlags = StringFormatFlags.LineLimit;

            //初始坐标
            int rowLeft = leftMargin;
            int rowTop = topMargin;

            // CDNo is the zero-based member index for this page within the chosen print order, and
            // CDCount is the number of members per page.
            int CDNo = 0;//该页起始构件计数
            int CDCount = 0;//该页应有的构件数

            int BatchCount = report.BatchCount;
            int PartCount = report.PartCount;
            //计算总页数
            //总页数=构件个数+批量中的构件数+2
            int count = PartCount;
            // Repeats the PrintTotalPages count because the result is needed here for HasMorePages
            // and for the page-number text.
            for (int j = 0; j < BatchCount; j++)
            {
                CBatch batch = report.GetBatch(j);
                count = count + batch.PartCount;
            }
            int totalPage = count;
            totalPage = totalPage + 2; //报告封面，报告首页
            // More pages follow until the offset reaches the last page index. With 3 parts and no
            // batches totalPage is 5, so HasMorePages is set at offsets 0 to 3 and left unset at
            // offset 4, giving five pages.
            if (PageInReportOffSet < totalPage - 1) e.HasMorePages = true;
            // Offsets 0 and 1 are handed to the cover and summary methods, which advance
            // PageInReportOffSet themselves. Every higher offset falls through to the member
            // calculation page below.
            if (PageInReportOffSet == 0)
            {
                PrintReportV47Page1(prj, report, e); //结构混凝土抗压强度检测报告 封面
            }
            else if (PageInReportOffSet == 1)
            {
                PrintReportV47Page2(prj, report, e); //结构混凝土抗压强度检测报告 首页
            }
            else
            {
                {
                    //单位名称
                    g.DrawString(BaseUnitTable.Field_Name, font4f, brush, new Rectangle(rowLeft, rowTop, nLen, LineHeight), AlignFormat);
                    rowTop = rowTop + LineHeight;
                    //报告标题
                    g.DrawString(ReportTitle, font1, brush, new RectangleF(rowLeft, rowTop, nLen, LineHeight), AlignFormat);
                    rowTop = rowTop + LineHeight;
                    //报告编号
                    DrawText(g, new Rectangle(rowLeft, rowTop, nLen, LineHeight), font00, brush, "报告编号：" + report.ReportName, Alignment.Center);
                    rowTop = rowTop + LineHeight;

                    // The page number uses the raw offset and totalPage - 1, so the cover is left
                    // out of the numbering. At offset 2 with totalPage 5 this prints page 2 of 4,
                    // and the summary sheet is page 1.
                    DrawText(g, new Rectangle(rightMargin - 200, rowTop, 200, RowHeight), font00, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet, totalPage - 1), Alignment.Right);
                    rowTop = rowTop + RowHeight;

                    // With both counts equal to 1 this reduces to offset - 2. Offset 2 gives
                    // member index 0 and offset 4 gives index 2, so the first calculation page
                    // shows the first member in print order.
                    CDNo = CountOfFirstPage + (PageInReportOffSet - 3) * CountOfOtherPage;
                    CDCount = CountOfOtherPage;

                    //画表格
                    g.DrawRectangle(p, new Rectangle(rowLeft, rowTop, rightMargin - rowLeft, 25 * RowHeight));

                    // A fixed 120-pixel label column on the left. The rest of the width is split
                    // into ten equal area columns, and integer division leaves any remainder
                    // unused at the right edge.
                    int Col2Left = rowLeft + 120;
                    int Col2Width = (rightMargin - Col2Left) / 10;

                    int Col3Left = Col2Left + Col2Width;
                    int Col4Left = Col3Left + Col2Width;
                    int Col5Left = Col4Left + Col2Width;
                    int Col6Left = Col5Left + Col2Width;
                    int Col7Left = Col6Left + Col2Width;
                    int Col8Left = Col7Left + Col2Width;
                    int Col9Left = Col8Left + Col2Width;
                    int Col10Left = Col9Left + Col2Width;

                    CBatch tmpBatch = null;
                    CPartData part = null;
                    // Batch-first order: members of all batches in batch order, then the loose
                    // members. The loop adds up batch sizes until the running total passes CDNo.
                    if (GetSetting((int)ScheduleSet.批量中的构件优先打印))  //批量中的构件优先打印
                    {
                        int tPartCount = 0;
                        int tprePartCount = 0;
                        int tNCount = 0;
                        for (int j = 0; j < BatchCount; j++)
                        {
                            tmpBatch = report.GetBatch(j);
                            tprePartCount = tmpBatch.PartCount;
                            tPartCount = tPartCount + tprePartCount;

                            // Stops at the batch that holds CDNo. tNCount counts only the batches
                            // passed completely, so it equals BatchCount when CDNo falls after all
                            // batch members.
                            if (CDNo < tPartCount)
                            {
                                break;
                            }
                            tNCount = tNCount + 1;
                        }
                        // With batches of 2 and 3 parts, CDNo = 3 stops at batch 1 with a running
                        // total of 5 and picks index 3-(5-3) = 1 there. CDNo = 6 passes both
                        // batches and picks loose part 6-5 = 1.
                        if (tNCount < BatchCount)
                        {
                            part = tmpBatch.GetPart(CDNo - (tPartCount - tprePartCount));
                        }
                        else
                        {
                            part = report.GetPart(CDNo - tPartCount);
                        }
                    }
                    else  //构件优先打印
                    {
                        //判断是否构件
                        if (CDNo < PartCount)
                        {
                            part = report.GetPart(CDNo);
                        }
                        else
                        {
                            // Member-first order: loose members come first, then batch members.
                            // CDNo minus PartCount is walked through the batch sizes the same way
                            // as in the batch-first branch.
                            int tPartCount = 0;
                            int tprePartCount = 0;
                            for (int j = 0; j < BatchCount; j++)
                            {
                                tmpBatch = report.GetBatch(j);
                                tprePartCount = tmpBatch.PartCount;
                                tPartCount = tPartCount + tprePartCount;

                                if (CDNo - PartCount < tPartCount)
                                {
                                    break;
                                }
                            }
                            // With 4 loose parts and a first batch of 2, CDNo = 5 gives 5-4 = 1,
                            // which is under 2, so the page shows part 1 of batch 0.
                            part = tmpBatch.GetPart(CDNo - PartCount - (tPartCount - tprePartCount));
                        }
                    }
                    // Title row and member-name row sit above the area grid, each one row high and
                    // spanning the full width.
                    Rectangle TableTitleRect = new Rectangle(rowLeft, rowTop, nLen, RowHeight);
                    g.DrawRectangle(p, TableTitleRect);
                    DrawText(g, TableTitleRect, font00, brush, "结构混凝土强度计算表");
                    rowTop = rowTop + RowHeight;

                    Rectangle rect1 = new Rectangle(rowLeft, rowTop, Col2Left - rowLeft, RowHeight);
                    g.DrawRectangle(p, rect1);
                    DrawText(g, rect1, font00, brush, "结构部位", Alignment.Left);
                    Rectangle rect2 = new Rectangle(Col2Left, rowTop, rightMargin - Col2Left, RowHeight);
                    g.DrawRectangle(p, rect2);
                    DrawText(g, rect2, font00, brush, part.PartName, Alignment.Left);
                    rowTop = rowTop + RowHeight;

                    DrawText(g, new Rectangle(rowLeft, rowTop, Col2Left - rowLeft, RowHeight), font00, brush, "测 区  ", Alignment.Right);
                    DrawText(g, new Rectangle(rowLeft, rowTop + RowHeight, Col2Left - rowLeft, RowHeight), font00, brush, "  项 目", Alignment.Left);

                    // Diagonal across the two-row corner cell divides it between the area-number
                    // caption at upper right and the item caption at lower left.
                    g.DrawLine(p, new Point(rowLeft, rowTop), new Point(Col2Left, rowTop + 2 * RowHeight));
                    g.DrawRectangle(p, new Rectangle(rowLeft, rowTop, nLen, 2 * RowHeight));

                    // Outlines every second area column for the full 13-row grid height. Together
                    // with the outer box, this gives a vertical line between every pair of
                    // columns. The area numbers 1 to 10 are centred in the two-row header.
                    for (int tTemp = 0; tTemp < 5; tTemp++)
                    {
                        g.DrawRectangle(p, new Rectangle(Col2Left + 2 * tTemp * Col2Width, rowTop, Col2Width, 13 * RowHeight));
                        DrawText(g, new Rectangle(Col2Left + 2 * tTemp * Col2Width, rowTop, Col2Width, 2 * RowHeight), font00, brush, string.Format("{0}", 2 * tTemp + 1));
                        DrawText(g, new Rectangle(Col2Left + 2 * tTemp * Col2Width + Col2Width, rowTop, Col2Width, 2 * RowHeight), font00, brush, string.Format("{0}", 2 * tTemp + 2));
                    }

                    rowTop = rowTop + 2 * RowHeight;

                    // Boxes rows 1 and 3 of the five-row rebound block across the value width.
                    // Their top and bottom edges supply the dividing lines between all five rows.
                    for (int tTemp = 0; tTemp < 2; tTemp++)
                    {
                        g.DrawRectangle(p, new Rectangle(rowLeft + 30, rowTop + (2 * tTemp + 1) * RowHeight, nLen - 30, RowHeight));
                    }
                    // Narrow 30-pixel cell spanning the five rebound rows, with its caption
                    // written one character per line.
                    g.DrawRectangle(p, new Rectangle(rowLeft, rowTop, 30, 5 * RowHeight));
                    DrawText(g, new Rectangle(rowLeft, rowTop, 30, 5 * RowHeight), font00, brush, "回\n弹\n值");

                    DrawText(g, new Rectangle(rowLeft + 30, rowTop, Col2Left - 30 - rowLeft, RowHeight), font00, brush, "测区平均值");
                    DrawText(g, new Rectangle(rowLeft + 30, rowTop + RowHeight, Col2Left - 30 - rowLeft, RowHeight), font00, brush, "角度修正值");
                    DrawText(g, new Rectangle(rowLeft + 30, rowTop + 2 * RowHeight, Col2Left - 30 - rowLeft, RowHeight), font00, brush, "角度修正后");
                    DrawText(g, new Rectangle(rowLeft + 30, rowTop + 3 * RowHeight, Col2Left - 30 - rowLeft, RowHeight), font00, brush, "浇筑面修正值");
                    DrawText(g, new Rectangle(rowLeft + 30, rowTop + 4 * RowHeight, Col2Left - 30 - rowLeft, RowHeight), font00, brush, "浇筑面修正后");

                    g.DrawRectangle(p, new Rectangle(rowLeft, rowTop + 5 * RowHeight, nLen, RowHeight));
                    DrawText(g, new Rectangle(rowLeft, rowTop + 5 * RowHeight, Col2Left - rowLeft, RowHeight), font00, brush, "碳化深度值(mm)");
                    g.DrawRectangle(p, new Rectangle(rowLeft, rowTop + 6 * RowHeight, nLen, RowHeight));
                    DrawText(g, new Rectangle(rowLeft, rowTop + 6 * RowHeight, Col2Left - rowLeft, RowHeight), font00, brush, "测区强度值(MPa)");

                    // Pumped-concrete correction rows replace the comparison-correction rows only
                    // when the project allows pumping correction and the member has no positive
                    // comparison correction (XinModify at or below zero). The choice is kept in
                    // IsPumpingModify so that the value loop fills the matching rows.
                    bool IsDisablePumpingCorrection = prj.IsDisablePumpingCorrection();
                    bool IsPumpingModify = false;
                    if (!IsDisablePumpingCorrection && part.XinModify <= 0.0)
                    {
                        g.DrawRectangle(p, new Rectangle(rowLeft, rowTop + 7 * RowHeight, nLen, 2 * RowHeight));
                        DrawText(g, new Rectangle(rowLeft, rowTop + 7 * RowHeight, Col2Left - rowLeft, 2 * RowHeight), font00, brush, "泵送砼测区强\n度修正值(MPa)");
                        g.DrawRectangle(p, new Rectangle(rowLeft, rowTop + 9 * RowHeight, nLen, 2 * RowHeight));
                        DrawText(g, new Rectangle(rowLeft, rowTop + 9 * RowHeight, Col2Left - rowLeft, 2 * RowHeight), font00, brush, "泵送砼测区强\n度修正后值(MPa)");
                        IsPumpingModify = true;
                    }
                    else
                    {
                        // The comparison row caption depends on the project's correction mode: the
                        // coefficient mode gets the coefficient label, and every other mode gets
                        // the value label.
                        if (prj.GetSpecModifyMode() != (int)SpecModifyMode.比强度的系数)
                            DrawText(g, new Rectangle(rowLeft, rowTop + 7 * RowHeight, Col2Left - rowLeft, 2 * RowHeight), font00, brush, "比对修正值(MPa)");
                        else
                            DrawText(g, new Rectangle(rowLeft, rowTop + 7 * RowHeight, Col2Left - rowLeft, 2 * RowHeight), font00, brush, "比对修正系数(MPa)");
                        g.DrawRectangle(p, new Rectangle(rowLeft, rowTop + 7 * RowHeight, nLen, 2 * RowHeight));
                        g.DrawRectangle(p, new Rectangle(rowLeft, rowTop + 9 * RowHeight, nLen, 2 * RowHeight));
                        DrawText(g, new Rectangle(rowLeft, rowTop + 9 * RowHeight, Col2Left - rowLeft, 2 * RowHeight), font00, brush, "比对修正后(MPa)");
                    }

                    // Fills up to ten area columns, column tTemp holding area tTemp. Areas beyond
                    // the tenth are not printed, although the n value in the strength block still
                    // counts all of them.
                    string s = "";
                    for (int tTemp = 0; tTemp < 10; tTemp++)
                    {
                        // Members with fewer than ten areas leave the remaining columns blank.
                        if (part.AreaCount <= tTemp) break;

                        CAreaData area = null;
                        area = part.GetArea(tTemp);

                        // Values at or below 0.01 count as not measured and print as "--". Set
                        // values are formatted to one decimal place.
                        if (area.AveVal <= 0.01) s = "--"; else s = area.AveVal.ToString("N1");
                        DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop, Col2Width, RowHeight), font00, brush, s);
                        DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + RowHeight, Col2Width, RowHeight), font00, brush, area.AngleModifyVal.ToString("N1"));
                        // Corrected rebound rows are running sums: average plus angle correction,
                        // then plus cast-surface correction. For example, 35.2 with -1.6 and 0.8
                        // prints 33.6 and then 34.4. The "--" test applies to each sum.
                        if (area.AveVal + area.AngleModifyVal <= 0.01) s = "--"; else s = (area.AveVal + area.AngleModifyVal).ToString();
                        DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 2 * RowHeight, Col2Width, RowHeight), font00, brush, s);
                        DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 3 * RowHeight, Col2Width, RowHeight), font00, brush, area.SideModifyVal.ToString("N1"));
                        if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01) s = "--"; else s = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString();
                        DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 4 * RowHeight, Col2Width, RowHeight), font00, brush, s);

                        if (area.CarbAveVal <= 0.01) s = "--"; else s = area.CarbAveVal.ToString("N1");
                        DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 5 * RowHeight, Col2Width, RowHeight), font00, brush, s);
                        // Strengths equal to the configuration's min or max mask values are
                        // printed as the member's own min and max strength strings instead of as
                        // numbers.
                        if (area.AreaStrength <= 0.01) s = "--";
                        else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK) s = part.csMinStrength;
                        else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK) s = part.csMaxStrength;
                        else s = area.AreaStrength.ToString("N1");
                        DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 6 * RowHeight, Col2Width, RowHeight), font00, brush, s);
                        if (IsPumpingModify)
                        {
                            // A pumping correction is hidden only when its magnitude is within
                            // 0.01, so negative corrections are still printed.
                            if (Math.Abs(area.PumpModifyVal) <= 0.01) s = "--";
                            else s = area.PumpModifyVal.ToString("N1");
                            DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 7 * RowHeight, Col2Width, 2 * RowHeight), font00, brush, s);
                            if (area.AreaStrengthHS <= 0.0) s = "--";
                            else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK) s = part.csMinStrength;
                            else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK) s = part.csMaxStrength;
                            else s = area.AreaStrengthHS.ToString("N1");
                            DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 9 * RowHeight, Col2Width, 2 * RowHeight), font00, brush, s);
                        }
                        else
                        {
                            // The comparison value prints as "--" when it equals the
                            // CPartData.NullModify sentinel or when the project's mode is 保持不变.
                            if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == (int)SpecModifyMode.保持不变) s = "--";
                            else s = area.XinModifyVal.ToString("N1");
                            DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 7 * RowHeight, Col2Width, 2 * RowHeight), font00, brush, s);
                            if (area.AreaStrengthHS <= 0.0) s = "--";
                            else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK) s = part.csMinStrength;
                            else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK) s = part.csMaxStrength;
                            else s = area.AreaStrengthHS.ToString("N1");
                            DrawText(g, new Rectangle(Col2Left + Col2Width * tTemp, rowTop + 9 * RowHeight, Col2Width, 2 * RowHeight), font00, brush, s);
                        }
                    }
                    // Moves below the 13-row grid: 2 header rows were added earlier, and these 11
                    // cover the 5 rebound, carbonation, strength and two double-height correction
                    // rows.
                    rowTop = rowTop + 11 * RowHeight;

                    // 强度计算
                    g.DrawRectangle(p, new Rectangle(rowLeft, rowTop, Col2Left - rowLeft, 10 * RowHeight));

                    // Within the strength block, the left box spans 10 rows and covers the
                    // strength, curve-name and remarks sections. The two boxes here frame the
                    // minimum-value and estimated-value cells.
                    g.DrawRectangle(p, new Rectangle(Col5Left, rowTop, 3 * Col2Width, 4 * RowHeight));

                    g.DrawRectangle(p, new Rectangle(rightMargin - 2 * Col2Width, rowTop, 2 * Col2Width, 4 * RowHeight));
                    DrawText(g, new Rectangle(rowLeft, rowTop, Col2Left - rowLeft, 4 * RowHeight), font00, brush, "强度计算（MPa）\nn=" + part.AreaCount);

                    // Formula symbols come from images embedded in the executing assembly and are
                    // drawn 30 pixels square, centred vertically in the 4-row cell. Each value
                    // text starts with spaces so that its "=" lands just right of the image.
                    Image p1 = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.AVE.bmp"));
                    g.DrawImage(p1, Col2Left + Col2Width - 15, rowTop + 2 * RowHeight - 15, 30, 30);
                    p1.Dispose();

                    // Mean, minimum, standard deviation and estimated strength are all taken as
                    // ready-made strings from GetResultString, so their formatting and "--"
                    // handling belong to the part object.
                    DrawText(g, new Rectangle(Col2Left, rowTop, 3 * Col2Width, 4 * RowHeight), font00, brush, "     =" + part.GetResultString((int)CalcItem.dEm));

                    Image p2 = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MIN.jpg"));
                    g.DrawImage(p2, Col2Left + 4 * Col2Width - 15, rowTop + 2 * RowHeight - 15, 30, 30);
                    p2.Dispose();

                    DrawText(g, new Rectangle(Col2Left + 3 * Col2Width, rowTop, 3 * Col2Width, 4 * RowHeight), font00, brush, "    =" + part.GetResultString((int)CalcItem.csEmMin));

                    Image p3 = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.STANDDEV.bmp"));
                    g.DrawImage(p3, Col2Left + 6 * Col2Width + 10, rowTop + 2 * RowHeight - 15, 30, 30);
                    p3.Dispose();

                    DrawText(g, new Rectangle(Col2Left + 6 * Col2Width, rowTop, 2 * Col2Width, 4 * RowHeight), font00, brush, "   =" + part.GetResultString((int)CalcItem.csSx));

                    Image p4 = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.QDZ.jpg"));
                    g.DrawImage(p4, rightMargin - 2 * Col2Width + 15, rowTop + 2 * RowHeight - 15, 30, 30);
                    p4.Dispose();
                    DrawText(g, new Rectangle(rightMargin - 2 * Col2Width, rowTop, 2 * Col2Width, 4 * RowHeight), font00, brush, "   =" + part.GetResultString((int)CalcItem.csQEm));

                    // Four rows used by the strength block.
                    rowTop = rowTop + 4 * RowHeight;

                    //使用测区强度换算表名称
                    g.DrawRectangle(p, new Rectangle(rowLeft, rowTop, nLen, 3 * RowHeight));
                    DrawText(g, new Rectangle(rowLeft, rowTop, Col2Left - rowLeft, 3 * RowHeight), font00, brush, "使用测区强度\n换算表名称");
                    // An exact string match on the spec's curve type picks the national standard
                    // curve text. Any other value, including an empty one, prints the local curve
                    // text.
                    if (prj.GetSpecName((int)SpecNameItem.测强曲线类型) == "统一测强曲线")
                    {
                        DrawText(g, new Rectangle(Col2Left, rowTop, nLen, 3 * RowHeight), font00, brush, "国家标准曲线", Alignment.Left);
                    }
                    else
                    {
                        DrawText(g, new Rectangle(Col2Left, rowTop, nLen, 3 * RowHeight), font00, brush, "地方测强曲线", Alignment.Left);
                    }
                    rowTop = rowTop + 3 * RowHeight;

                    //备注
                    DrawText(g, new Rectangle(rowLeft, rowTop, Col2Width, 3 * RowHeight), font00, brush, "备注");
                    // Remark text starts at the value column and is left-aligned within a
                    // three-row cell.
                    DrawText(g, new Rectangle(Col2Left, rowTop, nLen, 3 * RowHeight), font00, brush, part.GetStrings((int)CPartData.StringItem.Remark), Alignment.Left);
                    // The remarks take three rows, and the extra half row leaves a gap under the
                    // table before the address line.
                    rowTop = rowTop + (int)(3.5 * RowHeight);

                    DrawText(g, new Rectangle(rowLeft, rowTop, nLen, RowHeight), font2f, brush, "地址：" + BaseUnitTable.Field_Add, Alignment.Left);
                    // The phone text box starts 250 pixels left of the right margin on the same
                    // row as the address, so a long address runs underneath it.
                    DrawText(g, new Rectangle(rightMargin - 250, rowTop, 150, RowHeight), font2f, brush, "业务电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
                    rowTop = rowTop + RowHeight;
                    Pen thickPen = new Pen(Color.Black, 2);
                    // Two-pixel rule under the address line. The statement lines start on it.
                    g.DrawLine(thickPen, new Point(rowLeft, rowTop), new Point(rightMargin, rowTop));
                    thickPen.Dispose();

                    DrawText(g, new Rectangle(rowLeft, rowTop, rightMargin - rowLeft, RowHeight), font00, brush, "[声明：]1、本报告页数不全无效；", Alignment.Left);
                    // Statement lines advance by half a row while each text box is a full row
                    // high, so the three lines print tightly packed.
                    rowTop = rowTop + (int)(0.5 * RowHeight);
                    DrawText(g, new Rectangle(rowLeft, rowTop, rightMargin - rowLeft, RowHeight), font00, brush, "        2、上述强度推定值为检测时龄期的混凝土强度值；", Alignment.Left);
                    rowTop = rowTop + (int)(0.5 * RowHeight);
                    DrawText(g, new Rectangle(rowLeft, rowTop, rightMargin - rowLeft, RowHeight), font00, brush, "        3、委托检测，检测构件由委托方指定，检测结果仅对被检测构件负技术责任。", Alignment.Left);
                    rowTop = rowTop + RowHeight;

                    DrawText(g, new Rectangle(rowLeft + 10, rowTop, 100, RowHeight), font00, brush, "批准：", Alignment.Left);
                    DrawText(g, new Rectangle(rowLeft + 150, rowTop, 120, RowHeight), font00, brush, "审核：", Alignment.Left);
                    DrawText(g, new Rectangle(rowLeft + 300, rowTop, 100, RowHeight), font00, brush, "校核：", Alignment.Left);
                    DrawText(g, new Rectangle(rowLeft + 450, rowTop, 120, RowHeight), font00, brush, "检验：", Alignment.Left);

                    // Signature names and images start 40 to 50 pixels right of their role
                    // captions so that they sit beside them.
                    int leftx = rowLeft + 50;
                    int myLeft1 = rowLeft + 150 + 40;
                    int myLeft2 = rowLeft + 300 + 40;
                    int myLeft3 = rowLeft + 450 + 40;

                    // Text names take priority over signature images. If neither setting is on,
                    // only the role captions are printed. Person indices 3, 2, 5 and 0 map to the
                    // four roles in caption order.
                    if (GetSetting((int)ScheduleSet.报告签名为文字签名))
                    {
                        DrawText(g, new Rectangle(leftx, rowTop, 100, RowHeight), font00, brush, report.GetTestPerson(3), Alignment.Left);
                        DrawText(g, new Rectangle(myLeft1, rowTop, 100, RowHeight), font00, brush, report.GetTestPerson(2), Alignment.Left);
                        DrawText(g, new Rectangle(myLeft2, rowTop, 100, RowHeight), font00, brush, report.GetTestPerson(5), Alignment.Left);
                        DrawText(g, new Rectangle(myLeft3, rowTop, 100, RowHeight), font00, brush, report.GetTestPerson(0), Alignment.Left);
                    }
                    else if (GetSetting((int)ScheduleSet.报告签名图像标准型))
                    {
                        PrintImage(g, leftx, rowTop, report.GetPersonPath(3));
                        PrintImage(g, myLeft1, rowTop, report.GetPersonPath(2));
                        PrintImage(g, myLeft2, rowTop, report.GetPersonPath(5));
                        PrintImage(g, myLeft3, rowTop, report.GetPersonPath(0));
                    }
                    // Advances to the next page so that the following call prints the next member.
                    PageInReportOffSet++;
                }
            }

            // Releases the GDI objects created for this page.
            font1.Dispose();
            font00.Dispose();
            font2f.Dispose();
            font4f.Dispose();
            AlignFormat.Dispose();
            p.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// 打印报告封面V47
        /// </summary>
        /// <param name="prj">工程对象</param>
        /// <param name="report">报告对象</param>
        /// <param name="e">打印对象</param>
        public void PrintReportV47Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Cover page. It uses the same margin and row-height scheme as Print but its own
            // larger fonts.
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;

            int LineHeight = 30;
            int RowHeight = 28;

            int nLen = (rightMargin) - (leftMargin);

            Graphics g = e.Graphics;

            Font font1 = new Font("宋体", 30f, FontStyle.Bold);
            Font font4f = new Font("宋体", 12f);
            Font font42f = new Font("宋体", 12f, FontStyle.Bold);
            Font font4ff = new Font("宋体", 16f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen p = new Pen(brush);
            StringFormat AlignFormat = new StringFormat();
            AlignFormat.Alignment = StringAlignment.Center;
            AlignFormat.LineAlignment = StringAlignment.Center;
            AlignFormat.FormatFlags = StringFormatFlags.LineLimit;

            int rowLeft = leftMargin;
            int rowTop = topMargin;

            // Leaves four heading lines of blank space at the top. The logo is drawn 50 pixels
            // above this row so that its bottom edge sits on it.
            rowTop += 4 * LineHeight;
            // Logo is loaded from an embedded resource and scaled to 125 by 50 pixels at the left
            // margin.
            Image p1 = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MA.jpg"));
            g.DrawImage(p1, rowLeft, rowTop - 50, 125, 50);
            p1.Dispose();
            // Report ID at the right in a 100-pixel box, on the same row as the unit's Field_JLSN
            // text at the left.
            DrawText(g, new Rectangle(rightMargin - 100, rowTop, 100, LineHeight), font42f, brush, "NO:" + report.ReportID, Alignment.Left);

            DrawText(g, new Rectangle(rowLeft, rowTop, 200, RowHeight), font4f, brush, DataModule.BaseUnitTable.Field_JLSN, Alignment.Left);
            rowTop += 5 * LineHeight;
            // The large title is centred across the full width after a gap of five heading lines.
            DrawText(g, new Rectangle(rowLeft, rowTop, nLen, LineHeight), font1, brush, "检  测  报  告", Alignment.Center);
            rowTop += 6 * LineHeight;
            // Three captioned fields follow, each with its value starting 140 pixels in and a rule
            // drawn under it up to 50 pixels short of the right margin. They are two rows apart.
            DrawText(g, new Rectangle(rowLeft + 50, rowTop, 400, RowHeight), font42f, brush, "样品名称", Alignment.Left);
            DrawText(g, new Rectangle(rowLeft + 140, rowTop, 400, RowHeight), font4f, brush, "混凝土回弹", Alignment.Left);
            g.DrawLine(p, new Point(rowLeft + 140, rowTop + RowHeight), new Point(rightMargin - 50, rowTop + RowHeight));
            rowTop += 2 * RowHeight;
            DrawText(g, new Rectangle(rowLeft + 50, rowTop, 400, RowHeight), font42f, brush, "受检单位", Alignment.Left);
            DrawText(g, new Rectangle(rowLeft + 140, rowTop, 400, RowHeight), font4f, brush, prj.GetBasicString((int)CProject.EBasicString.受检单位), Alignment.Left);
            g.DrawLine(p, new Point(rowLeft + 140, rowTop + RowHeight), new Point(rightMargin - 50, rowTop + RowHeight));
            rowTop += 2 * RowHeight;
            DrawText(g, new Rectangle(rowLeft + 50, rowTop, 400, RowHeight), font42f, brush, "试验类别", Alignment.Left);
            DrawText(g, new Rectangle(rowLeft + 140, rowTop, 400, RowHeight), font4f, brush, report.GetString((int)ReportString.zhClass), Alignment.Left);
            g.DrawLine(p, new Point(rowLeft + 140, rowTop + RowHeight), new Point(rightMargin - 50, rowTop + RowHeight));
            // A six-row gap separates the fields from the issuing-unit name and report date at the
            // bottom of the cover.
            rowTop += 6 * RowHeight;

            DrawText(g, new Rectangle(rowLeft, rowTop, nLen, LineHeight), font4ff, brush, DataModule.BaseUnitTable.Field_Name, Alignment.Center);
            rowTop += RowHeight;
            string tStr = "--";
            // A missing report date prints as "--". Otherwise it is formatted as year, month and
            // day without leading zeros.
            if (report.ReportDate.HasValue)
            {
                tStr = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(rowLeft, rowTop, nLen, LineHeight), font4ff, brush, tStr, Alignment.Center);

            // Advances from the cover to the summary page.
            PageInReportOffSet++;

            font1.Dispose();
            font4f.Dispose();
            font42f.Dispose();
            font4ff.Dispose();
            AlignFormat.Dispose();
            p.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// 打印报告首页V47
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="report"></param>
        /// <param name="e"></param>
        public void PrintReportV47Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Summary sheet, drawn at page offset 1.
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;

            int LineHeight = 30;
            int RowHeight = 28;

            int nLen = (rightMargin) - (leftMargin);

            Graphics g = e.Graphics;

            Font font00 = new Font("宋体", 10f);
            Font font42f = new Font("宋体", 12f, FontStyle.Bold);
            Font font4ff = new Font("宋体", 16f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen p = new Pen(brush);
            StringFormat AlignFormat = new StringFormat();
            AlignFormat.Alignment = StringAlignment.Center;
            AlignFormat.LineAlignment = StringAlignment.Center;
            AlignFormat.FormatFlags = StringFormatFlags.LineLimit;

            int rowLeft = leftMargin;
            int rowTop = topMargin;
            // Same total as PrintTotalPages, needed only for the page-number text.
            int BatchCount = report.BatchCount;
            int PartCount = report.PartCount;
            //计算总页数
            //总页数=构件个数+批量中的构件数+2
            int count = PartCount;
            for (int j = 0; j < BatchCount; j++)
            {
                CBatch batch = report.GetBatch(j);
                count = count + batch.PartCount;
            }
            int totalPage = count;
            totalPage = totalPage + 2; //报告封面，报告首页

            g.DrawString(BaseUnitTable.Field_Name, font42f, brush, new Rectangle(rowLeft, rowTop, nLen, LineHeight), AlignFormat);
            rowTop = rowTop + LineHeight;
            g.DrawString(ReportTitle, font4ff, brush, new Rectangle(rowLeft, rowTop, nLen, LineHeight), AlignFormat);
            rowTop = rowTop + 2 * LineHeight;

            // Offset is 1 here, so this page is numbered 1 of totalPage - 1.
            DrawText(g, new Rectangle(rightMargin - 200, rowTop, 200, RowHeight), font00, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet, totalPage - 1), Alignment.Left);
            rowTop = rowTop + RowHeight;

            // Four fixed columns: a 90-pixel caption, a 240-pixel value, a 90-pixel caption, then
            // the remaining width for the second value.
            int Col1Left = rowLeft;
            int Col2Left = rowLeft + 90;
            int Col3Left = Col2Left + 240;
            int Col4Left = Col3Left + 90;

            // 绘制左右两列 共计十三的表
            g.DrawRectangle(p, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, 13 * RowHeight));
            // The second caption column is only 11 rows tall because the last two of the 13 rows
            // have a single caption with a value spanning the whole width.
            g.DrawRectangle(p, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, 11 * RowHeight));

            // Outer box plus one box per row give the 13 horizontal rule lines.
            g.DrawRectangle(p, new Rectangle(Col1Left, rowTop, nLen, 13 * RowHeight));
            for (int tTemp = 0; tTemp < 13; tTemp++)
            {
                g.DrawRectangle(p, new Rectangle(Col1Left, rowTop + tTemp * RowHeight, nLen, RowHeight));
            }


            // Each row pairs two caption and value cells. The values come from project basic
            // strings, report strings and unit table fields.
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "委托单位", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, prj.GetBasicString((int)CProject.EBasicString.委托单位), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "报告编号", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, report.ReportName, Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "工程名称", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "试验编号", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.зbianhao), Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "建设单位", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.джsheDan), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "结构类型", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.jieGouTeDian), Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, prj.GetBasicString((int)CProject.EBasicString.施工单位), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "委托人", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, prj.GetBasicString((int)CProject.EBasicString.委托人), Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "单位地址", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, DataModule.BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "邮政编码", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, DataModule.BaseUnitTable.Field_Zip, Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "检测类别", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.zhClass), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "联系电话", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, DataModule.BaseUnitTable.Field_Phone, Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "检测性质", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, prj.GetBasicString((int)CProject.EBasicString.检测性质), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "施工日期", Alignment.Center);

            // The construction date comes from the first loose member's pour time. With no loose
            // members the cell stays empty, since batch members are not consulted, and a member
            // without a pour time prints "--".
            int tBatchCount = report.PartCount;
            if (tBatchCount > 0)
            {
                CPartData tPart = report.GetPart(0);
                string tStr = "--";
                if (tPart.PourTime.HasValue)
                {
                    tStr = tPart.PourTime.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, tStr, Alignment.Left);
            }
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "检测地点", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.jcHuaAdd), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "委托日期", Alignment.Center);
            // A missing consignment date prints as "--".
            string tStr1 = "--";
            if (prj.ConsignDate.HasValue)
            {
                tStr1 = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, tStr1, Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "抽样基数", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.choUyangSum), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "检测日期", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.jcRiQi), Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "抽样数量", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.choUyangNum), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "抽样日期", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.choUyangRiQi), Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "抽样地点", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, Col3Left - Col2Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.choUyangHuaAdd), Alignment.Left);
            DrawText(g, new Rectangle(Col3Left, rowTop, Col4Left - Col3Left, RowHeight), font00, brush, "抽样人员", Alignment.Center);
            DrawText(g, new Rectangle(Col4Left, rowTop, rightMargin - Col4Left, RowHeight), font00, brush, report.GetString((int)DataModule.ReportString.jcReMen), Alignment.Left);
            rowTop = rowTop + RowHeight;
            // The last two rows have one caption each with a value spanning the full width. The
            // inspection basis is the spec name chosen in the project.
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "检测项目", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, rightMargin - Col2Left, RowHeight), font00, brush, "砼抗压强度", Alignment.Left);
            rowTop = rowTop + RowHeight;
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, RowHeight), font00, brush, "检测依据", Alignment.Center);
            DrawText(g, new Rectangle(Col2Left, rowTop, rightMargin - Col2Left, RowHeight), font00, brush, prj.GetSpecName((int)SpecNameItem.回弹使用规程), Alignment.Left);
            rowTop = rowTop + RowHeight;
            // The conclusion block is 16 rows tall. Its caption is centred vertically across the
            // whole block.
            DrawText(g, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, 16 * RowHeight), font00, brush, "检测结论", Alignment.Center);
            // Only a null conclusion falls back to the line saying results are on the attached
            // pages. Any non-null string is drawn centred in the block, offset 20 pixels right.
            if (report.GetString((int)ReportString.jianCeJieLun) != null)
            {
                DrawText(g, new Rectangle(Col2Left + 20, rowTop, rightMargin - Col2Left, 16 * RowHeight), font00, brush, report.GetString((int)ReportString.jianCeJieLun), Alignment.Center);
            }
            else
            {
                DrawText(g, new Rectangle(Col2Left, rowTop + RowHeight, rightMargin - Col2Left, RowHeight), font00, brush, "各项目的检测结果见附页", Alignment.Center);
            }
            // Seal and signing-date lines are placed at rows 14 and 15, the bottom of the
            // conclusion block.
            DrawText(g, new Rectangle(Col3Left + 120, rowTop + 14 * RowHeight, rightMargin - Col2Left, RowHeight), font00, brush, "检测单位：盖 章", Alignment.Left);
            string tStr2 = "--";
            if (report.SignDate.HasValue)
            {
                tStr2 = report.SignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(Col3Left + 120, rowTop + 15 * RowHeight, rightMargin - Col2Left, RowHeight), font00, brush, "签发日期：" + tStr2, Alignment.Left);
            // Block borders are drawn after the text and frame the caption cell and the value area
            // separately.
            g.DrawRectangle(p, new Rectangle(Col1Left, rowTop, Col2Left - Col1Left, 16 * RowHeight));
            g.DrawRectangle(p, new Rectangle(Col2Left, rowTop, rightMargin - Col2Left, 16 * RowHeight));
            rowTop = rowTop + 16 * RowHeight;

            // Three signature roles below the table. Compared with the calculation pages, the role
            // at person index 5 is left out.
            DrawText(g, new Rectangle(leftMargin, rowTop, 100, RowHeight), font00, brush, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(leftMargin + 240, rowTop, 100, RowHeight), font00, brush, "校核：", Alignment.Left);
            DrawText(g, new Rectangle(rightMargin - 150, rowTop, 150, RowHeight), font00, brush, "主检：", Alignment.Left);

            int leftx = leftMargin + 40;
            int myLeft1 = leftMargin + 240 + 40;
            int myLeft2 = rightMargin - 150 + 40;

            // Text names take priority over images. With neither setting on, only the captions
            // appear.
            if (GetSetting((int)ScheduleSet.报告签名为文字签名))
            {
                DrawText(g, new Rectangle(leftx, rowTop, 100, RowHeight), font00, brush, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(myLeft1, rowTop, 100, RowHeight), font00, brush, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(myLeft2, rowTop, 100, RowHeight), font00, brush, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting((int)ScheduleSet.报告签名图像标准型))
            {
                PrintImage(g, leftx, rowTop, report.GetPersonPath(3));
                PrintImage(g, myLeft1, rowTop, report.GetPersonPath(2));
                PrintImage(g, myLeft2, rowTop, report.GetPersonPath(0));

            }

            // Advances to offset 2, where Print starts drawing member calculation pages.
            PageInReportOffSet++;

            font00.Dispose();
            font42f.Dispose();
            font4ff.Dispose();
            AlignFormat.Dispose();
            p.Dispose();
            brush.Dispose();
        }
    }
}
