using System;
using System.Reflection;

namespace DataModule
{
    public class ComponentVersion
    {
        //产品版本编号
         public static string componentVersion;
         public static int ProductVersion;//版本编号
         static ComponentVersion()
         {
             //加载版本信息后获取产品版本，显示时只显示编译版本
             componentVersion = GetComponentVersion( System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
             ProductVersion = GetProductVersion(componentVersion);
         }
        /// <summary>
        /// 获取版号只显示内部版本
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        static int GetProductVersion(string version)
        {
            string []str = version.Split('.');
            return int.Parse(str[2]);
        }
        //获取本地版本
        static string GetComponentVersion(string version)
        {
            string[] str = version.Split('.');
            return string.Format("{0}.{1}.{2}",str[0],str[1],str[2]);
        }
    }
}
