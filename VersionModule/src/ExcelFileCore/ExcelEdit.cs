/*
 * Drives one Excel instance through COM so callers can build rebound-test workbooks. CreateFile or
 * OpenFile fills the shared application, workbook and current-sheet fields, often after
 * CreateFileFormTemplate has copied a template to the target path. Every later edit, copy, chart
 * or macro call works on those fields, and row and cell edits go to the sheet SetActivitySheet
 * last chose. Cell addresses travel as A1-style strings and are split into column and row numbers
 * here. Chart macros are built as VBA text, and CloseFile ends the session by saving to FileName,
 * quitting Excel and killing the process CreateFile started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;


namespace ExcelFileCore
{
    /// <summary>
    /// 启动的是Excel的COM组件 需要电脑预先安装Excel 
    /// </summary>
    class ExcelEdit
    {
        /// <summary>
        /// The running Excel instance; null before CreateFile or OpenFile and again after CloseFile
        /// has saved and quit.
        /// </summary>
        Excel.Application _application;
        /// <summary>
        /// Workbook every sheet lookup, save and macro run goes through; only one is held at a
        /// time.
        /// </summary>
        Excel.Workbook _workBook;
        /// <summary>
        /// Current sheet for row, cell, merge, paste and chart calls; OpenFile sets it to sheet 1
        /// and SetActivitySheet can move it, but CreateFile leaves it unset.
        /// </summary>
        Excel.Worksheet _workSheet;
        /// <summary>
        /// Created only in OpenFile, so both macro-running methods need an OpenFile call first or
        /// they hit a null reference.
        /// </summary>
        ExcelMacroHelper _excelMacro;

        /// <summary>
        /// Range shared between the copy methods and PasteRangeCells: a copy call stores it, a
        /// paste reads it, and CloseFile deletes it before saving.
        /// </summary>
        Excel.Range _rangeCopySrc;
        /// <summary>
        /// Path CloseFile saves to; OpenFile sets it to the opened file, and a caller using
        /// CreateFile must set it before closing.
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Time window around starting Excel in CreateFile; KillExcelProcess kills only Excel
        /// processes whose start time lies strictly inside it.
        /// </summary>
        DateTime _beforeTime, _afterTime;

        /// <summary>
        /// Starts nothing; no Excel process exists until CreateFile or OpenFile runs.
        /// </summary>
        public ExcelEdit()
        {

        }

       
        //创建 Excel 文件
        public void CreateFile()
        {
            // The two stamps bracket the Excel start so KillExcelProcess can later find this
            // process by its start time, since the COM object gives no process id. Only the
            // workbook is set here; _workSheet stays null.
            try
            {
                _beforeTime = DateTime.Now;
                _application = new Excel.Application();
                _afterTime = DateTime.Now;

                _workBook = _application.Workbooks.Add(true);
            }
            catch (Exception ex)
            {
                // Rethrows whatever Excel or COM raised, so a missing Excel install surfaces to
                // the caller as an exception.
                throw ex;
            }
        }

        /// <summary>
        /// 打开 Excel 文件
        /// </summary>
        public void OpenFile(string fileName)
        {
            // Opens the given path with every optional Open argument left as Type.Missing, then
            // points the current sheet at sheet 1. Worksheets indexes from 1, not 0.
            try
            {
                this.FileName = fileName;
                _application = new Excel.Application();

                _workBook = _application.Workbooks.Open(fileName,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Sheet 1 becomes the default target for all row and cell calls until
                // SetActivitySheet changes it.
                _workSheet = _workBook.Worksheets[1];

                // With alerts off, the SaveAs in CloseFile overwrites FileName without a prompt,
                // and deleting sheets in DelSheet does not wait on a confirm dialog.
                _application.DisplayAlerts = false;
                _application.AlertBeforeOverwriting = false;
                _application.UserControl = false;//禁用用户交互操作
                _application.Visible = false;//该属性设为 False ,则看不出任何效果 

                //实例化宏工具
                _excelMacro = new ExcelMacroHelper();
            }
            catch (Exception ex)
            {
                // Quits the Excel instance created above, then rethrows the failure to the caller.
                if (_application != null)
                {
                    _application.Quit();
                    _application = null;
                    _workBook = null;
                    _workSheet = null;
                }
                throw ex;
            }

        }

        /// <summary>
        /// 杀死进程
        /// </summary>
        public void KillExcelProcess()
        {
            // Finds every process named Excel and kills those started strictly between _beforeTime
            // and _afterTime.
            System.Diagnostics.Process[] myProcesses;
            DateTime startTime;
            myProcesses = System.Diagnostics.Process.GetProcessesByName("Excel");
            //得不到Excel进程ID，暂时只能判断进程启动时间 
            foreach (System.Diagnostics.Process myProcess in myProcesses)
            {
                startTime = myProcess.StartTime;
                // Both stamps are set only by CreateFile. If it never ran, both hold
                // DateTime.MinValue, no start time can fall between them, and nothing is killed. A
                // user's own Excel started in that same short window would also match.
                if (startTime > _beforeTime && startTime < _afterTime)
                {
                    myProcess.Kill();
                }
            }

        }




        /// <summary>
        /// 关闭 Excel 文件
        /// </summary>
        public void CloseFile()
        {
            // Deleting the stored copy range removes its cells from the sheet and shifts
            // neighbours, so this runs before the save and the saved file no longer holds that
            // block.
            if (_rangeCopySrc != null)
            {
                _rangeCopySrc.Delete(Type.Missing);
            }
            //判断Excel的进程是否已经启动
            if (_application != null && _workBook != null)
            {
                /*
                 * 为什么要设置 Excel.XlSaveAsAccessMode.xlNoChange 呢？我们知道 Excel wokbook 打开之后被另外一个进程修改了的话再调用 "另存为" 但是针对本进程的那个 wokbook 对象，即，本进程 "如果有需要的话—— 如果能保存的话 - 哈哈" 是不能保存成文件的。问题就在这里，如果不修改 Excel 在打开时的状态（作者称为文件锁定的状态），就有机会把自己的对象保存成文件 
                 */
                _workBook.SaveAs(FileName,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                //注意该参数类型
                                    Excel.XlSaveAsAccessMode.xlNoChange,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // The workbook was just written by SaveAs, so it closes without saving again.
                _workBook.Close(false, Type.Missing, Type.Missing);//得使用 xls 的保存方式 

                // Quit alone can leave the process alive while COM references remain; the fields
                // are cleared and KillExcelProcess runs afterwards to end a process started by
                // CreateFile.
                _application.Workbooks.Close();
                _application.Quit();

                _application = null;
                _workBook = null;
                _workSheet = null;
            }
            // Runs even when nothing was open, so calling CloseFile twice is harmless apart from a
            // second process scan.
            KillExcelProcess();

        }


        /// <summary>
        /// 复制模板文件 根据模板创建一个Excel 
        /// </summary>
        /// <param name="fileName">新建文件</param>
        /// <param name="templFileName">模板文件</param>
        public void CreateFileFormTemplate(string fileName, string templFileName)
        {
            // Copies the template file over the target path byte for byte; no Excel instance is
            // involved, so this can run before OpenFile opens the copy.
            try
            {
                // A missing template is reported with its path rather than letting FileInfo.CopyTo
                // raise its own error.
                if (!File.Exists(templFileName))
                {
                    throw new Exception(string.Format("模板文件{0}不存在", templFileName));
                }
                //复制模板 改名为产品文件
                FileInfo fileInfo = new FileInfo(templFileName);
                // The true argument overwrites an existing target file, so a report left from an
                // earlier run is replaced by a clean template.
                fileInfo.CopyTo(fileName, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="Row"></param>
        public void AddRow(int row)
        {
            ((Excel.Range)_workSheet.Rows[row]).Insert(Excel.XlDirection.xlDown, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="Row"></param>
        public void DeleRow(int row)
        {
            ((Excel.Range)_workSheet.Rows[row]).Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
        }

        /// <summary>
        /// 合并单元格 带文件路径的命名
        /// </summary>
        /// <param name="startl"></param>
        /// <param name="endl"></param>
        public void MergeCells(string startl, string endl)
        {
            // Merges the rectangle between two A1 addresses on the current sheet, e.g. "A1" and
            // "C1" merge three cells of row 1; Excel keeps only the top-left value when the merged
            // cells hold data.
            Excel.Range range = _workSheet.get_Range(startl, endl);
            range.MergeCells = true;
        }

        /// <summary>
        /// 获取索引处的表名
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetSheetNameWithIndex(int index)
        {
            // Worksheets indexes from 1; an index outside 1..Count makes the COM call throw, which
            // is passed on.
            try
            {
                Excel.Worksheet Sheet = _workBook.Worksheets[index];
                return Sheet.Name;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置工作表
        /// </summary>
        /// <param name="SheetName"></param>
        public void SetActivitySheet(int index)
        {
            try
            {
                // Only the upper bound is checked; an index of 0 or below passes this test and
                // fails inside the Worksheets lookup instead.
                if (_workBook.Worksheets.Count < index)
                    throw new Exception("设置活动表的索引超出界线！");

                // All later AddRow, DeleRow, MergeCells, Write, ReadValue, PasteRangeCells and
                // chart calls now act on this sheet.
                this._workSheet = _workBook.Worksheets[index];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks a sheet up by its tab name; an unknown name makes the COM indexer throw.
        /// </summary>
        public Excel.Worksheet GetSheet(string SheetName)
        {
            try
            {
                Excel.Worksheet Sheet = (Excel.Worksheet)_workBook.Worksheets[SheetName];
                return Sheet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增加表
        /// </summary>
        /// <param name="SheetName"></param>
        public Excel.Worksheet AddSheet(string SheetName)
        {
            // Worksheets.Add with no arguments puts the new sheet before the active sheet. It is
            // added before the rename, so if the name is rejected (too long, duplicate or with
            // forbidden characters) the sheet remains in the workbook under Excel's default name.
            Excel.Worksheet Sheet = (Excel.Worksheet)_workBook.Worksheets.Add();
            try
            {
                Sheet.Name = SheetName;
                return Sheet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除表
        /// </summary>
        /// <param name="SheetName"></param>
        public void DelSheet(string SheetName)
        {
            try
            {
                // Deletes by tab name; with DisplayAlerts off after OpenFile there is no confirm
                // dialog, and Excel refuses to delete the last visible sheet.
                Excel.Worksheet Sheet = (Excel.Worksheet)_workBook.Worksheets[SheetName];
                Sheet.Delete();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 重命名表
        /// </summary>
        /// <param name="OldSheetName"></param>
        /// <param name="NewSheetName"></param>
        public Excel.Worksheet ReNameSheet(string OldSheetName, string NewSheetName)
        {
            try
            {
                // Renames by current tab name; a name already used by another sheet makes the
                // assignment throw.
                Excel.Worksheet Sheet = (Excel.Worksheet)_workBook.Worksheets[OldSheetName];
                Sheet.Name = NewSheetName;
                return Sheet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 重命名表
        /// </summary>
        /// <param name="OldSheetName"></param>
        /// <param name="NewSheetName"></param>
        public Excel.Worksheet ReNameSheet(int index, string NewSheetName)
        {
            try
            {
                // Same rename as above, but the sheet is found by its 1-based position.
                Excel.Worksheet Sheet = _workBook.Worksheets[index];
                Sheet.Name = NewSheetName;
                return Sheet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 重命名表
        /// </summary>
        /// <param name="OldSheetName"></param>
        /// <param name="NewSheetName"></param>
        public Excel.Worksheet ReNameSheet(Excel.Worksheet Sheet, string NewSheetName)
        {
            try
            {
                // Renames a sheet object the caller already holds, for example one returned by
                // AddSheet or GetSheet.
                Sheet.Name = NewSheetName;
                return Sheet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 拷贝单元格的引用 原表示点 目标区域
        /// </summary>
        /// <param name="startLocation"></param>
        /// <param name="endLocation"></param>
        public void CopyRangeCells(string sheetName, string startLocation, string endLocation)
        {
            try
            {
                // Copies a block on the named sheet to the clipboard, then targets a block with
                // the same rows moved to the right and stores that target in _rangeCopySrc for a
                // later PasteRangeCells.
                Excel.Worksheet sheet = (Excel.Worksheet)_workBook.Worksheets[sheetName];//复制表格

                /**
                 * 激活源array区域复制
                 * */
                Excel.Range range = sheet.get_Range(startLocation, endLocation);
                range.Copy(Type.Missing);
                //引用固定偏移后的区域

                //解析坐标
                int x; int y;
                LocationStringToInt(startLocation, out x, out y);//解析坐标
                // The column number plus 19 is turned back into column letters, moving the column
                // 19 to the right: "A5" gives x = 1, 1 + 19 = 20, which is "T", so "T5".
                startLocation = string.Format("{0}{1}", LocationIntToString(x + 19), y);
                LocationStringToInt(endLocation, out x, out y);//解析坐标
                endLocation = string.Format("{0}{1}", LocationIntToString(x + 19), y);

                // The shifted block is selected and becomes the stored source, so a later
                // PasteRangeCells copies from this block, not from the one copied above.
                _rangeCopySrc = sheet.get_Range(startLocation, endLocation);
                _rangeCopySrc.Select();
                _rangeCopySrc.PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                _application.CutCopyMode = Excel.XlCutCopyMode.xlCopy;//设置粘贴模式为复制
                // Saves the workbook to its own path after the copy step.
                _workBook.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 拷贝单元格的引用 原表示点 目标区域
        /// </summary>
        /// <param name="startLocation"></param>
        /// <param name="endLocation"></param>
        public void CopyRangeCells(int index, string startLocation, string endLocation)
        {
            try
            {
                // Always copies from sheet 1 to the same addresses on sheet 3, whatever index
                // holds: "A1" and "D10" on sheet 1 land on A1:D10 of sheet 3. The workbook
                // therefore needs at least three sheets.
                Excel.Worksheet workSheetSrc = _workBook.Worksheets[1];//源表格
                Excel.Range rangeSrc = workSheetSrc.get_Range(startLocation, endLocation);

                Excel.Worksheet workSheetDst = _workBook.Worksheets[3];//目标表格
                _rangeCopySrc = workSheetDst.get_Range(startLocation, endLocation);

                // Range.Copy with a destination writes straight into the target range without
                // going through the clipboard.
                rangeSrc.Copy(_rangeCopySrc);//单纯的复制延时很低
                // The destination block on sheet 3 is kept in _rangeCopySrc so PasteRangeCells can
                // copy it again elsewhere.
                _workBook.Save();//不加保存加入粘贴其他地方不能正确粘贴
            }
            catch (Exception ex)
            {
                // On any failure the session is closed first, which saves the workbook and quits
                // Excel, and then the error is rethrown; the object cannot be used again until it
                // is reopened.
                CloseFile();
                throw ex;
            }
        }


        /// <summary>
        /// 粘贴单元格的引用 原表示点 目标区域
        /// </summary>
        /// <param name="startLocation"></param>
        /// <param name="endLocation"></param>
        public void PasteRangeCells(string startLocation, string endLocation)
        {
            // Needs a prior CopyRangeCells call; with _rangeCopySrc still null the call fails and
            // the catch closes the file.
            try
            {
                //粘贴复制到指定地方
                Excel.Range rangeDst = _workSheet.get_Range(startLocation, endLocation);
                // The target range comes from the current sheet, so SetActivitySheet decides where
                // the block lands. When the target is larger than the source, Excel repeats the
                // source only if it fits a whole number of times.
                _rangeCopySrc.Copy(rangeDst);
                _workBook.Save();//先保存才能粘贴到指定地点
            }
            catch (Exception ex)
            {
                // As in the copy method, an error here saves and quits Excel before rethrowing.
                CloseFile();
                throw ex;
            }
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="location"></param>
        /// <param name="text"></param>
        public void Write(string location, string text)
        {
            try
            {
                // The address is split into column and row numbers, and Cells takes row first:
                // "C7" gives x = 3, y = 7 and writes Cells[7, 3].
                int x;
                int y;
                LocationStringToInt(location, out x, out y);//解析坐标
                // The text is stored as a string value, and Excel may turn numeric-looking text
                // into a number when it takes the value.
                _workSheet.Cells[y, x] = text;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 写数组
        /// </summary>
        /// <param name="location1"></param>
        /// <param name="location2"></param>
        /// <param name="srcArray"></param>
        public void Write(string startLocation, string endLocation, object[,] dataArray)
        {
            try
            {
                // Writes a whole block in one COM call, far fewer round trips than cell by cell.
                // The array's first dimension maps to rows and the second to columns, so a 3x2
                // array fits "A1" to "B3".
                Excel.Range range = _workSheet.get_Range(startLocation, endLocation);
                range.Value2 = dataArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读数据
        /// </summary>
        /// <param name="startlocation"></param>
        public object ReadValue(string location)
        {
            try
            {
                // A single-cell range whose Value2 gives the raw stored value: numbers and dates
                // as double, text as string, and null for an empty cell.
                Excel.Range range = _workSheet.get_Range(location, location);
                return range.Value2;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 画2D 图像
        /// </summary>
        /// <param name="sourceData1">源数据1</param>  
        /// <param name="sourceData2">源数据2</param>
        /// <param name="xStartSource">X坐标起始点</param>
        /// <param name="xEndSource">X坐标终点</param>
        /// <param name="yStartSource">Y坐标起始点</param>
        /// <param name="yEndSource">Y坐标终点</param>
        /// <param name="location">目标位置</param>
        public void DrawingShapes(string sourceData1, string sourceData2,
            string xStartSource, string xEndSource,
            string yStartSource, string yEndSource,
            string chartTitle, string xAxisName, string yAxisName,
            string location)
        {
            // Collects the data, axis and title ranges into a parameter object and hands it with
            // the current workbook and sheet to ExcelChartEdit.CreateLine3D.
            ExcelCharParam workParam = new ExcelCharParam();
            workParam.DataStartSource = sourceData1;
            workParam.DataEndSource = sourceData2;
            workParam.XStartSource = xStartSource;
            workParam.XEndSource = xEndSource;
            workParam.YStartSource = yStartSource;
            workParam.YEndSource = yEndSource;
            workParam.ChartName = chartTitle;
            workParam.XAxisName = xAxisName;
            workParam.YAxisName = yAxisName;

            // The chart's top-left corner is taken from the top-left of the target cell, in
            // points.
            Excel.Range rangeTar = _workSheet.get_Range(location, location);
            workParam.Top = rangeTar.Top;
            workParam.Left = rangeTar.Left;

            // Fixed size in points; unlike DrawingShapes_1, the height does not depend on any
            // cell.
            workParam.PicWidth = 600;
            workParam.PicHeight = 300;

            ExcelChartEdit workChart = new ExcelChartEdit(_workBook, _workSheet);
            workChart.CreateLine3D(workParam);
        }

        /// <summary>
        /// 画3D 图像
        /// </summary>
        /// <param name="sourceData1">源数据1</param>  
        /// <param name="sourceData2">源数据2</param>
        /// <param name="xStartSource">X坐标起始点</param>
        /// <param name="xEndSource">X坐标终点</param>
        /// <param name="yStartSource">Y坐标起始点</param>
        /// <param name="yEndSource">Y坐标终点</param>
        /// <param name="location">目标位置</param>
        public void DrawingShapes_1(int count, string sourceData1, string sourceData2,
            string xStartSource, string xEndSource,
            string yStartSource, string yEndSource,
            string chartTitle, string xAxisName, string yAxisName,
            string location, string endlocation)
        {
            // Like DrawingShapes, but it also passes count and sizes the chart to fit between two
            // cells, then calls CreateLine3D_1.
            ExcelCharParam workParam = new ExcelCharParam();
            //设置总共安装条形码的个数
            workParam.InstallCount = count;

            workParam.DataStartSource = sourceData1;
            workParam.DataEndSource = sourceData2;
            workParam.XStartSource = xStartSource;
            workParam.XEndSource = xEndSource;
            workParam.YStartSource = yStartSource;
            workParam.YEndSource = yEndSource;
            workParam.ChartName = chartTitle;
            workParam.XAxisName = xAxisName;
            workParam.YAxisName = yAxisName;

            Excel.Range rangeTar = _workSheet.get_Range(location, location);
            workParam.Top = rangeTar.Top;
            workParam.Left = rangeTar.Left;
            // Height is the vertical distance between the two cells' top edges: if location's top
            // is 150 and endlocation's is 450, the chart is 300 points tall. An endlocation above
            // location gives a negative height.
            rangeTar = _workSheet.get_Range(endlocation, endlocation);
            workParam.PicWidth = 400;
            workParam.PicHeight = rangeTar.Top - workParam.Top;//用终点减去起点 得到高度

            ExcelChartEdit workChart = new ExcelChartEdit(_workBook, _workSheet);
            workChart.CreateLine3D_1(workParam);
        }

        /// <summary>
        /// 坐标解析
        /// </summary>
        /// <param name="location"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void LocationStringToInt(string location, out int x, out int y)
        {
            try
            {
                // Splits an A1 address into a 1-based column number and a row number. Every digit
                // goes to the row text and every other character to the column text, wherever it
                // appears.
                x = 0; y = 0;
                string strValue = string.Empty; string intValue = string.Empty;
                for (int i = 0; i < location.Length; i++)
                {
                    // A character counts as a digit when its offset from '0' is 0 to 9; '$' and
                    // other symbols fall into the column text and spoil the column number.
                    int p = location[i] - '0';
                    if (p >= 0 && p <= 9)
                    {
                        intValue += location[i].ToString();
                    }
                    else
                    {
                        strValue += location[i].ToString();
                    }
                }

                //数字解析
                for (int i = strValue.Length - 1; i >= 0; i--)
                {
                    int ch = strValue[i] - 'A' + 1;//数据解析
                    int temp = (int)Math.Pow(26, strValue.Length - 1 - i) * ch;
                    x = x + temp;//获取到的X=列
                }
                // An address with no digits leaves intValue empty and int.Parse throws, which is
                // rethrown to the caller.
                y = int.Parse(intValue);//行数值
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 数据(0~n) 转换成EXCEGA
        /// </summary>
        public string LocationIntToString(int location)
        {
            // Turns a column number back into letters, least significant first, by stepping down
            // one, then mod and divide by 26. For 28: 27 % 26 = 1 gives 'B', 27 / 26 = 1 then
            // steps to 0 giving 'A', so the result is "AB"; 1 gives "A".
            string result = string.Empty;
            int param;
            do
            {
                location--;
                param = location % 26;
                result = string.Format("{0}", (Char)(param + 'A')) + result;
                location = (location / 26);
            } while (location > 0);
            return result;
        }

        /// <summary>
        /// Builds a VBA Sub named 宏 plus index that draws a line-with-markers chart over the rows
        /// from location1 to location2, then passes the code, application and workbook to the macro
        /// helper. The addresses are absolute references into the sheet 回弹数值图标.
        /// </summary>
        public void RunExcelMacro(int index, string location1, string location2)
        {
            try
            {
                #region 字符串解析
                string col1Str = string.Empty, col2Str = string.Empty;
                int offsetValue1 = 0, offsetValue2 = 0;
                // Splits "AH5" into "AH" and 5 for both corners; only the column text of location1
                // is used below, together with both row numbers.
                SegmentString(location1, out col1Str, out offsetValue1);//解析字符串与数值
                SegmentString(location2, out col2Str, out offsetValue2);//解析字符串与数值
                #endregion

                StringBuilder sr = new StringBuilder();

                #region 生成代码区域
                sr.Append(string.Format("Sub {0}{1}()\r\n", "宏", index));  //定义宏名字
                // The chart is inserted while the source block is selected, so Excel first builds
                // it from that selection; SetSourceData then sets the range explicitly.
                sr.Append(string.Format("Range(\"{0}:{1}\").Select\r\n", location1, location2));
                sr.Append(string.Format("ActiveSheet.Shapes.AddChart.Select\r\n"));
                sr.Append(string.Format("ActiveChart.ChartType = xlLineMarkers\r\n"));

                //内部引用是不带Sheet名称 外部引用要带Sheet名字
                sr.Append(string.Format("ActiveChart.SetSourceData Source:=Range(\"回弹数值图标!${0}${1}:${2}${3}\")\r\n", col1Str, offsetValue1, col2Str, offsetValue2));

                sr.Append(string.Format("ActiveChart.ChartArea.Select\r\n"));

                //计算相对位置 Label +物理位置的偏移
                string stestStr = _stringOffset(col1Str, 19) + offsetValue1;
                Excel.Range rngsrc = _workSheet.get_Range(stestStr, stestStr);
                string testStr2 = _stringOffset(col1Str, 3) + (offsetValue2 + 6);
                Excel.Range rngsrc1 = _workSheet.get_Range(testStr2, testStr2);
         
                //设置边框位置
                int x = (int)rngsrc.Left;
                int y = (int)rngsrc.Top;
                int width = (int)rngsrc1.Left;
                int height = (int)rngsrc1.Top;

                // Left and top are truncated to whole points. Height is the distance between the
                // two cells' top edges (D30's top minus T5's top), and width is fixed at 600.
                sr.Append(string.Format("ActiveChart.ChartArea.Left = {0}\r\n", x));
                sr.Append(string.Format("ActiveChart.ChartArea.Top = {0}\r\n", y));
                sr.Append(string.Format("ActiveChart.ChartArea.Width = 600\r\n"));
                sr.Append(string.Format("ActiveChart.ChartArea.Height = {0}\r\n", height - y));
                sr.Append(string.Format("ActiveChart.PlotArea.Select  \r\n"));//选中绘图区

                sr.Append(string.Format("With Selection.Format.Fill   \r\n"));
                sr.Append(string.Format("    .Visible = msoTrue                                              \r\n"));
                sr.Append(string.Format("    .ForeColor.ObjectThemeColor = msoThemeColorBackground1          \r\n"));
                sr.Append(string.Format("    .ForeColor.TintAndShade = 0                                     \r\n"));
                sr.Append(string.Format("    .ForeColor.Brightness = -0.25                                   \r\n"));
                sr.Append(string.Format("    .Transparency = 0                                               \r\n"));
                sr.Append(string.Format("    .Solid                                                          \r\n"));
                sr.Append(string.Format("End With                                                            \r\n"));
                sr.Append(string.Format("With Selection.Format.Line                                          \r\n"));
                sr.Append(string.Format("    .Visible = msoTrue                                              \r\n"));
                sr.Append(string.Format("    .ForeColor.ObjectThemeColor = msoThemeColorAccent1              \r\n"));
                sr.Append(string.Format("    .ForeColor.TintAndShade = 0                                     \r\n"));
                sr.Append(string.Format("    .ForeColor.Brightness = 0                                       \r\n"));
                sr.Append(string.Format(" .Weight = 1 \r\n"));
                sr.Append(string.Format("End With                                                            \r\n"));
                // -------------------------------------------------------------------
                //绘图区间                       
                // -------------------------------------------------------------------
                sr.Append(string.Format(" ActiveChart.Legend.Select\r\n"));
                sr.Append(string.Format("Selection.Position = xlBottom\r\n"));
                //绘制平滑过渡曲线
                int resultValue = offsetValue2 - offsetValue1 + 1;
                for (int i = 0; i < (resultValue > 16 ? 16 : resultValue); i++)  //一次固定16个 发送是循环分批发送
                {
                    sr.Append(string.Format(" ActiveChart.Legend.LegendEntries({0}).Select\r\n", i + 1));
                    // The doubled quotes inside the VBA string produce the formula ="测区1", a
                    // literal text name, instead of a cell reference.
                    sr.Append(string.Format(" ActiveChart.SeriesCollection({0}).Name = \"=\"\"测区{0}\"\"\"\r\n", i + 1));
                    sr.Append(string.Format(" ActiveChart.SeriesCollection({0}).Select                       \r\n", i + 1));//选中测区 1 Name
                    sr.Append(string.Format("With Selection.Format.Line                                          \r\n"));
                    sr.Append(string.Format(" .Visible = msoTrue                                                 \r\n"));
                    sr.Append(string.Format(" .Weight = 1 \r\n"));
                    sr.Append(string.Format("End With                                                            \r\n"));
                }

                //设置坐标字体信息 Value
                sr.Append(string.Format("ActiveChart.PlotArea.Select\r\n"));//选择主坐标绘图区
                // Adds a vertical value-axis title; Selection now refers to it, so the formatting
                // block that follows applies to that title and Characters(1, 3) covers its three
                // characters.
                sr.Append(string.Format("  ActiveChart.SetElement (msoElementPrimaryValueAxisTitleVertical)                   \r\n"));
                sr.Append(string.Format("  Selection.Format.TextFrame2.TextRange.Characters.Text = \"回弹值\"                 \r\n"));
                sr.Append(string.Format("  With Selection.Format.TextFrame2.TextRange.Characters(1, 3).ParagraphFormat        \r\n"));
                sr.Append(string.Format("      .TextDirection = msoTextDirectionLeftToRight                                   \r\n"));
                sr.Append(string.Format("      .Alignment = msoAlignCenter                                                    \r\n"));
                sr.Append(string.Format("  End With                                                                           \r\n"));
                sr.Append(string.Format("  With Selection.Format.TextFrame2.TextRange.Characters(1, 3).Font                   \r\n"));
                sr.Append(string.Format("      .BaselineOffset = 0                                                            \r\n"));
                sr.Append(string.Format("      .Bold = msoTrue                                                                \r\n"));
                sr.Append(string.Format("      .NameComplexScript = \"+mn-cs\"                                                \r\n"));
                sr.Append(string.Format("      .NameFarEast = \"+mn-ea\"                                                      \r\n"));
                sr.Append(string.Format("      .Fill.Visible = msoTrue                                                        \r\n"));
                sr.Append(string.Format("      .Fill.ForeColor.RGB = RGB(0, 0, 0)                                             \r\n"));
                sr.Append(string.Format("      .Fill.Transparency = 0                                                         \r\n"));
                sr.Append(string.Format("      .Fill.Solid                                                                    \r\n"));
                sr.Append(string.Format("      .Size = 10                                                                     \r\n"));
                sr.Append(string.Format("      .Italic = msoFalse                                                             \r\n"));
                sr.Append(string.Format("      .Kerning = 12                                                                  \r\n"));
                sr.Append(string.Format("      .Name = \"+mn-lt\"                                                             \r\n"));
                sr.Append(string.Format("      .UnderlineStyle = msoNoUnderline                                               \r\n"));
                sr.Append(string.Format("      .Strike = msoNoStrike                                                          \r\n"));
                sr.Append(string.Format("  End With                                                                           \r\n"));
                sr.Append(string.Format("  Selection.Format.TextFrame2.TextRange.Font.Bold = msoFalse                         \r\n"));
                sr.Append(string.Format("  Selection.Format.TextFrame2.TextRange.Font.Size = 12                               \r\n"));

                //设置坐标字体信息 类别
                sr.Append(string.Format("  ActiveChart.SetElement (msoElementPrimaryCategoryAxisTitleAdjacentToAxis)        \r\n"));
                sr.Append(string.Format("  Selection.Format.TextFrame2.TextRange.Characters.Text = \"测点位置\"             \r\n"));
                sr.Append(string.Format("  With Selection.Format.TextFrame2.TextRange.Characters(1, 3).ParagraphFormat      \r\n"));//编辑对齐方式
                sr.Append(string.Format("      .TextDirection = msoTextDirectionLeftToRight                                 \r\n"));
                sr.Append(string.Format("      .Alignment = msoAlignCenter                                                  \r\n"));
                sr.Append(string.Format("  End With                                                                         \r\n"));
                sr.Append(string.Format("  With Selection.Format.TextFrame2.TextRange.Characters(1, 3).Font                 \r\n"));//编辑字体
                sr.Append(string.Format("      .BaselineOffset = 0                                                          \r\n"));
                sr.Append(string.Format("      .Bold = msoTrue                                                              \r\n"));
                sr.Append(string.Format("      .NameComplexScript = \"+mn-cs\"                                              \r\n"));
                sr.Append(string.Format("      .NameFarEast = \"+mn-ea\"                                                    \r\n"));
                sr.Append(string.Format("      .Fill.Visible = msoTrue                                                      \r\n"));
                sr.Append(string.Format("      .Fill.ForeColor.RGB = RGB(0, 0, 0)                                           \r\n"));
                sr.Append(string.Format("      .Fill.Transparency = 0                                                       \r\n"));
                sr.Append(string.Format("      .Fill.Solid                                                                  \r\n"));
                sr.Append(string.Format("      .Size = 10                                                                   \r\n"));
                sr.Append(string.Format("      .Italic = msoFalse                                                           \r\n"));
                sr.Append(string.Format("      .Kerning = 12                                                                \r\n"));
                sr.Append(string.Format("      .Name = \"+mn-lt\"                                                           \r\n"));
                sr.Append(string.Format("      .UnderlineStyle = msoNoUnderline                                             \r\n"));
                sr.Append(string.Format("      .Strike = msoNoStrike                                                        \r\n"));
                sr.Append(string.Format("  End With                                                                         \r\n"));
                sr.Append(string.Format("  Selection.Format.TextFrame2.TextRange.Font.Bold = msoFalse                       \r\n"));
                sr.Append(string.Format("  Selection.Format.TextFrame2.TextRange.Font.Size = 12                             \r\n"));
                sr.Append(string.Format("End Sub\r\n"));

                #endregion
                // The generated text is handed over in one piece; running it depends on the macro
                // helper set up in OpenFile and on Excel allowing programmatic access to the VBA
                // project.
                _excelMacro.RunCode = sr.ToString();//开启代码生成
                _excelMacro.RunExcelMacro(_application, _workBook);

            }
            catch (Exception ex)
            {
                // Errors from address parsing, the range lookups or the macro run all surface here
                // unchanged.
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 解析字符串中的分量
        /// </summary>
        /// <param name="location"></param>
        /// <param name="index"></param>
        /// <param name="intValue"></param>
        /// <returns></returns>
        public void SegmentString(string location, out string strValue, out int intValue)
        {
            try
            {
                // Splits an address at its first digit into column text and row number: "AH12"
                // gives "AH" and 12.
                intValue = 0; strValue = string.Empty;
                // With no digit, IndexOfAny returns -1 and Substring throws, so an address must
                // contain a row number. The row text must be only digits or int.Parse throws.
                int index = location.IndexOfAny("0123456789".ToCharArray());
                strValue = location.Substring(0, index);
                intValue = int.Parse(location.Substring(index));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 在当前字符串基础上进行偏移
        /// </summary>
        /// <param name="sValue"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public string _stringOffset(string sValue, int offset)
        {
            // Adds offset to the last letter only, with no carry into earlier letters: "A" plus 19
            // gives "T" and "B" plus 3 gives "E". The result is a valid column only while that
            // letter plus offset stays within A to Z.
            char[] sData = sValue.ToCharArray();//字符串数组
            sData[sValue.Length - 1] += (char)offset;
            return new string(sData);
        }


        /// <summary>
        /// 运行 Excel 呼吸数量表
        /// </summary>
        /// <param name="index"></param>
        /// <param name="location1"></param>
        /// <param name="location2"></param>
        public void RunExcelMacro2(string startLocation, int index, int location1, int location2)
        {
            // Builds a VBA Sub that draws one stacked line-with-markers curve from the columns AH
            // and AI on sheet 回弹数值图标, rows location1 to location2, placed at startLocation on the
            // current sheet.
            try
            {
                #region Location设置
                string startLocation1 = "A" + location1;
                string endLocation1 = "B" + location2;
                #endregion

                StringBuilder sr = new StringBuilder();

                #region 生成代码区域
                sr.Append(string.Format("Sub {0}{1}()\r\n", "宏", index));  //定义宏名字
                sr.Append(string.Format("ActiveSheet.Shapes.AddChart.Select\r\n"));
                sr.Append(string.Format(" ActiveChart.ChartType = xlLineMarkersStacked\r\n"));
                // The source covers both columns, so Excel first makes two series; the next lines
                // make AH the category labels and AI the values of series 1, and delete series 2.
                sr.Append(string.Format("ActiveChart.SetSourceData Source:=Range(\"回弹数值图标!$AH${0}:$AI${1}\") \r\n", location1, location2));
                sr.Append(string.Format(" ActiveChart.SeriesCollection(1).XValues = \"=回弹数值图标!$AH${0}:$AH${1}\" \r\n", location1, location2));
                sr.Append(string.Format(" ActiveChart.SeriesCollection(2).Delete\r\n"));
                sr.Append(string.Format(" ActiveChart.SeriesCollection(1).Values = \"=回弹数值图标!$AI${0}:$AI${1}\"  \r\n", location1, location2));//设置Y轴数据源
                // The doubled quotes give the literal name 回弹值分布曲线 rather than a cell reference.
                sr.Append(string.Format(" ActiveChart.SeriesCollection(1).Name = \"=\"\"回弹值分布曲线\"\"\"         \r\n"));//设置X 坐标名字
                sr.Append(string.Format("                                                                            \r\n"));
                // Each SetElement call leaves the new axis title selected, so the formatting
                // blocks that follow apply to that title. Characters(1, 2) covers only the first
                // two characters of each title.
                sr.Append(string.Format(" ActiveChart.SetElement (msoElementPrimaryCategoryAxisTitleAdjacentToAxis)  \r\n"));
                sr.Append(string.Format(" Selection.Format.TextFrame2.TextRange.Characters.Text = \"回弹值\"           \r\n"));
                sr.Append(string.Format(" With Selection.Format.TextFrame2.TextRange.Characters(1, 2).ParagraphFormat\r\n"));
                sr.Append(string.Format("     .TextDirection = msoTextDirectionLeftToRight                 \r\n"));
                sr.Append(string.Format("     .Alignment = msoAlignCenter                                  \r\n"));
                sr.Append(string.Format(" End With                                                         \r\n"));
                sr.Append(string.Format(" With Selection.Format.TextFrame2.TextRange.Characters(1, 2).Font \r\n"));
                sr.Append(string.Format("     .BaselineOffset = 0                                          \r\n"));
                sr.Append(string.Format("     .Bold = msoTrue                                             \r\n"));
                sr.Append(string.Format("     .NameComplexScript = \"+mn-cs\"                               \r\n"));
                sr.Append(string.Format("     .NameFarEast = \"+mn-ea\"                                     \r\n"));
                sr.Append(string.Format("     .Fill.Visible = msoTrue                                     \r\n"));
                sr.Append(string.Format("     .Fill.ForeColor.RGB = RGB(0, 0, 0)                          \r\n"));
                sr.Append(string.Format("     .Fill.Transparency = 0                                      \r\n"));
                sr.Append(string.Format("     .Fill.Solid                                                 \r\n"));
                sr.Append(string.Format("     .Size = 10                                                  \r\n"));
                sr.Append(string.Format("     .Italic = msoFalse                                          \r\n"));
                sr.Append(string.Format("     .Kerning = 12                                               \r\n"));
                sr.Append(string.Format("     .Name = \"+mn-lt\"                                            \r\n"));
                sr.Append(string.Format("     .UnderlineStyle = msoNoUnderline                            \r\n"));
                sr.Append(string.Format("     .Strike = msoNoStrike                                       \r\n"));
                sr.Append(string.Format(" End With                                                        \r\n"));
                sr.Append(string.Format(" Selection.Format.TextFrame2.TextRange.Font.Bold = msoFalse      \r\n"));
                sr.Append(string.Format(" Selection.Format.TextFrame2.TextRange.Font.Size = 12            \r\n"));
                sr.Append(string.Format("                                                                 \r\n"));
                sr.Append(string.Format(" ActiveChart.SetElement (msoElementPrimaryValueAxisTitleRotated) \r\n"));

                sr.Append(string.Format(" ActiveChart.ChartArea.Select                                    \r\n"));
                sr.Append(string.Format(" ActiveChart.Axes(xlValue).AxisTitle.Select                      \r\n"));
                sr.Append(string.Format(" Selection.Format.TextFrame2.TextRange.Characters.Text = \"回弹值数量\"       \r\n"));
                sr.Append(string.Format(" With Selection.Format.TextFrame2.TextRange.Characters(1, 2).ParagraphFormat\r\n"));
                sr.Append(string.Format("     .TextDirection = msoTextDirectionLeftToRight                 \r\n"));
                sr.Append(string.Format("     .Alignment = msoAlignCenter                                  \r\n"));
                sr.Append(string.Format(" End With                                                         \r\n"));
                sr.Append(string.Format(" With Selection.Format.TextFrame2.TextRange.Characters(1, 2).Font \r\n"));
                sr.Append(string.Format("     .BaselineOffset = 0                                          \r\n"));
                sr.Append(string.Format("     .Bold = msoTrue                    \r\n"));
                sr.Append(string.Format("     .NameComplexScript = \"+mn-cs\"      \r\n"));
                sr.Append(string.Format("     .NameFarEast = \"+mn-ea\"            \r\n"));
                sr.Append(string.Format("     .Fill.Visible = msoTrue            \r\n"));
                sr.Append(string.Format("     .Fill.ForeColor.RGB = RGB(0, 0, 0) \r\n"));
                sr.Append(string.Format("     .Fill.Transparency = 0             \r\n"));
                sr.Append(string.Format("     .Fill.Solid                        \r\n"));
                sr.Append(string.Format("     .Size = 10                         \r\n"));
                sr.Append(string.Format("     .Italic = msoFalse                 \r\n"));
                sr.Append(string.Format("     .Kerning = 12                      \r\n"));
                sr.Append(string.Format("     .Name = \"+mn-lt\"                   \r\n"));
                sr.Append(string.Format("     .UnderlineStyle = msoNoUnderline   \r\n"));
                sr.Append(string.Format("     .Strike = msoNoStrike              \r\n"));
                sr.Append(string.Format(" End With                               \r\n"));
                sr.Append(string.Format(" Selection.Format.TextFrame2.TextRange.Font.Bold = msoFalse\r\n"));
                sr.Append(string.Format(" Selection.Format.TextFrame2.TextRange.Font.Size = 12      \r\n"));
                sr.Append(string.Format("                                                           \r\n"));
                // The legend is moved to the bottom and its outline set while it is still the
                // selection.
                sr.Append(string.Format("  ActiveChart.Legend.Select                                \r\n"));
                sr.Append(string.Format(" Selection.Position = xlBottom                             \r\n"));

                sr.Append(string.Format(" With Selection.Format.Line                                \r\n"));
                sr.Append(string.Format("     .Visible = msoTrue                                    \r\n"));
                sr.Append(string.Format("     .ForeColor.ObjectThemeColor = msoThemeColorText1      \r\n"));
                sr.Append(string.Format("     .ForeColor.TintAndShade = 0                           \r\n"));
                sr.Append(string.Format("     .ForeColor.Brightness = 0                             \r\n"));
                sr.Append(string.Format(" End With                                                  \r\n"));
                sr.Append(string.Format("                                                           \r\n"));
                sr.Append(string.Format("  ActiveChart.PlotArea.Select                              \r\n"));
                sr.Append(string.Format("  With Selection.Format.Fill                               \r\n"));
                sr.Append(string.Format("     .Visible = msoTrue                                    \r\n"));
                sr.Append(string.Format("     .ForeColor.ObjectThemeColor = msoThemeColorBackground1\r\n"));
                sr.Append(string.Format("     .ForeColor.TintAndShade = 0        \r\n"));
                sr.Append(string.Format("     .ForeColor.Brightness = -0.25      \r\n"));
                sr.Append(string.Format("     .Transparency = 0                  \r\n"));
                sr.Append(string.Format("     .Solid                             \r\n"));
                sr.Append(string.Format(" End With                               \r\n"));
                // The series is selected so the marker, fill and line settings that follow act on
                // the curve. Later blocks override earlier ones, so the last values set are what
                // the chart keeps.
                sr.Append(string.Format("  ActiveChart.SeriesCollection(1).Select\r\n"));
                sr.Append(string.Format(" With Selection                         \r\n"));
                sr.Append(string.Format("     .MarkerStyle = 2                   \r\n"));
                sr.Append(string.Format("     .MarkerSize = 7                    \r\n"));
                sr.Append(string.Format(" End With                               \r\n"));
                sr.Append(string.Format(" Selection.MarkerSize = 5               \r\n"));
                sr.Append(string.Format(" With Selection.Format.Fill             \r\n"));
                sr.Append(string.Format("     .Visible = msoTrue                                \r\n"));
                sr.Append(string.Format("     .ForeColor.ObjectThemeColor = msoThemeColorText1  \r\n"));
                sr.Append(string.Format("     .ForeColor.TintAndShade = 0                       \r\n"));
                sr.Append(string.Format("     .Transparency = 0                                 \r\n"));
                sr.Append(string.Format("     .Solid                                            \r\n"));
                sr.Append(string.Format(" End With                                              \r\n"));
                sr.Append(string.Format(" With Selection.Format.Line                            \r\n"));
                sr.Append(string.Format("     .Visible = msoTrue                                \r\n"));
                sr.Append(string.Format("     .ForeColor.ObjectThemeColor = msoThemeColorAccent4\r\n"));
                sr.Append(string.Format("     .ForeColor.TintAndShade = 0                       \r\n"));
                sr.Append(string.Format(" End With                                              \r\n"));
                sr.Append(string.Format(" With Selection.Format.Line                            \r\n"));
                sr.Append(string.Format("     .Visible = msoTrue                                \r\n"));
                sr.Append(string.Format("     .ForeColor.ObjectThemeColor = msoThemeColorText2  \r\n"));
                sr.Append(string.Format("     .ForeColor.TintAndShade = 0                       \r\n"));
                sr.Append(string.Format("     .ForeColor.Brightness = 0.400000006               \r\n"));
                sr.Append(string.Format("     .Transparency = 0                                 \r\n"));
                sr.Append(string.Format(" End With                                              \r\n"));
                //---------
                //坐标曲线设置
                //---------
                sr.Append(string.Format(" With Selection.Format.Line                            \r\n"));
                sr.Append(string.Format("     .Visible = msoTrue                                \r\n"));
                sr.Append(string.Format("     .Weight = 1                                       \r\n"));
                sr.Append(string.Format(" End With                                              \r\n"));
                //设置除边框

                Excel.Range rngsrc = _workSheet.get_Range(startLocation, startLocation);
                int x = (int)rngsrc.Left;
                int y = (int)rngsrc.Top;
                sr.Append(string.Format("ActiveChart.ChartArea.Left = {0}\r\n", x));
                sr.Append(string.Format("ActiveChart.ChartArea.Top = {0}\r\n", y));

                sr.Append(string.Format("ActiveChart.ChartArea.Width = 600\r\n"));
                sr.Append(string.Format("ActiveChart.ChartArea.Height = 400\r\n"));
                sr.Append(string.Format("End Sub\r\n"));

                #endregion
                // Same hand-off as RunExcelMacro; the Sub name again comes from index, so callers
                // pass a different index for each macro they generate.
                _excelMacro.RunCode = sr.ToString();//开启代码生成
                _excelMacro.RunExcelMacro(_application, _workBook);
            }
            catch (Exception ex)
            {
                // Failures from the range lookup or the macro run are passed to the caller; Excel
                // stays open for a later CloseFile.
                throw ex;
            }
            finally
            {
            }
        }
    }
}
