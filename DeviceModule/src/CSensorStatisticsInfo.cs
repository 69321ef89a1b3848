/*
 * Holds one sensor's serial number and its hit and part counters. It reads and writes them as one
 * block inside the info file, in both the BinaryFormatter layout and the unit's own BinaryReader
 * layout.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DeviceModule
{
    class CSensorStatisticsInfo
    {
        public string SensorSN { get; set; }
        public uint HitTimes { get; set; }
        public uint PartCount { get; set; }

        public CSensorStatisticsInfo()
        { }
        public CSensorStatisticsInfo(string sensorSN, uint hittimes, uint partcount)
        {
            this.SensorSN = sensorSN;
            this.HitTimes = hittimes;
            this.PartCount = partcount;
        }

        /// <summary>
        /// PartCount is written before HitTimes, the reverse of the constructor's order. Both
        /// readers below expect this order.
        /// </summary>
        public void Serialize(FileStream fs, BinaryFormatter format)
        {
            format.Serialize(fs, SensorSN);
            format.Serialize(fs, PartCount);
            format.Serialize(fs, HitTimes);
        }
        public void DeSerialize(FileStream fs, BinaryFormatter format)
        {
            SensorSN = (format.Deserialize(fs)).ToString();
            PartCount = (uint)(format.Deserialize(fs));
            HitTimes = (uint)(format.Deserialize(fs));
        }

        /// <summary>
        /// The string uses CBY2012HTPInfoFile.ReadString's length-prefix format. Each counter is a
        /// 4-byte little-endian value.
        /// </summary>
        public void DeSerializeMFC(BinaryReader br)
        {
            SensorSN = CBY2012HTPInfoFile.ReadString(br);
            PartCount = br.ReadUInt32();
            HitTimes = br.ReadUInt32();
        }
    }
}
