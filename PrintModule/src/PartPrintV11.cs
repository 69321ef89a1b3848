/*
 * Draws one portrait page of a rebound-hammer record sheet for a single concrete component on each
 * call to Print: first a table of raw readings, averages and carbonation for up to ten test areas,
 * then a strength calculation table for the same ten areas laid out as columns, then the footer
 * rows and signatures. Print finds which slice of areas belongs to the current page from the
 * inherited page-in-part counter. It sets HasMorePages from that counter and advances it after
 * drawing, so the printing framework keeps calling until every area is covered. Calls must come in
 * page order, starting from the counters the constructor sets. The visible page number uses a
 * separate counter that moves only when the header is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// V11格式(纵向打印)
    /// </summary>
    [Serializable]
    class PartPrintV11 : PartPrintFormat
    {
        /// <summary>
        /// Fixes the layout at portrait orientation and ten test areas per page, and starts the
        /// page-in-part counter at zero, so the first Print call draws areas 1 to 10.
        /// </summary>
        public PartPrintV11()
            : base()
        {
			_name = "纵向11-浙江青田";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-16\r\n";
            _isTransversePrint = false;
            // This count sets both the number of rows in the reading table and the number of value
            // columns in the strength table. The strength table splits its width by a literal 10,
            // so this value and that divisor must change together.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// 打印
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // Every position on the page is measured from the printer's margin bounds, so the
            // sheet shifts and stretches with the page setup rather than using fixed page
            // coordinates.
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;

            // h1 is the height of a normal table row and h2 the height of a title line. w1 is the
            // width of one reading cell; sixteen of them make up the reading block.
            int h1 = 25, h2 = 30;
            int w1 = 26;
            int tableWidth = rightMargin - leftMargin;

            Graphics g = e.Graphics;
            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font mainFont = new Font("宋体", 11);
            Font tableFont = new Font("宋体", 12, FontStyle.Bold);
            Brush b1 = new SolidBrush(Color.Black);
            Pen p1 = new Pen(b1);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int rectX = leftMargin, rectY = topMargin;
            // areaOffSet is the zero-based index of the first area on this page, for example 2 *
            // 10 = 20 on the third page. The first loop advances it, so areaInPartOffSet keeps a
            // second copy for the strength table, which must start from the same area.
            int areaOffSet = _pageInPartOffSet * AreaCountOfPage;
            int areaInPartOffSet = areaOffSet;

            //判断打印是否完成
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // More pages follow while the current page index is below the last page index,
                // (AreaCount - 1) / AreaCountOfPage. With 23 areas that is 22 / 10 = 2, so pages 0
                // and 1 ask for more and page 2 ends the job. With 10 areas it is 9 / 10 = 0 and
                // one page is printed. The test uses the counter before it is advanced at the end
                // of this method.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //打印
            int pageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;
            String s1;
            // pageCount repeats the same arithmetic, so 23 areas give 3. The page number is drawn
            // only when TableSets[1] is true, and then only when the component spans several pages
            // or TableSets[0] is false. PageOffSet is advanced here only when that header is
            // drawn, and the text shows PageOffSet + 1 before the increment.
            if ((pageCount > 1 || TableSets[0] == false) && TableSets[1] == true)
            {
                //页眉
                String pageText = String.Format("第{0}页/共{1}页",
                        PageOffSet + 1, TotalPageCount);
                // The page number is right-aligned in a 300 px box placed 40 px above the top
                // margin, so it sits in the margin area and does not push down the table.
                DrawText(g, new Rectangle(rightMargin - 300, rectY - 40, 300, h1),
                    mainFont, b1, pageText, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }

            //写构件名和标题
            g.DrawString(BaseUnitTable.Field_Name, tableFont, b1, new Rectangle(rectX,
                rectY, tableWidth, h2), format);
            rectY += h2;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", titleFont, b1, new Rectangle(rectX,
                rectY, tableWidth, h2), format);
            rectY += h2;

            //设置表格参数
            int tableRectX = rectX, tableRectY = rectY;
            // Column edges come from multiples of w1. With margins 100 and 750, secondColumnX is
            // 178, thirdColumnX 464, fourthColumnX 542 and areaColumnX 594. sideColumnX is then
            // 594 + 156 / 2 = 672. areaColumnX lies exactly sixteen reading cells past
            // secondColumnX, so the reading cells end where the Rm column begins.
            int secondColumnX = tableRectX + 3 * w1; //表格第二行的格子位置
            int thirdColumnX = secondColumnX + 11 * w1;
            int fourthColumnX = thirdColumnX + 3 * w1;
            int areaColumnX = secondColumnX + 16 * w1; //测区所在列的表格位置
            int sideColumnX = areaColumnX + (rightMargin - areaColumnX) / 2; //测面所在列的表格位置

            //设置打印参数
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;

            //逐项绘制表格
            tableRectY += 30;
            // Each cell is drawn as text and then outlined with its own rectangle. Neighbouring
            // rectangles share edges, so the grid is built from overlapping outlines rather than
            // separate lines, and every new cell needs its own DrawRectangle.
            DrawText(g, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX, h1),
				mainFont, b1, "委托单位", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX, h1));
            DrawText(g, new Rectangle(secondColumnX, tableRectY, thirdColumnX - secondColumnX, h1),
				mainFont, b1, prj.GetBasicString(1), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(secondColumnX, tableRectY, thirdColumnX - secondColumnX,
                h1));
            DrawText(g, new Rectangle(thirdColumnX, tableRectY, fourthColumnX - thirdColumnX, h1),
                mainFont, b1, "委托编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(thirdColumnX, tableRectY, fourthColumnX - thirdColumnX,
                h1));
            DrawText(g, new Rectangle(fourthColumnX, tableRectY, rightMargin - fourthColumnX, h1),
				mainFont, b1, prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(fourthColumnX, tableRectY, rightMargin - fourthColumnX,
                h1));

            tableRectY += h1;
            // This row is 40 px high instead of h1, so a wrapped project name fits on two lines.
            DrawText(g, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX,
                40), mainFont, b1, "工程名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX,
                40));
            s1 = prj.PrjName;
            // Names longer than 15 characters get a line break after the fifteenth character. A
            // 20-character name prints as 15 characters over 5, and anything past the second line
            // is not handled here.
            if (s1.Length > 15) s1 = s1.Insert(15, "\n");
            DrawText(g, new Rectangle(secondColumnX, tableRectY, thirdColumnX - secondColumnX,
                40), mainFont, b1, s1, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(secondColumnX, tableRectY, thirdColumnX - secondColumnX,
                40));
            DrawText(g, new Rectangle(thirdColumnX, tableRectY, fourthColumnX - thirdColumnX,
                40), mainFont, b1, "设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(thirdColumnX, tableRectY, fourthColumnX - thirdColumnX,
                40));
            // An unknown design class prints a backslash, the same placeholder used below for a
            // missing pour or test date.
            if (part.DesignClass == DesignClass.Unknown) s1 = "\\"; else s1 = part.DesignClass.ToString();
            DrawText(g, new Rectangle(fourthColumnX, tableRectY, rightMargin - fourthColumnX,
                40), mainFont, b1, s1, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(fourthColumnX, tableRectY, rightMargin - fourthColumnX,
                40));

            tableRectY += 40;
            DrawText(g, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX, h1),
				mainFont, b1, "构件名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX, h1));
            DrawText(g, new Rectangle(secondColumnX, tableRectY, thirdColumnX - secondColumnX, h1),
				mainFont, b1, part.PartName, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(secondColumnX, tableRectY, thirdColumnX - secondColumnX,
                h1));
            DrawText(g, new Rectangle(thirdColumnX, tableRectY, fourthColumnX - thirdColumnX, h1),
				mainFont, b1, "浇筑日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(thirdColumnX, tableRectY, fourthColumnX - thirdColumnX,
                h1));
            // currentDate starts as the current time but is printed only after being overwritten
            // by a real pour or test date. It is reused for the test date further down.
            DateTime currentDate = DateTime.Now;
            if (part.PourTime == null) s1 = "\\"; else
            {
                currentDate = (DateTime)part.PourTime;
                s1 = currentDate.ToString("yyyy年M月d日");
                // The age in days is appended in parentheses only when it is positive; zero or
                // negative values leave just the date.
                if (part.Days > 0) s1 += String.Format("({0}天)", part.Days);
            }
            DrawText(g, new Rectangle(fourthColumnX, tableRectY, rightMargin - fourthColumnX, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(fourthColumnX, tableRectY, rightMargin - fourthColumnX,
                h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX, h1),
				mainFont, b1, "编  号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX, h1));
            // The reading header is one cell sixteen w1 wide, covering all the numbered reading
            // columns drawn in the next row.
            DrawText(g, new Rectangle(secondColumnX, tableRectY, 16 * w1, h1),
				mainFont, b1, "回　弹　值　Ri", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX, tableRectY, 16 * w1, h1));
            // The Rm and carbonation headers are 2 * h1 high and cover both this row and the
            // numbering row below. That next row therefore draws only the left cells and the
            // sixteen reading numbers.
            DrawText(g, new Rectangle(areaColumnX, tableRectY, sideColumnX - areaColumnX,
                2 * h1), mainFont, b1, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(areaColumnX, tableRectY, sideColumnX - areaColumnX,
                2 * h1));
            DrawText(g, new Rectangle(sideColumnX, tableRectY, rightMargin - sideColumnX, 2 * h1),
				mainFont, b1, "碳化深度\r\n(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(sideColumnX, tableRectY, rightMargin - sideColumnX,
                2 * h1));

            tableRectY += h1;
            // The first column is split 1.5 * w1 (39 px) in from the left. The component ID sits
            // in the left part, spanning all rows, and the area number sits in the right part on
            // each row.
            int partX = (int)(tableRectX + 1.5 * w1);
            DrawText(g, new Rectangle(tableRectX, tableRectY, partX - tableRectX, h1),
				mainFont, b1, "构件", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, partX - tableRectX, h1));
            DrawText(g, new Rectangle(partX, tableRectY, secondColumnX - partX, h1),
				mainFont, b1, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(partX, tableRectY, secondColumnX - partX, h1));
            for (int i = 0; i < 16; i++)
            {
                s1 = String.Format("{0}", i + 1);
                DrawText(g, new Rectangle(secondColumnX + i * w1, tableRectY, w1, h1), mainFont,
                    b1, s1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(p1, new Rectangle(secondColumnX + i * w1, tableRectY, w1, h1));
            }

            tableRectY += h1;
            // tableBottom is fixed at the height of a full page of rows, whatever number of areas
            // is actually present. Everything below the reading table is positioned from it.
            int tableBottom = tableRectY + _areaCountOfPage * h1;
            // The component ID is one tall cell spanning every area row on the page.
            DrawText(g, new Rectangle(tableRectX, tableRectY, partX - tableRectX,
                _areaCountOfPage * h1), mainFont, b1, part.PartID, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, partX - tableRectX,
                _areaCountOfPage * h1));
            // The outer frame is drawn at full page height before any rows, so a short last page
            // still shows the empty rows framed to the full table size.
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, tableWidth,
                _areaCountOfPage * h1));
            //循环打印测区数据
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                //打印序号
                s1 = String.Format("{0}", areaOffSet + 1);
                // Area numbers are printed one-based, so index 20 appears as 21.
                DrawText(g, new Rectangle(partX, tableRectY, secondColumnX - partX, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(p1, new Rectangle(partX, tableRectY, secondColumnX - partX, h1));

                CAreaData area = new CAreaData();
                area = part.GetArea(areaOffSet);
                //打印实测值
                for (int i = 0; i < 16; i++)
                {
                    // A negative reading marks a missing value and prints "--". Other readings are
                    // cast to int, which truncates, so 35.7 prints as 35.
                    if (area.GetRebondDataAt(i) < 0) s1 = "--"; else
                    {
                        int tempVal = (int)area.GetRebondDataAt(i);
                        s1 = tempVal.ToString();
                    }
                    DrawText(g, new Rectangle(secondColumnX + i * w1, tableRectY, w1, h1), mainFont,
                        b1, s1, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(p1, new Rectangle(secondColumnX + i * w1, tableRectY, w1, h1));
                }
                //打印测区均值
                if (area.AveVal <= 0.01) s1 = "--"; else
                    s1 = area.AveVal.ToString("N1");
                // An average at or below 0.01 counts as not measured and prints "--"; otherwise it
                // shows one decimal.
                DrawText(g, new Rectangle(areaColumnX, tableRectY, sideColumnX - areaColumnX, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(p1, new Rectangle(areaColumnX, tableRectY, sideColumnX - areaColumnX, h1));

                //打印碳化深度
                s1 = area.GetAveCarb();
                // The carbonation text comes from the area already formatted, so it is printed as
                // returned.
                DrawText(g, new Rectangle(sideColumnX, tableRectY, rightMargin - sideColumnX, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(p1, new Rectangle(sideColumnX, tableRectY, rightMargin - sideColumnX, h1));

                areaOffSet++;
                tableRectY += h1;
                // The loop stops as soon as the running index reaches AreaCount, leaving the
                // remaining framed rows blank on the last page.
                if (areaOffSet >= part.AreaCount) break;
            }
            // The page counter advances once per call, after the areas are drawn. The next call
            // uses it for its starting area and for the HasMorePages test, which ties correct
            // output to calling Print once per page in order. The cursor is then reset to
            // tableBottom because the loop above may stop early, and this keeps the lower blocks
            // in the same place on every page.
            _pageInPartOffSet++;

            //更改起始坐标
            tableRectY = tableBottom;
            //测面状态
            DrawText(g, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX,
                2 * h1), mainFont, b1, "测面状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, secondColumnX - tableRectX,
                2 * h1));
            TestSurState state = part.SideState;
            // The test surface and angle block is three h1 rows high, matching the instrument,
            // date and certificate blocks to its right. Side strings 1, then 2 and 3 joined by a
            // comma, fill the two state rows, and string 0 fills the angle row.
            DrawText(g, new Rectangle(secondColumnX, tableRectY, 3 * w1, h1),
				mainFont, b1, part.GetTestSideString(1), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX, tableRectY, 3 * w1, h1));
            s1 = String.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(secondColumnX, tableRectY + h1, 3 * w1, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX, tableRectY + h1, 3 * w1, h1));
            DrawText(g, new Rectangle(tableRectX, tableRectY + 2 * h1, secondColumnX - tableRectX, h1),
				mainFont, b1, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY + 2 * h1, secondColumnX - tableRectX, h1));
            s1 = part.GetTestSideString(0);
            DrawText(g, new Rectangle(secondColumnX, tableRectY + 2 * h1, 3 * w1, h1),
            mainFont, b1, s1, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX, tableRectY + 2 * h1, 3 * w1, h1));

            //回弹仪
            DrawText(g, new Rectangle(secondColumnX + 3 * w1, tableRectY, w1, 3 * h1),
				mainFont, b1, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            // The instrument label is a vertical stack of characters in one w1-wide cell spanning
            // all three rows.
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 3 * w1, tableRectY, w1, 3 * h1));
            DrawText(g, new Rectangle(secondColumnX + 4 * w1, tableRectY, 2 * w1, h1),
				mainFont, b1, "型号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 4 * w1, tableRectY, 2 * w1, h1));
            // The model, number and calibration cells show part strings 11, 10 and 16, each
            // spanning five w1 widths.
            DrawText(g, new Rectangle(secondColumnX + 6 * w1, tableRectY, 5 * w1, h1),
				mainFont, b1, part.GetStrings(11), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 6 * w1, tableRectY, 5 * w1, h1));
            DrawText(g, new Rectangle(secondColumnX + 4 * w1, tableRectY + h1, 2 * w1, h1),
				mainFont, b1, "编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 4 * w1, tableRectY + h1, 2 * w1, h1));
            DrawText(g, new Rectangle(secondColumnX + 6 * w1, tableRectY + h1, 5 * w1, h1),
				mainFont, b1, part.GetStrings(10), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 6 * w1, tableRectY + h1, 5 * w1, h1));
            DrawText(g, new Rectangle(secondColumnX + 4 * w1, tableRectY + 2 * h1, 2 * w1, h1),
				mainFont, b1, "率定值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 4 * w1, tableRectY + 2 * h1, 2 * w1, h1));
            DrawText(g, new Rectangle(secondColumnX + 6 * w1, tableRectY + 2 * h1, 5 * w1, h1),
				mainFont, b1, part.GetStrings(16), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 6 * w1, tableRectY + 2 * h1, 5 * w1, h1));

            //检测日期
            if (part.TestTime == null) s1 = "\\"; else
            {
                // The test date follows the pour-date rule: a null value prints a backslash, and
                // no age suffix is added here.
                currentDate = (DateTime)part.TestTime;
                s1 = currentDate.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(secondColumnX + 11 * w1, tableRectY, 5 * w1, h1),
				mainFont, b1, "检 测 日 期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 11 * w1, tableRectY, 5 * w1, h1));
            // The value cells start at secondColumnX + 16 * w1, which equals areaColumnX. That
            // lines them up with the Rm and carbonation columns of the reading table above.
            DrawText(g, new Rectangle(secondColumnX + 16 * w1, tableRectY, rightMargin - secondColumnX - 16 * w1, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 16 * w1, tableRectY, rightMargin - secondColumnX - 16 * w1, h1));

            //回弹仪检定证号
            DrawText(g, new Rectangle(secondColumnX + 11 * w1, tableRectY + h1, 5 * w1, h1),
				mainFont, b1, "回弹仪检定证号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 11 * w1, tableRectY + h1, 5 * w1, h1));
            DrawText(g, new Rectangle(secondColumnX + 16 * w1, tableRectY + h1, rightMargin - secondColumnX - 16 * w1, h1),
				mainFont, b1, part.GetStrings(19), PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 16 * w1, tableRectY + h1, rightMargin - secondColumnX - 16 * w1, h1));

            //检测人员资格证号
            DrawText(g, new Rectangle(secondColumnX + 11 * w1, tableRectY + 2 * h1, 5 * w1, h1),
				mainFont, b1, "检测人员资格证号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 11 * w1, tableRectY + 2 * h1, 5 * w1, h1));
            // A null inspector certificate ID prints "--" instead.
            if (part.GetPersonID(0) != null) s1 = part.GetPersonID(0); else s1 = "--";
            DrawText(g, new Rectangle(secondColumnX + 16 * w1, tableRectY + 2 * h1, rightMargin - secondColumnX - 16 * w1, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(secondColumnX + 16 * w1, tableRectY + 2 * h1, rightMargin - secondColumnX - 16 * w1, h1));
            // The cursor moves past the three-row block and a 30 px gap before the strength table
            // title.
            tableRectY += 3 * h1;

            tableRectY += 30;
            DrawText(g, new Rectangle(leftMargin, tableRectY, tableWidth, h2), titleFont,
                b1, "构 件 混 凝 土 强 度 计 算 表", PartPrintFormat.Alignment.Center);
            tableRectY += h2;

            // tableBottom is reused here as the top of the strength table. Every value column
            // restarts from it.
            tableBottom = tableRectY;
            // valueRectX is the left edge of the first area column, 94 px past secondColumnX,
            // leaving room for the item labels. Despite its name, valueRectY is a column width:
            // with secondColumnX 178 and right margin 750, the start is 272 and each column is 478
            // / 10 = 47 px, with 8 px left over.
            int valueRectX = secondColumnX + 94;
            int valueRectY = (rightMargin - valueRectX) / 10;

            #region 强度计算表打印

            //表格第一行
            DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
				mainFont, b1, "项目", PartPrintFormat.Alignment.Left);
            // The corner cell is drawn twice, with the item label on the left and the area label
            // on the right. A diagonal line runs from 50 px in at the top to 50 px short at the
            // bottom to separate them.
            DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
				mainFont, b1, "测区", PartPrintFormat.Alignment.Right);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));
            g.DrawLine(p1, new Point(tableRectX + 50, tableRectY),
                            new Point(valueRectX - 50, tableRectY + h1));

            //表格第二行
            tableRectY += h1;
            // The vertical rebound-value label spans the five rebound rows, from the area average
            // down to the value after the pour-face correction.
            DrawText(g, new Rectangle(tableRectX, tableRectY, partX - tableRectX, 5 * h1), mainFont,
                b1, "回\n\n弹\n\n值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, partX - tableRectX, 5 * h1));
            DrawText(g, new Rectangle(partX, tableRectY, valueRectX - partX, h1),
				mainFont, b1, "测区平均值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(partX, tableRectY, valueRectX - partX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(partX, tableRectY, valueRectX - partX, h1),
				mainFont, b1, "角度修正值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(partX, tableRectY, valueRectX - partX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(partX, tableRectY, valueRectX - partX, h1),
				mainFont, b1, "角度修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(partX, tableRectY, valueRectX - partX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(partX, tableRectY, valueRectX - partX, h1),
				mainFont, b1, "浇筑面修正值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(partX, tableRectY, valueRectX - partX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(partX, tableRectY, valueRectX - partX, h1),
				mainFont, b1, "浇筑面修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(partX, tableRectY, valueRectX - partX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
				mainFont, b1, "平均碳化深度值(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
				mainFont, b1, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));

            tableRectY += h1;
            // The last two rows show the pumping correction when the project does not disable it
            // and the part's XinModify is zero or less. Otherwise they show the comparison
            // correction. Either branch adds exactly two rows, giving ten rows in all, which is
            // what the 10 * h1 frame below assumes. pumpFlag carries the choice into the value
            // loop.
            bool isDFlag = prj.IsDisablePumpingCorrection();
            bool pumpFlag = false;
            if (isDFlag == false && part.XinModify <= 0)
            {
                //泵送混凝土修正
                DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
                    mainFont, b1, "泵送混凝土修正值(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));

                tableRectY += h1;
                DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
                    mainFont, b1, "泵送混凝土修正后(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));

                tableRectY += h1;
                pumpFlag = true;
            }
            else
            {
                //对比修正
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                {
                    // Mode 1 labels the comparison correction as a coefficient without a unit. Any
                    // other mode labels it as a value in MPa.
                    DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
                        mainFont, b1, "比对修正系数", PartPrintFormat.Alignment.Center);
                }
                else
                {
                    DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
                        mainFont, b1, "比对修正值(MPa)", PartPrintFormat.Alignment.Center);
                }
                g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));

                tableRectY += h1;
                DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
                    mainFont, b1, "比对修正后(MPa)", PartPrintFormat.Alignment.Center);
                g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));
                tableRectY += h1;
            }

            //写回弹值和各个修正值
            tableRectY = tableBottom;
            // One frame covers the header row plus the nine data rows.
            g.DrawRectangle(p1, new Rectangle(rectX, tableRectY, tableWidth, 10 * h1));
            int localX = valueRectX;
            // The grid is built from alternating boxes. Each step draws one full-height box for
            // every second column, and a full-width band for every second row. The unboxed column
            // and row between two boxes get their edges from the neighbouring boxes and the outer
            // frame, so every line appears with half the rectangles.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(p1, new Rectangle(localX, tableRectY, valueRectY, 10 * h1));
                g.DrawRectangle(p1, new Rectangle(valueRectX, tableRectY + i * h1,
                    rightMargin - valueRectX, h1));

                // Column headers are numbered from the page's first area, so a page starting at
                // index 10 shows 11 to 20. All ten headers are drawn on every page.
                s1 = String.Format("{0}", i + areaInPartOffSet + 1);
                DrawText(g, new Rectangle(localX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                localX += valueRectY;
                s1 = String.Format("{0}", i + areaInPartOffSet + 2);
                DrawText(g, new Rectangle(localX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                localX += valueRectY;
            }

            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Each column restarts at the table top. The first h1 step skips the header row,
                // so the average lands in the first data row.
                tableRectY = tableBottom;
                // The last column is widened to reach the right margin and absorbs the rounding
                // remainder. In the example, valueRectX is 272 + 9 * 47 = 695 at i = 9, so that
                // column becomes 55 px wide. The loop breaks before this on a page with fewer than
                // ten areas.
                if (i == _areaCountOfPage - 1) valueRectY = rightMargin - valueRectX;

                //写测区平均值
                tableRectY += h1;
                CAreaData area = new CAreaData();
                area = part.GetArea(areaInPartOffSet);
                if (area.AveVal <= 0.01) s1 = "--"; else s1 = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                tableRectY += h1;

                //角度修正值
                if (Math.Abs(area.AngleModifyVal) <= 0.01) s1 = "--"; else
                    s1 = area.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                tableRectY += h1;

                //角度修正后
                if ((area.AveVal + area.AngleModifyVal) <= 0.01) s1 = "--"; else
                    s1 = (area.AveVal + area.AngleModifyVal).ToString("N1");
                // Corrected values are recomputed as running sums rather than read from the area.
                // An average of 36.2 with an angle correction of -2.5 gives 33.7, and a pour-face
                // correction of 1.2 then gives 34.9. A sum at or below 0.01 prints "--".
                DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                tableRectY += h1;

                //浇筑面修正值
                if (Math.Abs(area.SideModifyVal) <= 0.01) s1 = "--"; else
                    s1 = area.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                tableRectY += h1;

                //浇筑面修正后
                if ((area.AveVal + area.AngleModifyVal + area.SideModifyVal) <= 0.01) s1 = "--"; else
                    s1 = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                tableRectY += h1;

                //平均碳化深度值
                if (part.PartEva == PartEvaluation.ResistPressure)
                {
                    // Only the ResistPressure evaluation shows each area's own carbonation. Every
                    // other evaluation repeats the part-level average in every column.
                    s1 = area.GetAveCarb();
                }
                else
                {
                    s1 = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                    mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                tableRectY += h1;

                //测区强度值
                if (area.AreaStrength <= 0)
                {
                    // A non-positive strength prints "--". The two sentinel values from
                    // Configuration are replaced by the part's minimum and maximum strength texts,
                    // and any other value shows one decimal.
                    s1 = "--";
                }
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    s1 = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    s1 = part.csMaxStrength;
                else
                    s1 = area.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                tableRectY += h1;

                // The pumping branch must match the labels chosen above. Both branches fill
                // exactly two rows, so the column heights stay consistent.
                if (pumpFlag)
                {
                    //泵送混凝土修正值
                    if (Math.Abs(area.PumpModifyVal) <= 0.01) s1 = "--"; else
                        s1 = area.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                        mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                    tableRectY += h1;

                    //泵送混凝土修正后
                    if (area.AreaStrengthHS <= 0)
                    {
                        s1 = "--";
                    }
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        s1 = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        s1 = part.csMaxStrength;
                    else
                        s1 = area.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                        mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                    tableRectY += h1;
                }
                else
                {
                    //对比修正
                    if (area.XinModifyVal == CPartData.NullModify ||
                        prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone) s1 = "--"; else
                        s1 = area.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    // The comparison correction prints "--" when it equals CPartData.NullModify or
                    // when the project's spec modify mode is 0.
                    DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                        mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                    tableRectY += h1;

                    if (area.AreaStrengthHS <= 0)
                    {
                        s1 = "--";
                    }
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        s1 = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        s1 = part.csMaxStrength;
                    else
                        s1 = area.AreaStrengthHS.ToString("N1");
                    // Both branches print the corrected strength from AreaStrengthHS, using the
                    // same sentinel and non-positive rules as the uncorrected strength.
                    DrawText(g, new Rectangle(valueRectX, tableRectY, valueRectY, h1),
                        mainFont, b1, s1, PartPrintFormat.Alignment.Center);
                    tableRectY += h1;
                }
                // The next area's column starts where this one ends. The running area index
                // advances with it, and the loop stops once every area of the part has a column.
                valueRectX += valueRectY;
                areaInPartOffSet++;
                if (areaInPartOffSet >= part.AreaCount) break;
            }

            //写表格底部各行
            valueRectX = secondColumnX + 94;
            // valueRectX was moved across the columns by the loop, so it is restored to the start
            // of the value area before the full-width footer rows. They sit ten rows below the
            // strength table top.
            tableRectY = tableBottom;
            tableRectY += 10 * h1;
            DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
				mainFont, b1, "强度计算(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));
            // The conclusion row, the curve name chosen by the part's calculation mode, the
            // standard name and the remark each fill one full-width row.
            s1 = part.PartConclusion;
            DrawText(g, new Rectangle(valueRectX, tableRectY, rightMargin - valueRectX, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(valueRectX, tableRectY, rightMargin - valueRectX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
				mainFont, b1, "测区强度换算测强曲线", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));
            s1 = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(valueRectX, tableRectY, rightMargin - valueRectX, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(valueRectX, tableRectY, rightMargin - valueRectX, h1));

            tableRectY += h1;
            DrawText(g, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1),
				mainFont, b1, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, valueRectX - tableRectX, h1));
            s1 = prj.GetSpecName(0);
            DrawText(g, new Rectangle(valueRectX, tableRectY, rightMargin - valueRectX, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(valueRectX, tableRectY, rightMargin - valueRectX, h1));

            tableRectY += h1;
            s1 = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(tableRectX, tableRectY, tableWidth, h1),
				mainFont, b1, s1, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(p1, new Rectangle(tableRectX, tableRectY, tableWidth, h1));

            //设置人员
            tableRectY += h1;
            // The signature row has no frame. The inspector and checker labels are placed 7 * w1
            // apart.
            DrawText(g, new Rectangle(tableRectX, tableRectY, 3 * w1, h1), mainFont, b1, "检测:", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(tableRectX + 7 * w1, tableRectY, 3 * w1, h1), mainFont, b1, "校核:", PartPrintFormat.Alignment.Center);

            // The names or signatures start 60 px after each label.
            int rectX1 = tableRectX + 60;
            int rectX2 = tableRectX + 7 * w1 + 60;
            // Setting 4 takes precedence and prints the persons at indexes 0 and 5 as text.
            // Setting 5, used only when setting 4 is off, prints their images from stored paths
            // instead. With neither set, only the labels appear.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(rectX1, tableRectY, 3 * w1, h1), mainFont, b1, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(rectX2, tableRectY, 3 * w1, h1), mainFont, b1, part.GetPersons(5), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, rectX1, tableRectY, part.GetPersonPath(0));
                PrintImage(g, rectX2, tableRectY, part.GetPersonPath(5));
            }
            #endregion

            // The fonts and string format created at the start of the call are disposed here,
            // after the last drawing.
            titleFont.Dispose();
            mainFont.Dispose();
            tableFont.Dispose();
            p1.Dispose();
            b1.Dispose();
            format.Dispose();
        }
    }
}
