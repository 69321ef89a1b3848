/*
 * Draws a portrait concrete strength report one page per call: page 0 is a cover, page 1 a summary
 * with an information table, conclusion, notes and sign-offs, and each later page a table of
 * twelve batch or member rows. Print chooses the page from the instance field PageInReportOffSet,
 * and each of the three page routines advances that field by one after drawing. The print loop
 * must therefore call Print once per page, in order, with the field starting at zero.
 * PrintTotalPages, Print and PrintReportV41Page2 each repeat the same page-count arithmetic, so
 * their totals agree only while those copies stay identical.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using DataModule;
using System.Reflection;

namespace PrintModule
{
    /// <summary>
    /// Report format whose layout numbers are fixed in the constructor; rendering uses plain
    /// Graphics calls plus the inherited DrawText, PrintImage and GetSetting helpers, and row data
    /// comes from the CReport batch and member lists.
    /// </summary>
    [Serializable]
    class ReportPrintV21 : ReportPrintFormat
    {
        /// <summary>
        /// Both the first and the later data pages hold twelve rows. Print uses CountOfFirstPage to
        /// place every data page, so changing only CountOfOtherPage would make PrintTotalPages
        /// disagree with the rows actually drawn. PageInReportOffSet starts at zero here, and
        /// nothing else in this class resets it.
        /// </summary>
        public ReportPrintV21()
            : base()
        {
            Name = "纵向21—青岛";
            Note = "打印方向：纵向打印\r\n" + "报告封面:无";

            IsTransversePrint = false;

            CountOfFirstPage = 12;
            CountOfOtherPage = 12;
            CountOfCover = 0;
            PageOffSet = 0;

            PageInReportOffSet = 0;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        #region 基本方法
        /// <summary>
        /// Counts batches and members together, splits them into data pages of twelve rows and adds
        /// the cover and summary pages.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int iDataCount = report.PartCount + report.BatchCount;
            int DataPageCount = 0;
            if (GetSetting(1))
            {
                // This is a ceiling division: 25 records give (25-1)/12+1 = 3. With zero records
                // it still yields one data page, because integer division truncates -1/12 to 0.
                DataPageCount = (iDataCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // The first page's twelve rows are taken off, the remainder is divided by
                // CountOfOtherPage, and one page is added back for the first page: 25 records give
                // (25-12-1)/12+1 = 2, then 13 > 0 adds one, again 3. With zero records the negative
                // difference is taken as 0, so one data page is still counted.
                DataPageCount = Math.Max(0, iDataCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (iDataCount - CountOfFirstPage > 0) DataPageCount++;

            }

            // The two extra pages are the ones drawn by PrintReportV41Page1 and
            // PrintReportV41Page2, so 25 records give 5 pages in total.
            int Ret = DataPageCount + 2;

            return Ret;
        }
        /// <summary>
        /// Draws exactly one page per call, chosen by PageInReportOffSet: 0 is the cover, 1 is the
        /// summary, and anything higher is a data table. The page count is recomputed with the same
        /// formula as PrintTotalPages, so the "page X of Y" text and HasMorePages match that total.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {

            // All positions are measured from the printer's margin bounds, so a narrower printable
            // width changes the table column widths but not the row heights.
            int iLeft = e.MarginBounds.Left;
            int iTop = e.MarginBounds.Top;
            int iRight = e.MarginBounds.Right;
            // Title lines use 30-pixel rows; table rows use 28 pixels, and each data row is two of
            // those (56 pixels) tall.
            int iRowHeight = 30;
            int iRowHeight2 = 28;
            int iWide = iRight - iLeft;
            Graphics g = e.Graphics;

            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font textFont = new Font("宋体", 10f);
            Font textFontB = new Font("宋体", 12f, FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int iL = iLeft;
            int iTH = iTop;
            int iStartRecord = 0;//起始检测点
            int iCount = 0;//批点总数

            // 打印记录数
            int iDataCount = report.PartCount + report.BatchCount;
            int DataPageCount = 0;
            if (GetSetting(1))
            {
                DataPageCount = (iDataCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                DataPageCount = Math.Max(0, iDataCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (iDataCount - CountOfFirstPage > 0) DataPageCount++;

            }



            int iPageCount = DataPageCount + 2;
            // The test uses the offset before this call advances it. With three pages in total,
            // the calls at offsets 0 and 1 ask for another page and the call at offset 2 ends the
            // job.
            if (PageInReportOffSet < iPageCount - 1) e.HasMorePages = true;

            // Each branch advances PageInReportOffSet itself: the two page methods at their end,
            // and the table branch after its rows. This dispatch only reads the counter.
            if (PageInReportOffSet == 0)
            {
                // 首页，打印封面
                PrintReportV41Page1( prj, report, e);
            }
            else if (PageInReportOffSet == 1)
            {
                PrintReportV41Page2(prj, report, e);
            }
            else
            {
                // 其他页
                g.DrawString(BaseUnitTable.Field_Name, textFontB, brush, new Rectangle(iL, iTH, iWide, iRowHeight), sf);
                iTH += iRowHeight;
                g.DrawString(ReportTitle, titleFont, brush, new Rectangle(iL, iTH, iWide, iRowHeight), sf);
                // The double step leaves a blank row between the report title and the page-number
                // line.
                iTH += iRowHeight * 2;

                // 打印页码
                DrawText(g, new Rectangle(iRight - 200, iTH, 200, iRowHeight2), textFont, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, iPageCount), Alignment.Left);
                iTH += iRowHeight2;

                #region 检测信息
                // x1
                int ix1, ix2, ix2_5, ix3, ix4, ix5, ix6;

                ix1 = iL;
                ix2 = ix1 + 100;
                ix6 = iRight - 100;
                ix5 = ix6 - 100;
                // The header block is four table rows tall: a 56-pixel project row, with the
                // report-number label boxed 100 pixels in from the right, and a 56-pixel basis row
                // whose value runs to the right margin. The 100-wide label column is boxed for the
                // full height.
                g.DrawRectangle(pen, new Rectangle(ix1, iTH, ix2 - ix1, 4 * iRowHeight2));
                g.DrawRectangle(pen, new Rectangle(ix5, iTH, ix6 - ix5, 2 * iRowHeight2));

                // 分割线
                for (int j = 0; j < 2; j++)
                {
                    g.DrawRectangle(pen, new Rectangle(ix1, iTH + 2 * j * iRowHeight2, iWide, 2 * iRowHeight2));

                }
                // 工程名称
                DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, 2 * iRowHeight2), textFont, brush, "工程名称", Alignment.Center);
                DrawText(g, new Rectangle(ix2, iTH, ix5 - ix2, 2 * iRowHeight2), textFont, brush, prj.PrjName, Alignment.Left);
                DrawText(g, new Rectangle(ix5, iTH, ix6 - ix5, 2 * iRowHeight2), textFont, brush, "检测编号", Alignment.Center);
                DrawText(g, new Rectangle(ix6, iTH, iRight - ix6, 2 * iRowHeight2), textFont, brush, report.GetString(5), Alignment.Left);

                iTH += 2 * iRowHeight2;
                DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, 2 * iRowHeight2), textFont, brush, "检测依据", Alignment.Center);
                DrawText(g, new Rectangle(ix2, iTH, iRight - ix2, 2 * iRowHeight2), textFont, brush, prj.GetSpecName(0), Alignment.Left);
                iTH += 2 * iRowHeight2;
                #endregion

                #region 检测数据
                // x1
                iStartRecord = (PageInReportOffSet - 2) * CountOfFirstPage;
                // Every data page, the first included, advances by CountOfFirstPage. The page at
                // offset 4 starts at record (4-2)*12 = 24. iStartRecord indexes the combined
                // batch-and-member sequence, not either list alone.
                iCount = CountOfFirstPage;
                // Columns are laid out leftwards from the right edge: estimate 100, area 3 45,
                // area 2 45, area 1 40, age 50, grade 50. The number column is a fixed 80 on the
                // left, and the member-name column takes whatever width remains.
                ix6 = iRight - 100;
                ix5 = ix6 - 45;
                ix4 = ix5 - 45;
                ix3 = ix4 - 40;
                ix2_5 = ix3 - 50;
                ix1 = ix2_5 - 50;

                ix2 = iL + 80;
                //titleRow表格2行
                Rectangle rect = new Rectangle(iL, iTH, ix2 - iL, 3 * iRowHeight2);//检测编号

                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "检测编号", Alignment.Center);

                rect = new Rectangle(ix2, iTH, ix1 - ix2, 3 * iRowHeight2);//构件名称
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "构件名称", Alignment.Center);

                rect = new Rectangle(ix1, iTH, ix2_5 - ix1, 3 * iRowHeight2);//设计强度
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, " 设计强\n 度等级 ", Alignment.Center);
                rect = new Rectangle(ix2_5, iTH, ix3 - ix2_5, 3 * iRowHeight2);//龄期
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "龄期(d)", Alignment.Center);

                // The measured-result caption fills one row across the three area columns and the
                // estimate column. The four sub-headings below it fill two rows, so this header is
                // three rows (84 pixels) tall, like the cells to its left.
                rect = new Rectangle(ix3, iTH, iRight - ix3, iRowHeight2);//实测结果
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "实测结果（MPa）", Alignment.Center);
                rect = new Rectangle(ix3, iTH + iRowHeight2, ix4 - ix3, 2 * iRowHeight2);//区1
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "测区1", Alignment.Center);

                rect = new Rectangle(ix4, iTH + iRowHeight2, ix5 - ix4, 2 * iRowHeight2);//区2
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "测区2", Alignment.Center);

                rect = new Rectangle(ix5, iTH + iRowHeight2, ix6 - ix5, 2 * iRowHeight2);//区3
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "测区3", Alignment.Center);

                rect = new Rectangle(ix6, iTH + iRowHeight2, iRight - ix6, 2 * iRowHeight2);//现龄期混凝土强度推定值
                g.DrawRectangle(pen, rect);
                DrawText(g, rect, textFont, brush, "现龄期混凝土\n强度推定值", Alignment.Center);

                iTH += 3 * iRowHeight2;
                // 表格
                g.DrawRectangle(pen, new Rectangle(iL, iTH, iRight - iL, 2 * iCount * iRowHeight2));

                int iCurCount = 0;
                // When GetSetting(0) is on, all batches come before the members; otherwise the
                // members come first. The running index carries across pages, so one page can hold
                // the end of one list and the start of the other.
                if (GetSetting(0))
                {
                    // iCurCount is incremented on every test, including the failing one. After
                    // twelve full passes it therefore ends at 13, while a break on the k-th pass
                    // leaves it at k. The marker after the loop relies on this.
                    while (iCurCount++ < iCount)
                    {
                        if (iStartRecord < report.BatchCount)
                        {
                            CBatch batch = report.GetBatch(iStartRecord);
                            rect = new Rectangle(iL, iTH, ix2 - iL, 2 * iRowHeight2);//测区id
                            g.DrawRectangle(pen, rect);
                            // The number cell shows the zero-based combined index padded to three
                            // digits, so 7 prints as 007.
                            DrawText(g, rect, textFont, brush, string.Format("{0:d3}", iStartRecord), Alignment.Center);

                            rect = new Rectangle(ix2, iTH, ix1 - ix2, 2 * iRowHeight2);//构件名称
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, batch.Name, Alignment.Center);

                            rect = new Rectangle(ix1, iTH, ix2_5 - ix1, 2 * iRowHeight2);//强度
                            g.DrawRectangle(pen, rect);
                            // An unKnown design class and a negative age are both shown as "--"
                            // rather than as their values.
                            if (batch.BatchDesignClass == DesignClass.unKnown)
                            DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                            DrawText(g, rect, textFont, brush, batch.BatchDesignClass.ToString(), Alignment.Center);

                            rect = new Rectangle(ix2_5, iTH, ix3 - ix2_5, 2 * iRowHeight2);//龄期
                            g.DrawRectangle(pen, rect);
                            if (batch.Days < 0)
                                DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                                DrawText(g, rect, textFont, brush,batch.Days.ToString(), Alignment.Center);

                            // Batch rows have no per-area values, so the three area cells get a
                            // slash and only the estimate from GetResultString(0) is filled.
                            rect = new Rectangle(ix3, iTH, ix4 - ix3, 2 * iRowHeight2);//测区1
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush,"/", Alignment.Center);

                            rect = new Rectangle(ix4, iTH, ix5 - ix4, 2 * iRowHeight2);//测区2
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, "/", Alignment.Center);

                            rect = new Rectangle(ix5, iTH, ix6 - ix5, 2 * iRowHeight2);//测区3
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush,"/", Alignment.Center);

                            rect = new Rectangle(ix6, iTH, iRight - ix6, 2 * iRowHeight2);//推定值
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, batch.GetResultString(0), Alignment.Center);

                            iTH += 2 * iRowHeight2;
                        }
                        else//小于constPartCountOfPage,不满页也打印空表格
                        {
                            // Past the batches, the same running index is shifted down by
                            // BatchCount into the member list: with 5 batches, record 8 is member
                            // 3. Once it reaches PartCount the loop stops and the rest of the grid
                            // stays empty.
                            int iPartIndex = iStartRecord - report.BatchCount;
                            if (iPartIndex >= report.PartCount) break;
                            CPartData data = report.GetPart(iPartIndex);
                            rect = new Rectangle(iL, iTH, ix2 - iL, 2 * iRowHeight2);//测区id
                            g.DrawRectangle(pen, rect);
                            // The number cell still shows the combined index, not the member's own
                            // position, so numbering runs on from the last batch.
                            DrawText(g, rect, textFont, brush, string.Format("{0:d3}", iStartRecord), Alignment.Center);

                            rect = new Rectangle(ix2, iTH, ix1 - ix2, 2 * iRowHeight2);//构件名称
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, data.PartName, Alignment.Center);

                            rect = new Rectangle(ix1, iTH, ix2_5 - ix1, 2 * iRowHeight2);//强度
                            g.DrawRectangle(pen, rect);
                            if (data.DesignClass == DesignClass.unKnown)
                                DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                                DrawText(g, rect, textFont, brush, data.DesignClass.ToString(), Alignment.Center);

                            rect = new Rectangle(ix2_5, iTH, ix3 - ix2_5, 2 * iRowHeight2);//龄期
                            g.DrawRectangle(pen, rect);
                            if (data.Days < 0)
                                DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                                DrawText(g, rect, textFont, brush, data.Days.ToString(), Alignment.Center);


                            rect = new Rectangle(ix3, iTH, ix4 - ix3, 2 * iRowHeight2);//测区1
                            g.DrawRectangle(pen, rect);
                            string str = "/";
                            // An area that GetArea returns as null prints a slash; otherwise the
                            // cell shows the text from GetAreaStrengthHS.
                            if (data.GetArea(0) != null)
                            {
                                str = data.GetArea(0).GetAreaStrengthHS();
                            }
                            DrawText(g, rect, textFont, brush, str, Alignment.Center);

                            rect = new Rectangle(ix4, iTH, ix5 - ix4, 2 * iRowHeight2);//测区2
                            g.DrawRectangle(pen, rect);
                            str = "/";
                            if (data.GetArea(1) != null)
                            {
                                str = data.GetArea(1).GetAreaStrengthHS();
                            }
                            DrawText(g, rect, textFont, brush, str, Alignment.Center);

                            rect = new Rectangle(ix5, iTH, ix6 - ix5, 2 * iRowHeight2);//测区3
                            g.DrawRectangle(pen, rect);
                            str = "/";
                            if (data.GetArea(2) != null)
                            {
                                str = data.GetArea(2).GetAreaStrengthHS();
                            }
                            DrawText(g, rect, textFont, brush, str, Alignment.Center);

                            rect = new Rectangle(ix6, iTH, iRight - ix6, 2 * iRowHeight2);//推定值
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, data.GetResultString(0), Alignment.Center);

                            iTH += 2 * iRowHeight2;
                        }
                        iStartRecord++;
                    }
                }
                else
                {
                    while (iCurCount++ < iCount)
                    {
                        // This mirrors the batch-first branch with the two lists swapped. Here the
                        // member area cells print AreaStrength for areas 0 to 2 directly, or a
                        // slash for an area the member does not have.
                        if (iStartRecord < report.PartCount)
                        {
                            CPartData data = report.GetPart(iStartRecord);
                            rect = new Rectangle(iL, iTH, ix2 - iL, 2 * iRowHeight2);//测区id
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, string.Format("{0:d3}", iStartRecord), Alignment.Center);

                            rect = new Rectangle(ix2, iTH, ix1 - ix2, 2 * iRowHeight2);//构件名称
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, data.PartName, Alignment.Center);

                            rect = new Rectangle(ix1, iTH, ix2_5 - ix1, 2 * iRowHeight2);//强度
                            g.DrawRectangle(pen, rect);
                            if (data.DesignClass == DesignClass.unKnown)
                                DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                                DrawText(g, rect, textFont, brush, data.DesignClass.ToString(), Alignment.Center);

                            rect = new Rectangle(ix2_5, iTH, ix3 - ix2_5, 2 * iRowHeight2);//龄期
                            g.DrawRectangle(pen, rect);
                            if (data.Days < 0)
                                DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                                DrawText(g, rect, textFont, brush, data.Days.ToString(), Alignment.Center);

                            rect = new Rectangle(ix3, iTH, ix4 - ix3, 2 * iRowHeight2);//测区1
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, data.GetArea(0) == null ? "/" : data.GetArea(0).AreaStrength.ToString(), Alignment.Center);

                            rect = new Rectangle(ix4, iTH, ix5 - ix4, 2 * iRowHeight2);//测区2
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, data.GetArea(1) == null ? "/" : data.GetArea(1).AreaStrength.ToString(), Alignment.Center);

                            rect = new Rectangle(ix5, iTH, ix6 - ix5, 2 * iRowHeight2);//测区3
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, data.GetArea(2) == null ? "/" : data.GetArea(2).AreaStrength.ToString(), Alignment.Center);

                            rect = new Rectangle(ix6, iTH, iRight - ix6, 2 * iRowHeight2);//推定值
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, data.GetResultString(0), Alignment.Center);

                            iTH += 2 * iRowHeight2;
                        }
                        else//小于constPartCountOfPage,不满页也打印空表格
                        {
                            // The index is shifted by PartCount into the batch list: with 10
                            // members, record 14 is batch 4. The loop stops once it reaches
                            // BatchCount.
                            int iPartIndex = iStartRecord - report.PartCount;
                            if (iPartIndex >= report.BatchCount) break;
                            CBatch batch = report.GetBatch(iPartIndex);
                            rect = new Rectangle(iL, iTH, ix2 - iL, 2 * iRowHeight2);//测区id
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, string.Format("{0:d3}", iStartRecord), Alignment.Center);

                            rect = new Rectangle(ix2, iTH, ix1 - ix2, 2 * iRowHeight2);//构件名称
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, batch.Name, Alignment.Center);

                            rect = new Rectangle(ix1, iTH, ix2_5 - ix1, 2 * iRowHeight2);//强度
                            g.DrawRectangle(pen, rect);
                            if (batch.BatchDesignClass == DesignClass.unKnown)
                                DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                                DrawText(g, rect, textFont, brush, batch.BatchDesignClass.ToString(), Alignment.Center);

                            rect = new Rectangle(ix2_5, iTH, ix3 - ix2_5, 2 * iRowHeight2);//龄期
                            g.DrawRectangle(pen, rect);
                            if (batch.Days < 0)
                                DrawText(g, rect, textFont, brush, "--", Alignment.Center);
                            else
                                DrawText(g, rect, textFont, brush, batch.Days.ToString(), Alignment.Center);

                            rect = new Rectangle(ix3, iTH, ix4 - ix3, 2 * iRowHeight2);//测区1
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, "/", Alignment.Center);

                            rect = new Rectangle(ix4, iTH, ix5 - ix4, 2 * iRowHeight2);//测区2
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, "/", Alignment.Center);

                            rect = new Rectangle(ix5, iTH, ix6 - ix5, 2 * iRowHeight2);//测区3
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, "/", Alignment.Center);


                            rect = new Rectangle(ix6, iTH, iRight - ix6, 2 * iRowHeight2);//推定值
                            g.DrawRectangle(pen, rect);
                            DrawText(g, rect, textFont, brush, batch.GetResultString(0), Alignment.Center);

                            iTH += 2 * iRowHeight2;
                        }
                        iStartRecord++;
                    }
                }
                // The marker is drawn one row below the last filled row, in the name column, only
                // when the loop broke early. Five records on a page break on the sixth pass with
                // iCurCount at 6, below 13, so the marker prints. A page filled with all twelve
                // rows leaves iCurCount at 13 and prints nothing, even when it holds the last
                // record.
                if (iCurCount < iCount + 1) DrawText(g, new Rectangle(ix2, iTH, ix1 - ix2, iRowHeight2), textFont, brush, "以下没有检测内容", Alignment.Center);
                #endregion
                //打印页计数增加1
                PageInReportOffSet++;
            }

            titleFont.Dispose();
            textFont.Dispose();
            textFontB.Dispose();

            sf.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
        public void PrintReportV41Page1(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int iLeft = e.MarginBounds.Left;
            int iTop = e.MarginBounds.Top;
            int iRight = e.MarginBounds.Right;
            int iRowHeight = 30;
            int iWide = iRight - iLeft;
            Graphics g = e.Graphics;

            Font titleFont = new Font("宋体", 35f, FontStyle.Bold);
            Font textFont = new Font("宋体", 10f);
            Font textFontB = new Font("宋体", 11f, FontStyle.Bold);
            Font textBigFont = new Font("宋体", 16f, FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int iL = iLeft;
            int iTH = iTop;

            // The logo is read from an embedded manifest resource and scaled to 150 by 60. The
            // following step of two 30-pixel rows moves down exactly the image height.
            Image imgMA = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MA.jpg"));
            g.DrawImage(imgMA, iL, iTH,150,60);
            imgMA.Dispose();
            iTH += iRowHeight * 2;
            DrawText(g, new Rectangle(iL, iTH, iWide, iRowHeight), textFont, brush, BaseUnitTable.Field_JLSN, Alignment.Left);
            iTH += iRowHeight;
            DrawText(g, new Rectangle(iL, iTH, iWide, iRowHeight), textFont, brush, BaseUnitTable.Field_TJSN, Alignment.Left);
            // Vertical gaps are whole multiples of the 30-pixel row: six rows before the title,
            // ten after its second line and three between the unit name and the date.
            iTH += iRowHeight * 6;

            DrawText(g, new Rectangle(iL, iTH, iWide, iRowHeight), titleFont, brush, "建  筑  工  程", Alignment.Center);
            iTH += iRowHeight * 2;
            DrawText(g, new Rectangle(iL, iTH, iWide, iRowHeight), titleFont, brush, "检  测  报  告", Alignment.Center);

            iTH += iRowHeight * 10;
            DrawText(g, new Rectangle(iL, iTH, iWide, iRowHeight), textBigFont, brush, BaseUnitTable.Field_Name, Alignment.Center);
            iTH += iRowHeight * 3;
            string strSignDate = "--";
            // A missing ReportDate prints "--"; otherwise the date shows year, month and day with
            // no leading zeros.
            if (report.ReportDate.HasValue)
            {
                strSignDate = report.ReportDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(iL, iTH, iWide, iRowHeight), textBigFont, brush, strSignDate, Alignment.Center);

            PageInReportOffSet++;

            titleFont.Dispose();
            textFont.Dispose();
            textBigFont.Dispose();
            textFontB.Dispose();

            sf.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Summary page: title and page number, a ten-row information table, an eight-row
        /// conclusion box, a six-row notes box, then the sign-off line, seal caption and issue
        /// date. It advances PageInReportOffSet at the end, so the next call prints the first data
        /// table starting at record (2-2)*12 = 0.
        /// </summary>
        public void PrintReportV41Page2(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int iLeft = e.MarginBounds.Left;
            int iTop = e.MarginBounds.Top;
            int iRight = e.MarginBounds.Right;
            int iRowHeight = 30;
            // Rows on this page are 32 pixels, taller than the 28 used on data pages.
            int iRowHeight2 = 32;
            int iWide = iRight - iLeft;
            Graphics g = e.Graphics;

            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font textFont = new Font("宋体", 10f);
            Font textFontB = new Font("宋体", 12f, FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int iL = iLeft;
            int iTH = iTop;

            // 打印记录数
            int iDataCount = report.PartCount + report.BatchCount;
            // Same arithmetic as PrintTotalPages and Print; a change in any one copy must be
            // repeated in the other two, or "page X of Y" will disagree with the real page count.
            int DataPageCount = 0;
            if (GetSetting(1))
            {
                DataPageCount = (iDataCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                DataPageCount = Math.Max(0, iDataCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (iDataCount - CountOfFirstPage > 0) DataPageCount++;

            }
            int iPageCount = DataPageCount + 2;
            g.DrawString(ReportTitle, titleFont, brush, new Rectangle(iL, iTH, iWide, iRowHeight), sf);
            iTH += iRowHeight * 2;

            // 打印页码
            DrawText(g, new Rectangle(iRight - 200, iTH, 200, iRowHeight2), textFont, brush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, iPageCount), Alignment.Left);
            iTH += iRowHeight2;

            #region 基本信息
            // Widths are 130 for the first label, 200 for the first value and 130 for the second
            // label; the second value runs to the right margin.
            int ix1 = iL, ix2 = ix1 + 130, ix3 = ix2 + 200, ix4 = ix3 + 130;//表格间位置
            // The first label column is boxed for all ten rows, but the second only for the top
            // eight. The last two rows, basis and item, let their values run from the first value
            // column to the right edge.
            g.DrawRectangle(pen, new Rectangle(ix1, iTH, ix2 - ix1, 10 * iRowHeight2));
            g.DrawRectangle(pen, new Rectangle(ix3, iTH, ix4 - ix3, 8 * iRowHeight2));

            // The outer box and the ten full-width row boxes overlap; together with the two label
            // boxes they form the grid the text is placed into.
            g.DrawRectangle(pen, new Rectangle(ix1, iTH, iWide, 10 * iRowHeight2));//大矩形表格
            for (int j = 0; j < 10; j++)//10行表格
            {
                g.DrawRectangle(pen, new Rectangle(ix1, iTH + j * iRowHeight2, iWide, iRowHeight2));

            }

            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "委托单位", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, prj.GetBasicString(1), Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "报告编号", Alignment.Center);
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, report.ReportName, Alignment.Left);


            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "工程名称", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "建筑面积", Alignment.Center);
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, report.GetString(33), Alignment.Left);


            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "设计单位", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, prj.GetBasicString(3), Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "检测类型", Alignment.Center);
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, report.GetString(8), Alignment.Left);


            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, prj.GetBasicString(7), Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "结构类型", Alignment.Center);
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, report.GetString(1), Alignment.Left);


            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "监理单位", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, prj.GetBasicString(9), Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "委托日期", Alignment.Center);
            // A missing ConsignDate prints "--", in the same year-month-day form as the other
            // dates.
            string strSignDate = "--";
            if (prj.ConsignDate.HasValue)
            {
                strSignDate = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, strSignDate, Alignment.Left);

            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "见证人", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, prj.GetBasicString(6), Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "检测日期", Alignment.Center);
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, report.GetString(13), Alignment.Left);


            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "试验室地址", Alignment.Center);
            // The laboratory address is a fixed string in this format, while the postal code
            // beside it comes from BaseUnitTable.
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, "示例市示例区示例路1号", Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "邮政编码", Alignment.Center);
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, BaseUnitTable.Field_Zip, Alignment.Left);


            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "抽样人员", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, ix3 - ix2, iRowHeight2), textFont, brush, report.GetString(32), Alignment.Left);
            DrawText(g, new Rectangle(ix3, iTH, ix4 - ix3, iRowHeight2), textFont, brush, "检测人员", Alignment.Center);
            DrawText(g, new Rectangle(ix4, iTH, iRight - ix4, iRowHeight2), textFont, brush, report.GetTestPerson(0), Alignment.Left);


            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "检测依据", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, iRight - ix2, iRowHeight2), textFont, brush, prj.GetSpecName(0), Alignment.Left);

            iTH += iRowHeight2;
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, iRowHeight2), textFont, brush, "检测项目", Alignment.Center);
            DrawText(g, new Rectangle(ix2, iTH, iRight - ix2, iRowHeight2), textFont, brush, "混凝土抗压强度", Alignment.Left);


            iTH += iRowHeight2;
            //打印检测结论
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, 8 * iRowHeight2), textFont, brush, "检\n测\n结\n论", Alignment.Center);
            // Only null falls back to the default sentence; an empty string from GetString(4) is
            // passed through as it is.
            if (report.GetString(4) != null)//有检测结论
            {
                DrawText(g, new Rectangle(ix2, iTH + 2 * iRowHeight2, iRight - ix2, iRowHeight2), textFont, brush, report.GetString(4), Alignment.Center);
            }
            else
            {
                DrawText(g, new Rectangle(ix2, iTH + 2 * iRowHeight2, iRight - ix2, iRowHeight2), textFont, brush, "检测结果详见检测报告附页", Alignment.Center);
            }
            g.DrawRectangle(pen, new Rectangle(ix1, iTH, ix2 - ix1, 8 * iRowHeight2));
            g.DrawRectangle(pen, new Rectangle(ix2, iTH, iRight - ix2, 8 * iRowHeight2));
            iTH += 8 * iRowHeight2;
            //检测说明
            DrawText(g, new Rectangle(ix1, iTH, ix2 - ix1, 6 * iRowHeight2), textFont, brush, "检\n测\n说\n明", Alignment.Center);
            // Same null rule as the conclusion. When GetString(3) is null, a fixed seven-item note
            // list is printed, with prj.GetBasicString(19) placed after the first item's label,
            // into one row-high rectangle two rows down.
            if (report.GetString(3) != null)
            {
                DrawText(g, new Rectangle(ix2, iTH + 2 * iRowHeight2, iRight - ix2, iRowHeight2), textFont, brush, report.GetString(3), Alignment.Center);
            }
            else
            {
                DrawText(g, new Rectangle(ix2, iTH + 2 * iRowHeight2, iRight - ix2, iRowHeight2), textFont, brush, "1、委托人：;" + prj.GetBasicString(19) + "\n2、强度推定值为检测时龄期的结构构件强度：\n3、现场会同监理、设计人员共同选点：" +
                    "\n4、委托检测，检测结果仅对被检测构件负责技术责任；\n5、本报告页数不全无效；\n6、无检测红章确认，复制无效；\n7、使用仪器设备：混凝土回弹仪、碳化深度测量仪。\n", Alignment.Center);
            }

            g.DrawRectangle(pen, new Rectangle(ix1, iTH, ix2 - ix1, 6 * iRowHeight2));
            g.DrawRectangle(pen, new Rectangle(ix2, iTH, iRight - ix2, 6 * iRowHeight2));
            // Advancing seven rows past a six-row box leaves one blank row before the sign-off
            // line.
            iTH += 7 * iRowHeight2;

            // The three labels sit at the left edge, 260 pixels in, and 150 pixels from the right
            // edge. Names or images are drawn 40 pixels to the right of each label.
            DrawText(g, new Rectangle(iL, iTH, 100, iRowHeight2), textFont, brush, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(iL + 260, iTH, 100, iRowHeight2), textFont, brush, "校核：", Alignment.Left);
            DrawText(g, new Rectangle(iRight - 150, iTH, 150, iRowHeight2), textFont, brush, "检测：", Alignment.Left);
            int iPersonNamex = iL + 40, iPersonNamex2 = iL + 260 + 40, iPersonNamex3 = iRight - 150 + 40;
            // GetSetting(3) prints the names as text and wins when both settings are on.
            // GetSetting(4) is consulted only when it is off, and then draws signature images from
            // GetPersonPath. With both off, the three places stay blank. Index 3 goes under
            // approval, 4 under checking and 0 under testing, the same 0 used for the tester row
            // in the table above.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(iPersonNamex, iTH, 100, iRowHeight2), textFont, brush, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(iPersonNamex2, iTH, 100, iRowHeight2), textFont, brush, report.GetTestPerson(4), Alignment.Left);
                DrawText(g, new Rectangle(iPersonNamex3, iTH, 100, iRowHeight2), textFont, brush, report.GetTestPerson(0), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, iPersonNamex, iTH, report.GetPersonPath(3));//签名图片
                PrintImage(g, iPersonNamex2, iTH, report.GetPersonPath(4));//签名图片
                PrintImage(g, iPersonNamex3, iTH, report.GetPersonPath(0));//签名图片
            }
            iTH += iRowHeight2;
            DrawText(g, new Rectangle(iRight - 150, iTH, 150, iRowHeight2), textFont, brush, "检测单位：（盖章） ", Alignment.Left);
            iTH += iRowHeight2;

            strSignDate = "--";
            // A missing SignDate prints "--" after the issue-date label, just as on the cover.
            if (report.SignDate.HasValue)
            {
                strSignDate = report.SignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(iRight - 150, iTH, 150, iRowHeight2), textFont, brush, "签发日期：" + strSignDate, Alignment.Left);

            #endregion


            // This step moves the next Print call from the summary into the table branch.
            PageInReportOffSet++;

            titleFont.Dispose();
            textFont.Dispose();
            textFontB.Dispose();

            sf.Dispose();
            pen.Dispose();
            brush.Dispose();
        }


        #endregion
    }
}
