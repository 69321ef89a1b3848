/*
 * Draws one landscape page of a concrete rebound-test record for one member, with up to ten test
 * areas per call. The print pipeline keeps calling Print while HasMorePages is set. Each call
 * reads and advances counters held on the base format: the area-page offset picks which ten areas
 * to draw, and PageOffSet drives the printed page number. Output runs top-down: the titles, a
 * header row with sheet number, page count and test date, and the project name row. Below that
 * come the rebound table, a lower block of casting, angle, date, grade, pumping and age cells, an
 * instrument block, remarks, the minimum-area line, the standard and the signatures.
 */
using System;
using DataModule;
using System.Drawing;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// 横向28打印模式
    /// </summary>
    [Serializable]
    public class PartPrintH28 : PartPrintFormat
    {
        /// <summary>
        /// Sets up the format before printing. The area-page offset starts at zero so the first
        /// call draws areas from index 0. The ten areas per page fix both the table height and the
        /// row loop in Print.
        /// </summary>
        public PartPrintH28()
            : base()
        {
            _name = "横向28-青禾检测站";
            _note = "打印方向：横向打印\r\n"
                    + "创建时间：2016-7-24\r\n";
            _isTransversePrint = true;
            _areaCountOfPage = 10;

            PageOffSet = 1;     //说明栏耗费一页
            TotalPageCount = 1; //说明栏耗费一页
            PageInPartOffSet = 0; 
        }

        /// <summary>
        /// Renders the page selected by the current area-page offset and then advances that offset,
        /// so consecutive calls step through the member's areas ten at a time.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            string s;
            int b = e.MarginBounds.Left;
            int g = e.MarginBounds.Top;
            int m = e.MarginBounds.Right;

            // h is the height of every table row. aw is only used as the height of the two title
            // lines. ah is the width of one rebound-value column and is the unit for most widths
            // below.
            int h = 25;     //行高 
            int aw = 30;    //行高 
            int ah = 30;    //本横向模式中的专用间距：回弹值列表栏的列宽

            // wlist is the full width between the left and right margins; header rows and the
            // table border use it.
            int wlist = m - b;  //列表总宽度
            Graphics g2d = e.Graphics;

            Font f1 = new Font("宋体", 16, FontStyle.Bold);
            Font f2 = new Font("宋体", 11);     //正文字体
            Font f22 = new Font("宋体", 12, FontStyle.Bold);
            Brush bsh = new SolidBrush(Color.Black);
            Pen pf = new Pen(bsh);

            //单元格字符串居中格式
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            int x = b;
            int y = g;

            // (AreaCount - 1) / AreaCountOfPage is the zero-based index of the last page. With 23
            // areas it is 22 / 10 = 2, so offsets 0 and 1 request more pages and offset 2 ends.
            // With 0 or 1 area, integer division gives 0 and only one page is printed. The check
            // uses the offset before it is incremented near the end of this method.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            { e.HasMorePages = true; }
            else
            { e.HasMorePages = false; }

            DrawText(g2d, new Rectangle(x, y, wlist, aw), f22, bsh, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            y += aw;

            DrawText(g2d, new Rectangle(x, y, wlist, aw), f1, bsh, ("结构实体混凝土回弹-取芯法强度检测记录单(1)"), PartPrintFormat.Alignment.Center);
            y = y + aw;
            int hcolwidth = 100;//横向模式中，构件编号栏宽度
            int hcol1startX = b + hcolwidth;
            int hcol2startX = b + 200;//测区编号栏起始点


            int hrmstartX = b + 250;//回弹值数据区起始点
            // Column positions chain from the rebound area. Sixteen columns of 30 units start at b
            // + 250. Rm starts at b + 730, the angle-corrected column at b + 790 and the
            // surface-corrected column at b + 850. The area-order column runs from b + 910 to the
            // right margin.
            int firstcolx = hrmstartX + ah * 16;//
            int secondcolx = firstcolx + ah * 2;//
            int thirdcolx = secondcolx + ah * 2;//

            //初始化列表格式对象，左对齐
            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            y += 30;
            DrawText(g2d, new Rectangle(x, y, wlist, h), f2, bsh, ("记录单编号:" + part.GetStrings(2)), PartPrintFormat.Alignment.Left);
            // The page number is drawn only when TableSets[1] is set and either the areas need
            // more than one page or TableSets[0] is false. For 23 areas, (22 / 10) + 1 = 3 pages,
            // so the first condition holds.
            if ((((part.AreaCount - 1) / AreaCountOfPage + 1) > 1 || TableSets[0] == false) && TableSets[1] == true)
            {
                // Slot {1} receives PageOffSet + 1 and slot {0} receives TotalPageCount.
                // PageOffSet is then incremented so the next page shows the next value.
                string snum = String.Format("共{0}页,第{1}页", TotalPageCount, PageOffSet + 1);
                DrawText(g2d, new Rectangle(x, y, wlist, h), f2, bsh, snum, PartPrintFormat.Alignment.Center);
                PageOffSet++;
            }

            DateTime d = DateTime.Now;
            // d is only read when TestTime has a value; a missing test time prints "--". The
            // year-month-day pattern omits leading zeros on month and day.
            if (part.TestTime == null)
            {
                s = "--";
            }
            else
            {
                d = (DateTime)part.TestTime;
                s = d.ToString("yyyy年M月d日");
            }
            DrawText(g2d, new Rectangle(x, y, wlist, h), f2, bsh, ("检测时期:" + s), PartPrintFormat.Alignment.Right);
            y += h;

            DrawText(g2d, new Rectangle(x, y, hcol1startX - x, h), f2, bsh, "工程名称", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x, y, hcol1startX - x, h));

            DrawText(g2d, new Rectangle(hcol1startX, y, m - hcol1startX, h), f2, bsh, prj.PrjName, PartPrintFormat.Alignment.Left);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX, y, m - hcol1startX, h));
            y += h;
            int nexty = y;

            //绘制列表的外边框，含两行标题
            g2d.DrawRectangle(pf, new Rectangle(x, y, wlist, (_areaCountOfPage + 2) * h));
            //横向列表-构件编号
            DrawText(g2d, new Rectangle(x, y, 50, 2 * h), f2, bsh, "构件\n编号", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x, y, 50, 2 * h));
            //横向列表-结构部位
            DrawText(g2d, new Rectangle(x + 50, y, 150, 2 * h), f2, bsh, "结构部位", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x + 50, y, 150, 2 * h));
            //横向列表-测区编号
            DrawText(g2d, new Rectangle(hcol2startX, y, 50, 2 * h), f2, bsh, "测区\n编号", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol2startX, y, 50, 2 * h));
            //横向列表-回弹值
            DrawText(g2d, new Rectangle(hrmstartX, y, ah * 16, h), f2, bsh, "回           弹           值", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hrmstartX, y, ah * 16, h));
            DrawText(g2d, new Rectangle(firstcolx, y, ah * 2, 2 * h), f2, bsh, "Rm", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(firstcolx, y, ah * 2, 2 * h));
            DrawText(g2d, new Rectangle(secondcolx, y, ah * 2, 2 * h), f2, bsh, ("角  度\n修正后"), PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(secondcolx, y, ah * 2, 2 * h));
            DrawText(g2d, new Rectangle(thirdcolx, y, ah * 2, 2 * h), f2, bsh, ("浇筑面\n修正后"), PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(thirdcolx, y, ah * 2, 2 * h));
            DrawText(g2d, new Rectangle(thirdcolx + ah * 2, y, m - (thirdcolx + ah * 2), 2 * h), f2, bsh, ("测区\n顺序"), PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(thirdcolx + ah * 2, y, m - (thirdcolx + ah * 2), 2 * h));

            // Second header row: numbers the sixteen rebound columns 1 to 16. Rm, the corrected
            // columns and the order column already span both header rows.
            y += h;
            //横向列表-回弹值的序列标题
            for (int vindex = 0; vindex < 16; vindex++)
            {
                s = String.Format("{0}", vindex + 1);
                DrawText(g2d, new Rectangle(hrmstartX + vindex * ah, y, ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
                g2d.DrawRectangle(pf, new Rectangle(hrmstartX + vindex * ah, y, ah, h));
            }

            y += h;

            //本页要打印的测区的序列首个测区号 
            int startareaindex = _pageInPartOffSet * AreaCountOfPage;
            int areaindex = startareaindex;

            // Member ID and name cells span all ten rows regardless of how many areas this page
            // actually holds.
            DrawText(g2d, new Rectangle(x, y, 50, _areaCountOfPage * h), f2, bsh, (part.PartID), PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x, y, 50, _areaCountOfPage * h));

            s = part.PartName;
            // Names longer than ten characters are split at their midpoint. A 14-character name
            // breaks after the seventh character so it fits the 150-wide cell.
            if (s.Length > 10) s = s.Insert(s.Length / 2, "\n");
            DrawText(g2d, new Rectangle(x + 50, y, 150, _areaCountOfPage * h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x + 50, y, 150, _areaCountOfPage * h));

            int vheight;     //用于布置浇筑面回弹值区的纵坐标起点
            // vheight is the bottom of the full ten-row table. The lower block is placed there
            // even when the loop stops early, so its layout does not shift on a short last page.
            vheight = y + _areaCountOfPage * h;
            //当前页试块循环
            for (int areaspan = 0; areaspan < _areaCountOfPage; areaspan++)
            {
                // The printed area label is one-based, while startareaindex is zero-based.
                s = String.Format("{0}", startareaindex + 1);
                DrawText(g2d, new Rectangle(hcol2startX, y, 50, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
                g2d.DrawRectangle(pf, new Rectangle(hcol2startX, y, 50, h));

                CAreaData area = new CAreaData();
                // The instance created on the previous line is replaced by the one GetArea
                // returns.
                area = part.GetArea(startareaindex);
                //测区子循环：回弹值+分析数据
                for (int varea = 0; varea < 16; varea++)
                {
                    //回弹值
                    if (area.GetRebondDataAt(varea) < 0) s = "--";
                    else
                    {
                        // areaindex is reused here to hold the reading itself. A negative reading
                        // is printed as "--" instead.
                        areaindex = area.GetRebondDataAt(varea);
                        s = String.Format("{0}", areaindex);
                    }
                    DrawText(g2d, new Rectangle(hrmstartX + varea * ah, y, ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
                    g2d.DrawRectangle(pf, new Rectangle(hrmstartX + varea * ah, y, ah, h));
                }
                // Values at or below 0.01 print "--". N1 rounds to one decimal place. With AveVal
                // 35.24, AngleModifyVal -1.6 and SideModifyVal 0.5, the three cells show 35.2,
                // 33.6 and 34.1.
                if (area.AveVal <= 0.01) s = ("--");
                else s = area.AveVal.ToString("N1");
                DrawText(g2d, new Rectangle(firstcolx, y, ah * 2, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
                g2d.DrawRectangle(pf, new Rectangle(firstcolx, y, ah * 2, h));

                if ((area.AveVal + area.AngleModifyVal) <= 0.01) s = ("--");
                else s = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(g2d, new Rectangle(secondcolx, y, ah * 2, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
                g2d.DrawRectangle(pf, new Rectangle(secondcolx, y, ah * 2, h));

                if ((area.AveVal + area.AngleModifyVal + area.SideModifyVal) <= 0.01) s = ("--");
                else s = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(g2d, new Rectangle(thirdcolx, y, ah * 2, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
                g2d.DrawRectangle(pf, new Rectangle(thirdcolx, y, ah * 2, h));

                // GetAreaOrder is written as a plain integer with "D" formatting.
                areaindex = part.GetAreaOrder(area);
                s = areaindex.ToString("D");
                DrawText(g2d, new Rectangle(thirdcolx + ah * 2, y, m - (thirdcolx + ah * 2), h), f2, bsh, s, PartPrintFormat.Alignment.Center);
                g2d.DrawRectangle(pf, new Rectangle(thirdcolx + ah * 2, y, m - (thirdcolx + ah * 2), h));

                startareaindex++;
                y = y + h;

                // Stops after the last area of the member. With 23 areas, the third page draws
                // indices 20, 21 and 22 and leaves the remaining rows empty.
                if (startareaindex >= part.AreaCount)
                {
                    break;
                }

            }

            // Moves to the next group of ten for the next call; the HasMorePages decision above
            // has already used the old value.
            _pageInPartOffSet++;

            //布置浇筑面 测试角度 浇筑日期设计强度等级输送方式 龄期区 绘制
            y = vheight;

            DrawText(g2d, new Rectangle(x, y, hcol1startX - x, h), f2, bsh, "检测浇筑面", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x, y, hcol1startX - x, h));
            // GetTestSideString(1) is shown first, followed by GetTestSideString(2) and (3) in
            // parentheses. Index 0 supplies the test angle in the row below.
            s = part.GetTestSideString(1);
            s = s + String.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g2d, new Rectangle(hcol1startX, y, 6 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX, y, 6 * ah, h));


            DrawText(g2d, new Rectangle(x, y + h, hcol1startX - x, h), f2, bsh, "测试角度", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x, y + h, hcol1startX - x, h));
            s = part.GetTestSideString(0);
            DrawText(g2d, new Rectangle(hcol1startX, y + h, 6 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX, y + h, 6 * ah, h));

            DrawText(g2d, new Rectangle(x, y + 2 * h, hcol1startX - x, h), f2, bsh, "浇筑日期", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x, y + 2 * h, hcol1startX - x, h));
            // A missing pour date prints "--"; otherwise it uses the same date pattern as the test
            // date.
            if (part.PourTime == null)
            {
                s = ("--");
            }
            else
            {
                d = (DateTime)part.PourTime;
                s = d.ToString("yyyy年M月d日");
            }
            DrawText(g2d, new Rectangle(hcol1startX, y + 2 * h, 6 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX, y + 2 * h, 6 * ah, h));


            //设计强度等级
            DrawText(g2d, new Rectangle(hcol1startX + 6 * ah, y, 3 * ah, h), f2, bsh, "砼设计等级", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX + 6 * ah, y, 3 * ah, h));
            // DesignClass.NULL prints a backslash; any other value prints its enum name.
            if (part.DesignClass == DesignClass.NULL) s = "\\";
            else s = part.DesignClass.ToString();
            DrawText(g2d, new Rectangle(hcol1startX + 9 * ah, y, 4 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX + 9 * ah, y, 4 * ah, h));


            DrawText(g2d, new Rectangle(hcol1startX + 6 * ah, y + h, 3 * ah, h), f2, bsh, "输送方式", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX + 6 * ah, y + h, 3 * ah, h));
            if (part.IsPump) s = "泵送";
            else s = "非泵送";
            DrawText(g2d, new Rectangle(hcol1startX + 9 * ah, y + h, 4 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX + 9 * ah, y + h, 4 * ah, h));


            DrawText(g2d, new Rectangle(hcol1startX + 6 * ah, y + 2 * h, 3 * ah, h), f2, bsh, "龄期", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX + 6 * ah, y + 2 * h, 3 * ah, h));
            // The age is shown in parentheses only when Days is positive; zero or negative shows
            // "--".
            if (part.Days > 0)
            {
                s = (String.Format("({0}天)", part.Days));
            }
            else
            {
                s = ("--");
            }
            DrawText(g2d, new Rectangle(hcol1startX + 9 * ah, y + 2 * h, 4 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX + 9 * ah, y + 2 * h, 4 * ah, h));

            int xtemp;
            int wtemp;
            // The instrument block starts at b + 100 + 13 × 30 = b + 490. It has a 30-wide label
            // column four rows tall, 90-wide field names and 150-wide values. The values come from
            // GetStrings indexes 11, 10, 16 and 19.
            xtemp = hcol1startX + 13 * ah;
            DrawText(g2d, new Rectangle(xtemp, y, ah, 4 * h), f2, bsh, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp, y, ah, 4 * h));

            wtemp = 3 * ah;
            DrawText(g2d, new Rectangle(xtemp + ah, y, wtemp, h), f2, bsh, "型\u3000\u3000号", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah, y, wtemp, h));
            s = part.GetStrings(11);
            DrawText(g2d, new Rectangle(xtemp + ah + wtemp, y, 5 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah + wtemp, y, 5 * ah, h));


            DrawText(g2d, new Rectangle(xtemp + ah, y + h, wtemp, h), f2, bsh, "编\u3000\u3000号", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah, y + h, wtemp, h));
            s = part.GetStrings(10);
            DrawText(g2d, new Rectangle(xtemp + ah + wtemp, y + h, 5 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah + wtemp, y + h, 5 * ah, h));

            DrawText(g2d, new Rectangle(xtemp + ah, y + 2 * h, wtemp, h), f2, bsh, "率 定 值", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah, y + 2 * h, wtemp, h));
            s = part.GetStrings(16);
            DrawText(g2d, new Rectangle(xtemp + ah + wtemp, y + 2 * h, 5 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah + wtemp, y + 2 * h, 5 * ah, h));

            DrawText(g2d, new Rectangle(xtemp + ah, y + 3 * h, wtemp, h), f2, bsh, "检定证号", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah, y + 3 * h, wtemp, h));
            s = part.GetStrings(19);
            DrawText(g2d, new Rectangle(xtemp + ah + wtemp, y + 3 * h, 5 * ah, h), f2, bsh, s, PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah + wtemp, y + 3 * h, 5 * ah, h));



            // The remarks column starts at b + 490 + 180 + 90 = b + 760. It is five rows tall,
            // covering the lower block and the standard row, and its text area runs to the right
            // margin.
            xtemp = xtemp + 6 * ah + wtemp;
            DrawText(g2d, new Rectangle(xtemp, y, ah, 5 * h), f2, bsh, "备\n\n注", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(xtemp, y, ah, 5 * h));
            s = part.GetStrings(1);
            DrawText(g2d, new Rectangle(xtemp + ah, y, m - xtemp - ah, 5 * h), f2, bsh, s, PartPrintFormat.Alignment.Left);
            g2d.DrawRectangle(pf, new Rectangle(xtemp + ah, y, m - xtemp - ah, 5 * h));

            // Drops to the fourth row of the lower block. There, the minimum-area line fills the
            // 490-wide space left of the instrument block's fourth row.
            y = y + 3 * h;

            // The custom "##.#" format omits a zero fraction, so 32.0 prints as 32, unlike the N1
            // cells in the table.
            s = String.Format("现龄期构件最小测区编号为{0}，对应的最小测区平均回弹值={1:##.#}", part.MinAreaIndex(), part.MinAreaRm());
            DrawText(g2d, new Rectangle(x, y, hcol1startX + 13 * ah - x, h), f2, bsh, s, PartPrintFormat.Alignment.Left);
            g2d.DrawRectangle(pf, new Rectangle(x, y, hcol1startX + 13 * ah - x, h));

            y += h;


            DrawText(g2d, new Rectangle(x, y, hcol1startX - x, h), f2, bsh, "检测依据", PartPrintFormat.Alignment.Center);
            g2d.DrawRectangle(pf, new Rectangle(x, y, hcol1startX - x, h));
            s = prj.GetSpecName(0);
            // The standard text ends where the remarks column begins, so it sits beside the
            // remarks box.
            DrawText(g2d, new Rectangle(hcol1startX, y, xtemp - hcol1startX, h), f2, bsh, s, PartPrintFormat.Alignment.Left);
            g2d.DrawRectangle(pf, new Rectangle(hcol1startX, y, xtemp - hcol1startX, h));
            y = y + h;

            // Setting 2 controls everything for the reviewer: its label, name and image. The
            // tester label is always drawn. Names and images start 40 units after each label, at x
            // + 220 and x + 640.
            if (this.GetSetting(2)) DrawText(g2d, new Rectangle(x + 6 * ah, y, 3 * ah, h), f2, bsh, "复核:", PartPrintFormat.Alignment.Left); ;
            DrawText(g2d, new Rectangle(x + 20 * ah, y, 3 * ah, h), f2, bsh, "检测:", PartPrintFormat.Alignment.Left);
            int cx = x + 6 * ah + 40;
            int bx = x + 20 * ah + 40;

            // Setting 4 prints names from GetPersons, with index 0 for the tester and 1 for the
            // reviewer. Only when setting 4 is off does setting 5 print signature images from the
            // matching person paths.
            if (this.GetSetting(4))
            {
                DrawText(g2d, new Rectangle(bx, y, 3 * ah, h), f2, bsh, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                if (this.GetSetting(2)) DrawText(g2d, new Rectangle(cx, y, 3 * ah, h), f2, bsh, part.GetPersons(1), PartPrintFormat.Alignment.Left);
            }
            else if (this.GetSetting(5))
            {
                PrintImage(g2d, bx, y, part.GetPersonPath(0));
                if (this.GetSetting(2)) PrintImage(g2d, cx, y, part.GetPersonPath(1));
            }

            // Fonts f1 and f2 and the string format are released once all drawing on this page is
            // done.
            f1.Dispose();
            f2.Dispose();
            f22.Dispose();
            pf.Dispose();
            bsh.Dispose();
            sf.Dispose();

        }//横向28
    }

}
