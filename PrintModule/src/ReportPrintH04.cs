/*
 * Draws one landscape page of a concrete compressive-strength inspection report each time Print is
 * called, using the Graphics of a PrintPageEventArgs. The report's batches and parts are treated
 * as one combined list, either batches first or parts first depending on GetSetting(0), and each
 * page shows a fixed slice of that list as table rows. PrintTotalPages and Print work out the page
 * count with the same formula, and Print tells the printing loop whether more pages follow through
 * HasMorePages. PageInReportOffSet carries state between calls: it picks which slice is drawn and
 * moves forward by one at the end of every Print, so successive calls print successive pages.
 */
using System.Drawing;
using System.Drawing.Printing;
using DataModule;
using System;

#pragma warning disable 612
namespace PrintModule
{
    // Landscape layout built on ReportPrintFormat: the constructor sets the page capacities and
    // title, and Print draws a single page from the inherited page offset and settings.
    [Serializable]
    #region 横向04
    /// <summary>
    /// 横向版本4
    /// 4.面积列变为测区数
    /// 5.添加设计等级列、龄期列、碳化列
    /// </summary>
    class ReportPrintH04:ReportPrintFormat
    {
        public ReportPrintH04()
        {
            // Name and Note are descriptive strings for this layout; the page figures below drive
            // the paging arithmetic in PrintTotalPages and Print.
            this.Name = "横向04—示例单位";
            this.Note = "打印方向：横向打印\r\n报告封面:无\r\n";
            this.IsTransversePrint = true;
            // Eight rows fit on the first page and eight on each later page. Print finds the first
            // row of page n as CountOfFirstPage + (n - 1) * CountOfOtherPage, so with both at 8,
            // pages start at items 0, 8, 16 and so on.
            this.CountOfFirstPage = 8;
            this.CountOfOtherPage = 8;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            this.TotalPageCount = 1;
            this.ReportTitle = "混凝土抗压强度检测报告";
        }
        /// <summary>
        /// Returns how many pages the report needs, counting batches and parts together. Print
        /// repeats this formula inline, so a change here must be made there too, or the "page x of
        /// y" label and HasMorePages will disagree with this count.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            // Batches and parts share one row sequence, so only their sum matters for paging.
            int ItemCount = report.PartCount + report.BatchCount;
            int retPageCount = 0;
            if (GetSetting(1))
            {
                // Ceiling division on one page size: 20 items gives (20 - 1) / 8 + 1 = 3 pages,
                // and 8 items gives exactly 1.
                retPageCount = (ItemCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Here the first page is counted apart from the rest. For 20 items: (20 - 8 - 1) /
                // 8 + 1 = 2, and because 20 - 8 > 0 another page is added, giving 3. For 8 items or
                // fewer the negative difference is taken as 0, giving 1, and no page is added.
                retPageCount = Math.Max(0, ItemCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // Adds the first page back in only when items remain after it.
                if (ItemCount - CountOfFirstPage > 0) retPageCount++;
            }
            return retPageCount;
        }
        /// <summary>
        /// 打印报告的一页
        /// </summary>
        /// <param name="prj">呈现工程</param>
        /// <param name="report">呈现报告</param>
        /// <param name="e">PrintPageEventArgs参数</param>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //边线，左上角点位置
            int leftMargin = e.MarginBounds.Left;
            // All positions are measured from the printer margins, so the layout scales with the
            // page size the print settings report.
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;

            // Title lines use the taller 30-unit row; every table and text row below uses the
            // 25-unit row.
            int rowHeight = 30;
            int rowSmallHeight = 25;
            // Full printable width; the results table splits it into fixed-width columns on the
            // right plus a name column that takes what is left.
            int width = rightMargin - leftMargin;

            Graphics g = e.Graphics;
            Font fReportTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fNormalText = new Font("宋体", 10);
            Font fng = new Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);

            // Centred both ways, with LineLimit so only whole lines that fit the box are drawn;
            // this format is used for the unit name and the title.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            //绘制开始位置
            int left = leftMargin; int top = topMargin;
            int drawhead = 0; int drawcont = 0;
            // Total number of table rows across the whole report, used for the page count below.
            int itemCount = report.PartCount + report.BatchCount;

            int totalPage = 0;
            // Same page-count formula as PrintTotalPages, worked out again here.
            if (GetSetting(1))
            {
                totalPage = (itemCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                totalPage = Math.Max(0, itemCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (itemCount - CountOfFirstPage > 0) totalPage++;
            }
            // PageInReportOffSet is zero-based, so more pages follow while it is below the last
            // index. For 3 pages, offsets 0 and 1 set HasMorePages and offset 2 does not.
            if (PageInReportOffSet < totalPage - 1)
                e.HasMorePages = true;

            // Right-aligned page label in a 300-wide box at the top right; at offset 1 of 3 pages
            // it reads 第2页共3页.
            DrawText(g, new Rectangle(rightMargin - 300, top, 300, rowSmallHeight), fNormalText, b, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, totalPage), Alignment.Right);

            // The label row and the unit-name row each move the cursor down before the next line
            // is drawn.
            top = top + rowSmallHeight;
            //第一行单位
            g.DrawString(BaseUnitTable.Field_Name, fng, b, (RectangleF)new Rectangle(left, top, width, rowHeight), format);
            top = top + rowHeight;
            //报告标题
            g.DrawString(ReportTitle, fReportTitle, b, (RectangleF)new Rectangle(left, top, width, rowHeight), format); top += rowHeight * 2;
            //委托单位
            DrawText(g, new Rectangle(left, top, 200, rowSmallHeight), fNormalText, b, string.Format(" 委托单位:{0}", prj.GetBasicString(1)), Alignment.Left);
            //报告编号
            DrawText(g, new Rectangle(rightMargin - 200, top, 200, rowSmallHeight), fNormalText, b, string.Format(" 报告编号:{0}", report.ReportName), Alignment.Left);
            // Client and report number share a line: one box starts at the left margin and the
            // other is 200 wide, ending at the right margin.
            top += rowSmallHeight;//第二行
            //工程名称
            DrawText(g, new Rectangle(left, top, 200, rowSmallHeight), fNormalText, b, string.Format(" 工程名称:{0}", prj.PrjName), Alignment.Left);
            //报告报告日期
            string reportDate = "--";
            // ReportDate is nullable; a placeholder dash pair is printed when it has no value.
            if (report.ReportDate != null)
            {
                reportDate = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(rightMargin - 200, top, 200, rowSmallHeight), fNormalText, b, " 报告日期：" + reportDate, Alignment.Left);
            // From here the cursor sits on the first line of the bordered header grid.
            top += rowSmallHeight;//第三行

            //1一行
            int col1 = left + 80;
            // Header grid columns: 80-wide label cells alternate with value cells of 200 and 250,
            // and the last value cell stretches to the right margin.
            int col2 = col1 + 200;
            int col3 = col2 + 80;
            int col4 = col3 + 250;
            int col5 = col4 + 80;
            // Both header rows are outlined first and the text is then placed into the same
            // rectangles, so the text boxes match the borders exactly.
            for (int i = 0; i < 2; i++)
            {
                g.DrawRectangle(p, new Rectangle(left, top + i * rowSmallHeight, col1 - left, rowSmallHeight));
                g.DrawRectangle(p, new Rectangle(col1, top + i * rowSmallHeight, col2 - col1, rowSmallHeight));
                g.DrawRectangle(p, new Rectangle(col2, top + i * rowSmallHeight, col3 - col2, rowSmallHeight));
                g.DrawRectangle(p, new Rectangle(col3, top + i * rowSmallHeight, col4 - col3, rowSmallHeight));
                g.DrawRectangle(p, new Rectangle(col4, top + i * rowSmallHeight, col5 - col4, rowSmallHeight));
                g.DrawRectangle(p, new Rectangle(col5, top + i * rowSmallHeight, rightMargin - col5, rowSmallHeight));
            }
            DrawText(g, new Rectangle(left, top, col1 - left, rowSmallHeight), fNormalText, b, "委托编号", Alignment.Center);
            // Value cells beside a label are left-aligned, and labels are centred.
            DrawText(g, new Rectangle(col1, top, col2 - col1, rowSmallHeight), fNormalText, b, prj.GetBasicString(2), Alignment.Left);
            DrawText(g, new Rectangle(col2, top, col3 - col2, rowSmallHeight), fNormalText, b, "砼生产单位", Alignment.Center);
            DrawText(g, new Rectangle(col3, top, col4 - col3, rowSmallHeight), fNormalText, b, report.GetString(12), Alignment.Left);
            DrawText(g, new Rectangle(col4, top, col5 - col4, rowSmallHeight), fNormalText, b, "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(col5, top, rightMargin - col5, rowSmallHeight), fNormalText, b, prj.GetBasicString(7), Alignment.Left);
            top += rowSmallHeight;
            // Second header row; top has already moved down one row, so these rectangles line up
            // with the second row of outlined cells.
            DrawText(g, new Rectangle(left, top, col1 - left, rowSmallHeight), fNormalText, b, "检测日期", Alignment.Center);
            DrawText(g, new Rectangle(col1, top, col2 - col1, rowSmallHeight), fNormalText, b, report.GetString(13), Alignment.Left);
            DrawText(g, new Rectangle(col2, top, col3 - col2, rowSmallHeight), fNormalText, b, "检测原因", Alignment.Center);
            DrawText(g, new Rectangle(col3, top, col4 - col3, rowSmallHeight), fNormalText, b, report.GetString(7), Alignment.Left);
            DrawText(g, new Rectangle(col4, top, col5 - col4, rowSmallHeight), fNormalText, b, "检测见证", Alignment.Center);
            DrawText(g, new Rectangle(col5, top, rightMargin - col5, rowSmallHeight), fNormalText, b, prj.GetBasicString(6), Alignment.Left);
            top += rowSmallHeight;

            // Index of the first combined-list item for this page. At offset 0 it is 8 + (-1) * 8
            // = 0, and at offset 2 it is 8 + 8 = 16.
            drawhead = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
            // Every page draws CountOfOtherPage row slots, including the first page.
            drawcont = CountOfOtherPage;
            // Left band 30 wide spanning the two column-heading rows and all row slots, with the
            // four characters stacked vertically by the newlines.
            g.DrawRectangle(p, new Rectangle(left, top, 30, (drawcont + 2) * rowSmallHeight));
            //竖向四个字居中显示
            DrawText(g, new Rectangle(left, top, 30, (drawcont + 2) * rowSmallHeight), fNormalText, b, string.Format("检\n测\n结\n果"), Alignment.Center);

            // Result columns are laid out from the right margin leftwards with fixed widths: 80
            // for compliance, four 50s for the strength statistics, two 70s, one 50 and three 40s,
            // which is 590 in all. The structure-part column from col00 to col_ gets what is left,
            // i.e. width - 30 - 590.
            int col9 = rightMargin - 80;
            int col8 = col9 - 50;
            int col7 = col8 - 50;
            int col6 = col7 - 50;
            int col5_ = col6 - 50;
            int col4_ = col5_ - 70;
            int col3_ = col4_ - 70;
            int col2_ = col3_ - 50;
            int col1_ = col2_ - 40;
            int col0 = col1_ - 40;
            int col_ = col0 - 40;
            int col00 = left + 30;

            // The first seven headings and the last are two rows tall. The strength heading covers
            // only the top row from col5_ to col9, and its four sub-columns sit beneath it in the
            // second row.
            Rectangle rec = new Rectangle(col00, top, col_ - col00, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec);
            Rectangle rec1 = new Rectangle(col_, top, col0 - col_, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec1);
            Rectangle rec2 = new Rectangle(col0, top, col1_ - col0, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec2);
            Rectangle rec3 = new Rectangle(col1_, top, col2_ - col1_, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec3);
            Rectangle rec4 = new Rectangle(col2_, top, col3_ - col2_, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec4);
            Rectangle rec5 = new Rectangle(col3_, top, col4_ - col3_, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec5);
            Rectangle rec6 = new Rectangle(col4_, top, col5_ - col4_, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec6);
            Rectangle rec7 = new Rectangle(col5_, top, col9 - col5_, rowSmallHeight);
            g.DrawRectangle(p, rec7);
            Rectangle rec8 = new Rectangle(col5_, top + rowSmallHeight, col6 - col5_, rowSmallHeight);
            g.DrawRectangle(p, rec8);
            Rectangle rec9 = new Rectangle(col6, top + rowSmallHeight, col7 - col6, rowSmallHeight);
            g.DrawRectangle(p, rec9);
            Rectangle rec10 = new Rectangle(col7, top + rowSmallHeight, col8 - col7, rowSmallHeight);
            g.DrawRectangle(p, rec10);
            Rectangle rec11 = new Rectangle(col8, top + rowSmallHeight, col9 - col8, rowSmallHeight);
            g.DrawRectangle(p, rec11);
            Rectangle rec12 = new Rectangle(col9, top, rightMargin - col9, 2 * rowSmallHeight);
            g.DrawRectangle(p, rec12);

            DrawText(g, rec, fNormalText, b, "结构部位", Alignment.Center);
            DrawText(g, rec1, fNormalText, b, "检测\n类别", Alignment.Center);
            // The embedded newlines split each heading over the two-row cell; the centred format
            // keeps both lines in the middle.
            DrawText(g, rec2, fNormalText, b, "测区\n 数", Alignment.Center);
            DrawText(g, rec3, fNormalText, b, "设计\n等级", Alignment.Center);
            DrawText(g, rec4, fNormalText, b, "龄期\n(天)", Alignment.Center);
            DrawText(g, rec5, fNormalText, b, "最大碳化\n深度(mm)", Alignment.Center);
            DrawText(g, rec6, fNormalText, b, "输 送\n方 式", Alignment.Center);
            DrawText(g, rec7, fNormalText, b, "混凝土抗压强度(MPa)", Alignment.Center);
            DrawText(g, rec8, fNormalText, b, "平均值", Alignment.Center);
            DrawText(g, rec9, fNormalText, b, "标准差", Alignment.Center);
            DrawText(g, rec10, fNormalText, b, "最小值", Alignment.Center);
            DrawText(g, rec11, fNormalText, b, "推定值", Alignment.Center);
            DrawText(g, rec12, fNormalText, b, "达   到\n设计等级", Alignment.Center);
            // Moves past the two heading rows to the first data row.
            top += 2 * rowSmallHeight;//三行
            // One outline around all row slots is drawn at full height whatever the number of rows
            // filled, so the table keeps the same size on a part-filled last page.
            g.DrawRectangle(p, new Rectangle(col00, top, rightMargin - col00, drawcont * rowSmallHeight));
            // Saved so the footer always starts below the full slot area, not below the last row
            // actually drawn.
            int resultBottomLine = top + drawcont * rowSmallHeight;
            int draweditem = 0;


            // When GetSetting(0) is true the combined list is ordered batches then parts;
            // otherwise parts then batches. The two branches differ only in that order and in how
            // a batch's delivery cell is filled.
            if (GetSetting(0))
            {
                // The post-increment counts every check. With all 8 slots filled, the check that
                // stops the loop raises draweditem to 9; an early break leaves it at the number of
                // rows drawn plus one.
                while (draweditem++ < drawcont)
                {
                    // Indices below BatchCount are batches; later indices are mapped into the part
                    // list.
                    if (drawhead < report.BatchCount)
                    {
                        CBatch batch = report.GetBatch(drawhead);
                        rec = new Rectangle(col00, top, col_ - col00, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.Name, Alignment.Center);
                        rec = new Rectangle(col_, top, col0 - col_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, "批量", Alignment.Center);
                        //测区数
                        rec = new Rectangle(col0, top, col1_ - col0, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.AreaCount.ToString(), Alignment.Center);

                        //设计等级
                        rec = new Rectangle(col1_, top, col2_ - col1_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        // DesignClass.无 means no design grade and is shown as a dash pair; any
                        // other value prints its enum name.
                        if (batch.BatchDesignClass == DesignClass.无)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.BatchDesignClass.ToString(), Alignment.Center);
                        //龄期
                        rec = new Rectangle(col2_, top, col3_ - col2_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        // Negative values mean the value is absent, for age, carbonation and
                        // compliance alike, and print as a dash pair.
                        if (batch.Days < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.Days.ToString(), Alignment.Center);
                        //碳化
                        rec = new Rectangle(col3_, top, col4_ - col3_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        //输送方式
                        rec = new Rectangle(col4_, top, col5_ - col4_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        // On this ordering a batch row takes its delivery text from the report as
                        // a whole; in the parts-first branch a batch row prints a dash pair
                        // instead.
                        DrawText(g, rec, fNormalText, b, report.GetString(27), Alignment.Center);
                        //平均值
                        rec = new Rectangle(col5_, top, col6 - col5_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        // The GetResultString index order differs from the column order: 1 fills
                        // the average, 3 the standard deviation, 2 the minimum and 0 the estimated
                        // value.
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(1), Alignment.Center);
                        //标准差
                        rec = new Rectangle(col6, top, col7 - col6, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(3), Alignment.Center);
                        //最小值
                        rec = new Rectangle(col7, top, col8 - col7, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(2), Alignment.Center);
                        //推定值
                        rec = new Rectangle(col8, top, col9 - col8, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(0), Alignment.Center);
                        //结论
                        rec = new Rectangle(col9, top, rightMargin - col9, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (batch.DesignClassResult < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.DesignClassResult.ToString("P1"), Alignment.Center);
                        top += rowSmallHeight;
                    }
                    else//比批量大
                    {
                        // Turns the combined index into a part index. With 3 batches, combined
                        // index 8 becomes part 5.
                        int pn = drawhead - report.BatchCount;
                        // Past the last part the list is exhausted, so the loop stops and leaves
                        // the remaining slots empty.
                        if (pn >= report.PartCount)
                        {
                            break;
                        }
                        CPartData part = report.GetPart(pn);
                        rec = new Rectangle(col00, top, col_ - col00, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.PartName, Alignment.Center);
                        rec = new Rectangle(col_, top, col0 - col_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, "构件", Alignment.Center);
                        //测区数
                        rec = new Rectangle(col0, top, col1_ - col0, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.AreaCount.ToString(), Alignment.Center);

                        //设计等级
                        rec = new Rectangle(col1_, top, col2_ - col1_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.DesignClass == DesignClass.无)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.DesignClass.ToString(), Alignment.Center);
                        //龄期
                        rec = new Rectangle(col2_, top, col3_ - col2_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.Days < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.Days.ToString(), Alignment.Center);
                        //碳化
                        rec = new Rectangle(col3_, top, col4_ - col3_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.CarbMax < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.CarbMax.ToString("N1"), Alignment.Center);
                        //输送方式
                        string isPump = "";
                        // Each part carries its own pumped flag, which picks between the two
                        // delivery labels.
                        if (part.IsPump)
                        {
                            isPump = "泵送";

                        }
                        else
                        {
                            isPump = "非泵送";
                        }
                        rec = new Rectangle(col4_, top, col5_ - col4_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, isPump, Alignment.Center);
                        //平均值
                        rec = new Rectangle(col5_, top, col6 - col5_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(1), Alignment.Center);
                        //标准差
                        rec = new Rectangle(col6, top, col7 - col6, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(3), Alignment.Center);
                        //最小值
                        rec = new Rectangle(col7, top, col8 - col7, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(2), Alignment.Center);
                        //推定值
                        rec = new Rectangle(col8, top, col9 - col8, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(0), Alignment.Center);
                        //结论
                        rec = new Rectangle(col9, top, rightMargin - col9, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.DesignClassResult < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.DesignClassResult.ToString("P1"), Alignment.Center);
                        top += rowSmallHeight;
                    }
                    // Advances through the combined list whether the item was a batch or a part.
                    drawhead++;
                }
            }
            else
            {
                while (draweditem++ < drawcont)
                {
                    // Parts-first ordering: indices below PartCount are parts and later ones are
                    // batches.
                    if (drawhead < report.PartCount)
                    {
                        CPartData part = report.GetPart(drawhead);
                        rec = new Rectangle(col00, top, col_ - col00, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.PartName, Alignment.Center);
                        rec = new Rectangle(col_, top, col0 - col_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, "构件", Alignment.Center);
                        //测区数
                        rec = new Rectangle(col0, top, col1_ - col0, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.AreaCount.ToString(), Alignment.Center);

                        //设计等级
                        rec = new Rectangle(col1_, top, col2_ - col1_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.DesignClass == DesignClass.无)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.DesignClass.ToString(), Alignment.Center);
                        //龄期
                        rec = new Rectangle(col2_, top, col3_ - col2_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.Days < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.Days.ToString(), Alignment.Center);
                        //碳化
                        rec = new Rectangle(col3_, top, col4_ - col3_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.CarbMax < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.CarbMax.ToString("N1"), Alignment.Center);
                        //输送方式
                        string isPump = "";
                        if (part.IsPump)
                        {
                            isPump = "泵送";

                        }
                        else
                        {
                            isPump = "非泵送";
                        }
                        rec = new Rectangle(col4_, top, col5_ - col4_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, isPump, Alignment.Center);
                        //平均值
                        rec = new Rectangle(col5_, top, col6 - col5_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(1), Alignment.Center);
                        //标准差
                        rec = new Rectangle(col6, top, col7 - col6, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(3), Alignment.Center);
                        //最小值
                        rec = new Rectangle(col7, top, col8 - col7, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(2), Alignment.Center);
                        //推定值
                        rec = new Rectangle(col8, top, col9 - col8, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, part.GetResultString(0), Alignment.Center);
                        //结论
                        rec = new Rectangle(col9, top, rightMargin - col9, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (part.DesignClassResult < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, part.DesignClassResult.ToString("P1"), Alignment.Center);
                        top += rowSmallHeight;
                    }
                    else
                    {
                        // With 10 parts, combined index 12 becomes batch 2; once past the last
                        // batch the loop ends.
                        int pn = drawhead - report.PartCount;
                        if (pn >= report.BatchCount)
                        {
                            break;
                        }
                        CBatch batch = report.GetBatch(pn);
                        rec = new Rectangle(col00, top, col_ - col00, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.Name, Alignment.Center);
                        rec = new Rectangle(col_, top, col0 - col_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, "批量", Alignment.Center);
                        //测区数
                        rec = new Rectangle(col0, top, col1_ - col0, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.AreaCount.ToString(), Alignment.Center);

                        //设计等级
                        rec = new Rectangle(col1_, top, col2_ - col1_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (batch.BatchDesignClass == DesignClass.无)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.BatchDesignClass.ToString(), Alignment.Center);
                        //龄期
                        rec = new Rectangle(col2_, top, col3_ - col2_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (batch.Days < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.Days.ToString(), Alignment.Center);
                        //碳化
                        rec = new Rectangle(col3_, top, col4_ - col3_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        //输送方式
                        rec = new Rectangle(col4_, top, col5_ - col4_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        // A batch row in this ordering has no delivery value, so it is printed as
                        // a dash pair.
                        DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        //平均值
                        rec = new Rectangle(col5_, top, col6 - col5_, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(1), Alignment.Center);
                        //标准差
                        rec = new Rectangle(col6, top, col7 - col6, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(3), Alignment.Center);
                        //最小值
                        rec = new Rectangle(col7, top, col8 - col7, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(2), Alignment.Center);
                        //推定值
                        rec = new Rectangle(col8, top, col9 - col8, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        DrawText(g, rec, fNormalText, b, batch.GetResultString(0), Alignment.Center);
                        //结论
                        rec = new Rectangle(col9, top, rightMargin - col9, rowSmallHeight);
                        g.DrawRectangle(p, rec);
                        if (batch.DesignClassResult < 0)
                            DrawText(g, rec, fNormalText, b, "--", Alignment.Center);
                        else
                            DrawText(g, rec, fNormalText, b, batch.DesignClassResult.ToString("P1"), Alignment.Center);
                        top += rowSmallHeight;
                    }
                    drawhead++;
                }
            }
            // Only true after an early break. For example, 5 rows drawn and then a break leaves
            // draweditem at 6, which is below 9, so the end-of-content note goes in the next empty
            // slot at the current top. A fully filled page leaves it at 9 and no note is printed.
            if (draweditem < drawcont + 1) DrawText(g, new Rectangle(col00, top, col_ - col00, rowSmallHeight), fNormalText, b, "以下没有检测内容", Alignment.Center);
            // The footer starts at the fixed bottom of the row area, so its position does not
            // depend on how many rows were filled.
            top = resultBottomLine;
            // On the right from col3_, a 30-wide vertical label and a text box span five rows,
            // matching the five rows of fields on the left.
            rec = new Rectangle(col3_, top, 30, 5 * rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "检\n测\n说\n明", Alignment.Center);
            rec = new Rectangle(col3_ + 30, top, rightMargin - (col3_ + 30), 5 * rowSmallHeight);
            g.DrawRectangle(p, rec);
            // Report-level text, centred in the five-row box.
            DrawText(g, rec, fNormalText, b, report.GetString(3), Alignment.Center);
            // Left footer block: five rows from the left margin to col3_, each an 80-wide label
            // cell followed by values; the paired rows split into a 200-wide value, a 100-wide
            // label and a final value filling up to col3_.
            rec = new Rectangle(left, top, col1 - left, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "检测依据", Alignment.Center);
            rec = new Rectangle(col1, top, col3_ - col1, rowSmallHeight);
            g.DrawRectangle(p, rec);
            // First specification name of the project, left-aligned across the whole row up to the
            // explanation box.
            DrawText(g, rec, fNormalText, b, prj.GetSpecName(0), Alignment.Left);
            top += rowSmallHeight;//二行
            rec = new Rectangle(left, top, col1 - left, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "仪器型号", Alignment.Center);
            rec = new Rectangle(col1, top, 200, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, report.GetString(15), Alignment.Left);
            rec = new Rectangle(col1 + 200, top, 100, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "传感器编号", Alignment.Center);
            rec = new Rectangle(col1 + 300, top, col3_ - col1 - 300, rowSmallHeight);
            g.DrawRectangle(p, rec);

            DrawText(g, rec, fNormalText, b, report.GetString(14), Alignment.Left);
            top += rowSmallHeight;//三行
            rec = new Rectangle(left, top, col1 - left, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "仪器生产商", Alignment.Center);
            rec = new Rectangle(col1, top, 200, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, report.GetString(16), Alignment.Left);
            rec = new Rectangle(col1 + 200, top, 100, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "鉴定证编号", Alignment.Center);
            rec = new Rectangle(col1 + 300, top, col3_ - col1 - 300, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, report.GetString(23), Alignment.Left);
            top += rowSmallHeight;//四
            rec = new Rectangle(left, top, col1 - left, rowSmallHeight);
            g.DrawRectangle(p, rec);
            // The two inspector rows take names and ID numbers from person slots 0 and 1.
            DrawText(g, rec, fNormalText, b, "主检（1）", Alignment.Center);
            rec = new Rectangle(col1, top, 200, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, report.GetTestPerson(0), Alignment.Left);
            rec = new Rectangle(col1 + 200, top, 100, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "上岗证编号", Alignment.Center);
            rec = new Rectangle(col1 + 300, top, col3_ - col1 - 300, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, report.GetTestPersonID(0), Alignment.Left);
            top += rowSmallHeight;//5行
            rec = new Rectangle(left, top, col1 - left, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "主检（2）", Alignment.Center);
            rec = new Rectangle(col1, top, 200, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, report.GetTestPerson(1), Alignment.Left);
            rec = new Rectangle(col1 + 200, top, 100, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "上岗证编号", Alignment.Center);
            rec = new Rectangle(col1 + 300, top, col3_ - col1 - 300, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, report.GetTestPersonID(1), Alignment.Left);
            top += rowSmallHeight;//6行
            rec = new Rectangle(left, top, col1 - left, rowSmallHeight);
            g.DrawRectangle(p, rec);
            DrawText(g, rec, fNormalText, b, "联系方式", Alignment.Center);
            // The contact row spans from col1 to the right margin, below the explanation box,
            // which ends after five rows.
            rec = new Rectangle(col1, top, rightMargin - col1, rowSmallHeight);
            g.DrawRectangle(p, rec);
            // Address, phone and postcode come from BaseUnitTable and are joined with two-space
            // gaps.
            DrawText(g, rec, fNormalText, b, "地址：" + BaseUnitTable.Field_Add +
                "  " + "电话：" + BaseUnitTable.Field_Phone + "  " + "邮编：" + BaseUnitTable.Field_Zip, Alignment.Left);
            top += rowSmallHeight;//7行
            // Signature line without borders: the testing label is at the left margin and the
            // review label starts at col0.
            DrawText(g, new Rectangle(left, top, col_ - left, rowSmallHeight), fNormalText, b, "检测：", Alignment.Left);
            DrawText(g, new Rectangle(col0, top, col6 - col0, rowSmallHeight), fNormalText, b, "审核：", Alignment.Left);

            // Signatures begin 40 units to the right of each label so they do not overlap the
            // label text.
            int col1s = left + 40;
            int col0s = col0 + 40;

            // GetSetting(3) prints names and otherwise GetSetting(4) prints images; if neither is
            // set, the signature spaces stay blank. Both forms use person slot 0 for testing and
            // slot 2 for review, not slot 1 as the inspector rows do.
            if (GetSetting(3))
            {
                //用姓名绘制
                DrawText(g, new Rectangle(col1s, top, col1_ - col_, rowSmallHeight), fNormalText, b, report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(col0s, top, col4_ - col1_, rowSmallHeight), fNormalText, b, report.GetTestPerson(2), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                //用图片绘制
                PrintImage(g, col1s, top, report.GetPersonPath(0));
                PrintImage(g, col0s, top, report.GetPersonPath(2));
            }


            // Moves on to the next page, so the next call draws the next slice and updates the
            // page label and HasMorePages to match.
            PageInReportOffSet++;

            // Fonts, the string format, the pen and the brush are created on every call, so they
            // are released here before returning.
            fReportTitle.Dispose();
            fNormalText.Dispose();
            fng.Dispose();
            format.Dispose();
            p.Dispose();
            b.Dispose();
        }
    }
    #endregion
}
#pragma warning restore 612
