/*
 * Holds a batch of structural parts and its summary results. The batch owns its part list:
 * AddPart, DB_AddPart and DelPart keep each part's BatchID in step, and the ID and PrjName setters
 * push their values down to every part. The summary fields start at -1, meaning not computed, are
 * reset by InitBatchConclusion and are set from outside; the Get methods turn them into display
 * text, using "--" or "\" for missing or masked values. OrderParts must be called before
 * GetPartOrder can number the parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataModule
{
    /// <summary>
    /// 批次基础信息
    /// </summary>
    [Serializable]
    public class CBatch
    {
        // 结果(GetResultString)的索引
        public const int iResultBatchf = 0, iResultBatchMean = 1, iResultBatchMin = 2, iResultBatchV = 3;
        public static class RESULT { public const int Intensity = 0; }
        public const DesignClass DesignClass_Null = DesignClass.UnInput;
        #region Property
        string _iD;

        public string ID
        {
            get { return _iD; }
            set {
                // Assigning the same ID does nothing, so the parts are not rewritten and the batch
                // is not marked changed.
                if (_iD == value)
                    return;
                _iD = value;
                foreach(CPartData part in Parts)
                    part.BatchID=value;
                IsModify = true;
            }
        }
        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; IsModify = true; }
        }
        int _partNum;

        /// <summary>
        /// PartNum is stored exactly as set and is not tied to PartCount, which counts the list.
        /// </summary>
        public int PartNum
        {
            get { return _partNum; }
            set { _partNum = value; }
        }
        string _prjName;

        /// <summary>
        /// 默认为空,表示和检测工程名字一样
        /// </summary>
        public string PrjName
        {
            get { return _prjName; }
            set {
                _prjName = value;
                // An empty name is kept on the batch but not passed to the parts, which keep their
                // own names. This setter does not mark the batch changed.
                if (!string.IsNullOrEmpty(_prjName))//不为空才向下传递
                {
                    foreach (CPartData part in Parts)
                        part.PrjName = value;//当批次的工程名改变时候
                }
            }
        }
        string _reportID;

        public string ReportID
        {
            get { return _reportID; }
            set { _reportID = value; IsModify = true; }
        }
        DateTime? _CreateTime;

        public DateTime? CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
        DateTime? _testTime;

        public DateTime? TestTime
        {
            get { return _testTime; }
            set { _testTime = value; IsModify = true; }
        }
        DateTime? _pourTime;

        public DateTime? PourTime
        {
            get { return _pourTime; }
            set { _pourTime = value; IsModify = true; }
        }
        /// <summary>
        /// 龄期
        /// </summary>
        public int Days
        {
            get
            {
                // Gives the age in whole days from the pour date to the test date, or -1 when
                // either date is null.
                if (!_testTime.HasValue || !_pourTime.HasValue)
                    return -1;
                // The time of day is dropped before subtracting, so a pour at 23:00 on day 1 and a
                // test at 01:00 on day 3 give 2, not 1.
                DateTime dt1 = new DateTime(_testTime.Value.Year, _testTime.Value.Month, _testTime.Value.Day, 0, 0, 0);
                DateTime dt2 = new DateTime(_pourTime.Value.Year, _pourTime.Value.Month, _pourTime.Value.Day, 0, 0, 0);
                return (dt1 - dt2).Days;
                
            }
        }
        double _batchStrenVal;

        /// <summary>
        /// 构件强度代表值
        /// </summary>
        public double BatchStrenVal
        {
            // The summary results have plain setters that do not mark the batch changed.
            get { return _batchStrenVal; }
            set { _batchStrenVal = value; }
        }

        double _batchAve;
        /// <summary>
        /// 批次平均值
        /// </summary>
        public double BatchAve
        {
            get { return _batchAve; }
            set { _batchAve = value; }
        }
        double _batchMin;//批次最小值
        /// <summary>
        /// 批次最小值
        /// </summary>
        public double BatchMin
        {
            get { return _batchMin; }
            set { _batchMin = value; }
        }
        double _batchStandardDeviation;
        /// <summary>
        /// 标准差
        /// </summary>
        public double BatchStandardDeviation
        {
            get { return _batchStandardDeviation; }
            set { _batchStandardDeviation = value; }
        }
        string _batchConclusion;
        /// <summary>
        /// 批次分布状态名称
        /// </summary>
        public string BatchConclusion
        {
            get { return _batchConclusion; }
            set { _batchConclusion = value; }
        }
        string _calConclusion;//结果汇总
        /// <summary>
        /// 结果汇总
        /// </summary>
        public string CalConclusion
        {
            get { return _calConclusion; }
            set { _calConclusion = value; }
        }
        //最大碳化值
        double _areaMaxCarb;
        /// <summary>
        /// 最大碳化值
        /// </summary>
        public double AreaMaxCarb
        {
            get { return _areaMaxCarb; }
            set { _areaMaxCarb = value; }
        }
        /// <summary>
        /// 测区总数量
        /// </summary>
        public int AreaCount
        {
            get
            {
                // Adds up each part's area count, giving 0 for an empty batch.
                int v = 0;
                foreach (CPartData part in Parts)
                {
                    v += (part.AreaCount);
                }
                return v;

            }
        }
        /// <summary>
        /// 构件数量
        /// </summary>
        public int PartCount
        {
            get { return Parts.Count; }
        }
        DesignClass _batchDesignClass; //设计强度等级
        /// <summary>
        /// 构件设计强度等级
        /// </summary>
        public DesignClass BatchDesignClass
        {
            get { return _batchDesignClass; }
            set { _batchDesignClass = value; IsModify = true; }
        }
        /// <summary>
        /// 强度换算值与设计强度等级的比值
        /// </summary>
        public double DesignClassResult
        {
            get
            {

                // Returns -1 when no grade is set, when the strength is below 0.01 (which includes
                // the -1 "not computed" value), or when it equals the upper mask.
                if (_batchDesignClass == DesignClass.UnInput || _batchStrenVal < 0.01 || _batchStrenVal==Configuration.STRENGTH_MAX_MASK)
                {
                    return -1;
                }
                else
                {
                    double v = 0;
                    switch (_batchDesignClass)
                    {
                        case DesignClass.C5:
                            v = 5;
                            break;
                        case DesignClass.C10:
                            v = 10;
                            break;
                        case DesignClass.C15:
                               v = 15;
                            break;
                        case DesignClass.C20:
                            v = 20;
                            break;
                        case DesignClass.C25:
                              v = 25;
                            break;
                        case DesignClass.C30:
                            v = 30;
                            break;
                        case DesignClass.C35:
                             v = 35;
                            break;
                        case DesignClass.C40:
                              v = 40;
                            break;
                        case DesignClass.C45:
                               v = 45;
                            break;
                        case DesignClass.C50:
                               v = 50;
                            break;
                        case DesignClass.C55:
                              v = 55;
                            break;
                        case DesignClass.C60:
                               v = 60;
                            break;
                        case DesignClass.C65:
                             v = 65;
                            break;
                        case DesignClass.C70:
                            v = 70;
                            break;
                        case DesignClass.C75:
                              v = 75;
                            break;
                        case DesignClass.C80:
                               v = 80;
                            break;
                        case DesignClass.C85:
                             v = 85;
                            break;
                        case DesignClass.C90:
                              v = 90;
                            break;
                        case DesignClass.C95:
                              v = 95;
                            break;
                        case DesignClass.C100:
                            v = 100;
                            break;
                        default:
                            v = 100;
                            break;
                    }
                    // The strength is divided by the grade number, so 27.0 with C30 gives 0.9. Any
                    // grade not listed divides by 100.
                    return _batchStrenVal / v;
                }
            }
        }
        private bool _IsSelPrint=false;
        /// <summary>
        /// 默认值检测报告选中,检测报告列表是否选中
        /// </summary>
        public bool IsSelPrint
        {
            get { return _IsSelPrint; }
            set { _IsSelPrint = value; }
        }
        #endregion
        List<string> Strings;//3个自定义字符串
        List<CPartData> Parts;    //构件对象
        //排序后的构件集合，以强度值由大到小排序
        List<CPartData> orderParts;
        /// <summary>
        /// 获取构件的序号（从1开始），要先排序OrderParts
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        public int GetPartOrder(CPartData part)
        {
            // IndexOf gives -1 for a part that is not in the sorted copy, so any part before the
            // first OrderParts call, or added after the last one, gets 0.
            return orderParts.IndexOf(part) + 1;
        }
        /// <summary>
        /// 排序之后才能获取构件序号
        /// </summary>
        public void OrderParts()
        {
            // Builds a fresh sorted copy using CPartData.SortCompare and leaves Parts in the order
            // the parts were added. Call it again after adding or removing parts.
            orderParts.Clear();
            orderParts.AddRange(Parts);
            orderParts.Sort(CPartData.SortCompare);
        }
        bool _isModify=false;//判断成员是否被修改过

        public bool IsModify
        {
            get { return _isModify; }
            // As in the area class, only a true value reaches the global Modify.IsModify.
            set { _isModify = value; if(_isModify)Modify.IsModify=true; }
        }
        //构造函数
        public CBatch()
        {
            Parts = new List<CPartData>();
            orderParts = new List<CPartData>();
            Strings = new List<string>();
            Init();
        }

        //初始化
        private void Init()
        {
            _isModify = false;//无数据修改
            _areaMaxCarb = -1;
            _batchAve = -1;
            _batchConclusion = "";
            _batchDesignClass = DesignClass.UnInput;
            _batchMin = -1;
            _batchStandardDeviation = -1;
            _batchStrenVal = -1;
            _iD = "";
            _partNum = 0;
            _name = "";
            _prjName = "";
            CreateTime = DateTime.Now;
            TestTime = DateTime.Now;
            PourTime = DateTime.Now;
            ReportID = "";
            Strings.Clear();
            // Three empty custom strings are always created, so GetStrings returns "" for indexes
            // 0 to 2 on a new batch.
            for(int i=0;i<3;i++)
            Strings.Add("");
            _IsSelPrint = false;
            _calConclusion = "";
        }
        /// <summary>
        /// 初始化得出批次的结论
        /// </summary>
        public void InitBatchConclusion()
        {
            // Sets the computed results back to -1 and the two conclusion texts to null rather
            // than "". The fields are written directly, so nothing is marked changed.
            CalConclusion = null;
            _batchConclusion = null;
            _areaMaxCarb = -1;
            _batchAve = -1;
            _batchMin = -1;
            _batchStandardDeviation = -1;
            _batchStrenVal =-1;

        }
        /// <summary>
        /// 设置自定义字符串
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="str"></param>
        public void SetStrings(int nIndex, string str)
        {
            // An index at or past the end appends, so the string lands at position Count rather
            // than at nIndex: with three strings, index 7 becomes index 3. A negative index throws
            // from the List indexer.
            if (nIndex >= Strings.Count)
                Strings.Add(str);
            else
                Strings[nIndex] = str;
          IsModify=true;

        }
        public string GetStrings(int nIndex)
        {
            // Returns null for any index outside the list.
            if (nIndex >= Strings.Count || nIndex<0)
                return null;
            return Strings[nIndex];
        }
        public int GetStringsCount()
        {
            if (Strings != null)
                return Strings.Count;
            else
                return -1;
        }
        /// <summary>
        /// 添加构件，CBatch负责构件集合
        /// </summary>
        /// <param name="part"></param>
        public bool AddPart(CPartData part)
        {
            // A part that already carries a batch ID is refused, so through this method a part can
            // belong to only one batch. DelPart clears the ID so the part can be added again.
            if (!string.IsNullOrEmpty(part.BatchID))
            {//添加的构件id不是空的
                return false;
            }
            part.BatchID=_iD;
            Parts.Add(part);
            IsModify = true;
            return true;
        }
        /// <summary>
        ///从数据库中读取时调用的添加
        /// </summary>
        /// <param name="part"></param>
        public void DB_AddPart(CPartData part)
        {
            // Used when loading: there is no ownership check and no change mark, so loading does
            // not set IsModify or Modify.IsModify.
            part.BatchID = _iD;
            Parts.Add(part);
        }
        /// <summary>
        /// 删除构件，CBatch负责构件集合
        /// </summary>
        /// <param name="part"></param>
        public void DelPart(CPartData part)
        {
            // The ID is cleared even when the part is not in the list.
            part.BatchID = null;
            Parts.Remove(part);
            IsModify = true;
        }
        /// <summary>
        /// 根据下标获得构件
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CPartData GetPart(int nIndex)
        {
            // Returns null for an out-of-range index.
            if ((nIndex < 0) || (nIndex > Parts.Count - 1))
                return null;
            return Parts[nIndex];
        }

        //求批次回弹均值,赋值回去
        //批次强度换算值取各构件强度换算平均值的90%
        public void GetBatchRebound(ref double nAveRebound, ref double nMinRebound)
        {
            double ave = 0;
            // min starts at 999 so that the first part's value replaces it.
            double min = 999;
            double crebound = 0;
            double crebouenMin = 0;
            foreach (CPartData part in Parts)
            {
                //调用每个测区的计算
                part.GetPartRebound(ref crebound, ref crebouenMin);//得到每个构件的回弹值(已经对角度进行了修正)
                // A single part with an invalid average or minimum makes both batch results -1.
                if (crebound < 0 || crebouenMin < 0)
                {//构件有一个信息无效，则整个批次都无效
                    nAveRebound = -1;
                    nMinRebound = -1;
                    return;
                }
                ave += crebound;
                // The batch minimum is the smallest part average; crebouenMin is only checked for
                // validity.
                if (crebound < min)
                    min = crebound;
            }
            nMinRebound = min;
            // With no parts the loop never runs, so the average is 0/0, which is NaN for a double,
            // and the minimum stays at 999.
            nAveRebound = ave / PartCount;
        }
       /// <summary>
        /// 获取批次的强度推定上下限
       /// </summary>
       /// <returns></returns>
        public void GetBatchLimit(ref double nMaxValue, ref double nMinValue)
        {
            double max = 0;
            double min = 999;
            double temp = 0;
            foreach(CPartData part in Parts)
            {
                temp = part.PartStren;
                // Any part with a negative strength makes both limits -1. With no parts, the
                // limits stay at a maximum of 0 and a minimum of 999.
                if (temp < 0)
                {
                    nMaxValue = -1;
                    nMinValue = -1;
                    return;
                }
                if (temp < min)
                    min = temp;
                if (temp > max)
                    max = temp;
            }
            nMinValue = min ;
            nMaxValue = max;
        }
        /// <summary>
        /// 批次强度推定1
        /// </summary>
        /// <returns></returns>
        public string GetFcu1()
        {
           string  str = @"\";
           // Returns "\" when the average is below 0.001, which covers the -1 "not computed"
           // value.
           if (BatchAve < 0.001)
               return str;
           else
           {
               // Example: an average of 30.0 and a standard deviation of 2.0 give 1.14 * (30.0 -
               // 3.29) = 30.4494, shown as "30.4".
               str = (1.14*(BatchAve - 1.645 * _batchStandardDeviation)).ToString("N1");
               return str;
           }
        }
        /// <summary>
        /// 批次强度推定2
        /// </summary>
        /// <returns></returns>
        public string GetFcu2()
        {
                   string  str = @"\";
            double v = 0;
            double a = 0;
            foreach (CPartData part in Parts)
            {
                // A part that is not effective, or whose PartMin is below 0.001 or equals a mask
                // value, makes the whole result "\".
                if (!part.IsEffective)//构件强度推定2参与平均值计算的构件数>3,前提条件是构件强度推定值必须有效
                    return str;
                a = part.PartMin;//构件强度推定2
                if (a < 0.001 || a==Configuration.STRENGTH_MIN_MASK|| a == Configuration.STRENGTH_MAX_MASK)
                    return str;
                v += a;
            }
            // The sum of the part minimums is divided by PartCount, the number of parts.
            // The result is then multiplied by 1.14 and given one decimal.
            return (1.14 * (v/PartCount)).ToString("N1");
        }
        public enum MaskDefinition { EBEBatchStrength = 0, EBEArithmeticMean = 1, EBEMinimum = 2, EBEStandardDeviation = 3 }
        /// <summary>
        /// 按照编号获取
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public string GetResultString(int nIndex)
        {
            string str = "--";
            // Indexes 0 to 3 select the batch strength value, average, lower limit or standard
            // deviation, and any other index gives "--". Values below 0.001 (including -1) show
            // "--", and for indexes 0 and 2 so do the two mask values.
            switch (nIndex)
            {
                case 0:  //0批次强度推定值
                    if (BatchStrenVal < 0.001 || BatchStrenVal == Configuration.STRENGTH_MIN_MASK || BatchStrenVal == Configuration.STRENGTH_MAX_MASK)
                        return str;
                    return BatchStrenVal.ToString("N1");
                case 1://1批次强度平均值
                    if (BatchAve < 0.001)
                        return str;
                    return BatchAve.ToString("N1");
                case 2://批次强度推定下限值
                    if (BatchMin < 0.001 || BatchMin == Configuration.STRENGTH_MIN_MASK || BatchMin == Configuration.STRENGTH_MAX_MASK)
                        return str;
                    return BatchMin.ToString("N1");
                case 3://批次强度标准差
                    if (BatchStandardDeviation < 0.001)
                        return str;
                     // The standard deviation is shown with two decimals, the other values with
                     // one.
                     str = BatchStandardDeviation.ToString("N2");
                    break;
                default:
                    break;
            }
            return str;
        }
        //批次类对象首先分配内部存储，然后进行初始化
    }
}
