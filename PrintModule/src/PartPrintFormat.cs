/*
 * Draws one landscape page of a rebound-hammer record sheet for a single part (structural member)
 * onto a print page, and manages the six on/off print settings that shape it. A print loop calls
 * Print once per page. PageInPartOffSet picks which batch of AreaCountOfPage test areas goes on
 * that page and is advanced by each call. Print also sets HasMorePages until the part's last batch
 * is drawn. PageOffSet and TotalPageCount only feed the page-number text, and PrintTotalPages
 * gives the page count a part needs. DrawText, DrawImage and PrintImage are the shared drawing
 * helpers, and Print reads TableSets to decide whether to draw page numbers, the reviewer fields
 * and the signatures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;

using DataModule;


namespace PrintModule
{
    /// <summary>
    /// Marked serializable so the whole object, including the TableSets choices and the page
    /// counters, can go through the runtime's serializers.
    /// </summary>
    [Serializable]
    public class PartPrintFormat
    {
        /// <summary>
        /// Placement modes for DrawText; the first three draw a single line at a computed point,
        /// while Multiline lets GDI+ wrap the text inside the rectangle.
        /// </summary>
        public enum Alignment
        {
            Left = 0,
            Center = 1,
            Right = 2,
            Multiline = 3,
        }

        protected string _name;
        protected string _note;
        /// <summary>
        /// Set to true in the constructor and only exposed through IsTransversePrint; Print itself
        /// never reads it.
        /// </summary>
        protected bool _isTransversePrint;
        /// <summary>
        /// Number of area rows per page. It also fixes the table frame height, and it must be above
        /// zero because PrintTotalPages and Print divide by it.
        /// </summary>
        protected int _areaCountOfPage;
        /// <summary>
        /// Zero-based count of pages already numbered; Print shows PageOffSet + 1 and then
        /// increments it, but only when it actually draws a page number.
        /// </summary>
        protected int _pageOffSet;
        /// <summary>
        /// Denominator of the page-number text. It is only ever set by the caller and is never
        /// recomputed here.
        /// </summary>
        protected int _totalPageCount;
        /// <summary>
        /// Zero-based index of the page within the current part. Print uses it to choose the first
        /// area, and increments it after every page. Nothing in this class resets it, so the caller
        /// must set it back to 0 before printing another part.
        /// </summary>
        protected int _pageInPartOffSet;

        /// <summary>
        /// Six flags, in order: hide page number on a single-page part, print page numbers, print
        /// the "复核" field, print the "审核" field, print signatures as text, and print signatures as
        /// images. The index order is fixed because Print addresses them by position.
        /// </summary>
        public List<bool> TableSets;
        //  TableSet的文本描述
        protected List<String> TableSetStrings;

        public string Name { get { return _name; } }
        public string Note { get { return _note; } }
        public bool IsTransversePrint { get { return _isTransversePrint; } }
        /// <summary>
        /// Changing this changes both the rows per page and the page count, so set it before
        /// PrintTotalPages and before the first Print call of a job.
        /// </summary>
        public int  AreaCountOfPage
        {
            get{return _areaCountOfPage;}
            set{_areaCountOfPage = value;}
        }

        public int PageOffSet
        {
            get { return _pageOffSet; }
            set { _pageOffSet = value; }
        }

        public int TotalPageCount
        {
            get { return _totalPageCount; }
            set { _totalPageCount = value; }
        }
    	
        public int PageInPartOffSet
        {
            get { return _pageInPartOffSet; }
            set { _pageInPartOffSet = value; }
        }
    	

	    /// <summary>
	    /// Builds the default landscape format with 10 areas per page and six settings. TableSets
	    /// and TableSetStrings are filled in the same order so that index n of each describes the
	    /// same option.
	    /// </summary>
	    public PartPrintFormat()
	    {
            _name = "横向-博远推荐格式";
            _note = "打印方向:横向打印\r\n创建时间:2013-8-23";

            _isTransversePrint = true;

            _areaCountOfPage = 10;

            // PageOffSet starts at 1 here, so unless the caller resets it the first printed number
            // is 2; callers normally overwrite these three counters before printing.
            PageOffSet = 1;
            TotalPageCount = 1;
            PageInPartOffSet = 0;

            TableSets = new List<bool>();
            TableSetStrings = new List<string>();
            TableSets.Add(false);
            TableSets.Add(false);
            TableSets.Add(true);
            TableSets.Add(true);
            TableSets.Add(true);
            TableSets.Add(false);
            TableSetStrings.Add("不超过单页打印时隐藏页码");
            TableSetStrings.Add("打印记录单中包含页码");
            TableSetStrings.Add("打印记录单中包含“复核”");
            TableSetStrings.Add("打印记录单中包含“审核”");
            TableSetStrings.Add("打印签名");
            TableSetStrings.Add("图文签名");
	    }
	
        /// <summary>
        /// Returns false for any index outside TableSets, so an unknown setting reads as switched
        /// off.
        /// </summary>
        public bool GetSetting(int nIndex)
        {
            if (nIndex < 0 || nIndex > TableSets.Count - 1) return false;
            else return TableSets[nIndex];
        }
	
        /// <summary>
        /// Bounds are checked against TableSets, not TableSetStrings. This works only while both
        /// lists keep the same length, as the constructor makes them.
        /// </summary>
        public string GetSettingString(int nIndex)
        {
            if (nIndex < 0 || nIndex > TableSets.Count - 1) return null;
            else return TableSetStrings[nIndex];
        }

        public int GetSettingCount()
        {
            return TableSets.Count;
        }

        /// <summary>
        /// Out-of-range indexes are ignored silently, so this can never add a setting, only change
        /// one of the existing six.
        /// </summary>
        public void WriteSetting(int nIndex, bool b)
        {
            if (nIndex < 0 || nIndex > TableSets.Count - 1) return;
            TableSets[nIndex] = b;
        }
    
        /// <summary>
        /// Centres the text vertically by measuring it first. For Center it also centres
        /// horizontally: text 40 wide in a rectangle 100 wide starting at 0 is drawn at x = 30. The
        /// small fixed downward offsets (1.5 and 2) nudge the glyphs toward the visual middle of
        /// table cells.
        /// </summary>
        protected void DrawText(Graphics g, Rectangle rectangle, Font font,
            Brush b, string text, Alignment alignment = Alignment.Left)
        {
            SizeF sz = g.MeasureString(text, font);
            // Null or empty text draws nothing, which leaves a cell blank.
            if (text == null || text.Length <= 0) return;
            switch (alignment)
            {
                // Right-aligned text ends one unit inside the right edge. MeasureString includes
                // every line of a text containing \n, so two-line headers are still centred as a
                // block.
                case Alignment.Right:
                    g.DrawString(text, font, b, rectangle.Right - sz.Width - 1, rectangle.Top + (rectangle.Height - sz.Height) / 2 + 1.5f);
                    break;
                case Alignment.Center:
                    g.DrawString(text, font, b, rectangle.Left + (rectangle.Width - sz.Width) / 2, rectangle.Top + (rectangle.Height - sz.Height) / 2 + 2f);
                    break;
                case Alignment.Left:
                    g.DrawString(text, font, b, rectangle.Left + 1, rectangle.Top + (rectangle.Height - sz.Height) / 2 + 1.5f);
                    break;
                // Only this mode clips and wraps to the rectangle; the other modes can draw past
                // the rectangle when the text is longer than it.
                case Alignment.Multiline:
                    g.DrawString(text, font, b, rectangle);
                    break;
            }
        }

        /// <summary>
        /// Draws a signature image below and to the right of (x, y), always squeezed into a 90 x 30
        /// box placed 5 units lower than y so it sits within the row. A missing path or missing
        /// file draws nothing.
        /// </summary>
        public void PrintImage(Graphics g, int x, int y, string path)
        {
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                Stream imageStream = File.Open(path, FileMode.Open);
                Image image1 = Image.FromStream(imageStream);
                g.DrawImage(image1, x, y + 5, 90, 30);
                // The image is disposed before its stream because GDI+ needs the stream to stay
                // open for as long as an Image built by FromStream is in use.
                image1.Dispose();
                imageStream.Dispose();
            }
        }

        // 打印图形
        // image: 需要绘制的图片
        // rect: 绘制图片的区域
        // margin: 边界宽度
        public void DrawImage(Graphics g, Image image, Rectangle rect, uint margin, int zoomForm = 0)
        {
            // Image size is read before the rectangle is shrunk by the margin on every side. For
            // example, a margin of 5 turns a 300 x 110 box into 290 x 100.
            int nHeight = image.Height;
            int nWidth = image.Width;

            // 设置绘图矩形区域
            rect.X += (int)margin;
            rect.Y += (int)margin; ;
            rect.Height -= 2 * (int)margin;
            rect.Width -= 2 * (int)margin;


            // 从边界处对其
            double scale = 1;
            switch (zoomForm)
            {
                // 0---横向对齐
                // 1---纵向对齐
                // 2---拉伸绘制
                case 0:
                    // Mode 0 fits the image to the box height and then centres it horizontally if
                    // it comes out narrower. An image 100 wide and 200 high in a 300 x 100 box
                    // gives scale 0.5 and width 50, so X moves right by 125 and Width becomes 50.
                    scale = (double)rect.Height / (double)nHeight;
                    int w = (int)(nWidth * scale);
                    // If the scaled width is not narrower than the box, the rectangle keeps its
                    // full width and the image is squeezed to fit it.
                    if (w < rect.Width)
                    {
                        rect.X += (rect.Width - w) / 2;
                        rect.Width = w;
                    }
                    break;
                case 1:
                    // Mode 1 mirrors mode 0: it fits the width and centres vertically when the
                    // scaled height is smaller than the box.
                    scale = (double)rect.Width / (double)nWidth;
                    int h = (int)(nHeight * scale);
                    if (h < rect.Height)
                    {
                        rect.Y += (rect.Height - h) / 2;
                        rect.Height = h;
                    }
                    break;
                // Mode 2, like any unknown mode, leaves the rectangle unchanged, so the image is
                // stretched to fill it.
                case 2:
                    break;
            }

            g.DrawImage(image, rect);
        }

        // 确定打印的总页数
        public virtual int PrintTotalPages(CPartData part)
        {
            // Ceiling division of the area count by areas per page: 23 areas at 10 per page gives
            // 22 / 10 + 1 = 3. Zero areas gives -1 / 10 = 0 (integer division truncates toward
            // zero), plus 1, so a part always counts as at least one page.
            return (part.AreaCount - 1) / AreaCountOfPage + 1;
        }

        // 横式打印
        public virtual void Print(CProject prj, CPartData part, PrintPageEventArgs e)
        {
            // All positions are built from the margin bounds. lineHeight is the height of a table
            // row, while boardWidth (28) is both the width of one reading column and the height of
            // the two title lines.
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int right = e.MarginBounds.Right;
            int lineHeight = 25;
            int boardHeight = 30;
            int boardWidth = 28;
            int totalWidth = right - left;

            Graphics g = e.Graphics;
            Font fonttitle = new Font("宋体", 16, FontStyle.Bold);
            Font fonttext = new Font("宋体", 11);
            Font fonttexttitle = new Font("宋体", 12, FontStyle.Bold);
            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            int x = left;
            int y = top;
            // Index of the first area on this page; with 10 per page, the third page (offset 2)
            // starts at area index 20, which is printed as number 21.
            int nOffSet = _pageInPartOffSet * AreaCountOfPage;      // 记录当前打印位于part中的位置

            // There are more pages while the current page index is below the last page index. For
            // 23 areas the last index is 22 / 10 = 2, so pages 0 and 1 set true and page 2 sets
            // false. This matches PrintTotalPages.
            if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
            {
                e.HasMorePages = true;
            }
            else e.HasMorePages = false;

            // A page number is drawn only if setting 1 is on, and either the part spans several
            // pages or setting 0 (hide on a single page) is off. An 8-area part with setting 0 on
            // therefore gets no number.
            int testPagesInPart = (part.AreaCount - 1) / AreaCountOfPage + 1;
            if (testPagesInPart > 1 || !TableSets[0])
            {
                if (TableSets[1])
                {
                    // Drawn in the top margin, 40 units above the margin top and right-aligned to
                    // the margin edge.
                    string page = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
                    DrawText(g,
                        new Rectangle(right - 300, y - 40, 300, lineHeight),
                        fonttext, b, page, Alignment.Right);
                    // Only numbered pages advance the counter, so suppressed numbers do not
                    // consume page numbers.
                    PageOffSet++;
                }
            }

            // 打印标题名
            DrawText(g,
                new Rectangle(x, y, totalWidth, boardWidth),
                fonttexttitle, b, BaseUnitTable.Field_Name, Alignment.Center);
            // After the heading line and the sheet title, a further 30-unit gap is added before
            // the client and project lines.
            y += boardWidth;
            DrawText(g,
                new Rectangle(x, y, totalWidth, boardWidth),
                fonttitle, b, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);

            y += boardWidth;
            format.Alignment = StringAlignment.Near; 
            format.FormatFlags = StringFormatFlags.LineLimit;
 
            //打印表格
            y += 30; 

            // The client and commission number come from project basic strings 1 and 2. The
            // right-hand items start 250 units left of the right margin.
            DrawText(g, new Rectangle(x, y, totalWidth, lineHeight),
                 fonttext, b, "委托单位:" + prj.GetBasicString(1), Alignment.Left);
            DrawText(g, new Rectangle(right - 250, y, 300, lineHeight),
                    fonttext, b, "委托编号:" + prj.GetBasicString(2), Alignment.Left);
            y += lineHeight;
            DrawText(g, new Rectangle(x, y, totalWidth, lineHeight),
                    fonttext, b, "工程名称:" + prj.PrjName, Alignment.Left);
            DrawText(g, new Rectangle(right - 250, y, 300, lineHeight),
                  fonttext, b, "构件名称:" + part.PartName, Alignment.Left);
            y += lineHeight;
            // The outer frame holds two header rows plus AreaCountOfPage data rows. With 10 areas
            // that is 12 x 25 = 300 units. It is drawn full size even when the last page has fewer
            // areas.
            g.DrawRectangle(pen, new Rectangle(x, y,
                totalWidth, (AreaCountOfPage + 2) * lineHeight));
            // Column edges: a 100-wide ID block split at x2 into part and area halves, 16 reading
            // columns from x1, then Rm, two carbonation columns, angle-corrected,
            // surface-corrected, and the two strength columns from x7 to the right margin. With
            // left at 0, x7 = 100 + 448 + 56 + 112 + 56 + 56 = 828.
            int x1 = x + 100;
            int x2 = x + 50;
            int x3 = x1 + boardWidth * 16;
            int x4 = x3 + boardWidth * 2;
            int x5 = x4 + boardWidth * 4;
            int x6 = x5 + boardWidth * 2;
            int x7 = x6 + boardWidth * 2;
   
            DrawText(g, new Rectangle(x, y, 100, lineHeight),
                    fonttext, b, "编  号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y, 100, lineHeight));
            DrawText(g, new Rectangle(x1, y, boardWidth * 16, lineHeight),
                    fonttext, b, "回           弹           值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y, boardWidth * 16, lineHeight));

            // Rm, the angle-corrected and surface-corrected headers span both header rows, while
            // the reading, carbonation and strength headers have a second row of subheadings.
            DrawText(g, new Rectangle(x3, y, boardWidth * 2, 2 * lineHeight),
                   fonttext, b, "Rm", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y, boardWidth * 2, 2 * lineHeight));

            DrawText(g, new Rectangle(x4, y, boardWidth * 4, lineHeight),
                 fonttext, b, "碳化深度(mm)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y, boardWidth * 4, lineHeight));

            DrawText(g, new Rectangle(x4, y + lineHeight, boardWidth * 2, lineHeight),
                 fonttext, b, "测值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4, y + lineHeight, boardWidth * 2, lineHeight));

            DrawText(g, new Rectangle(x4 + 2 * boardWidth, y + lineHeight, boardWidth * 2, lineHeight),
                 fonttext, b, "计算", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x4 + 2 * boardWidth, y + lineHeight, boardWidth * 2, lineHeight));

            DrawText(g, new Rectangle(x5, y, boardWidth * 2, 2 * lineHeight),
                  fonttext, b, "角  度\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x5, y, boardWidth * 2, 2 * lineHeight));

            DrawText(g, new Rectangle(x6, y, boardWidth * 2, 2 * lineHeight),
                  fonttext, b, "浇筑面\n修正后", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y, boardWidth * 2, 2 * lineHeight));

            DrawText(g, new Rectangle(x7, y, right - x7, lineHeight),
                 fonttext, b, "测区强度值(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x7, y, right - x7, lineHeight));

            DrawText(g, new Rectangle(x7, y + lineHeight, boardWidth * 2, lineHeight),
                 fonttext, b, "换算值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x7, y + lineHeight, boardWidth * 2, lineHeight));

            // The second strength column is labelled "泵送修正后" only when pumping correction is
            // enabled and part.XinModify is not positive. Otherwise it is labelled "比对修正后". The
            // values printed below are AreaStrengthHS either way.
            if (!prj.IsDisablePumpingCorrection() && part.XinModify <= 0)
            {
                DrawText(g, new Rectangle(x7 + 2 * boardWidth, y + lineHeight, right - x7 - 2 * boardWidth, lineHeight),
                    fonttext, b, "泵送修正后", Alignment.Center);
            }
            else
                DrawText(g, new Rectangle(x7 + 2 * boardWidth, y + lineHeight, right - x7 - 2 * boardWidth, lineHeight),
                    fonttext, b, "比对修正后", Alignment.Center);
            
            g.DrawRectangle(pen, new Rectangle(x7 + 2 * boardWidth, y + lineHeight, right - x7 - 2 * boardWidth, lineHeight));

            y += lineHeight;
            DrawText(g, new Rectangle(x, y, 50, lineHeight),
                  fonttext, b, "构件", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y,
                 50, lineHeight));
            // This divider separates the part-ID column from the area-number column, and runs
            // through the second header row and all data rows.
            g.DrawLine(pen, new Point(x + 50, y), new Point(x + 50, y + (AreaCountOfPage + 1) * lineHeight));

            DrawText(g, new Rectangle(x2, y, 50, lineHeight),
                 fonttext, b, "测区", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x2, y,
                50, lineHeight));

            // Numbers the 16 reading columns 1 to 16; the data loop below reads exactly 16 values
            // per area to match.
            for (int i = 0; i < 16; i++)
            {
                string testarea = String.Format("{0}", i + 1);
                DrawText(g, new Rectangle(x1 + i * boardWidth, y, boardWidth, lineHeight),
                    fonttext, b, testarea, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x1 + i * boardWidth, y,
                    boardWidth, lineHeight));
            }

            y += lineHeight;
            // The part ID is drawn once, centred over the full height reserved for all data rows,
            // not just the rows actually filled.
            DrawText(g, new Rectangle(x, y, 50, AreaCountOfPage * lineHeight),
                  fonttext, b, part.PartID, Alignment.Center);

            // Saved so the footer always starts below the full-size data block, keeping the footer
            // in the same place on short last pages.
            int nTempY = y + AreaCountOfPage * lineHeight;

            String S;
            // Stops early when the part runs out of areas: with 23 areas, the third page prints
            // rows for indexes 20 to 22 and then breaks.
            for (int i = 0; i < AreaCountOfPage; i++)
            {
                S = String.Format("{0}", nOffSet + 1);
                DrawText(g, new Rectangle(x2, y, 50, lineHeight),
                    fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x2, y,
                    50, lineHeight));
                CAreaData area = new CAreaData();
                // Fetches the area by its index across the whole part, not by its row on the page.
                area = part.GetArea(nOffSet);

                for (int j = 0; j < 16; j++)
                {
                    // A negative reading prints as "--"; other readings print as whole numbers.
                    if (area.GetRebondDataAt(j) < 0) S = "--";
                    else
                    {
                        int rebAt = area.GetRebondDataAt(j);
                        S = rebAt.ToString();
                    }

                    DrawText(g, new Rectangle(x1 + j * boardWidth, y, boardWidth, lineHeight),
                          fonttext, b, S, Alignment.Center);
                    g.DrawRectangle(pen, new Rectangle(x1 + j * boardWidth, y,
                        boardWidth, lineHeight));
                }

                // Averages at or below 0.01 count as missing and print "--"; otherwise one decimal
                // is shown.
                if (area.AveVal <= 0.01) S = "--";
                else S = area.AveVal.ToString("N1");

                // 打印回弹均值
                DrawText(g, new Rectangle(x3, y, boardWidth * 2, lineHeight),
                    fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x3, y, boardWidth * 2, lineHeight));

                // The measured column shows the area's own carbonation string, which may already
                // be "--".
                S = area.GetAveCarb();

                // 该两个位置的值可能为"--"
                DrawText(g, new Rectangle(x4, y, boardWidth * 2, lineHeight),
                    fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4, y, boardWidth * 2, lineHeight));

                // 如果是梁板， 单独计算测区的修正碳化深度
                if (part.PartEva == PartEvaluation.Evaluation_LiangBan) S = area.GetAveCarb();
                else S = part.GetAveCarb();

                // For beams and slabs (PartEva is Evaluation_LiangBan) the computed column repeats
                // the area's own value; for other members it shows the part-wide value on every
                // row.
                DrawText(g, new Rectangle(x4 + 2 * boardWidth, y, boardWidth * 2, lineHeight),
                    fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x4 + 2 * boardWidth, y, boardWidth * 2, lineHeight));

                // Values are cumulative: an average of 35.2 with an angle correction of -1.3 shows
                // 33.9. Adding a surface correction of 0.8 then shows 34.7 in the next column.
                // Sums at or below 0.01 print "--".
                if (area.AveVal + area.AngleModifyVal <= 0.01) S = "--";
                else S = (area.AveVal + area.AngleModifyVal).ToString("N1");

                DrawText(g, new Rectangle(x5, y, boardWidth * 2, lineHeight),
                    fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x5, y, boardWidth * 2, lineHeight));

                if (area.AveVal + area.AngleModifyVal +
                    area.SideModifyVal <= 0.01) S = "--";
                else S = (area.AveVal + area.AngleModifyVal +
                    area.SideModifyVal).ToString("N1");


                DrawText(g, new Rectangle(x6, y, boardWidth * 2, lineHeight),
                    fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x6, y, boardWidth * 2, lineHeight));

                // Strength values equal to the mask constants are shown as the part's prepared min
                // and max strength strings instead of numbers. Zero or negative strengths print
                // "--".
                if (area.AreaStrength <= 0) S = "--";
                else if (area.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                {
                    S = part.csMinStrength;
                }
                else if (area.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                {
                    S = part.csMaxStrength;
                }
                else S = area.AreaStrength.ToString("N1");

                DrawText(g, new Rectangle(x7, y, boardWidth * 2, lineHeight),
                     fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x7, y, boardWidth * 2, lineHeight));

                // Same rules for the second strength value, so both strength columns treat the
                // masks and missing values alike.
                if (area.AreaStrengthHS <= 0) S = "--";
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                {
                    S = part.csMinStrength;
                }
                else if (area.AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                {
                    S = part.csMaxStrength;
                }
                else S = area.AreaStrengthHS.ToString("N1");

                DrawText(g, new Rectangle(x7 + 2 * boardWidth, y, right - x7 - 2 * boardWidth, lineHeight),
                    fonttext, b, S, Alignment.Center);
                g.DrawRectangle(pen, new Rectangle(x7 + 2 * boardWidth, y, right - x7 - 2 * boardWidth, lineHeight));

                // 增加测试序列计数
                nOffSet++;
                y += lineHeight;

                // The check follows the increment, so the row for the last area is drawn before
                // the loop ends.
                if (nOffSet >= part.AreaCount) break;
            }

            // Advances to the next batch for the next Print call; this is what moves the following
            // page on to new areas.
            _pageInPartOffSet++;

            y = nTempY;
            DrawText(g, new Rectangle(x, y, x1 - x, lineHeight),
                  fonttext, b, "测量浇筑面", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y,
                x1 - x, lineHeight));

            // 四个测试角度
            S = part.GetTestSideString(1);
            // The surface text is side string 1, followed by sides 2 and 3 in parentheses, for
            // example "X(Y、Z)".
            S += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));

            DrawText(g, new Rectangle(x1, y, 5 * boardWidth, lineHeight),
                  fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y,
                5 * boardWidth, lineHeight));

            DrawText(g, new Rectangle(x, y + lineHeight, x1 - x, lineHeight),
                  fonttext, b, "测试角度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + lineHeight,
                x1 - x, lineHeight));

            // 测试角度
            S = part.GetTestSideString(0);

            DrawText(g, new Rectangle(x1, y + lineHeight, 5 * boardWidth, lineHeight),
                  fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y + lineHeight,
                5 * boardWidth, lineHeight));

            DrawText(g, new Rectangle(x, y + 2 * lineHeight, x1 - x, lineHeight),
                  fonttext, b, "泵送混凝土", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y + 2 * lineHeight,
                x1 - x, lineHeight));

            if (part.IsPump) S = "泵送";
            else S = "非泵送";
            DrawText(g, new Rectangle(x1, y + 2 * lineHeight, 5 * boardWidth, lineHeight),
                  fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1, y + 2 * lineHeight,
                5 * boardWidth, lineHeight));

            DrawText(g, new Rectangle(x1 + 5 * boardWidth, y, 4 * boardWidth, lineHeight),
                  fonttext, b, "砼设计等级", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * boardWidth, y,
                4 * boardWidth, lineHeight));

            // A part with no design class shows a backslash; any other value prints the enum
            // member name.
            if (part.DesignClass == DesignClass.DesignClass_None)
                S = "\\";
            else S = part.DesignClass.ToString();

            DrawText(g, new Rectangle(x1 + 9 * boardWidth, y, 6 * boardWidth, lineHeight),
                fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * boardWidth, y,
                6 * boardWidth, lineHeight));

            DrawText(g, new Rectangle(x1 + 5 * boardWidth, y + lineHeight, 
                4 * boardWidth, lineHeight),
                fonttext, b, "最大碳化深度", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * boardWidth, y + lineHeight,
                4 * boardWidth, lineHeight));

            // A maximum depth at or below 0.1 counts as missing. The unit is appended in both
            // cases, giving for example "-- (mm)" or "3.5 (mm)".
            if (part.CarbMax <= 0.1) S = "--";
            else S = part.CarbMax.ToString("N1");

            // The unit text is added to whichever value was chosen above.
            S += " (mm)";

            DrawText(g, new Rectangle(x1 + 9 * boardWidth, y + lineHeight, 
                6 * boardWidth, lineHeight),
                fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * boardWidth, y + lineHeight,
                6 * boardWidth, lineHeight));

            DrawText(g, new Rectangle(x1 + 5 * boardWidth, y + 2 * lineHeight,
                4 * boardWidth, lineHeight),
                fonttext, b, "测区强度换算", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 5 * boardWidth, y + 2 * lineHeight,
                4 * boardWidth, lineHeight));

            // The conversion row names the strength curve that the project links to the part's
            // calculation mode.
            S = "采用" + prj.GetCurveName(part.CalMode);

            DrawText(g, new Rectangle(x1 + 9 * boardWidth, y + 2 * lineHeight, 
                6 * boardWidth, lineHeight),
                fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x1 + 9 * boardWidth, y + 2 * lineHeight,
                6 * boardWidth, lineHeight));

            // A narrow three-row label sits just left of x3, so the instrument block lines up
            // under the Rm column.
            DrawText(g, new Rectangle(x3 - boardWidth, y, boardWidth, 3 * lineHeight),
                  fonttext, b, "回\n弹\n仪", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 - boardWidth, y,
                boardWidth, 3 * lineHeight));


            DrawText(g, new Rectangle(x3, y,
                3 * boardWidth, lineHeight),
                fonttext, b, "型　　号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y,
                3 * boardWidth, lineHeight));

            // Instrument model, serial number and calibration value come from part strings 11, 10
            // and 16.
            S = part.GetStrings(11);

            DrawText(g, new Rectangle(x3 + 3 * boardWidth, y,
                5 * boardWidth, lineHeight),
                fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * boardWidth, y,
                5 * boardWidth, lineHeight));

            DrawText(g, new Rectangle(x3, y + lineHeight,
                3 * boardWidth, lineHeight),
                fonttext, b, "编　　号", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y + lineHeight,
                3 * boardWidth, lineHeight));

            S = part.GetStrings(10);

            DrawText(g, new Rectangle(x3 + 3 * boardWidth, y + lineHeight,
                5 * boardWidth, lineHeight),
                fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * boardWidth, y + lineHeight,
                5 * boardWidth, lineHeight));




            DrawText(g, new Rectangle(x3, y + 2 * lineHeight,
                3 * boardWidth, lineHeight),
                fonttext, b, "率 定 值", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3, y + 2 * lineHeight,
                3 * boardWidth, lineHeight));

            S = part.GetStrings(16);

            DrawText(g, new Rectangle(x3 + 3 * boardWidth, y + 2 * lineHeight,
                5 * boardWidth, lineHeight),
                fonttext, b, S, Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x3 + 3 * boardWidth, y + 2 * lineHeight,
                5 * boardWidth, lineHeight));

            // The remarks block is five rows tall. It spans the three detail rows plus the
            // strength and standard rows drawn below, which is why those rows stop at x6.
            DrawText(g, new Rectangle(x6, y, boardWidth, 5 * lineHeight),
                  fonttext, b, "备\n\n注", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x6, y,
                boardWidth, 5 * lineHeight));

            S = part.GetStrings(1);
            // Remarks use Left alignment, which draws from a point. Long text is therefore not
            // wrapped to the box width, but embedded line breaks still start new lines.
            DrawText(g, new Rectangle(x6 + boardWidth, y, right - x6 - boardWidth, 5 * lineHeight),
                    fonttext, b, S, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x6 + boardWidth, y,
                right - x6 - boardWidth, 5 * lineHeight));

            // Moves below the three detail rows to the conclusion row; y then steps down one row
            // each for the standard and the signature line.
            y = y + 3 * lineHeight;
            DrawText(g, new Rectangle(x, y, x1 - x, lineHeight),
                  fonttext, b, "强度(MPa)", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y,
                x1 - x, lineHeight));

            // The part conclusion is printed as one line between x1 and the remarks block.
            S = part.PartConclusion;

            DrawText(g, new Rectangle(x1, y,
                x6 - x1, lineHeight),
                fonttext, b, S, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y,
                x6 - x1, lineHeight));
            
            y += lineHeight;
            DrawText(g, new Rectangle(x, y, x1 - x, lineHeight),
                  fonttext, b, "执行标准", Alignment.Center);
            g.DrawRectangle(pen, new Rectangle(x, y,
                x1 - x, lineHeight));

            //  执行标准
            S = prj.GetSpecName(0);

            DrawText(g, new Rectangle(x1, y,
                x6 - x1, lineHeight),
                fonttext, b, S, Alignment.Left);
            g.DrawRectangle(pen, new Rectangle(x1, y,
                x6 - x1, lineHeight));

            y += lineHeight;
            DrawText(g, new Rectangle(x + boardWidth, y, 3 * boardWidth, lineHeight),
                 fonttext, b, "检测:", Alignment.Left);
            // Labels for the second and third signers appear only when settings 2 and 3 are on.
            // The tester label is always printed.
            if (GetSetting(2))
                DrawText(g, new Rectangle(x + 6 * boardWidth, y, 3 * boardWidth, lineHeight),
                    fonttext, b, "复核:", Alignment.Left);
            if(GetSetting(3))
                DrawText(g, new Rectangle(x + 11 * boardWidth, y, 3 * boardWidth, lineHeight),
                    fonttext, b, "审核:", Alignment.Left);



            // Each signer's name or image starts 50 units to the right of its label.
            int nRowLeft1 = x + boardWidth + 50;
            int nRowLeft2 = x + 6 * boardWidth + 50;
            int nRowLeft3 = x + 11 * boardWidth + 50;

  
            // Text signatures (setting 4) take precedence; image signatures (setting 5) are used
            // only when setting 4 is off. Persons 1 and 2 still follow settings 2 and 3.
            if (GetSetting(4))
            {
                DrawText(g, new Rectangle(nRowLeft1, y, 3 * boardWidth, lineHeight),
                    fonttext, b, part.GetPersons(0), Alignment.Left);
                if(GetSetting(2))
                DrawText(g, new Rectangle(nRowLeft2, y, 3 * boardWidth, lineHeight),
                    fonttext, b, part.GetPersons(1), Alignment.Left);
                if(GetSetting(3))
                DrawText(g, new Rectangle(nRowLeft3, y, 3 * boardWidth, lineHeight),
                    fonttext, b, part.GetPersons(2), Alignment.Left);
            }
            else if (GetSetting(5))
            {
                // Image paths come per signer from the part, and a missing file leaves that space
                // empty.
                PrintImage(g, nRowLeft1, y, part.GetPersonPath(0));
                if (GetSetting(2))
                    PrintImage(g, nRowLeft2, y, part.GetPersonPath(1));
                if (GetSetting(3))
                    PrintImage(g, nRowLeft3, y, part.GetPersonPath(2));
            }
            // The initial value is replaced before it is printed, because each date is formatted
            // only when the part has that date.
            DateTime nowTime = DateTime.Now; 

            S = "浇筑日期:";
            // A missing pour date prints "----" after the label, and so does a missing test date
            // below.
            if (!part.PourTime.HasValue)
            {
                S += string.Format("----");
            }
            else
            {
                nowTime = part.PourTime.Value;
                S += nowTime.ToString("yyyy年M月d日");
            }
            DrawText(g, new Rectangle(x1 + 13 * boardWidth, y, 3 * boardWidth, lineHeight),
                  fonttext, b, S, Alignment.Left);

            S = "检测日期:";
            if (!part.TestTime.HasValue)
            {
                S += string.Format("----");
            }
            else
            {
                nowTime = part.TestTime.Value;
                S += nowTime.ToString("yyyy年M月d日");
                // Age in days is appended only when it is positive, after the test date.
                if (part.Days > 0) S += string.Format("　(龄期:{0}天)", part.Days);
            }

            // The two dates sit 364 and 560 units to the right of x1. Their boxes are only 84
            // wide, but left-aligned text is drawn from a point and runs past the box.
            DrawText(g, new Rectangle(x1 + 20 * boardWidth, y, 3 * boardWidth, lineHeight),
                  fonttext, b, S, Alignment.Left);

            // Disposes the fonts, the pen, the brush and the string format created for this page.
            fonttitle.Dispose();
            fonttext.Dispose();
            fonttexttitle.Dispose();
            pen.Dispose();
            b.Dispose();
            format.Dispose();
        }
    }
}
