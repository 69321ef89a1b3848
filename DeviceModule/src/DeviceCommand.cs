/*
 * Common part of the series hammer payload classes: each acts on the device it was built for.
 * Decompose is only meaningful for payloads that are sent (the user settings).
 */
using System;

namespace DeviceModule
{
    public abstract class DeviceCommand : CommandDataInformation
    {
        protected CSeriesHammerDevice _device;

        protected DeviceCommand(CSeriesHammerDevice device)
        {
            _device = device;
        }

        public abstract void Parse(byte[] readbytes);

        public virtual byte[] Decompose()
        {
            throw new NotSupportedException();
        }
    }
}
