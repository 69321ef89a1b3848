/*
 * Draws one landscape page of a rebound-hammer record for a single structural member, and is
 * called again for each further page of the same member. The constructor fixes landscape
 * orientation and ten test-area rows per page. Print lays out the header blocks from top to
 * bottom, moving a running y coordinate down. It then fills the test-area rows for the slice that
 * _pageInPartOffSet selects, and adds the footer rows, signatures and page number. Each call
 * advances _pageInPartOffSet and sets e.HasMorePages, so the next call continues with the
 * following slice of areas.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// A print format that keeps its settings in the fields inherited from PartPrintFormat; only
    /// the constructor defaults and the page drawing are defined here.
    /// </summary>
    [Serializable]
    public class PartPrintH27 : PartPrintFormat
    {        
        // 构造函数
        public PartPrintH27()
        {
            // Display name and note shown to the user when picking a print format; the note
            // records that the layout prints in landscape.
            _name = "横向27-样例检测";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n";

            // 横向打印
            _isTransversePrint = true;
            // 设置默认参数
            _areaCountOfPage = 10;          
            // The page number printed in the footer is PageOffSet + 1, and PageOffSet goes up by
            // one each time a footer is drawn.
            PageOffSet = 1;                
            TotalPageCount = 1;              
            // Starts at the first slice of test areas; Print multiplies this offset by
            // AreaCountOfPage to find the first area to print.
            PageInPartOffSet = 0;          
        }

        // 打印构件数据     
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // 绘图区的左上角为（x0, y0）
            int x0 = e.MarginBounds.Left - 60;
            // The drawing area reaches 60 units past the left and right margins and 40 units above
            // the top margin, so the table is wider than the margin box. Every horizontal position
            // below is measured from x0, and the rightmost cell of each row stretches to x1 to
            // absorb whatever width is left.
            int y0 = e.MarginBounds.Top - 40;
            // 绘图区的右边界为x1
            int x1 = e.MarginBounds.Right + 60;
           
            // Row height for ordinary cells. The outer frame and the data rows are multiples of
            // it, so changing it moves every block below.
            int srH = 25;          // 标准高度
            int srV = 30;          // 标题行高度
            // Base width of one rebound-reading column. The correction and carbonation columns are
            // colNum * 3 / 2 wide, computed with integer division, so an odd value would leave
            // gaps. For example, 29 gives 43-unit cells, five of which fill 215 of a 217-unit
            // block.
            int colNum = 28;       // 列宽
            int tableWidth = x1 - x0;

            Graphics g = e.Graphics;

            // 打印资源
            Font f1 = new Font("宋体", Convert.ToSingle(16), FontStyle.Bold);
            Font f2 = new Font("宋体", Convert.ToSingle(11));
            Font f3 = new Font("宋体", Convert.ToSingle(12), FontStyle.Bold);
            Brush br = new SolidBrush(Color.Black);
            Pen pen = new Pen(br);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            // 从(x,y)开始绘制
            int x = x0, y = y0;

            string strLine;
            // 当前打印的测区序号
            int printedAreaIndex = _pageInPartOffSet * AreaCountOfPage;
            // 默认不打印下一张了
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // Example: with 25 areas and 10 per page, (25 - 1) / 10 = 2, so offsets 0 and 1
                // ask for another page and offset 2 ends the member. With exactly 10 areas the
                // result is 0, so only one page is printed.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // The record number is drawn right-aligned in the same band as the title that follows,
            // so both share the top row.
            DrawText(g, new Rectangle(x, y, tableWidth, srH), f2, br,
                BaseUnitTable.Field_JLSN,
                Alignment.Right);
            // 打印标题
            DrawText(g, new Rectangle(x, y, tableWidth, srV), f3, br, BaseUnitTable.Field_Name, Alignment.Center);
            y += srV;
            DrawText(g, new Rectangle(x, y, tableWidth, srV), f1, br, "回弹法检测混凝土抗压强度原始记录", Alignment.Center);
            y += srV;
            // Top edge of the thick outer border drawn after the result rows.
            int headRecord = y;

            // 样品信息表
            int tmpX = x;            
            // Column widths for the sample-information rows, 940 units in total. Row one merges
            // entries 2 to 4 for the member name, and the last cell of each row ignores its width
            // and runs to x1.
            int[] w = new int[] { 80, 80, 100, 100, 100, 80, 120, 80, 120, 80 };
            int j = 0;
            {
                // 第一行
                Rectangle rt = new Rectangle(tmpX, y, w[j], srH * 2);
                // This label is two rows high, so the second row starts one column to the right
                // instead of at x.
                DrawText(g, rt, f2, br, "样品信息", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "构件部位", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j] + w[j + 1] + w[j + 2], srH);
                DrawText(g, rt, f2, br, part.PartName, Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j] + w[j + 1] + w[j + 2]; j += 3;

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "设计等级", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                strLine = "--";
                // A design class of 0 counts as not set and prints as "--".
                if (part.DesignClass != 0) 
                    strLine = part.DesignClass.ToString();               
                DrawText(g, rt, f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "委托日期", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                strLine = "--";
                if (prj.ConsignDate.HasValue)
                {
                    // Dates are written in Chinese year-month-day form with no leading zeros; a
                    // missing date prints as "--".
                    strLine = prj.ConsignDate.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, rt, f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "检测日期", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, x1 - tmpX, srH);
                strLine = "--";
                if (part.TestTime.HasValue)
                {
                    strLine = part.TestTime.Value.ToString("yyyy年M月d日");      
                }
                DrawText(g, rt, f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, rt);
            }           
            // 第二行
            y += srH;
            {
                // Skips the first column, which the two-row "样品信息" cell above already covers.
                tmpX = x + w[0];
                j = 1;
                Rectangle rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "输送方式", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                if (part.IsPump)
                    strLine = "泵送";
                else
                    strLine = "非泵送";
                DrawText(g, rt, f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "粗骨料品种", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                // A CalMode of 0 prints as crushed stone; any other value prints as pebble.
                if (part.CalMode == 0)
                    strLine = "碎石";
                else
                    strLine = "卵石";
                DrawText(g, rt, f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "施工日期", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                strLine = "--";
                if (part.PourTime.HasValue)
                {
                    strLine = part.PourTime.Value.ToString("yyyy年M月d日");
                }
                DrawText(g, rt, f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "抽样日期", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                strLine = "--";
                // The sampling date comes from text slot 31 of the report linked by ReportID. It
                // stays "--" when the member has no report ID or the lookup returns null.
                if (!string.IsNullOrEmpty(part.ReportID))
                {
                    CReport r = prj.GetReport(prj.GetReportIndex(part.ReportID));
                    if (r != null)
                        strLine = r.GetString(31);
                }
                DrawText(g, rt, f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "环境温度", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, x1 - tmpX, srH);
                // Text slot 3 of the member fills the ambient-temperature cell.
                DrawText(g, rt, f2, br, part.GetStrings(3),
                    Alignment.Center);
                g.DrawRectangle(pen, rt);
            }
            // 检测依据
            y += srH;
            tmpX = x;
            j = 0;
            {
                Rectangle rt = new Rectangle(tmpX, y, w[j], srH);
                DrawText(g, rt, f2, br, "检测依据", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w[j++];

                rt = new Rectangle(tmpX, y, x1 - tmpX, srH);    
                // The testing standard name spans everything right of the label and is
                // left-aligned, because it can be long.
                DrawText(g, rt, f2, br, prj.GetSpecName(1),
                    Alignment.Left);
                g.DrawRectangle(pen, rt);
            }
            // 仪器设备
            int[] w1 = new int[] { 80, 160, 160, 160 };
            y += srH;
            tmpX = x;
            j = 0;
            {
                // The label cell is four rows high: one header row plus one row each for the
                // rebound hammer, the carbonation gauge and the steel anvil.
                Rectangle rt = new Rectangle(tmpX, y, w[j], srH * 4);
                DrawText(g, rt, f2, br, "主要仪器\n设备信息", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w1[j++];

                rt = new Rectangle(tmpX, y, w1[j], srH);
                DrawText(g, rt, f2, br, "仪器名称", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "砼回弹仪", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "砼碳化深度仪", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "钢砧", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w1[j++];

                rt = new Rectangle(tmpX, y, w1[j], srH);
                DrawText(g, rt, f2, br, "设备编号", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                // Slots 10 and 18 give the serial numbers of the hammer and the carbonation gauge.
                // Slot 15 below gives the hammer's validity date. The anvil number and the other
                // validity cells are printed empty.
                DrawText(g, rt, f2, br, part.GetStrings(10),
                    Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, part.GetStrings(18),
                    Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "", Alignment.Center); // 钢砧编号
                g.DrawRectangle(pen, rt);
                tmpX += w1[j++];

                rt = new Rectangle(tmpX, y, w1[j], srH);
                DrawText(g, rt, f2, br, "有效期至", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, part.GetStrings(15),
                    Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w1[j];

                // The calibration block begins here. It has a narrow vertical title, then before
                // and after labels that are each two rows high, then calibration-value and average
                // labels that alternate row by row.
                rt = new Rectangle(tmpX, y, colNum + 5, srH * 4);
                DrawText(g, rt, f2, br, "率\n定", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += colNum + 5;

                rt = new Rectangle(tmpX, y, colNum * 2 + 20, srH * 2);
                DrawText(g, rt, f2, br, "检测前", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH * 2;
                DrawText(g, rt, f2, br, "检测后", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += colNum * 2 + 20;

                rt = new Rectangle(tmpX, y, colNum * 3, srH);
                DrawText(g, rt, f2, br, "率定值", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "平均值", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "率定值", Alignment.Center);
                g.DrawRectangle(pen, rt);
                rt.Y += srH;
                DrawText(g, rt, f2, br, "平均值", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += colNum * 3;

                rt = new Rectangle(tmpX, y, colNum, srH);
                // Twelve single reading cells are drawn on the first row (before testing) and on
                // the third row (after testing). Each pass drops two rows for the after cell and
                // then climbs back.
                for (int i = 0; i < 12; ++i)
                {
                    DrawText(g, rt, f2, br, "", Alignment.Center);
                    g.DrawRectangle(pen, rt);
                    rt.Y += 2 * srH;
                    DrawText(g, rt, f2, br, "", Alignment.Center);
                    g.DrawRectangle(pen, rt);
                    rt.X += colNum;
                    rt.Y -= 2 * srH;
                }
                // Four average cells, each three readings wide, sit on rows two and four. Since 4
                // × 84 equals 12 × 28, each average lines up under its group of three readings.
                rt = new Rectangle(tmpX, y + srH, colNum * 3, srH);
                for (int i = 0; i < 4; ++i)
                {
                    DrawText(g, rt, f2, br, "", Alignment.Center);
                    g.DrawRectangle(pen, rt);
                    rt.Y += 2 * srH;
                    DrawText(g, rt, f2, br, "", Alignment.Center);
                    g.DrawRectangle(pen, rt);
                    rt.X += colNum * 3;
                    rt.Y -= 2 * srH;
                }             
            }
            // Moves past the four-row instrument and calibration block.
            y += srH * 4;
            // 测区位置和外观质量
            tmpX = x;
            j = 0;
            {
                Rectangle rt = new Rectangle(tmpX, y, w[j], srH * 3);
                DrawText(g, rt, f2, br, "测区在构件\n上的位置及\n外观质量", Alignment.Center);
                g.DrawRectangle(pen, rt);
                tmpX += w1[j];

                // A three-row blank area is left for location and appearance notes.
                rt = new Rectangle(tmpX, y, x1 - tmpX, srH * 3);
                DrawText(g, rt, f2, br, "", Alignment.Center);
                g.DrawRectangle(pen, rt);
            }
            y += srH * 3;
            // Column starts for the area table: a 40-unit area-number column, then 16 readings
            // (448 units), then five correction columns (210), then five carbonation columns
            // (210), then the strength columns from tabC to x1.
            int tabX = x + 40;
            int tabW = tabX + colNum * 16;
            int tabV = tabW + colNum * 15 / 2;
            int tabC = tabV + colNum * 15 / 2;
            // Outer frame for the area table: 3 header rows plus one row per area slot, 13 × 25 =
            // 325 units with the defaults. The frame is sized for a full page even when fewer
            // areas are printed.
            g.DrawRectangle(pen, new Rectangle(x, y, tableWidth, (_areaCountOfPage + 3) * srH));
            {
                // 测区号
                DrawText(g, new Rectangle(x, y, tabX - x, 3 * srH), f2, br, "测区",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, tabX - x, 3 * srH));
                // 回弹值 16
                DrawText(g, new Rectangle(tabX, y, colNum * 16, srH), f2, br, "回弹值",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabX, y, colNum * 16, srH));
                // 平均值
                DrawText(g, new Rectangle(tabW, y, colNum * 3 / 2, 3 * srH), f2, br, "测区\n平均\n值",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW, y, colNum * 3 / 2, 3 * srH));
                // 角度修正
                DrawText(g, new Rectangle(tabW + colNum * 3 / 2, y, colNum * 3 / 2, 3 * srH), f2, br, "角度\n修正\n值",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 3 / 2, y, colNum * 3 / 2, 3 * srH));
                // 角度修正后
                DrawText(g, new Rectangle(tabW + colNum * 3, y, colNum * 3 / 2, 3 * srH), f2, br, "角度\n修正\n后",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 3, y, colNum * 3 / 2, 3 * srH));
                // 浇筑面修正
                DrawText(g, new Rectangle(tabW + colNum * 9 / 2, y, colNum * 3 / 2, 3 * srH), f2, br, "浇筑\n面修\n正值",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 9 / 2, y, colNum * 3 / 2, 3 * srH));
                // 浇筑面修正后
                DrawText(g, new Rectangle(tabW + colNum * 6, y, colNum * 3 / 2, 3 * srH), f2, br, "浇筑\n面修\n正后",
                  Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 6, y, colNum * 3 / 2, 3 * srH));
                // 碳化深度 
                DrawText(g, new Rectangle(tabV, y, colNum * 15 / 2, srH), f2, br, "碳化深度(mm)",Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabV, y, colNum * 15 / 2, srH));
                
                // The three carbonation readings, the per-area di value and the average each take
                // one colNum * 3 / 2 column under the two-row sub-header.
                for (int i = 0; i < 3; i++)
                {
                    strLine = string.Format("{0}", i + 1);
                    DrawText(g, new Rectangle(tabV + i * colNum * 3 / 2, y + srH, colNum * 3 / 2, srH * 2), f2, br, strLine, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(tabV + i * colNum * 3 / 2, y + srH, colNum * 3 / 2, srH * 2));
                }
                // The fourth sub-column is headed "di"; the loop below fills it with each area's
                // GetAveCarb result.
                DrawText(g, new Rectangle(tabV + 3 * colNum * 3 / 2, y + srH, colNum * 3 / 2, srH * 2), f2, br, "di", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabV + 3 * colNum * 3 / 2, y + srH, colNum * 3 / 2, srH * 2));
                DrawText(g, new Rectangle(tabV + 4 * colNum * 3 / 2, y + srH, colNum * 3 / 2, srH * 2), f2, br, "平均\n值", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabV + 4 * colNum * 3 / 2, y + srH, colNum * 3 / 2, srH * 2));


                // 测区砼强度换算值  
                DrawText(g, new Rectangle(tabC, y, colNum * 2, srH * 3), f2, br, "测区砼\n强度换\n算值\n(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabC, y, colNum * 2, srH * 3));
                // 泵送砼强度修正值  
                DrawText(g, new Rectangle(tabC + colNum * 2, y, colNum * 2, srH * 3), f2, br, "泵送砼\n强度修\n正值\n(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabC + colNum * 2, y, colNum * 2, srH * 3));
                // 泵送砼修正后测区砼强度换算值   
                DrawText(g, new Rectangle(tabC + 4 * colNum, y, x1 - tabC - 4 * colNum, srH * 3), f2, br, "泵送砼修\n正后测区\n砼强度换\n算值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabC + 4 * colNum, y, x1 - tabC - 4 * colNum, srH * 3));
           
            }
            // Only one row is added, because the reading numbers 1 to 16 take rows two and three
            // under the "回弹值" label.
            y += srH;
            // 测试回弹值表
            for (int i = 0; i < 16; ++i)
            {
                strLine = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(tabX + i * colNum, y, colNum, srH * 2), f2, br, strLine,
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabX + i * colNum, y, colNum, srH * 2));
            }
            y += srH * 2;
            // 检测数据
            int advy = y + _areaCountOfPage * srH;
            // The top of the first data row, kept so that the merged average-carbonation cell can
            // span every row printed on this page.
            int orgy = y;
            for (int i = 0; i < _areaCountOfPage; ++i)
            {
                // Rows are numbered by absolute area index. The second page of a member starts at
                // 11 when ten areas fit on a page.
                strLine = string.Format("{0}", printedAreaIndex + 1);
                DrawText(g, new Rectangle(x, y, tabX - x, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, tabX - x, srH));
                CAreaData area = new CAreaData();
                area = part.GetArea(printedAreaIndex);
                for (int k = 0; k < 16; ++k)
                {
                    // A negative reading is printed as "--"; zero and positive readings are
                    // printed as integers.
                    if (area.GetRebondDataAt(k) < 0)
                    {
                        strLine = "--";
                    }
                    else
                    {
                        int tmp = area.GetRebondDataAt(k);
                        strLine = tmp.ToString();
                    }
                    DrawText(g, new Rectangle(tabX + k * colNum, y, colNum, srH), f2, br, strLine, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(tabX + k * colNum, y, colNum, srH));
                }
                // 测区平均值
                if (area.AveVal <= 0.01)
                {
                    strLine = "--";
                }
                else
                {
                    strLine = area.AveVal.ToString("N1");
                }
                DrawText(g, new Rectangle(tabW, y, colNum * 3 / 2, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW, y, colNum * 3 / 2, srH));
                // 角度修正值
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                {
                    strLine = "--";
                }
                else
                {
                    strLine = area.AngleModifyVal.ToString("N1");
                }
                DrawText(g, new Rectangle(tabW + colNum * 3 / 2, y, colNum * 3 / 2, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 3 / 2, y, colNum * 3 / 2, srH));
                // 角度修正后
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                {
                    strLine = "--";
                }
                else
                {
                    strLine = (area.AveVal + area.AngleModifyVal).ToString("N1");
                }
                DrawText(g, new Rectangle(tabW + colNum * 3, y, colNum * 3 / 2, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 3, y, colNum * 3 / 2, srH));
                // 浇筑面修正值
                if (Math.Abs(area.SideModifyVal) <= 0.01)
                {
                    strLine = "--";
                }
                else
                {
                    strLine = area.SideModifyVal.ToString("N1");
                }
                DrawText(g, new Rectangle(tabW + colNum * 9 / 2, y, colNum * 3 / 2, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 9 / 2, y, colNum * 3 / 2, srH));
                // 浇筑面修正后
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                {
                    strLine = "--";
                }
                else
                {
                    strLine = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                }
                DrawText(g, new Rectangle(tabW + colNum * 6, y, colNum * 3 / 2, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabW + colNum * 6, y, colNum * 3 / 2, srH));
                //碳化深度
                for (int k = 0; k < 3; ++k)
                {
                    // Unlike the other columns, a carbonation reading of exactly 0 prints as
                    // "0.0"; only negative values become "--".
                    if (area.GetCarbDataAt(k) >= 0)
                        strLine = area.GetCarbDataAt(k).ToString("N1");
                    else
                        strLine = "--";

                    DrawText(g, new Rectangle(tabV + k * colNum * 3 / 2, y, colNum * 3 / 2, srH), f2, br, strLine, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(tabV + k * colNum * 3 / 2, y, colNum * 3 / 2, srH));
                }
                // Per-area carbonation goes in the "di" column. The fifth "average" column is left
                // undrawn here because one merged cell covers it after the loop.
                strLine = area.GetAveCarb();
                DrawText(g, new Rectangle(tabV + 3 * colNum * 3 / 2, y, colNum * 3 / 2, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabV + 3 * colNum * 3 / 2, y, colNum * 3 / 2, srH));

                // 强度换算值                
                DrawText(g, new Rectangle(tabC, y, colNum * 2, srH), f2, br, area.GetAreaStrength(),
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tabC, y, colNum * 2, srH));
                // 泵送砼强度修正值
                if (Math.Abs(area.PumpModifyVal) <= 0.01)
                {
                    strLine = "--";
                }
                else
                {
                    strLine = area.PumpModifyVal.ToString("N1");
                }
                tmpX = tabC + 2 * colNum;
                DrawText(g, new Rectangle(tmpX, y, colNum * 2, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tmpX, y, colNum * 2, srH));
                // 泵送砼修正后测区砼强度换算值 
                tmpX += 2 * colNum;
                DrawText(g, new Rectangle(tmpX, y, x1 - tmpX, srH), f2, br, area.GetAreaStrengthHS(),
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tmpX, y, x1 - tmpX, srH));
                y += srH;
                // The index moves on after each row. When it reaches AreaCount the loop stops
                // early, so the last page prints only the remaining areas.
                ++printedAreaIndex;
                // 判断该构件是否打印完
                if (printedAreaIndex >= part.AreaCount)
                {
                    // Ends the loop before GetArea is called with an index past the member's last
                    // area.
                    break;
                }
            }
            
            // 构件碳化结果的平均值
            _pageInPartOffSet++;
            strLine = part.GetAveCarb();

            tmpX = tabV + 4 * colNum * 3 / 2;
            // The member's average carbonation is drawn once as a tall cell covering all rows
            // printed on this page. For example, with 5 areas on the last page it is 5 × 25 = 125
            // units high.
            DrawText(g, new Rectangle(tmpX, orgy, colNum * 3 / 2, y - orgy), f2, br, strLine,
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tmpX, orgy, colNum * 3 / 2, y - orgy));            
            // Jumps to the fixed footer position taken before the data rows.
            y = advy;
            {
                DrawText(g, new Rectangle(x, y, w[0], srH), f2, br, "测面状态", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, w[0], srH));
                strLine = part.GetTestSideString(1);
                // The surface text joins slot 1 with slots 2 and 3 in brackets, and the angle cell
                // shows slot 0.
                strLine += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
                tmpX = x + w[0];
                DrawText(g, new Rectangle(tmpX, y, 14 * colNum, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tmpX, y, 14 * colNum, srH));
                tmpX += 14 * colNum;
                DrawText(g, new Rectangle(tmpX, y, w[0], srH), f2, br, "测试角度", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tmpX, y, w[0], srH));
                strLine = part.GetTestSideString(0);
                tmpX += w[0];
                DrawText(g, new Rectangle(tmpX, y, x1 - tmpX, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tmpX, y, x1 - tmpX, srH));

                y += srH;
                DrawText(g, new Rectangle(x, y, w[0], srH), f2, br, "计算结果", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, w[0], srH));
                // Result slots are not in label order: slot 1 is the mean, 3 the standard
                // deviation, 2 the minimum and 0 the estimated strength.
                strLine = string.Format("平均值：{0}MPa，标准差：{1}MPa，最小值：{2}MPa，推定值：{3}MPa",
                    part.GetResultString(1), part.GetResultString(3), part.GetResultString(2), part.GetResultString(0));
                tmpX = x + w[0];
                DrawText(g, new Rectangle(tmpX, y, x1 - tmpX, srH), f2, br, strLine, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tmpX, y, x1 - tmpX, srH));
                y += srH;
                // 画外边框
                Pen newPen = new Pen(br, Convert.ToSingle(2));
                // A 2-unit pen redraws the border around everything from the header table to the
                // result row, over the thin cell lines.
                g.DrawRectangle(newPen, new Rectangle(x, headRecord, tableWidth, y - headRecord));
                newPen.Dispose();
            }
            // 检测人
            DrawText(g, new Rectangle(x + 29 * colNum, y, 3 * colNum, srH), f2, br,
                "检测:", Alignment.Left);
            DrawText(g, new Rectangle(x + 15 * colNum, y, 3 * colNum, srH), f2, br,
                "校核:", Alignment.Left);
            if (GetSetting(paraIndex.S3_审核))
                DrawText(g, new Rectangle(x + colNum, y, 3 * colNum, srH), f2, br,
                    "审核:", Alignment.Left);
            // Names or images start 40 units right of each label so that they clear the label
            // text.
            int x_person0 = x + colNum + 40;
            int x_person5 = x + 15 * colNum + 40;
            int x_person1 = x + 29 * colNum + 40;
            // Text names take precedence; signature images are drawn only when the text setting is
            // off and the image setting is on.
            if (GetSetting(paraIndex.S4_显示文字))
            {
                DrawText(g, new Rectangle(x_person1, y, 3 * colNum, srH), f2, br,
                        part.GetPersons((int)PartData.Person.P01_检测), Alignment.Left);
                DrawText(g, new Rectangle(x_person5, y, 3 * colNum, srH), f2, br,
                        part.GetPersons((int)PartData.Person.P06_校核), Alignment.Left);
                if (GetSetting(paraIndex.S3_审核))
                    DrawText(g, new Rectangle(x_person0, y, 3 * colNum, srH), f2, br,
                            part.GetPersons((int)PartData.Person.P03_审核), Alignment.Left);
            }
            else if (GetSetting(paraIndex.S5_显示图像))
            {
                PrintImage(g, x_person1, y, part.GetPersonPath((int)PartData.Person.P01_检测));
                PrintImage(g, x_person5, y, part.GetPersonPath((int)PartData.Person.P06_校核));
                if (GetSetting(paraIndex.S3_审核))
                    PrintImage(g, x_person0, y, part.GetPersonPath((int)PartData.Person.P03_审核));
            }
            y += srH;
            // Number of pages for this member. For example, 25 areas at 10 per page gives 3.
            int mod = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // A page number is printed when the member needs more than one page or when table set
            // T1 is off, and only if the footer table set T2 is on. Each printed footer moves
            // PageOffSet forward by one.
            if ((mod > 1 || !TableSets[(int)TableIndex.T1计算结果]) &&
                TableSets[(int)TableIndex.T2页脚])
            {
                // 页码
                string str = string.Format("第{0}页 共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(x, y, tableWidth, srH), f2, br, str,
                    Alignment.Center);
                PageOffSet++;
            }
            f1.Dispose();
            f2.Dispose();
            f3.Dispose();
            pen.Dispose();
            br.Dispose();
            sf.Dispose();
        }
    }
}
