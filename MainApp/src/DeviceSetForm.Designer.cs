using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MainApp
{
    public class DeviceSetForm : DevExpress.XtraEditors.XtraForm
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();
        public DeviceModule.BY2002HTDev BY2002HT { get; set; }
        public DeviceModule.BY2012HTDev BY2012HT { get; set; }
        public DeviceModule.BY2012HTDevSC BY2012HTSC { get; set; }
        public DeviceModule.CBY2012HTPDev PDA { get; set; }
        public DeviceModule.CAdbDevice AndroidDev { get; set; }
        public DeviceModule.C550HTDevice HT550Device { get; set; }
        public DeviceModule.C225HTDevice HT225Device { get; set; }
        DeviceBY2012HTForm device2012form = new DeviceBY2012HTForm();
        DeviceBY2002HTForm device2002form = new DeviceBY2002HTForm();
        DeviceRunInforForm deviceRunform = new DeviceRunInforForm();
        DevicesInfor deviceInforform = new DevicesInfor();
        DeviceHighStrengthForm deviceHighSForm = new DeviceHighStrengthForm();
        Device225HTForm device225htform = new Device225HTForm();
        CurveTableForm CurveTableView = CurveTableForm.getInstance();
        private DevExpress.XtraBars.Alerter.AlertControl TipBox = null;
        private System.ComponentModel.IContainer components = null;
        public DeviceSetForm()
        {
            InitializeComponent();
            Form_Load();

            InitTipBox();
        }
        private void Form_Load()
        {
            device2012form.TopLevel = false;
            device2002form.TopLevel = false;
            deviceHighSForm.TopLevel = false;
            device225htform.TopLevel = false;
            deviceRunform.TopLevel = false;
            deviceInforform.TopLevel = false;
            CurveTableView.TopLevel = false;
            xtraTabDeviceSet.Controls.Add(device2012form);
            xtraTabDeviceSet.Controls.Add(device2002form);
            xtraTabDeviceSet.Controls.Add(deviceHighSForm);
            xtraTabDeviceSet.Controls.Add(device225htform);
            xtraTabDeviceInfor.Controls.Add(deviceInforform);
            xtraTabRunStyle.Controls.Add(deviceRunform);
            device2012form.Hide();
            device2002form.Hide();
            deviceRunform.Hide();
            deviceInforform.Hide();
            deviceHighSForm.Hide();
            device225htform.Hide();
            device2012form.ShowTip += ShowTipMessage;
            deviceHighSForm.ShowTip += ShowTipMessage;
            device225htform.ShowTip += ShowTipMessage;
            xtraTabPageCurve.Controls.Add(CurveTableView);
            CurveTableView.Hide();
            device2012form.Dock = DockStyle.Fill;
            device2002form.Dock = DockStyle.Fill;
            deviceHighSForm.Dock = DockStyle.Fill;
            device225htform.Dock = DockStyle.Fill;
            deviceRunform.Dock = DockStyle.Fill;
            deviceInforform.Dock = DockStyle.Fill;
            CurveTableView.Dock = DockStyle.Fill;
            xtraTabDeviceSet.BackColor = this.BackColor;
            this.xtraTabControl1.Visible = false;
            this.DIS_CONNECT.Visible = false;
        }

        private void InitTipBox()
        {
            this.TipBox = new DevExpress.XtraBars.Alerter.AlertControl();
            this.TipBox.Buttons.Clear();
            this.TipBox.FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.BottomRight;
            this.TipBox.AutoFormDelay = 5000;
            this.TipBox.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Default;
            this.TipBox.AllowHtmlText = false;
        }
        private void ToolConnection_Click(object sender, EventArgs e)
        {
            try
            {
                xtraTabControl1.SelectedTabPage = xtraTabDeviceInfor;
                if (HT550Device.Connect())
                    return;
                if (HT225Device.Connect())
                    return;
                BY2002HT.Init();
                if (BY2002HT.Connect())
                {
                    BY2002HT.AskSN();
                    return;
                }
                BY2012HT.Init();
                if (BY2012HT.Connect())
                {
                    return;
                }
                BY2012HTSC.Init();
                if (BY2012HTSC.Connect())
                {
                    return;
                }
                if (PDA.Connect())
                    return;
                if (AndroidDev.Connect())
                {
                    return;
                }
                this.ShowTipMessage("联机失败", "请检查仪器是否处在联机状态或连接线\n是否正常？", false);
                xtraTabControl1.SelectedTabPage = xtraTabDeviceInfor;
            }
            catch( Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "联机提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
           
        }

        private void DIS_CONNECT_Click(object sender, EventArgs e)
        {
            if (HT550Device.IsConnected)
                HT550Device.DisConnect();

            if (HT225Device.IsConnected)
                HT225Device.DisConnect();

            if (BY2002HT.IsConnected)
                BY2002HT.Disconnection();

            if (BY2012HT.IsConnected)
                BY2012HT.DisConnect();

            if (BY2012HTSC.IsConnected)
                BY2012HTSC.DisConnect();

            if (PDA.IsConnected)
                PDA.DisConnect();

            if (AndroidDev.IsConnected)
                AndroidDev.DisConnect();
        }

        private void STATE_WRITE_Click(object sender, EventArgs e)
        {
            if (HT550Device.IsConnected)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("本操作将会把回弹仪主机中的参数设置更改为您现在的设置,是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                    return;
                PasswordCheckDlg psDlg = new PasswordCheckDlg();
                psDlg.StartPosition = FormStartPosition.CenterParent;
                if (System.Windows.Forms.DialogResult.OK != psDlg.ShowDialog())
                    return;
                if (DataModule.Account.passWord != psDlg.PassWord)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("口令输入错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
               
                deviceHighSForm.Attach(HT550Device);
                if(deviceHighSForm.WriteToDevice())
                        this.ShowTipMessage("仪器信息写入成功！","",false);
                else
                    this.ShowTipMessage("仪器信息写入失败！", "", false);
            }
            if (HT225Device.IsConnected)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("本操作将会把回弹仪主机中的参数设置更改为您现在的设置,是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                    return;
                PasswordCheckDlg psDlg = new PasswordCheckDlg();
                psDlg.StartPosition = FormStartPosition.CenterParent;
                if (System.Windows.Forms.DialogResult.OK != psDlg.ShowDialog())
                    return;
                if (DataModule.Account.passWord != psDlg.PassWord)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("口令输入错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this.device225htform.Attach(this.HT225Device);
                if (this.device225htform.WriteToDevice())
                    this.ShowTipMessage("仪器信息写入成功！", "", false);
                else
                    this.ShowTipMessage("仪器信息写入失败！", "", false);
            }
            if (BY2002HT.IsConnected)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("本操作将会清除仪器内保存的检测数据,您是否继续？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result != DialogResult.Yes)
                    return;
                result = DevExpress.XtraEditors.XtraMessageBox.Show("本操作成功将会导致仪器重启,并执行新的仪器设定，您确认是否使用当前的仪器设定？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result != DialogResult.Yes)
                    return;
                PasswordCheckDlg psDlg = new PasswordCheckDlg();
                psDlg.StartPosition = FormStartPosition.CenterParent;
                if (System.Windows.Forms.DialogResult.OK != psDlg.ShowDialog())
                    return;
                if (DataModule.Account.passWord != psDlg.PassWord)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("口令输入错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                device2002form.Attach(BY2002HT);
                device2002form.WriteToDevice();
            }
            if (BY2012HT.IsConnected)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("本操作将会把回弹仪主机中的参数设置更改为您现在的设置,是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                    return;
                PasswordCheckDlg psDlg = new PasswordCheckDlg();
                psDlg.StartPosition = FormStartPosition.CenterParent;
                if (System.Windows.Forms.DialogResult.OK != psDlg.ShowDialog())
                    return;
                if (DataModule.Account.passWord != psDlg.PassWord)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("口令输入错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (device2012form.WriteToDevice(BY2012HT))
                    this.ShowTipMessage("仪器信息写入成功！", "", false);
                else
                    this.ShowTipMessage("仪器信息写入失败！", "", false);
            }
            if (BY2012HTSC.IsConnected)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("本操作将会把回弹仪主机中的参数设置更改为您现在的设置,是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                    return;
                PasswordCheckDlg psDlg = new PasswordCheckDlg();
                psDlg.StartPosition = FormStartPosition.CenterParent;
                if (System.Windows.Forms.DialogResult.OK != psDlg.ShowDialog())
                    return;
                if (DataModule.Account.passWord != psDlg.PassWord)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("口令输入错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else if (device2012form.WriteToDevice(BY2012HTSC))
                    this.ShowTipMessage("仪器信息写入成功！", "", false);
                else
                    this.ShowTipMessage("仪器信息写入失败！", "", false);
            }
        }

        private void STATE_IMPORT_Click(object sender, EventArgs e)
        {
            if (BY2002HT.IsConnected)
            {
                this.device2002form.Attach(BY2002HT);
                BY2002HT.UpdateInfor = null;
                this.BY2002HT.UpdateInfor += new global::DeviceModule.BY2002HTDev.UpdateInstrumentInfor(this.UpdataDeviceState);
                this.BY2002HT.ImportMacSetting();
                device2002form.Show();
                this.STATE_DEFAULT.Enabled = true;
                this.STATE_WRITE.Enabled = true;
                
            }
            if (BY2012HT.IsConnected)
            {
                if (device2012form.UpdataDeviceState(BY2012HT))
                    this.ShowTipMessage("仪器信息导入成功！", "", false);
                device2012form.Show();
            }

            if (BY2012HTSC.IsConnected)
            {
                if (device2012form.UpdataDeviceState(BY2012HTSC))
                    this.ShowTipMessage("仪器信息导入成功！", "", false);
                device2012form.Show();
            }

            if (HT550Device.IsConnected)
            {
                deviceHighSForm.Attach(HT550Device);
                if (deviceHighSForm.UpdataDeviceState())
                    this.ShowTipMessage("仪器信息导入成功！", "", false);
                deviceHighSForm.Show();
            }

            if (HT225Device.IsConnected)
            {
                device225htform.Attach(HT225Device);
                if (device225htform.UpdataDeviceState())
                    this.ShowTipMessage("仪器信息导入成功！", "", false);
                device225htform.Show();
            }

            xtraTabControl1.SelectedTabPage = xtraTabDeviceSet;
        }

        public void UpdateTool(string text)
        {
            if (text == "未连接")
            {
                this.BeginInvoke(new EventHandler(delegate
                {
                    this.CONNECT.Enabled = true;
                    this.DIS_CONNECT.Enabled = false;
                    this.STATE_IMPORT.Enabled = false;
                    this.STATE_DEFAULT.Enabled = false;
                    this.STATE_WRITE.Enabled = false;
                    this.RUN_INFO.Enabled = false;
                    this.CURVE_IMPORT.Enabled = false;
                    this.CURVE_WRITE.Enabled = false;
                    device2002form.Hide();
                    device2012form.Hide();
                    deviceRunform.Hide();
                    deviceInforform.Hide();
                    this.xtraTabControl1.Visible = false;
                    this.DIS_CONNECT.Visible = false;
                    this.CONNECT.Visible = true;
                }));
            }
            else
            {
                this.BeginInvoke(new EventHandler(delegate
                {
                    this.CONNECT.Enabled = false;
                    this.DIS_CONNECT.Enabled = true;

                    if (HT550Device.IsConnected)
                    {
                        this.RUN_INFO.Enabled = true;
                        this.STATE_IMPORT.Enabled = true;
                        this.STATE_DEFAULT.Enabled = true;
                        this.STATE_WRITE.Enabled = true;
                        deviceInforform.SetXHandSN(HT550Device.DeviceName, HT550Device.DeviceSN);
                        deviceHighSForm.Attach(HT550Device);
                        deviceHighSForm.UpdataDeviceState();
                        deviceHighSForm.Show();
                        deviceRunform.Attach(HT550Device);
                        deviceRunform.UpdataRunInfor();
                        deviceRunform.Show();
                    }

                    if (HT225Device.IsConnected)
                    {
                        this.RUN_INFO.Enabled = true;
                        this.STATE_IMPORT.Enabled = true;
                        this.STATE_DEFAULT.Enabled = true;
                        this.STATE_WRITE.Enabled = true;
                        deviceInforform.SetXHandSN("H225回弹仪", HT225Device.DeviceSN);
                        this.device225htform.Attach(HT225Device);
                        this.device225htform.UpdataDeviceState();
                        this.device225htform.Show();
                        deviceRunform.Attach(HT225Device);
                        deviceRunform.UpdataRunInfor();
                        deviceRunform.Show();
                    }
                    if (BY2002HT.IsConnected )
                    {
                        this.CURVE_IMPORT.Enabled = true;
                        this.CURVE_WRITE.Enabled = true;
                        this.RUN_INFO.Enabled = true;
                        this.STATE_IMPORT.Enabled = true;
                        deviceInforform.SetXHandSN("BY2002HT", BY2002HT.HTSN);
                        CurveTableView.Show();
                    }

                    if (BY2012HT.IsConnected)
                    {
                        this.RUN_INFO.Enabled = true;
                        this.STATE_IMPORT.Enabled = true;
                        this.STATE_DEFAULT.Enabled = true;
                        this.STATE_WRITE.Enabled = true;
                        this.CURVE_WRITE.Enabled = true;
                        deviceInforform.SetXHandSN(BY2012HT.DeviceMode, BY2012HT.HTSN);
                        device2012form.UpdataDeviceState(BY2012HT);
                        device2012form.Show();
                        deviceRunform.Attach(BY2012HT);
                        deviceRunform.UpdataRunInfor();
                        deviceRunform.Show();
                        CurveTableView.Show();
                    }

                    if (BY2012HTSC.IsConnected)
                    {
                        this.RUN_INFO.Enabled = true;
                        this.STATE_IMPORT.Enabled = true;
                        this.STATE_DEFAULT.Enabled = true;
                        this.STATE_WRITE.Enabled = true;
                        this.CURVE_WRITE.Enabled = true;
                        deviceInforform.SetXHandSN(BY2012HTSC.DeviceMode, BY2012HTSC.HTSN);
                        device2012form.UpdataDeviceState(BY2012HTSC);
                        device2012form.Show();
                        deviceRunform.Attach(BY2012HTSC);
                        deviceRunform.UpdataRunInfor();
                        deviceRunform.Show();
                        CurveTableView.Show();
                    }

                    if (AndroidDev.IsConnected)
                    {
                        deviceInforform.SetXHandSN("BY-HTM/AM1(P1)回弹仪", "");
                    }
                    deviceInforform.Show();
                    
                    this.DIS_CONNECT.Visible = true;
                    this.CONNECT.Visible = false;
                    this.xtraTabControl1.Visible = true;
                }));
            }
        }

        public void UpdataDeviceState()
        {
            this.BeginInvoke(new EventHandler(delegate
                {
                    device2002form.UpdataDeviceState();
                }));
        }

        public void UpdataRunInfor()
        {
            this.BeginInvoke(new EventHandler(delegate
            {
                deviceRunform.UpdataRunInfor();    
           }));
        } 

        public void ShowTipMessage(String caption, String text, bool IsInvoke)
        {
            DevExpress.XtraBars.Alerter.AlertInfo info = new DevExpress.XtraBars.Alerter.AlertInfo(caption, text);
            if (IsInvoke )
            {
                this.BeginInvoke(new EventHandler(delegate
                {
                    TipBox.Show(null, info); 
                }));
            }
            else
            {
                TipBox.Show(null, caption, text);
            }
        }
        public void UpdateCurve(byte[] arrCurveData)
        {
            this.BeginInvoke(new EventHandler(delegate
           {
               if(CurveTableView.UpdateImportCurve(arrCurveData))
                   CurveTableView.Show();
           }));
        }

        private void RUN_INFO_Click(object sender, EventArgs e)
        {
            try
            {
                if (HT550Device.IsConnected)
                {
                    deviceRunform.Attach(HT550Device);
                    deviceRunform.UpdataRunInfor(); 
                }

                if (HT225Device.IsConnected)
                {
                    deviceRunform.Attach(HT225Device);
                    deviceRunform.UpdataRunInfor();
                }
                if (BY2002HT.IsConnected)
                {
                    deviceRunform.Attach(BY2002HT);
                    BY2002HT.UpdateInfor = null;
                    this.BY2002HT.UpdateInfor += new global::DeviceModule.BY2002HTDev.UpdateInstrumentInfor(this.UpdataRunInfor);
                    BY2002HT.ImportMacRunSetting();
                }
                if (BY2012HT.IsConnected)
                {
                    deviceRunform.Attach(BY2012HT);
                    deviceRunform.UpdataRunInfor();
                }
                if (BY2012HTSC.IsConnected)
                {
                    deviceRunform.Attach(BY2012HTSC);
                    deviceRunform.UpdataRunInfor();
                }
                deviceRunform.Show();
                this.xtraTabControl1.SelectedTabPage = xtraTabRunStyle; 
                this.ShowTipMessage("仪器运行信息导入成功！", "", false);
            }
            catch (Exception)
            {
                this.ShowTipMessage("仪器运行信息导入失败！", "", false);
            }
        }

        private void SN_VIEW_Click(object sender, global::System.EventArgs e)
        {
	        SNDlg SN_Dlg = new SNDlg();
            SN_Dlg.ShowDialog();

        }

        private void CURVE_READ_Click(object sender, EventArgs e)
        {
            string path = System.IO.Directory.GetCurrentDirectory();
            OpenFileDialog OpenDlg = new OpenFileDialog();
            OpenDlg.Filter = "测强曲线文件|*.ct|旧版本测强曲线文件|*.crv";
            OpenDlg.RestoreDirectory = true;
            OpenDlg.FilterIndex = 1;
            DialogResult OpenDlgRet = OpenDlg.ShowDialog();
            if (OpenDlgRet == System.Windows.Forms.DialogResult.OK)
            {
                string filename = OpenDlg.FileName;
                CurveTableView.CurveName = OpenDlg.SafeFileName;
                CurveTableView.CurvePath = filename;
                int filetype = OpenDlg.FilterIndex - 1;
                CurveTableView.LoadCurve(filename,filetype);
                CurveTableView.Show();
                xtraTabControl1.SelectedTabPage = xtraTabPageCurve;
                xtraTabControl1.Show();
            }
            System.IO.Directory.SetCurrentDirectory(path);
        }

        private void CURVE_SAVE_Click(object sender, EventArgs e)
        {
            if (CurveTableView.IsImport)
            {
                string path = System.IO.Directory.GetCurrentDirectory();
                SaveFileDialog SaveDlg = new SaveFileDialog();
                SaveDlg.Filter = "测强曲线文件|*.ct";
                SaveDlg.RestoreDirectory = true;
                if (CurveTableView.CurveName != null)
                {
                    SaveDlg.FileName = CurveTableView.CurveName;
                }
                if (DialogResult.OK == SaveDlg.ShowDialog())
                {
                    if (!CurveTableView.SaveCurve(SaveDlg.FileName))
                        DevExpress.XtraEditors.XtraMessageBox.Show("曲线保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                System.IO.Directory.SetCurrentDirectory(path);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前无任何曲线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CURVE_IMPORT_Click(object sender, EventArgs e)
        {
            DialogResult result=DevExpress.XtraEditors.XtraMessageBox.Show("您确认要导入仪器内的测强曲线？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result != DialogResult.Yes)
                return;
            xtraTabControl1.SelectedTabPage = xtraTabPageCurve;
            if (BY2002HT.IsConnected)
                BY2002HT.TableImport();
        }

        private void CURVE_WRITE_Click(object sender, EventArgs e)
        {
            if (!CurveTableView.IsImport)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前无任何曲线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("您确认要将当前测强曲线写入仪器？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result != DialogResult.Yes)
                    return;
                PasswordCheckDlg psDlg = new PasswordCheckDlg();
                psDlg.StartPosition = FormStartPosition.CenterParent;
                if (DialogResult.OK != psDlg.ShowDialog())
                    return;
                if (DataModule.Account.passWord != psDlg.PassWord)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("口令输入错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (BY2002HT.IsConnected)
                {
                    byte[] datacurve = CurveTableView.getCurveData();
                    BY2002HT.ImportCurveInfo(datacurve);
                    BY2002HT.TableSetting();
                }
                try
                {
                    if (BY2012HT.IsConnected)
                    {
                        short min = (short)CurveTableView.MinReboundValue();
                        short max = (short)CurveTableView.MaxReboundValue();
                        short step = (short)CurveTableView.ReboundStep();
                        short arrnumbers = (short)CurveTableView.CurveDataSize();
                        BY2012HT.sendProgramCurve(min, max, step, arrnumbers);
                        byte[] point = CurveTableView.getCurveData(0);
                        int len = point.Length;
                        byte[] temp = new byte[56];
                        for (int i = 56, j = 0; j < len; j += i)
                        {
                            if (len - j < i)
                                i = len - j;
                            Array.Copy(point, j, temp, 0, i);
                            BY2012HT.sendCurveData(56, temp);
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show("曲线成功写入仪器!");
                    }
                    else if (BY2012HTSC.IsConnected)
                    {
                        short min = (short)CurveTableView.MinReboundValue();
                        short max = (short)CurveTableView.MaxReboundValue();
                        short step = (short)CurveTableView.ReboundStep();
                        short arrnumbers = (short)CurveTableView.CurveDataSize();
                        BY2012HTSC.sendProgramCurve(min, max, step, arrnumbers);
                        byte[] point = CurveTableView.getCurveData(0);
                        int len = point.Length;
                        byte[] temp = new byte[56];
                        for (int i = 56, j = 0; j < len; j += i)
                        {
                            if (len - j < i)
                                i = len - j;
                            Array.Copy(point, j, temp, 0, i);
                            BY2012HTSC.sendCurveData(56, temp);
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show("曲线成功写入仪器!");
                    }
                }
                catch (Exception ee)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ee.Message);
                }
            }
        }
        private void STATE_DEFAULT_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否要恢复出厂默认设置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result != DialogResult.Yes)
                return;
            if (BY2002HT.IsConnected)
            {
                if (System.IO.File.Exists("出厂默认设置.cfg"))
                {
                    byte[] bytes = System.IO.File.ReadAllBytes("出厂默认设置.cfg");
                    List<byte> buffer = new List<byte>(bytes);
                    buffer.RemoveRange(0, 6);
                    device2002form.Attach(BY2002HT);
                    BY2002HT.ImportMacInfo(buffer.ToArray());
                    device2002form.Show();
                    device2002form.UpdataDeviceState();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("出产默认设置文件不存在", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (BY2012HT.IsConnected)
            {
                device2012form.RestoreDefault();
                device2012form.Show();
            }

            if (BY2012HTSC.IsConnected)
            {
                device2012form.RestoreDefault();
                device2012form.Show();
            }
            if (HT550Device.IsConnected)
            {
                deviceHighSForm.RestoreDefault();
                deviceHighSForm.Show();
            }
            if (HT225Device.IsConnected)
            {
                device225htform.RestoreDefault();
                device225htform.Show();
            }
            xtraTabControl1.SelectedTabPage = xtraTabDeviceSet;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSetForm));
            this.prjBar = new DevComponents.DotNetBar.RibbonBar();
            this.CONNECT = new DevComponents.DotNetBar.ButtonItem();
            this.DIS_CONNECT = new DevComponents.DotNetBar.ButtonItem();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.PartBar = new DevComponents.DotNetBar.RibbonBar();
            this.CURVE_READ = new DevComponents.DotNetBar.ButtonItem();
            this.CURVE_SAVE = new DevComponents.DotNetBar.ButtonItem();
            this.CURVE_IMPORT = new DevComponents.DotNetBar.ButtonItem();
            this.CURVE_WRITE = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.SN_VIEW = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.RUN_INFO = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.STATE_IMPORT = new DevComponents.DotNetBar.ButtonItem();
            this.STATE_WRITE = new DevComponents.DotNetBar.ButtonItem();
            this.STATE_DEFAULT = new DevComponents.DotNetBar.ButtonItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabDeviceSet = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabDeviceInfor = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabRunStyle = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageCurve = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // prjBar
            // 
            this.prjBar.AutoOverflowEnabled = true;
            this.prjBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.prjBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CONNECT,
            this.DIS_CONNECT});
            this.prjBar.Location = new System.Drawing.Point(2, 2);
            this.prjBar.Name = "prjBar";
            this.prjBar.Size = new System.Drawing.Size(74, 75);
            this.prjBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.prjBar.TabIndex = 0;
            this.prjBar.Text = "联机";
            // 
            // CONNECT
            // 
            this.CONNECT.BeginGroup = true;
            this.CONNECT.FixedSize = new System.Drawing.Size(64, 55);
            this.CONNECT.Icon = ((System.Drawing.Icon)(resources.GetObject("CONNECT.Icon")));
            this.CONNECT.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.CONNECT.ImagePaddingHorizontal = 8;
            this.CONNECT.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.CONNECT.Name = "CONNECT";
            this.CONNECT.Stretch = true;
            this.CONNECT.SubItemsExpandWidth = 14;
            this.CONNECT.Text = "连接仪器";
            this.CONNECT.Tooltip = "连接回弹仪设备";
            this.CONNECT.Click += new System.EventHandler(this.ToolConnection_Click);
            // 
            // DIS_CONNECT
            // 
            this.DIS_CONNECT.BeginGroup = true;
            this.DIS_CONNECT.Enabled = false;
            this.DIS_CONNECT.FixedSize = new System.Drawing.Size(64, 55);
            this.DIS_CONNECT.Icon = ((System.Drawing.Icon)(resources.GetObject("DIS_CONNECT.Icon")));
            this.DIS_CONNECT.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.DIS_CONNECT.ImagePaddingHorizontal = 8;
            this.DIS_CONNECT.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.DIS_CONNECT.Name = "DIS_CONNECT";
            this.DIS_CONNECT.Stretch = true;
            this.DIS_CONNECT.SubItemsExpandWidth = 14;
            this.DIS_CONNECT.Text = "断开连接";
            this.DIS_CONNECT.Tooltip = "断开与设备的连接";
            this.DIS_CONNECT.Click += new System.EventHandler(this.DIS_CONNECT_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.PartBar);
            this.panelControl2.Controls.Add(this.ribbonBar1);
            this.panelControl2.Controls.Add(this.ribbonBar3);
            this.panelControl2.Controls.Add(this.ribbonBar2);
            this.panelControl2.Controls.Add(this.prjBar);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(890, 79);
            this.panelControl2.TabIndex = 84;
            // 
            // PartBar
            // 
            this.PartBar.AutoOverflowEnabled = true;
            this.PartBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.PartBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CURVE_READ,
            this.CURVE_SAVE,
            this.CURVE_IMPORT,
            this.CURVE_WRITE});
            this.PartBar.Location = new System.Drawing.Point(431, 2);
            this.PartBar.Name = "PartBar";
            this.PartBar.Size = new System.Drawing.Size(278, 75);
            this.PartBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PartBar.TabIndex = 7;
            this.PartBar.Text = "仪器曲线";
            // 
            // CURVE_READ
            // 
            this.CURVE_READ.BeginGroup = true;
            this.CURVE_READ.FixedSize = new System.Drawing.Size(64, 55);
            this.CURVE_READ.Icon = ((System.Drawing.Icon)(resources.GetObject("CURVE_READ.Icon")));
            this.CURVE_READ.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.CURVE_READ.ImagePaddingHorizontal = 8;
            this.CURVE_READ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.CURVE_READ.Name = "CURVE_READ";
            this.CURVE_READ.Stretch = true;
            this.CURVE_READ.SubItemsExpandWidth = 14;
            this.CURVE_READ.Text = "打开曲线";
            this.CURVE_READ.Tooltip = "从文件中读入曲线信息";
            this.CURVE_READ.Click += new System.EventHandler(this.CURVE_READ_Click);
            // 
            // CURVE_SAVE
            // 
            this.CURVE_SAVE.BeginGroup = true;
            this.CURVE_SAVE.FixedSize = new System.Drawing.Size(64, 55);
            this.CURVE_SAVE.Icon = ((System.Drawing.Icon)(resources.GetObject("CURVE_SAVE.Icon")));
            this.CURVE_SAVE.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.CURVE_SAVE.ImagePaddingHorizontal = 8;
            this.CURVE_SAVE.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.CURVE_SAVE.Name = "CURVE_SAVE";
            this.CURVE_SAVE.Stretch = true;
            this.CURVE_SAVE.SubItemsExpandWidth = 14;
            this.CURVE_SAVE.Text = "保存曲线";
            this.CURVE_SAVE.Tooltip = "将当前曲线保存到曲线文件中";
            this.CURVE_SAVE.Click += new System.EventHandler(this.CURVE_SAVE_Click);
            // 
            // CURVE_IMPORT
            // 
            this.CURVE_IMPORT.BeginGroup = true;
            this.CURVE_IMPORT.Enabled = false;
            this.CURVE_IMPORT.FixedSize = new System.Drawing.Size(64, 55);
            this.CURVE_IMPORT.Icon = ((System.Drawing.Icon)(resources.GetObject("CURVE_IMPORT.Icon")));
            this.CURVE_IMPORT.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.CURVE_IMPORT.ImagePaddingHorizontal = 8;
            this.CURVE_IMPORT.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.CURVE_IMPORT.Name = "CURVE_IMPORT";
            this.CURVE_IMPORT.Stretch = true;
            this.CURVE_IMPORT.SubItemsExpandWidth = 14;
            this.CURVE_IMPORT.Text = "导入曲线";
            this.CURVE_IMPORT.Tooltip = "从仪器中导入曲线";
            this.CURVE_IMPORT.Click += new System.EventHandler(this.CURVE_IMPORT_Click);
            // 
            // CURVE_WRITE
            // 
            this.CURVE_WRITE.BeginGroup = true;
            this.CURVE_WRITE.Enabled = false;
            this.CURVE_WRITE.FixedSize = new System.Drawing.Size(64, 55);
            this.CURVE_WRITE.Icon = ((System.Drawing.Icon)(resources.GetObject("CURVE_WRITE.Icon")));
            this.CURVE_WRITE.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.CURVE_WRITE.ImagePaddingHorizontal = 8;
            this.CURVE_WRITE.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.CURVE_WRITE.Name = "CURVE_WRITE";
            this.CURVE_WRITE.Stretch = true;
            this.CURVE_WRITE.SubItemsExpandWidth = 14;
            this.CURVE_WRITE.Text = "写入仪器";
            this.CURVE_WRITE.Tooltip = "将曲线写入到仪器中";
            this.CURVE_WRITE.Click += new System.EventHandler(this.CURVE_WRITE_Click);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SN_VIEW});
            this.ribbonBar1.Location = new System.Drawing.Point(357, 2);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(74, 75);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 6;
            this.ribbonBar1.Text = "主机序列号";
            // 
            // SN_VIEW
            // 
            this.SN_VIEW.FixedSize = new System.Drawing.Size(64, 55);
            this.SN_VIEW.Icon = ((System.Drawing.Icon)(resources.GetObject("SN_VIEW.Icon")));
            this.SN_VIEW.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.SN_VIEW.ImagePaddingHorizontal = 8;
            this.SN_VIEW.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.SN_VIEW.Name = "SN_VIEW";
            this.SN_VIEW.Stretch = true;
            this.SN_VIEW.SubItemsExpandWidth = 14;
            this.SN_VIEW.Text = "查看";
            this.SN_VIEW.Tooltip = "查看匹配主机序列号";
            this.SN_VIEW.Click += new System.EventHandler(this.SN_VIEW_Click);
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.RUN_INFO});
            this.ribbonBar3.Location = new System.Drawing.Point(283, 2);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(74, 75);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 5;
            this.ribbonBar3.Text = "运行统计";
            // 
            // RUN_INFO
            // 
            this.RUN_INFO.Enabled = false;
            this.RUN_INFO.FixedSize = new System.Drawing.Size(64, 55);
            this.RUN_INFO.Icon = ((System.Drawing.Icon)(resources.GetObject("RUN_INFO.Icon")));
            this.RUN_INFO.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.RUN_INFO.ImagePaddingHorizontal = 8;
            this.RUN_INFO.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.RUN_INFO.Name = "RUN_INFO";
            this.RUN_INFO.Stretch = true;
            this.RUN_INFO.SubItemsExpandWidth = 14;
            this.RUN_INFO.Text = "导入";
            this.RUN_INFO.Tooltip = "导入仪器运行统计信息";
            this.RUN_INFO.Click += new System.EventHandler(this.RUN_INFO_Click);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.STATE_IMPORT,
            this.STATE_WRITE,
            this.STATE_DEFAULT});
            this.ribbonBar2.Location = new System.Drawing.Point(76, 2);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(207, 75);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar2.TabIndex = 4;
            this.ribbonBar2.Text = "仪器状态";
            // 
            // STATE_IMPORT
            // 
            this.STATE_IMPORT.BeginGroup = true;
            this.STATE_IMPORT.Enabled = false;
            this.STATE_IMPORT.FixedSize = new System.Drawing.Size(64, 55);
            this.STATE_IMPORT.Icon = ((System.Drawing.Icon)(resources.GetObject("STATE_IMPORT.Icon")));
            this.STATE_IMPORT.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.STATE_IMPORT.ImagePaddingHorizontal = 8;
            this.STATE_IMPORT.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.STATE_IMPORT.Name = "STATE_IMPORT";
            this.STATE_IMPORT.Stretch = true;
            this.STATE_IMPORT.SubItemsExpandWidth = 14;
            this.STATE_IMPORT.Text = "导入状态";
            this.STATE_IMPORT.Tooltip = "将仪器状态从仪器中导入";
            this.STATE_IMPORT.Click += new System.EventHandler(this.STATE_IMPORT_Click);
            // 
            // STATE_WRITE
            // 
            this.STATE_WRITE.BeginGroup = true;
            this.STATE_WRITE.Enabled = false;
            this.STATE_WRITE.FixedSize = new System.Drawing.Size(64, 55);
            this.STATE_WRITE.Icon = ((System.Drawing.Icon)(resources.GetObject("STATE_WRITE.Icon")));
            this.STATE_WRITE.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.STATE_WRITE.ImagePaddingHorizontal = 8;
            this.STATE_WRITE.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.STATE_WRITE.Name = "STATE_WRITE";
            this.STATE_WRITE.Stretch = true;
            this.STATE_WRITE.SubItemsExpandWidth = 14;
            this.STATE_WRITE.Text = "写入仪器";
            this.STATE_WRITE.Tooltip = "将当前状态参数写入到仪器当中";
            this.STATE_WRITE.Click += new System.EventHandler(this.STATE_WRITE_Click);
            // 
            // STATE_DEFAULT
            // 
            this.STATE_DEFAULT.BeginGroup = true;
            this.STATE_DEFAULT.Enabled = false;
            this.STATE_DEFAULT.FixedSize = new System.Drawing.Size(64, 55);
            this.STATE_DEFAULT.Icon = ((System.Drawing.Icon)(resources.GetObject("STATE_DEFAULT.Icon")));
            this.STATE_DEFAULT.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Size32x32;
            this.STATE_DEFAULT.ImagePaddingHorizontal = 8;
            this.STATE_DEFAULT.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.STATE_DEFAULT.Name = "STATE_DEFAULT";
            this.STATE_DEFAULT.Stretch = true;
            this.STATE_DEFAULT.SubItemsExpandWidth = 14;
            this.STATE_DEFAULT.Text = "恢复默认";
            this.STATE_DEFAULT.Tooltip = "恢复到出厂默认设置";
            this.STATE_DEFAULT.Click += new System.EventHandler(this.STATE_DEFAULT_Click);

            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.BackColor2 = System.Drawing.Color.Black;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 79);
            this.xtraTabControl1.LookAndFeel.SkinName = "McSkin";
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.PaintStyleName = "Skin";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabDeviceSet;
            this.xtraTabControl1.Size = new System.Drawing.Size(890, 398);
            this.xtraTabControl1.TabIndex = 86;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabDeviceInfor,
            this.xtraTabDeviceSet,
            this.xtraTabRunStyle,
            this.xtraTabPageCurve});
            // 
            // xtraTabDeviceSet
            // 
            this.xtraTabDeviceSet.Name = "xtraTabDeviceSet";
            this.xtraTabDeviceSet.Size = new System.Drawing.Size(886, 370);
            this.xtraTabDeviceSet.Text = "仪器状态";
            // 
            // xtraTabDeviceInfor
            // 
            this.xtraTabDeviceInfor.Name = "xtraTabDeviceInfor";
            this.xtraTabDeviceInfor.Size = new System.Drawing.Size(886, 370);
            this.xtraTabDeviceInfor.Text = "仪器基本信息";
            // 
            // xtraTabRunStyle
            // 
            this.xtraTabRunStyle.Name = "xtraTabRunStyle";
            this.xtraTabRunStyle.Size = new System.Drawing.Size(886, 370);
            this.xtraTabRunStyle.Text = "仪器运行统计";

            // 
            // xtraTabPageCurve
            // 
            this.xtraTabPageCurve.Name = "xtraTabPageCurve";
            this.xtraTabPageCurve.Size = new System.Drawing.Size(886, 370);
            this.xtraTabPageCurve.Text = " 测强曲线 ";
            // 
            // DeviceSetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(890, 477);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeviceSetForm";
            this.Text = "InstrumentSetForm";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.RibbonBar prjBar;
        private DevComponents.DotNetBar.ButtonItem CONNECT;
        private DevComponents.DotNetBar.ButtonItem DIS_CONNECT;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabDeviceSet;
        private DevExpress.XtraTab.XtraTabPage xtraTabRunStyle;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem STATE_DEFAULT;
        private DevComponents.DotNetBar.ButtonItem STATE_WRITE;
        private DevComponents.DotNetBar.ButtonItem STATE_IMPORT;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem RUN_INFO;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCurve;
        private DevComponents.DotNetBar.RibbonBar PartBar;
        private DevComponents.DotNetBar.ButtonItem CURVE_READ;
        private DevComponents.DotNetBar.ButtonItem CURVE_SAVE;
        private DevComponents.DotNetBar.ButtonItem CURVE_IMPORT;
        private DevComponents.DotNetBar.ButtonItem CURVE_WRITE;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem SN_VIEW;
        private DevExpress.XtraTab.XtraTabPage xtraTabDeviceInfor;

    }
}
