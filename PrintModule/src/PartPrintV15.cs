/*
 * Draws one page of a portrait rebound-hammer raw record for a single member on each call to
 * Print, covering ten test areas that start at the page index held in _pageInPartOffSet. Print
 * first decides HasMorePages from the part's area count. It then lays out, in order, the header
 * lines, the member attribute rows, a grid of sixteen readings per area with average, corrected,
 * carbonation and strength rows, the part-level summary results, the remarks and the signature
 * line. A single running top coordinate moves down row by row, so the drawing steps depend on
 * their order. Each call ends by advancing the page index, so the next call on the same instance
 * prints the next ten areas.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout with ten area columns per page; the page and area counters come from
    /// PartPrintFormat and change with every page printed.
    /// </summary>
    [System.Serializable]
    public class PartPrintV15 : PartPrintFormat
    {
        /// <summary>
        /// Fixes the format's name, note, orientation and ten areas per page, and resets the page
        /// counters so printing begins at the first block of areas.
        /// </summary>
        public PartPrintV15()
            : base()
        {
            _name = "纵向15-样例单位";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-17\r\n其他说明：";
            _isTransversePrint = false;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws one page for one member; the areas shown depend on how many times Print has
        /// already run on this instance since the counters were reset.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // offsetX is the height of almost every table row. rowH is used only for the title
            // line.
            const int offsetX = 25;
            const int rowH = 30;
            int w = 34;

            // The drawing area reaches 30 units past the left and right margins to make room for
            // the wide table.
            int PrintAreaX = e.MarginBounds.Left-30;
            int PrintAreaY = e.MarginBounds.Top;
            int PrintAreaR = e.MarginBounds.Right+30;
            int PrintAreaB = e.MarginBounds.Bottom;

            int lineW = PrintAreaR - PrintAreaX;

            Graphics g = e.Graphics;
            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font textFont = new Font("宋体", 11);
            Font subTitleFont = new Font("宋体", 12, FontStyle.Bold);
            Brush pen1 = new SolidBrush(Color.Black);
            Pen pen = new Pen(pen1);
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int left = PrintAreaX, top = PrintAreaY;
            // Index of the first area on this page. For example, with ten areas per page, the
            // second call (page index 1) starts at area index 10, shown as area 11.
            int areaOffset = _pageInPartOffSet * AreaCountOfPage;
            int areaOffsetStart = areaOffset;//区间起始偏移
            // (AreaCount - 1) / AreaCountOfPage is the index of the last page, using integer
            // division. For 25 areas, 24 / 10 = 2, so pages 0 and 1 report more pages and page 2
            // is the last. When AreaCount is 0, C# truncates -1 / 10 to 0, so only one page is
            // printed.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Same arithmetic plus one: 25 areas gives 3 pages, and 10 areas gives 1.
            int totalPageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The page label is drawn only when TableSets[1] is set, and also only when the part
            // spans several pages or TableSets[0] is off. The total in the label comes from the
            // TotalPageCount property, not from the local count.
            if ((totalPageCount > 1 || !TableSets[0]) && TableSets[1])
            {
                string timeS = string.Format("第{0}页/共{1}页", PageOffSet + 1,TotalPageCount);
                DrawText(g, new Rectangle(PrintAreaR - 300, top - 40, 300, offsetX), textFont, pen1, timeS, Alignment.Right);
                // PageOffSet moves forward only when a label is actually drawn, so unlabeled pages
                // do not use up a number.
                PageOffSet++;//顺序打印
            }
            DrawText(g, new Rectangle(left, top, lineW, rowH), titleFont, pen1, "混凝土回弹强度原始记录表", Alignment.Center);
            top += rowH;
            int rebondRowLeft = left + 50;
            //row1 标题行
            int row1Top = top;
            // The 50-unit column left of rebondRowLeft holds the vertical reading caption, and the
            // next 140 units hold the reading numbers 1 to 16. The area columns begin at
            // tableLeft.
            int tableLeft = rebondRowLeft + 140;
            // The remaining width is split into ten equal area columns. Integer division can leave
            // a few units unused at the right edge.
            w = (PrintAreaR - tableLeft) / 10;
            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            top += 30;
            
            DrawText(g, new Rectangle(left, top, lineW, offsetX), subTitleFont, pen1, "NJSJ-JL37-JGT001-2016", Alignment.Right);
            top += offsetX;

            string s = "样品编号：" + prj.GetBasicString(15);
            DrawText(g, new Rectangle(left, top, lineW, offsetX), textFont, pen1, s, Alignment.Left);
            s = "合同段：" + prj.GetBasicString(11);
            DrawText(g, new Rectangle(tableLeft + w * 3, top, lineW, offsetX), textFont, pen1, s, Alignment.Left);
            // The page counts in this header field are printed as blank spaces.
            s = "共  页第  页";
            DrawText(g, new Rectangle(PrintAreaR - 100, top, 100, offsetX), textFont, pen1, s, Alignment.Left);
            top += offsetX;
            
            DrawText(g, new Rectangle(left, top, lineW, offsetX), textFont, pen1, "桥名或桩号：" + part.GetStrings(0), Alignment.Left);
            DateTime time = DateTime.Now;

            // When there is no test date, a backslash is printed in place of the date.
            if (!part.TestTime.HasValue)
            {
                s = "检测日期：\\";
            }
            else
            {
                time = part.TestTime.Value;
                s = time.ToString("检测日期：yyyy年M月d日");
            }
            DrawText(g, new Rectangle(tableLeft + w * 3, top, lineW, offsetX), textFont, pen1, s, Alignment.Left);
            s = "天气：" + part.GetStrings(3);
            DrawText(g, new Rectangle(PrintAreaR - 100, top, 100, offsetX), textFont, pen1, s, Alignment.Left);
            top += offsetX;
            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "构件名称编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
            DrawText(g, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX), textFont, pen1, part.PartName, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX));
            top += offsetX;

            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "龄期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
            // Ages from 0 to 28 days print as a number of days. Negative ages print as "--", and
            // anything over 28 prints as ">28 天".
            if (part.Days >= 0 && part.Days <= 28) s = part.Days + "天";
            else if (part.Days < 0) s = "--";
            else s = ">28 天";
            DrawText(g, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX));
            top += offsetX;

            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "设计强度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
            if (part.DesignClass == DesignClass.UnKnow) s = "--";
            else s = part.DesignClass.ToString();
            DrawText(g, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX));
            top += offsetX;

            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "测试面", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
            TestSurState state = part.SideState;
            // GetTestSideString(1) fills the test-surface row here, and GetTestSideString(0) fills
            // the test-direction row further down.
            DrawText(g, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX), textFont, pen1, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX));
            top += offsetX;

            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "泵送砼", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
            if (part.IsPump) s = "是";
            else s = "否";
            DrawText(g, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX));
            top += offsetX;

            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "测试方向", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
            s = part.GetTestSideString(0);
            DrawText(g, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX));
            top += offsetX;

            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
                        
            // The outer frame is 21 rows tall: one for the area numbers, 16 for readings, then the
            // average, corrected, carbonation and strength rows.
            g.DrawRectangle(pen, new Rectangle(left, top, lineW, 21 * offsetX));
            //row2 - 测区序号
            int row2Top = top;
            int areaLeft = tableLeft;
            int areaOffsetFirst = areaOffset;
            // Each pass handles two columns but draws a box only for the first one. Next to each
            // other, these boxes supply every vertical rule. Each box spans 19 rows, the box at
            // row 20 frames the strength cell, and row 19 stays open so the single carbonation
            // value can run across all columns. All ten area numbers are printed, even past the
            // part's last area.
            for (int j = 0; j < _areaCountOfPage; j = j + 2)
            {
                g.DrawRectangle(pen, new Rectangle(areaLeft, top, w, 19 * offsetX));
                g.DrawRectangle(pen, new Rectangle(areaLeft, top + 20 * offsetX, w, offsetX));
                DrawText(g, new Rectangle(areaLeft, top, w, offsetX), textFont, pen1, string.Format("{0}", areaOffset + 1), Alignment.Center);
                areaLeft = areaLeft + w;
                areaOffset++;
                DrawText(g, new Rectangle(areaLeft, top, w, offsetX), textFont, pen1, string.Format("{0}", areaOffset + 1), Alignment.Center);
                areaLeft = areaLeft + w;
                areaOffset++;
            }
            top = top + offsetX;

            //row3 回弹值
            DrawText(g, new Rectangle(left, top, (rebondRowLeft - left), 16 * offsetX), textFont, pen1, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (rebondRowLeft - left), 16 * offsetX));
            int rowV = top;
            // Each of the 16 reading rows is numbered in the narrow column and ruled across the
            // full width.
            for (int i = 0; i < 16; i++)
            {
                s = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(rebondRowLeft, top, (tableLeft - rebondRowLeft), offsetX), textFont, pen1, s, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(rebondRowLeft, top, (PrintAreaR - rebondRowLeft), offsetX));
                top = top + offsetX;
            }
            // For each column, top goes back to the first reading row, and the area's values are
            // written down the column. areaOffsetStart counts through the part's areas
            // independently of the header numbering.
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                top = row2Top;
                CAreaData area = new CAreaData();
                top += offsetX;
                area = part.GetArea(areaOffsetStart);
                for (int i = 0; i < 16; i++)
                {
                    // Negative readings print as "--".
                    if (area.GetRebondDataAt(i) < 0) s = "--";
                    else s = area.GetRebondDataAt(i).ToString();
                    DrawText(g, new Rectangle(tableLeft + j * w, top, w, offsetX), textFont, pen1, s, Alignment.Center);
                    top = top + offsetX;
                }
                // An average of 0.01 or less prints as "--". Otherwise it shows one decimal place.
                if (area.AveVal <= 0.01) s = "--";
                else s = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(tableLeft + j * w, top, w, offsetX), textFont, pen1, s, Alignment.Center);
                top = top + offsetX;
                // The corrected value is the average plus the side and angle corrections. For
                // example, 35.2 + (-1.3) + 0.4 = 34.3. A sum of 0.01 or less prints as "--".
                if (area.AveVal + area.SideModifyVal + area.AngleModifyVal <= 0.01) s = "--";
                else s = (area.AveVal + area.SideModifyVal + area.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(tableLeft + j * w, top, w, offsetX), textFont, pen1, s, Alignment.Center);
                // Skips the carbonation row, which holds one part-wide value drawn later.
                top = top + 2 * offsetX;
                // Non-positive strengths print as "--". The two mask values are replaced by the
                // part's csMinStrength and csMaxStrength text, and all other values print with one
                // decimal place. The branches are checked in this order.
                if (area.AreaStrengthHS <= 0) s = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK) s = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK) s = part.csMaxStrength;
                else s = area.AreaStrengthHS.ToString("N1");
                DrawText(g, new Rectangle(tableLeft + j * w, top, w, offsetX), textFont, pen1, s, Alignment.Center);
                areaOffsetStart++;
                top = top + offsetX;
                // Stops once all areas have been printed. With 25 areas, the third page fills only
                // columns 0 to 4 (areas 21 to 25).
                if (areaOffsetStart >= part.AreaCount) break;
            }
            // Row labels for the lower grid rows are drawn after the data, placed by offsets from
            // row2Top: 17 for the average, 18 for corrected, 19 for carbonation and 20 for
            // strength.
            top = row2Top + 17 * offsetX;
            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "测区平均回弹值Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (PrintAreaR - left), offsetX));
            top = top + offsetX;
            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "修正后测区回弹值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (PrintAreaR - left), offsetX));
            top = top + offsetX;
            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "平均碳化深度dm(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left), offsetX));
            // Carbonation is one average for the whole part, centered across all area columns. A
            // negative value prints as "--".
            if(part.CarbAve<0) s="--";
            else s = part.CarbAve.ToString("N1");
            DrawText(g, new Rectangle(tableLeft, top, (PrintAreaR - tableLeft), offsetX), textFont, pen1, s, Alignment.Center);
            top = top + offsetX;
            DrawText(g, new Rectangle(left, top, (tableLeft - left), offsetX), textFont, pen1, "测区砼强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (PrintAreaR - left), offsetX));
            top = top + offsetX;

            // Each summary row puts its label in a cell two area columns wider than the row
            // labels, with the value in the rest of the width. GetResultString indices 1, 3, 0 and
            // 2 fill the mean, standard deviation, estimated strength and minimum rows, in that
            // order.
            DrawText(g, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX), textFont, pen1, "单个构件砼强度换算值的平均值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX));
            s = part.GetResultString(1);
            DrawText(g, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX));
            top = top + offsetX;
            
            DrawText(g, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX), textFont, pen1, "单个构件砼强度换算值标准偏差", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX));
            s = part.GetResultString(3);
            DrawText(g, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX));
            top = top + offsetX;

            DrawText(g, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX), textFont, pen1, "单个构件砼强度推定值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX));
            s = part.GetResultString(0);
            DrawText(g, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX));
            top = top + offsetX;
            
            DrawText(g, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX), textFont, pen1, "单个构件强度换算值的最小值(Mpa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (tableLeft - left + 2 * w), offsetX));
            s = part.GetResultString(2);
            DrawText(g, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX), textFont, pen1, s, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tableLeft + 2 * w, top, (PrintAreaR - tableLeft - 2 * w), offsetX));
            top = top + offsetX;
            
            // The remarks box is two rows tall. It holds the standard from prj.GetSpecName(0) and
            // the instrument identifiers from part.GetStrings(10) and part.GetStrings(18).
            DrawText(g, new Rectangle(left, top, (rebondRowLeft - left), 2 * offsetX), textFont, pen1, "备注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, top, (rebondRowLeft - left), 2 * offsetX));
            g.DrawRectangle(pen, new Rectangle(rebondRowLeft, top, (PrintAreaR - rebondRowLeft), 2 * offsetX));
            s = string.Format("1.检测按{0}标准进行。", prj.GetSpecName(0));
            DrawText(g, new Rectangle(rebondRowLeft, top, (PrintAreaR - rebondRowLeft), offsetX), textFont, pen1, s, Alignment.Left);
            top += offsetX;
            s = string.Format("2.主要仪器设备：数显混凝土回弹仪({0}),碳化深度仪({1})。", part.GetStrings(10), part.GetStrings(18));
            DrawText(g, new Rectangle(rebondRowLeft, top, (PrintAreaR - rebondRowLeft), offsetX), textFont, pen1, s, Alignment.Left);
            top = top + offsetX;
            
            // Setting 2 controls whether anything is printed for the reviewer, whether a label,
            // name or image. The recorder and tester labels always print.
            if (GetSetting(2)) DrawText(g, new Rectangle(left + w, top, 10 * w, offsetX), textFont, pen1, "复核:", Alignment.Left);
            DrawText(g, new Rectangle(left + w * 6, top, 3 * w, offsetX), textFont, pen1, "记录:", Alignment.Left);
            DrawText(g, new Rectangle(left + w * 11, top, 3 * w, offsetX), textFont, pen1, "检测:", Alignment.Left);

            // Names and signature images start 40 units to the right of their labels.
            const int imgOffsetX = 40;
            int reviserX = left + w + imgOffsetX;
            int recordX = left + w * 6 + imgOffsetX;
            int testerX = left + w * 11 + imgOffsetX;
            // Setting 4 prints names as text. Only when it is off does setting 5 print images from
            // the person paths. If both are off, only the labels appear. Person indices are 1 for
            // the reviewer, 4 for the recorder and 0 for the tester.
            if (GetSetting(4))
            {
                if (GetSetting(2)) DrawText(g, new Rectangle(reviserX, top, 3 * w, offsetX), textFont, pen1, part.GetPersons(1), Alignment.Left);
                DrawText(g, new Rectangle(recordX, top, 3 * w, offsetX), textFont, pen1, part.GetPersons(4), Alignment.Left);
                DrawText(g, new Rectangle(testerX, top, 3 * w, offsetX), textFont, pen1, part.GetPersons(0), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                if (GetSetting(2)) PrintImage(g, reviserX, top, part.GetPersonPath(1));
                PrintImage(g, recordX, top, part.GetPersonPath(4));
                PrintImage(g, testerX, top, part.GetPersonPath(0));
            }

            // Advancing the page index makes the next call start AreaCountOfPage areas further on.
            _pageInPartOffSet++;
            titleFont.Dispose();
            textFont.Dispose();
            subTitleFont.Dispose();
            pen.Dispose();
            pen1.Dispose();
            sf.Dispose();
        }
    }
}
