/*
 * Wraps Win32 calls to find and use a USB HID device. EnumDevices asks SetupAPI for every present
 * HID interface, fetches each interface's device path and returns the first path whose VID_ and
 * PID_ fields match the given ids. OpenDevice(string) opens that path with CreateFile and keeps
 * the handle in HidHandle. ReadDevice and WriteDevice then move raw bytes through it. CloseDevice
 * closes the handle and frees the device information set that EnumDevices created. The expected
 * order is EnumDevices, OpenDevice, reads and writes, then CloseDevice.
 * RegisterUsbHidDeviceNotificationToWindow separately asks Windows to notify a window when HID
 * interfaces arrive or leave.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DeviceModule
{
    public class CHidDevice
    {
        #region DLL call

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, DEV_BROADCAST_DEVICEINTERFACE NotificationFilter, uint Flags);

        [DllImport("hid.dll")]
        public static extern void HidD_GetHidGuid(ref Guid HidGuid);

        [DllImport("setupapi.dll", SetLastError = true)]
        public static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, uint Enumerator, IntPtr HwndParent, DIGCF Flags);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetupDiEnumDeviceInterfaces(IntPtr hDevInfo,IntPtr devInfo, ref Guid interfaceClassGuid, uint memberIndex, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData, IntPtr deviceInterfaceDetailData, int deviceInterfaceDetailDataSize, ref int requiredSize, SP_DEVINFO_DATA deviceInfoData);

        /// <summary>
        /// The handle comes back as an int. The class stores it in HidHandle and casts it to IntPtr
        /// for ReadFile and WriteFile.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, uint lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, uint hTemplateFile);

        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern Boolean ReadFile(IntPtr hFile, Byte[] lpBuffer, UInt32 nNumberOfBytesToRead, ref UInt32 lpNumberOfBytesRead, IntPtr lpOverlapped);

        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern Boolean WriteFile(IntPtr hFile, Byte[] lpBuffer, UInt32 nNumberOfBytesToWrite, ref UInt32 lpNumberOfBytesWrite, IntPtr lpOverlapped);

        [DllImport("hid.dll")]
        public static extern bool HidD_FreePreparsedData(ref IntPtr PreparsedData);

        [DllImport("kernel32.dll")]
        public static extern int CloseHandle(int hObject);

        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern IntPtr SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        [DllImport("kernel32.dll")]
        public static extern uint GetLastError();






        //设备类的结构的定义包含了对一个类的设备进行操作的所有信息
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
        {
            internal int cbSize;
            internal Int16 devicePath;
        }



        #endregion

        #region Definition(DLL call)
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public char[] dbcc_name;
        }
        [StructLayout(LayoutKind.Sequential)]
        public class SP_DEVINFO_DATA
        {
            public int cbSize = Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
            public Guid classGuid = System.Guid.Empty;
            public int devInst = 0;
            public int reserved = 0;
        }

        /// <summary>
        /// These are bit flags. EnumDevices combines DIGCF_PRESENT and DIGCF_DEVICEINTERFACE (0x12)
        /// to list only the interfaces of devices that are attached now.
        /// </summary>
        public enum DIGCF
        {

            DIGCF_DEFAULT = 0x00000001, // only valid with DIGCF_DEVICEINTERFACE   
            DIGCF_PRESENT = 0x00000002,
            DIGCF_ALLCLASSES = 0x00000004,
            DIGCF_PROFILE = 0x00000008,
            DIGCF_DEVICEINTERFACE = 0x00000010,
        }
        /// <summary>
        /// cbSize must be set to the struct's marshalled size before the enumeration call.
        /// EnumDevices does this once and then reuses the struct for every index.
        /// </summary>
        public struct SP_DEVICE_INTERFACE_DATA
        {
            public int cbSize;  //设备结构的大小
            public Guid interfaceClassGuid;  //包括设备类货联合的Guid
            public int flags;
            public int reserved;  //保留，初始化为0
        }
        /// <summary>
        /// -1 means no device is open. OpenDevice sets it, ReadDevice refuses to run while it is
        /// -1, and CloseDevice resets it.
        /// </summary>
        private int HidHandle = -1;
        private Guid guidHID = Guid.Empty;


        /// <summary>
        /// These are the access, sharing and creation values passed to CreateFile in OpenDevice.
        /// Together they open an existing device for reading and writing while other handles may
        /// still read and write it.
        /// </summary>
        public const UInt32 GENERIC_READ = 0x80000000;
        public const UInt32 GENERIC_WRITE = 0x40000000;
        public const UInt32 FILE_SHARE_READ = 0x00000001;
        public const UInt32 FILE_SHARE_WRITE = 0x00000002;
        public const int OPEN_EXISTING = 3;

        public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;
        public const int DEVICE_NOTIFY_SERVICE_HANDLE = 1;

        /*----------------------------------------------------------------------*/
        /* Globals                                                              */
        /*----------------------------------------------------------------------*/
        protected string DevieName = null;
        protected ushort DevVid = 0;
        protected ushort DevPid = 0;


        protected ushort DBG_DevPid = 0;


        //使用setupapi.dll
        private IntPtr hDevInfo; // handle to the Plug&Play Device Information

        public CHidDevice()
        {
            DevieName = null;
            DevPid = 0;
            DevVid = 0;
            HidHandle = -1;
        }

        public bool OpenDevice(UInt16 wVID, UInt16 wPID, string lpszDevName)
        {
            return true;
        }


        /*----------------------------------------------------------------------*/
        /* 函数原型：BOOL EnumDevices(ushort wVID, ushort wPID, PCHAR* DevName) */
        /* 函数功能：枚举指定vid,pid的USB-HID设备                               */
        /* 参数wVID：VID值                                                      */
        /* 参数wPID：PID值                                                      */
        /* 返回值：1-成功，0-失败                                               */
        /*----------------------------------------------------------------------*/
        public int EnumDevices(UInt16 wVID, UInt16 wPID, out string DevName)
        {
            int Enumerator;
            bool bResult;
            SP_DEVICE_INTERFACE_DATA DevInterfaceData;
            int RequiredSize = 0;
            SP_DEVINFO_DATA daDevInfoData = new SP_DEVINFO_DATA();

            DevName = null;

            // get the GUID for the interface
            HidD_GetHidGuid(ref guidHID);

            // get Device Information Set (container of devices) for handles to all installed
            // HID devices 
            hDevInfo = SetupDiGetClassDevs(ref guidHID,
                 0,
                 IntPtr.Zero,
                 DIGCF.DIGCF_PRESENT | DIGCF.DIGCF_DEVICEINTERFACE);

            // -1 is the invalid handle value that SetupDiGetClassDevs returns on failure.
            if (hDevInfo == (IntPtr)(-1))
                return 0;

            //enumerate interfaces
            DevInterfaceData = new SP_DEVICE_INTERFACE_DATA();
            // The size is taken once here because the same struct is refilled on every pass of the
            // loop.
            DevInterfaceData.cbSize = Marshal.SizeOf(DevInterfaceData);

            Enumerator = 0;

            //递归扫描Device Information Set 中的所有设备，直至出错
            do
            {
                bResult = SetupDiEnumDeviceInterfaces(hDevInfo,
                                                         IntPtr.Zero,
                                                         ref guidHID,
                                                         (uint)Enumerator,
                                                         ref DevInterfaceData);

                // 259 is the Win32 "no more items" code. It is the normal way the scan ends after
                // the last interface. The code is the one the marshaller saved right after the call,
                // since the native last-error value may be overwritten before a later GetLastError.
                if (!bResult)  //出错
                    if (Marshal.GetLastWin32Error() == 259) // No more data, value is 259
                        break;

                //获取设备细节，第一次先取得数据的大小。
                bResult = SetupDiGetDeviceInterfaceDetail(hDevInfo,
                                                        ref DevInterfaceData,
                                                         IntPtr.Zero, // just checking size to start with
                                                         0,
                                                         ref RequiredSize,
                                                         daDevInfoData);


                // The buffer is sized from RequiredSize, so it holds the whole variable-length
                // path and not just the 6-byte struct.
                IntPtr strDetID = Marshal.AllocHGlobal(RequiredSize);

                SP_DEVICE_INTERFACE_DETAIL_DATA DevDetailData = new SP_DEVICE_INTERFACE_DETAIL_DATA();
                DevDetailData.cbSize = Marshal.SizeOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA));
                // Only cbSize matters to the API. It must hold the fixed-part size (6) and not the
                // full buffer length, or the second call fails.
                Marshal.StructureToPtr(DevDetailData, strDetID, false);

                bResult = SetupDiGetDeviceInterfaceDetail(hDevInfo,
                                                        ref DevInterfaceData,
                                                         strDetID,
                                                         RequiredSize,
                                                         ref RequiredSize,
                                                         daDevInfoData);

                if (bResult) // 获取数据成功
                {
                    // The path is a UTF-16 string that begins right after the 4-byte cbSize.
                    // PtrToStringAuto reads it up to its terminating null.
                    IntPtr devicePathPtr = (IntPtr)((long)strDetID + 4);  // devicePath是结构体的第二个变量，其地址=strDetID+4
                    string devicePath = Marshal.PtrToStringAuto(devicePathPtr);  //得到设备名字符串
                    if (CheckVidPid(wVID, wPID, devicePath))//如果vid，pid是往找的值
                    {
                        DevName = devicePath;
                        DevieName = devicePath;
                        return 1;
                    }
                }
            } while (++Enumerator > 0);
            return 0;
        }

        //根据名称获得vid,pid
        public bool CheckVidPid(UInt16 wVID, UInt16 wPID, string DevName)
        {
            if (string.IsNullOrEmpty(DevName))
                return false;

            //小写转大写
            DevName = DevName.ToUpper();

            string cpVID = null;
            string cpPID = null;
            string lpVID = string.Format("{0:X4}", wVID); //4位十六进制
            string lpPID = string.Format("{0:X4}", wPID);

            int index1 = DevName.IndexOf("VID_");
            int index2 = DevName.IndexOf("PID_");
            // When a marker is missing, IndexOf gives -1 and both parts stay null, so the
            // comparison below returns false. The tests also need "VID_" after the first character
            // and "PID_" after the fourth.
            if (index1 > 0 && index2 > 4)
            {
                cpVID = DevName.Substring(index1 + 4, 4);
                cpPID = DevName.Substring(index2 + 4, 4);
            }

            if ((lpVID == cpVID) && (lpPID == cpPID)) // 使用指定的vid,pid
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /**
        函数：OpenDevice()打开指定名称的USB-HID设备
        参数：
        DeviceName 要打开的设备名称
        返回值：
        如果不成功返回false；
        成功打开了设备则返回true；
        **/
        public bool OpenDevice(string DeviceName)
        {
            if (string.IsNullOrEmpty(DeviceName))   // Name为空则返回失败
                return false;

            // Flags of 0 open the handle for synchronous I/O. ReadFile and WriteFile, called with
            // no OVERLAPPED structure, therefore block until the transfer completes.
            HidHandle = CreateFile(DeviceName,
                 GENERIC_READ | GENERIC_WRITE,
                 FILE_SHARE_READ | FILE_SHARE_WRITE,
                 0,
                 OPEN_EXISTING,
                 0,
                 0);

            // -1 is the invalid handle value; HidHandle keeps it, so later reads are refused until
            // an open succeeds.
            if (HidHandle == unchecked((int)-1))
            {
                return false;
            }

            return true;
        }

        /*----------------------------------------------------------------------*/
        /* 函数原型：BOOL ReadDevice(PVOID lpBuffer,										*/
        /*             DWORD nNumberOfBytesToWrite,DWORD lpNumberOfBytesRead)	*/
        /* 函数功能：USB-HID设备读数据											*/
        /* 参数lpBuffer：读数据指针												*/
        /* 参数nNumberOfBytesToRead：需要读取的数据长度							*/
        /* 参数lpNumberOfBytesReadd：返回实际读取的数据长度						*/
        /* 返回值：读取是否成功，TRUE-成功；FALSE－失败							*/
        /*----------------------------------------------------------------------*/
        public bool ReadDevice(List<Byte> arrBytes, Int32 size, ref UInt32 ReadCount)
        {
            if (HidHandle == -1)
                return false;
            // size is the number of bytes requested from the device in one ReadFile call. Only
            // ReadCount bytes of the buffer are copied out afterwards.
            Byte[] bReadBuf = new Byte[size];
            bool rn = ReadFile((IntPtr)(HidHandle), bReadBuf, (UInt32)(size), ref ReadCount, IntPtr.Zero);
            if (rn == true)
            {
                //将接收的字节存入数组
                for (int i = 0; i < ReadCount; i++)
                {
                    arrBytes.Add(bReadBuf[i]);
                }
                return true;
            }
            else
                return false;

        }

        /*----------------------------------------------------------------------*/
        /* 函数原型：BOOL WriteDevice(PVOID lpBuffer,							*/
        /*             DWORD nNumberOfBytesToWrite,DWORD lpNumberOfBytesWrite)	*/
        /* 函数功能：USB-HID设备写数据											*/
        /* 参数lpBuffer：写入数据填冲区											*/
        /* 参数nNumberOfBytesToRead：需要写入的数据长度							*/
        /* 参数lpNumberOfBytesReadd：返回实际写入的数据长度						*/
        /* 返回值：写入是否成功，TRUE-成功；FALSE－失败							*/
        /*----------------------------------------------------------------------*/
        public bool WriteDevice(List<Byte> arrBytes, Int32 size, ref UInt32 WriteCount)
        {
            // The first size bytes of the list are sent as one WriteFile call, and WriteCount
            // receives the number actually written.
            if (!WriteFile((IntPtr)(HidHandle), arrBytes.ToArray(), (UInt32)(size), ref WriteCount, IntPtr.Zero))
                return false;
            else
                return true;
        }

        /*----------------------------------------------------------------------*/
        /* 函数原型：void CloseDevice(void)										*/
        /* 函数功能：关闭USB-HID设备											*/
        /*----------------------------------------------------------------------*/
        public void CloseDevice()
        {
            // CloseDevice closes the handle, forgets the device name and frees the information set
            // from EnumDevices. After this, EnumDevices and OpenDevice must run again before any
            // further reads.
            CloseHandle(HidHandle);
            HidHandle = -1;
            DevieName = null;
            SetupDiDestroyDeviceInfoList(hDevInfo);
        }


        /// <summary>
        /// The filter's device type 5 is the device-interface type, and its class GUID is the HID
        /// class. So the window gets WM_DEVICECHANGE messages for HID interfaces arriving and
        /// leaving. The returned notification handle is zero on failure.
        /// </summary>
        public IntPtr RegisterUsbHidDeviceNotificationToWindow(IntPtr hWndToRecieveNotification)
        {
            DEV_BROADCAST_DEVICEINTERFACE btFilter = new DEV_BROADCAST_DEVICEINTERFACE();
            btFilter.dbcc_size = Marshal.SizeOf(btFilter);
            btFilter.dbcc_reserved = 0;
            btFilter.dbcc_devicetype = 5;
            btFilter.dbcc_classguid = GetUsbHidGuid();//将HID设备类的Guid赋给结构体
            return RegisterDeviceNotification(hWndToRecieveNotification, btFilter, DEVICE_NOTIFY_WINDOW_HANDLE);//注册设备到指定的句柄上，即hWndToRecieveNotification
        }

        /// <summary>
        /// 获取Usb_Hid设备类的Guid
        /// </summary>
        /// <returns></returns>
        public Guid GetUsbHidGuid()
        {
            // HidD_GetHidGuid fills the GUID in place; EnumDevices uses the same call to choose
            // which interfaces to enumerate.
            Guid hidGuid = new Guid();
            HidD_GetHidGuid(ref hidGuid);   //取得HID设备类的Guid
            return hidGuid;
        }
        #endregion
    }
}
