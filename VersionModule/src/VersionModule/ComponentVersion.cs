using System;
using System.Reflection;

namespace VersionModule
{
    public class ComponentVersion
    {
        #region 静态类
        public static string componentVersion; //工具所有部件的版本信息:大版本、不兼容版本、信息版本
        public static int ProductVersion;//工具当前信息版本 ex:当前大版本为:1 ,不兼容版本为:2 则 该成员为值为2
        /// <summary>
        /// 静态构造函数，仅被执行一次，用于初始化版本信息字段。
        /// </summary>
        static ComponentVersion()
        {
            componentVersion = GetComponentVersion(Assembly.GetExecutingAssembly().GetName().Version.ToString());
            ProductVersion = GetProductVersion(componentVersion);
        }
        /// <summary>
        /// 获得工具当前信息版本（'常识'—— >>不兼容版本）
        /// </summary>
        /// <param name="version">开发人员设置的版本: 大版本 - 兼容版本 - 信息版本 如 '1.0.2.0'</param>
        /// <returns>信息版本</returns>
        static private int GetProductVersion(string version)
        {
            string[] values = version.Split(new Char[] { '.' });//以 '.' 号分割
            return int.Parse(values[2]);//返回不兼容版本对应的版本值 ex:当前大版本为:1 ,不兼容版本为:2 则 '2'
        }
        /// <summary>
        /// 获得工具的部件版本（前三位）
        /// </summary>
        /// <param name="version">大版本 - 兼容版本 - 信息版本 如 '1.0.2.0'</param>
        /// <returns>部件版本信息 如 '1.0.2'</returns>
        static private string GetComponentVersion(string version)
        {
            string[] values = version.Split(new Char[] { '.' });//以 '.' 号分割
            return string.Format("{0}.{1}.{2}", values[0], values[1], values[2]);
        }

        #endregion
    }
}
