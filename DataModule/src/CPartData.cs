/*
 * Holds one concrete member's rebound test record: its list of test areas, surface state,
 * carbonation figures, design grade, dates, inspector and free-text slots, photos and result
 * fields. Setters for member-wide values (part ID, project name, surface state, carbonation hole
 * count, boundary strength strings, correction factor) push the same value into every contained
 * area, and AddArea copies most of them into each new area. Result fields are filled in from
 * outside, and this class formats them for reports, showing the boundary strings where a strength
 * equals a mask value. OrderAreas must run before the min-area queries and GetAreaOrder, because
 * those read a separate sorted snapshot rather than the live list. Most user-facing setters raise
 * IsModify, which also raises the shared Modify.IsModify flag.
 */
using System;
using System.Collections.Generic;

namespace DataModule
{
    //回弹工程，构件对象
    [Serializable]
    public class CPartData : IComparable<CPartData>
    {
        /// <summary>
        /// Default value that Init places in _xinModify before any correction value is assigned.
        /// </summary>
        public static readonly double NullModify = -99;
        // 字符串(GetStrings: 0 部位 1 备注 2 编号 3 环境 8 结构 9 砼生产单位 10 仪器编号 11 型号 16 率定值 18 设备 19 检定证号)、人员与结果(GetResultString)的索引
        public enum PartTag { PT_RPTCODE = 2, PT_CSGONGYINGSHANG = 9, PT_SBBH = 10, PT_JLGG = 14, PT_RDZ = 16, PT_JYSB = 18, PT_JDZH = 19 }
        public static class ParaType { public const int StruName = 0, Remark = 1, TestNumber = 2, TestEnv = 3, HammerNumber = 10, Spec = 11, DepartV = 16; }
        public enum StringItem { Remark = 1 }
        public static class Property { public const int Age = 1; }
        public static class PersonType { public const int Test = 0, Check = 1; }
        public const int index_Estimate = 0, index_Mean = 1, index_Min = 2, index_V = 3;

        string _partID;           //构件编号
        string _partName;         //构件名称
        PartState _partStatus;    //构件状态信息
        int _areaNum;
        /// <summary>
        /// Boundary strength strings, null until set; GetResultString shows them in place of a
        /// strength equal to the min or max mask value.
        /// </summary>
        string _csMaxStrength = null;
        string _csMinStrength = null;
        List<CAreaData> _listAreaData;    //构件对应的测区数据

        //添加变量 按Rm大小顺序排列的变量
        List<CAreaData> orderAreas;

        /// <summary>
        /// Pushed to every area by SideState and copied into each new area by AddArea, so all areas
        /// share the member's test-face settings.
        /// </summary>
        TestSurState _sideState;  //测试面状态信息
        bool _isPump;              //是否泵送，not used
        /// <summary>
        /// All carbonation values start at -1 in Init; GetAveCarb treats any negative average as
        /// not entered and prints "--".
        /// </summary>
        double _carbAve;           //碳化深度
        double _carbMax;           //碳化深度最大值
        double _carbDiffer;        //碳化深度最小值
        /// <summary>
        /// Starts at 1 in Init; the CarbTestCount setter copies it to each area's CarbCount.
        /// </summary>
        int _carbTestCount;        //构件打多少碳化孔
        string _specID;            //依据规程
        /// <summary>
        /// Stays -1 from Init until a calculation mode is assigned.
        /// </summary>
        int _calMode;              //计算方公式
        //备用
        DesignClass _designClass;  //设计强度等级
        string _prjName;
        string _batchID;
        string _reportID;


        //为便于封装 
        List<string> Persons;
        /// <summary>
        /// Result fields are only set through their properties; a value below 0.001 counts as not
        /// computed, and the formatting methods print a placeholder for it.
        /// </summary>
        double _partAve;
         double _partMin;
         double _partSD;
         double _partStren;
         double _bianYi;
         double _xinModify;
         /// <summary>
         /// Defaults to BY_AREA in Init.
         /// </summary>
         PartEvaluation _partEva;//按测区评定,按集评定

         string _partConclusion;
         string _carbConclusion;　　　　　　//碳化深度结论
         /// <summary>
         /// Nullable so Days and CompareTo can tell a missing date apart; Init fills both with the
         /// current time.
         /// </summary>
         DateTime? _testTime = null;    //测试时间用户自己输入
         DateTime? _pourTime = null;
         /// <summary>
         /// Free-text slots addressed by index; Init makes 21 empty entries and SetStrings appends
         /// when the index is past the end.
         /// </summary>
         List<string> Strings;
         List<string> _photo;	//构件照片

         bool _IsSelPrint;
         DateTime? _ImportTime;
        //构件修改
         bool _isModify;
         /// <summary>
         /// Raised by photo additions and removals; setIsModifyFalse clears it together with
         /// IsModify.
         /// </summary>
         bool _isPicModify;//照片或者信息修改返回 打印报告重时返回真值
        /// <summary>
        /// 当前照片位置，添加照片或者切换照片都会改变这个值
        /// </summary>
         public int PartPhotoIndex = 0;

        /// <summary>
        /// The lists are created before Init runs because Init calls Clear and Add on them.
        /// </summary>
        public CPartData()
        {
            Persons = new List<string>();
            Strings = new List<string>();
            _photo = new List<string>();

            _listAreaData = new List<CAreaData>();
            orderAreas = new List<CAreaData>();
            _partStatus = PartState.CREATE_NEW;  
            Init();  //初始化
        }
        /// <summary>
        /// Restores every field to its default; most fields are written directly, so only the
        /// property assignments below touch the modify flags.
        /// </summary>
        void Init()
        {
            _isModify=false;
            _isPicModify = false;

            _calMode = -1;

            _carbAve = -1;
            _carbDiffer = -1;
            _carbMax = -1;
            _carbTestCount = 1;


            _designClass = DesignClass.UnInput;
            _isPump = false;
            _listAreaData.Clear();
            _partAve = 0;
            // Default conclusion text, also restored by InitPartConclusion.
            _partConclusion = "构件数据不完整,无法计算结论";
            _partEva = PartEvaluation.BY_AREA;
            _partMin = 0;
            _partName = "";
            _partID = "";
            _partSD = 0;
            _partStatus = PartState.CREATE_NEW;
            _partStren = 0;
            _xinModify = NullModify;
            _bianYi = 0;
            _areaNum = 0;
            // Pour, test and import times all start at the current moment, so Days gives 0 until
            // real dates are entered.
            _pourTime = DateTime.Now;
            _prjName = "";
            _sideState.angle = TestAngle.zero;
            _sideState.enviroment = TestEnvironment.dry;
            _sideState.side = TestSide.side;
            _sideState.surface = TestSur.smooth;
            _testTime = DateTime.Now;
            // These two go through their properties, so they set IsModify and the shared
            // Modify.IsModify flag.
            BatchID = "";
            ReportID = "";

            // Seven person slots, each empty or a '*'-separated record split by GetPersons,
            // GetPersonID and GetPersonPath.
            Persons.Clear();
            Persons.Add("");
            Persons.Add("");
            Persons.Add("");
            Persons.Add("");
            Persons.Add("");
            Persons.Add("");
            Persons.Add("");

            Strings.Clear();
            // Creates the 21 free-text slots read by GetStrings.
            for (int i = 0; i < 21; i++)
                Strings.Add("");

            _IsSelPrint = false;

            _carbConclusion = "";
            _ImportTime = DateTime.Now; 
            _testTime = DateTime.Now;
            _pourTime = DateTime.Now;
        }
        //构件编号
        public string PartID
        {
            get { return _partID; }
            set { 
                // An unchanged value returns early so the areas are not rewritten; this setter
                // does not raise IsModify.
                if(_partID==value)return;
                _partID = value;
                // Keeps every area's PartID equal to the member's.
                foreach (CAreaData item in _listAreaData)
                    item.PartID = value;
            }
        }
        //构件名称
        public string PartName
        {
            get { return _partName; }
            set { _partName = value; IsModify = true; }
        }

        /// <summary>
        /// Clears the computed results and both boundary strings; the csMinStrength and
        /// csMaxStrength setters also clear them on every area, and CarbConclusion becomes null
        /// here rather than the empty string Init uses.
        /// </summary>
        public void InitPartConclusion()
        {
            _partConclusion = "构件数据不完整,无法计算结论";
            _carbConclusion = null;  //修改为空
            _partMin = 0;
            _partSD = 0;
            _partStren = 0;
            _bianYi = 0;
            _partAve = 0;
            csMinStrength = null;
            csMaxStrength = null;
        }
        public enum Element { EItPrinter = 10, EItTestManID = 11, EITConstructPartLvding = 16 }
        //添加
        public void SetStrings(int nIndex, string str)
        {
            // An index at or past the end appends instead of writing at nIndex; with 21 slots,
            // SetStrings(30, s) stores s at index 21.
            if (nIndex >= Strings.Count)
                Strings.Add(str);
            else
                Strings[nIndex] = str;
            IsModify = true;
        }

        public string GetStrings(int nIndex)
        {
            // Out-of-range indexes give null instead of throwing.
            if (nIndex >= Strings.Count || nIndex < 0)
                return null;
            else
                return Strings[nIndex];
        }
        

        public void SetPersons(int nIndex, string per)
        {
            // Same append rule as SetStrings: a too-large index adds the record at the end.
            if (nIndex >= Persons.Count)
                Persons.Add(per);
            else
                Persons[nIndex] = per;
            IsModify = true;
        }

        public string GetPersons(int nIndex)
        {
            // An empty slot gives null, not an empty string.
            if (nIndex < 0 || nIndex > Persons.Count - 1 || string.IsNullOrEmpty(Persons[nIndex]))
                return null;
            else
            {
                //[0]名字 [1]编号 [2]路径
                string[] things = Persons[nIndex].Split('*');
                // First field of the record: "A*B*C" gives "A", and a record with no '*' gives the
                // whole string.
                return things[0];
            }
        }
        //扩展用 为了保存到数据库
        public string GetPersons(int nIndex,bool IsSaveToDB)
        {
            // Returns the raw record with its separators, so all fields can be stored together.
            if (nIndex < 0 || nIndex > Persons.Count - 1)
                return null;
            else
                return Persons[nIndex];
        }

        public string GetPersonID(int nIndex)
        {
            if (nIndex < 0 || nIndex > Persons.Count - 1 || string.IsNullOrEmpty(Persons[nIndex]))
                return null;
            string[] things = Persons[nIndex].Split('*');
            // A record with fewer than two fields has no ID: "A" gives null and "A*B" gives "B".
            if (things.Length < 2)
                return null;
            return things[1];
        }


        public string GetPersonPath(int nIndex)
        {
            if (nIndex < 0 || nIndex > Persons.Count - 1 || string.IsNullOrEmpty(Persons[nIndex]))
                return null;
            string[] things = Persons[nIndex].Split('*');
            // Third field only: "A*B" gives null and "A*B*C" gives "C".
            if (things.Length < 3)
                return null;
            return things[2];
        }

        public int GetPersonCount()
        {
            return Persons.Count;
        }
        //构件状态
        public PartState PartStatus
        {
            get { return _partStatus; }
            set { _partStatus = value; IsModify = true; }
        }
        //构件测区数量
        public int AreaCount
        {
            // Counts the live list, unlike AreaNum, which is stored separately and not tied to the
            // list.
            get { return _listAreaData.Count; }
        }

        public int AreaNum
        {
            get { return _areaNum; }
            set { _areaNum = value; }
        }

        //增加测区
        public void AddArea(CAreaData area)
        {
            // Copies the member-wide settings onto the new area before adding it so it matches the
            // existing ones.
            area.PartID = this.PartID;
            area.PrjName = this.PrjName;

            area.SurState = _sideState;
            area.csMaxStrength = csMaxStrength;
            area.csMinStrength = csMinStrength;

            _listAreaData.Add(area);
            IsModify = true;
        }

        public void AddAreaFromDB(CAreaData area)
        {
            area.PartID = this.PartID;
            area.PrjName = this.PrjName;
            area.SurState = _sideState;
            area.csMaxStrength = csMaxStrength;
            area.csMinStrength = csMinStrength;
            area.IsChanged = false;
            _listAreaData.Add(area);
        }

        //删除测区
        public bool DelArea(int nIndex)
        {
            if (nIndex < 0 || nIndex > _listAreaData.Count - 1)
            {
                return false;
            }
            // Only the live list changes; orderAreas keeps the removed area until OrderAreas runs
            // again.
            _listAreaData.RemoveAt(nIndex);
            IsModify = true;
            return true;
        }

        //获取指定测区
        //这个地方不进行排序
        public CAreaData GetArea(int nIndex)
        {
            // Returns areas in insertion order, not Rm order.
            if ((nIndex < 0) || (nIndex > _listAreaData.Count - 1))
            {
                return null;
            }
            return _listAreaData[nIndex];
        }

        //设置指定测区
        public bool SetArea(int nIndex, CAreaData area)
        {
            if ((nIndex < 0) || (nIndex > _listAreaData.Count - 1))
            {
                return false;
            }
            // Stores the area exactly as given; unlike AddArea, no member settings are copied onto
            // it.
            _listAreaData[nIndex] = area;
            IsModify = true;
            return true;
        }

        //获取指定索引测区在排序区中的索引，对应的Rm从小到大来
        public int GetAreaOrder(CAreaData area)
        {
            // 1-based rank in the last OrderAreas snapshot; an area missing from it gives IndexOf
            // -1 plus 1, which is 0.
            return orderAreas.IndexOf(area) + 1;
        }

        //对测区按照Rm大小进行排序
        public void OrderAreas()
        {
            // Rebuilds the snapshot from the current areas, sorted ascending by GetModifyRm; it
            // has to be called again after areas or their readings change.
            orderAreas.Clear();
            orderAreas.AddRange(_listAreaData);
            orderAreas.Sort(AreaCompare);
        }

        //最小的测区
        public int MinAreaIndex()
        {
            if (orderAreas.Count == 0)
                return 0;
            // 1-based insertion-order position of the lowest-Rm area: if the third added area is
            // lowest this returns 3, and an empty snapshot gives 0.
            return _listAreaData.IndexOf(orderAreas[0]) + 1;
        }

        //最小的测区
        public double MinAreaRm()
        {
            if (orderAreas.Count == 0)
                return 0;
            // An empty snapshot gives 0 rather than throwing.
            return orderAreas[0].GetModifyRm();
        }

        //最小的测区
        public CAreaData MinArea()
        {
            // An empty snapshot gives a new blank area instead of null.
            if (orderAreas.Count == 0)
                return new CAreaData();
            return orderAreas[0];
        }

        //构件比较函数
        public static int SortCompare(CPartData part1, CPartData part2) //对比构件中最小的修正回弹值
        {
            // Orders members by their smallest corrected rebound, ascending, with equal minima
            // giving 0; each member needs OrderAreas first, since MinAreaRm reads the snapshot.
            int a = 0;
            if (part1.MinAreaRm() < part2.MinAreaRm()) {
                a = -1;
            }
            else if (part1.MinAreaRm() > part2.MinAreaRm()) {
                a = 1;
            }
            return a;
        }

        //对测区也进行比较
        public static int AreaCompare(CAreaData area1, CAreaData area2)
        {
            // Ascending by GetModifyRm, used as the Sort comparison in OrderAreas; areas with
            // equal values compare as 0.
            int a = 0;
            double r1 = area1.GetModifyRm();
            double r2 = area2.GetModifyRm();
            if (r1 < r2){
                a = -1;
            }
            else if (r1 > r2){
                a = 1;
            }
            return a;
        }
        //此处开始就不应该在修改了 单纯的测试面状态

        //测区测试面状态
        public TestSurState SideState
        {
            get { return _sideState; }
            set
            {
                // Replaces the surface state on the member and on every area in one step.
                _sideState = value;
                foreach (CAreaData item in _listAreaData)
                    item.SurState = value;
                IsModify = true;
            }
        }

        //泵送状态
        public bool IsPump
        {
            get { return _isPump; }
            set { _isPump = value; IsModify = true; }
        }


        //碳化深度平均值
        public double CarbAve
        {
            // The carbonation setters neither raise IsModify nor reach the areas.
            get { return _carbAve; }
            set { _carbAve = value;
            
            }
        }
        //碳化深度最大值
        public double CarbMax
        {
            get { return _carbMax; }
            set { _carbMax = value; }
        }
        //碳化深度最小值
        public double CarbDiffer
        {
            get { return _carbDiffer; }
            set { _carbDiffer = value; }
        }

        //打碳化孔数
        public int CarbTestCount
        {
            get { return _carbTestCount; }
            set { 
                // Pushes the new hole count to every area currently in the list.
                _carbTestCount = value;
                foreach (CAreaData item in _listAreaData)
                {
                    item.CarbCount = value; 
                }
            }
        }

        //测试依据规程
        public string SpecID
        {
            get { return _specID; }
            set { _specID = value; }
        }
        //计算方法
        public int CalMode
        {
            get { return _calMode; }
            set { _calMode = value; }
        }


        //强度
        //主要目的：
        //1、自动添加的回弹值revise大于20的判断需要用到
        //2、自动添加回弹值时，以及修正，取新的回弹值时，需要判断是否大于20或者小于10
        public string csMaxStrength
        {
            get { return _csMaxStrength; }
            set 
            {
                // Pushed to every area and copied by AddArea; GetResultString shows this text when
                // a strength equals STRENGTH_MAX_MASK.
                _csMaxStrength = value;
                foreach (CAreaData item in _listAreaData)
                    item.csMaxStrength = value;
            }
        }
        public string csMinStrength
        {
            get { return _csMinStrength; }
            set
            {
                _csMinStrength = value;
                foreach (CAreaData item in _listAreaData)
                    item.csMinStrength = value;
            }
        }



        //设计强度等级
        public DesignClass DesignClass
        {
            get { return _designClass; }
            set { _designClass = value; IsModify = true; }
        }
        //设计强度值
        public double DesignClassValue
        {
            get
            {
                // UnInput gives 0; otherwise the grade's number, so C30 gives 30, and any value
                // not listed falls to 100.
                if (_designClass == DesignClass.UnInput)
                    return 0;

                double a = 0;
                switch (_designClass)
                {
                    case DesignClass.C5: a = 5; break;
                    case DesignClass.C10: a = 10; break;
                    case DesignClass.C15: a = 15; break;
                    case DesignClass.C20: a = 20; break;
                    case DesignClass.C25: a = 25; break;
                    case DesignClass.C30: a = 30; break;
                    case DesignClass.C35: a = 35; break;
                    case DesignClass.C40: a = 40; break;
                    case DesignClass.C45: a = 45; break;
                    case DesignClass.C50: a = 50; break;
                    case DesignClass.C55: a = 55; break;
                    case DesignClass.C60: a = 60; break;
                    case DesignClass.C65: a = 65; break;
                    case DesignClass.C70: a = 70; break;
                    case DesignClass.C75: a = 75; break;
                    case DesignClass.C80: a = 80; break;
                    case DesignClass.C85: a = 85; break;
                    case DesignClass.C90: a = 90;break;
                    case DesignClass.C95: a = 95; break;
                    case DesignClass.C100:a = 100;break;
                    default: a = 100; break;
                }
                return a;
            }
        }

        //结果与设计等级比较
        //项目需求修改
        public double DesignClassResult
        {
            get
            {
                // Gives -1 with no grade, with a result below 0.01, or with a result at the max
                // mask; otherwise the ratio, so 33 against C30 gives 1.1.
                if (_designClass == DesignClass.UnInput || _partStren < 0.01 || _partStren == Configuration.STRENGTH_MAX_MASK)
                    return -1;
                return _partStren / DesignClassValue;
            }
        }

        //检测时间
        public DateTime ? TestTime 
        {
            get { return _testTime; }
            set { _testTime = value; IsModify = true; }
        }

        //浇筑时间
        public DateTime ? PourTime 
        {
            get { return _pourTime; }
            set { _pourTime = value; IsModify = true; }
        }
        //检测时龄期
        public int Days
        {
            get
            {
                if (!(TestTime.HasValue && PourTime.HasValue))
                    return -1;
                // The time of day is dropped so whole calendar days are counted: pouring at 23:00
                // and testing at 08:00 nine calendar days later gives 9, not 8.
                DateTime d1 = new DateTime(TestTime.Value.Year, TestTime.Value.Month, TestTime.Value.Day, 0, 0, 0);
                DateTime d2 = new DateTime(PourTime.Value.Year, PourTime.Value.Month, PourTime.Value.Day, 0, 0, 0);
                TimeSpan ts = d1 - d2;
                return ts.Days;
            }
        }
        //有效性判定
        public bool IsEffective
        {
            get
            {
                // A member with no areas is not effective; otherwise every area must be effective.
                if (_listAreaData.Count <= 0)
                    return false;
                foreach (CAreaData area in _listAreaData)
                {
                    if (!area.IsEffective)
                        return false;
                }
                return true;
            }
        }

        //构件测区修正平均值
        public double PartAve
        {
            get { return _partAve; }
            set { _partAve = value; }
        }
        //构件测区修正最小值
        public double PartMin
        {
            get { return _partMin; }
            set { _partMin = value; }
        }
        //构件测区修正标准差
        public double PartSD
        {
            get { return _partSD; }
            set { _partSD = value; }
        }
        //构件测区销筑强度结果
        public double PartStren
        {
            get { return _partStren; }
            set { _partStren = value; }
        }
        //构件测区销筑偏差
        public double BianYi
        {
            get { return _bianYi; }
            set { _bianYi = value; }
        }
        //构件修正系数
        public double XinModify
        {
            get { return _xinModify; }
            set { 
                _xinModify = value;
                foreach (CAreaData item in _listAreaData)
                {
                    item.XinModifyVal = value;
                }
            }
        }
        //构件评定方法
        public PartEvaluation PartEva
        {
            get { return _partEva; }
            set 
            {
                _partEva = value;
            }
        }
        public bool IsSelPrint
        { 
            get{return _IsSelPrint;}
            set{_IsSelPrint = value;}
        }
        //构件结论  BY_PART 、BY_AREA 、BY_AVE
        public string PartConclusion
        {
            get { return _partConclusion;  }
            set { _partConclusion = value; }
        }
        //构件判断
        public int QualifiedMark
        {
            get
            {
                // Ratios of 0.999 and above count as qualified, so 29.98 against C30 (0.9993)
                // gives 1, while the -1 from a missing grade or result gives 0.
                if (DesignClassResult < 0.999)
                    return 0;
                else
                    return 1;
            }
        }

        //工程名称
        public string PrjName
        {
            get { return _prjName; }
            set 
            {
                // Same unchanged check as PartID, but this setter does raise IsModify.
                if (_prjName == value)return;
                _prjName = value;
                foreach (CAreaData item in _listAreaData)
                    item.PrjName = value;
                IsModify = true;
            }
        }

        //批次编号——工程报告
        public string BatchID
        {
            get { return _batchID; }
            set { _batchID = value; IsModify = true; }
        }
        //报告编号——工程报告
        public string ReportID
        {
            get { return _reportID; }
            set { _reportID = value; IsModify = true; }
        }

        //构件碳化结论
        public string CarbConclusion
        {
            get { return _carbConclusion; }
            set { _carbConclusion = value; }
        }


        //构件导入构件，时间
        public DateTime? ImportTime
        {
            get { return _ImportTime; }
            set { _ImportTime = value; IsModify = true; }
        }

        // 构件信息修改标识位
        public bool IsModify
        {
            get { return _isModify; }
            set { 
                // Setting true also raises the shared Modify.IsModify flag; setting false clears
                // only this member's flag.
                _isModify = value;
                if (_isModify)
                    Modify.IsModify = true;
            }
        }
        //构件发生照片添减时的修改标识
        public bool PicModify
        {
            get { return _isPicModify;}
            set { 
                _isPicModify = value;
                if (_isPicModify) Modify.IsModify = true;
            }
        }

        /// <summary>
        /// True sets every current area's CarbModifyMode to 1 and false sets it to 0; areas added
        /// later are not touched.
        /// </summary>
        public void SetAreaModify(bool Is8170)
        {
            foreach (CAreaData item in _listAreaData)
            {
                if (Is8170)
                    item.CarbModifyMode = 1;
                else
                   item.CarbModifyMode = 0;
            }
        }

        public int GetInputCarbAreaCount() 
        {
            int nSum = 0;
            if (_listAreaData.Count < 1)
                return 0;
            foreach (CAreaData item in _listAreaData)
            {
                // Counts the areas whose IsInputCarb is true; an empty list gives 0.
                if (item.IsInputCarb)
                    nSum++;
            }
            return nSum;
        }
        public enum MaskDefinition { EDTStrength = 0, EDTArithmeticMean = 1, EDTMinimum = 2, EDTStandardDeviation = 3 }
        public string GetResultString(int nIndex)
        {
            
            // Index 0 is strength, 1 average, 2 minimum and 3 standard deviation; a value below
            // 0.001 or an unknown index gives "--".
            string str = "--";
            switch (nIndex)
            {
                case 0:

                    if (_partStren < 0.001)
                        return str;
                    // Mask values are replaced by the boundary strings, which are null if they
                    // were never set.
                    if (_partStren == Configuration.STRENGTH_MIN_MASK)
                        return csMinStrength;
                    if (_partStren == Configuration.STRENGTH_MAX_MASK)
                        return csMaxStrength;
                    // One decimal place, so 27.46 becomes "27.5".
                    return _partStren.ToString("N1");
                case 1:
                    if (_partAve < 0.001)
                        return str;
                    return _partAve.ToString("N1");
                case 2:
                    if (_partMin < 0.001)
                        return str;
                    if (_partMin == Configuration.STRENGTH_MIN_MASK)
                        return csMinStrength;
                    if (_partMin == Configuration.STRENGTH_MAX_MASK)
                        return csMaxStrength;
                    return _partMin.ToString("N1");
                case 3:
                    if (_partSD < 0.001)
                        return str;
                    // The standard deviation uses two decimals and falls through to the shared
                    // return.
                    str = _partSD.ToString("N2");
                    break;

            }

            return str;
        }

        public bool HaveMaxStren() 
        {
            foreach (CAreaData item in _listAreaData)
            {
                // True as soon as any area's strength equals the max mask; an empty list gives
                // false.
                if (item.AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    return true;
            }
            return false;
        }

        public bool HaveMinStren()
        {
            foreach (CAreaData item in _listAreaData)
            {
                if (item.AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    return true;
            }
            return false;
        }

        public string GetTestSideString(int nIndex)
        {
            // Index 0 is angle, 1 side, 2 humidity and 3 surface; an unknown index or an unmatched
            // enum value gives null.
            string str = null;
            switch (nIndex)
            {
                case 0:
                    switch (_sideState.angle)
                    {
                        case TestAngle._forty_five: str = "向下45°"; break;
                        case TestAngle._ninety: str = "向下90°"; break;
                        case TestAngle._sixty: str = "向下60°"; break;
                        case TestAngle._thirty: str = "向下30°"; break;
                        case TestAngle.forty_five: str = "向上45°"; break;
                        case TestAngle.ninety: str = "向上90°"; break;
                        case TestAngle.sixty: str = "向上60°"; break;
                        case TestAngle.thirty: str = "向上30°"; break;
                        case TestAngle.zero: str = "水平"; break;
                    }
                    break;
                case 1:
                    switch (_sideState.side)
                    {
                        case TestSide.bottom: str = "底面"; 
                            // Under spec "SJG28-2016" the bottom and top labels differ from those
                            // used for every other spec.
                            if(SpecID == "SJG28-2016")
                                str = "表面";
                            break;
                        case TestSide.side: str = "侧面"; break;
                        case TestSide.top: str = "顶面";
                            if (SpecID == "SJG28-2016")
                                str = "底面";
                            break;
                    }
                    break;
                case 2:
                    switch (_sideState.enviroment)
                    {
                        case TestEnvironment.dry: str = "干燥"; break;
                        case TestEnvironment.wet: str = "潮湿"; break;
                    }
                    break;
                case 3:
                    switch (_sideState.surface)
                    {
                        case TestSur.rough: str = "粗糙"; break;
                        case TestSur.smooth: str = "光洁"; break;
                    }
                    break;

            }
            return str;
        }

        public string GetAveCarb()
        {
            // A negative average, such as Init's -1, means not entered.
            if ((_carbAve < 0))
            {
                return "--";
            }
            else
            {
                return _carbAve.ToString("N1");
            }
        }
        //构件结果字符串
        public string GetFcu1()
        {
            // A backslash is the placeholder when the average or the standard deviation is below
            // 0.001.
            string str = "\\";
            if (_partAve < 0.001 || _partSD < 0.001)
                return str;
            else
            {
                // 1.14 × (mean − 1.645 × SD): a mean of 30 and an SD of 2 give 1.14 × 26.71 =
                // 30.449, shown as "30.4".
                str = (1.14 * (_partAve - 1.645 * _partSD)).ToString("N1");
                return str;
            }
        }
        //构件结果字符串
        public string GetFcu2()
        {
            string str = "\\";
            // Gives the placeholder unless both the minimum and the SD are at least 0.001;
            // otherwise 1.14 × minimum, so 25 gives "28.5".
            if ((_partMin < 0.001 || _partSD < 0.001))
                return str;
            else
            {
                str = (1.14 * _partMin).ToString("N1");
                return str;
            }
        }

        public string getPartConclusion()
        {
            // When the stored text contains the marker "平均值/最小值", a string built from the current
            // result fields is returned instead of the stored text.
            if (PartConclusion.IndexOf("平均值/最小值") != -1)
            {
                return string.Format("现龄期推定值={0:N1}, 标准差={1:N2}, 平均值={2:N1}, 测区最小值={3:N1}", PartStren, PartSD, PartAve, PartMin);
            }
            return _partConclusion;
        }

        public void GetPartRebound(ref double nAveRebound, ref double nMinRebound)
        {
            // Both outputs are -1 when there are no areas or any area is ineffective, which also
            // keeps AreaCount from being zero in the division below.
            if (!IsEffective)
            {
                nAveRebound = -1;
                nMinRebound = -1;
                return;
            }
            double tot = 0;
            // Starts at 999 so the first lower AveVal becomes the minimum; readings of 30, 34 and
            // 35 give a minimum of 30 and an average of 33.
            double tmpMin = 999;
            foreach (CAreaData area in _listAreaData)
            {
                if (area.AveVal < tmpMin)
                    tmpMin = area.AveVal;
                tot += area.AveVal;
            }

            nMinRebound = tmpMin;
            nAveRebound = tot / (AreaCount);
        }
        //获取照片
        public string getPartPhoto(int index)
        {           
            // An out-of-range index gives null and leaves PartPhotoIndex unchanged; a valid index
            // also moves PartPhotoIndex there.
            if (index < 0 || index >= _photo.Count)
                return null;
            PartPhotoIndex = index;
            return _photo[index];
        }
        //添加照片
        //入库前一定要确认照片是否发生修改
        public void addPartPhoto(string photoname)
        {
            // Null or empty names are ignored; duplicate names are allowed.
            if (string.IsNullOrEmpty(photoname))
                return;
            _photo.Add(photoname);
            PicModify = true;
        }
        //删除照片
        public void deletePartPhoto(int index)
        {
            if (index < 0 || index >= _photo.Count)
                return;
            _photo.RemoveAt(index);
            PicModify = true;
        }

        public void deletePartPhoto(string photoname)
        {
            // Removes only the first photo with a matching name; an unknown name changes nothing.
            int index = _photo.IndexOf(photoname);
            if (index < 0)
                return;
            _photo.RemoveAt(index);
            PicModify = true;
        }

        //构件照片个数
        public int getPartPhotoCount()
        {
            return _photo.Count;
        }
        
        //在导出Excel的时候调用
        public void setIsModifyFalse()
        {
            // Clears this member's flags and each area's IsChanged; the shared Modify.IsModify flag
            // is not reset here, since these setters only ever raise it.
            IsModify = false;
            PicModify = false;
            foreach (CAreaData Area in _listAreaData)
            {
                Area.IsChanged = false;
            }
        }
        #region IComparable Members
      
        public int CompareTo(CPartData other)
        {
            // A member without a test time sorts before any dated member, and two undated members
            // compare as equal.
            if (!_testTime.HasValue && !other._testTime.HasValue)
            {
                return 0;
            }
            else if (!_testTime.HasValue)
            {
                return -1;
            }
            else if (!other._testTime.HasValue)
            {
                return 1;
            }
            else if (_testTime.Value > other._testTime.Value)
            {
                return 1;
            }
            else if (_testTime.Value == other._testTime.Value)
            {
                return 0;
            }
            return -1;
        }
        #endregion	
    }
}
