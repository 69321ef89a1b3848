/*
 * Prints a portrait concrete-strength inspection report one page at a time. PrintTotalPages and
 * Print compute the page count with the same formula. Print uses the inherited PageInReportOffSet
 * to pick the page layout and the slice of results, then increments it so the next call draws the
 * following page. The first page, or every page when GetSetting(1) is true, carries the project
 * and instrument block and room for CountOfFirstPage rows; later pages carry CountOfOtherPage
 * rows. Every page ends with the notes, declaration, witness rows, signatures and the contact
 * footer.
 */
using System;
using System.Text;
using System.Drawing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// A fixed-layout ReportPrintFormat whose only state is the inherited paging and setting
    /// fields; the constructor fixes the row capacities and Print advances the page offset.
    /// </summary>
    [Serializable]
    class ReportPrintV24 :ReportPrintFormat
    {
        /// <summary>
        /// Sets the constant layout parameters that both PrintTotalPages and Print read; nothing
        /// else in this class changes them except the page offset.
        /// </summary>
        public ReportPrintV24()
        {
            Name="纵向24—浙江海盐";
            Note = "打印方向：纵向打印" + "\r\n"+"报告封面:无";
            IsTransversePrint = false;
            // Ten rows fit on a page that also holds the project and instrument block; twenty fit
            // on a page without it.
            CountOfFirstPage = 10;
            CountOfOtherPage = 20;
            CountOfCover = 0;
            PageOffSet = 0;
            // Zero-based index of the page within this report; Print reads it to choose the layout
            // and first row, then adds one, so pages must be drawn in order starting from this
            // zero.
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";    
        }
      
        /// <summary>
        /// Counts pages for batches plus parts together; Print repeats the same formula, so the two
        /// must change together or the footer total and HasMorePages will disagree with this count.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int totalItems = report.PartCount + report.BatchCount;
            int totalPages = 0;
            // When GetSetting(1) is true every page uses the first-page layout, so pages are a
            // plain ceiling of totalItems over CountOfFirstPage, e.g. 25 items gives (24)/10+1 =
            // 3.
            if (GetSetting(1))
            {
                totalPages = (totalItems - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Integer division truncates toward zero, so a negative numerator still yields 1;
                // e.g. 31 items gives (20)/20+1 = 2 plus the first page = 3, while 10 items gives
                // 0+1 = 1 with no extra page, and 0 items still gives 1 page.
                totalPages = (totalItems - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (totalItems - CountOfFirstPage > 0)
                    totalPages += 1;
            }

            return totalPages;
        }

        /// <summary>
        /// Draws exactly one page, selected by PageInReportOffSet, into the print event's graphics,
        /// working down the page by advancing top after each band.
        /// </summary>
        public override void Print(  CProject prj,CReport report,System.Drawing.Printing.PrintPageEventArgs e)
        {
            int marginLeft = e.MarginBounds.Left;
            int marginTop = e.MarginBounds.Top-30;//扣除顶部打印页眉的高度
            int marginRight = e.MarginBounds.Right;
            int titleLineHeight = 30;
            int textLineHeight = 28;
            // Full printable width, used only to center the two title lines across the page.
            int lineWidth = marginRight - marginLeft;

            Graphics g = e.Graphics;

            // Fonts are created on every call and disposed at the end of the call, so nothing is
            // held between pages.
            System.Drawing.Font printFontTitle = new Font("宋体", 16, System.Drawing.FontStyle.Bold);
            System.Drawing.Font printFontNormal = new Font("宋体", 10);
            System.Drawing.Font printFontItem = new Font("宋体", 12);
            System.Drawing.Brush printBrush = new SolidBrush(Color.Black);
            Pen printPen = new Pen(printBrush);
            // This centered, single-line-limited, ellipsis-trimmed format is used only by the two
            // title lines; every other text goes through DrawText with its own alignment.
            StringFormat printSF = new StringFormat();
            printSF.Alignment = StringAlignment.Center;
            printSF.LineAlignment = StringAlignment.Center;
            printSF.FormatFlags = StringFormatFlags.LineLimit;
            printSF.Trimming = StringTrimming.EllipsisCharacter;

            //画标题
            int left = marginLeft;
            int top = marginTop;

            // Set by the layout branch below: resultIndex is the combined index of the first row
            // on this page and rowCount the table capacity.
            int resultIndex = 0;
            int rowCount = 0;
            // Same page count as PrintTotalPages; this local copy feeds HasMorePages and the
            // footer.
            int totalItems = report.PartCount + report.BatchCount;
            int totalPages = 0;
            if (GetSetting(1))
            {
                totalPages = (totalItems - 1) / CountOfFirstPage + 1;
            }
            else
            {
                totalPages = (totalItems - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (totalItems - CountOfFirstPage > 0)
                    totalPages += 1;
            }
            
            // Requests another page until the last zero-based page is reached; otherwise
            // HasMorePages keeps its default false, which ends the job after this page.
            if (PageInReportOffSet < totalPages - 1)
                e.HasMorePages = true;
            // Unit name and report title head every page, whatever layout follows.
            g.DrawString(BaseUnitTable.Field_Name, printFontItem, printBrush, new Rectangle(left, top, lineWidth, titleLineHeight), printSF);
            top += titleLineHeight;
            g.DrawString(ReportTitle, printFontTitle, printBrush, new Rectangle(left, top, lineWidth, titleLineHeight), printSF);
            top += titleLineHeight;

            // First page, or any page when GetSetting(1) makes every page use the first layout,
            // gets the project block and the smaller row capacity.
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                // Four column starts for label, value, label, value; e.g. with left 50 they are
                // 50, 130, 390 and 470.
                int left0 = left;
                int left1 = left0 + 80;
                int left2 = left1 + 260;
                int left3 = left2 + 80;

                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "工程试验编号:", ReportPrintFormat.Alignment.Left);
                // Value boxes shift with label length: short labels have values starting at left1
                // - 10, longer labels push the value to left1 + 15 or + 25 and narrow it so its
                // right edge stays near left2 + 5.
                DrawText(g, new Rectangle(left1 + 15, top, left2 - left1 - 10, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_SamplingBatch), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "报告编号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, report.ReportName, ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "混凝土生产单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 + 25, top, left2 - left1 - 20, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_ProducedOrg), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "委托单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, prj.GetBasicString(ProjectBasicIndex.Builder), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "混凝土输送方式:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 + 25, top, left2 - left1 - 20, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_TransportWay), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "设计单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, prj.GetBasicString(ProjectBasicIndex.Designer), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "设计等级:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 - 10, top, left2 - left1, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_ConcLvl), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "监督单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, prj.GetBasicString(ProjectBasicIndex.Supervisor), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "工程名称:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 - 10, top, left2 - left1, textLineHeight), printFontNormal, printBrush, prj.PrjName, ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "构件名称:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_ObjName), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "施工日期:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 - 10, top, left2 - left1, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_BuildDate), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "检测原因:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_Reason), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "检测环境:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 - 10, top, left2 - left1, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_EnvCondition), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "检测依据:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, prj.GetSpecName(ProjectSpecifications.Specification1), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "回弹仪生产单位:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 + 25, top, left2 - left1 - 20, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_HammerProdUnit), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "回弹仪检定证号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 + 25, top, marginRight - left3 - 20, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_HammerTestCertifCode), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                // Label and machine code share one box spanning both left-hand columns instead of
                // a separate value cell.
                DrawText(g, new Rectangle(left0, top, left2 - left0, textLineHeight), printFontNormal, printBrush, "回弹仪编号:" + report.GetString((byte)Report_Field_Index.Index_Report_MachineCode), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "报告日期:", ReportPrintFormat.Alignment.Left);
                // "--" is printed when no report date is set; otherwise month and day are written
                // without leading zeros.
                string strEditDate = "--";
                if (report.ReportDate != null)
                {
                    strEditDate = ((DateTime)report.ReportDate).ToString("yyyy" + "年" + "M" + "月" + "d" + "日");
                }
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, strEditDate, ReportPrintFormat.Alignment.Left);
                top += textLineHeight;
                DrawText(g, new Rectangle(left0, top, left1 - left0, textLineHeight), printFontNormal, printBrush, "委托编号:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left1 - 10, top, left2 - left1, textLineHeight), printFontNormal, printBrush, prj.GetBasicString(ProjectBasicIndex.ApplicNo), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left2, top, left3 - left2, textLineHeight), printFontNormal, printBrush, "检测时间:", ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(left3 - 10, top, marginRight - left3, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_TestInTime), ReportPrintFormat.Alignment.Left);
                top += textLineHeight;

                // On first-layout pages rows start at page × CountOfFirstPage, e.g. page 2 with
                // GetSetting(1) starts at item 20; in the plain layout only page 0 reaches here,
                // so it starts at 0.
                resultIndex = PageInReportOffSet * CountOfFirstPage;
                rowCount = CountOfFirstPage;
            }
            else
            {
                // Later pages skip the first page's rows plus the full earlier pages, e.g. page 2
                // starts at 10 + 1 × 20 = 30.
                resultIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                rowCount = CountOfOtherPage;
            }

            // Results heading takes two line heights before the table header.
            DrawText(g, new Rectangle(left, top, marginRight - left, 2 * textLineHeight), printFontTitle, printBrush, "检  测  结  果", ReportPrintFormat.Alignment.Center);
            top += 2 * textLineHeight;

            // Column edges are measured back from the right margin, e.g. marginRight 750 gives pw4
            // 650, pw3 550, pw2 505, pw1 460, pw0 415, pw 370; name takes all width left of pw.
            int pw4 = marginRight - 100, pw3 = pw4 - 100, pw2 = pw3 - 45, pw1 = pw2 - 45, pw0 = pw1 - 45, pw = pw0 - 45;//检测记录的各分割线点坐标.

            // Two-row header: member and strength captions span the top row and split into
            // sub-columns below, while estimate and remark cells span both rows.
            Rectangle rectangle = new Rectangle(left, top, pw0 - left, textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "构件", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(left, top + textLineHeight, pw - left, textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "名称", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(pw, top + textLineHeight, pw0 - pw, textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "编号", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(pw0, top, pw3 - pw0, textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(pw0, top + textLineHeight, pw1 - pw0, textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "平均值", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(pw1, top + textLineHeight, pw2 - pw1, textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "标准差", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(pw2, top + textLineHeight, pw3 - pw2, textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "最小值", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(pw3, top, pw4 - pw3, 2 * textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "现龄期混凝土强" + "\n" + "度推定值(MPa)", ReportPrintFormat.Alignment.Center);
            rectangle = new Rectangle(pw4, top,marginRight-pw4, 2 * textLineHeight);
            g.DrawRectangle(printPen, rectangle);
            DrawText(g, rectangle, printFontNormal, printBrush, "备注", ReportPrintFormat.Alignment.Center);

            top += 2 * textLineHeight;
            // Frame is drawn for the full rowCount height before any row, so a short last page
            // still shows an empty framed area.
            g.DrawRectangle(printPen, new Rectangle(left, top, marginRight - left, rowCount * textLineHeight));//画表格外线

            // Bottom of the full frame, kept so the notes section starts at the same place however
            // many rows were actually drawn.
            int t = top + rowCount * textLineHeight;
            int rc = 0;
            // With GetSetting(0) true batches come first, then parts; otherwise parts come first,
            // then batches.
            if (GetSetting( 0))
            {
                // rc is incremented on every test, including the failing one, so it ends at
                // rowCount + 1 after a full page and at most rowCount after a break.
                while (rc++ < rowCount)
                {
                    // Combined index below BatchCount maps straight to a batch.
                    if (resultIndex < report.BatchCount)
                    {
                        CBatch b = report.GetBatch(resultIndex);
                        rectangle = new Rectangle(left, top, pw - left, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.Name, ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw, top, pw0 - pw, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        // The number column is always left blank for both batches and parts.
                        DrawText(g, rectangle, printFontNormal, printBrush, "", ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw0, top, pw1 - pw0, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        // Result strings are taken by index: 1 under mean, 3 under standard
                        // deviation, 2 under minimum and 0 under the estimated strength.
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw1, top, pw2 - pw1, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw2, top, pw3 - pw2, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw3, top, pw4 - pw3, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        // Remark cell is outlined only; no text is placed in it.
                        rectangle = new Rectangle(pw4, top, marginRight-pw4, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        top += textLineHeight;
                    }
                    else
                    {
                        // Parts follow the batches, e.g. with 4 batches combined index 6 is part
                        // 2.
                        int pIndex = resultIndex - report.BatchCount;
                        // Past the last part the table stops early, leaving the rest of the frame
                        // empty.
                        if (pIndex >= report.PartCount)
                            break;

                        CPartData pData = report.GetPart(pIndex);
                        rectangle = new Rectangle(left, top, pw - left, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.PartName, ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw, top, pw0 - pw, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, "", ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw0, top, pw1 - pw0, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw1, top, pw2 - pw1, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw2, top, pw3 - pw2, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw3, top, pw4 - pw3, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw4, top,marginRight-pw4, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        top += textLineHeight;
                    }

                    resultIndex++;
                }
            }
            else
            {
                while (rc++ < rowCount)
                {
                    // Default order: parts first, so the part index is the combined index itself.
                    if (resultIndex < report.PartCount)
                    {
                        CPartData pData = report.GetPart(resultIndex);
                        rectangle = new Rectangle(left, top, pw - left, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.PartName, ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw, top, pw0 - pw, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, "", ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw0, top, pw1 - pw0, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw1, top, pw2 - pw1, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw2, top, pw3 - pw2, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw3, top, pw4 - pw3, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, pData.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw4, top, marginRight-pw4, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        top += textLineHeight;
                    }
                    else
                    {
                        // Batches follow the parts, e.g. with 7 parts combined index 9 is batch 2.
                        int bIndex = resultIndex - report.PartCount;
                        if (bIndex >= report.BatchCount)
                            break;
                        CBatch b = report.GetBatch(bIndex);
                        rectangle = new Rectangle(left, top, pw - left, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.Name, ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw, top, pw0 - pw, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, "", ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw0, top, pw1 - pw0, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw1, top, pw2 - pw1, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw2, top, pw3 - pw2, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw3, top, pw4 - pw3, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        DrawText(g, rectangle, printFontNormal, printBrush, b.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        rectangle = new Rectangle(pw4, top, marginRight - pw4, textLineHeight); g.DrawRectangle(printPen, rectangle);
                        top += textLineHeight;
                    }

                    resultIndex++;
                }
            }
            // True only after an early break: e.g. rowCount 10 with 3 rows left breaks with rc 4 <
            // 11 and prints the end-of-content line under the last row; a page filled exactly ends
            // with rc 11 and prints nothing.
            if (rc < rowCount + 1)
                DrawText(g, new Rectangle(left, top, 500, textLineHeight), printFontNormal, printBrush, "以下没有检测内容", ReportPrintFormat.Alignment.Center);
            // Returns to the bottom of the full frame, discarding the row position used by the
            // end-of-content line.
            top = t;
           
            // Notes block is six lines tall with a 60-wide caption cell on the left.
            g.DrawRectangle(printPen, new Rectangle(left, top, 60, 6 * textLineHeight));
            DrawText(g, new Rectangle(left, top, 60, 6 * textLineHeight), printFontNormal, printBrush, "检 测" + "\n" + "说 明", ReportPrintFormat.Alignment.Center);
            // Only a null note switches to the built-in three-item note text; an empty string is
            // printed as is.
            if (report.GetString((byte)Report_Field_Index.Index_Report_Note1) != null)
            {
                DrawText(g, new Rectangle(left + 60, top, pw3 - left - 50, 6 * textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_Note1), ReportPrintFormat.Alignment.Center);
            }
            else
            {
                DrawText(g, new Rectangle(left + 60, top, pw3 - left - 50, 6 * textLineHeight), printFontNormal, printBrush, "1、" + "检测依据：" + prj.GetSpecName(ProjectSpecifications.Specification1) + "\n" + "2、" + "本报告评定的强度指测试当日龄期的强度，且仅对被" + "\n" + "测部位砼强度负责。" + "\n" + "3、" + "本工程构件按单个构件检测。", ReportPrintFormat.Alignment.Multiline);
            }
            // Declaration column is seven lines tall while top advances by only six, so it runs
            // down beside the inspection-type row that follows.
            g.DrawRectangle(printPen, new Rectangle(pw3, top, 20, 7 * textLineHeight));
            g.DrawRectangle(printPen, new Rectangle(pw3 + 20, top, marginRight - pw3 - 20, 7 * textLineHeight));
            DrawText(g, new Rectangle(pw3, top, 20, 7 * textLineHeight), printFontNormal, printBrush, "检"+"\n"+"测"+"\n"+"声"+"\n"+"明", ReportPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(pw3 + 20, top, marginRight-pw3-20,7 * textLineHeight), printFontNormal, printBrush, 
                "1、"+"未经本中心书面批准，报"+"\n"+"告不得部分复制，复制报告"+"\n"+"未重新加盖“报告专用章”"+"\n"+"无效。"+"\n"
                +"2、"+"报告涂改或无主检、审核"+"\n"+"、批准人签名或未加盖中心"+"\n"+"“报告专用章”无效。"+"\n"
                +"3、"+"本检测结果仅对所检样品"+"\n"+"有效。若对报告有异议，请"+"\n"+"收到之日起15日内向本中心"+"\n"+"提出。", ReportPrintFormat.Alignment.Multiline);
       
            top += 6 * textLineHeight;

            // The inner 60-wide caption box and the full-width box up to pw3 share the left edge,
            // which splits off the caption cell.
            g.DrawRectangle(printPen, new Rectangle(left, top, 60, textLineHeight));
            g.DrawRectangle(printPen, new Rectangle(left, top, pw3 - left, textLineHeight));
            DrawText(g, new Rectangle(left, top, 60, textLineHeight), printFontNormal, printBrush, "检测类型", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 60, top, pw0 - left - 60, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_InvestigationLvl), ReportPrintFormat.Alignment.Left);
            g.DrawRectangle(printPen, new Rectangle(pw0, top, 60, textLineHeight));
            DrawText(g, new Rectangle(pw0, top, 60, textLineHeight), printFontNormal, printBrush, "样品描述", ReportPrintFormat.Alignment.Left);
            // Sample description is a fixed text, not read from the report.
            DrawText(g, new Rectangle(pw0 + 60, top, pw3 - pw0 - 60, textLineHeight), printFontNormal, printBrush, "样品有效", ReportPrintFormat.Alignment.Left);
            top += textLineHeight;
            g.DrawRectangle(printPen, new Rectangle(left, top, 60, textLineHeight));
            g.DrawRectangle(printPen, new Rectangle(left, top, pw3 - left, textLineHeight));
            DrawText(g, new Rectangle(left, top, 60, textLineHeight), printFontNormal, printBrush, "见证单位", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 60, top, pw0 - left - 60, textLineHeight), printFontNormal, printBrush, prj.GetBasicString(ProjectBasicIndex.Witness), ReportPrintFormat.Alignment.Left);
            g.DrawRectangle(printPen, new Rectangle(pw0, top, 60, textLineHeight));
            DrawText(g, new Rectangle(pw0, top, 60, textLineHeight), printFontNormal, printBrush, "见证人", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(pw0 + 60, top, pw3 - pw0 - 60, textLineHeight), printFontNormal, printBrush, prj.GetBasicString(ProjectBasicIndex.Witnesser), ReportPrintFormat.Alignment.Left);
            // Remark gets its own cells in the column the declaration used above, since this row
            // lies below the declaration's seven lines.
            g.DrawRectangle(printPen, new Rectangle(pw3, top, 40, textLineHeight));
            g.DrawRectangle(printPen, new Rectangle(pw3 + 40, top, marginRight - pw3 - 40, textLineHeight));
            DrawText(g, new Rectangle(pw3, top, 40, textLineHeight), printFontNormal, printBrush, "备注", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(pw3+40, top, marginRight-pw3-40, textLineHeight), printFontNormal, printBrush, report.GetString((byte)Report_Field_Index.Index_Report_Note2), ReportPrintFormat.Alignment.Center);
            top += textLineHeight;

            // Signature captions sit at fixed offsets from left; names or images are placed 40 to
            // the right of each caption.
            DrawText(g, new Rectangle(left, top, 120, textLineHeight), printFontNormal, printBrush, "检测报告专用章：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left+180, top, 100, textLineHeight), printFontNormal, printBrush, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left+350, top, 150, textLineHeight), printFontNormal, printBrush, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left+500, top, 150, textLineHeight), printFontNormal, printBrush, "检验：", ReportPrintFormat.Alignment.Left);
            top += textLineHeight;
            // "--" when no sign date is set, formatted the same way as the report date.
            string strSignDate = "--";
            if (report.SignDate != null)
            {
                strSignDate = ((DateTime)report.SignDate).ToString("yyyy" + "年" + "M" + "月" + "d" + "日");
            }
            DrawText(g, new Rectangle(left + 200, top, 300, textLineHeight), printFontNormal, printBrush, "签发日期:" + strSignDate, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 500, top, 150, textLineHeight), printFontNormal, printBrush, "编制：", ReportPrintFormat.Alignment.Left);

            // Shared x positions for both text names and signature images so each lands beside its
            // caption.
            int signPosn180 = left + 180 + 40;
            int signPosn350 = left + 350 + 40;
            int signPosn500 = left + 500 + 40;
            // GetSetting(3) prints names as text and takes precedence over GetSetting(4), which
            // prints images; with neither the signature spaces stay blank.
            if (GetSetting(3))
            {
                // top has already moved to the date line, so top - textLineHeight puts the names
                // back on the caption line: person 3 by the first caption, 2 by the second, 0 by
                // the third.
                DrawText(g, new Rectangle( signPosn180, top - textLineHeight, 100, textLineHeight),
                printFontNormal, printBrush, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(signPosn350, top - textLineHeight, 100, textLineHeight),
                    printFontNormal, printBrush, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(signPosn500, top - textLineHeight, 100, textLineHeight),
                    printFontNormal, printBrush, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
                // Person 5 goes on the date line beside the last caption there.
                DrawText(g, new Rectangle(signPosn500, top, 100, textLineHeight),
                    printFontNormal, printBrush, report.GetTestPerson(5), ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting( 4))
            {
                // Images use the same positions and person indexes as the text names.
                PrintImage(g, signPosn180, top - textLineHeight, report.GetPersonPath(3));
                PrintImage(g, signPosn350, top - textLineHeight, report.GetPersonPath(2));
                PrintImage(g, signPosn500, top - textLineHeight, report.GetPersonPath(0));
                PrintImage(g, signPosn500, top, report.GetPersonPath(5));
            }
            // Contact footer sits one line below the sign-date line.
            top += textLineHeight;
            DrawText(g, new Rectangle(left, top, 250, textLineHeight), printFontNormal, printBrush, "地址："+BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 300, top, 80, textLineHeight), printFontNormal, printBrush, "邮编："+BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(left + 380, top, 120, textLineHeight), printFontNormal, printBrush, " 电话："+BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
            // Page number is shown one-based against the local total, e.g. offset 1 of 3 pages
            // prints page 2 of 3.
            DrawText(g, new Rectangle(marginRight-100, top, 100, textLineHeight), printFontNormal, printBrush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, totalPages), ReportPrintFormat.Alignment.Left);

            // Advances to the next page so the following Print call picks the next layout and row
            // slice.
            PageInReportOffSet += 1;

            // Releases the per-call fonts, pen, brush and the title format before
            // returning.
            printFontTitle.Dispose(); printFontNormal.Dispose(); printFontItem.Dispose();
            printSF.Dispose(); printPen.Dispose(); printBrush.Dispose();
        }
    }
}
