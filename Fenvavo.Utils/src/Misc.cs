/*
 * Miscellaneous helpers: opening a console window for a process started without one, and naming
 * types and methods at run time from reflection and the call stack.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace Fenvavo.Utils
{
    public class Misc
    {
        [DllImport("kernel32.dll")]
        private static extern int AllocConsole();

        [DllImport("kernel32.dll")]
        private static extern IntPtr CreateFile(
            string lpFileName,
            uint dwDesiredAccess,
            uint dwShareMode,
            uint lpSecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            uint hTemplateFile
        );

        [DllImport("kernel32.dll")]
        private static extern int SetStdHandle(
            int nStdHandle,
            IntPtr hHandle
        );

        const uint GENERIC_WRITE = 0x40000000;
        const uint GENERIC_READ = 0x80000000;
        const uint FILE_SHARE_WRITE = 0x2;
        const uint OPEN_EXISTING = 0x3;
        const int STD_OUTPUT_HANDLE = -11;

        /// <summary>
        /// Guards against allocating twice; it is set before AllocConsole, so a failed attempt is
        /// not retried.
        /// </summary>
        static bool _isConsoleCreated = false;

        public static void CreateConsole()
        {
            if (_isConsoleCreated)
                return;

            _isConsoleCreated = true;
            // 给控制台程序加载控制台
            AllocConsole();
            // The console's screen buffer is opened by its reserved name CONOUT$ and installed as
            // the standard output handle, so output written through that handle reaches the new
            // console.
            IntPtr outHandle = CreateFile("CONOUT$", GENERIC_READ | GENERIC_WRITE, FILE_SHARE_WRITE, 0, OPEN_EXISTING, 0, 0);
            SetStdHandle(STD_OUTPUT_HANDLE, outHandle);
        }

        /// <summary>
        /// full gives the namespace-qualified name; without it the short name is returned, e.g.
        /// List`1 for List&lt;int&gt;.
        /// </summary>
        public static string GetClassName<T>(bool full)
        {
            if (full) {
                return typeof(T).FullName;
            }
            else {
                return typeof(T).Name;
            }
        }

        public static string GetCurrentFunctionName(bool withClassName = true)
        {
            // Frame 1 is the method that called this one; e.g. called inside Foo.Bar it returns
            // Foo.Bar, or just Bar without the class.
            StackFrame frame = new StackFrame(1);
            StringBuilder sb = new StringBuilder();

            var method = frame.GetMethod();

            if (withClassName) {
                sb.Append(method.DeclaringType.Name).Append(".");
            }
            sb.Append(method.Name);
            
            return sb.ToString();
        }
    }
}
