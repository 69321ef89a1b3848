/*
 * Holds the unit's serial number, its running counters and a list of per-sensor statistics. It can
 * fill them from two different binary layouts. LoadFromFile reads the unit's own info file with a
 * BinaryReader: length-prefixed UTF-16 strings followed by little-endian integers. Serialize and
 * DeSerialize write and read a BinaryFormatter stream of the same fields, always to
 * BY2012HTP_INFO.cfg in the current directory. DeSerialize only accepts string, ushort and uint
 * values through PrimitiveSerializationBinder. In every reader, the fields must be read in exactly
 * the order they are written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace DeviceModule
{
    /// <summary>
    /// 回弹仪信息和统计文件
    /// </summary>
    class CBY2012HTPInfoFile
    {
        //定义文件结构
        public string FileName { get; set; }                    //文件名

        public string DeviceSN { get; set; }                    //测试仪序列号
        public uint RunTime { get; set; }                       //转换器运行次数
        public uint PartCount { get; set; }                     //部件总累加次数
        public uint HitTimes { get; set; }                     //打击总累加次数
        public ushort DeviceSoftwareVersion { get; set; }       //测试仪软件版本号

        /// <summary>
        /// Each entry is one sensor. SetSensorStatisticsInfo keeps at most one entry per serial
        /// number, but both deserializers append entries without checking for duplicates.
        /// </summary>
        public List<CSensorStatisticsInfo> arrSensorInfo;     //SensorSN  测试总次数，测试部件总次数

        #region PDA 通讯接口函数
        public CBY2012HTPInfoFile()
        {
            arrSensorInfo = new List<CSensorStatisticsInfo>();
        }
        #endregion
        #region 设置和获取设备统计信息
        /// <summary>
        /// The first entry whose SensorSN equals the given serial (ordinal string comparison) has
        /// its counters replaced. Otherwise a new entry is appended, so a new serial goes to the
        /// end of the list.
        /// </summary>
        public void SetSensorStatisticsInfo(string sensorSN, uint hittimes, uint partcount)
        {
            string _sensorSN = sensorSN;
            foreach (var item in arrSensorInfo)
            {
                if (_sensorSN == item.SensorSN)
                {
                    item.HitTimes = hittimes;
                    item.PartCount = partcount;
                    return;
                }
            }
            //查找不到，附加上去
            CSensorStatisticsInfo sensorInfo = new CSensorStatisticsInfo(sensorSN, hittimes, partcount);
            arrSensorInfo.Add(sensorInfo);
        }
        /// <summary>
        /// An index outside 0..Count-1 returns null, 0 and 0 instead of throwing, so callers can
        /// tell a miss by the null serial.
        /// </summary>
        public void GetSensorStatisticsInfo(int nIndex, out string sensorSN, out uint hittimes, out uint partcount)
        {
            sensorSN = null;
            hittimes = 0;
            partcount = 0;
            if (nIndex >= 0 && nIndex < arrSensorInfo.Count)
            {
                CSensorStatisticsInfo sensorInfo = arrSensorInfo[nIndex];
                sensorSN = sensorInfo.SensorSN;
                hittimes = sensorInfo.HitTimes;
                partcount = sensorInfo.PartCount;
            }
        }


        #endregion

        #region 文件操作
        /// <summary>
        /// The file goes to the current directory and FileMode.Create truncates any existing copy.
        /// The ID string and the version 100 come first so that DeSerialize can check the ID before
        /// reading anything else.
        /// </summary>
        public void Serialize()
        {
            FileStream fs = new FileStream("BY2012HTP_INFO.cfg", FileMode.Create, FileAccess.Write);
            BinaryFormatter format = new BinaryFormatter();

            string fileID = "BY2012HTP_INFO_FILE";
            UInt16 fileVersion = 100;

            format.Serialize(fs, fileID);
            format.Serialize(fs, fileVersion);

            format.Serialize(fs, DeviceSN);
            format.Serialize(fs, DeviceSoftwareVersion);
            format.Serialize(fs, RunTime);
            format.Serialize(fs, PartCount);
            format.Serialize(fs, HitTimes);

            // The count is written as UInt16 because DeSerialize reads it back as one. The sensor
            // entries follow it directly.
            UInt16 nSensorCount = (UInt16)arrSensorInfo.Count;
            format.Serialize(fs, nSensorCount);
            foreach (var item in arrSensorInfo)
            {
                item.Serialize(fs, format);
            }
            fs.Close();
            fs.Dispose();

        }
        /// <summary>
        /// The read order mirrors Serialize exactly. If the first string does not match the ID,
        /// every field keeps its previous value and the list is not touched.
        /// </summary>
        public void DeSerialize()
        {
            FileStream fs = new FileStream("BY2012HTP_INFO.cfg", FileMode.Open, FileAccess.Read);
            try
            {
            BinaryFormatter format = new BinaryFormatter();
            // Any serialized value whose type is not string, ushort or uint makes BindToType throw
            // SerializationException, which stops deserialization.
            format.Binder = new PrimitiveSerializationBinder();

            string ID = "BY2012HTP_INFO_FILE";
            string fileID = "";
            UInt16 fileVersion = 0;

            fileID = (format.Deserialize(fs)).ToString();
            if (fileID == ID)
            {
                fileVersion = (UInt16)(format.Deserialize(fs));
                DeviceSN = (format.Deserialize(fs)).ToString();
                DeviceSoftwareVersion = (UInt16)(format.Deserialize(fs));
                RunTime = (uint)(format.Deserialize(fs));
                PartCount = (uint)(format.Deserialize(fs));
                HitTimes = (uint)(format.Deserialize(fs));

                UInt16 nSensorCount = (UInt16)(format.Deserialize(fs));
                for (int i = 0; i < nSensorCount; i++)
                {
                    CSensorStatisticsInfo sensorinfo = new CSensorStatisticsInfo();
                    sensorinfo.DeSerialize(fs, format);
                    arrSensorInfo.Add(sensorinfo);
                }
            }
            }
            finally
            {
                fs.Close();
                fs.Dispose();
            }

        }

        /// <summary>
        /// A null or empty name returns with nothing read. If the leading ID string does not match,
        /// all fields stay unchanged. Sensor entries are appended to whatever the list already
        /// holds, so loading twice into one object repeats them.
        /// </summary>
        public void LoadFromFile(string filename)
        {
            if (null == filename || filename.Length == 0)
                return;

            using (FileStream fs = new FileStream(filename,FileMode.Open,FileAccess.Read))
            using (BinaryReader stream = new BinaryReader(fs, System.Text.Encoding.GetEncoding("Unicode")))
            {
                string ID = "BY2012HTP_INFO_FILE";
                string fileID = "";
                UInt16 fileVersion = 0;

                fileID = ReadString(stream);
                if (fileID == ID)
                {
                    // The version is read only to move past it in the stream; the layout read
                    // afterwards does not depend on it.
                    fileVersion = stream.ReadUInt16();
                    DeviceSN = ReadString(stream);
                    DeviceSoftwareVersion = stream.ReadUInt16();
                    RunTime = stream.ReadUInt32();
                    PartCount = stream.ReadUInt32();
                    HitTimes = stream.ReadUInt32();

                    UInt16 nSensorCount = stream.ReadUInt16();
                    for (int i = 0; i < nSensorCount; i++)
                    {
                        CSensorStatisticsInfo sensorinfo = new CSensorStatisticsInfo();
                        sensorinfo.DeSerializeMFC(stream);
                        arrSensorInfo.Add(sensorinfo);
                    }
                }
                fs.Close();
                fs.Dispose();
            }
        }


        /// <summary>
        /// Reads one length-prefixed string in the unit's file layout and returns null if the
        /// reader is null. The length counts characters, not bytes.
        /// </summary>
        public static string ReadString(BinaryReader br)
        {
            string aString = null;
            if (br == null)
                return aString;

            // 读取字符串长度(字符数)
            int len = 0;
            // Three bytes in front of the length byte are skipped unread.
            br.ReadBytes(3);
            len = br.ReadByte();
            // A length byte of 0xFF means the real length follows in two bytes, low byte first.
            // For example, the bytes FF 34 12 give temp 0x34 and then len (0x12 << 8) + 0x34 =
            // 0x1234, which is 4660 characters.
            if (len == 0xff)
            {
                int temp;
                temp = br.ReadByte();
                len = br.ReadByte();
                len = (len << 8) + temp;
            }

            // 读取字符数组
            char[] chars = new char[len];
            // ReadChars returns fewer characters than asked for if the stream ends early, so a
            // truncated file gives a shorter string rather than an exception.
            chars = br.ReadChars(len);

            // construct the string from those characters
            aString = new string(chars);

            return aString;
        }
        #endregion
    }

    /// <summary>
    /// 只允许反序列化文件中使用的基本类型
    /// </summary>
    sealed class PrimitiveSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// Type names are compared by full name only; the assembly name is ignored. Type.GetType
        /// resolves these three core types without one.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(string).FullName || typeName == typeof(ushort).FullName || typeName == typeof(uint).FullName)
                return Type.GetType(typeName);
            throw new SerializationException("不允许的类型: " + typeName);
        }
    }
}
