/*
 * Work mode: normal is 0 and debug implicitly takes 1.
 */
namespace DeviceModule
{
    internal enum WORK_MODE
    {
        WORK_MODE_NORMAL = 0,
        WORK_MODE_DEBUG
    }
}
