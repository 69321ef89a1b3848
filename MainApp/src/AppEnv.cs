/*
 * Where the program lives and where it keeps its data. The start-up context sets both paths; data
 * files are then named relative to the data folder (for example "data\\data.db3").
 */
namespace MainApp
{
    public static class AppEnv
    {
        /// <summary>
        /// Folder of the executable.
        /// </summary>
        public static string AppPath { get; set; }

        /// <summary>
        /// Data folder under Documents that SplashScreenApplicationContext sets, ending with a separator.
        /// </summary>
        public static string DataPath { get; set; }

        /// <summary>
        /// Full path of a file or folder under the data folder.
        /// </summary>
        public static string ResolveDataPath(string relativePath)
        {
            return DataPath + relativePath;
        }
    }
}
