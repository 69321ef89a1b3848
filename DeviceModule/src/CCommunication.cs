/*
 * Implements one protocol version of the series hammer command set, acting on the
 * CSeriesHammerDevice it was built for. Each method builds a 62-byte payload and passes it to the
 * static SendCommand, which frames, sends, reads and checks the reply and throws on any failure.
 * The 61-byte reply payload is then parsed into one of the three CommandDataInformation objects or
 * written into the device's properties and _byteArrData. The static GetCommandVersion and
 * SetCommandVersion are used before any instance exists, to choose the version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DeviceModule
{
	public class CCommunication
	{
		#region 从Communication1抄袭

		/// <summary>
		/// Parses each list chunk read by GetPartListInfor.
		/// </summary>
		protected CommandDataInformation _partInfor_List;
		/// <summary>
		/// Parses the user settings reply and produces the payload for SetUserSettings.
		/// </summary>
		protected CommandDataInformation _commandUsreSettings;
		/// <summary>
		/// Receives the combined 128-byte device info.
		/// </summary>
		protected CommandDataInformation _commandDeviceInfo;
		protected CSeriesHammerDevice _serieshammerdevice;

		public CCommunication(CSeriesHammerDevice serieshammerdevice, CommandDataInformation partInfor_List
			, CommandDataInformation commandUsreSettings, CommandDataInformation commandDeviceInfo)
		{
			_serieshammerdevice = serieshammerdevice;
			_partInfor_List = partInfor_List;
			_commandUsreSettings = commandUsreSettings;
			_commandDeviceInfo = commandDeviceInfo;
		}

		public virtual void SetDeviceInfor()
		{

		}

		/// <summary>
		/// 读取设备信息
		/// </summary>
		public virtual void GetDeviceInfor()
		{
			try
			{
				List<byte> buff = new List<byte>();
				byte[] readBytes1 = new byte[64];
				byte[] readBytes2 = new byte[64];

				// Each half's 61 payload bytes land at the start of its own 64-byte array.
				// Concatenated, part 1 covers 0..60 and part 2 covers 64..124, with 61..63 and
				// 125..127 zero; CHidDeviceBase.ReadDeviceInfor instead places part 2 at 62.
				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_DEVICE_INFO_PART1, null, readBytes1);
				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_DEVICE_INFO_PART2, null, readBytes2);

				buff.AddRange(readBytes1);
				buff.AddRange(readBytes2);
				_commandDeviceInfo.Parse(buff.ToArray());
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 读取设备工作设置（分101～109、203不同指令版本）
		/// </summary>
		public virtual void GetUsreSettings()
		{
			try
			{
				byte[] readBytes = new byte[64];

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_USER_SETTINGS, null, readBytes);

				// Parse gets the whole 64-byte array, of which only the first 61 bytes came from
				// the device.
				_commandUsreSettings.Parse(readBytes);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 设置设备工作设置（分101～109、203不同指令版本）
		/// </summary>
		public virtual void SetUserSettings()
		{
			try
			{
				// Decompose serializes the current settings into the payload, and its length sets
				// the frame length because the array is appended unchanged.
				byte[] sendBytes = _commandUsreSettings.Decompose();

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_SET_USER_SETTINGS, sendBytes, null);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 读取设备中当前时间
		/// </summary>
		public virtual DateTime GetDeviceTime()
		{
			try
			{
				byte[] readBytes = new byte[64];

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_DEVICE_TIME, null, readBytes);

				// Same conversion as CHidDeviceBase.GetDeviceTime: seconds since 1970 from payload
				// bytes 0..3, shifted to local time, then 8 hours earlier.
				UInt32 t = BitConverter.ToUInt32(readBytes, 0);

				double doubletimestamp = Convert.ToDouble(t);

				System.DateTime starttime = new DateTime(1970, 1, 1, 0, 0, 0);
				starttime = starttime.AddSeconds(doubletimestamp);
				DateTime starttime2 = starttime.ToLocalTime();
				DateTime devicetime = starttime2.Subtract(new TimeSpan(8, 0, 0));
				return devicetime;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 设置设备时间
		/// </summary>
		public virtual void SetDeviceTime(System.DateTime tm)
		{
			try
			{
				byte[] sendBytes = new byte[62];

				TimeSpan timeSpan = new TimeSpan(8, 0, 0);//中国早温哥华八小时
				tm = tm.Add(timeSpan).ToUniversalTime();
				System.DateTime timeStamp = new DateTime(1970, 1, 1, 0, 0, 0);//得到1970年的时间戳
				// Inverse of GetDeviceTime on the same machine; the cast to uint keeps whole
				// seconds.
				UInt32 t = (uint)(tm - timeStamp).TotalSeconds;//得到两时间的时间差，TotalSeconds获取用秒表示差额

				BitConverter.GetBytes(t).CopyTo(sendBytes, 0);

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_SET_DEVICE_TIME, sendBytes, null);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 读取设备统计数据
		/// </summary>
		public virtual void GetDeviceStatistics()
		{
			try
			{
				byte[] readBytes = new byte[64];

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_STATISTICS, null, readBytes);

				// Payload offsets 0, 4, 8 and 12 hold four unsigned 32-bit counters, stored
				// straight onto the device object.
				_serieshammerdevice.HitCount = BitConverter.ToUInt32(readBytes.ToArray(), 0);
				_serieshammerdevice.PartCount = BitConverter.ToUInt32(readBytes.ToArray(), 4);
				_serieshammerdevice.Runtime = BitConverter.ToUInt32(readBytes.ToArray(), 8);
				_serieshammerdevice.HitCountFromLastMaintemance = BitConverter.ToUInt32(readBytes.ToArray(), 12);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 读取设备中测点列表信息，返回为64字节数据（读取前61字节）
		/// </summary>
		public virtual bool GetPartListInfor(bool reset)
		{
			try
			{
				byte[] readBytes = new byte[64];
				byte[] sendBytes = new byte[62];

				if (reset)
					sendBytes[0] = 1;

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_PART_LIST, sendBytes, readBytes);

				// A nonzero payload byte 0 marks the last chunk of the list; it is read before
				// Parse and returned after it.
				bool isFinished = BitConverter.ToBoolean(readBytes, 0);

				_partInfor_List.Parse(readBytes);

				return isFinished;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 读取某个测点的值（4字节测点ID）
		/// </summary>
		public virtual void OpenPartByPartID(uint partID)
		{
			try
			{
				byte[] sendBytes = new byte[62];

				BitConverter.GetBytes(partID).CopyTo(sendBytes, 0);

				// Must come before the GetPartData calls for that point.
				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_OPEN_PART_DATA, sendBytes, null);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 读取设备中测点总数
		/// </summary>
		public virtual int GetPartCount()
		{
			try
			{
				byte[] readBytes = new byte[64];

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_PART_COUNT, null, readBytes);

				// Reads four payload bytes as a signed count, where CHidDeviceBase reads only two.
				return BitConverter.ToInt32(readBytes, 0);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 从指定位置读取当前测点的数据
		/// 要先调用OpenPartByPartID方法
		/// </summary>
		/// <param name="start">从该数据点开始读取（若start为0，前16字节是测点ID、下一字节是区数、再后2字节是分配内存的测点总数等）</param>
		public virtual bool GetPartData(uint partID, ushort Start)
		{
			try
			{
				byte[] sendBytes = new byte[62];
				byte[] readBytes = new byte[64];

				// Start matters only as zero versus nonzero: zero sends the first-read flag.
				if (Start == 0)
					sendBytes[0] = 1;

				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_READ_PART_DATA, sendBytes, readBytes);

				byte head = readBytes[0];
				// Byte 1 gives the chunk length and data follow from byte 2, appended straight to
				// the device's _byteArrData; for example, cout 20 appends payload bytes 2..21.
				byte cout = readBytes[1];
				for (int i = 0; i < cout; ++i)//146 个字节
				{
					byte element = readBytes[i + 2];
					_serieshammerdevice._byteArrData.Add(element);
				}
				// True on the last chunk, that is, when payload byte 0 is nonzero.
				return BitConverter.ToBoolean(readBytes, 0);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 删除某个测点
		/// </summary>
		/// <param name="ID">根据测点编号删除</param>
		public virtual bool DeletePartByPartID(uint ID)
		{
			byte[] sendBytes = new byte[62];
			byte[] readBytes = new byte[64];
			try
			{
				BitConverter.GetBytes(ID).CopyTo(sendBytes, 0);
				SendCommand(_serieshammerdevice, (byte)CmdCode.COMMAND_ID_DELETE_PART, sendBytes, readBytes);

				// Reaching this line means the echo and status were both correct, since
				// SendCommand throws otherwise.
				return true;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 发送一条命令，先写缓冲区发送，待下位机处理完成后，再读缓冲区返回
		/// </summary>
		/// <param name="serieshammerdevice"></param>
		/// <param name="cmd">用于下位机识别</param>
		/// <param name="sendBytes">发送的数据,若该值为null则不发送，62字节</param>
		/// <param name="readBytes">读到的数据,若该值为null则无返回，读取64字节（但下位机只返回61字节）</param>
		public static void SendCommand(CSeriesHammerDevice serieshammerdevice, byte cmd, byte[] sendBytes, byte[] readBytes)
		{
			try
			{
				UInt32 writeBytesCount = 0;
				UInt32 readBytesCount = 0;

				List<byte> WBytes = new List<byte>();
				List<byte> RBytes = new List<byte>();

				// Byte 0 is the constant 1 and byte 1 is the command. A null payload becomes 62
				// zero bytes, giving a 64-byte frame.
				WBytes.Add(1);
				WBytes.Add(cmd);

				if (sendBytes != null)
				{
					WBytes.AddRange(sendBytes);
				}
				else
				{
					WBytes.AddRange(new byte[62]);
				}

				if (!serieshammerdevice.WriteDevice(WBytes, WBytes.Count, ref writeBytesCount))
					throw new Exception("发送数据失败！");

				// The reply goes into a fresh list, which is checked for the command echo in byte
				// 1 and a zero status in byte 2. A nonzero status is put into the exception text,
				// so status 3 gives 错误码3.
				if (!serieshammerdevice.ReadDevice(RBytes, 65, ref readBytesCount))
					throw new Exception("读取数据失败！");

				if (RBytes[1] != cmd)
					throw new Exception("下位机返回错误数据！");

				if (RBytes[2] != 0)
					throw new Exception(string.Format("下位机返回错误，错误码{0}！", RBytes[2]));

				// Copies reply bytes 3..63 to readBytes[0..60], so readBytes needs at least 61
				// elements.
				if (readBytes != null)
					RBytes.CopyTo(3, readBytes, 0, 61);
			}
			catch (Exception e)
			{
				throw e;
			}
		}


		/// <summary>
		/// Called by SetCommunication before any communication object exists. The reply payload
		/// holds two version bytes, the one in use first, and only the second is returned.
		/// </summary>
		public static byte GetCommandVersion(CSeriesHammerDevice serieshammerdevice)
		{
			try
			{
				byte[] readBytes = new byte[64];

				SendCommand(serieshammerdevice, (byte)CmdCode.COMMAND_ID_GET_COMMAND_VERSION, null, readBytes);

				return readBytes[1];
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public static void SetCommandVersion(CSeriesHammerDevice serieshammerdevice, byte commandVer)
		{
			try
			{
				byte[] sendBytes = new byte[62];

				// The version goes in payload byte 0; the rest stays zero.
				sendBytes[0] = commandVer;

				SendCommand(serieshammerdevice, (byte)CmdCode.COMMAND_ID_SET_COMMAND_VERSION, sendBytes, null);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Values are implicit and count up from 0 in declaration order, and they are the wire
		/// codes: CMD_NULL is 0 and COMMAND_ID_DELETE_PART is 15, matching HSCmdCode in
		/// CHidDeviceBase. Inserting or reordering a member shifts every later code.
		/// </summary>
		private enum CmdCode : byte
		{
			/// <summary>
			/// ------------------------Function Code
			/// </summary>
			CMD_NULL,

			/// <summary>
			/// 获取当前指令版本号（0字节）& 获取当前指令版本信息（2字节或者更多）
			/// </summary>
			COMMAND_ID_GET_COMMAND_VERSION,

			/// <summary>
			/// 设置指令版本号（1字节）
			/// </summary>
			COMMAND_ID_SET_COMMAND_VERSION,

			/// <summary>
			/// 获取设备信息1（0字节）
			/// </summary>
			COMMAND_ID_GET_DEVICE_INFO_PART1,

			/// <summary>
			/// 获取设备信息2（0字节）
			/// </summary>
			COMMAND_ID_GET_DEVICE_INFO_PART2,

			/// <summary>
			/// 获取用户设置值（0字节）
			/// </summary>
			COMMAND_ID_GET_USER_SETTINGS,

			/// <summary>
			/// 设置用户设置（数据见CommandInfo.cs->CommandUsreSettings）
			/// </summary>
			COMMAND_ID_SET_USER_SETTINGS,

			/// <summary>
			/// 获取设备互联网时间（0字节）
			/// </summary>
			COMMAND_ID_GET_DEVICE_TIME,

			/// <summary>
			/// 设置设备时间（4字节）
			/// </summary>
			COMMAND_ID_SET_DEVICE_TIME,

			/// <summary>
			/// 获取设备状态值（0字节）
			/// </summary>
			COMMAND_ID_GET_STATISTICS,

			/// <summary>
			/// 获取存储器大小值（0字节）
			/// </summary>
			COMMAND_ID_GET_STORAGE_INFO,

			/// <summary>
			/// 获取测点总数（0字节）
			/// </summary>
			COMMAND_ID_GET_PART_COUNT,

			/// <summary>
			/// 读取测点列表（1字节为00则读后续测点，否则从第一个测点开始读）
			/// </summary>
			COMMAND_ID_GET_PART_LIST,

			/// <summary>
			/// 读取某个测点的值（4字节测点ID）
			/// </summary>
			COMMAND_ID_OPEN_PART_DATA,

			/// <summary>
			/// 读取操作测点的值（2字节，为0则读第一个，否则读后续值）
			/// </summary>
			COMMAND_ID_READ_PART_DATA,

			/// <summary>
			/// 删除某个测点（4字节测点ID）
			/// </summary>
			COMMAND_ID_DELETE_PART
		}

		/// <summary>
		/// Implicit values 0 to 5 follow the status codes in reply byte 2; SendCommand treats every
		/// nonzero one as an error.
		/// </summary>
		private enum RESPONSE_CODE : byte
		{
			/// <summary>
			/// 错误码
			/// </summary>
			RESPONSE_CODE_SUCCESS,

			RESPONSE_CODE_FAILED,

			RESPONSE_CODE_VALUE_OUT_OF_RANGE,

			RESPONSE_CODE_INVALID_PART_ID,

			RESPONSE_CODE_READ_PART_DATA_FAILED,

			RESPONSE_CODE_NO_MORE_DATA
		}

		#endregion 从Communication1抄袭
	}
}
