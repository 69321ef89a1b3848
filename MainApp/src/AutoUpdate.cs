/*
 * Program update. The App.config setting "UpdateServer" is the address of an XML document
 * (<UpdateInfo><version>…</version><url>…</url></UpdateInfo>) naming the newest version and the
 * address of its installer. CheckAndDownloadUpdate reads it in the background and, when that
 * version is newer than this program, downloads the installer into the data folder's update\
 * folder and then stores the document beside it. At the next start GetUpdateInfo reports that
 * downloaded update and LaunchUpdate starts its installer. With an empty setting nothing is
 * fetched and no update is offered.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using Fenvavo.Utils;

namespace MainApp
{
    public static class AutoUpdate
    {
        public class UpdateInfo
        {
            public string version;
            public string url;
        }

        private static string ServerAddress
        {
            get { return ConfigurationManager.AppSettings["UpdateServer"]; }
        }

        private static string UpdateFolder
        {
            get { return AppEnv.ResolveDataPath("update\\"); }
        }

        private static string InfoFile
        {
            get { return UpdateFolder + "update.xml"; }
        }

        private static string InstallerFile(UpdateInfo info)
        {
            return UpdateFolder + Path.GetFileName(new Uri(info.url).LocalPath);
        }

        private static bool IsNewer(UpdateInfo info)
        {
            Version v;
            return info != null && !string.IsNullOrEmpty(info.url) && Version.TryParse(info.version, out v)
                && v > typeof(AutoUpdate).Assembly.GetName().Version;
        }

        private static UpdateInfo Parse(TextReader reader)
        {
            return (UpdateInfo)new XmlSerializer(typeof(UpdateInfo)).Deserialize(reader);
        }

        /// <summary>
        /// The update downloaded by an earlier run, or null when there is none (or no server is set).
        /// </summary>
        public static UpdateInfo GetUpdateInfo()
        {
            if (string.IsNullOrEmpty(ServerAddress) || !File.Exists(InfoFile))
            {
                return null;
            }
            try
            {
                UpdateInfo info;
                using (var reader = new StreamReader(InfoFile))
                {
                    info = Parse(reader);
                }
                if (IsNewer(info) && File.Exists(InstallerFile(info)))
                {
                    return info;
                }
            }
            catch (Exception ex)
            {
                Log.GetDefaultLogger().Error(string.Format("read update info failed: {0}", ex.Message));
            }
            return null;
        }

        /// <summary>
        /// Starts the installer of the downloaded update; false when there is none or it does not start.
        /// </summary>
        public static bool LaunchUpdate()
        {
            UpdateInfo info = GetUpdateInfo();
            if (info == null)
            {
                return false;
            }
            try
            {
                return Process.Start(InstallerFile(info)) != null;
            }
            catch (Exception ex)
            {
                Log.GetDefaultLogger().Error(string.Format("launch update failed: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Looks for a newer version on the update server and downloads it in the background.
        /// </summary>
        public static void CheckAndDownloadUpdate()
        {
            string server = ServerAddress;
            if (string.IsNullOrEmpty(server))
            {
                return;
            }
            var thread = new Thread(() => Download(server));
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Download(string server)
        {
            var logger = Log.GetDefaultLogger();
            try
            {
                using (var client = new WebClient())
                {
                    string xml = client.DownloadString(server);
                    UpdateInfo info = Parse(new StringReader(xml));
                    UpdateInfo downloaded = GetUpdateInfo();
                    if (!IsNewer(info) || downloaded != null && downloaded.version == info.version)
                    {
                        return;
                    }
                    logger.Info(string.Format("downloading update {0}", info.version));
                    Directory.CreateDirectory(UpdateFolder);
                    string installer = InstallerFile(info);
                    client.DownloadFile(info.url, installer + ".part");
                    File.Delete(installer);
                    File.Move(installer + ".part", installer);
                    File.WriteAllText(InfoFile, xml);
                    logger.Info("update downloaded");
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("check update failed: {0}", ex.Message));
            }
        }
    }
}
