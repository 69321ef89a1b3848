/*
 * Computes area and part strengths under the DBJ13-71-2006 rules. CalPartVal clamps the curve
 * index to the entries of CurveTablses, sets the range texts and runs CalAreaVal on each area.
 * Each trimmed mean gets angle and surface corrections before the inherited GetRecoverVal converts
 * it. For pumped parts, GetPumpingModifyVal adds a further correction. Part estimates follow the
 * same rules as the 2015 codes: the minimum for fewer than ten areas or when a sentinel appears,
 * and the mean minus 1.645 deviations otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataModule;
namespace DataProcessModule
{
    [Serializable]
    public class FJ2006Spec : CSpecification
    {
        public FJ2006Spec()
        {
            _iD = "DBJ13-71-2006";
            _markName = "福建省标准：DBJ13-71-2006";
            _name = "回弹法检测混凝土抗压强度技术规程";
            // CurveTablses is emptied here; CalPartVal later uses its count as the upper bound for
            // the curve index.
            CurveTablses.Clear();
        }
        /// <summary>
        /// The lookup matches the 2015 Fujian code and covers rebound 20 to 55, with offsets that
        /// stay inside both tables.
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
        /// The rebound is clamped to 20–55. Interpolation between integer rows and one-decimal
        /// rounding work as in the 2015 code.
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
            List<int> lis = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                lis.Add(area.GetRebondDataAt(i));
            }
            // Sorting lets the loop drop the three lowest and three highest of the 16 readings.
            // For example, a middle-ten sum of 360 gives R = 36.0.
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
                // TP_CAR parts use each area's own carbonation. Otherwise the part average from
                // CalPartCarb applies.
                fCarb = area.CarbAveVal;
            }
            else
            {
                fCarb = dbPartCarb;//共同碳化值
            }
            fStrength = GetRecoverVal(R, fCarb, nIndex);
            area.AreaStrength = fStrength;

            // For pumped parts, the correction comes from the converted strength and the
            // carbonation used for it. It is recorded even for sentinels but is added below only
            // for in-range strengths.
            if (IsPump)
                area.PumpModifyVal = GetPumpingModifyVal(fStrength, fCarb);
            else
                area.PumpModifyVal = 0.0;
            // Sentinels are stored without pump, core or rounding steps, so CalPartVal can still
            // match them by equality.
            if (fStrength <= CCurveTable.STRENGTH_MIN_MASK || fStrength >= CCurveTable.STRENGTH_MAX_MASK)
            {
                fStrengthModify = fStrength;
                area.AreaStrengthHS = fStrengthModify;
                return;
            }
            fStrengthModify = fStrength + area.PumpModifyVal;
            // STRENGTH_CALBADD multiplies by XinModifyVal and STRENGTH_BADDONLY adds it. Both are
            // skipped when the area holds CPartData.NullModify.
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

        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            if (part.CalMode < 0) part.CalMode = (int)StrengthCurveIndex.TP_G;
            // CalMode is clamped into the indices of CurveTablses and written back to the part.
            // SetConclusion then sets the range texts for that index.
            if (part.CalMode >= CurveTablses.Count) part.CalMode = CurveTablses.Count - 1;
            
            SetConclusion(part.CalMode);
            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;
            double fStrength = 0.0, fStrengthSum = 0.0, fStrengthSum2 = 0.0, fStrengthMIN = 1000.0, fStrengthAve = 0.0, fStrengthSD = 0.0, fStrengthPart = 0.0;
            bool bMaxMin = false;//有强度值为最大或最小值
            int nAreaSum = part.AreaCount;
            if (nAreaSum < 1) return;


            // Must run before the loop because CalAreaVal reads part.CarbAve.
            CalPartCarb(part);
            for (int i = 0; i < nAreaSum; i++)
            {
                CAreaData area = part.GetArea(i);
                int nIndex = part.CalMode;
                CalAreaVal(area, part.PartEva, part.CarbAve,nIndex, part.IsPump);
                fStrength = area.AreaStrengthHS;
                // Sentinels also enter the sums and the minimum; fStrengthMIN starts at 1000.
                if (fStrength == CCurveTable.STRENGTH_MAX_MASK || fStrength == CCurveTable.STRENGTH_MIN_MASK) bMaxMin = true;
                fStrengthSum += fStrength;
                fStrengthSum2 += (fStrength * fStrength);
                if (fStrength < fStrengthMIN) fStrengthMIN = fStrength;
            }
            if (!part.IsEffective) return;
            // If any area is a sentinel, the estimate is the minimum. The conclusion is the min or
            // max text when the minimum itself is a sentinel, and a formatted minimum otherwise.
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
            // This is the sample deviation sqrt((Σx² − (Σx)²/n)/(n−1)), with Math.Abs guarding
            // against a tiny negative.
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
            // For example, a mean of 28.0 and a deviation of 1.50 give 28.0 − 2.4675 = 25.5325,
            // reported as 25.5.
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
        /// <summary>
        /// Returns one alternate mark name, which differs from _markName only in its dash
        /// characters.
        /// </summary>
        public override string[] GetOldMarkNames()
        {
            return new string[]{ "福建省标准：DBJ13—71—2006" };
        }
    }
}
