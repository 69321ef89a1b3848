/*
 * Draws one landscape page of the rebound-hammer test record onto the print page's Graphics, using
 * the project and part data and the paging state inherited from PartPrintFormat. Each call draws
 * the header, the six-column information block, a grid of up to AreaCountOfPage test areas
 * starting at _pageInPartOffSet * AreaCountOfPage, and then the notes, checkboxes and signature
 * row. It sets e.HasMorePages from the page index within the part and advances _pageInPartOffSet,
 * and also PageOffSet when a page label is drawn. The print loop must therefore call Print once
 * per page, in order, on the same instance. Every position is pixel arithmetic from MarginBounds,
 * and the column edges sb1 to eb and the column width xs are shared by all sections below.
 */
using System;
using System.Drawing;

namespace PrintModule
{
    //横向打印格式
    [Serializable]
    public class PartPrintH18:PartPrintFormat
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PartPrintH18()
        {
            _name = "横向18-telmezo";
            _note = "打印方向：横向打印\r\n" +
                    "创建时间：2013-10-22\r\n";
            // Marks the format as landscape for the print setup that reads this flag.
            _isTransversePrint = true;
            // Ten area rows per page; the main grid height of (_areaCountOfPage + 1) * rowH in
            // Print depends on this value.
            _areaCountOfPage = 10;
            // Print advances PageOffSet and the in-part page index on every call, so these
            // starting values hold only for a fresh instance.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// 打印方法重载
        /// </summary>
        /// <param name="prj">项目</param>
        /// <param name="part">构件</param>
        /// <param name="e">页面参数</param>
        public override void Print(DataModule.CProject prj, DataModule.CPartData part, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // All x positions below derive from the margin edges, so the layout stretches with the
            // printable width WGauge = Right - Left.
            int XLeftOffset = e.MarginBounds.Left;    //向右偏移, 到左侧的距离
            int YTopOffSet = e.MarginBounds.Top;    //页眉, 到顶部的距离
            int XRightOffset = e.MarginBounds.Right;  //向左偏移
            int rowH = 25;//行高
            int titH = 30;//标题行高
            int WGauge = XRightOffset - XLeftOffset;//虚线标尺

            Graphics g = e.Graphics;
            // titFont and wordFont are disposed at the end of Print.
            Font titFont = new Font("宋体", 16, FontStyle.Bold);//标题
            Font wordFont = new Font("宋体", 11);//文字
            Font NumFont = new Font("宋体", 12, FontStyle.Bold);//数字

            Brush BrushColor = new SolidBrush(System.Drawing.Color.Black);
            Pen Pen0 = new Pen(BrushColor);

            StringFormat AlignFormatStr = new StringFormat();
            AlignFormatStr.Alignment = StringAlignment.Center;//左右对齐
            AlignFormatStr.LineAlignment = StringAlignment.Center;//高度对齐
            AlignFormatStr.FormatFlags = StringFormatFlags.LineLimit;

            //页眉
            int RH = XLeftOffset;
            int RV = YTopOffSet;
            // Index of the first area on this page; with 10 areas per page, page index 2 starts at
            // area 20.
            int AreaCnt = _pageInPartOffSet * AreaCountOfPage;//解决变页的问题
            int AreaCnt_header = AreaCnt;
            // The last page index of a part is (AreaCount - 1) / AreaCountOfPage. With 25 areas
            // that is 24 / 10 = 2, so pages 0 and 1 ask for more pages and page 2 stops. With 10
            // areas it is 9 / 10 = 0, so there is a single page. With 0 areas, C# truncates -1 /
            // 10 to 0, so no further page is requested.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;//当前页多个
            }
            else
            {
                e.HasMorePages = false;
            }

            // Two header rows, each titH high. Each row has centred text across the full width,
            // with a 150-px right-aligned box for the numbers, and a 30-px gap follows them.
            DrawText(g, new Rectangle(RH, RV, WGauge, titH), NumFont, BrushColor, DataModule.BaseUnitTable.Field_Name, Alignment.Center);
            DrawText(g, new Rectangle(XRightOffset - 150, RV, 150, rowH), wordFont, BrushColor, "检测编号：" + part.GetStrings(2), Alignment.Left);
            RV += titH;
            DrawText(g, new Rectangle(RH, RV, WGauge, titH), titFont, BrushColor, "回 弹 法 检 测 砼 抗 压 强 度 记 录", Alignment.Center);
            DrawText(g, new Rectangle(XRightOffset - 150, RV, 150, rowH), wordFont, BrushColor, "样品编号："+prj.GetBasicString(15), Alignment.Left);
            RV += titH;
            AlignFormatStr.Alignment = StringAlignment.Near;
            AlignFormatStr.FormatFlags = StringFormatFlags.LineLimit;
            RV += 30;

            string strL;
            DateTime tmt = DateTime.Now;
            strL = "";
            // A null TestTime prints dashes; tmt is set to Now only so that the variable is
            // assigned.
            if (part.TestTime == null)
            {
                strL += "----";
            }
            else
            {
                tmt=(DateTime)part.TestTime;
                strL += tmt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(RH, RV, WGauge, rowH), wordFont, BrushColor, "检测日期：" + strL, Alignment.Left);
            DrawText(g, new Rectangle(RH + 470, RV, 300, rowH), wordFont, BrushColor, "检测原因：" + part.GetStrings(4), Alignment.Left);

            // Uses the same page formula as above. The "page x of y" label appears when the part
            // spans several pages or TableSets[0] is off, and only if TableSets[1] is on. The
            // label shows PageOffSet + 1, and the increment makes the next page show the next
            // number.
            int pageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;
            if ((pageCount > 1 || !TableSets[0]) && TableSets[1])
            {
                string strPage = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(XRightOffset - 200, RV, 200, rowH), wordFont, BrushColor, strPage, Alignment.Right);
                PageOffSet++;
            }
            RV += rowH;

            //表格头
            int sb1 = RH + 100;
            // Column edges of the information block alternate label (100 px) and value (200 px)
            // columns, and the last value column runs to the right margin. For example, Left = 50
            // gives sb1 150, sb2 350, sb3 450, sb4 650 and eb 750.
            int sb2 = sb1 + 200;
            int sb3 = sb2 + 100;
            int sb4 = sb3 + 200;
            int eb = sb4 + 100;
            //主表头
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, WGauge, 40));
            // Draws one 40-px row and three rowH rows across the width. The three tall boxes below
            // run over all four rows, so their sides form the vertical lines of the label columns.
            for (int k = 0; k < 3; k++)
            {
                g.DrawRectangle(Pen0, new Rectangle(RH, RV + 40 + k * rowH, WGauge, rowH));
            }
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, sb1 - RH, 3 * rowH + 40));
            g.DrawRectangle(Pen0, new Rectangle(sb2, RV, sb3 - sb2, 3 * rowH + 40));
            g.DrawRectangle(Pen0, new Rectangle(sb4, RV, eb - sb4, 3 * rowH + 40));

            DrawText(g, new Rectangle(RH, RV, sb1 - RH, 40), wordFont, BrushColor, "构 件 号", Alignment.Center);
            DrawText(g, new Rectangle(sb1, RV, sb2 - sb1, 40), wordFont, BrushColor, part.PartID, Alignment.Left);
            DrawText(g, new Rectangle(sb2, RV, sb3 - sb2, 40), wordFont, BrushColor, "委托单位", Alignment.Center);
            strL = prj.GetBasicString(1);
            // Client and project names longer than 15 characters get one line break at 15 to use
            // the 40-px first row; only one break is ever inserted.
            if (strL.Length > 15)
                strL= strL.Insert(15, "\n");
            DrawText(g, new Rectangle(sb3, RV, sb4 - sb3, 40), wordFont, BrushColor, strL, Alignment.Left);
            DrawText(g, new Rectangle(sb4, RV, eb - sb4, 40), wordFont, BrushColor, "工程名称", Alignment.Center);
            strL = prj.PrjName;
            if (strL.Length > 15)
                strL= strL.Insert(15, "\n");
            DrawText(g, new Rectangle(eb, RV, XRightOffset - eb, 40), wordFont, BrushColor, strL, Alignment.Left);

            RV += 40;

            DrawText(g, new Rectangle(RH, RV, sb1 - RH, rowH), wordFont, BrushColor, "委托单编号", Alignment.Center);
            DrawText(g, new Rectangle(sb1, RV, sb2 - sb1, rowH), wordFont, BrushColor, prj.GetBasicString(2), Alignment.Left);
            DrawText(g, new Rectangle(sb2, RV, sb3 - sb2, rowH), wordFont, BrushColor, "建设单位", Alignment.Center);
            DrawText(g, new Rectangle(sb3, RV, sb4 - sb3, rowH), wordFont, BrushColor, prj.GetBasicString(4), Alignment.Left);
            DrawText(g, new Rectangle(sb4, RV, eb - sb4, rowH), wordFont, BrushColor, "砼生产单位", Alignment.Center);
            DrawText(g, new Rectangle(eb, RV, XRightOffset - eb, rowH), wordFont, BrushColor, part.GetStrings(9), Alignment.Left);

            RV += rowH;
            DrawText(g, new Rectangle(RH, RV, sb1 - RH, rowH), wordFont, BrushColor, "报告编号", Alignment.Center);
            DrawText(g, new Rectangle(sb1, RV, sb2 - sb1, rowH), wordFont, BrushColor, part.GetStrings(2), Alignment.Left);
            DrawText(g, new Rectangle(sb2, RV, sb3 - sb2, rowH), wordFont, BrushColor, "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(sb3, RV, sb4 - sb3, rowH), wordFont, BrushColor, prj.GetBasicString(7), Alignment.Left);
            DrawText(g, new Rectangle(sb4, RV, eb - sb4, rowH), wordFont, BrushColor, "砼 种 类", Alignment.Center);
            DrawText(g, new Rectangle(eb, RV, XRightOffset - eb, rowH), wordFont, BrushColor, part.GetStrings(8), Alignment.Left);

            RV += rowH;
            DrawText(g, new Rectangle(RH, RV, sb1 - RH, rowH), wordFont, BrushColor, "砼浇筑日期", Alignment.Center);
            if (part.PourTime == null)
            {
                strL = "----" ;
            }
            else
            {
                tmt = (DateTime)part.PourTime;
                strL= tmt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(sb1, RV, sb2 - sb1, rowH), wordFont, BrushColor, strL, Alignment.Left);
            DrawText(g, new Rectangle(sb2, RV, sb3 - sb2, rowH), wordFont, BrushColor, "监理单位", Alignment.Center);
            DrawText(g, new Rectangle(sb3, RV, sb4 - sb3, rowH), wordFont, BrushColor, prj.GetBasicString(9), Alignment.Left);
            DrawText(g, new Rectangle(sb4, RV, eb - sb4, rowH), wordFont, BrushColor, "设计强度", Alignment.Center);
            // An unset design class prints "--"; any other value prints its enum name.
            if (part.DesignClass == DataModule.DesignClass.Design_Class_NULL) strL = "--";
            else strL = part.DesignClass.ToString();
            DrawText(g, new Rectangle(eb, RV, XRightOffset - eb, rowH), wordFont, BrushColor, strL, Alignment.Left);

            //主表格
            RV += rowH;
            // The outer grid is always sized for a header row plus _areaCountOfPage rows, so a
            // last page with fewer areas still shows a full-height table with empty rows.
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, WGauge, (_areaCountOfPage + 1) * rowH));//主表格
            //构件部位, 测区, 碳化深度
            int xs = (XRightOffset - 100 - sb1) / 17;
            int eighths = sb1 + 17 * xs;
            DrawText(g, new Rectangle(RH, RV, sb1 - RH, rowH), wordFont, BrushColor, "检测构件部位", Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, sb1 - RH, rowH));
            DrawText(g, new Rectangle(sb1, RV, xs, rowH), wordFont, BrushColor, "测区", Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(sb1, RV, xs, rowH));
            for (int k = 0; k < 16; k++)
            {
                strL = string.Format("{0}", k + 1);
                DrawText(g, new Rectangle(sb1 + (1 + k) * xs, RV, xs, rowH), wordFont, BrushColor, strL, Alignment.Center);
                g.DrawRectangle(Pen0, new Rectangle(sb1 + (1 + k) * xs, RV, xs, rowH));
            }
            DrawText(g, new Rectangle(eighths, RV, XRightOffset - eighths, rowH), wordFont, BrushColor, "碳化深度", Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(eighths, RV, XRightOffset - eighths, rowH));

            //构件部位, 测区, 碳化深度
            RV += rowH;//第2行表格
            // The part name is drawn once, centred in a merged cell that spans all area rows.
            DrawText(g, new Rectangle(RH, RV, sb1 - RH, _areaCountOfPage * rowH), wordFont, BrushColor, part.PartName, Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, sb1 - RH, _areaCountOfPage * rowH));
            // The carbonation column gets only this one frame and no per-row boxes, so its values
            // sit in a single block.
            g.DrawRectangle(Pen0, new Rectangle(eighths, RV, XRightOffset - eighths, _areaCountOfPage * rowH));
            // TemRV keeps the bottom of the full grid, so the notes section starts at the same
            // height even when the loop below stops early.
            int TemRV = RV + _areaCountOfPage * rowH;
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area labels are 1-based part-wide indexes, so the second page numbers its rows
                // from 11.
                strL = string.Format("{0}", AreaCnt + 1);
                DrawText(g, new Rectangle(sb1, RV, xs, rowH), wordFont, BrushColor, strL, Alignment.Center);
                g.DrawRectangle(Pen0, new Rectangle(sb1, RV, xs, rowH));

                DataModule.CAreaData area = new DataModule.CAreaData();
                area = part.GetArea(AreaCnt);
                for (int k = 0; k < 16; k++)
                {
                    // A negative reading prints as "--"; any other reading prints as an integer.
                    if (area.GetRebondDataAt(k) < 0) strL = "--";
                    else
                    {
                        int tem = area.GetRebondDataAt(k);
                        strL = tem.ToString();
                    }
                    DrawText(g, new Rectangle(sb1 + (k + 1) * xs, RV, xs, rowH), wordFont, BrushColor, strL, Alignment.Center);
                    g.DrawRectangle(Pen0, new Rectangle(sb1 + (k + 1) * xs, RV, xs, rowH));
                }
                // The carbonation text comes ready-formatted from GetAveCarb and is drawn without
                // a border of its own.
                strL = area.GetAveCarb();
                DrawText(g, new Rectangle(eighths, RV, XRightOffset - eighths, rowH), wordFont, BrushColor, strL, Alignment.Center);
                AreaCnt++;

                RV += rowH;
                // The check comes after the increment, so the loop stops right after the part's
                // last area and later rows stay blank.
                if (AreaCnt >= part.AreaCount)
                {
                    break;
                }
            }

            //处理翻页
            _pageInPartOffSet++;
            // The page index advanced just above is what the next call uses for its first area and
            // for HasMorePages. RV returns to the fixed grid bottom.
            RV = TemRV;

            //检测说明
            DrawText(g, new Rectangle(RH, RV, sb1 + xs - RH, rowH), wordFont, BrushColor, "侧面及状态", Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, sb1 + xs - RH, rowH));
            g.DrawRectangle(Pen0, new Rectangle(sb1 + xs, RV, 7 * xs, rowH));
            // Checkboxes are empty 10x10 squares. lef sits 13 px into the option cell, RV + 8
            // centres a box in the 25-px row, and each option moves right by xsTem.
            int lef = sb1 + xs + 13;
            int RVTem = RV + 8;
            int xsTem = xs + 10;
            g.DrawRectangle(Pen0, lef, RVTem, 10, 10);
            DrawText(g, new Rectangle(lef + 12, RV, xs, rowH), wordFont, BrushColor, "侧面", Alignment.Left);
            g.DrawRectangle(Pen0, lef + xsTem, RVTem, 10, 10);
            DrawText(g, new Rectangle(lef + 12 + xsTem, RV, xs, rowH), wordFont, BrushColor, "表面", Alignment.Left);
            g.DrawRectangle(Pen0, lef + 2 * xsTem, RVTem, 10, 10);
            DrawText(g, new Rectangle(lef + 12 + 2 * xsTem, RV, xs, rowH), wordFont, BrushColor, "底面", Alignment.Left);
            g.DrawRectangle(Pen0, lef + 3 * xsTem, RVTem, 10, 10);
            DrawText(g, new Rectangle(lef + 12 + 3 * xsTem, RV, xs, rowH), wordFont, BrushColor, "干燥", Alignment.Left);
            g.DrawRectangle(Pen0, lef + 4 * xsTem, RVTem, 10, 10);
            DrawText(g, new Rectangle(lef + 12 + 4 * xsTem, RV, xs, rowH), wordFont, BrushColor, "潮湿", Alignment.Left);
            // The instrument label cell is two rows tall and sits beside both the model row and
            // the calibration row.
            DrawText(g, new Rectangle(sb1 + 8 * xs, RV, 2*xs, 2*rowH), wordFont, BrushColor, "回弹仪", Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(sb1 + 8 * xs, RV, 2 * xs, 2 * rowH));
            // The model text wraps GetStrings(11) in fixed words.
            DrawText(g, new Rectangle(sb1 + 10 * xs, RV, XRightOffset-(sb1+10*xs), rowH), wordFont, BrushColor, "型号：valrolin" + part.GetStrings(11) + "型", Alignment.Left);
            g.DrawRectangle(Pen0, new Rectangle(sb1 + 10 * xs, RV, XRightOffset - (sb1 + 10 * xs), rowH));


            RV += rowH;
            DrawText(g, new Rectangle(RH, RV, sb1 + xs - RH, rowH), wordFont, BrushColor, "测试角度a", Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, sb1 + xs - RH, rowH));
            g.DrawRectangle(Pen0, new Rectangle(sb1 + xs, RV, 7 * xs, rowH));
            // With only three angle options, the spacing is widened to xs + 15.
            xsTem = xs + 15;
            g.DrawRectangle(Pen0, lef, RV + 8, 10, 10);
            DrawText(g, new Rectangle(lef + 12, RV, xs, rowH), wordFont, BrushColor, "水平", Alignment.Left);
            g.DrawRectangle(Pen0, lef + xsTem, RV + 8, 10, 10);
            DrawText(g, new Rectangle(lef + 12 + xsTem, RV, xs, rowH), wordFont, BrushColor, "向上", Alignment.Left);
            g.DrawRectangle(Pen0, lef + 2*xsTem, RV + 8, 10, 10);
            DrawText(g, new Rectangle(lef + 12 + 2*xsTem, RV, xs, rowH), wordFont, BrushColor, "向下", Alignment.Left);
            DrawText(g, new Rectangle(sb1 + 10 * xs, RV, XRightOffset - (sb1 + 10 * xs), rowH), wordFont, BrushColor, "率定值：" + part.GetStrings(17), Alignment.Left);
            g.DrawRectangle(Pen0, new Rectangle(sb1 + 10 * xs, RV, XRightOffset - (sb1 + 10 * xs), rowH));


            RV += rowH;
            // The notes block is four rows tall, with a merged label on the left. Items 1 to 4 sit
            // in the seven columns after sb1 + xs, and items 5 to 8 start at sb1 + 8 * xs. Each
            // item's checkbox x offset is tuned to its text length.
            DrawText(g, new Rectangle(RH, RV, sb1 + xs - RH, 4*rowH), wordFont, BrushColor, "检测说明", Alignment.Center);
            g.DrawRectangle(Pen0, new Rectangle(RH, RV, sb1 + xs - RH, 4*rowH));
            g.DrawRectangle(Pen0, new Rectangle(sb1 + xs, RV, XRightOffset - (sb1 + xs), 4 * rowH));
            // The standard's name comes from GetSpecName(3).
            DrawText(g, new Rectangle(sb1 + xs, RV, 7 * xs, rowH), wordFont, BrushColor, "1、检测按 " + prj.GetSpecName(3) + " 标准执行。", Alignment.Left);
            DrawText(g, new Rectangle(sb1 + 8 * xs, RV, XRightOffset - (sb1 + 8 * xs), rowH), wordFont, BrushColor, "5、设备状态:", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 10 * xs + 10, RV + 8, 10, 10);
            DrawText(g, new Rectangle(sb1 + 10 * xs + 22, RV, xs, rowH), wordFont, BrushColor, "正常", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 12 * xs, RV + 8, 10, 10);
            DrawText(g, new Rectangle(sb1 + 12 * xs + 12, RV, xs, rowH), wordFont, BrushColor, "非正常", Alignment.Left);

            RV += rowH;
            DrawText(g, new Rectangle(sb1 + xs, RV, 7 * xs, rowH), wordFont, BrushColor, "2、构件有效性检查：", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 4 * xs + 15, RV + 8, 10, 10);
            DrawText(g, new Rectangle(sb1 + 4 * xs + 27, RV, xs, rowH), wordFont, BrushColor, "符合", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 6 * xs, RV + 8, 10, 10);
            DrawText(g, new Rectangle(sb1 + 6 * xs + 12, RV, xs, rowH), wordFont, BrushColor, "不符合", Alignment.Left);
            DrawText(g, new Rectangle(sb1 + 8 * xs, RV, XRightOffset - (sb1 + 8 * xs), rowH), wordFont, BrushColor, "6、检测地点：" + part.GetStrings(6), Alignment.Left);
            
            RV += rowH;
            // The temperature value comes from GetStrings(3) and is inserted as text.
            DrawText(g, new Rectangle(sb1+xs, RV, 7 * xs, rowH), wordFont, BrushColor, string.Format("3、检测环境：  温度 {0} ℃", part.GetStrings(3)), Alignment.Left);
            DrawText(g, new Rectangle(sb1 + 8 * xs, RV, XRightOffset - (sb1 + 8 * xs), rowH), wordFont, BrushColor, "7、检测过程中是否出现异常情况：", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 13 * xs + 15, RV + 8, 10, 10);
            DrawText(g, new Rectangle(sb1 + 13 * xs + 25, RV, xs, rowH), wordFont, BrushColor, "否", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 15 * xs, RV + 8, 10, 10);
            DrawText(g, new Rectangle(sb1 + 15 * xs + 12, RV, xs, rowH), wordFont, BrushColor, "是", Alignment.Left);

            RV += rowH;
            DrawText(g, new Rectangle(sb1 + xs, RV, 7 * xs, rowH), wordFont, BrushColor, "4、设备编号：" + part.GetStrings(10), Alignment.Left);
            DrawText(g, new Rectangle(sb1 + 8 * xs, RV, XRightOffset - (sb1 + 8 * xs), rowH), wordFont, BrushColor, "8、是否采用钻芯法进行修正：", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 12 * xs + 30, RV + 8, 10, 10);
            DrawText(g, new Rectangle(sb1 + 12 * xs + 40, RV, xs, rowH), wordFont, BrushColor, "否", Alignment.Left);
            g.DrawRectangle(Pen0, sb1 + 14 * xs - 20, RV + 8, 10, 10);
            // The correction report number comes from GetStrings(19) and is shown inside the "yes"
            // option.
            DrawText(g, new Rectangle(sb1 + 14 * xs - 8, RV, xs, rowH), wordFont, BrushColor, "是(被修正回弹报告号：" + part.GetStrings(19) +")", Alignment.Left);

            RV += rowH;//签章
            // The reviewer label and name appear only when GetSetting(2) is on. Names start 40 px
            // right of their labels.
            if (GetSetting(2)) DrawText(g, new Rectangle(sb1 + 6 * xs, RV, 3 * xs, rowH), wordFont, BrushColor, "复核:", Alignment.Left);
            DrawText(g, new Rectangle(sb1 + 11 * xs, RV, 3 * xs, rowH), wordFont, BrushColor, "检测:", Alignment.Left);
            int xss = sb1+6*xs+40;
            int xsst = sb1 + 11 * xs + 40;
            // Signers are printed as text names when GetSetting(4) is on, otherwise as images from
            // their person paths when GetSetting(5) is on. With neither setting, only the labels
            // appear. Person 1 goes beside the first label and person 0 beside the second.
            if (GetSetting(4))
            {
                if (GetSetting(2)) DrawText(g, new Rectangle(xss, RV, 3 * xs, rowH), wordFont, BrushColor, part.GetPersons(1), Alignment.Left);
                DrawText(g, new Rectangle(xsst, RV, 3 * xs, rowH), wordFont, BrushColor, part.GetPersons(0), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                if (GetSetting(2)) PrintImage(g, xss,RV,part.GetPersonPath(1));
                PrintImage(g, xsst, RV, part.GetPersonPath(0));
            }
            

            // Disposes the fonts, pen, brush and string format created in this call.
            titFont.Dispose();
            wordFont.Dispose();
            NumFont.Dispose();
            Pen0.Dispose();
            BrushColor.Dispose();
            AlignFormatStr.Dispose();
        }

    }
}
