/*
 * Renders a portrait concrete strength report, one page per PrintPage event, by drawing every
 * table row, box and label straight onto the event's Graphics. PrintTotalPages and the paging code
 * inside Print and PrintEndPage all use one formula. Every page but the last holds up to
 * CountOfOtherPage rows, and the last page holds up to CountOfFirstPage rows followed by the
 * instrument, statement and signature section. The inherited counter PageInReportOffSet is the
 * only state carried from one call to the next: each page reads it to pick its first row and to
 * decide whether it is the last page, then increments it. Rows come from the report's batches and
 * parts, merged into one numbered sequence whose order a setting chooses, and Print hands the last
 * page to PrintEndPage.
 */
using System;
using System.Text;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    /// <summary>
    /// One report layout. The constructor fills inherited settings that PrintTotalPages, Print and
    /// PrintEndPage all read, so changing CountOfFirstPage or CountOfOtherPage changes both the
    /// page count and how many rows each page draws.
    /// </summary>
    [Serializable]
    class ReportPrintV23 : ReportPrintFormat
    {
        const int iSettingReport2Status = 0, iSettingPrintPersonStatus_NoPic = 3, iSettingPrintPersonStatus = 4;
        /// <summary>
        /// Sets only inherited fields; nothing is drawn or computed here.
        /// </summary>
        public ReportPrintV23()
        {
            // Name and Note are plain strings kept on the base class; Note holds two lines joined
            // by CR LF, stating the portrait orientation and that there is no cover.
            Name = "纵向23—浙江文成";
            Note = "打印方向：纵向打印"
                + "\r\n" + "报告封面:无";
            // False selects the portrait layout that the fixed column offsets below are sized for.
            IsTransversePrint = false;
            // Row capacity of the final page, the one PrintEndPage draws with the instrument
            // section beneath the table; it is also the limit up to which a report fits on one
            // page.
            CountOfFirstPage = 12;
            // Row capacity of every page before the last, and the stride for a page's first row:
            // page index n starts at combined row n * 24.
            CountOfOtherPage = 24;
            // No cover page is reserved for this layout.
            CountOfCover = 0;
            PageOffSet = 0;
            // Print and PrintEndPage each add one to this counter, so it must be zero when
            // printing begins for the first page to start at row 0 and for the last-page test to
            // match.
            PageInReportOffSet = 0;
            // Drawn centred under the unit name at the top of every page.
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Counts pages from the combined number of batches and parts. Examples: 0 or 12 rows give
        /// 1 page; 13 rows give (0 / 24 + 1) + 1 = 2; 36 rows give (23 / 24 + 1) + 1 = 2; 37 rows
        /// give (24 / 24 + 1) + 1 = 3. Print and PrintEndPage repeat this formula in their own
        /// code, so all three copies must change together.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int totalCount = report.PartCount + report.BatchCount;
            int totalPages = 0;
            // Everything that fits in the final page's 12 rows yields a single page, which
            // PrintEndPage draws.
            if (totalCount <= CountOfFirstPage)
            {
                totalPages = 1;
            }
            else
            {
                // Ceiling division of the rows beyond 12 by 24. Subtracting 1 before dividing
                // keeps an exact multiple from adding a page: 24 extra rows give 23 / 24 + 1 = 1.
                totalPages = (totalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                // This branch runs only when totalCount exceeds CountOfFirstPage, so the test
                // always holds here and adds one page for the final page.
                if ((totalCount - CountOfFirstPage) > 0) totalPages++;
            }
            return totalPages;
        }
        //纵向
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            // The drawing area is widened by 30 units on each side of the printer margins. For
            // margins 100 to 727, Left is 70, Right is 757 and scaleWidth is 687.
            int Left = e.MarginBounds.Left - 30;
            int Up = e.MarginBounds.Top;
            int Right = e.MarginBounds.Right + 30;
            // SizeHight is the height of the two title lines; Sizelength is the height of every
            // table and info row. All vertical moves below are multiples of these two values.
            int SizeHight = 30;
            int Sizelength = 28;
            int scaleWidth = Right - Left;
            //auto draw
            Graphics g = e.Graphics;
            // fNaCu is the report title font, fNaXi the body and table font, and fNaVX the unit
            // name and report number font.
            Font fNaCu = new Font("宋体", 16, FontStyle.Bold);
            Font fNaXi = new Font("宋体", 10);
            Font fNaVX = new Font("宋体", 12, FontStyle.Bold);
            Brush bs = new SolidBrush(Color.Black);
            Pen bs2 = new Pen(bs);
            // This centred format is used only by the two g.DrawString title calls; every other
            // text goes through the inherited DrawText with its own Alignment value. LineLimit
            // lays out only whole lines, so text too tall for a cell loses its last line instead
            // of showing half of it.
            StringFormat stf = new StringFormat();
            stf.Alignment = StringAlignment.Center;
            stf.LineAlignment = StringAlignment.Center;
            stf.FormatFlags = StringFormatFlags.LineLimit;

            // PenUp is the vertical cursor; each band of the page adds its height to it before the
            // next band is drawn.
            int PenLeft = Left;
            int PenUp = Up;
            // Counts loop tests, not rows; the post-increment in the while condition makes it one
            // more than the rows drawn when the loop stops early.
            int iDrawCount = 0;

            // First combined row index for this page; page index 1 starts at row 24. Both values
            // are set again with the same result before the table is drawn.
            int iStartPart = PageInReportOffSet * CountOfOtherPage;
            int TotalCheckItemMax = CountOfOtherPage;
            // Same page-count formula as PrintTotalPages. It is needed here to decide whether this
            // is the last page and to print "page x of y".
            int totalCount = report.PartCount + report.BatchCount;
            int totalPages = 0;
            if (totalCount <= CountOfFirstPage)
            {
                totalPages = 1;
            }
            else
            {
                totalPages = (totalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((totalCount - CountOfFirstPage) > 0) totalPages++;
            }
            // Asks the print system for another PrintPage event on every page before the last. On
            // the last page the flag is not set here, so printing stops after it.
            if (PageInReportOffSet < (totalPages - 1)) e.HasMorePages = true;

            // The last page is drawn entirely by PrintEndPage, header included. For a 30-row
            // report totalPages is 2: index 0 draws rows 0 to 23 here, and index 1 goes to
            // PrintEndPage, which starts at row 24.
            if (PageInReportOffSet == (totalPages - 1))
            {

                PrintEndPage(prj, report, e);
            }
            else
            {
                // Unit name, then the title below it, both centred across the widened page width.
                g.DrawString(BaseUnitTable.Field_Name, fNaVX, bs, new Rectangle(PenLeft, PenUp, scaleWidth, SizeHight), stf);
                PenUp += SizeHight;
                g.DrawString(ReportTitle, fNaCu, bs, new Rectangle(PenLeft, PenUp, scaleWidth, SizeHight), stf);
                // Moves down 45 units. With Up at 100, the unit name fills 100 to 130, the title
                // 130 to 160, and PenUp becomes 175.
                PenUp += (int)(1.5 * SizeHight);

                // Two embedded images, each drawn 150 by 80 with its bottom edge at the current
                // PenUp, one in each top corner beside the title lines. GetManifestResourceStream
                // returns null if the resource name does not match, and Image.FromStream then
                // throws, so the names must match the embedded files exactly.
                Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.CMA1.jpg"));
                g.DrawImage(img, PenLeft, PenUp - 80, 150, 80);
                img.Dispose();
                img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.LANVOVEX.jpg"));
                g.DrawImage(img, Right - 150, PenUp - 80, 150, 80);
                img.Dispose();
                // Moves down another 15 units so that the report number row starts below the
                // images.
                PenUp += (int)(0.5 * SizeHight);

                // Report number, left-aligned inside a 200-unit box whose right edge is the right
                // edge of the page.
                DrawText(g, new Rectangle(Right - 200, PenUp, 200, Sizelength), fNaVX, bs, string.Format("NO：{0}", report.ReportID.ToString()), Alignment.Left);
                PenUp += Sizelength;
                // Column stops for the three info rows, set from the left as label 80, value 200,
                // label 80, value 150, label 80, then the rest. With PenLeft 70 the stops are 150,
                // 350, 430, 580 and 660.
                int x = PenLeft;
                int lWidth = x + 80;
                int zWidth = lWidth + 200;
                int jWidth = zWidth + 80;
                int lWidth2 = jWidth + 150;
                int zWidth2 = lWidth2 + 80;
                // Each of the three rows holds three label/value pairs, and PenUp moves down one
                // row after each. PrintEndPage draws the same rows, so changes must be made in
                // both places.
                DrawText(g, new Rectangle(x, PenUp, lWidth - x, Sizelength), fNaXi, bs, "委托单位：", Alignment.Left);
                DrawText(g, new Rectangle(lWidth, PenUp, zWidth - lWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iStructOrDesignUnit), Alignment.Left);
                DrawText(g, new Rectangle(zWidth, PenUp, jWidth - zWidth, Sizelength), fNaXi, bs, "检测类型：", Alignment.Left);
                DrawText(g, new Rectangle(jWidth, PenUp, lWidth2 - jWidth, Sizelength), fNaXi, bs, report.GetString(CReport.iDetectionType), Alignment.Left);
                DrawText(g, new Rectangle(lWidth2, PenUp, zWidth2 - lWidth2, Sizelength), fNaXi, bs, "收样日期：", Alignment.Left);
                DrawText(g, new Rectangle(zWidth2, PenUp, Right - zWidth2, Sizelength), fNaXi, bs, report.GetString(CReport.iSampleDate), Alignment.Left);
                PenUp += Sizelength;
                DrawText(g, new Rectangle(x, PenUp, lWidth - x, Sizelength), fNaXi, bs, "工程名称：", Alignment.Left);
                DrawText(g, new Rectangle(lWidth, PenUp, zWidth - lWidth, Sizelength), fNaXi, bs, prj.PrjName, Alignment.Left);
                DrawText(g, new Rectangle(zWidth, PenUp, jWidth - zWidth, Sizelength), fNaXi, bs, "委托编号：", Alignment.Left);
                DrawText(g, new Rectangle(jWidth, PenUp, Right - jWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iCheckEntrustID), Alignment.Left);
                DrawText(g, new Rectangle(lWidth2, PenUp, zWidth2 - lWidth2, Sizelength), fNaXi, bs, "检测日期：", Alignment.Left);
                DrawText(g, new Rectangle(zWidth2, PenUp, Right - zWidth2, Sizelength), fNaXi, bs, report.GetString(CReport.iReportDate), Alignment.Left);
                PenUp += Sizelength;
                DrawText(g, new Rectangle(x, PenUp, lWidth - x, Sizelength), fNaXi, bs, "见证单位：", Alignment.Left);
                DrawText(g, new Rectangle(lWidth, PenUp, zWidth - lWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iWitnessUnit), Alignment.Left);
                DrawText(g, new Rectangle(zWidth, PenUp, jWidth - zWidth, Sizelength), fNaXi, bs, "见证人：", Alignment.Left);
                DrawText(g, new Rectangle(jWidth, PenUp, Right - jWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iWitnessMan), Alignment.Left);
                DrawText(g, new Rectangle(lWidth2, PenUp, zWidth2 - lWidth2, Sizelength), fNaXi, bs, "见证证号：", Alignment.Left);
                DrawText(g, new Rectangle(zWidth2, PenUp, Right - zWidth2, Sizelength), fNaXi, bs, report.GetString(CReport.iWitnessNum), Alignment.Left);
                PenUp += Sizelength;
                // Same values as at the start of the method; the table loop below reads these
                // copies.
                iStartPart = PageInReportOffSet * CountOfOtherPage;
                TotalCheckItemMax = CountOfOtherPage;

                // Table columns set from the right edge leftwards: strength estimate 60, minimum
                // 50, standard deviation 50, mean 50, delivery 50, age 50, grade 40, area count
                // 45, carbonation 45. The index column is the 40 units after PenLeft, and the part
                // name gets what is left. With Right 757, jWidthNO is 697 and jWithPart is 317.
                int jWidthNO = Right - 60;
                int jWidthPs = jWidthNO - 50;
                int jWidthRe = jWidthPs - 50;
                int jWidthTe = jWidthRe - 50;
                int jWidthQu = jWidthTe - 50;
                int jWidthDate = jWidthQu - 50;
                int jWidthMethod = jWidthDate - 40;
                int jWidthThickness = jWidthMethod - 45;
                int jWithPart = jWidthThickness - 45;
                int jWithIndex = PenLeft + 40;
                // Header cells are three rows tall (84 units). Each cell is outlined first and
                // then its text is centred inside; the "\n" in labels stacks the words vertically
                // in narrow columns.
                Rectangle jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, (int)(3 * Sizelength));
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "检测\n序号", Alignment.Center);
                jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, 3 * Sizelength);
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "结构部位及构件名称", Alignment.Center);
                jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, (int)(3 * Sizelength));
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "碳化\n深度", Alignment.Center);
                jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, (int)(3 * Sizelength));
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "测\n区\n数", Alignment.Center);
                jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, (int)(3 * Sizelength));
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "强度\n等级", Alignment.Center);
                jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, (int)(3 * Sizelength));
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "龄期", Alignment.Center);
                jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, (int)(3 * Sizelength));
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "输送\n方式", Alignment.Center);
                // The strength-value heading spans the mean, deviation and minimum columns in the
                // top header row only. The three cells below it start one row lower and are two
                // rows tall, so together they fill the same three-row band.
                jTemp = new Rectangle(jWidthTe, PenUp, jWidthNO - jWidthTe, Sizelength);
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "混凝土强度换算值", Alignment.Center);
                jTemp = new Rectangle(jWidthTe, PenUp + Sizelength, jWidthRe - jWidthTe, 2 * Sizelength);
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "平均值\n(MPa)", Alignment.Center);
                jTemp = new Rectangle(jWidthRe, PenUp + Sizelength, jWidthPs - jWidthRe, 2 * Sizelength);
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "标准差\n(MPa)", Alignment.Center);
                jTemp = new Rectangle(jWidthPs, PenUp + Sizelength, jWidthNO - jWidthPs, 2 * Sizelength);
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "最小值\n(MPa)", Alignment.Center);
                jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, (int)(3 * Sizelength));
                g.DrawRectangle(bs2, jTemp);
                DrawText(g, jTemp, fNaXi, bs, "强度\n推定值\n(MPa)", Alignment.Center);

                // The table body begins under the three-row header.
                PenUp += 3 * Sizelength;
                // Outline of the whole 24-row body, drawn before the rows so the box has a fixed
                // height however few rows follow. Up1 is its bottom edge, where the page number is
                // placed.
                g.DrawRectangle(bs2, new Rectangle(PenLeft, PenUp, Right - PenLeft, TotalCheckItemMax * Sizelength));
                int Up1 = PenUp + TotalCheckItemMax * Sizelength;
                // This setting chooses the row order: when true, batches are listed first and then
                // parts; otherwise parts come first. The sequence numbers run through both groups
                // as a single count.
                if (this.GetSetting(iSettingReport2Status))
                {
                    // Runs at most TotalCheckItemMax times and stops early through break when both
                    // lists are used up.
                    while (iDrawCount++ < TotalCheckItemMax)
                    {
                        // In this order, combined indexes below BatchCount are batches and are
                        // read directly by that index.
                        if (iStartPart < report.BatchCount)
                        {
                            CBatch gData = report.GetBatch(iStartPart);
                            jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // Shows the combined index plus one, so numbering continues from the
                            // previous page rather than restarting at 1.
                            DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                            jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.Name, Alignment.Center);
                            jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // A negative value means no carbonation value and prints "--";
                            // otherwise N1 gives one decimal place with group separators, for
                            // example 3 prints as 3.0. Batches show AreaMaxCarb, while parts below
                            // show CarbAve.
                            if (gData.AreaMaxCarb < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, gData.AreaMaxCarb.ToString("N1"), Alignment.Center);
                            jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // Area count is printed as it is, with no placeholder.
                            DrawText(g, jTemp, fNaXi, bs, gData.AreaCount.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // DesignClass.None prints "--"; any other value prints the enum member
                            // name.
                            if (gData.BatchDesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, gData.BatchDesignClass.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // A negative age prints "--".
                            if (gData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, gData.Days.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // In batch-first order every batch row shows the same report-level
                            // delivery string, not a value stored on the batch.
                            DrawText(g, jTemp, fNaXi, bs, report.GetString(CReport.iBatchIsPump), Alignment.Center);
                            jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // Mean, deviation, minimum and estimate come as ready-formatted
                            // strings from CBatch.GetResultString, so their number format is
                            // decided there and not here.
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMean), Alignment.Center);
                            jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchV), Alignment.Center);
                            jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMin), Alignment.Center);
                            jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchf), Alignment.Center);
                            PenUp += Sizelength;

                        }
                        else if ((iStartPart - report.BatchCount) < report.PartCount)
                        {
                            // Turns the combined index into a part index. With BatchCount 3 and
                            // iStartPart 5, the row shows part 2 and is numbered 6.
                            int iPart = iStartPart - report.BatchCount;
                            CPartData fData = report.GetPart(iPart);

                            jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                            jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.PartName, Alignment.Center);
                            jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // "--" stays unless CarbAve is zero or positive, which treats a
                            // negative average as missing.
                            string sCarbAve = "--";
                            if (fData.CarbAve >= 0)
                            {
                                sCarbAve = fData.CarbAve.ToString("N1");
                            }
                            DrawText(g, jTemp, fNaXi, bs, sCarbAve, Alignment.Center);
                            jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.AreaCount.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (fData.DesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, fData.DesignClass.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (fData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, fData.Days.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // Parts carry their own pump flag: true prints pumped (泵送), false
                            // prints non-pumped (非泵送).
                            if (fData.IsPump) DrawText(g, jTemp, fNaXi, bs, "泵送", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, "非泵送", Alignment.Center);
                            jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // Part statistics come from CPartData.GetResultString, using that
                            // class's own index constants.
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Mean), Alignment.Center);
                            jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_V), Alignment.Center);
                            jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Min), Alignment.Center);
                            jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Estimate), Alignment.Center);
                            PenUp += Sizelength;
                        }
                        else
                        {
                            // Past the end of both lists; no row is drawn and the loop ends with
                            // iDrawCount already incremented.
                            break;
                        }
                        // Advances the combined index only after a row was drawn, so a page
                        // starting at row 24 draws rows 24 onward.
                        iStartPart++;
                    }
                }
                else
                {
                    // Parts-first order; this loop mirrors the one above with the two lists
                    // swapped.
                    while (iDrawCount++ < TotalCheckItemMax)
                    {
                        // In this order, combined indexes below PartCount are parts.
                        if (iStartPart < report.PartCount)
                        {
                            CPartData fData = report.GetPart(iStartPart);

                            jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                            jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.PartName, Alignment.Center);
                            jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            string sCarbAve = "--";
                            if (fData.CarbAve >= 0)
                            {
                                sCarbAve = fData.CarbAve.ToString("N1");
                            }
                            DrawText(g, jTemp, fNaXi, bs, sCarbAve, Alignment.Center);
                            jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.AreaCount.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (fData.DesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, fData.DesignClass.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (fData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, fData.Days.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (fData.IsPump) DrawText(g, jTemp, fNaXi, bs, "泵送", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, "非泵送", Alignment.Center);
                            jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Mean), Alignment.Center);
                            jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_V), Alignment.Center);
                            jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Min), Alignment.Center);
                            jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Estimate), Alignment.Center);
                            PenUp += Sizelength;
                        }
                        else if ((iStartPart - report.PartCount) < report.BatchCount)
                        {

                            // Offsets by PartCount to reach the batch list. With PartCount 10 and
                            // iStartPart 12, the row shows batch 2 and is numbered 13.
                            int iPart = iStartPart - report.PartCount;
                            CBatch gData = report.GetBatch(iPart);

                            jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                            jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.Name, Alignment.Center);
                            jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (gData.AreaMaxCarb < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, gData.AreaMaxCarb.ToString("N1"), Alignment.Center);
                            jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.AreaCount.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (gData.BatchDesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, gData.BatchDesignClass.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            if (gData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            else DrawText(g, jTemp, fNaXi, bs, gData.Days.ToString(), Alignment.Center);
                            jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            // In parts-first order the batch delivery cell always shows "--".
                            DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                            jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMean), Alignment.Center);
                            jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchV), Alignment.Center);
                            jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMin), Alignment.Center);
                            jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                            g.DrawRectangle(bs2, jTemp);
                            DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchf), Alignment.Center);
                            PenUp += Sizelength;
                            
                        }
                        else
                        {
                            // Both lists are used up; the loop ends here.
                            break;
                        }
                        iStartPart++;
                    }
                }
                // iDrawCount is TotalCheckItemMax + 1 only when every slot was filled. If the rows
                // ran out after 5 of 24, iDrawCount is 6 and the "no test content below" note is
                // drawn in the name column of the first empty slot, at the row PenUp has reached.
                if (iDrawCount < (TotalCheckItemMax + 1)) DrawText(g, new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength), fNaXi, bs, "以下没有检测内容", Alignment.Center);

                // Jumps to the bottom of the table box, so the page number sits in the same place
                // whether the table is full or not.
                PenUp = Up1;
                // Page numbers are shown from 1, so page index 0 prints as page 1 of totalPages.
                DrawText(g, new Rectangle(PenLeft, PenUp, Right, Sizelength), fNaXi, bs, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, totalPages), Alignment.Center);
                // Moves the shared counter on; the next PrintPage event uses it to start at the
                // following 24 rows and to detect the last page.
                PageInReportOffSet++;
            }

            //释放资源  防止未释放资源而导致的内存泄漏问题。 
            fNaCu.Dispose();
            fNaXi.Dispose();
            fNaVX.Dispose();
            stf.Dispose();
            bs2.Dispose();
            bs.Dispose();
        }
        
        /// <summary>
        /// Draws the last page: the same header and table as Print, but with a 12-row table whose
        /// rows start at PageInReportOffSet * CountOfOtherPage, then a ten-row boxed section for
        /// instrument details, standards, statements, results and remarks, then the signature,
        /// address and page number lines. It recomputes the page count on its own and increments
        /// PageInReportOffSet at the end, and it does not set HasMorePages.
        /// </summary>
        public void PrintEndPage(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int Left = e.MarginBounds.Left - 30;
            int Up = e.MarginBounds.Top;
            int Right = e.MarginBounds.Right + 30;
            int SizeHight = 30;
            int Sizelength = 28;
            int scaleWidth = Right - Left;

            //auto draw
            Graphics g = e.Graphics;
            Font fNaCu = new Font("宋体", 16, FontStyle.Bold);
            Font fNaXi = new Font("宋体", 10);
            Font fNaVX = new Font("宋体", 12, FontStyle.Bold);
            Brush bs = new SolidBrush(Color.Black);
            Pen bs2 = new Pen(bs);
            StringFormat stf = new StringFormat();
            stf.Alignment = StringAlignment.Center;
            stf.LineAlignment = StringAlignment.Center;
            stf.FormatFlags = StringFormatFlags.LineLimit;

            int PenLeft = Left;
            int PenUp = Up;
            int iDrawCount = 0;

            // Later pages hold 24 rows each, so the last page begins at its index times 24: 0 for
            // a single-page report, and 24 for a two-page report.
            int iStartPart = PageInReportOffSet * CountOfOtherPage;
            // The final page's capacity is 12 rows, leaving room for the section below the table.
            int TotalCheckItemMax = CountOfFirstPage;
            // Third copy of the page-count formula, needed only for the "page x of y" footer.
            int totalCount = report.PartCount + report.BatchCount;
            int totalPages = 0;
            if (totalCount <= CountOfFirstPage)
            {
                totalPages = 1;
            }
            else
            {
                totalPages = (totalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if ((totalCount - CountOfFirstPage) > 0) totalPages++;
            }

            // The title block, logos, report number and three info rows repeat Print's layout
            // value for value; a change to one copy must be repeated in the other.
            g.DrawString(BaseUnitTable.Field_Name, fNaVX, bs, new Rectangle(PenLeft, PenUp, scaleWidth, SizeHight), stf);
            PenUp += SizeHight;
            g.DrawString(ReportTitle, fNaCu, bs, new Rectangle(PenLeft, PenUp, scaleWidth, SizeHight), stf);
            PenUp += (int)(1.5 * SizeHight);

            Image img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.CMA1.jpg"));
            g.DrawImage(img, PenLeft, PenUp - 80, 150, 80);
            img.Dispose();
            img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.LANVOVEX.jpg"));
            g.DrawImage(img, Right - 150, PenUp - 80, 150, 80);
            img.Dispose();
            PenUp += (int)(0.5 * SizeHight);

            DrawText(g, new Rectangle(Right - 200, PenUp, 200, Sizelength), fNaVX, bs, string.Format("NO：{0}", report.ReportID.ToString()), Alignment.Left);
            PenUp += Sizelength;
            // Same column stops as in Print: 80, 200, 80, 150 and 80 units from the left edge.
            int x = PenLeft;
            int lWidth = x + 80;
            int zWidth = lWidth + 200;
            int jWidth = zWidth + 80;
            int lWidth2 = jWidth + 150;
            int zWidth2 = lWidth2 + 80;
            DrawText(g, new Rectangle(x, PenUp, lWidth - x, Sizelength), fNaXi, bs, "委托单位：", Alignment.Left);
            DrawText(g, new Rectangle(lWidth, PenUp, zWidth - lWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iStructOrDesignUnit), Alignment.Left);
            DrawText(g, new Rectangle(zWidth, PenUp, jWidth - zWidth, Sizelength), fNaXi, bs, "检测类型：", Alignment.Left);
            DrawText(g, new Rectangle(jWidth, PenUp, lWidth2 - jWidth, Sizelength), fNaXi, bs, report.GetString(CReport.iDetectionType), Alignment.Left);
            DrawText(g, new Rectangle(lWidth2, PenUp, zWidth2 - lWidth2, Sizelength), fNaXi, bs, "收样日期：", Alignment.Left);
            DrawText(g, new Rectangle(zWidth2, PenUp, Right - zWidth2, Sizelength), fNaXi, bs, report.GetString(CReport.iSampleDate), Alignment.Left);
            PenUp += Sizelength;
            DrawText(g, new Rectangle(x, PenUp, lWidth - x, Sizelength), fNaXi, bs, "工程名称：", Alignment.Left);
            DrawText(g, new Rectangle(lWidth, PenUp, zWidth - lWidth, Sizelength), fNaXi, bs, prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(zWidth, PenUp, jWidth - zWidth, Sizelength), fNaXi, bs, "委托编号：", Alignment.Left);
            DrawText(g, new Rectangle(jWidth, PenUp, Right - jWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iCheckEntrustID), Alignment.Left);
            DrawText(g, new Rectangle(lWidth2, PenUp, zWidth2 - lWidth2, Sizelength), fNaXi, bs, "检测日期：", Alignment.Left);
            DrawText(g, new Rectangle(zWidth2, PenUp, Right - zWidth2, Sizelength), fNaXi, bs, report.GetString(CReport.iReportDate), Alignment.Left);
            PenUp += Sizelength;
            DrawText(g, new Rectangle(x, PenUp, lWidth - x, Sizelength), fNaXi, bs, "见证单位：", Alignment.Left);
            DrawText(g, new Rectangle(lWidth, PenUp, zWidth - lWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iWitnessUnit), Alignment.Left);
            DrawText(g, new Rectangle(zWidth, PenUp, jWidth - zWidth, Sizelength), fNaXi, bs, "见证人：", Alignment.Left);
            DrawText(g, new Rectangle(jWidth, PenUp, Right - jWidth, Sizelength), fNaXi, bs, prj.GetBasicString(CProject.iWitnessMan), Alignment.Left);
            DrawText(g, new Rectangle(lWidth2, PenUp, zWidth2 - lWidth2, Sizelength), fNaXi, bs, "见证证号：", Alignment.Left);
            DrawText(g, new Rectangle(zWidth2, PenUp, Right - zWidth2, Sizelength), fNaXi, bs, report.GetString(CReport.iWitnessNum), Alignment.Left);
            PenUp += Sizelength;
            // Same values as before; the loops read these.
            iStartPart = PageInReportOffSet * CountOfOtherPage;
            TotalCheckItemMax = CountOfFirstPage;

            // Same right-to-left column stops as in Print, so the header, rows and the section
            // below stay aligned on every page.
            int jWidthNO = Right - 60;
            int jWidthPs = jWidthNO - 50;
            int jWidthRe = jWidthPs - 50;
            int jWidthTe = jWidthRe - 50;
            int jWidthQu = jWidthTe - 50;
            int jWidthDate = jWidthQu - 50;
            int jWidthMethod = jWidthDate - 40;
            int jWidthThickness = jWidthMethod - 45;
            int jWithPart = jWidthThickness - 45;
            int jWithIndex = PenLeft + 40;
            Rectangle jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "检测\n序号", Alignment.Center);
            jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "结构部位及构件名称", Alignment.Center);
            jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "碳化\n深度", Alignment.Center);
            jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "测\n区\n数", Alignment.Center);
            jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "强度\n等级", Alignment.Center);
            jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "龄期", Alignment.Center);
            jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "输送\n方式", Alignment.Center);
            jTemp = new Rectangle(jWidthTe, PenUp, jWidthNO - jWidthTe, Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "混凝土强度换算值", Alignment.Center);
            jTemp = new Rectangle(jWidthTe, PenUp + Sizelength, jWidthRe - jWidthTe, 2 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "平均值\n(MPa)", Alignment.Center);
            jTemp = new Rectangle(jWidthRe, PenUp + Sizelength, jWidthPs - jWidthRe, 2 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "标准差\n(MPa)", Alignment.Center);
            jTemp = new Rectangle(jWidthPs, PenUp + Sizelength, jWidthNO - jWidthPs, 2 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "最小值\n(MPa)", Alignment.Center);
            jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, 3 * Sizelength);
            g.DrawRectangle(bs2, jTemp);
            DrawText(g, jTemp, fNaXi, bs, "强度\n推定值\n(MPa)", Alignment.Center);

            PenUp += 3 * Sizelength;
            // Outline of the 12-row body.
            g.DrawRectangle(bs2, new Rectangle(PenLeft, PenUp, Right - PenLeft, TotalCheckItemMax * Sizelength));

            // The same ordering setting as in Print. It must give the same order on every page, or
            // the combined indexes of the last page would point into the other list.
            if (this.GetSetting(iSettingReport2Status))
            {
                // Same post-increment counting as in Print: a full table leaves iDrawCount at 13,
                // and running out after k rows leaves it at k + 1.
                while (iDrawCount++ < TotalCheckItemMax)
                {
                    if (iStartPart < report.BatchCount)
                    {
                        CBatch gData = report.GetBatch(iStartPart);
                        jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                        jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.Name, Alignment.Center);
                        jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (gData.AreaMaxCarb < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, gData.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.AreaCount.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (gData.BatchDesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, gData.BatchDesignClass.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (gData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, gData.Days.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        // Report-level delivery string, as in Print's batch-first loop.
                        DrawText(g, jTemp, fNaXi, bs, report.GetString(CReport.iBatchIsPump), Alignment.Center);
                        jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMean), Alignment.Center);
                        jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchV), Alignment.Center);
                        jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMin), Alignment.Center);
                        jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchf), Alignment.Center);
                        PenUp += Sizelength;

                    }
                    else if ((iStartPart - report.BatchCount) < report.PartCount)
                    {
                        // Combined index minus BatchCount gives the part index, as in Print.
                        int iPart = iStartPart - report.BatchCount;
                        CPartData fData = report.GetPart(iPart);

                        jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                        jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.PartName, Alignment.Center);
                        jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        string sCarbAve = "--";
                        if (fData.CarbAve >= 0)
                        {
                            sCarbAve = fData.CarbAve.ToString("N1");
                        }
                        DrawText(g, jTemp, fNaXi, bs, sCarbAve, Alignment.Center);
                        jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.AreaCount.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (fData.DesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, fData.DesignClass.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (fData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, fData.Days.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        // The part's own pump flag chooses between the two fixed labels.
                        if (fData.IsPump) DrawText(g, jTemp, fNaXi, bs, "泵送", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, "非泵送", Alignment.Center);
                        jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Mean), Alignment.Center);
                        jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_V), Alignment.Center);
                        jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Min), Alignment.Center);
                        jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Estimate), Alignment.Center);
                        PenUp += Sizelength;
                    }
                    else
                    {
                        break;
                    }
                    iStartPart++;
                }
            }
            else
            {
                // Parts-first order, mirroring the loop above.
                while (iDrawCount++ < TotalCheckItemMax)
                {
                    if (iStartPart < report.PartCount)
                    {
                        CPartData fData = report.GetPart(iStartPart);

                        jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                        jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.PartName, Alignment.Center);
                        jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        string sCarbAve = "--";
                        if (fData.CarbAve >= 0)
                        {
                            sCarbAve = fData.CarbAve.ToString("N1");
                        }
                        DrawText(g, jTemp, fNaXi, bs, sCarbAve, Alignment.Center);
                        jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.AreaCount.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (fData.DesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, fData.DesignClass.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (fData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, fData.Days.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (fData.IsPump) DrawText(g, jTemp, fNaXi, bs, "泵送", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, "非泵送", Alignment.Center);
                        jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Mean), Alignment.Center);
                        jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_V), Alignment.Center);
                        jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Min), Alignment.Center);
                        jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, fData.GetResultString(CPartData.index_Estimate), Alignment.Center);
                        PenUp += Sizelength;
                    }
                    else if ((iStartPart - report.PartCount) < report.BatchCount)
                    {

                        // Combined index minus PartCount gives the batch index.
                        int iPart = iStartPart - report.PartCount;
                        CBatch gData = report.GetBatch(iPart);

                        jTemp = new Rectangle(PenLeft, PenUp, jWithIndex - PenLeft, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, string.Format("{0}", iStartPart + 1), Alignment.Center);
                        jTemp = new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.Name, Alignment.Center);
                        jTemp = new Rectangle(jWithPart, PenUp, jWidthThickness - jWithPart, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (gData.AreaMaxCarb < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, gData.AreaMaxCarb.ToString("N1"), Alignment.Center);
                        jTemp = new Rectangle(jWidthThickness, PenUp, jWidthMethod - jWidthThickness, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.AreaCount.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthMethod, PenUp, jWidthDate - jWidthMethod, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (gData.BatchDesignClass == DesignClass.None) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, gData.BatchDesignClass.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthDate, PenUp, jWidthQu - jWidthDate, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        if (gData.Days < 0) DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        else DrawText(g, jTemp, fNaXi, bs, gData.Days.ToString(), Alignment.Center);
                        jTemp = new Rectangle(jWidthQu, PenUp, jWidthTe - jWidthQu, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        // Batch rows in parts-first order show "--" for delivery.
                        DrawText(g, jTemp, fNaXi, bs, "--", Alignment.Center);
                        jTemp = new Rectangle(jWidthTe, PenUp, jWidthRe - jWidthTe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMean), Alignment.Center);
                        jTemp = new Rectangle(jWidthRe, PenUp, jWidthPs - jWidthRe, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchV), Alignment.Center);
                        jTemp = new Rectangle(jWidthPs, PenUp, jWidthNO - jWidthPs, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchMin), Alignment.Center);
                        jTemp = new Rectangle(jWidthNO, PenUp, Right - jWidthNO, Sizelength);
                        g.DrawRectangle(bs2, jTemp);
                        DrawText(g, jTemp, fNaXi, bs, gData.GetResultString(CBatch.iResultBatchf), Alignment.Center);
                        PenUp += Sizelength;

                    }
                    else
                    {
                        break;
                    }
                    iStartPart++;
                }
            }
            // Draws the "no test content below" note only when the loop stopped early, in the
            // first empty row.
            if (iDrawCount < (TotalCheckItemMax + 1)) DrawText(g, new Rectangle(jWithIndex, PenUp, jWithPart - jWithIndex, Sizelength), fNaXi, bs, "以下没有检测内容", Alignment.Center);
            // Moves PenUp to the bottom of the 12-row box however many rows were drawn. With 5
            // rows drawn, iDrawCount is 6, so it adds 13 - 6 = 7 rows to the 5 already passed;
            // with a full table it adds 0.
            PenUp += (TotalCheckItemMax + 1 - iDrawCount) * Sizelength;

            // Grid of the ten-row section: a 100-wide label column the full height of the section,
            // and a middle label column three rows high between the age and mean column edges.
            g.DrawRectangle(bs2, new Rectangle(PenLeft, PenUp, 100, 10 * Sizelength));
            g.DrawRectangle(bs2, new Rectangle(jWidthDate, PenUp, jWidthRe - jWidthDate, 3 * Sizelength));

            // Outer frame of the section, ten rows tall and scaleWidth wide.
            g.DrawRectangle(bs2, new Rectangle(x, PenUp, scaleWidth, 10 * Sizelength));
            // Separator boxes for the first five single-line rows; rows six to nine hold the
            // four-row statement block and row ten holds the remarks.
            for (int iCount = 0; iCount < 5; iCount++)
            {
                g.DrawRectangle(bs2, new Rectangle(x, PenUp + iCount * Sizelength, scaleWidth, Sizelength));
            }
            // Row 1: instrument manufacturer, then the model. The right-hand value starts at
            // jWidthRe so that it lines up with the middle label column's right edge.
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "仪器生产商", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 100, PenUp, jWidthDate - PenLeft - 100, Sizelength), fNaXi, bs, report.GetString(CReport.iEquipmentManufacturer), Alignment.Left);
            DrawText(g, new Rectangle(jWidthDate, PenUp, jWidthRe - jWidthDate, Sizelength), fNaXi, bs, "仪器规格型号", Alignment.Left);
            // The model text is a fixed prefix and suffix around the report's equipment type
            // string.
            DrawText(g, new Rectangle(jWidthRe, PenUp, Right - jWidthRe, Sizelength), fNaXi, bs, "norberix" + report.GetString(CReport.iEquipmentType) + "数字回弹仪", Alignment.Left);
            PenUp += Sizelength;
            // Row 2: sensor number and certificate number are printed as fixed text, not read from
            // the report, so every report shows the same values here.
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "仪器传感器编号", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 100, PenUp, jWidthDate - PenLeft - 100, Sizelength), fNaXi, bs, "9100110804230018", Alignment.Left);
            DrawText(g, new Rectangle(jWidthDate, PenUp, jWidthRe - jWidthDate, Sizelength), fNaXi, bs, "检定证号", Alignment.Left);
            DrawText(g, new Rectangle(jWidthRe, PenUp, Right - jWidthRe, Sizelength), fNaXi, bs, "0804123", Alignment.Left);
            PenUp += Sizelength;
            // Row 3: equipment ID and its certificate number, both read from the report.
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "设备编号", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 100, PenUp, jWidthDate - PenLeft - 100, Sizelength), fNaXi, bs, report.GetString(CReport.iEquipmentID), Alignment.Left);
            DrawText(g, new Rectangle(jWidthDate, PenUp, jWidthRe - jWidthDate, Sizelength), fNaXi, bs, "检定证号", Alignment.Left);
            DrawText(g, new Rectangle(jWidthRe, PenUp, Right - jWidthRe, Sizelength), fNaXi, bs, report.GetString(CReport.iEquipmentCheckNum), Alignment.Left);
            PenUp += Sizelength;
            // Row 4: the detection basis, as a standard name looked up by index on the project.
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "检测依据", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 100, PenUp, Right - PenLeft - 100, Sizelength), fNaXi, bs, prj.GetSpecName(CProject.iSpecIndexOfDetection), Alignment.Left);
            PenUp += Sizelength;
            // Row 5 reads the same spec index as row 4, so both rows print the same standard name.
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "判定标准", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 100, PenUp, Right - PenLeft - 100, Sizelength), fNaXi, bs, prj.GetSpecName(CProject.iSpecIndexOfDetection), Alignment.Left);
            PenUp += Sizelength;
            // Statement block four rows tall: a centred label, then three fixed numbered lines
            // drawn with the Multiline alignment so that each "\n" starts a new line.
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, 4 * Sizelength), fNaXi, bs, "声明", Alignment.Center);
            DrawText(g, new Rectangle(PenLeft + 100, PenUp, jWidthDate - PenLeft - 100, 4 * Sizelength), fNaXi, bs,
                "1、报告及复印件无检测单位盖章、涂改无效"
                + "\n" + "2、报告无检测、审核、批准人签字无效"
                + "\n" + "3、对检测报告若有异议、应及时向本公司提出", Alignment.Multiline);
            // Label box for results and notes, placed 35 units right of the age column edge and 80
            // wide. The text beside it starts at jWidthDate + 100, so it slightly overlaps the
            // box's right side.
            g.DrawRectangle(bs2, new Rectangle(jWidthDate + 35, PenUp, 80, 4 * Sizelength));
            DrawText(g, new Rectangle(jWidthDate + 35, PenUp, 80, 4 * Sizelength), fNaXi, bs, "检测结果\n与说明", Alignment.Center);
            // Only a null comment selects the default three-line text, built from the environment
            // and the detection reason, with a fixed "no abnormality" third line. Any other
            // comment value replaces all three lines.
            if (report.GetString(CReport.iComment) == null)
            {
                DrawText(g, new Rectangle(jWidthDate + 100, PenUp, Right - jWidthDate - 100, 4 * Sizelength), fNaXi, bs,
                    "1、检测环境：" + report.GetString(CReport.iEnvironmentState)
                    + "\n" + "2、检测原因：" + report.GetString(CReport.iDetectionReason)
                    + "\n" + "3、异常状况：无异常",
                    Alignment.Multiline);
            }
            else
            {
                DrawText(g, new Rectangle(jWidthDate + 100, PenUp, Right - jWidthDate - 100, 4 * Sizelength), fNaXi, bs,
                    report.GetString(CReport.iComment), Alignment.Multiline);
            }
            // The four-row block is done; row ten of the section holds the remarks in its own
            // outlined box.
            PenUp += 4 * Sizelength;
            g.DrawRectangle(bs2, new Rectangle(PenLeft, PenUp, Right - PenLeft, Sizelength));
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "备注", Alignment.Center);
            DrawText(g, new Rectangle(PenLeft + 100, PenUp, Right - PenLeft - 100, Sizelength), fNaXi, bs, report.GetString(CReport.iRemarks), Alignment.Left);
            PenUp += Sizelength;
            // Signature line under the framed section: three role labels 160 units apart and the
            // unit seal label at 480.
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "检测：", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 160, PenUp, 100, Sizelength), fNaXi, bs, "审核：", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 320, PenUp, 100, Sizelength), fNaXi, bs, "批准：", Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 480, PenUp, 100, Sizelength), fNaXi, bs, "检测单位（公章）", Alignment.Left);

            // Each name or signature image starts 40 units right of its role label. With PenLeft
            // 70 these are 110, 270 and 430.
            int iPersonLeft = PenLeft + 40;//检测
            int iPersonMid = PenLeft + 160 + 40;//审核
            int iPersonRight = PenLeft + 320 + 40;//批准
            // The no-picture setting is checked first, so it wins when both settings are on: names
            // are printed as text. Otherwise, if the picture setting is on, each person's image is
            // drawn from the path the report stores for that role. With neither setting on, the
            // line keeps only its labels.
            if (this.GetSetting(iSettingPrintPersonStatus_NoPic))
            {
                DrawText(g, new Rectangle(iPersonLeft, PenUp, 100, Sizelength), fNaXi, bs, report.GetTestPerson(CReport.iTestSelf), Alignment.Left);
                DrawText(g, new Rectangle(iPersonMid, PenUp, 100, Sizelength), fNaXi, bs, report.GetTestPerson(CReport.iTestCheck), Alignment.Left);
                DrawText(g, new Rectangle(iPersonRight, PenUp, 100, Sizelength), fNaXi, bs, report.GetTestPerson(CReport.iTestPidok), Alignment.Left);
            }
            else if (this.GetSetting(iSettingPrintPersonStatus))
            {
                PrintImage(g, iPersonLeft, PenUp, report.GetPersonPath(CReport.iTestSelf));
                PrintImage(g, iPersonMid, PenUp, report.GetPersonPath(CReport.iTestCheck));
                PrintImage(g, iPersonRight, PenUp, report.GetPersonPath(CReport.iTestPidok));
            }
            // Address and phone come from BaseUnitTable, on one line under the signatures.
            PenUp += Sizelength;
            DrawText(g, new Rectangle(PenLeft, PenUp, 100, Sizelength), fNaXi, bs, "地址：" + BaseUnitTable.Field_Add, Alignment.Left);
            DrawText(g, new Rectangle(PenLeft + 300, PenUp, 100, Sizelength), fNaXi, bs, "电话：" + BaseUnitTable.Field_Phone, Alignment.Left);
            PenUp += Sizelength;
            // Page footer. On a single-page report PageInReportOffSet is 0 and totalPages is 1,
            // giving page 1 of 1.
            DrawText(g, new Rectangle(PenLeft, PenUp, Right, Sizelength), fNaXi, bs, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, totalPages), Alignment.Center);
            // Increments the shared counter as Print does; the last page stops further printing
            // because Print set no HasMorePages for it.
            PageInReportOffSet++;

            //释放资源  防止未释放资源而导致的内存泄漏问题。 
            fNaCu.Dispose();
            fNaXi.Dispose();
            fNaVX.Dispose();
            stf.Dispose();
            bs2.Dispose();
            bs.Dispose();

        }
    }
}
