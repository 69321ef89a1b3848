/*
 * Implements the provincial pumped-concrete rules with two curves chosen by the part's CalMode.
 * Curve 0 uses its own power formula with a valid range of 15 to 80; curve 1 defers to the base
 * GetRecoverVal and is labelled with bounds 10 and 60. Angle and side corrections are always zero.
 * CalPartVal calls SetConclusion first, which fills the bound strings and conclusion texts it then
 * copies to the part. CalBatchVal pools the area strengths that CalPartVal leaves and picks its
 * bounds from the parts' CalMode.
 */
using System;
using DataModule;

namespace DataProcessModule
{
    [Serializable()]
    public class ZJ2016Spec : CSpecification
    {
        public ZJ2016Spec()
            : base()
        {
            _iD = "DB33/T1049-2016";
            _markName = "浙江省标准：DB33/T1049-2016";
            _name = "回弹法检测泵送混凝土抗压强度技术规程";

            this.CurveTablses.Clear();
            _carbCount = 3;
        }

        /// <summary>
        /// Both corrections are zero for every angle and side, so the corrected rebound equals the
        /// average it is given.
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            return 0;
        }

        public override double GetTestSideModifyVal(double dbRm, int nTestSide, int nIndex = 0)
        {
            return 0;
        }

        /// <summary>
        /// For curve 0, strength = 0.071262·R^1.7682·10^(−0.0135·d). Example: R 40.0 and d 2.0 give
        /// about 48.49 × 0.940, reported as 45.6.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // nIndex 1 returns the base result directly, without the clamping and range checks
            // below.
            if (nIndex == 1)
            {
                return base.GetRecoverVal(dbRm, dbCarb, nIndex);
            }

            if (this._isResultModify)
                dbRm = CSpecification.GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10.0 + 0.5001) / 10.0;

            // Depth is limited to 0 through 6, so the depth factor stays between 1 and about 0.83.
            if (dbCarb < 0)
                dbCarb = 0;

            if (dbCarb > 6)
                dbCarb = 6;

            double md1 = 0.0;
            md1 = 0.071262 * Math.Pow(dbRm, 1.7682) * Math.Pow(10, -0.0135 * dbCarb);

            // The range test runs before rounding, so 14.96 becomes the low sentinel even though
            // it would round to 15.0.
            if (md1 < 15.0)
            {
                md1 = CCurveTable.STRENGTH_MIN_MASK;
                return md1;
            }

            if (md1 > 80.0)
            {
                md1 = CCurveTable.STRENGTH_MAX_MASK;
                return md1;
            }

            if (this._isResultModify)
                md1 = CSpecification.GetGB8170ModifyVal(md1);
            else
                md1 = Math.Floor(md1 * 10.0 + 0.5001) / 10.0;

            return md1;
        }

        /// <summary>
        /// Pools area strengths over all parts, following the same steps as the waterway batch
        /// calculation, but with bounds that depend on the curve. Only the AreaStrengthHS values
        /// from CalPartVal are read.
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

            // nindex starts at 1 and becomes 0 once any part with CalMode 0 is reached; it never
            // returns to 1.
            int nindex = 1;

            for (int i = 0; i < testParts; ++i)
            {
                CPartData part = batch.GetPart(i);

                if (part.CalMode == 0)
                {
                    nindex = 0;
                }

                double fTemp = 100.0;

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

                if (part.CarbMax > maxCarb)
                    maxCarb = part.CarbMax;

                int testAreas = part.AreaCount;
                for (int j = 0; j < testAreas; j++)
                {
                    CAreaData area = part.GetArea(j);
                    double fTemp1 = area.AreaStrengthHS;

                    // Only the low sentinel forces an estimate by minimum. A high sentinel enters
                    // the sum, the deviation and the minimum as 60, or as 80 when that part uses
                    // curve 0.
                    if (fTemp1 <= CCurveTable.STRENGTH_MIN_MASK)
                        bMaxFlag = true;

                    if (fTemp1 >= CCurveTable.STRENGTH_MAX_MASK)
                    {
                        fTemp1 = 60;
                        if (part.CalMode == 0)
                        {
                            fTemp1 = 80;
                        }
                    }

                    if (fTemp1 < fMin)
                        fMin = fTemp1;

                    if (fTemp1 < fTemp)
                        fTemp = fTemp1;

                    fSum += fTemp1;
                    f2Sum += fTemp1 * fTemp1;

                }
                fAverge += fTemp;
            }

            int testSum = batch.AreaCount;
            if (testParts > 0)
                fAverge /= testParts;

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
                    {
                        batch.CalConclusion = "推定值 < 10(MPa),按最小值推定!";
                        if (nindex == 0)
                            batch.CalConclusion = "推定值 < 15(MPa),按最小值推定!";
                    }
                    else
                    {
                        if (nindex == 0)
                            batch.CalConclusion = "推定值>80.0(MPa), 按最小值推定";
                        else
                            batch.CalConclusion = this._maxConclusion;
                    }
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", fMin);
                }

                // The texts follow nindex: bounds 10 and 60 by default, 15 and 80 once a curve-0
                // part was seen.
                batch.BatchConclusion = "测区中存在推定值<10MPa或者>60MPa情况!";
                if (nindex == 0)
                    batch.BatchConclusion = "测区中存在推定值<15MPa或者>80MPa情况!";
                return;
            }
            batch.AreaMaxCarb = maxCarb;
            // The pooled mean, deviation and rounding match the waterway version, with n taken
            // from batch.AreaCount.
            fBatchAverage = Math.Floor(10 * fSum / testSum + 0.5001) * 0.1;

            f2Sum -= fSum * fSum / testSum;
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

            if (this._isResultModify2)
                fStrength = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
            else
                fStrength = fBatchAverage - 1.645 * fSD;

            if (this._isResultModify)
                batch.BatchStrenVal = CSpecification.GetGB8170ModifyVal(fStrength);
            else
                batch.BatchStrenVal = Math.Floor(fStrength * 10.0 + 0.5001) / 10.0;


            // Unlike the waterway version, CalConclusion here also shows the estimate itself.
            batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}",
                batch.BatchStrenVal,
                batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin);

            if (batch.PartCount < 10)
            {
                batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                return;
            }

            // Validity adds a third band: a mean above 60 up to 80 with deviation above 6.50 also
            // calls for individual testing. Means below 25 and from 25 to 60 keep the 4.50 and
            // 5.50 limits.
            if (batch.BatchStandardDeviation > 4.50 && batch.BatchAve < 25.0)
                batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
            else
                if (batch.BatchAve >= 25.0 && batch.BatchAve <= 60.0 && batch.BatchStandardDeviation > 5.50)
                    batch.BatchConclusion = "批量强度平均值在25.0MPa～60.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                else
                    if (batch.BatchAve > 60.0 && batch.BatchAve <= 80.0 && batch.BatchStandardDeviation > 6.50)
                        batch.BatchConclusion = "批量强度平均值在60.0MPa～80.0MPa范围内,且标准差大于6.5MPa,请按单个构件检测！";
                    else
                        batch.BatchConclusion = "计算结论有效!";
        }

        /// <summary>
        /// Follows the waterway part calculation. Here CalMode is clamped to 0 or 1 and passed to
        /// CalAreaVal as nIndex, and every area receives that curve's bound labels.
        /// </summary>
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            if (part.CalMode < 0)
                part.CalMode = 0;

            if (part.CalMode >= this.GetCurveCount())
                part.CalMode = this.GetCurveCount() - 1;

            // SetConclusion must run before the bound strings are copied, since it sets
            // _maxStrength, _minStrength and the conclusion texts used below.
            SetConclusion(part.CalMode);
            part.csMaxStrength = this._maxStrength;
            part.csMinStrength = this._minStrength;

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

            // 测区碳化深度
            CalPartCarb(part);

            int nindex = 0;

            for (int i = 0; i < nTemp; i++)
            {
                CAreaData area = part.GetArea(i);

                // nindex is the same for every area of the part; it is assigned inside the loop
                // and read again afterwards to choose the conclusion text.
                if (!(part.CalMode > 0))
                    nindex = 0;
                else
                    nindex = part.CalMode;
                if (nindex == 0)
                {
                    area.csMaxStrength = ">80.0";
                    area.csMinStrength = "<15.0";
                }
                else
                {
                    area.csMaxStrength = ">60.0";
                    area.csMinStrength = "<10.0";
                }

                CalAreaVal(area, part.PartEva, part.CarbAve, nindex, part.IsPump);
                d2 = area.AreaStrengthHS;
                if (d2 == CCurveTable.STRENGTH_MAX_MASK || d2 == CCurveTable.STRENGTH_MIN_MASK)
                    md8 = true;
                md2 += d2;
                md3 += d2 * d2;

                if (d2 < md4)
                    md4 = d2;
            }

            if (!part.IsEffective)
                return;

            if (md8)
            {
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = md4;
                part.PartMin = md4;
                if (md4 == CCurveTable.STRENGTH_MAX_MASK || md4 == CCurveTable.STRENGTH_MIN_MASK)
                {
                    // The literal texts for curve 0 match what SetConclusion builds for index 0,
                    // so both branches read alike for the chosen curve.
                    if (md4 == CCurveTable.STRENGTH_MIN_MASK)
                    {
                        if (nindex == 0)
                            part.PartConclusion = "推定值<15.0(MPa), 按最小值推定";
                        else
                            part.PartConclusion = this._minConclusion;
                    }
                    else
                    {
                        if (nindex == 0)
                            part.PartConclusion = "推定值>80.0(MPa), 按最小值推定";
                        else
                            part.PartConclusion = this._maxConclusion;
                    }
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", md4);
                }
                return;
            }

            part.PartMin = md4;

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
                    {
                        if (nindex == 0)
                            part.PartConclusion = "推定值<15.0(MPa), 按最小值推定";
                        else
                            part.PartConclusion = this._minConclusion;
                    }
                    else
                    {
                        if (nindex == 0)
                            part.PartConclusion = "推定值>80.0(MPa), 按最小值推定";
                        else
                            part.PartConclusion = this._maxConclusion;
                    }
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", md4);
                }
                return;
            }


            // The deviation, estimate and rounding repeat the waterway CalPartVal; this conclusion
            // also shows PartStren.
            md3 -= md2 * md2 / nTemp;
            md3 = Math.Abs(md3) / (nTemp - 1);
            md3 = Math.Sqrt(md3);

            if (this._isResultModify)
            {
                part.PartSD = CSpecification.GetGB8170ModifyVal(md3 * 10) / 10;
            }
            else
            {
                part.PartSD = Math.Floor(md3 * 100.0 + 0.5001) / 100.0;
            }

            if (this._isResultModify2)
            {
                d1 = part.PartAve;
                md3 = part.PartSD;
            }

            m1 = d1 - 1.645 * md3;
            if (this._isResultModify)
            {
                part.PartStren = CSpecification.GetGB8170ModifyVal(m1);
            }
            else
            {
                part.PartStren = Math.Floor(m1 * 10.0 + 0.5001) / 10.0;
            }

            part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}",
                part.PartStren, part.PartSD, part.PartAve, part.PartMin);

        }

        /// <summary>
        /// Two curves, so CalPartVal clamps CalMode to 0 or 1.
        /// </summary>
        public override int GetCurveCount()
        {
            return 2;
        }

        /// <summary>
        /// Index 0 names the first curve; every other index gets the second name.
        /// </summary>
        public override string GetCurveName(int nIndex)
        {
            if (nIndex == 0)
                return "碎石曲线";
            return "卵石曲线";
        }

        /// <summary>
        /// Sets the bound strings for a curve: &gt;80.0 and &lt;15.0 for index 0, and &gt;60.0 and
        /// &lt;10.0 for any other index. The minimum, maximum and batch conclusion texts are
        /// composed from those strings.
        /// </summary>
        public override void SetConclusion(int index)
        {
            if (index == 0)
            {
                _maxStrength = ">80.0";
                _minStrength = "<15.0";
            }
            else
            {
                _maxStrength = ">60.0";
                _minStrength = "<10.0";
            }
            _minConclusion = "推定值" + _minStrength + "(MPa), 按最小值推定";
            _maxConclusion = "推定值" + _maxStrength + "(MPa), 按最小值推定";
            _batchConclusion = "测区中存在推定值" + _minStrength + "MPa或者" + _maxStrength + "MPa情况!";
        }
    }
}
