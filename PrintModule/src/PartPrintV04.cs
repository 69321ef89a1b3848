/*
 * Draws one portrait page of a rebound-hammer record for a component, and the print pipeline calls
 * it again for as long as it sets e.HasMorePages. Each call reads the current page index within
 * the component and prints that page's slice of up to ten test areas twice: once as raw readings,
 * then as corrected values and strengths. It then advances the index, so repeated calls walk
 * through the areas in order. Header, instrument and footer values come from the project and
 * component objects. Project settings choose between pumping and comparison correction rows, and
 * base-class settings choose whether the signatures appear as text or images.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Page layout that holds at most ten test areas per page; Print only ever advances the
    /// in-component page index, while the job-wide page counters start at the first page.
    /// </summary>
    [Serializable]
    public class PartPrintV04:PartPrintFormat
    {
        public PartPrintV04()
        {            
            _name = "纵向04-甲方样例机构";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-15";
            _isTransversePrint = false;//纵向打印
            // Ten areas per page sets both the height of the readings block and the strength-table
            // columns, but the table also hard-codes ten rows and divides its width by a fixed 10,
            // so changing this value alone would make the two disagree.
            _areaCountOfPage = 10;

            // PageOffSet feeds the printed page number (shown as PageOffSet + 1), and
            // PageInPartOffSet picks which slice of areas the next Print call draws, starting with
            // the first slice.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Each call draws one page and adds one to _pageInPartOffSet, and nothing in this method
        /// resets it, so it must be back at zero before a new component is printed.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            //位置设置
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // b_height is the standard row height in page units, l_width is the height of the
            // title lines and c_width is the width of one reading cell.
            int b_height = 25;

            int l_width = 30;
            int c_width = 26;
            int width = right - left;

            //画笔刷
            Graphics graph = e.Graphics;
            Font ft_Hspt = new Font("宋体", 16.0f, FontStyle.Bold);
            Font ft_Name = new Font("宋体", 11.0f);
            Font ft_Name_B = new Font("宋体", 12.0f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;	//水平方向对齐选项
            format.LineAlignment = StringAlignment.Center;  //垂直对齐方式设置
            format.FormatFlags = StringFormatFlags.LineLimit;	//换行使用

            int l = left;
            int t = top;

            // Absolute index of the first area on this page: with 10 areas per page, offset 2
            // starts at index 20, printed as area 21. arrayOff moves through the readings loop,
            // while arrayOffBase keeps the start so the strength table can walk the same areas
            // again.
            int arrayOff = _pageInPartOffSet * AreaCountOfPage;
            int arrayOffBase = arrayOff;

            //###############控制是否打印多页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                // Another page is requested while this page index is below the last index,
                // (AreaCount - 1) / AreaCountOfPage; for 23 areas that is 2, so pages 0 and 1 ask
                // for more and page 2 ends the component. The check uses the offset before it is
                // incremented further down.
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Integer division gives a ceiling: 23 areas give 22 / 10 + 1 = 3 pages, 10 areas give
            // 1, and zero areas still give 1 because -1 / 10 truncates to 0.
            int pageNum = (part.AreaCount - 1) / AreaCountOfPage + 1; //单构件的打印页数
        
            //页眉
            //页码
            if ((pageNum > 1 || TableSets[0] == false) && TableSets[1] == true)
            {
                // The page number is printed only when TableSets[1] is set and either the
                // component needs several pages or TableSets[0] is off; it counts across the whole
                // job through PageOffSet, not within this component.
                string str2 = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(graph, new Rectangle(right - 300, t, 300, b_height), ft_Name, brush, str2, Alignment.Right);
            }
            // Lab name and record title are centred across the full margin width, each taking one
            // l_width of height.
            graph.DrawString(BaseUnitTable.Field_Name, ft_Name_B, brush, new Rectangle(l, t, width, l_width), format);//综合实验室名称
            t += l_width;
            graph.DrawString("回 弹 法 检 测 原 始 记 录 单", ft_Hspt, brush, new Rectangle(l, t, width, l_width), format);
            t += l_width;

            // Shared column edges for the header rows: x1 closes the three-cell label column, x2
            // and x3 bound the second label, and x4 = x1 + 16 cells is exactly where the sixteen
            // reading cells end, leaving the remainder to the right margin for Rm and carbonation,
            // split in half at x5. With c_width 26, x1 is left + 78 and x4 is left + 494.
            int x1 = l+3*c_width;
            int x2 = x1+11*c_width;
            int x3 = x2+3*c_width;
            int x4 = x1+16*c_width;
            int x5=x4+(right-x4)/2;

            format.Alignment = StringAlignment.Near;	//水平方向对齐选项            
            format.FormatFlags = StringFormatFlags.LineLimit;	//换行使用
            // Leaves a 30-unit gap between the title and the client row.
            t += 30;
            DrawText(graph, new Rectangle(l, t, x1 - l, b_height), ft_Name, brush, "委托单位", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, x1 - l, b_height));
            DrawText(graph, new Rectangle(x1, t, x2 - x1, b_height), ft_Name, brush, prj.GetBasicString(1), Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x1, t, x2 - x1, b_height));
            DrawText(graph, new Rectangle(x2, t, x3 - x2, b_height), ft_Name, brush, "委托编号", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x2, t, x3 - x2, b_height));
            DrawText(graph, new Rectangle(x3, t, right - x3, b_height), ft_Name, brush, prj.GetBasicString(2), Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x3, t, right - x3, b_height));
            t += b_height;

            //工程
            DrawText(graph, new Rectangle(l, t, x1 - l, 40), ft_Name, brush, "工程名称", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, x1 - l, 40));           
            string ts = prj.PrjName;
            // Names longer than 15 characters get a line break at position 15, which is why this
            // row is 40 high instead of 25; a name past 30 characters still gets only one break.
            if (ts.Length > 15)
                ts = ts.Insert(15, "\n");
            DrawText(graph, new Rectangle(x1, t, x2 - x1, 40), ft_Name, brush, ts, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x1, t, x2 - x1, 40));
            DrawText(graph, new Rectangle(x2, t, x3 - x2, 40), ft_Name, brush, "设计等级", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x2, t, x3 - x2, 40));
            // ClassE prints as a backslash, the same mark this form uses wherever a value is not
            // given.
            if (part.DesignClass == DesignClass.ClassE)
                ts = @"\";
            else
                ts = part.DesignClass.ToString();
            DrawText(graph, new Rectangle(x3, t, right - x3, 40), ft_Name, brush, ts, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x3, t, right - x3, 40));
            t += 40;
            
            //构件
            DrawText(graph, new Rectangle(l, t, x1 - l, b_height), ft_Name, brush, "构件名称", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, x1 - l, b_height));
            DrawText(graph, new Rectangle(x1, t, x2 - x1, b_height), ft_Name, brush, part.PartName, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x1, t, x2 - x1, b_height));

            DrawText(graph, new Rectangle(x2, t, x3 - x2, b_height), ft_Name, brush, "浇筑日期", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x2, t, x3 - x2, b_height));
            DateTime da = DateTime.Now;
            // da is printed only when a pour date exists; the age is appended only when Days is
            // positive, so 28 days adds (28天) after the date.
            if (!part.PourTime.HasValue)
                ts = @"\";
            else
            {
                da = part.PourTime.Value;
                ts = da.ToString("yyyy年M月d日");
                if (part.Days > 0)
                    ts += string.Format("({0}天)", part.Days);
            }
            DrawText(graph, new Rectangle(x3, t, right - x3, b_height), ft_Name, brush, ts, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(x3, t, right - x3, b_height));
               
           //编号
            t += b_height;
            // Two-row column header: the number and the reading caption take one row each, while
            // Rm and carbonation span both rows.
            DrawText(graph, new Rectangle(l, t, x1 - l, b_height), ft_Name, brush, "编  号", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, x1 - l, b_height));
            DrawText(graph, new Rectangle(x1, t, 16 * c_width, b_height), ft_Name, brush, "回　弹　值　Ri", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1, t, 16 * c_width, b_height));
            DrawText(graph, new Rectangle(x4, t, x5 - x4, 2 * b_height), ft_Name, brush, "Rm", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x4, t, x5 - x4, 2 * b_height));
            DrawText(graph, new Rectangle(x5, t, right - x5, 2 * b_height), ft_Name, brush, "碳化深度\r\n(mm)", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x5, t, right - x5, 2 * b_height));
            t += b_height;

            // x0 splits the number column after 1.5 cells (left + 39), separating the component ID
            // from the area number.
            int x0 = (int)(l + 1.5 * c_width);
            DrawText(graph, new Rectangle(l, t, x0 - l, b_height), ft_Name, brush, "构件", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, x0 - l, b_height));
            DrawText(graph, new Rectangle(x0, t, x1 - x0, b_height), ft_Name, brush, "测区", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x0, t, x1 - x0, b_height));
            // Reading cells are numbered 1 to 16, matching the sixteen reading slots read from
            // each area below.
            for (int i = 0; i < 16; i++)
            {
                ts = string.Format("{0}", (i + 1));
                DrawText(graph, new Rectangle(x1 + i * c_width, t, c_width, b_height), ft_Name, brush, ts, Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(x1 + i * c_width, t, c_width, b_height));
            }
            t += b_height;

            //继续固定部分
            //测区编号，回弹数据
            int t2 = t + (_areaCountOfPage) * b_height;
            // The component ID is written once, centred vertically over the whole block.
            DrawText(graph, new Rectangle(l, t, x0 - l, (_areaCountOfPage) * b_height), ft_Name, brush, part.PartID, Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, x0 - l, (_areaCountOfPage) * b_height));
            graph.DrawRectangle(pen, new Rectangle(l, t, width, (_areaCountOfPage) * b_height));
            for (int k = 0; k < _areaCountOfPage; k++)
            {
                //测区编号
                ts = string.Format("{0}", (arrayOff + 1));
                // Area numbers are one-based and continue across pages.
                DrawText(graph, new Rectangle(x0, t, x1 - x0, b_height), ft_Name, brush, ts, Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(x0, t, x1 - x0, b_height));
                //回弹数据
                CAreaData area = new CAreaData();
                // GetArea takes the absolute index within the component, so the page offset is
                // already included.
                area = part.GetArea(arrayOff);
                for (int i = 0; i < 16; i++)
                {
                    // Negative readings print as --; zero and positive readings print as numbers.
                    if (area.GetRebondDataAt(i) < 0)
                        ts = "--";
                    else
                        ts = area.GetRebondDataAt(i).ToString();
                    DrawText(graph, new Rectangle(x1 + i * c_width, t, c_width, b_height), ft_Name, brush, ts, Alignment.Center);
                    graph.DrawRectangle(pen, new Rectangle(x1 + i * c_width, t, c_width, b_height));
                }
                //测区平均值
                if (area.AveVal <= 0.01)
                    ts = "--";
                else
                    ts = area.AveVal.ToString("N1");
                // Averages of 0.01 or less print as --; otherwise they print with one decimal, so
                // 35.27 becomes 35.3.
                DrawText(graph, new Rectangle(x4, t, x5 - x4, b_height), ft_Name, brush, ts, Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(x4, t, x5 - x4, b_height));
                // Under ComponentBased evaluation the carbonation depth comes from each area;
                // otherwise every row repeats the component-level average.
                if (part.PartEva == PartEvaluation.ComponentBased)
                    ts = area.GetAveCarb();
                else
                    ts = part.GetAveCarb();
                DrawText(graph, new Rectangle(x5, t, right - x5, b_height), ft_Name, brush, ts, Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(x5, t, right - x5, b_height));

                // arrayOff moves to the next area before the bound check, so the loop stops right
                // after the last area: for 23 areas, the third page draws areas 21 to 23 and
                // leaves seven empty rows.
                arrayOff++;
                t += b_height;

                //###########页数控制
                if (arrayOff >= part.AreaCount)
                    break;
            }

            // Advanced once per printed page, after this page's slice has been read, so the next
            // call starts at the next slice; arrayOffBase still holds this page's start for the
            // table below.
            _pageInPartOffSet = _pageInPartOffSet + 1;//插入新页面，后面的要累加偏移
            ///////构件计算
            t = t2;

            // The surface-state label spans two rows. The first row holds side string 1, and the
            // second joins strings 2 and 3 with a comma; string 0, the test angle, fills the third
            // row below.
            DrawText(graph, new Rectangle(l, t, x1 - l, 2 * b_height), ft_Name, brush, "测面状态", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, x1 - l, 2 * b_height));

            //测面状态
            TestSurState sStat = part.SideState;
            //1表面质量
            DrawText(graph, new Rectangle(x1, t, 3 * c_width, b_height), ft_Name, brush, part.GetTestSideString(1), Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1, t, 3 * c_width, b_height));

            //2.3测面
            ts = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(graph, new Rectangle(x1, t + b_height, 3 * c_width, b_height), ft_Name, brush, ts, Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1, t + b_height, 3 * c_width, b_height));

            //角度
            DrawText(graph, new Rectangle(l, t + 2 * b_height, x1 - l, b_height), ft_Name, brush, "测试角度", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t + 2 * b_height, x1 - l, b_height));
            ts = part.GetTestSideString(0);
            DrawText(graph, new Rectangle(x1, t + 2 * b_height, 3 * c_width, b_height), ft_Name, brush, ts, Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1, t + 2 * b_height, 3 * c_width, b_height));

            //仪器情况
            DrawText(graph, new Rectangle(x1 + 3 * c_width, t, c_width, 3 * b_height), ft_Name, brush, "回\n弹\n仪", Alignment.Center);

            // The instrument block sits in reading cells 3 to 11: a one-cell vertical caption
            // three rows tall, two-cell labels and five-cell values taken from component strings
            // 11 and 10.
            graph.DrawRectangle(pen, new Rectangle(x1 + 3 * c_width, t, c_width, 3 * b_height));
            DrawText(graph, new Rectangle(x1 + 4 * c_width, t, 2 * c_width, b_height), ft_Name, brush, "型号", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 4 * c_width, t, 2 * c_width, b_height));
            DrawText(graph, new Rectangle(x1 + 6 * c_width, t, 5 * c_width, b_height), ft_Name, brush, part.GetStrings(11), Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 6 * c_width, t, 5 * c_width, b_height));

            DrawText(graph, new Rectangle(x1 + 4 * c_width, t + b_height, 2 * c_width, b_height), ft_Name, brush, "编号", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 4 * c_width, t + b_height, 2 * c_width, b_height));
            DrawText(graph, new Rectangle(x1 + 6 * c_width, t + b_height, 5 * c_width, b_height), ft_Name, brush, part.GetStrings(10), Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 6 * c_width, t + b_height, 5 * c_width, b_height));

            DrawText(graph, new Rectangle(x1 + 4 * c_width, t + 2 * b_height, 2 * c_width, b_height), ft_Name, brush, "率定值", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 4 * c_width, t + 2 * b_height, 2 * c_width, b_height));
            // The calibration entry is fixed text and is not read from the component.
            DrawText(graph, new Rectangle(x1 + 6 * c_width, t + 2 * b_height, 5 * c_width, b_height), ft_Name, brush, "80±2", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 6 * c_width, t + 2 * b_height, 5 * c_width, b_height));

            // The test-date label spans cells 11 to 16 and its value runs from x4 to the right
            // margin; the two rows beneath are drawn as empty frames.
            DrawText(graph, new Rectangle(x1 + 11 * c_width, t, 5 * c_width, b_height), ft_Name, brush, "检 测 日 期", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 11 * c_width, t, 5 * c_width, b_height));
            if (!part.TestTime.HasValue)
                ts = @"\";
            else
            {
                da = part.TestTime.Value;
                ts = da.ToString("yyyy年M月d日");
            }
            DrawText(graph, new Rectangle(x1 + 16 * c_width, t, right - x1 - 16 * c_width, b_height), ft_Name, brush, ts, Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x1 + 16 * c_width, t, right - x1 - 16 * c_width, b_height));
            graph.DrawRectangle(pen, new Rectangle(x1 + 11 * c_width, t + b_height, 5 * c_width, b_height));
            graph.DrawRectangle(pen, new Rectangle(x1 + 16 * c_width, t + b_height, right - x1 - 16 * c_width, b_height));

            graph.DrawRectangle(pen, new Rectangle(x1 + 11 * c_width, t + 2 * b_height, 5 * c_width, b_height));
            if (part.GetPersonID(0) != null)
                ts = part.GetPersonID(0);
            else
                ts = "--";
            graph.DrawRectangle(pen, new Rectangle(x1 + 16 * c_width, t + 2 * b_height, right - x1 - 16 * c_width, b_height));
        
            // Moves below the three-row state block.
            t += 3 * b_height;

            //构件强度计算表
            t += 30;
            DrawText(graph, new Rectangle(l, t, width, l_width), ft_Hspt, brush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            t += l_width;

            // t_top marks the top of the strength table so each value column can restart from it.
            int t_top = t;
            //第一列宽度
            int t1 = x1 + 94;
            int tn = (right - t1) / 10;
            DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "项目", Alignment.Left);
            DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "测区", Alignment.Right);
            graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
            // The corner diagonal, inset 50 from each side, separates the item caption on the left
            // from the area caption on the right.
            graph.DrawLine(pen, new Point(l + 50, t), new Point(t1 - 50, t + b_height));//对角线
            t += b_height;

            //计算表第一列
            DrawText(graph, new Rectangle(l, t, x0 - l, 5 * b_height), ft_Name, brush, "回\n\n弹\n\n值", Alignment.Center);
            // A vertical caption spans the five rebound rows: average, angle correction, after
            // angle, casting-surface correction and after surface.
            graph.DrawRectangle(pen, new Rectangle(l, t, x0 - l, 5 * b_height));

            DrawText(graph, new Rectangle(x0, t, t1 - x0, b_height), ft_Name, brush, "测区平均值", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x0, t, t1 - x0, b_height));
            t += b_height;
            //angle
            DrawText(graph, new Rectangle(x0, t, t1 - x0, b_height), ft_Name, brush, "角度修正值", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x0, t, t1 - x0, b_height));
            t += b_height;
            //angleAfter
            DrawText(graph, new Rectangle(x0, t, t1 - x0, b_height), ft_Name, brush, "角度修正后", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x0, t, t1 - x0, b_height));
            t += b_height;
            //侧面
            DrawText(graph, new Rectangle(x0, t, t1 - x0, b_height), ft_Name, brush, "浇筑面修正值", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x0, t, t1 - x0, b_height));
            t += b_height;
            //sideafter
            DrawText(graph, new Rectangle(x0, t, t1 - x0, b_height), ft_Name, brush, "浇筑面修正后", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(x0, t, t1 - x0, b_height));
            t += b_height;

            //平均碳化深度
            DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "平均碳化深度值(mm)", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
            t += b_height;

            //测区强度值
            DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "测区强度值(MPa)", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
            t += b_height;

            // Pumping rows are used when the project allows pumping correction and the component's
            // XinModify is zero or less; otherwise the two rows show the comparison correction.
            // isHasPumpFlag carries this choice into the column loop so the values match the
            // labels.
            bool IsDisablePumpingCorrection = prj.IsDisablePumpingCorrection();
            bool isHasPumpFlag = false;
            //1、如果全局设定需要考虑泵送
            //2、如果比对修正为0 则需要考虑
            //泵送修正值
            //泵送修正强度值
            if (!IsDisablePumpingCorrection && part.XinModify <= 0)
            {
                DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
                t += b_height;

                DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
                t += b_height;
               
                isHasPumpFlag = true;
            }
            else
            {
                // Mode 1 labels the comparison correction as a coefficient; any other mode labels
                // it as a value in MPa.
                if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
                    DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "比对修正系数", Alignment.Center);
                else
                    DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "比对修正值(MPa)", Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
                t += b_height;

                DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "比对修正后(MPa)", Alignment.Center);
                graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
                t += b_height;
            }
               
            // Returns to the table top to draw the grid. The frame is ten rows high (heading, five
            // rebound rows, carbonation, strength and two correction rows) whichever correction
            // rows were chosen.
            t = t_top;
            graph.DrawRectangle(pen, new Rectangle(l, t, width, 10 * b_height));
            // tl walks across the columns for the headings, while t1 is kept unchanged for the
            // value loop.
            int tl = t1;
            //表格列与测区编号
            for (int j = 0; j < _areaCountOfPage; j = j + 2)
            {
                // Each pass covers two columns and two rows: a full-height rectangle around the
                // even column and a full-width one around the even row. Because a rectangle draws
                // both of its edges, the odd column and odd row get their borders from their
                // neighbours and the outer frame, so five passes rule all ten columns and rows.
                graph.DrawRectangle(pen, new Rectangle(tl, t, tn, 10 * b_height));
                graph.DrawRectangle(pen, new Rectangle(t1, t + j * b_height, right - t1, b_height));

                // Headings number areas from the page's first area, so the first pass on the third
                // page writes 21 and 22; all ten headings are written whatever number of areas
                // remains.
                ts = string.Format("{0}", (j + arrayOffBase + 1));
                DrawText(graph, new Rectangle(tl, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                tl += tn;
                ts = string.Format("{0}", (j + arrayOffBase + 2));
                DrawText(graph, new Rectangle(tl, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                tl += tn;               
            }
         
            for (int j = 0; j < _areaCountOfPage; j++)
            {
                // Each column restarts at the table top and then skips the heading row.
                t = t_top;
                // The last column stretches to the right margin to take up the remainder dropped
                // when tn was computed: with 537 units available, tn is 53 and the tenth column
                // becomes 537 - 9 × 53 = 60.
                if (j == _areaCountOfPage - 1)
                    tn = right - t1;
                t += b_height;
                CAreaData area = new CAreaData();
                // arrayOffBase is the absolute index of the area in this column and advances at
                // the end of each pass.
                area = part.GetArea(arrayOffBase);

                if (area.AveVal <= 0.01)
                    ts = "--";
                else
                    ts = area.AveVal.ToString("N1");
                DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                t += b_height;

                // Corrections within ±0.01 print as --, so a zero correction leaves the cell
                // without a number.
                if (Math.Abs(area.AngleModifyVal) <= 0.01)
                    ts = "--";
                else
                    ts = area.AngleModifyVal.ToString("N1");
                DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                t += b_height;

                // The running sums are computed only for printing: an average of 36.2 with an
                // angle correction of -2.3 prints 33.9, and with a surface correction of +1.0 the
                // later row prints 34.9. Sums of 0.01 or less print as --.
                if (area.AveVal + area.AngleModifyVal <= 0.01)
                    ts = "--";
                else
                    ts = (area.AveVal + area.AngleModifyVal).ToString("N1");
                DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                t += b_height;

                if (Math.Abs(area.SideModifyVal) <= 0.01)
                    ts = "--";
                else
                    ts = area.SideModifyVal.ToString("N1");
                DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                t += b_height;

                if (area.AveVal + area.AngleModifyVal + area.SideModifyVal <= 0.01)
                    ts = "--";
                else
                    ts = (area.AveVal + area.AngleModifyVal + area.SideModifyVal).ToString("N1");
                DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                t += b_height;

                // Same carbonation rule as in the readings block, so both tables show the same
                // value for an area.
                if (part.PartEva == PartEvaluation.ComponentBased)
                {
                    ts = area.GetAveCarb();
                }
                else
                {
                    ts = part.GetAveCarb();
                }
                DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                t += b_height;


                // A strength equal to the minimum or maximum mask constant prints the component's
                // out-of-range text instead of a number; a strength of zero or less prints --.
                if (area.AreaStrength <= 0.0)
                    ts = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    ts = part.csMinStrength;
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    ts = part.csMaxStrength;
                else
                    ts = area.AreaStrength.ToString("N1");
                DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                t += b_height;

                //泵送修正值
                //泵送修正强度值
                if (isHasPumpFlag)
                {
                    // In pumping mode, the first row shows the pumping correction and the second
                    // shows AreaStrengthHS, with the same mask handling as the strength row.
                    if (Math.Abs(area.PumpModifyVal) <= 0.01)
                        ts = "--";
                    else
                        ts = area.PumpModifyVal.ToString("N1");
                    DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                    t += b_height;

                    if (area.AreaStrengthHS <= 0.0)
                        ts = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        ts = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        ts = part.csMaxStrength;
                    else
                        ts = area.AreaStrengthHS.ToString("N1");
                    DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                    t += b_height;
                }
                else//比对修正
                { 
                    // The comparison value prints -- when it equals NullModify or when the
                    // project's comparison mode is 0; the corrected strength below uses
                    // AreaStrengthHS, as in pumping mode.
                    if (area.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        ts = "--";
                    else
                        ts = area.XinModifyVal.ToString(prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef ? "N2" : "N1");
                    DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                    t += b_height;

                    if (area.AreaStrengthHS <= 0.0)
                        ts = "--";
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        ts = part.csMinStrength;
                    else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        ts = part.csMaxStrength;
                    else
                        ts = area.AreaStrengthHS.ToString("N1");
                    DrawText(graph, new Rectangle(t1, t, tn, b_height), ft_Name, brush, ts, Alignment.Center);
                    t += b_height;
                }
                
                // t1 advances by one column per area, which is why it is restored after the loop.
                t1 += tn;
                // Stopping after the component's last area leaves the trailing columns empty on
                // the final page.
                arrayOffBase++;

                //###########页数控制
                if (arrayOffBase >= part.AreaCount)
                    break;
            }

            // Restores the column edge used by the loop and moves past the ten table rows to the
            // summary rows.
            t1 = x1 + 94;
            t = t_top;
            t += 10 * b_height;
            DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "强度计算(MPa)", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
            // The conclusion text is printed as the component provides it.
            ts = part.PartConclusion;
            DrawText(graph, new Rectangle(t1, t, right - t1, b_height), ft_Name, brush, ts, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(t1, t, right - t1, b_height));
            t += b_height;

            DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "测区强度换算测强曲线", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
            // The curve name is looked up from the component's calculation mode, and the standard
            // name from the curve spec record.
            ts = prj.GetCurveName(part.CalMode);
            DrawText(graph, new Rectangle(t1, t, right - t1, b_height), ft_Name, brush, ts, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(t1, t, right - t1, b_height));
            t += b_height;

            DrawText(graph, new Rectangle(l, t, t1 - l, b_height), ft_Name, brush, "执行标准", Alignment.Center);
            graph.DrawRectangle(pen, new Rectangle(l, t, t1 - l, b_height));
            ts = prj.GetSpecName((int)SpecRecord.curveSpec);
            DrawText(graph, new Rectangle(t1, t, right - t1, b_height), ft_Name, brush, ts, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(t1, t, right - t1, b_height));
            t += b_height;

            //自定义
            ts = "备注：" + part.GetStrings(1);
            // The remark row joins a fixed caption with component string 1 across the full width.
            DrawText(graph, new Rectangle(l, t, width, b_height), ft_Name, brush, ts, Alignment.Left);
            graph.DrawRectangle(pen, new Rectangle(l, t, width, b_height));
            t += b_height;

            // The recheck caption appears only when recheck is enabled; the group position never
            // gets a caption.
            DrawText(graph, new Rectangle(l, t, 3 * c_width, b_height), ft_Name, brush, "检测:", Alignment.Center);
            if (GetSetting((int)SpecPersonSetIndex.Recheck))
                DrawText(graph, new Rectangle(l + 7 * c_width, t, 3 * c_width, b_height), ft_Name, brush, "复核:", Alignment.Center);

            // Names or images start 60 units after each caption, and the three positions are seven
            // cells apart.
            int x_person = l + 60;
            int x_recheck = l + 7 * c_width + 60;
            int x_group = l + 14 * c_width + 60;
            // Text mode takes precedence over image mode: with text, only the tester and recheck
            // names appear, while image mode can also place a group image at x_group.
            if (GetSetting((int)SpecPersonSetIndex.PersonText))
            {
                DrawText(graph, new Rectangle(x_person, t, 3 * c_width, b_height), ft_Name, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting((int)SpecPersonSetIndex.Recheck))
                    DrawText(graph, new Rectangle(x_recheck, t, 3 * c_width, b_height), ft_Name, brush, part.GetPersons(1), Alignment.Left);
            }
            else if (GetSetting((int)SpecPersonSetIndex.PersonPicture))
            {
                PrintImage(graph, x_person, t, part.GetPersonPath(0));
                if (GetSetting((int)SpecPersonSetIndex.Recheck))
                    PrintImage(graph, x_recheck, t, part.GetPersonPath(1));
                if (GetSetting((int)SpecPersonSetIndex.Group))
                    PrintImage(graph, x_group, t, part.GetPersonPath(2));
            }

            // The fonts and string format are released once per page, since each call creates its
            // own.
            ft_Hspt.Dispose();
            ft_Name.Dispose();
            ft_Name_B.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
    }
}
