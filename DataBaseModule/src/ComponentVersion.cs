/*
 * Reads the executing assembly's version once, in the static constructor, keeping its first three
 * parts as text and the third part as an integer.
 */
using System;

namespace DataBaseModule
{
    public class ComponentVersion
    {
        public static String componentVersion;
        public static int ProductVersion;

        static ComponentVersion()
        {
            componentVersion = GetComponentVersion(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            ProductVersion = GetProductVersion(componentVersion);
        }
        
        private static int GetProductVersion(string version)
        {
            string[] versionPart = version.Split('.');
            return Int32.Parse(versionPart[2]);
        }
        
        private static string GetComponentVersion(string version)
        {
            string[] versionPart = version.Split('.');
            return string.Format("{0}.{1}.{2}", versionPart[0], versionPart[1], versionPart[2]);
        }
    }
}
