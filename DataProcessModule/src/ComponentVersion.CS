using System;
using System.Reflection;

namespace DataProcessModule
{
    /// <summary>
    /// 版本号管理
    /// </summary>
    public class ComponentVersion
    {
        /// <summary>
        /// 完成的版本号，最后一个数表示强度计算法，如果这个数不相等，则不能提供规则文件，主机规程强度计算法不是最高的，也不能导入规则文件
        /// </summary>
        public static string componentVersion;

        /// <summary>
        /// 软件版本，主机最高强度计算法=ProductVersion+1
        /// </summary>
        public static int ProductVersion;


        static ComponentVersion()
        {
           componentVersion= GetComponentVersion(Assembly.GetExecutingAssembly().GetName().Version.ToString());
           ProductVersion = GetProductVersion(componentVersion);
        }

        private static int GetProductVersion(string version)
        {

            string[] versions = version.Split('.');
            return Int32.Parse(versions[2]);
        }

        private static string GetComponentVersion(string version)
        {
            string[] versions = version.Split('.');
            return string.Format("{0}.{1}.{2}", versions[0], versions[1], versions[2]);
        }
    }
}
