/*
 * Receive states in frame order, numbered 0 to 4 implicitly: preamble, ACK, command, data, then
 * checksum.
 */
namespace DeviceModule
{
    internal enum RcvMark
    {
        RCV_MARK_WAIT = 0,				    //等待前导码
        RCV_MARK_WAIT_ACK,				    //等待ACK
        RCV_MARK_CMD,					    //等待命令
        RCV_MARK_DATA,					    //等待数据
        RCV_MARK_CHKSUM					    //等待校验和
    }
}
