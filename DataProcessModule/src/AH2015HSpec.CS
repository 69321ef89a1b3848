using System;
using System.Collections.Generic;
using DataModule;

namespace DataProcessModule
{
    /// <summary>
    /// 安徽省 高强规程 ：回弹法检测泵送混凝土强度技术规程  DB34-T5012-2015
    /// </summary>
    [Serializable]   
    public class AH2015HSpec:CSpecification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AH2015HSpec()
        {         
            _iD = "DB34-T5012-2015";
            _markName = "安徽省高强标准：DB34-T5012-2015";
            _name = "回弹法检测泵送混凝土强度技术规程";
            CurveTablses.Clear();
            _carbCount = 3;
            HasCurve=false;
        }
     
        /// <summary>
        /// 计算测区值
        /// </summary>
        /// <param name="area">测区数据</param>
        public override void CalAreaVal(CAreaData area,PartEvaluation Eva,double dbPartCarb,int nIndex,bool IsPump)
        {            
            if (!area.IsEffective)               
                return;
            double dbRm = 0.0;
            double dbBase = 0.0;
            double dbStrength = 0.0;
            double dbStrengthHS = 0.0;
            double dbCarbVal = 0.0;

            //计算16个回弹值的平均值（去掉3大三小求中间10个的平均值）
            int nSum = 0;
            List<int> listVal = new List<int>();

            for (int i = 0; i < 16; i++)
            {
                listVal.Add(area.GetRebondDataAt(i));
            }
            listVal.Sort();
            for (int i = 3; i < 13; i++)
                nSum += listVal[i];
            dbRm = (nSum * 1.0) / 10;
            area.AveVal = dbRm;

            dbBase = 0.0;
            area.AngleModifyVal = dbBase;
            dbRm += dbBase;


            area.SideModifyVal = 0.0;

            if (Eva == PartEvaluation.Single)
            {
                dbCarbVal = area.CarbAveVal;
            }
            else
            {
                dbCarbVal = dbPartCarb;
            }

            dbStrength = GetRecoverVal(dbRm, dbCarbVal, nIndex);

            area.AreaStrength = dbStrength;

            area.PumpModifyVal = 0.0;
            dbStrengthHS = dbStrength + area.PumpModifyVal;
            if (dbStrength <= CCurveTable.STRENGTH_MIN_MASK || dbStrength >= CCurveTable.STRENGTH_MAX_MASK)
            {
                dbStrengthHS = dbStrength;
                area.AreaStrengthHS = dbStrengthHS;
                return;
            }

            switch (_nStengthModifyMode)
            {
                case CSpecification.MODIFY_MULITPLY: //乘以
                    if (area.XinModifyVal != CPartData.NullModify)
                    {
                        dbStrength *= area.XinModifyVal;
                        dbStrengthHS = dbStrength;
                    }
                    break;
                case CSpecification.MODIFY_ADD: //加上
                    if (area.XinModifyVal != CPartData.NullModify)
                    {
                        dbStrength += area.XinModifyVal;
                        dbStrengthHS = dbStrength;
                    }
                    break;
            }

            if (_isResultModify)
            {
                dbStrengthHS = GetGB8170ModifyVal(dbStrengthHS);
            }
            else
            {
                dbStrengthHS = 0.1 * Math.Floor(dbStrengthHS * 10 + 0.5001);
            }
            area.AreaStrengthHS = dbStrengthHS;
        }

        /// <summary>
        /// 根据回弹平均值和碳化深度计算强度
        /// </summary>
        /// <param name="dbRm">测区平均值</param>
        /// <param name="dbCarb">碳化深度</param>
        /// <param name="nIndex">曲线索引</param>
        /// <returns>抗压强度，如果超出范围则返回特殊值：大于90.0MPA时返回CCurveTable.STRENGTH_MAX_MASK,小于60.0MPA时返回CCurveTable.STRENGTH_MIN_MASK</returns>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            if (nIndex < 0)
                nIndex = 0;
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10 + 0.5001) / 10;

            double dbVal = 0.0;
            if (dbCarb < 0.0)
                dbCarb = 0.0;

            if (dbCarb > 6.0)
                dbCarb = 6.0;

            dbVal = 32.4922 * Math.Exp(0.021 * dbRm - 0.051 * dbCarb);
            if (_isResultModify)
                dbVal = GetGB8170ModifyVal(dbVal);
            else
                dbVal = Math.Floor(dbVal * 10 + 0.5001) / 10;

            if (dbVal < 60)
                return CCurveTable.STRENGTH_MIN_MASK;
            else if (dbVal > 90)
                return CCurveTable.STRENGTH_MAX_MASK;
            return dbVal;


        }

        public override void CalPartVal(CPartData part)
        {
             part.InitPartConclusion();
            part.CalMode = 0;
            int nIndex = part.CalMode;
            SetConclusion(part.CalMode);
            part.csMaxStrength = _maxStrength;
            part.csMinStrength = _minStrength;

            double dbVal = 0.0;
            double dbValSum = 0.0;
            double dbRValSqSum = 0.0;
            double dbMin = 1000.0;
            double dbAverVal = 0.0;
            double dbSD = 0.0;
            double dbStrength = 0.0;
            bool isHaveMax = false;
            int nAreaCount = part.AreaCount;

            if (nAreaCount < 1)
                return;


            CalPartCarb(part);
            for (int i = 0; i < nAreaCount; i++)
            {
                CAreaData area = part.GetArea(i);
                CalAreaVal(area,part.PartEva,part.CarbAve,nIndex,part.IsPump);            
                dbVal = area.AreaStrengthHS;
                if (dbVal == CCurveTable.STRENGTH_MAX_MASK || dbVal == CCurveTable.STRENGTH_MIN_MASK)
                    isHaveMax = true;
                dbValSum += dbVal;
                dbRValSqSum += dbVal * dbVal;
                if (dbVal < dbMin)
                    dbMin = dbVal;
            }

            if (!part.IsEffective)
                return;

            if (isHaveMax)
            {
                //有大于90或小于60的数据
                part.PartSD = 0.0;
                part.PartAve = 0.0;
                part.PartStren = dbMin;
                part.PartMin = dbMin;

                if (dbMin == CCurveTable.STRENGTH_MAX_MASK || dbMin == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbMin == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = (string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin));
                }
                return;
            }
            part.PartMin = dbMin;
            dbAverVal = dbValSum / nAreaCount;

            if (_isResultModify)
                part.PartAve = GetGB8170ModifyVal(dbAverVal);
            else
                part.PartAve = Math.Floor(dbAverVal * 10 + 0.5001) / 10;

            if (nAreaCount < 10)
            {
                part.PartSD = 0.0;
                part.PartStren = dbMin;
                if (dbMin == CCurveTable.STRENGTH_MAX_MASK || dbMin == CCurveTable.STRENGTH_MIN_MASK)
                {
                    if (dbMin == CCurveTable.STRENGTH_MIN_MASK)
                        part.PartConclusion = _minConclusion;
                    else
                        part.PartConclusion = _maxConclusion;
                }
                else
                {
                    part.PartConclusion = (string.Format("推定值={0:N1}(MPa), 按最小值推定", dbMin));
                }
                return;
            }


            dbRValSqSum = dbRValSqSum - dbValSum * dbValSum / nAreaCount;
            dbSD = Math.Sqrt(Math.Abs(dbRValSqSum) / (nAreaCount - 1));

            if (_isResultModify)
                part.PartSD = (GetGB8170ModifyVal(10 * dbSD)) / 10.0;
            else
                part.PartSD = Math.Floor(dbSD * 100.0 + 0.5001) / 100.0;

            //批判值运算误差修正在中国，只有0.1的最小有效数
            if (_isResultModify2)
            {
                dbAverVal = part.PartAve;
                dbSD = part.PartSD;
            }
            dbStrength = dbAverVal - 1.645 * dbSD;
            if (_isResultModify)
                part.PartStren = GetGB8170ModifyVal(dbStrength);
            else
                part.PartStren = Math.Floor(dbStrength * 10 + 0.5001) / 10;

            part.PartConclusion = (string.Format("推定值={0:N1}(MPa), 标准差={1:N2}, 平均值/最小值={2:N1}/{3:N1}",
                part.PartStren, part.PartSD, part.PartAve, part.PartMin));
            


        }

         /// <summary>
        /// 计算批量
        /// </summary>
        /// <param name="batch"></param>
        public override void CalBatchVal(CBatch batch)
        {          
            base.CalBatchVal(batch);           
            for (int i = 0; i < batch.PartCount; i++)
            {
                CPartData part = batch.GetPart(i);
                int nCalMode = part.CalMode;
                if (!part.IsEffective)
                    return;
                for (int j = 0; j < part.AreaCount; j++)
                {
                    double dbVal = part.GetArea(j).AreaStrengthHS;
                    //任何构件出现设计值大于90或小于60则批量推定无效，需要单个推定
                    if (dbVal <= CCurveTable.STRENGTH_MIN_MASK
                        || dbVal >= CCurveTable.STRENGTH_MAX_MASK)
                    {
                        return;
                    }
                }
            }
            if (batch.PartCount > 2)
            {
                if ((batch.BatchStandardDeviation > 4.50) && batch.BatchAve < 25.0)
                {
                    batch.BatchConclusion = ("批量强度平均值小于25.0MPa,且标准差大于4.50MPa,请按单个构件检测！");
                    return;
                }
                if ((batch.BatchAve >= 25.0 && batch.BatchAve <= 60) && (batch.BatchStandardDeviation > 5.5))
                {
                    batch.BatchConclusion = ("批量强度平均值在25.0MPa～60.0MPa范围内,且标准差大于5.5MPa,请按单个构件检测！");
                    return;
                }
                if ((batch.BatchAve > 60) && (batch.BatchStandardDeviation > 6.50))
                {
                    batch.BatchConclusion = ("批量强度平均值大于60.0MPa,且标准差大于6.5MPa,请按单个构件检测！");
                    return;
                }

                batch.BatchConclusion = ("计算结论有效!");
            }
        }
  

        /// <summary>
        /// 获取曲线数量
        /// </summary>
        /// <returns></returns>
        public override int GetCurveCount()
        {
            return 1;
        }
        /// <summary>
        /// 获取曲线名称
        /// </summary>
        /// <param name="nIndex">曲线索引</param>
        /// <returns></returns>
        public override string GetCurveName(int nIndex)
        {
            return "高强泵送";
         
        }

        //强度试样计算时大于某强度和小于某强度的结论参照
        public override void SetConclusion(int index)
        {
            _maxStrength = ">90.0";
            _minStrength = "<60.0";
            _minConclusion = "推定值" + _minStrength + "(MPa), 按最小值推定";
            _maxConclusion = "推定值" + _maxStrength + "(MPa), 按最小值推定";
            _batchConclusion = "测区中存在推定值" + _minStrength + "MPa" + "或者" + _maxStrength + "MPa情况!";
        }
    }
}
