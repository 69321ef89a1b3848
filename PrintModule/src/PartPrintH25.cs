/*
 * Draws one landscape page of a concrete rebound-hammer test record for a single structural member
 * onto a Windows Forms print page. Each Print call works out where this page starts in the
 * member's list of test areas from the page-in-part counter. It lays out a fixed grid of 25-unit
 * rows and 37-unit columns, fills up to ten area rows, then draws the summary, instrument,
 * standard, remark, signature and date blocks below. It sets HasMorePages when areas remain and
 * then advances the counter, so the print loop must keep calling Print for the same part until
 * HasMorePages is false. The counter is read as both _pageInPartOffSet and PageInPartOffSet, and
 * the constructor starts it at zero.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// One page layout derived from PartPrintFormat. The constructor fixes ten areas per page and
    /// starts the page and part-page counters; Print consumes and advances them.
    /// </summary>
    [Serializable]
    class PartPrintH25 : PartPrintFormat
    {
        public PartPrintH25() 
        {
            // Display name and descriptive note shown for this layout; they do not affect drawing.
            _name = "横向25-示例单位";
            _note = "打印方向：纵向打印\r\n 创建时间：2014-11-6";
            _isTransversePrint = true;
            // Ten areas per page. The grid heights used in Print (11-row column lines, the 10-row
            // ID and dm cells, the 18-row outer border) assume this value, so changing it means
            // changing those counts too.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            // Zero-based page index within the current part; Print uses it to pick the first area
            // and increments it after each page.
            PageInPartOffSet = 0;
        }

        public override void Print(DataModule.CProject prj, DataModule.CPartData part, PrintPageEventArgs e)
        {
            // The table is widened 20 units past the left and right margins to fit 26 columns of
            // 37 units, while the top stays on the margin.
            int Margin = 20;
            int pgLeft_X = e.MarginBounds.Left - Margin;
            int pgTop_Y = e.MarginBounds.Top;
            int pgRight_X = e.MarginBounds.Right + Margin;
            int pgCell_Height = 25;
            int pgCell_Width = 37;

            int pgWidth = pgRight_X - pgLeft_X;

            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontContent = new Font("宋体", 11);
            Font fontTable = new Font("宋体", 12, FontStyle.Bold);
            Font fontSmall = new Font("宋体", 9);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            sFormat.FormatFlags = StringFormatFlags.LineLimit;
            int pgLeft = pgLeft_X;
            int pgTop = pgTop_Y;
            // First area drawn on this page. For example, page index 2 with ten areas per page
            // starts at area 20.
            int areaStart = _pageInPartOffSet * AreaCountOfPage;

            // see if more pages are needed
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Number of pages this part will take, using the same formula as above; 25 areas gives
            // 3.
            int todayCount = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // The page-number text is drawn when the part spans more than one page or when
            // TableSets[0] is off, and only if TableSets[1] is on. The page blanks are left empty
            // and PageOffSet is advanced for the next page.
            if (todayCount > 1 || !TableSets[0])
            {
                // print page info
                if (TableSets[1])
                {
                    string pageInfo = string.Format("第   页/共   页");
                    DrawText(g, new Rectangle(pgRight_X - 100, pgTop, 100, pgCell_Height), fontContent, brush, pageInfo, Alignment.Right);
                    PageOffSet++;
                }
            }

            // title
            DrawText(g, new Rectangle(pgLeft, pgTop, pgWidth, pgCell_Height), fontTable, brush, BaseUnitTable.Field_Name, Alignment.Center);
            // The record code is drawn left-aligned in the same row as the centred field name, so
            // both share one rectangle.
            DrawText(g, new Rectangle(pgLeft, pgTop, pgWidth, pgCell_Height), fontContent, brush, "XXJC/JLB801/C00", Alignment.Left);
            pgTop += pgCell_Height;
            DrawText(g, new Rectangle(pgLeft, pgTop, pgWidth, pgCell_Height), fontTitle, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 表", Alignment.Center);
            pgTop += pgCell_Height;

            // Wtdw
            DrawText(g, new Rectangle(pgLeft, pgTop, pgWidth, pgCell_Height), fontContent, brush, "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            DrawText(g, new Rectangle(pgRight_X - 300, pgTop, 300, pgCell_Height), fontContent, brush, "委托编号:" + prj.GetBasicString(2), Alignment.Left);
            pgTop += pgCell_Height;

            // location
            DrawText(g, new Rectangle(pgLeft, pgTop, pgWidth, pgCell_Height), fontContent, brush, "工程名称:" + prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(pgRight_X - 300, pgTop, 300, pgCell_Height), fontContent, brush, "构件名称:" + part.PartName, Alignment.Left);
            pgTop += pgCell_Height;

            // 数据列表
            int Left0 = pgLeft;
            int Left1 = pgLeft + pgCell_Width;
            int Left2 = pgLeft + 2 * pgCell_Width;
            int Left3 = pgLeft + 18 * pgCell_Width;
            int Left4 = pgLeft + 19 * pgCell_Width;
            int Left5 = pgLeft + 24 * pgCell_Width;
            string s = string.Empty;
            // outside border
            g.DrawRectangle(pen, new Rectangle(pgLeft, pgTop, pgWidth, 18 * pgCell_Height));
            Rectangle rect = new Rectangle(Left0, pgTop, Left2 - Left0, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, rect);
            rect = new Rectangle(Left2, pgTop, Left3 - Left2, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "回           弹           值", Alignment.Center);
            g.DrawRectangle(pen, rect);
            // Rm spans both header rows, so the second header row draws no label in this column.
            rect = new Rectangle(Left3, pgTop, Left4 - Left3, 2 * pgCell_Height);
            DrawText(g, rect, fontContent, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, rect);
            rect = new Rectangle(Left4, pgTop, Left5 - Left4, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "碳化深度di（mm)", Alignment.Center);
            g.DrawRectangle(pen, rect);
            rect = new Rectangle(Left5, pgTop, pgRight_X - Left5, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "强度值", Alignment.Center);
            g.DrawRectangle(pen, rect);
            pgTop += pgCell_Height;


            // 构件号
            rect = new Rectangle(Left0, pgTop, pgCell_Width, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "构件", Alignment.Center);
            g.DrawRectangle(pen, rect);

            DrawText(g, new Rectangle(Left1, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, "测区", Alignment.Center);
            // Each column's line runs 11 rows, covering the sub-header plus the ten area rows, so
            // horizontal lines are only needed per row later.
            g.DrawRectangle(pen, new Rectangle(Left1, pgTop, pgCell_Width, 11 * pgCell_Height));

            for (int i = 1; i < 17; i++)
            {
                DrawText(g, new Rectangle(Left2 + (i - 1) * pgCell_Width, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, i.ToString(), Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(Left2 + (i - 1) * pgCell_Width, pgTop, pgCell_Width, 11 * pgCell_Height));
            }

            for (int i = 1; i < 4; i++)
            {
                DrawText(g, new Rectangle(Left4 + (i - 1) * pgCell_Width, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, i.ToString(), Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(Left4 + (i - 1) * pgCell_Width, pgTop, pgCell_Width, 11 * pgCell_Height));
            }

            rect = new Rectangle(Left4 + 3 * pgCell_Width, pgTop, pgCell_Width, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "dmin", Alignment.Center);
            // dm gets a one-row header and a separate ten-row box below it, because one part-level
            // average carbonation value is written across all area rows rather than one per area.
            DrawText(g, new Rectangle(Left4 + 4 * pgCell_Width, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, "dm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(Left4 + 4 * pgCell_Width, pgTop, pgCell_Width, pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(Left4 + 4 * pgCell_Width, pgTop + pgCell_Height, pgCell_Width, 10 * pgCell_Height));

            rect = new Rectangle(Left5, pgTop, pgCell_Width + 10, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(Left5, pgTop, pgCell_Width + 10, 11 * pgCell_Height));

            // Works out to pgRight_X - Left5, the width of the correction plus strength block,
            // because Left1 + 23 cells equals pgLeft + 24 cells.
            int width = pgRight_X - (Left1 + 23 * pgCell_Width);
            DrawText(g, new Rectangle(Left5 + pgCell_Width + 10, pgTop, pgRight_X - (Left5 + pgCell_Width + 10), pgCell_Height), fontContent, brush, "换算值Mpa", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(Left5 + pgCell_Width + 10, pgTop, pgRight_X - (Left5 + pgCell_Width + 10), 11 * pgCell_Height));

            pgTop += pgCell_Height;

            // data
            rect = new Rectangle(Left0, pgTop, pgCell_Width, _areaCountOfPage * pgCell_Height);
            DrawText(g, rect, fontContent, brush, part.PartID, Alignment.Center);

            // The summary row's top is saved here because the area loop may stop early on a short
            // last page. The summary must still land below the full ten-row grid.
            int carbRelTop = pgTop + _areaCountOfPage * pgCell_Height;

            // The part-level average carbonation is left blank when the part is marked
            // IS_UNQUALIFIED_FACT; the same rule is used again in the instrument block.
            if (part.PartEva == PartEvaluation.IS_UNQUALIFIED_FACT)
                s = "";
            else
                s = part.GetAveCarb();

            DrawText(g, new Rectangle(Left4 + 4 * pgCell_Width, pgTop, pgCell_Width, 10 * pgCell_Height), fontContent, brush, s, Alignment.Center);

            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // area index
                s = string.Format("{0}", areaStart + 1);
                DrawText(g, new Rectangle(Left1, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);

                // long border line
                g.DrawRectangle(pen, new Rectangle(Left1, pgTop, 22 * pgCell_Width, pgCell_Height));
                g.DrawRectangle(pen, new Rectangle(Left1 + 23 * pgCell_Width, pgTop, width, pgCell_Height));

                CAreaData data = new CAreaData();
                data = part.GetArea(areaStart);

                for (int j = 0; j < 16; j++)
                {
                    // A negative reading means no value and prints as blank. Otherwise the reading
                    // is shown as an integer.
                    if (data.GetRebondDataAt(j) < 0)
                        s = string.Empty;
                    else
                    {
                        int tmp = data.GetRebondDataAt(j);
                        s = tmp.ToString();
                    }
                    DrawText(g, new Rectangle(Left2 + j * pgCell_Width, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);
                }

                // 平均回弹值
                if (data.AveVal <= 0.01) s = "";
                else s = data.AveVal.ToString("N1");
                DrawText(g, new Rectangle(Left3, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);

                for (int j = 0; j < 3; j++)
                {
                    double val = data.GetCarbDataAt(j);
                    // Carbonation readings use two decimals, and negative values mean not
                    // measured.
                    if (val >= 0)
                    {
                        s = val.ToString("N2");
                    }
                    else s = "";

                    DrawText(g, new Rectangle(Left4 + j * pgCell_Width, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);
                }

                // 平均碳化深度
                DrawText(g, new Rectangle(Left4 + 3 * pgCell_Width, pgTop, pgCell_Width, pgCell_Height), fontContent, brush, data.GetAveCarb().Replace("--", ""), Alignment.Center);

                // 修正值
                if (Math.Abs(data.PumpModifyVal) <= 0.01) s = "";
                else s = data.PumpModifyVal.ToString("N1");
                DrawText(g, new Rectangle(Left5, pgTop, pgCell_Width + 10, pgCell_Height), fontContent, brush, s, Alignment.Center);

                // 强度值
                if (data.AreaStrengthHS <= 0)
                    s = "";
                else if (data.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    s = part.csMinStrength;
                else if (data.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    s = part.csMaxStrength;
                else s = data.AreaStrengthHS.ToString("N1");

                DrawText(g, new Rectangle(Left5 + pgCell_Width + 10, pgTop, pgCell_Width + 30, pgCell_Height), fontContent, brush, s, Alignment.Center);

                areaStart++;
                pgTop += pgCell_Height;

                // Stops when the part's areas run out. For example, with 25 areas the third page
                // draws areas 21 to 25 and leaves the remaining five grid rows empty.
                if (areaStart >= part.AreaCount)
                    break;
            }

            // Advances the page-in-part counter so the next Print call starts at the following
            // block of ten areas.
            _pageInPartOffSet++;

            pgTop = carbRelTop;
            // 平均值 dma
            rect = new Rectangle(Left1, pgTop, 3 * pgCell_Width, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "平均值 (MPa)", Alignment.Center);
            g.DrawRectangle(pen, rect);
            // Result index 1 fills the mean cell; index 3 is the standard deviation, index 2 the
            // minimum and index 0 the estimate. In each one "--" is stripped so missing results
            // print blank.
            DrawText(g, new Rectangle(Left1 + 3 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetResultString(1).Replace("--", ""), Alignment.Center);

            // 标准差Sdma
            rect = new Rectangle(Left2 + 5 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "标准差 (MPa)", Alignment.Center);
            g.DrawRectangle(pen, rect);
            DrawText(g, new Rectangle(Left2 + 8 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetResultString(3).Replace("--", ""), Alignment.Center);

            // 最小值fcu,min
            rect = new Rectangle(Left2 + 11 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "最小值 (MPa)", Alignment.Center);
            g.DrawRectangle(pen, rect);
            rect = new Rectangle(Left2 + 14 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height);
            DrawText(g, rect, fontContent, brush, part.GetResultString(2).Replace("--", ""), Alignment.Center);
            g.DrawRectangle(pen, rect);

            // 推定值fcu，e
            rect = new Rectangle(Left4, pgTop, 4 * pgCell_Width, pgCell_Height);
            DrawText(g, rect, fontContent, brush, "推定值 (MPa)", Alignment.Center);
            g.DrawRectangle(pen, rect);
            DrawText(g, new Rectangle(Left4 + 4 * pgCell_Width, pgTop, 4 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetResultString(0).Replace("--", ""), Alignment.Center);

            pgTop += pgCell_Height;

            // border
            g.DrawRectangle(pen, new Rectangle(pgLeft, pgTop, pgWidth, 3 * pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(pgLeft, pgTop + pgCell_Height, 13 * pgCell_Width, pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(pgLeft + 14 * pgCell_Width, pgTop + pgCell_Height, pgRight_X - (pgLeft + 14 * pgCell_Width), pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(pgLeft + 3 * pgCell_Width, pgTop, 4 * pgCell_Width, 3 * pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(Left2 + 8 * pgCell_Width, pgTop, 3 * pgCell_Width, 3 * pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(Left2 + 12 * pgCell_Width, pgTop, 3 * pgCell_Width, 3 * pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(Left4 + 2 * pgCell_Width, pgTop, pgRight_X - (Left4 + 2 * pgCell_Width), pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(Left4 + 2 * pgCell_Width, pgTop + pgCell_Height, 3 * pgCell_Width, 2 * pgCell_Height));

            DrawText(g, new Rectangle(pgLeft, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "检测浇筑面", Alignment.Center);
            s = part.GetTestSideString(1);
            // The cast-face cell combines side string 1 with sides 2 and 3 in brackets. For
            // example, values A, B, C print as "A(B、C)".
            s += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(pgLeft + 3 * pgCell_Width, pgTop, 4 * pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 5 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "砼设计等级", Alignment.Center);
            // A part with no design class prints a backslash instead of the enum name.
            if (part.DesignClass == DesignClass.None)
                s = "\\";
            else s = part.DesignClass.ToString();
            DrawText(g, new Rectangle(Left2 + 8 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);
            // Newlines stack the three characters vertically in a three-row-tall cell.
            DrawText(g, new Rectangle(Left2 + 11 * pgCell_Width, pgTop, pgCell_Width, 3 * pgCell_Height), fontContent, brush, "回\n弹\n仪", Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 12 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "型  号", Alignment.Center);
            // String 11 fills the hammer model cell and string 10 fills the hammer serial-number
            // cell below it.
            DrawText(g, new Rectangle(Left2 + 15 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetStrings(11), Alignment.Center);
            DrawText(g, new Rectangle(Left4 + 2 * pgCell_Width, pgTop, pgRight_X - (Left4 + 2 * pgCell_Width), pgCell_Height), fontContent, brush, "碳化深度测定仪", Alignment.Center);
            pgTop += pgCell_Height;

            DrawText(g, new Rectangle(pgLeft, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "测试角度", Alignment.Center);
            // Side string 0 fills the test-angle cell, separate from the cast-face strings above.
            DrawText(g, new Rectangle(pgLeft + 3 * pgCell_Width, pgTop, 4 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetTestSideString(0), Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 5 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "平均碳化深度", Alignment.Center);
            if (part.PartEva == PartEvaluation.IS_UNQUALIFIED_FACT)
                s = "";
            else
                s = part.GetAveCarb();

            DrawText(g, new Rectangle(Left2 + 8 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 12 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "主机编号", Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 15 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetStrings(10), Alignment.Center);
            DrawText(g, new Rectangle(Left4 + 2 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "规格型号", Alignment.Center);
            DrawText(g, new Rectangle(Left5, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "8mm", Alignment.Center);
            pgTop += pgCell_Height;

            DrawText(g, new Rectangle(pgLeft, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "泵送混凝土", Alignment.Center);
            DrawText(g, new Rectangle(pgLeft + 3 * pgCell_Width, pgTop, 4 * pgCell_Width, pgCell_Height), fontContent, brush, part.IsPump ? "泵送" : "非泵送", Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 5 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "测区强度换算", Alignment.Center);
            // The strength-conversion value cell is drawn with an empty string.
            s = "";
            DrawText(g, new Rectangle(Left2 + 8 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, s, Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 12 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "率定值范围", Alignment.Center);
            DrawText(g, new Rectangle(Left2 + 15 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "80±2", Alignment.Center);
            DrawText(g, new Rectangle(Left4 + 2 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "管理编号", Alignment.Center);
            DrawText(g, new Rectangle(Left5, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "YQ-LX-035-01", Alignment.Center);
            pgTop += pgCell_Height;

            // The label box spans the sample and standard rows. The full-width rectangle separates
            // the sample row from the standard row.
            g.DrawRectangle(pen, new Rectangle(Left0, pgTop, 3 * pgCell_Width, 2 * pgCell_Height));
            g.DrawRectangle(pen, new Rectangle(Left0, pgTop, pgWidth, pgCell_Height));
            DrawText(g, new Rectangle(Left0, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "样品概况", Alignment.Center);
            DrawText(g, new Rectangle(Left0 + 3 * pgCell_Width, pgTop, 23 * pgCell_Width, pgCell_Height), fontSmall, brush, "□砼用料符合国家有关标准  □无引气型外加剂 □采用符合GB50204规定模板 □自然养护7d（气干）以上 □龄期为14～1000d □抗压强度:10～60MPa", Alignment.Left);
            pgTop += pgCell_Height;
            DrawText(g, new Rectangle(Left0, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "执行标准", Alignment.Center);
            // The standard text runs from the label to Left4, where the remarks label begins.
            DrawText(g, new Rectangle(Left0 + 3 * pgCell_Width, pgTop, Left4 - Left0 - 3 * pgCell_Width, pgCell_Height), fontContent, brush, prj.GetSpecName(0), Alignment.Left);
            DrawText(g, new Rectangle(Left4, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "备 注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(Left4, pgTop, 3 * pgCell_Width, pgCell_Height));
            DrawText(g, new Rectangle(Left4 + 3 * pgCell_Width, pgTop, 4 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetStrings(1), Alignment.Left);

            pgTop += pgCell_Height;

            DrawText(g, new Rectangle(Left1 + pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "检测:", Alignment.Left);
            // Setting 2 turns on the reviewer column; without it, only the tester's label and name
            // or signature are drawn.
            if (GetSetting(2))
                DrawText(g, new Rectangle(Left1 + 6 * pgCell_Width, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, "复核:", Alignment.Left);

            // Positions of the tester and reviewer names or signature images, 40 units after their
            // labels, and of the date block further right.
            int left_1 = Left1 + pgCell_Width + 40;
            int left_2 = Left1 + 6 * pgCell_Width + 40;
            int left_3 = Left1 + 11 * pgCell_Width + 40;
            // Setting 4 prints the person names as text. Setting 5, checked only when 4 is off,
            // prints signature images from file paths. If neither is on, the signature slots stay
            // blank.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(left_1, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(left_2, pgTop, 3 * pgCell_Width, pgCell_Height), fontContent, brush, part.GetPersons(1), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, left_1, pgTop, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, left_2, pgTop, part.GetPersonPath(1));
            }

            DateTime dt = DateTime.Now;
            // Pour and test dates print as year, month and day in Chinese form. A missing date
            // leaves only the label, so the DateTime.Now default is never printed.
            if (part.PourTime.HasValue)
            {
                dt = (DateTime)part.PourTime;
                s = string.Format(dt.ToString("yyyy年M月d日"));
            }
            else
                s = "";
            DrawText(g, new Rectangle(left_3, pgTop, 5 * pgCell_Width, pgCell_Height), fontContent, brush, "浇筑日期：" + s, Alignment.Left);
            if (part.TestTime.HasValue)
            {
                dt = (DateTime)part.TestTime;
                s = string.Format(dt.ToString("yyyy年M月d日"));
            }
            else
                s = "";
            // The test date is placed seven cells right of the pour date, on the same row.
            DrawText(g, new Rectangle(left_3 + 7 * pgCell_Width, pgTop, 5 * pgCell_Width, pgCell_Height), fontContent, brush, "检测日期：" + s, Alignment.Left);

            fontTitle.Dispose();
            fontContent.Dispose();
            fontTable.Dispose();
            sFormat.Dispose();
            fontSmall.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
