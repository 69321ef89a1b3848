/*
 * Draws one page of a portrait rebound-hammer record sheet for a single member, using the
 * inherited DrawText, PrintImage, GetSetting and TableSets helpers. The page is laid out top to
 * bottom with a running y cursor: the header, a project and member block, a readings grid for up
 * to ten areas, the test-face and instrument block, a strength calculation table for the same ten
 * areas, then the conclusion, curve, standard, remarks and signatures. The print framework calls
 * Print once per page. Each call sets e.HasMorePages and advances the page counters kept on the
 * instance, so the next call continues with the next block of ten areas.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Newtonsoft.Json;
using DataModule;
using System.Windows.Forms;

namespace PrintModule
{
    ///
    /// <summary>
    /// 原始记录打印格式3,2013-10-15
    /// </summary>
    ///
    [Serializable()]
    public class PartPrintV03 : PartPrintFormat
    {
        /// <summary>
        /// Sets up portrait printing with ten areas per page and resets the page counters. The
        /// readings grid and the calculation table both assume exactly _areaCountOfPage rows or
        /// columns, so changing the ten here changes both layouts.
        /// </summary>
        public PartPrintV03()
        {
            _name = "纵向03-江苏丹徒";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-15";
            _isTransversePrint = false;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        // 方法重载
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            #region 基本信息

            /// 公用变量
            int lMargin = e.MarginBounds.Left;
            // All geometry is absolute and derived from the margin box, so every later cell
            // position is an offset from these three values.
            int tMargin = e.MarginBounds.Top;
            int rMargin = e.MarginBounds.Right;

            int h = 25; // 标准行高
            int h1 = 30;// 字体较大行高
            int w = 26; // 标准列长

            // This usable width is the width of every full-width row and of the outer frames of
            // both tables.
            int horLength = rMargin - lMargin;
            Graphics g = e.Graphics;
            // These fonts, the brush, the pen and the string format are disposed at the end of the
            // method. The brush and pen are created here as well.
            Font title1 = new Font("宋体", 16, System.Drawing.FontStyle.Bold);
            Font fText1 = new Font("宋体", 11);
            Font fText2 = new Font("宋体", 12, System.Drawing.FontStyle.Bold);
            Brush TextBrush = new SolidBrush(Color.Black);
            Pen p = new Pen(TextBrush);
            StringFormat stringFormatLC = new StringFormat();
            stringFormatLC.Alignment = StringAlignment.Center;
            stringFormatLC.LineAlignment = StringAlignment.Center;
            // LineLimit stops a partly visible last line from being drawn when a caption is taller
            // than its cell.
            stringFormatLC.FormatFlags = StringFormatFlags.LineLimit;

            string str = "";
            int i, j;

            /// 打印信息
            int xRangeMin = lMargin;
            int yRangeMin = tMargin;
            // This is the index of the first area on this page, taken from how many pages of this
            // member have already been printed. colOffset advances through the readings grid,
            // while colI keeps the same start index for the calculation table further down.
            int colOffset = _pageInPartOffSet * AreaCountOfPage;
            int colI = colOffset;

            // The member needs (AreaCount - 1) / AreaCountOfPage + 1 pages. For example, 23 areas
            // at 10 per page gives 22 / 10 = 2, so pages at offsets 0 and 1 report more pages and
            // offset 2 is the last.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Integer ceiling of AreaCount / AreaCountOfPage. Here 10 areas give 1 page and 11
            // give 2. The result only decides whether a page number is printed.
            int TotalPage = (part.AreaCount - 1) / AreaCountOfPage + 1;

            //-----------------------------打印页信息-----------------------------
            if ((TotalPage > 1 || !TableSets[0]) && TableSets[1])
            {
                // The page number appears only when the second table setting is on, and either the
                // member spans several pages or the first setting is off. PageOffSet is
                // incremented only in that case, so it counts numbered pages across the whole
                // print run rather than pages of this member.
                str = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(rMargin - 300, yRangeMin - 40, 300, h),
                    fText1, TextBrush, str, Alignment.Right);
                PageOffSet++;
            }
            //-----------------------------打印抬头-----------------------------
            g.DrawString(BaseUnitTable.Field_Name, fText2, TextBrush,
                new Rectangle(xRangeMin, yRangeMin, horLength, h1), stringFormatLC);
            // The cursor moves down after each header line. The unit name and the title each take
            // one large-font row.
            yRangeMin += h1;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", title1, TextBrush,
                new Rectangle(xRangeMin, yRangeMin, horLength, h1), stringFormatLC);
            yRangeMin += h1;

            // The record number joins the project's basic string 2, which also fills the
            // commission-number cell below, with the member's string 2, separated by a hyphen.
            str = string.Format("原始记录编号：{0}-{1}", prj.GetBasicString(2), part.GetStrings(2));
            DrawText(g, new Rectangle(xRangeMin + 50, yRangeMin, rMargin - xRangeMin - 50, h),
                fText1, TextBrush, str, Alignment.Left);

            #endregion

            #region 表格填充
            // 表格信息

            int lx_1 = xRangeMin + 3 * w;
            // The column edges are multiples of the 26-unit grid. With a left margin of 100 and a
            // right margin of 750: lx_1 = 178, lx_2 = 464, lx_3 = 542, and lx_4 = 594 (after 16
            // reading columns). lx_5 = 672 splits the rest equally between the Rm and carbonation
            // columns.
            int lx_2 = lx_1 + 11 * w;
            int lx_3 = lx_2 + 3 * w;
            int lx_4 = lx_1 + 16 * w;
            int lx_5 = lx_4 + (rMargin - lx_4) / 2;

            //<--------------------------抬头信息-------------------------->

            stringFormatLC.Alignment = StringAlignment.Near;
            stringFormatLC.FormatFlags = StringFormatFlags.LineLimit;

            // One blank large row separates the record number from the table.
            yRangeMin += h1;
            // 表格第1行
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, h),
                fText1, TextBrush, "委托单位", Alignment.Center);
            // Each cell is drawn as text followed by its own border. Shared edges between
            // neighbouring cells are therefore drawn twice, which draws them the same either way.
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, h));
            DrawText(g, new Rectangle(lx_1, yRangeMin, lx_2 - lx_1, h),
                fText1, TextBrush, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(p, new Rectangle(lx_1, yRangeMin, lx_2 - lx_1, h));
            DrawText(g, new Rectangle(lx_2, yRangeMin, lx_3 - lx_2, h),
                fText1, TextBrush, "委托编号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_2, yRangeMin, lx_3 - lx_2, h));
            DrawText(g, new Rectangle(lx_3, yRangeMin, rMargin - lx_3, h),
                fText1, TextBrush, prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(p, new Rectangle(lx_3, yRangeMin, rMargin - lx_3, h));
            yRangeMin += h;

            // 表格第2行
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, 40),
                fText1, TextBrush, "工程名称", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, 40));
            str = prj.PrjName;
            // Project names longer than 15 characters are broken after the fifteenth character.
            // The row is 40 high instead of h so that two lines of fText1 fit.
            if (str.Length > 15)
                str = str.Insert(15, "\n");
            DrawText(g, new Rectangle(lx_1, yRangeMin, lx_2 - lx_1, 40),
                fText1, TextBrush, str, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(lx_1, yRangeMin, lx_2 - lx_1, 40));
            DrawText(g, new Rectangle(lx_2, yRangeMin, lx_3 - lx_2, 40),
                fText1, TextBrush, "设计等级", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_2, yRangeMin, lx_3 - lx_2, 40));
            // A member without a design class shows a backslash rather than the enum name.
            str = (part.DesignClass == DesignClass.None) ? "\\" : part.DesignClass.ToString();
            DrawText(g, new Rectangle(lx_3, yRangeMin, rMargin - lx_3, 40),
                fText1, TextBrush, str, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(lx_3, yRangeMin, rMargin - lx_3, 40));
            yRangeMin += 40;

            // 表格第3行
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, h),
                fText1, TextBrush, "构件名称", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, h));
            DrawText(g, new Rectangle(lx_1, yRangeMin, lx_2 - lx_1, h),
                fText1, TextBrush, part.PartName, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(lx_1, yRangeMin, lx_2 - lx_1, h));
            DrawText(g, new Rectangle(lx_2, yRangeMin, lx_3 - lx_2, h),
                fText1, TextBrush, "浇筑日期", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_2, yRangeMin, lx_3 - lx_2, h));
            // d starts as the current time only so that it is assigned. It is overwritten whenever
            // a pour or test date exists, and it is never printed when the date is null.
            DateTime d = DateTime.Now;
            if (part.PourTime == null)
            {
                str = "\\";
            }
            else
            {
                d = (DateTime)part.PourTime;
                // The date is formatted with Chinese year, month and day characters and no zero
                // padding.
                str = d.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(lx_3, yRangeMin, rMargin - lx_3, h),
                fText1, TextBrush, str, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(lx_3, yRangeMin, rMargin - lx_3, h));
            yRangeMin += h;

            // 表格第4行
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, h),
                fText1, TextBrush, "编  号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, h));
            // The caption spans all 16 reading columns, from lx_1 to lx_4.
            DrawText(g, new Rectangle(lx_1, yRangeMin, 16 * w, h),
                fText1, TextBrush, "回\u3000弹\u3000值\u3000Ri", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1, yRangeMin, 16 * w, h));
            // The Rm and carbonation captions are 2*h tall so that they also cover the next row,
            // which is why only the left cells get a second row below.
            DrawText(g, new Rectangle(lx_4, yRangeMin, lx_5 - lx_4, 2 * h),
                fText1, TextBrush, "Rm", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_4, yRangeMin, lx_5 - lx_4, 2 * h));
            DrawText(g, new Rectangle(lx_5, yRangeMin, rMargin - lx_5, 2 * h),
                fText1, TextBrush, "碳化深度\r\n(mm)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_5, yRangeMin, rMargin - lx_5, 2 * h));
            yRangeMin += h;

            // 表格第5行
            int measureColumn = (int)(xRangeMin + 1.5 * w);
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, measureColumn - xRangeMin, h),
                fText1, TextBrush, "构件", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, measureColumn - xRangeMin, h));
            DrawText(g, new Rectangle(measureColumn, yRangeMin, lx_1 - measureColumn, h),
                fText1, TextBrush, "测区", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(measureColumn, yRangeMin, lx_1 - measureColumn, h));
            // Numbers the 16 reading positions 1 to 16 above the grid.
            for (i = 0; i < 16; i++)
            {
                str = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(lx_1 + i * w, yRangeMin, w, h),
                    fText1, TextBrush, str, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(lx_1 + i * w, yRangeMin, w, h));
            }
            yRangeMin += h;

            //<-------------------------测量表格---------------------------->

            int y2Offset = yRangeMin + _areaCountOfPage * h;
            // The member ID is centred in one cell spanning all ten area rows, and the outer frame
            // is drawn at full height whatever the number of areas.
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, measureColumn - xRangeMin, _areaCountOfPage * h),
                fText1, TextBrush, part.PartID, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, measureColumn - xRangeMin, _areaCountOfPage * h));
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, horLength, _areaCountOfPage * h));
            for (i = 0; i < _areaCountOfPage; i++)
            {
                // Area labels are 1-based. On the second page of a member the first label is 11.
                str = string.Format("{0}", colOffset + 1);
                DrawText(g, new Rectangle(measureColumn, yRangeMin, lx_1 - measureColumn, h),
                    fText1, TextBrush, str, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(measureColumn, yRangeMin, lx_1 - measureColumn, h));
                CAreaData da = new CAreaData();
                da = part.GetArea(colOffset);
                for (j = 0; j < 16; j++)
                {
                    // A negative reading marks an empty position and prints as "--". Other
                    // readings print as whole numbers.
                    if (da.GetRebondDataAt(j) < 0)
                        str = "--";
                    else
                    {
                        int data = da.GetRebondDataAt(j);
                        str = data.ToString();
                    }
                    DrawText(g, new Rectangle(lx_1 + j * w, yRangeMin, w, h),
                        fText1, TextBrush, str, Alignment.Center);
                    g.DrawRectangle(p, new Rectangle(lx_1 + j * w, yRangeMin, w, h));
                }
                // An average at or below 0.01 is treated as no data. Otherwise it is shown to one
                // decimal place, for example 35.24 prints as 35.2.
                if (da.AveVal <= 0.01)
                    str = "--";
                else
                    str = da.AveVal.ToString("N1");
                DrawText(g, new Rectangle(lx_4, yRangeMin, lx_5 - lx_4, h),
                    fText1, TextBrush, str, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(lx_4, yRangeMin, lx_5 - lx_4, h));
                str = da.GetAveCarb();
                DrawText(g, new Rectangle(lx_5, yRangeMin, rMargin - lx_5, h),
                    fText1, TextBrush, str, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(lx_5, yRangeMin, rMargin - lx_5, h));
                colOffset++;
                yRangeMin += h;
                // Stops after the member's last area, leaving the remaining rows of a short last
                // page blank inside the frame.
                if (colOffset >= part.AreaCount)
                    break;
            }
            // Advances the instance's page-within-member offset once per page. The next Print call
            // then starts ten areas further on, and this page's HasMorePages was decided before
            // the increment.
            _pageInPartOffSet++;

            //<-------------------------第2部分数据开始---------------------------->

            yRangeMin = y2Offset;
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, 2 * h),
                fText1, TextBrush, "测面状态", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, lx_1 - xRangeMin, 2 * h));
            // Test-face string 1 fills the upper cell. Strings 2 and 3 are joined with a comma in
            // the lower cell, and string 0 goes under the test-angle label.
            DrawText(g, new Rectangle(lx_1, yRangeMin, 3 * w, h),
                fText1, TextBrush, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1, yRangeMin, 3 * w, h));
            str = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(lx_1, yRangeMin + h, 3 * w, h),
                fText1, TextBrush, str, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1, yRangeMin + h, 3 * w, h));
            DrawText(g, new Rectangle(xRangeMin, yRangeMin + 2 * h, lx_1 - xRangeMin, h),
                fText1, TextBrush, "测试角度", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin + 2 * h, lx_1 - xRangeMin, h));
            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(lx_1, yRangeMin + 2 * h, 3 * w, h),
                fText1, TextBrush, str, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1, yRangeMin + 2 * h, 3 * w, h));
            // One cell three rows tall holds the vertical "rebound hammer" caption. Its model,
            // number and calibration value sit to its right in member strings 11, 10 and 16.
            DrawText(g, new Rectangle(lx_1 + 3 * w, yRangeMin, w, 3 * h),
                fText1, TextBrush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 3 * w, yRangeMin, w, 3 * h));

            DrawText(g, new Rectangle(lx_1 + 4 * w, yRangeMin, 2 * w, h),
                fText1, TextBrush, "型号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 4 * w, yRangeMin, 2 * w, h));
            DrawText(g, new Rectangle(lx_1 + 6 * w, yRangeMin, 5 * w, h),
                fText1, TextBrush, part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 6 * w, yRangeMin, 5 * w, h));
            DrawText(g, new Rectangle(lx_1 + 4 * w, yRangeMin + h, 2 * w, h),
                fText1, TextBrush, "编号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 4 * w, yRangeMin + h, 2 * w, h));
            DrawText(g, new Rectangle(lx_1 + 6 * w, yRangeMin + h, 5 * w, h),
                fText1, TextBrush, part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 6 * w, yRangeMin + h, 5 * w, h));
            DrawText(g, new Rectangle(lx_1 + 4 * w, yRangeMin + 2 * h, 2 * w, h),
                fText1, TextBrush, "率定值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 4 * w, yRangeMin + 2 * h, 2 * w, h));
            DrawText(g, new Rectangle(lx_1 + 6 * w, yRangeMin + 2 * h, 5 * w, h),
                fText1, TextBrush, part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 6 * w, yRangeMin + 2 * h, 5 * w, h));

            if (part.TestTime == null)
            {
                str = "\\";
            }
            else
            {
                d = (DateTime)part.TestTime;
                str = d.ToString("yyyy年M月d日");
            }
            // The test date and the certificate and qualification numbers fill a caption column
            // five units wide starting at lx_1 + 11w. The values run from lx_1 + 16w to the right
            // margin.
            DrawText(g, new Rectangle(lx_1 + 11 * w, yRangeMin, 5 * w, h),
                fText1, TextBrush, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 11 * w, yRangeMin, 5 * w, h));
            DrawText(g, new Rectangle(lx_1 + 16 * w, yRangeMin, rMargin - lx_1 - 16 * w, h),
                fText1, TextBrush, str, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 16 * w, yRangeMin, rMargin - lx_1 - 16 * w, h));
            DrawText(g, new Rectangle(lx_1 + 11 * w, yRangeMin + h, 5 * w, h),
                fText1, TextBrush, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 11 * w, yRangeMin + h, 5 * w, h));
            DrawText(g, new Rectangle(lx_1 + 16 * w, yRangeMin + h, rMargin - lx_1 - 16 * w, h),
                fText1, TextBrush, part.GetStrings(19), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 16 * w, yRangeMin + h, rMargin - lx_1 - 16 * w, h));
            DrawText(g, new Rectangle(lx_1 + 11 * w, yRangeMin + 2 * h, 5 * w, h),
                fText1, TextBrush, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 11 * w, yRangeMin + 2 * h, 5 * w, h));
            // If the first tester has no ID, the cell shows "--".
            if (part.GetPersonID(0) != null)
                str = part.GetPersonID(0);
            else
                str = "--";
            DrawText(g, new Rectangle(lx_1 + 16 * w, yRangeMin + 2 * h, rMargin - lx_1 - 16 * w, h),
                fText1, TextBrush, str, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(lx_1 + 16 * w, yRangeMin + 2 * h, rMargin - lx_1 - 16 * w, h));
            // The block is three rows tall, which moves the cursor past it.
            yRangeMin += 3 * h;
            #endregion

            #region 结论计算

            yRangeMin += h1;

            DrawText(g, new Rectangle(xRangeMin, yRangeMin, horLength, h1), title1, TextBrush,
                "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            yRangeMin += h1;
            // The calculation table uses its own label width of lx_1 + 94 and splits the rest into
            // ten equal integer columns. With x3Offset = 272 and rMargin = 750, rollLength is 478
            // / 10 = 47, and the 8-unit remainder goes to the last column later.
            int y3Offset = yRangeMin, x3Offset = lx_1 + 94, rollLength = (rMargin - x3Offset) / 10;
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                fText1, TextBrush, "项目", Alignment.Left);
            // The same corner cell carries "item" on the left and "area" on the right, separated
            // by the diagonal drawn below.
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                fText1, TextBrush, "测区", Alignment.Right);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
            g.DrawLine(p, new Point(xRangeMin + 50, yRangeMin), new Point(x3Offset - 50, yRangeMin + h));
            yRangeMin += h;

            // One label five rows tall groups the five rebound-value rows: the average, the angle
            // correction and its result, and the casting-face correction and its result.
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, measureColumn - xRangeMin, 5 * h),
                fText1, TextBrush, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, measureColumn - xRangeMin, 5 * h));
            DrawText(g, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h),
                fText1, TextBrush, "测区平均值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h),
                fText1, TextBrush, "角度修正值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h),
                fText1, TextBrush, "角度修正后", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h),
                fText1, TextBrush, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h),
                fText1, TextBrush, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(measureColumn, yRangeMin, x3Offset - measureColumn, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                fText1, TextBrush, "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                fText1, TextBrush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
            yRangeMin += h;

            #region 是否采用泵送混凝土
            // Pump-concrete rows replace the comparison rows only when pumping correction is
            // enabled and the member's XinModify is not positive. Either branch adds exactly two
            // rows, so the table is always ten rows, matching the 10*h frame.
            bool disablePumpingCorr = prj.IsDisablePumpingCorrection();
            bool hasPumpModify = false;
            if (disablePumpingCorr == false && part.XinModify <= 0d)
            {
                DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                    fText1, TextBrush, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
                yRangeMin += h;
                DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                    fText1, TextBrush, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
                yRangeMin += h;
                hasPumpModify = true;
            }
            else
            {
                // In specification modify mode 1 the comparison row is labelled as a coefficient.
                // Any other mode labels it as a value in MPa.
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                        fText1, TextBrush, "比对修正系数", Alignment.Center);
                else
                    DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                        fText1, TextBrush, "比对修正值(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
                yRangeMin += h;
                DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                    fText1, TextBrush, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
                yRangeMin += h;
            }
            #endregion

            // Returns to the table top to draw the grid lines over the labels already written.
            yRangeMin = y3Offset;
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, horLength, 10 * h));
            int vOffset = x3Offset;
            // Steps two columns at a time. Each step frames one full-height column and one
            // full-width band for the even row. Edges shared with the unframed columns and rows in
            // between complete the grid, and the area numbers for both columns are written in the
            // header row.
            for (i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(p, new Rectangle(vOffset, yRangeMin, rollLength, 10 * h));
                g.DrawRectangle(p, new Rectangle(x3Offset, yRangeMin + i * h, rMargin - x3Offset, h));
                str = string.Format("{0}", i + colI + 1);
                DrawText(g, new Rectangle(vOffset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                vOffset += rollLength;
                str = string.Format("{0}", i + colI + 2);
                DrawText(g, new Rectangle(vOffset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                vOffset += rollLength;
            }
            // Fills one area column per pass. Each pass restarts at the table top and skips the
            // header row.
            for (j = 0; j < _areaCountOfPage; j++)
            {
                yRangeMin = y3Offset;
                // The last column takes everything left up to the right margin, which absorbs the
                // remainder of the integer division, for example 750 - 695 = 55 instead of 47.
                if (j == _areaCountOfPage - 1)
                    rollLength = rMargin - x3Offset;
                // 平均值
                yRangeMin += h;
                CAreaData a = new CAreaData();
                a = part.GetArea(colI);
                if (a.AveVal <= 0.01)
                    str = "--";
                else
                    str = a.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                yRangeMin += h;

                // A correction whose magnitude is at most 0.01 is shown as "--". A negative
                // correction such as -2.3 still prints.
                if (Math.Abs(a.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = a.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                yRangeMin += h;
                // The corrected value is the average plus the angle correction. For example, 35.2
                // + (-2.3) gives 32.9, and a result at or below 0.01 prints as "--".
                if ((a.AveVal + a.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = (a.AveVal + a.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                yRangeMin += h;
                if (Math.Abs(a.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = a.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                yRangeMin += h;
                // The casting-face result adds the face correction on top of the angle-corrected
                // value. For example, 32.9 + 1.1 gives 34.0.
                if ((a.AveVal + a.AngleModifyVal + a.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = (a.AveVal + a.AngleModifyVal + a.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                yRangeMin += h;
                // With EEVA evaluation each area shows its own carbonation depth. Otherwise every
                // column repeats the member-level depth.
                if (part.PartEva == PartEvaluation.EEVA)
                {
                    str = a.GetAveCarb();
                }
                else
                {
                    str = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                yRangeMin += h;
                // A non-positive strength prints as "--". The two mask values from Configuration
                // are replaced by the member's min and max strength text, and any other value
                // prints to one decimal place.
                if (a.AreaStrength <= 0 )
                    str = "--";
                else if(a.AreaStrength == Configuration.STRENGTH_MIN_MASK )
                    str = part.csMinStrength;
                else if(a.AreaStrength == Configuration.STRENGTH_MAX_MASK )
                    str = part.csMaxStrength;
                else
                    str = a.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                    fText1, TextBrush, str, Alignment.Center);
                yRangeMin += h;
                // This choice must match the labels chosen above, because hasPumpModify was set in
                // the same branch that wrote the row captions.
                if (hasPumpModify)
                {
                    if (Math.Abs(a.PumpModifyVal) <= 0.01)
                        str = "--";
                    else
                        str = a.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                        fText1, TextBrush, str, Alignment.Center);
                    yRangeMin += h;
                    if (a.AreaStrengthHS <= 0)
                        str = "--";
                    else if(a.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if(a.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK )
                        str = part.csMaxStrength;
                    else
                        str = a.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                        fText1, TextBrush, str, Alignment.Center);
                    yRangeMin += h;
                }
                else
                {
                    // The comparison value is blank when the area has the NullModify marker or the
                    // specification modify mode is 0, even if a value is stored.
                    if (a.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        str = "--";
                    else
                        str = a.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                        fText1, TextBrush, str, Alignment.Center);
                    yRangeMin += h;
                    // The corrected strength uses the same masking rules as the area strength
                    // above.
                    if (a.AreaStrengthHS <= 0)
                        str = "--";
                    else if (a.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (a.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else
                        str = a.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x3Offset, yRangeMin, rollLength, h),
                        fText1, TextBrush, str, Alignment.Center);
                    yRangeMin += h;
                }
                // Moves right one column and onto the next area. The loop stops after the member's
                // last area, which leaves the remaining columns empty.
                x3Offset += rollLength;
                colI++;
                if (colI >= part.AreaCount)
                    break;
            }
            #endregion

            yRangeMin = y3Offset;
            // The loop moved x3Offset across the columns, so it is restored to the label width
            // before the footer rows, which sit ten rows below the table top.
            x3Offset = lx_1 + 94;
            yRangeMin += 10 * h;

            DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                fText1, TextBrush, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
            // The conclusion text is printed as stored on the member in one full-width value cell.
            str = part.PartConclusion;
            DrawText(g, new Rectangle(x3Offset, yRangeMin, rMargin - x3Offset, h),
                fText1, TextBrush, str, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x3Offset, yRangeMin, rMargin - x3Offset, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                fText1, TextBrush, "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
            // The curve name is looked up from the project using the member's calculation mode.
            // The standard always uses specification index 0.
            str = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(x3Offset, yRangeMin, rMargin - x3Offset, h),
                fText1, TextBrush, str, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x3Offset, yRangeMin, rMargin - x3Offset, h));
            yRangeMin += h;
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h),
                fText1, TextBrush, "执行标准", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, x3Offset - xRangeMin, h));
            str = prj.GetSpecName(0);
            DrawText(g, new Rectangle(x3Offset, yRangeMin, rMargin - x3Offset, h),
                fText1, TextBrush, str, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x3Offset, yRangeMin, rMargin - x3Offset, h));
            yRangeMin += h;

            // 备注信息
            str = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, horLength, h),
                fText1, TextBrush, str, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(xRangeMin, yRangeMin, horLength, h));
            yRangeMin += h;

            // 检测人单元格
            DrawText(g, new Rectangle(xRangeMin, yRangeMin, 3 * w, h),
                fText1, TextBrush, "检测:", Alignment.Center);
            // The tester label is always printed. The checker and approver labels depend on
            // settings 2 and 3, which also decide whether the matching name or image is drawn.
            if (GetSetting(2))
                DrawText(g, new Rectangle(xRangeMin + 7 * w, yRangeMin, 3 * w, h),
                    fText1, TextBrush, "复核:", Alignment.Center);
            if (GetSetting(3))
                DrawText(g, new Rectangle(xRangeMin + 14 * w, yRangeMin, 3 * w, h),
                    fText1, TextBrush, "审核:", Alignment.Center);
            // Each name or signature starts 60 units right of its label's left edge, inside the
            // 78-wide label area.
            int tPerson = xRangeMin + 60;
            int cPerson = xRangeMin + 7 * w + 60;
            int aPerson = xRangeMin + 14 * w + 60;
            // Setting 4, names as text, takes precedence over setting 5, signature images. If
            // neither is set, only the labels appear.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(tPerson, yRangeMin, 3 * w, h),
                    fText1, TextBrush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(cPerson, yRangeMin, 3 * w, h),
                        fText1, TextBrush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(aPerson, yRangeMin, 3 * w, h),
                        fText1, TextBrush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, tPerson, yRangeMin, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, cPerson, yRangeMin, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, aPerson, yRangeMin, part.GetPersonPath(2));
            }
            // The fonts, brush, pen and string format created at the start are released here.
            title1.Dispose();
            fText1.Dispose();
            fText2.Dispose();
            p.Dispose();
            TextBrush.Dispose();
            stringFormatLC.Dispose();

        }

    }
}
