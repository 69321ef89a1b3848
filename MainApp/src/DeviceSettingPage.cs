/*
 * The settings page shared by the BY2012HT and the 550 instrument pages: both instruments keep
 * the same user settings (valid rebound range, test-area counts, backlight, standby and power-off
 * delays, deleting the last value) and a clock. This page shows them, checks them against their
 * ranges and fills in the factory values; DeviceBY2012HTForm and DeviceHighStrengthForm move them
 * between the page and their instrument.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class DeviceSettingPage : DevExpress.XtraEditors.XtraForm
    {
        public delegate void ShowMessage(string caption, string text, bool IsInvoke);
        public event ShowMessage ShowTip;

        protected DeviceSetting MaxRebound, MinRebound, MinArea, MaxArea, DefaultArea;
        protected DeviceSetting Brightness, BklTimeout, SleepTime, PowerOff;
        private DeviceSetting[] Settings;

        public DeviceSettingPage()
        {
            InitializeComponent();
            Settings = new DeviceSetting[] {
                MaxRebound = new DeviceSetting(MaxElasticVal, "最大回弹有效值", 1, 90, 80),
                MinRebound = new DeviceSetting(MinElasticVal, "最小回弹有效值", 1, 90, 30),
                MinArea = new DeviceSetting(MinAreaCount, "最小测区数", 1, 10, 5),
                MaxArea = new DeviceSetting(MaxAreaCount, "最大测区数", 15, 99, 90),
                DefaultArea = new DeviceSetting(DefaultAreaCount, "默认测区数", 1, 99, 10),
                Brightness = new DeviceSetting(LCDBKLIGHT, "背光亮度", 1, 10, 10),
                BklTimeout = new DeviceSetting(LCDOFF, "背光变暗延时", 2, 20, 5),
                SleepTime = new DeviceSetting(SleepTimeout, "待机延时", 15, 60, 30),
                PowerOff = new DeviceSetting(AutoOFF, "自动关机延时", 10, 60, 20) };
            RestoreDefault();
            IsSynchSystemdate_CheckedChanged(null, null);
        }

        /// <summary>
        /// Only the editors change; the instrument keeps its settings until they are written.
        /// </summary>
        public void RestoreDefault()
        {
            foreach (DeviceSetting s in Settings)
                s.Value = s.Default;
            AllowDelete = false;
            DeviceTime = DateTime.Now;
            ShowInfor.Text = "";
        }

        protected bool AllowDelete
        {
            get { return DeletePartData.SelectedIndex == 1; }
            set { DeletePartData.SelectedIndex = value ? 1 : 0; }
        }

        /// <summary>
        /// Set shows the instrument's clock; get gives the time to write: the computer's clock while
        /// 同步电脑时间 is ticked, else the day of the date editor with the time of the time editor.
        /// </summary>
        protected DateTime DeviceTime
        {
            get
            {
                if (IsSynchSystemdate.Checked)
                    return DateTime.Now;
                return systemdate1.DateTime.Date + systemdate2.Time.TimeOfDay;
            }
            set
            {
                systemdate1.DateTime = value;
                systemdate2.EditValue = value;
            }
        }

        /// <summary>
        /// Every setting must be a whole number within its range, the minimum rebound value and
        /// test-area count not above the maximum, and the default count between them. Problems are
        /// listed in ShowInfor.
        /// </summary>
        protected bool CheckScope()
        {
            string str = DeviceSetting.Check(Settings);
            if (str.Length == 0 && MinRebound.Value > MaxRebound.Value)
                str += string.Format("最小回弹有效值超出设定范围1~{0}！请重新设置！\n", MaxRebound.Value);
            if (str.Length == 0 && (MinArea.Value > MaxArea.Value || DefaultArea.Value < MinArea.Value || DefaultArea.Value > MaxArea.Value))
                str += string.Format("默认测区数超出设定范围{0}~{1}！请重新设置！\n", MinArea.Value, MaxArea.Value);
            ShowInfor.Text = str;
            return str.Length == 0;
        }

        protected void Tip(string caption)
        {
            if (ShowTip != null)
                ShowTip(caption, "", false);
        }

        private void IsSynchSystemdate_CheckedChanged(object sender, EventArgs e)
        {
            systemdate1.Enabled = !IsSynchSystemdate.Checked;
            systemdate2.Enabled = !IsSynchSystemdate.Checked;
        }
    }

    /// <summary>
    /// One numeric setting: its editor, caption, allowed range and factory value.
    /// </summary>
    public class DeviceSetting
    {
        private TextEdit Edit;
        private string Caption;
        private int Min, Max;
        public int Default { get; private set; }

        public DeviceSetting(TextEdit edit, string caption, int min, int max, int def)
        {
            Edit = edit;
            Caption = caption;
            Min = min;
            Max = max;
            Default = def;
        }

        public int Value
        {
            get { return int.Parse(Edit.Text); }
            set { Edit.Text = value.ToString(); }
        }

        /// <summary>
        /// "" when every editor holds a whole number inside its range, else one line per setting
        /// that does not.
        /// </summary>
        public static string Check(IEnumerable<DeviceSetting> settings)
        {
            string str = "";
            foreach (DeviceSetting s in settings)
            {
                int v;
                if (!int.TryParse(s.Edit.Text, out v) || v < s.Min || v > s.Max)
                    str += string.Format("{0}超出设定范围{1}~{2}！请重新设置！\n", s.Caption, s.Min, s.Max);
            }
            return str;
        }
    }
}
