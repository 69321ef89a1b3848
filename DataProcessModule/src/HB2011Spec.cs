/*
 * Sets up the shared CSpecification logic for JGJ/T23—2011 with no curve tables and a carbonation
 * count of 3.
 */
using System;

namespace DataProcessModule
{
  /// <summary>
  /// 龄期14-600天
  /// </summary>
  [Serializable]
  public class HB2011Spec : CSpecification
  {
        public HB2011Spec()
        {
            _iD = "JGJ/T23—2011";
            _markName = "行业标准：JGJ/T23—2011";
            _name = "回弹法检测混凝土抗压强度技术规程";
            CurveTablses.Clear();
            _carbCount = 3;
        }
  }
}
