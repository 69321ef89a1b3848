/*
 * Applies the industry rebound rules through the shared base conversion and differs from the base
 * in how pumping enters the area strength. CalAreaVal trims and averages the 16 readings, then
 * adds the angle and then the side correction. It converts the result through GetRecoverVal, which
 * always asks the base for curve 0, and stores the pumping correction in PumpModifyVal as an
 * addend.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
  /// <summary>
  /// 有效龄期14-1000天
  /// </summary>
  [Serializable]
  public class HB2001Spec : CSpecification
  {
        public HB2001Spec()
        {
            //有效龄期14-1000天
            _iD = "JGJ/T23—2001";
            _name = "回弹法检测混凝土抗压强度技术规程";
            _markName = "行业标准：JGJ/T23—2001";
            CurveTablses.Clear();
        }

        /// <summary>
        /// 计算测区的参数值
        /// </summary>
        /// <param name="area">测区数据</param>
        /// <param name="Eva">评定方法 区间评定或者构件评定</param>
        /// <param name="dbPartCarb">构件碳化 当Eva评定方法不为区间评定 使用此项</param>
        /// <param name="nIndex">曲线类型索引</param>
        /// <param name="IsPump">是否考虑泵送 使pump特征系数影响强度</param>
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (!area.IsEffective)
                return;
            double dbMiddle = 0.0;
            double dbRecoverVal = 0.0;
            double dbAngleVal = 0.0;
            double dbSideVal = 0.0;
            double dbStrength = 0.0;
            double dbCarb = 0.0;
            int nSum = 0;

            // The trimming matches the other specs: positions 3–12 of the 16 sorted readings,
            // averaged over 10.
            List<int> uiList = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                uiList.Add(area.GetRebondDataAt(i));
            }
            uiList.Sort();
            for (int k = 3; k < 13; k++)
                nSum += uiList[k];
            dbMiddle = nSum / (10.0);
            area.AveVal = dbMiddle;

            //计算角度
            dbAngleVal = GetAngleModifyVal(dbMiddle, (int)area.SurState.angle);
            area.AngleModifyVal = dbAngleVal;
            dbMiddle += dbAngleVal;
            //计算侧面
            dbSideVal = GetTestSideModifyVal(dbMiddle, (int)area.SurState.side, 0);
            area.SideModifyVal = dbSideVal;
            dbMiddle += dbSideVal;
            //计算碳化
            if (Eva == PartEvaluation.AreaEva)
            {
                dbCarb = area.CarbAveVal;
            }
            else
            {
                dbCarb = dbPartCarb;
            }
            dbRecoverVal = GetRecoverVal(dbMiddle, dbCarb, nIndex);
            area.AreaStrength = dbRecoverVal;
            // The pumping value is computed from the converted strength and carbonation and is
            // stored even when the strength is masked; without pumping it is 0.
            if(IsPump)
                area.PumpModifyVal = GetPumpingModifyVal(dbRecoverVal, dbCarb);//计算pump系数
            else
                area.PumpModifyVal = 0;
            if (dbRecoverVal <= STRENGTH_MIN_MASK || dbRecoverVal >= STRENGTH_MAX_MASK)
            {
                dbStrength = dbRecoverVal;
                area.AreaStrengthHS = dbStrength;
            }
            else
            {
                // Pumping is added, not multiplied: 30.0 with a 2.5 correction gives 32.5. A Xin
                // correction in mode 1 or 2 replaces that sum with the corrected converted value,
                // so the pumping addend is dropped.
                dbStrength = dbRecoverVal + area.PumpModifyVal;
                switch (_nStengthModifyMode)
                {
                    case CSpecification.MODIFY_MULITPLY:
                        if (area.XinModifyVal != CPartData.NullModify)
                        {
                            dbRecoverVal *= (double)area.XinModifyVal;
                            dbStrength = dbRecoverVal;
                        }
                        break;
                    case CSpecification.MODIFY_ADD:
                        if (area.XinModifyVal != CPartData.NullModify)
                        {
                            dbRecoverVal += (double)area.XinModifyVal;
                            dbStrength = dbRecoverVal;
                        }
                        break;
                }
                // Rounds half-up to one decimal, or through GetGB8170ModifyVal when
                // _isResultModify is set.
                if (_isResultModify)
                {
                    dbStrength = GetGB8170ModifyVal(dbStrength);
                }
                else
                {
                    dbStrength = 0.1 * Math.Floor(dbStrength * 10.0 + 0.5001);
                }
                area.AreaStrengthHS = dbStrength;
            }
            
        }

        /// <summary>
        /// 计算区域回弹强度 该回弹法与GB301231与JGJ23是一样的
        /// </summary>
        /// <param name="dbRm">修正后的回弹强度</param>
        /// <param name="dbCarb">测试碳化深度</param>
        /// <param name="nIndex">测试龄期索引</param>
        /// <returns>参考强度</returns>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // nIndex is ignored; the base conversion always receives curve index 0.
            return base.GetRecoverVal(dbRm, dbCarb, 0);
        }
  }
}
