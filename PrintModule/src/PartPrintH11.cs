/*
 * Draws one landscape page of the rebound-hammer record sheet for a structural member each time
 * Print is called from a PrintPage handler, with ten test areas per page. The layout is worked out
 * from the margin bounds using a fixed row height and a 28-unit column step, and each column edge
 * is derived from the one before it. Paging state lives in the inherited _pageInPartOffSet and
 * PageOffSet counters. Each call reads which block of areas to print, sets HasMorePages and then
 * advances the counters, so calls must come in page order, starting from the values the
 * constructor sets. The header, data grid, member and instrument block and signature row are drawn
 * top to bottom by moving a single yPos cursor.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule; //CProject类

namespace PrintModule
{
    [Serializable()]//声明该类为可序列化的,即数据模板可保存为文件
    public class PartPrintH11 : PartPrintFormat
    {
        /// <summary>
        /// Sets the template's display name, note and landscape flag, and seeds the page counters
        /// that Print reads and advances on every page.
        /// </summary>
        public PartPrintH11()
        {
            this._name = "横向11-青禾检测";
            this._note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n其他说明：“原始记录单号”关联“检测编号”";
            this._isTransversePrint = true;//横向设置为Ture            
            // The per-page area count drives both the grid height and the paging arithmetic in
            // Print; with 10, a member with 23 areas needs (23 - 1) / 10 + 1 = 3 pages.
            this._areaCountOfPage = 10;

            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Prints the block of areas chosen by _pageInPartOffSet for the given member and project.
        /// It sets e.HasMorePages so the print loop calls it again for the remaining areas, and it
        /// leaves _pageInPartOffSet one higher on return.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;
            int rightMargin = e.MarginBounds.Right;
            int rowH = 25; //行高
            int colW = 30; //列宽
            // Horizontal step for the narrow columns; the sixteen reading cells and every later
            // column edge are multiples of it.
            int defaultSpace = 28;
            int printWidth = rightMargin - leftMargin;//打印的宽度
            Graphics g = e.Graphics;
            Font font = new Font("宋体", 16, FontStyle.Bold);
            Font fontSmall = new Font("宋体", 11);
            Font fontBig = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen mPen = new Pen(brush);//画笔
            StringFormat mStringFormat = new StringFormat();
            mStringFormat.Alignment = StringAlignment.Center;// 水平居中对齐.
            mStringFormat.LineAlignment = StringAlignment.Center;
            mStringFormat.FormatFlags = StringFormatFlags.LineLimit;

            int xPos = leftMargin;
            int yPos = topMargin;
            // Zero-based index of the first area on this page: page index 2 with ten areas per
            // page starts at area 20, which prints as number 21.
            int areaOffSetInPart = _pageInPartOffSet * AreaCountOfPage;
            int areaOffSet = areaOffSetInPart;//本打印页中第一个测区的号，从0开始，这里用来计算数量测区的编号
            //计算是否还有下一页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // The same division plus one gives this member's total page count: 10 areas give 1
            // page, 11 areas give 2.
            int areaPageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;//构件需要打印的页数
            string stringTemp;

            #region 页数页头
            //页数
            if ((areaPageCount > 1 || !TableSets[0]) && TableSets[1]) //取回首页设置值
            {
                // PageOffSet advances only on pages that show a number, so pages without one do
                // not use up a page number.
                string sCount = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount); //页数+1
                // The page number sits 40 units above the top margin, right aligned in a 300-wide
                // box that ends at the right margin.
                DrawText(g, new Rectangle(rightMargin - 300, yPos - 40, 300, rowH), fontSmall, brush, sCount, Alignment.Right);
                PageOffSet++;
            }
            #endregion

            #region 表格表头区域            
            //检测单位名称，居中对齐
            DrawText(g, new Rectangle(xPos, yPos, printWidth, colW), fontBig, brush, BaseUnitTable.Field_Name, Alignment.Center);
            // Title rows use colW (30) as their height rather than rowH.
            yPos += colW;

            DrawText(g, new Rectangle(xPos, yPos, printWidth, colW), font, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            yPos += colW;

            mStringFormat.Alignment = StringAlignment.Near;// 水平居左对齐.
            mStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            // Adds a 30-unit gap between the title and the client and project lines.
            yPos += 30;
            DrawText(g, new Rectangle(xPos, yPos, printWidth, rowH), fontSmall, brush, "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            // The record number and member name start 250 units left of the right margin, on the
            // same rows as the client and project names.
            DrawText(g, new Rectangle(rightMargin - 250, yPos, 300, rowH), fontSmall, brush, "原始记录单编号:" + part.GetStrings(2), Alignment.Left);
            yPos += rowH;
            DrawText(g, new Rectangle(xPos, yPos, printWidth, rowH), fontSmall, brush, "工程名称:" + prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(rightMargin - 250, yPos, 300, rowH), fontSmall, brush, "构件名称:" + part.PartName, Alignment.Left);
            yPos += rowH;

            // Outer frame for the two header rows plus all AreaCountOfPage data rows. It is always
            // drawn at full height, so a last page with fewer areas still shows an empty ten-row
            // grid.
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos, printWidth, (AreaCountOfPage + 2) * rowH));
            //设置特殊单元格的坐标X
            int dataXLeft = xPos + 100;  //“回弹值”一列 左
            // Splits the 100-wide numbering column into a 50-wide member cell and a 50-wide area
            // cell.
            int valueLeft = xPos + 50;

            int rmColXLeft = dataXLeft + defaultSpace * 16; //“Rm&修正前值” 一列 左
            int carbColXLeft = rmColXLeft + defaultSpace * 2;   //“碳化值相关标题” 一列 左
            int angleColXLeft = carbColXLeft + defaultSpace * 4; //“角度修正后” 一列 左
            int sideColXLeft = angleColXLeft + defaultSpace * 2; //“表面修正后” 一列 左
            int stringColXLeft = sideColXLeft + defaultSpace * 2;    //“强度相关标题” 一列 左

            DrawText(g, new Rectangle(xPos, yPos, 100, rowH), fontSmall, brush, "编  号", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos, 100, rowH));
            DrawText(g, new Rectangle(dataXLeft, yPos, defaultSpace * 16, rowH), fontSmall, brush, "回           弹           值", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft, yPos, defaultSpace * 16, rowH));
            // Cells that span both header rows are drawn with height 2 * rowH. The carbonation and
            // strength headers instead have a one-row title over two one-row sub-columns.
            DrawText(g, new Rectangle(rmColXLeft, yPos, defaultSpace * 2, 2 * rowH), fontSmall, brush, "Rm", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft, yPos, defaultSpace * 2, 2 * rowH));
            DrawText(g, new Rectangle(carbColXLeft, yPos, defaultSpace * 4, rowH), fontSmall, brush, "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(carbColXLeft, yPos, defaultSpace * 4, rowH));
            DrawText(g, new Rectangle(carbColXLeft, yPos + rowH, defaultSpace * 2, rowH), fontSmall, brush, "测值", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(carbColXLeft, yPos + rowH, defaultSpace * 2, rowH));
            DrawText(g, new Rectangle(carbColXLeft + 2 * defaultSpace, yPos + rowH, defaultSpace * 2, rowH), fontSmall, brush, "计算", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(carbColXLeft + 2 * defaultSpace, yPos + rowH, defaultSpace * 2, rowH));
            DrawText(g, new Rectangle(angleColXLeft, yPos, defaultSpace * 2, 2 * rowH), fontSmall, brush, "角  度\n修正后", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(angleColXLeft, yPos, defaultSpace * 2, 2 * rowH));
            DrawText(g, new Rectangle(sideColXLeft, yPos, defaultSpace * 2, 2 * rowH), fontSmall, brush, "浇筑面\n修正后", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(sideColXLeft, yPos, defaultSpace * 2, 2 * rowH));
            DrawText(g, new Rectangle(stringColXLeft, yPos, rightMargin - stringColXLeft, rowH), fontSmall, brush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(stringColXLeft, yPos, rightMargin - stringColXLeft, rowH));
            DrawText(g, new Rectangle(stringColXLeft, yPos + rowH, defaultSpace * 2, rowH), fontSmall, brush, "换算值", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(stringColXLeft, yPos + rowH, defaultSpace * 2, rowH));
            // The second strength sub-column's label depends on the correction in use. It reads
            // pumping correction when that correction is enabled and XinModify is zero or less,
            // and comparison correction otherwise. Only the label changes: the values below come
            // from AreaStrengthHS in both cases.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0)//不禁用泵送修正，且不采用比对修正
                DrawText(g, new Rectangle(stringColXLeft + 2 * defaultSpace, yPos + rowH, rightMargin - stringColXLeft - 2 * defaultSpace, rowH), fontSmall, brush, "泵送修正后", Alignment.Center);
            else
                DrawText(g, new Rectangle(stringColXLeft + 2 * defaultSpace, yPos + rowH, rightMargin - stringColXLeft - 2 * defaultSpace, rowH), fontSmall, brush, "比对修正后", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(stringColXLeft + 2 * defaultSpace, yPos + rowH, rightMargin - stringColXLeft - 2 * defaultSpace, rowH));

            yPos += rowH;
            DrawText(g, new Rectangle(xPos, yPos, valueLeft - xPos, rowH), fontSmall, brush, "构件", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos, valueLeft - xPos, rowH));
            // Vertical divider between the member cell and the area numbers, running from the
            // second header row down through all data rows.
            g.DrawLine(mPen, new Point(valueLeft, yPos), new Point(xPos + 50, yPos + (AreaCountOfPage + 1) * rowH));

            DrawText(g, new Rectangle(valueLeft, yPos, valueLeft - xPos, rowH), fontSmall, brush, "测区", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(valueLeft, yPos, valueLeft - xPos, rowH));
            // Numbers the sixteen reading columns 1 to 16.
            for (int i = 0; i < 16; i++)
            {
                stringTemp = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(dataXLeft + i * defaultSpace, yPos, defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(dataXLeft + i * defaultSpace, yPos, defaultSpace, rowH));
            }
            #endregion

            yPos += rowH;

            #region 强度计算数据
            // The member ID is written once, in a cell merged over all data rows. tempYPos marks
            // the bottom of the grid so the later sections start there however many rows this page
            // fills.
            DrawText(g, new Rectangle(xPos, yPos, valueLeft - xPos, AreaCountOfPage * rowH), fontSmall, brush, part.PartID, Alignment.Center);
            int tempYPos = yPos + AreaCountOfPage * rowH;
            // Draws up to AreaCountOfPage rows and leaves the loop early once the member's last
            // area has been drawn.
            for (int i = 0; i < AreaCountOfPage; i++)
            {
                //编号
                stringTemp = string.Format("{0}", areaOffSet + 1);
                DrawText(g, new Rectangle(valueLeft, yPos, valueLeft - xPos, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(valueLeft, yPos, valueLeft - xPos, rowH));

                CAreaData area = new CAreaData();
                area = part.GetArea(areaOffSet);
                for (int j = 0; j < 16; ++j)
                {
                    // A negative reading marks an empty slot and prints as "--".
                    if (area.GetRebondDataAt(j) < 0)
                        stringTemp = "--";
                    else
                        stringTemp = area.GetRebondDataAt(j).ToString();
                    DrawText(g, new Rectangle(dataXLeft + j * defaultSpace, yPos, defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                    g.DrawRectangle(mPen, new Rectangle(dataXLeft + j * defaultSpace, yPos, defaultSpace, rowH));
                }
                // An average of 0.01 or less is treated as no data; otherwise it prints with one
                // decimal, so 35.46 prints as 35.5.
                if (area.AveVal <= 0.01)
                    stringTemp = "--";
                else
                    stringTemp = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(rmColXLeft, yPos, defaultSpace * 2, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(rmColXLeft, yPos, defaultSpace * 2, rowH));

                stringTemp = area.GetAveCarb();
                DrawText(g, new Rectangle(carbColXLeft, yPos, defaultSpace * 2, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(carbColXLeft, yPos, defaultSpace * 2, rowH));

                // The calculated carbonation column uses each area's own value only when PartEva
                // is PartEvaluation.build. For any other evaluation every row repeats the member
                // value from part.GetAveCarb.
                if (part.PartEva == PartEvaluation.build)
                    stringTemp = area.GetAveCarb();
                else
                    stringTemp = part.GetAveCarb();

                DrawText(g, new Rectangle(carbColXLeft + 2 * defaultSpace, yPos, defaultSpace * 2, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(carbColXLeft + 2 * defaultSpace, yPos, defaultSpace * 2, rowH));

                // The angle-corrected value is the average plus the angle correction, so 36.2 +
                // (-1.5) prints as 34.7; a sum of 0.01 or less prints "--".
                if ((area.AveVal + area.AngleModifyVal) <= 0.01)
                    stringTemp = "--";
                else
                    stringTemp = (area.AveVal + area.AngleModifyVal).ToString("N1");

                DrawText(g, new Rectangle(angleColXLeft, yPos, defaultSpace * 2, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(angleColXLeft, yPos, defaultSpace * 2, rowH));

                // The surface-corrected value adds SideModifyVal to the angle-corrected sum and
                // uses the same "--" rule.
                if ((area.AveVal + area.AngleModifyVal + area.SideModifyVal) <= 0.01)
                    stringTemp = "--";
                else
                    stringTemp = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");

                DrawText(g, new Rectangle(sideColXLeft, yPos, defaultSpace * 2, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(sideColXLeft, yPos, defaultSpace * 2, rowH));

                // Zero or negative strengths print "--". The two sentinel values from
                // Configuration are replaced by the member's csMinStrength and csMaxStrength text
                // instead of a number. Any other value prints with one decimal.
                if (area.AreaStrength <= 0)
                    stringTemp = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    stringTemp = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    stringTemp = part.csMaxStrength;
                else
                    stringTemp = area.AreaStrength.ToString("N1");

                DrawText(g, new Rectangle(stringColXLeft, yPos, defaultSpace * 2, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(stringColXLeft, yPos, defaultSpace * 2, rowH));

                // The corrected strength shown under the pumping or comparison label follows the
                // same rules.
                if (area.AreaStrengthHS <= 0)
                    stringTemp = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    stringTemp = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    stringTemp = part.csMaxStrength;
                else
                    stringTemp = area.AreaStrengthHS.ToString("N1");

                DrawText(g, new Rectangle(stringColXLeft + 2 * defaultSpace, yPos, rightMargin - stringColXLeft - 2 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
                g.DrawRectangle(mPen, new Rectangle(stringColXLeft + 2 * defaultSpace, yPos, rightMargin - stringColXLeft - 2 * defaultSpace, rowH));

                // areaOffSet advances with each row and is compared with AreaCount, so on the last
                // page of a 23-area member only offsets 20 to 22 are drawn.
                areaOffSet++;
                yPos += rowH;
                if (areaOffSet >= part.AreaCount)
                {
                    break;
                }
            }
            // Moves on to the next block of areas for the next call; this state is what stops
            // consecutive pages from reprinting the same areas.
            _pageInPartOffSet++;
            // Jumps to the bottom of the full ten-row grid so the footer stays in the same place
            // on a short last page.
            yPos = tempYPos;
            #endregion

            #region 构件信息
            // The footer's left block has three one-row fields: pour surface, test angle and
            // pumping.
            DrawText(g, new Rectangle(xPos, yPos, dataXLeft - xPos, rowH), fontSmall, brush, "测量浇筑面", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos, dataXLeft - xPos, rowH));
            stringTemp = part.GetTestSideString(1);
            // Shows test side 1, followed by sides 2 and 3 in parentheses.
            stringTemp +=  string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(dataXLeft, yPos, 5 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft, yPos, 5 * defaultSpace, rowH));

            DrawText(g, new Rectangle(xPos, yPos + rowH, dataXLeft - xPos, rowH), fontSmall, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos + rowH, dataXLeft - xPos, rowH));
            stringTemp = part.GetTestSideString(0);
            DrawText(g, new Rectangle(dataXLeft, yPos + rowH, 5 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft, yPos + rowH, 5 * defaultSpace, rowH));

            DrawText(g, new Rectangle(xPos, yPos + 2 * rowH, dataXLeft - xPos, rowH), fontSmall, brush, "泵送混凝土", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos + 2 * rowH, dataXLeft - xPos, rowH));
            if (part.IsPump)
                stringTemp = "泵送";
            else
                stringTemp = "非泵送";

            DrawText(g, new Rectangle(dataXLeft, yPos + 2 * rowH, 5 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft, yPos + 2 * rowH, 5 * defaultSpace, rowH));

            DrawText(g, new Rectangle(dataXLeft + 5 * defaultSpace, yPos, 4 * defaultSpace, rowH), fontSmall, brush, "砼设计等级", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft + 5 * defaultSpace, yPos, 4 * defaultSpace, rowH));

            // designNone prints a backslash; any other class prints its enum name.
            if (part.DesignClass == DesignClass.designNone)
                stringTemp = "\\";
            else
                stringTemp = part.DesignClass.ToString();

            DrawText(g, new Rectangle(dataXLeft + 5 * defaultSpace + 4 * defaultSpace, yPos, 6 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft + 5 * defaultSpace + 4 * defaultSpace, yPos, 6 * defaultSpace, rowH));

            DrawText(g, new Rectangle(dataXLeft + 5 * defaultSpace, yPos + rowH, 4 * defaultSpace, rowH), fontSmall, brush, "最大碳化深度", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft + 5 * defaultSpace, yPos + rowH, 4 * defaultSpace, rowH));

            // A maximum carbonation of 0.1 or less prints "--". " (mm)" is appended in both cases,
            // giving "-- (mm)" when there is no value.
            if (part.CarbMax <= 0.1)
                stringTemp = "--";
            else
                stringTemp = part.CarbMax.ToString("N1");
            stringTemp += " (mm)";

            DrawText(g, new Rectangle(dataXLeft + 5 * defaultSpace + 4 * defaultSpace, yPos + rowH, 6 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft + 5 * defaultSpace + 4 * defaultSpace, yPos + rowH, 6 * defaultSpace, rowH));

            DrawText(g, new Rectangle(dataXLeft + 5 * defaultSpace, yPos + 2 * rowH, 4 * defaultSpace, rowH), fontSmall, brush, "测区强度换算", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft + 5 * defaultSpace, yPos + 2 * rowH, 4 * defaultSpace, rowH));

            // The conversion curve name is looked up from the project using the member's CalMode.
            stringTemp = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(dataXLeft + 5 * defaultSpace + 4 * defaultSpace, yPos + 2 * rowH, 6 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft + 5 * defaultSpace + 4 * defaultSpace, yPos + 2 * rowH, 6 * defaultSpace, rowH));

            // Vertical instrument label, three rows tall, placed one column left of the Rm edge
            // beside the model, serial and calibration rows.
            DrawText(g, new Rectangle(rmColXLeft - defaultSpace, yPos, defaultSpace, 3 * rowH), fontSmall, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft - defaultSpace, yPos, defaultSpace, 3 * rowH));

            DrawText(g, new Rectangle(rmColXLeft, yPos, 3 * defaultSpace, rowH), fontSmall, brush, "型　　号", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft, yPos, 3 * defaultSpace, rowH));

            // The instrument model, serial number and calibration value come from member string
            // slots 11, 10 and 16 respectively.
            stringTemp = part.GetStrings(11);
            DrawText(g, new Rectangle(rmColXLeft + 3 * defaultSpace, yPos, 5 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft + 3 * defaultSpace, yPos, 5 * defaultSpace, rowH));

            DrawText(g, new Rectangle(rmColXLeft, yPos + rowH, 3 * defaultSpace, rowH), fontSmall, brush, "编　　号", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft, yPos + rowH, 3 * defaultSpace, rowH));

            stringTemp = part.GetStrings(10);
            DrawText(g, new Rectangle(rmColXLeft + 3 * defaultSpace, yPos + rowH, 5 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft + 3 * defaultSpace, yPos + rowH, 5 * defaultSpace, rowH));

            DrawText(g, new Rectangle(rmColXLeft, yPos + 2 * rowH, 3 * defaultSpace, rowH), fontSmall, brush, "率 定 值", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft, yPos + 2 * rowH, 3 * defaultSpace, rowH));

            stringTemp = part.GetStrings(16);
            DrawText(g, new Rectangle(rmColXLeft + 3 * defaultSpace, yPos + 2 * rowH, 5 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(rmColXLeft + 3 * defaultSpace, yPos + 2 * rowH, 5 * defaultSpace, rowH));

            // The label reads correction amount unless GetSpecModifyMode returns 1, in which case
            // it reads correction coefficient.
            if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                DrawText(g, new Rectangle(sideColXLeft, yPos, 4 * defaultSpace, rowH), fontSmall, brush, "芯样修正量", Alignment.Center);
            else
                DrawText(g, new Rectangle(sideColXLeft, yPos, 4 * defaultSpace, rowH), fontSmall, brush, "芯样修正系数", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(sideColXLeft, yPos, 4 * defaultSpace, rowH));

            //设置对芯样修正量的显示
            if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyNone && part.XinModify != CPartData.NullModify)
                DrawText(g, new Rectangle(sideColXLeft + 4 * defaultSpace, yPos, rightMargin - sideColXLeft - 4 * defaultSpace, rowH), fontSmall, brush, part.XinModify.ToString("N2"), Alignment.Center);
            else
                DrawText(g, new Rectangle(sideColXLeft + 4 * defaultSpace, yPos, rightMargin - sideColXLeft - 4 * defaultSpace, rowH), fontSmall, brush, "--", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(sideColXLeft + 4 * defaultSpace, yPos, rightMargin - sideColXLeft - 4 * defaultSpace, rowH));

            // The remarks box spans four rows, starting one row below the core-correction row, and
            // runs from the surface-corrected column edge to the right margin.
            DrawText(g, new Rectangle(sideColXLeft, yPos + rowH, defaultSpace, 4 * rowH), fontSmall, brush, "备\n\n注", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(sideColXLeft, yPos + rowH, defaultSpace, 4 * rowH));

            stringTemp = part.GetStrings(1);
            DrawText(g, new Rectangle(sideColXLeft + defaultSpace, yPos + rowH, rightMargin - sideColXLeft - defaultSpace, 4 * rowH), fontSmall, brush, stringTemp, Alignment.Left);
            g.DrawRectangle(mPen, new Rectangle(sideColXLeft + defaultSpace, yPos + rowH, rightMargin - sideColXLeft - defaultSpace, 4 * rowH));
            // Moving down three rows puts the strength and standard rows at rows 3 and 4 of this
            // block. The remarks box covers rows 1 to 4, so both end five rows below the block's
            // top.
            yPos += 3 * rowH;

            DrawText(g, new Rectangle(xPos, yPos, dataXLeft - xPos, rowH), fontSmall, brush, "强度(MPa)", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos, dataXLeft - xPos, rowH));

            // The member's conclusion text fills the width from the readings edge to the remarks
            // box.
            stringTemp = part.PartConclusion;
            DrawText(g, new Rectangle(dataXLeft, yPos, sideColXLeft - dataXLeft, rowH), fontSmall, brush, stringTemp, Alignment.Left);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft, yPos, sideColXLeft - dataXLeft, rowH));
            yPos += rowH;

            DrawText(g, new Rectangle(xPos, yPos, dataXLeft - xPos, rowH), fontSmall, brush, "执行标准", Alignment.Center);
            g.DrawRectangle(mPen, new Rectangle(xPos, yPos, dataXLeft - xPos, rowH));

            // The standard name comes from project slot 0.
            stringTemp = prj.GetSpecName(0);
            DrawText(g, new Rectangle(dataXLeft, yPos, sideColXLeft - dataXLeft, rowH), fontSmall, brush, stringTemp, Alignment.Left);
            g.DrawRectangle(mPen, new Rectangle(dataXLeft, yPos, sideColXLeft - dataXLeft, rowH));
            yPos += rowH;
            #endregion

            #region 签名区域
            // The tester label always prints. The checker and auditor labels print only when their
            // settings are on, at 28, 168 and 308 units right of the margin.
            DrawText(g, new Rectangle(xPos + defaultSpace, yPos, 3 * defaultSpace, rowH), fontSmall, brush, "检测:", Alignment.Left);
            if (GetSetting((int)BaseUnitTable.TableIndex.check))
                DrawText(g, new Rectangle(xPos + 6 * defaultSpace, yPos, 3 * defaultSpace, rowH), fontSmall, brush, "复核:", Alignment.Left);
            if (GetSetting((int)BaseUnitTable.TableIndex.audit))
                DrawText(g, new Rectangle(xPos + 11 * defaultSpace, yPos, 3 * defaultSpace, rowH), fontSmall, brush, "审核:", Alignment.Left);

            // Names or signature images start 40 units right of each label.
            int xPosSign = xPos + defaultSpace + 40;             //检测，复核，审核，的姓名左坐标
            int xReCheck = xPos + 6 * defaultSpace + 40;             //检测，复核，审核，的姓名左坐标
            int xAudit = xPos + 11 * defaultSpace + 40;             //检测，复核，审核，的姓名左坐标

            // Hand mode takes precedence. Typed names print when it is set; signature images print
            // only when it is off and the print setting is on. With neither setting on, the name
            // spaces stay blank.
            if (GetSetting((int)BaseUnitTable.TableIndex.hand))//采用手签
            {
                DrawText(g, new Rectangle(xPosSign, yPos, 3 * defaultSpace, rowH), fontSmall, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting((int)BaseUnitTable.TableIndex.check))
                    DrawText(g, new Rectangle(xReCheck, yPos, 3 * defaultSpace, rowH), fontSmall, brush, part.GetPersons(1), Alignment.Left);
                if (GetSetting((int)BaseUnitTable.TableIndex.audit))
                    DrawText(g, new Rectangle(xAudit, yPos, 3 * defaultSpace, rowH), fontSmall, brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting((int)BaseUnitTable.TableIndex.print))//采用照片
            {
                PrintImage(g, xPosSign, yPos, part.GetPersonPath(0));
                if (GetSetting((int)BaseUnitTable.TableIndex.check))
                    PrintImage(g, xReCheck, yPos, part.GetPersonPath(1));
                if (GetSetting((int)BaseUnitTable.TableIndex.audit))
                    PrintImage(g, xAudit, yPos, part.GetPersonPath(2));
            }

            // Dates print as year, month and day without zero padding, and a missing date prints
            // "----".
            DateTime dt = DateTime.Now;
            stringTemp = "浇筑日期:";
            if (!part.PourTime.HasValue)
            {
                stringTemp += "----";
            }
            else
            {
                dt = part.PourTime.Value;
                stringTemp += dt.ToString("yyyy年M月d日");
            }

            // The pour date sits 364 units and the test date 560 units right of the readings edge,
            // both on the signature row.
            DrawText(g, new Rectangle(dataXLeft + 13 * defaultSpace, yPos, 3 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Left);

            stringTemp = "检测日期:";
            if (!part.TestTime.HasValue)
            {
                stringTemp += "----";
            }
            else
            {
                dt = part.TestTime.Value;
                stringTemp += dt.ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(dataXLeft + 20 * defaultSpace, yPos, 3 * defaultSpace, rowH), fontSmall, brush, stringTemp, Alignment.Left);
            #endregion

            //资源回收
            font.Dispose();
            fontSmall.Dispose();
            fontBig.Dispose();
            mPen.Dispose();
            brush.Dispose();
            mStringFormat.Dispose();
        }
    }
}
