/*
 * Draws one landscape page of the rebound-hammer record sheet for a member onto the print event's
 * graphics, and each call prints the next block of ten test areas. Print picks the block from the
 * page index within the member, fills the member header, the area grid and the summary rows, then
 * advances that index. It also advances PageOffSet when it prints a page number. The same instance
 * must therefore get one Print call per page, in order. HasMorePages is set so the print loop
 * keeps calling until the member's last area block is printed.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Sheet layout with fixed offsets and a ten-row area grid. The page counters it keeps from
    /// call to call make each Print call depend on the ones before it.
    /// </summary>
    [Serializable]
    public class PartPrintH13:PartPrintFormat          //继承表格基类
    {
        #region 构造函数
        /// <summary>
        /// Sets the landscape flag and ten areas per page, and starts the page counters the paging
        /// in Print reads and advances: page index within the member at 0, PageOffSet at 1 and
        /// TotalPageCount at 1.
        /// </summary>
        public PartPrintH13()                   //横向打印表格
        {
            _name = "横向13-山东";

            _note ="打印方向：横向打印\r\n"+
                "创建时间：2013-10-22\r\n";

            _isTransversePrint = true;             //横向打印表格
            _areaCountOfPage = 10;                  //每页的测区个数为10
            PageOffSet = 1;                         //页面偏移量        为1
            TotalPageCount = 1;                     //打印的页数为1页
            PageInPartOffSet = 0;                   //构件内的页面 为 0
        }
        #endregion

        #region 重载   打印函数
        /// <summary>
        /// Builds every row top-down from a running top coordinate, so each step's height must be
        /// added before the next row is drawn. Row heights are 30 for the title and area rows and
        /// 25 for header rows.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)      //重载   打印函数
        {
            int pageLeft = e.MarginBounds.Left;
            int pageTop = e.MarginBounds.Top;
            int pageRight = e.MarginBounds.Right;
            int scaleHeight = 25;
            int titleHeight = 30;
            int actionHeight = 30;
            int wid = pageRight - pageLeft;                  //wid:页面可打印宽度
            Graphics gs = e.Graphics;
            Font tf = new Font("宋体", 16,FontStyle.Bold);        //打印字体格式       说明：在windows中使用的9磅字体打印在纸上大约3mm。
            Font otf = new Font("宋体", 11);
            Font ntf = new Font("宋体", 12, FontStyle.Bold);
            Brush bsh = new SolidBrush(Color.Black);        //笔上墨黑色
            Pen pen = new Pen(bsh);
            StringFormat strFat = new StringFormat();                            // 创建一个StringFormat对象
            strFat.Alignment = StringAlignment.Center;                          //0 Left（左对齐），1Center（中心对齐），2  Right（右对齐）
            strFat.LineAlignment = StringAlignment.Center;                       // 对齐方式设置为居中对齐;
            strFat.FormatFlags = StringFormatFlags.LineLimit;                   // 设置当文字超出所给定的矩形区域时不显示出超出的部分
            int left = pageLeft, top = pageTop;
            // The first area on this page is the page index times ten, for example page 2 starts
            // at area index 20.
            int firstArea = _pageInPartOffSet * AreaCountOfPage;          //本页第一个测区
            int areaOffSet = firstArea;   
            // More pages follow while this page is not the last block. With 25 areas, (25-1)/10 =
            // 2, so pages 0 and 1 set HasMorePages and page 2 ends the job. With 0 areas the
            // expression is -1/10 = 0, so one page is printed.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            DrawText(gs, new Rectangle(left, top, wid , titleHeight), tf, bsh, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            // When pumping correction is not disabled and the member has no positive XinModify,
            // the correction column shows the pumping correction per area. Otherwise it shows the
            // Xin correction.
            bool isXinFormula = prj.IsDisablePumpingCorrection();
            bool isDefaultModify = false;
            if (!isXinFormula && part.XinModify <= 0)
            {
                isDefaultModify = true;
            }
            // Skips two title heights, leaving a blank band under the title before the page-number
            // row.
            top += 2 * titleHeight;
            // Pages this member needs at ten areas each, for example 25 areas gives 3.
            int partPage = (part.AreaCount - 1) / AreaCountOfPage + 1;

            string aStr;
            DateTime instanceTime;
            int wid0, wid1, wid2, wid5, wid6, wid7;
            // The page-number line prints only when TableSets[1] is on and either the member spans
            // several pages or TableSets[0] is off. It shows PageOffSet+1 and then increments
            // PageOffSet, so the next printed page shows the next number.
            if ((partPage > 1 || !TableSets[0]) && TableSets[1])
            {
                string sss = string.Format("第{0}页  共{1}页   JXJ-3JL-21903", PageOffSet + 1, TotalPageCount);
                DrawText(gs, new Rectangle(left, top, wid, scaleHeight), otf, bsh, sss, Alignment.Center);

                PageOffSet++;
            }
            strFat.Alignment = StringAlignment.Near;                          //0 Left（左对齐），1Center（中心对齐），2  Right（右对齐）
            strFat.FormatFlags = StringFormatFlags.LineLimit;                   // 设置当文字超出所给定的矩形区域时不显示出超出的部分
            top += scaleHeight;
            // The member block is three header rows tall. The inner rectangles draw the label
            // cells and the line dividing the first row from the others.
            gs.DrawRectangle(pen, new Rectangle(left, top, wid, 3 * scaleHeight));                                  //构件名称区
            gs.DrawRectangle(pen, new Rectangle(left, top + scaleHeight, wid, scaleHeight));                             //施工日期区
            gs.DrawRectangle(pen, new Rectangle(left, top, 100, 3 * scaleHeight));                                      //构件名称对齐区
            gs.DrawRectangle(pen, new Rectangle(left + 670, top, 100, 2 * scaleHeight));                                 //样品编号对齐区
            gs.DrawRectangle(pen, new Rectangle(left + 370, top + scaleHeight, 100, 2 * scaleHeight));                              //设计强度等级对齐区
            DrawText(gs, new Rectangle(left, top, 100, scaleHeight), otf, bsh, "构件名称", Alignment.Center);
            DrawText(gs, new Rectangle(left + 100, top, 570, scaleHeight), otf, bsh, part.PartName, Alignment.Left);
            DrawText(gs, new Rectangle(left + 670, top, 100, scaleHeight), otf, bsh, "样品编号", Alignment.Center);
            DrawText(gs, new Rectangle(left + 770, top, 200, scaleHeight), otf, bsh, prj.GetBasicString(15), Alignment.Left);
            top += scaleHeight;
            DrawText(gs, new Rectangle(left, top, 100, scaleHeight), otf, bsh, "施工日期", Alignment.Center);
            instanceTime = DateTime.Now;
            // A missing pour date prints as "--" instead of a date.
            if (part.PourTime == null)
            {
                aStr = "--";
            }
            else
            {
                instanceTime = part.PourTime.Value;
                aStr = instanceTime.ToString("yyyy年M月d日");
            }
            DrawText(gs, new Rectangle(left + 100, top, 270, scaleHeight), otf, bsh, aStr, Alignment.Left);
            DrawText(gs, new Rectangle(left + 370, top, 100, scaleHeight), otf, bsh, "设计强度等级", Alignment.Center);
            // A member without a design class prints a backslash in that cell.
            if (part.DesignClass == DesignClass.na)
                aStr = "\\";
            else
                aStr = part.DesignClass.ToString();

            DrawText(gs, new Rectangle(left + 470, top, 200, scaleHeight), otf, bsh, aStr, Alignment.Left);
            DrawText(gs, new Rectangle(left + 670, top, 100, scaleHeight), otf, bsh, "检测编号", Alignment.Center);
            DrawText(gs, new Rectangle(left + 770, top, 200, scaleHeight), otf, bsh, prj.GetBasicString(15), Alignment.Left);


            top += scaleHeight;
            DrawText(gs, new Rectangle(left, top, 100, scaleHeight), otf, bsh, "侧面状态", Alignment.Center);
            // Test side 1 is printed with sides 2 and 3 in parentheses. Side 0 goes in the angle
            // cell below.
            aStr = string.Format("{0}({1}、{2})", part.GetTestSideString(1), part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(gs, new Rectangle(left + 100, top, 270, scaleHeight), otf, bsh, aStr, Alignment.Left);
            DrawText(gs, new Rectangle(left + 370, top, 100, scaleHeight), otf, bsh, "测试角度", Alignment.Center);
            DrawText(gs, new Rectangle(left + 470, top, 200, scaleHeight), otf, bsh, part.GetTestSideString(0), Alignment.Left);
            top += scaleHeight;

            // Column x positions: wid0 = left+50, the sixteen rebound cells of 30 each end at wid1
            // = left+530, then carbonation to left+610, the average to left+690, the corrected
            // value to left+790, the correction to left+870, and the strength column runs to the
            // right margin.
            wid0 = left + 50;                                                   //左上方波形格
            wid1 = wid0 + titleHeight * 16;                                     //回弹值
            wid2 = wid1 + 80;
            wid5 = wid2 + 80;
            wid6 = wid5 + 100;
            wid7 = wid6 + 80;
            DrawText(gs, new Rectangle(left, top, 50, 2 * scaleHeight), otf, bsh, "测\n区", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(left, top, 50, 2 * scaleHeight));
            DrawText(gs, new Rectangle(wid0, top, titleHeight * 16, scaleHeight), otf, bsh, "回           弹           值", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(wid0, top, titleHeight * 16, scaleHeight));
            DrawText(gs, new Rectangle(wid1, top, wid2 - wid1, 2 * scaleHeight), otf, bsh, "碳化深度\n(mm)", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(wid1,top, wid2 - wid1, 2 * scaleHeight));
            DrawText(gs, new Rectangle(wid2, top, wid5 - wid2, 2 * scaleHeight), otf, bsh, "回弹平\n均值", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(wid2, top, wid5 - wid2, 2 * scaleHeight));
            DrawText(gs, new Rectangle(wid5, top, wid6 - wid5, 2 * scaleHeight), otf, bsh, "角度浇筑\n面修正后\n回弹值", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(wid5, top, wid6 - wid5, 2 * scaleHeight));
            DrawText(gs, new Rectangle(wid6, top, wid7 - wid6, 2 * scaleHeight), otf, bsh, "修正量", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(wid6, top, wid7 - wid6, 2 * scaleHeight));
            DrawText(gs, new Rectangle(wid7, top, pageRight - wid7, 2 * scaleHeight), otf, bsh, "强度换算\n值(MPa)", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(wid7, top, pageRight - wid7, 2 * scaleHeight));
            // Advances only one row because the side headers span two rows. The second row under
            // the rebound heading holds the reading numbers 1 to 16.
            top += scaleHeight;
            for (int i = 0; i < 16; i++)                                              //回弹值框
            {
                aStr = string.Format("{0}", i + 1);
                DrawText(gs, new Rectangle(wid0 + i * titleHeight, top, titleHeight, scaleHeight), otf, bsh, aStr, Alignment.Center);
                gs.DrawRectangle(pen, new Rectangle(wid0 + i * titleHeight, top, titleHeight, scaleHeight));
            }
            top += scaleHeight;
            // The grid frame is always ten rows tall, so a last page with fewer areas still shows
            // a full-size empty table.
            gs.DrawRectangle(pen, new Rectangle(left, top, wid, _areaCountOfPage * actionHeight));
            // Bottom of the grid, used later to place the summary rows even when the loop ends
            // early.
            int totalAreaHeight=top+_areaCountOfPage*actionHeight;             //测区表格底部位置
            for (int i = 0; i < _areaCountOfPage; i++)                                      //遍历记录每一个区
            {
                // Area numbers are shown from 1, so index 20 prints as 21.
                aStr = string.Format("{0}", firstArea + 1);
                DrawText(gs, new Rectangle(left, top, 50, actionHeight), otf, bsh, aStr, Alignment.Center);
                gs.DrawRectangle(pen, new Rectangle(left, top, 50, actionHeight));

                CAreaData area = new CAreaData();
                area = part.GetArea(firstArea);
                for (int j = 0; j < 16; j++)                                                 //子回弹
                {
                    // A negative reading marks an empty slot and prints "--".
                    if (area.GetRebondDataAt(j) < 0) aStr = "--";
                    else
                    {
                       aStr = area.GetRebondDataAt(j).ToString();
                    }
                    DrawText(gs, new Rectangle(wid0 + j * titleHeight, top, titleHeight, actionHeight), otf, bsh, aStr, Alignment.Center);
                    gs.DrawRectangle(pen, new Rectangle(wid0 + j * titleHeight, top, titleHeight, actionHeight));
                }
                aStr = area.GetAveCarb();
                DrawText(gs, new Rectangle(wid1, top, wid2 - wid1, actionHeight), otf, bsh, aStr, Alignment.Center);
                gs.DrawRectangle(pen, new Rectangle(wid1, top, wid2 - wid1, actionHeight));
                // An average of 0.01 or less is treated as no data.
                if (area.AveVal <= 0.01) aStr = "--"; else aStr = area.AveVal.ToString("N1");
                DrawText(gs, new Rectangle(wid2, top, wid5-wid2, actionHeight), otf, bsh, aStr, Alignment.Center);
                gs.DrawRectangle(pen, new Rectangle(wid2, top, wid5-wid2, actionHeight));
                // The corrected value is the average plus the angle and side corrections. For
                // example 36.2 + (-1.3) + 0.5 prints 35.4. A sum of 0.01 or less prints "--".
                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01) aStr = "--"; else aStr = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(gs, new Rectangle(wid5, top, wid6 - wid5, actionHeight), otf, bsh, aStr, Alignment.Center);
                gs.DrawRectangle(pen, new Rectangle(wid5, top, wid6 - wid5, actionHeight));

                if (isDefaultModify)
                {
                    // A pumping correction within 0.01 of zero is shown as "--" instead of 0.0.
                    if (Math.Abs(area.PumpModifyVal) <= 0.01)
                    {
                        aStr = "--";
                    }
                    else aStr = area.PumpModifyVal.ToString("N1");
                }
                else
                {
                    // "--" shows when the area holds the NullModify marker or the project's
                    // special correction mode is 0.
                    if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                    {
                        aStr = "--";
                    }
                    else
                    {
                        aStr = area.XinModifyVal.ToString("N1");
                    }
                }
                DrawText(gs, new Rectangle(wid6, top, wid7 - wid6, actionHeight), otf, bsh, aStr, Alignment.Center);
                gs.DrawRectangle(pen, new Rectangle(wid6, top, wid7-wid6, actionHeight));



                // A strength of zero or less prints "--". The min and max mask values are special
                // markers, not strengths, and are replaced by the member's own min and max
                // strength text.
                if (area.AreaStrength <= 0f) aStr = "--";
                else
                    if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK) aStr = part.csMinStrength;
                    else
                        if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK) aStr = part.csMaxStrength;
                        else
                            aStr = area.AreaStrength.ToString("N1");
                DrawText(gs, new Rectangle(wid7, top, pageRight - wid7, actionHeight), otf, bsh, aStr, Alignment.Center);
                gs.DrawRectangle(pen, new Rectangle(wid7, top, pageRight - wid7, actionHeight));
                firstArea += 1;
                top += actionHeight;
                // Stops after the member's last area, leaving the remaining rows of a short last
                // page empty.
                if (firstArea >= part.AreaCount)                                         //遍历结束
                {
                    break;
                }
            }

            // Moves to the next block of ten areas for the next call.
            _pageInPartOffSet++;
            // Jumps to the bottom of the full ten-row frame, since an early break leaves top
            // partway up the grid.
            top = totalAreaHeight;
            DrawText(gs, new Rectangle(left, top, 100, actionHeight), otf, bsh, "强度计算", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(left, top, 100, actionHeight));

            // Each summary figure prints "--" when the member value is negative. The average,
            // minimum and coefficient of variation use one decimal and the standard deviation uses
            // two.
            if (part.PartAve < 0) aStr = "--"; else aStr = part.PartAve.ToString("N1");
            DrawText(gs, new Rectangle(left + 100, top, 5 * titleHeight - 50, actionHeight), otf, bsh, "平均值 =" + aStr, Alignment.Left);
            gs.DrawRectangle(pen, new Rectangle(left + 100, top, 6 * titleHeight - 50, actionHeight));

            if (part.PartSD < 0) aStr = "--"; else aStr = part.PartSD.ToString("N2");
            DrawText(gs, new Rectangle(left + 6 * titleHeight + 50, top, 5 * titleHeight, actionHeight), otf, bsh, "标准差 =" + aStr, Alignment.Left);
            gs.DrawRectangle(pen, new Rectangle(left + 6 * titleHeight + 50, top, 5 * titleHeight, actionHeight));

            if (part.PartMin < 0) aStr = "--"; else aStr = part.PartMin.ToString("N1");
            DrawText(gs, new Rectangle(left + 11 * titleHeight + 50, top, 5 * titleHeight - 50, actionHeight), otf, bsh, "最小值 =" + aStr, Alignment.Left);
            gs.DrawRectangle(pen, new Rectangle(left + 11 * titleHeight + 50, top, 5 * titleHeight, actionHeight));

            if (part.BianYi < 0) aStr = "--"; else aStr = part.BianYi.ToString("N1");
            DrawText(gs, new Rectangle(wid1, top, wid5 - wid1, actionHeight), otf, bsh, "变异系数 =" + aStr, Alignment.Left);
            gs.DrawRectangle(pen, new Rectangle(wid1, top, wid5 - wid1, actionHeight));

            // The estimated strength comes from the member's result text, not from PartStren
            // itself. PartStren only decides whether "--" is shown.
            if (part.PartStren < 0) aStr = "--"; else aStr = part.GetResultString(0);
            DrawText(gs, new Rectangle(wid5, top, pageRight - wid5, actionHeight), otf, bsh, "推定值 =" + aStr, Alignment.Left);
            gs.DrawRectangle(pen, new Rectangle(wid5, top, pageRight - wid5, actionHeight));

            top += actionHeight;
            DrawText(gs, new Rectangle(left, top, 100, actionHeight), otf, bsh, "记录说明", Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(left, top, 100, actionHeight));

            // The member's remark text fills the rest of the row, centred.
            DrawText(gs, new Rectangle(left + 100, top, wid - 100, actionHeight), otf, bsh, part.GetStrings(1), Alignment.Center);
            gs.DrawRectangle(pen, new Rectangle(left + 100, top, wid - 100, actionHeight));

            top += actionHeight;
            DrawText(gs, new Rectangle(left + titleHeight, top, 3 * titleHeight, scaleHeight), otf, bsh, "校核:", Alignment.Left);
            DrawText(gs, new Rectangle(left + 6 * titleHeight, top, 3 * titleHeight, scaleHeight), otf, bsh, "主检:", Alignment.Left);
            // Signature x positions sit 40 past the checker and chief-tester labels.
            wid0 = left + titleHeight + 40;
            wid1 = left + 6 * titleHeight + 40;
            // Setting 4 prints the two persons' names as text. Otherwise setting 5 prints their
            // signature images from the stored paths. With neither setting on, the signature
            // places stay blank.
            if (GetSetting(4))
            {
                DrawText(gs, new Rectangle(wid0 , top, 3 * titleHeight, scaleHeight), otf, bsh, part.GetPersons(5), Alignment.Left);
                DrawText(gs, new Rectangle(wid1 , top , 3 * titleHeight, scaleHeight), otf, bsh, part.GetPersons(0), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(gs, wid0, top, part.GetPersonPath(5));
                PrintImage(gs, wid1, top, part.GetPersonPath(0));
            }
            instanceTime = DateTime.Now;
            aStr = "检测日期:";
            // A missing test date prints "----" after the label.
            if (part.TestTime == null)
            {
                aStr += "----";
            }
            else
            {
                instanceTime = part.TestTime.Value;
                aStr += instanceTime.ToString("yyyy年M月d日");
            }
            DrawText(gs, new Rectangle(left + 50 + 13 * titleHeight, top, 3 * titleHeight, scaleHeight), otf, bsh, aStr, Alignment.Left);
            DrawText(gs, new Rectangle(pageRight - 300, top, 300, scaleHeight), otf, bsh, "山东省建设工程质量监督总站监制", Alignment.Right);
            // Disposes the fonts and string format created for this page, since a new set is
            // created on every call.
            tf.Dispose();
            otf.Dispose();
            ntf.Dispose();
            pen.Dispose();
            bsh.Dispose();
            strFat.Dispose();
        }

        #endregion
    }
}
