/*
 * Implements a rebound-hammer specification by overriding CSpecification hooks: the angle and
 * test-face correction tables, a set of power-law strength curves, and the member and batch
 * statistics. CalPartVal drives the work for each member. It sets the out-of-range conclusion
 * strings and fetches the member carbonation, then runs CalAreaVal on every test area; that method
 * averages the readings, applies the angle and then the face correction, and passes the result to
 * GetRecoverVal. Out-of-range strengths are carried as CCurveTable mask values, and both
 * CalPartVal and CalBatchVal switch to a minimum-value estimate when they meet one. CalBatchVal
 * reuses the AreaStrengthHS values already stored on each area, so members must be calculated
 * before their batch. Rounding uses either GetGB8170ModifyVal or a half-up one-decimal rule,
 * chosen by _isResultModify.
 */
using System;
using System.Collections.Generic;

using DataModule;


namespace DataProcessModule
{
    /// <summary>
    /// 《DB 37/T 2366-2013回弹法检测混凝土抗压强度技术规程》
    /// </summary>
    [Serializable]
    public class SD2013Spec : CSpecification
    {
        #region 构造

        /// <summary>
        /// 构造规范配置
        /// </summary>
        public SD2013Spec()
        {
            _iD = "DB 37/T 2366-2013";
            _name = "回弹法检测混凝土抗压强度技术规程";
            _markName = "山东省标准：DB 37/T 2366-2013";

            CurveTablses.Clear(); // 山东用特定的算法，删除所有的系数表
            _carbCount = 1; // 保持一位小数
            HasCurve = false; // 无曲线功能
            // _maxCarb agrees with the clamp of carbonation depth to 10 in GetRecoverVal.
            _maxCarb = 10; // 特定算法，区分10和>=10
        }
        #endregion


        /// <summary>
        /// 角度修正系数表
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            // Turns the whole reading into a zero-based table position, so a reading of 20 reads
            // entry 0 plus the angle's shift; table values are in tenths and GetAngleModifyVal
            // scales them by 0.1.
            nRmVal -= 20;
            int[] sTab = {-60, -59, -58, -57, -56, -55, -54, -53, -52, -51, -50
                  , -49, -48, -47, -46, -45, -44, -43, -42, -41, -40, -40,
                  -39,  -39, -38,  -38,  -37,  -37,  -36,  -36,  -35,  -35,
                  -34,  -34,  -33,  -33,  -32,  -32,  -31,  -31,  -30,  -30,
                  -29,  -29,  -28,  -28,  -27,  -27, -26, -26, -25, -25
                  , -24, -24, -23, -23, -22, -22, -21, -21, -20, -20
                  , -19, -19, -18, -18, -17, -17, -16, -16, -15, -15
                  , -14, -14, -14, -13, -13 }; // -21...-20
            int[] sTa = {40,  40, 39,  39,  38,  38,  37,  37,  36,  36,  35,  35,
                  34,  34,  33,  33,  32,  32,  31,  31,  30,  30,  29,  29,  28,
                  28,  27,  27,  26,  26,  25,  25,  24,  24,  23,  23,  22,  22,
                  21,  21,  20,  20,  19,  19,  18,  18,  17,  17,  16,  16,  15,
                  15,  14,  14,  13,  13,  12,  12,  11,  11,  10,  10,   9,   9,
                   9,   8,   8}; // 10...-10

            // Angle codes 0 to 3 read the negative table sTab at shifts 0, 10, 20 and 40, and
            // codes 5 to 8 read the positive table sTa at shifts 30, 20, 10 and 0. Code 4 and any
            // other code give no correction. Example: reading 32 with code 0 reads sTab[12], which
            // is -48, i.e. -4.8.
            switch (nTestAngle)
            {
                case 0:
                    return sTab[nRmVal];
                case 1:
                    return sTab[nRmVal + 10];
                case 2:
                    return sTab[nRmVal + 20];
                case 3:
                    return sTab[nRmVal + 40];
                case 4:
                    return 0;
                case 5:
                    return sTa[nRmVal + 30];
                case 6:
                    return sTa[nRmVal + 20];
                case 7:
                    return sTa[nRmVal + 10];
                case 8:
                    return sTa[nRmVal];
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 得到角度系数
        /// </summary>
        /// <param name="dbRm"></param>
        /// <param name="nTestAngle"></param>
        /// <returns></returns>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            // Readings are held to 20 to 56 before the lookup, so the integer part is 20 to 56 and
            // the next entry requested is at most 57.
            if (dbRm < 20)
                dbRm = 20;
            if (dbRm > 56)
                dbRm = 56;
            double dbScale; // 偏移比率
            double dbHs, dbLs; // 系数
            double dbNext; // 系数差值
            int nRcvV; // 回弹值

            nRcvV = (int)dbRm;
            // dbScale is the fractional part, used for linear interpolation between the two
            // neighbouring whole-reading entries.
            dbScale = dbRm - nRcvV;

            dbLs = GetAngleModifyInTable(nRcvV, nTestAngle) * 0.1;
            // A fraction under 0.1 returns the lower entry as is, skipping both interpolation and
            // rounding; the entry is already at one decimal.
            if (dbScale < 0.1)
            {
                return dbLs;
            }
            dbHs = GetAngleModifyInTable(nRcvV + 1, nTestAngle) * 0.1;

            // Example: 32.4 at code 0 gives -4.8 and -4.7, so dbNext is 0.1 × 0.4 = 0.04 and the
            // sum is -4.76.
            dbNext = (dbHs - dbLs) * dbScale;

            if (IsResultModify) //滨海新区规程
            {
                dbLs += dbNext;
                dbLs = GetGB8170ModifyVal(dbLs);
                return dbLs;
            }
            else
            {
                dbLs += dbNext;
                // Half-up rounding to one decimal: -4.76 × 10 + 0.5001 = -47.0999, which floors to
                // -48, giving -4.8. The extra 0.0001 pushes values stored just below a half
                // upward.
                return (Math.Floor(dbLs * 10 + 0.5001)) / 10;
            }
        }

        /// <summary>
        /// 多面系数表
        /// </summary>
        /// <param name="nRm"></param>
        /// <param name="nTestSide"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        protected override double GetTestSideModifyInTable(int nRm, int nTestSide, int nIndex = 0)
        {
            double dbTSM = 0;
            // The face correction is looked up at whole readings clamped to 20 to 50. nIndex picks
            // the rule: 0 and 2 use linear formulas, 1 and 3 use tables, and every other index
            // gives 0.
            if (nRm < 20)
                nRm = 20;
            if (nRm > 50)
                nRm = 50;

            if (nIndex == 0 || nIndex == 2)
            {
                if (nTestSide == 0)
                {
                    // Side 0 starts at 2.5 for reading 20 and falls 0.1 per unit, so 30 gives 1.5.
                    // From 45 up it is held at 0 instead of going negative.
                    dbTSM = 2.5 - (nRm - 20) / 10.0;
                    if (nRm >= 45)
                        dbTSM = 0;
                }
                else if (nTestSide == 2)
                {
                    // Side 2 starts at -3 for reading 20 and rises 0.1 per unit, so 30 gives -2.0,
                    // reaching 0 at 50. Sides other than 0 and 2 keep 0.
                    dbTSM = (nRm - 20) / 10.0 - 3;
                }
            }
            else if (nIndex == 1 || nIndex == 3)
            {
                double[] sTab = {1.3, 1.4, 1.4, 1.4, 1.5, 1.5, 1.5, 1.6, 1.6, 1.6,
                      1.7, 1.7, 1.8, 1.8, 1.8, 1.9, 1.9, 1.9, 2.0, 2.0, 2.0,
                      2.1, 2.1, 2.1, 2.2, 2.2, 2.2, 2.3, 2.3, 2.3, 2.4}; // 20 - 50
                double[] sTa = {-1.8, -1.8, -1.8, -1.9, -1.9, -1.9, -2.0, -2.0, -2.0,
                    -2.1, -2.1, -2.1, -2.2, -2.2, -2.2, -2.3, -2.3, -2.4,
                    -2.4, -2.5, -2.5, -2.5, -2.6, -2.6, -2.6, -2.7, -2.7, -2.7,
                    -2.8, -2.8, -2.8}; // 20 - 50
                // Both tables have 31 entries for readings 20 to 50 and are indexed by nRm - 20,
                // so reading 25 reads entry 5.
                if (nTestSide == 0)
                {
                    dbTSM = sTab[nRm - 20];
                }
                else if (nTestSide == 2)
                {
                    dbTSM = sTa[nRm - 20];
                }
            }
            return dbTSM;
        }

        #region 公式

        /// <summary>
        /// 计算强度值
        /// </summary>
        /// <param name="dbRm"></param>
        /// <param name="dbCarb"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // nIndex selects one of six curves and is clamped to 0 to 5, so out-of-range indexes
            // fall back to the first or the last curve.
            if (nIndex < 0)
                nIndex = 0;
            if (nIndex > 5)
                nIndex = 5;

            // The corrected reading is rounded to one decimal before it enters the curve, so the
            // formula sees the same value that is reported.
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10 + 0.5001) / 10;

            double dbOut = 0;

            // Carbonation depth is held to 0 to 10. The high-strength curves 4 and 5 do not use
            // it.
            if (dbCarb < 0)
                dbCarb = 0;
            if (dbCarb > 10)
                dbCarb = 10;

            /// 山东曲线优化内容JGJ/T02-2013
            switch (nIndex)
            {
                case 0: // 山东塑性
                    // Example: reading 30.0 with no carbonation gives 0.02216 × 30^2.0492 ≈
                    // 0.02216 × 1064 ≈ 23.6.
                    dbOut = 0.02216 * Math.Pow(dbRm, 2.0492) * Math.Pow(10.0, -0.0204 * dbCarb);
                    break;
                case 1: // 山东泵送
                    dbOut = 0.01374 * Math.Pow(dbRm, 2.19) * Math.Pow(10.0, -0.0153 * dbCarb);
                    break;
                case 2: // 青岛塑性
                    dbOut = 0.0176 * Math.Pow(dbRm, 2.141) * Math.Pow(10.0, -0.0289 * dbCarb);
                    break;
                case 3: // 青岛泵送
                    dbOut = 0.0104 * Math.Pow(dbRm, 2.2804) * Math.Pow(10.0, -0.0242 * dbCarb);
                    break;
                case 4: // 山东高强
                    dbOut = 3.7661 * Math.Pow(dbRm, 0.7717);
                    break;
                case 5: // 青岛高强
                    dbOut = 2.4 * Math.Pow(dbRm, 0.9);
                    break;
                default:
                    break;
            }

            // 10至60MPa拐点优化，偏于安全修正 见《回弹法检测混凝土抗压强度应用指南》P169图2
            // 15MPa以内
            if ((nIndex == 2 || nIndex == 3) && ((dbOut >= 10) && (dbOut <= 60)))
            {
                // For curves 2 and 3 only, results from 10 to 60 are reshaped at both ends. At or
                // below 15 the value is scaled by 1.5357 - 0.0357 × value, so 12 becomes about
                // 13.3 and 15 stays about 15.0. From 50 up it is scaled by 1.3571 - 0.0071 ×
                // value, so 50 becomes about 50.1 and 60 about 55.9. Values between 15 and 50 pass
                // unchanged.
                if (dbOut <= 15)
                {
                    dbOut = (1.5357 - 0.0357 * dbOut) * dbOut;
                }
                // 50MPa以外
                else if (dbOut >= 50)
                {
                    dbOut = (1.3571 - 0.0071 * dbOut) * dbOut;
                }
            }

            // The result is rounded before the range check, so the limits apply to the one-decimal
            // value.
            if (_isResultModify)
                dbOut = GetGB8170ModifyVal(dbOut);
            else
                dbOut = Math.Floor(dbOut * 10 + 0.5001) / 10;


            // 强度上下界修正
            if (nIndex == 4 || nIndex == 5)
            {
                // Out-of-range strengths are replaced by the CCurveTable mask values, which
                // callers test for. Curves 4 and 5 accept 60 to 80 and all other curves accept 10
                // to 60, the same limits that SetConclusion writes into the messages.
                if (dbOut < 60)
                    return CCurveTable.STRENGTH_MIN_MASK;
                else if (dbOut > 80)
                    return CCurveTable.STRENGTH_MAX_MASK;
            }
            else
            {
                if (dbOut < 10)
                    return CCurveTable.STRENGTH_MIN_MASK;
                else if (dbOut > 60)
                    return CCurveTable.STRENGTH_MAX_MASK;
            }

            return dbOut;
        }
        #endregion


        /// <summary>
        /// 取消无泵减去 60 kg/m3 的修正重写，泵送采用独立的抬高系数
        /// </summary>
        /// <param name="area"></param>
        /// <param name="dbPartCarb"></param>
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            // Areas that are not effective keep whatever values they already hold.
            if (!area.IsEffective)
                return;
            // 注意：调用cArea的属性记得择优

            double dbNow = 0;
            double dbAngleVal = 0;
            double dbTsm = 0;
            double dbStr = 0;
            double dbHsv = 0;
            double dbCarb = 0;
            int nRm = 0;
            List<int> arrRm = new List<int>(); // 回弹值数组
            // Each area holds 16 readings. After sorting, positions 3 to 12 are summed, which
            // drops the three lowest and the three highest, and the sum is divided by 10. Example:
            // ten middle readings summing 325 give 32.5.
            for (int i = 0; i < 16; ++i)
            {
                arrRm.Add(area.GetRebondDataAt(i));
            }
            arrRm.Sort(); // 排序
            for (int i = 3; i < 13; ++i)
                nRm += arrRm[i];
            dbNow = ((double)nRm) / 10;
            area.AveVal = dbNow;

            // 角度系数
            dbAngleVal = 0;
            // The angle correction applies only to curves below 4 and comes before the face
            // correction, so the face correction is taken at the angle-corrected reading.
            if (nIndex < 4)
                dbAngleVal = GetAngleModifyVal(dbNow, (int)area.SurState.angle);
            area.AngleModifyVal = dbAngleVal;
            dbNow += dbAngleVal;

            // 多面系数
            dbTsm = GetTestSideModifyVal(dbNow, (int)area.SurState.side, nIndex);
            area.SideModifyVal = dbTsm;
            dbNow += dbTsm;

            // With PartEvaluation.YES each area uses its own average carbonation. Otherwise it
            // uses the member value that CalPartVal prepared through CalPartCarb.
            if (Eva == PartEvaluation.YES)
            {
                dbCarb = area.CarbAveVal;
            }
            else
            {
                dbCarb = dbPartCarb;
            }

            dbStr = GetRecoverVal(dbNow, dbCarb, nIndex);
            area.AreaStrength = dbStr;

            // 泵送系数由修正系数方法体现
            area.PumpModifyVal = 0; 

            // 修正为整体补偿法修正
            if ((dbStr <= CCurveTable.STRENGTH_MIN_MASK) || (dbStr >= CCurveTable.STRENGTH_MAX_MASK))
            {
                // Mask results are stored as the final strength untouched, so the core
                // modification and rounding below never run on them.
                dbHsv = dbStr;
                area.AreaStrengthHS = dbHsv;
                return;
            }

            // Mode 0 clears any stored core value, mode 1 multiplies by it when it is set and
            // positive, and mode 2 adds it when it is set. Other modes leave the strength
            // unchanged. Example: 25.0 with a factor of 1.1 in mode 1 becomes 27.5.
            switch (_nStengthModifyMode)
            {
                case 0:
                    area.XinModifyVal = 0; // 无
                    break;
                case CSpecification.MODIFY_MULITPLY:
                    if (area.XinModifyVal != CPartData.NullModify && area.XinModifyVal > 0)
                        dbStr *= area.XinModifyVal;
                    break;
                case CSpecification.MODIFY_ADD:
                    if (area.XinModifyVal != CPartData.NullModify)
                        dbStr += area.XinModifyVal;
                    break;
            }
            dbHsv = dbStr;
            if (_isResultModify)
            {
                dbHsv = GetGB8170ModifyVal(dbHsv);
            }
            else
            {
                dbHsv = 0.1 * Math.Floor(dbHsv * 10 + 0.5001); // 不入修正单位1位
            }
            area.AreaStrengthHS = dbHsv;
        }

        /// <summary>
        /// 部位计算
        /// </summary>
        /// <param name="part"></param>
        public override void CalPartVal(CPartData part)
        {
            part.InitPartConclusion();
            double dbTag = 0;
            double dbNow = 0;
            double dbSum = 0;
            double dbSst = 0;
            // dbSig is a minimum seed of 1000 that every area strength lowers.
            double dbSig = 1000;
            double dbCv = 0;
            bool isFla = false;
            int nCount = part.AreaCount;
            if (nCount < 1)
                return;

            // CalMode is clamped to 0 to 3, so nIndex here never reaches the high-strength curves
            // 4 and 5, and the nIndex < 4 test below always holds.
            if (part.CalMode < 0)
                part.CalMode = 0;
            if (part.CalMode > 3)
                part.CalMode = 3;
            int nIndex = part.CalMode; // 取计算类型

            // 结论
            SetConclusion(nIndex);
            // 碳化
            if (nIndex < 4)
            {
                // Member carbonation is worked out once here because CalAreaVal reads part.CarbAve
                // for every area that does not use its own value.
                CalPartCarb(part); // 部位碳化先提取出来, 不需要在每个测区重复提取
            }
            // The limit strings that SetConclusion just set are copied onto the member.
            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;

            for (int i = 0; i < nCount; ++i)
            {
                CAreaData area = part.GetArea(i);

                // Each area is calculated before its AreaStrengthHS is read, so the sum, the sum
                // of squares and the minimum always use fresh values.
                CalAreaVal(area, part.PartEva, part.CarbAve, nIndex, part.IsPump); // 计算测区值

                dbTag = area.AreaStrengthHS;
                if ((dbTag == CCurveTable.STRENGTH_MAX_MASK) || (dbTag == CCurveTable.STRENGTH_MIN_MASK))
                    isFla = true;
                dbNow += dbTag;
                dbSum += dbTag * dbTag;

                if (dbTag < dbSig)
                    dbSig = dbTag;
            } // end test area


            // An ineffective member still has its areas calculated above but receives no member
            // statistics.
            if (!part.IsEffective)
                return;

            // If any area hit a mask, the mean, deviation and variation are zeroed and the member
            // takes its smallest area value. The message names the limit only when that smallest
            // value is itself a mask.
            if (isFla)
            {
                part.PartSD = 0;
                part.PartAve = 0;
                part.PartStren = dbSig;
                part.PartMin = dbSig;
                part.BianYi = 0;
                if ((dbSig == CCurveTable.STRENGTH_MAX_MASK) || (dbSig == CCurveTable.STRENGTH_MIN_MASK))
                {
                    if (dbSig == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbSig);
                }

                return;
            }

            part.PartMin = dbSig;
            // dbTag is now the unrounded mean, while PartAve keeps a rounded copy.
            dbTag = dbNow / nCount;

            // 规程要求1位小数
            if (_isResultModify)
            {
                part.PartAve = GetGB8170ModifyVal(dbTag);
            }
            else
            {
                part.PartAve = Math.Floor(dbTag * 10 + 0.5001) / 10;
            }

            // 测区少于10个不计算标准差，按最小值推定
            if (nCount < 10)
            {
                // With fewer than 10 areas no deviation is computed, and the estimate is the
                // minimum area strength.
                part.PartSD = 0;
                part.PartStren = dbSig;
                part.BianYi = 0;
                if ((dbSig == CCurveTable.STRENGTH_MAX_MASK) || (dbSig == CCurveTable.STRENGTH_MIN_MASK))
                {
                    if (dbSig == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbSig);
                }

                return;
            }


            // The sum of squares minus the squared sum over n gives the squared deviations, and
            // Abs keeps a tiny negative rounding residue out of Sqrt. Example: 10 values summing
            // 300 with squares summing 9090 leave 90, so the deviation is √(90/9) ≈ 3.16 and the
            // variation is 3.16/30 ≈ 0.11.
            dbSum -= dbNow * dbNow / nCount; // 和 - 和方/测强值
            dbSst = Math.Sqrt(Math.Abs(dbSum) / (nCount - 1));
            dbCv = dbSst / dbTag;
            // 规程要求2位小数
            if (_isResultModify)
            {
                // Deviation and variation are passed to GetGB8170ModifyVal at ten times their
                // value and then divided back. The other branch rounds half-up to two decimals.
                part.PartSD = GetGB8170ModifyVal(10 * dbSst) / 10;//规程要小数点后2位有效
                part.BianYi = GetGB8170ModifyVal(10 * dbCv) / 10;
            }
            else
            {
                part.PartSD = Math.Floor(dbSst * 100 + 0.5001) / 100;
                part.BianYi = Math.Floor(dbCv * 100 + 0.5001) / 100;
            }

            // With _isResultModify2 the estimate uses the rounded mean and deviation; otherwise it
            // uses the unrounded ones.
            if (_isResultModify2)
            {
                dbTag = part.PartAve; // average
                dbSst = part.PartSD; // standard
            }

            // The estimate is the mean minus 1.645 deviations. Mean 30.0 with deviation 3.16 gives
            // 30.0 - 5.198 = 24.802, which rounds to 24.8.
            dbSig = dbTag - 1.645 * dbSst;
            // 规程要求1位小数
            if (_isResultModify)
            {
                part.PartStren = GetGB8170ModifyVal(dbSig);
            }
            else
            {
                part.PartStren = Math.Floor(dbSig * 10 + 0.5001) / 10;
            }
            part.PartConclusion = string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}"
                , part.PartStren, part.PartSD, part.PartAve, part.PartMin);
        }

        /// <summary>
        /// 批量计算值
        /// </summary>
        /// <param name="batch"></param>
        public override void CalBatchVal(CBatch batch)
        {
            batch.InitBatchConclusion();

            // An empty batch clears the calculation text and stops before any statistics are
            // computed.
            if (batch.PartCount < 1)
            {
                batch.CalConclusion = null;
                batch.BatchConclusion = "空批量,请选择成员构件";
                return;
            }
            List<double> sAreaStren = new List<double>(); // 测区强度
            List<double> sAsA1 = new List<double>(); // 异常1
            List<double> sAsA2 = new List<double>(); // 异常2

            double dbSum = 0;
            double dbSsum = 0;
            double dbMin = 1000;
            double dbBatch = 0;
            double dbNow = 0;
            double dbCV = 0; // 标准差
            double dbVCV = 0; // 变异系数
            double dbSst; // 推定值
            bool isFla = false;
            double dbCarbMax = 0;
            double tCarb; // 临时碳化

            int nCount = batch.PartCount;
            int nAreaCount;
            nAreaCount = batch.AreaCount; // 批量数 测区数

            /// 查询
            for (int i = 0; i < nCount; ++i)
            {
                CPartData part = batch.GetPart(i);

                // A single ineffective member stops the whole batch with zeroed results.
                // AreaMaxCarb then holds only the maximum from the members checked before it.
                if (!part.IsEffective)
                {
                    batch.BatchAve = 0;
                    batch.BatchMin = 0;
                    batch.BatchStandardDeviation = 0; // 标准偏差
                    batch.BatchStrenVal = 0; // 批量推均值
                    batch.AreaMaxCarb = dbCarbMax;

                    batch.BatchConclusion = "成员构件中存在无效的构件!";

                    return;
                }

                tCarb = part.CarbMax;
                if (tCarb > dbCarbMax)
                    dbCarbMax = tCarb;

                // Area strengths come straight from AreaStrengthHS, so each member must already
                // have been calculated by CalPartVal. Every area of every member is pooled into
                // one list.
                for (int j = 0; j < part.AreaCount; ++j)
                {
                    CAreaData area = part.GetArea(j);
                    dbNow = area.AreaStrengthHS;
                    if ((dbNow <= CCurveTable.STRENGTH_MIN_MASK) || (dbNow >= CCurveTable.STRENGTH_MAX_MASK))
                        isFla = true;
                    if (dbNow < dbMin)
                        dbMin = dbNow;

                    dbSum += dbNow;
                    dbSsum += dbNow * dbNow;
                    sAreaStren.Add(dbNow);
                }
            }


            // A mask anywhere in the batch skips the statistics, and the estimate comes from the
            // batch minimum using the same message rules as CalPartVal.
            if (isFla)
            {
                batch.BatchAve = 0;
                batch.BatchMin = dbMin;
                batch.BatchStandardDeviation = 0; // 标准偏差
                batch.BatchStrenVal = dbMin; // 批量推均值
                batch.AreaMaxCarb = dbCarbMax;

                if ((dbMin == CCurveTable.STRENGTH_MAX_MASK) || (dbMin == CCurveTable.STRENGTH_MIN_MASK))
                {
                    if (dbMin == CCurveTable.STRENGTH_MIN_MASK)
                        batch.CalConclusion = _minConclusion;
                    else
                        batch.CalConclusion = _maxConclusion;
                }
                else
                {
                    batch.CalConclusion = string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin);
                }

                batch.BatchConclusion = _batchConclusion;
                return;
            }

            batch.AreaMaxCarb = dbCarbMax;

            // 排序搜索并移除异常数据
            while (true)
            {
                // Each pass sorts the pool, recomputes the mean and deviation from dbSum and
                // dbSsum, and tests whichever extreme lies farther from the mean. After a removal
                // the sums are rebuilt, so the next pass sees the smaller set.
                sAreaStren.Sort();
                int nAreaSum = sAreaStren.Count; // 强度统计
                dbBatch = dbSum / nAreaSum;
                double dbLocCV = dbSsum - dbSum * dbSum / nAreaSum; // 离差平方和

                dbCV = Math.Sqrt(Math.Abs(dbLocCV) / (nAreaSum - 1));
                double dbHigh; // 异常临界值

                /*
                 * 计算公式：取平均值与最大值、最小值之差中较大者，除以标准差，与临界值比较。
                 超过高度异常临界值或异常临界值时，剔除该最大值或最小值并重新统计；均不超过时说明没有异常数据需要剔除。
                 */
                double dbDyn, dbMid;
                double dbCvs;
                int nSeg; // 该被剔除的测区索引
                int nCal; // 样本个数
                nCal = sAreaStren.Count;
                double dbLow;
                dbLow = sAreaStren[nCal - 1] - dbBatch; // 最大值减平均值
                dbMid = dbBatch - sAreaStren[0]; // 减最小值
                dbDyn = dbLow > dbMid ? dbLow : dbMid; // 最大偏差值
                // When both extremes are equally far from the mean, the smallest value is the one
                // chosen.
                nSeg = dbLow > dbMid ? nCal - 1 : 0; // 判断最大偏差值所在的值位置，并假设它为剔除的值
                dbDyn /= dbCV; // 最大偏差值/标准差
                // The deviation ratio is first compared with the higher critical value (type 2),
                // and a value above it moves to sAsA2. Otherwise the ratio is compared with the
                // lower value (type 1), and a value above that moves to sAsA1. Example: with 10
                // values the limits are 2.482 and 2.290, so a ratio of 2.4 marks an ordinary
                // abnormal value.
                dbCvs = (double)(0.001 * GetSDGLBS(nCal, 2));
                if (dbDyn > dbCvs) // 此时不能通过
                {
                    int tLen = sAsA2.Count;
                    dbNow = sAreaStren[nSeg];
                    sAsA2.Insert(tLen, dbNow); // insert
                    sAreaStren.RemoveAt(nSeg); // 移除
                }
                else
                {
                    dbHigh = (double)(0.001 * GetSDGLBS(nCal, 1));
                    if (dbDyn > dbHigh)
                    {
                        int len = sAsA1.Count;
                        dbNow = sAreaStren[nSeg];
                        sAsA1.Insert(len, dbNow); // 追加到末尾
                        sAreaStren.RemoveAt(nSeg); // 移除最大或者最小的
                    }
                    else
                    {
                        // The loop ends only when the farthest extreme passes both tests. dbCV and
                        // dbSum then describe the remaining values.
                        break; // 无异常数据时结束
                    }
                }

                dbSum = 0;
                dbSsum = 0;
                for (int i = 0; i < sAreaStren.Count; ++i)
                {
                    double dbTag = sAreaStren[i];
                    dbSum += dbTag;
                    dbSsum += dbTag * dbTag;
                }
            }

            string subMsg1 = null, subMsg2 = null;

            // Removed values are listed with high-abnormal ones first and then abnormal ones, each
            // group with its count and its values at one decimal joined by 、.
            if (sAsA2.Count > 0)
            {
                subMsg1 = "高度异常数据:" + sAsA2.Count.ToString();
                for (int i = 0; i < sAsA2.Count; ++i)
                {
                    if (i < sAsA2.Count - 1)
                    {
                        subMsg2 = string.Format("{0:N1}、", sAsA2[i]);
                        subMsg1 += subMsg2;
                    }
                    else
                    {
                        subMsg2 = string.Format("{0:N1}", sAsA2[i]);
                        subMsg1 += subMsg2;
                    }
                }
            }

            if (sAsA1.Count > 0)
            {
                subMsg2 = "  异常数据:" + sAsA1.Count.ToString();
                subMsg1 += subMsg2;
                for (int i = 0; i < sAsA1.Count; ++i)
                {
                    if (i < sAsA1.Count - 1)
                    {
                        subMsg2 = string.Format("{0:N1}、", sAsA1[i]);
                        subMsg1 += subMsg2;
                    }
                    else
                    {
                        subMsg2 = string.Format("{0:N1}", sAsA1[i]);
                        subMsg1 += subMsg2;
                    }
                }
            }

            // When nothing was removed, the report states that no abnormal data was found.
            if (string.IsNullOrEmpty(subMsg1))
            {
                subMsg1 = " 无异常数据！";
            }

            dbBatch = dbSum / sAreaStren.Count;
            // With fewer than 10 areas in the batch only the warning is written, and the numeric
            // results below are not set.
            if (nAreaCount < 10) // 规程规定批量检测至少10个测区
            {
                batch.BatchConclusion = "批量成员构件少于规程要求,测区数量应不少于10个！";
                return;
            }

            batch.BatchConclusion = "计算结论有效  " + subMsg1;

            // The variation is the final deviation divided by the batch mean.
            dbVCV = dbCV / dbBatch;
            if (_isResultModify)
            {
                batch.BatchStandardDeviation = GetGB8170ModifyVal(10 * dbCV) / 10;
                batch.BatchAve = GetGB8170ModifyVal(dbBatch);
                batch.BatchMin = GetGB8170ModifyVal(dbMin);
            }
            else
            {
                batch.BatchStandardDeviation = Math.Floor(100 * dbCV + 0.5001) / 100;
                batch.BatchAve = Math.Floor(dbBatch * 10 + 0.5001) / 10;
                batch.BatchMin = Math.Floor(dbMin * 10 + 0.5001) / 10;
            }

            // As in CalPartVal, _isResultModify2 chooses between the rounded and the unrounded
            // mean and deviation for mean - 1.645 × deviation.
            if (_isResultModify2)
            {
                dbSst = (batch.BatchAve - 1.645 * batch.BatchStandardDeviation);
            }
            else
                dbSst = (dbBatch - 1.645 * dbCV);

            if (_isResultModify)
                batch.BatchStrenVal = GetGB8170ModifyVal(dbSst);
            else
                batch.BatchStrenVal = Math.Floor(dbSst * 10 + 0.5001) / 10;


            batch.CalConclusion = string.Format("推定值 = {0:N1}(MPa)  标准差 = {1:N2}  平均值/最小值 = {2:N1}/{3:N1}  变异系数 = {4:N2}", batch.BatchStrenVal
                , batch.BatchStandardDeviation, batch.BatchAve, batch.BatchMin, dbVCV);
        }

        /// <summary>
        /// 异常值判别临界值（×1000）
        /// </summary>
        private int GetSDGLBS(int nCount, int m_nType)
        {
            // Critical values are stored as integers times 1000, and the caller multiplies them by
            // 0.001. Each table has 96 entries covering sample sizes 5 to 100.
            int[] m_nGLBS1 = { 1715,1887,2020,2126,2215,2290,2355,2412,2462,2507,2549,2585,
                            2620,2651,2681,2709,2733,2758,2781,2802,2822,2841,2859,2876,
                            2893,2908,2924,2938,2952,2965,2979,2991,3003,3014,3025,3036,
                            3046,3057,3067,3075,3085,3094,3103,3111,3120,3128,3136,3143,
                            3151,3158,3166,3172,3180,3186,3193,3199,3205,3212,3218,3224,
                            3230,3235,3241,3246,3252,3257,3262,3267,3272,3278,3282,3287,
                            3291,3297,3301,3305,3309,3315,3319,3323,3327,3331,3335,3339,
                            3343,3347,3350,3355,3358,3362,3365,3369,3372,3377,3380,3383 };

            int[] m_nGLBS2 = { 1764,1973,2139,2274,2387,2482,2564,2636,2699,2755,2806,2852,
                             2894,2932,2968,3001,3031,3060,3087,3112,3135,3157,3178,3199,
                             3218,3236,3253,3270,3286,3301,3316,3330,3343,3356,3369,3381,
                             3393,3404,3415,3425,3435,3445,3455,3464,3474,3483,3491,3500,
                             3507,3516,3524,3531,3539,3546,3553,3560,3566,3573,3579,3586,
                             3592,3598,3605,3610,3617,3622,3627,3633,3638,3643,3648,3654,
                             3658,3663,3669,3673,3677,3682,3687,3691,3695,3699,3704,3708,
                             3712,3716,3720,3725,3728,3732,3736,3739,3744,3747,3750,3754 };
            // Sample size 5 maps to entry 0, and sizes above 100 use the last entry, so 10 values
            // read entry 5. Type 1 selects the first table and any other type selects the second.
            nCount -= 5;

            if (nCount < 0)
            {
                nCount = 0;
            }

            if (nCount > 95)
            {
                nCount = 95;
            }

            if (m_nType == 1)
            {
                return m_nGLBS1[nCount];
            }
            else
            {
                return m_nGLBS2[nCount];
            }
        }

        /// <summary>
        /// 获取曲线数目
        /// </summary>
        /// <returns></returns>
        public override int GetCurveCount()
        {
            // Four curves are offered, matching the 0 to 3 range that CalPartVal clamps CalMode
            // to, although GetCurveName also names indexes 4 and 5.
            return 4;
        }

        /// <summary>
        /// 山东曲线名字
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public override string GetCurveName(int nIndex)
        {
            // Names follow the same index order as the formulas in GetRecoverVal, and unknown
            // indexes give an empty string.
            switch (nIndex)
            {
                case 0:
                    return "山东塑性曲线";
                case 1:
                    return "山东泵送曲线";
                case 2:
                    return "青岛塑性曲线";
                case 3:
                    return "青岛泵送曲线";
                case 4:
                    return "山东高强曲线";
                case 5:
                    return "青岛高强曲线";
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// 结论重载
        /// </summary>
        /// <param name="index"></param>
        public override void SetConclusion(int index)
        {
            // The limits match the range checks in GetRecoverVal: 60 to 80 for curves 4 and 5, and
            // 10 to 60 for the rest. The three messages are rebuilt from them, and CalPartVal and
            // CalBatchVal read those messages when a mask appears.
            if (index == 4 || index == 5)
            {
                _maxStrength = ">80.0";
                _minStrength = "<60.0";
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
    } // end class
}
