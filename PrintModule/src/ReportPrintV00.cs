/*
 * Draws one page of a portrait record sheet for rebound-method concrete strength on each call to
 * Print, which takes PrintPage event arguments. Each call works out the page count and draws the
 * lab name, title and page number. It then draws the project header block, then one slice of the
 * report's parts as table rows, then the remarks box, the signature line and the lab footer.
 * PageInReportOffSet is the state shared across calls: it picks the slice of parts, decides
 * e.HasMorePages and goes up by one at the end of every call. PrintTotalPages repeats the same
 * page-count formula so callers can learn the total before printing.
 */
using System;
using System.Text;
using DataModule;
using System.Drawing;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// 回弹法纵向打印模式
    /// </summary>
    [Serializable]
    class ReportPrintV00 : ReportPrintFormat
    {
        /// <summary>
        /// Sets up the layout: 12 table rows fit on a page that also carries the 8-row project
        /// header block, and 21 rows fit on a page without it. There is no cover page.
        /// PageInReportOffSet starts at 0, so the first Print call draws the first page.
        /// </summary>
        public ReportPrintV00()
        {
            Name = "纵向—GB50204-2015推荐";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            CountOfFirstPage = 12;
            CountOfOtherPage = 21;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度(回弹法)检测记录单";
        }

        /// <summary>
        /// Counts parts as table rows, since batches are not drawn. This formula must stay the same as the
        /// one in Print, or the printed "page X of Y" will disagree with the total reported here.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int nCount = report.PartCount;
            int nPagetotal = 0;

            // When setting 1 is on, every page repeats the header block and holds 12 rows, so 25
            // rows give (24)/12+1 = 3 pages.
            if (GetSetting(1))
            {
                nPagetotal = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // Otherwise the first page holds 12 rows and later pages hold 21. Integer division
                // truncates toward zero, so 12 rows give (-1)/21+1 = 1 and the next line adds
                // nothing. 34 rows give 21/21+1 = 2, and the line below adds the first page for 3
                // in all.
                nPagetotal = (nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0) nPagetotal++;
            }
            return nPagetotal;
        }

        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // The table extends 40 units beyond the left and right margins, so length is the
            // margin width plus 80.
            int x = e.MarginBounds.Left - 40;//起点坐标
            int y = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 40;
            int nYSpace = 30;//行距
            int fontheight = 28;//字体高
            int length = right - x;//表格长度

            Graphics g = e.Graphics;
            Font fonttitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontstr = new Font("宋体", 10);
            Font fonttop = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat sfc = new StringFormat();
            sfc.Alignment = StringAlignment.Center;
            sfc.LineAlignment = StringAlignment.Center;
            sfc.FormatFlags = StringFormatFlags.LineLimit;

            int nLeft = x;
            int nTop = y;
            int nObjIndex = 0;
            int nObjDisp = 0;

            // Same page-count rule as PrintTotalPages, recomputed here so this page can show its
            // total and decide whether more pages follow.
            int nCount = report.PartCount;
            int nPagetotal = 0;
            if (GetSetting(1))
            {
                nPagetotal = (nCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                nPagetotal = (nCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nCount - CountOfFirstPage > 0) nPagetotal++;
            }
            // PageInReportOffSet is still the zero-based index of the page being drawn, since it
            // is only advanced at the end. So more pages are requested until the last index,
            // nPagetotal - 1, has been drawn.
            if (PageInReportOffSet < nPagetotal - 1) e.HasMorePages = true;

            g.DrawString(BaseUnitTable.Field_Name, fonttop, brush, new Rectangle(nLeft, nTop, length, nYSpace), sfc);
            nTop += nYSpace;
            DrawText(g, new Rectangle(nLeft, nTop, length, nYSpace), fonttitle, brush,
                ReportTitle, Alignment.Center);
            nTop += 2 * nYSpace;

            DrawText(g, new Rectangle(nLeft, nTop, 200, fontheight), fontstr, brush,
                string.Format(" 委托编号:{0}", prj.GetBasicString(2)), Alignment.Left);
            DrawText(g, new Rectangle(right - 300, nTop, 300, fontheight), fontstr, brush,
                string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, nPagetotal), Alignment.Right);
            nTop += fontheight;

            // The header block is drawn on the first page, or on every page when setting 1 is on,
            // matching the 12-row capacity used in the page count.
            if (PageInReportOffSet == 0 || GetSetting(1))
            {
                int ptLeft = nLeft;
                int ptMiddle = ptLeft + 80;
                int ptRight = ptMiddle + 350;
                int ptFarRight = ptRight + 80;
                // The block is 8 rows high. The two 80-wide boxes form the left and middle label
                // columns, and the outer box encloses all four columns.
                g.DrawRectangle(pen, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, 8 * fontheight));
                g.DrawRectangle(pen, new Rectangle(ptRight, nTop, ptFarRight - ptRight, 8 * fontheight));
                g.DrawRectangle(pen, new Rectangle(ptLeft, nTop, length, 8 * fontheight));
                // Full-width boxes at rows 1, 3, 5 and 7 supply the top and bottom edges of every
                // other row, which yields a horizontal line between all 8 rows.
                for (int i = 0; i < 4; i++)
                {
                    g.DrawRectangle(pen, new Rectangle(ptLeft, nTop + (2 * i + 1) * fontheight, length, fontheight));
                }
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "委托单位", Alignment.Center);
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, prj.GetBasicString(1), Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "检测日期", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, report.GetString(13), Alignment.Left);
                nTop += fontheight;
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "工程名称", Alignment.Center);
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, prj.PrjName, Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "施工单位", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, prj.GetBasicString(7), Alignment.Left);
                nTop += fontheight;
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "监理单位", Alignment.Center);
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, prj.GetBasicString(9), Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "监督单位", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, prj.GetBasicString(8), Alignment.Left);
                nTop += fontheight;
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "设计单位", Alignment.Center);
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, prj.GetBasicString(3), Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "检测环境", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, report.GetString(6), Alignment.Left);
                nTop += fontheight;
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "检测原因", Alignment.Center);
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, report.GetString(7), Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "检测依据", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, prj.GetSpecName(3), Alignment.Left);
                nTop += fontheight;
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "砼生产单位", Alignment.Center);
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, report.GetString(12), Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "运输方式", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, report.GetString(27), Alignment.Left);
                nTop += fontheight;
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "检测仪器", Alignment.Center);
                // The instrument cell joins a fixed prefix, the report's model string and a fixed
                // suffix into one text.
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, "norberix" + report.GetString(15) + "数字回弹仪", Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "仪器生产商", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, report.GetString(16), Alignment.Left);
                nTop += fontheight;
                DrawText(g, new Rectangle(ptLeft, nTop, ptMiddle - ptLeft, fontheight), fontstr, brush, "传感器编号", Alignment.Center);
                DrawText(g, new Rectangle(ptMiddle, nTop, ptRight - ptMiddle, fontheight), fontstr, brush, report.GetString(14), Alignment.Left);
                DrawText(g, new Rectangle(ptRight, nTop, ptFarRight - ptRight, fontheight), fontstr, brush, "检定证号", Alignment.Center);
                DrawText(g, new Rectangle(ptFarRight, nTop, right - ptFarRight, fontheight), fontstr, brush, report.GetString(23), Alignment.Left);
                nTop += fontheight;

                // In header-on-every-page mode each page holds 12 rows, so page offset 2 starts at
                // part index 24. On the first page in the other mode this gives 0.
                nObjIndex = PageInReportOffSet * CountOfFirstPage;
                nObjDisp = CountOfFirstPage;
            }
            else
            {
                // Later pages follow the 12 rows of the first page: offset 1 starts at index 12
                // and offset 2 at 12 + 21 = 33.
                nObjIndex = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
                nObjDisp = CountOfOtherPage;
            }
            // The vertical side label spans the two-row column header plus every row slot of this
            // page, whether filled or not.
            g.DrawRectangle(pen, new Rectangle(nLeft, nTop, nYSpace, (nObjDisp + 2) * fontheight));
            DrawText(g, new Rectangle(nLeft, nTop, nYSpace, (nObjDisp + 2) * fontheight), fontstr, brush, "检\n测\n结\n果", Alignment.Center);

            // Column edges are laid out from the right edge leftward: three 70-wide result
            // columns, then age, design grade, area count and category at 40 each. Whatever width
            // is left becomes the structure-part column.
            int pt1 = right;
            int pt2 = pt1 - 70;
            int pt3 = pt2 - 70;
            int pt4 = pt3 - 70;
            int pt5 = 0, pt6 = 0;
            // With setting 5 on, the age cell runs from pt5 to pt4 and is 80 wide instead of 40.
            // Every column to its left shifts 40 left, which narrows the structure-part column by
            // 40.
            if (GetSetting(5))
            {
                pt6 = pt4 - 40;
                pt5 = pt6 - 40;
            }
            else pt5 = pt4 - 40;
            int pt66 = pt5 - 40;
            int pt7 = pt66 - 40;
            int pt8 = pt7 - 40;
            // The ID column sits right after the 30-wide side label strip and is 40 wide.
            int pt9 = nLeft + 70;
            int pt10 = nLeft + 30;
            Rectangle rec = new Rectangle(pt10, nTop, pt9 - pt10, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "编号", Alignment.Center);
            rec = new Rectangle(pt9, nTop, pt8 - pt9, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "结构部位", Alignment.Center);
            rec = new Rectangle(pt8, nTop, pt7 - pt8, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "类别", Alignment.Center);
            rec = new Rectangle(pt7, nTop, pt66 - pt7, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "测区\n 数", Alignment.Center);
            rec = new Rectangle(pt66, nTop, pt5 - pt66, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "设计\n等级", Alignment.Center);
            rec = new Rectangle(pt5, nTop, pt4 - pt5, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "龄期\n 天", Alignment.Center);
            rec = new Rectangle(pt4, nTop, pt3 - pt4, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "修正后测\n区最小Rm", Alignment.Center);
            rec = new Rectangle(pt3, nTop, pt2 - pt3, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "修正后最小\nRm测区号", Alignment.Center);
            rec = new Rectangle(pt2, nTop, pt1 - pt2, 2 * fontheight);
            g.DrawRectangle(pen, rec);
            DrawText(g, rec, fontstr, brush, "按修正后最\n小Rm排序号", Alignment.Center);
            nTop += 2 * fontheight;

            // One outer box covers all row slots, so empty slots below the last part still show as
            // a framed area.
            g.DrawRectangle(pen, new Rectangle(pt10, nTop, right - pt10, nObjDisp * fontheight));

            int ncomp = 0;
            // The post-increment makes ncomp end at nObjDisp + 1 when every slot is filled. When
            // the loop breaks at slot k, it ends at k + 1.
            while ((ncomp++) < nObjDisp)
            {
                // Rows are drawn only for parts. The first index at or past PartCount ends this
                // page's table.
                if (nObjIndex < report.PartCount)
                {
                    CPartData obj = report.GetPart(nObjIndex);
                    rec = new Rectangle(pt10, nTop, pt9 - pt10, fontheight);
                    g.DrawRectangle(pen, rec);
                    DrawText(g, rec, fontstr, brush, obj.PartID, Alignment.Center);
                    rec = new Rectangle(pt9, nTop, pt8 - pt9, fontheight);
                    g.DrawRectangle(pen, rec);
                    DrawText(g, rec, fontstr, brush, obj.PartName, Alignment.Center);
                    rec = new Rectangle(pt8, nTop, pt7 - pt8, fontheight);
                    g.DrawRectangle(pen, rec);
                    DrawText(g, rec, fontstr, brush, "构件", Alignment.Center);
                    rec = new Rectangle(pt7, nTop, pt66 - pt7, fontheight);
                    g.DrawRectangle(pen, rec);
                    DrawText(g, rec, fontstr, brush, obj.AreaCount.ToString(), Alignment.Center);
                    rec = new Rectangle(pt66, nTop, pt5 - pt66, fontheight);
                    g.DrawRectangle(pen, rec);
                    // A design class whose integer value is 0 prints as "--", and so does a
                    // negative age below.
                    if (obj.DesignClass == DesignClass.UnInput) DrawText(g, rec, fontstr, brush, "--", Alignment.Center);
                    else DrawText(g, rec, fontstr, brush, obj.DesignClass.ToString(), Alignment.Center);
                    rec = new Rectangle(pt5, nTop, pt4 - pt5, fontheight);
                    g.DrawRectangle(pen, rec);
                    if (obj.Days < 0) DrawText(g, rec, fontstr, brush, "--", Alignment.Center);
                    else DrawText(g, rec, fontstr, brush, obj.Days.ToString(), Alignment.Center);

                    rec = new Rectangle(pt4, nTop, pt3 - pt4, fontheight);
                    g.DrawRectangle(pen, rec);
                    // Custom format "##.#" rounds to one decimal, so 23.46 prints as 23.5.
                    DrawText(g, rec, fontstr, brush,string.Format("{0:##.#}", obj.MinAreaRm()), Alignment.Center);
                    rec = new Rectangle(pt3, nTop, pt2 - pt3, fontheight);
                    g.DrawRectangle(pen, rec);
                    DrawText(g, rec, fontstr, brush, string.Format("{0}", obj.MinAreaIndex()), Alignment.Center);
                    rec = new Rectangle(pt2, nTop, pt1 - pt2, fontheight);
                    g.DrawRectangle(pen, rec);
                    // The rank column shows the part's position as given by report.GetPartOrder,
                    // not its index in this table.
                    DrawText(g, rec, fontstr, brush, string.Format("{0}", report.GetPartOrder(obj)), Alignment.Center);

                    nTop += fontheight;
                }
                else
                {
                    break;
                }
                nObjIndex++;
            }
            // The "no more content" note appears only when the loop broke early. It goes in the
            // first empty slot, spanning the ID and structure-part columns.
            if (ncomp < nObjDisp + 1) DrawText(g, new Rectangle(pt10, nTop, pt8 - pt10, fontheight), fontstr, brush, "以下没有检测内容", Alignment.Center);

            // Skips the slots not yet passed. If 5 of 12 slots were filled, ncomp is 6 and nTop
            // moves 7 rows: the note row plus 6 blank rows. When all slots are filled this adds 0.
            nTop += (nObjDisp - ncomp + 1) * fontheight;


            // The remarks box is a fixed 6 rows high. Its text is report string 3, drawn
            // left-aligned in the same width as the table.
            g.DrawRectangle(pen, new Rectangle(nLeft, nTop, nYSpace, 6 * fontheight));
            DrawText(g, new Rectangle(nLeft, nTop, nYSpace, 6 * fontheight), fontstr, brush, "检\n测\n说\n明", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(pt10, nTop, right - pt10, 6 * fontheight));
            DrawText(g, new Rectangle(pt10, nTop, right - pt10, 6 * fontheight), fontstr, brush, report.GetString(3), Alignment.Left);
            nTop += 6 * fontheight;

            // x1, y1 and z1 are where each signer's name or image starts. The labels are drawn 50
            // units to the left, and the certificate numbers 70 units to the right.
            int x1 = nLeft + 50;       //主检1
            int y1 = nLeft + 330;      //主检2
            int z1 = right - 100;      //审核签字
            DrawText(g, new Rectangle(x1 - 50, nTop, 100, fontheight), fontstr, brush, "主检1：", Alignment.Left);
            DrawText(g, new Rectangle(x1 + 70, nTop, 100, fontheight), fontstr, brush, " 上岗证号：" + report.GetTestPersonID(0),
                Alignment.Left);
            DrawText(g, new Rectangle(y1 - 50, nTop, 100, fontheight), fontstr, brush, "主检2：", Alignment.Left);
            DrawText(g, new Rectangle(y1 + 70, nTop, 100, fontheight), fontstr, brush, " 上岗证号：" + report.GetTestPersonID(1),
                Alignment.Left);
            DrawText(g, new Rectangle(z1 - 50, nTop, 100, fontheight), fontstr, brush, " 审核：", Alignment.Left);
            // Setting 3 prints the signers as text and takes precedence over setting 4, which
            // prints stored signature images. With neither on, the name spots stay blank while the
            // labels and certificate numbers still print.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(x1, nTop, 100, fontheight), fontstr, brush, report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(y1, nTop, 100, fontheight), fontstr, brush, report.GetTestPerson(1), Alignment.Left);
                DrawText(g, new Rectangle(z1, nTop, 100, fontheight), fontstr, brush, report.GetTestPerson(2), Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, x1, nTop, report.GetPersonPath(0));
                PrintImage(g, y1, nTop, report.GetPersonPath(1));
                PrintImage(g, z1, nTop, report.GetPersonPath(2));
            }
            nTop += fontheight;


            // The footer carries the lab's address, phone and postal code from BaseUnitTable, all
            // on the line below the signatures.
            DrawText(g, new Rectangle(nLeft, nTop, 100, fontheight), fontstr, brush, "地址：" + BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(g, new Rectangle(nLeft + 340, nTop, 100, fontheight), fontstr, brush, " 电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
            DrawText(g, new Rectangle(right - 110, nTop, 110, fontheight), fontstr, brush, "邮编：" + BaseUnitTable.Field_Zip, Alignment.Left);

            // Advancing the offset here is what moves the next Print call to the next slice of
            // parts and the next page number.
            PageInReportOffSet++;

            fonttitle.Dispose();
            fontstr.Dispose();
            fonttop.Dispose();
            pen.Dispose();
            brush.Dispose();
            sfc.Dispose();
        }
    }
}
