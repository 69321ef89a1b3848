/*
 * Draws one landscape sheet of a rebound-hammer concrete strength record onto the page graphics
 * that a PrintDocument print event supplies, placing everything at fixed offsets from the page
 * margins. Print lays out the page from top to bottom: the title and numbering lines, a client and
 * date table, a material table, the per-area readings grid, the test conditions with remarks, and
 * a staff line. Each call prints up to _areaCountOfPage test areas, starting at the part's current
 * page offset, and then advances that offset. Repeated calls for the same part therefore walk
 * through its areas in order. e.HasMorePages is set from the same offset, so the print loop keeps
 * calling until the last slice of areas has been drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using DataModule;
namespace PrintModule
{
    /// <summary>
    /// Serializable page format that relies on PartPrintFormat for DrawText, PrintImage,
    /// GetSetting, TableSets and the page counters used below.
    /// </summary>
    [Serializable]
    public class PartPrintH22 : PartPrintFormat
    {
        /// <summary>
        /// Sets the layout to landscape with ten test areas per page; the height of the readings
        /// grid and the page split in Print both scale with that count.
        /// </summary>
        public PartPrintH22()
        {
            _name = "横向22-telbevo";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-24\r\n";
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            // PageOffSet feeds the printed page label as PageOffSet+1. PageInPartOffSet picks
            // which slice of areas the next Print call draws, starting from the first slice.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // Top is raised 30 units above the margin to make room for the two title lines and the
            // numbering rows.
            int left = e.MarginBounds.Left;//最左边坐标
            int top = e.MarginBounds.Top-30;//最上边坐标
            int right = e.MarginBounds.Right ;//最右边坐标
            // rh is the height of a table row, fh the height of a title line and fl the width of
            // one rebound-reading column; the whole grid is built from multiples of these.
            int rh = 25;//一行的高度
            int fh = 30;//一格的高度
            int fl = 27;//一格的宽度
            int width = right - left;
            Graphics graphics = e.Graphics;
            Font tf = new Font("宋体", 16, FontStyle.Bold);
            Font f10 = new Font("宋体", 10);
            Font f12 = new Font("宋体", 12);
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            int tlx = left;
            int tly = top;
            // Index of the first area on this page is the slice offset times the areas per page.
            // For example, offset 1 with 10 per page starts at index 10, which prints as area 11.
            int tfi = _pageInPartOffSet*AreaCountOfPage;
            int tfi100 = tfi;
            //内分页数大于最多页数则换打印机打印页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // More pages follow while the offset is below the last slice index,
                // (AreaCount-1)/AreaCountOfPage. With 25 areas and 10 per page that index is 2, so
                // offsets 0 and 1 ask for another page and offset 2 ends the job. With 10 or fewer
                // areas it is 0, so only one page prints.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            //正常打印该份报告。
            DrawText(graphics, new Rectangle(tlx, tly, width, fh), f12, b, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            tly += fh;
            DrawText(graphics, new Rectangle(tlx, tly, width, fh), tf, b, "回弹法检测混凝土抗压强度原始记录", PartPrintFormat.Alignment.Center);
            tly += fh;
            string str = "";
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            // The control number is written into a 200-wide box that ends at the right margin, on
            // a line of its own.
            DrawText(graphics, new Rectangle(right-200, tly, 200, rh), f10, b, "控制编号：JSJL/508-02-058", PartPrintFormat.Alignment.Left);

            tly += rh;
            // The commission number (project basic string 2) sits on the left and the test number
            // (part string 2) in a right-hand box. Both share this row with the optional page
            // label.
            DrawText(graphics, new Rectangle(tlx, tly, width, rh), f10, b, "委托编号：" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(right - 200, tly, 200, rh), f10, b, "检测编号：" + part.GetStrings(2), PartPrintFormat.Alignment.Left);
            // Number of pages this part needs; for example, 25 areas at 10 per page gives 24/10+1
            // = 3.
            int totalForParts = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The page label is drawn only when TableSets[1] is set and either the part spans
            // several pages or TableSets[0] is clear. PageOffSet advances only when the label is
            // drawn, so the count carries across calls.
            if ((totalForParts > 1 || !TableSets[0]) && TableSets[1])
            {
                // Shows PageOffSet+1 out of TotalPageCount; for example, PageOffSet 1 with
                // TotalPageCount 3 prints page 2 of 3.
                string strprint = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(graphics, new Rectangle(tlx, tly, width, rh), f10, b, strprint, PartPrintFormat.Alignment.Center);
                PageOffSet++;
            }
            tly += rh;
            //大表1
            int p0x = tlx + 80;
            // Table 1 columns are an 80-wide label from tlx, a 250-wide value from p0x, an 80-wide
            // label from p1x and a 160-wide value from p2x. pw is the right edge that table 2
            // starts from.
            int p1x = p0x + 250;
            int p2x = p1x + 80;
            int pw = p2x + 160;
            // Four full-width row frames, plus the two tall rectangles below around the value
            // columns, produce all the grid lines of table 1.
            for (int i = 0; i < 4; i++)
            {
                graphics.DrawRectangle(p, new Rectangle(tlx, tly + i * rh, pw - tlx, rh));
            }
            graphics.DrawRectangle(p, new Rectangle(p0x, tly, p1x - p0x, 4 * rh));
            graphics.DrawRectangle(p, new Rectangle(p2x, tly, pw - p2x, 4 * rh));
            // The left half holds the client, project name, construction owner and contractor,
            // taken from project basic strings 1, the project name, 4 and 7.
            DrawText(graphics, new Rectangle(tlx, tly, p0x - tlx, rh), f10, b, "委托单位", PartPrintFormat.Alignment.Center);
            DrawText(graphics, new Rectangle(p0x, tly, p1x - p0x, rh), f10, b, prj.GetBasicString(1), PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(tlx, tly + rh, p0x - tlx, rh), f10, b, "工程名称", PartPrintFormat.Alignment.Center);
            DrawText(graphics, new Rectangle(p0x, tly + rh, p1x - p0x, rh), f10, b, prj.PrjName, PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(tlx, tly + 2 * rh, p0x - tlx, rh), f10, b, "建设单位", PartPrintFormat.Alignment.Center);
            DrawText(graphics, new Rectangle(p0x, tly + 2 * rh, p1x - p0x, rh), f10, b, prj.GetBasicString(4), PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(tlx, tly + 3 * rh, p0x - tlx, rh), f10, b, "施工单位", PartPrintFormat.Alignment.Center);
            DrawText(graphics, new Rectangle(p0x, tly + 3 * rh, p1x - p0x, rh), f10, b, prj.GetBasicString(7), PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(p1x, tly, p2x - p1x, rh), f10, b, "委托日期", PartPrintFormat.Alignment.Center);
            // dt is only a holder. It is overwritten before each use, so DateTime.Now never
            // reaches the page.
            DateTime dt = DateTime.Now;
            // Each date prints as year, month and day with no leading zeros on month or day; a
            // null date prints "----".
            if (prj.ConsignDate == null)
            {
                str = "----";
            }
            else
            {
                dt = (DateTime)prj.ConsignDate;
                str = dt.ToString("yyyy年M月d日");
            }
            DrawText(graphics, new Rectangle(p2x, tly, pw - p2x, rh), f10, b, str, PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(p1x, tly + rh, p2x - p1x, rh), f10, b, "施工日期", PartPrintFormat.Alignment.Center);
            // The pour time and test time follow the same null rule as the commission date.
            if (part.PourTime == null)
            {
                str = "----";
            }
            else
            {
                dt = (DateTime)part.PourTime;
                str = dt.ToString("yyyy年M月d日");
            }
            DrawText(graphics, new Rectangle(p2x, tly + rh, pw - p2x, rh), f10, b, str, PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(p1x, tly + 2 * rh, p2x - p1x, rh), f10, b, "检测日期", PartPrintFormat.Alignment.Center);
            if (part.TestTime == null)
            {
                str = "----";
            }
            else
            {
                dt = (DateTime)part.TestTime;
                str = dt.ToString("yyyy年M月d日");
            }
            DrawText(graphics, new Rectangle(p2x, tly + 2 * rh, pw - p2x, rh), f10, b, str, PartPrintFormat.Alignment.Left);
            // The witness unit, project basic string 5, fills the last row of table 1.
            DrawText(graphics, new Rectangle(p1x, tly + 3 * rh, p2x - p1x, rh), f10, b, "见证单位", PartPrintFormat.Alignment.Center);
            DrawText(graphics, new Rectangle(p2x, tly + 3 * rh, pw - p2x, rh), f10, b, prj.GetBasicString(5), PartPrintFormat.Alignment.Left);
            //大表2
            int p3x = pw + 30;
            // Table 2 columns are a 30-wide vertical cement label, a 40-wide label, an 80-wide
            // value, a 30-wide aggregate label, a 30-wide label and a 50-wide value, then a
            // 40-wide size label. Cells past that stretch to the right margin.
            int p4x = p3x + 40;
            int p5x = p4x + 80;
            int p6x = p5x + 30;
            int p7x = p6x + 30;
            int p8x = p7x + 50;
            // The cement heading spans three rows and uses line breaks to stack its characters.
            // Its type, grade and origin value cells are empty boxes; nothing is written into
            // them.
            DrawText(graphics, new Rectangle(pw, tly, p3x - pw, 3 * rh), f10, b, "水\n\n泥", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(pw, tly, p3x - pw, 3 * rh));
            DrawText(graphics, new Rectangle(p3x, tly, p4x - p3x, rh), f10, b, "品种", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p3x, tly, p4x - p3x, rh));
            graphics.DrawRectangle(p, new Rectangle(p4x, tly, p5x - p4x, rh));
            DrawText(graphics, new Rectangle(p3x, tly + rh, p4x - p3x, rh), f10, b, "标号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p3x, tly + rh, p4x - p3x, rh));
            graphics.DrawRectangle(p, new Rectangle(p4x, tly + rh, p5x - p4x, rh));
            DrawText(graphics, new Rectangle(p3x, tly + 2 * rh, p4x - p3x, rh), f10, b, "产地", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p3x, tly + 2 * rh, p4x - p3x, rh));
            // The origin value cell runs from p4x to p6x, wider than the type and grade cells,
            // because no aggregate label occupies that row.
            graphics.DrawRectangle(p, new Rectangle(p4x, tly + 2 * rh, p6x - p4x, rh));
            // The witness person, project basic string 6, fills the fourth row beneath the cement
            // columns.
            DrawText(graphics, new Rectangle(pw, tly + 3 * rh, p4x - pw, rh), f10, b, "见证人", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(pw, tly + 3 * rh, p4x - pw, rh));
            DrawText(graphics, new Rectangle(p4x, tly + 3 * rh, p6x - p4x, rh), f10, b, prj.GetBasicString(6), PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p4x, tly + 3 * rh, p6x - p4x, rh));
            DrawText(graphics, new Rectangle(p5x, tly, p6x - p5x, 2 * rh), f10, b, "骨\n料", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p5x, tly, p6x - p5x, 2 * rh));
            DrawText(graphics, new Rectangle(p6x, tly, p7x - p6x, rh), f10, b, "品种", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p6x, tly, p7x - p6x, rh));
            graphics.DrawRectangle(p, new Rectangle(p7x, tly, p8x - p7x, rh));
            // The aggregate type value box spans p7x to p8x. The particle size label and its value
            // box run from p8x to the right margin and stay blank.
            DrawText(graphics, new Rectangle(p8x, tly, 40, rh), f10, b, "粒径", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p8x, tly, 40, rh));
            graphics.DrawRectangle(p, new Rectangle(p8x + 40, tly, right - (p8x + 40), rh));
            DrawText(graphics, new Rectangle(p6x, tly + rh, p7x - p6x, rh), f10, b, "产地", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p6x, tly + rh, p7x - p6x, rh));
            graphics.DrawRectangle(p, new Rectangle(p7x, tly + rh, right - p7x, rh));
            // The stability report and design strength grade labels extend 20 units past p8x.
            // Their value boxes fill the rest of the row to the right margin and are left blank.
            DrawText(graphics, new Rectangle(p6x, tly + 2 * rh, p8x - p6x + 20, rh), f10, b, "安定性检测报告", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p6x, tly + 2 * rh, p8x - p6x + 20, rh));
            graphics.DrawRectangle(p, new Rectangle(p8x + 20, tly + 2 * rh, right - p8x - 20, rh));
            DrawText(graphics, new Rectangle(p6x, tly + 3 * rh, p8x - p6x + 20, rh), f10, b, "砼设计强度等级", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(p6x, tly + 3 * rh, p8x - p6x + 20, rh));
            graphics.DrawRectangle(p, new Rectangle(p8x + 20, tly + 3 * rh, right - p8x - 20, rh));
            // tly now points at the top of the readings grid.
            tly += 4 * rh;
            // The outer frame of the readings grid covers 3 header rows plus one row per area
            // slot. With 10 slots that is 13 rows, 325 units high, whatever number of areas this
            // page actually prints.
            graphics.DrawRectangle(p, new Rectangle(tlx, tly, width, (_areaCountOfPage + 3) * rh));
            // The number block is two 50-wide columns, at tlx and t3x1. The 16 reading columns
            // start at t3x and end at t4x, 16*27 = 432 later, and t5x adds a 54-wide Rm column.
            int t3x = tlx + 100;
            int t3x1 = tlx + 50;
            int t4x = t3x + fl * 16;
            int t5x = t4x + 2 * fl;
            // The width left between t5x and the right margin is split into six equal columns by
            // integer division. The last column runs to the margin and takes the remainder; for
            // example, 301 gives five columns of 50 and a last one of 51.
            int t6x = (right - t5x) / 6;
            int t7x = t5x + t6x;
            int t8x = t7x + t6x;
            int t9x = t8x + t6x;
            int t10x = t9x + t6x;
            int t11x = t10x + t6x;
            DrawText(graphics, new Rectangle(tlx, tly, 100, rh), f10, b, "编  号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(tlx, tly, 100, rh));
            // The first header row holds the number block and the spanning rebound label.
            // Correction and strength headings span all three header rows.
            DrawText(graphics, new Rectangle(t3x, tly, t5x - t3x, rh), f10, b, "回           弹           值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x, tly, t5x - t3x, rh));
            DrawText(graphics, new Rectangle(t5x, tly, t7x - t5x, 3 * rh), f10, b, "角度\n修正值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t5x, tly, t7x - t5x, 3 * rh));
            DrawText(graphics, new Rectangle(t7x, tly, t8x - t7x, 3 * rh), f10, b, "浇筑\n面修\n正值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t7x, tly, t8x - t7x, 3 * rh));
            DrawText(graphics, new Rectangle(t8x, tly, t9x - t8x, 3 * rh), f10, b, "碳化\n深度", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t8x, tly, t9x - t8x, 3 * rh));
            DrawText(graphics, new Rectangle(t9x, tly, t10x - t9x, 3 * rh), f10, b, "测区强度\n换算值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t9x, tly, t10x - t9x, 3 * rh));
            // The fifth column shows the pump correction when the project allows it and
            // part.XinModify is not positive. Otherwise it shows the comparison correction, titled
            // as a coefficient when the spec mode is ModifyCoef and as a value otherwise.
            // isShowPumpCorr carries this choice into the data rows so the heading and the values
            // match.
            bool isDisablePumpCorr = prj.IsDisablePumpingCorrection();
            bool isShowPumpCorr = false;
            if (!isDisablePumpCorr && part.XinModify <= 0)
            {
                DrawText(graphics, new Rectangle(t10x, tly, t11x - t10x, 3 * rh), f10, b, "泵送\n修正值", PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t10x, tly, t11x - t10x, 3 * rh));
                isShowPumpCorr = true;
            }
            else
            {
                if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(graphics, new Rectangle(t10x, tly, t11x - t10x, 3 * rh), f10, b, "比对\n修正值", PartPrintFormat.Alignment.Center);
                else
                    DrawText(graphics, new Rectangle(t10x, tly, t11x - t10x, 3 * rh), f10, b, "比对\n修正系数", PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t10x, tly, t11x - t10x, 3 * rh));
            }

            DrawText(graphics, new Rectangle(t11x, tly, right - t11x, 3 * rh), f10, b, "测区强\n度值\n(MPa)", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t11x, tly, right - t11x, 3 * rh));
            // From the second header row, the member and area headings span the remaining two
            // header rows.
            tly += rh;
            DrawText(graphics, new Rectangle(tlx, tly, 50, 2 * rh), f10, b, "构件", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(tlx, tly, 50, 2 * rh));
            // The rule between the member and area columns runs through both header rows and all
            // data rows, because the member cell below gets no box of its own.
            graphics.DrawLine(p, new Point(tlx + 50, tly), new Point(tlx + 50, tly + (_areaCountOfPage + 2) * rh));
            DrawText(graphics, new Rectangle(t3x1, tly, 50, 2 * rh), f10, b, "测区", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x1, tly, 50, 2 * rh));
            //绘制表的数字行
            for (int i = 0; i < 16; i++)
            {
                // Headings 1 to 16 over the reading columns.
                str = string.Format("{0}", i + 1);
                DrawText(graphics, new Rectangle(t3x + i * fl, tly, fl, 2 * rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t3x + i * fl, tly, fl, 2 * rh));
            }
            // The Rm column sits after the 16th reading, from t3x+16*fl to t5x, which is 2*fl
            // wide.
            DrawText(graphics, new Rectangle(t3x + 16 * fl, tly, t5x - (t3x + 16 * fl), 2 * rh), f10, b, "Rm", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x + 16 * fl, tly, t5x - (t3x + 16 * fl), 2 * rh));
            tly += 2 * rh;
            // The member ID is drawn once, centred vertically across every data row of the page.
            DrawText(graphics, new Rectangle(tlx, tly, 50, _areaCountOfPage * rh), f10, b, part.PartID, PartPrintFormat.Alignment.Center);
            // bly records the bottom of the data block so the footer always starts at the same
            // height, even when the loop stops early on the last page.
            int bly = tly + _areaCountOfPage * rh;
            // Each pass prints one area. tfi keeps counting across pages, so area numbers
            // continue, for example 11 to 20 on the second page.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                str = string.Format("{0}", tfi + 1);
                DrawText(graphics, new Rectangle(t3x1, tly, 50, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t3x1, tly, 50, rh));
                CAreaData tad = new CAreaData();
                tad = part.GetArea(tfi);
                for (int j = 0; j < 16; j++)
                {
                    // Negative readings print as "--"; all others print as whole numbers.
                    if (tad.GetRebondDataAt(j) < 0)
                        str = "--";
                    else
                    {
                        int val = tad.GetRebondDataAt(j);
                        str = val.ToString();
                    }
                    DrawText(graphics, new Rectangle(t3x + j * fl, tly, fl, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                    graphics.DrawRectangle(p, new Rectangle(t3x + j * fl, tly, fl, rh));
                }
                // An average at or below 0.01 prints "--", and so does a negative one, since the
                // test is on the value. Otherwise N1 gives one decimal, e.g. 35.27 prints 35.3.
                if (tad.AveVal <= 0.01)
                    str = "--";
                else
                    str = tad.AveVal.ToString("N1");
                DrawText(graphics, new Rectangle(t3x + 16 * fl, tly, t5x - (t3x + 16 * fl), rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t3x + 16 * fl, tly, t5x - (t3x + 16 * fl), rh));
                // The angle and pouring-surface corrections test the magnitude, so values within
                // 0.01 of zero on either side print "--".
                if (Math.Abs(tad.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = tad.AngleModifyVal.ToString("N1");
                DrawText(graphics, new Rectangle(t5x, tly, t7x - t5x, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t5x, tly, t7x - t5x, rh));
                if (Math.Abs(tad.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = tad.SideModifyVal.ToString("N1");
                DrawText(graphics, new Rectangle(t7x, tly, t8x - t7x, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t7x, tly, t8x - t7x, rh));
                // Carbonation depth comes from the area already formatted as text.
                str = tad.GetAveCarb();
                DrawText(graphics, new Rectangle(t8x, tly, t9x - t8x, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t8x, tly, t9x - t8x, rh));
                // A non-positive strength prints "--". The two mask values are replaced by the
                // part's minimum and maximum strength texts; anything else prints with one
                // decimal. The <= 0 test runs first.
                if (tad.AreaStrength <= 0)
                    str = "--";
                else if (tad.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (tad.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = tad.AreaStrength.ToString("N1");
                DrawText(graphics, new Rectangle(t9x, tly, t10x - t9x, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t9x, tly, t10x - t9x, rh));
                // Follows the header's choice. The pump correction uses the 0.01 magnitude rule.
                // The comparison correction prints "--" when it equals CPartData.NullModify or the
                // spec mode is ModifyNone.
                if (isShowPumpCorr)
                {
                    if (Math.Abs(tad.PumpModifyVal) <= 0.01)
                        str = "--";
                    else
                        str = tad.PumpModifyVal.ToString("N1");
                }
                else
                {
                    if (tad.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        str = "--";
                    else
                        str = tad.XinModifyVal.ToString("N1");
                }
                DrawText(graphics, new Rectangle(t10x, tly, t11x - t10x, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t10x, tly, t11x - t10x, rh));

                // The final area strength uses the same "--" and mask rules as the converted
                // strength.
                if (tad.AreaStrengthHS <= 0)
                    str = "--";
                else if (tad.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (tad.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = tad.AreaStrengthHS.ToString("N1");
                DrawText(graphics, new Rectangle(t11x, tly, right - t11x, rh), f10, b, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(p, new Rectangle(t11x, tly, right - t11x, rh));
                // tfi advances before the check, so the loop stops right after the part's last
                // area. With 25 areas, the third page starts at index 20, prints areas 21 to 25
                // and breaks, leaving five empty rows inside the frame.
                tfi++;
                tly += rh;
                if (tfi >= part.AreaCount)
                    break;
            }
            // Moves to the next slice so the next call for this part starts ten areas later. This
            // must come after the rows, because tfi was derived from the old offset.
            _pageInPartOffSet++;
            tly = bly;
            // In the footer's first two rows, the left block holds surface state and test angle,
            // the middle block the test basis and pouring method, and the right block the remarks
            // spanning six rows.
            DrawText(graphics, new Rectangle(tlx, tly, t3x - tlx, rh), f10, b, "表面状态", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(tlx, tly, t3x - tlx, rh));
            // Surface state is test side 1, followed by sides 2 and 3 in parentheses, joined by 、.
            str = part.GetTestSideString(1);
            str += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(graphics, new Rectangle(t3x, tly, 6 * fl, rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x, tly, 6 * fl, rh));
            DrawText(graphics, new Rectangle(tlx, tly + rh, t3x - tlx, rh), f10, b, "测试角度", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(tlx, tly + rh, t3x - tlx, rh));
            str = part.GetTestSideString(0);
            DrawText(graphics, new Rectangle(t3x, tly + rh, 6 * fl, rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x, tly + rh, 6 * fl, rh));
            DrawText(graphics, new Rectangle(t3x + 6 * fl, tly, 5 * fl, rh), f10, b, "检验依据", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x + 6 * fl, tly, 5 * fl, rh));
            // The test basis is project spec name 3.
            str = prj.GetSpecName(3);
            DrawText(graphics, new Rectangle(t3x + 11 * fl, tly, t7x - (t3x + 11 * fl), rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x + 11 * fl, tly, t7x - (t3x + 11 * fl), rh));
            DrawText(graphics, new Rectangle(t3x + 6 * fl, tly + rh, 6 * fl, rh), f10, b, "浇筑时混凝土输送方式", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x + 6 * fl, tly + rh, 6 * fl, rh));
            // IsPump selects the pumped or non-pumped transport text.
            if (part.IsPump)
                str = "泵送";
            else
                str = "非泵送";
            DrawText(graphics, new Rectangle(t3x + 12 * fl, tly + rh, t7x - (t3x + 12 * fl), rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x + 12 * fl, tly + rh, t7x - (t3x + 12 * fl), rh));
            // The remarks label is an fl-wide column of stacked characters. Part string 1 is
            // centred in the rest of the space up to the right margin, six rows tall, covering
            // both footer blocks.
            DrawText(graphics, new Rectangle(t7x, tly, fl, 6 * rh), f10, b, "备\n注\n说\n明", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t7x, tly, fl, 6 * rh));
            str = part.GetStrings(1);
            DrawText(graphics, new Rectangle(t7x + fl, tly, right - (t7x + fl), 6 * rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t7x + fl, tly, right - (t7x + fl), 6 * rh));
            // Moves below the first two footer rows. The next four rows hold the instrument block
            // and the calculation result, beside the remarks already drawn.
            tly += 2 * rh;
            // The rebound instrument block shows model (part string 11), serial (string 10),
            // calibration value (string 17) and air temperature (string 3 with ℃ appended).
            DrawText(graphics, new Rectangle(tlx, tly, t3x1 - tlx, 4 * rh), f10, b, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(tlx, tly, t3x1 - tlx, 4 * rh));
            DrawText(graphics, new Rectangle(t3x1, tly, t3x - t3x1, rh), f10, b, "型号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x1, tly, t3x - t3x1, rh));
            str = part.GetStrings(11);
            DrawText(graphics, new Rectangle(t3x, tly, 4 * fl, rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x, tly, 4 * fl, rh));
            DrawText(graphics, new Rectangle(t3x1, tly + rh, t3x - t3x1, rh), f10, b, "编号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x1, tly + rh, t3x - t3x1, rh));
            str = part.GetStrings(10);
            DrawText(graphics, new Rectangle(t3x, tly + rh, 4 * fl, rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x, tly + rh, 4 * fl, rh));
            DrawText(graphics, new Rectangle(t3x1, tly + 2 * rh, t3x - t3x1, rh), f10, b, "率定值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x1, tly + 2 * rh, t3x - t3x1, rh));
            str = part.GetStrings(17);
            DrawText(graphics, new Rectangle(t3x, tly + 2 * rh, 4 * fl, rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x, tly + 2 * rh, 4 * fl, rh));
            DrawText(graphics, new Rectangle(t3x1, tly + 3 * rh, t3x - t3x1, rh), f10, b, "气温", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x1, tly + 3 * rh, t3x - t3x1, rh));
            str = part.GetStrings(3) + "℃";
            DrawText(graphics, new Rectangle(t3x, tly + 3 * rh, 4 * fl, rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x, tly + 3 * rh, 4 * fl, rh));
            // The calculation result shows the part conclusion in a four-row box from t3x+5*fl to
            // t7x.
            DrawText(graphics, new Rectangle(t3x + 4 * fl, tly, fl, 4 * rh), f10, b, "计\n算\n结\n果", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x + 4 * fl, tly, fl, 4 * rh));
            str = part.PartConclusion;
            DrawText(graphics, new Rectangle(t3x + 5 * fl, tly, t7x - (t3x + 5 * fl), 4 * rh), f10, b, str, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(p, new Rectangle(t3x + 5 * fl, tly, t7x - (t3x + 5 * fl), 4 * rh));
            // The signature row sits directly below the footer tables.
            tly += 4 * rh;
            DrawText(graphics, new Rectangle(tlx, tly, 300, rh), f10, b, "测试：", PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(t3x + 2 * fl, tly, 100, rh), f10, b, "记录：", PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(t3x + 8 * fl, tly, 100, rh), f10, b, "计算：", PartPrintFormat.Alignment.Left);
            DrawText(graphics, new Rectangle(t3x + 14 * fl, tly, 100, rh), f10, b, "校核：", PartPrintFormat.Alignment.Left);
            // Names or signature images start 40 units to the right of each label.
            int iX1 = tlx + 40, iX2 = t3x + 2 * fl + 40, iX3 = t3x + 8 * fl + 40, iX4 = t3x + 14 * fl + 40;
            // Typed names take precedence. Images appear only when names are off and the signature
            // setting is on; with neither, only the labels print. Person indices 0, 4, 6 and 5
            // fill the test, record, calculation and check slots.
            if (GetSetting((int)PrintGL.PG_IS_WRITE_NAME))
            {
                DrawText(graphics, new Rectangle(iX1, tly, 3 * fl, rh), f10, b, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(iX2, tly, 3 * fl, rh), f10, b, part.GetPersons(4), PartPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(iX3, tly, 3 * fl, rh), f10, b, part.GetPersons(6), PartPrintFormat.Alignment.Left);
                DrawText(graphics, new Rectangle(iX4, tly, 3 * fl, rh), f10, b, part.GetPersons(5), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting((int)PrintGL.PG_IS_WRITE_SIGN))
            {
                PrintImage(graphics, iX1, tly, part.GetPersonPath(0));
                PrintImage(graphics, iX2, tly, part.GetPersonPath(4));
                PrintImage(graphics, iX3, tly, part.GetPersonPath(6));
                PrintImage(graphics, iX4, tly, part.GetPersonPath(5));
            }
            // Releases the fonts, the brush, the pen and the string format created in this
            // call.
            tf.Dispose();
            f10.Dispose();
            f12.Dispose();
            p.Dispose();
            b.Dispose();
            format.Dispose();
        }
    }
}
