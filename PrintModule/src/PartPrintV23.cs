/*
 * Renders one portrait report page onto the printer Graphics supplied by a PrintPageEventArgs.
 * Every cell is drawn through the inherited DrawText, DrawImage and PrintImage helpers. Print
 * moves a running y coordinate down the page in a fixed order: header, a twelve-row two-column
 * data grid filled from the CProject and CPartData passed in, a tall conclusion block, a signer
 * row, a dotted signature box, a contact footer and an optional page number. Inherited settings
 * read through GetSetting and TableSets decide whether signers appear as names or images and
 * whether a page number is printed. PageOffSet is state shared across calls, and each printed page
 * number advances it.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// Declares no fields of its own; all layout state is inherited and set in the constructor.
    /// </summary>
    [Serializable]
    public class PartPrintV23: PartPrintFormat 
    {
        /// <summary>
        /// Fills the inherited descriptors: display name, note, portrait orientation, ten areas per
        /// page, and starting values for PageOffSet, TotalPageCount and PageInPartOffSet, which
        /// Print reads when numbering.
        /// </summary>
        public PartPrintV23()
        {
            _name = "纵向23-黑龙江";
            _note = "打印方向：纵向打印\r\n创建时间：2015-4-24";

            _isTransversePrint = false;
            _areaCountOfPage = 10;

            this.PageOffSet = 1;
            this.TotalPageCount = 1;

            PageInPartOffSet = 0;
        }

        /// <summary>
        /// Draws everything in one pass with only y increasing, so each block starts where the
        /// previous one left y. Reordering blocks or dropping a y increment makes rows overlap.
        /// </summary>
        public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // Left and right extend 40 units past the margins, so the grid is 80 units wider than
            // the margin box. For example, margins Left 100 and Right 750 give left 60, right 790
            // and width 730.
            int left = e.MarginBounds.Left - 40;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 40;

            // height1 is the header line height and height2 the grid row height; almost every
            // vertical position below is a multiple of one of them.
            int height1 = 30;
            int height2 = 28;
            int width = right - left;
            Graphics g = e.Graphics;

            Font fontH1 = new Font("宋体", 16, FontStyle.Bold);
            Font fontL1 = new Font("宋体", 10);
            Font fontL2 = new Font("宋体", 12, FontStyle.Bold);
            Brush bru = new SolidBrush(Color.Black);
            Pen pen = new Pen(bru);
            // Centers text on both axes and is used only for the report title.
            StringFormat sfm = new StringFormat();
            sfm.Alignment = StringAlignment.Center;
            sfm.LineAlignment = StringAlignment.Center;

            #region 打印表头

            int x = left;
            int y = top;
            // The lab name from BaseUnitTable.Field_Name, centered across the full width.
            DrawText(g, new Rectangle(x, y, width, height1), fontL2, bru, BaseUnitTable.Field_Name, PartPrintFormat.Alignment.Center);
            y += height1;
            g.DrawString("回弹法检测混凝土抗压强度报告", fontH1, bru, new Rectangle(x, y, width, height1), sfm);

            // Loads the embedded image from the executing assembly's manifest resources and draws
            // it at the left end of the title line, inside a 125 by 40 box. A resource name that
            // does not match makes GetManifestResourceStream return null, and Image.FromStream
            // then throws.
            System.Drawing.Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MA.jpg"));
            DrawImage(g, img, new Rectangle(x, y, 125, 40), 0, 0);
            // Advances by 30 + 10 = 40, which equals the image height, so the next line starts
            // just below the image instead of under it.
            y += height1 + 10;

            DrawText(g, new Rectangle(left, y, width, height2), fontL2, bru, BaseUnitTable.Field_TJSN, PartPrintFormat.Alignment.Left);
            // This label's cell starts 150 units before the right edge, the same x that x7 uses
            // for the approver label further down.
            DrawText(g, new Rectangle(right - 150, y, 200, height2), fontL2, bru, "现场见证", PartPrintFormat.Alignment.Left);
            y += height2;

            // Column edges: 105-wide label, 280-wide value, 105-wide label, then value to the
            // right edge. With left 60 this gives x1 165, x2 445 and x3 550.
            int x0 = x;
            int x1 = x0 + 105;
            int x2 = x1 + 280;
            int x3 = x2 + 105;
            
            // The grid spans 12 rows of height2 (336 units). The second label column is boxed for
            // only 10 rows because rows 11 and 12 merge x1 to right into one value cell. The loop
            // then boxes every full-width row.
            g.DrawRectangle(pen, new Rectangle(x0, y, x1 - x0, 12 * height2));
            g.DrawRectangle(pen, new Rectangle(x2, y, x3 - x2, 10 * height2));
            g.DrawRectangle(pen, new Rectangle(x0, y, width, 12 * height2));
            
            for (int i = 0; i < 12; i++)
            {
                g.DrawRectangle(pen, new Rectangle(x0, y + i * height2, width, height2));
            }
            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "委托编号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, prj.GetBasicString(2), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "检测编号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, part.GetStrings(2), PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "委托单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, prj.GetBasicString(1), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "委托日期", PartPrintFormat.Alignment.Center);
            // str is reused for every optional value, so each field reassigns it before drawing. A
            // missing commission date prints dashes.
            string str = "--";
            if (prj.ConsignDate.HasValue)
                str = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "工程名称", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, prj.PrjName, PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "检测日期", PartPrintFormat.Alignment.Center);
            // Unlike the commission date, a missing test or pour date prints a blank
            // year-month-day template to be filled in by hand.
            if (part.TestTime.HasValue)
            {
                str = part.TestTime.Value.ToString("yyyy年M月d日");
            }
            else
                str = "    年  月  日";
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "设计强度等级", PartPrintFormat.Alignment.Center);
            // Reset to dashes because str still holds the test date; any DesignClass other than 无
            // prints its enum name via ToString.
            str = "--";
            if (part.DesignClass != DesignClass.无)
                str = part.DesignClass.ToString();
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "浇筑日期", PartPrintFormat.Alignment.Center);
            if (part.PourTime.HasValue)
            {
                str = part.PourTime.Value.ToString("yyyy年M月d日");
            }
            else
                str = "    年  月  日";
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "检测部位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, part.GetStrings(0), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "检测原因", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, part.GetStrings(4), PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "设计单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, prj.GetBasicString(3), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "监督单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, prj.GetBasicString(8), PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "监理单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, prj.GetBasicString(9), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "混凝土生产单位", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, part.GetStrings(9), PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "回弹仪生产厂", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, part.GetStrings(12), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "仪器名称及型号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, part.GetStrings(11), PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "回弹仪编号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, part.GetStrings(10), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "回弹仪检定证号", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, part.GetStrings(19), PartPrintFormat.Alignment.Left);
            y += height2;

            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "混凝土输送方式", PartPrintFormat.Alignment.Center);
            // Defaults to the non-pumped label, and IsPump switches it to the pumped one.
            str = "非泵送";
            if (part.IsPump)
                str = "泵送";
            DrawText(g, new Rectangle(x1, y, x2 - x1, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x2, y, x3 - x2, height2), fontL1, bru, "环境温度", PartPrintFormat.Alignment.Center);
            DrawText(g, new Rectangle(x3, y, right - x3, height2), fontL1, bru, part.GetStrings(3), PartPrintFormat.Alignment.Left);
            y += height2;

            // Row 11 merges x1 to right into one cell holding the witness unit and person from the
            // project strings; nothing follows the number label.
            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "见证员", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y, x1 - x0, height2));
            str = "  单位：" + prj.GetBasicString(5) + "  人员：" + prj.GetBasicString(6) + "  编号：";
            DrawText(g, new Rectangle(x1, y, right - x1, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y, right - x1, height2));
            y += height2;

            // Row 12 shows the standard name from GetSpecName(3) in the same merged layout.
            DrawText(g, new Rectangle(x0, y, x1 - x0, height2), fontL1, bru, "执行标准", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y, x1 - x0, height2));
            DrawText(g, new Rectangle(x1, y, right - x1, height2), fontL1, bru, prj.GetSpecName(3), PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y, right - x1, height2));
            y += height2;

            // The conclusion block is 11 rows tall (308 units). The result sentence goes in its
            // second row and the stamp-and-date line at y + 10 × height2, which is the block's
            // last row.
            DrawText(g, new Rectangle(x0, y, x1 - x0, 11 * height2), fontL1, bru, "结论", PartPrintFormat.Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x0, y, x1 - x0, 11 * height2));
            
            str = string.Format("该构件强度代表值为 {0} MPa。", part.GetResultString(0));
            DrawText(g, new Rectangle(x1 + 20, y + height2, x2 - x1, height2), fontL1, bru, str, PartPrintFormat.Alignment.Center);

            str = "检测单位（章）        年  月  日";
            DrawText(g, new Rectangle(x1 + 100, y + 10*height2, x2 - x1, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);
            
            // x1 to x3 is boxed as one cell, so the result and stamp lines have no inner row
            // lines. The x3 column gets a one-row box for the engineer label plus a full-height
            // outline.
            g.DrawRectangle(pen, new Rectangle(x1, y, x3 - x1, 11 * height2));

            g.DrawRectangle(pen, new Rectangle(x3, y, right - x3, height2));
            DrawText(g, new Rectangle(x3, y, right - x2, height2), fontL1, bru, "注册结构工程师：", PartPrintFormat.Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x3, y, right - x3, 11 * height2));
            // Moves y past the whole 11-row block to the signer row.
            y += 11 * height2;

            g.DrawRectangle(pen, new Rectangle(x, y, width, height2));
            // Four fixed label positions. x7 matches the witness label x, so the approver label
            // lines up with that label near the right edge.
            int x4 = x + 10;
            int x5 = x + 170;
            int x6 = x + 330;
            int x7 = right - 150;
            DrawText(g, new Rectangle(x4, y, 100, height2), fontL1, bru, "试验人：", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x5, y, 100, height2), fontL1, bru, "审核人：", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x6, y, 100, height2), fontL1, bru, "技术负责人：", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x7, y, 100, height2), fontL1, bru, "批准人：", PartPrintFormat.Alignment.Left);

            // GetSetting(3) prints signer names and otherwise GetSetting(4) prints their images at
            // the same points. When neither is set, only the labels appear. The technical lead
            // uses offset 85 instead of 60 because its label is six characters long rather than
            // four.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(x4 + 60, y, 100, height2), fontL1, bru, part.GetPersons(3), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x5 + 60, y, 100, height2), fontL1, bru, part.GetPersons(2), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x6 + 85, y, 100, height2), fontL1, bru, part.GetPersons(5), PartPrintFormat.Alignment.Left);
                DrawText(g, new Rectangle(x7 + 60, y, 100, height2), fontL1, bru, part.GetPersons(1), PartPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {
                PrintImage(g, x4 + 60, y, part.GetPersonPath(3));
                PrintImage(g, x5 + 60, y, part.GetPersonPath(2));
                PrintImage(g, x6 + 85, y, part.GetPersonPath(5));
                PrintImage(g, x7 + 60, y, part.GetPersonPath(1));
            }
            // Leaves a 10-unit gap before the dotted box.
            y += height2 + 10;
            // A dash pattern of {1, 1} alternates one pen width of line with one of gap, giving a
            // dotted outline around the two-row box for the construction and supervision
            // signatures.
            Pen p2 = new Pen(Color.Black, 1);
            p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            p2.DashPattern = new float[] { 1.0F, 1.0F };
            str = "";
            g.DrawRectangle(p2, new Rectangle(x, y, width, height2 * 2));
            DrawText(g, new Rectangle(x4, y, 200, height2 * 2), fontL1, bru, "施工技术负责人：", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x5 + 150, y, 200, height2 * 2), fontL1, bru, "监理工程师（建设单位代表）：", PartPrintFormat.Alignment.Left);
            y += height2 * 2;
            
            // Footer values come from BaseUnitTable. Zip, contact label and phone share one row at
            // x offsets 10, 200 and 400, and the contact label has no value after it.
            DrawText(g, new Rectangle(x + 10, y, width, height2), fontL1, bru, string.Format("单位地址：{0}", BaseUnitTable.Field_Add), PartPrintFormat.Alignment.Left);
            y += height2;
            DrawText(g, new Rectangle(x + 10, y, width, height2), fontL1, bru, string.Format("邮编：{0}", BaseUnitTable.Field_Zip), PartPrintFormat.Alignment.Left);

            DrawText(g, new Rectangle(x + 200, y, width, height2), fontL1, bru, "联系人：", PartPrintFormat.Alignment.Left);
            DrawText(g, new Rectangle(x + 400, y, width, height2), fontL1, bru, string.Format("联系电话：{0}", BaseUnitTable.Field_Phone), PartPrintFormat.Alignment.Left);

            y += height2;
            // The notice is split across two consecutive row-high cells, each drawn left-aligned
            // at x + 10.
            str = "注：此报告无检测专用章（或公章）无效，涂改无效，部分复印无效。多页报告无骑缝章无效。对报告若有异议，";
            DrawText(g, new Rectangle(x + 10, y, width, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);
            str = "应在收到报告起15日内向检测单位提出，或向上一级机构申请仲裁。";
            y += height2;
            DrawText(g, new Rectangle(x + 10, y, width, height2), fontL1, bru, str, PartPrintFormat.Alignment.Left);

            #endregion

            y += height2;
            // The printed number is PageOffSet + 1, and PageOffSet is then incremented so the next
            // call on this instance prints the following number. For example, PageOffSet 3 prints
            // page 4 and becomes 4.
            if (this.TableSets[1])  //打印页码
            {
                DrawText(g, new Rectangle(x, y, width, height2), fontL1, bru, string.Format(" 第{0}页共{1}页", PageOffSet + 1, TotalPageCount), PartPrintFormat.Alignment.Center);
                PageOffSet++;
            }

            //释放资源
            fontH1.Dispose();
            fontL1.Dispose();
            fontL2.Dispose();
            sfm.Dispose();
            pen.Dispose();
            p2.Dispose();
            bru.Dispose();
            img.Dispose();
        }
    }
}
