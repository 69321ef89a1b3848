/*
 * Drives a rebound-hammer tester over one serial port as a process-wide singleton. Commands go out
 * as frames that start with 0x55. Replies arrive through the SerialPort DataReceived event and are
 * fed into the RcvAnalyze state machine, while a System.Timers.Timer supplies reply timeouts,
 * resends and the pause between a transfer header and its payload. Received blocks land in
 * m_byteArrData and m_nOperationMark routes them to the settings, statistics, part or curve
 * parsers. Settings and curves travel the other way: the host asks to write, the instrument
 * answers ready, then a length header and a checksummed payload follow. The caller's thread, the
 * serial event thread and the timer thread all read and write the same fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Runtime;
using System.Timers;
using DataModule;
namespace DeviceModule
{
    /// <summary>
    /// Only one instance exists, obtained through getInstance. Call Init and Attach, then Connect
    /// or AskSN, before the import and setting commands. ImportProject adds parts to the attached
    /// project, and the settings accessors index into m_byteArrMacData, which ImportMacSetting
    /// loads.
    /// </summary>
    public class BY2002HTDev
    {
        /// <summary>
        /// Hex text of the serial-number reply, set in Comm_Data_OK; ImportProject copies it into
        /// every part and, with PartNameSet, into the part name.
        /// </summary>
        public string HTSN { get; set; }
        /// <summary>
        /// Set true after a part import in Comm_Data2_OK and reset by Init; nothing in this class
        /// reads it.
        /// </summary>
        public bool IsImportData { get; set; }
        /// <summary>
        /// The setter has side effects only when the value goes false: it stops the shared timer
        /// and reports the disconnected text. Connect writes the backing field directly, so a
        /// successful scan raises no status callback.
        /// </summary>
        public bool IsConnected 
        { 
            get { return _isConnected; } 
            set 
            {
                _isConnected = value;
                if (!_isConnected)
                {
                    timer.Stop();
                    UpdateConnectState("未连接");
                }
            } 
        }
        /// <summary>
        /// When true, ImportProject puts the serial number into part names, giving
        /// 构件:&lt;HTSN&gt;-007 instead of 构件:007.
        /// </summary>
        public bool PartNameSet
        {
            get { return _partnameset; }
            set { _partnameset = value; }
        }

        /// <summary>
        /// True once a settings block has passed the marker and checksum checks in ImportMacInfo();
        /// the public byte-array overload does not set it.
        /// </summary>
        public bool IsLoad
        {
            get { return _isLoad; }
            set { _isLoad = value; }
        }

        #region 仪器状态导入
        /// <summary>
        /// Appends raw bytes to the settings block without clearing it or checking marker or
        /// checksum, so calling it twice concatenates both arrays; Init empties the block first.
        /// </summary>
        public void ImportMacInfo(byte[] arrData)
        {
            m_byteArrMacData.AddRange(arrData);
        }
        /// <summary>
        /// Validates the block just received in m_byteArrData. The first byte must be 0x55, and the
        /// last byte must equal the byte-wrapped sum of bytes 3 through the second last. Only then
        /// does it replace m_byteArrMacData, mark settings loaded and notify the host.
        /// GetMacExportData writes the same checksum before the block is sent back.
        /// </summary>
        private bool ImportMacInfo()
        {
            int nCount = m_byteArrData.Count;
            // An empty block fails quietly, with no message shown.
            if (nCount <= 0) return false;
            if (m_byteArrData[0] != 0x55)
            {
                ShowTip("仪器状态信息导入错误：无效标记！", "", true);
                return false;
            }
            byte SumChk = 0;
            // The sum is kept in a byte, so it wraps modulo 256: bytes 0x80 and 0x90 add to 0x110
            // and leave 0x10.
            for (int i = 3; i < nCount - 1; i++) SumChk += m_byteArrData[i];
            if (SumChk != m_byteArrData[nCount - 1])
            {
                ShowTip("仪器状态信息导入错误：状态信息校验和错误！\n您必须对仪器状态重新进行设定！", "", true);
                return false;
            }
            m_byteArrMacData.Clear();
            m_byteArrMacData.AddRange(m_byteArrData);
            _isLoad = true;
            if (UpdateInfor != null)
            {
                UpdateInfor();
            }
            return true;
        }
        /// <summary>
        /// Reads one settings byte; an index outside the block, including any index before a block
        /// is loaded, yields 0. Index 12 is stored 4 lower than it is shown: a stored 250 reads as
        /// 254, and a stored 253 gives 257, masked to 1.
        /// </summary>
        public int GetMacInfo(int nIndex)
        {
            if ((nIndex < 0) || (nIndex > m_byteArrMacData.Count - 1)) return 0;
            int nVal = m_byteArrMacData[nIndex];
            if (nIndex == 12)
            {
                nVal += 4;
                nVal &= 0xFF;
            }
            return nVal;
        }
        /// <summary>
        /// Writes one settings byte after checking it per index; an index outside the block is
        /// ignored. Most invalid values are replaced by a fixed default rather than the nearest
        /// bound, so index 13 set to 90 becomes 35, while index 3 alone clamps to 1..80. Indexes
        /// without a case are stored truncated to a byte, so 300 becomes 44.
        /// </summary>
        public void SetMacInfo(int nIndex, int nVal)
        {
            if ((nIndex < 0) || (nIndex > m_byteArrMacData.Count - 1)) return;
            switch (nIndex)
            {
                case 3:
                    if (nVal < 1) nVal = 1;
                    if (nVal > 80) nVal = 80;
                    break;
                case 6:
                    if ((nVal != 1) && (nVal != 3)) nVal = 1;
                    break;
                case 8:
                    // Zero is kept; values from 1 to 4 and anything above 60 become 5.
                    if ((nVal > 60) || ((nVal > 0) && (nVal < 5))) nVal = 5;
                    break;
                case 9:
                    // Zero is kept; values from 1 to 7 and anything above 99 become 8.
                    if ((nVal > 99) || ((nVal > 0) && (nVal < 8))) nVal = 8;
                    break;
                case 10:
                    if ((nVal > 10) || (nVal < 3)) nVal = 3;
                    break;
                case 12:
                    // Inverse of the offset in GetMacInfo: setting 1 gives -3, which the byte cast
                    // stores as 253, and GetMacInfo reads that back as 1.
                    nVal -= 4;
                    break;
                case 13:
                    if ((nVal > 80) || (nVal < 35)) nVal = 35;
                    break;
                case 14:
                    if ((nVal > 50) || (nVal < 15)) nVal = 15;
                    break;
                case 15:
                    if ((nVal > 80) || (nVal < 15)) nVal = 15;
                    break;
                case 16:
                    if ((nVal > 10) || (nVal < 1)) nVal = 1;
                    break;
                case 18:
                    if ((nVal > 3) || (nVal < 0)) nVal = 0;
                    break;
                case 21:
                    if ((nVal > 9) || (nVal < 0)) nVal = 3;
                    break;
                case 22:
                    if ((nVal > 2) || (nVal < 0)) nVal = 0;
                    break;
                case 23:
                    if ((nVal > 5) || (nVal < 0)) nVal = 3;
                    break;
                case 24:
                    if ((nVal > 7) || (nVal < 5)) nVal = 5;
                    break;
                case 25:
                    if ((nVal > 2) || (nVal < 0)) nVal = 0;
                    break;
                case 26:
                    if ((nVal > 2) || (nVal < 0)) nVal = 2;
                    break;
            }
            m_byteArrMacData[nIndex] = (byte)nVal;
        }
        /// <summary>
        /// Reads single flag bits of settings byte 7 as 0 or 1, with indexes 0 to 4 mapping to
        /// masks 0x02, 0x08, 0x20, 0x80 and 0x10; any other index returns the whole byte. Byte 7 is
        /// read before the index is looked at, so a settings block must be loaded.
        /// </summary>
        public int GetMacInfo2(int nIndex)
        {
            byte nVal = m_byteArrMacData[7];
            switch (nIndex)
            {
                case 0:
                    if ((nVal & 0x02) != 0) return 1;
                    return 0;
                case 1:
                    if ((nVal & 0x08) != 0) return 1;
                    return 0;
                case 2:
                    if ((nVal & 0x20) != 0) return 1;
                    return 0;
                case 3:
                    if ((nVal & 0x80) != 0) return 1;
                    return 0;
                case 4:
                    if ((nVal & 0x10) != 0) return 1;
                    return 0;
                default:
                    return nVal;
            }
        }
        /// <summary>
        /// Sets or clears the bit of byte 7 that GetMacInfo2 reads for the same index. Any positive
        /// value sets it and zero or a negative value clears it; an unknown index writes the byte
        /// back unchanged.
        /// </summary>
        public void SetMacInfo2(int nIndex, int nVal)
        {
            byte nVal1 = m_byteArrMacData[7];
            switch (nIndex)
            {
                case 0:
                    if (nVal > 0) nVal1 |= 0x02;
                    else nVal1 &= 0xfd;
                    break;
                case 1:
                    if (nVal > 0) nVal1 |= 0x08;
                    else nVal1 &= 0xf7;
                    break;
                case 2:
                    if (nVal > 0) nVal1 |= 0x20;
                    else nVal1 &= 0xdf;
                    break;
                case 3:
                    if (nVal > 0) nVal1 |= 0x80;
                    else nVal1 &= 0x7f;
                    break;
                case 4:
                    if (nVal > 0) nVal1 |= 0x10;
                    else nVal1 &= 0xef;
                    break;
            }
            m_byteArrMacData[7] = nVal1;
        }
        /// <summary>
        /// Decodes settings byte 11. Index 0 is the two low bits (0 to 3), index 1 is bit 0x80 as 0
        /// or 1, and index 2 returns the masked bit itself, so 0 or 64 rather than 0 or 1.
        /// </summary>
        public int GetMacInfo3(int nIndex)
        {
            byte nVal = m_byteArrMacData[11];
            switch (nIndex)
            {
                case 0:
                    return (nVal & 0x03);
                case 1:
                    if ((nVal & 0x80) != 0) return 1;
                    return 0;
                case 2:
                    return (nVal & 0x40);
                default:
                    return nVal;
            }
        }
        public void SetMacInfo3(int nIndex, int nVal)
        {
            byte nVal1 = m_byteArrMacData[11];
            switch (nIndex)
            {
                case 0:
                    // Clears the two low bits, then adds only the low two bits of the value, so 5
                    // is stored as 1 and the upper six bits stay as they were.
                    nVal1 &= 0xfc;
                    nVal1 += (byte)(nVal & 0x03);
                    break;
                case 1:
                    if (nVal > 0) nVal1 |= 0x80;
                    else nVal1 &= 0x7f;
                    break;
                case 2:
                    if (nVal > 0) nVal1 |= 0x40;
                    else nVal1 &= 0xbf;
                    break;
            }
            m_byteArrMacData[11] =nVal1;
        }
        /// <summary>
        /// Decodes settings byte 19. Index 0 is the three low bits. Index 1 is bits 4 and 5 stored
        /// inverted, so byte 0x20 gives field 2 and returns 3-2=1. Other indexes return the whole
        /// byte.
        /// </summary>
        public int GetMacInfo4(int nIndex)
        {
            byte nVal = m_byteArrMacData[19];
            int n1 = 0;
            switch (nIndex)
            {
                case 0:
                    return (nVal & 0x07);
                case 1:
                    nVal >>= 4;
                    n1 = 3 - (nVal & 0x03);
                    return n1;
            }
            return nVal;
        }
        public void SetMacInfo4(int nIndex, int nVal)
        {
            byte nVal1 = m_byteArrMacData[19];
            switch (nIndex)
            {
                case 0:
                    // Values outside 0..7 become 3; only bits 0 to 2 are replaced.
                    if ((nVal > 7) || (nVal < 0)) nVal = 3;
                    nVal1 &= 0xf8;
                    nVal1 += (byte)(nVal & 0x07);
                    break;
                case 1:
                    // Values outside 0..3 become 2. The value is stored as 3 minus itself in bits
                    // 4 and 5, so 1 is written as 2, that is 0x20, matching the inversion in
                    // GetMacInfo4.
                    if ((nVal > 3) || (nVal < 0)) nVal = 2;
                    nVal = 3 - nVal;
                    nVal1 &= 0xcf;
                    nVal1 += (byte)(nVal <<4);
                    break;
            }
            m_byteArrMacData[19] = nVal1;
        }
        /// <summary>
        /// Reads bit 0 of settings byte 20; SetDataApproximate changes only that bit and leaves the
        /// rest of the byte as it was.
        /// </summary>
        public bool IsDataApproximate()
        {
            int nVal = m_byteArrMacData[20];
            if ((nVal & 0x01) != 0) return true;
            else return false;
        }
        public void SetDataApproximate(bool b)
        {
            byte nVal = m_byteArrMacData[20];
            if (b)
            {
                nVal |= 0x01;
            }
            else
            {
                nVal &= 0xfe;
            }
            m_byteArrMacData[20] = nVal;
        }
        #endregion

        #region 仪器统计信息导入
        /// <summary>
        /// True after ImportMacRun accepted a statistics block; the three statistics getters index
        /// into that block and need it loaded.
        /// </summary>
        public bool IsMacRunLoad
        {
            get { return _isMacRunLoad; }
            set { _isMacRunLoad = value; }
        }
        /// <summary>
        /// Accepts the statistics block when its first byte is 0x55. Unlike the settings import, no
        /// checksum or length is checked. It then replaces m_byteArrMacRun and notifies the host.
        /// </summary>
        private bool ImportMacRun()
        {
            int nCount = m_byteArrData.Count;
            if (m_byteArrData[0] != 0x55)
            {
                ShowTip("仪器统计信息导入错误：无效标记！", "", true);
                return false;
            }
            m_byteArrMacRun.Clear();
            m_byteArrMacRun.AddRange(m_byteArrData);
            _isMacRunLoad = true;
            if (UpdateInfor != null)
            {
                UpdateInfor();
            }
            return true;
        }
        /// <summary>
        /// Bytes 1 to 3 form a little-endian 24-bit count: 0x10, 0x27, 0x00 give 0x002710 = 10000
        /// minutes.
        /// </summary>
        public int GetTesterTotalMinutes()
        {
            int nVal = m_byteArrMacRun[3];
            nVal = (nVal << 8) + m_byteArrMacRun[2];
            nVal = (nVal << 8) + m_byteArrMacRun[1];
            return nVal;
        }
        /// <summary>
        /// Bytes 4 and 5 form a little-endian 16-bit count: 0xE8, 0x03 give 1000 parts.
        /// </summary>
        public int GetTotalDetectedParts()
        {
            int nVal = m_byteArrMacRun[5];
            nVal = (nVal << 8) + m_byteArrMacRun[4];
            return nVal;
        }
        /// <summary>
        /// Sensor counters sit in four-byte slots from offset 16; each count is the 24-bit
        /// little-endian value in bytes 1 to 3 of its slot, and byte 0 of the slot is not read.
        /// Sensor 2 uses the slot at 24 and bytes 25 to 27. An index of -1, or any index outside
        /// -1..3, returns the sum of all four counters.
        /// </summary>
        public int GetSensorTestCount(int nSensorIndex)
        {
            if ((nSensorIndex < -1) || (nSensorIndex > 3)) nSensorIndex = -1;
            if (nSensorIndex == -1)
            {
                int nVal = 0;
                for (int j = 0; j < 4; j++)
                {
                    int nPos = (j << 2) + 16;
                    int nVal1 = m_byteArrMacRun[nPos + 3];
                    nVal1 = (nVal1 << 8) + m_byteArrMacRun[nPos + 2];
                    nVal1 = (nVal1 << 8) + m_byteArrMacRun[nPos + 1];
                    nVal += nVal1;
                }
                return nVal;
            }
            int nPos1 = (nSensorIndex << 2) + 16;
            int nVal2 = m_byteArrMacRun[nPos1 + 3];
            nVal2 = (nVal2 << 8) + m_byteArrMacRun[nPos1 + 2];
            nVal2 = (nVal2 << 8) + m_byteArrMacRun[nPos1 + 1];
            return nVal2;
        }
        #endregion

        /// <summary>
        /// Volatile so that the double-checked lock in getInstance does not hand out a partly
        /// constructed instance to another thread.
        /// </summary>
        private static volatile BY2002HTDev instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Serialises the serial event thread and the timer thread around the receive state.
        /// </summary>
        private readonly object m_rcvLock = new object();
        /// <summary>
        /// True only while Connect scans ports; DataReceived ignores its events then, so the scan
        /// can read the replies itself.
        /// </summary>
        private bool IsConnecting = false;
        private bool _isConnected = false;
        private bool _partnameset = false;
        /// <summary>
        /// Selects what OnTimer does when the shared timer fires: resend or give up, send the
        /// payload, or send the transfer header again.
        /// </summary>
        private TimerID timerID;
        /// <summary>
        /// While true, DataReceived buffers raw bytes and defers parsing until 5200 have arrived
        /// or the reply timeout runs out; set by TableImport.
        /// </summary>
        private bool IsReadCurve = false;
        /// <summary>
        /// Set when a curve block is chosen for sending and cleared by the instrument's final OK,
        /// so only that OK reports the curve as written.
        /// </summary>
        private bool IsWriteCurve = false;
        private SerialPort Com;
        private CProject project = null;
        /// <summary>
        /// Holds 0 while receiving the short block that follows a command byte and 1 while
        /// receiving the payload it announced; after the checksum it chooses Comm_Data_OK or
        /// Comm_Data2_OK.
        /// </summary>
        private Int32 m_nDataStep;
        private System.Timers.Timer timer;
        /// <summary>
        /// Progress text built up across one request; most commands reset it and each reply appends
        /// to it.
        /// </summary>
        private String m_strCommStatus;
        /// <summary>
        /// Raw bytes from the port not yet consumed by RcvAnalyze; it persists across events, so a
        /// frame split between two events is joined.
        /// </summary>
        protected List<byte> m_byteArrRead;
        /// <summary>
        /// Data bytes of the block being received, without the header, command and checksum bytes.
        /// </summary>
        protected List<byte> m_byteArrData;
        /// <summary>
        /// Last frame written. ReSendCommand repeats whatever it holds, and the acknowledgement
        /// methods overwrite it.
        /// </summary>
        private List<byte> m_byteArrSend;
        private CmdMark m_nCommandMark;
        /// <summary>
        /// Receive state: WAIT looks for a header byte, CMD takes the command byte, DATA collects
        /// m_nRcvDataSize bytes, and CHKSUM checks the trailing byte.
        /// </summary>
        private RcvMark m_nRcvMark;
        /// <summary>
        /// Header kind of the frame being parsed: 0x55 maps to CALL_HEDER_CODE, 0xAA to
        /// ACK_HEDER_CODE and 0x5A to CALL_REPEAT_CODE.
        /// </summary>
        private CmdHead m_nRcvCode;
        private Int32 m_nWaitTime;
        /// <summary>
        /// Resends left before OnTimer gives up on a reply.
        /// </summary>
        private Int32 m_nRecallCounter;
        private Int32 m_nRcvCmd;
        /// <summary>
        /// Bytes still expected in the DATA state; it counts down to zero.
        /// </summary>
        private Int32 m_nRcvDataSize;
        /// <summary>
        /// Number of part records announced by an AA 83 reply; ImportProject loops this many times.
        /// </summary>
        private Int32 m_nRcvPartCounter;
        /// <summary>
        /// Operation code of the current request (the third byte of a 55 81 command), or -1. It
        /// decides how a received payload or a ready reply is handled.
        /// </summary>
        private Int32 m_nOperationMark;
        /// <summary>
        /// Block being written to the instrument. It refers to m_byteArrMacData or m_byteCurveData
        /// itself, not to a copy.
        /// </summary>
        private List<byte> m_pTransmissionData = null;
        private List<byte> m_byteCurveData = null;
        /// <summary>
        /// Settings block as received, including the 0x55 marker and the trailing checksum; setting
        /// indexes are positions in this list.
        /// </summary>
        private List<byte> m_byteArrMacData;
        private bool _isLoad = false;
        /// <summary>
        /// Statistics block as received, including the 0x55 marker at position 0; counters are read
        /// from fixed positions after it.
        /// </summary>
        private List<byte> m_byteArrMacRun;
        private bool _isMacRunLoad = false;

        public delegate void UpdateInstrumentInfor();
        public delegate void UpdateStatus(String text);
        public delegate void ShowMessage(String caption, String text, bool IsInvoke);
        public delegate void UpdateCurve(byte[] arrCurveData);
        /// <summary>
        /// Host callbacks. Only UpdateInfor is null-checked before each call, so ShowTip,
        /// UpdateConnectState and UpdateCurveInfo must be assigned before use. They can be invoked
        /// from the serial event thread or the timer thread.
        /// </summary>
        public ShowMessage ShowTip;
        public UpdateInstrumentInfor UpdateInfor;
        public UpdateStatus UpdateConnectState;
        public UpdateCurve UpdateCurveInfo;

        /// <summary>
        /// Sets up the port and a repeating timer that ends up stopped. Because AutoReset is true,
        /// every branch in OnTimer stops the timer first, which makes each start a one-shot
        /// timeout. The 16 KiB read buffer leaves room for the 5200-byte curve read.
        /// </summary>
        private BY2002HTDev()
        {
            m_byteArrRead = new List<byte>();
            m_byteArrData = new List<byte>();
            m_byteArrSend = new List<byte>();
            m_byteArrMacData = new List<byte>();
            m_byteArrMacRun = new List<byte>();
            m_byteCurveData = new List<byte>();
            Com = new SerialPort();
            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
            m_nCommandMark = CmdMark.CMD_MARK_NULL;
            m_nOperationMark = -1;
            timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(OnTimer);
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Stop();
            Com.DataReceived += new SerialDataReceivedEventHandler(this.DataReceived); //增加串行端口接收事件处理函数
            Com.RtsEnable = true;
            Com.ReadBufferSize = 1024 * 16;
            _isConnected = false;
            IsReadCurve = false;
            IsWriteCurve = false;
        }
        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists, and the
        /// inner test stops two racing threads from each constructing one.
        /// </summary>
        public static BY2002HTDev getInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new BY2002HTDev();
                }
            }
            return instance;
        }
        //初始化设备
        public void Init()
        {
            // Forgets loaded settings, statistics, buffered bytes, the attached project and the
            // transfer flags so a new session starts empty. The port, the timer and the connected
            // flag are left as they are.
            m_byteArrMacData.Clear();
            m_byteArrSend.Clear();
            m_byteArrData.Clear();
            m_byteArrRead.Clear();
            m_byteArrMacRun.Clear();
            project = null;
            _isLoad = false;
            _isMacRunLoad = false;
            IsWriteCurve = false;
            IsReadCurve = false;
            IsImportData = false;
        }
        //获取工程集的引用
        public void Attach(CProject project)
        {
            // ImportProject adds every parsed part to this project, so it must be attached before
            // parts are imported.
            this.project = project;
        }
        #region 定时器处理器
        /// <summary>
        /// Runs on a thread-pool thread when the timer fires. Under IDT_CALLING_WAIT a missing
        /// reply triggers up to m_nRecallCounter resends; with the usual 3 the frame goes out four
        /// times in all, after which the link is marked down, the port closed and both buffers
        /// discarded. The other IDs are the delayed second step of a write: sending the payload, or
        /// sending the header again.
        /// </summary>
        private void OnTimer(object source, ElapsedEventArgs e)
        {
            lock (m_rcvLock)
            {
            // An event raised before the timer was stopped is ignored.
            if (!timer.Enabled) return;
            if (timerID == TimerID.IDT_CALLING_WAIT)
            {
                timer.Stop();
                // A curve read that went quiet is parsed as far as it arrived.
                if (IsReadCurve && m_byteArrRead.Count > 0)
                {
                    IsReadCurve = false;
                    RcvAnalyze();
                    return;
                }
                // Post-decrement: counter values 3, 2 and 1 each allow one resend; at 0 the else
                // branch gives up.
                if (m_nRecallCounter-- > 0)
                {
                    ReSendCommand();
                }
                else
                {
                    m_strCommStatus += "..无应答";
                    // Going through the property also stops the timer and reports the disconnected
                    // state to the host.
                    IsConnected = false;
                    m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                    // Silence after the end-link command is not reported as a missing instrument,
                    // since the link is being closed on purpose.
                    if (m_nCommandMark != CmdMark.CMD_MARK_END_LINK)
                    {
                        ShowTip("回弹仪无应答!", "请检查仪器是否处在联机状态或通信速率\n设置是否正确，或连接线是否正常？", true);
                    }
                    m_nCommandMark = CmdMark.CMD_MARK_NULL;
                    if (Com.IsOpen) Com.Close();
                    Com.DiscardInBuffer();
                    Com.DiscardOutBuffer();
                }
            }
            else if (timerID == TimerID.IDT_TRANSMISSION_WAIT)
            {
                timer.Stop();
                TransmissionData();
            }
            else if (timerID == TimerID.IDT_TRANSMISSION_HEAD)
            {
                timer.Stop();
                TransmissionDataHeader2();
            }
            }
        }
        #endregion

        #region 命令发送
        /// <summary>
        /// Opens the port if needed, sends the first nSendingSize bytes of m_byteArrSend and arms
        /// the reply timeout with three resends. If the port cannot be opened, the error is shown
        /// and nothing is sent or timed.
        /// </summary>
        protected void Comm_SendCommand(Int32 nSendingSize)
        {
            double nMicSeconds;
            if (!Com.IsOpen)
            {
                try
                {
                    Com.Open();
                }
                catch (System.Exception ex)
                {
                    ShowTip("错误", ex.Message, false);
                    return;
                }
            }
            if (nSendingSize > 0)
            {

                // The wait is 20000/baud ms per byte plus 200 ms. A 4-byte command at 9600 baud
                // gives 8.33, truncated to 8, so 208 ms; at 115200 baud it is 200 ms.
                nMicSeconds = 20000.0 * nSendingSize / Com.BaudRate;
                m_nWaitTime = (Int32)nMicSeconds + 200;
                m_nRecallCounter = 3;
                // Stale input is dropped and the parser reset to WAIT before writing, so only
                // bytes arriving after this frame are parsed as its reply.
                Com.DiscardInBuffer();
                m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                Com.Write(m_byteArrSend.ToArray(), 0, nSendingSize);
                timerID = TimerID.IDT_CALLING_WAIT;
                timer.Interval = m_nWaitTime;
                timer.Start();
            }
        }
        /// <summary>
        /// Repeats all of m_byteArrSend with the same timeout. Unlike Comm_SendCommand, it leaves
        /// the resend counter alone, so the countdown in OnTimer continues.
        /// </summary>
        private void ReSendCommand()
        {
            Com.DiscardInBuffer();
            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
            m_strCommStatus += "R.";
            Com.Write(m_byteArrSend.ToArray(), 0, m_byteArrSend.Count);
            timerID = TimerID.IDT_CALLING_WAIT;
            timer.Interval = m_nWaitTime;
            timer.Start();
        }
        #endregion
        #region 指令处理
        //呼叫指令
        public void Comm_CallSN()
        {
            // Asks for the serial number. RcvAnalyze treats an AA 08 reply as eight data bytes
            // plus a checksum, and Comm_Data_OK turns them into HTSN.
            byte[] pBuf = { 0x55, 0x80 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_nCommandMark = CmdMark.CMD_MARK_SN;
            m_nOperationMark = -1;
            Comm_SendCommand(2);
        }
        /// <summary>
        /// BY2002HT连接仪器
        /// </summary>
        /// <returns>连接成功返回真</returns>
        public bool Connect()
        {
            // Tries every serial port at every listed baud rate. For each pair it sends 55 80,
            // waits 30 ms and needs more than two bytes waiting. Success leaves the port open at
            // that rate and sets the connected flag but does not read the serial number, which
            // AskSN does. A port that fails to open is skipped and the scan goes on.
            IsConnecting = true;
            IsWriteCurve = false;
            IsReadCurve = false;
            String[] Ports = SerialPort.GetPortNames();
            int[] speed_array = { 9600, 14400, 19200, 38400, 57600, 115200 };
            byte[] pBuf = { 0x55, 0x80 };
            foreach (string port in Ports)
            {
                if (Com.IsOpen) Com.Close();
                Com.PortName = port;
                foreach (int speed in speed_array)
                {
                    Com.BaudRate = speed;
                    if (!Com.IsOpen)
                    {
                        try
                        {
                            Com.Open();
                        }
                        catch (System.Exception ex)
                        {
                            ShowTip("错误", ex.Message, false);
                            break;
                        }
                    }
                    Com.DiscardInBuffer();
                    Com.DiscardOutBuffer();
                    Com.Write(pBuf, 0, 2);//发送指定指令
                    Thread.Sleep(30);
                    // With fewer than three bytes after 30 ms this rate is dropped and the next
                    // one tried on the same port.
                    if (Com.BytesToRead > 2)
                    {
                        byte[] RcvBuffer = new byte[2];
                        Com.Read(RcvBuffer, 0, 2);
                        // The break leaves the baud loop for the next port unless byte 0 is 0xAA
                        // and byte 1 is 0x08; only when both match is the port
                        // accepted.
                        if (RcvBuffer[0] != 0xAA || RcvBuffer[1] != 0x08)
                        {
                            break;
                        }
                        else
                        {
                            Com.DiscardInBuffer();
                            Com.DiscardOutBuffer();
                            IsConnecting = false;
                            _isConnected = true;
                            return true;
                        }
                    }
                }
            }
            IsConnecting = false;
            if (Com.IsOpen) Com.Close();
            return false;
        }
        /// <summary>
        /// 询问回弹仪序列号
        /// </summary>
        public void AskSN()
        {
            // Unlike Connect, this does not search for the instrument; it reuses the port name and
            // rate already set and resets the parser before asking.
            if (!Com.IsOpen)
            {
                try
                {
                    Com.Open();
                }
                catch (System.Exception ex)
                {
                    ShowTip("错误", ex.Message, false);
                    return;
                }
            }
            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
            m_nCommandMark = CmdMark.CMD_MARK_NULL;
            Comm_CallSN();
        }
        /// <summary>
        /// 导入回弹仪检测数据
        /// </summary>
        public void ImportPart()
        {
            // Requests tested parts with operation 0x02. The instrument answers AA 83 with a part
            // count and a byte length, then the payload that ImportProject parses. As in the other
            // 55 81 commands, the last byte repeats the operation code.
            byte[] pBuf = { 0x55, 0x81, 0x02, 0x02 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus = "导入回弹仪检测数据..";
            m_nCommandMark = CmdMark.CMD_MARK_CMD;
            m_nOperationMark = 0x02;
            Comm_SendCommand(4);
        }
        /// <summary>
        /// 导入回弹仪状态信息
        /// </summary>
        public void ImportMacSetting()
        {
            // Requests the settings block with operation 0x01; the payload is checked and stored
            // by ImportMacInfo().
            byte[] pBuf = { 0x55, 0x81, 0x01, 0x01 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus = "导入回弹仪状态参数..";
            m_nCommandMark = CmdMark.CMD_MARK_CMD;
            m_nOperationMark = 0x01;
            Comm_SendCommand(4);
        }
        /// <summary>
        /// 导入回弹仪计数器
        /// </summary>
        public void ImportMacRunSetting()
        {
            // Requests the run statistics with operation 0x03; the payload is stored by
            // ImportMacRun.
            byte[] pBuf = { 0x55, 0x81, 0x03, 0x03 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus = "导入回弹仪运行统计信息..";
            m_nCommandMark = CmdMark.CMD_MARK_CMD;
            m_nOperationMark = 0x03;
            Comm_SendCommand(4);
        }

        //应答 0xAA00
        private void Comm_ACK_OK()
        {
            // Writes AA 00 without arming a timeout. It replaces m_byteArrSend, so a later
            // ReSendCommand would repeat this acknowledgement.
            byte[] pBuf = { 0xAA, 0x00 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus += "..应答:OK";
            Com.Write(m_byteArrSend.ToArray(), 0, m_byteArrSend.Count);
        }
        /// <summary>
        /// Writes AA FF without arming a timeout; like the OK reply it replaces m_byteArrSend.
        /// </summary>
        private void Comm_ACK_ERR()
        {
            byte[] pBuf = { 0xAA, 0xFF };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus += "..应答:ERROR";
            Com.Write(m_byteArrSend.ToArray(), 0, m_byteArrSend.Count);
        }
        /// <summary>
        /// Handles the short block that follows a command byte. For AA 08 it turns the bytes into
        /// HTSN. For AA 82 and AA 83 it reads the payload length, switches to DATA with
        /// m_nDataStep=1 and returns true so RcvAnalyze keeps that state. A call frame 55 81 with
        /// data 0xFF means the instrument has left online mode. Anything else gets an error
        /// acknowledgement, then the data is cleared and false is returned.
        /// </summary>
        private bool Comm_Data_OK()
        {
            string strAlarm = "通知";
            if (m_nRcvCode == CmdHead.ACK_HEDER_CODE)
            {
                int nSize = m_byteArrData.Count;
                switch (m_nRcvCmd)
                {
                    case 0x08:
                        string sBuf = null;
                        string BufStr = null;
                        nSize = m_byteArrData.Count;
                        // Each byte becomes two upper-case hex digits: 0x12 and 0x34 give "1234".
                        for (int i = 0; i < nSize; i++)
                        {
                            Byte ch = m_byteArrData[i];
                            sBuf = String.Format("{0:X2}", ch);
                            BufStr += sBuf;
                        }
                        strAlarm = "连接成功";
                        m_strCommStatus = "回弹仪序列号 = ";
                        m_strCommStatus += BufStr;
                        HTSN = BufStr;
                        UpdateConnectState("已连接　" + m_strCommStatus);
                        ShowTip(strAlarm, m_strCommStatus, true);
                        break;
                    case 0x82://收到回弹仪检测数据块
                        nSize = m_byteArrData.Count;
                        // The length is little-endian in the two data bytes: 0x10, 0x02 gives
                        // 0x0210 = 528.
                        m_nRcvDataSize = m_byteArrData[1];
                        m_nRcvDataSize <<= 8;
                        m_nRcvDataSize += m_byteArrData[0];
                        // A zero length ends the exchange with nothing to receive, yet true is
                        // still returned.
                        if (m_nRcvDataSize > 0)
                        {
                            m_nRcvMark = RcvMark.RCV_MARK_DATA;
                            m_nDataStep = 1;
                            m_byteArrData.Clear();
                            //计算接收超时
                            double nMicSeconds = 20000.0 * m_nRcvDataSize / Com.BaudRate;
                            // The timeout scales with the expected payload: 528 bytes at 9600 baud
                            // gives 1100 + 200 = 1300 ms.
                            int nWaitTime = (Int32)nMicSeconds + 200;
                            timerID = TimerID.IDT_CALLING_WAIT;
                            timer.Interval = nWaitTime;
                            timer.Start();
                        }
                        else
                        {
                            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                            m_nCommandMark = CmdMark.CMD_MARK_NULL;
                        }
                        string strname2 = String.Format("..收到应答: 预期{0:d}个字节数据", m_nRcvDataSize);
                        m_strCommStatus += strname2;
                        return true;
                    case 0x83://收到回弹仪检测数据块和数据块数
                        nSize = m_byteArrData.Count;
                        m_nDataStep = 1;
                        // The layout is part count, then the length low and high bytes: 05 10 02
                        // means five parts in 528 bytes.
                        m_nRcvPartCounter = m_byteArrData[0];
                        m_nRcvDataSize = m_byteArrData[2];
                        m_nRcvDataSize <<= 8;
                        m_nRcvDataSize += m_byteArrData[1];
                        if (m_nRcvDataSize > 0)
                        {
                            m_nRcvMark = RcvMark.RCV_MARK_DATA;
                            m_nDataStep = 1;
                            m_byteArrData.Clear();
                            //计算接收超时
                            double nMicSeconds = 20000.0 * m_nRcvDataSize / Com.BaudRate;
                            int nWaitTime = (Int32)nMicSeconds + 200;
                            timerID = TimerID.IDT_CALLING_WAIT;
                            timer.Interval = nWaitTime;
                            timer.Start();
                        }
                        else
                        {
                            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                            m_nCommandMark = CmdMark.CMD_MARK_NULL;
                        }
                        string strname3 = String.Format("..收到应答: 预期{0:d}个字节数据", m_nRcvDataSize);
                        m_strCommStatus += strname3;
                        return true;
                    default:
                        m_strCommStatus += "..收到应答: 不识别应答";
                        break;
                }
            }
            else
            {
                // The instrument announcing the end of online mode is acknowledged, and the link
                // is then marked down through the property.
                if ((m_nRcvCmd == 0x81) && (m_byteArrData[0] == 0xFF))//回弹仪退出联机
                {
                    Comm_ACK_OK();
                    strAlarm = "退出联机";
                    m_strCommStatus += "回弹仪已退出联机状态";
                    ShowTip("回弹仪已退出联机状态", "", true);
                    IsConnected = false;
                }
                else
                {
                    m_strCommStatus += "不识别指令！";
                    Comm_ACK_ERR();
                }
            }
            m_byteArrData.Clear();
            return false;
        }
        /// <summary>
        /// Dispatches a fully received, checksum-verified payload by the operation that requested
        /// it: settings (1), parts (2), statistics (3) or curve (4). Codes 0x70 and 0x71 are
        /// accepted without action. The data list is cleared afterwards, so each handler must
        /// finish with it before returning.
        /// </summary>
        private void Comm_Data2_OK()
        {
            Int32 nSize = m_byteArrData.Count;
            string sBuf = String.Format("...收到数据共：{0:d}个字节", nSize);
            m_strCommStatus += sBuf;
            switch (m_nOperationMark)
            {
                case 1:
                    if (ImportMacInfo()) ShowTip("导入数据", "仪器状态信息已成功导入!", true);
                    break;
                case 2:
                    ImportProject();
                    // The count shown is the number the instrument announced, not the number of
                    // parts ImportProject actually added.
                    ShowTip("导入构件", String.Format("导入检测数据成功,总共导入{0}个构件", m_nRcvPartCounter), true);
                    IsImportData = true;
                    break;
                case 3:
                    if (ImportMacRun()) ShowTip("导入数据", "运行统计信息已成功导入!", true);
                    break;
                case 4:
                    byte[] arr = m_byteArrData.ToArray();
                    UpdateCurveInfo(arr);
                    ShowTip("导入曲线", "曲线信息导入结束!", true);
                    break;
                case 112://0x70
                    break;
                case 113://0x71
                    break;
            }
            m_byteArrData.Clear();
        }
        /// <summary>
        /// 结束联机
        /// </summary>
        public void Disconnection()
        {
            // Sends the end-link command. RcvAnalyze closes the port on the OK reply; if no reply
            // comes, OnTimer marks the link down without a warning.
            byte[] pBuf = { 0x55, 0x81, 0xF0, 0xF0 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus = "发送结束联机指令..";
            m_nCommandMark = CmdMark.CMD_MARK_END_LINK;
            m_nOperationMark = -1;
            Comm_SendCommand(4);
        }
        #endregion

        #region 串口监听
        /// <summary>
        /// Runs on the SerialPort event thread. It moves all waiting bytes into m_byteArrRead and
        /// parses them, except during Connect, when bytes are left in the port for Connect to read.
        /// During a curve read, parsing waits until 5200 bytes have accumulated or the reply
        /// timeout, restarted whenever bytes arrive, runs out.
        /// </summary>
        void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (IsConnecting) return;
            lock (m_rcvLock)
            {
            try
            {
                Int32 nSize = Com.BytesToRead;
                byte[] RcvBuffer = new byte[nSize];
                Com.Read(RcvBuffer, 0, nSize);
                m_byteArrRead.AddRange(RcvBuffer);
                if (IsReadCurve)
                {
                    if (nSize > 0)
                    {
                        timer.Stop();
                        timer.Start();
                    }
                    if (m_byteArrRead.Count < 5200) return;
                    IsReadCurve = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            RcvAnalyze();
            }
        }
        /// <summary>
        /// 接收仪器发送的串行数据
        /// </summary>
        private void RcvAnalyze()
        {
            // Consumes m_byteArrRead through the states in m_nRcvMark until it is empty. A state
            // that lacks bytes stops, and parsing resumes on the next event because the state and
            // partial data persist in fields. A reply AA 82 lo hi chk followed by a payload passes
            // WAIT, CMD, DATA (2 bytes) and CHKSUM, then DATA again for the payload and CHKSUM
            // once more.
            while (m_byteArrRead.Count > 0)
            {
                Int32 i = 0; ;
                switch (m_nRcvMark)
                {
                    case RcvMark.RCV_MARK_WAIT:
                        //查找指令开始标记
                        while (i < m_byteArrRead.Count)
                        {
                            // Bytes before the first recognised header are skipped; the
                            // RemoveRange below drops them together with the header byte.
                            if (m_byteArrRead.ElementAt(i) == 0x55)
                            {
                                m_nRcvMark = RcvMark.RCV_MARK_CMD;
                                m_nRcvCode = CmdHead.CALL_HEDER_CODE;
                                i++;
                                break;
                            }
                            else if (m_byteArrRead.ElementAt(i) == 0xAA)
                            {
                                m_nRcvMark = RcvMark.RCV_MARK_CMD;
                                m_nRcvCode = CmdHead.ACK_HEDER_CODE;
                                i++;
                                break;
                            }
                            else if (m_byteArrRead.ElementAt(i) == 0x5A)
                            {
                                i++;
                                m_nRcvMark = RcvMark.RCV_MARK_CMD;
                                m_nRcvCode = CmdHead.CALL_REPEAT_CODE;
                                break;
                            }
                            else i++;

                        }
                        // If no header byte is found, the whole buffer is dropped and the outer
                        // loop ends.
                        m_byteArrRead.RemoveRange(0, i);
                        break;
                    case RcvMark.RCV_MARK_CMD:
                        m_nRcvCmd = m_byteArrRead[0];
                        m_byteArrRead.RemoveAt(0);
                        // Any acknowledgement stops the reply timeout; replies that announce data
                        // re-arm it further down.
                        if (m_nRcvCode == CmdHead.ACK_HEDER_CODE)
                        {
                            timer.Stop();
                            bool flg = false;
                            switch (m_nRcvCmd)
                            {
                                case 0: //0x00
                                    // After operation 0x82 an OK is treated like an ordinary end
                                    // of request. After a settings write (0x81) or an end-link
                                    // request, an OK closes the port and marks the link down.
                                    if (m_nOperationMark == 130)
                                    {
                                    }
                                    else if ((m_nOperationMark == 129) || (m_nCommandMark == CmdMark.CMD_MARK_END_LINK))
                                    {
                                        if (Com.IsOpen) Com.Close();
                                        ShowTip("回弹仪断开联机", "", true);
                                        IsConnected = false;
                                        m_strCommStatus += "..收到应答:\n OK";
                                        m_nCommandMark = CmdMark.CMD_MARK_NULL;
                                        return;
                                    }
                                    {
                                        // Any other OK ends the request; if a curve block was
                                        // being written, completion is reported.
                                        flg = true;
                                        m_strCommStatus += "..收到应答:\n OK";
                                        if (IsWriteCurve)
                                        {
                                            IsWriteCurve = false;
                                            ShowTip("写入曲线", "曲线信息写入结束!", true);
                                        }
                                    }
                                    break;
                                case 0xFF:
                                    timer.Stop();
                                    flg = true;
                                    m_strCommStatus += "..收到应答:\n 传输错误或指令不识别！";
                                    break;
                                case 0xFE:
                                    flg = true;
                                    m_strCommStatus += "..收到应答: \n拒绝或操作内存不足！";
                                    break;
                                case 0xF0: //0xF0
                                    flg = true;
                                    m_strCommStatus += "..收到应答:\n 空闲！";
                                    break;
                                case 0x08:
                                    m_nRcvMark = RcvMark.RCV_MARK_DATA;
                                    m_byteArrData.Clear();
                                    // AA 08 is followed by eight data bytes, the size of the
                                    // serial-number block.
                                    m_nRcvDataSize = m_nRcvCmd;
                                    m_nDataStep = 0;
                                    break;
                                case 0x82:
                                    m_nRcvMark = RcvMark.RCV_MARK_DATA;
                                    m_byteArrData.Clear();
                                    // The low nibble gives the size of the short block: 2 bytes
                                    // (length) for 0x82 and 3 bytes (count and length) for 0x83.
                                    m_nRcvDataSize = m_nRcvCmd & 0x0F;
                                    m_nDataStep = 0;
                                    break;
                                case 0x83:
                                    m_nRcvMark = RcvMark.RCV_MARK_DATA;
                                    m_byteArrData.Clear();
                                    m_nRcvDataSize = m_nRcvCmd & 0x0F;
                                    m_nDataStep = 0;
                                    break;
                                case 0x80:
                                    m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                                    m_strCommStatus += "..收到应答:\n 接收准备好";
                                    // The instrument is ready to take a block after a settings or
                                    // curve write request; TransmissionDataHeader sends the length
                                    // header.
                                    TransmissionDataHeader();
                                    break;
                                default:
                                    {
                                        flg = true;
                                        m_strCommStatus += "..收到应答:\n不识别应答！";
                                    }
                                    break;
                            }
                            if (flg)
                            {
                                m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                                m_nCommandMark = CmdMark.CMD_MARK_NULL;
                            }
                            // This branch is reached only when the reply did not end the request,
                            // such as a data or ready reply to an end-link command; the port is
                            // then closed without reading further.
                            if (m_nCommandMark == CmdMark.CMD_MARK_END_LINK)
                            {
                                if (Com.IsOpen) Com.Close();
                                ShowTip("回弹仪断开联机", "", true);
                                IsConnected = false;
                                return;
                            }
                            if (m_nRcvMark == RcvMark.RCV_MARK_DATA)
                            {
                                //计算接收超时
                                double nMicSeconds = 20000.0 * m_nRcvDataSize / Com.BaudRate;
                                int nWaitTime = (Int32)nMicSeconds + 200;
                                timerID = TimerID.IDT_CALLING_WAIT;
                                timer.Interval = nWaitTime;
                                timer.Start();
                            }
                            else m_nCommandMark = CmdMark.CMD_MARK_NULL;
                        }
                        else if (m_nRcvCode == CmdHead.CALL_HEDER_CODE)
                        {
                            // Frames the instrument starts itself. A 55 00 call is answered OK,
                            // and 55 81 takes one data byte that Comm_Data_OK checks. Any other
                            // command gets an error acknowledgement.
                            switch (m_nRcvCmd)
                            {
                                case 0:
                                    m_strCommStatus = "收到呼叫..";
                                    Comm_ACK_OK();
                                    m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                                    break;
                                case 0x81:
                                    m_strCommStatus = "收到指令..";
                                    m_nRcvMark = RcvMark.RCV_MARK_DATA;
                                    m_byteArrData.Clear();
                                    m_nRcvDataSize = m_nRcvCmd & 0x0F;
                                    m_nDataStep = 0;
                                    break;
                                default:
                                    m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                                    Comm_ACK_ERR();
                                    m_strCommStatus = "收到指令：无效指令:";
                                    break;
                            }

                        }
                        else
                        {
                            // A 5A repeated call is answered OK only with command byte 0; any
                            // other byte gets an error reply.
                            if (m_nRcvCmd == 0)
                            {
                                m_strCommStatus = "收到重复呼叫..";
                                Comm_ACK_OK();
                                m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                            }
                            else
                            {
                                m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                                m_strCommStatus = "收到重复指令：无效指令";
                                Comm_ACK_ERR();
                            }
                        }
                        break;
                    case RcvMark.RCV_MARK_DATA:
                        // Takes no more than the bytes still expected, so any extra bytes stay in
                        // m_byteArrRead for the checksum state.
                        while ((m_nRcvDataSize > 0) && (i < m_byteArrRead.Count))
                        {
                            m_nRcvDataSize--;
                            m_byteArrData.Add(m_byteArrRead[i++]);
                        }
                        m_byteArrRead.RemoveRange(0, i);
                        if (m_nRcvDataSize <= 0) m_nRcvMark = RcvMark.RCV_MARK_CHKSUM;
                        break;
                    case RcvMark.RCV_MARK_CHKSUM:
                        timer.Stop();
                        // The checksum is the low byte of the sum of the data bytes only: data
                        // 0x80, 0x90 sum to 0x110, so the byte must be 0x10.
                        int RcvChk = m_byteArrRead[0];
                        m_byteArrRead.RemoveAt(0);
                        int SumChk = 0;
                        int nSize = m_byteArrData.Count;
                        for (int j = 0; j < nSize; j++) SumChk += m_byteArrData[j];
                        if (RcvChk == (SumChk & 0xFF))
                        {
                            // Payload blocks go to Comm_Data2_OK and always end the request.
                            // Header blocks go to Comm_Data_OK, and a true result skips the reset
                            // below so the DATA state it set is kept.
                            if (m_nDataStep > 0) Comm_Data2_OK();
                            else if (Comm_Data_OK()) break;
                        }
                        else
                        {
                            // A bad checksum drops the block with only the status text changed; no
                            // error acknowledgement is sent.
                            m_strCommStatus += "校验和错误";
                        }
                        m_nRcvMark = RcvMark.RCV_MARK_WAIT;
                        m_nCommandMark = CmdMark.CMD_MARK_NULL;
                        break;
                }
            }
        }
        #endregion

        #region 导入数据处理
        /// <summary>
        /// 导入回弹仪检测数据
        /// </summary>
        private void ImportProject()
        {
            // Parses m_nRcvPartCounter part records packed one after another, removing each from
            // the front once handled. Each accepted part is added to the attached project. A
            // record starts with its own Int16 length, and byte 4 is the byte-wrapped sum of bytes
            // 5 up to that length. A record failing that sum is skipped but still counts; a short
            // or inconsistent record stops the import.
            int nSize = m_byteArrData.Count;
            if (nSize <= 0) return;
            for (int i = 0; i < m_nRcvPartCounter; i++)
            {
                CPartData p = new CPartData();
                p.PartStatus = PartState.AcceptPart;
                int idx = 0;
                Int16 PertSize = 0;
                // 25 bytes are needed for the fixed fields read below, which reach byte 24.
                if (m_byteArrData.Count < 25) break;
                // BitConverter reads in machine byte order, little-endian on Windows PCs, so bytes
                // 0x30, 0x01 give 304.
                PertSize = BitConverter.ToInt16(m_byteArrData.ToArray(), idx); idx += sizeof(Int16);
                if ((PertSize <= 0) || (PertSize > m_byteArrData.Count)) break;
                Byte Chk = m_byteArrData[4];
                Byte BufChk = 0;
                for (int j = 5; j < PertSize; j++)
                {
                    BufChk += m_byteArrData[j];
                }
                if (Chk != BufChk)
                {
                    m_byteArrData.RemoveRange(0, PertSize);
                    continue;
                }
                Byte ch = m_byteArrData[3];
                // The part number byte is shown with three digits, so 7 becomes 构件:007.
                string strName = String.Format("构件:{0:D3}", ch);
                if (PartNameSet)
                    strName = String.Format("构件:{0}-{1:D3}", HTSN, ch);
                p.PartName = strName;
                ch = m_byteArrData[5];
                p.AreaNum = (Int32)ch;
                Int32 nBuf = m_byteArrData[7];
                // The stored angle code is inverted before the enum cast: byte 4 gives 0 and byte
                // 1 gives 3.
                nBuf = 4 - nBuf;
                TestSurState suppState=new TestSurState();
                suppState.angle = (TestAngle)(nBuf);
                ch = m_byteArrData[8];
                // Byte 8 packs the pump flag in bit 7 and the side in the two low bits.
                bool IsPump = (ch & 0x80) > 0;
                p.IsPump = IsPump;
                nBuf = (Int32)(ch & 0x03);
                suppState.side = (TestSide)nBuf;
                p.SideState = suppState;
                double nValue;
                nValue = m_byteArrData[10] / 10.0;
                // Carbonation depths are tenths, so 15 becomes 1.5; 255 means no value and leaves
                // the property unset.
                if (255 != m_byteArrData[10]) p.CarbAve = nValue;
                nValue = m_byteArrData[11] / 10.0;
                if (255 != m_byteArrData[11]) p.CarbMax = nValue;
                // Bit 7 of byte 12 becomes evaluation 1, otherwise 0.
                nBuf = ((m_byteArrData[12] & 0x80) > 0) ? 1 : 0;//不合格标志
                p.PartEva = (PartEvaluation)nBuf;

                nBuf = m_byteArrData[13];
                p.CarbTestCount = nBuf;
                // Each area needs 16 rebound bytes and CarbTestCount carbonation bytes after the
                // 26-byte header. Three areas with 2 readings each need 26 + 3*18 = 80 bytes in
                // the buffer.
                if ((p.AreaNum > 0) && (26 + p.AreaNum * (16 + p.CarbTestCount) > m_byteArrData.Count)) break;
                nBuf = m_byteArrData[17];
                // Date bytes are BCD: 0x25 gives 2*10 + 5 = 25. Bytes 17, 16, 15 and 14 become
                // month, day, hour and minute; the year is the latest valid one not after today.
                // DateTime throws if these fields do not form a valid date.
                Int32 ty = (nBuf & 0x0f) + ((nBuf >> 4) * 10);
                nBuf = m_byteArrData[16];
                Int32 td = (nBuf & 0x0f) + ((nBuf >> 4) * 10);
                nBuf = m_byteArrData[15];
                Int32 th = (nBuf & 0x0f) + ((nBuf >> 4) * 10);
                nBuf = m_byteArrData[14];
                Int32 tm = (nBuf & 0x0f) + ((nBuf >> 4) * 10);
                int tyear = DateTime.Now.Year;
                while ((ty == 2 && td == 29 && !DateTime.IsLeapYear(tyear)) || new DateTime(tyear, ty, td) > DateTime.Today) tyear--;
                DateTime pmt= new DateTime(tyear, ty, td, th, tm, 0);
                // Eight hours are added to the instrument time, and the pour time is then set to
                // 28 days before the resulting test time.
                pmt = pmt.AddHours(8);
                p.TestTime = pmt;
                DateTime pdt = pmt.AddDays(-28);
                p.PourTime = pdt;
                Int16 nBuf16;
                nBuf16 = BitConverter.ToInt16(m_byteArrData.ToArray(), 18);
                double nBufDouble;
                // PartSD is stored in hundredths and PartStren and PartAve in tenths, so 345
                // becomes 3.45 or 34.5 respectively.
                nBufDouble = nBuf16 / 100.0;
                p.PartSD = nBufDouble;
                nBuf16 = BitConverter.ToInt16(m_byteArrData.ToArray(), 20);
                nBufDouble = nBuf16 / 10.0;
                p.PartStren = nBufDouble;
                nBuf16 = BitConverter.ToInt16(m_byteArrData.ToArray(), 22);
                nBufDouble = nBuf16 / 10.0;
                p.PartAve = nBufDouble;
                ch = m_byteArrData[24];
                nBufDouble = ch / 10.0;
                p.CarbDiffer = nBufDouble;
                int offset = 26;
                // Carbonation readings follow all the rebound blocks, so they start at 26 plus 16
                // per area and advance by CarbTestCount per area.
                int crbpos = 26 + p.AreaNum * 16;
                for (int j = 0; j < p.AreaNum; j++)
                {
                    CAreaData AD = new CAreaData();
                    for (int k = 0; k < 16; k++)
                    {
                        AD.SetRebondDataAt(k, m_byteArrData[offset + k]);
                    }
                    offset += 16;
                    AD.CarbCount = p.CarbTestCount;
                    for (int k = 0; k < AD.CarbCount; k++)
                    {
                        // A reading of 255 is left unset in the area, as with the part-level
                        // carbonation values.
                        if (m_byteArrData[crbpos + k] != 255)
                            AD.SetCarbDataAt(k, m_byteArrData[crbpos + k] / 10.0);
                    }
                    crbpos += p.CarbTestCount;
                    p.AddArea(AD);
                }
                // Fixed strings go into the part's slots 11, 10, 16 and 17: the "BY2002HT" text,
                // the serial number, and "80" twice.
                p.SetStrings(11, "BY2002HT");
                p.SetStrings(10, HTSN);
                p.SetStrings(16, "80");
                p.SetStrings(17, "80");
                project.AddPart(p, false);
                // Removing the record shifts the next one to position 0, which is why every offset
                // above is measured from the start of the list.
                m_byteArrData.RemoveRange(0, PertSize);


            }

        }
        #endregion

        #region 自定义仪器设置
        /// <summary>
        /// Starts writing the loaded settings back. Operation 0x81 announces the write, and the
        /// instrument's ready reply triggers TransmissionDataHeader, which sends the block from
        /// GetMacExportData. ImportMacSetting or the public ImportMacInfo must have filled the
        /// settings block first.
        /// </summary>
        public void CustomSetting()
        {
            byte[] pBuf = { 0x55, 0x81, 0x81, 0x81 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus = "设置回弹仪状态参数...";
            m_nCommandMark = CmdMark.CMD_MARK_RESET;
            m_nOperationMark = 0x81;
            Comm_SendCommand(4);
        }
        /// <summary>
        /// Called from RcvAnalyze on the ready reply. It picks the block for the current operation,
        /// sends AA 82 with the length low byte, high byte and their byte sum, and schedules
        /// TransmissionData 250 ms later through the timer. A 300-byte block gives 2C 01 and
        /// checksum 2D. An empty block sends nothing and leaves the request without a timeout.
        /// </summary>
        public void TransmissionDataHeader()
        {
            switch (m_nOperationMark)
            {
                case 0x81:
                    m_strCommStatus = "发送仪器设定状态参数..";
                    m_pTransmissionData = GetMacExportData();
                    m_nCommandMark = CmdMark.CMD_MARK_RESET;
                    break;
                // Operation 0x83 only updates the text; m_pTransmissionData keeps whatever block
                // it referred to before.
                case 0x83:
                    m_strCommStatus = "发送仪器统计信息..";
                    break;
                case 0x84:
                    m_strCommStatus = "发送专用测强曲线表数据..";
                    IsWriteCurve = true;
                    m_pTransmissionData = m_byteCurveData;
                    m_nCommandMark = CmdMark.CMD_MARK_NULL;
                    break;
                default:
                    m_nCommandMark = CmdMark.CMD_MARK_NULL;
                    return;
            }
            int bytesToWrite = m_pTransmissionData.Count;
            if (bytesToWrite == 0) return;
            byte[] begin_cmd = new byte[] { 0xAA, 0x82 };
            m_byteArrSend.Clear();
            foreach (byte b in begin_cmd)
            {
                m_byteArrSend.Add(b);
            }
            byte SumChk = (byte)(bytesToWrite & 0xFF); //数据块字节数低字节
            m_byteArrSend.Add(SumChk);
            byte SumChk1 = (byte)((bytesToWrite & 0xFF00) >> 8);//数据块字节数高字节
            m_byteArrSend.Add(SumChk1);
            {
                SumChk += SumChk1;
                SumChk &= 0xFF;//校验和
                m_byteArrSend.Add(SumChk);
            }
            Com.Write(m_byteArrSend.ToArray(), 0, m_byteArrSend.Count);

            timerID = TimerID.IDT_TRANSMISSION_WAIT;
            timer.Interval = 250;
            timer.Start();
            // Input is dropped and the parser reset after the header, so the payload step starts
            // with an empty buffer.
            Com.DiscardInBuffer();
            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
        }
        /// <summary>
        /// Sends the same AA 82 length header for the current block without choosing a block. It
        /// runs when the timer fires with IDT_TRANSMISSION_HEAD and schedules the payload the same
        /// way.
        /// </summary>
        public void TransmissionDataHeader2()
        {
            int bytesToWrite = m_pTransmissionData.Count;
            byte[] begin_cmd = new byte[] { 0xAA, 0x82 };
            m_byteArrSend.Clear();
            m_byteArrSend.AddRange(begin_cmd);
            byte SumChk = (byte)(bytesToWrite & 0xFF); //数据块字节数低字节
            m_byteArrSend.Add(SumChk);
            byte SumChk1 = (byte)((bytesToWrite & 0xFF00) >> 8);//数据块字节数高字节
            m_byteArrSend.Add(SumChk1);
            SumChk += SumChk1;
            SumChk &= 0xFF;//校验和
            m_byteArrSend.Add(SumChk);
            Com.Write(m_byteArrSend.ToArray(), 0, m_byteArrSend.Count);
            timerID = TimerID.IDT_TRANSMISSION_WAIT;
            timer.Interval = 250;
            timer.Start();
            Com.DiscardInBuffer();
            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
        }
        /// <summary>
        /// Recomputes the checksum that ImportMacInfo() checks, the byte sum of positions 3 to the
        /// second last, and stores it in the last byte. It returns the live list, not a copy, so
        /// changes made through the setters before this call are sent.
        /// </summary>
        public List<byte> GetMacExportData()
        {
            int nSize = m_byteArrMacData.Count;
            byte b1 = 0;
            int i = 3;
            for (; i < nSize - 1; i++) b1 += m_byteArrMacData[i];
            m_byteArrMacData[i] = b1;
            return m_byteArrMacData;
        }
        /// <summary>
        /// Sends the block followed by its byte-wrapped sum as one write, then waits for the final
        /// acknowledgement. The resend counter is set to 0, so a missing reply fails at once
        /// instead of repeating the block. A curve write waits 2500 ms longer than the last command
        /// did: 208 + 2500 = 2708 ms at 9600 baud.
        /// </summary>
        private void TransmissionData()
        {
            int bytesToWrite = m_pTransmissionData.Count;
            if (bytesToWrite == 0) return;
            byte SumChk = 0;
            m_byteArrSend.Clear();
            for (int i = 0; i < bytesToWrite; i++)
            {
                Byte bBuf = m_pTransmissionData[i];
                SumChk += bBuf;
                m_byteArrSend.Add(bBuf);
            }
            m_byteArrSend.Add(SumChk);
            if (m_nOperationMark == 0x84) m_nWaitTime+=2500;
            m_nRecallCounter = 0;
            Com.DiscardInBuffer();
            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
            Com.Write(m_byteArrSend.ToArray(), 0, m_byteArrSend.Count);
            timerID = TimerID.IDT_CALLING_WAIT;
            timer.Interval = m_nWaitTime;
            timer.Start();
        }
        /// <summary>
        /// Reads the instrument's curve table. It writes directly rather than through
        /// Comm_SendCommand, so the port must already be open. The wait is a fixed 1500 ms with
        /// three resends, restarted whenever bytes arrive, and IsReadCurve makes DataReceived defer
        /// parsing until 5200 bytes are buffered or the wait runs out. The payload ends in
        /// Comm_Data2_OK, which passes it to UpdateCurveInfo.
        /// </summary>
        public void TableImport()
        {
            IsReadCurve = true;
            byte[] pBuf = { 0x55, 0x81, 0x04, 0x04 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus = "导入回弹仪专用测强曲线...";
            m_nCommandMark = CmdMark.CMD_MARK_CMD;
            m_nOperationMark = 0x04;
            m_nWaitTime = 1500;
            m_nRecallCounter = 3;
            Com.DiscardInBuffer();
            m_nRcvMark = RcvMark.RCV_MARK_WAIT;
            Com.Write(m_byteArrSend.ToArray(), 0, 4);
            timerID = TimerID.IDT_CALLING_WAIT;
            timer.Interval = m_nWaitTime;
            timer.Start();
        }
        /// <summary>
        /// Starts writing the curve block set by ImportCurveInfo. Operation 0x84 is announced, and
        /// the ready reply leads to the same header-then-payload sequence as the settings.
        /// </summary>
        public void TableSetting()
        {
            byte[] pBuf = { 0x55, 0x81, 0x84, 0x84 };
            m_byteArrSend.Clear();
            foreach (byte b in pBuf)
            {
                m_byteArrSend.Add(b);
            }
            m_strCommStatus = "设置回弹仪曲线..";
            m_nCommandMark = CmdMark.CMD_MARK_CMD;
            m_nOperationMark = 0x84;
            Comm_SendCommand(4);
        }
        /// <summary>
        /// Replaces the curve block that TableSetting sends. A null argument leaves it empty, in
        /// which case the transfer header is never sent.
        /// </summary>
        public void ImportCurveInfo(byte[] byteArrData)
        {
            m_byteCurveData.Clear();
            if(byteArrData!=null) m_byteCurveData.AddRange(byteArrData);
        }
        #endregion

    }
}
