/*
 * Prints one portrait page of a rebound test record for one member. The top half lists up to ten
 * test areas with their sixteen readings, mean and carbonation depth, followed by the instrument
 * and test details. The bottom half is a strength table with one column per area, then summary
 * rows and sign-off fields. Each Print call handles one block of areas and advances the page
 * counters kept on the object. Called again, it prints the next block, and it sets HasMorePages
 * until the last area is out.
 */
using System;
using System.Drawing;
using DataModule;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// Holds the display name, description, orientation and paging state that Print reads and
    /// updates; the type is marked serializable so these settings can be saved with the format.
    /// </summary>
    [Serializable]
    class PartPrintV19 : PartPrintFormat
    {
        /// <summary>
        /// Sets the fixed layout parameters: portrait orientation and ten areas per page, matching
        /// the ten data columns of the strength table in Print.
        /// </summary>
        public PartPrintV19()
        {
            _name = "纵向19-东方检测";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-14";
            _isTransversePrint = false;
            // Each page shows ten consecutive areas; Print uses this both for the page's first
            // area index and for the number of pages the part needs.
            _areaCountOfPage = 10;
            // PageOffSet drives the printed page number and TotalPageCount its total;
            // PageInPartOffSet selects which block of ten areas the next Print call draws.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws one page from top to bottom while moving plate_top down row by row, then advances
        /// _pageInPartOffSet so the next call starts at the following block of areas. The caller
        /// must keep calling it while e.HasMorePages is true, and the order of calls determines
        /// which areas appear on each page.
        /// </summary>
        public override void Print(CProject prj,CPartData part,PrintPageEventArgs e)
        {
            int print_left = e.MarginBounds.Left;
            int print_top = e.MarginBounds.Top;
            int print_right = e.MarginBounds.Right;
            
            // Fixed cell sizes in the Graphics page units; the sixteen reading columns at
            // COL_WIDTH 26 take 416 units, and every other horizontal position is derived from
            // them.
            int ROW_HEIGHT = 25;
            int TITLE_HEIGHT = 30;
            int COL_WIDTH = 26;
            int SUB_WIDTH = print_right - print_left;

            Graphics g = e.Graphics;
            // These fonts and the StringFormat are created on every call and disposed at the end
            // of the method.
            Font font = new Font("宋体", 16, FontStyle.Bold);
            Font fontNormal = new Font("宋体", 11);
            Font fontHead = new Font("宋体", 12, FontStyle.Bold);
            
            Brush brush = new SolidBrush(Color.Black);//定义颜色画刷
            Pen pen = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;//水平位置
            stringFormat.LineAlignment = StringAlignment.Center;//垂直位置
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;
            int plate_left = print_left;
            int plate_top = print_top;//起点

            // First area of this page is the block index times areas per page; e.g. the third page
            // of a part (offset 2) with ten per page starts at index 20, shown as area 21.
            int cur_area = _pageInPartOffSet * AreaCountOfPage;//当前打印区从第几个开始
            // Keeps the page's first area index, because cur_area is advanced by the reading loop
            // below, and the strength table has to start again from the same area.
            int show_data_bg_cur_area = cur_area;

            // More pages are needed while this block is not the last one; with 25 areas and ten
            // per page, (25-1)/10 = 2, so offsets 0 and 1 set HasMorePages and offset 2 clears it,
            // and a part of ten areas or fewer never asks for more.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;

            // Pages this part needs, rounded up: 25 areas gives 24/10+1 = 3 and 10 areas gives 1.
            int page_need = (part.AreaCount - 1) / AreaCountOfPage + 1;

            string strTemp;
            // The page number is printed only when TableSets[1] is on and either the part spans
            // several pages or TableSets[0] is off; PageOffSet is read before it is incremented,
            // so the counter runs on across calls.
            if ((page_need > 1 || !TableSets[0])
                && TableSets[1]//显示多页字样
                )
            {
                strTemp = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                // The page number sits right-aligned in a 300-wide box 40 units above the top
                // margin, which keeps it out of the table area.
                DrawText(g, new Rectangle(print_right - 300, plate_top - 40, 300, ROW_HEIGHT), fontNormal, brush, strTemp, Alignment.Right);
                PageOffSet++;
            }
            g.DrawString(BaseUnitTable.Field_Name, fontHead, brush, new Rectangle(plate_left, plate_top, SUB_WIDTH, TITLE_HEIGHT), stringFormat);
            plate_top += TITLE_HEIGHT;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", font, brush, new Rectangle(plate_left, plate_top, SUB_WIDTH, TITLE_HEIGHT), stringFormat);
            plate_top += TITLE_HEIGHT;

            // Header column edges: left_one closes the 78-wide label column, left_two and
            // left_three bound the middle label cell, left_four follows the sixteen reading
            // columns, and left_five splits the remaining width in half between the mean and
            // carbonation columns.
            int left_one = plate_left + 3 * COL_WIDTH;
            int left_two = left_one + 11 * COL_WIDTH;
            int left_three = left_two + 3 * COL_WIDTH;
            int left_four = left_one + 16 * COL_WIDTH;
            int left_five = left_four + (print_right - left_four) / 2;

            stringFormat.Alignment = StringAlignment.Near;//水平位置
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            // Adds a 30-unit gap under the two title lines before the header grid starts.
            plate_top += 30;
            DrawText(g, new Rectangle(plate_left, plate_top, left_one - plate_left, ROW_HEIGHT),
                fontNormal, brush, "委托单位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_one - plate_left, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_one, plate_top, left_two - left_one, ROW_HEIGHT),
                fontNormal, brush, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left_one, plate_top, left_two - left_one, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_two, plate_top, left_three - left_two, ROW_HEIGHT),
                fontNormal, brush, "委托编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_two, plate_top, left_three - left_two, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_three, plate_top, print_right - left_three, ROW_HEIGHT),
                fontNormal, brush, prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left_three, plate_top, print_right - left_three, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            // This row is 40 high instead of ROW_HEIGHT so that the project name can take two
            // lines.
            DrawText(g, new Rectangle(plate_left, plate_top, left_one - plate_left, 40),
                fontNormal, brush, "工程名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_one - plate_left, 40));
            string prString=prj.PrjName;
            // Names longer than 15 characters get a line break after the 15th character; e.g. a
            // 20-character name prints as 15 characters, then 5.
            if(prString.Length>15)
                prString = prString.Insert(15, "\n");
            DrawText(g, new Rectangle(left_one, plate_top, left_two - left_one, 40),
                fontNormal, brush, prString, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left_one, plate_top, left_two - left_one, 40));

            DrawText(g, new Rectangle(left_two, plate_top, left_three - left_two, 40),
                fontNormal, brush, "设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_two, plate_top, left_three - left_two, 40));
            // A member without a design class gets a backslash in place of the class name.
            if (part.DesignClass == DesignClass.NONE)
                strTemp = "\\";
            else
                strTemp = part.DesignClass.ToString();
            DrawText(g, new Rectangle(left_three, plate_top, print_right - left_three, 40),
                fontNormal, brush, strTemp, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left_three, plate_top, print_right - left_three, 40));
            plate_top += 40;

            DrawText(g, new Rectangle(plate_left, plate_top, left_one - plate_left, ROW_HEIGHT),
                fontNormal, brush, "构件名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_one - plate_left, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_one, plate_top, left_two - left_one, ROW_HEIGHT),
                fontNormal, brush, part.PartName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left_one, plate_top, left_two - left_one, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_two, plate_top, left_three - left_two, ROW_HEIGHT),
                fontNormal, brush, "浇筑日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_two, plate_top, left_three - left_two, ROW_HEIGHT));

            DateTime tt = DateTime.Now;
            // PourTime is nullable; without a value a backslash is printed, and with one the date
            // is shown with the age in days added only when Days is positive, e.g. a date followed
            // by "(28天)".
            if (part.PourTime == null)
                strTemp = "\\";
            else
            {
                tt = part.PourTime.Value;
                strTemp = tt.ToString("yyyy年M月d日");
                if (part.Days > 0)
                    strTemp += string.Format("({0}天)", part.Days);
            }
            DrawText(g, new Rectangle(left_three, plate_top, print_right - left_three, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left_three, plate_top, print_right - left_three, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            DrawText(g, new Rectangle(plate_left, plate_top, left_one - plate_left, ROW_HEIGHT),
                fontNormal, brush, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_one - plate_left, ROW_HEIGHT));

            // The reading header spans all sixteen columns, while the Rm and carbonation headers
            // span two rows, so the numbering row below only needs cells for the member, area and
            // reading columns.
            DrawText(g, new Rectangle(left_one, plate_top, 16 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one, plate_top, 16 * COL_WIDTH, ROW_HEIGHT));
            DrawText(g, new Rectangle(left_four, plate_top, left_five - left_four, 2 * ROW_HEIGHT),
                fontNormal, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_four, plate_top, left_five - left_four, 2 * ROW_HEIGHT));
            DrawText(g, new Rectangle(left_five, plate_top, print_right - left_five, 2 * ROW_HEIGHT),
                fontNormal, brush, "碳化深度\r\n(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_five, plate_top, print_right - left_five, 2 * ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            // Splits the first column at 1.5 columns (39 units) into a member-ID cell and an
            // area-number cell.
            int left_sub = (int)(plate_left + 1.5 * COL_WIDTH);
            DrawText(g, new Rectangle(plate_left, plate_top, left_sub - plate_left, ROW_HEIGHT),
                fontNormal, brush, "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_sub - plate_left, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_sub, plate_top, left_one - left_sub, ROW_HEIGHT),
                fontNormal, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_sub, plate_top, left_one - left_sub, ROW_HEIGHT));

            for (int i = 0; i < 16; i++)
            {
                strTemp = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(left_one + i * COL_WIDTH, plate_top, COL_WIDTH, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left_one + i * COL_WIDTH, plate_top, COL_WIDTH, ROW_HEIGHT));
            }

            plate_top += ROW_HEIGHT;
            // Fixed bottom of the reading block for the full ten rows, whether or not the last
            // page has fewer areas, so the sections below always land at the same height.
            int area_data_bot = plate_top + _areaCountOfPage * ROW_HEIGHT;


            // The member ID is printed once, centered over the full height of all ten area rows.
            DrawText(g, new Rectangle(plate_left, plate_top, left_sub - plate_left, _areaCountOfPage * ROW_HEIGHT),
                fontNormal, brush, part.PartID, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_sub - plate_left, _areaCountOfPage * ROW_HEIGHT));
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, SUB_WIDTH, _areaCountOfPage * ROW_HEIGHT));

            // One row per area, starting at this page's first area; the loop leaves early once the
            // part's last area has been drawn, which leaves blank rows on a short last page.
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                strTemp = string.Format("{0}", cur_area + 1);
                DrawText(g, new Rectangle(left_sub, plate_top, left_one - left_sub, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left_sub, plate_top, left_one - left_sub, ROW_HEIGHT));

                CAreaData areaData = new CAreaData();
                areaData = part.GetArea(cur_area);
                for (int i = 0; i < 16; i++)
                {
                    // Negative readings are printed as "--", otherwise the integer value is shown.
                    if (areaData.GetRebondDataAt(i) < 0)
                        strTemp = "--";
                    else
                    {
                        int ccc = areaData.GetRebondDataAt(i);
                        strTemp = ccc.ToString();
                    }
                    DrawText(g, new Rectangle(left_one + i * COL_WIDTH, plate_top, COL_WIDTH, ROW_HEIGHT),
                        fontNormal, brush, strTemp, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(left_one + i * COL_WIDTH, plate_top, COL_WIDTH, ROW_HEIGHT));
                }

                // A mean of 0.01 or less counts as no result and prints "--"; otherwise it is
                // shown with one decimal, e.g. 36.25 becomes 36.3 under N1 rounding.
                if (areaData.AveVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areaData.AveVal.ToString("N1");
                DrawText(g, new Rectangle(left_four, plate_top, left_five - left_four, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left_four, plate_top, left_five - left_four, ROW_HEIGHT));

                strTemp = areaData.GetAveCarb();
                DrawText(g, new Rectangle(left_five, plate_top, print_right - left_five, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left_five, plate_top, print_right - left_five, ROW_HEIGHT));

                // Moves to the next area before the end test, so the break fires right after the
                // part's last area has been drawn.
                cur_area++;
                plate_top += ROW_HEIGHT;
                if (cur_area >= part.AreaCount) break;
            }//主体
            // Advances the page block now, so the next Print call begins at the area after this
            // page's ten.
            _pageInPartOffSet++;
            // Jumps to the fixed block bottom, because an early break leaves plate_top above it.
            plate_top = area_data_bot;

            DrawText(g, new Rectangle(plate_left, plate_top, left_one - plate_left, 2 * ROW_HEIGHT),
                fontNormal, brush, "测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_one - plate_left, 2 * ROW_HEIGHT));
            TestSurState ttt = part.SideState;
            // The surface-state label spans two rows: the first shows GetTestSideString(1), the
            // second shows items 2 and 3 joined by a comma, and the test-angle row below uses item
            // 0.
            DrawText(g, new Rectangle(left_one, plate_top, 3 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one, plate_top, 3 * COL_WIDTH, ROW_HEIGHT));
            strTemp = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(left_one, plate_top + ROW_HEIGHT, 3 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one, plate_top + ROW_HEIGHT, 3 * COL_WIDTH, ROW_HEIGHT));

            DrawText(g, new Rectangle(plate_left, plate_top + 2 * ROW_HEIGHT, left_one - plate_left, ROW_HEIGHT),
                fontNormal, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top + 2 * ROW_HEIGHT, left_one - plate_left, ROW_HEIGHT));

            strTemp = part.GetTestSideString(0);
            DrawText(g, new Rectangle(left_one, plate_top + 2 * ROW_HEIGHT, 3 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one, plate_top + 2 * ROW_HEIGHT, 3 * COL_WIDTH, ROW_HEIGHT));

            // The instrument label is stacked one character per line in a single column three rows
            // high, next to the model, number and calibration value rows.
            DrawText(g, new Rectangle(left_one + 3 * COL_WIDTH, plate_top, COL_WIDTH, 3 * ROW_HEIGHT),
                fontNormal, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 3 * COL_WIDTH, plate_top, COL_WIDTH, 3 * ROW_HEIGHT));

            DrawText(g, new Rectangle(left_one + 4 * COL_WIDTH, plate_top, 2 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 4 * COL_WIDTH, plate_top, 2 * COL_WIDTH, ROW_HEIGHT));
            DrawText(g, new Rectangle(left_one + 6 * COL_WIDTH, plate_top, 5 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, part.GetStrings(((int)UnitInfoTables.ENUM.Model)), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 6 * COL_WIDTH, plate_top, 5 * COL_WIDTH, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_one + 4 * COL_WIDTH, plate_top + ROW_HEIGHT, 2 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 4 * COL_WIDTH, plate_top + ROW_HEIGHT, 2 * COL_WIDTH, ROW_HEIGHT));
            DrawText(g, new Rectangle(left_one + 6 * COL_WIDTH, plate_top + ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, part.GetStrings(((int)UnitInfoTables.ENUM.Code)), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 6 * COL_WIDTH, plate_top + ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_one + 4 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, 2 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "率定值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 4 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, 2 * COL_WIDTH, ROW_HEIGHT));
            DrawText(g, new Rectangle(left_one + 6 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, part.GetStrings(((int)UnitInfoTables.ENUM.ReboundVal)), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 6 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT));

            // The test date is formatted like the pour date, with a backslash when none is
            // recorded.
            if (part.TestTime == null)
                strTemp = "\\";
            else
            {
                tt = part.TestTime.Value;
                strTemp = tt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(left_one + 11 * COL_WIDTH, plate_top, 5 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 11 * COL_WIDTH, plate_top, 5 * COL_WIDTH, ROW_HEIGHT));
            // This width equals print_right minus left_four, so the value cells line up with the
            // Rm and carbonation columns above.
            DrawText(g, new Rectangle(left_one + 16 * COL_WIDTH, plate_top, print_right - left_one - 16 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 16 * COL_WIDTH, plate_top, print_right - left_one - 16 * COL_WIDTH, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_one + 11 * COL_WIDTH, plate_top + ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 11 * COL_WIDTH, plate_top + ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT));
            DrawText(g, new Rectangle(left_one + 16 * COL_WIDTH, plate_top + ROW_HEIGHT, print_right - left_one - 16 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, part.GetStrings(((int)UnitInfoTables.ENUM.JianDingCode)), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 16 * COL_WIDTH, plate_top + ROW_HEIGHT, print_right - left_one - 16 * COL_WIDTH, ROW_HEIGHT));

            DrawText(g, new Rectangle(left_one + 11 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 11 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, 5 * COL_WIDTH, ROW_HEIGHT));
            // The first person ID is printed when present, otherwise "--".
            if (part.GetPersonID(0) != null)
                strTemp = part.GetPersonID(0);
            else
                strTemp = "--";
            DrawText(g, new Rectangle(left_one + 16 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, print_right - left_one - 16 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_one + 16 * COL_WIDTH, plate_top + 2 * ROW_HEIGHT, print_right - left_one - 16 * COL_WIDTH, ROW_HEIGHT));
            plate_top += 3 * ROW_HEIGHT;

            // Adds a 30-unit gap, then the strength-table title; begin_row_second marks the
            // table's top edge, and the label and value passes both measure from it.
            plate_top += 30;
            DrawText(g, new Rectangle(plate_left, plate_top, SUB_WIDTH, TITLE_HEIGHT),
                font, brush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            plate_top += TITLE_HEIGHT;
            int begin_col = left_one;
            int begin_row_second = plate_top;

            // Data columns start 94 units right of left_one; the remaining width is divided by ten
            // in whole units, e.g. 505 units gives columns 50 wide.
            int bg_left = left_one + 94;
            int col_width2 = (print_right - bg_left) / 10;

            // The corner cell carries two labels, one left-aligned and one right-aligned,
            // separated by the diagonal line drawn next.
            DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                fontNormal, brush, "项目", Alignment.Left);
            DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                fontNormal, brush, "测区", Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));

            g.DrawLine(pen, new Point(plate_left + 50, plate_top), new Point(bg_left - 50, plate_top + ROW_HEIGHT));//斜线

            plate_top += ROW_HEIGHT;
            // The stacked label covers the five rebound rows: mean, angle correction, after angle,
            // surface correction and after surface.
            DrawText(g, new Rectangle(plate_left, plate_top, left_sub - plate_left, 5 * ROW_HEIGHT),
                fontNormal, brush, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, left_sub - plate_left, 5 * ROW_HEIGHT));
            DrawText(g, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT),
                fontNormal, brush, "测区平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;
            DrawText(g, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT),
                fontNormal, brush, "角度修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;
            DrawText(g, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT),
                fontNormal, brush, "角度修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;
            DrawText(g, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT),
                fontNormal, brush, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;
            DrawText(g, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT),
                fontNormal, brush, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left_sub, plate_top, bg_left - left_sub, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;
            DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                fontNormal, brush, "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));

            plate_top += ROW_HEIGHT;
            DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                fontNormal, brush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            // Pumping-correction rows are used when the project allows pumping correction and the
            // member's XinModify is zero or less; otherwise comparison-correction rows are used.
            // bPumpOption carries this choice into the per-area loop so the values match the
            // labels.
            bool bIsDisablePumpingCorrection = prj.IsDisablePumpingCorrection();
            bool bPumpOption = false;
            if (!bIsDisablePumpingCorrection && (part.XinModify <= 0))
            {
                DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                    fontNormal, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));

                plate_top += ROW_HEIGHT;
                DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                    fontNormal, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));
                plate_top += ROW_HEIGHT;
                bPumpOption = true;
            }
            else
            {
                // Mode 1 labels the comparison correction as a coefficient, and every other mode
                // labels it as a value in MPa.
                if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                        fontNormal, brush, "比对修正值(MPa)", Alignment.Center);
                else
                    DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                        fontNormal, brush, "比对修正系数", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));

                plate_top += ROW_HEIGHT;
                DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                    fontNormal, brush, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));
                plate_top += ROW_HEIGHT;
            }

            plate_top = begin_row_second;
            // Frames the ten table rows: header, five rebound rows, carbonation, strength and two
            // correction rows.
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, SUB_WIDTH, 10 * ROW_HEIGHT));

            int col_test = bg_left;
            // Steps by two because each rectangle draws both its edges. A full-height rectangle on
            // every other column, plus a one-row band on every other row, gives all the grid
            // lines. The column numbers continue from the page's first area, e.g. 11 to 20 on a
            // part's second page.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(pen, new Rectangle(col_test, plate_top, col_width2, 10 * ROW_HEIGHT));
                g.DrawRectangle(pen, new Rectangle(bg_left, plate_top + i * ROW_HEIGHT, print_right - bg_left, ROW_HEIGHT));
                strTemp = string.Format("{0}", i + show_data_bg_cur_area + 1);
                DrawText(g, new Rectangle(col_test, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                col_test += col_width2;

                strTemp = string.Format("{0}", i + show_data_bg_cur_area + 2);
                DrawText(g, new Rectangle(col_test, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                col_test += col_width2;
            }

            // Fills one column per area, top to bottom; plate_top is reset on every pass, and
            // bg_left moves one column right after each area.
            for (int i = 0; i < _areaCountOfPage; i++)//区数
            {
                plate_top = begin_row_second;
                // The last column takes whatever width remains, which absorbs the division
                // remainder; with 505 units the first nine columns are 50 wide and the tenth is
                // 55.
                if (i == _areaCountOfPage - 1)
                    col_width2 = print_right - bg_left;
                plate_top += ROW_HEIGHT;

                CAreaData areaData = new CAreaData();
                areaData = part.GetArea(show_data_bg_cur_area);

                if (areaData.AveVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areaData.AveVal.ToString("N1");
                DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                plate_top += ROW_HEIGHT;

                // Corrections within 0.01 of zero print "--". The corrected value is the running
                // sum, e.g. a mean of 36.2 with an angle correction of -2.3 prints 33.9 after the
                // angle correction.
                if (Math.Abs(areaData.AngleModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areaData.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                plate_top += ROW_HEIGHT;
                if (areaData.AveVal + areaData.AngleModifyVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (areaData.AveVal + areaData.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                plate_top += ROW_HEIGHT;

                if (Math.Abs(areaData.SideModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areaData.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                plate_top += ROW_HEIGHT;

                if (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                plate_top += ROW_HEIGHT;

                // A member rated on a single area shows that area's own carbonation depth; every
                // other member repeats the member's average depth in every column.
                if (part.PartEva == PartEvaluation.ONLY_ONE_AREA)
                {
                    strTemp = areaData.GetAveCarb();
                }
                else
                {
                    strTemp = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                plate_top += ROW_HEIGHT;

                // Zero or negative strength prints "--". The two mask values print the member's
                // below-range or above-range text in place of a number, and any other value is
                // shown with one decimal.
                if (areaData.AreaStrength <= 0)
                    strTemp = "--";
                else if (areaData.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strTemp = part.csMinStrength;
                else if(areaData.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strTemp = part.csMaxStrength;
                else
                    strTemp = areaData.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                    fontNormal, brush, strTemp, Alignment.Center);
                plate_top += ROW_HEIGHT;

                if (bPumpOption)
                {
                    if (Math.Abs(areaData.PumpModifyVal) <= 0.01)
                        strTemp = "--";
                    else
                        strTemp = areaData.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                        fontNormal, brush, strTemp, Alignment.Center);
                    plate_top += ROW_HEIGHT;

                    if (areaData.AreaStrengthHS <= 0)
                        strTemp = "--";
                    else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strTemp = part.csMinStrength;
                    else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strTemp = part.csMaxStrength;
                    else
                        strTemp = areaData.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                        fontNormal, brush, strTemp, Alignment.Center);
                    plate_top += ROW_HEIGHT;
                }
                else
                {
                    // The comparison correction prints "--" when the area has no correction set
                    // (NullModify) or the project's modify mode is 0.
                    if (areaData.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        strTemp = "--";
                    else
                        strTemp = areaData.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                        fontNormal, brush, strTemp, Alignment.Center);
                    plate_top += ROW_HEIGHT;

                    if (areaData.AreaStrengthHS <= 0)
                        strTemp = "--";
                    else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strTemp = part.csMinStrength;
                    else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strTemp = part.csMaxStrength;
                    else
                        strTemp = areaData.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(bg_left, plate_top, col_width2, ROW_HEIGHT),
                        fontNormal, brush, strTemp, Alignment.Center);
                    plate_top += ROW_HEIGHT;
                }
                bg_left += col_width2;
                show_data_bg_cur_area++;
                // Ends the table fill after the part's last area, so columns past the end stay
                // blank.
                if (show_data_bg_cur_area >= part.AreaCount) break;
            }//后面的数据项的修正值计算

            // Restores the table's left edge, which the loop moved right, and moves to the row
            // just below the ten-row grid for the summary rows.
            bg_left = left_one + 94;
            plate_top = begin_row_second;
            plate_top += 10 * ROW_HEIGHT;
            DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                fontNormal, brush, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));
            strTemp = part.PartConclusion;
            DrawText(g, new Rectangle(bg_left, plate_top, print_right - bg_left, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(bg_left, plate_top, print_right - bg_left, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                fontNormal, brush, "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));
            // The curve name is looked up from the member's calculation mode, and the standard
            // name from spec index 0.
            strTemp = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(bg_left, plate_top, print_right - bg_left, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(bg_left, plate_top, print_right - bg_left, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            DrawText(g, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT),
                fontNormal, brush, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, bg_left - plate_left, ROW_HEIGHT));
            strTemp = prj.GetSpecName(0);
            DrawText(g, new Rectangle(bg_left, plate_top, print_right - bg_left, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(bg_left, plate_top, print_right - bg_left, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            strTemp = "备注：" + part.GetStrings(((int)UnitInfoTables.ENUM.Note));
            DrawText(g, new Rectangle(plate_left, plate_top, SUB_WIDTH, ROW_HEIGHT),
                fontNormal, brush, strTemp, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(plate_left, plate_top, SUB_WIDTH, ROW_HEIGHT));
            plate_top += ROW_HEIGHT;

            // The review and audit labels appear only when settings 2 and 3 are on; their x
            // offsets of 10*26 and 16*26 equal 10 and 16 columns.
            DrawText(g, new Rectangle(plate_left, plate_top, 3 * COL_WIDTH, ROW_HEIGHT),
                fontNormal, brush, "检测:", Alignment.Center);
            if (GetSetting(2))
                DrawText(g, new Rectangle(plate_left + 10 * 26, plate_top, 3 * COL_WIDTH, ROW_HEIGHT),
                    fontNormal, brush, "复核:", Alignment.Center);
            if (GetSetting(3))
                DrawText(g, new Rectangle(plate_left + 16 * 26, plate_top, 3 * COL_WIDTH, ROW_HEIGHT),
                    fontNormal, brush, "审核:", Alignment.Center);
            // Names and signature images are shifted 60 units right of each label so that they do
            // not overlap it.
            int strength_offset = 60;
            int ff_plate_left = plate_left + 10 * COL_WIDTH + strength_offset;
            int hh_plate_left = plate_left + 16 * COL_WIDTH + strength_offset;
            plate_left += strength_offset;
            // Setting 4 prints names as text, with the tester cell joining persons 0, 3 and 4 by
            // spaces. Setting 5 is checked only when setting 4 is off, and it prints the people's
            // images from their stored paths.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(plate_left, plate_top, 3*COL_WIDTH, ROW_HEIGHT),
                    fontNormal, brush, part.GetPersons(0) + " " + part.GetPersons(3) + " " + part.GetPersons(4), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(ff_plate_left, plate_top, 3*COL_WIDTH, ROW_HEIGHT),
                        fontNormal, brush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(hh_plate_left, plate_top, 3 * COL_WIDTH, ROW_HEIGHT),
                        fontNormal, brush, part.GetPersons(2), Alignment.Left);                
            }
            else if (GetSetting(5))
            {
                PrintImage(g, plate_left, plate_top, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, ff_plate_left, plate_top, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, hh_plate_left, plate_top, part.GetPersonPath(2));
            }

            font.Dispose();
            fontNormal.Dispose();
            fontHead.Dispose();
            pen.Dispose();
            brush.Dispose();
            stringFormat.Dispose();
        }
    }
}
