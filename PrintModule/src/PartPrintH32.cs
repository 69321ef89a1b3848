/*
 * Draws one landscape page of the rebound-hammer record sheet for a single member and is called
 * once per printed page. Each call picks the next block of up to ten test areas from the part's
 * page counter, sets HasMorePages so the print loop comes back for the rest, and advances the
 * counters. The page is built top to bottom: the page number and form code, the titles, a project
 * header row, a two-row column header, one row per test area, and a footer of member conditions,
 * instrument details, remarks, strength, standard and signatures. All positions come from three
 * spacing units (25, 30 and 28 pixels) and a set of column edges derived from them, so the header,
 * data rows and footer stay aligned.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Landscape layout with ten test areas per page. The page and part counters live in
    /// PartPrintFormat and are read and advanced by Print, so a new instance starts at the first
    /// page of a part.
    /// </summary>
    [System.Serializable]
    public class PartPrintH32 : PartPrintFormat
    {
        //尽量使用继承去创建不同样式的回弹测区的 子类  -- 横向打印
        public PartPrintH32()
        {
            // Display name shown when choosing a print layout.
            _name = "横向32-示例检测";
            // Descriptive note for the layout, with line breaks between its entries.
            _note = "打印方向：横向打印\r\n创建时间：2018-4-25\r\n";
            // Marks the layout as landscape for whoever sets up the printer page.
            _isTransversePrint = true;
            // Rows per page: the data table, the member-number cell height and the paging
            // arithmetic all use this value, so changing it resizes the table and changes where
            // pages break.
            _areaCountOfPage = 10;  //定义每页的盖数量
            // Page counters: PageOffSet feeds the printed "page n of m" text and is advanced only
            // when that text is drawn; PageInPartOffSet counts pages within the current part.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Renders the current page of the part into e.Graphics and sets e.HasMorePages. It depends
        /// on the page counter inherited from PartPrintFormat, so it must be called in page order
        /// for one part.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)  //构件检测  PrintPageEventArgs  System.Drawing.Printing下的类
        {
            //横向打印参数
            int x0 = e.MarginBounds.Left - 50;
            int y0 = e.MarginBounds.Top;
            int x1 = e.MarginBounds.Right + 50;
            // Row height for table rows and labels.
            int unitY = 25;
            // Line height for the title block, used as a vertical step even though it is named for
            // X.
            int unitX = 30;
            // Base column width: each rebound-value cell is one unit, and the other columns are
            // multiples of it.
            int ySpace = 28;
            //宽度
            int wd = x1 - x0;

            //相关的打印对象
            Graphics g = e.Graphics;
            //字体
            Font fontTitle = new Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            Font fontNormal = new Font("宋体", 11F);
            Font fontNormalBold = new Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            //刷
            Brush brushBlack = new SolidBrush(System.Drawing.Color.Black);
            Pen pen = new Pen(brushBlack);
            //居中置顶的字体位置格式
            StringFormat strFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.LineLimit,
            };

            //////////////////// -->GDI+起始打印坐标【横放nx250】
            int xPosition = x0, yPosition = y0;
            // First area printed on this page: with ten areas per page, page index 2 starts at
            // area index 20.
            int areaDataSN = _pageInPartOffSet * AreaCountOfPage;

            //最后一页为0否则为1
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //构件的总页数
            int partPageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;
            string str;

            //设置里的页脚有这个
            if ((partPageCount > 1 || !TableSets[0]) && TableSets[1])
            {
                //页码
                string strPage = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                // Right-aligned in a 300-pixel box ending at the right edge, 40 pixels above the
                // top margin.
                DrawText(g, new Rectangle(x1 - 300, yPosition - 40, 300, unitY),
                             fontNormal, brushBlack, strPage, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }

            //左上的标题拿区域的左上角坐标作为标题文字的显示
            DrawText(g, new Rectangle(xPosition, yPosition, wd, unitX),
                        fontNormalBold, brushBlack, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            // Each title line takes one unitX (30 pixels) of height.
            yPosition = yPosition + unitX;   //备用用作X行间距


            DrawText(g, new Rectangle(xPosition, yPosition, wd, unitX),
                        fontTitle, brushBlack, "回弹法检测砼抗压强度记录单", PartPrintFormat.Alignment.Center);
            yPosition = yPosition + unitX;

            // The page line is printed with blank spaces where the numbers would go.
            DrawText(g, new Rectangle(xPosition, yPosition, wd, unitX),
                        fontNormal, brushBlack, "第   页共   页", PartPrintFormat.Alignment.Center);
            // Moves down only 12 pixels here; the header block adds another 30 before the
            // commission-number line.
            yPosition = yPosition + unitX - 18;


            using (Font fontCode = new Font("宋体", 13F)) DrawText(g, new Rectangle(x1 - 300, y0 - 30, 295, 20), fontCode, brushBlack, "YJ/JL003-2018", PartPrintFormat.Alignment.Right);

            //设置边框
            //header
            int xl1 = xPosition + 100;
            // Left edge of the area-number column, right after the 50-wide member-number column.
            int xl2 = xPosition + 50;
            int xl3 = xl1 + ySpace * 16;
            int xl4 = xl3 + ySpace * 2;
            // Integer math in that order gives exactly 210: 28 * 15 = 420, then / 2.
            int xl5 = xl4 + ySpace * 15 / 2;
            int xl6 = xl5 + ySpace * 2;
            int xl7 = xl6 + ySpace * 2;

            //构件基本信息等文字位置、格式定义
            strFormat.Alignment = StringAlignment.Near; //文字显示位置
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            //构件基本信息等文字绘制
            yPosition = yPosition + 30;
            // Commission number line spanning the full width, taken from GetBasicString(2) of the
            // project.
            DrawText(g, new Rectangle(xPosition, yPosition, wd, unitY),   //委托编号
                     fontNormal, brushBlack, "委托编号:" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            yPosition = yPosition + unitY;

            // Header row is 40 pixels high, enough for two lines of text in the value cells.
            DrawText(g, new Rectangle(xPosition, yPosition, xl1 - xPosition, 40),   //"工程名称"
                      fontNormal, brushBlack, "工程名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition, xl1 - xPosition, 40));

            //大于15个字换行
            str = prj.PrjName;
            // Long values get one line break after the 15th character, so a 20-character name
            // prints as 15 then 5; only one break is ever inserted, so longer text may still
            // overflow the 40-pixel cell.
            if (str.Length > 15)
            {
                str = str.Insert(15, "\n");
            }

            // Project name cell is 9 units (252 pixels) wide, starting at xl1.
            DrawText(g, new Rectangle(xl1, yPosition, 9 * ySpace, 40),   //"工程名称填写"
                                  fontNormal, brushBlack, str, PartPrintFormat.Alignment.Left);//拿检测工程对象的属性值
            g.DrawRectangle(pen, new Rectangle(xl1, yPosition, 9 * ySpace, 40));


            // Header cells continue left to right at xl1 + 9, 12, 21 and 24 units: sample label (3
            // units), sample value (9), location label (3), location value (to the right edge).
            DrawText(g, new Rectangle(xl1 + 9 * ySpace, yPosition, 3 * ySpace, 40),  //样品编号
                    fontNormal, brushBlack, "样品编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 9 * ySpace, yPosition, 3 * ySpace, 40));

            //新添加区域构件
            str = prj.GetBasicString(15);
            if (str.Length > 15)  //大于15个字换行
            {
                str = str.Insert(15, "\n");
            }

            DrawText(g, new Rectangle(xl1 + 12 * ySpace, yPosition, 9 * ySpace, 40),   //样品编号
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(xl1 + 12 * ySpace, yPosition, 9 * ySpace, 40));


            DrawText(g, new Rectangle(xl1 + 21 * ySpace, yPosition, 3 * ySpace, 40),  //结构部位名字
                                  fontNormal, brushBlack, "结构部位", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 21 * ySpace, yPosition, 3 * ySpace, 40));

            //新添加区域构件
            str = part.PartName;  //构件属性的名字  string PartName
            if (str.Length > 15)  //大于15个字换行
            {
                str = str.Insert(15, "\n");
            }

            // The last header cell takes whatever width remains up to x1, so it absorbs any change
            // in margins.
            DrawText(g, new Rectangle(xl1 + 24 * ySpace, yPosition, x1 - xl1 - 24 * ySpace, 40),   //结构部位名字结果
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(xl1 + 24 * ySpace, yPosition, x1 - xl1 - 24 * ySpace, 40));
            // Moves below the 40-pixel header row to the top of the data table.
            yPosition = yPosition + 40;


            // Outer frame of the data table: two header rows plus one row per area, 12 * 25 = 300
            // pixels with ten areas, drawn at full height even when fewer areas are left on the
            // page.
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition, wd, (_areaCountOfPage + 2) * unitY));  //(_areaCountOfPage+2)*unitY 每页打12的区域高度

            //构件编号、测区左右2个
            DrawText(g, new Rectangle(xPosition, yPosition, 50, 2 * unitY),
                  fontNormal, brushBlack, "构件\n编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition, 50, 2 * unitY));

            DrawText(g, new Rectangle(xPosition + 50, yPosition, 50, 2 * unitY),
                        fontNormal, brushBlack, "测区\n编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition + 50, yPosition, 50, 2 * unitY));

            // The rebound-value caption spans the 16 reading columns in the first header row; the
            // numbers 1 to 16 go in the second row.
            DrawText(g, new Rectangle(xl1, yPosition, ySpace * 16, unitY),
                                 fontNormal, brushBlack, "回           弹           值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1, yPosition, ySpace * 16, unitY));

            // Rm, the mean rebound, spans both header rows.
            DrawText(g, new Rectangle(xl3, yPosition, ySpace * 2, 2 * unitY),
                                 fontNormal, brushBlack, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3, yPosition, ySpace * 2, 2 * unitY));

            // Carbonation caption over five 42-pixel sub-columns: three readings, their mean, and
            // the value used in the calculation.
            DrawText(g, new Rectangle(xl4, yPosition, ySpace * 15 / 2, unitY),
                                  fontNormal, brushBlack, "碳化深度(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl4, yPosition, ySpace * 15 / 2, unitY));

            for (int j = 0; j < 3; j++)
            {
                str = string.Format("{0}", j + 1);
                // The x offset is computed as (j * 28 * 3) / 2, so j = 1 gives 42 and j = 2 gives
                // 84, keeping cells flush without rounding drift.
                DrawText(g, new Rectangle(xl4 + j * ySpace * 3 / 2, yPosition + unitY, ySpace * 3 / 2, unitY),
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl4 + j * ySpace * 3 / 2, yPosition + unitY, ySpace * 3 / 2, unitY));
            }

            DrawText(g, new Rectangle(xl4 + 3 * ySpace * 3 / 2, yPosition + unitY, ySpace * 3 / 2, unitY),
                                 fontNormal, brushBlack, "平均", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl4 + 3 * ySpace * 3 / 2, yPosition + unitY, ySpace * 3 / 2, unitY));

            DrawText(g, new Rectangle(xl4 + 4 * ySpace * 3 / 2, yPosition + unitY, ySpace * 3 / 2, unitY),
                                 fontNormal, brushBlack, "计算", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl4 + 4 * ySpace * 3 / 2, yPosition + unitY, ySpace * 3 / 2, unitY));


            // Angle-corrected and surface-corrected mean columns, each two units wide and spanning
            // both header rows.
            DrawText(g, new Rectangle(xl5, yPosition, ySpace * 2, 2 * unitY),
                                 fontNormal, brushBlack, "角  度\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl5, yPosition, ySpace * 2, 2 * unitY));

            DrawText(g, new Rectangle(xl6, yPosition, ySpace * 2, 2 * unitY),
                                 fontNormal, brushBlack, "浇筑面\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl6, yPosition, ySpace * 2, 2 * unitY));

            // Strength caption covers everything from xl7 to the right edge; the second row splits
            // it into the converted value (2 units) and the corrected value (the rest).
            DrawText(g, new Rectangle(xl7, yPosition, x1 - xl7, unitY),
                                 fontNormal, brushBlack, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl7, yPosition, x1 - xl7, unitY));

            DrawText(g, new Rectangle(xl7, yPosition + unitY, ySpace * 2, unitY),
                                 fontNormal, brushBlack, "换算值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl7, yPosition + unitY, ySpace * 2, unitY));


            // The second strength column is labelled as pumping-corrected when pumping correction
            // is not disabled for the project and the part's XinModify is zero or less; otherwise
            // it is labelled as comparison-corrected. The values printed under it come from
            // AreaStrengthHS either way.
            if (!(prj.IsDisablePumpingCorrection()) && part.XinModify <= 0)  //与泵送、普通不同
            {
                DrawText(g, new Rectangle(xl7 + 2 * ySpace, yPosition + unitY, x1 - xl7 - 2 * ySpace, unitY),
                                     fontNormal, brushBlack, "泵送修正后", PartPrintFormat.Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(xl7 + 2 * ySpace, yPosition + unitY, x1 - xl7 - 2 * ySpace, unitY),
                                     fontNormal, brushBlack, "比对修正后", PartPrintFormat.Alignment.Center);

            g.DrawRectangle(pen, new Rectangle(xl7 + 2 * ySpace, yPosition + unitY, x1 - xl7 - 2 * ySpace, unitY));
            // Moves to the second header row, where the 1 to 16 reading numbers go.
            yPosition = yPosition + unitY;

            //绘制列标题
            for (int j = 0; j < 16; j++)
            {
                str = string.Format("{0}", j + 1);
                DrawText(g, new Rectangle(xl1 + j * ySpace, yPosition, ySpace, unitY),
                                      fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl1 + j * ySpace, yPosition, ySpace, unitY));
            }

            // Moves to the first data row.
            yPosition = yPosition + unitY;

            ////////////////  -->打印部件这里拿构件数据
            DrawText(g, new Rectangle(xPosition, yPosition, 50, _areaCountOfPage * unitY),   //_areaCountOfPage*unitY 每页打10的区域高度
                fontNormal, brushBlack, part.PartID, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition, 50, _areaCountOfPage * unitY));



            // Bottom of the data rows for a full page; the footer always starts here, even when
            // the loop below stops early on a short last page.
            int yB3 = yPosition + _areaCountOfPage * unitY;   //估计是页脚离顶部的高度

            //区域循环打印
            for (int aI = 0; aI < _areaCountOfPage; aI++)  //指定的10盖
            {
                // 测区编号
                str = string.Format("{0}", areaDataSN + 1);
                DrawText(g, new Rectangle(xl2, yPosition, 50, unitY),
                     fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl2, yPosition, 50, unitY));

                //取测区的数据
                CAreaData areaData = new CAreaData();
                // Reads the area at the running index; every cell in this row comes from it,
                // except the calculation carbonation value when the part is evaluated as a whole.
                areaData = part.GetArea(areaDataSN);
                for (int b = 0; b < 16; b++)
                {
                    // A negative reading marks a missing value and prints as "--"; others are
                    // printed as whole numbers.
                    if (areaData.GetRebondDataAt(b) < 0) str = "--";
                    else
                    {
                        int intReboundVal = areaData.GetRebondDataAt(b);
                        str = intReboundVal.ToString();
                    }

                    DrawText(g, new Rectangle(xl1 + b * ySpace, yPosition, ySpace, unitY),
                         fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(xl1 + b * ySpace, yPosition, ySpace, unitY));
                }

                //测区回弹均值
                if (areaData.AveVal <= 0.01) str = "--";
                else str = areaData.AveVal.ToString("N1");
                DrawText(g, new Rectangle(xl3, yPosition, ySpace * 2, unitY),
                         fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl3, yPosition, ySpace * 2, unitY));


                for (int f = 0; f < 3; f++)
                {
                    // Carbonation readings print with two decimals; negative means not measured
                    // and prints as "--".
                    if (areaData.GetCarbDataAt(f) >= 0) str = areaData.GetCarbDataAt(f).ToString("N2");
                    else str = "--";
                    DrawText(g, new Rectangle(xl4 + f * ySpace * 3 / 2, yPosition, ySpace * 3 / 2, unitY),
                             fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(xl4 + f * ySpace * 3 / 2, yPosition, ySpace * 3 / 2, unitY));
                }

                //测区碳化深度均值
                str = areaData.GetAveCarb();
                DrawText(g, new Rectangle(xl4 + 3 * ySpace * 3 / 2, yPosition, ySpace * 3 / 2, unitY),
                             fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl4 + 3 * ySpace * 3 / 2, yPosition, ySpace * 3 / 2, unitY));


                //用取哪个值作为依据
                if (part.PartEva == PartEvaluation.TestArea)
                    str = areaData.GetAveCarb();
                else
                    str = part.GetAveCarb();
                DrawText(g, new Rectangle(xl4 + 4 * ySpace * 3 / 2, yPosition, ySpace * 3 / 2, unitY),  //取测区参数
                             fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl4 + 4 * ySpace * 3 / 2, yPosition, ySpace * 3 / 2, unitY));


                //角度修正后均值
                if (areaData.AveVal + areaData.AngleModifyVal <= 0.01) str = "--";
                else str = (areaData.AveVal + areaData.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(xl5, yPosition, ySpace * 2, unitY),
                             fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl5, yPosition, ySpace * 2, unitY));



                //浇筑面修正后均值
                if (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal <= 0.01) str = "--";
                else str = (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(xl6, yPosition, ySpace * 2, unitY),
                             fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl6, yPosition, ySpace * 2, unitY));


                //测区换算值
                if (areaData.AreaStrength <= 0.0) str = "--";
                //混凝土设计强度下限
                else if (areaData.AreaStrength == Configuration.STRENGTH_MIN_MASK) str = part.csMinStrength;
                //混凝土设计强度上限
                else if (areaData.AreaStrength == Configuration.STRENGTH_MAX_MASK) str = part.csMaxStrength;
                else str = areaData.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(xl7, yPosition, ySpace * 2, unitY),
                             fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl7, yPosition, ySpace * 2, unitY));

                //泵送修正后均值
                if (areaData.AreaStrengthHS <= 0.0) str = "--";
                else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK) str = part.csMinStrength;//混凝土设计强度下限
                else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK) str = part.csMaxStrength;//混凝土设计强度上限
                else str = areaData.AreaStrengthHS.ToString("N1");
                DrawText(g, new Rectangle(xl7 + 2 * ySpace, yPosition, x1 - xl7 - 2 * ySpace, unitY),
                             fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(xl7 + 2 * ySpace, yPosition, x1 - xl7 - 2 * ySpace, unitY));


                // Advance the area index and the row; the index carries over between pages through
                // the page counter, not through this local.
                areaDataSN = areaDataSN + 1;
                yPosition = yPosition + unitY;

                //如果超过区域盖数就打断
                if (areaDataSN >= part.AreaCount)
                {
                    break;
                }
            }
            // Moves the part's page counter forward so the next call starts at the next block of
            // areas and its HasMorePages test looks at the next page.
            _pageInPartOffSet++;


            // Jumps to the fixed footer position so a short last page keeps the same footer
            // placement as a full one.
            yPosition = yB3;

            //检测浇筑面
            DrawText(g, new Rectangle(xPosition, yPosition, xl1 - xPosition, unitY),
                            fontNormal, brushBlack, "检测浇筑面", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition, xl1 - xPosition, unitY));

            //采用1-3 测试角度 或者泵送角度，碳化深度修正 GetTestSideString
            str = part.GetTestSideString(1);
            str = str + string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(xl1, yPosition, 6 * ySpace, unitY),
                    fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1, yPosition, 6 * ySpace, unitY));


            DrawText(g, new Rectangle(xPosition, yPosition + unitY, xl1 - xPosition, unitY),
                            fontNormal, brushBlack, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition + unitY, xl1 - xPosition, unitY));


            // The test angle row uses item 0 of the same string set.
            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(xl1, yPosition + unitY, 6 * ySpace, unitY),
                         fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1, yPosition + unitY, 6 * ySpace, unitY));

            //施工日期
            DrawText(g, new Rectangle(xPosition, yPosition + 2 * unitY, xl1 - xPosition, unitY),
                        fontNormal, brushBlack, "施工日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition + 2 * unitY, xl1 - xPosition, unitY));
            DateTime bTimer;
            // A missing pour date prints "--"; otherwise as year, month and day with no leading
            // zeros.
            if (part.PourTime == null)
            {
                str = "--";
            }
            else
            {
                bTimer = (DateTime)part.PourTime;
                str = bTimer.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(xl1, yPosition + 2 * unitY, 6 * ySpace, unitY),
                     fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1, yPosition + 2 * unitY, 6 * ySpace, unitY));


            // Middle footer block starts 6 units after xl1: design class, delivery method and test
            // date, each with a 3-unit label and a value reaching to xl3.
            DrawText(g, new Rectangle(xl1 + 6 * ySpace, yPosition, 3 * ySpace, unitY),
                    fontNormal, brushBlack, "砼设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 6 * ySpace, yPosition, 3 * ySpace, unitY));

            // When the design class is NonetestSite a backslash is printed in the cell instead of
            // the enum name.
            if (part.DesignClass == DesignClass.NonetestSite)
                str = "\\";
            else
                str = part.DesignClass.ToString();
            DrawText(g, new Rectangle(xl1 + 9 * ySpace, yPosition, xl3 - xl1 - 9 * ySpace, unitY),
                                  fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 9 * ySpace, yPosition, xl3 - xl1 - 9 * ySpace, unitY));


            DrawText(g, new Rectangle(xl1 + 6 * ySpace, yPosition + unitY, 3 * ySpace, unitY),
                                  fontNormal, brushBlack, "输送方式", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 6 * ySpace, yPosition + unitY, 3 * ySpace, unitY));

            // Only two delivery wordings exist: pumped when IsPump is set, non-pumped otherwise.
            if (part.IsPump)
                str = "泵送";
            else
                str = "非泵送";
            DrawText(g, new Rectangle(xl1 + 9 * ySpace, yPosition + unitY, xl3 - xl1 - 9 * ySpace, unitY),
                                  fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 9 * ySpace, yPosition + unitY, xl3 - xl1 - 9 * ySpace, unitY));


            DrawText(g, new Rectangle(xl1 + 6 * ySpace, yPosition + 2 * unitY, 3 * ySpace, unitY),
                                  fontNormal, brushBlack, "检测日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 6 * ySpace, yPosition + 2 * unitY, 3 * ySpace, unitY));
            if (part.TestTime == null)
            {
                str = "--";
            }
            else
            {

                bTimer = (DateTime)part.TestTime;
                str = bTimer.ToString("yyyy年M月d日");

                // The concrete age in days is appended after the test date only when it is
                // positive.
                if (part.Days > 0)
                    str = str + string.Format("(龄期:{0}天)", part.Days);
            }
            DrawText(g, new Rectangle(xl1 + 9 * ySpace, yPosition + 2 * unitY, xl3 - xl1 - 9 * ySpace, unitY),
                         fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl1 + 9 * ySpace, yPosition + 2 * unitY, xl3 - xl1 - 9 * ySpace, unitY));


            //回弹仪型号编号
            DrawText(g, new Rectangle(xl3, yPosition, ySpace, 4 * unitY),
                                  fontNormal, brushBlack, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3, yPosition, ySpace, 4 * unitY));

            int xBy = ySpace * 7 / 2;
            DrawText(g, new Rectangle(xl3 + ySpace, yPosition, xBy, unitY),
                                       fontNormal, brushBlack, "型\u3000\u3000号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace, yPosition, xBy, unitY));

            // Model, serial number, calibration value and certificate number come from GetStrings
            // 11, 10, 16 and 19 in that order down the rows.
            str = part.GetStrings(11);
            DrawText(g, new Rectangle(xl3 + ySpace + xBy, yPosition, 5 * ySpace, unitY),
                    fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace + xBy, yPosition, 5 * ySpace, unitY));


            DrawText(g, new Rectangle(xl3 + ySpace, yPosition + unitY, xBy, unitY),
                                           fontNormal, brushBlack, "编\u3000\u3000号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace, yPosition + unitY, xBy, unitY));

            str = part.GetStrings(10);
            DrawText(g, new Rectangle(xl3 + ySpace + xBy, yPosition + unitY, 5 * ySpace, unitY),
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace + xBy, yPosition + unitY, 5 * ySpace, unitY));


            DrawText(g, new Rectangle(xl3 + ySpace, yPosition + 2 * unitY, xBy, unitY),
                                                 fontNormal, brushBlack, "率 定 值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace, yPosition + 2 * unitY, xBy, unitY));

            str = part.GetStrings(16);
            DrawText(g, new Rectangle(xl3 + ySpace + xBy, yPosition + 2 * unitY, 5 * ySpace, unitY),
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace + xBy, yPosition + 2 * unitY, 5 * ySpace, unitY));


            DrawText(g, new Rectangle(xl3 + ySpace, yPosition + 3 * unitY, xBy, unitY),
                                                   fontNormal, brushBlack, "检定证号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace, yPosition + 3 * unitY, xBy, unitY));

            str = part.GetStrings(19);
            DrawText(g, new Rectangle(xl3 + ySpace + xBy, yPosition + 3 * unitY, 5 * ySpace, unitY),
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl3 + ySpace + xBy, yPosition + 3 * unitY, 5 * ySpace, unitY));


            //备注
            DrawText(g, new Rectangle(xl6, yPosition, ySpace, 5 * unitY),
                                                   fontNormal, brushBlack, "备\n\n注", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xl6, yPosition, ySpace, 5 * unitY));

            str = part.GetStrings(1);
            // Remarks text is inset 5 pixels top and bottom and drawn in multiline mode, while its
            // border uses the full five-row height.
            DrawText(g, new Rectangle(xl6 + ySpace, yPosition + 5, x1 - xl6 - ySpace, 5 * unitY - 10),
                                     fontNormal, brushBlack, str, PartPrintFormat.Alignment.Multiline);
            g.DrawRectangle(pen, new Rectangle(xl6 + ySpace, yPosition, x1 - xl6 - ySpace, 5 * unitY));


            // Jumps to the fourth footer row, below the three condition rows and level with the
            // last instrument row.
            yPosition = yPosition + 3 * unitY;
            //构件强度
            DrawText(g, new Rectangle(xPosition, yPosition, xl1 - xPosition, unitY),
                                           fontNormal, brushBlack, "强度(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition, xl1 - xPosition, unitY));

            str = part.PartConclusion;    //构件评定强度结果
            // The strength result cell ends at xl3 because the instrument block occupies the space
            // to its right on this row.
            DrawText(g, new Rectangle(xl1, yPosition, xl3 - xl1, unitY),
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(xl1, yPosition, xl3 - xl1, unitY));
            yPosition = yPosition + unitY;


            DrawText(g, new Rectangle(xPosition, yPosition, xl1 - xPosition, unitY),
                                         fontNormal, brushBlack, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(xPosition, yPosition, xl1 - xPosition, unitY));

            //标准采用工程对象的属性
            str = prj.GetSpecName(0);
            str = str + ", 测区强度换算采用";
            str = str + prj.GetCurveName(part.CalMode);  //2017-1-5
            // The standard row reaches to xl6; it sits below the instrument block and beside the
            // remarks block.
            DrawText(g, new Rectangle(xl1, yPosition, xl6 - xl1, unitY),
                                 fontNormal, brushBlack, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(xl1, yPosition, xl6 - xl1, unitY));
            yPosition = yPosition + unitY;

            //检测人员：及用户名，不管是用户名或是签字图片
            DrawText(g, new Rectangle(xPosition + ySpace, yPosition, 3 * ySpace, unitY),  //检测人员： GetPersons 属性
                                 fontNormal, brushBlack, "检测:", PartPrintFormat.Alignment.Left);

            if (GetSetting(2))
                DrawText(g, new Rectangle(xPosition + 6 * ySpace, yPosition, 3 * ySpace, unitY),
                                    fontNormal, brushBlack, "复核:", PartPrintFormat.Alignment.Left);
            if (GetSetting(3))
                DrawText(g, new Rectangle(xPosition + 11 * ySpace, yPosition, 3 * ySpace, unitY),
                                     fontNormal, brushBlack, "审核:", PartPrintFormat.Alignment.Left);

            //文字打印位置定义
            int xC1 = xPosition + ySpace + 40;      //检测人员
            int xC2 = xPosition + 6 * ySpace + 40;  //复核人员
            int xC3 = xPosition + 11 * ySpace + 40; //审核人员

            //检测、复核、审核人员
            if (GetSetting(4))
            {            //文字打印
                DrawText(g, new Rectangle(xC1, yPosition, 3 * ySpace, unitY),   //检测人员
                                    fontNormal, brushBlack, part.GetPersons(0), PartPrintFormat.Alignment.Left);

                if (GetSetting(2))
                {
                    DrawText(g, new Rectangle(xC2, yPosition, 3 * ySpace, unitY),  //复核人员
                                            fontNormal, brushBlack, part.GetPersons(1), PartPrintFormat.Alignment.Left);
                }
                if (GetSetting(3))
                {
                    DrawText(g, new Rectangle(xC3, yPosition, 3 * ySpace, unitY),  //审核人员
                                           fontNormal, brushBlack, part.GetPersons(2), PartPrintFormat.Alignment.Left);

                }

            }
            else if (GetSetting(5))  //签字图片的显示
            {           //图片打印
                // Signature images are drawn from the paths given by GetPersonPath at the same
                // positions the names would take.
                PrintImage(g, xC1, yPosition, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, xC2, yPosition, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, xC3, yPosition, part.GetPersonPath(2));

            }

            //资源释放
            fontTitle.Dispose();
            fontNormal.Dispose();
            fontNormalBold.Dispose();
            pen.Dispose();
            brushBlack.Dispose();
            strFormat.Dispose();
        }
    }
}
