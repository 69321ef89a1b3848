/*
 * Draws one portrait page of a concrete compressive-strength report per call, and also works out
 * how many pages the report needs. PrintTotalPages and Print split the combined list of batches
 * and members the same way: the first page carries the project information block and
 * CountOfFirstPage rows, and later pages carry CountOfOtherPage rows, unless setting 1 repeats the
 * block and the short row count on every page. Print is meant to be called once per page from a
 * PrintPage handler. The shared PageInReportOffSet field tells it which page it is on, is advanced
 * after each page, and must start at zero for a run. Each page lays out header, results table,
 * notes, signatures and lab contact lines from top to bottom by moving a running y coordinate.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;


namespace PrintModule
{
    /// <summary>
    /// Layout settings come from the constructor; the only value that changes while printing is
    /// PageInReportOffSet, the zero-based index of the page being drawn.
    /// </summary>
    [Serializable]
    public class ReportPrintV03 : ReportPrintFormat
    {
        public ReportPrintV03()
        {
            this.Name = "纵向03—三门检测";
            this.Note = "打印方向：纵向打印\r\n报告封面:无\r\n";

            IsTransversePrint = false;

            // Nine result rows fit under the project information block; pages without that block
            // take 19 rows.
            CountOfFirstPage = 9;
            CountOfOtherPage = 19;

            CountOfCover = 0;
            PageOffSet = 0;
            // PageInReportOffSet starting at zero makes the first call to Print draw page 1, which
            // carries the information block.
            PageInReportOffSet = 0;

            ReportTitle = "混凝土抗压强度检测报告";
        }

        public override int PrintTotalPages(CReport report)
        {
            // Each batch and each member takes exactly one table row, so the page count depends
            // only on their total.
            int sum = report.PartCount + report.BatchCount;
            int count = 0;

            // With setting 1 every page repeats the information block, so every page holds
            // CountOfFirstPage rows: 20 rows gives (20 - 1) / 9 + 1 = 3 pages, and 0 rows gives 0
            // + 1 = 1 page because integer division truncates toward zero.
            if (this.GetSetting(1))
            {
                count = (sum - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // For more than 9 rows the division counts the pages after the first and the
                // increment adds the first page: 30 rows gives (30 - 10) / 19 + 1 = 2, plus 1, so
                // 3 pages holding 9 + 19 + 2. For 0 to 9 rows the numerator is zero or negative,
                // truncating division gives 0, and the result is the single first page, so an
                // empty report still has one page.
                count = (sum - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (sum - CountOfFirstPage > 0)
                    count++;
            }

            return count;
        }

        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // All positions are absolute coordinates inside the margin rectangle, so the layout
            // moves with the printer margins.
            int left = e.MarginBounds.Left; //打印区域距离横坐标原点的位置
            int top = e.MarginBounds.Top; //打印区域距离纵坐标原点的位置
            int right = e.MarginBounds.Right;
            // rowH is used only for the lab name and title lines; every other text line and table
            // row is rowH2 high.
            int rowH = 30;
            int rowH2 = 28;
            int width = right - left;

            Graphics g = e.Graphics;
            Font f0 = new Font("宋体", 16F, FontStyle.Bold);
            Font fn = new Font("宋体", 10F);
            Font fs = new Font("宋体", 12F, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            // Centers the lab name and title both ways in their full-width boxes; LineLimit keeps
            // only whole lines inside the box.
            StringFormat gsf = new StringFormat();
            gsf.Alignment = StringAlignment.Center;
            gsf.LineAlignment = StringAlignment.Center;
            gsf.FormatFlags = StringFormatFlags.LineLimit;


            int cellL = left;
            int cellT = top;

            // iBegin becomes the index of this page's first row in the combined batch and member
            // list, and iCount the number of row slots the page offers.
            int iBegin = 0;
            int iCount = 0;

            // Same page count as PrintTotalPages; the two must change together, or the page label
            // and HasMorePages would disagree with the total reported elsewhere.
            int sum = report.PartCount + report.BatchCount;
            int countPage = 0;
            if (this.GetSetting(1))
            {
                countPage = (sum - 1) / CountOfFirstPage + 1;
            }
            else
            {
                countPage = (sum - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (sum - CountOfFirstPage > 0)
                    countPage++;
            }

            // HasMorePages is set only while pages remain, so the job ends after page countPage:
            // with 3 pages, the calls at offsets 0 and 1 request another page and the call at
            // offset 2 does not.
            if (PageInReportOffSet < countPage - 1)
            {
                e.HasMorePages = true;
            }


            // The page label is 1-based, so offset 0 prints as page 1 of countPage.
            DrawText(g, new Rectangle(right - 300, cellT, 300, rowH2), fn, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, countPage), ReportPrintFormat.Alignment.Right);
            cellT = cellT + rowH2;

            g.DrawString(BaseUnitTable.Field_Name, fs, brush, new Rectangle(cellL, cellT, width, rowH), gsf);
            cellT = cellT + rowH;
            g.DrawString(ReportTitle, f0, brush, new Rectangle(cellL, cellT, width, rowH), gsf);
            // The title is followed by a gap of one extra rowH before the number and date lines.
            cellT = cellT + 2 * rowH;

            // Report and commission numbers sit at the left margin and the dates 400 units to the
            // right; a missing commission date prints as "--".
            DrawText(g, new Rectangle(cellL, cellT, 200, rowH2), fn, brush, string.Format(" 报告编号:{0}", report.ReportName), ReportPrintFormat.Alignment.Left);
            string strD = "--";
            if (prj.ConsignDate.HasValue)
            {
                strD = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(cellL + 400, cellT, 100, rowH2), fn, brush, " 委托日期:" + strD, ReportPrintFormat.Alignment.Left);
            cellT = cellT + rowH2;

            DrawText(g, new Rectangle(cellL, cellT, 200, rowH2), fn, brush, string.Format(" 委托编号:{0}", prj.GetBasicString(2)), ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(cellL + 400, cellT, 100, rowH2), fn, brush, " 检测日期:" + report.GetString(13), ReportPrintFormat.Alignment.Left);
            cellT = cellT + rowH2;

            // The information block appears on the first page, or on every page when setting 1 is
            // on; the row range is chosen in the same branch so that it matches the row counts
            // PrintTotalPages assumed.
            if (PageInReportOffSet == 0 || this.GetSetting(1))
            {
                // Four columns: a label 100 wide, a value 200 wide, another label 100 wide, and a
                // last value column running to the right margin.
                int d0 = cellL;
                int d1 = d0 + 100;
                int d2 = d1 + 200;
                int d3 = d2 + 100; //右侧
                // The grid is built from overlapping rectangles: the two label columns, the outer
                // box seven rows high, and full-width boxes for rows 1, 3 and 5, whose top and
                // bottom edges supply the lines between all seven rows.
                g.DrawRectangle(pen, new Rectangle(d0, cellT, d1 - d0, 7 * rowH2));
                g.DrawRectangle(pen, new Rectangle(d2, cellT, d3 - d2, 7 * rowH2));
                g.DrawRectangle(pen, new Rectangle(d0, cellT, width, 7 * rowH2));
                for (int k = 0; k < 3; k++)
                {
                    g.DrawRectangle(pen, new Rectangle(d0, cellT + (2 * k + 1) * rowH2, width, rowH2));
                }

                DrawText(g, new Rectangle(d0, cellT, d1 - d0, rowH2), fn, brush, "委托单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d1, cellT, d2 - d1, rowH2), fn, brush, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(d2, cellT, d3 - d2, rowH2), fn, brush, "工程名称", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d3, cellT, right - d3, rowH2), fn, brush, prj.PrjName, ReportPrintFormat.Alignment.Left);
                cellT = cellT + rowH2;

                DrawText(g, new Rectangle(d0, cellT, d1 - d0, rowH2), fn, brush, "施工单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d1, cellT, d2 - d1, rowH2), fn, brush, prj.GetBasicString(7), ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(d2, cellT, d3 - d2, rowH2), fn, brush, "监督单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d3, cellT, right - d3, rowH2), fn, brush, prj.GetBasicString(8), ReportPrintFormat.Alignment.Left);
                cellT = cellT + rowH2;

                DrawText(g, new Rectangle(d0, cellT, d1 - d0, rowH2), fn, brush, "见证单位", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d1, cellT, d2 - d1, rowH2), fn, brush, prj.GetBasicString(5), ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(d2, cellT, d3 - d2, rowH2), fn, brush, "见证人", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d3, cellT, right - d3, rowH2), fn, brush, prj.GetBasicString(6), ReportPrintFormat.Alignment.Left);
                cellT = cellT + rowH2;

                DrawText(g, new Rectangle(d0, cellT, d1 - d0, rowH2), fn, brush, "砼种类", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d1, cellT, d2 - d1, rowH2), fn, brush, report.GetString(11), ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(d2, cellT, d3 - d2, rowH2), fn, brush, "检测地点", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d3, cellT, right - d3, rowH2), fn, brush, report.GetString(9), ReportPrintFormat.Alignment.Left);
                cellT = cellT + rowH2;

                DrawText(g, new Rectangle(d0, cellT, d1 - d0, rowH2), fn, brush, "检测原因", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d1, cellT, d2 - d1, rowH2), fn, brush, report.GetString(7), ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(d2, cellT, d3 - d2, rowH2), fn, brush, "检测依据", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d3, cellT, right - d3, rowH2), fn, brush, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);
                cellT = cellT + rowH2;

                DrawText(g, new Rectangle(d0, cellT, d1 - d0, rowH2), fn, brush, "检测仪器", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d1, cellT, d2 - d1, rowH2), fn, brush, "norberix" + report.GetString(15) + "数字回弹仪", ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(d2, cellT, d3 - d2, rowH2), fn, brush, "仪器生产商", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d3, cellT, right - d3, rowH2), fn, brush, report.GetString(16), ReportPrintFormat.Alignment.Left);
                cellT = cellT + rowH2;

                DrawText(g, new Rectangle(d0, cellT, d1 - d0, rowH2), fn, brush, "传感器编号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d1, cellT, d2 - d1, rowH2), fn, brush, report.GetString(14), ReportPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(d2, cellT, d3 - d2, rowH2), fn, brush, "检定证号", ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(d3, cellT, right - d3, rowH2), fn, brush, report.GetString(23), ReportPrintFormat.Alignment.Left);
                cellT = cellT + rowH2;

                // With setting 1 every page holds 9 rows, so page n starts at n * 9; without it
                // this branch runs only for page 0, which starts at 0.
                iBegin = PageInReportOffSet * CountOfFirstPage;
                iCount = CountOfFirstPage;
            }
            else
            {
                // Later pages start after the 9 rows of page 1 and 19 rows for each page in
                // between: page offset 2 starts at index 9 + 19 = 28.
                iBegin = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                iCount = CountOfOtherPage;
            }


            g.DrawRectangle(pen, new Rectangle(cellL, cellT, right - cellL, rowH2));
            DrawText(g, new Rectangle(cellL, cellT, right - cellL, rowH2), fn, brush, "检\t\t测\t\t结\t\t果", ReportPrintFormat.Alignment.Center);
            cellT = cellT + rowH2;

            // Table columns are placed leftwards from the right margin: four strength columns 50
            // wide, then design class, area count and age columns 40 wide, then a date column 100
            // wide. The serial column is 35 wide from the left, and the structural part column
            // takes whatever width remains.
            int c5 = right - 50;
            int c4 = c5 - 50;
            int c3_1 = c4 - 50;
            int c3 = c3_1 - 50;
            int c2 = c3 - 40;
            int c1 = c2 - 40;
            int c0 = c1 - 40;
            int c0_1 = c0 - 100;
            int c0_2 = cellL + 35;
            Rectangle rt;
            // The first six headings span two rows; the strength heading spans the four statistic
            // columns in the upper row, and their subheadings sit in the lower row.
            rt = new Rectangle(cellL, cellT, c0_2 - cellL, 2 * rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "构件\n编号", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(c0_2, cellT, c0_1 - c0_2, 2 * rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "结构部位", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(c0_1, cellT, c0 - c0_1, 2 * rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "施工日期", ReportPrintFormat.Alignment.Center);

            rt = new Rectangle(c0, cellT, c1 - c0, 2 * rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "龄期\n 天", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(c1, cellT, c2 - c1, 2 * rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "测区\n 数", ReportPrintFormat.Alignment.Center);

            rt = new Rectangle(c2, cellT, c3 - c2, 2 * rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "设计\n等级", ReportPrintFormat.Alignment.Center);

            rt = new Rectangle(c3, cellT, right - c3, rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(c3, cellT + rowH2, c3_1 - c3, rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "平均值", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(c3_1, cellT + rowH2, c4 - c3_1, rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "标准差", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(c4, cellT + rowH2, c5 - c4, rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "最小值", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(c5, cellT + rowH2, right - c5, rowH2);
            g.DrawRectangle(pen, rt);
            DrawText(g, rt, fn, brush, "推定值", ReportPrintFormat.Alignment.Center);
            cellT = cellT + 2 * rowH2;

            // The body outline is drawn for all iCount slots before any row is filled, and bt
            // keeps its bottom edge, so the notes section starts at the same height even when the
            // data ends partway down the page.
            g.DrawRectangle(pen, new Rectangle(cellL, cellT, right - cellL, iCount * rowH2));
            int bt = cellT + iCount * rowH2;

            // i counts the slots used by the loops below and is read after them to tell whether a
            // loop stopped early.
            int i = 0;
            // Setting 0 lists batches before members; otherwise members come first. In both orders
            // iBegin runs through one combined index, so the serial number iBegin + 1 continues
            // across both kinds of row and across pages.
            if (this.GetSetting(0))
            {
                // The post-increment test lets at most iCount rows through; when the loop ends
                // without a break, i finishes at iCount + 1.
                while (i++ < iCount)
                {//分批报告时，先打印各批次，再打印构件
                    if (iBegin < report.BatchCount)
                    {
                        CBatch o1 = report.GetBatch(iBegin);

                        rt = new Rectangle(cellL, cellT, c0_2 - cellL, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, string.Format("{0}", iBegin + 1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_2, cellT, c0_1 - c0_2, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.Name, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_1, cellT, c0 - c0_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        // A batch without a pour date prints "--" in the date column.
                        string s0 = "--";
                        if (o1.PourTime.HasValue)
                        {
                            s0 = o1.PourTime.Value.ToString("yyyy年M月d日");
                        }
                        DrawText(g, rt, fn, brush, s0, ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c0, cellT, c1 - c0, rowH2);
                        g.DrawRectangle(pen, rt);
                        // A negative age is printed as "--" rather than as a number.
                        if (o1.Days < 0)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c1, cellT, c2 - c1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c2, cellT, c3 - c2, rowH2);
                        g.DrawRectangle(pen, rt);
                        // A design class of DesignClass.NULL is printed as "--".
                        if (o1.BatchDesignClass == DesignClass.NULL)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.BatchDesignClass.ToString(),
                                ReportPrintFormat.Alignment.Center);//显示设计等级

                        // GetResultString indexes map to the columns as 1 average, 3 standard
                        // deviation, 2 minimum and 0 estimated value, in the order of the column
                        // headings; every branch below uses the same mapping.
                        rt = new Rectangle(c3, cellT, c3_1 - c3, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c3_1, cellT, c4 - c3_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c4, cellT, c5 - c4, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c5, cellT, right - c5, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        cellT = cellT + rowH2;
                    }
                    else
                    {
                        // Past the batches, the combined index is shifted into the member list:
                        // with 3 batches, index 5 is member 2. Once the members also run out the
                        // loop stops early, leaving the rest of the slots empty.
                        int iStart = iBegin - report.BatchCount;
                        if (iStart >= report.PartCount)
                            break;
                        CPartData o1 = report.GetPart(iStart);

                        rt = new Rectangle(cellL, cellT, c0_2 - cellL, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, string.Format("{0}", iBegin + 1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_2, cellT, c0_1 - c0_2, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.PartName, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_1, cellT, c0 - c0_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        string s0 = "--";
                        if (o1.PourTime.HasValue)
                        {
                            s0 = o1.PourTime.Value.ToString("yyyy年M月d日");
                        }
                        DrawText(g, rt, fn, brush, s0, ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c0, cellT, c1 - c0, rowH2);
                        g.DrawRectangle(pen, rt);
                        if (o1.Days < 0)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c1, cellT, c2 - c1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c2, cellT, c3 - c2, rowH2);
                        g.DrawRectangle(pen, rt);
                        if (o1.DesignClass == DesignClass.NULL)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);//显示设计等级

                        rt = new Rectangle(c3, cellT, c3_1 - c3, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c3_1, cellT, c4 - c3_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c4, cellT, c5 - c4, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c5, cellT, right - c5, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        cellT = cellT + rowH2;
                    }
                    // The combined index advances only after a row is drawn, so the next page's
                    // computed iBegin lines up with where this page stopped.
                    iBegin++;
                }
            }
            else
            {
                while (i++ < iCount)
                {//分批报告时，先打印构件，再打印各批次
                    // Members come first in this order, so the combined index is used directly as
                    // a member index until it reaches PartCount.
                    if (iBegin < report.PartCount)
                    {
                        CPartData o1 = report.GetPart(iBegin);

                        rt = new Rectangle(cellL, cellT, c0_2 - cellL, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, string.Format("{0}", iBegin + 1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_2, cellT, c0_1 - c0_2, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.PartName, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_1, cellT, c0 - c0_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        string s0 = "--";
                        if (o1.PourTime.HasValue)
                        {
                            s0 = o1.PourTime.Value.ToString("yyyy年M月d日");
                        }
                        DrawText(g, rt, fn, brush, s0, ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c0, cellT, c1 - c0, rowH2);
                        g.DrawRectangle(pen, rt);
                        if (o1.Days < 0)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c1, cellT, c2 - c1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c2, cellT, c3 - c2, rowH2);
                        g.DrawRectangle(pen, rt);
                        if (o1.DesignClass == DesignClass.NULL)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);//显示设计等级

                        rt = new Rectangle(c3, cellT, c3_1 - c3, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c3_1, cellT, c4 - c3_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c4, cellT, c5 - c4, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c5, cellT, right - c5, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        cellT = cellT + rowH2;
                    }
                    else
                    {
                        // With 4 members, combined index 6 is batch 2; running past the batches as
                        // well stops the loop.
                        int iStart = iBegin - report.PartCount;
                        if (iStart >= report.BatchCount)
                            break;
                        CBatch o1 = report.GetBatch(iStart);

                        rt = new Rectangle(cellL, cellT, c0_2 - cellL, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, string.Format("{0}", iBegin + 1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_2, cellT, c0_1 - c0_2, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.Name, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c0_1, cellT, c0 - c0_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        string s0 = "--";
                        if (o1.PourTime.HasValue)
                        {
                            s0 = o1.PourTime.Value.ToString("yyyy年M月d日");
                        }
                        DrawText(g, rt, fn, brush, s0, ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c0, cellT, c1 - c0, rowH2);
                        g.DrawRectangle(pen, rt);
                        if (o1.Days < 0)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c1, cellT, c2 - c1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

                        rt = new Rectangle(c2, cellT, c3 - c2, rowH2);
                        g.DrawRectangle(pen, rt);
                        if (o1.BatchDesignClass == DesignClass.NULL)
                            DrawText(g, rt, fn, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, rt, fn, brush, o1.BatchDesignClass.ToString(),
                                ReportPrintFormat.Alignment.Center);//显示设计等级

                        rt = new Rectangle(c3, cellT, c3_1 - c3, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c3_1, cellT, c4 - c3_1, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c4, cellT, c5 - c4, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(c5, cellT, right - c5, rowH2);
                        g.DrawRectangle(pen, rt);
                        DrawText(g, rt, fn, brush, o1.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        cellT = cellT + rowH2;
                    }
                    iBegin++;
                }
            }
            // i stays at or below iCount only when a loop hit break, meaning the data ended before
            // the page's slots were filled; the marker then goes in the first empty row. With
            // iCount 9 and 4 rows left, the fifth pass breaks with i = 5, and 5 < 10 draws the
            // marker. If the data fills every slot exactly, no marker is drawn.
            if (i < iCount + 1)
                DrawText(g, new Rectangle(c0_2, cellT, c0_1 - c0_2, rowH2), fn, brush, "以下没有检测内容",
                    ReportPrintFormat.Alignment.Center);

            /** 绘制底部内容 */
            cellT = bt;// 跳转到底部开始位置

            // The notes area is six rows high: a vertical label 30 wide, the inspection
            // explanation up to column c1, then a second vertical label and the precautions text
            // reaching the right margin.
            g.DrawRectangle(pen, new Rectangle(cellL, cellT, 30, 6 * rowH2));
            DrawText(g, new Rectangle(cellL, cellT, 30, 6 * rowH2), fn, brush, "检\n测\n说\n明",
                ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cellL + 30, cellT, c1 - cellL - 30, 6 * rowH2));
            DrawText(g, new Rectangle(cellL + 30, cellT, c1 - cellL - 30, 6 * rowH2), fn, brush, report.GetString(3),
                ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(c1, cellT, c2 - c1, 6 * rowH2));
            DrawText(g, new Rectangle(c1, cellT, c2 - c1, 6 * rowH2), fn, brush, "注\n意\n事\n项",
                ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(c2, cellT, right - c2, 6 * rowH2));
            DrawText(g, new Rectangle(c2, cellT, right - c2, 6 * rowH2), fn, brush, report.GetString(4), ReportPrintFormat.Alignment.Center);
            cellT = cellT + 6 * rowH2;

            // Approval, review and testing labels sit at the left margin, 260 units in, and 150
            // units from the right margin.
            DrawText(g, new Rectangle(cellL, cellT, 100, rowH2), fn, brush, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(cellL + 260, cellT, 100, rowH2), fn, brush, " 审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 150, cellT, 150, rowH2), fn, brush, "检测：", ReportPrintFormat.Alignment.Left);

            // Each name or signature starts 40 units to the right of its label.
            int wP = cellL + 40;
            int wW = cellL + 260 + 40;
            int wT = right - 150 + 40;

            // Setting 3 prints the names as text and takes precedence over setting 4, which draws
            // signature images from the stored paths; with neither set the fields stay blank.
            // Index 3 goes with approval, 2 with review and 0 with testing, for both names and
            // image paths.
            if (this.GetSetting(3))
            {
                DrawText(g, new Rectangle(wP, cellT, 100, rowH2), fn, brush, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(wW, cellT, 100, rowH2), fn, brush, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(wT, cellT, 100, rowH2), fn, brush, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
            }
            else if (this.GetSetting(4))
            {
                PrintImage(g, wP, cellT, report.GetPersonPath(3));
                PrintImage(g, wW, cellT, report.GetPersonPath(2));
                PrintImage(g, wT, cellT, report.GetPersonPath(0));
            }
            cellT = cellT + rowH2;

            // The closing lines repeat the lab name with its address and phone number, placed the
            // same way on every page.
            DrawText(g, new Rectangle(cellL, cellT, right - cellL, rowH2), fn, brush, "检测单位：" + BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Left);

            cellT = cellT + rowH2;

            DrawText(g, new Rectangle(cellL, cellT, 400, rowH2), fn, brush, "地址：" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(cellL + 400, cellT, 100, rowH2), fn, brush, " 电话："+BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);


            // Advancing the counter after drawing is what makes the next call draw the next page
            // and its row range. Print never resets it, so it must be zero before the first page
            // of a new run.
            PageInReportOffSet++;

            f0.Dispose();
            fn.Dispose();
            fs.Dispose();
            gsf.Dispose();
            pen.Dispose();
            brush.Dispose();

        }
    }
}
