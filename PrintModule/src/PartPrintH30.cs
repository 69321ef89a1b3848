/*
 * Draws one landscape page of a rebound-hammer raw record for a single structural member into a
 * PrintPageEventArgs, using the base class's DrawText and DrawImage helpers for every cell. The
 * page is laid out top to bottom with a running y coordinate: title lines, three header rows of
 * project and member details, a table of up to ten test areas, an instrument and result block,
 * then the standard, dates, remarks and signers. Print is meant to be called once per page for the
 * same member. _pageInPartOffSet picks which ten areas appear and is advanced after each page,
 * while e.HasMorePages tells the printing loop whether another call is needed. PageOffSet carries
 * a running page number across calls.
 */
namespace PrintModule
{
    using DataModule;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Page format for the landscape record sheet; the constructor fixes ten test areas per page
    /// and transverse printing, and Print renders one page per call.
    /// </summary>
    [Serializable]
    public class PartPrintH30 : PartPrintFormat
    {
        public PartPrintH30()
        {
            // Display name and note text for this format; the note states the print direction.
            this._name = "横向30-浙标2016";
            this._note = "打印方向：横向打印\r\n创建时间：2017-7-12\r\n";
            this._isTransversePrint = true;
            // Ten areas per page drives both the paging arithmetic in Print and the height of the
            // area table, so changing it resizes the table and moves the footer with it.
            this._areaCountOfPage = 10;
            this.PageOffSet = 1;
            this.TotalPageCount = 1;
            // An offset of 0 makes the first Print call begin with the member's first area.
            this.PageInPartOffSet = 0;
        }

        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int num18;
            int left = e.MarginBounds.Left;
            int num10 = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            // Layout units match MarginBounds (hundredths of an inch). single is the height of
            // every ordinary row (25), num2 the height of the two title lines (30), and num7 the
            // base column width (32), of which most cell widths are multiples.
            int single = 0x19;
            int num2 = 30;
            int num7 = 0x20;
            // num6 is the usable page width; full-width cells and the table frame span it.
            int num6 = right - left;
            Graphics graphics = e.Graphics;
            Font font = new Font("宋体", 16f, FontStyle.Bold);
            Font font2 = new Font("宋体", 11f);
            Font font3 = new Font("宋体", 12f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            int x = left;
            int y = num10;
            // First title line is BaseUnitTable.Field_Name centred across the full width; the
            // second is the sheet title.
            base.DrawText(graphics, new Rectangle(x, y, num6, num2), font3, brush, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            y += num2;
            base.DrawText(graphics, new Rectangle(x, y, num6, num2), font, brush, "回弹法检测泵送混凝土抗压强度原始记录表", PartPrintFormat.Alignment.Center);
            y += num2;
            // Column edges of the area table, measured from the left margin with num7 = 32: num17
            // = x+50 after the 50-wide area-number column, num4 = num17+512 after sixteen 32-wide
            // reading cells, num12 = num4+64 after the Rm column, and num11 = num12+192 after
            // three 48-wide carbonation cells and the dm cell. The strength column takes what
            // remains up to right. num5 ends the 100-wide date label.
            int num5 = x + 100;
            int num17 = x + 50;
            int num4 = num17 + (num7 * 0x10);
            int num12 = num4 + (num7 * 2);
            int num11 = num12 + (num7 * 6);
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            base.DrawText(graphics, new Rectangle(x, y, num5 - x, single), font2, brush, "浇筑日期", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, num5 - x, single));
            string str10 = "";
            DateTime now = DateTime.Now;
            // A null PourTime shows "--"; otherwise the date is written as year年month月day日 without
            // leading zeros.
            if (!part.PourTime.HasValue)
            {
                str10 = "--";
            }
            else
            {
                now = part.PourTime.Value;
                str10 = now.ToString("yyyy年M月d日");
            }
            base.DrawText(graphics, new Rectangle(num5, y, 10 * num7, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num5, y, 10 * num7, single));
            // num20 and num15 are a moving cell left edge and width reused on every row; each cell
            // advances num20 by the previous width, and the last cell of a row takes right - num20
            // so every row ends exactly at the right margin.
            int num20 = num5 + (10 * num7);
            int num15 = 150;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "记录编号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            // GetStrings(2) fills the value cell after the record-number label.
            str10 = part.GetStrings(2);
            num20 += num15;
            num15 = 8 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            // num16 is the index of the first area on this page: the page offset times ten, so
            // offset 2 starts at area index 20.
            int num16 = this._pageInPartOffSet * this.AreaCountOfPage;
            // Another page is requested while this page's offset is below the last page index
            // (AreaCount-1)/10. With 23 areas the last index is 2, so offsets 0 and 1 set
            // HasMorePages and offset 2 clears it; with exactly 10 areas only offset 0 is printed.
            if (this.PageInPartOffSet < ((part.AreaCount - 1) / this.AreaCountOfPage))
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // num23 is the member's page count, e.g. 23 areas gives 22/10 + 1 = 3.
            int num23 = ((part.AreaCount - 1) / this.AreaCountOfPage) + 1;
            str10 = "";
            // The page label appears only when TableSets[1] is set and either the member spans
            // several pages or TableSets[0] is clear. It reads "共{total}页 第{n}页" (total pages,
            // page n) from TotalPageCount and PageOffSet + 1, then advances PageOffSet so the next
            // labelled page gets the next number; when not drawn, PageOffSet stays and the cell is
            // framed but empty.
            if (((num23 > 1) || !this.TableSets[0]) && this.TableSets[1])
            {
                str10 = string.Format("共{0}页 第{1}页", this.TotalPageCount, this.PageOffSet + 1);
                int num = this.PageOffSet;
                this.PageOffSet = num + 1;
            }
            num20 += num15;
            num15 = right - num20;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, str10, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            y += single;
            num20 = x;
            num15 = 100;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "委托单位", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            // GetBasicString(1) fills the cell after the commissioning-party label.
            str10 = prj.GetBasicString(1);
            num20 += num15;
            num15 = 10 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            num20 += num15;
            num15 = 150;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "工程名称", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            str10 = prj.PrjName;
            num20 += num15;
            num15 = right - num20;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            y += single;
            num20 = x;
            num15 = 100;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "监理单位", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            // GetBasicString(9) fills the cell after the supervision-unit label.
            str10 = prj.GetBasicString(9);
            num20 += num15;
            num15 = 10 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            num20 += num15;
            num15 = 150;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "构件名称及轴线编号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            str10 = part.PartName;
            num20 += num15;
            num15 = right - num20;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            y += single;
            // A single outer frame covers two header rows plus ten data rows, 12 × 25 = 300 high,
            // so the grid keeps full height even on a last page with fewer areas.
            graphics.DrawRectangle(pen, new Rectangle(x, y, num6, (this._areaCountOfPage + 2) * single));
            base.DrawText(graphics, new Rectangle(x, y, 50, 2 * single), font2, brush, "测区", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, 50, 2 * single));
            // First header row: the area column spans two rows, "rebound values" heads the sixteen
            // reading columns, Rm spans two rows, and the carbonation heading covers four 48-wide
            // cells.
            base.DrawText(graphics, new Rectangle(num17, y, num7 * 0x10, single), font2, brush, "回           弹           值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num17, y, num7 * 0x10, single));
            base.DrawText(graphics, new Rectangle(num4, y, num7 * 2, 2 * single), font2, brush, "Rm", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num4, y, num7 * 2, 2 * single));
            base.DrawText(graphics, new Rectangle(num12, y, num7 * 6, single), font2, brush, "碳化深度di(mm)", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num12, y, num7 * 6, single));
            // Sub-headers 1 to 3 sit at num12 + i*48; multiplying before dividing by 2 keeps the
            // offsets exact for num7 = 32, and the dm cell follows at num12 + 144.
            for (int i = 0; i < 3; i++)
            {
                string str3 = string.Format("{0}", i + 1);
                base.DrawText(graphics, new Rectangle(num12 + ((i * num7) * 3) / 2, y + single, (num7 * 3) / 2, single), font2, brush, str3, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num12 + ((i * num7) * 3) / 2, y + single, (num7 * 3) / 2, single));
            }
            base.DrawText(graphics, new Rectangle(num12 + ((num7 * 9) / 2), y + single, (num7 * 3) / 2, single), font2, brush, "dm", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num12 + ((num7 * 9) / 2), y + single, (num7 * 3) / 2, single));
            base.DrawText(graphics, new Rectangle(num11, y, right - num11, single), font2, brush, "强度换算值(MPa)", PartPrintFormat.Alignment.Center);
            // The strength column heading has text in the first row and the embedded Fcuci0 bitmap
            // in the second, framed as one two-row cell. The resource name must match the embedded
            // resource exactly, or GetManifestResourceStream returns null and loading the image
            // fails.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Fcuci0.bmp");
            Image bitmap = Image.FromStream(stream);
            base.DrawImage(graphics, bitmap, new Rectangle(num11, y + single, right - num11, single), 4, 0);
            bitmap.Dispose();
            stream.Dispose();
            graphics.DrawRectangle(pen, new Rectangle(num11, y, right - num11, 2 * single));
            y += single;
            // The second header row numbers the sixteen reading columns 1 to 16.
            for (int j = 0; j < 0x10; j++)
            {
                string str2 = string.Format("{0}", j + 1);
                base.DrawText(graphics, new Rectangle(num17 + (j * num7), y, num7, single), font2, brush, str2, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num17 + (j * num7), y, num7, single));
            }
            y += single;
            // num8 fixes where the footer starts, ten rows below the first data row, no matter how
            // many rows get filled, because the loop can stop early.
            int num8 = y + (this._areaCountOfPage * single);
            for (int k = 0; k < this._areaCountOfPage; k++)
            {
                // The row label is the 1-based area number across the whole member, so the first
                // row of the third page reads 21.
                string str = string.Format("{0}", num16 + 1);
                base.DrawText(graphics, new Rectangle(x, y, 50, single), font2, brush, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(x, y, 50, single));
                CAreaData data = new CAreaData();
                data = part.GetArea(num16);
                for (int m = 0; m < 0x10; m++)
                {
                    // A negative reading is shown as "--"; any other value is printed as an
                    // integer.
                    if (data.GetRebondDataAt(m) < 0)
                    {
                        str = "--";
                    }
                    else
                    {
                        num18 = data.GetRebondDataAt(m);
                        str = num18.ToString();
                    }
                    base.DrawText(graphics, new Rectangle(num17 + (m * num7), y, num7, single), font2, brush, str, PartPrintFormat.Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(num17 + (m * num7), y, num7, single));
                }
                // An average at or below 0.01 counts as absent; otherwise it prints with one
                // decimal, e.g. 36.27 becomes "36.3".
                if (data.AveVal <= 0.01)
                {
                    str = "--";
                }
                else
                {
                    str = data.AveVal.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num4, y, num7 * 2, single), font2, brush, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num4, y, num7 * 2, single));
                for (int n = 0; n < 3; n++)
                {
                    // Carbonation depths of zero or more print with two decimals and negatives
                    // show "--"; the average cell uses the text GetAveCarb returns as is.
                    if (data.GetCarbDataAt(n) >= 0.0)
                    {
                        str = data.GetCarbDataAt(n).ToString("N2");
                    }
                    else
                    {
                        str = "--";
                    }
                    base.DrawText(graphics, new Rectangle(num12 + ((n * num7) * 3) / 2, y, (num7 * 3) / 2, single), font2, brush, str, PartPrintFormat.Alignment.Center);
                    graphics.DrawRectangle(pen, new Rectangle(num12 + ((n * num7) * 3) / 2, y, (num7 * 3) / 2, single));
                }
                str = data.GetAveCarb();
                base.DrawText(graphics, new Rectangle(num12 + ((num7 * 9) / 2), y, (num7 * 3) / 2, single), font2, brush, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num12 + ((num7 * 9) / 2), y, (num7 * 3) / 2, single));
                // Strength text is chosen in order: zero or negative shows "--"; an exact match
                // with Configuration.STRENGTH_MIN_MASK or STRENGTH_MAX_MASK substitutes the part's
                // csMinStrength or csMaxStrength text; anything else prints with one decimal. The
                // mask tests use ==, so they only fire when AreaStrength holds exactly the
                // Configuration value.
                if (data.AreaStrength <= 0.0)
                {
                    str = "--";
                }
                else 
                if (data.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    str = part.csMinStrength;
                }
                else if (data.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    str = part.csMaxStrength;
                }
                else
                {
                    str = data.AreaStrength.ToString("N1");
                }
                base.DrawText(graphics, new Rectangle(num11, y, right - num11, single), font2, brush, str, PartPrintFormat.Alignment.Center);
                graphics.DrawRectangle(pen, new Rectangle(num11, y, right - num11, single));
                // Moves to the next area and stops once the member has none left, leaving the
                // remaining rows of the last page empty inside the outer frame.
                num16++;
                y += single;
                if (num16 >= part.AreaCount)
                {
                    break;
                }
            }
            // Advancing the field here is what makes the next Print call start with the next ten
            // areas.
            this._pageInPartOffSet++;
            // Jumping to num8 rather than continuing from y keeps the footer in the same place on
            // every page.
            y = num8;
            // Instrument block, three rows high: a vertical label, then the certificate number
            // from GetStrings(0x13) in a two-row cell and the instrument number from
            // GetStrings(10) on the third row, both value cells 5*num7 = 160 wide.
            base.DrawText(graphics, new Rectangle(x, y, num7, 3 * single), font2, brush, "回\n弹\n仪", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(x, y, num7, 3 * single));
            num20 = x + num7;
            num15 = 3 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, 2 * single), font2, brush, "检定证号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, 2 * single));
            str10 = part.GetStrings(0x13);
            num15 = 5 * num7;
            base.DrawText(graphics, new Rectangle(num20 + (3 * num7), y, num15, 2 * single), font2, brush, str10, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20 + (3 * num7), y, num15, 2 * single));
            num15 = 3 * num7;
            base.DrawText(graphics, new Rectangle(num20, y + (2 * single), num15, single), font2, brush, "编　　号", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y + (2 * single), num15, single));
            str10 = part.GetStrings(10);
            num20 += num15;
            num15 = 5 * num7;
            base.DrawText(graphics, new Rectangle(num20, y + (2 * single), num15, single), font2, brush, str10, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y + (2 * single), num15, single));
            num20 += num15;
            num15 = 3 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, 3 * single), font2, brush, "混凝土强度\n设计等级", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, 3 * single));
            // A design class of 0 is printed as a backslash, any other value as its number.
            if (part.DesignClass == 0)
            {
                str10 = @"\";
            }
            else
            {
                str10 = part.DesignClass.ToString();
            }
            num20 += num15;
            num15 = 2 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, 3 * single), font2, brush, str10, PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, 3 * single));
            num20 += num15;
            num15 = 2 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, 3 * single), font2, brush, "计算\n结果", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, 3 * single));
            num20 += num15;
            // The result cell is 8*num7 = 256 wide. Three embedded images supply the symbol on
            // each row, and the values are drawn as overlapping text starting 32 in on the first
            // two rows and 128 in on the third, so the text lands after each image.
            // GetResultString(1) and (0) get an MPa suffix; GetResultString(3) does not.
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MFcuc.bmp");
            bitmap = Image.FromStream(stream);
            base.DrawImage(graphics, bitmap, new Rectangle(num20, y, 2 * num7, single), 4, 0);
            bitmap.Dispose();
            stream.Dispose();
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.SFcuc.bmp");
            bitmap = Image.FromStream(stream);
            base.DrawImage(graphics, bitmap, new Rectangle(num20, y + single, 2 * num7, single), 4, 0);
            bitmap.Dispose();
            stream.Dispose();
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Func.jpg");
            bitmap = Image.FromStream(stream);
            base.DrawImage(graphics, bitmap, new Rectangle(num20, y + (2 * single), 4 * num7, single), 4, 0);
            bitmap.Dispose();
            stream.Dispose();
            str10 = string.Format("   = {0}(MPa) ", part.GetResultString(1));
            base.DrawText(graphics, new Rectangle(num20 + num7, y, 2 * num7, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            str10 = string.Format("   = {0}", part.GetResultString(3));
            base.DrawText(graphics, new Rectangle(num20 + num7, y + single, 2 * num7, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            str10 = string.Format(" = {0}(MPa)", part.GetResultString(0));
            base.DrawText(graphics, new Rectangle(num20 + (4 * num7), y + (2 * single), 2 * num7, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            num15 = 8 * num7;
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, 3 * single));
            num20 += num15;
            // num19 records where the calibration block begins so the temperature row below can
            // span from there to the right margin.
            int num19 = num20;
            num15 = 2 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, 2 * single), font2, brush, "回弹仪\n率定值", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, 2 * single));
            num20 += num15;
            num15 = 2 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "检测前", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            base.DrawText(graphics, new Rectangle(num20, y + single, num15, single), font2, brush, "检测后", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y + single, num15, single));
            num20 += num15;
            num15 = right - num20;
            // GetStrings(0x10) and GetStrings(0x11) fill the before-test and after-test
            // calibration cells.
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, part.GetStrings(0x10), PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            base.DrawText(graphics, new Rectangle(num20, y + single, num15, single), font2, brush, part.GetStrings(0x11), PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y + single, num15, single));
            num15 = right - num19;
            // The temperature row holds its label and GetStrings(3) in one left-aligned cell.
            base.DrawText(graphics, new Rectangle(num19, y + (2 * single), num15, single), font2, brush, "检测环境温度：" + part.GetStrings(3), PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num19, y + (2 * single), num15, single));
            y += 3 * single;
            num20 = x;
            // num15 stays 3*num7 = 96 for the rest of the footer: label cells are 96 wide and the
            // standard name cell five times that, 480.
            num15 = 3 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "执行标准", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            num20 += num15;
            base.DrawText(graphics, new Rectangle(num20, y, num15 * 5, single), font2, brush, prj.GetSpecName(0), PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15 * 5, single));
            num20 += 5 * num15;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "检测日期", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            now = DateTime.Now;
            // A null TestTime shows "--"; otherwise the date is followed by an age note only when
            // Days is positive, e.g. Days = 28 appends "(龄期:28天)".
            if (!part.TestTime.HasValue)
            {
                str10 = "--";
            }
            else
            {
                now = part.TestTime.Value;
                str10 = now.ToString("yyyy年M月d日");
                if (part.Days > 0)
                {
                    str10 = str10 + string.Format("(龄期:{0}天)", part.Days);
                }
            }
            num20 += num15;
            base.DrawText(graphics, new Rectangle(num20, y, right - num20, single), font2, brush, str10, PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, right - num20, single));
            y += single;
            num20 = x;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "备注", PartPrintFormat.Alignment.Center);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, num15, single));
            num20 += num15;
            // GetStrings(1) fills the remarks row.
            base.DrawText(graphics, new Rectangle(num20, y, right - num20, single), font2, brush, part.GetStrings(1), PartPrintFormat.Alignment.Left);
            graphics.DrawRectangle(pen, new Rectangle(num20, y, right - num20, single));
            y += single;
            // Signature row: four 64-wide labels (tested, recorded, calculated, checked), each
            // followed by a 192-wide gap whose left edge is saved in num14, num9, num22 and num24
            // for the name or image.
            num20 = x;
            num15 = 2 * num7;
            int num13 = 6 * num7;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "检测：", PartPrintFormat.Alignment.Left);
            num20 += num15;
            int num14 = num20;
            num20 += num13;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "记录：", PartPrintFormat.Alignment.Left);
            num20 += num15;
            int num9 = num20;
            num20 += num13;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "计算：", PartPrintFormat.Alignment.Left);
            num20 += num15;
            int num22 = num20;
            num20 += num13;
            base.DrawText(graphics, new Rectangle(num20, y, num15, single), font2, brush, "复核：", PartPrintFormat.Alignment.Left);
            num20 += num15;
            int num24 = num20;
            // Setting 4 prints signer names as text and takes priority; setting 5 is checked only
            // when 4 is off and prints images from person paths; with neither, the gaps stay
            // blank. Person indices 0, 4, 6 and 1 fill the four slots in label order.
            if (base.GetSetting(4))
            {
                base.DrawText(graphics, new Rectangle(num14, y, num13, single), font2, brush, part.GetPersons(0), PartPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num9, y, num13, single), font2, brush, part.GetPersons(4), PartPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num22, y, num13, single), font2, brush, part.GetPersons(6), PartPrintFormat.Alignment.Left);
                base.DrawText(graphics, new Rectangle(num24, y, num13, single), font2, brush, part.GetPersons(1), PartPrintFormat.Alignment.Left);
            }
            else if (base.GetSetting(5))
            {
                base.PrintImage(graphics, num14, y, part.GetPersonPath(0));
                base.PrintImage(graphics, num9, y, part.GetPersonPath(4));
                base.PrintImage(graphics, num22, y, part.GetPersonPath(6));
                base.PrintImage(graphics, num24, y, part.GetPersonPath(1));
            }
            // The fonts, brush, pen and string format are created on every call, so they are
            // released here before the page ends.
            font.Dispose();
            font2.Dispose();
            font3.Dispose();
            brush.Dispose();
            pen.Dispose();
            format.Dispose();
        }
    }
}
