/*
 * Draws one portrait page of a rebound-hammer test record for a single member (part) inside a
 * print-page handler, and lays out every cell from fixed row heights and a 26-unit column grid.
 * Each call prints the next block of up to ten test areas. It reads the page-in-part offset to
 * choose those areas, then advances that offset and the running page counter. It sets HasMorePages
 * so the print loop calls Print again until every area of the part has been printed. Values come
 * from the project (prj) and part objects; any reading, average, correction or strength at or near
 * zero prints as "--". The page has a header block, a readings grid, an instrument and inspector
 * block, a ten-column strength calculation grid, then the conclusion, curve, standard, remarks and
 * signatures, each placed below the previous one by advancing top.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 回弹检测原始记录格式(纵向)
    /// </summary>
    [Serializable]
    public class PartPrintV12:PartPrintFormat
    {
        /// <summary>
        /// Sets up the layout with ten test areas per page. It resets the page counter, total page
        /// count and page-in-part offset, so printing starts at the first area of the part.
        /// </summary>
        public PartPrintV12()
        {
            _name = "纵向12-示例客户";
            _note = "打印方向：纵向打印\r\n" +
                    "创建时间：2013-10-16\r\n" +
                    "其他说明：“记录单编号”= “委托编号”+“检测编号”";
            _isTransversePrint = false;

            // Ten rows in the readings grid. The calculation grid below always draws ten columns,
            // so both grids assume ten areas per page.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }
        /// <summary>
        /// Drawing positions start at the margin bounds, and top is moved down after each row.
        /// height is the normal row height, titleHeight the title row height, and graphHeight the
        /// width of one reading column.
        /// </summary>
        public override void Print(CProject prj,CPartData part,PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int height = 25;
            int titleHeight = 30;
            int graphHeight = 26;
            int fullWidth = right - left;

            Graphics g = e.Graphics;
            Font f_title = new Font("宋体", 16, FontStyle.Bold);
            Font f_cell = new Font("宋体", 11);
            Font f_partID = new Font("宋体", 12, FontStyle.Bold);

            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            string str;
            int clom;
            int drawingStartY;

            clom = left;
            int bufferTop = top;
            // The first area on this page is the page-in-part offset times areas per page. For
            // example, the third page of a part (offset 2) starts at area index 20. startIndex
            // keeps this value for the calculation grid after areaIndex has moved on through the
            // readings loop.
            int areaIndex = _pageInPartOffSet * AreaCountOfPage;
            int startIndex = areaIndex;
            // More pages remain while the current offset is below the index of the part's last
            // page. With 23 areas, (23-1)/10 = 2, so offsets 0 and 1 request another page and
            // offset 2 ends the job.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // The number of pages this part needs, rounded up. 23 areas give 3 pages and 10 areas
            // give 1.
            int pageCountOfPart = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // A page label is printed only when TableSets[1] is on. It also needs either a part
            // that spans several pages, or a single-page part with TableSets[0] off. The label
            // sits 40 units above the top margin, right-aligned.
            if ((pageCountOfPart!=1 || (pageCountOfPart == 1 && !TableSets[0])) && TableSets[1])
            {
                // The label shows PageOffSet+1 before the increment below. The record-number
                // suffix reads PageOffSet after the increment, so both show the same page number.
                String StrPage = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(right - 300, bufferTop - 40, 300, height), f_cell, b, StrPage, Alignment.Right);
            }
            PageOffSet++;

            g.DrawString(BaseUnitTable.Field_Name, f_partID, b, new Rectangle(clom, top, fullWidth, titleHeight), stringFormat);
            top += titleHeight;
            g.DrawString("回 弹 法 检 测 原 始 记 录 单", f_title, b, new Rectangle(clom, top, fullWidth, titleHeight), stringFormat);
            top += titleHeight;
            
            if (String.IsNullOrEmpty(prj.GetBasicString(2)))
                str = "--";
            else
                str = prj.GetBasicString(2);
            // The record number is the commission number, or "--" when that is empty, followed by
            // the page number padded to two digits. For example, commission "A17" on the first
            // page (PageOffSet 0 → 1) gives "A1701".
            str += PageOffSet.ToString("D2");
            DrawText(g, new Rectangle(clom + 50, top, right - clom - 50, height), f_cell, b, str, Alignment.Right);




            // Column grid for the header block. cStart is three columns in from the left edge;
            // cStartMid is eleven columns further; cStartRight is three more. cStart2 = cStart +
            // 16 columns, which is exactly where the sixteen reading columns end. cStart2Mid
            // splits the remaining width between the average (Rm) and carbonation columns.
            int cStart = clom + (3 * graphHeight);
            int cStartMid = cStart + (11 * graphHeight);
            int cStartRight = cStartMid + (3 * graphHeight);
            int cStart2 = cStart + (16 * graphHeight);
            int cStart2Mid = cStart2 + (right - cStart2) / 2;

            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            top += 30;
            DrawText(g, new Rectangle(clom, top, cStart-clom, height), f_cell, b, "委托单位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, cStart-clom, height));
            DrawText(g, new Rectangle(cStart, top, cStartMid - cStart, height), f_cell, b, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(cStart, top, cStartMid-cStart, height));
            DrawText(g, new Rectangle(cStartMid, top, cStartRight - cStartMid, height), f_cell, b, "委托编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStartMid, top, cStartRight-cStartMid, height));
            DrawText(g, new Rectangle(cStartRight, top, right-cStartRight, height), f_cell, b, prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(cStartRight, top, right - cStartRight, height));

            top += height;
            // The project-name row is 40 units high, not 25, so that a long name can wrap onto a
            // second line.
            DrawText(g, new Rectangle(clom, top, cStart - clom, 40), f_cell, b, "工程名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, cStart - clom, 40));
            String strPrjName = prj.PrjName;
            // Names longer than 15 characters get a line break after the fifteenth character. A
            // 20-character name prints as 15 + 5 characters on two lines.
            if (strPrjName.Length > 15)
                strPrjName = strPrjName.Insert(15, "\n");
            DrawText(g, new Rectangle(cStart, top, cStartMid - cStart, 40), f_cell, b, strPrjName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(cStart, top, cStartMid - cStart, 40));
            DrawText(g, new Rectangle(cStartMid, top, cStartRight - cStartMid, 40), f_cell, b, "设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStartMid, top, cStartRight - cStartMid, 40));
            // A part with no design class prints a backslash instead of the enum name.
            if (part.DesignClass == DesignClass.NULL)
                str = "\\";
            else
                str = part.DesignClass.ToString();
            DrawText(g, new Rectangle(cStartRight, top, right - cStartRight, 40), f_cell, b, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(cStartRight, top, right - cStartRight, 40));

            top += 40;
            DrawText(g, new Rectangle(clom, top, cStart - clom, height), f_cell, b, "构件名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, cStart - clom, height));
            DrawText(g, new Rectangle(cStart, top, cStartMid - cStart, height), f_cell, b, part.PartName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(cStart, top, cStartMid - cStart, height));
            DrawText(g, new Rectangle(cStartMid, top, cStartRight - cStartMid, height), f_cell, b, "浇筑日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStartMid, top, cStartRight - cStartMid, height));
            DateTime dt=DateTime.Now;
            // With no pour date the cell shows a backslash. Otherwise the date is shown, with the
            // age in days in parentheses when Days is positive, e.g. the date followed by "(28天)".
            if (part.PourTime == null)
            {
                str = "\\";
            }
            else
            {
                dt = (DateTime)part.PourTime;
                str = dt.ToString("yyyy年M月d日");
                if(part.Days > 0)
                    str += string.Format("({0}天)", part.Days);
            }
            DrawText(g, new Rectangle(cStartRight, top, right - cStartRight, height), f_cell, b, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(cStartRight, top, right - cStartRight, height));
            
            top += height;
            DrawText(g, new Rectangle(clom, top, cStart - clom, height), f_cell, b, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, cStart - clom, height));
            DrawText(g, new Rectangle(cStart, top, 16*graphHeight, height), f_cell, b, "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart, top, 16 * graphHeight, height));
            // The Rm and carbonation headers span both header rows (2 * height). The second header
            // row therefore draws only the member and area label cells and the sixteen reading
            // numbers.
            DrawText(g, new Rectangle(cStart2, top, cStart2Mid - cStart2, 2 * height), f_cell, b, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart2, top, cStart2Mid - cStart2, 2 * height));
            DrawText(g, new Rectangle(cStart2Mid, top, right - cStart2Mid, 2 * height), f_cell, b, "碳化深度\r\n(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart2Mid, top, right - cStart2Mid, 2 * height));
            top += height;
            // tempX splits the first three columns into a member-ID column one and a half columns
            // wide (39 units) and an area-number column for the rest.
            int tempX = (int)(clom + graphHeight*1.5);
            DrawText(g, new Rectangle(clom, top, tempX-clom, height), f_cell, b, "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, tempX-clom, height));
            DrawText(g, new Rectangle(tempX, top, cStart - tempX, height), f_cell, b, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempX, top, cStart - tempX, height));
            for (int i = 0; i < 16; ++i)
            {
                str = string.Format("{0}",i + 1);
                DrawText(g, new Rectangle(cStart + i * graphHeight, top, graphHeight, height), f_cell, b, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cStart+i*graphHeight, top, graphHeight, height));
            }

            top += height;
            // The block below the grid always starts ten rows down, even when the last page has
            // fewer areas. The member-ID cell and the outer frame also always cover ten rows, so a
            // short last page shows blank rows.
            drawingStartY = top + _areaCountOfPage * height;
            DrawText(g, new Rectangle(clom, top, tempX - clom, _areaCountOfPage * height), f_cell, b, part.PartID, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, tempX-clom, _areaCountOfPage * height));
            g.DrawRectangle(pen, new Rectangle(clom, top, fullWidth, _areaCountOfPage * height));
            for (int rowCount = 0; rowCount < _areaCountOfPage; ++rowCount)
            {
                // The area number is 1-based and continues across pages, so the second page
                // numbers its rows 11 to 20.
                str = string.Format("{0}",areaIndex+1);
                DrawText(g, new Rectangle(tempX, top, cStart-tempX, height), f_cell, b, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tempX, top, cStart -tempX, height));

                CAreaData area = new CAreaData();
                area = part.GetArea(areaIndex);
                for (int colum = 0; colum < 16; ++colum)
                {
                    // A negative stored reading means no value and prints as "--". All sixteen
                    // reading slots are printed for every area.
                    if (area.GetRebondDataAt(colum) < 0)
                        str = "--";
                    else
                        str = area.GetRebondDataAt(colum).ToString();
                    DrawText(g, new Rectangle(cStart+colum*graphHeight, top, graphHeight, height), f_cell, b, str, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(cStart+colum*graphHeight, top, graphHeight, height));
                }
                // An average of 0.01 or less counts as not measured. Otherwise it is shown with
                // one decimal, e.g. 35.24 → "35.2".
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(cStart2, top, cStart2Mid-cStart2, height), f_cell, b, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cStart2, top, cStart2Mid - cStart2, height));
                str = area.GetAveCarb();
                DrawText(g, new Rectangle(cStart2Mid, top, right - cStart2Mid, height), f_cell, b, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(cStart2Mid, top, right- cStart2Mid, height));

                ++areaIndex;
                top += height;
                // The loop stops after the part's last area, so on a last page with 3 areas only
                // rows 21–23 are filled.
                if (areaIndex >= part.AreaCount)
                {
                    break;
                }
            }
            // Moves the part offset on by one page, so the next Print call starts at the next ten
            // areas. It is changed only after startIndex has been captured, so this page's
            // calculation grid still uses the same areas.
            _pageInPartOffSet++;

            // Returns to the fixed position below the ten-row grid, whatever row the readings loop
            // stopped at.
            top = drawingStartY;
            DrawText(g, new Rectangle(clom, top, cStart - clom, 2 * height), f_cell, b, "测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, cStart - clom, 2 * height));

            TestSurState SideState=part.SideState;
            // The test-surface cell is split in two rows. The first shows surface string 1, and
            // the second joins strings 2 and 3 with a comma. The angle row below uses string 0.
            DrawText(g, new Rectangle(cStart, top, 3 * graphHeight, height), f_cell, b, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart, top, 3 * graphHeight, height));
            str = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(cStart, top + height, 3 * graphHeight, height), f_cell, b, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart, top + height, 3 * graphHeight, height));

            DrawText(g, new Rectangle(clom, top + 2 * height, cStart - clom, height), f_cell, b, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top + 2 * height, cStart - clom, height));
            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(cStart, top + 2 * height, 3 * graphHeight, height), f_cell, b, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart, top + 2 * height, 3 * graphHeight, height));

            // The instrument block starts three columns right of cStart. A label one column wide
            // spans all three rows, followed by model (string 11), number (string 10) and
            // calibration value (string 16), each five columns wide.
            DrawText(g, new Rectangle(cStart + 3 * graphHeight, top, graphHeight, 3 * height), f_cell, b, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 3 * graphHeight, top, graphHeight, 3 * height));
            DrawText(g, new Rectangle(cStart + 4 * graphHeight, top, 2 * graphHeight, height), f_cell, b, "型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 4 * graphHeight, top, 2 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 6 * graphHeight, top, 5 * graphHeight, height), f_cell, b, part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 6 * graphHeight, top, 5 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 4 * graphHeight, top + height, 2 * graphHeight, height), f_cell, b, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 4 * graphHeight, top + height, 2 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 6 * graphHeight, top + height, 5 * graphHeight, height), f_cell, b, part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 6 * graphHeight, top + height, 5 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 4 * graphHeight, top + 2 * height, 2 * graphHeight, height), f_cell, b, "率定值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 4 * graphHeight, top + 2 * height, 2 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 6 * graphHeight, top + 2 * height, 5 * graphHeight, height), f_cell, b, part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 6 * graphHeight, top + 2 * height, 5 * graphHeight, height));

            // A missing test date prints a backslash. dt is reused from the pour-date step and is
            // overwritten here.
            if (part.TestTime == null)
            {
                str = "\\";
            }
            else
            {
                dt = (DateTime)part.TestTime;
                str = dt.ToString("yyyy年M月d日");
            }
            // The right-hand block starts eleven columns after cStart, and its values begin
            // sixteen columns after cStart, which is cStart2. They run to the right margin, in
            // line with the Rm and carbonation columns above.
            DrawText(g, new Rectangle(cStart + 11 * graphHeight, top, 5 * graphHeight, height), f_cell, b, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 11 * graphHeight, top, 5 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 16 * graphHeight, top, right - cStart - 16 * graphHeight, height), f_cell, b, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 16 * graphHeight, top, right - cStart - 16 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 11 * graphHeight, top + height, 5 * graphHeight, height), f_cell, b, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 11 * graphHeight, top + height, 5 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 16 * graphHeight, top + height, right - cStart - 16 * graphHeight, height), f_cell, b, part.GetStrings(19), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 16 * graphHeight, top + height, right - cStart - 16 * graphHeight, height));
            DrawText(g, new Rectangle(cStart + 11 * graphHeight, top + 2 * height, 5 * graphHeight, height), f_cell, b, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 11 * graphHeight, top + 2 * height, 5 * graphHeight, height));
            // A null inspector certificate ID prints "--". An empty string is printed as it is.
            if (part.GetPersonID(0) != null)
                str = part.GetPersonID(0);
            else
                str = "--";
            DrawText(g, new Rectangle(cStart + 16 * graphHeight, top + 2 * height, right - cStart - 16 * graphHeight, height), f_cell, b, str, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(cStart + 16 * graphHeight, top + 2 * height, right - cStart - 16 * graphHeight, height));
            
            top += 3 * height;
            top += 30;
            DrawText(g, new Rectangle(clom, top, fullWidth, titleHeight), f_title, b, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            top += titleHeight;
            int bufferTops = top;
            // colWidth1 is the x position where the area columns of the calculation grid begin, 94
            // units past cStart. Each of the ten columns gets an equal integer share of the width
            // left to the right margin.
            int colWidth1 = cStart + 94;
            int colWidth2 = (right - colWidth1) / 10;

            // The corner cell prints two labels in the same rectangle, one left-aligned and one
            // right-aligned. A diagonal line is drawn between them, inset 50 units at each end.
            DrawText(g, new Rectangle(clom, top, colWidth1-clom, height), f_cell, b, "项目", Alignment.Left);
            DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "测区", Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
            g.DrawLine(pen, new Point(clom+50, top), new Point(colWidth1-50, top+height));
            top += height;
            // Five rebound rows share one tall side label written vertically: area average, angle
            // correction, after angle, pour-face correction and after pour face.
            DrawText(g, new Rectangle(clom, top, tempX - clom, 5 * height), f_cell, b, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, tempX - clom, 5 * height));
            DrawText(g, new Rectangle(tempX, top, colWidth1 - tempX, height), f_cell, b, "测区平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempX, top, colWidth1 - tempX, height));
            top += height;
            DrawText(g, new Rectangle(tempX, top, colWidth1 - tempX, height), f_cell, b, "角度修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempX, top, colWidth1 - tempX, height));
            top += height;
            DrawText(g, new Rectangle(tempX, top, colWidth1 - tempX, height), f_cell, b, "角度修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempX, top, colWidth1 - tempX, height));
            top += height;
            DrawText(g, new Rectangle(tempX, top, colWidth1 - tempX, height), f_cell, b, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempX, top, colWidth1 - tempX, height));
            top += height;
            DrawText(g, new Rectangle(tempX, top, colWidth1 - tempX, height), f_cell, b, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tempX, top, colWidth1 - tempX, height));
            top += height;
            DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
            top += height;
            DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
            top += height;

            // The last two rows depend on the project and part. Pumped-concrete correction rows
            // appear when pumping correction is not disabled and XinModify is zero or less.
            // Otherwise comparison-correction rows appear. This gives ten rows in total (header,
            // 5, carbonation, strength, 2), which matches the 10 * height frame drawn below.
            bool isDisablePumpingCorrection = prj.IsDisablePumpingCorrection();
            bool isPrintPumpingResult = false;
            if (!isDisablePumpingCorrection && part.XinModify<=0)
            {
                DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
                top += height;
                DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
                top += height;
                isPrintPumpingResult = true;
            }
            else
            {
                // Mode 1 labels the comparison correction as a coefficient. Any other mode labels
                // it as a value in MPa.
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "比对修正系数", Alignment.Center);
                else
                    DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "比对修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
                top += height;
                DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
                top += height;
            }
            // Returns to the header row of the calculation grid, so the area columns can be drawn
            // over the labels just placed.
            top = bufferTops;

            g.DrawRectangle(pen, new Rectangle(clom, top, fullWidth, 10 * height));

            int buffer = colWidth1;
            // Walks the grid two columns at a time. Each step draws two full-height column frames
            // and numbers them with consecutive area numbers taken from startIndex. Each step also
            // draws a one-row rectangle across all columns at every even row, and those rectangles
            // supply every horizontal rule. Numbers are printed for all ten columns even when the
            // part has fewer areas.
            for (int rowCount = 0; rowCount < _areaCountOfPage; rowCount += 2)
            {
                g.DrawRectangle(pen, new Rectangle(buffer, top, colWidth2, 10 * height));
                g.DrawRectangle(pen, new Rectangle(colWidth1, top + rowCount * height, right - colWidth1, height));
                str = string.Format("{0}", rowCount + startIndex + 1);
                DrawText(g, new Rectangle(buffer, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                buffer += colWidth2;
                str = string.Format("{0}", rowCount + startIndex + 2);
                DrawText(g, new Rectangle(buffer, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                buffer += colWidth2;
            }
            // Fills one column per area from the row below the header, advancing colWidth1 by one
            // column width after each area. It stops after the part's last area, like the readings
            // loop.
            for (int rowCount = 0; rowCount < _areaCountOfPage; ++rowCount)
            {
                top = bufferTops;
                // The tenth column stretches to the right margin, absorbing the remainder left by
                // the integer division. For example, 428 units of width give nine columns of 42
                // and a last column of 50.
                if (rowCount == _areaCountOfPage - 1)
                    colWidth2 = right - colWidth1;
                
                top += height;
                CAreaData area = new CAreaData();
                area = part.GetArea(startIndex);
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                top += height;
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = area.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                top += height;
                // The angle-corrected value is the average plus the (possibly negative) angle
                // correction, e.g. 35.2 + (-2.1) = 33.1. A sum of 0.01 or less prints as "--".
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                top += height;
                if (Math.Abs(area.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = area.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                top += height;
                // The pour-face corrected value adds the side correction to the angle-corrected
                // sum. It follows the same 0.01 cut-off.
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                top += height;
                // When the part is evaluated by area, each column shows that area's own
                // carbonation depth. Otherwise every column repeats the part-level average.
                if (part.PartEva == PartEvaluation.PartByArea)
                {
                    str = area.GetAveCarb();
                }
                else
                {
                    str = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                top += height;
                // A strength of zero or less prints as "--". The two mask values are replaced by
                // the part's preset below-range and above-range texts, and any other value prints
                // with one decimal.
                if (area.AreaStrength <= 0)
                    str = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = area.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                top += height;

                // Uses the same choice as the row labels, so the last two values line up with the
                // pumping rows or the comparison rows drawn on the left.
                if (isPrintPumpingResult)
                {
                    if (Math.Abs(area.PumpModifyVal) <= 0.01)
                        str = "--";
                    else
                        str = area.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                    top += height;
                    if (area.AreaStrengthHS <= 0)
                        str = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else
                        str = area.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                    top += height;
                }
                else
                {
                    // The comparison correction prints as "--" when the area holds the null marker
                    // or the project's modify mode is 0.
                    if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        str = "--";
                    else
                        str = area.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                    top += height;
                    if (area.AreaStrengthHS <= 0)
                        str = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else
                        str = area.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(colWidth1, top, colWidth2, height), f_cell, b, str, Alignment.Center);
                    top += height;
                }
                colWidth1 += colWidth2;
                ++startIndex;
                if (startIndex >= part.AreaCount)
                {
                    break;
                }
            }

            // Restores the grid's left column edge, which the area loop moved to the right. It
            // also returns top to the header row, so the next rows start just below the ten-row
            // calculation grid.
            colWidth1 = cStart + 94;
            top = bufferTops;
            top += 10*height;
            DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
            // The conclusion, curve name (chosen by the part's CalMode) and standard name each
            // take one full-width value cell beside their label. The remarks row spans the whole
            // page width.
            str = part.PartConclusion;
            DrawText(g, new Rectangle(colWidth1, top, right - colWidth1, height), f_cell, b, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(colWidth1, top, right - colWidth1, height));
            top += height;
            DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
            str = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(colWidth1, top, right - colWidth1, height), f_cell, b, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(colWidth1, top, right - colWidth1, height));
            top += height;
            DrawText(g, new Rectangle(clom, top, colWidth1 - clom, height), f_cell, b, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(clom, top, colWidth1 - clom, height));
            str = prj.GetSpecName(0);
            DrawText(g, new Rectangle(colWidth1, top, right - colWidth1, height), f_cell, b, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(colWidth1, top, right - colWidth1, height));
            top += height;
            str = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(clom, top, fullWidth, height), f_cell, b, str, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(clom, top, fullWidth, height));

            top += height;
            // The inspector label is always printed. The reviewer label at column 7 and the
            // auditor label at column 14 appear only when settings 2 and 3 are on.
            DrawText(g, new Rectangle(clom, top, 3 * graphHeight, height), f_cell, b, "检测:", Alignment.Center);
            if (GetSetting(2))
                DrawText(g, new Rectangle(clom + 7 * graphHeight, top, 3 * graphHeight, height), f_cell, b, "复核:", Alignment.Center);
            if (GetSetting(3))
                DrawText(g, new Rectangle(clom + 14 * graphHeight, top, 3 * graphHeight, height), f_cell, b, "审核:", Alignment.Center);

            // Each name or signature starts 60 units right of its label.
            int xBuffer1 = clom + 60;
            int xBuffer2 = clom + 7 * graphHeight + 60;
            int xBuffer3 = clom + 14 * graphHeight + 60;
            // Setting 4 prints the people's names as text and takes precedence over setting 5,
            // which draws each person's image from its stored path. With both off, only the labels
            // appear.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(xBuffer1, top, 3 * graphHeight, height), f_cell, b, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(xBuffer2, top, 3 * graphHeight, height), f_cell, b, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(xBuffer3, top, 3 * graphHeight, height), f_cell, b, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, xBuffer1, top, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, xBuffer2, top, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, xBuffer3, top, part.GetPersonPath(2));
            }
            

            // Releases the fonts, pen, brush and string format that this call creates each time it
            // runs.
            f_title.Dispose();
            f_cell.Dispose();
            f_partID.Dispose();
            pen.Dispose();
            b.Dispose();
            stringFormat.Dispose();
        }
    }
}
