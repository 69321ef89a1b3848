/*
 * Draws one landscape sheet of a rebound-hammer record for a part on each PrintPage call, taking
 * project fields from CProject and member and area values from CPartData. Print builds a fixed
 * grid from the page margins: a heading, three lines of project details, a two-row column header,
 * up to ten area rows, then a footer with test conditions, instrument data, remarks, the
 * conclusion, the standard and signatures. The paging state lives in the instance.
 * _pageInPartOffSet picks which block of areas to print and moves on after each sheet, and
 * PageOffSet counts the sheets that carry a page label. HasMorePages is set before any drawing, so
 * the printing framework calls Print again until the last block of areas has been printed.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing;

using DataModule;
namespace PrintModule
{
    //横向打印01-浙江富阳
    [Serializable]
    public class PartPrintH01:PartPrintFormat
    {
        /// <summary>
        /// Fixes what this format needs: landscape output, ten area rows per sheet and the page
        /// counters at their starting values. The name and note are display text for this format.
        /// </summary>
        public PartPrintH01()
        {
            _name = "横向01-浙江富阳";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-17\r\n";

            // Marks the format as landscape.
            _isTransversePrint = true;
            // The body height, the member cell, the divider line and the area loop bound all
            // derive from this count of 10.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws one sheet for part and sets e.HasMorePages. Every sheet repeats the whole frame,
        /// header and footer, and only the area rows change with the page offset. Each call uses up
        /// one block of AreaCountOfPage areas, so the same instance must handle all PrintPage
        /// events for one part.
        /// </summary>
        public override void Print(CProject prj,CPartData part, PrintPageEventArgs e)
        {
            //
            // from A4 size prin-page space.
            //
            int x_ptBegin = e.MarginBounds.Left;
            int y_ptBegin = e.MarginBounds.Top;
            int x_ptEnd = e.MarginBounds.Right;

            // Ordinary lines and table cells are 25 high, heading lines move down by 30, and each
            // of the 16 rebound cells is 28 wide. Every column position below is built from these
            // numbers.
            int  nNormalDelta = 25;
            int nTableDelta = 30;
            int nReboundColWidth = 28;

            // The usable width between the margins, used for full-width rows and for the outer
            // frame.
            int nValLen = x_ptEnd - x_ptBegin;
            System.Drawing.Graphics g = e.Graphics;

            //设置所有需要的字体
            Font titleFt = new Font("宋体", 16, System.Drawing.FontStyle.Bold);
            Font normalFt = new Font("宋体", 11);
            Font tableFt = new Font("宋体", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Brush fontBrush = new System.Drawing.SolidBrush(Color.Black);

            System.Drawing.Pen blackPen = new System.Drawing.Pen(fontBrush);

            //创建文件对齐格式
            StringFormat sfmCenterAlignment = new StringFormat();
            sfmCenterAlignment.Alignment = StringAlignment.Center;
            sfmCenterAlignment.LineAlignment = StringAlignment.Center;
            sfmCenterAlignment.FormatFlags = StringFormatFlags.LineLimit;


            //
            //  基础绘图参数信息，基础描画起点
            //
            int x_startPoint = x_ptBegin;
            int y_startPoint = y_ptBegin;

            //
            // 读取当前页的偏移值，页偏移值
            // 根据当前页的偏移值与每页可容纳的区同时判断是否还有剩余区需要绘制。
            // 区偏移值
            //
            int nPageOffSet = this._pageInPartOffSet*this.AreaCountOfPage;
            int nAreaOffSet = nPageOffSet;

            //
            //  检测是否需要加页。测信息占一行去，如果当前页无法容纳加需要后续页。
            //  
            if (this.PageInPartOffSet < (part.AreaCount - 1) / this.AreaCountOfPage)
            {
                // The index of the last sheet is (AreaCount - 1) / AreaCountOfPage in integer
                // division. For 23 areas that is 2, so sheets 0 and 1 ask for another page and
                // sheet 2 ends the job. With exactly 10 areas it is 0, so the single sheet is also
                // the last.
                e.HasMorePages = true;

            }
            else
            {
                // This sheet holds the final block of areas, so printing stops after it.
                e.HasMorePages = false;
            }

            //
            // 首先查看此部位是否存在分页信息，如果存在此部位的打印需要加调页信息
            // 
            int nPageCountOfPart = (part.AreaCount - 1) / this.AreaCountOfPage + 1;

            // The page label appears only when TableSets[1] is on and either the part needs more
            // than one sheet (23 areas give 22 / 10 + 1 = 3) or TableSets[0] is off. It prints
            // PageOffSet + 1 against TotalPageCount and then advances PageOffSet, so only labelled
            // sheets move the count.
            if ((nPageCountOfPart > 1 || !this.TableSets[0]) && this.TableSets[1])
            {
                string astr = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);

                // Placed 40 above the top margin, right-aligned in a box 300 wide that ends at the
                // right margin.
                DrawText(g, new Rectangle(x_ptEnd - 300, y_startPoint - 40, 300, nNormalDelta), normalFt, fontBrush, astr, Alignment.Right);

                PageOffSet++;
            }
            // The first line is BaseUnitTable.Field_Name, centred across the full width in the
            // bold table font. The title line follows 30 lower.
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, nValLen, nTableDelta), tableFt, fontBrush, BaseUnitTable.Field_Name, Alignment.Center);


            y_startPoint += nTableDelta;
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, nValLen, nTableDelta), titleFt, fontBrush, "回弹法测试原始记录表", Alignment.Center);

            y_startPoint += nTableDelta;


            //
            // write project basic information
            //

            sfmCenterAlignment.Alignment = StringAlignment.Near;
            sfmCenterAlignment.FormatFlags = StringFormatFlags.LineLimit;
            // An extra gap of 30, so the project lines start 90 below the top margin.
            y_startPoint += 30;


            // Project lines use three fixed columns: the left margin, 400 to the right of it, and
            // 250 left of the right margin. Each label is joined directly to its value, so an
            // empty value leaves only the label.
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, nValLen,
                nNormalDelta), normalFt, fontBrush, "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            DrawText(g, new Rectangle(x_startPoint + 400, y_startPoint, nValLen,
                nNormalDelta), normalFt, fontBrush, "建设单位:" + prj.GetBasicString(4), Alignment.Left);
            DrawText(g, new Rectangle(
                x_ptEnd - 250, y_startPoint, 300,
                nNormalDelta), normalFt, fontBrush, "编    号:" + prj.GetBasicString(2), Alignment.Left);

            y_startPoint += nNormalDelta;

            DrawText(g, new Rectangle(x_startPoint, y_startPoint, nValLen, nNormalDelta), normalFt, fontBrush, "工程名称:" + prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(x_startPoint + 400, y_startPoint, nValLen,
                nNormalDelta), normalFt, fontBrush, "设计单位:" + prj.GetBasicString(3), Alignment.Left);
            // Unlike its neighbours, the test type here comes from the part, not the project.
            DrawText(g, new Rectangle(
                x_ptEnd - 250, y_startPoint, 300,
                nNormalDelta), normalFt, fontBrush, "检测类型:" + part.GetStrings(5), Alignment.Left);

            y_startPoint += nNormalDelta;

            DrawText(g, new Rectangle(
                x_startPoint, y_startPoint, nValLen, nNormalDelta),
                normalFt, fontBrush, "构件名称部位:" + part.PartName, Alignment.Left);
            DrawText(g, new Rectangle(x_startPoint + 400, y_startPoint, nValLen,
                 nNormalDelta), normalFt, fontBrush, "监理单位:" + prj.GetBasicString(9), Alignment.Left);
            // The concrete producer also comes from the part.
            DrawText(g, new Rectangle(
                x_ptEnd - 250, y_startPoint, 300,
                nNormalDelta), normalFt, fontBrush, "砼生产单位:" + part.GetStrings(9), Alignment.Left);
            y_startPoint += nNormalDelta;

            // The outer frame is (10 + 2) * 25 = 300 high: two header rows plus ten area rows. It
            // is drawn at full size even when the last sheet has fewer areas, so every sheet has
            // the same frame.
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint, nValLen, (_areaCountOfPage + 2) * nNormalDelta));

            //
            // print table titel.
            // which is by hard code. for there is no need to changing.
            //
            int offA = x_startPoint + 100;
            // Column edges: offA follows the 50-wide member and area columns, and the 16 rebound
            // cells take 16 * 28 = 448. After them come Rm 56, carbonation 112 (two sub-columns of
            // 56), angle-corrected 56 and face-corrected 56. Strength runs from offG to the right
            // margin. With the left margin at 100 this gives offA 200, offC 648, offD 704, offE
            // 816, offF 872 and offG 928.
            int offB = x_startPoint + 50;
            int offC = offA + nReboundColWidth * 16;
            int offD = offC + nReboundColWidth * 2;
            int offE = offD + nReboundColWidth * 4;
            int offF = offE + nReboundColWidth * 2;
            int offG = offF + nReboundColWidth * 2;

            // In the top header row, single headings are drawn 2 * nNormalDelta high so they span
            // both header rows. Grouped headings get sub-cells in the second row instead.
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, 100, nNormalDelta), normalFt, fontBrush, "编  号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint, 100, nNormalDelta));
            DrawText(g, new Rectangle(offA, y_startPoint, nReboundColWidth * 16, nNormalDelta), normalFt, fontBrush, "回           弹           值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA, y_startPoint, nReboundColWidth * 16, nNormalDelta));
            DrawText(g, new Rectangle(offC, y_startPoint, nReboundColWidth * 2, 2 * nNormalDelta), normalFt, fontBrush, "Rm", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC, y_startPoint, nReboundColWidth * 2, 2 * nNormalDelta));
            DrawText(g, new Rectangle(offD, y_startPoint, nReboundColWidth * 4, nNormalDelta), normalFt, fontBrush, "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offD, y_startPoint, nReboundColWidth * 4, nNormalDelta));
            DrawText(g, new Rectangle(offD, y_startPoint + nNormalDelta, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush, "测值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offD, y_startPoint + nNormalDelta, nReboundColWidth * 2, nNormalDelta));
            DrawText(g, new Rectangle(offD + 2 * nReboundColWidth, y_startPoint + nNormalDelta, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush, "计算", Alignment.Center);

            g.DrawRectangle(blackPen, new Rectangle(offD + 2 * nReboundColWidth, y_startPoint + nNormalDelta, nReboundColWidth * 2, nNormalDelta));
            // The newline splits the label over the two rows of its cell.
            DrawText(g, new Rectangle(offE, y_startPoint, nReboundColWidth * 2, 2 * nNormalDelta), normalFt, fontBrush, "角  度\n修正后", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offE, y_startPoint, nReboundColWidth * 2, 2 * nNormalDelta));
            DrawText(g, new Rectangle(offF, y_startPoint, (nReboundColWidth) * 2, 2 * nNormalDelta), normalFt, fontBrush, "浇筑面\n修正后", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offF, y_startPoint, nReboundColWidth * 2, 2 * nNormalDelta));
            DrawText(g, new Rectangle(offG, y_startPoint, x_ptEnd - offG, nNormalDelta), normalFt, fontBrush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offG, y_startPoint, x_ptEnd - offG, nNormalDelta));
            DrawText(g, new Rectangle(offG, y_startPoint + nNormalDelta, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush, "换算值", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offG, y_startPoint + nNormalDelta, nReboundColWidth * 2, nNormalDelta));
            // The heading of the last strength column says pumping correction unless the project
            // disables it or XinModify is positive, and comparison correction otherwise. Only the
            // heading changes; the rows below always show AreaStrengthHS.
            if ((!prj.IsDisablePumpingCorrection()) && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(offG + 2 * nReboundColWidth, y_startPoint + nNormalDelta, x_ptEnd - offG - 2 * nReboundColWidth, nNormalDelta),
                    normalFt, fontBrush, "泵送修正后", Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(offG + 2 * nReboundColWidth, y_startPoint + nNormalDelta, x_ptEnd - offG - 2 * nReboundColWidth, nNormalDelta),
                    normalFt, fontBrush, "比对修正后", Alignment.Center);

            g.DrawRectangle(blackPen, new Rectangle(offG + 2 * nReboundColWidth, y_startPoint + nNormalDelta, x_ptEnd - offG - 2 * nReboundColWidth, nNormalDelta));

            // The second header row holds the member and area labels and the reading numbers.
            y_startPoint += nNormalDelta;
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, 50, nNormalDelta), normalFt, fontBrush, "构件", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint, 50, nNormalDelta));
            // The divider between the member and area columns runs from this row through all ten
            // area rows, so it stays whole when fewer areas are printed.
            g.DrawLine(blackPen, new Point(x_startPoint + 50, y_startPoint), new Point(x_startPoint + 50, y_startPoint + (_areaCountOfPage + 1) * nNormalDelta));
            DrawText(g, new Rectangle(offB, y_startPoint, 50, nNormalDelta), normalFt, fontBrush, "测区", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offB, y_startPoint, 50, nNormalDelta));

            //
            // write reading numbers.
            // 

            for (int i = 0; i < 16; ++i)
            {
                // Numbers 1 to 16 go above the rebound cells, matching the reading indexes 0 to 15
                // used in the rows.
                string aistr = string.Format("{0}", i + 1);

                DrawText(g, new Rectangle(offA + i * nReboundColWidth, y_startPoint, nReboundColWidth, nNormalDelta),
                    normalFt, fontBrush, aistr, Alignment.Center);

                g.DrawRectangle(blackPen, new Rectangle(offA + i * nReboundColWidth, y_startPoint, nReboundColWidth, nNormalDelta));
            }

            // The area rows start here.
            y_startPoint += nNormalDelta;

            //
            // 最后一行是固定的，必须把区的内容打印完整去
            //
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, 50, _areaCountOfPage * nNormalDelta), normalFt, fontBrush,
                part.PartID, Alignment.Center);

            // The footer top is fixed at ten rows below the start of the body, however many areas
            // this sheet holds. The member ID drawn just above is centred over that same ten-row
            // height.
            int nMaster_Y_END = y_startPoint + _areaCountOfPage * nNormalDelta;
            //
            // 打印所有区的信息
            // 
            for (int i = 0; i < _areaCountOfPage; ++i)
            {
                //
                // print area number
                //
                string astr = string.Format("{0}", nAreaOffSet + 1);
                // The shown area number is one-based, so index 20 prints as 21.
                DrawText(g, new Rectangle(offB, y_startPoint, 50, nNormalDelta), normalFt, fontBrush,
                    astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offB, y_startPoint, 50, nNormalDelta));
                CAreaData ad = new CAreaData();
                // Reads the area at the running index. The check at the end of each row ends the
                // loop once the index reaches AreaCount, so later rows are never fetched.
                ad = part.GetArea(nAreaOffSet);
                //
                // print shell data
                //
                for (int j = 0; j < 16; ++j)
                {
                    // A negative reading prints as "--". Any other value, zero included, prints as
                    // a whole number.
                    if (ad.GetRebondDataAt(j) < 0)
                        astr = "--";
                    else
                    {
                        int testNumber = ad.GetRebondDataAt(j);
                        astr = testNumber.ToString();
                    }
                    DrawText(g, new Rectangle(offA + j * nReboundColWidth, y_startPoint, nReboundColWidth, nNormalDelta),
                         normalFt, fontBrush, astr, Alignment.Center);
                    g.DrawRectangle(blackPen, new Rectangle(offA + j * nReboundColWidth, y_startPoint, nReboundColWidth, nNormalDelta));
                }

                //
                // print modified value
                //
                if (ad.AveVal <= 0.01)
                    astr = "--";
                else
                    astr = ad.AveVal.ToString("N1");

                // Rm shows AveVal to one decimal, or "--" when it is 0.01 or less, so an area
                // without a mean shows a dash rather than 0.0.
                DrawText(g, new Rectangle(offC, y_startPoint, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush, astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offC, y_startPoint, nReboundColWidth * 2, nNormalDelta));

                //
                // print carbonication value
                //
                astr = ad.GetAveCarb();
                // The measured carbonation column always shows the area's own GetAveCarb text.
                DrawText(g, new Rectangle(offD, y_startPoint, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush,
                    astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offD, y_startPoint, nReboundColWidth * 2, nNormalDelta));

                //
                // print carbonication calculated.
                //
                if (part.PartEva == PartEvaluation.eCarbonizationEva)
                    astr = ad.GetAveCarb();
                else
                    astr = part.GetAveCarb();

                // The calculated column uses each area's own value under carbonation evaluation.
                // Otherwise every row repeats the part-wide GetAveCarb.
                DrawText(g, new Rectangle(offD + 2 * nReboundColWidth, y_startPoint, nReboundColWidth * 2, nNormalDelta),
                    normalFt, fontBrush,
                astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offD + 2 * nReboundColWidth, y_startPoint, nReboundColWidth * 2, nNormalDelta));
                //
                // print angle modified
                //
                if (ad.AveVal + ad.AngleModifyVal <= 0.01)
                    astr = "--";
                else
                    astr = (ad.AveVal + ad.AngleModifyVal).ToString("N1");

                // Corrections add up. Angle-corrected is AveVal + AngleModifyVal, and
                // face-corrected adds SideModifyVal on top. For AveVal 36.2, angle -1.5 and side
                // 0.8, the cells print 34.7 and 35.5. Each shows "--" when its sum is 0.01 or
                // less.
                DrawText(g, new Rectangle(offE, y_startPoint, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush, astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offE, y_startPoint, nReboundColWidth * 2, nNormalDelta));

                //
                // print side modified
                //
                if (ad.AveVal + ad.AngleModifyVal + ad.SideModifyVal <= 0.01)
                    astr = "--";
                else
                    astr = (ad.AveVal + ad.AngleModifyVal + ad.SideModifyVal).ToString("N1");

                // This is the angle-corrected sum plus SideModifyVal.
                DrawText(g, new Rectangle(offF, y_startPoint, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush, astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offF, y_startPoint, nReboundColWidth * 2, nNormalDelta));

                //
                // print area strength
                //

                if (ad.AreaStrength <= 0)
                    astr = "--";
                else if (ad.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    astr = part.csMinStrength;
                else if (ad.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    astr = part.csMaxStrength;
                else
                    astr = ad.AreaStrength.ToString("N1");

                // A strength of zero or less prints as "--", and that test runs first. A value
                // equal to Configuration.STRENGTH_MIN_MASK or STRENGTH_MAX_MASK is replaced by the
                // part's csMinStrength or csMaxStrength text. Anything else prints to one decimal.
                DrawText(g, new Rectangle(offG, y_startPoint, nReboundColWidth * 2, nNormalDelta), normalFt, fontBrush, astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offG, y_startPoint, (nReboundColWidth) * 2, nNormalDelta));


                //
                // print area strength high speed
                //
                if (ad.AreaStrengthHS <= 0)
                    astr = "--";
                else if (ad.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    astr = part.csMinStrength;
                else if (ad.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    astr = part.csMaxStrength;
                else
                    astr = ad.AreaStrengthHS.ToString("N1");

                // The last column applies the same rules to AreaStrengthHS and stretches from offG
                // + 56 to the right margin.
                DrawText(g,
                    new Rectangle(offG + 2 * nReboundColWidth, y_startPoint, x_ptEnd - offG - 2 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, astr, Alignment.Center);
                g.DrawRectangle(blackPen, new Rectangle(offG + 2 * nReboundColWidth, y_startPoint, x_ptEnd - offG - 2 * nReboundColWidth, nNormalDelta));
                // Moves to the next area and row. On the last sheet of a 23-area part, rows are
                // drawn for areas 21 to 23, and the other seven rows stay empty inside the frame.
                nAreaOffSet++;
                y_startPoint += nNormalDelta;

                //
                // 如果此时区的偏移值已经超出区的总数就不再打印下面的区
                //
                if (nAreaOffSet >= part.AreaCount)
                    break;
            }

            // Moves on to the next block of areas for the next call. HasMorePages was already
            // decided using the block just drawn.
            _pageInPartOffSet++;

            // Jumps to the fixed footer position, so the footer lines up with the frame even after
            // the loop ends early.
            y_startPoint = nMaster_Y_END;


            // Footer rows 1 to 3 on the left: labels span the member and area columns, and values
            // span five rebound cells.
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, offA - x_startPoint, nNormalDelta), normalFt, fontBrush, "测量浇筑面", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint, offA - x_startPoint, nNormalDelta));
            // Side strings 1, 2 and 3 combine as "A(B、C)" for values A, B and C.
            string olstr = part.GetTestSideString(1);
            olstr += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(offA, y_startPoint, nReboundColWidth * 5, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA, y_startPoint, nReboundColWidth * 5, nNormalDelta));

            DrawText(g, new Rectangle(x_startPoint, y_startPoint + nNormalDelta, offA - x_startPoint, nNormalDelta), normalFt, fontBrush, "测试角度", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint + nNormalDelta, offA - x_startPoint, nNormalDelta));
            olstr = part.GetTestSideString(0);

            DrawText(g, new Rectangle(offA, y_startPoint + nNormalDelta, nReboundColWidth * 5, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA, y_startPoint + nNormalDelta, nReboundColWidth * 5, nNormalDelta));

            DrawText(g, new Rectangle(x_startPoint, y_startPoint + 2 * nNormalDelta, offA - x_startPoint, nNormalDelta), normalFt, fontBrush, "施工日期", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint + 2 * nNormalDelta, offA - x_startPoint, nNormalDelta));

            // dt starts as the current time only so that it is assigned. It is overwritten before
            // any formatting, so the current date never prints.
            DateTime dt = DateTime.Now;

            if (!part.PourTime.HasValue)
                olstr = "--";
            else
            {
                dt = part.PourTime.Value;
                // Dates print as year, month and day, with no leading zeros on month and day. A
                // missing date prints "--".
                olstr = dt.ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(offA, y_startPoint + 2 * nNormalDelta, nReboundColWidth * 5, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA, y_startPoint + 2 * nNormalDelta, nReboundColWidth * 5, nNormalDelta));

            

            //
            // 设计强度
            //
            DrawText(g, new Rectangle(offA + 5 * nReboundColWidth, y_startPoint, 4 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, "砼设计等级", Alignment.Center);
            // In the middle block, labels take four rebound-cell widths starting after the fifth
            // cell, and values take the next eight. The block ends at offA + 17 * 28 = offC + 28,
            // where the instrument block begins.
            g.DrawRectangle(blackPen, new Rectangle(offA + 5 * nReboundColWidth, y_startPoint, 4 * nReboundColWidth, nNormalDelta));

            // An UNKOWN design class prints a backslash; any other class prints its enum name.
            if (part.DesignClass != DesignClass.UNKOWN)
                olstr = part.DesignClass.ToString();
            else
                olstr = "\\";

            DrawText(g,
                new Rectangle(offA + 9 * nReboundColWidth, y_startPoint, 8 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA + 9 * nReboundColWidth, y_startPoint, 8 * nReboundColWidth, nNormalDelta));


            DrawText(g, new Rectangle(offA + 5 * nReboundColWidth, y_startPoint + nNormalDelta, 4 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, "混凝土输送方式", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA + 5 * nReboundColWidth, y_startPoint + nNormalDelta, 4 * nReboundColWidth, nNormalDelta));

            // The delivery method is chosen by part.IsPump: pumped or not pumped.
            if (part.IsPump)
                olstr = "泵送";
            else
                olstr = "非泵送";

            DrawText(g, new Rectangle(offA + 9 * nReboundColWidth, y_startPoint + nNormalDelta, 8 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA + 9 * nReboundColWidth, y_startPoint + nNormalDelta, 8 * nReboundColWidth, nNormalDelta));
            DrawText(g, new Rectangle(offA + 5 * nReboundColWidth, y_startPoint + 2 * nNormalDelta, 4 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, "检测日期", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA + 5 * nReboundColWidth, y_startPoint + 2 * nNormalDelta, 4 * nReboundColWidth, nNormalDelta));

            if (!part.TestTime.HasValue)
                olstr = "--";
            else
            {
                dt = part.TestTime.Value;
                olstr = dt.ToString("yyyy年M月d日");
                // The age is added only when Days is positive. With Days 28, the date is followed
                // by "(龄期:28天)".
                if (part.Days > 0)
                    olstr += string.Format("(龄期:{0}天)", part.Days);

            }

            DrawText(g, new Rectangle(offA + 9 * nReboundColWidth, y_startPoint + 2 * nNormalDelta, 8 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offA + 9 * nReboundColWidth, y_startPoint + 2 * nNormalDelta, 8 * nReboundColWidth, nNormalDelta));

            //
            // 回弹仪
            //
            DrawText(g, new Rectangle(offC + nReboundColWidth, y_startPoint, nReboundColWidth, 4 * nNormalDelta), normalFt, fontBrush, "回\n弹\n仪", Alignment.Center);
            // The instrument block has a one-column title cell four rows tall. Its label cells are
            // 2 * 28 + 10 wide and its value cells 5 * 28 - 10 wide, so it ends at offC + 9 * 28 =
            // offF + 28, where the remarks begin.
            g.DrawRectangle(blackPen, new Rectangle(offC + nReboundColWidth, y_startPoint, nReboundColWidth, 4 * nNormalDelta));

            // Full-width spaces pad the two-character label to the width of the four-character
            // labels below it.
            DrawText(g, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint, 2 * nReboundColWidth + 10, nNormalDelta), normalFt, fontBrush, "型\u3000\u3000号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint, 2 * nReboundColWidth + 10, nNormalDelta));

            olstr = part.GetStrings(11);
            DrawText(g, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint, 5 * nReboundColWidth - 10, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint, 5 * nReboundColWidth - 10, nNormalDelta));

            DrawText(g, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint + nNormalDelta, 2 * nReboundColWidth + 10, nNormalDelta), normalFt, fontBrush, "编\u3000\u3000号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint + nNormalDelta, 2 * nReboundColWidth + 10, nNormalDelta));

            olstr = part.GetStrings(10);
            DrawText(g, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint + nNormalDelta, 5 * nReboundColWidth - 10, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint + nNormalDelta, 5 * nReboundColWidth - 10, nNormalDelta));

            DrawText(g, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint + 2 * nNormalDelta, 2 * nReboundColWidth + 10, nNormalDelta), normalFt, fontBrush, "检定证号", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint + 2 * nNormalDelta, 2 * nReboundColWidth + 10, nNormalDelta));

            olstr = part.GetStrings(19);
            DrawText(g, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint + 2 * nNormalDelta, 5 * nReboundColWidth - 10, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint + 2 * nNormalDelta, 5 * nReboundColWidth - 10, nNormalDelta));

            DrawText(g, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint + 3 * nNormalDelta, 2 * nReboundColWidth + 10, nNormalDelta), normalFt, fontBrush, "生产厂家", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 2 * nReboundColWidth, y_startPoint + 3 * nNormalDelta, 2 * nReboundColWidth + 10, nNormalDelta));

            olstr = part.GetStrings(12);
            DrawText(g, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint + 3 * nNormalDelta, 5 * nReboundColWidth - 10, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(offC + 4 * nReboundColWidth + 10, y_startPoint + 3 * nNormalDelta, 5 * nReboundColWidth - 10, nNormalDelta));


            //
            // 备注
            //

            DrawText(g, new Rectangle(offF + nReboundColWidth, y_startPoint, nReboundColWidth, 5 * nNormalDelta), normalFt, fontBrush, "备\n\n注", Alignment.Center);
            // The remarks block is five rows tall. Its title column sits at offF + 28, and the
            // left-aligned text runs from offF + 56 to the right margin.
            g.DrawRectangle(blackPen, new Rectangle(offF + nReboundColWidth, y_startPoint, nReboundColWidth, 5 * nNormalDelta));

            olstr = part.GetStrings(1);

            DrawText(g, new Rectangle(offF + 2 * nReboundColWidth, y_startPoint, (x_ptEnd) - (offF + 2 * nReboundColWidth), 5 * nNormalDelta), normalFt, fontBrush, olstr, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(offF + 2 * nReboundColWidth, y_startPoint, (x_ptEnd) - (offF + 2 * nReboundColWidth), 5 * nNormalDelta));

            //
            // 底部一行
            //
            y_startPoint += 3 * nNormalDelta;

            // Footer row 4 holds the conclusion from offA to offC + 28, stopping where the
            // four-row instrument block sits. Row 5 below holds the standard and reaches offF +
            // 28, under the instrument block and beside the five-row remarks.
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, offA - x_startPoint, nNormalDelta), normalFt, fontBrush, "强度(MPa)", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint, offA - x_startPoint, nNormalDelta));
            olstr = part.PartConclusion;
            DrawText(g, new Rectangle(offA, y_startPoint, offC + nReboundColWidth - offA, nNormalDelta), normalFt, fontBrush,
                olstr, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(offA, y_startPoint, offC + nReboundColWidth - offA, nNormalDelta));
            y_startPoint += nNormalDelta;
            DrawText(g, new Rectangle(x_startPoint, y_startPoint, offA - x_startPoint, nNormalDelta), normalFt, fontBrush,
                "执行标准", Alignment.Center);
            g.DrawRectangle(blackPen, new Rectangle(x_startPoint, y_startPoint, offA - x_startPoint, nNormalDelta));
            // The standard text is spec name 0 followed by the strength curve name that
            // part.CalMode selects.
            olstr = prj.GetSpecName(0);
            olstr += ", 测区强度换算采用";
            olstr += prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(offA, y_startPoint, offF + nReboundColWidth - offA, nNormalDelta), normalFt, fontBrush, olstr, Alignment.Left);
            g.DrawRectangle(blackPen, new Rectangle(offA, y_startPoint, offF + nReboundColWidth - offA, nNormalDelta));

            // The signature line is a sixth row below the footer and has no borders.
            y_startPoint += nNormalDelta;

            DrawText(g, new Rectangle(x_startPoint + nReboundColWidth, y_startPoint, 3 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, "检测:", Alignment.Left);
            // The tester label always prints. The reviewer and approver labels appear only when
            // settings 2 and 3 are on.
            if (this.GetSetting(2))
                DrawText(g, new Rectangle(x_startPoint + 6 * nReboundColWidth, y_startPoint, 3 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, "复核:", Alignment.Left);

            if (this.GetSetting(3))
                DrawText(g, new Rectangle(x_startPoint + 11 * nReboundColWidth, y_startPoint, 3 * nReboundColWidth, nNormalDelta), normalFt, fontBrush, "审核:", Alignment.Left);

            // Names or images start 40 past the left edge of each label.
            int nStart1 = x_startPoint + nReboundColWidth + 40;
            int nStart2 = x_startPoint + 6 * nReboundColWidth + 40;
            int nStart3 = x_startPoint + 11 * nReboundColWidth + 40;

            // Setting 4 prints names from GetPersons and takes precedence over setting 5, which
            // prints images from GetPersonPath. With neither on, only the labels appear. Settings
            // 2 and 3 gate their slots in both cases.
            if (this.GetSetting(4))
            {

                DrawText(g, new Rectangle(nStart1, y_startPoint, 3 * nReboundColWidth, nNormalDelta), normalFt, fontBrush,
                    part.GetPersons(0), Alignment.Left);
                if (this.GetSetting(2))
                    DrawText(g, new Rectangle(nStart2, y_startPoint, 3 * nReboundColWidth, nNormalDelta), normalFt, fontBrush,
                        part.GetPersons(1), Alignment.Left);

                if (this.GetSetting(3))
                    DrawText(g, new Rectangle(nStart3, y_startPoint, 3 * nReboundColWidth, nNormalDelta), normalFt, fontBrush,
                         part.GetPersons(2), Alignment.Left);
            }
            else if (this.GetSetting(5))
            {
                PrintImage(g, nStart1, y_startPoint, part.GetPersonPath(0));

                if (this.GetSetting(2))
                    PrintImage(g, nStart2, y_startPoint, part.GetPersonPath(1));

                if (this.GetSetting(3))
                    PrintImage(g, nStart3, y_startPoint, part.GetPersonPath(2));
            }
            //
            // free system resource
            //
            titleFt.Dispose();
            // The title font, the normal font and the string format created in this call are
            // released before it returns.
            normalFt.Dispose();
            sfmCenterAlignment.Dispose();
            tableFt.Dispose();
            blackPen.Dispose();
            fontBrush.Dispose();
        }
    }
}
