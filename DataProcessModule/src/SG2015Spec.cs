/*
 * Implements a specification with one power curve, 0.02497·Rm^2.016, followed by a carbonation
 * factor from a 12×5 table. Only the strength formula and the curve count and name are
 * specialised; area, part and batch evaluation are inherited from CSpecification.
 */
using System;
using System.Data.Common;
using DataModule;

namespace DataProcessModule
{
    //JTS239-2015	水运工程混凝土结构实体检测技术规程
    [Serializable]
    public class SG2015Spec : CSpecification
    {
        public SG2015Spec()
        {
            _iD = "JTS 239-2015";

            _markName = "水工规程：JTS 239-2015";
            _name = "水运工程混凝土结构实体检测技术规程";

            CurveTablses.Clear();
            _carbCount = 3;
            HasCurve = false;
        }

        /// <summary>
        /// nIndex is ignored. The 10–60 limits are applied to the curve value before the
        /// carbonation factor.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            if (_isResultModify)
                dbRm = GetGB8170ModifyVal(dbRm);
            else
                dbRm = Math.Floor(dbRm * 10 + 0.5001) / 10;

            double dbVal = 0;

            dbVal = 0.02497 * Math.Pow(dbRm, 2.016);
            if (dbVal < 10)
            {
                dbVal = CCurveTable.STRENGTH_MIN_MASK;

                return dbVal;
            }

            if (dbVal > 60)
            {
                dbVal = CCurveTable.STRENGTH_MAX_MASK;
                return dbVal;
            }

            double[,] fModifyFactor = new double[12, 5]	//碳化深度修正系数
            {				//强度：10     20		30		40		50
                {1,1,1,1,1},	    //<0.5
                {0.95,0.94,0.93,0.92,0.92},		//<1.0
                {0.925,0.91,0.895,0.88,0.88},	//<1.5
                {0.9,0.88,0.86,0.84,0.84},		//<2.0
                {0.875,0.85,0.83,0.81,0.81},		//<2.5
                {0.85,0.82,0.80,0.78,0.78},		//<3.0
                {0.825,0.785,0.765,0.745,0.745},	//<3.5
                {0.80,0.75,0.73,0.71,0.71},		//<4.0
                {0.775,0.74,0.705,0.68,0.68},	//<4.5
                {0.75,0.73,0.68,0.65,0.65},		//<5.0
                {0.725,0.69,0.64,0.615,0.615},	//<5.5
                {0.70,0.65,0.60,0.580,0.580},		//<6.0
            };

            // The row is (int)(carb/0.5) − 1 and the column is (int)(strength/10) − 1, each
            // clamped to the table. Example: strength 35.0 with carbonation 2.3 gives row 3 and
            // column 2, so the factor is 0.86 and 35.0 × 0.86 = 30.1.
            int nIndexBZ1 = (int)(dbCarb / 0.5) - 1;
            if(nIndexBZ1<0) nIndexBZ1=0; if(nIndexBZ1>11) nIndexBZ1=11;
            int nIndexBZ2 = (int)(dbVal / 10.0) - 1;
            if(nIndexBZ2<0) nIndexBZ2=0; if(nIndexBZ2>4) nIndexBZ2=4;

            dbVal = dbVal * fModifyFactor[nIndexBZ1, nIndexBZ2];

            if (_isResultModify)
                dbVal = GetGB8170ModifyVal(dbVal);
            else
                dbVal = Math.Floor(dbVal * 10 + 0.5001) / 10;

            return dbVal;
        }
        public override int GetCurveCount()
        {
            return 1;
        }
        /// <summary>
        /// Index 0 returns the 中型回弹仪 name; every other index returns 重型回弹仪.
        /// </summary>
        public override string GetCurveName(int nIndex)
        {
            if (nIndex == 0)
                return "中型回弹仪";
            else
                return "重型回弹仪";
        }
    }
}
