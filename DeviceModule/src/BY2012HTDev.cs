/*
 * Drives the rebound hammer by exchanging fixed-size reports: each request is a 64-byte buffer
 * with 0x01 at index 0, a command code at index 1 and little-endian arguments from index 2, and
 * each reply of 65 bytes counts only if it echoes that code at index 1. One shared instance holds
 * the send buffer, the last reply and an accumulating reading buffer, so every exchange fills
 * m_byteArrSend, calls SendCommand and parses m_byteArrRead before the next exchange starts.
 * Connect resets all state, opens the first matching device and reads its serial number.
 * ImportPartParams then caches the device's part list, the caller marks entries, and
 * ImportSelParts pulls each marked part's readings in 61-byte chunks and groups them 16 per test
 * area into the attached project. Settings use separate set and get command codes, and the curve
 * upload sends a header packet followed by data packets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataModule;
using System.Runtime.InteropServices;

namespace DeviceModule
{
    /// <summary>
    /// Mirrors the device's user-parameter block byte for byte. SetUserParam and GetUserParam
    /// marshal it with the default sequential layout, which puts the fields at offsets 0, 1, 2, 4,
    /// 6, 8, 10 and 12, 16 bytes in all. Field order and types must therefore not change.
    /// </summary>
    public struct DEVICE_PARAM
    {
        public byte ucBkl;
        public byte ucAllowToDel;
        public UInt16 wBklTimeout;
        public UInt16 wTestArea;
        public UInt16 wReboundValueRange;
        public UInt16 wSleepTimeout;
        public UInt16 wPowerOffTimeout;
        public uint dwTestAreaRange;

        /// <summary>
        /// Zeroes every field. The device Init calls this, so no earlier values survive a
        /// reconnect.
        /// </summary>
        public void Init()
        {
            ucBkl = 0;
            ucAllowToDel = 0;
            wBklTimeout = 0;
            wTestArea = 0;
            wReboundValueRange = 0;
            wSleepTimeout = 0;
            wPowerOffTimeout = 0;
            dwTestAreaRange = 0;
        }
    };

    /// <summary>
    /// One entry of the cached part list. nIndex is the entry's position in the device's list, ID
    /// is the number later commands use to address the part, and IsSelected marks it for
    /// ImportSelParts and DelSelParts.
    /// </summary>
    public struct PART_PARAM
    {
	    public Int32 nIndex;
	    public uint ID;	
	    public DateTime testTime;
	    public Boolean IsSelected;
	    public Boolean IsNeedExport;
	    public Boolean IsNeedDel;

        /// <summary>
        /// Sets the current time as testTime. An entry whose GetPartID query fails therefore keeps
        /// ID 0 and the time at which the list was read.
        /// </summary>
        public void Init()
        {
            nIndex = 0;
            ID = 0;
            testTime = DateTime.Now;
            IsSelected = false;
            IsNeedExport = false;
            IsNeedDel = false;
        }
    };

    /// <summary>
    /// Header of a calibration curve upload. sendProgramCurve serialises it with Decompose, and the
    /// curve points then follow through sendCurveData.
    /// </summary>
    public struct PROGRAMCURVE
    {
	    public Int16 wMinReboundValue;
	    public Int16 wMaxReboundValue;
	    public Int16 wReboundStep;
	    public Int16 wCurveDataSize;

        /// <summary>
        /// Writes the four values in machine byte order (little-endian on Windows) at offsets 0, 2,
        /// 4 and 6. For example, min 20, max 60, step 1 and size 41 give 14 00 3C 00 01 00 29 00.
        /// Bytes 8 to 15 remain zero and are sent as they are.
        /// </summary>
        public byte[] Decompose()
        {
            byte[] _res = new byte[16];
            try
            {
                byte[] _tmp = new byte[2];

                _tmp = BitConverter.GetBytes(wMinReboundValue);
                _tmp.CopyTo(_res, 0);

                _tmp = BitConverter.GetBytes(wMaxReboundValue);
                _tmp.CopyTo(_res, 2);

                _tmp = BitConverter.GetBytes(wReboundStep);
                _tmp.CopyTo(_res, 4);

                _tmp = BitConverter.GetBytes(wCurveDataSize);
                _tmp.CopyTo(_res, 6);
            }
            catch
            {
            }

            return _res;
        }
    };

    /// <summary>
    /// Protocol layer over the HID base class. Every public command method returns false when the
    /// write fails, the read fails or the reply carries another command code. Reply fields are read
    /// from index 2 onward.
    /// </summary>
    public class BY2012HTDev : CHidDevice
    {
        public delegate void ShowMessage( string caption, string text, Boolean IsInvoke);
        public delegate void UpdateStatus(string text);

        /// <summary>
        /// Both callbacks must be assigned before Connect runs or IsConnected is set to false.
        /// Those paths invoke them without a null check, and invoking a null delegate throws.
        /// </summary>
        public ShowMessage ShowTip;
        public UpdateStatus UpdateConnectState;      // 更新状态栏信息回调函数

        protected DEVICE_PARAM DevParam;

        protected Boolean _isConnected;
        protected Boolean _partnameset;
        /// <summary>
        /// m_byteArrRead holds only the latest reply and is cleared before each read. m_byteArrData
        /// collects readings across several GetPartTestPointData calls until ImportPart clears it.
        /// m_byteArrSend is rebuilt by every command.
        /// </summary>
        protected List<Byte> m_byteArrRead;
        protected List<Byte> m_byteArrData;
        protected List<Byte> m_byteArrSend;
        protected  string m_strUSbstatus;
        /// <summary>
        /// Filled by ImportPartParams. Its indexes are the nIndex values used by GetPartParamAt and
        /// SetPartParam.
        /// </summary>
        protected List<PART_PARAM> PartList;        
        /// <summary>
        /// Marked volatile so the double-checked locking in getInstance never hands out a partly
        /// constructed object.
        /// </summary>
        private static volatile BY2012HTDev instance;
        public string HTSN
        {
            get;
            set;
        }
        /// <summary>
        /// Setting false also updates the status bar and shows a disconnection tip. Code that
        /// changes the state silently writes _isConnected instead.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
            set
            {
                _isConnected = value;
                if (!_isConnected)
                {
                    UpdateConnectState("未连接");
                    ShowTip("回弹仪断开联机", "", true);
                }
            }
        }
        /// <summary>
        /// When true, ImportSelParts inserts the serial number HTSN into every imported part name.
        /// </summary>
        public bool PartNameSet
        {
            get
            {
                return _partnameset;
            }
            set
            {
                _partnameset = value;
            }
        }
        public string DeviceMode { get; set; }
        protected CProject project = null;        
        /// <summary>
        /// Protected, so instances come only from getInstance or from the subclass.
        /// </summary>
        protected BY2012HTDev()
        {
            m_byteArrRead = new List<byte>();
            m_byteArrData = new List<byte>();
            m_byteArrSend = new List<byte>();
            PartList = new List<PART_PARAM>();

            DevParam = new DEVICE_PARAM();
            _isConnected = false;
        }
        // Lock synchronization object
        private static object syncRoot = new Object();
        /// <summary>
        /// Double-checked locking. The unlocked test skips the lock once the instance exists, and
        /// the second test under the lock stops two threads from both creating one.
        /// </summary>
        public static BY2012HTDev getInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new BY2012HTDev();
                }
            }

            return instance;
        }
        /// <summary>
        /// Clears every buffer, the part list and the device parameters, and sets the vendor and
        /// product ids that Connect searches for. Because it also clears project, Attach has to be
        /// called after Connect.
        /// </summary>
        public virtual void Init()
        {
            m_byteArrRead.Clear();
            m_byteArrData.Clear();
            m_byteArrSend.Clear();
            PartList.Clear();
            _isConnected = false;
            project = null;
            DevParam.Init();

            DevVid = 0x0680;
            DevPid = 0x0111;

            DeviceMode = "BY2012HT/S";
        }

        /// <summary>
        /// Runs Init, takes the first device matching DevVid and DevPid, and opens it. The
        /// connection counts as made only after the serial-number command succeeds. On failure,
        /// m_strUSbstatus records whether no device was found or opening failed.
        /// </summary>
        public bool Connect()
        {
            Init();
            String strDevPath;
            if ( EnumDevices(DevVid, DevPid, out strDevPath) > 0)
            {
                Boolean bRes = OpenDevice(strDevPath);

                if (bRes)
                {
                    string productID=null;
                    // A device that opens but does not answer the serial-number query returns
                    // false, leaves _isConnected false and leaves the status text unchanged.
                    if(!ReadProdutSn(ref productID))
                    {
                       CloseDevice();
                       return false;
                    }
                    else
                    {
                        // Writes the field rather than the property, because the property setter
                        // only reports disconnection. The success message is shown on the next
                        // lines instead.
                        _isConnected = true;
                        m_strUSbstatus = string.Format("设备序列号 = {0}", productID);
                        HTSN = productID;
                        UpdateConnectState("已连接　回弹仪序列号 = " + productID);
                        ShowTip("联机成功", m_strUSbstatus, true);                        
                        return true;
                    }
                }
                else
                {
                    m_strUSbstatus = "连接设备失败！";
                }
            }
            else
            {
                m_strUSbstatus = "没有发现设备，请检查USB接口！";
            }
            return false;
        }

        /// <summary>
        /// Does nothing when not connected. Otherwise it closes the handle and then fires the
        /// disconnection callbacks through the property.
        /// </summary>
        public void DisConnect()
        {
            if (_isConnected)
            {
                CloseDevice();
                IsConnected = false;
            }
        }

        /// <summary>
        /// Rebuilds PartList from the device. It first asks for the part count, then queries ID and
        /// test time for indexes 0 to count-1 one at a time. If the count query fails, the list
        /// stays empty and a tip is shown.
        /// </summary>
        public void ImportPartParams()
        {
            PartList.Clear();
            ushort count = 0;
            if(!GetPartCount(ref count))
            {
                ShowTip("请求构件信息失败!", "", true);
                return;
            }
            for (int i = 0; i < count; i++)
            {
                PART_PARAM param = new PART_PARAM();
                param.Init();
                param.nIndex = i;
                GetPartID((ushort)i, ref param.ID, ref param.testTime);
                PartList.Add(param);
            }
        }

        /// <summary>
        /// Performs one request and reply exchange over the shared buffers. It writes all of
        /// m_byteArrSend, then reads 65 bytes into m_byteArrRead. Callers parse m_byteArrRead only
        /// after this returns true.
        /// </summary>
        private Boolean SendCommand(Byte cmd)
        {
            uint nBytesWrite = 0;
            uint nBytesRead = 0;
            if (WriteDevice(m_byteArrSend, m_byteArrSend.Count, ref nBytesWrite))
            {
                m_byteArrRead.Clear();
                if (ReadDevice(m_byteArrRead, 65, ref nBytesRead))
                {
                    // The reply must echo the command code at index 1. A reply to any other
                    // command counts as failure even when the read itself succeeded.
                    if (m_byteArrRead[1] == cmd)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // 设置系统时间
        public Boolean SetTime(DateTime tm)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x01;

            // The device clock is kept in UTC seconds since the Unix epoch. GetDeviceTime reverses
            // this conversion and returns local time.
            tm = tm.ToUniversalTime() ;     
   
            // Subtracting the epoch from the UTC value gives whole seconds after the cast
            // truncates the fraction. For example, one day after the epoch is 86400 = 0x00015180,
            // sent as 80 51 01 00 in buf[2..5].
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
            double seconds = (double)(tm - startTime).TotalSeconds;
            uint timestame = (uint)seconds;

            Byte[] arrayTmp = new Byte[4];         
            arrayTmp = BitConverter.GetBytes(timestame);
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x01))
                return true;

            return false;
        }
        /// <summary>
        /// Reads the 4-byte little-endian seconds count at reply index 2, adds it to the epoch and
        /// converts the result to local time. This matches the UTC encoding that SetTime writes.
        /// </summary>
        public Boolean GetDeviceTime(ref DateTime tm)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x21;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x21))
            {
                UInt32 timestamp = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 2);

                double seconds = Convert.ToDouble(timestamp);
                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
                tm = startTime.AddSeconds(seconds);
                tm = tm.ToLocalTime();
                return true;
            }

            return false;
        }
        // 设置测区数量
        public Boolean SetTestAreaCount(ushort AreaCount)
        {
            // Sends the count little-endian in buf[2..3]. GetTestAreaCount reads it back from the
            // same reply offsets with command 0x03.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];

            buf[0] = 0x01;
            buf[1] = 0x02;

            Byte[] arrayTmp = new Byte[2];
            arrayTmp = BitConverter.GetBytes(AreaCount);
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x02))
                return true;

            return false;
        }
        public Boolean GetTestAreaCount(ref UInt16 AreaCount)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x03;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x03))
            {
                AreaCount = BitConverter.ToUInt16(m_byteArrRead.ToArray(), 2);               
                return true;
            }

            return false;
        }
        // 设置背光亮度
        public Boolean SetBklBrightness(Byte ucValue)
        {
            // The brightness is a single byte at buf[2]. GetBklBrightness returns it from reply
            // index 2 with command 0x05.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x04;
            buf[2] = ucValue;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x04))
                return true;

            return false;
        }
        public bool GetBklBrightness(ref byte ucValue)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x05;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x05))
            {
                ucValue = m_byteArrRead[2];
                return true;
            }

            return false;
        }
        // 设置背光超时时间
        public Boolean SetBklTimeout(Int16 ucValue)
        {
            // Sends the timeout as two little-endian bytes at buf[2..3] under command 0x09. The
            // matching query uses 0x0a.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x09;

            Byte[] arrayTmp = new Byte[2];
            arrayTmp = BitConverter.GetBytes(ucValue);
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x09))
                return true;

            return false;
        }
        public bool GetBklTimeout(ref Int16 ucValue)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x0a;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x0a))
            {
                ucValue = BitConverter.ToInt16(m_byteArrRead.ToArray(), 2);
                return true;
            }

            return false;
        }
        // 设置测定后删除上一个回弹值是否可以删除
        public Boolean SetAllowedToDelLastValue(Boolean bAllow)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x18;
            // Convert.ToByte maps true to 1 and false to 0.
            buf[2] = Convert.ToByte(bAllow);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x18))
                return true;

            return false;
        }
        public Boolean IsAllowedToDelLastValue(ref Boolean bAllow)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x19;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x19))
            {
                // Convert.ToBoolean treats any nonzero reply byte as true.
                bAllow = Convert.ToBoolean(m_byteArrRead[2]);
                return true;
            }

            return false;
        }
        // 设置回弹值有效范围
        public Boolean SetReboundValueRange(Byte ucMin, Byte ucMax)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x1a;
            // The minimum goes in buf[2] and the maximum in buf[3]. GetReboundValueRange reads
            // them from the same reply indexes.
            buf[2] = ucMin;
            buf[3] = ucMax;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x1a))
                return true;

            return false;
        }
        public Boolean GetReboundValueRange(ref Byte ucMin, ref Byte ucMax)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x1b;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x1b))
            {
                ucMin = m_byteArrRead[2];
                ucMax = m_byteArrRead[3];
                return true;
            }

            return false;
        }
        // 设置测区范围
        public Boolean SetTestAreaRange(Int16 ucMin, Int16 ucMax)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x1c;

            Byte[] arrayTmp = new Byte[4];
            // Packs max into the high word and min into the low word. For example, min 1 and max
            // 200 give 0x00C80001, sent as 01 00 C8 00, so min sits in buf[2..3] and max in
            // buf[4..5].
            int _tmp = (ucMax << 16) + ucMin;
            arrayTmp = BitConverter.GetBytes(_tmp);

            arrayTmp.CopyTo(buf, 2);
            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x1c))
                return true;

            return false;
        }
        public Boolean GetTestAreaRange(ref Int16 ucMin, ref Int16 ucMax)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x1d;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x1d))
            {
                // Rebuilds both 16-bit values little-endian from reply bytes 2 and 3 and bytes 4
                // and 5, matching the packing used by SetTestAreaRange.
                ucMin = (Int16)((m_byteArrRead[3] << 8) + m_byteArrRead[2]);
                ucMax = (Int16)((m_byteArrRead[5] << 8) + m_byteArrRead[4]);
                return true;
            }

            return false;
        }
        // 设置休眠超时时间
        public Boolean SetSleepTimeout(UInt16 wValue)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            // The sleep timeout is written with command 0x24 and read with 0x23, so the two codes
            // must not be swapped.
            buf[1] = 0x24;

            Byte[] arrayTmp = new Byte[2];
            arrayTmp = BitConverter.GetBytes(wValue);
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x24))
                return true;

            return false;
        }
        public Boolean GetSleepTimeout(ref UInt16 wValue)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x23;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x23))
            {
                wValue = BitConverter.ToUInt16(m_byteArrRead.ToArray(), 2);
                return true;
            }

            return false;
        }
        // 设置关机超时时间
        public Boolean SetPowerOffTimeout(UInt16 wMin)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            // The power-off timeout is written with command 0x2e and read with 0x2d.
            buf[1] = 0x2e;

            Byte[] arrayTmp = new Byte[2];
            arrayTmp = BitConverter.GetBytes(wMin);

            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x2e))
                return true;

            return false;
        }
        public Boolean GetPowerOffTimeout(ref UInt16 wMin)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x2d;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x2d))
            {
                wMin = BitConverter.ToUInt16(m_byteArrRead.ToArray(), 2);
                return true;
            }

            return false;
        }
        // 用户参数
        public Boolean SetUserParam(DEVICE_PARAM DevInfo)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x3a;

            // Copies the struct through unmanaged memory to get its raw 16-byte layout. The
            // temporary block is freed once the bytes are in the managed array.
            int size = Marshal.SizeOf(DevInfo);
            Byte[] byteArray = new Byte[size];
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(DevInfo, structPtr, false);
            Marshal.Copy(structPtr, byteArray, 0, size);
            Marshal.FreeHGlobal(structPtr);

            // The block occupies buf[2..17], matching the offset GetUserParam reads from.
            byteArray.CopyTo(buf, 2);
            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x3a))
                return true;

            return false;
        }
        public Boolean GetUserParam(ref DEVICE_PARAM DevInfo)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x39;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x39))
            {
                int size = Marshal.SizeOf(typeof(DEVICE_PARAM));
                // Refuses to parse when the reply has fewer bytes than the struct size.
                if (size > m_byteArrRead.Count)
                {
                    return false;
                }

                IntPtr structPtr = Marshal.AllocHGlobal(size);
                // Copies size bytes from reply index 2 into the unmanaged block. PtrToStructure
                // then builds the struct from them, so the block can be freed afterwards.
                Marshal.Copy(m_byteArrRead.ToArray(), 2, structPtr, size);
                object obj1 = Marshal.PtrToStructure(structPtr, typeof(DEVICE_PARAM));
                DevInfo = (DEVICE_PARAM)obj1;
                Marshal.FreeHGlobal(structPtr);
                return true;
            }

            return false;
        }
        // 参数重置
        public Boolean ResetParam()
        {
            // Sends command 0x22 with no arguments, and success means only that the device echoed
            // it.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x22;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x22))
                return true;

            return false;
        }
        // 进入固件升级模式
        public Boolean SwitchToFwUpgradeMode()
        {
            // Sends command 0x06 with no arguments. The method returns as soon as the echo
            // arrives.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x06;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x06))
                return true;

            return false;
        }
        // 获取当前固件版本号，作为升级判断依据
        public Boolean GetVersion(ref UInt32 dwVersion)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x07;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x07))
            {
                // The version is the 4-byte little-endian value at reply index 2, returned
                // unchanged.
                dwVersion = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 2);
                return true;
            }

            return false;
        }
        // 读取产品序列号
        private Boolean ReadProdutSn(ref string SN)
        {
            // Builds a 12-character serial number: three characters from reply bytes 2 to 4, a
            // dash, six digits from a 24-bit number, and two characters from bytes 8 and 9.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x08;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x08))
            {
                SN = null;
                char[] _tmp = new char[12];             

                _tmp[0] = Convert.ToChar(m_byteArrRead[2]);
                _tmp[1] = Convert.ToChar(m_byteArrRead[3]);
                _tmp[2] = Convert.ToChar(m_byteArrRead[4]);
                _tmp[3] = '-';

                int _val = 0;
                // Assembles bytes 5, 6 and 7 as a little-endian 24-bit value. For example, 39 30
                // 00 gives 0x3039 = 12345.
                _val |= ((int)m_byteArrRead[5]) & 0xff;
                _val |= (((int)m_byteArrRead[6]) << 8) & 0xff00;
                _val |= (((int)m_byteArrRead[7]) << 16) & 0xff0000;
                // D6 pads to six digits, so 12345 becomes 012345. Only the first six characters
                // are copied, and a value of seven or eight digits would throw when the string is
                // shorter, never longer, than expected.
                string str = string.Format("{0:D6}", _val);
                _tmp[4] = str[0];
                _tmp[5] = str[1];
                _tmp[6] = str[2];
                _tmp[7] = str[3];
                _tmp[8] = str[4];
                _tmp[9] = str[5];

                _tmp[10] = Convert.ToChar(m_byteArrRead[8]);
                _tmp[11] = Convert.ToChar(m_byteArrRead[9]);

                SN = new string(_tmp);
                return true;
            }
            return false;
        }
        // 回弹值碎片整理操作
        public Boolean Defrag()
        {
            // Sends command 0x11 only. The status flag is read separately with command 0x12 in
            // IsDefragCompleted.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x11;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x11))
                return true;

            return false;
        }
        public Boolean IsDefragCompleted(ref Boolean bCompleted)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x12;
            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x12))
            {
                bCompleted = Convert.ToBoolean(m_byteArrRead[2]);
                return true;
            }

            return false;
        }
        // 格式化
        public Boolean Format()
        {
            // Sends command 0x13 only. Its status flag comes back through command 0x14 in
            // IsFormatCompleted.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x13;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x13))
                return true;

            return false;
        }
        public Boolean IsFormatCompleted(ref Boolean bCompleted)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x14;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x14))
            {
                bCompleted = Convert.ToBoolean(m_byteArrRead[2]);
                return true;
            }

            return false;
        }
        public Boolean IsNeedDefrag(ref Boolean bNeed)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x15;

            m_byteArrSend.AddRange(buf);
            // Reply byte 2 becomes the flag, and any nonzero value counts as true.
            if (SendCommand(0x15))
            {
                bNeed = Convert.ToBoolean(m_byteArrRead[2]);
                return true;
            }

            return false;
        }
        // 重新启动设备
        public Boolean RebootDevice()
        {
            // Sends command 0x25 with no arguments. The open handle and _isConnected are left as
            // they are.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x25;

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x25))
                return true;

            return false;
        }
        // 总检测次数
        public Boolean GetTotalHitTimes(ref uint dwTimes)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];

            buf[0] = 0x01;
            buf[1] = 0x0b;
            m_byteArrSend.AddRange(buf);

            if (SendCommand(0x0b))
            {

                // A 4-byte little-endian counter at reply index 2.
                dwTimes = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 2);
                return true;
            }
            return false;
        }

        // 总检测时间(min)
        public Boolean GetTotalRunTime(ref uint dwMinutes)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];

            buf[0] = 0x01;
            buf[1] = 0x1f;

            m_byteArrSend.AddRange(buf);

            if (SendCommand(0x1F))
            {
                // A 4-byte little-endian minute total at reply index 2.
                dwMinutes = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 2);
                return true;
            }
            return false;
        }

        // 总检测构件数
        public Boolean GetTotalPartNum(ref uint dwNum)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];

            buf[0] = 0x01;
            buf[1] = 0x20;
            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x20))
            {
                dwNum = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 2);
                return true;
            }
            return false;
        }

        // 获取构件数量
        public Boolean GetPartCount(ref ushort wCount)
        {
            // Queries the device for its number of stored parts. The parameterless overload
            // instead returns the size of the cached PartList.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];

            buf[0] = 0x01;
            buf[1] = 0x0c;
            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x0c))
            {
                wCount = BitConverter.ToUInt16(m_byteArrRead.ToArray(), 2);
                return true;
            }
            return false;
        }

        // 获取ID和时间
        public Boolean GetPartID(UInt16 wIndex, ref uint dwID, ref DateTime tm)
        {
            // Addresses a part by its position, sent as 2 bytes at buf[2..3]. The reply holds the
            // 4-byte part ID at index 2 and the UTC seconds of its test time at index 6.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x0d;

            byte[] arrayTmp = new Byte[2];
            arrayTmp = BitConverter.GetBytes(wIndex);
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x0D))
            {
                dwID = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 2);

                UInt32 timestamp = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 6);

                double seconds = Convert.ToDouble(timestamp);
                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
                tm = startTime.AddSeconds(seconds);
                tm = tm.ToLocalTime();

                return true;
            }
            return false;
        }
        // 获取构件测试点数量
        private Boolean GetPartTestPointCount(uint dwID, ref ushort wCount)
        {
            // Unlike GetPartID, this command addresses the part by its ID in buf[2..5]. The reply
            // gives a 2-byte count of stored readings.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x0e;

            byte[] arrayTmp = new Byte[4];
            arrayTmp = BitConverter.GetBytes(dwID);
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x0E))
            {
                wCount = BitConverter.ToUInt16(m_byteArrRead.ToArray(), 2);
                return true;
            }
            return false;
        }
        // 获取ID对应的测试点数据
        public Boolean GetPartTestPointData( uint dwID, UInt16 wStart)
        {
            // Requests readings of part dwID starting at reading number wStart. It appends reply
            // bytes 2 to 62 to m_byteArrData without clearing it, so ImportPart must clear that
            // buffer before the first chunk.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];

            buf[0] = 0x01;
            buf[1] = 0x0f;

            byte[] arrayTmp = new Byte[4];
            arrayTmp = BitConverter.GetBytes(dwID);
            arrayTmp.CopyTo(buf, 2);

            byte[] arrayTmp2 = new Byte[2];
            arrayTmp2 = BitConverter.GetBytes(wStart);
            arrayTmp2.CopyTo(buf, 6);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x0F))
            {
                // Always copies 61 bytes, even for the final chunk. Bytes beyond the part's
                // reading count are stored but ImportPart never uses them.
                for (int j = 0; j < 61; j++)
                {
                    byte _tmp =  m_byteArrRead[j + 2];
                    m_byteArrData.Add(_tmp);
                }
                return true;
            }
            return false;
        }
        // 删除构件
        public Boolean DeletePart(uint dwID, ref Boolean bDeleteSuccessful)
        {
            // Addresses the part by ID in buf[2..5]. The returned flag is the logical negation of
            // reply byte 2, so a zero byte yields true.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x10;

            byte[] arrayTmp = new Byte[4];
            arrayTmp = BitConverter.GetBytes(dwID);
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (SendCommand(0x10))
            {
                bDeleteSuccessful = Convert.ToBoolean(m_byteArrRead[2]);
                bDeleteSuccessful = !bDeleteSuccessful;
                return true;
            }
            return false;
        }

        public Boolean DelAllPart()
        {
            // Deletes every stored part. If the count query fails, partCount stays 0 and the
            // method returns true without deleting anything.
            UInt16 partCount = 0;
            Boolean bDeleteSuccessful = false;
            GetPartCount(ref partCount);          
           
            // Gathers all IDs before any deletion, so every index-based GetPartID query runs
            // against the list as it stood.
            List<UInt32> list = new List<uint>();
            for (UInt16 i = 0; i < partCount; i++)
            {
                DateTime tm = DateTime.Now;
                UInt32 partId = 0;
                GetPartID(i, ref partId, ref tm);
                list.Add(partId);                    
            }                             

            for (int i = 0; i < list.Count; i++)
            {
                bDeleteSuccessful = false;
                DeletePart(list[i], ref bDeleteSuccessful);
                // Stops at the first part whose flag comes back false and returns false. Parts
                // deleted before that point stay deleted.
                if (!bDeleteSuccessful)
                    return false;
            }
            return true;
        }
        // 获取每个测区的测点数
        public Boolean GetTestPointCountPerTestArea(ref byte ucTestPointCount)
        {
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];

            buf[0] = 0x01;
            buf[1] = 0x17;
            m_byteArrSend.AddRange(buf);

            if (SendCommand(0x17))
            {
                // A single byte at reply index 2.
                ucTestPointCount = m_byteArrRead[2];
                return true;
            }
            return false;
        }

        public int GetPartCount()
        {
            return PartList.Count;
        }

        /// <summary>
        /// An index outside the list returns a default entry with ID 9999, which callers can test
        /// for.
        /// </summary>
        public PART_PARAM GetPartParamAt(int nIndex)
        {
            PART_PARAM _tmp = new PART_PARAM();
            _tmp.ID = 9999;
            if (nIndex < 0 || nIndex > PartList.Count - 1)
                return _tmp;
            else
                return PartList[nIndex];
        }

        public void SetPartParam(int nIndex, Boolean IsSel)
        {
            if (nIndex < 0 || nIndex > PartList.Count - 1)
                return;
            // List indexing returns a copy of the struct, so the entry has to be copied, changed
            // and stored back. Otherwise the selection change would be lost.
            PART_PARAM _tmp = PartList[nIndex];
            _tmp.IsSelected = IsSel;
            PartList[nIndex] = _tmp;
        }

        // 与数据模块关联
        public void Attach(CProject project)
        {
            // Must be called after Connect, because Init sets project to null. ImportSelParts
            // needs a non-null project.
            this.project = project;
        }

        /// <summary>
        /// Fetches the reading count, then requests ceil(count/61) chunks starting at 0, 61, 122
        /// and so on. It then groups the readings 16 per area. For example, with count 100 it makes
        /// two requests that collect 122 bytes, builds 6 areas from the first 96 readings, and
        /// assigns the remaining 4 readings to no area.
        /// </summary>
        private Boolean ImportPart(UInt32 ID, CPartData part)
        {
            UInt16 count = 0;
            if (!GetPartTestPointCount(ID, ref count))
                return false;

            m_byteArrData.Clear();
            for (int i = 0; i < Math.Ceiling((double)count / 61); i++)
            {
                if (!GetPartTestPointData(ID, (UInt16)(i * 61)))
                    return false;
            }
            
            int _areaNum = count  / 16;
            part.AreaNum = _areaNum;
            
            int index = 0;
            for (int i = 0; i < _areaNum; i++)
            {
                CAreaData _area = new CAreaData();
                _area.AreaName = string.Format("测区{0}", i + 1);
                for (int j = 0; j < 16; j++)
                    _area.SetRebondDataAt(j, m_byteArrData[index++]);

                part.AddArea(_area);
            }
            return true;             
        }

        /// <summary>
        /// Imports every selected cached entry into the attached project as a new part, reporting
        /// each failure and then a total. The entries must come from ImportPartParams, and with no
        /// selected entries the total reads 0.
        /// </summary>
        public void ImportSelParts()
        {
            if (PartList.Count < 1)
                return;

            Boolean bSuccess = false;
            int importCnt = 0;
            for (int i = 0; i < PartList.Count; i++)
            {
                if (!PartList[i].IsSelected)
                    continue;

                CPartData part = new CPartData();
                // D3 pads the ID to three digits, so ID 7 becomes 007. With PartNameSet, the
                // serial number and a dash come before it.
                string partName = string.Format("构件:{0:D3}", PartList[i].ID);
                if (PartNameSet)
                {
                    partName = string.Format("构件:{0}-{1:D3}", HTSN,PartList[i].ID);
                }

                part.PartName = partName;
                part.TestTime = PartList[i].testTime;
                part.PartStatus = PartState.UnKnown; 
                part.SetStrings((int)BASIC_INFO_STRING.STR07_Mode, DeviceMode);
                part.SetStrings((int)BASIC_INFO_STRING.STR06_SN, HTSN);
                // The angle and dry/wet fields are filled with the fixed text "80" for every
                // imported part.
                part.SetStrings((int)BASIC_INFO_STRING.STR08_Angle, "80");
                part.SetStrings((int)BASIC_INFO_STRING.STR09_DryWet, "80");
                // The pour time is set to 28 days before the test time.
                part.PourTime = PartList[i].testTime.AddDays(-28);

                bSuccess = ImportPart(PartList[i].ID, part);

                if (bSuccess)
                {
                    // Only parts whose readings were all fetched are added. A part that fails
                    // partway is dropped.
                    project.AddPart(part, false);
                    importCnt++;
                }
                else
                {
                    ShowTip(string.Format("导入构件：{0}失败",PartList[i].ID), "", true);
                }
            }

            ShowTip("导入构件", string.Format("导入检测数据成功,总共导入{0}个构件", importCnt), true);
        }

        /// <summary>
        /// Sends a delete for each selected entry and reports the outcome. PartList is not changed,
        /// so ImportPartParams must run again to show the device's new state.
        /// </summary>
        public void DelSelParts()
        {
            if (PartList.Count < 1)
                return;

            int numberToDel = 0;
            int delSuccess = 0;
            for (int i = 0; i < PartList.Count; i++)
            {
                if (!PartList[i].IsSelected)
                    continue;
                numberToDel++;
                Boolean bFailed = false;
                // bFailed receives the flag that DeletePart sets to true for a zero reply byte,
                // and each true value adds to delSuccess.
                DeletePart(PartList[i].ID, ref bFailed);
                if (bFailed)
                    delSuccess++;
            }

            // Compares the count of true flags with the number of selected entries. Any difference
            // is reported as that many failures.
            if (delSuccess == numberToDel)
                ShowTip("删除成功", string.Format("总共删除{0}个构件", numberToDel), true);
            else
                ShowTip("删除失败", string.Format("总共{0}个构件删除失败", (numberToDel - delSuccess)), true);
        }


        ///
        /// 设置曲线参数
        ///
        public void sendProgramCurve(Int16 wMinReboundValue, Int16 wMaxReboundValue, Int16 wReboundStep, Int16 wCurveDataSize)
        {
            // Packs the curve header with Decompose into buf[2..17] under command 0x44. Unlike the
            // other commands, failure throws rather than returning false.
            PROGRAMCURVE curve = new PROGRAMCURVE();
            curve.wMinReboundValue = wMinReboundValue;
            curve.wMaxReboundValue = wMaxReboundValue;
            curve.wReboundStep = wReboundStep;
            curve.wCurveDataSize = wCurveDataSize;

            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x44;

            Byte[] arrayTmp = curve.Decompose();
            arrayTmp.CopyTo(buf, 2);

            m_byteArrSend.AddRange(buf);
            if (!SendCommand(0x44))
            {
                throw new Exception("写曲线信息发生错误！");
            }
        }

        ///
        /// 向设备发送数据
        ///
        public void sendCurveData(byte length, byte[] data)
        {
            // Sends one packet of curve points with the length byte at buf[2] and the data from
            // buf[3]. Data longer than 61 bytes makes CopyTo throw ArgumentException, and an
            // exchange failure also throws.
            m_byteArrSend.Clear();
            byte[] buf = new Byte[64];
            buf[0] = 0x01;
            buf[1] = 0x45;
            buf[2] = length; 
            data.CopyTo(buf,3);
            
            m_byteArrSend.AddRange(buf);

            if (!SendCommand(0x45))
            {
                throw new Exception("写曲线数据发生错误！");
            }
        }

        //注册通知 USB连接消息
        public void RegisterToWindow( IntPtr hWndToRecieveNotification)
        {
            // Passes the window handle to the base class so the window is told about USB device
            // arrival and removal.
            RegisterUsbHidDeviceNotificationToWindow(hWndToRecieveNotification);
        }        
    }

    /// <summary>
    /// Variant of the same device that differs only in product id and model text. All protocol
    /// methods are inherited unchanged.
    /// </summary>
    public class BY2012HTDevSC : BY2012HTDev
    {
        /// <summary>
        /// A separate singleton from the base class, with its own lock. The two getInstance methods
        /// return two independent objects with separate buffers.
        /// </summary>
        private static volatile BY2012HTDevSC instance;
        protected BY2012HTDevSC()
        {
            
        }
        // Lock synchronization object
        private static object syncRoot = new Object();
        public static BY2012HTDevSC getInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new BY2012HTDevSC();
                }
            }

            return instance;
        }
        /// <summary>
        /// Repeats the base reset but searches for product id 0x0112 and sets its own model text.
        /// Any step added to the base Init must be added here as well.
        /// </summary>
        public override void Init()
        {
            m_byteArrRead.Clear();
            m_byteArrData.Clear();
            m_byteArrSend.Clear();
            PartList.Clear();
            _isConnected = false;
            project = null;
            DevParam.Init();

            DevVid = 0x0680;
            DevPid = 0x0112;

            DeviceMode = "BY-HT225/SC";
        }
    }

}
