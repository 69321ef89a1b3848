/*
 * Computes the estimated compressive strength for one member from its test-area strengths, and for
 * a batch from all areas of its members. Results and message text are stored on the CPartData or
 * CBatch passed in. CalPartVal clamps the curve mode, works out carbonation and each area's
 * strength through inherited helpers, then reduces the area values. CalBatchVal computes nothing
 * per area: it only reads the AreaStrengthHS values and IsEffective flags already on each member.
 * Both fall back to the smallest area value when a strength mask is hit; otherwise they use mean
 * minus 1.645 times the standard deviation.
 */
using System;
using DataModule;

namespace DataProcessModule
{
    [Serializable]
    public class ZJ2008Spec : CSpecification
    {
        /// <summary>
        /// Sets the identifying fields and empties the inherited CurveTablses list, so CalPartVal's
        /// mode clamping works against whatever tables are present at that point.
        /// </summary>
        public ZJ2008Spec()
        {
            _iD = "DB33/T1049—2008";
            _markName = "浙江省标准：DB33/T1049—2008";
            _name = "回弹法检测泵送混凝土抗压强度技术规程";
            CurveTablses.Clear();
        }

        /// <summary>
        /// Pools every area of every member into one running sum and sum of squares. It gives up
        /// early if any member is not effective, and writes all results and both conclusion strings
        /// onto the batch.
        /// </summary>
        public override void CalBatchVal(CBatch batch)
        {
            batch.InitBatchConclusion();
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
            }
            else
            {
                double sum1 = 0;
                double sum2 = 0;
                // Sentinel above any real strength, so the first area value always replaces it.
                double dMin = 1000;
                double sumAveMin = 0;
                double batchAve;            //构件强度平均值
                double batchSD;             //构件强度标准差
                double batchVal;            //推定值
                bool bMin = false;
                // Starts below any carbonation depth, so the first member's CarbMax always wins.
                double maxCarb = -1;
                int ai;
                int partCount = batch.PartCount;
                // Drops to 0 as soon as any member uses CalMode 0, which switches the low-limit
                // messages from 10 MPa to 13 MPa.
                int flagPump = 1;

                for (int i = 0; i < partCount; i++)
                {
                    CPartData part = batch.GetPart(i);
                    if (part.CalMode == 0)
                    {
                        flagPump = 0;
                    }
                    double temp = 100;
                    // A single ineffective member zeroes every batch figure and stops, even if
                    // later members are fine.
                    if (!part.IsEffective)
                    {
                        batch.BatchAve = 0;
                        batch.BatchMin = 0;
                        batch.BatchStandardDeviation = 0;
                        batch.BatchStrenVal = 0;
                        batch.AreaMaxCarb = maxCarb;
                        batch.BatchConclusion = "成员构件中存在无效的构件!";
                        batch.CalConclusion = null;
                        return;
                    }
                    if (part.CarbMax > maxCarb) //比较得出每个构件的最大碳
                        maxCarb = part.CarbMax;
                    for (int k = 0; k < part.AreaCount; k++)
                    {
                        CAreaData area = part.GetArea(k);
                        double val = area.AreaStrengthHS;
                        // At or below the low mask, the flag forces the minimum-value branch.
                        // High-masked values are clamped to 60 before they reach the minimum and
                        // the sums.
                        if (val <= CCurveTable.STRENGTH_MIN_MASK)
                            bMin = true;
                        if (val >= CCurveTable.STRENGTH_MAX_MASK)
                            val = 60;
                        if (val < dMin)
                            dMin = val;
                        if (val < temp)
                            temp = val;
                        sum1 += val;
                        sum2 += val * val;
                    }
                    sumAveMin += temp;
                }
                // The mean and SD divide by batch.AreaCount rather than a count from the loop, so
                // they are correct only when it equals the number of areas summed above.
                ai = batch.AreaCount;
                if (partCount > 0)
                    sumAveMin /= partCount;
                if (bMin)
                {
                    batch.BatchAve = 0;
                    batch.BatchMin = dMin;
                    batch.BatchStandardDeviation = 0;
                    batch.BatchStrenVal = dMin;
                    batch.AreaMaxCarb = maxCarb;
                    if ((dMin == CCurveTable.STRENGTH_MAX_MASK) || (dMin == CCurveTable.STRENGTH_MIN_MASK))
                    {
                        if (dMin == CCurveTable.STRENGTH_MIN_MASK)
                        {
                            batch.CalConclusion = "推定值 < 10(MPa),按最小值推定!";
                            if (flagPump == 0)
                                batch.CalConclusion = "推定值 < 13(MPa),按最小值推定!";
                        }
                        else
                            batch.CalConclusion = "推定值 > 60(MPa),按最小值推定!";
                    }
                    else
                    {
                        batch.CalConclusion = String.Format("推定值={0:N1}(MPa), 按最小值推定", dMin);
                    }

                    batch.BatchConclusion = "测区中存在推定值<10MPa或者>60MPa情况!";
                    if (flagPump == 0)
                        batch.BatchConclusion = "测区中存在推定值<13MPa或者>60MPa情况!";
                }
                else
                {
                    batch.AreaMaxCarb = maxCarb;
                    // Rounds to one decimal with halves going up. For example, 23.45 gives 234.5 +
                    // 0.5001 = 235.0001, which floors to 235, so 23.5.
                    batchAve = Math.Floor(10 * sum1 / ai + 0.5001) * 0.1;
                    // Turns the sum of squares into the sum of squared deviations. Abs on the next
                    // line stops a tiny negative from rounding error reaching Sqrt.
                    sum2 -= sum1 * sum1 / ai;
                    batchSD = ai > 1 ? Math.Sqrt(Math.Abs(sum2) / (ai - 1)) : 0;
                    batchSD = Math.Floor(100 * batchSD + 0.5001) / 100;     // 舍
                    // Picks between GetGB8170ModifyVal and plain half-up rounding for the stored
                    // values. SD is scaled by 10 so that the one-decimal routine yields two
                    // decimals.
                    if (_isResultModify)
                    {
                        batch.BatchStandardDeviation = GetGB8170ModifyVal(batchSD * 10.0) / 10.0;
                        batch.BatchAve = GetGB8170ModifyVal(batchAve);
                        batch.BatchMin = GetGB8170ModifyVal(dMin);
                        sumAveMin = GetGB8170ModifyVal(sumAveMin);
                    }
                    else
                    {
                        batch.BatchStandardDeviation = Math.Floor(batchSD * 100 + 0.5001) / 100;
                        batch.BatchAve = Math.Floor(batchAve * 10 + 0.5001) / 10;
                        batch.BatchMin = Math.Floor(dMin * 10 + 0.5001) / 10;
                        sumAveMin = Math.Floor(sumAveMin * 10 + 0.5001) / 10;
                    }


                    #region   保证Min值的计算逻辑
                    // With _isResultModify2, the estimate uses the stored rounded mean and SD;
                    // otherwise it uses the locals from the lines above. For example, mean 30.0
                    // and SD 3.00 give 30.0 − 4.935 = 25.065, which rounds to 25.1.
                    if (_isResultModify2)
                        batchVal = batch.BatchAve - 1.645 * batch.BatchStandardDeviation; //推定值
                    else
                        batchVal = batchAve - 1.645 * batchSD;
                    if (_isResultModify)
                        batch.BatchStrenVal = GetGB8170ModifyVal(batchVal);
                    else
                        batch.BatchStrenVal = Math.Floor(batchVal * 10 + 0.5001) / 10;
                    #endregion

                    batch.CalConclusion = 
                        String.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}",
                        batch.BatchStrenVal, 
                        batch.BatchStandardDeviation,
                        batch.BatchAve, batch.BatchMin);
                    // The numbers are still stored here; only the conclusion marks a batch of
                    // fewer than 10 members as not meeting the rule.
                    if (batch.PartCount < 10)
                    {
                        batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                    }
                    else
                    {
                        // For example, mean 22.0 with SD 5.00 asks for single-member testing. A
                        // mean above 60 is never caught here and is reported valid.
                        if (batch.BatchStandardDeviation > 4.5 && batch.BatchAve < 25)
                            batch.BatchConclusion = "批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！";
                        else
                            if (batch.BatchAve >= 25 && batch.BatchAve <= 60 && batch.BatchStandardDeviation > 5.5)
                                batch.BatchConclusion = "批量强度平均值在25.0MPa～60.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！";
                            else
                                batch.BatchConclusion = "计算结论有效!";
                    }
                }
            }
        }

        public override void CalPartVal(CPartData part)
        {
            // Clamps CalMode into the index range of CurveTablses before SetConclusion uses it.
            // The strength limits are copied onto the part as they stand after that call.
            part.InitPartConclusion();
            if (part.CalMode < 0)
                part.CalMode = 0;
            if (part.CalMode >= CurveTablses.Count)
                part.CalMode = CurveTablses.Count - 1;
            SetConclusion(part.CalMode);
            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;
            double allIndex = 0;    //所有测区总计
            double schmitt = 0;
            double partSD = 0;      //构件标准差
            double dSchmX2 = 0;
            double dMin = 1000;
            double partAve = 0;     //平均值
            double ru = 0;
            double partStren;       //推定值
            int partNum = part.AreaCount;
            bool bMin = false;
            // An empty part keeps only the initialised conclusion; no carbonation or strength
            // values are written.
            if (partNum < 1)
                return;
            // Must run before the loop, because every CalAreaVal call receives part.CarbAve.
            CalPartCarb(part);
            int calMode = 0;
            for (int i = 0; i < partNum; i++)
            {
                CAreaData area = part.GetArea(i);
                if (part.CalMode <= 0)
                    calMode = 0;
                else
                    calMode = part.CalMode;
                CalAreaVal(area, part.PartEva, part.CarbAve, calMode, part.IsPump); //求测区平均值

                ru = area.AreaStrengthHS;
                // Exact equality with either mask value sends the part to the minimum-value
                // branch.
                if (ru == CCurveTable.STRENGTH_MAX_MASK || ru == CCurveTable.STRENGTH_MIN_MASK)
                    bMin = true;
                allIndex = allIndex + ru;
                dSchmX2 = dSchmX2 + ru * ru;
                if (ru < dMin)
                    dMin = ru;
            }
            // Checked only after all areas are computed, so an ineffective part still has its area
            // values but no part results.
            if (!part.IsEffective)
                return;
            if (bMin)
            {
                part.PartSD = 0;
                part.PartAve = 0;
                part.PartStren = dMin;
                part.PartMin = dMin;
                if ((dMin == CCurveTable.STRENGTH_MAX_MASK) || 
                    (dMin == CCurveTable.STRENGTH_MIN_MASK))
                {
                    if (dMin == CCurveTable.STRENGTH_MIN_MASK)
                    {
                        if (calMode == 0)
                            part.PartConclusion = "推定值<13.0(MPa), 按最小值推定";
                        else
                            part.PartConclusion = _minConclusion;
                    }
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = String.Format("推定值={0:N1}(MPa), 按最小值推定", dMin);
                }
            }
            else
            {
                part.PartMin = dMin;
                // ru is reused here as the unrounded mean of the area strengths.
                ru = allIndex / partNum;

                if (_isResultModify)
                {
                    part.PartAve = GetGB8170ModifyVal(ru);
                }
                else
                {
                    part.PartAve = Math.Floor(ru * 10 + 0.5001) / 10; //平均值
                }
                
                // Below 10 areas, no SD is computed and the estimate is simply the smallest area
                // value.
                if (partNum < 10)
                {
                    part.PartSD = 0;
                    part.PartStren = dMin;
                    if ((dMin == CCurveTable.STRENGTH_MAX_MASK) || 
                        (dMin == CCurveTable.STRENGTH_MIN_MASK))
                    {
                        if (dMin == CCurveTable.STRENGTH_MIN_MASK)
                        {
                            if (calMode == 0)
                                part.PartConclusion = "推定值<13.0(MPa), 按最小值推定";
                            else
                                part.PartConclusion = _minConclusion;
                        }
                        else
                            part.PartConclusion = _maxConclusion;
                    }
                    else
                    {
                        part.PartConclusion = String.Format("推定值={0:N1}(MPa), 按最小值推定", dMin);
                    }
                }
                else
                {
                    // For example, ten areas with sum 300 and sum of squares 9090 give 9090 − 9000
                    // = 90, then 90 / 9 = 10, so the SD is 3.16.
                    dSchmX2 = dSchmX2 - allIndex * allIndex / partNum;
                    partSD = Math.Sqrt(Math.Abs(dSchmX2) / (partNum - 1)); //标准差
                    if (_isResultModify)
                    {
                        part.PartSD = GetGB8170ModifyVal(partSD * 10.0) / 10.0;
                    }
                    else
                    {
                        part.PartSD = Math.Floor(partSD * 100 + 0.5001) / 100;
                    }
                    
                    #region         强度推定值
                    // Unlike the batch code, the non-modified path keeps the unrounded mean and
                    // SD, so the two paths can differ in the last decimal.
                    if (_isResultModify2)
                    {
                        ru = part.PartAve;
                        partSD = part.PartSD;
                    }
                    // For example, mean 30.0 and SD 3.16 give 30.0 − 5.198 = 24.802, stored as
                    // 24.8.
                    schmitt = ru - 1.645 * partSD; //强度推定值
                    #endregion

                    #region      按GB 8170 中的舍入规则计算

                    if (_isResultModify)
                    {
                        part.PartStren = GetGB8170ModifyVal(schmitt);
                    }
                    else
                    {
                        part.PartStren = Math.Floor(schmitt * 10 + 0.5001) / 10;
                    }
                    
                    #endregion

                    part.PartConclusion = String.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}",
                        part.PartStren, part.PartSD,
                        part.PartAve, part.PartMin);
                }
            }
        }
    }
}
