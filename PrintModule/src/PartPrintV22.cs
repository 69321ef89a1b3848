/*
 * Lays out and draws, on one print page, a portrait sheet for a single concrete member as two
 * stacked tables: the raw rebound readings and carbonation depths of up to ten test areas, then
 * the correction steps, area strengths and the member's result figures. The constructor fixes the
 * page geometry and counters. Print is then called once per page and advances those counters
 * itself, so a member with more areas is spread over several calls. Both tables on one page show
 * the same run of areas. Drawing uses the inherited DrawText, DrawImage and PrintImage helpers and
 * bitmaps embedded in the assembly.
 */
using DataModule;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

namespace PrintModule
{
    /// <summary>
    /// 回弹法检测混凝土抗压强度生成器 - 纵向22(专用于山东)
    /// </summary>
    [System.Serializable]
    public class PartPrintV22:PartPrintFormat
    {
        /// <summary>
        /// Fixes the layout choices that Print relies on: portrait orientation, ten test areas per
        /// page, and the starting values of the page counters that Print reads and increments.
        /// </summary>
        public PartPrintV22()
        {
            _name = "纵向22-山东";
            _note = "打印方向：纵向打印\r\n创建时间：2015-4-22";
            _isTransversePrint = false;//纵向打印
            // Ten is both the number of area rows in each table and the step that turns the page
            // index within a member into an area offset. The strength table's reserved frame is
            // drawn a fixed ten rows high, so the two must change together.
            _areaCountOfPage = 10;
            // Print shows PageOffSet + 1 and then increments it, so with this start value of 1 the
            // first sheet that prints a page number shows 第2页.
            PageOffSet = 1;//检测试验表
            TotalPageCount = 1;
            // Page index within the current member. Print multiplies it by the areas per page to
            // find the first area to draw, so it has to be 0 when a new member starts.
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws one page for the given member and reports through e.HasMorePages whether the
        /// member needs another page. Each call draws the header block, the raw-record table, the
        /// calculation table and the signatures. It uses one page's worth of areas, starting from
        /// the current page index.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // The sheet is widened 70 units past each side margin and raised 80 above the top
            // margin. Every later column edge derives from left and right, so the layout follows
            // the printer's margin bounds: margins from 100 to 727 give left 30, right 797 and
            // rectDis 767.
            int left = e.MarginBounds.Left - 70;
            int top = e.MarginBounds.Top - 80;
            int right = e.MarginBounds.Right + 70;

            // Row height, title band height and the unit column width shared by both tables. The
            // sixteen rebound cells and all calculation-table widths are multiples of colWidth.
            int lineHeight = 25;
            int defRectDis = 30;
            int colWidth = 26;
            int rectDis = right - left;

            Graphics g = e.Graphics;

            // Fonts and the string format are created on each call and disposed at the end of
            // Print.
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontDef = new Font("宋体", 11);
            Font fontFor = new Font("宋体", 12, FontStyle.Bold);
            Brush textBrush = new SolidBrush(Color.Black);
            Pen pen = new Pen(textBrush);
            StringFormat hStringFormat = new StringFormat();
            hStringFormat.Alignment = StringAlignment.Center;
            hStringFormat.LineAlignment = StringAlignment.Center;
            hStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            int y = top;

            //当前构件开始行偏移
            int areaOffSet = _pageInPartOffSet * AreaCountOfPage;
            // Saves the page's first area offset. The first table advances areaOffSet as it draws,
            // and the second table must walk the same areas again from the start.
            int areaOffSetBackup = areaOffSet;

            //是否还有下一页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // The member needs another page while the current page index is below the last
                // page index, (AreaCount - 1) / AreaCountOfPage. With 23 areas and 10 per page
                // that last index is 2: calls at index 0 and 1 set HasMorePages and the call at
                // index 2 clears it. With 10 or fewer areas, one page is enough.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //计算每个构件中的页码偏移-为了与后面代码取齐用一个临时变量代替
            int TotalPageInPart = (part.AreaCount - 1) / AreaCountOfPage + 1;

            //标题
            int left2 = left + 70;
            // Header column edges from left to right: a 70-wide label column, then value and label
            // cells of 140, 70, 120, 70, 120 and 70, with the last value cell running to right.
            int pos1 = left2 + 140;
            int pos2 = pos1 + 70;
            int pos3 = pos2 + 120;
            int pos4 = pos3 + 70;
            int pos5 = pos4 + 120;
            int pos6 = pos5 + 70;
            int pos7 = pos6 + (right - pos6) / 2;

            //页码
            if ((TotalPageInPart > 1 || !TableSets[0]) && TableSets[1])
            {
                // A page number is printed only when the second TableSets flag is set and either
                // the member spans more than one page (TotalPageInPart, e.g. 3 for 23 areas) or
                // the first flag is clear. The number shown is PageOffSet + 1 of TotalPageCount,
                // and PageOffSet is then incremented so the next numbered page counts on.
                string sb = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(right - 300, y, 300, lineHeight), fontDef, textBrush, sb, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }
            // Leaves one title-band height below the page-number line whether or not a number was
            // drawn, so the title sits at the same height on every page.
            y += defRectDis;
            DrawText(g, new Rectangle(left, y, rectDis, defRectDis), fontTitle, textBrush, "回弹法检测混凝土抗压强度原始记录（一）", PartPrintFormat.Alignment.Center);
            y += defRectDis;

            hStringFormat.Alignment = StringAlignment.Near;
            hStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            y += 5;
            DrawText(g, new Rectangle(left, y, left2 - left, 40), fontDef, textBrush, "工程名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, 40));
            // Long values are split onto two lines at their midpoint so they fit the 40-high cell;
            // a 10-character name gets a line break after its fifth character. Project and member
            // names break above 7 characters, and the two values in the narrower 120-wide cells
            // break above 5.
            string prjName = prj.PrjName;
            if (prjName.Length > 7)
                prjName = prjName.Insert(prjName.Length / 2, "\n");
            DrawText(g, new Rectangle(left2, y, pos1 - left2, 40), fontDef, textBrush, prjName, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left2, y, pos1 - left2, 40));

            DrawText(g, new Rectangle(pos1, y, pos2 - pos1, 40), fontDef, textBrush, "委托编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos1, y, pos2 - pos1, 40));
            string strRes = prj.GetBasicString(2);
            if (strRes.Length > 5)
                strRes = strRes.Insert(strRes.Length / 2, "\n");
            DrawText(g, new Rectangle(pos2, y, pos3 - pos2, 40), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos2, y, pos3 - pos2, 40));
            DrawText(g, new Rectangle(pos3, y, pos4 - pos3, 40), fontDef, textBrush, "构件名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos3, y, pos4 - pos3, 40));
            strRes = part.PartName;
            if (strRes.Length > 7)
                strRes = strRes.Insert(strRes.Length / 2, "\n");
            DrawText(g, new Rectangle(pos4, y, pos5 - pos4, 40), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos4, y, pos5 - pos4, 40));
            DrawText(g, new Rectangle(pos5, y, pos6 - pos5, 40), fontDef, textBrush, "设备名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos5, y, pos6 - pos5, 40));
            strRes = prj.GetBasicString(17);
            if (strRes.Length > 5)
                strRes = strRes.Insert(strRes.Length / 2, "\n");
            DrawText(g, new Rectangle(pos6, y, right - pos6, 40), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos6, y, right - pos6, 40));
            // The first header row is 40 high to hold the wrapped values; the rows below go back
            // to lineHeight.
            y += 40;
            DrawText(g, new Rectangle(left, y, left2 - left, lineHeight), fontDef, textBrush, "环境条件", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, lineHeight));
            // Environment, equipment number and equipment state come from the member's own strings
            // (indexes 3, 10 and 13). Commission number, sample number and equipment name come
            // from the project.
            DrawText(g, new Rectangle(left2, y, pos1 - left2, lineHeight), fontDef, textBrush, part.GetStrings(3), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left2, y, pos1 - left2, lineHeight));
            DrawText(g, new Rectangle(pos1, y, pos2 - pos1, lineHeight), fontDef, textBrush, "样品编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos1, y, pos2 - pos1, lineHeight));
            DrawText(g, new Rectangle(pos2, y, pos3 - pos2, lineHeight), fontDef, textBrush, prj.GetBasicString(15), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos2, y, pos3 - pos2, lineHeight));

            //设计等级
            DrawText(g, new Rectangle(pos3, y, pos4 - pos3, lineHeight), fontDef, textBrush, "设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos3, y, pos4 - pos3, lineHeight));
            // A member with no design class prints a single backslash as the empty-cell marker,
            // the same marker used for missing casting and test dates below.
            if (part.DesignClass == DesignClass.None)
                strRes = "\\";
            else
                strRes = part.DesignClass.ToString();
            DrawText(g, new Rectangle(pos4, y, pos5 - pos4, lineHeight), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos4, y, pos5 - pos4, lineHeight));

            DrawText(g, new Rectangle(pos5, y, pos6 - pos5, lineHeight), fontDef, textBrush, "设备编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos5, y, pos6 - pos5, lineHeight));
            DrawText(g, new Rectangle(pos6, y, right - pos6, lineHeight), fontDef, textBrush, part.GetStrings(10), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos6, y, right - pos6, lineHeight));

            y += lineHeight;
            //2
            DrawText(g, new Rectangle(left, y, left2 - left, lineHeight), fontDef, textBrush, "检测依据", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, lineHeight));

            DrawText(g, new Rectangle(left2, y, pos1 - left2, lineHeight), fontDef, textBrush, prj.GetSpecName(3), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left2, y, pos1 - left2, lineHeight));
            DrawText(g, new Rectangle(pos1, y, pos2 - pos1, lineHeight), fontDef, textBrush, "施工日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos1, y, pos2 - pos1, lineHeight));
            // PourTime and TestTime are nullable. A missing value prints the backslash marker;
            // otherwise the date prints as year, month and day with the Chinese unit characters
            // and no leading zeros.
            if (part.PourTime == null)
                strRes = "\\";
            else
                strRes = part.PourTime.Value.ToString("yyyy年M月d日");

            DrawText(g, new Rectangle(pos2, y, pos3 - pos2, lineHeight), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos2, y, pos3 - pos2, lineHeight));

            //检测时间
            DrawText(g, new Rectangle(pos3, y, pos4 - pos3, lineHeight), fontDef, textBrush, "检测日期", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos3, y, pos4 - pos3, lineHeight));
            if (part.TestTime == null)
                strRes = "\\";
            else
                strRes = part.TestTime.Value.ToString("yyyy年M月d日");

            DrawText(g, new Rectangle(pos4, y, pos5 - pos4, lineHeight), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos4, y, pos5 - pos4, lineHeight));

            DrawText(g, new Rectangle(pos5, y, pos6 - pos5, lineHeight), fontDef, textBrush, "设备状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos5, y, pos6 - pos5, lineHeight));
            DrawText(g, new Rectangle(pos6, y, right - pos6, lineHeight), fontDef, textBrush, part.GetStrings(13), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos6, y, right - pos6, lineHeight));

            y += lineHeight;
            //3
            DrawText(g, new Rectangle(left, y, left2 - left, lineHeight), fontDef, textBrush, "测面状态", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, lineHeight));

            // The surface-state cell combines three test-side strings: index 1 first, then indexes
            // 2 and 3 in parentheses joined by an enumeration comma. Index 0 is shown on its own
            // under 测试角度.
            strRes = part.GetTestSideString(1);
            strRes += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));

            DrawText(g, new Rectangle(left2, y, pos2 - left2, lineHeight), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left2, y, pos2 - left2, lineHeight));

            //测试角度
            DrawText(g, new Rectangle(pos2, y, pos3 - pos2, lineHeight), fontDef, textBrush, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos2, y, pos3 - pos2, lineHeight));
            strRes = part.GetTestSideString(0);
            DrawText(g, new Rectangle(pos3, y, pos4 - pos3, lineHeight), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos3, y, pos4 - pos3, lineHeight));
            DrawText(g, new Rectangle(pos4, y, pos6 - pos4, lineHeight), fontDef, textBrush, "混凝土类型", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos4, y, pos6 - pos4, lineHeight));
            // The concrete-type cell reflects IsPump: 泵送 when it is set, 非泵送 otherwise.
            if (part.IsPump)
                strRes = "泵送";
            else
                strRes = "非泵送";
            DrawText(g, new Rectangle(pos6, y, right - pos6, lineHeight), fontDef, textBrush, strRes, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos6, y, right - pos6, lineHeight));

            y += lineHeight;

            //回弹碳化检测参数
            int pos11 = left + (colWidth * 3 / 2);
            // Raw-record column edges: the area-number column is 1.5 units (39), sixteen rebound
            // cells take 16 units (416), the carbonation block 6.5 units (169) and the average
            // rebound column 2.5 units (65). The taken-carbonation column gets what remains up to
            // right. The 169 is exactly three 39-wide reading cells plus a 52-wide average cell.
            int pos12 = pos11 + colWidth * 16;//回弹数据位置
            int pos13 = pos12 + (colWidth * 13 / 2);
            int pos14 = pos13 + (colWidth * 5 / 2);

            // The area-number and average-rebound headers span two rows. The rebound and
            // carbonation headers take one row and get numbered sub-cells on the row below.
            DrawText(g, new Rectangle(left, y, pos11 - left, lineHeight * 2), fontDef, textBrush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, pos11 - left, lineHeight * 2));
            DrawText(g, new Rectangle(pos11, y, pos12 - pos11, lineHeight), fontDef, textBrush, "回弹值Ri", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos11, y, pos12 - pos11, lineHeight));
            DrawText(g, new Rectangle(pos12, y, pos13 - pos12, lineHeight), fontDef, textBrush, "碳化深度值(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos12, y, pos13 - pos12, lineHeight));

            //回弹平均值
            DrawText(g, new Rectangle(pos13, y, pos14 - pos13, lineHeight * 2), fontDef, textBrush, "回弹平均\r\n值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos13, y, pos14 - pos13, 2 * lineHeight));
            // Symbol bitmaps are read by manifest name from resources embedded in this assembly. A
            // name that matches no embedded file gives a null stream, and Image.FromStream then
            // throws.
            Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Rm0.bmp"));
            // The Rm0 symbol sits in the lower half of the two-row average header, indented 10
            // units.
            DrawImage(g, img, new Rectangle(pos13 + 10, y + lineHeight, pos14 - pos13 - 10, lineHeight), 4, 0);
            DrawText(g, new Rectangle(pos14, y, right - pos14, lineHeight * 2), fontDef, textBrush, "碳化深度\r\n取值(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos14, y, right - pos14, lineHeight * 2));

            y += lineHeight;

            // Numbers the sixteen rebound cells 1 to 16. Their x positions must match the data
            // loop below, which uses the same pos11 + j * colWidth formula.
            for (int i = 0; i < 16; i++)
            {
                //回弹检测
                string strTemp = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(pos11 + i * colWidth, y, colWidth, lineHeight), fontDef, textBrush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(pos11 + i * colWidth, y, colWidth, lineHeight));
            }

            for (int i = 0; i < 3; i++)
            {
                //碳化值
                string strTemp = string.Format("{0}", i + 1);
                // Carbonation cells are 1.5 units wide. The expression is evaluated left to right
                // in integers, so cell 2 starts at pos12 + 39 and cell 3 at pos12 + 78.
                DrawText(g, new Rectangle(pos12 + i * colWidth * 3 / 2, y, colWidth * 3 / 2, lineHeight), fontDef, textBrush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(pos12 + i * colWidth * 3 / 2, y, colWidth * 3 / 2, lineHeight));
            }

            //碳化平均值
            DrawText(g, new Rectangle(pos12 + 3 * colWidth * 3 / 2, y, colWidth * 2, lineHeight), fontDef, textBrush, "平均值", PartPrintFormat.Alignment.Center);
            // The average cell starts after three carbonation cells, at pos12 + 117. It is two
            // units (52) wide, which closes the block exactly at pos13.
            g.DrawRectangle(pen, new Rectangle(pos12 + 3 * colWidth * 3 / 2, y, colWidth * 2, lineHeight));
            y += lineHeight;

            // The row below the raw records is fixed at ten rows past the table start. The
            // explanation row therefore lands in the same place even when a member's last page has
            // fewer areas and the loop stops early.
            int yRecordStart = y + _areaCountOfPage * lineHeight;
            string strResult;
            //记录开始
            g.DrawRectangle(pen, new Rectangle(left, y, rectDis, _areaCountOfPage * lineHeight));
            // Draws one row per area from this page's first area. areaOffSet is zero-based, and
            // the printed area number is one-based.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                //检测记录
                string strTemp = string.Format("{0}", areaOffSet + 1);
                DrawText(g, new Rectangle(left, y, pos11 - left, lineHeight), fontDef, textBrush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left, y, pos11 - left, lineHeight));

                CAreaData areaData = new CAreaData();
                // GetArea takes the running offset, so the rows show areas areaOffSet, areaOffSet
                // + 1 and so on, up to the member's last area.
                areaData = part.GetArea(areaOffSet);

                // A negative rebound reading marks an empty slot and prints as --; other readings
                // are whole numbers printed as they are.
                for (int j = 0; j < 16; j++)
                {
                    //回弹值检测记录
                    if (areaData.GetRebondDataAt(j) < 0)
                        strResult = "--";
                    else
                    {
                        int pp = areaData.GetRebondDataAt(j);
                        strResult = pp.ToString();
                    }
                    DrawText(g, new Rectangle(pos11 + j * colWidth, y, colWidth, lineHeight), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(pos11 + j * colWidth, y, colWidth, lineHeight));
                }

                // Carbonation readings print with one decimal (N1), so 2 appears as 2.0. Negative
                // values mark missing readings and print as --.
                for (int j = 0; j < 3; j++)
                {
                    //碳化值检测记录
                    if (areaData.GetCarbDataAt(j) >= 0.0)
                        strResult = areaData.GetCarbDataAt(j).ToString("N1");
                    else
                        strResult = "--";
                    DrawText(g, new Rectangle(pos12 + j * colWidth * 3 / 2, y, colWidth * 3 / 2, lineHeight), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(pos12 + j * colWidth * 3 / 2, y, colWidth * 3 / 2, lineHeight));
                }

                //碳化平均值记录
                strResult = areaData.GetAveCarb();
                // GetAveCarb returns the average as ready-made text, so this column prints
                // whatever formatting that method applies.
                DrawText(g, new Rectangle(pos12 + 3 * colWidth * 3 / 2, y, colWidth * 2, lineHeight), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(pos12 + 3 * colWidth * 3 / 2, y, colWidth * 2, lineHeight));

                //平均值记录
                if (areaData.AveVal <= 0.01)
                    strResult = "--";
                else
                    strResult = areaData.AveVal.ToString("N1");
                // An average rebound value at or below 0.01 is treated as not measured and shown
                // as --. The calculation table repeats the same test, so both tables agree.
                DrawText(g, new Rectangle(pos13, y, pos14 - pos13, lineHeight), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(pos13, y, pos14 - pos13, lineHeight));

                //碳化取值记录
                if (part.PartEva == PartEvaluation.Area)
                    strResult = areaData.GetAveCarb();
                else
                    strResult = part.GetAveCarb();
                // With area-level evaluation each row shows its own average carbonation. Otherwise
                // every row repeats the member-level average from part.GetAveCarb.
                DrawText(g, new Rectangle(pos14, y, right - pos14, lineHeight), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(pos14, y, right - pos14, lineHeight));

                // After a row is drawn the offset moves on. The loop stops once it passes the last
                // area, leaving the remaining rows blank inside the outer frame.
                areaOffSet++;
                y += lineHeight;
                if (areaOffSet >= part.AreaCount)
                    break;
            }

            // The page index advances here, after the first table has used it, so the next Print
            // call for this member starts ten areas further on. The second table relies on
            // areaOffSetBackup instead of this counter.
            _pageInPartOffSet++;
            //检测说明
            y = yRecordStart;
            DrawText(g, new Rectangle(left, y, left2 - left, lineHeight), fontDef, textBrush, "检测说明", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, lineHeight));
            // Spec name index 0 goes into the explanation sentence, while the header's 检测依据 cell
            // uses index 3.
            DrawText(g, new Rectangle(left2, y, right - left2, lineHeight), fontDef, textBrush, "检测按 " + prj.GetSpecName(0) + " 标准执行。", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left2, y, right - left2, lineHeight));

            y += lineHeight;

            // These values are x coordinates for the signature text or images, 60 units right of
            // where the 校核 and 主检 labels start. They are set again to the same values just before
            // the signatures are drawn.
            int yPos_Jc = left + 7 * colWidth + 60;//校核人位置
            int yPos_Tester = left + 17 * colWidth + 60;//主检人位置

            // Skips the rest of the explanation row, one blank row and a 30-unit gap, then starts
            // the second table on the same page.
            y += lineHeight + 30;

            //打印计算表(二)

            DrawText(g, new Rectangle(left, y, rectDis, defRectDis), fontTitle, textBrush, "回弹法检测混凝土抗压强度计算表（二）", PartPrintFormat.Alignment.Center);
            y += defRectDis;

            //工程名称
            DrawText(g, new Rectangle(left, y, left2 - left, lineHeight), fontDef, textBrush, "工程名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, lineHeight));
            // The second header repeats project name, commission number, sample number and member
            // name on one lineHeight row. It does not add the midpoint line breaks used in the
            // first header.
            DrawText(g, new Rectangle(left2, y, pos1 - left2, lineHeight), fontDef, textBrush, prj.PrjName, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(left2, y, pos1 - left2, lineHeight));
            DrawText(g, new Rectangle(pos1, y, pos2 - pos1, lineHeight), fontDef, textBrush, "委托编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos1, y, pos2 - pos1, lineHeight));
            DrawText(g, new Rectangle(pos2, y, pos3 - pos2, lineHeight), fontDef, textBrush, prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos2, y, pos3 - pos2, lineHeight));
            DrawText(g, new Rectangle(pos3, y, pos4 - pos3, lineHeight), fontDef, textBrush, "样品编号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos3, y, pos4 - pos3, lineHeight));
            DrawText(g, new Rectangle(pos4, y, pos5 - pos4, lineHeight), fontDef, textBrush, prj.GetBasicString(15), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos4, y, pos5 - pos4, lineHeight));
            DrawText(g, new Rectangle(pos5, y, pos6 - pos5, lineHeight), fontDef, textBrush, "构件名称", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pos5, y, pos6 - pos5, lineHeight));
            DrawText(g, new Rectangle(pos6, y, right - pos6, lineHeight), fontDef, textBrush, part.PartName, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(pos6, y, right - pos6, lineHeight));

            y += lineHeight;
            //记录表头
            //测区 平均值 角度 角度修正 测试角度
            //角度修正值 修正后值 浇筑修正 浇筑修正后值
            //降率修正后值 碳化深度 测区强度换算
            //修正量 修正系数 修正后值

            int gridHeiht = lineHeight * 2 + lineHeight / 2;
            // Widths of the calculation columns from area number through 修正系数: three of 2 units,
            // six of 3 units and a final 2 units. With colWidth 26 that is 52, 52, 52, then 78 six
            // times, then 52, totalling 676. The last column, the corrected area strength, is not
            // in this array and always runs from cuX to right.
            int[] colPos = { colWidth * 2, colWidth * 2, colWidth * 2, colWidth * 3, colWidth * 3, colWidth * 3, colWidth * 3, colWidth * 3, colWidth * 3, colWidth * 2 };

            // cuX walks across the row and cuPent indexes colPos. Each column adds its own width
            // after drawing, so the header and data rows must advance in the same order to keep
            // their cells aligned.
            int cuX = left;
            int cuY = y;
            int cuPent = 0;

            //测区
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));

            // Header cells are 62 high, two and a half rows. The header texts end with a blank
            // line, and a symbol bitmap is drawn 38 units down to fill that space.
            cuX += colPos[cuPent++];
            //平均值 Rm
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "回弹平\r\n均值\r\n    ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Rm0.bmp"));
            DrawImage(g, img, new Rectangle(cuX, cuY + 38, colPos[cuPent], lineHeight), 4, 0);

            //角度修正值 dRm
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "角度修\r\n正值\r\n    ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.R∂a.bmp"));
            DrawImage(g, img, new Rectangle(cuX, cuY + 38, colPos[cuPent], lineHeight), 4, 0);

            //角度修正后值Rm1
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "角度修正\r\n后回弹值\r\n    ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Rm1.bmp"));
            DrawImage(g, img, new Rectangle(cuX, cuY + 38, colPos[cuPent], lineHeight), 4, 0);

            //浇筑面修正值 dRa
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "浇筑面\r\n修正值\r\n    ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Ratb.bmp"));
            DrawImage(g, img, new Rectangle(cuX, cuY + 38, colPos[cuPent], lineHeight), 4, 0);

            //浇筑修正后值Ra
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "浇筑面修\r\n正后回弹\r\n值    ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Rm.bmp"));
            DrawImage(g, img, new Rectangle(cuX + 5, cuY + 38, colPos[cuPent], lineHeight), 4, 0);

            //碳化深度
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "碳化深度\r\n取值(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));

            //测区强度换算值
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "测区强度\r\n换算值\r\n    (MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Fcuci0.bmp"));
            // Strength symbol bitmaps get fixed widths of 40 or 50 rather than the column width.
            DrawImage(g, img, new Rectangle(cuX, cuY + 38, 40, lineHeight), 4, 0);

            //修正量
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, " 修正量\r\n    (MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.∆tot.bmp"));
            // The 修正量 symbol sits higher, 28 units down, because its header text has only two
            // lines.
            DrawImage(g, img, new Rectangle(cuX, cuY + 28, 50, lineHeight), 4, 0);

            //修正系数
            cuX += colPos[cuPent++];
            DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, "修正\r\n系数", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));

            //修正后测区强度换算值
            cuX += colPos[cuPent++];
            // The final header takes the width left to the right edge, which with the widths above
            // is rectDis - 676.
            DrawText(g, new Rectangle(cuX, cuY, right - cuX, gridHeiht), fontDef, textBrush, "修正后测区\r\n强度换算值\r\n     (MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cuX, cuY, right - cuX, gridHeiht));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Fcuci1.bmp"));
            DrawImage(g, img, new Rectangle(cuX, cuY + 38, 50, lineHeight), 4, 0);

            // Draws the outer frame for ten data rows before filling them, so a short last page
            // still shows the full block.
            y += gridHeiht;

            //(3)为强度计算记录位置预留空间
            g.DrawRectangle(pen, new Rectangle(left, y, rectDis, 10 * lineHeight));

            //记录结果，防止超宽
            gridHeiht = lineHeight;
            // Holds the first data row's y. The result block is later placed ten rows below it,
            // however many areas were drawn.
            int recordEnd = y;//记录结束
            cuY = y;

            // Second pass over the same areas as the first table, starting from the saved offset.
            // gridHeiht is now one lineHeight, so each area takes one row.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                cuX = left;
                cuPent = 0;
                //测区
                string strTemp = string.Format("{0}", areaOffSetBackup + 1);
                CAreaData areaData = new CAreaData();
                areaData = part.GetArea(areaOffSetBackup);
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //平均值 Rm
                if (areaData.AveVal <= 0.01)
                    strResult = "--";
                else
                    strResult = areaData.AveVal.ToString("N1");
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //角度修正值 dRm
                if (Math.Abs(areaData.AngleModifyVal) <= 0.01)
                    strResult = "--";
                else
                    strResult = areaData.AngleModifyVal.ToString("N1");
                // Angle corrections within 0.01 of zero, on either side, are shown as --, because
                // the test uses the absolute value.
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //角度修正后值Rm1
                if (areaData.AveVal + areaData.AngleModifyVal <= 0.01)
                    strResult = "--";
                else
                    strResult = (areaData.AveVal + areaData.AngleModifyVal).ToString("N1");
                // The angle-corrected value is the average plus the angle correction. An average
                // of 35.2 with a correction of -3.4 prints 31.8.
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //浇筑面修正值 dRa
                if (Math.Abs(areaData.SideModifyVal) <= 0.01)
                    strResult = "--";
                else
                    strResult = areaData.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                // Adds the casting-surface correction to the angle-corrected value. Continuing the
                // example, a correction of 1.1 gives 32.9. The sum is recomputed from the area's
                // fields each time it is printed.
                var fVal = areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal;

                //浇筑修正后值Ra
                if (fVal <= 0.01)
                    strResult = "--";
                else
                    strResult = fVal.ToString("N1");
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //碳化深度取值
                if (part.PartEva == PartEvaluation.Area)
                    strResult = areaData.GetAveCarb();
                else
                    strResult = part.GetAveCarb();
                // Uses the same area-or-member choice as the raw-record table's taken-carbonation
                // column, so both columns agree.
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //测区强度换算值
                if (areaData.AreaStrength <= 0.0)
                    strResult = "--";
                else if (areaData.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strResult = part.csMinStrength;
                else if (areaData.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strResult = part.csMaxStrength;
                else
                    strResult = areaData.AreaStrength.ToString("N1");
                // Area strength at or below zero prints --. The two configured mask values are
                // replaced by the member's out-of-range texts, csMinStrength and csMaxStrength.
                // Any other value prints with one decimal.
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //修正量(高强170,高强180)
                if (areaData.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() != 2)
                    strResult = "--";
                else
                    strResult = areaData.XinModifyVal.ToString("N1");
                // The same XinModifyVal feeds two columns. It appears under 修正量 only when the
                // project's modify mode is 2, and under 修正系数 only when the mode is 1, so at most
                // one of them shows a number. NullModify prints -- in both.
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //修正系数(高强0.02,高强0.04)
                if (areaData.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    strResult = "--";
                else
                    strResult = areaData.XinModifyVal.ToString("N2");
                DrawText(g, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, colPos[cuPent], gridHeiht));
                cuX += colPos[cuPent++];

                //修正后测区强度换算值
                DrawText(g, new Rectangle(cuX, cuY, right - cuX, gridHeiht), fontDef, textBrush, areaData.GetAreaStrengthHS(), PartPrintFormat.Alignment.Center);
                // The corrected strength text comes ready-formatted from GetAreaStrengthHS, with
                // no local -- or mask handling.
                g.DrawRectangle(pen, new Rectangle(cuX, cuY, right - cuX, gridHeiht));

                cuY += gridHeiht;
                areaOffSetBackup++;
                // Stops after the member's last area, at the same point where the first table
                // stopped on this page.
                if (areaOffSetBackup >= part.AreaCount)
                {
                    break;
                }
            }

            //计算结果
            y = recordEnd + _areaCountOfPage * lineHeight;//防止跨界
            // The result block starts ten rows below the first data row, directly under the
            // reserved frame.
            DrawText(g, new Rectangle(left, y, left2 - left, 2 * lineHeight), fontDef, textBrush, "强度计算", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, 2 * lineHeight));

            //强度结果
            string strFcuce;
            // Member strength and minimum area strength follow the same rules. Below 0.001 shows =
            // --. A mask value shows the out-of-range text without the = prefix. Anything else
            // gets = and one decimal.
            if (part.PartStren < 0.001)
                strFcuce = " = --";
            else if (part.PartStren == Configuration.STRENGTH_MIN_MASK)
                strFcuce = part.csMinStrength;
            else if (part.PartStren == Configuration.STRENGTH_MAX_MASK)
                strFcuce = part.csMaxStrength;
            else
                strFcuce = " = " + part.PartStren.ToString("N1");

            string strFcuMin;
            if (part.PartMin < 0.001)
                strFcuMin = " = --";
            else if (part.PartMin == Configuration.STRENGTH_MIN_MASK)
                strFcuMin = part.csMinStrength;
            else if (part.PartMin == Configuration.STRENGTH_MAX_MASK)
                strFcuMin = part.csMaxStrength;
            else
                strFcuMin = " = " + part.PartMin.ToString("N1");

            string strDelta = "";
            // The coefficient of variation is added only when BianYi is positive, with two
            // decimals; otherwise that part of the line stays empty.
            if (part.BianYi > 0)
                strDelta = string.Format("变异系数 δ = {0}", part.BianYi.ToString("N2"));

            // The runs of spaces in these format strings leave gaps where symbol bitmaps are drawn
            // at fixed offsets from left2: 110 and 300 on this line, 145 and 365 on the next.
            // Changing the label text or the font moves the text away from its symbols.
            strResult = string.Format(" 强度换算平均值     = {0}(MPa)  标准差     = {1}  {2}",
                part.GetResultString(1), part.GetResultString(3), strDelta);
            // One frame covers both result lines, and the two text lines are drawn into its upper
            // and lower halves.
            g.DrawRectangle(pen, new Rectangle(left2, y, right - left2, 2 * lineHeight));
            DrawText(g, new Rectangle(left2, y, right - left2, lineHeight), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Left);
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MFcuc.bmp"));
            DrawImage(g, img, new Rectangle(left2 + 110, y, 50, lineHeight), 4, 0);

            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.SFcuc.bmp"));
            DrawImage(g, img, new Rectangle(left2 + 300, y, 50, lineHeight), 4, 0);

            //强度推定值
            strResult = string.Format(" 最小测区强度换算值    {0}(MPa)  强度推定值    {1}(MPa)", strFcuMin, strFcuce);

            y += lineHeight;
            DrawText(g, new Rectangle(left2, y, right - left2, lineHeight), fontDef, textBrush, strResult, PartPrintFormat.Alignment.Left);
            //最小值
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.FcucMin.bmp"));
            DrawImage(g, img, new Rectangle(left2 + 145, y, 50, lineHeight), 4, 0);
            //推定值
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Fcue.bmp"));
            DrawImage(g, img, new Rectangle(left2 + 365, y, 50, lineHeight), 4, 0);

            //检测说明
            y += lineHeight;
            // The explanation cell holds an embedded formula image stretched over both rows
            // instead of text.
            DrawText(g, new Rectangle(left, y, left2 - left, 2 * lineHeight), fontDef, textBrush, "检测说明", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left2, y, right - left2, 2 * lineHeight));

            g.DrawRectangle(pen, new Rectangle(left, y, left2 - left, 2 * lineHeight));
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Function.jpg"));
            DrawImage(g, img, new Rectangle(left2, y, right - left2, 2 * lineHeight), 12, 0);
            y += 2 * lineHeight;

            //补充签名
            DrawText(g, new Rectangle(left + 7 * colWidth, y, 3 * colWidth, lineHeight), fontDef, textBrush, "校核:", PartPrintFormat.Alignment.Center);
            // The signature labels start 7 and 17 units from left, the same offsets the signature
            // positions build on.
            DrawText(g, new Rectangle(left + 17 * colWidth, y, 3 * colWidth, lineHeight), fontDef, textBrush, "主检:", PartPrintFormat.Alignment.Center);
            yPos_Jc = left + 7 * colWidth + 60;//校核人位置
            yPos_Tester = left + 17 * colWidth + 60;//主检人位置

            //printsite没有照片签名的情况-用文本替代
            if (GetSetting(0x04))
            {
                // Setting 0x04 draws the checker's and tester's names as text, using person
                // indexes 5 and 0. Only when it is off does setting 0x05 draw their signature
                // images from GetPersonPath. With neither set, the space after the labels stays
                // blank.
                DrawText(g, new Rectangle(yPos_Jc, y, 3 * colWidth, lineHeight), fontDef, textBrush, part.GetPersons(5), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(yPos_Tester, y, 3 * colWidth, lineHeight), fontDef, textBrush, part.GetPersons(0), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(0x05))
            {
                PrintImage(g, yPos_Jc, y, part.GetPersonPath(5));
                PrintImage(g, yPos_Tester, y, part.GetPersonPath(0));
            }

            // Releases the fonts, brush, pen, string format and last image created during the call.
            fontTitle.Dispose();
            fontDef.Dispose();
            fontFor.Dispose();
            pen.Dispose();
            textBrush.Dispose();
            img.Dispose();
            hStringFormat.Dispose();
        }
    }
}
