/*
 * Serial connection settings. As a struct it is copied by value, and by default the port name is
 * null and the baud rate is zero.
 */
namespace DeviceModule
{
    public struct ConnectInfo
    {
        public string portName;
        public int baudRate;
    }
}
