/*
 * Timer identifiers 100 to 102 for the calling and transmission waits.
 */
namespace DeviceModule
{
    internal enum TimerID
    {
        IDT_CALLING_WAIT = 100,
        IDT_TRANSMISSION_WAIT = 101,
        IDT_TRANSMISSION_HEAD = 102
    }
}
