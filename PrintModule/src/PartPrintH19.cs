/*
 * Draws one landscape page of a rebound-hammer compressive strength record sheet for a single
 * part, using page-position state kept on the instance. Each Print call works out which slice of
 * test areas belongs to the current page and sets HasMorePages. It draws the header, the part
 * details row and a grid of up to ten areas with their sixteen readings, mean and carbonation
 * depth. It then adds the equipment, remarks, standard and signature rows, and advances the page
 * counters so the next call prints the following slice.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Print layout for the rebound method that keeps its per-part page position in fields, so the
    /// same instance must serve the pages of one part in order.
    /// </summary>
    [Serializable]
    public class PartPrintH19 : PartPrintFormat
    {
        public PartPrintH19():base()
        {
            _name = "横向19-示例客户";
            _note = "打印方向：横向打印\r\n" +
                "创建时间：2013-10-22\r\n";

            // Landscape output with ten test areas per page; the grid height and the page-slicing
            // arithmetic in Print both depend on the area count.
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            // Counter used for the printed page number; Print increments it each time it shows a
            // page number.
            PageOffSet = 1;
            TotalPageCount = 1;
            // Zero-based index of the page within the current part; Print multiplies it by the
            // areas-per-page count to find the first area to print.
            PageInPartOffSet = 0;
        }
        public override void Print(CProject prj,CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int hSmall = 25;
            int hBig = 30;
            int width = right - left;
            Graphics g = e.Graphics;
            Font font1 = new Font("宋体", 16,FontStyle.Bold);
            Font font2 = new Font("宋体", 11);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen blackpen = new Pen(brush);
            StringFormat sf = new StringFormat();
            try
            {

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = left;
            int y = top;

            // The first area on this page; for example, page index 2 with 10 areas per page starts
            // at area 20.
            int areaOffSet = _pageInPartOffSet * AreaCountOfPage;

            // (AreaCount-1)/AreaCountOfPage is the zero-based index of the part's last page, so
            // only that page reports no more pages. With 25 areas this gives 2, so pages 0 and 1
            // continue. With zero areas C# integer division gives 0 and a single page. This check
            // has to run before the page index is advanced further down.
            if (PageInPartOffSet < (part.AreaCount-1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //单位名称
            DrawText(g, new Rectangle(x, y, width, hBig), font3, brush, BaseUnitTable.Field_Name, Alignment.Center);
           
            // The form code is drawn on the same top band as the unit name, aligned left, so both
            // share one line.
            DrawText(g, new Rectangle(x, y, width, hSmall), font2, brush, "JL-086", Alignment.Left);

            y += hBig;
            //回弹法检测砼抗压强度记录单
            DrawText(g, new Rectangle(x, y, width, hBig), font1, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
            //  报告编号
            DrawText(g, new Rectangle(x, y,  width, hSmall), font1, brush, "NO:" + part.GetStrings(2),
                Alignment.Right);
            // The report number is drawn right-aligned within the title band.
            y += hBig;

            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;

           
                // Fixed gap that separates the title block from the commission number line.
                y += 30;



            DrawText(g, new Rectangle(x, y, width, hSmall), font2, brush, "委托编号："+ prj.GetBasicString(2), Alignment.Left);

            string str;
            // Same ceiling division as the more-pages check; for example, 25 areas with 10 per
            // page gives 3 pages.
            int totalPage = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The page number is shown when TableSets[1] is set and either the part spans several
            // pages or TableSets[0] is off. It sits right-aligned 40 units above the commission
            // number line.
            if ((totalPage > 1 || !TableSets[0]) && TableSets[1])
            {
                string page = string.Format("第{0}页/共{1}页",PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(right - 300, y-40, 300, hSmall), font2, brush, page,
                    Alignment.Right);
                PageOffSet++;
            }
            y += hSmall;

            //结构名称
            int w = 45;
            // Column grid: the carbonation column is the last 114 units, and the 18 columns of
            // width w to its left hold the area number, 16 readings and Rm. x1 is where the
            // readings start.
            int x4 = right - 114;
            int x3 = x4 - 18 * w;

            int x1 = x3 + w;

            DrawText(g, new Rectangle(x, y, (x1 - x), 2 * hSmall), font2, brush, "结构部位", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x, y, (x1 - x), 2 * hSmall));
            DrawText(g, new Rectangle(x1, y, 7 * w, 2 * hSmall), font2, brush, part.PartName, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1, y, 7 * w, 2 * hSmall));
            DrawText(g, new Rectangle(x1 + 7 * w, y, 2 * w, 2 * hSmall), font2, brush, "混凝土\n强度等级", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 7 * w, y, 2 * w, 2 * hSmall));
            // A missing strength grade prints as a backslash instead of an enum name.
            if (part.DesignClass == DesignClass.None)
                str = "\\";
            else
                str = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x1 + 9 * w, y, w, 2 * hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 9 * w, y, w, 2 * hSmall));

            DrawText(g, new Rectangle(x1 + 10 * w, y, 2 * w, 2 * hSmall), font2, brush, "混凝土\n成型日期", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 10 * w, y, 2 * w, 2 * hSmall));

            DateTime dt = DateTime.Now;
            // A missing pour date prints as dashes; otherwise the date is formatted as year, month
            // and day in Chinese.
            if (!part.PourTime.HasValue)
            {
                str = "----";
            }
            else
            {
                dt = (DateTime)part.PourTime;
                str = dt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x1 + 12 * w, y, 3 * w, 2 * hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 12 * w, y, 3 * w, 2 * hSmall));

            if (!part.TestTime.HasValue)
            {
                str = "----";
            }
            else
            {
                dt = (DateTime)part.TestTime;
                str = dt.ToString("yyyy年M月d日");
            }

            // This label starts at x1+15w, which is exactly where the pour date cell ends, so the
            // details row has no gaps.
            DrawText(g, new Rectangle(x4 - 2 * w, y, 2 * w, 2 * hSmall), font2, brush, "检测日期", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x4 - 2 * w, y, 2 * w, 2 * hSmall));
           

            DrawText(g, new Rectangle(x4, y, right-x4, 2 * hSmall), font2, brush,str , Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x4, y, right-x4, 2 * hSmall));
            y += 2 * hSmall;

            //绘制表格
            g.DrawRectangle(blackpen, new Rectangle(x, y, width, (_areaCountOfPage + 2) * hSmall));
            DrawText(g, new Rectangle(x, y, x3 - x, 2 * hSmall), font2, brush, "构件", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x, y, x3 - x, 2 * hSmall));

            //测区线条
            g.DrawLine(blackpen, new Point(x3, y), new Point(x3, y + (2 + _areaCountOfPage) * hSmall));
            DrawText(g, new Rectangle(x3, y, x1-x3, 2 * hSmall), font2, brush, "测区", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x3, y, x1 - x3, 2 * hSmall));

            //回弹值
            DrawText(g, new Rectangle(x1, y, x4-x1, hSmall), font2, brush, "回弹值Ri", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1, y, x4 - x1, hSmall));


            DrawText(g, new Rectangle(x4, y, right - x4, 2 * hSmall), font2, brush, "碳化深度\ndi(mm)", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x4, y, right - x4, 2 * hSmall));

            y += hSmall;

            // Sixteen reading columns from x1 end at x1+16w, which equals x4-w, where the Rm
            // column begins.
            for (int i = 0; i < 16 ; i++)
            {
                str = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(x1+ i*w, y, w, hSmall), font2, brush, str, Alignment.Center);
                g.DrawRectangle(blackpen, new Rectangle(x1+i*w, y, w, hSmall));
            }
            DrawText(g, new Rectangle(x4-w, y, w, hSmall), font2, brush, "Rm", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x4 - w, y, w, hSmall));

            y += hSmall;

            // The part ID fills one merged cell spanning every area row of the page.
            DrawText(g, new Rectangle(x, y, x3 - x, _areaCountOfPage * hSmall), font2, brush, part.PartID, Alignment.Center);
            // Saved so the lower section starts at the same height even when the area loop stops
            // early.
            int tmpY = y + _areaCountOfPage * hSmall;

            for (int i = 0; i < _areaCountOfPage ; i++)
            {
                str = string.Format("{0}", areaOffSet + 1);
                DrawText(g, new Rectangle(x3, y, x1 - x3, hSmall), font2, brush, str, Alignment.Center);
                g.DrawRectangle(blackpen, new Rectangle(x3, y, x1-x3, hSmall));

                CAreaData area=new CAreaData();
                area = part.GetArea(areaOffSet);
                for (int j = 0; j < 16 ; j++)
                {

                    // Negative readings are treated as absent and shown as dashes. Other readings
                    // are cast to int, so a value of 35.8 prints as 35.
                    if (area.GetRebondDataAt(j) < 0)
                        str = "--";
                    else
                    {
                        int a = (int)area.GetRebondDataAt(j);
                        str = a.ToString();
                    }

                    DrawText(g, new Rectangle(x1 + j * w, y, w, hSmall), font2, brush, str, Alignment.Center);
                    g.DrawRectangle(blackpen, new Rectangle(x1 + j * w, y, w, hSmall));
                }

                // A mean of 0.01 or less counts as no data; otherwise it is shown with one
                // decimal.
                if (area.AveVal <= 0.01)
                    str = "--";
                else
                    str = area.AveVal.ToString("N1");
                DrawText(g, new Rectangle(x4-w, y, w, hSmall), font2, brush, str, Alignment.Center);
                g.DrawRectangle(blackpen, new Rectangle(x4-w, y, w, hSmall));

                // Under by-part evaluation each row shows its own area's carbonation. Otherwise
                // every row repeats the part-wide average.
                if (part.PartEva == PartEvaluation.ByPart)
                    str = area.GetAveCarb();
                else
                    str = part.GetAveCarb();

                DrawText(g, new Rectangle(x4, y, right-x4, hSmall), font2, brush, str, Alignment.Center);
                g.DrawRectangle(blackpen, new Rectangle(x4, y, right - x4, hSmall));

                areaOffSet++;
                y += hSmall;

                // Stops after the part's last area, so the final page only fills the rows it
                // needs.
                if (areaOffSet >= part.AreaCount)
                    break;
            }

            // Moves to the next slice for the following Print call; HasMorePages was already
            // decided from the value before this increment.
            _pageInPartOffSet++;

            // Resets y to the fixed end of the grid, because the loop may have stopped before the
            // last row.
            y = tmpY;

            //测量浇筑面
            DrawText(g, new Rectangle(x, y, x1 + w - x, hSmall), font2, brush, "测量浇筑面", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x, y, x1 + w - x, hSmall));

            str = part.GetTestSideString(1);
            // The cast-face line joins side string 1 with sides 2 and 3 in parentheses.
            str += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x1+w, y, 4 * w, hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + w, y, 4 * w, hSmall));

            //检测角度
            DrawText(g, new Rectangle(x, y + hSmall, x1 + w - x, hSmall), font2, brush, "检测角度", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x, y+ hSmall, x1 + w - x, hSmall));

            str = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x1 + w, y+ hSmall, 4 * w, hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + w, y+ hSmall, 4 * w, hSmall));


            //是否泵送
            DrawText(g, new Rectangle(x, y + 2*hSmall, x1 + w - x, hSmall), font2, brush, "是否泵送", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x, y + 2 * hSmall, x1 + w - x, hSmall));

            if (part.IsPump)
                str = "泵送";
            else
                str = "非泵送";
            DrawText(g, new Rectangle(x1 + w, y+ 2 * hSmall, 4 * w, hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + w, y + 2 * hSmall, 4 * w, hSmall));

            //检测设备
            DrawText(g, new Rectangle(x1 + 5 * w, y, w, 3 * hSmall), font2, brush, "检\n测\n设\n备", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 5 * w, y, w, 3 * hSmall));
            DrawText(g, new Rectangle(x1 + 6 * w, y, w, 2 * hSmall), font2, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 6 * w, y, w, 2 * hSmall));

            //主机编号
            DrawText(g, new Rectangle(x1 + 7 * w, y, 2 * w, hSmall), font2, brush, "主机编号", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 7 * w, y, 2 * w, hSmall));

            str = part.GetStrings(11);
            DrawText(g, new Rectangle(x1 + 9 * w, y, 4 * w, hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 9 * w, y, 4 * w, hSmall));

            //传感器编号
            DrawText(g, new Rectangle(x1 + 7 * w, y + hSmall, 2 * w, hSmall), font2, brush, "传感器编号", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 7 * w, y + hSmall, 2 * w, hSmall));

            str = part.GetStrings(10);
            DrawText(g, new Rectangle(x1 + 9 * w, y + hSmall, 4 * w, hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 9 * w, y + hSmall, 4 * w, hSmall));

            //碳化深度测量仪编号
            DrawText(g, new Rectangle(x1 + 6 * w, y + 2 * hSmall, 3 * w, hSmall), font2, brush, "碳化深度测量仪", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 6 * w, y + 2 * hSmall, 3 * w, hSmall));

            str = part.GetStrings(18);
            DrawText(g, new Rectangle(x1 + 9 * w, y + 2 * hSmall, 4 * w, hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 9 * w, y + 2 * hSmall, 4 * w, hSmall));

            //备注
            DrawText(g, new Rectangle(x1 + 13 * w, y, w, 3 * hSmall), font2, brush, "备\n注", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 13 * w, y, w, 3 * hSmall));

            str = part.GetStrings(1);
            // This width makes the remarks cell end at the right margin: x1+14w equals x4-3w, so
            // adding right-x4+3w reaches right.
            DrawText(g, new Rectangle(x1 + 14 * w, y, right - x4 + 3 * w, 3 * hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + 14 * w, y, right - x4 + 3 * w, 3 * hSmall));

            y += 3 * hSmall;

            //检测依据
            DrawText(g, new Rectangle(x, y, x1 + w - x, hSmall), font2, brush, "检测依据", Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x, y, x1 + w - x, hSmall));

            str = prj.GetSpecName(0);

            // The standard name fills everything from the label to the right margin.
            DrawText(g, new Rectangle(x1 + w , y, right - x1-w, hSmall), font2, brush, str, Alignment.Center);
            g.DrawRectangle(blackpen, new Rectangle(x1 + w, y, right - x1 - w, hSmall));

            y += hSmall;

            DrawText(g, new Rectangle(x1 + 15, y, 3 * w, hSmall), font2, brush, "主检:", Alignment.Left);
            DrawText(g, new Rectangle(x4 - 3 * w, y, 3 * w, hSmall), font2, brush, "记录:", Alignment.Left);

            //签名
            int x5=x1 + 15+40;
            int x6=x4 - 3 * w+40;
            // Setting 4 prints person 0 and person 4 as text. Otherwise setting 5 prints their
            // signature images from stored paths. If neither is set, the signature spaces stay
            // blank.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(x5, y, 3 * w, hSmall), font2, brush, part.GetPersons(0),
                    Alignment.Left);

                DrawText(g, new Rectangle(x6, y, 3 * w, hSmall), font2, brush, part.GetPersons(4),
                    Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, x5, y, part.GetPersonPath(0));

                PrintImage(g, x6, y, part.GetPersonPath(4));
            }


            }
            finally
            {
                // These objects are created anew on every page, so they are released at the end of
                // each call.
                font1.Dispose();
                font2.Dispose();
                font3.Dispose();
                blackpen.Dispose();
                brush.Dispose();
                sf.Dispose();
            }
        }

    }

}
