/*
 * Loads a test hammer's user settings into editor controls, checks edited values and writes them
 * back along with the device clock. UpdataDeviceState reads from the attached device into the
 * controls, RestoreDefault fills the controls with preset values, and WriteToDevice runs
 * CheckScope before copying the controls into the device object and sending them. All three share
 * the HT225Device reference, so Attach must run before any device read or write. The ShowInfor
 * label holds validation prompts, and each successful load or write clears it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DeviceModule;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;

namespace MainApp
{
    public partial class Device225HTForm : DevExpress.XtraEditors.XtraForm
    {
        public Device225HTForm.ShowMessage ShowTip;

        /// <summary>
        /// Every device read and write in this form goes through this reference; Attach sets it.
        /// </summary>
        public C225HTDevice HT225Device { get; set; }

        public Device225HTForm()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Passing the already attached device changes nothing; any other device, including null,
		/// replaces the reference without further setup.
		/// </summary>
		public void Attach(C225HTDevice device)
		{
			if (HT225Device == device)
				return;
			
			HT225Device = device;

		}

		/// <summary>
		/// Only the editor controls change here; the device keeps its settings until WriteToDevice
		/// succeeds.
		/// </summary>
		public void RestoreDefault()
        {
            // 设置有效回弹值
            MaxElasticVal.Text = "80";
            MinElasticVal.Text = "30";

            LCDBKLIGHT.Text = "10";
            LCDOFF.Text = "5";

            DeletePartData.SelectedIndex = 0;

            // 测区个数选项
            MinAreaCount.Text = "5";
            MaxAreaCount.Text = "90";
            DefaultAreaCount.Text = "10";

            SleepTimeout.Text = "30";
            AutoOFF.Text = "20";

            DateTime now = DateTime.Now;
            systemdate1.DateTime = now;
            systemdate2.EditValue = now;

            NewPartStartNum.SelectedIndex = 0;
            NewPartAttribute.SelectedIndex = 0;
            CarbCount.SelectedIndex = 0;
            ShowInfor.Text = "";
        }

		/// <summary>
		/// Returns false without touching the device when CheckScope rejects the input, and true
		/// after settings and clock are written; exceptions from parsing or the device are rethrown
		/// to the caller.
		/// </summary>
		public bool WriteToDevice()
        {
            try
            {

                // Validation must come first: it rejects empty fields and keeps the rebound values
                // within 1 to 90, so the byte.Parse calls below receive non-empty text in range.
                if (!CheckScope())
                {
                    return false;
                }

                HT225Device.MaxReboundValue = byte.Parse(MaxElasticVal.Text);
                HT225Device.MinReboundValue = byte.Parse(MinElasticVal.Text);

                HT225Device.Brightness = byte.Parse(LCDBKLIGHT.Text);
                HT225Device.OLEDDarkTimeout = byte.Parse(LCDOFF.Text);

                // The combo lists "forbid" at index 0 and "allow" at index 1, so only index 1
                // grants deletion.
                HT225Device.IsAllowedToDeletePoint = DeletePartData.SelectedIndex == 1 ? true : false;

                // 测区个数
                HT225Device.MaxAreaCount = ushort.Parse(MaxAreaCount.Text);
                HT225Device.MinAreaCount = ushort.Parse(MinAreaCount.Text);
                HT225Device.DefaultAreaCount = ushort.Parse(DefaultAreaCount.Text);

                HT225Device.StandbyTimeout = ushort.Parse(SleepTimeout.Text);
                HT225Device.PowerOffTimeout = ushort.Parse(AutoOFF.Text);

                // These choices are stored as the combo's item position, for example "001" at
                // index 1 becomes 1, so reordering the items changes what is sent.
                HT225Device.PartStartNumChoice = (byte)NewPartStartNum.SelectedIndex;
                HT225Device.PartInfoInheritChoice = (byte)NewPartAttribute.SelectedIndex;
                // CarbCount cannot be typed into, so its text is always one of its items, "1" or
                // "3".
                HT225Device.ValidCarbonDepthCount = Convert.ToByte(CarbCount.Text);

                // Every property assigned above must be set before this call, because it is the
                // step that sends the settings.
                HT225Device.SetUserSettings();

                if (this.IsSynchSystemdate.Checked == true)
                {
                    DateTime sysdate = DateTime.Now;
                    HT225Device.SetDeviceTime(sysdate);
                }
                else
                {
                    // Combines the day from the date editor with hour, minute and second from the
                    // time editor, dropping milliseconds, because each editor holds only one half
                    // of the value.
                    DateTime setTime = new DateTime(systemdate1.DateTime.Year, systemdate1.DateTime.Month,
                        systemdate1.DateTime.Day, systemdate2.Time.Hour, systemdate2.Time.Minute,
                        systemdate2.Time.Second);
                    HT225Device.SetDeviceTime(setTime);
                }
                ShowInfor.Text = "";
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// The device settings must be fetched first, because the property reads that follow rely
		/// on that fetch.
		/// </summary>
		public bool UpdataDeviceState()
		{
			try
            {
                
                HT225Device.GetUsreSettings();

                MaxElasticVal.Text = HT225Device.MaxReboundValue.ToString();
                MinElasticVal.Text = HT225Device.MinReboundValue.ToString();
                byte bri = HT225Device.Brightness;
                LCDBKLIGHT.Text = bri.ToString();
                ushort dtim = HT225Device.OLEDDarkTimeout;
                LCDOFF.Text = dtim.ToString();
                if (HT225Device.IsAllowedToDeletePoint == true)
                    DeletePartData.SelectedIndex = 1;
                else
                    DeletePartData.SelectedIndex = 0;

                MinAreaCount.Text = HT225Device.MinAreaCount.ToString();
                MaxAreaCount.Text = HT225Device.MaxAreaCount.ToString();
                ushort dacount = HT225Device.DefaultAreaCount;
                DefaultAreaCount.Text = dacount.ToString();

                ushort sleeptime = HT225Device.StandbyTimeout;
                SleepTimeout.Text = sleeptime.ToString();
                ushort offtime = HT225Device.PowerOffTimeout;
                AutoOFF.Text = offtime.ToString();

                NewPartStartNum.SelectedIndex = HT225Device.PartStartNumChoice;
                NewPartAttribute.SelectedIndex = HT225Device.PartInfoInheritChoice;

                CarbCount.Text = HT225Device.ValidCarbonDepthCount.ToString();

                ShowInfor.Text = "";
                

                DateTime time = HT225Device.GetDeviceTime();
                this.systemdate1.DateTime = time;
                this.systemdate2.EditValue = time;

                // Setting the editor values does not raise the checkbox event, so the handler is
                // called directly to enable or disable the date and time editors to match the
                // checkbox.
                this.IsSynchSystemdate_CheckedChanged(null, null);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

        /// <summary>
        /// An empty field stops the check at once with a single prompt. Out-of-range values are
        /// collected into str so the user sees every problem together, and text that is not a
        /// number makes int.Parse throw.
        /// </summary>
        public bool CheckScope()
        {
            string str = "";

            #region 70 74

            if (MaxElasticVal.Text.Length < 1)
            {
                ShowInfor.Text = "请输入最大回弹有效值！";
                return false;
            }

            if (MinElasticVal.Text.Length < 1)
            {
                ShowInfor.Text = "请输入最小回弹有效值！";
                return false;
            }
            int maxele = int.Parse(MaxElasticVal.Text);
            int minele = int.Parse(MinElasticVal.Text);
            // With max 80 and min 30 both checks pass; with max 95 only the first message is
            // added, and if max is below min both messages are added.
            if (maxele < minele || maxele > 90)
                str += string.Format("最大回弹有效值超出设定范围{0}~90！请重新设置！\n", minele);
            if (maxele < minele || minele < 1)
                str += string.Format("最小回弹有效值超出设定范围1~{0}！请重新设置！\n", maxele);

            #endregion 70

            #region 71

            if (LCDBKLIGHT.Text.Length > 0)
            {
                int b = int.Parse(LCDBKLIGHT.Text);
                if (b < 1 || b > 10)
                    str += "背光亮度超出设定范围1~10！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入背光亮度！";
                return false;
            }

            if (LCDOFF.Text.Length > 0)
            {
                int l = int.Parse(LCDOFF.Text);
                if (l < 2 || l > 20)
                    str += "背光变暗延时常数超出设定范围2~20！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入背光自动关闭延时！";
                return false;
            }

            if (AutoOFF.Text.Length > 0)
            {
                int a = int.Parse(AutoOFF.Text);
                if (a < 10 || a > 60)
                    str += "自动关机延时常数应大于10~60！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入自动关机延时常数！";
                return false;
            }

            if (SleepTimeout.Text.Length > 0)
            {
                int sl = int.Parse(SleepTimeout.Text);
                if (sl < 15 || sl > 60)
                    str += "待机延时常数应大于15~60！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入自动休眠延时常数！";
                return false;
            }
            #endregion 71
            
            if (MaxAreaCount.Text.Length < 1)
            {
                ShowInfor.Text = "请输入构件最大测区数！";
                return false;
            }

            if (MinAreaCount.Text.Length < 1)
            {
                ShowInfor.Text = "请输入构件最小测区数！";
                return false;
            }
            // Both counts are known to be non-empty here; a minimum above the maximum adds both
            // area messages below.
            int max = int.Parse(MaxAreaCount.Text);
            int min = int.Parse(MinAreaCount.Text);
            if (max < min || min < 1)
            {
                str += string.Format("最小测区数超出设定范围1~10！请重新设置！\n");
            }
            if (max < min || max > 99)
            {
                str += string.Format("最大测区数超出设定范围15~99！请重新设置！\n");
            }

            if (DefaultAreaCount.Text.Length < 1)
            {
                ShowInfor.Text = "请输入构件默认测区数！";
                return false;
            }

            int def = int.Parse(DefaultAreaCount.Text);
            // The default has to lie between the current minimum and maximum, so min 5, max 90 and
            // default 10 pass, while a default of 95 fails.
            if (max < def || def < min)
            {
                str += string.Format("默认测区数超出设定范围{0}~{1}！请重新设置！\n", min, max);
            }

            if (str.Length > 0)
            {
                ShowInfor.Text = str;
                return false;
            }
            return true;
        }

        /// <summary>
        /// While the checkbox is ticked, WriteToDevice uses the computer clock, so the manual date
        /// and time editors are disabled.
        /// </summary>
        private void IsSynchSystemdate_CheckedChanged(object sender, EventArgs e)
        {
            if (IsSynchSystemdate.Checked)
            {
                systemdate1.Enabled = false;
                systemdate2.Enabled = false;
            }
            else
            {
                systemdate1.Enabled = true;
                systemdate2.Enabled = true;
            }
        }

        public delegate void ShowMessage(string caption, string text, bool IsInvoke);
    }
}
