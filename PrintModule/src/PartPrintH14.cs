/*
 * Draws one landscape page of the rebound record sheet for a single member each time the print
 * system calls Print. It tells that system through HasMorePages whether another page of the same
 * member follows. Each call reads project and member data and draws the header lines, a two-row
 * column heading, up to ten test-area rows and a fixed footer block. The footer holds test
 * conditions, remarks, result, standard and signatures. The counter _pageInPartOffSet carries
 * state between calls: it picks the first area on this page and advances once per page, so pages
 * must be printed in order. PageOffSet likewise carries the running page number when page numbers
 * are shown.
 */
#region

using System;
using System.Drawing;
using DataModule;

using System.Drawing.Printing;


#endregion

namespace PrintModule
{
    [Serializable]
    public class PartPrintH14 : PartPrintFormat
    {
        #region 构造函数

        /// <summary>
        /// Sets the layout for landscape printing with ten test areas per page. PageOffSet starts
        /// at 1 and PageInPartOffSet at 0; Print reads and advances both.
        /// </summary>
        public PartPrintH14()
        {
            _name = "横向14-dorrerel";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-22\r\n";
            _isTransversePrint = true;
            // Ten areas per page drives the table height, the row loop and the page split in
            // Print; for example, a member with 23 areas takes three pages.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        #endregion

        #region 打印方法

        /// <summary>
        /// Draws the rows for the current block of the member's areas. Positions come from the
        /// margin bounds, so the fixed columns keep their widths while the last strength column
        /// stretches to the right margin.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // 计算边界值
            int x1 = e.MarginBounds.Left;
            int y1 = e.MarginBounds.Top;
            int x2 = e.MarginBounds.Right;
            // Body and footer rows are 25 high, the title row is 30, and each reading cell is 28
            // wide, so the 16 reading columns take 448 in total.
            int unitHigh = 25;
            int unitHightView = 30;
            int reboundColWidth = 28;
            // 计算宽度
            int width = x2 - x1;
            Graphics g = e.Graphics;
            // 字体
            Font font = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 11);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            // 画笔
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            // 格式
            StringFormat alignDef = new StringFormat();
            alignDef.Alignment = StringAlignment.Center;
            alignDef.LineAlignment = StringAlignment.Center;
            alignDef.FormatFlags = StringFormatFlags.LineLimit;

            int x = x1;
            int y = y1;
            // Index of the first area on this page: with ten areas per page, offset 2 starts at
            // index 20, which is printed as area 21.
            int areaIndex0 = _pageInPartOffSet*AreaCountOfPage;
            // 当前构件打印的元素偏移量序号
            int areaIndex = areaIndex0;
            // 判断是否需要打印多页
            if (PageInPartOffSet < (part.AreaCount - 1)/AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // 绘制标题

            DrawText(g, new Rectangle(x, y, width, unitHightView), font, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            y += unitHightView;

            alignDef.Alignment = StringAlignment.Near;
            alignDef.FormatFlags = StringFormatFlags.LineLimit;

            y += 30;

            // 构件信息

            DrawText(g, new Rectangle(x, y, width, unitHigh), font2, brush,
                "工程名称：" + prj.PrjName, Alignment.Left);
            y += unitHigh;

            // 样品编号

            DrawText(g,
                     new Rectangle(x, y, width, unitHigh), font2, brush,
                     "构件名称：" + part.PartName, Alignment.Left);
            // Sample and detection numbers start 250 left of the right margin, on the same lines
            // as the member name and the pour date.
            DrawText(g,
                     new Rectangle(x2 - 250, y, 300, unitHigh), font2, brush,
                     "样品编号：" + prj.GetBasicString(15), Alignment.Left);
            y += unitHigh;
            

            // 施工日期.试件部位

            String txt = "";
            DateTime time = DateTime.Now;
            // Without a pour date the field shows dashes; otherwise it shows year, month and day
            // without leading zeros.
            if (part.PourTime != null)
            {
                time = part.PourTime.Value;
                txt = time.ToString("yyyy年M月d日");
            }
            else
            {
                txt = "--";
            }

            DrawText(g,
                     new Rectangle(x, y, width, unitHigh), font2, brush,
                     "施工日期：" + txt, Alignment.Left);

            DrawText(g,
                     new Rectangle(x2 - 250, y, 300, unitHigh), font2, brush,
                     "检测编号：" + part.GetStrings(2), Alignment.Left);

            // 创建表格
            int totalPageCount = (part.AreaCount - 1)/AreaCountOfPage + 1;
            // The local count uses the same formula as above, so 23 areas give 22 / 10 + 1 = 3.
            // The number line is drawn only when TableSets[1] is on and either the member spans
            // several pages or TableSets[0] is off. It prints the running PageOffSet against the
            // TotalPageCount property rather than this local count, and incrementing PageOffSet
            // here numbers the next page of the run.
            if ((totalPageCount > 1 || TableSets[0] == false) && TableSets[1] == true)
            {
                String pageNum = String.Format("第{0}页/共{1}页   JXJ-3JL-21903", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(x1, y, x2 - x1, unitHigh), font2, brush, pageNum, Alignment.Center);
                PageOffSet++;
            }

            y += unitHigh;
            // Outer frame of the table: two heading rows plus one row per area slot, 12 × 25 = 300
            // high. It is drawn at full height even when the last page holds fewer areas.
            g.DrawRectangle(pen,
                            new Rectangle(x, y, width, (_areaCountOfPage + 2)*unitHigh));

            // Column edges measured from the left margin: 100 for the area number, 16 × 28 for
            // readings, then 2, 4, 2 and 2 cells of 28. These hold Rm, the two carbonation depths,
            // and the angle- and surface-corrected values. The two strength columns share what
            // remains up to x2.
            int x2_2 = x + 100;
            int x2_3 = x + 50;
            int x2_4 = x2_2 + reboundColWidth*16;
            int x2_5 = x2_4 + reboundColWidth*2;
            int x2_6 = x2_5 + reboundColWidth*4;
            int x2_7 = x2_6 + reboundColWidth*2;
            int x2_8 = x2_7 + reboundColWidth*2;

            // 抬头

            DrawText(g,
                     new Rectangle(x, y, 100, unitHigh), font2, brush,
                     "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, 100, unitHigh));

            DrawText(g,
                     new Rectangle(x2_2, y, reboundColWidth*16, unitHigh), font2, brush,
                     "回           弹           值", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_2, y, reboundColWidth*16, unitHigh));
            // Rm and the two corrected-value headings are two rows tall, so they span both heading
            // rows. The carbonation and strength headings split into sub-columns on the second
            // row.
            DrawText(g,
                     new Rectangle(x2_4, y, reboundColWidth*2, 2*unitHigh), font2, brush,
                     "Rm", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_4, y, reboundColWidth*2, 2*unitHigh));

            // 画第一行

            DrawText(g,
                     new Rectangle(x2_5, y, reboundColWidth*4, unitHigh), font2, brush,
                     "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_5, y, reboundColWidth*4, unitHigh));

            DrawText(g,
                     new Rectangle(x2_5, y + unitHigh, reboundColWidth*2, unitHigh), font2, brush,
                     "测值", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_5, y + unitHigh, reboundColWidth*2, unitHigh));
            DrawText(g,
                     new Rectangle(x2_5 + 2*reboundColWidth, y + unitHigh, reboundColWidth*2, unitHigh), font2, brush,
                     "计算", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_5 + 2*reboundColWidth, y + unitHigh, reboundColWidth*2, unitHigh));
            DrawText(g,
                     new Rectangle(x2_6, y, reboundColWidth*2, 2*unitHigh), font2, brush,
                     "角  度\n修正后", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_6, y, reboundColWidth*2, 2*unitHigh));
            DrawText(g,
                     new Rectangle(x2_7, y, reboundColWidth*2, 2*unitHigh), font2, brush,
                     "浇筑面\n修正后", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_7, y, reboundColWidth*2, 2*unitHigh));
            DrawText(g,
                     new Rectangle(x2_8, y, x2 - x2_8, unitHigh), font2, brush,
                     "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_8, y, x2 - x2_8, unitHigh));
            DrawText(g,
                     new Rectangle(x2_8, y + unitHigh, reboundColWidth*2, unitHigh), font2, brush,
                     "换算值", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_8, y + unitHigh, reboundColWidth*2, unitHigh));

            // Title of the last column: it reads as pumping correction when the project allows it
            // and XinModify is not positive, and as comparison correction otherwise. The values
            // below come from AreaStrengthHS in both cases.
            if (prj.IsDisablePumpingCorrection() == false && part.XinModify <= 0)
            {
                DrawText(g,
                         new Rectangle(x2_8 + 2*reboundColWidth, y + unitHigh, x2 - x2_8 - 2*reboundColWidth, unitHigh), font2,
                         brush,
                         "泵送修正后", Alignment.Center);
            }
            else
                DrawText(g,
                         new Rectangle(x2_8 + 2*reboundColWidth, y + unitHigh, x2 - x2_8 - 2*reboundColWidth, unitHigh), font2,
                         brush,
                         "比对修正后", Alignment.Center);

            g.DrawRectangle(pen,
                            new Rectangle(x2_8 + 2*reboundColWidth, y + unitHigh, x2 - x2_8 - 2*reboundColWidth, unitHigh));

            y += unitHigh;
            // 画第二行
            DrawText(g, new Rectangle(x, y, 100, unitHigh), font2, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, 100, unitHigh));

            // The second heading row numbers the 16 reading positions from 1 to 16.
            for (int i = 0; i < 16; i++)
            {
                txt = String.Format("{0}", i + 1);
                DrawText(g,
                         new Rectangle(x2_2 + i*reboundColWidth, y, reboundColWidth, unitHigh), font2, brush,
                         txt, Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_2 + i*reboundColWidth, y, reboundColWidth, unitHigh));
            }

            y += unitHigh;

            // 构件信息

            int y3 = y + _areaCountOfPage*unitHigh;
            // Fills at most ten rows. y3, computed just before, is the fixed top of the footer,
            // ten rows below the headings, however many areas this page prints.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                txt = String.Format("{0}", areaIndex + 1);
                DrawText(g, new Rectangle(x, y, 100, unitHigh), font2, brush, txt, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x, y, 100, unitHigh));

                // The area is fetched by its index within the whole member, so rows on later pages
                // continue the numbering from the previous page.
                CAreaData area = new CAreaData();
                area = part.GetArea(areaIndex);

                for (int j = 0; j < 16; j++)
                {
                    // Negative readings print as dashes; any other reading prints as a whole
                    // number.
                    if (area.GetRebondDataAt(j) < 0)
                        txt = "--";
                    else
                    {
                        int t = area.GetRebondDataAt(j);
                        txt = t.ToString();
                    }
                    DrawText(g,
                             new Rectangle(x2_2 + j*reboundColWidth, y, reboundColWidth, unitHigh), font2, brush,
                             txt, Alignment.Center);
                    g.DrawRectangle(pen,
                                    new Rectangle(x2_2 + j*reboundColWidth, y, reboundColWidth, unitHigh));
                }


                // 测区n强度 平均值

                if (area.AveVal <= 0.01)
                    txt = "--";
                else
                    txt = area.AveVal.ToString("N1");
                // Mean rebound Rm prints with one decimal, so 35.47 shows as 35.5. An average of
                // 0.01 or less counts as no value and prints dashes.
                DrawText(g,
                         new Rectangle(x2_4, y, reboundColWidth*2, unitHigh), font2, brush,
                         txt, Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_4, y, reboundColWidth*2, unitHigh));

                // 测区n强度 实测碳化深度
                txt = area.GetAveCarb();
                // The measured column always uses this area's own average carbonation depth.
                DrawText(g,
                         new Rectangle(x2_5, y, reboundColWidth*2, unitHigh), font2, brush, txt, Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_5, y, reboundColWidth*2, unitHigh));

                // 测区n强度 计算碳化深度
                if (part.PartEva == PartEvaluation.E_PART_CES13)
                    txt = area.GetAveCarb();
                else
                    txt = part.GetAveCarb();

                // In the calculated column each area keeps its own depth under E_PART_CES13.
                // Otherwise every row repeats the member-wide depth from part.GetAveCarb.
                DrawText(g,
                         new Rectangle(x2_5 + 2*reboundColWidth, y, reboundColWidth*2, unitHigh), font2, brush,
                         txt, Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_5 + 2*reboundColWidth, y, reboundColWidth*2, unitHigh));

                // 测区n强度 角度修正后
                if ((area.AveVal + area.AngleModifyVal) <= 0.01)
                    txt = "--";
                else
                    txt = (area.AveVal + area.AngleModifyVal).ToString("N1");
                // The angle-corrected value is Rm plus AngleModifyVal, for example 35.0 + (-1.2) =
                // 33.8. A sum of 0.01 or less prints dashes.
                DrawText(g,
                         new Rectangle(x2_6, y, reboundColWidth*2, unitHigh), font2, brush,
                         txt, Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_6, y, reboundColWidth*2, unitHigh));

                // 侧面修正后  (角度修正+测面修正)
                if ((area.AveVal + area.AngleModifyVal + area.SideModifyVal) <= 0.01)
                    txt = "--";
                else
                    txt = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");

                // The surface-corrected value adds SideModifyVal on top of the angle correction,
                // for example 33.8 + 0.6 = 34.4, and follows the same dash rule.
                DrawText(g,
                         new Rectangle(x2_7, y, reboundColWidth*2, unitHigh), font2, brush, txt, Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_7, y, reboundColWidth*2, unitHigh));

                // 测区n强度换算值
                if (area.AreaStrength <= 0)
                    txt = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    txt = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    txt = part.csMaxStrength;
                else
                    txt = area.AreaStrength.ToString("N1");
                // A converted strength of zero or less prints dashes. The two Configuration mask
                // values are compared exactly and print the member's csMinStrength or
                // csMaxStrength text instead of a number; every other value prints with one
                // decimal.
                DrawText(g, new Rectangle(x2_8, y, reboundColWidth*2, unitHigh), font2, brush,
                         txt, Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_8, y, reboundColWidth*2, unitHigh));

                if (area.AreaStrengthHS <= 0)
                    txt = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    txt = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    txt = part.csMaxStrength;
                else
                    txt = area.AreaStrengthHS.ToString("N1");

                // The corrected strength follows the same dash and mask rules, using
                // AreaStrengthHS, and fills the stretched last column.
                DrawText(g,
                         new Rectangle(x2_8 + 2*reboundColWidth, y, x2 - x2_8 - 2*reboundColWidth, unitHigh), font2, brush, txt,
                         Alignment.Center);
                g.DrawRectangle(pen,
                                new Rectangle(x2_8 + 2*reboundColWidth, y, x2 - x2_8 - 2*reboundColWidth, unitHigh));

                // Moves to the next area. The check below stops the loop after the member's last
                // area, which leaves the remaining rows of the last page blank inside the frame.
                areaIndex++;
                y += unitHigh;

                // 如果已经打完了
                if (areaIndex >= part.AreaCount)
                    break;
            }

            // The page offset advances once per call, so the next page starts ten areas later. y
            // jumps back to y3 so the footer lands in the same place even after an early break.
            _pageInPartOffSet++;
            y = y3;

            // 测量浇筑面
            DrawText(g, new Rectangle(x, y, x2_2 - x, unitHigh), font2, brush, "测量浇筑面",
                     Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2_2 - x, unitHigh));
            // The test-surface text is GetTestSideString(1), followed by items 2 and 3 in brackets
            // joined by an ideographic comma.
            txt = part.GetTestSideString(1);
            txt += String.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x2_2, y, 8*reboundColWidth, unitHigh), font2,
                     brush, txt, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2, y, 8*reboundColWidth, unitHigh));

            DrawText(g, new Rectangle(x, y + unitHigh, x2_2 - x, unitHigh), font2, brush,
                     "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + unitHigh, x2_2 - x, unitHigh));
            // The test-angle text is GetTestSideString(0), printed as stored.
            txt = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x2_2, y + unitHigh, 8*reboundColWidth, unitHigh), font2,
                     brush, txt, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2, y + unitHigh, 8*reboundColWidth, unitHigh));

            DrawText(g, new Rectangle(x, y + 2*unitHigh, x2_2 - x, unitHigh), font2, brush,
                     "泵送混凝土", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + 2*unitHigh, x2_2 - x, unitHigh));
            // Prints pumped or non-pumped according to part.IsPump.
            if (part.IsPump)
                txt = "泵送";
            else
                txt = "非泵送";
            DrawText(g, new Rectangle(x2_2, y + 2*unitHigh, 8*reboundColWidth, unitHigh), font2,
                     brush, txt, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2, y + 2*unitHigh, 8*reboundColWidth, unitHigh));

            DrawText(g,
                     new Rectangle(x2_2 + 8*reboundColWidth, y, 5*reboundColWidth, unitHigh), font2, brush,
                     "砼设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2 + 8*reboundColWidth, y, 5*reboundColWidth, unitHigh));
            // The design class prints its enum name, or a backslash when no class is set.
            if (part.DesignClass == DesignClass.E_CLASS_NULL)
                txt = @"\";
            else
                txt = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x2_2 + 13*reboundColWidth, y, 8*reboundColWidth, unitHigh), font2,
                     brush, txt, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2 + 13*reboundColWidth, y, 8*reboundColWidth, unitHigh));

            DrawText(g,
                     new Rectangle(x2_2 + 8*reboundColWidth, y + unitHigh, 5*reboundColWidth, unitHigh), font2,
                     brush,
                     "环境温度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2 + 8*reboundColWidth, y + unitHigh, 5*reboundColWidth, unitHigh));
            // The ambient temperature comes from GetStrings(3) and is printed as stored.
            DrawText(g,
                     new Rectangle(x2_2 + 13*reboundColWidth, y + unitHigh, 8*reboundColWidth, unitHigh), font2,
                     brush, part.GetStrings(3),
                     Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_2 + 13*reboundColWidth, y + unitHigh, 8*reboundColWidth, unitHigh));

            DrawText(g, new Rectangle(x2_2 + 8*reboundColWidth, y + 2*unitHigh, 5*reboundColWidth, unitHigh), font2,
                     brush,
                     "测区强度换算", Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_2 + 8*reboundColWidth, y + 2*unitHigh, 5*reboundColWidth, unitHigh));
            // The strength-conversion row names the curve the project gives for part.CalMode.
            txt = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(g,
                     new Rectangle(x2_2 + 13*reboundColWidth, y + 2*unitHigh, 8*reboundColWidth, unitHigh), font2, brush, txt,
                     Alignment.Center);
            g.DrawRectangle(pen,
                            new Rectangle(x2_2 + 13*reboundColWidth, y + 2*unitHigh, 8*reboundColWidth, unitHigh));

            // The remarks label and text span five rows, from x2_6 - 28 to the right margin. These
            // cover the three condition rows plus the strength and standard rows drawn below.
            DrawText(g, new Rectangle(x2_6 - reboundColWidth, y, reboundColWidth, 5*unitHigh), font2, brush,
                     "备\n\n注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2_6 - reboundColWidth, y, reboundColWidth, 5*unitHigh));

            txt = part.GetStrings(1);
            DrawText(g,
                     new Rectangle(x2_6, y, x2 - x2_6, 5*unitHigh), font2, brush,
                     txt, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2_6, y, x2 - x2_6, 5*unitHigh));
            // Moving down three rows places the next two rows to the left of the remarks block.
            // Their width, x2_6 - x2_2 - 28, ends exactly at the remarks label column.
            y += 3*unitHigh;

            DrawText(g,
                     new Rectangle(x, y, x2_2 - x, unitHigh), font2, brush,
                     "强度(MPa)", Alignment.Center);

            g.DrawRectangle(pen, new Rectangle(x, y, x2_2 - x, unitHigh));

            // The member's conclusion text fills the strength row.
            txt = part.PartConclusion;

            DrawText(g,
                     new Rectangle(x2_2, y, x2_6 - x2_2 - reboundColWidth, unitHigh), font2, brush,
                     txt, Alignment.Left);


            g.DrawRectangle(pen, new Rectangle(x2_2, y, x2_6 - x2_2 - reboundColWidth, unitHigh));
            y += unitHigh;
            DrawText(g,
                     new Rectangle(x, y, x2_2 - x, unitHigh), font2, brush,
                     "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, x2_2 - x, unitHigh));
            // The standard row shows project spec 0.
            txt = prj.GetSpecName(0);
            DrawText(g,
                     new Rectangle(x2_2, y, x2_6 - x2_2 - reboundColWidth, unitHigh), font2, brush,
                     txt,
                     Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x2_2, y, x2_6 - x2_2 - reboundColWidth, unitHigh));

            // The signature line sits directly under the standard row, outside the table frame.
            y += unitHigh;
            DrawText(g, new Rectangle(x + reboundColWidth, y, 3*reboundColWidth, unitHigh), font2, brush, "校核:",
                     Alignment.Left);
            DrawText(g,
                     new Rectangle(x + 6*reboundColWidth, y, 3*reboundColWidth, unitHigh), font2, brush, "主检:",
                     Alignment.Left);

            // Names or signature images start 40 to the right of their labels.
            int x2_9 = x + reboundColWidth + 40;
            int x2_10 = x + 6*reboundColWidth + 40;

            // Setting 4 prints the checker and chief-inspector names as text. Only when it is off
            // does setting 5 draw their signature images from stored paths, and with both off the
            // spaces stay blank. Person index 5 fills the checker slot and index 0 the
            // chief-inspector slot.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(x2_9, y, 3*reboundColWidth, unitHigh), font2, brush, part.GetPersons(5),
                         Alignment.Left);
                DrawText(g,
                         new Rectangle(x2_10, y, 3*reboundColWidth, unitHigh), font2, brush, part.GetPersons(0),
                         Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, x2_9, y, part.GetPersonPath(5));
                PrintImage(g, x2_10, y, part.GetPersonPath(0));
            }

            time = DateTime.Now;
            txt = "检测日期:";
            // A null test date prints dashes after the label; otherwise the date prints in the
            // same year-month-day form as the pour date.
            if (part.TestTime == null)
            {
                txt += "----";
            }
            else
            {
                time = part.TestTime.Value;
                txt += time.ToString("yyyy年M月d日");
            }

            DrawText(g,
                     new Rectangle(x2_2 + 13*reboundColWidth, y, 3*reboundColWidth, unitHigh), font2, brush,
                     txt, Alignment.Left);

            // The fixed issuer text is right-aligned against the right margin on the signature
            // line.
            DrawText(g,
                   new Rectangle(x2 - 300, y, 300, unitHigh), font2, brush,
                   "山东省建设工程质量监督总站监制", Alignment.Right);
            // 释放字体
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            pen.Dispose();
            brush.Dispose();
            alignDef.Dispose();
        }

        #endregion
    }
}
