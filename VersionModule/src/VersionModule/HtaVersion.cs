/*
 * Parses a tester project file laid out as a four-byte length, a UTF-8 JSON header, then a packed
 * binary block of readings. Json.NET maps the header onto the internal Mode* classes, which
 * ReadFile turns into a STRUCTPROJECT and a list of CPartData, collecting photo names and the
 * specification name along the way. It then walks the binary block part by part and area by area,
 * in the order the parts appear in the JSON. One shared HtaVersion holds all of this state, so
 * ReadFile must run before FillProject, SetProjectInfor, SetSpec or getPicNames, and each ReadFile
 * replaces the parts and photo names of the previous read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataModule;
using System.IO;

using DataProcessModule;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace VersionModule
{
    /// <summary>
    /// These header shapes bind by property name, so every name must match its JSON key exactly;
    /// all values arrive as strings and are parsed later in ReadFile.
    /// </summary>
    internal class InfoStrings
    {
        public string 构件部位 { get; set; }
        public string 仪器型号 { get; set; }
        public string 仪器编号 { get; set; }
    }

    internal class TestSurfaceState
    {
        public string testEnvironment { get; set; }
        public string testSurface { get; set; }
        public string testSide { get; set; }
        public string testAngle { get; set; }
    }

    internal class ModePersons
    {
        public string persons { get; set; }
    }

    /// <summary>
    /// There is one entry per part, and the order of these entries fixes the order of that part's
    /// area records in the binary block.
    /// </summary>
    internal class ModePartData
    {
        public List<PhotoNames> photoNames { get; set; }

        public string partName { get; set; }
        public string partEvaluation { get; set; }
        public string areaCount { get; set; }
        public string designClass { get; set; }
        public string testPointCount { get; set; }
        public string carbTestCount { get; set; }
        public string partId { get; set; }
        public ModePersons person { get; set; }
        public string testDate { get; set; }
        public string bianYi { get; set; }
        public string calMode { get; set; }
        public string isPump { get; set; }
        public string pourDate { get; set; }
        public InfoStrings infoStrings { get; set; }
        public TestSurfaceState testSurfaceState { get; set; }
    }

    internal class PhotoNames
    {
        public string photoName { get; set; }
    }

    internal class SpecInfo
    {
        public string isResultModify2 { get; set; }
        public string isResultModify { get; set; }
        public string markName { get; set; }
        public string curveIndex { get; set; }
        public string stengthModifyMode { get; set; }
    }

    internal class BasicInfo
    {
        public string 建设单位 { get; set; }
        public string 工程地址 { get; set; }
        public string 委托单位 { get; set; }
        public string 施工单位 { get; set; }
        public string 委托编号 { get; set; }
    }

    /// <summary>
    /// This is the root of the JSON header; consignDate and createDate hold millisecond counts as
    /// text.
    /// </summary>
    internal class ModeProjectData
    {
        public BasicInfo basicInfo { get; set; }
        public string Mark { get; set; }
        public List<ModePartData> partData { get; set; }
        public string createDate { get; set; }
        public string consignDate { get; set; }
        public string projectName { get; set; }
        public SpecInfo specInfo { get; set; }

        public string version { get; set; }
    }

    public class HtaVersion : VersionConversion
    {
        /// <summary>
        /// Double-checked locking: volatile makes a thread that tests instance outside the lock see
        /// a fully constructed object.
        /// </summary>
        private static volatile HtaVersion instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// When true, ReadFile prefixes each part name with the instrument number, provided one is
        /// present.
        /// </summary>
        public bool PartNameSet;

        public List<CPartData> m_arrPartdata = new List<CPartData>();
        public STRUCTPROJECT m_arrStuPoj = new STRUCTPROJECT();
        public string SpecificationName = "";
        /// <summary>
        /// ReadFile sets this from specInfo.isResultModify, and SetSpec copies it onto the chosen
        /// specification.
        /// </summary>
        public bool IsGB8170 = true;
        public List<string> _picFileName = new List<string>();
        HtaVersion()
        {
            this.m_arrPartdata.Clear();
            // This stays null rather than empty until ReadFile sets it, so SetSpec throws if it
            // runs before a file has been read.
            this.SpecificationName = null;
        }

        public static HtaVersion getInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new HtaVersion();
                }
            }
            return instance;
        }

        /// <summary>
        /// Treats nTime as milliseconds counted from the 1970 start; one millisecond is 10,000
        /// ticks. For example, 86,400,000 gives exactly one day past that start. The result has
        /// Kind Unspecified, so no time-zone conversion is applied.
        /// </summary>
        static DateTime CTimeToDateTime(long nTime)
        {
            DateTime startTime = new DateTime(1970, 1, 1);
            long CtimeBase = startTime.Ticks;
            long newTime = CtimeBase + nTime * 10000;
            return new DateTime(newTime);
        }

        /// <summary>
        /// Leaves m_arrStuPoj and SpecificationName untouched; ReadFile overwrites those only after
        /// the JSON header has been parsed.
        /// </summary>
        public void ClearAllReadInfor()
        {
            this.m_arrPartdata.Clear();
            _picFileName.Clear();
        }

        public string[] getPicNames()
        {
            return _picFileName.ToArray();
        }

        /// <summary>
        /// Does nothing for a null project; otherwise every part from the last ReadFile is added in
        /// file order.
        /// </summary>
        public void FillProject(CProject prj)
        {
            if (prj == null)
                return;
            foreach (CPartData temp in this.m_arrPartdata)
            {
                prj.AddPart(temp, false);
            }
        }

        /// <summary>
        /// Copies the header values from the last ReadFile into prj's indexed basic strings and its
        /// two date properties.
        /// </summary>
        public void SetProjectInfor(CProject prj)
        {
            prj.SetBasicString(0, this.m_arrStuPoj.Prj_Address);
            prj.SetBasicString(1, this.m_arrStuPoj.Entrust_Unit);
            prj.SetBasicString(2, this.m_arrStuPoj.Entrust_SN);
            prj.ConsignDate = this.m_arrStuPoj.WTData;
            prj.SetBasicString(4, this.m_arrStuPoj.Build_Unit);
            prj.SetBasicString(7, this.m_arrStuPoj.Construction_Unit);
            prj.CreateDate = this.m_arrStuPoj.CreateData;
        }
        public string GetProjectName()
        {
            return this.m_arrStuPoj.Prj_Name;
        }

        public void ReadFile(string FileName)
        {

            try
            {
                // A missing file returns before the clear below, so everything read earlier stays
                // in place.
                if (!File.Exists(FileName))
                    return;

                ClearAllReadInfor();
                FileStream aFile = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                using (BinaryReader dataReader = new BinaryReader(aFile, System.Text.Encoding.GetEncoding("utf-8")))
                {
                    // The check rejects a negative length or one that runs past the end of the
                    // file; the part and photo lists have already been cleared by then.
                    int nCount = dataReader.ReadInt32(); //首4字节,数据大小  
                    if (nCount < 0 || nCount > aFile.Length - 4)
                        return;
                    byte[] data = dataReader.ReadBytes(nCount);//实际数据  
                    string jsonStr = Encoding.GetEncoding("utf-8").GetString(data);

                    string str = "";
                    // Numbers in the JSON are strings, converted with long.Parse and int.Parse; a
                    // malformed value throws FormatException, which the catch below does not
                    // handle.
                    ModeProjectData modeObj = JsonConvert.DeserializeObject<ModeProjectData>(jsonStr);


                    STRUCTPROJECT struProject = new STRUCTPROJECT();
                    struProject.Prj_Name = modeObj.projectName;
                    struProject.Build_Unit = modeObj.basicInfo.建设单位;
                    struProject.Prj_Address = modeObj.basicInfo.工程地址;
                    struProject.Entrust_Unit = modeObj.basicInfo.委托单位;
                    struProject.Construction_Unit = modeObj.basicInfo.施工单位;
                    struProject.Entrust_SN = modeObj.basicInfo.委托编号;
                    long WtDateLong = long.Parse(modeObj.consignDate);
                    struProject.WTData = CTimeToDateTime(WtDateLong);
                    long CreateDateLong = long.Parse(modeObj.createDate);
                    struProject.CreateData = CTimeToDateTime(CreateDateLong);

                    this.m_arrStuPoj = struProject;
                    this.SpecificationName = modeObj.specInfo.markName;
                    // Only the exact text "False" turns the flag off; "false", null or any other
                    // text leaves it true.
                    if (modeObj.specInfo.isResultModify == "False")
                    {
                        this.IsGB8170 = false;
                    }
                    else
                    {
                        this.IsGB8170 = true;
                    }
                    //遍历读取构件数据
                    int partCount = modeObj.partData.Count;
                    for (int j = 0; j < partCount; j++)
                    {
                        CPartData tPart = new CPartData();

                        string partName = modeObj.partData[j].partName;
                        // With instrument number A1 and part name B2, the part is named 构件:A1-B2.
                        if (this.PartNameSet)
                        {
                            if (modeObj.partData[j].infoStrings.仪器编号 != null)
                                partName = string.Format("构件:{0}-{1}", modeObj.partData[j].infoStrings.仪器编号, modeObj.partData[j].partName);
                        }

                        tPart.PartName = partName;

                        tPart.PartID = modeObj.partData[j].partId;
                        int desClass = int.Parse(modeObj.partData[j].designClass);
                        tPart.DesignClass = (DesignClass)desClass;
                        tPart.AreaNum = int.Parse(modeObj.partData[j].areaCount);


                        // Instrument strings have NUL characters trimmed from both ends before
                        // they are stored.
                        if (modeObj.partData[j].infoStrings.仪器型号 != null)
                            tPart.SetStrings(11, modeObj.partData[j].infoStrings.仪器型号.Trim(new char[] { '\0' }));
                        if (modeObj.partData[j].infoStrings.仪器编号 != null)
                            tPart.SetStrings(10, modeObj.partData[j].infoStrings.仪器编号.Trim(new char[] { '\0' }));
                        tPart.SetStrings(16, "80");
                        tPart.SetStrings(17, "80");
                        // Any isPump text other than a case-insensitive "false" counts as pumped.
                        str = modeObj.partData[j].isPump.ToUpper();
                        if (str == "FALSE")
                            tPart.IsPump = false;
                        else
                            tPart.IsPump = true;
                        str = modeObj.partData[j].testDate;
                        long testDateLong = long.Parse(str);
                        tPart.TestTime = CTimeToDateTime(testDateLong);
                        str = modeObj.partData[j].pourDate;
                        long pourDataLog = long.Parse(str);
                        tPart.PourTime = CTimeToDateTime(pourDataLog);
                        //设置建构位置 
                        tPart.SetStrings(0, modeObj.partData[j].infoStrings.构件部位);

                        // The four surface-state values are integer codes cast straight to their
                        // enums; with no range check, an unknown code yields an undefined enum
                        // value.
                        TestSurState state = new TestSurState();
                        str = modeObj.partData[j].testSurfaceState.testAngle;
                        int nangle = int.Parse(str);
                        state.angle = (TestAngle)nangle;
                        str = modeObj.partData[j].testSurfaceState.testSide;
                        int nSide = int.Parse(str);
                        state.side = (TestSide)nSide;
                        str = modeObj.partData[j].testSurfaceState.testEnvironment;
                        int nEn = int.Parse(str);
                        state.enviroment = (TestEnvironment)nEn;
                        str = modeObj.partData[j].testSurfaceState.testSurface;
                        int nsu = int.Parse(str);
                        state.surface = (TestSur)nsu;
                        tPart.SideState = state;
                        tPart.CalMode = int.Parse(modeObj.partData[j].calMode);
                        // Photo names go both to the part and to the shared list that getPicNames
                        // returns, in file order.
                        if (modeObj.partData[j].photoNames != null)
                        {
                            for (int k = 0; k < modeObj.partData[j].photoNames.Count; k++)
                            {
                                string picName = modeObj.partData[j].photoNames[k].photoName;
                                tPart.addPartPhoto(picName);
                                this._picFileName.Add( picName);
                            }
                        }

                        this.m_arrPartdata.Add(tPart);
                    }

                    // These are the bytes after the JSON. Each area record spans 32 bytes, so
                    // fewer than that means there are no readings, and the parts are kept without
                    // areas.
                    int leftSize = ((int)aFile.Length) - 4 - nCount;
                    if (leftSize < 32)
                    {
                        return;
                    }


                    byte[] byt = dataReader.ReadBytes(leftSize);


                    // nIndex runs through the whole block across all parts, so area records must
                    // appear part by part in JSON order, with each part contributing AreaNum
                    // records.
                    int nIndex = 0;
                    for (int i = 0; i < this.m_arrPartdata.Count; i++)
                    {

                        CPartData pPart = this.m_arrPartdata[i];

                        // One area record holds 16 one-byte rebound readings, then up to five
                        // 2-byte carbonation readings in a 10-byte slot, then 6 further bytes: 32
                        // bytes in all.
                        for (int j = 0; j < pPart.AreaNum; j++)
                        {
                            // Ends the whole read once a record would run past the data; parts and
                            // areas added so far are kept.
                            if (nIndex < 0 || nIndex + 16 > byt.Length)
                                return;
                            CAreaData pArea = new CAreaData();
                            for (int k = 0; k < 16; k++)
                            {
                                pArea.AddRebound(byt[nIndex++]);
                            }
                            int nCarbTestCount;
                            // A missing or empty carbTestCount means one carbonation reading per
                            // area.
                            if (string.IsNullOrEmpty(modeObj.partData[i].carbTestCount))
                            {
                                nCarbTestCount = 1;
                                pArea.CarbCount = 1;
                            }
                            else
                            {
                                nCarbTestCount = int.Parse(modeObj.partData[i].carbTestCount);
                                pArea.CarbCount = nCarbTestCount;
                            }
                            // More than five readings would overrun the 10-byte carbonation slot.
                            if (nCarbTestCount < 0 || nCarbTestCount > 5 || nIndex + 2 * nCarbTestCount > byt.Length)
                                return;
                            int temp = 0;
                            for (int k = 0; k < nCarbTestCount; k++)
                            {
                                byte CarbLow = byt[nIndex++];
                                byte CarbHigh = byt[nIndex++];
                                // Values are little-endian: bytes 0x2C and 0x01 give 44 + 256 =
                                // 300, which is stored as 3.00.
                                int Carbvalue = CarbLow + (CarbHigh << 8);
                                // A value of 1000 or more is skipped, so its slot is not set and
                                // it is left out of temp. The average below still divides by the
                                // full count.
                                if (Carbvalue >= 1000 || Carbvalue < 0)
                                {
                                    continue;
                                }
                                pArea.SetCarbDataAt(k, Carbvalue * 0.01);
                                temp += Carbvalue;


                            }
                            // For counts 2, 4 and 5, the mean is rounded to the nearest 0.5. For
                            // example, readings 1.20 and 1.40 give 1.30, then Floor(1.30*2+0.5) =
                            // 3, and 5*3*0.1 = 1.5. A count of 3 sets no average here.
                            if (((nCarbTestCount != 1) && (nCarbTestCount != 3)))
                            {

                                double dAvgSum = (temp * 0.01) / nCarbTestCount;
                                dAvgSum = 5 * Math.Floor(dAvgSum * 2 + 0.5) * 0.1;
                                pArea.CarbAveVal = dAvgSum;
                            }
                            else if (pArea.CarbCount == 1)
                                pArea.CarbAveVal = pArea.GetCarbDataAt(0);
                            // Skips the unused carbonation slots and the 6 trailing bytes; with 2
                            // readings that is 2*3+6 = 12, landing on the next record.
                            nIndex += (2 * (5 - nCarbTestCount)) + 6;

                            pPart.AddArea(pArea);
                        }
                    }
                }
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                Console.WriteLine("Failed to serialize. Reason: " + e.Message);
            }

        }

        /// <summary>
        /// Looks up the name read by ReadFile through getspec, falls back to getDefault, and throws
        /// if both return nothing. The chosen spec takes IsGB8170 as IsResultModify before it is
        /// set on the project.
        /// </summary>
        public void SetSpec(CProject project, GetSpecDelegate getspec, GetDefaultSpecDelegate getDefault)
        {
            if (string.IsNullOrEmpty(this.SpecificationName))
                throw new Exception(project.PrjName + "规程信息为空！");
            CSpecification spec = getspec(this.SpecificationName);
            if (spec == null)
            {
                spec = getDefault();
            }
            if (spec == null)
                throw new Exception("回弹仪管理软件未识别规程信息！");
            spec.IsResultModify = this.IsGB8170;
            project.SetMySpec(spec);



        }
        public void SetStuProject(STRUCTPROJECT stuproject)
        {
        }
    }
}
