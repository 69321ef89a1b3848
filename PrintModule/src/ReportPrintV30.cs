/*
 * ReportPrintV30 lays out one page per call from a PrintPage handler. Print reads the shared
 * PageInReportOffSet cursor and derives the total page count with the same formula PrintTotalPages
 * uses. It sets HasMorePages, then draws from top to bottom while it advances a running Y
 * coordinate. The first page, or every page when setting 1 is on, carries a nine-row commission
 * block, so it holds 12 table rows instead of 21. Batches and parts form one flat sequence whose
 * order depends on setting 0, and each page takes its slice of it from the cursor. After drawing,
 * the cursor is incremented so the next call prints the following page.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait report layout; the paging parameters fixed in the constructor drive both
    /// PrintTotalPages and Print.
    /// </summary>
    [Serializable()]
    public class ReportPrintV30 : ReportPrintFormat
    {
        /// <summary>
        /// CountOfFirstPage (12) and CountOfOtherPage (21) differ by nine rows, which is exactly
        /// the height of the commission block that only the first page carries by default, so
        /// changing that block's height means changing these counts too. PageInReportOffSet starts
        /// at 0 here, and Print only ever increments it; nothing in this class sets it back.
        /// </summary>
        public ReportPrintV30()
            : base()
        {
            Name = "纵向30—示例检测";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            CountOfFirstPage = 12;
            CountOfOtherPage = 21;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }
        /// <summary>
        /// Counts pages for batches and parts together. With setting 1 on, every page holds
        /// CountOfFirstPage rows, so 25 items give (25 - 1) / 12 + 1 = 3 pages. Otherwise the first
        /// page takes 12 rows and each later page 21: 25 items give (25 - 13) / 21 + 1 = 1, plus
        /// one because 25 &gt; 12, so 2 pages; 34 items give 2 + 1 = 3. Print repeats this formula,
        /// and the two must stay identical.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int nCount = report.PartCount + report.BatchCount;
            int numOfPage = 0;
            if (GetSetting(1))
            {
                // Integer division truncates toward zero, so 0 items give (-1) / 12 + 1 = 1 page
                // rather than 0.
                numOfPage = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // This counts the pages after the first. For up to 12 items the numerator is
                // negative or zero and the result is still 1, e.g. 0 items give (-13) / 21 + 1 =
                // 1.
                numOfPage = (nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // The extra page is added only when the items overflow the first page. For 12 or
                // fewer items the single page from the line above is the first page itself.
                if (nCount - CountOfFirstPage > 0)
                    numOfPage++;
            }
            return numOfPage;
        }
        public override void Print(CProject prj,CReport report,PrintPageEventArgs e)
        {
            // All positions are in the page's MarginBounds coordinates. widthAll is the usable
            // width, hTitle the height of the title lines and hLine the height of every table and
            // footer row.
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int hTitle = 30;
            int hLine = 28;
            int widthAll = right - left;
            Graphics g = e.Graphics;
            // SimSun-style 宋体 is used for all text. The fonts, brush, pen and centring format are
            // created anew on every call.
            Font fontTitle = new Font("宋体", 16f, FontStyle.Bold);
            Font font_10 = new Font("宋体", 11f);
            Font fontCaption = new Font("宋体", 12f, FontStyle.Bold);
            Brush blackBrush = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(blackBrush);
            // The centring format is used only for the two title lines; all other text goes
            // through DrawText with its own Alignment argument.
            StringFormat stringFormatCenter = new StringFormat();
            stringFormatCenter.Alignment = StringAlignment.Center;
            stringFormatCenter.LineAlignment = StringAlignment.Center;
            stringFormatCenter.FormatFlags = StringFormatFlags.LineLimit;
            // X stays at the left margin, while Y is the running top of the next element and is
            // advanced after every row.
            int X = left;
            int Y = top;
            int i = 0; //当前检测项目索引
            int nItem = 0; //当前页构件数
            // Same page-count formula as PrintTotalPages, recomputed here because Print needs the
            // total for the page label and for HasMorePages.
            int nCount = report.PartCount+ report.BatchCount;
            int numOfPage = 0;
            if (GetSetting(1))
            {
                numOfPage = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                numOfPage = (nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0)
                    numOfPage++;
            }
            // PageInReportOffSet is the zero-based index of the page being drawn. With 3 pages,
            // indexes 0 and 1 request another page, and index 2 leaves HasMorePages at its default
            // false, which ends the job.
            if (PageInReportOffSet < numOfPage - 1)
                e.HasMorePages = true;

            Rectangle r = new Rectangle();
            //写标题
            g.DrawString(BaseUnitTable.Field_Name, fontCaption, blackBrush, new Rectangle(X, Y, widthAll, hTitle), stringFormatCenter);
            // The testing unit name from BaseUnitTable fills the first title line and ReportTitle
            // the second.
            Y += hTitle;
            g.DrawString(ReportTitle, fontTitle, blackBrush, new Rectangle(X, Y, widthAll, hTitle), stringFormatCenter);
            // The doubled step leaves one blank title-height gap under the report title before the
            // commission-number line.
            Y += 2 * hTitle;
            // The commission number from prj.GetBasicString(2) sits on the left and the page label
            // on the right of the same line. The label shows PageInReportOffSet + 1, so the
            // zero-based cursor prints as page 1 of numOfPage.
            DrawText(g, new Rectangle(X, Y, 200, hLine), font_10, blackBrush,
                                string.Format(" 委托编号:{0}", prj.GetBasicString(2)),
                                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 300, Y, 300, hLine), font_10, blackBrush,
                                string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, numOfPage),
                                ReportPrintFormat.Alignment.Right);
            Y += hLine;
            // The commission block is drawn on the first page and, when setting 1 is on, on every
            // page. The same choice decides below which start index and row count the results
            // table uses, matching the two branches of the page-count formula.
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                // Column edges of the block: label at X..X+100, value at X+100..X+300, second
                // label at X+300..X+400, and second value from X+400 to the right margin.
                int XL = X;
                int XM = XL + 100;
                int XR = XM + 200;
                int XEnd = XR + 100;
                // These three outlines, each nine rows tall, supply the vertical borders of both
                // label columns and the outer frame of the block.
                g.DrawRectangle(blackPen, new Rectangle(XL, Y, XM - XL, 9 * hLine));
                g.DrawRectangle(blackPen, new Rectangle(XR, Y, XEnd - XR, 9 * hLine));
                g.DrawRectangle(blackPen, new Rectangle(XL, Y, widthAll, 9 * hLine));
                for (i = 0; i < 4; i++)//画表格。
                {
                    // Framing only rows 1, 3, 5 and 7 draws both the top and bottom edge of each,
                    // which gives every horizontal divider between the nine rows without framing
                    // the even rows. The loop reuses i, which is set to the table start index only
                    // afterwards.
                    g.DrawRectangle(blackPen, new Rectangle(XL, Y + (2 * i + 1) * hLine, widthAll, hLine));
                }
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                           "报告编号",
                           ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    report.ReportName,
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "报告日期",
                    ReportPrintFormat.Alignment.Center);
                // A null ReportDate prints as "--". Otherwise the date is cast and written in
                // year-month-day form with Chinese unit characters and no leading zeros.
                string strDate = "--";
                if (report.ReportDate != null)
                {
                    strDate = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(XEnd, Y, right-XEnd, hLine), font_10, blackBrush,
                    strDate,
                    ReportPrintFormat.Alignment.Left);

                // Each following row repeats the same pattern: a centred label, a left-aligned
                // value, a centred label and a left-aligned value, with Y advanced by one hLine
                // per row.
                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "委托单位",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    prj.GetBasicString(1),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "检测日期",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    report.GetString(13),
                    ReportPrintFormat.Alignment.Left);

                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "工程名称",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    prj.PrjName,
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "施工单位",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    prj.GetBasicString(7),
                    ReportPrintFormat.Alignment.Left);

                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "监理单位",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    prj.GetBasicString(9),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "监督单位",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    prj.GetBasicString(8),
                    ReportPrintFormat.Alignment.Left);

                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "设计单位",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    prj.GetBasicString(3),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "检测环境",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    report.GetString(6),
                    ReportPrintFormat.Alignment.Left);

                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "检测原因",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    report.GetString(7),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "检测依据",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    prj.GetSpecName(3),
                    ReportPrintFormat.Alignment.Left);

                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "砼生产单位",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    report.GetString(12),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "运输方式",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    report.GetString(27),
                    ReportPrintFormat.Alignment.Left);

                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "检测仪器",
                    ReportPrintFormat.Alignment.Center);
                // The instrument cell embeds report.GetString(15) between fixed literal text
                // instead of printing it alone.
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    "恒测" + report.GetString(15) + "数字回弹仪",
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "仪器生产商",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    report.GetString(16),
                    ReportPrintFormat.Alignment.Left);

                Y += hLine;
                DrawText(g, new Rectangle(XL, Y, XM - XL, hLine), font_10, blackBrush,
                    "传感器编号",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XM, Y, XR - XM, hLine), font_10, blackBrush,
                    report.GetString(14),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(XR, Y, XEnd - XR, hLine), font_10, blackBrush,
                    "检定证号",
                    ReportPrintFormat.Alignment.Center);
                DrawText(g, new Rectangle(XEnd, Y, right - XEnd, hLine), font_10, blackBrush,
                    report.GetString(23),
                    ReportPrintFormat.Alignment.Left);
                // Y now sits under the ninth row of the block, which is where the results table
                // starts on this page.
                Y += hLine;

                // With setting 1 on, every page holds 12 rows, so page p starts at flat index p *
                // 12. On page 0 without setting 1 this is simply 0.
                i = PageInReportOffSet * CountOfFirstPage;
                nItem = CountOfFirstPage;
            }
            else
            {
                // Later pages follow a 12-row first page, so page index 2 starts at 12 + 1 * 21 =
                // 33. This matches the page count for that layout.
                i = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                nItem = CountOfOtherPage;
            }

            // The vertical caption cell spans the two header rows plus nItem data rows. Its text
            // has one character per line so it fits the 30-unit width.
            g.DrawRectangle(blackPen, new Rectangle(X, Y, 30, (nItem + 2) * hLine));
            DrawText(g, new Rectangle(X, Y, 30, (nItem + 2) * hLine), font_10, blackBrush,
                "检\n测\n结\n果",
                ReportPrintFormat.Alignment.Center);
            // Columns are laid out from the right margin inwards. Age, category, area count and
            // design class are 40 units wide each, and the four strength columns 50 each, so the
            // strength group X01..X3 is 200 wide. The structure-location column takes whatever
            // remains between X+30 and right - 360.
            int XRight = right - 40;
            int X5 = XRight - 40;
            int X4 = X5 - 40;
            int X3 = X4 - 40;
            int X2 = X3 - 50;
            int X1 = X2 - 50;
            int X0 = X1 - 50;
            int X01 = X0 - 50;
            int X00 = X + 30;

            //检测结果表格的表头
            r = new Rectangle(X00, Y, X01 - X00, 2 * hLine);
            // Columns without sub-headings are drawn two rows tall. The strength heading spans one
            // row above its four one-row sub-headings.
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "结构部位",
                ReportPrintFormat.Alignment.Center);

            r = new Rectangle(X01, Y, X3 - X01, hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "混凝土抗压强度(MPa)",
                 ReportPrintFormat.Alignment.Center);
            r = new Rectangle(X01, Y + hLine, X0 - X01, hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
               "平均值",
                ReportPrintFormat.Alignment.Center);
            r = new Rectangle(X0, Y + hLine, X1 - X0, hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "标准差",
                 ReportPrintFormat.Alignment.Center);
            r = new Rectangle(X1, Y + hLine, X2 - X1, hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "最小值",
                 ReportPrintFormat.Alignment.Center);
            r = new Rectangle(X2, Y + hLine, X3 - X2, hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "推定值",
                 ReportPrintFormat.Alignment.Center);

            // Two-line headings use an embedded line break so they fit the 40-unit column width.
            r = new Rectangle(X3, Y, X4 - X3, 2 * hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
               "设计\n等级",
                 ReportPrintFormat.Alignment.Center);

            r = new Rectangle(X4, Y, X5 - X4, 2 * hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "测区\n 数",
                 ReportPrintFormat.Alignment.Center);

            r = new Rectangle(X5, Y, XRight - X5, 2 * hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "类别",
                 ReportPrintFormat.Alignment.Center);

            r = new Rectangle(XRight, Y, right - XRight, 2 * hLine);
            g.DrawRectangle(blackPen, r);
            DrawText(g, r, font_10, blackBrush,
                "龄期\n 天",
                 ReportPrintFormat.Alignment.Center);

            // Y now points at the first data row.
            Y += 2 * hLine;


            // One outline encloses all nItem rows whether or not they are filled, so a short last
            // page still shows a full-height table. Individual cells are framed only for rows that
            // receive data.
            g.DrawRectangle(blackPen, new Rectangle(X00, Y, right - X00, nItem * hLine));
            // YDown records the table bottom, so the sections below start at the same place
            // however many rows get drawn.
            int YDown = Y + nItem * hLine;
            int item = 0;

            // Batches and parts share the flat index i. Setting 0 puts batches first (i below
            // BatchCount) and parts after them; otherwise parts come first. For example, with 3
            // batches and setting 0 on, i = 3 is part 0.
            if (GetSetting(0))
            {
                // The post-increment test leaves item at nItem + 1 when every row was used, and at
                // most nItem when the loop breaks early. The note check after the loops relies on
                // this.
                while (item++ < nItem)
                {
                    if (i < report.BatchCount)
                    {
                        // The four strength cells request result indexes 1, 3, 2 and 0 so the
                        // values follow the header order of mean, deviation, minimum and estimate.
                        CBatch batch = report.GetBatch(i);
                        //检测结果表格的内容
                        r = new Rectangle(X00, Y, X01 - X00, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                           batch.Name,
                         ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X01, Y, X0 - X01, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(1),//平均值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X0, Y, X1 - X0, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(3),//标准差
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X1, Y, X2 - X1, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(2),//最小值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X2, Y, X3 - X2, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(0),//推定值
                             ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X3, Y, X4 - X3, hLine);
                        g.DrawRectangle(blackPen, r);
                        // DesignClass.C0 prints as "--" instead of its enum name.
                        if (batch.BatchDesignClass == DesignClass.C0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",
                        ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                batch.BatchDesignClass.ToString(),
                        ReportPrintFormat.Alignment.Center);//设计等级

                        r = new Rectangle(X4, Y, X5 - X4, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.AreaCount.ToString(),//测区数量
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X5, Y, XRight - X5, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            "批量",//类别
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(XRight, Y, right - XRight, hLine);
                        g.DrawRectangle(blackPen, r);
                        // A negative age prints as "--" instead of a number.
                        if (batch.Days < 0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                batch.Days.ToString(),//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        Y += hLine;
                    }
                    else
                    {
                        // Past the batches, the index is shifted into the part list. Once it also
                        // passes PartCount the data is exhausted, and the loop stops with the
                        // remaining rows left empty.
                        int indexPart = i - report.BatchCount;
                        if (indexPart >= report.PartCount)
                            break;
                        // Part rows mirror the batch rows but take the name from PartName and the
                        // class from DesignClass, with the category text fixed to 构件.
                        CPartData part = report.GetPart(indexPart);
                        //检测结果表格的内容
                        r = new Rectangle(X00, Y, X01 - X00, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                           part.PartName,
                         ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X01, Y, X0 - X01, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(1),//平均值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X0, Y, X1 - X0, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(3),//标准差
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X1, Y, X2 - X1, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(2),//最小值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X2, Y, X3 - X2, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(0),//推定值
                             ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X3, Y, X4 - X3, hLine);
                        g.DrawRectangle(blackPen, r);
                        if (part.DesignClass == DesignClass.C0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",
                        ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                part.DesignClass.ToString(),
                        ReportPrintFormat.Alignment.Center);//设计等级

                        r = new Rectangle(X4, Y, X5 - X4, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.AreaCount.ToString(),//测区数量
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X5, Y, XRight - X5, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            "构件",//类别
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(XRight, Y, right - XRight, hLine);
                        g.DrawRectangle(blackPen, r);
                        if (part.Days < 0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                part.Days.ToString(),//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        Y += hLine;
                    }
                    // i advances once per drawn row, continuing the flat sequence from this page's
                    // start index.
                    i++;
                }
            }
            else
            {

                // Same row drawing with the order reversed: parts occupy i below PartCount and
                // batches follow them.
                while (item++ < nItem)
                {
                    if (i < report.PartCount)
                    {
                        //检测结果表格的内容
                        CPartData part = report.GetPart(i);
                        r = new Rectangle(X00, Y, X01 - X00, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                           part.PartName,
                         ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X01, Y, X0 - X01, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(1),//平均值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X0, Y, X1 - X0, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(3),//标准差
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X1, Y, X2 - X1, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(2),//最小值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X2, Y, X3 - X2, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.GetResultString(0),//推定值
                             ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X3, Y, X4 - X3, hLine);
                        g.DrawRectangle(blackPen, r);
                        if (part.DesignClass == DesignClass.C0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",
                        ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                part.DesignClass.ToString(),
                        ReportPrintFormat.Alignment.Center);//设计等级

                        r = new Rectangle(X4, Y, X5 - X4, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            part.AreaCount.ToString(),//测区数量
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X5, Y, XRight - X5, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            "构件",//类别
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(XRight, Y, right - XRight, hLine);
                        g.DrawRectangle(blackPen, r);
                        if (part.Days < 0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                part.Days.ToString(),//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        Y += hLine;
                    }
                    else
                    {
                        // After the parts, the index moves into the batch list. Running past
                        // BatchCount ends this page's data.
                        int indexBatch = i - report.PartCount;
                        if (indexBatch >= report.BatchCount)
                            break;
                        CBatch batch = report.GetBatch(indexBatch);
                        //检测结果表格的内容
                        r = new Rectangle(X00, Y, X01 - X00, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                           batch.Name,
                         ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X01, Y, X0 - X01, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(1),//平均值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X0, Y, X1 - X0, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(3),//标准差
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X1, Y, X2 - X1, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(2),//最小值
                            ReportPrintFormat.Alignment.Center);
                        r = new Rectangle(X2, Y, X3 - X2, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.GetResultString(0),//推定值
                             ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X3, Y, X4 - X3, hLine);
                        g.DrawRectangle(blackPen, r);
                        if (batch.BatchDesignClass == DesignClass.C0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",
                        ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                batch.BatchDesignClass.ToString(),
                        ReportPrintFormat.Alignment.Center);//设计等级

                        r = new Rectangle(X4, Y, X5 - X4, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            batch.AreaCount.ToString(),//测区数量
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(X5, Y, XRight - X5, hLine);
                        g.DrawRectangle(blackPen, r);
                        DrawText(g, r, font_10, blackBrush,
                            "批量",//类别
                        ReportPrintFormat.Alignment.Center);

                        r = new Rectangle(XRight, Y, right - XRight, hLine);
                        g.DrawRectangle(blackPen, r);
                        if (batch.Days < 0)
                            DrawText(g, r, font_10, blackBrush,
                                "--",//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, r, font_10, blackBrush,
                                batch.Days.ToString(),//龄期天数
                                ReportPrintFormat.Alignment.Center);
                        Y += hLine;
                    }
                    i++;
                }
            }
            // With nItem = 12 and data ending after two rows, the third test sets item to 3 and
            // breaks. Because 3 < 13, the note goes into the location column of the first empty
            // row at the current Y. With all 12 rows filled, item ends at 13 and no note appears.
            if (item < (nItem + 1))//没有显示完毕；
            {
                // No frame is drawn for the note, because the outline drawn around all nItem rows
                // already encloses it.
                r = new Rectangle(X00, Y, X01 - X00, hLine);
                DrawText(g, r, font_10, blackBrush,
                            "以下没有检测内容",
                            ReportPrintFormat.Alignment.Center);
            }

            // Restoring Y to YDown places the remarks under the full table, not under the last
            // filled row.
            Y=YDown;

            // The remarks section is three rows high. report.GetString(3) is centred across the
            // width beside a stacked caption.
            g.DrawRectangle(blackPen, new Rectangle(X, Y, 30, 3*hLine));
            DrawText(g, new Rectangle(X, Y, 30, 3 * hLine), font_10, blackBrush,
                "检\n测\n说\n明",
                ReportPrintFormat.Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(X00, Y, right-X00, 3*hLine));
            DrawText(g, new Rectangle(X00, Y, right - X00, 3 * hLine), font_10, blackBrush,
                report.GetString(3),
                ReportPrintFormat.Alignment.Center);
            Y += 3*hLine;

            // First footer line: the seal label on the left and the review and approval labels
            // further right. Their names or signature images are drawn later, one line up from the
            // tester line.
            DrawText(g, new Rectangle(X, Y, 100, hLine), font_10, blackBrush,
                "检测单位（公章）",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(X+200, Y, 150, hLine), font_10, blackBrush,
                "审核：",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right - 150, Y, 150, hLine), font_10, blackBrush,
                "批准：",
                ReportPrintFormat.Alignment.Left);
            Y += hLine;

            // Second footer line: the two chief testers with certificate numbers from
            // GetTestPersonID(0) and GetTestPersonID(1).
            DrawText(g, new Rectangle(X, Y, 100, hLine), font_10, blackBrush,
                "主检1：",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(X+150, Y, 100, hLine), font_10, blackBrush,
                " 上岗证号：" + report.GetTestPersonID(0),
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(X+320, Y, 100, hLine), font_10, blackBrush,
                "主检2：",
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right-180, Y, 200, hLine), font_10, blackBrush,
                " 上岗证号：" + report.GetTestPersonID(1),
                ReportPrintFormat.Alignment.Left);//"检测：", "校核：",打印上移动一行。

            // Offsets for names or signatures: X2S (X+270) and X4S (right-110) sit just right of
            // the review and approval labels, and X0S (X+50) and X3S (X+370) just right of the two
            // tester labels.
            int X2S = X + 230+40;
            int X4S = right - 150+40;
            int X0S = X + 50;
            int X3S = X + 320+50;
            // Setting 3 is tested first, so names take precedence when both settings are on. With
            // neither on, the signature places stay blank.
            if (GetSetting(3))//打印检测人员和校核人员名字
            {
                // Persons 2 and 3 are drawn at Y - hLine to land on the review and approval line,
                // and persons 0 and 1 on the current tester line.
                DrawText(g, new Rectangle(X2S, Y - hLine, 100, hLine), font_10, blackBrush,
                    report.GetTestPerson(2),
                ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(X4S, Y - hLine, 100, hLine), font_10, blackBrush,
                    report.GetTestPerson(3),
                ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(X0S, Y, 100, hLine), font_10, blackBrush,
                    report.GetTestPerson(0),
                ReportPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(X3S, Y, 100, hLine), font_10, blackBrush,
                    report.GetTestPerson(1),
                ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))//打印检测人员和校核人员电子图片
            {
                // Same four positions as the names, with images taken from the paths returned by
                // GetPersonPath.
                PrintImage(g, X2S, Y - hLine, report.GetPersonPath(2));
                PrintImage(g, X4S, Y - hLine, report.GetPersonPath(3));
                PrintImage(g, X0S, Y, report.GetPersonPath(0));
                PrintImage(g, X3S, Y, report.GetPersonPath(1));
            }
            // Y moves past the tester line to the contact line.
            Y += hLine;

            // Address, phone and postcode come from BaseUnitTable, the same source as the unit
            // name at the top of the page.
            DrawText(g, new Rectangle(X, Y, 100, hLine), font_10, blackBrush,
               "地址：" + BaseUnitTable.Field_Add,
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(X + 340, Y, 100, hLine), font_10, blackBrush,
                " 电话：" + BaseUnitTable.Field_Phone,
                ReportPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right-120, Y, 120, hLine), font_10, blackBrush,
                "邮编：" + BaseUnitTable.Field_Zip,
                ReportPrintFormat.Alignment.Left);
            // Advancing the shared cursor after drawing makes the next PrintPage call draw the
            // following page. HasMorePages was already decided from the value before this
            // increment.
            PageInReportOffSet++;

            // The fonts, brush, pen and string format created at the start of this call are
            // released here, so no drawing may follow these lines.
            fontTitle.Dispose();
            font_10.Dispose();
            fontCaption.Dispose();
            blackPen.Dispose();
            blackBrush.Dispose();
            stringFormatCenter.Dispose();
        }
    }
}
