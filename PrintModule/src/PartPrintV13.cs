/*
 * Prints one portrait page of a rebound-hammer strength record for one structural member, and is
 * called once per page while the print job asks for more. PartPrintV13 fixes the format in its
 * constructor: ten test areas per page and the page counters. Print then lays out every cell from
 * the page margins and fixed pixel steps. It draws the header grid, a row of sixteen readings per
 * area, a column-per-area block of corrections and strengths, the member-wide results, the
 * conclusion and the signatures. Each call starts at the area given by the page offset within the
 * part and advances that offset at the end, so pages must be printed in order.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 打印格式标准
    /// 创建时间：2013-10-16
    /// 纵向打印
    /// </summary>
    [Serializable]
    public class PartPrintV13 : PartPrintFormat
    {
        /// <summary>
        /// Sets the fixed format: portrait, at most 10 areas per page, and the page counters.
        /// PageOffSet starts at 1, so the first overall page label drawn reads 2 of TotalPageCount
        /// unless the owner resets it. PageInPartOffSet starts at 0, so printing begins with the
        /// part's first area.
        /// </summary>
        public PartPrintV13()
            : base()
        {
            _name = "纵向13-fennobex";
            _note = "打印方向：纵向打印\r\n" +
                "创建时间：2013-10-16\r\n";
            //是否横向打印
            _isTransversePrint = false;
            //每页打印测区最大数
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws one page into e.Graphics, top to bottom, moving y down by fixed row heights and
        /// using the x column marks computed below. The page's first area comes from the
        /// page-in-part offset, which is advanced at the end. e.HasMorePages is set from the same
        /// offset before drawing, so the caller keeps calling until it turns false.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int x0 = e.MarginBounds.Left;       //整个表格左
            int y0 = e.MarginBounds.Top;        //整个表格上
            int x1 = e.MarginBounds.Right;      //整个表格右
            int y1 = e.MarginBounds.Bottom;     //整个表格下

            //各单元格基数
            int baseX = 25;
            // baseY is the height of the title row; hDistance is the width of one reading column,
            // and most x positions are multiples of it.
            int baseY = 30;
            int hDistance = 26;
            int wholeWidth = x1 - x0;

            Graphics graphics = e.Graphics; //作画
            Font fontTile = new Font("宋体", 16, FontStyle.Bold);//标题字体
            Font fontNormal = new Font("宋体", 11);//普通文本表格调用
            Font fontBold = new Font("宋体", 12, FontStyle.Bold);//加粗字体
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = x0;
            int y = y0;

            // First area index of this page; for example, offset 2 with 10 areas per page starts
            // at area 20, printed as number 21. surStartArea keeps this start for the lower block,
            // because startArea is advanced by the readings loop.
            int startArea = _pageInPartOffSet * AreaCountOfPage;
            int surStartArea = startArea;

            // More pages follow while the offset is below the last page index. With 23 areas,
            // (23-1)/10 is 2, so pages 0 and 1 set true and page 2 sets false. With 0 areas,
            // integer division of -1 by 10 gives 0, so only one page is printed.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Number of pages for this part, for example (23-1)/10+1 = 3. It is used only in the
            // per-part footer.
            int curAllPages = ((part.AreaCount - 1) / AreaCountOfPage + 1);

            string strTemp = string.Empty;
            // The overall page label above the title is drawn only if TableSets[1] is set, and
            // then only when the part spans several pages or TableSets[0] is clear.
            if ((curAllPages > 1 || !TableSets[0]) && TableSets[1])     
            {
                strTemp = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(graphics, new Rectangle(x1 - 300, y - 40, 300, baseX), fontNormal, brush, strTemp, Alignment.Right);
                // PageOffSet advances only on pages where this label was drawn, so the overall
                // numbering counts labelled pages only.
                PageOffSet++;
            }

            DrawText(graphics, new Rectangle(x, y, wholeWidth, baseY), fontTile, brush, "回弹仪检测混凝土抗压强度试验(监督版)", Alignment.Center);
            y += baseY;

            // Column marks, as offsets from x: x4_5 = 78, x6_7_8 = 364, x9_10 = 457, x10_11_12 =
            // 494 and x12_13_14 = 540. x10_11_12 lies exactly 16 reading columns (16*26 = 416)
            // right of x4_5, so the RM column follows the sixteenth reading. x12_13_14 starts the
            // carbonation column, which runs to the right margin.
            int x4_5 = x + 3 * hDistance;
            int x6_7_8 = x4_5 + 11 * hDistance;
            int x9_10 = x6_7_8 + 3 * hDistance + 15;
            int x10_11_12 = x4_5 + 16 * hDistance;
            int x12_13_14 = x10_11_12 + 46;

            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            // Leaves 30 pixels under the title before the project line.
            y += 30;
            //8行基本表格 4 7 10 13 16 19 22 25
            strTemp = "工程名称：" + prj.PrjName;
            DrawText(graphics, new Rectangle(x, y, wholeWidth, baseX), fontNormal, brush, strTemp, Alignment.Left);
            strTemp = "合同号：" + prj.GetBasicString(11);
            DrawText(graphics, new Rectangle(x4_5 + 9 * hDistance, y, wholeWidth, baseX), fontNormal, brush, strTemp, Alignment.Left);
            strTemp = "检测编号：" + part.GetStrings(2);
            DrawText(graphics, new Rectangle(x4_5 + 15 * hDistance, y, wholeWidth, baseX), fontNormal, brush, strTemp, Alignment.Left);
            y += baseX;

            // Each bordered row has four cells: label, value up to x6_7_8, label up to x9_10, and
            // value up to the right margin. The same column marks are reused by the test-state row
            // further down.
            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "施工单位", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));
            DrawText(graphics, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX), fontNormal, brush, prj.GetBasicString(7), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX));
            DrawText(graphics, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX), fontNormal, brush, "检测依据", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX));
            DrawText(graphics, new Rectangle(x9_10, y, x1 - x9_10, baseX), fontNormal, brush, prj.GetSpecName(3), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x9_10, y, x1 - x9_10, baseX));
            y += baseX;

            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "检测地点", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));
            DrawText(graphics, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX), fontNormal, brush, part.GetStrings(6), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX));
            DrawText(graphics, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX), fontNormal, brush, "仪器设备", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX));
            DrawText(graphics, new Rectangle(x9_10, y, x1 - x9_10, baseX), fontNormal, brush, "博远数字回弹仪", Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x9_10, y, x1 - x9_10, baseX));
            y += baseX;

            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "现场描述", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));
            DrawText(graphics, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX), fontNormal, brush, part.GetStrings(7), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX));
            DrawText(graphics, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX), fontNormal, brush, "环境条件", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX));
            DrawText(graphics, new Rectangle(x9_10, y, x1 - x9_10, baseX), fontNormal, brush, part.GetStrings(3), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x9_10, y, x1 - x9_10, baseX));
            y += baseX;

            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "检测部位", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));
            DrawText(graphics, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX), fontNormal, brush, part.GetStrings(0), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX));
            DrawText(graphics, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX), fontNormal, brush, "现场记录", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX));
            DrawText(graphics, new Rectangle(x9_10, y, x1 - x9_10, baseX), fontNormal, brush, part.GetPersons(4), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x9_10, y, x1 - x9_10, baseX));
            y += baseX;

            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "检测单位", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));
            DrawText(graphics, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX), fontNormal, brush, BaseUnitTable.Field_Name, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX));
            DrawText(graphics, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX), fontNormal, brush, "检测日期", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX));
            // A missing test time prints a single backslash. Otherwise the date is formatted as
            // year, month and day with Chinese unit characters and no leading zeros.
            DateTime dt = DateTime.Now;
            if (part.TestTime == null)
            {
                strTemp = "\\";
            }
            else
            {
                dt = (DateTime)part.TestTime;
                strTemp = dt.ToString("yyyy年M月d日");
            }
            DrawText(graphics, new Rectangle(x9_10, y, x1 - x9_10, baseX), fontNormal, brush, strTemp, Alignment.Left);//测试日期
            graphics.DrawRectangle(pen, new Rectangle(x9_10, y, x1 - x9_10, baseX));
            // Adds a 10-pixel gap between the project grid and the member grid that starts after
            // the next line.
            y += 10;

            y += baseX;
            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "构件名称", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));
            DrawText(graphics, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX), fontNormal, brush, part.PartName, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX));
            DrawText(graphics, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX), fontNormal, brush, "回弹仪型号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX));
            DrawText(graphics, new Rectangle(x9_10, y, x1 - x9_10, baseX), fontNormal, brush, part.GetStrings(11), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x9_10, y, x1 - x9_10, baseX));
            y += baseX;

            // Corner cell: the number label is at the top right, the area label at the bottom
            // left, and a diagonal line splits a cell two rows high.
            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "编号", Alignment.Right);
            DrawText(graphics, new Rectangle(x, y + baseX, x4_5 - x, baseX), fontNormal, brush, "测区", Alignment.Left);
            graphics.DrawLine(pen, new Point(x, y), new Point(x4_5, y + 2 * baseX)); //编号测区
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, 2 * baseX));
            DrawText(graphics, new Rectangle(x4_5, y, x12_13_14 - x4_5, baseX), fontNormal, brush, "回弹值N", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x12_13_14 - x4_5, baseX));
            // The carbonation header spans both header rows, while the reading header spans only
            // the top row above the 16 numbered columns and RM.
            DrawText(graphics, new Rectangle(x12_13_14, y, x1 - x12_13_14, 2 * baseX), fontNormal, brush, "碳化深度\r\n(mm)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x12_13_14, y, x1 - x12_13_14, 2 * baseX));

            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            // Builds vertical text by inserting two spaces after every character except the last.
            // Insertion points are 1, 4, 7 and so on, because each earlier insert shifts later
            // characters by two. For example, "ABC" becomes "A  B  C", which is n-1 insertions for
            // n characters.
            strTemp = BaseUnitTable.Field_Name + "监制";
            int lenth = strTemp.Length;
            int k = 1;
            int kk = 0;
            for (int i = 1; i < lenth; i++)
            {
                strTemp = strTemp.Insert(k + kk, "  ");
                k += 1;
                kk += 2;
            }
            // Drawn in a 20-pixel-wide strip just left of the left margin, running down to the
            // bottom margin. The narrow width makes the spaced text wrap to about one character
            // per line.
            graphics.DrawString(strTemp, fontNormal, brush, new Rectangle(x0 - 20, y, 20, y1 - y), sf);
            y += baseX;

            // Numbers the 16 reading columns 1 to 16 across the second header row.
            for (int i = 0; i < 16; i++)
            {
                strTemp = string.Format("{0}", i + 1);
                DrawText(graphics, new Rectangle(x4_5 + i * hDistance, y, hDistance, baseX), fontNormal, brush, strTemp, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x4_5 + i * hDistance, y, hDistance, baseX));
            }

            DrawText(graphics, new Rectangle(x10_11_12, y, x12_13_14 - x10_11_12, baseX), fontNormal, brush, "RM", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x10_11_12, y, x12_13_14 - x10_11_12, baseX));
            y += baseX;

            // ytmp marks the bottom of a full page of area rows. The outer frame is drawn for all
            // 10 rows, so a short last page still shows a full-size box.
            int ytmp = y + _areaCountOfPage * baseX;
            graphics.DrawRectangle(pen, new Rectangle(x, y, wholeWidth, _areaCountOfPage * baseX));
            // One row per area: the area number, 16 readings, the mean RM and the carbonation
            // depth. startArea advances with each row.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                strTemp = string.Format("{0}", startArea + 1);
                DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, strTemp, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));

                CAreaData areatmp = new CAreaData();
                areatmp = part.GetArea(startArea);
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading is printed as "--" in place of a number.
                    if (areatmp.GetRebondDataAt(j) < 0)
                        strTemp = "--";
                    else
                    {
                        int rebound = areatmp.GetRebondDataAt(j);
                        strTemp = rebound.ToString();
                    }
                    DrawText(graphics, new Rectangle(x4_5 + j * hDistance, y, hDistance, baseX), fontNormal, brush, strTemp, Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(x4_5 + j * hDistance, y, hDistance, baseX));
                }
                // A mean at or below 0.01 is treated as absent and printed as "--"; otherwise it
                // gets one decimal.
                if (areatmp.AveVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areatmp.AveVal.ToString("N1");
                DrawText(graphics, new Rectangle(x10_11_12, y, x12_13_14 - x10_11_12, baseX), fontNormal, brush, strTemp, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x10_11_12, y, x12_13_14 - x10_11_12, baseX));
                strTemp = areatmp.GetAveCarb();
                DrawText(graphics, new Rectangle(x12_13_14, y, x1 - x12_13_14, baseX), fontNormal, brush, strTemp, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x12_13_14, y, x1 - x12_13_14, baseX));
                startArea++;
                y += baseX;
                // Stops after the part's last area, so rows beyond it stay empty inside the frame
                // drawn above.
                if (startArea >= part.AreaCount) break;
            }

            // Resets y to the full-page bottom so the lower sections sit at the same height
            // whatever number of rows was filled.
            y = ytmp;
            DrawText(graphics, new Rectangle(x, y, x4_5 - x, baseX), fontNormal, brush, "测试状态", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x4_5 - x, baseX));
            TestSurState testState = part.SideState;
            // The test-state text joins test-side strings 2 and 3 with a comma; string 0 fills the
            // angle cell.
            strTemp = String.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(graphics, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX), fontNormal, brush, strTemp, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x4_5, y, x6_7_8 - x4_5, baseX));
            DrawText(graphics, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX), fontNormal, brush, "测试角度", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x6_7_8, y, x9_10 - x6_7_8, baseX));
            strTemp = part.GetTestSideString(0);
            DrawText(graphics, new Rectangle(x9_10, y, x1 - x9_10, baseX), fontNormal, brush, strTemp, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x9_10, y, x1 - x9_10, baseX));
            y += baseX;

            // The lower block has a label column up to x1tmp1 (x4_5 + 120) and one column per
            // area. x1tmp2 splits off the narrow group label for the five rebound rows.
            int ytmp1 = y;
            int x1tmp1 = x4_5 + 120;
            int x1tmp2 = x + 50;
            // Per-area column width is one tenth of the space right of the label column, rounded
            // down by integer division.
            int wid1 = (x1 - x1tmp1) / 10;
            int wid2_2st = wid1;

            DrawText(graphics, new Rectangle(x, y + baseX, x1tmp1 - x, baseX), fontNormal, brush, "项目", Alignment.Left);
            DrawText(graphics, new Rectangle(x, y, x1tmp1 - x, baseX), fontNormal, brush, "测区", Alignment.Right);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x1tmp1 - x, 2 * baseX)); //编号测区
            graphics.DrawLine(pen, new Point(x, y), new Point(x1tmp1, y + 2 * baseX)); //编号测区
            y += 2 * baseX;
            // The rebound group label covers the five rows from the area mean to the value after
            // the casting-face correction.
            DrawText(graphics, new Rectangle(x, y, x1tmp2 - x, 5 * baseX), fontNormal, brush, "回弹值\nN", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x1tmp2 - x, 5 * baseX));

            DrawText(graphics, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX), fontNormal, brush, "测区平均值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX));
            y += baseX;
            DrawText(graphics, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX), fontNormal, brush, "角度修正值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX));
            y += baseX;
            DrawText(graphics, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX), fontNormal, brush, "角度修正后回弹值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX));
            y += baseX;
            DrawText(graphics, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX), fontNormal, brush, "浇筑面修正值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX));
            y += baseX;
            DrawText(graphics, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX), fontNormal, brush, "浇筑面修正后回弹值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp2, y, x1tmp1 - x1tmp2, baseX));
            y += baseX;
            // The carbonation row and the strength row use a single label spanning the whole label
            // column.
            DrawText(graphics, new Rectangle(x, y, x1tmp1 - x, baseX), fontNormal, brush, "平均碳化深度值(mm)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x1tmp1 - x, baseX));
            y += baseX;
            DrawText(graphics, new Rectangle(x, y, x1tmp1 - x, baseX), fontNormal, brush, "测区强度值(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x1tmp1 - x, baseX));

            // Grid for the lower block: an outer frame 10 rows high plus the boxes drawn in the
            // pair loop.
            y = ytmp1;
            graphics.DrawRectangle(pen, new Rectangle(x, y, wholeWidth, 10 * baseX));
            int x2tmp = 0;
            x2tmp = x1tmp1;
            // Steps two areas at a time. A tall box every other column provides all vertical
            // lines, and a full-width box at every second row offset provides the horizontal
            // lines. Each pass writes two area numbers in the header.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                graphics.DrawRectangle(pen, new Rectangle(x2tmp, y, wid2_2st, 9 * baseX));
                graphics.DrawRectangle(pen, new Rectangle(x1tmp1, y + (i + 2) * baseX, x1 - x1tmp1, baseX));
                // Column headers are numbered from the page's first area for all 10 columns, even
                // past the part's last area.
                strTemp = string.Format("{0}", i + surStartArea + 1);
                DrawText(graphics, new Rectangle(x2tmp, y, wid2_2st, 2 * baseX), fontNormal, brush, strTemp, Alignment.Center);
                x2tmp += wid2_2st;
                strTemp = string.Format("{0}", i + surStartArea + 2);
                DrawText(graphics, new Rectangle(x2tmp, y, wid2_2st, 2 * baseX), fontNormal, brush, strTemp, Alignment.Center);
                x2tmp += wid2_2st;
            }

            // Fills one column per area, top to bottom: mean, angle correction, angle-corrected
            // value, casting-face correction, corrected value, then strength. y restarts at the
            // block top for each column.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                y = ytmp1;
                // The last column takes whatever width is left, absorbing the rounding of wid1.
                // For example, 605 pixels gives wid1 = 60 and a last column of 605 - 540 = 65.
                if (i == _areaCountOfPage - 1) wid2_2st = x1 - x1tmp1;
                y += 2 * baseX;
                CAreaData areatmp = new CAreaData();
                areatmp = part.GetArea(surStartArea);

                // The mean and both corrections print "--" when their size is within 0.01 of zero,
                // so a zero correction shows as a dash and not as 0.0.
                if (areatmp.AveVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areatmp.AveVal.ToString("N1");
                DrawText(graphics, new Rectangle(x1tmp1, y, wid2_2st, baseX), fontNormal, brush, strTemp, Alignment.Center);

                y += baseX;
                if (Math.Abs(areatmp.AngleModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areatmp.AngleModifyVal.ToString("N1");
                DrawText(graphics, new Rectangle(x1tmp1, y, wid2_2st, baseX), fontNormal, brush, strTemp, Alignment.Center);

                y += baseX;
                // Corrected values are recomputed here as running sums of the mean and the
                // corrections. A sum at or below 0.01 prints "--".
                if ((areatmp.AveVal + areatmp.AngleModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (areatmp.AveVal + areatmp.AngleModifyVal).ToString("N1");
                DrawText(graphics, new Rectangle(x1tmp1, y, wid2_2st, baseX), fontNormal, brush, strTemp, Alignment.Center);

                y += baseX;
                if (Math.Abs(areatmp.SideModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areatmp.SideModifyVal.ToString("N1");
                DrawText(graphics, new Rectangle(x1tmp1, y, wid2_2st, baseX), fontNormal, brush, strTemp, Alignment.Center);

                y += baseX;
                if ((areatmp.AveVal + areatmp.AngleModifyVal + areatmp.SideModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (areatmp.AveVal + areatmp.AngleModifyVal + areatmp.SideModifyVal).ToString("N1");
                DrawText(graphics, new Rectangle(x1tmp1, y, wid2_2st, baseX), fontNormal, brush, strTemp, Alignment.Center);
                y += baseX;

                // Skips the carbonation row, which holds one merged value for the whole part and
                // is drawn after this loop.
                y += baseX;
                // The strength shows "--" when it is not positive. When it equals the minimum or
                // maximum mask constant, it prints the part's stored minimum or maximum strength
                // text instead of the number.
                if (areatmp.AreaStrengthHS <= 0.0)
                    strTemp = "--";
                else if (areatmp.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    strTemp = part.csMinStrength;
                else if (areatmp.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    strTemp = part.csMaxStrength;
                else
                    strTemp = areatmp.AreaStrengthHS.ToString("N1");
                DrawText(graphics, new Rectangle(x1tmp1, y, wid2_2st, baseX), fontNormal, brush, strTemp, Alignment.Center);
                y += baseX;

                // Moves to the next column; the loop stops after the part's last area, leaving
                // later columns blank.
                x1tmp1 += wid2_2st;
                surStartArea++;
                if (surStartArea >= part.AreaCount) break;
            }

            // Restores the column mark and width changed by the loop, so the summary rows line up
            // with the label column again.
            x1tmp1 = x4_5 + 120;
            wid2_2st = wid1;
            int x3_4tmp;
            int tmpHeight = 0;
            // x3_4tmp is the midpoint of the label column, splitting it into the area-count label
            // and its value.
            x3_4tmp = x + (x1tmp1 - x) / 2;
            y = ytmp1;

            // The part's mean carbonation is one merged cell in row 7 of the block (2 header rows
            // + 5 rebound rows). It prints "--" only when negative, so zero prints as 0.0mm.
            if (part.CarbAve < 0.0)
                strTemp = "--";
            else
                strTemp = part.CarbAve.ToString("N1") + "mm";
            DrawText(graphics, new Rectangle(x1tmp1, y + 7 * baseX, x1 - x1tmp1, baseX), fontNormal, brush, strTemp, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp1, y + 7 * baseX, x1 - x1tmp1, baseX));
            y += 9 * baseX;

            // The count is the part's total number of areas, not the number on this page.
            DrawText(graphics, new Rectangle(x, y, x3_4tmp - x, baseX), fontNormal, brush, "测区数", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x3_4tmp - x, baseX));
            strTemp = part.AreaCount.ToString();
            DrawText(graphics, new Rectangle(x3_4tmp, y, x1tmp1 - x3_4tmp, baseX), fontNormal, brush, strTemp, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x3_4tmp, y, x1tmp1 - x3_4tmp, baseX));
            // Widths right of the label column are given in wid1 units: 3 for the average label, 2
            // for its value and 3 for the deviation label. The deviation value takes the remainder
            // to the right margin.
            DrawText(graphics, new Rectangle(x1tmp1, y, 3 * wid1, baseX), fontNormal, brush, "强度平均值(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp1, y, 3 * wid1, baseX));
            // An average below 0.001 prints "--"; otherwise it is printed with default number
            // formatting, not one fixed decimal.
            if (part.PartAve < 0.001)
                strTemp = "--";
            else
                strTemp = part.PartAve.ToString();
            DrawText(graphics, new Rectangle(x1tmp1 + 3 * wid1, y, 2 * wid1, baseX), fontNormal, brush, strTemp, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp1 + 3 * wid1, y, 2 * wid1, baseX));
            DrawText(graphics, new Rectangle(x1tmp1 + 5 * wid1, y, 3 * wid1, baseX), fontNormal, brush, "强度标准差", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp1 + 5 * wid1, y, 3 * wid1, baseX));
            strTemp = part.GetResultString(3);
            DrawText(graphics, new Rectangle(x1tmp1 + 8 * wid1, y, x1 - x1tmp1 - 8 * wid1, baseX), fontNormal, brush, strTemp, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp1 + 8 * wid1, y, x1 - x1tmp1 - 8 * wid1, baseX));
            y += baseX;
            DrawText(graphics, new Rectangle(x, y, x1tmp1 - x, baseX), fontNormal, brush, "强度推定值Rn(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x1tmp1 - x, baseX));
            // The estimated strength Rn comes from result string 0 and the standard deviation from
            // result string 3.
            strTemp = part.GetResultString(0);
            DrawText(graphics, new Rectangle(x1tmp1, y, x1 - x1tmp1, baseX), fontNormal, brush, strTemp, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp1, y, x1 - x1tmp1, baseX));

            //检测结论
            y += baseX;
            // The conclusion frame is three rows high, but its text is placed in the top two rows.
            DrawText(graphics, new Rectangle(x, y, x1tmp2 - x, 3 * baseX), fontNormal, brush, "结论", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, x1tmp2 - x, 3 * baseX));
            strTemp = part.GetStrings(1);
            DrawText(graphics, new Rectangle(x1tmp2, y, x1 - x1tmp2, 2 * baseX), fontNormal, brush, strTemp, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x1tmp2, y, x1 - x1tmp2, 3 * baseX));
            y += 3 * baseX;

            DrawText(graphics, new Rectangle(x, y, 3 * hDistance, baseX), fontNormal, brush, "试验:", Alignment.Left);
            // Setting 2 controls whether the reviewer label and name or image are printed at all.
            if (GetSetting(2))
                DrawText(graphics, new Rectangle(x + 5 * hDistance, y, 3 * hDistance, baseX), fontNormal, brush, "复核:", Alignment.Left);
            DrawText(graphics, new Rectangle(x + 10 * hDistance, y, 3 * hDistance, baseX), fontNormal, brush, "试验(技术)负责人:", Alignment.Left);

            int xx1, xx3, xx4;
            xx1 = x + 40;
            xx3 = x + 5 * hDistance + 40;
            xx4 = x + 10 * hDistance + 140;
            // Setting 4 prints the signers' names; otherwise setting 5 prints images from the
            // person paths. Index 3 is the tester, 1 the reviewer and 2 the technical lead. With
            // neither setting, only the labels appear.
            if (GetSetting(4))
            {
                DrawText(graphics, new Rectangle(xx1, y, 3 * hDistance, baseX), fontNormal, brush, part.GetPersons(3), Alignment.Left);
                if (GetSetting(2))
                    DrawText(graphics, new Rectangle(xx3, y, 3 * hDistance, baseX), fontNormal, brush, part.GetPersons(1), Alignment.Left);
                DrawText(graphics, new Rectangle(xx4, y, 3 * hDistance, baseX), fontNormal, brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(graphics, xx1, y, part.GetPersonPath(3));
                if (GetSetting(2))
                    PrintImage(graphics, xx3, y, part.GetPersonPath(1));
                PrintImage(graphics, xx4, y, part.GetPersonPath(2));
            }

            // The per-part page footer is drawn right-aligned on the signature row, for example
            // 第2页，共3页 on the second page of a 23-area part.
            strTemp = string.Format("第{0}页，共{1}页", _pageInPartOffSet + 1, curAllPages);
            DrawText(graphics, new Rectangle(x, y, wholeWidth, baseX), fontNormal, brush, strTemp, Alignment.Right);
            // Advancing the offset here makes the next call start at the next ten areas, and the
            // HasMorePages test above reads this advanced offset.
            _pageInPartOffSet++;

            // The fonts, pen, brush and string format are disposed once the page is drawn.
            fontTile.Dispose();
            fontNormal.Dispose();
            sf.Dispose();
            fontBold.Dispose();
            pen.Dispose();
            brush.Dispose();
        }        
    }
}
