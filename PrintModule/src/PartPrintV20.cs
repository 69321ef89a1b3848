/*
 * Draws one page of a rebound-hammer concrete test record onto the Graphics of a
 * PrintPageEventArgs, taking project fields from CProject and member, area and person fields from
 * CPartData. The constructor fixes a portrait layout of ten test areas per page and resets the
 * page counters. Each Print call then draws a title, a nine-row project table, a six-row member
 * table, an eleven-row readings table and a footer anchored to the bottom margin. PrintDocument
 * keeps raising PrintPage while HasMorePages is true, and Print advances its in-part page counter,
 * so each call draws the next block of ten areas. Printed page numbers come from PageOffSet, which
 * also rises on every numbered page.
 */
using System;
using DataModule;
using System.Drawing;
using System.Drawing.Printing;
namespace PrintModule
{
    /// <summary>
    /// Portrait print format whose page position lives in counters that the constructor resets and
    /// Print advances, so a fresh instance starts at the first area and first page number.
    /// </summary>
    [Serializable]
    class PartPrintV20 : PartPrintFormat
    {
        public PartPrintV20()
        {
            _name = "纵向20-云南泸西";
            _note = "打印方向：纵向打印\r\n 温湿度：检测环境；\r\n 格式：20°,30%RH\r\n创建时间：2014-11-6";
            _isTransversePrint = false;
            // Ten areas per page matches the ten data rows drawn under the header of the readings
            // table, whose column boxes are eleven rows tall.
            _areaCountOfPage = 10;
            // Starting at 1 makes the first page number printed by Print read ".2.", the next
            // ".3.", because Print shows PageOffSet + 1 before incrementing it.
            this.PageOffSet = 1;//为打印所检设置

            TotalPageCount = 1;
            //一个测试项目必须的打印页数
            this.PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws one page top to bottom by moving m_y down band by band. Column edges are rebuilt
        /// in delta..delta4 for each table. The call sets e.HasMorePages and advances
        /// _pageInPartOffSet, so repeated calls walk through every area of the part.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int Left, Top, Right, delta, delta1, delta2;
            int row_height = 25;
            int col_width = 30;
            int column_ofst = 26;
            //表格的宽度
            int width;

            // Widens the margin box by 20 on each side. Margins of Left 100 and Right 750 give
            // Left 80, Right 770 and width 690.
            Left = e.MarginBounds.Left-20;
            Top = e.MarginBounds.Top;
            Right = e.MarginBounds.Right+20;
            width = Right - Left;

            Graphics g = e.Graphics;
            //抬头
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font font = new Font("宋体", 11);
            Font font12 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            // The centered format is used for the main title only. LineLimit stops a partly
            // fitting last line from being drawn.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            int m_x = Left;
            int m_y = Top;

            //开始计算本页的循环变量
            int left_area_index = _pageInPartOffSet * AreaCountOfPage;
            // With 23 areas, (23 - 1) / 10 = 2, so pages at offsets 0 and 1 ask for another page
            // and offset 2 ends the job. With 0 areas, integer division of -1 by 10 gives 0, so no
            // further page is requested.
            if (PageInPartOffSet < (part.AreaCount-1)/AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // Same rounding-up division. 23 areas give 22 / 10 + 1 = 3 pages, 10 areas give 1, and
            // 0 areas give 1.
            int totalPages = (part.AreaCount - 1) / AreaCountOfPage + 1;
            //抬头title
            string str;

            // The testing unit's name is the top heading line. It uses col_width (30) as its row
            // height, as the title below does.
            DrawText(g, new Rectangle(m_x, m_y, width, col_width), font12, brush, BaseUnitTable.Field_Name, Alignment.Center);
            m_y += col_width;

            g.DrawString("回 弹 法 检 测 原 始 记 录 单", fontTitle, brush, new Rectangle(m_x, m_y, width, col_width), format);
            m_y += col_width;
            //工程基本信息
            delta = m_x + 80;
            // Column edges for the project table: an 80-wide label, a 240-wide value, another
            // 80-wide label, and the remainder up to Right for the last value.
            delta1 = delta + 240;
            delta2 = delta1 + 80;
            m_y += 20;
            string str4 = prj.PrjName;
            // A project name longer than 15 characters is split after character 15. The inserted
            // spaces push the second line under the value rather than under the label, and the
            // 40-high box leaves room for two lines.
            if(str4.Length > 15) str4 = str4.Insert(15, "\n          ");
            DrawText(g, new Rectangle(m_x, m_y, delta1 - m_x, 40), font, brush, "工程名称：" + str4, Alignment.Left);

            str4 = BaseUnitTable.Field_Name;
            if(str4.Length > 15) str4 = str4.Insert(15, "\n          ");
            // The right-hand cell starts at delta1 and takes the rest of the width, with the same
            // 15-character wrap as the project name.
            DrawText(g, new Rectangle(delta1, m_y, Right-delta1, 40), font, brush, "检测单位：" + str4, Alignment.Left);

            // Moves below the two-line name band to the top of the bordered tables.
            m_y += 40;

            //回弹头的表头：

            g.DrawRectangle(pen, new Rectangle(m_x, m_y, Right - m_x, row_height * 26));
            // Outlines rows 0, 2, 4, 6 and 8 only. The rows between them are bounded by these
            // outlines, which together produce the nine-row grid without drawing each row.
            for (int j = 0; j < 5; j++)
            {
                g.DrawRectangle(pen, new Rectangle(m_x, m_y + 2*j*row_height, Right - m_x, row_height));
            }
            
            // These two boxes, nine rows tall, form the vertical borders around the two value
            // columns.
            g.DrawRectangle(pen, new Rectangle(delta, m_y, delta1 - delta, 9 * row_height));
            g.DrawRectangle(pen, new Rectangle(delta2, m_y, Right - delta2, 9 * row_height));

            DrawText(g, new Rectangle(m_x, m_y,(delta - m_x), row_height), font, brush, "工程名称", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, prj.PrjName, Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "工程地址", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, prj.GetBasicString(0), Alignment.Center);

            m_y += row_height;
            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "设计单位", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, prj.GetBasicString(3), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "施工单位", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, prj.GetBasicString(7), Alignment.Center);

            m_y += row_height;
            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "建设单位", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, prj.GetBasicString(4), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "监理单位", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, prj.GetBasicString(9), Alignment.Center);

            m_y += row_height;
            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "检测单位", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, BaseUnitTable.Field_Name, Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "检测资质", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, BaseUnitTable.Field_TJSN, Alignment.Center);

            m_y += row_height;
            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "委托单位", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, prj.GetBasicString(1), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "委托日期", Alignment.Center);
            // t is only a holder for the formatted date. Its initial value is never printed,
            // because the missing-date branch prints "----" instead.
            DateTime t = DateTime.Now;
            if (!prj.ConsignDate.HasValue)
            {
                str = "----";
            }
            else
            {
                t = prj.ConsignDate.Value;
                // Formats as year, month and day without leading zeros, e.g. 2014, 11, 6 prints as
                // 2014年11月6日.
                str = t.ToString("yyyy年M月d日");
            }
            
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, str, Alignment.Center);

            m_y += row_height;
            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "计算日期", Alignment.Center);
            // The calculation date is string 14, the date the footer prints beside the
            // calculator; string 20 is the inspection number of the ninth row.
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, part.GetStrings(14), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "报告编号", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, part.GetStrings(2), Alignment.Center);

            m_y += row_height;
            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "检测依据", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, prj.GetSpecName(3), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "修正量", Alignment.Center);
            // A correction of -20 or below prints "--". Any higher value, including 0 or negatives
            // such as -3, is printed as is.
            if (part.XinModify > -20)
            {
                str = part.XinModify.ToString();
            }
            else str = "--";

            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, str, Alignment.Center);

            m_y += row_height;
            // Mode 1 is a coefficient correction and mode 2 an amount correction. Any other value
            // prints as no correction.
            switch (prj.GetSpecModifyMode())
            {
                case 1:
                    str = "系数修正";
                    break;
                case 2:
                    str = "量修正";
                    break;
                default:
                    str = "无修正";
                    break;
            }

            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "修正方式", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, str, Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "委托编号", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, prj.GetBasicString(2), Alignment.Center);
            m_y += row_height;

            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "检验编号", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, part.GetStrings(20), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (Right - delta2), row_height), font, brush, "", Alignment.Center);
            // Moves past the ninth row, where the six-row member table starts directly under the
            // project table.
            m_y += row_height;
            //抬头所检信息开始,构件名称等
            int delta3, delta4;
            // New column edges for the member table: labels at 80 wide alternate with 130-wide
            // values, and the last value takes the rest up to Right.
            delta = m_x + 80;
            delta1 = delta + 130;
            delta2 = delta1 + 80;
            delta3 = delta2 + 130;
            delta4 = delta3 + 80;
            // Outlines rows 0, 2 and 4 of six, giving the six-row grid by the same alternating
            // trick as above.
            for (int j = 0; j <= 2; j++)
            {
                g.DrawRectangle(pen, new Rectangle(m_x, m_y + 2 * j * row_height, Right - m_x, row_height));
            }
            // Six-row boxes around the three label columns supply the vertical lines between
            // labels and values.
            g.DrawRectangle(pen, new Rectangle(m_x, m_y, delta - m_x, 6 * row_height));
            g.DrawRectangle(pen, new Rectangle(delta1, m_y, delta2 - delta1, 6 * row_height));
            g.DrawRectangle(pen, new Rectangle(delta3, m_y, delta4 - delta3, 6 * row_height));

            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "构件名称", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, part.PartName, Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "混凝土", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (delta3 - delta2), row_height), font, brush, part.GetStrings(8), Alignment.Center);
            DrawText(g, new Rectangle(delta3, m_y, (delta4 - delta3), row_height), font, brush, "平均碳化", Alignment.Center);
            str = "--";
            // A negative average carbonation prints "--". Other values get one decimal, e.g. 2.46
            // prints as "2.5".
            if (part.CarbAve >= 0)
            {
                str = part.CarbAve.ToString("N1");
            }
            DrawText(g, new Rectangle(delta4, m_y, (Right - delta4), row_height), font, brush, str, Alignment.Center);
            m_y += row_height;
            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "设计强度", Alignment.Center);
            // A design class of NULL prints a backslash. Otherwise the enum member's name is
            // printed.
            if (part.DesignClass == DesignClass.NULL) str = "\\";
            else str = part.DesignClass.ToString();
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, str, Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "浇筑日期", Alignment.Center);

            if (!part.PourTime.HasValue == true)
            {
                str = "--";
            }
            else
            {
                t = part.PourTime.Value;
                str = t.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(delta2, m_y, (delta3 - delta2), row_height), font, brush, str, Alignment.Center);
            DrawText(g, new Rectangle(delta3, m_y, (delta4 - delta3), row_height), font, brush, "测试日期", Alignment.Center);
            str = "";
            if (!part.TestTime.HasValue == true)
            {
                str = "----";
            }
            else
            {
                t = part.TestTime.Value;
                str = t.ToString("yyyy年M月d日");
                // The age in days is appended only when positive, e.g. 28 days gives
                // "2014年11月6日(28天)". Zero or negative days show the date alone.
                if (part.Days > 0)
                    str += String.Format("({0}天)", part.Days);

            }
            DrawText(g, new Rectangle(delta4, m_y, (Right - delta4), row_height), font, brush, str, Alignment.Center);
            m_y += row_height;

            //构件状态
            TestSurState sideState = part.SideState;

            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "测区数", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, part.AreaCount.ToString(), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "测试角度", Alignment.Center);
            str = part.GetTestSideString(0/*角度*/);
            DrawText(g, new Rectangle(delta2, m_y, (delta3 - delta2), row_height), font, brush, str, Alignment.Center);
            DrawText(g, new Rectangle(delta3, m_y, (delta4 - delta3), row_height), font, brush, "测试面型", Alignment.Center);
            DrawText(g, new Rectangle(delta4, m_y, (Right - delta4), row_height), font, brush, part.GetTestSideString(1), Alignment.Center);
            m_y += row_height;

            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "测面情况", Alignment.Center);
            // Joins two surface descriptions with a comma into one cell.
            str = string.Format("{0},{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, str, Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "仪器型号", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (delta3 - delta2), row_height), font, brush, part.GetStrings(11), Alignment.Center);
            DrawText(g, new Rectangle(delta3, m_y, (delta4 - delta3), row_height), font, brush, "仪器编号", Alignment.Center);
            DrawText(g, new Rectangle(delta4, m_y, (Right - delta4), row_height), font, brush, part.GetStrings(10), Alignment.Center);
            m_y += row_height;

            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "检定证号", Alignment.Center);
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, part.GetStrings(19), Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "率定值", Alignment.Center);
            DrawText(g, new Rectangle(delta2, m_y, (delta3 - delta2), row_height), font, brush, part.GetStrings(17), Alignment.Center);
            DrawText(g, new Rectangle(delta3, m_y, (delta4 - delta3), row_height), font, brush, "检测人员", Alignment.Center);

            DrawText(g, new Rectangle(delta4, m_y, (Right - delta4), row_height), font, brush, part.GetPersons(0), Alignment.Center);
            m_y += row_height;

            DrawText(g, new Rectangle(m_x, m_y, (delta - m_x), row_height), font, brush, "上岗证号", Alignment.Center);
            // A null certificate number prints "--". An empty string is printed as empty.
            if (part.GetPersonID(0) != null) str = part.GetPersonID(0);
            else str = "--";
            DrawText(g, new Rectangle(delta, m_y, (delta1 - delta), row_height), font, brush, str, Alignment.Center);
            DrawText(g, new Rectangle(delta1, m_y, (delta2 - delta1), row_height), font, brush, "环境温度", Alignment.Center);

            //环境温湿度
            string t1 = part.GetStrings(3);
            // Temperature and humidity default to "--" and are only replaced by parts present in
            // the stored string.
            string t2 = "--";
            string t3 = "--";
            if (!String.IsNullOrEmpty(t1))
            {
                // The value is split on commas, e.g. "20°,30%RH" gives temperature "20°" and
                // humidity "30%RH". A string with no comma fills only the temperature, and
                // humidity stays "--".
                string[] Thr = t1.Split(new Char[]{','});
                int i_len = Thr.Length;
                if (i_len > 0)
                {
                    t2 = Thr[0];
                   
                }
                if (i_len > 1)
                {
                    t3=Thr[1];
                }
            }

            DrawText(g, new Rectangle(delta2, m_y, (delta3 - delta2), row_height), font, brush, t2, Alignment.Center);
            DrawText(g, new Rectangle(delta3, m_y, (delta4 - delta3), row_height), font, brush, "相对湿度", Alignment.Center);
            DrawText(g, new Rectangle(delta4, m_y, (Right - delta4), row_height), font, brush, t3, Alignment.Center);
            m_y += row_height;

            //绘制测试回弹值表格
            //左边偏移量1/20
            delta = (Right - Left) / 20;
            // The width is cut into 20 columns of delta, and the last column takes the remainder.
            // A width of 710 gives delta 35 and a last column of 710 - 665 = 45.
            delta1 = Right - (Left + 19 * delta);
            // Eleven rows: one header row plus one row for each of the ten areas on a page.
            int right_table_lenWidth = 11;
            int col_len = 20;//每一列分成20份，均分为20个小框
            DrawText(g, new Rectangle(Left, m_y, delta, row_height), font, brush, "测区", Alignment.Center);
            // Draws columns 1 to 16, one for each rebound reading, numbered 1 to 16 in the header.
            // Column 0 is left to the area number.
            for (int k = 1; k < col_len - 3; k++)
            {
                g.DrawRectangle(pen, new Rectangle(Left + k * delta, m_y, delta, right_table_lenWidth * row_height));
                DrawText(g, new Rectangle(Left + k * delta, m_y, delta, row_height), font, brush, k.ToString(), Alignment.Center);
            }
            // Columns 17, 18 and 19 follow the readings. The last uses delta1 so the table ends
            // exactly at Right.
            g.DrawRectangle(pen, new Rectangle(Left + 17 * delta, m_y, delta, right_table_lenWidth * row_height));
            DrawText(g, new Rectangle(Left + 17 * delta, m_y, delta, row_height), font, brush, "平均", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(Left + 18 * delta, m_y, delta, right_table_lenWidth * row_height));
            DrawText(g, new Rectangle(Left + 18 * delta, m_y, delta, row_height), font, brush, "碳化", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(Left + 19 * delta, m_y, delta1, right_table_lenWidth * row_height));
            DrawText(g, new Rectangle(Left + 19 * delta, m_y, delta1, row_height), font, brush, "强度", Alignment.Center);

            m_y += row_height;//明确左表表头顶栏y坐标

            // All ten row outlines are drawn even when fewer areas remain, so the last page keeps
            // a full-size empty grid.
            for (int k = 0; k < _areaCountOfPage; k++)
            {
                g.DrawRectangle(pen, new Rectangle(Left, m_y + k * row_height, Right - Left, row_height));

            }

            // Fills one row per area, starting at left_area_index, until ten rows are filled or
            // the part's areas run out.
            for (int k = 0; k < _areaCountOfPage; k++)//行
            {
                CAreaData pArea;
                //测区编号
                str = String.Format("{0}", (left_area_index + 1));
                DrawText(g, new Rectangle(Left, m_y, delta, row_height), font, brush, str, Alignment.Center);
                // The area's number on the sheet is its zero-based index plus one.
                pArea = part.GetArea(left_area_index);
                for (int j = 0; j < 16; j++)//打印右表中的16个格子。
                {
                    // A negative reading is unset and prints "--".
                    if (pArea.GetRebondDataAt(j) < 0)//未赋值
                    {
                        str = "--";
                    }
                    else str = pArea.GetRebondDataAt(j).ToString();
                    //打印数据
                    DrawText(g, new Rectangle(Left + (j + 1)*delta, m_y, delta, row_height), font, brush, str, Alignment.Center);
                }
                // An average of 0.01 or below prints "--". Otherwise one decimal is shown.
                if (pArea.AveVal <= 0.01) str = "--";
                else str = pArea.AveVal.ToString("N1");
                DrawText(g, new Rectangle(Left + 17 * delta, m_y, delta, row_height), font, brush, str, Alignment.Center);
                //显示平均碳化
                
                if (part.PartEva == PartEvaluation.MEST_INDIVIDUALLY)
                {
                    //单个
                    str = pArea.GetAveCarb();
                }
                else
                {
                    //整体
                    str = part.GetAveCarb();
                }
                // Column 18 shows each area's own carbonation when the part is evaluated
                // individually. Otherwise every row repeats the part-wide carbonation.
                DrawText(g, new Rectangle(Left + 18 * delta, m_y, delta, row_height), font, brush, str, Alignment.Center);
                // The non-positive check runs first, so a mask value reaches its branch only if it
                // is positive. Strengths equal to the min or max mask print the part's limit texts
                // instead of a number.
                if (pArea.AreaStrength <= 0)
                {
                    str = "--";
                }
                else if (pArea.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    str = part.csMinStrength;
                }
                else if (pArea.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    str = part.csMaxStrength;
                }
                else
                {
                    str = pArea.AreaStrength.ToString("N1");
                }
                DrawText(g, new Rectangle(Left + 19 * delta, m_y, delta1, row_height), font, brush, str, Alignment.Center);

                left_area_index += 1;

                // Stops after the part's last area. With 23 areas, the third page fills rows for
                // areas 21 to 23 and then breaks.
                if (!(left_area_index < part.AreaCount))
                {
                    break;
                }
                // Moves down only when another row will be filled, so m_y stays on the last filled
                // row after a break.
                m_y += row_height;
            }

            // The footer is placed one row above the bottom margin whatever the table height, so
            // it stays in the same place on every page.
            m_y = e.MarginBounds.Bottom - row_height;
            DrawText(g, new Rectangle(Left, m_y, 3 * column_ofst, row_height), font, brush, "检测:", Alignment.Center);

            
            // Setting 3 controls whether the reviewer label appears.
            if (GetSetting(3))
                DrawText(g, new Rectangle(Left + 5 * column_ofst, m_y, 3 * column_ofst, row_height), font, brush, "审核:", Alignment.Center);

            // The number is shown only when TableSets[1] is set and the part spans several pages
            // or TableSets[0] is off. Incrementing PageOffSet keeps the numbering rising across
            // calls.
            if ((totalPages > 1 || !TableSets[0]) && TableSets[1])
            {
                str = String.Format(".{0}.", PageOffSet + 1);
                DrawText(g, new Rectangle(Left + 10 * column_ofst, m_y, column_ofst, row_height), font, brush, str, Alignment.Right);
                PageOffSet++;
            }
            DrawText(g, new Rectangle(Left + 13 * column_ofst, m_y, 3 * column_ofst, row_height), font, brush, "计算:", Alignment.Center);


            // Name or signature positions sit 60 units right of each label's start: inspector,
            // reviewer, calculator and date.
            int ItemLeft = Left + 60;
            int ItemLeft2 = Left + 5 * column_ofst + 60;
            int ItemLeft3 = Left + 13 * column_ofst + 60;
            int ItemLeft4 = Left + 17 * column_ofst + 60;


            // The date text sits at the fourth footer position with its label built into the
            // string.
            DrawText(g, new Rectangle(ItemLeft4, m_y, 3 * column_ofst, row_height), font, brush, "日期:" + part.GetStrings(14), Alignment.Center);

            // Setting 4 prints person names as text, and otherwise setting 5 prints their
            // signature images. Setting 2 adds the reviewer in both cases, and with neither
            // setting the signature lines stay blank.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(ItemLeft, m_y, 3 * column_ofst, row_height), font, brush, part.GetPersons(0), Alignment.Left);
                if (GetSetting(2))
                    DrawText(g, new Rectangle(ItemLeft2, m_y, 3 * column_ofst, row_height), font, brush, part.GetPersons(1), Alignment.Left);
                DrawText(g, new Rectangle(ItemLeft3, m_y, 3 * column_ofst, row_height), font, brush, part.GetPersons(6), Alignment.Left);
            }
            else if(GetSetting(5))
            {
                // The images use the paths for persons 0, 1 and 6, the same indexes as the text
                // names above.
                PrintImage(g, ItemLeft, m_y, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, ItemLeft2, m_y, part.GetPersonPath(1));
                PrintImage(g, ItemLeft3, m_y, part.GetPersonPath(6));
            }
            
            // Advancing the counter makes the next Print call start ten areas further on and
            // compare the next page against the page count.
            _pageInPartOffSet++;
            // Releases the fonts, brush, pen and string format made at the start of this call.
            fontTitle.Dispose();
            font.Dispose();
            font12.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
    }
}
