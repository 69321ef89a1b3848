/*
 * Draws one page of a rebound-hammer test record for a single member each time the print engine
 * raises a page event, using the drawing helpers, settings and page counters inherited from
 * PartPrintFormat. Print lays out the header cells, then a reading table with sixteen rebound
 * values, mean and carbonation depth for up to ten test areas, then a block of surface, angle and
 * instrument details, then a strength table with one column per area showing each correction step,
 * and finally the conclusion, remarks and signature line. The counter _pageInPartOffSet chooses
 * which ten areas appear and is advanced during the call, so successive calls walk through the
 * part ten areas at a time. HasMorePages tells the engine whether to call again, and the
 * constructor starts the counter at zero.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;

using DataModule;
using Newtonsoft.Json;

namespace PrintModule
{
    /// <summary>
    /// Portrait layout with ten test areas per page; all state carried between pages lives in the
    /// counters inherited from PartPrintFormat.
    /// </summary>
    [SerializableAttribute]
    class PartPrintV06 :PartPrintFormat
    {
        /// <summary>
        /// Sets the layout's identity and resets the page counters so printing a member starts at
        /// its first area.
        /// </summary>
        public PartPrintV06()
        {
            _name = "纵向06-辽宁鞍山";
            _note = "打印方向：纵向打印\r\n创建时间：2013-10-16";
            _isTransversePrint = false;
            // Ten rows in the reading table and ten columns in the strength table; the strength
            // table also hard-codes ten columns and a ten-row outer box, so changing this alone
            // would misalign it.
            _areaCountOfPage = 10;//一页10个测区
            // The page label prints PageOffSet + 1, and PageOffSet only advances when that label
            // is drawn.
            PageOffSet = 1;//一旦有上一页，则偏移1页，P1/P2，第一行开始单独计算
            TotalPageCount = 1;
            // Page index within the current member; Print multiplies it by the page's area count
            // to find the first area to draw.
            PageInPartOffSet = 0;//每次重新打印构件，页数偏移清0
        }

        public override void Print(CProject prj,CPartData part, PrintPageEventArgs e)
        {
            // Coordinates come from the printer margins, in the Graphics page units of the print
            // event.
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            // Despite its name, y1 is the x-coordinate of the right margin and serves as the right
            // edge of every row.
            int y1 = e.MarginBounds.Right;

            //一个单元高度为30/26
            int step = 25;
            // step is the normal row height, step_big the title row height, and step2 the width of
            // one rebound reading column.
            int step_big = 30;
            int step2 = 26;
            int width = y1 - x;

            Graphics g = e.Graphics;

            Font font = new Font("宋体", 16, FontStyle.Bold);
            Font font1 = new Font("宋体", 11);
            Font font2 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int tx = x,ty = y;
            string strarea;

            // Index of the first area on this page, e.g. page counter 2 with ten areas per page
            // gives 20, so this page shows areas 21 to 30.
            int iDataItemCountPerPage = _pageInPartOffSet * AreaCountOfPage;//页内偏移

            int iStart = iDataItemCountPerPage;

            // More pages are needed while the page counter is below the index of the last page,
            // (AreaCount - 1) / 10; with 23 areas that index is 2, so pages 0 and 1 request
            // another call and page 2 ends the job.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //表A
            int tableline = (part.AreaCount - 1) / AreaCountOfPage + 1;

            // tableline is the number of pages the member needs; the page label appears only when
            // TableSets[1] is set and either the member spans several pages or TableSets[0] is
            // off.
            if ((tableline > 1 || !TableSets[0]) && TableSets[1])//超过1行才显示表头，除非没有设置“重复表头”
            {
                string pageString = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                DrawText(g, new Rectangle(y1 - 300, ty - 40, 300, step), font1, brush, pageString, Alignment.Right);
                PageOffSet++;
            }
            // The first title row is centred over the full width; the second row carries a code at
            // the left and the sheet title centred in the same band.
            g.DrawString(BaseUnitTable.Field_Name, font2, brush, new Rectangle(tx, ty, width, step_big), format);
            ty += step_big;
            DrawText(g, new Rectangle(tx + 13 * 2, ty, width, step_big), font1, brush, "ASJC04-J31", Alignment.Left);

            g.DrawString("回 弹 法 检 测 原 始 记 录 单", font, brush, new Rectangle(tx, ty, width, step_big), format);
            ty += step_big;

            // Column edges for the header block, e.g. left 100 and right 750 give px0 = 178, px1 =
            // 464, px2 = 542, px3 = 594 (end of the sixteen reading columns) and py3 = 672,
            // splitting the remaining width between the Rm and carbonation columns.
            int px0 = tx + 3 * step2;
            int px1 = px0 + 11 * step2;//合同编号位置
            int px2 = px1 + 3 * step2;//检测编号位置
            int px3 = px0 + 16 * step2;
            int py3 = px3 + (y1 - px3)/2;

            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            // Leaves a blank gap between the title and the first bordered row.
            ty += 30;
            DrawText(g, new Rectangle(tx, ty, px0 - tx, step), font1, brush, "委托单位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, px0 - tx, step));
            DrawText(g, new Rectangle(px0, ty, px1 - px0, step), font1, brush, prj.GetBasicString(1), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(px0, ty, px1 - px0, step));
            DrawText(g, new Rectangle(px1, ty, px2 - px1, step), font1, brush, "委托编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px1, ty, px2 - px1, step));
            DrawText(g, new Rectangle(px2, ty, y1 - px2, step), font1, brush, prj.GetBasicString(2), Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(px2, ty, y1 - px2, step));
                
            ty += step;
            DrawText(g, new Rectangle(tx, ty, px0 - tx, 40), font1, brush, "工程名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, px0 - tx, 40));
            string strPrjName = prj.PrjName;
            // Names longer than 15 characters get a line break at position 15 so they wrap inside
            // the taller 40-unit cell.
            if (strPrjName.Length > 15)
                strPrjName = strPrjName.Insert(15, "\n");
            DrawText(g, new Rectangle(px0, ty, px1 - px0, 40), font1, brush, strPrjName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(px0, ty, px1 - px0, 40));
            DrawText(g, new Rectangle(px1, ty, px2 - px1, 40), font1, brush, "设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px1, ty, px2 - px1, 40));
            string strPartDesignClass;
            // A member with no design class prints a backslash placeholder instead of the enum
            // name.
            if (part.DesignClass == DesignClass.DC_NULL)
                strPartDesignClass = "\\";
            else
                strPartDesignClass = part.DesignClass.ToString();
            DrawText(g, new Rectangle(px2, ty, y1 - px2, 40), font1, brush, strPartDesignClass, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(px2, ty, y1 - px2, 40));
                
            ty += 40;
            DrawText(g, new Rectangle(tx, ty, px0 - tx, step), font1, brush, "构件名称", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, px0 - tx, step));
            DrawText(g, new Rectangle(px0, ty, px1 - px0, step), font1, brush, part.PartName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(px0, ty, px1 - px0, step));
            DrawText(g, new Rectangle(px1, ty, px2 - px1, step), font1, brush, "浇筑日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px1, ty, px2 - px1, step));
            // dt is reused later for the test date; its initial value is overwritten before any
            // use that is printed.
            DateTime dt = System.DateTime.Now;
            string strPourTime;
            if (!part.PourTime.HasValue)
            {
                strPourTime = "\\";
            }
            else
            {
                dt = part.PourTime.Value;
                strPourTime = dt.ToString("yyyy年M月d日");
                // The age in days is appended only when Days is positive.
                if (part.Days > 0)
                    strPourTime += string.Format("({0}天)", part.Days);
            }

            DrawText(g, new Rectangle(px2, ty, y1 - px2, step), font1, brush, strPourTime, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(px2, ty, y1 - px2, step));
                
            ty += step;
            DrawText(g, new Rectangle(tx, ty, px0 - tx, step), font1, brush, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, px0 - tx, step));
            DrawText(g, new Rectangle(px0, ty, step2 * 16, step), font1, brush, "回　弹　值　Ri", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0, ty, step2 * 16, step));
            // The Rm and carbonation headings are two rows tall so they cover both the heading row
            // and the 1 to 16 index row beside them.
            DrawText(g, new Rectangle(px3, ty, py3 - px3, step*2), font1, brush, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px3, ty, py3 - px3, step * 2));
            DrawText(g, new Rectangle(py3, ty, y1 - py3, step*2), font1, brush, "碳化深度\r\n(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(py3, ty, y1 - py3, step * 2));
                
            ty += step;
            // bx2 splits the first column in half, 1.5 reading widths, into member and area
            // sub-columns.
            int bx2 = (int)(tx + 1.5 * step2);
            DrawText(g, new Rectangle(tx, ty, bx2 - tx, step), font1, brush, "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx2 - tx, step));
            DrawText(g, new Rectangle(bx2, ty, px0 - bx2, step), font1, brush, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(bx2, ty, px0 - bx2, step));
                
            // Numbers the sixteen reading columns 1 to 16.
            for (int i = 0; i < 16; i++)
            {
                strarea = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(px0 + i * step2, ty, step2, step), font1, brush, strarea, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(px0 + i * step2, ty, step2, step));
            }
                
            ty += step;
            // areatable marks where the reading table ends for a full page, so the details block
            // below stays at the same height even when the last page has fewer areas.
            int areatable = ty + _areaCountOfPage * step;

            DrawText(g, new Rectangle(tx, ty, bx2 - tx, _areaCountOfPage * step), font1, brush, part.PartID, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx2 - tx, _areaCountOfPage * step));
            // The member ID cell and the outer border span all ten rows whether or not every row
            // is filled.
            g.DrawRectangle(pen, new Rectangle(tx, ty, width, _areaCountOfPage * step));

            // Draws one row per area starting at iStart and stops early after the member's last
            // area, leaving the remaining rows empty.
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                strarea = string.Format("{0}", iStart + 1);
                DrawText(g, new Rectangle(bx2, ty, px0 - bx2, step), font1, brush, strarea, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(bx2, ty, px0 - bx2, step));
                 
                CAreaData area1 =new CAreaData();
                // The freshly constructed CAreaData is replaced at once by the area from the
                // member.
                area1 = part.GetArea(iStart);
                for (int k = 0; k < 16; k++)
                {
                    // A negative reading marks an empty slot and prints as a dash.
                    if (area1.GetRebondDataAt(k) < 0)
                        strarea = "--";
                    else
                    {
                        int num = area1.GetRebondDataAt(k);
                        strarea = num.ToString();
                    }
                    DrawText(g, new Rectangle(px0 + k * step2, ty, step2, step), font1, brush, strarea, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(px0 + k * step2, ty, step2, step));//空格线在此
                }

                // A mean of 0.01 or less is treated as not measured.
                if (area1.AveVal <= 0.01)
                    strarea = "--";
                else
                    strarea = area1.AveVal.ToString("N1");
                DrawText(g, new Rectangle(px3, ty, py3 - px3, step), font1, brush, strarea, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(px3, ty, py3 - px3, step));
                strarea = area1.GetAveCarb();
                DrawText(g, new Rectangle(py3, ty, y1 - py3, step), font1, brush, strarea, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(py3, ty, y1 - py3, step));
                iStart++;
                ty += step;
                // Stops after the last area, e.g. 23 areas on page index 2 draws only areas 21 to
                // 23.
                if (iStart >= part.AreaCount)
                    break;
            }
            // Advances the page counter for the next call; the strength table below still uses
            // iDataItemCountPerPage, which was captured before this increment.
            _pageInPartOffSet++;

            //**********表B
            ty = areatable;
            // Surface state label spans two rows: the first holds the tested side text, the second
            // combines dry or wet with coarse or smooth.
            DrawText(g, new Rectangle(tx, ty, px0 - tx, 2 * step), font1, brush, "测面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, px0 - tx, 2 * step));

            TestSurState surstate = part.SideState;
            DrawText(g, new Rectangle(px0, ty, 3 * step2, step), font1, brush, part.GetTestSideString(1), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0, ty, 3 * step2, step));

            if (surstate.enviroment == TestEnvironment.dry)
                strarea = "干燥、";
            else
                strarea = "潮湿、";
            if (surstate.surface == TestSur.coarse)
                strarea += "粗糙";
            else
                strarea += "光洁";
            DrawText(g, new Rectangle(px0, ty + step, 3 * step2, step), font1, brush, strarea, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0, ty + step, 3 * step2, step));

            DrawText(g, new Rectangle(tx, ty + 2 * step, px0 - tx, step), font1, brush, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty + 2 * step, px0 - tx, step));
            strarea = part.GetTestSideString(0);
            DrawText(g, new Rectangle(px0, ty + 2 * step, 3 * step2, step), font1, brush, strarea, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0, ty + 2 * step, 3 * step2, step));
                
            // The instrument label spans three rows beside the model, number and calibration value
            // rows.
            DrawText(g, new Rectangle(px0 + 3 * step2, ty, step2, 3 * step), font1, brush, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 3 * step2, ty, step2, 3 * step));
            DrawText(g, new Rectangle(px0 + 4 * step2, ty, 2 * step2, step), font1, brush, "型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 4 * step2, ty, 2 * step2, step));
            DrawText(g, new Rectangle(px0 + 6 * step2, ty, 5*step2, step), font1, brush, part.GetStrings(11), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 6 * step2, ty, 5 * step2, step));
            DrawText(g, new Rectangle(px0 + 4 * step2, ty + step, 2 * step2, step), font1, brush, "编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 4 * step2, ty + step, 2 * step2, step));
            DrawText(g, new Rectangle(px0 + 6 * step2, ty + step, 5 * step2, step), font1, brush, part.GetStrings(10), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 6 * step2, ty + step, 5 * step2, step));
            DrawText(g, new Rectangle(px0 + 4 * step2, ty + 2 * step, 2 * step2, step), font1, brush, "率定值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 4 * step2, ty + 2 * step, 2 * step2, step));
            DrawText(g, new Rectangle(px0 + 6 * step2, ty + 2 * step, 5 * step2, step), font1, brush, part.GetStrings(16), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 6 * step2, ty + 2 * step, 5 * step2, step));


            // A missing test date prints a backslash placeholder.
            if (!part.TestTime.HasValue)
            {
                strarea = "\\";
            }
            else
            {
                dt = part.TestTime.Value;
                strarea = dt.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(px0 + 11 * step2, ty, 5 * step2, step), font1, brush, "检 测 日 期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 11 * step2, ty, 5 * step2, step));
            DrawText(g, new Rectangle(px0 + 16 * step2, ty, y1 - px0 - 16*step2, step), font1, brush, strarea, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 16*step2, ty, y1 - px0 - 16 * step2, step));
            

            DrawText(g, new Rectangle(px0 + 11 * step2, ty + step, 5 * step2, step), font1, brush, "回弹仪检定证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 11 * step2, ty + step, 5 * step2, step));
            DrawText(g, new Rectangle(px0 + 16 * step2, ty + step, y1 - px0 - 16 * step2, step), font1, brush, part.GetStrings(19), Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 16 * step2, ty + step, y1 - px0 - 16 * step2, step));
                
            DrawText(g, new Rectangle(px0 + 11 * step2, ty + 2 * step, 5 * step2, step), font1, brush, "检测人员资格证号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 11 * step2, ty + 2 * step, 5 * step2, step));
            // A missing tester certificate number prints as a dash.
            if (part.GetPersonID(0) != null)
                strarea = part.GetPersonID(0);
            else
                strarea = "--";
            DrawText(g, new Rectangle(px0 + 16 * step2, ty + 2 * step, y1 - px0 - 16 * step2, step), font1, brush, strarea, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(px0 + 16 * step2, ty + 2 * step, y1 - px0 - 16 * step2, step));
            //**********************************************************************
            ty += 3 * step;
            //表C standard
            ty += step_big;
            DrawText(g, new Rectangle(tx, ty, width, step_big), font, brush, "构 件 混 凝 土 强 度 计 算 表", Alignment.Center);
            ty += step_big;

            int bty = ty;
            // bx21 is the right edge of the label column; the rest is split into ten area columns
            // by integer division, e.g. px0 = 178 and y1 = 750 give bx21 = 272 and every = 47,
            // leaving 8 units for the last column to absorb.
            int bx21 = px0 + 94;//左侧宽度，由此计算右侧10条的宽度
            int every = (y1 - bx21) / 10;
            DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "项目", Alignment.Left);
            DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "测区", Alignment.Right);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
            // Diagonal line across the corner cell separating the item label from the area label.
            g.DrawLine(pen, new Point(tx + 50, ty), new Point(bx21 - 50, ty + step));
            ty += step;
            // This label spans the five rebound rows: mean, angle correction, after angle,
            // casting-face correction and after casting face.
            DrawText(g, new Rectangle(tx, ty, bx2 - tx, 5 * step), font1, brush, "回\n\n弹\n\n值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx2 - tx, 5 * step));
            DrawText(g, new Rectangle(bx2, ty, bx21 - bx2, step), font1, brush, "测区平均值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(bx2, ty, bx21 - bx2, step));
            ty += step;

            DrawText(g, new Rectangle(bx2, ty, bx21 - bx2, step), font1, brush, "角度修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(bx2, ty, bx21 - bx2, step));
            ty += step;

            DrawText(g, new Rectangle(bx2, ty, bx21 - bx2, step), font1, brush, "角度修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(bx2, ty, bx21 - bx2, step));
            ty += step;
                
            DrawText(g, new Rectangle(bx2, ty, bx21 - bx2, step), font1, brush, "浇筑面修正值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(bx2, ty, bx21 - bx2, step));
            ty += step;

            DrawText(g, new Rectangle(bx2, ty, bx21 - bx2, step), font1, brush, "浇筑面修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(bx2, ty, bx21 - bx2, step));
            ty += step;

            DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "平均碳化深度值(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
            ty += step;

            DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
            ty += step;

            // The pumping rows are used only when pumping correction is not disabled and the
            // member has no XinModify value above zero; otherwise the comparison correction rows
            // take their place, keeping ten rows either way.
            bool pumpCorrect = prj.IsDisablePumpingCorrection();//禁用天津规范泵送修正
            bool bNeedPumpModifier = false;
            if (!pumpCorrect && part.XinModify <= 0)//如果禁用天津规范泵送修正或已有统一修正，则只显示原有修正
            {
                DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "泵送混凝土修正值(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
                ty += step;

                DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "泵送混凝土修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
                ty += step;
                bNeedPumpModifier = true;
            }
            else {
                // In MULTIPLY_VAL mode the first comparison row is labelled as a coefficient, in any
                // other mode as a value in MPa.
                if (prj.GetSpecModifyMode() != ModifyStrengthMode.MULTIPLY_VAL)
                    DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "比对修正值(MPa)", Alignment.Center);
                else
                    DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "比对修正系数", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
                ty += step;

                DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "比对修正后(MPa)", Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
                ty += step;
            }
            // Returns to the top of the strength table to draw the grid and area numbers over the
            // labels.
            ty = bty;

            g.DrawRectangle(pen, new Rectangle(tx, ty, width, 10 * step));
            int every0 = bx21;
            // Each pass draws two column borders and one full-width band every other row, giving
            // alternating horizontal lines; the area numbers continue from this page's first area
            // whether or not those areas exist.
            for (int i = 0; i < _areaCountOfPage; i += 2)
            {
                g.DrawRectangle(pen, new Rectangle(every0, ty, every, 10 * step));
                g.DrawRectangle(pen, new Rectangle(bx21, ty + i * step, y1 - bx21, step));

                strarea = string.Format("{0}", i + iDataItemCountPerPage + 1);//测区统一
                DrawText(g, new Rectangle(every0, ty, every, step), font1, brush, strarea, Alignment.Center);
                every0 += every;
                strarea = string.Format("{0}", i + iDataItemCountPerPage + 2);
                DrawText(g, new Rectangle(every0, ty, every, step), font1, brush, strarea, Alignment.Center);
                every0 += every;
            }
                
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                ty = bty;
                // The last column takes whatever width remains so the table reaches the right
                // margin, e.g. 750 - (272 + 9 × 47) = 55.
                if (i == _areaCountOfPage - 1) every = y1 - bx21;
                ty += step;
                CAreaData part1 = new CAreaData();
                // Reads the area by the running index, so column i shows area
                // iDataItemCountPerPage + i; the index is advanced at the end of each column.
                part1 = part.GetArea(iDataItemCountPerPage);//原意是i*2，有非空的area跳转，所以iDataItemCountPerPage

                if (part1.AveVal <= 0.01)
                    strarea = "--";
                else
                    strarea = part1.AveVal.ToString("N1");
                DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                ty += step;

                // Corrections whose magnitude is 0.01 or less print as a dash; corrected means
                // print as a dash when the sum is 0.01 or less.
                if (Math.Abs(part1.AngleModifyVal) <= 0.01)
                    strarea = "--";
                else
                    strarea = part1.AngleModifyVal.ToString("N1");
                DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                ty += step;

                if (part1.AveVal + part1.AngleModifyVal <= 0.01)
                    strarea = "--";
                else
                    strarea = (part1.AveVal + part1.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                ty += step;

                if (Math.Abs(part1.SideModifyVal) <= 0.01)
                    strarea = "--";
                else
                    strarea = part1.SideModifyVal.ToString("N1");
                DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                ty += step;

                if (part1.AveVal + part1.AngleModifyVal + part1.SideModifyVal <= 0.01)
                    strarea = "--";
                else
                    strarea = (part1.AveVal + part1.AngleModifyVal + part1.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                ty += step;

                // In per-area evaluation each column shows its own carbonation depth; otherwise
                // every column repeats the member's average.
                if (part.PartEva == PartEvaluation.PE_AREA)
                {
                    strarea = part1.GetAveCarb();
                }
                else
                {
                    strarea = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                ty += step;

                // Zero or negative strength prints as a dash, and the two mask values print the
                // member's csMinStrength or csMaxStrength text instead of a number.
                if (part1.AreaStrength <= 0)
                    strarea = "--";
                else if (part1.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strarea = part.csMinStrength;
                else if (part1.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strarea = part.csMaxStrength;
                else
                    strarea = part1.AreaStrength.ToString("N1");    
                DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                ty += step;


                // Matches the row labels chosen above, so values land under the pumping or
                // comparison headings.
                if (bNeedPumpModifier)
                {
                    if (Math.Abs(part1.PumpModifyVal) <= 0.01)
                        strarea = "--";
                    else
                        strarea = part1.PumpModifyVal.ToString("N1");
                    DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                    ty += step;

                    if (part1.AreaStrengthHS <= 0)
                        strarea = "--";
                    else if (part1.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strarea = part.csMinStrength;
                    else if (part1.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strarea = part.csMaxStrength;
                    else
                        strarea = part1.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                    ty += step;
                }
                else
                {
                    // The comparison correction prints as a dash when unset or when the mode is
                    // DCT_EQUA.
                    if (part1.XinModifyVal == CPartData.NullModify 
                        || prj.GetSpecModifyMode() == ModifyStrengthMode.DCT_EQUA)
                        strarea = "--";
                    else
                        strarea = part1.XinModifyVal.ToString(prj.GetSpecModifyMode() == ModifyStrengthMode.MULTIPLY_VAL ? "N2" : "N1");
                    DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                    ty += step;


                    if (part1.AreaStrengthHS <= 0)
                        strarea = "--";
                    else if (part1.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        strarea = part.csMinStrength;
                    else if (part1.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        strarea = part.csMaxStrength;
                    else
                        strarea = part1.AreaStrengthHS.ToString("N1");
                    DrawText(g, new Rectangle(bx21, ty, every, step), font1, brush, strarea, Alignment.Center);
                    ty += step;
                }

                // Moves to the next column and area; stops after the member's last area, leaving
                // later columns blank.
                bx21 += every;
                iDataItemCountPerPage++;
                if (iDataItemCountPerPage >= part.AreaCount)
                    break;
            }

            // bx21 was advanced across the columns, so it is restored before the footer rows use
            // it as the label edge.
            bx21 = px0 + 94;//左侧宽度，由此计算右侧10条的宽度
            ty = bty;
            ty += 10 * step;
            DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "强度计算(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
            strarea = part.PartConclusion;
            DrawText(g, new Rectangle(bx21, ty, y1 - bx21, step), font1, brush, strarea, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(bx21, ty, y1 - bx21, step));
            ty += step;

            DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "测区强度换算测强曲线", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
            // The curve name is looked up from the member's calculation mode.
            strarea = prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(bx21, ty, y1 - bx21, step), font1, brush, strarea, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(bx21, ty, y1 - bx21, step));
            ty += step;

            DrawText(g, new Rectangle(tx, ty, bx21 - tx, step), font1, brush, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(tx, ty, bx21 - tx, step));
            strarea = prj.GetSpecName(0);
            DrawText(g, new Rectangle(bx21, ty, y1 - bx21, step), font1, brush, strarea, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(bx21, ty, y1 - bx21, step));
            ty += step;

            //备注
            strarea = "备注：" + part.GetStrings(1);
            DrawText(g, new Rectangle(tx, ty, width, step), font1, brush, strarea, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(tx, ty, width, step));
            ty += step;

            //第五行,签名
            DrawText(g, new Rectangle(tx, ty, 3 * step2, step), font1, brush, "检测:", Alignment.Center);
            // Reviewer and approver labels appear only when settings 2 and 3 are on; the three
            // signature slots sit 7 reading widths apart.
            if (GetSetting(2))
                DrawText(g, new Rectangle(tx + 7 * step2, ty, 3 * step2, step), font1, brush, "复核:", Alignment.Center);
            if (GetSetting(3))
                DrawText(g, new Rectangle(tx + 14 * step2, ty, 3 * step2, step), font1, brush, "审核:", Alignment.Center);

            int tx1 = tx + 60;
            int tx2 = tx + 7 * step2 + 60;
            int tx3 = tx + 14 * step2 + 60;

            // Setting 4 prints names as text and takes precedence; only if it is off does setting
            // 5 print signature images, each 60 units to the right of its label.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(tx1, ty, 3 * step2, step), font1, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(tx2, ty, 3 * step2, step), font1, brush, part.GetPersons(1), Alignment.Left);
                if (GetSetting(3))
                    DrawText(g, new Rectangle(tx3, ty, 3 * step2, step), font1, brush, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, tx1, ty, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, tx2, ty, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, tx3, ty, part.GetPersonPath(2));
            }

            // Releases the fonts, pen, brush and string format created for this page.
            font.Dispose();
            font1.Dispose();
            font2.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
    }
}
