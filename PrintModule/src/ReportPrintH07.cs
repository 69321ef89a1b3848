/*
 * Draws one landscape page of a rebound-hammer concrete strength report on each call to Print,
 * using System.Drawing on the page's Graphics. Print reads header fields from CProject and table
 * rows from CReport. Parts and batches form one combined list of rows, which is cut into fixed
 * blocks, one block per page. The page being drawn comes from PageInReportOffSet, which starts at
 * zero for page 1 and is advanced at the end of Print, so the printing loop must call Print once
 * per page, in order. PrintTotalPages uses the same page-count formula that Print repeats, so the
 * two must be changed together.
 */
using System;
using System.Text;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// 横向 报告打印的 07 报告模板
    /// </summary>
    [Serializable]
    class ReportPrintH07: ReportPrintFormat
    {
         /// <summary>
         /// Sets the fixed options of this template; Print depends on the two row counts for both
         /// page counting and row indexing.
         /// </summary>
         public ReportPrintH07()
        {
            Name = "横向07—浙江大合检测";
            Note = "打印方向：横向打印\r\n报告封面:无\r\n";
            IsTransversePrint = true;           //横向打印
            // Print draws CountOfOtherPage rows on every page, the first page included, while the
            // first row of each later page is counted from CountOfFirstPage. With both at 8, page
            // offset p starts at row 8 * p.
            CountOfFirstPage = 8;
            CountOfOtherPage = 8;
            CountOfCover = 0;
            PageOffSet = 0;                     //起始页码偏移量
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";
        }
        /// <summary>
        /// 计算总页数
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public override int PrintTotalPages(CReport report)
        {
            //需要打印的详细项目条数 ,按构件进行统计，如果按批进行统计，需要进行修改
            int tmpRowCount = report.PartCount + report.BatchCount;
            // The row count is every batch plus every part, because each one takes exactly one
            // table line.
            int tmpPageCount = 0;
            if (GetSetting(1))//是否有封面
            {
                // This is ceiling division. For example, 20 rows gives 19 / 8 + 1 = 3 pages, and 8
                // rows gives 7 / 8 + 1 = 1 page.
                tmpPageCount = (tmpRowCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                // This counts the pages after the first, and the next line adds the first page
                // back when rows spill past it. For example, 20 rows gives (20 - 8 - 1) / 8 + 1 =
                // 2, plus 1 = 3 pages. With 8 rows or fewer the negative difference is taken as 0,
                // giving 0 / 8 + 1 = 1, and nothing is added.
                tmpPageCount = Math.Max(0, tmpRowCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (tmpRowCount - CountOfFirstPage > 0) tmpPageCount++;
            }
            return tmpPageCount;
        }
        /// <summary>
        /// 打印本页
        /// </summary>
        /// <param name="prj">打印的项目，此处需以传参方式输入</param>
        /// <param name="report">打印的报告，此处需以传参方式输入</param>
        /// <param name="e"></param>
        public override void Print(CProject prj, CReport report, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int tmpLeft = e.MarginBounds.Left;          //制表区左侧
            int tmpTop = e.MarginBounds.Top;            //制表区顶部
            int tmpRight = e.MarginBounds.Right;        //制表区右侧
            // All vertical spacing is built from these two heights. The unit name and title use
            // 30, while every detail line, header half and table row uses 25.
            int tmpRowDelta = 30;                       //设置行高
            int tmpHalfRowDelta = 25;                   //设置半行行高
            // The full printable width is used for centred lines and for the table's outer frame.
            int w = tmpRight - tmpLeft;
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Font tmpFont1 = new System.Drawing.Font("宋体", 16, System.Drawing.FontStyle.Bold);           //标题用字体
            System.Drawing.Font tmpFont2 = new System.Drawing.Font("宋体", 11);       //正文用字体
            System.Drawing.Font tmpFont3 = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);       //表头用字体
            System.Drawing.Font tmpFont4 = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Bold);       //单位名称用字体

            System.Drawing.Brush tmpBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);              //画刷
            System.Drawing.Pen tmpPen = new System.Drawing.Pen(tmpBrush);
            // This format is shared by the g.DrawString calls for the unit name and the title;
            // DrawText calls pass their own alignment instead. LineLimit lays out only whole lines
            // that fit, so text taller than its box is cut rather than spilling below it.
            System.Drawing.StringFormat tmpStringformat = new System.Drawing.StringFormat();                        //居中对齐格式
            tmpStringformat.Alignment = System.Drawing.StringAlignment.Center;
            tmpStringformat.LineAlignment = System.Drawing.StringAlignment.Center;
            tmpStringformat.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;

            int tmpXPos = tmpLeft;
            int tmpYPos = tmpTop;
            // m is the index into the combined batch-and-part list. n is the number of table rows
            // the frame holds on this page.
            int m = 0;                  //指第几行明细
            int n = 0;                  //每页打印的表格明细的行数

            //需要打印的详细项目条数 ,按构件进行统计，如果按批进行统计，需要进行修改
            int tmpRowCount = report.PartCount + report.BatchCount;
            // This repeats the formula from PrintTotalPages so that the page label and
            // HasMorePages agree with the total reported there.
            int tmpPageCount = 0;
            if (GetSetting(1))//是否有封面
            {
                tmpPageCount = (tmpRowCount - 1) / CountOfFirstPage + 1;
            }
            else
            {
                tmpPageCount = Math.Max(0, tmpRowCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (tmpRowCount - CountOfFirstPage > 0) tmpPageCount++;
            }
            // For a 3-page report, HasMorePages is set at offsets 0 and 1 and left false at offset
            // 2, which ends the print job after that page.
            if (PageInReportOffSet < tmpPageCount - 1) e.HasMorePages = true;

            //打印页码
            DrawText(g, new System.Drawing.Rectangle(tmpRight - 300, tmpYPos, 300, tmpHalfRowDelta),
                tmpFont2, tmpBrush, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, tmpPageCount), ReportPrintFormat.Alignment.Right);
            // The page label shows the offset plus one, so offset 0 prints as page 1 of the total.
            tmpYPos += tmpHalfRowDelta;
            //打印检测单位的名称
            g.DrawString(BaseUnitTable.Field_Name, tmpFont4, tmpBrush, new System.Drawing.Rectangle(tmpXPos, tmpYPos, w, tmpRowDelta), tmpStringformat);
            tmpYPos += tmpRowDelta;//行高

            //打印标题
            g.DrawString(ReportTitle, tmpFont1, tmpBrush, new System.Drawing.Rectangle(tmpXPos, tmpYPos, w, tmpRowDelta), tmpStringformat);
            // The title advances by two row heights, leaving a 30-unit gap before the details
            // block.
            tmpYPos += tmpRowDelta * 2;//行高

            //打印头部份信息
            DrawText(g, new System.Drawing.Rectangle(tmpXPos, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                string.Format("委托单位:{0}", prj.GetBasicString(1)), ReportPrintFormat.Alignment.Left);
            // A dash stands in when no consignment date is set. Otherwise the custom pattern
            // prints the year, month and day, with no leading zeros on month or day.
            string tmpDate = "--";
            if (prj.ConsignDate.HasValue)
            {
                tmpDate = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            // Each details row pairs a left field in a 400-wide box at the left margin with a
            // right field in a 400-wide box that ends at the right margin.
            DrawText(g, new System.Drawing.Rectangle(tmpRight - 400, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                    string.Format("委托日期：" + tmpDate), ReportPrintFormat.Alignment.Left);
            tmpYPos += tmpHalfRowDelta;
            DrawText(g, new System.Drawing.Rectangle(tmpXPos, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                string.Format("工程名称:{0}", prj.PrjName), ReportPrintFormat.Alignment.Left);
            DrawText(g, new System.Drawing.Rectangle(tmpRight - 400, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                "检测日期：" + report.GetString(13), ReportPrintFormat.Alignment.Left);
            tmpYPos += tmpHalfRowDelta;
            DrawText(g, new System.Drawing.Rectangle(tmpXPos, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                "检测项目：回弹法检测混凝土强度", ReportPrintFormat.Alignment.Left);
            DrawText(g, new System.Drawing.Rectangle(tmpRight - 400, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                 "检测环境：" + report.GetString(6), ReportPrintFormat.Alignment.Left);
            tmpYPos += tmpHalfRowDelta;
            DrawText(g, new System.Drawing.Rectangle(tmpXPos, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                "见证单位：" + prj.GetBasicString(5), ReportPrintFormat.Alignment.Left);
            DrawText(g, new System.Drawing.Rectangle(tmpRight - 400, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                "测强曲线：统一测强曲线", ReportPrintFormat.Alignment.Left);
            tmpYPos += tmpHalfRowDelta;
            DrawText(g, new System.Drawing.Rectangle(tmpXPos, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                "砼生产单位：" + report.GetString(12), ReportPrintFormat.Alignment.Left);
            // The instrument line puts the model text from report.GetString(15) inside fixed
            // wording.
            DrawText(g, new System.Drawing.Rectangle(tmpRight - 400, tmpYPos, 400, tmpHalfRowDelta), tmpFont2, tmpBrush,
                "仪器设备：norberix" + report.GetString(15) + "型数字回弹仪   碳化深度测量装置", ReportPrintFormat.Alignment.Left);
            tmpYPos += tmpHalfRowDelta;

            //打印表格1，混凝土强度表
            DrawText(g, new System.Drawing.Rectangle(tmpLeft, tmpYPos, w, tmpHalfRowDelta), tmpFont3, tmpBrush,
                "混凝土强度测试结果", ReportPrintFormat.Alignment.Center);
            // The table header starts right below its caption; all later positions are counted
            // down from here.
            tmpYPos += tmpHalfRowDelta;

            //重新计算每页打印的详细记录数
            //如果是按构件打印，将按构件内容给列。
            //如果是按批打印，则给按批内容打印统计结果
            m = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
            n = CountOfOtherPage;
            // Column edges are laid out leftward from the right margin with fixed widths:
            // conformity 80, then estimate, minimum, standard deviation and average at 50 each,
            // transport 70, carbonation 70, age 50, design class 40 and area count 40. Only the
            // test-location column, from tmpT1 to tmpT16, stretches with the page width.
            int tmpT6 = tmpRight - 80;
            int tmpT8 = tmpT6 - 50;
            int tmpT9 = tmpT8 - 50;
            int tmpT10 = tmpT9 - 50;
            int tmpT11 = tmpT10 - 50;
            int tmpT12 = tmpT11 - 70;
            int tmpT13 = tmpT12 - 70;
            int tmpT14 = tmpT13 - 50;
            int tmpT15 = tmpT14 - 40;
            int tmpT16 = tmpT15 - 40;


            // The serial-number column is a fixed 40 units wide at the left margin.
            int tmpT1 = tmpLeft + 40;
            //画出表格的外形
            System.Drawing.Rectangle tmpRec = new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpT1 - tmpLeft, tmpHalfRowDelta * 2);
            // Every header cell is two half-rows (50 units) tall, except the strength group. That
            // group has a caption across its top half and four sub-columns in the bottom half.
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "序\n号", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT1, tmpYPos, tmpT16 - tmpT1, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "测试部位", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT16, tmpYPos, tmpT15 - tmpT16, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "测区\n 数", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT15, tmpYPos, tmpT14 - tmpT15, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "设计\n等级", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT14, tmpYPos, tmpT13 - tmpT14, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "龄期\n(天)", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT13, tmpYPos, tmpT12 - tmpT13, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "平均碳化\n深度(mm)", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT12, tmpYPos, tmpT11 - tmpT12, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "输 送\n方 式", ReportPrintFormat.Alignment.Center);

            // The strength caption spans from tmpT11 to tmpT6, which covers exactly the four
            // sub-columns drawn below it.
            tmpRec = new System.Drawing.Rectangle(tmpT11, tmpYPos, tmpT6 - tmpT11, tmpHalfRowDelta);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);
            // The sub-columns start one half-row lower, so together with the caption they fill the
            // same 50-unit band as the other header cells.
            tmpRec = new System.Drawing.Rectangle(tmpT11, tmpYPos + tmpHalfRowDelta, tmpT10 - tmpT11, tmpHalfRowDelta);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "平均值", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT10, tmpYPos + tmpHalfRowDelta, tmpT9 - tmpT10, tmpHalfRowDelta);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "标准差", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT9, tmpYPos + tmpHalfRowDelta, tmpT8 - tmpT9, tmpHalfRowDelta);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "最小值", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT8, tmpYPos + tmpHalfRowDelta, tmpT6 - tmpT8, tmpHalfRowDelta);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "推定值", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT6, tmpYPos, tmpRight - tmpT6, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "达   到\n设计等级", ReportPrintFormat.Alignment.Center);
            // The outer frame is always drawn for all n rows, even when the data ends earlier on
            // this page.
            tmpYPos += tmpHalfRowDelta * 2;
            //画内容表格的外框
            g.DrawRectangle(tmpPen, new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpRight - tmpLeft, n * tmpHalfRowDelta));
            //打印空表
            int tmpNextPageYPos = tmpYPos + n * tmpHalfRowDelta;//下一页的纵坐标
            // tmpNextPageYPos fixes the footer just below the full frame, so the basis, conclusion
            // and signatures sit at the same height however many rows are filled. k counts loop
            // passes, and the check after the loops reads it.
            int k = 0;
            //按构件打印
            if (GetSetting(0))
            {
                // Batches come first in this order. A combined index m below BatchCount picks a
                // batch, and a higher m picks part m - BatchCount. For example, with 2 batches and
                // 5 parts, m = 2 is part 0.
                while (k++ < n)
                {
                    if (m < report.BatchCount)
                    {
                        CBatch tmpBatch = report.GetBatch(m);
                        tmpRec = new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpT1 - tmpLeft, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        // The serial number is the combined index plus one, so numbering continues
                        // from page to page.
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, string.Format("{0}", m + 1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT1, tmpYPos, tmpT16 - tmpT1, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.Name, ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT16, tmpYPos, tmpT15 - tmpT16, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT15, tmpYPos, tmpT14 - tmpT15, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        // Here and in the cells below, DesignClass.NULL or a negative number
                        // prints as a dash instead of a value.
                        if (tmpBatch.BatchDesignClass == DesignClass.NULL)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT14, tmpYPos, tmpT13 - tmpT14, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (tmpBatch.Days < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT13, tmpYPos, tmpT12 - tmpT13, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        // A batch fills the carbonation column from AreaMaxCarb. N1 formats it to
                        // one decimal place in the current culture, so 2 prints as 2.0.
                        if (tmpBatch.AreaMaxCarb < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.AreaMaxCarb.ToString("N1"), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT12, tmpYPos, tmpT11 - tmpT12, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        // In this order a batch shows report.GetString(27) as its transport
                        // method; in the other order a batch shows a dash in that cell.
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, report.GetString(27), ReportPrintFormat.Alignment.Center);

                        tmpRec = new System.Drawing.Rectangle(tmpT11, tmpYPos, tmpT10 - tmpT11, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        // The GetResultString indices do not follow column order. Index 1 goes
                        // under average, 3 under standard deviation, 2 under minimum and 0 under
                        // estimated value, and parts use the same mapping.
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT10, tmpYPos, tmpT9 - tmpT10, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT9, tmpYPos, tmpT8 - tmpT9, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT8, tmpYPos, tmpT6 - tmpT8, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT6, tmpYPos, tmpRight - tmpT6, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        // P1 multiplies by 100 and adds a percent sign with one decimal, so 1.053
                        // prints as about 105.3 %, with spacing set by the current culture.
                        if (tmpBatch.DesignClassResult < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpBatch.DesignClassResult.ToString("P1"), ReportPrintFormat.Alignment.Center);

                        tmpYPos += tmpHalfRowDelta;
                    }
                    else
                    {
                        int j = m - report.BatchCount;

                        // Once the index passes the last part, the page stops early. The break
                        // skips m++, but m is not read again after the loops.
                        if (j >= report.PartCount) break;

                        CPartData part = report.GetPart(j);
                        tmpRec = new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpT1 - tmpLeft, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, string.Format("{0}", m + 1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT1, tmpYPos, tmpT16 - tmpT1, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.PartName, ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT16, tmpYPos, tmpT15 - tmpT16, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT15, tmpYPos, tmpT14 - tmpT15, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (part.DesignClass == DesignClass.NULL)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT14, tmpYPos, tmpT13 - tmpT14, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (part.Days < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT13, tmpYPos, tmpT12 - tmpT13, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);

                        // A part fills the carbonation column from CarbMax, with the same dash
                        // rule and N1 format as a batch.
                        if (part.CarbMax < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.CarbMax.ToString("N1"), ReportPrintFormat.Alignment.Center);
                        string tmpString = "";
                        // A part's transport cell comes from its own IsPump flag rather than from
                        // a report-wide string.
                        if (part.IsPump)
                        {
                            tmpString = "泵送";
                        }
                        else
                        {
                            tmpString = "非泵送";
                        }
                        tmpRec = new System.Drawing.Rectangle(tmpT12, tmpYPos, tmpT11 - tmpT12, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpString, ReportPrintFormat.Alignment.Center);

                        tmpRec = new System.Drawing.Rectangle(tmpT11, tmpYPos, tmpT10 - tmpT11, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT10, tmpYPos, tmpT9 - tmpT10, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT9, tmpYPos, tmpT8 - tmpT9, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT8, tmpYPos, tmpT6 - tmpT8, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT6, tmpYPos, tmpRight - tmpT6, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (part.DesignClassResult < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.DesignClassResult.ToString("P1"), ReportPrintFormat.Alignment.Center);

                        tmpYPos += tmpHalfRowDelta;
                    }
                    m++;
                }
            }
            else//按批打印
            {
                // This order puts parts first, then batch m - PartCount. For example, with 5 parts
                // and 2 batches, m = 5 (row 6) is batch 0.
                while (k++ < n)
                {
                    if (m < report.PartCount)
                    {
                        CPartData part = report.GetPart(m);
                        tmpRec = new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpT1 - tmpLeft, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, string.Format("{0}", m + 1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT1, tmpYPos, tmpT16 - tmpT1, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.PartName, ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT16, tmpYPos, tmpT15 - tmpT16, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT15, tmpYPos, tmpT14 - tmpT15, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (part.DesignClass == DesignClass.NULL)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT14, tmpYPos, tmpT13 - tmpT14, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (part.Days < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT13, tmpYPos, tmpT12 - tmpT13, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (part.CarbMax < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.CarbMax.ToString("N1"), ReportPrintFormat.Alignment.Center);

                        string tmpString = "";
                        if (part.IsPump)
                        {
                            tmpString = "泵送";
                        }
                        else
                        {
                            tmpString = "非泵送";
                        }
                        tmpRec = new System.Drawing.Rectangle(tmpT12, tmpYPos, tmpT11 - tmpT12, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, tmpString, ReportPrintFormat.Alignment.Center);


                        tmpRec = new System.Drawing.Rectangle(tmpT11, tmpYPos, tmpT10 - tmpT11, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT10, tmpYPos, tmpT9 - tmpT10, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT9, tmpYPos, tmpT8 - tmpT9, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT8, tmpYPos, tmpT6 - tmpT8, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT6, tmpYPos, tmpRight - tmpT6, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (part.DesignClassResult < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, part.DesignClassResult.ToString("P1"), ReportPrintFormat.Alignment.Center);
                        tmpYPos += tmpHalfRowDelta;
                    }
                    else
                    {
                        int j = m - report.PartCount;
                        // Once the index passes the last batch, this order also stops early and
                        // leaves the remaining framed rows blank.
                        if (j >= report.BatchCount) break;

                        CBatch batch = report.GetBatch(j);
                        //打印批的数据
                        tmpRec = new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpT1 - tmpLeft, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, string.Format("{0}", m + 1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT1, tmpYPos, tmpT16 - tmpT1, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.Name, ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT16, tmpYPos, tmpT15 - tmpT16, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT15, tmpYPos, tmpT14 - tmpT15, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (batch.BatchDesignClass == DesignClass.NULL)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT14, tmpYPos, tmpT13 - tmpT14, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (batch.Days < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT13, tmpYPos, tmpT12 - tmpT13, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (batch.AreaMaxCarb < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.AreaMaxCarb.ToString("N1"), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT12, tmpYPos, tmpT11 - tmpT12, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        // In this order a batch has no transport value of its own, so its cell
                        // always shows a dash.
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);

                        tmpRec = new System.Drawing.Rectangle(tmpT11, tmpYPos, tmpT10 - tmpT11, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT10, tmpYPos, tmpT9 - tmpT10, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT9, tmpYPos, tmpT8 - tmpT9, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT8, tmpYPos, tmpT6 - tmpT8, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.GetResultString(0), ReportPrintFormat.Alignment.Center);
                        tmpRec = new System.Drawing.Rectangle(tmpT6, tmpYPos, tmpRight - tmpT6, tmpHalfRowDelta);
                        g.DrawRectangle(tmpPen, tmpRec);
                        if (batch.DesignClassResult < 0)
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(g, tmpRec, tmpFont2, tmpBrush, batch.DesignClassResult.ToString("P1"), ReportPrintFormat.Alignment.Center);

                        tmpYPos += tmpHalfRowDelta;
                    }
                    m++;
                }
            }
            // The while test increments k even on its final failing pass, so a full page leaves k
            // = n + 1 and skips the note. A break leaves k at most n. For example, with n = 8 and
            // 3 rows left, the fourth pass breaks at k = 4 and the note is drawn in the fourth
            // row's location column.
            if (k < n + 1)
                DrawText(g, new System.Drawing.Rectangle(tmpT1, tmpYPos, tmpT16 - tmpT1, tmpHalfRowDelta), tmpFont2, tmpBrush, "以下没有检测内容", ReportPrintFormat.Alignment.Center);

            // Jump to the fixed footer position, whatever row the data stopped at.
            tmpYPos = tmpNextPageYPos;
            tmpRec = new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpT1 - tmpLeft, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "检测\n依据", ReportPrintFormat.Alignment.Center);
            // The basis cell spans from the location column to the carbonation column and shows
            // the project's first spec name. The conclusion cell, from the transport column to the
            // right margin, shows report.GetString(3).
            tmpRec = new System.Drawing.Rectangle(tmpT1, tmpYPos, tmpT13 - tmpT1, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, prj.GetSpecName(0), ReportPrintFormat.Alignment.Left);
            tmpRec = new System.Drawing.Rectangle(tmpT13, tmpYPos, tmpT12 - tmpT13, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, "检测\n结论", ReportPrintFormat.Alignment.Center);
            tmpRec = new System.Drawing.Rectangle(tmpT12, tmpYPos, tmpRight - tmpT12, tmpHalfRowDelta * 2);
            g.DrawRectangle(tmpPen, tmpRec);
            DrawText(g, tmpRec, tmpFont2, tmpBrush, report.GetString(3), ReportPrintFormat.Alignment.Center);

            tmpYPos += tmpHalfRowDelta * 2;
            // The three signature labels line up with table columns: tester at the left margin,
            // reviewer 100 units left of the location column's right edge, and approver at the
            // carbonation column.
            DrawText(g, new System.Drawing.Rectangle(tmpLeft, tmpYPos, 300, tmpHalfRowDelta), tmpFont2, tmpBrush, "检测人员：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new System.Drawing.Rectangle(tmpT16 - 100, tmpYPos, 300, tmpHalfRowDelta), tmpFont2, tmpBrush, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(g, new System.Drawing.Rectangle(tmpT13, tmpYPos, 300, tmpHalfRowDelta), tmpFont2, tmpBrush, "审批：", ReportPrintFormat.Alignment.Left);

            // Names or images start past each label: 80 units after the first label and 40 after
            // the other two.
            int x1 = tmpLeft + 80;
            int x2 = tmpT16 - 100 + 40;
            int x3 = tmpT13 + 40;
            //打印签字
            if (GetSetting(3))
            {
                // Text takes precedence. When GetSetting(3) is on, person names 0, 2 and 3 are
                // printed, and only when it is off does GetSetting(4) draw the images from the
                // matching paths. With both off, the labels stand alone.
                DrawText(g, new System.Drawing.Rectangle(x1, tmpYPos, 300, tmpHalfRowDelta), tmpFont2, tmpBrush, report.GetTestPerson(0),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new System.Drawing.Rectangle(x2, tmpYPos, 300, tmpHalfRowDelta), tmpFont2, tmpBrush, report.GetTestPerson(2),
                    ReportPrintFormat.Alignment.Left);
                DrawText(g, new System.Drawing.Rectangle(x3, tmpYPos, 300, tmpHalfRowDelta), tmpFont2, tmpBrush, report.GetTestPerson(3),
                    ReportPrintFormat.Alignment.Left);
            }
            else if (GetSetting(4))
            {//绘制签名照片
                // The images start at the same x positions as the text names, and their size is
                // left to PrintImage.
                PrintImage(g, x1, tmpYPos, report.GetPersonPath(0));
                PrintImage(g, x2, tmpYPos, report.GetPersonPath(2));
                PrintImage(g, x3, tmpYPos, report.GetPersonPath(3));
            }
            // A fixed name for the testing unit follows on the next line, right-aligned across the
            // full width.
            tmpYPos += tmpHalfRowDelta;
            DrawText(g, new System.Drawing.Rectangle(tmpLeft, tmpYPos, tmpRight - tmpLeft, tmpHalfRowDelta), tmpFont2, tmpBrush, "浙江大合建设工程检测有限公司", ReportPrintFormat.Alignment.Right);
            tmpYPos += tmpHalfRowDelta;
            // The report date is printed only when it is set. ToLongDateString follows the current
            // culture's long date pattern, right-aligned in a box from the average column to the
            // right margin.
            if (report.ReportDate.HasValue)
            {
                DrawText(g, new System.Drawing.Rectangle(tmpT10, tmpYPos, tmpRight - tmpT10, tmpHalfRowDelta), tmpFont2, tmpBrush,
                 report.ReportDate.Value.ToLongDateString(), ReportPrintFormat.Alignment.Right);
            }

            // Advancing the counter here is what makes the next call draw the next block of rows
            // and the next page label. It must run exactly once per printed page.
            PageInReportOffSet++;
            // These fonts and the string format are created on every call, so they are released
            // before the method returns.
            tmpFont1.Dispose();
            tmpFont2.Dispose();
            tmpFont3.Dispose();
            tmpFont4.Dispose();
            tmpStringformat.Dispose();
            tmpPen.Dispose();
            tmpBrush.Dispose();
        }
    }
}
