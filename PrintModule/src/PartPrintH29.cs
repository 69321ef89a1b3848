/*
 * Draws one landscape page of a rebound-hammer record sheet for a single member on each call to
 * Print, so a print handler keeps calling it while HasMorePages stays true. State on the instance
 * carries paging from one call to the next. _pageInPartOffSet picks which block of ten test areas
 * goes on the page and is advanced after the rows are drawn, while PageOffSet counts pages for the
 * page label. A static serial counter is shared by every instance, so numbering carries on across
 * parts and print jobs in the same process unless a part supplies its own number. The layout runs
 * top-down from the margin bounds, with fixed row heights and column widths measured from the
 * right edge.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Landscape layout with ten test-area rows per page, built on inherited DrawText, PrintImage,
    /// GetSetting, TableSets and paging members, none of which are defined here.
    /// </summary>
    [Serializable]
    public class PartPrintH29 : PartPrintFormat   // 打印试验
    {
        /// <summary>
        /// Sets the starting paging state; PageInPartOffSet at 0 makes the first call begin at area
        /// 0.
        /// </summary>
        public PartPrintH29()
        {
            _name = "横向29-示例检测";
            _note = "打印方向：横向打印\r\n创建时间：2017-7-9\r\n";

            _isTransversePrint = true;

            // Ten areas per page; this value also sets the height of the table block and the row
            // where the footer starts.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Static, so one counter serves all instances and print jobs in the process; every page
        /// drawn either reassigns it or increments it.
        /// </summary>
        static long lNo = 0; // 出现多次打印任务的情况下，流水号的自增问题

        /// <summary>
        /// Runs once per printed page and draws only the areas selected by the current page offset.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int nLeft = e.MarginBounds.Left;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;

            // Every table row is 25 high; hLine2 is used for the two-row header cells.
            int hLine = 25;
            int hLine2 = hLine * 2;
            int w1 = nRight - nLeft;

            // 开始打印

            Graphics g = e.Graphics;

            Font titleFont = new Font("宋体", 16, System.Drawing.FontStyle.Bold);
            Font textFont = new Font("宋体", 11);
            Font textFont2 = new Font("宋体", 12, System.Drawing.FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);

            Pen pen = new Pen(brush);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center; //设置文字水平对齐方式
            format.LineAlignment = StringAlignment.Center; //设置文字垂直对齐方式
            format.FormatFlags = StringFormatFlags.LineLimit; //截取显示部分                        

            int xMark1 = nLeft;
            int yMark1 = nTop;
            int nOffSetY = 30;

            // Index of the first area on this page; for example the third page (PageInPartOffSet
            // 2) starts at area 20.
            int offSet0 = _pageInPartOffSet * this.AreaCountOfPage;      // 这个是最开始为0的偏移量  
            int offSet = offSet0;         // 这个是每页的偏移量

            // With 25 areas, (25-1)/10 = 2, so pages 0 and 1 ask for another page and page 2 ends
            // the part; with ten or fewer areas the result is 0 and only one page prints. The test
            // reads the offset before it is advanced near the end, so it has to stay above that
            // increment.
            if (this.PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true; // 这个构件需要打印多页
            }
            else
            {
                e.HasMorePages = false;
            }

            // (1)标题

            // 打印项目名字
            this.DrawText(g, new Rectangle(xMark1, yMark1, w1, nOffSetY), textFont2, brush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);

            // The fixed form code sits at the left of the same 30-high band as the centred project
            // name, because both use the unchanged yMark1.
            this.DrawText(g, new Rectangle(xMark1, yMark1, w1, hLine), textFont2, brush,
                "NXCS/ZJ31-200", PartPrintFormat.Alignment.Left);

            yMark1 += nOffSetY;
            this.DrawText(g, new Rectangle(xMark1, yMark1, w1, nOffSetY), titleFont, brush, "回 弹 法 检 测 混 凝 土 抗 压 强 度 记 录 单", PartPrintFormat.Alignment.Center);
            // 打印编号
            long l;
            // A positive number stored in string slot 2 of the part wins; an empty or non-numeric
            // value leaves l at 0, and the code falls through to the counter.
            long.TryParse(part.GetStrings(2), out l);
            // "NO:0000001";
            if (l > 0)
                lNo = l;
            else
                if (PageOffSet == 0)
                    lNo = 1;
                else
                    lNo++;

            // D7 pads to seven digits, so 123 prints as NO:0000123. The counter moves once per
            // page drawn, not once per part.
            string strNo = lNo.ToString("D7");

            DrawText(g, new Rectangle(xMark1, yMark1, w1, hLine), titleFont, brush,
                "NO:" + strNo, PartPrintFormat.Alignment.Right);

            yMark1 += nOffSetY;
            format.Alignment = StringAlignment.Near; //设置文字水平对齐方式          

            format.FormatFlags = StringFormatFlags.LineLimit; //截取显示部分

            yMark1 += 30;           
            DrawText(g, new Rectangle(xMark1, yMark1, w1, hLine), textFont, brush,
               "委托编号：" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);

            // 开始打印表和页数码处理
            int nPages = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // Incremented before the label is built, so the label already counts this page.
            this.PageOffSet++;
            // The label needs TableSets[1] to be set, and then prints when the part spans several
            // pages or when TableSets[0] is off.
            if((nPages>1 || false == TableSets[0]) && TableSets[1])
            {
                // 打印页码
                string strPage = string.Format("第{0}页/共{1}页", this.PageOffSet, this.TotalPageCount);
                // The label is right-aligned in the last 300 units, 40 above the commission row.
                this.DrawText(g, new Rectangle(nRight - 300, yMark1 - 40, 300, hLine), textFont, brush,
                        strPage, PartPrintFormat.Alignment.Right);
            }            

            yMark1 += hLine;

            // 得到具体构建尺寸
            int colWidth = 45; // 每项宽度

            // Columns are measured from the right edge. The last 114 units hold carbonation depth.
            // The 17 columns of 45 to their left hold 16 readings and the mean Rm, and one more 45
            // column holds the area number. For example, with margins from 0 to 1000, colOk = 886,
            // coll = 121 and colm = 76.
            int colOk = nRight - 114;
            int coll = colOk - (17 * colWidth); // 第一个表格列边界
            int colm = coll - colWidth; // 第一个表格列边界

            // (2)各种名称
            DrawText(g, new Rectangle(xMark1, yMark1, coll - xMark1, hLine2), textFont, brush, "结构部位", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xMark1, yMark1, coll - xMark1, hLine2));

            // The 15 name columns plus the 2-column date label make 17, so the name cell ends
            // exactly where the date label starts at colOk - 2*colWidth.
            DrawText(g, new Rectangle(coll, yMark1, 15 * colWidth, hLine2), textFont, brush, part.PartName, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(coll, yMark1, 15 * colWidth, hLine2));

            DrawText(g, new Rectangle(colOk - 2 * colWidth, yMark1, 2 * colWidth, hLine2), textFont, brush, "检测日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(colOk - 2 * colWidth, yMark1, 2 * colWidth, hLine2));

            // A missing test time prints "----"; strNo is reused as a scratch string from here on.
            if (part.TestTime == null)
                strNo = "----";
            else
            {
                var dt = (DateTime)part.TestTime;
                strNo = dt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(colOk, yMark1, nRight - colOk, hLine2), textFont, brush, strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(colOk, yMark1, nRight - colOk, hLine2));

            yMark1 += hLine2;

            // 以下是根据构件有多少个构件区来确定编号栏的高度
            g.DrawRectangle(pen, new Rectangle(xMark1, yMark1, w1, (_areaCountOfPage + 2) * hLine));

            // The box drawn just above is two header rows plus one row per area, 12 × 25 = 300
            // high. It is drawn at full height even when the last page has fewer areas.
            DrawText(g, new Rectangle(xMark1, yMark1, colm - xMark1, hLine2), textFont, brush, "构件", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xMark1, yMark1, colm - xMark1, hLine2));

            // The divider between the member and area columns runs the full 300-high block,
            // because the member cell below is not outlined row by row.
            g.DrawLine(pen, new Point(colm, yMark1), new Point(colm, yMark1 + (2 + _areaCountOfPage) * hLine));

            DrawText(g, new Rectangle(colm, yMark1, coll - colm, hLine2), textFont, brush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(colm, yMark1, coll - colm, hLine2));
            
            // This one-row header spans all 17 columns; the second header row below splits it into
            // 16 numbered readings and Rm.
            DrawText(g, new Rectangle(coll, yMark1, colOk - coll, hLine), textFont, brush, "回弹值Ri", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(coll, yMark1, colOk - coll, hLine));

            // The carbonation header spans both header rows, so the second header row has no cell
            // in this column.
            DrawText(g, new Rectangle(colOk, yMark1, nRight - colOk, hLine2), textFont, brush, "碳化深度\ndi(mm)",
                PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(colOk, yMark1, nRight - colOk, hLine2));

            yMark1 += hLine; // 表头部分准备结束，下面是标尺编号
            // Column numbers 1 to 16 over the individual reading columns.
            for (int i = 0; i < 16; i++)
            {
                strNo = string.Format("{0}", i + 1);

                DrawText(g, new Rectangle(coll + i * colWidth, yMark1, colWidth, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);

                g.DrawRectangle(pen, new Rectangle(coll + i * colWidth, yMark1, colWidth, hLine));
            }

            // The Rm column at colOk - colWidth is the same as coll + 16*colWidth, right after
            // reading 16.
            DrawText(g, new Rectangle(colOk -colWidth, yMark1, colWidth, hLine), textFont, brush,
                        "Rm", PartPrintFormat.Alignment.Center);

            g.DrawRectangle(pen, new Rectangle(colOk - colWidth, yMark1, colWidth, hLine));

            yMark1 += hLine;

            // 打印编号
            DrawText(g, new Rectangle(xMark1, yMark1, colm - xMark1, _areaCountOfPage * hLine), textFont, brush,
                        part.PartID, PartPrintFormat.Alignment.Center);

            // Bottom of a full ten-row block, stored so the footer lands at the same height even
            // when the loop below stops early. The member ID above is centred in one cell spanning
            // all those rows.
            int yMarkTem1 = yMark1 + _areaCountOfPage * hLine; // 记录下这个本页区域大片边界 

            CAreaData areaD;
            // Draws one row per area from offSet. The end test comes after the row, so a page
            // always draws its first row.
            for (int ii = 0; ii < _areaCountOfPage; ii++)
            {
                // line体
                strNo = string.Format("{0}", offSet + 1);
                // Area numbers are 1-based: offSet 20 prints "21".
                DrawText(g, new Rectangle(colm, yMark1, coll - colm, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(colm, yMark1, coll - colm, hLine));

                // 中间数字
                areaD = new CAreaData();
                // The area returned here replaces the freshly created instance.
                areaD = part.GetArea(offSet);

                for (int iii = 0; iii < 16; iii++)
                {
                    // A negative reading prints "--" in place of a value.
                    if (areaD.GetRebondDataAt(iii) <0)
                        strNo = "--";
                    else
                    {
                        int rebound = areaD.GetRebondDataAt(iii);
                        strNo = rebound.ToString();
                    }

                    DrawText(g, new Rectangle(coll + iii * colWidth, yMark1, colWidth, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(coll + iii * colWidth, yMark1, colWidth, hLine));
                }
                    
                // 平均数
                if (areaD.AveVal <= 0.01)
                {
                    // A mean at or below 0.01 counts as no mean. Otherwise N1 gives one decimal,
                    // for example 35.27 prints as "35.3".
                    strNo = "--";
                }
                else
                {
                    strNo = areaD.AveVal.ToString("N1");
                }
                DrawText(g, new Rectangle(colOk - colWidth, yMark1, colWidth, hLine), textFont, brush,
                    strNo, PartPrintFormat.Alignment.Center);

                g.DrawRectangle(pen, new Rectangle(colOk - colWidth, yMark1, colWidth, hLine));

                // 最后一块为
                strNo = "---";
                // 当进行碳化深度值测量时
                if (areaD.CarbAveVal>= 0)
                {
                    // A negative CarbAveVal keeps "---"; a zero or positive one takes its text
                    // from GetAveCarb.
                    strNo = areaD.GetAveCarb();
                }

                DrawText(g, new Rectangle(colOk, yMark1, nRight - colOk, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(colOk, yMark1, nRight - colOk, hLine));

                // 计数
                offSet++;

                yMark1 += hLine;
                // With 25 areas, the third page draws areas 21 to 25 and leaves the loop with
                // offSet at 25.
                if (offSet >= part.AreaCount)
                    break;
            }

            // Advanced only after drawing, so the next call starts at the next block of ten.
            _pageInPartOffSet++; // 当前构件区编号偏移量++

            // 下面是有判断的
            yMark1 = yMarkTem1;

            // 设计等级
            int x = xMark1;

            // The first footer row uses widths 200, 200, 100, 200 and 100, and its last cell takes
            // whatever is left up to the right margin.
            int nSetX = 200;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                    "混凝土强度设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            // DesignClass.None prints a backslash; any other value prints its enum name.
            if (part.DesignClass == DesignClass.None)
                strNo = @"\";
            else
                strNo = part.DesignClass.ToString();

            x += nSetX;

            nSetX = 200;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            x += nSetX;
            nSetX = 100;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        "检测面状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            // Test-side slot 1 is followed by slots 2 and 3 in parentheses; slot 0 goes under the
            // angle label further along.
            strNo = part.GetTestSideString(1);
            strNo += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));

            x += nSetX;
            nSetX = 200;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            x += nSetX;
            nSetX = 100;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        "检测角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            strNo = part.GetTestSideString(0);            

            x += nSetX;
            nSetX = nRight - x;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            yMark1 += hLine;

            x = xMark1;
            nSetX = 200;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                    "混凝土浇筑日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            x += nSetX;
            nSetX = 200;
            strNo = "--";
            // A missing pour date keeps "--".
            if (part.PourTime != null)
            {
                strNo = ((DateTime)part.PourTime).ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            x += nSetX;
            nSetX = 100;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        "是否泵送", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            // Anything other than true prints the non-pumped text.
            if (part.IsPump == true)
                strNo = "泵送";
            else
                strNo = "非泵送";

            x += nSetX;
            // The 60-wide cell ends this row at xMark1 + 560. That is exactly where the remarks
            // box (xx + 8*colWidth = xMark1 + 200 + 360) begins, and that box reaches up to fill
            // the rest of this row.
            nSetX = 60;
            DrawText(g, new Rectangle(x, yMark1, nSetX, hLine), textFont, brush,
                        strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, yMark1, nSetX, hLine));

            yMark1 += hLine;

            // 检测 仪器
            DrawText(g, new Rectangle(xMark1, yMark1, 200, hLine * 3), textFont, brush,
                        "检测设备", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xMark1, yMark1, 200, hLine * 3));

            // Equipment details start 200 right of the margin, the same x that the basis value
            // cell uses below.
            int xx = xMark1 + 200;
            DrawText(g, new Rectangle(xx, yMark1, colWidth,  hLine*2), textFont, brush,
                        "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx, yMark1, colWidth, hLine * 2));

            DrawText(g, new Rectangle(xx+ colWidth, yMark1, 2 * colWidth, hLine),
                textFont, brush, "主机编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx+ colWidth, yMark1, 2 * colWidth, hLine));

            // String slots 11, 10 and 18 supply the host, sensor and carbonation gauge numbers for
            // the three equipment rows.
            strNo = part.GetStrings(11);
            DrawText(g, new Rectangle(xx + 3*colWidth, yMark1, 5 * colWidth, hLine),
                textFont, brush, strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx + 3 * colWidth, yMark1, 5 * colWidth, hLine));

            DrawText(g, new Rectangle(xx + colWidth, yMark1+hLine, 2 * colWidth, hLine),
                textFont, brush, "传感器编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx + colWidth, yMark1+hLine, 2 * colWidth, hLine));

            strNo = part.GetStrings(10);
            DrawText(g, new Rectangle(xx + 3 * colWidth, yMark1+hLine, 5 * colWidth, hLine),
                textFont, brush, strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx + 3 * colWidth, yMark1+hLine, 5 * colWidth, hLine));

            DrawText(g, new Rectangle(xx, yMark1 + 2*hLine, 3*colWidth, hLine),
                textFont, brush, "碳化深度测量仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx, yMark1 + 2 * hLine, 3 * colWidth, hLine));

            strNo = part.GetStrings(18);
            DrawText(g, new Rectangle(xx + 3*colWidth, yMark1 + 2 * hLine, 5 * colWidth, hLine),
                textFont, brush, strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx + 3 * colWidth, yMark1 + 2 * hLine, 5 * colWidth, hLine));

            // The remarks box starts one row up at yMark1 - hLine and is four rows tall. It covers
            // the right side of the pump row plus all three equipment rows.
            DrawText(g, new Rectangle(xx + 8* colWidth, yMark1 - hLine, colWidth, hLine*4),
                textFont, brush, "备\n注", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx + 8 * colWidth, yMark1 - hLine, colWidth, hLine*4));

            // Remarks text comes from string slot 1 and fills the width from the remarks label to
            // the right margin.
            strNo = part.GetStrings(1);
            DrawText(g, new Rectangle(xx + 9* colWidth, yMark1 - hLine, nRight- xx - 9 * colWidth, hLine * 4),
                textFont, brush, strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx + 9 * colWidth, yMark1 - hLine, nRight - xx - 9 * colWidth , hLine * 4));

            // Moves past the three equipment rows to the basis row.
            yMark1 += hLine * 3;

            DrawText(g, new Rectangle(xMark1, yMark1, 200, hLine), textFont, brush,
                       "检测依据", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xMark1, yMark1, 200, hLine));

            // Only the first spec name of the project is printed.
            strNo = prj.GetSpecName(0);
            DrawText(g, new Rectangle(xx, yMark1, nRight - xx, hLine), textFont, brush,
                       strNo, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xx,  yMark1, nRight - xx, hLine));

            yMark1 += hLine;
            // Signature labels for the chief inspector and the recorder sit on the last row, which
            // has no outline.
            DrawText(g, new Rectangle(xx + 15, yMark1, 3 * colWidth, hLine),
              textFont, brush, "主检:", PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(colOk - 3 * colWidth, yMark1, 3 * colWidth, hLine),
               textFont, brush, "记录:", PartPrintFormat.Alignment.Left);

            // 对应签名位置调整
            int xl = xx + 15 + 40;
            // Names or images are drawn 40 units right of each label's left edge.
            int xr = colOk - 3 * colWidth + 40;

            // Setting 4 prints persons 0 and 4 as text. Otherwise setting 5 prints their signature
            // images from stored paths. With neither setting, the labels stay blank.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(xl, yMark1, 3 * colWidth, hLine),
               textFont, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);

                DrawText(g, new Rectangle(xr, yMark1, 3 * colWidth, hLine),
                   textFont, brush, part.GetPersons(4), PartPrintFormat.Alignment.Left);
            }
            // 如果是签名图片，则必须是有路径支持的情况才行
            else if (GetSetting(5))
            {
                PrintImage(g, xl, yMark1, part.GetPersonPath(0));

                PrintImage(g, xr, yMark1, part.GetPersonPath(4));
            }

            // The fonts and the string format are created again on each page and released here at
            // the end of each call.
            titleFont.Dispose();
            textFont.Dispose();
            textFont2.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
    }
}
