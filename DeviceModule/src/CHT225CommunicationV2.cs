/*
 * Builds the same channel as CHT225CommunicationV1, from PartInforList_225,
 * CommandUsreSettings_225V1 and CommandDeviceInfo, each constructed around the device passed in.
 */
using System.Windows.Forms;

using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Net.Sockets;

namespace DeviceModule
{
    public class CHT225CommunicationV2:CCommunication
    {
         public CHT225CommunicationV2(CSeriesHammerDevice serieshammerdevice)
            : base(serieshammerdevice, new PartInforList_225(serieshammerdevice),
            new CommandUsreSettings_225V1(serieshammerdevice), new CommandDeviceInfo(serieshammerdevice))
        { 

        }
    }
}
