/*
 * Registers file extensions for the current user under HKCU Software\Classes and tells the shell
 * when anything changed. EnsureAssociationsSet runs SetAssociation for each entry, which writes
 * three default values through SetKeyDefaultValue. Each write reports whether it altered the
 * registry, and the ORed results decide whether one shell refresh is sent at the end.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Fenvavo.Utils
{
    public static class FileAssociations
    {
        [DllImport("Shell32.dll", EntryPoint = "SHChangeNotify")]
        private static extern int SHChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2);

        private const int SHCNE_ASSOCCHANGED = 0x8000000;
        private const int SHCNF_FLUSH = 0x1000;

        public static void EnsureAssociationsSet(params FileAssociation[] associations)
        {
            bool shouldRefresh = false;
            foreach (var association in associations) {
                // The non-short-circuit |= makes sure every association is still written after an
                // earlier one has reported a change.
                shouldRefresh |= SetAssociation(association.Extension, association.ProgId, association.FileTypeDescription, association.ExecutableFilePath);
            }
            if (shouldRefresh) {
                // Sent once for the whole batch and only when a value actually changed, so
                // repeated calls with the same data trigger no shell refresh.
                SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_FLUSH, IntPtr.Zero, IntPtr.Zero);
            }
        }

        public static bool SetAssociation(string extension, string progId, string fileTypeDescription, string applicationFilePath)
        {
            bool madeChanges = false;
            // Three keys are needed: the extension points to the ProgId, the ProgId carries the
            // description, and its shell\open\command holds the command line.
            madeChanges |= SetKeyDefaultValue(@"Software\Classes\" + extension, progId);
            madeChanges |= SetKeyDefaultValue(@"Software\Classes\" + progId, fileTypeDescription);
            // The path and %1 are both quoted so that paths with spaces survive; e.g. app.exe
            // gives "app.exe" "%1".
            madeChanges |= SetKeyDefaultValue($@"Software\Classes\{progId}\shell\open\command",
                 "\"" + applicationFilePath + "\" \"%1\"");
            return madeChanges;
        }

        private static bool SetKeyDefaultValue(string keyPath, string value)
        {
            // CreateSubKey opens the key if it exists or creates it, writable either way, so the
            // read and the write share one handle.
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath)) {
                // A missing or non-string default value compares as null and is therefore written;
                // an equal value is left alone and reports no change.
                if (key.GetValue(null) as string != value) {
                    key.SetValue(null, value);
                    return true;
                }
            }

            return false;
        }

        public class FileAssociation
        {
            public string Extension { get; set; }
            public string ProgId { get; set; }
            public string FileTypeDescription { get; set; }
            public string ExecutableFilePath { get; set; }
        }
    }
}
