/*
 * Starts with its identity strings set and no curve tables, and estimates one compressive strength
 * for a part from its test areas. CalPartVal clamps the part's curve index and refreshes the
 * inherited out-of-range conclusion strings for that curve. It then runs CalPartCarb to fix how
 * carbonation is applied, and scores every area through the base CalAreaVal. The running sum, sum
 * of squares and minimum of the area strengths give either a minimum-based estimate or the mean
 * minus 1.645 standard deviations. Rounding follows the inherited _isResultModify and
 * _isResultModify2 flags.
 */
namespace DataProcessModule
{
    using DataModule;
    using System;

    [Serializable]
    public class CQ2006Spec : CSpecification
    {
        /// <summary>
        /// The base constructor has already set the default conclusion strings and flags. Only the
        /// identity strings change here, and the curve list is emptied so the specification holds
        /// no curve until AddCurveTable or LoadFile supplies one.
        /// </summary>
        public CQ2006Spec()
        {
            this._iD = "DBJ50—057—2006";
            this._markName = "重庆市标准：DBJ50—057—2006";
            this._name = "回弹法检测混凝土抗压强度技术规程";
            this.CurveTablses.Clear();
        }

        /// <summary>
        /// Writes every result into the part (PartAve, PartSD, PartMin, PartStren, PartConclusion)
        /// and into each area's stored values; nothing is returned.
        /// </summary>
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            // Out-of-range curve indices are pulled into the list's bounds and written back to the
            // part, so CalMode 5 with three curves becomes 2 for this call and for later ones.
            if (part.CalMode < 0)
            {
                part.CalMode = 0;
            }
            if (part.CalMode >= this.CurveTablses.Count)
            {
                part.CalMode = this.CurveTablses.Count - 1;
            }
            // This must run before csMaxStrength and csMinStrength are copied, so the part sees
            // the bounds of the curve chosen above rather than the constructor defaults.
            base.SetConclusion(part.CalMode);
            part.csMaxStrength = this._maxStrength;
            part.csMinStrength = this._minStrength;
            double val = 0.0;
            double ave = 0.0;
            double squareSum = 0.0;
            double minVal = 1000.0;
            double sd = 0.0;
            double part_ave = 0.0;
            double part_stren = 0.0;
            bool hasMask = false;
            int areaCount = part.AreaCount;
            if (areaCount >= 1)
            {
                // Must come before the area loop, because it sets PartEva and CarbAve, which
                // CalAreaVal reads to choose per-area or part-wide carbonation.
                this.CalPartCarb(part);
                for (int i = 0; i < areaCount; i++)
                {
                    CAreaData area = part.GetArea(i);
                    int nIndex = part.CalMode;
                    base.CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);
                    val = area.AreaStrengthHS;
                    // Exact equality works here because out-of-range areas store the mask constant
                    // itself as AreaStrengthHS.
                    if ((val == CCurveTable.STRENGTH_MAX_MASK) || (val == CCurveTable.STRENGTH_MIN_MASK))
                    {
                        hasMask = true;
                    }
                    ave += val;
                    squareSum += val * val;
                    if (val < minVal)
                    {
                        minVal = val;
                    }
                }
                // When the part is not effective, the area strengths are still computed, but no
                // part statistics or conclusion are written.
                if (part.IsEffective)
                {
                    // Any masked area makes the mean meaningless, so the estimate falls back to
                    // the smallest area value and the mean and SD are reported as zero.
                    if (hasMask)
                    {
                        part.PartSD = 0.0;
                        part.PartAve = 0.0;
                        part.PartStren = minVal;
                        part.PartMin = minVal;
                        if ((minVal == CCurveTable.STRENGTH_MAX_MASK) || (minVal == CCurveTable.STRENGTH_MIN_MASK))
                        {
                            if (minVal == CCurveTable.STRENGTH_MIN_MASK)
                            {
                                part.PartConclusion = this._minConclusion;
                            }
                            else
                            {
                                part.PartConclusion = this._maxConclusion;
                            }
                        }
                        else
                        {
                            part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", minVal);
                        }
                    }
                    else
                    {
                        part.PartMin = minVal;
                        part_ave = ave / ((double) areaCount);
                        if (this._isResultModify)
                        {
                            part.PartAve = CSpecification.GetGB8170ModifyVal(part_ave);
                        }
                        else
                        {
                            part.PartAve = Math.Floor((double) ((part_ave * 10.0) + 0.5001)) / 10.0;
                        }
                        // With fewer than ten areas no SD is computed, and the estimate is the
                        // smallest area strength.
                        if (areaCount < 10)
                        {
                            part.PartSD = 0.0;
                            part.PartStren = minVal;
                            if ((minVal == CCurveTable.STRENGTH_MAX_MASK) || (minVal == CCurveTable.STRENGTH_MIN_MASK))
                            {
                                if (minVal == CCurveTable.STRENGTH_MIN_MASK)
                                {
                                    part.PartConclusion = this._minConclusion;
                                }
                                else
                                {
                                    part.PartConclusion = this._maxConclusion;
                                }
                            }
                            else
                            {
                                part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", minVal);
                            }
                        }
                        else
                        {
                            // This is the sum of squared deviations, Σx² − (Σx)²/n. For 10 areas
                            // summing to 300 with Σx² = 9036, it is 36, and sd = √(36/9) = 2.0.
                            // Abs keeps a tiny negative from floating cancellation out of the
                            // square root.
                            squareSum -= (ave * ave) / ((double) areaCount);
                            sd = Math.Sqrt(Math.Abs(squareSum) / ((double) (areaCount - 1)));
                            if (this._isResultModify)
                            {
                                part.PartSD = CSpecification.GetGB8170ModifyVal(10.0 * sd) / 10.0;
                            }
                            else
                            {
                                part.PartSD = Math.Floor((double) ((sd * 100.0) + 0.5001)) / 100.0;
                            }
                            // Uses the already rounded mean and SD in the estimate instead of the
                            // raw values, so the shown estimate agrees with the shown inputs.
                            if (this._isResultModify2)
                            {
                                part_ave = part.PartAve;
                                sd = part.PartSD;
                            }
                            // With mean 30.0 and sd 2.0: 30.0 − 3.29 = 26.71, which rounds to
                            // 26.7.
                            part_stren = part_ave - (1.645 * sd);
                            if (this._isResultModify)
                            {
                                part.PartStren = CSpecification.GetGB8170ModifyVal(part_stren);
                            }
                            else
                            {
                                part.PartStren = Math.Floor((double) ((part_stren * 10.0) + 0.5001)) / 10.0;
                            }
                            part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}", new object[] { part.PartStren, part.PartSD, part.PartAve, part.PartMin });
                        }
                    }
                }
            }
        }
    }
}
