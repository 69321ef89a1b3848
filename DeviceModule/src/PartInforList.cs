/*
 * Part list of the series hammers. CCommunication.GetPartListInfor passes each list chunk to the
 * Parse of the parser it was built with: byte 0 marks the last chunk, byte 1 is the number of
 * entries in this chunk, and the entries follow from byte 2. Each entry becomes one object of the
 * parser's class, appended to the device's _partInforList, where the drivers cast it back and
 * keep the user's selection in IsSelected. Times are seconds since 1970.
 *
 * 225 entry (33 bytes): partId u32, createTime u32, modify time u32, areaCount u16, strength,
 * minStrength, averageStrength, standardDeviation (float each), specInfo (bits 2..7 specification,
 * bits 0..1 curve), dm i16. 550 entries made from it carry that specification and curve.
 * 550 entry, command version 1 (28 bytes): partId u32, modify time u32, areaCount u16, the four
 * strengths, spec, curve. From command version 2 the 550 sends 225 entries.
 */
using System;
using System.IO;

namespace DeviceModule
{
    public abstract class PartInforListBase : DeviceCommand
    {
        public struct PART_INFOR
        {
            public uint partId;
            public uint createTime;
            public ushort areaCount;
            public float strength;
            public float minStrength;
            public float averageStrength;
            public float standardDeviation;
            public byte specInfo;
            public short dm;
            public byte spec;
            public byte curve;
        }

        public PART_INFOR PartInfor;

        public bool IsSelected;

        public DateTime ModifyTime;

        /// <summary>
        /// True when the entries come in the 225 layout.
        /// </summary>
        private bool _entriesOf225;

        protected PartInforListBase(CSeriesHammerDevice device, bool entriesOf225)
            : base(device)
        {
            _entriesOf225 = entriesOf225;
        }

        public override void Parse(byte[] readbytes)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(readbytes, 2, readbytes.Length - 2));
            for (int n = 0; n < readbytes[1]; n++)
            {
                // Each entry is a copy of this parser, so it has the parser's class.
                PartInforListBase entry = (PartInforListBase)MemberwiseClone();
                entry.Read(r);
                _device._partInforList.Add(entry);
            }
        }

        private void Read(BinaryReader r)
        {
            PartInfor.partId = r.ReadUInt32();
            if (_entriesOf225)
                PartInfor.createTime = r.ReadUInt32();
            ModifyTime = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(r.ReadUInt32()).ToLocalTime();
            PartInfor.areaCount = r.ReadUInt16();
            PartInfor.strength = r.ReadSingle();
            PartInfor.minStrength = r.ReadSingle();
            PartInfor.averageStrength = r.ReadSingle();
            PartInfor.standardDeviation = r.ReadSingle();
            if (_entriesOf225)
            {
                PartInfor.specInfo = r.ReadByte();
                PartInfor.dm = r.ReadInt16();
                PartInfor.spec = (byte)((PartInfor.specInfo >> 2) & 63);
                PartInfor.curve = (byte)(PartInfor.specInfo & 3);
            }
            else
            {
                PartInfor.spec = r.ReadByte();
                PartInfor.curve = r.ReadByte();
            }
        }
    }

    public class PartInforList_225 : PartInforListBase
    {
        public PartInforList_225(CSeriesHammerDevice device)
            : base(device, true)
        {
        }
    }

    public class PartInforList_550 : PartInforListBase
    {
        public PartInforList_550(CSeriesHammerDevice device)
            : base(device, false)
        {
        }

        protected PartInforList_550(CSeriesHammerDevice device, bool entriesOf225)
            : base(device, entriesOf225)
        {
        }
    }

    public class PartInforList_550_V2 : PartInforList_550
    {
        public PartInforList_550_V2(CSeriesHammerDevice device)
            : base(device, true)
        {
        }
    }
}
