/*
 * Binds a hammer device to a communication channel made of PartInforList_550 for the member list,
 * CommandUsreSettings_550V1 for settings and CommandDeviceInfo for device details.
 */
using System.Windows.Forms;

using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Net.Sockets;

namespace DeviceModule
{
    public class CHT550CommunicationV1:CCommunication
    {
        public CHT550CommunicationV1(CSeriesHammerDevice serieshammerdevice)
            : base(serieshammerdevice, new PartInforList_550(serieshammerdevice),
            new CommandUsreSettings_550V1(serieshammerdevice), new CommandDeviceInfo(serieshammerdevice))
        { 

        }
    }
}
