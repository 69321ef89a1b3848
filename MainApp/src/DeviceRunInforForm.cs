/*
 * Displays lifetime statistics for whichever rebound hammer is attached. Each Attach overload
 * stores one device model and blanks the displayed values when a different instance arrives.
 * UpdataRunInfor then polls every attached, connected device in a fixed order and writes run time,
 * part count and hit count into the read-only editors, so a later device overwrites an earlier
 * one. The sensor combo is enabled only on the BY2002HT path, where the hit count depends on the
 * chosen sensor, and its change handler re-reads that count.
 */
using DevExpress.XtraEditors;
using DeviceModule;
using System;

namespace MainApp
{
    public partial class DeviceRunInforForm : XtraForm
    {
        /// <summary>
        /// Null means no device of this model is attached; UpdataRunInfor skips null or
        /// disconnected devices.
        /// </summary>
        public BY2002HTDev BY2002HT { get; set; }

        public BY2012HTDev BY2012HT { get; set; }

        public BY2012HTDevSC BY2012HTSC { get; set; }

        public C550HTDevice HT550Device { get; set; }

        public C225HTDevice HT225Device { get; set; }

        public DeviceRunInforForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定回弹仪
        /// </summary>
        /// <param name="by2002ht"></param>
        public void Attach(BY2002HTDev by2002ht)
        {
            // 检查回弹仪是否改变
            if (BY2002HT == by2002ht) return;

            // Only this model's property is replaced; devices attached through the other overloads
            // stay attached and are still polled.
            BY2002HT = by2002ht;

            ClearRunInfor();
        }

        /// <summary>
        /// 绑定回弹仪
        /// </summary>
        /// <param name="by225device"></param>
        public void Attach(C225HTDevice by225device)
        {
            // 检查回弹仪是否改变
            if (HT225Device == by225device) return;

            HT225Device = by225device;

            ClearRunInfor();
        }

        /// <summary>
        /// 绑定回弹仪
        /// </summary>
        /// <param name="by2012ht"></param>
        public void Attach(BY2012HTDev by2012ht)
        {
            // 检查回弹仪是否改变
            if (BY2012HT == by2012ht) return;

            BY2012HT = by2012ht;

            ClearRunInfor();
        }

        /// <summary>
        /// 绑定回弹仪 单模
        /// </summary>
        /// <param name="by2012ht"></param>
        public void Attach(BY2012HTDevSC by2012ht)
        {
            // 检查回弹仪是否改变
            if (BY2012HTSC == by2012ht) return;

            BY2012HTSC = by2012ht;

            ClearRunInfor();
        }

        /// <summary>
        /// 550 高速公路
        /// </summary>
        /// <param name="highSDevice"></param>
        public void Attach(C550HTDevice highSDevice)
        {
            // 检查回弹仪是否改变
            if (HT550Device == highSDevice) return;

            HT550Device = highSDevice;

            ClearRunInfor();
        }

        /// <summary>
        /// 刷新运行信息
        /// </summary>
        public void UpdataRunInfor()
        {
            try
            {
                // 1.检查设备是否连接
                if (HT550Device != null && HT550Device.IsConnected)
                {
                    // Statistics are fetched before Runtime, PartCount and HitCount are read.
                    HT550Device.GetDeviceStatistics();

                    uint minutes = HT550Device.Runtime;

                    // Minutes are split with integer division, e.g. 125 gives 2 hours and 5
                    // minutes.
                    TotalMinutes.Text = String.Format("{0}小时{1}分钟", minutes / 60, minutes % 60);

                    TotalDetectedParts.Text = HT550Device.PartCount.ToString();

                    SensorTestCount.Text = HT550Device.HitCount.ToString();
                }

                if (HT225Device != null && HT225Device.IsConnected)
                {
                    HT225Device.GetDeviceStatistics();

                    uint minutes = HT225Device.Runtime;

                    TotalMinutes.Text = String.Format("{0}小时{1}分钟", minutes / 60, minutes % 60);

                    TotalDetectedParts.Text = HT225Device.PartCount.ToString();

                    SensorTestCount.Text = HT225Device.HitCount.ToString();
                }

                // 2.检查设备是否连接
                if (BY2002HT != null && BY2002HT.IsConnected)
                {
                    // Unlike the other models, this one reports minutes as int and has no success
                    // flag.
                    int totalMinutes = BY2002HT.GetTesterTotalMinutes();
                    TotalMinutes.Text = String.Format("{0}小时{1}分钟", totalMinutes / 60, totalMinutes % 60);

                    TotalDetectedParts.Text = BY2002HT.GetTotalDetectedParts().ToString();

                    // SelectedIndex follows the combo's item order: 0 is all sensors, 1 to 3 are
                    // single sensors, 4 is the other sensors.
                    SensorTestCount.Text = BY2002HT.GetSensorTestCount(SensorIndex.SelectedIndex).ToString();

                    // This is the only place that enables the combo after ClearRunInfor disables
                    // it.
                    SensorIndex.Enabled = true;
                }

                // 3.检查设备是否连接
                if (BY2012HT != null && BY2012HT.IsConnected)
                {
                    uint tempTotalMinutes = 0;
                    // Each getter returns false on failure; the exception stops the update, so
                    // fields already written keep their new values while later ones keep their old
                    // values.
                    if (BY2012HT.GetTotalRunTime(ref tempTotalMinutes))
                        TotalMinutes.Text = String.Format("{0}小时{1}分钟", tempTotalMinutes / 60, tempTotalMinutes % 60);
                    else
                        throw new Exception("获取运行时间失败！");

                    uint totalParts = 0;
                    if (BY2012HT.GetTotalPartNum(ref totalParts))
                        TotalDetectedParts.Text = totalParts.ToString();
                    else
                        throw new Exception("获取构件数目失败！");

                    uint totalHitTimes = 0;
                    if (BY2012HT.GetTotalHitTimes(ref totalHitTimes))
                        SensorTestCount.Text = totalHitTimes.ToString();
                    else
                        throw new Exception("获取弹击次数失败！");

                    // This model reports only a total hit count, so a per-sensor choice has no
                    // effect here.
                    SensorIndex.Enabled = false;
                }

                // 4 单模
                if (BY2012HTSC != null && BY2012HTSC.IsConnected)
                {
                    uint tempTotalMinutes = 0;
                    if (BY2012HTSC.GetTotalRunTime(ref tempTotalMinutes))
                        TotalMinutes.Text = String.Format("{0}小时{1}分钟", tempTotalMinutes / 60, tempTotalMinutes % 60);
                    else
                        throw new Exception("获取运行时间失败！");

                    uint totalParts = 0;
                    if (BY2012HTSC.GetTotalPartNum(ref totalParts))
                        TotalDetectedParts.Text = totalParts.ToString();
                    else
                        throw new Exception("获取构件数目失败！");

                    uint totalHitTimes = 0;
                    if (BY2012HTSC.GetTotalHitTimes(ref totalHitTimes))
                        SensorTestCount.Text = totalHitTimes.ToString();
                    else
                        throw new Exception("获取弹击次数失败！");

                    // Same reads and failure handling as the BY2012HT block; if both are
                    // connected, these values win.
                    SensorIndex.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 事件方法
        /// <summary>
        /// 传感器序号改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SensorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 2.检查设备是否连接
            if (BY2002HT != null && BY2002HT.IsConnected)
            {
                // Only the BY2002HT model supports a per-sensor count; for every other model a
                // selection change does nothing.
                SensorTestCount.Text = BY2002HT.GetSensorTestCount(SensorIndex.SelectedIndex).ToString();
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 清空运行信息
        /// </summary>
        private void ClearRunInfor()
        {
            TotalMinutes.Text = "";

            TotalDetectedParts.Text = "";

            SensorTestCount.Text = "";

            // Disabled until a BY2002HT update enables it again, so a stale selection cannot query
            // a device that was just replaced.
            SensorIndex.Enabled = false;
        }
        #endregion
    }
}
