/*
 * Draws a multi-page portrait report with GDI+, one page for each call from the print-page event.
 * Print reads the shared PageInReportOffSet counter to decide what to draw. At 0 it hands off to
 * PrintReportHomePage for the cover sheet; otherwise it draws a results page, and PrintBatchData
 * and PrintPartData fill its table rows using one shared array of column widths. Both page methods
 * work out the same total page count as PrintTotalPages, write the "page n of total" footer and
 * then advance the counter, so pages must be requested strictly in order starting from offset 0.
 * GetSetting flags choose the row order, the rows per page, and whether signatures appear as
 * names, images or blanks.
 */
using System;
using System.Text;
using System.Reflection;

using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Marked serializable, so the values set in the constructor, including the page counters,
    /// travel with the object when it is serialized.
    /// </summary>
    [Serializable]
    class ReportPrintV40 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the layout constants the page arithmetic relies on, and starts both page counters
        /// at zero so the first Print call draws the cover.
        /// </summary>
        public ReportPrintV40()
        {
            Name = "纵向40—黑龙江";
            Note = "打印方向：纵向打印\r\n报告封面:有\r\n";

            IsTransversePrint = false;

            // CountOfFirstPage is the row capacity of the first results page and, when
            // GetSetting(1) is on, of every results page. The index arithmetic in Print depends on
            // these two values, so change them together with the table frame height (nNum * h1)
            // that has to fit on the page.
            CountOfFirstPage = 14;
            CountOfOtherPage = 16;
            // The shown page arithmetic does not read this field; the cover page is counted by a
            // separate increment instead.
            CountOfCover = 0;

            PageOffSet = 0;
            // Zero-based page within the current report. Print and PrintReportHomePage each
            // advance it by one after drawing, so a new report has to start with it at zero again.
            PageInReportOffSet = 0;

            ReportTitle = "回弹法检测混凝土抗压强度报告";
        }

        /// <summary>
        /// Returns the cover plus the results pages. Print and PrintReportHomePage repeat the same
        /// integer arithmetic for their footers, and all three copies must stay identical or the
        /// printed total will disagree with the last page printed. Batches and parts share one row
        /// sequence, so their counts are simply added.
        /// </summary>
        public override int  PrintTotalPages(CReport report)
        {
            int totalCount = 0;
            int nTotalPages = 0;

            totalCount = report.PartCount + report.BatchCount;

            // With GetSetting(1) on, every results page holds CountOfFirstPage rows, so this is a
            // ceiling division: 30 rows gives (29 / 14) + 1 = 3 results pages, or 4 pages with the
            // cover.
            if (GetSetting(1))
            {
                nTotalPages = ((totalCount - 1) / CountOfFirstPage) + 1;//报告附页数量
            }
            else
            {
                // Otherwise the first results page takes 14 rows and later pages 16 each; this
                // line counts the pages needed for rows past the first page. C# integer division
                // truncates toward zero, so a negative numerator gives 0: 10 rows gives (-5 / 16)
                // + 1 = 1, and 30 rows gives (15 / 16) + 1 = 1.
                nTotalPages = ((totalCount - CountOfFirstPage - 1) / CountOfOtherPage) + 1;//报告附页数量

                // When rows spill past the first page, the value above counted only the overflow
                // pages, so the first page is added here: 30 rows becomes 2 results pages (14 then
                // 16). With 14 rows or fewer, the 1 above already stands for the single first
                // page.
                if ((totalCount - CountOfFirstPage) > 0) nTotalPages++;
            }
            // Adds the cover, which is always printed before any results page.
            nTotalPages++;//首页
            return nTotalPages;
        }


        /// <summary>
        /// Draws one batch as a table row of ten bordered cells laid left to right. Each cell
        /// starts where the previous one ended (xPos advanced by xL[xCount++]), and the last takes
        /// the width left up to x + width, so xL must hold at least nine widths. The serial shown
        /// is nIndex + 1, so callers pass the index within the batch list.
        /// </summary>
        private void PrintBatchData(int nIndex, CProject prj, CBatch batch, Graphics g, Brush br, Pen pen, Font font, int x, int y, int width, int height, int[] xL)
        {
            int xCount = 0;
            int xPos = x;
            Rectangle rect;
            string str;

            rect = new Rectangle(x, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, string.Format("{0}", nIndex + 1), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, batch.Name, Alignment.Center);


            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            // A design class of 0 is treated as not entered and shown as a dash.
            if (batch.BatchDesignClass == 0) DrawText(g, rect, font, br, "--", Alignment.Center);
            else DrawText(g, rect, font, br, batch.BatchDesignClass.ToString(), Alignment.Center); 

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, batch.AreaCount.ToString(), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            str = "--";
            // The batch's correction value is taken from its first part, and the PartCount check
            // keeps GetPart(0) from being called on an empty batch. A dash is shown when the
            // project's correction mode is 0 or the part holds the NullModify marker; otherwise
            // two decimals are printed, e.g. 1.5 as "1.50".
            if (batch.PartCount > 0 && prj.GetSpecModifyMode() != CPrjModifyVal.ModifyNone && batch.GetPart(0).XinModify != CPartData.NullModify)
                str = batch.GetPart(0).XinModify.ToString("N2");
            DrawText(g, rect, font, br, str, Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            // Result indices 1, 3, 2, 0 land in that order under the headings drawn in Print
            // (average, standard deviation, minimum, estimated value); reordering them moves
            // numbers under the wrong heading.
            DrawText(g, rect, font, br, batch.GetResultString(1), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, batch.GetResultString(3), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, batch.GetResultString(2), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, batch.GetResultString(0), Alignment.Center);

            xPos += xL[xCount++];
            // width - xPos + x is the distance from xPos to the row's right edge, so the last
            // column absorbs whatever the fixed widths leave over.
            rect = new Rectangle(xPos, y, width - xPos + x, height);
            g.DrawRectangle(pen, rect);
            // A negative carbonation value prints as a dash; any other value prints with one
            // decimal, e.g. 1.46 as "1.5".
            if (batch.AreaMaxCarb < 0) str = "--";
            else str = batch.AreaMaxCarb.ToString("N1");
            DrawText(g, rect, font, br, str, Alignment.Center);

            return;
        }
        /// <summary>
        /// Uses the same cell layout as PrintBatchData but fills it from a single part; both
        /// methods must keep the same column count and order to line up under the one header.
        /// Serial numbers again start at nIndex + 1.
        /// </summary>
        private void PrintPartData(int nIndex, CProject prj, CPartData part, Graphics g, Brush br, Pen pen, Font font, int x, int y, int width, int height, int[] xL)
        {
            int xCount = 0;
            int xPos = x;
            Rectangle rect;
            string str;

            rect = new Rectangle(x, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, string.Format("{0}", nIndex + 1), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, part.PartName, Alignment.Center);


            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            if (part.DesignClass == 0) DrawText(g, rect, font, br, "--", Alignment.Center);
            else DrawText(g, rect, font, br, part.DesignClass.ToString(), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, part.AreaCount.ToString(), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            str = "--";
            // Unlike the batch row, this needs no part-count guard because the part carries its
            // own correction value. Mode 0 or NullModify shows a dash.
            if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyNone && part.XinModify != CPartData.NullModify)
                str = part.XinModify.ToString("N2");
            DrawText(g, rect, font, br, str, Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, part.GetResultString(1), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, part.GetResultString(3), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, part.GetResultString(2), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, xL[xCount], height);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, font, br, part.GetResultString(0), Alignment.Center);

            xPos += xL[xCount++];
            rect = new Rectangle(xPos, y, width - xPos + x, height);
            g.DrawRectangle(pen, rect);
            // The carbonation cell prints the string from GetAveCarb as is, with no dash
            // substitution in this method.
            DrawText(g, rect, font, br, part.GetAveCarb(), Alignment.Center);

            return;
        }
        /// <summary>
        /// Prints one page per call. Offset 0 is the cover; offsets 1 and up are results pages
        /// whose row range comes from PageInReportOffSet, which is then advanced so the next
        /// PrintPage event draws the following page.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // Widens the margin bounds by 40 units on each side, so the drawing area is 80 units
            // wider than MarginBounds; every x position below is measured from absLeft.
            int absLeft = e.MarginBounds.Left-40;
            int absTop = e.MarginBounds.Top;
            int absRight = e.MarginBounds.Right+40;
            // h is the title row height and h1 the height of every table and text row. The fixed
            // row counts on the page (header, rows, remarks, signatures, footer) are multiples of
            // h1, so changing h1 decides whether the page still fits.
            int h = 30;
            int h1 = 28;
            int width = absRight - absLeft;//width of usable area            

            Graphics g = e.Graphics;

            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font headFont = new Font("宋体", 10);
            Font headFont1 = new Font("宋体", 12, FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;;

            //画标题和公司名
            int x = absLeft;
            int y = absTop;

            int nIndex = 0;
            int nNum = 0;

            int totalCount = report.PartCount + report.BatchCount;

            int nTotalPages = 0;

            // Same page total as PrintTotalPages, needed here for the footer and to decide whether
            // another page follows.
            if (GetSetting(1))
            {
                nTotalPages = ((totalCount - 1) / CountOfFirstPage) + 1;//报告附页数量
            }
            else
            {
                nTotalPages = ((totalCount - CountOfFirstPage - 1) / CountOfOtherPage) + 1;//报告附页数量

                if ((totalCount - CountOfFirstPage) > 0) nTotalPages++;
            }
            nTotalPages++;//首页

            // HasMorePages is raised only while the current offset is before the last page. With 3
            // pages, offsets 0 and 1 request another page and offset 2 ends the job.
            if (PageInReportOffSet < (nTotalPages - 1)) e.HasMorePages = true;


            // The cover method draws its own footer and advances PageInReportOffSet, so nothing
            // else on this path touches the counter.
            if (PageInReportOffSet == 0)
            {
                PrintReportHomePage(prj, report, e);
                titleFont.Dispose();
                headFont.Dispose();
                headFont1.Dispose();
                stringFormat.Dispose();
                pen.Dispose();
                brush.Dispose();
            }
            else
            {
                DrawText(g, new Rectangle(x, y, width, h), headFont1, brush, BaseUnitTable.Field_Name, Alignment.Center);
                y += h;
                // Draw Content Title   
                g.DrawString(ReportTitle, titleFont, brush, new Rectangle(x, y, width, h), stringFormat);

                Assembly thisExe;
                thisExe = Assembly.GetExecutingAssembly();
                // The manifest resource name must match the embedded image's namespace-qualified
                // name exactly. The image is drawn at 125 by 40 over the left end of the title
                // row.
                System.IO.Stream imgStream = thisExe.GetManifestResourceStream("PrintModule.res.MA.jpg");
                Image img = Image.FromStream(imgStream); 
                DrawImage(g, img,new Rectangle(x, y, 125, 40),0,0);
                img.Dispose();
                imgStream.Dispose();

                y += h+10;



                DrawText(g, new Rectangle(absLeft, y, width, h1), headFont1, brush, BaseUnitTable.Field_TJSN, Alignment.Left);
                DrawText(g, new Rectangle(absRight-150, y, 200, h1), headFont1, brush, "现场见证", Alignment.Left);

                y += h1;
                // Draw Some signs  

                if (PageInReportOffSet == 1 || GetSetting(1))
                {

                    int companyLeft = x;
                    int projectLeft = companyLeft + 70;
                    int submitRightPos = projectLeft + 300;
                    int exitLeftPos = submitRightPos + 70;

                    g.DrawRectangle(pen, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1));
                    g.DrawRectangle(pen, new Rectangle(submitRightPos, y, exitLeftPos - submitRightPos, h1));                                        
                    g.DrawRectangle(pen, new Rectangle(x, y, width, h1));

                    g.DrawRectangle(pen, new Rectangle(companyLeft, y+h1, width, h1));

                    DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "委托编号", Alignment.Center);
                    DrawText(g, new Rectangle(projectLeft, y, submitRightPos - projectLeft, h1), headFont, brush, prj.GetBasicString(2), Alignment.Left);
                    DrawText(g, new Rectangle(submitRightPos, y, exitLeftPos - submitRightPos, h1), headFont, brush, "检测编号", Alignment.Center);
                    DrawText(g, new Rectangle(exitLeftPos, y, absRight-exitLeftPos, h1), headFont, brush, report.ReportName, Alignment.Left);

                    y += h1;

                    DrawText(g, new Rectangle(companyLeft, y, absRight - companyLeft, h1), headFont, brush, "检测结果", Alignment.Center);

                    y += h1;

                    // When every results page carries the header, rows start at (offset - 1) * 14:
                    // offset 1 starts at row 0 and offset 3 at row 28.
                    nIndex = (PageInReportOffSet - 1) * CountOfFirstPage;
                    nNum = CountOfFirstPage;
                }
                else
                {
                    // Page 1 took rows 0 to 13, so offset 2 starts at 14 and offset 3 at 14 + 16 =
                    // 30, each page with 16 rows.
                    nIndex = (CountOfFirstPage + ((PageInReportOffSet - 2) * CountOfOtherPage));
                    nNum = CountOfOtherPage;
                }
                // Widths of the first nine columns, 630 units in all; the tenth column takes the
                // rest of the row up to absRight. The same array goes to both row methods so that
                // rows align with this header.
                int[] xLen = new int[] { 50, 180, 50, 50, 60, 60, 60, 60, 60 };
                int xPos = absLeft;
                int xCount = 0;
                Rectangle rect;

                // Header cells are three rows tall to hold the multi-line captions, which are
                // broken with \n.
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, headFont, brush, "序号", Alignment.Center);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, headFont, brush, "构件名称", Alignment.Center);


                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, headFont, brush, "设计\n强度\n等级", Alignment.Center);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, headFont, brush, "测区数\n (n)", Alignment.Center);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                g.DrawRectangle(pen, rect);
                // The correction caption follows the project's correction mode: mode 1 gets the
                // coefficient caption and every other mode the MPa amount caption.
                if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(g, rect, headFont, brush, "强  度\n修正量\n(MPa)", Alignment.Center);
                else
                    DrawText(g, rect, headFont, brush, "强度修\n正系数", Alignment.Center);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, headFont, brush, "平  均\n强度值\n(Mpa)", Alignment.Center);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                DrawText(g, rect, headFont, brush, "标准差\n(MPa)", Alignment.Center);
                g.DrawRectangle(pen, rect);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                DrawText(g, rect, headFont, brush, "最  小\n强度值\n(MPa)", Alignment.Center);
                g.DrawRectangle(pen, rect);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, xLen[xCount], 3 * h1);
                DrawText(g, rect, headFont, brush, "现龄期\n强  度\n推定值\n(MPa)", Alignment.Center);
                g.DrawRectangle(pen, rect);

                xPos += xLen[xCount++];
                rect = new Rectangle(xPos, y, absRight - xPos, 3 * h1);
                DrawText(g, rect, headFont, brush, "平均碳\n化深度\n (mm)", Alignment.Center);
                g.DrawRectangle(pen, rect);

                y += 3 * h1;

                // One outer frame nNum rows tall is drawn before any row, so a page with fewer
                // items still shows a full-height table. oldY records the frame's bottom so the
                // remarks block always lands in the same place.
                g.DrawRectangle(pen, new Rectangle(absLeft, y, absRight - absLeft, nNum * h1));

                int oldY = y + nNum * h1;

                int nPage = 0;

                // GetSetting(0) puts all batches first and then all parts; otherwise parts come
                // first. nIndex runs over the combined sequence, and the second group is indexed
                // by subtracting the first group's count, so its serial numbers restart at 1.
                if (GetSetting(0))
                {
                    while (nPage++ < nNum)
                    {
                        if (nIndex < report.BatchCount)
                        {
                            CBatch batch = report.GetBatch(nIndex);

                            PrintBatchData(nIndex, prj, batch, g, brush, pen, headFont, absLeft, y, width, h1, xLen);
                        }
                        else
                        {
                            int i = nIndex - report.BatchCount;
                            // Running past the end of both groups stops the page early, leaving
                            // nPage at most nNum, which triggers the end marker below.
                            if (i >= report.PartCount) break;
                            CPartData part = report.GetPart(i);

                            PrintPartData(i, prj, part, g, brush, pen, headFont, absLeft, y, width, h1, xLen);
                        }
                        y += h1;
                        nIndex++;                        
                    }
                }
                else
                {
                    while (nPage++ < nNum)
                    {
                        if (nIndex < report.PartCount)
                        {
                            CPartData part = report.GetPart(nIndex);

                            PrintPartData(nIndex, prj, part, g, brush, pen, headFont, absLeft, y, width, h1, xLen);
                        }
                        else
                        {
                            int i = nIndex - report.PartCount;
                            if (i >= report.BatchCount) break;
                            CBatch batch = report.GetBatch(i);

                            PrintBatchData(i, prj, batch, g, brush, pen, headFont, absLeft, y, width, h1, xLen);
                        }
                        y += h1;
                        nIndex++;
                    }
                }


                xPos = absLeft + xLen[0];
                // nPage is post-incremented in the loop test, so a loop that fills every row exits
                // with nPage = nNum + 1, and only an early break leaves it smaller. With 14 rows,
                // a full page ends at 15 and draws no marker; running out on the 6th row leaves 6,
                // and the marker goes into that empty row.
                if (nPage < nNum + 1)
                    DrawText(g, new Rectangle(xPos, y, absRight-xPos, h1), headFont, brush, "以下没有检测内容", Alignment.Center);

                // Continues below the fixed-height frame, not below the last printed row.
                y = oldY;
                xPos = absLeft;
                g.DrawRectangle(pen, new Rectangle(absLeft, y, xLen[0], 4 * h1));
                DrawText(g, new Rectangle(absLeft, y, xLen[0], 4 * h1), headFont, brush, "备注", Alignment.Center);

                xPos += xLen[0];
                g.DrawRectangle(pen, new Rectangle(xPos, y, absRight - xPos, 4 * h1));
                DrawText(g, new Rectangle(xPos, y, absRight - xPos, 4 * h1), headFont, brush, report.GetString(4), Alignment.Center);

                y += 4 * h1;

                g.DrawRectangle(pen, new Rectangle(absLeft, y, width, h1));

                int pos1 = absLeft + 10;
                int pos2 = absLeft + 130;
                int pos3 = absLeft + 250;
                int pos4 = absLeft + 390;
                DrawText(g, new Rectangle(pos1, y, 100, h1), headFont, brush, "检测人：", Alignment.Left);
                DrawText(g, new Rectangle(pos2, y, 100, h1), headFont, brush, "审核人：", Alignment.Left);
                DrawText(g, new Rectangle(pos3, y, 100, h1), headFont, brush, "技术负责人：", Alignment.Left);
                DrawText(g, new Rectangle(pos4, y, 100, h1), headFont, brush, "检测单位：", Alignment.Left);

                // GetSetting(3) prints the signers' names as text; failing that, GetSetting(4)
                // prints images from their stored paths; with neither, the space after each label
                // stays blank for a handwritten signature. The offsets 60 and 85 clear the label
                // text, and the longer technical-lead label needs the larger one.
                if (GetSetting(3))
                {
                    DrawText(g, new Rectangle(pos1 + 60, y, 100, h1), headFont, brush, report.GetTestPerson(0), Alignment.Left);
                    DrawText(g, new Rectangle(pos2 + 60, y, 100, h1), headFont, brush, report.GetTestPerson(2), Alignment.Left);
                    DrawText(g, new Rectangle(pos3 + 85, y, 100, h1), headFont, brush, report.GetTestPerson(5), Alignment.Left);
                }
                else if (GetSetting(4))
                {
                    PrintImage(g, pos1 + 60, y, report.GetPersonPath(0));
                    PrintImage(g, pos2 + 60, y, report.GetPersonPath(2));
                    PrintImage(g, pos3 + 85, y, report.GetPersonPath(5));
                }

                // On results pages the fourth signature slot shows the testing unit's name instead
                // of a person.
                DrawText(g, new Rectangle(pos4 + 70, y, 200, h1), headFont, brush, BaseUnitTable.Field_Name, Alignment.Left);

                y += h1 + 10;

                Pen DashPen = new Pen(Color.Black, 1);

                // A custom 1,1 pattern makes dashes and gaps each one pen width long, marking the
                // box for handwritten sign-off.
                DashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                DashPen.DashPattern = new float[] { 1, 1 };


                string str;

                g.DrawRectangle(DashPen, new Rectangle(absLeft, y, width, h1*2));
                DrawText(g, new Rectangle(pos1, y, 200, h1*2), headFont, brush, "施工技术负责人：", Alignment.Left);
                DrawText(g, new Rectangle(pos2+190, y, 200, h1 * 2), headFont, brush, "监理工程师（建设单位代表）：", Alignment.Left);


                y += h1 * 2;

                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, string.Format("单位地址：{0}", BaseUnitTable.Field_Add), Alignment.Left);
                y += h1;
                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, string.Format("邮编：{0}", BaseUnitTable.Field_Zip), Alignment.Left);
                DrawText(g, new Rectangle(absLeft + 200, y, width, h1), headFont, brush, "联系人：", Alignment.Left);
                DrawText(g, new Rectangle(absLeft + 400, y, width, h1), headFont, brush, string.Format("联系电话：{0}", BaseUnitTable.Field_Phone), Alignment.Left);
                y += h1;

                str = "此报告无检测专用章（或公章）无效，涂改无效，部分复印无效。多页报告无骑缝章无效。对报告若有异议，";
                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, str, Alignment.Left);

                str = "应在收到报告起15日内向检测单位提出，或向上一级机构申请仲裁。";
                y += h1;
                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, str, Alignment.Left);
                y += h1;

                // Footer numbers are one-based, so offset 2 prints as page 3 of nTotalPages.
                DrawText(g, new Rectangle(absLeft, y, width, h1), headFont, brush, string.Format(" 第{0}页共{1}页",
                                            PageInReportOffSet + 1, nTotalPages), Alignment.Center);

                // Advancing the counter after drawing is what moves the next call on to the
                // following row range.
                PageInReportOffSet++;

                // The fonts and string format are created on each call, so they are disposed at
                // the end of each page.
                titleFont.Dispose();
                headFont.Dispose();
                headFont1.Dispose();
                stringFormat.Dispose();
                DashPen.Dispose();
                pen.Dispose();
                brush.Dispose();
            }
            return;
        }

        /// <summary>
        /// Draws the cover page: unit name, title and logo, a twelve-row grid of project and
        /// instrument details, the conclusion block, signatures, contact lines and the footer. It
        /// repeats the page arithmetic only to print the total, and it advances PageInReportOffSet
        /// itself, so Print does not advance it again on this path.
        /// </summary>
        public void PrintReportHomePage(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int absLeft = e.MarginBounds.Left-40;
            int absTop = e.MarginBounds.Top;
            int absRight = e.MarginBounds.Right+40;
            int h = 30;
            int h1 = 28;
            int width = absRight - absLeft;//width of usable area            

            Graphics g = e.Graphics; 

            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font headFont = new Font("宋体", 10);
            Font headFont1 = new Font("宋体", 12, FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;;

            //画标题和公司名
            int x = absLeft;
            int y = absTop;

            int totalCount = report.PartCount + report.BatchCount;

            int nTotalPages = 0;

            if (GetSetting(1))
            {
                nTotalPages = ((totalCount - 1) / CountOfFirstPage) + 1;//报告附页数量
            }
            else
            {
                nTotalPages = ((totalCount - CountOfFirstPage - 1) / CountOfOtherPage) + 1;//报告附页数量

                if ((totalCount - CountOfFirstPage) > 0) nTotalPages++;
            }
            nTotalPages++;//首页

                
               DrawText(g, new Rectangle(x, y, width, h), headFont1, brush, BaseUnitTable.Field_Name, Alignment.Center);

                y += h;
                //画抬头                
                g.DrawString(ReportTitle, titleFont, brush, new Rectangle(x, y, width, h), stringFormat);

                Assembly thisExe;
                thisExe = Assembly.GetExecutingAssembly();
                System.IO.Stream imgStream = thisExe.GetManifestResourceStream("PrintModule.res.MA.jpg");
                Image img = Image.FromStream(imgStream); 
                DrawImage(g, img,new Rectangle(x, y, 125, 40),0,0);
                img.Dispose();
                imgStream.Dispose();

                y += h + 10;

                DrawText(g, new Rectangle(absLeft, y, width, h1), headFont1, brush, BaseUnitTable.Field_TJSN, Alignment.Left);
                DrawText(g, new Rectangle(absRight - 150, y, 200, h1), headFont1, brush, "现场见证", Alignment.Left);

                y += h1;

                int companyLeft = x;
                // Column edges for the cover: a 105-wide label column, a 280-wide value column, a
                // second 105-wide label column, and a value column that runs to absRight.
                int projectLeft = companyLeft + 105;
                int companyRightPos = projectLeft + 280;
                int exitLeftPos = companyRightPos + 105;

                // The left label column and the outer box span all 12 rows, while the second label
                // column spans only the first 10, because the last two rows use one value cell
                // across the full width.
                g.DrawRectangle(pen, new Rectangle(companyLeft, y, projectLeft - companyLeft, 12 * h1));
                g.DrawRectangle(pen, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, 10 * h1));
                g.DrawRectangle(pen, new Rectangle(x, y, width, 12 * h1));

                // The row dividers are full-width boxes stacked h1 apart.
                for (int i = 0; i < 12; i++)
                {
                    g.DrawRectangle(pen, new Rectangle(x, y+i*h1, width, h1));
                }
                // Draw Some signs    

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "委托编号", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, prj.GetBasicString(2), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "检测编号", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.ReportName, Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "委托单位", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, prj.GetBasicString(1), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "委托日期", Alignment.Center);
                string str="--";
                // A missing commission date prints as a dash; a present one is formatted as year,
                // month and day with Chinese unit characters and no leading zeros.
                if (prj.ConsignDate.HasValue) str=prj.ConsignDate.Value.ToString("yyyy年M月d日");
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, str, Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "工程名称", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, prj.PrjName, Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "检测日期", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.GetString(13), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "设计强度等级", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, report.GetString(26), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "浇筑日期", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.GetString(25), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "检测部位", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, report.GetString(0), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "检测原因", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.GetString(7), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "设计单位", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, prj.GetBasicString(3), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "监督单位", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, prj.GetBasicString(8), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "监理单位", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, prj.GetBasicString(9), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "混凝土生产单位", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.GetString(12), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "回弹仪生产厂", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, report.GetString(16), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "仪器名称及型号", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.GetString(15), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "回弹仪编号", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, report.GetString(14), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "回弹仪检定证号", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.GetString(23), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "混凝土输送方式", Alignment.Center);
                DrawText(g, new Rectangle(projectLeft, y, companyRightPos - projectLeft, h1), headFont, brush, report.GetString(27), Alignment.Left);
                DrawText(g, new Rectangle(companyRightPos, y, exitLeftPos - companyRightPos, h1), headFont, brush, "环境温度", Alignment.Center);
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1), headFont, brush, report.GetString(6), Alignment.Left);

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "见证员", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1));
                // Joins the project's witness unit and person into one string; nothing is printed
                // after the trailing number label.
                str = "  单位：" + prj.GetBasicString(5)+"  人员：" + prj.GetBasicString(6) + "  编号：" ;
                DrawText(g, new Rectangle(projectLeft, y, absRight - projectLeft, h1), headFont, brush, str, Alignment.Left);
                g.DrawRectangle(pen, new Rectangle(projectLeft, y, absRight - projectLeft, h1));

                y += h1;

                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1), headFont, brush, "执行标准", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(companyLeft, y, projectLeft - companyLeft, h1));
                DrawText(g, new Rectangle(projectLeft, y, absRight - projectLeft, h1), headFont, brush, prj.GetSpecName(3), Alignment.Left);
                g.DrawRectangle(pen, new Rectangle(projectLeft, y, absRight - projectLeft, h1));

                y += h1;

                // The conclusion block is 11 rows tall; the label cell, the middle text area and
                // the right signature cell each span all 11 rows.
                DrawText(g, new Rectangle(companyLeft, y, projectLeft - companyLeft, 11*h1), headFont, brush, "结论", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(companyLeft, y, projectLeft - companyLeft, 11*h1));
                // GetReportQualified values 0 and 1 pick the fails and meets sentences; any other
                // value keeps the sentence saying the design class was not entered.
                str = "混凝土设计强度等级未录入。";
                if(report.GetReportQualified()==0) str = "该批混凝土抗压强度不符合设计要求。";
                else if(report.GetReportQualified()==1) str = "该批混凝土抗压强度符合设计要求。";
                DrawText(g, new Rectangle(projectLeft+20, y + h1, companyRightPos - projectLeft, h1), headFont, brush, str, Alignment.Center);

                str = "检测单位（章）    ";
                // With no sign date, the stamp line keeps blank year, month and day slots to be
                // filled in by hand.
                if (report.SignDate.HasValue)
                {
                    str += report.SignDate.Value.ToString("yyyy年M月d日");
                }
                else str += "    年  月  日";

                // Puts the stamp line in the 10th row of the conclusion block, just above its
                // bottom edge.
                DrawText(g, new Rectangle(projectLeft + 100, y + 10 * h1, companyRightPos - projectLeft, h1), headFont, brush, str, Alignment.Left);

                g.DrawRectangle(pen, new Rectangle(projectLeft, y, exitLeftPos - projectLeft, 11 * h1));

                g.DrawRectangle(pen, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, h1));
                DrawText(g, new Rectangle(exitLeftPos, y, absRight - companyRightPos, h1), headFont, brush, "注册结构工程师：", Alignment.Left);

                g.DrawRectangle(pen, new Rectangle(exitLeftPos, y, absRight - exitLeftPos, 11 * h1));

                y += 11 * h1;

                g.DrawRectangle(pen, new Rectangle(absLeft, y, width, h1));

                int pos1 = absLeft + 10;
                int pos2 = absLeft + 170;
                int pos3 = absLeft + 330;
                // On the cover the fourth slot is an approver, placed 150 units in from the right
                // edge.
                int pos4 = absRight - 150;

                DrawText(g, new Rectangle(pos1, y, 100, h1), headFont, brush, "试验人：", Alignment.Left);
                DrawText(g, new Rectangle(pos2, y, 100, h1), headFont, brush, "审核人：", Alignment.Left);
                DrawText(g, new Rectangle(pos3, y, 100, h1), headFont, brush, "技术负责人：", Alignment.Left);
                DrawText(g, new Rectangle(pos4, y, 100, h1), headFont, brush, "批准人：", Alignment.Left);
                // Same choice of name, image or blank as on results pages, with a fourth signer
                // taken from index 3.
                if (GetSetting(3))
                {
                    DrawText(g, new Rectangle(pos1 + 60, y, 100, h1), headFont, brush, report.GetTestPerson(0), Alignment.Left);
                    DrawText(g, new Rectangle(pos2 + 60, y, 100, h1), headFont, brush, report.GetTestPerson(2), Alignment.Left);
                    DrawText(g, new Rectangle(pos3 + 85, y, 100, h1), headFont, brush, report.GetTestPerson(5), Alignment.Left);
                    DrawText(g, new Rectangle(pos4 + 60, y, 100, h1), headFont, brush, report.GetTestPerson(3), Alignment.Left);
                }
                else if (GetSetting(4))
                {
                    PrintImage(g, pos1 + 60, y, report.GetPersonPath(0));
                    PrintImage(g, pos2 + 60, y, report.GetPersonPath(2));
                    PrintImage(g, pos3 + 85, y, report.GetPersonPath(5));
                    PrintImage(g, pos4 + 60, y, report.GetPersonPath(3));
                }

                y += h1 + 10;

                Pen DashPen = new Pen(Color.Black, 1);

                DashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                DashPen.DashPattern = new float[] { 1, 1 };


                str = "";

                g.DrawRectangle(DashPen, new Rectangle(absLeft, y, width, h1 * 2));
                DrawText(g, new Rectangle(pos1, y, 200, h1 * 2), headFont, brush, "施工技术负责人：", Alignment.Left);
                DrawText(g, new Rectangle(pos2 + 150, y, 200, h1 * 2), headFont, brush, "监理工程师（建设单位代表）：", Alignment.Left);


                y += h1 * 2;

                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, string.Format("单位地址：{0}", BaseUnitTable.Field_Add), Alignment.Left);
                y += h1;
                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, string.Format("邮编：{0}", BaseUnitTable.Field_Zip), Alignment.Left);
                DrawText(g, new Rectangle(absLeft + 200, y, width, h1), headFont, brush, "联系人：", Alignment.Left);
                DrawText(g, new Rectangle(absLeft + 400, y, width, h1), headFont, brush, string.Format("联系电话：{0}", BaseUnitTable.Field_Phone), Alignment.Left);
                y += h1;

                str = "注：此报告无检测专用章（或公章）无效，涂改无效，部分复印无效。多页报告无骑缝章无效。对报告若有异议，";
                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, str, Alignment.Left);
 
                str = "应在收到报告起15日内向检测单位提出，或向上一级机构申请仲裁。";
                y += h1;
                DrawText(g, new Rectangle(absLeft + 10, y, width, h1), headFont, brush, str, Alignment.Left);
                y += h1;

                // The cover always prints as page 1, because it is drawn only at offset 0.
                DrawText(g, new Rectangle(absLeft, y, width, h1), headFont, brush, string.Format(" 第{0}页共{1}页",
                                            PageInReportOffSet + 1, nTotalPages), Alignment.Center);

                PageInReportOffSet++;

                titleFont.Dispose();
                headFont.Dispose();
                headFont1.Dispose();
                stringFormat.Dispose();
                DashPen.Dispose();
                pen.Dispose();
                brush.Dispose();

            return;
        }
    }
}
