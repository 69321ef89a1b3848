/*
 * Two specifications built on CSpecification. SX2007Spec only forces curve index 0 into the base
 * strength lookup. SXHighSpec uses 16 readings per area: CalAreaVal averages the middle ten,
 * GetRecoverVal looks the rounded mean up in the 0.1-step table _datas, and the selected
 * correction mode adjusts the result into AreaStrengthHS. Its CalPartVal runs CalAreaVal on every
 * area and derives the part statistics, and CalBatchVal combines the stored area values of all
 * parts, so parts must be calculated first. Values outside the table come back as the CCurveTable
 * mask constants, which every later step checks by exact equality.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{   /// <summary>
    /// CSX2007Spec 陕西DBJ 61-46-2007 (2007.09)遗留
    /// </summary>
    #region CSX2007Spec 陕西DBJ 61-46-2007 (2007.09)------5

    [Serializable]
    public class SX2007Spec : CSpecification  //DBJ 61-46-2007 (2007.09)
    {
        //构造函数
        public SX2007Spec()
            : base()
        {
            // Identity strings for this specification; the curve table list is emptied.
            _iD = "DBJ/T 61-46-2007";
            _markName = "陕西省标准：DBJ/T 61-46-2007";
            _name = "回弹法检测泵送混凝土抗压强度技术规程";
            CurveTablses.Clear();       //曲线表注册	
        }

        // 按陕西省规程碳化系数修正----表A.2.1.3-1---根据回弹值R,
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // Always passes curve index 0 to the base calculation, whatever index the caller
            // supplied.
            return base.GetRecoverVal(dbRm, dbCarb, 0);
        }
    }
    #endregion
    /// <summary>
    /// 陕西省强推测专用CSXHighSpec算法DBJ24-24-032009
    /// </summary>
    #region CSXHighSpec DBJ24-24-032009

    [Serializable]
    public class SXHighSpec : CSpecification //DBJ24-24-032009
    {
        //构造函数
        public SXHighSpec()
            : base()
        {
            // Hides the pump, side, angle, carbonation and conclusion options, marks that no curve
            // table is used, and sets 16 readings per area, the count CalAreaVal reads.
            _iD = "DBJ24-24-03";
            _markName = "陕西省高强标准：DBJ24-24-03";
            _name = "回弹法检测高强混凝土抗压强度技术规程";
            CurveTablses.Clear();       //曲线表注册	
            IsShowPump = false;
            IsShowSide = false;
            IsShowAngle = false;
            IsShowStrengthConclusion = false;
            IsShowCarb = false;
            HasCurve = false;
            AreaAmount = 16;
        }

        //单测区数据处理
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            // Ineffective areas keep whatever values they already hold.
            if (!area.IsEffective)
                return;

            /*处理基本回弹值*/
            double dbSumVal = 0.0;
            double dbArea = 0.0;
            double dbValTempHs;

            //求和取平均
            int sum = 0;
            List<int> vals = new List<int>();                       //读数
            // Exactly 16 readings are read, matching AreaAmount.
            for (int i = 0; i < 16; i++)
            {
                vals.Add(area.GetRebondDataAt(i));
            }

            // After sorting, indices 3 to 12 hold the middle ten readings, so the three lowest and
            // three highest are dropped. For example, if those ten sum to 452, the mean is 45.2.
            vals.Sort();
            for (int j = 3; j < 13; j++)
                sum += vals[j];
            dbSumVal = sum / 10.0;

            area.AveVal = dbSumVal;

            // Carbonation is passed as 0, and the GetRecoverVal override ignores it in any case.
            dbArea = GetRecoverVal(dbSumVal, 0.0, nIndex);
            // AreaStrength keeps the uncorrected table value, while AreaStrengthHS receives the
            // corrected and rounded one.
            area.AreaStrength = dbArea;
            area.PumpModifyVal = 0;
            /*回弹值处理完毕，开始进行修正*/
            if (dbArea <= CCurveTable.STRENGTH_MIN_MASK ||
                dbArea >= CCurveTable.STRENGTH_MAX_MASK)
            {
                // Mask values skip correction and rounding, so they stay exactly equal to the
                // constants that later equality checks compare against.
                dbValTempHs = dbArea;
                area.AreaStrengthHS = dbValTempHs;
                return;
            }

            // In side mode the strength is multiplied by XinModifyVal, and in average mode
            // XinModifyVal is added to it. A value equal to NullModify leaves the strength
            // unchanged.
            switch (_nStengthModifyMode)
            {
                case (int)CSpecification.PowerModifyMode.PM_None://2013-5-10
                    break;
                case (int)CSpecification.PowerModifyMode.PM_Side:
                    if (area.XinModifyVal != CPartData.NullModify)
                        dbArea *= area.XinModifyVal;
                    break;
                case (int)CSpecification.PowerModifyMode.PM_Average:
                    if (area.XinModifyVal != CPartData.NullModify)
                        dbArea += area.XinModifyVal;
                    break;
            }

            dbValTempHs = dbArea;
            // The final area value is rounded to one decimal by the selected method.
            if (_isResultModify)
            {
                dbValTempHs = GetGB8170ModifyVal(dbValTempHs);
            }
            else
            {
                dbValTempHs = 0.1 * Math.Floor(dbValTempHs * 10 + 0.5001);
            }
            area.AreaStrengthHS = dbValTempHs;

        }

        //按陕西省高强规程碳化系数修正----f8甬0196.1---根据回弹值R(20-50), 碳化宽度dm.x(0.0-6.0)
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // nIndex is clamped to 0 or 1.
            if (nIndex < 0) nIndex = 0;
            if (nIndex > 1) nIndex = 1;
            // The rebound is rounded to one decimal first. The int cast truncates, which for
            // positive values matches Math.Floor.
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = (((int)(dbRm * 10 + 0.5001))) / 10.0;

            // The table covers rebounds from 35.0 to 57.9: 34.9 and below returns the minimum
            // mask, and anything above 57.9 returns the maximum mask.
            if (dbRm <= 34.9) return CCurveTable.STRENGTH_MIN_MASK;
            else if (dbRm > 57.9) return CCurveTable.STRENGTH_MAX_MASK;

            // The table index is the rebound in tenths minus 349: 35.0 gives index 1 and 60.2, and
            // 40.0 gives index 51 and 67.0.
            int nIndexTemp = ((int)(dbRm * 10)) - 349;
            double dbValTemp = _datas[nIndexTemp];

            // The table value is rounded again so that the result also follows the
            // GetGB8170ModifyVal mode.
            if (_isResultModify)
                dbValTemp = GetGB8170ModifyVal(dbValTemp);
            else dbValTemp = (((int)(dbValTemp * 10 + 0.5001))) / 10.0;
            return dbValTemp;
        }
        //成员构件值计算
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();            //初始化构件评价
            // CalMode is clamped to 0 or 1 and passed to CalAreaVal as the curve index.
            if (part.CalMode < 0) part.CalMode = 0;
            if (part.CalMode > 1) part.CalMode = 1;
            // Labels used when a value lies outside this table's range.
            part.csMaxStrength = ">90.0";
            part.csMinStrength = "<60.1";
            //成员构件
            double dbSum = 0.0;     			//求和
            double dbSqrt = 0.0;					//平方和
            double dbPartMinVal = 10000.0;		//构件最小值max
            double dbStandard = 0.0;				//平均值
            double dbHighVal = 0.0;
            //初始化构件强度{{{{
            double dbStrenVal = 0.0;
            double dbArea;
            bool bHasMinMaxVal = false;
            //基本计算（求和, 平方和，最小）{{{{ 
            int cc = part.AreaCount;
            if (cc < 1) return;
            for (int i = 0; i < cc; i++)
            {
                CAreaData area = part.GetArea(i);
                // The curve index comes from CalMode, not from the pump flag.
                int nIndex = part.CalMode;

                CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);

                dbArea = area.AreaStrengthHS;
                // Both masks flag the part; no truncation of high values is done here.
                if (dbArea == CCurveTable.STRENGTH_MIN_MASK ||
                    dbArea == CCurveTable.STRENGTH_MAX_MASK)
                    bHasMinMaxVal = true;

                dbSum += dbArea;   //推定值求和
                dbSqrt += dbArea * dbArea;//推定值平方和
                if (dbArea < dbPartMinVal)
                    dbPartMinVal = dbArea;//构件最小
            }
            // Area values are written even for an ineffective part, but its statistics stay as
            // initialised.
            if (!part.IsEffective) return;

            //数据处理
            if (bHasMinMaxVal)
            {
                // When any area is masked, the part strength is its minimum area value, with no
                // mean or deviation.
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = dbPartMinVal;
                part.PartMin = dbPartMinVal;

                if (dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK ||
                    dbPartMinVal == CCurveTable.STRENGTH_MAX_MASK)
                {
                    // The minimum mask shows its label, and the maximum mask shows its label
                    // in the text.
                    if (dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = "推定值" + part.csMinStrength + "(MPa)";
                    else part.PartConclusion = "推定值" + part.csMaxStrength + "(MPa), 按最小值推定";
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbPartMinVal);
                }
            }
            else
            {
                part.PartMin = dbPartMinVal;
                dbStandard = (double)(dbSum) / cc;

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

                    if (dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK ||
                        dbPartMinVal == CCurveTable.STRENGTH_MAX_MASK)
                    {
                        if (dbPartMinVal == CCurveTable.STRENGTH_MIN_MASK)
                            part.PartConclusion = "推定值" + part.csMinStrength + "(MPa), 按最小值推定";
                        else part.PartConclusion = "推定值" + part.csMaxStrength + "(MPa), 按最小值推定";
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
                    // Sample deviation as (Σx² − (Σx)²/(n))/(n − 1); here cc ≥ 10, so the divisor
                    // is positive.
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

                    // Strength = mean − 1.645·deviation. For example, a mean of 70.0 and a
                    // deviation of 2.00 give 66.71, stored as 66.7.
                    dbStrenVal = dbStandard - 1.645 * dbHighVal;   //构件强度推定值{{{{
                    if (_isResultModify)
                    {
                        part.PartStren = GetGB8170ModifyVal(dbStrenVal);
                    }
                    else
                    {
                        part.PartStren = Math.Floor(dbStrenVal * 10 + 0.5001) / 10.0;
                    }

                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}",
                        part.PartStren, part.PartSD, part.PartAve, part.PartMin);
                }

            } //不存在特殊情况要处理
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
            double dbMaxCarb = -1;
            //基本计算（求和, 平方和，最小，平均修正值	）
            string strMin = null;
            string strMax = null;
            for (int i = 0; i < batch.PartCount; i++)
            {
                CPartData part = batch.GetPart(i);
                // Minimum of the current part only; the sum of these minimums feeds
                // dbAveModifyVal.
                double dbPartMin = 1000.0;	//测区最小值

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
                    //推定值超出曲线范围
                    if (dbArea <= CCurveTable.STRENGTH_MIN_MASK ||
                        dbArea >= CCurveTable.STRENGTH_MAX_MASK)
                    {
                        bHasMinMaxVal = true;
                        strMin = area.csMinStrength;
                        strMax = area.csMaxStrength;
                    }
                    if (dbArea < dbMinVal)
                        dbMinVal = dbArea;		//构件最小
                    if (dbArea < dbPartMin)
                        dbPartMin = dbArea;		//测区最小
                    dbSumval += dbArea;		    //推定值求和
                    dbSqrtval += dbArea * dbArea; //推定值平方和
                }

                dbAveModifyVal += dbPartMin;			    //平均测区修正值求和
            }
            // The divisor is batch.AreaCount, so it must equal the total number of areas across
            // all parts for the mean and deviation to hold.
            int nAreaCount = batch.AreaCount;             //计算使用的测区数量

            //平均修正值
            if (batch.PartCount > 0)
                dbAveModifyVal /= batch.PartCount;

            // When any area is masked, the batch is judged by its minimum, and BatchStrenVal is
            // set to that minimum as well.
            if (bHasMinMaxVal) //存在推定值超出曲线范围的情况
            {
                batch.BatchAve = 0;							//批量强度平均值
                batch.BatchMin = dbMinVal;						//批量强度最小值
                batch.BatchStandardDeviation = 0.0;			    //批量强度标准差
                batch.BatchStrenVal = dbMinVal;					//批量强度推定值
                batch.AreaMaxCarb = dbMaxCarb;
                if (dbMinVal == CCurveTable.STRENGTH_MIN_MASK || dbMinVal == CCurveTable.STRENGTH_MAX_MASK)
                {
                    if (dbMinVal == CCurveTable.STRENGTH_MIN_MASK)
                        batch.CalConclusion = "推定值" + strMin + "(MPa), 按最小值推定";
                    else batch.CalConclusion = "推定值" + strMax + "(MPa), 按最小值推定";
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMinVal);
                }

                batch.BatchConclusion = "测区中存在推定值超出曲线范围的情况!";
            }
            else
            {
                batch.AreaMaxCarb = dbMaxCarb;
                //标准差
                dbAver = Math.Floor(dbSumval * 10.0 / nAreaCount + 0.5001) * 0.1;
                // With those areas: Σx² = 13076 and (Σx)²/n = 13068, so 8/2 = 4 and the deviation
                // is 2.00. Abs keeps a tiny negative remainder away from Sqrt.
                dbSqrtval -= dbSumval * dbSumval / nAreaCount;
                dbStdval = nAreaCount > 1 ? Math.Sqrt(Math.Abs(dbSqrtval) / (nAreaCount - 1)) : 0.0;
                dbStdval = Math.Floor(dbStdval * 100.0 + 0.5001) / 100.0;
                // In GetGB8170ModifyVal mode the deviation is scaled by 10 before rounding and
                // divided back afterwards, so it keeps two decimals.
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
                // _isResultModify2 selects whether the formula uses the rounded reported mean and
                // deviation or the local dbAver and dbStdval; 66.0 − 1.645·2.00 = 62.71, stored as
                // 62.7.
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

                // With fewer than 10 parts the batch is not accepted. Otherwise a single deviation
                // limit of 6.0 applies, whatever the mean.
                if (batch.PartCount < 10)
                {
                    batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                }
                else
                {
                    //判断计算结论 特殊情况不处理
                    if (batch.BatchStandardDeviation > 6.0)
                        batch.BatchConclusion = "批量标准差大于6.0MPa,请按单个构件检测！";
                    else batch.BatchConclusion = "计算结论有效!";

                }
            }
        }

        /// <summary>
        /// Exactly one curve is offered.
        /// </summary>
        public override int GetCurveCount()
        {
            return 1;
        }
        /// <summary>
        /// The name is the same for every nIndex.
        /// </summary>
        public override string GetCurveName(int nIndex)
        {
            return "陕西高强地标曲线";
        }

        //曲线表
        private double[] _datas = new double[]{
		60.1,60.2,60.3,60.5,60.6,60.7,60.9,61.0,61.1,61.3,
		61.4,61.6,61.7,61.8,62.0,62.1,62.2,62.4,62.5,62.6,
		62.8,62.9,63.0,63.2,63.3,63.4,63.6,63.7,63.9,64.0,
		64.1,64.3,64.4,64.5,64.7,64.8,64.9,65.1,65.2,65.3,
		65.4,65.6,65.8,65.9,66.0,66.2,66.3,66.4,66.6,66.7,
		66.8,67.0,67.1,67.2,67.4,67.5,67.6,67.8,67.9,68.0,
		68.2,68.3,68.4,68.6,68.7,68.8,69.0,69.1,69.2,69.3,
		69.5,69.6,69.7,69.9,70.0,70.1,70.3,70.4,70.5,70.7,
		70.8,70.9,71.1,71.2,71.3,71.4,71.6,71.7,71.9,72.0,
		72.1,72.2,72.4,72.5,72.6,72.8,72.9,73.0,73.2,73.3,
		73.4,73.6,73.7,73.8,73.9,74.1,74.2,74.3,74.5,74.6,
		74.7,74.9,75.0,75.1,75.2,75.4,75.5,75.6,75.8,75.9,
		76.0,76.1,76.3,76.4,76.5,76.7,76.8,76.9,77.0,77.2,
		77.3,77.4,77.6,77.7,77.8,78.0,78.1,78.2,78.3,78.5,
		78.6,78.7,78.9,79.0,79.1,79.2,79.4,79.5,79.6,79.7,
		79.9,80.0,80.1,80.2,80.4,80.5,80.6,80.8,80.9,81.0,
		81.1,81.3,81.4,81.5,81.6,81.8,81.9,82.0,82.2,82.3,
		82.4,82.5,82.7,82.8,82.9,83.0,83.2,83.3,83.4,83.6,
		83.7,83.8,83.9,84.1,84.2,84.3,84.4,84.6,84.7,84.8,
		84.9,85.1,85.2,85.3,85.4,85.6,85.7,85.8,85.9,86.1,
		86.2,86.3,86.4,86.6,86.7,86.8,86.9,87.1,87.2,87.3,
		87.4,87.6,87.7,87.8,87.9,88.1,88.2,88.3,88.4,88.6,
		88.7,88.8,88.9,89.1,89.2,89.3,89.4,89.6,89.7,89.8,
		90.0
		};
    }

    #endregion

} //命名空间DataProcessModule的结束
