/*
 * Passes a typed text message from one window to another through WM_COPYDATA. The sender packs an
 * int type and the text into a fixed-size MessagePack, copies it into unmanaged memory and sends
 * it synchronously. The receiver, inside its window procedure, reads the COPYDATASTRUCT from
 * lParam and unpacks it only if its byte count matches MessagePack's size, so both sides must use
 * this same struct layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fenvavo.Utils
{
    public static class CopyData
    {
        public const int WM_COPYDATA = 0x004A;

        public static bool SendCopyDataMessage(IntPtr fromWnd, IntPtr toWnd, int msgType, string msgContent)
        {
            // ByValTStr keeps room for a terminating null inside its 2048 characters, so only
            // strings of at most 2047 characters fit; e.g. a 2048-character string is refused here
            // rather than cut short.
            if (msgContent.Length >= 2048) {
                return false;
            }

            MessagePack msg;
            msg.Type = msgType;
            msg.Message = msgContent;

            // The marshalled size is fixed by the layout, not by the text: 4 bytes for Type plus
            // 2048 two-byte characters gives 4100 bytes for any message.
            var rawSize = Marshal.SizeOf(msg);

            var rawBuffer = Marshal.AllocHGlobal(rawSize);
            try {
                Marshal.StructureToPtr(msg, rawBuffer, true);
                var cd = new COPYDATASTRUCT();
                cd.cbData = rawSize;
                cd.lpData = rawBuffer;

                // SendMessage blocks until the receiving window has handled the message, so the
                // buffer can be freed as soon as it returns.
                NativeMethod.SetLastError(0);
                NativeMethod.SendMessage(toWnd, WM_COPYDATA, fromWnd, ref cd);

                // Success is judged by the last Win32 error recorded by the call, since
                // SetLastError is on, not by the value the receiver returned.
                return Marshal.GetLastWin32Error() == 0;
            }
            finally {
                Marshal.FreeHGlobal(rawBuffer);
            }
        }

        public static bool ReadCopyDataMessage(Message msg, out int type, out string message)
        {
            var cd = (COPYDATASTRUCT)msg.GetLParam(typeof(COPYDATASTRUCT));
            // A block of any other size did not come from SendCopyDataMessage, so it is not
            // unpacked.
            if (cd.cbData != Marshal.SizeOf(typeof(MessagePack))) {
                // 比较数据长度
                type = -1;
                message = "";
                return false;
            }

            // lpData is valid only while the sender's SendMessage is still waiting, so this must
            // run while the message is being handled.
            var messagePack = (MessagePack)Marshal.PtrToStructure(cd.lpData, typeof(MessagePack));

            type = messagePack.Type;
            message = messagePack.Message;
            return true;
        }

        [System.Security.SuppressUnmanagedCodeSecurity]
        internal class NativeMethod
        {
            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

            [DllImport("kernel32.dll")]
            public static extern void SetLastError(uint dwErrCode);
        }

        /// <summary>
        /// Field order and widths mirror the native COPYDATASTRUCT; the sender leaves dwData zero
        /// and the reader ignores it.
        /// </summary>
        internal struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct MessagePack
        {
            public int Type;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string Message;
        }
    }
}
