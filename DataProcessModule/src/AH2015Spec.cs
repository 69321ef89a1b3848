/*
 * Converts rebound-hammer readings into concrete strength under the DB34-T5012-2015
 * pumped-concrete rules. CalPartVal drives the work. It fixes the curve to TP_G, sets the range
 * texts through SetConclusion, computes the part carbonation, and then runs CalAreaVal on each
 * area. Each area's readings are trimmed, given an angle correction read from an interpolated
 * table, and turned into a strength by GetRecoverVal. The area strengths are reduced to a part
 * minimum, mean, deviation and estimate, and CalBatchVal later adds a batch conclusion from the
 * batch mean and deviation.
 */
using System;
using System.Collections.Generic;
using DataModule;
namespace DataProcessModule
{
    [Serializable]
    public class AH2015Spec : CSpecification
    {
        /// <summary>
        /// CurveTablses is emptied and HasCurve is set to false, so strengths come from the formula
        /// in GetRecoverVal rather than from a table.
        /// </summary>
        public AH2015Spec()
        {
            _iD = "DB34-T5012-2015";
            _markName = "安徽省标准：DB34-T5012-2015";
            _name = "回弹法检测泵送混凝土强度技术规程";
            CurveTablses.Clear();
            _carbCount = 3;
            HasCurve = false;
        }
        /// <summary>
        /// Returns a correction in tenths for an integer rebound value and an angle code from 0 to
        /// 8. The value is shifted to a zero-based row, and each angle reads one of the two tables
        /// at a fixed offset. Codes 4 and any unknown code give 0. With callers keeping the value
        /// between 20 and 50, the largest offset (+40 on row 30, index 70) stays inside the
        /// 71-entry table.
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
			                -15 
			};
            int[] AuAngleModify = new int[]{ 
				            40, 40, 39, 39, 38, 38, 37, 37, 36, 36, 
				            35, 35, 34, 34, 33, 33, 32, 32, 31, 31, 
				            30, 30, 29, 29, 28, 28, 27, 27, 26, 26, 
				            25, 25, 24, 24, 23, 23, 22, 22, 21, 21, 
				            20, 20, 19, 19, 18, 18, 17, 17, 16, 16, 
				            15, 15, 14, 14, 13, 13, 12, 12, 11, 11, 
				            10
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
        /// Clamps the mean rebound to 20–50 and interpolates linearly between the rows for its
        /// integer part and the next integer. For example, angle 0 and 30.5 read -5.0 and -4.9,
        /// giving -5.0 + 0.1 × 0.5 = -4.95, which rounds to -4.9.
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            if (dbRm < 20.0) dbRm = 20.0;
            if (dbRm > 50.0) dbRm = 50.0;

            double X = 0.0, Angle = 0.0, A1 = 0.0, A2 = 0.0;
            int i = (int)dbRm;
            X = dbRm - i;
            Angle = GetAngleModifyInTable(i, nTestAngle) * 0.1;
            // A mean with a fraction below 0.1 returns the row value without interpolation or
            // rounding. At the clamp of 50 this also stops the lookup from reading row 51.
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
                // Flooring ten times the value plus 0.5001 and dividing by ten rounds to one
                // decimal with halves going up. For example, 4.95 becomes 5.0 and -4.95 becomes
                // -4.9.
                return Math.Floor(Angle * 10.0 + 0.5001) / 10.0;
            }
        }
        //单个测区计算
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            // Ineffective areas return at once, so none of their stored values are touched.
            if (!area.IsEffective) return;
            double R = 0.0;
            double m_AngleModif = 0.0, fStrengthModify = 0.0, fStrength = 0.0, fCarb = 0.0;
            int nRmLessSum = 0;
            //计算平均值
            R = 0;
            List<int> lis = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                lis.Add(area.GetRebondDataAt(i));
            }
            // Sorting lets the loop below drop the three lowest and three highest of the 16
            // readings and average the middle ten (indices 3 to 12). For example, a middle sum of
            // 382 gives R = 38.2.
            lis.Sort();

            for (int i = 3; i < 13; i++) nRmLessSum += lis[i];//去掉最大3个，最小3个
            R = nRmLessSum / 10.0; //测区平均回弹值
            area.AveVal = R;
            //计角度相关修正
            m_AngleModif = 0.0;
            // The angle correction is applied only for curve index 0; any other index records 0.
            if (nIndex == 0) m_AngleModif = GetAngleModifyVal(R, (int)(area.SurState.angle));
            area.AngleModifyVal = m_AngleModif;
            R = R + m_AngleModif;
            // This code makes no surface correction, so the side value is always recorded as 0.
            area.SideModifyVal = 0.0;
            //计算值

            if (Eva == PartEvaluation.TP_CAR)
            {
                // Each area's own carbonation is used only for TP_CAR parts. Otherwise all areas
                // share part.CarbAve, which CalPartVal fills through CalPartCarb before its area
                // loop.
                fCarb = area.CarbAveVal;
            }
            else
            {
                fCarb = dbPartCarb;//共同碳化值
            }
            fStrength = GetRecoverVal(R, fCarb, nIndex);
            area.AreaStrength = fStrength;

            area.PumpModifyVal = 0.0;
            fStrengthModify = fStrength + area.PumpModifyVal;
            // Sentinels from GetRecoverVal are stored unchanged and skip the core correction and
            // rounding, so CalPartVal can still match them by equality.
            if (fStrength <= CCurveTable.STRENGTH_MIN_MASK || fStrength >= CCurveTable.STRENGTH_MAX_MASK)
            {
                fStrengthModify = fStrength;
                area.AreaStrengthHS = fStrengthModify;
                return;
            }			
            // STRENGTH_CALBADD multiplies the strength by XinModifyVal, and STRENGTH_BADDONLY adds
            // it. Both are skipped when the area holds CPartData.NullModify, and other modes keep
            // the converted strength.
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
            // The index is reset to 0, so every call uses the power-law formula and its 10–60 MPa
            // range, whatever index the caller passes.
            nIndex = 0;
            // The corrected rebound is rounded to one decimal before it enters the formula.
            if (_isResultModify) dbRm = GetGB8170ModifyVal(dbRm); else dbRm = Math.Floor(dbRm * 10.0 + 0.5001) / 10.0;
            double Strength = 0.0;
            // Carbonation depth is clamped to 0–6, so negative depths count as 0 and deeper ones
            // as 6.
            if (dbCarb < 0.0) dbCarb = 0.0;
            if (dbCarb > 6.0) dbCarb = 6.0;
            switch (nIndex)
            {
                // For example, R = 40.0 with no carbonation gives 0.03622 × 40^1.949 ≈ 48.0 MPa.
                // Each unit of depth multiplies the result by 10^(-0.0165).
                case 0: Strength = 0.03622 * Math.Pow(dbRm, 1.949) * Math.Pow(10.0, -0.0165 * dbCarb); break;
                case 1: Strength = 32.4922 * Math.Exp(0.021 * dbRm - 0.051 * dbCarb); break;
            }
            if (_isResultModify) Strength = GetGB8170ModifyVal(Strength); else Strength = Math.Floor(Strength * 10.0 + 0.5001) / 10.0;
            switch (nIndex)
            {
                case 0:
                    // Rounded results below 10.0 or above 60.0 are replaced by the min or max
                    // sentinel.
                    if (Strength < 10.0) return CCurveTable.STRENGTH_MIN_MASK;
                    if (Strength > 60.0) return CCurveTable.STRENGTH_MAX_MASK;
                    break;
                case 1:
                    if (Strength < 60.0) return CCurveTable.STRENGTH_MIN_MASK;
                    if (Strength > 90.0) return CCurveTable.STRENGTH_MAX_MASK;
                    break;
            }
            return Strength;
        }
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            // CalMode is overwritten with TP_G whatever the part held. SetConclusion follows, so
            // the range texts copied into the part match that curve.
            part.CalMode = (int)StrengthCurveIndex.TP_G;//采用普通泵送
            int nIndex = part.CalMode;
            SetConclusion(part.CalMode);
            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;

            double fStrength = 0.0, fStrengthSum = 0.0, fStrengthSum2 = 0.0, fStrengthMIN = 1000.0, fStrengthAve = 0.0, fStrengthSD = 0.0, fStrengthPart = 0.0;
            bool bMaxMin = false;//有强度值为最大或最小值
            int nAreaSum = part.AreaCount;
            if (nAreaSum < 1) return;


            // This must run before the loop because CalAreaVal reads part.CarbAve.
            CalPartCarb(part);
            for (int i = 0; i < nAreaSum; i++)
            {
                CAreaData area = part.GetArea(i);
                CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);
                //计构件混凝土强度值
                fStrength = area.AreaStrengthHS;
                // Sentinels also enter the sums and the minimum. fStrengthMIN starts at 1000, so
                // the first area replaces it.
                if (fStrength == CCurveTable.STRENGTH_MAX_MASK || fStrength == CCurveTable.STRENGTH_MIN_MASK) bMaxMin = true;
                fStrengthSum += fStrength;
                fStrengthSum2 += (fStrength * fStrength);
                if (fStrength < fStrengthMIN) fStrengthMIN = fStrength;
            }
            if (!part.IsEffective) return;
            // If any area is a sentinel, no mean or deviation is computed and the estimate is the
            // minimum. The conclusion is the min or max text when the minimum itself is a
            // sentinel, and a formatted minimum otherwise.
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



            // With fewer than 10 areas, the estimate is the minimum area strength and the
            // deviation is 0.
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
            // This is the sample deviation from the running sums: sqrt((Σx² − (Σx)²/n)/(n−1)).
            // Math.Abs keeps a tiny negative caused by rounding error out of the square root.
            fStrengthSD = Math.Sqrt(Math.Abs(fStrengthSum2) / (nAreaSum - 1));
            if (_isResultModify)
            {
                // Scaling by ten around GetGB8170ModifyVal moves its rounding one decimal further
                // than for strengths. The plain path rounds to two decimals.
                part.PartSD = GetGB8170ModifyVal(10.0 * fStrengthSD) / 10.0;
            }
            else
            {
                part.PartSD = Math.Floor(fStrengthSD * 100.0 + 0.5001) / 100.0;
            }
            // With _isResultModify2 set, the estimate uses the rounded mean and deviation stored
            // on the part instead of the raw values.
            if (_isResultModify2)
            {
                fStrengthAve = part.PartAve;
                fStrengthSD = part.PartSD;
            }
            // For example, a mean of 30.0 and a deviation of 2.00 give 30.0 − 3.29 = 26.71,
            // reported as 26.7.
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
        //对批量强度计算
        public override void CalBatchVal(CBatch batch)
        {
            // The checks below overwrite the batch conclusion only when every part is effective
            // and no area holds a sentinel. An ineffective part ends the method and leaves what
            // the base call set.
            base.CalBatchVal(batch);
            for (int i =0;i<batch.PartCount ;i++){
                CPartData part = batch.GetPart(i);
                int nIndex = part.CalMode;
                if (!part.IsEffective) return;
                for (int j = 0; j < part.AreaCount; j++)
                {
					double fStrengthHsval = part.GetArea(j).AreaStrengthHS;
					// A sentinel area ends the method and keeps the batch warning that the base
					// call set; its part's conclusion stays as computed.
					if (fStrengthHsval <= CCurveTable.STRENGTH_MIN_MASK || fStrengthHsval >= CCurveTable.STRENGTH_MAX_MASK)
					{
						return;
					}
                }
            }
            // Batches of three or more parts are rated by mean band. Below 25 MPa the deviation
            // limit is 4.5, from 25 to 60 it is 5.5, and above 60 it is 6.5. For example, a mean
            // of 30.0 with a deviation of 6.0 asks for each member to be tested separately.
            if (batch.PartCount > 2)
            {
                if (batch.BatchStandardDeviation > 4.5 && batch.BatchAve < 25.0)
                    batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
                else if (batch.BatchAve >= 25.0 && batch.BatchAve <= 60.0 && batch.BatchStandardDeviation > 5.5)
                    batch.BatchConclusion = "批量强度平均值在25.0MPa～60.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                else if (batch.BatchAve > 60.0 && batch.BatchStandardDeviation > 6.5)
                    batch.BatchConclusion = "批量强度平均值大于60.0MPa,且标准差大于6.5MPa,请按单个构件检测！";
                else
                    batch.BatchConclusion = "计算结论有效!";
            }
        }


        public override int GetCurveCount()
        {
            return 1;
        }

        public override string GetCurveName(int nIndex)
        {
            switch (nIndex)
            {
                case (int)StrengthCurveIndex.TP_G:
                    return "普通泵送";
                case (int)StrengthCurveIndex.TP_PT:
                    return "高强泵送";
            }
            return "";
        }

        /// <summary>
        /// TP_G gets the 10.0–60.0 texts and every other index 60.0–90.0. The min, max and batch
        /// conclusion strings are built from them.
        /// </summary>
        public override void SetConclusion(int index)
        {
            if (index == (int)StrengthCurveIndex.TP_G)
            {
                _maxStrength = ">60.0";
                _minStrength = "<10.0";
            }
            else//高强泵送
            {
                _maxStrength = ">90.0";
                _minStrength = "<60.0";
            }

            _minConclusion = "推定值" + _minStrength + "(MPa), 按最小值推定";
            _maxConclusion = "推定值" + _maxStrength + "(MPa), 按最小值推定";
            _batchConclusion = "测区中存在推定值" + _minStrength + "MPa或者" + _maxStrength + "MPa情况!";
        }
    }
}
