/*
 * Draws one landscape page of a concrete compressive-strength report on each print callback, with
 * up to five tested members per page. The base-class counter PageInReportOffSet is the only state
 * carried from call to call. Print reads it to choose the first member and the page number, sets
 * HasMorePages against the page total, and increments it before returning. PrintTotalPages repeats
 * Print's page-count formula so that the reported total matches the pages actually drawn. Every
 * page has the same layout: logos and lab header, project fields, the member table, instrument
 * data, notes, statement, signatures and sign date.
 */
using System;


namespace PrintModule
{
    using DataModule;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Reflection;

    /// <summary>
    /// Fixed-layout report format. The constructor sets the paging parameters that PrintTotalPages
    /// and Print both read, and Print takes its column positions from the printable width.
    /// </summary>
    [Serializable]
    class ReportPrintH05 : ReportPrintFormat
    {
        /// <summary>
        /// Passed as the alignment argument to DrawImage for each formula image in the table
        /// header.
        /// </summary>
        private const uint ImageAlignCenter = 4;

        /// <summary>
        /// Sets orientation, per-page member counts and the title. With no cover page and equal
        /// first-page and later-page counts, every page carries five rows.
        /// </summary>
        public ReportPrintH05() : base()
        {
            Name = "横向05—浙江新昌"; ;
            Note = "打印方向：横向打印\r\n报告封面:无\r\n本报告只打印构件\r\n";
            IsTransversePrint = true;
            CountOfFirstPage = 5; 	//首页打印5个
            CountOfOtherPage = 5;	//以后各页打印5个
            CountOfCover = 0;
            PageOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";
        }

        /// <summary>
        /// Returns the page count from the part count. Either branch gives ceil(n/5) for n &gt; 0
        /// while both per-page counts are 5. Cover branch, 12 parts: (12-1)/5+1 = 3. Other branch,
        /// 12 parts: (12-5-1)/5+1 = 2, and 12-5 &gt; 0 adds one, so 3. Zero parts gives 1 in both
        /// branches, because C# integer division truncates -1/5 to 0 and the other branch takes a
        /// negative difference as 0.
        /// </summary>
        public override int PrintTotalPages(DataModule.CReport report)
        {
            int iCountOfParts = report.PartCount;   //构件总数
            int iPageTotal = 0;

            if (GetSetting(1))   //有封面
            {
                 iPageTotal = (iCountOfParts - 1) / CountOfFirstPage + 1;//总页数
            }
            else
            {
                // For 6 parts this is (6-5-1)/5+1 = 1, and the next line raises it to 2 because
                // more than one page's worth exists.
                iPageTotal = Math.Max(0, iCountOfParts  - CountOfFirstPage - 1) / CountOfOtherPage + 1;//总页数
                if (iCountOfParts - CountOfFirstPage > 0) iPageTotal++;
            }

            return iPageTotal;
        }

        /// <summary>
        /// Draws the single page selected by PageInReportOffSet, counted from zero. The table rows
        /// start at member CountOfFirstPage + (page-1) * CountOfOtherPage.
        /// </summary>
        public override void Print(CProject prj, DataModule.CReport report, PrintPageEventArgs e)
        {
            // The drawing area is widened 30 units past each side margin. Every column position
            // below is computed from nRight, so this width fixes the table width.
            int nLeft = e.MarginBounds.Left - 30;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right + 30;

            // Text lines in the header use 30 units; every table row, including header rows and
            // lower-section rows, uses 25.
            int nTextLineHeight = 30;
            int nTableLineHeight = 25;

            int printWidth = nRight - nLeft;

            Graphics grfx = e.Graphics;

            Font fontTitle = new System.Drawing.Font("宋体", 13f, System.Drawing.FontStyle.Bold );
            Font fontTableContext = new System.Drawing.Font("宋体", 9f);
            Font fontSpecial = new System.Drawing.Font("宋体", 11f, System.Drawing.FontStyle.Bold);

            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            Pen blackPen = new Pen(brush);

            // Centred both ways. Only the lab name and the report title use this format; every
            // other string goes through DrawText with its own alignment.
            StringFormat formatString = new StringFormat();
            formatString.Alignment = StringAlignment.Center;
            formatString.LineAlignment = StringAlignment.Center;
            formatString.FormatFlags = StringFormatFlags.LineLimit;
            int xCood = nLeft;
            int yCood = nTop;
            int nPageParts = 0;             // 每页的结构或构件数目
            int nPrintPart = 0;            // 当前正要打印的构件/结构数目

            int nCountOfParts = report.PartCount;
            int iPageTotal = 0;

            // Same formula as PrintTotalPages. Both must be kept identical, or the "page X of Y"
            // footer and the HasMorePages decision will disagree with the reported total.
            if (GetSetting(1)/*封面页*/) 
                iPageTotal = (nCountOfParts - 1) / CountOfFirstPage + 1;//总页数
            else
            {
                iPageTotal = Math.Max(0, nCountOfParts - CountOfFirstPage - 1) / CountOfOtherPage + 1;//总页数
                if (nCountOfParts - CountOfFirstPage > 0) iPageTotal++;
            }


            // Requests another callback while this is not the last zero-based page. On the last
            // page HasMorePages is left as received, which ends the job.
            if (PageInReportOffSet < iPageTotal - 1)  //非最后一页
                e.HasMorePages = true;

            // Logos come from embedded resources and are drawn one text line above the top margin,
            // so they sit in the margin area above the lab name.
            Image imageT = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.xinchang.jpg"));
            grfx.DrawImage(imageT, xCood, yCood - nTextLineHeight, 150, 110);//图章
            imageT.Dispose();
            imageT = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.XCPIC.jpg"));
            grfx.DrawImage(imageT, nRight - 306, yCood - nTextLineHeight, 216, 91);
            imageT.Dispose();
            grfx.DrawString(BaseUnitTable.Field_Name, fontSpecial, brush, new Rectangle(xCood, yCood, printWidth, nTextLineHeight), formatString);//单位名称

            yCood += nTextLineHeight;


            grfx.DrawString(ReportTitle, fontTitle, brush, new Rectangle(xCood, yCood, printWidth, nTextLineHeight), formatString);//标题

            yCood += nTextLineHeight;
            //报告编号-----------------------
            DrawText(grfx, new Rectangle(nRight - 200, yCood, 200, nTableLineHeight), fontTableContext, brush,
                string.Format("报告编号：{0}", report.ReportName), ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;
            //委托单位-----------------------
            DrawText(grfx, new Rectangle(nLeft, yCood, 400, nTableLineHeight), fontTableContext, brush,
                string.Format("委托单位：{0}", prj.GetBasicString(ProjectBasicType.ConsignUnit)), ReportPrintFormat.Alignment.Left);
            // ConsignDate is nullable. "--" is printed when it is absent, and the same fallback is
            // used for the sign date further down.
            string str = "--";
            if (prj.ConsignDate != null)
            {
                str = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }
            DrawText(grfx, new Rectangle(nRight - 200, yCood, 200, nTableLineHeight), fontTableContext, brush,
                string.Format("委托日期：" + str), ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;
            //工程名称----------------------------
            DrawText(grfx, new Rectangle(nLeft, yCood, 400, nTableLineHeight), fontTableContext, brush, string.Format("工程名称：{0}", prj.PrjName), ReportPrintFormat.Alignment.Left);
            // The middle field block starts 400 from the right edge and the right block starts 200
            // from it, so the right-hand rectangles overlap the middle ones.
            DrawText(grfx, new Rectangle(nRight - 400, yCood, 400, nTableLineHeight), fontTableContext, brush,
                 "合同编号：" + prj.GetBasicString(ProjectBasicType.ContractID), ReportPrintFormat.Alignment.Left);
            DrawText(grfx, new Rectangle(nRight - 200, yCood, 200, nTableLineHeight), fontTableContext, brush,
                    "检测日期：" + report.GetString(ReportStringType.TestDate), ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;
            //见证单位-------------------------------
            DrawText(grfx, new Rectangle(nLeft, yCood, 400, nTableLineHeight), fontTableContext, brush,
                string.Format("见证单位：{0}", prj.GetBasicString(ProjectBasicType.WitnessUnit)), ReportPrintFormat.Alignment.Left);
            DrawText(grfx, new Rectangle(nRight - 400, yCood, 400, nTableLineHeight), fontTableContext, brush,
                "见证人：" + prj.GetBasicString(ProjectBasicType.WitnessPerson), ReportPrintFormat.Alignment.Left);
            DrawText(grfx, new Rectangle(nRight - 200, yCood, 200, nTableLineHeight), fontTableContext, brush,
                "检测性质：" + prj.GetBasicString(ProjectBasicType.TestProp), ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;
            //检测单位地址---------------------
            DrawText(grfx, new Rectangle(nLeft, yCood, 400, nTableLineHeight), fontTableContext, brush,
                "检测单位地址：" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
            DrawText(grfx, new Rectangle(nRight - 400, yCood, 400, nTableLineHeight), fontTableContext, brush,
                "检测编号：" + prj.GetBasicString(ProjectBasicType.ProjectID), ReportPrintFormat.Alignment.Left);
            DrawText(grfx, new Rectangle(nRight - 200, yCood, 200, nTableLineHeight), fontTableContext, brush,
                "联系电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;
            //主体表格------------------
            nPrintPart = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;//应该从何开始打印
            // Every page, including the first, reserves CountOfOtherPage rows.
            nPageParts = CountOfOtherPage;//该页打印的个数
            // Column edges are laid out from the right edge leftward, so each variable named
            // right* lies to the left of its left* partner. Widths: estimate 120, minimum 80,
            // standard deviation 80, average 80, carbonation 55, area count 30, delivery 55, age
            // 40, pour date 100 and design class 45. The member-name column takes the rest after a
            // 40-wide member-number column.
            int left = nRight-120;
            int right = left - 80;
            int left1 = right - 80;
            int right1 = left1 - 80;
            int left2 = right1 - 55;
            int right2 = left2 - 30;
            int left3 = right2 - 55;   //算出了每一列的左右边界
            int left4 = left3 - 40;
            int left5 = left4 - 100;
            int left6 = left5 - 45;
            int titleLeft = nLeft + 40;
            Pen p = new Pen(brush, 2);
            // Outer border, 15 rows tall: 3 header rows, 5 member rows, then 7 rows for
            // instrument, basis, criterion, the 3-row statement and remarks. This height only
            // matches while nPageParts is 5.
            grfx.DrawRectangle(p, new Rectangle(nLeft, yCood, nRight - nLeft, 15 * nTableLineHeight));//表格边框
            Rectangle rt = new Rectangle(nLeft, yCood, titleLeft - nLeft, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, " 构\n件号", ReportPrintFormat.Alignment.Center);//构件号  
            rt = new Rectangle(titleLeft, yCood, left6 - titleLeft, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "结构部位及结构名称", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(left6, yCood, left5 - left6, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "设计\n等级", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(left5, yCood, left4 - left5, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "浇筑日期", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(left4, yCood, left3 - left4, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "检测\n龄期\n(天)", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(left3, yCood, right2 - left3, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "输送方式", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(right2, yCood, left2 - right2, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "测\n区\n数", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(left2, yCood, right1 - left2, nTableLineHeight * 3);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "碳化深\n度(mm)", ReportPrintFormat.Alignment.Center);
            // The strength group title spans the average, standard-deviation and minimum columns
            // on the first header row only. Each sub-column then fills rows two and three.
            rt = new Rectangle(right1, yCood, left - right1, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "混凝土抗压强度换算值", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(right1, yCood + nTableLineHeight, left1 - right1, 2 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            // The height is cut to one row after the two-row cell border is drawn. The label then
            // lands on row two, and Offset moves the same rectangle to row three for the formula
            // image.
            rt.Height = 1 * nTableLineHeight;
            DrawText(grfx, rt, fontTableContext, brush, "平均值(MPa)", ReportPrintFormat.Alignment.Center);
            imageT = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.MFcuc.bmp"));
            rt.Offset(0, nTableLineHeight);
            DrawImage(grfx, imageT, rt, ImageAlignCenter, 0);
            imageT.Dispose();
            rt = new Rectangle(left1, yCood + nTableLineHeight, right - left1, 2 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            rt.Height = 1 * nTableLineHeight;
            DrawText(grfx, rt, fontTableContext, brush, "标准差(MPa)", ReportPrintFormat.Alignment.Center);
            imageT = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.SFcuc.bmp"));
            rt.Offset(0, nTableLineHeight);
            DrawImage(grfx, imageT, rt, ImageAlignCenter, 0);
            imageT.Dispose();
            rt = new Rectangle(right, yCood + nTableLineHeight, left - right, 2 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            rt.Height = 1 * nTableLineHeight;
            DrawText(grfx, rt, fontTableContext, brush, "最小值(MPa)", ReportPrintFormat.Alignment.Center);
            imageT = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.FcucMin.bmp"));
            rt.Offset(0, nTableLineHeight);
            DrawImage(grfx, imageT, rt, ImageAlignCenter, 0);
            imageT.Dispose();
            // The estimate column spans all three header rows: its two-line label occupies the top
            // two rows and its formula image the third.
            rt = new Rectangle(left, yCood, nRight - left, 3 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            rt.Height = 2 * nTableLineHeight;
            DrawText(grfx, rt, fontTableContext, brush, "现龄期混凝土\n强度推定值(MPa)", ReportPrintFormat.Alignment.Center);
            imageT = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrintModule.res.Fcue.bmp"));
            DrawImage(grfx, imageT, new Rectangle(left, yCood + 2 * nTableLineHeight, nRight - left, 1 * nTableLineHeight), ImageAlignCenter, 0);
            imageT.Dispose();

            yCood += 3 * nTableLineHeight;

            //表格主体-----------------
            grfx.DrawRectangle(blackPen, new Rectangle(nLeft, yCood, nRight - nLeft, nPageParts * nTableLineHeight));

            // Saved so that the lower section always starts below the fifth row, however many
            // members were drawn.
            int ySaved = yCood + nPageParts * nTableLineHeight;

            int m = 0;          // 打印的构件计数器
            string myStr;
            if (report.PartCount > 0)
            {
                // The post-increment leaves m one past the rows attempted. A full page ends with m
                // = 6. A page whose parts run out after two rows breaks with m = 3. No parts at
                // all leaves m = 0.
                while (m++ < nPageParts)
                {
                    if (nPrintPart < report.PartCount)
                    {
                        CPartData part = report.GetPart(nPrintPart);
                        rt = new Rectangle(nLeft, yCood, titleLeft - nLeft, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        DrawText(grfx, rt, fontTableContext, brush, part.PartID, ReportPrintFormat.Alignment.Center);//构件号 
                        rt = new Rectangle(titleLeft, yCood, left6 - titleLeft, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        DrawText(grfx, rt, fontTableContext, brush, part.PartName, ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(left6, yCood, left5 - left6, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        // Unknown design class prints as "--"; any other value prints its enum
                        // name.
                        if (part.DesignClass == DesignClass.Unknown)
                            DrawText(grfx, rt, fontTableContext, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(grfx, rt, fontTableContext, brush, part.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(left5, yCood, left4 - left5, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        if (part.PourTime != null)
                            DrawText(grfx, rt, fontTableContext, brush, part.PourTime.Value.ToString("yyyy年M月d日"), ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(grfx, rt, fontTableContext, brush, "--", ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(left4, yCood, left3 - left4, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        // A negative age, and likewise a negative carbonation average below, is
                        // shown as "--" instead of the number.
                        if (part.Days < 0) DrawText(grfx, rt, fontTableContext, brush, "--", ReportPrintFormat.Alignment.Center);
                        else DrawText(grfx, rt, fontTableContext, brush, part.Days.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(left3, yCood, right2 - left3, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        if (part.IsPump)
                            DrawText(grfx, rt, fontTableContext, brush, "泵送", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(grfx, rt, fontTableContext, brush, "非泵送", ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(right2, yCood, left2 - right2, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        DrawText(grfx, rt, fontTableContext, brush, part.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(left2, yCood, right1 - left2, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        // Carbonation depth is printed with one decimal.
                        if (part.CarbAve < 0) DrawText(grfx, rt, fontTableContext, brush, "--", ReportPrintFormat.Alignment.Center);
                        else
                            DrawText(grfx, rt, fontTableContext, brush, part.CarbAve.ToString("N1"), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(right1, yCood, left1 - right1, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        // Result index 1 fills the average column, 3 the standard deviation, 2 the
                        // minimum and 0 the estimate, matching the header columns above each cell.
                        DrawText(grfx, rt, fontTableContext, brush, part.GetResultString(1), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(left1, yCood, right - left1, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        DrawText(grfx, rt, fontTableContext, brush, part.GetResultString(3), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(right, yCood, left - right, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        DrawText(grfx, rt, fontTableContext, brush, part.GetResultString(2), ReportPrintFormat.Alignment.Center);
                        rt = new Rectangle(left, yCood, nRight - left, nTableLineHeight);
                        grfx.DrawRectangle(blackPen, rt);
                        DrawText(grfx, rt, fontTableContext, brush, part.GetResultString(0), ReportPrintFormat.Alignment.Center);
                    }
                    else break;

                    // Advances to the next member and the next row only after a row was actually
                    // drawn; the break skips both.
                    nPrintPart++;
                    yCood += nTableLineHeight;
                }
            }
            // True whenever the loop stopped early or never ran, as in the examples m = 3 and m =
            // 0. The end-of-content note then goes in the name column of the first unused row. A
            // full page (m = 6) gets no note.
            if (m < nPageParts + 1)
            {
                DrawText(grfx, new Rectangle(titleLeft, yCood, 
                    left6 - titleLeft, nTableLineHeight), fontTableContext, brush, "以下没有检测内容",
                    ReportPrintFormat.Alignment.Center);
            }

            // Jumps past the full five-row body even if fewer rows were filled, keeping the lower
            // section at a fixed position.
            yCood = ySaved;
            //测试数据与备-----------------------            
            rt = new Rectangle(nLeft, yCood, 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "回弹仪生产厂", ReportPrintFormat.Alignment.Center);
            // The instrument producer cell runs from 100 past the left edge to the age column.
            rt = new Rectangle(nLeft + 100, yCood, left4 - nLeft - 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, report.GetString(ReportStringType.ReboundInstrumentProducer), ReportPrintFormat.Alignment.Left);
            rt = new Rectangle(left4, yCood, left3 - left4, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "型号", ReportPrintFormat.Alignment.Center);
            // The model value spans the delivery and area-count columns, and the factory-number
            // label sits over the carbonation column.
            rt = new Rectangle(left3, yCood, left2 - left3, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, report.GetString(ReportStringType.ReboundInstrumentType), ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(left2, yCood, right1 - left2, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "出厂编号", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(right1, yCood, left - right1, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, report.GetString(ReportStringType.ReboundInstrumentID), ReportPrintFormat.Alignment.Left);
            rt = new Rectangle(right, yCood, left - right, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "检定证号", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(left, yCood, nRight - left, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, report.GetString(ReportStringType.ReboundInstrumentCheckID), ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;
            rt = new Rectangle(nLeft, yCood, 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "检测依据", ReportPrintFormat.Alignment.Center);
            // The basis cell stops at the delivery column. The notes box to its right spans five
            // rows: basis, criterion and the three-row statement.
            rt = new Rectangle(nLeft + 100, yCood, left3 - nLeft - 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, prj.GetSpecName(PrjSpecType.Test), ReportPrintFormat.Alignment.Left);
            // A stored test explanation is printed as it is. Otherwise a four-item default is
            // built, with the test environment and reason inserted or replaced by fixed wording
            // when empty.
            myStr = report.GetString(ReportStringType.TestExplain);
            if (myStr == null || myStr == "")
            {
                myStr = "1、本报告评定的强度指测试当日龄期的强度，且仅对被测部位砼强度负责；\n";
                myStr += "2、本工程构件按单个构件检测；\n";

                string strr = report.GetString(ReportStringType.TestEnviroment);
                if (strr == null || strr.Length == 0)
                {
                    myStr += "3、检测环境：无；\n";
                }
                else
                {
                    myStr += "3、检测环境：" + strr + "；\n";
                }

                strr = report.GetString(ReportStringType.TestReason);
                if (strr == null || strr.Length == 0)
                {
                    myStr += "4、检测原因：无试块。\n";
                }
                else
                {
                    myStr += "4、检测原因：" + strr + "。";
                }
            }
            // The label and text cells are five rows tall and drawn now. The following left-side
            // rows are drawn beside them rather than below.
            rt = new Rectangle(left3, yCood, right2 - left3, 5 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "检测结果\n与\n说    明", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(right2, yCood, nRight - right2, 5 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, myStr, ReportPrintFormat.Alignment.Center);

            // Only one row is advanced, because the five-row notes box already occupies the right
            // side of the rows drawn next.
            yCood += nTableLineHeight;

            rt = new Rectangle(nLeft, yCood, 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "判断标准", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(nLeft + 100, yCood, left3 - nLeft - 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            // The criterion row shows the same specification name as the basis row.
            DrawText(grfx, rt, fontTableContext, brush, prj.GetSpecName(PrjSpecType.Test), ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;

            // The statement label and text are three rows tall and end at the delivery column,
            // beside the notes box.
            rt = new Rectangle(nLeft, yCood, 100, 3 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "声明", ReportPrintFormat.Alignment.Center);

            myStr = "1、报告及复印件无检测单位盖章无效、涂改无效；\n";
            myStr += "2、报告无编制、审核、批准人签名无效；\n";
            myStr += "3、对检测报告若有异议，应及时向本单位提出。";
            rt = new Rectangle(nLeft + 100, yCood, left3 - nLeft - 100, 3 * nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, myStr, ReportPrintFormat.Alignment.Left);

            // This step clears the three statement rows and brings the cursor to the bottom of the
            // notes box, where the full-width remarks row begins.
            yCood += 3 * nTableLineHeight;
            rt = new Rectangle(nLeft, yCood, 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, "备注", ReportPrintFormat.Alignment.Center);
            rt = new Rectangle(nLeft + 100, yCood, nRight - nLeft - 100, nTableLineHeight);
            grfx.DrawRectangle(blackPen, rt);
            DrawText(grfx, rt, fontTableContext, brush, report.GetString(ReportStringType.Remark), ReportPrintFormat.Alignment.Left);

            //检测单位与日期---------------------
            yCood += nTableLineHeight;

            // The signature line sits directly below the table border. Approver, reviewer and
            // preparer labels start at the design-class, age and carbonation columns; the preparer
            // label is shifted 20 further right.
            DrawText(grfx, new Rectangle(nLeft, yCood, left6 - nLeft, nTableLineHeight), fontTableContext, brush, "检测单位（公章）", ReportPrintFormat.Alignment.Left);
           
            DrawText(grfx, new Rectangle(left6, yCood, left4 - left6, nTableLineHeight), fontTableContext, brush, "批准：", ReportPrintFormat.Alignment.Left);
            DrawText(grfx, new Rectangle(left4, yCood, left2 - left4, nTableLineHeight), fontTableContext, brush, "审核：", ReportPrintFormat.Alignment.Left);
            DrawText(grfx, new Rectangle(left2+20, yCood, left - left2, nTableLineHeight), fontTableContext, brush, "编制：", ReportPrintFormat.Alignment.Left);

            //签名图片---------------------------
            int left6_1 = left6 + 40;
            int left4_1 = left4 + 40;
            int left2_1 = left2 + 20 + 40;
             // Setting 3 prints the names as text and takes precedence. Setting 4 prints signature
             // images only when setting 3 is off. With neither set, the labels stay blank. Person
             // 3 is printed as approver, 2 as reviewer and 5 as preparer.
             if (GetSetting(3))
            {
                DrawText(grfx, new Rectangle(left6_1, yCood, left4 - left6, nTableLineHeight), fontTableContext, brush, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);//批准
                DrawText(grfx, new Rectangle(left4_1, yCood, left2 - left4, nTableLineHeight), fontTableContext, brush, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);//审核
                DrawText(grfx, new Rectangle(left2_1, yCood, left - left2, nTableLineHeight), fontTableContext, brush, report.GetTestPerson(5), ReportPrintFormat.Alignment.Left);//编制
            }
            else if (GetSetting(4))
            {
                PrintImage(grfx, left6_1, yCood, report.GetPersonPath(3));
                PrintImage(grfx, left4_1, yCood, report.GetPersonPath(2));
                PrintImage(grfx, left2_1, yCood, report.GetPersonPath(5));
            }
            yCood += nTableLineHeight;
            str = "--";
            if (report.SignDate != null)
            {
                str = report.SignDate.Value.ToString("yyyy年M月d日");
            }
            // The sign date starts at the minimum-value column and runs to the right edge, one row
            // below the signatures.
            DrawText(grfx, new Rectangle(right, yCood, nRight - right, nTableLineHeight), fontTableContext, brush, "签发日期：" + str, ReportPrintFormat.Alignment.Left);
            yCood += nTableLineHeight;
            //页码--------------
            DrawText(grfx, new Rectangle(nLeft, yCood, nRight - nLeft, nTableLineHeight), fontTableContext, brush,
                string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, iPageTotal), ReportPrintFormat.Alignment.Center);

            // Fonts, the string format, the pens and the brush are created anew on every callback
            // and released here before the page ends.
            fontTitle.Dispose();
            fontTableContext.Dispose();
            fontSpecial.Dispose();
            formatString.Dispose();
            blackPen.Dispose();
            p.Dispose();
            brush.Dispose();

            // Advancing the counter is what makes the next callback choose members five further on
            // and print the next page number. Skipping it would redraw the same page.
            PageInReportOffSet++;
        }
    }
}
