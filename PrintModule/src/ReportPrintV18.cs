/*
 * Lays out and draws one page of a portrait rebound-hammer concrete strength report per call to
 * Print, and counts the pages a report needs. Each Print call reads PageInReportOffSet to choose
 * its page, sets HasMorePages while pages remain, and advances the counter at the end, so that
 * counter is the only state carried between pages. Page zero adds project and test details. Every
 * page draws the same six-column results table, filled from batches and parts in an order set by a
 * report setting, then the conclusion, signatures and unit name.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataModule;

namespace PrintModule
{
  /// <summary>
  /// 纵向18
  /// </summary>
  
  [Serializable]
  class ReportPrintV18 : ReportPrintFormat
  {
      /// <summary>
      /// 构造
      /// </summary>
    public ReportPrintV18() 
    {
      // Layout settings read by the base class: portrait paper, no cover pages, 4 table rows on
      // page zero and 18 on each later page; both PrintTotalPages and Print derive the page count
      // from these two row counts.
      Name = "纵向18—示例单位格式";
      Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
      IsTransversePrint = false;
      CountOfFirstPage = 4;
      CountOfOtherPage = 18;
      CountOfCover = 0;

      // Both offsets start at zero; PageInReportOffSet is the page index Print draws next and is
      // advanced once per Print call, so a run begins on the page with project details.
      PageOffSet = 0;
      PageInReportOffSet = 0;

      ReportTitle = "混凝土抗压强度检测报告";
    }
    #region 函数
    /// <summary>
    /// 统计本报告总页数
    /// </summary>
    /// <param name="report"></param>
    /// <returns></returns>
    public override int PrintTotalPages(CReport report) 
    {
      // Batches and parts share one numbered table, so the row total is their sum.
      int countOfPart = report.PartCount + report.BatchCount;

      int pageCount = 0;
      // The division truncates toward zero, so any total of 4 or less gives 1 here and the test
      // below adds nothing: 0 or 4 rows give 1 page. With 5 rows: 0/18+1 = 1, plus 1 = 2 pages.
      // With 22 rows: 17/18+1 = 1, plus 1 = 2, since 4 + 18 fills both pages. With 23 rows:
      // 18/18+1 = 2, plus 1 = 3.
      pageCount = (countOfPart - CountOfFirstPage - 1) / CountOfOtherPage + 1;
      // Once rows overflow page zero, the division above counts only the later pages, so page zero
      // is added here.
      if ((countOfPart - CountOfFirstPage) > 0)
      {
        pageCount++;
      }

      return pageCount;
    }
    /// <summary>
    /// 指定内容打印
    /// </summary>
    /// <param name="prj">工程基本信息</param>
    /// <param name="report">报告对象</param>
    /// <param name="e">打印指令</param>
    public override void Print(CProject prj, CReport report,
      System.Drawing.Printing.PrintPageEventArgs e) 
    {
      // All positions are in hundredths of an inch measured from the margin box; the fixed widths
      // and offsets below use the same unit.
      int lmarg = e.MarginBounds.Left; //页左边界
      int tmarg = e.MarginBounds.Top;  //页上边界
      int rmarg = e.MarginBounds.Right;//页右边界
      // lineInter sets only the title box height and the gap after the title; every other step
      // down the page is a multiple of lineHeight.
      int lineInter = 30;//行间距
      int lineHeight = 28;//行高

      // Width of the margin box; the title uses it and full-width rows use the equal rmarg -
      // xStart.
      int maxWidth = rmarg - lmarg;

      /////////////////////设置打印对象///////////////////////
      Graphics g = e.Graphics;
      /// 设置字体
      Font fontTitle = new System.Drawing.Font("宋体", 16, System.Drawing.FontStyle.Bold);
      Font fontText = new System.Drawing.Font("宋体", 10);
      Font fontSubTitle = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Bold);
      ///线刷
      Brush b = new SolidBrush(Color.Black);
      ///线笔
      Pen p1 = new Pen(b);
      /// 设置打印居中方式
      StringFormat stringFormat = new StringFormat();
      // Centres text both ways in its box; LineLimit keeps only whole lines that fit the box
      // height.
      stringFormat.Alignment = StringAlignment.Center;
      stringFormat.LineAlignment = StringAlignment.Center;
      stringFormat.FormatFlags = StringFormatFlags.LineLimit;

      ///////////////////计算数据/////////////////////////////
      int xStart = lmarg;
      int yStart = tmarg;
      // testID is the zero-based row index across batches and parts together; both values are
      // overwritten once the page is known, so the 10 is never used for drawing.
      int testID = 0;
      int itemsPerPage = 10;///本页内容

      // Same page count as PrintTotalPages, recomputed here for the page header and HasMorePages.
      int countOfPart = report.PartCount + report.BatchCount;
      int pageCount = 0;
      pageCount = (countOfPart - CountOfFirstPage - 1) / CountOfOtherPage + 1;
      if ((countOfPart - CountOfFirstPage) > 0)
      {
        pageCount++;
      }
      // Requests another PrintPage call unless this is the last page: with 3 pages, indexes 0 and
      // 1 set it and index 2 leaves it false.
      if (PageInReportOffSet < pageCount - 1)
      {
        e.HasMorePages = true;
      }
      //打印页眉（PID题头）              
      this.DrawText(g, new Rectangle(xStart, yStart, 200, lineHeight), fontText, b,
        string.Format(" 检测报告"), Alignment.Left);
      //页码
      this.DrawText(g, new Rectangle(rmarg - 200, yStart, 200, lineHeight), fontText, b,
        string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, pageCount), Alignment.Right);
      // Rule under the header line; yStart then moves below it before the title is drawn.
      g.DrawLine(p1, new System.Drawing.Point(xStart, yStart + lineHeight),
        new System.Drawing.Point(rmarg, yStart + lineHeight));
      yStart = yStart + lineHeight;
      //报告标题
      g.DrawString(ReportTitle, fontTitle, b, new Rectangle(xStart,
        yStart, maxWidth, lineInter), stringFormat);
      // Leaves two title-gap heights, 60 units, between the title and the first section.
      yStart = yStart + lineInter * 2;

      // Only page index 0 prints sections one and two; later pages go straight to the results
      // table, which is why they hold 18 rows instead of 4.
      if (PageInReportOffSet == 0) //封面页内容，其他页不打印，即使有也不打印
      {
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontTitle, b, "一、工程概况", Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "委托单位：" + prj.GetBasicString((int)CProject.BasicStringType.FilingOfUnit), Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "建设单位：" + report.GetString(CReport.ReportTable.Builder), Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "设计单位：" + prj.GetBasicString((int)CProject.BasicStringType.Designer), Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "监理单位：" + prj.GetBasicString((int)CProject.BasicStringType.Monitor), Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "施工单位：" + prj.GetBasicString((int)CProject.BasicStringType.Builder), Alignment.Left);
        yStart = yStart + lineHeight;

        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "混凝土设计强度等级：" + report.GetString(CReport.ReportTable.Design), Alignment.Left);
        yStart = yStart + lineHeight;

        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "混凝土施工日期：" + report.GetString(CReport.ReportTable.DateOfBuild), Alignment.Left);
        // The double step leaves a blank line between section one and section two.
        yStart = yStart + lineHeight * 2;

        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontTitle, b, "二、现场检测", Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "检测原因：" + report.GetString(CReport.ReportTable.WhyTest), Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "检测依据：" +
            prj.GetSpecName((int)CProject.SpecType.SpecRebound), Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "检测设备：" + report.GetString(CReport.ReportTable.Reboundor) + "型数字回弹仪", Alignment.Left);
        yStart = yStart + lineHeight;
        this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
            fontText, b, "检测日期：" + report.GetString(CReport.ReportTable.DateOfCheck),
            Alignment.Left);
        yStart = yStart + lineHeight;

        // PageInReportOffSet is 0 in this branch, so the first row index is 0.
        testID = PageInReportOffSet * this.CountOfFirstPage;
        itemsPerPage = this.CountOfFirstPage;
      }
      else
      {
        // Skips the 4 rows of page zero and 18 for each page in between: page index 2 starts at 4
        // + 1*18 = 22, which prints as row number 23.
        testID = this.CountOfFirstPage + (PageInReportOffSet - 1) * this.CountOfOtherPage;
        itemsPerPage = this.CountOfOtherPage;
      }
      yStart = yStart + lineHeight;
      this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
          fontTitle, b, "三、检测数据的处理", Alignment.Left);
      yStart = yStart + lineHeight;

      // Column edges are laid out from the right margin: the last two columns are 95 wide, the
      // standard deviation column 45, the mean column 95, and the number column 45 from the left
      // margin, with the name column taking the rest. With margins at 100 and 750: X4 = 655, X3 =
      // 560, X2 = 515, X1t = 420, X1o = 145, so the name column is 275 wide.
      int OffsetX1 = 45;

      int OffsetX4 = rmarg - 95;
      int OffsetX3 = OffsetX4 - 95;
      int OffsetX2 = OffsetX3 - 45;
      int OffsetX1t = OffsetX2 - 95;
      int OffsetX1o = xStart + OffsetX1;

      // Header cells are two lines tall so the captions split by \n fit; each cell is outlined,
      // then its caption is centred in the same rectangle.
      Rectangle rectOfName = new Rectangle(xStart, yStart, OffsetX1o - xStart, 2 * lineHeight);
      g.DrawRectangle(p1, rectOfName);
      this.DrawText(g, rectOfName, fontText, b, "编号", Alignment.Center);
      rectOfName = new Rectangle(OffsetX1o, yStart, OffsetX1t - OffsetX1o, 2 * lineHeight);
      g.DrawRectangle(p1, rectOfName);
      this.DrawText(g, rectOfName, fontText, b, "构件名称)", Alignment.Center);
      rectOfName = new Rectangle(OffsetX1t, yStart, OffsetX2 - OffsetX1t, 2 * lineHeight);
      g.DrawRectangle(p1, rectOfName);
      this.DrawText(g, rectOfName, fontText, b, "测区混凝土强\n度平均值(MPa)", Alignment.Center);
      rectOfName = new Rectangle(OffsetX2, yStart, OffsetX3 - OffsetX2, 2 * lineHeight);
      g.DrawRectangle(p1, rectOfName);
      this.DrawText(g, rectOfName, fontText, b, "标准差\n(MPa)", Alignment.Center);
      rectOfName = new Rectangle(OffsetX3, yStart, OffsetX4 - OffsetX3, 2 * lineHeight);
      g.DrawRectangle(p1, rectOfName);
      this.DrawText(g, rectOfName, fontText, b, "回弹仪抗压强\n度最小值(MPa)", Alignment.Center);
      rectOfName = new Rectangle(OffsetX4, yStart, rmarg - OffsetX4, 2 * lineHeight);
      g.DrawRectangle(p1, rectOfName);
      this.DrawText(g, rectOfName, fontText, b, "回弹仪抗压强\n度推定值(MPa)", Alignment.Center);
      yStart += 2 * lineHeight;
      ///////////////////开始打印内容/////////////////////////////
      g.DrawRectangle(p1, new Rectangle(xStart, yStart, rmarg - xStart, itemsPerPage * lineHeight));
      // The outer frame for every row of this page was just drawn at full height, and yEnd fixes
      // where the conclusion starts, so a half-empty last page keeps the layout of a full one.
      int yEnd = yStart + itemsPerPage * lineHeight;
      // inPage counts loop checks, not drawn rows; its final value tells the code after the loops
      // whether the data ran out on this page.
      int inPage = 0;

      // With this setting on, batches take the low row numbers and parts follow; with it off,
      // parts come first and batches follow. Either way testID runs over the combined list, so
      // numbering continues from page to page.
      if (GetSetting(CReport.CReportPaintSetting.RemoveRepitBatchOnPrint))
      {
        while (inPage++ < itemsPerPage)
        {
          // testID below BatchCount selects a batch; higher values are shifted down by BatchCount
          // into the part list.
          if (testID < report.BatchCount)
          {
            //打印表格
            CBatch batch = report.GetBatch(testID);
            rectOfName = new Rectangle(xStart, yStart, OffsetX1o - xStart, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              string.Format("{0}", testID + 1), Alignment.Center);
            rectOfName = new Rectangle(OffsetX1o, yStart, OffsetX1t - OffsetX1o, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              batch.Name, Alignment.Center);
            rectOfName = new Rectangle(OffsetX1t, yStart, OffsetX2 - OffsetX1t, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            // Result index 1 fills the mean column, 3 the standard deviation, 2 the minimum and 0
            // the estimated value; all four row branches use this mapping.
            this.DrawText(g, rectOfName, fontText, b,
              batch.GetResultString(1), Alignment.Center);
            rectOfName = new Rectangle(OffsetX2, yStart, OffsetX3 - OffsetX2, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              batch.GetResultString(3), Alignment.Center);
            rectOfName = new Rectangle(OffsetX3, yStart, OffsetX4 - OffsetX3, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              batch.GetResultString(2), Alignment.Center);
            rectOfName = new Rectangle(OffsetX4, yStart, rmarg - OffsetX4, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              batch.GetResultString(0), Alignment.Center);
            yStart = yStart + lineHeight;
          }
          else
          {
            // With 3 batches, testID 5 maps to part 2; once the shifted index reaches PartCount
            // the data is used up and the loop stops early.
            int ppTesId = testID - report.BatchCount;
            if (ppTesId >= report.PartCount)//没有结果
            {
              break;
            }
            CPartData part = report.GetPart(ppTesId);
            //打印表格
            rectOfName = new Rectangle(xStart, yStart, OffsetX1o - xStart, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              string.Format("{0}", testID + 1),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX1o, yStart, OffsetX1t - OffsetX1o, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.PartName,
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX1t, yStart, OffsetX2 - OffsetX1t, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(1),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX2, yStart, OffsetX3 - OffsetX2, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(3),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX3, yStart, OffsetX4 - OffsetX3, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(2),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX4, yStart, rmarg - OffsetX4, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(0),
              Alignment.Center);
            yStart = yStart + lineHeight;

          }
          // Reached only after a row is drawn, since the break leaves the loop before this point.
          testID++;
        }
      }
      else //不需要去重
      {
        while (inPage++ < itemsPerPage)
        {
          // Parts take the low indexes in this branch; batches are reached by subtracting
          // PartCount, mirroring the branch above.
          if (testID < report.PartCount)
          {
            //打印表格
            CPartData part = report.GetPart(testID);
            rectOfName = new Rectangle(xStart, yStart, OffsetX1o - xStart, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              string.Format("{0}", testID + 1),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX1o, yStart, OffsetX1t - OffsetX1o, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.PartName,
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX1t, yStart, OffsetX2 - OffsetX1t, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(1),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX2, yStart, OffsetX3 - OffsetX2, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(3),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX3, yStart, OffsetX4 - OffsetX3, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(2),
              Alignment.Center);
            rectOfName = new Rectangle(OffsetX4, yStart, rmarg - OffsetX4, lineHeight);
            g.DrawRectangle(p1, rectOfName);
            this.DrawText(g, rectOfName, fontText, b,
              part.GetResultString(0),
              Alignment.Center);
            yStart = yStart + lineHeight;
          }
          else
          {
            // With 10 parts, testID 12 selects batch 2.
            int bbTesId = testID - report.PartCount;
            if (bbTesId >= report.BatchCount)//没有结果
            {
              break;
            }
            CBatch batch = report.GetBatch(bbTesId);
            {
              //打印表格
              rectOfName = new Rectangle(xStart, yStart, OffsetX1o - xStart, lineHeight);
              g.DrawRectangle(p1, rectOfName);
              this.DrawText(g, rectOfName, fontText, b,
                string.Format("{0}", testID + 1), Alignment.Center);
              rectOfName = new Rectangle(OffsetX1o, yStart, OffsetX1t - OffsetX1o, lineHeight);
              g.DrawRectangle(p1, rectOfName);
              this.DrawText(g, rectOfName, fontText, b,
                batch.Name, Alignment.Center);
              rectOfName = new Rectangle(OffsetX1t, yStart, OffsetX2 - OffsetX1t, lineHeight);
              g.DrawRectangle(p1, rectOfName);
              this.DrawText(g, rectOfName, fontText, b,
                batch.GetResultString(1), Alignment.Center);
              rectOfName = new Rectangle(OffsetX2, yStart, OffsetX3 - OffsetX2, lineHeight);
              g.DrawRectangle(p1, rectOfName);
              this.DrawText(g, rectOfName, fontText, b,
                batch.GetResultString(3), Alignment.Center);
              rectOfName = new Rectangle(OffsetX3, yStart, OffsetX4 - OffsetX3, lineHeight);
              g.DrawRectangle(p1, rectOfName);
              this.DrawText(g, rectOfName, fontText, b,
                batch.GetResultString(2), Alignment.Center);
              rectOfName = new Rectangle(OffsetX4, yStart, rmarg - OffsetX4, lineHeight);
              g.DrawRectangle(p1, rectOfName);
              this.DrawText(g, rectOfName, fontText, b,
                batch.GetResultString(0), Alignment.Center);
              yStart = yStart + lineHeight;
            }
          }
          testID++;
        }
      }

      //打印空行
      if (inPage < itemsPerPage + 1)
      {
        // Reached only after an early break: a full loop ends with inPage = itemsPerPage + 1,
        // while a break leaves it at most itemsPerPage. With 4 rows and 2 items, the third check
        // breaks with inPage = 3, so the note lands in the row after the last item, across the
        // number and name columns. If the data exactly fills the page, no note is printed.
        this.DrawText(g, new Rectangle(xStart, yStart, OffsetX1t - xStart, lineHeight), 
          fontText, b,
          "以下没有检测内容", Alignment.Center);
      }
      // Jumps to the fixed table bottom however many rows were drawn.
      yStart = yEnd;
      yStart += lineHeight;

      //左居中打印名称
      this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
          fontTitle, b, "四、结论", Alignment.Left);
      yStart = yStart + lineHeight * 2;
      // The conclusion text is centred in a four-line box, and the layout moves past the whole box
      // whether or not the text fills it.
      this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight * 4),
          fontText, b, report.GetString(CReport.ReportTable.Suggest), Alignment.Center);
      yStart = yStart + lineHeight * 4;

      yStart = yStart + lineHeight;
      // The approval, review and testing labels sit 0, 200 and 400 units from the left margin.
      this.DrawText(g, new Rectangle(xStart, yStart,
        100, lineHeight), fontText, b,
        "批准：", Alignment.Left);
      this.DrawText(g, new Rectangle(xStart + 200, yStart,
        100, lineHeight), fontText, b,
        "审核：", Alignment.Left);
      this.DrawText(g, new Rectangle(xStart + 400, yStart,
        120, lineHeight), fontText, b,
        "检测：", Alignment.Left);

      // Names or signature images start 40 units to the right of each label.
      int xPosPop = xStart + 40;
      int xPosVeri = xStart + 200 + 40;
      int xPosCheck = xStart + 400 + 40;

      // FlagDrared prints signer names as text and takes priority; otherwise PrintDrared prints
      // images from the stored paths; with neither set only the labels remain. TestPerson4 goes
      // under approval, TestPerson3 under review and TestPerson1 under testing.
      if (GetSetting(CReport.CReportPaintSetting.FlagDrared))
      {
        this.DrawText(g, new Rectangle(xPosPop, yStart,
          100, lineHeight), fontText, b,
          report.GetTestPerson(CReport.ReportTable.TestPerson4),
          Alignment.Left);
        this.DrawText(g, new Rectangle(xPosVeri, yStart,
          100, lineHeight), fontText, b,
          report.GetTestPerson(CReport.ReportTable.TestPerson3),
          Alignment.Left);
        this.DrawText(g, new Rectangle(xPosCheck, yStart,
          100, lineHeight), fontText, b,
          report.GetTestPerson(CReport.ReportTable.TestPerson1),
          Alignment.Left);
      }
      else if (GetSetting(CReport.CReportPaintSetting.PrintDrared))
      {
        PrintImage(g, xPosPop, yStart, report.GetPersonPath(CReport.ReportTable.TestPerson4));
        PrintImage(g, xPosVeri, yStart, report.GetPersonPath(CReport.ReportTable.TestPerson3));
        PrintImage(g, xPosCheck, yStart, report.GetPersonPath(CReport.ReportTable.TestPerson1));
      }
      // The unit name goes on the line after the signatures, centred across the page.
      yStart = yStart + lineHeight;

      //居中打印单位名称
      this.DrawText(g, new Rectangle(xStart, yStart, rmarg - xStart, lineHeight),
          fontTitle, b, BaseUnitTable.Field_Name, Alignment.Center);

      // Advances the page index so the next PrintPage call draws the following page and derives
      // its own first row from it.
      PageInReportOffSet++;

      /// 清理资源
      fontTitle.Dispose();
      fontText.Dispose();
      fontSubTitle.Dispose();
      p1.Dispose();
      b.Dispose();

      stringFormat.Dispose();
    }

    #endregion
  }
}
