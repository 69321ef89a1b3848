/*
 * Implements the railway rebound rules by overriding only CalAreaVal; curve lookup and the part
 * and batch calculations come from CSpecification. Each area's trimmed average gets an angle
 * correction, then a side correction computed from the angle-corrected value. The base
 * GetRecoverVal turns the result into strength, and a pump correction follows when the part is
 * pumped.
 */
using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    [Serializable()]
    public class TL2004Spec : CSpecification
    {
        public TL2004Spec() : base()
        {
            _iD = "TB 10426-2004";
            _markName = "铁路标准：TB 10426-2004";
            _name = "铁路工程结构混凝土强度检测规程";

            this.CurveTablses.Clear();
            _carbCount = 3;
        }

        #region Override Function

        /// <summary>
        /// Writes AveVal, AngleModifyVal, SideModifyVal, AreaStrength, PumpModifyVal and
        /// AreaStrengthHS for an effective area. Ineffective areas return immediately and keep
        /// their previous values.
        /// </summary>
        public override void CalAreaVal(CAreaData area, DataModule.PartEvaluation Eva, double dbPartCarb, int nIndex, bool IsPump)
        {
            if (!area.IsEffective)
                return;

            double d1 = 0.0;
            double md1 = 0.0;
            double md2 = 0.0;
            double md3 = 0.0;
            double md4 = 0.0;
            double md5 = 0.0;
            int ntemp = 0;

            // 剔除三最大与三最小后的平均值
            List<int> dataList = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                dataList.Add(area.GetRebondDataAt(i));
            }
            dataList.Sort();
            for (int i = 3; i < 13; i++)
                ntemp += dataList[i];
            d1 = ntemp * 1.0 / 10.0;

            // 保存区域计算过程中的统计量
            area.AveVal = d1;

            // 角度修正
            md1 = GetAngleModifyVal(d1, (int)area.SurState.angle);
            // 保存角度测试修正量
            area.AngleModifyVal = md1;

            // 角度测试侧修正
            d1 += md1;

            // 侧面修正
            md2 = GetTestSideModifyVal(d1, (int)area.SurState.side, 0);
            // 保存侧面修正量
            area.SideModifyVal = md2;
            // 角度测试侧修正后
            d1 = d1 + md2;

            if (Eva == DataModule.PartEvaluation.cptByArea)
            {
                md5 = area.CarbAveVal;
            }
            else
                md5 = dbPartCarb;

            // 修正测区强度
            md3 = GetRecoverVal(d1, md5, nIndex);
            area.AreaStrength = md3;

            // 泵送修正
            if (IsPump)
                area.PumpModifyVal = GetPumpingModifyVal(md3, md5);
            else
                area.PumpModifyVal = 0.0;

            // Sentinel strengths skip both the pump and the XinModifyVal corrections. When
            // XinModifyVal is set, the result is rebuilt from md3, which excludes the pump
            // correction, so PumpModifyVal is recorded but not added.
            if (md3 <= CCurveTable.STRENGTH_MIN_MASK || md3 >= CCurveTable.STRENGTH_MAX_MASK)
            {
                md4 = md3;
                area.AreaStrengthHS = md4;
            }
            else
            {
                md4 = md3 + area.PumpModifyVal;

                switch (_nStengthModifyMode)
                {
                    case CSpecification.MODIFY_MULITPLY:
                        if (area.XinModifyVal != CPartData.NullModify)
                        {
                            md3 = md3 * area.XinModifyVal;
                            md4 = md3;
                        }
                        break;
                    case CSpecification.MODIFY_ADD:
                        if (area.XinModifyVal != CPartData.NullModify)
                        {
                            md3 = md3 + area.XinModifyVal;
                            md4 = md3;
                        }
                        break;
                }
                // 入库时要修改后的强度
                if (this._isResultModify)
                {
                    md4 = CSpecification.GetGB8170ModifyVal(md4);
                }
                else
                {
                    md4 = 0.1 * Math.Floor(md4 * 10.0 + 0.5001);
                }
                area.AreaStrengthHS = md4;
            }
        }

        #endregion Override Function
    }
}
