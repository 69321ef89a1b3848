/*
 * Implements the 2012 rebound-strength rules as a CSpecification and overrides only the
 * hammer-angle correction and GetRecoverVal. The angle tables hold one integer per 5 rebound
 * units, scaled by 0.1 when read. GetAngleModifyVal interpolates linearly between neighbouring
 * rows, and everything else is inherited from CSpecification.
 */
using System;

using DataModule;


namespace DataProcessModule
{
    [Serializable]
    public class JS2012Spec : CSpecification
    {

        public JS2012Spec()
            : base()
        {
            _iD = @"DGJ32/TJ145—2012";
            _markName = @"江苏省标准：DGJ32/TJ145—2012";
            _name = @"回弹法检测混凝土抗压强度技术规程";

            CurveTablses.Clear();
        }


        #region Special modify function.

        /// <summary>
        /// Example: rebound 32.4 at angle 0 reads row 2 (-50, so -5.0) and row 3 (-4.5). The
        /// distance from 30 is 2.4 of 5, so -5.0 + 0.5 × 2.4 / 5 = -4.76, which rounds half up to
        /// -4.8.
        /// </summary>
        public override double GetAngleModifyVal(double dbRm, int nTestAngle)
        {
            if (dbRm < 20) dbRm = 20;
            if (dbRm > 50) dbRm = 50;

            double dbFrac, ret, delta;
            int temp = (int)dbRm;
            dbFrac = dbRm - temp;

            ret = GetAngleModifyInTable(temp, nTestAngle) * 0.1;

            // Only a near-whole multiple of 5 lands exactly on a row. Any other value, even 22.05,
            // is interpolated.
            if (dbFrac < 0.1 && temp % 5 == 0)    return ret;
            delta = GetAngleModifyInTable(temp + 5, nTestAngle) * 0.1;

            // temp % 5 adds the whole units above the lower row, because the integer division in
            // GetAngleModifyInTable maps temp down to that row.
            dbFrac += temp % 5;
            delta = (delta - ret) * dbFrac / 5;
            if (IsResultModify)
            {
                ret += delta;
                ret = GetGB8170ModifyVal(ret);
                return ret;
            }
            else
            {
                ret += delta;
                return Math.Floor((ret) * 10 + 0.5001) / 10;
            }
        }


        #region Angle modify tables, one row per 5 degrees

        /// <summary>
        /// One row per rebound 20, 25, 30 and so on; angle codes 0 to 3 read it with row offsets 0,
        /// 2, 4 and 8.
        /// </summary>
        private static int[] A_TESTANGLEMODIFY1 = new int[] { -60,   
                                                              -55,   
                                                              -50,   
                                                              -45,   
                                                              -40,   
                                                              -38,   
                                                              -35,   
                                                              -33,   
                                                              -30,   
                                                              -28,   
                                                              -25,   
                                                              -23,   
                                                              -20,   
                                                              -18,   
                                                              -15
                                                            };
        private static int[] A_TESTANGLEMODIFY2 = new int[] { 40,
                                                              38,
                                                              35,
                                                              33,
                                                              30,
                                                              28,
                                                              25,
                                                              23,
                                                              20,
                                                              18,
                                                              15,
                                                              13,
                                                              10 
                                                            };
        #endregion

        /// <summary>
        /// Integer division makes every rebound from 20 to 24 read row 0, 25 to 29 read row 1, and
        /// so on. Indexes stay inside both arrays for rebound 20 to 54.
        /// </summary>
        protected override int GetAngleModifyInTable(int nRmVal, int nTestAngle)
        {

            nRmVal -= 20;
            nRmVal /= 5;
            switch (nTestAngle)
            {
                case 0: return A_TESTANGLEMODIFY1[nRmVal];
                case 1: return A_TESTANGLEMODIFY1[nRmVal + 2];
                case 2: return A_TESTANGLEMODIFY1[nRmVal + 4];
                case 3: return A_TESTANGLEMODIFY1[nRmVal + 8];
                case 4: return 0;
                case 5: return A_TESTANGLEMODIFY2[nRmVal + 6];
                case 6: return A_TESTANGLEMODIFY2[nRmVal + 4];
                case 7: return A_TESTANGLEMODIFY2[nRmVal + 2];
                case 8: return A_TESTANGLEMODIFY2[nRmVal];
            }
            return 0;
        }


        /// <summary>
        /// Index 0 is always passed on, as in the 1992 standard.
        /// </summary>
        protected override double GetRecoverVal(double dbRm, double dbCarb, int nIndex)
        {
            return base.GetRecoverVal(dbRm, dbCarb, 0);
        }


        #endregion
    }
}
