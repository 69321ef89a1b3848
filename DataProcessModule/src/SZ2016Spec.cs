/*
 * Implements a rebound-hammer specification with three formula curves (底面, 侧面 and 表面). Each curve
 * includes a carbonation term, and valid strengths run from 10 to 80 MPa. CalPartVal clamps the
 * part's curve index and may call the base CalPartCarb before the area loop reads part.CarbAve. It
 * then runs CalAreaVal on each area to build the part result. Angle and side corrections are
 * always zero here. Batch statistics come from the base CalBatchVal, with one extra check applied
 * afterwards.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    /// <summary>
    /// 规程：SJG 28-2016
    /// </summary>
    [Serializable]
    public class SZ2016Spec : CSpecification
    {
        /// <summary>
        /// Formulas replace lookup tables, so CurveTablses is cleared. _carbCount is 3, the angle
        /// and side options are hidden, and _maxCarb of 7 is also the carbonation limit
        /// GetRecoverVal clamps to.
        /// </summary>
        public SZ2016Spec()
        {
            _iD = "SJG 28-2016";

            _name = "深圳市回弹法检测混凝土抗压强度技术规程";
            _markName = "深圳市标准：SJG28-2016";

            CurveTablses.Clear();
            _carbCount = 3;

            IsShowSide = false;
            IsShowAngle = false;
            HasCurve = false;
            _maxCarb = 7.0;
        }

        /// <summary>
        /// Clamps the index, rounds the mean rebound, clamps carbonation to 0–_maxCarb and
        /// evaluates a·Rm^b·10^(c·carb), so deeper carbonation lowers strength. Rounded results
        /// below 10 or above 80 come back as sentinels.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            if (nIndex < 0)
                nIndex = 0;
            if (nIndex > 3)
                nIndex = 3;

            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10 + 0.5001) / 10;

            double dbVal = 0;

            if (dbCarb < 0) dbCarb = 0; if (dbCarb > _maxCarb) dbCarb = _maxCarb;

            switch (nIndex)
            {
                case 0://底面曲线

                    dbVal = 0.032572 * Math.Pow(dbRm, 1.963336) * Math.Pow(10, -0.030317 * dbCarb);
                    break;

                case 1://侧面曲线

                    // Example: Rm 40.0 with carbonation 2.0 gives 0.102571 × 40^1.718326 ≈ 58.07.
                    // Multiplying by 10^-0.054448 ≈ 0.882 gives about 51.2.
                    dbVal = 0.102571 * Math.Pow(dbRm, 1.718326) * Math.Pow(10, -0.027224 * dbCarb);
                    break;

                case 2://表面曲线

                    dbVal = 0.278444 * Math.Pow(dbRm, 1.481281) * Math.Pow(10, -0.018521 * dbCarb);
                    break;

            }

            if (_isResultModify)
                dbVal = GetGB8170ModifyVal(dbVal);
            else
                dbVal = Math.Floor(dbVal * 10 + 0.5001) / 10;

            if (dbVal < 10)
                return CCurveTable.STRENGTH_MIN_MASK;

            else if (dbVal > 80)
                return CCurveTable.STRENGTH_MAX_MASK;

            else
                return dbVal;
        }

        /// <summary>
        /// Follows the same sequence as SD2013HSpec.CalAreaVal: trimmed mean of the middle ten
        /// readings, carbonation chosen by evaluation mode, curve, sentinel bypass, strength
        /// correction and rounding.
        /// </summary>
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (!area.IsEffective)
                return;

            double dbRm = 0;
            double dbAngleMod = 0;
            double dbSideMod = 0;
            double dbPumpMod = 0;
            double dbVal = 0;
            double dbCarb = 0;
            int nSum = 0;

            // 16个回弹值
            List<int> rDatas = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                rDatas.Add(area.GetRebondDataAt(i));
            }
            rDatas.Sort();
            for (int i = 3; i < 13; i++) nSum += rDatas[i];

            dbRm = nSum / 10.0;
            area.AveVal = dbRm;

            // dbAngleMod and dbSideMod stay 0, so the curve receives the plain trimmed mean;
            // SideModifyVal is stored as 0 and AngleModifyVal is not written.
            dbRm += dbAngleMod;

            area.SideModifyVal = dbSideMod;
            dbRm += dbSideMod;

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

            // Sentinels bypass the correction so the part and batch code can still recognise them.
            if (dbVal <= CCurveTable.STRENGTH_MIN_MASK || dbVal >= CCurveTable.STRENGTH_MAX_MASK)
            {
                dbPumpMod = dbVal;

                area.AreaStrengthHS = dbPumpMod;
                return;
            }

            // Mode 0 clears XinModifyVal, mode 1 multiplies by a set positive factor, and mode 2
            // adds any set value.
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
        /// Same part evaluation as SD2013HSpec.CalPartVal, except that the curve index is clamped
        /// to 0–5.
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

            if (part.CalMode < 0) part.CalMode = 0;
            if (part.CalMode > 5) part.CalMode = 5;
            int nIndex = part.CalMode;

            SetConclusion(nIndex);

            // CalPartCarb runs for indexes below 4, before the loop passes part.CarbAve to
            // CalAreaVal; indexes 4 and 5 skip it.
            if (nIndex < 4)
            {
                CalPartCarb(part);
            }

            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;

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

            if (!part.IsEffective)
                return;

            // Any sentinel makes the minimum area value the estimate, shown as a limit text when
            // that minimum is itself a sentinel.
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

            // Below 10 areas the estimate is the minimum and no SD is formed.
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
                fPingFang -= fSum * fSum / count;
                dbPartStandardDeviation = Math.Sqrt(Math.Abs(fPingFang) / (count - 1));
                dbBianYi = dbPartStandardDeviation / fAve;

                if (_isResultModify)
                {
                    part.PartSD = GetGB8170ModifyVal(dbPartStandardDeviation * 10) / 10;
                    part.BianYi = GetGB8170ModifyVal(dbBianYi * 10) / 10;
                }
                else
                {
                    part.PartSD = Math.Floor(dbPartStandardDeviation * 100 + 0.5001) / 100;
                    part.BianYi = Math.Floor(dbBianYi * 100 + 0.5001) / 100;
                }

                if (_isResultModify2)
                {
                    fAve = part.PartAve;
                    dbPartStandardDeviation = part.PartSD;
                }

                // Example: mean 40.0 and SD 4.00 give 40.0 − 6.58 = 33.42, reported as 33.4.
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

        /// <summary>
        /// The base evaluation runs first because the check reads the BatchAve and
        /// BatchStandardDeviation it sets. When the mean exceeds 60 and SD exceeds 6.5, only the
        /// conclusion text is replaced by a request to test members individually; the numbers stay
        /// as computed.
        /// </summary>
        public override void CalBatchVal(CBatch batch)
        {
            base.CalBatchVal(batch);

            if (batch.BatchAve > 60 && batch.BatchStandardDeviation > 6.5)
                batch.BatchConclusion = "批量强度平均值>60.0MPa范围内,且标准差大于6.5MPa,请按单个构件检测！";
        }

        /// <summary>
        /// Three curves, named for indexes 0–2 by GetCurveName.
        /// </summary>
        public override int GetCurveCount()
        {
            return 3;
        }
        public override string GetCurveName(int nIndex)
        {
            switch (nIndex)
            {
                case 0:
                    return "底面曲线";
                case 1:
                    return "侧面曲线";
                case 2:
                    return "表面曲线";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The index is ignored; the limits 10 and 80 match those checked in GetRecoverVal.
        /// </summary>
        public override void SetConclusion(int index)
        {            
            _maxStrength = ">80.0";
            _minStrength = "<10.0";
            _minConclusion = "推定值" + _minStrength + "(MPa), 按最小值推定";
            _maxConclusion = "推定值" + _maxStrength + "(MPa), 按最小值推定";
            _batchConclusion = "测区中存在推定值" + _minStrength + "MPa或者" + _maxStrength + "MPa情况!";
        }
    }
}
