/*
 * Draws one printed page of a concrete rebound-hammer test record for a member, and is called once
 * per page while the printer keeps asking for more. Print reads the current block of ten areas
 * from PageInPartOffSet, lays out the header rows, the rebound and carbonation grid, and the
 * instrument and test details. It then draws a ten-column strength table with corrections,
 * followed by conclusion, curve, standard and signatures. The paging fields PageInPartOffSet and
 * PageOffSet carry state between calls, so each call advances them, and the caller must reset them
 * before a new member is printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 纵向打印格式21
    /// </summary>
    [Serializable]
    class PartPrintV21 : PartPrintFormat
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public PartPrintV21()
        {
            _name = "纵向21-示例客户格式";
            _note = "打印方向：纵向打印\r\n创建时间：2015-01-6";
            _isTransversePrint = false;
            // Ten areas go on each page. The strength table below divides its width into ten
            // columns and draws ten rows on its own, so the grid and the table line up only while
            // this stays 10.
            _areaCountOfPage = 10;

            // These counters change on every Print call. PageInPartOffSet starts at 0 so that the
            // first page shows areas 1 to 10.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }
        /// <summary>
        /// 打印当前构件的打印方法。
        /// </summary>
        /// <param name="prj">打印构件的工程</param>
        /// <param name="part">当前构件</param>
        /// <param name="e">打印事件</param>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // Widens the printable band 30 pixels past each side margin, so tableWidth is the
            // margin width plus 60.
            int x0 = e.MarginBounds.Left - 30;
            int y0 = e.MarginBounds.Top;
            int x1 = e.MarginBounds.Right + 30;

            int lineHeight = 25;
            int lineHeight2 = 30;
            // Every column position below is a multiple of this 26-pixel step. The sixteen rebound
            // columns, for example, take 16 × 26 = 416 pixels.
            int xStep = 26;
            int tableWidth = x1 - x0;

            Graphics g = e.Graphics;
            Font font1 = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 11);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            sFormat.FormatFlags = StringFormatFlags.LineLimit;

            int x = x0;
            int y = y0;
            // Turns the page index within the member into its first area index. Page 2 starts at
            // area index 20, which prints as area 21.
            int firstAreaIndex = PageInPartOffSet * AreaCountOfPage;
            int areaIndex = firstAreaIndex;

            // The page index of the last block is (AreaCount − 1) / 10 in integer division. With
            // 23 areas that is 2, so pages 0 and 1 report more pages and page 2 ends the job. With
            // 10 areas it is 0, so there is only one page.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;

            // This is the number of pages the member needs, for example 3 for 23 areas and 1 for 1
            // to 10 areas. It only decides whether a page number is shown.
            int count = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // The page number is printed when the member spans several pages or when TableSets[0]
            // is off, and only if TableSets[1] is on. PageOffSet is shown plus one and then
            // advanced, so the next page shows the next number.
            if (count > 1 || TableSets[0] == false)
            {
                if (TableSets[1])
                {
                    String str1;
                    str1 = String.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    DrawText(g, new Rectangle(x1 - 300, y - lineHeight - 15, 300, lineHeight), font2, brush, str1, Alignment.Right);
                    PageOffSet++;
                }
            }

            g.DrawString(BaseUnitTable.Field_Name, font3, brush, new Rectangle(x, y, tableWidth, lineHeight2), sFormat);
            y += lineHeight2;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", font1, brush, new Rectangle(x, y, tableWidth, lineHeight2), sFormat);
            y += lineHeight2;

            // These are the column edges of the upper grid. The label column is 78 pixels wide,
            // then a 286-pixel value column, a 78-pixel second label and a value column that runs
            // to x1.
            int x1_1 = x + 3 * xStep;
            int x1_2 = x1_1 + 11 * xStep;
            int x1_3 = x1_2 + 3 * xStep;

            // x2_1 lies just after the sixteen rebound columns. It starts the 52-pixel Rm column,
            // and x2_2 starts the carbonation columns.
            int x2_1 = x1_1 + 16 * xStep;
            int x2_2 = x2_1 + 2 * xStep;

            // These settings affect only the later g.DrawString calls made with sFormat. All the
            // cells below go through DrawText with an explicit alignment.
            sFormat.Alignment = StringAlignment.Near;
            sFormat.FormatFlags = StringFormatFlags.LineLimit;

            String strText;

            // Leaves a 30-pixel gap between the title and the first table row.
            y = y + 30;
            #region 委托单位
            DrawText(g, new Rectangle(x, y, x1_1 - x, lineHeight), font2, brush, "委托单位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1_1 - x, lineHeight));
            DrawText(g, new Rectangle(x1_1, y, x1_2 - x1_1, lineHeight), font2, brush, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_1, y, x1_2 - x1_1, lineHeight));
            DrawText(g, new Rectangle(x1_2, y, x1_3 - x1_2, lineHeight), font2, brush, "委托编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_2, y, x1_3 - x1_2, lineHeight));
            DrawText(g, new Rectangle(x1_3, y, x1 - x1_3, lineHeight), font2, brush, prj.GetBasicString(2), Alignment.Left);

            g.DrawRectangle(pen, new Rectangle(x1_3, y, x1 - x1_3, lineHeight));
            y = y + lineHeight;

            #endregion

            #region 工程名称，设计等级
            // This row is 40 pixels tall instead of 25, so a project name split over two lines
            // still fits.
            DrawText(g, new Rectangle(x, y, x1_1 - x, 40), font2, brush, "工程名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1_1 - x, 40));
            strText = prj.PrjName;
            // Names longer than 15 characters get a line break after the 15th. A 20-character name
            // prints as 15 characters and then 5. A name of exactly 15 characters is left as it
            // is.
            if (strText.Length > 15)
                strText = strText.Insert(15, "\n");
            DrawText(g, new Rectangle(x1_1, y, x1_2 - x1_1, 40), font2, brush, strText, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_1, y, x1_2 - x1_1, 40));

            DrawText(g, new Rectangle(x1_2, y, x1_3 - x1_2, 40), font2, brush, "设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_2, y, x1_3 - x1_2, 40));
            // A member without a design class shows a backslash in place of a grade.
            if (part.DesignClass == DesignClass.None)
                strText = "\\";
            else strText = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x1_3, y, x1 - x1_3, 40), font2, brush, strText, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_3, y, x1 - x1_3, 40));

            y = y + 40;
            #endregion
            #region 构件名称，日期
            DrawText(g, new Rectangle(x, y, x1_1 - x, lineHeight), font2, brush, "构件名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1_1 - x, lineHeight));
            DrawText(g, new Rectangle(x1_1, y, x1_2 - x1_1, lineHeight), font2, brush, part.PartName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_1, y, x1_2 - x1_1, lineHeight));
            DrawText(g, new Rectangle(x1_2, y, x1_3 - x1_2, lineHeight), font2, brush, "浇筑日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_2, y, x1_3 - x1_2, lineHeight));

            // dt is only a holder for the formatted date. Its initial value is never printed,
            // because the missing-date branch prints a backslash.
            DateTime dt = DateTime.Now;
            if (!part.PourTime.HasValue)
            {
                strText = "\\";
            }
            else
            {
                dt = part.PourTime.Value;
                strText = dt.ToString("yyyy年M月d日");
                // The age in days is appended only when it is positive, for example "(28天)". Zero
                // or negative ages are left off.
                if (part.Days > 0)
                    strText = strText + String.Format("({0}天)", part.Days);
            }
            DrawText(g, new Rectangle(x1_3, y, x1 - x1_3, lineHeight), font2, brush, strText, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_3, y, x1 - x1_3, lineHeight));
            y = y + lineHeight;
            #endregion

            #region 表头
            DrawText(g, new Rectangle(x, y, x1_1 - x, lineHeight), font2, brush, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1_1 - x, lineHeight));

            DrawText(g, new Rectangle(x1_1, y, 16 * xStep, lineHeight), font2, brush, "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1, y, 16 * xStep, lineHeight));

            // Rm and the carbonation block are two rows tall, because they span both the caption
            // row and the row of numbers below it.
            DrawText(g, new Rectangle(x2_1, y, x2_2 - x2_1, 2 * lineHeight), font2, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_1, y, x2_2 - x2_1, 2 * lineHeight));
            DrawText(g, new Rectangle(x2_2, y, x1 - x2_2, lineHeight), font2, brush, "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2, y, x1 - x2_2, 2 * lineHeight));

            // The carbonation area is split into four equal columns for three readings and their
            // mean. The mean column takes whatever is left up to x1, so the integer-division
            // remainder lands there.
            int cx = (x1 - x2_2) / 4;
            int cy = lineHeight;
            for (int i = 1; i < 4; i++)
            {
                DrawText(g, new Rectangle(x2_2 + (i - 1) * cx, y + cy, cx, lineHeight), font2, brush, i.ToString(), Alignment.Center);
                // Each carbonation column border is drawn once, 11 rows tall, covering the
                // sub-caption row and all ten area rows. The per-area loop therefore does not
                // redraw these vertical lines.
                g.DrawRectangle(pen, new Rectangle(x2_2 + (i - 1) * cx, y + cy, cx, 11 * lineHeight));
            }
            DrawText(g, new Rectangle(x2_2 + 3 * cx, y + cy, x1 - (x2_2 + 3 * cx), lineHeight), font2, brush, "dm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2 + 3 * cx, y + cy, x1 - (x2_2 + 3 * cx), 11 * lineHeight));

            y = y + lineHeight;

            // Splits the first 78-pixel column at 1.5 steps (39 pixels) into a member-ID column
            // and an area-number column. The strength table reuses this split.
            int xxxx1= (int)(x + 1.5 * xStep);
            DrawText(g, new Rectangle(x, y, xxxx1  - x, lineHeight), font2, brush, "构件",  Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, xxxx1 - x, lineHeight));
            DrawText(g, new Rectangle(xxxx1, y, x1_1 - xxxx1, lineHeight), font2, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xxxx1, y, x1_1 - xxxx1, lineHeight));
            for (int i = 0; i < 16; i++)
            {
                strText = String.Format("{0}", (i + 1));
                DrawText(g, new Rectangle(x1_1 + i * xStep, y, xStep, lineHeight), font2, brush, strText, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1_1 + i * xStep, y, xStep, lineHeight));
            }

            y += lineHeight;
            #endregion
            // Remembers the bottom of the ten area rows, whatever number of areas this page
            // actually fills. The section below then always starts at the same height, even when
            // the loop stops early.
            int curY3 = y + _areaCountOfPage * lineHeight;

            // The member ID is drawn once and centred across all ten area rows, inside a single
            // tall cell.
            DrawText(g, new Rectangle(x, y, xxxx1 - x, _areaCountOfPage * lineHeight), font2, brush, part.PartID, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, xxxx1 - x, _areaCountOfPage * lineHeight));
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, _areaCountOfPage * lineHeight));

            #region 回弹值
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                // Area numbers continue across pages, so page 2 labels its rows 11 to 20.
                strText = String.Format("{0}", areaIndex + 1);
                DrawText(g, new Rectangle(xxxx1, y, x1_1 - xxxx1, lineHeight), font2, brush, strText, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xxxx1, y, x1_1 - xxxx1, lineHeight));

                CAreaData ad = new CAreaData();
                ad = part.GetArea(areaIndex);
                for (int i = 0; i < 16; i++)
                {
                    // A negative rebound reading stands for no value and prints as "--". Any other
                    // reading prints as an integer.
                    if (ad.GetRebondDataAt(i) < 0)
                        strText = "--";
                    else
                    {
                        int itemp1 = ad.GetRebondDataAt(i);
                        strText = itemp1.ToString();
                    }
                    DrawText(g, new Rectangle(x1_1 + i * xStep, y, xStep, lineHeight), font2, brush, strText, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1_1 + i * xStep, y, xStep, lineHeight));
                }

                // A mean of 0.01 or less prints as "--". Any other mean shows one decimal place,
                // for example 35.2.
                if (ad.AveVal <= 0.01)
                    strText = "--";
                else
                    strText = ad.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x2_1, y, x2_2 - x2_1, lineHeight), font2, brush, strText, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x2_1, y, x2_2 - x2_1, lineHeight));

                for (int i = 0; i < 3; i++)
                {
                    double vtemp = ad.GetCarbDataAt(i);
                    // Negative carbonation readings leave the cell blank. Readings of zero or more
                    // show two decimal places, for example 1.50.
                    if (vtemp >= 0)
                    {
                        strText = vtemp.ToString("N2");
                    }
                    else
                        strText = "";
                    DrawText(g, new Rectangle(x2_2 + i * cx, y, cx, lineHeight), font2, brush, strText, Alignment.Center);
                }
                // Any "--" in the area mean carbonation text is removed, so an area without
                // carbonation data shows an empty dm cell instead of a dash.
                DrawText(g, new Rectangle(x2_2 + 3 * cx, y, x1 - (x2_2 + 3 * cx), lineHeight), font2, brush, ad.GetAveCarb().Replace("--",""), Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x2_2, y, x1 - x2_2, lineHeight));

                 
                areaIndex++;
                y = y + lineHeight;
                // Stops when the member runs out of areas. With 23 areas, page 2 prints areas 21
                // to 23 and leaves the other seven rows blank inside the outer border.
                if (!(areaIndex < part.AreaCount))
                    break;
            }

            y = curY3;
            #endregion
            #region 其他数据
            // Advances to the next block of areas for the next Print call. This happens after
            // firstAreaIndex and HasMorePages were worked out from the old value, and the strength
            // table below still uses its own copy of firstAreaIndex.
            PageInPartOffSet++;

            DrawText(g, new Rectangle(x, y, x1_1 - x, 2 * lineHeight), font2, brush, "测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1_1 - x, 2 * lineHeight));

            TestSurState tss;
            tss = part.SideState;
            // The test-surface cell has two rows. GetTestSideString(1) goes in the first row, and
            // entries 2 and 3 are joined by a comma in the second row. Entry 0 appears as the test
            // angle.
            DrawText(g, new Rectangle(x1_1, y, 3 * xStep, lineHeight), font2, brush, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1, y, 3 * xStep, lineHeight));

            strText = String.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x1_1, y + lineHeight, 3 * xStep, lineHeight), font2, brush, strText, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1, y + lineHeight, 3 * xStep, lineHeight));

            DrawText(g, new Rectangle(x, y + 2 * lineHeight, x1_1 - x, lineHeight), font2, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + 2 * lineHeight, x1_1 - x, lineHeight));

            strText = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x1_1, y + 2 * lineHeight, 3 * xStep, lineHeight), font2, brush, strText, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1, y + 2 * lineHeight, 3 * xStep, lineHeight));
            DrawText(g, new Rectangle(x1_1 + 3 * xStep, y, xStep, 3 * lineHeight), font2, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 3 * xStep, y, xStep, 3 * lineHeight));
            DrawText(g, new Rectangle(x1_1 + 4 * xStep, y, 2 * xStep, lineHeight), font2, brush, "型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 4 * xStep, y, 2 * xStep, lineHeight));
            // The instrument rows take model, number and calibration value from GetStrings entries
            // 11, 10 and 16, in that order.
            DrawText(g, new Rectangle(x1_1 + 6 * xStep, y, 5 * xStep, lineHeight), font2, brush, part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 6 * xStep, y, 5 * xStep, lineHeight));


            DrawText(g, new Rectangle(x1_1 + 4 * xStep, y + lineHeight, 2 * xStep, lineHeight), font2, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 4 * xStep, y + lineHeight, 2 * xStep, lineHeight));
            DrawText(g, new Rectangle(x1_1 + 6 * xStep, y + lineHeight, 5 * xStep, lineHeight), font2, brush, part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 6 * xStep, y + lineHeight, 5 * xStep, lineHeight));

            DrawText(g, new Rectangle(x1_1 + 4 * xStep, y + 2 * lineHeight, 2 * xStep, lineHeight), font2, brush, "率定值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 4 * xStep, y + 2 * lineHeight, 2 * xStep, lineHeight));
            DrawText(g, new Rectangle(x1_1 + 6 * xStep, y + 2 * lineHeight, 5 * xStep, lineHeight), font2, brush, part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 6 * xStep, y + 2 * lineHeight, 5 * xStep, lineHeight));

            // The test date uses the same format as the pour date and shows a backslash when no
            // date is set. It has no age suffix.
            if (!part.TestTime.HasValue)
            {
                strText = "\\";
            }
            else
            {
                dt = part.TestTime.Value;
                strText = dt.ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(x1_1 + 11 * xStep, y, 5 * xStep, lineHeight), font2, brush, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 11 * xStep, y, 5 * xStep, lineHeight));
            DrawText(g, new Rectangle(x1_1 + 16 * xStep, y, x1 - x1_1 - 16 * xStep, lineHeight), font2, brush, strText, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 16 * xStep, y, x1 - x1_1 - 16 * xStep, lineHeight));


            DrawText(g, new Rectangle(x1_1 + 11 * xStep, y + lineHeight, 5 * xStep, lineHeight), font2, brush, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 11 * xStep, y + lineHeight, 5 * xStep, lineHeight));
            DrawText(g, new Rectangle(x1_1 + 16 * xStep, y + lineHeight, x1 - x1_1 - 16 * xStep, lineHeight), font2, brush, part.GetStrings(19), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 16 * xStep, y + lineHeight, x1 - x1_1 - 16 * xStep, lineHeight));

            DrawText(g, new Rectangle(x1_1 + 11 * xStep, y + 2 * lineHeight, 5 * xStep, lineHeight), font2, brush, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 11 * xStep, y + 2 * lineHeight, 5 * xStep, lineHeight));
            // A missing qualification ID for the first person prints as "--".
            if (part.GetPersonID(0) != null)
                strText = part.GetPersonID(0);
            else
                strText = "--";
            DrawText(g, new Rectangle(x1_1 + 16 * xStep, y + 2 * lineHeight, x1 - x1_1 - 16 * xStep, lineHeight), font2, brush, strText, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_1 + 16 * xStep, y + 2 * lineHeight, x1 - x1_1 - 16 * xStep, lineHeight));
            y = y + 3 * lineHeight;
            #endregion

            y = y + 30;
            DrawText(g, new Rectangle(x, y, tableWidth, lineHeight2), font1, brush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            y = y + lineHeight2;

            int curY = y;

            // The strength table's label column ends 94 pixels past x1_1. The remaining width is
            // divided into ten area columns by integer division.
            int x2 = x1_1 + 94;
            int cellWidth = (x1 - x2) / 10;

            DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "项目", Alignment.Left);
            DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "测区", Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));

            // A diagonal line splits the corner cell between the "项目" caption on the left and the
            // "测区" caption on the right.
            g.DrawLine(pen, new Point(x + 50, y), new Point(x2 - 50, y + lineHeight));
            y = y + lineHeight;

            // The first five data rows form the rebound group (mean, angle correction, after
            // angle, casting-face correction, after casting face), and the group label spans all
            // five rows.
            DrawText(g, new Rectangle(x, y, xxxx1 - x, 5 * lineHeight), font2, brush, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, xxxx1 - x, 5 * lineHeight));

            DrawText(g, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight), font2, brush, "测区平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight), font2, brush, "角度修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight), font2, brush, "角度修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight), font2, brush, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight), font2, brush, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xxxx1, y, x2 - xxxx1, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
            y = y + lineHeight;

            bool bPumpConfig;
            bool bPumpModify;

            // The correction rows depend on the data. Pumping correction rows appear when the
            // project does not disable them and the member's XinModify is zero or less. Otherwise
            // comparison correction rows appear. bPumpModify records the choice so that the value
            // loop fills the matching rows.
            bPumpConfig = prj.IsDisablePumpingCorrection();
            bPumpModify = false;

            if(!bPumpConfig && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
                y = y + lineHeight;
                DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
                y = y + lineHeight;
                bPumpModify = true;
            }
            else
            {
                // In comparison mode 1 the correction is labelled a coefficient. In every other
                // mode it is labelled a value in MPa.
                if(prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "比对修正值(MPa)", Alignment.Center);
                else
                    DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "比对修正系数", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
                y = y + lineHeight;

                DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
                y = y + lineHeight;
            }

            y = curY;

            // The table is always ten rows tall: caption, five rebound rows, carbonation, strength
            // and two correction rows.
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, 10 * lineHeight));
            int cellx = x2;

            // Runs five times and handles two columns each time. A full-height rectangle is drawn
            // for every other column, and the shared edges of neighbouring rectangles form the
            // column lines. The column headers number the areas on from this page's first area and
            // count all ten columns, including ones past the member's last area.
            for (int j = 0; j < _areaCountOfPage; j += 2)
            {
                g.DrawRectangle(pen, new Rectangle(cellx, y, cellWidth, 10 * lineHeight));
                g.DrawRectangle(pen, new Rectangle(x2, y + j * lineHeight, x1 - x2, lineHeight));

                strText = String.Format("{0}", (j + firstAreaIndex + 1));
                DrawText(g, new Rectangle(cellx, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);

                cellx = cellx + cellWidth;

                strText = String.Format("{0}", (j + firstAreaIndex + 2));
                DrawText(g, new Rectangle(cellx, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                cellx = cellx + cellWidth;
            }


            // Fills one column per area from top to bottom. y is reset to the table top each time,
            // while x2 and firstAreaIndex step one column and one area to the right.
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                y = curY;
                // The last column is widened to reach x1 and takes up the integer-division
                // remainder. If x1 − x2 is 505, nine columns of 50 leave 55 for the tenth.
                if (j == _areaCountOfPage -1)
                    cellWidth = x1 - x2;

                y = y + lineHeight;
                CAreaData ad = new CAreaData();
                // firstAreaIndex rises at the end of each column, so column j reads area (page
                // start + j).
                ad = part.GetArea(firstAreaIndex);
                if (ad.AveVal <= 0.01)
                    strText = "--";
                else strText = ad.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                y = y + lineHeight;

                // Corrections are compared by absolute value, so negative corrections such as −1.3
                // still print. Only values within 0.01 of zero show "--".
                if (Math.Abs(ad.AngleModifyVal) <= 0.01)
                    strText = "--";
                else strText = ad.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                y = y + lineHeight;

                // The corrected values are sums of the mean and its corrections. For example, 35.2
                // + (−1.3) = 33.9 after the angle correction, and adding a casting-face correction
                // of 0.8 gives 34.7.
                if (ad.AveVal + ad.AngleModifyVal <= 0.01)
                    strText = "--";
                else strText = (ad.AveVal + ad.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                y = y + lineHeight;

                if (Math.Abs(ad.SideModifyVal) <= 0.01)
                    strText = "--";
                else strText = ad.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                y = y + lineHeight;

                if (ad.AveVal + ad.AngleModifyVal + ad.SideModifyVal <= 0.01)
                    strText = "--";
                else strText = (ad.AveVal + ad.AngleModifyVal + ad.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                y = y + lineHeight;

                // With the highest evaluation mode each column shows its own area's mean
                // carbonation. In all other modes every column repeats the member-wide mean.
                if (part.PartEva == PartEvaluation.Highest)
                {
                    strText = ad.GetAveCarb();
                }
                else
                {
                    strText = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                y = y + lineHeight;

                // Zero or negative strengths print as "--". The two mask constants print as the
                // member's preset below-range and above-range texts instead of as numbers.
                if (ad.AreaStrength <= 0) strText = "--";
                else if (ad.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strText = part.csMinStrength;
                else if (ad.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strText = part.csMaxStrength;
                else strText = ad.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                y = y + lineHeight;

                if(bPumpModify)
                {
                    if (Math.Abs(ad.PumpModifyVal) <= 0.01)
                        strText = "--";
                    else strText = ad.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                    y = y + lineHeight;

                    if (ad.AreaStrengthHS <= 0)
                        strText = "--";
                    else if (ad.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strText = part.csMinStrength;
                    else if (ad.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strText = part.csMaxStrength;
                    else strText = ad.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                    y = y + lineHeight;
                }
                else
                {
                    // The comparison correction shows "--" when the area holds the NullModify
                    // marker, and also whenever the project's comparison mode is 0.
                    if (ad.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        strText = "--";
                    else strText = ad.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                    y = y + lineHeight;

                    if (ad.AreaStrengthHS <= 0)
                        strText = "--";
                    else if (ad.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strText = part.csMinStrength;
                    else if (ad.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strText = part.csMaxStrength;
                    else strText = ad.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x2, y, cellWidth, lineHeight), font2, brush, strText, Alignment.Center);
                    y = y + lineHeight;
                }

                x2 = x2 + cellWidth;
                firstAreaIndex++;

                // Stops filling once the member's last area is drawn, and leaves any later columns
                // empty apart from their headers.
                if (!(firstAreaIndex < part.AreaCount))
                    break;
            }

            // Restores the label-column edge that the column loop moved, then jumps below the
            // ten-row table.
            x2 = x1_1 + 94;
            y = curY;
            y = y + 10 * lineHeight;

            DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
            strText = part.PartConclusion;
            DrawText(g, new Rectangle(x2, y, x1 - x2, lineHeight), font2, brush, strText, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y, x1 - x2, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
            // The curve name is looked up from the member's calculation mode, and the standard
            // name is always entry 0 of the project's spec names.
            strText = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(x2, y, x1 - x2, lineHeight), font2, brush, strText, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y, x1 - x2, lineHeight));
            y = y + lineHeight;

            DrawText(g, new Rectangle(x, y, x2 - x, lineHeight), font2, brush, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, lineHeight));
            strText = prj.GetSpecName(0);
            DrawText(g, new Rectangle(x2, y, x1 - x2, lineHeight), font2, brush, strText, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y, x1 - x2, lineHeight));
            y = y + lineHeight;
            // The remarks line joins a fixed "备注：" prefix with GetStrings entry 1 and spans the
            // full table width.
            strText = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(x, y, tableWidth, lineHeight), font2, brush, strText, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, lineHeight));
            y = y +lineHeight;

            // The tester label is always printed. Settings 2 and 3 add the reviewer and auditor
            // labels 7 and 14 steps to the right.
            DrawText(g, new Rectangle(x, y, 3 * xStep, lineHeight), font2, brush, "检测:", Alignment.Center);
            if (GetSetting(2))
                DrawText(g, new Rectangle(x + 7 * xStep, y, 3 * xStep, lineHeight), font2, brush, "复核:", Alignment.Center);
            if (GetSetting(3))
                DrawText(g, new Rectangle(x + 14 * xStep, y, 3 * xStep, lineHeight), font2, brush, "审核:", Alignment.Center);

            // Each name or signature starts 60 pixels after its label.
            int xp1 = x + 60;
            int xp2 = x + 7 * xStep + 60;
            int xp3 = x + 14 * xStep + 60;

            // Setting 4 prints the people's names as text. Only when it is off does setting 5
            // print their signature images from the stored paths. With both off, only the labels
            // appear.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(xp1, y, 3 * xStep, lineHeight), font2, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(xp2, y, 3 * xStep, lineHeight), font2, brush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(xp3, y, 3 * xStep, lineHeight), font2, brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, xp1, y, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, xp2, y, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, xp3, y, part.GetPersonPath(2));
            }

            // Releases the fonts and the string format created for this page, because each Print
            // call creates a new set.
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();
            pen.Dispose();
            brush.Dispose();

            sFormat.Dispose();

            return;
        }
    }
}
