using System;

namespace PrintModule
{
    public class ComponentVersion
    {
        public static string componentVersion = null;
        public static int ProductVersion;

        static ComponentVersion()
        {
            componentVersion = 
                GetComponentVersion(
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            ProductVersion = GetProductVersion(componentVersion);
        }

        private static int GetProductVersion(string version)
        {
            string[] versions = version.Split(new char[] { '.' });
            return int.Parse(versions[2]);
        }

        //去掉最后一个点号，比较简单
        private static string GetComponentVersion(string version)
        {
            string[] versions = version.Split(new char[] { '.' });
            return string.Format("{0}.{1}.{2}", versions[0], versions[1], versions[2]);
        }
    }
}
