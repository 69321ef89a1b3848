/*
 * Exports a project's rebound-hammer test results to one of several file layouts: tab- or
 * comma-separated text in GB2312, a sequence of BinaryFormatter objects, a length-prefixed binary
 * stream, or a spreadsheet made from a template. The caller attaches a project with Attach, fills
 * the part, batch and report lists through the Add methods, sets FormatMark and FilePathName, and
 * then calls OutPut. OutPut picks one private writer by FormatMark. That writer reads the
 * collected lists and the attached project's basic strings, and every writer starts a new file, so
 * an existing file at the path is overwritten. Some text writers fill missing test or pour times
 * on the part objects themselves, so the change is visible to the rest of the program.
 */
using DataModule;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace VersionModule
{
    //输出格式信息
    public class ExportFormat 
    {
        ///<summary>
        ///输出数据列表
        ///</summary>
        private List<CPartData> _parts;

        ///<summary>
        ///输出批量列表
        ///</summary>
        private List<CBatch> _batches;

        ///<summary>
        ///输出报告列表
        ///</summary>
        private List<CReport> _reports;

        ///<summary>
        ///输出类型
        ///</summary>
        public int FormatMark { get; set; }

        ///<summary>
        ///文件格式名列表
        ///</summary>
        private List<String> _formatNames;

        //文件名
        public string FilePathName { get; set; }

        /// <summary>
        /// Folder that holds the spreadsheet template; the Excel writer joins it with a backslash
        /// and the template file name, so it must not end with a separator.
        /// </summary>
        public string StartupPath { get; set; }

        /// <summary>
        /// Must be called before OutPut for any format that reads project data (consigning unit and
        /// number, project name, counts), because those writers dereference MyPrj with no null
        /// check. Any thrown exception is then handled by that writer's own catch, if it has one.
        /// </summary>
        public void Attach(CProject prj)
        {
            // Keeps a reference rather than a copy, so changes to the project made after Attach
            // still appear in the export.
            MyPrj = prj;
        }


        /// <summary>
        /// The attached project. The database writer iterates its parts, batches and reports
        /// directly instead of the lists filled through AddPart and AddBatch.
        /// </summary>
        private CProject MyPrj = null;
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExportFormat()
        {
            // Every list is created here, so the Add methods and the writers never see a null
            // list.
            _parts = new List<CPartData>();
            _batches = new List<CBatch>();
            _reports = new List<CReport>();
            _formatNames = new List<String>();
            // The display names are stored in insertion order, and GetFormatName and GetFormtCount
            // read this list by position.
            _formatNames.Add("示例科技通用格式");
            _formatNames.Add("示例回弹工程数据格式");
            _formatNames.Add("深圳市宝安区文件格式");
            _formatNames.Add("深圳市宝安区文件格式（新）");
            _formatNames.Add("示例数据库转换文件格式");
            _formatNames.Add("青岛示范建设检测格式");
            _formatNames.Add("浙江省建设工程质量检验站");
            _formatNames.Add("台州玉环格式");
            _formatNames.Add("绍兴标点格式");
            _formatNames.Add("南京JC格式");
            _formatNames.Add("舟山普陀格式");
        }

        #endregion

        #region 公共接口
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Empties the lists between exports, so each export writes only what was added for it.
            _parts.Clear();
            _batches.Clear();
            _reports.Clear();
        }

        /// <summary>
        /// 获取文件格式的个数
        /// </summary>
        /// <returns></returns>
        public int GetFormtCount()
        {
            // Counts the entries in the display-name list built in the constructor.
            return _formatNames.Count;
        }

        /// <summary>
        /// 获取文件格式名
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public string GetFormatName(int nIndex)
        {
            // Reads by position; an index outside zero to count minus one raises
            // ArgumentOutOfRangeException from List.
            return _formatNames[nIndex];
        }

        /// <summary>
        /// 添加构件
        /// </summary>
        /// <param name="part">传入构件</param>
        public void AddPart(CPartData part)
        {
            // Duplicates are not filtered; a part added twice is written twice. Order of addition
            // is the order in the file.
            _parts.Add(part);
        }

        /// <summary>
        /// 添加批量
        /// </summary>
        /// <param name="batch"></param>
        public void AddBatch(CBatch batch)
        {
            // Same rule as parts: kept in insertion order with no duplicate check.
            _batches.Add(batch);
        }

        /// <summary>
        /// Reports collected here are read only by the per-report text writer.
        /// </summary>
        public void AddReport(CReport report)
        {
            // Appends with no duplicate check, like the part and batch lists.
            _reports.Add(report);
        }

        /// <summary>
        /// 输出文件，具体哪一个格式看情况而定
        /// </summary>
        public void OutPut()
        {
            // Writes nothing and raises nothing when FormatMark matches no case. Every branch
            // passes the FilePathName property as the target path.
            switch (FormatMark)
            {
                // Mark 0 selects the tab-separated general text layout, which has both part and
                // batch sections.
                case 0:
                    OutPutBYFormat(FilePathName);
                    break;
                case 1:
                    OutPutBYELAFormat(FilePathName);
                    break;
                case 2:
                    OutPutSZBaoAnFormat(FilePathName);
                    break;
                case 3:
                    OutPutSZBaoAnNewFormat(FilePathName);
                    break;
                case 4:
                    OutPutBYDataBaseFormat(FilePathName);
                    break;
                case 5:
                    OutPutQDHDFormat(FilePathName);
                    break;
                case 6:
                    OutPutZJJCFormat(FilePathName);
                    break;
                case 7:
                    OutPutYuHuanFormat(FilePathName);
                    break;
                case 8:
                    OutPutSXBiaoDianFormat(FilePathName);
                    break;
                case 9:
                    OutPutXSXFExcelFormat(FilePathName);
                    break;
                case 10:
                    OutPutZSPTTxtFormat(FilePathName);
                    break;
                case 11:
                    OutPutCHNJianCeFormat(FilePathName);
                    break;
                // Any unlisted mark falls through here and no file is created.
                default:
                    break;
            }
        }

        #endregion
        #region 额外处理函数
        /// <summary>
        /// 输出通用格式文件
        /// </summary>
        /// <param name="FilePathName"></param>
        private void OutPutBYFormat(String FilePathName)
        {
            // FileMode.Create truncates an existing file. The file is opened before the try block,
            // so an invalid or locked path throws straight to the caller.
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            // Text is encoded as GB2312 so the Chinese labels keep the code page the receiving
            // tools read.
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                string str = String.Empty;

                // The instrument number and import time come from the first part only and are
                // skipped when no parts were added. The part total line after this block is always
                // written.
                if (_parts.Count > 0)
                {
                    CPartData pt = _parts[0];
                    // The printer element string is written under the instrument-number label.
                    str = pt.GetStrings((int)CPartData.Element.EItPrinter);
                    sr.WriteLine("仪器编号：\t" + str);

                    // The current time is the default; the first part's import time replaces it
                    // when present.
                    str = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    if (pt.ImportTime.HasValue)
                    {
                        str = pt.ImportTime.Value.ToString("yyyy-MM-dd HH:mm");
                    }
                    sr.WriteLine("导入时间：\t" + str);
                }
                // Written even when the list is empty, so a reader always finds a count (for
                // example "0").
                sr.WriteLine("构件总数：\t" + _parts.Count.ToString());
                int index = 0;
                foreach (CPartData part in _parts)
                {
                    sr.WriteLine("");
                    // D3 pads the running counter to three digits, starting at zero: the first
                    // part is "000", the twelfth is "011".
                    sr.WriteLine("构件:\t{0:D3}", index++);
                    str = part.GetStrings((int)CPartData.Element.EItTestManID);
                    sr.WriteLine("传感器编号：\t" + str);
                    // The consigning unit and consign number come from the attached project, not
                    // from the part, so every part block repeats the same values.
                    sr.WriteLine("委托单位：\t{0}\t委托编号：{1}", MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit), MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID));
                    sr.WriteLine("工程名称：\t" + part.PrjName);
                    sr.WriteLine("构件名称：\t{0}\t构件编号：{1}", part.PartName, part.PartID);

                    String tmpStr = String.Empty;
                    // A missing test time is replaced by now and stored back on the part, so later
                    // exports of the same part show this time.
                    if (!part.TestTime.HasValue)
                        part.TestTime = System.DateTime.Now;
                    tmpStr = String.Format("检测时间：\t{0}\t", part.TestTime.Value.ToString("yyyy-MM-dd HH:mm"));

                    String tmpStr1 = String.Empty;
                    // The pour date gets the same fill-in as the test time and is written
                    // date-only, without hours.
                    if (!part.PourTime.HasValue)
                        part.PourTime = System.DateTime.Now;
                    tmpStr1 = String.Format("浇注日期：\t{0}\t", part.PourTime.Value.ToString("yyyy-MM-dd"));
                    // Test time, pour date and age in days share one line, separated by tabs.
                    sr.WriteLine(tmpStr + tmpStr1 + "龄期：\t{0}", part.Days);

                    //store designclass
                    if (part.DesignClass != DesignClass.ECONULL)
                        sr.WriteLine("砼设计等级：\t{0}", part.DesignClass.ToString());
                    else
                        sr.WriteLine("砼设计等级：\t");

                    // The parameter line holds the angle in degrees from _parsingAngle, the side
                    // enum as an integer, the pump flag as 1 or 0, and the calculation mode.
                    sr.WriteLine("检测参数：\t{0}\t{1}\t{2}\t{3}", _parsingAngle(part.SideState.angle), (int)part.SideState.side, part.IsPump ? 1 : 0, part.CalMode);

                    str = null;
                    // The standard deviation is fetched first so that its placeholder can be
                    // replaced before the strength line is written.
                    str = part.GetResultString((int)CPartData.MaskDefinition.EDTStandardDeviation);
                    // When the deviation has no number, "100.00" is written if the part has a
                    // maximum-strength result; otherwise "-1.00" is written if it has a
                    // minimum-strength result; otherwise "--" stays.
                    if (str == "--")
                    {
                        if (part.HaveMaxStren()) str = "100.00";
                        else if (part.HaveMinStren()) str = "-1.00";
                    }
                    // Column order is estimated strength, standard deviation, mean, minimum.
                    sr.WriteLine("构件强度(MPa)：\t{0}\t{1}\t{2}\t{3}",
                        part.GetResultString((int)CPartData.MaskDefinition.EDTStrength),
                        str,
                        part.GetResultString((int)CPartData.MaskDefinition.EDTArithmeticMean),
                        part.GetResultString((int)CPartData.MaskDefinition.EDTMinimum));
                    // The area count is written twice, in two columns.
                    sr.WriteLine("测区数：\t{0}\t{1}", part.AreaCount.ToString(), part.AreaCount.ToString());
                    // Each area always has 16 rebound readings in this layout, and the loops below
                    // read indexes 0 to 15.
                    sr.WriteLine("每测区弹击次数\t{0}", 16);
                    sr.WriteLine("回弹数据：");
                    str = null;
                    // One line per area, numbered from 1 and right-aligned to width 2, so area 3
                    // starts with " 3", followed by its 16 tab-separated readings.
                    for (int i = 0; i < part.AreaCount; ++i)
                    {
                        str = String.Format("{0,2}", i + 1);
                        for (int j = 0; j < 16; ++j)
                        {
                            str += "\t";
                            str += part.GetArea(i).GetRebondDataAt(j).ToString();
                        }
                        sr.WriteLine(str);
                    }

                    // "--" stands for carbonation values that are zero or negative.
                    tmpStr = "--";
                    tmpStr1 = "--";
                    // Depths are multiplied by 10 and truncated toward zero: a mean of 2.37
                    // becomes 23, and 0.04 becomes 0.
                    if (part.CarbAve > 0.0)
                    {
                        tmpStr = String.Format("{0}", (int)(part.CarbAve * 10));
                    }
                    if (part.CarbMax > 0.0)
                    {
                        tmpStr1 = String.Format("{0}", (int)(part.CarbMax * 10));
                    }
                    // {0,2} right-aligns the two depth strings to width 2, and the third field is
                    // 01 when the evaluation is the working-area mode and 00 otherwise.
                    str = String.Format("构件碳化深度：\t{0,2}\t{1,2}\t{2:D2}", tmpStr, tmpStr1, 
                        part.PartEva == PartEvaluation.EPEPartWorkingArea ? 1 : 0);
                    sr.WriteLine(str);

                    // The reading count of the first area decides the layout of every area row
                    // below, so each area is assumed to hold the same number of readings.
                    int carbCount = part.GetArea(0).CarbCount;
                    sr.WriteLine("碳化深度数据：\t{0:D2}", carbCount);
                    for (int i = 0; i < part.AreaCount; ++i)
                    {

                        // With three readings per area all three are written; any other count
                        // writes only the area's average.
                        if (carbCount == 3)
                        {
                            // Each reading is scaled by 100 and truncated: 1.25 becomes 125, and
                            // anything below 0.01 gives 0 and is written as "--".
                            int data1 = (int)(part.GetArea(i).GetCarbDataAt(0) * 100);
                            int data2 = (int)(part.GetArea(i).GetCarbDataAt(1) * 100);
                            int data3 = (int)(part.GetArea(i).GetCarbDataAt(2) * 100);
                            sr.WriteLine("{0,2}\t{1}\t{2}\t{3}",
                                i + 1,
                                data1 < 1 ? "--" : data1.ToString(),
                                data2 < 1 ? "--" : data2.ToString(),
                                data3 < 1 ? "--" : data3.ToString());
                        }

                        else
                        {
                            // The average is scaled the same way; for example, 0.75 is written as
                            // 75.
                            int data1 = (int)(part.GetArea(i).CarbAveVal * 100);
                            sr.WriteLine("{0,2}\t{1}",
                                i + 1,
                                data1 < 1 ? "--" : data1.ToString());
                        }

                    }
                }
                sr.WriteLine("");
                // The batch section always follows, with its total even when there are no batches.
                sr.WriteLine("批量总数：\t{0}", _batches.Count);
                index = 0;
                foreach (CBatch patch in _batches)
                {
                    sr.WriteLine("");
                    sr.WriteLine("批量:\t{0:D3}", index++);
                    sr.WriteLine("委托单位：\t{0}\t委托编号：{1}", MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit), MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID));
                    sr.WriteLine("工程名称：\t" + patch.PrjName);
                    sr.WriteLine("构件名称：\t{0}\t构件编号：{1}", patch.Name, patch.ID);

                    // Test and pour times missing on a batch are filled with now and stored back
                    // on the batch, as for parts.
                    String tmpStr = String.Empty;
                    if (!patch.TestTime.HasValue)
                        patch.TestTime = System.DateTime.Now;
                    tmpStr = String.Format("检测时间：\t{0}\t", patch.TestTime.Value.ToString("yyyy-MM-dd HH:mm"));

                    String tmpStr1 = String.Empty;
                    if (!patch.PourTime.HasValue)
                        patch.PourTime = System.DateTime.Now;
                    tmpStr1 = String.Format("浇注日期：\t{0}\t", patch.PourTime.Value.ToString("yyyy-MM-dd"));
                    sr.WriteLine(tmpStr + tmpStr1 + "龄期：\t{0}", patch.Days);

                    //store designclass
                    if (patch.BatchDesignClass != BatchDesignClass.BDCNULL)
                        sr.WriteLine("砼设计等级：\t{0}", patch.BatchDesignClass.ToString());
                    else
                        sr.WriteLine("砼设计等级：\t--");

                    sr.WriteLine("批量度(MPa)：\t{0}\t{1}\t{2}\t{3}",
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEBatchStrength),
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEStandardDeviation),
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEArithmeticMean),
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEMinimum));
                    sr.WriteLine("测区总数：\t{0}", patch.AreaCount);

                    // The batch's maximum carbonation depth is scaled by 100. Only a negative
                    // result is shown as "--"; zero prints as 0.
                    double val = patch.AreaMaxCarb * 100;
                    if (val >= 0.0)
                        sr.WriteLine("最大碳化深度：\t{0,2}", val);
                    else
                        sr.WriteLine("最大碳化深度：\t--");
                    // After the part count, each member part gets its own line.
                    int partCount = patch.PartCount;
                    sr.WriteLine("构件构成：\t{0,2}", partCount);

                    for (int i = 0; i < partCount; ++i)
                    {
                        CPartData part = patch.GetPart(i);
                        // The part ID fills the first two columns. The embedded newline plus
                        // WriteLine's own line end leaves a blank line after each part.
                        sr.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}(MPa)\n", part.PartID, part.PartID, part.PartName, part.AreaCount, part.GetResultString((int)CPartData.MaskDefinition.EDTStrength));
                    }
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("Failed to serialize. Reason: " + exp.Message);
            }
            finally
            {
                sr.Close(); fs.Close();
            }
        }



        /// <summary>
        /// Converts the test-angle enum into signed degrees for the text and length-prefixed binary
        /// layouts: horizontal 90, vertical 0, upward angles 60, 45 and 30, downward angles -30,
        /// -45 and -60, and the remaining case -90.
        /// </summary>
        private int _parsingAngle(TestAngle textAngle)
        {
            int nAngle = 0;
            // Any enum value not listed leaves nAngle at its initial 0, the same result as the
            // vertical case.
            switch (textAngle)
            {
                case TestAngle.EAHorizontal: nAngle = 90; break;
                case TestAngle.EAUpXoff30: nAngle = 60; break;
                case TestAngle.EAUpXoff45: nAngle = 45; break;
                case TestAngle.EAUpXoff60: nAngle = 30; break;
                case TestAngle.EAVertical: nAngle = 0; break;
                case TestAngle.EADownXoff30: nAngle = -30; break;
                case TestAngle.EADownXoff45: nAngle = -45; break;
                case TestAngle.EADownXoff60: nAngle = -60; break;
                case TestAngle.EAUpDown90: nAngle = -90; break;
            }

            // Callers write the value straight out; nothing here checks its range.
            return nAngle;
        }


        /// <summary>
        /// 深圳宝安区格式
        /// </summary>
        /// <param name="FilePathName"></param>
        private void OutPutSZBaoAnFormat(String FilePathName)
        {
            // Writes the comma-separated district layout. The file is truncated and opened outside
            // the try, so path errors reach the caller.
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                // The "\n" inside WriteLine adds a blank line after the version header.
                sr.WriteLine("深圳宝安区格式,V1.00,2004.4\n");

                // The header gives the first part's import time, or an empty field when it has
                // none. The empty catch below swallows any later exception, leaving only the
                // lines already written.
                if (_parts.Count > 0)
                    sr.WriteLine(_parts[0].GetStrings((int)CPartData.Element.EItPrinter) + "," + (_parts[0].ImportTime.HasValue ? _parts[0].ImportTime.Value.ToString("yyyy-MM-dd HH:mm") : ""));
                else
                    sr.WriteLine(",");
                sr.WriteLine("");
                sr.WriteLine(_parts.Count.ToString());
                sr.WriteLine("");

                // Per part: a name line, a construct element line, a parameter line, a size line,
                // then one line per area and a blank separator.
                foreach (CPartData part in _parts)
                {
                    String pourTime = "";
                    String testTime = "";
                    // Dates missing here become empty fields instead of being filled with now.
                    // ToShortDateString follows the current culture, so the pour-date text depends
                    // on machine settings.
                    if (part.PourTime.HasValue)
                        pourTime = part.PourTime.Value.ToShortDateString();
                    if (part.TestTime.HasValue)
                        testTime = part.TestTime.Value.ToString("yyyy-MM-dd HH:mm");
                    String lvding = "";
                    // The design class is written only for values above the null member of the
                    // enum; others leave the field empty.
                    if (part.DesignClass > DesignClass.ECONULL)
                        lvding = part.DesignClass.ToString();
                    sr.WriteLine(part.PartName + "," + lvding + "," + pourTime + "," + testTime);
                    // A trailing comma follows the element string.
                    sr.WriteLine(part.GetStrings((int)CPartData.Element.EITConstructPartLvding) + ",");


                    // District angle codes: vertical 0, horizontal 1, upward 30/45/60 as 2/3/4,
                    // the remaining case 5, downward 60/45/30 as 6/7/8. An unlisted angle leaves
                    // an empty field.
                    String angleStr = "";
                    switch (part.SideState.angle)
                    {
                        case TestAngle.EADownXoff45: angleStr = "7"; break;
                        case TestAngle.EAUpDown90: angleStr = "5"; break;
                        case TestAngle.EADownXoff60: angleStr = "6"; break;
                        case TestAngle.EADownXoff30: angleStr = "8"; break;
                        case TestAngle.EAUpXoff45: angleStr = "3"; break;
                        case TestAngle.EAHorizontal: angleStr = "1"; break;
                        case TestAngle.EAUpXoff30: angleStr = "2"; break;
                        case TestAngle.EAUpXoff60: angleStr = "4"; break;
                        case TestAngle.EAVertical: angleStr = "0"; break;
                    }
                    // The upper side maps to 0; the bottom side and every other side value map to
                    // 1.
                    String SideStr = "";
                    switch (part.SideState.side)
                    {
                        case TestSide.EABottomSide: SideStr = "1"; break;
                        case TestSide.EAUpSide: SideStr = "0"; break;
                        default: SideStr = "1"; break;
                    }
                    String PumpStr = part.IsPump ? "1" : "0";
                    // Environment and surface are written as their raw enum integers; only angle
                    // and side are recoded.
                    sr.WriteLine(angleStr + "," + SideStr + "," + ((int)part.SideState.enviroment).ToString() + "," + ((int)part.SideState.surface).ToString() + "," + PumpStr);
                    // The size line is the area count, the fixed 16 readings per area, and the
                    // part-level carbonation test count, for example "10,16,3".
                    sr.WriteLine(part.AreaCount.ToString() + ",16," + part.CarbTestCount.ToString());

                    String tmp = null;
                    // tmp is reset to null per area; string concatenation treats null as empty, so
                    // each line starts fresh.
                    for (int i = 0; i < part.AreaCount; ++i)
                    {
                        tmp = null;
                        for (int j = 0; j < 16; ++j)
                        {
                            tmp += part.GetArea(i).GetRebondDataAt(j).ToString();
                            tmp += ",";
                        }
                        // The carbonation column count comes from the part-level count rather than
                        // from each area's own count.
                        for (int k = 0; k < part.CarbTestCount; ++k)
                        {
                            // Non-negative depths are written with two decimals, such as 1.50;
                            // negative values become a single space so the column count stays
                            // fixed.
                            if (part.GetArea(i).GetCarbDataAt(k) >= 0)
                                tmp += part.GetArea(i).GetCarbDataAt(k).ToString("F2");
                            else
                                tmp += " ";

                            // Commas go only between carbonation values, so the line has no
                            // trailing comma unless the count is zero, in which case it ends with
                            // the comma after the last reading.
                            if (k < part.CarbTestCount - 1)
                                tmp += ",";
                        }
                        sr.WriteLine(tmp);
                    }
                    sr.WriteLine("");
                }
            }
            catch
            {

            }

            finally
            {
                sr.Close(); fs.Close();
            }
        }

        /// <summary>
        /// Same district layout as the older writer, with a version 1.01 header and an extra
        /// results line per part between the size line and the area lines.
        /// </summary>
        private void OutPutSZBaoAnNewFormat(String FilePathName)
        {
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                // The header text differs from the older layout only in its version and date
                // fields.
                sr.WriteLine("深圳宝安区格式,V1.01,2017.9\n");

                if (_parts.Count > 0)
                    sr.WriteLine(_parts[0].GetStrings((int)CPartData.Element.EItPrinter) + "," + (_parts[0].ImportTime.HasValue ? _parts[0].ImportTime.Value.ToString("yyyy-MM-dd HH:mm") : ""));
                else
                    sr.WriteLine(",");
                sr.WriteLine("");
                sr.WriteLine(_parts.Count.ToString());
                sr.WriteLine("");

                foreach (CPartData part in _parts)
                {
                    String pourTime = "";
                    String testTime = "";
                    if (part.PourTime.HasValue)
                        pourTime = part.PourTime.Value.ToShortDateString();
                    if (part.TestTime.HasValue)
                        testTime = part.TestTime.Value.ToString("yyyy-MM-dd HH:mm");
                    String lvding = "";
                    if (part.DesignClass > DesignClass.ECONULL)
                        lvding = part.DesignClass.ToString();
                    sr.WriteLine(part.PartName + "," + lvding + "," + pourTime + "," + testTime);
                    sr.WriteLine(part.GetStrings((int)CPartData.Element.EITConstructPartLvding) + ",");


                    String angleStr = "";
                    switch (part.SideState.angle)
                    {
                        case TestAngle.EADownXoff45: angleStr = "7"; break;
                        case TestAngle.EAUpDown90: angleStr = "5"; break;
                        case TestAngle.EADownXoff60: angleStr = "6"; break;
                        case TestAngle.EADownXoff30: angleStr = "8"; break;
                        case TestAngle.EAUpXoff45: angleStr = "3"; break;
                        case TestAngle.EAHorizontal: angleStr = "1"; break;
                        case TestAngle.EAUpXoff30: angleStr = "2"; break;
                        case TestAngle.EAUpXoff60: angleStr = "4"; break;
                        case TestAngle.EAVertical: angleStr = "0"; break;
                    }
                    String SideStr = "";
                    switch (part.SideState.side)
                    {
                        case TestSide.EABottomSide: SideStr = "1"; break;
                        case TestSide.EAUpSide: SideStr = "0"; break;
                        default: SideStr = "1"; break;
                    }
                    String PumpStr = part.IsPump ? "1" : "0";
                    sr.WriteLine(angleStr + "," + SideStr + "," + ((int)part.SideState.enviroment).ToString() + "," + ((int)part.SideState.surface).ToString() + "," + PumpStr);
                    sr.WriteLine(part.AreaCount.ToString() + ",16," + part.CarbTestCount.ToString());

                    // The results line is mean, minimum, standard deviation and strength. Each
                    // "--" placeholder is blanked, so a part without results writes ",,,".
                    String tmp1 = part.GetResultString((int)CPartData.MaskDefinition.EDTArithmeticMean);
                    if (tmp1 == "--") tmp1 = "";
                    String tmp = tmp1 + ",";

                    tmp1 = part.GetResultString((int)CPartData.MaskDefinition.EDTMinimum);
                    if (tmp1 == "--") tmp1 = "";
                    tmp = tmp + tmp1 + ",";

                    tmp1 = part.GetResultString((int)CPartData.MaskDefinition.EDTStandardDeviation);
                    if (tmp1 == "--") tmp1 = "";
                    tmp = tmp + tmp1 + ",";

                    tmp1 = part.GetResultString((int)CPartData.MaskDefinition.EDTStrength);
                    if (tmp1 == "--") tmp1 = "";
                    tmp = tmp + tmp1;

                    sr.WriteLine(tmp);

                    // The area lines keep the older layout: 16 readings, each followed by a comma,
                    // and then the carbonation values.
                    for (int i = 0; i < part.AreaCount; ++i)
                    {
                        tmp = null;
                        CAreaData areaData = part.GetArea(i);
                        for (int j = 0; j < 16; ++j)
                        {
                            tmp += areaData.GetRebondDataAt(j).ToString();
                            tmp += ",";
                        }
                        // As before, a negative depth is written as a space, and commas appear
                        // only between depths.
                        for (int k = 0; k < part.CarbTestCount; ++k)
                        {
                            if (areaData.GetCarbDataAt(k) >= 0)
                                tmp += areaData.GetCarbDataAt(k).ToString("F2");
                            else
                                tmp += " ";

                            if (k < part.CarbTestCount - 1)
                                tmp += ",";
                        }
                        sr.WriteLine(tmp);
                    }
                    sr.WriteLine("");
                }
            }
            catch
            {

            }

            finally
            {
                sr.Close(); fs.Close();
            }
        }
        /// <summary>
        /// 标准数据库格式
        /// </summary>
        /// <param name="filePathName"></param>
        public void OutPutBYDataBaseFormat(String filePathName)//->保存项目文件
        {
            // Writes the whole attached project, not the AddPart or AddBatch lists, as a chain of
            // separate BinaryFormatter objects. A reader must deserialize the same types in
            // exactly this order and with the same fixed counts (20, 7, 21, 3, 38, 6). A null
            // argument falls back to the FilePathName property.
            FileStream fs;
            if (filePathName == null)
                fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            else
                fs = new FileStream(filePathName, FileMode.Create, FileAccess.Write);
            // Each Serialize call appends one self-contained object graph to the stream, so every
            // field is read back with its own Deserialize call.
            BinaryFormatter binFormat = new BinaryFormatter();
            try
            {
                // The project name comes first and is serialized even when null, unlike the basic
                // strings after it.
                string strTemp = MyPrj.PrjName;
                binFormat.Serialize(fs, strTemp);

                // The 20 basic strings are always written in index order. An empty or null entry
                // is replaced by the DBNull placeholder text so that the slot count never changes.
                for (int i = 0; i < 20; ++i)
                {
                    if (!string.IsNullOrEmpty(MyPrj.GetBasicString(i)))
                    {
                        strTemp = MyPrj.GetBasicString(i);
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }
                }

                // Dates are stored as DateTime ticks, and zero marks an unset date; the same
                // convention is used for every date below.
                long lngTemp = 0;
                if (MyPrj.ConsignDate.HasValue)
                    lngTemp = MyPrj.ConsignDate.Value.Ticks;
                binFormat.Serialize(fs, lngTemp);

                // The spec object and part count follow; the count tells a reader how many part
                // records to expect.
                binFormat.Serialize(fs, MyPrj.GetMySpec());
                binFormat.Serialize(fs, MyPrj.PartCount);
                // Each part record is a fixed sequence: names and IDs, status, side state, flags
                // and strengths, carbonation, design class, three dates, 7 person strings, 21
                // element strings, results, conclusions, evaluation, batch and report IDs, and
                // then the areas.
                for (int i = 0; i < MyPrj.PartCount; i++)
                {
                    CPartData pPart = MyPrj.GetPartAt(i);

                    if (!string.IsNullOrEmpty(pPart.PartName))
                        binFormat.Serialize(fs, pPart.PartName);
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }

                    binFormat.Serialize(fs, pPart.PrjName);
                    binFormat.Serialize(fs, pPart.PartID);
                    binFormat.Serialize(fs, (int)pPart.PartStatus);
                    // The four side-state enums are joined as decimal digits; for example, angle
                    // 2, side 1, environment 0 and surface 3 give "2103". This is only unambiguous
                    // while each value is a single digit.
                    strTemp = String.Format("{0}{1}{2}{3}", (int)pPart.SideState.angle, (int)pPart.SideState.side, (int)pPart.SideState.enviroment, (int)pPart.SideState.surface);

                    binFormat.Serialize(fs, strTemp);
                    binFormat.Serialize(fs, pPart.IsPump);
                    binFormat.Serialize(fs, pPart.csMaxStrength);
                    binFormat.Serialize(fs, pPart.csMinStrength);
                    binFormat.Serialize(fs, pPart.CarbAve);
                    binFormat.Serialize(fs, pPart.CarbMax);
                    binFormat.Serialize(fs, pPart.CarbDiffer);
                    binFormat.Serialize(fs, pPart.CarbTestCount);
                    binFormat.Serialize(fs, (int)pPart.DesignClass);
                    // Test, pour and import times follow, in that order, as ticks, with zero for
                    // missing.
                    lngTemp = 0;
                    if (pPart.TestTime.HasValue)
                        lngTemp = pPart.TestTime.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);
                    lngTemp = 0;
                    if (pPart.PourTime.HasValue)
                        lngTemp = pPart.PourTime.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);
                    lngTemp = 0;
                    if (pPart.ImportTime.HasValue)
                        lngTemp = pPart.ImportTime.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);

                    // The 7 person entries are read with the true flag, and an empty entry gets
                    // the placeholder.
                    for (int j = 0; j < 7; j++)
                    {
                        if (!string.IsNullOrEmpty(pPart.GetPersons(j, true)))
                        {
                            strTemp = pPart.GetPersons(j, true);
                            binFormat.Serialize(fs, strTemp);
                        }
                        else
                        {
                            strTemp = System.DBNull.Value.ToString();
                            binFormat.Serialize(fs, strTemp);
                        }
                    }

                    // 21 element strings, indexed 0 to 20, each padded with the placeholder when
                    // empty.
                    for (int j = 0; j < 21; j++)
                    {
                        if (!string.IsNullOrEmpty(pPart.GetStrings(j)))
                        {
                            strTemp = pPart.GetStrings(j);
                            binFormat.Serialize(fs, strTemp);
                        }
                        else
                        {
                            strTemp = System.DBNull.Value.ToString();
                            binFormat.Serialize(fs, strTemp);
                        }
                    }

                    // The numeric results follow as their own serialized values, in this order,
                    // with no formatting or scaling.
                    binFormat.Serialize(fs, pPart.PartStren);
                    binFormat.Serialize(fs, pPart.PartSD);
                    binFormat.Serialize(fs, pPart.PartAve);
                    binFormat.Serialize(fs, pPart.PartMin);
                    binFormat.Serialize(fs, pPart.BianYi);
                    binFormat.Serialize(fs, pPart.XinModify);

                    // Conclusions, batch ID and report ID use the same empty-to-placeholder rule,
                    // so each always takes exactly one slot.
                    if (!string.IsNullOrEmpty(pPart.PartConclusion))
                    {
                        strTemp = pPart.PartConclusion;
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }

                    if (!string.IsNullOrEmpty(pPart.CarbConclusion))
                    {
                        strTemp = pPart.CarbConclusion;
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }
                    // The evaluation is stored as its enum integer, followed by the calculation
                    // mode.
                    binFormat.Serialize(fs, (int)pPart.PartEva);
                    binFormat.Serialize(fs, pPart.CalMode);
                    if (!string.IsNullOrEmpty(pPart.BatchID))
                    {
                        strTemp = pPart.BatchID;
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }
                    if (!string.IsNullOrEmpty(pPart.ReportID))
                    {
                        strTemp = pPart.ReportID;
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }

                    // The area count is always written, so a reader knows whether area records
                    // follow; a count of zero or less skips straight to the next part.
                    binFormat.Serialize(fs, pPart.AreaCount);
                    if (pPart.AreaCount <= 0)
                        continue;
                    for (int j = 0; j < pPart.AreaCount; j++)
                    {
                        CAreaData areaData = pPart.GetArea(j);

                        // Per area: ID, name (with the placeholder for null), side-state digits,
                        // readings, seven numeric correction and strength values, carbonation
                        // text, and the carbonation average.
                        binFormat.Serialize(fs, areaData.AreaID);
                        if (areaData.AreaName == null)
                            binFormat.Serialize(fs, System.DBNull.Value.ToString());
                        else
                            binFormat.Serialize(fs, areaData.AreaName);

                        // Same four-digit side-state encoding as the part record, taken from the
                        // area's own state.
                        strTemp = String.Format("{0}{1}{2}{3}", (int)areaData.SurState.angle, (int)areaData.SurState.side, (int)areaData.SurState.enviroment, (int)areaData.SurState.surface);
                        binFormat.Serialize(fs, strTemp);

                        // The 16 readings become one comma-separated string without a trailing
                        // comma, for example "35,36,...,34".
                        strTemp = null;
                        for (int k = 0; k < 15; k++)
                        {
                            strTemp += String.Format("{0},", areaData.GetRebondDataAt(k));
                        }
                        strTemp += String.Format("{0}", areaData.GetRebondDataAt(15));

                        binFormat.Serialize(fs, strTemp);
                        binFormat.Serialize(fs, areaData.AveVal);
                        binFormat.Serialize(fs, areaData.AngleModifyVal);
                        binFormat.Serialize(fs, areaData.SideModifyVal);
                        binFormat.Serialize(fs, areaData.PumpModifyVal);
                        binFormat.Serialize(fs, areaData.XinModifyVal);
                        binFormat.Serialize(fs, areaData.AreaStrength);
                        binFormat.Serialize(fs, areaData.AreaStrengthHS);


                        // The carbonation text is the count, the input flag as 0 or 1, and then
                        // exactly three depths, each followed by a comma. Positive depths get two
                        // decimals and others one, so 1.5, 0 and -1 give "1.50,0.0,-1.0,".
                        strTemp = null;
                        strTemp += String.Format("{0},", areaData.CarbCount);
                        strTemp += String.Format("{0},", System.Convert.ToInt32(areaData.IsInputCarb));
                        // Three slots are always written whatever CarbCount says, keeping the
                        // text's shape fixed.
                        for (int k = 0; k < 3; k++)
                        {
                            if (areaData.GetCarbDataAt(k) > 0)
                                strTemp += String.Format("{0:0.00},", areaData.GetCarbDataAt(k));
                            else
                                strTemp += String.Format("{0:0.0},", areaData.GetCarbDataAt(k));
                        }
                        binFormat.Serialize(fs, strTemp);

                        binFormat.Serialize(fs, areaData.CarbAveVal);
                    }
                }


                // The batch section starts with the project's batch count and is read from the
                // project, not from _batches.
                binFormat.Serialize(fs, MyPrj.BatchCount);

                for (int i = 0; i < MyPrj.BatchCount; i++)
                {
                    // Per batch: name, project name, ID, report ID, three strings, design class
                    // integer, create, test and pour ticks, and the part count. The member parts
                    // themselves are not repeated here.
                    CBatch pBatch = MyPrj.GetBatch(i);

                    if (!string.IsNullOrEmpty(pBatch.Name))
                        binFormat.Serialize(fs, pBatch.Name);
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }

                    binFormat.Serialize(fs, pBatch.PrjName);

                    if (!string.IsNullOrEmpty(pBatch.ID))
                    {
                        strTemp = pBatch.ID;
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }
                    if (!string.IsNullOrEmpty(pBatch.ReportID))
                    {
                        strTemp = pBatch.ReportID;
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }

                    // Three batch strings at indexes 0 to 2, with the placeholder when empty.
                    for (int j = 0; j < 3; j++)
                    {
                        if (!string.IsNullOrEmpty(pBatch.GetStrings(j)))
                        {
                            strTemp = pBatch.GetStrings(j);
                            binFormat.Serialize(fs, strTemp);
                        }
                        else
                        {
                            strTemp = System.DBNull.Value.ToString();
                            binFormat.Serialize(fs, strTemp);
                        }
                    }

                    // Dates follow as ticks in the order create, test, pour, with zero for
                    // missing.
                    binFormat.Serialize(fs, (int)pBatch.BatchDesignClass);
                    lngTemp = 0;
                    if (pBatch.CreateTime.HasValue)
                        lngTemp = pBatch.CreateTime.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);
                    lngTemp = 0;
                    if (pBatch.TestTime.HasValue)
                        lngTemp = pBatch.TestTime.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);
                    lngTemp = 0;
                    if (pBatch.PourTime.HasValue)
                        lngTemp = pBatch.PourTime.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);
                    // Only the number of member parts is stored.
                    binFormat.Serialize(fs, pBatch.PartCount);
                }


                // The report section has the same shape: a count, and then one record per report.
                binFormat.Serialize(fs, MyPrj.ReportCount);

                for (int i = 0; i < MyPrj.ReportCount; i++)
                {
                    CReport pReport = MyPrj.GetReport(i);

                    if (!string.IsNullOrEmpty(pReport.ReportName))
                    {
                        strTemp = pReport.ReportName;
                        binFormat.Serialize(fs, strTemp);
                    }
                    else
                    {
                        strTemp = System.DBNull.Value.ToString();
                        binFormat.Serialize(fs, strTemp);
                    }

                    binFormat.Serialize(fs, pReport.PrjName);

                    binFormat.Serialize(fs, pReport.ReportID);

                    // Create, report and sign dates follow as ticks, with zero for missing.
                    lngTemp = 0;
                    if (pReport.CreateTime.HasValue)
                        lngTemp = pReport.CreateTime.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);
                    lngTemp = 0;
                    if (pReport.ReportDate.HasValue)
                        lngTemp = pReport.ReportDate.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);
                    lngTemp = 0;
                    if (pReport.SignDate.HasValue)
                        lngTemp = pReport.SignDate.Value.Ticks;
                    binFormat.Serialize(fs, lngTemp);

                    // 38 report strings, always written, padded with the placeholder.
                    for (int j = 0; j < 38; j++)
                    {
                        if (!string.IsNullOrEmpty(pReport.GetString(j)))
                        {
                            strTemp = pReport.GetString(j);
                            binFormat.Serialize(fs, strTemp);
                        }
                        else
                        {
                            strTemp = System.DBNull.Value.ToString();
                            binFormat.Serialize(fs, strTemp);
                        }
                    }

                    // 6 test-person entries, read with the true flag.
                    for (int j = 0; j < 6; j++)
                    {
                        if (!string.IsNullOrEmpty(pReport.GetTestPerson(j, true)))
                        {
                            strTemp = pReport.GetTestPerson(j, true);
                            binFormat.Serialize(fs, strTemp);
                        }
                        else
                        {
                            strTemp = System.DBNull.Value.ToString();
                            binFormat.Serialize(fs, strTemp);
                        }
                    }

                    // Reports store only their part and batch counts, not the members.
                    binFormat.Serialize(fs, pReport.PartCount);
                    binFormat.Serialize(fs, pReport.BatchCount);
                }

                // Closing here and again in finally is harmless, because closing a FileStream a
                // second time does nothing.
                fs.Close();
            }
            catch (SerializationException exp)
            {
                // Only SerializationException is caught and logged; other exceptions still close
                // the stream in finally and then reach the caller.
                Console.WriteLine("Failed to serialize. Reason: " + exp.Message);
            }
            finally
            {
                fs.Close();
            }


        }

        /// <summary>
        /// Writes a tab-separated strength summary table: a title line, a header, and one row per
        /// part with mean, deviation, minimum, estimated strength and percentage of design class.
        /// </summary>
        private void OutPutZJJCFormat(String filePathName)
        {
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                // Leading tabs push the title toward the middle columns in a spreadsheet.
                String tmp = "\t\t\t混凝土抗压强度换算值(MPa)";
                sr.WriteLine(tmp);
                tmp = "编号\t构件名称及轴线部位\t设计等级\t龄期(d)\t平均值\t标准差\t最小值\t混凝土抗压强度推定值(MPa)\t达到设计等级(%)";
                sr.WriteLine(tmp);
                // The numbering in the first column starts at 1 and keeps counting across both
                // loops.
                int index = 1;
                foreach(CPartData part in _parts)
                {
                    tmp = index.ToString("N1") + "\t";
                    tmp += part.PartName + "\t";
                    if (part.DesignClass > DesignClass.ECONULL)
                        tmp += part.DesignClass.ToString() + "\t";
                    else
                        tmp += "--\t";
                    tmp += part.Days.ToString() + "\t";
                    tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTArithmeticMean) + "\t";
                    tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTStandardDeviation) + "\t";
                    tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTMinimum) + "\t";
                    tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTStrength) + "\t";
                    String tmp2;
                    // A negative design-class ratio shows "--". Otherwise it is shown as a
                    // percentage with one decimal, so 0.953 becomes "95.3".
                    if (part.DesignClassResult < 0.0)
                        tmp2 = "--";
                    else
                        tmp2 = (part.DesignClassResult * 100.0).ToString("f1");
                    tmp += tmp2;
                    sr.WriteLine(tmp);
                    index++;
                }
                for (int i = 0; i < _batches.Count; ++i)
                {
                    CBatch bth = _batches[i];
                    for (int j = 0; j < bth.PartCount; ++j)
                    {
                        CPartData part = bth.GetPart(j);
                        tmp = index.ToString("N1") + "\t";
                        tmp += part.PartName + "\t";
                        if (part.DesignClass > DesignClass.ECONULL)
                            tmp += part.DesignClass.ToString() + "\t";
                        else
                            tmp += "--\t";
                        tmp += part.Days.ToString() + "\t";
                        tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTArithmeticMean) + "\t";
                        tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTStandardDeviation) + "\t";
                        tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTMinimum) + "\t";
                        tmp += part.GetResultString((int)CPartData.MaskDefinition.EDTStrength) + "\t";
                        String tmp2;
                        if (part.DesignClassResult < 0.0)
                            tmp2 = "--";
                        else
                            tmp2 = (part.DesignClassResult * 100.0).ToString("f1");
                        tmp += tmp2;
                        sr.WriteLine(tmp);
                        index++;
                    }
                }
                sr.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #region 建设检测格式
        /// <summary>
        /// 建设检测格式。
        /// </summary>
        private void OutPutQDHDFormat(String filePathName)
        {
            // Writes a per-part area table, then a batch section with one table per batch listing
            // its member parts. Tabs separate the columns and the file is GB2312.
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                string str = string.Empty;
                // Each part block has a name line, a column header, one row per area, a results
                // header and a results row, followed by two blank lines.
                foreach (CPartData part in _parts)
                {
                    str = "构件名称：\t" + part.PartName;
                    sr.WriteLine(str);
                    str = "测区\t1\t2\t3\t4\t5\t6\t7\t8\t9\t10\t11\t12\t13\t14\t15\t16\t碳化深度\t回弹平均值\t角度测面修正后\t修正量\t强度换算值";
                    sr.WriteLine(str);
                    for (int i = 0; i < part.AreaCount; ++i)
                    {
                        string tmp = string.Empty;
                        CAreaData areaData = part.GetArea(i);
                        // Area rows here are numbered from 0, not from 1 as in the general text
                        // layout.
                        str = i.ToString() + "\t";
                        for (int j = 0; j < 16; ++j)
                        {
                            str += areaData.GetRebondDataAt(j).ToString();
                            str += "\t";
                        }
                        // The carbonation column uses the area's GetAveCarb result with default
                        // double formatting, not a fixed number of decimals.
                        str += areaData.GetAveCarb().ToString() + "\t";
                        // A mean rebound at or below 0.01 counts as missing and shows "--"; N1
                        // writes one decimal with culture grouping.
                        if (areaData.AveVal <= 0.01)
                            tmp = "--";
                        else
                            tmp = areaData.AveVal.ToString("N1");
                        str = str + tmp + "\t";
                        // The corrected value adds the angle and side corrections to the mean; for
                        // example, 36.2 + (-1.5) + 0.0 = 34.7.
                        if (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal <= 0.01)
                            tmp = "--";
                        else
                            tmp = (areaData.AveVal + areaData.AngleModifyVal + areaData.SideModifyVal).ToString("N1");
                        str = str + tmp + "\t";
                        // The pump correction is shown when pumping correction is enabled and the
                        // part has no positive core correction. Otherwise the core correction is
                        // shown, unless it is the NullModify marker or the spec's modify mode is
                        // 0.
                        if (!MyPrj.IsDisablePumpingCorrection() && part.XinModify <= 0.0)
                        {
                            if (Math.Abs(areaData.PumpModifyVal) <= 0.01)
                                tmp = "--";
                            else
                                tmp = areaData.PumpModifyVal.ToString("N1");
                        }
                        else
                        {
                            // In either branch, values too small or marked as absent become "--".
                            if (areaData.XinModifyVal == CPartData.NullModify || MyPrj.GetSpecModifyMode() == 0)
                                tmp = "--";
                            else
                                tmp = areaData.XinModifyVal.ToString("N1");
                        }
                        str = str + tmp + "\t";
                        // A non-positive strength shows "--". The two mask values are replaced by
                        // the part's minimum and maximum strength text, so out-of-range areas
                        // print those strings instead of the mask number.
                        if (areaData.AreaStrength <= 0.0)
                            tmp = "--";
                        else if (areaData.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                            tmp = part.csMinStrength;
                        else if (areaData.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                            tmp = part.csMaxStrength;
                        else
                            tmp = areaData.AreaStrength.ToString("N1");
                        str += tmp;
                        sr.WriteLine(str);
                    }
                    str = "强度计算\t平均值\t标准差\t最小值\t变异系数\t推定值";
                    sr.WriteLine(str);
                    str = "\t" + part.GetResultString((int)CPartData.MaskDefinition.EDTArithmeticMean) + "\t";
                    str = str + part.GetResultString((int)CPartData.MaskDefinition.EDTStandardDeviation) + "\t";
                    str = str + part.GetResultString((int)CPartData.MaskDefinition.EDTMinimum) + "\t";
                    // A negative coefficient of variation marks it as unavailable.
                    if (part.BianYi < 0.0)
                        str += "--\t";
                    else
                        str = str + part.BianYi.ToString("N1") + "\t";
                    str = str + part.GetResultString((int)CPartData.MaskDefinition.EDTStrength) + "\t";
                    sr.WriteLine(str);
                    sr.WriteLine("");
                    sr.WriteLine("");
                }
                // The batch heading with the count appears only when at least one batch exists.
                if (_batches.Count > 0)
                {
                    str = "批量数据" + "\t" + "数量：" + _batches.Count.ToString();
                    sr.WriteLine(str);
                }
                for (int i = 0; i < _batches.Count; ++i)
                {
                    CBatch btPart = _batches[i];
                    String tmp = "--";
                    // The consign date is written in the year-month-day form without leading
                    // zeros, or "--" when unset. Project-level consign and builder details repeat
                    // for each batch.
                    if (MyPrj.ConsignDate.HasValue)
                    {
                        tmp = MyPrj.ConsignDate.Value.ToString("yyyy年M月d日");
                    }
                    str = "委托单位：\t" + MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit) + "\t" +
                       " 委托编号：\t" + MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID) + "\t" +
                       " 委托日期：\t" + tmp;
                    sr.WriteLine(str);
                    str = "工程名称：\t" + MyPrj.PrjName + "\t" +
                      " 建设单位：\t" + MyPrj.GetBasicString((int)CProject.PrjInfo.EITBuilderUnit) + "\t" +
                      " 施工单位：\t" + MyPrj.GetBasicString((int)CProject.PrjInfo.EITBuildUnit);
                    sr.WriteLine(str);
                    str = "结构部位\t检测类别\t测区数\t设计等级\t龄期（天）\t碳化MAX\t输送方式\t平均值\t标准差\t最小值\t推定值\t设计等级\t";
                    sr.WriteLine(str);

                    // Each member part becomes one row: name, a fixed "member" type word, area
                    // count, design class, age, maximum carbonation, pumping type, and the four
                    // results.
                    for (int j = 0; j < btPart.PartCount; ++j)
                    {
                        CPartData part = btPart.GetPart(j);
                        str = part.PartName + "\t";
                        str += "构件\t";
                        str = str + part.AreaCount.ToString() + "\t";
                        if (part.DesignClass == DesignClass.ECONULL)
                            tmp = "--\t";
                        else
                            tmp = part.DesignClass.ToString() + "\t";
                        str += tmp;
                        if (part.Days < 0)
                            tmp = "--\t";
                        else
                            tmp = part.Days.ToString() + "\t";
                        str += tmp;
                        if (part.CarbMax < 0.0)
                            tmp = "--\t";
                        else
                            tmp = part.CarbMax.ToString() + "\t";
                        str += tmp;
                        // The conveying column holds a text word for pumped or not pumped instead
                        // of a 1/0 flag.
                        if (part.IsPump)
                        {
                            tmp = "泵送\t";
                        }
                        else
                        {
                            tmp = "非泵送\t";
                        }
                        str += tmp;
                        str = str + part.GetResultString((int)CPartData.MaskDefinition.EDTArithmeticMean) + "\t";
                        str = str + part.GetResultString((int)CPartData.MaskDefinition.EDTStandardDeviation) + "\t";
                        str = str + part.GetResultString((int)CPartData.MaskDefinition.EDTMinimum) + "\t";
                        str = str + part.GetResultString((int)CPartData.MaskDefinition.EDTStrength) + "\t";
                        // The design-class ratio here is written raw, without the ×100 scaling
                        // used in the summary table.
                        if (part.DesignClassResult < 0.0)
                            tmp = "--\t";
                        else
                            tmp = part.DesignClassResult.ToString();
                        str += tmp;
                        sr.WriteLine(str);
                    }
                    sr.WriteLine("");
                    sr.WriteLine("");
                }
                sr.Close();
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 浙江台州玉环格式
        /// </summary>
        /// <param name="filePathName"></param>
        private void OutPutYuHuanFormat(String filePathName)
        {
            // Follows the general text layout with these differences: the sensor line repeats the
            // instrument number, the standard deviation is not replaced, and carbonation rows
            // always use the single-average form.
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                string str = string.Empty;

                if (_parts.Count > 0)
                {
                    CPartData pt = _parts[0];
                    str = pt.GetStrings((int)CPartData.Element.EItPrinter);
                    sr.WriteLine("仪器编号：\t" + str);

                    str = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    if (pt.ImportTime.HasValue)
                    {
                        str = pt.ImportTime.Value.ToString("yyyy-MM-dd HH:mm");
                    }
                    sr.WriteLine("导入时间：\t" + str);
                }
                sr.WriteLine("构件总数：\t" + _parts.Count.ToString());
                int index = 0;
                foreach (CPartData part in _parts)
                {
                    sr.WriteLine("");
                    sr.WriteLine("构件:\t{0:D3}", index++);
                    // The per-part sensor line reads the printer element, the same source as the
                    // instrument number in the header.
                    str = part.GetStrings((int)CPartData.Element.EItPrinter);
                    sr.WriteLine("传感器编号：\t" + str);
                    sr.WriteLine("委托单位：\t{0}\t委托编号：{1}", MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit), MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID));
                    sr.WriteLine("工程名称：\t" + part.PrjName);
                    sr.WriteLine("构件名称：\t{0}\t构件编号：{1}", part.PartName, part.PartID);

                    String tmpStr = String.Empty;
                    if (!part.TestTime.HasValue)
                        part.TestTime = System.DateTime.Now;
                    tmpStr = String.Format("检测时间：\t{0}\t", part.TestTime.Value.ToString("yyyy-MM-dd HH:mm"));

                    String tmpStr1 = String.Empty;
                    if (!part.PourTime.HasValue)
                        part.PourTime = System.DateTime.Now;
                    tmpStr1 = String.Format("浇筑日期：\t{0}\t", part.PourTime.Value.ToString("yyyy-MM-dd"));
                    sr.WriteLine(tmpStr + tmpStr1 + "龄期：\t{0}", part.Days);

                    //store designclass
                    if (part.DesignClass != DesignClass.ECONULL)
                        sr.WriteLine("砼设计等级：\t{0}", part.DesignClass.ToString());
                    else
                        sr.WriteLine("砼设计等级：\t--");

                    // The parameter line matches the general layout: degrees, side integer, pump
                    // flag, and calculation mode.
                    sr.WriteLine("检测参数：\t{0}\t{1}\t{2}\t{3}", _parsingAngle(part.SideState.angle), (int)part.SideState.side, part.IsPump ? 1 : 0, part.CalMode);

                    // The standard deviation is written as returned, so a part without results
                    // keeps its "--" here.
                    sr.WriteLine("构件强度(MPa)：\t{0}\t{1}\t{2}\t{3}",
                        part.GetResultString((int)CPartData.MaskDefinition.EDTStrength),
                        part.GetResultString((int)CPartData.MaskDefinition.EDTStandardDeviation),
                        part.GetResultString((int)CPartData.MaskDefinition.EDTArithmeticMean),
                        part.GetResultString((int)CPartData.MaskDefinition.EDTMinimum));
                    sr.WriteLine("测区数：\t{0}\t{1}", part.AreaCount.ToString(), part.AreaCount.ToString());
                    sr.WriteLine("每测区弹击次数\t{0}", 16);
                    sr.WriteLine("回弹数据：");
                    str = null;
                    for (int i = 0; i < part.AreaCount; ++i)
                    {
                        str = String.Format("{0,2}", i + 1);
                        for (int j = 0; j < 16; ++j)
                        {
                            str += "\t";
                            str += part.GetArea(i).GetRebondDataAt(j).ToString();
                        }
                        sr.WriteLine(str);
                    }

                    tmpStr = "--";
                    tmpStr1 = "--";
                    if (part.CarbAve > 0.0)
                    {
                        tmpStr = String.Format("{0}", (int)(part.CarbAve * 10));
                    }
                    if (part.CarbMax > 0.0)
                    {
                        tmpStr1 = String.Format("{0}", (int)(part.CarbMax * 10));
                    }
                    str = String.Format("构件碳化深度：\t{0,2}\t{1,2}\t{2:D2}", tmpStr, tmpStr1, 
                        part.PartEva == PartEvaluation.EPEPartWorkingArea ? 1 : 0);
                    sr.WriteLine(str);

                    // Fixed at 1, so the three-reading branch below never runs and every area row
                    // carries only its scaled average, for example 0.75 written as 75.
                    int carbCount = 1;
                    sr.WriteLine("碳化深度数据：\t{0:D2}", carbCount);
                    for (int i = 0; i < part.AreaCount; ++i)
                    {

                        // This test always fails while carbCount is 1, so only the average branch
                        // is used.
                        if (carbCount == 3)
                        {
                            int data1 = (int)(part.GetArea(i).GetCarbDataAt(0) * 100);
                            int data2 = (int)(part.GetArea(i).GetCarbDataAt(1) * 100);
                            int data3 = (int)(part.GetArea(i).GetCarbDataAt(2) * 100);
                            sr.WriteLine("{0,2}\t{1}\t{2}\t{3}",
                                i + 1,
                                data1 < 1 ? "--" : data1.ToString(),
                                data2 < 1 ? "--" : data2.ToString(),
                                data3 < 1 ? "--" : data3.ToString());
                        }

                        else
                        {
                            int data1 = (int)(part.GetArea(i).CarbAveVal * 100);
                            sr.WriteLine("{0,2}\t{1}",
                                i + 1,
                                data1 < 1 ? "--" : data1.ToString());
                        }

                    }
                }
                sr.WriteLine("");
                sr.WriteLine("批量总数：\t{0}", _batches.Count);
                index = 0;
                foreach (CBatch patch in _batches)
                {
                    sr.WriteLine("");
                    sr.WriteLine("批量:\t{0:D3}", index++);
                    sr.WriteLine("委托单位：\t{0}\t委托编号：{1}", MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit), MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID));
                    sr.WriteLine("工程名称：\t" + patch.PrjName);
                    sr.WriteLine("构件名称：\t{0}\t构件编号：{1}", patch.Name, patch.ID);

                    String tmpStr = String.Empty;
                    if (!patch.TestTime.HasValue)
                        patch.TestTime = System.DateTime.Now;
                    tmpStr = String.Format("检测时间：\t{0}\t", patch.TestTime.Value.ToString("yyyy-MM-dd HH:mm"));

                    String tmpStr1 = String.Empty;
                    if (!patch.PourTime.HasValue)
                        patch.PourTime = System.DateTime.Now;
                    tmpStr1 = String.Format("浇筑日期：\t{0}\t", patch.PourTime.Value.ToString("yyyy-MM-dd"));
                    sr.WriteLine(tmpStr + tmpStr1 + "龄期：\t{0}", patch.Days);

                    //store designclass
                    if (patch.BatchDesignClass != BatchDesignClass.BDCNULL)
                        sr.WriteLine("砼设计等级：\t{0}", patch.BatchDesignClass.ToString());
                    else
                        sr.WriteLine("砼设计等级：\t--");

                    sr.WriteLine("批量度(MPa)：\t{0}\t{1}\t{2}\t{3}",
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEBatchStrength),
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEStandardDeviation),
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEArithmeticMean),
                        patch.GetResultString((int)CBatch.MaskDefinition.EBEMinimum));
                    sr.WriteLine("测区总数：\t{0}", patch.AreaCount);

                    double val = patch.AreaMaxCarb * 100;
                    if (val >= 0.0)
                        sr.WriteLine("最大碳化深度：\t{0,2}", val);
                    else
                        sr.WriteLine("最大碳化深度：\t--");
                    int partCount = patch.PartCount;
                    sr.WriteLine("构件构成：\t{0,2}", partCount);

                    for (int i = 0; i < partCount; ++i)
                    {
                        CPartData part = patch.GetPart(i);
                        sr.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}(MPa)\n", part.PartID, part.PartID, part.PartName, part.AreaCount, part.GetResultString((int)CPartData.MaskDefinition.EDTStrength));
                    }
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("Failed to serialize. Reason: " + exp.Message);
            }
            finally
            {
                sr.Close(); fs.Close();
            }
        }

        /// <summary>
        /// 回弹工程
        /// </summary>
        /// <param name="filePathName"></param>
        private void OutPutBYELAFormat(String filePathName)
        {
            // Builds an ExportFile object from the attached project's parts and lets it write the
            // file. Any exception is printed to the console and not rethrown.
            try
            {
                // The organization fields come from the BaseUnitTable static values, and the
                // specification number comes from the project's spec name.
                ExportElaFile.ExportFile ef = new ExportElaFile.ExportFile();
                ef.SetOrganizationName(BaseUnitTable.Field_Name);
                ef.SetOrganizationAddr(BaseUnitTable.Field_Add);
                ef.SetTelephonNumber(BaseUnitTable.Field_Phone);
                ef.SetPostNumber(BaseUnitTable.Field_Zip);
                ef.SetSpecificationNo(MyPrj.GetSpecName((int)DefConst.SpecIndex.ENSpecClass));
                // The angle enum's integer value is used as an index into this degree table, so
                // the table's order must follow the enum's declaration order, and an enum value of
                // 9 or more would throw IndexOutOfRangeException.
                int[] angle = new int[9] { 90, 60, 45, 30, 0, -30, -45, -60, -90 };
                for (int i = 0; i < MyPrj.PartCount; ++i)
                {
                    CPartData pd = MyPrj.GetPartAt(i);
                    ExportElaFile.TempPartData t_pd = new ExportElaFile.TempPartData();
                    if (i == 0)
                        ef.SetTesterSN(pd.GetStrings((int)CPartData.Element.EItPrinter));
                    t_pd.SetPartName(pd.PartName);
                    t_pd.SetPartID(pd.PartID);
                    // Unlike _parsingAngle, this lookup depends on enum ordinals rather than named
                    // cases.
                    t_pd.SetAngle(angle[(int)pd.SideState.angle]);
                    t_pd.SetEnviroment((int)pd.SideState.enviroment);
                    t_pd.SetSide((int)pd.SideState.side);
                    t_pd.SetSurface((int)pd.SideState.surface);
                    t_pd.SetPumpingStatus(pd.IsPump ? 1 : 0);
                    if (pd.AreaCount >= 0)
                    {
                        t_pd.SetCarbTestCount(pd.GetArea(0).CarbCount);
                    }
                    t_pd.SetProjectName(MyPrj.PrjName);
                    // TestTime.Value throws when the test time is unset, and the catch below then
                    // abandons the whole export.
                    DateTime _today = pd.TestTime.Value.ToUniversalTime();
                    DateTime _1970 = new DateTime(1970, 1, 1, 0, 0, 0);
                    // Ticks are 100 ns, so dividing by 10,000,000 gives whole seconds since
                    // 1970-01-01; for example, one day after the epoch gives 864,000,000,000
                    // ticks, which is 86,400 seconds.
                    long lt = (_today - _1970).Ticks / 10000000;
                    t_pd.SetTestTime(lt);
                    t_pd.SetDeviceSN(pd.GetStrings((int)CPartData.Element.EItTestManID));
                    // Parts made in the program have an empty calibration value, written as 0;
                    // Convert.ToInt32 throws FormatException on other non-numeric text.
                    string lvding = pd.GetStrings((int)CPartData.Element.EITConstructPartLvding);
                    t_pd.SetLvding(String.IsNullOrEmpty(lvding) ? 0 : System.Convert.ToInt32(lvding));
                    t_pd.SetID(i);
                    t_pd.SetAreaCount(pd.AreaCount);
                    for (int j = 0; j < pd.AreaCount; j++)
                    {
                        CAreaData areaData = pd.GetArea(j);
                        // Sixteen readings per area. Each is cast to byte, which keeps only the
                        // low 8 bits in the default unchecked context.
                        for (int k = 0; k < 16; k++)
                        {
                            // Readings are appended in area order, so a reader splits them into
                            // groups of 16 using the area count.
                            t_pd.AddRebound((byte)areaData.GetRebondDataAt(k));
                        }
                        for (int k = 0; k < areaData.CarbCount; ++k)
                        {
                            // The number of depth values per area follows that area's own count,
                            // and each depth is scaled by 100 and truncated, so 1.25 becomes 125.
                            t_pd.AddCaronizition((int)(100 * areaData.GetCarbDataAt(k)));
                        }
                    }
                    ef.AddPartData(t_pd);
                }

                // The file is written only after every part is added, so a failure part-way writes
                // nothing from this method.
                ef.SaveFile(filePathName);
            }
            catch (Exception exp)
            {
                // Errors are only printed to the console; the caller gets no exception.
                Console.WriteLine(exp.Message);
            }
        }

        /// <summary>
        /// 舟山普陀格式
        /// </summary>
        private void OutPutZSPTTxtFormat(String filePathName)
        {
            // Writes a short text header block for each collected report: unit name, report title,
            // consign line, project and report number, and witness and report date.
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                string str = string.Empty;
                // Only the report ID and report date come from each report; the other fields
                // repeat project-level values, so blocks for different reports differ only in
                // those two.
                foreach (CReport report in _reports)
                {
                    
                    // The first line of each block is the unit name held in
                    // BaseUnitTable.Field_Name.
                    sr.WriteLine(BaseUnitTable.Field_Name);
                    sr.WriteLine("混凝土抗压强度检测报告");
                    sr.WriteLine("委托单位：\t{0}\t委托编号：\t{1}", MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit), MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID));
                    sr.WriteLine("工程名称：\t{0}\t报告编号：\t{1}", MyPrj.PrjName, report.ReportID);
                    // The report date uses a zero-padded year-month-day form, or "--" when unset.
                    str = "--";
                    if (report.ReportDate.HasValue)
                    {
                        str = report.ReportDate.Value.ToString("yyyy年MM月dd日");
                    }
                    sr.WriteLine("见证人：\t{0}\t报告日期：{1}", MyPrj.GetBasicString((int)CProject.PrjInfo.EITEviWitness), str);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("Failed to serialize. Reason: " + exp.Message);
            }
            finally
            {
                sr.Close(); fs.Close();
            }
        }

        /// <summary>
        /// Writes the character count as a 4-byte int and then BinaryWriter's own length-prefixed
        /// string, so every text field carries two length prefixes. A null string throws
        /// NullReferenceException at Length.
        /// </summary>
        void WriteBiaoDianString(BinaryWriter bw, string str)
        {
            // The count is in UTF-16 characters, not bytes, so a reader must not use it to skip
            // over the encoded text.
            bw.Write(str.Length);
            bw.Write(str);
        }

        /// <summary>
        /// Writes a binary layout through BinaryWriter: an optional header, a part count, and part
        /// records; then an end-marker string, a batch count, and batch records. Integers are
        /// 4-byte little-endian, and decimal values are scaled and truncated to int.
        /// </summary>
        private void OutPutSXBiaoDianFormat(String filePathName)
        {
            FileStream fs = new FileStream(filePathName, FileMode.Create, FileAccess.Write);
            // BinaryWriter with no encoding given uses UTF-8 for its strings, not the GB2312 used
            // by the text writers.
            BinaryWriter sw = new BinaryWriter(fs);
            try
            {
                string str = string.Empty;
                // The instrument number and import time are written only when parts exist. A
                // reader must therefore know the list is not empty before expecting them, because
                // the part count comes after.
                if (_parts.Count > 0)
                {
                    CPartData pt = _parts[0];
                    str = pt.GetStrings((int)CPartData.Element.EItPrinter);
                    WriteBiaoDianString(sw, str);

                    str = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    if (pt.ImportTime.HasValue)
                    {
                        str = pt.ImportTime.Value.ToString("yyyy-MM-dd HH:mm");
                    }
                    WriteBiaoDianString(sw, str);
                }
                // The part count always follows the optional header.
                sw.Write(_parts.Count);
                sw.Flush();
                foreach (CPartData part in _parts)
                {
                    // The consigning unit and number from the project lead every part record; a
                    // null value throws inside WriteBiaoDianString.
                    str = MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit);
                    WriteBiaoDianString(sw, str);
                    str = MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID);
                    WriteBiaoDianString(sw, str);
                    str = part.PrjName;
                    WriteBiaoDianString(sw, str);
                    // The last three characters: the number of "001" and of "M001" alike.
                    str = part.PartID.Substring(part.PartID.Length - 3);
                    WriteBiaoDianString(sw, str);
                    str = part.PartName;
                    WriteBiaoDianString(sw, str);
                    // The labels and tabs are stored as part of the string. Value throws when a
                    // date is unset, because no fill-in with now happens here.
                    str = String.Format("检测时间：\t{0}\t", part.TestTime.Value.ToString("yyyy-MM-dd HH:mm"));
                    WriteBiaoDianString(sw, str);
                    str = String.Format("浇筑日期：\t{0}\t", part.PourTime.Value.ToString("yyyy-MM-dd"));
                    WriteBiaoDianString(sw, str);
                    // Age, then the design class text or "--", then angle degrees, side, pump
                    // flag, and calculation mode as ints.
                    sw.Write(part.Days);
                    if (part.DesignClass != DesignClass.ECONULL)
                        str = part.DesignClass.ToString();
                    else
                        str = "--";
                    WriteBiaoDianString(sw, str);
                    // Uses the same degree mapping as the general text layout.
                    sw.Write(_parsingAngle(part.SideState.angle));
                    sw.Write((int)part.SideState.side);
                    sw.Write(part.IsPump ? 1 : 0);
                    sw.Write(part.CalMode);
                    // Strength, mean and minimum are scaled by 10 and the deviation by 100; for
                    // example, strength 32.46 becomes 324 and deviation 3.217 becomes 321.
                    sw.Write((int)(part.PartStren * 10));
                    sw.Write((int)(part.PartSD * 100));
                    sw.Write((int)(part.PartAve * 10));
                    sw.Write((int)(part.PartMin * 10));
                    // The area count is written twice, then 16 for the readings per area, so the
                    // reading block holds AreaCount × 16 ints.
                    sw.Write(part.AreaCount);
                    sw.Write(part.AreaCount);
                    sw.Write(16);
                    // Readings go area by area, 16 each, with no separators.
                    for (int i = 0; i < part.AreaCount; ++i)
                    {
                        for (int j = 0; j < 16; ++j)
                        {
                            int data = part.GetArea(i).GetRebondDataAt(j);
                            sw.Write(data);
                        }
                    }
                    // Mean and maximum carbonation are scaled by 10 and truncated, with -1 meaning
                    // negative (unset); 2.37 becomes 23.
                    if (part.CarbAve >= 0)
                        sw.Write((int)(part.CarbAve * 10));
                    else
                        sw.Write(-1);
                    if (part.CarbMax >= 0)
                        sw.Write((int)(part.CarbMax * 10));
                    else
                        sw.Write(-1);

                    sw.Write(part.PartEva == PartEvaluation.EPEPartWorkingArea ? 1 : 0);

                    // The first area's reading count is used for every area, and it is written so
                    // a reader can size the depth block as AreaCount × carbCount.
                    int carbCount = part.GetArea(0).CarbCount;
                    sw.Write(carbCount);
                    sw.Flush();
                    // Each depth is scaled by 100 and truncated; any negative result is normalized
                    // to -1.
                    for (int i = 0; i < part.AreaCount; ++i)
                    {
                        for (int j = 0; j < carbCount; ++j)
                        {
                            // For example, a depth of 1.256 is written as 125.
                            int data = (int)(part.GetArea(i).GetCarbDataAt(j) * 100);
                            if (data < 0) data = -1;
                            sw.Write(data);
                        }
                    }
                    sw.Flush();
                }
                // The marker string separates the parts section from the batches section.
                str = "PARTSEND";
                WriteBiaoDianString(sw, str);
                // The batch count follows the marker even when it is zero.
                sw.Write(_batches.Count);
                sw.Flush();
                foreach (CBatch batch in _batches)
                {
                    str = MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignUnit);
                    WriteBiaoDianString(sw, str);
                    str = MyPrj.GetBasicString((int)CProject.PrjInfo.EITConsignID);
                    WriteBiaoDianString(sw, str);
                    str = batch.PrjName;
                    WriteBiaoDianString(sw, str);
                    str = batch.Name;
                    WriteBiaoDianString(sw, str);
                    str = String.Format("检测时间：\t{0}\t", batch.TestTime.Value.ToString("yyyy-MM-dd HH:mm"));
                    WriteBiaoDianString(sw, str);
                    str = String.Format("浇筑日期：\t{0}\t", batch.PourTime.Value.ToString("yyyy-MM-dd"));
                    WriteBiaoDianString(sw, str);
                    sw.Write(batch.Days);
                    if (batch.BatchDesignClass != BatchDesignClass.BDCNULL)
                        str = batch.BatchDesignClass.ToString();
                    else
                        str = "--";
                    WriteBiaoDianString(sw, str);
                    // Batch results use the same scales as parts: strength, mean and minimum ×10,
                    // deviation ×100.
                    sw.Write((int)(batch.BatchStrenVal * 10));
                    sw.Write((int)(batch.BatchStandardDeviation * 100));
                    sw.Write((int)(batch.BatchAve * 10));
                    sw.Write((int)(batch.BatchMin * 10));
                    sw.Write(batch.AreaCount);
                    sw.Write((int)(batch.AreaMaxCarb * 10));

                    // Each member part is written as its ID, name, area count, and whole-number
                    // strength.
                    int partCount = batch.PartCount;
                    sw.Write(partCount);
                    for (int i = 0; i < partCount; ++i)
                    {
                        CPartData part = batch.GetPart(i);
                        str = part.PartID;
                        WriteBiaoDianString(sw, str);
                        str = part.PartName;
                        WriteBiaoDianString(sw, str);
                        sw.Write(part.AreaCount);
                        // Part strength is truncated to an int with no scaling here, so 32.46
                        // becomes 32.
                        sw.Write((int)part.PartStren);
                    }
                    sw.Flush();
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and the stream is closed in finally, which leaves a
                // truncated file that a reader would find ends early.
                Console.WriteLine("Failed to serialize. Reason: " + exp.Message);
            }
            finally
            {
                sw.Close(); fs.Close();
            }
        }

        /// <summary>
        /// Creates a spreadsheet from the macro template in StartupPath and writes the project and
        /// the collected parts into it.
        /// </summary>
        private void OutPutXSXFExcelFormat(String filePathName)
        {
            // The template path is built by joining with a backslash, so StartupPath must be set
            // first.
            ExcelController _excel = new ExcelController(StartupPath + "\\ModelFormat.xltm");
            try
            {
                _excel.CreateFile(filePathName);
                _excel.WritePart(MyPrj, _parts);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The controller is closed in finally, so a failed write still releases it before
                // the exception reaches the caller.
                _excel.Close();
            }

        }

        /// <summary>
        /// Writes only the instrument number and import time from the first part, when one exists,
        /// followed by the part count.
        /// </summary>
        private void OutPutCHNJianCeFormat(String filePathName)
        {
            FileStream fs = new FileStream(FilePathName, FileMode.Create, FileAccess.Write);
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {
                string str = string.Empty;

                if (_parts.Count > 0)
                {
                    CPartData pt = _parts[0];
                    str = pt.GetStrings((int)CPartData.Element.EItPrinter);
                    sr.WriteLine("仪器编号：\t" + str);

                    str = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    if (pt.ImportTime.HasValue)
                    {
                        str = pt.ImportTime.Value.ToString("yyyy-MM-dd HH:mm");
                    }
                    sr.WriteLine("导入时间：\t" + str);
                }
                // Unlike the general layout, the count is written as a bare number with no label.
                sr.WriteLine(_parts.Count.ToString());

            }
            catch (Exception exp)
            {
                Console.WriteLine("Failed to serialize. Reason: " + exp.Message);
            }
            finally
            {
                sr.Close(); fs.Close();
            }
        }
        #endregion
    }

}
