/*
 * Draws one portrait page of a rebound-method test record for one structural part, and the
 * printing framework calls Print once per page. Paging for a part depends on _pageInPartOffSet,
 * which must start at zero for each part. Each call turns that counter into the index of the first
 * test area on the page, draws up to ten areas, advances the counter, and sets HasMorePages so
 * that the framework calls again for the next block. The page is built top to bottom: header
 * cells, the grid of sixteen readings per area, the instrument and date block, a ten-column
 * strength table, the conclusion lines and the signatures. Every coordinate is built up from the
 * margin origin in fixed row heights and column widths.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;
using System.Windows.Forms;

namespace PrintModule
{
    /// <summary>
    /// Holds no layout data of its own beyond the constructor settings: all geometry is fixed in
    /// Print, and the paging counters inherited from PartPrintFormat carry state from one Print
    /// call to the next.
    /// </summary>
    [Serializable]
    public class PartPrintV01 : PartPrintFormat
    {
        //构造函数
        public PartPrintV01()
        {
            // The name and note are descriptive text kept by the base format; they do not affect
            // any drawing done in Print.
            _name = "纵向01-行标推荐格式";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-14";
            _isTransversePrint = false;             //打印方向：默认为：纵向打印
            // Ten drives both the number of reading rows and the loops over the strength table,
            // but that table splits its width into a literal ten columns, so this value and the
            // table layout have to agree.
            _areaCountOfPage = 10;      //一页最多可打印的测区数
            // PageOffSet and TotalPageCount feed the "page N of M" text, and PageOffSet is
            // advanced only on pages where that text is actually drawn.
            PageOffSet = 1;             //总页面增加量
            TotalPageCount = 1;         //总共需要打印的页数
            // This is the page index within the current part; Print multiplies it by the areas per
            // page to find its first area and then increments it.
            PageInPartOffSet = 0;       //构件中的页面页面增加量
        }
        //重载打印
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {            
            //获取页面的相关参数
            int iLeft = e.MarginBounds.Left;                        //页面左边界
            // Print draws exactly one page, so any value that has to survive to the next page must
            // be kept in the inherited counters and not in these locals.
            int iTop = e.MarginBounds.Top;                          //页面上边界
            int iRight = e.MarginBounds.Right;                      //页面右边界
            // These sizes are in the same units as MarginBounds, hundredths of an inch. Every cell
            // position below is a multiple of them, so changing one moves the whole grid.
            int iRowHeight = 25;                                    //行高
            int iTitleHeight = 30;                                   //标题行高
            int iColWidth = 26;                                     //列宽
            // This is the usable width between the margins; full-width rows and the outer table
            // frames use it.
            int iPageWidth = iRight - iLeft;

            //获取画图布
            Graphics g = e.Graphics;

            //获取打印格式
            Font TitleFont = new Font("宋体", 16, System.Drawing.FontStyle.Bold);   //16号字体
            // Readings, labels and values all use this font; the bold title and subtitle fonts are
            // used only for the headings.
            Font ContentFont = new Font("宋体", 11);                                //11号字体
            Font SubTitleFont = new Font("宋体", 12, System.Drawing.FontStyle.Bold); //12号字体
            Brush brush = new SolidBrush(Color.Black);                              //黑刷子
            Pen pen = new Pen(brush);                                               //黑笔            
            StringFormat format = new StringFormat();                               //打印信息             
            // Center alignment on both axes applies to the two g.DrawString headings, which centre
            // the unit name and the title inside full-width strips.
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            //打印的基准坐标
            int x = iLeft;
            // y is the running top edge of the next row. Each block adds its own height to it
            // before the next block is drawn, and the later tables reset it to a saved row.
            int y = iTop;

            //测区偏移量
            int iAreaOffSet = _pageInPartOffSet * AreaCountOfPage;

            // The first loop advances iAreaOffSet, so the starting index is kept here for the
            // strength table, which walks the same areas a second time.
            int iAreaOffSetStart = iAreaOffSet;

            //判断本构件是否打印完成
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // Whether more pages follow is decided from the counter before it is incremented.
                // For example, with 23 areas, (23-1)/10 = 2, so page indexes 0 and 1 request
                // another page and page index 2 ends the part.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Integer division rounds up to whole pages: 23 areas give 22/10+1 = 3 pages, and 10
            // areas give 9/10+1 = 1 page.
            int iPartPageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;    //该构件打印的页面数

            //打印标题与页码
            if ((iPartPageCount > 1 || !TableSets[0]) && TableSets[1])                     //非首页且不包含表头，打印页码
            {
                // The printed number is PageOffSet+1, and PageOffSet then advances. Pages where
                // the flags suppress this text do not consume a page number.
                string strOut = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(iRight - 300, y - 40, 300, iRowHeight), ContentFont, brush, strOut, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }

            //打印表格头
            g.DrawString(BaseUnitTable.Field_Name, SubTitleFont, brush,
                (RectangleF)new Rectangle(x, y, iPageWidth, iTitleHeight), format);
            // Each heading strip is iTitleHeight tall, and moving y by that height keeps the
            // second heading from overlapping the first.
            y += iTitleHeight;

            g.DrawString("回 弹 法 检 测 原 始 记 录 单", TitleFont, brush,
                (RectangleF)new Rectangle(x, y, iPageWidth, iTitleHeight), format);
            y += iTitleHeight;


            //表格第1行 1行，7列，第1，2列窄
            int x1 = x + 3 * iColWidth;
            int x2 = x1 + 11 * iColWidth;
            int x3 = x2 + 3 * iColWidth;
            int x4 = x1 + 16 * iColWidth;
            // The space right of the reading columns is halved between Rm and carbonation depth.
            // For example, with iRight 750 and x4 594, x5 is 672.
            int x5 = x4 + (iRight - x4) / 2; //第5，6列尺寸一样，大一点

            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            // This leaves a fixed gap of 30 units between the title and the first ruled row.
            y = y + 30;

            // Every cell below follows the same pattern: text is drawn into a rectangle, then the
            // same rectangle is outlined, so adjacent cells share their edges and form the grid.
            DrawText(g, new Rectangle(x, y, x1 - x, iRowHeight), ContentFont, brush, "委托单位",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, iRowHeight));

            DrawText(g, new Rectangle(x1, y, x2 - x1, iRowHeight), ContentFont, brush,
                prj.GetBasicString(1), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y, x2 - x1, iRowHeight));

            DrawText(g, new Rectangle(x2, y, x3 - x2, iRowHeight), ContentFont, brush, "委托编号",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2, y, x3 - x2, iRowHeight));

            DrawText(g, new Rectangle(x3, y, iRight - x3, iRowHeight), ContentFont, brush,
                prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, iRight - x3, iRowHeight));


            //表格第2行 2行，7列，第1，2列窄
            y += iRowHeight;

            // The project row is 40 tall instead of iRowHeight, so it can hold the two-line name
            // produced just below.
            DrawText(g, new Rectangle(x, y, x1 - x, 40), ContentFont, brush, "工程名称",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, 40));

            string strOutput = prj.PrjName;
            // A name longer than 15 characters gets a line break after its 15th character. A
            // 20-character name therefore prints as 15 characters, then 5 on the second line.
            if (strOutput.Length > 15) strOutput = strOutput.Insert(15, "\n");

            DrawText(g, new Rectangle(x1, y, x2 - x1, 40), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y, x2 - x1, 40));

            DrawText(g, new Rectangle(x2, y, x3 - x2, 40), ContentFont, brush, "设计等级",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2, y, x3 - x2, 40));

            // A part without a design class prints a backslash, the same placeholder used below
            // for missing dates.
            if (part.DesignClass == DesignClass.Null)
                strOutput = @"\";
            else
                strOutput = part.DesignClass.ToString();

            DrawText(g, new Rectangle(x3, y, iRight - x3, 40), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, iRight - x3, 40));

            //表格第3行 2行，7列，第1，2列窄
            y += 40;

            DrawText(g, new Rectangle(x, y, x1 - x, iRowHeight), ContentFont, brush, "构件名称",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, iRowHeight));

            DrawText(g, new Rectangle(x1, y, x2 - x1, iRowHeight), ContentFont, brush, part.PartName,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y, x2 - x1, iRowHeight));

            DrawText(g, new Rectangle(x2, y, x3 - x2, iRowHeight), ContentFont, brush, "浇筑日期",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2, y, x3 - x2, iRowHeight));

            // cur serves only as a temporary for formatting; it is overwritten before use whenever
            // a date exists.
            DateTime cur = DateTime.Now;
            if (!part.PourTime.HasValue)
            {
                strOutput = @"\";
            }
            else
            {
                cur = part.PourTime.Value;
                strOutput = cur.ToString("yyyy年M月d日");
                // The age in days is appended only when it is positive, giving for example
                // "2013年5月1日(28天)". A zero or negative Days prints the date alone.
                if (part.Days > 0)
                    strOutput += string.Format("({0}天)", part.Days);
            }

            DrawText(g, new Rectangle(x3, y, iRight - x3, iRowHeight), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, iRight - x3, iRowHeight));

            //表格第4行 2行，7列，第1，2列窄
            y += iRowHeight;

            DrawText(g, new Rectangle(x, y, x1 - x, iRowHeight), ContentFont, brush, "编  号",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, iRowHeight));

            // A single label spans all sixteen reading columns, and the individual column numbers
            // appear on the next row.
            DrawText(g, new Rectangle(x1, y, 16 * iColWidth, iRowHeight), ContentFont, brush, "回　弹　值　Ri",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y, 16 * iColWidth, iRowHeight));

            // Rm and carbonation depth are drawn two rows tall, covering both this label row and
            // the column-number row beneath it, so the next row draws only the left cells and the
            // numbers.
            DrawText(g, new Rectangle(x4, y, x5 - x4, 2 * iRowHeight), ContentFont, brush, "Rm",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, 2 * iRowHeight));

            DrawText(g, new Rectangle(x5, y, iRight - x5, 2 * iRowHeight), ContentFont, brush,
                "碳化深度\r\n(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x5, y, iRight - x5, 2 * iRowHeight));

            //表格第5行 2行，7列，第1，2列窄
            y += iRowHeight;

            // x11 splits the first three-column band at 1.5 columns (39 units when iColWidth is
            // 26), giving a narrow part column and an area-number column. The strength table
            // reuses the same split.
            int x11 = (int)(x + 1.5 * iColWidth);
            DrawText(g, new Rectangle(x, y, x11 - x, iRowHeight), ContentFont, brush, "构件",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x11 - x, iRowHeight));

            DrawText(g, new Rectangle(x11, y, x1 - x11, iRowHeight), ContentFont, brush, "测区",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x11, y, x1 - x11, iRowHeight));
            // This numbers the reading columns 1 to 16; each is one iColWidth wide and starts at
            // x1.
            for (int i = 0; i < 16; i++)
            {
                strOutput = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(x1 + i * iColWidth, y, iColWidth, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1 + i * iColWidth, y, iColWidth, iRowHeight));
            }

            //表格第6行~ 多行，7列，第1，2列窄
            y += iRowHeight;
            // yzb marks the bottom of a full block of ten area rows. The instrument block starts
            // there even when the last page of a part holds fewer areas, so its position never
            // moves.
            int yzb = y + _areaCountOfPage * iRowHeight;
            //构件PartID，占多行
            DrawText(g, new Rectangle(x, y, x11 - x, _areaCountOfPage * iRowHeight), ContentFont, brush, part.PartID,
                PartPrintFormat.Alignment.Center);
            // The part ID cell spans all ten rows. Together with the full-width frame drawn next,
            // it outlines the block even where no area rows are filled.
            g.DrawRectangle(pen, new Rectangle(x, y, x11 - x, _areaCountOfPage * iRowHeight));

            g.DrawRectangle(pen, new Rectangle(x, y, iPageWidth, _areaCountOfPage * iRowHeight));
            //测区编号，占第二列中的一行,测区的测试数据
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // The area number shown is the running index plus one, so the second page of a
                // part starts at area 11.
                strOutput = string.Format("{0}", iAreaOffSet + 1);
                DrawText(g, new Rectangle(x11, y, x1 - x11, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x11, y, x1 - x11, iRowHeight));


                //取出测区数据
                CAreaData areadata = new CAreaData();
                areadata = part.GetArea(iAreaOffSet);

                for (int j = 0; j < 16; j++)
                {

                    // A negative reading is printed as "--". Any other value is printed as an
                    // integer.
                    if (areadata.GetRebondDataAt(j) < 0)
                        strOutput = "--";
                    else
                    {
                        int t = areadata.GetRebondDataAt(j);
                        strOutput = t.ToString();
                    }


                    DrawText(g, new Rectangle(x1 + j * iColWidth, y, iColWidth, iRowHeight), ContentFont, brush, strOutput,
                        PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1 + j * iColWidth, y, iColWidth, iRowHeight));
                }

                // An average of 0.01 or less counts as not computed and prints as "--". Otherwise
                // it is shown to one decimal place, so 35.24 prints as 35.2.
                if (areadata.AveVal <= 0.01)
                    strOutput = "--";
                else
                    strOutput = areadata.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x4, y, x5 - x4, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, iRowHeight));

                strOutput = areadata.GetAveCarb();
                DrawText(g, new Rectangle(x5, y, iRight - x5, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x5, y, iRight - x5, iRowHeight));

                // After an area is drawn the index advances. The loop stops once it passes the
                // last area, so on a page with 3 remaining areas only 3 rows get cells and y is
                // not moved past them.
                iAreaOffSet++;
                if (iAreaOffSet >= part.AreaCount) { break; }
                y += iRowHeight;
            }


            //构件打印页面偏移量
            _pageInPartOffSet++;

            //构件描述

            y = yzb;
            // Below the readings, the three description rows start at yzb. The surface-state label
            // spans the first two of them.
            DrawText(g, new Rectangle(x, y, x1 - x, 2 * iRowHeight), ContentFont, brush, "测面状态",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, 2 * iRowHeight));

            TestSurState surstate = part.SideState;
            DrawText(g, new Rectangle(x1, y, 3 * iColWidth, iRowHeight), ContentFont, brush,
                part.GetTestSideString(1), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y, 3 * iColWidth, iRowHeight));

            // The second and third test-side strings share one cell, joined by a comma.
            strOutput = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x1, y + iRowHeight, 3 * iColWidth, iRowHeight), ContentFont, brush,
                strOutput, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y + iRowHeight, 3 * iColWidth, iRowHeight));

            DrawText(g, new Rectangle(x, y + 2 * iRowHeight, x1 - x, iRowHeight), ContentFont, brush, "测试角度",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + 2 * iRowHeight, x1 - x, iRowHeight));

            // The test angle comes from GetTestSideString(0) and is placed in the third row of the
            // block.
            strOutput = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x1, y + 2 * iRowHeight, 3 * iColWidth, iRowHeight), ContentFont, brush,
                strOutput, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y + 2 * iRowHeight, 3 * iColWidth, iRowHeight));

            // The instrument columns follow the three-column side cell: the vertical label sits at
            // x+6 to x+7 columns, the field labels at x+7 to x+9, and the values at x+9 to x+14.
            // x6 and x7 are reused as a moving pair of cell edges.
            int x6 = x1 + 3 * iColWidth;
            int x7 = x6 + iColWidth;
            DrawText(g, new Rectangle(x6, y, x7 - x6, 3 * iRowHeight), ContentFont, brush, "回\n弹\n仪",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, x7 - x6, 3 * iRowHeight));

            x6 = x7;
            x7 = x7 + 2 * iColWidth;
            DrawText(g, new Rectangle(x6, y, x7 - x6, iRowHeight), ContentFont, brush, "型号",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, x7 - x6, iRowHeight));

            x6 = x7;
            x7 = x7 + 5 * iColWidth;
            DrawText(g, new Rectangle(x6, y, x7 - x6, iRowHeight), ContentFont, brush, part.GetStrings(11),
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, x7 - x6, iRowHeight));

            // Resetting to x+7 columns returns to the label column used by the model row, so the
            // number and calibration rows line up under it.
            x6 = x + 7 * iColWidth;
            x7 = x6 + 2 * iColWidth;
            DrawText(g, new Rectangle(x6, y + iRowHeight, x7 - x6, iRowHeight), ContentFont, brush, "编号",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y + iRowHeight, x7 - x6, iRowHeight));

            x6 = x7;
            x7 = x7 + 5 * iColWidth;
            DrawText(g, new Rectangle(x6, y + iRowHeight, x7 - x6, iRowHeight), ContentFont, brush,
                part.GetStrings(10), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y + iRowHeight, x7 - x6, iRowHeight));

            x6 = x + 7 * iColWidth;
            x7 = x6 + 2 * iColWidth;
            DrawText(g, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight), ContentFont, brush, "率定值",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight));

            x6 = x7;
            x7 = x7 + 5 * iColWidth;
            DrawText(g, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight), ContentFont, brush,
                part.GetStrings(16), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight));

            // The test date falls back to a backslash when it is absent, the same rule used for
            // the pour date.
            if (!part.TestTime.HasValue)
            {
                strOutput = @"\";
            }
            else
            {
                cur = part.TestTime.Value;
                strOutput = cur.ToString("yyyy年M月d日");
            }
            // The date label continues from the end of the calibration value, at x+14 columns, and
            // its value fills the rest of the row to iRight.
            x6 = x7;
            x7 = x7 + 5 * iColWidth;
            DrawText(g, new Rectangle(x6, y, x7 - x6, iRowHeight), ContentFont, brush, "检 测 日 期",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, x7 - x6, iRowHeight));

            x6 = x7;
            x7 = iRight;
            DrawText(g, new Rectangle(x6, y, x7 - x6, iRowHeight), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, x7 - x6, iRowHeight));

            // x1+11 columns is the same x+14-column edge, so the certificate labels in rows two
            // and three line up under the date label.
            x6 = x1 + 11 * iColWidth;
            x7 = x6 + 5 * iColWidth;
            DrawText(g, new Rectangle(x6, y + iRowHeight, x7 - x6, iRowHeight), ContentFont, brush, "回弹仪检定证号",
               PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y +  iRowHeight, x7 - x6, iRowHeight));

            x6 = x7;
            x7 = iRight;
            DrawText(g, new Rectangle(x6, y + iRowHeight, x7 - x6, iRowHeight), ContentFont, brush,
                part.GetStrings(19), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y+ iRowHeight, x7 - x6, iRowHeight));
            
            x6 = x1 + 11 * iColWidth;
            x7 = x6 + 5 * iColWidth;
            DrawText(g, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight), ContentFont, brush, "检测人员资格证号",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight));

            x6 = x7;
            x7 = iRight;
            // A missing qualification number prints "--"; otherwise GetPersonID(0) is printed as
            // returned.
            if (part.GetPersonID(0) != null)
                strOutput = part.GetPersonID(0);
            else
                strOutput = @"--";
            DrawText(g, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight), ContentFont, brush,
                strOutput, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y + 2 * iRowHeight, x7 - x6, iRowHeight));

            //表格3： 7行，2列，第1列窄,标题行称为10行计算
            y += 3 * iRowHeight;

            // The three description rows are skipped and a further 30-unit gap separates the
            // strength-table title from the record above.
            y += 30;
            DrawText(g, new Rectangle(x, y, iPageWidth, iTitleHeight), TitleFont, brush, "构 件 混 凝 土 强 度 计 算 表",
                PartPrintFormat.Alignment.Center);
            y += iTitleHeight;
            // Row1_1 keeps the top of the strength table; the label column, the column grid and
            // every area column are drawn from it.
            int Row1_1 = y;

            // x2 is reused here as the right edge of the label column. x16 is the width of one of
            // ten area columns, found by integer division, so any remainder is left to the last
            // column.
            x2 = x1 + 94;                                               //列线终止            
            int x16 = (iRight - x2) / 10;                               //列宽 ，x16为10份
            //行首

            DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "项目",
                PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "测区",
                PartPrintFormat.Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));
            // The diagonal divides the corner cell, with the item label drawn at the left and the
            // area label at the right.
            g.DrawLine(pen, new Point(x + 50, y), new Point(x2 - 50, y + iRowHeight));
            y += iRowHeight;

            //回弹值
            DrawText(g, new Rectangle(x, y, x11 - x, 5 * iRowHeight), ContentFont, brush,
                "回\n\n弹\n\n值", PartPrintFormat.Alignment.Center);
            // The five rebound-related rows share one vertical group label drawn in the narrow x11
            // column.
            g.DrawRectangle(pen, new Rectangle(x, y, x11 - x, 5 * iRowHeight));

            DrawText(g, new Rectangle(x11, y, x2 - x11, iRowHeight), ContentFont, brush, "测区平均值",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x11, y, x2 - x11, iRowHeight));

            y += iRowHeight;
            DrawText(g, new Rectangle(x11, y, x2 - x11, iRowHeight), ContentFont, brush, "角度修正值",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x11, y, x2 - x11, iRowHeight));

            y += iRowHeight;
            DrawText(g, new Rectangle(x11, y, x2 - x11, iRowHeight), ContentFont, brush, "角度修正后",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x11, y, x2 - x11, iRowHeight));

            y += iRowHeight;
            DrawText(g, new Rectangle(x11, y, x2 - x11, iRowHeight), ContentFont, brush, "浇筑面修正值",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x11, y, x2 - x11, iRowHeight));

            y += iRowHeight;
            DrawText(g, new Rectangle(x11, y, x2 - x11, iRowHeight), ContentFont, brush, "浇筑面修正后",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x11, y, x2 - x11, iRowHeight));

            //碳化深度
            y += iRowHeight;
            DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "平均碳化深度值(mm)",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));

            //混凝土强度
            y += iRowHeight;
            DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "测区强度值(MPa)",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));

            y += iRowHeight;
            bool bDisablePumping = prj.IsDisablePumpingCorrection();
            bool bShowPumping = false;
            // The pumping rows appear only when the project does not disable pumping correction
            // and the part's XinModify is zero or less. Otherwise the two rows show comparison
            // correction instead. The bShowPumping flag carries this choice into the value loop.
            if (!bDisablePumping && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "泵送混凝土修正值(MPa)",
                    PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));

                y += iRowHeight;
                DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "泵送混凝土修正后(MPa)",
                    PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));
                bShowPumping = true;
            }
            else
            {
                // In mode 1 the comparison correction is labelled as a unitless coefficient; in
                // any other mode it is labelled as a value in MPa.
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "比对修正系数",
                          PartPrintFormat.Alignment.Center);
                else
                    DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "比对修正值(MPa)",
                        PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));

                y += iRowHeight;
                DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "比对修正后(MPa)",
                    PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));
            }

            //表格5：一个十行矩阵，十列内容

            //表中的子表
            y = Row1_1;
            // The table is always ten rows: the header, five rebound rows, carbonation, strength
            // and the two correction rows. The frame is drawn at that fixed height whichever
            // correction rows were chosen.
            g.DrawRectangle(pen, new Rectangle(x, y, iPageWidth, 10 * iRowHeight));     //画最大份表格范围

            int iColOffSet = x2;                                //列overSet

            // Each pass outlines every other area column over the full height and every other row
            // across the area columns. The neighbouring cells get their borders from these shared
            // edges, so five passes produce the whole grid.
            for (int i = 0; i < _areaCountOfPage; i += 2)          //画各测区的表头
            {

                g.DrawRectangle(pen, new Rectangle(iColOffSet, y, x16, 10 * iRowHeight));
                g.DrawRectangle(pen, new Rectangle(x2, y + i * iRowHeight, iRight - x2, iRowHeight));
                // The column headers number the areas from the page's first area, two per pass,
                // across all ten columns.
                strOutput = string.Format("{0}", i + iAreaOffSetStart + 1);
                DrawText(g, new Rectangle(iColOffSet, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);
                iColOffSet += x16;

                strOutput = string.Format("{0}", i + iAreaOffSetStart + 2);
                DrawText(g, new Rectangle(iColOffSet, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);
                iColOffSet += x16;
            }

            for (int j = 0; j < _areaCountOfPage; j++)          //写下10行
            {
                y = Row1_1;
                // The last column is widened to reach iRight, taking up the remainder left by the
                // integer division. For example, a 457-unit span gives nine columns of 45 and a
                // last column of 52.
                if (j == _areaCountOfPage - 1)                  //写最后一区时，修改列宽
                    x16 = iRight - x2;
                y += iRowHeight;

                //获取测区数据，并计算结果
                CAreaData areadata = new CAreaData();
                // The table reads the areas again from the saved start index; CAreaData values
                // from the reading grid are not reused.
                areadata = part.GetArea(iAreaOffSetStart);


                if (areadata.AveVal <= 0.01)
                    strOutput = "--";
                else
                    strOutput = areadata.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);

                y += iRowHeight;
                // Corrections whose magnitude is 0.01 or less print "--", so both small positive
                // and small negative corrections are hidden.
                if (Math.Abs(areadata.AngleModifyVal) <= 0.01)
                    strOutput = "--";
                else
                    strOutput = areadata.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);

                y += iRowHeight;
                // The corrected average is the sum of the average and the angle correction. For
                // example, 35.2 plus -3.1 gives 32.1, and a sum of 0.01 or less prints "--".
                if (areadata.AveVal + areadata.AngleModifyVal <= 0.01)
                    strOutput = "--";
                else
                    strOutput = (areadata.AveVal + areadata.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);

                y += iRowHeight;
                if (Math.Abs(areadata.SideModifyVal) <= 0.01)
                    strOutput = "--";
                else
                    strOutput = areadata.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);

                y += iRowHeight;
                // The surface-corrected value adds SideModifyVal to the angle-corrected sum and
                // uses the same 0.01 cutoff.
                if (areadata.AveVal + areadata.AngleModifyVal + areadata.SideModifyVal <= 0.01)
                    strOutput = "--";
                else
                    strOutput = (areadata.AveVal + areadata.AngleModifyVal + areadata.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);

                y += iRowHeight;
                // Casting-surface evaluation shows each area's own carbonation depth. Any other
                // evaluation repeats the part-wide average in every column.
                if (part.PartEva == PartEvaluation.Casting)     //浇筑面评定，则输出测区数据
                {
                    strOutput = areadata.GetAveCarb();
                }
                else
                {
                    strOutput = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);

                y += iRowHeight;
                // The zero-or-negative test runs first, so a sentinel value only reaches its
                // branch if it is positive. The two sentinels are replaced by the part's own
                // minimum or maximum strength text instead of a number.
                if (areadata.AreaStrength <= 0)
                    strOutput = "--";
                else if (areadata.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strOutput = part.csMinStrength;
                else if (areadata.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strOutput = part.csMaxStrength;
                else
                    strOutput = areadata.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                    PartPrintFormat.Alignment.Center);

                if (bShowPumping)
                {
                    y += iRowHeight;
                    if (Math.Abs(areadata.PumpModifyVal) <= 0.01)
                        strOutput = "--";
                    else
                        strOutput = areadata.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                        PartPrintFormat.Alignment.Center);

                    y += iRowHeight;
                    if (areadata.AreaStrengthHS <= 0)
                        strOutput = "--";
                    else if (areadata.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strOutput = part.csMinStrength;
                    else if (areadata.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strOutput = part.csMaxStrength;
                    else
                        strOutput = areadata.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                        PartPrintFormat.Alignment.Center);
                }
                else
                {
                    y += iRowHeight;
                    // The comparison correction shows "--" when it holds the NullModify marker or
                    // when the project's mode is 0, whatever the stored value is.
                    if (areadata.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        strOutput = "--";
                    else
                        strOutput = areadata.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                        PartPrintFormat.Alignment.Center);

                    y += iRowHeight;
                    if (areadata.AreaStrengthHS <= 0)
                        strOutput = "--";
                    else if (areadata.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strOutput = part.csMinStrength;
                    else if (areadata.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strOutput = part.csMaxStrength;
                    else
                        strOutput = areadata.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x2, y, x16, iRowHeight), ContentFont, brush, strOutput,
                        PartPrintFormat.Alignment.Center);
                }

                // x2 moves one column right for the next area. The loop stops after the part's
                // last area, leaving the remaining columns empty.
                x2 += x16;
                iAreaOffSetStart++;
                if (iAreaOffSetStart >= part.AreaCount) { break; }
            }

            //表格6： 3行，2列，第1列窄
            x2 = x1 + 94;
            x16 = (iRight - x2) / 10;
            y = Row1_1;
            // The footer starts directly below the ten-row table whichever correction rows were
            // drawn, because the table height never changes.
            y += 10 * iRowHeight;

            DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "强度计算(MPa)",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));

            strOutput = part.PartConclusion;
            DrawText(g, new Rectangle(x2, y, iRight - x2, iRowHeight), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y, iRight - x2, iRowHeight));

            y += iRowHeight;
            DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "测区强度换算测强曲线",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));

            // The curve name is looked up from the part's calculation mode, so parts in one
            // project can show different curves.
            strOutput = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(x2, y, iRight - x2, iRowHeight), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y, iRight - x2, iRowHeight));

            y += iRowHeight;
            DrawText(g, new Rectangle(x, y, x2 - x, iRowHeight), ContentFont, brush, "执行标准",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, iRowHeight));

            strOutput = prj.GetSpecName(0);
            DrawText(g, new Rectangle(x2, y, iRight - x2, iRowHeight), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y, iRight - x2, iRowHeight));

            //表格7：备注行 1行，2列，第1列窄
            y += iRowHeight;
            // The remark text is GetStrings(1) appended to a fixed prefix inside one full-width
            // cell.
            strOutput = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(x, y, iPageWidth, iRowHeight), ContentFont, brush, strOutput,
                PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x, y, iPageWidth, iRowHeight));

            //表格8：检测人员 1行， 3列
            y += iRowHeight;

            // The tester label is always printed. The reviewer and approver labels at 7 and 14
            // columns depend on settings 2 and 3.
            DrawText(g, new Rectangle(x, y, x1 - x, iRowHeight), ContentFont, brush, "检测:",
                 PartPrintFormat.Alignment.Center);

            if (GetSetting(2))
                DrawText(g, new Rectangle(x + 7 * iColWidth, y, x1 - x, iRowHeight), ContentFont, brush, "复核:",
                PartPrintFormat.Alignment.Center);

            if (GetSetting(3))
                DrawText(g, new Rectangle(x + 14 * iColWidth, y, x1 - x, iRowHeight), ContentFont, brush, "审核:",
                PartPrintFormat.Alignment.Center);

            // Names or signature images start 60 units right of each label, leaving room for the
            // label text.
            int tx0 = x + 60;
            int tx1 = x + 7 * iColWidth+60;
            int tx2 = x + 14 * iColWidth+60;
            // Setting 4 prints names as text and takes precedence. Setting 5 prints images only
            // when setting 4 is off. With neither, only the labels appear.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(tx0, y, x1 - x, iRowHeight), ContentFont, brush, part.GetPersons(0),
                    PartPrintFormat.Alignment.Left);

                if (GetSetting(2))
                    DrawText(g, new Rectangle(tx1, y, x1 - x, iRowHeight), ContentFont, brush, part.GetPersons(1),
                        PartPrintFormat.Alignment.Left);

                if (GetSetting(3))
                    DrawText(g, new Rectangle(tx2, y, x1 - x, iRowHeight), ContentFont, brush, part.GetPersons(2),
                        PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(5))
            {
                // Each image is placed at the same offset and row as the matching text name, and
                // settings 2 and 3 gate the extra signers as they do for text.
                PrintImage(g, tx0, y, part.GetPersonPath(0));

                if (GetSetting(2))
                    PrintImage(g, tx1, y, part.GetPersonPath(1));

                if (GetSetting(3))
                    PrintImage(g, tx2, y, part.GetPersonPath(2));              
            }

            //释放对象

            TitleFont.Dispose();
            // The fonts and the string format are created on every page, so they are released at
            // the end of each call.
            ContentFont.Dispose();
            SubTitleFont.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
    }
}
