/*
 * Reads a strength tester's binary data file into lists of parts, batches, reports and project
 * records, then hands these to a CProject. ReadFile checks the first three bytes to choose a
 * reader. ReadOldFile reads GB2312 length-prefixed strings and a long fixed series of sections.
 * ReadPDAFile reads a shorter Unicode layout that holds only parts. Both readers clear the shared
 * lists first and fill them in file order, because later batch and report records refer to parts
 * and batches by list position. After a read, FillProject, SetProjectInfor, SetSpec and
 * GetProjectName copy the results into a project.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DataModule;
using DataProcessModule;

namespace VersionModule
{
    /// <summary>
    /// Keeps the results of the last read in its fields, and each read replaces them. The getters,
    /// FillProject and SetProjectInfor all work on whatever the last read left behind.
    /// </summary>
    public class ElaVersion:VersionConversion
    {
        /// <summary>
        /// Parts in file order. Batch and report records in the older format pick parts by
        /// zero-based index into this list, so nothing may be inserted or removed between reading
        /// parts and reading those records.
        /// </summary>
        List<CPartData> m_arrPartdata = new List<CPartData>(); 
        /// <summary>
        /// Batches in file order, which report records index in the same way.
        /// </summary>
        List<CBatch> m_arrBatch = new List<CBatch>();
        List<CReport> m_arrReport = new List<CReport>();
        /// <summary>
        /// The older format keeps one record per distinct non-empty project name, while the
        /// handheld format keeps one per part. SetProjectInfor and GetProjectName use only the
        /// first entry.
        /// </summary>
        public List<STRUCTPROJECT> m_arrStuPoj = new List<STRUCTPROJECT>();

        /// <summary>
        /// Set only by the settings block at the end of an older-format file. It stays empty after
        /// a handheld read and after any read without that block.
        /// </summary>
        public string SpecificationName = "";

        public ElaVersion()
        {
            ClearAllReadInfor();
        }

        /// <summary>
        /// Returns true only when the file's first three bytes are 0xFF, 0xFE, 0xFF.
        /// ReadStringUnicode later skips those same three bytes in front of each string of a
        /// handheld file.
        /// </summary>
        public bool IsPDAFile(string FileName)
        {
            try
            {
                FileStream f = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                using (BinaryReader br = new BinaryReader(f, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    byte[] bFlag = br.ReadBytes(3);
                    f.Close();
                    f.Dispose();
                    if (bFlag[0] == 0xFF && bFlag[1] == 0xFE && bFlag[2] == 0xFF)
                        return true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as not handheld, so the file goes to
                // ReadOldFile. This covers a file that cannot be opened, or one shorter than three
                // bytes, where ReadBytes returns a shorter array and the index check throws.
                Console.WriteLine("Failed to IsPDAFile. Reason: " + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Matches names exactly and case-sensitively. Without loaded parts it returns false
        /// without scanning. ReadOldFile calls it only after adding the current part, so the loop
        /// does run there.
        /// </summary>
        bool IsExist(string prjName)
        {
            if (m_arrPartdata != null && m_arrPartdata.Count > 0)
            {
                foreach (STRUCTPROJECT stuPrj in m_arrStuPoj)
                {
                    if (prjName == stuPrj.Prj_Name)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True only when parts are loaded and at least one project record carries a non-empty
        /// name.
        /// </summary>
        public bool IsExistPrjName()
        {
            if (m_arrPartdata != null && m_arrPartdata.Count > 0)
            {
                foreach (STRUCTPROJECT stuPrj in m_arrStuPoj)
                {
                    if (!string.IsNullOrEmpty(stuPrj.Prj_Name))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the older format as a fixed series of sections: header, parts, deleted parts,
        /// batches, deleted batches, reports, optional blocks, a skipped record list and, from main
        /// version 3, a settings block. Every section must be consumed in order, even the discarded
        /// ones, because nothing in the stream marks where a section starts.
        /// </summary>
        public void ReadOldFile(string FileName)
        {
            try
            {
                // Empties all lists so that a second read does not append to the first.
                ClearAllReadInfor();
                FileStream f = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                // BinaryReader.ReadString reads a 7-bit encoded byte length followed by that many
                // bytes, decoded here as GB2312.
                using (BinaryReader br = new BinaryReader(f, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    string strFlag = "";
                    // The header holds a format flag, a main and a second version, the carbonation
                    // specification text and a save time. Only the main version changes how later
                    // fields are read.
                    strFlag = br.ReadString();
                    int nMainVer = br.ReadUInt16();
                    int nSecondVer = br.ReadUInt16();
                    string strCarbSpec = br.ReadString();
                    // ReadTime consumes 4 bytes, or 12 bytes from main version 5 onwards.
                    var stime = ReadTime(nMainVer, br);
                    strFlag = br.ReadString();
                    int nPartCount = br.ReadUInt16();
                    for (int nIndex = 0; nIndex < nPartCount; nIndex++)
                    {
                        CPartData part = new CPartData();
                        STRUCTPROJECT stuProject = new STRUCTPROJECT();

                        // This name and area count are used only to pick the carbonation width
                        // below. The part name comes from the string parameters.
                        string strPartName = br.ReadString();
                        int nAreCount = br.ReadUInt16();
                        List<byte> arrRebound = new List<byte>();
                        // Sixteen rebound bytes per area, with all areas stored back to back.
                        arrRebound = ReadByteType(br);

                        // An area count below 200 means carbonation is stored as one byte per
                        // reading in tenths. Otherwise each reading is a 16-bit word in
                        // hundredths.
                        if (nAreCount < 200)
                        {
                            List<byte> arrCarbRaw = new List<byte>();
                            arrCarbRaw = ReadByteType(br);
                            // If either list is empty, the part gets no areas at all.
                            if (arrRebound.Count > 0 && arrCarbRaw.Count > 0)
                            {
                                // The area count is the rebound bytes divided by 16, and any
                                // remainder is dropped. For example, 160 bytes give 10 areas.
                                for (int nCouut = 0; nCouut < arrRebound.Count / 16; nCouut++)
                                {
                                    CAreaData area = new CAreaData();
                                    for (int n = 0; n < 16; n++)
                                    {
                                        area.AddRebound(arrRebound[16 * nCouut + n]);
                                    }
                                    // Readings per area come from the totals: 10 areas with 30
                                    // carbonation bytes give 3, and with 10 bytes give 1. Any
                                    // other ratio leaves carbonation unset, but the area is still
                                    // added.
                                    area.CarbCount = arrCarbRaw.Count / (arrRebound.Count / 16);
                                    if (area.CarbCount == 1)
                                    {
                                        // A byte value of 255 marks a missing reading, and the
                                        // area's carbonation is cleared.
                                        if (arrCarbRaw[nCouut] == 255)
                                        {
                                            area.ClearCarb();
                                        }
                                        else
                                        {
                                            // Stored in tenths, so a byte of 25 becomes 2.5 for
                                            // both the average and the first reading.
                                            area.CarbAveVal = arrCarbRaw[nCouut] * 0.1;
                                            area.SetCarbDataAt(0, arrCarbRaw[nCouut] * 0.1);
                                        }
                                    }
                                    else if (area.CarbCount == 3)
                                    {
                                        if (arrCarbRaw[3 * nCouut] == 255)
                                        {
                                            area.ClearCarb();
                                        }
                                        else
                                        {
                                            // Area n takes bytes 3n, 3n+1 and 3n+2, so area 2 uses
                                            // bytes 6, 7 and 8, each scaled to tenths.
                                            area.SetCarbDataAt(0, arrCarbRaw[3 * nCouut] * 0.1);
                                            area.SetCarbDataAt(1, arrCarbRaw[3 * nCouut + 1] * 0.1);
                                            area.SetCarbDataAt(2, arrCarbRaw[3 * nCouut + 2] * 0.1);
                                        }
                                    }
                                    part.AddArea(area);
                                }
                            }
                        }
                        else
                        {
                            // The word format uses the same grouping but has no 255 marker and a
                            // scale of hundredths, so a stored 250 becomes 2.5.
                            List<ushort> arrCarbRaw = new List<ushort>();
                            arrCarbRaw = ReadWordType(br);
                            if (arrRebound.Count > 0 && arrCarbRaw.Count > 0)
                            {
                                for (int nCouut = 0; nCouut < arrRebound.Count / 16; nCouut++)
                                {
                                    CAreaData area = new CAreaData();
                                    for (int n = 0; n < 16; n++)
                                    {
                                        area.AddRebound(arrRebound[16 * nCouut + n]);
                                    }
                                    // Same ratio rule as above: total readings divided by the
                                    // number of areas.
                                    area.CarbCount = arrCarbRaw.Count / (arrRebound.Count / 16);
                                    if (area.CarbCount == 1)
                                    {
                                        area.CarbAveVal = arrCarbRaw[nCouut] * 0.01;
                                        area.SetCarbDataAt(0, arrCarbRaw[nCouut] * 0.01);
                                    }
                                    else if (area.CarbCount == 3)
                                    {
                                        area.SetCarbDataAt(0, arrCarbRaw[3 * nCouut] * 0.01);
                                        area.SetCarbDataAt(1, arrCarbRaw[3 * nCouut + 1] * 0.01);
                                        area.SetCarbDataAt(2, arrCarbRaw[3 * nCouut + 2] * 0.01);
                                    }
                                    part.AddArea(area);
                                }
                            }
                        }

                        List<string> stringParam = new List<string>();
                        // Positional string parameters. GetStringFromListStr returns an empty
                        // string past the end, so shorter lists leave the later fields empty.
                        stringParam = ReadStringType(br);
                        // This name is set again below, once the numeric parameters are read.
                        part.PartName = GetStringFromListStr(3, stringParam);
                        part.SetPersons(0, GetStringFromListStr(6, stringParam));
                        part.SetPersons(1, GetStringFromListStr(7, stringParam));
                        part.SetPersons(2, GetStringFromListStr(8, stringParam));
                        part.SetPersons(3, GetStringFromListStr(34, stringParam));
                        part.SetPersons(4, GetStringFromListStr(29, stringParam));
                        part.SetPersons(5, GetStringFromListStr(26, stringParam));
                        part.SetPersons(6, GetStringFromListStr(38, stringParam));
                        part.SetStrings(0, GetStringFromListStr(36, stringParam));
                        part.SetStrings(1, GetStringFromListStr(16, stringParam));
                        part.SetStrings(2, GetStringFromListStr(13, stringParam));
                        part.SetStrings(3, GetStringFromListStr(12, stringParam));
                        part.SetStrings(4, GetStringFromListStr(15, stringParam));
                        part.SetStrings(5, GetStringFromListStr(21, stringParam));
                        part.SetStrings(6, GetStringFromListStr(11, stringParam));
                        part.SetStrings(7, GetStringFromListStr(37, stringParam));
                        part.SetStrings(8, GetStringFromListStr(22, stringParam));
                        part.SetStrings(9, GetStringFromListStr(14, stringParam));
                        // Slot 10 takes the file-wide carbonation specification from the header,
                        // which is the same for every part.
                        part.SetStrings(10, strCarbSpec);
                        // Only main version 5 stores slot 11 in the file. Every other version gets
                        // a fixed text.
                        if (nMainVer == 5)
                            part.SetStrings(11, GetStringFromListStr(41, stringParam));
                        else
                            part.SetStrings(11, "BY2002HT");
                        // Slot 12 always receives the same fixed text, whatever the file holds.
                        part.SetStrings(12, "舟山市博远科技开发有限公司");
                        part.SetStrings(18, GetStringFromListStr(39, stringParam));
                        part.SetStrings(19, GetStringFromListStr(23, stringParam));
                        part.SetStrings(20, GetStringFromListStr(9, stringParam));

                        // Project details repeat with every part. Below, a record is kept only for
                        // a non-empty name not already in the list.
                        stuProject.Prj_Name = GetStringFromListStr(4, stringParam);
                        stuProject.Entrust_Unit = GetStringFromListStr(1, stringParam);
                        stuProject.Entrust_SN = GetStringFromListStr(2, stringParam);
                        stuProject.Design_Unit = GetStringFromListStr(17, stringParam);
                        // String index 9 feeds both this field and part string slot 20.
                        stuProject.Build_Unit = GetStringFromListStr(9, stringParam);
                        stuProject.Witness_Unit = GetStringFromListStr(24, stringParam);
                        stuProject.Construction_Unit = GetStringFromListStr(10, stringParam);
                        stuProject.Supervision_Unit = GetStringFromListStr(18, stringParam);
                        stuProject.Supervision_Unit2 = GetStringFromListStr(19, stringParam);
                        stuProject.Tester_Unit = GetStringFromListStr(25, stringParam);
                        stuProject.Sample_SN = GetStringFromListStr(35, stringParam);
                        stuProject.Contract_NO = GetStringFromListStr(30, stringParam);

                        List<uint> dwParam = new List<uint>();
                        // Positional 32-bit parameters. Missing indexes read as 0 through
                        // GetDWFromListDW.
                        dwParam = ReadDWordType(br);
                        // If string 3 is empty, the part ID from string 0 becomes the name.
                        part.PartID = GetStringFromListStr(0, stringParam);
                        if (string.IsNullOrEmpty(GetStringFromListStr(3, stringParam)))
                            part.PartName = part.PartID;
                        else
                            part.PartName = GetStringFromListStr(3, stringParam);
                        // Stored in tenths, so a stored 253 gives 25.3.
                        part.PartStren = GetDWFromListDW(14, dwParam) * 0.1;
                        part.PartSD = GetDWFromListDW(15, dwParam) * 0.1;
                        part.PartMin = GetDWFromListDW(19, dwParam) * 0.1;
                        part.PartAve = GetDWFromListDW(20, dwParam) * 0.1;
                        // The value 0xFFFFFFFF marks a missing carbonation average, which is kept
                        // as 0.
                        if (GetDWFromListDW(6, dwParam) == 0xFFFFFFFF)
                            part.CarbAve = 0;
                        else
                            part.CarbAve = GetDWFromListDW(6, dwParam) * 0.1;

                        // Design grade text such as "c30" is upper-cased, the C is trimmed from
                        // both ends, and the number is divided by 5, so 30 gives DesignClass value
                        // 6 and 25 gives 5. Numbers outside 5 to 60 leave DesignClass unchanged,
                        // and so does other text after the C, such as "C30P8", which reads as 0.
                        // Text not starting with C, or a lone "C", sets value 0.
                        string strDesign = GetStringFromListStr(5, stringParam);
                        strDesign = strDesign.ToUpper();
                        if (strDesign.IndexOf('C') == 0 && strDesign.Length >= 2)
                        {
                            int classdesign;
                            int.TryParse(strDesign.Trim("C".ToCharArray()), out classdesign);
                            if (classdesign >= 5 && classdesign <= 60)
                                part.DesignClass = (DesignClass)(classdesign / 5);
                        }
                        else
                            part.DesignClass = DesignClass.UnInput;

                        part.ImportTime = stime;

                        TestSurState testSur = new TestSurState();
                        // Only the nine listed angles map to a TestAngle. Any other value leaves
                        // the angle at its TestSurState default.
                        int nAngle = (int)(GetDWFromListDW(3, dwParam));
                        switch (nAngle)
                        {
                            case 90: testSur.angle = TestAngle.Struct90; break;
                            case 60: testSur.angle = TestAngle.Struct60; break;
                            case 45: testSur.angle = TestAngle.Struct45; break;
                            case 30: testSur.angle = TestAngle.Struct30; break;
                            case 0: testSur.angle = TestAngle.Struct0; break;
                            case -30: testSur.angle = TestAngle.Stuct_30; break;
                            case -45: testSur.angle = TestAngle.Stuct_45; break;
                            case -60: testSur.angle = TestAngle.Stuct_60; break;
                            case -90: testSur.angle = TestAngle.Stuct_90; break;
                        }
                        // Bits 0-7 give the side, bit 8 set means indoor, and bit 12 set means
                        // smooth. For example, 0x1101 gives side 1, indoor and smooth, while
                        // 0x0002 gives side 2, outdoor and not smooth.
                        int nSurSide = (int)(GetDWFromListDW(4, dwParam));
                        testSur.side = (TestSide)(nSurSide & 0xFF);
                        testSur.enviroment = ((nSurSide >> 8) & 1) == 1 ? TestEnvironment.indoor : TestEnvironment.outdoor;
                        testSur.surface = ((nSurSide >> 8) & 0x10) == 0x10 ? TestSur.smooth : TestSur.unsmooth;
                        part.SideState = testSur;

                        // Only the exact value 1 counts as pumped.
                        part.IsPump = GetDWFromListDW(5, dwParam) == 1 ? true : false;

                        // Dates are stored as seconds since 1970. A missing parameter reads as 0
                        // and becomes the start of 1970 in local time.
                        part.TestTime = CTimeToDateTime((int)(GetDWFromListDW(11, dwParam)));
                        part.PourTime = CTimeToDateTime((int)(GetDWFromListDW(13, dwParam)));
                        stuProject.WTData = CTimeToDateTime((int)(GetDWFromListDW(12, dwParam)));
                        // Slots 14 and 15 keep these two dates only as formatted text.
                        part.SetStrings(14, CTimeToDateTime((int)(GetDWFromListDW(26, dwParam))).ToString("yyyy年M月d日"));
                        part.SetStrings(15, CTimeToDateTime((int)(GetDWFromListDW(21, dwParam))).ToString("yyyy年M月d日"));
                        // Parameter 16 packs two numbers. Bits 0-7 go to slot 16. Bits 16-23 go to
                        // slot 17 when non-zero; otherwise slot 17 repeats the low byte. So
                        // 0x00030007 gives "7" and "3", and 0x00000007 gives "7" and "7".
                        part.SetStrings(16, ((int)(GetDWFromListDW(16, dwParam)) & 0xFF).ToString());
                        if (((int)(GetDWFromListDW(16, dwParam)) >> 16 & 0xFF) > 0)
                        {
                            part.SetStrings(17, ((int)(GetDWFromListDW(16, dwParam)) >> 16 & 0xFF).ToString());
                        }
                        else
                        {
                            part.SetStrings(17, ((int)(GetDWFromListDW(16, dwParam)) & 0xFF).ToString());
                        }

                        // The part is added before the name check, so IsExist sees a non-empty
                        // part list and actually scans the project names.
                        m_arrPartdata.Add(part);
                        if (!string.IsNullOrEmpty(stuProject.Prj_Name) && !IsExist(stuProject.Prj_Name))
                            m_arrStuPoj.Add(stuProject);
                    }
                    // Count of deleted parts. Their records are read only to move past them.
                    nPartCount = br.ReadUInt16();//删除，保留

                    //零散构件
                    for (int nIndex = 0; nIndex < nPartCount; nIndex++)
                    {
                        br.ReadString();//无效
                        br.ReadUInt16();//无效
                        // Consumes the rebound, carbonation, string and number lists without
                        // keeping any of them.
                        ReadByteType(br);
                        ReadWordType(br);
                        ReadStringType(br);
                        ReadDWordType(br);
                    }

                    // Each batch lists its parts by zero-based index into m_arrPartdata, so the
                    // parts section must be complete before this point.
                    int nBatchCount = br.ReadUInt16();
                    for (int nIndex = 0; nIndex < nBatchCount; nIndex++)
                    {
                        CBatch batch = new CBatch();
                        br.ReadString();//无效
                        br.ReadUInt16();//无效
                        int nRelatedPartCount = br.ReadUInt16();
                        for (int n = 0; n < nRelatedPartCount; n++)
                        {
                            batch.AddPart(m_arrPartdata[(int)br.ReadUInt16()]);
                        }
                        List<string> stringParam = new List<string>();
                        stringParam = ReadStringType(br);
                        batch.Name = GetStringFromListStr(3, stringParam);

                        // Same grade parsing as for parts, but without the length check and with
                        // an accepted range of 0 to 60, so a lone "C" or other text after the C
                        // reads as 0 and sets value 0.
                        string strDesign = GetStringFromListStr(5, stringParam);
                        strDesign = strDesign.ToUpper();
                        if (strDesign.IndexOf('C') == 0)
                        {
                            int.TryParse(strDesign.Trim("C".ToCharArray()), out int classdesign);
                            if (classdesign >= 0 && classdesign <= 60)
                                batch.BatchDesignClass = (DesignClass)(classdesign / 5);
                        }
                        else
                            batch.BatchDesignClass = DesignClass.UnInput;


                        List<uint> dwParam = new List<uint>();
                        dwParam = ReadDWordType(br);

                        // With no name in string 3, the batch gets a fixed prefix plus the first
                        // number padded to three digits, so 7 becomes 007.
                        if (string.IsNullOrEmpty(GetStringFromListStr(3, stringParam)))
                            batch.Name = string.Format("批量:{0:D3}", GetDWFromListDW(0, dwParam));
                        else
                            batch.Name = GetStringFromListStr(3, stringParam);

                        // Same seconds-since-1970 encoding as the part dates.
                        batch.TestTime = CTimeToDateTime((int)(GetDWFromListDW(4, dwParam)));
                        batch.PourTime = CTimeToDateTime((int)(GetDWFromListDW(6, dwParam)));

                        m_arrBatch.Add(batch);
                    }

                    // Deleted batches. Each related entry holds a name, two doubles, a 32-bit
                    // value and a 16-bit value, and all are discarded along with the trailing
                    // lists.
                    nPartCount = br.ReadUInt16();//删除，保留

                    //零散批量
                    for (int nIndex = 0; nIndex < nPartCount; nIndex++)
                    {
                        br.ReadString();//无效
                        br.ReadUInt16();//无效
                        int nRelatedPartCount = br.ReadUInt16();
                        for (int n = 0; n < nRelatedPartCount; n++)
                        {
                            br.ReadString();//对应的构件名称
                            br.ReadDouble();//换算前的强度
                            br.ReadDouble();//对应碳化深度
                            br.ReadUInt32();//对应的碳化计算方式
                            br.ReadUInt16();//位图锚记
                        }
                        ReadDWordType(br);
                        ReadStringType(br);
                        ReadDWordType(br);
                    }


                    // Reports refer back to parts and batches by index, so this section depends on
                    // both lists being complete.
                    int nReportSize = br.ReadUInt16();
                    for (int nIndex = 0; nIndex < nReportSize; nIndex++)
                    {
                        CReport report = new CReport();
                        // This numbered name is replaced a few lines below by string 0.
                        report.ReportName = string.Format("报告:{0:D3}", br.ReadUInt16());
                        // Four timestamps follow, and only the first two are kept.
                        report.ReportDate = ReadTime(nMainVer, br);
                        report.SignDate = ReadTime(nMainVer, br);
                        ReadTime(nMainVer, br);
                        ReadTime(nMainVer, br);

                        List<string> strParam = new List<string>();
                        strParam = ReadStringType(br);
                        report.ReportName = GetStringFromListStr(0, strParam);
                        // String indexes map to report slots by position. Slots 2, 10, 17 and 22
                        // are left untouched.
                        report.SetString(0, GetStringFromListStr(41, strParam));
                        report.SetString(1, GetStringFromListStr(45, strParam));
                        report.SetString(3, GetStringFromListStr(34, strParam));
                        report.SetString(4, GetStringFromListStr(13, strParam));
                        report.SetString(5, GetStringFromListStr(18, strParam));
                        report.SetString(6, GetStringFromListStr(26, strParam));
                        report.SetString(7, GetStringFromListStr(3, strParam));
                        report.SetString(8, GetStringFromListStr(23, strParam));
                        report.SetString(9, GetStringFromListStr(24, strParam));
                        report.SetString(11, GetStringFromListStr(22, strParam));
                        report.SetString(12, GetStringFromListStr(9, strParam));
                        report.SetString(13, GetStringFromListStr(4, strParam));
                        report.SetString(14, GetStringFromListStr(12, strParam));
                        report.SetString(15, GetStringFromListStr(42, strParam));
                        report.SetString(16, "舟山市博远科技开发有限公司");
                        report.SetString(18, GetStringFromListStr(36, strParam));
                        report.SetString(19, GetStringFromListStr(35, strParam));
                        report.SetString(20, GetStringFromListStr(43, strParam));
                        report.SetString(21, GetStringFromListStr(44, strParam));
                        report.SetString(23, GetStringFromListStr(11, strParam));
                        report.SetString(24, GetStringFromListStr(25, strParam));

                        // The first index list points into m_arrPartdata and the second into
                        // m_arrBatch.
                        int nTotalPartCount = br.ReadUInt16();
                        for (int n = 0; n < nTotalPartCount; n++)
                        {
                            CPartData part = m_arrPartdata[(int)br.ReadUInt16()];
                            report.AddPart(part);
                        }

                        nTotalPartCount = br.ReadUInt16();
                        for (int n = 0; n < nTotalPartCount; n++)
                        {
                            CBatch pBatch = m_arrBatch[(int)br.ReadUInt16()];
                            report.AddBatch(pBatch);
                        }

                        m_arrReport.Add(report);
                    }
                    // Each optional block is announced by a 16-bit flag equal to 1. The block
                    // holds a 32-bit value and a byte list; from main version 5 a named block with
                    // 16-bit and 32-bit values and a byte list follows. Their contents are
                    // discarded, but they must be consumed to reach the settings.
                    if (br.ReadUInt16() == 1)
                    {
                        br.ReadUInt32();
                        ReadByteType(br);
                    }
                    if (nMainVer >= 5)
                    {
                        if (br.ReadUInt16() == 1)//option
                        {
                            br.ReadString();
                            br.ReadUInt16();
                            br.ReadUInt32();
                            ReadByteType(br);
                        }     
                    }
                    // The same pair of optional blocks appears a second time, in the same order.
                    if (br.ReadUInt16() == 1)
                    {
                        br.ReadUInt32();
                        ReadByteType(br);
                    }
                    if (nMainVer >= 5)
                    {
                        if (br.ReadUInt16() == 1)
                        {
                            br.ReadString();
                            br.ReadUInt16();
                            br.ReadUInt32();
                            ReadByteType(br);
                        }      
                    }
                    // A further counted list of records, each holding a time, three 32-bit
                    // integers, two doubles and two strings, all read and discarded.
                    nReportSize = br.ReadUInt16();

                    for (int nIndex = 0; nIndex < nReportSize; nIndex++)
                    {
                        ReadTime(nMainVer, br);
                        br.ReadInt32();
                        br.ReadInt32();
                        br.ReadInt32();
                        br.ReadDouble();
                        br.ReadDouble();
                        br.ReadString();
                        br.ReadString();
                    }

                    // The settings block exists only from main version 3 and only when its flag is
                    // 1.
                    if (nMainVer >= 3)
                    {
                        if (br.ReadUInt16() == 1)
                        {
                            strFlag = br.ReadString();
                            // A wrong marker stops the read after showing a message. Parts,
                            // batches and reports read so far stay in the lists, and
                            // SpecificationName stays empty.
                            if ("BY2002HT_DOC_SETTINGS" != strFlag)
                            {
                                MessageBox.Show(FileName + "：数据文件设定错误，请发与客服人员恢复。", FileName);
                                return;
                            }

                            br.ReadUInt16();
                            nPartCount = br.ReadUInt16();
                            for (int nIndex = 0; nIndex < nPartCount; nIndex++)
                            {
                                // Entries carry a one-byte length. The value 255 means the real
                                // length follows as two bytes, low byte first, so 255, 0x2C, 0x01
                                // skips 300 bytes. A zero length has no payload.
                                int nLen = br.ReadByte();
                                if (nLen == 255)
                                {
                                    int nPos1 = br.ReadByte();
                                    int nPos2 = br.ReadByte();
                                    nPos2 = (nPos2 << 8) + nPos1;
                                    br.ReadBytes(nPos2);
                                }
                                else if (nLen != 0)
                                {
                                    br.ReadBytes(nLen);
                                }
                            }
                            ReadDWordType(br);
                            ReadDWordType(br);
                            // Only the first six strings are kept, and the sixth is the
                            // specification name. With fewer than six, the name stays empty.
                            // Strings beyond the sixth are never read, and nothing else follows.
                            List<string> strparam = new List<string>();
                            nPartCount = br.ReadUInt16();
                            for (int nIndex = 0; nIndex < nPartCount && nIndex < 6; nIndex++)
                            {
                                strFlag = br.ReadString();
                                strparam.Add(strFlag);
                            }
                            SpecificationName = GetStringFromListStr(5, strparam);
                        }
                    }
                }
                f.Close();
                f.Dispose();
            }
            catch (SerializationException e)
            {
                Console.WriteLine("Failed to serialize. Reason: " + e.Message);
            }
        }
        /// <summary>
        /// Reads the handheld format: strings go through ReadStringUnicode, carbonation is always
        /// stored as unscaled 16-bit words, and only the parts section is kept. Batches, reports
        /// and SpecificationName stay empty.
        /// </summary>
        public void ReadPDAFile(string FileName)
        {
            try
            {
                ClearAllReadInfor();
                FileStream f = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                // Unicode here is UTF-16 little-endian, so ReadChars in ReadStringUnicode takes
                // two bytes per char.
                using (BinaryReader br = new BinaryReader(f, System.Text.Encoding.GetEncoding("Unicode")))
                {
                    string strFlag = "";
                    // The three bytes this first string skips are the marker that IsPDAFile
                    // checked.
                    strFlag = ReadStringUnicode(br);
                    int nMainVer = br.ReadUInt16();
                    int nSecondVer = br.ReadUInt16();
                    string strCarbSpec = ReadStringUnicode(br);
                    // Same 4- or 12-byte time layout as the older format, chosen by the main
                    // version.
                    var stime = ReadTime(nMainVer, br);
                    strFlag = ReadStringUnicode(br);
                    int nPartCount = br.ReadUInt16();
                    for (int nIndex = 0; nIndex < nPartCount; nIndex++)
                    {
                        CPartData part = new CPartData();
                        STRUCTPROJECT stuProject = new STRUCTPROJECT();

                        string strPartName = ReadStringUnicode(br);
                        // The area count is read only to move past it. This format has no byte
                        // carbonation variant.
                        int nAreCount = br.ReadUInt16();
                        List<byte> arrRebound = new List<byte>();
                        arrRebound = ReadByteType(br);

                        List<ushort> arrCarbRaw = new List<ushort>();
                        arrCarbRaw = ReadWordType(br);
                        if (arrRebound.Count > 0 && arrCarbRaw.Count > 0)
                        {
                            for (int nCouut = 0; nCouut < arrRebound.Count / 16; nCouut++)
                            {
                                CAreaData area = new CAreaData();
                                for (int n = 0; n < 16; n++)
                                {
                                    area.AddRebound(arrRebound[16 * nCouut + n]);
                                }
                                // Readings per area are derived exactly as in the older format,
                                // for example 30 words over 10 areas give 3.
                                area.CarbCount = arrCarbRaw.Count / (arrRebound.Count / 16);
                                if (area.CarbCount == 1)
                                {
                                    // With one reading, only the average is set, from the raw word
                                    // with no scaling. Three readings fill the three slots, also
                                    // unscaled.
                                    area.CarbAveVal = arrCarbRaw[nCouut];
                                }
                                else if (area.CarbCount == 3)
                                {
                                    area.SetCarbDataAt(0, arrCarbRaw[3 * nCouut]);
                                    area.SetCarbDataAt(1, arrCarbRaw[3 * nCouut + 1]);
                                    area.SetCarbDataAt(2, arrCarbRaw[3 * nCouut + 2]);
                                }
                                part.AddArea(area);
                            }
                        }

                        List<string> stringParam = new List<string>();
                        // String parameters carry a 16-bit count like ReadStringType, but each
                        // string uses the Unicode layout.
                        int nParam = br.ReadUInt16();
                        for (int n = 0; n < nParam; n++)
                        {
                            stringParam.Add(ReadStringUnicode(br));
                        }
                        // The string index mapping below matches the older format slot for slot.
                        part.PartName = GetStringFromListStr(3, stringParam);
                        part.SetPersons(0, GetStringFromListStr(6, stringParam));
                        part.SetPersons(1, GetStringFromListStr(7, stringParam));
                        part.SetPersons(2, GetStringFromListStr(8, stringParam));
                        part.SetPersons(3, GetStringFromListStr(34, stringParam));
                        part.SetPersons(4, GetStringFromListStr(29, stringParam));
                        part.SetPersons(5, GetStringFromListStr(26, stringParam));
                        part.SetPersons(6, GetStringFromListStr(38, stringParam));
                        part.SetStrings(0, GetStringFromListStr(36, stringParam));
                        part.SetStrings(1, GetStringFromListStr(16, stringParam));
                        part.SetStrings(2, GetStringFromListStr(13, stringParam));
                        part.SetStrings(3, GetStringFromListStr(12, stringParam));
                        part.SetStrings(4, GetStringFromListStr(15, stringParam));
                        part.SetStrings(5, GetStringFromListStr(21, stringParam));
                        part.SetStrings(6, GetStringFromListStr(11, stringParam));
                        part.SetStrings(7, GetStringFromListStr(37, stringParam));
                        part.SetStrings(8, GetStringFromListStr(22, stringParam));
                        part.SetStrings(9, GetStringFromListStr(14, stringParam));
                        part.SetStrings(10, strCarbSpec);
                        // Same version rule as the older format: only main version 5 reads slot 11
                        // from the file.
                        if (nMainVer == 5)
                            part.SetStrings(11, GetStringFromListStr(41, stringParam));
                        else
                            part.SetStrings(11, "BY2002HT");
                        part.SetStrings(12, "舟山市博远科技开发有限公司");
                        part.SetStrings(18, GetStringFromListStr(39, stringParam));
                        part.SetStrings(19, GetStringFromListStr(23, stringParam));
                        part.SetStrings(20, GetStringFromListStr(9, stringParam));

                        stuProject.Prj_Name = GetStringFromListStr(4, stringParam);
                        stuProject.Entrust_Unit = GetStringFromListStr(1, stringParam);
                        stuProject.Entrust_SN = GetStringFromListStr(2, stringParam);
                        stuProject.Design_Unit = GetStringFromListStr(17, stringParam);
                        stuProject.Build_Unit = GetStringFromListStr(9, stringParam);
                        stuProject.Witness_Unit = GetStringFromListStr(24, stringParam);
                        stuProject.Construction_Unit = GetStringFromListStr(10, stringParam);
                        stuProject.Supervision_Unit = GetStringFromListStr(18, stringParam);
                        stuProject.Supervision_Unit2 = GetStringFromListStr(19, stringParam);
                        stuProject.Tester_Unit = GetStringFromListStr(25, stringParam);
                        stuProject.Sample_SN = GetStringFromListStr(35, stringParam);
                        stuProject.Contract_NO = GetStringFromListStr(30, stringParam);

                        List<uint> dwParam = new List<uint>();
                        dwParam = ReadDWordType(br);
                        // Without a name in string 3, the part is named from a fixed prefix plus
                        // the first number padded to three digits, so 12 gives 012. No part ID is
                        // set in this format.
                        if (string.IsNullOrEmpty(GetStringFromListStr(3, stringParam)))
                            part.PartName = string.Format("构件:{0:D3}", (int)GetDWFromListDW(0, dwParam));
                        else
                            part.PartName = GetStringFromListStr(3, stringParam);

                        // Same grade parsing and 5-to-60 range as in ReadOldFile.
                        string strDesign = GetStringFromListStr(5, stringParam);
                        strDesign = strDesign.ToUpper();
                        if (strDesign.IndexOf('C') == 0 && strDesign.Length >= 2)
                        {
                            int classdesign;
                            int.TryParse(strDesign.Trim("C".ToCharArray()), out classdesign);
                            if (classdesign >= 5 && classdesign <= 60)
                                part.DesignClass = (DesignClass)(classdesign / 5);
                        }
                        else
                            part.DesignClass = DesignClass.UnInput;

                        TestSurState testSur = new TestSurState();
                        int nAngle = (int)(GetDWFromListDW(3, dwParam));
                        switch (nAngle)
                        {
                            case 90: testSur.angle = TestAngle.Struct90; break;
                            case 60: testSur.angle = TestAngle.Struct60; break;
                            case 45: testSur.angle = TestAngle.Struct45; break;
                            case 30: testSur.angle = TestAngle.Struct30; break;
                            case 0: testSur.angle = TestAngle.Struct0; break;
                            case -30: testSur.angle = TestAngle.Stuct_30; break;
                            case -45: testSur.angle = TestAngle.Stuct_45; break;
                            case -60: testSur.angle = TestAngle.Stuct_60; break;
                            case -90: testSur.angle = TestAngle.Stuct_90; break;
                        }
                        int nSurSide = (int)(GetDWFromListDW(4, dwParam));
                        testSur.side = (TestSide)(nSurSide & 0xFF);
                        testSur.enviroment = ((nSurSide >> 8) & 1) == 1 ? TestEnvironment.indoor : TestEnvironment.outdoor;
                        testSur.surface = ((nSurSide >> 8) & 0x10) == 0x10 ? TestSur.smooth : TestSur.unsmooth;
                        part.SideState = testSur;

                        part.IsPump = GetDWFromListDW(5, dwParam) == 1 ? true : false;

                        // ImportTime and the project's WTData are not set in this format.
                        part.TestTime = CTimeToDateTime((int)(GetDWFromListDW(11, dwParam)));
                        part.PourTime = CTimeToDateTime((int)(GetDWFromListDW(13, dwParam)));
                        part.SetStrings(14, CTimeToDateTime((int)(GetDWFromListDW(26, dwParam))).ToString("yyyy年M月d日"));
                        part.SetStrings(15, CTimeToDateTime((int)(GetDWFromListDW(21, dwParam))).ToString("yyyy年M月d日"));
                        part.SetStrings(16, ((int)(GetDWFromListDW(16, dwParam)) & 0xFF).ToString());
                        // Slot 17 always takes bits 16-23, even when they are zero, without the
                        // older format's fallback to the low byte.
                        part.SetStrings(17, ((int)(GetDWFromListDW(16, dwParam)) >> 16 & 0xFF).ToString());

                        m_arrPartdata.Add(part);
                        // Added for every part without the name check, so several parts can
                        // produce repeated project records.
                        m_arrStuPoj.Add(stuProject);
                    }
                    // Four trailing counts are read and discarded, and nothing follows them.
                    nPartCount = br.ReadUInt16();//删除，保留
                    nPartCount = br.ReadUInt16();//删除，保留
                    nPartCount = br.ReadUInt16();//删除，保留
                    nPartCount = br.ReadUInt16();//删除，保留

                }
                f.Close();
                f.Dispose();
            }
            catch (SerializationException e)
            {
                Console.WriteLine("Failed to serialize. Reason: " + e.Message);
            }
        }
        /// <summary>
        /// From main version 5, a time sits between two discarded 32-bit values and takes 12 bytes
        /// instead of 4. The stream stays aligned only if the file's own main version is passed.
        /// </summary>
        public DateTime ReadTime(int nMainVer, BinaryReader br)
        {
            if (nMainVer >= 5)
                br.ReadUInt32();
            int nTime = (int)br.ReadUInt32();
            DateTime stime = CTimeToDateTime(nTime);
            if (nMainVer >= 5)
                br.ReadUInt32();
            return stime;
        }
        /// <summary>
        /// Treats the value as whole seconds since the start of 1970. The DateTime built here has
        /// unspecified kind, which ToLocalTime treats as UTC. So 86400 gives midnight UTC on 2
        /// January 1970, shown in the local zone.
        /// </summary>
        static DateTime CTimeToDateTime(int nTime)
        {
            // The value is widened to long before multiplying by TicksPerSecond, so the product
            // cannot overflow an int.
            TimeSpan ts = TimeSpan.FromTicks((long)nTime * System.TimeSpan.TicksPerSecond);
            DateTime dt = new DateTime(1970, 1, 1).Add(ts);
            dt = dt.ToLocalTime();
            return dt;
        }

        /// <summary>
        /// Called by the constructor and at the start of each read. It clears the same list objects
        /// that the getters hand out.
        /// </summary>
        public void ClearAllReadInfor()
        {
            m_arrPartdata.Clear();
            m_arrBatch.Clear();
            m_arrReport.Clear();
            m_arrStuPoj.Clear();
            SpecificationName = "";
        }

        /// <summary>
        /// These getters return the live lists. A caller's changes alter this object's state, and a
        /// list a caller holds is emptied by the next read.
        /// </summary>
        public List<STRUCTPROJECT> GetPrjList()
        {
            return m_arrStuPoj;
        }
        public List<CPartData> GetPartList()
        {
            return m_arrPartdata;
        }
        public List<CBatch> GetBatchList()
        {
            return m_arrBatch;
        }
        public List<CReport> GetReportList()
        {
            return m_arrReport;
        }

        /// <summary>
        /// Any out-of-range index, including a negative one, returns an empty string instead of
        /// throwing.
        /// </summary>
        public string GetStringFromListStr(int index, List<string> strlist)
        {
            if (index < 0 || index >= strlist.Count)
                return "";
            else
                return strlist[index];
        }
        /// <summary>
        /// Any out-of-range index returns 0.
        /// </summary>
        public uint GetDWFromListDW(int index, List<uint> dwList)
        {
            if (index < 0 || index >= dwList.Count)
                return 0;
            else
                return dwList[index];
        }
        /// <summary>
        /// Layout: a 16-bit count, then that many BinaryReader strings in the reader's encoding.
        /// </summary>
        public List<string> ReadStringType(BinaryReader br)
        {
            List<string> parameters = new List<string>();
            int nLen = br.ReadUInt16();
            for (int n = 0; n < nLen; n++)
            {
                parameters.Add(br.ReadString());
            }
            return parameters;
        }
        /// <summary>
        /// Layout: a 16-bit count, then that many 32-bit values read little-endian.
        /// </summary>
        public List<uint> ReadDWordType(BinaryReader br)
        {
            List<uint> dwParam = new List<uint>();
            int nLen = br.ReadUInt16();
            for (int n = 0; n < nLen; n++)
            {
                dwParam.Add(br.ReadUInt32());
            }
            return dwParam;
        }
        /// <summary>
        /// Layout: a 16-bit count, then that many 16-bit values read little-endian.
        /// </summary>
        public List<ushort> ReadWordType(BinaryReader br)
        {
            List<ushort> dwParam = new List<ushort>();
            int nLen = br.ReadUInt16();
            for (int n = 0; n < nLen; n++)
            {
                dwParam.Add(br.ReadUInt16());
            }
            return dwParam;
        }
        /// <summary>
        /// Layout: a 16-bit count, then that many single bytes. A count of 0 yields an empty list.
        /// </summary>
        public List<byte> ReadByteType(BinaryReader br)
        {
            List<byte> dwParam = new List<byte>();
            int nLen = br.ReadUInt16();
            for (int n = 0; n < nLen; n++)
            {
                dwParam.Add(br.ReadByte());
            }
            return dwParam;
        }
        /// <summary>
        /// Layout: three skipped bytes, then a one-byte char count, or 255 followed by a two-byte
        /// little-endian count, then that many chars in the reader's encoding. For 255, 0x2C, 0x01
        /// the count is 0x012C, which is 300 chars. A null reader returns null.
        /// </summary>
        public static string ReadStringUnicode(BinaryReader br)
        {
            string str = null;
            if (br == null)
                return str;
            br.ReadBytes(3);
            int icount = br.ReadByte();
            if (icount == 0xff)
            {
                int ipos = br.ReadByte();
                icount = br.ReadByte();
                icount = (icount << 8) + ipos;
            }
            char[] charArr = br.ReadChars(icount);
            str = new string(charArr);
            return str;
        }


        /// <summary>
        /// Replaces every project record with the given one, which SetProjectInfor and
        /// GetProjectName then use. Neither reader assigns Prj_Address, so it only comes in through
        /// this method.
        /// </summary>
        public void SetStuProject(STRUCTPROJECT stuproject)
        {
            m_arrStuPoj.Clear();
            m_arrStuPoj.Add(stuproject);
        }
        /// <summary>
        /// Adds every read part, then every batch, then every report to the project in list order.
        /// A null project is ignored.
        /// </summary>
        public void FillProject(CProject prj)
        {
            if (prj == null)
                return;

            foreach (CPartData part in m_arrPartdata)
                prj.AddPart(part, false);
            foreach (CBatch batch in m_arrBatch)
                prj.AddBatch(batch);
            foreach (CReport report in m_arrReport)
                prj.AddReport(report);
        }
        /// <summary>
        /// Copies only the first project record into the project's basic strings, leaving slots 6
        /// and 12 to 14 as they were. It throws when there is no record, which after ReadOldFile
        /// means no part had a project name.
        /// </summary>
        public void SetProjectInfor(CProject prj)
        {
            if (m_arrStuPoj.Count < 1)
                throw (new Exception("没有工程基本信息！"));

            STRUCTPROJECT stu = m_arrStuPoj[0];
            prj.SetBasicString(0, stu.Prj_Address);
            prj.SetBasicString(1, stu.Entrust_Unit);
            prj.SetBasicString(2, stu.Entrust_SN);
            prj.ConsignDate = stu.WTData;
            prj.SetBasicString(3, stu.Design_Unit);
            prj.SetBasicString(4, stu.Build_Unit);
            prj.SetBasicString(5, stu.Witness_Unit);
            prj.SetBasicString(7, stu.Construction_Unit);
            prj.SetBasicString(8, stu.Supervision_Unit);
            prj.SetBasicString(9, stu.Supervision_Unit2);
            prj.SetBasicString(10, stu.Tester_Unit);
            prj.SetBasicString(11, stu.Contract_NO);
            prj.SetBasicString(15, stu.Sample_SN);
        }
        /// <summary>
        /// Chooses the reader by the three-byte marker. A file that cannot be opened also goes to
        /// ReadOldFile, whose second open attempt throws to the caller.
        /// </summary>
        public void ReadFile(string FileName)
        {
            if (IsPDAFile(FileName))
            {
                ReadPDAFile(FileName);
            }
            else
            {
                ReadOldFile(FileName);
            }
        }
        /// <summary>
        /// Needs SpecificationName from an older-format settings block and throws without it. A
        /// name the lookup delegate cannot resolve falls back to the default specification.
        /// </summary>
        public void SetSpec(CProject project, GetSpecDelegate getspec, GetDefaultSpecDelegate getDefault)
        {
            if (string.IsNullOrEmpty(SpecificationName))
                throw (new Exception(project.PrjName + "规程信息为空！"));

            CSpecification spec = getspec(SpecificationName);
            if (spec == null)
            {
                spec = getDefault();
            }
            project.SetMySpec(spec);
        }

        /// <summary>
        /// Returns the first record's name, which can be empty after a handheld read. It throws
        /// when there are no records.
        /// </summary>
        public string GetProjectName()
        {
            if (m_arrStuPoj.Count < 1)
                throw (new Exception("没有工程信息！"));

            return (m_arrStuPoj[0].Prj_Name);
        }

    }
}
