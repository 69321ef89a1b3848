/*
 * Draws one landscape page of a rebound-hammer raw-record table for a single part, on the GDI+
 * surface of a PrintPageEventArgs. The page has a title block, a header row of part data, up to
 * ten test-area rows of sixteen readings each with their mean and carbonation depth, and a footer
 * with test conditions, instruments, remarks, standard and inspectors. Print is called once per
 * page. The part's page offset, advanced at the end of each call, picks which slice of areas the
 * next call draws, and e.HasMorePages tells the print loop to call again until every area has been
 * printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// A landscape format of ten test areas per page; the constructor fixes the name, note,
    /// orientation and starting page counters that Print reads and advances.
    /// </summary>
    [Serializable]
    public class PartPrintH31 : PartPrintFormat
    {
        public PartPrintH31()
        {
            _name = "横向31-示范单位(宁波)";
            _note = "打印方向：横向打印\r\n" +
                    "创建时间：2017-9-1\r\n";

            _isTransversePrint = true;
            // Sets the page capacity, which drives both the area slicing and the height of the
            // area block and outer frame in Print.
            _areaCountOfPage = 10;
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;
        }

        /// <summary>
        /// 打印一部分
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int heightUnit = 25;
            int heightTitle = 30;
            int width = right - left;
            Graphics g = e.Graphics;
            Font font1 = new Font("宋体", 16, FontStyle.Bold);
            Font font2 = new Font("宋体", 11);
            Font font3 = new Font("宋体", 12, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            int x = left;
            int y = top;
            // The first area index on this page is the page offset times the page capacity; with
            // ten per page, the second page (offset 1) starts at area 10.
            int areaNum = _pageInPartOffSet * AreaCountOfPage;
            //判断是否需要多页
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            // The title and the form code share the same top band, one centred and one
            // left-aligned, so the two overlap vertically by design.
            DrawText(g, new Rectangle(x, y, width, heightTitle), font3, brush,
                     BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x, y, width, heightUnit), font2, brush,
                    "XYZ/JL-03-01-04", Alignment.Left);
            y += heightTitle;
            DrawText(g, new Rectangle(x, y, width, heightTitle), font1, brush,
                    "回 弹 法 检 测 砼 抗 压 强 度 原 始 记 录", Alignment.Center);
            y += heightTitle;
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.LineLimit;
            // Leaves a 30-unit gap above the acceptance-number line, and the page number below is
            // drawn into that gap at y - 40.
            y += 30;
            DrawText(g, new Rectangle(x, y, width, heightUnit), font2, brush,
                               "受理编号：" + prj.GetBasicString(2), Alignment.Left);


            //添加页码
            string strTmp;
            // The same last-page formula plus one gives the part's page count; 25 areas at 10 per
            // page gives 3.
            int pageNums = (part.AreaCount - 1) / AreaCountOfPage + 1;
            // A page number is drawn when the part needs several pages or when TableSets[0] is
            // false, and only if TableSets[1] is true. PageOffSet advances only when a number is
            // actually drawn, so the shown number is PageOffSet + 1.
            if (pageNums > 1 || TableSets[0] == false)
            {
                if (TableSets[1] == true)
                {
                    strTmp = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    DrawText(g, new Rectangle(right - 300, y - 40, 300, heightUnit), font2, brush,
                               strTmp, Alignment.Right);
                    PageOffSet++;
                }
            }
            y += heightUnit;
            int X1, X2, X3;
            // Column geometry: lm is one reading-column width. X2 is 114 units left of the right
            // margin and starts the carbonation column. X1 is 17 columns to the left of X2 (16
            // readings plus Rm). X3 is one more column to the left and starts the area-number
            // column. With right = 1100 this gives X2 = 986, X1 = 221 and X3 = 176.
            int lm = 45;
            X2 = right - 114;
            X1 = X2 - 17 * lm;
            X3 = X1 - lm;

            DrawText(g, new Rectangle(x, y, X1 - x, 2 * heightUnit), font2, brush,
                     "结构部位", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, X1 - x, 2 * heightUnit));
            // The header cells are laid out in lm steps from X1: name 7, grade label 2, grade 1,
            // pour label 2, pour date 3. That ends at X1 + 15·lm, which is exactly X2 - 2·lm,
            // where the test-date label begins.
            DrawText(g, new Rectangle(X1, y, 7 * lm, 2 * heightUnit), font2, brush,
                     part.PartName, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1, y, 7 * lm, 2 * heightUnit));
            DrawText(g, new Rectangle(X1 + 7 * lm, y, 2 * lm, 2 * heightUnit), font2, brush,
                     "砼设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 7 * lm, y, 2 * lm, 2 * heightUnit));
            // A design class of DesignClass.__ is printed as a backslash instead of its enum name.
            if (part.DesignClass == DesignClass.__)
                strTmp = "\\";
            else
                strTmp = part.DesignClass.ToString();

            DrawText(g, new Rectangle(X1 + 9 * lm, y, lm, 2 * heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 9 * lm, y, lm, 2 * heightUnit));
            DrawText(g, new Rectangle(X1 + 10 * lm, y, 2 * lm, 2 * heightUnit), font2, brush,
                     "浇筑日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 10 * lm, y, 2 * lm, 2 * heightUnit));

            // tm is only formatted when a date is present; a missing pour or test date prints
            // "----" and leaves tm unused.
            DateTime tm = DateTime.Now;
            if (!part.PourTime.HasValue)
            {
                strTmp = "----";
            }
            else
            {
                tm = part.PourTime.Value;
                strTmp = tm.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(X1 + 12 * lm, y, 3 * lm, 2 * heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 12 * lm, y, 3 * lm, 2 * heightUnit));

            DrawText(g, new Rectangle(X2 - 2 * lm, y, 2 * lm, 2 * heightUnit), font2, brush,
                     "检测日期", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X2 - 2 * lm, y, 2 * lm, 2 * heightUnit));

            if (!part.TestTime.HasValue)
            {
                strTmp = "----";
            }
            else
            {
                tm = part.TestTime.Value;
                strTmp = tm.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(X2, y, right - X2, 2 * heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X2, y, right - X2, 2 * heightUnit));

            y += 2 * heightUnit;
            //外边框
            g.DrawRectangle(pen, new Rectangle(x, y, width, (_areaCountOfPage + 2) * heightUnit));

            DrawText(g, new Rectangle(x, y, X3 - x, 2 * heightUnit), font2, brush,
                     "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, X3 - x, 2 * heightUnit));
            // The vertical line at X3 runs the full table height because the component cell to its
            // left is one merged cell that has no inner boxes.
            g.DrawLine(pen, new Point(X3, y), new Point(X3, y + (2 + _areaCountOfPage) * heightUnit));

            DrawText(g, new Rectangle(X3, y, X1 - X3, 2 * heightUnit), font2, brush,
                     "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X3, y, X1 - X3, 2 * heightUnit));

            DrawText(g, new Rectangle(X1, y, X2 - X1, heightUnit), font2, brush,
                     "回弹值Ri", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1, y, X2 - X1, heightUnit));
            DrawText(g, new Rectangle(X2, y, right - X2, 2 * heightUnit), font2, brush,
                     "碳化深度\ndi(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X2, y, right - X2, 2 * heightUnit));

            y += heightUnit;
            // Numbers the sixteen reading columns 1 to 16 starting at X1. The Rm column that
            // follows sits at X2 - lm, the 17th slot.
            for (int i = 0; i < 16; i++)
            {
                strTmp = string.Format("{0}", i + 1);
                DrawText(g, new Rectangle(X1 + i * lm, y, lm, heightUnit), font2, brush,
                         strTmp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(X1 + i * lm, y, lm, heightUnit));
            }
            DrawText(g, new Rectangle(X2 - lm, y, lm, heightUnit), font2, brush,
                     "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X2 - lm, y, lm, heightUnit));

            y += heightUnit;
            // The part ID fills one cell that spans every area row on the page, whatever number of
            // areas is printed.
            DrawText(g, new Rectangle(x, y, X3 - x, _areaCountOfPage * heightUnit), font2, brush,
                     part.PartID, Alignment.Center);
            // yy marks the bottom of the area block at full capacity, so the footer always starts
            // at the same height even when the loop stops early.
            int yy = y + _areaCountOfPage * heightUnit;
            int tmp1;
            int tmp2;
            for (int i = 0; i < _areaCountOfPage; i++)
            {
                // Area numbers are printed one-based, while areaNum is the zero-based index passed
                // to GetArea.
                strTmp = string.Format("{0}", areaNum + 1);
                DrawText(g, new Rectangle(X3, y, X1 - X3, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(X3, y, X1 - X3, heightUnit));
                //获取测区
                CAreaData area = new CAreaData();
                area = part.GetArea(areaNum);
                //获取回弹值
                for (int k = 0; k < 16; k++)
                {
                    // A negative reading is shown as "--", meaning no value was entered for that
                    // slot.
                    if (area.GetRebondDataAt(k) < 0)
                        strTmp = "--";
                    else
                    {
                        tmp1 = area.GetRebondDataAt(k);
                        strTmp = tmp1.ToString();
                    }
                    DrawText(g, new Rectangle(X1 + k * lm, y, lm, heightUnit), font2, brush,
                             strTmp, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(X1 + k * lm, y, lm, heightUnit));
                }
                //获取平均值
                if (area.AveVal <= 0.01)
                    strTmp = "--";
                else
                    strTmp = area.AveVal.ToString("N1");

                DrawText(g, new Rectangle(X2 - lm, y, lm, heightUnit), font2, brush,
                         strTmp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(X2 - lm, y, lm, heightUnit));

                strTmp = "--";
                // The carbonation cell stays "--" unless the area is flagged as having carbonation
                // input, in which case GetAveCarb supplies the text.
                if (area.IsInputCarb)
                    strTmp = area.GetAveCarb();
                DrawText(g, new Rectangle(X2, y, right - X2, heightUnit), font2, brush,
                         strTmp, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(X2, y, right - X2, heightUnit));
                areaNum++;
                y += heightUnit;
                // Stops once the part's last area is drawn, so the final page of 25 areas draws
                // rows 21 to 25 only.
                if (areaNum >= part.AreaCount)//已打印完
                    break;
            }
            // Advancing the offset here is what moves the next Print call to the following slice
            // of areas; it happens once per page, whether the loop filled the page or broke early.
            _pageInPartOffSet++;
            //添加表格数据
            y = yy;
            // The footer label column is X1 + lm - x wide, spanning the component, area and first
            // reading columns, and its value cells start at X1 + lm.
            DrawText(g, new Rectangle(x, y, X1 + lm - x, heightUnit), font2, brush,
                     "测试面状态", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, X1 + lm - x, heightUnit));
            strTmp = part.GetTestSideString(1);
            // The test-surface cell joins side string 1 with strings 2 and 3 in parentheses. The
            // angle row below uses string 0 on its own.
            strTmp += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));
            DrawText(g, new Rectangle(X1 + lm, y, 4 * lm, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + lm, y, 4 * lm, heightUnit));

            DrawText(g, new Rectangle(x, y + heightUnit, X1 + lm - x, heightUnit), font2, brush,
                     "检测角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + heightUnit, X1 + lm - x, heightUnit));
            strTmp = part.GetTestSideString(0);
            DrawText(g, new Rectangle(X1 + lm, y + heightUnit, 4 * lm, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + lm, y + heightUnit, 4 * lm, heightUnit));

            DrawText(g, new Rectangle(x, y + 2 * heightUnit, X1 + lm - x, heightUnit), font2, brush,
                     "是否泵送", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + 2 * heightUnit, X1 + lm - x, heightUnit));
            if (part.IsPump)
                strTmp = "泵送";
            else
                strTmp = "非泵送";
            DrawText(g, new Rectangle(X1 + lm, y + 2 * heightUnit, 4 * lm, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + lm, y + 2 * heightUnit, 4 * lm, heightUnit));
            // The equipment block sits at X1 + 5·lm to X1 + 13·lm across three rows. A merged
            // three-row label comes first, then a two-row label for the hammer with model
            // (GetStrings(11)) and serial (GetStrings(10)), and a one-row carbonation gauge entry
            // (GetStrings(18)).
            DrawText(g, new Rectangle(X1 + 5 * lm, y, lm, 3 * heightUnit), font2, brush,
                     "检\n测\n设\n备", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 5 * lm, y, lm, 3 * heightUnit));
            DrawText(g, new Rectangle(X1 + 6 * lm, y, lm, 2 * heightUnit), font2, brush,
                     "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 6 * lm, y, lm, 2 * heightUnit));

            DrawText(g, new Rectangle(X1 + 7 * lm, y, 2 * lm, heightUnit), font2, brush,
                     "仪器型号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 7 * lm, y, 2 * lm, heightUnit));
            strTmp = part.GetStrings(11);
            DrawText(g, new Rectangle(X1 + 9 * lm, y, 4 * lm, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 9 * lm, y, 4 * lm, heightUnit));

            DrawText(g, new Rectangle(X1 + 7 * lm, y + heightUnit, 2 * lm, heightUnit), font2, brush,
                     "仪器编号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 7 * lm, y + heightUnit, 2 * lm, heightUnit));
            strTmp = part.GetStrings(10);
            DrawText(g, new Rectangle(X1 + 9 * lm, y + heightUnit, 4 * lm, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 9 * lm, y + heightUnit, 4 * lm, heightUnit));

            DrawText(g, new Rectangle(X1 + 6 * lm, y + 2 * heightUnit, 3 * lm, heightUnit), font2, brush,
                     "碳化深度测量仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 6 * lm, y + 2 * heightUnit, 3 * lm, heightUnit));
            strTmp = part.GetStrings(18);
            DrawText(g, new Rectangle(X1 + 9 * lm, y + 2 * heightUnit, 4 * lm, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 9 * lm, y + 2 * heightUnit, 4 * lm, heightUnit));

            DrawText(g, new Rectangle(X1 + 13 * lm, y, lm, 3 * heightUnit), font2, brush,
                     "备\n注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 13 * lm, y, lm, 3 * heightUnit));
            strTmp = part.GetStrings(1);
            // The remarks cell starts at X1 + 14·lm and is right - X2 + 3·lm wide. Since X2 = X1 +
            // 17·lm, its right edge lands exactly on the right margin.
            DrawText(g, new Rectangle(X1 + 14 * lm, y, right - X2 + 3 * lm, 3 * heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + 14 * lm, y, right - X2 + 3 * lm, 3 * heightUnit));
            y += 3 * heightUnit;
            DrawText(g, new Rectangle(x, y, X1 + lm - x, heightUnit), font2, brush,
                     "检测依据", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, X1 + lm - x, heightUnit));
            // The standard row runs from X1 + lm to the right margin and shows the project's first
            // spec name.
            strTmp = prj.GetSpecName(0);
            DrawText(g, new Rectangle(X1 + lm, y, right - X1 - lm, heightUnit), font2, brush,
                     strTmp, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(X1 + lm, y, right - X1 - lm, heightUnit));
            y += heightUnit;

            // The two signature labels have no borders. The names or images that follow are
            // indented 40 units past each label's left edge.
            DrawText(g, new Rectangle(X1 + 15, y, 3 * lm, heightUnit), font2, brush,
                     "主检:", Alignment.Left);
            DrawText(g, new Rectangle(X2 - 3 * lm, y, 3 * lm, heightUnit), font2, brush,
                     "复核:", Alignment.Left);

            tmp1 = X1 + 15 + 40;
            tmp2 = X2 - 3 * lm + 40;
            // Setting 4 prints the inspector and reviewer names as text. Only when it is off does
            // setting 5 print images from the stored paths. With both off, the signature slots
            // stay blank.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(tmp1, y, 3 * lm, heightUnit), font2, brush,
                     part.GetPersons(0), Alignment.Left);
                DrawText(g, new Rectangle(tmp2, y, 3 * lm, heightUnit), font2, brush,
                     part.GetPersons(1), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                PrintImage(g, tmp1, y, part.GetPersonPath(0));
                PrintImage(g, tmp2, y, part.GetPersonPath(1));
            }
            // The fonts, pen, brush and format are disposed here, at the end of the page after the
            // last draw call.
            font1.Dispose();
            font2.Dispose();
            font3.Dispose();
            pen.Dispose();
            brush.Dispose();
            format.Dispose();
        }
    }
}
