/*
 * Byte values that open a frame: a call, a repeated call, or an acknowledgement.
 */
namespace DeviceModule
{
    internal enum CmdHead
    {
        CALL_HEDER_CODE = 0x55,
        CALL_REPEAT_CODE = 0x5A,
        ACK_HEDER_CODE = 0xAA
    }
}
