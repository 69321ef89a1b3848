/*
 * Holds one test area: up to 16 rebound readings, one or three carbonation depths, the correction
 * values and the computed strengths. Readings and depths use -1 for an empty slot, and IsEffective
 * and IsInputCarb check those slots before the display methods format a number or return "--".
 * CalAveCarb rounds the carbonation average by one of two modes. Every setter that marks IsChanged
 * also raises the process-wide Modify.IsModify flag.
 */
using System;

namespace DataModule
{
    [Serializable]
    public class CAreaData
    {
        /// <summary>
        /// This count is static, so one value is shared by every area, and each constructor call
        /// runs Init, which resets it to 16 for all areas. It bounds the readings that IsEffective,
        /// AddRebound and the indexed accessors look at.
        /// </summary>
        static int _areaeffectivenum;//区域有效強度值个数

        /// <summary>
        /// 区域有效強度值个数
        /// </summary>
        public static int AreaEffectiveNum
        {
            get { return CAreaData._areaeffectivenum; }
            set { CAreaData._areaeffectivenum = value; }
        }
        private double _aveVal =0;         //测区平均值,每个值得真实数值未修正，平均值已经修正

        long _areaID;//ID
        string _areaName;
        int[] _areaData;  //回弹值，-1表示无回弹值
        TestSurState _surState;  //测试条件
        double _angleModifyVal; //角度修正值
        double _sideModifyVal;  //浇筑面修正值
        double _pumpModifyVal;  //泵送浇灌
        double _xinModifyVal;   //芯样修正
        double _areaStrength;   //测区强度
        double _areaStrengthHS;  //测区回归分析强度
        int _carbModifyMode;  //碳化修正方式0余弦1泰勒3.86
        double _carbAveVal;  //碳化平均值
        double[] _arrCarbData;  //碳化数据
        int _carbCount;     //碳化深度测试次数1或3
        string _partID;//构件ID
        string _prjName; //工程名字
        bool _ischanged; //是否有内容被改变过
        public long AreaID
        {
            get { return _areaID; }
            set { _areaID = value; }
        }
        public string AreaName
        {
            get { return _areaName; }
            set { _areaName = value; }
        }
        public double AveVal//测区平均值
        {
            get { return _aveVal; }
            set { _aveVal = value; IsChanged = true; }
        }
        //求修正后强度代表值
        public double GetModifyRm()
        {
             // Only the angle and cast-surface corrections are added to the average; the pump and
             // core corrections are not part of this value. Example: 35.2 + (-1.4) + 0.8 = 34.6.
             return AveVal + AngleModifyVal + SideModifyVal;
        }
        #region property
        public TestSurState SurState
        {
            get { return _surState; }
            set { _surState = value; IsChanged = true; }
        }
        public double AngleModifyVal //角度修正值
        {
            get { return _angleModifyVal; }
            set { _angleModifyVal = value; IsChanged = true; }
        }
        public double SideModifyVal//浇筑面修正值
        {
            get { return _sideModifyVal; }
            set { _sideModifyVal = value; IsChanged = true; }
        }
        public double PumpModifyVal//泵送浇筑修正值
        {
            get { return _pumpModifyVal; }
            set { _pumpModifyVal = value; IsChanged = true; }
        }
        public double XinModifyVal  //芯样修正值
        {
            get { return _xinModifyVal; }
            set { _xinModifyVal = value; IsChanged = true; }
        }
        public double AreaStrength //测区强度
        {
            get { return _areaStrength; }
            set { _areaStrength = value; IsChanged = true; }
        }
        public double AreaStrengthHS
        {
            get { return _areaStrengthHS; }
            set { _areaStrengthHS = value; IsChanged = true; }
        }
       //碳化修改方式0余弦1泰勒
        public int CarbModifyMode
        {
            get { return _carbModifyMode; }
            set { _carbModifyMode = value; IsChanged = true; }
        }
        public double CarbAveVal //碳平均值只读
        {
            // When the required depths are present and there are three readings, the average is
            // recomputed by CalAveCarb and cached on every read. With one reading, the getter
            // returns whatever the setter stored, not the first depth slot.
            get { 
                if(IsInputCarb){//三个值都要输入才能有效
                    if (_carbCount == 3)
                    {
                        _carbAveVal= CalAveCarb();
                       return _carbAveVal;
                    }
                    else
                        return _carbAveVal;  
                }
                else
                {
                    return -1;//无效
                }
            }
            // A value outside 0 to 10 is stored as -1, meaning no value. The object is marked
            // changed in both cases.
            set { if (value < 0 || value > 10) _carbAveVal = -1;//碳化深度超出允许范围时候，未输入数据
            else _carbAveVal = value;IsChanged = true; }
        }
       /// <summary>
        /// 回弹是否有无效值
       /// </summary>
       public bool IsEffective
        {
            get {
                // Only the first AreaEffectiveNum slots are checked, and a single -1 among them
                // makes the area show "--". With the default of 16, fifteen readings are not
                // enough.
                for (int i = 0; i < _areaeffectivenum ; i++)
                {
                    if (_areaData[i] == -1)
                        return false; 
                }
                return true;
                    }
        }
        /// <summary>
        /// 碳化是否是输入，碳化测试要么测试1次要么测试3次
        /// </summary>
        public bool IsInputCarb
        {
            get
            {
                // Only the first CarbCount depths are checked, so with CarbCount 1 the second and
                // third slots may stay empty. With CarbCount 0 the result is true.
                for (int i = 0; i < _carbCount; i++)
                {
                    if (_arrCarbData[i] < 0)
                        return false;
                }
                return true;
            }
        }
        public int CarbCount//碳化测试次数1或3
        {
            get { return _carbCount; }
            set { _carbCount =value; IsChanged = true; }
        }   
        public string PartID  //构件ID
        {
            get { return _partID; }
            set { _partID = value; }
        }
        public string PrjName//工程名字
        {
            get { return _prjName; }
            set { _prjName = value; }
        }
        /// <summary>
        /// 对象是否进行过更改
        /// </summary>
        public bool IsChanged
        {
            get { return _ischanged; }
            // Only a true value is passed on to Modify.IsModify. Setting false clears this
            // object's flag but leaves the global flag as it was.
            set { _ischanged =value; if(_ischanged)Modify.IsModify=true; }
        }
        public string csMaxStrength { get; set; }//批次强度上限
        public string csMinStrength { get; set; }//批次强度下限
        #endregion
        public CAreaData()
        {
            _arrCarbData = new double[3];
            _areaData= new int[16];
            Init();
        }
       //初始化
        public void Init()
        {
            // Init writes the fields directly rather than through the properties, so it does not
            // mark the object changed, and it ends with the changed flag false. It also resets the
            // shared AreaEffectiveNum.
            _angleModifyVal = 0;
            for (int i = 0; i < 16; i++)
            {
                _areaData[i] = -1;
            }
            _areaID = 0;
            _areaStrength = 0;
            for (int i = 0; i < 3; i++)
            {
                _arrCarbData[i] = -1;
            }


            _aveVal = 0;
            _pumpModifyVal = 0;
           _carbAveVal = -1;
           _areaID = 0;
           _sideModifyVal = 0;
           _xinModifyVal = CPartData.NullModify;
            //默认1个碳化深度
            _carbCount = 1;
            _surState.angle = TestAngle.zero;
            _surState.enviroment = TestEnvironment.dry;
            _surState.side = TestSide.top;
            _surState.surface = TestSur.smooth;
            _carbModifyMode = 0;
            _areaStrengthHS = 0;
            _areaName = "";
            _prjName = "";
            _partID = "";
            csMinStrength = "";
            csMaxStrength = "";
            _areaeffectivenum = 16;//默认測區數
            _ischanged = false;

        }

        /// <summary>
        /// 添加回弹
        /// </summary>
        /// <param name="nData"></param>
        public void AddRebound(int nData)
        {
            // Zero and negative readings are ignored. A reading goes into the first empty slot
            // within AreaEffectiveNum and is dropped without notice when all those slots are full.
            // Unlike SetRebondDataAt, this method does not mark the object changed.
            if (nData <= 0) return;//不添加
            for (int i = 0; i < AreaEffectiveNum ; i++)
            {
                if (_areaData[i] == -1)//有效数据为大于0的数，-1时候代表无效数据
                {
                    _areaData[i] = nData;
                    return;
                }
            }
        
        }
       /// <summary>
        /// 获取回弹数据，
       /// </summary>
       /// <param name="nIndex"></param>
       /// <returns></returns>
        public int GetRebondDataAt(int nIndex)
        {
            // An out-of-range index gives 0, while an empty slot within range gives -1, so callers
            // can tell the two cases apart.
            if ((nIndex < 0) || nIndex >= AreaEffectiveNum)
                return 0;//获取数据无效，返回0
            return _areaData[nIndex];
        }
       /// <summary>
        /// 将输入数据255的额时候将值变为-1
       /// </summary>
       /// <param name="nIndex"></param>
       /// <param name="nData"></param>
        public void SetRebondDataAt(int nIndex, int nData)
        {
            if ((nIndex < 0) || nIndex >= AreaEffectiveNum)
                return;
            // 255 is read as "no reading" and stored as -1. Any other value, including 0, is
            // stored as it is.
            if (255 == nData)
            {
                _areaData[nIndex] = -1;//无效
            }
            else
                _areaData[nIndex] = nData;
            IsChanged = true;
        }
       /// <summary>
        /// 删除某个数据
       /// </summary>
       /// <param name="nIndex"></param>
        public void DelReboudDataAt(int nIndex)
        {
            if ((nIndex < 0) || nIndex >= AreaEffectiveNum)//删除无效
                return;
            _areaData[nIndex] = -1;//代表无值
            IsChanged = true;
        }
       /// <summary>
       /// 获取碳化深度
       /// </summary>
       /// <param name="nIndex"></param>
       /// <returns></returns>
        public double GetCarbDataAt(int nIndex)
        {
            if (nIndex < 0 || nIndex > 2)//获取数据无效，返回-1
                return -1;
            return _arrCarbData[nIndex];
        }
       /// <summary>
       /// 设置碳化深度
       /// </summary>
       /// <param name="nIndex"></param>
       /// <param name="db"></param>
        public void SetCarbDataAt(int nIndex, double db)
        {
            // A depth outside 0 to 10 or an index outside 0 to 2 is ignored, and the object is not
            // marked changed.
            if ((nIndex < 0) || nIndex > 2 || db<0 || db>10 )
                return;
            _arrCarbData[nIndex] = db;
            IsChanged = true;

        }
        /// <summary>
        /// 清除碳化深度
        /// </summary>
        public void ClearCarb()
        {
            IsChanged = true;
            _arrCarbData[0] = -1;
            _arrCarbData[1] = -1;
            _arrCarbData[2] = -1;
        }
       /// <summary>
        /// 清除单个碳化深度
       /// </summary>
       /// <param name="index"></param>
        public void ClearCarbAt(int index)
        {
            IsChanged = true;
            // The index is not checked, so it must be 0 to 2; any other value throws
            // IndexOutOfRangeException.
            _arrCarbData[index]  = -1;
        }
        //修约，就是进位
        private double GetXiuYueVal(double dbval)
        {
            // Rounds to one decimal place. When the value lies exactly on a half, it rounds to the
            // even tenth. The sign is set aside and restored afterwards, so -0.25 rounds the same
            // way as 0.25.
            int sign = 1;//符号
            if (dbval < 0)
            {
                sign = -1;//-1标志
                dbval = -dbval;//取正
            }
            //============小数点后必定进位======================
            double tt = dbval;
            int i, j;
            int intdata = (int)dbval;//整数
            //得到小数点后第一个数
            int num = (int)(dbval * 10 + 0.0001);
            // i is the hundredths digit: for 0.25, num is 2 and i is 25 - 20 = 5. The 0.0001 added
            // before each int cast keeps results such as 4.9999999 from truncating to 4.
            i = (int)(tt * 100 - num * 10 + 0.0001);
            if (i == 5)//小数点后第一个数正好是5，进位看下一个数
            {
                //得到小数点后第一个数
                num = (int)(dbval * 100 + 0.0001);
                // j holds the third to sixth decimals as one integer. A value of zero means the
                // number lies exactly on a half, so the tie goes to the even tenth.
                j = (int)(tt * 1000000 - num * 10000 + 0.0001);
                if (j == 0)//小数点后面就是5的时候
                {
                    // intdata now holds the tenths digit. For example, 0.25 has an even tenths
                    // digit of 2 and drops to 0.2, while 0.35 has an odd tenths digit of 3 and
                    // goes up to 0.4.
                    intdata = (int)(tt * 10 - intdata * 10 + 0.0001);
                    if (intdata % 2 == 0)//如果与前面一位为偶数则舍数
                    {
                        dbval = Math.Floor(dbval * 10 + 0.0) / 10;//舍去尾数如1.25
                    }
                    else
                        dbval = Math.Floor(dbval * 10 + 1) / 10;//如果与前面一位为奇数则进一1.35
                }
                else
                {
                    dbval = Math.Floor(dbval * 10 + 0.5001) / 10;
                }

            }
            else
            {
                // When the value is not a tie, it is rounded half up: 0.26 gives floor(3.1001) /
                // 10 = 0.3.
                dbval = Math.Floor(dbval * 10 + 0.5001) / 10;
            }
            return dbval * sign;
        }
       /// <summary>
        /// 计算测区碳平均值
       /// </summary>
       /// <returns></returns>
        public double CalAveCarb()
        {
            double v = 0;
            double ave=0;
            // ave stays 0 when depths are missing. Otherwise it starts as the first depth, which
            // is the result whenever CarbCount is not 3.
            if (IsInputCarb)//输入过碳化数据
                ave = _arrCarbData[0];//只测一次时取该值
            if (IsInputCarb && CarbCount == 3)
            {
                for (int i = 0; i < 3; i++)//测三个值取平均值
                {
                    v += _arrCarbData[i];
                }
                ave = v / 3;//碳化平均值
                switch (_carbModifyMode)
                {
                    case 0://余弦法0.5进位
                        // The cosine mode rounds to the nearest 0.5, with halves going up: 1.3
                        // gives 5 * floor(3.1) * 0.1 = 1.5, and 1.2 gives 1.0.
                        ave = 5 * (Math.Floor(ave * 2 + 0.5)) * 0.1;
                        break;
                    case 1://泰勒法碳化修约进位
                        // The Taylor mode scales by 0.2, rounds to one decimal with ties going to
                        // even, then scales back by 5, which also gives a multiple of 0.5. So 1.75
                        // becomes 0.35, then 0.4, then 2.0, while 1.25 becomes 0.25, then 0.2,
                        // then 1.0.
                        ave = GetXiuYueVal(ave * 2 / 10.0);
                       ave *= 5;
                        break;
                    default:
                        return 0;//碳化方式错误范围,直接返回
                }
            }
            return ave;//回归对其碳化深度不进行修约
        }
        public string GetAveCarb()
        {
            // "N1" gives one decimal with the current culture's separators. Reading CarbAveVal
            // here also refreshes its cached three-reading average.
            if(IsInputCarb)
                return CarbAveVal.ToString("N1");
            else
                return "--";
        }
        /// <summary>
        /// 获取区域强度
        /// </summary>
        /// <returns></returns>
        public string GetAreaStrength()
        {
            if (IsEffective)
            {
                // An exact match with one of the two mask values stands for a result below or
                // above the range. Such a result is shown as the batch limit text csMinStrength or
                // csMaxStrength instead of a number, and GetAreaStrengthHS applies the same rules.
                if (AreaStrength == Configuration.STRENGTH_MIN_MASK)
                    return csMinStrength;
                else if (AreaStrength == Configuration.STRENGTH_MAX_MASK)
                    return csMaxStrength;
                else
                    return AreaStrength.ToString("N1");
            }
            else
            {
                return "--";
            }
        }
        public string GetAreaStrengthHS()
        {
            if (IsEffective)
            {
                if (AreaStrengthHS == Configuration.STRENGTH_MIN_MASK)
                    return csMinStrength;
                else if (AreaStrengthHS == Configuration.STRENGTH_MAX_MASK)
                    return csMaxStrength;
                else

                    return AreaStrengthHS.ToString("N1");
            }
            else
            {
                return "--";
            }
        }
    }

}
