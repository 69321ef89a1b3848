/*
 * Keeps a list of on/off print options beside a matching list of labels, plus page-capacity
 * counters and drawing helpers for concrete report formats. The constructor sets defaults and then
 * calls InitTableSet, so every format starts with the same five options at fixed indices. A
 * subclass changes the capacities and title in its own constructor. It overrides Print to draw one
 * page for each PrintPageEventArgs call and PrintTotalPages to report how many pages a report
 * needs. DrawText places one measured string inside a cell, and PrintImage and DrawImage put
 * pictures into fixed or fitted boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DataModule;

namespace PrintModule
{
    [Serializable]
    public partial class ReportPrintFormat
    {
        public enum Alignment
        {
            Left,
            Center,
            Right,
            Top,
            Multiline
        };

        /// <summary>
        /// Runs parallel to TableSetStrings: the same index in both lists describes one option, and
        /// AddSetting keeps the two lists the same length.
        /// </summary>
        public List<bool> TableSets;
        public string Name { get; protected set; }
        public string Note { get; protected set; }
        public bool IsTransversePrint {get; protected set;}
        /// <summary>
        /// The two counts give how many table rows fit on the first page and on each later page;
        /// the page arithmetic here and in subclasses divides by them.
        /// </summary>
        public int CountOfFirstPage { get; set; }
        public int CountOfOtherPage { get; set; }
        public int CountOfCover { get; set; }
        /// <summary>
        /// PageOffSet advances only when a subclass prints a page label, while PageInReportOffSet
        /// is the zero-based page index within the current report.
        /// </summary>
        public int PageOffSet { get; set; }
        public int TotalPageCount { get; set; }
        public int PageInReportOffSet { get; set; }
        public string ReportTitle {get;set;}

        protected List<string> TableSetStrings;

        public ReportPrintFormat()
        {
            Name = "基类";
            Note = "打印方向：纵向打印\r\n报告封面:无\r\n";
            IsTransversePrint = false;
            CountOfFirstPage = 12;
            CountOfOtherPage = 21;
            CountOfCover = 0;
            PageOffSet = 0;
            PageInReportOffSet = 0;
            TotalPageCount = 1;
            ReportTitle = "混凝土抗压强度检测报告";
            InitTableSet();
        }
       
        /// <summary>
        /// Rebuilds both lists and drops any values set earlier through WriteSetting. The order of
        /// the AddSetting calls fixes the indices subclasses read: 0 batch-first, 1 repeat header,
        /// 2 raw data sheet, 3 print signature names, 4 picture signatures.
        /// </summary>
        public void InitTableSet()
        {
            TableSets = new List<bool>();
            TableSetStrings = new List<string>();
            AddSetting(true, "批量优先于构件打印");
            AddSetting(true, "后续页面重复打印表头");
            AddSetting(false,"打印原始数据单");
            AddSetting(false,"打印签名");
            AddSetting(true, "图文签名");
       }
        public void AddSetting(bool b, string str)
        {
            // An empty label adds nothing to either list, so the two lists stay aligned.
            if (String.IsNullOrEmpty(str)) return;
            TableSets.Add(b);
            TableSetStrings.Add(str);
        }
        public int GetSettingCount()
        {
            return TableSets.Count;
        }
        public bool GetSetting(int nIndex)
        {
            // An index out of range returns false instead of throwing, so a missing option reads
            // as switched off.
            if (nIndex < 0 || nIndex > TableSets.Count - 1) return false;
            return TableSets[nIndex];
        }
        public string GetSettingString(int nIndex)
        {
            if (nIndex < 0 || nIndex > TableSets.Count - 1) return null;
            return TableSetStrings[nIndex];
        }
        public void WriteSetting(int nIndex, bool b)
        {
            if (nIndex < 0 || nIndex > TableSets.Count - 1) return;
            TableSets[nIndex] = b;
        }
        /// <summary>
        /// Measures the text once and uses that size to position it. Vertical centring uses half of
        /// the rectangle height minus the measured height, and the small fixed offsets nudge the
        /// text off the cell border.
        /// </summary>
        protected void DrawText(Graphics g, Rectangle rectangle,Font font,Brush b,String text, Alignment alignment = Alignment.Left)
        {
           SizeF sze =  g.MeasureString(text, font);
           if (String.IsNullOrEmpty(text) || text.Length <= 0) return;
            switch (alignment)
            {
                case Alignment.Right:
                    g.DrawString(text, font, b, rectangle.Right - sze.Width - 1, rectangle.Top + (rectangle.Height - sze.Height)/2 + 1.5f);
                    break;
                case Alignment.Center:
                    g.DrawString(text, font, b, rectangle.Left + (rectangle.Width - sze.Width) / 2, rectangle.Top + (rectangle.Height - sze.Height) / 2 + 2);
                    break;
                case Alignment.Left:
                    g.DrawString(text, font, b, rectangle.Left + 1, rectangle.Top + (rectangle.Height - sze.Height) / 2 + 1.5f);
                    break;
                case Alignment.Top:
                    g.DrawString(text, font, b, rectangle.Left + 1, rectangle.Top + 1 + 1.5f);
                    break;
                // Estimates how many characters fit on one line (s) from the average character
                // width, and how many extra lines are needed (row). It inserts line breaks from
                // the end toward the start so earlier insert positions stay valid. Example:
                // rectangle 200 wide gives width 190; a 40-character text measuring 400 gives row
                // 2, average width 10 and s 19; breaks go in at 38 and then at 19, giving three
                // lines.
                case Alignment.Multiline:
                    if (String.IsNullOrEmpty(text)) return;
                    int width = rectangle.Right - rectangle.Left - 10;
                    int row = (int)(sze.Width/width);
                    int s = (int)(width)/(int)(sze.Width/text.Length);
                    for (int i= 0; i < row; i++)
                    {
                        // When one line holds exactly the whole text, row is reduced so the text
                        // is drawn centred instead of from the top-left.
                        if (s == text.Length)
                        {
                            row--;
                            break;
                        }
                        if ((row - i)*s < text.Length)
                        {
                            text =  text.Insert((row-i)*s, "\n");
                        }
                    }
                    // Wrapped text starts at the top-left corner; text that needed no break is
                    // centred like Alignment.Center.
                    if (row > 0)
                        g.DrawString(text, font,b, rectangle.Left + 1, rectangle.Top + 1 + 1.5f);
                    else
                        g.DrawString(text, font, b, rectangle.Left + (rectangle.Width - sze.Width) / 2, rectangle.Top + (rectangle.Height - sze.Height) / 2 + 2);
                    break;
            }
        }
        //计算报表打印占用总页数
        public void CalcPrintReportPages(CReport report)
        {
            int nTotalCount = report.PartCount + report.BatchCount;
            nTotalCount += CountOfOtherPage - CountOfFirstPage - 1;
            TotalPageCount = nTotalCount/ CountOfOtherPage+1;
            TotalPageCount += CountOfCover;
        }
        //子类响应修改的样式
        public virtual void Print(CProject prj, CReport report,PrintPageEventArgs e)
        {
            
        }
        //返回本报告占用页数
        public virtual int PrintTotalPages(CReport report)
        {
            return 0;
        }

        /// <summary>
        /// Draws the picture stretched into a fixed 90×30 box 3 units below y. An empty path or a
        /// missing file prints nothing and raises no error.
        /// </summary>
        public void PrintImage(Graphics g, int x, int y, string path)
        {
            if (string.IsNullOrEmpty(path)) return;//当图片地址为空时退出
            if (!System.IO.File.Exists(path)) return;//当打印图片不存在退出打印
            System.IO.Stream fs = System.IO.File.Open(path,System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.ReadWrite);
            Image img = Image.FromStream(fs);
            g.DrawImage(img, x, y + 3, 90, 30);
            img.Dispose();
            fs.Dispose();
        }
        //将一个图片按照图片比例缩放到指定矩形中
        public void DrawImage(Graphics g, Image image, Rectangle rect, uint margin, int zoomForm = 0)
        {
            int height = image.Height;
            int width = image.Width;

            rect.X += (int)margin;
            rect.Y += (int)margin;
            rect.Height -= 2 * (int)margin;
            rect.Width -= 2 * (int)margin;
            double f;
            int width2;
            switch (zoomForm)
            {
                case 0://按照高度比例放缩以适应矩形框
                    f = (double)rect.Height / (double)height;
                    width2 = (int)(width * f);
                    if (width2 < rect.Width)
                    {
                        rect.X += (rect.Width - width2) / 2;
                        rect.Width = width2;
                    }
                    break;
                case 1://按照宽度比例放缩以适应矩形框
                    f = (double)rect.Width / (double)width;
                    width2 = (int)(height * f);
                    if (width2 < rect.Height)
                    {
                        rect.Y += (rect.Height - width2) / 2;
                        rect.Height = width2;
                    }
                    break;
                case 2://按照矩形框形状比例放缩图片以适应矩形框
                    break;
            }
            g.DrawImage(image, rect);
        }
    }
}
