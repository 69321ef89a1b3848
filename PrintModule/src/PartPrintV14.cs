/*
 * Draws one portrait page of a rebound-hammer test record for a structural member, ten test areas
 * per page, inside the page's margin bounds using GDI+. Print is called once per page by the
 * printing loop. It sets HasMorePages from the current page index within the part, then advances
 * that index at the end, so consecutive calls walk through the areas in groups of ten. The sheet
 * is built top to bottom by a running y coordinate: a header grid of project and instrument
 * fields, a block of sixteen readings per area with their mean, a transposed block where each area
 * is a column holding the correction chain and strengths, and a footer with the member's
 * statistics, curve name and remark. Shared layout values (gridH, oneLineWidth and the x3/x4/x5
 * column edges) keep the cells of these blocks aligned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Layout subclass of PartPrintFormat that declares no fields of its own; it uses the base
    /// class's page counters and settings, which Print reads and advances.
    /// </summary>
    [Serializable]
    public class PartPrintV14 : PartPrintFormat
    {
        /// <summary>
        /// Sets the display name and note, portrait orientation, ten areas per page and the
        /// starting page counters; PageInPartOffSet at zero makes the first Print call begin with
        /// the part's first area.
        /// </summary>
        public PartPrintV14()
            : base()
        {
            _name = "纵向14-江苏镇江2";
            _note = "打印方向：纵向打印\r\n" +
                    "创建时间：2013-10-17\r\n" +
                    "其他说明：“任务单号”关联“委托编号”";

            _isTransversePrint = false;
            // The transposed block always divides its width into ten columns, so this count must
            // stay at ten for the area columns to line up with the readings rows.
            _areaCountOfPage = 10;

            PageOffSet = 1;    //页数
            TotalPageCount = 1;//总页数 

            PageInPartOffSet = 0; //构件打印的偏移
        }

        /// <summary>
        /// Prints the page at the current page index within the part and then advances that index,
        /// so it must be called once per page, in order; each call reads areas offset to offset + 9
        /// via part.GetArea and stops early at part.AreaCount.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int bottom = e.MarginBounds.Bottom;

            // oneLineWidth is the height of every table row and gridH the width of one reading
            // column, both in the same units as MarginBounds; datatH is the title row height.
            int oneLineWidth = 25;
            int datatH = 30;

            int gridH = 34;
            int width = right - left;

            Graphics g = e.Graphics;
            string str;

            Font TitleFont = new Font("宋体", 16, FontStyle.Bold);
            Font textFont = new Font("宋体", 11);
            Font ctitleFont = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;//水平
            sf.LineAlignment = StringAlignment.Center;  //垂直
            sf.FormatFlags = StringFormatFlags.LineLimit;
            try
            {

            int x = left;
            int y = top;
            // offset is the first area index on this page, e.g. page index 2 starts at area 20;
            // offsetTemp keeps that start so the transposed block can walk the same areas again
            // after the readings loop has moved offset on.
            int offset = _pageInPartOffSet * AreaCountOfPage;
            int offsetTemp = offset;
            // (AreaCount - 1) / AreaCountOfPage is the index of the last page: with 23 areas it is
            // 22 / 10 = 2, so pages 0 and 1 ask for more pages and page 2 ends the job; exactly 10
            // areas give 0, a single page.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // allpageC is the page count of this part alone: 23 areas give 22 / 10 + 1 = 3.
            int allpageC = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // The "page x of y" text is drawn only when TableSets[1] is set and either the part
            // spans several pages or TableSets[0] is clear; PageOffSet advances only when it is
            // drawn, and the total shown is TotalPageCount from the base class, not allpageC.
            if (allpageC > 1 || !TableSets[0])
            {
                if (TableSets[1])
                {
                    str = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    DrawText(g, new Rectangle(right - 300, y - 40, 300, oneLineWidth), textFont, brush, str, Alignment.Right);
                    PageOffSet++;
                }
            }
            DrawText(g, new Rectangle(left, y, width, datatH), TitleFont, brush, "回弹仪检测原始记录表", Alignment.Center);
            y += datatH;

            // Column edges for the header grid: with gridH 34, x3 is left + 102, x4 is left + 306
            // and x5 is left + 476; each header row puts label and value cells between these
            // edges, and the last value cell stretches to right.
            int x3 = x + 3 * gridH;	//第一格
            int x4 = x3 + 6 * gridH;	//第二格
            int x5 = x4 + 5 * gridH;	//第三格

            // numX is the first of sixteen reading columns; valueX works out to left + 17 * gridH,
            // the same edge as the Rm header cell drawn further down.
            int numX = x + gridH;
            int valueX = numX + 16 * gridH;


            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            // The extra 30 units leave room for the form code printed 20 units above the
            // project-name line.
            y += 30;

            //按水平方向打印
            DrawText(g, new Rectangle(left, y - 20, width, oneLineWidth), textFont, brush, "LQSD-0517-7-15", Alignment.Left);
            str = "工程名称：" + prj.PrjName;
            DrawText(g, new Rectangle(left, y, width, oneLineWidth), textFont, brush, str, Alignment.Left);

            str = "合同号：" + prj.GetBasicString(CProject.EBasicType.Pro_ContractNumber);
            // The contract and test-number texts sit on the project-name line at x3 + 5 and x3 +
            // 10 grid widths and have no border.
            DrawText(g, new Rectangle(x3 + 5 * gridH, y, width, oneLineWidth), textFont, brush, str, Alignment.Left);

            str = "试验编号：" + part.GetStrings(CPartData.ParaType.TestNumber);
            DrawText(g, new Rectangle(x3 + 10 * gridH, y, width, oneLineWidth), textFont, brush, str, Alignment.Left);

            y += oneLineWidth;

            // From here each header row is four bordered cells, label, value, label, value, with y
            // advanced by one row height after the row.
            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "任务单号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));

            DrawText(g, new Rectangle(x3, y, x4 - x3, oneLineWidth), textFont, brush, prj.GetBasicString(CProject.EBasicType.Pro_Code), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x4, y, x5 - x4, oneLineWidth), textFont, brush, "试验环境", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, oneLineWidth));

            DrawText(g, new Rectangle(x5, y, right - x5, oneLineWidth), textFont, brush, part.GetStrings(CPartData.ParaType.TestEnv), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5, y, right - x5, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "试验日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));

            // dt starts as the current time only so that it is assigned; when TestTime has no
            // value the cell shows a backslash instead of a date, and PourTime follows the same
            // rule below.
            DateTime dt = DateTime.Now;
            if (part.TestTime == null)
            {
                str = "\\";
            }
            else
            {
                dt = part.TestTime.Value;
                str = dt.ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(x3, y, x4 - x3, oneLineWidth), textFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x4, y, x5 - x4, oneLineWidth), textFont, brush, "仪器设备", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, oneLineWidth));

            DrawText(g, new Rectangle(x5, y, right - x5, oneLineWidth), textFont, brush, "回弹仪", Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5, y, right - x5, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "试验规程", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));

            DrawText(g, new Rectangle(x3, y, x4 - x3, oneLineWidth), textFont, brush, prj.GetSpecName(CProject.ESpecName.TestProcedure), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x4, y, x5 - x4, oneLineWidth), textFont, brush, "试验人员", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, oneLineWidth));

            DrawText(g, new Rectangle(x5, y, right - x5, oneLineWidth), textFont, brush, part.GetPersons(CPartData.PersonType.Test), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5, y, right - x5, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "评定标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));

            DrawText(g, new Rectangle(x3, y, x4 - x3, oneLineWidth), textFont, brush, "JTGF80/1-2004", Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x4, y, x5 - x4, oneLineWidth), textFont, brush, "复核人员", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, oneLineWidth));

            DrawText(g, new Rectangle(x5, y, right - x5, oneLineWidth), textFont, brush, part.GetPersons(CPartData.PersonType.Check), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5, y, right - x5, oneLineWidth));

            y += oneLineWidth;

            // A 10-unit gap separates the test-detail rows from the member-detail rows.
            y += 10;

            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "施工单位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));

            DrawText(g, new Rectangle(x3, y, x4 - x3, oneLineWidth), textFont, brush, prj.GetBasicString(CProject.EBasicType.Pro_Construction), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x4, y, x5 - x4, oneLineWidth), textFont, brush, "结构物名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, oneLineWidth));

            DrawText(g, new Rectangle(x5, y, right - x5, oneLineWidth), textFont, brush, part.GetStrings(CPartData.ParaType.StruName), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5, y, right - x5, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "构件名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));

            DrawText(g, new Rectangle(x3, y, x4 - x3, oneLineWidth), textFont, brush, part.PartName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x4, y, x5 - x4, oneLineWidth), textFont, brush, "浇筑日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, oneLineWidth));

            if (part.PourTime == null)
            {
                str = "\\";
            }
            else
            {
                dt = part.PourTime.Value;
                str = dt.ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(x5, y, right - x5, oneLineWidth), textFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5, y, right - x5, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "设计强度(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));
            // An unknown design class prints "--"; any other value prints the enum's own name.
            if (part.DesignClass == DesignClass.Unknow)
                str = "--";
            else
                str = part.DesignClass.ToString();
            // The design-strength text is clipped to two grid widths, but the border drawn next
            // spans the whole x3 to x4 cell, which also holds the model label and the model value.
            DrawText(g, new Rectangle(x3, y, 2 * gridH, oneLineWidth), textFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x3 + 2 * gridH, y, (int)(1.2 * gridH), oneLineWidth), textFont, brush, "型号", Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3 + 2 * gridH, y, (int)(1.2 * gridH), oneLineWidth));
            str = part.GetStrings(CPartData.ParaType.Spec);
            // The model value has no border of its own; it sits inside the cell border drawn for
            // the design strength.
            DrawText(g, new Rectangle((int)(x3 + 3.2 * gridH), y, (int)(x4 - x3 - 3.2 * gridH), oneLineWidth), textFont, brush, str, Alignment.Left);

            DrawText(g, new Rectangle(x4, y, 2 * gridH, oneLineWidth), textFont, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, 2 * gridH, oneLineWidth));
            DrawText(g, new Rectangle(x4 + 2 * gridH, y, x5 - x4 - 2 * gridH, oneLineWidth), textFont, brush, part.GetStrings(CPartData.ParaType.HammerNumber), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x4 + 2 * gridH, y, x5 - x4 - 2 * gridH, oneLineWidth));

            DrawText(g, new Rectangle(x5, y, 2 * gridH, oneLineWidth), textFont, brush, "率定值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x5, y, 2 * gridH, oneLineWidth));
            DrawText(g, new Rectangle(x5 + 2 * gridH, y, right - x5 - 2 * gridH, oneLineWidth), textFont, brush, part.GetStrings(CPartData.ParaType.DepartV), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5 + 2 * gridH, y, right - x5 - 2 * gridH, oneLineWidth));

            y += oneLineWidth;

            //得到表格第二部分
            DrawText(g, new Rectangle(left, y, gridH, oneLineWidth), textFont, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, gridH, oneLineWidth));

            DrawText(g, new Rectangle(left + gridH, y, 16 * gridH, oneLineWidth), textFont, brush, "回弹值(Ri)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left + gridH, y, 16 * gridH, oneLineWidth));

            // The Rm header is two rows tall so it covers both the caption row and the
            // reading-number row.
            DrawText(g, new Rectangle(left + 17 * gridH, y, width - 17 * gridH, 2 * oneLineWidth), textFont, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left + 17 * gridH, y, width - 17 * gridH, 2 * oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, gridH, oneLineWidth), textFont, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, gridH, oneLineWidth));

            for (int i = 0; i < 16; i++)
            {
                str = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(numX + i * gridH, y, gridH, oneLineWidth), textFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(numX + i * gridH, y, gridH, oneLineWidth));
            }
            y += oneLineWidth;
            // y1 is the bottom of the readings block for a full page of areas, computed before the
            // loop so the rows below keep their place when the last page holds fewer areas and the
            // loop breaks early.
            int y1 = y + _areaCountOfPage * oneLineWidth;
            // The outer box is drawn at full height, so unused rows on a short last page still
            // appear as a framed empty region.
            g.DrawRectangle(pen, new Rectangle(left, y, width, _areaCountOfPage * oneLineWidth));
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area numbers are one-based: the first row on page index 1 shows 11.
                str = string.Format("{0}", offset + 1);
                DrawText(g, new Rectangle(left, y, gridH, oneLineWidth), textFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left, y, gridH, oneLineWidth));

                CAreaData oneA = new CAreaData();
                oneA = part.GetArea(offset);
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading prints as "--"; other readings print as integers.
                    if (oneA.GetRebondDataAt(j) < 0)
                        str = "--";
                    else
                    {
                        int nTemp = oneA.GetRebondDataAt(j);
                        str = nTemp.ToString();
                    }

                    DrawText(g, new Rectangle(numX + j * gridH, y, gridH, oneLineWidth), textFont, brush, str, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(numX + j * gridH, y, gridH, oneLineWidth));
                }
                // A mean at or below 0.01 is treated as absent and prints "--"; otherwise one
                // decimal is shown, e.g. 35.26 becomes 35.3.
                if (oneA.AveVal <= 0.01)
                    str = "--";
                else
                    str = oneA.AveVal.ToString("N1");

                DrawText(g, new Rectangle(valueX, y, right - valueX, oneLineWidth), textFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(valueX, y, right - valueX, oneLineWidth));

                // offset advances per printed row and the loop stops once it reaches AreaCount, so
                // the last page reads only the remaining areas.
                offset++;
                y += oneLineWidth;
                if (offset >= part.AreaCount)
                {
                    break;
                }
            }

            // Resume below the full-height readings block regardless of how many rows were filled.
            y = y1;

            DrawText(g, new Rectangle(left, y, x3 - left, oneLineWidth), textFont, brush, "测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, x3 - left, oneLineWidth));

            TestSurState eState = part.SideState;
            // GetTestSideString indexes 1 to 3 build the surface-state text, and index 0 gives the
            // angle text in the next cell.
            str = string.Format("({0}、{1}、{2})", part.GetTestSideString(1), part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x3, y, x4 - x3, oneLineWidth), textFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, x4 - x3, oneLineWidth));

            DrawText(g, new Rectangle(x4, y, x5 - x4, oneLineWidth), textFont, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, oneLineWidth));
            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x5, y, right - x5, oneLineWidth), textFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x5, y, right - x5, oneLineWidth));

            y += oneLineWidth;
            //这部分开始长度变化
            //一格的长度		
            int tempY = y;
            int w1;
            int w2;
            int h1, atH;

            // w1 is the left edge of the first area column, w2 the edge of the narrow caption
            // beside the five reading rows; h1 splits the remaining width into ten columns by
            // integer division, and atH keeps that width because h1 is changed for the last
            // column.
            w1 = x3 + 100;	//第一格
            w2 = left + 50;
            h1 = (right - w1) / 10;	//一格

            atH = h1;

            DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "测区号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

            y += oneLineWidth;

            // Line breaks stack the caption characters vertically so they fit the narrow,
            // five-row-tall cell.
            DrawText(g, new Rectangle(left, y, w2 - left, 5 * oneLineWidth), textFont, brush, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, w2 - left, 5 * oneLineWidth));

            DrawText(g, new Rectangle(w2, y, w1 - w2, oneLineWidth), textFont, brush, "测区平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w2, y, w1 - w2, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(w2, y, w1 - w2, oneLineWidth), textFont, brush, "角度修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w2, y, w1 - w2, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(w2, y, w1 - w2, oneLineWidth), textFont, brush, "角度修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w2, y, w1 - w2, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(w2, y, w1 - w2, oneLineWidth), textFont, brush, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w2, y, w1 - w2, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(w2, y, w1 - w2, oneLineWidth), textFont, brush, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w2, y, w1 - w2, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

            y += oneLineWidth;

            // Pumping-correction rows appear when the project does not disable pumping correction
            // and part.XinModify is at or below zero; otherwise comparison-correction rows appear.
            // bBeng records the choice so the value loop fills the matching rows. Either branch
            // adds two rows, so the label column always totals ten: area number, five reading
            // rows, carbonation, area strength and the two correction rows, matching the frame
            // drawn next.
            bool bDisablePump = prj.IsDisablePumpingCorrection();
            bool bBeng = false;

            if (!bDisablePump && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

                y += oneLineWidth;

                DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

                y += oneLineWidth;

                bBeng = true;
            }
            else
            {
                // Mode 1 labels the comparison row as a coefficient; any other mode labels it as a
                // value in MPa.
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "比对修正系数", Alignment.Center);
                else
                    DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "比对修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

                y += oneLineWidth;

                DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

                y += oneLineWidth;
            }


            // Return to the top of the block to draw the frame and the area columns beside the
            // labels.
            y = tempY;

            g.DrawRectangle(pen, new Rectangle(left, y, width, 10 * oneLineWidth));

            int w3 = w1;

            // Steps by two: each pass draws a full-height box on one column and a full-width box
            // on one row, and the edges of these alternating boxes together with the outer frame
            // form all lines of the 10 by 10 grid. It also prints the numbers for columns i and i
            // + 1 in the top row.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(pen, new Rectangle(w3, y, h1, 10 * oneLineWidth));
                g.DrawRectangle(pen, new Rectangle(w1, y + i * oneLineWidth, right - w1, oneLineWidth));

                str = string.Format("{0}", i + offsetTemp + 1);
                DrawText(g, new Rectangle(w3, tempY, h1, oneLineWidth), textFont, brush, str, Alignment.Center);
                w3 += h1;

                str = string.Format("{0}", i + offsetTemp + 2);
                DrawText(g, new Rectangle(w3, tempY, h1, oneLineWidth), textFont, brush, str, Alignment.Center);
                w3 += h1;
            }

            // Fills one column per area starting at offsetTemp, writing each value row top to
            // bottom from tempY; the break at the end stops after the part's last area.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                y = tempY;
                // The tenth column takes whatever width is left: if right - w1 starts at 455, h1
                // is 45, and by the tenth column w1 has moved 405 units, so it gets 50, absorbing
                // the integer-division remainder.
                if (i == _areaCountOfPage - 1)
                    h1 = right - w1;
                y += oneLineWidth;
                CAreaData oneA = new CAreaData();
                oneA = part.GetArea(offsetTemp);
                if (oneA.AveVal <= 0.01)
                    str = "--";
                else
                    str = oneA.AveVal.ToString("N1");
                DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                y += oneLineWidth;

                // A correction within 0.01 of zero prints "--", so an area without angle
                // correction shows a dash rather than 0.0.
                if (Math.Abs(oneA.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = oneA.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                y += oneLineWidth;

                // Corrected values are computed here as sums: a mean of 36.4 with an angle
                // correction of -2.1 shows 34.3, and the surface correction is added on top of
                // that two rows further down.
                if (oneA.AveVal + oneA.AngleModifyVal <= 0.01)
                    str = "--";
                else
                    str = (oneA.AveVal + oneA.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                y += oneLineWidth;

                if (Math.Abs(oneA.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = oneA.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                y += oneLineWidth;

                if (oneA.AveVal + oneA.AngleModifyVal + oneA.SideModifyVal <= 0.01)
                    str = "--";
                else
                    str = (oneA.AveVal + oneA.AngleModifyVal + oneA.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                y += oneLineWidth;

                // Under Eva_International each column shows that area's own carbonation depth;
                // otherwise every column repeats the member-level value from part.GetAveCarb().
                if(part.PartEva==PartEvaluation.Eva_International)
                {
                    str = oneA.GetAveCarb();
                }
                else
                {
                    str = part.GetAveCarb();
                }
                
                DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                y += oneLineWidth;

                // A non-positive strength prints "--"; values equal to STRENGTH_MIN_MASK or
                // STRENGTH_MAX_MASK are replaced with the part's csMinStrength or csMaxStrength
                // text; anything else prints with one decimal. The same rules apply to
                // AreaStrengthHS below.
                if (oneA.AreaStrength <= 0)
                    str = "--";
                else if (oneA.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    str = part.csMinStrength;
                }
                else if (oneA.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    str = part.csMaxStrength;
                }
                else
                    str = oneA.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                y += oneLineWidth;

                // Both branches fill two rows, the correction value and then the corrected
                // strength from AreaStrengthHS, matching the two labels chosen above.
                if (bBeng)
                {
                    if (Math.Abs(oneA.PumpModifyVal) <= 0.01)
                        str = "--";
                    else
                        str = oneA.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                    y += oneLineWidth;

                    if (oneA.AreaStrengthHS <= 0)
                        str = "--";
                    else if (oneA.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    {
                        str = part.csMinStrength;
                    }
                    else if (oneA.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    {
                        str = part.csMaxStrength;
                    }
                    else
                        str = oneA.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                    y += oneLineWidth;
                }
                else
                {
                    // The comparison correction prints "--" when the area holds
                    // CPartData.NullModify or when the project's modify mode is 0.
                    if (oneA.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        str = "--";
                    else
                        str = oneA.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");

                    DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                    y += oneLineWidth;

                    if (oneA.AreaStrengthHS <= 0)
                        str = "--";
                    else if (oneA.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    {
                        str = part.csMinStrength;
                    }
                    else if (oneA.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    {
                        str = part.csMaxStrength;
                    }
                    else
                        str = oneA.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(w1, y, h1, oneLineWidth), textFont, brush, str, Alignment.Center);

                    y += oneLineWidth;
                }

                // w1 moves to the next column's left edge; it is set back to x3 + 100 before the
                // footer.
                w1 += h1;

                offsetTemp++;

                if (offsetTemp >= part.AreaCount)
                {
                    break;
                }
            }

            //开始第三部分
            y = tempY;

            // The footer starts ten rows below tempY, just under the transposed block, and
            // restores h1 from atH because h1 may hold the widened last-column width.
            w1 = x3 + 100;
            // tW splits the first part of the footer into the count cell up to x3 + 15 and the
            // mean cell up to w1.
            int tW = x3 + 15;
            h1 = atH;
            y += 10 * oneLineWidth;

            DrawText(g, new Rectangle(left, y, tW - left, oneLineWidth), textFont, brush, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, tW - left, oneLineWidth));

            DrawText(g, new Rectangle(tW, y, w1 - tW, oneLineWidth), textFont, brush, "平均值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tW, y, w1 - tW, oneLineWidth));

            DrawText(g, new Rectangle(w1, y, 3 * h1, oneLineWidth), textFont, brush, "标准差(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1, y, 3 * h1, oneLineWidth));

            DrawText(g, new Rectangle(w1 + 3 * h1, y, 3 * h1, oneLineWidth), textFont, brush, "最小值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1 + 3 * h1, y, 3 * h1, oneLineWidth));

            DrawText(g, new Rectangle(w1 + 6 * h1, y, right - w1 - 6 * h1, oneLineWidth), textFont, brush, "强度推定值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1 + 6 * h1, y, right - w1 - 6 * h1, oneLineWidth));

            y += oneLineWidth;

            // The statistics cover the whole member: n is part.AreaCount, not the areas on this
            // page, so the same figures repeat on every page.
            str = "n = " + part.AreaCount;
            DrawText(g, new Rectangle(left, y, tW - left, oneLineWidth), textFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, tW - left, oneLineWidth));

            // GetResultString indexes do not follow column order: 1 goes under the mean caption, 3
            // under standard deviation, 2 under minimum and 0 under the estimated strength.
            str = part.GetResultString(1);
            DrawText(g, new Rectangle(tW, y, w1 - tW, oneLineWidth), textFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tW, y, w1 - tW, oneLineWidth));

            str = part.GetResultString(3);
            DrawText(g, new Rectangle(w1, y, 3 * h1, oneLineWidth), textFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1, y, 3 * h1, oneLineWidth));

            str = part.GetResultString(2);
            DrawText(g, new Rectangle(w1 + 3 * h1, y, 3 * h1, oneLineWidth), textFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1 + 3 * h1, y, 3 * h1, oneLineWidth));

            str = part.GetResultString(0);
            DrawText(g, new Rectangle(w1 + 6 * h1, y, right - w1 - 6 * h1, oneLineWidth), textFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1 + 6 * h1, y, right - w1 - 6 * h1, oneLineWidth));

            y += oneLineWidth;

            DrawText(g, new Rectangle(left, y, w1 - left, oneLineWidth), textFont, brush, "使用测区强度换算表名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(left, y, w1 - left, oneLineWidth));

            // The conversion-table name comes from the project for this part's CalMode.
            str = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(w1, y, 4 * h1, oneLineWidth), textFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1, y, 4 * h1, oneLineWidth));

            DrawText(g, new Rectangle(w1 + 4 * h1, y, h1, oneLineWidth), textFont, brush, "备注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(w1 + 4 * h1, y, h1, oneLineWidth));

            str = part.GetStrings(CPartData.ParaType.Remark);
            DrawText(g, new Rectangle(w1 + 5 * h1, y, right - w1 - 5 * h1, oneLineWidth), textFont, brush, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(w1 + 5 * h1, y, right - w1 - 5 * h1, oneLineWidth));

            // Advancing the page index here moves the next call on to the next ten areas; this
            // method never resets it, so a new part has to start again from zero.
            _pageInPartOffSet++;

            }
            finally
            {
            TitleFont.Dispose();
            textFont.Dispose();
            ctitleFont.Dispose();
            pen.Dispose();
            brush.Dispose();
            sf.Dispose();
            }
        }

    }
}
