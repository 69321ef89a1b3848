/*
 * Draws one page of a portrait concrete-strength report per Print call and keeps its place in the
 * shared PageInReportOffSet counter. Print works out the page total, sets HasMorePages, and then
 * hands the page to one of four fixed-page methods or draws a data page itself. Every page method
 * increments the counter, so the next print-page event moves to the next page. The order is cover,
 * summary, one or more data pages listing batch 0's members, conclusion, and notice.
 * PrintTotalPages and each page method repeat the same page-count formula so that the totals and
 * page labels agree.
 */
using DataModule;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

namespace PrintModule
{
    /// <summary>
    /// Report layout in which only batch 0 of the report supplies table rows. The page sequence
    /// depends on PageInReportOffSet, which is held by the instance between print-page events, so
    /// it must be 0 when a print job starts.
    /// </summary>
    [Serializable]
    class ReportPrintV13 : ReportPrintFormat
    {
        /// <summary>
        /// Sets up the layout settings that the base class exposes. PageInReportOffSet starts at 0,
        /// so the first Print call on a new instance draws the cover page.
        /// </summary>
        public ReportPrintV13()
        {
            Name = "纵向13—solrabex";
            // Describes the layout in words (portrait, with cover, first batch member only). The
            // drawing code does not read it.
            Note = "打印方向：纵向打印\r\n" +
                    "报告封面:有\r\n" +                 
                    "报告只打印第一个批量成员"
                   ;
            IsTransversePrint = false;
            // Row capacity of the data tables: 17 rows on the first data page, which also carries
            // the project header block, and 19 rows on each later one.
            CountOfFirstPage = 17;
            CountOfOtherPage = 19;
            // The four pages that are not data pages (cover, summary, conclusion, notice), added
            // on top of the data pages in every total.
            CountOfCover = 4;
            PageOffSet = 0;
            // Zero-based index of the next page to draw. The whole page dispatch in Print depends
            // on it.
            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns the number of pages for the whole report. It uses the same formula as Print, so
        /// a preview page count and the actual print run end on the same page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int iPartCount = 0;
            // Only the first batch is counted. With no batch the member count stays 0, and the
            // formulas below still give one data page.
            if (report.BatchCount > 0)
            {
                iPartCount = report.GetBatch(0).PartCount;
            }
            int pageTotalCount = 0;//一共打印几页
            if (GetSetting(1))//首页选项
            {
                // When GetSetting(1) is true, every data page holds CountOfFirstPage rows. C#
                // integer division truncates toward zero, so 40 members gives 39/17+1 = 3 pages,
                // and 0 members gives -1/17+1 = 0+1 = 1 page.
                pageTotalCount = ((iPartCount - 1) / CountOfFirstPage + 1);
            }
            else
            {
                // First data page holds 17 rows and later pages hold 19. For 40 members:
                // (40-18)/19+1 = 2. For 10 members: -8/19 truncates to 0, giving 1. This line
                // alone undercounts by one whenever the first page overflows, which the next check
                // corrects.
                pageTotalCount = ((iPartCount - CountOfFirstPage - 1) / CountOfOtherPage + 1);
                // Adds the first data page once members spill past it. 18 members: 0/19+1 = 1,
                // then +1 = 2. 17 members: -1/19+1 = 1, with no addition. 37 members: 19/19+1 = 2,
                // then +1 = 3.
                if (iPartCount - CountOfFirstPage > 0)
                    pageTotalCount++;
            }

            // Adds the four fixed pages. The result is always at least 5, because there is at
            // least one data page.
            pageTotalCount = pageTotalCount + CountOfCover;
            return pageTotalCount;
        }
        /// <summary>
        /// Handles one print-page event. It recomputes the page total, tells the printing system
        /// whether another event should follow, and then draws the page chosen by
        /// PageInReportOffSet. Each branch, including the delegated ones, advances
        /// PageInReportOffSet exactly once.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int marginLeft = e.MarginBounds.Left;//左边距                                                
            int marginTop = e.MarginBounds.Top;//上边距                                                
            int marginRight = e.MarginBounds.Right;//右边距
            //行距
            int lineHeight = 30;
            // Row height used in table cells. lineHeight is used for the two title lines.
            int lineHeight_1 = 28;
            //所有需要有宽度的项目的右端右界
            int setWidth = marginRight - marginLeft;
            //打印工具
            Graphics g = e.Graphics;
            /*--------初值化字体画图等工具-------*/
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontElse = new Font("宋体", 10, FontStyle.Regular);
            Font fontBold = new Font("宋体", 12, FontStyle.Bold);
            Brush bsFontAndColor = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsFontAndColor);
            StringFormat strFormatCenter = new StringFormat();
            strFormatCenter.Alignment = StringAlignment.Center;
            strFormatCenter.LineAlignment = StringAlignment.Center;
            strFormatCenter.FormatFlags = StringFormatFlags.LineLimit;


            Rectangle rect;

            int startX = marginLeft;
            int startY = marginTop;

            // First member of batch 0 to list on this data page; worked out below from the page
            // offset.
            int index = 0; //批量中锁打印的数据从第index个开始打印       
            // Number of table rows this page reserves (CountOfFirstPage or CountOfOtherPage),
            // whether or not enough members remain to fill them.
            int count = 0; //批量中锁打印的数据从index起 连续打印CountPerPage个

            // Same page-count calculation as PrintTotalPages. The dispatch below needs
            // pageTotalCount to place the conclusion and notice pages at the end.
            int iPartCount = 0;
            if (report.BatchCount > 0)
            {
                iPartCount = report.GetBatch(0).PartCount;
            }

            int pageTotalCount = 0;//一共打印几页

            if (GetSetting(1))//首页选项
            {
                pageTotalCount = ((iPartCount - 1) / CountOfFirstPage + 1);
            }
            else
            {
                pageTotalCount = ((iPartCount - CountOfFirstPage - 1) / CountOfOtherPage + 1);
                if (iPartCount - CountOfFirstPage > 0)
                    pageTotalCount++;
            }
            pageTotalCount = pageTotalCount + CountOfCover;

            // Asks for another print-page event on every page except the last. On the last page
            // HasMorePages is not touched, so it stays at the value the event arguments arrive
            // with.
            if (PageInReportOffSet < pageTotalCount - 1)
                e.HasMorePages = true;

            #region 打印一页
            // Fixed mapping from offset to page. 0 is the cover, 1 is the summary,
            // pageTotalCount-2 is the conclusion, pageTotalCount-1 is the notice, and everything
            // from 2 to pageTotalCount-3 is a data page. Because the total is at least 5, these
            // cases never overlap.
            if (PageInReportOffSet == 0)
            {
                // The delegated page methods advance PageInReportOffSet themselves, so no
                // increment follows these calls.
                PrintReportV31Page1(prj, report, e);
            }
            else if (PageInReportOffSet == 1)
            {
                PrintReportV31Page2(prj, report, e);
            }
            else if (PageInReportOffSet == pageTotalCount - 2)
            {
                // With 7 pages in total, offset 5 reaches this branch and offset 6 reaches the
                // next one.
                PrintReportV31Page3(prj, report, e);
            }
            else if (PageInReportOffSet == pageTotalCount - 1)
            {
                PrintReportV31Page4(prj, report, e);
            }
            else
            {
                //表头
                g.DrawString(BaseUnitTable.Field_Name, fontBold, bsFontAndColor, new Rectangle(startX, startY, setWidth, lineHeight), strFormatCenter);
                // The data-page header matches the one on the summary and conclusion pages: unit
                // name, then report title, then the page label.
                startY += lineHeight;
                g.DrawString(ReportTitle, fontTitle, bsFontAndColor, new Rectangle(startX, startY, setWidth, lineHeight), strFormatCenter);
                startY += 2 * lineHeight;
                // The label numbers pages by the raw offset and gives the total as
                // pageTotalCount-2, so the cover is left out of the count and the summary page is
                // "1". With 7 pages in total, the data pages read 2, 3 and 4 of 5.
                DrawText(g, new Rectangle(marginRight - 200, startY, 200, lineHeight_1), fontElse, bsFontAndColor, string.Format(" 第{0}页共{1}页", PageInReportOffSet, pageTotalCount - 2), Alignment.Left);
                startY += lineHeight_1;
                // The project and basis block is drawn on the first data page. When GetSetting(1)
                // is true it is drawn on every data page, which is why that setting also uses
                // CountOfFirstPage rows per page in the page count.
                if (PageInReportOffSet == 2 || GetSetting(1))
                {
                    // Column edges of the two-row block: a 100-wide label, a 230-wide value, a
                    // 100-wide label, and a value running to the right margin.
                    int rect1_left = startX;
                    int rect2_left = rect1_left + 100;
                    int rect3_left = rect2_left + 230;
                    int rectright = rect3_left + 100;

                    // The separate boxes for label columns 1 and 3, together with the outer box
                    // and the two row boxes, form the cell grid. No line is drawn on the rectright
                    // boundary.
                    g.DrawRectangle(pen, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 2 * lineHeight_1));
                    g.DrawRectangle(pen, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1));
                    //表格第一列
                    g.DrawRectangle(pen, new Rectangle(rect1_left, startY, setWidth, 2 * lineHeight_1));
                    // Draws one full-width box per row so that the two rows get horizontal
                    // dividers.
                    for (int i = 0; i < 2; i++)
                    {
                        g.DrawRectangle(pen, new Rectangle(rect1_left, startY + i * lineHeight_1, setWidth, lineHeight_1));
                    }

                    DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "工程名称", Alignment.Center);
                    DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, prj.PrjName, Alignment.Left);
                    DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "报告编号", Alignment.Center);
                    DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, report.ReportName, Alignment.Left);

                    startY += lineHeight_1;
                    DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "检测依据", Alignment.Center);
                    // The basis row has no second label, so its value spans from rect2_left to the
                    // right margin.
                    DrawText(g, new Rectangle(rect2_left, startY, marginRight - rect2_left, lineHeight_1), fontElse, bsFontAndColor, prj.GetSpecName(3), Alignment.Left);
                    startY += lineHeight_1;
                    // On these pages every data page holds CountOfFirstPage rows, so page offset 2
                    // starts at member 0, offset 3 at 17, and offset 4 at 34.
                    index = (PageInReportOffSet - 2) * CountOfFirstPage;
                    count = CountOfFirstPage;
                }
                else
                {
                    // Later pages start after the 17 members of the first data page. Offset 3
                    // starts at 17 and offset 4 at 17+19 = 36.
                    index = CountOfFirstPage + (PageInReportOffSet - 3) * CountOfOtherPage;
                    count = CountOfOtherPage;
                }

                // Column edges are laid out from the right margin leftwards, so the member-name
                // column takes whatever width is left. For example, with margins 100 and 750:
                // right 705, col5 660, col4 615, col3 570, col2 530, col1 430, col0 390 and left
                // 160, which gives the name column 230 units.
                int table_right = marginRight - 45;
                int table_column5 = table_right - 45;
                int table_column4 = table_column5 - 45;
                int table_column3 = table_column4 - 45;
                int table_column2 = table_column3 - 40;
                int table_column1 = table_column2 - 100;
                int table_column0 = table_column1 - 40;
                int table_left = startX + 60;
                //绘制检测报告表头			
                rect = new Rectangle(startX, startY, table_left - startX, (int)(2.5 * lineHeight_1));
                // Header cells are 2.5 rows tall (70 units with lineHeight_1 = 28), so each one
                // can hold the three-line labels that use \n.
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "检测编号",Alignment.Center);
                rect = new Rectangle(table_left, startY, table_column0 - table_left, (int)(2.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "构件名称", Alignment.Center);
                rect = new Rectangle(table_column0, startY, table_column1 - table_column0, (int)(2.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "设计\n强度\n等级", Alignment.Center);
                rect = new Rectangle(table_column1, startY, table_column2 - table_column1, (int)(2.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "施工日期", Alignment.Center);
                rect = new Rectangle(table_column2, startY, table_column3 - table_column2, (int)(2.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "测区\n 数量\n（n）", Alignment.Center);
                // The strength group header covers the average, minimum and deviation columns for
                // one row. Their sub-headers sit below it at 1.5 rows each, so together they line
                // up with the 2.5-row cells around them.
                rect = new Rectangle(table_column3, startY, table_right - table_column3, lineHeight_1);
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "强度计算结果(Mpa)", Alignment.Center);
                rect = new Rectangle(table_column3, startY + lineHeight_1, table_column4 - table_column3, (int)(1.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "平均值\n(Mpa)", Alignment.Center);
                rect = new Rectangle(table_column4, startY + lineHeight_1, table_column5 - table_column4, (int)(1.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "最小值\n(Mpa)", Alignment.Center);
                rect = new Rectangle(table_column5, startY + lineHeight_1, table_right - table_column5, (int)(1.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, "标准差", Alignment.Center);
                // The estimated-strength column sits to the right of the group, between
                // table_right and the right margin, and spans the full header height.
                rect = new Rectangle(table_right, startY, marginRight - table_right, (int)(2.5 * lineHeight_1));
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, fontElse, bsFontAndColor, " 强度\n 推定值\n (Mpa)", Alignment.Center);
                startY = startY + (int)(2.5 * lineHeight_1);

                // The outer table box always has room for count rows, even when fewer members
                // remain, so every data page has the same frame.
                g.DrawRectangle(pen, new Rectangle(marginLeft, startY, marginRight - marginLeft, count * lineHeight_1));
                // The bottom of the reserved rows, kept so that the remarks box can be placed
                // there after a partly filled table.
                int tableBottom1 = startY + count * lineHeight_1;
                int tableOffset = 0;

                if (report.BatchCount > 0)
                {
                    CBatch batch = report.GetBatch(0);
                    // The post-increment means that a full page leaves tableOffset at count+1 (the
                    // failing test still increments it). A page that runs out of members after r
                    // rows leaves it at r+1 and stops through the break below.
                    while (tableOffset++ < count)
                    {
                        // Stops the loop at the end of batch 0. index is the zero-based member
                        // position, shown as index+1 in the number column.
                        if (index < batch.PartCount)
                        {
                            CPartData part = batch.GetPart(index);//取得第index个构件

                            rect = new Rectangle(marginLeft, startY, table_left - marginLeft, lineHeight_1);
                            g.DrawRectangle(pen, rect);//检测编号
                            DrawText(g, rect, fontElse, bsFontAndColor, string.Format("{0}", index + 1), Alignment.Center);

                            rect = new Rectangle(table_left, startY, table_column0 - table_left, lineHeight_1);
                            g.DrawRectangle(pen, rect);//构件名称
                            DrawText(g, rect, fontElse, bsFontAndColor, part.PartName, Alignment.Center);

                            rect = new Rectangle(table_column0, startY, table_column1 - table_column0, lineHeight_1);
                            g.DrawRectangle(pen, rect);//设计强度等级
                            // A member with no design class shows "--" instead of the enum name.
                            if (part.DesignClass == DesignClass.NONE)
                                DrawText(g, rect, fontElse, bsFontAndColor, "--", Alignment.Center);
                            else
                                DrawText(g, rect, fontElse, bsFontAndColor, part.DesignClass.ToString(), Alignment.Center);

                            rect = new Rectangle(table_column1, startY, table_column2 - table_column1, lineHeight_1);
                            g.DrawRectangle(pen, rect);//施工日期
                            String sTmpConstTime = "--";
                            // A missing pour date shows "--". Otherwise it is written as year,
                            // month and day in Chinese style, with no leading zeros on the month
                            // or day.
                            if (part.PourTime != null)
                            {
                                sTmpConstTime = ((DateTime)part.PourTime).ToString("yyyy年M月d日");
                            }
                            DrawText(g, rect, fontElse, bsFontAndColor, sTmpConstTime, Alignment.Center);

                            rect = new Rectangle(table_column2, startY, table_column3 - table_column2, lineHeight_1);
                            g.DrawRectangle(pen, rect);//测区数量
                            DrawText(g, rect, fontElse, bsFontAndColor, part.AreaCount.ToString(), Alignment.Center);

                            rect = new Rectangle(table_column3, startY, table_column4 - table_column3, lineHeight_1);
                            g.DrawRectangle(pen, rect);//平均值
                            // Result codes follow the column headers: 1 for the average, 2 for the
                            // minimum, 3 for the deviation, and 0 (below) for the estimated
                            // strength.
                            DrawText(g, rect, fontElse, bsFontAndColor, part.GetResultString(1), Alignment.Center);

                            rect = new Rectangle(table_column4, startY, table_column5 - table_column4, lineHeight_1);
                            g.DrawRectangle(pen, rect);//最小值
                            DrawText(g, rect, fontElse, bsFontAndColor, part.GetResultString(2), Alignment.Center);

                            rect = new Rectangle(table_column5, startY, table_right - table_column5, lineHeight_1);
                            g.DrawRectangle(pen, rect);//标准差
                            DrawText(g, rect, fontElse, bsFontAndColor, part.GetResultString(3), Alignment.Center);

                            rect = new Rectangle(table_right, startY, marginRight - table_right, lineHeight_1);
                            g.DrawRectangle(pen, rect);//强度推定值
                            DrawText(g, rect, fontElse, bsFontAndColor, part.GetResultString(0), Alignment.Center);

                            startY += lineHeight_1;
                        }
                        else break;
                        // Only reached after a row is drawn, so index always points at the next
                        // member still to be shown.
                        index++;
                    }
                }

                // True whenever the page was not filled. For example, 5 rows drawn out of 19
                // leaves tableOffset at 6, and with no batch it stays 0. The end marker then goes
                // in the row just below the last member. A full page ends at count+1 and gets no
                // marker.
                if (tableOffset < count + 1)
                    DrawText(g, new Rectangle(table_left, startY, table_column0 - table_left, lineHeight_1), fontElse, bsFontAndColor, "以下没有检测内容", Alignment.Center);

                // Jumps to the bottom of the reserved rows so the remarks box sits in the same
                // place however many rows were drawn.
                startY = tableBottom1;
                g.DrawRectangle(pen, new Rectangle(marginLeft, startY, table_left - marginLeft, 6 * lineHeight_1));
                DrawText(g, new Rectangle(marginLeft, startY, table_left - marginLeft, 6 * lineHeight_1), fontElse, bsFontAndColor, "检\n测\n说\n明", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(table_left, startY, marginRight - table_left, 6 * lineHeight_1));
                // Without custom remark text in report string 3, the three default numbered notes
                // are drawn over multiple lines. Otherwise the custom text is centred in the same
                // six-row box.
                if (report.GetString(3) == null)
                {
                    DrawText(g, new Rectangle(table_left, startY, marginRight - table_left, 6 * lineHeight_1), fontElse, bsFontAndColor,
                        "1、本报告页数不全无效；\n2、上述强度推定值为检测时龄期的混凝土强度值；\n3、委托检测，检测构件由委托方指定，检测结果仅对被检测构件负技术责任。",
                            Alignment.Multiline);
                }
                else
                {
                    DrawText(g, new Rectangle(table_left, startY, marginRight - table_left, 6 * lineHeight_1), fontElse, bsFontAndColor, report.GetString(3), Alignment.Center);
                }
                startY += 6 * lineHeight_1;
                // Signature row with the review label at the left margin and the chief-inspector
                // label 300 units further right. Names or images are placed 40 units after each
                // label.
                DrawText(g, new Rectangle(marginLeft, startY, 100, lineHeight_1), fontElse, bsFontAndColor, "审核：", Alignment.Left);
                DrawText(g, new Rectangle(marginLeft+300, startY, 120, lineHeight_1), fontElse, bsFontAndColor, "主检：", Alignment.Left);

                int iLeft1 = marginLeft + 40;
                int iLeft3 = marginLeft + 300 + 40;
                   
                // GetSetting(3) prints signer names and GetSetting(4) prints signature images
                // taken from the person paths. If the first is set it wins, and if neither is set
                // the row is left blank. Person 2 goes under review and person 0 under chief
                // inspector.
                if(GetSetting(3))
                {
                    DrawText(g, new Rectangle(iLeft1, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(2), Alignment.Left);
                    DrawText(g, new Rectangle(iLeft3, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(0), Alignment.Left);
                }
                else if (GetSetting(4))
                {
                    PrintImage(g, iLeft1, startY, report.GetPersonPath(2));
                    PrintImage(g, iLeft3, startY, report.GetPersonPath(0));
                }

                // Advances to the next page. This is the only increment for data pages.
                PageInReportOffSet++;
            }
            #endregion
            //释放资源
            fontTitle.Dispose();
            fontElse.Dispose();
            fontBold.Dispose();
            strFormatCenter.Dispose();
            pen.Dispose();
            bsFontAndColor.Dispose();
        }

        /// <summary>
        /// Draws the cover page (offset 0) with large fonts. It shows the mark image, the report
        /// number, the title, four underlined project fields, the unit name and the report date. It
        /// advances PageInReportOffSet itself.
        /// </summary>
        public void PrintReportV31Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int marginLeft = e.MarginBounds.Left;//左边距                                                
            int marginTop = e.MarginBounds.Top;//上边距                                                
            int marginRight = e.MarginBounds.Right;//右边距
            //行距
            int lineHeight = 30;
            int lineHeight_1 = 28;
            //所有需要有宽度的项目的右端右界
            int setWidth = marginRight - marginLeft;
            //打印工具
            Graphics g = e.Graphics;
            /*--------初值化字体画图等工具-------*/
            Font fontTitle = new Font("宋体", 30, FontStyle.Bold);
            Font fontElse = new Font("宋体", 15, FontStyle.Regular);
            Font fontBold = new Font("宋体", 15, FontStyle.Bold);
            Font fontBold1 = new Font("宋体", 16, FontStyle.Bold);
            Brush bsFontAndColor = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsFontAndColor);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;
            int startX = marginLeft;
            int startY = marginTop;
            //封面
            startY = startY + 4 * lineHeight;
            // Loads the mark from an embedded resource. It must be embedded in this assembly under
            // exactly this name for the cover to print. It is drawn 125 by 50, ending just above
            // the current row.
            Image image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MA.jpg"));
            g.DrawImage(image, startX, startY - 50, 125, 50);
            image.Dispose();
            // The report number is placed in a 100-wide box against the right margin, on the same
            // row as the Field_JLSN text at the left.
            DrawText(g, new Rectangle(marginRight - 100, startY, 100, lineHeight), fontBold, bsFontAndColor, "NO:" + report.ReportName, Alignment.Left);
            DrawText(g, new Rectangle(startX, startY, 200, lineHeight_1), fontElse, bsFontAndColor, BaseUnitTable.Field_JLSN, Alignment.Left);
            startY += 5 * lineHeight;
            // Large centred title, with five rows of space above it and six below, before the
            // field list.
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight), fontTitle, bsFontAndColor, "检  测  报  告", Alignment.Center);
            startY += 6 * lineHeight;
            // Each field row has a bold label 50 units in and a value 150 units in, underlined
            // from the value start to 50 units before the right margin. Rows are two cell heights
            // apart.
            DrawText(g, new Rectangle(startX + 50, startY, 400, lineHeight_1), fontBold, bsFontAndColor, "工程名称", Alignment.Left);
            DrawText(g, new Rectangle(startX + 150, startY, 400, lineHeight_1), fontElse, bsFontAndColor, prj.PrjName, Alignment.Left);
            g.DrawLine(pen, new Point(startX + 150, startY + lineHeight_1), new Point(marginRight- 50, startY + lineHeight_1));

            startY += 2 * lineHeight_1;
            DrawText(g, new Rectangle(startX + 50, startY, 400, lineHeight_1), fontBold, bsFontAndColor, "样品名称", Alignment.Left);
            // The sample-name value is fixed text rather than report data.
            DrawText(g, new Rectangle(startX + 150, startY, 400, lineHeight_1), fontElse, bsFontAndColor, "回弹法检测砼抗压强度", Alignment.Left);
            g.DrawLine(pen, new Point(startX + 150, startY + lineHeight_1), new Point(marginRight - 50, startY + lineHeight_1));
            startY += 2 * lineHeight_1;
            DrawText(g, new Rectangle(startX + 50, startY, 400, lineHeight_1), fontBold, bsFontAndColor, "受检单位", Alignment.Left);
            // Basic project string 10 fills the inspected-unit row.
            DrawText(g, new Rectangle(startX + 150, startY, 400, lineHeight_1), fontElse, bsFontAndColor, prj.GetBasicString(10), Alignment.Left);
            g.DrawLine(pen, new Point(startX + 150, startY + lineHeight_1), new Point(marginRight - 50, startY + lineHeight_1));
            startY += 2 * lineHeight_1;
            DrawText(g, new Rectangle(startX + 50, startY, 400, lineHeight_1), fontBold, bsFontAndColor, "试验类别", Alignment.Left);
            // Report string 8 fills the test-category row.
            DrawText(g, new Rectangle(startX + 150, startY, 400, lineHeight_1), fontElse, bsFontAndColor, report.GetString(8), Alignment.Left);
            g.DrawLine(pen, new Point(startX + 150, startY + lineHeight_1), new Point(marginRight - 50, startY + lineHeight_1));
            startY += 6 * lineHeight_1;
            // After six rows of space, the unit name and the report date are centred at the foot
            // of the cover.
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight), fontBold1, bsFontAndColor, BaseUnitTable.Field_Name, Alignment.Center);
            startY += lineHeight_1;
            String sTime = "--";
            // A missing report date prints as "--" instead of a formatted date.
            if (report.ReportDate!= null)
            {
                sTime = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight), fontBold1, bsFontAndColor, sTime, Alignment.Center);
            // Moves on to the summary page.
            PageInReportOffSet++;
            //释放资源
            fontTitle.Dispose();
            fontElse.Dispose();
            fontBold.Dispose();
            fontBold1.Dispose();
            strFormat.Dispose();
            pen.Dispose();
            bsFontAndColor.Dispose();
        }

        /// <summary>
        /// Draws the summary page (offset 1). It has a nine-row grid of project and client details,
        /// an 18-row conclusion box that points to the data pages and holds the stamp and issue
        /// date, and a three-person signature row.
        /// </summary>
        public void PrintReportV31Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int marginLeft = e.MarginBounds.Left;//左边距                                                
            int marginTop = e.MarginBounds.Top;//上边距                                                
            int marginRight = e.MarginBounds.Right;//右边距
            //行距
            int lineHeight = 30;
            int lineHeight_1 = 28;
            //所有需要有宽度的项目的右端右界
            int setWidth = marginRight - marginLeft;
            //打印工具
            Graphics g = e.Graphics;
            /*--------初值化字体画图等工具-------*/
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontElse = new Font("宋体", 10, FontStyle.Regular);
            Font fontBold = new Font("宋体", 12, FontStyle.Bold);
            Brush bsFontAndColor = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsFontAndColor);
            StringFormat strFormatCenter = new StringFormat();
            strFormatCenter.Alignment = StringAlignment.Center;
            strFormatCenter.LineAlignment = StringAlignment.Center;
            strFormatCenter.FormatFlags = StringFormatFlags.LineLimit;


            int startX = marginLeft;
            int startY = marginTop;

            // Page total worked out the same way as in Print. Here it is only used for the page
            // label.
            int iPartCount = 0;
            if (report.BatchCount > 0)
            {
                iPartCount = report.GetBatch(0).PartCount;
            }

            int pageTotalCount = 0;//一共打印几页

            if (GetSetting(1))//首页选项
            {
                pageTotalCount = ((iPartCount - 1) / CountOfFirstPage + 1);
            }
            else
            {
                pageTotalCount = ((iPartCount - CountOfFirstPage - 1) / CountOfOtherPage + 1);
                if (iPartCount - CountOfFirstPage > 0)
                    pageTotalCount++;
            }
            pageTotalCount = pageTotalCount + CountOfCover;

            //表头
            g.DrawString(BaseUnitTable.Field_Name, fontBold, bsFontAndColor, new Rectangle(startX, startY, setWidth, lineHeight), strFormatCenter);
            startY += lineHeight;
            g.DrawString(ReportTitle, fontTitle, bsFontAndColor, new Rectangle(startX, startY, setWidth, lineHeight), strFormatCenter);
            startY += 2 * lineHeight;
            // Shows "1 of N", where N is pageTotalCount-2 as on the data pages. Here the label is
            // right-aligned in its box.
            DrawText(g, new Rectangle(marginRight - 200, startY, 200, lineHeight_1), fontElse, bsFontAndColor, string.Format(" 第{0}页共{1}页", PageInReportOffSet, pageTotalCount - 2), Alignment.Right);
            startY += lineHeight_1;

            //表1                    
            int rect1_left = startX;
            // Column edges: 100-wide label, 230-wide value, 100-wide label, and a value running to
            // the right margin.
            int rect2_left = rect1_left + 100;
            int rect3_left = rect2_left + 230;
            int rectright = rect3_left + 100;

            // The left label column spans all nine rows, but the second label column spans only
            // eight. This leaves the ninth (test item) row as one label and one wide value.
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 9 * lineHeight_1));
            g.DrawRectangle(pen, new Rectangle(rect3_left, startY, rectright - rect3_left, 8 * lineHeight_1));
            //表格第一列
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY, setWidth, 9 * lineHeight_1));
            // Eight full-width row boxes give the row dividers. The ninth row's bottom edge comes
            // from the nine-row outer box.
            for (int i = 0; i < 8; i++)
            {
                g.DrawRectangle(pen, new Rectangle(rect1_left, startY + i * lineHeight_1, setWidth, lineHeight_1));
            }

            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "委托单位", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, prj.GetBasicString(1), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "报告编号", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, report.ReportName, Alignment.Left);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "工程名称", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "结构类型", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, report.GetString(1), Alignment.Left);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "建设单位", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, report.GetString(24), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "委托人", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, prj.GetBasicString(19), Alignment.Left);
            startY += lineHeight_1;

            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, prj.GetBasicString(7), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "施工日期", Alignment.Center);
            // The pour date comes from the report's own first member, not from batch 0. With no
            // members in the report the cell is left empty.
            int iPARTNUM = report.PartCount;
            if (iPARTNUM > 0)
            {
                CPartData part = report.GetPart(0);
                String sTmpConstTime = "--";
                if (part.PourTime != null)
                {
                    sTmpConstTime = ((DateTime)part.PourTime).ToString("yyyy年M月d日");
                }
                DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, sTmpConstTime, Alignment.Left);
            }
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "单位地址", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "邮政编码", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, BaseUnitTable.Field_Zip, Alignment.Left);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "检测地点", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, report.GetString(9), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "委托日期", Alignment.Center);
            String sTime = "--";
            // A missing consignment date prints as "--".
            if (prj.ConsignDate!= null)
            {
                sTime = ((DateTime)prj.ConsignDate).ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, sTime, Alignment.Left);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "抽样基数", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, report.GetString(28), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "检测日期", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, report.GetString(13), Alignment.Left);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "抽样数量", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, report.GetString(29), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "检测依据", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, prj.GetSpecName(3), Alignment.Left);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "检测项目", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, marginRight - rect2_left, lineHeight_1), fontElse, bsFontAndColor, "砼抗压强度", Alignment.Left);
            startY += lineHeight_1;
            // Conclusion label box, 18 rows tall, matching the box drawn around the value area
            // further down.
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 18 * lineHeight_1), fontElse, bsFontAndColor, "检测结论", Alignment.Center);

            // The conclusion text only says that the results are on the following pages. It is
            // offset one row down and 20 units to the right.
            DrawText(g, new Rectangle(rect2_left + 20, startY + lineHeight_1, marginRight - rect2_left, lineHeight_1), fontElse, bsFontAndColor, "各项目的检测结果见附页", Alignment.Center);
            // Stamp line at row 16 and issue date at row 17 of the 18-row box, so they sit at its
            // lower right.
            DrawText(g, new Rectangle(rect3_left + 120, startY + 16 * lineHeight_1, marginRight - rect2_left, lineHeight_1), fontElse, bsFontAndColor, "检测单位：盖 章", Alignment.Left);
            sTime = "--";
            // A missing sign date prints as "--" after the issue-date label.
            if (report.SignDate != null)
            {
                sTime = ((DateTime)report.SignDate).ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(rect3_left + 120, startY + 17 * lineHeight_1, marginRight - rect2_left, lineHeight_1), fontElse, bsFontAndColor, "签发日期：" + sTime, Alignment.Left);

            g.DrawRectangle(pen, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 18 * lineHeight_1));
            g.DrawRectangle(pen, new Rectangle(rect2_left, startY, marginRight - rect2_left, 18 * lineHeight_1));
            startY += 18 * lineHeight_1;
            // Signature row with approval at the left margin, review at 245 and chief inspector
            // 150 units from the right margin.
            DrawText(g, new Rectangle(marginLeft, startY, 100, lineHeight_1), fontElse, bsFontAndColor, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(marginLeft + 245, startY, 100, lineHeight_1), fontElse, bsFontAndColor, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(marginRight - 150, startY, 150, lineHeight_1), fontElse, bsFontAndColor, "主检：", Alignment.Left);

            int iLeft1 = marginLeft + 40;
            int iLeft2 = marginLeft + 245 + 40;
            int iLeft3 = marginRight - 150 + 40;

            // Same name-or-image choice as on the data pages. Person 3 goes under approval, person
            // 2 under review and person 0 under chief inspector.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(iLeft1, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(iLeft2, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(iLeft3, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, iLeft1, startY, report.GetPersonPath(3));
                PrintImage(g, iLeft2, startY, report.GetPersonPath(2));
                PrintImage(g, iLeft3, startY, report.GetPersonPath(0));
            } 
            // Moves on to the first data page.
            PageInReportOffSet++;
            //释放资源
            fontTitle.Dispose();
            fontElse.Dispose();
            fontBold.Dispose();
            strFormatCenter.Dispose();                        
            pen.Dispose();
            bsFontAndColor.Dispose();
        }

        /// <summary>
        /// Draws the batch conclusion page (offset pageTotalCount-2). It has a three-row project
        /// block, a batch results table for batch 0, a conclusion sentence with the batch estimated
        /// strength, the basis remark, signatures and the issue date.
        /// </summary>
        public void PrintReportV31Page3(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int marginLeft = e.MarginBounds.Left;//左边距                                                
            int marginTop = e.MarginBounds.Top;//上边距                                                
            int marginRight = e.MarginBounds.Right;//右边距
            //行距
            int lineHeight = 30;
            int lineHeight_1 = 28;
            //所有需要有宽度的项目的右端右界
            int setWidth = marginRight - marginLeft;
            //打印工具
            Graphics g = e.Graphics;
            /*--------初值化字体画图等工具-------*/
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontElse = new Font("宋体", 10, FontStyle.Regular);
            Font fontBold = new Font("宋体", 12, FontStyle.Bold);
            Brush bsFontAndColor = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsFontAndColor);
            StringFormat strFormatCenter = new StringFormat();
            strFormatCenter.Alignment = StringAlignment.Center;
            strFormatCenter.LineAlignment = StringAlignment.Center;
            strFormatCenter.FormatFlags = StringFormatFlags.LineLimit;


            int startX = marginLeft;
            int startY = marginTop;

            // Page total worked out again for the label. On this page the label always reads N of
            // N, because the offset equals pageTotalCount-2.
            int iPartCount = 0;
            if (report.BatchCount > 0)
            {
                iPartCount = report.GetBatch(0).PartCount;
            }

            int pageTotalCount = 0;//一共打印几页

            if (GetSetting(1))//首页选项
            {
                pageTotalCount = ((iPartCount - 1) / CountOfFirstPage + 1);
            }
            else
            {
                pageTotalCount = ((iPartCount - CountOfFirstPage - 1) / CountOfOtherPage + 1);
                if (iPartCount - CountOfFirstPage > 0)
                    pageTotalCount++;
            }
            pageTotalCount = pageTotalCount + CountOfCover;

            //表头
            g.DrawString(BaseUnitTable.Field_Name, fontBold, bsFontAndColor, new Rectangle(startX, startY, setWidth, lineHeight), strFormatCenter);
            startY += lineHeight;
            g.DrawString(ReportTitle, fontTitle, bsFontAndColor, new Rectangle(startX, startY, setWidth, lineHeight), strFormatCenter);
            startY += 2 * lineHeight;
            // The report number and the page label share one row. The number box starts 300 units
            // from the right margin and the label box 200.
            DrawText(g, new Rectangle(marginRight - 300, startY, 200, lineHeight_1), fontElse, bsFontAndColor, "报告编号：" + report.ReportName, Alignment.Left);
            DrawText(g, new Rectangle(marginRight - 200, startY, 200, lineHeight_1), fontElse, bsFontAndColor, string.Format(" 第{0}页共{1}页", PageInReportOffSet, pageTotalCount - 2), Alignment.Right);
            startY += lineHeight_1;


            //表1                    
            int rect1_left = startX;
            // Wider label columns than on the summary page: 130 label, 200 value, 130 label, and
            // the rest as value.
            int rect2_left = rect1_left + 130;
            int rect3_left = rect2_left + 200;
            int rectright = rect3_left + 130;

            // Three-row grid. Both label columns span all three rows and the loop below adds the
            // row dividers.
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 3 * lineHeight_1));
            g.DrawRectangle(pen, new Rectangle(rect3_left, startY, rectright - rect3_left, 3 * lineHeight_1));
            //表格第一列
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY, setWidth, 3 * lineHeight_1));
            for (int i = 0; i < 3; i++)
            {
                g.DrawRectangle(pen, new Rectangle(rect1_left, startY + i * lineHeight_1, setWidth, lineHeight_1));
            }

            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "委托单位", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, prj.GetBasicString(1), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "检验原因", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, report.GetString(7), Alignment.Left);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "工程名称", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "强度等级", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, report.GetString(26), Alignment.Left);
            startY += lineHeight_1;

            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "工程部位", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, rect3_left - rect2_left, lineHeight_1), fontElse, bsFontAndColor, report.GetString(0), Alignment.Left);
            DrawText(g, new Rectangle(rect3_left, startY, rectright - rect3_left, lineHeight_1), fontElse, bsFontAndColor, "检测依据", Alignment.Center);
            DrawText(g, new Rectangle(rectright, startY, marginRight - rectright, lineHeight_1), fontElse, bsFontAndColor, prj.GetSpecName(3), Alignment.Left);
            startY += lineHeight_1;

            //表2
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 7 * lineHeight_1));
            // Second table, seven rows tall: a two-row header, one value row, two conclusion rows
            // and two remark rows.
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY, setWidth, 7 * lineHeight_1));

            // The four result columns share the width to the right of the label column equally.
            // With margins 100 and 750, rect2_left is 230, so each column is 130 wide. Integer
            // division can leave a few units at the right edge.
            int colWidth = (marginRight - rect2_left) / 4;
            // These boxes draw the inner column lines over the header and value rows. The lines at
            // 2 and 3 rows draw the value row, and the two-row box at 3 rows marks off the
            // conclusion area.
            g.DrawRectangle(pen, new Rectangle(rect2_left + colWidth, startY, colWidth, 3 * lineHeight_1));
            g.DrawRectangle(pen, new Rectangle(marginRight - colWidth, startY, colWidth, 3 * lineHeight_1));
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY + 2 * lineHeight_1, setWidth, lineHeight_1));
            g.DrawRectangle(pen, new Rectangle(rect1_left, startY + 3 * lineHeight_1, setWidth, 2 * lineHeight_1));
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 2 * lineHeight_1), fontElse, bsFontAndColor, "抽样构件数(m)", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left, startY, colWidth, 2 * lineHeight_1), fontElse, bsFontAndColor, "测区总数量(n)", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left + colWidth, startY, colWidth, 2 * lineHeight_1), fontElse, bsFontAndColor, "强度换算值\n平均值(MPa)", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left + colWidth * 2, startY, colWidth, 2 * lineHeight_1), fontElse, bsFontAndColor, "强度标准差(MPa)", Alignment.Center);
            DrawText(g, new Rectangle(rect2_left + colWidth * 3, startY, colWidth, 2 * lineHeight_1), fontElse, bsFontAndColor, "批构件砼强度\n推定值(MPa)", Alignment.Center);

            // Values come from batch 0: member count, total area count, then results 1 (average),
            // 3 (deviation) and 0 (estimated strength), under the matching header labels.
            if (report.BatchCount > 0)
            {
                CBatch batch0 = report.GetBatch(0);

                DrawText(g, new Rectangle(rect1_left, startY + 2 * lineHeight_1, rect2_left - rect1_left, lineHeight_1), fontElse, 
                    bsFontAndColor, batch0.PartCount.ToString(), Alignment.Center);
                DrawText(g, new Rectangle(rect2_left, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, 
                    batch0.AreaCount.ToString(), Alignment.Center);

                DrawText(g, new Rectangle(rect2_left + colWidth, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, 
                    batch0.GetResultString(1), Alignment.Center);//强度换算值平均值
                DrawText(g, new Rectangle(rect2_left + colWidth * 2, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, 
                    batch0.GetResultString(3), Alignment.Center);//标准差

                DrawText(g, new Rectangle(rect2_left + colWidth * 3, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, 
                    batch0.GetResultString(0), Alignment.Center);//强度推定值
            }
            else
            {

                // With no batch, each value cell shows "/", left-aligned rather than centred.
                DrawText(g, new Rectangle(rect1_left, startY + 2 * lineHeight_1, rect2_left - rect1_left, lineHeight_1), fontElse, bsFontAndColor, "/", Alignment.Left);
                DrawText(g, new Rectangle(rect2_left, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, "/", Alignment.Left);

                DrawText(g, new Rectangle(rect2_left + colWidth, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, "/", Alignment.Left);//强度换算值平均值
                DrawText(g, new Rectangle(rect2_left + colWidth * 2, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, "/", Alignment.Left);//标准差

                DrawText(g, new Rectangle(rect2_left + colWidth * 3, startY + 2 * lineHeight_1, colWidth, lineHeight_1), fontElse, bsFontAndColor, "/", Alignment.Left);//强度推定值
            }
            startY += 3 * lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 2 * lineHeight_1), fontElse, bsFontAndColor, "结论", Alignment.Center);
            // The conclusion sentence appears only when a batch exists. The batch strength is
            // formatted with "N1", which gives one decimal place with group separators.
            if (report.BatchCount > 0)
            {
                DrawText(g, new Rectangle(rect2_left, startY, marginRight - rect2_left, 2 * lineHeight_1), fontElse, bsFontAndColor,
                    "该批构件混凝土强度推定值为：" + report.GetBatch(0).BatchStrenVal.ToString("N1") + "MPa", Alignment.Left);
            }
            startY += 2 * lineHeight_1;
            DrawText(g, new Rectangle(rect1_left, startY, rect2_left - rect1_left, 2 * lineHeight_1), fontElse, bsFontAndColor, "说明", Alignment.Center);
            // The remark names the standard from project spec 0. The project block above uses spec
            // 3.
            DrawText(g, new Rectangle(rect2_left, startY, marginRight - rect2_left, 2 * lineHeight_1), fontElse, bsFontAndColor, "检测按" + prj.GetSpecName(0) + "标准", Alignment.Left);
            startY += 2 * lineHeight_1;
            // Signature labels at 0, 150 and 300 units from the left margin. Names or images are
            // placed 40 units after each label, and the same name-or-image choice applies.
            DrawText(g, new Rectangle(marginLeft, startY, 200, lineHeight_1), fontElse, bsFontAndColor, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(marginLeft + 150, startY, 150, lineHeight_1), fontElse, bsFontAndColor, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(marginLeft + 300, startY, 300, lineHeight_1), fontElse, bsFontAndColor, "检测：", Alignment.Left);

            int iLeft1 = marginLeft + 40;
            int iLeft2 = marginLeft + 150 + 40;
            int iLeft3 = marginLeft + 300 + 40;

            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(iLeft1, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(iLeft2, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(iLeft3, startY, 100, lineHeight_1), fontElse, bsFontAndColor, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, iLeft1, startY, report.GetPersonPath(3));
                PrintImage(g, iLeft2, startY, report.GetPersonPath(2));
                PrintImage(g, iLeft3, startY, report.GetPersonPath(0));
            }
            // The issue date is right-aligned on the signature row, and the stamp line goes one
            // row below it. A missing sign date prints as "--".
            String sTime = "--";
            if (report.SignDate != null)
            {
                sTime = ((DateTime)report.SignDate).ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(marginRight - 200, startY, 200, lineHeight_1), fontElse, bsFontAndColor, "签发日期：" + sTime, Alignment.Right);
            startY += lineHeight_1;
            DrawText(g, new Rectangle(marginRight - 200, startY, 200, lineHeight_1), fontElse, bsFontAndColor, "检测单位：盖  章", Alignment.Right);
                        
            // Moves on to the notice page.
            PageInReportOffSet++;
            //释放资源
            fontTitle.Dispose();
            fontElse.Dispose();
            fontBold.Dispose();
            strFormatCenter.Dispose();
            pen.Dispose();
            bsFontAndColor.Dispose();
        }

        /// <summary>
        /// Draws the final notice page (offset pageTotalCount-1). It has a centred heading, fixed
        /// numbered notices and the unit's address and phone at the lower right.
        /// </summary>
        public void PrintReportV31Page4(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //页边距
            int marginLeft = e.MarginBounds.Left;//左边距                                                
            int marginTop = e.MarginBounds.Top;//上边距                                                
            int marginRight = e.MarginBounds.Right;//右边距
            //行距
            int lineHeight = 30;
            int lineHeight_1 = 28;
            //所有需要有宽度的项目的右端右界
            int setWidth = marginRight - marginLeft;
            //打印工具
            Graphics g = e.Graphics;
            /*--------初值化字体画图等工具-------*/
            Font fontTitle = new Font("宋体", 20, FontStyle.Bold);
            Font fontElse = new Font("宋体", 16, FontStyle.Regular);
            Font fontBold = new Font("宋体", 12, FontStyle.Bold);
            Brush bsFontAndColor = new SolidBrush(Color.Black);
            Pen pen = new Pen(bsFontAndColor);
            StringFormat strFormatCenter = new StringFormat();
            strFormatCenter.Alignment = StringAlignment.Center;
            strFormatCenter.LineAlignment = StringAlignment.Center;
            strFormatCenter.FormatFlags = StringFormatFlags.LineLimit;


            int startX = marginLeft;
            int startY = marginTop;

            int iPartCount = 0;
            if (report.BatchCount > 0)
            {
                iPartCount = report.GetBatch(0).PartCount;
            }

            int pageTotalCount = 0;//一共打印几页

            if (GetSetting(1))//首页选项
            {
                pageTotalCount = ((iPartCount - 1) / CountOfFirstPage + 1);
            }
            else
            {
                pageTotalCount = ((iPartCount - CountOfFirstPage - 1) / CountOfOtherPage + 1);
                if (iPartCount - CountOfFirstPage > 0)
                    pageTotalCount++;
            }
            pageTotalCount = pageTotalCount + CountOfCover;

            //表头
            startY += 2 * lineHeight;
            // The heading is placed two title rows below the top margin.
            g.DrawString("注 意 事 项", fontTitle, bsFontAndColor, new Rectangle(startX, startY, setWidth, lineHeight), strFormatCenter);
            startY += 2 * lineHeight;
            // Each notice line is two title rows (60 units) below the previous one. Notices 4 and
            // 5 each run over two lines, and their second lines start with spaces so they line up
            // under the text.
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight_1), fontElse, bsFontAndColor,
                "1、报告无检验单位“检测专用章”无效。 ", Alignment.Left);
            startY += 2 * lineHeight;
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight_1), fontElse, bsFontAndColor,
                "2、报告无主检、审核、批准人签字无效。 ", Alignment.Left);
            startY += 2 * lineHeight;
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight_1), fontElse, bsFontAndColor,
                "3、送样委托检验，结果仅对来样负责。 ", Alignment.Left);
            startY += 2 * lineHeight;
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight_1), fontElse, bsFontAndColor,
                "4、对检测报告若有异议，请于收到报告之日起十五日内", Alignment.Left);
            startY += 2 * lineHeight;
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight_1), fontElse, bsFontAndColor,
                "  向我检测站提出，逾期恕不受理。 ", Alignment.Left);
            startY += 2 * lineHeight;
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight_1), fontElse, bsFontAndColor,
                "5、报告必须完整复制，并加盖“检测专用章”红章否则 ", Alignment.Left);
            startY += 2 * lineHeight;
            DrawText(g, new Rectangle(startX, startY, setWidth, lineHeight_1), fontElse, bsFontAndColor,
                "  报告为无效报告。 ", Alignment.Left);

            // A seven-row gap separates the notices from the contact lines.
            startY += 7 * lineHeight;

            // The address and phone come from the unit table and are drawn in 400-wide boxes
            // against the right margin.
            DrawText(g, new Rectangle(marginRight - 400, startY, 400, lineHeight_1), fontElse, bsFontAndColor,
               "地址：" + BaseUnitTable.Field_Add, Alignment.Left);
            startY += 2*lineHeight;
            DrawText(g, new Rectangle(marginRight - 400, startY, 400, lineHeight_1), fontElse, bsFontAndColor, 
                "电话：" + BaseUnitTable.Field_Phone , Alignment.Left);


            // Last page of the report. The counter now equals pageTotalCount.
            PageInReportOffSet++;

            //释放资源
            fontTitle.Dispose();
            fontElse.Dispose();
            fontBold.Dispose();
            strFormatCenter.Dispose();
            pen.Dispose();
            bsFontAndColor.Dispose();
        }
    }
}
