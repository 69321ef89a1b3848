/*
 * Implements the DG/TJ08-2020-2007 rules on top of CSpecification. GetAngleModifyVal interpolates
 * an angle correction from the step table in GetAngleModifyInTable, and GetRecoverVal turns a mean
 * rebound and a carbonation depth into an area strength with a power-law curve. CalPartVal first
 * computes the part's average carbonation, then lets CalAreaVal fill AreaStrengthHS on every area
 * and derives the part's mean, deviation and estimated strength from those values. CalBatchVal
 * only reads the AreaStrengthHS values already stored on each part's areas, so parts must be
 * calculated before their batch. Results are rounded to one decimal (deviations to two) either by
 * GetGB8170ModifyVal or by half-up rounding, as _isResultModify selects.
 */
using System;
using System.Linq;
using DataModule;

/************************************************************
 * 以下工程用于DG/TJ08—2020—2007测强项目计算的实现代码
 *************************************************************/
namespace DataProcessModule
{
    #region 上海DG/TJ08—2020—2007测强规程类CSH2007Spec
    [Serializable]
    public class SH2007Spec : CSpecification //DGT08-2020-2007
    {
        //构造函数
        public SH2007Spec()
            : base()
        {
            // Identity strings and three carbonation readings per part; CurveTablses is emptied
            // here, and CalPartVal later clamps CalMode against its count.
            _iD = "DG/TJ08-2020-2007";
            _markName = "上海市标准：DG/TJ08—2020—2007";
            _name = "结构混凝土抗压强度检测技术规程";
            _carbCount = 3;
            CurveTablses.Clear();       //曲线表注册	
        }

        //按上海市规程角度修正---Rn=Rm+AngleVal（规程第5.3.3 ）
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            // The angle table only covers mean rebounds from 20 to 50, so the value is clamped
            // first: 18.4 is treated as 20 and 53.0 as 50.
            if (dbRm < 20)
                dbRm = 20;
            if (dbRm > 50)
                dbRm = 50;
            double dbAngle1, dbAngle2, dbVal2;
            // The integer part selects the lower table step, and the fraction m1 is kept for
            // interpolation between steps five apart.
            int nTestAngleTemp = (int)dbRm;
            double m1 = dbRm - nTestAngleTemp;
            dbAngle1 = GetAngleModifyInTable(nTestAngleTemp, nTestAngle) * 0.1;
            // A value within 0.1 of a multiple of 5, such as 25.05, reads its step directly with
            // no interpolation; this also keeps 50 from asking for a step at 55.
            if (m1 < 0.1 && (nTestAngleTemp % 5 == 0))
                return dbAngle1;
            // Otherwise the code interpolates toward the next step, and m1 becomes the distance
            // from the lower multiple of 5. Example, angle 0 and Rm 27.3: the steps at 25 and 30
            // give -5.5 and -5.0, m1 = 0.3 + 2 = 2.3, and the result is -5.5 + 0.5·2.3/5 = -5.27.
            dbAngle2 = GetAngleModifyInTable(nTestAngleTemp + 5, nTestAngle) * 0.1;
            m1 += nTestAngleTemp % 5;
            dbVal2 = (dbAngle2 - dbAngle1) * m1 / 5.0;
            if (IsResultModify)
            {
                dbAngle1 += dbVal2;
                dbAngle1 = GetGB8170ModifyVal(dbAngle1);
                return dbAngle1;
            }
            else
            {
                dbAngle1 += dbVal2;
                // Rounds half up to one decimal as Floor(x·10 + 0.5001)/10: -52.7 + 0.5001 floors
                // to -53, so -5.27 becomes -5.3.
                return Math.Floor(dbAngle1 * 10 + 0.5001) / 10.0;
            }

        }

        //规程表B--按检测角度修正----------9
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            // Maps the rebound to a step index: 20→0, 25→1 … 50→6. Integer division rounds down,
            // so 27 uses the step for 25 and 54 uses the step for 50.
            nRmVal -= 20;
            nRmVal /= 5;
            // Values are in tenths, and the caller multiplies them by 0.1. Cases 0–3 read the
            // first list at offsets 0, 2, 4 and 8, case 4 needs no correction, and cases 5–8 read
            // the second list at offsets 6, 4, 2 and 0. At the highest step, 6, these offsets
            // reach the last entry of each list.
            int[] dbValAngle1 = new int[] { -60, -55, -50, -45, -40, -38, -35, -33,
                            -30, -28, -25, -23, -20, -18, -15 };
            int[] dbValAngle2 = new int[] { 40, 38, 35, 33, 30, 28, 25, 23, 20, 18, 15, 13, 10 };
            switch (nTestAngle)
            {
                case 0:
                    return dbValAngle1[nRmVal];
                case 1:
                    return dbValAngle1[nRmVal + 2];
                case 2:
                    return dbValAngle1[nRmVal + 4];
                case 3:
                    return dbValAngle1[nRmVal + 8];
                case 4:
                    return 0;
                case 5:
                    return dbValAngle2[nRmVal + 6];
                case 6:
                    return dbValAngle2[nRmVal + 4];
                case 7:
                    return dbValAngle2[nRmVal + 2];
                case 8:
                    return dbValAngle2[nRmVal];
                default: return 0;
            }
        }

        //按上海市规程碳化系数修正----f8甬0196.1---根据回弹值R(20-50), 碳化宽度dm.x(0.0-6.0)
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // The mean rebound is rounded to one decimal before it enters the curve, so the
            // strength is computed from the rounded value.
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10 + 0.5001) / 10.0;
            // Carbonation depth is clamped to the range 0 to 6 that the curve accepts.
            if (dbCarb < 0.0) dbCarb = 0.0;
            if (dbCarb > 6.0) dbCarb = 6.0;
            // f = 0.00548·R^2.449·10^(-0.00836·d). For example, R = 30 and d = 0 give about 22.7,
            // and d = 6 lowers this to about 20.2.
            double dbStren = 0.00548 * Math.Pow(dbRm, 2.449) * Math.Pow(10, -0.00836 * dbCarb);
            // Strengths under 10 come back as STRENGTH_MIN_MASK instead of a number. Strengths
            // above 70 are not capped here; they are rounded like any other value, and CalPartVal
            // truncates them.
            if (dbStren < 10)
            {
                if (dbStren > 70) dbStren = CCurveTable.STRENGTH_MAX_MASK;
                else dbStren = CCurveTable.STRENGTH_MIN_MASK;
                return dbStren;
            }
            else
            {
                if (_isResultModify)
                    dbStren = GetGB8170ModifyVal(dbStren);
                else
                    dbStren = Math.Floor(dbStren * 10 + 0.5001) / 10.0;
                return dbStren;
            }
        }

        //批量计算
        public override void CalBatchVal(CBatch batch)
        {
            // Called before the empty check, so every exit path leaves the batch in its
            // initialised state.
            batch.InitBatchConclusion();          //初始化批量评价

            //空批量
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;         //计算强度推定值
                batch.BatchConclusion = "空批量,请选择成员构件";   //批量强度等级
                return;
            }

            double dbSumval = 0.0;       //求和
            double dbSqrtval = 0.0;      //平方和
            double dbMinVal = 1000.0;    //最小
            double dbAveModifyVal = 0.0; //平均修正值	    
            double dbStrenVal, dbStdval, dbAver;
            bool bHasMinMaxVal = false;
            // Starts below any real depth, so the first valid part's CarbMax replaces it; a batch
            // whose first part is invalid reports -1.
            double dbMaxCarb = -1;
            //基本计算（求和, 平方和，最小，平均修正值	）
            for (int i = 0; i < batch.PartCount; i++)
            {
                // A single ineffective part invalidates the whole batch: all statistics are zeroed
                // and the method returns at once.
                CPartData part = batch.GetPart(i);
                double dbPartMin = 100;

                //判断数据完成否
                if (!part.IsEffective)
                {
                    //批量数据无效
                    batch.BatchAve = 0;						//批量强度平均值
                    batch.BatchMin = 0;						//批量强度最小值
                    batch.BatchStandardDeviation = 0;			//批量强度标准差
                    batch.BatchStrenVal = 0;					//批量强度推定值
                    batch.AreaMaxCarb = dbMaxCarb;

                    batch.BatchConclusion = "成员构件中存在无效的构件!";
                    batch.CalConclusion = null;
                    return;
                }

                if (part.CarbMax > dbMaxCarb)
                    dbMaxCarb = part.CarbMax;

                //逐测区记录
                for (int j = 0; j < part.AreaCount; j++)
                {
                    CAreaData area = part.GetArea(j);
                    // Reads the corrected strength that CalPartVal stored on the area; nothing is
                    // recomputed here.
                    double dbArea = area.AreaStrengthHS;	//测区推定值
                    //推定值超出范围10MPa-70MPa使用
                    if (dbArea <= CCurveTable.STRENGTH_MIN_MASK ||
                        dbArea >= CCurveTable.STRENGTH_MAX_MASK)
                        bHasMinMaxVal = true;
                    // dbMinVal is the minimum over every area in the batch, while dbPartMin covers
                    // only the current part and starts at 100.
                    if (dbArea < dbMinVal)
                        dbMinVal = dbArea;		//构件最小
                    if (dbArea < dbPartMin)
                        dbPartMin = dbArea;		//测区最小
                    dbSumval += dbArea;		    //推定值求和
                    dbSqrtval += dbArea * dbArea; //推定值平方和
                }

                dbAveModifyVal += dbPartMin;			    //平均测区修正值求和
            }

            // The divisor is batch.AreaCount, not a count of the areas visited, so it must equal
            // the total number of areas across all parts for the mean and deviation to hold.
            int nAreaCount = batch.AreaCount;             //计算使用的测区数量

            //平均修正值
            if (batch.PartCount > 0)
                dbAveModifyVal /= batch.PartCount;

            // Any masked area makes the mean and deviation meaningless, so the batch is judged by
            // its minimum, with fixed text when that minimum is itself a mask value.
            if (bHasMinMaxVal) //存在推定值为10或70的情况
            {
                batch.BatchAve = 0;							//批量强度平均值
                batch.BatchMin = dbMinVal;						//批量强度最小值
                batch.BatchStandardDeviation = 0.0;			    //批量强度标准差
                batch.AreaMaxCarb = dbMaxCarb;
                if (dbMinVal == CCurveTable.STRENGTH_MAX_MASK || dbMinVal == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbMinVal == CCurveTable.STRENGTH_MIN_MASK)
                        batch.CalConclusion = "推定值 < 10(MPa),按最小值推定!";
                    else batch.CalConclusion = "推定值 > 70(MPa),按最小值推定!";
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMinVal);
                }

                batch.BatchConclusion = "测区中存在推定值<10MPa或者>70MPa情况!";
            }
            else
            {
                batch.AreaMaxCarb = dbMaxCarb;
                //标准差
                dbAver = Math.Floor(dbSumval * 10.0 / nAreaCount + 0.5001) * 0.1;
                // Sample deviation as (Σx² − (Σx)²/n)/(n − 1). For 30, 32 and 34: 3080 − 3072 = 8,
                // 8/2 = 4, so the deviation is 2.00.
                dbSqrtval -= dbSumval * dbSumval / nAreaCount;
                // Abs keeps a tiny negative remainder from reaching Sqrt when all values are
                // equal.
                dbStdval = nAreaCount > 1 ? Math.Sqrt(Math.Abs(dbSqrtval) / (nAreaCount - 1)) : 0.0;
                dbStdval = Math.Floor(dbStdval * 100.0 + 0.5001) / 100.0;
                // In GetGB8170ModifyVal mode the deviation is scaled by 10 before rounding and
                // divided back afterwards, so it keeps two decimals while the other values keep
                // one.
                if (_isResultModify)
                {
                    batch.BatchStandardDeviation = GetGB8170ModifyVal(dbStdval * 10.0) / 10.0;                //批量强度标准差
                    batch.BatchAve = GetGB8170ModifyVal(dbAver);								//批量强度平均值
                    batch.BatchMin = GetGB8170ModifyVal(dbMinVal);								//批量强度最小值
                    dbAveModifyVal = GetGB8170ModifyVal(dbAveModifyVal);
                }
                else
                {
                    batch.BatchStandardDeviation = Math.Floor(dbStdval * 100 + 0.5001) / 100.0;               //批量强度标准差
                    batch.BatchAve = Math.Floor(dbAver * 10.0 + 0.5001) / 10.0;								//批量强度平均值
                    batch.BatchMin = Math.Floor(dbMinVal * 10 + 0.5001) / 10.0;								//批量强度最小值
                    dbAveModifyVal = Math.Floor(dbAveModifyVal * 10.0 + 0.5001) / 10.0;
                }
                // _isResultModify2 selects whether the 1.645 formula uses the rounded reported
                // mean and deviation or the local dbAver and dbStdval. For example, 32.0 −
                // 1.645·2.00 = 28.71, stored as 28.7.
                if (_isResultModify2)
                    dbStrenVal = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
                else dbStrenVal = dbAver - 1.645 * dbStdval;

                if (_isResultModify)
                    batch.BatchStrenVal = GetGB8170ModifyVal(dbStrenVal);
                else
                    batch.BatchStrenVal = Math.Floor(dbStrenVal * 10.0 + 0.5001) / 10.0;

                batch.CalConclusion = string.Format(
                    "推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}",
                    batch.BatchStrenVal, batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin);

                // With fewer than 10 parts the figures are still shown but the batch is not
                // accepted. Otherwise the allowed deviation depends on the mean: 4.50 below 25,
                // 5.50 from 25 to 50, and 6.50 above 50.
                if (batch.PartCount < 10)
                {
                    batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                }
                else
                {
                    //判断计算结论 特殊情况不处理
                    if (batch.BatchStandardDeviation > 4.50 && batch.BatchAve < 25.0)
                        batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
                    else if (batch.BatchAve >= 25.0 && batch.BatchAve <= 50.0 &&
                        batch.BatchStandardDeviation > 5.50)
                        batch.BatchConclusion = "批量强度平均值在25.0MPa～50.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                    else if (batch.BatchAve > 50.0 && batch.BatchStandardDeviation > 6.50)
                        batch.BatchConclusion = "批量强度平均值大于50.0MPa,且标准差大于6.5MPa,请按单个构件检测！";
                    else
                        batch.BatchConclusion = "计算结论有效!";
                }
            }
        }

        //成员构件值计算
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();            //初始化构件评价
            if (part.CalMode < 0) part.CalMode = 0;
            // CalMode is clamped into the index range of the registered curve tables before any
            // area is computed.
            if (part.CalMode >= CurveTablses.Count) part.CalMode = CurveTablses.Count - 1;
            // Labels used when a value lies outside 10–70.
            part.csMaxStrength = ">70.0";
            part.csMinStrength = "<10.0";
            //成员构件
            double dbSum = 0.0;     			//求和
            double dbSqrt = 0.0;					//平方和
            double dbPartMinVal = 1000.0;		//构件最小值max
            double dbStandard = 0.0;				//平均值
            double dbHighVal = 0.0;
            //初始化构件强度{{{{
            double dbStrenVal = 0.0;
            double dbArea;
            bool bHasMinMaxVal = false;
            //基本计算（求和, 平方和，最小）{{{{ 
            int cc = part.AreaCount;
            // A part with no areas keeps only its initialised conclusion.
            if (cc < 1) return;

            // Runs before the area loop, because every CalAreaVal call receives part.CarbAve.
            CalPartCarb(part);      //计算构件平均碳化值

            int nResult = 0;
            for (int i = 0; i < cc; i++)
            {
                CAreaData area = part.GetArea(i);
                int nIndex = 0;
                // Pumped parts use curve index 1 and all others use index 0.
                if (part.IsPump) nIndex = 1;

                CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);

                dbArea = area.AreaStrengthHS;
                // Only the minimum mask flags the part here; values above 70 are handled by the
                // truncation below.
                if (dbArea == CCurveTable.STRENGTH_MIN_MASK)
                    bHasMinMaxVal = true;

                // Areas above 70 are stored as STRENGTH_MAX_MASK, but the sums and the minimum
                // below still use the value read before truncation.
                if (dbArea > 70) //新增需要截断
                {
                    area.AreaStrengthHS = CCurveTable.STRENGTH_MAX_MASK;
                    nResult++;
                }

                dbSum += dbArea;   //推定值求和
                dbSqrt += dbArea * dbArea;//推定值平方和
                if (dbArea < dbPartMinVal)
                    dbPartMinVal = dbArea;//构件最小
            }
            // Ten or more truncated areas make the whole part report >70, with its minimum set to
            // the maximum mask.
            if (nResult >= 10) //新增构件截断
            {
                bHasMinMaxVal = true;
                dbPartMinVal = CCurveTable.STRENGTH_MAX_MASK;
            }
            // Area values are written even for an ineffective part, but its statistics stay as
            // initialised.
            if (!part.IsEffective) return;

            //数据处理
            if (bHasMinMaxVal)
            {
                // When any area is masked, the part strength is simply its minimum area value,
                // with no mean or deviation.
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = dbPartMinVal;
                part.PartMin = dbPartMinVal;

                if (dbPartMinVal == CCurveTable.STRENGTH_MAX_MASK ||
                    dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = "推定值<10.0(MPa)";
                    else part.PartConclusion = "推定值>70.0(MPa)";
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbPartMinVal);
                }
            }
            else
            {
                part.PartMin = dbPartMinVal;
                dbStandard = (double)dbSum / cc;

                if (_isResultModify)
                {
                    part.PartAve = GetGB8170ModifyVal(dbStandard);
                }
                else
                {
                    part.PartAve = Math.Floor(dbStandard * 10 + 0.5001) / 10.0;
                }

                // Fewer than 10 areas: no deviation is computed, and the strength is the minimum
                // area value.
                if (cc < 10)
                {
                    //测区数量少于10个
                    part.PartSD = 0.0;
                    part.PartStren = dbPartMinVal;

                    if (dbPartMinVal == CCurveTable.STRENGTH_MAX_MASK ||
                    dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK)
                    {
                        if (dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK)
                            part.PartConclusion = "推定值<10.0(MPa)";
                        else part.PartConclusion = "推定值>70.0(MPa)";
                    }
                    else
                    {
                        part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbPartMinVal);
                    }

                }
                else
                {
                    //情况2 推定值5.9~85.1
                    dbSqrt -= dbSum * dbSum / cc;
                    // Same sample deviation as in CalBatchVal; here cc ≥ 10, so cc − 1 is
                    // positive.
                    dbHighVal = Math.Sqrt(Math.Abs(dbSqrt) / (cc - 1));
                    if (_isResultModify)
                    {
                        part.PartSD = GetGB8170ModifyVal(dbHighVal * 10.0) / 10.0;
                    }
                    else
                    {
                        part.PartSD = Math.Floor(dbHighVal * 100 + 0.5001) / 100.0;
                    }

                    if (_isResultModify2)
                    {
                        dbStandard = part.PartAve;               //构件强度平均值
                        dbHighVal = part.PartSD;           //构件标准差
                    }

                    // Strength = mean − 1.645·deviation. For example, a mean of 45.0 and a
                    // deviation of 3.00 give 40.065, stored as 40.1.
                    dbStrenVal = dbStandard - 1.645 * dbHighVal;   //构件强度推定值{{{{
                    if (_isResultModify)
                    {
                        part.PartStren = GetGB8170ModifyVal(dbStrenVal);
                    }
                    else
                    {
                        part.PartStren = Math.Floor(dbStrenVal * 10 + 0.5001) / 10.0;
                    }

                    // A computed strength above 70 is reported as the maximum mask with fixed
                    // text.
                    if (part.PartStren > 70)
                    {
                        part.PartStren = CCurveTable.STRENGTH_MAX_MASK;   //大于70，按照70计算
                        part.PartConclusion = "推定值>70.0(MPa)";
                    }
                    else
                    {
                        part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}",
                            part.PartStren, part.PartSD, part.PartAve, part.PartMin);
                    }
                }

            } //不存在特殊情况要处理
        }
    }
    #endregion

} //命名空间DataProcessModule的结束
