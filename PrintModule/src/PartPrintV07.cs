/*
 * Draws one printed page of a portrait rebound-hammer record for a concrete member into the
 * graphics of a PrintPageEventArgs, with up to ten test areas per page. The print event calls
 * Print once per page, and the inherited page counters carry state from call to call. Each call
 * reads _pageInPartOffSet to choose its block of areas, sets HasMorePages before drawing, and
 * advances the counter at the end, so the caller keeps printing until every area has appeared. The
 * page is laid out top to bottom with a running y coordinate: headings, the project and member
 * table, the raw readings table, the instrument block, the strength calculation grid, and finally
 * conclusion rows and sign-off. Every column position derives from the left margin and a 26-pixel
 * cell unit, so the readings table and the calculation grid share their left edges.
 */
using System;
using System.Drawing;

namespace PrintModule
{
    [Serializable]
    public class PartPrintV07 : PartPrintFormat
    {
        /// <summary>
        /// Sets the format's display name and note, marks it as portrait, and fixes ten areas per
        /// page; the page counters get their starting values here.
        /// </summary>
        public PartPrintV07()
        {
            _name = "纵向07-温州鹿城";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-16";
            _isTransversePrint = false;
            // Ten sets both the number of reading rows per page and the number of calculation
            // columns. The calculation grid also divides its width by a literal 10 and is drawn 10
            // rows tall, so this count and those figures have to change together.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;

        }

        /// <summary>
        /// Draws the page for the current block of areas and advances the inherited counters, so
        /// successive calls from the same print job walk through the member's areas page by page.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CPartData part, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int _x = e.MarginBounds.Left;
            int _y = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;

            // finerow is the height of most rows and bigrow the height of the title lines.
            // smallrow is the width of one reading cell and the unit for every column position
            // below.
            int finerow = 25;
            int bigrow = 30;
            int smallrow = 26;
            int tableWidth = right - _x;

            Graphics graphics = e.Graphics;
            Font titleFont = new Font("宋体", 16, FontStyle.Bold);
            Font contentFont = new Font("宋体", 11);
            Font titletoFont = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat strFormat = new StringFormat();

            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            // LineLimit makes only whole lines appear, so text that is too long for a cell is cut
            // at a line boundary and never shown half-clipped.
            strFormat.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;

            int myX = _x;
            int myY = _y;

            // cnt is the index of the first area on this page; for example, page index 1 with 10
            // areas per page starts at area index 10, printed as 11. cntOffSet keeps that start
            // for the calculation grid, because cnt advances in the readings loop.
            int cnt = _pageInPartOffSet * AreaCountOfPage;
            int cntOffSet = cnt;
            // The decision is made before drawing, from the page index. With 25 areas, (25-1)/10 =
            // 2, so page indexes 0 and 1 request another page and index 2 ends the job. With
            // AreaCount 0, C# integer division gives -1/10 = 0, so the single page reports no more
            // pages.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // pageCount is the number of ten-area pages, rounded up: 10 areas give 1, 11 give 2
            // and 25 give 3.
            int pageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // A page number is printed only when TableSets[1] is set, and only when the member
            // needs more than one page or TableSets[0] is off. PageOffSet advances only when a
            // number is drawn, so the next page shows the next number.
            if (pageCount > 1 || !TableSets[0])
            {
                if (TableSets[1])
                {
                    string pageText = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    // The page number is right-aligned in a 300-pixel box 40 pixels above the top
                    // margin, inside the margin area, so the body layout below does not move.
                    DrawText(graphics, new Rectangle(right-300, myY-40, 300, finerow), contentFont, brush, pageText, Alignment.Right);
                    PageOffSet++;
                }
            }

            // The unit name comes first, then the form title, each centred across the full table
            // width.
            graphics.DrawString(DataModule.BaseUnitTable.Field_Name, titletoFont, brush, new Rectangle(myX, myY, tableWidth, bigrow), strFormat);
            myY += bigrow;
            graphics.DrawString("回 弹 法 检 测 原 始 记 录 单", titleFont, brush, new Rectangle(myX, myY, tableWidth, bigrow), strFormat);
            myY += bigrow;
            // The centred caption is indented 50 pixels from the left and comes from
            // part.GetStrings(2).
            DrawText(graphics, new Rectangle(myX + 50, myY, right - myX - 50, finerow), contentFont, brush, part.GetStrings(2), Alignment.Center);
            int rowHeight = finerow;
            // column1 ends the 78-pixel label column. column2 and column3 bound the middle label
            // cell. column4 sits after the sixteen reading cells (16 × 26 = 416 px). column5
            // splits what remains between Rm and carbonation. With a left margin of 50 these give
            // 128, 414, 492 and 544.
            int column1 = myX + 3 * smallrow;
            int column2 = column1 + 11 * smallrow;
            int column3 = column2 + 3 * smallrow;
            int column4 = column1 + 16 * smallrow;
            int column5 = column4 + (right - column4)/2;

            strFormat.Alignment = StringAlignment.Near;
            strFormat.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;

            myY += 30;
            DrawText(graphics, new Rectangle(myX, myY, column1 - myX, rowHeight), contentFont, brush, "委托单位", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column1 - myX, rowHeight));
            DrawText(graphics, new Rectangle(column1, myY, column2 - column1, rowHeight), contentFont, brush, prj.GetBasicString(1), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(column1, myY, column2 - column1, rowHeight));
            DrawText(graphics, new Rectangle(column2, myY, column3 - column2, rowHeight), contentFont, brush, "委托编号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column2, myY, column3 - column2, rowHeight));
            DrawText(graphics, new Rectangle(column3, myY, right - column3, rowHeight), contentFont, brush, prj.GetBasicString(2), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(column3, myY, right - column3, rowHeight));

            myY += rowHeight;
            // This row is 40 pixels tall instead of 25 so that the project name can take two
            // lines.
            DrawText(graphics, new Rectangle(myX, myY, column1 - myX, 40), contentFont, brush, "工程名称", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column1 - myX, 40));
            string str1 = prj.PrjName;
            // A name longer than 15 characters gets a line break inserted after its 15th
            // character. A 20-character name therefore prints as 15 characters over 5, and
            // LineLimit hides any third line.
            if (str1.Length > 15)
                str1 = str1.Insert(15, "\n");
            DrawText(graphics, new Rectangle(column1, myY, column2 - column1, 40), contentFont, brush, str1, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(column1, myY, column2 - column1, 40));
            DrawText(graphics, new Rectangle(column2, myY, column3 - column2, 40), contentFont, brush, "设计等级", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column2, myY, column3 - column2, 40));
            string str = "";
            // The default design class prints as a backslash placeholder; any other class prints
            // its enum name through ToString.
            if (part.DesignClass == DataModule.DesignClass.DefaultClass)
                str = "\\";
            else
                str = part.DesignClass.ToString();
            DrawText(graphics, new Rectangle(column3, myY, right - column3, 40), contentFont, brush, str, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(column3, myY, right - column3, 40));

            myY += 40;
            DrawText(graphics, new Rectangle(myX, myY, column1 - myX, rowHeight), contentFont, brush, "构件名称", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column1 - myX, rowHeight));
            DrawText(graphics, new Rectangle(column1, myY, column2 - column1, rowHeight), contentFont, brush, part.PartName, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(column1, myY, column2 - column1, rowHeight));
            DrawText(graphics, new Rectangle(column2, myY, column3 - column2, rowHeight), contentFont, brush, "浇筑日期", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column2, myY, column3 - column2, rowHeight));
            DateTime pourTime = DateTime.Now;
            // A null pour time prints a backslash. Otherwise the date is formatted as
            // year年month月day日 without leading zeros, and a positive Days value appends the age in
            // days, as in (28天).
            if (part.PourTime == null)
            {
                str = "\\";
            }
            else
            {
                pourTime = (DateTime)part.PourTime;
                str = pourTime.ToString("yyyy年M月d日");
                if (part.Days > 0)
                    str += string.Format("({0}天)", part.Days);
            }
            DrawText(graphics, new Rectangle(column3, myY, right - column3, rowHeight), contentFont, brush, str, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(column3, myY, right - column3, rowHeight));
            myY += rowHeight;
            DrawText(graphics, new Rectangle(myX, myY, column1 - myX, rowHeight), contentFont, brush, "编  号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column1 - myX, rowHeight));
            // The readings heading spans all sixteen reading cells, from column1 to column4.
            DrawText(graphics, new Rectangle(column1, myY, 16 * smallrow, rowHeight), contentFont, brush, "回　弹　值　Ri", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1, myY, 16 * smallrow, rowHeight));
            // The Rm and carbonation headings are two rows tall and cover the numbering row below
            // too, so that row only draws cells up to column4.
            DrawText(graphics, new Rectangle(column4, myY, column5 - column4, 2*rowHeight), contentFont, brush, "Rm", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column4, myY, column5 - column4, 2*rowHeight));
            DrawText(graphics, new Rectangle(column5, myY, right - column5, 2*rowHeight), contentFont, brush, "碳化深度\r\n(mm)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column5, myY, right - column5, 2*rowHeight));
            
            myY += rowHeight;
            // column6 splits the 78-pixel label column in two: 1.5 × 26 = 39, then truncated by
            // the int cast.
            int column6 = (int)(myX + 1.5 * smallrow);
            DrawText(graphics, new Rectangle(myX, myY, column6 - myX, rowHeight), contentFont, brush, "构件", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column6 - myX, rowHeight));
            DrawText(graphics, new Rectangle(column6, myY, column1-column6, rowHeight), contentFont, brush, "测区", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column6, myY, column1 - column6, rowHeight));

            // This numbers the sixteen reading positions 1 to 16 above their cells.
            for (int i = 0; i < 16; i++)
            {
                str = string.Format("{0}", i + 1);
                DrawText(graphics, new Rectangle(column1 + i*smallrow, myY, smallrow, rowHeight), contentFont, brush, str, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(column1 + i * smallrow, myY, smallrow, rowHeight));
            }
            myY += rowHeight;
            int tableMyY = myY + _areaCountOfPage * rowHeight;
            // The part ID cell and the outer frame always span all ten area rows, even when fewer
            // areas remain on this page.
            DrawText(graphics, new Rectangle(myX, myY, column6 - myX, _areaCountOfPage * rowHeight), contentFont, brush, part.PartID, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column6 - myX, _areaCountOfPage * rowHeight));
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, tableWidth, _areaCountOfPage * rowHeight));

            // Each pass draws one area row: its 1-based number, its sixteen readings, its average
            // and its carbonation text, and then it moves cnt and y on.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                str = string.Format("{0}", cnt + 1);
                DrawText(graphics, new Rectangle(column6, myY, column1 - column6, rowHeight), contentFont, brush, str, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(column6, myY, column1 - column6, rowHeight));
                
                DataModule.CAreaData area = new DataModule.CAreaData();
                area = part.GetArea(cnt);
                for (int j = 0; j < 16; ++j)
                {
                    // Negative readings print as two dashes instead of a number.
                    if (area.GetRebondDataAt(j) < 0)
                        str = "--";
                    else
                        str = area.GetRebondDataAt(j).ToString();
                    DrawText(graphics, new Rectangle(column1 + j * smallrow, myY, smallrow, rowHeight), contentFont, brush, str, Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(column1 + j * smallrow, myY, smallrow, rowHeight));
                }
                // An average of 0.01 or less prints as dashes instead of 0.0. Other averages are
                // rounded to one decimal by N1, so 35.27 prints as 35.3.
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(graphics, new Rectangle(column4, myY, column5 - column4, rowHeight), contentFont, brush, str, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(column4, myY, column5 - column4, rowHeight));
                str = area.GetAveCarb();
                DrawText(graphics, new Rectangle(column5, myY, right - column5, rowHeight), contentFont, brush, str, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(column5, myY, right - column5, rowHeight));

                cnt++;

                myY += rowHeight;

                // The loop stops after the member's last area. For example, with 25 areas the
                // third page draws rows 21 to 25 and leaves the rest of the frame empty.
                if (cnt >= part.AreaCount)
                {
                    break;
                }
            }
            // The page index moves on only after cnt was taken from it and HasMorePages was set,
            // so the next call starts at the following block of ten areas.
            _pageInPartOffSet++;
            myY=tableMyY;
            // The surface-state and angle block is three rows tall and starts at the fixed
            // tableMyY. Its texts come from GetTestSideString: index 1 fills the first row,
            // indexes 2 and 3 are joined by a comma in the second, and index 0 gives the test
            // angle.
            DrawText(graphics, new Rectangle(myX, myY, column1 - myX, 2 * rowHeight), contentFont, brush, "测面状态", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column1 - myX, 2 * rowHeight));
            DataModule.TestSurState ts = part.SideState;
            DrawText(graphics, new Rectangle(column1, myY, 3*smallrow, rowHeight), contentFont, brush, part.GetTestSideString(1), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1, myY, 3 * smallrow, rowHeight));
            str = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(graphics, new Rectangle(column1, myY+rowHeight, 3*smallrow, rowHeight), contentFont, brush, str, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1, myY + rowHeight, 3 * smallrow, rowHeight));
            DrawText(graphics, new Rectangle(myX, myY+2*rowHeight, column1-myX, rowHeight), contentFont, brush, "测试角度", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY+2*rowHeight, column1 - myX, rowHeight));
            str = part.GetTestSideString(0);
            DrawText(graphics, new Rectangle(column1, myY + 2 * rowHeight, 3 * smallrow, rowHeight), contentFont, brush, str, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1, myY + 2 * rowHeight, 3 * smallrow, rowHeight));

            // The instrument block begins three cell units past column1. A vertical label spans
            // all three rows, and the model, number and calibration value come from
            // GetStrings(11), (10) and (16).
            DrawText(graphics, new Rectangle(column1 + 3 * smallrow, myY, smallrow, 3 * rowHeight), contentFont, brush, "回\n弹\n仪", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1+3*smallrow, myY, smallrow, 3 * rowHeight));
            DrawText(graphics, new Rectangle(column1 + 4 * smallrow, myY, 2 * smallrow, rowHeight), contentFont, brush, "型号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 4 * smallrow, myY, 2 * smallrow, rowHeight));
            DrawText(graphics, new Rectangle(column1 + 6 * smallrow, myY, 5 * smallrow, rowHeight), contentFont, brush, part.GetStrings(11), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 6 * smallrow, myY, 5 * smallrow, rowHeight));

            DrawText(graphics, new Rectangle(column1 + 4 * smallrow, myY + rowHeight, 2 * smallrow, rowHeight), contentFont, brush, "编号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 4 * smallrow, myY + rowHeight, 2 * smallrow, rowHeight));
            DrawText(graphics, new Rectangle(column1 + 6 * smallrow, myY + rowHeight, 5 * smallrow, rowHeight), contentFont, brush, part.GetStrings(10), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 6 * smallrow, myY + rowHeight, 5 * smallrow, rowHeight));

            DrawText(graphics, new Rectangle(column1 + 4 * smallrow, myY + 2 * rowHeight, 2 * smallrow, rowHeight), contentFont, brush, "率定值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 4 * smallrow, myY + 2 * rowHeight, 2 * smallrow, rowHeight));
            DrawText(graphics, new Rectangle(column1 + 6 * smallrow, myY + 2 * rowHeight, 5 * smallrow, rowHeight), contentFont, brush, part.GetStrings(16), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 6 * smallrow, myY + 2 * rowHeight, 5 * smallrow, rowHeight));

            DateTime testTime = DateTime.Now;
            // The test date uses the same null handling and date format as the pour date, but it
            // never adds a day count.
            if (part.TestTime == null)
            {
                str = "\\";
            }
            else
            {
                testTime = (DateTime)part.TestTime;
                str = testTime.ToString("yyyy年M月d日");
            }
            // The right-hand labels take five cell units, from column1 + 11 units up to column4,
            // and their values fill the space from column4 to the right margin.
            DrawText(graphics, new Rectangle(column1 + 11 * smallrow, myY, 5 * smallrow, rowHeight), contentFont, brush, "检 测 日 期", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1+11*smallrow, myY, 5 * smallrow, rowHeight));
            DrawText(graphics, new Rectangle(column1 + 16 * smallrow, myY, right - column1 - 16 * smallrow, rowHeight), contentFont, brush, str, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 16 * smallrow, myY, right - column1 - 16 * smallrow, rowHeight));
            DrawText(graphics, new Rectangle(column1 + 11 * smallrow, myY+rowHeight, 5 * smallrow, rowHeight), contentFont, brush, "回弹仪检定证号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 11 * smallrow, myY+rowHeight, 5 * smallrow, rowHeight));
            DrawText(graphics, new Rectangle(column1 + 16 * smallrow, myY + rowHeight, right - column1 - 16 * smallrow, rowHeight), contentFont, brush, part.GetStrings(19), Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 16 * smallrow, myY + rowHeight, right - column1 - 16 * smallrow, rowHeight));
            
            DrawText(graphics, new Rectangle(column1 + 11 * smallrow, myY + 2 * rowHeight, 5 * smallrow, rowHeight), contentFont, brush, "检测人员资格证号", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 11 * smallrow, myY + 2 * rowHeight, 5 * smallrow, rowHeight));
            // A null person ID prints as dashes.
            if (part.GetPersonID(0) != null)
                str = part.GetPersonID(0);
            else
                str = "--";
            DrawText(graphics, new Rectangle(column1 + 16 * smallrow, myY + 2 * rowHeight, right - column1 - 16 * smallrow, rowHeight), contentFont, brush, str, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column1 + 16 * smallrow, myY + 2 * rowHeight, right - column1 - 16 * smallrow, rowHeight));

            // This skips past the three-row block and adds a 30-pixel gap before the calculation
            // table title.
            myY += 3 * rowHeight;
            myY += 30;
            DrawText(graphics, new Rectangle(myX, myY, tableWidth, bigrow), titleFont, brush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            myY += bigrow;
            // boundY records the grid top, because the labels, the grid lines and the values are
            // each drawn in separate passes that all restart from it.
            int boundY = myY;
            int describelength =column1+94;
            int width = (right - describelength) / 10;
            DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "项目", Alignment.Left);
            // "项目" and "测区" go into the same cell, one left-aligned and one right-aligned, and a
            // diagonal line is drawn between them, inset 50 pixels at each end.
            DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "测区", Alignment.Right);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
            graphics.DrawLine(pen, new Point(myX + 50, myY), new Point(describelength - 50, myY + finerow));

            myY += finerow;
            // The vertical rebound label spans the five rows from the area average to the
            // surface-corrected value.
            DrawText(graphics, new Rectangle(myX, myY, column6 - myX, 5 * finerow), contentFont, brush, "回\n\n弹\n\n值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, column6 - myX, 5 * finerow));
            DrawText(graphics, new Rectangle(column6, myY, describelength - column6, finerow), contentFont, brush, "测区平均值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column6, myY, describelength - column6, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(column6, myY, describelength - column6, finerow), contentFont, brush, "角度修正值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column6, myY, describelength - column6, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(column6, myY, describelength - column6, finerow), contentFont, brush, "角度修正后", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column6, myY, describelength - column6, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(column6, myY, describelength - column6, finerow), contentFont, brush, "浇筑面修正值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column6, myY, describelength - column6, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(column6, myY, describelength - column6, finerow), contentFont, brush, "浇筑面修正后", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(column6, myY, describelength - column6, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "平均碳化深度值(mm)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "测区强度值(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
            myY += finerow;
            // Only one pair of correction rows is printed. Pumping rows appear when pumping
            // correction is not disabled and XinModify is at most 0; comparison rows appear
            // otherwise. sin records the choice so that the value loop fills the matching rows.
            // Either pair brings the grid to exactly 10 rows.
            bool disablePum = prj.IsDisablePumpingCorrection();
            bool sin = false;
            if (!disablePum && part.XinModify <= 0)
            {
                DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
                myY += finerow;
                DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
                myY += finerow;
                sin = true;
            }
            else
            {
                // A spec modify mode of 1 labels the comparison row as a coefficient; any other
                // mode labels it as a value in MPa.
                if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "比对修正值(MPa)", Alignment.Center);
                else
                    DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "比对修正系数", Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
                myY += finerow;
                DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "比对修正后(MPa)", Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
                myY += finerow;
            }
            // y goes back to the grid top so that the lines and values can be drawn over the same
            // ten rows as the labels.
            myY = boundY;
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, tableWidth, 10 * finerow));
            int bounderX = describelength;
            // Each pass handles two columns, stepping by 2. A full-height rectangle on every other
            // column draws all the vertical lines, and a one-row band on every even row draws all
            // the horizontal lines. The column headings number every slot on from cntOffSet + 1,
            // for example 21 to 30 when cntOffSet is 20, whether or not that area exists.
            for ( int counter = 0 ; counter < _areaCountOfPage; counter += 2)
            {
                graphics.DrawRectangle(pen, new Rectangle(bounderX, myY, width,  10 * finerow));
                graphics.DrawRectangle(pen, new Rectangle(describelength, myY + counter * finerow, right-describelength, finerow));
                str = string.Format("{0}", counter + cntOffSet + 1);
                DrawText(graphics, new Rectangle(bounderX, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                bounderX += width;
                str = string.Format("{0}", counter + cntOffSet + 2);
                DrawText(graphics, new Rectangle(bounderX, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                bounderX += width;
            }
            // Values are filled column by column, one area per column. For each column, y restarts
            // one row below the heading.
            for (int counter = 0; counter < _areaCountOfPage; counter++)
            {
                myY = boundY;
                // The last column absorbs the rounding remainder. With 503 pixels and columns 50
                // wide, describelength has moved 450 pixels by then, so the last column is 53
                // wide.
                if (counter == _areaCountOfPage - 1)
                    width = right - describelength;
                myY += finerow;

                DataModule.CAreaData area = new DataModule.CAreaData();
                // The area comes from cntOffSet, the page's own start index, which advances once
                // per column at the end of the pass.
                area = part.GetArea(cntOffSet);
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                myY += finerow;
                // Corrections within ±0.01 print as dashes, so a zero correction shows no number,
                // while a value such as -2.1 prints as -2.1.
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = area.AngleModifyVal.ToString("N1");
                DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                myY += finerow;
                // The angle-corrected value is the average plus the angle correction, for example
                // 35.2 + (-2.1) = 33.1. A sum of 0.01 or less prints as dashes.
                if ((area.AveVal + area.AngleModifyVal) <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                myY += finerow;
                if (Math.Abs(area.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = area.SideModifyVal.ToString("N1");
                DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                myY += finerow;
                // The surface-corrected value adds the surface correction on top of the
                // angle-corrected one, for example 33.1 + 1.2 = 34.3.
                if ((area.AveVal + area.AngleModifyVal + area.SideModifyVal) <= 0.01)
                    str = "--";
                else
                    str = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                myY += finerow;
                // When the part is evaluated by test area, each column shows that area's own
                // carbonation text. Otherwise the part-level average is repeated in every column.
                if (part.PartEva == DataModule.PartEvaluation.UsingTestArea)
                {
                    str = area.GetAveCarb();
                }
                else
                {
                    str = part.GetAveCarb();
                }
                DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                myY += finerow;
                // Strength values of 0 or less print as dashes. The two mask values print the
                // part's csMinStrength or csMaxStrength text instead of a number, and anything
                // else prints with one decimal. The checks run in this order.
                if (area.AreaStrength <= 0)
                    str = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str = part.csMaxStrength;
                else
                    str = area.AreaStrength.ToString("N1");
                DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                myY += finerow;
                if(sin)
                {
                    // The pumping correction uses the same ±0.01 dash rule, and the corrected
                    // strength beneath it uses the same dash and mask rules as the area strength.
                    if (Math.Abs(area.PumpModifyVal) <= 0.01)
                        str = "--";
                    else
                        str = area.PumpModifyVal.ToString("N1");
                    DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                    myY += finerow;
                    if (area.AreaStrengthHS <= 0)
                        str = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else
                        str = area.AreaStrengthHS.ToString("N1");
                    DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                    myY += finerow;
                }
                else
                {

                    // The comparison value prints as dashes when it equals CPartData.NullModify or
                    // when the spec modify mode is 0; otherwise it prints with one decimal, or two for
                    // the coefficient of mode 1.
                    if (area.XinModifyVal == DataModule.CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        str = "--";
                    else
                        str = area.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                    myY += finerow;
                    if (area.AreaStrengthHS <= 0)
                        str = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else
                        str = area.AreaStrengthHS.ToString("N1");
                    DrawText(graphics, new Rectangle(describelength, myY, width, finerow), contentFont, brush, str, Alignment.Center);
                    myY += finerow;
                }
                // The column position and the area index both advance. Once every area has been
                // shown the loop stops, so the remaining columns keep their grid lines and
                // headings but no values.
                describelength += width;
                cntOffSet++;
                if (cntOffSet >= part.AreaCount)
                {
                    break;
                }
            }

            // describelength is reset because the value loop moved it, and y is placed just below
            // the ten-row grid.
            describelength = column1+94;
            myY = boundY;
            myY += 10 * finerow;
            DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "强度计算(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
            // The conclusion, the curve name chosen by CalMode and spec name 0 each fill the value
            // column beside their labels.
            str = part.PartConclusion;
            DrawText(graphics, new Rectangle(describelength, myY, right - describelength, finerow), contentFont, brush, str, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(describelength, myY, right - describelength, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "测区强度换算测强曲线", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
            str = prj.GetCurveName( part.CalMode);
            DrawText(graphics, new Rectangle(describelength, myY, right - describelength, finerow), contentFont, brush, str, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(describelength, myY, right - describelength, finerow));
            myY += finerow;
            DrawText(graphics, new Rectangle(myX, myY, describelength - myX, finerow), contentFont, brush, "执行标准", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, describelength - myX, finerow));
            str = prj.GetSpecName(0);
            DrawText(graphics, new Rectangle(describelength, myY, right - describelength, finerow), contentFont, brush, str, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(describelength, myY, right - describelength, finerow));
            myY += finerow;
            // The remark row spans the full width and prefixes "备注：" to part.GetStrings(1).
            str = "备注：" + part.GetStrings(1);
            DrawText(graphics, new Rectangle(myX, myY, tableWidth, finerow), contentFont, brush, str, Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(myX, myY, tableWidth, finerow));
            myY += finerow;
            // Sign-off labels start 0, 7 and 14 cell units from the left. GetSetting(2) adds the
            // review label and GetSetting(3) the audit label.
            DrawText(graphics, new Rectangle(myX, myY, 3 * smallrow, finerow), contentFont, brush, "检测:", Alignment.Center);
            if (GetSetting(2))
                DrawText(graphics, new Rectangle(myX+7*smallrow, myY, 3*smallrow, finerow), contentFont, brush, "复核:", Alignment.Center);
            if (GetSetting(3))
                DrawText(graphics, new Rectangle(myX + 14 * smallrow, myY, 3 * smallrow, finerow), contentFont, brush, "审核:", Alignment.Center);
            // Each name or signature begins 60 pixels to the right of where its label starts.
            int tempOff1 = myX + 60;
            int tempOff2 = myX + 7 * smallrow + 60;
            int tempOff3 = myX + 14 * smallrow + 60;
            // GetSetting(4) prints the names as text and takes precedence over GetSetting(5),
            // which prints signature images from the stored paths. With neither set, only the
            // labels appear. The review and audit entries again depend on settings 2 and 3.
            if (GetSetting(4))
            {
                DrawText(graphics, new Rectangle(tempOff1, myY, 3 * smallrow, finerow), contentFont, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(graphics, new Rectangle(tempOff2, myY, 3*smallrow, finerow), contentFont, brush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(graphics, new Rectangle(tempOff3, myY, 3 * smallrow, finerow), contentFont, brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(graphics, tempOff1, myY, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(graphics, tempOff2, myY, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(graphics, tempOff3, myY, part.GetPersonPath(2));
            }
            // Print runs once per page, so the fonts and the string format it created are disposed
            // at the end of each call.
            titleFont.Dispose();
            contentFont.Dispose();
            titletoFont.Dispose();
            pen.Dispose();
            brush.Dispose();
            strFormat.Dispose();
        }
    }
}
