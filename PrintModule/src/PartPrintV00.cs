/*
 * Draws one page of a portrait rebound-hammer record sheet for a single member, showing up to ten
 * test areas, and is called repeatedly to walk through all of them. The constructor fixes the page
 * capacity at ten areas and resets the paging counters. Each Print call reads the current page
 * index within the member to find its first area, sets HasMorePages from it, and then advances it
 * and the running page number. The header rows, the fixed-height block of readings and the lower
 * instrument, curve, standard, remark and signature rows are all laid out from one set of column
 * edges.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait sheet layout, selected through the PartPrintFormat base; the fields set here
    /// control how Print pages through a member's areas.
    /// </summary>
    [Serializable()]
    public class PartPrintV00 : PartPrintFormat
    {
        /// <summary>
        /// Starts a fresh print run: ten areas per page, the part page index at zero and the
        /// running page number at one.
        /// </summary>
        public PartPrintV00() 
        {
            _name = "纵向-GB50204-2015推荐格式";
            _note = "打印方向：纵向打印\r\n创建时间：2015-12-28";
            _isTransversePrint = false;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Lays out the whole page top-down with a running y, so each row's position depends on the
        /// heights added by the rows above it; reordering sections moves everything below them.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // The table is widened 40 units past each side of the margin box, so it is 80 units
            // wider than MarginBounds.
            int Left = e.MarginBounds.Left-40;
            int Top = e.MarginBounds.Top;
            int Right = e.MarginBounds.Right+40;
            int lineHigh = 25;
            int charHigh = 30;
            int charWide = 26;
            int width = Right - Left;
            Graphics graphics = e.Graphics;

            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font labelFont = new Font("宋体", 11);
            Font unitFont = new Font("宋体", 12, FontStyle.Bold);
            Brush solidBrush = new SolidBrush(Color.Black);
            Pen pen = new Pen(solidBrush);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x = Left;
            int y = Top;

            // First area index on this page is the page index within the member times ten, e.g.
            // the third page (index 2) starts at area 20.
            int StartArea = _pageInPartOffSet * AreaCountOfPage;    //区号
            // More pages remain while this page index is below the last page index. For 23 areas
            // the last index is (23-1)/10 = 2, so pages 0 and 1 set HasMorePages and page 2 ends
            // the job. This uses the index before it is advanced further down.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //打印单位名称和表头
            //单位名称和页码
            int TotalPage = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // The page label only appears when the member spans several pages or when TableSets[0]
            // is off, and TableSets[1] must also be on.
            if (TotalPage>1 || !TableSets[0])
            {
                if (TableSets[1])
                {
                    // The page number is PageOffSet+1, and PageOffSet is then incremented, so the
                    // count carries across successive Print calls.
                    string p = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    // Placed 40 units above the top margin, right-aligned against the widened
                    // right edge.
                    DrawText(graphics, new Rectangle(Right-300, y-40,300, lineHigh), labelFont, solidBrush, p, Alignment.Right);
                    PageOffSet++;
                }
            }
            // The unit name and the title are centred across the full table width using the
            // centred StringFormat; later text goes through DrawText instead.
            graphics.DrawString(BaseUnitTable.Field_Name, unitFont, solidBrush, new Rectangle(x, y, width, charHigh), format);
            y += charHigh;
            graphics.DrawString("回 弹 法 检 测 原 始 记 录 单", titleFont, solidBrush, new Rectangle(x, y, width, charHigh), format);
            y += charHigh;

            // Column edges, all measured from the left edge in multiples of the 26-unit character
            // width. Index 0 ends the label column (x+78); indices 1 and 2 are at x+364 and x+442;
            // index 3 closes the sixteen reading cells (x+494); indices 4, 5 and 6 bound the Rm,
            // angle-corrected and surface-corrected columns at 52-unit steps (x+546, x+598,
            // x+650). The order column runs from index 6 to Right.
            int[] HorLine = new int[7];
            HorLine[0] = x+3*charWide;
            HorLine[1] = HorLine[0]+11*charWide;
            HorLine[2] = HorLine[1] + 3 * charWide;
            HorLine[3] = HorLine[0] + 16 * charWide;
            HorLine[4] = HorLine[3] + charWide * 2;
            HorLine[5] = HorLine[4] + charWide * 2;
            HorLine[6] = HorLine[5] + charWide * 2;

            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            //打印第一行表格
            y += 30;
            DrawText(graphics, new Rectangle(x, y, HorLine[0] - x, lineHigh), labelFont, solidBrush, "委托单位", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, HorLine[0] - x, lineHigh));
            DrawText(graphics, new Rectangle(HorLine[0], y, HorLine[2] - HorLine[0], lineHigh), labelFont, solidBrush, prj.GetBasicString(1), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0], y, HorLine[2] - HorLine[0], lineHigh));
            DrawText(graphics, new Rectangle(HorLine[2], y, HorLine[4] - HorLine[2], lineHigh), labelFont, solidBrush, "委托编号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[2], y, HorLine[4] - HorLine[2], lineHigh));
            DrawText(graphics, new Rectangle(HorLine[4], y, Right - HorLine[4], lineHigh), labelFont, solidBrush, prj.GetBasicString(2), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[4], y, Right - HorLine[4], lineHigh));
            y += lineHigh;

            //打印第二行表格
            DrawText(graphics, new Rectangle(x, y, HorLine[0] - x, 40), labelFont, solidBrush, "工程名称", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, HorLine[0] - x, 40));
            string ss=prj.PrjName;
            // Names longer than fifteen characters get a line break after the fifteenth character.
            // Only one break is added, so a name past thirty characters still runs as a single
            // long second line.
            if (ss.Length > 15) ss = ss.Insert(15, "\n");
            DrawText(graphics, new Rectangle(HorLine[0], y, HorLine[2] - HorLine[0], 40), labelFont, solidBrush, ss, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0], y, HorLine[2] - HorLine[0], 40));
            DrawText(graphics, new Rectangle(HorLine[2], y, HorLine[4] - HorLine[2], 40), labelFont, solidBrush, "设计等级", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[2], y, HorLine[4] - HorLine[2], 40));
            // A member with no design grade prints a backslash instead of the enum name.
            if (part.DesignClass == DesignClass.无) ss = "\\";
            else ss = part.DesignClass.ToString();
            DrawText(graphics, new Rectangle(HorLine[4], y, Right - HorLine[4], 40), labelFont, solidBrush, ss, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[4], y, Right - HorLine[4], 40));
            y += 40;

            //打印第三行表格
            DrawText(graphics, new Rectangle(x, y, HorLine[0] - x, lineHigh), labelFont, solidBrush, "构件名称", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, HorLine[0] - x, lineHigh));
            DrawText(graphics, new Rectangle(HorLine[0], y, HorLine[2] - HorLine[0], lineHigh), labelFont, solidBrush, part.PartName, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0], y, HorLine[2] - HorLine[0], lineHigh));
            DrawText(graphics, new Rectangle(HorLine[2], y, HorLine[4] - HorLine[2], lineHigh), labelFont, solidBrush, "浇筑日期", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[2], y, HorLine[4] - HorLine[2], lineHigh));
            // t1 holds the current time only until a real date is read; it is reused below for the
            // test date.
            DateTime t1=DateTime.Now;
            // A missing pour date prints a backslash. Otherwise the date is followed by the age in
            // days in brackets, and only when Days is positive.
            if (part.PourTime == null) ss = "\\";
            else
            {
                t1 = part.PourTime.Value;
                ss = t1.ToString("yyyy年M月d日");
                if (part.Days > 0) ss += string.Format("({0}天)", part.Days);
            }
            DrawText(graphics, new Rectangle(HorLine[4], y, Right - HorLine[4], lineHigh), labelFont, solidBrush, ss, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[4], y, Right - HorLine[4], lineHigh));
            y += lineHigh;

            //打印第四行表格
            DrawText(graphics, new Rectangle(x, y, HorLine[0] - x, lineHigh), labelFont, solidBrush, "编  号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, HorLine[0] - x, lineHigh));
            DrawText(graphics, new Rectangle(HorLine[0], y, 16*charWide, lineHigh), labelFont, solidBrush, "回　弹　值　Ri", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0], y, 16 * charWide, lineHigh));
            // The Rm, the two corrected columns and the order column are drawn two rows tall here.
            // The row below therefore only fills the label and reading-number cells, because y
            // advances by one row.
            DrawText(graphics, new Rectangle(HorLine[3], y, HorLine[4]- HorLine[3], 2 * lineHigh), labelFont, solidBrush, "Rm", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[3], y, HorLine[4] - HorLine[3], 2 * lineHigh));
            DrawText(graphics, new Rectangle(HorLine[4], y, HorLine[5] - HorLine[4], 2 * lineHigh), labelFont, solidBrush, "角  度\n修正后", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[4], y, HorLine[5] - HorLine[4], 2 * lineHigh));
            DrawText(graphics, new Rectangle(HorLine[5], y, HorLine[6] - HorLine[5], 2 * lineHigh), labelFont, solidBrush, "浇筑面\n修正后", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[5], y, HorLine[6] - HorLine[5], 2 * lineHigh));
            DrawText(graphics, new Rectangle(HorLine[6], y, Right - HorLine[6], 2 * lineHigh), labelFont, solidBrush, "顺序", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[6], y, Right - HorLine[6], 2 * lineHigh));
            y += lineHigh;

            //打印第五行表格
            int tx1 = (int)(x + 1.5*charWide);
            DrawText(graphics, new Rectangle(x, y, tx1 - x, lineHigh), labelFont, solidBrush, "构件", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, tx1 - x, lineHigh));
            DrawText(graphics, new Rectangle(tx1, y, HorLine[0] - tx1, lineHigh), labelFont, solidBrush, "测区", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(tx1, y, HorLine[0] - tx1, lineHigh));

            // Numbers the sixteen reading columns 1 to 16, one character width each, ending
            // exactly at column edge 3.
            for (int i = 0; i < 16; i++)
            {
                ss = string.Format("{0}", i + 1);
                DrawText(graphics, new Rectangle(HorLine[0] + i * charWide, y, charWide, lineHigh), labelFont, solidBrush, ss, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + i * charWide, y, charWide, lineHigh));
            }
            y += lineHigh;

            //回弹值数据
            int ty = y + _areaCountOfPage * lineHigh;
            // The member ID cell spans the whole block height, and a full-width frame is drawn
            // around all ten rows even when fewer areas are filled.
            DrawText(graphics, new Rectangle(x, y, tx1 - x, _areaCountOfPage * lineHigh), labelFont, solidBrush, part.PartID, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, tx1 - x, _areaCountOfPage * lineHigh));
            graphics.DrawRectangle(pen, new Rectangle(x, y, width, _areaCountOfPage * lineHigh));

            for (int i = 0; i < _areaCountOfPage; i++)
            {
                //打印区号
                ss = string.Format("{0}", StartArea + 1);
                DrawText(graphics, new Rectangle(tx1, y, HorLine[0] - tx1, lineHigh), labelFont, solidBrush, ss, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(tx1, y, HorLine[0] - tx1, lineHigh));

                CAreaData abuf = new CAreaData();
                abuf = part.GetArea(StartArea);
                for (int k = 0; k < 16; k++)
                {
                    // A negative reading is treated as absent and prints as "--".
                    if (abuf.GetRebondDataAt(k) < 0) ss = "--";
                    else
                    {
                        int data = abuf.GetRebondDataAt(k);
                        ss = data.ToString();
                    }
                    DrawText(graphics, new Rectangle(HorLine[0] + k * charWide, y, charWide, lineHigh), labelFont, solidBrush, ss, Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + k * charWide, y, charWide, lineHigh));
                }
                //打印Rm
                if (abuf.AveVal <= 0.01) ss = "--";
                else ss = abuf.AveVal.ToString("N1");
                DrawText(graphics, new Rectangle(HorLine[3], y, HorLine[4] - HorLine[3], lineHigh), labelFont, solidBrush, ss, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(HorLine[3], y, HorLine[4] - HorLine[3], lineHigh));

                //角度修正Rm
                if (abuf.AveVal + abuf.AngleModifyVal <= 0.01) ss = "--";
                else ss = (abuf.AveVal + abuf.AngleModifyVal).ToString("N1");
                DrawText(graphics, new Rectangle(HorLine[4], y, HorLine[5] - HorLine[4], lineHigh), labelFont, solidBrush, ss, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(HorLine[4], y, HorLine[5] - HorLine[4], lineHigh));

                //打印测面修正Rm
                if (abuf.AveVal + abuf.AngleModifyVal + abuf.SideModifyVal <= 0.01) ss = "--";
                else ss = (abuf.AveVal + abuf.AngleModifyVal + abuf.SideModifyVal).ToString("N1");
                DrawText(graphics, new Rectangle(HorLine[5], y, HorLine[6] - HorLine[5], lineHigh), labelFont, solidBrush, ss, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(HorLine[5], y, HorLine[6] - HorLine[5], lineHigh));

                //打印顺序号
                int order = part.GetAreaOrder(abuf);
                ss = order.ToString("D");
                DrawText(graphics, new Rectangle(HorLine[6], y, Right - HorLine[6], lineHigh), labelFont, solidBrush, ss, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(HorLine[6], y, Right - HorLine[6], lineHigh));

                StartArea++;
                y += lineHigh;
                
                // Stops once the member's last area is printed. For example, with 23 areas the
                // third page prints indices 20 to 22 and leaves seven empty rows.
                if (StartArea >=part.AreaCount) break;
            }

            // Advances the page index so the next Print call starts ten areas further on; this and
            // the PageOffSet increment are the only state carried between pages.
            _pageInPartOffSet++;
            // Jumps to the bottom of the ten-row block, whatever number of rows was actually
            // filled.
            y = ty;
            //回弹仪打印
            DrawText(graphics, new Rectangle(x, y, HorLine[0] - x, 2 * lineHigh), labelFont, solidBrush, "测面状态", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, HorLine[0] - x, 2 * lineHigh));

            TestSurState state = part.SideState;

            // The surface-state cells show side string 1 on the first row and strings 2 and 3
            // joined by a comma on the second. The angle row below uses string 0.
            DrawText(graphics, new Rectangle(HorLine[0], y, 3 * charWide, lineHigh), labelFont, solidBrush, part.GetTestSideString(1), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0], y, 3 * charWide, lineHigh));

            ss = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(graphics, new Rectangle(HorLine[0], y + lineHigh, 3 * charWide, lineHigh), labelFont, solidBrush, ss, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0], y + lineHigh, 3 * charWide, lineHigh));

            DrawText(graphics, new Rectangle(x, y+2*lineHigh, HorLine[0] - x, lineHigh), labelFont, solidBrush, "测试角度", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y+2*lineHigh, HorLine[0] - x, lineHigh));
            ss = part.GetTestSideString(0);
            DrawText(graphics, new Rectangle(HorLine[0], y + 2 * lineHigh, 3 * charWide, lineHigh), labelFont, solidBrush, ss, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0], y + 2 * lineHigh, 3 * charWide, lineHigh));


            // A one-character-wide label cell spanning three rows, with its text stacked
            // vertically by line breaks.
            DrawText(graphics, new Rectangle(HorLine[0] + 3 * charWide, y, charWide, 3*lineHigh), labelFont, solidBrush, "回\n弹\n仪", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 3 * charWide, y, charWide, 3 * lineHigh));

            DrawText(graphics, new Rectangle(HorLine[0] + 4 * charWide, y, 2 * charWide, lineHigh), labelFont, solidBrush, "型号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 4 * charWide, y, 2 * charWide, lineHigh));
            // Model, serial number and calibration value come from member strings 11, 10 and 16,
            // in a five-character-wide value column.
            DrawText(graphics, new Rectangle(HorLine[0] + 6 * charWide, y, 5 * charWide, lineHigh), labelFont, solidBrush, part.GetStrings(11), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 6 * charWide, y, 5 * charWide, lineHigh));

            DrawText(graphics, new Rectangle(HorLine[0] + 4 * charWide, y + lineHigh, 2 * charWide, lineHigh), labelFont, solidBrush, "编号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 4 * charWide, y + lineHigh, 2 * charWide, lineHigh));
            DrawText(graphics, new Rectangle(HorLine[0] + 6 * charWide, y + lineHigh, 5 * charWide, lineHigh), labelFont, solidBrush, part.GetStrings(10), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 6 * charWide, y + lineHigh, 5 * charWide, lineHigh));

            DrawText(graphics, new Rectangle(HorLine[0] + 4 * charWide, y + 2*lineHigh, 2 * charWide, lineHigh), labelFont, solidBrush, "率定值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 4 * charWide, y + 2 * lineHigh, 2 * charWide, lineHigh));
            DrawText(graphics, new Rectangle(HorLine[0] + 6 * charWide, y + 2 * lineHigh, 5 * charWide, lineHigh), labelFont, solidBrush, part.GetStrings(16), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 6 * charWide, y + 2 * lineHigh, 5 * charWide, lineHigh));

            // A missing test date prints a backslash, in the same style as the pour date.
            if (part.TestTime == null) ss = "\\";
            else
            {
                t1 = part.TestTime.Value;
                ss = t1.ToString("yyyy年M月d日");
            }
            DrawText(graphics, new Rectangle(HorLine[0] + 11 * charWide, y, 5 * charWide, lineHigh), labelFont, solidBrush, "检 测 日 期", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 11 * charWide, y, 5 * charWide, lineHigh));
            // The right-hand value cells start sixteen character widths past column edge 0 and
            // stretch to Right.
            DrawText(graphics, new Rectangle(HorLine[0] + 16 * charWide, y, Right-HorLine[0] - 16 * charWide, lineHigh), labelFont, solidBrush, ss, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 16 * charWide, y, Right-HorLine[0] - 16 * charWide, lineHigh));

            DrawText(graphics, new Rectangle(HorLine[0] + 11 * charWide, y + lineHigh, 5 * charWide, lineHigh), labelFont, solidBrush, "回弹仪检定证号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 11 * charWide, y + lineHigh, 5 * charWide, lineHigh));
            DrawText(graphics, new Rectangle(HorLine[0] + 16 * charWide, y + lineHigh, Right-HorLine[0] - 16 * charWide, lineHigh), labelFont, solidBrush, part.GetStrings(19), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 16 * charWide, y + lineHigh, Right-HorLine[0] - 16 * charWide, lineHigh));

            DrawText(graphics, new Rectangle(HorLine[0] + 11 * charWide, y + 2 * lineHigh, 5 * charWide, lineHigh), labelFont, solidBrush, "检测人员资格证号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 11 * charWide, y + 2 * lineHigh, 5 * charWide, lineHigh));
            // A missing first qualification ID prints "--".
            if (part.GetPersonID(0) != null) ss = part.GetPersonID(0);
            else ss = "--";
            DrawText(graphics, new Rectangle(HorLine[0] + 16 * charWide, y + 2 * lineHigh, Right-HorLine[0] - 16 * charWide, lineHigh), labelFont, solidBrush, ss, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(HorLine[0] + 16 * charWide, y + 2 * lineHigh, Right - HorLine[0] - 16 * charWide, lineHigh));
            // The three-row instrument block is done; the remaining rows are single-height and
            // split at column edge 0.
            y += 3 * lineHigh;

            //打印测区位置
            ty = HorLine[0];
            DrawText(graphics, new Rectangle(x, y, ty - x, lineHigh), labelFont, solidBrush, "测区选择", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, ty - x, lineHigh));
            // The "##.#" format drops a leading zero and shows at most one decimal, so 33.94
            // prints as 33.9 and 0.5 as .5.
            ss = string.Format("{0}:修正后最小Rm={1:##.#}，对应测区编号{2}", part.PartName, part.MinAreaRm(), part.MinAreaIndex());
            DrawText(graphics, new Rectangle(ty, y, Right - ty, lineHigh), labelFont, solidBrush, ss, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(ty, y, Right - ty, lineHigh));
            y += lineHigh;

            //打印测强曲线和执行标准 
            DrawText(graphics, new Rectangle(x, y, ty - x, lineHigh), labelFont, solidBrush, "测强曲线", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, ty - x, lineHigh));
            // The curve name is looked up by the member's calculation mode, while the standard
            // always uses spec index 0.
            ss = prj.GetCurveName(part.CalMode);
            DrawText(graphics, new Rectangle(ty, y, Right-ty, lineHigh), labelFont, solidBrush, ss, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(ty, y, Right - ty, lineHigh));
            y += lineHigh;

            DrawText(graphics, new Rectangle(x, y, ty - x, lineHigh), labelFont, solidBrush, "执行标准", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, ty - x, lineHigh));
            ss = prj.GetSpecName(0);
            DrawText(graphics, new Rectangle(ty, y, Right - ty, lineHigh), labelFont, solidBrush, ss, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(ty, y, Right - ty, lineHigh));
            y += lineHigh;
            // The remark line spans the full width with no separate label cell; its text is member
            // string 1.
            ss = "备注：" + part.GetStrings(1);
            DrawText(graphics, new Rectangle(x, y, width, lineHigh), labelFont, solidBrush, ss, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x, y, width, lineHigh));
            y += lineHigh;

            //打印检测人签字
            DrawText(graphics, new Rectangle(x, y, 3 * charWide, lineHigh), labelFont, solidBrush, "检测:", Alignment.Center);
            if (GetSetting(2)) DrawText(graphics, new Rectangle(x + 7 * charWide, y, 3 * charWide, lineHigh), labelFont, solidBrush, "复核:", Alignment.Center);
            if (GetSetting(3)) DrawText(graphics, new Rectangle(x + 14 * charWide, y, 3 * charWide, lineHigh), labelFont, solidBrush, "审核:", Alignment.Center);
            // Signature values start 60 units to the right of each label.
            int ty1 = x + 60;
            int ty2 = x + 7*charWide+60;
            int ty3 = x + 14 * charWide + 60;
            // Setting 4 prints typed names and takes precedence. Setting 5 is checked only when 4
            // is off and prints images from the stored paths instead. If both are off, the
            // signature spaces stay blank.
            if (GetSetting(4))
            {
                DrawText(graphics, new Rectangle(ty1, y, 3 * charWide, lineHigh), labelFont, solidBrush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2)) DrawText(graphics, new Rectangle(ty2, y, 3 * charWide, lineHigh), labelFont, solidBrush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3)) DrawText(graphics, new Rectangle(ty3, y, 3 * charWide, lineHigh), labelFont, solidBrush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(graphics, ty1, y, part.GetPersonPath(0));
                if (GetSetting(2)) PrintImage(graphics, ty2, y, part.GetPersonPath(1));
                if (GetSetting(3)) PrintImage(graphics, ty3, y, part.GetPersonPath(2));
            }
            // Releases the fonts, brush, pen and string format created at the start of this
            // call.
            titleFont.Dispose();
            labelFont.Dispose();
            format.Dispose();
            unitFont.Dispose();
            pen.Dispose();
            solidBrush.Dispose();
        }
    }
}
