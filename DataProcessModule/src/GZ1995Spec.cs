/*
 * Converts rebound readings on mountain-sand concrete into strength estimates for this spec,
 * replacing several shared CSpecification steps. CalPartVal drives the work. It first stores an
 * age factor on each area, then calls CalAreaVal, which averages the trimmed readings, adds the
 * angle correction from GetAngleModifyVal (interpolated from GetAngleModifyInTable) and the side
 * correction, and converts the result through GetRecoverVal. CalPartVal then builds the member's
 * mean, deviation and estimate from each area's AreaStrengthHS, and CalBatchVal later reads those
 * same area values across members. Strengths outside 10–50 are replaced by STRENGTH_MIN_MASK or
 * STRENGTH_MAX_MASK, and from then on every step gives a minimum-value conclusion.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
  /// <summary>
  /// 贵州省DBJ22—017—95《回弹法检测山砂混凝土抗压强度技术规程》
  /// </summary>
  [Serializable]
  public class GZ1995Spec:CSpecification
  {
	public GZ1995Spec()
        {
            // HasCurve false and an empty CurveTablses leave the conversion to the power formula
            // in GetRecoverVal; _maxCarb equals the 10.0 upper clamp used there.
            _iD = "DBJ22—017—95";
            _markName = "贵州省标准：DBJ22—017—95";
            _name = "回弹法检测山砂混凝土抗压强度技术规程";
            //此处为以标准修正的结果
            _maxCarb = 10.0;
            HasCurve = false;
            CurveTablses.Clear();
        }

        /// <summary>
        /// 获取回弹仪轴线的角度对回弹值的修正
        /// </summary>
        /// <param name="dbRm">修正前的回弹非平均值</param>
        /// <param name="nTestAngle">测试角度表示的索引</param>
        /// <returns>修正后的回弹非平均值</returns>

        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            // The reading is clamped to 20–50 so that the row lookups below stay within the table;
            // e.g. 18.6 is corrected as if it were 20.0.
            if (dbRm < 20.0)
            {
                dbRm = 20.0;
            }
            if (dbRm > 50.0)
            {
                dbRm = 50.0;
            }
            double dVal, dRet, dB, dA;
            // The table has one row every 5 points, and the correction interpolates between the
            // row for the integer part and the row 5 points higher.
            int nRmVal = (int)dbRm;
            dVal = dbRm - nRmVal;
            dRet = GetAngleModifyInTable(nRmVal, nTestAngle)*0.1; 
            // A reading that is a multiple of 5 with a fraction under 0.1 returns the tabulated
            // value alone and skips both interpolation and rounding; e.g. 35.0 uses row 35 only.
            if (dVal < 0.1 && (nRmVal % 5) == 0)
            {
                return dRet;
            }
            dB = GetAngleModifyInTable((nRmVal + 5), nTestAngle)*0.1;
            // dVal becomes the distance above the lower row. For 32.4 it is 0.4 + 32 % 5 = 2.4 of
            // the 5-point step. With angle index 0, rows 30 and 35 give -5.0 and -4.5, so the
            // correction is -5.0 + 0.5 × 2.4 / 5 = -4.76, which rounds to -4.8.
            dVal += nRmVal % 5;
            dA = ((dB - dRet) * dVal) / 5.0;
            if (IsResultModify)
            {
                dRet += (double)dA;
                dRet = GetGB8170ModifyVal(dRet);
                return (double)(dRet);
            }
            else
            {
                dRet += (double)dA;
                // Half-up rounding to one decimal. The 0.5001 lifts binary values just under a
                // half, such as 26.4499… standing for 26.45, to 26.5. For -4.76 the result is
                // Floor(-47.0999) / 10 = -4.8.
                return System.Math.Floor(dRet * 10.0 + 0.5001) / 10.0;
            }
        }

        /// <summary>
        /// 根据修正前的回弹非平均值 查表获取轴线的角度修正值
        /// </summary>
        /// <param name="nRmVal"></param>
        /// <param name="nTestAngle"></param>
        /// <returns>轴向修正值</returns>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            // Integer division turns the reading into a row index, so 20–24 give row 0 and 32
            // gives row 2; callers must pass values from 20 to 55.
            nRmVal -= 20;
            nRmVal /= 5;
            // Entries are tenths of a rebound point, which GetAngleModifyVal multiplies by 0.1.
            // Indices 0–3 read the all-negative uiUpArr and indices 5–8 the all-positive uiDnArr.
            int[] uiUpArr = { -60, -55, -50, -45, -40, -38, -35, -33, -30, -28, -25, -23, -20, -18, -15 };
            int[] uiDnArr = { 40, 38, 35, 33, 30, 28, 25, 23, 20, 18, 15, 13, 10 };

            // Each angle index reads one shared array at its own fixed offset; e.g. index 1 at row
            // 2 reads uiUpArr[4] = -40, which is -4.0 points. Index 4 and any unlisted index give
            // no correction.
            switch (nTestAngle)
            {
                case 0:
                    return uiUpArr[nRmVal];
                case 1:
                    return uiUpArr[nRmVal + 2];
                case 2:
                    return uiUpArr[nRmVal + 4];
                case 3:
                    return uiUpArr[nRmVal + 8];
                case 4:
                    return 0;
                case 5:
                    return uiDnArr[nRmVal + 6];
                case 6:
                    return uiDnArr[nRmVal + 4];
                case 7:
                    return uiDnArr[nRmVal + 2];
                case 8:
                    return uiDnArr[nRmVal];
            }
            return 0; 
        }

        /// <summary>
        /// 根据回弹平均值 测试碳化平均值 测试龄期 计算区域强度
        /// 此函数供细算调用 进入该函数的回弹平均值为修正后的值
        /// </summary>
        /// <param name="dbRm">回弹平均值</param>
        /// <param name="dbCarb">碳化深度</param>
        /// <param name="nIndex">测试龄期索引</param>
        /// <returns>返回区域强度值</returns>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {   
            //此处区域推定值与GetAreaVal中计算的值不一致 是由于此处的值已经经过修为了
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);//标准修正
            else
                dbRm = System.Math.Floor(dbRm * 10.0 + 0.5001) / 10.0;//只有小数点后二未
            // Carbonation is clamped to 1.0–10.0 before the formula, so a depth of 0 counts as 1.0
            // and the negative power stays finite.
            if (dbCarb <= 1.0)
            {
                dbCarb = 1.0;
            }
            else if (dbCarb >= 10.0)
            {
                dbCarb = 10.0;
            }
            // Strength = 0.0114399 × d^-0.2486 × R^2.2821, with R already rounded above; nIndex is
            // not read. R = 30.0 and d = 1.0 give about 26.9.
            double dRet = 0.0114399 * Math.Pow(dbCarb, -0.2486) * Math.Pow(dbRm, 2.2821);
            // Results outside 10–50 are returned as masks before rounding, and callers detect them
            // by comparing against those masks.
            if (dRet > 50 || dRet < 10)
            {
                if (dRet > 50)
                    dRet = STRENGTH_MAX_MASK;
                else
                    dRet = STRENGTH_MIN_MASK;
                return dRet;
            }
            if (_isResultModify)
                dRet = GetGB8170ModifyVal(dRet);//标准修正
            else
                dRet = Math.Floor(dRet * 10.0 + 0.5001) / 10.0;//只有小数点后二未

            return dRet;
        }

        /// <summary>
        /// 计算分批数据
        /// </summary>
        /// <param name="batch"></param>
        public override void CalBatchVal(CBatch batch)
        {
            // The statistics use every area's AreaStrengthHS across all members, so CalPartVal
            // must already have run on each member. An empty batch, or any ineffective member,
            // ends the method with only a conclusion text.
            batch.InitBatchConclusion();
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
                return;
            }
            double dbBatchSum = 0.0;
            double dbTempSum = 0.0;
            double dbMin = 1000;
            double dbMinSum=0.0;
            double dbStrVal, dbStrande,dbBatchAve;
            bool bUncode=false;
            // Starts below any real depth, so the deepest CarbMax among the members ends up in
            // AreaMaxCarb.
            double dbMaxCarb = -1;
            int nNum;
            int nPartCount = batch.PartCount;
            for (int i = 0; i < nPartCount; i++)
            {
                CPartData part = batch.GetPart(i);
                double dbTmpMin = 100;
                if (!part.IsEffective)
                {
                    batch.BatchAve = 0;
                    batch.BatchMin = 0;
                    batch.BatchStandardDeviation = 0;
                    batch.BatchStrenVal = 0;
                    batch.AreaMaxCarb = dbMaxCarb;
                    batch.BatchConclusion = "成员构件中存在无效的构件!";
                    batch.CalConclusion = null;
                    return;
                }
                if (part.CarbMax > dbMaxCarb)
                    dbMaxCarb = part.CarbMax;
                for (int j = 0; j < part.AreaCount; j++)
                {
                    CAreaData area = part.GetArea(j);
                    double dbVal = area.AreaStrengthHS;
                    // A single masked area anywhere sets bUncode, which replaces the statistics
                    // with the minimum-value conclusion below.
                    if (dbVal <= STRENGTH_MIN_MASK || dbVal >= STRENGTH_MAX_MASK)
                        bUncode = true;
                    if (dbVal < dbMin)
                        dbMin = dbVal;
                    if (dbVal < dbTmpMin)
                        dbTmpMin = dbVal;
                    dbBatchSum += dbVal; //区域推定值之和
                    dbTempSum += dbVal * dbVal;//区域推定值的平万和
                }
                dbMinSum += dbTmpMin;//每个构件的最小值之和
            }
            // nNum comes from batch.AreaCount and is the n in the mean and deviation below.
            nNum = batch.AreaCount; //批量测区总数
           
            if (nPartCount > 0)
                dbMinSum /= nPartCount;
            // The masks mark the extremes, so dbMin is the low mask whenever a below-range area
            // exists. If only high masks occur, a real minimum is reported instead.
            if (bUncode)//若批量测区中强度推定值出现出现两点之一 则批量最小值即为最小推定值 批量平均值为0 批量标准差为0
            {
                batch.BatchAve = 0;
                batch.BatchMin = dbMin;
                batch.BatchStandardDeviation = 0;
                batch.AreaMaxCarb = dbMaxCarb;
                if (dbMin == STRENGTH_MAX_MASK || dbMin == STRENGTH_MIN_MASK)
                {
                    if (dbMin == STRENGTH_MIN_MASK)
                        batch.CalConclusion =  "推定值 < 10(MPa),按最小值推定!";
                    else
                        batch.CalConclusion = "推定值 > 50(MPa),按最小值推定!";
                }
                else
                {
                    batch.CalConclusion =  string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin);
                }
                batch.BatchConclusion= "测区中存在推定值<10MPa或者>50MPa情况!";
            }
            else
            {
                batch.AreaMaxCarb = dbMaxCarb;
                // The mean is rounded to 0.1 before use; e.g. 10 areas summing to 301.46 give
                // Floor(301.46 + 0.5001) × 0.1 = 30.1.
                dbBatchAve = Math.Floor((10.0 * dbBatchSum) / nNum + 0.5001) * 0.1;
                // The sample deviation uses the one-pass form sqrt((Σx² − (Σx)²/n)/(n − 1)).
                // Math.Abs keeps a tiny negative residue, which appears when all values are equal,
                // from producing NaN.
                dbTempSum -= (dbBatchSum * dbBatchSum) / nNum;
                dbStrande = nNum > 1 ? Math.Sqrt(Math.Abs(dbTempSum) / (nNum - 1)) : 0.0;
                dbStrande = Math.Floor((100.0 * dbStrande) + 0.5001) / 100.0;
                if (_isResultModify)
                {
                    batch.BatchStandardDeviation = GetGB8170ModifyVal(10.0 * dbStrande) / 10.0;
                    batch.BatchAve = GetGB8170ModifyVal(dbBatchAve);
                    batch.BatchMin = GetGB8170ModifyVal(dbMin);
                    dbMinSum = GetGB8170ModifyVal(dbMinSum);
                }
                else
                {
                    batch.BatchStandardDeviation = Math.Floor((100.0 * dbStrande) + 0.5001) / 100.0;
                    batch.BatchAve = Math.Floor((dbBatchAve * 10.0 + 0.5001)) / 10.0;
                    batch.BatchMin = Math.Floor((dbMin * 10.0 + 0.5001)) / 10.0;
                    dbMinSum = Math.Floor((dbMinSum * 10.0 + 0.5001))/10.0;
                }
                // _isResultModify2 uses the rounded mean and deviation; e.g. mean 30.1 and
                // deviation 2.00 give 30.1 − 3.29 = 26.81, stored as 26.8.
                if(_isResultModify2)
                    dbStrVal = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
                else
                    dbStrVal = dbBatchAve - 1.645 * dbStrande;
                // The estimate is never reported below the smallest area strength: with a minimum
                // of 27.5, the 26.81 above becomes 27.5.
                if (dbStrVal < dbMin)
                {
                    dbStrVal = dbMin;
                }
                if (_isResultModify)
                    batch.BatchStrenVal = GetGB8170ModifyVal(dbStrVal);//标准修正
                else
                    batch.BatchStrenVal = Math.Floor(dbStrVal * 10.0 + 0.5001) / 10.0;//只有小数点后二未

                batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}", batch.BatchStrenVal, batch.BatchStandardDeviation,batch.BatchAve,batch.BatchMin);
                // The validity message depends only on member count, mean and deviation; the
                // values computed above are kept either way.
                if (batch.PartCount < 10)
                {
                    batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                }
                else
                {
                    // Deviation limits are above 4.5 for a mean under 25 and above 5.5 for a mean
                    // from 25 to 50.
                    if (batch.BatchStandardDeviation > 4.5 && batch.BatchAve < 25)
                        batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
                    else if ((batch.BatchAve >= 25 && batch.BatchAve <= 50) && batch.BatchStandardDeviation > 5.5)
                        batch.BatchConclusion = "批量强度平均值在25.0MPa～50.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                    else
                        batch.BatchConclusion = "计算结论有效!";
                }
            }
            
        }

        /// <summary>
        /// 计算测区推定值
        /// </summary>
        /// <param name="area">测区数据</param>
        /// <param name="Eva">评定方式 测区评定或者构件评定</param>
        /// <param name="dbPartCarb">构件平均碳化深度 不能为NULL</param>
        /// <param name="nIndex">龄期索引 为0时表示龄期小于28天</param>
        /// <param name="IsPump">是否考虑泵送 使pump特征系数影响强度</param>
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            // Ineffective areas are left untouched. The order angle, then side, then conversion
            // matters, because each step works on the value already corrected by the step before.
            if (!area.IsEffective)
                return;
            double dbMiddle = 0.0;
            double dbRecoverVal = 0.0;
            double dbAngleVal = 0.0;
            double dbSideVal = 0.0;
            double dbStrength = 0.0;
            double dbCarb = 0.0;
            int nSum = 0;

            // The 16 readings are sorted and only positions 3–12 are summed, which drops the three
            // lowest and three highest; readings 30 to 45 keep 33 to 42 and average 37.5.
            List<int> uiList = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                uiList.Add(area.GetRebondDataAt(i));
            }
            uiList.Sort();
            for (int k = 3; k < 13; k++)
                nSum += uiList[k];
            dbMiddle = nSum / (10.0);
            area.AveVal = dbMiddle;

            //计算角度
            dbAngleVal = GetAngleModifyVal(dbMiddle, (int)area.SurState.angle);
            area.AngleModifyVal = dbAngleVal;
            dbMiddle += dbAngleVal;
            //计算侧面
            dbSideVal = GetTestSideModifyVal(dbMiddle, (int)area.SurState.side, 0);
            area.SideModifyVal = dbSideVal;
            dbMiddle += dbSideVal;
            //计算碳化
            if (Eva == PartEvaluation.AreaEva)
            {
                dbCarb = area.CarbAveVal;
            }
            else
            {
                dbCarb = dbPartCarb;
            }
            dbRecoverVal = GetRecoverVal(dbMiddle, dbCarb, nIndex);
            area.AreaStrength = dbRecoverVal;
            // Masked conversions skip every factor below, so a mask is never scaled into a value
            // that looks in range.
            if (dbRecoverVal <= STRENGTH_MIN_MASK || dbRecoverVal >= STRENGTH_MAX_MASK)
            {
                dbStrength = dbRecoverVal;
                area.AreaStrengthHS = dbStrength;
            }
            //若曲线出现两点之一或碳化为空 则不进行泵送系数修正
            else
            {
                // The factors multiply in turn: pumping 1.09 only when carbonation exceeds 1.0,
                // then 0.89 when nIndex is 0, then the age factor stored in PumpModifyVal. For
                // 26.9 with all three and an age factor of 0.95: 26.9 × 1.09 × 0.89 × 0.95 ≈
                // 24.79, stored as 24.8.
                if (IsPump && dbCarb > 1.0)
                    dbRecoverVal *= 1.09;
                if (nIndex == 0)//龄期小于28天
                    dbRecoverVal *= 0.89;
                dbRecoverVal *= area.PumpModifyVal;
                // The age factor is cleared after use, so CalPartVal must set it again before
                // every call.
                area.PumpModifyVal = 0;
                // Mode 1 scales and mode 2 shifts the strength by XinModifyVal, unless it equals
                // CPartData.NullModify; any other mode applies neither.
                switch (_nStengthModifyMode)
                {
                    case CSpecification.MODIFY_MULITPLY:
                        if (area.XinModifyVal != CPartData.NullModify)
                            dbRecoverVal *= (double)area.XinModifyVal;
                        break;
                    case CSpecification.MODIFY_ADD:
                        if (area.XinModifyVal != CPartData.NullModify)
                            dbRecoverVal += (double)area.XinModifyVal;
                        break;
                }
                dbStrength = dbRecoverVal;
                if (_isResultModify)
                {
                    dbStrength = GetGB8170ModifyVal(dbStrength);
                }
                else
                {
                    dbStrength = 0.1 * Math.Floor(dbStrength * 10.0 + 0.5001);
                }
                //2012山砂
                if (dbStrength > 50 || dbStrength < 10)
                {
                    if (dbStrength > 50)
                        dbStrength = STRENGTH_MAX_MASK;
                    else
                        dbStrength = STRENGTH_MIN_MASK;
                }
                // The range is checked again after the factors and rounding; e.g. 48.0 × 1.09 =
                // 52.32 is stored as STRENGTH_MAX_MASK.
                area.AreaStrengthHS = dbStrength;
            }
            
        }

        /// <summary>
        /// 计算构件推定值
        /// </summary>
        /// <param name="part">构件数据</param>
        public override void CalPartVal(CPartData part)
        {
            // CalMode is forced to 0 or 1 and passed to CalAreaVal as nIndex, where 0 brings in
            // the 0.89 factor.
            part.InitPartConclusion();
            if (part.CalMode < 0)
                part.CalMode = 0;
            if (part.CalMode >= 1)
                part.CalMode = 1;
            part.csMaxStrength = ">50.0";
            part.csMinStrength = "<10.0";

            double dbTemp = 0.0, dbTempSum = 0.0, dbStrVal = 0.0, dbMin = 1000, dbMiddle = 0.0, dbStrengthSum = 0.0,dbStrande;
            bool bUnCode = false;

            int nNum = part.AreaCount;
            // A member with no areas keeps only its initialised conclusion.
            if (nNum < 1)
                return;
            // CalPartCarb runs before the loop because part.CarbAve is passed to every CalAreaVal
            // call.
            CalPartCarb(part);
            for (int i = 0; i < nNum; i++)
            {
                CAreaData area = part.GetArea(i);
                //计算回弹系数
                area.PumpModifyVal = 1;
                if(part.Days>181&&part.Days<=270)
                    area.PumpModifyVal = 0.95;
                if (part.Days > 270 && part.Days < 1095)
                    area.PumpModifyVal = 0.87;
                CalAreaVal(area, part.PartEva, part.CarbAve, part.CalMode, part.IsPump);
                dbTemp = area.AreaStrengthHS;
                if (dbTemp == STRENGTH_MAX_MASK || dbTemp == STRENGTH_MIN_MASK)
                {
                    bUnCode = true;
                }
                dbStrengthSum += dbTemp;
                dbTempSum += dbTemp * dbTemp;
                if (dbTemp < dbMin)
                    dbMin = dbTemp;
            }
            // Areas are recalculated before this check, so an ineffective member still has its
            // area values refreshed but gets no statistics.
            if (!part.IsEffective)
                return;
            if (bUnCode)
            {
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = dbMin;
                part.PartMin = dbMin;
                if (dbMin == STRENGTH_MAX_MASK || dbMin == STRENGTH_MIN_MASK)
                {
                    if (dbMin == STRENGTH_MIN_MASK)
                        part.PartConclusion= "推定值<10.0(MPa)";
                    else
                        part.PartConclusion = "推定值>50.0(MPa)";
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin);
                }
            }
            else
            {
                part.PartMin = dbMin;
                dbMiddle = dbStrengthSum / nNum;
                if (_isResultModify)
                {
                    part.PartAve = GetGB8170ModifyVal(dbMiddle);
                }
                else
                {
                    part.PartAve = Math.Floor(dbMiddle * 10.0 + 0.5001) / 10.0;//只有小数点后二未
                }
                // Fewer than 10 areas give no deviation, and the estimate is the smallest area
                // strength.
                if (nNum < 10)
                {
                    part.PartSD = 0.0;
                    part.PartStren = dbMin;
                    if (dbMin == STRENGTH_MAX_MASK || dbMin == STRENGTH_MIN_MASK)
                    {
                        if (dbMin == STRENGTH_MIN_MASK)
                            part.PartConclusion = "推定值<10.0(MPa)";
                        else
                            part.PartConclusion = "推定值>50.0(MPa)";
                    }
                    else
                    {
                        part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin);
                    }
                }
                else
                {
                    // With 10 or more areas, estimate = mean − 1.645 × deviation, but not below
                    // the minimum. Mean 30.0, deviation 2.00 and minimum 26.0 give 26.71, stored
                    // as 26.7.
                    dbTempSum -= (dbStrengthSum * dbStrengthSum) / nNum;
                    dbStrande = Math.Sqrt(Math.Abs(dbTempSum) / (nNum - 1));
                    if (_isResultModify)
                    {
                        part.PartSD = GetGB8170ModifyVal(10.0 * dbStrande) / 10.0;
                    }
                    else
                    {
                        part.PartSD = Math.Floor((dbStrande * 100.0 + 0.5001)) / 100.0;
                    }
                    if (_isResultModify2)
                    {
                        dbMiddle = part.PartAve;
                        dbStrande = part.PartSD;
                    }
                    dbStrVal = dbMiddle - 1.645 * dbStrande;
                    if (dbStrVal < dbMin)
                        dbStrVal = dbMin;
                    if (_isResultModify)
                    {
                        part.PartStren = GetGB8170ModifyVal(dbStrVal);
                    }
                    else
                    {
                        part.PartStren = Math.Floor(dbStrVal * 10.0 + 0.5001) / 10.0;
                    }
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}", part.PartStren, part.PartSD, part.PartAve, part.PartMin);
                }
            }
        }

        public override int GetCurveCount()
        {
            return 2;
        }

        /// <summary>
        /// Index 0 names the 5.0–20.0 mm aggregate curve, and every other index names the other
        /// one.
        /// </summary>
        public override string GetCurveName(int nIndex)
        {
            if (nIndex == 0)
                return "粗骨粒径5.0-20.0mm之间";
            else
                return "粗骨粒径5.0-20.0mm之外";
        }
    }
}
