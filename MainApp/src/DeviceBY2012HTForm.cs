/*
 * Settings page of the BY2012HT and BY2012HTSC instruments. UpdataDeviceState reads each setting
 * and the clock with the driver's query commands; WriteToDevice checks the page and sends each
 * setting and the clock with the matching set commands. Both return false at the first command
 * the instrument does not answer.
 */
using System;
using DeviceModule;

namespace MainApp
{
    public class DeviceBY2012HTForm : DeviceSettingPage
    {
        public bool UpdataDeviceState(BY2012HTDev dev)
        {
            byte minRebound = 0, maxRebound = 0, brightness = 0;
            short bklTimeout = 0, minArea = 0, maxArea = 0;
            ushort area = 0, sleep = 0, powerOff = 0;
            bool allowDel = false;
            DateTime time = DateTime.Now;
            if (!(dev.GetReboundValueRange(ref minRebound, ref maxRebound)
                && dev.GetTestAreaRange(ref minArea, ref maxArea)
                && dev.GetTestAreaCount(ref area)
                && dev.GetBklBrightness(ref brightness)
                && dev.GetBklTimeout(ref bklTimeout)
                && dev.GetSleepTimeout(ref sleep)
                && dev.GetPowerOffTimeout(ref powerOff)
                && dev.IsAllowedToDelLastValue(ref allowDel)
                && dev.GetDeviceTime(ref time)))
            {
                Tip("仪器信息读取失败！");
                return false;
            }
            MinRebound.Value = minRebound;
            MaxRebound.Value = maxRebound;
            MinArea.Value = minArea;
            MaxArea.Value = maxArea;
            DefaultArea.Value = area;
            Brightness.Value = brightness;
            BklTimeout.Value = bklTimeout;
            SleepTime.Value = sleep;
            PowerOff.Value = powerOff;
            AllowDelete = allowDel;
            DeviceTime = time;
            ShowInfor.Text = "";
            return true;
        }

        public bool WriteToDevice(BY2012HTDev dev)
        {
            if (!CheckScope())
                return false;
            return dev.SetReboundValueRange((byte)MinRebound.Value, (byte)MaxRebound.Value)
                && dev.SetTestAreaRange((short)MinArea.Value, (short)MaxArea.Value)
                && dev.SetTestAreaCount((ushort)DefaultArea.Value)
                && dev.SetBklBrightness((byte)Brightness.Value)
                && dev.SetBklTimeout((short)BklTimeout.Value)
                && dev.SetSleepTimeout((ushort)SleepTime.Value)
                && dev.SetPowerOffTimeout((ushort)PowerOff.Value)
                && dev.SetAllowedToDelLastValue(AllowDelete)
                && dev.SetTime(DeviceTime);
        }
    }
}
