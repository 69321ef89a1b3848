/*
 * Turns a test area's mean rebound value and carbonation depth into a compressive strength by a
 * single power formula, not a lookup table. The same rounding (GetGB8170ModifyVal or half-up to
 * 0.1) is applied both to the rebound input and to the strength output. Values outside 10–60 MPa
 * come back as the CCurveTable mask values. The batch check then looks for those masks and checks
 * the batch standard deviation.
 */
using System;
using DataModule;

namespace DataProcessModule
{
    /// <summary>
    /// 江苏 规程 ：回弹法检测泵送混凝土强度技术规程 DGJ32-TJ193-2015
    /// </summary>
    [Serializable]   
    public class JS2015Spec:CSpecification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public JS2015Spec()
        {         
            _iD = "DGJ32-TJ193-2015";
            _markName = "江苏省标准：DGJ32-TJ193-2015";
            _name = "回弹法检测泵送混凝土抗压强度技术规程";
            // No curve tables are kept, because GetRecoverVal computes strength from the formula.
            CurveTablses.Clear();
            _carbCount = 3;
            HasCurve = false;            
            //分析图
            IsShowSide = false;
            // Side, angle and pump charts are hidden, since both correction methods below always
            // return zero.
            IsShowAngle = false;
            IsShowPump = false;
        }

        /// <summary>
        /// 角度修正
        /// </summary>
        /// <param name="nTestAngle"></param>
        /// <returns></returns>
        public override  double GetAngleModifyVal(double dbRm, int nTestAngle)
        {          
            // Angle correction is always zero, so the rebound average is used as measured.
            return 0;
          
        }

        //混凝土抹灰表面修正

        public override double GetTestSideModifyVal(double dbRm, int nTestSide, int nIndex=0)
        {
            return 0;
        }


        /// <summary>
        /// 根据回弹平均值和碳化深度计算强度
        /// </summary>
        /// <param name="dbRm">测区平均值</param>
        /// <param name="dbCarb">碳化深度</param>
        /// <param name="nIndex">曲线索引</param>
        /// <returns>抗压强度，如果大于60.0MPA时返回CCurveTable.STRENGTH_MAX_MASK,小于10.0MPA时返回CCurveTable.STRENGTH_MIN_MASK</returns>
        protected override double GetRecoverVal(double dbRm, double dbCarb,int nIndex)
        {
            // There is only one curve, so every index, including negative ones, is treated as 0.
            if (nIndex != 0)
                nIndex = 0;
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10 + 0.5001) / 10;

            double dbVal = 0.0;
            // Carbonation depth is clamped to 0–6; for example, a depth of 7.5 is computed as 6.0.
            if (dbCarb < 0.0)
                dbCarb = 0.0;

            if (dbCarb > 6.0)
                dbCarb = 6.0;

            switch (nIndex)
            {
                case 0: //普通泵送
                    // Example: Rm 40.0 and depth 2.0 give 0.40768 × 107.82 × 0.9431 ≈ 41.46, which
                    // rounds to 41.5 on the half-up path.
                    dbVal = 0.40768 * Math.Pow(dbRm, 1.26881) * Math.Pow(10.0,-0.01272 * dbCarb);
                    break;                
            }


            if (_isResultModify)
                dbVal = GetGB8170ModifyVal(dbVal);
            else
                dbVal = Math.Floor(dbVal * 10 + 0.5001) / 10;

            switch (nIndex)
            {
                case 0:
                    // Results below 10.0 or above 60.0 return the mask constants, and callers
                    // compare against those constants exactly.
                    if (dbVal < 10.0)
                        return CCurveTable.STRENGTH_MIN_MASK;
                    else if (dbVal > 60.0)
                        return CCurveTable.STRENGTH_MAX_MASK;
                    break;              
            }           

            return dbVal;


        }    

        /// <summary>
        /// 计算批量
        /// </summary>
        /// <param name="batch"></param>
        public override void CalBatchVal(CBatch batch)
        {            
            // The base method fills the batch statistics first. An early return below leaves
            // whatever conclusion the base method set.
            base.CalBatchVal(batch);
            for (int i = 0; i < batch.PartCount; i++)
            {
                CPartData part = batch.GetPart(i);
                if (!part.IsEffective)
                    return;
                for (int j = 0; j < part.AreaCount; j++)
                {
                    double dbVal = part.GetArea(j).AreaStrengthHS;
                    //任何构件出现设计值大于或小于则批量推定无效，需要单个推定
                    if (dbVal <= CCurveTable.STRENGTH_MIN_MASK || dbVal >= CCurveTable.STRENGTH_MAX_MASK)
                        return;
                }
            }
            // Batch checks run only when there are three or more parts. A batch mean above 60 is
            // not checked against any deviation limit.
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
            
            switch (nIndex)
            {
                case 0:
                    return "普通泵送";
                    
            }
            // Any index other than 0 gets an empty name.
            return "";
        }       
    }
}
