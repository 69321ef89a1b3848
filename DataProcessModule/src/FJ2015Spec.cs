/*
 * Converts rebound readings into concrete strength under the DBJ/T13-71-2015 rules, which offer
 * three selectable curves. CalPartVal clamps the part's curve index to 0–2, computes the part
 * carbonation and runs CalAreaVal on each area. Each trimmed mean gets an angle correction and
 * then a surface correction, and GetRecoverVal converts the result with the chosen curve. Part
 * estimates use the minimum for fewer than ten areas or when a sentinel appears, and the mean
 * minus 1.645 deviations otherwise. CalBatchVal adds a batch conclusion only when the batch has at
 * least ten parts.
 */
using System;
using System.Collections.Generic;
using DataModule;
namespace DataProcessModule
{
    [Serializable]
    public class FJ2015Spec : CSpecification
    {
        /// <summary>
        /// CurveTablses is emptied and HasCurve is false, so strengths come from the three formulas
        /// in GetRecoverVal.
        /// </summary>
        public FJ2015Spec()
        {
            _iD = "DBJ/T13-71-2015";
            _markName = "福建省标准：DBJ/T13-71-2015";
            _name = "回弹法检测混凝土抗压强度技术规程";
            CurveTablses.Clear();
            HasCurve = false;
        }
        /// <summary>
        /// Uses the same lookup as the pumped-concrete code, but the tables reach rebound 55 (76
        /// negative and 66 positive entries). This keeps the +40 and +30 offsets on row 35 in
        /// range.
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            nRmVal -= 20;
            int[] AzAngleModify = new int[]{ 
                            -60, -59, -58, -57, -56, -55, -54, -53, -52, -51, 
			                -50, -49, -48, -47, -46, -45, -44, -43, -42, -41, 
			                -40, -40, -39, -39, -38, -38, -37, -37, -36, -36, 
			                -35, -35, -34, -34, -33, -33, -32, -32, -31, -31, 
			                -30, -30, -29, -29, -28, -28, -27, -27, -26, -26, 
			                -25, -25, -24, -24, -23, -23, -22, -22, -21, -21, 
			                -20, -20, -19, -19, -18, -18, -17, -17, -16, -16, 
                            -15, -15 ,-14, -14, -13, -13
			};
            int[] AuAngleModify = new int[]{ 
				            40, 40, 39, 39, 38, 38, 37, 37, 36, 36, 
				            35, 35, 34, 34, 33, 33, 32, 32, 31, 31, 
				            30, 30, 29, 29, 28, 28, 27, 27, 26, 26, 
				            25, 25, 24, 24, 23, 23, 22, 22, 21, 21, 
				            20, 20, 19, 19, 18, 18, 17, 17, 16, 16, 
				            15, 15, 14, 14, 13, 13, 12, 12, 11, 11, 
                            10,10, 9, 9, 8, 8
		    };
            switch (nTestAngle)
            {
                case 0: return AzAngleModify[nRmVal];       //向下
                case 1: return AzAngleModify[nRmVal + 10];  //向下倾斜45角
                case 2: return AzAngleModify[nRmVal + 20];  //向下倾斜60角
                case 3: return AzAngleModify[nRmVal + 40];  //向下垂直
                case 4: return 0;			       //水平
                case 5: return AuAngleModify[nRmVal + 30];  //向上垂直
                case 6: return AuAngleModify[nRmVal + 20];  //向上倾斜60角
                case 7: return AuAngleModify[nRmVal + 10];  //向上倾斜45角
                case 8: return AuAngleModify[nRmVal];       //向上
            }
            return 0;
        }
        /// <summary>
        /// Clamps to 20–55 and interpolates between integer rows. A fraction below 0.1 returns the
        /// row value directly, so row 56 is never read. Otherwise the result is rounded to one
        /// decimal.
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            if (dbRm < 20.0) dbRm = 20.0;
            if (dbRm > 55.0) dbRm = 55.0;

            double X = 0.0, Angle = 0.0, A1 = 0.0, A2 = 0.0;
            int i = (int)dbRm;
            X = dbRm - i;
            Angle = GetAngleModifyInTable(i, nTestAngle) * 0.1;
            if (X < 0.1) return Angle;
            A1 = GetAngleModifyInTable(i + 1, nTestAngle) * 0.1;
            A2 = (A1 - Angle) * X;
            if (IsResultModify)
            {
                Angle += A2;
                Angle = GetGB8170ModifyVal(Angle);
                return Angle;
            }
            else
            {
                Angle += A2;
                return Math.Floor(Angle * 10.0 + 0.5001) / 10.0;
            }
        }
        //单个测区计算
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (!area.IsEffective) return;
            double R = 0.0;
            double m_AngleModif = 0.0, m_SideModif = 0.0, fStrengthModify = 0.0, fStrength = 0.0, fCarb = 0.0;
            int n_RmLessSum = 0;
            //计算平均值
            R = 0;
            // The 16 readings are sorted so the loop below can average the middle ten. For
            // example, a sum of 415 gives R = 41.5.
            List<int> lis = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                lis.Add(area.GetRebondDataAt(i));
            }
            lis.Sort();

            for (int i = 3; i < 13; i++) n_RmLessSum += lis[i];//去掉最大3个，最小3个
            R = n_RmLessSum / 10.0; //测区平均回弹值
            area.AveVal = R;
            //计角度相关修正
            m_AngleModif = GetAngleModifyVal(R, (int)(area.SurState.angle));
            area.AngleModifyVal = m_AngleModif;
            R = R + m_AngleModif;
            //计测试面修正
            m_SideModif = GetTestSideModifyVal(R, (int)(area.SurState.side), 0);
            area.SideModifyVal = m_SideModif;
            R = R + m_SideModif;
            //计算值

            if (Eva == PartEvaluation.TP_CAR)
            {
                // TP_CAR parts use each area's own carbonation; other parts use the shared
                // part.CarbAve that CalPartCarb filled.
                fCarb = area.CarbAveVal;
            }
            else
            {
                fCarb = dbPartCarb;//共同碳化值
            }
            fStrength = GetRecoverVal(R, fCarb, nIndex);
            area.AreaStrength = fStrength;

            // This code has no pump correction, so the corrected value starts equal to the
            // converted strength.
            area.PumpModifyVal = 0.0;
            fStrengthModify = fStrength + area.PumpModifyVal;
            // Sentinels are stored unchanged, with no core correction or rounding, so callers can
            // still match them by equality.
            if (fStrength <= CCurveTable.STRENGTH_MIN_MASK || fStrength >= CCurveTable.STRENGTH_MAX_MASK)
            {
                fStrengthModify = fStrength;
                area.AreaStrengthHS = fStrengthModify;
                return;
            }			
            // STRENGTH_CALBADD multiplies by XinModifyVal and STRENGTH_BADDONLY adds it. Neither
            // applies when the area holds CPartData.NullModify.
            switch (_nStengthModifyMode)
            {
                case (int)DataProcessModule.StengthModifyMode.STRENGTH_CALBADD://计算相加
                    if (area.XinModifyVal != CPartData.NullModify)
                    {
                        fStrength *= area.XinModifyVal;
                        fStrengthModify = fStrength;
                    }
                    break;
                case (int)DataProcessModule.StengthModifyMode.STRENGTH_BADDONLY://芯样相加
                    if (area.XinModifyVal != CPartData.NullModify)
                    {
                        fStrength += area.XinModifyVal;
                        fStrengthModify = fStrength;
                    }
                    break;
            }
            if (_isResultModify)
            {
                fStrengthModify = GetGB8170ModifyVal(fStrengthModify);
            }
            else
            {
                fStrengthModify = 0.1 * Math.Floor(fStrengthModify * 10.0 + 0.5001);
            }
            area.AreaStrengthHS = fStrengthModify;
        }
        //对Rm与fCarb计算混凝土强度换算值
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // The index is clamped to 0–2 to match GetCurveCount. Curves 0 and 1 apply a
            // carbonation factor that levels off as depth grows, while curve 2's factor keeps
            // falling with depth.
            if (nIndex < 0) nIndex = 0;
            if (nIndex > 2) nIndex = 2;
            // The rebound is rounded to one decimal first, and carbonation is then clamped to 0–6.
            if (_isResultModify) dbRm = GetGB8170ModifyVal(dbRm); else dbRm = Math.Floor(dbRm * 10.0 + 0.5001) / 10.0;
            double Strength = 0.0;
            if (dbCarb < 0.0) dbCarb = 0.0;
            if (dbCarb > 6.0) dbCarb = 6.0;
            switch (nIndex)
            {
                case 0: Strength = 0.007153 * Math.Pow(dbRm, 2.3244) * Math.Pow(10.0, -0.2252 * (1.0 - Math.Pow(1.4841, -dbCarb))); break;
                case 1: Strength = 0.013187 * Math.Pow(dbRm, 2.1890) * Math.Pow(10.0, -0.2433 * (1.0 - Math.Pow(1.3241, -dbCarb))); break;
                // For example, with curve 2, R = 30.0 and carbonation 2.0 give 0.024408 ×
                // 30^2.03222 × 10^(−0.021474) ≈ 24.51 × 0.952 ≈ 23.3 MPa.
                case 2: Strength = 0.024408 * Math.Pow(dbRm, 2.03222) * Math.Pow(10.0, -0.010737 * dbCarb); break;
            }
            if (_isResultModify) Strength = GetGB8170ModifyVal(Strength); else Strength = Math.Floor(Strength * 10.0 + 0.5001) / 10.0;
            // All three curves share the 10–60 MPa range; results outside it become sentinels.
            if (Strength < 10.0) return CCurveTable.STRENGTH_MIN_MASK;
            else if (Strength > 60.0) return CCurveTable.STRENGTH_MAX_MASK;
            else return Strength;
        }
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            // Out-of-range indices are written back to the part, clamped to TP_G or TP_GP.
            // SetConclusion is not called, so the range texts copied below are whatever the object
            // already holds.
            if (part.CalMode < 0) part.CalMode = (int)StrengthCurveIndex.TP_G;
            if (part.CalMode > 2) part.CalMode = (int)StrengthCurveIndex.TP_GP;
            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;
            double fStrength = 0.0, fStrengthSum = 0.0, fStrengthSum2 = 0.0, fStrengthMIN = 1000.0, fStrengthAve = 0.0, fStrengthSD = 0.0, fStrengthPart = 0.0;
            bool bMaxMin = false;//有强度值为最大或最小值
            int nAreaSum = part.AreaCount;
            if (nAreaSum < 1) return;


            // Part carbonation has to be ready before the loop, because CalAreaVal reads
            // part.CarbAve.
            CalPartCarb(part);
            for (int i = 0; i < nAreaSum; i++)
            {
                CAreaData area = part.GetArea(i);
                int nIndex = part.CalMode;
                CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);
                fStrength = area.AreaStrengthHS;
                // Sentinels also enter the sums and the minimum; fStrengthMIN starts at 1000.
                if (fStrength == CCurveTable.STRENGTH_MAX_MASK || fStrength == CCurveTable.STRENGTH_MIN_MASK) bMaxMin = true;
                fStrengthSum += fStrength;
                fStrengthSum2 += (fStrength * fStrength);
                if (fStrength < fStrengthMIN) fStrengthMIN = fStrength;
            }
            if (!part.IsEffective) return;
            // If any area is a sentinel, the estimate is the minimum, and the mean and deviation
            // are left at 0.
            if (bMaxMin)
            {
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = fStrengthMIN;
                part.PartMin = fStrengthMIN;
                if (fStrengthMIN == CCurveTable.STRENGTH_MAX_MASK || fStrengthMIN == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (fStrengthMIN == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", fStrengthMIN);
                }
                return;
            }
            part.PartMin = fStrengthMIN;
            fStrengthAve = fStrengthSum / nAreaSum;
            if (_isResultModify)
            {
                part.PartAve = GetGB8170ModifyVal(fStrengthAve);
            }
            else
            {
                part.PartAve = Math.Floor(fStrengthAve * 10.0 + 0.5001) / 10.0;
            }



            // With fewer than 10 areas, the estimate is the minimum and the deviation is 0.
            if (nAreaSum < 10)
            {
                part.PartSD = 0;
                part.PartStren = fStrengthMIN;
                if (fStrengthMIN == CCurveTable.STRENGTH_MAX_MASK || fStrengthMIN == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (fStrengthMIN == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", fStrengthMIN);
                }
                return;
            }
            //批标准差方差计算
            fStrengthSum2 -= (fStrengthSum * fStrengthSum) / nAreaSum;
            // This is the sample deviation sqrt((Σx² − (Σx)²/n)/(n−1)). Math.Abs guards against a
            // tiny negative from rounding error.
            fStrengthSD = Math.Sqrt(Math.Abs(fStrengthSum2) / (nAreaSum - 1));
            if (_isResultModify)
            {
                part.PartSD = GetGB8170ModifyVal(10.0 * fStrengthSD) / 10.0;
            }
            else
            {
                part.PartSD = Math.Floor(fStrengthSD * 100.0 + 0.5001) / 100.0;
            }
            // With _isResultModify2 set, the estimate uses the rounded part mean and deviation.
            if (_isResultModify2)
            {
                fStrengthAve = part.PartAve;
                fStrengthSD = part.PartSD;
            }
            // For example, a mean of 35.0 and a deviation of 3.00 give 35.0 − 4.935 = 30.065,
            // reported as 30.1.
            fStrengthPart = fStrengthAve - 1.645 * fStrengthSD;
            if (_isResultModify)
            {
                part.PartStren = GetGB8170ModifyVal(fStrengthPart);
            }
            else
            {
                part.PartStren = Math.Floor(fStrengthPart * 10.0 + 0.5001) / 10.0;
            }
            part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}", part.PartStren, part.PartSD, part.PartAve, part.PartMin);
        }
        
        public override void CalBatchVal(CBatch batch)
        {
            // An ineffective part, or any area holding a sentinel, ends the method without
            // touching the batch conclusion, which keeps whatever the base call set.
            base.CalBatchVal(batch);
            for (int i = 0; i < batch.PartCount; i++)
            {
                CPartData part = batch.GetPart(i);
                if (!part.IsEffective) return;
                for (int j = 0; j < part.AreaCount; j++)
                {
                    double fStrengthHsval = part.GetArea(j).AreaStrengthHS;
                    if (fStrengthHsval <= CCurveTable.STRENGTH_MIN_MASK || fStrengthHsval >= CCurveTable.STRENGTH_MAX_MASK)
                    {
                        return;
                    }
                }
            }
            // Fewer than ten parts produce only the part-count message. Otherwise the deviation
            // limits are 4.5 below 25 MPa, 5.5 from 25 to 50, and 6.5 above 50. For example, a
            // mean of 52.0 with a deviation of 7.0 fails.
            if (batch.PartCount < 10)
            {
                batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
            }
            else
            {
                if (batch.BatchStandardDeviation > 4.5 && batch.BatchAve < 25.0)
                    batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
                else if (batch.BatchAve >= 25.0 && batch.BatchAve <= 50.0 && batch.BatchStandardDeviation > 5.5)
                    batch.BatchConclusion = "批量强度平均值在25.0MPa～50.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                else if (batch.BatchAve > 50.0 && batch.BatchStandardDeviation > 6.5)
                    batch.BatchConclusion = "批量强度平均值大于50.0MPa,且标准差大于6.5MPa,请按单个构件检测！";
                else
                    batch.BatchConclusion = "计算结论有效!";
            }
        }


        /// <summary>
        /// The three indices 0–2 match the clamps in CalPartVal and GetRecoverVal.
        /// </summary>
        public override int GetCurveCount()
        {
            return 3;
        }

        public override string GetCurveName(int nIndex)
        {
            switch (nIndex)
            {
                case (int)StrengthCurveIndex.TP_G:
                    return "卵石曲线";
                case (int)StrengthCurveIndex.TP_PT:
                    return "碎石曲线";
                case (int)StrengthCurveIndex.TP_GP:
                    return "泵送曲线";
            }
            return "";
        }
    }
}
