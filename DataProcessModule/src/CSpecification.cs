/*
 * Holds a strength-estimation specification: a list of strength curve tables, rounding and
 * correction settings, and the arithmetic that turns rebound readings into area, part and batch
 * strengths. CalPartVal calls CalPartCarb to choose part-wide or per-area carbonation, then
 * CalAreaVal for each area. CalAreaVal trims the readings, adds the angle and side corrections,
 * and looks the result up through GetRecoverVal in the curve that the part's CalMode selects.
 * CalBatchVal later reads the AreaStrengthHS values those calls stored. The curve list and
 * settings are shared by every call, and LoadFile replaces them with exactly what SaveFile wrote.
 */
namespace DataProcessModule
{
    using DataModule;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// The members take their values from MODIFY_MULITPLY and MODIFY_ADD, so an enum value cast to
    /// int matches the cases of the switch in CalAreaVal.
    /// </summary>
    public enum StengthModifyMode { STRENGTH_CALBADD = CSpecification.MODIFY_MULITPLY, STRENGTH_BADDONLY = CSpecification.MODIFY_ADD }
    public enum StrengthCurveIndex { TP_G = 0, TP_PT = 1, TP_GP = 2 }
    public enum IPartAreaRelation { Mode_Average = 0, Mode_Area5_Small = 1 }

    [Serializable]
    public class CSpecification : ISpecification
    {
        /// <summary>
        /// Values stored in _nStengthModifyMode: 1 multiplies an area's strength by its
        /// XinModifyVal and 2 adds it. 0 applies neither.
        /// </summary>
        public const int MODIFY_MULITPLY = 1, MODIFY_ADD = 2;
        public enum PowerModifyMode { PM_None = 0, PM_Side = MODIFY_MULITPLY, PM_Average = MODIFY_ADD }
        /// <summary>
        /// Strengths at or beyond these limits are kept as the mask value itself and are never
        /// rounded or modified.
        /// </summary>
        protected static readonly double STRENGTH_MIN_MASK = CCurveTable.STRENGTH_MIN_MASK, STRENGTH_MAX_MASK = CCurveTable.STRENGTH_MAX_MASK;
        /// <summary>
        /// The number of rebound readings CalAreaVal reads per area, 16 by default. CalAreaVal
        /// indexes the sorted readings up to position 12, so it needs at least 13.
        /// </summary>
        private int _areaamount;
        private bool _isShowStrCon;
        private bool _isShowAngle;
        private bool _isShowSide;
        private bool _isShowPump;
        private bool _isShowCarb;
        private bool _hasCurve;
        protected string _name;
        protected string _iD;
        protected int _carbCount;
        protected string _markName;
        /// <summary>
        /// When true, rounding to one decimal goes through GetGB8170ModifyVal. Otherwise halves
        /// round up via Math.Floor(x*10 + 0.5001)/10.
        /// </summary>
        protected bool _isResultModify;
        /// <summary>
        /// When true, the part and batch estimates use the already rounded mean and SD instead of
        /// the raw ones.
        /// </summary>
        protected bool _isResultModify2;
        protected bool _isDefault;
        protected int _nStengthModifyMode;
        protected double _modifyPercent;
        protected double _modifyAmount;
        protected double _maxCarb;
        /// <summary>
        /// The strength curves, selected by a part's CalMode. Every lookup clamps or checks the
        /// index against this list.
        /// </summary>
        protected List<CCurveTable> CurveTablses;
        /// <summary>
        /// Texts for out-of-range results. They keep the 10–60 MPa defaults until SetConclusion
        /// rebuilds them from a curve's recovery limits.
        /// </summary>
        protected string _maxStrength;
        protected string _minStrength;
        protected string _minConclusion;
        protected string _maxConclusion;
        protected string _batchConclusion;

        public CSpecification()
        {
            this._maxStrength = ">60.0";
            this._minStrength = "<10.0";
            this._minConclusion = "推定值<10.0(MPa), 按最小值推定";
            this._maxConclusion = "推定值>60.0(MPa), 按最小值推定";
            this._batchConclusion = "测区中存在推定值<10MPa或者>60MPa情况!";
            this._name = null;
            this._iD = null;
            this._markName = null;
            this._isResultModify = false;
            this._isResultModify2 = false;
            this._nStengthModifyMode = 0;
            this._modifyAmount = 0.0;
            this._modifyPercent = 0.0;
            this.CurveTablses = new List<CCurveTable>();
            this.CurveTablses.Clear();
            this._carbCount = 1;
            this._isShowPump = true;
            this._isShowSide = true;
            this._isShowAngle = true;
            this._isShowStrCon = true;
            this._isShowCarb = true;
            this._hasCurve = true;
            this._areaamount = 0x10;
            this._maxCarb = 6.0;
        }

        /// <summary>
        /// Returns false and adds nothing when IsExist reports the curve as present. That covers a
        /// curve with a null or empty name as well as a name already in the list.
        /// </summary>
        public bool AddCurveTable(CCurveTable curve)
        {
            if (this.IsExist(curve))
            {
                return false;
            }
            this.CurveTablses.Add(curve);
            return true;
        }

        /// <summary>
        /// Pools every area of every part into one sample and writes the batch mean, SD, minimum,
        /// estimate and two conclusion texts. It relies on each part's areas already holding
        /// AreaStrengthHS from CalPartVal.
        /// </summary>
        public virtual void CalBatchVal(CBatch batch)
        {
            batch.InitBatchConclusion();
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
            }
            else
            {
                double strengthSum = 0.0;
                double squareSum = 0.0;
                double batchMin = 1000.0;
                double partMinSum = 0.0;
                bool hasMask = false;
                double maxCarb = -1.0;
                int partCount = batch.PartCount;
                for (int i = 0; i < partCount; i++)
                {
                    CPartData part = batch.GetPart(i);
                    // The per-part minimum starts at 100.0, so a part with no areas adds 100 to
                    // partMinSum.
                    double partMin = 100.0;
                    // One ineffective part aborts the batch: the numbers are zeroed, a warning is
                    // set, and the loop stops at that part.
                    if (!part.IsEffective)
                    {
                        batch.BatchAve = 0.0;
                        batch.BatchMin = 0.0;
                        batch.BatchStandardDeviation = 0.0;
                        batch.BatchStrenVal = 0.0;
                        batch.AreaMaxCarb = maxCarb;
                        batch.BatchConclusion = "成员构件中存在无效的构件!";
                        batch.CalConclusion = null;
                        return;
                    }
                    if (part.CarbMax > maxCarb)
                    {
                        maxCarb = part.CarbMax;
                    }
                    for (int j = 0; j < part.AreaCount; j++)
                    {
                        CAreaData area = part.GetArea(j);
                        double areaStrengthHS = area.AreaStrengthHS;
                        // A range test (<= min or >= max) rather than the exact match used in
                        // CalPartVal, so any value at or beyond either mask counts.
                        if ((areaStrengthHS <= CCurveTable.STRENGTH_MIN_MASK) || (areaStrengthHS >= CCurveTable.STRENGTH_MAX_MASK))
                        {
                            hasMask = true;
                        }
                        if (areaStrengthHS < batchMin)
                        {
                            batchMin = areaStrengthHS;
                        }
                        if (areaStrengthHS < partMin)
                        {
                            partMin = areaStrengthHS;
                        }
                        strengthSum += areaStrengthHS;
                        squareSum += areaStrengthHS * areaStrengthHS;
                    }
                    // partMinSum becomes the mean of the per-part minima after the loop; it is
                    // rounded but does not enter the conclusion texts.
                    partMinSum += partMin;
                }
                // The divisor for the mean and SD comes from the batch's own area count, not from
                // a count kept during the loop.
                int areaCount = batch.AreaCount;
                if (partCount > 0)
                {
                    partMinSum /= partCount;
                }
                // Any masked area makes the estimate the batch minimum, with the mean and SD set
                // to zero.
                if (hasMask)
                {
                    batch.BatchAve = 0.0;
                    batch.BatchMin = batchMin;
                    batch.BatchStandardDeviation = 0.0;
                    batch.BatchStrenVal = batchMin;
                    batch.AreaMaxCarb = maxCarb;
                    if ((batchMin == CCurveTable.STRENGTH_MAX_MASK) || (batchMin == CCurveTable.STRENGTH_MIN_MASK))
                    {
                        if (batchMin == CCurveTable.STRENGTH_MIN_MASK)
                        {
                            batch.CalConclusion = this._minConclusion;
                        }
                        else
                        {
                            batch.CalConclusion = this._maxConclusion;
                        }
                    }
                    else
                    {
                        batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", batchMin);
                    }
                    batch.BatchConclusion = this._batchConclusion;
                }
                else
                {
                    double stren;
                    batch.AreaMaxCarb = maxCarb;
                    // The mean is rounded to one decimal before the SD is derived, so the
                    // non-Modify2 path already uses a rounded mean.
                    double ave = Math.Floor(((10.0 * strengthSum) / ((double) areaCount)) + 0.5001) * 0.1;
                    squareSum -= (strengthSum * strengthSum) / ((double) areaCount);
                    // A batch with a single area gets sd = 0 instead of dividing by zero.
                    double sd = areaCount > 1 ? Math.Sqrt(Math.Abs(squareSum) / ((double) (areaCount - 1))) : 0.0;
                    sd = Math.Floor((sd * 100.0) + 0.5001) / 100.0;
                    if (this._isResultModify)
                    {
                        batch.BatchStandardDeviation = CSpecification.GetGB8170ModifyVal(10.0 * sd) / 10.0;
                        batch.BatchAve = CSpecification.GetGB8170ModifyVal(ave);
                        batch.BatchMin = CSpecification.GetGB8170ModifyVal(batchMin);
                        partMinSum = CSpecification.GetGB8170ModifyVal(partMinSum);
                    }
                    else
                    {
                        batch.BatchStandardDeviation = Math.Floor((sd * 100.0) + 0.5001) / 100.0;
                        batch.BatchAve = Math.Floor((ave * 10.0) + 0.5001) / 10.0;
                        batch.BatchMin = Math.Floor((batchMin * 10.0) + 0.5001) / 10.0;
                        partMinSum = Math.Floor((partMinSum * 10.0) + 0.5001) / 10.0;
                    }
                    if (this._isResultModify2)
                    {
                        stren = batch.BatchAve - (1.645 * batch.BatchStandardDeviation);
                    }
                    else
                    {
                        // Example: ave 30.0 and sd 5.0 give 30.0 − 8.225 = 21.775, which becomes
                        // 21.8 after the rounding below.
                        stren = ave - (1.645 * sd);
                    }
                    if (this._isResultModify)
                    {
                        batch.BatchStrenVal = CSpecification.GetGB8170ModifyVal(stren);
                    }
                    else
                    {
                        batch.BatchStrenVal = Math.Floor((stren * 10.0) + 0.5001) / 10.0;
                    }
                    batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}", new object[] { batch.BatchStrenVal, batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin });
                    // The checks run in this order, so fewer than ten parts always gives the count
                    // warning, whatever the SD. With twelve parts, mean 30.0 and SD 5.0, the
                    // result is valid because 5.0 ≤ 5.5.
                    if (batch.PartCount < 10)
                    {
                        batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                    }
                    else if ((batch.BatchStandardDeviation > 4.5) && (batch.BatchAve < 25.0))
                    {
                        batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
                    }
                    else if (((batch.BatchAve >= 25.0) && (batch.BatchAve <= 60.0)) && (batch.BatchStandardDeviation > 5.5))
                    {
                        batch.BatchConclusion = "批量强度平均值在25.0MPa～60.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                    }
                    else
                    {
                        batch.BatchConclusion = "计算结论有效!";
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether carbonation depth is applied as one part-wide average or per area, and
        /// writes CarbMax, CarbDiffer, CarbAve, PartEva and CarbConclusion. Only areas flagged
        /// IsInputCarb take part.
        /// </summary>
        public virtual void CalPartCarb(CPartData part)
        {
            double maxCarb = -1.0;
            double minCarb = 99.0;
            double inputRatio = 0.0;
            double carbDiffer = 0.0;
            double carbSum = 0.0;
            double carbAveVal = 0.0;
            int inputCount = 0;
            int areaCount = part.AreaCount;
            if (areaCount >= 1)
            {
                // Passes the rounding choice to the part before any area values are used.
                part.SetAreaModify(this.IsResultModify);
                for (int i = 0; i < areaCount; i++)
                {
                    CAreaData area = part.GetArea(i);
                    if (area.IsInputCarb)
                    {
                        inputCount++;
                        carbSum += area.CarbAveVal;
                        if (area.CarbAveVal > maxCarb)
                        {
                            maxCarb = area.CarbAveVal;
                        }
                        if (area.CarbAveVal < minCarb)
                        {
                            minCarb = area.CarbAveVal;
                        }
                    }
                }
                // Example: 10 areas with 3 depths entered gives ratio 0.3, which just meets the
                // 0.3 threshold below.
                inputRatio = ((double) inputCount) / ((double) areaCount);
                carbDiffer = maxCarb - minCarb;
                // With no depths entered, maxCarb stays −1 and minCarb stays 99. CarbMax is then
                // set to −1, the difference is −100 so CarbDiffer is left unchanged, and the ratio
                // of 0 sends the part to the incomplete-entry branch.
                if (maxCarb >= -1.0)
                {
                    part.CarbMax = maxCarb;
                }
                if (carbDiffer > -1.0)
                {
                    part.CarbDiffer = carbDiffer;
                }
                // A part-wide average is used only if at least 30% of the areas have depths and
                // the spread between them is at most 2.0 mm.
                if ((inputRatio >= 0.3) && (carbDiffer <= 2.0))
                {
                    part.PartEva = PartEvaluation.PartEva_TestCarb;
                    carbAveVal = carbSum / ((double) inputCount);
                    // Both paths round to the nearest 0.5 mm. An average of 2.7 gives 0.54, which
                    // GetGB8170ModifyVal makes 0.5, and 5 × 0.5 = 2.5. The plain path gives 0.5 ×
                    // Floor(5.9) = 2.5 as well.
                    if (this.IsResultModify)
                    {
                        carbAveVal = 5.0 * CSpecification.GetGB8170ModifyVal((0.1 * carbAveVal) * 2.0);
                    }
                    else
                    {
                        carbAveVal = 0.5 * Math.Floor((carbAveVal * 2.0) + 0.5);
                    }
                    part.CarbAve = carbAveVal;
                    part.CarbConclusion = string.Format("平均值={0:N1}mm, 最大值={1:N1}mm,  按构件平均值计算", carbAveVal, maxCarb);
                }
                else
                {
                    part.PartEva = PartEvaluation.PartEva_EveryAreaCaut;
                    // −1 marks that no part-wide depth applies. CalAreaVal then reads each area's
                    // own CarbAveVal because PartEva is EveryAreaCaut.
                    part.CarbAve = -1.0;
                    if (carbDiffer > 2.0)
                    {
                        part.CarbConclusion = string.Format("极差值={0:N1}mm , 按各测区计算", carbDiffer);
                    }
                    else
                    {
                        part.CarbConclusion = "碳化深度未录入完整, 按各测区计算  (未录测区按0mm计算)";
                    }
                }
            }
        }

        /// <summary>
        /// Estimates one part's strength: the minimum area value when any area is masked or there
        /// are fewer than ten areas, otherwise the mean minus 1.645 SD. Results go into the part's
        /// fields.
        /// </summary>
        public virtual void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            if (part.CalMode < 0)
            {
                part.CalMode = 0;
            }
            if (part.CalMode >= this.GetCurveCount())
            {
                part.CalMode = this.GetCurveCount() - 1;
            }
            this.SetConclusion(part.CalMode);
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
            // A part with no areas keeps the cleared conclusion and the bounds just set, and gets
            // no carbonation result.
            if (areaCount < 1)
            {
                return;
            }
            // The carbonation must be settled before the loop, because CalAreaVal reads PartEva
            // and CarbAve.
            this.CalPartCarb(part);
            for (int i = 0; i < areaCount; i++)
            {
                CAreaData area = part.GetArea(i);
                int nIndex = part.CalMode;
                this.CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);
                val = area.AreaStrengthHS;
                // Masked areas store the exact mask constant as AreaStrengthHS, so equality is
                // enough here.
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
            // When the part is not effective, the area values are still computed, but no part
            // statistics or conclusion are written.
            if (part.IsEffective)
            {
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
                        part.PartAve = Math.Floor((part_ave * 10.0) + 0.5001) / 10.0;
                    }
                    // Below ten areas no SD is computed, and the estimate is the smallest area
                    // strength.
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
                        // Σx² − (Σx)²/n over n − 1 gives the sample variance. Values 28, 30 and 32
                        // repeated would give deviations of ±2. Abs keeps a tiny negative from
                        // reaching Sqrt.
                        squareSum -= (ave * ave) / ((double) areaCount);
                        sd = Math.Sqrt(Math.Abs(squareSum) / ((double) (areaCount - 1)));
                        if (this._isResultModify)
                        {
                            part.PartSD = CSpecification.GetGB8170ModifyVal(10.0 * sd) / 10.0;
                        }
                        else
                        {
                            part.PartSD = Math.Floor((sd * 100.0) + 0.5001) / 100.0;
                        }
                        // Makes the estimate use the rounded mean and SD that are stored and
                        // shown.
                        if (this._isResultModify2)
                        {
                            part_ave = part.PartAve;
                            sd = part.PartSD;
                        }
                        // Example: mean 30.0 and SD 2.00 give 26.71, stored as 26.7.
                        part_stren = part_ave - (1.645 * sd);
                        if (this._isResultModify)
                        {
                            part.PartStren = CSpecification.GetGB8170ModifyVal(part_stren);
                        }
                        else
                        {
                            part.PartStren = Math.Floor((part_stren * 10.0) + 0.5001) / 10.0;
                        }
                        part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}", new object[] { part.PartStren, part.PartSD, part.PartAve, part.PartMin });
                    }
                }
            }
        }

        /// <summary>
        /// Returns a strength increment that falls as strength rises and is clamped at 0. It is 0
        /// for masked strengths and for carbonation above 2.0 mm.
        /// </summary>
        protected virtual double GetPumpingModifyVal(double dbFcu, double dbCarb)
        {
            if ((dbFcu <= CCurveTable.STRENGTH_MIN_MASK) || (dbFcu >= CCurveTable.STRENGTH_MAX_MASK))
            {
                return 0.0;
            }
            if (dbCarb > 2.0)
            {
                return 0.0;
            }
            // Doubling and truncating puts depths below 1.5 mm in levels 0–2 and depths from 1.5
            // to 2.0 mm in levels 3–4.
            int carbLevel = (int) (2.0 * dbCarb);
            double excess;
            double modifyVal;
            if (carbLevel <= 2)
            {
                excess = dbFcu - 40.0;
                if (excess < 0.0)
                {
                    excess = 0.0;
                }
                // Example: strength 45 at depth 0.5 gives excess 5 and 4.5 − 1.5 = 3.0. At 55 or
                // more the value reaches 0 and is clamped there. In the other branch, strength 35
                // gives 3.0 − 1.5 = 1.5.
                modifyVal = (-0.3 * excess) + 4.5;
                if (modifyVal < 0.0)
                {
                    modifyVal = 0.0;
                }
            }
            else
            {
                excess = dbFcu - 30.0;
                if (excess < 0.0)
                {
                    excess = 0.0;
                }
                modifyVal = (-0.3 * excess) + 3.0;
                if (modifyVal < 0.0)
                {
                    modifyVal = 0.0;
                }
            }
            return Math.Floor((modifyVal * 10.0) + 0.5001) / 10.0;
        }

        /// <summary>
        /// Turns one area's rebound readings into AreaStrengthHS and also stores each step: AveVal,
        /// AngleModifyVal, SideModifyVal and AreaStrength. Areas that are not effective are left
        /// untouched.
        /// </summary>
        public virtual void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (area.IsEffective)
            {
                double angleModifyVal = 0.0;
                double angleVal = 0.0;
                double val = 0.0;
                double testSideModifyVal = 0.0;
                double areaStrength = 0.0;
                double reboundSum = 0.0;
                List<int> list = new List<int>();
                for (int i = 0; i < this._areaamount; i++)
                {
                    list.Add(area.GetRebondDataAt(i));
                }
                list.Sort();
                // After sorting, the ten values at positions 3–12 are summed. With the default 16
                // readings this drops the three lowest and the three highest.
                for (int j = 3; j < 13; j++)
                {
                    reboundSum += list[j];
                }
                // angleModifyVal holds the trimmed mean rebound first, then the angle- and
                // side-corrected rebound, and finally the rounded strength.
                angleModifyVal = ((double) reboundSum) / 10.0;
                area.AveVal = angleModifyVal;
                angleVal = this.GetAngleModifyVal(angleModifyVal, (int) area.SurState.angle);
                area.AngleModifyVal = angleVal;
                angleModifyVal += angleVal;
                // The side correction is looked up with the rebound that already includes the
                // angle correction, so the two must be applied in this order.
                testSideModifyVal = this.GetTestSideModifyVal(angleModifyVal, (int) area.SurState.side, nIndex);
                area.SideModifyVal = testSideModifyVal;
                angleModifyVal += testSideModifyVal;
                // Per-area depths are used only when CalPartCarb chose per-area evaluation;
                // otherwise the part's rounded average applies.
                if (Eva == PartEvaluation.PartEva_EveryAreaCaut)
                {
                    val = area.CarbAveVal;
                }
                else
                {
                    val = dbPartCarb;
                }
                areaStrength = this.GetRecoverVal(angleModifyVal, val, nIndex);
                area.AreaStrength = areaStrength;
                area.PumpModifyVal = 0.0;
                // Masked strengths skip the XinModifyVal adjustment and the rounding, so later
                // code can compare them to the mask constants exactly.
                if ((areaStrength <= CCurveTable.STRENGTH_MIN_MASK) || (areaStrength >= CCurveTable.STRENGTH_MAX_MASK))
                {
                    angleModifyVal = areaStrength;
                    area.AreaStrengthHS = angleModifyVal;
                }
                else
                {
                    // Any mode value other than 0, 1 or 2 matches no case and leaves the strength
                    // and XinModifyVal as they are.
                    switch (this._nStengthModifyMode)
                    {
                        case 0:
                            area.XinModifyVal = 0.0;
                            break;

                        case MODIFY_MULITPLY:
                            // Multiplication is skipped for the null marker and for non-positive
                            // factors, so a factor of 0 never zeroes the strength.
                            if ((area.XinModifyVal != CPartData.NullModify) && (area.XinModifyVal > 0.0))
                            {
                                areaStrength *= area.XinModifyVal;
                            }
                            break;

                        case MODIFY_ADD:
                            if (area.XinModifyVal != CPartData.NullModify)
                            {
                                areaStrength += area.XinModifyVal;
                            }
                            break;
                    }
                    angleModifyVal = areaStrength;
                    if (this._isResultModify)
                    {
                        angleModifyVal = CSpecification.GetGB8170ModifyVal(angleModifyVal);
                    }
                    else
                    {
                        angleModifyVal = 0.1 * Math.Floor((angleModifyVal * 10.0) + 0.5001);
                    }
                    area.AreaStrengthHS = angleModifyVal;
                }
            }
        }

        /// <summary>
        /// Gives the angle correction in tenths for an integer rebound. The rebound is shifted so
        /// that 20 maps to index 0, and each angle code reads one of the two tables at a fixed
        /// offset.
        /// </summary>
        protected virtual int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            nRmVal -= 20;
            int[] negativeTable = new int[] { 
                -60, -59, -58, -57, -56, -55, -54, -53, -52, -51, -50, -49, -48, -47, -46, -45, 
                -44, -43, -42, -41, -40, -40, -39, -39, -38, -38, -37, -37, -36, -36, -35, -35, 
                -34, -34, -33, -33, -32, -32, -31, -31, -30, -30, -29, -29, -28, -28, -27, -27, 
                -26, -26, -25, -25, -24, -24, -23, -23, -22, -22, -21, -21, -20, -20, -19, -19, 
                -18, -18, -17, -17, -16, -16, -15
             };
            int[] positiveTable = new int[] { 
                40, 40, 39, 39, 38, 38, 37, 37, 36, 36, 35, 35, 34, 34, 33, 33, 
                32, 32, 31, 31, 30, 30, 29, 29, 28, 28, 27, 27, 26, 26, 25, 25, 
                24, 24, 23, 23, 22, 22, 21, 21, 20, 20, 19, 19, 18, 18, 17, 17, 
                16, 16, 15, 15, 14, 14, 13, 13, 12, 12, 11, 11, 10
             };
            // With the rebound kept between 20 and 50, the largest index is 30 + 40 = 70 in the
            // 71-entry table and 30 + 30 = 60 in the 61-entry table. Code 4 and unknown codes give
            // 0.
            switch (nTestAngle)
            {
                case 0:
                    return negativeTable[nRmVal];

                case 1:
                    return negativeTable[nRmVal + 10];

                case 2:
                    return negativeTable[nRmVal + 20];

                case 3:
                    return negativeTable[nRmVal + 40];

                case 4:
                    return 0;

                case 5:
                    return positiveTable[nRmVal + 30];

                case 6:
                    return positiveTable[nRmVal + 20];

                case 7:
                    return positiveTable[nRmVal + 10];

                case 8:
                    return positiveTable[nRmVal];
            }
            return 0;
        }

        /// <summary>
        /// Clamps the rebound to 20–50, looks up the integer part, and interpolates linearly toward
        /// the next integer when the fraction is at least 0.1.
        /// </summary>
        public virtual double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            if (dbRm < 20.0)
            {
                dbRm = 20.0;
            }
            if (dbRm > 50.0)
            {
                dbRm = 50.0;
            }
            int nRmVal = (int) dbRm;
            double fraction = dbRm - nRmVal;
            double modifyVal = this.GetAngleModifyInTable(nRmVal, nTestAngle) * 0.1;
            // A fraction below 0.1, such as 36.05, uses the entry for 36 unchanged and unrounded.
            if (fraction < 0.1)
            {
                return modifyVal;
            }
            // Example: entries of 4.0 at 21 and 3.9 at 22 give 4.0 − 0.05 = 3.95 for a rebound of
            // 21.5, which rounds to 4.0. At exactly 50 the fraction is 0, so no entry beyond 50 is
            // read.
            double nextVal = this.GetAngleModifyInTable(nRmVal + 1, nTestAngle) * 0.1;
            double delta = (nextVal - modifyVal) * fraction;
            if (this.IsResultModify)
            {
                modifyVal += delta;
                modifyVal = GetGB8170ModifyVal(modifyVal);
                return modifyVal;
            }
            modifyVal += delta;
            return Math.Floor((modifyVal * 10.0) + 0.5001) / 10.0;
        }

        public virtual int GetCurveCount()
        {
            return this.CurveTablses.Count;
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside the list.
        /// </summary>
        public CCurveTable GetCurveTable(int nIndex)
        {
            if ((nIndex < 0) || (nIndex > (this.CurveTablses.Count - 1)))
            {
                return null;
            }
            return this.CurveTablses[nIndex];
        }

        public virtual string GetCurveName(int nIndex)
        {
            if ((nIndex >= 0) && (nIndex <= (this.CurveTablses.Count - 1)))
            {
                return this.CurveTablses[nIndex].Name;
            }
            return null;
        }

        public virtual string[] GetOldMarkNames()
        {
            return new string[0];
        }

        /// <summary>
        /// Clamps the curve index, rounds the rebound to one decimal, and reads the strength from
        /// that curve. Masked results are passed through unrounded so callers can detect them.
        /// </summary>
        protected virtual double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            if (nIndex < 0)
            {
                nIndex = 0;
            }
            if (nIndex >= this.CurveTablses.Count)
            {
                nIndex = this.CurveTablses.Count - 1;
            }
            if (this._isResultModify)
            {
                dbRm = GetGB8170ModifyVal(dbRm);
            }
            else
            {
                dbRm = Math.Floor((dbRm * 10.0) + 0.5001) / 10.0;
            }
            double recoverVal = this.CurveTablses[nIndex].GetRecoverVal(dbRm, dbCarb);
            if ((recoverVal <= CCurveTable.STRENGTH_MIN_MASK) || (recoverVal >= CCurveTable.STRENGTH_MAX_MASK))
            {
                return recoverVal;
            }
            if (this._isResultModify)
            {
                recoverVal = GetGB8170ModifyVal(recoverVal);
                return recoverVal;
            }
            recoverVal = Math.Floor((recoverVal * 10.0) + 0.5001) / 10.0;
            return recoverVal;
        }

        /// <summary>
        /// Applies the same clamp, lookup and interpolation as GetAngleModifyVal, but with
        /// GetTestSideModifyInTable, whose values are already in MPa rather than tenths.
        /// </summary>
        public virtual double GetTestSideModifyVal(double dbRm, int nTestSide, int nIndex = 0)
        {
            if (dbRm < 20.0)
            {
                dbRm = 20.0;
            }
            if (dbRm > 50.0)
            {
                dbRm = 50.0;
            }
            int nRm = (int) dbRm;
            double testSideModifyVal = dbRm - nRm;
            double modifyVal = this.GetTestSideModifyInTable(nRm, nTestSide, nIndex);
            if (testSideModifyVal < 0.1)
            {
                return modifyVal;
            }
            double nextVal = this.GetTestSideModifyInTable(nRm + 1, nTestSide, nIndex);
            double delta = (nextVal - modifyVal) * testSideModifyVal;
            if (this.IsResultModify)
            {
                modifyVal += delta;
                modifyVal = GetGB8170ModifyVal(modifyVal);
                return modifyVal;
            }
            modifyVal += delta;
            return Math.Floor((modifyVal * 10.0) + 0.5001) / 10.0;
        }

        /// <summary>
        /// Side 0 falls linearly from 2.5 at rebound 20 and is 0 from 45 upward. Side 2 rises from
        /// −3.0 at rebound 20. Any other side gives 0.
        /// </summary>
        protected virtual double GetTestSideModifyInTable(int nRm, int nTestSide, int nIndex = 0)
        {
            double modifyVal = 0.0;
            if (nTestSide == 0)
            {
                // Example: rebound 30 gives 2.5 − 1.0 = 1.5, and 44 gives 0.1.
                modifyVal = 2.5 - ((nRm - 20) / 10.0);
                if (nRm >= 0x2d)
                {
                    modifyVal = 0.0;
                }
                return modifyVal;
            }
            if (nTestSide == 2)
            {
                // Example: rebound 30 gives 1.0 − 3.0 = −2.0.
                modifyVal = ((nRm - 20) / 10.0) - 3.0;
            }
            return modifyVal;
        }

        /// <summary>
        /// Treats a curve as already present when its name is null or empty or matches an existing
        /// curve's name exactly, so names must be unique and non-empty.
        /// </summary>
        private bool IsExist(CCurveTable curve)
        {
            if (string.IsNullOrEmpty(curve.Name))
            {
                return true;
            }
            if (this.CurveTablses.Count < 1)
            {
                return false;
            }
            for (int i = 0; i < this.CurveTablses.Count; i++)
            {
                if (this.CurveTablses[i].Name == curve.Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Admits only the types that SaveFile writes: the header values, the curve list and what
        /// each CCurveTable holds. Any other type stops LoadFile with a SerializationException.
        /// </summary>
        private sealed class SpecFileBinder : SerializationBinder
        {
            private static readonly Type[] AllowedTypes = new Type[] {
                typeof(string), typeof(bool), typeof(int), typeof(double), typeof(ushort), typeof(byte), typeof(byte[]),
                typeof(CCurveTable), typeof(CCurveTable[]), typeof(List<CCurveTable>), typeof(List<byte>) };

            /// <summary>
            /// Type.GetType returns null for a type it cannot resolve, and IndexOf then gives −1,
            /// so unresolved names are rejected too.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (Array.IndexOf(AllowedTypes, t) < 0)
                {
                    throw new SerializationException("Type not permitted in specification file: " + typeName);
                }
                return t;
            }
        }

        /// <summary>
        /// Replaces the name, ID, both rounding flags, modify mode, modify amounts and curve list
        /// with values read from the file.
        /// </summary>
        public bool LoadFile(string strPathName)
        {
            FileStream serializationStream = new FileStream(strPathName, FileMode.Open, FileAccess.Read);
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SpecFileBinder();
                // The reads must follow SaveFile's write order exactly. Each field is assigned as
                // soon as it is read, so a failure partway leaves the earlier fields already
                // replaced.
                this._name = formatter.Deserialize(serializationStream) as string;
                this._iD = formatter.Deserialize(serializationStream) as string;
                this._isResultModify = (bool) formatter.Deserialize(serializationStream);
                this._isResultModify2 = (bool) formatter.Deserialize(serializationStream);
                this._nStengthModifyMode = (int) formatter.Deserialize(serializationStream);
                this._modifyAmount = (double) formatter.Deserialize(serializationStream);
                this._modifyPercent = (double) formatter.Deserialize(serializationStream);
                this.CurveTablses = formatter.Deserialize(serializationStream) as List<CCurveTable>;
            }
            catch (IOException)
            {
                return false;
            }
            finally
            {
                serializationStream.Close();
            }
            return true;
        }

        /// <summary>
        /// An index outside the list is silently ignored.
        /// </summary>
        public void DelCurveTable(int nIndex)
        {
            if ((nIndex >= 0) && (nIndex <= (this.CurveTablses.Count - 1)))
            {
                this.CurveTablses.RemoveAt(nIndex);
            }
        }

        /// <summary>
        /// Writes each curve to a file named by its own Name.
        /// </summary>
        public void MakeCurveFile()
        {
            for (int i = 0; i < this.CurveTablses.Count; i++)
            {
                CCurveTable table = this.CurveTablses[i];
                table.SaveToFile(table.Name);
            }
        }

        /// <summary>
        /// Reads from the first curve only, so at least one curve must be loaded.
        /// </summary>
        public double getval(int n, int m)
        {
            return this.CurveTablses[0].GetRecoveryVal(n, m);
        }

        /// <summary>
        /// Rounds to one decimal. Halves round to the even tenth when the dropped part is exactly 5
        /// in the hundredths place with zeros to the sixth decimal; everything else rounds half up.
        /// Negative inputs are rounded by magnitude and the sign is restored.
        /// </summary>
        public static double GetGB8170ModifyVal(double dbval)
        {
            int sign = 1;
            if (dbval < 0.0)
            {
                sign = -1;
                dbval = -dbval;
            }
            double source = dbval;
            int intPart = (int) dbval;
            int scaled = (int) ((dbval * 10.0) + 0.0001);
            // digit is the hundredths digit: for 12.25, scaled is 122 and digit is 1225 − 1220 =
            // 5.
            int digit = (int) (((source * 100.0) - (scaled * 10)) + 0.0001);
            if (digit == 5)
            {
                scaled = (int) ((dbval * 100.0) + 0.0001);
                // The remainder checks the digits from the thousandths to the millionths. For
                // 12.251 it is 1000, so 12.251 takes the half-up branch and gives 12.3.
                int remainder = (int) (((source * 1000000.0) - (scaled * 0x2710)) + 0.0001);
                if (remainder == 0)
                {
                    // intPart now holds the tenths digit. For 12.25 it is 2, which is even, so the
                    // result is 12.2. For 12.35 it is 3, which is odd, so Floor(124.5) gives 12.4.
                    intPart = (int) (((source * 10.0) - (intPart * 10)) + 0.0001);
                    if ((intPart % 2) == 0)
                    {
                        dbval = 0.1 * Math.Floor((dbval * 10.0) + 0.0);
                    }
                    else
                    {
                        dbval = 0.1 * Math.Floor((dbval * 10.0) + 1.0);
                    }
                }
                else
                {
                    dbval = 0.1 * Math.Floor((dbval * 10.0) + 0.5001);
                }
            }
            else
            {
                dbval = 0.1 * Math.Floor((dbval * 10.0) + 0.5001);
            }
            return sign * dbval;
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file. The write order defines the file format
        /// that LoadFile reads back.
        /// </summary>
        public bool SaveFile(string strPathName)
        {
            FileStream serializationStream = new FileStream(strPathName, FileMode.Create, FileAccess.Write);
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(serializationStream, this._name);
                formatter.Serialize(serializationStream, this._iD);
                formatter.Serialize(serializationStream, this._isResultModify);
                formatter.Serialize(serializationStream, this._isResultModify2);
                formatter.Serialize(serializationStream, this._nStengthModifyMode);
                formatter.Serialize(serializationStream, this._modifyAmount);
                formatter.Serialize(serializationStream, this._modifyPercent);
                formatter.Serialize(serializationStream, this.CurveTablses);
            }
            catch (IOException)
            {
                return false;
            }
            finally
            {
                serializationStream.Close();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the out-of-range texts from the chosen curve's recovery limits. An index not
        /// below the curve count leaves the previous texts in place.
        /// </summary>
        public virtual void SetConclusion(int index)
        {
            if (index < this.CurveTablses.Count)
            {
                // Example: a curve with MaxRecoveryVal 60 gives ">60.0", and the max conclusion
                // becomes the prefix text followed by ">60.0(MPa)".
                this._maxStrength = ">" + this.CurveTablses[index].MaxRecoveryVal.ToString("N1");
                this._minStrength = "<" + this.CurveTablses[index].MinRecoveryVal.ToString("N1");
                this._minConclusion = "推定值" + this._minStrength + "(MPa), 按最小值推定";
                this._maxConclusion = "推定值" + this._maxStrength + "(MPa), 按最小值推定";
                this._batchConclusion = "测区中存在推定值" + this._minStrength + "MPa或者" + this._maxStrength + "MPa情况!";
            }
        }

        /// <summary>
        /// CalAreaVal reads this many readings per area and needs at least 13.
        /// </summary>
        public int AreaAmount
        {
            get
            {
                return this._areaamount;
            }
            set
            {
                this._areaamount = value;
            }
        }

        public int CarbCount
        {
            get
            {
                return this._carbCount;
            }
        }

        public bool HasCurve
        {
            get
            {
                return this._hasCurve;
            }
            set
            {
                this._hasCurve = value;
            }
        }

        public string ID
        {
            get
            {
                return this._iD;
            }
        }

        public bool IsDefault
        {
            get
            {
                return this._isDefault;
            }
            set
            {
                this._isDefault = value;
            }
        }

        public bool IsResultModify
        {
            get
            {
                return this._isResultModify;
            }
            set
            {
                this._isResultModify = value;
            }
        }

        public bool IsResultModify2
        {
            get
            {
                return this._isResultModify2;
            }
            set
            {
                this._isResultModify2 = value;
            }
        }

        public bool IsShowAngle
        {
            get
            {
                return this._isShowAngle;
            }
            set
            {
                this._isShowAngle = value;
            }
        }

        public bool IsShowCarb
        {
            get
            {
                return this._isShowCarb;
            }
            set
            {
                this._isShowCarb = value;
            }
        }

        public bool IsShowPump
        {
            get
            {
                return this._isShowPump;
            }
            set
            {
                this._isShowPump = value;
            }
        }

        public bool IsShowSide
        {
            get
            {
                return this._isShowSide;
            }
            set
            {
                this._isShowSide = value;
            }
        }

        public bool IsShowStrengthConclusion
        {
            get
            {
                return this._isShowStrCon;
            }
            set
            {
                this._isShowStrCon = value;
            }
        }

        public string MarkName
        {
            get
            {
                return this._markName;
            }
        }

        public double MaxCarb
        {
            get
            {
                return this._maxCarb;
            }
            set
            {
                this._maxCarb = value;
            }
        }

        public double ModifyAmount
        {
            get
            {
                return this._modifyAmount;
            }
            set
            {
                this._modifyAmount = value;
            }
        }

        public double ModifyPercent
        {
            get
            {
                return this._modifyPercent;
            }
            set
            {
                this._modifyPercent = value;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        /// <summary>
        /// Expected values are 0, MODIFY_MULITPLY or MODIFY_ADD. Any other value leaves area
        /// strengths unmodified in CalAreaVal.
        /// </summary>
        public int StengthModifyMode
        {
            get
            {
                return this._nStengthModifyMode;
            }
            set
            {
                this._nStengthModifyMode = value;
            }
        }
    }
}
