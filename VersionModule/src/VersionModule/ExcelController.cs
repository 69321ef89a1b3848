/*
 * Fills an Excel report from a template through ExcelEdit. CreateFile copies the template, reads
 * the start and end cell addresses of one part's layout block from sheet 3, and copies that block
 * on sheet 1. WritePart then writes one block per part, growing or shrinking the area rows to fit
 * and filling the cells. It also draws a per-part chart and tallies every rebound reading into a
 * histogram. After the loop it writes the histogram to sheet 2 and charts it. _startLocation and
 * _endLocation move down after each block, so calls must follow the order CreateFile, WritePart,
 * Close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataModule;
using ExcelFileCore;

namespace VersionModule
{
    class ExcelController
    {
        /// <summary>
        /// Histogram of rebound readings, indexed directly by value, so it covers values 0 to 99.
        /// It is never reset, so it accumulates across WritePart calls.
        /// </summary>
        private int[] _dataStatistics;
        private string _templFileName;
        private ExcelEdit _excelEdit;

        /// <summary>
        /// Cell addresses of the block to fill next. They start as the template's schema range and
        /// are moved past each part as it is written.
        /// </summary>
        private string _startLocation;
        private string _endLocation;
        /// <summary>
        /// Height in rows of the template block, with its 10 area rows included.
        /// </summary>
        private int _formatRows;
        private const int _locationy = 0;
        public ExcelController(string templFileName)
        {
            _excelEdit = new ExcelEdit();
            _dataStatistics = new int[100];
            _templFileName = templFileName;
        }

        /// <summary>
        /// 创建一个新的报表文件，需要传入,
        /// 该文件名为全路径名
        /// </summary>
        /// <param name="fileName">新建的文件名</param>
        public void CreateFile(string fileName)
        {
            try
            {
                // The report is a copy of the template saved under fileName, then opened for
                // editing.
                _excelEdit.CreateFileFormTemplate(fileName, _templFileName);
                _excelEdit.OpenFile(fileName);
                _excelEdit.SetActivitySheet(3);//activity the first to store schema message

                //获取不同区域的schema start && end location
                _startLocation = _excelEdit.ReadValue("B1").ToString();
                _endLocation = _excelEdit.ReadValue("B2").ToString();

                _excelEdit.SetActivitySheet(1);//将testTem的sheet页设置1,保存不同部位单表的报表页
                // The template block is copied once here. WritePart pastes this copy for each
                // later part.
                _excelEdit.CopyRangeCells(1, _startLocation, _endLocation);

                //get location row int value which was removed sheelMacro 
                int x, y;
                _excelEdit.LocationStringToInt(_startLocation, out x, out y);
                _formatRows = y;
                _excelEdit.LocationStringToInt(_endLocation, out x, out y);
                // Rows spanned, inclusive. For a start of "A5" and an end of "U30": 30 − 5 + 1 =
                // 26.
                _formatRows = y - _formatRows + 1;
                if (_formatRows < 0)
                    throw new Exception("格式设定的列跨度错误！");
            }
            catch (Exception e)
            {
                // On any failure the file is closed before rethrowing, so no half-built workbook
                // stays open.
                _excelEdit.CloseFile();
                throw e;
            }
        }

        /// <summary>
        /// 写部位信息记录片断到报表中
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="partlist"></param>
        public void WritePart(CProject prj, List<CPartData> partlist)
        {
            try
            {
                string sValue = string.Empty;
                int counter = 0;
                //statistics the data

                //for each part in project
                foreach (CPartData part in partlist)
                {
                    int areaCount = part.AreaCount;//得到当前部位的面的个数
                    int locationX = 0, locationY = 0;

                    string locationXS;//direct us to colum: A - AA
                    int startX, startY;

                    _excelEdit.LocationStringToInt(_startLocation, out startX, out startY);
                    locationY = startY;
                    // locationX keeps the block's first row for the chart call, while locationY
                    // moves down as sections are written.
                    locationX = startY;
                    // Column number to letter, where 1 gives 'A'. Only single-letter columns can
                    // result.
                    locationXS = string.Format("{0}", (char)(startX + 65 - 1));

                    // Blocks starting below row 5 receive a fresh paste of the template block
                    // before being filled.
                    if (startY > 5)
                        _excelEdit.PasteRangeCells(_startLocation, _endLocation);
                    int crrentRows, residueRows = areaCount;
                    // The template has room for 10 areas. With 12 areas, rows are inserted after
                    // the tenth area row and labelled "12" and then "11", so the count drops to
                    // 10. With 7 areas, the same row is deleted three times.
                    while (residueRows != 10)
                    {
                        if (residueRows > 10)
                        {
                            _excelEdit.AddRow(startY + 14);
                            _excelEdit.Write(_stringOffset(locationXS, 1) + (locationY + 14)
                                , (residueRows--).ToString());
                        }
                        else
                        {
                            _excelEdit.DeleRow(startY + 14 - (10 - areaCount));
                            ++residueRows;
                        }
                    }

                    //vertical join cells
                    if (areaCount > 10)
                    {
                        // With more than 10 areas, the part-ID column is merged over all area
                        // rows, since the inserted rows are not merged.
                        _excelEdit.MergeCells(locationXS + (locationY + 4), locationXS + (locationY + 4 + areaCount - 1));
                    }

                    //write the base message
                    crrentRows = startY + _formatRows + areaCount - 10;
                    _startLocation = string.Format("{0}{1}", locationXS, crrentRows);

                    _excelEdit.LocationStringToInt(_endLocation, out startX, out startY);
                    crrentRows = startY + _formatRows + areaCount - 10;
                    _endLocation = string.Format("{0}{1}", (char)(startX + 65 - 1), crrentRows);

                    object[,] o = new object[2, 1];
                    o[0, 0] = prj.GetBasicString(1); o[1, 0] = prj.PrjName;
                    _excelEdit.Write(_stringOffset(locationXS, 2) + locationY, _stringOffset(locationXS, 2) + (locationY + 1), o);

                    o[0, 0] = prj.GetBasicString(2); o[1, 0] = part.PartName;
                    _excelEdit.Write(_stringOffset(locationXS, 15) + locationY, _stringOffset(locationXS, 15) + (locationY + 1), o);

                    locationY += 4; 
                    _excelEdit.Write(locationXS + locationY, part.PartID);
                    //write test area message 
                    o = new object[areaCount, 16];
                    var o2 = new object[areaCount, 3];
                    for (int i = 0; i < areaCount; ++i)
                    {
                        int j = 0;
                        CAreaData area = part.GetArea(i);
                        for (; j < 16; ++j)
                        {
                            int value = area.GetRebondDataAt(j);
                            ++(_dataStatistics[value]);
                            o[i, j] = value;
                        }
                        // Averages at or below 0.01 are treated as not measured and shown as "--".
                        if (area.AveVal <= 0.01)
                            sValue = "--"; 
                        else
                            sValue = area.AveVal.ToString("N1");
                        o2[i, 0] = sValue;
                        sValue = area.GetAveCarb();
                        o2[i, 1] = sValue;
                        // A part evaluated as Single shows each area's own carbonation. Other
                        // parts show the part average on every row.
                        if (part.PartEva == PartEvaluation.Single)
                            sValue = area.GetAveCarb();
                        else
                            sValue = part.GetAveCarb();
                        o2[i, 2] = sValue;
                    }
                    sValue = _stringOffset(locationXS, 2) + locationY;
                    string sValue1 = _stringOffset(locationXS, 17) + (locationY + areaCount - 1);

                    _excelEdit.Write(sValue, sValue1, o);
                    _excelEdit.Write(_stringOffset(locationXS, 18) + locationY
                       , _stringOffset(locationXS, 20) + (locationY + areaCount - 1), o2);
                    
                    //写入部位相关信息
                    locationY += areaCount;
                    o = new object[3, 1];

                    sValue = part.GetTestSideString(1);
                    // Combined side text has the form "s1(s2、s3)", built from side strings 1, 2
                    // and 3.
                    sValue += string.Format("({0}、{1})",
                        part.GetTestSideString(2),
                        part.GetTestSideString(3));
                    o[0, 0] = sValue;
                    sValue = part.GetTestSideString(0);
                    o[1, 0] = sValue;
                    if (part.IsPump)
                        sValue = "泵送";
                    else
                        sValue = "非泵送";
                    o[2, 0] = sValue;
                    _excelEdit.Write(_stringOffset(locationXS, 2) + locationY
                       , _stringOffset(locationXS, 5) + (locationY + 2), o);

                    // An undefined design class is written as a backslash.
                    if (part.DesignClass == DesignClass.UNDEFINE)
                        sValue = "\\";
                    else
                        sValue = part.DesignClass.ToString();
                    o[0, 0] = sValue;
                    // CarbMax at or below 0.1 is shown as "--", the same threshold rule as the
                    // average carbonation text.
                    if (part.CarbMax <= 0.1)//判断值要和aveCarb值一致
                        sValue = "--";
                    else
                        sValue = part.CarbMax.ToString("N1") + "(mm)";
                    o[1, 0] = sValue;
                    sValue = prj.GetSpecName(3);//当前使用的设计依据标准
                    // CalMode 0 labels the standard with the pumped-concrete curve; any other
                    // value labels it with the non-pumped curve.
                    if(part.CalMode == 0)
                        sValue +=  "(泵送曲线)";
                    else
                        sValue += "(非泵送曲线)";
                    o[2, 0] = sValue;
                    _excelEdit.Write(_stringOffset(locationXS, 9) + locationY
                        , _stringOffset(locationXS, 12) + (locationY + 2), o);

                    sValue = part.GetStrings(11);//碳化次数
                    o[0, 0] = sValue;
                    sValue = part.GetStrings(10);
                    o[1, 0] = sValue;
                    sValue = part.GetStrings(16);
                    o[2, 0] = sValue;
                    _excelEdit.Write(_stringOffset(locationXS, 16) + locationY
                        , _stringOffset(locationXS, 18) + (locationY + 2), o);

                    sValue = part.GetStrings(1);
                    _excelEdit.Write(_stringOffset(locationXS, 19) + locationY, sValue);
                    // Skips the three summary rows just written.
                    locationY += 3;

                    o = new object[2, 1];
                    sValue = part.PartConclusion;
                    o[0, 0] = sValue;
                    sValue = prj.GetSpecName(0);
                    o[1, 0] = sValue;
                    _excelEdit.Write(_stringOffset(locationXS, 2) + locationY
                        , _stringOffset(locationXS, 18) + (locationY + 1), o);
                    locationY += 2;

                    // Signature line with fixed spacing. The test date is added only when TestTime
                    // has a value, in the form yyyy年M月d日.
                    sValue = "  检测:" + part.GetPersons(0);
                    sValue += "                    校对:" + part.GetPersons(5);
                    sValue += "                    审核:" + part.GetPersons(2);
                    sValue += "                    测试日期:";

                    if(part.TestTime.HasValue)
                    {
                        var testTime = part.TestTime.Value;
                          sValue += testTime.ToString("yyyy年M月d日") ;
                    }

                    // After this line, the per-part chart is drawn from rows addressed through
                    // locationX, the block's first row, because locationY has already moved past
                    // the block.
                    _excelEdit.Write(locationXS + locationY, sValue);

                    //drawing shape with bar
                    //add pict 
                    _excelEdit.DrawingShapes_1(areaCount, _stringOffset(locationXS, 2) + (locationX + 4)
                        , _stringOffset(locationXS, 17) + (locationX + 4 + areaCount - 1), _stringOffset(locationXS, 2) + (locationX + 3)
                        , _stringOffset(locationXS, 17) + (locationX + 3), _stringOffset(locationXS, 2) + (locationX + 3)
                        , _stringOffset(locationXS, 17) + (locationX + 3), "回弹值分布图", "测点位置", "回弹值"
                        , _stringOffset(locationXS, 21) + locationX, _stringOffset(locationXS, 21) + (locationX + 9 + areaCount));
                }
                // The histogram covers every part in this list, plus any earlier calls, and is
                // written once after the loop.
                PrintOutDataStatistics(counter);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// close opened file
        /// </summary>
        public void Close()
        {
            _excelEdit.CloseFile();
        }

        /// <summary>
        /// offset string from offset value
        /// </summary>
        /// <param name="sValue">src value</param>
        /// <param name="offset">offset value</param>
        /// <returns>offset src string</returns>
        public string _stringOffset(string sValue, int offset)
        {
            // Adds offset to the last character only. ("A", 2) gives "C" and ("AB", 1) gives "AC".
            // The result stays a letter only while the sum does not pass 'Z'.
            char[] cSrc = sValue.ToCharArray();
            cSrc[sValue.Length - 1] += (char)offset;
            return new string(cSrc);
        }

        /// <summary>
        /// print out statistics from data
        /// </summary>
        /// <param name="value">count value</param>
        public void PrintOutDataStatistics(int value)
        {
            int count = value;
            try
            {
                // The histogram goes to sheet 2, in columns A (value) and B (count).
                _excelEdit.SetActivitySheet(2);
                int x = 0;
                // Finds the lowest value with a nonzero count.
                for (; x < 100; ++x)
                {
                    if (_dataStatistics[x] > 0)
                        break;
                }
                // With no reading counted there is nothing to list or chart.
                if (x == 100)
                    return;
                // Scans down from 99 to the highest nonzero count. The loop stops at x, so it
                // cannot cross below the lowest value.
                int y = 99;
                for (; y >= x; --y)
                {
                    if (_dataStatistics[y] > 0)
                        break;
                }
                // Row count spans lowest to highest inclusive, zero counts between them included.
                // For values 28 to 45, there are 18 rows in A1:B18.
                y = y - x + 1;
                object[,] sarryCounts = new object[y, 2];
                int counterX = 0, counterY = 0;
                for (int i = 0; i < y; ++i)
                {
                    sarryCounts[i, 0] = x;
                    sarryCounts[i, 1] = _dataStatistics[x++];
                }
                _excelEdit.Write("A1", "B" + y, sarryCounts);
                //set foucs on the second sheet
                _excelEdit.SetActivitySheet(1);
                // At this point _startLocation is where the next part block would begin, below the
                // last written part, and the histogram chart below is anchored there.
                _excelEdit.LocationStringToInt(_startLocation, out counterX, out counterY);
                //drawing shapes

                _excelEdit.DrawingShapes("B1", "B" + y, "A1", "A" + y, "A1", "A" + y, "回弹值分布图"
                    , "回弹值", "回弹值数量", _startLocation);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
