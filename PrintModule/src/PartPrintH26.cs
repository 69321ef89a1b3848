/*
 * Draws one page of the rebound-hammer record sheet onto the print event's Graphics from a project
 * and one of its parts. Print is meant to be called once per page: it takes the first area index
 * from _pageInPartOffSet, sets HasMorePages, draws up to ten area rows, then advances the offset,
 * so successive calls walk through the part's areas ten at a time. PageOffSet separately counts
 * printed page labels across the job. The layout is built top-down with a running Y advanced one
 * fontSpan per row, and columns measured in twentieths of the widened margin width.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace PrintModule
{
    /// <summary>
    /// Print keeps state between calls in the page offsets, so one instance must see the pages of a
    /// part in order.
    /// </summary>
    [Serializable]
    public class PartPrintH26 : PartPrintFormat
    {
        /// <summary>
        /// Fixes this format's display name, landscape flag and ten areas per page, and starts the
        /// page counters for a fresh print job.
        /// </summary>
        public PartPrintH26()
            : base()
        {
            _name = "横向26-示例单位";
            _note = "打印方向：纵向打印\r\n" +
                    " 创建时间：2014-12-17";
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Each call prints the page chosen by _pageInPartOffSet and increments it, and it
        /// increments PageOffSet whenever a page label is printed.
        /// </summary>
        public override void  Print(DataModule.CProject prj, DataModule.CPartData part, PrintPageEventArgs e)
        {
            //打印前准备
            int pageLeft = e.MarginBounds.Left - 20;
            int pageTop = e.MarginBounds.Top;
            int pageRight = e.MarginBounds.Right + 20;
            // Height of every row on the sheet.
            int fontSpan = 28;
            //人员姓名栏宽度单位
            int Dist = 37;
            //获取可打印区域
            int totalW = pageRight - pageLeft;

            Graphics g = e.Graphics;

            //获取需要打印的字体
            Font titleFont = new Font("宋体", 16);
            Font contenFont = new Font("宋体", 11);
            Font contenFont2 = new Font("宋体", 12);
            Font contenFont3 = new Font("宋体", 9);
            //创建笔刷用来写字
            Brush brush = new SolidBrush(Color.Black);
            //创建笔刷用来画线
            Pen pen = new Pen(brush);
            //创建打印格式        "字符的定位"
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;//居中对齐
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            //打印基准坐标
            int nowPoint_X = pageLeft;
            int nowPoint_Y = pageTop;
            string str = string.Empty;
            // The first area on this page: with ten per page, page offset 2 starts at index 20,
            // printed as area 21.
            int nowIndex = _pageInPartOffSet * AreaCountOfPage;
            Rectangle rect;

            // HasMorePages is decided before the offset is advanced at the end. For example, 23
            // areas give (23 - 1) / 10 = 2, so offsets 0 and 1 ask for another page and offset 2
            // does not.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Same integer division as above, so 23 areas give 3 pages and 10 areas give 1.
            int totalPage = ((part.AreaCount - 1) / AreaCountOfPage) + 1;
            // The page label is printed only when TableSets[1] is set and either the part needs
            // several pages or TableSets[0] is not set.
            if ((totalPage > 1 || (!TableSets[0])) && TableSets[1])//打印页数信息
            {
                str = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(nowPoint_X, nowPoint_Y, 100, fontSpan), contenFont, brush, str, Alignment.Left);
                // PageOffSet advances only when a label is printed, so unlabelled pages do not
                // count.
                PageOffSet++;
            }
            //右上角打印编号
            DrawText(g, new Rectangle(nowPoint_X, nowPoint_Y, totalW, fontSpan), contenFont, brush, "EXMP/TH", Alignment.Right);
            nowPoint_Y += fontSpan;

            //打印机构名称
            DrawText(g, new Rectangle(nowPoint_X, nowPoint_Y, totalW, fontSpan), contenFont2, brush, DataModule.BaseUnitTable.Field_Name, Alignment.Center);
            nowPoint_Y += fontSpan;
            //打印标题1行
            DrawText(g, new Rectangle(nowPoint_X, nowPoint_Y, totalW, fontSpan), titleFont, brush, "回弹法检测混凝土强度记录单", PartPrintFormat.Alignment.Center);
            nowPoint_Y += fontSpan;
            //打印NO:
            DrawText(g, new Rectangle(pageRight - 100, nowPoint_Y, 100, fontSpan), contenFont, brush, "NO:" + part.PartID, Alignment.Left);
            nowPoint_Y += fontSpan;
            //打印工程名称
            int partWidth = (pageRight - pageLeft) / 2;
            DrawText(g, new Rectangle(nowPoint_X, nowPoint_Y, partWidth, fontSpan), contenFont, brush, "工程名称:" + prj.PrjName, Alignment.Left);
            //试验编号
            int widthOfPerSetion = partWidth / 2;
            DrawText(g, new Rectangle(nowPoint_X + partWidth, nowPoint_Y, widthOfPerSetion, fontSpan), contenFont, brush, "试验编号:" + part.GetStrings(2), Alignment.Left);
            //检测日期
            DateTime dt;
            // With no test time, the date field after the label is left empty.
            if (!part.TestTime.HasValue)
            {
                str = "";
            }
            else
            {
                dt = part.TestTime.Value;
                str = dt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(nowPoint_X + partWidth + widthOfPerSetion, nowPoint_Y, widthOfPerSetion, fontSpan), contenFont, brush, "检测日期:" + str, Alignment.Left);

            nowPoint_Y += fontSpan;

            //--绘制"结构部位  强度等级"表格--------
            //一列宽度
            int dist = (pageRight - pageLeft) / 20;
            //打印外框线
            rect = new Rectangle(nowPoint_X, nowPoint_Y, totalW, fontSpan);
            g.DrawRectangle(pen, rect);
            //打印外框线
            rect = new Rectangle(nowPoint_X, nowPoint_Y, totalW, fontSpan * 16);
            // The frame spans 16 rows: 1 header row, 2 column-title rows, 10 area rows, 2
            // state/equipment rows and 1 test-standard row.
            g.DrawRectangle(pen, rect);

            //打印结构部位
            int nowPoint_X2 = nowPoint_X;
            // The header cells use 16 * dist + 150 pixels, so with dist 50 they end at 950 and the
            // pump value cell gets the last 50.
            rect = new Rectangle(nowPoint_X2, nowPoint_Y, dist + 30, fontSpan);
            DrawText(g, rect, contenFont, brush, "结构部位", Alignment.Center);

            //打印结构部位文本
            nowPoint_X2 += dist + 30;
            rect = new Rectangle(nowPoint_X2, nowPoint_Y, dist * 7, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, part.GetStrings(0), Alignment.Center);

            //打印"混凝土强度等级"
            nowPoint_X2 += dist * 7;
            rect = new Rectangle(nowPoint_X2, nowPoint_Y, dist * 2 + 30, fontSpan);
            DrawText(g, rect, contenFont, brush, "混凝土强度等级", Alignment.Center);

            //打印混凝土强度等级值
            if (part.DesignClass == DataModule.DesignClass.UnknowClass)
                str = "\\";
            else
                str = part.DesignClass.ToString();

            // By this point str holds a backslash for an unknown design class, otherwise the class
            // name.
            nowPoint_X2 += dist * 2 + 30;
            rect = new Rectangle(nowPoint_X2, nowPoint_Y, dist, fontSpan);
            nowPoint_X2 += dist;
            DrawText(g, rect, contenFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, rect);

            //打印 "混凝土成型日期"
            DrawText(g, new Rectangle(nowPoint_X2, nowPoint_Y, dist * 2 + 30, fontSpan), contenFont, brush, "混凝土成型日期", Alignment.Center);
            //打印混凝土成型日期值
            if (!part.PourTime.HasValue)
            {
                // A missing pour date prints "----", unlike the missing test date, which prints
                // nothing.
                str = "----";
            }
            else
            {
                dt = part.PourTime.Value;
                str = dt.ToString("yyyy年M月d日");
            }
            nowPoint_X2 += dist * 2 + 30;
            rect = new Rectangle(nowPoint_X2, nowPoint_Y, dist * 2 + 30, fontSpan);
            nowPoint_X2 += dist * 2 + 30;
            DrawText(g, rect, contenFont, brush, str, Alignment.Center);
            g.DrawRectangle(pen, rect);

            //打印是否泵送值
            DrawText(g, new Rectangle(nowPoint_X2, nowPoint_Y, dist + 30, fontSpan), contenFont, brush, "是否泵送", Alignment.Center);

            // Any value other than true prints 否.
            if (part.IsPump == true)
            {
                str = "是";
            }
            else
            {
                str = "否";
            }
            nowPoint_X2 += dist + 30;
            // The last header cell takes whatever width is left up to pageRight.
            rect = new Rectangle(nowPoint_X2, nowPoint_Y, pageRight - nowPoint_X2, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, str, Alignment.Center);

            // The carbonation column starts at 18 units, after the area-number column, 16 reading
            // columns and the Rm column.
            int right = nowPoint_X + 18 * dist;
            nowPoint_Y += fontSpan;
            //打印测面左栏标题
            rect = new Rectangle(nowPoint_X, nowPoint_Y, dist, fontSpan * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "测区", Alignment.Center);
            rect = new Rectangle(nowPoint_X + dist, nowPoint_Y, dist * 17, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "回弹值 Ri", Alignment.Center);
            rect = new Rectangle(right, nowPoint_Y, pageRight - right, fontSpan * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "碳化深度\r\ndi(mm)", Alignment.Center);
            nowPoint_Y += fontSpan;

            rect = new Rectangle(nowPoint_X + dist, nowPoint_Y, dist * 17, fontSpan);
            g.DrawRectangle(pen, rect);
            // Each reading column is drawn 11 rows tall, covering the number row and all ten area
            // rows. This gives a full grid even when a page holds fewer areas.
            for (int i = 1; i <= 16; i++)
            {
                rect = new Rectangle(nowPoint_X + i * dist, nowPoint_Y, dist, fontSpan * 11);
                g.DrawRectangle(pen, rect);
                DrawText(g, new Rectangle(nowPoint_X + i * dist, nowPoint_Y, dist, fontSpan), contenFont,
                    brush, i.ToString(), Alignment.Center);
            }
            rect = new Rectangle(nowPoint_X + 17 * dist, nowPoint_Y, dist, 11 * fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, new Rectangle(nowPoint_X + 17 * dist, nowPoint_Y, dist, fontSpan), contenFont, brush, "Rm", Alignment.Center);


            nowPoint_Y += fontSpan;

            // The bottom section is anchored ten rows below the first area row, so it stays in
            // place when the loop below stops early.
            int bondY = nowPoint_Y + _areaCountOfPage * fontSpan;

            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area numbers are 1-based and continue across pages.
                str = string.Format("{0}", nowIndex + 1);
                DrawText(g, new Rectangle(nowPoint_X, nowPoint_Y, dist, fontSpan), contenFont, brush, str, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(nowPoint_X, nowPoint_Y, totalW, fontSpan));
                DataModule.CAreaData area = new DataModule.CAreaData();
                area = part.GetArea(nowIndex);
                for (int j = 0; j < 16; j++)
                {
                    // Negative readings print as blank cells.
                    if (area.GetRebondDataAt(j) < 0)
                        str = "";
                    else
                    {
                        int temp = area.GetRebondDataAt(j);
                        str = temp.ToString();
                    }
                    DrawText(g, new Rectangle(nowPoint_X + (j + 1) * dist, nowPoint_Y, dist, fontSpan), contenFont, brush, str, Alignment.Center);
                }
                // A mean at or below 0.01 prints blank, otherwise with one decimal, so 35.26
                // prints as 35.3.
                if (area.AveVal <= 0.01)
                    str = "";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(nowPoint_X + 17 * dist, nowPoint_Y, dist, fontSpan), contenFont, brush, str, Alignment.Center);                

                // The carbonation text comes ready-formatted from GetAveCarb and is centred in a
                // 2-unit cell.
                DrawText(g, new Rectangle(right, nowPoint_Y, 2 * dist, fontSpan), contenFont, brush, area.GetAveCarb(), Alignment.Center);


                nowIndex++;
                nowPoint_Y += fontSpan;
                // After the part's last area the loop stops. Remaining rows keep only the column
                // lines, with no row border or number.
                if (nowIndex >= part.AreaCount)
                    break;
            }
            // Moves to the next page's areas for the next call. HasMorePages was already set from
            // the old value.
            _pageInPartOffSet++;

            /*----绘制背景框---------*/
            nowPoint_Y = bondY;
            rect = new Rectangle(nowPoint_X, nowPoint_Y, 2 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "测面状态", Alignment.Center);

            rect = new Rectangle(nowPoint_X, nowPoint_Y + fontSpan, 2 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "检测角度", Alignment.Center);

            rect = new Rectangle(nowPoint_X + 2 * dist, nowPoint_Y, 4 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            // The surface state is joined from three parts: face (bottom, side or top), dry or
            // wet, and rough or smooth.
            DataModule.TestSurState ts = part.SideState;
            switch (ts.side)
            {
                case DataModule.TestSide.Bottom:
                    str = "底面、"; break;
                case DataModule.TestSide.side:
                    str = "侧面、"; break;
                case DataModule.TestSide.Top:
                    str = "顶面、"; break;
            }
            if (ts.enviroment == DataModule.TestEnvironment.drying)
                str += "干燥、";
            else
                str += "潮湿、";
            if (ts.surface == DataModule.TestSur.rough)
                str += "粗糙";
            else
                str += "光洁";
            DrawText(g, rect, contenFont, brush, str, Alignment.Center);

            rect = new Rectangle(nowPoint_X + 2 * dist, nowPoint_Y + fontSpan, 4 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            // The test angle text comes from the part.
            str = part.GetTestSideString(0);

            DrawText(g, rect, contenFont, brush, str, Alignment.Center);

            rect = new Rectangle(nowPoint_X + 6 * dist, nowPoint_Y, dist, fontSpan * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "检测\n设备", Alignment.Center);

            rect = new Rectangle(nowPoint_X + 7 * dist, nowPoint_Y, 3 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "回弹仪", Alignment.Center);

            rect = new Rectangle(nowPoint_X + 7 * dist, nowPoint_Y + fontSpan, 3 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "碳化深度测量仪", Alignment.Center);

            // The hammer cell shows part.GetStrings(11). The carbonation-gauge cell repeats its
            // own label text.
            rect = new Rectangle(nowPoint_X + 10 * dist, nowPoint_Y, 4 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, part.GetStrings(11), Alignment.Center);

            rect = new Rectangle(nowPoint_X + 10 * dist, nowPoint_Y + fontSpan, 4 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "碳化深度测量仪", Alignment.Center);

            rect = new Rectangle(nowPoint_X + 14 * dist, nowPoint_Y, dist, fontSpan * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "备\n注", Alignment.Center);

            // The remarks cell spans two rows and runs to pageRight.
            rect = new Rectangle(nowPoint_X + 15 * dist, nowPoint_Y, pageRight - nowPoint_X - 15 * dist, fontSpan * 2);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, part.GetStrings(1), Alignment.Center);

            nowPoint_Y += fontSpan * 2;

            // The test-standard row holds the project's first specification name across the rest
            // of the width.
            rect = new Rectangle(nowPoint_X, nowPoint_Y, 2 * dist, fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g, rect, contenFont, brush, "检测依据", Alignment.Center);
            rect = new Rectangle(nowPoint_X + 2 * dist, nowPoint_Y, pageRight - (nowPoint_X + 2 * dist), fontSpan);
            g.DrawRectangle(pen, rect);
            DrawText(g,rect,contenFont,brush,prj.GetSpecName(0),Alignment.Center);
            nowPoint_Y += fontSpan;

            //-------最下侧-------
            int x1 = nowPoint_X + dist + 40;
            int x2 = nowPoint_X + dist * 10 + 40;

            DrawText(g, new Rectangle(nowPoint_X + dist, nowPoint_Y, dist * 3, fontSpan), contenFont, brush, "检测:", Alignment.Left);
            // The reviewer label and signature appear only with ShowCheck.
            if(GetSetting(Setting.ShowCheck))
                DrawText(g, new Rectangle(nowPoint_X + dist * 10, nowPoint_Y, dist * 3, fontSpan), contenFont, brush, "复核:", Alignment.Left);
            
            // Text names take precedence over signature images. With neither setting, only the
            // labels print.
            if (GetSetting(Setting.UsePersonAsStr))
            {
                DrawText(g, new Rectangle(x1, nowPoint_Y, Dist * 3, fontSpan), contenFont, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                if(GetSetting(Setting.ShowCheck))
                    DrawText(g, new Rectangle(x2, nowPoint_Y, Dist * 3, fontSpan), contenFont, brush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(Setting.UsePersonAsPic))
            {
                PrintImage(g, x1, nowPoint_Y, part.GetPersonPath(0));
                if(GetSetting(Setting.ShowCheck))
                    PrintImage(g, x2, nowPoint_Y, part.GetPersonPath(1));
            }

            nowPoint_Y += fontSpan;

            // The form code is printed right-aligned on the row below the signatures.
            DrawText(g, new Rectangle(nowPoint_X, nowPoint_Y, totalW, fontSpan), contenFont, brush, "A/02", Alignment.Right);

            //释放内存
            titleFont.Dispose(); contenFont.Dispose(); stringFormat.Dispose(); contenFont3.Dispose();
            contenFont2.Dispose(); pen.Dispose(); brush.Dispose();
        }

    }
}
