/*
 * Lays out one printed page of a concrete strength test report per call, drawing onto the page's
 * Graphics from the margins downward. The report's rows are one combined list of batches and
 * members. PrintTotalPages and Print use the same page-count arithmetic. Print uses the inherited
 * PageInReportOffSet counter to choose which slice of 13 rows goes on the current page, and then
 * advances it. Print must therefore be called once per page, in order, with the counter at zero
 * for the first page, and it sets HasMorePages until the last page. Settings read through
 * GetSetting choose the row order and how signatures appear.
 */
using DataModule;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;

namespace PrintModule
{
    /// <summary>
    /// Portrait report format whose constructor fixes the paging constants that both
    /// PrintTotalPages and Print depend on. Print changes the inherited page counter, so one
    /// instance tracks the progress of one print run.
    /// </summary>
    [Serializable]
    class ReportPrintV15 : ReportPrintFormat
    {
        /// <summary>
        /// Sets 13 rows for the first page and for later pages, with no cover. The row count must
        /// match the table area Print draws, which is 13 rows of 28 units. The row-slice arithmetic
        /// in Print gives a start index of 0 on the first page only while the first-page and
        /// other-page counts are equal.
        /// </summary>
        public ReportPrintV15()
            : base()
        {
            this.Name = "纵向15—铜陵建设工程";
            this.Note = "打印方向：纵向打印\r\n"
                        + "报告封面:无\r\n";
            this.IsTransversePrint = false;

            this.CountOfFirstPage = 13;
            this.CountOfOtherPage = 13;
            this.CountOfCover = 0;

            this.PageOffSet = 0;
            this.PageInReportOffSet = 0;

            this.ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns how many pages the combined batch and member rows need. With FirstBatch set, 30
        /// rows give 29/13+1 = 3. Without it, 30 rows give (30-13-1)/13+1 = 2, and 30-13 &gt; 0
        /// adds one for 3. Without it a negative difference is taken as 0, so 13 rows or fewer,
        /// zero included, give 1 either way.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int Count = report.PartCount + report.BatchCount;
            int tatalpage = 0;
            if (this.GetSetting((int)Setting.FirstBatch))
                tatalpage = (Count - 1) / this.CountOfFirstPage + 1;
            else
            {
                tatalpage = Math.Max(0, Count - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (Count - this.CountOfFirstPage > 0) tatalpage++;
            }

            return tatalpage;
        }

        /// <summary>
        /// Draws the page whose zero-based index is PageInReportOffSet, then increments that
        /// counter. Layout runs top to bottom in one pass: header, a nine-row information block, a
        /// fixed-height results table, remarks, then signatures.
        /// </summary>
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            //边距设置
            int l = e.MarginBounds.Left;
            // t is the running vertical position; each block draws at t and then advances it by
            // the height it used.
            int t = e.MarginBounds.Top;
            int r = e.MarginBounds.Right;
            // sh spaces the two title lines. sh1 is the height of every information line and table
            // row, so the table body is CountOfOtherPage × sh1 tall.
            int sh = 30;//每行的高度
            int sh1 = 28;//每行的高度
            int w = r - l;//每行的宽度

            Graphics g = e.Graphics;
            Font Title = new Font("宋体", 16, FontStyle.Bold);
            Font InfoFont = new Font("宋体", 10);
            Font CellName = new Font("宋体", 12, FontStyle.Bold);
            Brush p = new SolidBrush(Color.Black);
            Pen pen = new Pen(p);
            StringFormat strFormat = new StringFormat();

            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            // Both start at the left margin. Despite its name, top is used only as the x
            // coordinate of the table's left edge, so changing it moves the table sideways.
            int top = l, left = l;//每张纸的开始位置,不可修改
            int pageCount = 0;//每张纸的计数器，计算当前纸张能记录的数量
            int startOfReport = 0;
            int Count = report.PartCount + report.BatchCount;
            int totalpage = 0;
            Image image;
            // Repeats the arithmetic of PrintTotalPages so that the page label and HasMorePages
            // agree with the total the caller was given; a change to one must be copied to the
            // other.
            if (this.GetSetting((int)Setting.FirstBatch))
                totalpage = (Count - 1) / this.CountOfFirstPage + 1;
            else
            {
                totalpage = Math.Max(0, Count - this.CountOfFirstPage - 1) / this.CountOfOtherPage + 1;
                if (Count - this.CountOfFirstPage > 0) totalpage++;
            }
            // Another page is requested only while this is not the last page. With 3 pages,
            // offsets 0 and 1 set HasMorePages and offset 2 leaves it unset, which ends the job.
            if (this.PageInReportOffSet < totalpage - 1)
                e.HasMorePages = true;

            // The logo is read from the embedded resource with exactly this name on every page and
            // drawn 125×50 at the top-left margin corner. The centred title lines below are drawn
            // across the full width over the same band.
            System.IO.Stream logoStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MA.jpg");
            image = Image.FromStream(logoStream);
            g.DrawImage(image, left, t, 125, 50);
            image.Dispose();
            logoStream.Dispose();

            //地区
            g.DrawString(BaseUnitTable.Field_Name, CellName, p, new Rectangle(left, t, w, sh), strFormat); t += sh;
            //报告标题
            g.DrawString(this.ReportTitle, Title, p, new Rectangle(left, t, w, sh), strFormat); t += sh;
            //报告编号
            DrawText(g, new Rectangle(left, t, 200, sh1), InfoFont, p, BaseUnitTable.Field_JLSN, Alignment.Left);
            // The page label uses a one-based page number: offset 1 of 3 pages prints 第2页共3页. The
            // second sh1 added to t leaves a blank line before the information block.
            DrawText(g, new Rectangle(r - 200, t, 200, sh1), InfoFont, p, string.Format(" 第{0}页共{1}页", this.PageInReportOffSet + 1, totalpage), Alignment.Right); t += 2 * sh1;

            //基本信息
            int x1, x2, x3, x4, x5;
            // Information block grid: an 80-wide label column, a 200-wide value column, a second
            // 80-wide label column, and a second value column that runs to the right margin.
            x1 = left;
            x2 = x1 + 80;
            x3 = x2 + 200;
            x4 = x3 + 80;
            x5 = r;

            // Underlines for rows 1 to 8 are drawn first, at each row's bottom edge, stopping 30
            // units short of the next column. The ninth row gets its own single underline later
            // because its right half is empty.
            for (int i = 1; i < 9; i++)
            {
                g.DrawLine(pen, new Point(x2, t + i * sh1), new Point(x3 - 30, t + i * sh1));
                g.DrawLine(pen, new Point(x4, t + i * sh1), new Point(x5 - 30, t + i * sh1));
            }

            // Each row pairs a label and value on the left with another pair on the right. Values
            // come from the report through GetString and from the project through GetBasicString,
            // PrjName and GetSpecName; each row advances t by sh1.
            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "砼生产单位", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, report.GetString(12), Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "委托单位", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, prj.GetBasicString(1), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "输送方式", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, report.GetString(27), Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "设计单位", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, prj.GetBasicString(3), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "监理单位", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, prj.GetBasicString(9), Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "监督单位", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, prj.GetBasicString(8), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "工程名称", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "结构部位", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, report.GetString(0), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "检测原因", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, report.GetString(7), Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "检测依据", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, prj.GetSpecName(3), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "检测环境", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, report.GetString(6), Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "回弹仪厂家", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, report.GetString(16), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "检测时间", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, report.GetString(13), Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "回弹仪编号", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, report.GetString(14), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "报告日期", Alignment.Left);
            string strtemp = "--";
            // ReportDate is nullable; with no date the cell shows -- instead of a formatted date.
            if (report.ReportDate != null)
            {
                strtemp = ((DateTime)report.ReportDate).ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, strtemp, Alignment.Left);
            DrawText(g, new Rectangle(x3, t, x4 - x3, sh1), InfoFont, p, "鉴定证号", Alignment.Left);
            DrawText(g, new Rectangle(x4, t, x5 - x4, sh1), InfoFont, p, report.GetString(23), Alignment.Left);
            t += sh1;

            DrawText(g, new Rectangle(x1, t, x2 - x1, sh1), InfoFont, p, "报告编号", Alignment.Left);
            DrawText(g, new Rectangle(x2, t, x3 - x2, sh1), InfoFont, p, report.ReportName, Alignment.Left);
            g.DrawLine(pen, new Point(x2, t + sh1), new Point(x3 - 30, t + sh1));
            t += sh1;

            //打印批次
            pageCount = this.CountOfFirstPage + (this.PageInReportOffSet - 1) * this.CountOfOtherPage;
            // pageCount becomes the index of this page's first row: offset 0 gives 13 + (-1)×13 =
            // 0, and offset 2 gives 13 + 13 = 26. startOfReport is the number of row slots on
            // every page, including the first.
            startOfReport = this.CountOfOtherPage;//此位置已经过CountOfOtherPage处理

            //检测批次
            DrawText(g, new Rectangle(top, t, r - top, 2 * sh1), Title, p, "检  测  结  果", Alignment.Center);
            t += 2 * sh1;

            // Column edges are laid out right to left from the right margin: pour date 100 wide,
            // design grade 40, inferred value 100, then minimum, standard deviation and mean at 45
            // each. The name column takes the rest, from the left edge to hx6. Header and row
            // cells share these edges, so a width change here moves both.
            int hx1 = r - 100;
            int hx2 = hx1 - 40;
            int hx3 = hx2 - 100;
            int hx4 = hx3 - 45;
            int hx5 = hx4 - 45;
            int hx6 = hx5 - 45;

            // The name, design grade and pour date header cells span all three header lines. The
            // strength group title spans one line over the four result columns, whose own cells
            // fill the lower two lines.
            Rectangle temprectangle = new Rectangle(top, t, hx6 - top, 3 * sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "构件名称", Alignment.Center);

            temprectangle = new Rectangle(hx6, t, hx2 - hx6, sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "混凝土抗压强度(MPa)", Alignment.Center);

            temprectangle = new Rectangle(hx6, t + sh1, hx5 - hx6, 2 * sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "平均值\n(MPa)", Alignment.Center);

            temprectangle = new Rectangle(hx5, t + sh1, hx4 - hx5, 2 * sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "标准差\n(MPa)", Alignment.Center);

            temprectangle = new Rectangle(hx4, t + sh1, hx3 - hx4, 2 * sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "最小值\n(MPa)", Alignment.Center);

            temprectangle = new Rectangle(hx3, t + sh1, hx2 - hx3, 2 * sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "现龄期砼强度\n推定值(MPa)", Alignment.Center);

            temprectangle = new Rectangle(hx2, t, hx1 - hx2, 3 * sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "设计\n等级", Alignment.Center);

            temprectangle = new Rectangle(hx1, t, r - hx1, 3 * sh1);
            g.DrawRectangle(pen, temprectangle);
            DrawText(g, temprectangle, InfoFont, p, "施工日期", Alignment.Center);
            t += 3 * sh1;

            // The outer border is always the full 13 rows tall, so the frame is the same on a
            // partly filled last page. bottomOfT records its lower edge for the remarks.
            g.DrawRectangle(pen, new Rectangle(top, t, r - top, startOfReport * sh1));//检查结果区的边界
            int bottomOfT = t + startOfReport * sh1;

            // c counts used slots. The loop test increments c even when it fails, so a page that
            // fills all 13 slots leaves c at 14. A break for running out of rows leaves c at 13 or
            // less, and the check after the loops then draws the no-more-content line. Example:
            // with 5 rows left, the sixth pass breaks with c at 6.
            int c = 0;
            // In mixed order every batch row comes before any member row, and pageCount is one
            // index over both lists.
            if (this.GetSetting((int)Setting.PrintByBatch_Mixed))//按混合方式打印
            {
                while (c++ < startOfReport)
                {
                    if (pageCount < report.BatchCount)
                    {
                        // While pageCount is below BatchCount, it is used directly as the batch
                        // index.
                        CBatch curBatch = report.GetBatch(pageCount);

                        temprectangle = new Rectangle(top, t, hx6 - top, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        // Each row draws seven bordered cells whose edges match the header
                        // columns. The strength values come from GetResultString with the
                        // GradeResult index for each column.
                        DrawText(g, temprectangle, InfoFont, p, curBatch.Name, Alignment.Center);

                        temprectangle = new Rectangle(hx6, t, hx5 - hx6, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.Mean), Alignment.Center);

                        temprectangle = new Rectangle(hx5, t, hx4 - hx5, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.StdDev), Alignment.Center);

                        temprectangle = new Rectangle(hx4, t, hx3 - hx4, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.Min), Alignment.Center);

                        temprectangle = new Rectangle(hx3, t, hx2 - hx3, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.Inferred), Alignment.Center);

                        temprectangle = new Rectangle(hx2, t, hx1 - hx2, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        // A batch with an undefined design class shows -- rather than the enum
                        // name.
                        if (curBatch.BatchDesignClass == DesignClass.undefine)
                            DrawText(g, temprectangle, InfoFont, p, "--", Alignment.Center);
                        else
                            DrawText(g, temprectangle, InfoFont, p, curBatch.BatchDesignClass.ToString(), Alignment.Center);

                        temprectangle = new Rectangle(hx1, t, r - hx1, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        string strTemp = "--";
                        // PourTime is nullable; a missing time prints --, otherwise it is
                        // formatted with the same pattern as the report date.
                        if (curBatch.PourTime != null) { strTemp = ((DateTime)curBatch.PourTime).ToString("yyyy年M月d日"); }
                        DrawText(g, temprectangle, InfoFont, p, strTemp, Alignment.Center);
                        t += sh1;
                    }
                    else//构件尚未打完
                    {
                        // The member index is offset past the batches: with 3 batches, pageCount 5
                        // reads member 2. Once it passes the last member the loop stops early,
                        // which lets the trailing-line check draw.
                        int partIndex = pageCount - report.BatchCount;
                        if (partIndex >= report.PartCount) break;

                        CPartData curPart = report.GetPart(partIndex);

                        temprectangle = new Rectangle(top, t, hx6 - top, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.PartName, Alignment.Center);

                        temprectangle = new Rectangle(hx6, t, hx5 - hx6, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.Mean), Alignment.Center);

                        temprectangle = new Rectangle(hx5, t, hx4 - hx5, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.StdDev), Alignment.Center);

                        temprectangle = new Rectangle(hx4, t, hx3 - hx4, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.Min), Alignment.Center);

                        temprectangle = new Rectangle(hx3, t, hx2 - hx3, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.Inferred), Alignment.Center);

                        temprectangle = new Rectangle(hx2, t, hx1 - hx2, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        if (curPart.DesignClass == DesignClass.undefine)
                            DrawText(g, temprectangle, InfoFont, p, "--", Alignment.Center);
                        else
                            DrawText(g, temprectangle, InfoFont, p, curPart.DesignClass.ToString(), Alignment.Center);

                        temprectangle = new Rectangle(hx1, t, r - hx1, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        string strTemp = "--";
                        if (curPart.PourTime != null) { strTemp = ((DateTime)curPart.PourTime).ToString("yyyy年M月d日"); }
                        DrawText(g, temprectangle, InfoFont, p, strTemp, Alignment.Center);
                        t += sh1;
                    }
                    // pageCount advances once per drawn row, so it always holds the combined index
                    // of the next row to print.
                    pageCount++;
                }
            }
            else//非混合方式打印
            {
                // Non-mixed order prints every member first and then the batches, using the same
                // slot counting as the mixed branch.
                while (c++ < startOfReport)
                {
                    //构件尚未打完
                    if (pageCount < report.PartCount)
                    {
                        // Member rows show the member's own DesignClass, where batch rows use
                        // BatchDesignClass; all other cells match the batch rows.
                        CPartData curPart = report.GetPart(pageCount);

                        temprectangle = new Rectangle(top, t, hx6 - top, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.PartName, Alignment.Center);

                        temprectangle = new Rectangle(hx6, t, hx5 - hx6, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.Mean), Alignment.Center);

                        temprectangle = new Rectangle(hx5, t, hx4 - hx5, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.StdDev), Alignment.Center);

                        temprectangle = new Rectangle(hx4, t, hx3 - hx4, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.Min), Alignment.Center);

                        temprectangle = new Rectangle(hx3, t, hx2 - hx3, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curPart.GetResultString((int)GradeResult.Index.Inferred), Alignment.Center);

                        temprectangle = new Rectangle(hx2, t, hx1 - hx2, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        if (curPart.DesignClass == DesignClass.undefine)
                            DrawText(g, temprectangle, InfoFont, p, "--", Alignment.Center);
                        else
                            DrawText(g, temprectangle, InfoFont, p, curPart.DesignClass.ToString(), Alignment.Center);

                        temprectangle = new Rectangle(hx1, t, r - hx1, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        string strTemp = "--";
                        if (curPart.PourTime != null) { strTemp = ((DateTime)curPart.PourTime).ToString("yyyy年M月d日"); }
                        DrawText(g, temprectangle, InfoFont, p, strTemp, Alignment.Center);
                        t += sh1;
                    }
                    else
                    {
                        // The batch index is offset past the members: with 10 members, pageCount
                        // 12 reads batch 2. Past the last batch the loop breaks.
                        int batchIndex = pageCount - report.PartCount;
                        if (batchIndex >= report.BatchCount) break;

                        CBatch curBatch = report.GetBatch(batchIndex);

                        temprectangle = new Rectangle(top, t, hx6 - top, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.Name, Alignment.Center);

                        temprectangle = new Rectangle(hx6, t, hx5 - hx6, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.Mean), Alignment.Center);

                        temprectangle = new Rectangle(hx5, t, hx4 - hx5, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.StdDev), Alignment.Center);

                        temprectangle = new Rectangle(hx4, t, hx3 - hx4, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.Min), Alignment.Center);

                        temprectangle = new Rectangle(hx3, t, hx2 - hx3, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        DrawText(g, temprectangle, InfoFont, p, curBatch.GetResultString((int)GradeResult.Index.Inferred), Alignment.Center);

                        temprectangle = new Rectangle(hx2, t, hx1 - hx2, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        if (curBatch.BatchDesignClass == DesignClass.undefine)
                            DrawText(g, temprectangle, InfoFont, p, "--", Alignment.Center);
                        else
                            DrawText(g, temprectangle, InfoFont, p, curBatch.BatchDesignClass.ToString(), Alignment.Center);

                        temprectangle = new Rectangle(hx1, t, r - hx1, sh1);
                        g.DrawRectangle(pen, temprectangle);
                        string strTemp = "--";
                        if (curBatch.PourTime != null) { strTemp = ((DateTime)curBatch.PourTime).ToString("yyyy年M月d日"); }
                        DrawText(g, temprectangle, InfoFont, p, strTemp, Alignment.Center);
                        t += sh1;
                    }
                    pageCount++;
                }
            }
            //当本页已打印完，但表格还未打印完时，打印"以下没有检测内容"
            if (c < startOfReport + 1)
                DrawText(g, new Rectangle(top, t, hx5 - top, sh1), InfoFont, p, "以下没有检测内容", Alignment.Center);
            // However many rows were drawn, the remarks start at the table's fixed bottom edge.
            t = bottomOfT;

            //打印备注信息
            g.DrawRectangle(pen, new Rectangle(l, t, 30, sh1));
            // Remarks row: a 30-wide label cell and a left-aligned value cell filling the rest of
            // the width, both one row high.
            DrawText(g, new Rectangle(l, t, 30, sh1), InfoFont, p, "备注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(l + 30, t, r - l - 30, sh1));
            DrawText(g, new Rectangle(l + 30, t, r - l - 30, sh1), InfoFont, p, report.GetString(4), Alignment.Left); t += sh1;

            //签名
            DrawText(g, new Rectangle(l, t, 120, sh1), InfoFont, p, "试验单位   （公章）", Alignment.Left);
            // Approval row: the seal label's underline is always drawn, but the approve and review
            // underlines are drawn only when PrintSign is off.
            DrawText(g, new Rectangle(l + 200, t, 100, sh1), InfoFont, p, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(l + 400, t, 150, sh1), InfoFont, p, "审核：", Alignment.Left);
            g.DrawLine(pen, new Point(l + 60, t + sh1), new Point(l + 140, t + sh1));
            if (GetSetting((int)Setting.PrintSign) == false)
            {
                g.DrawLine(pen, new Point(l + 245, t + sh1), new Point(l + 350, t + sh1));
                g.DrawLine(pen, new Point(l + 445, t + sh1), new Point(l + 600, t + sh1));
            }
            t += sh1;

            // Tester row: certificate numbers come from GetTestPersonID with indices 0 and 1, and
            // their underlines are always drawn. The two tester-name underlines follow the same
            // PrintSign rule as the approval row.
            DrawText(g, new Rectangle(l, t, 120, sh1), InfoFont, p, "检测人1：", Alignment.Left);
            DrawText(g, new Rectangle(l + 150, t, 120, sh1), InfoFont, p, "上岗证书号：" + report.GetTestPersonID(0), Alignment.Left);
            DrawText(g, new Rectangle(l + 350, t, 120, sh1), InfoFont, p, "检测人2：", Alignment.Left);
            DrawText(g, new Rectangle(l + 470, t, 120, sh1), InfoFont, p, "上岗证书号：" + report.GetTestPersonID(1), Alignment.Left);
            if (GetSetting((int)Setting.PrintSign) == false)
            {
                g.DrawLine(pen, new Point(l + 55, t + sh1), new Point(l + 150, t + sh1));
                g.DrawLine(pen, new Point(l + 420, t + sh1), new Point(l + 470, t + sh1));
            }
            g.DrawLine(pen, new Point(l + 230, t + sh1), new Point(l + 330, t + sh1));
            g.DrawLine(pen, new Point(l + 550, t + sh1), new Point(l + 650, t + sh1));

            // sx1 and sx2 sit 40 to the right of the approve and review labels, on the row above
            // the current t. sy1 and sy2 sit 60 to the right of the two tester labels, on the
            // current row. Despite the prefixes, all four are x coordinates.
            int sx1, sx2, sy1, sy2;
            sx1 = (l + 200) + 40;
            sx2 = (l + 400) + 40;
            sy1 = l + 60;
            sy2 = (l + 350) + 60;

            // EnableElectronSign takes precedence: names are drawn as text and PrintSign is not
            // checked, so no images print even when both are set. Person index 3 goes to the
            // approve slot, 2 to review, and 0 and 1 to the testers.
            if (GetSetting((int)Setting.EnableElectronSign))
            {
                DrawText(g, new Rectangle(sx1, t - sh1, 100, sh1), InfoFont, p, report.GetTestPerson(3), Alignment.Left);
                DrawText(g, new Rectangle(sx2, t - sh1, 100, sh1), InfoFont, p, report.GetTestPerson(2), Alignment.Left);
                DrawText(g, new Rectangle(sy1, t, 100, sh1), InfoFont, p, report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(sy2, t, 100, sh1), InfoFont, p, report.GetTestPerson(1), Alignment.Left);
            }
            else if (GetSetting((int)Setting.PrintSign))
            {
                // Image signatures use the same slots and person indices, with each image taken
                // from GetPersonPath.
                PrintImage(g, sx1, t - sh1, report.GetPersonPath(3));
                PrintImage(g, sx2, t - sh1, report.GetPersonPath(2));
                PrintImage(g, sy1, t, report.GetPersonPath(0));
                PrintImage(g, sy2, t, report.GetPersonPath(1));
            }

            // Advancing the shared counter makes the next call draw the following page. This is
            // the only place in this class where the counter moves, so a skipped or repeated call
            // shifts every later page.
            PageInReportOffSet++;

            Title.Dispose();
            InfoFont.Dispose();
            CellName.Dispose();
            pen.Dispose();
            p.Dispose();
            strFormat.Dispose();
        }
    }
}
