/*
 * Link-control marks numbered implicitly from 0 to 6 in declaration order, so inserting an entry
 * renumbers every mark after it.
 */
namespace DeviceModule
{
    internal enum CmdMark
    {
        CMD_MARK_NULL = 0x00,			//空值
        CMD_MARK_CALL,					//呼叫
        CMD_MARK_SN,					//序号
        CMD_MARK_END_LINK,			    //空闲
        CMD_MARK_CLEAR_DATA,			//清除
        CMD_MARK_RESET,			        //复位MCU
        CMD_MARK_CMD,				    //命令
    }
}
