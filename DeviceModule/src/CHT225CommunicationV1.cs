/*
 * Binds a hammer device to a communication channel made of PartInforList_225 for the member list,
 * CommandUsreSettings_225V1 for settings and CommandDeviceInfo for device details.
 */
using System.Windows.Forms;

using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Net.Sockets;

namespace DeviceModule
{
    public class CHT225CommunicationV1:CCommunication
    {
        public CHT225CommunicationV1(CSeriesHammerDevice serieshammerdevice)
            : base(serieshammerdevice, new PartInforList_225(serieshammerdevice),
            new CommandUsreSettings_225V1(serieshammerdevice), new CommandDeviceInfo(serieshammerdevice))
        { 

        }
    }
}
