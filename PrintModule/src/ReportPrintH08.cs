/*
 * Draws one landscape page of a lot record sheet. The header holds the unit name, title, record
 * number, optional page label and test date. A grid follows with one row per member and its ranked
 * core strength. Below that come merged average and minimum cells, lot totals, fixed acceptance
 * text, the specification and signatures. The print event calls Print once per page.
 * PageInReportOffSet chooses which members appear, is incremented at the end, and drives
 * HasMorePages. The three core values parsed from report.GetString(30) go to the members that
 * report.GetPartOrder ranks 1 to 3. Their average and minimum are divided by a design class value
 * taken from the members.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;


namespace PrintModule
{
    [Serializable]
    class ReportPrintH08: ReportPrintFormat
    {
        public ReportPrintH08()
        {
            Name = "横向08—cyvelin";
            Note = "打印方向：横向打印\r\n报告封面:无\r\n";
            this.IsTransversePrint = true;
            // Both capacities are 10, so every page holds the same number of member rows; the
            // start-index formula in Print relies on this equality to begin page 0 at member 0.
            CountOfFirstPage = 10;
            CountOfOtherPage = 10;
            CountOfCover = 0;
            PageOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "结构实体混凝土回弹-取芯法强度检测记录单(2)";
        }
        /// <summary>
        /// With header repeat, every page holds CountOfFirstPage rows, so the result is a ceiling
        /// division: 25 items gives 24 / 10 + 1 = 3. Without it, the first page is counted
        /// separately: (25 - 10 - 1) / 10 + 1 = 2, plus one because items overflow the first page,
        /// which also gives 3. A negative difference is taken as 0, so 0 or 5 items still give one
        /// page.
        /// </summary>
        public override int PrintTotalPages(CReport report)
        {
            int nTotalCount = report.PartCount;
            int nTotalPage = 0;
            if (GetSetting(1))  //后续页面重复打印表头
            {
                nTotalPage = (nTotalCount-1)/CountOfFirstPage + 1;
            }
            else
            {
                nTotalPage = Math.Max(0, nTotalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nTotalCount - CountOfFirstPage > 0) nTotalPage ++;
            }
            return nTotalPage;
        }
        public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
        {
            int nLeft = e.MarginBounds.Left;
            int nTop = e.MarginBounds.Top;
            int nRight = e.MarginBounds.Right;
            int nCellHeight = 30;
            int nFontHeight = 25;
            Graphics g = e.Graphics;
            Font fnt = new Font("宋体", 16, FontStyle.Bold);
            Font ft12 = new Font("宋体", 10);
            Font ft = new Font("宋体", 12, FontStyle.Bold);
            Brush bru = new SolidBrush(Color.Black);
            Pen pen = new Pen(bru);
            StringFormat stfm = new StringFormat();
            stfm.Alignment = StringAlignment.Center;    //水平居中
            stfm.LineAlignment = StringAlignment.Center;  //垂直居中
            stfm.FormatFlags = StringFormatFlags.LineLimit;  //只显示完整行
            int x = nLeft;  //x坐标
            int y = nTop;
            int nCount = 0, nFlag = 0;
            int nPrinted = 0;
            int nTotalCount = report.PartCount;
            int nTotalPage = 0;
            // Repeats the PrintTotalPages calculation; both copies must change together or
            // HasMorePages will disagree with the reported page count.
            if (GetSetting(1))  //后续页面重复打印表头
            {
                nTotalPage = (nTotalCount-1)/CountOfFirstPage + 1;
            }
            else
            {
                nTotalPage = Math.Max(0, nTotalCount - CountOfFirstPage - 1) / CountOfOtherPage + 1;
                if (nTotalCount - CountOfFirstPage > 0) nTotalPage ++;
            }
            // The page index is zero-based, so more pages are requested only while the current
            // page is before the last one.
            if (PageInReportOffSet < (nTotalPage - 1)) e.HasMorePages = true;  //判断是否还有剩余页面
            g.DrawString(BaseUnitTable.Field_Name, ft, bru, new Rectangle(x, y, nRight - nLeft, nCellHeight), stfm);//单位名称
            y += nCellHeight;
            g.DrawString(ReportTitle, fnt, bru, new Rectangle(x, y, nRight - nLeft, nCellHeight), stfm);  //报告标题
            y += 2*nCellHeight;
            DrawText(g, new Rectangle(x, y, nRight - nLeft, nFontHeight), ft12, bru, "记录单编号:" + report.GetString(5), Alignment.Left);  //编号
            // The page label appears only when the report spans several pages or option 0 is off,
            // and option 1 is on. It uses TotalPageCount held in the base state rather than
            // nTotalPage, and PageOffSet advances only when the label is drawn.
            if ((nTotalPage > 1 || !TableSets[0]) && TableSets[1])
            {
                string strPage = string.Format("共{0}页,第{1}页", TotalPageCount, PageOffSet + 1);
                DrawText(g, new Rectangle(x, y, nRight - nLeft, nFontHeight), ft12, bru, strPage, Alignment.Center);  //页码信息
                PageOffSet++;
            }
            DrawText(g, new Rectangle(x, y, nRight - nLeft, nFontHeight), ft12, bru, "检测时期:" + report.GetString(13),Alignment.Right);    //检测日期
            y += nFontHeight;
            // Column boundaries are fixed distances leftward from the right margin: six 60-wide
            // columns, one 70, then four 50. Only the location column (width13 to width12) and the
            // first title column (up to width14) are measured from the left edge.
            int width1 = nRight - 60; //达到设计最小值分界线
            int width2 = width1 - 60;  //达到设计平均值分界线
            int width3 = width2 - 60; //芯样最小值分界线
            int width4 = width3 - 60; //芯样平均值分界线
            int width5 = width4 - 60; //芯样最小测区分界线
            int width6 = width5 - 60; //排序分界线
            int width7 = width6 - 70; //平均回弹值分界线
            int width8 = width7 - 50; //编号分界线
            int width10 = width8 - 50; //测区数分界线
            int width11 = width10 - 50; //龄期分界线
            int width12 = width11 - 50;  //强度等级分界线
            int width13 = x + 30;      //结构部位分界线
            int width14 = x + 150;      //第一列标题右边的分界线
         
            DrawText(g, new Rectangle(x, y, 150, nFontHeight), ft12, bru, "工程名称", Alignment.Center);                   //第一列第一行（固定信息）
            g.DrawRectangle(pen, new Rectangle(x, y, 150, nFontHeight));                                         //第一行第一列的外框
            //第一列第一行内容（输入信息）
            DrawText(g, new Rectangle(width14, y, nRight - width14, nFontHeight), ft12, bru, prj.PrjName, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(width14, y, nRight - width14, nFontHeight));                                     //第一行内容的外框
            y +=nFontHeight;
            // Index of the first member on this page. Page 0 gives 10 + (0 - 1) × 10 = 0, and page
            // 1 gives 10.
            nCount = CountOfFirstPage + (PageInReportOffSet - 1) * CountOfOtherPage;
            nFlag = CountOfOtherPage;
            // The left label box spans nFlag data rows plus the two header rows drawn just below.
            g.DrawRectangle(pen, new Rectangle(x, y, 30, (nFlag + 2) * nFontHeight));              //表格左侧试验结果外框
            DrawText(g, new Rectangle(x, y, 30, (nFlag + 2) * nFontHeight), ft12, bru, "检\n测\n结\n果", Alignment.Center);
            
            // Single-level columns are two rows tall. The grouped columns (smallest area, core
            // strength, percent of design) have a top cell one row tall with sub-cells starting
            // one row lower.
            Rectangle tarea = new Rectangle(width13, y, width12 - width13, 2*nFontHeight);          //结构部位
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "结构部位", Alignment.Center);

            tarea = new Rectangle(width12, y, width11 - width12, 2 * nFontHeight);        //强度等级
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "强度\n等级", Alignment.Center);

            tarea = new Rectangle(width11, y, width10 - width11, 2 * nFontHeight);     //龄期
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "龄期\n（天）", Alignment.Center);

            tarea = new Rectangle(width10, y, width8 - width10,2 * nFontHeight);         //测区数
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "测区\n 数", Alignment.Center);

            tarea = new Rectangle(width8, y, width5 - width8, nFontHeight);                      //构件最小测区
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "构件最小测区", Alignment.Center);

            tarea = new Rectangle(width8, y + nFontHeight, width7 - width8, nFontHeight);       //构件最小测区编号
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "编号", Alignment.Center);

            tarea = new Rectangle(width7, y + nFontHeight, width6 - width7, nFontHeight);        //每回弹值平均值
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "平均回弹值", Alignment.Center);

            tarea = new Rectangle(width6, y + nFontHeight, width5 - width6, nFontHeight);        //排序
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "排序", Alignment.Center);

            tarea = new Rectangle(width5, y, width2 - width5, nFontHeight);              //芯样强度
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "混凝土芯样抗压强度(MPa)", Alignment.Center);

            tarea = new Rectangle(width5, y + nFontHeight, width4 - width5, nFontHeight);          //芯样最小测区
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "最小测区", Alignment.Center);

            tarea = new Rectangle(width4, y + nFontHeight, width3 - width4, nFontHeight);     //芯样平均值
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "平均值", Alignment.Center);

            tarea = new Rectangle(width3, y + nFontHeight, width2-width3,nFontHeight);     //芯样最小值
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "最小值", Alignment.Center);

            tarea = new Rectangle(width2, y, nRight - width2, nFontHeight);      //达到设计
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "达到设计（%）", Alignment.Center);

            tarea = new Rectangle(width2, y + nFontHeight, width1 - width2, nFontHeight);//强度对应平均值
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "平均值", Alignment.Center);

            tarea = new Rectangle(width1, y + nFontHeight, nRight - width1, nFontHeight);//强度对应最小值
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru, "最小值", Alignment.Center);
            
            y += 2*nFontHeight;
            // The record frame is always nFlag rows tall however many members are drawn; nLineTop
            // and nLineBtm also size the merged summary cells.
            g.DrawRectangle(pen, new Rectangle(width13, y, nRight - width13, nFlag * nFontHeight));    //表格试验记录框
            
            //记录区域的上下边界
            int nLineTop = y;
            int nLineBtm = y + nFlag * nFontHeight;
                      
            int n = 0;
            double designclass = 0;
            // Splits on ASCII and full-width separators and drops empty pieces. With fewer than
            // three pieces, all three values stay 0. Pieces after the third are ignored, and a
            // non-numeric piece makes double.Parse throw FormatException.
            string strData = report.GetString(30);
            double[] arry = new double[3];
            string[] strings = strData.Split(new string[] { ",", "\\", ";", "，", "、", "；" }, StringSplitOptions.RemoveEmptyEntries);
            if (!(strings.Count() < 3))
            {
                arry[0] = double.Parse(strings[0]);
                arry[1] = double.Parse(strings[1]);
                arry[2] = double.Parse(strings[2]);
            }
            string str = "";
            // n counts loop passes, including the one that stops when nCount reaches PartCount;
            // the end-of-data marker below depends on this count.
            while (n++ < nFlag)
            {
                if (nCount < report.PartCount)
                {
                    CPartData pat = report.GetPart(nCount);
                    tarea = new Rectangle(width13, y, width12 - width13, nFontHeight);   //结构部位
                    g.DrawRectangle(pen, tarea);
                    DrawText(g, tarea, ft12, bru,
                    pat.PartName, Alignment.Center);
                    tarea = new Rectangle(width12, y, width11 - width12, nFontHeight);   //强度等级
                    g.DrawRectangle(pen, tarea);
                    if (pat.DesignClass == DesignClass.未知)
                        DrawText(g, tarea, ft12, bru,
                            "--", Alignment.Center);
                    else
                        DrawText(g, tarea, ft12, bru,
                        pat.DesignClass.ToString(), Alignment.Center);
                    // Takes each member's value while the stored one is below 5; once a value of 5
                    // or more is held, later members are ignored. The variable is reset on every
                    // page, so only members on this page count.
                    if (designclass < 5) designclass = pat.DesignClassValue;
                    tarea = new Rectangle(width11, y, width10 - width11, nFontHeight);   //龄期
                    g.DrawRectangle(pen, tarea);
                    if (pat.Days<0)
                    DrawText(g, tarea, ft12, bru,
                    "--", Alignment.Center);
                    else
                        DrawText(g, tarea, ft12, bru,
                            pat.Days.ToString(), Alignment.Center);
                    tarea = new Rectangle(width10, y, width8 - width10, nFontHeight);   //测区数
                    g.DrawRectangle(pen, tarea);
                    DrawText(g, tarea, ft12, bru,
                    pat.AreaCount.ToString(), Alignment.Center);
                    tarea = new Rectangle(width8, y, width7 - width8, nFontHeight);    //最小测区编号
                    g.DrawRectangle(pen, tarea);
                    DrawText(g, tarea, ft12, bru,
                    String.Format("{0}", pat.MinAreaIndex()), Alignment.Center);
                    tarea = new Rectangle(width7, y, width6 - width7, nFontHeight);      //最小测区平均值
                    g.DrawRectangle(pen, tarea);
                    DrawText(g, tarea, ft12, bru,
                    pat.MinAreaRm().ToString("N1"), Alignment.Center);
                    tarea = new Rectangle(width6, y, width5 - width6, nFontHeight);      //最小测区排序
                    g.DrawRectangle(pen, tarea);
                    DrawText(g, tarea, ft12, bru,
                    String.Format("{0}",report.GetPartOrder(pat)), Alignment.Center);
                    str = "--";
                   
                    // GetPartOrder is 1-based; ranks 1 to 3 get the matching parsed core value,
                    // and every other member shows "--".
                    int index =report.GetPartOrder(pat)-1;
                    if (index < 3 && index >=0)
                    {
                        str = arry[index].ToString("N1");
                    }
                    
                    tarea = new Rectangle(width5, y, width4 - width5, nFontHeight);      //芯样抗压强度
                    g.DrawRectangle(pen, tarea);

                    DrawText(g, tarea, ft12, bru,
                    str, Alignment.Center);                    
                    y += nFontHeight;
                }
                else
                {
                    break;
                }
                nCount++;
            }
           
          

            
            // Average and minimum always use all three entries, so missing core data gives 0. The
            // cells are merged over the whole record area, not just the rows filled.
            tarea = new Rectangle(width4, nLineTop, width3 - width4, nLineBtm - nLineTop);      //芯样平均值
            g.DrawRectangle(pen, tarea);
            double averageClass = (arry[0] + arry[1] + arry[2])/3.0;
            DrawText(g, tarea, ft12, bru,
                    averageClass.ToString("N1"), Alignment.Center);
            tarea = new Rectangle(width3, nLineTop, width2 - width3, nLineBtm - nLineTop);      //芯样最小值
            g.DrawRectangle(pen, tarea);
            double minClass = arry.ToArray().Min();
            DrawText(g, tarea, ft12, bru,
                        minClass.ToString("N1"), Alignment.Center);
            tarea = new Rectangle(width2, nLineTop, width1 - width2, nLineBtm - nLineTop);      //强度-达到设计平均值
            g.DrawRectangle(pen, tarea);
            str = "--";
            // If no member on this page gave a value above 0, the percentage shows "--". Example:
            // average 26.4 with design value 30 gives 88 before GetGB8170ModifyVal is applied.
            if (designclass > 0)
            {
                str = prj.GetGB8170ModifyVal(averageClass / designclass * 100).ToString("N1");
            }
            DrawText(g, tarea, ft12, bru,
                       str, Alignment.Center);
            tarea = new Rectangle(width1, nLineTop, nRight - width1, nLineBtm - nLineTop);      //强度-达到设计最小值
            g.DrawRectangle(pen, tarea);
            str = "--";
            if (designclass > 0)
            {
                str = prj.GetGB8170ModifyVal(minClass / designclass * 100).ToString("N1");
            }
            DrawText(g, tarea, ft12, bru,
                        str, Alignment.Center);
            // With 4 members and nFlag 10, the loop exits with n = 5 and the marker goes on the
            // fifth row. A full page exits with n = 11, so no marker is drawn.
            if (n < nFlag + 1)
                DrawText(g, new Rectangle(width13, y, width12 - width13, nFontHeight), ft12, bru,
                "以下没有检测内容", Alignment.Center);
            // The summary starts at the bottom of the fixed record frame, not below the last
            // member drawn.
            y = nLineBtm;
            tarea = new Rectangle(x, y, 150, nFontHeight);      //一行一列
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
                                    "检验批名称",  Alignment.Center);
            tarea = new Rectangle(width14, y, width12 - width14, nFontHeight);    //一行二列--检验批名称
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
                report.ReportName, Alignment.Center);
            tarea = new Rectangle(width12, y, width8 - width12, nFontHeight);               //一行三列 检验批构件总数
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
            "检验批构件总数", Alignment.Center);
            tarea = new Rectangle(width8, y, width5 - width8, nFontHeight);     //一行四列 检验批构件总数数目
            g.DrawRectangle(pen, tarea);
            // The lot totals come from the whole report, not only the members on this page.
            DrawText(g, tarea, ft12, bru,
                report.PartCount.ToString(), Alignment.Center);
            tarea = new Rectangle(width5, y, width1 - width5, nFontHeight);        //一行五列 检验批测区总数
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
            "检验批测区总数", Alignment.Center);
            tarea = new Rectangle(width1, y, nRight - width1, nFontHeight);    //一行六列 检验批测区总数数目
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
                report.AreaCount.ToString(), Alignment.Center);

            y = y + nFontHeight;                                  //换行
            tarea = new Rectangle(x, y, 150, 3 * nFontHeight);      //二行一列 检验批强度（MPa）
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
                                    "检验批强度(MPa)", Alignment.Center);
            tarea = new Rectangle(width14, y, width11 - width14, 3 * nFontHeight);    //二行二列
            g.DrawRectangle(pen, tarea);
            // The two-line string is centred as one block, because DrawText's Center case measures
            // the whole multi-line text.
            str = String.Format("芯样强度平均值 = {0:N1} MPa，\n芯样强度最小值 = {1:N1} MPa", averageClass, minClass);
            DrawText(g, tarea, ft12, bru,
                str, Alignment.Center);
            tarea = new Rectangle(width11, y, 40, 3 * nFontHeight);               //二行三列 说明
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
            "说明", Alignment.Center);
            tarea = new Rectangle(width11+40, y, nRight - (width11+40), 3 * nFontHeight);     //二行四列
            g.DrawRectangle(pen, tarea);
            // The acceptance criteria are fixed text; the sheet prints the percentages but draws
            // no pass or fail result.
            DrawText(g, tarea, ft12, bru,
                "检验批强度合格判定条件为：三个芯样的抗压强度算术平均值不小于设计"+"\n"
                + "要求的混凝土强度等级值的88%，且三个芯样抗压强度最小值不小于设计" + "\n"
                + "要求的混凝土强度等级值的80%", Alignment.Center);


            
           
            y += 3*nFontHeight ;                                  //换行
            tarea = new Rectangle(x, y, 150, nFontHeight);      //三行一列 检测依据
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
            "检测依据",  Alignment.Center);
            tarea = new Rectangle(width14, y, nRight - width14, nFontHeight);    //三行二列--检测依据
            g.DrawRectangle(pen, tarea);
            DrawText(g, tarea, ft12, bru,
            prj.GetSpecName(0), Alignment.Left);
            
            y += nFontHeight;
            //签名
            int eachRowWidth = 28;
            DrawText(g, new Rectangle(x + 6 * eachRowWidth, y, eachRowWidth * 3, nFontHeight), ft12, bru, "复核:", Alignment.Left);
            DrawText(g, new Rectangle(x + 20 * eachRowWidth, y, eachRowWidth * 3, nFontHeight), ft12, bru, "检测:", Alignment.Left);

            int nL4 = x + 6 * eachRowWidth + 40;
            int nR4 = x + 20 * eachRowWidth + 40;
            // Option 3 prints names; otherwise option 4 prints signature pictures. Person 0 goes
            // beside the tester label and person 2 beside the reviewer label.
            if (GetSetting(3))
            {
                DrawText(g, new Rectangle(nR4, y, eachRowWidth * 3, nFontHeight), ft12, bru, report.GetTestPerson(0), Alignment.Left);
                DrawText(g, new Rectangle(nL4, y, eachRowWidth * 3, nFontHeight), ft12, bru, report.GetTestPerson(2), Alignment.Left);
            }
            else
            {
                if (GetSetting(4))
                {
                    PrintImage(g, nR4, y, report.GetPersonPath(0));
                    PrintImage(g, nL4, y, report.GetPersonPath(2));
                }
            }

            // Moves to the next page index for the next Print call; the start-index formula and
            // HasMorePages both read this value.
            PageInReportOffSet++;
            fnt.Dispose();
            ft12.Dispose();
            ft.Dispose();
            stfm.Dispose();
            pen.Dispose();
            bru.Dispose();
        }
    }
}
