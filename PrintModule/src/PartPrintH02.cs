/*
 * Draws one landscape page of a rebound-hammer test record for a single structural member, from
 * project and member data. The page has header fields, a grid of up to ten test areas and a footer
 * with instrument data, remarks, the standard and signatures. Print is called once per page. It
 * advances PageInPartOffSet to choose the next slice of areas and sets HasMorePages until the
 * member's last area has been drawn. PageOffSet is a running page counter across calls. It is
 * raised only when a page number is printed, so it must be set before the first page of a job.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;
using PrintModule;
using System.Linq.Expressions;

namespace PrintModule
{
    /// <summary>
    /// 打印浙江宁波鄞州项目格式
    /// </summary>
    [Serializable]
    public class PartPrintH02 : PartPrintFormat
    {

        /// <summary>
        /// Sets the starting state that Print advances: ten test areas per page, and the page
        /// counter and in-member page offset that successive Print calls increase.
        /// </summary>
        public PartPrintH02()
        {
            _name = @"横向02-浙江宁波鄞州";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-21\r\n";
            _isTransversePrint = true;
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Lays everything out with integer coordinates running top-down from the page margins,
        /// widened by 50 on each side. Each cell is drawn as text and then outlined with a
        /// rectangle of the same bounds. Calls for one member must come in page order, because the
        /// slice of areas depends on the in-member offset left by the previous call.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int t_leftMargin = e.MarginBounds.Left - 50;
            int t_topMargin = e.MarginBounds.Top;
            int t_rightMargin = e.MarginBounds.Right + 50;
            
            int width = 25;
            int heigth = 30;
            int hor = 28;
            int colWidth = t_rightMargin - t_leftMargin;
            Graphics gfx = e.Graphics;

            Font fontTitle1 = new Font("宋体", 16, FontStyle.Bold);
            Font font1 = new Font("宋体", 11, FontStyle.Regular);
            Font font2 = new Font("宋体", 12, FontStyle.Bold);

            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);
            StringFormat _headFormat = new StringFormat();
            _headFormat.Alignment = StringAlignment.Center;
            _headFormat.LineAlignment = StringAlignment.Center;
            _headFormat.FormatFlags = StringFormatFlags.LineLimit;

            int x = t_leftMargin;
            int y = t_topMargin;
            // Index of the first area on this page, for example the third page of a member (offset
            // 2) starts at area 20.
            int at = _pageInPartOffSet * AreaCountOfPage;          //区总偏移
            // With 23 areas and 10 per page, (23 - 1) / 10 = 2, so pages at offsets 0 and 1 report
            // more pages and offset 2 is the last.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Ceiling of AreaCount / AreaCountOfPage written with integer division, for example 23
            // areas gives 22 / 10 + 1 = 3 pages.
            int pageCount = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // A page number is printed when setting 1 is on and either the member spans more than
            // one page or setting 0 is off. PageOffSet only advances in that case.
            if ((pageCount > 1 || !TableSets[0]) && TableSets[1])//打印页码
            {
                string page = string.Format("第{0}页/共{1}页", (PageOffSet + 1), TotalPageCount);
                DrawText(gfx, new Rectangle(t_rightMargin - 300, y-40, 300, width), font1, b, page, Alignment.Right);
                PageOffSet++;
            }

            //打印单位名称
            DrawText(gfx, new Rectangle(x, y, colWidth, heigth), font2, b, BaseUnitTable.Field_Name, Alignment.Center);
            y += heigth;
            //打印标题
            DrawText(gfx, new Rectangle(x, y, colWidth, heigth), fontTitle1, b, "回弹法检测砼抗压强度记录单", Alignment.Center);
            y += heigth;
            
            //表格线位置

            int x1 = x + 100;
            // Column edges with hor = 28: two 50-wide ID columns end at x1. Sixteen rebound cells
            // take 448, Rm takes 56, and carbonation takes 28 * 15 / 2 = 210, which is five
            // sub-columns of 42. The two correction columns take 56 each, and strength fills the
            // rest to the right margin.
            int x2 = x1 + hor * 16;            //回弹值
            int x3 = x2 + hor * 2;             //碳化深度
            int x4 = x3 + hor * 15 / 2;        //角度修正
            int x5 = x4 + hor * 2;             //浇筑面修正
            int x6 = x5 + hor * 2;             //换算值

            heigth = 30;
            //表头内容1
            _headFormat.Alignment = StringAlignment.Near;
            _headFormat.FormatFlags = StringFormatFlags.LineLimit;
            y += 30;
            DrawText(gfx, new Rectangle(x, y, colWidth, width), font1, b, "委托编号:" + prj.GetBasicString(2), Alignment.Left);
            DrawText(gfx, new Rectangle(t_rightMargin - 300, y, 250, width), font1, b, "NO:" + part.GetStrings(2), Alignment.Right);
            y += width;
            DrawText(gfx, new Rectangle(x, y, x1-x, 40), font1, b, "工程名称", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y, x1 - x, 40));
            string t_buf = prj.PrjName;
            // A value longer than 15 characters is split into two lines, which is why these header
            // cells are 40 high rather than 25.
            if (t_buf.Length > 15)
                t_buf = t_buf.Insert(15, "\n");
            DrawText(gfx, new Rectangle(x1, y, 9 * hor, 40), font1, b, t_buf, Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1, y, 9 * hor, 40));
            DrawText(gfx, new Rectangle(x1 + 9 * hor, y, 3 * hor, 40), font1, b, "委托单位", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 9 * hor, y, 3 * hor, 40));
            t_buf = prj.GetBasicString(1);
            if (t_buf.Length > 15)
                t_buf = t_buf.Insert(15, "\n");
            DrawText(gfx, new Rectangle(x1 + 12 * hor,y, 9*hor,40), font1, b, t_buf, Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1 + 12 * hor, y, 9 * hor, 40));

            DrawText(gfx, new Rectangle(x1+21*hor,y, 3*hor,40), font1, b, "受检单位", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 21 * hor, y, 3 * hor, 40));
            t_buf = prj.GetBasicString(10);
            if (t_buf.Length > 15)
                t_buf = t_buf.Insert(15, "\n");
            DrawText(gfx, new Rectangle(x1+24*hor,y, t_rightMargin-x1-24*hor, 40), font1, b, t_buf, Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1 + 24 * hor, y, t_rightMargin - x1 - 24 * hor, 40)); 
            y += 40;

            DrawText(gfx, new Rectangle(x, y, x1-x,width), font1, b, "结构部位", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y, x1 - x, width));
            DrawText(gfx, new Rectangle(x1,y, 9*hor,width), font1, b, part.PartName, Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1, y, 9 * hor, width));
            DrawText(gfx, new Rectangle(x1 + 9 * hor, y, 3 * hor, width), font1, b, "见证单位", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 9 * hor, y, 3 * hor, width));
            DrawText(gfx, new Rectangle(x1 + 12 * hor,y,8*hor,width), font1, b, prj.GetBasicString(7), Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1 + 12 * hor, y, 8 * hor, width));
            DrawText(gfx, new Rectangle(x1 + 20 * hor,y, 3*hor,width), font1, b, "检测性质", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 20 * hor, y, 3 * hor, width));
            DrawText(gfx, new Rectangle(x1 + 23 * hor, y, t_rightMargin - x1 - 23 * hor, width), font1, b, prj.GetBasicString(13), Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1 + 23 * hor, y, t_rightMargin - x1 - 23 * hor, width));

            y += width;

            // The outer frame covers the two header rows plus one row per area slot, 12 × 25 = 300
            // for ten slots, so it is full height even on a short last page.
            gfx.DrawRectangle(p, new Rectangle(x, y, colWidth, (_areaCountOfPage + 2) * width));
            DrawText(gfx, new Rectangle(x, y,  50, 2 * width), font1, b, "构件\n编号", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y, 50, 2 * width));
            DrawText(gfx, new Rectangle(x + 50, y,  50, 2 * width), font1, b, "测区\n编号", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x + 50, y, 50, 2 * width));

            DrawText(gfx, new Rectangle(x1, y, hor * 16, width), font1, b, "回           弹           值", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1, y, hor * 16, width));
            DrawText(gfx, new Rectangle(x2, y,  hor * 2, 2 * width), font1, b, "Rm", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x2, y, hor * 2, 2 * width));
            DrawText(gfx, new Rectangle(x3, y, hor * 15 / 2, width), font1, b, "碳化深度(mm)", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3, y, hor * 15 / 2, width));
            for (int i = 0; i < 3; i++)
            {
                string t_Carb = string.Format("{0}", i + 1);
                // Integer arithmetic gives x offsets of 0, 42 and 84 for the three readings, then
                // 126 for the average and 168 for the calculated value.
                DrawText(gfx, new Rectangle(x3 + i * hor * 3 / 2, y + width,  hor * 3 / 2, width), font1, b, t_Carb, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x3 + i * hor * 3 / 2, y + width, hor * 3 / 2, width));
            }
            DrawText(gfx, new Rectangle(x3 + 3 * hor * 3 / 2, y + width, hor * 3 / 2, width), font1, b, "平均", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + 3 * hor * 3 / 2, y + width, hor * 3 / 2, width));
            DrawText(gfx, new Rectangle(x3 + 4 * hor * 3 / 2, y + width,  hor * 3 / 2, width), font1, b, "计算", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + 4 * hor * 3 / 2, y + width, hor * 3 / 2, width));

            DrawText(gfx, new Rectangle(x4, y, hor * 2, 2 * width), font1, b, "角  度\n修正后", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x4, y, hor * 2, 2 * width));
            DrawText(gfx, new Rectangle(x5, y,  hor * 2, 2 * width), font1, b, "浇筑面\n修正后", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x5, y, hor * 2, 2 * width));
            DrawText(gfx, new Rectangle(x6, y,  t_rightMargin- x6, width), font1, b, "测区强度值(MPa)", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x6, y, t_rightMargin - x6, width));
            DrawText(gfx, new Rectangle(x6, y + width,  hor * 2, width), font1, b, "换算值", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x6, y + width, hor * 2, width));
            // The second strength column is labelled as pumping-corrected only when pumping
            // correction is enabled for the project and XinModify is not positive. Otherwise it is
            // labelled as comparison-corrected.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0.0)  //是否进行泵送修正
            {
                DrawText(gfx, new Rectangle(x6+2*hor, y + width,  t_rightMargin - x6-2*hor, width), font1, b, "泵送修正后", Alignment.Center);
            }
            else
                DrawText(gfx, new Rectangle(x6 + 2 * hor, y + width, t_rightMargin - x6 - 2 * hor, width), font1, b, "比对修正后", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x6 + 2 * hor, y + width, t_rightMargin - x6 - 2 * hor, width));

            y += width;
            for (int i = 0; i < 16; i++)
            {
                string qs = string.Format("{0}", i + 1);
                DrawText(gfx, new Rectangle(x1 + i * hor, y,  hor, width), font1, b, qs, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x1 + i * hor, y, hor, width));
            }
            y += width;

            // The member ID cell spans every area row of the page, so it is drawn once as a single
            // tall cell.
            DrawText(gfx, new Rectangle(x,  y, 50, _areaCountOfPage * width), font1, b, part.PartID, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y, 50, _areaCountOfPage * width));
            // The footer's top edge is fixed here, so the footer stays in the same place when the
            // last page has fewer than ten areas.
            int y2 = y + _areaCountOfPage * width;
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                string t_qu = string.Format("{0}", at + 1);
                DrawText(gfx, new Rectangle(x + 50,  y, 50, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x + 50, y, 50, width));
                CAreaData area = new CAreaData();
                area = part.GetArea(at);
                for (int j = 0; j < 16; j++)
                {
                    // Negative readings mark empty slots and print as dashes, and the same holds
                    // for the carbonation readings below.
                    if (area.GetRebondDataAt(j) < 0)
                        t_qu = "--";
                    else
                        t_qu = area.GetRebondDataAt(j).ToString();
                    DrawText(gfx, new Rectangle(x1 + j * hor, y,  hor, width), font1, b, t_qu, Alignment.Center);
                    gfx.DrawRectangle(p, new Rectangle(x1 + j * hor, y, hor, width));
                }

                // Averages and corrected values at or below 0.01 count as not measured and print
                // as dashes. Otherwise they are shown with one decimal.
                if (area.AveVal <= 0.01)
                {
                    t_qu = "--";
                }
                else
                {
                    t_qu = area.AveVal.ToString("N1");
                }
                DrawText(gfx, new Rectangle(x2, y, hor * 2, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x2, y, hor * 2, width));

                for (int j = 0; j < 3; j++)
                {
                    if (area.GetCarbDataAt(j) >= 0.0)
                        t_qu = area.GetCarbDataAt(j).ToString("N1");
                    else
                        t_qu = "--";
                    DrawText(gfx, new Rectangle(x3 + j * hor * 3 / 2, y, hor * 3 / 2, width), font1, b, t_qu, Alignment.Center);
                    gfx.DrawRectangle(p, new Rectangle(x3 + j * hor * 3 / 2, y, hor * 3 / 2, width));
                }
                t_qu = area.GetAveCarb();
                DrawText(gfx, new Rectangle(x3 + 3 * hor * 3 / 2, y, hor * 3 / 2, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x3 + 3 * hor * 3 / 2, y, hor * 3 / 2, width));
                // The calculated carbonation column uses the area's own average when the member is
                // not evaluated as a whole. Otherwise every row shows the member-wide average.
                if (part.PartEva == PartEvaluation.PART_NOT_EVA)
                    t_qu = area.GetAveCarb();
                else
                    t_qu = part.GetAveCarb();
                DrawText(gfx, new Rectangle(x3 + 4 * hor * 3 / 2, y, hor * 3 / 2, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x3 + 4 * hor * 3 / 2, y, hor * 3 / 2, width));

                // The angle-corrected value is the average plus the angle correction. The next
                // column then adds the casting-face correction on top of that sum.
                if (area.AveVal + area.AngleModifyVal<= 0.01)
                {
                    t_qu = "--";
                }
                else
                {
                    t_qu = (area.AveVal + area.AngleModifyVal).ToString("N1");
                }
                DrawText(gfx, new Rectangle(x4, y, hor * 2, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x4, y, hor * 2, width));

                if (area.AveVal + area.AngleModifyVal  + area.SideModifyVal <= 0.01)
                {
                    t_qu = "--";
                }
                else
                {
                    t_qu = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                }
                DrawText(gfx, new Rectangle(x5,  y, hor * 2, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x5, y, hor * 2, width));

                // Strengths equal to the min or max mask values are printed with the member's own
                // min or max strength text instead of the number. Values not above zero print as
                // dashes.
                if (area.AreaStrength <= 0.0)
                {
                    t_qu = "--";
                }
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    t_qu = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    t_qu = part.csMaxStrength;
                else
                {
                    t_qu = area.AreaStrength.ToString("N1");
                }
                DrawText(gfx, new Rectangle(x6, y, hor * 2, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x6, y, hor * 2, width));

                if (area.AreaStrengthHS <= 0.0)
                    t_qu = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    t_qu = part.csMinStrength;
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    t_qu = part.csMaxStrength;
                else
                {
                    t_qu = area.AreaStrengthHS.ToString("N1");
                }
                DrawText(gfx, new Rectangle(x6 + 2 * hor, y, t_rightMargin - x6 - 2 * hor, width), font1, b, t_qu, Alignment.Center);
                gfx.DrawRectangle(p, new Rectangle(x6 + 2 * hor, y, t_rightMargin - x6 - 2 * hor, width));
                at++;
                y += width;
                // The count check runs after a row is drawn, so the loop stops right after the
                // member's last area. For example, on the last page of 23 areas it stops after 3
                // rows.
                if (!(at < part.AreaCount))
                {
                    break;
                }
            }
            // Moves to the next ten areas for the following Print call on this member.
            _pageInPartOffSet++;
            y = y2;
            DrawText(gfx, new Rectangle(x,  y, x1-x, width), font1, b, "检测浇筑面", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y, x1 - x, width));
            t_buf = part.GetTestSideString(1);
            // The test-side text is the side at index 1 followed by sides 2 and 3 in parentheses,
            // while index 0 fills the angle row below.
            t_buf += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(gfx, new Rectangle(x1, y,  hor * 6, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1, y, hor * 6, width));

            DrawText(gfx, new Rectangle(x, y + width, x1-x, width), font1, b, "测试角度", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x , y + width, x1 - x, width));

            t_buf = part.GetTestSideString(0);
            DrawText(gfx, new Rectangle(x1, y + width,  hor * 6, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1, y + width, hor * 6, width));

            DrawText(gfx, new Rectangle(x, y + 2 * width, x1-x, width), font1, b, "施工日期", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y + 2 * width, x1 - x, width));
            DateTime time = DateTime.Now;
            // A missing pour date prints as dashes. The DateTime.Now value above is only used once
            // it has been replaced by a stored date.
            if (part.PourTime == null)
            {
                t_buf = "--";
            }
            else
            {
                time = part.PourTime.Value;
                t_buf = time.ToString("yyyy年M月d日");
            }
            DrawText(gfx, new Rectangle(x1, y + 2 * width,  hor * 6, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1, y + 2 * width, hor * 6, width));

            

            DrawText(gfx, new Rectangle(x1+6*hor,y,3*hor,width), font1, b, "砼设计等级", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 6 * hor, y, 3 * hor, width));
            // The default design class prints as a backslash, and any other class prints its enum
            // name.
            if (part.DesignClass == DesignClass.DEFAULT)
                t_buf = @"\";
            else
                t_buf = part.DesignClass.ToString();
            DrawText(gfx, new Rectangle(x1+9*hor,y,9*hor,width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 9 * hor, y, 9 * hor, width));
            DrawText(gfx, new Rectangle(x1 + 6 * hor, y + width, 3 * hor, width), font1, b, "输送方式", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 6 * hor, y + width, 3 * hor, width));
            if (part.IsPump)
                t_buf = "泵送";
            else
                t_buf = "非泵送";
            DrawText(gfx, new Rectangle(x1 + 9 * hor, y + width, 9 * hor, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 9 * hor, y + width, 9 * hor, width));


            DrawText(gfx, new Rectangle(x1+6*hor,y+2*width,3*hor, width), font1, b, "检测日期", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 6 * hor, y + 2 * width, 3 * hor, width));
            if (part.TestTime == null)
            {
                t_buf = "--";
            }
            else
            {
                time = part.TestTime.Value;
                t_buf = time.ToString("yyyy年M月d日");
                // The concrete age in days is appended only when it is positive and a test date
                // exists.
                if (part.Days > 0)
                    t_buf += string.Format("(龄期:{0}天)", part.Days);
            }
            DrawText(gfx, new Rectangle(x1 + 9 * hor, y + 2 * width, 9 * hor, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x1 + 9 * hor, y + 2 * width, 9 * hor, width));

            ////回弹仪
            DrawText(gfx, new Rectangle(x3,  y, hor, 4 * width), font1, b, "回\n弹\n仪", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3, y, hor, 4 * width));
            int wt = hor * 7 / 2;
            int wv = x4 - x3 - hor - wt;
            DrawText(gfx, new Rectangle(x3 + hor, y,  wt, width), font1, b, "型\u3000\u3000号", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor, y, wt, width));
            t_buf = part.GetStrings(11);
            DrawText(gfx, new Rectangle(x3 + hor + wt, y,  wv, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor + wt, y, wv, width));

            DrawText(gfx, new Rectangle(x3 + hor, y + width,  wt, width), font1, b, "编\u3000\u3000号", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor, y + width, wt, width));
            t_buf = part.GetStrings(10);
            DrawText(gfx, new Rectangle(x3 + hor + wt, y + width,  wv, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor + wt, y + width, wv, width));

            DrawText(gfx, new Rectangle(x3 + hor, y + 2 * width,  wt, width), font1, b, "率 定 值", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor, y + 2 * width, wt, width));
            t_buf = part.GetStrings(16);
            DrawText(gfx, new Rectangle(x3 + hor + wt, y + 2 * width,  wv, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor + wt,y + 2 * width, wv, width));

            DrawText(gfx, new Rectangle(x3 + hor, y + 3 * width,  wt, width), font1, b, "检定证号", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor, y + 3 * width, wt, width));
            t_buf = part.GetStrings(19);
            DrawText(gfx, new Rectangle(x3 + hor + wt, y + 3 * width, wv, width), font1, b, t_buf, Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x3 + hor + wt, y + 3 * width, wv, width));
            ////备注
            DrawText(gfx, new Rectangle(x4,  y, hor, 5 * width), font1, b, "备\n\n注", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x4, y, hor, 5 * width));
            t_buf = part.GetStrings(1);

            DrawText(gfx, new Rectangle(x4 + hor,y, t_rightMargin - x4 - hor, 5 * width), font1, b, t_buf,  Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x4 + hor, y, t_rightMargin - x4 - hor, 5 * width));

            // The strength and standard rows continue below the three-row left block, beside the
            // instrument and remarks cells that extend down alongside them.
            y += 3 * width;
            ////强度
            DrawText(gfx, new Rectangle(x, y, x1 - x, width), font1, b, "强度(MPa)", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y, x1 - x, width));
            t_buf = part.PartConclusion;
            DrawText(gfx, new Rectangle(x1,  y, x3 - x1, width), font1, b,t_buf, Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1, y, x3 - x1, width));
            ////执行标准
            y += width;
            DrawText(gfx, new Rectangle(x, y,  x1 - x, width), font1, b, "执行标准", Alignment.Center);
            gfx.DrawRectangle(p, new Rectangle(x, y, x1 - x, width));
            // The standard row combines the project's first standard name with the strength
            // conversion curve chosen by the member's calculation mode.
            t_buf = prj.GetSpecName(0);
            t_buf += ", 测区强度换算采用";
            t_buf += prj.GetCurveName(part.CalMode);
            DrawText(gfx, new Rectangle(x1, y,  x4 - x1, width), font1, b, t_buf, Alignment.Left);
            gfx.DrawRectangle(p, new Rectangle(x1, y, x4 - x1, width));

            y += width;

            DrawText(gfx, new Rectangle(x + hor, y, 3 * hor, width), font1, b, "检测:", Alignment.Left);
            // Settings 2 and 3 turn on the review and audit signature slots. The test slot is
            // always shown, and each person's entry is placed 40 past its label.
            if (GetSetting(2))
                DrawText(gfx, new Rectangle(x  + 6 * hor, y,  3 * hor, width), font1, b, "复核:", Alignment.Left);
            if (GetSetting(3))
                DrawText(gfx, new Rectangle(x  + 11 * hor, y,  3 * hor, width), font1, b, "审核:", Alignment.Left);
            int xx = x + hor + 40;
            int xx2 = x + 6 * hor + 40;
            int xx3 = x + 11 * hor + 40;
            // Setting 4 prints the persons' names as text. Otherwise setting 5 prints their
            // signature images, and with neither set only the labels appear.
            if (GetSetting(4))
            {
                DrawText(gfx, new Rectangle(xx,  y, 3 * hor, width), font1, b, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(gfx, new Rectangle(xx2,  y, 3 * hor, width), font1, b, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(gfx, new Rectangle(xx3, y,  3 * hor, width), font1, b, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(gfx, xx, y, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(gfx, xx2, y, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(gfx, xx3, y, part.GetPersonPath(2));
            }
            // Releases the fonts, brush, pen and string format created for this page.
            fontTitle1.Dispose();
            font1.Dispose();
            font2.Dispose();
            p.Dispose();
            b.Dispose();
            _headFormat.Dispose();
        }
    }
}
