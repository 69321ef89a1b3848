/*
 * Implements the waterway rebound-hammer rules as a CSpecification subclass. It has a single
 * built-in strength formula and no curve tables. CalPartVal drives the work: it computes the
 * part's carbonation, then calls CalAreaVal for each test area. CalAreaVal averages the middle ten
 * readings, adds the interpolated angle correction from GetAngleModifyVal and
 * GetAngleModifyInTable, and converts the result to strength through GetRecoverVal and
 * GetSubCurveModify. CalBatchVal only reads the AreaStrengthHS values that CalPartVal left on each
 * area, so parts must be calculated before their batch. The flags _isResultModify and
 * _isResultModify2 choose the rounding at every step.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    [Serializable()]
    public class SY1998Spec : CSpecification
    {
        /// <summary>
        /// Clearing the curve tables and setting HasCurve to false leaves strength entirely to the
        /// fixed formula in GetRecoverVal.
        /// </summary>
        public SY1998Spec()
        {
            _iD = "JTJ270-1998";
            _markName = "水运：JTJ270-1998";
            _name = "水运工程混凝土试验规程";
            this.HasCurve = false;
            this.CurveTablses.Clear();
        }

        /// <summary>
        /// Returns the angle correction in rebound units by linear interpolation between
        /// whole-number table rows, whose entries are tenths. Example at angle code 0 with dbRm
        /// 35.4: v is 35 and R is 0.4, the rows give k = -4.5 and e = -4.4, R1 = 0.1 × 0.4 = 0.04,
        /// and k = -4.46, which rounds to -4.5.
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            // Clamping keeps v within the table rows 20 to 50; dbRm is a value parameter, so the
            // caller's average is unchanged.
            if (dbRm < 20.0)
            {
                dbRm = 20.0;
            }
            if (dbRm > 50.0)
            {
                dbRm = 50.0;
            }
            double R, R1, k, e;
            int v;

            v = (int)dbRm;
            R = dbRm - v;

            // 获取修正量
            k = GetAngleModifyInTable(v, nTestAngle) * 0.1;

            // Fractions below 0.1 use the lower row as is. This also keeps v + 1 at 50 or less,
            // since a clamped 50 has no fraction.
            if (R < 0.1)
                return k;

            e = GetAngleModifyInTable(v + 1, nTestAngle) * 0.1;
            R1 = (e - k) * R;
            // Both branches add the same interpolated step and differ only in how the result is
            // rounded to one decimal.
            if (IsResultModify)
            {
                k += R1;
                k = CSpecification.GetGB8170ModifyVal(k);
                return k;
            }
            else
            {
                k += R1;
                // Floor(x·10 + 0.5001)/10 rounds to one decimal with halves going up. For -4.46 it
                // gives -44.6 + 0.5001 = -44.0999, floored to -45, so -4.5.
                return Math.Floor(k * 10.0 + 0.5001) / 10.0;
            }
        }

        /// <summary>
        /// Looks up a correction in tenths for a whole rebound value and an angle code. Codes 0 to
        /// 3 read ok1 and codes 5 to 8 read ok2, each at its own starting offset, so the single row
        /// index nRmVal - 20 serves every angle. Code 4 and any unknown code give 0. Example:
        /// rebound 35 at code 2 reads ok1[15 + 20].
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            int[] ok1 = new int[]{-60, -59, -58, -57, -56, -55, -54, -53, 
                               -52, -51, -50, -49, -48, -47, -46, -45, 
                               -44, -43, -42, -41, -40, -40, -39, -39, 
                               -38, -38, -37, -37, -36, -36, -35, -35, 
                               -34, -34, -33, -33, -32, -32, -31, -31,
                               -30, -30, -29, -29, -28, -28, -27, -27,
                               -26, -26, -25, -25, -24, -24, -23, -23,
                               -22, -22, -21, -21, -20, -20, -19, -19,
                               -18, -18, -17, -17, -16, -16, -15, -15,
                               -14, -14, -14, -13, -13};
            int[] ok2 = new int[]{40, 40, 39, 39, 38, 38, 37, 37,
                               36, 36, 35, 35, 34, 34, 33, 33,
                               32, 32, 31, 31, 30, 30, 29, 29,
                               28, 28, 27, 27, 26, 26, 25, 25,
                               24, 24, 23, 23, 22, 22, 21, 21,
                               20, 20, 19, 19, 18, 18, 17, 17, 
                               16, 16, 15, 15, 14, 14, 13, 13, 
                               12, 12, 11, 11, 10, 10, 9, 9, 
                               9, 8, 8 };
            // Precondition: nRmVal is 20 to 50, as GetAngleModifyVal guarantees. The largest
            // offsets, 40 into ok1 and 30 into ok2, still stay inside the arrays at 50.
            nRmVal -= 20;
            switch (nTestAngle)
            {
                case 0:
                    return ok1[nRmVal];
                case 1:
                    return ok1[nRmVal + 10];
                case 2:
                    return ok1[nRmVal + 20];
                case 3:
                    return ok1[nRmVal + 40];
                case 4:
                    return 0;
                case 5:
                    return ok2[nRmVal + 30];
                case 6:
                    return ok2[nRmVal + 20];
                case 7:
                    return ok2[nRmVal + 10];
                case 8:
                    return ok2[nRmVal];
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts a corrected rebound value and a carbonation depth into area strength with the
        /// power curve 0.02497·R^2.0108, scaled by the factor from GetSubCurveModify. Example: R
        /// 35.0 gives about 31.8; at depth 1.0 a strength above 30 takes factor 0.93, giving 29.56,
        /// reported as 29.6.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            if (this._isResultModify)
                dbRm = CSpecification.GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10.0 + 0.5001) / 10.0;

            // Depth is limited to 1.0 through 10.0, so nCurve, the depth times ten truncated, lies
            // between 10 and 100.
            if (dbCarb <= 1.0)
                dbCarb = 1.0;

            if (dbCarb >= 10.0)
                dbCarb = 10.0;

            int nCurve = (int)(dbCarb * 10);
            double dbStrength = 0.02497 * Math.Pow(dbRm, 2.0108);
            double md2 = GetSubCurveModify(dbStrength, nCurve);
            dbStrength *= md2;

            // Strengths outside 10 to 50 are replaced by the mask sentinels and returned
            // unrounded; the part and batch calculations compare against the exact sentinel
            // values. A factor of 0.0, which is returned for base strengths of 10 or less, always
            // ends here as the minimum mask.
            if (dbStrength > 50.0 || dbStrength < 10.0)
            {
                if (dbStrength > 50.0)
                    dbStrength = CCurveTable.STRENGTH_MAX_MASK;
                else
                    dbStrength = CCurveTable.STRENGTH_MIN_MASK;
                return dbStrength;
            }

            if (this._isResultModify)
                dbStrength = CSpecification.GetGB8170ModifyVal(dbStrength);
            else
                dbStrength = Math.Floor(dbStrength * 10.0 + 0.5001) / 10.0;

            return dbStrength;
        }

        /// <summary>
        /// Fills AveVal, AngleModifyVal, AreaStrength and AreaStrengthHS for one effective area;
        /// ineffective areas are left untouched. No side correction is applied in this
        /// specification.
        /// </summary>
        public override void CalAreaVal(CAreaData area, DataModule.PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (!area.IsEffective)
                return;

            double d1 = 0.0;
            double md1 = 0.0;
            double md2 = 0.0;
            double md3 = 0.0;
            double md4 = 0.0;
            int ntemp = 0;

            // 计算统计量
            List<int> dataList = new List<int>();
            // Reads 16 readings and sorts them. Only positions 3 to 12 are summed, which drops the
            // three lowest and three highest before the remaining ten are averaged.
            for (int i = 0; i < 16; i++)
            {
                dataList.Add(area.GetRebondDataAt(i));
            }
            dataList.Sort();
            for (int i = 3; i < 13; i++)
                ntemp += dataList[i];
            d1 = ntemp * 1.0 / 10.0;
            area.AveVal = d1;

            // 角度修正
            md1 = GetAngleModifyVal(d1, (int)area.SurState.angle);
            area.AngleModifyVal = md1;

            md4 = area.AveVal;

            // 角度测试侧修正后
            d1 = md4 + md1;

            // Per-area evaluation uses the area's own mean carbonation. Any other mode uses the
            // part value passed in, which CalPartVal computes through CalPartCarb beforehand.
            if (Eva == DataModule.PartEvaluation.cptByArea)
            {
                md3 = area.CarbAveVal;
            }
            else
            {
                md3 = dbPartCarb;
            }

            md2 = GetRecoverVal(d1, md3, nIndex);
            area.AreaStrength = md2;

            // Sentinel strengths bypass the XinModifyVal correction and the rounding, so they stay
            // exactly equal to the mask values.
            if (md2 <= CCurveTable.STRENGTH_MIN_MASK || md2 >= CCurveTable.STRENGTH_MAX_MASK)
            {
                md4 = md2;
                area.AreaStrengthHS = md4;
            }
            else
            {
                // XinModifyVal is applied as a factor or as an offset, depending on
                // _nStengthModifyMode; NullModify means nothing is applied. Example: multiply mode
                // with 0.95 turns 29.6 into 28.12, stored as 28.1. AreaStrength keeps the
                // uncorrected value.
                switch (_nStengthModifyMode)
                {
                    case CSpecification.MODIFY_MULITPLY:
                        if (area.XinModifyVal != CPartData.NullModify)
                            md2 = md2 * area.XinModifyVal;
                        break;
                    case CSpecification.MODIFY_ADD:
                        if (area.XinModifyVal != CPartData.NullModify)
                            md2 = md2 + area.XinModifyVal;
                        break;
                }
                // 入库时要修改后的强度
                md4 = md2;
                if (this._isResultModify)
                {
                    md4 = CSpecification.GetGB8170ModifyVal(md4);
                }
                else
                {
                    md4 = 0.1 * Math.Floor(md4 * 10.0 + 0.5001);
                }
                area.AreaStrengthHS = md4;
            }
        }

        public override int GetCurveCount()
        {
            return 1;
        }

        public override string GetCurveName(int nIndex)
        {
            return "水运";
        }

        /// <summary>
        /// Computes a part's minimum, mean, standard deviation and estimated strength from its
        /// areas, and writes a one-line conclusion. A part with a sentinel area or fewer than 10
        /// areas is estimated by its minimum area strength; otherwise the estimate is mean − 1.645
        /// × standard deviation.
        /// </summary>
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            // There is only one curve, so CalMode always ends as 0.
            if (part.CalMode < 0)
                part.CalMode = 0;

            if (part.CalMode >= this.GetCurveCount())
                part.CalMode = this.GetCurveCount() - 1;

            SetConclusion(part.CalMode);
            part.csMaxStrength = ">50.0";
            part.csMinStrength = "<10.0";

            double md1 = 0.0;
            double md2 = 0.0;
            double md3 = 0.0;
            double md4 = 1000.0;
            double d1, d2, m1;
            double md5 = 0.0;
            double md6 = 0.0;
            double md7 = 0.0;
            bool md8 = false;

            int nTemp = part.AreaCount;
            if (nTemp < 1)
                return;

            // 碳化深度
            CalPartCarb(part);

            // CalPartCarb must run before this loop, because CalAreaVal reads part.CarbAve. The
            // loop accumulates the sum (md2), the sum of squares (md3) and the minimum (md4,
            // starting at 1000) of AreaStrengthHS; md8 records whether any area holds a sentinel.
            for (int i = 0; i < nTemp; i++)
            {
                CAreaData area = part.GetArea(i);

                int nidex = 0;
                if (part.IsPump)
                    nidex = 1;
                CalAreaVal(area, part.PartEva, part.CarbAve, nidex, part.IsPump);
                d2 = area.AreaStrengthHS;
                if (d2 == CCurveTable.STRENGTH_MAX_MASK || d2 == CCurveTable.STRENGTH_MIN_MASK)
                    md8 = true;
                md2 += d2;
                md3 += d2 * d2;

                if (d2 < md4)
                    md4 = d2;
            }

            // Effectiveness is checked only after the areas have been calculated, so area results
            // are written even for a part that returns here.
            if (!part.IsEffective)
                return;

            // With a sentinel present, mean and deviation are set to 0 and the minimum becomes the
            // estimate; the wording depends on whether that minimum is itself a sentinel.
            if (md8)
            {
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = md4;
                part.PartMin = md4;
                if (md4 == CCurveTable.STRENGTH_MAX_MASK || md4 == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (md4 == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = "推定值<10.0(MPa)";
                    else
                        part.PartConclusion = "推定值>50.0(MPa)";
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", md4);
                }
                return;
            }

            part.PartMin = md4;

            // d1 keeps the unrounded mean for the estimate unless _isResultModify2 replaces it
            // with the rounded PartAve.
            d1 = md2 / nTemp;
            if (this._isResultModify)
            {
                part.PartAve = CSpecification.GetGB8170ModifyVal(d1);
            }
            else
            {
                part.PartAve = Math.Floor(d1 * 10.0 + 0.5001) / 10.0;
            }

            if (nTemp < 10)
            {
                part.PartSD = 0.0;
                part.PartStren = md4;

                if (md4 == CCurveTable.STRENGTH_MAX_MASK || md4 == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (md4 == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = "推定值<10.0(MPa)";
                    else
                        part.PartConclusion = "推定值>50.0(MPa)";
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", md4);
                }
                return;
            }

            // Sample standard deviation from running sums: variance = (Σx² − (Σx)²/n)/(n − 1).
            // Math.Abs absorbs a tiny negative value from floating-point cancellation when all
            // strengths are equal. Example: 30, 32 and 34 give Σx = 96 and Σx² = 3080; 3080 − 3072
            // = 8, 8/2 = 4, so SD = 2.0.
            md3 -= md2 * md2 / nTemp;
            md3 = Math.Abs(md3) / (nTemp - 1);
            md3 = Math.Sqrt(md3);

            if (this._isResultModify)
            {
                // The deviation goes through GetGB8170ModifyVal at ten times its size and is
                // scaled back. The other branch rounds directly to two decimals.
                part.PartSD = CSpecification.GetGB8170ModifyVal(md3 * 10) / 10;
            }
            else
            {
                part.PartSD = Math.Floor(md3 * 100.0 + 0.5001) / 100.0;
            }

            // With _isResultModify2 the estimate uses the rounded mean and deviation, so the
            // reported figures reproduce it exactly; otherwise the unrounded values are used.
            if (this._isResultModify2)
            {
                d1 = part.PartAve;
                md3 = part.PartSD;
            }

            // The estimate lies 1.645 deviations below the mean. Example: mean 30.0 and SD 2.50
            // give 30.0 − 4.1125 = 25.8875, reported as 25.9.
            m1 = d1 - 1.645 * md3;
            if (this._isResultModify)
            {
                part.PartStren = CSpecification.GetGB8170ModifyVal(m1);
            }
            else
            {
                part.PartStren = Math.Floor(m1 * 10.0 + 0.5001) / 10.0;
            }

            part.PartConclusion = string.Format(" 标准差={0:N2}, 平均值/最小值={1:N1}/{2:N1}",
                part.PartSD, part.PartAve, part.PartMin);
        }

        /// <summary>
        /// Pools the AreaStrengthHS of every area in every part into a batch mean, deviation,
        /// minimum and estimate, then judges whether a batch estimate is acceptable. It only reads
        /// area results, so each part must already have been calculated.
        /// </summary>
        public override void CalBatchVal(CBatch batch)
        {
            batch.InitBatchConclusion();
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
                return;
            }

            double fSum = 0.0;
            double f2Sum = 0.0;
            double fMin = 1000.0;
            double fAverge = 0.0;
            double fSD, fStrength, fBatchAverage;
            bool bMaxFlag = false;
            double maxCarb = -1;

            int testParts = batch.PartCount;
            for (int i = 0; i < testParts; ++i)
            {
                CPartData part = batch.GetPart(i);
                double fTemp = 100.0;

                // A single ineffective part stops the whole batch with zeroed results.
                if (!part.IsEffective)
                {
                    batch.BatchAve = 0.0;
                    batch.BatchMin = 0.0;
                    batch.BatchStandardDeviation = 0.0;
                    batch.BatchStrenVal = 0;
                    batch.AreaMaxCarb = maxCarb;
                    batch.BatchConclusion = "成员构件中存在无效的构件!";
                    batch.CalConclusion = null;
                    return;
                }

                // maxCarb starts at -1 and ends as the largest CarbMax of any part. It is stored
                // on every path past this check.
                if (part.CarbMax > maxCarb)
                    maxCarb = part.CarbMax;

                int testAreas = part.AreaCount;
                for (int j = 0; j < testAreas; j++)
                {
                    CAreaData area = part.GetArea(j);
                    double fTemp1 = area.AreaStrengthHS;
                    if (fTemp1 <= CCurveTable.STRENGTH_MIN_MASK || fTemp1 >= CCurveTable.STRENGTH_MAX_MASK)
                        bMaxFlag = true;
                    if (fTemp1 < fMin)
                        fMin = fTemp1;
                    if (fTemp1 < fTemp)
                        fTemp = fTemp1;

                    fSum += fTemp1;
                    f2Sum += fTemp1 * fTemp1;

                }
                fAverge += fTemp;
            }

            // The pooled mean and deviation divide by batch.AreaCount.
            int testSum = batch.AreaCount;
            if (testParts > 0)
                fAverge /= testParts;

            // One sentinel area anywhere makes the overall minimum the batch estimate, with mean
            // and deviation set to 0.
            if (bMaxFlag)
            {
                batch.BatchAve = 0.0;
                batch.BatchMin = fMin;
                batch.BatchStandardDeviation = 0.0;
                batch.BatchStrenVal = fMin;
                batch.AreaMaxCarb = maxCarb;

                if (fMin == CCurveTable.STRENGTH_MAX_MASK || fMin == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (fMin == CCurveTable.STRENGTH_MIN_MASK)
                        batch.CalConclusion = "推定值 < 10(MPa),按最小值推定!";
                    else
                        batch.CalConclusion = "推定值 > 50(MPa),按最小值推定!";
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", fMin);
                }

                batch.BatchConclusion = "测区中存在推定值<10MPa或者>50MPa情况!";
                return;
            }
            batch.AreaMaxCarb = maxCarb;
            // The pooled mean is rounded to one decimal. Example: 1265 over 40 areas gives 31.625;
            // 316.25 + 0.5001 floors to 316, so 31.6.
            fBatchAverage = Math.Floor(10 * fSum / testSum + 0.5001) * 0.1;

            f2Sum -= fSum * fSum / testSum;
            // Uses the same running-sum deviation as CalPartVal, rounded to two decimals before
            // the mode-specific rounding below.
            fSD = testSum > 1 ? Math.Sqrt(Math.Abs(f2Sum) / (testSum - 1)) : 0.0;
            fSD = Math.Floor(100 * fSD + 0.5001) / 100.0;

            if (this._isResultModify)
            {
                batch.BatchStandardDeviation = CSpecification.GetGB8170ModifyVal(10.0 * fSD) / 10.0;
                batch.BatchAve = CSpecification.GetGB8170ModifyVal(fBatchAverage);
                batch.BatchMin = CSpecification.GetGB8170ModifyVal(fMin);
                fAverge = CSpecification.GetGB8170ModifyVal(fAverge);
            }
            else
            {
                batch.BatchStandardDeviation = Math.Floor(100.0 * fSD + 0.5001) / 100.0;
                batch.BatchAve = Math.Floor(fBatchAverage * 10.0 + 0.5001) / 10.0;
                batch.BatchMin = Math.Floor(fMin * 10.0 + 0.5001) / 10.0;
                fAverge = Math.Floor(fAverge * 10.0 + 0.5001) / 10.0;
            }

            // _isResultModify2 chooses between the stored rounded figures and the one-decimal mean
            // with the two-decimal deviation.
            if (this._isResultModify2)
                fStrength = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
            else
                fStrength = fBatchAverage - 1.645 * fSD;

            if (this._isResultModify)
                batch.BatchStrenVal = CSpecification.GetGB8170ModifyVal(fStrength);
            else
                batch.BatchStrenVal = Math.Floor(fStrength * 10.0 + 0.5001) / 10.0;

            batch.CalConclusion = string.Format("标准差 = {0:N2}  平均值/最小值 = {1:N1}/{2:N1}",
                batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin);

            // With fewer than 10 parts the figures are still written, but the conclusion reports
            // the batch as too small and the deviation checks are skipped.
            if (batch.PartCount < 10)
            {
                batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                return;
            }

            // Validity bands: a mean below 25 with deviation above 4.50, or a mean from 25 to 50
            // with deviation above 5.50, calls for testing parts individually.
            if (batch.BatchStandardDeviation > 4.50 && batch.BatchAve < 25.0)
                batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
            else
            {
                if (batch.BatchAve >= 25.0 && batch.BatchAve <= 50.0 && batch.BatchStandardDeviation > 5.50)
                    batch.BatchConclusion = "批量强度平均值在25.0MPa～50.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                else
                    batch.BatchConclusion = "计算结论有效!";
            }
        }

        /// <summary>
        /// Returns the carbonation factor for a base strength (passed as nRmVal) and a depth key
        /// nCurve, which is depth × 10. The table has four rows of 11 columns. Rows are strength
        /// bands 10–20, 20–30, 30–40 and 40–50, each including its upper bound. Columns are depth
        /// keys 10, 15, … 60. Strengths above 50 get 1.0, and 10 or less get 0.0.
        /// </summary>
        private double GetSubCurveModify(double nRmVal, int nCurve)
        {
            double[] md1 = new double[]{
                0.95, 0.925, 0.90, 0.875, 0.85, 0.825, 0.80, 0.775, 0.75, 0.725, 0.70, //10
                0.94, 0.91, 0.88, 0.85, 0.82, 0.785, 0.75, 0.74, 0.73, 0.69, 0.65, //22
                0.93, 0.895, 0.86, 0.83, 0.80, 0.765, 0.73, 0.705, 0.68, 0.64, 0.60, //34
                0.92, 0.88, 0.84, 0.81, 0.78, 0.745, 0.71, 0.68, 0.65, 0.615, 0.58 //46
            };
            if (nCurve < 10)
                return 1.0;

            int nIndex = 0;

            // Example: depth 2.5 gives key 25 and column 3; with a base strength of 35 the factor
            // is md1[22 + 3] = 0.83.
            switch (nCurve)
            {
                case 10:
                    nIndex = 0;
                    break;
                case 15:
                    nIndex = 1;
                    break;
                case 20:
                    nIndex = 2;
                    break;
                case 25:
                    nIndex = 3;
                    break;
                case 30:
                    nIndex = 4;
                    break;
                case 35:
                    nIndex = 5;
                    break;
                case 40:
                    nIndex = 6;
                    break;
                case 45:
                    nIndex = 7;
                    break;
                case 50:
                    nIndex = 8;
                    break;
                case 55:
                    nIndex = 9;
                    break;
                case 60:
                    nIndex = 10;
                    break;
                default:
                    nIndex = 10;
                    break;
            }

            if (nRmVal > 50.0)
                return 1.0;
            else if (nRmVal > 40.0)
            {
                return md1[33 + nIndex];
            }
            else if (nRmVal > 30.0)
            {
                return md1[22 + nIndex];
            }
            else if (nRmVal > 20.0)
            {
                return md1[11 + nIndex];
            }
            else if (nRmVal > 10.0)
            {
                return md1[nIndex];
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Returns the mark name written with a long dash where _markName has a hyphen.
        /// </summary>
        public override string[] GetOldMarkNames()
        {
            string[] names = new string[1];
            names[0] = "水运：JTJ270—1998";
            return names;
        }
    }
}
