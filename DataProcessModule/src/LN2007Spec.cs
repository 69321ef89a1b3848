/*
 * Evaluates members with the base specification's calculation, changing only the curve used and
 * the names reported.
 */
using System;
using DataModule;

namespace DataProcessModule
{
    [Serializable]
    public class LN2007Spec : CSpecification
    {
        public LN2007Spec()
            : base()
        {
            _iD = "DB21/T1559-2007";
            _markName = "辽宁省标准：DB21/T1559-2007";
            _name = "回弹法检测泵送混凝土抗压强度技术规程";
            this.CurveTablses.Clear();
        }

        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            // Whatever curve index is requested, the base conversion is always called with index
            // 0.
            return base.GetRecoverVal(dbRm, dbCarb, 0);
        }

        public override string[] GetOldMarkNames()
        {
            return new string[] { "辽宁省标准：DB21/T1559—2007" };
        }
    }
}
