/*
 * Keeps one active log file and, on the first item of a new day, renames it to name.yyyy-MM-dd.ext
 * after the day it covers. Before the rename, older dated files are pruned so that at most
 * maxFileCount - 1 remain, leaving maxFileCount after it. The last day seen is tracked in memory;
 * on the first write after start-up it falls back to the file's last write date.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Fenvavo.Utils
{
    public class DailyRollingFileAppender : FileAppender
    {
        private int     _maxFileCount;

        private DateTime _lastLogDate = new DateTime();

        public DailyRollingFileAppender(string filePath, int maxFileCount) : base(filePath)
        {
            // At least one dated file is always kept.
            _maxFileCount = Math.Max(maxFileCount, 1);
        }

        public override void WriteText(string text, LogItem logItem)
        {
            if (_streamWriter == null) {
                return;
            }

            //  判断是否跨天
            var currentLogDate = logItem.Time.Date;
            // Ticks of 0 means nothing was written yet in this run, so the day comes from the file
            // on disk; e.g. a file last written yesterday rolls over on today's first item.
            var lastLogDate = _lastLogDate.Ticks != 0 ? _lastLogDate : File.GetLastWriteTime(_filePath).Date;

            if (currentLogDate > lastLogDate) {
                CloseFile();

                string dir = Path.GetDirectoryName(_filePath);
                if (string.IsNullOrEmpty(dir)) {
                    dir = ".";
                }
                string fileName = Path.GetFileNameWithoutExtension(_filePath);
                string ext = Path.GetExtension(_filePath);

                // The ? wildcard accepts any character, so the regex keeps only exact four-two-two
                // digit suffixes, with dots escaped to match literally. Sorting descending puts
                // the newest first, since yyyy-MM-dd orders the same as text.
                var oldFileList = Directory.GetFiles(dir, $"{fileName}.????-??-??{ext}").Where(name =>
                    Regex.IsMatch(Path.GetFileName(name), $@"^{fileName}.\d{{4}}-\d{{2}}-\d{{2}}{ext}$".Replace(".", "\\."))
                ).OrderByDescending(name => name).ToList();
                
                // 删除已经超过最大数的旧文件
                while (oldFileList.Count >= _maxFileCount) {
                    try {
                        // The last entry is the oldest date; it leaves the list even if the delete
                        // fails, so the loop always ends.
                        File.Delete(oldFileList[oldFileList.Count - 1]);
                    }
                    catch (Exception) {
                        // do nothing
                    }
                    oldFileList.RemoveAt(oldFileList.Count - 1);
                }

                try {
                    // The file is named after lastLogDate, the day its contents belong to, not the
                    // new day.
                    File.Move(_filePath, $@"{dir}\{fileName}.{lastLogDate.ToString("yyyy-MM-dd")}{ext}");
                }
                catch (Exception) {
                    // do nothing
                }

                // Append mode on the moved path starts a fresh file for the new day.
                OpenFile();
            }

            _lastLogDate = currentLogDate;

            base.WriteText(text, logItem);
        }
    }
}
