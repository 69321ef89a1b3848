/*
 * Draws one portrait page of a rebound-test record for a single member on each Print call. It sets
 * e.HasMorePages so the printing system calls it again until every test area of the member has
 * been drawn. The page is built top to bottom: a header grid of project and member details, a
 * raw-data block with sixteen readings and three carbonation depths per area, and an equipment
 * block. Below these come a ten-column strength table whose correction rows depend on project
 * settings, and a footer with curve, standard, remarks and sign-offs. PageInPartOffSet is kept
 * between calls and picks which areas a page shows, and PageOffSet drives the printed page number.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// A print format that lays out one page per Print call. The constructor fixes its layout
    /// choices, and Print reads and advances the paging counters it uses.
    /// </summary>
    [Serializable]
    public class PartPrintV24: PartPrintFormat
    {
        /// <summary>
        /// Fixes the format as portrait with ten test areas per page. Print uses that count both to
        /// pick a page's areas and to size the fixed ten-row and ten-column blocks.
        /// PageInPartOffSet starts at 0 so the first call begins with the member's first area.
        /// PageOffSet and TotalPageCount feed only the page-number caption.
        /// </summary>
        public PartPrintV24()
        {
            _name = "纵向24-威海文登";
            _note = "打印方向：纵向打印\r\n创建时间：2016-10-16";
            _isTransversePrint = false;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }


        /// <summary>
        /// Called once per printed page. Each call draws the areas starting at the page index times
        /// the areas per page, then advances that index before returning, so successive calls walk
        /// through the member. Printing starts from whatever page index is current, so it must be
        /// zero for a member's first page. e.HasMorePages tells the printing system whether another
        /// call is needed.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            //设置表格相关参数
            int left = e.MarginBounds.Left - 50;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 50;
            // Row height is 25, a reading cell is one unit wider at 26, and title rows are 30, all
            // in the page's drawing units. The table runs 50 past each side margin, so totalWide
            // is the margin width plus 100.
            int textSize = 25;
            int thirdWide = 30;
            int oneWide = textSize + 1;
            int totalWide = right - left;

            //得到绘图对象和相关画笔格式对象
            Graphics g = e.Graphics;
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontText = new Font("宋体", 11);
            Font fontSubTitle = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            // Centred in both directions and limited to whole lines. It is used only by the two
            // title strings drawn directly with DrawString. All other text goes through DrawText
            // with its own alignment argument.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int markLeft = left;
            int markTop = top;
            // First area index for this page is the page index times ten, so page 0 starts at area
            // 0 and page 2 at area 20. Two copies are kept because the raw-data loop and the
            // strength-table loop each advance their own counter over the same areas.
            int testSideOffSet = _pageInPartOffSet * AreaCountOfPage;
            int testRabOffSet = testSideOffSet;
            // Comparing against (AreaCount - 1) / 10 gives the index of the member's last page.
            // With 23 areas it is 22 / 10 = 2, so pages 0 and 1 ask for another page and page 2
            // ends the member. With exactly 20 areas it is 1, so no empty third page is requested.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)	//如果不是在一个构件最后的记录页码 
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // The same integer arithmetic gives the page count: 23 areas make 3 pages and 10 areas
            // make 1.
            int pageCountOfPart = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The page caption appears only when TableSets[1] is set and either this member needs
            // more than one page or TableSets[0] is clear. PageOffSet is printed plus one, and it
            // advances only when a caption is actually drawn.
            if ((pageCountOfPart > 1 || !TableSets[0]) && TableSets[1])
            {
                string strPage = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g,
                    new Rectangle(right - 300, markTop - 40, 300, textSize),
                    fontText,
                    brush,
                    strPage,
                    Alignment.Right);
                PageOffSet++;
            }

            // Two centred title rows, each thirdWide high: the unit name from BaseUnitTable, then
            // the form title.
            g.DrawString(BaseUnitTable.Field_Name, fontSubTitle, brush, new Rectangle(markLeft, markTop, totalWide, thirdWide), format);
            markTop += thirdWide;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", fontTitle, brush, new Rectangle(markLeft, markTop, totalWide, thirdWide), format);
            markTop += thirdWide;
            // Column boundaries for the header grid, in units of oneWide (26). There is a 3-unit
            // label column, an 11-unit value column from firstLeft to firstRight, a second 3-unit
            // label from firstRight to secondLeft, and then values out to the right edge.
            // secondRight and thirdLeft are reused by the raw-data block for its average and
            // carbonation columns.
            int firstLeft = markLeft + 3 * oneWide;
            int firstRight = firstLeft + 11 * oneWide;
            int secondLeft = firstRight + 3 * oneWide;
            int secondRight = firstLeft + 16 * oneWide;
            int thirdLeft = secondRight + 2 * oneWide;
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;


            // Leaves a gap of 30 below the titles before the grid starts.
            markTop += 30;
            // Each cell pairs a DrawText for its content with a DrawRectangle of the same bounds
            // for its border. This first row holds the commissioning unit and number, from
            // prj.GetBasicString(1) and (2).
            DrawText(g, new Rectangle(markLeft, markTop, firstLeft - markLeft, textSize), fontText, brush, "委托单位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, firstLeft - markLeft, textSize));
            DrawText(g, new Rectangle(firstLeft, markTop, firstRight - firstLeft, textSize), fontText, brush, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(firstLeft, markTop, firstRight - firstLeft, textSize));
            DrawText(g, new Rectangle(firstRight, markTop, secondLeft - firstRight, textSize), fontText, brush, "委托编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstRight, markTop, secondLeft - firstRight, textSize));
            DrawText(g, new Rectangle(secondLeft, markTop, right - secondLeft, textSize), fontText, brush, prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(secondLeft, markTop, right - secondLeft, textSize));

            markTop += textSize;
            // This row is 40 high instead of textSize, so a long project name can take two lines.
            DrawText(g, new Rectangle(markLeft, markTop, firstLeft - markLeft, 40), fontText, brush, "工程名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, firstLeft - markLeft, 40));
            string prjName = prj.PrjName;
            // Names longer than 15 characters get a line break after the 15th character. For
            // example, a 20-character name shows 15 characters, then the remaining 5.
            if (prjName.Length > 15)
                prjName = prjName.Insert(15, "\n");
            DrawText(g, new Rectangle(firstLeft, markTop, firstRight - firstLeft, 40), fontText, brush, prjName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(firstLeft, markTop, firstRight - firstLeft, 40));
            DrawText(g, new Rectangle(firstRight, markTop, secondLeft - firstRight, 40), fontText, brush, "设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstRight, markTop, secondLeft - firstRight, 40));
            string strTemp;
            // A member with no design class shows a backslash instead of the enum name.
            if (part.DesignClass == DesignClass.C_None)
                strTemp = "\\";
            else
                strTemp = part.DesignClass.ToString();
            DrawText(g, new Rectangle(secondLeft, markTop, right - secondLeft, 40), fontText, brush, strTemp, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(secondLeft, markTop, right - secondLeft, 40));


            markTop += 40;
            DrawText(g, new Rectangle(markLeft, markTop, firstLeft - markLeft, textSize), fontText, brush, "构件名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, firstLeft - markLeft, textSize));
            DrawText(g, new Rectangle(firstLeft, markTop, right - firstLeft, textSize), fontText, brush, part.PartName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(firstLeft, markTop, right - firstLeft, textSize));

            markTop += textSize;
            // First of two header rows for the raw-data block. This row carries the group labels
            // and the next one numbers each column. The Rm cell is two rows high so it spans both.
            DrawText(g, new Rectangle(markLeft, markTop, firstLeft - markLeft, textSize), fontText, brush, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, firstLeft - markLeft, textSize));
            DrawText(g, new Rectangle(firstLeft, markTop, 16 * oneWide, textSize), fontText, brush, "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft, markTop, 16 * oneWide, textSize));
            DrawText(g, new Rectangle(secondRight, markTop, thirdLeft - secondRight, 2 * textSize), fontText, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(secondRight, markTop, thirdLeft - secondRight, 2 * textSize));
            DrawText(g, new Rectangle(thirdLeft, markTop, right - thirdLeft, textSize), fontText, brush, "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(thirdLeft, markTop, right - thirdLeft, textSize));

            markTop += textSize;
            // The first label column is split at 1.5 units (39), so the member ID and the area
            // number each get a column in the rows below.
            int middleLeft = (int)(markLeft + 1.5 * oneWide);
            DrawText(g, new Rectangle(markLeft, markTop, middleLeft - markLeft, textSize), fontText, brush, "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, middleLeft - markLeft, textSize));

            DrawText(g, new Rectangle(middleLeft, markTop, firstLeft - middleLeft, textSize), fontText, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(middleLeft, markTop, firstLeft - middleLeft, textSize));

            // Numbers the sixteen reading columns 1 to 16, each one unit wide, starting at
            // firstLeft.
            for (int i = 0; i < 16; i++)
            {
                strTemp = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(firstLeft + i * oneWide, markTop, oneWide, textSize), fontText, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(firstLeft + i * oneWide, markTop, oneWide, textSize));
            }
            for (int i = 0; i < 3; i++)
            {
                strTemp = string.Format("{0}", i + 1);
                // Each carbonation cell is 1.5 units wide. Multiplying before dividing keeps this
                // exact in integers: 26 * 3 / 2 = 39, and for i = 2 the offset is 52 * 3 / 2 = 78.
                // Dividing first would lose half a unit whenever oneWide is odd, for example 25 /
                // 2 * 3 = 36 instead of 37.
                DrawText(g, new Rectangle(thirdLeft + i * oneWide * 3 / 2, markTop, oneWide * 3 / 2, textSize), fontText, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(thirdLeft + i * oneWide * 3 / 2, markTop, oneWide * 3 / 2, textSize));
            }
            // avLeft sits after three 1.5-unit cells, 3 * 26 * 3 / 2 = 117 past thirdLeft. The
            // average column takes the rest of the width.
            int avLeft = thirdLeft + 3 * oneWide * 3 / 2;
            DrawText(g, new Rectangle(avLeft, markTop, right - avLeft, textSize), fontText, brush, "平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(avLeft, markTop, right - avLeft, textSize));

            markTop += textSize;
            // Fixed top of the block below the ten data rows. It is computed from the full ten
            // rows, not from how many areas are drawn, so on a short last page the equipment block
            // stays in the same place.
            int testAddTop = markTop + _areaCountOfPage * textSize;
            // The member ID fills one merged cell spanning all ten data rows. The outer frame is
            // drawn at full size, so unused rows on a last page are still enclosed.
            DrawText(g, new Rectangle(markLeft, markTop, middleLeft - markLeft, _areaCountOfPage * textSize), fontText, brush, part.PartID, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, middleLeft - markLeft, _areaCountOfPage * textSize));
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, totalWide, _areaCountOfPage * textSize));
            // One row per area. The number shown is the zero-based area index plus one, so the
            // second page numbers its rows from 11.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                strTemp = string.Format("{0}", testSideOffSet + 1);
                DrawText(g, new Rectangle(middleLeft, markTop, firstLeft - middleLeft, textSize), fontText, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(middleLeft, markTop, firstLeft - middleLeft, textSize));

                CAreaData area = new CAreaData();
                area = part.GetArea(testSideOffSet);
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading counts as absent and prints as "--". Other readings print
                    // as whole numbers.
                    if (area.GetRebondDataAt(j) < 0)
                        strTemp = "--";
                    else
                    {
                        int iTemp = area.GetRebondDataAt(j);
                        strTemp = iTemp.ToString();
                    }

                    DrawText(g, new Rectangle(firstLeft + j * oneWide, markTop, oneWide, textSize), fontText, brush, strTemp, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(firstLeft + j * oneWide, markTop, oneWide, textSize));
                }
                // An average at or below 0.01 counts as not measured and prints "--". Otherwise it
                // prints with one decimal.
                if (area.AveVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(secondRight, markTop, thirdLeft - secondRight, textSize), fontText, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(secondRight, markTop, thirdLeft - secondRight, textSize));
                for (int j = 0; j < 3; j++)
                {
                    // Carbonation depths follow the same rule as readings, with negative meaning
                    // absent, but print with two decimals. The per-area average comes already
                    // formatted from GetAveCarb.
                    if (area.GetCarbDataAt(j) < 0)
                        strTemp = "--";
                    else
                        strTemp = area.GetCarbDataAt(j).ToString("N2");
                    DrawText(g, new Rectangle(thirdLeft + j * oneWide * 3 / 2, markTop, oneWide * 3 / 2, textSize), fontText, brush, strTemp, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(thirdLeft + j * oneWide * 3 / 2, markTop, oneWide * 3 / 2, textSize));
                }
                strTemp = area.GetAveCarb();
                DrawText(g, new Rectangle(avLeft, markTop, right - avLeft, textSize), fontText, brush, strTemp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(avLeft, markTop, right - avLeft, textSize));
                testSideOffSet++;
                markTop += textSize;

                // Stops once the member's last area is drawn, leaving the remaining rows of the
                // frame empty.
                if (testSideOffSet >= part.AreaCount)
                    break;
            }

            // Advances the page index for the next Print call. The strength table below reads its
            // areas through testRabOffSet, captured earlier, so moving the index here does not
            // change what this page shows.
            _pageInPartOffSet++;	//指向下一打印页
            // Jumps to the fixed position below the ten data rows rather than continuing from the
            // current row.
            markTop = testAddTop;
            DrawText(g, new Rectangle(markLeft, markTop, firstLeft - markLeft, 2 * textSize), fontText, brush, "测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, firstLeft - markLeft, 2 * textSize));
            TestSurState tss = part.SideState;
            // The surface-state cell shows GetTestSideString(1) on its first line and indexes 2
            // and 3, joined by a comma, on its second. Index 0 goes beside the angle label, and
            // the three rows of textSize form this block.
            DrawText(g, new Rectangle(firstLeft, markTop, 3 * oneWide, textSize), fontText, brush, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft, markTop, 3 * oneWide, textSize));
            strTemp = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(firstLeft, markTop + textSize, 3 * oneWide, textSize), fontText, brush, strTemp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft, markTop + textSize, 3 * oneWide, textSize));
            DrawText(g, new Rectangle(markLeft, markTop + 2 * textSize, firstLeft - markLeft, textSize), fontText, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop + 2 * textSize, firstLeft - markLeft, textSize));
            strTemp = part.GetTestSideString(0);
            DrawText(g, new Rectangle(firstLeft, markTop + 2 * textSize, 3 * oneWide, textSize), fontText, brush, strTemp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft, markTop + 2 * textSize, 3 * oneWide, textSize));

            // The instrument column is one unit wide and three rows high, with its label stacked
            // one character per line. Beside it, the model, number and calibration value come from
            // GetStrings(11), (10) and (16).
            DrawText(g, new Rectangle(firstLeft + 3 * oneWide, markTop, oneWide, 3 * textSize), fontText, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 3 * oneWide, markTop, oneWide, 3 * textSize));
            DrawText(g, new Rectangle(firstLeft + 4 * oneWide, markTop, 2 * oneWide, textSize), fontText, brush, "型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 4 * oneWide, markTop, 2 * oneWide, textSize));
            DrawText(g, new Rectangle(firstLeft + 6 * oneWide, markTop, 5 * oneWide, textSize), fontText, brush, part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 6 * oneWide, markTop, 5 * oneWide, textSize));
            DrawText(g, new Rectangle(firstLeft + 4 * oneWide, markTop + textSize, 2 * oneWide, textSize), fontText, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 4 * oneWide, markTop + textSize, 2 * oneWide, textSize));
            DrawText(g, new Rectangle(firstLeft + 6 * oneWide, markTop + textSize, 5 * oneWide, textSize), fontText, brush, part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 6 * oneWide, markTop + textSize, 5 * oneWide, textSize));
            DrawText(g, new Rectangle(firstLeft + 4 * oneWide, markTop + 2 * textSize, 2 * oneWide, textSize), fontText, brush, "率定值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 4 * oneWide, markTop + 2 * textSize, 2 * oneWide, textSize));
            DrawText(g, new Rectangle(firstLeft + 6 * oneWide, markTop + 2 * textSize, 5 * oneWide, textSize), fontText, brush, part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 6 * oneWide, markTop + 2 * textSize, 5 * oneWide, textSize));

            // A missing test time shows a backslash. Otherwise the date is written as year, month
            // and day, without leading zeros.
            if (part.TestTime == null)
                strTemp = "\\";
            else
                strTemp = part.TestTime.Value.ToString("yyyy年M月d日");
            DrawText(g, new Rectangle(firstLeft + 11 * oneWide, markTop, 5 * oneWide, textSize), fontText, brush, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 11 * oneWide, markTop, 5 * oneWide, textSize));
            DrawText(g, new Rectangle(firstLeft + 16 * oneWide, markTop, right - firstLeft - 16 * oneWide, textSize), fontText, brush, strTemp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 16 * oneWide, markTop, right - firstLeft - 16 * oneWide, textSize));

            // The instrument certificate number comes from GetStrings(19). The inspector
            // certificate in the row below comes from GetPersonID(0) and shows "--" when null.
            DrawText(g, new Rectangle(firstLeft + 11 * oneWide, markTop + textSize, 5 * oneWide, textSize), fontText, brush, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 11 * oneWide, markTop + textSize, 5 * oneWide, textSize));
            DrawText(g, new Rectangle(firstLeft + 16 * oneWide, markTop + textSize, right - firstLeft - 16 * oneWide, textSize), fontText, brush, part.GetStrings(19), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 16 * oneWide, markTop + textSize, right - firstLeft - 16 * oneWide, textSize));

            DrawText(g, new Rectangle(firstLeft + 11 * oneWide, markTop + 2 * textSize, 5 * oneWide, textSize), fontText, brush, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(firstLeft + 11 * oneWide, markTop + 2 * textSize, 5 * oneWide, textSize));

            if (part.GetPersonID(0) != null)
                strTemp = part.GetPersonID(0);
            else
                strTemp = "--";
            DrawText(g,
                new Rectangle(firstLeft + 16 * oneWide, markTop + 2 * textSize, right - firstLeft - 16 * oneWide, textSize),
                fontText,
                brush,
                strTemp,
                Alignment.Center);
            g.DrawRectangle(pen,
                new Rectangle(firstLeft + 16 * oneWide, markTop + 2 * textSize, right - firstLeft - 16 * oneWide, textSize));


            // Skips the three equipment rows and leaves a thirdWide gap before the second title.
            markTop += 3 * textSize;
            markTop += thirdWide;
            DrawText(g,
                new Rectangle(markLeft, markTop, totalWide, thirdWide),
                fontTitle,
                brush,
                "构 件 混 凝 土 强 度 计 算 表",
                Alignment.Center);
            markTop += thirdWide;

            // Top of the strength table. It is kept so that each area column and the footer can
            // restart from the same row.
            int firstTemp = markTop;
            // The label column ends 94 past firstLeft. The remaining width is split into ten equal
            // area columns by integer division, which can leave up to nine units over at the
            // right.
            int writerSecondLeft = firstLeft + 94;
            int litterwide = (right - writerSecondLeft) / 10;
            // Both captions go in the same corner cell, one left-aligned and one right-aligned.
            // The diagonal line drawn after them separates the two.
            DrawText(g,
                new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                fontText,
                brush,
                "项目",
                Alignment.Left);
            DrawText(g,
                new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                fontText,
                brush,
                "测区",
                Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));
            g.DrawLine(pen, new Point(markLeft + 50, markTop), new Point(writerSecondLeft - 50, markTop + textSize));

            markTop += textSize;
            // The rebound group label spans the five rows that follow: average, angle correction,
            // value after angle, surface correction, and value after surface.
            DrawText(g,
                new Rectangle(markLeft, markTop, middleLeft - markLeft, 5 * textSize),
                fontText,
                brush,
                "回\n\n弹\n\n值",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, middleLeft - markLeft, 5 * textSize));

            DrawText(g,
                new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize),
                fontText,
                brush,
                "测区平均值",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize));

            markTop += textSize;
            DrawText(g,
                new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize),
                fontText,
                brush,
                "角度修正值",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize));

            markTop += textSize;
            DrawText(g,
                new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize),
                fontText,
                brush,
                "角度修正后",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize));

            markTop += textSize;
            DrawText(g,
                new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize),
                fontText,
                brush,
                "浇筑面修正值",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize));

            markTop += textSize;
            DrawText(g,
                new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize),
                fontText,
                brush,
                "浇筑面修正后",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(middleLeft, markTop, writerSecondLeft - middleLeft, textSize));

            markTop += textSize;
            DrawText(g,
                new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                fontText,
                brush,
                "平均碳化深度值(mm)",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

            markTop += textSize;
            DrawText(g,
                new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                fontText,
                brush,
                "测区强度值(MPa)",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

            markTop += textSize;
            // Chooses the last two rows of the table. When the project has pumping correction
            // enabled and the member's XinModify is at most zero, they show the pumping correction
            // and the pumped result. Otherwise they show the comparison correction and its result.
            // The flag is kept so the values loop writes the matching pair.
            bool isDisablePumpCorrection = prj.IsDisablePumpingCorrection();
            bool isWritePumpModify = false;
            if (isDisablePumpCorrection == false && part.XinModify <= 0)
            {
                DrawText(g,
                    new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                    fontText,
                    brush,
                    "泵送混凝土修正值(MPa)",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

                markTop += textSize;
                DrawText(g,
                    new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                    fontText,
                    brush,
                    "泵送混凝土修正后(MPa)",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

                markTop += textSize;
                isWritePumpModify = true;
            }
            else
            {
                // GetSpecModifyMode() of 1 labels the correction as a coefficient. Any other mode
                // labels it as a value in MPa.
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)   //比对修正系数
                    DrawText(g,
                        new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                        fontText,
                        brush,
                        "比对修正系数",
                        Alignment.Center);
                else
                    DrawText(g,
                        new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                        fontText,
                        brush,
                        "比对修正值(MPa)",
                        Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

                markTop += textSize;
                DrawText(g,
                    new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                    fontText,
                    brush,
                    "比对修正后(MPa)",
                    Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

                markTop += textSize;
            }

            // Frame for the whole table, exactly ten rows: the header, five rebound rows,
            // carbonation, strength and the two correction rows.
            markTop = firstTemp;
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, totalWide, 10 * textSize));

            int tempLeft = writerSecondLeft;
            // Steps two areas per pass. It outlines every other column for the full height and
            // every other row across the value area; inside the outer frame this produces the full
            // grid with half the rectangles. Area numbers are written for all ten columns,
            // starting from the page's first area plus one.
            for (int i = 0; i < _areaCountOfPage; i = i + 2)
            {
                g.DrawRectangle(pen, new Rectangle(tempLeft, markTop, litterwide, 10 * textSize));
                g.DrawRectangle(pen, new Rectangle(writerSecondLeft, markTop + i * textSize, right - writerSecondLeft, textSize));

                strTemp = string.Format("{0}", i + testRabOffSet + 1);
                DrawText(g,
                    new Rectangle(tempLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                tempLeft += litterwide;

                strTemp = string.Format("{0}", i + testRabOffSet + 2);
                DrawText(g,
                    new Rectangle(tempLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                tempLeft += litterwide;
            }

            // Fills one column per area, top to bottom. markTop is reset for each column, and
            // writerSecondLeft moves right by one column width after each.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                markTop = firstTemp;
                // The tenth column takes all remaining width, absorbing the remainder from the
                // integer split. On a page that stops early, this widening never happens.
                if (i == _areaCountOfPage - 1)
                    litterwide = right - writerSecondLeft;
                markTop += textSize;
                CAreaData area = new CAreaData();
                area = part.GetArea(testRabOffSet);

                // Repeats the raw-data average, with the same 0.01 cutoff for "--".
                if (area.AveVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = area.AveVal.ToString("N1");
                DrawText(g,
                    new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                markTop += textSize;


                // A correction whose magnitude is at most 0.01 counts as none and prints "--". The
                // row after each correction shows the running sum, which also prints "--" when it
                // is at most 0.01.
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = area.AngleModifyVal.ToString("N1");
                DrawText(g,
                    new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                markTop += textSize;

                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(g,
                    new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                markTop += textSize;

                if (Math.Abs(area.SideModifyVal) <= 0.01)
                    strTemp = "--";
                else
                    strTemp = area.SideModifyVal.ToString("N1");
                DrawText(g,
                    new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                markTop += textSize;

                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(g,
                    new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                markTop += textSize;

                // With per-area evaluation, each column shows its own area's average carbonation.
                // Otherwise every column repeats the member-wide average from part.GetAveCarb().
                if (part.PartEva == PartEvaluation.E_Area)
                {
                    strTemp = area.GetAveCarb();
                }
                else
                {
                    strTemp = part.GetAveCarb();
                }

                DrawText(g,
                    new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                markTop += textSize;

                // A strength of zero or less prints "--". A value equal to the configured minimum
                // or maximum marker is replaced by the member's csMinStrength or csMaxStrength
                // text, rather than showing the marker number.
                if (area.AreaStrength <= 0)
                    strTemp = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strTemp = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strTemp = part.csMaxStrength;
                else
                    strTemp = area.AreaStrength.ToString("N1");

                DrawText(g,
                    new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                    fontText,
                    brush,
                    strTemp,
                    Alignment.Center);
                markTop += textSize;

                // Writes the pair of rows chosen earlier, in the same order as their labels. Both
                // branches print AreaStrengthHS as the corrected strength, with the same marker
                // handling as the area strength.
                if (isWritePumpModify)
                {
                    if (Math.Abs(area.PumpModifyVal) <= 0.01)
                        strTemp = "--";
                    else
                        strTemp = area.PumpModifyVal.ToString("N1");
                    DrawText(g,
                        new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                        fontText,
                        brush,
                        strTemp,
                        Alignment.Center);
                    markTop += textSize;

                    if (area.AreaStrengthHS <= 0)
                        strTemp = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strTemp = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strTemp = part.csMaxStrength;
                    else
                        strTemp = area.AreaStrengthHS.ToString("N1");

                    DrawText(g,
                        new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                        fontText,
                        brush,
                        strTemp,
                        Alignment.Center);
                    markTop += textSize;
                }
                else
                {
                    // The comparison value prints "--" when the area holds CPartData.NullModify or
                    // when the project's modify mode is 0.
                    if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        strTemp = "--";
                    else
                        strTemp = area.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g,
                        new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                        fontText,
                        brush,
                        strTemp,
                        Alignment.Center);
                    markTop += textSize;

                    if (area.AreaStrengthHS <= 0)
                        strTemp = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strTemp = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strTemp = part.csMaxStrength;
                    else
                        strTemp = area.AreaStrengthHS.ToString("N1");

                    DrawText(g,
                        new Rectangle(writerSecondLeft, markTop, litterwide, textSize),
                        fontText,
                        brush,
                        strTemp,
                        Alignment.Center);
                    markTop += textSize;
                }

                // Moves on to the next column and area. The loop ends once the member's last area
                // is filled.
                writerSecondLeft = writerSecondLeft + litterwide;
                testRabOffSet++;

                if (testRabOffSet >= part.AreaCount)
                    break;
            }



            // Restores the column start that the loop moved, and places the footer directly under
            // the ten-row table.
            writerSecondLeft = firstLeft + 94;
            markTop = firstTemp;
            markTop += 10 * textSize;
            DrawText(g,
                new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                fontText,
                brush,
                "强度计算(MPa)",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

            // The member conclusion from PartConclusion is written as given, in a single row.
            strTemp = part.PartConclusion;
            DrawText(g,
                new Rectangle(writerSecondLeft, markTop, right - writerSecondLeft, textSize),
                fontText,
                brush,
                strTemp,
                Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(writerSecondLeft, markTop, right - writerSecondLeft, textSize));

            markTop += textSize;
            DrawText(g,
                new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize),
                fontText,
                brush,
                "测区强度换算测强曲线",
                Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));
            // The curve row reads "采用", then the curve name for the member's CalMode, then a
            // pumped or non-pumped tag chosen by IsPump.
            strTemp = "采用";
            strTemp += prj.GetCurveName(part.CalMode);
            if (part.IsPump == true)
                strTemp += "(泵送)";
            else
                strTemp += "(非泵送)";
            DrawText(g,
                new Rectangle(writerSecondLeft, markTop, right - writerSecondLeft, textSize),
                fontText,
                brush,
                strTemp,
                Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(writerSecondLeft, markTop, right - writerSecondLeft, textSize));

            markTop += textSize;
            DrawText(g, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize), fontText, brush, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, writerSecondLeft - markLeft, textSize));

            // The standard name is GetSpecName(0). The remark row that follows puts its label in
            // front of GetStrings(1) and spans the full width.
            strTemp = prj.GetSpecName(0);
            DrawText(g,
                new Rectangle(writerSecondLeft, markTop, right - writerSecondLeft, textSize),
                fontText,
                brush,
                strTemp,
                Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(writerSecondLeft, markTop, right - writerSecondLeft, textSize));

            markTop += textSize;
            strTemp = "备注：" + part.GetStrings(1);
            DrawText(g,
                new Rectangle(markLeft, markTop, totalWide, textSize),
                fontText,
                brush,
                strTemp,
                Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(markLeft, markTop, totalWide, textSize));

            markTop += textSize;
            // Sign-off row. The first label is always printed; settings 2 and 3 add the second and
            // third labels at 7 and 14 units from the left.
            DrawText(g,
                new Rectangle(markLeft, markTop, 3 * oneWide, textSize),
                fontText,
                brush,
                "检测:",
                Alignment.Center);
            if (this.GetSetting(2) == true)
                DrawText(g,
                    new Rectangle(markLeft + 7 * oneWide, markTop, 3 * oneWide, textSize),
                    fontText,
                    brush,
                    "复核:",
                    Alignment.Center);
            if (this.GetSetting(3) == true)
                DrawText(g,
                    new Rectangle(markLeft + 14 * oneWide, markTop, 3 * oneWide, textSize),
                    fontText,
                    brush,
                    "审核:",
                    Alignment.Center);

            // Names or images start 60 past each label's start, so each entry begins to the right
            // of its label.
            int thirdLeft1 = markLeft + 60;

            int thirdLeft2 = markLeft + 7 * oneWide + 60;
            int thirdLeft3 = markLeft + 14 * oneWide + 60;

            // Setting 4 prints names from GetPersons and takes priority. Only when it is off does
            // setting 5 print images from the paths in GetPersonPath. The second and third entries
            // follow the same settings 2 and 3 as their labels.
            if (this.GetSetting(4) == true)
            {
                DrawText(g,
                 new Rectangle(thirdLeft1, markTop, 3 * oneWide, textSize),
                 fontText, brush,
                 part.GetPersons(0),
                 Alignment.Left);
                if (this.GetSetting(2) == true)
                    DrawText(g,
                        new Rectangle(thirdLeft2, markTop, 3 * oneWide, textSize),
                        fontText,
                        brush,
                        part.GetPersons(1),
                        Alignment.Left);
                if (this.GetSetting(3) == true)
                    DrawText(g,
                        new Rectangle(thirdLeft3, markTop, 3 * oneWide, textSize),
                        fontText,
                        brush,
                        part.GetPersons(2),
                        Alignment.Left);
            }
            else if (this.GetSetting(5) == true)
            {
                PrintImage(g, thirdLeft1, markTop, part.GetPersonPath(0));
                if (this.GetSetting(2) == true)
                    PrintImage(g, thirdLeft2, markTop, part.GetPersonPath(1));
                if (this.GetSetting(3) == true)
                    PrintImage(g, thirdLeft3, markTop, part.GetPersonPath(2));
            }
            // The fonts, brush, pen and string format are created anew on every call and released
            // here before the call returns.
            fontTitle.Dispose();
            fontText.Dispose();
            fontSubTitle.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();



        }

    }


}
