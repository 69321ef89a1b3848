/*
 * Lays out and draws every page of a portrait compressive-strength report, one page per PrintPage
 * event. Print works out the total page count from the number of parts and batches. It uses
 * PageInReportOffSet as a cursor that survives between events to choose what to draw: the cover at
 * 0, the statement page at 1, the project and instrument page as the very last page, and result
 * tables on every page in between. Each page routine moves the cursor forward by one once it has
 * drawn. The page count is worked out again in each routine with the same formula as
 * PrintTotalPages, so the "page X of Y" labels and HasMorePages stay in step.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using DataModule;
using Newtonsoft.Json;

namespace PrintModule
{
  /// <summary>
  /// A concrete ReportPrintFormat for this layout: three non-table pages plus tables of up to 25
  /// rows, each row one part or batch.
  /// </summary>
  [Serializable]
  class ReportPrintV11 : ReportPrintFormat
  {
    /// <summary>
    /// Fixes the layout constants that every page calculation below reads, and starts the page
    /// cursor at zero.
    /// </summary>
    public ReportPrintV11()
    {
      Name = "纵向多页11—富阳格式";
      Note = "打印方向：纵向打印\r\n" +
        "报告封面:有\r\n";

      // False selects portrait orientation for this format.
      IsTransversePrint = false;

      // Both table page types hold 25 rows, so the first and the later table pages are paged
      // alike.
      CountOfFirstPage = 25;
      CountOfOtherPage = 25;
      // Three pages without table rows: cover, statement and the project/instrument page. They are
      // added to the table page count everywhere the total is computed.
      CountOfCover = 3;
      PageOffSet = 0;
      // PageInReportOffSet is the zero-based index of the next page to draw. Print reads it, and
      // each page routine increments it.
      PageInReportOffSet = 0;
      ReportTitle = "混凝土抗压强度检测报告";
    }

    /// <summary>
    /// Returns the table pages needed for PartCount + BatchCount rows, plus the three fixed pages.
    /// This must give the same total that Print and the page routines compute for their labels.
    /// </summary>
    public override int PrintTotalPages(CReport report)
    {
      int n = report.PartCount + report.BatchCount;
      int result = 0;
      // With setting 1 on, this is a plain ceiling division by 25 using C# truncating division.
      // For example, n = 26 gives 25 / 25 + 1 = 2, and n = 0 gives -1 / 25 = 0, so 1.
      if (GetSetting(1))
      {
        result = (n - 1) / CountOfFirstPage + 1;
      }
      else
      {
        // Without setting 1, the first page is counted separately. With n = 30: (30 - 26) / 25 + 1
        // = 1, plus 1 because 5 rows overflow, so 2. With n = 0 the negative difference is taken
        // as 0, so 1 table page, as with setting 1.
        result = Math.Max(0, n - CountOfFirstPage - 1) / CountOfOtherPage + 1;
        if ((n - CountOfFirstPage) > 0)
          result++;
      }
      // For example, 30 rows give 2 table pages + 3 = 5 pages.
      result += CountOfCover;
      return result;
    }

    /// <summary>
    /// Draws the page at PageInReportOffSet and tells the print pipeline whether another page
    /// follows. The table branch draws itself. The other page types are handed to the three page
    /// routines.
    /// </summary>
    public override void Print(CProject prj, CReport report, PrintPageEventArgs e)
    {
      int x = e.MarginBounds.Left;
      int y = e.MarginBounds.Top;
      int right = e.MarginBounds.Right;
      // h is the general vertical step and h2 the height of one table row, both in the Graphics'
      // page units.
      int h = 30;
      int h2 = 28;

      int width = (right - x);

      Graphics g = e.Graphics;

      Font fontTitle = new Font("宋体", 30, FontStyle.Bold);
      Font fontText = new Font("宋体", 10);
      Font fontImportant = new Font("宋体", 12, FontStyle.Bold);

      Brush br = new SolidBrush(Color.Black);
      Pen p = new Pen(br);

      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      sf.FormatFlags = StringFormatFlags.LineLimit;

      //报告格式
      int xbase = x;
      int ybase = y;

      //报告参数
      int indexPart = 0;
      int countPart = 0;

      // Same page-count formula as PrintTotalPages. The two must stay identical, or HasMorePages
      // and the page labels will disagree with the reported total.
      int countAll = report.PartCount + report.BatchCount;
      int pages = 0;
      if (GetSetting(1))
      {
        pages = (countAll - 1) / CountOfFirstPage + 1;
      }
      else
      {
        pages = Math.Max(0, countAll - CountOfFirstPage - 1) / CountOfOtherPage + 1;
        if ((countAll - CountOfFirstPage) > 0)
          pages++;
      }
      pages += CountOfCover;

      // HasMorePages is set before the cursor advances. When the cursor is on the last index
      // (pages - 1), it is left false and printing stops after this page.
      if (PageInReportOffSet < pages - 1)
        e.HasMorePages = true;

      // The two first indexes are always the cover and the statement page.
      if (PageInReportOffSet == 0)
      {
        PrintReportMV1_1Page1(prj, report, e);
      }
      else if (PageInReportOffSet == 1)
      {
        PrintReportMV1_1Page2(prj, report, e);
      }
      else if (PageInReportOffSet == pages - 1)
      {
        // The project and instrument page is drawn when the cursor reaches the last index, so it
        // comes after all result tables.
        PrintReportMV1_1Page3(prj, report, e);
      }
      else
      {
        // Labels the page as "page X of Y", one-based, using the total computed above.
        DrawText(g, new Rectangle(right - 200, ybase, 200, h2), fontText, br, string.Format(" 第{0}页共{1}页",  PageInReportOffSet + 1, pages), ReportPrintFormat.Alignment.Right);

        ybase += h2;
        g.DrawString("检 测 结 果", fontTitle, br, new Rectangle(xbase, ybase, width, (int)(1.5 * h)), sf);

        ybase += 2 * h;

        // Maps the page index to the first row index. Index 2 gives 25 + (2 - 3) * 25 = 0, and
        // index 3 gives 25. Table pages therefore run from index 2 to pages - 2.
        indexPart = CountOfFirstPage + (PageInReportOffSet - 3) * CountOfOtherPage;
        countPart = CountOfOtherPage;

        //构件信息
        int xBegin4 = right - 45;
        int xBegin3 = xBegin4 - 45;
        int xBegin2 = xBegin3 - 45;
        int xBegin1 = xBegin2 - 45;
        int xBegin0 = xBegin1 - 40;
        int xBegin1_5 = xBegin0 - 40;
        int xBegin0_5 = xBegin1_5 - 40;

        int xValue = xbase + 60;

        // The left five header cells are two rows tall (2 * h2). They sit beside the strength
        // group header and its four sub-headers on the right.
        Rectangle r = new Rectangle(xbase, ybase, xValue - xbase, 2 * h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "序号", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xValue, ybase, xBegin0_5 - xValue, 2 * h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "构件名称", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xBegin0_5, ybase, xBegin0 - xBegin0_5, 2 * h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "测区" + "\n" + " 数", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xBegin0, ybase, xBegin1_5 - xBegin0, 2 * h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "龄期" + "\n" + " (天)", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xBegin1_5, ybase, xBegin1 - xBegin1_5, 2 * h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "设计" + "\n" + "等级", ReportPrintFormat.Alignment.Center);

        // The top header row spans all four result columns. The second row below splits it into
        // average, standard deviation, minimum and estimated value.
        r = new Rectangle(xBegin1, ybase, right - xBegin1, h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "混凝土抗压强度(MPa)", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xBegin1, ybase + h2, xBegin2 - xBegin1, h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "平均值", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xBegin2, ybase + h2, xBegin3 - xBegin2, h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "标准差", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xBegin3, ybase + h2, xBegin4 - xBegin3, h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "最小值", ReportPrintFormat.Alignment.Center);

        r = new Rectangle(xBegin4, ybase + h2, right - xBegin4, h2);
        g.DrawRectangle(p, r);
        DrawText(g, r, fontText, br, "推定值", ReportPrintFormat.Alignment.Center);

        ybase += 2 * h2;

        int xBegin = xbase;
        int xEnd = right;

        // The frame is drawn for all 25 rows even on a partly filled page, so the table keeps the
        // same height.
        g.DrawRectangle(p, new Rectangle(xBegin, ybase, xEnd - xBegin, countPart * h2));

        // The fixed bottom of the table. Signatures are placed here whatever number of rows was
        // drawn.
        int ybottom = ybase + countPart * h2;

        int tempCount = 0;

        // Setting 0 lists batches before parts. Otherwise parts come first. Either way indexPart
        // runs over the combined sequence.
        if (GetSetting(0))
        {
          // Post-increment: after a full page tempCount ends at 26. After a break with k rows
          // drawn, it ends at k + 1.
          while (tempCount++ < countPart)
          {
            // Indexes below BatchCount are batches. Higher ones are shifted by BatchCount into the
            // part list.
            if (indexPart < report.BatchCount)
            {
              CBatch b = report.GetBatch(indexPart);

              r = new Rectangle(xbase, ybase, xValue - xbase, h2);
              g.DrawRectangle(p, r);
              // The serial number is the combined index plus one, so numbering carries on across
              // table pages (26 on the second page).
              DrawText(g, r, fontText, br, string.Format("{0}", indexPart + 1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xValue, ybase, xBegin0_5 - xValue, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.Name, ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0_5, ybase, xBegin0 - xBegin0_5, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0, ybase, xBegin1_5 - xBegin0, h2);
              g.DrawRectangle(p, r);
              // A negative Days value is printed as "--" rather than a number.
              if (b.Days < 0)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, b.Days.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin1_5, ybase, xBegin1 - xBegin1_5, h2);
              g.DrawRectangle(p, r);
              // An Unknown design class is printed as "--".
              if (b.BatchDesignClass == DesignClass.Unknown)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, b.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);


              r = new Rectangle(xBegin1, ybase, xBegin2 - xBegin1, h2);
              g.DrawRectangle(p, r);
              // Result strings are taken in index order 1, 3, 2, 0 to fill the average, standard
              // deviation, minimum and estimated columns from left to right.
              DrawText(g, r, fontText, br, b.GetResultString(1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin2, ybase, xBegin3 - xBegin2, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.GetResultString(3), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin3, ybase, xBegin4 - xBegin3, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.GetResultString(2), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin4, ybase, xEnd - xBegin4, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.GetResultString(0), ReportPrintFormat.Alignment.Center);

              ybase += h2;
            }
            else if ((indexPart - report.BatchCount) < report.PartCount)
            {
              CPartData p1 = report.GetPart(indexPart - report.BatchCount);

              r = new Rectangle(xbase, ybase, xValue - xbase, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, string.Format("{0}", indexPart + 1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xValue, ybase, xBegin0_5 - xValue, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.PartName, ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0_5, ybase, xBegin0 - xBegin0_5, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0, ybase, xBegin1_5 - xBegin0, h2);
              g.DrawRectangle(p, r);
              if (p1.Days < 0)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, p1.Days.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin1_5, ybase, xBegin1 - xBegin1_5, h2);
              g.DrawRectangle(p, r);
              if (p1.DesignClass == DesignClass.Unknown)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, p1.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);


              r = new Rectangle(xBegin1, ybase, xBegin2 - xBegin1, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin2, ybase, xBegin3 - xBegin2, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(3), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin3, ybase, xBegin4 - xBegin3, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(2), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin4, ybase, xEnd - xBegin4, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(0), ReportPrintFormat.Alignment.Center);

              ybase += h2;
            }
            else
              break;
            // Reached only when a row was drawn. The break above leaves indexPart at the first
            // undrawn item.
            indexPart++;
          }
        }
        else
        {
          // Parts come first here. Batches follow at indexPart - PartCount once the parts run out.
          while (tempCount++ < countPart)
          {
            if (indexPart < report.PartCount)
            {
              CPartData p1 = report.GetPart(indexPart);

              r = new Rectangle(xbase, ybase, xValue - xbase, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, string.Format("{0}", indexPart + 1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xValue, ybase, xBegin0_5 - xValue, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.PartName, ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0_5, ybase, xBegin0 - xBegin0_5, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0, ybase, xBegin1_5 - xBegin0, h2);
              g.DrawRectangle(p, r);
              if (p1.Days < 0)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, p1.Days.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin1_5, ybase, xBegin1 - xBegin1_5, h2);
              g.DrawRectangle(p, r);
              if (p1.DesignClass == DesignClass.Unknown)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, p1.DesignClass.ToString(), ReportPrintFormat.Alignment.Center);


              r = new Rectangle(xBegin1, ybase, xBegin2 - xBegin1, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin2, ybase, xBegin3 - xBegin2, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(3), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin3, ybase, xBegin4 - xBegin3, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(2), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin4, ybase, xEnd - xBegin4, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, p1.GetResultString(0), ReportPrintFormat.Alignment.Center);

              ybase += h2;
            }
            else if ((indexPart - report.PartCount) < report.BatchCount)
            {
              // For example, with 40 parts, combined index 42 reads batch 2.
              CBatch b = report.GetBatch(indexPart - report.PartCount);

              r = new Rectangle(xbase, ybase, xValue - xbase, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, string.Format("{0}", indexPart + 1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xValue, ybase, xBegin0_5 - xValue, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.Name, ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0_5, ybase, xBegin0 - xBegin0_5, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.AreaCount.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin0, ybase, xBegin1_5 - xBegin0, h2);
              g.DrawRectangle(p, r);
              if (b.Days < 0)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, b.Days.ToString(), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin1_5, ybase, xBegin1 - xBegin1_5, h2);
              g.DrawRectangle(p, r);
              if (b.BatchDesignClass == DesignClass.Unknown)
                DrawText(g, r, fontText, br, "--", ReportPrintFormat.Alignment.Center);
              else
                DrawText(g, r, fontText, br, b.BatchDesignClass.ToString(), ReportPrintFormat.Alignment.Center);


              r = new Rectangle(xBegin1, ybase, xBegin2 - xBegin1, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.GetResultString(1), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin2, ybase, xBegin3 - xBegin2, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.GetResultString(3), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin3, ybase, xBegin4 - xBegin3, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.GetResultString(2), ReportPrintFormat.Alignment.Center);

              r = new Rectangle(xBegin4, ybase, xEnd - xBegin4, h2);
              g.DrawRectangle(p, r);
              DrawText(g, r, fontText, br, b.GetResultString(0), ReportPrintFormat.Alignment.Center);

              ybase += h2;
            }
            else
              break;
            indexPart++;
          }
        }

        // True only when the loop broke early. For example, 10 remaining rows leave tempCount at
        // 11, so "nothing tested below" is written in the name column just under the last row. A
        // full page leaves 26 and no note.
        if (tempCount < countPart + 1)
          DrawText(g, new Rectangle(xValue, ybase, xBegin0_5 - xValue, h2), fontText, br, "以下没有检测内容", ReportPrintFormat.Alignment.Center);

        // Signature rows start at the fixed table bottom, not below the last drawn row.
        ybase = ybottom;
        // First signature row: inspector 1 at the left edge, their ID at +150, inspector 2 at
        // +300, and inspector 2's ID at right - 200. The IDs come from GetTestPersonID(0) and (1).
        DrawText(g, new Rectangle(xbase, ybase, 100, h2), fontText, br, "主检1：", ReportPrintFormat.Alignment.Left);
        DrawText(g, new Rectangle(xbase + 150, ybase, 100, h2), fontText, br, " 上岗证号：" + report.GetTestPersonID(0), ReportPrintFormat.Alignment.Left);
        DrawText(g, new Rectangle(xbase + 300, ybase, 100, h2), fontText, br, "主检2：", ReportPrintFormat.Alignment.Left);
        DrawText(g, new Rectangle(right - 200, ybase, 200, h2), fontText, br, " 上岗证号：" + report.GetTestPersonID(1), ReportPrintFormat.Alignment.Left);

        // Second row labels: approval, review and preparation at +0, +150 and +300. The fills at
        // xSign2, xSign3 and xSign4 line up with these.
        DrawText(g, new Rectangle(xbase, ybase + h2, 100, h2), fontText, br, "批准：", ReportPrintFormat.Alignment.Left);
        DrawText(g, new Rectangle(xbase + 150, ybase + h2, 100, h2), fontText, br, "审核：", ReportPrintFormat.Alignment.Left);
        DrawText(g, new Rectangle(xbase + 300, ybase + h2, 100, h2), fontText, br, "编制：", ReportPrintFormat.Alignment.Left);

        //试验员签名
        int offsetSignX0 = 40;
        int offsetSignX1 = 40;
        int xSign0 = xbase + offsetSignX0;
        int xSign1 = xbase + 300 + offsetSignX0;
        int xSign2 = xbase + offsetSignX1;
        int xSign3 = xbase + 150 + offsetSignX1;
        int xSign4 = xbase + 300 + offsetSignX1;

        // Setting 3 takes priority and prints names as text. Setting 4 prints images from person
        // paths instead. Index 0 goes to inspector 1, 1 to inspector 2, 3 to approval, 2 to review
        // and 5 to preparation.
        if (GetSetting(3))
        {
          DrawText(g, new Rectangle(xSign0, ybase, 100, h2), fontText, br, report.GetTestPerson(0), ReportPrintFormat.Alignment.Left);
          DrawText(g, new Rectangle(xSign1, ybase, 100, h2), fontText, br, report.GetTestPerson(1), ReportPrintFormat.Alignment.Left);
          DrawText(g, new Rectangle(xSign2, ybase + h2, 100, h2), fontText, br, report.GetTestPerson(3), ReportPrintFormat.Alignment.Left);
          DrawText(g, new Rectangle(xSign3, ybase + h2, 100, h2), fontText, br, report.GetTestPerson(2), ReportPrintFormat.Alignment.Left);
          DrawText(g, new Rectangle(xSign4, ybase + h2, 100, h2), fontText, br, report.GetTestPerson(5), ReportPrintFormat.Alignment.Left);
        }
        else if (GetSetting(4))
        {
          PrintImage(g, xSign0, ybase, report.GetPersonPath(0));
          PrintImage(g, xSign1, ybase, report.GetPersonPath(1));
          PrintImage(g, xSign2, ybase + h2, report.GetPersonPath(3));
          PrintImage(g, xSign3, ybase + h2, report.GetPersonPath(2));
          PrintImage(g, xSign4, ybase + h2, report.GetPersonPath(5));
        }

        // Only the issue-date label is drawn, with no date after it.
        DrawText(g, new Rectangle(right - 200, ybase + h2, 200, h2), fontText, br, "签发日期：", ReportPrintFormat.Alignment.Left);

        // Moves the cursor to the next table page, or to the final project and instrument page.
        PageInReportOffSet++;
      }

      fontTitle.Dispose();
      fontText.Dispose();
      fontImportant.Dispose();

      sf.Dispose();
      p.Dispose();
      br.Dispose();
    }


    /// <summary>
    /// Draws the cover: the page label, the title, underlined rows for report number, project,
    /// client, construction unit and test nature, then the name from BaseUnitTable.Field_Name and
    /// the report date.
    /// </summary>
    public void PrintReportMV1_1Page1(CProject prj, CReport report, PrintPageEventArgs e)
    {
      int x = e.MarginBounds.Left;
      int y = e.MarginBounds.Top;
      int right = e.MarginBounds.Right;

      int h = 30;
      int h2 = 28;
      int width = (right - x);

      Graphics g = e.Graphics;

      Font fontTitle = new Font("宋体", 30, FontStyle.Bold);
      Font fontBigText = new Font("宋体", 18);
      Font fontText = new Font("宋体", 12);
      Font fontImportant = new Font("宋体", 16, FontStyle.Bold);

      Brush br = new SolidBrush(Color.Black);
      Pen p = new Pen(br);

      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      sf.FormatFlags = StringFormatFlags.LineLimit;

      //报告格式
      int xbase = x;
      int ybase = y;

      int countAll = report.PartCount + report.BatchCount;
      int pages = 0;
      if (GetSetting(1))
      {
        pages = (countAll - 1) / CountOfFirstPage + 1;
      }
      else
      {
        pages = Math.Max(0, countAll - CountOfFirstPage - 1) / CountOfOtherPage + 1;
        if ((countAll - CountOfFirstPage) > 0)
          pages++;
      }
      pages += CountOfCover;

      // Starts the cover four steps below the top margin.
      ybase += 4 * h;

      DrawText(g, new Rectangle(right - 200, ybase, 200, h2), fontText, br, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, pages), ReportPrintFormat.Alignment.Right);
      ybase += h2;

      DrawText(g, new Rectangle(xbase, ybase, width, h), fontTitle, br, "检  测  报  告", ReportPrintFormat.Alignment.Center);

      // Leaves a gap of six steps between the title and the first field row.
      ybase += 6 * h;

      // Each row has a label at +50, a value at +160 and an underline from +160 to right - 50.
      // Then the layout moves down two row heights.
      DrawText(g, new Rectangle(xbase + 50, ybase, 400, h2), fontBigText, br, "报告编号", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xbase + 160, ybase, 400, h2), fontBigText, br, report.ReportName, ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xbase + 160, ybase + h2), new Point(right - 50, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xbase + 50, ybase, 400, h2), fontBigText, br, "工程名称", ReportPrintFormat.Alignment.Left);
      // A project name wider than 400 units is split at half its character count. For example, a
      // 30-character name measuring 520 prints characters 0..14 on this line and 15..29 on an
      // extra underlined line.
      string str = prj.PrjName;
      SizeF sz = g.MeasureString(str, fontBigText);
      int mid = str.Length / 2;
      if (sz.Width > 400)
        str = str.Substring(0, mid);
      DrawText(g, new Rectangle(xbase + 160, ybase, 400, h2), fontBigText, br, str, ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xbase + 160, ybase + h2), new Point(right - 50, ybase + h2));
      ybase += 2 * h2;
      // The extra line, and its extra two row heights, appear only when the name was split.
      if (sz.Width > 400)
      {
        str = prj.PrjName.Substring(mid);
        DrawText(g, new Rectangle(xbase + 160, ybase, 400, h2), fontBigText, br, str, ReportPrintFormat.Alignment.Left);
        g.DrawLine(p, new Point(xbase + 160, ybase + h2), new Point(right - 50, ybase + h2));
        ybase += 2 * h2;
      }

      DrawText(g, new Rectangle(xbase + 50, ybase, 400, h2), fontBigText, br, "委托单位", ReportPrintFormat.Alignment.Left);
      // The client row reads GetBasicString(1), the same index used for the client on the project
      // page.
      str = prj.GetBasicString(1);
      DrawText(g, new Rectangle(xbase + 160, ybase, 400, h2), fontBigText, br, str, ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xbase + 160, ybase + h2), new Point(right - 50, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xbase + 50, ybase, 400, h2), fontBigText, br, "施工单位", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xbase + 160, ybase, 400, h2), fontBigText, br, prj.GetBasicString(7), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xbase + 160, ybase + h2), new Point(right - 50, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xbase + 50, ybase, 400, h2), fontBigText, br, "检测性质", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xbase + 160, ybase, 400, h2), fontBigText, br, prj.GetBasicString(13), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xbase + 160, ybase + h2), new Point(right - 50, ybase + h2));
      ybase += 6 * h2;

      // The value of BaseUnitTable.Field_Name is drawn centered, well below the field rows.
      DrawText(g, new Rectangle(xbase, ybase, width, h), fontImportant, br, BaseUnitTable.Field_Name, ReportPrintFormat.Alignment.Center);

      ybase += 2 * h2;
      // With no ReportDate, "--" is shown. Otherwise the date is formatted as year, month and day
      // without leading zeros.
      string signDate = "--";
      if (report.ReportDate.HasValue)
      {
        signDate = report.ReportDate.Value.ToString("yyyy年M月d日");
      }
      DrawText(g, new Rectangle(xbase, ybase, width, h), fontImportant, br, signDate, ReportPrintFormat.Alignment.Center);

      // The cursor moves to 1, so the next event draws the statement page.
      PageInReportOffSet++;

      fontTitle.Dispose();
      fontBigText.Dispose();
      fontText.Dispose();
      fontImportant.Dispose();

      sf.Dispose();
      p.Dispose();
      br.Dispose();

    }

    /// <summary>
    /// Draws the statement page: a titled list of five numbered terms, with the fourth wrapped by
    /// hand onto an indented second line, then the address, phone and postal code from
    /// BaseUnitTable.
    /// </summary>
    public void PrintReportMV1_1Page2(CProject prj, CReport report, PrintPageEventArgs e)
    {
      int x = e.MarginBounds.Left;
      int y = e.MarginBounds.Top;
      int right = e.MarginBounds.Right;

      int h = 30;
      int h2 = 28;
      int width = (right - x);

      Graphics g = e.Graphics;

      Font fontTitle = new Font("宋体", 18, FontStyle.Bold);
      Font fontBigText = new Font("宋体", 13);
      Font fontText = new Font("宋体", 10);
      Font fontImportant = new Font("宋体", 12, FontStyle.Bold);

      Brush br = new SolidBrush(Color.Black);
      Pen p = new Pen(br);

      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      sf.FormatFlags = StringFormatFlags.LineLimit;

      //报告格式
      int xbase = x;
      int ybase = y;

      int countAll = report.PartCount + report.BatchCount;
      int pages = 0;
      if (GetSetting(1))
      {
        pages = (countAll - 1) / CountOfFirstPage + 1;
      }
      else
      {
        pages = Math.Max(0, countAll - CountOfFirstPage - 1) / CountOfOtherPage + 1;
        if ((countAll - CountOfFirstPage) > 0)
          pages++;
      }
      pages += CountOfCover;

      // Starts two steps below the top margin.
      ybase += 2 * h;

      DrawText(g, new Rectangle(right - 200, ybase, 200, h2), fontText, br, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, pages), ReportPrintFormat.Alignment.Right);
      ybase += h2;

      g.DrawString("声   明", fontTitle, br, new Rectangle(xbase, ybase, width, h), sf);

      ybase += 2 * h;

      // Each term line is drawn in a single h2-high box, and the layout then moves down two steps.
      DrawText(g, new Rectangle(xbase, ybase, width, h2), fontBigText, br, "1.  检验报告无本单位“试验专用章”无效。 ", ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;

      DrawText(g, new Rectangle(xbase, ybase, width, h2), fontBigText, br, "2.  复制本报告未重新加盖本单位“试验专用章”无效。 ", ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;

      DrawText(g, new Rectangle(xbase, ybase, width, h2), fontBigText, br, "3.  检测报告涂改无效。 ", ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;

      // The fourth term is split over two DrawText calls. The second line starts with spaces so it
      // aligns under the text after "4.".
      DrawText(g, new Rectangle(xbase, ybase, width, h2), fontBigText, br, "4.  若委托单位对本报告有异议，请于收到报告之日起十五日内向本室", ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;

      DrawText(g, new Rectangle(xbase, ybase, width, h2), fontBigText, br, "     提出，逾期不予受理。 ", ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;

      DrawText(g, new Rectangle(xbase, ybase, width, h2), fontBigText, br, "5.  一般情况下，委托检验结果仅对所检样品（或结构部位）有效。 ", ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;

      // Leaves a gap of seven steps between the terms and the contact block.
      ybase += 7 * h;

      // The contact lines form a 400-wide block ending at the right margin, each prefixed with its
      // label.
      DrawText(g, new Rectangle(right - 400, ybase, 400, h2), fontBigText, br, "地址：" + BaseUnitTable.Field_Add, ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;
      DrawText(g, new Rectangle(right - 400, ybase, 400, h2), fontBigText, br, "电话：" + BaseUnitTable.Field_Phone, ReportPrintFormat.Alignment.Left);
      ybase += 2 * h;
      DrawText(g, new Rectangle(right - 400, ybase, 400, h2), fontBigText, br, "邮政编码：" + BaseUnitTable.Field_Zip, ReportPrintFormat.Alignment.Left);

      // Moves to index 2, the first table page.
      PageInReportOffSet++;

      fontTitle.Dispose();
      fontBigText.Dispose();
      fontText.Dispose();
      fontImportant.Dispose();

      sf.Dispose();
      p.Dispose();
      br.Dispose();

    }

    /// <summary>
    /// Draws the closing page, which has the largest row spacing. It shows the name from
    /// BaseUnitTable.Field_Name, ReportTitle, and underlined rows for producer, delivery method,
    /// the client, design, supervision and oversight units, test date, reason, environment, basis
    /// and the rebound hammer's certificate, maker and number.
    /// </summary>
    public void PrintReportMV1_1Page3(CProject prj, CReport report, PrintPageEventArgs e)
    {
      int x = e.MarginBounds.Left;
      int y = e.MarginBounds.Top;
      int right = e.MarginBounds.Right;

      int h = 30;
      // Rows here are 32 high, taller than the 28 used on the other pages.
      int h2 = 32;

      int width = (right - x);

      Graphics g = e.Graphics;

      Font fontTitle = new Font("宋体", 16, FontStyle.Bold);
      Font fontBigText = new Font("宋体", 12);
      Font fontImportant = new Font("宋体", 12, FontStyle.Bold);

      Brush br = new SolidBrush(Color.Black);
      Pen p = new Pen(br);

      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      sf.FormatFlags = StringFormatFlags.LineLimit;

      //报告格式
      int xbase = x;
      int ybase = y;

      int countAll = report.PartCount + report.BatchCount;
      int pages = 0;
      if (GetSetting(1))
      {
        pages = (countAll - 1) / CountOfFirstPage + 1;
      }
      else
      {
        pages = Math.Max(0, countAll - CountOfFirstPage - 1) / CountOfOtherPage + 1;
        if ((countAll - CountOfFirstPage) > 0)
          pages++;
      }
      pages += CountOfCover;

      // Unlike the cover and statement pages, the label sits right at the top margin.
      DrawText(g, new Rectangle(right - 200, ybase, 200, h2), fontBigText, br, string.Format(" 第{0}页共{1}页", PageInReportOffSet + 1, pages), ReportPrintFormat.Alignment.Right);
      ybase += h2;

      g.DrawString(BaseUnitTable.Field_Name, fontImportant, br, new Rectangle(xbase, ybase, width, h), sf);
      ybase += h;
      g.DrawString(ReportTitle, fontTitle, br, new Rectangle(xbase, ybase, width, h), sf);
      ybase += 2 * h;

      //工程参数
      int xBeginBase = xbase + 50;
      int xBegin2 = xBeginBase + 110;
      int xEnd1 = right - 50;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "混凝土生产单位", ReportPrintFormat.Alignment.Left);
      // Labels of seven characters are wider than the label column, so their value and underline
      // start 20 units further right.
      DrawText(g, new Rectangle(xBegin2 + 20, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(12), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2 + 20, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "输 送 方 式", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(27), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "委 托 单 位", ReportPrintFormat.Alignment.Left);
      // Project-level fields come from prj.GetBasicString. Report-level fields come from
      // report.GetString with the indices shown.
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, prj.GetBasicString(1), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "设 计 单 位", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, prj.GetBasicString(3), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "监 理 单 位", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, prj.GetBasicString(9), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "监 督 单 位", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, prj.GetBasicString(8), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "检 测 日 期", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(13), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "检 测 原 因", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(7), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "检 测 环 境", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(6), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "检 测 依 据", ReportPrintFormat.Alignment.Left);
      // The test basis is taken from prj.GetSpecName(3).
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, prj.GetSpecName(3), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "回弹仪检定证号", ReportPrintFormat.Alignment.Left);
      // The second seven-character label uses the same 20-unit shift as the producer row.
      DrawText(g, new Rectangle(xBegin2 + 20, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(23), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2 + 20, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "回弹仪生产厂", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(16), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      DrawText(g, new Rectangle(xBeginBase, ybase, xBegin2 - xBeginBase, h2), fontBigText, br, "回弹仪 编号", ReportPrintFormat.Alignment.Left);
      DrawText(g, new Rectangle(xBegin2, ybase, xEnd1 - xBegin2, h2), fontBigText, br, report.GetString(14), ReportPrintFormat.Alignment.Left);
      g.DrawLine(p, new Point(xBegin2, ybase + h2), new Point(xEnd1, ybase + h2));
      ybase += 2 * h2;

      // The cursor moves past the last index, so any later call would find no matching page.
      PageInReportOffSet++;

      fontTitle.Dispose();
      fontBigText.Dispose();
      fontImportant.Dispose();

      sf.Dispose();
      p.Dispose();
      br.Dispose();

    }
  }
}
