/*
 * Each call draws one landscape page of the rebound test record for a part, and the print loop
 * calls it again while it sets HasMorePages. Each call prints the next block of up to ten areas:
 * it takes the start from the per-part page counter and advances that counter afterwards, so the
 * calls for one part must come in order. The page is built top-down by moving a y cursor: title
 * rows, project lines, a two-row header, one row per area, then a lower block. That lower block
 * sits at a fixed height, however many area rows were filled.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// One print format of the PartPrintFormat family; it keeps its paging counters on the
    /// instance, so the same object must serve every page of a print run.
    /// </summary>
    [Serializable]
    public class PartPrintH10 : PartPrintFormat
    {
        /// <summary>
        /// Sets the format's display name and note, marks it as landscape, and fixes ten area rows
        /// per page, which all layout heights below are multiples of.
        /// </summary>
        public PartPrintH10()
        {
            _name = "横向10-舟山普陀";
            _note = "打印方向：横向打印\r\n"
                + "创建时间：2013-10-21\r\n"
                + "其他说明：“构件名称”关联“检测部位”";
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            // Starting values of the counters that Print reads and advances.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Page layout rests on three sizes: h0 for ordinary rows, hh for the two title rows and uw
        /// as the unit column width. Every cell is drawn twice, first its text through DrawText and
        /// then its border through DrawRectangle.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {            
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;

            int h0 = 25;//一行的高度
            int hh = 30;//表头专用行高
            int uw = 28;//列宽

            int width = rightMargin - leftMargin;

            Graphics g = e.Graphics;

            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontNormal = new Font("宋体", 11);
            Font fontBold = new Font("宋体", 12, FontStyle.Bold);

            Brush brushBlack = new SolidBrush(Color.Black);

            Pen pen = new Pen(brushBlack);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = leftMargin;
            int y = topMargin;

            // Index of the first area on this page, e.g. the third page of a part (offset 2)
            // starts at area 20.
            int datnum = _pageInPartOffSet * AreaCountOfPage;

            string str;

            //is exist next page
            if ((PageInPartOffSet) < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // More pages remain while this page's offset is below the last page index. With 23
                // areas, (23-1)/10 = 2, so offsets 0 and 1 ask for another page and offset 2 ends
                // the part. With 10 areas the index is 0, a single page.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //page count of this part
            int pagesum = (part.AreaCount - 1) / AreaCountOfPage + 1;

            //每个构件头加上这个:Nth page, TotalPageCount total pages out of
            //当一个构件的最后一页，且设置了统一页码 或 设置了每页标注页码时才打印页码
            if (
                (pagesum > 1 || !TableSets[0])
                && TableSets[1]
                )
            {
                // A number is printed only when TableSets[1] is set and either the part spans
                // several pages or TableSets[0] is clear. PageOffSet + 1 is shown and then the
                // counter is advanced, so it counts numbered pages only.
                string strPageNum = string.Format("第{0}页/共{1}页", this.PageOffSet + 1, this.TotalPageCount);
                // Drawn in a 300-wide box above the top margin, right-aligned against the right
                // margin.
                DrawText(g, new Rectangle(rightMargin - 300, topMargin - 40, 300, h0), fontNormal, brushBlack,
                    strPageNum, Alignment.Right);
                ++this.PageOffSet;
            }

            ///////////////////////////////////////////////////////
            DrawText(g, new Rectangle(x, y, width, hh), fontBold, brushBlack,
                BaseUnitTable.Field_Name, Alignment.Center);
            y += hh;

            DrawText(g, new Rectangle(x, y, width, hh), fontTitle, brushBlack,
                "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            y += hh;

            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            // Extra gap of 1.2 rows (30 units with h0 = 25) between the title and the client and
            // project lines.
            y += (int)(1.2 * (double)h0);

            DrawText(g, new Rectangle(x, y, width, h0), fontNormal, brushBlack,
                "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            // Right-hand fields start 250 units left of the right margin, so both info rows share
            // one column.
            DrawText(g, new Rectangle(rightMargin - 250, y, 300, h0), fontNormal, brushBlack,
                "委托编号:" + prj.GetBasicString(2), Alignment.Left);

            y += h0;

            DrawText(g, new Rectangle(x, y, width, h0), fontNormal, brushBlack,
                 "工程名称:" + prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(rightMargin - 250, y, 300, h0), fontNormal, brushBlack,
              "构件名称:" + part.PartName, Alignment.Left);

            y += h0;
            // Outer frame of the table: two header rows plus one row for every area slot, 12 rows
            // of 25 here, drawn even when fewer areas are filled.
            g.DrawRectangle(pen, new Rectangle(x, y, width, (_areaCountOfPage + 2) * h0));

            #region 表头
            int x1, x2, x3, x4, x5, x6, x7;

            // Column starts follow from uw = 28: x1 = x+100, x3 = x1+448, x4 = x3+56, x5 = x4+112,
            // x6 = x5+56, x7 = x6+56. The last strength column takes whatever remains up to the
            // right margin.
            x1 = x + 100;//start of rebound values 1 - 16
            x2 = x + 50;
            x3 = x1 + uw * 16;//start of Rm
            x4 = x3 + uw * 2;//start of carbonation depth
            x5 = x4 + uw * 4;//start of 角度修正后
            x6 = x5 + uw * 2;//start of 浇筑修正后
            x7 = x6 + uw * 2;//start of 测区强度换算值

            ////////////////////////////////////top rows of table
            DrawText(g, new Rectangle(x, y, 100, h0), fontNormal, brushBlack,
                "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, 100, h0));

            DrawText(g, new Rectangle(x1, y, uw * 16, h0), fontNormal, brushBlack,
                "回           弹           值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y, uw * 16, h0));

            // Rm and the two corrected columns span both header rows, so they get a 2*h0 cell and
            // no second-row label.
            DrawText(g, new Rectangle(x3, y, uw * 2, 2 * h0), fontNormal, brushBlack,
                "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y, uw * 2, 2 * h0));

            DrawText(g, new Rectangle(x4, y, uw * 4, h0), fontNormal, brushBlack,
                    "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, uw * 4, h0));

            DrawText(g, new Rectangle(x4, y + h0, uw * 2, h0), fontNormal, brushBlack,
                    "测值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y + h0, uw * 2, h0));

            DrawText(g, new Rectangle(x4 + 2 * uw, y + h0, uw * 2, h0), fontNormal, brushBlack,
                    "计算", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4 + 2 * uw, y + h0, uw * 2, h0));

            DrawText(g, new Rectangle(x5, y, uw * 2, 2 * h0), fontNormal, brushBlack,
                    "角  度\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x5, y, uw * 2, 2 * h0));

            DrawText(g, new Rectangle(x6, y, uw * 2, 2 * h0), fontNormal, brushBlack,
                    "浇筑面\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, uw * 2, 2 * h0));

            DrawText(g, new Rectangle(x7, y, rightMargin - x7, h0), fontNormal, brushBlack,
                    "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x7, y, rightMargin - x7, h0));

            DrawText(g, new Rectangle(x7, y + h0, uw * 2, h0), fontNormal, brushBlack,
                    "换算值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x7, y + h0, uw * 2, h0));

            // The label of the last column depends on the project and part settings, but its
            // values always come from AreaStrengthHS. The pumping label needs pumping correction
            // to be enabled and XinModify to be zero or less; otherwise the comparison label is
            // shown.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(x7 + 2 * uw, y + h0, rightMargin - x7 - 2 * uw, h0), fontNormal, brushBlack,
                    "泵送修正后", Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(x7 + 2 * uw, y + h0, rightMargin - x7 - 2 * uw, h0), fontNormal, brushBlack,
                    "比对修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x7 + 2 * uw, y + h0, rightMargin - x7 - 2 * uw, h0));
            ////////////////////////////////////////
            y += h0;
            DrawText(g, new Rectangle(x, y, x2 - x, h0), fontNormal, brushBlack,
                "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2 - x, h0));
            // Divider between the part column and the area-number column, running from the second
            // header row through all area slots.
            g.DrawLine(pen, new Point(x + 50, y), new Point(x + 50, y + (_areaCountOfPage + 1) * h0));
            DrawText(g, new Rectangle(x2, y, x1 - x2, h0), fontNormal, brushBlack,
                "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2, y, x1 - x2, h0));

            for (int i = 0; i < 16; ++i)
            {
                str = string.Format("{0}", i + 1);

                DrawText(g, new Rectangle(x1 + i * uw, y, uw, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1 + i * uw, y, uw, h0));
            }
            #endregion

            #region 数据
            y += h0;
            // The part ID is centered in one cell covering all area slots, not repeated per row.
            DrawText(g, new Rectangle(x, y, x2 - x, _areaCountOfPage * h0), fontNormal, brushBlack,
                part.PartID, Alignment.Center);

            // The lower block is anchored here, below all ten slots, so it stays in place when the
            // last page of a part has fewer rows.
            int dayY = y + _areaCountOfPage * h0;

            for (int i = 0; i < _areaCountOfPage; ++i)
            {
                // Area labels are 1-based, so area index 20 prints as 21.
                str = string.Format("{0}", datnum + 1);

                DrawText(g, new Rectangle(x2, y, x1 - x2, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x2, y, x1 - x2, h0));

                CAreaData area = new CAreaData();
                area = part.GetArea(datnum);
                ////////////////////////////////////////////
                for (int j = 0; j < 16; ++j)
                {
                    // Negative readings print as "--"; others print as whole numbers.
                    if (area.GetRebondDataAt(j) < 0)
                        str = "--";
                    else
                    {
                        int td = area.GetRebondDataAt(j);
                        str = td.ToString();
                    }

                    DrawText(g, new Rectangle(x1 + j * uw, y, uw, h0), fontNormal, brushBlack,
                        str, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1 + j * uw, y, uw, h0));
                }                
                ////////////////////////////////////////////
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");

                DrawText(g, new Rectangle(x3, y, uw * 2, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x3, y, uw * 2, h0));
                ////////////////////////
                str = area.GetAveCarb();

                DrawText(g, new Rectangle(x4, y, uw * 2, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4, y, uw * 2, h0));

                ////////////////////////
                if (part.PartEva == PartEvaluation.CorePart)
                    str = area.GetAveCarb();
                else
                    str = part.GetAveCarb();

                DrawText(g, new Rectangle(x4 + 2 * uw, y, uw * 2, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4 + 2 * uw, y, uw * 2, h0));
                ////////////////////////
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal).ToString("N1");

                DrawText(g, new Rectangle(x5, y, uw * 2, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x5, y, uw * 2, h0));

                ////////////////////////
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");

                DrawText(g, new Rectangle(x6, y, uw * 2, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x6, y, uw * 2, h0));

                ////////////////////////
                if (area.AreaStrength <= 0)
                    str = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = area.AreaStrength.ToString("N1");

                DrawText(g, new Rectangle(x7, y, uw * 2, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x7, y, uw * 2, h0));
                ////////////////////////
                if (area.AreaStrengthHS <= 0)
                    str = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = area.AreaStrengthHS.ToString("N1");

                DrawText(g, new Rectangle(x7 + 2 * uw, y, rightMargin - x7 - 2 * uw, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x7 + 2 * uw, y, rightMargin - x7 - 2 * uw, h0));

                ////////////////////

                ++datnum;
                y += h0;
                // Stops early when the part's areas run out, leaving the remaining slots blank
                // inside the frame.
                if (datnum >= part.AreaCount)
                {
                    break;
                }
            }

            // Advanced after the rows so the next call for this part starts at the following block
            // of areas; the HasMorePages test above used the offset from before this step.
            ++_pageInPartOffSet;
            #endregion
            ///////////////////////
            #region 右半部分
            y = dayY;

            ////////////////////////////////////row #1
            DrawText(g, new Rectangle(x, y, x1 - x, h0), fontNormal, brushBlack,
                "测量浇筑面", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, h0));

            {
                // The test-side text at index 1 is followed by indices 2 and 3 in parentheses.
                str = part.GetTestSideString(1);

                str += string.Format("({0}、{1})",
                    part.GetTestSideString(2), part.GetTestSideString(3));

                DrawText(g, new Rectangle(x1, y, 5 * uw, h0), fontNormal, brushBlack,
                    str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1, y, 5 * uw, h0));
            }

            ////////////////////////////////////row #2
            DrawText(g, new Rectangle(x, y + h0, x1 - x, h0), fontNormal, brushBlack,
                 "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + h0, x1 - x, h0));

            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x1, y + h0, 5 * uw, h0), fontNormal, brushBlack,
                 str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y + h0, 5 * uw, h0));
            ////////////////////////////////////row #3
            DrawText(g, new Rectangle(x, y + 2 * h0, x1 - x, h0), fontNormal, brushBlack,
                 "泵送混凝土", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + 2 * h0, x1 - x, h0));

            if (part.IsPump)
                str = "泵送";
            else
                str = "非泵送";

            DrawText(g, new Rectangle(x1, y + 2 * h0, 5 * uw, h0), fontNormal, brushBlack,
                str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y + 2 * h0, 5 * uw, h0));

            ////////////////////////////////////////////////////////
            DrawText(g, new Rectangle(x1 + 5 * uw, y, 4 * uw, h0), fontNormal, brushBlack,
                 "砼设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * uw, y, 4 * uw, h0));

            // DesignClass.OTHERS prints a backslash instead of the enum name.
            if (part.DesignClass == DesignClass.OTHERS)
                str = "\\";
            else
                str = part.DesignClass.ToString();

            DrawText(g, new Rectangle(x1 + 9 * uw, y, 6 * uw, h0), fontNormal, brushBlack,
                 str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * uw, y, 6 * uw, h0));

            DrawText(g, new Rectangle(x1 + 5 * uw, y + h0, 4 * uw, h0), fontNormal, brushBlack,
                 "最大碳化深度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * uw, y + h0, 4 * uw, h0));

            // A maximum carbonation of 0.1 or less prints "--"; the unit suffix is appended in
            // both cases.
            if (part.CarbMax <= 0.1)
                str = "--";
            else
                str = part.CarbMax.ToString("N1");

            str += " (mm)";
            DrawText(g, new Rectangle(x1 + 9 * uw, y + h0, 6 * uw, h0), fontNormal, brushBlack,
                 str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * uw, y + h0, 6 * uw, h0));
            ////////////////////////////////////////////////////////
            DrawText(g, new Rectangle(x1 + 5 * uw, y + 2 * h0, 4 * uw, h0), fontNormal, brushBlack,
                 "测区强度换算", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * uw, y + 2 * h0, 4 * uw, h0));

            // The curve name is looked up on the project from the part's calculation mode.
            str = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(x1 + 9 * uw, y + 2 * h0, 6 * uw, h0), fontNormal, brushBlack,
                str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * uw, y + 2 * h0, 6 * uw, h0));


            ////////////////////////////////////////////////////////
            DrawText(g, new Rectangle(x3 - uw, y, uw, 3 * h0), fontNormal, brushBlack,
                 "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 - uw, y, uw, 3 * h0));

            DrawText(g, new Rectangle(x3, y, 3 * uw, h0), fontNormal, brushBlack,
                 "型\u3000\u3000号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y, 3 * uw, h0));


            str = part.GetStrings(11);

            DrawText(g, new Rectangle(x3 + 3 * uw, y, 5 * uw, h0), fontNormal, brushBlack,
                str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * uw, y, 5 * uw, h0));

            DrawText(g, new Rectangle(x3, y + h0, 3 * uw, h0), fontNormal, brushBlack,
                 "编\u3000\u3000号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y + h0, 3 * uw, h0));

            str = part.GetStrings(10);

            DrawText(g, new Rectangle(x3 + 3 * uw, y + h0, 5 * uw, h0), fontNormal, brushBlack,
                str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * uw, y + h0, 5 * uw, h0));

            DrawText(g, new Rectangle(x3, y + 2 * h0, 3 * uw, h0), fontNormal, brushBlack,
                 "率 定 值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y + 2 * h0, 3 * uw, h0));

            str = part.GetStrings(16);

            DrawText(g, new Rectangle(x3 + 3 * uw, y + 2 * h0, 5 * uw, h0), fontNormal, brushBlack,
                str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * uw, y + 2 * h0, 5 * uw, h0));

            ////////////////////////////////////////////////////////
            DrawText(g, new Rectangle(x6, y, uw, 5 * h0), fontNormal, brushBlack,
                "备\n\n注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, uw, 5 * h0));

            str = part.GetStrings(1);

            DrawText(g, new Rectangle(x6 + uw, y, rightMargin - x6 - uw, 5 * h0), fontNormal, brushBlack,
                str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x6 + uw, y, rightMargin - x6 - uw, 5 * h0));

            ////////////////////////////////////////
            y += 3 * h0;
            DrawText(g, new Rectangle(x, y, x1 - x, h0), fontNormal, brushBlack,
                "强度(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, h0));

            str = part.PartConclusion;

            DrawText(g, new Rectangle(x1, y, x6 - x1, h0), fontNormal, brushBlack,
                str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y, x6 - x1, h0));

            ////////////////
            y += h0;

            DrawText(g, new Rectangle(x, y, x1 - x, h0), fontNormal, brushBlack,
                "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x1 - x, h0));

            str = prj.GetSpecName(0);
            DrawText(g, new Rectangle(x1, y, x6 - x1, h0), fontNormal, brushBlack,
                str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y, x6 - x1, h0));
            //////////////////////
            y += h0;
            // Labels for reviewer and tester; the names or signature images go 40 units to the
            // right of each label.
            DrawText(g, new Rectangle(x + uw, y, 3 * uw, h0), fontNormal, brushBlack,
                "复核:", Alignment.Left);

            DrawText(g, new Rectangle(x + 6 * uw, y, 3 * uw, h0), fontNormal, brushBlack,
                "检测:", Alignment.Left);

            int personX1 = x + uw + 40;
            int personX2 = x + 6 * uw + 40;
            // Setting 4 prints names as text, otherwise setting 5 prints signature images; with
            // neither set the spaces stay blank. Index 1 is the reviewer and index 0 the tester.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(personX1, y, 3 * uw, h0), fontNormal, brushBlack,
                    part.GetPersons(1), Alignment.Left);
                DrawText(g, new Rectangle(personX2, y, 3 * uw, h0), fontNormal, brushBlack, 
                    part.GetPersons(0), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, personX1, y, part.GetPersonPath(1));
                PrintImage(g, personX2, y, part.GetPersonPath(0));
            }

            #region timeStuff
            // The initial value of tm is never printed; tm is overwritten before any date is
            // formatted.
            DateTime tm = DateTime.Now;
            str = "浇筑日期:";

            // A missing pour date prints dashes after the label.
            if (!part.PourTime.HasValue)
            {
                str += "----";
            }
            else
            {
                tm = (DateTime)part.PourTime;
                str += tm.ToString("yyyy年MM月dd日");
            }
            // Both date texts share the signature row, at 13 and 20 uw right of x1.
            DrawText(g, new Rectangle(x1 + 13 * uw, y, 3 * uw, h0), fontNormal, brushBlack,
                str, Alignment.Left);

            str = "检测日期:";

            if (!part.TestTime.HasValue)
            {
                str += "----";
            }
            else
            {
                tm = (DateTime)part.TestTime;
                str += tm.ToString("yyyy年MM月dd日");

                // The age in days is added only when a test date exists and Days is positive.
                if (part.Days > 0)
                    str += string.Format("\u3000(龄期:{0}天)", part.Days);
            }
            DrawText(g, new Rectangle(x1 + 20 * uw, y, 3 * uw, h0), fontNormal, brushBlack,
                str, Alignment.Left);
            #endregion
            /////////////////////////////////////////////////////////
            fontTitle.Dispose();
            fontNormal.Dispose();
            fontBold.Dispose();
            pen.Dispose();
            brushBlack.Dispose();
            sf.Dispose();

            #endregion
        }
    }
}
