/*
 * Copies the instrument's numbered parameter slots into the form's editors and back again.
 * UpdataDeviceState reads slots through the GetMacInfo, GetMacInfo2, GetMacInfo3 and GetMacInfo4
 * families into text boxes and combo selections. WriteToDevice first runs CheckScope, then writes
 * the same slots and calls CustomSetting. Attach, or setting BY2002HT, must come before either
 * call, because both use the instrument without a null check. Each combo box's item position is
 * stored as the raw slot value, so the designer's item order is part of the data format.
 */
namespace MainApp
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DeviceModule;

    public partial class DeviceBY2002HTForm : XtraForm
    {
        #region 字段

        /// <summary>
        /// Null until Attach runs or a caller assigns it; UpdataDeviceState and WriteToDevice both
        /// depend on it.
        /// </summary>
        public BY2002HTDev BY2002HT { get; set; }

        #endregion

        #region 构造方法

        public DeviceBY2002HTForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Passing the reference already held returns at once; the form is not refreshed here, so
        /// call UpdataDeviceState afterwards to show the new instrument's values.
        /// </summary>
        public void Attach(BY2002HTDev by2002ht)
        {
            if (BY2002HT == by2002ht) return;
            BY2002HT = by2002ht;
        }

        /// <summary>
        /// Numeric slots are shown as decimal text, and enumerated slots become SelectedIndex
        /// values directly, for example angle slot 12 holding 4 selects the fifth angle item.
        /// </summary>
        public void UpdataDeviceState()
        {
            AreaNum.Text = BY2002HT.GetMacInfo(4).ToString();
            Modify_Angle.SelectedIndex = BY2002HT.GetMacInfo(12);
            Modify_Side.SelectedIndex = BY2002HT.GetMacInfo3(0);
            CheckIsPump.Checked = BY2002HT.GetMacInfo3(1) == 1;
            NewPartAttribute.SelectedIndex = BY2002HT.GetMacInfo2(3);
            NewPartAttriView.SelectedIndex = BY2002HT.GetMacInfo2(0);
            NewPartStartNum.SelectedIndex = BY2002HT.GetMacInfo2(1);
            MaxElasticVal.Text = BY2002HT.GetMacInfo(13).ToString();
            MinElasticVal.Text = BY2002HT.GetMacInfo(14).ToString();
            CarbonizationWrite.SelectedIndex = BY2002HT.GetMacInfo(22);
            CarbonizationShow.SelectedIndex = BY2002HT.GetMacInfo2(2);
            AutoOFF.Text = BY2002HT.GetMacInfo(8).ToString();
            AutoDormat.Text = BY2002HT.GetMacInfo(9).ToString();
            LCDOFF.Text = BY2002HT.GetMacInfo(10).ToString();
            NewPartDelay.Text = BY2002HT.GetMacInfo(21).ToString();
            PCCOMMBPS.SelectedIndex = BY2002HT.GetMacInfo(23);
            var by24 = BY2002HT.GetMacInfo(24);
            SNSCOMMBPS.SelectedIndex = BY2002HT.GetMacInfo(24);
            LCDLIGHT.Text = BY2002HT.GetMacInfo4(0).ToString();
            LCDBKLIGHT.Text = BY2002HT.GetMacInfo4(1).ToString();
            // Index 1 is the second rounding item, and it is chosen when IsDataApproximate returns
            // true; WriteToDevice maps it back the same way.
            ResultModify.SelectedIndex = BY2002HT.IsDataApproximate() ? 1 : 0;

            DispPermissions.SelectedIndex = BY2002HT.GetMacInfo(26);
            CarbInputOption.SelectedIndex = BY2002HT.GetMacInfo2(4);
            // The stored count of carbonation readings becomes a combo index by integer division:
            // 1 gives (1-1)/2 = 0 and 3 gives (3-1)/2 = 1, matching the items "1" and "3".
            CarbCount.SelectedIndex = (BY2002HT.GetMacInfo(6) - 1) / 2;
            MinAreaCount.Text = BY2002HT.GetMacInfo(16).ToString();
            MaxAreaCount.Text = BY2002HT.GetMacInfo(15).ToString();
            DeletePartData.SelectedIndex = BY2002HT.GetMacInfo(18);
            DeleteMemory.SelectedIndex = BY2002HT.GetMacInfo(25);

            // Clears any earlier validation message so stale errors do not stay on screen after a
            // reload.
            ShowInfor.Text ="";
        }

        /// <summary>
        /// Nothing is written unless validation passes, so one rejected field never leaves the
        /// instrument half updated by this method. Every int.Parse below reads a field CheckScope
        /// has already parsed.
        /// </summary>
        public void WriteToDevice()
        {
            if (!CheckScope())
            {
                return;
            }

            BY2002HT.SetMacInfo(4, int.Parse(AreaNum.Text));
            BY2002HT.SetMacInfo(12, Modify_Angle.SelectedIndex);
            BY2002HT.SetMacInfo3(0, Modify_Side.SelectedIndex);
            if (CheckIsPump.Checked)
                BY2002HT.SetMacInfo3(1, 1);
            else
                BY2002HT.SetMacInfo3(1, 0);
            BY2002HT.SetMacInfo2(3, NewPartAttribute.SelectedIndex);
            BY2002HT.SetMacInfo2(0, NewPartAttriView.SelectedIndex);
            BY2002HT.SetMacInfo2(1, NewPartStartNum.SelectedIndex);
            BY2002HT.SetMacInfo(13, int.Parse(MaxElasticVal.Text));
            BY2002HT.SetMacInfo(14, int.Parse(MinElasticVal.Text));
            BY2002HT.SetMacInfo(22, CarbonizationWrite.SelectedIndex);
            BY2002HT.SetMacInfo2(2, CarbonizationShow.SelectedIndex);
            BY2002HT.SetMacInfo(8, int.Parse(AutoOFF.Text));
            BY2002HT.SetMacInfo(9, int.Parse(AutoDormat.Text));
            BY2002HT.SetMacInfo(10, int.Parse(LCDOFF.Text));
            BY2002HT.SetMacInfo(21, int.Parse(NewPartDelay.Text));
            BY2002HT.SetMacInfo(23, PCCOMMBPS.SelectedIndex);
            BY2002HT.SetMacInfo(24, SNSCOMMBPS.SelectedIndex);
            BY2002HT.SetMacInfo4(0, int.Parse(LCDLIGHT.Text));
            BY2002HT.SetMacInfo4(1, int.Parse(LCDBKLIGHT.Text));
            if (ResultModify.SelectedIndex == 0)
                BY2002HT.SetDataApproximate(false);
            else
                BY2002HT.SetDataApproximate(true);

            BY2002HT.SetMacInfo(26, DispPermissions.SelectedIndex);
            BY2002HT.SetMacInfo2(4, CarbInputOption.SelectedIndex);
            // Inverse of the read mapping: index 0 stores 1 and index 1 stores 3.
            BY2002HT.SetMacInfo(6, 2*CarbCount.SelectedIndex + 1);
            BY2002HT.SetMacInfo(16, int.Parse(MinAreaCount.Text));
            BY2002HT.SetMacInfo(15, int.Parse(MaxAreaCount.Text));
            BY2002HT.SetMacInfo(18, DeletePartData.SelectedIndex);
            BY2002HT.SetMacInfo(25, DeleteMemory.SelectedIndex);

            // Runs only after every slot above has been set.
            BY2002HT.CustomSetting();
        }

        /// <summary>
        /// Checks each required text field in a fixed order. The first empty field puts a prompt in
        /// ShowInfor and returns false at once. Values that are out of range are collected in
        /// strErr so they are all reported together. Text that is not an integer makes int.Parse
        /// throw out of this method rather than return false.
        /// </summary>
        public bool CheckScope()
        {
            string strErr = "";
            ShowInfor.Show();


            if (MaxElasticVal.Text.Length > 0)
            {
                int i_Val = int.Parse(MaxElasticVal.Text);
                // Bounds are inclusive: 35 and 80 pass, and 34 or 81 add a message.
                if (i_Val < 35 || i_Val > 80)
                    strErr = "最大回弹有效值超出设定范围35~80！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入最大回弹有效值！";
                return false;
            }

            if (MinElasticVal.Text.Length > 0)
            {
                int i_Val = int.Parse(MinElasticVal.Text);
                if (i_Val < 15 || i_Val > 50)
                    strErr += "最小回弹有效值超出设定范围15~50！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入最小回弹有效值！";
                return false;
            }

            // Backlight brightness must be 0 to 3 inclusive.
            if (LCDBKLIGHT.Text.Length > 0)
            {
                int i_Val = int.Parse(LCDBKLIGHT.Text);
                if (i_Val < 0 || i_Val > 3)
                    strErr += "背光亮度超出设定范围0~3！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入背光亮度！";
                return false;
            }

            // Only a lower bound is checked here; any positive value passes.
            if (LCDLIGHT.Text.Length > 0)
            {
                int i_Val = int.Parse(LCDLIGHT.Text);
                if (i_Val <= 0)
                    strErr += "液晶亮度初始值应大于0！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入液晶亮度初始值！";
                return false;
            }

            if (LCDOFF.Text.Length > 0)
            {
                int i_Val = int.Parse(LCDOFF.Text);
                if (i_Val < 3 || i_Val > 30)
                    strErr += "背光自动关闭延时常数超出设定范围3~30！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入背光自动关闭延时！";
                return false;
            }

            if (AutoOFF.Text.Length > 0)
            {
                int i_Val = int.Parse(AutoOFF.Text);
                if (i_Val <= 0)
                    strErr += "自动关机延时常数应大于0！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入自动关机延时常数！";
                return false;
            }

            if (AutoDormat.Text.Length > 0)
            {
                int i_Val = int.Parse(AutoDormat.Text);
                if (i_Val <= 0)
                    strErr += "自动休眠延时常数应大于0！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入自动休眠延时常数！";
                return false;
            }

            if (NewPartDelay.Text.Length > 0)
            {
                int i_Val = int.Parse(NewPartDelay.Text);
                if (i_Val <= 0)
                    strErr += "新构件确认延时常数应大于0！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入新构件确认延时常数！";
                return false;
            }

            // The minimum area count must be 1 to 10 and the maximum 15 to 80, so the minimum can
            // never exceed the maximum.
            if (MinAreaCount.Text.Length > 0)
            {
                int i_Val = int.Parse(MinAreaCount.Text);
                if (i_Val < 1 || i_Val > 10)
                    strErr += "构件最小测区数超出设定范围1~10！！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入构件最小测区数！";
                return false;
            }

            if (MaxAreaCount.Text.Length > 0)
            {
                int i_Val = int.Parse(MaxAreaCount.Text);
                if (i_Val < 15 || i_Val > 80)
                    strErr += "构件最大测区数超出设定范围15~80！请重新设置！\n";
            }
            else
            {
                ShowInfor.Text = "请输入构件最大测区数！";
                return false;
            }

            // MinAreaCount and MaxAreaCount are sure to be non-empty here because their blocks
            // return on empty text. AreaNum must lie between them inclusive, for example with min
            // 5 and max 15, 10 passes and 16 reports "5~15". This compares against the entered
            // bounds even when those bounds already failed their own range checks.
            if (AreaNum.Text.Length > 0)
            {
                int i_Val1 = int.Parse(MaxAreaCount.Text);
                int i_Val2 = int.Parse(MinAreaCount.Text);
                int i_Val3 = int.Parse(AreaNum.Text);
                if (i_Val3 < i_Val2 || i_Val3 > i_Val1)
                    strErr += string.Format("[测区数]设置超出设定范围{0}~{1}！请重新设置！", i_Val2, i_Val1);
            }
            else
            {
                ShowInfor.Text = "请输入测区数个数！";
                return false;
            }

            // All range messages collected above are shown together, one per line.
            if (strErr.Length > 0)
            {
                ShowInfor.Text = strErr;
                ShowInfor.Show();
                return false;
            }
            // Hides the message label once every check passes.
            ShowInfor.Hide();
            return true;
        }

        #endregion
    }
}
