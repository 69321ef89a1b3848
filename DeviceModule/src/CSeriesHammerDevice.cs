/*
 * Serves as the base for rebound hammers driven through a versioned protocol object. Connect finds
 * the device by vendor and product ID, opens it, and picks a command version in SetCommunication.
 * The factory then supplies a matching CCommunication, and every virtual read and write method
 * below delegates to it. Settings, identity and counters are kept here as plain properties for the
 * communication object and the UI. Imported bytes gather in _byteArrData, per-point results sit in
 * _intermediateData, and FillProject copies those parts into a project. Connect must succeed
 * before any other device call, because _communication is created there.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceModule
{
	public abstract class CSeriesHammerDevice : CHidDevice
	{
		#region Delegates

		//以下委托传出的message套是一次完整的提示信息
		public delegate void ShowMessage(string caption, string text, bool IsInvoke);

		/// <summary>
		/// Connect and the IsConnected setter call this without a null check, so it must be
		/// assigned first.
		/// </summary>
		public ShowMessage ShowTip;

		public delegate void UpdateStatus(string text);

		/// <summary>
		/// Starts null; Connect and the IsConnected setter call it without a check.
		/// </summary>
		public UpdateStatus UpdateConnectState = null;

		#endregion Delegates

		#region Properties

		private byte _brightness;

		public byte Brightness
		{
			get { return _brightness; }
			set { _brightness = value; }
		}

		private byte _contrast;

		public byte Contrast
		{
			get { return _contrast; }
			set { _contrast = value; }
		}

		private ushort _OLEDDarkTimeout;

		public ushort OLEDDarkTimeout
		{
			get { return _OLEDDarkTimeout; }
			set { _OLEDDarkTimeout = value; }
		}

		private ushort _standbyTimeout;

		public ushort StandbyTimeout
		{
			get { return _standbyTimeout; }
			set { _standbyTimeout = value; }
		}

		private ushort _powerOffTimeout;

		public ushort PowerOffTimeout
		{
			get { return _powerOffTimeout; }
			set { _powerOffTimeout = value; }
		}

		private ushort _defaultAreaCount;

		public ushort DefaultAreaCount
		{
			get { return _defaultAreaCount; }
			set { _defaultAreaCount = value; }
		}

		private byte _minReboundValue;

		public byte MinReboundValue
		{
			get { return _minReboundValue; }
			set { _minReboundValue = value; }
		}

		private byte _maxReboundValue;

		public byte MaxReboundValue
		{
			get { return _maxReboundValue; }
			set { _maxReboundValue = value; }
		}

		private ushort _minAreaCount;

		public ushort MinAreaCount
		{
			get { return _minAreaCount; }
			set { _minAreaCount = value; }
		}

		private ushort _maxAreaCount;

		public ushort MaxAreaCount
		{
			get { return _maxAreaCount; }
			set { _maxAreaCount = value; }
		}

		private bool _isAllowedToDeletePoint;

		public bool IsAllowedToDeletePoint
		{
			get { return _isAllowedToDeletePoint; }
			set { _isAllowedToDeletePoint = value; }
		}

		private byte _validCarbonDepthCount;

		public byte ValidCarbonDepthCount
		{
			get { return _validCarbonDepthCount; }
			set { _validCarbonDepthCount = value; }
		}

		private byte _partInfoInheritChoice;

		public byte PartInfoInheritChoice
		{
			get { return _partInfoInheritChoice; }
			set { _partInfoInheritChoice = value; }
		}

		private byte _partStartNumChoice;

		public byte PartStartNumChoice
		{
			get { return _partStartNumChoice; }
			set { _partStartNumChoice = value; }
		}

		private ushort _deviceType;

		public ushort DeviceType
		{
			get { return _deviceType; }
			set { _deviceType = value; }
		}

		private string _deviceName;

		public string DeviceName
		{
			get { return _deviceName; }
			set { _deviceName = value; }
		}

		private string _sn;

		public string DeviceSN
		{
			get { return _sn; }
			set { _sn = value; }
		}

		private string _versionName;

		public string VersionName
		{
			get { return _versionName; }
			set { _versionName = value; }
		}

		private ushort _versionCode;

		public ushort VersionCode
		{
			get { return _versionCode; }
			set { _versionCode = value; }
		}

		private UInt32 _hitCount;

		public UInt32 HitCount
		{
			get { return _hitCount; }
			set { _hitCount = value; }
		}


		private UInt32 _partCount;

		public UInt32 PartCount
		{
			get { return _partCount; }
			set { _partCount = value; }
		}


		private UInt32 _runtime;

		public UInt32 Runtime
		{
			get { return _runtime; }
			set { _runtime = value; }
		}

		private UInt32 _hitCountFromLastMaintemance;

		public UInt32 HitCountFromLastMaintemance
		{
			get { return _hitCountFromLastMaintemance; }
			set { _hitCountFromLastMaintemance = value; }
		}

		#endregion Properties

		#region Internal Property

		private bool _partnameset;

		public bool PartNameSet
		{
			get { return _partnameset; }
			set { _partnameset = value; }
		}

		private bool _isConnected;

		/// <summary>
		/// Setting false always fires the disconnect notices; setting true fires nothing, because
		/// Connect reports success itself.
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

		#endregion Internal Property

		#region Communication

		/// <summary>
		/// Highest command version this class asks for; SetCommunication lowers it to the device's
		/// value when that is smaller.
		/// </summary>
		private const byte SUPPORT_COMMAND_VERSION = 2;

		/// <summary>
		/// Version chosen by SetCommunication; stays 0 until a connect has got that far.
		/// </summary>
		protected int _currentCommandVersion = 0;

		/// <summary>
		/// Created in SetCommunication. The protocol methods below all go through it, so before a
		/// successful Connect they throw NullReferenceException.
		/// </summary>
		protected CCommunication _communication;
		protected CCommunicationFactory _communicationFactory;

		/// <summary>
		/// Read by getIsGB8170, getIsCalculatingAfterModifed and getSpecId by index, and copied out
		/// by FillProject.
		/// </summary>
		protected List<IntermediateData> _intermediateData;

		/// <summary>
		/// Cleared by GetPartListInfor() before a fresh list read; GetPartCount reports its size.
		/// </summary>
		public List<CommandDataInformation> _partInforList;

		/// <summary>
		/// Public because CCommunication.GetPartData appends chunk bytes to it directly.
		/// </summary>
		public List<byte> _byteArrData;

		#endregion Communication

		/// <summary>
		/// The factory receives this instance, so the communication objects it creates act on this
		/// device.
		/// </summary>
		public CSeriesHammerDevice(ushort vid, ushort pid)
		{
			DevVid = vid;
			DevPid = pid;

			_byteArrData = new List<byte>();
			_intermediateData = new List<IntermediateData>();

			_communicationFactory = new CCommunicationFactory(this);

			_partInforList = new List<CommandDataInformation>();
		}

		#region Public Methods

		public bool Connect()
		{
			string path;
			// EnumDevices returns the number of matches and one path; zero means no device, and
			// only the status text is set.
			if (EnumDevices(DevVid, DevPid, out path) > 0)
			{
				bool isopen = OpenDevice(path);
				if (isopen)
				{
					// Order matters: SetCommunication creates _communication, which GetDeviceInfor
					// needs. An exception from either closes the device again and is passed on,
					// with IsConnected still false.
					try
					{
						SetCommunication();
						GetDeviceInfor();
					}
					catch
					{
						CloseDevice();
						throw;
					}

					IsConnected = true;

					// The status text and both notices use DeviceSN as it stands after
					// GetDeviceInfor.
					_strUSbstatus = string.Format("设备序列号 = {0}", DeviceSN);

					UpdateConnectState("已连接　回弹仪序列号 = " + DeviceSN);
					ShowTip("联机成功", _strUSbstatus, true);

					return true;
				}
				else
				{
					_strUSbstatus = "连接设备失败！";

					return false;
				}
			}
			else
			{
				_strUSbstatus = "没有发现设备，请检查USB接口！";

				return false;
			}
		}

		public string _strUSbstatus;

		public void DisConnect()
		{
			if (_isConnected)
			{
				CloseDevice();
				IsConnected = false;
			}
		}

		private void SetCommunication()
		{
			// Takes the device's reported version and uses the smaller of it and 2. A device
			// reporting 1 gets SetCommandVersion(1) and a version-1 object; a device reporting 2
			// gets no set command at all.
			byte commandVersionInDevice = CCommunication.GetCommandVersion(this);

			byte CommandVersion = SUPPORT_COMMAND_VERSION;

			if (CommandVersion != commandVersionInDevice)
			{
				CommandVersion = Math.Min(commandVersionInDevice, CommandVersion);

				CCommunication.SetCommandVersion(this, CommandVersion);
			}

			if (_communicationFactory == null)
				throw new Exception("未将对象赋值给指令工厂");

			// The chosen version selects the concrete CCommunication, and _currentCommandVersion
			// records it.
			_communication = _communicationFactory.createInstance(CommandVersion);
			_currentCommandVersion = CommandVersion;
		}

		/// <summary>
		/// 读取设备信息
		/// </summary>
		public virtual void GetDeviceInfor()
		{
			_communication.GetDeviceInfor();
		}

		/// <summary>
		/// 读取设备工作设置（分101～109、203不同指令版本）
		/// </summary>
		public virtual void GetUsreSettings()
		{
			_communication.GetUsreSettings();
		}

		/// <summary>
		/// 设置设备工作设置（分101～109、203不同指令版本）
		/// </summary>
		public virtual void SetUserSettings()
		{
			_communication.SetUserSettings();
		}

		/// <summary>
		/// 读取设备中当前时间
		/// </summary>
		public virtual DateTime GetDeviceTime()
		{
			return _communication.GetDeviceTime();
		}

		/// <summary>
		/// 设置设备时间
		/// </summary>
		public virtual void SetDeviceTime(System.DateTime time)
		{
			_communication.SetDeviceTime(time);
		}

		/// <summary>
		/// 读取设备统计数据
		/// </summary>
		public virtual void GetDeviceStatistics()
		{
			_communication.GetDeviceStatistics();
		}

		/// <summary>
		/// 读取设备中测点列表信息，返回为64字节数据（读取前61字节）
		/// </summary>
		public virtual bool GetPartListInfor()
		{
			// Starting a new list read from the first point drops entries kept from earlier reads.
			_partInforList.Clear();
			return _communication.GetPartListInfor(true);
		}

		/// <summary>
		/// 读取设备中测点列表信息，返回为64字节数据（读取前61字节）
		/// </summary>
		public virtual bool GetPartListInfor(bool reset)
		{
			// Pass false to continue after an earlier call; the result is true once the device
			// marks the list finished.
			return _communication.GetPartListInfor(reset);
		}

		/// <summary>
		/// 读取设备中测点总数（本系列设备测点个数最大值为2048，0～4095）
		/// </summary>
		public virtual int GetDevicePartCount()
		{
			// Asks the device, whereas GetPartCount counts the entries already read into
			// _partInforList.
			return _communication.GetPartCount();
		}

		/// <summary>
		/// 返回已获取的测点数
		/// </summary>
		public virtual int GetPartCount()
		{
			return _partInforList.Count;
		}

		/// <summary>
		/// 读取某个测点的值（4字节测点ID）
		/// </summary>
		public virtual void OpenPartByPartID(uint partID)
		{
			_communication.OpenPartByPartID(partID);
		}

		/// <summary>
		/// 从指定位置读取当前测点的数据
		/// 要先调用OpenPartByPartID方法
		/// </summary>
		/// <param name="start">从该数据点开始读取（若start为0，前16字节是测点ID、下一字节是区数、再后2字节是分配内存的测点总数）</param>
		public virtual bool GetPartData(uint partID, ushort Start)
		{
			return _communication.GetPartData(partID, Start);
		}

		/// <summary>
		/// 导入回弹测点数据
		/// </summary>
		public virtual bool GetPartData(UInt32 ID)
		{
			// Follows the same loop as CHidDeviceBase but through _communication, whose
			// GetPartData throws on a failed exchange. The loop therefore ends on a chunk with a
			// nonzero first byte or on an exception.
			UInt16 areaCount = getAreaCount(ID);

			if (areaCount == 0)
				return false;

			OpenPartByPartID(ID);

			// Cleared after opening, so only this point's bytes are collected.
			_byteArrData.Clear();

			int i = 0;
			while (!GetPartData(ID, (ushort)i)) ++i;//时间顺序决定不能用continue

			return true;
		}

		/// <summary>
		/// 删除某个测点
		/// </summary>
		/// <param name="ID">根据测点编号删除</param>
		public virtual bool DeletePartByPartID(uint ID)
		{
			return _communication.DeletePartByPartID(ID);
		}

		public abstract void DelSelParts();

		public abstract void ImportSelParts();

		public abstract ushort getAreaCount(uint ID);

		/// <summary>
		/// Subclass hook that fills the given CPartData for a point ID.
		/// </summary>
		public abstract bool ImportPart(UInt32 ID, DataModule.CPartData part);

		/// <summary>
		/// 检查当前数据时按《国标》修正
		/// </summary>
		/// <param name="index">指定索引值，该值应为数据添加时[_intermediateData.Add(idtdata)]的值</param>
		public bool getIsGB8170(int index)
		{
			// Valid indexes run from 0 to _intermediateData.Count - 1; anything else throws, for
			// example index 3 with three entries. getIsCalculatingAfterModifed and getSpecId apply
			// the same rule.
			if (index <0 || !(index < _intermediateData.Count))
				throw new Exception("索引超出范围！");

			return _intermediateData[index].IsModifiedByGB8170;
		}

		//检查当前数据是否进计算
		public bool getIsCalculatingAfterModifed(int index)
		{
			if (index < 0 || !(index < _intermediateData.Count))
				throw new Exception("索引超出范围！");

			return _intermediateData[index].IsCalculatingAfterModifed;
		}

		/// <summary>
		/// 返回中间结构体的SepId（Communication.cs自2.0.5加入修正规格id）
		/// </summary>
		public int getSpecId(int index)
		{
			if (index < 0 || !(index < _intermediateData.Count))
				throw new Exception("索引超出范围！");

			return _intermediateData[index].SpecId;
		}

		/// <param name="project">若添加测点后，工程将被修改，则调用函数时最好修改ProjectChanged属性</param>
		public virtual void FillProject(DataModule.CProject project)
		{
			// A null project throws before anything is added.
			if (project == null)
				throw new Exception("未将对象赋给需要填充的工程对象！");

			// Parts are added in _intermediateData order. The list is left unchanged, so calling
			// again adds the same parts again.
			foreach (IntermediateData data in _intermediateData)
			{
				DataModule.CPartData partdata = data._partdata;
				// Parts going into a project whose spec ID is DB33/T1049-2016 or SJG28-2016 are
				// flagged IsPump.
				if(project.GetMySpec().ID=="DB33/T1049-2016" || project.GetMySpec().ID == "SJG28-2016")
				{
					partdata.IsPump = true;
				}
				if(project.GetMySpec().ID=="SJG28-2016")
				{
					// For SJG28-2016, CalMode is cast to TestSide and stored as the side.
					// SideState is read, changed and written back, so the change reaches the part
					// even when TestSurState is a value type.
					DataModule.TestSurState ts =partdata.SideState;
					ts.side = (DataModule.TestSide)partdata.CalMode;
					partdata.SideState = ts;
				}
				project.AddPart(partdata, false);
			}
		}

		#endregion Public Methods

		#region for DATA 909/910

		/// <summary>
		/// Forwards the window handle to CHidDevice's USB HID notification registration.
		/// </summary>
		public void RegisterToWindow(IntPtr hWndToRecieveNotification)
		{
			RegisterUsbHidDeviceNotificationToWindow(hWndToRecieveNotification);
		}

		#endregion
	}
}
