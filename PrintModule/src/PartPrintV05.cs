/*
 * Prints one page of a rebound-hammer record sheet for a concrete component on each call, in
 * portrait layout with up to ten test areas per page. Each call draws the job header, a grid of
 * the sixteen readings per area, instrument and test data, a strength calculation table, the
 * standard used and the signature row. The calls share state in the base-class counters:
 * `_pageInPartOffSet` picks which block of areas this page shows and is advanced after the
 * readings grid. `PageOffSet` numbers the printed pages, so `Print` must run once per page in
 * order, as a PrintPage handler does. `e.HasMorePages` is set from the same counter, so the
 * printing loop keeps calling until the last block of areas is drawn.
 */
using System;
using DataModule;
using System.Drawing;
using System.Drawing.Imaging;

namespace PrintModule
{
    /// <summary>
    /// Portrait sheet format that fills one page per `Print` call. Page position is kept in the
    /// fields inherited from `PartPrintFormat`, so an instance must be reset or recreated before
    /// printing another part.
    /// </summary>
    [Serializable]
    public class PartPrintV05 : PartPrintFormat
    {
        /// <summary>
        /// Sets up a portrait format that shows ten areas per page and starts its page counters for
        /// the first page of a part.
        /// </summary>
        public PartPrintV05()
        {
            this._name          = "纵向05-辽宁大连";
            this._note          = "打印方向：纵向打印\r\n创建时间：2013-10-15";
            this._isTransversePrint = false;
            // Ten areas per page matches the ten columns of the calculation table and the ten rows
            // of the readings grid drawn in `Print`.
            this._areaCountOfPage   = 10;
            this.PageOffSet         = 1;
            this.TotalPageCount     = 1;
            // Index of the page within the part; `Print` multiplies it by the areas per page to
            // find the first area to draw.
            this.PageInPartOffSet   = 0;
        }

        /// <summary>
        /// Draws the page for the current block of areas into `e.Graphics` and advances the page
        /// counters. It reads only from `prj` and `part`, except for the settings and table flags
        /// held by the base class.
        /// </summary>
        public override void Print(CProject prj, CPartData part, System.Drawing.Printing.PrintPageEventArgs e)
        {
            /*** ----------------------------------------------------------------------------------- ***/
            /*** 1、-----------> 初始化相关变量 <------------                                       ***/
            /*** ----------------------------------------------------------------------------------- ***/
            int leftMargin  = e.MarginBounds.Left;
            // `lineHeight` is the height of a normal table row. `lineWidth` is used as the height
            // of the title rows. `oW` is the width of one reading column, and the column positions
            // below are multiples of it.
            int topMargin   = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            int lineHeight  = 25;
            int lineWidth   = 30;
            int oW          = 26;
            // Printable width; full-width rows and titles span this many units from the left
            // margin.
            int pivot       = rightMargin - leftMargin;

            /*** ----------------------------------------------------------------------------------- ***/
            /*** 2、-----------> 初始化相关绘图变量 <------------                                     ***/
            /*** ----------------------------------------------------------------------------------- ***/
            Graphics    g       = e.Graphics;
            Font        h22Font = new Font("宋体", 16, FontStyle.Bold);
            Font        normalFont  = new Font("宋体", 11);
            Font        boldFont    = new Font("宋体", 12, FontStyle.Bold);
            Brush       blackBrush  = new SolidBrush(Color.Black);
            Pen         blackPen    = new Pen(blackBrush);
            StringFormat fmt        = new StringFormat();

            // Centred format used for the two title lines; it is switched to near alignment after
            // them. `LineLimit` keeps the layout from showing a partly clipped last line of text.
            fmt.Alignment       = StringAlignment.Center;
            fmt.LineAlignment   = StringAlignment.Center;
            fmt.FormatFlags     = StringFormatFlags.LineLimit;
            int x               = leftMargin;
            int y               = topMargin;

            /*** ----------------------------------------------------------------------------------- ***/
            /*** 2、-----------> 获取区信息相关变量 <------------                                    ***/
            /*** ----------------------------------------------------------------------------------- ***/
            int prev            = _pageInPartOffSet * this.AreaCountOfPage;
            int n               = prev;
            // More pages follow while this page's index is below the last page index. With 23
            // areas, (23 - 1) / 10 = 2, so pages 0 and 1 set `HasMorePages` and page 2 ends
            // printing. With 10 areas, the result is 0 and one page is printed.
            if(this.PageInPartOffSet < ((part.AreaCount - 1) / this.AreaCountOfPage))
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Number of pages this part needs; 23 areas give 3 pages. It only decides whether a
            // page number is printed.
            int totalPage = ((part.AreaCount - 1) / this.AreaCountOfPage) + 1;


            /*** ----------------------------------------------------------------------------------- ***/
            /*** 3、-----------> 绘制表头 <------------                                             ***/
            /*** ----------------------------------------------------------------------------------- ***/
            if(totalPage > 1 || !this.TableSets[0])
            {
                if(this.TableSets[1])
                {
                    // Shows the running counter plus one against the total count from the base
                    // class. The counter is then increased, so each later page of the print job
                    // shows the next number.
                    string strPage = string.Format("第{0}页/共{1}页", this.PageOffSet + 1, this.TotalPageCount);
                    this.DrawText(g, new Rectangle(rightMargin - 300, y - 40, 300, lineHeight), normalFont, blackBrush, strPage, Alignment.Right);
                    this.PageOffSet++;
                }
            }
            
            // ----------------> 绘制标题 <----------------
            
            g.DrawString(BaseUnitTable.Field_Name, boldFont, blackBrush, new Rectangle(x, y, pivot, lineWidth), fmt);
            y += lineWidth;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", h22Font, blackBrush, new Rectangle(x, y, pivot, lineWidth), fmt);
            y += lineWidth;

            // ----------------> 绘制基本信息 <----------------

            int a1      = x + 3 * oW,
                b1      = a1 + 11 * oW,
                c1      = b1 + 3 * oW,
                a2      = a1 + 16 * oW,
                b2      = a2 + (rightMargin - a2) / 2;

            // Row cells below are drawn through `DrawText` with an explicit alignment; `fmt` is
            // left near-aligned for any later `DrawString` use.
            fmt.Alignment   = StringAlignment.Near;
            fmt.FormatFlags = StringFormatFlags.LineLimit;

            // Gap between the title and the first table row.
            y += 30;

            // 委托单位
            this.DrawText(g, new Rectangle(x, y, a1 - x, lineHeight), normalFont, blackBrush, "委托单位", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, a1 - x, lineHeight));

            // 委托单位
            this.DrawText(g, new Rectangle(a1, y, b1 - a1, lineHeight), normalFont, blackBrush, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(a1, y, b1 - a1, lineHeight));

            // 委托编号
            this.DrawText(g, new Rectangle(b1, y, c1 - b1, lineHeight), normalFont, blackBrush, "委托编号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(b1, y, c1 - b1, lineHeight));

            // 委托编号
            this.DrawText(g, new Rectangle(c1, y, rightMargin - c1, lineHeight), normalFont, blackBrush, prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(c1, y, rightMargin - c1, lineHeight));
            y += lineHeight;

            // 工程名称
            this.DrawText(g, new Rectangle(x, y, a1 - x, 40), normalFont, blackBrush, "工程名称", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, a1 - x, 40));
            // Long project names are split after 15 characters so they wrap onto a second line
            // inside the 40-unit-high cell.
            string tmpString    = prj.PrjName;
            if(tmpString.Length > 15) tmpString = tmpString.Insert(15, "\n");
            this.DrawText(g, new Rectangle(a1, y, b1 - a1, 40), normalFont, blackBrush, tmpString, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(a1, y, b1 - a1, 40));

            // 设计等级
            this.DrawText(g, new Rectangle(b1, y, c1 - b1, 40), normalFont, blackBrush, "设计等级", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(b1, y, c1 - b1, 40));
            // An unknown design class prints a backslash, the same placeholder used for a missing
            // pour date.
            if(part.DesignClass == DesignClass.CLASS_UNKNOWN)
                tmpString       = "\\";
            else
                tmpString       = part.DesignClass.ToString();
            this.DrawText(g, new Rectangle(c1, y, rightMargin - c1, 40), normalFont, blackBrush, tmpString, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(c1, y, rightMargin - c1, 40));
            y += 40;

            // 构件名称
            this.DrawText(g, new Rectangle(x, y, a1 - x, lineHeight), normalFont, blackBrush, "构件名称", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, a1 - x, lineHeight));
            this.DrawText(g, new Rectangle(a1, y, b1 - a1, lineHeight), normalFont, blackBrush, part.PartName, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(a1, y, b1 - a1, lineHeight));

            // 浇筑日期
            this.DrawText(g, new Rectangle(b1, y, c1 - b1, lineHeight), normalFont, blackBrush, "浇筑日期", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(b1, y, c1 - b1, lineHeight));
            // `tm` starts as the current time but is only printed after it is overwritten with the
            // pour date or the test date.
            DateTime tm = System.DateTime.Now;
            if(!part.PourTime.HasValue)
                tmpString       = "\\";
            else
            {
                tm = part.PourTime.Value;
                tmpString       = tm.ToString("yyyy年M月d日");
                // The age in days is appended in brackets only when it is positive, for example a
                // date followed by "(28天)".
                if(part.Days > 0) tmpString += string.Format("({0}天)", part.Days);
            }
            this.DrawText(g, new Rectangle(c1, y, rightMargin - c1, lineHeight), normalFont, blackBrush, tmpString, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(c1, y, rightMargin - c1, lineHeight));
            y += lineHeight;

            // ----------------> 表头 <----------------
            this.DrawText(g, new Rectangle(x, y, a1 - x, 2 * lineHeight), normalFont, blackBrush, "测区", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, a1 - x, 2 * lineHeight));

            this.DrawText(g, new Rectangle(a1, y, 16 * oW, lineHeight), normalFont, blackBrush, "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1, y, 16 * oW, lineHeight));

            this.DrawText(g, new Rectangle(a2, y, b2 - a2, 2 * lineHeight), normalFont, blackBrush, "Rm", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a2, y, b2 - a2, 2 * lineHeight));

            this.DrawText(g, new Rectangle(b2, y, rightMargin - b2, 2 * lineHeight), normalFont, blackBrush, "碳化深度\r\n(mm)", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(b2, y, rightMargin - b2, 2 * lineHeight));
            y += lineHeight;

            // Right edge of the narrow vertical label used later in the calculation table, 1.5
            // column units from the left margin.
            int WA          = (int)(x + 1.5 * oW);
            for(int i = 0; i<16; i++)
            {
                tmpString   = string.Format("{0}", i + 1);
                this.DrawText(g, new Rectangle(a1 + i * oW, y, oW, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(a1 + i * oW, y, oW, lineHeight));
            }

            y += lineHeight;
            // Bottom of the readings grid, fixed at ten rows even when the last page has fewer
            // areas, so the sections below stay in the same place on every page.
            int p       = y + this._areaCountOfPage * lineHeight;
            g.DrawRectangle(blackPen, new Rectangle(x, y, pivot, this._areaCountOfPage * lineHeight));

            // Draws one row per area, starting at `prev`, and stops after the part's last area.
            for(int i = 0; i<this._areaCountOfPage; i++)
            {
                tmpString       = string.Format("{0}", n + 1);
                this.DrawText(g, new Rectangle(x, y, a1 - x, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(x, y, a1 - x, lineHeight));

                CAreaData areaData  = new CAreaData();
                areaData        = part.GetArea(n);

                // Sixteen readings per area; a negative value marks an empty reading and prints as
                // "--".
                for(int j = 0; j <16; j++)
                {
                    if(areaData.GetRebondDataAt(j) < 0)
                        tmpString   = "--";
                    else
                    {
                        int l = areaData.GetRebondDataAt(j);
                        tmpString       = l.ToString();
                    }

                    this.DrawText(g, new Rectangle(a1 + j * oW, y, oW, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                    g.DrawRectangle(blackPen, new Rectangle(a1 + j * oW, y, oW, lineHeight));
                }

                // An average of 0.01 or less is treated as not computed and prints as "--";
                // otherwise it shows one decimal, such as 35.2.
                if(areaData.AveVal <= 0.01)
                    tmpString       = "--";
                else
                    tmpString       = areaData.AveVal.ToString("N1");
                this.DrawText(g, new Rectangle(a2, y, b2 - a2, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(a2, y, b2 - a2, lineHeight));
                // Carbonation depth in this grid always comes from the area itself, whatever the
                // evaluation mode used in the calculation table.
                tmpString       = areaData.GetAveCarb();
                this.DrawText(g, new Rectangle(b2, y, rightMargin - b2, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(b2, y, rightMargin - b2, lineHeight));
                n++;
                y += lineHeight;

                // `n` was advanced first, so on the last area this stops before reading past
                // `AreaCount`. With 23 areas, the third page draws rows 21 to 23 and then breaks.
                if(n >= part.AreaCount)
                    break;
            }

            // Moves the shared page counter to the next block. The calculation table below still
            // uses `prev`, which holds this page's start index.
            _pageInPartOffSet++;

            // Jumps to the fixed bottom of the grid, not the last drawn row.
            y = p;

            // ----------------> 侧表 <----------------
            this.DrawText(g, new Rectangle(x, y, a1 - x, 2 * lineHeight), normalFont, blackBrush, "测面状态", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, a1 - x, 2 * lineHeight));

            TestSurState state  = part.SideState;
            this.DrawText(g, new Rectangle(a1, y, 3 * oW, lineHeight), normalFont, blackBrush, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1, y, 3 * oW, lineHeight));
            
            // Side strings 2 and 3 are joined with a comma into the second surface-state row;
            // string 0 is printed as the test angle.
            tmpString = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            this.DrawText(g, new Rectangle(a1, y + lineHeight, 3 * oW, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1, y + lineHeight, 3 * oW, lineHeight));

            this.DrawText(g, new Rectangle(x, y + 2 * lineHeight, a1 - x, lineHeight), normalFont, blackBrush, "测试角度", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y + 2 * lineHeight, a1 - x, lineHeight));
            tmpString = part.GetTestSideString(0);
            this.DrawText(g, new Rectangle(a1, y + 2 * lineHeight, 3 * oW, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1, y + 2 * lineHeight, 3 * oW, lineHeight));

            this.DrawText(g, new Rectangle(a1 + 3 * oW, y, oW, 3 * lineHeight), normalFont, blackBrush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 3 * oW, y, oW, 3 * lineHeight));
            
            this.DrawText(g, new Rectangle(a1 + 4 * oW, y, 2 * oW, lineHeight), normalFont, blackBrush, "型号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 4 * oW, y, 2 * oW, lineHeight));
            // Part strings 11, 10 and 16 supply the instrument model, serial number and
            // calibration value.
            this.DrawText(g, new Rectangle(a1 + 6 * oW, y, 5 * oW, lineHeight), normalFont, blackBrush, part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 6 * oW, y, 5 * oW, lineHeight));
            
            this.DrawText(g, new Rectangle(a1 + 4 * oW, y + lineHeight, 2 * oW, lineHeight), normalFont, blackBrush, "编号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 4 * oW, y + lineHeight, 2 * oW, lineHeight));
            this.DrawText(g, new Rectangle(a1 + 6 * oW, y + lineHeight, 5 * oW, lineHeight), normalFont, blackBrush, part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 6 * oW, y + lineHeight, 5 * oW, lineHeight));

            this.DrawText(g, new Rectangle(a1 + 4 * oW, y + 2 * lineHeight, 2 * oW, lineHeight), normalFont, blackBrush, "率定值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 4 * oW, y + 2 * lineHeight, 2 * oW, lineHeight));
            this.DrawText(g, new Rectangle(a1 + 6 * oW, y + 2 * lineHeight, 5 * oW, lineHeight), normalFont, blackBrush, part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 6 * oW, y + 2 * lineHeight, 5 * oW, lineHeight));
            // A missing test date prints the backslash placeholder.
            if(!part.TestTime.HasValue)
                tmpString       = "\\";
            else
            {
                tm = part.TestTime.Value;
                tmpString       = tm.ToString("yyyy年M月d日");
            }
            this.DrawText(g, new Rectangle(a1 + 11 * oW, y, 5 * oW, lineHeight), normalFont, blackBrush, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 11 * oW, y, 5 * oW, lineHeight));
            // The right-hand value cells run from sixteen units past `a1` to the right margin, so
            // they absorb any leftover page width.
            this.DrawText(g, new Rectangle(a1 + 16 * oW, y, rightMargin - a1 - 16 * oW, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 16 * oW, y, rightMargin - a1 - 16 * oW, lineHeight));

            this.DrawText(g, new Rectangle(a1 + 11 * oW, y + lineHeight, 5 * oW, lineHeight), normalFont, blackBrush, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 11 * oW, y + lineHeight, 5 * oW, lineHeight));
            this.DrawText(g, new Rectangle(a1 + 16 * oW, y + lineHeight, rightMargin - a1 - 16 * oW, lineHeight), normalFont, blackBrush, part.GetStrings(19), Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 16 * oW, y + lineHeight, rightMargin - a1 - 16 * oW, lineHeight));

            this.DrawText(g, new Rectangle(a1 + 11 * oW, y + 2 * lineHeight, 5 * oW, lineHeight), normalFont, blackBrush, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 11 * oW, y + 2 * lineHeight, 5 * oW, lineHeight));
            // The first person's ID is printed, or "--" when the part has none.
            if(part.GetPersonID(0) != null)
                tmpString   = part.GetPersonID(0);
            else
                tmpString   = "--";
            this.DrawText(g, new Rectangle(a1 + 16 * oW, y + 2 * lineHeight, rightMargin - a1 - 16 * oW, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(a1 + 16 * oW, y + 2 * lineHeight, rightMargin - a1 - 16 * oW, lineHeight));

            // Moves below the three-row side table.
            y += 3 * lineHeight;

            /*** ----------------------------------------------------------------------------------- ***/
            /*** 5、-----------> 绘制计算表 <------------                                             ***/
            /*** ----------------------------------------------------------------------------------- ***/
            y += 30;
            this.DrawText(g, new Rectangle(x, y, pivot, lineWidth), h22Font, blackBrush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            y += lineWidth;

            // `tY` remembers the top of the calculation table. Both column loops and the
            // conclusion rows below measure from it.
            int tY      = y;
            // The label area of the calculation table ends 94 units past `a1`. The remaining width
            // is split into ten equal area columns, and integer division leaves a remainder that
            // the last column takes.
            int tX      = a1 + 94;
            int width   = (rightMargin - tX) / 10;
            // The corner cell holds two labels, "项目" on the left and "测区" on the right, split by a
            // diagonal line.
            this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "项目", Alignment.Left);
            this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "测区", Alignment.Right);
            g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
            g.DrawLine(blackPen, new Point(x + 50, y), new Point(tX - 50, y + lineHeight));
            
            y += lineHeight;
            // A narrow vertical "回弹值" label spans the five rebound rows: average, angle
            // correction, after angle, surface correction and after surface.
            this.DrawText(g, new Rectangle(x, y, WA - x, 5 * lineHeight), normalFont, blackBrush, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, WA - x, 5 * lineHeight));

            this.DrawText(g, new Rectangle(WA, y, tX - WA, lineHeight), normalFont, blackBrush, "测区平均值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(WA, y, tX - WA, lineHeight));
            y += lineHeight;
            this.DrawText(g, new Rectangle(WA, y, tX - WA, lineHeight), normalFont, blackBrush, "角度修正值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(WA, y, tX - WA, lineHeight));
            y += lineHeight;
            this.DrawText(g, new Rectangle(WA, y, tX - WA, lineHeight), normalFont, blackBrush, "角度修正后", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(WA, y, tX - WA, lineHeight));
            y += lineHeight;
            this.DrawText(g, new Rectangle(WA, y, tX - WA, lineHeight), normalFont, blackBrush, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(WA, y, tX - WA, lineHeight));
            y += lineHeight;
            this.DrawText(g, new Rectangle(WA, y, tX - WA, lineHeight), normalFont, blackBrush, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(WA, y, tX - WA, lineHeight));
            y += lineHeight;

            this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
            y += lineHeight;

            this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
            y += lineHeight;

            // Pumped-concrete rows are shown when the project allows pumping correction and the
            // part has no positive comparison correction. Otherwise the last two rows show the
            // comparison correction. The flag set here makes the value loop fill the matching
            // rows.
            bool bIsDisablePumpning = prj.IsDisablePumpingCorrection();
            bool bPumpningPattern   = false;
            if((!bIsDisablePumpning) && (part.XinModify <= 0))
            {
                this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
                y += lineHeight;
                this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
                y += lineHeight;
                bPumpningPattern    = true;
            }
            else
            {
                // Spec modify mode 1 labels the comparison as a coefficient; any other mode labels
                // it as a value in MPa.
                if(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "比对修正系数", Alignment.Center);
                else
                    this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "比对修正值(MPa)", Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
                y += lineHeight;
                this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
                y += lineHeight;
            }

            // Returns to the table top to draw the grid and the area values over the labels.
            y = tY;

            // Ten rows: header, five rebound rows, carbonation, strength and two correction rows.
            g.DrawRectangle(blackPen, new Rectangle(x, y, pivot, 10 * lineHeight));
            int dX          = tX;
            int wdth        = width;
            // Each pass handles two columns and two rows. It boxes one full-height column and one
            // full-width row, so the shared edges form the whole grid. It also writes two area
            // numbers; with `prev` = 10 the headers read 11 to 20. The numbers are written for all
            // ten columns, even past the last area.
            for(int i = 0; i <this._areaCountOfPage; i+=2)
            {
                g.DrawRectangle(blackPen, new Rectangle(dX, y, wdth, 10 * lineHeight));
                g.DrawRectangle(blackPen, new Rectangle(tX, y + i * lineHeight, rightMargin - tX, lineHeight));

                tmpString   = string.Format("{0}", i + prev + 1);
                this.DrawText(g, new Rectangle(dX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                dX          += wdth;
                tmpString   = string.Format("{0}", i + prev + 2);
                this.DrawText(g, new Rectangle(dX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                dX          += wdth;
            }

            // Fills one column per area from the top down. `y` is reset per column, and `tX` and
            // `prev` advance after each one.
            for(int i = 0; i < this._areaCountOfPage; i++)
            {
                y           = tY;
                // The tenth column is widened to reach the right margin, taking the remainder of
                // the integer division.
                if(i == this._areaCountOfPage - 1)
                    wdth        = rightMargin - tX;
                y           += lineHeight;
                CAreaData areaData  = new CAreaData();
                areaData        = part.GetArea(prev);
                if(areaData.AveVal <= 0.01)
                    tmpString   = "--";
                else
                    tmpString   = areaData.AveVal.ToString("N1");
                this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                y           += lineHeight;

                // Corrections within 0.01 of zero print as "--". The corrected sums are shown only
                // when positive; for example, average 35.2 with angle correction -2.1 gives 33.1,
                // and a surface correction of +1.0 then gives 34.1.
                if(Math.Abs(areaData.AngleModifyVal) <= 0.01)
                    tmpString   = "--";
                else
                    tmpString   = areaData.AngleModifyVal.ToString("N1");
                this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                y           += lineHeight;

                if(areaData.AveVal + areaData.AngleModifyVal <= 0.01)
                    tmpString   = "--";
                else
                    tmpString   = (areaData.AveVal + areaData.AngleModifyVal).ToString("N1");
                this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                y           += lineHeight;

                if(Math.Abs(areaData.SideModifyVal) <= 0.01)
                    tmpString   = "--";
                else
                    tmpString   = areaData.SideModifyVal.ToString("N1");
                this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                y           += lineHeight;

                if(areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal <= 0.01)
                    tmpString   = "--";
                else
                    tmpString   = (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal).ToString("N1");

                this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                y           += lineHeight;
                // Single-component evaluation shows each area's own carbonation depth; other modes
                // show the part's average in every column.
                if(part.PartEva == PartEvaluation.EVA_SINGLE)
                {
                    tmpString       = areaData.GetAveCarb();
                }
                else
                {
                    tmpString       = part.GetAveCarb();
                }
                this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                y           += lineHeight;

                // Strengths at or below zero print as "--". The minimum and maximum mask values
                // are replaced by the part's out-of-range strings, and any other strength prints
                // with one decimal.
                if(areaData.AreaStrength <= 0.0)        tmpString   = "--";
                else if(areaData.AreaStrength == Configuration.STRENGTH_MIN_MASK)    tmpString = part.csMinStrength;
                else if(areaData.AreaStrength == Configuration.STRENGTH_MAX_MASK)    tmpString = part.csMaxStrength;
                else       tmpString       = areaData.AreaStrength.ToString("N1");
                this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                y           += lineHeight;

                if(bPumpningPattern)
                {
                    // The pumping correction and the corrected strength follow the same blank and
                    // out-of-range rules as the strength row.
                    if(Math.Abs(areaData.PumpModifyVal) <= 0.01)
                        tmpString   = "--";
                    else
                        tmpString   = areaData.PumpModifyVal.ToString("N1");
                    this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                    y           += lineHeight;

                    if(areaData.AreaStrengthHS <= 0.0)      tmpString   = "--";
                    else if(areaData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)    tmpString = part.csMinStrength;
                    else if(areaData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)    tmpString = part.csMaxStrength;
                    else    tmpString   = areaData.AreaStrengthHS.ToString("N1");
                    this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                    y           += lineHeight;
                }
                else
                {
                    // The comparison correction is blank when it is unset or when spec modify mode
                    // 0 is active.
                    if(areaData.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)   tmpString   = "--";
                    else tmpString  = areaData.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                    y           += lineHeight;

                    if(areaData.AreaStrengthHS <= 0.0)      tmpString   = "--";
                    else if(areaData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)    tmpString = part.csMinStrength;
                    else if(areaData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)    tmpString = part.csMaxStrength;
                    else        tmpString       = areaData.AreaStrengthHS.ToString("N1");
                    this.DrawText(g, new Rectangle(tX, y, wdth, lineHeight), normalFont, blackBrush, tmpString, Alignment.Center);
                    y           += lineHeight;
                }
                tX          += wdth;
                prev++;

                // Stops after the part's last area, so a partial last page leaves the later
                // columns empty.
                if(prev >= part.AreaCount)
                    break;
            }
            
            // -------------> 绘制构件强度 <---------------
            tX              = a1 + 94;
            y               = tY;
            // The summary rows start just below the ten-row calculation table.
            y               += 10 * lineHeight;
            this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
            // The part's conclusion text is printed as the component strength result.
            tmpString       = part.PartConclusion;
            this.DrawText(g, new Rectangle(tX, y, rightMargin - tX, lineHeight), normalFont, blackBrush, tmpString, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(tX, y, rightMargin - tX, lineHeight));
            y               += lineHeight;

            // ---------------> 绘制换算方式 <-----------------
            this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
            // The strength curve name is looked up from the part's calculation mode; spec name 0
            // gives the standard shown in the next row.
            tmpString       = prj.GetCurveName(part.CalMode);
            this.DrawText(g, new Rectangle(tX, y, rightMargin - tX, lineHeight), normalFont, blackBrush, tmpString, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(tX, y, rightMargin - tX, lineHeight));
            y               += lineHeight;

            this.DrawText(g, new Rectangle(x, y, tX - x, lineHeight), normalFont, blackBrush, "执行标准", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x, y, tX - x, lineHeight));
            tmpString       = prj.GetSpecName(0);
            this.DrawText(g, new Rectangle(tX, y, rightMargin - tX, lineHeight), normalFont, blackBrush, tmpString, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(tX, y, rightMargin - tX, lineHeight));
            y               += lineHeight;

            // ---------------> 备注 <--------------------
            tmpString       = "备注：" + part.GetStrings(1);
            this.DrawText(g, new Rectangle(x, y, pivot, lineHeight), normalFont, blackBrush, tmpString, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(x, y, pivot, lineHeight));

            y               += lineHeight;

            // Signature row: the tester label is always shown; settings 2 and 3 add the reviewer
            // and approver at 7 and 14 column units.
            this.DrawText(g, new Rectangle(x, y, 3 * oW, lineHeight), normalFont, blackBrush, "检测:", Alignment.Center);
            if(GetSetting(2))
                this.DrawText(g, new Rectangle(x + 7 * oW, y, 3 * oW, lineHeight), normalFont, blackBrush, "复核:", Alignment.Center);
            if(GetSetting(3))
                this.DrawText(g, new Rectangle(x + 14 * oW, y, 3 * oW, lineHeight), normalFont, blackBrush, "审核:", Alignment.Center);

            // Names or images start 60 units right of each label.
            int xa      = x + 60,
                xb      = x + 7 * oW + 60,
                xc      = x + 14 * oW + 60;

            // Setting 4 prints the person names as text. Otherwise, setting 5 prints the images
            // found at each person's path, for the same people whose labels are shown.
            if(GetSetting(4))
            {
                this.DrawText(g, new Rectangle(xa, y, 3 * oW, lineHeight), normalFont, blackBrush, part.GetPersons(0), Alignment.Left);
                if(GetSetting(2))
                    this.DrawText(g, new Rectangle(xb, y, 3 * oW, lineHeight), normalFont, blackBrush, part.GetPersons(1), Alignment.Left);
                if(GetSetting(3))
                    this.DrawText(g, new Rectangle(xc, y, 3 * oW, lineHeight), normalFont, blackBrush, part.GetPersons(2), Alignment.Left);
            }
            else if(GetSetting(5))
            {
                // print images
                PrintImage(g, xa, y, part.GetPersonPath(0));
                if(GetSetting(2))
                    PrintImage(g, xb, y, part.GetPersonPath(1));
                if(GetSetting(3))
                    PrintImage(g, xc, y, part.GetPersonPath(2));
            }

            // Fonts and the string format are created on every call, so they are released before
            // returning to avoid holding one set per page.
            h22Font.Dispose();
            normalFont.Dispose();
            boldFont.Dispose();
            blackPen.Dispose();
            blackBrush.Dispose();

            fmt.Dispose();
        }
    }
}
