/*
 * Draws one printed page of a rebound-hammer test record for a single member onto the print
 * graphics, and the printing event calls it once per page. Each call reads the member's areas from
 * the current page offset, ten areas to a page. It draws the header fields, a grid of sixteen
 * readings per area with average and carbonation depth, instrument and personnel boxes, a strength
 * calculation table with one column per area, and closing summary and signature rows. State
 * carried between calls is the page-in-member offset, advanced after the reading grid, and the
 * page-label counter, advanced only when a label is drawn. HasMorePages tells the print loop
 * whether to call again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Portrait record layout whose page counters persist across successive Print calls, so one
    /// instance tracks progress through a member that spans several pages.
    /// </summary>
    [System.Serializable()]
    public class PartPrintV17 : PartPrintFormat
    {

        /// <summary>
        /// Sets the format's display name and note, portrait orientation, ten areas per page and
        /// the starting page counters. The strength table further down divides its width by a
        /// literal 10, so its columns line up with the reading grid only while the areas-per-page
        /// value also stays 10.
        /// </summary>
        public PartPrintV17()
        {
            _name = "纵向17-示例客户格式";
            _note = "打印方向：纵向打印\r\n" + "创建时间：2014-3-3\r\n" + 
                    "检测人员1：检测\r\n" + "检测人员2：复核";

            _isTransversePrint = false;

            _areaCountOfPage = 10;

            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // Every position on the page derives from the margin box and three units: 25 px data
            // rows, 30 px title rows and 26 px reading columns.
            int xPos = e.MarginBounds.Left;
            int yPos = e.MarginBounds.Top;
            int xPos_R = e.MarginBounds.Right;
            int aRowHeight_1 = 25;
            int aRowHeight_2 = 30;
            int aColWidth = 26;
            int aWidth = xPos_R - xPos;

            Graphics g = e.Graphics;
            //字体
            Font stFont_1 = new Font("宋体", 16, FontStyle.Bold);
            Font stFont_2 = new Font("宋体", 11);
            Font stFont_3 = new Font("宋体", 12, FontStyle.Bold);
            //刷子
            Brush brush = new SolidBrush(Color.Black);
            Pen p = new Pen(brush);

            // This centred format is used only by the two title lines drawn with DrawString; all
            // other text goes through DrawText, which takes its own alignment argument.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            int xStartPos = xPos;
            int yStartPos = yPos;

            // First area index for this page, e.g. the third page (offset 2) at 10 areas per page
            // starts at index 20. startTemp keeps that value so the strength table can walk the
            // same areas again after start has been advanced by the reading grid.
            int start = this._pageInPartOffSet * AreaCountOfPage;
            int startTemp = start;

            //多页打印
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Page count is the last page index plus one, e.g. 23 areas give 3 pages.
            int pages = (part.AreaCount - 1) / AreaCountOfPage + 1;

            //页数
            if ((pages > 1 || !TableSets[0]) && TableSets[1])
            {
                string str = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(xPos_R - 300, yStartPos - 40, 300, 25), stFont_2, brush,
                      str, Alignment.Right);

                PageOffSet++;
            }

            // Unit name, then the record title, each in a 30 px row centred across the full margin
            // width.
            g.DrawString(BaseUnitTable.Field_Name, stFont_3, brush,
                new Rectangle(xStartPos, yStartPos, aWidth, aRowHeight_2), stringFormat);
            yStartPos += aRowHeight_2;

            g.DrawString("回 弹 法 检 测 原 始 记 录 单", stFont_1, brush,
                new Rectangle(xStartPos, yStartPos, aWidth, aRowHeight_2), stringFormat);

            yStartPos += aRowHeight_2;

            // 第一步 试件标志
            int x1 = xStartPos + 3 * aColWidth + 3;
            int x2 = x1 + 11 * aColWidth;
            int x3 = x2 + 3 * aColWidth;

            int x4 = x1 + 16 * aColWidth;
            int x5 = x4 + (xPos_R - x4) / 2;

            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            yStartPos += 30;

            DrawText(g, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, aRowHeight_1), stFont_2, brush,
                "委托编号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, aRowHeight_1));

            DrawText(g, new Rectangle(x1, yStartPos, x2 - x1, aRowHeight_1), stFont_2, brush,
                prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos, x2 - x1, aRowHeight_1));

            DrawText(g, new Rectangle(x2, yStartPos, x3 - x2, aRowHeight_1), stFont_2, brush,
                "构件名称", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x2, yStartPos, x3 - x2, aRowHeight_1));

            DrawText(g, new Rectangle(x3, yStartPos, xPos_R - x3, aRowHeight_1), stFont_2, brush,
                part.PartName, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x3, yStartPos, xPos_R - x3, aRowHeight_1));

            yStartPos += aRowHeight_1;

            DrawText(g, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, aRowHeight_1), stFont_2, brush,
                "委托单位", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, aRowHeight_1));

            DrawText(g, new Rectangle(x1, yStartPos, x2 - x1, aRowHeight_1), stFont_2, brush,
                prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos, x2 - x1, aRowHeight_1));

            DrawText(g, new Rectangle(x2, yStartPos, x3 - x2, aRowHeight_1), stFont_2, brush,
                "浇筑日期", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x2, yStartPos, x3 - x2, aRowHeight_1));

            DateTime dttm = System.DateTime.Now;
            string dateStr;
            // A missing pour date prints a backslash as the empty marker; a present one prints as
            // year, month and day with Chinese unit characters and no leading zeros.
            if (part.PourTime == null)
            {
                dateStr = @"\";
            }
            else
            {
                dttm = (DateTime)part.PourTime;
                dateStr = dttm.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x3, yStartPos, xPos_R - x3, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x3, yStartPos, xPos_R - x3, aRowHeight_1));

            yStartPos += aRowHeight_1;


            // The project-name row is 40 px tall instead of 25, so a name wrapped onto two lines
            // fits.
            DrawText(g, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, 40), stFont_2, brush,
                "工程名称", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, 40));

            string prjName = prj.PrjName;
            // A name longer than 15 characters gets one line break after its 15th character; only
            // one break is ever inserted.
            if (prjName.Length > 15) prjName = prjName.Insert(15, "\n");

            DrawText(g, new Rectangle(x1, yStartPos, x2 - x1, 40), stFont_2, brush,
                prjName, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos, x2 - x1, 40));

            DrawText(g, new Rectangle(x2, yStartPos, x3 - x2, 40), stFont_2, brush,
                "检测日期", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x2, yStartPos, x3 - x2, 40));

            if (part.TestTime == null)
            {
                dateStr = @"\";
            }
            else
            {
                dttm = (DateTime)part.TestTime;
                dateStr = dttm.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x3, yStartPos, xPos_R - x3, 40), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x3, yStartPos, xPos_R - x3, 40));

            yStartPos += 40;

            DrawText(g, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, aRowHeight_1), stFont_2, brush,
                "砼强度等级", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, aRowHeight_1));

            // dateStr serves as the text buffer for every cell, not only dates. DesignClass.NULL
            // prints a backslash; any other value prints its enum name.
            if (part.DesignClass == DesignClass.NULL) dateStr = @"\";
            else dateStr = part.DesignClass.ToString();

            DrawText(g, new Rectangle(x1, yStartPos, x2 - x1, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos, x2 - x1, aRowHeight_1));

            DrawText(g, new Rectangle(x2, yStartPos, x3 - x2, aRowHeight_1), stFont_2, brush,
                "测试龄期", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x2, yStartPos, x3 - x2, aRowHeight_1));

            // The age prints in parentheses only when Days is positive, e.g. 28 gives "(28天)";
            // zero or a negative value prints a backslash.
            if (part.Days > 0) dateStr = string.Format("({0}天)", part.Days);
            else dateStr = @"\";
            DrawText(g, new Rectangle(x3, yStartPos, xPos_R - x3, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(x3, yStartPos, xPos_R - x3, aRowHeight_1));

            yStartPos += aRowHeight_1;

            // 第二部 测区参数
            DrawText(g, new Rectangle(x1, yStartPos, 16 * aColWidth, aRowHeight_1), stFont_2, brush,
                "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos, 16 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x4, yStartPos, x5 - x4, 2 * aRowHeight_1), stFont_2, brush,
                "Rm", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x4, yStartPos, x5 - x4, 2 * aRowHeight_1));

            DrawText(g, new Rectangle(x5, yStartPos, xPos_R - x5, 2 * aRowHeight_1), stFont_2, brush,
                "碳化深度\r\n(mm)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x5, yStartPos, xPos_R - x5, 2 * aRowHeight_1));

            yStartPos += aRowHeight_1;

            // x0 splits the left strip into a 39 px member-number column (1.5 reading columns) and
            // an area-number column running from x0 to x1.
            int x0 = (int)(xStartPos + 1.5 * aColWidth);
            DrawText(g, new Rectangle(xStartPos, yStartPos - aRowHeight_1, x0 - xStartPos, 2 * aRowHeight_1), stFont_2, brush,
                "构件\n编号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos - aRowHeight_1, x0 - xStartPos, 2 * aRowHeight_1));

            DrawText(g, new Rectangle(x0, yStartPos - aRowHeight_1, x1 - x0, 2 * aRowHeight_1), stFont_2, brush,
                "测区", Alignment.Center);

            for (int i = 0; i < 16; i++)
            {
                dateStr = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(x1 + i * aColWidth, yStartPos, aColWidth, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(x1 + i * aColWidth, yStartPos, aColWidth, aRowHeight_1));
            }

            yStartPos += aRowHeight_1;

            // The bottom of the reading grid is fixed ten rows below its first data row whatever
            // the page actually fills, so the sections below stay in the same place on a short
            // last page.
            int yStartPos_0 = yStartPos + _areaCountOfPage * aRowHeight_1;

            // The member ID cell spans all ten data rows, and the outer frame encloses rows that
            // stay empty as well.
            DrawText(g, new Rectangle(xStartPos, yStartPos, x0 - xStartPos, _areaCountOfPage * aRowHeight_1), stFont_2, brush,
               part.PartID, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, x0 - xStartPos, _areaCountOfPage * aRowHeight_1));
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, aWidth, _areaCountOfPage * aRowHeight_1));

            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area numbers print one-based from the running index, e.g. index 20 shows as 21.
                dateStr = string.Format("{0}", start + 1);
                DrawText(g, new Rectangle(x0, yStartPos, x1 - x0, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(x0, yStartPos, x1 - x0, aRowHeight_1));

                CAreaData obj = new CAreaData();
                obj = part.GetArea(start);

                for (int j = 0; j < 16; j++)
                {
                    // A negative reading prints as "--"; any other value prints as returned.
                    if (obj.GetRebondDataAt(j) < 0)
                        dateStr = "--";
                    else
                        dateStr = obj.GetRebondDataAt(j).ToString();

                    DrawText(g, new Rectangle(x1 + j * aColWidth, yStartPos, aColWidth, aRowHeight_1), stFont_2, brush,
                         dateStr, Alignment.Center);
                    g.DrawRectangle(p, new Rectangle(x1 + j * aColWidth, yStartPos, aColWidth, aRowHeight_1));
                }

                // An average at or below 0.01 counts as no value and prints "--"; otherwise it
                // prints with one decimal, e.g. 36.27 becomes "36.3".
                if (obj.AveVal <= 0.01)
                    dateStr = "--";
                else
                    dateStr = obj.AveVal.ToString("N1");

                DrawText(g, new Rectangle(x4, yStartPos, x5 - x4, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(x4, yStartPos, x5 - x4, aRowHeight_1));

                // The carbonation depth comes back from the area as ready-made text and is printed
                // as is.
                dateStr = obj.GetAveCarb();
                DrawText(g, new Rectangle(x5, yStartPos, xPos_R - x5, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                g.DrawRectangle(p, new Rectangle(x5, yStartPos, xPos_R - x5, aRowHeight_1));

                start++;
                yStartPos += aRowHeight_1;

                // Stops after the member's last area, so unused rows on the last page stay blank
                // inside the frame.
                if (start >= part.AreaCount) break;
            }

            // Advancing the offset once per call, after the reading grid, makes the next call
            // start at the next ten areas and feeds the HasMorePages test of that call.
            _pageInPartOffSet++;

            // Continues at the fixed grid bottom rather than after the last filled row.
            yStartPos = yStartPos_0;

            // 第三部 测量状态
            DrawText(g, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, 2 * aRowHeight_1), stFont_2, brush,
                "测面状态", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, x1 - xStartPos, 2 * aRowHeight_1));

            TestSurState sideState = part.SideState;
            DrawText(g, new Rectangle(x1, yStartPos, 3 * aColWidth, aRowHeight_1), stFont_2, brush,
                part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos, 3 * aColWidth, aRowHeight_1));

            dateStr = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(x1, yStartPos + aRowHeight_1, 3 * aColWidth, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos + aRowHeight_1, 3 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(xStartPos, yStartPos + 2 * aRowHeight_1, x1 - xStartPos, aRowHeight_1), stFont_2, brush,
                "测试角度", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos + 2 * aRowHeight_1, x1 - xStartPos, aRowHeight_1));

            dateStr = part.GetTestSideString(0);
            DrawText(g, new Rectangle(x1, yStartPos + 2 * aRowHeight_1, 3 * aColWidth, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1, yStartPos + 2 * aRowHeight_1, 3 * aColWidth, aRowHeight_1));


            // Instrument block: a vertical label spans three rows beside model (GetStrings(11)),
            // number (GetStrings(10)) and calibration value (GetStrings(16)).
            DrawText(g, new Rectangle(x1 + 3 * aColWidth, yStartPos, aColWidth, 3 * aRowHeight_1), stFont_2, brush,
               "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 3 * aColWidth, yStartPos, aColWidth, 3 * aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 4 * aColWidth, yStartPos, 2 * aColWidth, aRowHeight_1), stFont_2, brush,
               "型号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 4 * aColWidth, yStartPos, 2 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 6 * aColWidth, yStartPos, 5 * aColWidth, aRowHeight_1), stFont_2, brush,
               part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 6 * aColWidth, yStartPos, 5 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 4 * aColWidth, yStartPos + aRowHeight_1, 2 * aColWidth, aRowHeight_1), stFont_2, brush,
               "编号", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 4 * aColWidth, yStartPos + aRowHeight_1, 2 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 6 * aColWidth, yStartPos + aRowHeight_1, 5 * aColWidth, aRowHeight_1), stFont_2, brush,
               part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 6 * aColWidth, yStartPos + aRowHeight_1, 5 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 4 * aColWidth, yStartPos + 2 * aRowHeight_1, 2 * aColWidth, aRowHeight_1), stFont_2, brush,
               "率定值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 4 * aColWidth, yStartPos + 2 * aRowHeight_1, 2 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 6 * aColWidth, yStartPos + 2 * aRowHeight_1, 5 * aColWidth, aRowHeight_1), stFont_2, brush,
               part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 6 * aColWidth, yStartPos + 2 * aRowHeight_1, 5 * aColWidth, aRowHeight_1));

            // Right-hand block, running to the right margin: tester 1 from GetPersons(0), tester 2
            // from GetPersons(2) and the pumped or non-pumped state from IsPump.
            DrawText(g, new Rectangle(x1 + 11 * aColWidth, yStartPos, 5 * aColWidth, aRowHeight_1), stFont_2, brush,
               "检测人员1", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 11 * aColWidth, yStartPos, 5 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 16 * aColWidth, yStartPos, xPos_R - x1 - 16 * aColWidth, aRowHeight_1), stFont_2, brush,
               part.GetPersons(0), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 16 * aColWidth, yStartPos, xPos_R - x1 - 16 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 11 * aColWidth, yStartPos + aRowHeight_1, 5 * aColWidth, aRowHeight_1), stFont_2, brush,
               "检测人员2", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 11 * aColWidth, yStartPos + aRowHeight_1, 5 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 16 * aColWidth, yStartPos + aRowHeight_1, xPos_R - x1 - 16 * aColWidth, aRowHeight_1), stFont_2, brush,
               part.GetPersons(2), Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 16 * aColWidth, yStartPos + aRowHeight_1, xPos_R - x1 - 16 * aColWidth, aRowHeight_1));

            DrawText(g, new Rectangle(x1 + 11 * aColWidth, yStartPos + 2 * aRowHeight_1, 5 * aColWidth, aRowHeight_1), stFont_2, brush,
               "是否泵送", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 11 * aColWidth, yStartPos + 2 * aRowHeight_1, 5 * aColWidth, aRowHeight_1));

            if (part.IsPump)
                dateStr = "泵送";
            else
                dateStr = "非泵送";

            DrawText(g, new Rectangle(x1 + 16 * aColWidth, yStartPos + 2 * aRowHeight_1, xPos_R - x1 - 16 * aColWidth, aRowHeight_1), stFont_2, brush,
               dateStr, Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x1 + 16 * aColWidth, yStartPos + 2 * aRowHeight_1, xPos_R - x1 - 16 * aColWidth, aRowHeight_1));

            // Moves past the three-row block, plus a 30 px gap before the calculation-table title.
            yStartPos += 3 * aRowHeight_1;

            // 强度计算
            yStartPos += 30;
            DrawText(g, new Rectangle(xStartPos, yStartPos, aWidth, aRowHeight_2), stFont_1, brush,
                 "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);

            yStartPos += aRowHeight_2;

            int yStartPos_1 = yStartPos;
            // The table's data area starts 94 px right of x1. Each area column is one tenth of the
            // remaining width by integer division, e.g. 645 px gives 64 px columns, and the last
            // column later absorbs the 5 px remainder.
            int xStartPos_1 = x1 + 94;
            int aWidthP = (xPos_R - xStartPos_1) / 10;

            // Corner cell: "项目" left-aligned and "测区" right-aligned in the same box, separated by
            // a diagonal drawn from 50 px inside each end.
            DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush, "项目", Alignment.Left);
            DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush, "测区", Alignment.Right);

            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));
            g.DrawLine(p, new Point(xStartPos + 50, yStartPos), new Point(xStartPos_1 - 50, yStartPos + aRowHeight_1));

            yStartPos += aRowHeight_1;
            // A single vertical label covers the five rebound rows: average, angle correction,
            // value after angle, casting-surface correction and value after surface.
            DrawText(g, new Rectangle(xStartPos, yStartPos, x0 - xStartPos, 5 * aRowHeight_1), stFont_2, brush,
                    "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, x0 - xStartPos, 5 * aRowHeight_1));

            DrawText(g, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1), stFont_2, brush,
                    "测区平均值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1), stFont_2, brush,
                    "角度修正值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1), stFont_2, brush,
                    "角度修正后", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1), stFont_2, brush,
                    "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1), stFont_2, brush,
                    "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(x0, yStartPos, xStartPos_1 - x0, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                    "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                    "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

            yStartPos += aRowHeight_1;
            // Picks the last two rows. Pumping-correction rows appear when the project does not
            // disable pumping correction and the member's XinModify is not positive; otherwise
            // comparison-correction rows appear, labelled as a coefficient when GetSpecModifyMode
            // is 1 and as an MPa value otherwise. flag1 records the choice so that the data loop
            // fills the matching rows.
            bool flag = prj.IsDisablePumpingCorrection();
            bool flag1 = false;
            if (!flag && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                    "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

                yStartPos += aRowHeight_1;
                DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                   "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

                yStartPos += aRowHeight_1;

                flag1 = true;
            }
            else
            {
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                    "比对修正系数", Alignment.Center);
                else
                    DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                    "比对修正值(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

                yStartPos += aRowHeight_1;
                DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                   "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

                yStartPos += aRowHeight_1;
            }

            // Frames the ten table rows: area header, five rebound rows, carbonation, strength and
            // the two correction rows.
            yStartPos = yStartPos_1;
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, aWidth, 10 * aRowHeight_1));

            int x_1 = xStartPos_1;

            // 输出所有篇区
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(p, new Rectangle(x_1, yStartPos, aWidthP, 10 * aRowHeight_1));
                g.DrawRectangle(p, new Rectangle(xStartPos_1, yStartPos + i * aRowHeight_1,
                    xPos_R - xStartPos_1, aRowHeight_1));

                dateStr = string.Format("{0}", i + startTemp + 1);
                DrawText(g, new Rectangle(x_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                x_1 += aWidthP;

                dateStr = string.Format("{0}", i + startTemp + 2);
                DrawText(g, new Rectangle(x_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                x_1 += aWidthP;
            }

            // Each area fills one column top to bottom: y resets to the table top on every pass
            // and the column x advances by one width at the end.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                yStartPos = yStartPos_1;

                // The last column stretches to the right margin to take up the integer-division
                // remainder.
                if (i == _areaCountOfPage - 1) aWidthP = xPos_R - xStartPos_1;

                yStartPos += aRowHeight_1;

                // Walks the same area indices as the reading grid, starting again from this page's
                // first area.
                CAreaData obj = new CAreaData();
                obj = part.GetArea(startTemp);
                if (obj.AveVal <= 0.01)
                    dateStr = "--";
                else
                    dateStr = obj.AveVal.ToString("N1");

                DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                yStartPos += aRowHeight_1;

                // A correction within ±0.01 of zero prints "--", and a corrected value at or below
                // 0.01 also prints "--". For example, an average of 36.0 with an angle correction
                // of -2.3 shows 33.7 on the row after angle.
                if (Math.Abs(obj.AngleModifyVal) <= 0.01)
                    dateStr = "--";
                else
                    dateStr = obj.AngleModifyVal.ToString("N1");

                DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                yStartPos += aRowHeight_1;

                if (obj.AveVal + obj.AngleModifyVal <= 0.01)
                    dateStr = "--";
                else
                    dateStr = (obj.AveVal + obj.AngleModifyVal).ToString("N1");

                DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                yStartPos += aRowHeight_1;

                if (Math.Abs(obj.SideModifyVal) <= 0.01)
                    dateStr = "--";
                else
                    dateStr = obj.SideModifyVal.ToString("N1");

                DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                yStartPos += aRowHeight_1;

                if (obj.AveVal + obj.AngleModifyVal + obj.SideModifyVal <= 0.01)
                    dateStr = "--";
                else
                    dateStr = (obj.AveVal + obj.AngleModifyVal + obj.SideModifyVal).ToString("N1");

                DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                yStartPos += aRowHeight_1;

                // Only with the TEST_UNIT_F_CORE_1_ACCORDING_CARB evaluation does each column show
                // its own area's carbonation; otherwise the member-wide average repeats in every
                // column.
                if (part.PartEva == PartEvaluation.TEST_UNIT_F_CORE_1_ACCORDING_CARB)
                {
                    dateStr = obj.GetAveCarb();
                }
                else
                {
                    dateStr = part.GetAveCarb();
                }

                DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                    dateStr, Alignment.Center);
                yStartPos += aRowHeight_1;


                // Strength prints "--" when not positive. The min and max mask constants are
                // replaced by the member's csMinStrength and csMaxStrength text; any other value
                // prints with one decimal.
                if (obj.AreaStrength <= 0) dateStr = "--";
                else if (obj.AreaStrength == Configuration.STRENGTH_MIN_MASK) dateStr = part.csMinStrength;
                else if (obj.AreaStrength == Configuration.STRENGTH_MAX_MASK) dateStr = part.csMaxStrength;
                else dateStr = obj.AreaStrength.ToString("N1");

                DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                          dateStr, Alignment.Center);
                yStartPos += aRowHeight_1;

                // Pumping branch: a pump correction within ±0.01 of zero prints "--", then the
                // corrected strength AreaStrengthHS follows the same masking rules as the strength
                // row.
                if (flag1)
                {
                    if (Math.Abs(obj.PumpModifyVal) <= 0.01)
                        dateStr = "--";
                    else
                        dateStr = obj.PumpModifyVal.ToString("N1");

                    DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                        dateStr, Alignment.Center);
                    yStartPos += aRowHeight_1;

                    if (obj.AreaStrengthHS <= 0) dateStr = "--";
                    else if (obj.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK) dateStr = part.csMinStrength;
                    else if (obj.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK) dateStr = part.csMaxStrength;
                    else dateStr = obj.AreaStrengthHS.ToString("N1");

                    DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                              dateStr, Alignment.Center);
                    yStartPos += aRowHeight_1;
                }
                else
                {
                    // Comparison branch: the correction prints "--" when it equals
                    // CPartData.NullModify or when the project's modify mode is 0, then the
                    // corrected strength follows the same masking.
                    if (obj.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        dateStr = "--";
                    else
                        dateStr = obj.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");

                    DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                        dateStr, Alignment.Center);
                    yStartPos += aRowHeight_1;

                    if (obj.AreaStrengthHS <= 0) dateStr = "--";
                    else if (obj.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK) dateStr = part.csMinStrength;
                    else if (obj.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK) dateStr = part.csMaxStrength;
                    else dateStr = obj.AreaStrengthHS.ToString("N1");

                    DrawText(g, new Rectangle(xStartPos_1, yStartPos, aWidthP, aRowHeight_1), stFont_2, brush,
                         dateStr, Alignment.Center);
                    yStartPos += aRowHeight_1;
                }

                xStartPos_1 += aWidthP;
                startTemp++;

                // Stops after the member's last area, leaving the remaining columns empty inside
                // the frame.
                if (startTemp >= part.AreaCount) break;
            }

            // 有效混凝土强度
            xStartPos_1 = x1 + 94;
            yStartPos = yStartPos_1;
            yStartPos += 10 * aRowHeight_1;
            DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

            // Summary rows: the member conclusion, the curve name chosen by CalMode and spec name
            // 0, each left-aligned across the data width.
            dateStr = part.PartConclusion;
            DrawText(g, new Rectangle(xStartPos_1, yStartPos, xPos_R - xStartPos_1, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(xStartPos_1, yStartPos, xPos_R - xStartPos_1, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

            dateStr = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(xStartPos_1, yStartPos, xPos_R - xStartPos_1, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(xStartPos_1, yStartPos, xPos_R - xStartPos_1, aRowHeight_1));

            yStartPos += aRowHeight_1;
            DrawText(g, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1), stFont_2, brush,
                "检测依据", Alignment.Center);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, xStartPos_1 - xStartPos, aRowHeight_1));

            dateStr = prj.GetSpecName(0);
            DrawText(g, new Rectangle(xStartPos_1, yStartPos, xPos_R - xStartPos_1, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(xStartPos_1, yStartPos, xPos_R - xStartPos_1, aRowHeight_1));

            // 测试备注
            yStartPos += aRowHeight_1;
            // Remarks row spans the full width and prefixes GetStrings(1) with the remarks label.
            dateStr = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(xStartPos, yStartPos, aWidth, aRowHeight_1), stFont_2, brush,
                dateStr, Alignment.Left);
            g.DrawRectangle(p, new Rectangle(xStartPos, yStartPos, aWidth, aRowHeight_1));

            // ----------- 签章 --------------
            yStartPos += aRowHeight_1;
            // Signature labels for tester and checker; names or images start 60 px after each
            // label's left edge.
            DrawText(g, new Rectangle(xStartPos, yStartPos, 3 * aColWidth, aRowHeight_1), stFont_2, brush,
                    "检测:", Alignment.Center);
            DrawText(g, new Rectangle(xStartPos + 7 * aColWidth, yStartPos, 3 * aColWidth, aRowHeight_1), stFont_2, brush,
                "校核:", Alignment.Center);

            int x0_temp = xStartPos + 60;
            int x1_temp = xStartPos + 7 * aColWidth + 60;

            // Printed names (persons 0 and 5) take precedence; images from their stored paths are
            // used only when names are off, and with neither setting only the labels appear.
            if (GetSetting((int)EPrintSetting.PRINT_USER))
            {
                DrawText(g, new Rectangle(x0_temp, yStartPos, 3 * aColWidth, aRowHeight_1), stFont_2, brush,
                        part.GetPersons(0), Alignment.Left);
                DrawText(g, new Rectangle(x1_temp, yStartPos, 3 * aColWidth, aRowHeight_1), stFont_2, brush,
                    part.GetPersons(5), Alignment.Left);
            }
            else if (GetSetting((int)EPrintSetting.PRINT_IMAGE))
            {
                PrintImage(g, x0_temp, yStartPos, part.GetPersonPath(0));
                PrintImage(g, x1_temp, yStartPos, part.GetPersonPath(5));
            }

            stFont_1.Dispose();
            stFont_2.Dispose();
            stFont_3.Dispose();
            p.Dispose();
            brush.Dispose();
            stringFormat.Dispose();
        }
    }
}
