/*
 * Device identity of a series hammer. Parse gets the two info halves joined into 128 bytes:
 * part 1 (0..60) holds the device type (2 bytes), the name (20 bytes) and the serial number
 * (20 bytes); part 2 (64..124) holds the version code (2 bytes) and the version name (32 bytes).
 * Texts are ASCII, ended by the first zero byte.
 */
using System;
using System.Text;

namespace DeviceModule
{
    public class CommandDeviceInfo : DeviceCommand
    {
        public CommandDeviceInfo(CSeriesHammerDevice device)
            : base(device)
        {
        }

        public override void Parse(byte[] readbytes)
        {
            _device.DeviceType = BitConverter.ToUInt16(readbytes, 0);
            _device.DeviceName = GetText(readbytes, 2, 20);
            _device.DeviceSN = GetText(readbytes, 22, 20);
            _device.VersionCode = BitConverter.ToUInt16(readbytes, 64);
            _device.VersionName = GetText(readbytes, 66, 32);
        }

        private static string GetText(byte[] bytes, int start, int length)
        {
            int end = Array.IndexOf(bytes, (byte)0, start, length);
            if (end < 0)
                end = start + length;
            return Encoding.ASCII.GetString(bytes, start, end - start);
        }
    }
}
