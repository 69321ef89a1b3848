/*
 * Holds one concrete strength testing project in memory: its structural members (CPartData), test
 * batches (CBatch) and inspection reports (CReport), plus the ranking and deletion bookkeeping
 * kept alongside them. CProject owns the three lists. It stamps the project name and spec onto
 * records, hands out three-digit sequence IDs, and routes every calculation through the
 * ISpecification given to SetMySpec, which must be set before parts are added or computed. Reports
 * link parts and batches by ReportID, and those same objects also sit in CProject's lists. Edits
 * raise Modify.IsModify, which setIsModifyFalse clears; deleted batch and report IDs are queued in
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataModule
{
    /// <summary>
    /// 混凝土设计强度等级
    /// </summary>
    public enum DesignClass//20
    {
        /// <summary>
        /// Each grade's value is five times its position, e.g. C30 is 6 and C100 is 20. UnInput is
        /// 0, so a default DesignClass reads as not entered.
        /// </summary>
        UnInput = 0,
        NO = UnInput,
        ECONULL = UnInput,
        UNDEFINE = UnInput,
        C5,
        C10,
        C15,
        C20,
        C25,
        C30,
        C35,
        C40,
        C45,
        C50, //10
        C55,
        C60,
        C65,
        C70,
        C75,
        C80,
        C85,
        C90,
        C95,
        C100,
        // 打印格式中"未输入"的别名
        NOTKNOW = UnInput,
        DesignClass_None = UnInput,
        Other = UnInput,
        UNKOWN = UnInput,
        DEFAULT = UnInput,
        None = UnInput,
        INVALID = UnInput,
        NONEFINED = UnInput,
        Class_None = UnInput,
        D自动 = UnInput,
        OTHERS = UnInput,
        designNone = UnInput,
        NULL = UnInput,
        na = UnInput,
        E_CLASS_NULL = UnInput,
        UNKNOWN = UnInput,
        CS_UNDEFINED = UnInput,
        Design_Class_NULL = UnInput,
        DC_NULL = UnInput,
        C00 = UnInput,
        UnknowClass = UnInput,
        __ = UnInput,
        NonetestSite = UnInput,
        DC_Null = UnInput,
        无 = UnInput,
        Null = UnInput,
        NONE = UnInput,
        ClassE = UnInput,
        CLASS_UNKNOWN = UnInput,
        DefaultClass = UnInput,
        Empty = UnInput,
        Unknown = UnInput,
        Unknow = UnInput,
        UnKnow = UnInput,
        C_None = UnInput,
        Non = UnInput,
        未知 = UnInput,
        DesignClass_Null = UnInput,
        空 = UnInput,
        fcu0 = UnInput,
        GradeX = UnInput,
        undefine = UnInput,
        C0 = UnInput,
        unKnown = UnInput,
        C1 = UnInput,
        WITHOUT = UnInput,
        ClassNull = UnInput,
        NullStrength = UnInput,
        C = UnInput,
        none = UnInput
    }

    public static class BatchDesignClass { public const DesignClass BDCNULL = DesignClass.UnInput; }
    public static class DefConst { public enum SpecIndex { ENSpecClass = 3 } } // GetSpecName index of the spec number

    /// <summary>
    /// 工程数据类
    /// </summary>
    [Serializable]
    public class CProject
    {
        // 基本信息字符串(GetBasicString)与标准名称格式(GetSpecName)的索引
        public enum BasicInfo { BI_Owner = 1, BI_PrjNum = 2 }
        public enum PB { PB_WTDW = 1, PB_WTDH = 2, PB_SJDW = 3, PB_SGDW = 7, PB_JLDW = 9, PB_JCXZ = 13, PB_YPSM = 16 }
        public static class EBasicType { public const int Pro_Code = 2, Pro_Construction = 7, Pro_ContractNumber = 11; }
        public static class ESpecName { public const int TestProcedure = 0; }
        public static class rptIndex { public const int _首页委托单位名称_ = 1, _首页设计单位名称_ = 3, _首页施工单位名称_ = 7, _首页监理单位名称_ = 9; }
        public enum BasicStringType { FilingOfUnit = 1, Designer = 3, Builder = 7, Monitor = 9 }
        public enum SpecType { SpecRebound = 3 }
        public enum EBasicString { 委托单位 = 1, 施工单位 = 7, 受检单位 = 10, 检测性质 = 13, 委托人 = 19 }
        public static class EBasicItems { public const int Entrust = 1, Designer = 3, WitnessUnit = 5, Witness = 6, ConstructionUnit = 7, SupervisedUnit = 8; }
        public static class ESpecItems { public const int ConcreteSpec = 3; }
        public const int iStructOrDesignUnit = 1, iCheckEntrustID = 2, iWitnessUnit = 5, iWitnessMan = 6, iSpecIndexOfDetection = 3;


        #region IDataSet 成员

        /// <summary>
        /// 当前活动的DataSet
        /// </summary>
        public DataSet DataSet { get; set; }

        #endregion

        // 抗崩溃恢复标识
        public bool IsRestoredFromCrash { get; set; } = false;

        #region PrjName属性
        /// <summary>
        /// 工程名称
        /// </summary>
        private string _prjName;
        public string PrjName
        {
            get{return _prjName;}
            set
            { 
                // Assigning the same name returns at once, so no cascade runs. A real change is
                // pushed to every part, batch and report, and each CReport passes it on to its own
                // parts and batches. A name change does not raise Modify.IsModify.
                if (_prjName == value) return;
                _prjName = value;
                foreach (CPartData part in PartDatas) part.PrjName = value;
                foreach (CBatch batch in Batchs) batch.PrjName = value;
                foreach (CReport rep in Reports) rep.PrjName = value;
            }
        }
        #endregion

        public bool IsNewPrj { get; set; }
        #region ConsignDate委托时间属性
        private DateTime? _consignDate;//委托时间
        public DateTime? ConsignDate
        {
            get { return _consignDate; }
            set
            {
                _consignDate = value;
                // Any assignment, even of the same date, raises Modify.IsModify; CreateDate below
                // does not.
                Modify.IsModify = true;
            }
 
        }
        #endregion

        #region ConsignDate建档时间属性
        private DateTime? _createDate;//建档时间
        public DateTime? CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }

        }
        #endregion

        #region SpecID属性
        private string _gcID;//工程规范编号
        /// <summary>
        /// Holds the comma-joined summary built by DoSave (mark name plus three settings), not the
        /// bare spec ID that SetMySpec and AddPart stamp onto parts.
        /// </summary>
        public string SpecID
        {
            get { return _gcID; }
            set { _gcID = value; }
        }
        #endregion

        #region PartsData构件相关

        /// <summary>
        /// Twenty general project text fields, addressed by index through GetBasicString and
        /// SetBasicString; Init refills the list with 20 blank entries.
        /// </summary>
        private List<string> PrjBasicStrings;
        public enum PrjInfo { EITConsignUnit = 1, EITConsignID = 2, EITBuilderUnit = 4, EITEviWitness = 6, EITBuildUnit = 7 }
        private List<CPartData> PartDatas;
        /// <summary>
        /// Next number that AddPart turns into a PartID. It starts at 1 and only increases, so IDs
        /// of deleted parts are not issued again. Setting it at or below an existing number lets
        /// AddPart produce a PartID already in use, and then GetPartIndex and GetPartAt(string)
        /// return only the first match.
        /// </summary>
        private int _curPartIndex=1;
        public int CurPartIndex
        {
            get { return _curPartIndex; }
            set { _curPartIndex=value; }
        }

        /// <summary>
        /// PartNum, BatchNum and ReportNum are stored numbers that Init resets to 0. They are not
        /// tied to the list sizes, which PartCount, BatchCount and ReportCount report.
        /// </summary>
        public int PartNum
        {
            get { return partNum; }
            set { partNum = value; }
        }

        public int BatchNum
        {
            get { return batchNum; }
            set { batchNum = value; }
        }

        public int ReportNum
        {
            get { return reoportNum; }
            set { reoportNum = value; }
        }

        public int PartCount
        {
            get
            {
                return PartDatas.Count;
            }
        }
        public int BatchCount
        {
            get
            {
                return Batchs.Count;
            }
        }
        public int ReportCount
        {
            get
            {
                return Reports.Count;
            }
        }
        public int AreaCount
        {
            get
            {
                int num = 0;
                // Summed on every read, e.g. parts with 10, 10 and 5 areas give 25.
                foreach (CPartData part in PartDatas) num+=part.AreaCount;
                return num;
            }
        }
        private int partNum;
        private int batchNum;
        private int reoportNum;



        #endregion

        #region BatchData批量检验相关

        /// <summary>
        /// 当前批量序号
        /// </summary>
        private int _curBatchIndex=1;
        /// <summary>
        /// Same counter rule as CurPartIndex, used by AddBatch to build batch IDs.
        /// </summary>
        public int CurBatchIndex
        {
            get { return _curBatchIndex; }
            set { _curBatchIndex=value; }
        }
        private List<CBatch> Batchs;
        #endregion

        #region ReportData检测报告相关


        /// <summary>
        /// Project-wide copy of PartDatas in CPartData.SortCompare order, kept apart so PartDatas
        /// keeps its own order. Only OrderParts refreshes it; CalParts and CalProjectResult call
        /// OrderParts only under GB50204-2015.
        /// </summary>
        private List<CPartData> orderParts;
        public int GetPartOrder(CPartData part)
        { 
            // Gives the 1-based rank from the last OrderParts run. A part missing from that list,
            // including one added since, gets IndexOf −1 and so 0.
            return orderParts.IndexOf(part)+1;
        }

        public void OrderParts()
        {
            orderParts.Clear();
            orderParts.AddRange(PartDatas);
            orderParts.Sort(CPartData.SortCompare);

        }

        #region 属性
        /// <summary>
        /// 当前检测报告序号
        /// </summary>
        private int _curReportIndex=1;
        /// <summary>
        /// Same counter rule as CurPartIndex, used by AddReport for ReportIDs.
        /// </summary>
        public int CurReportIndex
        {
            get { return _curReportIndex; }
            set { _curReportIndex=value; }
        }
        /// <summary>
        /// 检测报告存储容器
        /// </summary>
        private List<CReport> Reports;
        #endregion

        #endregion

        /// <summary>
        /// Active specification, null until SetMySpec runs. AddPart, CalParts, CalBatch, SetCurve,
        /// the name helpers and GetGB8170ModifyVal all read it directly, so SetMySpec must come
        /// first.
        /// </summary>
        private ISpecification MySpec=null;

        public string FilePath { get; set; }

        #region 构造初始化
        public CProject()
        {
            PrjBasicStrings = new List<string>();
            PartDatas = new List<CPartData>();
            Batchs = new List<CBatch>();
            Reports = new List<CReport>();
            orderParts = new List<CPartData>();
            _beDeletePartId = new List<string>();
            _beDeleteReportId = new List<string>();
            _beDeleteBathId = new List<string>();
            Init();
        }
        public void Init()
        {
            // Resets to an empty project: fresh consign and create dates, blank name and spec
            // string, 20 blank basic strings, no records, and all three ID counters back to 1.
            // MySpec and Modify.IsModify are left untouched.
            _consignDate = DateTime.Now;
            _prjName = "";
            _gcID = "";

            PrjBasicStrings.Clear();
            for (int i = 0; i < 20;i++ )PrjBasicStrings.Add("");
            PartDatas.Clear();
            _curPartIndex = 1;
            Batchs.Clear(); 
            _curBatchIndex = 1;

            Reports.Clear();
            _curReportIndex = 1;

            CreateDate = DateTime.Now;
            partNum =0;
            batchNum =0;
            reoportNum =0;

            IsNewPrj = false;
        }
        #endregion

        #region 规范管理

        /// <summary>
        /// Brings every part to nCount carbonation readings per area. For a part that had fewer,
        /// each area whose CarbAveVal is 0 or more gets its unset slots among the first nCount
        /// filled with that average. E.g. CarbTestCount 1, area average 1.5, slots 1 and 2
        /// negative, nCount 3: both become 1.5. Areas with a negative average stay as they are.
        /// </summary>
        private void SetCarbCount(int nCount)
        {
            foreach (CPartData part in PartDatas)
            {
                if (part.CarbTestCount < nCount)
                {
                    for (int i = 0; i < part.AreaCount; i++)
                    {
                        CAreaData area = part.GetArea(i);
                        if (area.CarbAveVal >= 0)
                        {
                            for (int j = 0; j < nCount; j++)
                            {
                                // Only slots holding a negative value are overwritten; readings of
                                // 0 or more are kept.
                                if (area.GetCarbDataAt(j) < 0) area.SetCarbDataAt(j, area.CarbAveVal);
                            }
                        }
                    }
                }
                // This runs for every part, so parts that already had nCount or more readings
                // still end with CarbTestCount equal to nCount.
                part.CarbTestCount=nCount;
            }
        }
        /// <summary>
        /// 设置一个工程的规范
        /// </summary>
        /// <param name="spec"></param>
        public void SetMySpec(ISpecification spec)
        {
            // Acts only when there was no spec yet or the new MarkName differs. A spec with the
            // same MarkName changes nothing, not even the stored reference.
            if (MySpec == null || MySpec.MarkName != spec.MarkName)
            {
                //更换规范等级后，若碳化数与原规范不同则需要重新计算碳化测量值
                if (MySpec == null || spec.CarbCount != MySpec.CarbCount)
                {
                    // Readings are refilled only when the required count changes, e.g. moving
                    // between two specs that both need 3 readings skips it. The first spec always
                    // triggers it.
                    SetCarbCount(spec.CarbCount);
                }

                MySpec = spec;
                Modify.IsModify = true;
                // Parts get the new spec's ID, but their values are not recomputed here. They stay
                // as they were until CalProjectResult or CalParts runs with the new MySpec.
                for (int i = 0; i < PartCount; i++)
                {
                    CPartData part = GetPartAt(i);
                    part.SpecID = spec.ID;
                }
            }
        }

/// <summary>
/// 获取工程规范
/// </summary>
/// <returns></returns>
        public ISpecification GetMySpec()
        {
            return MySpec;
        }
/// <summary>
/// 设置曲线
/// </summary>
/// <param name="nIndex"></param>
        public void SetCurve(int nIndex)
        {
            // Stores curve index nIndex in every part's CalMode and sets the pumped-concrete flag
            // that the curve implies. Index 1 sets it under JGJ/T23—2011 or GB50204-2015, index 2
            // under DBJ/T13-71-2015, and index 1 or 3 under the spec matched by MarkName. Three
            // other specs always set it. For any other spec, IsPump keeps its value. IDs are
            // compared exactly, dash characters included.
            for (int i = 0; i < PartCount; i++)
            {
                CPartData part = GetPartAt(i);
                part.CalMode = nIndex;
                if (MySpec.ID == "JGJ/T23—2011" || MySpec.ID == "GB50204-2015")
                {
                    if (nIndex == 1) part.IsPump = true;
                    else part.IsPump = false;
                }
                else if (MySpec.ID == "DBJ/T13-71-2015")
                {
                    if (nIndex == 2) part.IsPump = true;
                    else part.IsPump = false;
                }
                else if (MySpec.MarkName == "山东省标准：DB 37/T 2366-2013")
                {
                    if (nIndex == 1 || nIndex == 3) part.IsPump = true;
                    else part.IsPump = false;
                }
                else if (MySpec.ID == "DB34-T5012-2015")
                {
                    part.IsPump = true;
                }
                else if (MySpec.ID == "DB33/T1049-2016")
                {
                    part.IsPump = true;
                }
                else if (MySpec.ID == "SJG28-2016")
                {
                    part.IsPump = true;

                    // Under SJG28-2016 the curve index also serves as the test side. nIndex is
                    // cast to TestSide, stored in a copy of SideState, and the copy is assigned
                    // back through the property.
                    TestSurState state = GetPartAt(i).SideState;
                    state.side = (TestSide)nIndex;
                    part.SideState = state;

                }
                // Each part is only flagged modified. Values stay as they were until CalParts or
                // CalProjectResult runs.
                part.IsModify=true;
            }
        }

/// <summary>
/// 获取标准依据名称
/// </summary>
/// <param name="index"></param>
/// <returns></returns>
        public string GetSpecName(int index)
        {
            // Builds the spec citation in one of four layouts. With Name N and ID I: 0 gives 《N》I,
            // 1 gives I《N》 with a trailing space, 2 gives 《N》, and 3 gives I. Any other index
            // returns the initial empty text.
            string str = "";
            switch (index)
            {
                case 0:
                    str = "《";
                    str += MySpec.Name;
                    str += "》";
                    str += MySpec.ID;
                    break;
                case 1:
                    str = MySpec.ID;
                    str += "《";
                    str += MySpec.Name;
                    str += "》 ";
                    break;
                case 2:
                    str = "《";
                    str += MySpec.Name;
                    str += "》";
                    break;
                case 3:
                    str = MySpec.ID;
                    break;
            }
            return str;
        }
        public string GetCurveName(int nIndex)
        {
            string str = "无曲线";
            // Indexes outside 0..GetCurveCount()−1 return the fixed no-curve text instead of
            // asking the spec; e.g. with 2 curves, both 2 and −1 fall back.
            if (nIndex < 0 || nIndex > MySpec.GetCurveCount() - 1) return str;
            return MySpec.GetCurveName(nIndex);

        }

        public int GetSpecModifyMode()
        { 
            // Passes through the spec's strength modify mode, the same number DoSave appends as
            // its last field.
            return MySpec.StengthModifyMode;
        }

/// <summary>
/// 判断工程是否禁止泵送影响
/// </summary>
/// <returns></returns>
        public bool IsDisablePumpingCorrection()
        {
            // True only for the seven listed IDs. Matching is exact string equality, so an ID with
            // a different dash character or year falls to false.
            switch (MySpec.ID)
            {
                case "JGJ/T23—2011":
                case "GB50204-2015": //6
                case "DG/TJ08—2020—2007":
                case "DB33/T1049—2008":
                case "DB32/P(JG)002-92":
                case "DB21/T1559—2007":
                case "DBJ50—057—2006"://12
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region 基本信息字符串设置

        public string GetBasicString(int nIndex)
        {
            // Out-of-range indexes give null instead of throwing, so null means there is no such
            // field.
            if (nIndex < 0 || nIndex > PrjBasicStrings.Count - 1)
            {
                return null;
            }
            else
            {
                return PrjBasicStrings[nIndex];
            }
        }

        /// <summary>
        /// 设置基本信息字符串
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="str"></param>
        public void SetBasicString(int nIndex, string str)
        {
            // Negative indexes are ignored. An index past the end appends at the end, not at that
            // index: with 20 entries, index 25 lands at 20. Every accepted call raises
            // Modify.IsModify.
            if (nIndex < 0) return;
            if (nIndex > PrjBasicStrings.Count - 1)
                PrjBasicStrings.Add(str);
            else
                PrjBasicStrings[nIndex] = str;
            Modify.IsModify = true;
        }
        /// <summary>
        /// 进行当前规范编号同步存储
        /// </summary>
        public void DoSave()
        {
            // Packs the spec into SpecID as MarkName, IsResultModify, IsResultModify2 and
            // StengthModifyMode joined by commas. Bools print as True or False, so mark M with
            // true, false and mode 1 gives "M,True,False,1". With no spec, SpecID becomes null.
            if (MySpec == null) SpecID = null;
            else
            {
                SpecID = MySpec.MarkName;
                SpecID += ",";
                SpecID += MySpec.IsResultModify.ToString();
                SpecID += ",";
                SpecID += MySpec.IsResultModify2.ToString();
                SpecID += ",";
                SpecID += MySpec.StengthModifyMode.ToString();
            }
        }
        #endregion

        #region 所有构件操作

        #region PartDatas操作

        /// <summary>
        /// 添加构件
        /// </summary>
       public void AddPart(CPartData part,bool IsManMake)
        {
            // Stamps the current project name and spec ID onto the part, so MySpec must already be
            // set.
            part.PrjName = _prjName;
            part.SpecID = MySpec.ID;

            // CalMode −1 means no curve has been chosen yet. With several curves, JGJ/T23—2011 and
            // GB50204-2015 pick curve 1 for pumped concrete and 0 otherwise, which matches the
            // mapping in SetCurve. Every other case uses curve 0.
            if (part.CalMode == -1)
            {
                if (MySpec.GetCurveCount() > 1)
                {
                    switch(MySpec.ID)
                    {
                        case "JGJ/T23—2011":
                        case "GB50204-2015":
                            if (part.IsPump) part.CalMode = 1;
                            else part.CalMode = 0;
                            break;
                        default:
                            part.CalMode = 0;
                            break;
                    }

                   
                }
                else
                {
                    part.CalMode = 0;
                }
            }

            // IDs are the counter padded to three digits. Counter 7 gives "007", or "M007" when
            // IsManMake is set. From 1000 on, the ID simply grows to four digits.
            if (IsManMake) 
                part.PartID = String.Format("M{0:D3}",_curPartIndex);
            else
                part.PartID = String.Format("{0:D3}", _curPartIndex);

            part.ImportTime = DateTime.Now;

            PartDatas.Add(part);
            // The part is computed (carbonation, then values) after it joins PartDatas, so under
            // GB50204-2015 the reorder inside CalParts already includes it. The counter advances
            // only after that.
            CalParts(part,0);//计算构件

            _curPartIndex++;
            Modify.IsModify = true;
        }

       public void AddPartFromDB(CPartData part)
       {
           // Loading path: the part keeps its own ID, CalMode, spec ID and results. No calculation
           // runs, and the counter and Modify.IsModify are untouched; only the current project
           // name is applied.
           part.PrjName = _prjName;
           PartDatas.Add(part);
       }

        /// <summary>
        /// 设置某个序号构件的参数
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="part"></param>
       public void  SetPart(int nIndex, CPartData part)
       {
           // Replaces the entry directly, with no name or spec stamping, no recalculation and no
           // modify flag. An index outside the list throws from the List indexer.
           PartDatas[nIndex] = part;
       } 
        /// <summary>
        /// 删除某个索引的构件
        /// </summary>
        /// <param name="nIndex"></param>
        public bool DelPart(int nIndex)
        {
            // Returns false for an index outside the list. The part is only removed from
            // PartDatas: no ID goes into the deleted-part list here, and reports, batches and
            // orderParts that hold the object keep it.
            if (nIndex < 0 || nIndex > PartDatas.Count-1) return false;
            else
            {
                PartDatas.RemoveAt(nIndex);
                Modify.IsModify = true;
                return true;
            }
        }

        /// <summary>
        /// 从某个序号开始删除数个构件
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="nCount"></param>
        public void DelPartRange(int nIndex, int nCount)
        {
            // The whole range must fit. With 5 parts, (3, 2) removes positions 3 and 4, while (3,
            // 3) or a count below 1 does nothing. No modify flag is raised here.
            if (nIndex < 0 || nIndex > PartDatas.Count-1) return;
            if (nCount < 1 || nIndex+nCount > PartDatas.Count) return;
            PartDatas.RemoveRange(nIndex, nCount);
        }

        /// <summary>
        /// 获取某个序号的构件数据
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CPartData GetPartAt(int nIndex)
        {
            // Out-of-range indexes give null instead of throwing.
            if (nIndex < 0 || nIndex > PartDatas.Count-1) return null;
            return PartDatas[nIndex];
        }

/// <summary>
/// 获取某个构件的序号
/// </summary>
/// <param name="part"></param>
/// <returns></returns>
        public int GetPartIndex(CPartData part)
        { 
            // Matches by PartID, not by object, so a different object with the same ID is found
            // too. Returns −1 when no ID matches.
            for(int i=0;i<PartDatas.Count;i++)
            {
                if (PartDatas[i].PartID == part.PartID) return i;
            }
            return -1;
        }
/// <summary>
/// 设置所有构件选中/不选中
/// </summary>
/// <param name="IsSel"></param>
        public void SetPartsSel(bool IsSel)
        {
            foreach (CPartData part in this.PartDatas) part.IsSelPrint = IsSel;
        }
        /// <summary>
        /// 根据构件ID找到指定的构件
        /// </summary>
        /// <param name="partID"></param>
        /// <returns></returns>

       public CPartData GetPartAt(string partID)
        {
            // Returns the first part whose PartID equals partID, or null when none does.
            for (int i = 0; i < PartDatas.Count; i++)
            {
                if (PartDatas[i].PartID == partID) return PartDatas[i];
            }
            return null;
        }

        /// <summary>
        /// 按升序重新排列
        /// </summary>
       public void Sort()
        {
            // Uses CPartData's default comparer through List.Sort(), which is separate from the
            // SortCompare ordering kept in orderParts.
            if (PartDatas.Count < 2) return;
            PartDatas.Sort();
        }

/// <summary>
/// 按倒序重新排列
/// </summary>
        public void Reverse()
        { 
            // Reverses the current order in place, so after Sort it gives descending order.
            if (PartDatas.Count < 2) return;
            PartDatas.Reverse();
        }

        /// <summary>
        /// 指定构件名的构件是否存在
        /// </summary>
        /// <param name="partName"></param>
       private bool IsPartExist(string partName)
       {
           // Returns false on an empty list. Otherwise it is true when any part has that name, and
           // also true for a null or empty partName as soon as one part exists.
           if (PartDatas.Count < 1) return false;
           else
               foreach (CPartData part in PartDatas)
               {
                   if (part.PartName == partName || string.IsNullOrEmpty(partName))
                       return true;
               }
            return false;
       }

        /// <summary>
        /// 计算指定的构件索引号
        /// </summary>
        /// <param name="nIndex"></param>
       public void CalParts(int nIndex, bool IsCalCarb)
        {
            // Index-based entry: out-of-range indexes do nothing. Carbonation is recomputed only
            // when IsCalCarb is set, and always before CalPartVal.
            if (nIndex < 0 || nIndex > PartDatas.Count - 1) return;

            if (IsCalCarb) MySpec.CalPartCarb(PartDatas[nIndex]);
            MySpec.CalPartVal(PartDatas[nIndex]);

            PartDatas[nIndex].IsModify = true;

            // Under GB50204-2015 the rankings are rebuilt after every calculation, both the
            // project's and each report's, because GetPartOrder and the reports' minimum-three
            // figures read those lists.
            if (MySpec.ID == "GB50204-2015")
            {
                OrderParts();
                foreach (CReport report in Reports)
                {
                    report.OrderParts();
                }
            }


        }

       /// <summary>
       /// 计算指定的构件
       /// </summary>
       /// <param name="part"></param>
       /// <param name="nCalMode"></param>
       public void CalParts(CPartData part, int nCalMode)
       {

           if (part == null) return;
           // nCalMode 0 runs carbonation then values, 1 runs values only, and 2 runs carbonation
           // only. Any other number computes nothing but still flags the part and, under
           // GB50204-2015, reorders.
           switch (nCalMode)
           {
               case 0:
                   MySpec.CalPartCarb(part);
                   MySpec.CalPartVal(part);
                   break;
               case 1:
                   MySpec.CalPartVal(part);
                   break;
               case 2:
                   MySpec.CalPartCarb(part);
                   break;
           }
           part.IsModify = true;

           if (MySpec.ID == "GB50204-2015")
           {
               OrderParts();
               foreach (CReport report in Reports)
               {
                   report.OrderParts();
               }
           }


       }
        #endregion

        #region BatchData操作

       /// <summary>
       /// 用该批量中的构件初始化当前数组
       /// </summary>
       /// <param name="nIndex"></param>
       /// <returns></returns>
        public bool InitBatchParts(int nIndex)
        {
            // Rebuilds a loaded batch's part list by matching each part's BatchID to the batch ID,
            // in PartDatas order. Returns false for an index outside Batchs.
            if (nIndex < 0 || nIndex > Batchs.Count - 1) return false;
            else
            {

                foreach (CPartData part in PartDatas)
                {
                    if (part.BatchID==Batchs[nIndex].ID) Batchs[nIndex].DB_AddPart(part);
                }
                return true;
            }           
        }

        /// <summary>
        /// Same for reports, matched by ReportID. CReport.DB_AddPart appends without a duplicate
        /// check, so running this twice for one report lists each part twice.
        /// </summary>
        public bool InitReportParts(int nIndex)
        {
            if (nIndex < 0 || nIndex > Reports.Count - 1) return false;
            else
            {

                foreach (CPartData part in PartDatas)
                {
                    if (part.ReportID==Reports[nIndex].ReportID) Reports[nIndex].DB_AddPart(part);
                }
                return true;
            }
        }
        /// <summary>
        /// 对一个批量计算值
        /// </summary>
        /// <param name="batch"></param>
        public void CalBatch(CBatch batch)
        {
            // Null is ignored. Otherwise the values come from MySpec.CalBatchVal and the batch is
            // flagged modified.
            if (batch == null) return;
            MySpec.CalBatchVal(batch);
            batch.IsModify=true;
            
        }

        public void CalBatch(string batchID)
        {
            // Looks the batch up by ID; an empty ID, or one not in Batchs, does nothing.
            if (string.IsNullOrEmpty(batchID)) return;
            int index = GetBatchIndex(batchID);
            if (index >= 0)
            {
                CalBatch(Batchs[index]);
            }
 
        }

        /// <summary>
        /// 指定批量名的批量是否存在
        /// </summary>
        /// <param name="batchName"></param>
        private bool IsBatchExist(string batchName)
        {
            // Same rule as IsPartExist: an empty list gives false, and a null or empty name counts
            // as found once any batch exists.
            if (Batchs.Count < 1) return false;
            else
                foreach (CBatch batch in Batchs)
                {
                    if (batch.Name == batchName || string.IsNullOrEmpty(batchName))
                        return true;
                }
            return false;
        }

/// <summary>
/// 设置所有批量选中/不选中
/// </summary>
/// <param name="IsSel"></param>
        public void SetBatchsSel(bool IsSel)
        {
            foreach (CBatch bat in this.Batchs) bat.IsSelPrint = IsSel;
        }


        /// <summary>
        /// 增加一个批量数据
        /// </summary>
        /// <param name="batch"></param>
        public void AddBatch(CBatch batch)
        {
            batch.PrjName = _prjName;
            // Gives the batch the next three-digit ID, e.g. "004". If the batch has no name, it
            // becomes 批量: plus that ID.
            batch.ID = String.Format("{0:D3}", _curBatchIndex);
            if (string.IsNullOrEmpty(batch.Name)) batch.Name = "批量:" + batch.ID;

            batch.CreateTime = DateTime.Now;
            Batchs.Add(batch);
            // The batch is computed right after joining the list and before the counter advances.
            CalBatch(batch);//计算批量值
            _curBatchIndex++;
            Modify.IsModify = true;
        }

        /// <summary>
        /// 以数据库读取状态增加批量
        /// </summary>
        /// <param name="batch"></param>
        public void AddBatchFromDB(CBatch batch)
        {
            // Loading path: keeps the batch's stored ID and values, runs no calculation and raises
            // no flag.
            batch.PrjName = _prjName;
            Batchs.Add(batch);
        }
        /// <summary>
        /// 删除一个批量数据
        /// </summary>
        /// <param name="nIndex"></param>
        public bool DelBatch(int nIndex)
        {
            if (nIndex < 0 || nIndex > Batchs.Count - 1) return false;
            else
            {
                // The ID must be queued before it is set to null on the next line, or the
                // deleted-batch list would receive null. Parts keep their BatchID.
                addBeDeleteBathId(Batchs[nIndex].ID);
                Batchs[nIndex].ID = null;
                Batchs.RemoveAt(nIndex);
                Modify.IsModify = true;
                return true;
            }
        }

        /// <summary>
        /// 获取某个序号的批量
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CBatch GetBatch(int nIndex)
        {
            // Out-of-range indexes give null instead of throwing.
            if (nIndex < 0 || nIndex > Batchs.Count - 1) return null;
            return Batchs[nIndex];
        }

        /// <summary>
        /// 查找批量在数组中的序号
        /// </summary>
        /// <param name="batchID"></param>
        /// <returns></returns>
        public int GetBatchIndex(string batchID)
        {
            // Returns the first position whose ID equals batchID, or −1.
            for (int i = 0; i < Batchs.Count; i++)
            {
                if (Batchs[i].ID==batchID) return i;
            }
            return -1;
        }


/// <summary>
/// 获取批量数据
/// </summary>
/// <param name="batchID"></param>
/// <returns></returns>
        public CBatch GetBatch(string batchID)
        {
            for (int i = 0; i < Batchs.Count; i++)
            {
                if (Batchs[i].ID == batchID) return Batchs[i];
            }
            return null;
        }

        /// <summary>
        /// 以数据库方式构建检测报告的批量数据
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public bool InitReportBatchs(int nIndex)
        {
            // Links loaded batches to a report by ReportID. DB_AddBatch also rewrites each batch's
            // ReportID to the report's own, which here is the same value.
            if (nIndex < 0 || nIndex > Reports.Count - 1) return false;
            else
            {
                foreach (CBatch batch in Batchs)
                {
                    if (batch.ReportID == Reports[nIndex].ReportID)
                        Reports[nIndex].DB_AddBatch(batch);
                }
                return true;
            }
        }

/// <summary>
/// 通过检测报告查找提取某个检测报告的所有批量
/// </summary>
/// <param name="ReportID"></param>
/// <param name="list"></param>
        public void GetBatchs(string ReportID, List<CBatch> list)
        {
            // The caller's list is cleared first, then filled with the batches whose ReportID
            // matches. A null or empty ReportID leaves the caller with an empty list.
            list.Clear();
            if (string.IsNullOrEmpty(ReportID)) { list = null; return; }
            else
            {
                foreach (CBatch bat in Batchs)
                {
                    if (bat.ReportID == ReportID) list.Add(bat);
                }
            }
        }

        #endregion

        #region ReportData操作
        /// <summary>
        /// 指定报告名的检测报告是否存在
        /// </summary>
        /// <param name="reportName"></param>
        private bool IsReportExist(string reportName)
        {
            // Same rule as IsPartExist: an empty list gives false, and a null or empty name counts
            // as found once any report exists.
            if (Reports.Count < 1) return false;
            else
                foreach (CReport rpt in Reports)
                {
                    if (rpt.ReportName == reportName || string.IsNullOrEmpty(reportName))
                        return true;
                }
            return false;
        }

/// <summary>
/// 设置选择所有检测报告
/// </summary>
/// <param name="IsSel"></param>
        public void SetReportsSel(bool IsSel)
        {
            foreach (CReport rep in this.Reports) rep.IsSelPrint = IsSel;
        }

        /// <summary>
        /// 进行检测报告的添加
        /// </summary>
        /// <param name="report"></param>
        public void AddReport(CReport report)
        {
            report.PrjName = _prjName;
            // Assigning ReportID goes through the report's setter, which also rewrites ReportID on
            // any parts and batches already in the report.
            report.ReportID = String.Format("{0:D3}", _curReportIndex);
            // A new CReport already gets ReportDate in its Init, so this fallback applies only
            // when a caller cleared it. SignDate is always reset to now.
            if (!report.ReportDate.HasValue) report.ReportDate = DateTime.Now;
            report.SignDate = DateTime.Now;

            // Unlike AddBatch, the counter advances before the report joins the list, and no
            // calculation runs.
            _curReportIndex++;
            Reports.Add(report);
            Modify.IsModify = true;
        }

        /// <summary>
        /// 以数据库读取方式添加检测报告
        /// </summary>
        /// <param name="report"></param>
        public void AddReportFromDB(CReport report)
        {
            // Loading path: keeps the stored ReportID and dates and raises no project flag.
            report.PrjName = _prjName; 
            Reports.Add(report);
        }
        /// <summary>
        /// 进行检测报告的删除
        /// </summary>
        /// <param name="nIndex"></param>
        public bool DelReport(int nIndex)
        {
            if (nIndex < 0 || nIndex > Reports.Count - 1) return false;
            else
            {
                // The ReportID is queued first. Setting it to null afterwards goes through the
                // setter, which nulls ReportID on every part and batch in the report, so
                // CReport.AddPart and AddBatch will accept them again.
                addBeDeleteReportId(Reports[nIndex].ReportID);
                Reports[nIndex].ReportID = null;
                Reports.RemoveAt(nIndex);
                Modify.IsModify = true;
                return true;
            }
        }

        /// <summary>
        /// 获取某个序号的检测报告
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CReport GetReport(int nIndex)
        {
            // Out-of-range indexes give null instead of throwing.
            if (nIndex < 0 || nIndex > Reports.Count - 1) return null;
            return Reports[nIndex];
        }

        /// <summary>
        /// 查找检测报告在数组中的序号
        /// </summary>
        /// <param name="reportID"></param>
        /// <returns></returns>
        public int GetReportIndex(string reportID)
        {
            // Returns the first position whose ReportID equals reportID, or −1.
            for (int i = 0; i < Reports.Count; i++)
            {
                if (Reports[i].ReportID == reportID) return i;
            }
            return -1;
        }

        #endregion

        #endregion

        /// <summary>
        /// 重新计算工程对象总体结果
        /// </summary>
        public void CalProjectResult()
        {
            // Full recalculation: every part gets carbonation and then values, and each of its
            // areas is marked through IsChanged. Batches are computed only after all parts are
            // done. Rankings are then rebuilt under GB50204-2015, as in CalParts.
            foreach (CPartData part in PartDatas) 
            {
                MySpec.CalPartCarb(part);
                MySpec.CalPartVal(part);
                for (int i = 0; i < part.AreaCount; i++) 
                {
                    part.GetArea(i).IsChanged = true;
                }
                part.IsModify = true;
            }
            foreach (CBatch batch in Batchs)
            { 
                MySpec.CalBatchVal(batch);
                batch.IsModify = true;
            }
            if (MySpec.ID == "GB50204-2015")
            {
                OrderParts();
                foreach (CReport report in Reports)
                {
                    report.OrderParts();
                }
            }
        }

        #region 删除的id记录
       /// <summary>
       /// These lists keep the IDs of removed batches and reports, queued by DelBatch and
       /// DelReport, plus part IDs given through addBeDeletePartId. Entries are only ever added;
       /// neither Init nor setIsModifyFalse empties them.
       /// </summary>
       private List<string> _beDeletePartId;
        public int getBeDeletePartIdCount()
        {
            return this._beDeletePartId.Count;
        }
        public string getBeDeletePartIdAt(int index)
        {
            // Out-of-range indexes give null; the report and batch lists below follow the same
            // rule.
            if (index < 0 || index >= this._beDeletePartId.Count)
                return null;
            return this._beDeletePartId[index];
        }
        public void addBeDeletePartId(string id)
        {
            this._beDeletePartId.Add(id);
        }
        private List<string> _beDeleteReportId;
        public int getBeDeleteReportIdCount()
        {
            return this._beDeleteReportId.Count;
        }
        public string getBeDeleteReportIdAt(int index)
        {
            if (index < 0 || index >= this._beDeleteReportId.Count)
                return null;
            return this._beDeleteReportId[index];
        }
        public void addBeDeleteReportId(string id)
        {
            this._beDeleteReportId.Add(id);
        }
        private List<string> _beDeleteBathId;
        public int getBeDeleteBathIdCount()
        {
            return this._beDeleteBathId.Count;
        }
        public string getBeDeleteBathIdAt(int index)
        {
            if (index < 0 || index >= this._beDeleteBathId.Count)
                return null;
            return this._beDeleteBathId[index];
        }
        public void addBeDeleteBathId(string id)
        {
            this._beDeleteBathId.Add(id);
        }
        #endregion

        #region 设置保存后的是否全部修改为false
        /// <summary>
        /// 设置保存后的是否全部修改为false
        /// </summary>
        public void setIsModifyFalse()
        {
            // The global flag is cleared first, then every child. CReport's setter raises
            // Modify.IsModify only when set to true, so clearing the reports does not turn the
            // global flag back on. Parts go through their own setIsModifyFalse.
            Modify.IsModify = false;
            foreach (CPartData part in this.PartDatas) part.setIsModifyFalse();
            foreach (CReport inspectionReport in this.Reports) inspectionReport.IsModify = false;
            foreach (CBatch inspectionBatch in this.Batchs) inspectionBatch.IsModify = false;
        }
        #endregion

        #region 处理数据（新的没有问题，临时解决）
        /// <summary>
        /// 按照新修订的8170修约
        /// 五远取双
        /// </summary>
        /// <param name="dbval"></param>
        /// <returns></returns>
        public static double GetGB8170ModifyValImpl(double dbval)
        {
            // Rounds to one decimal, sending an exact tie to the even tenth and everything else to
            // the nearest tenth. The sign is removed first and restored at the end, so −2.25 is
            // handled as 2.25 and returns −2.2.
            int isnegative = 1;
            if (dbval < 0)
            {
                isnegative = -1;
                dbval = -dbval;
            }

            double dval = dbval;
            int a, b;
            int aa = (int)dbval;

            // i is the value in tenths and a is the hundredths digit. Each +0.0001 keeps a product
            // that binary floating point leaves just under a whole number from being truncated one
            // step low. E.g. 2.25: i = 22, a = 225 − 220 = 5.
            int i = ((int)(dbval * 10.0 + 0.0001));
            a = (int)(dval * 100 - (double)i * 10 + 0.0001); //小数点后三位数的百分位


            // Only a hundredths digit of exactly 5 can be a tie. Any other digit takes ordinary
            // rounding, e.g. 2.26 has a = 6, floor(22.6 + 0.5001) = 23, giving 2.3.
            if (a == 5)  //刚好五入的情况
            {
                int ii = (int)(dbval * 100 + 0.0001);
                // b holds the digits from the thousandths to the sixth decimal, and any nonzero
                // digit there puts the value above the half. E.g. 2.251: ii = 225, b = 2251000 −
                // 2250000 = 1000, so it rounds up to 2.3. Digits beyond the sixth decimal are not
                // examined.
                b = (int)(dval * 1000000 - (double)ii * 10000 + 0.0001);  //千分位后3位
                if (b == 0)
                {
                    // aa becomes the tenths digit, which settles the tie. For 2.25 the tenths
                    // digit is 2, even, so floor(22.5) = 22 keeps 2.2. For 2.35 it is 3, odd, so
                    // floor(23.5 + 1) = 24 gives 2.4.
                    aa = (int)(dval * 10 - (double)aa * 10 + 0.0001);
                    if (aa % 2 == 0)
                        dbval = 0.1 * Math.Floor(dbval * 10 + 0.0);
                    else
                        dbval = 0.1 * Math.Floor(dbval * 10 + 1.0);
                }
                else
                    dbval = 0.1 * Math.Floor(dbval * 10 + 0.5001);
            }
            else
                dbval = 0.1 * Math.Floor(dbval * 10 + 0.5001);

            
            return dbval * isnegative;
        }

/// <summary>
/// 获取修正过的数值
/// </summary>
/// <param name="dbValue"></param>
        public double GetGB8170ModifyVal(double dbValue)
        {
            
            // With the spec's IsResultModify set, ties go to the even tenth through the routine
            // above. Otherwise plain half-up rounding applies, so 2.25 becomes 2.3 here but 2.2
            // above. This branch keeps the sign, so −2.25 gives floor(−22.5 + 0.5001) = −22, i.e.
            // −2.2.
            if (MySpec.IsResultModify) //在广东规范模式下
            {
                return GetGB8170ModifyValImpl(dbValue);
            }
            else
            {
                return 0.1*Math.Floor(dbValue * 10 + 0.5001);
            }
        }
        #endregion

    }
    // 报告字符串(CReport.GetString)的索引
    public enum ReportString { jieGouTeDian = 1, jianCeJieLun = 3, зbianhao = 5, zhClass = 8, jcHuaAdd = 9, jcRiQi = 13, джsheDan = 24, choUyangSum = 28, choUyangNum = 29, choUyangHuaAdd = 30, choUyangRiQi = 31, jcReMen = 32 }

    /// <summary>
    /// 检测报告相关数据
    /// </summary>
    [Serializable]
    public class CReport
    {
        /// <summary>
        /// 报告人员序号，与报告表的 主检1、主检2、审核、批准、签发、主管 列顺序一致
        /// </summary>
        public static class TestPerson
        {
            public const int Crer1 = 0, Crer2 = 1, ShenHe = 2, PiZhun = 3, QianFa = 4, ZhuGuan = 5;
        }
        // 字符串(GetString)、人员(GetTestPerson)与打印设置的索引
        public const int Field_Test_Env = 6, Field_Check_Reason = 7, Field_Test_Type = 8, Field_Test_Conmany = 12, Field_Test_Time = 13, Field_Build_Unit = 24,
            Field_Check_Conclude = 3, Field_TestInstru_No = 14, Field_TestInstru_Model = 15, Field_TestInstru_ExpirDate = 18;
        public const int TestPerson_Tester = 0, TestPerson_Rechecker = 1, TestPerson_Verifier = 2, TestPerson_Approve = 3, iTestSelf = 0, iTestCheck = 2, iTestPidok = 3;
        public const int Setting_WriteIn_Type_Name_ = 3, Setting_WriteIn_Type_Sign_ = 4;
        public const int iComment = 3, iRemarks = 4, iEnvironmentState = 6, iDetectionReason = 7, iDetectionType = 8, iReportDate = 13, iEquipmentID = 14, iEquipmentType = 15,
            iEquipmentManufacturer = 16, iEquipmentCheckNum = 23, iBatchIsPump = 27, iSampleDate = 31, iWitnessNum = 33;
        public static class EString { public const int Note = 4, TestEnvirment = 6, Cause = 7, ConcProductUnit = 12, PatrolInspection_Date = 13, SensorNo = 14, TestTool = 15, TransPort = 27; }
        public static class ReportTable { public const int Suggest = 3, WhyTest = 7, DateOfCheck = 13, Reboundor = 15, Builder = 24, DateOfBuild = 25, Design = 26, TestPerson1 = 0, TestPerson3 = 2, TestPerson4 = 3; }
        public static class CReportPaintSetting { public const int RemoveRepitBatchOnPrint = 0, FlagDrared = 3, PrintDrared = 4; }

        #region 成员数据
        private bool _IsSelPrint = false;
        private string _reportName;//检测报告名称
        
        /// <summary>
        /// 工程名称
        /// </summary>
        private string _prjName;
        /// <summary>
        /// Key that links parts and batches to this report; the ReportID setter keeps theirs in
        /// step.
        /// </summary>
        private string _reportID;

        private DateTime? _createTime;
        private DateTime? _reportDate;
        private DateTime? _signDate;

        /// <summary>
        /// Stored numbers only, separate from PartCount and BatchCount, which come from the lists.
        /// </summary>
        private int _partNum;
        private int _batchNum;

        /// <summary>
        /// 检测报告的故有成员
        /// ReportUnit 检测单位
        /// TrustUnit 委托单位
        /// UnitAddress 工程地址
        /// PrjName 工程名
        /// Parts 工程部位
        /// SpecName 执行标准编号
        /// DataCondition 外观质量情况
        /// DesignClass 混凝土设计等级
        /// DesignValue 设计强度值
        /// MakeTemplate 成型来源于
        /// ConstructTemplate 化凝土施工单位称
        /// TransportUnit 运输单位
        /// MixAdvice 配合比提供单位
        /// MaterialSource 砂石种类及来源
        /// ConcreteVendor 搅拌站
        /// Age 检测龄期
        /// TestResult 检测结论
        /// TransDate 运输日期
        /// MakeDate 成型日期
        /// TestDate 检测日期 
        /// PouringPart 浇筑部位
        /// Mark1 备注1
        /// Mark2 备注2
        /// ReportMaker 报告编制
        /// ReportChecker 报告审核
        /// TestPerson 检测
        /// MakeTemPlateCategory 成型类别
        /// TemplateSpec 试模规格
        /// ConsigningPerson 委托人
        /// ConsigningPhone 委托人电话
        /// Picture5 取样照片路径
        /// Picture6 检测照片路径
        /// Picture1-4 数据采集原始记录图片路径
        /// weatherCondition 天气状况
        /// SampSite 取样部位
        /// ContractDept 工程合同来源
        /// ExploreID 勘察编号
        /// CementVendor 水泥厂商
        /// </summary>
        private List<string> Strings;
        /// <summary>
        /// Six tester slots. Each is empty or holds up to three parts split on '*': name, tester ID
        /// and a path, e.g. "A*01*p.png". The getters below pick those parts out.
        /// </summary>
        private List<string> TestNames;

        #endregion

        #region 属性获取设置

        /// <summary>
        /// 检测报告的名称
        /// </summary>
        public string ReportName
        {
           get{return _reportName; } 
           set { _reportName = value; IsModify = true; } 
        }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string PrjName
        {
            get { return _prjName; } 
            set 
            {
                // Pushes the name to this report's parts and batches without raising IsModify. The
                // same objects also receive it from CProject's own loop.
                if (_prjName == value) return;
                _prjName = value;
                foreach (CPartData part in Parts) part.PrjName = value;
                foreach (CBatch batch in Batchs) batch.PrjName = value;
                
            }
        }
        public string ReportID
        {
            get { return _reportID; }
            set 
            {
                // A real change is copied to every part and batch and marks the report modified.
                // Setting it to null, as CProject.DelReport does, detaches them all, so the
                // AddPart and AddBatch checks accept them again.
                if (_reportID == value) return;
                _reportID = value;
                foreach (CPartData part in Parts) part.ReportID = value;
                foreach (CBatch batch in Batchs) batch.ReportID = value;
                IsModify = true;
            }
        }

        /// <summary>
        /// 存储建立检测报告的时间
        /// </summary>
        public DateTime? CreateTime
        {
            get { return _createTime; }
            set { _createTime = value;}
        }

        /// <summary>
        /// 检测报告的制作日期
        /// </summary>
        public DateTime? ReportDate
        {
            get { return _reportDate; }
            set { _reportDate = value; IsModify = true; }
        }

        /// <summary>
        /// 检测报告的签发日期
        /// </summary>
        public DateTime? SignDate
        {
            get { return _signDate; }
            set { _signDate = value; IsModify = true; }
        }

        /// <summary>
        /// 构件编号
        /// </summary>
        public int PartNum
        {
            get { return _partNum; }
            set { _partNum = value; }
        }
    
        public bool IsSelPrint
        {
            get { return _IsSelPrint; }
            set { _IsSelPrint = value; }
        }
        /// <summary>
        /// 检测报告中载入的构件数量
        /// </summary>
        public int PartCount
        {
            get {return Parts.Count; }
        }
        public int BatchCount
        {
            get { return Batchs.Count; }
        }
        public int AreaCount
        {
            // Counts areas only in parts held directly by the report. Parts reached only through
            // its batches are left out, unlike in OrderParts.
            get 
            {
                int num = 0;
                for(int i=0;i<PartCount;i++)
                {
                    num+=Parts[i].AreaCount;
                }
                return num;
            }
        }
        public int BatchNum
        {
            get { return _batchNum; }
            set { _batchNum = value; }
        }

      

        #endregion

        #region 构件选择器-按照24416规范排序

        /// <summary>
        /// Ranking list that OrderParts builds from the report's own parts plus those of its
        /// batches, in CPartData.SortCompare order.
        /// </summary>
        private List<CPartData> orderParts;
        public int GetPartOrder(CPartData part)
        { 
            // 1-based rank from the last OrderParts run, or 0 for a part not in it.
            return orderParts.IndexOf(part)+1;
        }

        

        public void OrderParts()
        {
            // A part that is both in the report and in one of its batches is caught by the IndexOf
            // test and ranked once. The merged list is then sorted with SortCompare.
            orderParts.Clear();
            orderParts.AddRange(Parts);
            foreach (CBatch batch in Batchs)
            {
                for (int i = 0; i < batch.PartCount; i++)
                {
                    CPartData part = batch.GetPart(i);
                    if (orderParts.IndexOf(part) < 0)
                        orderParts.Add(part);
                }
            }

            orderParts.Sort(CPartData.SortCompare);

        }

        public double AveStrenOfMin3Parts()
        {
            // Mean PartStren of the first three parts from the last OrderParts run; with fewer
            // than three it returns 0. E.g. leading strengths 20.1, 22.3 and 25.0 give 67.4 / 3 ≈
            // 22.47. The list stays as it was until OrderParts runs again.
            if (orderParts.Count < 3) return 0;
            else
                return  (orderParts[0].PartStren + orderParts[1].PartStren + orderParts[2].PartStren) / 3;
        }
        public double MinStrenOfMin3Parts()
        {
            // PartStren of the first ranked part, yet still 0 when there are only one or two
            // parts.
            if (orderParts.Count < 3) return 0;
            else
                return orderParts[0].PartStren;
        }
        #endregion

        /// <summary>
        /// 检测报告中的构件容器
        /// </summary>
        private List<CPartData> Parts;
        /// <summary>
        /// 检测报告中的批量容器
        /// </summary>
        private List<CBatch> Batchs;

        /// <summary>
        /// 是否发生了变化 
        /// </summary>
        private bool _isModify;
        public bool IsModify 
        {
            get{return _isModify;}
            // Setting true also raises Modify.IsModify. Setting false clears only this report, so
            // the global flag must be cleared on its own, as CProject.setIsModifyFalse does.
            set
            {
                _isModify = value;
                if(_isModify) Modify.IsModify = true;
            }
        }

        #region 成员函数
        /// <summary>
        /// 构造与初始化函数
        /// </summary>
        public CReport()
        {
            // The lists are created before Init because Init appends the blank slots to them.
            Strings=new List<string>();
            Parts = new List<CPartData>();
            Batchs = new List<CBatch>();
            orderParts = new List<CPartData>();

            TestNames = new List<string>();
            Init();
        }
        /// <summary>
        /// 初始化操作
        /// </summary>
        private void Init()
        {
            _isModify = false;
            _prjName = "";
            // ReportDate goes through its property, which sets IsModify to true. So a new report
            // leaves Init already marked modified, with Modify.IsModify raised, even though
            // _isModify was cleared just before.
            ReportDate = DateTime.Now;
            _reportID = "";
            _reportName = "";
            _signDate = DateTime.Now;
            _createTime = DateTime.Now;
            _partNum = 0;
            _batchNum = 0;
            _IsSelPrint = false;
            // Strings gets 38 blank slots and TestNames gets 6.
            for (int i = 0; i < 38; i++) Strings.Add("");
            for (int i = 0; i < 6; i++) TestNames.Add("");
        }

        /// <summary>
        /// 获取报告合格性结果
        /// </summary>
        /// <returns> -1：未计算 0：不合格 1：合格</returns>
        public int GetReportQualified()
        {
            // Walks the report's own parts in list order and stops at the first decisive one. A
            // negative DesignClassResult gives −1 and a value below 1.0 gives 0. So [1.2, 0.8, −1]
            // returns 0, [−1, 0.8] returns −1, and a report with no parts returns 1. Parts reached
            // only through batches are not checked.
            double res = 0.0;
            for (int i = 0; i < PartCount; i++)
            {
                res = GetPart(i).DesignClassResult;
                if (res < 0.0) return -1;
                if (res < 1.0) return 0;
            }
            return 1;
        }

        #region 构件数据管理
        /// <summary>
        /// 添加构件
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        public bool AddPart(CPartData part)
        {
            // Accepts only a part with no ReportID, which then takes this report's ID. A part
            // already holding a ReportID gets false and keeps its ID.
            if (string.IsNullOrEmpty(part.ReportID))
            {
                part.ReportID = _reportID;
                Parts.Add(part);
                IsModify = true;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 数据库方式使用的添加构件的方法
        /// </summary>
        /// <param name="part"></param>
        public void DB_AddPart(CPartData part)
        {
            // Loading path: takes the part unconditionally, overwrites its ReportID, does not flag
            // the report and does not check for duplicates.
            part.ReportID = _reportID;
            Parts.Add(part);
        }
        /// <summary>
        /// 按照构件序号删除构件
        /// </summary>
        /// <param name="nIndex"></param>
        public bool DelPart(int nIndex)
        {
            if (nIndex < 0 || nIndex > Parts.Count - 1) return false;
            else
            {
                // ReportID is cleared before removal, so the part can be accepted by AddPart
                // again.
                Parts[nIndex].ReportID = null;
                Parts.RemoveAt(nIndex);
                IsModify = true;
                return true;
            }
        }
        /// <summary>
        /// 按照构件信息删除构件
        /// </summary>
        /// <param name="part"></param>
        public void DelPart(CPartData part)
        {
            // Clears the ReportID and flags the report even when the part was not in this report.
            part.ReportID = null;
            Parts.Remove(part);
            IsModify = true;
        }

        /// <summary>
        /// 按照构件在集合中的序号获取构件
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CPartData GetPart(int nIndex)
        {
            if (nIndex < 0 || nIndex > Parts.Count - 1) return null;
            return Parts[nIndex];
        }
        #endregion

        #region 批量数据管理

        /// <summary>
        /// 用批量初始化检测报告
        /// </summary>
        /// <param name="batch"></param>
        /// <returns></returns>
        public bool AddBatch(CBatch batch)
        {
            // Same rule as AddPart: only a batch with no ReportID is accepted, and it then takes
            // this report's ID.
            if (string.IsNullOrEmpty(batch.ReportID))
            {
                batch.ReportID = _reportID;
                Batchs.Add(batch);
                IsModify = true;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 数据库方式使用的添加批量的方法
        /// </summary>
        /// <param name="batch"></param>
        public void DB_AddBatch(CBatch batch)
        {
            // Loading path: takes the batch unconditionally and overwrites its ReportID without
            // flagging the report.
            batch.ReportID = _reportID;
            Batchs.Add(batch);
        }
        /// <summary>
        /// 按照批量序号删除批量
        /// </summary>
        /// <param name="nIndex"></param>
        public bool DelBatch(int nIndex)
        {
            if (nIndex < 0 || nIndex > Batchs.Count - 1) return false;
            else
            {
                // ReportID is cleared before removal, so the batch can be accepted by AddBatch
                // again.
                Batchs[nIndex].ReportID = null;
                Batchs.RemoveAt(nIndex);
                IsModify = true;
                return true;
            }
        }
        /// <summary>
        /// 按照批量信息删除批量
        /// </summary>
        /// <param name="batch"></param>
        public void DelBatch(CBatch batch)
        {
            // Clears the ReportID and flags the report even when the batch was not in this report.
            batch.ReportID = null;
            Batchs.Remove(batch);
            IsModify = true;
        }

        /// <summary>
        /// 按照批量在集合中的序号获取批量
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CBatch GetBatch(int nIndex)
        {
            if (nIndex < 0 || nIndex > Batchs.Count - 1) return null;
            return Batchs[nIndex];
        }
        #endregion

        #region 属性设置获取
        /// <summary>
        /// 获取字符串序号
        /// </summary>
        public string GetString(int nIndex)
        {
            // Out-of-range indexes give null instead of throwing.
            if (nIndex < 0 || nIndex > Strings.Count-1)
            {
                return null;
            }
            else
            {
                return Strings[nIndex];
            }
        }

        /// <summary>
        /// 设置字符串
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="str"></param>
        public void SetString(int nIndex, string str)
        {
            // Negative indexes are ignored. An index past the end appends at the end: with 38
            // strings, index 40 lands at 38.
            if (nIndex < 0) return;
            if (nIndex > Strings.Count - 1)
                Strings.Add(str);
            else
                Strings[nIndex] = str;
            IsModify = true;
        }

        public int GetTestPersonCount()
        {
            return TestNames.Count;
        }
        /// <summary>
        /// 取序号为 的检测人姓名
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public string GetTestPerson(int nIndex)
        {
            // Returns the name part before the first '*'. An entry without '*' is returned whole,
            // and a blank slot or bad index gives null.
            if(nIndex < 0 || nIndex > TestNames.Count-1 || string.IsNullOrEmpty(TestNames[nIndex])) return null;
            string[] str1 = TestNames[nIndex].Split('*');
            return str1[0];
        }

        /// <summary>
        /// 取序号为 的检测人姓名
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public string GetTestPerson(int nIndex, bool IsSaveToDB)
        {
            if (nIndex < 0 || nIndex > TestNames.Count - 1) return null;

            // Returns the stored entry with all its parts, and returns a blank slot as stored
            // instead of null.
            return TestNames[nIndex];
        }
        public void SetTestPerson(int nIndex, string str)
        {
            // Only existing slots can be written, six after Init. Larger indexes are ignored
            // instead of appended, unlike SetString.
            if (nIndex < 0 || nIndex > TestNames.Count - 1) return;
            TestNames[nIndex] = str;
            IsModify = true;
        }

        public string GetTestPersonID(int nIndex)
        {
            // Returns the second '*' part, or null when the entry has fewer than two parts; e.g.
            // "A*01" gives "01".
            if (nIndex < 0 || nIndex > TestNames.Count - 1 || string.IsNullOrEmpty(TestNames[nIndex])) return null;
            string[] str1 = TestNames[nIndex].Split('*');
            if (str1.Length < 2) return null;
            return str1[1];
        }

        public string GetPersonPath(int nIndex)
        {
            // Returns the third '*' part, or null when there are fewer than three; e.g.
            // "A*01*p.png" gives "p.png".
            if (nIndex < 0 || nIndex > TestNames.Count - 1 || string.IsNullOrEmpty(TestNames[nIndex])) return null;
            string[] str1 = TestNames[nIndex].Split('*');
            if (str1.Length < 3) return null;
            return str1[2];
        }

        #endregion
        #endregion


       

    }/// <summary>
    /// 硬件序列号存储类
    /// </summary>
    [Serializable]
     public class DevSN
     {
         /// <summary>
         /// 存储硬件列号集合
         /// </summary>
         private static List<string> _snList;


         /// <summary>
         /// The list is static, so one serial list serves the whole process. It is seeded once,
         /// with a single preset entry, before the class is first used; Clear removes that entry
         /// too.
         /// </summary>
         static DevSN()
         {
             _snList = new List<string>();
             _snList.Add("0000000000000000");
         }

         public static void Clear()
         {
             _snList.Clear();
         }
         public static void AddSN(string SN)
         {
             // No duplicate check is made; a repeated serial only lengthens the list and does not
             // change IsExisted.
             _snList.Add(SN);
         }
         public static int GetSNCount()
         {
             return _snList.Count;
         }
         public static string GetSN(int nIndex)
         {
             if (nIndex < 0 || nIndex > _snList.Count - 1) return null;
             else return _snList[nIndex];
         }

         public static bool IsExisted(string SN)
         {
             // Exact, case-sensitive comparison. A null SN matches only a null entry.
             foreach (string serialNum in _snList)
             {
                 if (serialNum == SN) return true;
             }

             return false;
         }
     }

    /// <summary>
    /// 人员信息
    /// 检测报告的第三部分检测人员信息（姓名、id、path）
    /// </summary>
    [Serializable]
    public class Person
    {
        #region 参数定义
        /// <summary>
        /// The three text fields mirror the three '*' parts that CReport keeps in each TestNames
        /// slot: name, tester ID and path.
        /// </summary>
        private int _perID;
        private string _perName;
        private string _perTestID;
        private string _perTestPath;
        #endregion

        #region 属性设置与获取

        /// <summary>
        /// 取/设置人员的序号
        /// </summary>
        public int PerID
        {
            get { return _perID; }
            set { _perID = value; }
        }

        public string PerName
        {
            get { return _perName; }
            set { _perName = value; }

        }

        public string PerTestID
        {
            get { return _perTestID; }
            set { _perTestID = value; }
        }

        public string PerTestPath
        {
            get { return _perTestPath; }
            set { _perTestPath = value; }
        }
        #endregion

        /// <summary>
        /// 初始化人员信息数据
        /// </summary>
        public Person()
        {
            // PerID is −1 and the texts are empty until they are set.
            _perID = -1;
            _perName = "";
            _perTestID = "";
            _perTestPath = "";
        }
    }  
}
