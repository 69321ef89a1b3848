/*
 * Converts rebound-hammer readings into concrete strength under the port-engineering rules,
 * working from one test area up to a whole batch. CalPartVal calls CalAreaVal for each area.
 * CalAreaVal takes a trimmed mean of the readings, adds the angle correction from
 * GetAngleModifyVal and GetAngleModifyInTable, then turns the result into strength through
 * GetRecoverVal and GetSubCurveModify. CalPartVal then combines the area strengths into a mean, a
 * standard deviation, a characteristic strength and a verdict. CalBatchVal only reads the stored
 * AreaStrengthHS values, so every part must go through CalPartVal first. Strengths outside 10–50
 * are carried as the CCurveTable mask constants, and those switch every level to a minimum-based
 * conclusion.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    /// <summary>
    /// 港口工程混凝土非破损检测技术规程（JTJ/T272—99）检测标准类
    /// </summary>
    [Serializable]
    public class GK2000Spec : CSpecification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GK2000Spec()
        {
            // These identifiers are what the rest of the program sees for this specification;
            // _markName is the shorter label.
            _iD = "JTJ/T272—99";
            _markName = "港口规程：JTJ/T272—99";
            _name = "港口工程混凝土非破损检测技术规程";

            // Empties the inherited curve-table collection, because this class computes strength
            // with the formula in GetRecoverVal.
            CurveTablses.Clear();
        }

        /// <summary>
        /// 获取角度修正值
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            // The mean reading is clamped to 20–50 because the table only covers bands starting at
            // 20, 30, 40 and 50.
            if (dbRm < 20) dbRm = 20;
            if (dbRm > 50) dbRm = 50;

            double fVal, fSmallModify, fVariation, fBigModify;
            int nRmVal;

            nRmVal = (int)dbRm;
            fVal = dbRm - nRmVal;

            // The table stores corrections in tenths, so multiplying by 0.1 turns them into
            // reading units.
            fSmallModify = GetAngleModifyInTable(nRmVal, nTestAngle) * 0.1;
            // An exact band start such as 30.0 needs no interpolation.
            if (fVal < 0.1 && nRmVal % 10 == 0) return fSmallModify;

            // The correction one band higher is the far end of the interpolation.
            fBigModify = GetAngleModifyInTable(nRmVal + 10, nTestAngle) * 0.1;

            // Adds the offset inside the band, giving 0–10. Example: 34.0 at angle 0 gives -5.0 at
            // 34 (band 30) and -4.0 at 44 (band 40), an offset of 4, so the result is -5.0 +
            // 1.0×4/10 = -4.6.
            fVal += nRmVal % 10;
            fVariation = (fBigModify - fSmallModify) * fVal / 10;

            if (IsResultModify)
            {
                fSmallModify += fVariation;
                fSmallModify = GetGB8170ModifyVal(fSmallModify);
                return fSmallModify;
            }
            else
            {
                fSmallModify += fVariation;
                // Rounds half up to one decimal. The 0.5001 also pushes values that land a hair
                // under a .x5 boundary upward.
                return Math.Floor(fSmallModify * 10 + 0.5001) / 10;
            }
        }
        /// <summary>
        /// 获取角度修正值(表)
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            // Turns a reading into a band index, so 20–29 becomes 0, 30–39 becomes 1, 40–49
            // becomes 2 and 50 becomes 3.
            nRmVal -= 20;
            nRmVal /= 10;
            //强度在20-50之间变化
            int[] m_negaAngleModify = new int[8] { -60, -50, -40, -35, -30, -25, -20, -15 };
            // Each angle reads the same table from a fixed offset. For example, the
            // horizontal-left case reads band 0 at index 4, which gives -30.
            int[] m_posAngleModify = new int[7] { 40, 35, 30, 25, 20, 15, 10 };

            // Angle codes 0–3 take negative corrections and 5–8 take positive ones. Code 4 and any
            // unknown code give 0.
            switch (nTestAngle)
            {
                case 0://ANGLE_UP_90
                    return m_negaAngleModify[nRmVal];
                case 1://ANGLE_UP_60
                    return m_negaAngleModify[nRmVal + 1];
                case 2://ANGLE_UP_45
                    return m_negaAngleModify[nRmVal + 2];
                case 3://ANGLE_DRITECTL
                    return m_negaAngleModify[nRmVal + 4];
                case 4://ANGLE_DRITECTD_RIGHT
                    return 0;
                case 5://ANGLE_DOWN_30
                    return m_posAngleModify[nRmVal + 3];
                case 6://ANGLE_DOWN_45
                    return m_posAngleModify[nRmVal + 2];
                case 7://ANGLE_DOWN_60
                    return m_posAngleModify[nRmVal + 1];
                case 8://ANGLE_DOWN_90
                    return m_posAngleModify[nRmVal];
            }
            return 0;
        }
        /// <summary>
        /// 获取修正后的测区强度标准值
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // The reading is rounded first so the formula works on the value that is displayed.
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10.0 + 0.5001) / 10.0;

            // Carbonation depth is held to 1–10 before it is scaled to an integer, so nCarb always
            // falls between 10 and 100.
            if (dbCarb <= 1)
                dbCarb = 1;
            if (dbCarb >= 10)
                dbCarb = 10;

            int nCarb = (int)(dbCarb * 10);
            // Power-law base strength. Example: a reading of 35.0 gives about 32.4.
            double fVal = 0.02497 * Math.Pow(dbRm, 2.016);

            // Scales the strength by a factor for its carbonation and strength band. In the
            // example, depth 1 and strength 32.4 give 0.93 and about 30.1; multiplying by 0.86
            // then gives about 25.9.
            double dbSubModify = GetSubCurveModify(fVal, nCarb);
            fVal = fVal * dbSubModify;
            fVal *= 0.86;

            // Results outside 10–50 come back as mask constants and skip rounding, so callers
            // detect them by comparing against the masks.
            if (fVal > 50 || fVal < 10)
            {
                if (fVal > 50)
                    fVal = CCurveTable.STRENGTH_MAX_MASK;
                else
                    fVal = CCurveTable.STRENGTH_MIN_MASK;
                return fVal;
            }
            else
            {
                if (_isResultModify)
                    fVal = GetGB8170ModifyVal(fVal);
                else
                    fVal = Math.Floor(fVal * 10.0 + 0.5001) / 10.0;
                return fVal;
            }

        }
        /// <summary>
        /// 计算测区的相关数据
        /// </summary>
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            // An ineffective area is left as it is and keeps whatever values it already had.
            if (!area.IsEffective) return;

            double dbRm = 0;
            double dbAngleVal = 0;
            double dbSingleStrengthVal = 0; //测区推定值
            double dbSinStrengthHS = 0;

            double dbTotalRm = 0;
            double dbCarbAveVal = 0;
            List<int> readdings = new List<int>();

            // Always reads exactly 16 readings per area.
            for (int j = 0; j < 16; j++)
            {
                readdings.Add(area.GetRebondDataAt(j));
            }
            // After sorting, indices 3–12 are the middle ten readings, so the three lowest and
            // three highest are dropped.
            readdings.Sort();

            //拿掉最小3个和最大3个，取中间10个值进行平均运算
            for (int j = 3; j < 13; j++) dbTotalRm += readdings[j];

            dbRm = dbTotalRm / 10;
            area.AveVal = dbRm;

            /* GB修正 */
            dbAngleVal = GetAngleModifyVal(dbRm, (int)area.SurState.angle);
            // The uncorrected mean stays in AveVal and the correction is kept separately, so both
            // can be shown.
            area.AngleModifyVal = dbAngleVal;
            dbRm += dbAngleVal;

            /* 经过角度修正后的平均回弹值 */

            if (Eva == PartEvaluation.CCMathod) //测区碳化深度
            {
                dbCarbAveVal = area.CarbAveVal;
            }
            else //构件碳化深度
            {
                dbCarbAveVal = dbPartCarb;
            }

            // The angle-corrected mean is combined with either the area's own carbonation or the
            // part's carbonation, depending on Eva.
            dbSingleStrengthVal = GetRecoverVal(dbRm, dbCarbAveVal, nIndex);
            area.AreaStrength = dbSingleStrengthVal;

            // Masked strengths bypass the calibration adjustment, so a mask value is never scaled
            // or shifted.
            if (dbSingleStrengthVal <= CCurveTable.STRENGTH_MIN_MASK
                || dbSingleStrengthVal >= CCurveTable.STRENGTH_MAX_MASK)
            {
                dbSinStrengthHS = dbSingleStrengthVal;
                area.AreaStrengthHS = dbSinStrengthHS;
                return;
            }

            // Mode 1 multiplies by the area's XinModifyVal and mode 2 adds it. Other modes, or an
            // XinModifyVal equal to NullModify, leave the strength unchanged.
            switch (_nStengthModifyMode)
            {
                case CSpecification.MODIFY_MULITPLY:
                    if (area.XinModifyVal != CPartData.NullModify)	//新率定修正系数
                        dbSingleStrengthVal *= area.XinModifyVal;
                    break;
                case CSpecification.MODIFY_ADD:
                    if (area.XinModifyVal != CPartData.NullModify)	//加XinModifyVal
                        dbSingleStrengthVal += area.XinModifyVal;
                    break;
            }

            // AreaStrengthHS is the adjusted, rounded value that part and batch calculations use;
            // AreaStrength keeps the value before adjustment.
            dbSinStrengthHS = dbSingleStrengthVal;
            if (_isResultModify)
                dbSinStrengthHS = GetGB8170ModifyVal(dbSinStrengthHS);
            else
                dbSinStrengthHS = 0.1 * Math.Floor(dbSinStrengthHS * 10 + 0.5001);

            area.AreaStrengthHS = dbSinStrengthHS;
        }
        /// <summary>
        /// 计算测构件的相关数据
        /// </summary>
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();

            // Keeps CalMode within the Mode_Average to Mode_Area5_Small range before it is passed
            // to each area.
            if (part.CalMode < (int)IPartAreaRelation.Mode_Average)
                part.CalMode = (int)IPartAreaRelation.Mode_Average;
            if (part.CalMode > (int)IPartAreaRelation.Mode_Area5_Small)
                part.CalMode = (int)IPartAreaRelation.Mode_Area5_Small;

            part.csMaxStrength = ">50.0";
            part.csMinStrength = "<10.0";

            double dbSingleStrength = 0;
            double dbPartStrengthTotal_CurveSegment = 0;
            double dbTotalStrength = 0;
            double dbMinStrength = 1000;         //最小值
            double dbAveStrength = 0, dbStandSD = 0, dbMinus = 0;
            bool bMaxMinStrength = false;

            int nSumNum = part.AreaCount;

            // A part with no areas keeps only the initialised conclusion.
            if (nSumNum < 1) return;

            // 构件碳化深度计算
            CalPartCarb(part);

            // CalPartCarb runs before the loop because each area may use part.CarbAve.
            for (int i = 0; i < nSumNum; i++) //每个测区强度标准值
            {
                CAreaData area = part.GetArea(i);
                CalAreaVal(area, part.PartEva, part.CarbAve, part.CalMode, part.IsPump);

                dbSingleStrength = area.AreaStrengthHS;
                // Records whether any area hit a mask. That changes the whole conclusion path for
                // the part.
                if (dbSingleStrength == CCurveTable.STRENGTH_MAX_MASK
                    || dbSingleStrength == CCurveTable.STRENGTH_MIN_MASK)
                    bMaxMinStrength = true;

                dbTotalStrength += dbSingleStrength;
                // The sum of squares is gathered alongside the sum so the deviation can be found
                // in one pass.
                dbPartStrengthTotal_CurveSegment += dbSingleStrength * dbSingleStrength;
                if (dbSingleStrength < dbMinStrength)
                    dbMinStrength = dbSingleStrength;
            }

            // The area values are still written even when the part turns out to be ineffective.
            if (!part.IsEffective) return;

            // With any mask present, the mean and deviation are not meaningful, so the part is
            // judged by its minimum alone.
            if (bMaxMinStrength)
            {
                part.PartSD = 0;
                part.PartAve = 0;
                part.PartStren = dbMinStrength;
                part.PartMin = dbMinStrength;
                // The minimum is a mask only when a lower mask occurred or every area was
                // upper-masked. Otherwise the message reports the real minimum.
                if (dbMinStrength == CCurveTable.STRENGTH_MAX_MASK
                    || dbMinStrength == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbMinStrength == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = "推定值<10.0(MPa)";
                    else
                        part.PartConclusion = "推定值>50.0(MPa)";
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMinStrength);
                }
            }
            else
            {
                part.PartMin = dbMinStrength;
                dbAveStrength = dbTotalStrength / nSumNum;

                if (_isResultModify)
                {
                    part.PartAve = GetGB8170ModifyVal(dbAveStrength);
                }
                else
                {
                    part.PartAve = Math.Floor(dbAveStrength * 10 + 0.5001) / 10;
                }

                // Sample deviation is sqrt((Σx² − (Σx)²/n)/(n−1)). Example: strengths 30, 32 and
                // 34 give (3080 − 3072)/2 = 4, so the deviation is 2.0.
                dbPartStrengthTotal_CurveSegment -= dbTotalStrength * dbTotalStrength / nSumNum;
                // 计算标准误差
                dbStandSD = nSumNum > 1 ? Math.Sqrt(Math.Abs(dbPartStrengthTotal_CurveSegment) / (nSumNum - 1)) : 0;

                if (_isResultModify)
                {
                    // The deviation is scaled by 10 before the shared rounding and divided
                    // afterwards, so it keeps two decimals.
                    part.PartSD = GetGB8170ModifyVal(10 * dbStandSD) / 10;
                }
                else
                {
                    part.PartSD = Math.Floor(dbStandSD * 100 + 0.5001) / 100;
                }

                //强度推定值放在后面的原因在于部分参数的修改
                if (_isResultModify2)
                {
                    // With the second flag set, the characteristic strength is built from the
                    // rounded mean and deviation instead of the raw ones.
                    dbAveStrength = part.PartAve;
                    dbStandSD = part.PartSD;
                }

                // In the example, 32 − 1.645×2 = 28.71, which is below the minimum of 30, so the
                // strength is raised to 30.0.
                dbMinus = dbAveStrength - 1.645 * dbStandSD;
                if (dbMinus < dbMinStrength)
                    dbMinus = dbMinStrength;
                if (_isResultModify)
                {
                    part.PartStren = GetGB8170ModifyVal(dbMinus);
                }
                else
                {
                    part.PartStren = Math.Floor(dbMinus * 10 + 0.5001) / 10;
                }

                // Fewer than three areas always fails, but the statistics stay filled in.
                if (nSumNum < 3)
                {
                    part.PartConclusion = string.Format(" 构件不合格：测区数<3!构件标准差={0:N2}, 平均值/最小值={1:N1}/{2:N1}",
                        part.PartSD, part.PartAve, part.PartMin);
                    return;
                }
                // With no grade entered there is nothing to judge against, so the part keeps its
                // figures without a verdict.
                if (part.DesignClass == DesignClass.UnInput)
                {
                    part.PartConclusion = string.Format(" 构件标准差={0:N2}, 平均值/最小值={1:N1}/{2:N1}",
                        part.PartSD, part.PartAve, part.PartMin);
                    return;
                }
                // The grade number comes from DesignClass with the letter C trimmed off, so "C30"
                // gives 30.
                int designClass = int.Parse(part.DesignClass.ToString().Trim("C".ToCharArray()));
                // The verdict uses the rounded PartAve, PartMin and PartSD that are stored on the
                // part.
                if (GKJudgeQualified(nSumNum, part.PartAve, part.PartMin, part.PartSD, designClass))
                    part.PartConclusion = string.Format(" 构件合格：构件标准差={0:N2}, 平均值/最小值={1:N1}/{2:N1}",
                        part.PartSD, part.PartAve, part.PartMin);
                else
                    part.PartConclusion = string.Format(" 构件不合格：构件标准差={0:N2}, 平均值/最小值={1:N1}/{2:N1}",
                        part.PartSD, part.PartAve, part.PartMin);
            }
        }
        /// <summary>
        /// 计算测批量相关数据
        /// </summary>
        public override void CalBatchVal(CBatch batch)
        {
            batch.InitBatchConclusion();

            // An empty batch gets only a message and a null CalConclusion.
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = string.Format("空批量,请选择成员构件");
            }
            else
            {
                double dbTotalStrength = 0;
                double dbTotalStrength_CurveSegment = 0;
                double dbMinStrBatch = 1000;         //最小值
                double fStandardDev, fPartStrength;
                double dbPartStrength = 0;
                double dbMaxCarb;
                bool bMaxMinStrength = false;

                // Starting at -1 means the first part's CarbMax always replaces it.
                dbMaxCarb = -1;

                int nSumPart = batch.PartCount;
                for (int i = 0; i < nSumPart; i++)//遍历所有构件
                {
                    CPartData part = batch.GetPart(i);
                    // A per-part minimum starting at 100; the mean of these minima is accumulated
                    // in dbPartStrength.
                    double dbMinStrength = 100;  //构件最小值
                    // One ineffective part zeroes the batch results and stops the calculation.
                    if (!part.IsEffective) //构件无效，则整个批量无效
                    {
                        batch.BatchAve = 0;
                        batch.BatchMin = 0;
                        batch.BatchStandardDeviation = 0;
                        batch.BatchStrenVal = 0;
                        batch.AreaMaxCarb = dbMaxCarb;
                        batch.BatchConclusion = string.Format("成员构件中存在无效的构件!");
                        batch.CalConclusion = null;
                        return;
                    }

                    if (part.CarbMax > dbMaxCarb) dbMaxCarb = part.CarbMax;

                    int nPartNum = part.AreaCount;
                    for (int k = 0; k < nPartNum; k++)//遍历一个构件的所有测区
                    {
                        CAreaData area = part.GetArea(k);
                        double dbSingleStrength = area.AreaStrengthHS;
                        // The batch reuses each area's stored AreaStrengthHS and does not
                        // recalculate it.
                        if (dbSingleStrength <= CCurveTable.STRENGTH_MIN_MASK
                            || dbSingleStrength >= CCurveTable.STRENGTH_MAX_MASK)
                            bMaxMinStrength = true;
                        if (dbSingleStrength < dbMinStrBatch)
                            dbMinStrBatch = dbSingleStrength;
                        if (dbSingleStrength < dbMinStrength)
                            dbMinStrength = dbSingleStrength;
                        dbTotalStrength += dbSingleStrength;
                        dbTotalStrength_CurveSegment += dbSingleStrength * dbSingleStrength;
                    }
                    dbPartStrength += dbMinStrength;//测区最小值求和
                }


                // Batch statistics divide by batch.AreaCount, while the sums above come from
                // walking every part's areas.
                int nTotalSum = batch.AreaCount;
                if (nSumPart > 0)
                    dbPartStrength = dbPartStrength / nSumPart;

                // Mirrors the part logic: a mask anywhere leaves only the minimum and a
                // carbonation maximum.
                if (bMaxMinStrength)
                {
                    batch.BatchAve = 0;
                    batch.BatchMin = dbMinStrBatch;
                    batch.BatchStandardDeviation = 0;
                    batch.AreaMaxCarb = dbMaxCarb;
                    // A minimum that is a mask names the exceeded bound. Otherwise a mask occurred
                    // alongside ordinary strengths and the batch is marked as failing.
                    if (dbMinStrBatch == CCurveTable.STRENGTH_MAX_MASK
                        || dbMinStrBatch == CCurveTable.STRENGTH_MIN_MASK)
                    {
                        if (dbMinStrBatch == CCurveTable.STRENGTH_MIN_MASK)
                            batch.CalConclusion = string.Format("推定值 < 10(MPa),按最小值推定!");
                        else
                            batch.CalConclusion = string.Format("推定值 > 50(MPa),按最小值推定!");
                    }
                    else
                    {
                        batch.CalConclusion = string.Format("批推定不合格");
                    }

                    batch.BatchConclusion = string.Format("测区中存在推定值<10MPa或者>50MPa情况!");
                }
                else
                {
                    batch.AreaMaxCarb = dbMaxCarb;
                    // The batch mean is rounded to one decimal before it goes into the result.
                    fPartStrength = Math.Floor(10 * dbTotalStrength / nTotalSum + 0.5001) * 0.1;
                    // 求标准偏差
                    dbTotalStrength_CurveSegment -= dbTotalStrength * dbTotalStrength / nTotalSum;

                    // Same one-pass sample deviation as in CalPartVal, rounded once here to two
                    // decimals and again below.
                    fStandardDev = nTotalSum > 1 ? Math.Sqrt(Math.Abs(dbTotalStrength_CurveSegment) / (nTotalSum - 1)) : 0;
                    fStandardDev = Math.Floor(fStandardDev * 100 + 0.5001) / 100;

                    if (_isResultModify)
                    {
                        batch.BatchStandardDeviation = GetGB8170ModifyVal(10 * fStandardDev) / 10;
                        batch.BatchAve = GetGB8170ModifyVal(fPartStrength);
                        batch.BatchMin = GetGB8170ModifyVal(dbMinStrBatch);
                        dbPartStrength = GetGB8170ModifyVal(dbPartStrength);
                    }
                    else
                    {
                        batch.BatchStandardDeviation = Math.Floor(100 * fStandardDev + 0.5001) / 100;
                        batch.BatchAve = Math.Floor(fPartStrength * 10 + 0.5001) / 10;
                        batch.BatchMin = Math.Floor(dbMinStrBatch * 10 + 0.5001) / 10;
                        dbPartStrength = Math.Floor(dbPartStrength * 10 + 0.5001) / 10;
                    }

                    // As in CalPartVal, the estimate is the mean less 1.645 deviations, raised to
                    // the batch minimum when it falls below it.
                    double dbMinus;
                    if (_isResultModify2)
                        dbMinus = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
                    else
                        dbMinus = fPartStrength - 1.645 * fStandardDev;
                    if (dbMinus < dbMinStrBatch)
                        dbMinus = dbMinStrBatch;
                    if (_isResultModify)
                        batch.BatchStrenVal = GetGB8170ModifyVal(dbMinus);
                    else
                        batch.BatchStrenVal = Math.Floor(dbMinus * 10 + 0.5001) / 10;
                    batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}",
                        batch.BatchStrenVal, batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin);

                    // Fewer than five parts only adds a warning; the figures are still kept.
                    if (batch.PartCount < 5)
                    {
                        batch.BatchConclusion = string.Format("批量成员构件少于规程要求,成员构件应不少于5个！");
                    }
                }
            }
        }

        /// <summary>
        /// 获取子修正曲线值
        /// </summary>
        private double GetSubCurveModify(double nRmVal, int nCurve)
        {
            // Four rows of eleven factors. The row is chosen by strength band (10–20, 20–30,
            // 30–40, 40–50) and the column by carbonation in steps of 0.5.
            double[] m_dbSubModifyVal = new double[44]{ 0.95,0.925,0.9,0.875,0.85,0.825,0.8,0.775,0.75,0.725,0.7,//10
                                                     0.94,0.91,0.88,0.85,0.82,0.785,0.75,0.74,0.73,0.69,0.65,//20
                                                     0.93,0.895,0.860,0.83,0.8,0.765,0.73,0.705,0.68,0.640,0.6,//30
                                                     0.92,0.88,0.84,0.81,0.78,0.745,0.71,0.68,0.65,0.615,0.58 //40
                                                   };

            // A scaled carbonation below 10 applies no reduction.
            if (nCurve < 10)
                return 1.0;

            int nIndex = 0;
            // Only exact multiples of 5 from 10 to 60 map to their own column. Anything else, such
            // as 12, uses the last column, index 10.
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

            // Strength above 50 gets factor 1.0 and strength at or below 10 gets 0.0. The bands in
            // between add 11 per row.
            if (nRmVal > 50)
                return 1.0;
            else if (nRmVal > 40)
            {
                nIndex += 33;
                return m_dbSubModifyVal[nIndex];
            }
            else if (nRmVal > 30)
            {
                nIndex += 22;
                return m_dbSubModifyVal[nIndex];
            }
            else if (nRmVal > 20)
            {
                nIndex += 11;
                return m_dbSubModifyVal[nIndex];
            }
            else if (nRmVal > 10)
            {
                return m_dbSubModifyVal[nIndex];
            }
            else
                return 0.0;
        }

        /// <summary>
        /// 判定构件强度是否合格
        /// </summary>
        private bool GKJudgeQualified(int n, double dbAvrStrength, double dbMinStrength,
            double dbStandardDev, int nStandard)
        {
            // The margin depends on the grade: 5.5 at C45 and up, 4.5 for C25–C40, and 3.5 at C20
            // and below. Grades 21–24 and 41–44 always fail.
            double dbVal = 0.0;
            if (nStandard >= 45)
                dbVal = 5.5;
            else if (nStandard >= 25 && nStandard <= 40)
                dbVal = 4.5;
            else if (nStandard <= 20)
                dbVal = 3.5;
            else
                return false;

            if (n >= 3 || n == 3)
            {
                // Passes when the mean is at least grade plus deviation plus margin and the minimum
                // is at least grade plus deviation minus half the margin. For C30 with deviation
                // 2.0, that means a mean of at least 36.5 and a minimum of at least 29.75.
                if ((dbAvrStrength >= nStandard + dbStandardDev + dbVal || dbAvrStrength == nStandard + dbStandardDev + dbVal)
                    && (dbMinStrength >= nStandard + dbStandardDev - 0.5 * dbVal || dbMinStrength == nStandard + dbStandardDev - 0.5 * dbVal))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 判定批量是否合格
        /// </summary>
        private bool GKBatch(int n, double dbAvrStrength, double dbMinStrength,
            double dbStandardDev, int nStandard)
        {
            // Uses the same grade margins as GKJudgeQualified.
            double dbVal = 0.0;
            if (nStandard >= 45)
                dbVal = 5.5;
            else if (nStandard >= 25 && nStandard <= 40)
                dbVal = 4.5;
            else if (nStandard <= 20)
                dbVal = 3.5;
            else
                return false;

            if (n >= 3 || n == 3)
            {
                if ((dbAvrStrength >= dbStandardDev + dbVal || dbAvrStrength == dbStandardDev + dbVal)
                    && (dbMinStrength >= dbStandardDev - 0.5 * dbVal || dbMinStrength == dbStandardDev - 0.5 * dbVal))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
