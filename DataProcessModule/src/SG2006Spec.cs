/*
 * Evaluates members under the hydraulic concrete test code, with two rebound formulas chosen by
 * hammer type and a carbonation reduction table. CalPartVal drives the work. It clamps the curve
 * index and runs CalPartCarb, which switches the member to per-area carbonation. It then has
 * CalAreaVal fill each area's converted strength and sums those into an average, a standard
 * deviation and their ratio. No estimated strength is produced: PartStren is left at zero.
 */
using System;
using DataModule;

namespace DataProcessModule
{
    [Serializable]
    public class SG2006Spec : CSpecification
    {
        public SG2006Spec()
            : base()
        {
            _iD = "SL 352-2006";
            _markName = "水工规程：SL 352-2006";
            _name = "水工混凝土试验规程";
            // The curve table list is emptied; strengths here come from the two formulas in
            // GetRecoverVal instead.
            this.CurveTablses.Clear();
            _carbCount = 1;
            HasCurve = false;
            IsShowPump = false;
        }

        /// <summary>
        /// Only areas with carbonation input are scanned, recording the member's largest value and
        /// its max-minus-min spread. The member is then set to per-area evaluation, so each area
        /// later uses its own carbonation rather than a member average.
        /// </summary>
        public override void CalPartCarb(CPartData part)
        {
            // cMax starts at -1 and cMin at 99 so the first input replaces both. With no input at
            // all, CarbMax becomes -1 and the spread (-1 − 99 = −100) fails the test below,
            // leaving CarbDiffer as it was.
            double cMax = -1.0;
            double cMin = 99.0;
            double dbRatio = 0.0;
            double dbDiffer = 0.0;
            double dbSumCarb = 0.0;
            int nCountTested = 0; //算过碳化深度的测区数
            int nAreaCount = part.AreaCount;
            if (nAreaCount < 1)
                return;

            part.SetAreaModify(IsResultModify);
            //累加碳化深度
            for (int i = 0; i < nAreaCount; i++)
            {
                CAreaData area = part.GetArea(i);
                if (area.IsInputCarb)
                {
                    nCountTested++;
                    dbSumCarb += area.CarbAveVal;
                    if (area.CarbAveVal > cMax)
                        cMax = area.CarbAveVal;
                    if (area.CarbAveVal < cMin)
                        cMin = area.CarbAveVal;
                }
            }
            dbRatio = (double)nCountTested / (double)nAreaCount;
            dbDiffer = cMax - cMin;

            if (cMax >= -1.0)
                part.CarbMax = cMax;
            if (dbDiffer > -1.0)
                part.CarbDiffer = dbDiffer;
            part.PartEva = PartEvaluation.ByArea;
            part.CarbAve = -1; //按各测区计算
            part.CarbConclusion = "按各测区计算";
        }

        /// <summary>
        /// The rebound is first rounded to one decimal. Curve 0 (medium hammer) uses
        /// 0.02497·Rm^2.0108 and curve 1 (heavy hammer) uses 7.7·e^(0.04·Rm). Results below 10 or
        /// above 60 return the min or max mask instead of a number; otherwise the value is
        /// multiplied by a carbonation factor and rounded again.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            //平均回弹取整
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10.0f + 0.5001) / 10.0f;

            double val = 0.0;
            if (nIndex == 0)
                val = 0.02497 * Math.Pow(dbRm, 2.0108);
            else
                val = 7.7 * Math.Exp(0.04 * dbRm);

            if (val < 10.0)
            {
                val = CCurveTable.STRENGTH_MIN_MASK;
                return val;
            }
            else if (val > 60.0)
            {
                val = CCurveTable.STRENGTH_MAX_MASK;
                return val;
            }
            else
            {
                // Rows are picked by carbonation depth in steps of 0.5 and columns by the
                // uncorrected strength in steps of 10, per the index math below; row 0 is all 1.0,
                // so it leaves strength unchanged.
                double[,] dbRatio = new double[,]
                {
                    { 1.0 , 1.0,   1.0,  1.0 , 1.0   },
                    { 0.95, 0.94,  0.93, 0.92, 0.92   },
                    { 0.925,0.910, 0.895,0.880,0.87   },
                    { 0.90 ,0.88,  0.86, 0.84, 0.82   },
                    { 0.875, 0.85, 0.83, 0.81, 0.79   },
                    { 0.85,  0.82,  0.80, 0.78, 0.76   },
                    { 0.825,0.785,  0.765,0.745,0.745 },
                    { 0.80, 0.750, 0.73,  0.71, 0.71  },
                    { 0.775,0.740, 0.705, 0.68,  0.68  },
                    { 0.75, 0.730,  0.68, 0.65,  0.65  },
                    { 0.725,0.690,  0.640,0.615,0.615  },
                    { 0.70,  0.65,  0.60,  0.58,  0.58  }
                };
                // Depths under 1.0 fall on row 0 (0.7 gives 1−1 = 0, 0.3 gives −1, clamped to 0),
                // and depths from 6.0 up share row 11.
                int nCarbIndex = (int)(dbCarb / 0.5) - 1;
                if (nCarbIndex < 0)
                    nCarbIndex = 0;
                if (nCarbIndex > 11)
                    nCarbIndex = 11;
                // Strengths 10–19.9 use column 0 and anything from 50 up uses column 4. Example:
                // curve 1 with Rm 35.0 gives 7.7·e^1.4 ≈ 31.2, column 2; carbonation 1.2 gives row
                // 1, factor 0.93, so 31.2·0.93 ≈ 29.0.
                int mPaIndex = (int)(val / 10) - 1;
                if (mPaIndex < 0)
                    mPaIndex = 0;
                if (mPaIndex > 4)
                    mPaIndex = 4;
                val = val * dbRatio[nCarbIndex, mPaIndex];

                // Floor(x·10 + 0.5001)/10 rounds half up to one decimal; the extra 0.0001 catches
                // products such as 12.35·10 that land just below 123.5 in binary, so 12.35 still
                // becomes 12.4.
                if (_isResultModify)
                    val = GetGB8170ModifyVal(val);
                else
                    val = Math.Floor(val * 10.0f + 0.5001) / 10.0f;
                return val;
            }
        }

        #region 函数重载
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            // An out-of-range curve index is clamped to 0 or to the last curve, 1.
            if (part.CalMode < 0)
                part.CalMode = 0;
            if (part.CalMode >= GetCurveCount())
                part.CalMode = GetCurveCount() - 1;

            SetConclusion(part.CalMode);

            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;

            double dbVal = 0.0f;
            double dbSum = 0.0f;
            double dbSumSD = 0.0f;
            double dbMin = 1000.0f;
            double dbPartSD = 0.0f;
            double dbPartAve = 0.0f;
            double dbBanZhi = 0.0f;

            int nAreaCount = part.AreaCount;
            if (nAreaCount < 1)
                return;
            // CalPartCarb must come before the area loop because it sets part.PartEva and
            // part.CarbAve, which each CalAreaVal call receives.
            CalPartCarb(part);
            for (int i = 0; i < nAreaCount; i++)
            {
                CAreaData area = part.GetArea(i);
                CalAreaVal(area, part.PartEva, part.CarbAve, part.CalMode, part.IsPump);
                dbVal = area.AreaStrengthHS;
                dbSum += dbVal;
                dbSumSD += dbVal * dbVal;
                if (dbVal < dbMin)
                {
                    dbMin = dbVal;
                }
            }
            // For a member that is not effective, area values are already written but the member
            // average and deviation are not.
            if (part.IsEffective == false)
                return;
            part.PartMin = dbMin;
            dbPartAve = dbSum / (double)nAreaCount;
            if (_isResultModify)
                part.PartAve = GetGB8170ModifyVal(dbPartAve);
            else
                part.PartAve = Math.Floor(dbPartAve * 10.0f + 0.5001) / 10.0f;
            // Sum-of-squares form (Σx² − (Σx)²/n)/(n−1). Example with 60, 62, 64: Σx = 186, Σx² =
            // 11540, 186²/3 = 11532, so √(8/2) = 2.00. Abs keeps a tiny negative remainder from
            // float error out of Sqrt.
            dbSumSD -= dbSum * dbSum / (double)nAreaCount;
            dbPartSD = nAreaCount > 1 ? Math.Sqrt(Math.Abs(dbSumSD) / (double)(nAreaCount - 1)) : 0.0;

            // The ratio uses the unrounded deviation and average, e.g. 2.00/62.0 ≈ 0.03.
            dbBanZhi = dbPartSD / dbPartAve;
            if (_isResultModify)
            {
                part.PartSD = GetGB8170ModifyVal((double)(dbPartSD) * 10.0f) / 10.0f;
                part.BianYi = GetGB8170ModifyVal((double)(dbBanZhi) * 10.0f) / 10.0f;
            }
            else
            {
                part.PartSD = Math.Floor((double)(dbPartSD) * 100.0f + 0.5001) / 100.0f;
                part.BianYi = Math.Floor((double)(dbBanZhi) * 100.0f + 0.5001) / 100.0f;
            }

            // No estimated strength is derived under this code; the conclusion reports only
            // average, deviation and ratio.
            part.PartStren = 0.0f;

            part.PartConclusion = string.Format("构件强度平均值={0:N1}, 标准差={1:N2}, 变异系数={2:N2}",
                part.PartAve, part.PartSD, part.BianYi);
        }

        /// <summary>
        /// No test-side correction applies; 0.0 is returned for every reading and side.
        /// </summary>
        public override double GetTestSideModifyVal(double dbRm, int nTestSide, int nIndex = 0)
        {
            return 0.0;
        }

        public override int GetCurveCount()
        {
            return 2;
        }

        public override string GetCurveName(int nIndex)
        {
            if (nIndex == 0)
                return "中型回弹仪";
            else
                return "重型回弹仪";
        }
        #endregion
    }
}
