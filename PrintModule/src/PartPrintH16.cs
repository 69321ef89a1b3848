/*
 * Draws one landscape page of a simpler rebound-reading sheet on each Print call. The page holds
 * titles, the component name and a reference line, a grid of up to ten areas with 16 readings
 * each, and an inspector and test-date footer. Like PartPrintH15, it picks its block of areas from
 * PageInPartOffSet, advances that counter after drawing, and sets e.HasMorePages from the part's
 * area count. The optional page notice advances the shared PageOffSet counter.
 */
namespace PrintModule
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    using DataModule;

    /// <summary>
    /// 横向16
    /// </summary>
    [Serializable]
    public class PartPrintH16 : PartPrintFormat
    {
        /// <summary>
        /// Uses the same paging defaults as PartPrintH15: ten area rows per page, PageOffSet
        /// starting at 1 and page 0 within the part.
        /// </summary>
        public PartPrintH16()
        {
            _name = "横向16-样例客户乙";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-22\r\n";
            _isTransversePrint = true;
            _areaCountOfPage = 10;

            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }


        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // basic arguments
            int xLeft = e.MarginBounds.Left;
            int yTop = e.MarginBounds.Top;
            int xRight = e.MarginBounds.Right;
            // Rows are 35 high here, which also sets the row pitch of the reading grid and the
            // footer.
            int lineHeight = 35;
            int lineHeight2 = 30;
            int width = xRight - xLeft;

            // Font & Brush
            Graphics g = e.Graphics;

            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font fontText = new Font("宋体", 11);
            Font fontHead = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat stringFormat1 = new StringFormat();
            stringFormat1.Alignment = StringAlignment.Center;
            stringFormat1.LineAlignment = StringAlignment.Center;
            stringFormat1.FormatFlags = StringFormatFlags.LineLimit;

            int x = xLeft;
            int y = yTop;
            int index;
            int oriStartOffSet = _pageInPartOffSet * AreaCountOfPage;
            int startOffSet = oriStartOffSet;
            // 判断是否有后继页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // text
            string s;
            int totalPageOfParts = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The notice conditions and counter handling match PartPrintH15, but here the notice
            // is drawn 40 units above the top margin, outside the area the rest of the page uses.
            if ((totalPageOfParts > 1 || !TableSets[0]) && TableSets[1])
            {
                s = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(xRight - 300, y - 40, 300, lineHeight), fontText, brush, s, Alignment.Right);
                PageOffSet++;
            }
            DrawText(g, new Rectangle(x, y, width, lineHeight2), fontHead, brush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            y += lineHeight2;
            DrawText(g, new Rectangle(x, y, width, lineHeight2), fontTitle, brush, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", PartPrintFormat.Alignment.Center);
            y += lineHeight2;

            stringFormat1.Alignment = StringAlignment.Near;
            stringFormat1.FormatFlags = StringFormatFlags.LineLimit;

            y += 30;
            DateTime dtNow = DateTime.Now;
            DrawText(g, new Rectangle(x, y, width, lineHeight), fontText, brush, "构件名称：" + part.PartName);
            DrawText(g, new Rectangle(xRight - 250, y, 300, lineHeight), fontText, brush, "委托编号：" + part.GetStrings(2));
            y += lineHeight;

            // The outer frame covers two header rows plus a fixed _areaCountOfPage area rows.
            g.DrawRectangle(pen, new Rectangle(x, y, width, (_areaCountOfPage + 2) * lineHeight));
            // Sixteen reading columns of 53 units take exactly 848 units, so widthLeft is the x
            // coordinate where the readings start, and they end flush with the right margin.
            // widthCenter sits 60 units further left to make room for the area-number column. With
            // xRight = 1050, the readings start at 202 and the area column at 142.
            int widthHead = 53;
            int widthLeft = xRight - 848;
            int widthCenter = widthLeft - 60;
            DrawText(g, new Rectangle(x, y, widthLeft - x, lineHeight), fontText, brush, "编  号", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, widthLeft - x, lineHeight));
            DrawText(g, new Rectangle(widthLeft, y, xRight - widthLeft, lineHeight), fontText, brush, "回           弹           值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(widthLeft, y, xRight - widthLeft, lineHeight));
            y += lineHeight;
            DrawText(g, new Rectangle(x, y, widthCenter - x, lineHeight), fontText, brush, "构件", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, widthCenter - x, lineHeight));
            // A single vertical line separates the component column from the area column through
            // the second header row and all area rows, because the component cell has no per-row
            // borders.
            g.DrawLine(pen, new Point(widthCenter, y), new Point(widthCenter, y + (_areaCountOfPage + 1) * lineHeight));
            DrawText(g, new Rectangle(widthCenter, y, widthLeft - widthCenter, lineHeight), fontText, brush, "测区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(widthCenter, y, widthLeft - widthCenter, lineHeight));

            for (int i = 0; i < 16; i++)
            {
                s = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(widthLeft + i * widthHead, y, widthHead, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(widthLeft + i * widthHead, y, widthHead, lineHeight));
            }
            y += lineHeight;
            // The component ID is centred once across the full height of the area rows.
            DrawText(g, new Rectangle(x, y, widthCenter - x, _areaCountOfPage * lineHeight), fontText, brush, part.PartID, PartPrintFormat.Alignment.Center);
            int endOfhatchLine = y + _areaCountOfPage * lineHeight;

            for (int j = 0; j < _areaCountOfPage; j++)
            {
                s = string.Format("{0}", startOffSet + 1);
                DrawText(g, new Rectangle(widthCenter, y, widthLeft - widthCenter, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(widthCenter, y, widthLeft - widthCenter, lineHeight));

                CAreaData areaCur = new CAreaData();
                areaCur = part.GetArea(startOffSet);
                for (int i = 0; i < 16; i++)
                {
                    // Negative readings print as two dashes; this layout has no carbonation
                    // column.
                    if (areaCur.GetRebondDataAt(i) < 0)
                        s = "--";
                    else
                    {
                        index = areaCur.GetRebondDataAt(i);
                        s = index.ToString();
                    }
                    DrawText(g, new Rectangle(widthLeft + i * widthHead, y, widthHead, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(widthLeft + i * widthHead, y, widthHead, lineHeight));
                }

                startOffSet++;
                y += lineHeight;
                // Ends the loop after the part's last area; the fixed endOfhatchLine keeps the
                // footer in the same position on a short last page.
                if (startOffSet >= part.AreaCount)
                {
                    break;
                }
            }
            // Incrementing here moves the next Print call on to the following ten areas.
            _pageInPartOffSet++;

            y = endOfhatchLine;
            DrawText(g, new Rectangle(x + 15, y, 3 * widthHead, lineHeight), fontText, brush, "检测:", PartPrintFormat.Alignment.Left);
            int x_Name = x + 55;
            // Prints the name as text when GetSetting(4) is on, or as a signature image when only
            // GetSetting(5) is on; otherwise the slot stays blank. Only person 0, the inspector,
            // is printed.
            if (GetSetting(4))//打印文本
            {
                DrawText(g, new Rectangle(x_Name, y, 3 * widthHead, lineHeight), fontText, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);

            }
            else if (GetSetting(5)) //打印图片
            {
                PrintImage(g, x_Name, y, part.GetPersonPath(0));
            }
            s = "检测日期:";
            // A missing test date prints as dashes. The date sits in a cell 4 * 53 = 212 wide that
            // ends at the right margin.
            if (!part.TestTime.HasValue)
            {
                s += "----";
            }
            else
            {
                dtNow = part.TestTime.Value;
                s += dtNow.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(xRight - 4 * widthHead, y, 4 * widthHead, lineHeight), fontText, brush, s, PartPrintFormat.Alignment.Left);
            fontTitle.Dispose();
            fontText.Dispose();
            fontHead.Dispose();
            pen.Dispose();
            brush.Dispose();
            stringFormat1.Dispose();
        }

    }
}
