/*
 * Estimates high-strength concrete from rebound readings without angle, side or carbonation
 * corrections, picking one of two conversion curves for each member. CalPartVal maps the member's
 * CalMode to a curve index and its range labels and calls CalAreaVal for each area. CalAreaVal
 * averages the trimmed readings and converts them in GetRecoverVal; CalPartVal then builds the
 * member's mean, deviation and estimate from AreaStrengthHS. CalBatchVal reads those area values
 * across members and copies the labels of out-of-range areas into its conclusion. Conversions
 * beyond a curve's range become STRENGTH_MIN_MASK or STRENGTH_MAX_MASK and switch the results to
 * minimum-value conclusions.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
  [Serializable]
  public class HighSpec:CSpecification
  {
        /// <summary>
        /// The display flags hide side, angle, carbonation and the strength conclusion, in line
        /// with CalAreaVal, which applies none of those corrections.
        /// </summary>
        public HighSpec()
        {
            _iD = "JGJ/T 294-2013";
            _markName = "高强标准：JGJ/T 294-2013";
            _name = "高强混凝土强度检测技术规程";
            CurveTablses.Clear();
            //这里测试角度和侧面都不在考虑范围
            IsShowSide = false;
            IsShowAngle = false;
            IsShowStrengthConclusion = false;
            IsShowCarb = false;//对于高强有碳化不用输入
            HasCurve = false;
            AreaAmount = 16;
        }
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            // Carbonation stays 0 and is passed to GetRecoverVal, which does not read it; the
            // trimmed average goes straight to conversion.
            if (!area.IsEffective)
                return;
            double dbMiddle = 0.0;
            double dbRecoverVal = 0.0;
            double dbStrength = 0.0;
            double dbCarb = 0.0;
            int nSum = 0;

            // Sorts the 16 readings and averages positions 3–12, so the three lowest and three
            // highest are dropped.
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
            //对于高强规范中 侧面和角度都不考虑
            dbRecoverVal = GetRecoverVal(dbMiddle, dbCarb, nIndex);
            area.AreaStrength = dbRecoverVal;
            // No pumping correction is applied in this spec, so PumpModifyVal is always 0 here.
            area.PumpModifyVal = 0;
            if (dbRecoverVal <= STRENGTH_MIN_MASK || dbRecoverVal >= STRENGTH_MAX_MASK)
            {
                dbStrength = dbRecoverVal;
                area.AreaStrengthHS = dbStrength;
            }
            else
            {
                // Mode 1 scales and mode 2 shifts by XinModifyVal unless it equals
                // CPartData.NullModify; masked values never reach this point.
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
                area.AreaStrengthHS = dbStrength;
            }

        }
        /// <summary>
        /// 根据回弹平均值计算测区强度换算值
        /// </summary>
        /// <param name="dbRm">回弹平均值</param>
        /// <param name="dbCarb">碳化深度</param>
        /// <param name="nIndex">换算曲线索引</param>
        /// <returns>测区强度换算值</returns>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // The curve index is clamped, so any CalMode above 1 uses curve 1 and any negative one
            // uses curve 0.
            if (nIndex < 0)
                nIndex = 0;
            if (nIndex > 1)
                nIndex = 1;
            // The average is rounded before the range checks, so 28.04 becomes 28.0 and is masked
            // on curve 0.
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);//标准修正
            else
                dbRm = Math.Floor(dbRm * 10.0 + 0.5001) / 10.0;//只有小数点后二未;
            double dbRet = 0;
            if (nIndex == 0)
            {
                // Curve 0 accepts averages above 28 and up to 83 and computes f = 0.0079R² + 0.75R
                // − 7.83. R = 50.0 gives 49.42, stored as 49.4; R = 83.0 gives 108.84, the 108.8
                // in the member label.
                if (dbRm <= 28)
                    return STRENGTH_MIN_MASK;
                if (dbRm > 83)
                    return STRENGTH_MAX_MASK;
                //这里采用非平均的曲线进行计算
                dbRet = 0.0079 * dbRm * dbRm + 0.75 * dbRm - 7.83;
            }
            else
            {
                // Curve 1 accepts 35.6 to 49 and computes f = 2.51246 × R^0.889. R = 40.0 gives
                // about 66.7, and the ends 35.6 and 49 give about 60.2 and 79.9, the values in the
                // member labels.
                if (dbRm < 35.6)
                    return STRENGTH_MIN_MASK;
                if (dbRm > 49)
                    return STRENGTH_MAX_MASK;
                dbRet = 2.51246 * Math.Pow(dbRm, 0.889);
            }

            // The converted strength gets the same rounding as the average, so values stored in
            // AreaStrength have one decimal.
            if (_isResultModify)
                dbRet = GetGB8170ModifyVal(dbRet);//标准修正
            else
                dbRet = Math.Floor(dbRet * 10.0 + 0.5001) / 10.0;//只有小数点后二未
            return dbRet;
        }

        /// <summary>
        /// 计算构件推定值
        /// </summary>
        /// <param name="part">构件数据</param>
        public override void CalPartVal(CPartData part)
        {
            // CalMode is clamped to 0 or 1 and picks both the curve and the text labels used in
            // mask conclusions.
            part.InitPartConclusion();
            if (part.CalMode < 0)
                part.CalMode = 0;
            if (part.CalMode > 1)
                part.CalMode = 1;
            switch (part.CalMode)
            {
                case 0:
                    part.csMaxStrength = ">108.8";
                    part.csMinStrength = "<20.6";
                    break;
                case 1:
                    part.csMaxStrength = ">79.9";
                    part.csMinStrength = "<60.2";
                    break;
            }
            // dbMin starts far above any real strength, so the first area always replaces it.
            double dbTemp = 0.0, dbTempSum = 0.0, dbStrVal = 0.0, dbMin = 10000, dbMiddle = 0.0, dbStrengthSum = 0.0, dbStrande;
            bool bUnCode = false;

            int nNum = part.AreaCount;
            if (nNum < 1)
                return;
            for (int i = 0; i < nNum; i++)
            {
                CAreaData area = part.GetArea(i);
                // Every area of the member uses the same curve, taken from CalMode.
                int nIndex = part.CalMode;
                CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);
                dbTemp = area.AreaStrengthHS;
                if (dbTemp == STRENGTH_MIN_MASK || dbTemp == STRENGTH_MAX_MASK)
                {
                    bUnCode = true;
                }
                dbStrengthSum += dbTemp;
                dbTempSum += dbTemp * dbTemp;
                if (dbTemp < dbMin)
                    dbMin = dbTemp;
            }
            // Areas are recalculated before this check, so an ineffective member still refreshes
            // its areas but gets no statistics.
            if (!part.IsEffective)
                return;
            // Any masked area drops the deviation and mean and reports the minimum, using the
            // curve's label text when that minimum is itself a mask.
            if (bUnCode)
            {
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = dbMin;
                part.PartMin = dbMin;
                if (dbMin == STRENGTH_MAX_MASK || dbMin == STRENGTH_MIN_MASK)
                {
                    if (dbMin == STRENGTH_MIN_MASK)
                        part.PartConclusion = "推定值" + part.csMinStrength + "(MPa), 按最小值推定";
                    else
                        part.PartConclusion = "推定值" + part.csMaxStrength + "(MPa), 按最小值推定";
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
                            part.PartConclusion = "推定值" + part.csMinStrength + "(MPa), 按最小值推定";
                        else
                            part.PartConclusion = "推定值" + part.csMaxStrength + "(MPa), 按最小值推定";
                    }
                    else
                    {
                        part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin);
                    }
                }
                else
                {
                    // Estimate = mean − 1.645 × sample deviation; e.g. mean 70.0 and deviation
                    // 3.00 give 65.065, stored as 65.1.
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
                    // _isResultModify2 takes the rounded mean and deviation into the estimate
                    // instead of the raw ones.
                    if (_isResultModify2)
                    {
                        dbMiddle = part.PartAve;
                        dbStrande = part.PartSD;
                    }
                    dbStrVal = dbMiddle - 1.645 * dbStrande;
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

        public override void CalBatchVal(CBatch batch)
        {
            // Combines the area values of all members, which CalPartVal must already have
            // computed. An empty batch, or any ineffective member, ends the method with a text
            // conclusion only.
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
            double dbMinSum = 0.0;
            double dbStrVal, dbStrande, dbBatchAve;
            bool bUncode = false;
            double dbMaxCarb = -1;
            int nNum;
            int nPartCount = batch.PartCount;
            string _csMinStrength = null;
            string _csMaxStrength = null;
            for (int i = 0; i < nPartCount; i++)
            {
                CPartData part = batch.GetPart(i);
                double dbTmpMin = 1000;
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
                    // Each out-of-range area overwrites the labels, so the conclusion shows the
                    // bounds of the last such area read.
                    if (dbVal <= STRENGTH_MIN_MASK || dbVal >= STRENGTH_MAX_MASK)
                    {
                        bUncode = true;
                        _csMinStrength = area.csMinStrength;
                        _csMaxStrength = area.csMaxStrength;
                    }
                    if (dbVal < dbMin)
                        dbMin = dbVal;
                    if (dbVal < dbTmpMin)
                        dbTmpMin = dbVal;
                    dbBatchSum += dbVal; //区域推定值之和
                    dbTempSum += dbVal * dbVal;//区域推定值的平万和
                }
                dbMinSum += dbTmpMin;//每个构件的最小值之和
            }
            nNum = batch.AreaCount; //批量测区总数

            if (nPartCount > 0)
                dbMinSum /= nPartCount;
            if (bUncode)//若批量测区中强度推定值出现出现两点之一 则批量最小值即为最小推定值 批量平均值为0 批量标准差为0
            {
                batch.BatchAve = 0;
                batch.BatchMin = dbMin;
                batch.BatchStandardDeviation = 0;
                // In the masked case the minimum is also the batch estimate.
                batch.BatchStrenVal = dbMin;
                batch.AreaMaxCarb = dbMaxCarb;
                if (dbMin == STRENGTH_MAX_MASK || dbMin == STRENGTH_MIN_MASK)
                {
                    if (dbMin == STRENGTH_MIN_MASK)
                        batch.CalConclusion = "推定值" + _csMinStrength + "(MPa), 按最小值推定";
                    else
                        batch.CalConclusion = "推定值" + _csMaxStrength + "(MPa), 按最小值推定";
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin);
                }
                batch.BatchConclusion = "测区中存在推定值超出曲线范围的情况!";
            }
            else
            {
                batch.AreaMaxCarb = dbMaxCarb;
                // The mean is rounded to 0.1 before use; 10 areas summing to 701.46 give 70.1.
                dbBatchAve = Math.Floor((10.0 * dbBatchSum) / nNum + 0.5001) * 0.1;
                dbTempSum -= (dbBatchSum * dbBatchSum) / nNum;
                // One-pass sample deviation over all batch areas, rounded to 0.01. Math.Abs stops
                // a tiny negative residue from producing NaN.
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
                    dbMinSum = Math.Floor((dbMinSum * 10.0 + 0.5001)) / 10.0;
                }
                // _isResultModify2 uses the rounded mean and deviation, e.g. 70.1 − 1.645 × 3.00 =
                // 65.165, stored as 65.2.
                if (_isResultModify2)
                    dbStrVal = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
                else
                    dbStrVal = dbBatchAve - 1.645 * dbStrande;
                if (_isResultModify)
                    batch.BatchStrenVal = GetGB8170ModifyVal(dbStrVal);//标准修正
                else
                    batch.BatchStrenVal = Math.Floor(dbStrVal * 10.0 + 0.5001) / 10.0;//只有小数点后二未

                batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}", batch.BatchStrenVal, batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin);
                if (batch.PartCount < 10)
                {
                    batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                }
                else
                {
                    // The deviation limit is 5.5 for means up to 50 and 6.5 above 50. With fewer
                    // than 10 members, the member-count message is given instead.
                    if (batch.BatchStandardDeviation > 5.5 && batch.BatchAve <= 50)
                        batch.BatchConclusion = "批量强度平均值不大于50.0MPa,且标准差大于5.5MPa,请按单个构件检测！";
                    else if ((batch.BatchAve > 50) && batch.BatchStandardDeviation > 6.5)
                        batch.BatchConclusion = "批量强度平均值大于50.0MPa,且标准差大于6.5MPa,请按单个构件检测！";
                    else
                        batch.BatchConclusion = "计算结论有效!";
                }
            }
        }

        /// <summary>
        /// Two curves, matching the two curve indices GetRecoverVal accepts.
        /// </summary>
        public override int GetCurveCount()
        {
            return 2;
        }

        public override string GetCurveName(int nIndex)
        {
            // Index 0 names the first curve and every other index the second, in line with
            // GetRecoverVal clamping indices to 0 or 1.
            if (nIndex == 0)
                return "H450换算曲线";
            else
                return "H550换算曲线";
        }
  }
}
