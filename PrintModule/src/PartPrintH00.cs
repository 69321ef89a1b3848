/*
 * Draws one landscape page of a rebound-hammer record for one structural member and tells the
 * print job whether another page is needed. Each call to Print fills up to AreaCountOfPage
 * test-area rows, starting from the member's current page offset. It then advances that offset, so
 * repeated calls walk through every test area in order. All positions are worked out from the
 * margin bounds using fixed row heights and column units. The header, the reading grid and the
 * footer blocks are therefore stacked by moving a single y coordinate down the page.
 */
namespace PrintModule
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using DataModule;

	/// <summary>
	/// 一次打印一个构件数据
	/// 按国标2015推荐格式
	/// </summary>
	[Serializable]
	public class PartPrintH00 : PartPrintFormat
	{

		/// <summary>
		/// Marks the layout as landscape and fixes ten test areas per page; that count sets both
		/// the rows in the reading grid and how Print splits a member across pages.
		/// </summary>
		public PartPrintH00()
			: base()
		{
			_name = "横向-国标2015推荐格式";
			_note = "打印方向：横向打印\r\n创建时间：2015-12-27\r\n";
			_isTransversePrint = true;
			_areaCountOfPage = 10;
			PageOffSet = 1;
			TotalPageCount = 1;
			PageInPartOffSet = 0;
		}

		/// <summary>
		/// Draws the current page only. The page counters it changes are kept on the instance, so
		/// each page of the print job must be handled by one Print call, in order.
		/// </summary>
		public override void Print(CProject prj, CPartData part, PrintPageEventArgs e)
		{
			/// 确定起始坐标
			int x1 = e.MarginBounds.Left;
			int y0 = e.MarginBounds.Top;
			int x9 = e.MarginBounds.Right;
			// h0 is the row height, d0 the base column unit and dd0 the width of the member and
			// area columns; each of the 16 reading cells is 1.5 * d0 = 45 wide, giving 24 * d0 =
			// 720 in total.
			int h0 = 25;
			int hTitle = 30;
			int d0 = 30;
			int dd0 = 50;

			/// 图形对象
			Graphics g = e.Graphics;
			Font fTitle = new Font("宋体", 16, FontStyle.Bold);
			Font f = new Font("宋体", 11);
			Font fBold = new Font("宋体", 12, FontStyle.Bold);
			Brush bBlack = new SolidBrush(Color.Black);
			Pen pBlack = new Pen(bBlack);// 画笔
			StringFormat strFormat = new StringFormat();	// 文本居中显示，一行显示不完时折行
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;
			strFormat.FormatFlags = StringFormatFlags.LineLimit;

			/// 页头
			int x = x1;
			int y = y0;

			// Index of the first test area on this page, e.g. page offset 1 with ten rows per page
			// starts at area 10.
			int offsetX = _pageInPartOffSet * AreaCountOfPage;

			/// 是否多页：每页AreaCountOfPage，当页码偏移*每页行数大于总行数时为最后一页
			if (PageInPartOffSet < (part.AreaCount - 1) / AreaCountOfPage)
			{
				// Integer division gives the index of the last page: with 23 areas, (23 - 1) / 10
				// = 2, so offsets 0 and 1 ask for more pages and offset 2 does not.
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}

			// Pages needed for this member: 23 areas give 22 / 10 + 1 = 3, and 10 areas give 9 /
			// 10 + 1 = 1.
			int iPageToatl = (int)((part.AreaCount - 1) / AreaCountOfPage + 1);
			string str;

			if ((iPageToatl >1 || !TableSets[0])
				&& TableSets[1])
			{
				// The page number is printed only when TableSets[1] is set and either the member
				// spans several pages or TableSets[0] is clear. PageOffSet only advances when a
				// number is printed.
				str = string.Format("第{0}页/共{1}页", PageOffSet + 1, TotalPageCount);
				DrawText(g, new Rectangle(x9 - 300, y - 40, 300, h0), f, bBlack, str, Alignment.Right);
				PageOffSet++;
			}

			DrawText(g, new Rectangle(x, y, x9 - x, hTitle), fBold, bBlack, BaseUnitTable.Field_Name, Alignment.Center);
			y += hTitle;
			
			DrawText(g, new Rectangle(x, y, x9 - x, hTitle), fTitle, bBlack, "回 弹 法 检 测 砼 抗 压 强 度 记 录 单", Alignment.Center);
			y += hTitle;

			strFormat.Alignment = StringAlignment.Near;
			strFormat.FormatFlags = StringFormatFlags.LineLimit;
			y += 30;

			DrawText(g, new Rectangle(x, y, x9 - x, h0), f, bBlack, "委托单位:" + prj.GetBasicString(1), Alignment.Left);
			DrawText(g, new Rectangle(x9 - 250, y, 300, h0), f, bBlack, "委托编号:" + prj.GetBasicString(2), Alignment.Left);
			y += h0;

			DrawText(g, new Rectangle(x, y, x9 - x, h0), f, bBlack, "工程名称:" + prj.PrjName, Alignment.Left);
			DrawText(g, new Rectangle(x9 - 250, y, 300, h0), f, bBlack, "构件名称:" + part.PartName, Alignment.Left);
			y += h0;

			// The outer frame is AreaCountOfPage + 2 rows high: two header rows plus the data
			// rows, whether or not every row is filled.
			g.DrawRectangle(pBlack, new Rectangle(x, y, x9 - x, (AreaCountOfPage + 2) * h0));
			int xPart = x + 2 * dd0;
			int xFace = x + dd0;		// 测区
			// The Rm column starts right after the 16 reading cells; the order column then takes
			// whatever width is left up to the right margin.
			int xAverage = xPart + 24 * d0;
			
			DrawText(g, new Rectangle(x, y, 2 * dd0, h0), f, bBlack, "编  号", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(x, y, 2 * dd0, h0));

			DrawText(g, new Rectangle(xPart, y, d0 * 24, h0), f, bBlack, "回           弹           值", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart, y, d0 * 24, h0));

			DrawText(g, new Rectangle(xAverage, y, d0 * 2, h0 * 2), f, bBlack, "Rm",
				Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xAverage, y, d0 * 2, h0 * 2));
			int xTimes = xAverage + d0 * 2;
			DrawText(g, new Rectangle(xTimes, y, x9 - xTimes, h0 * 2), f, bBlack, "顺序", Alignment.Center);//顺序
			g.DrawRectangle(pBlack, new Rectangle(xTimes, y, x9 - xTimes, h0 * 2));
			y += h0;

			DrawText(g, new Rectangle(x, y, dd0, h0), f, bBlack, "构件", Alignment.Center);//构件
			DrawText(g, new Rectangle(xFace, y, dd0, h0), f, bBlack, "测区", Alignment.Center);//测区
			g.DrawRectangle(pBlack, new Rectangle(x, y, dd0, h0));
			g.DrawRectangle(pBlack, new Rectangle(xFace, y, dd0, h0));
			// 分割线
			g.DrawLine(pBlack, new Point(x + dd0, y), new Point(x + dd0, y + (AreaCountOfPage + 1) * h0));
			// The vertical divider drawn just above runs down the second header row and all data
			// rows, splitting the member column from the area column. This loop writes the
			// reading-point numbers 1 to 16.
			for (int i = 0; i < 16; i++)
			{
				str = string.Format("{0}", i + 1);//测点数
				DrawText(g, new Rectangle((int)(xPart + i * d0 * 1.5), y, (int)(d0 * 1.5), h0), f, bBlack, str, Alignment.Center);
				g.DrawRectangle(pBlack, new Rectangle((int)(xPart + i * d0 * 1.5), y, (int)(d0 * 1.5), h0));
			}
			y += h0;


			/// 创建数据表格；可容纳10行，只取其中一部分进行填充
			str = part.PartID;//构件编号
			// The member ID is written once in a cell as tall as all the data rows on the page.
			DrawText(g, new Rectangle(x, y, dd0, AreaCountOfPage * h0), f, bBlack, str, Alignment.Center);

			// The footer always starts below a full set of rows, so a short last page keeps the
			// same layout.
			int yEnd = y + AreaCountOfPage * h0;
			for (int i = 0; i < AreaCountOfPage; i++)
			{
				// Area numbers are one-based across the whole member, so the second page starts at
				// 11.
				str = string.Format("{0}", offsetX + 1);//测量区

				DrawText(g, new Rectangle(xFace, y, dd0, h0), f, bBlack, str, Alignment.Center);
				g.DrawRectangle(pBlack, new Rectangle(xFace, y, dd0, h0));

				CAreaData area = new CAreaData();
				area = part.GetArea(offsetX);

				// A negative reading is printed as "--"; any other value is printed as a whole
				// number.
				for (int j = 0; j < 16; j++)
				{
					//回弹值
					if (area.GetRebondDataAt(j) < 0) str = "--";
					else
					{
						int iTemp0= area.GetRebondDataAt(j);
						str = iTemp0.ToString();

					}

					DrawText(g, new Rectangle((int)(xPart + j * d0 * 1.5), y, (int)(d0 * 1.5), h0), f, bBlack, str, Alignment.Center);
					g.DrawRectangle(pBlack, new Rectangle((int)(xPart + j * d0 * 1.5), y, (int)(d0 * 1.5), h0));
				}

				//平均值
				if (area.AveVal <= 0.01)
					str = "--";
				else
					str = area.AveVal.ToString("N1");
				// An average of 0.01 or less prints as "--". Otherwise it gets one decimal place,
				// e.g. 35.27 becomes "35.3".
				DrawText(g, new Rectangle(xAverage, y, d0 * 2, h0), f, bBlack, str, Alignment.Center);
				g.DrawRectangle(pBlack, new Rectangle(xAverage, y, d0 * 2, h0));
				//编号
				int iTemp = part.GetAreaOrder(area);
				// Shows the position that the member reports for this area.
				str = iTemp.ToString("D");
				DrawText(g, new Rectangle(xTimes, y, x9 - xTimes, h0), f, bBlack, str, Alignment.Center);
				g.DrawRectangle(pBlack, new Rectangle(xTimes, y, x9 - xTimes, h0));

				offsetX++;
				y += h0;
				// Stops as soon as the member's areas run out, so the last page leaves the
				// remaining rows blank.
				if (!(offsetX < part.AreaCount))
				{
					break;
				}
			}
			// Moves this member on by one page, so the next call starts AreaCountOfPage areas
			// further on.
			_pageInPartOffSet++;

			/// 页尾
			y = yEnd;

			DrawText(g, new Rectangle(x, y, xPart - x, h0), f, bBlack, "测量浇筑面", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(x, y, xPart - x, h0));


			// Builds the casting-face cell from test-side string 1, followed by strings 2 and 3 in
			// brackets.
			str = part.GetTestSideString(1);
			str += string.Format("({0}、{1})", part.GetTestSideString(2), part.GetTestSideString(3));

			DrawText(g, new Rectangle(xPart, y, 5 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart, y, 5 * d0, h0));

			DrawText(g, new Rectangle(x, y + h0, xPart - x, h0), f, bBlack, "测试角度", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(x, y + h0, xPart - x, h0));


			str = part.GetTestSideString(0);//角度

			DrawText(g, new Rectangle(xPart, y + h0, 5 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart, y + h0, 5 * d0, h0));

			DrawText(g, new Rectangle(x, y + 2 * h0, xPart - x, h0), f, bBlack, "泵送混凝土", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(x, y + 2 * h0, xPart - x, h0));

			if (part.IsPump) str = "泵送";
			else str = "非泵送";
			DrawText(g, new Rectangle(xPart, y + 2 * h0, 5 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart, y + 2 * h0, 5 * d0, h0));

			DrawText(g, new Rectangle(xPart + 5 * d0, y, 4 * d0, h0), f, bBlack, "砼设计等级", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart + 5 * d0, y, 4 * d0, h0));


			// The Other design class is shown as a backslash; any other class prints its enum
			// name.
			if (part.DesignClass == DesignClass.Other) str = "\\";
			else str = part.DesignClass.ToString();

			DrawText(g, new Rectangle(xPart + 9 * d0, y, 4 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart + 9 * d0, y, 4 * d0, h0));

			DrawText(g, new Rectangle(xPart + 5 * d0, y + h0, 4 * d0, h0), f, bBlack, "最大碳化深度", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart + 5 * d0, y + h0, 4 * d0, h0));

			str = "";
			DrawText(g, new Rectangle(xPart + 9 * d0, y + h0, 4 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart + 9 * d0, y + h0, 4 * d0, h0));

			DrawText(g, new Rectangle(xPart + 5 * d0, y + h0 * 2, 4 * d0, h0), f, bBlack, "测区强度换算", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart + 5 * d0, y + h0 * 2, 4 * d0, h0));
			
			// The strength-conversion cell names the curve that the project gives for this
			// member's calculation mode.
			str = "采用" + prj.GetCurveName(part.CalMode);//强度换算
			DrawText(g, new Rectangle(xPart + 9 * d0, y + h0 * 2, 4 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xPart + 9 * d0, y + h0 * 2, 4 * d0, h0));


			// The instrument block starts after the 13 units used by the test-condition blocks.
			// Its one-unit label column sits at xDev - d0, followed by three units for labels and
			// four for values.
			int xDev = xPart + 14 * d0;
			DrawText(g, new Rectangle(xDev - d0, y, d0, 3 * h0), f, bBlack, "回\n弹\n仪", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xDev - d0, y, d0, 3 * h0));
			// 仪器型号
			DrawText(g, new Rectangle(xDev, y, 3 * d0, h0), f, bBlack, "型　　号", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xDev, y, 3 * d0, h0));

			str = part.GetStrings((int)StringsOfPart.DevType);
			DrawText(g, new Rectangle(xDev + 3 * d0, y, 4 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xDev + 3 * d0, y, 4 * d0, h0));

			// 仪器编号
			DrawText(g, new Rectangle(xDev, y + h0, 3 * d0, h0), f, bBlack, "编　　号", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xDev, y + h0, 3 * d0, h0));

			str = part.GetStrings((int)StringsOfPart.DevCode);
			DrawText(g, new Rectangle(xDev + 3 * d0, y + h0, 4 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xDev + 3 * d0, y + h0, 4 * d0, h0));

			// w is where the remarks column begins, just after the instrument values.
			int w = xDev + 7 * d0;
			DrawText(g, new Rectangle(xDev, y + 2 * h0, 3 * d0, h0), f, bBlack, "率 定 值", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xDev, y + 2 * h0, 3 * d0, h0));
			str = part.GetStrings((int)StringsOfPart.RateNumber);
			DrawText(g, new Rectangle(xDev + 3 * d0, y + 2 * h0, 4 * d0, h0), f, bBlack, str, Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(xDev + 3 * d0, y + 2 * h0, 4 * d0, h0));

			// Remarks span five rows, covering the three condition rows plus the selection and
			// standard rows.
			DrawText(g, new Rectangle(w, y, d0, 5 * h0), f, bBlack, "备\n\n注", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(w, y, d0, 5 * h0));

			str = part.GetStrings((int)StringsOfPart.NotesPart);//备注
			DrawText(g, new Rectangle(w + d0, y, x9 - w - d0, 5 * h0), f, bBlack, str, Alignment.Left);
			g.DrawRectangle(pBlack, new Rectangle(w + d0, y, x9 - w - d0, 5 * h0));

			// Drops below the three condition rows to the two full-width rows, which end at the
			// remarks column.
			y += 3 * h0;
			// 构件强度
			DrawText(g, new Rectangle(x, y, xPart - x, h0), f, bBlack, "选择", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(x, y, xPart - x, h0));
			// The selection line names the member with its lowest area average and that area's
			// number, e.g. 28.36 shown as "28.4".
			str =string.Format("{0}:最小Rm={1:##.#}，对应测区编号{2}", part.PartName, part.MinAreaRm(), part.MinAreaIndex());
			DrawText(g, new Rectangle(xPart, y, w - xPart, h0), f, bBlack, str, Alignment.Left);
			g.DrawRectangle(pBlack, new Rectangle(xPart, y, w - xPart, h0));


			y += h0;
			DrawText(g, new Rectangle(x, y, xPart - x, h0), f, bBlack, "执行标准", Alignment.Center);
			g.DrawRectangle(pBlack, new Rectangle(x, y, xPart - x, h0));
			str =prj.GetSpecName(0);
			DrawText(g, new Rectangle(xPart, y, w - xPart, h0), f, bBlack, str, Alignment.Left);
			g.DrawRectangle(pBlack, new Rectangle(xPart, y, w - xPart, h0));

			y += h0;
			// The tester, verifier and auditor labels sit 5 * d0 apart. The verifier and auditor
			// labels appear only when their settings are on, and each name or seal is drawn 50 to
			// the right of its label.
			DrawText(g, new Rectangle(x + d0, y, d0 * 3, h0), f, bBlack, "检测:", Alignment.Left);
			if (GetSetting((int)Operation.Verify))
				DrawText(g, new Rectangle(x + d0 * 6, y, d0 * 3, h0), f, bBlack, "复核:", Alignment.Left);
			if (GetSetting((int)Operation.Audit))
				DrawText(g, new Rectangle(x + d0 * 11, y, d0 * 3, h0), f, bBlack, "审核:", Alignment.Left);
			int xOperation = x + d0 + 50;
			int iv = x + 6 * d0 + 50;
			int ia = x + 11 * d0 + 50;
			// Text mode wins over seal mode; when neither is set, only the labels are printed.
			if (GetSetting((int)Operation.Text))
			{
				DrawText(g, new Rectangle(xOperation, y, 3 * d0, h0), f, bBlack, part.GetPersons(0), Alignment.Left);
				if (GetSetting((int)Operation.Verify))
					DrawText(g, new Rectangle(iv, y, 3 * d0, h0), f, bBlack, part.GetPersons(1), Alignment.Left);
				if (GetSetting((int)Operation.Audit))
					DrawText(g, new Rectangle(ia, y, 3 * d0, h0), f, bBlack, part.GetPersons(2), Alignment.Left);
			}
			else if (GetSetting((int)Operation.Seal))
			{
				PrintImage(g, xOperation, y, part.GetPersonPath(0));
				if (GetSetting((int)Operation.Verify))
					PrintImage(g, iv, y, part.GetPersonPath(1));
				if (GetSetting((int)Operation.Audit))
					PrintImage(g, ia, y, part.GetPersonPath(2));
			}

			// 浇筑日期
			DateTime oT = DateTime.Now;
			// oT is overwritten before every use, so its starting value never reaches the page.
			str = "浇筑日期:";
			if (part.PourTime == null)
			{
				str += "----";
			}
			else
			{
				oT = part.PourTime.Value;
				str += oT.ToString("yyyy年M月d日");
			}
			DrawText(g, new Rectangle(xPart + 13 * d0, y, 3 * d0, h0), f, bBlack, str, Alignment.Left);

			// 检测日期
			str = "检测日期:";
			if (part.TestTime == null)
			{
				str += "----";
			}
			else
			{
				oT = part.TestTime.Value;
				str += oT.ToString("yyyy年M月d日");
				// The age in days is added only when a test date exists and Days is positive.
				if (part.Days > 0)
					str += string.Format("　(龄期:{0}天)", part.Days);
			}
			DrawText(g, new Rectangle(xPart + 20 * d0, y, 3 * d0, h0), f, bBlack, str, Alignment.Left);
			// Frees the fonts and string format created at the start of this call.
			fTitle.Dispose();
			f.Dispose();
			fBold.Dispose();
			pBlack.Dispose();
			bBlack.Dispose();
			strFormat.Dispose();
		}

	}
}
