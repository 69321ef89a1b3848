/*
 * Evaluates high-strength concrete from 16 rebound readings per area, using a lookup table indexed
 * by the rounded average rebound (30.0–50.0) and carbonation depth (0–2). CalAreaVal trims each
 * area's readings to a middle-ten average, looks up the strength through GetRecoverVal and applies
 * an optional correction from XinModifyVal. CalPartVal runs CalPartCarb, then CalAreaVal on every
 * area, and takes the member estimate either from its lowest area or from mean minus 1.645
 * standard deviations. CalBatchVal pools the already stored area strengths of all members into one
 * such estimate and adds a verdict on batch size and spread.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    [Serializable]
    public class SC2013HS : CSpecification
    {
        public SC2013HS()
            : base()
        {
            _iD = "DBJ51T018-2013";
            _markName = "四川高强：DBJ51T018-2013";
            _name = "回弹法检测高强混凝土抗压强度技术规程";
            this.CurveTablses.Clear();
            IsShowSide = false;
            IsShowAngle = false;
            HasCurve = false;
            // AreaAmount of 16 matches the 16 readings CalAreaVal takes from each area.
            AreaAmount = 16;
        }

        #region 公式实现
        /// <summary>
        /// MIN and MAX fill cells outside the curve; GetRecoverVal maps entries above 9999 to the
        /// max mask and entries below 2 to the min mask.
        /// </summary>
        static readonly double MIN = 1;
        static readonly double MAX = 10000;

       
        /// <summary>
        /// Each rebound step of 0.1 from 30.0 owns five consecutive cells, one per carbonation step
        /// of 0.5 from 0 to 2, holding ten times the strength; the largest index the formula
        /// reaches is 1004 (Rm 50.0, carbonation 2.0).
        /// </summary>
        private readonly double[] _curveData = new double[] { 
        501,MIN,MIN,MIN,MIN,503,MIN,MIN,MIN,MIN,506,MIN,MIN,MIN,MIN,508,MIN,MIN,MIN,MIN,511,MIN,MIN,MIN,MIN,514,500,MIN,MIN,MIN,516,503,MIN,MIN,MIN,519,505,
        MIN,MIN,MIN,522,508,MIN,MIN,MIN,524,510,MIN,MIN,MIN,527,513,MIN,MIN,MIN,530,515,502,MIN,MIN,532,518,504,MIN,MIN,535,521,507,MIN,MIN,538,523,509,MIN,MIN,540,526,512,MIN,MIN,543,528,514,501,
        MIN,546,531,517,503,MIN,548,534,519,506,MIN,551,536,522,508,MIN,554,539,525,511,MIN,556,542,527,513,MIN,559,544,530,516,502,562,547,532,518,504,565,550,535,521,507,567,552,537,523,509,570,555,540,526,512,
        573,558,543,528,514,576,560,545,531,516,578,563,548,533,519,581,566,550,536,521,584,568,553,538,524,587,571,556,541,526,589,574,558,543,529,592,576,561,546,531,595,579,564,548,534,598,582,566,551,536,600,584,569,554,539,
        603,587,571,556,541,606,590,574,559,544,609,593,577,561,546,612,595,579,564,549,614,598,582,567,551,617,601,585,569,554,620,604,587,572,556,623,606,590,574,559,626,609,593,577,561,629,612,595,580,564,631,615,598,582,567,
        634,617,601,585,569,637,620,604,587,572,640,623,606,590,574,643,626,609,593,577,646,628,612,595,579,649,631,614,598,582,651,634,617,601,585,654,637,620,603,587,657,640,623,606,590,660,642,625,609,592,663,645,628,611,595,
        666,648,631,614,597,669,651,633,617,600,672,654,636,619,603,675,657,639,622,605,677,659,642,625,608,680,662,644,627,610,683,665,647,630,613,686,668,650,633,616,689,671,653,635,618,692,674,656,638,621,695,676,658,641,624,
        698,679,661,643,626,701,682,664,646,629,704,685,667,649,632,707,688,670,652,634,710,691,672,654,637,713,694,675,657,640,716,697,678,660,642,719,699,681,663,645,722,702,684,665,648,725,705,686,668,650,728,708,689,671,653,
        731,711,692,674,656,734,714,695,676,658,737,717,698,679,661,740,720,701,682,664,743,723,703,685,666,746,726,706,687,669,749,729,709,690,672,752,732,712,693,674,755,735,715,696,677,758,738,718,699,680,761,740,721,701,683,
        764,743,724,704,685,767,746,726,707,688,770,749,729,710,691,773,752,732,713,694,776,755,735,715,696,779,758,738,718,699,782,761,741,721,702,785,764,744,724,705,788,767,747,727,707,791,770,750,730,710,794,773,753,732,713,
        798,776,755,735,716,801,779,758,738,718,804,782,761,741,721,807,785,764,744,724,810,788,767,747,727,813,791,770,750,730,816,794,773,752,732,819,797,776,755,735,822,800,779,758,738,826,803,782,761,741,829,807,785,764,744,
        832,810,788,767,746,835,813,791,770,749,838,816,794,773,752,841,819,797,776,755,844,822,800,778,758,848,825,803,781,760,851,828,806,784,763,854,831,809,787,766,857,834,812,790,769,860,837,815,793,772,863,840,818,796,775,
        867,843,821,799,778,870,847,824,802,780,873,850,827,805,783,876,853,830,808,786,879,856,833,811,789,883,859,836,814,792,886,862,839,817,795,889,865,842,820,798,892,868,845,823,801,895,871,848,825,803,899,875,851,828,806,
        902,878,854,831,809,905,881,857,834,812,908,884,860,837,815,912,887,863,840,818,915,890,867,843,821,918,894,870,846,824,921,897,873,849,827,925,900,876,852,830,928,903,879,855,833,931,906,882,858,835,934,909,885,861,838,
        938,913,888,864,841,941,916,891,867,844,944,919,894,870,847,948,922,898,874,850,951,925,901,877,853,954,929,904,880,856,957,932,907,883,859,961,935,910,886,862,964,938,913,889,865,967,941,916,892,868,971,945,919,895,871,
        974,948,923,898,874,977,951,926,901,877,981,954,929,904,880,984,958,932,907,883,987,961,935,910,886,991,964,938,913,889,994,967,941,916,892,997,971,945,919,895,MAX,974,948,922,898,MAX,977,951,926,901,MAX,980,954,929,904,MAX,984,957,932,907,MAX,987,961,935,910,MAX,990,964,938,913,MAX,994,967,941,916,MAX,997,970,944,919,MAX,1000,973,947,922,
        MAX,MAX,977,950,925,MAX,MAX,980,954,928,MAX,MAX,983,957,931,MAX,MAX,986,960,934,MAX,MAX,989,963,937,MAX,MAX,993,966,940,MAX,MAX,996,969,943,MAX,MAX,999,972,946,MAX,MAX,MAX,976,950,MAX,MAX,MAX,979,953,MAX,MAX,MAX,982,956,MAX,MAX,MAX,985,959,MAX,MAX,
        MAX,988,962,MAX,MAX,MAX,991,965,MAX,MAX,MAX,995,968,MAX,MAX,MAX,998,971,MAX,MAX,MAX,MAX,974,MAX,MAX,MAX,MAX,977,MAX,MAX,MAX,MAX,980,MAX,MAX,MAX,MAX,984,MAX,MAX,MAX,MAX,987,MAX,MAX,MAX,MAX,990,MAX,MAX,MAX,MAX,993,MAX,MAX,MAX,MAX,996,MAX,MAX,MAX,MAX,999       
        };

        /**
         * 高强混凝土语音回弹测区强度计算方法。
         * @param area 语音回弹测区数据
         * @param Eva 评定方法
         * @param dbPartCarb 构件碳化平均值
         * @param nIndex 曲线选择参数
         */
        public override  void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            // Ineffective areas return at once and keep whatever values they already hold.
            if (!area.IsEffective)
            {
                return;
            }
            double result = 0.0;
            double dbVal = 0.0; // 强度
            double val = 0.0;
            double carbVal;
            int sum = 0;
            // Exactly 16 readings are read. After sorting, indices 3–12 are summed, dropping the
            // three lowest and three highest; e.g. a middle ten summing to 452 gives an average of
            // 45.2.
            List<int> rebounds = new List<int>();
            for (int i = 0; i < 16; ++i)
            {
                rebounds.Add(area.GetRebondDataAt(i));
            }
            //排序
            rebounds.Sort();
            for (int i = 3; i < 13; ++i)
                sum += rebounds[i];
         
            result = sum / 10.0;
            area.AveVal = result;
            // Per-area evaluation uses the area's own carbonation, otherwise the member value
            // passed in.
            if (Eva == PartEvaluation.ByArea)
            {
                carbVal = area.CarbAveVal;
            }
            else
            {
                carbVal = dbPartCarb;
            }

            dbVal = GetRecoverVal(result, carbVal, nIndex);
            area.AreaStrength = dbVal;

            // PumpModifyVal is cleared; no pumping correction is applied under this code.
            area.PumpModifyVal = 0.0;
            // 特殊值判断
            if ((dbVal <= CCurveTable.STRENGTH_MAX_MASK) || (dbVal >= CCurveTable.STRENGTH_MIN_MASK))
            {
                // When this check holds, the curve value is stored as is, skipping the correction
                // and rounding below.
                val = dbVal;
                area.AreaStrengthHS = val;
                return;
            }

            // Mode 1 multiplies by XinModifyVal and mode 2 adds it. A value equal to
            // CPartData.NullModify means none was entered, and any other mode leaves the strength
            // unchanged.
            switch (_nStengthModifyMode)
            {
                case CSpecification.MODIFY_MULITPLY:
                    if (area.XinModifyVal != CPartData.NullModify)
                        dbVal *= area.XinModifyVal;
                    break;
                case CSpecification.MODIFY_ADD:
                    if (area.XinModifyVal != CPartData.NullModify)
                        dbVal += area.XinModifyVal;
                    break;
                default:
                    break;
            }

            val = dbVal;
            if (_isResultModify)
            {
                val = GetGB8170ModifyVal(val);
            }
            else
            {
                // 0.1·Floor(x·10 + 0.5001) rounds half up to one decimal; the 0.0001 absorbs
                // binary error so 56.45 becomes 56.5.
                val = 0.1 * Math.Floor(val * 10.0f + 0.5001);
            }
            area.AreaStrengthHS = val; 
        }


        /// <summary>
        /// Averages below 30 or above 50 return the literal 0.1 or 999.9, not the masks. Inside
        /// that range, carbonation is clamped to 0–2 and the rebound rounded to one decimal before
        /// indexing.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            if (dbRm < 30.0f)
                return 0.1;
            else if (dbRm > 50.0f)
                return 999.9;
            else
            {
                //根据规程要求，碳化深度不能大于2mm
                if (dbCarb > 2.0f)
                    dbCarb = 2.0f;
                if (dbCarb < 0.0f)
                    dbCarb = 0.0f;

                if (_isResultModify)
                    dbRm = GetGB8170ModifyVal(dbRm);
                else
                    dbRm = Math.Floor(dbRm * 10.0f + 0.5001) / 10.0f;
                // Index = (Rm − 30)·50 + 2·carbonation, rounded by adding 0.5 and truncating. Rm
                // 30.0 with carbonation 0 gives 0; Rm 31.2 with 1.0 gives 60 + 2 = 62, the third
                // cell of step 12. Carbonation 0.3 adds 0.6 + 0.5, so it falls on cell 1.
                int index = (int)((dbRm - 30.0f) * 100 / 2.0f + 2 * dbCarb + 0.5f);
                double val = _curveData[index];
                if (val > 9999.0)
                    return CCurveTable.STRENGTH_MAX_MASK;
                else if (val < 2.0)
                    return CCurveTable.STRENGTH_MIN_MASK;
                else
                {
                    // Dividing by 10 turns a stored 627 into 62.7 before the final one-decimal
                    // rounding.
                    val /= 10.0f;
                    if (_isResultModify)
                        val = GetGB8170ModifyVal(val);
                    else
                        val = Math.Floor(val * 10.0f + 0.5001) / 10.0f;
                    return val;
                }
            }
        }

        /// <summary>
        /// Area strengths are recomputed here, then the estimate is chosen. Any masked area, or
        /// fewer than 10 areas, gives the lowest area strength; otherwise the estimate is mean
        /// minus 1.645 times the standard deviation.
        /// </summary>
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            if (part.CalMode < 0)
                part.CalMode = 0;
            // The curve index is clamped to 0..1; GetRecoverVal here does not use it.
            if (part.CalMode > 1)
                part.CalMode = 1;

            // These strings stand in for masked values in the conclusion text.
            part.csMaxStrength = ">100.0";
            part.csMinStrength = "<50.0";

            // Runs before the loop, which passes part.PartEva and part.CarbAve on to every area.
            this.CalPartCarb(part);

            double dbVal;
            double Sum = 0.0f;
            double SumSD = 0.0f;
            double Min = 10000.0f;
            double AveVal = 0.0f;
            double StdDev = 0.0f;
            double Val = 0.0f;
            bool specialFlag = false; // 是否有构件超出特殊值
            int nAreaCount = part.AreaCount;

            if (nAreaCount < 1)
                return;

            for (int i = 0; i < nAreaCount; ++i)
            {
                CAreaData area = part.GetArea(i);
                int k = part.CalMode;
                this.CalAreaVal(area, part.PartEva, part.CarbAve, k, part.IsPump);
                dbVal = area.AreaStrengthHS;
                // A masked area flags the member, and its mask value still enters Sum and Min.
                if ((dbVal == CCurveTable.STRENGTH_MIN_MASK) || (dbVal == CCurveTable.STRENGTH_MAX_MASK))
                    specialFlag = true;
                Sum += dbVal;
                SumSD += dbVal * dbVal;
                if (dbVal < Min) Min = dbVal;
            }
            if (part.IsEffective == false)
                return;
            if (specialFlag)  // 推定值取结构构件或零件中最小测区的强度换算值。
            {
                // In this case no average or deviation is reported; both are zeroed.
                part.PartSD = 0;
                part.PartAve = 0;
                part.PartStren = Min;
                part.PartMin = Min;
                // 特殊值判断
                if (Min == CCurveTable.STRENGTH_MIN_MASK || Min == CCurveTable.STRENGTH_MAX_MASK)
                {
                    if (Min == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = "推定值" + part.csMinStrength + "(MPa), 按最小值推定";
                    else
                        part.PartConclusion = "推定值" + part.csMaxStrength + "(MPa), 按最小值推定";
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", Min);
                }
            }
            else
            {
                part.PartMin = Min;
                // The average is still computed and rounded even when the estimate below comes
                // from the minimum.
                AveVal = Sum / nAreaCount;
                if (_isResultModify)
                {
                    part.PartAve = GetGB8170ModifyVal(AveVal);
                }
                else
                {
                    part.PartAve = Math.Floor(AveVal * 10.0f + 0.5001) / 10.0f;
                }
                if (nAreaCount < 10) // 推定值取结构构件或零件中最小测区的强度换算值
                {
                    part.PartSD = 0;
                    part.PartStren = Min;
                    if (Min == CCurveTable.STRENGTH_MIN_MASK || Min == CCurveTable.STRENGTH_MAX_MASK)
                    {
                        if (Min == CCurveTable.STRENGTH_MIN_MASK)
                            part.PartConclusion = "推定值" + part.csMinStrength + "(MPa), 按最小值推定";
                        else
                            part.PartConclusion = "推定值" + part.csMaxStrength + "(MPa), 按最小值推定";
                    }
                    else
                    {
                        part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", Min);
                    }
                }
                else
                {
                    // Same sum-of-squares deviation over n−1 as the batch calculation.
                    SumSD -= Sum * Sum / nAreaCount;
                    StdDev = Math.Sqrt(Math.Abs(SumSD) / (double)(nAreaCount - 1));
                    if (_isResultModify)
                    {
                        part.PartSD = GetGB8170ModifyVal(10.0f * StdDev) / 10.0f;
                    }
                    else
                    {
                        part.PartSD = Math.Floor(StdDev * 100.0f + 0.5001) / 100.0f;
                    }
                    // With _isResultModify2 the estimate uses the rounded average and deviation
                    // instead of the raw ones, which can move the last digit.
                    if (_isResultModify2)
                    {
                        AveVal = part.PartAve;
                        StdDev = part.PartSD;
                    }
                    // Example: average 60.0 with deviation 2.00 gives 60.0 − 3.29 = 56.71, rounded
                    // to 56.7.
                    Val = AveVal - 1.645 * StdDev;
                    if (_isResultModify)
                    {
                        part.PartStren = GetGB8170ModifyVal(Val);
                    }
                    else
                    {
                        part.PartStren = Math.Floor(Val * 10.0f + 0.5001) / 10.0f;
                    }

                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}",
                        part.PartStren, part.PartSD, part.PartAve, part.PartMin);
                }
            }
        }


        /// <summary>
        /// Reads the AreaStrengthHS values already stored on each area and does not recompute them,
        /// so members need CalPartVal first.
        /// </summary>
        public override void CalBatchVal(CBatch batch)
        {
            double Sum = 0.0f, SumSD = 0.0f, Min = 1000.0f;

            batch.InitBatchConclusion();

            // An empty batch clears CalConclusion and stops with a message.
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
                return;
            }

            double dbVal, Max = -1.0f, partCarb;
            double dbFinalSum = 0.0; // 批构件强度中间计算平均值和
            bool specialFlag = false; // 是否有构件为特殊值
            int i, j;
            string str1 = null, str2 = null;
            int nPartCount = batch.PartCount;
            for (i = 0; i < nPartCount; i++)
            {
                CPartData part = batch.GetPart(i);

                // partCarb holds the lowest area strength of the current member, not a carbonation
                // value.
                partCarb = 1000.0f;

                // A single ineffective member aborts the whole batch with zeroed results.
                if (part.IsEffective == false)
                {
                    batch.BatchAve = 0;
                    batch.BatchMin = 0;
                    batch.BatchStandardDeviation = 0;
                    batch.BatchStrenVal = 0;
                    batch.AreaMaxCarb = Max;
                    batch.BatchConclusion = "成员构件中存在无效的构件!";
                    batch.CalConclusion = null;
                    return;
                }
                // AreaMaxCarb receives the largest CarbMax among the members processed.
                if (part.CarbMax > Max)
                    Max = part.CarbMax;
                for (j = 0; j < part.AreaCount; j++)
                {
                    CAreaData area = part.GetArea(j);
                    dbVal = area.AreaStrengthHS;
                    // A flagged area also supplies the strings str1 and str2 for the conclusion;
                    // the last flagged area wins.
                    if ((dbVal <= CCurveTable.STRENGTH_MAX_MASK) || (dbVal >= CCurveTable.STRENGTH_MIN_MASK))
                    {
                        specialFlag = true;
                        str1 = area.csMinStrength;
                        str2 = area.csMaxStrength;
                    }
                    if (dbVal < Min)
                        Min = dbVal;
                    if (dbVal < partCarb)
                        partCarb = dbVal;
                    Sum += dbVal;
                    SumSD += dbVal * dbVal;
                }
                dbFinalSum += partCarb;
            }
            // The mean and deviation divide by batch.AreaCount, not by the areas counted in this
            // loop.
            int area_count = batch.AreaCount;
            if (nPartCount > 0)
                dbFinalSum /= nPartCount;

            if (specialFlag)
            {
                // 构件比较中如果出现特殊值则在计算时出现错误,则将最大值赋给最小值
                // 因此构件特殊值比较都从测区计算开始比较
                batch.BatchAve = 0;
                // When any area is flagged, mean and deviation are zeroed and the lowest area
                // strength in the batch is the estimate.
                batch.BatchMin = Min;
                batch.BatchStandardDeviation = 0.0f;
                batch.BatchStrenVal = Min; //使用最小值
                batch.AreaMaxCarb = Max;
                // 特殊值判断
                if (Min == CCurveTable.STRENGTH_MIN_MASK || Min == CCurveTable.STRENGTH_MAX_MASK)
                {
                    if (Min == CCurveTable.STRENGTH_MIN_MASK)
                        batch.CalConclusion = "推定值" + str1 + "(MPa), 按最小值推定";
                    else
                        batch.CalConclusion = "推定值" + str2 + "(MPa), 按最小值推定";
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", Min);
                }
                batch.BatchConclusion = "测区中存在推定值超出曲线范围的情况!";

            }
            else
            {
                batch.AreaMaxCarb = Max;
                // The average is rounded to one decimal here and rounded again below.
                double ave = Math.Floor(Sum * 10.0f / area_count + 0.5001) * 0.1;
                SumSD -= Sum * Sum / area_count;
                // Deviation over all areas of all members, using n−1; e.g. with n = 30 and Σx² −
                // (Σx)²/n = 116, √(116/29) = 2.00.
                double tempSD = Math.Sqrt(Math.Abs(SumSD) / (area_count - 1));
                tempSD = Math.Floor(tempSD * 100.0f + 0.5001) / 100.0f;

                if (_isResultModify)
                {
                    batch.BatchStandardDeviation = GetGB8170ModifyVal(tempSD * 10.0f) / 10.0f;
                    batch.BatchAve = GetGB8170ModifyVal(ave);
                    batch.BatchMin = GetGB8170ModifyVal(Min);
                    dbFinalSum = GetGB8170ModifyVal(dbFinalSum);
                }
                else
                {
                    batch.BatchStandardDeviation = Math.Floor(tempSD * 100.0f + 0.5001) / 100.0f;
                    batch.BatchAve = Math.Floor(ave * 10.0f + 0.5001) / 10.0f;
                    batch.BatchMin = Math.Floor(Min * 10.0f + 0.5001) / 10.0f;
                    dbFinalSum = Math.Floor(dbFinalSum * 10.0f + 0.5001) / 10.0f;
                }

                // Estimate = average − 1.645·deviation: rounded batch values with
                // _isResultModify2, otherwise the one-decimal average and the two-decimal
                // deviation.
                if (_isResultModify2)
                    ave = batch.BatchAve - 1.645 * batch.BatchStandardDeviation;
                else
                    ave = ave - 1.645 * tempSD;
                if (_isResultModify)
                    batch.BatchStrenVal = GetGB8170ModifyVal(ave);
                else
                    batch.BatchStrenVal = Math.Floor(ave * 10.0f + 0.5001) / 10.0f;
                batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}",
                    batch.BatchStrenVal, batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin);
                // Fewer than 10 members still yields a numeric estimate, but the verdict is a
                // warning.
                if (batch.PartCount < 10)
                {
                    batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
                }
                else
                {
                    // The spread limit depends on the average: 5.5 up to 50.0 and 6.5 above it.
                    // Example: average 48.0 with deviation 5.8 asks for single-member testing,
                    // while average 55.0 with 5.8 is valid.
                    if (batch.BatchStandardDeviation > 5.5f && batch.BatchAve <= 50.0f)
                        batch.BatchConclusion = "批量强度平均值不大于50.0MPa,且标准差大于5.5MPa,请按单个构件检测！";
                    else if (batch.BatchAve > 50.0f && batch.BatchStandardDeviation > 6.5f)
                        batch.BatchConclusion = "批量强度平均值大于50.0MPa,且标准差大于6.5MPa,请按单个构件检测！";
                    else
                        batch.BatchConclusion = "计算结论有效!";

                }
            }


        }


        /// <summary>
        /// One curve only; GetCurveName returns the same name for any index.
        /// </summary>
        public override int GetCurveCount()
        {
            return 1;
        }

        public override string GetCurveName(int nIndex)
        {
            return "四川高强曲线";
        }

        public override string[] GetOldMarkNames()
        {
            return new string[] { "四川高强：DB/T XXXX-2013" };
        }

        #endregion
    }
}
