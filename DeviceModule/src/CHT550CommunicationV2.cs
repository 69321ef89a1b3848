/*
 * Binds a hammer device to a communication channel made of PartInforList_550_V2 for the member
 * list, together with CommandUsreSettings_225V1 for settings and CommandDeviceInfo for device
 * details.
 */
using System.Windows.Forms;

using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Net.Sockets;

namespace DeviceModule
{
    public class CHT550CommunicationV2:CCommunication
    {
        public CHT550CommunicationV2(CSeriesHammerDevice serieshammerdevice)
            : base(serieshammerdevice, new PartInforList_550_V2(serieshammerdevice),
            new CommandUsreSettings_225V1(serieshammerdevice), new CommandDeviceInfo(serieshammerdevice))
        { 

        }
    }
}
