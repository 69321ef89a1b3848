/*
 * Draws one structural member's rebound-test record onto printer pages. There are two kinds of
 * sheet for every block of ten test areas. The printing framework calls Print once per page, and
 * Print uses the running counter _pageInPartOffSet to pick both the area block and the sheet kind.
 * All first-kind sheets, which hold the raw readings, come out before any second-kind sheet;
 * Print2Page draws those, with corrections, strengths and statistics. Each call draws one sheet,
 * sets e.HasMorePages and advances the counter by one, so the counter must start at zero for each
 * member and calls must arrive in page order.
 */
namespace PrintModule
{
    using DataModule;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Reflection;

    /// <summary>
    /// Serializable lets formatter-based serialization persist an instance together with the layout
    /// settings assigned in the constructor.
    /// </summary>
    [Serializable]
    public class PartPrintH23 : PartPrintFormat
    {
        /// <summary>
        /// Fixes the layout for a landscape sheet holding ten test-area rows. The row count set
        /// through _areaCountOfPage drives the page arithmetic in PrintTotalPages, Print and
        /// Print2Page. The statistic offsets on the second sheet also assume this value.
        /// </summary>
        public PartPrintH23()
        {
            this._name = "横向23-示例中心";
            this._note = "打印方向：横向打印\r\n创建时间：2013-10-24\r\n";
            // Marks the format as landscape, matching the wide sixteen-reading grid drawn on the
            // first sheet.
            this._isTransversePrint = true;
            // Ten rows of 2 * 22 units make each sheet body 440 units tall. The statistics column
            // in Print2Page is placed by offsets from the bottom of that 440-unit block.
            base._areaCountOfPage = 10;
            base.PageOffSet = 1;
            base.TotalPageCount = 1;
            // The page counter must be zero before the first Print call for a member, because
            // Print derives the area block from it.
            base.PageInPartOffSet = 0;
        }

        /// <summary>
        /// Counts one first-kind and one second-kind sheet per block of AreaCountOfPage areas,
        /// rounding the block count up. For 23 areas: (22 / 10) + 1 = 3 blocks, giving 6 pages.
        /// Integer division truncates toward zero, so 0 areas gives (-1 / 10) + 1 = 1 block and 2
        /// pages.
        /// </summary>
        public override int PrintTotalPages(CPartData part)
        {
            int num = 2 * (((part.AreaCount - 1) / this.AreaCountOfPage) + 1);
            return num;
        }

        /// <summary>
        /// Draws the page selected by _pageInPartOffSet. Counter values below half the total draw a
        /// readings sheet for areas counter * 10 onward. Higher values are handed to Print2Page.
        /// For 23 areas, counters 0, 1 and 2 print areas 1-10, 11-20 and 21-23, and counters 3 to 5
        /// print the matching second sheets.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            // Starts 30 units above the top margin so the title row sits partly inside the margin.
            int y = e.MarginBounds.Top - 30;
            int right = e.MarginBounds.Right;
            // Table rows are 22 units high, and most cells span two rows (44 units) so two-line
            // text fits. Heading lines use 30-unit rows. Each of the sixteen reading columns is 48
            // units wide.
            int height = 0x16;
            int num4 = 30;
            int num5 = 0x30;
            int width = right - left;
            Graphics graphics = e.Graphics;
            Font font = new Font("宋体", 16f, FontStyle.Bold);
            Font font2 = new Font("宋体", 10f);
            Font font3 = new Font("宋体", 12f);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            int x = left;
            int num10 = y;
            // Same formula as PrintTotalPages. The two must stay in step, or HasMorePages and the
            // sheet split will disagree with the reported page count.
            int num11 = 2 * (((part.AreaCount - 1) / this.AreaCountOfPage) + 1);
            // First area index of this sheet: counter 2 with ten areas per sheet starts at area
            // index 20.
            int num12 = this._pageInPartOffSet * this.AreaCountOfPage;
            int num13 = num12;
            // HasMorePages is set before any drawing. It stays true until the counter reaches the
            // last page index, for example counter 5 of 6 pages.
            if (this._pageInPartOffSet < (num11 - 1))
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Half the page count is the number of readings sheets, so every counter at or past it
            // belongs to a second-kind sheet.
            if (this._pageInPartOffSet >= (num11 / 2))
            {
                this.Print2Page(prj, part, e);
                font.Dispose();
                font2.Dispose();
                format.Dispose();
            }
            else
            {
                string personString = "";
                format.Alignment = StringAlignment.Near;
                format.FormatFlags = StringFormatFlags.LineLimit;
                base.DrawText(graphics, new Rectangle(x, num10, width, num4), font2, brush, "JCJY-4616-07", Alignment.Right);
                base.DrawText(graphics, new Rectangle(x, num10, width, num4), font, brush, "回弹法检测记录（一）", Alignment.Center);
                num10 += num4;
                base.DrawText(graphics, new Rectangle(x, num10, width, num4), font2, brush, "检测编号：" + part.GetStrings(2), Alignment.Left);
                base.DrawText(graphics, new Rectangle(x, num10, width, num4), font2, brush, "共  页第  页", Alignment.Right);
                num10 += num4;
                // Column edges of the project header table: label at x, value from x+100, label at
                // x+400, value at x+500, label at x+650, value at x+750 up to the right margin.
                int num14 = x + 100;
                int num15 = num14 + 300;
                int num16 = num15 + 100;
                int num17 = num16 + 150;
                int num18 = num17 + 100;
                // Three full-width bands, each two rows high, form the horizontal lines. The three
                // tall rectangles that follow add the vertical edges of the label columns across
                // all six rows.
                for (int j = 0; j < 3; j++)
                {
                    graphics.DrawRectangle(pen, new Rectangle(x, num10 + ((2 * j) * height), width, 2 * height));
                }
                graphics.DrawRectangle(pen, new Rectangle(x, num10, num14 - x, 6 * height));
                graphics.DrawRectangle(pen, new Rectangle(num15, num10, num16 - num15, 6 * height));
                graphics.DrawRectangle(pen, new Rectangle(num17, num10, num18 - num17, 6 * height));
                base.DrawText(graphics, new Rectangle(x, num10, num14 - x, 2 * height), font2, brush, "工程名称", Alignment.Center);
                string text = prj.PrjName;
                // Names longer than 15 characters get a line break inserted at index 15. The name
                // then wraps onto the second line of the 300-unit, two-row cell.
                if (text.Length > 15)
                {
                    text = text.Insert(15, "\n");
                }
                base.DrawText(graphics, new Rectangle(num14, num10, num15 - num14, 2 * height), font2, brush, text, Alignment.Left);
                base.DrawText(graphics, new Rectangle(num15, num10, num16 - num15, 2 * height), font2, brush, "测区数量", Alignment.Center);
                // With zero areas the count cell stays empty instead of showing 0.
                if (part.AreaCount > 0)
                {
                    base.DrawText(graphics, new Rectangle(num16, num10, num17 - num16, 2 * height), font2, brush, part.AreaCount.ToString(), Alignment.Left);
                }
                base.DrawText(graphics, new Rectangle(num17, num10, num18 - num17, 2 * height), font2, brush, "检测依据", Alignment.Center);
                base.DrawText(graphics, new Rectangle(num18, num10, right - num18, 2 * height), font2, brush, prj.GetSpecName(3), Alignment.Left);
                num10 += 2 * height;
                base.DrawText(graphics, new Rectangle(x, num10, num14 - x, 2 * height), font2, brush, "构件名称", Alignment.Center);
                base.DrawText(graphics, new Rectangle(num14, num10, num15 - num14, 2 * height), font2, brush, part.PartName, Alignment.Left);
                base.DrawText(graphics, new Rectangle(num15, num10, num16 - num15, 2 * height), font2, brush, "侧面状态", Alignment.Center);
                personString = part.GetTestSideString(1);
                // Joins side strings 1, 2 and 3 with the Chinese enumeration comma, for example
                // "A、B、C".
                personString = personString + string.Format("、{0}、{1}", part.GetTestSideString(2), part.GetTestSideString(3));
                base.DrawText(graphics, new Rectangle(num16, num10, num17 - num16, 2 * height), font2, brush, personString, Alignment.Left);
                base.DrawText(graphics, new Rectangle(num17, num10, num18 - num17, 2 * height), font2, brush, "检测日期", Alignment.Center);
                DateTime now = DateTime.Now;
                // Without a recorded test time the cell shows "----". Otherwise it shows year,
                // month and day without zero padding. The DateTime.Now value is only a placeholder
                // that is overwritten whenever it is used.
                if (!part.TestTime.HasValue)
                {
                    personString = "----";
                }
                else
                {
                    now = part.TestTime.Value;
                    personString = now.ToString("yyyy年M月d日");
                }
                base.DrawText(graphics, new Rectangle(num18, num10, right - num18, 2 * height), font2, brush, personString, Alignment.Left);
                num10 += 2 * height;
                base.DrawText(graphics, new Rectangle(x, num10, num14 - x, 2 * height), font2, brush, "使用仪器", Alignment.Center);
                // The instrument value area is split into a 2 x 2 block of 150-unit, one-row
                // cells, exactly filling the 300-unit column between num14 and num15.
                base.DrawText(graphics, new Rectangle(num14, num10, 150, height), font2, brush, "编   号：" + part.GetStrings(10), Alignment.Left);
                base.DrawText(graphics, new Rectangle(num14 + 150, num10, 150, height), font2, brush, "检定证号：" + part.GetStrings(0x13), Alignment.Left);
                base.DrawText(graphics, new Rectangle(num14, num10 + height, 150, height), font2, brush, "碳化测尺：" + part.GetStrings(0x12), Alignment.Left);
                base.DrawText(graphics, new Rectangle(num14 + 150, num10 + height, 150, height), font2, brush, "检定证号：", Alignment.Left);
                base.DrawText(graphics, new Rectangle(num15, num10, num16 - num15, 2 * height), font2, brush, "测试角度", Alignment.Center);
                personString = part.GetTestSideString(0);
                base.DrawText(graphics, new Rectangle(num16, num10, num17 - num16, 2 * height), font2, brush, personString, Alignment.Left);
                base.DrawText(graphics, new Rectangle(num17, num10, num18 - num17, 2 * height), font2, brush, "检测环境", Alignment.Center);
                base.DrawText(graphics, new Rectangle(num18, num10, right - num18, 2 * height), font2, brush, part.GetStrings(3), Alignment.Left);
                num10 += 2 * height;
                // Readings grid: a 48-unit area-number column, sixteen 48-unit reading columns
                // starting at num19, an Rm column ending at num20, and a 105-unit carbonation
                // column up to the right margin. The columns only stay apart when the margin width
                // is at least 48 + 16 * 48 + 48 + 105 = 969 units.
                int num19 = left + num5;
                int num20 = right - 0x69;
                base.DrawText(graphics, new Rectangle(x, num10, num19 - x, 2 * height), font2, brush, "测区", Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x, num10, num19 - x, 2 * height));
                for (int k = 0; k < 0x10; k++)
                {
                    personString = string.Format("R{0}", k + 1);
                    base.DrawText(graphics, new Rectangle(num19 + (k * num5), num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(num19 + (k * num5), num10, num5, 2 * height));
                }
                base.DrawText(graphics, new Rectangle(num20 - num5, num10, num5, 2 * height), font2, brush, "Rm", Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num20 - num5, num10, num5, 2 * height));
                base.DrawText(graphics, new Rectangle(num20, num10, right - num20, 2 * height), font2, brush, "碳化深度\ndm (mm)", Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num20, num10, right - num20, 2 * height));
                num10 += 2 * height;
                // num21 is the bottom of a body sized for all _areaCountOfPage rows. It is saved
                // so the signature row lands in the same place even when the last sheet has fewer
                // areas.
                int num21 = num10 + (this._areaCountOfPage * 2) * height;
                // Outlines the full body block, so rows left empty after the loop breaks still sit
                // inside a frame.
                graphics.DrawRectangle(pen, new Rectangle(x, num10, right - x, (this._areaCountOfPage * 2) * height));
                for (int m = 0; m < this._areaCountOfPage; m++)
                {
                    // Area numbers are printed one-based, and num12 keeps counting across sheets,
                    // so the second sheet starts at 11.
                    personString = string.Format("{0}", num12 + 1);
                    base.DrawText(graphics, new Rectangle(x, num10, num19 - x, 2 * height), font2, brush, personString, Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(x, num10, num19 - x, 2 * height));
                    CAreaData area = new CAreaData();
                    area = part.GetArea(num12);
                    for (int n = 0; n < 0x10; n++)
                    {
                        // A negative reading marks an empty slot and prints as "--" instead of a
                        // number.
                        if (area.GetRebondDataAt(n) < 0)
                        {
                            personString = "--";
                        }
                        else
                        {
                            personString = area.GetRebondDataAt(n).ToString();
                        }
                        base.DrawText(graphics, new Rectangle(num19 + (n * num5), num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                        graphics.DrawRectangle(pen, new Rectangle(num19 + (n * num5), num10, num5, 2 * height));
                    }
                    // An average at or below 0.01 counts as not yet computed and prints "--". Real
                    // averages are shown with one decimal.
                    if (area.AveVal <= 0.01)
                    {
                        personString = "--";
                    }
                    else
                    {
                        personString = area.AveVal.ToString("N1");
                    }
                    base.DrawText(graphics, new Rectangle(num20 - num5, num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(num20 - num5, num10, num5, 2 * height));
                    personString = area.GetAveCarb();
                    base.DrawText(graphics, new Rectangle(num20, num10, right - num20, 2 * height), font2, brush, personString, Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(num20, num10, right - num20, 2 * height));
                    // The index advances before the bound check, so the loop stops right after
                    // drawing the member's last area. A partial last block therefore leaves the
                    // remaining rows blank.
                    num12++;
                    num10 += 2 * height;
                    if (num12 >= part.AreaCount)
                    {
                        break;
                    }
                }
                // Advances the shared counter exactly once per readings sheet. The next Print call
                // then moves on to the next block or to the second-kind sheets.
                this._pageInPartOffSet++;
                num10 = num21;
                base.DrawText(graphics, new Rectangle(x, num10, 100, height), font2, brush, "校核：", Alignment.Left);
                // The second signature label starts eight reading columns (384 units) from the
                // left edge. Each name or image begins 40 units after its label.
                base.DrawText(graphics, new Rectangle(x + (8 * num5), num10, 100, height), font2, brush, "测试：", Alignment.Left);
                int num23 = x + 40;
                int num24 = (x + (8 * num5)) + 40;
                // Setting 4 prints people as typed names and takes priority. Setting 5 prints them
                // as images from stored paths. With neither set, the signature spaces stay blank.
                if (base.GetSetting(4))
                {
                    base.DrawText(graphics, new Rectangle(num23, num10, 3 * num5, height), font2, brush, part.GetPersons(5), Alignment.Left);
                    base.DrawText(graphics, new Rectangle(num24, num10, 3 * num5, height), font2, brush, part.GetPersons(3), Alignment.Left);
                }
                else if (base.GetSetting(5))
                {
                    base.PrintImage(graphics, num23, num10, part.GetPersonPath(5));
                    base.PrintImage(graphics, num24, num10, part.GetPersonPath(3));
                }
                font.Dispose();
                font2.Dispose();
                format.Dispose();
            }
            font3.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Draws the second-kind sheet for one block of areas. The block is derived from the same
        /// counter, minus the number of readings sheets. For 23 areas, counters 3, 4 and 5 give
        /// blocks starting at area indexes 0, 10 and 20. It lists the correction chain per area,
        /// the strengths and the member statistics, and it also advances the counter.
        /// </summary>
        public void Print2Page(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int y = e.MarginBounds.Top - 30;
            int right = e.MarginBounds.Right;
            int height = 0x16;
            int num4 = 30;
            // Columns on this sheet are 105 units wide, wider than the 48-unit reading columns of
            // the first sheet.
            int num5 = 0x69;
            int width = right - left;
            Graphics graphics = e.Graphics;
            Font font = new Font("宋体", 16f, FontStyle.Bold);
            Font font2 = new Font("宋体", 10f);
            Font font3 = new Font("宋体", 12f);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            int x = left;
            int num10 = y;
            // Here num11 is the number of blocks, half of the page count used in Print.
            // Subtracting it maps a counter of 4 back to block 1, areas 11-20.
            int num11 = ((part.AreaCount - 1) / this.AreaCountOfPage) + 1;
            int num12 = (this._pageInPartOffSet - num11) * this.AreaCountOfPage;
            int num13 = num12;
            string personString = "";
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            base.DrawText(graphics, new Rectangle(x, num10, width, num4), font2, brush, "JCJY-4616-07", Alignment.Right);
            base.DrawText(graphics, new Rectangle(x, num10, width, num4), font, brush, "回弹法检测记录（二）", Alignment.Center);
            num10 += num4;
            base.DrawText(graphics, new Rectangle(x, num10, width, num4), font2, brush, "检测编号：" + part.GetStrings(2), Alignment.Left);
            base.DrawText(graphics, new Rectangle(x, num10, width, num4), font2, brush, "共  页第  页", Alignment.Right);
            num10 += num4;
            int num14 = x + 100;
            int num15 = num14 + 300;
            int num16 = num15 + 100;
            int num17 = num16 + 150;
            int num18 = num17 + 100;
            // Only two header bands are needed here, so the label columns are four rows high
            // instead of six.
            for (int j = 0; j < 2; j++)
            {
                graphics.DrawRectangle(pen, new Rectangle(x, num10 + ((2 * j) * height), width, 2 * height));
            }
            graphics.DrawRectangle(pen, new Rectangle(x, num10, num14 - x, 4 * height));
            graphics.DrawRectangle(pen, new Rectangle(num15, num10, num16 - num15, 4 * height));
            graphics.DrawRectangle(pen, new Rectangle(num17, num10, num18 - num17, 4 * height));
            base.DrawText(graphics, new Rectangle(x, num10, num14 - x, 2 * height), font2, brush, "工程名称", Alignment.Center);
            base.DrawText(graphics, new Rectangle(num14, num10, num15 - num14, 2 * height), font2, brush, prj.PrjName, Alignment.Left);
            base.DrawText(graphics, new Rectangle(num15, num10, num16 - num15, 2 * height), font2, brush, "构件名称", Alignment.Center);
            base.DrawText(graphics, new Rectangle(num16, num10, num17 - num16, 2 * height), font2, brush, part.PartName, Alignment.Left);
            base.DrawText(graphics, new Rectangle(num17, num10, num18 - num17, 2 * height), font2, brush, "混凝土设计\n强度等级", Alignment.Center);
            // A design class of C00 prints a backslash instead of a class name.
            if (part.DesignClass == DesignClass.C00)
            {
                personString = @"\";
            }
            else
            {
                personString = part.DesignClass.ToString();
            }
            base.DrawText(graphics, new Rectangle(num18, num10, right - num18, 2 * height), font2, brush, personString, Alignment.Left);
            num10 += 2 * height;
            base.DrawText(graphics, new Rectangle(x, num10, num14 - x, 2 * height), font2, brush, "混凝土换算\n值计算曲线", Alignment.Center);
            base.DrawText(graphics, new Rectangle(num14, num10, num15 - num14, 2 * height), font2, brush, prj.GetSpecName(3) + "中统一测强曲线", Alignment.Left);
            base.DrawText(graphics, new Rectangle(num15, num10, num16 - num15, 2 * height), font2, brush, "输送方式", Alignment.Center);
            if (part.IsPump)
            {
                personString = "泵送";
            }
            else
            {
                personString = "非泵送";
            }
            base.DrawText(graphics, new Rectangle(num16, num10, num17 - num16, 2 * height), font2, brush, personString, Alignment.Left);
            base.DrawText(graphics, new Rectangle(num17, num10, num18 - num17, 2 * height), font2, brush, "平均碳化深度\n(mm)", Alignment.Center);
            // A negative average carbonation depth means there is no value and prints "---".
            // Otherwise the value is shown with one decimal and the mm unit.
            if (part.CarbAve >= 0)
            {
                personString = part.CarbAve.ToString("N1") + "(mm)";
            }
            else
            {
                personString = "---";
            }
            base.DrawText(graphics, new Rectangle(num18, num10, right - num18, 2 * height), font2, brush, personString, Alignment.Left);
            num10 += 2 * height;
            // Body columns: a 35-unit area column, five 105-unit correction columns under one
            // "回弹值" heading, then converted strength, correction, area strength, and a statistics
            // column from num23 to the right margin.
            int num19 = x + 0x23;
            int num20 = num19 + (5 * num5);
            int num21 = num20 + num5;
            int num22 = num21 + num5;
            int num23 = num22 + num5;
            base.DrawText(graphics, new Rectangle(x, num10, num19 - x, 2 * height), font2, brush, "测\n区", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, num10, num19 - x, 2 * height));
            base.DrawText(graphics, new Rectangle(num19, num10, 5 * num5, height), font2, brush, "回弹值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19, num10, 5 * num5, height));
            base.DrawText(graphics, new Rectangle(num20, num10, num21 - num20, 2 * height), font2, brush, "测区强度\n换算值(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, num10, num21 - num20, 2 * height));
            // The correction column shows the pumping correction only when pumping correction is
            // enabled and XinModify is at or below zero. Otherwise it shows the comparison
            // correction, labelled as a coefficient in modify mode 1 and as an MPa value in any
            // other mode. flag2 carries that choice into the row loop.
            bool flag = prj.IsDisablePumpingCorrection();
            bool flag2 = false;
            if (!flag && (part.XinModify <= 0.0))
            {
                personString = "泵送\n修正值";
                flag2 = true;
            }
            else if (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyCoef)
            {
                personString = "比对修\n正系数";
            }
            else
            {
                personString = "比对修\n正值(MPa)";
            }
            base.DrawText(graphics, new Rectangle(num21, num10, num22 - num21, 2 * height), font2, brush, personString, Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num21, num10, num22 - num21, 2 * height));
            base.DrawText(graphics, new Rectangle(num22, num10, num23 - num22, 2 * height), font2, brush, "测区强\n度值(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num22, num10, num23 - num22, 2 * height));
            base.DrawText(graphics, new Rectangle(num23, num10, right - num23, 2 * height), font2, brush, "强度计算\n(MPa)", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num23, num10, right - num23, 2 * height));
            // The header's second row starts one row down. The five sub-headings there sit under
            // the single-row "回弹值" heading, while the other headings span both rows.
            num10 += height;
            base.DrawText(graphics, new Rectangle(num19, num10, num5, height), font2, brush, "测区平均值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19, num10, num5, height));
            base.DrawText(graphics, new Rectangle(num19 + num5, num10, num5, height), font2, brush, "角度修正值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19 + num5, num10, num5, height));
            base.DrawText(graphics, new Rectangle(num19 + (2 * num5), num10, num5, height), font2, brush, "角度修正后", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19 + (2 * num5), num10, num5, height));
            base.DrawText(graphics, new Rectangle(num19 + (3 * num5), num10, num5, height), font2, brush, "浇筑面修正值", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19 + (3 * num5), num10, num5, height));
            base.DrawText(graphics, new Rectangle(num19 + (4 * num5), num10, num5, height), font2, brush, "浇筑面修正后", Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num19 + (4 * num5), num10, num5, height));
            num10 += height;
            // num24 is the bottom of the full-size body. The statistics block and the remarks row
            // are placed relative to it.
            int num24 = num10 + (this._areaCountOfPage * 2) * height;
            // The extra rectangle from num22 rightward draws a full-height divider. The statistics
            // column gets no per-row lines, so it reads as one tall cell.
            graphics.DrawRectangle(pen, new Rectangle(num22, num10, right - num22, (this._areaCountOfPage * 2) * height));
            graphics.DrawRectangle(pen, new Rectangle(x, num10, right - x, (this._areaCountOfPage * 2) * height));
            for (int k = 0; k < this._areaCountOfPage; k++)
            {
                personString = string.Format("{0}", num12 + 1);
                base.DrawText(graphics, new Rectangle(x, num10, num19 - x, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x, num10, num19 - x, 2 * height));
                CAreaData data2 = new CAreaData();
                data2 = part.GetArea(num12);
                if (data2.AveVal <= 0.01)
                {
                    personString = "--";
                }
                else
                {
                    personString = data2.AveVal.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num19, num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num19, num10, num5, 2 * height));
                // Corrections within 0.01 of zero in either direction print "--". Running totals
                // below print "--" only when they are at or below 0.01, so negative corrections
                // still show.
                if (Math.Abs(data2.AngleModifyVal) <= 0.01)
                {
                    personString = "--";
                }
                else
                {
                    personString = data2.AngleModifyVal.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num19 + num5, num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num19 + num5, num10, num5, 2 * height));
                // Running total: average plus angle correction. For example, 35.2 + (-2.1) = 33.1,
                // and the next total adds the side correction, so 33.1 + 1.0 = 34.1.
                if ((data2.AveVal + data2.AngleModifyVal) <= 0.01)
                {
                    personString = "--";
                }
                else
                {
                    personString = (data2.AveVal + data2.AngleModifyVal).ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num19 + (2 * num5), num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num19 + (2 * num5), num10, num5, 2 * height));
                if (Math.Abs(data2.SideModifyVal) <= 0.01)
                {
                    personString = "--";
                }
                else
                {
                    personString = data2.SideModifyVal.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num19 + (3 * num5), num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num19 + (3 * num5), num10, num5, 2 * height));
                if (((data2.AveVal + data2.AngleModifyVal) + data2.SideModifyVal) <= 0.01)
                {
                    personString = "--";
                }
                else
                {
                    personString = ((data2.AveVal + data2.AngleModifyVal) + data2.SideModifyVal).ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num19 + (4 * num5), num10, num5, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num19 + (4 * num5), num10, num5, 2 * height));
                // The mask constants flag strengths that fall outside the curve's range. They
                // print as the member's csMinStrength or csMaxStrength text. The non-positive
                // check runs first, so a mask is only recognised when it is positive.
                if (data2.AreaStrength <= 0.0)
                {
                    personString = "--";
                }
                else if (data2.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    personString = part.csMinStrength;
                }
                else if (data2.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    personString = part.csMaxStrength;
                }
                else
                {
                    personString = data2.AreaStrength.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num20, num10, num21 - num20, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num20, num10, num21 - num20, 2 * height));
                if (flag2)
                {
                    if (Math.Abs(data2.PumpModifyVal) <= 0.01)
                    {
                        personString = "--";
                    }
                    else
                    {
                        personString = data2.PumpModifyVal.ToString("N1");
                    }
                }
                else if ((data2.XinModifyVal == CPartData.NullModify) || (prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone))
                {
                    personString = "--";
                }
                else
                {
                    personString = data2.XinModifyVal.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num21, num10, num22 - num21, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num21, num10, num22 - num21, 2 * height));
                if (data2.AreaStrengthHS <= 0.0)
                {
                    personString = "--";
                }
                else if (data2.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                {
                    personString = part.csMinStrength;
                }
                else if (data2.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                {
                    personString = part.csMaxStrength;
                }
                else
                {
                    personString = data2.AreaStrengthHS.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num22, num10, num23 - num22, 2 * height), font2, brush, personString, Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num22, num10, num23 - num22, 2 * height));
                num12++;
                num10 += 2 * height;
                if (num12 >= part.AreaCount)
                {
                    break;
                }
            }
            this._pageInPartOffSet++;
            num10 = num24;
            // The statistics sit at fixed offsets above the body bottom. With a 440-unit body (20
            // rows of 22), "n=" lies two rows below the top, then the average, standard deviation,
            // minimum and estimated strength follow every four rows, the last filling the bottom
            // two rows. n is the member's total area count, not the count on this sheet.
            base.DrawText(graphics, new Rectangle(num23, num10 - (0x12 * height), right - num23, 2 * height), font2, brush, "n=" + part.AreaCount.ToString(), Alignment.Center);
            if (part.PartAve < 0)
            {
                personString = "---";
            }
            else
            {
                personString = part.PartAve.ToString();
            }
            // The symbol images are embedded resources looked up by their full manifest name, so
            // the "PrintModule.res." prefix and file names must match the embedded names exactly.
            // Each is drawn 20 x 20 and inset 8 units inside its 44-unit row.
            System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.AVE.bmp");
            Image image = Image.FromStream(stream);
            graphics.DrawImage(image, num23, (num10 - (14 * height)) + 8, 20, 20);
            image.Dispose();
            stream.Dispose();
            // The three leading spaces push the "=value" text past the 20-unit symbol drawn at the
            // same left edge.
            base.DrawText(graphics, new Rectangle(num23, num10 - (14 * height), right - num23, 2 * height), font2, brush, "   =" + personString, Alignment.Left);
            if (part.PartSD < 0)
            {
                personString = "---";
            }
            else
            {
                personString = part.PartSD.ToString();
            }
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.STANDDEV.bmp");
            image = Image.FromStream(stream);
            graphics.DrawImage(image, num23, (num10 - (10 * height)) + 8, 20, 20);
            image.Dispose();
            stream.Dispose();
            base.DrawText(graphics, new Rectangle(num23, num10 - (10 * height), right - num23, 2 * height), font2, brush, "   =" + personString, Alignment.Left);
            if (part.PartMin < 0)
            {
                personString = "---";
            }
            else
            {
                personString = part.PartMin.ToString();
            }
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MIN.jpg");
            image = Image.FromStream(stream);
            graphics.DrawImage(image, num23, (num10 - (6 * height)) + 8, 20, 20);
            image.Dispose();
            stream.Dispose();
            base.DrawText(graphics, new Rectangle(num23, num10 - (6 * height), right - num23, 2 * height), font2, brush, "   =" + personString, Alignment.Left);
            if (part.PartStren < 0)
            {
                personString = "---";
            }
            else
            {
                personString = part.PartStren.ToString();
            }
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.QDZ.jpg");
            image = Image.FromStream(stream);
            graphics.DrawImage(image, num23, (num10 - (2 * height)) + 8, 20, 20);
            image.Dispose();
            stream.Dispose();
            base.DrawText(graphics, new Rectangle(num23, num10 - (2 * height), right - num23, 2 * height), font2, brush, "   =" + personString, Alignment.Left);
            // The remarks row sits directly below the body, in the same position on every
            // second-kind sheet, whatever the number of areas printed.
            base.DrawText(graphics, new Rectangle(x, num10, num19 - x, 2 * height), font2, brush, "备注", Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(x, num10, num19 - x, 2 * height));
            base.DrawText(graphics, new Rectangle(num19, num10, right - num19, 2 * height), font2, brush, part.GetStrings(1), Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num19, num10, right - num19, 2 * height));
            num10 += 2 * height;
            // Only the checker signs the second sheet. It follows the same setting order as the
            // first sheet: typed name, then image, otherwise blank.
            base.DrawText(graphics, new Rectangle(x, num10, 100, height), font2, brush, "校核：", Alignment.Left);
            int num25 = x + 40;
            if (base.GetSetting(4))
            {
                base.DrawText(graphics, new Rectangle(num25, num10, 3 * num5, height), font2, brush, part.GetPersons(5), Alignment.Left);
            }
            else if (base.GetSetting(5))
            {
                base.PrintImage(graphics, num25, num10, part.GetPersonPath(5));
            }
            font.Dispose();
            font2.Dispose();
            format.Dispose();
            font3.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
    }
}
