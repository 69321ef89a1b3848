/*
 * Draws one landscape page of a rebound-hammer record sheet for a structural member on each call
 * to Print, using project data from CProject, member data from CPartData and the graphics in
 * PrintPageEventArgs. A member with more measurement areas than fit on one page is split over
 * several pages. The page index _pageInPartOffSet chooses which slice of areas is drawn and is
 * advanced at the end of each call, and HasMorePages tells the print loop to call again. Every
 * page repeats the headings, party block, table header and footer, and only the area rows change.
 * The page index and the printed page counter PageOffSet live on the object, and nothing in Print
 * resets them, so one instance carries them across the whole job.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    // ==========================================================================
    /// <summary>
    /// 横向格式04：江苏镇江打印格式
    /// </summary>
    // ==========================================================================
    [Serializable]
    public class PartPrintH04 : PartPrintFormat
    {
        /// <summary>
        /// 初始化一个 <see cref="PartPrintH04"/> 类的新实例。
        /// </summary>
        public PartPrintH04()
        {
            // Display name and descriptive note for this format; _isTransversePrint marks it as a
            // landscape layout.
            _name = "横向04-江苏镇江";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n其他说明：";
            _isTransversePrint = true;

            // Ten areas per page sets the number of data rows, the height of the table frame and
            // where the footer begins, even on a last page that holds fewer areas.
            _areaCountOfPage = 10;
            // Starting values for the counters that Print advances: PageOffSet feeds the printed
            // page number, and PageInPartOffSet selects which slice of the member's areas comes
            // next.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// 打印构件：单个构件的打印，由多个PrintPage组成
        /// </summary>
        // ----------------------------------------------------------------------
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // All positions are absolute pixels inside the margin box; x and rX bound every row
            // horizontally, and offY moves down the page as each band is drawn.
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            int rX = e.MarginBounds.Right;

            // nLineHight is the height of every text row. nAreaHight is used as the width of one
            // rebound-reading column and as the unit for most other column widths. nAreaWidth is
            // the height of the two title lines.
            int nLineHight = 25;
            int nAreaWidth = 30;
            int nAreaHight = 28;

            int nColWidth = rX - x; //每一列的宽度

            // 创建字体
            Graphics gs = e.Graphics;
            Font ftTit = new Font("宋体", 16, FontStyle.Bold);
            Font ftText = new Font("宋体", 11);
            Font ftDgList = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen myPen = new Pen(brush);
            StringFormat sfTit = new StringFormat();
            sfTit.Alignment = StringAlignment.Center;
            sfTit.LineAlignment = StringAlignment.Center;
            sfTit.FormatFlags = StringFormatFlags.LineLimit;
            // 
            int offX = x;
            int offY = y;
            // Index of the first area on this page is the page index times the areas per page, so
            // page 2 with 10 per page starts at area 20. nOffSetOld then advances once for each
            // row drawn.
            int nOffSetOld = _pageInPartOffSet * AreaCountOfPage;
            int nOffSet = nOffSetOld;
            string strText;

            // 检查是否有更多的内容
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // 绘制页头
            int nPageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // The page number is printed only when TableSets[1] is set, and then only if the
            // member spans several pages or TableSets[0] is off. It appears 40 pixels above the
            // top margin, right-aligned, as PageOffSet + 1 of TotalPageCount. PageOffSet advances
            // only when a number is actually printed.
            if ((nPageCount > 1 || TableSets[0] == false) && TableSets[1] == true)
            {
                // 绘制页数
                string strPageText = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(gs, new Rectangle(rX - 300, offY - 40, 300, nLineHight),
                         ftText, brush, strPageText, Alignment.Right);
                PageOffSet++;
            }

            // Two title lines, each nAreaWidth high: first the text of BaseUnitTable.Field_Name in
            // bold, then the sheet title in the larger title font.
            DrawText(gs, new Rectangle(offX, offY, nColWidth, nAreaWidth), ftDgList,
                     brush, BaseUnitTable.Field_Name, Alignment.Center);
            offY += nAreaWidth;
            DrawText(gs, new Rectangle(offX, offY, nColWidth, nAreaWidth), ftTit,
                     brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            offY += nAreaWidth;
            sfTit.Alignment = StringAlignment.Near;
            sfTit.FormatFlags = StringFormatFlags.LineLimit;
            // 绘制特征值

            offY += 30;
            // Party block of three rows, starting 30 pixels below the titles. The left column
            // holds the client, project name and member name. The right column starts 250 pixels
            // left of the right margin and holds the supervisor, owner and contractor taken from
            // the project's basic strings.
            DrawText(gs, new Rectangle(offX, offY, nColWidth, nLineHight), ftText, brush,
                     "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            DrawText(gs, new Rectangle(rX - 250, offY, 300, nLineHight), ftText, brush,
                     "监理单位:" + prj.GetBasicString(9), Alignment.Left);
            offY += nLineHight;
            DrawText(gs, new Rectangle(offX, offY, nColWidth, nLineHight), ftText, brush,
                     "工程名称:" + prj.PrjName, Alignment.Left);
            DrawText(gs, new Rectangle(rX - 250, offY, 300, nLineHight), ftText, brush,
                     "建设单位:" + prj.GetBasicString(4), Alignment.Left);
            offY += nLineHight;
            DrawText(gs, new Rectangle(offX, offY, nColWidth, nLineHight), ftText, brush,
                     "构件名称:" + part.PartName, Alignment.Left);
            DrawText(gs, new Rectangle(rX - 250, offY, 300, nLineHight), ftText, brush,
                     "施工单位:" + prj.GetBasicString(7), Alignment.Left);
            offY += nLineHight;
            // Outer frame of the table covers two header rows plus one row per area slot, 12 rows
            // of 25 = 300 pixels with 10 areas. Drawing it at full height keeps unused slots on
            // the last page framed.
            gs.DrawRectangle(myPen, new Rectangle(offX, offY, nColWidth,
                              (_areaCountOfPage + 2) * nLineHight));

            // Column edges are built from nAreaHight = 28. After a 100-pixel label strip come
            // sixteen reading columns (448 pixels), then Rm 56, carbonation 112 in two
            // sub-columns, angle-corrected 56 and pour-face-corrected 56. That puts offR5 at x +
            // 828, and the strength column takes whatever width remains up to rX. offL2 splits the
            // label strip into member and area columns of 50 pixels each.
            int offL1 = offX + 100; //测区列的左边
            int offL2 = offX + 50;
            int offR1 = offL1 + nAreaHight * 16;
            int offR2 = offR1 + nAreaHight * 2;
            int offR3 = offR2 + nAreaHight * 4;
            int offR4 = offR3 + nAreaHight * 2;
            int offR5 = offR4 + nAreaHight * 2;

            //绘制编号列
            DrawText(gs, new Rectangle(offX, offY, 100, nLineHight),
                     ftText, brush, "编  号", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offX, offY, 100, nLineHight));

            //绘制回弹值列
            DrawText(gs, new Rectangle(offL1, offY, nAreaHight * 16,
                                       nLineHight), ftText, brush,
                     "回           弹           值", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offL1, offY, nAreaHight * 16,
                                                  nLineHight));
            // Rm, angle-corrected and pour-face-corrected headings are two rows tall because they
            // have no sub-columns. Carbonation and strength take one row, with sub-headings in the
            // second.
            DrawText(gs, new Rectangle(offR1, offY, nAreaHight * 2, 2 * nLineHight),
                     ftText, brush, "Rm", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR1, offY, nAreaHight * 2,
                                                  2 * nLineHight));

            //绘制碳化深度
            DrawText(gs, new Rectangle(offR2, offY, nAreaHight * 4, nLineHight),
                     ftText, brush, "碳化深度(mm)", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR2, offY, nAreaHight * 4,
                                                  nLineHight));
            // Carbonation sub-headings: the measured value of each area and the value used in
            // calculation.
            DrawText(gs, new Rectangle(offR2, offY + nLineHight, nAreaHight * 2,
                                       nLineHight), ftText, brush, "测值", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR2, offY + nLineHight,
                                                  nAreaHight * 2, nLineHight));
            DrawText(gs, new Rectangle(offR2 + 2 * nAreaHight, offY + nLineHight,
                                       nAreaHight * 2, nLineHight), ftText, brush, "计算",
                     Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR2 + 2 * nAreaHight,
                              offY + nLineHight, nAreaHight * 2, nLineHight));

            ////绘制角度修正后
            DrawText(gs, new Rectangle(offR3, offY, nAreaHight * 2, 2 * nLineHight), ftText,
                     brush, "角  度\n修正后", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR3, offY, nAreaHight * 2,
                                                  2 * nLineHight));

            //绘制浇筑面修正后
            DrawText(gs, new Rectangle(offR4, offY, nAreaHight * 2, 2 * nLineHight), ftText,
                     brush, "浇筑面\n修正后", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR4, offY, nAreaHight * 2,
                                                  2 * nLineHight));

            //绘制测区强度值
            DrawText(gs, new Rectangle(offR5, offY, rX - offR5, nLineHight), ftText,
                     brush, "测区强度值(MPa)", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR5, offY, rX - offR5,
                                                  nLineHight));
            DrawText(gs, new Rectangle(offR5, offY + nLineHight, nAreaHight * 2, nLineHight),
                             ftText, brush, "换算值", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR5, offY + nLineHight,
                                                  nAreaHight * 2, nLineHight));
            // The second strength sub-heading depends on the correction mode. It is the
            // pump-correction label when pumping correction is enabled for the project and the
            // member's XinModify is not positive, and the comparison-correction label otherwise.
            // The column beneath always shows AreaStrengthHS; only the heading changes.
            if (prj.IsDisablePumpingCorrection() == false && part.XinModify <= 0)
            {
                DrawText(gs, new Rectangle(offR5 + 2 * nAreaHight, offY + nLineHight,
                                           rX - offR5 - 2 * nAreaHight, nLineHight), ftText,
                         brush, "泵送修正后", Alignment.Center);
            }
            else
                DrawText(gs, new Rectangle(offR5 + 2 * nAreaHight, offY + nLineHight,
                                           rX - offR5 - 2 * nAreaHight, nLineHight), ftText,
                         brush, "比对修正后", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR5 + 2 * nAreaHight,
                              offY + nLineHight, rX - offR5 - 2 * nAreaHight, nLineHight));

            // Second header row: member and area labels in the label strip, then the reading
            // numbers 1 to 16 above the reading columns.
            offY += nLineHight;
            //绘制构建与测区这里只是绘制框，没有填空
            DrawText(gs, new Rectangle(offX, offY, 50, nLineHight),
                     ftText, brush, "构件", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offX, offY, 50,
                                                  nLineHight));
            // Vertical divider between the member and area columns. It runs from the second header
            // row down through all area slots, (_areaCountOfPage + 1) rows, because the member
            // cell below is one merged cell with no horizontal lines of its own.
            gs.DrawLine(myPen, new Point(offX + 50, offY), new Point(offX + 50,
                                                                          offY + (_areaCountOfPage + 1) * nLineHight));
            DrawText(gs, new Rectangle(offL2, offY, 50, nLineHight),
                     ftText, brush, "测区", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offL2, offY, 50,
                                                  nLineHight));

            // 绘制测区数值

            for (int i = 0; i < 16; i++)
            {
                strText = string.Format("{0}", i + 1);
                DrawText(gs, new Rectangle(offL1 + i * nAreaHight, offY, nAreaHight,
                                           nLineHight),
                         ftText, brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offL1 + i * nAreaHight, offY, nAreaHight,
                                                      nLineHight));
            }

            offY += nLineHight;

            //开始填充测区与数
            DrawText(gs, new Rectangle(offX, offY, 50,
                                       _areaCountOfPage * nLineHight), ftText, brush, part.PartID,
                     Alignment.Center);
            // The member ID is drawn once, in a cell as tall as all area slots. nY marks the
            // bottom of the full slot block, so the footer sits at the same height on every page
            // even when the last page draws fewer rows.
            int nY = offY + _areaCountOfPage * nLineHight;
            // Draws one row per area, stopping early when the member's areas run out. With 25
            // areas, page 2 draws areas 20 to 24 and breaks after the fifth row.
            for (int nAreaOffset = 0; nAreaOffset < _areaCountOfPage; nAreaOffset++)
            {
                //绘制测区列
                strText = string.Format("{0}", nOffSetOld + 1);
                DrawText(gs, new Rectangle(offL2, offY, 50, nLineHight), ftText, brush,
                         strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offL2, offY, 50,
                                                      nLineHight));

                //绘制数据
                CAreaData area = new CAreaData();
                // Row data for the area at the running index.
                area = part.GetArea(nOffSetOld);
                ////绘制回弹值
                for (int i = 0; i < 16; i++)
                {
                    // A negative reading marks an empty slot and prints as "--"; other readings
                    // print as whole numbers.
                    if (area.GetRebondDataAt(i) < 0)
                        strText = "--";
                    else
                    {
                        int nRebond = area.GetRebondDataAt(i);
                        strText = nRebond.ToString();
                    }

                    DrawText(gs, new Rectangle(offL1 + i * nAreaHight, offY, nAreaHight,
                                               nLineHight), ftText, brush, strText,
                             Alignment.Center);
                    gs.DrawRectangle(myPen, new Rectangle(offL1 + i * nAreaHight, offY, nAreaHight,
                                                          nLineHight));
                }
                ////绘制Rm
                if (area.AveVal <= 0.01)
                    strText = "--";
                else
                    strText = area.AveVal.ToString("N1");
                // Rm is the area's AveVal with one decimal; a value at or below 0.01 prints "--".
                DrawText(gs, new Rectangle(offR1, offY, nAreaHight * 2, nLineHight), ftText,
                         brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offR1, offY, nAreaHight * 2,
                                                      nLineHight));

                ////绘制碳化深度测值
                strText = area.GetAveCarb();
                // The measured carbonation column always shows the area's own average string.
                DrawText(gs, new Rectangle(offR2, offY, nAreaHight * 2, nLineHight),
                         ftText, brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offR2, offY, nAreaHight * 2,
                                                      nLineHight));
                //绘制碳化深度对位
                if (part.PartEva == PartEvaluation.HYDEC_BY_AREAS)
                    strText = area.GetAveCarb();
                else
                    strText = part.GetAveCarb();
                // The calculated carbonation comes from the area itself when the member is
                // evaluated by areas (HYDEC_BY_AREAS). Otherwise the member-wide average is
                // repeated on every row.
                DrawText(gs, new Rectangle(offR2 + 2 * nAreaHight, offY, nAreaHight * 2,
                                           nLineHight), ftText, brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offR2 + 2 * nAreaHight, offY,
                                                      nAreaHight * 2, nLineHight));

                //绘制角度修正后
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    strText = "--";
                else
                    strText = (area.AveVal + area.AngleModifyVal).ToString("N1");
                // Angle-corrected value = AveVal + AngleModifyVal, for example 35.2 + (-1.3) =
                // 33.9. A sum at or below 0.01 prints "--".
                DrawText(gs, new Rectangle(offR3, offY, nAreaHight * 2, nLineHight),
                         ftText, brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offR3, offY, nAreaHight * 2,
                                                      nLineHight));

                //绘制浇筑面修正后
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    strText = "--";
                else
                    strText = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                // The pour-face-corrected value adds SideModifyVal on top, for example 33.9 + 0.5
                // = 34.4, with the same "--" rule.
                DrawText(gs, new Rectangle(offR4, offY, nAreaHight * 2, nLineHight),
                         ftText, brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offR4, offY, nAreaHight * 2,
                                                      nLineHight));

                //绘制测区强度值
                if (area.AreaStrength <= 0)
                    strText = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strText = part.csMinStrength; //注意不要使用-2，因为这个值等于-2的时候表示不参与计算
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strText = part.csMaxStrength;
                else strText = area.AreaStrength.ToString("N1");
                // Converted strength: a non-positive value prints "--". A value equal to
                // STRENGTH_MIN_MASK or STRENGTH_MAX_MASK prints the member's csMinStrength or
                // csMaxStrength text in place of a number. Any other value prints with one
                // decimal.
                DrawText(gs, new Rectangle(offR5, offY, nAreaHight * 2, nLineHight),
                         ftText, brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offR5, offY, nAreaHight * 2,
                                                      nLineHight));

                //绘制测区强度值修正
                if (area.AreaStrengthHS <= 0)
                    strText = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    strText = part.csMinStrength; //注意不要使用-2，因为这个值等于-2的时候表示不参与计算
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    strText = part.csMaxStrength;
                else strText = area.AreaStrengthHS.ToString("N1");
                // Corrected strength AreaStrengthHS follows the same rules as the converted value,
                // in the sub-column that fills out to the right margin.
                DrawText(gs, new Rectangle(offR5 + 2 * nAreaHight, offY, rX - offR5 - 2 * nAreaHight,
                                           nLineHight), ftText, brush, strText, Alignment.Center);
                gs.DrawRectangle(myPen, new Rectangle(offR5 + 2 * nAreaHight, offY,
                                                      rX - offR5 - 2 * nAreaHight, nLineHight));

                nOffSetOld++;
                offY += nLineHight;

                // The loop stops once the index reaches AreaCount, so no area past the end is
                // requested. After the loop, the page index advances so that the next call for
                // this member draws the next slice.
                if (nOffSetOld >= part.AreaCount)
                    break;
            }

            // 迭代下一页数据

            _pageInPartOffSet++;
            // 绘制页尾
            offY = nY;

            ////绘制第一行
            DrawText(gs, new Rectangle(offX, offY, offL1 - offX, nLineHight), ftText, brush,
                     "测量浇筑面",
                     Alignment.Center);
            // The footer starts at nY. The left block has three rows, each a label in the
            // 100-pixel strip followed by a value five reading columns (140 pixels) wide.
            gs.DrawRectangle(myPen, new Rectangle(offX, offY, offL1 - offX, nLineHight));
            // Pour-face text: GetTestSideString(1), followed by entries 2 and 3 in parentheses,
            // joined by 、.
            strText = part.GetTestSideString(1);
            strText += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(gs, new Rectangle(offL1, offY, 5 * nAreaHight, nLineHight), ftText, brush,
                     strText,
                     Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offL1, offY, 5 * nAreaHight, nLineHight));
            //绘制第二行
            DrawText(gs, new Rectangle(offX, offY + nLineHight, offL1 - offX, nLineHight),
                     ftText, brush, "测试角度", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offX, offY + nLineHight, offL1 - offX, nLineHight));
            // Test angle text comes from GetTestSideString(0).
            strText = part.GetTestSideString(0);
            DrawText(gs, new Rectangle(offL1, offY + nLineHight, 5 * nAreaHight,
                                       nLineHight),
                     ftText, brush, strText, Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offL1, offY + nLineHight, 5 * nAreaHight,
                                                  nLineHight));
            //绘制第三行
            DrawText(gs, new Rectangle(offX, offY + 2 * nLineHight, offL1 - offX, nLineHight),
                     ftText, brush, "泵送混凝土", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offX, offY + 2 * nLineHight, offL1 - offX,
                                                  nLineHight));

            // The third row states whether the member's concrete was pumped, from IsPump.
            if (part.IsPump)
                strText = "泵送";
            else
                strText = "非泵送";
            DrawText(gs, new Rectangle(offL1, offY + 2 * nLineHight, 5 * nAreaHight,
                                       nLineHight),
                     ftText, brush, strText, Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offL1, offY + 2 * nLineHight,
                                                  5 * nAreaHight, nLineHight));

            //设计砼等级
            DrawText(gs,
                     new Rectangle(offL1 + 5 * nAreaHight, offY, 4 * nAreaHight, nLineHight),
                     ftText,
                     brush, "砼设计等级", Alignment.Center);
            // The middle block starts five columns right of offL1: a 4-column label, then a
            // 6-column value. It ends at offL1 + 15 × 28 = offL1 + 420, exactly where the
            // rebound-hammer block begins at offR1 - nAreaHight.
            gs.DrawRectangle(myPen, new Rectangle(offL1 + 5 * nAreaHight, offY, 4 * nAreaHight,
                                                  nLineHight));
            // An INVALID design class prints a single backslash; any other value prints its enum
            // name.
            if (part.DesignClass == DesignClass.INVALID)
                strText = "\\";
            else
                strText = part.DesignClass.ToString();
            DrawText(gs, new Rectangle(offL1 + 9 * nAreaHight, offY, 6 * nAreaHight,
                                       nLineHight),
                     ftText, brush, strText, Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offL1 + 9 * nAreaHight, offY,
                                                  6 * nAreaHight, nLineHight));

            //碳化深度最大值
            DrawText(gs, new Rectangle(offL1 + 5 * nAreaHight, offY + nLineHight,
                                       4 * nAreaHight, nLineHight), ftText, brush,
                     "最大碳化深度", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offL1 + 5 * nAreaHight, offY + nLineHight,
                                                  4 * nAreaHight, nLineHight));
            // A maximum carbonation at or below 0.1 prints "--", and the unit is always appended.
            // So 2.36 becomes "2.4 (mm)", and no value becomes "-- (mm)".
            if (part.CarbMax <= 0.1)
                strText = "--";
            else
                strText = part.CarbMax.ToString("N1");
            strText += " (mm)";
            DrawText(gs,
                     new Rectangle(offL1 + 9 * nAreaHight, offY + nLineHight, 6 * nAreaHight,
                                   nLineHight), ftText, brush, strText, Alignment.Center);
            gs.DrawRectangle(myPen,
                             new Rectangle(offL1 + 9 * nAreaHight, offY + nLineHight,
                                           6 * nAreaHight,
                                           nLineHight));

            //测区状态换算
            DrawText(gs,
                     new Rectangle(offL1 + 5 * nAreaHight, offY + 2 * nLineHight,
                                   4 * nAreaHight, nLineHight), ftText, brush,
                     "测区强度换算", Alignment.Center);
            gs.DrawRectangle(myPen,
                             new Rectangle(offL1 + 5 * nAreaHight, offY + 2 * nLineHight,
                                           4 * nAreaHight,
                                           nLineHight));
            // The conversion-curve name is looked up on the project by the member's CalMode and
            // prefixed with 采用.
            strText = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(gs,
                     new Rectangle(offL1 + 9 * nAreaHight, offY + 2 * nLineHight,
                                   6 * nAreaHight, nLineHight), ftText, brush, strText,
                     Alignment.Center);
            gs.DrawRectangle(myPen,
                             new Rectangle(offL1 + 9 * nAreaHight, offY + 2 * nLineHight,
                                           6 * nAreaHight,
                                           nLineHight));
            //回弹仪型号
            DrawText(gs, new Rectangle(offR1 - nAreaHight, offY, nAreaHight,
                                       3 * nLineHight), ftText, brush, "回\n弹\n仪",
                     Alignment.Center);
            // Instrument block: a vertical label one column wide and three rows tall, then a
            // 3-column label and a 5-column value. It ends at offR1 + 224, which equals offR4,
            // where the notes box begins.
            gs.DrawRectangle(myPen, new Rectangle(offR1 - nAreaHight, offY, nAreaHight,
                                                  3 * nLineHight));
            DrawText(gs, new Rectangle(offR1, offY, 3 * nAreaHight, nLineHight), ftText,
                     brush, "型　　号", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR1, offY, 3 * nAreaHight,
                                                  nLineHight));
            // Model, number and calibration value come from the member's GetStrings entries 11, 10
            // and 16, matching the labels beside them.
            strText = part.GetStrings(11);
            DrawText(gs, new Rectangle(offR1 + 3 * nAreaHight, offY, 5 * nAreaHight,
                                       nLineHight),
                     ftText, brush, strText, Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR1 + 3 * nAreaHight, offY,
                                                  5 * nAreaHight, nLineHight));
            //编号
            DrawText(gs,
                     new Rectangle(offR1, offY + nLineHight, 3 * nAreaHight, nLineHight),
                     ftText,
                     brush, "编　　号", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR1, offY + nLineHight, 3 * nAreaHight,
                                                  nLineHight));
            strText = part.GetStrings(10);
            DrawText(gs, new Rectangle(offR1 + 3 * nAreaHight, offY + nLineHight,
                                       5 * nAreaHight, nLineHight), ftText, brush, strText,
                     Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR1 + 3 * nAreaHight, offY + nLineHight,
                                                  5 * nAreaHight, nLineHight));

            //率定值
            DrawText(gs, new Rectangle(offR1, offY + 2 * nLineHight, 3 * nAreaHight, nLineHight),
                     ftText, brush, "率 定 值", Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR1, offY + 2 * nLineHight, 3 * nAreaHight,
                                                  nLineHight));
            strText = part.GetStrings(16);
            DrawText(gs, new Rectangle(offR1 + 3 * nAreaHight, offY + 2 * nLineHight,
                                       5 * nAreaHight, nLineHight), ftText, brush, strText,
                     Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offR1 + 3 * nAreaHight,
                              offY + 2 * nLineHight, 5 * nAreaHight, nLineHight));

            //备注 
            DrawText(gs, new Rectangle(offR4, offY, nAreaHight, 5 * nLineHight),
                     ftText, brush, "备\n\n注", Alignment.Center);
            // Notes box at offR4, five rows tall and reaching the right margin. It covers the
            // three instrument rows plus the strength and standard rows, with GetStrings(1) drawn
            // left-aligned inside.
            gs.DrawRectangle(myPen, new Rectangle(offR4, offY, nAreaHight,
                                                  5 * nLineHight));
            strText = part.GetStrings(1);
            DrawText(gs, new Rectangle(offR4 + nAreaHight, offY, rX - offR4 - nAreaHight,
                                       5 * nLineHight), ftText, brush, strText, Alignment.Left);
            gs.DrawRectangle(myPen,
                             new Rectangle(offR4 + nAreaHight, offY,
                                           rX - offR4 - nAreaHight, 5 * nLineHight));

            // The strength and standard rows sit below the first three footer rows and span offL1
            // to offR4, so they stop at the notes box.
            offY += 3 * nLineHight;
            DrawText(gs, new Rectangle(offX, offY, offL1 - offX, nLineHight), ftText, brush,
                     "强度(MPa)",
                     Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offX, offY, offL1 - offX, nLineHight));

            //构建强度换算值
            strText = part.PartConclusion;
            // Member strength conclusion text, drawn left-aligned.
            DrawText(gs, new Rectangle(offL1, offY, offR4 - offL1, nLineHight), ftText, brush,
                     strText, Alignment.Left);
            gs.DrawRectangle(myPen, new Rectangle(offL1, offY, offR4 - offL1, nLineHight));

            ////绘制执行标准
            offY += nLineHight;
            DrawText(gs, new Rectangle(offX, offY, offL1 - offX, nLineHight), ftText, brush,
                     "执行标准",
                     Alignment.Center);
            gs.DrawRectangle(myPen, new Rectangle(offX, offY, offL1 - offX, nLineHight));

            // Name of the applied standard, taken from the project's GetSpecName(0).
            strText = prj.GetSpecName(0);
            DrawText(gs, new Rectangle(offL1, offY, offR4 - offL1, nLineHight), ftText,
                     brush, strText, Alignment.Left);
            gs.DrawRectangle(myPen, new Rectangle(offL1, offY, offR4 - offL1, nLineHight));

            ////绘制承包人
            offY += nLineHight;
            // Signature row below the standard. Labels sit 1, 6 and 11 columns from the left edge,
            // and the reviewer label appears only when GetSetting(2) is on.
            DrawText(gs, new Rectangle(offX + nAreaHight, offY, 3 * nAreaHight, nLineHight), ftText,
                     brush, "检测:", Alignment.Left);
            if (GetSetting(2))
            {
                DrawText(gs, new Rectangle(offX + 6 * nAreaHight, offY, 3 * nAreaHight, nLineHight),
                         ftText, brush, "复核:", Alignment.Left);
            }
            DrawText(gs,
                     new Rectangle(offX + 11 * nAreaHight, offY, 3 * nAreaHight, nLineHight),
                     ftText,
                     brush, "负责人:", Alignment.Left);

            // Value positions just past each label: 40 pixels after the two short labels and 60
            // after the longer 负责人 label.
            int nX = offX + nAreaHight + 40;
            int nX2 = offX + 6 * nAreaHight + 40;
            int nX1 = offX + 11 * nAreaHight + 60;
            // Typed names (GetSetting(4)) take priority over signature images (GetSetting(5)), and
            // with neither set the row shows labels only. Index 0 is the tester, 1 the reviewer
            // and 2 the person in charge, for both names and image paths. The reviewer is skipped
            // unless GetSetting(2) is on.
            if (GetSetting(4))
            {
                DrawText(gs, new Rectangle(nX, offY, 3 * nAreaHight, nLineHight), ftText,
                         brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(gs, new Rectangle(nX2, offY, 3 * nAreaHight, nLineHight), ftText,
                             brush,
                             part.GetPersons(1), Alignment.Left);
                DrawText(gs, new Rectangle(nX1, offY, 3 * nAreaHight, nLineHight), ftText,
                         brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(gs, nX, offY, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(gs, nX2, offY, part.GetPersonPath(1));
                PrintImage(gs, nX1, offY, part.GetPersonPath(2));
            }

            ////绘制检测日期
            DateTime tm = DateTime.Now;
            strText = "检测日期:";
            // TestTime is nullable. With no date the row prints "----"; otherwise it prints the
            // year, month and day with month and day shown without leading zeros.
            if (part.TestTime == null)
            {
                strText += "----";
            }
            else
            {
                tm = (DateTime)part.TestTime;
                strText += tm.ToString("yyyy年M月d日");
            }

            // The test date shares the signature row and is right-aligned across the full width,
            // so it ends at the right margin.
            DrawText(gs, new Rectangle(offX, offY,
                         nColWidth, nLineHight), ftText, brush,
                     strText, Alignment.Right);

            // 释放字体
            ftTit.Dispose();
            ftText.Dispose();
            sfTit.Dispose();
            ftDgList.Dispose();
            myPen.Dispose();
            brush.Dispose();
        }
    }
}
