/*
 * Draws one part's rebound-test record onto the current print page, and is called once per page by
 * the printing loop until it clears HasMorePages. Each call covers one block of up to
 * AreaCountOfPage test areas, chosen by the page-within-part offset that the call reads and then
 * advances. That offset and the running page number are inherited state, so they carry over from
 * one call to the next. The same area block is drawn twice: first as raw readings with their
 * averages and carbonation, then as the column-per-area strength table. Every position is computed
 * in pixels from the margin bounds and a few fixed cell sizes.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait print layout whose only behaviour is Print; the constructor fixes its display name,
    /// its note, its orientation and the number of areas that fit on one page.
    /// </summary>
    [Serializable]
    public class PartPrintV9 : PartPrintFormat
    {
        #region 从PartPrintFormat继承的抽象方法
        /// <summary>
        /// Sets the fixed traits of this layout and the starting paging state: portrait
        /// orientation, ten areas per page, and page offsets that Print then advances on each call.
        /// </summary>
        public PartPrintV9()
        {
            _name = "纵向09-山东烟台";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-16";
            _isTransversePrint = false;
            _areaCountOfPage = 10;
            // The page number printed in the header is PageOffSet + 1, and Print advances
            // PageOffSet only on pages where it actually prints that number.
            PageOffSet = 1;
            TotalPageCount = 1;
            // Zero makes the next Print call start at the part's first area; Print adds one to it
            // after each page.
            PageInPartOffSet = 0;
        }
        /// <summary>
        /// Renders one page for the given part from the current page-within-part offset, sets
        /// e.HasMorePages, and leaves the offsets ready for the next call.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left, top = e.MarginBounds.Top, right = e.MarginBounds.Right;
            // Layout units in pixels: line is the height of an ordinary cell, row is the height of
            // a title line, and col is the width of one rebound-reading column.
            int line = 25, row = 30, col = 26;
            int width = right - left;

            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontMain = new Font("宋体", 11);
            Font fontHead = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x0 = left, y0 = top;
            // Index of the first area on this page: with ten areas per page, the third page
            // (offset 2) starts at area 20.
            int areaID = _pageInPartOffSet * AreaCountOfPage;

            // AreaIndex keeps this starting index for the strength table, because areaID is moved
            // forward while the readings table is drawn.
            int AreaIndex = areaID;
            // More pages follow while the offset is below the index of the last page. With 23
            // areas, (23-1)/10 = 2, so pages 0 and 1 ask for another page and page 2 ends the
            // part.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // This page count is used only in the header test below. It is 3 for 23 areas, and for
            // 0 areas integer division gives (-1)/10 = 0, so the count is 1.
            int totalPageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;

            string psz;
            // The page number is printed only if TableSets[1] is set, and then only for a part
            // spanning several pages or when TableSets[0] is off.
            if ((totalPageCount > 1 || TableSets[0] == false) && TableSets[1] == true)
            {
                psz = String.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(right - 300, y0 - 40, 300, line), fontMain, brush, psz, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }
            g.DrawString(DataModule.BaseUnitTable.Field_Name,
                fontHead, brush, new Rectangle(x0, y0, width, row), format);
            y0 += row;

            g.DrawString("回 弹 法 检 测 原 始 记 录 单", fontTitle, brush,
                new Rectangle(x0, y0, width, row), format);
            y0 += row;


            // Column grid of the upper block: the label columns are 3 cols wide, the first value
            // spans 11 cols, and x3 sits right after the 16 reading columns that start at x1.
            int x1 = x0 + 3 * col;
            int x1_ = x1 + 11 * col; //this is next column.
            int x2 = x1_ + 3 * col;
            int x3 = x1 + 16 * col;
            // The space right of the readings is split in half, into the Rm column and the
            // carbonation-depth column.
            int x3_ = x3 + (right - x3) / 2;
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            // Adds a 30-pixel gap between the title and the first bordered table.
            y0 += 30;
            DrawText(g, new Rectangle(x0, y0, x1 - x0, line), fontMain, brush, "委托单位", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, line));
            DrawText(g, new Rectangle(x1, y0, x1_ - x1, line), fontMain, brush, prj.GetBasicString(1), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y0, x1_ - x1, line));
            DrawText(g, new Rectangle(x1_, y0, x2 - x1_, line), fontMain, brush, "委托编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_, y0, x2 - x1_, line));
            DrawText(g, new Rectangle(x2, y0, right - x2, line), fontMain, brush, prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y0, right - x2, line));

            y0 += line;
            DrawText(g, new Rectangle(x0, y0, x1 - x0, 40), fontMain, brush, "工程名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, 40));
            String szPrjName = prj.PrjName;
            // Names longer than 15 characters get a line break at position 15 so they wrap inside
            // the 40-pixel-high cell.
            if(szPrjName.Length > 15)
                szPrjName = szPrjName.Insert(15, "\n");
            DrawText(g, new Rectangle(x1, y0, x1_ - x1, 40), fontMain, brush, szPrjName, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y0, x1_ - x1, 40));
            DrawText(g, new Rectangle(x1_, y0, x2 - x1_, 40), fontMain, brush, "设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_, y0, x2 - x1_, 40));
            // A backslash marks a field with no value, here and in the other optional cells.
            if (part.DesignClass == DesignClass.Null)
                psz = "\\";
            else
                psz = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x2, y0, right - x2, 40), fontMain, brush, psz, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y0, right - x2, 40));

            y0 += 40;
            DrawText(g, new Rectangle(x0, y0, x1 - x0, line), fontMain, brush, "构件名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, line));
            DrawText(g, new Rectangle(x1, y0, x1_ - x1, line), fontMain, brush, part.PartName, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y0, x1_ - x1, line));
            DrawText(g, new Rectangle(x1_, y0, x2 - x1_, line), fontMain, brush, "浇筑日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1_, y0, x2 - x1_, line));
            // dt is only read when a pour time exists; the initial value is never printed.
            DateTime dt = DateTime.Now;
            if (part.PourTime == null)
            {
                psz = "\\";
            }
            else
            {
                dt = part.PourTime.Value;
                psz = dt.ToString("yyyy年M月d日");
                // The age in days is appended only when positive, for example "(28天)" after the
                // date.
                if (part.Days > 0)
                    psz += String.Format("({0}天)", part.Days);
            }
            DrawText(g, new Rectangle(x2, y0, right - x2, line), fontMain, brush, psz, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2, y0, right - x2, line));

            y0 += line;
            DrawText(g, new Rectangle(x0, y0, x1 - x0, line), fontMain, brush, "编  号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, line));
            // The Ri caption spans all 16 reading columns, while the Rm and carbonation captions
            // below take two lines and cover both header rows.
            DrawText(g, new Rectangle(x1, y0, col * 16, line),
                fontMain, brush, "回　弹　值　Ri", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0, col * 16, line));
            DrawText(g, new Rectangle(x3, y0, x3_ - x3, line * 2),
                fontMain, brush, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y0, x3_ - x3, line * 2));
            DrawText(g, new Rectangle(x3_, y0, right - x3_, line * 2),
                fontMain, brush, "碳化深度\r\n(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3_, y0, right - x3_, line * 2));

            y0 += line;
            // x00 splits the first label column in half: the part ID on the left and the area
            // number on the right.
            int x00 = (int)(x0 + 1.5 * col);
            DrawText(g, new Rectangle(x0, y0, x00 - x0, line), fontMain, brush, "构件", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x00 - x0, line));
            DrawText(g, new Rectangle(x00, y0, x1 - x00, line), fontMain, brush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x00, y0, x1 - x00, line));
            for (int i = 0; i < 16; i++)
            {
                psz = String.Format("{0}", i + 1);
                DrawText(g, new Rectangle(x1 + i * col, y0, col, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1 + i * col, y0, col, line));
            }

            y0 += line;
            // y01 is the fixed bottom of the readings block, ten rows of 25 = 250 pixels below its
            // top, whether or not every row is filled.
            int y01 = y0 + _areaCountOfPage * line;
            // The part ID cell spans the full height of all area rows on the page.
            DrawText(g, new Rectangle(x0, y0, x00 - x0, _areaCountOfPage * line), fontMain, brush, part.PartID, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x00 - x0, _areaCountOfPage * line));
            // The outer frame covers the whole block, so rows left empty on the part's last page
            // are still enclosed.
            g.DrawRectangle(pen, new Rectangle(x0, y0, width, _areaCountOfPage * line));
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area numbers are printed one-based, so area index 0 shows as 1.
                psz = String.Format("{0}", areaID + 1);
                DrawText(g, new Rectangle(x00, y0, x1 - x00, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x00, y0, x1 - x00, line));

                CAreaData tArea = new CAreaData();
                tArea = part.GetArea(areaID);
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading marks an empty slot and prints as "--".
                    if (tArea.GetRebondDataAt(j) < 0)
                        psz = "--";
                    else
                    {
                        int flt = tArea.GetRebondDataAt(j);
                        psz = flt.ToString();
                    }
                    DrawText(g, new Rectangle(x1 + j * col, y0, col, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1 + j * col, y0, col, line));
                }

                // An average of 0.01 or less is treated as no data.
                if (tArea.AveVal <= 0.01)
                    psz = "--";
                else
                    psz = tArea.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x3, y0, x3_ - x3, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x3, y0, x3_ - x3, line));
                psz = tArea.GetAveCarb();
                DrawText(g, new Rectangle(x3_, y0, right-x3_, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x3_, y0, right - x3_, line));

                areaID++;
                y0 += line;
                // Stops after the part's last area, so the last page may fill fewer than ten rows.
                if (areaID >= part.AreaCount)
                    break;
            }

            // Moves the page-within-part offset forward, so the next Print call begins with the
            // next block of areas.
            _pageInPartOffSet++;

            // Jumps to the fixed block bottom, because an early break would otherwise leave y0
            // higher and the sections below would move.
            y0 = y01;

            DrawText(g, new Rectangle(x0, y0, x1 - x0, 2 * line), fontMain, brush, "测面状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x1 - x0, 2 * line));

            TestSurState testsideState = part.SideState;
            // GetTestSideString(1) fills the first surface-state line, indexes 2 and 3 are joined
            // with a comma on the second, and index 0 goes under the test-angle label.
            DrawText(g, new Rectangle(x1, y0, 3 * col, line), fontMain, brush, part.GetTestSideString(1), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0, 3 * col, line));
            psz = String.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x1, y0 + line, 3 * col, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0 + line, 3 * col, line));

            DrawText(g, new Rectangle(x0, y0 + 2 * line, x1 - x0, line), fontMain, brush, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0 + 2 * line, x1 - x0, line));
            psz = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x1, y0 + 2 * line, 3 * col, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y0 + 2 * line, 3 * col, line));

            // The instrument label is stacked vertically with line breaks so it fits a one-column
            // cell that is three rows tall.
            DrawText(g, new Rectangle(x1 + 3 * col, y0, col, 3 * line), fontMain, brush,
                "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 3 * col, y0, col, 3 * line));
            DrawText(g, new Rectangle(x1 + 4 * col, y0, 2 * col, line), fontMain, brush,
                "型号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 4 * col, y0, 2 * col, line));
            // Model, serial number and calibration value come from GetStrings indexes 11, 10 and
            // 16, drawn in the 5-col cells beside their labels.
            DrawText(g, new Rectangle(x1 + 6 * col, y0, 5 * col, line), fontMain, brush,
                part.GetStrings(11), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 6 * col, y0, 5 * col, line));
            DrawText(g, new Rectangle(x1 + 4 * col, y0 + line, 2 * col, line), fontMain, brush,
                "编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 4 * col, y0 + line, 2 * col, line));
            DrawText(g, new Rectangle(x1 + 6 * col, y0 + line, 5 * col, line), fontMain, brush,
                part.GetStrings(10), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 6 * col, y0 + line, 5 * col, line));
            DrawText(g, new Rectangle(x1 + 4 * col, y0 + 2 * line, 2 * col, line), fontMain, brush,
                "率定值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 4 * col, y0 + 2 * line, 2 * col, line));
            DrawText(g, new Rectangle(x1 + 6 * col, y0 + 2 * line, 5 * col, line), fontMain, brush,
                part.GetStrings(16), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 6 * col, y0 + 2 * line, 5 * col, line));

            // Test date uses the same date format and backslash placeholder as the pour date, but
            // no age is added.
            if (part.TestTime == null)
                psz = "\\";
            else
            {
                dt = part.TestTime.Value;
                psz = dt.ToString("yyyy年M月d日");
            }

            // The right part of this block starts at column 11 after x1: a 5-col label cell, then
            // a value cell that runs to the right margin.
            DrawText(g, new Rectangle(x1 + 11 * col, y0, 5 * col, line),
                fontMain, brush, "检 测 日 期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 11 * col, y0, 5 * col, line));
            DrawText(g, new Rectangle(x1 + 16 * col, y0, right - x1 - 16 * col, line),
                fontMain, brush, psz, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 16 * col, y0, right-x1 - 16 * col, line));
            DrawText(g, new Rectangle(x1 + 11 * col, y0 + line, 5 * col, line),
                fontMain, brush, "回弹仪检定证号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 11 * col, y0 + line, 5 * col, line));
            DrawText(g, new Rectangle(x1 + 16 * col, y0 + line, right - x1 - 16 * col, line),
                fontMain, brush, part.GetStrings(19), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 16 * col, y0 + line, right-x1 - 16 * col, line));
            DrawText(g, new Rectangle(x1 + 11 * col, y0 + 2 * line, 5 * col, line),
                fontMain, brush, "检测人员资格证号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 11 * col, y0 + 2 * line, 5 * col, line));
            // A missing certificate ID prints as "--" instead of an empty cell.
            if (part.GetPersonID(0) != null)
                psz = part.GetPersonID(0);
            else
                psz = "--";
            DrawText(g, new Rectangle(x1 + 16 * col, y0 + 2 * line, right - x1 - 16 * col, line),
                fontMain, brush, psz, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 16 * col, y0 + 2 * line, right - x1 - 16 * col, line));

            // Skips past the three rows shared by surface state, angle and instrument.
            y0 += 3 * line;

            // Table2
            y0 += 30;
            DrawText(g, new Rectangle(x0, y0, width, row), fontTitle, brush, "构 件 混 凝 土 强 度 计 算 表", PartPrintFormat.Alignment.Center);

            y0 += row;
            int y00 = y0;

            // x11 is the right edge of the strength table's label column, fixed at 94 pixels past
            // x1; the area columns fill the space from there to the margin.
            int x11 = x1 + 94;
            // Each of the ten area columns gets an equal integer width, for example 543 / 10 = 54
            // pixels.
            int areaW = (right - x11) / 10;
            DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                fontMain, brush, "项目", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                fontMain, brush, "测区", PartPrintFormat.Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));
            // The diagonal, inset 50 pixels at each end, splits the corner cell between the row
            // caption on the left and the column caption on the right.
            g.DrawLine(pen, new Point(x0 + 50, y0), new Point(x11 - 50, y0 + line));

            y0 += line;
            // This tall caption spans the five rebound rows: the average, the angle correction and
            // its result, and the cast-surface correction and its result.
            DrawText(g, new Rectangle(x0, y0, x00 - x0, 5 * line),
                fontMain, brush, "回\n\n弹\n\n值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x00 - x0, 5 * line));

            DrawText(g, new Rectangle(x00, y0, x11 - x00, line),
                fontMain, brush, "测区平均值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x00, y0, x11 - x00, line));

            y0 += line;
            DrawText(g, new Rectangle(x00, y0, x11 - x00, line),
                fontMain, brush, "角度修正值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x00, y0, x11 - x00, line));

            y0 += line;
            DrawText(g, new Rectangle(x00, y0, x11 - x00, line),
                fontMain, brush, "角度修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x00, y0, x11 - x00, line));

            y0 += line;
            DrawText(g, new Rectangle(x00, y0, x11 - x00, line),
                fontMain, brush, "浇筑面修正值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x00, y0, x11 - x00, line));

            y0 += line;
            DrawText(g, new Rectangle(x00, y0, x11 - x00, line),
                fontMain, brush, "浇筑面修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x00, y0, x11 - x00, line));

            y0 += line;
            DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                fontMain, brush, "平均碳化深度值(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));

            y0 += line;
            DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                fontMain, brush, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));

            y0 += line;

            // Decides which two correction rows close the table: pumped-concrete rows when pumping
            // correction is enabled and the part's XinModify is not positive, otherwise
            // comparison-correction rows.
            bool isDisablePumpCorrection = prj.IsDisablePumpingCorrection();
            bool hasHSModification = false;

            if (!isDisablePumpCorrection && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                    fontMain, brush, "泵送混凝土修正值(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));
                y0 += line;
                DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                    fontMain, brush, "泵送混凝土修正后(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));
                y0 += line;

                // The value loop reads this flag so that its two bottom rows match the labels
                // drawn here.
                hasHSModification = true;
            }
            else
            {
                // In mode 1 the comparison correction is labelled as a coefficient; otherwise it
                // is labelled as a value in MPa.
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                        fontMain, brush, "比对修正系数", PartPrintFormat.Alignment.Center);
                else
                    DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                        fontMain, brush, "比对修正值(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));

                y0 += line;
                DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                    fontMain, brush, "比对修正后(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));

                y0 += line;
            }

            // Goes back to the table top to draw the grid and the values over the labels already
            // placed.
            y0 = y00;
            // The table is ten rows tall: the header, five rebound rows, carbonation, strength,
            // and two correction rows.
            g.DrawRectangle(pen, new Rectangle(x0, y0, width, 10 * line));

            int x22 = x11;
            // Works on pairs of area columns. Each step outlines the first column of the pair over
            // the full height and draws a band across all areas at row i; together these give the
            // column and row dividers.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(pen, new Rectangle(x22, y0, areaW, 10 * line));
                g.DrawRectangle(pen, new Rectangle(x11, y0 + i * line, right - x11, line));
                // Headers continue from the page's first area, so the second page is labelled 11
                // to 20, and all ten are drawn even when the part has fewer areas.
                psz = String.Format("{0}", i + AreaIndex + 1);
                DrawText(g, new Rectangle(x22, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                x22 += areaW;

                psz = String.Format("{0}", i + AreaIndex + 2);
                DrawText(g, new Rectangle(x22, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                x22 += areaW;
            }

            // Fills one area column per step, from top to bottom, in the same order as the row
            // labels.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                y0 = y00;
                // The last column takes whatever width is left, so the rounding remainder is not
                // lost. With 543 pixels and 54 per column, it gets 543 - 9*54 = 57.
                if (i == _areaCountOfPage - 1)
                    areaW = right - x11;

                y0 += line;
                CAreaData tArea = new CAreaData();
                tArea = part.GetArea(AreaIndex);
                if (tArea.AveVal <= 0.01)
                    psz = "--";
                else
                    psz = tArea.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                y0 += line;
                if (Math.Abs(tArea.AngleModifyVal) <= 0.01)
                    psz = "--";
                else
                    psz = tArea.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                y0 += line;
                // The angle-corrected value is the average plus the angle correction, and any sum
                // of 0.01 or less prints as "--".
                if (tArea.AveVal + tArea.AngleModifyVal <= 0.01)
                    psz = "--";
                else
                    psz = (tArea.AveVal + tArea.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                y0 += line;
                if (Math.Abs(tArea.SideModifyVal) <= 0.01)
                    psz = "--";
                else
                    psz = tArea.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                y0 += line;

                // The surface-corrected value adds the cast-surface correction to the
                // angle-corrected sum.
                if (tArea.AveVal + tArea.AngleModifyVal + tArea.SideModifyVal <= 0.01)
                    psz = "--";
                else
                    psz = (tArea.AveVal + tArea.AngleModifyVal + tArea.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                y0 += line;

                // Local evaluation prints each area's own carbonation average; any other mode
                // repeats the part-wide average in every column.
                if (part.PartEva == PartEvaluation.Local)
                {
                    psz = tArea.GetAveCarb();
                }
                else
                {
                    psz = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                y0 += line;

                // A non-positive strength prints "--", and the two mask values are replaced by the
                // part's out-of-range text for strengths below or above the curve.
                if (tArea.AreaStrength <= (double)0.0F)
                    psz = "--";
                else if (tArea.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    psz = part.csMinStrength;
                else if (tArea.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    psz = part.csMaxStrength;
                else
                    psz = tArea.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                y0 += line;

                if (hasHSModification)
                {
                    // Pump correction within ±0.01 is treated as none and prints "--".
                    if (Math.Abs(tArea.PumpModifyVal) <= 0.01)
                        psz = "--";
                    else
                        psz = tArea.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                    y0 += line;

                    if (tArea.AreaStrengthHS <= (double)0.0F)
                        psz = "--";
                    else if (tArea.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        psz = part.csMinStrength;
                    else if (tArea.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        psz = part.csMaxStrength;
                    else
                        psz = tArea.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                    y0 += line;
                }
                else
                {
                    // The comparison correction is hidden when it holds the null marker or when
                    // the project's modify mode is 0.
                    if (tArea.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        psz = "--";
                    else
                        psz = tArea.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                    y0 += line;

                    // The corrected strength uses the same placeholder and mask rules as the plain
                    // area strength.
                    if (tArea.AreaStrengthHS <= (double)0.0F)
                        psz = "--";
                    else if (tArea.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        psz = part.csMinStrength;
                    else if (tArea.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        psz = part.csMaxStrength;
                    else
                        psz = tArea.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(x11, y0, areaW, line), fontMain, brush, psz, PartPrintFormat.Alignment.Center);
                    y0 += line;
                }

                // Moves to the next column; x11 is reused as the running x position and is
                // restored after the loop.
                x11 += areaW;
                AreaIndex++;
                // Stops at the part's last area, so columns after it keep only their headers and
                // grid.
                if (AreaIndex >= part.AreaCount)
                    break;
            }

            x11 = x1 + 94;
            y0 = y00;
            // The summary rows start right below the ten-row table, whatever correction rows were
            // chosen.
            y0 += 10 * line;
            DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                fontMain, brush, "强度计算(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));
            // The part conclusion is printed as stored, in a single line that runs to the right
            // margin.
            psz = part.PartConclusion;
            DrawText(g, new Rectangle(x11, y0, right - x11, line),
                fontMain, brush, psz, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x11, y0, right - x11, line));

            y0 += line;
            DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                fontMain, brush, "测区强度换算测强曲线", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));
            // The curve name is looked up by the part's calculation mode.
            psz = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(x11, y0, right - x11, line),
                fontMain, brush, psz, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x11, y0, right - x11, line));

            y0 += line;
            DrawText(g, new Rectangle(x0, y0, x11 - x0, line),
                fontMain, brush, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y0, x11 - x0, line));
            // The standard is always the one the project returns for index 0.
            psz = prj.GetSpecName(0);
            DrawText(g, new Rectangle(x11, y0, right - x11, line),
                fontMain, brush, psz, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x11, y0, right - x11, line));

            y0 += line;
            // Remarks come from GetStrings(1), after a fixed "备注：" prefix and inside one
            // full-width line.
            psz = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(x0, y0, width, line),
                fontMain, brush, psz, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x0, y0, width, line));

            y0 += line;

            // The tester caption is always drawn; the reviewer and approver captions appear only
            // when settings 2 and 3 are on, and their names or images follow the same switches.
            DrawText(g, new Rectangle(x0, y0, 3 * col, line), fontMain, brush, "检测:", PartPrintFormat.Alignment.Center);
            if (GetSetting(2))
                DrawText(g, new Rectangle(x0 + 7 * col, y0, 3 * col, line), fontMain, brush, "复核:", PartPrintFormat.Alignment.Center);
            if (GetSetting(3))
                DrawText(g, new Rectangle(x0 + 14 * col, y0, 3 * col, line), fontMain, brush, "审核:", PartPrintFormat.Alignment.Center);
            // Name or signature positions begin 60 pixels right of each caption, which are spaced
            // 7 cols apart.
            int x33 = x0 + 6 * 10;
            int x44 = x0 + 7 * col + 6 * 10;
            int x55 = x0 + 14 * col + 6 * 10;

            // Printed names take precedence: signature images from GetPersonPath are used only
            // when setting 4 is off and setting 5 is on.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(x33, y0, 3 * col, line), fontMain, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(x44, y0, 3 * col, line), fontMain, brush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(x55, y0, 3 * col, line), fontMain, brush, part.GetPersons(2), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, x33, y0, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, x44, y0, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, x55, y0, part.GetPersonPath(2));
            }

            // These fonts, the pen, the brush and the string format were created in this call and
            // are released once the page is drawn.
            fontTitle.Dispose();
            fontMain.Dispose();
            fontHead.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
        #endregion
    }
}
