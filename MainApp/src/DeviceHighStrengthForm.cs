/*
 * Settings page of the 550 (high-strength) instrument. UpdataDeviceState fetches the user settings
 * and the clock and shows them; WriteToDevice checks the page, copies it into the driver's setting
 * properties and sends them with the clock. Attach must come first. Driver errors are passed on to
 * the caller as exceptions.
 */
using System;
using DeviceModule;

namespace MainApp
{
    public class DeviceHighStrengthForm : DeviceSettingPage
    {
        public C550HTDevice HT550Device { get; set; }

        public void Attach(C550HTDevice device)
        {
            HT550Device = device;
        }

        public bool UpdataDeviceState()
        {
            HT550Device.GetUsreSettings();
            MinRebound.Value = HT550Device.MinReboundValue;
            MaxRebound.Value = HT550Device.MaxReboundValue;
            MinArea.Value = HT550Device.MinAreaCount;
            MaxArea.Value = HT550Device.MaxAreaCount;
            DefaultArea.Value = HT550Device.DefaultAreaCount;
            Brightness.Value = HT550Device.Brightness;
            BklTimeout.Value = HT550Device.OLEDDarkTimeout;
            SleepTime.Value = HT550Device.StandbyTimeout;
            PowerOff.Value = HT550Device.PowerOffTimeout;
            AllowDelete = HT550Device.IsAllowedToDeletePoint;
            DeviceTime = HT550Device.GetDeviceTime();
            ShowInfor.Text = "";
            return true;
        }

        public bool WriteToDevice()
        {
            if (!CheckScope())
                return false;
            HT550Device.MinReboundValue = (byte)MinRebound.Value;
            HT550Device.MaxReboundValue = (byte)MaxRebound.Value;
            HT550Device.MinAreaCount = (ushort)MinArea.Value;
            HT550Device.MaxAreaCount = (ushort)MaxArea.Value;
            HT550Device.DefaultAreaCount = (ushort)DefaultArea.Value;
            HT550Device.Brightness = (byte)Brightness.Value;
            HT550Device.OLEDDarkTimeout = (ushort)BklTimeout.Value;
            HT550Device.StandbyTimeout = (ushort)SleepTime.Value;
            HT550Device.PowerOffTimeout = (ushort)PowerOff.Value;
            HT550Device.IsAllowedToDeletePoint = AllowDelete;
            HT550Device.SetUserSettings();
            HT550Device.SetDeviceTime(DeviceTime);
            ShowInfor.Text = "";
            return true;
        }
    }
}
