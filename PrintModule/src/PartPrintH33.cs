/*
 * Draws one landscape page of a rebound-hammer record sheet for a single member by overriding
 * Print, which is called once per page with the same project and member. Each call draws a header
 * with project and member details, then a ruled grid of up to AreaCountOfPage test areas, then a
 * fixed footer with test conditions, instrument data, remarks, the strength result, the standard
 * and signatures. The inherited page offset is the only state carried between calls: it selects
 * which block of areas this page shows and is advanced after the rows are drawn. HasMorePages is
 * set from that offset before drawing, so the print loop asks for another page until the last
 * block is printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Landscape record-sheet layout that plugs into the PartPrintFormat set of print formats; all
    /// drawing happens in Print, which relies on the base class's page offset and area-per-page
    /// count to split a member's test areas across pages.
    /// </summary>
    [Serializable]
    class PartPrintH33 : PartPrintFormat
    {
        /// <summary>
        /// Sets the display name and the descriptive note that the base class keeps for this
        /// format, including that it prints in landscape.
        /// </summary>
        public PartPrintH33()
        {
            _name = "横向33-示例单位";
            _note = "打印方向:横向打印\r\n创建时间:2018-4-25";
        }
        /// <summary>
        /// Draws one page for the member part of project prj onto e.Graphics and sets
        /// e.HasMorePages; each call relies on the page offset left by the previous call, so pages
        /// must be requested in order starting from offset zero.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            //建立打印边界
            int lMargin = e.MarginBounds.Left;
            int tMargin = e.MarginBounds.Top;
            int rMargin = e.MarginBounds.Right;
            // Every row of the header, grid and footer is lineSpace pixels high, and the footer
            // positions are multiples of it.
            int lineSpace = 28;

            // clWidth45 is the width of one rebound-reading cell and the unit for the carbonation,
            // instrument and footer blocks; clWidth3 is the width of each of the three narrow
            // result columns.
            int clWidth45 = 34;
            int clWidth3 = 42;


            int pWidth = rMargin - lMargin;

            //常用画刷
            Graphics graphic = e.Graphics;
            Font fTitle20 = new Font("宋体", 16, FontStyle.Bold);
            Font f11 = new Font("宋体", 11);
            Font fBold12 = new Font("宋体", 12, FontStyle.Bold);
            Brush bBack = new SolidBrush(Color.Black);
            Pen drawPen = new Pen(bBack);
            StringFormat strFmt = new StringFormat();
            strFmt.Alignment = StringAlignment.Center;
            strFmt.LineAlignment = StringAlignment.Center;
            strFmt.FormatFlags = StringFormatFlags.LineLimit;

            //一级循环开始_页内项目偏移
            int xPos = lMargin;
            int yPos = tMargin;
            // First area index shown on this page: with 10 areas per page, offset 2 gives
            // posAreaIn 20, so rows start at area 21.
            int posAreaIn = _pageInPartOffSet * AreaCountOfPage;
            // xStart advances once per drawn row and is both the area index and the source of the
            // printed row number.
            int xStart = posAreaIn;
            //若后续数列则有后续页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // Worked case: 25 areas with 10 per page gives (25 - 1) / 10 = 2, so offsets 0 and
                // 1 request another page and offset 2 is the last. Subtracting one keeps an exact
                // multiple, such as 20 areas, from producing an empty third page.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //第一行模板编号及页号
            DrawText(graphic, new Rectangle(xPos, yPos - 30, 120, lineSpace),
                       f11, bBack, "JNJ-JS-043",
                        PartPrintFormat.Alignment.Left);

            // The page-number text has blank spaces instead of computed numbers.
            DrawText(graphic, new Rectangle(rMargin - 300, yPos + 15 , 300, lineSpace),
                        f11, bBack, "第   页 共   页",
                        PartPrintFormat.Alignment.Right);


            //第二行，第三行，表单头

            //单位名称，标题

            DrawText(graphic, new Rectangle(xPos, yPos, pWidth, 30),
                       fBold12, bBack, BaseUnitTable.Field_Name,
                        PartPrintFormat.Alignment.Center);
            yPos += 30;

            DrawText(graphic, new Rectangle(xPos, yPos, pWidth, 30),
                       fTitle20, bBack, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单",
                        PartPrintFormat.Alignment.Center);
            yPos += 30;

            strFmt.Alignment = StringAlignment.Near;
            strFmt.FormatFlags = StringFormatFlags.LineLimit;
            yPos += 30;
            //工程名称，委托编号
            String str;
            // Label width minus 6 pixels is the x offset at which the project and member values
            // start, so both values line up just after their labels.
            int wwStr = (int)graphic.MeasureString("工程名称:", f11).Width - 6;
            graphic.DrawString("工程名称:", f11, bBack,
                               new Rectangle(xPos, yPos, pWidth, lineSpace));
            graphic.DrawString(prj.PrjName, f11, bBack,
                new Rectangle(xPos + wwStr, yPos, pWidth, lineSpace));
            // The right-hand fields start 250 pixels left of the right margin but are 300 wide, so
            // long values can run past the margin.
            DrawText(graphic, new Rectangle(rMargin - 250, yPos, 300, lineSpace),
                       f11, bBack, "委托编号:" + prj.GetBasicString(2),
                        PartPrintFormat.Alignment.Left);
            yPos += lineSpace;

            //构件名称，检测编号
            graphic.DrawString("构件名称:",
                               f11, bBack,
                               new Rectangle(xPos, yPos, pWidth, lineSpace));
            graphic.DrawString(part.PartName, f11, bBack,
                               new Rectangle(xPos + wwStr, yPos, pWidth, lineSpace));
            DrawText(graphic, new Rectangle(rMargin - 250, yPos, 300, lineSpace),
                       f11, bBack, "检测编号:" + part.GetStrings(2),
                        PartPrintFormat.Alignment.Left);
            yPos += lineSpace;

            //回弹数据信息
            graphic.DrawRectangle(drawPen,
                new Rectangle(xPos, yPos, pWidth, (_areaCountOfPage + 2) * lineSpace));

            //表格横坐标
            int posX = xPos + 100;
            // Column positions are chained left to right: after the 100-pixel number column come
            // 16 reading cells (544 px), Rm (42), carbonation (4 cells, 136), angle-corrected
            // (42), casting-face-corrected (42), and the strength column from posStrength to the
            // right margin.
            int posAverage = posX + clWidth45 * 16;
            int posCarby = posAverage + clWidth3;
            int posAngle = posCarby + clWidth45 * 4;
            int posSide = posAngle + clWidth3;
            int posStrength = posSide + clWidth3;





            //回弹表格模板
            DrawText(graphic, new Rectangle(xPos, yPos, 100, lineSpace),
                       f11, bBack, "编  号",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(xPos, yPos, 100, lineSpace));


            DrawText(graphic, new Rectangle(posX, yPos, clWidth45*16, lineSpace),
                       f11, bBack, "回           弹           值",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX, yPos, clWidth45*16, lineSpace));


            // Rm and the three corrected-value headings span both header rows, while the readings
            // and carbonation headings use only the first row.
            DrawText(graphic, new Rectangle(posAverage, yPos, clWidth3, 2*lineSpace),
                       f11, bBack, "Rm",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage, yPos, clWidth3, 2*lineSpace));


            DrawText(graphic, new Rectangle(posCarby, yPos, clWidth45*4, lineSpace),
                       f11, bBack, "碳化深度值",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posCarby, yPos, clWidth45*4, lineSpace));

            DrawText(graphic, new Rectangle(posCarby, yPos+lineSpace, clWidth45*4, lineSpace),
                       f11, bBack, "计算",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posCarby, yPos+lineSpace, clWidth45*4, lineSpace));


            // Centred format used so the line breaks in the narrow two-row headings below are kept
            // and the lines sit in the middle of the cell.
            StringFormat FormatAngle = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            graphic.DrawString("角度\n修正\n后", f11, bBack,
              new Rectangle(posAngle, yPos, clWidth3, 2 * lineSpace), FormatAngle);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAngle, yPos, clWidth3, 2 * lineSpace));


            graphic.DrawString("浇筑\n面修\n正后", f11, bBack,
                 new Rectangle(posSide, yPos, clWidth3, 2 * lineSpace), FormatAngle);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posSide, yPos, clWidth3, 2 * lineSpace));

            graphic.DrawString("测区\n强度值\n(MPa)", f11, bBack,
                 new Rectangle(posStrength, yPos, rMargin - posStrength, 2 * lineSpace), FormatAngle);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posStrength, yPos, rMargin - posStrength, 2 * lineSpace));

            // Second header row: area label and the reading numbers 1 to 16 under the readings
            // heading.
            yPos += lineSpace;

            DrawText(graphic, new Rectangle(xPos, yPos, 100, lineSpace),
                       f11, bBack, "测区",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(xPos, yPos, 100, lineSpace));

            for (int i = 0; i < 16; i++)
            {
                str = string.Format("{0}", i + 1);
                DrawText(graphic, new Rectangle(posX + (i * clWidth45), yPos, clWidth45, lineSpace),
                           f11, bBack, str,
                            PartPrintFormat.Alignment.Center);
                graphic.DrawRectangle(drawPen,
                                   new Rectangle(posX + (i * clWidth45), yPos, clWidth45, lineSpace));
            }


            //换行准备打印数据
            yPos += lineSpace;

            // The footer always starts below the full AreaCountOfPage rows, so its position does
            // not change on a last page with fewer areas.
            int yPosFooter = yPos + _areaCountOfPage * lineSpace;

            //每页最大_areaCountOfPage行
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Row numbers are one-based: area index 20 prints as 21.
                str = string.Format("{0}", xStart + 1);
                DrawText(graphic, new Rectangle(xPos, yPos, 100, lineSpace)
                    , f11, bBack, str, PartPrintFormat.Alignment.Center);
                graphic.DrawRectangle(drawPen,
                                   new Rectangle(xPos, yPos, 100, lineSpace));
                CAreaData area = new CAreaData();
                // Reads the area at the running index; the loop breaks once the index reaches
                // AreaCount, so it only goes past the last area when AreaCount is zero.
                area = part.GetArea(xStart);
                for (int k = 0; k < 16; k++)
                {
                    // A negative reading is shown as "--", so unset readings print as dashes
                    // rather than numbers.
                    if (area.GetRebondDataAt(k) < 0) str = string.Format("{0}", "--");
                    else str = string.Format("{0}", area.GetRebondDataAt(k));
                    DrawText(graphic, new Rectangle(posX + (k * clWidth45), yPos, clWidth45, lineSpace)
                        , f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
                    graphic.DrawRectangle(drawPen,
                                       new Rectangle(posX + (k * clWidth45), yPos, clWidth45, lineSpace));
                }

                // An average of 0.01 or less is treated as no data and shown as "--"; otherwise it
                // is rounded to one decimal.
                if (area.AveVal <= 0.01) str = "--"; else str = area.AveVal.ToString("N1");
                DrawText(graphic, new Rectangle(posAverage, yPos, clWidth3, lineSpace)
                    , f11, bBack, str,
                    PartPrintFormat.Alignment.Center);
                graphic.DrawRectangle(drawPen,
                                      new Rectangle(posAverage, yPos, clWidth3, lineSpace));

  
                // Only the first carbonation reading is printed, centred across the four-cell
                // carbonation column; a negative value prints as "--".
                double carbDApower =area.GetCarbDataAt(0);
                if(carbDApower <0)
                {
                    str="--";
                }else
                {
                    str = string.Format("{0:N1}", carbDApower);
                }
                DrawText(graphic, new Rectangle(posCarby, yPos, 4 * clWidth45, lineSpace)
                        , f11, bBack, str, PartPrintFormat.Alignment.Center);
                graphic.DrawRectangle(drawPen,
                                      new Rectangle(posCarby, yPos, 4 * clWidth45, lineSpace));


                //角度修正
                if (area.AveVal+area.AngleModifyVal<= 0.01) str = "--"; else str = (area.AveVal + area.AngleModifyVal).ToString("N1");
                // The angle-corrected value is AveVal plus AngleModifyVal, for example 36.2 +
                // (-2.1) = 34.1, and a sum of 0.01 or less prints as "--".
                DrawText(graphic, new Rectangle(posAngle, yPos, clWidth3, lineSpace)
                    , f11, bBack, str,
                    PartPrintFormat.Alignment.Center);
                graphic.DrawRectangle(drawPen,
                                      new Rectangle(posAngle, yPos, clWidth3, lineSpace));
                //浇筑面修正
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01) str = "--"; 
                else str = (area.AveVal + area.AngleModifyVal+area.SideModifyVal).ToString("N1");
                // The casting-face value adds SideModifyVal on top of the angle-corrected sum, so
                // both corrections are cumulative: 34.1 + 1.3 = 35.4.
                DrawText(graphic, new Rectangle(posSide, yPos, clWidth3, lineSpace)
                    , f11, bBack, str,
                    PartPrintFormat.Alignment.Center);
                graphic.DrawRectangle(drawPen,
                                      new Rectangle(posSide, yPos, clWidth3, lineSpace));

                    // A strength of zero or below prints "--"; the two configuration mask values
                    // are sentinels replaced by the member's own text for values outside the
                    // range, and only other values print as numbers.
                    if (area.AreaStrength <= 0) str = "--";
                    else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                        str = part.csMinStrength;
                    else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                        str = part.csMaxStrength;
                    else str = area.AreaStrength.ToString("N1");

                    DrawText(graphic,
                        new Rectangle(posStrength, yPos,
                        rMargin - posStrength, lineSpace), f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
                    graphic.DrawRectangle(drawPen,
                                          new Rectangle(posStrength, yPos, rMargin - posStrength,
                                              lineSpace));


                xStart++;
                yPos += lineSpace;
                // Stops after the member's last area, leaving the remaining rows of the frame
                // empty on the final page.
                if (xStart >= part.AreaCount) break;
            }

            //提升偏移量
            _pageInPartOffSet++;
        
            // The page offset was advanced just above so the next call draws the following block;
            // drawing resumes at the fixed footer position rather than after the last filled row.
            yPos = yPosFooter;

            //模板后续不定，注意padding问题
            //测试面选择
            DrawText(graphic, new Rectangle(xPos, yPos, posX - xPos, lineSpace),
                       f11, bBack, "测试面状态",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(xPos, yPos, posX - xPos, lineSpace));
            // Builds the test-surface text as the first side string followed by the second and
            // third in brackets, for example "A(B、C)".
            str = part.GetTestSideString(1);
            str+=string.Format("({0}、{1})", part.GetTestSideString(2),part.GetTestSideString(3) );
            DrawText(graphic, new Rectangle(posX, yPos, 6 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX, yPos, 6 * clWidth45, lineSpace));

            DrawText(graphic, new Rectangle(xPos, yPos + lineSpace, posX - xPos, lineSpace),
                       f11, bBack, "测试角度α",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(xPos, yPos + lineSpace, posX - xPos, lineSpace));

            str = part.GetTestSideString(0);
            DrawText(graphic, new Rectangle(posX, yPos + lineSpace, 6 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX, yPos + lineSpace, 6 * clWidth45, lineSpace));

            DrawText(graphic, new Rectangle(xPos, yPos + 2 * lineSpace, posX - xPos, lineSpace),
                       f11, bBack, "砼输送方式",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(xPos, yPos + 2 * lineSpace, posX - xPos, lineSpace));
            if (part.IsPump) str = "泵送";
            else str = "非泵送";
            DrawText(graphic, new Rectangle(posX, yPos + 2 * lineSpace, 6 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX, yPos + 2 * lineSpace, 6 * clWidth45, lineSpace));

            // The middle footer block starts six reading cells right of posX, with a three-cell
            // label and a four-cell value, and stops one cell short of the instrument block.
            DrawText(graphic, new Rectangle(posX + 6 * clWidth45, yPos, 3 * clWidth45, lineSpace),
                       f11, bBack, "砼设计等级",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX + 6 * clWidth45, yPos, 3 * clWidth45, lineSpace));
            // When no design class is set a backslash is printed instead of the enum name.
            if (part.DesignClass == DesignClass.DC_Null) str = "\\";
            else str = part.DesignClass.ToString();
            DrawText(graphic, new Rectangle(posX + 9 * clWidth45, yPos, 4 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX + 9 * clWidth45, yPos, 4 * clWidth45, lineSpace));


            DrawText(graphic, new Rectangle(posX + 6 * clWidth45, yPos + lineSpace, 3 * clWidth45, lineSpace),
                       f11, bBack, "环境温度",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX + 6 * clWidth45, yPos + lineSpace, 3 * clWidth45, lineSpace));
            DrawText(graphic, new Rectangle(posX + 9 * clWidth45, yPos + lineSpace, 4 * clWidth45, lineSpace),
                       f11, bBack, part.GetStrings(3),
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX + 9 * clWidth45, yPos + lineSpace, 4 * clWidth45, lineSpace));



            DrawText(graphic, new Rectangle(posX + 6 * clWidth45, yPos + 2 * lineSpace, 3 * clWidth45, lineSpace),
                       f11, bBack, "测区强度换算",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX + 6 * clWidth45, yPos + 2 * lineSpace, 3 * clWidth45, lineSpace));
            // The strength conversion row names the curve chosen by the member's CalMode, looked
            // up on the project.
            str = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(graphic, new Rectangle(posX + 9 * clWidth45, yPos + 2 * lineSpace, 4 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posX + 9 * clWidth45, yPos + 2 * lineSpace, 4 * clWidth45, lineSpace));

            //回弹仪型号编号检定值 
            DrawText(graphic, new Rectangle(posAverage - 3 * clWidth45, yPos, clWidth45, 3 * lineSpace),
                       f11, bBack, "回\n弹\n仪",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage - 3 * clWidth45, yPos, clWidth45, 3 * lineSpace));

            DrawText(graphic, new Rectangle(posAverage - 2 * clWidth45, yPos, 2 * clWidth45, lineSpace),
                       f11, bBack, "型　号",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage - 2 * clWidth45, yPos, 2 * clWidth45, lineSpace));
            str = part.GetStrings(11);
            DrawText(graphic, new Rectangle(posAverage, yPos, 4 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage, yPos, 4 * clWidth45, lineSpace));

            DrawText(graphic, new Rectangle(posAverage - 2 * clWidth45, yPos + lineSpace, 2 * clWidth45, lineSpace),
                       f11, bBack, "编　号",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage - 2 * clWidth45, yPos + lineSpace, 2 * clWidth45, lineSpace));
            str = part.GetStrings(10);
            DrawText(graphic, new Rectangle(posAverage, yPos + lineSpace, 4 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage, yPos + lineSpace, 4 * clWidth45, lineSpace));

            DrawText(graphic, new Rectangle(posAverage - 2 * clWidth45, yPos + 2 * lineSpace, 2 * clWidth45, lineSpace),
                       f11, bBack, "率定值",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage - 2 * clWidth45, yPos + 2 * lineSpace, 2 * clWidth45, lineSpace));
            str = part.GetStrings(16);
            DrawText(graphic, new Rectangle(posAverage, yPos + 2 * lineSpace, 4 * clWidth45, lineSpace),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage, yPos + 2 * lineSpace, 4 * clWidth45, lineSpace));


            //备注
            int pComment;
            // pComment is the right edge of the instrument values and the left edge of the remarks
            // label; the strength and standard rows below also end here.
            pComment = posAverage + 4 * clWidth45;
            // The remarks label is as wide as the gap up to posAngle and spans five rows, so it
            // reaches down past the strength and standard rows.
            DrawText(graphic, new Rectangle(posAverage + 4 * clWidth45, yPos, posAngle-pComment, 5*lineSpace),
                       f11, bBack, "备\n\n注",
                        PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAverage + 4 * clWidth45, yPos, posAngle-pComment, 5*lineSpace));
            str = part.GetStrings(1);
            // The remarks text is inset 5 pixels from the top and 10 pixels shorter than its
            // frame, and is wrapped with the multiline alignment.
            DrawText(graphic, new Rectangle(posAngle , yPos+5, rMargin - posAngle, 5*lineSpace - 10),
                       f11, bBack, str,
                        PartPrintFormat.Alignment.Multiline);
            graphic.DrawRectangle(drawPen,
                               new Rectangle(posAngle, yPos, rMargin - posAngle, 5*lineSpace));



            //强度
            yPos += 3*lineSpace;
            // Moves below the three condition rows; the strength and standard rows fill the fourth
            // and fifth rows beside the remarks box.
            DrawText(graphic, new Rectangle(xPos, yPos, posX - xPos, lineSpace),
                  f11, bBack, "强度(MPa)",
                   PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                             new Rectangle(xPos, yPos, posX - xPos, lineSpace));
            // When the conclusion contains the average/minimum marker, a line of computed
            // statistics is printed instead: estimated strength, average and minimum to one
            // decimal, standard deviation to two. Any other conclusion text is printed as it
            // stands.
            if(part.PartConclusion.IndexOf("平均值/最小值")!=-1)
                str =string.Format("  现龄期推定值={0:N1}  平均值={1:N1}  标准差={2:N2}  测区最小值={3:N1}"
                    , part.PartStren, part.PartAve, part.PartSD, part.PartMin);
            else
                 str = part.PartConclusion;

            DrawText(graphic, new Rectangle(posX, yPos, pComment - posX, lineSpace),
                  f11, bBack, str,
                   PartPrintFormat.Alignment.Left);
            graphic.DrawRectangle(drawPen,
                           new Rectangle(posX, yPos, pComment - posX, lineSpace));

            //标准执行
            yPos += lineSpace;
            DrawText(graphic, new Rectangle(xPos, yPos, posX - xPos, lineSpace),
                  f11, bBack, "执行标准",
                   PartPrintFormat.Alignment.Center);
            graphic.DrawRectangle(drawPen,
                             new Rectangle(xPos, yPos, posX - xPos, lineSpace));
            // Standard text is taken from the project's first specification entry.
            str = prj.GetSpecName(0);
            DrawText(graphic, new Rectangle(posX, yPos, pComment - posX, lineSpace),
                  f11, bBack, str,
                   PartPrintFormat.Alignment.Left);
            graphic.DrawRectangle(drawPen,
                           new Rectangle(posX, yPos, pComment - posX, lineSpace));

            //检测等人签字信息
            yPos += lineSpace;
            // The signature row sits below the footer grid, outside the frame; GetSetting(3)
            // controls whether the second signature label and its entry appear.
            DrawText(graphic, new Rectangle(xPos + clWidth45, yPos, 3 * clWidth45, lineSpace),
                  f11, bBack, "检测:", PartPrintFormat.Alignment.Left);
            if (GetSetting(3))
                DrawText(graphic, new Rectangle(xPos + 7 * clWidth45, yPos, 3 * clWidth45, lineSpace),
                      f11, bBack, "审核:", PartPrintFormat.Alignment.Left);

            int xPos1, xPos2;
            xPos1 = xPos + clWidth45 + 50;
            xPos2 = xPos + 7 * clWidth45 + 50;
            // GetSetting(4) prints person names as text and takes precedence; only when it is off
            // does GetSetting(5) print signature images from the stored paths, and with both off
            // only the labels remain.
            if (GetSetting(4))
            {
                DrawText(graphic, new Rectangle(xPos1, yPos, 3 * clWidth45, lineSpace),
                        f11, bBack, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                if (GetSetting(3))
                    DrawText(graphic, new Rectangle(xPos2, yPos, 3 * clWidth45, lineSpace),
                          f11, bBack, part.GetPersons(2), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(graphic, xPos1, yPos, part.GetPersonPath(0));

                if (GetSetting(3))
                    PrintImage(graphic, xPos2, yPos, part.GetPersonPath(2));


            }


            // Initial value is never printed; it is replaced by the pour or test time before being
            // formatted.
            DateTime dTime = DateTime.Now;
            //条件语句——浇筑日期
            //开始判定
            str = "浇筑日期:";
            // A missing pour date prints dashes; a present one is formatted as year, month and day
            // without leading zeros.
            if (!part.PourTime.HasValue)
            {
                str += "----";
            }
            else
            {
                dTime = (DateTime)part.PourTime;
                str += dTime.ToString(@"yyyy年M月d日");
            }

            DrawText(graphic, new Rectangle(posX+10*clWidth45, yPos, 3 * clWidth45, lineSpace),
                 f11, bBack, str, PartPrintFormat.Alignment.Left);

            //条件语句——检测日期
            str = "检测日期:";
            if (!part.TestTime.HasValue)
            {
                str += "----";
            }
            else
            {
                dTime = (DateTime)part.TestTime;
                str += dTime.ToString(@"yyyy年M月d日");
                // The age in days is appended only when a test date exists and Days is positive,
                // for example a suffix with 28 for 28 days.
                if(part.Days>0) str+=string.Format("\u3000(龄期:{0}天)", part.Days);
            }
            // The test-date text is placed seven cells further right than the pour date, each in a
            // three-cell-wide box, so long dates can overflow their boxes.
            DrawText(graphic, new Rectangle(posX + 17*clWidth45, yPos, 3 * clWidth45, lineSpace),
                 f11, bBack, str, PartPrintFormat.Alignment.Left);
            fTitle20.Dispose();
            f11.Dispose();
            strFmt.Dispose();
            fBold12.Dispose();
            drawPen.Dispose();
            bBack.Dispose();
            FormatAngle.Dispose();
        }

    }
}
