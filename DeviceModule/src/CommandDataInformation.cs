/*
 * Contract for a command payload: Parse fills it from received bytes, and Decompose turns it back
 * into bytes.
 */
namespace DeviceModule
{
    public interface CommandDataInformation
    {
        void Parse(byte[] readbytes);
        byte[] Decompose();
    }
}
