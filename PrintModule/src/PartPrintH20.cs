/*
 * Draws one landscape page of a part's rebound-hammer record onto the print graphics each time
 * Print is called, laying out boxes and text from top to bottom with a running posY cursor. Paging
 * is kept in the object's state rather than in locals: the part page offset selects which block of
 * ten test areas this page shows and is advanced at the end of each call, and HasMorePages tells
 * the print loop whether to call again. PageOffSet keeps a running page number across calls when
 * the page label is shown. Column positions are fixed pixel offsets from the left margin, and the
 * last cell of most rows stretches to the right margin.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Print format for a landscape sheet with ten test areas per page. The constructor fixes the
    /// page size in areas and resets the paging counters, and Print draws one page per call,
    /// advancing those counters as it goes.
    /// </summary>
    [Serializable]
    public class PartPrintH20 : PartPrintFormat
    {
        /// <summary>
        /// Sets the display name, the note text and the landscape flag. It also starts the counters
        /// that Print reads and advances from page to page.
        /// </summary>
        public PartPrintH20()
        {
            _name = "横向20-苏州";
            _note = "打印方向：横向打印\r\n" +
                    "创建时间：2013-10-24\r\n" +
                    "主机编号：回弹仪厂家\r\n";
            _isTransversePrint = true;

            // Rows of test areas per page. Both the paging arithmetic and the height of the data
            // grid use it, so changing it changes the page count and the sheet height together.
            _areaCountOfPage = 10;

            // Starting page counter; Print shows PageOffSet + 1 on the page label and then
            // increments it.
            PageOffSet = 1;
            TotalPageCount = 1;
            // Block index of the first page; page n of the part starts at area n *
            // AreaCountOfPage.
            PageInPartOffSet = 0;
        }


        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {

            int left = e.MarginBounds.Left;
            // The title row starts 30 pixels above the top margin, which gains vertical room for
            // the rows below.
            int upper = e.MarginBounds.Top - 30;
            int right = e.MarginBounds.Right;

            // Most rows are 25 pixels high. The two title rows use 30, and each of the sixteen
            // reading columns is 30 wide.
            int lineHeight = 25;
            int lineHeightPlus = 30;
            int lineWidth = 30;
            int lineWidthW = right - left;

            Graphics g = e.Graphics;
            Font printFont = new Font("宋体", 12);
            Font tableFont = new Font("宋体", 10);
            Font tableTitleFont = new Font("宋体", 16, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            int posX = left;
            int posY = upper;
            // First area index on this page, for example block 2 with 10 areas per page starts at
            // area 20. areaIdx advances through the row loop, and areaBeginIdx keeps the start.
            int areaIdx = _pageInPartOffSet * AreaCountOfPage;//测区偏移
            int areaBeginIdx = areaIdx;

            // (AreaCount - 1) / AreaCountOfPage is the index of the last block, using integer
            // division. For 25 areas that is 24 / 10 = 2, so blocks 0 and 1 request another page
            // and block 2 ends the job. For exactly 10 areas the result is 9 / 10 = 0, giving one
            // page. For 0 areas, -1 / 10 truncates to 0, so still one page.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //第一行 工程检测名称
            DrawText(g, new Rectangle(posX, posY, lineWidthW, lineHeightPlus),
                        tableTitleFont, brush, BaseUnitTable.Field_Name, PrintModule.PartPrintFormat.Alignment.Center);
            posY += lineHeightPlus;
            //第二行 数字回弹仪检测砼强度原始记录
            DrawText(g, new Rectangle(posX, posY, lineWidthW, lineHeightPlus),
                        printFont, brush, "数字回弹仪检测砼强度原始记录", PrintModule.PartPrintFormat.Alignment.Center);
            posY += lineHeightPlus;

            //第三行 委托编号
            strFormat.Alignment = StringAlignment.Near;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;
            DrawText(g, new Rectangle(posX, posY, lineWidthW, lineHeight),
                        tableFont, brush, "委托编号：" + prj.GetBasicString(2), PartPrintFormat.Alignment.Left);


            //newpage
            int PageCountCurve = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // The page label appears only when the extra-page-count setting is on and either the
            // part spans more than one page or the fill-page-count setting is off. It is
            // right-aligned in a 300-pixel box 40 pixels above the commission-number row.
            if ((PageCountCurve > 1 || !TableSets[(int)TableSetItem.TableSetItem_FillPageCount]) && TableSets[(int)TableSetItem.TableSetItem_ExtraPageCount])
            {
                string strPageCount = string.Format("第{0}页/共{1}页", (PageOffSet + 1), TotalPageCount);
                DrawText(g, new Rectangle(right - 300, posY - 40, 300, lineHeight),
                            tableFont, brush, strPageCount, PartPrintFormat.Alignment.Right);
                // PageOffSet is incremented only when a label is printed, so numbering continues
                // across the pages of successive calls.
                PageOffSet++;
            }

            //第五行 委托单位 工程名称 检测日期 环境条件
            //各项名称



            posY += lineHeight;

            // Header columns alternate 100-pixel labels and 250-pixel values. Labels sit at +0,
            // +350 and +700 from the left margin, and the last value column runs from +800 to the
            // right margin.
            int posX2 = posX + 100;
            int posX3 = posX2 + 250;
            int posX4 = posX3 + 100;
            int posX5 = posX4 + 250;
            int posX6 = posX5 + 100;
            string strTemp;
            // Outer grid: one 40-pixel row, then three 25-pixel rows. The third of those is the
            // title row of the equipment table.
            g.DrawRectangle(pen, new Rectangle(posX, posY, lineWidthW, 40));

            for (int i = 0; i < 3; i++)
            {
                g.DrawRectangle(pen, new Rectangle(posX, posY + 40 + i * lineHeight, lineWidthW, lineHeight));
            }
            // The label columns are boxed over a height of 2 * lineHeight + 40 = 90. That covers
            // the three data rows and leaves the equipment title row as one undivided cell.
            g.DrawRectangle(pen, new Rectangle(posX, posY, posX2 - posX, 2 * lineHeight + 40));
            g.DrawRectangle(pen, new Rectangle(posX3, posY, posX4 - posX3, 2 * lineHeight + 40));
            g.DrawRectangle(pen, new Rectangle(posX5, posY, posX6 - posX5, 2 * lineHeight + 40));
            //6个格子
            DrawText(g, new Rectangle(posX, posY, posX2 - posX, lineHeight),
                        tableFont, brush, "委托单位", PartPrintFormat.Alignment.Center);
            strTemp = prj.GetBasicString(1);
            // Values longer than 15 characters get a line break at index 15 so they wrap inside
            // the 40-pixel cell. Only one break is inserted.
            if (strTemp.Length > 15)
                strTemp = strTemp.Insert(15, "\n");
            DrawText(g, new Rectangle(posX2, posY, posX3 - posX2, 40),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(posX3, posY, posX4 - posX3, 40),
                        tableFont, brush, "工程名称", PartPrintFormat.Alignment.Center);
            strTemp = prj.PrjName;
            if (strTemp.Length > 15)
                strTemp = strTemp.Insert(15, "\n");
            DrawText(g, new Rectangle(posX4, posY, posX5 - posX4, 40),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(posX5, posY, posX6 - posX5, 40),
                        tableFont, brush, "环境条件", PartPrintFormat.Alignment.Center);
            strTemp = part.GetStrings((int)PartDataField.Field_EnvironmentProperty);
            if (strTemp.Length > 15)
                strTemp = strTemp.Insert(15, "\n");
            DrawText(g, new Rectangle(posX6, posY, right - posX6, 40),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Left);
            posY += 40;
            DrawText(g, new Rectangle(posX, posY, posX2 - posX, lineHeight),
                        tableFont, brush, "施工单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX2, posY, posX3 - posX2, lineHeight),
                        tableFont, brush, prj.GetBasicString(7), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(posX3, posY, posX4 - posX3, lineHeight),
                        tableFont, brush, "建设单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX4, posY, posX5 - posX4, lineHeight),
                        tableFont, brush, prj.GetBasicString(4), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(posX5, posY, posX6 - posX5, lineHeight),
                        tableFont, brush, "检测日期", PartPrintFormat.Alignment.Center);
            DateTime curTimeVal = DateTime.Now;

            // A missing test time prints "----". Otherwise the date is written with the year,
            // month and day markers and no leading zeros.
            if (!part.TestTime.HasValue)
            {
                strTemp = "----";
            }
            else
            {
                curTimeVal = (DateTime)part.TestTime;
                strTemp = curTimeVal.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(posX6, posY, right - posX6, lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Left);
            posY += lineHeight;

            //第6行 构件名称 设计强度等级
            //各项名称
            DrawText(g, new Rectangle(posX, posY, posX2 - posX, lineHeight),
                        tableFont, brush, "构件名称", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX2, posY, posX3 - posX2, lineHeight),
                        tableFont, brush, part.PartName, PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(posX3, posY, posX4 - posX3, lineHeight),
                        tableFont, brush, "检测地点", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX4, posY, posX5 - posX4, lineHeight),
                        tableFont, brush, part.GetStrings((int)PartDataField.Field_Address), PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(posX5, posY, posX6 - posX5, lineHeight),
                        tableFont, brush, "砼设计强度等级", PartPrintFormat.Alignment.Center);
            //设计强度等级
            if (part.DesignClass == DesignClass.UnInput)
                strTemp = "--";
            else
                strTemp = part.DesignClass.ToString();
            DrawText(g, new Rectangle(posX6, posY, right - posX6, lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Left);
            posY += lineHeight;                    

            DrawText(g, new Rectangle(posX, posY, right - posX, lineHeight),
                        tableFont, brush, "检 测 用 主 要 设 备 一 览 表", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX, posY, right - posX, lineHeight));
            posY += lineHeight;

            // Equipment table: a 69-pixel index column, then five 150-pixel columns, and a last
            // 150-pixel column aligned to the right margin.
            int posX7 = posX + 69;
            int lineWidth5 = 150;
            // Three ruled rows are drawn: the header, the single equipment row and a blank third
            // row.
            for (int i = 0; i < 3; i++)
            {
                g.DrawRectangle(pen, new Rectangle(posX, posY + i * lineHeight, lineWidthW, lineHeight));
            }
            // Vertical dividers come from boxing every other column across all three rows (the
            // index, model, sensor and validity columns). The row rectangles then close the
            // columns in between.
            g.DrawRectangle(pen, new Rectangle(posX, posY, posX7 - posX, 3 * lineHeight));
            g.DrawRectangle(pen, new Rectangle(posX7 + lineWidth5, posY, lineWidth5, 3 * lineHeight));
            g.DrawRectangle(pen, new Rectangle(posX7 + 3 * lineWidth5, posY, lineWidth5, 3 * lineHeight));
            g.DrawRectangle(pen, new Rectangle(right - lineWidth5, posY, lineWidth5, 3 * lineHeight));
            DrawText(g, new Rectangle(posX, posY, posX7 - posX, lineHeight),
                        tableFont, brush, "序号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7, posY, lineWidth5, lineHeight),
                        tableFont, brush, "设备名称", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, "规格型号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + 2 * lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, "主机编号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + 3 * lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, "传感器编号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + 4 * lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, "使用状况", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(right - lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, "有效日期", PartPrintFormat.Alignment.Center);
            posY += lineHeight;
            DrawText(g, new Rectangle(posX, posY, posX7 - posX, lineHeight),
                        tableFont, brush, "1", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7, posY, lineWidth5, lineHeight),
                        tableFont, brush, "数字回弹仪", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, part.GetStrings((int)PartDataField.Field_EquipmentType), PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + 2 * lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, part.GetStrings((int)PartDataField.Filed_HostNumber), PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + 3 * lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, part.GetStrings((int)PartDataField.Field_SensorNumber), PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(posX7 + 4 * lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, "正常", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(right - lineWidth5, posY, lineWidth5, lineHeight),
                        tableFont, brush, part.GetStrings((int)PartDataField.Field_ValidTime), PartPrintFormat.Alignment.Center);

            //第8行 检验数据 标题
            posY += 2 * lineHeight;
            DrawText(g, new Rectangle(posX, posY, right - posX, lineHeight),
                        tableFont, brush, "检 测 数 据", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX, posY, right - posX, lineHeight));
            posY += lineHeight;
            // This row uses fixed offsets that end at +869 + 100 = 969 pixels. It meets the right
            // margin only when the margin width is 969.
            DrawText(g, new Rectangle(posX, posY, 100, lineHeight),
                        tableFont, brush, "构件编号 ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX, posY, 100, lineHeight));
            DrawText(g, new Rectangle(posX + 100, posY, 100, lineHeight),
                        tableFont, brush, part.PartID, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX + 100, posY, 100, lineHeight));
            DrawText(g, new Rectangle(posX + 200, posY, 100, lineHeight),
                        tableFont, brush, "测面状态 ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX + 200, posY, 100, lineHeight));
            // The surface-state cell combines side string 1 with sides 2 and 3 in parentheses.
            // Side string 0 fills the angle cell further along.
            strTemp = part.GetTestSideString(1);
            strTemp += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(posX + 300, posY, 185, lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX + 300, posY, 185, lineHeight));
            DrawText(g, new Rectangle(posX + 485, posY, 100, lineHeight),
                        tableFont, brush, "测试角度 ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX + 485, posY, 100, lineHeight));
            strTemp = part.GetTestSideString(0);
            DrawText(g, new Rectangle(posX + 585, posY, 100, lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX + 585, posY, 100, lineHeight));
            DrawText(g, new Rectangle(posX + 685, posY, 184, lineHeight),
                        tableFont, brush, "是否泵送砼 ", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX + 685, posY, 184, lineHeight));
            // Pumped or non-pumped concrete is taken from part.IsPump.
            if (part.IsPump)
                strTemp = "泵送";
            else
                strTemp = "非泵送";
            DrawText(g, new Rectangle(posX + 869, posY, 100, lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX + 869, posY, 100, lineHeight));
            posY += lineHeight;

            // One outer box covers the two header rows plus every area row, 12 * 25 = 300 pixels
            // with ten areas. Rows left empty on the last page stay inside this border without
            // inner cells.
            g.DrawRectangle(pen, new Rectangle(posX, posY, lineWidthW, (_areaCountOfPage + 2) * lineHeight));

            //测区
            int posX12 = posX + 50;
            int posX13 = posX12 + lineWidth * 16;
            int posX14 = posX13 + lineWidth * 2;
            int posX15 = posX14 + lineWidth * 4;
            int posX16 = posX15 + lineWidth * 2;
            int posX17 = posX16 + lineWidth * 2;
            
            DrawText(g, new Rectangle(posX, posY, posX12 - posX, 2 * lineHeight),
                        tableFont, brush, "测\n区", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX, posY, posX12 - posX, 2 * lineHeight));
            DrawText(g, new Rectangle(posX12, posY, lineWidth * 16, lineHeight),
                        tableFont, brush, "回           弹           值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX12, posY, lineWidth * 16, lineHeight));
            DrawText(g, new Rectangle(posX13, posY, lineWidth * 2, 2 * lineHeight),
                        tableFont, brush, "Rm", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX13, posY, lineWidth * 2, 2 * lineHeight));
            DrawText(g, new Rectangle(posX14, posY, lineWidth * 4, lineHeight),
                        tableFont, brush, "碳化深度(mm)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX14, posY, lineWidth * 4, lineHeight));
            DrawText(g, new Rectangle(posX14, posY + lineHeight, lineWidth * 2, lineHeight),
                        tableFont, brush, "测值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX14, posY + lineHeight, lineWidth * 2, lineHeight));
            DrawText(g, new Rectangle(posX14 + 2 * lineWidth, posY + lineHeight, lineWidth * 2, lineHeight),
                        tableFont, brush, "计算", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX14 + 2 * lineWidth, posY + lineHeight, lineWidth * 2, lineHeight));
            DrawText(g, new Rectangle(posX15, posY, lineWidth * 2, 2 * lineHeight),
                        tableFont, brush, "角  度\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX15, posY, lineWidth * 2, 2 * lineHeight));
            DrawText(g, new Rectangle(posX16, posY, lineWidth * 2, 2 * lineHeight),
                        tableFont, brush, "浇筑面\n修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX16, posY, lineWidth * 2, 2 * lineHeight));
            DrawText(g, new Rectangle(posX17, posY, right - posX17, lineHeight),
                        tableFont, brush, "测区强度值(MPa)", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX17, posY, right - posX17, lineHeight));
            DrawText(g, new Rectangle(posX17, posY + lineHeight, lineWidth * 2, lineHeight),
                        tableFont, brush, "换算值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX17, posY + lineHeight, lineWidth * 2, lineHeight));
            // The header of the last column depends on two things: it reads as pumping-corrected
            // when pumping correction is enabled for the project and part.XinModify is not
            // positive, and as comparison-corrected otherwise. Both cases print AreaStrengthHS
            // below.
            if (!prj.IsDisablePumpingCorrection() && (part.XinModify <= 0))
            {
                DrawText(g, new Rectangle(posX17 + lineWidth * 2, posY + lineHeight, right - posX17 - 2 * lineWidth, lineHeight),
                                    tableFont, brush, "泵送修正后", PartPrintFormat.Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(posX17 + lineWidth * 2, posY + lineHeight, right - posX17 - 2 * lineWidth, lineHeight),
                                    tableFont, brush, "比对修正后", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX17 + lineWidth * 2, posY + lineHeight, right - posX17 - 2 * lineWidth, lineHeight));
            posY += lineHeight;
            // Numbers the sixteen reading columns 1 to 16 in the second header row.
            for (int i = 0; i < 16; i++)
            {
                strTemp = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(posX12 + lineWidth * i, posY, lineWidth, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX12 + lineWidth * i, posY, lineWidth, lineHeight));
            }
            posY += lineHeight;
            // Fixed bottom of the area rows. The footer is placed here even when the loop stops
            // early, so it sits in the same place on every page.
            int posY2 = posY + _areaCountOfPage * lineHeight;
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area numbers are 1-based on paper while areaIdx is 0-based.
                strTemp = string.Format("{0}", areaIdx + 1);
                DrawText(g, new Rectangle(posX, posY, 50, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX, posY, 50, lineHeight));
                CAreaData areaData = new CAreaData();
                areaData = part.GetArea(areaIdx);
                //16个回弹数据
                for (int j = 0; j < 16; j++)
                {
                    // A negative reading prints "--".
                    if (areaData.GetRebondDataAt(j) < 0)
                        strTemp = "--";
                    else
                        strTemp = areaData.GetRebondDataAt(j).ToString();
                    DrawText(g, new Rectangle(posX12 + lineWidth * j, posY, lineWidth, lineHeight),
                                tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(posX12 + lineWidth * j, posY, lineWidth, lineHeight));
                }
                //16测次平均
                if (areaData.AveVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = areaData.AveVal.ToString("N1");

                DrawText(g, new Rectangle(posX13, posY, lineWidth * 2, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX13, posY, lineWidth * 2, lineHeight));
                //碳化深度实测数据
                strTemp = areaData.GetAveCarb();
                DrawText(g, new Rectangle(posX14, posY, lineWidth * 2, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX14, posY, lineWidth * 2, lineHeight));
                //碳化深度计算值
                if (part.PartEva == PartEvaluation.PartEvaluation_Area)
                {                        
                    strTemp = areaData.GetAveCarb();
                }
                else
                {
                    strTemp = part.GetAveCarb();
                }
                DrawText(g, new Rectangle(posX14 + 2 * lineWidth, posY, lineWidth * 2, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX14 + 2 * lineWidth, posY, lineWidth * 2, lineHeight));

                //角度修正测区强度
                if (areaData.AveVal + areaData.AngleModifyVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (areaData.AveVal + areaData.AngleModifyVal).ToString("N1");
                DrawText(g, new Rectangle(posX15, posY, 2 * lineWidth, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX15, posY, 2 * lineWidth, lineHeight));
                //浇筑面修正测区强度
                if (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal <= 0.01)
                    strTemp = "--";
                else
                    strTemp = (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal).ToString("N1");
                DrawText(g, new Rectangle(posX16, posY, 2 * lineWidth, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX16, posY, 2 * lineWidth, lineHeight));
                //测区强度值换算值
                if (areaData.AreaStrength <= 0)
                    strTemp = "--";
                else if (areaData.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    strTemp = part.csMinStrength;
                else if (areaData.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    strTemp = part.csMaxStrength;
                else
                    strTemp = areaData.AreaStrength.ToString("N1");
                DrawText(g, new Rectangle(posX17, posY, 2 * lineWidth, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX17, posY, 2 * lineWidth, lineHeight));
                //测区强度值泵送修正
                if (areaData.AreaStrengthHS <= 0)
                    strTemp = "--";
                else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    strTemp = part.csMinStrength;
                else if (areaData.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    strTemp = part.csMaxStrength;
                else
                    strTemp = areaData.AreaStrengthHS.ToString("N1");
                DrawText(g, new Rectangle(posX17 + 2 * lineWidth, posY, right - posX17 - 2 * lineWidth, lineHeight),
                            tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(posX17 + 2 * lineWidth, posY, right - posX17 - 2 * lineWidth, lineHeight));

                areaIdx++;
                posY += lineHeight;
                // Stops after the part's last area, so a final page with 25 areas shows rows 21 to
                // 25 and leaves the remaining five rows empty.
                if (areaIdx >= part.AreaCount)
                    break;
            }
            // Advances the block offset so the next Print call starts at the next ten areas.
            _pageInPartOffSet++;
            posY = posY2;

            // Footer label cells are 140 pixels wide (50 + 3 * 30). The standard name runs to the
            // carbonation column at +590, and the curve label spans that column's 120 pixels.
            DrawText(g, new Rectangle(posX, posY, posX12 - posX + 3 * lineWidth, lineHeight),
                        tableFont, brush, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX, posY, posX12 - posX + 3 * lineWidth, lineHeight));
            strTemp = prj.GetSpecName(0);
            DrawText(g, new Rectangle(posX12 + 3 * lineWidth, posY, posX14 - (posX12 + 3 * lineWidth), lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX12 + 3 * lineWidth, posY, posX14 - (posX12 + 3 * lineWidth), lineHeight));
            DrawText(g, new Rectangle(posX14, posY, posX15 - posX14, lineHeight),
                        tableFont, brush, "测强曲线", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX14, posY, posX15 - posX14, lineHeight));
            // The curve name is chosen by part.CalMode and shown after a fixed prefix.
            strTemp = "采用" + prj.GetCurveName(part.CalMode);
            DrawText(g, new Rectangle(posX15, posY, right - posX15, lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX15, posY, right - posX15, lineHeight));
            posY += lineHeight;
            DrawText(g, new Rectangle(posX, posY, posX12 - posX + 3 * lineWidth, lineHeight),
                        tableFont, brush, "构件强度值", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX, posY, posX12 - posX + 3 * lineWidth, lineHeight));
            // The part's overall result is printed as the stored conclusion text across the rest
            // of the row.
            strTemp = part.PartConclusion;
            DrawText(g, new Rectangle(posX12 + 3 * lineWidth, posY, right - (posX12 + 3 * lineWidth), lineHeight),
                        tableFont, brush, strTemp, PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(posX12 + 3 * lineWidth, posY, right - (posX12 + 3 * lineWidth), lineHeight));
            posY += lineHeight;
            DrawText(g, new Rectangle(posX, posY, 300, lineHeight),
                        tableFont, brush, "检测：", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(posX14, posY, 300, lineHeight),
                        tableFont, brush, "校核：", PartPrintFormat.Alignment.Left);

            // Signature content starts 40 pixels to the right of each label, which is under the
            // tester label at the left margin and under the reviewer label at the carbonation
            // column.
            int posX18 = posX + 40;
            int posX19 = posX14 + 40;
            // Text names take precedence over signature images. When neither setting is on, only
            // the two labels are printed.
            if (GetSetting((int)PartPrintSetItem.Print_Persons_Text))
            {
                DrawText(g, new Rectangle(posX18, posY, 300, lineHeight),
                            tableFont, brush, part.GetPersons((int)PersonType.PrjPerson_PartCheck), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(posX19, posY, 300, lineHeight),
                            tableFont, brush, part.GetPersons((int)PersonType.PrjPerson_PartReview), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting((int)PartPrintSetItem.Print_Persons_Pic))
            {
                PrintImage(g, posX18, posY, part.GetPersonPath((int)PersonType.PrjPerson_PartCheck));
                PrintImage(g, posX19, posY, part.GetPersonPath((int)PersonType.PrjPerson_PartReview));
            }
            // Releases the fonts, pen, brush and string format created at the start of this call.
            printFont.Dispose();
            tableFont.Dispose();
            tableTitleFont.Dispose();
            pen.Dispose();
            brush.Dispose();
            strFormat.Dispose();
        }
    }
}
