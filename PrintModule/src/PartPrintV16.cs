/*
 * Draws one page of a portrait rebound-test record for a single member into the print event, and
 * expects to be called again for each further page of that member. Each call draws a header,
 * project and member fields, and a grid of sixteen readings per test area with mean and
 * carbonation columns. It then draws the instrument and tester block, a ten-row strength table
 * whose columns are the same areas, and a footer. The object keeps a page index within the member
 * between calls. It uses that index to choose which ten areas to draw and whether to ask for
 * another page, and advances it on every call. Every cell position is derived from a few column
 * edges measured from the margins in 26-unit steps.
 */
using System;
using System.Drawing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 纵向16-陕西建筑格式
    /// 创建时间：2014-1-3
    /// </summary>
    [Serializable]
    public class PartPrintV16 : PartPrintFormat
    {
        /// <summary>
        /// Sets portrait printing with ten areas per page and starts the page index within the part
        /// at 0, so the first call draws areas 1 to 10; PageOffSet and TotalPageCount both start at
        /// 1.
        /// </summary>
        public PartPrintV16()
            : base()
        {
            _name = "纵向16-陕西建筑格式";
            _note = "打印方向：纵向打印\r\n创建时间：2014-1-3";
            _isTransversePrint = false;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Renders exactly one page and must be called once per page for the same part, in order,
        /// because each call uses up the next ten areas through the stored page index. ItemH is the
        /// row height, SpaceH the title band height and ItemW the width of one reading column, all
        /// in the print graphics' units.
        /// </summary>
        override public void Print(CProject prj, CPartData part, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int ItemH = 25;
            int SpaceH = 30;
            int ItemW = 26;
            int width = right - left;

            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontNormal = new Font("宋体", 11);
            Font fontBig = new Font("宋体", 12, FontStyle.Bold);
            Brush black = new SolidBrush(Color.Black);
            Pen pen = new Pen(black);
            StringFormat NormalFormat = new StringFormat();
            NormalFormat.Alignment = StringAlignment.Center;
            NormalFormat.LineAlignment = StringAlignment.Center;
            NormalFormat.FormatFlags = StringFormatFlags.LineLimit;

            //绘图位置
            int x = left;
            int y = top;

            // First area on this page is the page index times ten, so page index 2 starts at area
            // 20. Two cursors start here: PageAreaOffset is advanced by the readings grid and
            // AreaIndex by the strength table, so both tables show the same areas.
            int PageAreaOffset = _pageInPartOffSet * AreaCountOfPage;    //页内测区偏移量
            int AreaIndex = PageAreaOffset; //当前绘制的测区索引值

            // Integer division counts the pages after the first: with 23 areas, (23 - 1) / 10 = 2,
            // so page indexes 0 and 1 ask for another page and index 2 ends the job. With exactly
            // 10 areas, 9 / 10 = 0 and a single page prints.
            if (this.PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Same ceiling division: 23 areas give 3 pages and 10 areas give 1.
            int PageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;   //总页数

            // The page number is printed only when TableSets[1] is set, and then only if the
            // member spans several pages or TableSets[0] is clear. It sits 40 units above the top
            // margin, right-aligned in a 300-wide box. PageOffSet advances only on pages that show
            // a number, and the printed number is PageOffSet + 1.
            if ((PageCount > 1 || TableSets[0] == false) && TableSets[1] == true)
            {
                //总页数及页码
                string pagestr = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                this.DrawText(g, new Rectangle(right - 300, y-40, 300, ItemH), fontNormal, black, pagestr, Alignment.Right);

                PageOffSet++;
            }

            //绘制抬头
            g.DrawString(BaseUnitTable.Field_Name, fontBig, black, new Rectangle(x, y, width, SpaceH), NormalFormat);
            y += SpaceH;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", fontTitle, black, new Rectangle(x, y, width, SpaceH), NormalFormat);
            y += SpaceH;

            //x偏移量标改
            int W1 = x + 3 * ItemW;
            // W1 ends the 3-unit label column, and W2 and W3 bound the second label cell. W4 = W1
            // + 16 units is exactly where the sixteen reading columns end, so the Rm column starts
            // flush after them. W5 splits what remains up to the right margin in half between Rm
            // and carbonation depth.
            int W2 = W1 + 11 * ItemW;
            int W3 = W2 + 3 * ItemW;
            int W4 = W1 + 16 * ItemW;
            int W5 = W4 + (right - W4) / 2;

            NormalFormat.Alignment = StringAlignment.Near;
            NormalFormat.FormatFlags = StringFormatFlags.LineLimit;

            //工程基本信息栏
            y += 30;
            // Each cell is drawn as text plus its own outline, so neighbouring cells share
            // borders. The first row holds the client and the contract number, taken from the
            // project's basic strings 1 and 2.
            DrawText(g, new Rectangle(x, y, W1 - x, ItemH), fontNormal, black, "委托单位", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W1 - x, ItemH));
            DrawText(g, new Rectangle(W1, y, W2 - W1, ItemH), fontNormal, black, prj.GetBasicString(1), Alignment.Left); g.DrawRectangle(pen, new Rectangle(W1, y, W2 - W1, ItemH));
            DrawText(g, new Rectangle(W2, y, W3 - W2, ItemH), fontNormal, black, "合同编号", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W2, y, W3 - W2, ItemH));
            DrawText(g, new Rectangle(W3, y, right - W3, ItemH), fontNormal, black, prj.GetBasicString(2), Alignment.Left); g.DrawRectangle(pen, new Rectangle(W3, y, right - W3, ItemH));
            y += ItemH;

            DrawText(g, new Rectangle(x, y, W1 - x, 40), fontNormal, black, "工程名称", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W1 - x, 40));
            // 工程名称自动折行
            string str = prj.PrjName;
            // Only one break is inserted, after the 15th character, so a 20-character name prints
            // as 15 + 5 on two lines in the 40-high cell; anything beyond 30 characters still
            // shares the second line.
            if (str.Length > 15) str = str.Insert(15, "\n");
            DrawText(g, new Rectangle(W1, y, W2 - W1, 40), fontNormal, black, str, Alignment.Left); g.DrawRectangle(pen, new Rectangle(W1, y, W2 - W1, 40));

            DateTime time = DateTime.Now;
            string timeStr;
            // A missing test time prints a backslash; otherwise month and day are written without
            // leading zeros, so month 3 prints as 3, not 03.
            if (part.TestTime == null)
                timeStr = "\\";
            else
            {
                time = (DateTime)part.TestTime;
                timeStr = time.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(W2, y, W3 - W2, 40), fontNormal, black, "检测日期", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W2, y, W3 - W2, 40));
            DrawText(g, new Rectangle(W3, y, right - W3, 40), fontNormal, black, timeStr, Alignment.Left); g.DrawRectangle(pen, new Rectangle(W3, y, right - W3, 40));
            y += 40;

            DrawText(g, new Rectangle(x, y, W1 - x, ItemH), fontNormal, black, "构件名称", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W1 - x, ItemH));
            DrawText(g, new Rectangle(W1, y, right - W1, ItemH), fontNormal, black, part.PartName, Alignment.Left); g.DrawRectangle(pen, new Rectangle(W1, y, right - W1, ItemH));
            y += ItemH;

            DrawText(g, new Rectangle(x, y, W1 - x, ItemH), fontNormal, black, "编  号", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W1 - x, ItemH));
            // The reading header spans the sixteen units from W1 to W4. The Rm and carbonation
            // cells are two rows tall, so they also cover the row of column numbers drawn next.
            DrawText(g, new Rectangle(W1, y, 16 * ItemW, ItemH), fontNormal, black, "回　弹　值　Ri", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1, y, 16 * ItemW, ItemH));
            DrawText(g, new Rectangle(W4, y, W5 - W4, 2 * ItemH), fontNormal, black, "Rm", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W4, y, W5 - W4, 2 * ItemH));
            DrawText(g, new Rectangle(W5, y, right - W5, 2 * ItemH), fontNormal, black, "碳化深度\r\n(mm)", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W5, y, right - W5, 2 * ItemH));
            y += ItemH;

            // W11 = x + 39 splits the 78-wide label column in half, with the member ID on the left
            // and the area number on the right.
            int W11 = (int)(x + 1.5 * ItemW);

            DrawText(g, new Rectangle(x, y, W11 - x, ItemH), fontNormal, black, "构件", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W11 - x, ItemH));
            DrawText(g, new Rectangle(W11, y, W1 - W11, ItemH), fontNormal, black, "测区", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W11, y, W1 - W11, ItemH));
            for (int i=0; i<16; i++)
            {
                //测区序号
                str = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(W1 + i * ItemW, y, ItemW, ItemH), fontNormal, black, str, Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + i * ItemW, y, ItemW, ItemH));
            }
            y += ItemH;

            //构件编号+表格
            int iTableStart, iTableEnd;
            iTableStart = y;
            // The grid always reserves ten rows (10 × 25 = 250 units) whatever the area count, and
            // the block below starts from iTableEnd. A last page with three areas therefore leaves
            // seven blank rows but keeps everything below in the same place.
            iTableEnd = iTableStart + _areaCountOfPage * ItemH;
            // The member ID is drawn once, in a cell merged across all ten rows.
            DrawText(g, new Rectangle(x, y, W11 - x, _areaCountOfPage * ItemH), fontNormal, black, part.PartID, Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W11 - x, _areaCountOfPage * ItemH));
            g.DrawRectangle(pen, new Rectangle(x, y, width, _areaCountOfPage * ItemH));
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                //测区序号
                str = string.Format("{0}", PageAreaOffset + 1);
                DrawText(g, new Rectangle(W11, y, W1 - W11, ItemH), fontNormal, black, str, Alignment.Center); g.DrawRectangle(pen, new Rectangle(W11, y, W1 - W11, ItemH));
                CAreaData area = new CAreaData();
                area = part.GetArea(PageAreaOffset);
                // A negative reading marks an empty slot and prints as --; all sixteen columns are
                // always drawn.
                for (int k=0; k<16; k++)
                {
                    // 打印回弹值
                    if (area.GetRebondDataAt(k) < 0)
                        str = "--";
                    else
                    {
                        int iRebond = area.GetRebondDataAt(k);
                        str = iRebond.ToString();
                    }
                    DrawText(g, new Rectangle(W1 + k * ItemW, y, ItemW, ItemH), fontNormal, black, str, Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + k * ItemW, y, ItemW, ItemH));
                }
                //打印测区均值
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                // The mean uses 0.01 as a floor, so a zero or unset mean prints -- instead of 0.0;
                // otherwise it shows one decimal.
                DrawText(g, new Rectangle(W4, y, W5 - W4, ItemH), fontNormal, black, str, Alignment.Center); g.DrawRectangle(pen, new Rectangle(W4, y, W5 - W4, ItemH));
                //打印碳化深度
                str = area.GetAveCarb();
                DrawText(g, new Rectangle(W5, y, right - W5, ItemH), fontNormal, black, str, Alignment.Center); g.DrawRectangle(pen, new Rectangle(W5, y, right - W5, ItemH));
                // Advancing after the row is drawn keeps the row label and GetArea on the same
                // index; the loop ends after the member's last area.
                PageAreaOffset++;
                y += ItemH;
                if (PageAreaOffset >= part.AreaCount) break;
            }

            // Moves the stored page index forward, so the next call on this object starts ten
            // areas later.
            _pageInPartOffSet++;  //页内偏移量+1
            y = iTableEnd;

            DrawText(g, new Rectangle(x, y, W1 - x, 2 * ItemH), fontNormal, black, "测面状态", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W1 - x, 2 * ItemH));
            TestSurState state = part.SideState;
            // Surface strings: index 1 fills the first state cell, indexes 2 and 3 joined by a
            // comma fill the second, and index 0 fills the angle cell below.
            DrawText(g, new Rectangle(W1, y, 3 * ItemW, ItemH), fontNormal, black, part.GetTestSideString(1), Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1, y, 3 * ItemW, ItemH));
            str = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(W1, y + ItemH, 3 * ItemW, ItemH), fontNormal, black, str, Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1, y + ItemH, 3 * ItemW, ItemH));
            DrawText(g, new Rectangle(x, y + 2 * ItemH, W1 - x, ItemH), fontNormal, black, "测试角度", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y + 2 * ItemH, W1 - x, ItemH));
            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(W1, y + 2 * ItemH, 3 * ItemW, ItemH), fontNormal, black, str, Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1, y + 2 * ItemH, 3 * ItemW, ItemH));
            //绘制回弹仪
            DrawText(g, new Rectangle(W1 + 3 * ItemW, y, ItemW, 3*ItemH), fontNormal, black, "回\n弹\n仪", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 3 * ItemW, y, ItemW, 3*ItemH));
            // The instrument block is three rows tall. A one-unit vertical label comes first, then
            // model, number and calibration value from part strings 11, 10 and 16. To its right,
            // up to the margin, come the certificate number from string 19 and the two tester IDs.
            DrawText(g, new Rectangle(W1 + 4 * ItemW, y, 2 * ItemW, ItemH), fontNormal, black, "型号", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 4 * ItemW, y, 2 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 6 * ItemW, y, 5 * ItemW, ItemH), fontNormal, black, part.GetStrings(11), Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 6 * ItemW, y, 5 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 4 * ItemW, y + ItemH, 2 * ItemW, ItemH), fontNormal, black, "编号", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 4 * ItemW, y + ItemH, 2 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 6 * ItemW, y + ItemH, 5 * ItemW, ItemH), fontNormal, black, part.GetStrings(10), Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 6 * ItemW, y + ItemH, 5 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 4 * ItemW, y + 2 * ItemH, 2 * ItemW, ItemH), fontNormal, black, "率定值", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 4 * ItemW, y + 2 * ItemH, 2 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 6 * ItemW, y + 2 * ItemH, 5 * ItemW, ItemH), fontNormal, black, part.GetStrings(16), Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 6 * ItemW, y + 2 * ItemH, 5 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 11 * ItemW, y, 5 * ItemW, ItemH), fontNormal, black, "回弹仪检定证号", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 11 * ItemW, y, 5 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 16 * ItemW, y, right - W1 - 16 * ItemW, ItemH), fontNormal, black, part.GetStrings(19), Alignment.Center); g.DrawRectangle(pen, new Rectangle(W1 + 16 * ItemW, y, right - W1 - 16 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 11 * ItemW, y+ItemH, 5 * ItemW, ItemH), fontNormal, black, "检测人1资格证号", Alignment.Center); 
            g.DrawRectangle(pen, new Rectangle(W1 + 11 * ItemW, y + ItemH, 5 * ItemW, ItemH));
            // A null tester ID prints as --.
            if (part.GetPersonID(0) != null)
                str = part.GetPersonID(0);
            else
                str = "--";
            DrawText(g, new Rectangle(W1 + 16 * ItemW, y + ItemH, right - W1 - 16 * ItemW, ItemH), fontNormal, black, str, Alignment.Center); 
            g.DrawRectangle(pen, new Rectangle(W1 + 16 * ItemW, y + ItemH, right - W1 - 16 * ItemW, ItemH));
            DrawText(g, new Rectangle(W1 + 11 * ItemW, y + 2*ItemH, 5 * ItemW, ItemH), fontNormal, black, "检测人2资格证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(W1 + 11 * ItemW, y + 2*ItemH, 5 * ItemW, ItemH));
            if (part.GetPersonID(1) != null)
                str = part.GetPersonID(1);
            else
                str = "--";
            DrawText(g, new Rectangle(W1 + 16 * ItemW, y + 2*ItemH, right - W1 - 16 * ItemW, ItemH), fontNormal, black, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(W1 + 16 * ItemW, y + 2 * ItemH, right - W1 - 16 * ItemW, ItemH));
            // Three rows for this block, then a 30-unit gap and the title band before the strength
            // table.
            y += (3*ItemH);

            //构件混凝土强度计算表
            y += 30;
            DrawText(g, new Rectangle(x, y, width, SpaceH), fontTitle, black, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            y += SpaceH;

            // C1 marks the top of the strength table; every column drawn below restarts from it.
            int C1 = y;

            int W6 = W1 + 94;
            // The label column ends at W1 + 94, and the ten area columns share the rest by integer
            // division. For example, 505 units give ItemW2 = 50 with 5 units left over.
            int ItemW2 = (right - W6) / 10;

            DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "项目", Alignment.Left);       
            DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "测区", Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
            // The diagonal in the corner cell separates the item label on the left from the area
            // label on the right.
            g.DrawLine(pen, new Point(x + 50, y), new Point(W6 - 50, y + ItemH));
            y += ItemH;
            // The rebound group label spans five rows: mean, angle correction, after angle,
            // casting-face correction and after casting face.
            DrawText(g, new Rectangle(x, y, W11 - x, 5*ItemH), fontNormal, black, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, W11 - x, 5 * ItemH));

            DrawText(g, new Rectangle(W11, y, W6 - W11, ItemH), fontNormal, black, "测区平均值", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W11, y, W6 - W11, ItemH));
            y += ItemH;
            DrawText(g, new Rectangle(W11, y, W6 - W11, ItemH), fontNormal, black, "角度修正值", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W11, y, W6 - W11, ItemH));
            y += ItemH;
            DrawText(g, new Rectangle(W11, y, W6 - W11, ItemH), fontNormal, black, "角度修正后", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W11, y, W6 - W11, ItemH));
            y += ItemH;
            DrawText(g, new Rectangle(W11, y, W6 - W11, ItemH), fontNormal, black, "浇筑面修正值", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W11, y, W6 - W11, ItemH));
            y += ItemH;
            DrawText(g, new Rectangle(W11, y, W6 - W11, ItemH), fontNormal, black, "浇筑面修正后", Alignment.Center); g.DrawRectangle(pen, new Rectangle(W11, y, W6 - W11, ItemH));
            y += ItemH;

            DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "平均碳化深度值(mm)", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
            y += ItemH;
            DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "测区强度值(MPa)", Alignment.Center);  g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
            y += ItemH;

            // Pumped-concrete rows are used only when the project does not disable pumping
            // correction and part.XinModify is not positive. Otherwise the two rows show the
            // comparison correction, labelled as a coefficient when GetSpecModifyMode() returns 1
            // and as a value in MPa otherwise. bPumpModifyEnable carries this choice into the
            // per-area loop so that values match labels.
            bool bPumpModify = prj.IsDisablePumpingCorrection();
            bool bPumpModifyEnable = false;
            if (bPumpModify == false && part.XinModify <= 0)
            {
                // 泵送修正
                DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "泵送混凝土修正值(MPa)", Alignment.Center);  g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
                y += ItemH;
                DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "泵送混凝土修正后(MPa)", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
                y += ItemH;
                bPumpModifyEnable = true;
            }
            else
            {
                // 比对修正系数
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "比对修正系数", Alignment.Center);
                else
                    DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "比对修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
                y += ItemH;
                DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "比对修正后(MPa)", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
                y += ItemH;
            }

            // Row count: 1 header + 5 rebound + carbonation + strength + 2 correction = 10, which
            // is why the frame and column rectangles are 10 × ItemH tall.
            y = C1;

            g.DrawRectangle(pen, new Rectangle(x, y, width, 10 * ItemH));

            int rect_x = W6;
            // Steps two columns at a time. Each pass draws two column numbers, one full-height
            // column rectangle and a full-width band on every other row, so the overlapping
            // outlines produce all the grid lines. Columns are numbered AreaIndex + 1 to AreaIndex
            // + 10 even when fewer areas remain.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(pen, new Rectangle(rect_x, y, ItemW2, 10 * ItemH));
                g.DrawRectangle(pen, new Rectangle(W6, y + i * ItemH, right - W6, ItemH));
                str = string.Format("{0}", i + AreaIndex + 1);
                DrawText(g, new Rectangle(rect_x, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                rect_x += ItemW2;
                str = string.Format("{0}", i + AreaIndex + 2);
                DrawText(g, new Rectangle(rect_x, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                rect_x += ItemW2;
            }

            // Fills one column per area and moves W6 right by ItemW2 each time; every column
            // restarts at C1 and skips the header row.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                y = C1;
                // The tenth column takes all the width left up to the margin, absorbing the
                // division remainder: with 505 units and ItemW2 = 50 it is 55 wide. It is reached
                // only when the page holds ten areas.
                if (i == _areaCountOfPage - 1) ItemW2 = right - W6;

                // 打印区值
                y += ItemH;
                CAreaData area = new CAreaData();
                area = part.GetArea(AreaIndex);
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                y += ItemH;

                // 角度修正值
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = area.AngleModifyVal.ToString("N1");
                // Corrections are tested by absolute value against 0.01, so a zero correction
                // prints -- and a negative one still shows, for example -2.3.
                DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                y += ItemH;

                // 角度修正之后
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal).ToString("N1");
                // The angle-corrected value is recomputed here as mean plus angle correction: a
                // mean of 35.0 with -2.3 prints 32.7.
                DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                y += ItemH;

                // 浇筑面修正值
                if (Math.Abs(area.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = area.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                y += ItemH;

                // 浇筑面修正之后
                if (Math.Abs(area.AveVal + area.AngleModifyVal + area.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                // The casting-face result adds all three terms, for example 35.0 - 2.3 + 1.2 =
                // 33.9. This row tests the absolute value of the sum, while the angle row tests
                // the signed sum.
                DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                y += ItemH;

                // 测区碳化深度
                if (part.PartEva == PartEvaluation.SingleAreaMode)
                {
                    str = area.GetAveCarb();
                }
                else
                {
                    str = part.GetAveCarb();
                }
                // In single-area mode each column shows its own carbonation depth; otherwise every
                // column repeats the part-wide average.
                DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                y += ItemH;

                // 区测强度
                if (area.AreaStrength <= 0)
                    str = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = area.AreaStrength.ToString("N1");
                // Non-positive strengths print --, and this test is checked first. The two
                // Configuration mask values are replaced by the part's csMinStrength and
                // csMaxStrength strings, and any other value prints to one decimal.
                DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                y += ItemH;

                // 泵送修正值/自定义修正值
                if (bPumpModifyEnable)
                {
                    if (Math.Abs(area.PumpModifyVal) <= 0.01)
                        str = "--";
                    else
                        str = area.PumpModifyVal.ToString("N1");
                    // The pumping correction follows the same absolute 0.01 dash rule as the other
                    // corrections.
                    DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                    y += ItemH;
                    // 泵送修正后
                    if (area.AreaStrengthHS <= 0)
                        str = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else
                        str = area.AreaStrengthHS.ToString("N1");
                    // The corrected strength AreaStrengthHS uses the same dash and mask rules as
                    // the area strength.
                    DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                    y += ItemH;
                }
                else
                {
                    // The comparison value prints -- when the area holds CPartData.NullModify or
                    // when the project's correction mode is 0, whatever value is stored.
                    if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        str = "--";
                    else
                        str = area.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                    y += ItemH;
                    // 修正后
                    if (area.AreaStrengthHS <= 0)
                        str = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else
                        str = area.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(W6, y, ItemW2, ItemH), fontNormal, black, str, Alignment.Center);
                    y += ItemH;
                }
                // W6 advances by this column's width; it is reset after the loop so the footer
                // rows line up with the table's label column.
                W6 += ItemW2;
                AreaIndex++;
                // Stops after the member's last area, leaving later columns with numbers but no
                // values.
                if (AreaIndex >= part.AreaCount) break;
            }

            W6 = W1 + 94;

            y = C1;
            // Footer rows start right below the ten-row strength table, however many columns were
            // filled.
            y += 10 * ItemH;
            // 构件混凝土强度
            DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "强度计算(MPa)", Alignment.Center); 
            g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
            str = part.PartConclusion;
            // The conclusion text is printed as the part supplies it, left-aligned across the full
            // value width.
            DrawText(g, new Rectangle(W6, y, right - W6, ItemH), fontNormal, black, str, Alignment.Left); g.DrawRectangle(pen, new Rectangle(W6, y, right - W6, ItemH));
            y += ItemH;

            //测区强度换算测强曲线
            DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "测区强度换算测强曲线", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
            str = prj.GetCurveName(part.CalMode);
            // The curve name is looked up by part.CalMode, and the standard row below uses the
            // project's spec name at index 0.
            DrawText(g, new Rectangle(W6, y, right - W6, ItemH), fontNormal, black, str, Alignment.Left); g.DrawRectangle(pen, new Rectangle(W6, y, right - W6, ItemH));
            y += ItemH;

            //执行标准
            DrawText(g, new Rectangle(x, y, W6 - x, ItemH), fontNormal, black, "执行标准", Alignment.Center); g.DrawRectangle(pen, new Rectangle(x, y, W6 - x, ItemH));
            str = prj.GetSpecName(0);
            DrawText(g, new Rectangle(W6, y, right - W6, ItemH), fontNormal, black, str, Alignment.Left); g.DrawRectangle(pen, new Rectangle(W6, y, right - W6, ItemH));
            y += ItemH;

            //备注
            str = "备注：" + part.GetStrings(1);
            // Remarks come from part string 1 and fill one full-width row of a single item height.
            DrawText(g, new Rectangle(x, y, width, ItemH), fontNormal, black, str, Alignment.Left); g.DrawRectangle(pen, new Rectangle(x, y, width, ItemH));
            y += ItemH;
            
            DrawText(g, new Rectangle(x, y, 3 * ItemW, ItemH), fontNormal, black, "检测:", Alignment.Center);
            // The tester label always appears; setting 2 adds the review label and setting 3 the
            // approval label. Labels sit at 0, 7 and 14 units, and each name or image starts 60
            // units to the right of its label.
            if (GetSetting(2)) DrawText(g, new Rectangle(x + 7 * ItemW, y, 3 * ItemW, ItemH), fontNormal, black, "复核:", Alignment.Center);
            if (GetSetting(3)) DrawText(g, new Rectangle(x + 14 * ItemW, y, 3 * ItemW, ItemH), fontNormal, black, "审核:", Alignment.Center);
            int b = x + 60;
            int b1 = x + 7 * ItemW + 60;
            int b2 = x + 14 * ItemW + 60;
            // Setting 4 prints names as text and takes priority. Only when it is off does setting
            // 5 print signature images from the stored paths, and with both off the labels stand
            // alone.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(b, y, 3 * ItemW, ItemH), fontNormal, black, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2)) DrawText(g, new Rectangle(b1, y, 3 * ItemW, ItemH), fontNormal, black, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3)) DrawText(g, new Rectangle(b2, y, 3 * ItemW, ItemH), fontNormal, black, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                // 打印签名档
                PrintImage(g, b, y, part.GetPersonPath(0));
                if (GetSetting(2)) PrintImage(g, b1, y, part.GetPersonPath(1));
                if (GetSetting(3)) PrintImage(g, b2, y, part.GetPersonPath(2));
            }

            fontTitle.Dispose();
            fontNormal.Dispose();
            fontBig.Dispose();
            pen.Dispose();
            black.Dispose();
            NormalFormat.Dispose();
            
        }
    }
}
