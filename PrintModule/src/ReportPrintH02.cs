/*
 * Lays out one landscape page per call of a parts-only strength analysis sheet, holding seven
 * members per page. PrintTotalPages and Print share one page-count formula, so both must change
 * together. Print reads PageInReportOffSet to pick the page, sets e.HasMorePages while pages
 * remain, and increments the offset at the end, so each PrintPage event advances exactly one page.
 * Every drawn element comes from the margins and fixed pixel offsets, not from measured text. The
 * footer's equipment list is built only from the members drawn on the current page.
 */
using DataModule;
using System.Collections.Generic;
using System.Linq;

namespace PrintModule
{
    [System.Serializable]

    class ReportPrintH02 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the format's identity and paging constants: landscape output, no cover page, and
        /// seven members on the first page and on every later page.
        /// </summary>
        public ReportPrintH02()
        {
            this.Name = "横向02—舟山普陀分析表";
            this.Note = "打印方向：横向打印\r\n报告封面:无\r\n本报告只打印构件\r\n";

            this.IsTransversePrint = true;

            // CountOfFirstPage and CountOfOtherPage are both 7, and Print always uses
            // CountOfOtherPage as the row count, so the table has the same height on every page.
            this.CountOfFirstPage = 7;
            this.CountOfOtherPage = 7;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            this.TotalPageCount = 1;

            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns the number of sheets needed for the report's members, using one of two formulas
        /// chosen by GetSetting(1); Print repeats the same computation to build its page header.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int nPartCount = report.PartCount;
            int nCountPage = 0;
            if (this.GetSetting(1))
            {
                // Integer division rounds up: 15 members give (14 / 7) + 1 = 3 pages. With 0
                // members, C# truncates -1 / 7 to 0, so the result is still 1 page.
                nCountPage = (nPartCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                // First-page members are handled separately: 15 members give (15 - 7 - 1) / 7 + 1
                // = 2, plus 1 because 15 > 7, so 3 pages. With 7 members or fewer, 0 included, the
                // negative difference is taken as 0, so the result is 1.
                nCountPage = System.Math.Max(0, nPartCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (nPartCount - this.CountOfFirstPage > 0)
                    ++nCountPage;
            }
            return nCountPage;
        }

        /// <summary>
        /// Draws the current page from the top down: a page counter, the unit name and title,
        /// two-column project details, a two-row column header, a fixed-height member table, then
        /// the test basis and equipment rows. The drawing order matters because nTop is a running
        /// cursor that each block advances.
        /// </summary>
        public override void Print(CProject prj, CReport report, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Widens the printable area by 30 pixels on each side, so the table is 60 pixels wider
            // than the page's margin bounds.
            int nMarginLeft = e.MarginBounds.Left - 30;
            int nMarginTop = e.MarginBounds.Top;
            int nMarginRight = e.MarginBounds.Right + 30;

            // nIntervalLine is 5 pixels taller than nHeightLine, so the unit name and title lines
            // get extra spacing compared with the detail lines.
            int nIntervalLine = 30;//每行的间距
            int nHeightLine = 25;//字体的高度+上下间距值
            int nWidth = nMarginRight - nMarginLeft;

            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Font fontTitle =
                new System.Drawing.Font("宋体", 16f, System.Drawing.FontStyle.Bold);
            System.Drawing.Font font = new System.Drawing.Font("宋体", 10f);
            System.Drawing.Font fontInfo = new System.Drawing.Font("宋体", 12f);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Pen pen = new System.Drawing.Pen(brush);
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;
            sf.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;

            int nLeft = nMarginLeft;
            int nTop = nMarginTop;
            int index = 0;

            // Same page-count rule as PrintTotalPages; nCountPage is needed here for the page
            // counter text and for deciding whether more pages follow.
            int nPartCount = report.PartCount;
            int nCountPage = 0;
            if (this.GetSetting(1))
            {
                nCountPage = (nPartCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                nCountPage = System.Math.Max(0, nPartCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (nPartCount - this.CountOfFirstPage > 0)
                    ++nCountPage;
            }

            // PageInReportOffSet is zero-based: with 3 pages, offsets 0 and 1 request another page
            // and offset 2 does not, so printing stops after the last page is drawn.
            if (this.PageInReportOffSet < nCountPage - 1)
                e.HasMorePages = true;

            // Shows the one-based page number and the page total, e.g. offset 1 of 3 pages prints
            // as page 2 of 3.
            DrawText(
                g,
                new System.Drawing.Rectangle(nLeft, nTop, nMarginRight - nLeft, nHeightLine),
                font,
                brush,
                string.Format(@" 第{0}页(共{1}页)",
                    this.PageInReportOffSet + 1,
                    nCountPage),
                Alignment.Left);
            nTop += nHeightLine;

            DrawText(
                g,
                new System.Drawing.Rectangle(nLeft, nTop, nMarginRight - nLeft, nHeightLine),
                fontInfo,
                brush,
                BaseUnitTable.Field_Name,
                Alignment.Center);
            // Up to here the cursor has moved 25 + 30 = 55 pixels. The title and the three detail
            // lines below add 30 + 25 + 25 + 25, so the table header starts 160 pixels below the
            // top margin.
            nTop += nIntervalLine;

            DrawText(
                g,
                new System.Drawing.Rectangle(nLeft, nTop, nMarginRight - nLeft, nHeightLine),
                fontTitle,
                brush,
                this.ReportTitle,
                Alignment.Center);
            nTop += nIntervalLine;

            // Client and commission number share a line: the left cell is 400 pixels wide and the
            // right cell is the last 300 pixels before the right margin. The project and analyst
            // line and the witness and date line use the same two positions.
            DrawText(
                g,
                new System.Drawing.Rectangle(nLeft, nTop, 400, nHeightLine),
                font,
                brush,
                string.Format(
                    @"委托单位:{0}",
                        prj.GetBasicString(1)),
                Alignment.Left);
            DrawText(
                g,
                new System.Drawing.Rectangle(nMarginRight - 300, nTop, 300, nHeightLine),
                font,
                brush,
                string.Format(
                    @"委托编号:{0}",
                        prj.GetBasicString(2)),
                Alignment.Left);
            nTop += nHeightLine;

            DrawText(
                g,
                new System.Drawing.Rectangle(nLeft, nTop, 400, nHeightLine),
                font,
                brush,
                string.Format(@"工程名称:{0}", prj.PrjName),
                Alignment.Left);
            DrawText(
                g,
                new System.Drawing.Rectangle(nMarginRight - 300, nTop, 300, nHeightLine),
                font,
                brush,
                string.Format(@"分 析 人:{0}", report.GetTestPerson(4)),
                Alignment.Left);
            nTop += nHeightLine;

            // A null witness prints as "---". The variable is then reused for the analysis date,
            // which falls back to "--" when ReportDate has no value.
            string strSeeMan = prj.GetBasicString(6);
            if (strSeeMan == null)
            {
                strSeeMan = "---";
            }
            DrawText(
                g,
                new System.Drawing.Rectangle(nLeft, nTop, 200, nHeightLine),
                font,
                brush,
                "见 证 人：" + strSeeMan,
                Alignment.Left);
            strSeeMan = "--";
            if (report.ReportDate != null)
            {
                strSeeMan = report.ReportDate.Value.ToString("yyyy年MM月dd日");
            }
            DrawText(
                g,
                new System.Drawing.Rectangle(nMarginRight - 300, nTop, 300, nHeightLine),
                font,
                brush,
                "分析日期：" + strSeeMan,
                Alignment.Left);
            nTop += nHeightLine;

            //---------------------------------------------------------------------------------------------------
            //显示标题表格

            //绘制表格标题头
            index = this.CountOfFirstPage + (this.PageInReportOffSet - 1) * this.CountOfOtherPage;
            // The line above sets index to this page's first member: offset 0 gives 7 + (-1 × 7) =
            // 0 and offset 1 gives 7 + 0 = 7. nCountThis is the number of table rows drawn on
            // every page.
            int nCountThis = this.CountOfOtherPage;

            // Column edges are measured leftward from the right margin with fixed widths (70, 70,
            // 50, 50, 50, 50, 35, 35, 40, 40, 100, 100, 40), adding up to 730 pixels. The
            // member-name column gets whatever width is left between nLeftStart and nRight10.
            int nRightMax = nMarginRight - 70;
            int nRight1 = nRightMax - 70;
            int nRight2 = nRight1 - 50;
            int nRight3 = nRight2 - 50;
            int nRight4 = nRight3 - 50;

            int nRight4_0 = nRight4 - 50;
            int nRight4_1 = nRight4_0 - 35;
            int nRight4_2 = nRight4_1 - 35;
            int nRight5 = nRight4_2 - 40;
            int nRight7 = nRight5 - 40;
            int nRight8 = nRight7 - 100;
            int nRight9 = nRight8 - 100;
            int nRight10 = nRight9 - 40;

            // The serial-number column is 30 pixels wide. nRight2_2 marks a boundary 150 pixels
            // further right, used by the "no more content" note and by the label cells of the
            // footer rows.
            int nLeftStart = nLeft + 30;
            int nRight2_2 = nLeftStart + 150;

            //绘制表格
            System.Drawing.Rectangle rect;

            // Header cells are two rows tall (50 pixels). Grouped headings such as the measurement
            // correction and the converted-strength group are one row tall, with two or three
            // one-row sub-cells drawn beneath them.
            rect = new System.Drawing.Rectangle(nLeft, nTop, nLeftStart - nLeft, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "试\n件",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nLeftStart, nTop, nRight10 - nLeftStart, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "工程结构部位、构件名称",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight10, nTop, nRight9 - nRight10, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "设计\n等级",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight9, nTop, nRight8 - nRight9, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                    g,
                    rect,
                    font,
                    brush,
                    "制作日期",
                    Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight8, nTop, nRight7 - nRight8, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "试验日期",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight7, nTop, nRight5 - nRight7, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "龄期\n天",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight5, nTop, nRight4_2 - nRight5, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "测区\n数",
                Alignment.Center);

            // The measurement-correction heading spans the surface and angle sub-columns, from
            // nRight4_2 to nRight4_0.
            rect = new System.Drawing.Rectangle(nRight4_2, nTop, nRight4_0 - nRight4_2, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "测量订正",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight4_2, nTop + nHeightLine, nRight4_1 - nRight4_2, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "测面",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight4_1, nTop + nHeightLine, nRight4_0 - nRight4_1, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "角度",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight4_0, nTop, nRight4 - nRight4_0, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "平均\n碳化\n值mm",
                Alignment.Center);

            // The converted-strength heading spans the minimum, mean and standard-deviation
            // sub-columns, from nRight4 to nRight1.
            rect = new System.Drawing.Rectangle(nRight4, nTop, nRight1 - nRight4, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "砼强度换算值(MPa)",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight4, nTop + nHeightLine, nRight3 - nRight4, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "最小值",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight3, nTop + nHeightLine, nRight2 - nRight3, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "平均值",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight2, nTop + nHeightLine, nRight1 - nRight2, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "标准差",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRight1, nTop, nRightMax - nRight1, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "砼强度\n推定值\nMPa",
                Alignment.Center);

            rect = new System.Drawing.Rectangle(nRightMax, nTop, nMarginRight - nRightMax, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "达 到\n设计强\n度(%)",
                Alignment.Center);

            // Moves past the two-row header, so member rows start at 210 pixels below the top
            // margin.
            nTop += 2 * nHeightLine;

            // Draws the outer border for all nCountThis rows (7 × 50 = 350 pixels) before any
            // content, so pages with fewer members still show a full-height table.
            g.DrawRectangle(
                pen,
                new System.Drawing.Rectangle(
                    nLeft,
                    nTop,
                    nMarginRight - nLeft,
                    2 * nCountThis * nHeightLine));

            // Records where the table ends, so the footer lands at the same height however many
            // member rows are filled.
            int nTopEnd = nTop + 2 * nCountThis * nHeightLine;

            // Collects the GetStrings(11) value of each member drawn on this page; these values
            // are later printed as the main test equipment.
            List<string> strStandardClassList = new List<string>();
            strStandardClassList.Clear();
            //绘制表格内容
            int row = 0;
            // When PartCount is 0 the loop is skipped and row stays 0, so the "no more content"
            // note is drawn on the first row.
            if (report.PartCount > 0)
            {
                // row is incremented before each comparison. If all 7 rows are filled, row ends at
                // 8. If the loop breaks at the 4th iteration because members ran out, row ends at
                // 4.
                while (row++ < nCountThis)
                {
                    if (index < report.PartCount)
                    {
                        //获取构件基本信息
                        CPartData part = report.GetPart(index);
                        string str;
                        // Only non-empty values are added, so members without this value add
                        // nothing to the equipment list.
                        str = part.GetStrings(11);
                        if (!string.IsNullOrEmpty(str))
                        {
                            strStandardClassList.Add(str);
                        }

                        //绘制表格内容
                        rect = new System.Drawing.Rectangle(nLeft, nTop, nLeftStart - nLeft, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        // The serial cell prints the zero-based member index, so the first member
                        // of the report shows 0 and the first member of page 2 shows 7.
                        DrawText(
                            g,
                            rect,
                            font,
                            brush,
                            string.Format(@"{0}", index),
                            Alignment.Center);

                        rect = new System.Drawing.Rectangle(nLeftStart, nTop, nRight10 - nLeftStart, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        DrawText(
                            g,
                            rect,
                            font,
                            brush,
                            part.PartName,
                            Alignment.Multiline);

                        rect = new System.Drawing.Rectangle(nRight10, nTop, nRight9 - nRight10, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        // DesignClass.Non prints as "--"; any other grade prints its enum name.
                        if (part.DesignClass == DesignClass.Non)
                            DrawText(
                                g,
                                rect,
                                font,
                                brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(
                                g,
                                rect,
                                font,
                                brush,
                                part.DesignClass.ToString(),
                                Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight9, nTop, nRight8 - nRight9, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        string strMade = "--";
                        // Pour and test dates are nullable and print "--" when absent; otherwise
                        // they use the year-month-day format also used for the analysis date.
                        if (part.PourTime != null)
                        {
                            strMade = part.PourTime.Value.ToString("yyyy年MM月dd日");
                        }
                        DrawText(g, rect, font, brush, strMade, Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight8, nTop, nRight7 - nRight8, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        if (part.TestTime != null)
                        {
                            DrawText(
                                g,
                                rect,
                                font,
                                brush,
                                part.TestTime.Value.ToString("yyyy年MM月dd日"),
                                Alignment.Center);
                        }
                        else
                            DrawText(
                                g,
                                rect,
                                font,
                                brush,
                                "--",
                                Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight7, nTop, nRight5 - nRight7, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        // A negative age in Days prints as "--"; zero and positive values print as
                        // numbers.
                        if (part.Days < 0)
                            DrawText(
                                g,
                                rect,
                                font,
                                brush,
                                "--",
                                Alignment.Center);
                        else
                            DrawText(
                                g,
                                rect,
                                font,
                                brush,
                                part.Days.ToString(),
                                Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight5, nTop, nRight4_2 - nRight5, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        DrawText(
                            g,
                            rect,
                            font,
                            brush,
                            part.AreaCount.ToString(),
                            Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight4_2, nTop, nRight4_1 - nRight4_2, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        // Maps the tested surface to bottom, side or top. strMade is reused as a
                        // scratch string here, and any other enum value prints an error word.
                        TestSurState surState = part.SideState;
                        switch (surState.side)
                        {
                            case TestSide.side_sole:
                                strMade = "底面";
                                break;
                            case TestSide.side_face:
                                strMade = "侧面";
                                break;
                            case TestSide.side_top:
                                strMade = "顶面";
                                break;
                            default:
                                strMade = "错误";
                                break;
                        }
                        DrawText(g, rect, font, brush, strMade, Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight4_1, nTop, nRight4_0 - nRight4_1, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        // The angle column takes its text from GetTestSideString(0), separate from
                        // the surface switch above.
                        strMade = part.GetTestSideString(0);
                        DrawText(g, rect, font, brush, strMade, Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight4_0, nTop, nRight4 - nRight4_0, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        // Negative carbonation prints "--". Other values use "N1", one decimal
                        // place with culture group separators, so 1.5 prints as 1.5.
                        if (part.CarbAve < 0.00)
                            DrawText(g, rect, font, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, font, brush, part.CarbAve.ToString("N1"), Alignment.Center);

                        // Column placement: GetResultString(2) goes under minimum, (1) under mean,
                        // (3) under standard deviation, and (0) under the estimated strength
                        // column.
                        rect = new System.Drawing.Rectangle(nRight4, nTop, nRight3 - nRight4, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        DrawText(
                            g,
                            rect,
                            font,
                            brush,
                            part.GetResultString(2),
                            Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight3, nTop, nRight2 - nRight3, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        DrawText(
                            g,
                            rect,
                            font,
                            brush,
                            part.GetResultString(1),
                            Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight2, nTop, nRight1 - nRight2, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        DrawText(
                            g,
                            rect,
                            font,
                            brush,
                            part.GetResultString(3),
                            Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRight1, nTop, nRightMax - nRight1, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        DrawText(
                            g,
                            rect,
                            font,
                            brush,
                            part.GetResultString(0),
                            Alignment.Center);

                        rect = new System.Drawing.Rectangle(nRightMax, nTop, nMarginRight - nRightMax, 2 * nHeightLine);
                        g.DrawRectangle(pen, rect);
                        // Negative ratios print "--". "P1" multiplies by 100 and keeps one
                        // decimal, so 0.85 prints as 85.0 followed by the culture's percent sign.
                        if (part.DesignClassResult < 0.0)
                            DrawText(g, rect, font, brush, "--", Alignment.Center);
                        else
                            DrawText(g, rect, font, brush, part.DesignClassResult.ToString("P1"), Alignment.Center);
                    }
                    else
                    {
                        break;
                    }
                    // Advances to the next member and down one 50-pixel row. On a break, nTop
                    // stays at the first empty row, where the note is drawn.
                    ++index;
                    nTop += 2 * nHeightLine;
                }
            }

            // True whenever the loop ended early or never ran (row at most 7). A completely filled
            // page leaves row at 8, so the note is skipped.
            if(row < (nCountThis + 1))
                DrawText(
                        g,
                        new System.Drawing.Rectangle(nLeftStart, nTop, nRight2_2 - nLeftStart, nHeightLine),
                        font,
                        brush,
                        "以下没有检测内容",
                        Alignment.Center);
            // Jumps the cursor to the fixed table bottom, overriding wherever the row loop
            // stopped.
            nTop = nTopEnd;

            //绘制规范
            rect = new System.Drawing.Rectangle(nLeft, nTop, nRight2_2 - nLeft, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "检测依据",
                Alignment.Center);

            // The test-basis text from GetSpecName(0) fills the two-row cell from nRight2_2 to the
            // right margin, left-aligned.
            rect = new System.Drawing.Rectangle(nRight2_2, nTop, nMarginRight - nRight2_2, 2 * nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                prj.GetSpecName(0),
                Alignment.Left);
            nTop += 2 * nHeightLine;

            //绘制检测设备
            rect = new System.Drawing.Rectangle(nLeft, nTop, nRight2_2 - nLeft, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                "主要检测设备",
                Alignment.Center);

            // OrderBy with a constant key is a stable sort, so the original order is kept.
            // Distinct then keeps first occurrences, so ["A", "B", "A"] becomes A, B.
            var strDistinct = strStandardClassList.OrderBy(m => true).ToList().Distinct();
            string str1 = string.Empty;
            foreach (string s in strDistinct)
            {
                str1 += s;
                str1 += ",";
            }
            // Removes the trailing comma left by the join loop. An empty list leaves an empty
            // string, so the equipment cell prints nothing.
            if (str1.Length > 0)
            {
                str1 = str1.Remove(str1.Length - 1);
            }
            rect = new System.Drawing.Rectangle(nRight2_2, nTop, nMarginRight - nRight2_2, nHeightLine);
            g.DrawRectangle(pen, rect);
            DrawText(
                g,
                rect,
                font,
                brush,
                str1,
                Alignment.Left);

            // Moves the shared page cursor forward so that the next PrintPage call draws the
            // following page and computes its first member index from the new offset.
            ++this.PageInReportOffSet;
            fontTitle.Dispose();
            font.Dispose();
            fontInfo.Dispose();
            sf.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

    }
}
