/*
 * Draws one landscape page of a concrete strength report per Print call, taking the report's parts
 * eight at a time. PrintTotalPages and Print work out the page count the same way. Print reads the
 * shared PageInReportOffSet counter to choose which slice of parts to draw, sets HasMorePages so
 * the print loop calls it again, and then advances the counter. Each page has a page number and
 * unit header, project fields, a two-row column header and a fixed-height grid of part rows. A
 * footer follows with the test basis, equipment gathered from the printed parts, remarks, notes,
 * contact details and signatures.
 */
using DataModule;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace PrintModule
{
    /// <summary>
    /// Report format that inherits its page settings, the GetSetting switches, DrawText and
    /// PrintImage from ReportPrintFormat and uses them below.
    /// </summary>
    [Serializable]
    class ReportPrintH03 : ReportPrintFormat
    {
        /// <summary>
        /// Sets the layout to landscape with no cover and eight parts on the first page and on
        /// every later page; these counts drive both the page total and the slice of parts each
        /// page prints.
        /// </summary>
        public ReportPrintH03()
        {
            this.Name = "横向03—舟山普陀报告";
            this.Note =
@"打印方向：横向打印
报告封面:无
本报告只打印构件
";
            this.IsTransversePrint = true;
            this.CountOfFirstPage = 8;//每页显示构件数
            this.CountOfOtherPage = 8;
            this.CountOfCover = 0;
            this.PageOffSet = 0;
            this.TotalPageCount = 1;
            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        //计算打印报告总页数
        public override int PrintTotalPages(CReport report)
        {
            int count = report.PartCount;

            int total = 0;
            // With setting 1 on, every page holds CountOfFirstPage parts, so 20 parts give 19/8+1
            // = 3. Otherwise the first page takes CountOfFirstPage parts and later pages take
            // CountOfOtherPage. A negative difference is taken as 0, so 8 parts or fewer give 0/8+1
            // = 1 with no extra page. 20 parts give 11/8+1 = 2, plus one because 12 parts remain
            // after the first page, so 3.
            if (this.GetSetting(1))//开启封面
            {
                total = (count - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                total = Math.Max(0, count - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (count - this.CountOfFirstPage > 0) total++;
            }

            return total;
        }

        //打印检测报告
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // The table reaches 30 units past the left and right margins, so its width is the
            // margin width plus 60.
            int left = e.MarginBounds.Left - 30;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right + 30;
            int tabOffSet = 30;//位置偏移量
            // hight is the height of one row; tabOffSet is the larger step used after the
            // unit-name and title lines.
            int hight = 25;
            int width = right - left;
            Graphics g = e.Graphics;      //查出 页头 
            Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
            Font font10 = new Font("宋体", 10);
            Font font12 = new Font("宋体", 12);
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);
            StringFormat centerFormat = new StringFormat();
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;
            centerFormat.FormatFlags = StringFormatFlags.LineLimit;

            //打印页码
            int drawX = left;
            int drawY = top;
            int partIndex = 0;
            int rowCount = 0;
            int partCount = report.PartCount;
            int totalPage = 0;
            // This repeats the count in PrintTotalPages and must stay in step with it, because it
            // decides HasMorePages and the total shown on the page.
            if (this.GetSetting(1))
            {
                totalPage = (partCount - 1) / this.CountOfFirstPage + 1;
            }
            else
            {
                totalPage = Math.Max(0, partCount - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (partCount - this.CountOfFirstPage > 0) totalPage++;
            }

            // PageInReportOffSet is the zero-based page being printed and is incremented at the
            // end of this method. With 3 pages, offsets 0 and 1 request another page and offset 2
            // ends the job.
            if (this.PageInReportOffSet < totalPage - 1) e.HasMorePages = true;
            DrawText(g, new Rectangle(drawX, drawY, right - drawX, hight), font10, b, string.Format(" 第{0}页(共{1}页)", this.PageInReportOffSet + 1, totalPage), Alignment.Left);

            drawY += hight;
            //打印单位名称
            DrawText(g, new Rectangle(drawX, drawY, right - drawX, hight), font12, b, BaseUnitTable.Field_Name, Alignment.Center);
            drawY += tabOffSet;

            //打印标题1
            DrawText(g, new Rectangle(drawX, drawY, right - drawX, hight), fontTitle, b, this.ReportTitle, Alignment.Center);
            drawY += tabOffSet;

            //打印基本信息 编号和工程名称
            DrawText(g, new Rectangle(drawX, drawY, 400, hight), font10, b, string.Format("委托单位:{0}", prj.GetBasicString(1)), Alignment.Left);
            DrawText(g, new Rectangle(right - 300, drawY, 300, hight), font10, b, string.Format("委托编号:{0}", prj.GetBasicString(2)), Alignment.Left);
            drawY += hight;

            DrawText(g, new Rectangle(drawX, drawY, 400, hight), font10, b, string.Format("工程名称:{0}", prj.PrjName), Alignment.Left);
            DrawText(g, new Rectangle(right - 300, drawY, 300, hight), font10, b, string.Format("报告编号:{0}", report.ReportName), Alignment.Left);
            drawY += hight;

            //见证人
            string str = prj.GetBasicString(6);
            // A null witness value prints as "---".
            if (str == null) str = "---";
            DrawText(g, new Rectangle(drawX, drawY, 200, hight), font10, b, "见 证 人：" + str, Alignment.Left);

            str = "--";
            // ReportDate is nullable; when it has no value the cell shows "--".
            if (report.ReportDate != null) str = report.ReportDate.Value.ToString("yyyy年MM月dd日");
            DrawText(g, new Rectangle(right - 300, drawY, 300, hight), font10, b, "报告日期：" + str, Alignment.Left);
            drawY += hight;

            //计算起始构件数、打印构件数
            partIndex = this.CountOfFirstPage + (this.PageInReportOffSet - 1) * this.CountOfOtherPage;
            rowCount = this.CountOfOtherPage;

            //打印格线

            int x68 = right - 70;
            int x67 = x68 - 70;
            int x66 = x67 - 50;
            int x65 = x66 - 50;
            int x64 = x65 - 50;
            int x63 = x64 - 50;
            int x62 = x63 - 35;
            int x61 = x62 - 35;
            int x60 = x61 - 40;
            int x59 = x60 - 40;
            int x58 = x59 - 100;
            int x57 = x58 - 100;
            int x56 = x57 - 40;
            int x55 = left + 30;
            int x54 = x55 + 150;
            // Header cells are two rows tall, and labels with \n wrap onto separate lines inside
            // them.
            Rectangle r = new Rectangle(left, drawY, x55 - left, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "试\n件", Alignment.Center);

            //结构部位
            r = new Rectangle(x55, drawY, x56 - x55, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "工程结构部位、构件名称", Alignment.Center);

            //设计等级
            r = new Rectangle(x56, drawY, x57 - x56, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "设计\n等级", Alignment.Center);

            //制作日期
            r = new Rectangle(x57, drawY, x58 - x57, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "制作日期", Alignment.Center);

            //试验日期
            r = new Rectangle(x58, drawY, x59 - x58, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "试验日期", Alignment.Center);


            //龄期_天
            r = new Rectangle(x59, drawY, x60 - x59, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "龄期\n天", Alignment.Center);

            //测区数
            r = new Rectangle(x60, drawY, x61 - x60, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "测区\n数", Alignment.Center);

            //测量订正
            r = new Rectangle(x61, drawY, x63 - x61, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "测量订正", Alignment.Center);

            r = new Rectangle(x61, drawY + hight, x62 - x61, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "测面", Alignment.Center);

            r = new Rectangle(x62, drawY + hight, x63 - x62, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "角度", Alignment.Center);

            r = new Rectangle(x63, drawY, x64 - x63, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "平均\n碳化\n值mm", Alignment.Center);

            // This heading spans the minimum, mean and standard-deviation sub-columns in the row
            // below.
            r = new Rectangle(x64, drawY, x67 - x64, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "砼强度换算值(MPa)", Alignment.Center);

            r = new Rectangle(x64, drawY + hight, x65 - x64, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "最小值", Alignment.Center);

            r = new Rectangle(x65, drawY + hight, x66 - x65, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "平均值", Alignment.Center);

            r = new Rectangle(x66, drawY + hight, x67 - x66, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "标准差", Alignment.Center);

            //混凝土强度
            r = new Rectangle(x67, drawY, x68 - x67, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "砼强度\n推定值\nMPa", Alignment.Center);

            r = new Rectangle(x68, drawY, right - x68, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "达 到\n设计强\n度(%)", Alignment.Center);
            drawY += 2 * hight;

            //大边框
            g.DrawRectangle(p, new Rectangle(left, drawY, right - left, rowCount * hight));
            int drawYEnd = drawY + rowCount * hight;

            //打印数据
            List<string> witness = new List<string>();
            witness.Clear();
            int i = 0;

            if (report.PartCount > 0)
            {
                // Because of the post-increment, a full page leaves i at rowCount + 1 (9). A break
                // when parts run out leaves i smaller than that.
                while (i++ < rowCount)
                {
                    // Stops at the first index past the last part, so the remaining rows stay
                    // blank inside the border.
                    if ((partIndex < report.PartCount))//有现实数据
                    {
                        CPartData ptd = report.GetPart(partIndex);
                        str = ptd.GetStrings(11);
                        if (!string.IsNullOrEmpty(str))
                        {
                            witness.Add(str);
                        }

                        //序号
                        r = new Rectangle(left, drawY, x55 - left, hight);
                        g.DrawRectangle(p, r);
                        // The number shown is partIndex + 1, counted across the whole report, so
                        // the first part reads 1 and the first part on page two reads 9.
                        DrawText(g, r, font10, b, string.Format("{0}", partIndex + 1), Alignment.Center);
                        //工程结构部位、构件名称
                        r = new Rectangle(x55, drawY, x56 - x55, hight);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font10, b, ptd.PartName, Alignment.Center);

                        //设计等级
                        r = new Rectangle(x56, drawY, x57 - x56, hight);
                        g.DrawRectangle(p, r);
                        // DesignClass.None prints "--"; any other value prints its enum name.
                        if (ptd.DesignClass == DesignClass.None)
                            DrawText(g, r, font10, b, "--", Alignment.Center);
                        else
                            DrawText(g, r, font10, b, ptd.DesignClass.ToString(), Alignment.Center);

                        //制作日期
                        r = new Rectangle(x57, drawY, x58 - x57, hight);
                        g.DrawRectangle(p, r);
                        // Pour and test times are nullable; a missing date prints "--" and a
                        // present one uses the year-month-day format.
                        if (ptd.PourTime != null)
                        {
                            DrawText(g, r, font10, b, ptd.PourTime.Value.ToString("yyyy年MM月dd日"), Alignment.Center);
                        }
                        else
                            DrawText(g, r, font10, b, "--", Alignment.Center);

                        //试验日期
                        r = new Rectangle(x58, drawY, x59 - x58, hight);
                        g.DrawRectangle(p, r);
                        if (ptd.TestTime != null)
                        {
                            DrawText(g, r, font10, b, ptd.TestTime.Value.ToString("yyyy年MM月dd日"), Alignment.Center);
                        }
                        else
                            DrawText(g, r, font10, b, "--", Alignment.Center);

                        //龄期_天
                        r = new Rectangle(x59, drawY, x60 - x59, hight);
                        g.DrawRectangle(p, r);
                        // A negative day count, carbonation average or design ratio is treated as
                        // not available and prints "--".
                        if (ptd.Days < 0)
                            DrawText(g, r, font10, b, "--", Alignment.Center);
                        else
                            DrawText(g, r, font10, b, ptd.Days.ToString(), Alignment.Center);

                        //测区数
                        r = new Rectangle(x60, drawY, x61 - x60, hight);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font10, b, ptd.AreaCount.ToString(), Alignment.Center);

                        //测量订正
                        r = new Rectangle(x61, drawY, x62 - x61, hight);
                        g.DrawRectangle(p, r);
                        TestSurState state = ptd.SideState;
                        // A side outside the three known values prints the error text instead of
                        // failing.
                        switch (state.side)
                        {
                            case TestSide.Bottom:
                                str = "底面";
                                break;
                            case TestSide.Side:
                                str = "侧面";
                                break;
                            case TestSide.Top:
                                str = "顶面";
                                break;
                            default:
                                str = "错误";
                                break;
                        }
                        DrawText(g, r, font10, b, str, Alignment.Center);

                        r = new Rectangle(x62, drawY, x63 - x62, hight);
                        g.DrawRectangle(p, r);
                        str = ptd.GetTestSideString(0);
                        DrawText(g, r, font10, b, str, Alignment.Center);

                        //平均
                        r = new Rectangle(x63, drawY, x64 - x63, hight);
                        g.DrawRectangle(p, r);
                        if (ptd.CarbAve < 0)
                            DrawText(g, r, font10, b, "--", Alignment.Center);
                        else
                            DrawText(g, r, font10, b, ptd.CarbAve.ToString(), Alignment.Center);

                        r = new Rectangle(x64, drawY, x65 - x64, hight);
                        g.DrawRectangle(p, r);
                        // GetResultString takes a different index for each column: 2 under
                        // minimum, 1 under mean, 3 under standard deviation and 0 under estimated
                        // strength.
                        DrawText(g, r, font10, b, ptd.GetResultString(2), Alignment.Center);

                        r = new Rectangle(x65, drawY, x66 - x65, hight);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font10, b, ptd.GetResultString(1), Alignment.Center);

                        r = new Rectangle(x66, drawY, x67 - x66, hight);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font10, b, ptd.GetResultString(3), Alignment.Center);

                        r = new Rectangle(x67, drawY, x68 - x67, hight);
                        g.DrawRectangle(p, r);
                        DrawText(g, r, font10, b, ptd.GetResultString(0), Alignment.Center);

                        r = new Rectangle(x68, drawY, right - x68, hight);
                        g.DrawRectangle(p, r);
                        // DesignClassResult is a ratio. "P1" multiplies it by 100 and keeps one
                        // decimal, so 0.953 prints as 95.3 with the culture's percent sign.
                        if (ptd.DesignClassResult < 0)
                            DrawText(g, r, font10, b, "--", Alignment.Center);
                        else
                            DrawText(g, r, font10, b, ptd.DesignClassResult.ToString("P1"), Alignment.Center);
                    }
                    else break;

                    // The index and row position advance only after a row is drawn; an early break
                    // skips both, so drawY stays on the first empty row.
                    partIndex++;
                    drawY += hight;
                }

            }

            // i is below rowCount + 1 only when the loop broke early, or when PartCount is 0 and i
            // stays 0. The end marker then goes in the first empty row; with 3 parts left it lands
            // in the fourth row.
            if (i < rowCount + 1) DrawText(g, new Rectangle(x55, drawY, x54 - x55, hight), font10, b, "以下没有检测内容", Alignment.Center);

            //打印计算依据

            drawY = drawYEnd;

            //划线
            r = new Rectangle(left, drawY, x54 - left, 2 * hight);
            // Each footer row has a label cell from left to x54 and a content cell from x54 to the
            // right edge, starting at drawYEnd.
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "检测依据", Alignment.Center);

            r = new Rectangle(x54, drawY, right - x54, 2 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, prj.GetSpecName(0), Alignment.Left);
            drawY += 2 * hight;


            //除去重复
            IEnumerable<string> strs = witness.OrderBy(m => true).ToList().Distinct();


            //主要检测设备
            r = new Rectangle(left, drawY, x54 - left, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "主要检测设备", Alignment.Center);
            r = new Rectangle(x54, drawY, right - x54, hight);
            g.DrawRectangle(p, r);
            // OrderBy is stable, so the constant key keeps the gathered order, and Distinct drops
            // repeats. The items are then joined with commas: ["A","B","A"] gives "A,B", and no
            // items give an empty cell.
            str = string.Empty;
            foreach (string item in strs)
            {
                str += item;
                str += ",";
            }
            // The length check keeps Remove from running on an empty string when no part supplied
            // equipment text.
            if (str.Length > 0) str = str.Remove(str.Length - 1);
            DrawText(g, r, font10, b, str, Alignment.Left);
            drawY += hight;

            //备注
            r = new Rectangle(left, drawY, x54 - left, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "备注", Alignment.Center);
            r = new Rectangle(x54, drawY, right - x54, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, report.GetString(4), Alignment.Left);
            drawY += hight;


            //检测说明
            r = new Rectangle(left, drawY, x54 - left, 3 * hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "检测说明", Alignment.Center);
            r = new Rectangle(x54, drawY, right - x54, 3 * hight);
            g.DrawRectangle(p, r);
            // The cell is three rows tall with one line per row. Each line holds two numbered
            // notes, padded with spaces so items 4 and 5 start in a second column.
            DrawText(g, new Rectangle(x54, drawY, right - x54, hight), font10, b, "1、本报告无“检测单位盖章”无效。       4、如对检测结果有异议，请向本单位书面提出。", Alignment.Left);
            DrawText(g, new Rectangle(x54, drawY + hight, right - x54, hight), font10, b, "2、本报告涂改无效。                      5、本报告仅对采样负责。", Alignment.Left);
            DrawText(g, new Rectangle(x54, drawY + 2 * hight, right - x54, hight), font10, b, "3、本报告无批准、审核、编制人签字无效。", Alignment.Left);
            drawY += 3 * hight;

            //联系方式
            r = new Rectangle(left, drawY, x54 - left, hight);
            g.DrawRectangle(p, r);
            DrawText(g, r, font10, b, "联系方式", Alignment.Center);
            r = new Rectangle(x54, drawY, right - x54, hight);
            g.DrawRectangle(p, r);
            // Address, phone and postcode from BaseUnitTable are joined into a single line.
            DrawText(g, r, font10, b, "地址：" + BaseUnitTable.Field_Add + "  电话：" + BaseUnitTable.Field_Phone + "  邮编：" + BaseUnitTable.Field_Zip, Alignment.Left);
            drawY += hight;

            //签名
            DrawText(g, new Rectangle(left, drawY, x54 - left, hight), font10, b, "检测单位（公章）", Alignment.Left);
            // The signature labels reuse the table's column edges so they line up with the columns
            // above.
            DrawText(g, new Rectangle(x54, drawY, x57 - x54, hight), font10, b, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(x57, drawY, x60 - x57, hight), font10, b, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(x60, drawY, x64 - x60, hight), font10, b, "编制：", Alignment.Left);
            DrawText(g, new Rectangle(x65, drawY, x68 - x65, hight), font10, b, "检测：", Alignment.Left);

            // Names or images start 40 units to the right of each label so they follow its text.
            int tabOffSetX55 = x54 + 40;
            int tabOffSetx57 = x57 + 40;
            int tabOffSetx60 = x60 + 40;
            int tabOffSetx65 = x65 + 40;

            // Setting 3 prints names and takes precedence over setting 4, which prints images;
            // with neither set, only the labels appear. Person indexes: 3 approver, 2 reviewer, 5
            // compiler, 0 tester.
            if (this.GetSetting(3))//开启签字
            {
                DrawText(g, new Rectangle(tabOffSetX55, drawY, x57 - x54, hight), font10, b, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(tabOffSetx57, drawY, x60 - x57, hight), font10, b, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(tabOffSetx60, drawY, x64 - x60, hight), font10, b, report.GetTestPerson(5), Alignment.Left);
                DrawText(g, new Rectangle(tabOffSetx65, drawY, x64 - x60, hight), font10, b, report.GetTestPerson(0), Alignment.Left);
            }
            else if (this.GetSetting(4))
            {
                PrintImage(g, tabOffSetX55, drawY, report.GetPersonPath(3));
                PrintImage(g, tabOffSetx57, drawY, report.GetPersonPath(2));
                PrintImage(g, tabOffSetx60, drawY, report.GetPersonPath(5));
                PrintImage(g, tabOffSetx65, drawY, report.GetPersonPath(0));
            }


            // Advances the shared page counter so the next Print call draws the following slice of
            // parts and works out HasMorePages from it.
            PageInReportOffSet++;

            fontTitle.Dispose();
            font10.Dispose();
            font12.Dispose();
            centerFormat.Dispose();
            p.Dispose();
            b.Dispose();
        }
    }
}
