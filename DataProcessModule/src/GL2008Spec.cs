/*
 * Applies the highway field-test rules to rebound readings, with the same area flow as the port
 * specification. GetAngleModifyVal and GetAngleModifyInTable supply a per-unit angle correction,
 * and GetRecoverVal defers strength conversion to the base class. CalAreaVal averages the middle
 * readings, applies the correction, converts to strength and applies any calibration, storing the
 * results on the area.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    /// <summary>
    /// 公路路基路面现场测试规程（JTGE 60—2008）检测标准类
    /// </summary>
    [Serializable]
    public class GL2008Spec : CSpecification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GL2008Spec()
        {
            // These identifiers are what the rest of the program sees for this specification.
            _iD = "JTGE 60—2008";
            _markName = "公路标准：JTGE 60—2008";
            _name = "公路路基路面现场测试规程";

            // Starts with an empty inherited curve-table collection.
            CurveTablses.Clear();
        }

        /// <summary>
        /// Interpolates the angle correction between whole-unit readings, after holding the reading
        /// to 20–50.
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            if (dbRm < 20) dbRm = 20;
            if (dbRm > 50) dbRm = 50;

            double fVal, fSmallModify, fVariation, fBigModify;
            int nRmVal;

            nRmVal = (int)dbRm;
            fVal = dbRm - nRmVal;

            fSmallModify = GetAngleModifyInTable(nRmVal, nTestAngle) * 0.1;
            // A fraction below 0.1 uses the whole-unit value without interpolating.
            if (fVal < 0.1) return fSmallModify;

            fBigModify = GetAngleModifyInTable(nRmVal + 1, nTestAngle) * 0.1;
            // The fraction alone scales the step, since neighbouring table entries are one reading
            // unit apart. Example: 30.5 at angle 0 gives -5.0 + 0.1×0.5 = -4.95, which rounds to
            // -4.9.
            fVariation = (fBigModify - fSmallModify) * fVal;

            if (IsResultModify)
            {
                fSmallModify += fVariation;
                fSmallModify = GetGB8170ModifyVal(fSmallModify);
                return fSmallModify;
            }
            else
            {
                fSmallModify += fVariation;
                return Math.Floor(fSmallModify * 10 + 0.5001) / 10;
            }
        }
        /// <summary>
        /// Looks up a correction in tenths, one table entry per whole reading from 20 upward, with
        /// each angle starting at a fixed offset.
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {
            int[] m_negaAngleModify =new int[77]{-60,-59,-58,-57,-56,-55,-54,-53,-52,-51,-50,
                                                 -49,-48,-47,-46,-45,-44,-43,-42,-41,
                                                 -40,-40,-39,-39,-38,-38,-37,-37,-36,-36,
                                                 -35,-35,-34,-34,-33,-33,-32,-32,-31,-31,
                                                 -30,-30,-29,-29,-28,-28,-27,-27,-26,-26,
                                                 -25,-25,-24,-24,-23,-23,-22,-22,-21,-21,
                                                 -20,-20,-19,-19,-18,-18,-17,-17,-16,-16,
                                                 -15,-15,-14,-14,-14,-13,-13
                                                 };
            int[] m_posAngleModify = new int[67] {40,40,39,39,38,38,37,37,36,36,
                                                  35,35,34,34,33,33,32,32,31,31,
                                                  30,30,29,29,28,28,27,27,26,26,
                                                  25,25,24,24,23,23,22,22,21,21,
                                                  20,20,19,19,18,18,17,17,16,16,
                                                  15,15,14,14,13,13,12,12,11,11,
                                                  10,10,9,9,9,8,8
                                                 };
		    // Reading 20 maps to index 0. For example, 25 at angle 1 reads index 15, which is -45,
		    // or -4.5.
		    nRmVal -= 20;
            switch (nTestAngle)
            {
                case 0://ANGLE_UP_90
                    // Angle codes 0–3 read the negative table and 5–8 the positive one. Code 4 and
                    // unknown codes give 0.
                    return m_negaAngleModify[nRmVal];
                case 1://ANGLE_UP_60
                    return m_negaAngleModify[nRmVal +10];
                case 2://ANGLE_UP_45
                    return m_negaAngleModify[nRmVal +20];
                case 3://ANGLE_DRITECTL
                    return m_negaAngleModify[nRmVal + 40];
                case 4://ANGLE_DRITECTD_RIGHT
                    return 0;
                case 5://ANGLE_DOWN_30
                    return m_posAngleModify[nRmVal + 30];
                case 6://ANGLE_DOWN_45
                    return m_posAngleModify[nRmVal + 20];
                case 7://ANGLE_DOWN_60
                    return m_posAngleModify[nRmVal + 10];
                case 8://ANGLE_DOWN_90
                    return m_posAngleModify[nRmVal ];
            }
            return 0;
        }
        /// <summary>
        /// Passes 0 in place of nIndex, so the base conversion never sees the caller's index.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            return base.GetRecoverVal(dbRm, dbCarb, 0);
        }
        /// <summary>
        /// Computes an area's trimmed mean, angle correction, strength and adjusted strength, and
        /// writes them to the area. Ineffective areas are skipped.
        /// </summary>
        public override void CalAreaVal(CAreaData area, PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (!area.IsEffective) return;

            double dbRm = 0;
            double dbAngleVal = 0;
            double dbSingleStrengthVal = 0; //测区推定值
            double dbSinStrengthHS = 0;

            double dbTotalRm = 0;
            double dbCarbAveVal = 0;
            List<int> readdings = new List<int>();

            for (int j = 0; j < 16; j++)
            {
                readdings.Add(area.GetRebondDataAt(j));
            }
            // Sorting lets indices 3–12 give the middle ten of the 16 readings.
            readdings.Sort();

            //拿掉最小3个和最大3个，取中间10个值进行平均运算
            for (int j = 3; j < 13; j++) dbTotalRm += readdings[j];

            dbRm = dbTotalRm / 10;
            area.AveVal = dbRm;

            /* GB修正 */
            dbAngleVal = GetAngleModifyVal(dbRm, (int)area.SurState.angle);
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

            dbSingleStrengthVal = GetRecoverVal(dbRm, dbCarbAveVal, nIndex);
            area.AreaStrength = dbSingleStrengthVal;

            // Mask strengths from the conversion are stored as they are and skip calibration.
            if (dbSingleStrengthVal <= CCurveTable.STRENGTH_MIN_MASK
                || dbSingleStrengthVal >= CCurveTable.STRENGTH_MAX_MASK)
            {
                dbSinStrengthHS = dbSingleStrengthVal;
                area.AreaStrengthHS = dbSinStrengthHS;
                return;
            }

            // Mode 1 multiplies by XinModifyVal and mode 2 adds it, unless the value equals
            // NullModify.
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

            dbSinStrengthHS = dbSingleStrengthVal;
            if (_isResultModify)
                dbSinStrengthHS = GetGB8170ModifyVal(dbSinStrengthHS);
            else
                dbSinStrengthHS = 0.1 * Math.Floor(dbSinStrengthHS * 10 + 0.5001);

            // AreaStrengthHS holds the adjusted strength rounded to one decimal, or rounded by
            // GetGB8170ModifyVal when that option is set.
            area.AreaStrengthHS = dbSinStrengthHS;
        }


    }
}
