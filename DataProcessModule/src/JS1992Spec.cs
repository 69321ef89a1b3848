/*
 * Implements the 1992 rebound-strength rules as a CSpecification. Table lookups give the
 * hammer-angle and test-surface corrections for a rebound value, and the surface correction is
 * interpolated linearly between whole rebound values. CalPartVal computes each test area through
 * CalAreaVal, then reduces the areas' strengths to a member mean, minimum, standard deviation,
 * estimated strength and conclusion text. CalBatchVal then reads the AreaStrengthHS values those
 * part calculations left in every area, so parts must be calculated before their batch. Results
 * pass through GetGB8170ModifyVal when _isResultModify is set and are otherwise rounded half up to
 * one or two decimals.
 */
using System;

using DataModule;


namespace DataProcessModule
{
    [Serializable]
    public class JS1992Spec : CSpecification
    {

        public JS1992Spec()
            : base()
        {
            _iD = "DB32/P(JG)002-92";
            _markName = @"江苏省标准：DB32/P(JG)002-92";
            _name = @"回弹法检测混凝土抗压强度技术规程";

            // Starts with no curve tables of its own; CalPartVal clamps part.CalMode against this
            // list's count.
            CurveTablses.Clear();
        }


        #region Special modify function.

		/// <summary>
		/// Negative angle corrections for angle codes 0 to 3, one entry per whole rebound value.
		/// Each code reads this same array at a different offset, so the 71 entries cover rebound
		/// 20 to 50 at offsets 0 through 40.
		/// </summary>
		private static int[] A_TESTANGLEMODIFY1 = new int[] {-60,-59,-58,-57,-56,-55,-54,-53,-52,-51,
															-50,-49,-48,-47,-46,-45,-44,-43,-42,-41,
															-40,-40,-39,-39,-38,-38,-37,-37,-36,-36,
															-35,-35,-34,-34,-33,-33,-32,-32,-31,-31,
															-30,-30,-29,-29,-28,-28,-27,-27,-26,-26,
															-25,-25,-24,-24,-23,-23,-22,-22,-21,-21,
															-20,-20,-19,-19,-18,-18,-17,-17,-16,-16,-15};

		/// <summary>
		/// Positive corrections for angle codes 5 to 8; the 61 entries cover rebound 20 to 50 at
		/// offsets 0 through 30.
		/// </summary>
		private static int[] A_TESTANGLEMODIFY2 = new int[] {40,39,39,38,38,37,37,36,36,35,
															35,34,34,33,33,32,32,31,31,30,
															30,29,29,28,28,27,27,26,26,25,
															25,24,24,23,23,22,22,21,21,20,
															20,19,19,18,18,17,17,16,16,15,
															15,14,14,13,13,12,12,11,11,10,10};
        /// <summary>
        /// Maps a whole rebound value and an angle code to an integer entry. The rebound is shifted
        /// to start at 0 for 20, and a per-angle offset picks the column. Example: rebound 30 gives
        /// index 10, so angle 0 reads -50 and angle 3 reads index 50, which is -25. Indexes stay
        /// inside both arrays only for rebound 20 to 50.
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            nRmVal -= 20;
            switch (nTestAngle)
            {
                case 0:     return A_TESTANGLEMODIFY1[nRmVal];
                case 1:     return A_TESTANGLEMODIFY1[nRmVal + 10];
                case 2:     return A_TESTANGLEMODIFY1[nRmVal + 20];
                case 3:     return A_TESTANGLEMODIFY1[nRmVal + 40];
                // Angle code 4 gets no correction.
                case 4:     return 0;
                case 5:     return A_TESTANGLEMODIFY2[nRmVal + 30];
                case 6:     return A_TESTANGLEMODIFY2[nRmVal + 20];
                case 7:     return A_TESTANGLEMODIFY2[nRmVal + 10];
                case 8:     return A_TESTANGLEMODIFY2[nRmVal];
            }
            // Any other angle code also gets zero.
            return 0;
        }



        /// <summary>
        /// Surface correction for a whole rebound value. Side 0 has positive entries for 15 to 46
        /// and side 2 has negative entries for 20 to 50. Every other side, and any rebound outside
        /// those ranges, gets 0, which GetTestSideModifyVal treats as the end of the table. nIndex
        /// is not used here.
        /// </summary>
        protected override double GetTestSideModifyInTable(int nRm, int nTestSide, int nIndex = 0)     //16: m+=1.4; ==> nRm: 16 m+=1.4
        {
            if (nTestSide == 0)
            {
                switch (nRm)
                {
                    case 15: return   1.3;
                    case 16: return   1.4;
                    case 17: return   1.4;
                    case 18: return   1.5;
                    case 19: return   1.6;
                    case 20: return   1.7;
                    case 21: return   1.7;
                    case 22: return   1.8;
                    case 23: return   1.8;
                    case 24: return   1.9;
                    case 25: return   2.0;
                    case 26: return   2.1;
                    case 27: return   2.2;
                    case 28: return   2.2;
                    case 29: return   2.3;
                    case 30: return   2.4;
                    case 31: return   2.4;
                    case 32: return   2.5;
                    case 33: return   2.5;
                    case 34: return   2.6;
                    case 35: return   2.7;
                    case 36: return   2.8;
                    case 37: return   2.8;
                    case 38: return   2.9;
                    case 39: return   2.9;
                    case 40: return   3.0;
                    case 41: return   3.1;
                    case 42: return   3.1;
                    case 43: return   3.2;
                    case 44: return   3.2;
                    case 45: return   3.3;
                    case 46: return   3.4;
                    default: return   0;
                }
            }
            
            if (nTestSide == 2)
            {
                switch (nRm)
                {
                    case 20:    return    -3.7;
                    case 21:    return    -3.7;
                    case 22:    return    -3.7;
                    case 23:    return    -3.7;
                    case 24:    return    -3.6;
                    case 25:    return    -3.6;
                    case 26:    return    -3.5;
                    case 27:    return    -3.5;
                    case 28:    return    -3.4;
                    case 29:    return    -3.3;
                    case 30:    return    -3.3;
                    case 31:    return    -3.2;
                    case 32:    return    -3.1;
                    case 33:    return    -3.0;
                    case 34:    return    -2.9;
                    case 35:    return    -2.7;
                    case 36:    return    -2.6;
                    case 37:    return    -2.5;
                    case 38:    return    -2.4;
                    case 39:    return    -2.2;
                    case 40:    return    -2.1;
                    case 41:    return    -1.9;
                    case 42:    return    -1.7;
                    case 43:    return    -1.6;
                    case 44:    return    -1.4;
                    case 45:    return    -1.3;
                    case 46:    return    -1.1;
                    case 47:    return    -0.9;
                    case 48:    return    -0.7;
                    case 49:    return    -0.5;
                    case 50:    return    -0.2;
                    default:    return    0;
                }
            }

            // Surface codes other than 0 and 2 are never corrected.
            return 0;
        }


		///////////////////////////////////////////////////////////////////////////////
		//**
		// * 重要功能函数，功能描述如下：
		// * 根据输入的回弹值和检测面，计算测试面的修正值
		// * 要用到上面的GetTestSideModifyInTable这个函数
		// * \param dbRm：回弹值
		// * \param nTestSide：测试面
		// * \return 返回测试面修正值
		///////////////////////////////////////////////////////////////////////////////
		public override double GetTestSideModifyVal(double dbRm, int nTestSide, int nIndex = 0)
        {
            // Clamps to 15 to 50, so readings outside that span get the correction at its edge.
            if (dbRm < 15) dbRm = 15;
            if (dbRm > 50) dbRm = 50;

            double dbFrac, ret, delta;
            int temp = (int)dbRm;
            dbFrac = dbRm - temp;
            ret = GetTestSideModifyInTable(temp, nTestSide, nIndex);
            // A near-whole reading (fraction under 0.1) returns the table entry as it is, skipping
            // the rounding applied below.
            if (dbFrac < 0.1)   return ret;

            delta = GetTestSideModifyInTable(temp + 1, nTestSide, nIndex);
            // If the next whole value has no entry, the result is forced to 0 instead of being
            // interpolated; with both values 0 the delta is 0 too. Example: side 0 at 46.5 reads
            // 3.4 at 46 and 0 at 47, so it returns 0.
            if (delta == 0.0) ret = 0.0;
            delta = (delta - ret) * dbFrac;
            // Linear interpolation between the two whole-value entries. Example: side 0 at 34.5
            // gives 2.6 + (2.7 - 2.6) × 0.5 = 2.65, which the else branch rounds to 2.7. With
            // IsResultModify set, the sum goes to GetGB8170ModifyVal instead.
            if (IsResultModify)
            {
                ret += delta;
                ret = GetGB8170ModifyVal(ret);
                return ret;
            }
            else
            {
                ret += delta;
                // Taking the floor of value × 10 + 0.5001 rounds half up to one decimal. The extra
                // 0.0001 also rounds up values that fall just under a half tenth.
                return Math.Floor((ret) * 10 + 0.5001) / 10;
            }
        }

        #endregion


        #region Calc Batch and Part Value


         /********************************************
         * Func Name :  CalBatchVal
         * Description: 计算批量推定值；
         * Parameters: batch:批量参量
         * Returns:        
         *     no
         *********************************************/
        public override void CalBatchVal(CBatch batch)
        {
            

            // 初始化
            batch.InitBatchConclusion();
            // An empty batch clears CalConclusion and stops before any statistics, so nothing
            // below divides by a zero count.
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
                return;
            }


            // 1. 取出推定强度最小的测区，并且计算平均值、方差计算需要的数据；统计是否存在无效构件
            double dbSum = 0;
            double dbSum2 = 0;
            // dbResult tracks the lowest area strength in the whole batch and starts above any
            // expected value. dbMeanMin collects each part's lowest area strength for averaging
            // later.
            double dbResult = 1000;
            double dbMeanMin = 0;

            double dbTemp;

            int  i, j;
            int nCount;

            bool bMinMask=false;	//是否存在推定值<10MPa或者>60MPa情况；
            double dbCarbMax = 0;
            int partCount = batch.PartCount;

            for (i = 0; i < partCount; i++)
            {
                CPartData part = batch.GetPart(i);
                double dbRetVal = 100;    //用来求平均值的最小值

                // One ineffective part invalidates the whole batch. Results are zeroed,
                // AreaMaxCarb keeps the largest carbonation among the parts seen so far, and the
                // method ends.
                if (part.IsEffective == false)
                {
                    batch.BatchAve = 0;
                    batch.BatchMin = 0;
                    batch.BatchStandardDeviation = 0;
                    batch.BatchStrenVal = 0;
                    batch.AreaMaxCarb = dbCarbMax;
                    batch.BatchConclusion = "成员构件中存在无效的构件!";
                    batch.CalConclusion = null;
                    return;
                }

                if (part.CarbMax > dbCarbMax)
                {
                    dbCarbMax = part.CarbMax;
                }

                for (j = 0; j < part.AreaCount; j++)
                {
                    CAreaData area = part.GetArea(j);
                    dbTemp = area.AreaStrengthHS;
                    // An area at or beyond either CCurveTable mask switches the batch to
                    // minimum-value reporting after the loop.
                    if (dbTemp <= CCurveTable.STRENGTH_MIN_MASK || dbTemp >= CCurveTable.STRENGTH_MAX_MASK)   bMinMask = true;
                    if (dbTemp < dbResult) dbResult = dbTemp;
                    if (dbTemp < dbRetVal) dbRetVal = dbTemp;

                    dbSum += dbTemp;
                    dbSum2 += dbTemp * dbTemp;
                }

                // Adds each part's minimum once, so dbMeanMin becomes the mean of the part minima,
                // not of the areas.
                dbMeanMin += dbRetVal;

            }
            // The mean and deviation below divide by batch.AreaCount, not by a count kept in the
            // loop above.
            nCount = batch.AreaCount;
            if (partCount > 0)  dbMeanMin = dbMeanMin / partCount;

            // Masked areas give no mean or deviation. The batch strength is the lowest area value,
            // and the text either names the mask it hit or shows the value.
            if (bMinMask == true)
            {
                batch.BatchAve = 0;
                batch.BatchMin = dbResult;
                batch.BatchStandardDeviation = 0;
                batch.BatchStrenVal = dbResult;
                batch.AreaMaxCarb = dbCarbMax;

                if (dbResult == CCurveTable.STRENGTH_MAX_MASK || dbResult == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbResult == CCurveTable.STRENGTH_MIN_MASK)
                        batch.CalConclusion = "推定值 < 10(MPa),按最小值推定!";
                    else
                        batch.CalConclusion = "推定值 > 60(MPa),按最小值推定!";
                }
                else
                {
                    
                    batch.CalConclusion = String.Format("推定值={0:N1}(MPa), 按最小值推定", dbResult);
                }

                batch.BatchConclusion = "测区中存在推定值<10MPa或者>60MPa情况!";
                return;
            }


            batch.AreaMaxCarb = dbCarbMax;
            // 2. 推定强度值
            double dbMean_old = Math.Floor((dbSum * 10.0) / nCount + 0.5001) / 10;
            // The sum of squares minus (sum)²/n gives the total of squared deviations. Dividing by
            // n - 1 and taking the root gives the sample standard deviation, and Math.Abs stops a
            // tiny negative total from floating-point error. The mean above is already rounded
            // half up to one decimal.
            dbSum2 -= (dbSum * dbSum) / nCount;
            dbTemp = nCount > 1 ? Math.Sqrt(Math.Abs(dbSum2) / (nCount - 1)) : 0;
            // Rounds half up to two decimals, so 2.347 becomes 2.35.
            dbTemp = Math.Floor((dbTemp) * 100 + 0.5001) / 100;
            double dbDeanStren;
            double dbRecStren;

            // With _isResultModify the rounding goes through GetGB8170ModifyVal. The deviation is
            // scaled by 10 before and after that call, so the helper works on it one decimal place
            // higher. The mean of part minima is rounded the same way before it is used below.
            if (_isResultModify)
            {
                batch.BatchStandardDeviation = GetGB8170ModifyVal(dbTemp * 10) / 10;
                batch.BatchAve = GetGB8170ModifyVal(dbMean_old);
                batch.BatchMin = GetGB8170ModifyVal(dbResult);
                dbMeanMin = GetGB8170ModifyVal(dbMeanMin);
            }
            else
            {
                batch.BatchStandardDeviation = Math.Floor(dbTemp * 100 + 0.5001) / 100;
                batch.BatchAve = Math.Floor(dbMean_old * 10 + 0.5001) / 10;
                batch.BatchMin = Math.Floor(dbResult * 10 + 0.5001) / 10;
                dbMeanMin = Math.Floor(dbMeanMin * 10 + 0.5001) / 10;
            }

            // The statistical estimate is the mean minus 1.645 deviations, times 1.14.
            // _isResultModify2 chooses the stored batch figures over dbMean_old and dbTemp.
            if (_isResultModify2)
                dbDeanStren = 1.14 * (batch.BatchAve - 1.645 * batch.BatchStandardDeviation);
            else
                dbDeanStren = 1.14 * (dbMean_old - 1.645 * dbTemp);

            // The estimate may not exceed 1.14 times the mean of part minima. Example: mean 30.0
            // and deviation 3.00 give 1.14 × (30.0 - 4.935) = 28.57. With a part-minimum mean of
            // 26.0 the cap is 29.64, so 28.57 stands and rounds to 28.6.
            dbRecStren = dbMeanMin * 1.14;
            if (dbRecStren < dbDeanStren)
                dbDeanStren = dbRecStren;

            if (_isResultModify)
                batch.BatchStrenVal = GetGB8170ModifyVal(dbDeanStren);
            else
                batch.BatchStrenVal = Math.Floor((dbDeanStren) * 10 + 0.5001) / 10;

            //计算结论
            batch.CalConclusion = String.Format("推定值 = {0:N1}(MPa)    标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}", batch.BatchStrenVal, 
                batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin);

            // Fewer than ten members only changes the conclusion text; the computed values are
            // still stored.
            if (batch.PartCount < 10)
            {
                batch.BatchConclusion = "批量成员构件少于规程要求,成员构件应不少于10个！";
            }
            else
            {
                batch.BatchConclusion = "计算结论有效!";
            }
        }
        

        /********************************************
          * Func Name :  CalPartVal
          * Description: 计算构件值
          * Parameters: part 构件参量
          * Returns:       
          *     no
          *********************************************/
        public override void CalPartVal(CPartData part)
        {
            // 初始化
            part.InitPartConclusion();

            // CalMode is clamped into the curve-table list before SetConclusion receives it.
            if (part.CalMode < 0)   part.CalMode = 0;
            if (part.CalMode >= CurveTablses.Count) part.CalMode = CurveTablses.Count - 1;
            SetConclusion(part.CalMode);

            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;
            double dbTemp = 0;
            double dbSum = 0;
            double dbSum2 = 0;
            double dbResult = 1000;
            double dbStrenth = 0;

            bool bMinMask = false;

            // 参数判断
            int areaCount = part.AreaCount;
            if (areaCount < 1)  return;

            // CalPartCarb runs before the loop, whose area calls read part.CarbAve.
            CalPartCarb(part);

            // 1. 取出推定强度最小的测区，并且计算平均值、方差计算需要的数据
            for (int i = 0; i < areaCount; i++)
            {
                int nIndex = 0;
                CAreaData area = part.GetArea(i);

                // Pumped parts pass index 1 to CalAreaVal; GetRecoverVal in this class ignores its
                // index.
                if (part.IsPump) nIndex = 1;
                CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump);

                dbTemp = area.AreaStrengthHS;
                // Only exact equality with a mask value sets the flag here, unlike the range test
                // in CalBatchVal.
                if (dbTemp == CCurveTable.STRENGTH_MAX_MASK || dbTemp == CCurveTable.STRENGTH_MIN_MASK)   bMinMask = true;
                dbSum += dbTemp;
                dbSum2 += dbTemp * dbTemp;

                if (dbTemp < dbResult)
                {
                    dbResult = dbTemp;
                }
            }
            // Area results are computed and stored even when the part turns out ineffective; only
            // the part statistics are skipped.
            if (part.IsEffective == false) return;

            // As in CalBatchVal, a masked area makes the minimum the part strength, with no mean
            // or deviation. The texts come from _minConclusion and _maxConclusion.
            if (bMinMask == true)
            {
                part.PartSD = 0;
                part.PartAve = 0;
                part.PartStren = dbResult;
                part.PartMin = dbResult;

                if (dbResult == CCurveTable.STRENGTH_MAX_MASK || dbResult == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbResult == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = String.Format("推定值={0:N1}(MPa), 按最小值推定", dbResult);
                }
                return;
            }


            part.PartMin = dbResult;
            double dbMean = dbSum / areaCount;

            if (_isResultModify)
            {
                part.PartAve = GetGB8170ModifyVal(dbMean);
            }
            else
            {
                part.PartAve = Math.Floor(dbMean * 10 + 0.5001) / 10;
            }

            // With fewer than ten areas no deviation is computed. Strength is 1.03 times the
            // lowest area value, stored without rounding, so a minimum of 25.0 gives 25.75.
            if (areaCount < 10)
            {
                part.PartSD = 0;

                part.PartStren = 1.03 * dbResult;
                if (dbResult == CCurveTable.STRENGTH_MAX_MASK || dbResult == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbResult == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = String.Format("推定值={0:N1}(MPa)", part.PartStren);
                }

                return;
            }

            // Same sample deviation as in CalBatchVal. The mean used below is unrounded unless
            // _isResultModify2 swaps in the stored figures.
            dbSum2 -= (dbSum * dbSum) / areaCount;
            double drSigma = Math.Sqrt(Math.Abs(dbSum2) / (areaCount - 1));


            if (_isResultModify)
                part.PartSD = GetGB8170ModifyVal(drSigma * 10) / 10;
            else
                part.PartSD = Math.Floor((drSigma) * 100 + 0.5001) / 100;

            if (_isResultModify2)
            {
                dbMean = part.PartAve;
                drSigma = part.PartSD;
            }

            // Example: mean 35.2, deviation 2.50 and minimum 31.0 give 1.14 × (35.2 - 4.1125) =
            // 35.44, against the cap 1.14 × 31.0 = 35.34. The smaller value, 35.34, rounds to
            // 35.3.
            dbStrenth = 1.14 * (dbMean - 1.645 * drSigma);
            dbTemp = 1.14 * dbResult;

            if (dbTemp < dbStrenth) dbStrenth = dbTemp;

            if (_isResultModify)
                part.PartStren = GetGB8170ModifyVal(dbStrenth);
            else
                part.PartStren = Math.Floor((dbStrenth) * 10 + 0.5001) / 10;

            part.PartConclusion = String.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}", part.PartStren, part.PartSD, part.PartAve, part.PartMin);
        }

        #endregion

        /// <summary>
        /// Always passes index 0 to the base, so the caller's index, such as 1 for pumped parts,
        /// never reaches the base method.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            return base.GetRecoverVal(dbRm, dbCarb, 0);
        }
    }
}
