/*
 * Implements a version-1 request/response protocol for a HID rebound hammer on top of CHidDevice.
 * Every operation builds a 64-byte frame in m_byteArrSend: a version byte, a command byte, then 62
 * payload bytes. The private SendCommand pair writes the frame, reads the reply into
 * m_byteArrRead, and checks the command echo and the status byte before copying the 61-byte
 * payload out. Public methods either return false or throw when an exchange fails. Point data
 * comes from OpenPartByPartID followed by repeated GetPartData reads that append to m_byteArrData,
 * which ImportPart_225 then splits into areas using the subclass's getAreaCount. All three buffers
 * are shared by every call, so one exchange must finish before the next starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DataModule;
using System.Windows.Forms;

namespace DeviceModule
{
	public abstract class CHidDeviceBase : CHidDevice
	{
		#region delegate

		public delegate void ShowMessage(string caption, string text, bool IsInvoke);

		/// <summary>
		/// Must be assigned before IsConnected is set to false, because the setter calls it without
		/// a null check.
		/// </summary>
		public ShowMessage ShowTip;

		public delegate void UpdateStatus(string text);

		/// <summary>
		/// Starts null, and the IsConnected setter calls it unguarded, so it has to be assigned
		/// before any disconnect.
		/// </summary>
		public UpdateStatus UpdateConnectState = null;

		#endregion delegate

		/// <summary>
		/// 指令版本 1 - DB、ZGG、ZJCH
		/// </summary>
		private const byte SUPPORT_COMMAND_VERSION = 1;

		private bool _isConnected;

		private bool _partnameset;

		public string m_strUSbstatus;

		#region 由HS20设备驱动方法整理而来

		/// <summary>
		/// Reply of the last exchange: index 1 echoes the command, index 2 holds the status, and
		/// the payload starts at index 3. GetCommandVersion and GetDeviceStatistics read it
		/// directly rather than their own copy.
		/// </summary>
		protected List<byte> m_byteArrRead;
		/// <summary>
		/// Accumulates point data across GetPartData calls. GetPartData(uint) and ImportPart_225
		/// clear it before each new point, and ImportPart_225 splits it 16 bytes per area.
		/// </summary>
		protected List<byte> m_byteArrData;
		/// <summary>
		/// Outgoing frame, rebuilt by the four-argument SendCommand before every exchange.
		/// </summary>
		private List<byte> m_byteArrSend;

		/// <summary>
		/// Wire command codes; each value is sent as byte 1 of the frame and must come back in byte
		/// 1 of the reply.
		/// </summary>
		private enum HSCmdCode : byte
		{
			/// <summary>
			/// ------------------------Function Code
			/// </summary>
			CMD_NULL = 0x00,

			/// <summary>
			/// 获取当前指令版本号（0字节）& 获取当前指令版本信息（2字节或者更多）
			/// </summary>
			COMMAND_ID_GET_COMMAND_VERSION = 0x01,

			/// <summary>
			/// 设置指令版本号（1字节）
			/// </summary>
			COMMAND_ID_SET_COMMAND_VERSION = 0x02,

			/// <summary>
			/// 获取设备信息1（0字节）
			/// </summary>
			COMMAND_ID_GET_DEVICE_INFO_PART1 = 0x03,

			/// <summary>
			/// 获取设备信息2（0字节）
			/// </summary>
			COMMAND_ID_GET_DEVICE_INFO_PART2 = 0x04,

			/// <summary>
			/// 获取用户设置值（0字节）
			/// </summary>
			COMMAND_ID_GET_USER_SETTINGS = 0x05,

			/// <summary>
			/// 设置用户设置（数据见CommandInfo.cs->CommandUsreSettings）
			/// </summary>
			COMMAND_ID_SET_USER_SETTINGS = 0x06,

			/// <summary>
			/// 获取设备互联网时间（0字节）
			/// </summary>
			COMMAND_ID_GET_DEVICE_TIME = 0x07,

			/// <summary>
			/// 设置设备时间（4字节）
			/// </summary>
			COMMAND_ID_SET_DEVICE_TIME = 0x08,

			/// <summary>
			/// 获取设备状态值（0字节）
			/// </summary>
			COMMAND_ID_GET_STATISTICS = 0x09,

			/// <summary>
			/// 获取存储器大小值（0字节）
			/// </summary>
			COMMAND_ID_GET_STORAGE_INFO = 0x0A,

			/// <summary>
			/// 获取测点总数（0字节）
			/// </summary>
			COMMAND_ID_GET_PART_COUNT = 0x0B,

			/// <summary>
			/// 读取测点列表（1字节为00则读后续测点，否则从第一个测点开始读）
			/// </summary>
			COMMAND_ID_GET_PART_LIST = 0x0C,

			/// <summary>
			/// 读取某个测点的值（4字节测点ID）
			/// </summary>
			COMMAND_ID_OPEN_PART_DATA = 0x0D,

			/// <summary>
			/// 读取操作测点的值（2字节，为0则读第一个，否则读后续值）
			/// </summary>
			COMMAND_ID_READ_PART_DATA = 0x0E,

			/// <summary>
			/// 删除某个测点（4字节测点ID）
			/// </summary>
			COMMAND_ID_DELETE_PART = 0x0F,
		}

		/// <summary>
		/// Status values found in reply byte 2; SendCommand treats only zero as success.
		/// </summary>
		private enum RESPONSE_CODE : byte
		{
			/// <summary>
			/// 错误码
			/// </summary>
			RESPONSE_CODE_SUCCESS = 0x00,
			RESPONSE_CODE_FAILED = 0x01,
			RESPONSE_CODE_VALUE_OUT_OF_RANGE = 0x02,
			RESPONSE_CODE_INVALID_PART_ID = 0x03,
			RESPONSE_CODE_READ_PART_DATA_FAILED = 0x04,
			RESPONSE_CODE_NO_MORE_DATA = 0x05,
		}

		private string _deviceSn;

		#endregion 由HS20设备驱动方法整理而来

		#region 接口

		/// <summary>
		/// Setting false raises both disconnect notices every time, even if already disconnected;
		/// setting true notifies nothing.
		/// </summary>
		public bool IsConnected
		{
			get { return _isConnected; }
			set
			{
				_isConnected = value;
				if (!_isConnected)
				{
					UpdateConnectState("未连接");
					ShowTip("回弹仪断开连接", "", true);
				}
			}
		}

		public bool PartNameSet
		{
			get { return _partnameset; }
			set { _partnameset = value; }
		}

		public string DeviceSN
		{
			get { return _deviceSn; }
			set { _deviceSn = value; }
		}

		#endregion 接口

		/// <summary>
		/// Set by Attach and cleared by Init.
		/// </summary>
		protected CProject project = null;

		public CHidDeviceBase()
		{
			m_byteArrSend = new List<byte>();
			m_byteArrRead = new List<byte>();
			m_byteArrData = new List<byte>();
		}

		/// <summary>
		/// Forgets the serial number and the attached project; the connection and the buffers are
		/// left as they are.
		/// </summary>
		public void Init()
		{
			_deviceSn = null;

			project = null;
		}

		/// <summary>
		/// Does nothing when not connected; otherwise closes the HID handle first, then clears the
		/// flag, whose setter raises the disconnect notices.
		/// </summary>
		public void DisConnect()
		{
			if (_isConnected)
			{
				CloseDevice();
				IsConnected = false;
			}
		}

		#region 常用方法

		/// <summary>
		/// 发送和读取命令（参数中无数据）
		/// </summary>
		/// <param name="cmd">CMD</param>
		/// <returns>
		/// true：成功
		/// false：失败
		/// </returns>
		private bool SendCommand(byte cmd)
		{
			// Sends whatever frame is already in m_byteArrSend, so the four-argument overload must
			// fill it first; cmd is used only to check the echo.
			uint wtn = 0;
			uint ren = 0;
			if (WriteDevice(m_byteArrSend, m_byteArrSend.Count, ref wtn))
			{
				m_byteArrRead.Clear();
				// Reads up to 65 bytes into the cleared m_byteArrRead. A reply whose byte 1
				// differs from cmd counts as failure, just like a failed write or read; the status
				// byte is left to the caller.
				if (ReadDevice(m_byteArrRead, 65, ref ren))
				{
					if (m_byteArrRead[1] == cmd)
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 发送一条命令，先写buff发送，再读buff返回
		/// </summary>
		/// <param name="cmd">用于下位机识别</param>
		/// <param name="SendBytes">发送的数据,若该值为null则不发送，长度固定为62字节</param>
		/// <param name="ReadBytes">读到的数据,若该值为null则无返回,长度固定为64字节,但最多只读取61字节（将复制到第3位索引开始的61字节）</param>
		/// <param name="offset">存返回值位置的偏移量，从ReadBytes中第k项开始存储返回值（返回的首字节为成功或失败信号，有效数据从次字节开始），故对应的start=k+3</param>
		private bool SendCommand(byte cmd, byte[] SendBytes, byte[] ReadBytes, int offset)
		{
			// Frame layout: [0] command version 1, [1] cmd, then the payload. A null payload
			// becomes 62 zero bytes; a given payload is appended as is, so its length sets the
			// frame length.
			m_byteArrSend.Clear();

			m_byteArrSend.Add(SUPPORT_COMMAND_VERSION);//0
			m_byteArrSend.Add(cmd);

			if (SendBytes != null)
				m_byteArrSend.AddRange(SendBytes);
			else
				m_byteArrSend.AddRange(new byte[62]);

			if (SendCommand(cmd))
			{
				// Byte 2 is the status. Any nonzero value, for example 0x05
				// (RESPONSE_CODE_NO_MORE_DATA), returns false and leaves ReadBytes untouched.
				if (m_byteArrRead[2] != 0)
				{
					return false;
				}
				else
				{
					// Copies reply bytes 3..63 into ReadBytes[offset..offset+60], so ReadBytes
					// must hold offset+61 bytes; for example, offset 62 needs at least 123.
					if (ReadBytes != null)
						m_byteArrRead.CopyTo(3, ReadBytes, offset, 61);

					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 发送一条命令，先写buff发送，再读buff返回
		/// </summary>
		/// <param name="cmd">用于下位机识别</param>
		/// <param name="SendBytes">发送的数据,若该值为null则不发送</param>
		/// <param name="ReadBytes">读到的数据,若该值为null则无返回</param>
		private bool SendCommand(byte cmd, byte[] SendBytes, byte[] ReadBytes)
		{
			return SendCommand(cmd, SendBytes, ReadBytes, 0);
		}
		#endregion 常用方法

		public byte[] ReadDeviceInfor()
		{
			// The 128 bytes hold both halves: part 1 fills 0..60, and part 2 is copied at offset
			// 62 and fills 62..122. Bytes 61 and 123..127 stay zero.
			byte[] buff = new byte[64 * 2];

			try
			{
				//通信设备信息读两次
				if (!SendCommand((byte)(HSCmdCode.COMMAND_ID_GET_DEVICE_INFO_PART1), null, buff)
					|| !SendCommand((byte)(HSCmdCode.COMMAND_ID_GET_DEVICE_INFO_PART2), null, buff, 62))
				{
					throw new Exception("通信失败或下位机返回执行失败的指令！");
				}
			}
			catch (Exception e)
			{
				// Rethrows as a new Exception carrying only the message, so callers see neither
				// the original type nor an inner exception.
				throw new Exception(e.Message);
			}

			return buff;
		}

		/// <summary>
		/// 读取设备中当前时间
		/// </summary>
		public bool GetDeviceTime(ref DateTime tm)
		{
			byte[] buff = new byte[64];
			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_GET_DEVICE_TIME, null, buff))
			{
				return false;
			}

			// Payload bytes 0..3 are read as an unsigned count of seconds since 1970-01-01, in
			// host byte order.
			uint t = BitConverter.ToUInt32(buff, 0);

			double doubletimestamp = Convert.ToDouble(t);

			System.DateTime starttime = new DateTime(1970, 1, 1, 0, 0, 0);
			starttime = starttime.AddSeconds(doubletimestamp);
			// The epoch-based value has Unspecified kind, so ToLocalTime treats it as UTC and
			// applies the machine's offset; the fixed 8 hours are then taken off.
			DateTime starttime2 = starttime.ToLocalTime();
			tm = starttime2.Subtract(new TimeSpan(8, 0, 0));
			return true;
		}

		/// <summary>
		/// 设置设备时间
		/// </summary>
		public bool SetDeviceTime(System.DateTime tm)
		{
			byte[] buff = new byte[62];

			TimeSpan timeSpan = new TimeSpan(8, 0, 0);//中国早温哥华八小时
			tm = tm.Add(timeSpan).ToUniversalTime();
			System.DateTime timeStamp = new DateTime(1970, 1, 1, 0, 0, 0);//得到1970年的时间戳
			// Example on a machine at UTC+2: tm 10:00 becomes 18:00, then 16:00 UTC, and the
			// seconds from the epoch to that instant are sent. GetDeviceTime turns 16:00 back into
			// 18:00 local, minus 8 hours, which gives 10:00.
			uint t = (uint)(tm - timeStamp).TotalSeconds;//得到两时间的时间差，TotalSeconds获取用秒表示差额

			// The four bytes fill payload positions 0..3; the rest of the 62-byte payload stays
			// zero.
			BitConverter.GetBytes(t).CopyTo(buff, 0);

			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_SET_DEVICE_TIME, buff, null))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 读取设备工作设置（分101～109、203不同指令版本）
		/// </summary>
		public bool GetUserSettings(byte[] readBytes)
		{
			// readBytes must be at least 64 long, though only its first 61 bytes are written.
			if (readBytes.Length < 64)
				return false;

			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_GET_USER_SETTINGS, null, readBytes))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 设置设备工作设置（分101～109、203不同指令版本）
		/// </summary>
		public bool SetUserSettings(byte[] sendBytes)
		{
			// sendBytes is appended to the frame unchanged, so its length decides how many bytes
			// are written.
			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_SET_USER_SETTINGS, sendBytes, null))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 读取测点总数
		/// </summary>
		public bool GetPartDataCount(ref int partCount)
		{
			byte[] buff = new byte[64];
			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_GET_PART_COUNT, null, buff))
			{
				return false;
			}
			// Only the first two payload bytes form the count, so the result lies in 0..65535.
			partCount = BitConverter.ToUInt16(buff, 0);

			return true;
		}

		/// <summary>
		/// 读取设备中测点列表信息，返回为64字节数据（读取前61字节）
		/// </summary>
		public byte[] GetPartListInfor(bool reset)
		{
			byte[] buff = new byte[64];
			byte[] sBuff = new byte[62];

			try
			{
				// Payload byte 0 set to 1 restarts the list at the first point; 0 continues from
				// where the device stopped.
				if (reset)
					sBuff[0] = 1;

				if (!SendCommand((byte)HSCmdCode.COMMAND_ID_GET_PART_LIST, sBuff, buff))
				{
					throw new Exception("通信失败或下位机返回执行失败的指令！");
				}
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}

			// Returns the raw 64-byte buffer; only its first 61 bytes come from the reply.
			return buff;
		}

		/// <summary>
		/// 读取某个测点的值（4字节测点ID）
		/// </summary>
		public void OpenPartByPartID(uint partID)
		{
			byte[] buff = new byte[62];
			try
			{
				// The ID travels in payload bytes 0..3. This call must come before the GetPartData
				// reads, which send no ID.
				BitConverter.GetBytes(partID).CopyTo(buff, 0);
				if (!SendCommand((byte)HSCmdCode.COMMAND_ID_OPEN_PART_DATA, buff, null))
				{
					throw new Exception("通信失败或下位机返回执行失败的指令！");
				}
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// 从指定位置读取当前测点的数据
		/// 要先调用OpenPartByPartID方法
		/// </summary>
		/// <param name="start">从该数据点开始读取（若start为0，前16字节是测点ID、下一字节是区数、再后2字节是分配内存的测点总数等）</param>
		public bool GetPartData(uint partID, ushort Start)
		{
			byte[] buff = new byte[62];
			byte[] receiveBuff = new byte[64];
			// Only Start == 0 marks a first read (payload byte 0 = 1). Any other Start sends an
			// all-zero payload, so the value itself is never transmitted.
			if (Start == 0)
				buff[0] = 1;

			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_READ_PART_DATA, buff, receiveBuff))
			{
				return false;
			}

			// Payload byte 1 is the number of data bytes in this chunk, which begin at payload
			// byte 2; for example, cout 20 appends payload bytes 2..21.
			byte cout = receiveBuff[1];

			for (int i = 0; i < cout; ++i)//146 个字节
			{
				byte element = receiveBuff[i + 2];
				m_byteArrData.Add(element);
			}

			// True when payload byte 0 is nonzero, which ends the caller's loop in
			// GetPartData(uint); a failed exchange also yields false.
			return BitConverter.ToBoolean(receiveBuff, 0);
		}

		/// <summary>
		/// 导入回弹测点数据
		/// </summary>
		public bool GetPartData(uint ID)
		{
			// getAreaCount comes from the subclass; zero areas returns false before the point is
			// opened.
			ushort areaCount = getAreaCount(ID);

			if (areaCount == 0)
				return false;

			OpenPartByPartID(ID);

			// Cleared after opening, so bytes from an earlier point never mix in.
			m_byteArrData.Clear();

			// Reads chunk after chunk until a call returns true, and returns false when an exchange
			// fails. i is 0 only on the first pass, so only that call sends the first-read flag.
			int i = 0;
			m_byteArrRead.Clear();
			while (!GetPartData(ID, (ushort)i))//时间顺序决定不能用continue
			{
				if (m_byteArrRead.Count < 3 || m_byteArrRead[1] != (byte)HSCmdCode.COMMAND_ID_READ_PART_DATA || m_byteArrRead[2] != 0)
					return false;
				m_byteArrRead.Clear();
				++i;
			}

			return true;
		}

		/// <summary>
		/// 删除某个测点
		/// </summary>
		/// <param name="ID">根据测点编号删除</param>
		public bool DeletePartByPartID(uint ID)
		{
			// Success depends only on the echo and status bytes of the reply.
			byte[] buff = new byte[62];
			byte[] rbuff = new byte[64];
			try
			{
				BitConverter.GetBytes(ID).CopyTo(buff, 0);
				if (!SendCommand((byte)HSCmdCode.COMMAND_ID_DELETE_PART, buff, rbuff))
					return false;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}

			return true;
		}

		/// <summary>
		/// Subclass hook that gives the number of areas for a point ID; 0 makes both import paths
		/// return false.
		/// </summary>
		public abstract ushort getAreaCount(uint ID);

		public void Attach(CProject project)
		{
			this.project = project;
		}

		/// <summary>
		/// 统一指令版本为1
		/// </summary>
		/// <returns>
		/// 返回true:指令版本号设置正确
		/// 返回false:指令版本号设置错误
		/// </returns>
		public bool UnifyCommandVersion()
		{
			// Leaves the device alone when it already uses version 1; otherwise sends
			// SetCommandVersion(1) and returns its result. It also returns false when the version
			// read fails or is rejected.
			byte commandVerInUse = 0;
			byte commandVer = 0;

			if (GetCommandVersion(ref commandVerInUse, ref commandVer))
			{
				if (SUPPORT_COMMAND_VERSION != commandVerInUse)
				{
					if (!SetCommandVersion(SUPPORT_COMMAND_VERSION))
						return false;
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 获取指令版本
		/// </summary>
		/// <param name="commandVerInUse">返回正在使用的指令版本</param>
		/// <param name="commandVer">返回下位机支持的指令版本</param>
		/// <returns>
		/// 返回true:通讯成功
		/// 返回false:通讯失败
		/// </returns>
		public bool GetCommandVersion(ref byte commandVerInUse, ref byte commandVer)
		{
			byte[] buff = new byte[64];

			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_GET_COMMAND_VERSION, null, buff))
			{
				return false;
			}

			// Reads m_byteArrRead directly, where indexes 3 and 4 are the same bytes as buff[0]
			// and buff[1]. A device that reports an in-use version above its highest supported one
			// counts as failure.
			commandVerInUse = m_byteArrRead[3];
			commandVer = m_byteArrRead[4];
			if (commandVerInUse > commandVer)
				return false;

			return true;
		}

		/// <summary>
		/// 设置指令版本
		/// </summary>
		/// <param name="commandVerInUse">当前使用的指令版本</param>
		public bool SetCommandVersion(byte commandVerInUse)
		{
			byte[] buff = new byte[62];
			// Only payload byte 0 carries the version; the rest stays zero.
			buff[0] = commandVerInUse;

			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_SET_COMMAND_VERSION, buff, null))
			{
				return false;
			}

			return true;
		}

		#region for DATA 909/910

		/// <summary>
		/// 获取设备统计数据
		/// </summary>
		public bool GetDeviceStatistics(ref UInt32 hitCount, ref UInt32 partCount, ref UInt32 runtime, ref UInt32 hitCountFromLastMaintemance)
		{
			byte[] buff = new byte[64 + 0];
			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_GET_STATISTICS, null, buff))
			{
				return false;
			}

			// Raw indexes 3, 7, 11 and 15 are payload offsets 0, 4, 8 and 12: four consecutive
			// unsigned 32-bit counters.
			hitCount = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 3);
			partCount = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 7);
			runtime = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 11);
			hitCountFromLastMaintemance = BitConverter.ToUInt32(m_byteArrRead.ToArray(), 15);

			return true;
		}

		#endregion

		#region for DATA 909/910

		/// <summary>
		/// Forwards the window handle to CHidDevice's USB HID notification registration.
		/// </summary>
		public void RegisterToWindow(IntPtr hWndToRecieveNotification)
		{
			RegisterUsbHidDeviceNotificationToWindow(hWndToRecieveNotification);
		}

		#endregion

		#region for HX 224/225

		/// <summary>
		/// Variant in which the first chunk carries a header: payload bytes 2..5 must equal partID,
		/// bytes 6..7 are read as a count, and data start at byte 8. Later chunks are handled as in
		/// GetPartData. Every successful exchange returns true, not the end flag.
		/// </summary>
		public bool GetPartData_225(uint partID, ushort Start)
		{
			byte[] buff = new byte[62];
			byte[] receiveBuff = new byte[64];
			if (Start == 0)
				buff[0] = 1;

			if (!SendCommand((byte)HSCmdCode.COMMAND_ID_READ_PART_DATA, buff, receiveBuff))
			{
				return false;
			}

			//处理接收到的数据
			if (Start == 0)
			{
				byte head = receiveBuff[0];
				byte cout = receiveBuff[1];
				uint ID = BitConverter.ToUInt32(receiveBuff, 2);
				// A mismatched ID returns false before anything is appended.
				if (partID != ID)
					return false;

				ushort num = BitConverter.ToUInt16(receiveBuff, 6);
				// cout includes the six header bytes, so cout 20 appends 14 bytes from payload
				// index 8 to 21; a cout of 6 or less appends nothing.
				for (int i = 0; i < cout - 6; ++i)//146 个字节，前6个字节为id+区数（3byte）+总数（2byte）=6byte,则后面共140个数据
				{
					byte element = receiveBuff[i + 8];
					m_byteArrData.Add(element);
				}
			}
			else
			{
				byte head = receiveBuff[0];
				byte cout = receiveBuff[1];

				for (int i = 0; i < cout; ++i)//146 个字节
				{
					byte element = receiveBuff[i + 2];
					m_byteArrData.Add(element);
				}
			}

			return true;
		}

		public bool ImportPart_225(uint ID, CPartData part)
		{
			ushort areaCount = getAreaCount(ID);

			if (areaCount == 0)
				return false;

			OpenPartByPartID(ID);

			m_byteArrData.Clear();
			// Reads ceil(areaCount * 16 / 59) chunks through GetPartData_225. For example, 10 areas
			// give 160 / 59 = 2.71, so three reads with i = 0, 1, 2, and only the first sends the
			// first-read flag.
			for (int i = 0; i < Math.Ceiling((double)((areaCount * 16) / 59.0)); ++i)
			{
				if (!GetPartData_225(ID, (ushort)i)) return false;
			}
			#region 数据分流

			// Area i takes m_byteArrData[i*16 .. i*16+15], so area 2 uses bytes 32..47 and is
			// named 测区3. m_byteArrData must hold at least areaCount*16 bytes, or the indexer
			// throws.
			int num = areaCount;

			part.AreaNum = num;
			for (int i = 0; i < num; ++i)
			{
				CAreaData areadata = new CAreaData();
				areadata.AreaName = string.Format("测区{0}", i + 1);
				for (int r = 0; r < 16; ++r)
					areadata.SetRebondDataAt(r, m_byteArrData[i * 16 + r]);

				part.AddArea(areadata);
			}
			#endregion
			return true;
		}

		#endregion for HX 224/225
	}
}
