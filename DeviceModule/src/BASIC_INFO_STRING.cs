/*
 * Part string slots written by the BY2012HT import: instrument serial number, model and the two
 * calibration values (the series drivers write the same slots 10, 11, 16 and 17).
 */
namespace DeviceModule
{
    public enum BASIC_INFO_STRING
    {
        STR06_SN = 10,
        STR07_Mode = 11,
        STR08_Angle = 16,
        STR09_DryWet = 17
    }
}
