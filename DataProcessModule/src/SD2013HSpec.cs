/*
 * Implements one rebound-hammer specification on top of CSpecification. GetRecoverVal turns a
 * corrected mean rebound into a strength with one of two power curves, and replaces values outside
 * 60–80 MPa with the CCurveTable sentinels. CalPartVal clamps the part's curve index, rebuilds the
 * limit texts through SetConclusion, runs CalAreaVal on every area, then reduces the area
 * strengths to a mean, standard deviation and estimated value. CalBatchVal only reads the
 * AreaStrengthHS values that CalPartVal left on each area, so parts must be computed first. It
 * then repeatedly strips the most extreme value against thresholds from GetSDGLBS before
 * estimating. Each rounding step uses GetGB8170ModifyVal when _isResultModify is set and half-up
 * rounding to one decimal otherwise.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    /// <summary>
    /// 规程：DB37/T 2366-2013
    /// </summary>
    [Serializable]
    public class SD2013HSpec : CSpecification
    {
        /// <summary>
        /// Clears CurveTablses because strengths come from the formulas in GetRecoverVal rather
        /// than tables. It also hides the carbonation and pump options and sets the carbonation
        /// limit to 10.
        /// </summary>
        public SD2013HSpec()
        {
            _iD = "DB 37/T 2366-2013";

            _name = "回弹法检测混凝土抗压强度技术规程";
            _markName = "山东省高强标准：DB 37/T 2366-2013";

            CurveTablses.Clear();
            IsShowCarb = false;
            IsShowPump = false;
            HasCurve = false;

            _maxCarb = 10.0;
        }
        /// <summary>
        /// Returns an angle correction in tenths for an integer mean rebound and an angle code.
        /// Subtracting 20 makes a reading of 20 index 0. Codes 0 to 3 read nMV0 at offsets 0, 10,
        /// 20 and 40, and code 4 gives no correction. Codes 5 to 8 read nMV90 at offsets 30, 20, 10
        /// and 0, and any other code returns 0. A reading below 20 would give a negative index, so
        /// callers keep nRmVal at 20 or more.
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            nRmVal -= 20;

            int[] nMV0 = new int[]
            {
                -60,  -59,  -58,  -57,  -56,  -55,  -54,  -53,  -52,  -51,  -50,  -49,  -48,  -47,  -46,
                -45,  -44,  -43,  -42,  -41,  -40,  -40,  -39,  -39,  -38,  -38,  -37,  -37,  -36,  -36,
                -35,  -35,  -34,  -34,  -33,  -33,  -32,  -32,  -31,  -31,  -30,  -30,  -29,  -29,  -28,
                -28,  -27,  -27,  -26,  -26,  -25,  -25,  -24,  -24,  -23,  -23,  -22,  -22,  -21,  -21,
                -20,  -20,  -19,  -19,  -18,  -18,  -17,  -17,  -16,  -16,  -15,  -15,  -14,  -14,  -14,
                -13,  -13
            };

            int[] nMV90 = new int[]
            {
                 40,    40,   39,   39,   38,   38,   37,   37,   36,   36,   35,   35,   34,   34,   33,
                 33,    32,   32,   31,   31,   30,   30,   29,   29,   28,   28,   27,   27,   26,   26,
                 25,    25,   24,   24,   23,   23,   22,   22,   21,   21,   20,   20,   19,   19,   18,
                 18,    17,   17,   16,   16,   15,   15,   14,   14,   13,   13,   12,   12,   11,   11,
                 10,    10,   9,    9,     9,    8,    8
            };

            switch (nTestAngle)
            {
                case 0: //-90要+6 -45要+3 +45要-3 +90要-6

                    return nMV0[nRmVal];

                case 1://仰测加表代数据

                    return nMV0[nRmVal + 10];

                case 2:

                    return nMV0[nRmVal + 20];

                case 3://-45

                    return nMV0[nRmVal + 40];

                case 4://平测
                    return 0;

                case 5:

                    return nMV90[nRmVal + 30];

                case 6://+45度
                    return nMV90[nRmVal + 20];

                case 7:

                    return nMV90[nRmVal + 10];

                case 8://90

                    return nMV90[nRmVal];

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Clamps the mean rebound to 20–56 and reads the table row for its integer part. When the
        /// fraction is at least 0.1, it interpolates linearly toward the next row, and table tenths
        /// are scaled by 0.1. Example: Rm 20.5 with code 0 reads -60 and -59, giving -6.0 + 0.1 ×
        /// 0.5 = -5.95, which half-up rounding turns into -5.9.
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            if (dbRm < 20)
                dbRm = 20;
            if (dbRm > 56)
                dbRm = 56;

            double dbSuffix, dbVal1, dbVal2, dbVal, dbVal3;
            int nRmInt = (int)dbRm;

            dbSuffix = dbRm - nRmInt;
            dbVal1 = GetAngleModifyInTable(nRmInt, nTestAngle) * 0.1;

            // A fraction below 0.1 returns the lower row as is, unrounded, so 30.05 uses the
            // row-30 value.
            if (dbSuffix < 0.1)
                return dbVal1;

            dbVal2 = GetAngleModifyInTable(nRmInt + 1, nTestAngle) * 0.1;
            dbVal3 = dbVal2 - dbVal1;
            dbVal = dbVal3 * dbSuffix;

            // Both branches round the interpolated value; only the rounding rule differs.
            if (this.IsResultModify)
            {
                dbVal1 += dbVal;
                dbVal1 = GetGB8170ModifyVal(dbVal1);
                return dbVal1;
            }
            else
            {
                dbVal1 += dbVal;
                // Math.Floor(x*10+0.5001)/10 rounds half-up to one decimal. The extra 0.0001 lifts
                // a value such as 33.45, stored just below the half, to 33.5, while 33.44 gives
                // floor(334.9001) and stays 33.4.
                return Math.Floor(dbVal1 * 10 + 0.5001) / 10;
            }
        }
        /// <summary>
        /// Returns 0 for every reading and side, so the side table contributes nothing under this
        /// specification.
        /// </summary>
        protected override double GetTestSideModifyInTable(int nRm, int nTestSide, int nIndex = 0)
        {
            return 0;
        }

        /// <summary>
        /// Maps the corrected mean rebound to an area strength with curve 0 or 1, and any other
        /// index is clamped into that range. The rebound is rounded first so the curve sees the
        /// value that is reported. Results below 60 or above 80 come back as STRENGTH_MIN_MASK or
        /// STRENGTH_MAX_MASK, which the part and batch code test for instead of treating as
        /// strengths.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            if (nIndex < 0)
                nIndex = 0;
            if (nIndex > 1)
                nIndex = 1;

            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10 + 0.5001) / 10;

            double dbVal = 0;

            if (dbCarb < 0) dbCarb = 0; if (dbCarb > 10) dbCarb = 10;

            switch (nIndex)
            {
                case 0://山东高强曲线

                    // Example: Rm 50.0 gives 3.7661 × 50^0.7717 ≈ 77.09. That rounds to 77.1 and
                    // is kept because it lies within 60–80.
                    dbVal = 3.7661 * Math.Pow(dbRm, 0.7717);
                    break;

                case 1://青岛高强曲线
                    // With Rm 50.0 this curve gives 2.4 × 50^0.9 ≈ 81.2, so the same reading
                    // returns STRENGTH_MAX_MASK under this curve.
                    dbVal = 2.4 * Math.Pow(dbRm, 0.90);
                    break;

            }

            if (_isResultModify)
                dbVal = GetGB8170ModifyVal(dbVal);
            else
                dbVal = Math.Floor(dbVal * 10 + 0.5001) / 10;

            // The limits are checked after rounding, so on the half-up path 59.96 becomes 60.0 and
            // is accepted. The <60.0 and >80.0 texts in SetConclusion describe these same limits
            // and must change with them.
            if (dbVal < 60)
                return CCurveTable.STRENGTH_MIN_MASK;

            else if (dbVal > 80)
                return CCurveTable.STRENGTH_MAX_MASK;

            else
                return dbVal;
        }

        /// <summary>
        /// Computes one area's strengths and stores every intermediate on the area; areas that are
        /// not effective are left untouched. The curve index comes from CalPartVal after clamping.
        /// </summary>
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (!area.IsEffective) return;

            double dbRm = 0;
            double dbAngleMod = 0;
            double dbSideMod = 0;
            double dbPumpMod = 0;
            double dbVal = 0;
            double dbCarb = 0;
            int nSum = 0;

            // 16个回弹值
            List<int> rDatas = new List<int>();
            // Sorts the 16 readings and sums indexes 3 to 12, dropping the three lowest and three
            // highest. Ten remaining readings summing to 452 give a mean of 45.2.
            for (int i = 0; i < 16; i++)
            {
                rDatas.Add(area.GetRebondDataAt(i));
            }
            rDatas.Sort();
            for (int i = 3; i < 13; i++) nSum += rDatas[i];

            dbRm = nSum / 10.0;
            area.AveVal = dbRm;

            // No angle correction is applied under this specification: AngleModifyVal is stored as
            // 0 and the mean passes through unchanged.
            dbAngleMod = 0;
            area.AngleModifyVal = dbAngleMod;
            dbRm += dbAngleMod;

            // The side correction is looked up from the mean after the angle step and added to it.
            dbSideMod = GetTestSideModifyVal(dbRm, (int)area.SurState.side, nIndex);
            area.SideModifyVal = dbSideMod;
            dbRm += dbSideMod;

            // With one-area-one-smallest evaluation, each area uses its own mean carbonation
            // depth; otherwise every area uses the part-level value passed in.
            if (Eva == PartEvaluation.ONE_AREA_ONE_SMALLEST)
            {
                dbCarb = area.CarbAveVal;
            }
            else
            {
                dbCarb = dbPartCarb;
            }

            dbVal = GetRecoverVal(dbRm, dbCarb, nIndex);

            area.AreaStrength = dbVal;

            area.PumpModifyVal = 0;

            // A sentinel from GetRecoverVal is copied to AreaStrengthHS unchanged and the
            // correction below is skipped. Multiplying or adding would turn the marker into an
            // ordinary number that CalPartVal and CalBatchVal could no longer recognise.
            if (dbVal <= CCurveTable.STRENGTH_MIN_MASK || dbVal >= CCurveTable.STRENGTH_MAX_MASK)
            {
                dbPumpMod = dbVal;

                area.AreaStrengthHS = dbPumpMod;
                return;
            }

            // Mode 0 also resets XinModifyVal to 0. Mode 1 multiplies only by a set, positive
            // factor, and mode 2 adds any set value; CPartData.NullModify marks an unset factor.
            // Example: 65.0 with factor 1.05 in mode 1 gives 68.25, which is rounded to 68.3.
            switch (_nStengthModifyMode)
            {
                case 0:	//不需要修正
                    area.XinModifyVal = 0;
                    break;

                case CSpecification.MODIFY_MULITPLY:	//乘以修正系数
                    if (area.XinModifyVal != CPartData.NullModify
                        && area.XinModifyVal > 0)
                        dbVal *= area.XinModifyVal;
                    break;

                case CSpecification.MODIFY_ADD://加上修正系数

                    if (area.XinModifyVal
                        != CPartData.NullModify)
                        dbVal += area.XinModifyVal;
                    break;
            }

            dbPumpMod = dbVal;

            if (_isResultModify)
            {
                //小于50.12，就+0.1,否则就+0.15
                dbPumpMod = GetGB8170ModifyVal(dbPumpMod);
            }
            else
            {
                dbPumpMod = 0.1 * Math.Floor(dbPumpMod * 10 + 0.5001);
            }

            area.AreaStrengthHS = dbPumpMod;
        }

        /// <summary>
        /// Evaluates one part. It first computes every area, then either falls back to the minimum
        /// area strength or derives the mean, standard deviation, coefficient of variation and mean
        /// − 1.645·SD. Results and the conclusion text are written to the part.
        /// </summary>
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();

            double dbArea;
            double dbRestenth;
            double fSum = 0;
            double fPingFang = 0;
            double fMinVal = 1000;
            double fAve;
            double dbPartStandardDeviation = 0;
            double dbBianYi;

            bool bMaxOrMin = false;

            int count = part.AreaCount;
            if (count < 1)
                return;

            // The curve index comes from CalMode after clamping it to 0–1, and the clamped value
            // is written back to the part.
            if (part.CalMode < 0) part.CalMode = 0;
            if (part.CalMode > 1) part.CalMode = 1;
            int nIndex = part.CalMode;

            // SetConclusion must run before the limit texts are copied to the part, because it
            // fills _maxStrength and _minStrength.
            SetConclusion(nIndex);

            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;

            // Every area is recomputed here, so area results follow the current curve, carbonation
            // and correction settings. The loop keeps a running sum, a sum of squares and the
            // minimum of AreaStrengthHS.
            for (int i = 0; i < count; i++)
            {
                CAreaData areaItem = part.GetArea(i);
                CalAreaVal(areaItem, part.PartEva, part.CarbAve, nIndex, part.IsPump);

                dbRestenth = areaItem.AreaStrengthHS;
                if (dbRestenth == CCurveTable.STRENGTH_MAX_MASK
                    || dbRestenth == CCurveTable.STRENGTH_MIN_MASK)
                    bMaxOrMin = true;

                fSum += dbRestenth;
                fPingFang += dbRestenth * dbRestenth;

                if (dbRestenth < fMinVal) fMinVal = dbRestenth;
            }

            // Effectiveness is checked only after the areas are computed, so an ineffective part
            // still has its area values refreshed but gets no part result.
            if (!part.IsEffective)
                return;

            // If any area holds a sentinel, the part is not averaged and the estimate is the
            // smallest area value. When that smallest value is itself a sentinel, the matching
            // limit text replaces the number.
            if (bMaxOrMin)
            {
                part.PartSD = 0;
                part.PartAve = 0;
                part.PartStren = fMinVal; //推定值
                part.PartMin = fMinVal;
                part.BianYi = 0;
                if (fMinVal == CCurveTable.STRENGTH_MAX_MASK || fMinVal == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (fMinVal == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", fMinVal);
                }

                return;
            }

            part.PartMin = fMinVal;//部位测区中最小值
            fAve = fSum / count;

            if (_isResultModify)
            {
                part.PartAve = GetGB8170ModifyVal(fAve);
            }
            else
            {
                part.PartAve = Math.Floor(fAve * 10 + 0.5001) / 10;
            }

            // With fewer than 10 areas, no standard deviation is formed and the estimate is the
            // minimum area strength, while PartAve is still reported.
            if (count < 10)
            {
                part.PartSD = 0;
                part.PartStren = fMinVal; //推定值
                part.BianYi = 0;
                if (fMinVal == CCurveTable.STRENGTH_MAX_MASK || fMinVal == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (fMinVal == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", fMinVal);
                }
            }
            else
            {
                // Standard deviation from the running sums: sqrt((Σx² − (Σx)²/n)/(n − 1)).
                // Math.Abs stops rounding error that leaves the difference slightly negative from
                // making Math.Sqrt return NaN. The coefficient of variation is SD divided by the
                // raw mean.
                fPingFang -= fSum * fSum / count;
                dbPartStandardDeviation = Math.Sqrt(Math.Abs(fPingFang) / (count - 1));
                dbBianYi = dbPartStandardDeviation / fAve;

                if (_isResultModify)
                {
                    // SD and the coefficient of variation are kept to two decimals on the half-up
                    // path, unlike the one-decimal strengths.
                    part.PartSD = GetGB8170ModifyVal(dbPartStandardDeviation * 10) / 10;
                    part.BianYi = GetGB8170ModifyVal(dbBianYi * 10) / 10;
                }
                else
                {
                    part.PartSD = Math.Floor(dbPartStandardDeviation * 100 + 0.5001) / 100;
                    part.BianYi = Math.Floor(dbBianYi * 100 + 0.5001) / 100;
                }

                // When _isResultModify2 is set, the estimate is built from the rounded mean and SD
                // already stored on the part, which can shift the last digit.
                if (_isResultModify2)
                {
                    fAve = part.PartAve;
                    dbPartStandardDeviation = part.PartSD;
                }

                // Example: mean 65.0 and SD 2.00 give 65.0 − 3.29 = 61.71, reported as 61.7.
                dbArea = fAve - 1.645 * dbPartStandardDeviation;
                if (_isResultModify)
                {
                    part.PartStren = GetGB8170ModifyVal(dbArea); //部位推定值
                }
                else
                {
                    part.PartStren = Math.Floor(dbArea * 10 + 0.5001) / 10; //部位推定值
                }

                part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}",
                    part.PartStren, part.PartSD, part.PartAve, part.PartMin);
            }
        }
        

        #region "24个随机数字表的基数值"
        /// <summary>
        /// Returns a critical value for the outlier test in CalBatchVal, scaled by 1000. The sample
        /// size is shifted by 5 and clamped to 0–95, so sizes up to 5 share the first entry and
        /// sizes of 100 or more share the last. Type 1 reads TabA and any other type reads TabB;
        /// for 20 values the entries are 2709 and 3001.
        /// </summary>
        private int GetSDGLBS(int nCount, int m_nType)
        {
            int[] TabA = new int[]  //95
            {
	            1715,	1887,	2020,	2126,	2215,	2290,	2355,	2412,	2462,	2507,
                2549,	2585,	2620,	2651,	2681,	2709,	2733,	2758,	2781,	2802,
                2822,	2841,	2859,	2876,	2893,	2908,	2924,	2938,	2952,	2965,
                2979,	2991,	3003,	3014,	3025,	3036,	3046,	3057,	3067,	3075,
                3085,	3094,	3103,	3111,	3120,	3128,	3136,	3143,	3151,	3158,
                3166,	3172,	3180,	3186,	3193,	3199,	3205,	3212,	3218,	3224,
                3230,	3235,	3241,	3246,	3252,	3257,	3262,	3267,	3272,	3278,
                3282,	3287,	3291,	3297,	3301,	3305,	3309,	3315,	3319,	3323,
                3327,	3331,	3335,	3339,	3343,	3347,	3350,	3355,	3358,	3362,
                3365,	3369,	3372,	3377,	3380,	3383
            };

            int[] TabB = new int[]  //95
            {
		        1764,	1973,	2139,	2274,	2387,	2482,	2564,	2636,	2699,	2755,
                2806,	2852,	2894,	2932,	2968,	3001,	3031,	3060,	3087,	3112,
                3135,	3157,	3178,	3199,	3218,	3236,	3253,	3270,	3286,	3301,	
                3316,	3330,	3343,	3356,	3369,	3381,	3393,	3404,	3415,	3425,
                3435,	3445,	3455,	3464,	3474,	3483,	3491,	3500,	3507,	3516,
                3524,	3531,	3539,	3546,	3553,	3560,	3566,	3573,	3579,	3586,
                3592,	3598,	3605,	3610,	3617,	3622,	3627,	3633,	3638,	3643,
                3648,	3654,	3658,	3663,	3669,	3673,	3677,	3682,	3687,	3691,
                3695,	3699,	3704,	3708,	3712,	3716,	3720,	3725,	3728,	3732,
                3736,	3739,	3744,	3747,	3750,	3754
            };

            nCount -= 5;
            if (nCount < 0)
            {
                nCount = 0;
            }
            if (!(nCount < 96))
            {
                nCount = 95;
            }
            if (m_nType == 1)
            {
                return TabA[nCount];
            }
            else
            {
                return TabB[nCount];
            }
        }

        #endregion

        /// <summary>
        /// Estimates strength for a batch by pooling all areas of all parts, using the
        /// AreaStrengthHS values left by CalPartVal. It stops early with a message when the batch
        /// is empty, when any part is ineffective, or when a sentinel appears. Otherwise it removes
        /// outliers one at a time, then reports mean, standard deviation, minimum, coefficient of
        /// variation and estimated value.
        /// </summary>
        public override void CalBatchVal(CBatch batch)
        {
            batch.InitBatchConclusion();

            int nPartCount = batch.PartCount;

            if (nPartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
                return;
            }

            List<double> fListVal = new List<double>();
            List<double> fHighAbnormal = new List<double>();
            List<double> fLowAbnormal = new List<double>();

            double fAve, fPingFang, dbX1X2;
            double fMinVal = 1000;
            double fSum = 0;
            double fSDBZC = 0;
            double fMinTemp = 0;
            double dbS = 0;
            int i;
            bool bMinOrMax = false;
            double dbBatchMaxCarb = 0;				  // 批量最大碳化深度

            for (int j = 0; j < nPartCount; j++)
            {
                int nCount;
                CPartData partItem = batch.GetPart(j);
                nCount = partItem.AreaCount;
                double _fMinVal = 100;

                // One ineffective part aborts the whole batch: the results are zeroed and only the
                // carbonation maximum found so far is stored.
                if (!partItem.IsEffective)
                {
                    batch.BatchAve = 0;
                    batch.BatchMin = 0;
                    batch.BatchStandardDeviation = 0;
                    batch.BatchStrenVal = 0;
                    batch.AreaMaxCarb = dbBatchMaxCarb;
                    batch.BatchConclusion = "成员构件中存在无效的构件!";
                    return;
                }
                if (partItem.CarbMax > dbBatchMaxCarb)
                    dbBatchMaxCarb = partItem.CarbMax;

                // All area values go into fListVal for the outlier test. fMinVal tracks the
                // overall minimum before any removal, so BatchMin can later be a value the test
                // removed.
                for (int k = 0; k < nCount; k++)
                {
                    CAreaData area = partItem.GetArea(k);
                    double dbTemp = area.AreaStrengthHS;
                    if (dbTemp <= CCurveTable.STRENGTH_MIN_MASK
                        || dbTemp >= CCurveTable.STRENGTH_MAX_MASK)
                        bMinOrMax = true;

                    if (dbTemp < fMinVal)
                        fMinVal = dbTemp;

                    // _fMinVal starts at 100 and is reset for each part, and the per-part minima
                    // are summed into fMinTemp.
                    if (dbTemp < _fMinVal) _fMinVal = dbTemp;

                    fSum += dbTemp;
                    fSDBZC += dbTemp * dbTemp;
                    fListVal.Add(dbTemp);
                }
                fMinTemp += _fMinVal;
            }

            int m_nCalMode = batch.GetPart(0).CalMode;
            int nArea = batch.AreaCount;

            // Any sentinel skips the statistics and the estimate is the smallest value found.
            // CalConclusion follows the same rules as in CalPartVal, and BatchConclusion gets the
            // sentinel warning.
            if (bMinOrMax == true)
            {
                batch.BatchAve = 0;
                batch.BatchMin = fMinVal;
                batch.BatchStandardDeviation = 0;
                batch.BatchStrenVal = fMinVal; // 推定值为最小值
                batch.AreaMaxCarb = dbBatchMaxCarb;
                if (fMinVal == CCurveTable.STRENGTH_MAX_MASK || fMinVal == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (fMinVal == CCurveTable.STRENGTH_MIN_MASK)
                        batch.CalConclusion = _minConclusion;
                    else
                        batch.CalConclusion = _maxConclusion;
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", fMinVal);
                }

                batch.BatchConclusion = _batchConclusion;
                return;
            }

            batch.AreaMaxCarb = dbBatchMaxCarb;

            // Each pass sorts the remaining values, recomputes mean and SD from fSum and fSDBZC,
            // and tests whichever end lies farther from the mean. The distance-to-SD ratio is
            // compared with the larger TabB limit first and the TabA limit second. A value beyond
            // TabB goes only to fLowAbnormal, and one between the two limits goes to
            // fHighAbnormal. The loop ends when the extreme passes both tests.
            while (true)	// 无限次剔除异常值
            {
                fListVal.Sort();
                int nSum = fListVal.Count;
                fAve = fSum / nSum;
                fPingFang = fSDBZC - fSum * fSum / nSum;

                // If all remaining values are equal, both the distance and SD are 0 and the ratio
                // is NaN. NaN fails both comparisons, so the loop ends.
                dbS = Math.Sqrt(Math.Abs(fPingFang) / (nSum - 1));
                double dbL = (fListVal[nSum - 1] - fAve);

                double dbX;
                double dbY = fAve - fListVal[0];

                dbX1X2 = dbL > dbY ? dbL : dbY;

                int Index = dbL > dbY ? nSum - 1 : 0;

                dbX = dbX1X2 / dbS;

                // Example with 20 values, mean 40.0 and SD 3.0: a low extreme of 31.4 gives
                // 8.6/3.0 ≈ 2.87. That is above 0.001 × 2709 = 2.709 but not above 3.001, so it
                // moves to fHighAbnormal.
                double d04dBS = 0.001 * GetSDGLBS(nSum, 2);
                if (dbX > d04dBS)
                {
                    int nCount = fLowAbnormal.Count;
                    // fSDBZC briefly holds the removed value. It is rebuilt from the remaining
                    // list right after, so that recomputation must follow every removal.
                    fSDBZC = fListVal[Index];
                    fLowAbnormal.Insert(nCount, fSDBZC);
                    fListVal.RemoveAt(Index);		//删除该数据
                }
                else
                {
                    double d01dbs = 0.001 * GetSDGLBS(nSum, 1);
                    if (dbX > d01dbs)
                    {
                        int nCount = fHighAbnormal.Count;
                        fSDBZC = fListVal[Index];
                        fHighAbnormal.Insert(nCount, fSDBZC);
                        fListVal.RemoveAt(Index);		//删除该数据
                    }
                    else
                        break;
                }

                fSum = 0;
                fSDBZC = 0;
                for (i = 0; i < fListVal.Count; i++)
                {
                    double dbT = fListVal[i];
                    fSum += dbT;
                    fSDBZC += dbT * dbT;
                }
            }

            // fLowAbnormal is written after the 高度异常数据 label and fHighAbnormal after the 异常数据
            // label. Each label is followed by its count and then the values to one decimal,
            // joined by 、.
            string pHigh = null, pLow = null;

            if (fLowAbnormal.Count > 0)
            {
                pHigh = "高度异常数据:" + fLowAbnormal.Count.ToString();

                for (i = 0; i < fLowAbnormal.Count; ++i)
                {
                    if (i < fLowAbnormal.Count - 1)
                    {
                        pLow = string.Format("{0:N1}、", fLowAbnormal[i]);
                        pHigh += pLow;
                    }
                    else
                    {
                        pLow = string.Format("{0:N1}", fLowAbnormal[i]);
                        pHigh += pLow;
                    }
                }
            }

            if (fHighAbnormal.Count > 0)
            {
                pLow = "  异常数据:" + fHighAbnormal.Count.ToString();
                pHigh += pLow;

                for (i = 0; i < fHighAbnormal.Count; ++i)
                {
                    if (i < fHighAbnormal.Count - 1)
                    {
                        pLow = string.Format("{0:N1}、", fHighAbnormal[i]);
                        pHigh += pLow;
                    }
                    else
                    {
                        pLow = string.Format("{0:N1}", fHighAbnormal[i]);
                        pHigh += pLow;
                    }
                }
            }

            // With no removals the text states that there are no abnormal values.
            if (string.IsNullOrEmpty(pHigh))
            {
                pHigh = " 无异常数据！";
            }

            // The mean is taken over the values left after removal, while fMinVal still covers all
            // areas.
            fAve = fSum / fListVal.Count;

            // Fewer than 10 areas in the batch gives only the warning text; this method then fills
            // none of the statistics.
            if (nArea < 10)
            {
                batch.BatchConclusion = "批量成员构件少于规程要求,测区数量应不少于10个！";
            }
            else
            {
                batch.BatchConclusion = "计算结论有效  " + pHigh;

                // The coefficient of variation uses the raw SD and mean from the last pass and
                // appears only in the conclusion text.
                double dbBatchXS = dbS / fAve;

                if (_isResultModify)
                {
                    batch.BatchStandardDeviation = GetGB8170ModifyVal(dbS * 10) / 10;
                    batch.BatchAve = GetGB8170ModifyVal(fAve);
                    batch.BatchMin = GetGB8170ModifyVal(fMinVal);
                    fMinTemp = GetGB8170ModifyVal(fMinTemp);
                }
                else
                {
                    batch.BatchStandardDeviation = Math.Floor(dbS * 100 + 0.5001) / 100;
                    batch.BatchAve = Math.Floor(fAve * 10 + 0.5001) / 10;
                    batch.BatchMin = Math.Floor(fMinVal * 10 + 0.5001) / 10;
                    fMinTemp = Math.Floor(fMinTemp * 10 + 0.5001) / 10;
                }

                // With _isResultModify2, the estimate uses the rounded BatchAve and
                // BatchStandardDeviation, as CalPartVal does.
                if (_isResultModify2)
                    dbX1X2 = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
                else
                    dbX1X2 = fAve - 1.645 * dbS;//1.645=(0.05)

                if (_isResultModify)
                    batch.BatchStrenVal = GetGB8170ModifyVal(dbX1X2);
                else
                    batch.BatchStrenVal = Math.Floor(dbX1X2 * 10 + 0.5001) / 10;

                batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)  标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}  变异系数 = {4:N2}",
                    batch.BatchStrenVal, batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin, dbBatchXS);
            }
        }

        /// <summary>
        /// Two curves, matching the 0–1 range that GetRecoverVal and CalPartVal clamp the index to.
        /// </summary>
        public override int GetCurveCount()
        {
            return 2;
        }
        public override string GetCurveName(int nIndex)
        {
            switch (nIndex)
            {
                case 0:
                    return "山东高强曲线";
                case 1:
                    return "青岛高强曲线";
            }
            return "";
        }
        /// <summary>
        /// The index is ignored because both curves share the 60–80 limits checked in
        /// GetRecoverVal. These texts are what CalPartVal and CalBatchVal show when a sentinel
        /// occurs.
        /// </summary>
        public override void SetConclusion(int index)
        {
            _maxStrength = ">80.0";
            _minStrength = "<60.0";
            _minConclusion = "推定值" + _minStrength + "(MPa), 按最小值推定";
            _maxConclusion = "推定值" + _maxStrength + "(MPa), 按最小值推定";
            _batchConclusion = "测区中存在推定值" + _minStrength + "MPa或者" + _maxStrength + "MPa情况!";
        }
    }
}
