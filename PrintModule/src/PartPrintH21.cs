/*
 * Draws one landscape page of a rebound-hammer concrete strength record into the
 * PrintPageEventArgs handed to each PrintPage call. The layout has four parts: a heading, a
 * six-row grid of project and sample fields, a ten-row table of test areas with corrections, and a
 * footer with equipment fields and signatures. Print reads areas starting at `_pageInPartOffSet *
 * AreaCountOfPage`, then advances that offset. It also sets HasMorePages, so the printing loop
 * keeps calling it until every area of the part has been drawn. Because each page depends on that
 * offset, calls must arrive in page order, starting from the offset the constructor sets.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Page layout for a part whose areas are laid out ten to a page, with column positions fixed
    /// as pixel offsets from the left margin.
    /// </summary>
    [Serializable]
    public class PartPrintH21 : PartPrintFormat
    {
        public PartPrintH21() 
        {
            // `_name` and `_note` are descriptive text for this layout.
            _name = "横向21-福建厦门";
            _note = "打印方向：横向打印\r\n创建时间：2013-10-24\r\n";
            _isTransversePrint = true;
            // Ten areas per page fixes both the height of the data table and the stride Print uses
            // to slice a part's areas into pages.
            _areaCountOfPage = 10;

            // PageOffSet feeds the page-number label, and TotalPageCount is its denominator.
            // PageInPartOffSet starts at zero, so the first call prints areas 0 to 9.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            // The content starts 30 pixels above the top margin to win vertical room for the tall
            // table.
            int top = e.MarginBounds.Top - 30;
            int right = e.MarginBounds.Right;
            // `hl` is the standard row height, `hl2` is the taller heading row height, and `wl` is
            // the width of one rebound-reading cell; every rectangle below is built from these.
            int hl = 25;
            int hl2 = 30;
            int wl = 27;
            int width = right - left;
            string strT;

            Graphics gLarge = e.Graphics;
            Font fontLarge = new Font("宋体", 16, FontStyle.Bold);
            Font font = new Font("宋体", 10);
            Font fontH = new Font("宋体", 12);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            int x = left;
            int y = top;
            // `iod` is the index of the first area on this page; on the third page it is 2 * 10 =
            // 20, so the rows show areas 21 to 30.
            int iod = this._pageInPartOffSet * this.AreaCountOfPage;

            // `(AreaCount - 1) / AreaCountOfPage` is the zero-based index of the last page. For 25
            // areas it is 2, so pages 0 and 1 request another page and page 2 ends the job. For 10
            // areas it is 0, giving a single page.
            if (this.PageInPartOffSet < (part.AreaCount - 1) / this.AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            DrawText(gLarge, new Rectangle(x, y, width, hl2), fontH, brush, BaseUnitTable.Field_Name, Alignment.Center);

            // Same arithmetic plus one gives the page count: 25 areas give 3 pages, 10 areas give
            // 1.
            int pagecount = (part.AreaCount - 1) / this.AreaCountOfPage + 1;

            // The two ifs nest without braces. The page label is drawn only when TableSets[1] is
            // set and either the part spans several pages or TableSets[0] is off. PageOffSet
            // advances only when the label is drawn.
            if(pagecount > 1 || !this.TableSets[0])
            if (this.TableSets[1])
            {
                strT = string.Format("第{0}页/共{1}页", PageOffSet+1, this.TotalPageCount);
                // The page number sits 40 pixels above the heading row, at the right edge.
                DrawText(gLarge, new Rectangle(right - 300, y-40, 300, hl), font, brush, strT, Alignment.Right);
                PageOffSet++;
            }

            y += hl2;
            DrawText(gLarge, new Rectangle(x, y, width, hl2), fontLarge, brush, "回弹法检测混凝土抗压强度原始记录", Alignment.Center);

            y += hl2;
            string s = "";
            // 绘制表格头部
            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            // The report code from the part is centred under the title as the record number.
            DrawText(gLarge, new Rectangle(x, y, width, hl), font, brush, string.Format("检验编号:HHT第({0})号", part.GetStrings((int)CPartData.PartTag.PT_RPTCODE)), Alignment.Center);
            y += hl;
            // Column edges of the info grid, measured from the left margin: x1 = +90, x2 = +290,
            // x3 = +370, x4 = +490, x5 = +570, x6 = +720, x7 = +800. Labels go in the narrow cells
            // and values in the wide ones.
            int x1 = x + 90;
            int x2 = x1 + 200;
            int x3 = x2 + 80;
            int x4 = x3 + 120;
            int x5 = x4 + 80;
            int x6 = x5 + 150;
            int x7 = x6 + 80;

            // Six full-width row outlines form the grid. The vertical blocks below have different
            // heights so that later rows can merge cells.
            for (int i = 0; i < 6; i++)
            {
                gLarge.DrawRectangle(pen, new Rectangle(x, y + i * hl, width, hl));
            }
            // The label column spans all six rows. The x2–x3 block spans five, because row six's
            // value runs from x1 to the right edge. The x4–x5 block spans three, because rows four
            // and five merge across it. The x6–x7 block spans four, because row five merges from
            // x3 to the right edge.
            gLarge.DrawRectangle(pen, new Rectangle(x, y, x1 - x, 6 * hl));
            gLarge.DrawRectangle(pen, new Rectangle(x2, y, x3 - x2, 5 * hl));
            gLarge.DrawRectangle(pen, new Rectangle(x4, y, x5 - x4, 3 * hl));
            gLarge.DrawRectangle(pen, new Rectangle(x6, y, x7 - x6, 4 * hl));

            DrawText(gLarge, new Rectangle(x, y, x1 - x, hl), font, brush, "工程名称", Alignment.Center);
            DrawText(gLarge, new Rectangle(x1, y, x2 - x1, hl), font, brush, prj.PrjName, Alignment.Left);
            DrawText(gLarge, new Rectangle(x2, y, x3 - x2, hl), font, brush, "委托编号", Alignment.Center);
            DrawText(gLarge, new Rectangle(x3, y, x4 - x3, hl), font, brush, prj.GetBasicString((int)CProject.PB.PB_WTDH), Alignment.Left);
            DrawText(gLarge, new Rectangle(x4, y, x5 - x4, hl), font, brush, "样品说明", Alignment.Center);
            DrawText(gLarge, new Rectangle(x5, y, x6 - x5, hl), font, brush, prj.GetBasicString((int)CProject.PB.PB_YPSM), Alignment.Left);
            DrawText(gLarge, new Rectangle(x6, y, x5 - x4, hl), font, brush, "检验日期", Alignment.Center);
            DateTime dt;
            // A missing test date prints as dashes; otherwise the date is shown as year, month and
            // day with no leading zeros.
            if (!part.TestTime.HasValue)
            {
                s = "----";
            }
            else
            {
                dt = part.TestTime.Value;
                s = dt.ToString("yyyy年M月d日");
            }
            DrawText(gLarge, new Rectangle(x7, y, right - x7, hl), font, brush, s, Alignment.Left);

            y += hl;
            DrawText(gLarge, new Rectangle(x, y, x1 - x, hl), font, brush, "委托单位", Alignment.Center);
            DrawText(gLarge, new Rectangle(x1, y, x2 - x1, hl), font, brush, prj.GetBasicString((int)CProject.PB.PB_WTDW), Alignment.Left);
            DrawText(gLarge, new Rectangle(x2, y, x3 - x2, hl), font, brush, "报告编号", Alignment.Center);
            DrawText(gLarge, new Rectangle(x3, y, x4 - x3, hl), font, brush, part.GetStrings((int)CPartData.PartTag.PT_RPTCODE), Alignment.Left);
            DrawText(gLarge, new Rectangle(x4, y, x5 - x4, hl), font, brush, "设计等级", Alignment.Center);
            // DC_NULL means no design class is set, so a backslash is printed in place of the enum
            // name.
            if (part.DesignClass == DesignClass.DC_NULL)
                s = "\\";
            else
                s = part.DesignClass.ToString();
            DrawText(gLarge, new Rectangle(x5, y, x6 - x5, hl), font, brush, s, Alignment.Left);
            DrawText(gLarge, new Rectangle(x6, y, x5 - x4, hl), font, brush, "施工日期", Alignment.Center);
            if (!part.PourTime.HasValue)
            {
                s = "----";
            }
            else
            {
                dt = part.PourTime.Value;
                s = dt.ToString("yyyy年M月d日");
            }
            DrawText(gLarge, new Rectangle(x7, y, right - x7, hl), font, brush, s, Alignment.Left);

            y += hl;
            DrawText(gLarge, new Rectangle(x, y, x1 - x, hl), font, brush, "施工单位", Alignment.Center);
            DrawText(gLarge, new Rectangle(x1, y, x2 - x1, hl), font, brush, prj.GetBasicString((int)CProject.PB.PB_SGDW), Alignment.Left);
            DrawText(gLarge, new Rectangle(x2, y, x3 - x2, hl), font, brush, "检测性质", Alignment.Center);
            DrawText(gLarge, new Rectangle(x3, y, x4 - x3, hl), font, brush, prj.GetBasicString((int)CProject.PB.PB_JCXZ), Alignment.Left);
            DrawText(gLarge, new Rectangle(x4, y, x5 - x4, hl), font, brush, "检测依据", Alignment.Center);
            // Entry 3 of the project's specifications is shown as the testing basis.
            s = prj.GetSpecName(3);
            DrawText(gLarge, new Rectangle(x5, y, x6 - x5, hl), font, brush, s, Alignment.Left);
            DrawText(gLarge, new Rectangle(x6, y, x5 - x4, hl), font, brush, "输送方式", Alignment.Center);
            if (part.IsPump)
            {
                s = "泵送";
            }
            else
            {
                s = "非泵送";
            }
            DrawText(gLarge, new Rectangle(x7, y, right - x7, hl), font, brush, s, Alignment.Left);

            y += hl;
            DrawText(gLarge, new Rectangle(x, y, x1 - x, hl), font, brush, "监理单位", Alignment.Center);
            DrawText(gLarge, new Rectangle(x1, y, x2 - x1, hl), font, brush, prj.GetBasicString((int)CProject.PB.PB_JLDW), Alignment.Left);
            DrawText(gLarge, new Rectangle(x2, y, x3 - x2, hl), font, brush, "砼供应商", Alignment.Center);
            // The supplier value spans x3 to x6, which is why the x4–x5 block stops after row
            // three.
            DrawText(gLarge, new Rectangle(x3, y, x6 - x3, hl), font, brush, part.GetStrings((int)CPartData.PartTag.PT_CSGONGYINGSHANG), Alignment.Left);
            DrawText(gLarge, new Rectangle(x6, y, x7 - x6, hl), font, brush, "龄期", Alignment.Center);
            // A zero or negative age prints as dashes rather than a number.
            if (part.Days > 0)
                s = part.Days.ToString();
            else
                s = "--";
            DrawText(gLarge, new Rectangle(x7, y, right - x7, hl), font, brush, s, Alignment.Left);

            y += hl;
            DrawText(gLarge, new Rectangle(x, y, x1 - x, hl), font, brush, "设计单位", Alignment.Center);
            DrawText(gLarge, new Rectangle(x1, y, x2 - x1, hl), font, brush, prj.GetBasicString((int)CProject.PB.PB_SJDW), Alignment.Left);
            DrawText(gLarge, new Rectangle(x2, y, x3 - x2, hl), font, brush, "记录更改", Alignment.Center);
            DrawText(gLarge, new Rectangle(x3, y, right - x3, hl), font, brush, part.GetStrings((int)CPartData.PartTag.PT_JLGG), Alignment.Left);

            y += hl;
            DrawText(gLarge, new Rectangle(x, y, x1 - x, hl), font, brush, "检验设备信息", Alignment.Center);
            DrawText(gLarge, new Rectangle(x1, y, right - x1, hl), font, brush, part.GetStrings((int)CPartData.PartTag.PT_JYSB), Alignment.Left);
            
            y += hl;
            // The data table outline is (10 + 2) rows tall: two header rows plus one row per area
            // slot.
            gLarge.DrawRectangle(pen, new Rectangle(x, y, width, (this._areaCountOfPage+2)*hl));
            // Table column edges from the left margin: acX = +30, titleX = +160, aRue = +190, rX =
            // aRue + 16 * 27 = +622, tnhX = +657, cX = +687, fcqdX = +741, areaX = +816, modX =
            // +891. The last column runs to the right margin.
            int acX = x + 30, titleX = acX + 130, aRue = titleX + 30, rX = aRue + 16 * wl, tnhX = rX + 35, cX = tnhX + 30, fcqdX = cX + 54;
            int areaX = fcqdX + 75, modX = areaX + 75;

            DrawText(gLarge, new Rectangle(x, y, acX - x, 2*hl), font, brush, "序号", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(x, y, acX - x, 2 * hl));
            DrawText(gLarge, new Rectangle(acX, y, titleX - acX, 2 * hl), font, brush, "结构\n部位", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(acX, y, titleX - acX, 2 * hl));
            DrawText(gLarge, new Rectangle(titleX, y, aRue - titleX, 2 * hl), font, brush, "测区", Alignment.Center); 
            gLarge.DrawRectangle(pen, new Rectangle(titleX, y, aRue - titleX, 2 * hl));
            // The readings heading spans from aRue to tnhX, covering the sixteen reading cells and
            // the Rm column that sits beneath it.
            DrawText(gLarge, new Rectangle(aRue, y, tnhX - aRue, hl), font, brush, "回弹值Ri", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(aRue, y, tnhX - aRue, hl));
            // The carbonation heading covers two sub-columns drawn on the second header row: the
            // per-area value and the averaged value.
            DrawText(gLarge, new Rectangle(tnhX, y, fcqdX - tnhX, hl), font, brush, "碳化深度mm", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(tnhX, y, fcqdX - tnhX, hl));
            DrawText(gLarge, new Rectangle(fcqdX, y, areaX - fcqdX, 2*hl), font, brush, "测 区\n强度值", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(fcqdX, y, areaX - fcqdX, 2 * hl));
            // The pump correction columns are used only when the project allows pump correction
            // and the part's XinModify is zero or less. Otherwise the comparison-correction
            // columns are used. The choice is stored in `ispump`, so every data row matches the
            // header.
            bool dispump = prj.IsDisablePumpingCorrection();
            bool ispump = false;

            if (!dispump && part.XinModify <= 0)   //泵送
            {
                DrawText(gLarge, new Rectangle(areaX, y, modX - areaX, 2 * hl), font, brush, "泵送混凝土\n修正值(MPa)", Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(areaX, y, modX - areaX, 2 * hl));
                DrawText(gLarge, new Rectangle(modX, y, right - modX, 2 * hl), font, brush, "泵送混凝土\n修正后(MPa)", Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(modX, y, right - modX, 2 * hl));
                
                ispump = true;
            }
            else
            {
                // Spec modify mode 1 labels the comparison column as a coefficient; any other mode
                // labels it as a value.
                if (prj.GetSpecModifyMode() != CPrjModifyVal.ModifyCoef)
                    DrawText(gLarge, new Rectangle(areaX, y, modX - areaX, 2 * hl), font, brush, "比 对\n修正值", Alignment.Center);
                else
                    DrawText(gLarge, new Rectangle(areaX, y, modX - areaX, 2 * hl), font, brush, "比 对\n修正系数", Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(areaX, y, modX - areaX, 2 * hl));
                DrawText(gLarge, new Rectangle(modX, y, right - modX, 2 * hl), font, brush, "比 对\n修正后", Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(modX, y, right - modX, 2 * hl));
                
            }
            y += hl;
            // The second header row numbers the sixteen reading cells 1 to 16, each `wl` wide.
            for (int i = 0; i < 16; i++)
            {
                s = string.Format("{0}", i + 1);
                DrawText(gLarge, new Rectangle(aRue + i * wl, y, wl, hl), font, brush, s, Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(aRue + i * wl, y, wl, hl));  
            }
            DrawText(gLarge, new Rectangle(rX, y, tnhX - rX, hl), font, brush, "Rm", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(rX, y, tnhX - rX, hl));
            DrawText(gLarge, new Rectangle(tnhX, y, cX - tnhX, hl), font, brush, "di", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(tnhX, y, cX - tnhX, hl));
            DrawText(gLarge, new Rectangle(cX, y, fcqdX - cX, hl), font, brush, "平均值", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(cX, y, fcqdX - cX, hl));
           
            y += hl;

            // `y2` marks where the footer starts, ten rows below the first data row. It is fixed
            // even when the last page holds fewer areas.
            int y2 = y + _areaCountOfPage * hl;

            // The part name fills one cell spanning all ten data rows.
            DrawText(gLarge, new Rectangle(acX, y, titleX- acX, _areaCountOfPage * hl), font, brush, part.PartName, Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(acX, y, titleX - acX, _areaCountOfPage * hl));
            
            // 测区数据 
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // The serial column restarts at 1 on every page, while the area column shows the
                // part-wide number `iod + 1`.
                s = string.Format("{0}", i+1);
                DrawText(gLarge, new Rectangle(x, y, acX - x, hl), font, brush, s, Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(x, y, acX - x, hl));
                s = string.Format("{0}", iod+1);
                DrawText(gLarge, new Rectangle(titleX, y, aRue - titleX, hl), font, brush, s, Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(titleX, y, aRue - titleX, hl));
                CAreaData ad = new CAreaData();
                ad = part.GetArea(iod);

                for (int j = 0; j < 16; j++)
                {
                    // A negative reading means no reading was taken in that cell, shown as dashes.
                    if (ad.GetRebondDataAt(j) <0)
                        s = "--";
                    else
                    {
                        s = ad.GetRebondDataAt(j).ToString();
                    }
                    DrawText(gLarge, new Rectangle(aRue + j * wl, y, wl, hl), font, brush, s, Alignment.Center);

                    gLarge.DrawRectangle(pen, new Rectangle(aRue + j * wl, y, wl, hl));
                }

                // A mean of 0.01 or less is treated as absent. Otherwise it is rounded to one
                // decimal, so 35.26 prints as 35.3.
                if(ad.AveVal <= 0.01)
                    s = "--";
                else
                    s = ad.AveVal.ToString("N1");
                DrawText(gLarge, new Rectangle(rX, y, tnhX - rX, hl), font, brush, s, Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(rX, y, tnhX - rX, hl));
                // The di column always shows this area's own carbonation value.
                s = ad.GetAveCarb();
                DrawText(gLarge, new Rectangle(tnhX, y, cX - tnhX, hl), font, brush, s, Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(tnhX, y, cX - tnhX, hl));

                //碳化深度
                if(part.PartEva == PartEvaluation.PE_JSJB)
                    s = ad.GetAveCarb();
                else
                    s = part.GetAveCarb();

                DrawText(gLarge, new Rectangle(cX, y, fcqdX - cX, hl), font, brush, s, Alignment.Center); //碳化深度
                gLarge.DrawRectangle(pen, new Rectangle(cX, y, fcqdX - cX, hl));

                // Strength zero or below prints as dashes. The two mask constants stand for
                // out-of-range results and print the part's min or max strength text instead of a
                // number.
                if(ad.AreaStrength <= 0)
                    s = "--";
                else if(ad.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    s = part.csMinStrength;
                else if(ad.AreaStrength== Configuration.STRENGTH_MAX_MASK)
                    s = part.csMaxStrength;
                else
                    s = ad.AreaStrength.ToString("N1");
                DrawText(gLarge, new Rectangle(fcqdX, y, areaX - fcqdX, hl), font, brush, s, Alignment.Center);
                gLarge.DrawRectangle(pen, new Rectangle(fcqdX, y, areaX - fcqdX, hl));

                if (ispump) //泵送混凝土
                {
                    // A pump correction within ±0.01 of zero is shown as dashes.
                    if (Math.Abs(ad.PumpModifyVal) <= 0.01)
                        s = "--";
                    else
                        s = ad.PumpModifyVal.ToString("N1");
                    DrawText(gLarge, new Rectangle(areaX, y, modX - areaX, hl), font, brush, s, Alignment.Center);
                    gLarge.DrawRectangle(pen, new Rectangle(areaX, y, modX - areaX, hl));
                    // The corrected strength follows the same rules as the uncorrected strength:
                    // dashes, the min or max text for the mask constants, or one decimal.
                    if(ad.AreaStrengthHS <= 0)
                        s = "--";
                    else if(ad.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        s = part.csMinStrength;
                    else if(ad.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        s = part.csMaxStrength;
                    else
                        s = ad.AreaStrengthHS.ToString("N1");

                    DrawText(gLarge, new Rectangle(modX, y, right - modX, hl), font, brush, s, Alignment.Center);
                    gLarge.DrawRectangle(pen, new Rectangle(modX, y, right - modX, hl));
                }
                else
                {
                    // The comparison correction prints as dashes when the area holds the
                    // NullModify marker or the spec modify mode is 0.
                    if(ad.XinModifyVal == CPartData.NullModify || prj.GetSpecModifyMode() == CPrjModifyVal.ModifyNone)
                        s = "--";
                    else
                        s = ad.XinModifyVal.ToString("N1");

                    DrawText(gLarge, new Rectangle(areaX, y, modX - areaX, hl), font, brush, s, Alignment.Center);
                    gLarge.DrawRectangle(pen, new Rectangle(areaX, y, modX - areaX, hl));
                    if(ad.AreaStrengthHS <= 0)
                        s = "--";
                    else if(ad.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                        s = part.csMinStrength;
                    else if(ad.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                        s = part.csMaxStrength;
                    else
                        s = ad.AreaStrengthHS.ToString("N1");

                    DrawText(gLarge, new Rectangle(modX, y, right - modX, hl), font, brush, s, Alignment.Center);
                    gLarge.DrawRectangle(pen, new Rectangle(modX, y, right - modX, hl));
                }
                iod++;
                y += hl;
                // Drawing stops once the part's last area is drawn, leaving the remaining rows of
                // the last page empty. At least one row is always drawn before this check.
                if (iod >= part.AreaCount) break;
            }

            // Advancing the offset here is what makes the next call print the next ten areas.
            this._pageInPartOffSet++;
            // Resetting `y` to `y2` keeps the footer at the same height whether or not the loop
            // stopped early.
            y = y2;

            DrawText(gLarge, new Rectangle(x, y, titleX - x, hl), font, brush, "侧面状态", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(x, y, titleX - x, hl));
            // Test-side strings 1, 2 and 3 are joined with the Chinese enumeration comma into one
            // side-state line; string 0 is the test angle on the next row.
            s = part.GetTestSideString(1);
            s += string.Format("、{0}、{1}", part.GetTestSideString(2), part.GetTestSideString(3));
            // These value cells run from titleX to eight reading columns past aRue, ending where
            // the instrument label column begins.
            DrawText(gLarge, new Rectangle(titleX, y, aRue - titleX + 8 * wl, hl), font, brush, s, Alignment.Left);
            gLarge.DrawRectangle(pen, new Rectangle(titleX, y, aRue - titleX + 8 * wl, hl));

            DrawText(gLarge, new Rectangle(x, y + hl, titleX - x, hl), font, brush, "测试角度", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(x, y + hl, titleX - x, hl));
            s = part.GetTestSideString(0);
            DrawText(gLarge, new Rectangle(titleX, y + hl, aRue - titleX + 8 * wl, hl), font, brush, s, Alignment.Left);
            gLarge.DrawRectangle(pen, new Rectangle(titleX, y + hl, aRue - titleX + 8 * wl, hl));

            // The third footer row is drawn as empty cells.
            gLarge.DrawRectangle(pen, new Rectangle(x, y + 2 * hl,  titleX - x, hl));
            gLarge.DrawRectangle(pen, new Rectangle(titleX, y + 2 * hl, aRue - titleX + 8 * wl, hl));

            // A narrow vertical label, one `wl` wide and three rows tall, heads the equipment
            // fields. Label cells are three `wl` wide, and value cells run from there to cX.
            DrawText(gLarge, new Rectangle(aRue + 8 * wl, y, wl, 3 * hl), font, brush, "回\n弹\n仪", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(aRue + 8 * wl, y, wl, 3 * hl));
            
            DrawText(gLarge, new Rectangle(aRue + 9 * wl, y, 3 * wl, hl), font, brush, "设备编号", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(aRue + 9 * wl, y, 3 * wl, hl));
            DrawText(gLarge, new Rectangle(aRue + 12 * wl, y, cX-(aRue + 12 * wl), hl), font, brush, part.GetStrings((int)CPartData.PartTag.PT_SBBH), Alignment.Left);

            gLarge.DrawRectangle(pen, new Rectangle(aRue + 12 * wl, y, cX - (aRue + 12 * wl), hl));
            DrawText(gLarge, new Rectangle(aRue + 9 * wl, y+hl, 3 * wl, hl), font, brush, "检定证号", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(aRue + 9 * wl, y+hl, 3 * wl, hl));
            DrawText(gLarge, new Rectangle(aRue + 12 * wl, y+hl, cX - (aRue + 12 * wl), hl), font, brush, part.GetStrings((int)CPartData.PartTag.PT_JDZH), Alignment.Left);
            gLarge.DrawRectangle(pen, new Rectangle(aRue + 12 * wl, y+hl, cX - (aRue + 12 * wl), hl));
            DrawText(gLarge, new Rectangle(aRue + 9 * wl, y+2*hl, 3 * wl, hl), font, brush, "率定值", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(aRue + 9 * wl, y+2*hl, 3 * wl, hl));
            DrawText(gLarge, new Rectangle(aRue + 12 * wl, y+2*hl, cX - (aRue + 12 * wl), hl), font, brush, part.GetStrings((int)CPartData.PartTag.PT_RDZ), Alignment.Left);
            gLarge.DrawRectangle(pen, new Rectangle(aRue + 12 * wl, y+2*hl, cX - (aRue + 12 * wl), hl));
            // The right-hand block, from cX to the right margin, holds a heading, the first
            // person's ID and an empty third row.
            DrawText(gLarge, new Rectangle(cX, y, right - cX, hl), font, brush, "检验人员及资格证号", Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(cX, y, right - cX, hl));
            DrawText(gLarge, new Rectangle(cX, y+hl, right - cX, hl), font, brush, part.GetPersonID(0), Alignment.Center);
            gLarge.DrawRectangle(pen, new Rectangle(cX, y+hl, right - cX, hl));
            gLarge.DrawRectangle(pen, new Rectangle(cX, y+2*hl, right - cX, hl));


            // The signature line sits directly under the three-row footer.
            y += 3*hl;

            // Setting 3 decides whether the reviewer label, and the reviewer's name or image, are
            // printed at all.
            if(GetSetting(3))
                DrawText(gLarge, new Rectangle(x + 10, y, 300, hl), font, brush, "审核：", Alignment.Left);
            DrawText(gLarge, new Rectangle(aRue + 7 * wl, y, 300, hl), font, brush, "试验：", Alignment.Left);
            DrawText(gLarge, new Rectangle(cX, y, 300, hl), font, brush, "记录：", Alignment.Left);

            // Names and images are shifted 40 to 50 pixels right so they sit after their labels.
            int x11 = x + 50;
            int x22 = aRue + 7 * wl + 40;
            int x33 = cX + 40;

            // Setting 4 prints the names of persons 2, 3 and 4 as text. If it is off, setting 5
            // prints their images from stored paths instead. If both are off, only the labels
            // appear.
            if (GetSetting(4))  //文字
            {
                if (GetSetting(3))
                    DrawText(gLarge, new Rectangle(x11, y, 300, hl), font, brush, part.GetPersons(2), Alignment.Left);
                DrawText(gLarge, new Rectangle(x22, y, 300, hl), font, brush, part.GetPersons(3), Alignment.Left);
                DrawText(gLarge, new Rectangle(x33, y, 300, hl), font, brush, part.GetPersons(4), Alignment.Left);
            }
            else if (GetSetting(5)) //图片
            {
                if (GetSetting(3))
                    PrintImage(gLarge, x11, y, part.GetPersonPath(2));
                PrintImage(gLarge, x22, y, part.GetPersonPath(3));
                PrintImage(gLarge, x33, y, part.GetPersonPath(4));

            }

            fontLarge.Dispose();
            font.Dispose();
            fontH.Dispose();
            pen.Dispose();
            brush.Dispose();
            sf.Dispose();

        }
    }
}
