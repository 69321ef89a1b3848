/*
 * Draws one landscape page of a rebound-hammer record sheet for a single structural member each
 * time Print is called from a print-page event, painting straight onto the event's Graphics. Each
 * call takes the next slice of up to AreaCountOfPage test areas, fills the grid rows, then
 * advances _pageInPartOffSet so the next call continues where this one stopped. e.HasMorePages is
 * worked out from the page index before that advance, so the print loop keeps calling until the
 * last slice is drawn. PageOffSet is a running page counter kept across calls. Layout comes from a
 * YPosition that grows down the page and column edges built from multiples of ColPartWidth.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// A print layout marked serializable, so its fields can go through binary serialization; the
    /// values set in its constructor drive the paging done in Print.
    /// </summary>
    [Serializable]
    public class PartPrintH09 : PartPrintFormat
    {
        /// <summary>
        /// Sets the display name and note, marks the layout as landscape and fixes ten area rows
        /// per page. It also seeds the counters: PageOffSet and TotalPageCount feed the printed
        /// page number, and PageInPartOffSet picks which slice of the member's areas the next Print
        /// call draws.
        /// </summary>
        public PartPrintH09()
        {
            _name = "横向09-示例单位";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n";
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;

            PageInPartOffSet = 0;
        }

        #region 打印方法。对每一个表单单独进行编辑。

        /// <summary>
        /// Prints one page and must be called once per print-page event until HasMorePages comes
        /// back false. Each call reads and then advances the per-part page index, so calling it
        /// twice for the same page would skip a slice of areas.
        /// </summary>
        public override void Print(DataModule.CProject prj, DataModule.CPartData part, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;

            // Grid rows and plain text rows are 25 high, while the two title lines use 30.
            int DefaultRowHeight = 25;

            int RowHeight = 30;

            // Base column unit; the sixteen reading columns alone take 16 × 28 = 448.
            int ColPartWidth = 28;

            int PageWidth = right - x;
            Graphics g = e.Graphics;
            System.Drawing.Font Title1 = new System.Drawing.Font("宋体", 16, FontStyle.Bold);
            System.Drawing.Font Text1 = new System.Drawing.Font("宋体", 11);
            System.Drawing.Font Text2 = new System.Drawing.Font("宋体", 12, FontStyle.Bold);
            // Despite the names, the brush and pen are black, and every string and cell border on
            // the sheet uses them.
            System.Drawing.Brush RedBrush = new SolidBrush(Color.Black);
            System.Drawing.Pen RedPen = new Pen(RedBrush);

            StringFormat CenterFormat = new StringFormat();
            CenterFormat.Alignment = StringAlignment.Center;
            CenterFormat.LineAlignment = StringAlignment.Center;
            CenterFormat.FormatFlags = StringFormatFlags.LineLimit;


            int XPosition;
            int YPosition;

            XPosition = x;
            YPosition = y;

            // Index of the first area on this page. For example, page index 2 with 10 areas per
            // page starts at area 20, which is printed as number 21.
            int offset = _pageInPartOffSet * this.AreaCountOfPage;


            // Uses the page index before it is advanced at the end of this method. With 23 areas
            // and 10 per page, (23-1)/10 = 2, so index 0 and 1 report more pages and index 2 is
            // the last.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Integer division gives the page count for this member: 23 areas give 22/10+1 = 3, 20
            // give 2, and 10 give 1.
            int TotalPageCountofPart = ((part.AreaCount - 1) / AreaCountOfPage) + 1;
            //绘制页码
            if (((TotalPageCountofPart > 1) || (!this.TableSets[0])) && this.TableSets[1])//页码
            {
                // The number prints only when the member spans several pages or TableSets[0] is
                // off, and also TableSets[1] is on. PageOffSet advances only when a number is
                // actually drawn, so the count follows the numbered pages.
                string pageStr = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                // Drawn 40 above the top margin, right-aligned in a 300-wide box that ends at the
                // right margin.
                DrawText(g, new Rectangle(right - 300, YPosition - 40, 300, DefaultRowHeight), Text1, RedBrush, pageStr, PartPrintFormat.Alignment.Right);
                PageOffSet++;
            }


            // The unit name goes first in 12-pt bold, then the sheet title in 16-pt bold, each on
            // a 30-high line.
            DrawText(g, new Rectangle(XPosition, YPosition, PageWidth, RowHeight),
                Text2, RedBrush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            YPosition += RowHeight;
            DrawText(g, new Rectangle(XPosition, YPosition, PageWidth, RowHeight),
                Title1, RedBrush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", PartPrintFormat.Alignment.Center);
            YPosition += RowHeight;

            CenterFormat.Alignment = StringAlignment.Near;
            CenterFormat.FormatFlags = StringFormatFlags.LineLimit;

            // An extra 30 gap separates the titles from the info rows. Left items span the full
            // width, and right items start 250 left of the right margin on the same row.
            YPosition += 30;
            DrawText(g, new Rectangle(XPosition, YPosition, PageWidth, DefaultRowHeight),
                Text1, RedBrush, "委托单位:" + prj.GetBasicString(1), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(right-250, YPosition, 300, DefaultRowHeight),
                Text1, RedBrush, "委托编号:" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);
            YPosition += DefaultRowHeight;

            DrawText(g, new Rectangle(XPosition, YPosition, PageWidth, DefaultRowHeight),
                Text1, RedBrush, "工程名称:" + prj.PrjName, PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(right - 250, YPosition, 300, DefaultRowHeight),
                Text1, RedBrush, "构件名称:" + part.PartName, PartPrintFormat.Alignment.Left);

            YPosition += DefaultRowHeight;




            //绘制表格
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition, PageWidth, (_areaCountOfPage + 2) * DefaultRowHeight));



            // The outer frame drawn above is (rows per page + 2) × 25 high, which is 300 for ten
            // areas: two header rows plus one row per area slot. The column edges follow from the
            // widths. Pos1 is x+100, after the number column. Pos3 is Pos1+448 for Rm. Pos4 is
            // Pos3+56 for two carbonation columns of 56 each. Pos5 is Pos4+112, Pos6 is Pos5+56,
            // and Pos7 is Pos6+56, which is x+828. The last column takes whatever width is left up
            // to the right margin.
            int Pos1 = XPosition + 100;     //编号
            int Pos3 = Pos1 + ColPartWidth * 16; //Rm
            int Pos4 = Pos3 + ColPartWidth * 2; //碳化当前测值
            int Pos5 = Pos4 + ColPartWidth * 4; //角度
            int Pos6 = Pos5 + ColPartWidth * 2; //浇筑面
            int Pos7 = Pos6 + ColPartWidth * 2; //区域强度换算

            DrawText(g,new Rectangle(XPosition, YPosition, 100,DefaultRowHeight),
                Text1, RedBrush, "编  号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition, 100, DefaultRowHeight));


            DrawText(g, new Rectangle(Pos1, YPosition, ColPartWidth * 16, DefaultRowHeight),
                 Text1, RedBrush, "回           弹           值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1, YPosition, ColPartWidth * 16, DefaultRowHeight));

            // Rm, angle-corrected and face-corrected headers are 50 high and span both header
            // rows. The readings, carbonation and strength headers instead put a caption on the
            // first row and split into sub-captions on the second.
            DrawText(g, new Rectangle(Pos3, YPosition, ColPartWidth * 2, 2 * DefaultRowHeight),
                 Text1, RedBrush, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3, YPosition, ColPartWidth * 2, 2 * DefaultRowHeight));

            DrawText(g, new Rectangle(Pos4, YPosition, ColPartWidth * 4, DefaultRowHeight),
                Text1, RedBrush, "碳化深度(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos4, YPosition, ColPartWidth * 4, DefaultRowHeight));

            DrawText(g, new Rectangle(Pos4, YPosition + DefaultRowHeight, ColPartWidth * 2, DefaultRowHeight),
                Text1, RedBrush, "测值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos4, YPosition + DefaultRowHeight, ColPartWidth * 2, DefaultRowHeight));
            DrawText(g, new Rectangle(Pos4 + 2 * ColPartWidth, YPosition + DefaultRowHeight, ColPartWidth * 2, DefaultRowHeight),
                Text1, RedBrush, "计算", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos4 + 2 * ColPartWidth, YPosition + DefaultRowHeight, ColPartWidth * 2, DefaultRowHeight));

            DrawText(g, new Rectangle(Pos5, YPosition, ColPartWidth * 2, 2 * DefaultRowHeight),
                 Text1, RedBrush, "角  度\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos5, YPosition, ColPartWidth * 2, 2 * DefaultRowHeight));

            DrawText(g, new Rectangle(Pos6, YPosition, ColPartWidth * 2, 2 * DefaultRowHeight),
                 Text1, RedBrush, "浇筑面\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos6, YPosition, ColPartWidth * 2, 2 * DefaultRowHeight));


            DrawText(g, new Rectangle(Pos7, YPosition, right - Pos7, DefaultRowHeight),
                Text1, RedBrush, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos7, YPosition, right - Pos7, DefaultRowHeight));

            DrawText(g, new Rectangle(Pos7, YPosition + DefaultRowHeight, ColPartWidth * 2, DefaultRowHeight),
                Text1, RedBrush, "换算值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos7, YPosition + DefaultRowHeight, ColPartWidth * 2, DefaultRowHeight));

            // Only the caption changes here. It reads "after pumping correction" when pumping
            // correction is enabled for the project and XinModify is zero or less; otherwise it
            // reads "after comparison correction". The values under it always come from
            // AreaStrengthHS.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(Pos7 + 2 * ColPartWidth, YPosition + DefaultRowHeight, right - Pos7 - 2 * ColPartWidth, DefaultRowHeight),
                      Text1, RedBrush, "泵送修正后", PartPrintFormat.Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(Pos7 + 2 * ColPartWidth, YPosition + DefaultRowHeight, right - Pos7 - 2 * ColPartWidth, DefaultRowHeight),
                      Text1, RedBrush, "比对修正后", PartPrintFormat.Alignment.Center);

            g.DrawRectangle(RedPen, new Rectangle(Pos7 + 2 * ColPartWidth, YPosition + DefaultRowHeight, right - Pos7 - 2 * ColPartWidth, DefaultRowHeight));


            // Second header row, holding the area label and the reading slot numbers.
            YPosition += DefaultRowHeight;

            DrawText(g, new Rectangle(XPosition, YPosition, 100, DefaultRowHeight),
               Text1, RedBrush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition, 100, DefaultRowHeight));


            // Slot numbers 1 to 16 match the sixteen readings fetched per area in the row loop.
            for (int i = 0; i < 16; i++)
            {
                string str1;
                str1 = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(Pos1 + i * ColPartWidth, YPosition, ColPartWidth, DefaultRowHeight),
                    Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos1 + i * ColPartWidth, YPosition, ColPartWidth, DefaultRowHeight));
            }

            YPosition += DefaultRowHeight;

            // YPosition2 marks the bottom of the full grid and is computed from the row count per
            // page, not from the rows actually filled. This keeps the footer in the same place on
            // every page.
            int YPosition2;
            //实际绘制表格
            YPosition2 = YPosition + _areaCountOfPage * DefaultRowHeight;
            // Draws at most AreaCountOfPage rows and stops early once the member's last area has
            // been drawn.
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                string str1;
                // Area numbers are shown 1-based: offset 0 prints as 1.
                str1 = string.Format("{0}", offset + 1);

                DrawText(g, new Rectangle(XPosition, YPosition, 100, DefaultRowHeight),
                    Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition, 100, DefaultRowHeight));

                DataModule.CAreaData data1 = new DataModule.CAreaData();
                // The area is fetched by its absolute index within the member, not by its row on
                // the page.
                data1 = part.GetArea(offset);
                for (int i = 0; i < 16; i++)
                {
                    int j1;
                    // A negative reading marks an empty slot and prints as "--"; otherwise the
                    // integer reading is printed.
                    if (data1.GetRebondDataAt(i) < 0)
                        str1 = "--";
                    else
                    {
                        j1 = data1.GetRebondDataAt(i);
                        str1 = j1.ToString();
                    }
                    DrawText(g, new Rectangle(Pos1 + i * ColPartWidth, YPosition, ColPartWidth, DefaultRowHeight),
                        Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(RedPen, new Rectangle(Pos1 + i * ColPartWidth, YPosition, ColPartWidth, DefaultRowHeight));
                }

                //Rm
                if (data1.AveVal <= 0.01)
                    str1 = "--";
                else
                    str1 = data1.AveVal.ToString("N1");

                // An average of 0.01 or less counts as no data and prints "--". Other values get
                // one decimal: 35.24 prints as "35.2".
                DrawText(g, new Rectangle(Pos3, YPosition, ColPartWidth * 2, DefaultRowHeight),
                    Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos3, YPosition, ColPartWidth * 2, DefaultRowHeight));

                // The measured column always shows this area's own average carbonation string.
                str1 = data1.GetAveCarb();

                DrawText(g, new Rectangle(Pos4, YPosition, ColPartWidth * 2, DefaultRowHeight),
                    Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos4, YPosition, ColPartWidth * 2     , DefaultRowHeight));

                // The computed column shows the area's own value when the member is evaluated as a
                // single member. Otherwise every row repeats the member-wide average.
                if (part.PartEva == PartEvaluation.单个构件)
                    str1 = data1.GetAveCarb();
                else
                    str1 = part.GetAveCarb();
                DrawText(g, new Rectangle(Pos4 + 2 * ColPartWidth, YPosition, ColPartWidth * 2, DefaultRowHeight),
                                     Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos4 + 2 * ColPartWidth, YPosition, ColPartWidth * 2, DefaultRowHeight));
                //角度修正后
                if (data1.AveVal + data1.AngleModifyVal <= 0.01)
                    str1 = "--";
                else
                    str1 = (data1.AveVal + data1.AngleModifyVal).ToString("N1");

                // The angle-corrected value is the mean plus the angle correction. For example,
                // 35.2 + (-1.3) gives "33.9"; a sum of 0.01 or less prints "--".
                DrawText(g, new Rectangle(Pos5, YPosition, ColPartWidth * 2, DefaultRowHeight),
                    Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos5, YPosition, ColPartWidth * 2, DefaultRowHeight));

                //浇筑面修正后
                if (data1.AveVal + data1.AngleModifyVal + data1.SideModifyVal <= 0.01)
                    str1 = "--";
                else
                    str1 = (data1.AveVal + data1.AngleModifyVal + data1.SideModifyVal).ToString("N1");

                // The face correction is added on top of the angle-corrected value. Continuing the
                // example, 33.9 + 0.5 gives "34.4".
                DrawText(g, new Rectangle(Pos6, YPosition, ColPartWidth * 2, DefaultRowHeight),
                    Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos6, YPosition, ColPartWidth * 2, DefaultRowHeight));

                //测区换算
                if (data1.AreaStrength <= 0.00)
                    str1 = "--";
                else if (data1.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    str1 = part.csMinStrength;
                else if (data1.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    str1 = part.csMaxStrength;
                else
                    str1 = data1.AreaStrength.ToString("N1");

                // A strength of zero or less prints "--". Exact matches with the min or max mask
                // print the member's csMinStrength or csMaxStrength text instead of a number. Any
                // other value prints with one decimal.
                DrawText(g, new Rectangle(Pos7, YPosition, ColPartWidth * 2, DefaultRowHeight),
                   Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos7, YPosition, ColPartWidth * 2, DefaultRowHeight));

                //泵送修正后
                if (data1.AreaStrengthHS <= 0.00)
                    str1 = "--";
                else if (data1.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    str1 = part.csMinStrength;
                else if (data1.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    str1 = part.csMaxStrength;
                else
                    str1 = data1.AreaStrengthHS.ToString("N1");

                // The corrected strength follows the same "--", mask and one-decimal rules, using
                // AreaStrengthHS.
                DrawText(g, new Rectangle(Pos7 + 2 * ColPartWidth, YPosition, right - Pos7 - 2 * ColPartWidth, DefaultRowHeight),
                   Text1, RedBrush, str1, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(RedPen, new Rectangle(Pos7 + 2 * ColPartWidth, YPosition, right - Pos7 - 2 * ColPartWidth, DefaultRowHeight));



                // offset moves to the next area and is compared with AreaCount only after the row
                // is drawn. On the last page of a 23-area member, rows 21 to 23 are drawn and the
                // remaining seven slots stay blank inside the frame.
                ++offset;

                YPosition += DefaultRowHeight;
                if (offset >= part.AreaCount)
                    break;
            }
            // Moves this layout to the member's next slice, so the next Print call starts at
            // offset + AreaCountOfPage.
            _pageInPartOffSet++;

            //绘制备注信息
            YPosition = YPosition2;

            // The footer starts at the fixed grid bottom saved in YPosition2, whatever YPosition
            // reached in the row loop.
            DrawText(g, new Rectangle(XPosition, YPosition, Pos1 - XPosition, DefaultRowHeight),
               Text1, RedBrush, "测量浇筑面", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition, Pos1 - XPosition, DefaultRowHeight));

            string Str11;
            // Combines the test-face strings into the form "A(B、C)", using side strings 1, 2 and
            // 3.
            Str11 = part.GetTestSideString(1);
            Str11 += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(Pos1, YPosition, ColPartWidth * 5, DefaultRowHeight),
               Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1, YPosition, ColPartWidth * 5, DefaultRowHeight));


            DrawText(g, new Rectangle(XPosition, YPosition + DefaultRowHeight, Pos1 - XPosition, DefaultRowHeight),
               Text1, RedBrush, "测试角度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition + DefaultRowHeight, Pos1 - XPosition, DefaultRowHeight));


            // Test angle text is side string 0.
            Str11 = part.GetTestSideString(0);
            DrawText(g, new Rectangle(Pos1, YPosition + DefaultRowHeight, ColPartWidth * 5, DefaultRowHeight),
               Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1, YPosition + DefaultRowHeight, ColPartWidth * 5, DefaultRowHeight));


            DrawText(g, new Rectangle(XPosition, YPosition + 2 * DefaultRowHeight, Pos1 - XPosition, DefaultRowHeight),
               Text1, RedBrush, "泵送混凝土", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition + 2 * DefaultRowHeight, Pos1 - XPosition, DefaultRowHeight));

            // Shows "pumped" or "not pumped" from the member's IsPump flag.
            if (part.IsPump)
                Str11 = "泵送";
            else
                Str11 = "非泵送";
            DrawText(g, new Rectangle(Pos1, YPosition + 2 * DefaultRowHeight, ColPartWidth * 5, DefaultRowHeight),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1, YPosition + 2 * DefaultRowHeight, ColPartWidth * 5, DefaultRowHeight));


            DrawText(g, new Rectangle(Pos1 + ColPartWidth * 5, YPosition, ColPartWidth * 4, DefaultRowHeight),
              Text1, RedBrush, "砼设计等级", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1 + ColPartWidth * 5, YPosition, ColPartWidth * 4, DefaultRowHeight));

            // The automatic design class prints as a backslash; any other class prints its enum
            // name.
            if (part.DesignClass == DesignClass.D自动)
                Str11 = @"\";
            else
                Str11 = part.DesignClass.ToString();
            DrawText(g, new Rectangle(Pos1 + ColPartWidth * 9, YPosition, ColPartWidth * 6, DefaultRowHeight),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1 + ColPartWidth * 9, YPosition, ColPartWidth * 6, DefaultRowHeight));

            DrawText(g, new Rectangle(Pos1 + ColPartWidth * 5, YPosition + DefaultRowHeight, ColPartWidth * 4, DefaultRowHeight),
              Text1, RedBrush, "最大碳化深度", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1 + ColPartWidth * 5, YPosition + DefaultRowHeight, ColPartWidth * 4, DefaultRowHeight));

            // A maximum carbonation of 0.1 or less prints "--". Either way " (mm)" is appended, so
            // an empty value shows as "-- (mm)".
            if (part.CarbMax <= 0.1)
                Str11 = "--";
            else
                Str11 = part.CarbMax.ToString("N1");
            Str11 += " (mm)";
            DrawText(g, new Rectangle(Pos1 + ColPartWidth * 9, YPosition + DefaultRowHeight, ColPartWidth * 6, DefaultRowHeight),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1 + ColPartWidth * 9, YPosition + DefaultRowHeight, ColPartWidth * 6, DefaultRowHeight));


            DrawText(g, new Rectangle(Pos1 + ColPartWidth * 5, YPosition + DefaultRowHeight * 2, ColPartWidth * 4, DefaultRowHeight),
              Text1, RedBrush, "测区强度换算", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1 + ColPartWidth * 5, YPosition + DefaultRowHeight * 2, ColPartWidth * 4, DefaultRowHeight));

            // The curve name is looked up by the member's calculation mode and prefixed with "采用"
            // ("using").
            Str11 = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(Pos1 + ColPartWidth * 9, YPosition + DefaultRowHeight * 2, ColPartWidth * 6, DefaultRowHeight),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos1 + ColPartWidth * 9, YPosition + DefaultRowHeight * 2, ColPartWidth * 6, DefaultRowHeight));

            // The instrument block starts one column left of Pos3 and is three rows tall. Its rows
            // show the model (string 11), serial number (string 10) and calibration value (string
            // 16).
            DrawText(g, new Rectangle(Pos3 - ColPartWidth, YPosition, ColPartWidth , DefaultRowHeight * 3),
             Text1, RedBrush, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3 - ColPartWidth, YPosition, ColPartWidth, DefaultRowHeight * 3));

            DrawText(g, new Rectangle(Pos3 , YPosition, 3*ColPartWidth, DefaultRowHeight),
             Text1, RedBrush, "型　　号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3 , YPosition, 3 * ColPartWidth, DefaultRowHeight));

            Str11 = part.GetStrings(11);
            DrawText(g, new Rectangle(Pos3 + 3 * ColPartWidth, YPosition, 5 * ColPartWidth, DefaultRowHeight),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3 + 3 * ColPartWidth, YPosition, 5 * ColPartWidth, DefaultRowHeight));

            DrawText(g, new Rectangle(Pos3, YPosition + DefaultRowHeight, 3 * ColPartWidth, DefaultRowHeight),
             Text1, RedBrush, "编　　号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3, YPosition + DefaultRowHeight, 3 * ColPartWidth, DefaultRowHeight));

            Str11 = part.GetStrings(10);
            DrawText(g, new Rectangle(Pos3 + 3 * ColPartWidth, YPosition + DefaultRowHeight, 5 * ColPartWidth, DefaultRowHeight),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3 + 3 * ColPartWidth, YPosition + DefaultRowHeight, 5 * ColPartWidth, DefaultRowHeight));

            DrawText(g, new Rectangle(Pos3, YPosition + 2 * DefaultRowHeight, 3 * ColPartWidth, DefaultRowHeight),
             Text1, RedBrush, "率 定 值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3, YPosition + 2 * DefaultRowHeight, 3 * ColPartWidth, DefaultRowHeight));

            Str11 = part.GetStrings(16);
            DrawText(g, new Rectangle(Pos3 + 3 * ColPartWidth, YPosition + 2 * DefaultRowHeight, 5 * ColPartWidth, DefaultRowHeight),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos3 + 3 * ColPartWidth, YPosition + 2 * DefaultRowHeight, 5 * ColPartWidth, DefaultRowHeight));


            // The remarks box runs from Pos6 to the right margin and is five rows tall. It is
            // left-aligned so multi-line remark text reads naturally.
            DrawText(g, new Rectangle(Pos6, YPosition, ColPartWidth, DefaultRowHeight*5),
             Text1, RedBrush, "备\n\n注", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(Pos6, YPosition, ColPartWidth, DefaultRowHeight*5));

            Str11 = part.GetStrings(1);//获取备注信息
            DrawText(g, new Rectangle(Pos6+ColPartWidth, YPosition, right-Pos6- ColPartWidth, DefaultRowHeight*5),
              Text1, RedBrush, Str11, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(RedPen, new Rectangle(Pos6+ColPartWidth, YPosition, right - Pos6 - ColPartWidth, DefaultRowHeight * 5));
            // Jumps past the three footer rows. The strength and standard rows that follow sit
            // left of Pos6, beside the lower two rows of the remarks box.
            YPosition += 3 * DefaultRowHeight;

            DrawText(g, new Rectangle(XPosition, YPosition, Pos1 - XPosition, DefaultRowHeight),
            Text1, RedBrush, "强度(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition, Pos1 - XPosition, DefaultRowHeight));

            // The conclusion text spans from Pos1 to Pos6.
            Str11 = part.PartConclusion;
            DrawText(g, new Rectangle(Pos1, YPosition, Pos6 - Pos1, DefaultRowHeight),
            Text1, RedBrush, Str11, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(RedPen, new Rectangle(Pos1, YPosition, Pos6 - Pos1, DefaultRowHeight));

            YPosition += DefaultRowHeight;
            DrawText(g, new Rectangle(XPosition, YPosition, Pos1 - XPosition, DefaultRowHeight),
            Text1, RedBrush, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(RedPen, new Rectangle(XPosition, YPosition, Pos1 - XPosition, DefaultRowHeight));

            // The standard name is the project's spec string at index 0.
            Str11 = prj.GetSpecName(0);
            DrawText(g, new Rectangle(Pos1, YPosition, Pos6 - Pos1, DefaultRowHeight),
            Text1, RedBrush, Str11, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(RedPen, new Rectangle(Pos1, YPosition, Pos6 - Pos1, DefaultRowHeight));


            YPosition += DefaultRowHeight;
            // Signature labels sit at 1, 6 and 11 column units from the left edge. The tester
            // label always prints; the reviewer and approver labels depend on settings 2 and 3.
            DrawText(g, new Rectangle(XPosition + ColPartWidth, YPosition, 3 * ColPartWidth, DefaultRowHeight),
               Text1, RedBrush, "检测:", PartPrintFormat.Alignment.Left);
            if (GetSetting(2))
                DrawText(g, new Rectangle(XPosition + 6 * ColPartWidth, YPosition, 3 * ColPartWidth, DefaultRowHeight),
                    Text1, RedBrush, "复核:", PartPrintFormat.Alignment.Left);
            if (GetSetting(3))
                DrawText(g, new Rectangle(XPosition + 11 * ColPartWidth, YPosition, 3 * ColPartWidth, DefaultRowHeight),
                    Text1, RedBrush, "审核:", PartPrintFormat.Alignment.Left);


            // Name positions are 40 to the right of each label's start.
            int XXX1 = XPosition + ColPartWidth + 40;
            int XXX2 = XPosition + 6 * ColPartWidth + 40;
            int XXX3 = XPosition + 11 * ColPartWidth + 40;

            // Typed names (setting 4) take precedence. Signature images (setting 5) print only
            // when typed names are off. Both keep the same setting 2 and setting 3 gating for
            // reviewer and approver.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(XXX1, YPosition, 3 * ColPartWidth, DefaultRowHeight),
                       Text1, RedBrush, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(XXX2, YPosition, 3 * ColPartWidth, DefaultRowHeight),
                           Text1, RedBrush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(XXX3, YPosition, 3 * ColPartWidth, DefaultRowHeight),
                           Text1, RedBrush, part.GetPersons(2), PartPrintFormat.Alignment.Left);
            }
            else
                if (GetSetting(5))
                {
                    PrintImage(g, XXX1, YPosition, part.GetPersonPath(0));
                    if (GetSetting(2))
                        PrintImage(g, XXX2, YPosition, part.GetPersonPath(1));
                    if (GetSetting(3))
                        PrintImage(g, XXX3, YPosition, part.GetPersonPath(2));
                }


            DateTime dtm = DateTime.Now;

            Str11 = "浇筑日期:";
            // A missing pour time prints "----". Otherwise the date is printed as year年month月day日,
            // with no leading zeros on month and day.
            if (part.PourTime == null)
            {
                Str11 += "----";
            }
            else
            {
                dtm = (DateTime)part.PourTime;
                Str11 += dtm.ToString("yyyy年M月d日");
            }
            // The pour date starts 13 column units past Pos1, and the test date starts 20 column
            // units past Pos1.
            DrawText(g, new Rectangle(Pos1 + 13 * ColPartWidth, YPosition, 3 * ColPartWidth, DefaultRowHeight),
                Text1, RedBrush, Str11, PartPrintFormat.Alignment.Left);

            Str11 = "检测日期:";
            if (part.TestTime == null)
            {
                Str11 += "----";
            }
            else
            {
                dtm = (DateTime)part.TestTime;
                Str11 += dtm.ToString("yyyy年M月d日");
                // The age in days is appended only when the test time exists and Days is positive.
                if (part.Days > 0)
                    Str11 += string.Format("　(龄期:{0}天)", part.Days);
            }
            DrawText(g, new Rectangle(Pos1 + 20 * ColPartWidth, YPosition, 3 * ColPartWidth, DefaultRowHeight),
                  Text1, RedBrush, Str11, PartPrintFormat.Alignment.Left);

            // Disposes the fonts, brush, pen and string format created at the top of this method.
            Title1.Dispose();
            Text1.Dispose();
            Text2.Dispose();
            RedPen.Dispose();
            RedBrush.Dispose();
            CenterFormat.Dispose();
        }


        #endregion
    }
}
