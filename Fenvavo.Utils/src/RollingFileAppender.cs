/*
 * Size-rolled log: once the active file reaches the size limit, the next write shifts name.1.ext
 * through name.N.ext up by one, dropping name.N. It then renames the active file to name.1 and
 * opens a fresh one. Each write checks the file size on disk, which AutoFlush keeps current.
 */
using System;
using System.IO;

namespace Fenvavo.Utils
{
    public class RollingFileAppender : FileAppender
    {
        private int     _fileSize;
        private int     _maxFileCount;

        public RollingFileAppender(string filePath, int fileSize, int maxFileCount) : base(filePath)
        {
            // The size is at least 1 MiB, so e.g. a request of 100 KB still rolls at 1048576
            // bytes; at least one backup is kept.
            _fileSize = Math.Max(fileSize, 1 * 1024 * 1024);
            _maxFileCount = Math.Max(maxFileCount, 1);
        }

        public override void WriteText(string text, LogItem logItem)
        {
            if (_streamWriter == null) {
                return;
            }

            // 回卷
            FileInfo fileInfo = new FileInfo(_filePath);
            // The check runs before writing, so a file can end past the limit by the last line
            // written into it.
            if (fileInfo.Length >= _fileSize) {

                CloseFile();

                // Backups are only shifted when the active file can be taken for the rename.
                try {
                    using (new FileStream(_filePath, FileMode.Open, FileAccess.Read, FileShare.None)) { }
                }
                catch (Exception) {
                    OpenFile();
                    base.WriteText(text, logItem);
                    return;
                }

                string dir = Path.GetDirectoryName(_filePath);
                if (string.IsNullOrEmpty(dir)) {
                    dir = ".";
                }
                string fileName = Path.GetFileNameWithoutExtension(_filePath);
                string ext = Path.GetExtension(_filePath);

                // The oldest backup is removed first so that the shift below can reuse its name.
                var para1 = $@"{dir}\{fileName}.{_maxFileCount}{ext}";
                try {
                    if (File.Exists(para1)) {
                        File.Delete(para1);
                    }
                }
                catch (Exception) {
                    // do nothing
                }

                // Moving from the top down, e.g. with 3 backups .2 to .3 and then .1 to .2, frees
                // .1 without overwriting anything; a missing file only makes its move fail and be
                // skipped.
                for (int i = _maxFileCount; i >= 2; --i) {
                    try {
                        File.Move(
                            $@"{dir}\{fileName}.{i - 1}{ext}",
                            $@"{dir}\{fileName}.{i}{ext}");
                    }
                    catch (Exception) {
                        // do nothing
                    }
                }

                try {
                    File.Move(_filePath, $@"{dir}\{fileName}.1{ext}");
                }
                catch (Exception) {
                    // do nothing
                } 

                OpenFile();
            }

            base.WriteText(text, logItem);
        }
    }
}
