/*
 * Draws one landscape page of a rebound-hammer record for one component on each Print call. Each
 * call takes the next block of up to ten test areas from the part and advances the page-in-part
 * counter, so the next call continues where this one stopped. The method stacks bands from top to
 * bottom using a running y: titles, a date line with an optional page notice, a bordered grid of
 * project and component details, the reading grid with carbonation depth, a conditions and
 * checklist block, and the sign-off row. PageOffSet is a running page counter kept across calls
 * and across parts. e.HasMorePages tells the print loop whether this part still needs another
 * page.
 */
namespace PrintModule
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;


    using DataModule;

    /// <summary>
    /// 横向15
    /// </summary>
    [Serializable]
    public class PartPrintH15 : PartPrintFormat
    {
        /// <summary>
        /// Sets the template's display name and note, marks it for landscape printing and fixes ten
        /// area rows per page. The page counters start here, and each Print call advances them.
        /// </summary>
        public PartPrintH15()
        {
            _name = "横向15-样例客户甲";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-22\r\n";
            _isTransversePrint = true;
            _areaCountOfPage = 10;

            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }


        /// <summary>
        /// Must be called once per printed page of the part. Each call reads PageInPartOffSet to
        /// pick its block of areas and then increments it, so calls for one part must come in order
        /// with none skipped.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // basic arguments
            int xLeft = e.MarginBounds.Left;
            int yTop = e.MarginBounds.Top;
            int xRight = e.MarginBounds.Right;
            // Row height for the detail grid, the reading grid and the checklist rows; the two
            // title lines use lineHeight2 instead.
            int lineHeight = 25;
            int lineHeight2 = 30;
            int width = xRight - xLeft;

            // Font & Brush
            Graphics g = e.Graphics;

            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontText = new Font("宋体", 11);
            Font fontHead = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat stringFormat1 = new StringFormat();
            stringFormat1.Alignment = StringAlignment.Center;
            stringFormat1.LineAlignment = StringAlignment.Center;
            stringFormat1.FormatFlags = StringFormatFlags.LineLimit;

            int x = xLeft;
            int y = yTop;
            int index;
            // Overall index of the first area shown on this page: page 0 starts at area 0, and
            // page 2 with ten areas per page starts at area 20.
            int oriStartOffSet = _pageInPartOffSet * AreaCountOfPage;
            int startOffSet = oriStartOffSet;
            // 判断是否有后继页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // text
            string s;
            DrawText(g, new Rectangle(x, y, width, lineHeight2), fontHead, brush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            y += lineHeight2;
            DrawText(g, new Rectangle(x, y, width, lineHeight2), fontTitle, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录", PartPrintFormat.Alignment.Center);
            y += lineHeight2;

            stringFormat1.Alignment = StringAlignment.Near;
            stringFormat1.FormatFlags = StringFormatFlags.LineLimit;

            // An extra 30-unit gap separates the titles from the date line.
            y += 30;
            // A missing test date prints as dashes rather than as an empty cell.
            s = part.TestTime.HasValue ? part.TestTime.Value.ToString("yyyy年M月d日") : "----";
            DrawText(g, new Rectangle(x, y, width, lineHeight), fontText, brush, "检测日期：" + s);
            DrawText(g, new Rectangle(x + 470, y, 300, lineHeight), fontText, brush, "检测原因：" + part.GetStrings(4));

            // Page count of this part alone, by ceiling division: 23 areas give 3 pages, 10 give 1
            // and 11 give 2.
            int totalPageOfParts = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // page notice: page offset: relative to the start offset of that part
            if ((totalPageOfParts > 1 || !TableSets[0]) && TableSets[1])
            {
                // The number shown is one past the current PageOffSet, and the counter is bumped
                // right after, so consecutive notices count upward across parts.
                string s1 = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(xRight - 200, y, 200, lineHeight), fontText, brush, s1, Alignment.Right);
                PageOffSet++;
            }
            y += lineHeight;

            // 表格第二部分
            int x1 = x + 100;
            int x2 = x1 + 200;
            int x3 = x2 + 100;
            int x4 = x3 + 200;
            int x5 = x4 + 100;

            // The frames are a first row 40 high for values that may wrap to two lines, then three
            // rows 25 high. Full-height frames around the three label columns supply the vertical
            // dividers.
            g.DrawRectangle(pen, new Rectangle(x, y, width, 40));
            for (int i = 0; i < 3; i++)
                g.DrawRectangle(pen, new Rectangle(x, y + 40 + i * lineHeight, width, lineHeight));
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, 3 * lineHeight + 40));
            g.DrawRectangle(pen, new Rectangle(x2, y, x3 - x2, 3 * lineHeight + 40));
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, 3 * lineHeight + 40));

            DrawText(g, new Rectangle(x, y, x1 - x, 40), fontText, brush, "构 件 号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, 40), fontText, brush, part.PartID);
            DrawText(g, new Rectangle(x2, y, x3 - x2, 40), fontText, brush, "委托单位", PartPrintFormat.Alignment.Center);
            s = prj.GetBasicString(1);
            // Long client names are split after the fifteenth character so they wrap inside the
            // 40-high cell; a 20-character name becomes 15 characters, a line break and 5
            // characters.
            if (s.Length > 15)
                s = s.Insert(15, "\n");
            DrawText(g, new Rectangle(x3, y, x4 - x3, 40), fontText, brush, s);
            DrawText(g, new Rectangle(x4, y, x5 - x4, 40), fontText, brush, "工程名称", PartPrintFormat.Alignment.Center);
            s = prj.PrjName;
            // The project name gets the same split after fifteen characters.
            if (s.Length > 15)
                s = s.Insert(15, "\n");
            DrawText(g, new Rectangle(x5, y, xRight - x5, 40), fontText, brush, s);
            y += 40;



            DrawText(g, new Rectangle(x, y, x1 - x, lineHeight), fontText, brush, "委托单编号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, lineHeight), fontText, brush, prj.GetBasicString(2));
            DrawText(g, new Rectangle(x2, y, x3 - x2, lineHeight), fontText, brush, "建设单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, x4 - x3, lineHeight), fontText, brush, prj.GetBasicString(4));
            DrawText(g, new Rectangle(x4, y, x5 - x4, lineHeight), fontText, brush, "砼生产单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x5, y, xRight - x5, lineHeight), fontText, brush, part.GetStrings(9));
            y += lineHeight;

            DrawText(g, new Rectangle(x, y, x1 - x, lineHeight), fontText, brush, "报告编号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, lineHeight), fontText, brush, part.GetStrings(2));
            DrawText(g, new Rectangle(x2, y, x3 - x2, lineHeight), fontText, brush, "施工单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, x4 - x3, lineHeight), fontText, brush, prj.GetBasicString(7));
            DrawText(g, new Rectangle(x4, y, x5 - x4, lineHeight), fontText, brush, "砼 种 类", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x5, y, xRight - x5, lineHeight), fontText, brush, part.GetStrings(8));
            y += lineHeight;

            DrawText(g, new Rectangle(x, y, x1 - x, lineHeight), fontText, brush, "砼浇筑日期", PartPrintFormat.Alignment.Center);
            if (!part.PourTime.HasValue)
                s = "----";
            else
            {
                DateTime dt = part.PourTime.Value;
                s = dt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x1, y, x2 - x1, lineHeight), fontText, brush, s);
            DrawText(g, new Rectangle(x2, y, x3 - x2, lineHeight), fontText, brush, "监理单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, x4 - x3, lineHeight), fontText, brush, prj.GetBasicString(9));
            DrawText(g, new Rectangle(x4, y, x5 - x4, lineHeight), fontText, brush, "设计强度", PartPrintFormat.Alignment.Center);
            // An unknown design class prints as two dashes; any other value prints its enum name.
            if (part.DesignClass == DesignClass.UNKNOWN)
                s = "--";
            else
                s = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x5, y, xRight - x5, lineHeight), fontText, brush, s);
            y += lineHeight;

            // Outer frame of the reading section: one header row plus a fixed _areaCountOfPage
            // rows, drawn at full height even when the last page holds fewer areas.
            g.DrawRectangle(pen, new Rectangle(x, y, width, (_areaCountOfPage + 1) * lineHeight));    // Part Body
            // Splits the span from x1 to 100 units short of the right margin into 17 equal
            // columns: the area number plus 16 readings. x17 starts the carbonation column, which
            // also takes the integer-division remainder. With x1 = 150 and xRight = 1050, width2 =
            // 800 / 17 = 47 and x17 = 949, which leaves a carbonation column 101 wide.
            int width2 = (xRight - 100 - x1) / 17;
            int x17 = x1 + 17 * width2;
            DrawText(g, new Rectangle(x, y, x1 - x, lineHeight), fontText, brush, "检测构件部位", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, lineHeight));
            DrawText(g, new Rectangle(x1, y, width2, lineHeight), fontText, brush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y, width2, lineHeight));

            for (int i = 0; i < 16; i++)
            {
                s = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(x1 + (1 + i) * width2, y, width2, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1 + (1 + i) * width2, y, width2, lineHeight));
            }
            DrawText(g, new Rectangle(x17, y, xRight - x17, lineHeight), fontText, brush, "碳化深度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x17, y, xRight - x17, lineHeight));
            y += lineHeight;
            // The component name is drawn once, centred across the whole height of all area rows,
            // rather than once per row.
            DrawText(g, new Rectangle(x, y, x1 - x, _areaCountOfPage * lineHeight), fontText, brush, part.PartName, PartPrintFormat.Alignment.Center);
            // The bottom of the area block is fixed from the full row count, so the footer lands
            // in the same place whether or not the loop below stops early.
            int endOfhatchLine = y + _areaCountOfPage * lineHeight;
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, _areaCountOfPage * lineHeight));
            g.DrawRectangle(pen, new Rectangle(x17, y, xRight - x17, _areaCountOfPage * lineHeight));

            for (int j = 0; j < _areaCountOfPage; j++)
            {
                s = string.Format("{0}", startOffSet + 1);
                DrawText(g, new Rectangle(x1, y, width2, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1, y, width2, lineHeight));

                CAreaData areaCur = new CAreaData();
                // The area is fetched by its overall index within the part, not by its row on this
                // page.
                areaCur = part.GetArea(startOffSet);
                for (int i = 0; i < 16; i++)
                {
                    // A negative reading marks a missing value and prints as two dashes; readings
                    // of 0 and above print as the number.
                    if (areaCur.GetRebondDataAt(i) < 0)
                        s = "--";
                    else
                    {
                        index = areaCur.GetRebondDataAt(i);
                        s = index.ToString();
                    }
                    DrawText(g, new Rectangle(x1 + (i + 1) * width2, y, width2, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1 + (i + 1) * width2, y, width2, lineHeight));
                }
                // The carbonation cell shows whatever string GetAveCarb returns; no formatting is
                // applied here.
                s = areaCur.GetAveCarb();
                DrawText(g, new Rectangle(x17, y, xRight - x17, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Center);

                startOffSet++;
                y += lineHeight;
                // Stops once the part's last area has been drawn, so on a short final page the
                // remaining rows stay empty inside the frames already drawn.
                if (startOffSet >= part.AreaCount)
                {
                    break;
                }
            }
            // Advancing the page counter here is what moves the next Print call on to the next ten
            // areas.
            _pageInPartOffSet++;

            // Resets y to the fixed bottom of the area block before the condition and checklist
            // rows are drawn.
            y = endOfhatchLine;
            DrawText(g, new Rectangle(x, y, x1 + width2 - x, lineHeight), fontText, brush, "侧面及状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 + width2 - x, lineHeight));
            g.DrawRectangle(pen, new Rectangle(x1 + width2, y, 7 * width2, lineHeight));
            // Checkbox layout: empty 10 by 10 boxes placed 8 units down, so they sit roughly
            // centred in a 25-high row. Options in this row are width2 + 10 apart; the angle row
            // below uses width2 + 15.
            int x18 = x1 + width2 + 13;
            int y18 = y + 8;
            int space = width2 + 10;
            g.DrawRectangle(pen, x18, y18, 10, 10);
            DrawText(g, new Rectangle(x18 + 12, y, width2, lineHeight), fontText, brush, "侧面", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x18 + space, y18, 10, 10);
            DrawText(g, new Rectangle(x18 + 12 + space, y, width2, lineHeight), fontText, brush, "表面", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x18 + 2 * space, y18, 10, 10);
            DrawText(g, new Rectangle(x18 + 12 + 2 * space, y, width2, lineHeight), fontText, brush, "底面", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x18 + 3 * space, y18, 10, 10);
            DrawText(g, new Rectangle(x18 + 12 + 3 * space, y, width2, lineHeight), fontText, brush, "干燥", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x18 + 4 * space, y18, 10, 10);
            DrawText(g, new Rectangle(x18 + 12 + 4 * space, y, width2, lineHeight), fontText, brush, "潮湿", PartPrintFormat.Alignment.Left);

            // The hammer label cell spans two rows and covers both the model line and the
            // calibration-value line to its right.
            DrawText(g, new Rectangle(x1 + 8 * width2, y, 2 * width2, 2 * lineHeight), fontText, brush, "回弹仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 8 * width2, y, 2 * width2, 2 * lineHeight));
            DrawText(g, new Rectangle(x1 + 10 * width2, y, xRight - (x1 + 10 * width2), lineHeight), fontText, brush, "型号：示例仪器公司" + part.GetStrings(11) + "型", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1 + 10 * width2, y, xRight - (x1 + 10 * width2), lineHeight));

            y += lineHeight;
            DrawText(g, new Rectangle(x, y, x1 + width2 - x, lineHeight), fontText, brush, "测试角度a", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 + width2 - x, lineHeight));
            g.DrawRectangle(pen, new Rectangle(x1 + width2, y, 7 * width2, lineHeight));
            space = width2 + 15;
            g.DrawRectangle(pen, x18, y + 8, 10, 10);
            DrawText(g, new Rectangle(x18 + 12, y, width2, lineHeight), fontText, brush, "水平", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x18 + space, y + 8, 10, 10);
            DrawText(g, new Rectangle(x18 + 12 + space, y, width2, lineHeight), fontText, brush, "向上", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x18 + 2 * space, y + 8, 10, 10);
            DrawText(g, new Rectangle(x18 + 12 + 2 * space, y, width2, lineHeight), fontText, brush, "向下", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x1 + 10 * width2, y, xRight - (x1 + 10 * width2), lineHeight), fontText, brush, "率定值：" + part.GetStrings(17), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1 + 10 * width2, y, xRight - (x1 + 10 * width2), lineHeight));

            y += lineHeight;

            // The notes block spans four rows. Its two columns of numbered items and their
            // checkboxes sit at fixed multiples of width2, so they shift together whenever the
            // reading grid width changes.
            DrawText(g, new Rectangle(x, y, x1 + width2 - x, 4 * lineHeight), fontText, brush, "检测说明", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 + width2 - x, 4 * lineHeight));
            g.DrawRectangle(pen, new Rectangle(x1 + width2, y, xRight - (x1 + width2), 4 * lineHeight));
            DrawText(g, new Rectangle(x1 + width2, y, 7 * width2, lineHeight), fontText, brush, "1、检测按 " + prj.GetSpecName(3) + " 标准执行。", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x1 + 8 * width2, y, xRight - (x1 + 8 * width2), lineHeight), fontText, brush, "5、设备状态:", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 10 * width2 + 10, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 10 * width2 + 22, y, width2, lineHeight), fontText, brush, "正常", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 12 * width2, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 12 * width2 + 12, y, width2, lineHeight), fontText, brush, "非正常", PartPrintFormat.Alignment.Left);

            y += lineHeight;
            DrawText(g, new Rectangle(x1 + width2, y, 7 * width2, lineHeight), fontText, brush, "2、构件有效性检查：", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 4 * width2 + 15, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 4 * width2 + 27, y, width2, lineHeight), fontText, brush, "符合", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 6 * width2, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 6 * width2 + 12, y, width2, lineHeight), fontText, brush, "不符合", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x1 + 8 * width2, y, xRight - (x1 + 8 * width2), lineHeight), fontText, brush, "6、检测地点：" + part.GetStrings(6), PartPrintFormat.Alignment.Left);

            y += lineHeight;
            DrawText(g, new Rectangle(x1 + width2, y, 7 * width2, lineHeight), fontText, brush, string.Format("3、检测环境：  温度 {0} ℃", part.GetStrings(3)), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x1 + 8 * width2, y, xRight - (x1 + 8 * width2), lineHeight), fontText, brush, "7、检测过程中是否出现异常情况：", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 13 * width2 + 15, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 13 * width2 + 25, y, width2, lineHeight), fontText, brush, "否", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 15 * width2, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 15 * width2 + 12, y, width2, lineHeight), fontText, brush, "是", PartPrintFormat.Alignment.Left);

            y += lineHeight;
            DrawText(g, new Rectangle(x1 + width2, y, 7 * width2, lineHeight), fontText, brush, "4、设备编号：" + part.GetStrings(10), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x1 + 8 * width2, y, xRight - (x1 + 8 * width2), lineHeight), fontText, brush, "8、是否采用钻芯法进行修正：", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 12 * width2 + 30, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 12 * width2 + 40, y, width2, lineHeight), fontText, brush, "否", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, x1 + 14 * width2 - 20, y + 8, 10, 10);
            DrawText(g, new Rectangle(x1 + 14 * width2 - 8, y, width2, lineHeight), fontText, brush, "是(被修正回弹报告号：" + part.GetStrings(19) + ")", PartPrintFormat.Alignment.Left);
            y += lineHeight;

            // GetSetting(2) turns on the reviewer column; the inspector column is always printed.
            if (GetSetting(2))
                DrawText(g, new Rectangle(x1 + 6 * width2, y, 3 * width2, lineHeight), fontText, brush, "复核:", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x1 + 11 * width2, y, 3 * width2, lineHeight), fontText, brush, "检测:", PartPrintFormat.Alignment.Left);
            // Names start 40 units to the right of their labels.
            int x_Name = x1 + 6 * width2 + 40, x_NameF = x1 + 11 * width2 + 40;
            // Names print as text when GetSetting(4) is on; otherwise they print as signature
            // images when GetSetting(5) is on. With both off, the sign-off cells stay blank.
            // Person index 1 fills the reviewer slot and index 0 the inspector slot.
            if (GetSetting(4))//打印文本
            {
                if (GetSetting(2))
                    DrawText(g, new Rectangle(x_Name, y, 3 * width2, lineHeight), fontText, brush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x_NameF, y, 3 * width2, lineHeight), fontText, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);



            }
            else if (GetSetting(5)) //打印图片
            {
                if (GetSetting(2))
                    PrintImage(g, x_Name, y, part.GetPersonPath(1));
                PrintImage(g, x_NameF, y, part.GetPersonPath(0));
            }


            // Disposes the fonts, brush, pen and string format created at the top of this method.
            fontTitle.Dispose();
            fontText.Dispose();
            fontHead.Dispose();
            pen.Dispose();
            brush.Dispose();
            stringFormat1.Dispose();
        }

    }
}
