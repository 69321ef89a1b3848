/*
 * Finds the first top-level window whose title satisfies a predicate. EnumWindows calls the
 * anonymous callback once per top-level window, and the callback reads that window's title. It
 * stops the enumeration on the first match, leaving the handle in result, or IntPtr.Zero when
 * nothing matches.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Fenvavo.Utils
{
    public static class Window
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);

        [DllImport("user32.dll", CharSet = CharSet.Auto, BestFitMapping = true)]
        public static extern int GetWindowText(HandleRef hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowTextLength(HandleRef hWnd);

        public static IntPtr FindWindow(Func<string, bool> pred)
        {
            // obj only serves as the owner object that HandleRef requires.
            object obj = new object();
			IntPtr result = IntPtr.Zero;
			// The callback runs synchronously on this thread, so result is set before EnumWindows
			// returns.
			EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
			{
                // A window with no title gets a zero-size buffer and yields an empty string, which
                // the predicate still sees.
                int winTextLen = Window.GetWindowTextLength(new HandleRef(obj, hWnd)) * 2;
                StringBuilder winText = new StringBuilder(winTextLen);
                Window.GetWindowText(new HandleRef(obj, hWnd), winText, winTextLen);
				if (pred(winText.ToString()))
				{
					result = hWnd;
					// Returning false ends EnumWindows early.
					return false;
				}
				return true;
			}, IntPtr.Zero);
			return result;
        }

        internal delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);
    }
}
