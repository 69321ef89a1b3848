/*
 * Thin wrappers over System.IO that turn any exception into a false result, for callers that only
 * need to know whether a folder now exists or a file was removed or moved.
 */
using System.IO;
using System;

namespace Fenvavo.Utils
{
    public static class FileSystem
    {
        public static bool EnsureCreateDirectory(string path, bool isFile)
        {
            if (isFile) {
                // With isFile set, the path names a file, so its parent folder is created instead
                // of a folder named after the file.
                path = Path.GetDirectoryName(path);
            }
            try {
                if (!Directory.Exists(path)) {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public static bool DeleteFile(string path)
        {
            try {
                File.Delete(path);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public static bool MoveFile(string oldPath, string newPath)
        {
            try {
                // File.Move fails when the target exists, so any old target is deleted first; if
                // the move then fails, that old target is already gone.
                if (File.Exists(newPath)) {
                    File.Delete(newPath);
                }
                File.Move(oldPath, newPath);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
    }
}
