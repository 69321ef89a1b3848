/*
 * Draws one page of a batch's rebound-hammer record sheet on each call, into the PrintPage
 * graphics, with every table column placed by fixed pixel widths counted back from the right
 * margin. A caller sets CountOfPage to suit the paper, uses PrintTotalPages to size the job, then
 * calls Print from each PrintPage event. Print reads PageInBatchOffSet to choose which group of
 * members to list, sets HasMorePages while groups remain, and advances the offset itself. DrawText
 * places every label inside its cell. A separate list of named on/off settings sits beside the
 * layout for callers to read and toggle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataModule;
using System.Drawing.Printing;
using System.Windows.Forms;

/* 2013-12-27
 * 仅通过宽度来控制报表列表
 * 这样做是为了方便动态添加项目
 * */
namespace PrintModule
{
    //默认打印格式-单组
    [Serializable]
    public class BatchPrintFormat
    {
        //对齐方式
        public enum Alignment
        {
            Left,
            Center,
            Right,
            Top,
        }

        //要打印的内容
        public List<bool> TableSets;
        /// <summary>
        /// Labels for TableSets, matched by index. AddSetting appends to both lists, so they stay
        /// the same length, and the getters' bounds checks on TableSets rely on that.
        /// </summary>
        protected List<String> TableSetStrings;

        public String Name { get; protected set; }  //名称
        public String Note { get; protected set; }  //格式说明

        public bool IsTransversePrint { get; protected set; }   //横打

        //从外面配置每页能容纳的构件数
        //这样就可以兼容不同宽度的纸张
        public int CountOfPage { get; set; }

        //以下与实际情况关联
        public int PageOffSet { get; set; }
        public int BatchPageCount { get; set; }
        /// <summary>
        /// Zero-based index of the page within the batch that the next Print call draws. Print
        /// advances it by one on every call, and nothing in this class resets it, so set it back to
        /// 0 before starting a new print run.
        /// </summary>
        public int PageInBatchOffSet { get; set; }

        /// <summary>
        /// The defaults suit one landscape batch at 13 members per page. InitTableSet then supplies
        /// the single default setting.
        /// </summary>
        public BatchPrintFormat()
        {
            this.Name = "批量格式";
            this.Note = "打印方向：横向打印" + "\r\n" +
                       "无封面" + "\r\n" +
                       "时间：2013-8-30";
            this.IsTransversePrint = true;
            this.CountOfPage = 13;

            //表示只打印一个批量
            this.BatchPageCount = 1;

            InitTableSet();
        }

        //添加类目,打印的内容，按顺序添加
        //事实上正序逆序都依赖于配置的页数
        public void InitTableSet()
        {
            // Both lists are replaced rather than cleared, so calling InitTableSet again drops any
            // settings added since.
            this.TableSets = new List<bool>();
            this.TableSetStrings = new List<string>();
            this.AddSetting(true, "打印原始数据单");
        }

        public void AddSetting(bool b,string str)
        {
            // A null or empty label is ignored and no flag is added, which keeps the two lists in
            // step.
            if(String.IsNullOrEmpty(str)) return;
            this.TableSets.Add(b);
            this.TableSetStrings.Add(str);
        }

        public bool GetSetting(int nIndex)
        {
            // An out-of-range index, whether negative or at or past Count, reads as false instead
            // of throwing.
            if(nIndex < 0 || nIndex > this.TableSets.Count - 1)
                return false;
            else
                return this.TableSets[nIndex];
        }

        public string GetSettingString(int nIndex)
        {
            // Returns null for an index outside the list, in the same way GetSetting returns
            // false.
            if(nIndex < 0 || nIndex > this.TableSets.Count - 1)
                return null;
            else
                return this.TableSetStrings[nIndex];
        }

        public void WriteSetting(int nIndex,bool b)
        {
            // Writes to an out-of-range index are dropped silently.
            if(nIndex < 0 || nIndex > this.TableSets.Count - 1)
                return ;
            this.TableSets[nIndex] = b;
        }

        public int GetSettingCount()
        {
            return this.TableSets.Count;
        }

        //文字绘制
        protected void DrawText(Graphics g, Rectangle rectangle, Font font, Brush b, string text, Alignment alignment)
        {
            // Measures the text once, then computes a top-left point inside the rectangle.
            // Vertical centring is (height − text height) / 2 plus a small downward nudge: a
            // 28-high cell holding 18-high text draws at top + 5 + 1.5.
            SizeF textSize = g.MeasureString(text, font);
            switch (alignment)
            {
                case Alignment.Right:
                    // Right-aligned text ends 1 unit inside the right edge. Text wider than the
                    // cell is not clipped; it runs past the left edge instead.
                    g.DrawString(text, font, b, rectangle.Right - textSize.Width - 1, rectangle.Top + (rectangle.Height - textSize.Height) / 2 + 1.5f);
                    break;
                case Alignment.Center:
                    // Centred text uses a 2-unit nudge instead of 1.5. Because MeasureString
                    // counts line breaks, a multi-line label is centred as one block.
                    g.DrawString(text, font, b, rectangle.Left + (rectangle.Width - textSize.Width) / 2, rectangle.Top + (rectangle.Height - textSize.Height) / 2 + 2f);
                    break;
                case Alignment.Left:
                    g.DrawString(text, font, b, rectangle.Left + 1, rectangle.Top + (rectangle.Height - textSize.Height) / 2 + 1.5f);
                    break;
                case Alignment.Top:
                    // Top skips vertical centring, so the text starts 2.5 units below the top
                    // edge.
                    g.DrawString(text, font, b, rectangle.Left + 1, rectangle.Top + 1 + 1.5f);
                    break;
            }
        }

        /// <summary>
        /// Ceiling division of the member count by CountOfPage. For example, 30 members at 13 per
        /// page gives 29 / 13 + 1 = 3. An empty batch still gives 1 page, because −1 / 13 truncates
        /// to 0. A CountOfPage of 0 throws DivideByZeroException.
        /// </summary>
        public virtual int PrintTotalPages(CBatch batch)
        {
            int nTotal = batch.PartCount;
            return (nTotal - 1) / this.CountOfPage + 1;
        }

        public virtual void Print(CProject prj, CBatch batch, PrintPageEventArgs e)
        {
            //并排打印batch,返回 PageEventArgs.HasMorePages 表明batch内容是否打印完了

            //左边界和上边界
            int leftMargin = e.MarginBounds.Left;
            int topMargin = e.MarginBounds.Top;

            //右边界和下边界
            int rightMargin = e.MarginBounds.Right;

            // Row heights are fixed: 30 for the two title lines and 28 for the info and table
            // rows. The table's height therefore grows with CountOfPage and has to fit on the
            // paper.
            int lineHeight = 30;
            int nTableBodyLineHeight = 28;

            int nWidth = rightMargin - leftMargin;

            Graphics g = e.Graphics;
            // Font sizes are in points. The fonts are created on every call and disposed at the
            // end of Print.
            var headFont = new Font("宋体", 16, FontStyle.Bold);
            var bodyFont = new Font("宋体", 11);
            var headFont2 = new Font("宋体", 12, FontStyle.Bold);//12磅，粗体
            var drawBrush = new SolidBrush(Color.Black);
            var drawPen = new Pen(drawBrush);

            // This format centres both ways. LineLimit drops any line that would only partly fit.
            // Only the two title lines use it.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;

            //静止当前坐标
            int localpxoffset = leftMargin;
            int localpyoffset = topMargin;

            int index = this.PageInBatchOffSet * this.CountOfPage;
            int countofpage = this.CountOfPage;

            //开始打印
            g.DrawString(BaseUnitTable.Field_Name, headFont2, drawBrush,
                new Rectangle(localpxoffset, localpyoffset, nWidth, lineHeight), format);

            localpyoffset += lineHeight;
            g.DrawString("回 弹 法 检 测 砼 抗 压 强 度 记 录 单", headFont, drawBrush,
                new Rectangle(localpxoffset, localpyoffset, nWidth, lineHeight), format);

            // Advancing two line heights leaves a blank line between the title and the project
            // details.
            localpyoffset += 2 * lineHeight;

            int nTotal = batch.PartCount;
            // This is the same page-count formula as PrintTotalPages, so the two must change
            // together.
            int nTotalPages = (nTotal - 1) / this.CountOfPage + 1;
            // While HasMorePages is true, the print system raises PrintPage again. It is set only
            // when this page is not the last: with 3 pages it is true at offsets 0 and 1 and left
            // false at 2.
            if (this.PageInBatchOffSet < nTotalPages - 1)
                e.HasMorePages = true;

            // Column rules are placed right to left from the right margin using fixed widths, so
            // any extra paper width goes to the first column. Each rule is the left edge of the
            // column to its right, and that column is not always the one the rule's name says. For
            // example, the average column starts at nRulePositionOfPumpType and the pumping column
            // at nRulePositionOfCarbMax, so follow the header code.
            int nRulePositionOfStrengthMax = rightMargin - 80;
            int nRulePositionOfStrengthMin = nRulePositionOfStrengthMax - 50;
            int nRulePositionOfStrengthDev = nRulePositionOfStrengthMin - 50;
            int nRulePositionOfStrengthAvg = nRulePositionOfStrengthDev - 50;
            int nRulePositionOfPumpType = nRulePositionOfStrengthAvg - 50;
            int nRulePositionOfCarbMax = nRulePositionOfPumpType - 70;
            int nRulePositionOfDays = nRulePositionOfCarbMax - 70;
            int nRulePositionOfDesignGrade = nRulePositionOfDays - 50;
            int nRulePositionOfAreaCount = nRulePositionOfDesignGrade - 40;
            int nRulePositionOfcheckClass = nRulePositionOfAreaCount - 40;
            // With right margin R, the rules fall at R−80, R−130, R−180, R−230, R−280, R−350,
            // R−420, R−470, R−510, R−550 and R−590.
            int nRulePositionOfPartPosition = nRulePositionOfcheckClass - 40;

            // The 30-wide strip to the left of this rule holds the vertical label beside the
            // table.
            int nRulePositionOfLeft = localpxoffset + 30;


            //medderPart
            DrawText(g, new Rectangle(
                localpxoffset,
                localpyoffset,
                nRulePositionOfPartPosition - localpxoffset,
                nTableBodyLineHeight),
                bodyFont, drawBrush,
                String.Format("委托单位：{0}", prj.GetBasicString(1)),
                Alignment.Left);

            // Each info row is split into three cells at nRulePositionOfPartPosition and
            // nRulePositionOfPumpType. The text is left-aligned, so a long value spills into the
            // next cell.
            DrawText(g, new Rectangle(
                nRulePositionOfPartPosition,
                localpyoffset,
                nRulePositionOfPumpType - nRulePositionOfPartPosition,
                nTableBodyLineHeight),
                bodyFont, drawBrush,
                String.Format("委托编号：{0}", prj.GetBasicString(2)),
                Alignment.Left);

            // A missing consignment date prints as "--". The format gives year, month and day
            // without leading zeros.
            string strDate = "--";
            if (prj.ConsignDate.HasValue)
            {
                strDate = prj.ConsignDate.Value.ToString("yyyy年M月d日");
            }

            DrawText(g, new Rectangle(nRulePositionOfPumpType, localpyoffset,
                rightMargin - nRulePositionOfPumpType,
                nTableBodyLineHeight),
                bodyFont, drawBrush,
                String.Format("委托日期：{0}", strDate),
                Alignment.Left);

            localpyoffset += nTableBodyLineHeight;
            DrawText(g, new Rectangle(
                localpxoffset,
                localpyoffset,
                nRulePositionOfPartPosition - localpxoffset,
                nTableBodyLineHeight),
                bodyFont, drawBrush,
                String.Format("工程名称：{0}", prj.PrjName),
                Alignment.Left);

            DrawText(g, new Rectangle(
                nRulePositionOfPartPosition,
                localpyoffset,
                nRulePositionOfPumpType - nRulePositionOfPartPosition,
                nTableBodyLineHeight),
                bodyFont, drawBrush,
                String.Format("建设单位：{0}", prj.GetBasicString(4)),
                Alignment.Left);


            DrawText(g, new Rectangle(nRulePositionOfPumpType, localpyoffset,
                rightMargin - nRulePositionOfPumpType,
                nTableBodyLineHeight),
                bodyFont, drawBrush,
                String.Format("施工单位：{0}", prj.GetBasicString(7)),
                Alignment.Left);

            localpyoffset += nTableBodyLineHeight;


            // The label strip covers the two header rows plus CountOfPage body rows, e.g. (13 + 2)
            // × 28 = 420. It is drawn at full height even when the page holds fewer members.
            g.DrawRectangle(drawPen, new Rectangle(localpxoffset, localpyoffset, 30, (countofpage + 2) * nTableBodyLineHeight));
            DrawText(g, new Rectangle(localpxoffset, localpyoffset,
                30, (countofpage + 2) * nTableBodyLineHeight),
                bodyFont, drawBrush, "检\n" + "测\n" + "结\n" + "果",
                Alignment.Center);

            // First member on this page. For PageInBatchOffSet 1 at 13 per page this is 13 + 0 ×
            // 13 = 13, so the rows show members 13 to 25.
            index = this.CountOfPage + (this.PageInBatchOffSet - 1) * this.CountOfPage;
            countofpage = this.CountOfPage;

            //headline
            Rectangle localRect = new Rectangle(nRulePositionOfLeft, localpyoffset, nRulePositionOfPartPosition - nRulePositionOfLeft, 2 * nTableBodyLineHeight);
            // Header cells that span both header rows are 2 × 28 high. The strength group instead
            // has a one-row title above four one-row subcolumns.
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "结构部位", Alignment.Center);

            localRect = new Rectangle(nRulePositionOfPartPosition, localpyoffset, nRulePositionOfcheckClass - nRulePositionOfPartPosition, 2 * nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "检测\n类别",
                Alignment.Center);

            localRect = new Rectangle(nRulePositionOfcheckClass, localpyoffset, nRulePositionOfAreaCount - nRulePositionOfcheckClass, 2 * nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "测区\n 数",
                Alignment.Center);


            localRect = new Rectangle(nRulePositionOfAreaCount, localpyoffset, nRulePositionOfDesignGrade - nRulePositionOfAreaCount, 2 * nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "设计\n等级",
                Alignment.Center);

            localRect = new Rectangle(nRulePositionOfDesignGrade, localpyoffset, nRulePositionOfDays - nRulePositionOfDesignGrade, 2 * nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "龄期\n(天)",
                Alignment.Center);

            localRect = new Rectangle( nRulePositionOfDays, localpyoffset, nRulePositionOfCarbMax - nRulePositionOfDays, 2 * nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "最大碳化\n深度(mm)",
                Alignment.Center);

            localRect = new Rectangle(nRulePositionOfCarbMax, localpyoffset, nRulePositionOfPumpType - nRulePositionOfCarbMax, 2 * nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "输 送\n方 式",
                Alignment.Center);

            // This title cell runs from the average column's left edge to
            // nRulePositionOfStrengthMax, covering the four subcolumns below it.
            localRect = new Rectangle(nRulePositionOfPumpType, localpyoffset, nRulePositionOfStrengthMax - nRulePositionOfPumpType, nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "混凝土抗压强度(MPa)",
                Alignment.Center);


            localRect = new Rectangle(nRulePositionOfPumpType, localpyoffset + nTableBodyLineHeight, nRulePositionOfStrengthAvg - nRulePositionOfPumpType, nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "平均值",
                Alignment.Center);

            localRect = new Rectangle(nRulePositionOfStrengthAvg, localpyoffset + nTableBodyLineHeight, nRulePositionOfStrengthDev - nRulePositionOfStrengthAvg, nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "标准差",
                Alignment.Center);

            localRect = new Rectangle(nRulePositionOfStrengthDev, localpyoffset + nTableBodyLineHeight, nRulePositionOfStrengthMin - nRulePositionOfStrengthDev, nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "最小值",
                Alignment.Center);

            localRect = new Rectangle(nRulePositionOfStrengthMin, localpyoffset + nTableBodyLineHeight, nRulePositionOfStrengthMax - nRulePositionOfStrengthMin, nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "推定值",
                Alignment.Center);


            // The last column, 80 wide, spans both header rows.
            localRect = new Rectangle(nRulePositionOfStrengthMax, localpyoffset, rightMargin - nRulePositionOfStrengthMax, 2 * nTableBodyLineHeight);
            g.DrawRectangle(drawPen, localRect);
            DrawText(g, localRect, bodyFont, drawBrush, "达   到\n设计等级",
               Alignment.Center);

            localpyoffset += 2 * nTableBodyLineHeight;



            //body
            g.DrawRectangle(drawPen, new Rectangle(nRulePositionOfLeft, localpyoffset, rightMargin - nRulePositionOfLeft, countofpage * nTableBodyLineHeight));
            int testcount = 0;
            // testcount is incremented on every check, including the one that fails. With 5
            // members left it ends at 6 after the break, and a full page of 13 ends at 14. The
            // note and spacing after the loop depend on this.
            while (testcount++ < countofpage)
            {
                // The loop stops at the end of the batch, so the last page lists only the
                // remaining members.
                if (index < batch.PartCount)
                {
                    CPartData partData = batch.GetPart(index);
                    localRect = new Rectangle(nRulePositionOfLeft, localpyoffset,
                    nRulePositionOfPartPosition - nRulePositionOfLeft, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    DrawText(g, localRect, bodyFont, drawBrush, partData.PartName, Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfPartPosition, localpyoffset,
                        nRulePositionOfcheckClass - nRulePositionOfPartPosition, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    // The detection type is always the fixed word 构件 for every member.
                    DrawText(g, localRect, bodyFont, drawBrush, "构件", Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfcheckClass, localpyoffset,
                        nRulePositionOfAreaCount - nRulePositionOfcheckClass, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    DrawText(g, localRect, bodyFont, drawBrush, partData.AreaCount.ToString(), Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfAreaCount, localpyoffset,
                        nRulePositionOfDesignGrade - nRulePositionOfAreaCount, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    // NOTKNOW prints as "--". Any other grade prints its enum name.
                    if (partData.DesignClass == DesignClass.NOTKNOW)
                        DrawText(g, localRect, bodyFont, drawBrush, "--", Alignment.Center);
                    else
                        DrawText(g, localRect, bodyFont, drawBrush, partData.DesignClass.ToString(), Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfDesignGrade, localpyoffset,
                          nRulePositionOfDays - nRulePositionOfDesignGrade, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    // A negative age marks the value as unknown and prints "--". Carbonation depth
                    // and the design-grade ratio below follow the same rule.
                    if (partData.Days < 0)
                        DrawText(g, localRect, bodyFont, drawBrush, "--", Alignment.Center);
                    else
                        DrawText(g, localRect, bodyFont, drawBrush, partData.Days.ToString(), Alignment.Center);


                    localRect = new Rectangle(nRulePositionOfDays, localpyoffset,
                          nRulePositionOfCarbMax - nRulePositionOfDays, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    // Carbonation depth prints with one decimal, e.g. 3 becomes "3.0".
                    if (partData.CarbMax < 0)
                        DrawText(g, localRect, bodyFont, drawBrush, "--", Alignment.Center);
                    else
                        DrawText(g, localRect, bodyFont, drawBrush, partData.CarbMax.ToString("N1"), Alignment.Center);

                    // strDate is reused here for the pumping label: 泵送 when IsPump is true and 非泵送
                    // otherwise. It is set back to "--" before the test date below.
                    strDate = "";
                    if (partData.IsPump)
                    {
                        strDate = "泵送";
                    }
                    else
                    {
                        strDate = "非泵送";
                    }
                    localRect = new Rectangle(nRulePositionOfCarbMax, localpyoffset,
                        nRulePositionOfPumpType - nRulePositionOfCarbMax, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    DrawText(g, localRect, bodyFont, drawBrush, strDate, Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfPumpType, localpyoffset,
                        nRulePositionOfStrengthAvg - nRulePositionOfPumpType, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    // Result indexes 1, 3, 2 and 0 are drawn under average, standard deviation,
                    // minimum and estimated value, in that order, to match the header cells.
                    DrawText(g, localRect, bodyFont, drawBrush, partData.GetResultString(1), Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfStrengthAvg, localpyoffset,
                        nRulePositionOfStrengthDev - nRulePositionOfStrengthAvg, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    DrawText(g, localRect, bodyFont, drawBrush, partData.GetResultString(3), Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfStrengthDev, localpyoffset,
                        nRulePositionOfStrengthMin - nRulePositionOfStrengthDev, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    DrawText(g, localRect, bodyFont, drawBrush, partData.GetResultString(2), Alignment.Center);

                    localRect = new Rectangle(nRulePositionOfStrengthMin, localpyoffset,
                        nRulePositionOfStrengthMax - nRulePositionOfStrengthMin, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    DrawText(g, localRect, bodyFont, drawBrush, partData.GetResultString(0), Alignment.Center);
                    
                    localRect = new Rectangle(nRulePositionOfStrengthMax, localpyoffset,
                        rightMargin - nRulePositionOfStrengthMax, nTableBodyLineHeight);
                    g.DrawRectangle(drawPen, localRect);
                    // The ratio prints as a percentage with two decimals, e.g. 1.05 becomes 105.00
                    // with a percent sign. The spacing depends on the culture.
                    if (partData.DesignClassResult<0)
                        DrawText(g, localRect, bodyFont, drawBrush, "--", Alignment.Center);
                    else
                        DrawText(g, localRect, bodyFont, drawBrush, partData.DesignClassResult.ToString("P2"), Alignment.Center);

                    localpyoffset += nTableBodyLineHeight;
                }
                else
                {
                    break;
                }
                ++index;
            }

            // The note that nothing further was tested appears in the first empty row, and only
            // when the loop broke early.
            if (testcount < countofpage + 1)
                DrawText(g, new Rectangle(nRulePositionOfLeft, localpyoffset,
                    nRulePositionOfPartPosition - nRulePositionOfLeft, nTableBodyLineHeight), bodyFont, drawBrush,
                    "以下没有检测内容", Alignment.Left);

            // Skips the empty rows so the footer always sits below a full CountOfPage-row table.
            // With 5 rows drawn, testcount is 6, giving 13 − 6 + 1 = 8 more rows; a full page
            // gives 13 − 14 + 1 = 0.
            localpyoffset += (countofpage - testcount + 1) * nTableBodyLineHeight;
            // Footer rows use a fixed 100-wide label cell at the left margin, which covers the
            // label strip and part of the first column. The value fills the space to the right
            // margin.
            g.DrawRectangle(drawPen, new Rectangle(localpxoffset, localpyoffset,
                100, nTableBodyLineHeight));
            DrawText(g, new Rectangle(localpxoffset, localpyoffset,
                100, nTableBodyLineHeight), bodyFont, drawBrush, "检测依据", Alignment.Center);

            g.DrawRectangle(drawPen, new Rectangle(localpxoffset + 100, localpyoffset,
                rightMargin - localpxoffset - 100, nTableBodyLineHeight));
            // The text from prj.GetSpecName(0) fills the row labelled 检测依据.
            DrawText(g, new Rectangle(localpxoffset + 100, localpyoffset,
                rightMargin - localpxoffset - 100, nTableBodyLineHeight), bodyFont, drawBrush,
                prj.GetSpecName(0), Alignment.Left);

            localpyoffset += nTableBodyLineHeight;
            g.DrawRectangle(drawPen, new Rectangle(localpxoffset, localpyoffset,
                100, nTableBodyLineHeight));
            DrawText(g, new Rectangle(localpxoffset, localpyoffset,
                100, nTableBodyLineHeight), bodyFont, drawBrush, "批量名称", Alignment.Center);

            g.DrawRectangle(drawPen, new Rectangle(localpxoffset + 100, localpyoffset,
                nRulePositionOfPartPosition - localpxoffset - 100, nTableBodyLineHeight));
            DrawText(g, new Rectangle(localpxoffset + 100, localpyoffset,
                nRulePositionOfPartPosition - localpxoffset - 100, nTableBodyLineHeight), bodyFont, drawBrush,
                batch.Name,
                Alignment.Left);

            // The area-total label spans from nRulePositionOfPartPosition to
            // nRulePositionOfDesignGrade, and its value runs on to nRulePositionOfPumpType.
            g.DrawRectangle(drawPen, new Rectangle(nRulePositionOfPartPosition, localpyoffset,
                nRulePositionOfDesignGrade - nRulePositionOfPartPosition, nTableBodyLineHeight));
            DrawText(g, new Rectangle(nRulePositionOfPartPosition, localpyoffset,
                nRulePositionOfDesignGrade - nRulePositionOfPartPosition, nTableBodyLineHeight), bodyFont, drawBrush,
                "批量测区总数",
                Alignment.Center);

            g.DrawRectangle(drawPen, new Rectangle(nRulePositionOfDesignGrade, localpyoffset,
                nRulePositionOfPumpType - nRulePositionOfDesignGrade, nTableBodyLineHeight));
            DrawText(g, new Rectangle(nRulePositionOfDesignGrade, localpyoffset,
                nRulePositionOfPumpType - nRulePositionOfDesignGrade, nTableBodyLineHeight), bodyFont, drawBrush, batch.AreaCount.ToString(),
                Alignment.Left);

            g.DrawRectangle(drawPen, new Rectangle(nRulePositionOfPumpType, localpyoffset,
                nRulePositionOfStrengthDev - nRulePositionOfPumpType, nTableBodyLineHeight));
            DrawText(g, new Rectangle(nRulePositionOfPumpType, localpyoffset,
                nRulePositionOfStrengthDev - nRulePositionOfPumpType, nTableBodyLineHeight), bodyFont, drawBrush,
                "批量构件总数",
                Alignment.Center);

            g.DrawRectangle(drawPen, new Rectangle(nRulePositionOfPumpType, localpyoffset,
                    rightMargin - nRulePositionOfPumpType, nTableBodyLineHeight));
            DrawText(g, new Rectangle(nRulePositionOfStrengthDev, localpyoffset,
                rightMargin - nRulePositionOfStrengthDev, nTableBodyLineHeight), bodyFont, drawBrush,
                batch.PartCount.ToString(),
                Alignment.Left);

            localpyoffset += nTableBodyLineHeight;
            g.DrawRectangle(drawPen, new Rectangle(localpxoffset, localpyoffset,
                100, nTableBodyLineHeight));
            DrawText(g, new Rectangle(localpxoffset, localpyoffset,
                100, nTableBodyLineHeight), bodyFont, drawBrush, "批量强度", Alignment.Center);

            g.DrawRectangle(drawPen, new Rectangle(localpxoffset + 100, localpyoffset,
                rightMargin - localpxoffset - 100, nTableBodyLineHeight));
            // CalConclusion prints as a single left-aligned line and is not wrapped.
            DrawText(g, new Rectangle(localpxoffset + 100, localpyoffset,
                rightMargin - localpxoffset - 100, nTableBodyLineHeight), bodyFont, drawBrush, batch.CalConclusion,
                Alignment.Left);
            localpyoffset += nTableBodyLineHeight;

            // This signature row has no borders. The tester and reviewer names come from
            // batch.GetStrings(0) and GetStrings(1), followed by the test date, or "--" when it is
            // unset.
            DrawText(g, new Rectangle(localpxoffset, localpyoffset,
                nRulePositionOfPartPosition - localpxoffset, nTableBodyLineHeight),
                bodyFont, drawBrush, "检测：" + batch.GetStrings(0),
                Alignment.Left);

            DrawText(g, new Rectangle(nRulePositionOfPartPosition, localpyoffset,
                nRulePositionOfStrengthAvg - nRulePositionOfPartPosition, nTableBodyLineHeight),
                bodyFont, drawBrush, "复核：" + batch.GetStrings(1),
                Alignment.Left);

            strDate = "--";
            if (batch.TestTime.HasValue)
                strDate = batch.TestTime.Value.ToString("yyyy年M月d日");
            DrawText(g, new Rectangle(nRulePositionOfStrengthAvg, localpyoffset,      //测试时间
                rightMargin - nRulePositionOfStrengthAvg,
                nTableBodyLineHeight),
                bodyFont, drawBrush,
                "检测时间：" + strDate,
                Alignment.Left);

            // The post-increment moves PageInBatchOffSet on, so the next PrintPage call draws the
            // following group of members.
            index = this.PageInBatchOffSet++;
            headFont.Dispose();
            bodyFont.Dispose();
            headFont2.Dispose();
            format.Dispose();
        }
    }
}
