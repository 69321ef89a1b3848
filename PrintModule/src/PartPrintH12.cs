/*
 * Draws one landscape page of a rebound-hammer test record for a structural member and is called
 * again for each further page of the same member. The constructor seeds the format's identity and
 * page counters, and Print reads those counters to decide which ten test areas to draw. Print then
 * advances the counters so the next call continues where this one stopped. Each page is drawn
 * top-down with a running y coordinate: an optional page label, titles, client and project lines,
 * a two-row table header, ten area rows, a fixed footer block of test conditions, instrument data
 * and remarks, and finally the conclusion, standard, signatures and dates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Print keeps paging state in instance counters between calls, so one instance should serve
    /// one member's pages in order rather than several members at once.
    /// </summary>
    [Serializable]
    public class PartPrintH12 : PartPrintFormat
    {
        /// <summary>
        /// Sets the format's display name and note, marks it for landscape output, fixes ten test
        /// areas per page and seeds the page counters that Print reads and advances.
        /// </summary>
        public PartPrintH12()
        {
            _name = "横向12-浙江新昌2";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n";
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }
        /// <summary>
        /// Invoked once per printed page; setting e.HasMorePages to true makes the print engine
        /// call it again, and the advanced area offset then selects the next ten areas.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int iLeft = e.MarginBounds.Left;
            int iTop = e.MarginBounds.Top;
            int iRight = e.MarginBounds.Right;
            // LineHeight is the height of every table row, DrawLineHeight the taller height of the
            // two title rows, and LineWidth the width of one rebound-reading cell, which the other
            // column widths are multiples of.
            int LineHeight = 25;
            int DrawLineHeight = 30;
            int LineWidth = 28;
            int lw = (iRight - iLeft);

            Graphics grap = e.Graphics;
            Font titleFont = new Font("宋体", 15, FontStyle.Bold);
            Font bodyFont = new Font("宋体", 10f);
            Font headFont = new Font("宋体", 11f, FontStyle.Bold);

            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            int x = iLeft;
            int y = iTop;
            // Index of the first area on this page: with ten areas per page, page offset 2 starts
            // at area index 20, which is printed as area number 21.
            int iOffSetAreaIndex = _pageInPartOffSet * AreaCountOfPage;
            string szNum;
            // More pages follow while the current page index is below the last page index; for 25
            // areas, (25-1)/10 = 2, so pages 0 and 1 request another page and page 2 ends the
            // member.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Page count rounds up: 25 areas give (24)/10+1 = 3 pages, and exactly 10 areas give
            // 9/10+1 = 1 page.
            int iPageCountOfPart = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The page label is drawn only when TableSets[1] is set and either the member needs
            // more than one page or TableSets[0] is off; PageOffSet advances only when the label
            // is drawn.
            if (iPageCountOfPart > 1 || TableSets[0] == false)
            {
                if (TableSets[1])
                {
                    string szPageIndex = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    // Placed right-aligned in a 300-pixel box about 40 pixels above the top
                    // margin, so it sits outside the table area.
                    DrawText(grap, new Rectangle(iRight - 300, y - DrawLineHeight - 10, 300, LineHeight), bodyFont, brush, szPageIndex, Alignment.Right);
                    PageOffSet++;
                }
            }
            // Each title row advances y by the taller 30-pixel title height before the body rows
            // begin.
            DrawText(grap, new Rectangle(x, y, lw, DrawLineHeight), headFont, brush, BaseUnitTable.Field_Name, Alignment.Center); y += DrawLineHeight;
            DrawText(grap, new Rectangle(x, y, lw, DrawLineHeight), titleFont, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center); y += DrawLineHeight;
            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            // Extra 30-pixel gap between the title and the client and project lines.
            y += 30;
            // table
            DrawText(grap, new Rectangle(x, y, lw, LineHeight), bodyFont, brush, "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            // The right-hand field starts 250 pixels left of the right margin, so its value lines
            // up with the member name on the next row.
            DrawText(grap, new Rectangle(iRight - 250, y, 300, LineHeight), bodyFont, brush, "委托编号:" + prj.GetBasicString(2), Alignment.Left); ;
            y += LineHeight;
            DrawText(grap, new Rectangle(x, y, lw, LineHeight), bodyFont, brush, "工程名称:" + prj.PrjName, Alignment.Left);
            DrawText(grap, new Rectangle(iRight - 250, y, 300, LineHeight), bodyFont, brush, "构件名称:" + part.PartName, Alignment.Left); ;
            y += LineHeight;


            // Outer frame of the data table: two header rows plus ten area rows, i.e. (10+2)*25 =
            // 300 pixels tall, drawn at full height even when fewer areas remain.
            grap.DrawRectangle(pen, new Rectangle(x, y, lw, (_areaCountOfPage + 2) * LineHeight));
            // Column x positions chain off one another: with x = 50, the readings start at 150 and
            // the Rm column at 150+16*28 = 598, carbonation 654, angle-corrected 766,
            // surface-corrected 822 and strength 878, with the strength block running to the right
            // margin.
            int iXBegin = x + 100;
            int iXBeginArea = x + 50;
            int iXRmBegin = iXBegin + LineWidth * 16;
            int iXAngleBegin = iXRmBegin + LineWidth * 2;
            int iXSideBegin = iXAngleBegin + LineWidth * 4;
            int iXCalStrength = iXSideBegin + LineWidth * 2;
            int iXCalPountStrength = iXCalStrength + LineWidth * 2;
            DrawText(grap, new Rectangle(x, y, 100, LineHeight), bodyFont, brush, "编  号", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(x, y, 100, LineHeight));
            DrawText(grap, new Rectangle(iXBegin, y, LineWidth * 16, LineHeight), bodyFont, brush, "回           弹           值", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin, y, LineWidth * 16, LineHeight));
            // Rm, the two corrected columns and the strength heading span both header rows, while
            // the carbonation and strength blocks split into two sub-columns on the second row.
            DrawText(grap, new Rectangle(iXRmBegin, y, LineWidth * 2, 2 * LineHeight), bodyFont, brush, "Rm", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin, y, LineWidth * 2, 2 * LineHeight));
            DrawText(grap, new Rectangle(iXAngleBegin, y, LineWidth * 4, LineHeight), bodyFont, brush, "碳化深度(mm)", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXAngleBegin, y, LineWidth * 4, LineHeight));
            DrawText(grap, new Rectangle(iXAngleBegin, y + LineHeight, LineWidth * 2, LineHeight), bodyFont, brush, "测值", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXAngleBegin, y + LineHeight, LineWidth * 2, LineHeight));
            DrawText(grap, new Rectangle(iXAngleBegin + 2 * LineWidth, y + LineHeight, LineWidth * 2, LineHeight), bodyFont, brush, "计算", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXAngleBegin + 2 * LineWidth, y + LineHeight, LineWidth * 2, LineHeight));
            DrawText(grap, new Rectangle(iXSideBegin, y, LineWidth * 2, 2 * LineHeight), bodyFont, brush, "角  度\n修正后", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXSideBegin, y, LineWidth * 2, 2 * LineHeight));
            DrawText(grap, new Rectangle(iXCalStrength, y, LineWidth * 2, 2 * LineHeight), bodyFont, brush, "浇筑面\n修正后", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXCalStrength, y, LineWidth * 2, 2 * LineHeight));
            DrawText(grap, new Rectangle(iXCalPountStrength, y, iRight - iXCalPountStrength, LineHeight), bodyFont, brush, "测区强度值(MPa)", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXCalPountStrength, y, iRight - iXCalPountStrength, LineHeight));
            DrawText(grap, new Rectangle(iXCalPountStrength, y + LineHeight, LineWidth * 2, LineHeight), bodyFont, brush, "换算值", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXCalPountStrength, y + LineHeight, LineWidth * 2, LineHeight));

            // The second strength sub-column is labelled for pumping correction when the project
            // allows it and the member's XinModify is zero or negative; otherwise it is labelled
            // for comparison correction.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0)
                DrawText(grap, new Rectangle(iXCalPountStrength + 2 * LineWidth, y + LineHeight, iRight - iXCalPountStrength - 2 * LineWidth, LineHeight), bodyFont, brush, "泵送修正后", Alignment.Center);
            else
                DrawText(grap, new Rectangle(iXCalPountStrength + 2 * LineWidth, y + LineHeight, iRight - iXCalPountStrength - 2 * LineWidth, LineHeight), bodyFont, brush, "比对修正后", Alignment.Center);

            grap.DrawRectangle(pen, new Rectangle(iXCalPountStrength + 2 * LineWidth, y + LineHeight, iRight - iXCalPountStrength - 2 * LineWidth, LineHeight));
            y += LineHeight;

            // Second header row: member and area captions followed by the reading numbers 1
            // through 16 across the sixteen reading cells.
            DrawText(grap, new Rectangle(x, y, 50, LineHeight), bodyFont, brush, "构件", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(x, y, 50, LineHeight));
            // Vertical divider between the member and area columns runs from this row through all
            // ten area rows, so it is present even on a partly filled last page.
            grap.DrawLine(pen, new Point(x + 50, y), new Point(x + 50, y + (_areaCountOfPage + 1) * LineHeight));
            DrawText(grap, new Rectangle(iXBeginArea, y, 50, LineHeight), bodyFont, brush, "测区", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBeginArea, y, 50, LineHeight));
            for (int j = 0; j < 16; j++)
            {
                szNum = string.Format("{0}", j + 1);
                DrawText(grap, new Rectangle(iXBegin + j * LineWidth, y, LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXBegin + j * LineWidth, y, LineWidth, LineHeight));
            }
            y += LineHeight;

            // The member ID is drawn once in a single cell spanning all ten area rows, centred
            // vertically.
            DrawText(grap, new Rectangle(x, y, 50, _areaCountOfPage * LineHeight), bodyFont, brush, part.PartID, Alignment.Center);

            // Remembers the bottom of a full ten-row grid so the footer starts at the same height
            // even when the loop stops early on the last page.
            int iY = y + _areaCountOfPage * LineHeight;

            for (int k = 0; k < _areaCountOfPage; k++)
            {
                // Area numbers are 1-based absolute indices within the member, so page two shows
                // 11 to 20.
                szNum = string.Format("{0}", iOffSetAreaIndex + 1);
                DrawText(grap, new Rectangle(iXBeginArea, y, 50, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXBeginArea, y, 50, LineHeight));
                CAreaData area = new CAreaData();
                // Fetches the area by its absolute index within the member, not by its row on the
                // page.
                area = part.GetArea(iOffSetAreaIndex);
                for (int t = 0; t < 16; t++)
                {
                    // A negative reading prints as a dash; otherwise the integer reading is
                    // printed as is.
                    if (area.GetRebondDataAt(t) < 0)
                        szNum = "--";
                    else
                    {
                        int iTemp = area.GetRebondDataAt(t);
                        szNum = iTemp.ToString();
                    }
                    DrawText(grap, new Rectangle(iXBegin + t * LineWidth, y, LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                    grap.DrawRectangle(pen, new Rectangle(iXBegin + t * LineWidth, y, LineWidth, LineHeight));
                }

                // An average of 0.01 or less is treated as no data and printed as a dash; other
                // values are printed with one decimal place.
                if (area.AveVal <= 0.01) szNum = "--";
                else szNum = area.AveVal.ToString("N1");
                DrawText(grap, new Rectangle(iXRmBegin, y, LineWidth * 2, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXRmBegin, y, LineWidth * 2, LineHeight));

                // The measured column always shows the area's own carbonation; the calculated
                // column shows the area value only when the member is evaluated per area
                // (Material), otherwise the member-wide average is repeated on every row.
                szNum = area.GetAveCarb();
                DrawText(grap, new Rectangle(iXAngleBegin, y, LineWidth * 2, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXAngleBegin, y, LineWidth * 2, LineHeight));
                if (part.PartEva == PartEvaluation.Material)
                    szNum = area.GetAveCarb();
                else
                    szNum = part.GetAveCarb();
                DrawText(grap, new Rectangle(iXAngleBegin + 2 * LineWidth, y, LineWidth * 2, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXAngleBegin + 2 * LineWidth, y, LineWidth * 2, LineHeight));

                // Corrections are cumulative: an average of 35.2 with an angle correction of -2.1
                // prints 33.1 here, and adding a surface correction of 1.0 prints 34.1 in the next
                // column; a sum of 0.01 or less prints a dash.
                if (area.AveVal + area.AngleModifyVal <= 0.01) szNum = "--";
                else szNum = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(grap, new Rectangle(iXSideBegin, y, LineWidth * 2, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXSideBegin, y, LineWidth * 2, LineHeight));
                if ((area.AveVal + area.AngleModifyVal + area.SideModifyVal) <= 0.01) szNum = "--";
                else szNum = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(grap, new Rectangle(iXCalStrength, y, LineWidth * 2, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXCalStrength, y, LineWidth * 2, LineHeight));

                // Non-positive strength prints a dash, and the two configured mask values are
                // matched exactly and replaced by the member's minimum or maximum strength text
                // instead of a number.
                if (area.AreaStrength <= 0) szNum = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK) szNum = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK) szNum = part.csMaxStrength;
                else szNum = area.AreaStrength.ToString("N1");
                DrawText(grap, new Rectangle(iXCalPountStrength, y, LineWidth * 2, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXCalPountStrength, y, LineWidth * 2, LineHeight));
                // The corrected strength is dashed whenever the area's correction equals
                // CPartData.NullModify or the project's correction mode is 0; otherwise
                // AreaStrengthHS is formatted with the same dash and mask rules as AreaStrength.
                if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                {
                    szNum = "--";
                }
                else
                {
                    if (area.AreaStrengthHS <= 0) szNum = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK) szNum = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK) szNum = part.csMaxStrength;
                    else szNum = area.AreaStrengthHS.ToString("N1");
                }
                DrawText(grap, new Rectangle(iXCalPountStrength + 2 * LineWidth, y, iRight - iXCalPountStrength - 2 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
                grap.DrawRectangle(pen, new Rectangle(iXCalPountStrength + 2 * LineWidth, y, iRight - iXCalPountStrength - 2 * LineWidth, LineHeight));

                // Stops after the member's last area so a partial last page leaves the remaining
                // grid rows blank.
                iOffSetAreaIndex++;
                y += LineHeight;
                if (iOffSetAreaIndex >= part.AreaCount)
                    break;

            }
            // Advancing the page offset is what makes the next call start at the following ten
            // areas.
            _pageInPartOffSet++;
            // Restores y to the bottom of the full grid, discarding any shorter y left by an early
            // break.
            y = iY;

            // Left footer block: three rows for the tested casting surface, test angle and
            // pumping, with values five reading cells wide.
            DrawText(grap, new Rectangle(x, y, iXBegin - x, LineHeight), bodyFont, brush, "测量浇筑面", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(x, y, iXBegin - x, LineHeight));
            // GetTestSideString is asked for item 1 here and item 0 for the test angle row below.
            szNum = part.GetTestSideString(1);
            DrawText(grap, new Rectangle(iXBegin, y, 5 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin, y, 5 * LineWidth, LineHeight));

            DrawText(grap, new Rectangle(x, y + LineHeight, iXBegin - x, LineHeight), bodyFont, brush, "测试角度", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(x, y + LineHeight, iXBegin - x, LineHeight));
            szNum = part.GetTestSideString(0);
            DrawText(grap, new Rectangle(iXBegin, y + LineHeight, 5 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin, y + LineHeight, 5 * LineWidth, LineHeight));

            DrawText(grap, new Rectangle(x, y + 2 * LineHeight, iXBegin - x, LineHeight), bodyFont, brush, "泵送混凝土", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(x, y + 2 * LineHeight, iXBegin - x, LineHeight));
            if (part.IsPump) szNum = "泵送";
            else szNum = "非泵送";
            DrawText(grap, new Rectangle(iXBegin, y + 2 * LineHeight, 5 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin, y + 2 * LineHeight, 5 * LineWidth, LineHeight));


            // Middle footer block, starting after those five cells: design grade, maximum
            // carbonation and the strength conversion curve, each with a six-cell value column.
            DrawText(grap, new Rectangle(iXBegin + 5 * LineWidth, y, 4 * LineWidth, LineHeight), bodyFont, brush, "砼设计等级", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin + 5 * LineWidth, y, 4 * LineWidth, LineHeight));
            // An unset design grade prints a backslash; any other grade prints its enum name.
            if (part.DesignClass == DesignClass.NULL)
                szNum = "\\";
            else szNum = part.DesignClass.ToString();
            DrawText(grap, new Rectangle(iXBegin + 9 * LineWidth, y, 6 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin + 9 * LineWidth, y, 6 * LineWidth, LineHeight));

            DrawText(grap, new Rectangle(iXBegin + 5 * LineWidth, y + LineHeight, 4 * LineWidth, LineHeight), bodyFont, brush, "最大碳化深度", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin + 5 * LineWidth, y + LineHeight, 4 * LineWidth, LineHeight));
            // A maximum carbonation of 0.1 or less prints a dash, and the unit suffix is appended
            // in both cases.
            if (part.CarbMax <= 0.1)
                szNum = "--";
            else szNum = part.CarbMax.ToString("N1");
            szNum += " (mm)";
            DrawText(grap, new Rectangle(iXBegin + 9 * LineWidth, y + LineHeight, 6 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin + 9 * LineWidth, y + LineHeight, 6 * LineWidth, LineHeight));

            DrawText(grap, new Rectangle(iXBegin + 5 * LineWidth, y + 2 * LineHeight, 4 * LineWidth, LineHeight), bodyFont, brush, "测区强度换算", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin + 5 * LineWidth, y + 2 * LineHeight, 4 * LineWidth, LineHeight));

            // The curve name comes from the project, selected by the member's calculation mode.
            szNum = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(grap, new Rectangle(iXBegin + 9 * LineWidth, y + 2 * LineHeight, 6 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXBegin + 9 * LineWidth, y + 2 * LineHeight, 6 * LineWidth, LineHeight));

            // Instrument block: a one-cell vertical caption spanning three rows just left of the
            // Rm column, then type, serial number and calibration value from the member's record
            // strings.
            DrawText(grap, new Rectangle(iXRmBegin - LineWidth, y, LineWidth, 3 * LineHeight), bodyFont, brush, "回\n弹\n仪", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin - LineWidth, y, LineWidth, 3 * LineHeight));
            DrawText(grap, new Rectangle(iXRmBegin, y, 3 * LineWidth, LineHeight), bodyFont, brush, "型　　号", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin, y, 3 * LineWidth, LineHeight));
            szNum = part.GetStrings((int)RecordEditType.RecordType);
            DrawText(grap, new Rectangle(iXRmBegin + 3 * LineWidth, y, 3 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin + 3 * LineWidth, y, 3 * LineWidth, LineHeight));

            DrawText(grap, new Rectangle(iXRmBegin, y + LineHeight, 3 * LineWidth, LineHeight), bodyFont, brush, "编　　号", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin, y + LineHeight, 3 * LineWidth, LineHeight));
            szNum = part.GetStrings((int)RecordEditType.RecordSerial);
            DrawText(grap, new Rectangle(iXRmBegin + 3 * LineWidth, y + LineHeight, 3 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin + 3 * LineWidth, y + LineHeight, 3 * LineWidth, LineHeight));

            DrawText(grap, new Rectangle(iXRmBegin, y + 2 * LineHeight, 3 * LineWidth, LineHeight), bodyFont, brush, "率 定 值", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin, y + 2 * LineHeight, 3 * LineWidth, LineHeight));
            szNum = part.GetStrings((int)RecordEditType.NominalCoefficient);
            DrawText(grap, new Rectangle(iXRmBegin + 3 * LineWidth, y + 2 * LineHeight, 3 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXRmBegin + 3 * LineWidth, y + 2 * LineHeight, 3 * LineWidth, LineHeight));

            // The remarks box starts at the angle-corrected column and is five rows tall, so it
            // also sits beside the strength and standard rows drawn below.
            DrawText(grap, new Rectangle(iXSideBegin, y, LineWidth, 5 * LineHeight), bodyFont, brush, "备\n\n注", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(iXSideBegin, y, LineWidth, 5 * LineHeight));
            szNum = part.GetStrings((int)RecordEditType.Remark);
            DrawText(grap, new Rectangle(iXSideBegin + LineWidth, y, iRight - iXSideBegin - LineWidth, 5 * LineHeight), bodyFont, brush, szNum, Alignment.Left);
            grap.DrawRectangle(pen, new Rectangle(iXSideBegin + LineWidth, y, iRight - iXSideBegin - LineWidth, 5 * LineHeight));
            // Moves past the three-row footer block; the strength and standard rows that follow
            // stop at the remarks column.
            y += 3 * LineHeight;

            DrawText(grap, new Rectangle(x, y, iXBegin - x, LineHeight), bodyFont, brush, "强度(MPa)", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(x, y, iXBegin - x, LineHeight));
            // The member conclusion text is left-aligned across the span from the readings start
            // to the remarks column.
            szNum = part.getPartConclusion();
            DrawText(grap, new Rectangle(iXBegin, y, iXSideBegin - iXBegin, LineHeight), bodyFont, brush, szNum, Alignment.Left);
            grap.DrawRectangle(pen, new Rectangle(iXBegin, y, iXSideBegin - iXBegin, LineHeight));
            y += LineHeight;
            DrawText(grap, new Rectangle(x, y, iXBegin - x, LineHeight), bodyFont, brush, "执行标准", Alignment.Center);
            grap.DrawRectangle(pen, new Rectangle(x, y, iXBegin - x, LineHeight));
            szNum = prj.GetSpecName(0);
            DrawText(grap, new Rectangle(iXBegin, y, iXSideBegin - iXBegin, LineHeight), bodyFont, brush, szNum, Alignment.Left);
            grap.DrawRectangle(pen, new Rectangle(iXBegin, y, iXSideBegin - iXBegin, LineHeight));
            y += LineHeight;

            // 签名
            DrawText(grap, new Rectangle(x + 10, y, 3 * LineWidth, LineHeight), bodyFont, brush, "检测:", Alignment.Left);
            // The tester caption is always printed, while the reviewer and auditor captions depend
            // on their own print settings.
            if (GetSetting((int)RecordPrintOption.NamedReview))
                DrawText(grap, new Rectangle(x + 6 * LineWidth, y, 3 * LineWidth, LineHeight), bodyFont, brush, "复核:", Alignment.Left);
            if (GetSetting((int)RecordPrintOption.NamedAudit))
                DrawText(grap, new Rectangle(x + 11 * LineWidth, y, 3 * LineWidth, LineHeight), bodyFont, brush, "审核:", Alignment.Left);

            // Names or signature images are offset to the right of each caption.
            int iXTest = x + 50;
            int iXChecker = x + 6 * LineWidth + 40;
            int iXAuditor = x + 11 * LineWidth + 40;

            // Names as text take precedence over signature images; if neither setting is on, only
            // the captions are printed.
            if (GetSetting((int)RecordPrintOption.PrintOption))
            {
                DrawText(grap, new Rectangle(iXTest, y, 3 * LineWidth, LineHeight), bodyFont, brush, part.GetPersons((int)PersonType.Trier), Alignment.Left);
                if (GetSetting((int)RecordPrintOption.NamedReview))
                    DrawText(grap, new Rectangle(iXChecker, y, 3 * LineWidth, LineHeight), bodyFont, brush, part.GetPersons((int)PersonType.Reviewer), Alignment.Left);
                if (GetSetting((int)RecordPrintOption.NamedAudit))
                    DrawText(grap, new Rectangle(iXAuditor, y, 3 * LineWidth, LineHeight), bodyFont, brush, part.GetPersons((int)PersonType.Auditor), Alignment.Left);
            }
            else if (GetSetting((int)RecordPrintOption.PrintImage))
            {
                PrintImage(grap, iXTest, y, part.GetPersonPath((int)PersonType.Trier));
                if (GetSetting((int)RecordPrintOption.NamedReview))
                    PrintImage(grap, iXChecker, y, part.GetPersonPath((int)PersonType.Reviewer));
                if (GetSetting((int)RecordPrintOption.NamedAudit))
                    PrintImage(grap, iXAuditor, y, part.GetPersonPath((int)PersonType.Auditor));
            }

            // date is overwritten from the pour or test time before it is formatted, so the
            // current time never reaches the page.
            DateTime date = DateTime.Now;

            // 浇筑
            szNum = "浇筑日期:";
            // A missing pour time prints dashes; otherwise the date is printed as year, month and
            // day without leading zeros.
            if (part.PourTime == null)
            {
                szNum += "----";
            }
            else
            {
                date = part.PourTime.Value;
                szNum += date.ToString("yyyy年M月d日");
            }

            // The pour date is placed 15 reading-cell widths right of the start of the readings,
            // on the same row as the signatures.
            DrawText(grap, new Rectangle(iXBegin + 15 * LineWidth, y, 3 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Left);
            // 检测日期
            szNum = "检测日期:";
            // A missing test time prints dashes instead of a date.
            if (part.TestTime == null)
            {
                szNum += "----";

            }
            else
            {
                date = part.TestTime.Value;
                szNum += date.ToString("yyyy年M月d日");
                // The concrete age in days is appended only when it is positive.
                if (part.Days > 0)
                    szNum += string.Format("　(龄期:{0}天)", part.Days);
            }
            // The test date is placed a further seven cell widths to the right of the pour date.
            DrawText(grap, new Rectangle(iXBegin + 22 * LineWidth, y, 3 * LineWidth, LineHeight), bodyFont, brush, szNum, Alignment.Left);

            // Disposes the fonts, brush, pen and string format created at the start of this
            // call.
            titleFont.Dispose();
            bodyFont.Dispose();
            headFont.Dispose();
            pen.Dispose();
            brush.Dispose();
            sf.Dispose();
        }
    }
}
