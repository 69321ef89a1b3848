/*
 * Creates the CCommunication matching the device it was built for and the command version chosen
 * in CSeriesHammerDevice.SetCommunication: version 1 gives the V1 class, 2 the V2 class.
 */
namespace DeviceModule
{
    public class CCommunicationFactory
    {
        private CSeriesHammerDevice _device;

        public CCommunicationFactory(CSeriesHammerDevice device)
        {
            _device = device;
        }

        public CCommunication createInstance(byte version)
        {
            if (_device is C225HTDevice)
            {
                if (version < 2)
                    return new CHT225CommunicationV1(_device);
                return new CHT225CommunicationV2(_device);
            }

            if (version < 2)
                return new CHT550CommunicationV1(_device);
            return new CHT550CommunicationV2(_device);
        }
    }
}
