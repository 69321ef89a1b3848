/*
 * Draws one printed page of a rebound-test record for a single concrete part, and each call to
 * Print covers up to ten test areas starting at the part's current page offset. The page is built
 * top to bottom with a moving vertical cursor: a heading and an optional page number, a project
 * and part information grid, and a readings table of up to sixteen rebound values per area with
 * mean and carbonation. A status and equipment block follows, then a strength calculation table
 * whose columns are the same areas, and finally rows for curve, standard, note and signatures.
 * Print reads the page offset to pick the first area, sets HasMorePages from the area count, and
 * advances the offset after the readings table, so it must be called once per page in order. The
 * page number in the header uses a separate counter that advances only when that header is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout for ten test areas per page; Print overrides the base drawing entry point
    /// and uses the base helpers DrawText, PrintImage, GetSetting and TableSets for text placement,
    /// signature options and header switches.
    /// </summary>
    [Serializable]
    public class PartPrintV02 : PartPrintFormat
    {
        /// <summary>
        /// Fixes the format's identity and paging: portrait, ten areas per page, with the page
        /// counters seeded here. Print divides the strength-table width by a literal 10 and draws
        /// its frame ten rows high, while its loops run over _areaCountOfPage, so the per-page area
        /// count must stay 10 for the columns to line up.
        /// </summary>
        public PartPrintV02()
            : base()
        {
            _name = "纵向02-江苏苏州2";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-15";

            _isTransversePrint = false;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws the page at the current offset within the part, using prj for project-wide text
        /// and correction settings and part for area data. The base class supplies text drawing,
        /// signature settings and the paging counters that this method reads and advances.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CPartData part, PrintPageEventArgs e)
        {
            ///以100个像素为基础单位
            int left = e.MarginBounds.Left;
            // All positions are absolute pixels inside the printer margins; right is the hard
            // right edge that every last cell in a row stretches to.
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            const int LINE_HEIGHT = 25;
            // LINE_WIDTH is the height of the title bands (30), while LINE_HEIGHT (25) is the
            // height of every table row.
            const int LINE_WIDTH = 30;///为便于编辑，定义的以像素为单位的外部边界基础尺寸
            // CW is the width of one rebound reading cell; sixteen of them span 416 pixels, which
            // sets where the mean column starts.
            const int CW = 26;
            int printRegionWidth = right - left;

            Graphics g = e.Graphics;
            // The fonts, brush, pen and sf are all disposed at the end of the method.
            Font fontH = new Font("宋体", 16f, FontStyle.Bold);///大字标题
            Font font = new Font("宋体", 11f);///小字
            Font fontB = new Font("宋体", 12f, FontStyle.Bold);///大字
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center; sf.FormatFlags = StringFormatFlags.LineLimit;

            // y0_baseboardTop is the running cursor; each band adds its own height before the next
            // band is drawn, so reordering bands means moving their increments with them.
            int x0_baseboardLeft = left;
            int y0_baseboardTop = top;

            // Both cursors start at the first area of this page, e.g. offset 2 with ten per page
            // gives area index 20. fromCol then walks the readings rows and fromArea walks the
            // strength columns, and each advances separately in its own loop.
            int fromArea = _pageInPartOffSet * AreaCountOfPage;
            int fromCol = fromArea;

            // The page decision uses the offset before it is advanced. With 23 areas, (23-1)/10 is
            // 2, so offsets 0 and 1 ask for another page and offset 2 ends the part.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;

            // Pages needed for this part, e.g. 23 areas gives 22/10+1 = 3 and 10 areas gives 1.
            int page = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // The page label appears only when Set[1] is on and either the part needs several
            // pages or Set[0] is off. PageOffSet moves on only in that case, so numbering counts
            // labelled pages only.
            if ((page > 1 || !TableSets[0]) && TableSets[1])///多页或不打印 Set[0] 时，且选择打印 Set[1]
            {
                string info = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(right - 300, y0_baseboardTop - 40, 300, LINE_HEIGHT), font, brush, info, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }

            // Two centred title bands are drawn with the centred StringFormat before the cursor
            // reaches the tables.
            g.DrawString(BaseUnitTable.Field_Name, fontB, brush, new Rectangle(x0_baseboardLeft, y0_baseboardTop, printRegionWidth, LINE_WIDTH), sf);
            y0_baseboardTop += LINE_WIDTH;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", fontH, brush, new Rectangle(x0_baseboardLeft, y0_baseboardTop, printRegionWidth, LINE_WIDTH), sf);
            y0_baseboardTop += LINE_WIDTH;

            ///-----------------------------Page 1 ---------------------------------------------//
            ///信息区——第1行
            int x1_row1 = x0_baseboardLeft + CW * 3;///第1行第二列左端
            // Column edges of the info grid, e.g. with left=100: label 100–178, value 178–464,
            // second label 464–542, second value 542 to the right edge.
            int x2_row1 = x1_row1 + CW * 11;///第1行第三列左端
            int x3_row1 = x2_row1 + CW * 3;///第1行第四列左端

            // x0_row2 is exactly the right edge of the sixteen reading cells (x1_row1 + 16·CW), so
            // the Rm column starts where the readings end; x1_row2 halves what remains between it
            // and the right edge for the carbonation column.
            int x0_row2 = x1_row1 + CW * 16;///第2行左端
            int x1_row2 = x0_row2 + (right - x0_row2) / 2;

            sf.Alignment = StringAlignment.Near; sf.FormatFlags = StringFormatFlags.LineLimit;
            ///测区信息表
            y0_baseboardTop += LINE_WIDTH;
            // Each cell is drawn as text plus a separate rectangle outline, so every cell in the
            // grids has its own border.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "委托单位", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1, y0_baseboardTop, x2_row1 - x1_row1, LINE_HEIGHT), font, brush, prj.GetBasicString(BasicName.Client), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_row1, y0_baseboardTop, x2_row1 - x1_row1, LINE_HEIGHT));
            DrawText(g, new Rectangle(x2_row1, y0_baseboardTop, x3_row1 - x2_row1, LINE_HEIGHT), font, brush, "委托编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_row1, y0_baseboardTop, x3_row1 - x2_row1, LINE_HEIGHT));
            DrawText(g, new Rectangle(x3_row1, y0_baseboardTop, right - x3_row1, LINE_HEIGHT), font, brush, prj.GetBasicString(BasicName.EntrustID), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3_row1, y0_baseboardTop, right - x3_row1, LINE_HEIGHT));
            ///---第2行
            y0_baseboardTop += LINE_HEIGHT;
            // This row is 40 pixels tall instead of 25, leaving room for the project name to wrap
            // onto a second line.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, 40), font, brush, "工程名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, 40));
            // Names longer than 15 characters get one line break at index 15; a 40-character name
            // still gets only that single break, and the rest is left to fit or clip in the cell.
            string str3 = prj.PrjName;
            if (str3.Length > 15)
                str3 = str3.Insert(15, "\n");
            DrawText(g, new Rectangle(x1_row1, y0_baseboardTop, x2_row1 - x1_row1, 40), font, brush, str3, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_row1, y0_baseboardTop, x2_row1 - x1_row1, 40));
            DrawText(g, new Rectangle(x2_row1, y0_baseboardTop, x3_row1 - x2_row1, 40), font, brush, "设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_row1, y0_baseboardTop, x3_row1 - x2_row1, 40));
            string str4;
            // A DesignClass of NONE prints a backslash as the empty marker; any other value prints
            // its enum name.
            if (part.DesignClass == DesignClass.NONE) str4 = @"\";
            else
                str4 = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x3_row1, y0_baseboardTop, right - x3_row1, 40), font, brush, str4, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3_row1, y0_baseboardTop, right - x3_row1, 40));
            ///--第3行
            y0_baseboardTop += 40;
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "构件名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1, y0_baseboardTop, x2_row1 - x1_row1, LINE_HEIGHT), font, brush, part.PartName, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1_row1, y0_baseboardTop, x2_row1 - x1_row1, LINE_HEIGHT));
            DrawText(g, new Rectangle(x2_row1, y0_baseboardTop, x3_row1 - x2_row1, LINE_HEIGHT), font, brush, "浇筑日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_row1, y0_baseboardTop, x3_row1 - x2_row1, LINE_HEIGHT));
            // A missing pour time prints a backslash; otherwise the date is formatted as year,
            // month and day without leading zeros.
            DateTime date = DateTime.Now;
            if (!part.PourTime.HasValue)
            {
                str4 = @"\";
            }
            else
            {
                date = part.PourTime.Value;
                str4 = date.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x3_row1, y0_baseboardTop, right - x3_row1, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3_row1, y0_baseboardTop, right - x3_row1, LINE_HEIGHT));
            ///结论表
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "编  号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT));

            // The readings header spans all sixteen reading cells, CW·16 wide, ending at x0_row2.
            DrawText(g, new Rectangle(x1_row1, y0_baseboardTop, CW * 16, LINE_HEIGHT), font, brush, "回　弹　值　Ri", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1, y0_baseboardTop, CW * 16, LINE_HEIGHT));

            // Rm and carbonation headers are two rows tall because the second header row only
            // numbers the sixteen reading cells.
            DrawText(g, new Rectangle(x0_row2, y0_baseboardTop, x1_row2 - x0_row2, LINE_HEIGHT * 2), font, brush, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_row2, y0_baseboardTop, x1_row2 - x0_row2, LINE_HEIGHT * 2));
            DrawText(g, new Rectangle(x1_row2, y0_baseboardTop, right - x1_row2, LINE_HEIGHT * 2), font, brush, "碳化深度\r\n(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row2, y0_baseboardTop, right - x1_row2, LINE_HEIGHT * 2));
            ///第二行
            y0_baseboardTop += LINE_HEIGHT;
            // x4 splits the first column: with CW=26 it sits 39 pixels in (26·1.5 truncated), with
            // the part cell left of it and the area-number cell right of it.
            int x4 = (int)(x0_baseboardLeft + CW * 1.5);
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x4 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "构件", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x4 - x0_baseboardLeft, LINE_HEIGHT));
            DrawText(g, new Rectangle(x4, y0_baseboardTop, x1_row1 - x4, LINE_HEIGHT), font, brush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0_baseboardTop, x1_row1 - x4, LINE_HEIGHT));
            // Reading cells are numbered 1 to 16 in the second header row.
            for (int j = 0; j < 16; j++)
            {
                str4 = string.Format("{0}", (j + 1));
                DrawText(g, new Rectangle(x1_row1 + j * CW, y0_baseboardTop, CW, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1_row1 + j * CW, y0_baseboardTop, CW, LINE_HEIGHT));
            }

            ///回弹值表
            y0_baseboardTop += LINE_HEIGHT;
            // y_bottom is fixed at ten rows below the header whatever number of areas is printed,
            // so the blocks below sit at the same place on every page.
            int y_bottom = y0_baseboardTop + _areaCountOfPage * LINE_HEIGHT;
            // The part ID fills one merged cell ten rows tall. The outer frame on the next line
            // outlines the whole readings table even when the last page has fewer rows.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x4 - x0_baseboardLeft, _areaCountOfPage * LINE_HEIGHT), font, brush, part.PartID, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x4 - x0_baseboardLeft, _areaCountOfPage * LINE_HEIGHT));
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, printRegionWidth, _areaCountOfPage * LINE_HEIGHT));
            ///逐行输出数据
            for (int i0_rowOutputOffSet = 0; i0_rowOutputOffSet < _areaCountOfPage; i0_rowOutputOffSet++)
            {
                // Area numbers are 1-based and continue across pages, e.g. the first row on the
                // third page reads 21.
                str4 = string.Format("{0}", (fromCol + 1));/////构件测区编号为从1开始连续编号
                DrawText(g, new Rectangle(x4, y0_baseboardTop, x1_row1 - x4, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4, y0_baseboardTop, x1_row1 - x4, LINE_HEIGHT));
                CAreaData dat2 = new CAreaData();
                // GetArea returns the area at fromCol, and its values fill the row.
                dat2 = part.GetArea(fromCol);
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading prints as "--"; zero and positive readings print as
                    // integers.
                    if (dat2.GetRebondDataAt(j) < 0)
                        str4 = "--";
                    else
                    {
                        int data = dat2.GetRebondDataAt(j);
                        str4 = data.ToString();
                    }
                    DrawText(g, new Rectangle(x1_row1 + j * CW, y0_baseboardTop, CW, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1_row1 + j * CW, y0_baseboardTop, CW, LINE_HEIGHT));
                }
                // A mean of 0.01 or less prints "--"; otherwise it is shown with one decimal, e.g.
                // 35.25 becomes 35.3 under the current culture's N1 format.
                if (dat2.AveVal <= 0.01)
                    str4 = "--";
                else
                    str4 = dat2.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x0_row2, y0_baseboardTop, x1_row2 - x0_row2, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0_row2, y0_baseboardTop, x1_row2 - x0_row2, LINE_HEIGHT));
                // The carbonation cell shows the string from the area's GetAveCarb as is.
                str4 = dat2.GetAveCarb();
                DrawText(g, new Rectangle(x1_row2, y0_baseboardTop, right - x1_row2, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1_row2, y0_baseboardTop, right - x1_row2, LINE_HEIGHT));

                fromCol++;
                y0_baseboardTop += LINE_HEIGHT;
                // The loop stops once the last area is written, e.g. with 23 areas the third page
                // prints rows 21–23 and leaves the rest of the frame empty.
                if (fromCol >= part.AreaCount)
                    break;
            }
            // The offset advances after the readings table, so fromArea and the HasMorePages test
            // above both used the value for this page; the next call starts ten areas later.
            _pageInPartOffSet++;///仅在此处递增有效 在表尾后递增

            ///状态表
            y0_baseboardTop = y_bottom;
            // The status block starts at y_bottom, not at the cursor left by the loop, so a short
            // last page does not pull the lower blocks upward.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT * 2), font, brush, "测面状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x1_row1 - x0_baseboardLeft, LINE_HEIGHT * 2));
            TestSurState state = part.SideState;
            // The first status row shows GetTestSideString(1), the second joins
            // GetTestSideString(2) and (3) with a comma, and the angle row shows
            // GetTestSideString(0); each takes three CW-wide cells.
            DrawText(g, new Rectangle(x1_row1, y0_baseboardTop, 3 * CW, LINE_HEIGHT), font, brush, part.GetTestSideString(1), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1, y0_baseboardTop, 3 * CW, LINE_HEIGHT));
            str4 = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x1_row1, y0_baseboardTop + LINE_HEIGHT, 3 * CW, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1, y0_baseboardTop + LINE_HEIGHT, 3 * CW, LINE_HEIGHT));
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop + LINE_HEIGHT * 2, x1_row1 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop + LINE_HEIGHT * 2, x1_row1 - x0_baseboardLeft, LINE_HEIGHT));
            str4 = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x1_row1, y0_baseboardTop + LINE_HEIGHT * 2, 3 * CW, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1, y0_baseboardTop + LINE_HEIGHT * 2, 3 * CW, LINE_HEIGHT));
            ///设备表
            DrawText(g, new Rectangle(x1_row1 + CW * 3, y0_baseboardTop, CW, LINE_HEIGHT * 3), font, brush, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            // The equipment block starts three CW past x1_row1 with a one-cell vertical label
            // three rows tall, then label cells at CW·4 and value cells at CW·6 for the type, ID
            // and RefVal strings.
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 3, y0_baseboardTop, CW, LINE_HEIGHT * 3));
            DrawText(g, new Rectangle(x1_row1 + CW * 4, y0_baseboardTop, CW * 2, LINE_HEIGHT), font, brush, "型号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 4, y0_baseboardTop, CW * 2, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 6, y0_baseboardTop, CW * 5, LINE_HEIGHT), font, brush, part.GetStrings(MoreInfoNO.HeShiQi_Type), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 6, y0_baseboardTop, CW * 5, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 4, y0_baseboardTop + LINE_HEIGHT, CW * 2, LINE_HEIGHT), font, brush, "编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 4, y0_baseboardTop + LINE_HEIGHT, CW * 2, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 6, y0_baseboardTop + LINE_HEIGHT, CW * 5, LINE_HEIGHT), font, brush, part.GetStrings(MoreInfoNO.HeShiQi_ID), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 6, y0_baseboardTop + LINE_HEIGHT, CW * 5, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 4, y0_baseboardTop + LINE_HEIGHT * 2, CW * 2, LINE_HEIGHT), font, brush, "率定值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 4, y0_baseboardTop + LINE_HEIGHT * 2, CW * 2, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 6, y0_baseboardTop + LINE_HEIGHT * 2, CW * 5, LINE_HEIGHT), font, brush, part.GetStrings(MoreInfoNO.HeShiQi_RefVal), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 6, y0_baseboardTop + LINE_HEIGHT * 2, CW * 5, LINE_HEIGHT));
            ///检测日期及检测人员
            if (!part.TestTime.HasValue)
            {
                str4 = @"\";
            }
            else
            {
                date = part.TestTime.Value;
                str4 = date.ToString("yyyy年M月d日");
            }
            // The date and qualification block starts at CW·11 past x1_row1. Its value column
            // stretches from CW·16 to the right edge, and a missing test time prints a backslash.
            DrawText(g, new Rectangle(x1_row1 + CW * 11, y0_baseboardTop, CW * 5, LINE_HEIGHT), font, brush, "检 测 日 期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 11, y0_baseboardTop, CW * 5, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 16, y0_baseboardTop, right - x1_row1 - CW * 16, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 16, y0_baseboardTop, right - x1_row1 - CW * 16, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 11, y0_baseboardTop + LINE_HEIGHT, CW * 5, LINE_HEIGHT), font, brush, "回弹仪有效期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 11, y0_baseboardTop + LINE_HEIGHT, CW * 5, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 16, y0_baseboardTop + LINE_HEIGHT, right - x1_row1 - CW * 16, LINE_HEIGHT), font, brush, part.GetStrings(MoreInfoNO.HeShiQiValidDate), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 16, y0_baseboardTop + LINE_HEIGHT, right - x1_row1 - CW * 16, LINE_HEIGHT));
            DrawText(g, new Rectangle(x1_row1 + CW * 11, y0_baseboardTop + LINE_HEIGHT * 2, CW * 5, LINE_HEIGHT), font, brush, "检测人员资格证号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 11, y0_baseboardTop + LINE_HEIGHT * 2, CW * 5, LINE_HEIGHT));
            // A null person ID prints "--"; an empty string is printed as is.
            if (part.GetPersonID(0) != null)
                str4 = part.GetPersonID(0);
            else
                str4 = "--";
            DrawText(g, new Rectangle(x1_row1 + CW * 16, y0_baseboardTop + LINE_HEIGHT * 2, right - x1_row1 - CW * 16, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_row1 + CW * 16, y0_baseboardTop + LINE_HEIGHT * 2, right - x1_row1 - CW * 16, LINE_HEIGHT));
            // Both side blocks are three rows tall (status two rows plus angle one row, and the
            // three equipment rows), so the cursor moves down three rows.
            y0_baseboardTop += LINE_HEIGHT * 3;///取推测状态、检测人员的最大行跨度

            ///第二标题
            y0_baseboardTop += LINE_WIDTH;
            // A blank band of LINE_WIDTH comes before the second title, which takes another
            // LINE_WIDTH.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, printRegionWidth, LINE_WIDTH), fontH, brush, "构 件 混 凝 土 强 度 计 算 表", PartPrintFormat.Alignment.Center);
            y0_baseboardTop += LINE_WIDTH;

            ///------------ 换算 Table Area

            int topOfBaseboard0 = y0_baseboardTop;///随布局不定，前推定换算表第一行顶端
            // The strength table has a label column 94 pixels past x1_row1 and ten equal data
            // columns, e.g. right=750 with x1_row1=178 gives a label edge at 272 and columns of
            // 478/10 = 47 pixels.
            int DataColumnRightOfBaseBoard0 = x1_row1 + 94;
            int DataColumnDeltaOfBaseBoard0 = (right - DataColumnRightOfBaseBoard0) / 10;
            ///行标
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "项目", PartPrintFormat.Alignment.Left);
            // The corner cell carries two labels, one left- and one right-aligned, split by a
            // diagonal drawn 50 pixels in from each end.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "测区", PartPrintFormat.Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
            g.DrawLine(pen, new Point(x0_baseboardLeft + 50, y0_baseboardTop), new Point(DataColumnRightOfBaseBoard0 - 50, y0_baseboardTop + LINE_HEIGHT));
            ///列标
            y0_baseboardTop += LINE_HEIGHT;
            // The five rebound rows share one vertical label in the narrow x4 column, while their
            // own labels start at x4.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x4 - x0_baseboardLeft, LINE_HEIGHT * 5), font, brush, "回\n\n弹\n\n值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, x4 - x0_baseboardLeft, LINE_HEIGHT * 5));
            DrawText(g, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT), font, brush, "测区平均值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT), font, brush, "角度修正值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT), font, brush, "角度修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT), font, brush, "浇筑面修正值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT), font, brush, "浇筑面修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x4, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            // Carbonation and area strength rows use the full label width because they are not
            // part of the rebound group.
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "平均碳化深度值(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            // The pumping rows are used only when the project does not disable pumping correction
            // and part.XinModify is 0 or less. Otherwise the comparison rows are labelled, as a
            // value or as a coefficient depending on GetSpecModifyMode, and isSingleRow tells the
            // data loop which pair to fill.
            bool isModified = prj.IsDisablePumpingCorrection();
            bool isSingleRow = false;
            if ((!isModified) && part.XinModify <= 0)///泵送混凝土修正生效且构件为泵送混凝土
            {
                DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "泵送混凝土修正值(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
                y0_baseboardTop += LINE_HEIGHT;
                DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "泵送混凝土修正后(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
                y0_baseboardTop += LINE_HEIGHT;
                isSingleRow = true;///显示该行——置该标志为真
            }
            else
            {
                if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "比对修正值(MPa)", PartPrintFormat.Alignment.Center);
                else
                    DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "比对修正系数", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
                y0_baseboardTop += LINE_HEIGHT;
                DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "比对修正后(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
                y0_baseboardTop += LINE_HEIGHT;
            }
            ///强度数据表
            y0_baseboardTop = topOfBaseboard0;///第1行的顶端
            // The frame is ten rows tall: one header row, five rebound rows, carbonation, strength
            // and two correction rows, matching the labels drawn above.
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, printRegionWidth, LINE_HEIGHT * 10));			//表框

            int endWindow0 = DataColumnRightOfBaseBoard0;
            // For each pair of areas one column box ten rows tall and one full-width row band are
            // drawn. The shared edges of alternate boxes and bands, closed by the outer frame,
            // draw every column and row line. Both area numbers of the pair are written even past
            // the part's last area.
            for (int j = 0; j < _areaCountOfPage; j += 2)
            {
                g.DrawRectangle(pen, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT * 10));		/// 岔开部分的构件列表框
                g.DrawRectangle(pen, new Rectangle(DataColumnRightOfBaseBoard0, y0_baseboardTop + j * LINE_HEIGHT, right - DataColumnRightOfBaseBoard0, LINE_HEIGHT));		/// 插入混凝土修正行标方框一表格行
                str4 = string.Format("{0}", (j + fromArea + 1));/////构件测区编号为从1开始连续编号
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                endWindow0 += DataColumnDeltaOfBaseBoard0;
                str4 = string.Format("{0}", (j + fromArea + 2));
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                endWindow0 += DataColumnDeltaOfBaseBoard0;
            }
            endWindow0 = DataColumnRightOfBaseBoard0;
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                y0_baseboardTop = topOfBaseboard0;///重置 定位第1行
                // Integer division leaves a remainder, so the tenth column takes whatever width is
                // left, e.g. 750 − (272 + 9·47) = 55 pixels. On a short last page the loop breaks
                // before this column.
                if (j == (_areaCountOfPage - 1))        ///是最后一个测区
                    DataColumnDeltaOfBaseBoard0 = right - endWindow0;	   //调整最后一个构件列长度为纸张余量，使之与纸张紧密贴合
                y0_baseboardTop += LINE_HEIGHT;
                CAreaData dat = new CAreaData();
                // fromArea continues from the page's first area, separate from fromCol, which the
                // readings loop has already moved on.
                dat = part.GetArea(fromArea);
                if (dat.AveVal <= 0.01)
                    str4 = "--";
                else
                    str4 = dat.AveVal.ToString("N1");
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                y0_baseboardTop += LINE_HEIGHT;
                // Corrections can be negative, so their magnitude is tested; anything within ±0.01
                // prints "--".
                if (Math.Abs(dat.AngleModifyVal) <= 0.01)
                    str4 = "--";
                else
                    str4 = dat.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                y0_baseboardTop += LINE_HEIGHT;
                // The corrected values are recomputed from the area fields, e.g. mean 35.2 with
                // angle correction −2.3 prints 32.9, then adding a surface correction of 1.2
                // prints 34.1.
                if (dat.AveVal + dat.AngleModifyVal <= 0.01)
                    str4 = "--";
                else
                    str4 = (dat.AveVal + dat.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                y0_baseboardTop += LINE_HEIGHT;
                if (Math.Abs(dat.SideModifyVal) <= 0.01)
                    str4 = "--";
                else
                    str4 = dat.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                y0_baseboardTop += LINE_HEIGHT;
                if (dat.AveVal + dat.AngleModifyVal + dat.SideModifyVal <= 0.01)
                    str4 = "--";
                else
                    str4 = (dat.AveVal + dat.AngleModifyVal + dat.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                y0_baseboardTop += LINE_HEIGHT;
                // Under PART_EVA_X each column shows its own area's carbonation. Under any other
                // evaluation every column repeats the part-wide average from part.GetAveCarb.
                if (part.PartEva == PartEvaluation.PART_EVA_X)///碳化结果取测区值
                {
                    str4 = dat.GetAveCarb();
                }
                else///碳化结果取构件平均
                {
                    str4 = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                y0_baseboardTop += LINE_HEIGHT;
                // A strength of 0 or less prints "--". Only after that test are the two mask
                // values replaced with the part's min and max strength strings, and any other
                // value prints with one decimal.
                if (dat.AreaStrength <= 0)
                    str4 = "--";
                else if (dat.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str4 = part.csMinStrength;
                else if (dat.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str4 = part.csMaxStrength;
                else
                    str4 = dat.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                y0_baseboardTop += LINE_HEIGHT;
                // Both branches fill the same two rows under the labels chosen earlier, a
                // correction value and then the corrected strength from AreaStrengthHS with the
                // same "--" and mask rules.
                if (isSingleRow)///按泵送修正行坐标分
                {
                    if (Math.Abs(dat.PumpModifyVal) <= 0.01)
                        str4 = "--";
                    else
                        str4 = dat.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                    y0_baseboardTop += LINE_HEIGHT;
                    if (dat.AreaStrengthHS <= 0)
                        str4 = "--";
                    else if (dat.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str4 = part.csMinStrength;
                    else if (dat.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str4 = part.csMaxStrength;
                    else
                        str4 = dat.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                    y0_baseboardTop += LINE_HEIGHT;
                }
                else ///按比对修正行坐标分
                {
                    // The comparison value prints "--" when the area holds the NullModify marker
                    // or the project's modify mode is none, even if a value is stored.
                    if (dat.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == (int)BasicName.XinModifyMode.XinModifyMode_none)
                        str4 = "--";
                    else
                        str4 = dat.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                    y0_baseboardTop += LINE_HEIGHT;
                    if (dat.AreaStrengthHS <= 0)
                        str4 = "--";
                    else if (dat.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str4 = part.csMinStrength;
                    else if (dat.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str4 = part.csMaxStrength;
                    else
                        str4 = dat.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(endWindow0, y0_baseboardTop, DataColumnDeltaOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Center);
                    y0_baseboardTop += LINE_HEIGHT;
                }
                // The next column starts at the right edge of this one; the extra width of the
                // last column is never added because the loop ends there.
                endWindow0 += DataColumnDeltaOfBaseBoard0;
                fromArea++;
                // The loop ends at the part's last area, leaving later columns with only the area
                // numbers from the header loop.
                if (fromArea >= part.AreaCount)
                    break;///判断跳出
            }

            ///——————————重构 强度计算Table——用左上角重新定位		
            y0_baseboardTop = topOfBaseboard0;
            // The rows below start a fixed ten rows under the strength table's top, whatever
            // number of columns was filled.
            y0_baseboardTop += LINE_HEIGHT * 10;
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "强度计算(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
            // Conclusion, curve and standard rows put their label in the strength-table label
            // column and the value left-aligned across all data columns.
            str4 = part.PartConclusion;
            DrawText(g, new Rectangle(DataColumnRightOfBaseBoard0, y0_baseboardTop, right - DataColumnRightOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(DataColumnRightOfBaseBoard0, y0_baseboardTop, right - DataColumnRightOfBaseBoard0, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "测区强度换算测强曲线", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
            // The curve name comes from the project, looked up by the part's CalMode.
            str4 = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(DataColumnRightOfBaseBoard0, y0_baseboardTop, right - DataColumnRightOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(DataColumnRightOfBaseBoard0, y0_baseboardTop, right - DataColumnRightOfBaseBoard0, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT), font, brush, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, DataColumnRightOfBaseBoard0 - x0_baseboardLeft, LINE_HEIGHT));
            str4 = prj.GetSpecName(0);
            DrawText(g, new Rectangle(DataColumnRightOfBaseBoard0, y0_baseboardTop, right - DataColumnRightOfBaseBoard0, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(DataColumnRightOfBaseBoard0, y0_baseboardTop, right - DataColumnRightOfBaseBoard0, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            // The note spans the full width in one 25-pixel row.
            str4 = "备注：" + part.GetStrings(OtherInfoNO.OtherInfo_Note);
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, printRegionWidth, LINE_HEIGHT), font, brush, str4, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x0_baseboardLeft, y0_baseboardTop, printRegionWidth, LINE_HEIGHT));
            y0_baseboardTop += LINE_HEIGHT;
            /// 重构签字栏
            DrawText(g, new Rectangle(x0_baseboardLeft, y0_baseboardTop, CW * 3, LINE_HEIGHT), font, brush, "检测:", PartPrintFormat.Alignment.Center);
            // The first signature label is drawn on every page, and the second and third only when
            // the HeJi and ShenHe settings are on; the labels sit at 0, CW·7 and CW·14.
            if (GetSetting(SignatureBool.HeJi))
                DrawText(g, new Rectangle(x0_baseboardLeft + CW * 7, y0_baseboardTop, CW * 3, LINE_HEIGHT), font, brush, "复核:", PartPrintFormat.Alignment.Center);
            if (GetSetting(SignatureBool.ShenHe))
                DrawText(g, new Rectangle(x0_baseboardLeft + CW * 14, y0_baseboardTop, CW * 3, LINE_HEIGHT), font, brush, "审核:", PartPrintFormat.Alignment.Center);
            // Names or signature images start 60 pixels past each label. PrintString takes
            // priority over PrintImage, and with neither set only the labels are printed.
            int SignatureOfAll = x0_baseboardLeft + 60;
            int SignatureHeJi = x0_baseboardLeft + CW * 7 + 60;
            int SignatureShenHe = x0_baseboardLeft + CW * 14 + 60;
            if (GetSetting(SignatureBool.PrintString))
            {
                DrawText(g, new Rectangle(SignatureOfAll, y0_baseboardTop, CW * 3, LINE_HEIGHT), font, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                if (GetSetting(SignatureBool.HeJi))
                    DrawText(g, new Rectangle(SignatureHeJi, y0_baseboardTop, CW * 3, LINE_HEIGHT), font, brush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
                if (GetSetting(SignatureBool.ShenHe))
                    DrawText(g, new Rectangle(SignatureShenHe, y0_baseboardTop, CW * 3, LINE_HEIGHT), font, brush, part.GetPersons(2), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(SignatureBool.PrintImage))
            {
                // The images come from the paths returned by GetPersonPath for the same three
                // slots used for the names.
                PrintImage(g, SignatureOfAll, y0_baseboardTop, part.GetPersonPath(0));
                if (GetSetting(SignatureBool.HeJi))
                    PrintImage(g, SignatureHeJi, y0_baseboardTop, part.GetPersonPath(1));
                if (GetSetting(SignatureBool.ShenHe))
                    PrintImage(g, SignatureShenHe, y0_baseboardTop, part.GetPersonPath(2));
            }

            // The fonts, brush, pen and string format created at the top are released before the
            // method returns.
            fontH.Dispose();
            font.Dispose();
            fontB.Dispose();
            pen.Dispose();
            brush.Dispose();
            sf.Dispose();
        }
    }
}
