/*
 * Draws one portrait report page for a single structural member's rebound-hammer test. Each call
 * to Print draws one page of up to ten test areas. The first table holds the raw readings, with
 * the member's instrument and date block under it. The strength table below takes the same areas
 * as columns and shows the corrections and the strength for each. The page cursor
 * _pageInPartOffSet moves forward after each page, so the PrintPage handler keeps calling Print
 * while HasMorePages is true. The same object must be reused across those calls, or every page
 * would show the first ten areas again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;	
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Page layout for a portrait report that fits ten test areas on a page; the whole page is
    /// drawn inside Print from coordinates measured off the page margins.
    /// </summary>
    [Serializable]
    public class PartPrintV10 : PartPrintFormat
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public PartPrintV10()
        {
            _name = "纵向10-华东样例";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-16";
            _isTransversePrint = false;

            // Both tables are built around this count: the first table has one row per area and
            // the strength table has one column per area, so changing it changes the grid geometry
            // on the page.
            _areaCountOfPage = 10;
            // PageOffSet is the running page number used in the header label and goes up by one
            // each time that label is printed; PageInPartOffSet is the page index inside the
            // current member and starts at the first page.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="part"></param>
        /// <param name="e"></param>
        public override void Print(CProject prj, DataModule.CPartData part, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // 坐标
            int margin_left = e.MarginBounds.Left;
            // Every x and y position on the page comes from these margin values plus fixed
            // multiples of dheight (cell height) and dlineh (reading-column width).
            int margin_top = e.MarginBounds.Top;
            int margin_right = e.MarginBounds.Right;
            int dheight = 25;
            int dlinew = 30;    // 一般行高
            int dlineh = 26;    // 测区表行高
            int width = margin_right - margin_left;

            // 打印参数
            Graphics graph = e.Graphics;
            Font font18 = new Font("宋体", 16, FontStyle.Bold);
            Font font11 = new System.Drawing.Font("宋体", 11f, System.Drawing.FontStyle.Regular);
            Font font12 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
			Pen pen = new Pen(brush);
			StringFormat strFormat = new System.Drawing.StringFormat();
			strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
			strFormat.FormatFlags = StringFormatFlags.LineLimit;
            try
            {

            // 页数
            int print_React = margin_top;
            // Index of the first area printed on this page, for example page 2 (offset 1) starts
            // at area index 10.
            int print_Page = _pageInPartOffSet * AreaCountOfPage;          // 行表打印页
            // Kept unchanged so the strength table can walk the same areas again after print_Page
            // has been moved forward by the readings loop.
            int SecPrintOffSet = print_Page;
            // Pages still to come are found by integer division on the last area index: with 23
            // areas, (23 - 1) / 10 = 2, so offsets 0 and 1 report more pages and offset 2 is the
            // last page.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
                e.HasMorePages = true;
            else
                 e.HasMorePages = false;
            // Same division plus one, so 23 areas give 3 pages and exactly 10 areas give 1 page.
            int page_total = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // 第一页基本表
            int index_of_page = margin_left;
            string text;

            // The page label is drawn only when the member runs to more than one page or the first
            // table setting is off, and then only if the second setting is on.
            if (page_total > 1 || TableSets[0] == false)
            {
                if (TableSets[1] == true)
                {
                    // Shows the page number as one plus PageOffSet, out of TotalPageCount, in a
                    // box 300 units wide that sits above the top margin and is right-aligned to
                    // the right margin.
                    text = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    this.DrawText(graph, new Rectangle(margin_right - 300, print_React - 40, 300, dheight), font11, brush, text, PartPrintFormat.Alignment.Right);
                    // The running page number goes up only when the label is actually printed.
                    PageOffSet++;
                }
            }

            // 构件报告单
            graph.DrawString(BaseUnitTable.Field_Name, font12, brush, new Rectangle(index_of_page, print_React, width, dlinew), strFormat);
            print_React += dlinew;
            graph.DrawString("回 弹 法 检 测 原 始 记 录 单", font18, brush, new Rectangle(index_of_page, print_React, width, dlinew), strFormat);
            print_React += dlinew;

            #region 行表
            int x1, x2, x3, x4, x5;
            // Column grid, with dlineh 26: x1 is 78 units from the left margin, x2 = x1 + 286, x3
            // = x2 + 78, and x4 = x1 + 416. The 16 reading columns, each 26 wide, fill x1 to x4
            // exactly, and x5 splits what is left to the right margin between the average and the
            // carbonation columns.
            x1 = index_of_page + 3 * dlineh;				
			x2 = x1 + 11 * dlineh;
			x3 = x2 + 3 * dlineh;				
			x4 = x1 + 16 * dlineh;
			x5 = x4 + (margin_right - x4) / 2;

			strFormat.Alignment = StringAlignment.Near;
			strFormat.FormatFlags = StringFormatFlags.LineLimit;
			
			// 表格抬头
			print_React += 30;
			
			// Each cell is a centred or left-aligned text box with its border drawn separately
			// over it, so the text and its rectangle must use the same coordinates.
			this.DrawText(graph, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight), font11, brush, "委托单位", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight));
            this.DrawText(graph, new Rectangle(x1, print_React, x2 - x1, dheight), font11, brush, prj.GetBasicString(1), Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x1, print_React, x2 - x1, dheight));
            this.DrawText(graph, new Rectangle(x2, print_React, x3 - x2, dheight), font11, brush, "委托编号", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x2, print_React, x3 - x2, dheight));
            this.DrawText(graph, new Rectangle(x3, print_React, margin_right - x3, dheight), font11, brush, prj.GetBasicString(2), Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x3, print_React, margin_right - x3, dheight));
			print_React += dheight;
			
			
			this.DrawText(graph, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight), font11, brush, "工程名称", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight));
			this.DrawText(graph, new Rectangle(x1, print_React, margin_right - x1, dheight), font11, brush, prj.PrjName, Alignment.Left);
			graph.DrawRectangle(pen, new Rectangle(x1, print_React, margin_right - x1, dheight));
			print_React += dheight;
			
			this.DrawText(graph, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight), font11, brush, "构件名称", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight));
			this.DrawText(graph, new Rectangle(x1, print_React, margin_right - x1, dheight), font11, brush, part.PartName, Alignment.Left);
			graph.DrawRectangle(pen, new Rectangle(x1, print_React, margin_right - x1, dheight));

			DateTime dt = DateTime.Now;
			
			print_React += dheight;
			this.DrawText(graph, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight), font11, brush, "编  号", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x1 - index_of_page, dheight));
			// One header cell spans all 16 reading columns. The average and carbonation headers at
			// x4 and x5 are two rows tall, so the next row only needs to be split under the
			// readings.
			this.DrawText(graph, new Rectangle(x1, print_React, 16 * dlineh, dheight), font11, brush, "回　弹　值　Ri", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1, print_React, 16 * dlineh, dheight));
			this.DrawText(graph, new Rectangle(x4, print_React, x5 - x4, 2 * dheight), font11, brush, "Rm", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x4, print_React, x5 - x4, 2 * dheight));
			this.DrawText(graph, new Rectangle(x5, print_React, margin_right - x5, 2 * dheight), font11, brush, "碳化深度\r\n(mm)", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x5, print_React, margin_right - x5, 2 * dheight));
			print_React += dheight;

			int x6;
			// x6 lies 1.5 columns (39 units) from the left margin and splits the label column into
			// a member sub-column and an area sub-column.
			x6 = (int)(index_of_page + 1.5 * dlineh);
			this.DrawText(graph, new Rectangle(index_of_page, print_React, x6 - index_of_page, dheight), font11, brush, "构件", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x6 - index_of_page, dheight));
			this.DrawText(graph, new Rectangle(x6, print_React, x1 - x6, dheight), font11, brush, "测区", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x6, print_React, x1 - x6, dheight));
			// Number headings 1 to 16 for the reading columns, which line up with the per-reading
			// cells in the area rows below.
			for (int i = 0; i < 16; i++)
			{
				text = string.Format("{0}", i + 1);
                this.DrawText(graph, new Rectangle(x1 + i * dlineh, print_React, dlineh, dheight), font11, brush, text, Alignment.Center);
				graph.DrawRectangle(pen, new Rectangle(x1 + i * dlineh, print_React, dlineh, dheight));
			}
			print_React += dheight;
			
            // The member-info block always starts under a full ten-row area table, so its position
            // does not shift on a last page with fewer areas.
            int partinfo_react = print_React + _areaCountOfPage * dheight;      // 保存构件信息域的高度
			// The member ID fills one tall cell that spans all ten rows, and the outer frame is
			// drawn at full size even when fewer rows get filled.
			this.DrawText(graph, new Rectangle(index_of_page, print_React, x6 - index_of_page, _areaCountOfPage * dheight), font11, brush, part.PartID, Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x6 - index_of_page, _areaCountOfPage * dheight));
            graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, width, _areaCountOfPage * dheight));

			for (int i = 0; i < _areaCountOfPage; i++)
			{
                // The area number printed is one-based, so area index 10 is shown as 11.
                text = string.Format("{0}", print_Page + 1);
                this.DrawText(graph, new Rectangle(x6, print_React, x1 - x6, dheight), font11, brush, text, Alignment.Center);
				graph.DrawRectangle(pen, new Rectangle(x6, print_React, x1 - x6, dheight));
				
				// 单个测区信息
                CAreaData rA = new CAreaData();
                rA = part.GetArea(print_Page);
				for (int j = 0; j < 16; j++)
				{
					// A negative reading marks a point that was not measured and prints as "--".
					if (rA.GetRebondDataAt(j) < 0)			// 未测值
						text = "--";
					else
                        text = rA.GetRebondDataAt(j).ToString();
                    this.DrawText(graph, new Rectangle(x1 + j * dlineh, print_React, dlineh, dheight), font11, brush, text, PartPrintFormat.Alignment.Center);
					graph.DrawRectangle(pen, new Rectangle(x1 + j * dlineh, print_React, dlineh, dheight));
				}
				
				// 平均值
				if (rA.AveVal <= 0.01)			// 未测值
					text = "--";
				else
					text = rA.AveVal.ToString("N1");
                this.DrawText(graph, new Rectangle(x4, print_React, x5 - x4, dheight), font11, brush, text, PartPrintFormat.Alignment.Center);
				graph.DrawRectangle(pen, new Rectangle(x4, print_React, x5 - x4, dheight));
				
				// 碳化深度
				text = rA.GetAveCarb();
                this.DrawText(graph, new Rectangle(x5, print_React, margin_right - x5, dheight), font11, brush, text, PartPrintFormat.Alignment.Center);
				graph.DrawRectangle(pen, new Rectangle(x5, print_React, margin_right - x5, dheight));
				
				print_React += dheight;
				// Stops after the member's last area, so a last page with 23 areas fills only
				// three rows. Otherwise the loop runs the full ten.
				if (++print_Page >= part.AreaCount)
					break;
			}
			// Moves the page cursor forward here, after the areas are drawn. The next Print call
			// starts ten areas further on, and the HasMorePages check above depends on this value.
			++_pageInPartOffSet;
			
			// 构件信息域
            print_React = partinfo_react;
			// Test-surface label cell, two rows tall, sitting at the saved position below the area
			// table.
			this.DrawText(graph, new Rectangle(index_of_page, print_React, x1 - index_of_page, 2 * dheight), font11, brush, "测面状态", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x1 - index_of_page, 2 * dheight));
			
			// 测面状态
			TestSurState ts = part.SideState;
			// The two test-surface rows show part.GetTestSideString(1) in the first and the values
			// for indexes 2 and 3, joined by a comma, in the second. Index 0 fills the test-angle
			// row under them.
			this.DrawText(graph, new Rectangle(x1, print_React, 3 * dlineh, dheight), font11, brush, part.GetTestSideString(1), Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1, print_React, 3 * dlineh, dheight));			
			text = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
			this.DrawText(graph, new Rectangle(x1, print_React + dheight, 3 * dlineh, dheight), font11, brush, text, Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1, print_React + dheight, 3 * dlineh, dheight));
			
			this.DrawText(graph, new Rectangle(index_of_page, print_React + 2 * dheight, x1 - index_of_page, dheight), font11, brush, "测试角度", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React + 2 * dheight, x1 - index_of_page, dheight));
			text = part.GetTestSideString(0);
			this.DrawText(graph, new Rectangle(x1, print_React + 2 * dheight, 3 * dlineh, dheight), font11, brush, text, Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1, print_React + 2 * dheight, 3 * dlineh, dheight));

            // 回弹仪
			this.DrawText(graph, new Rectangle(x1 + 3 * dlineh, print_React, dlineh, 3 * dheight), font11, brush, "回\n弹\n仪", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 3 * dlineh, print_React, dlineh, 3 * dheight));
			this.DrawText(graph, new Rectangle(x1 + 4 * dlineh, print_React, 2 * dlineh, dheight), font11, brush, "型号", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 4 * dlineh, print_React, 2 * dlineh, dheight));

            this.DrawText(graph, new Rectangle(x1 + 6 * dlineh, print_React, 5 * dlineh, dheight), font11, brush, part.GetStrings(11), Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 6 * dlineh, print_React, 5 * dlineh, dheight));
			this.DrawText(graph, new Rectangle(x1 + 4 * dlineh, print_React + dheight, 2 * dlineh, dheight), font11, brush, "编号", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 4 * dlineh, print_React + dheight, 2 * dlineh, dheight));
            this.DrawText(graph, new Rectangle(x1 + 6 * dlineh, print_React + dheight, 5 * dlineh, dheight), font11, brush, part.GetStrings(10), Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 6 * dlineh, print_React + dheight, 5 * dlineh, dheight));
			this.DrawText(graph, new Rectangle(x1 + 4 * dlineh, print_React + 2 * dheight, 2 * dlineh, dheight), font11, brush, "率定值", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 4 * dlineh, print_React + 2 * dheight, 2 * dlineh, dheight));
            this.DrawText(graph, new Rectangle(x1 + 6 * dlineh, print_React + 2 * dheight, 5 * dlineh, dheight), font11, brush, part.GetStrings(16), Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 6 * dlineh, print_React + 2 * dheight, 5 * dlineh, dheight));
			
            // When the member has no test time a backslash is printed. Otherwise the date is shown
            // with year, month and day without leading zeros.
            if (part.TestTime.HasValue == false)
                text = "\\";
            else
            {
                dt = part.TestTime.Value;
                text = dt.ToString("yyyy年M月d日");
            }
            this.DrawText(graph, new Rectangle(x1 + 11 * dlineh, print_React, 5 * dlineh, dheight), font11, brush, "检 测 日 期", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 11 * dlineh, print_React, 5 * dlineh, dheight));
            // The value cells on the right start 16 columns past x1, which is the same line as x4,
            // and stretch to the right margin.
            this.DrawText(graph, new Rectangle(x1 + 16 * dlineh, print_React, margin_right - x1 - 16 * dlineh, dheight), font11, brush, text, Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 16 * dlineh, print_React, margin_right - x1 - 16 * dlineh, dheight));

            this.DrawText(graph, new Rectangle(x1 + 11 * dlineh, print_React + dheight, 5 * dlineh, dheight), font11, brush, "回弹仪检定证号", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 11 * dlineh, print_React + dheight, 5 * dlineh, dheight));
            this.DrawText(graph, new Rectangle(x1 + 16 * dlineh, print_React + dheight, margin_right - x1 - 16 * dlineh, dheight), font11, brush, part.GetStrings(19), Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 16 * dlineh, print_React + dheight, margin_right - x1 - 16 * dlineh, dheight));

            this.DrawText(graph, new Rectangle(x1 + 11 * dlineh, print_React + 2 * dheight, 5 * dlineh, dheight), font11, brush, "检测人员资格证号", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 11 * dlineh, print_React + 2 * dheight, 5 * dlineh, dheight));
            // Prints "--" when part.GetPersonID(0) returns null.
            if (part.GetPersonID(0) != null)
                text = part.GetPersonID(0);
            else
                text = "--";
            this.DrawText(graph, new Rectangle(x1 + 16 * dlineh, print_React + 2 * dheight, margin_right - x1 - 16 * dlineh, dheight), font11, brush, text, Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x1 + 16 * dlineh, print_React + 2 * dheight, margin_right - x1 - 16 * dlineh, dheight));
			
			// Moves past the three-row instrument block, which was drawn at offsets from
			// print_React rather than by advancing it.
			print_React += 3 * dheight;
			#endregion

            #region 计算强度行表
			// 代算区抬头
			print_React += 30;
			DrawText(graph, new Rectangle(index_of_page, print_React, width, dlinew), font18, brush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
			print_React  += dlinew;
			
			int y = print_React;
			// Start of the area columns in the strength table, 94 units right of x1. The space to
			// the right margin is split into ten equal columns using integer division.
			int zhuhao = x1 + 94;
			int w1 = (margin_right - zhuhao) / 10;
			// The corner cell holds two labels, one left-aligned and one right-aligned, split by a
			// diagonal line drawn 50 units in from each side.
			DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "项目", Alignment.Left); 
			DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "测区", Alignment.Right); 
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
			graph.DrawLine(pen, new Point(index_of_page + 50, print_React), new Point(zhuhao - 50, print_React + dheight));
			print_React += dheight;
			// The label cell five rows tall groups the average and the four correction rows, and
			// the area sub-column at x6 names each of those rows.
			DrawText(graph, new Rectangle(index_of_page, print_React, x6 - index_of_page, 5 * dheight), font11, brush, "回\n\n弹\n\n值", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, x6 - index_of_page, 5 * dheight));
			DrawText(graph, new Rectangle(x6, print_React, zhuhao - x6, dheight), font11, brush, "测区平均值", Alignment.Center); 
			graph.DrawRectangle(pen, new Rectangle(x6, print_React, zhuhao - x6, dheight));
			print_React += dheight;
			DrawText(graph, new Rectangle(x6, print_React, zhuhao - x6, dheight), font11, brush, "角度修正值", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(x6, print_React, zhuhao - x6, dheight));
			print_React += dheight;
			DrawText(graph, new Rectangle(x6, print_React, zhuhao - x6, dheight), font11, brush, "角度修正后", Alignment.Center); 
			graph.DrawRectangle(pen, new Rectangle(x6, print_React, zhuhao - x6, dheight));
			print_React += dheight;
			DrawText(graph, new Rectangle(x6, print_React, zhuhao - x6, dheight), font11, brush, "浇筑面修正值", Alignment.Center); 
			graph.DrawRectangle(pen, new Rectangle(x6, print_React, zhuhao - x6, dheight));
			print_React += dheight;
			DrawText(graph, new Rectangle(x6, print_React, zhuhao - x6, dheight), font11, brush, "浇筑面修正后", Alignment.Center); 
			graph.DrawRectangle(pen, new Rectangle(x6, print_React, zhuhao - x6, dheight));

			print_React += dheight;
			DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "平均碳化深度值(mm)", Alignment.Center); 
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
			print_React += dheight;
			DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "测区强度值(MPa)", Alignment.Center); 
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
            print_React += dheight;

            // 泵送/辉顺/比对
            bool bDisablePump = prj.IsDisablePumpingCorrection();
            bool bPump = false;
            if (bDisablePump == false && part.XinModify <= 0)
            {
                DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
                print_React += dheight;
                DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
                print_React += dheight;
                // bPump is the same switch used later when the values are filled in, so the labels
                // and values always match.
                bPump = true;
            }
            else
            {
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                {
                    DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "比对修正系数", Alignment.Center);
                }
                else
                {
                    DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "比对修正值(MPa)", Alignment.Center);
                }
                graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
                print_React += dheight;
                DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "比对修正后(MPa)", Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
                print_React += dheight;
            }

            // Goes back to the top of the table to draw the outer frame. Ten rows fit the heading,
            // five rebound rows, carbonation, strength and two correction rows.
            print_React = y;
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, width, 10 * dheight));
			
            // x6 is reused here as the x cursor for the column headings.
            x6 = zhuhao;
			// The grid comes from drawing every other column and every other row as a rectangle,
			// five of each. Their shared edges give all the inner lines without drawing each cell,
			// and each pass writes the numbers for two columns.
			for (int i = 0; i < _areaCountOfPage; i += 2)
			{
                graph.DrawRectangle(pen, new Rectangle(x6, print_React, w1, 10 * dheight));
				graph.DrawRectangle(pen, new Rectangle(zhuhao, print_React + i * dheight, margin_right - zhuhao, dheight));
				
				// Column headings run one-based from the page's first area and always fill all ten
				// columns, even past the member's last area.
				text = string.Format("{0}", i + SecPrintOffSet + 1);
				DrawText(graph, new Rectangle(x6, print_React, w1, dheight), font11, brush, text, Alignment.Center);
				x6 += w1;
				
				text = string.Format("{0}", i + SecPrintOffSet + 2);
				DrawText(graph, new Rectangle(x6, print_React, w1, dheight), font11, brush, text, Alignment.Center);
				x6 += w1;
			}
			
		    // Each pass fills one area column from top to bottom, starting again at the table top
		    // and moving zhuhao right by one column width at the end.
		    for (int ix = 0; ix < _areaCountOfPage; ix++)
		    {
		        print_React = y;
		        // The last column takes whatever width is left, which absorbs the remainder from
		        // the division. For example, 503 units give nine columns of 50 and a last one of
		        // 53.
		        if (ix == _areaCountOfPage - 1)		// 计算每小区宽度
		            w1 = margin_right - zhuhao;
		        print_React += dheight;
		        CAreaData rA = new CAreaData();	// 测区信息
		        rA = part.GetArea(SecPrintOffSet);
				
				// 测区平均值
				if (rA.AveVal <= 0.01)
					text = "--";
				else
					text = rA.AveVal.ToString("N1");
				DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
				
				// 角度修正值
				print_React += dheight;
				// Correction values within 0.01 of zero print as "--" whichever their sign. The
				// corrected rows show the running sums of the average and the corrections, and
				// sums at or below 0.01 count as not tested.
				if (Math.Abs(rA.AngleModifyVal) <= 0.01)
					text = "--";
				else
					text = rA.AngleModifyVal.ToString("N1");
				DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
				
				// 角度修正后
				print_React += dheight;
				if (rA.AveVal + rA.AngleModifyVal <= 0.01)
					text = "--";
				else
					text = (rA.AveVal+rA.AngleModifyVal).ToString("N1");
				DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
						
				// 浇筑面修正值
				print_React += dheight;
				if (Math.Abs(rA.SideModifyVal) <= 0.01)
					text = "--";
				else
					text = rA.SideModifyVal.ToString("N1");
				DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
				
				// 浇筑面修正后
				print_React += dheight;
				if (rA.AveVal + rA.AngleModifyVal + rA.SideModifyVal <= 0.01)
					text = "--";
				else
					text = (rA.AveVal + rA.AngleModifyVal + rA.SideModifyVal).ToString("N1");
				DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
                
                // 碳化深度
				print_React += dheight;
                // In single-area evaluation each column shows that area's own carbonation. In any
                // other mode every column repeats the member's average.
                if (part.PartEva == PartEvaluation.SingleArea)
                {
                    text = rA.GetAveCarb();        // 单个测区状态
                }
                else
                {
                    text = part.GetAveCarb();
                }
				DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
				
				// 测区强度值
				print_React += dheight;
                // A strength at or below zero prints as "--". The lower and upper mask values are
                // swapped for the member's min and max strength text, so results off the range are
                // shown as bounds and not as numbers.
                if (rA.AreaStrength <= 0.0)
                    text = "--";
                else if (rA.AreaStrength == Configuration.STRENGTH_MIN_MASK)		// 强度下限
                    text = part.csMinStrength;
                else if (rA.AreaStrength == Configuration.STRENGTH_MAX_MASK)		// 强度上限
                    text = part.csMaxStrength;
                else
                    text = rA.AreaStrength.ToString("N1");
				DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);

                // 泵送/辉顺/比对修正值
                if (bPump)
                {
                    print_React += dheight;
                    // Pumping branch: shows the area's pump correction, then the strength after
                    // that correction, which uses the same mask rules as the strength row.
                    if (Math.Abs(rA.PumpModifyVal) <= 0.01)
                        text = "--";
                    else
                        text = rA.PumpModifyVal.ToString("N1");
                    DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);

                    print_React += dheight;
                    if (rA.AreaStrengthHS <= 0)
                        text = "--";
                    else if (rA.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)		// 强度下限
                        text = part.csMinStrength;
                    else if (rA.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)		// 强度上限
                        text = part.csMaxStrength;
                    else
                        text = rA.AreaStrengthHS.ToString("N1");
                    DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
                    print_React += dheight;
                }
                else
                {
                    print_React += dheight;
                    // Comparison branch: prints "--" when the area has the null modify marker or
                    // the spec modify mode is 0. The corrected strength comes from the same
                    // AreaStrengthHS field as in the pumping branch.
                    if (rA.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        text = "--";
                    else
                        text = rA.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);

                    print_React += dheight;
                    if (rA.AreaStrengthHS <= 0)
                        text = "--";
                    else if (rA.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)		// 强度下限
                        text = part.csMinStrength;
                    else if (rA.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)		// 强度上限
                        text = part.csMaxStrength;
                    else
                        text = rA.AreaStrengthHS.ToString("N1");
                    DrawText(graph, new Rectangle(zhuhao, print_React, w1, dheight), font11, brush, text, Alignment.Center);
                    print_React += dheight;
                }
				
				zhuhao += w1;
				
				// Stops after the member's last area, which leaves the rest of the ten columns
				// empty on a short last page.
				++SecPrintOffSet;
				if (SecPrintOffSet >= part.AreaCount)
					break;
            }
            
			// Resets the column start to the table edge and the y cursor to the row under the
			// fixed ten-row grid. The loop above moved both of them.
			zhuhao = x1 + 94;
			print_React = y;			
			print_React += 10 * dheight;
			DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "强度计算(MPa)", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
            // The member's conclusion text is printed left-aligned across all the area columns.
            text = part.PartConclusion;
			DrawText(graph, new Rectangle(zhuhao, print_React, margin_right - zhuhao, dheight), font11, brush, text, Alignment.Left); 
			graph.DrawRectangle(pen, new Rectangle(zhuhao, print_React, margin_right - zhuhao, dheight));
            print_React += dheight;
            DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "测区强度换算测强曲线", Alignment.Center);
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
            // The strength curve name is looked up with the member's CalMode, and the standard
            // name with a fixed index 0.
            text = prj.GetCurveName(part.CalMode);
            DrawText(graph, new Rectangle(zhuhao, print_React, margin_right - zhuhao, dheight), font11, brush, text, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(zhuhao, print_React, margin_right - zhuhao, dheight));
			print_React += dheight;
            DrawText(graph, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight), font11, brush, "执行标准", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, zhuhao - index_of_page, dheight));
            text = prj.GetSpecName(0);
            DrawText(graph, new Rectangle(zhuhao, print_React, margin_right - zhuhao, dheight), font11, brush, text, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(zhuhao, print_React, margin_right - zhuhao, dheight));
			print_React += dheight;
			text = "备注：" + part.GetStrings(1);
			DrawText(graph, new Rectangle(index_of_page, print_React, width, dheight), font11, brush, text, Alignment.Left); 
			graph.DrawRectangle(pen, new Rectangle(index_of_page, print_React, width, dheight));			
			print_React += dheight;

			// n人签字
			DrawText(graph, new Rectangle(index_of_page, print_React, 3 * dlineh, dheight), font11, brush, "检测:", Alignment.Center);
			if (GetSetting(2))		// 显示复核
				DrawText(graph, new Rectangle(index_of_page + 7 * dlineh, print_React, 3 * dlineh, dheight), font11, brush, "复核:", Alignment.Center);
			if (GetSetting(3)) 		// 显示审核
				DrawText(graph, new Rectangle(index_of_page + 14 * dlineh, print_React, 3 * dlineh, dheight), font11, brush, "审核:", Alignment.Center);
				
			// Each name or signature image starts 60 units right of its label.
			int name1 = index_of_page + 60;
			int name2 = index_of_page + 7 * dlineh + 60;
			int name3 = index_of_page + 14 * dlineh + 60;
                    // Setting 4 prints the names as text, and if it is off setting 5 prints
                    // signature images from the paths stored on the member. When both are off only
                    // the labels appear.
                    if (GetSetting(4))
                    {
                        DrawText(graph, new Rectangle(name1, print_React, 3 * dlineh, dheight), font11, brush, part.GetPersons(0), Alignment.Left);
                        if (GetSetting(2))	// 显示复核
                            DrawText(graph, new Rectangle(name2, print_React, 3 * dlineh, dheight), font11, brush, part.GetPersons(1), Alignment.Left);
                        if (GetSetting(3)) // 显示审核
                            DrawText(graph, new Rectangle(name3, print_React, 3 * dlineh, dheight), font11, brush, part.GetPersons(2), Alignment.Left);
                    }
                    else if (GetSetting(5))
                    {
                        PrintImage(graph, name1, print_React, part.GetPersonPath(0));
                        if (GetSetting(2))		// 显示复核
                            PrintImage(graph, name2, print_React, part.GetPersonPath(1));
                        if (GetSetting(3)) 		// 显示审核
                            PrintImage(graph, name3, print_React, part.GetPersonPath(2));
                    }
			#endregion

            }
            finally
            {
			// 释放资源
			font18.Dispose();
			font11.Dispose();
			font12.Dispose();
			pen.Dispose();
			brush.Dispose();
			strFormat.Dispose();
            }
        }
    }
}
