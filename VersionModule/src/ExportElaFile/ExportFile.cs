/*
 * Writes the older tester data file (.ela) in the layout ElaVersion.ReadOldFile reads: GB2312
 * length-prefixed strings, 16-bit counts and little-endian numbers, main version 5. Each part
 * carries its readings, its carbonation depths in tenths of a millimetre (255 = not measured), a
 * string list and a number list at the positions the reader takes them from; the settings block at
 * the end holds the testing unit and the specification number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ExportElaFile
{
    public class TempPartData
    {
        internal string PartName = "", PartID = "", ProjectName = "", DeviceSN = "";
        internal int Angle, Enviroment, Side, Surface, PumpingStatus, CarbTestCount, Lvding, ID, AreaCount;
        internal long TestTime;
        internal List<byte> Rebounds = new List<byte>();
        /// <summary>Carbonation depths in hundredths of a millimetre, per area.</summary>
        internal List<List<int>> Carbonations = new List<List<int>>();

        public void SetPartName(string name) { PartName = name ?? ""; }
        public void SetPartID(string id) { PartID = id ?? ""; }
        /// <summary>Degrees: 90 upwards ... -90 downwards.</summary>
        public void SetAngle(int angle) { Angle = angle; }
        /// <summary>TestEnvironment value: 0 dry (indoor), 1 wet (outdoor).</summary>
        public void SetEnviroment(int enviroment) { Enviroment = enviroment; }
        public void SetSide(int side) { Side = side; }
        /// <summary>TestSur value: 0 smooth, 1 rough.</summary>
        public void SetSurface(int surface) { Surface = surface; }
        public void SetPumpingStatus(int pump) { PumpingStatus = pump; }
        public void SetCarbTestCount(int count) { CarbTestCount = count; }
        public void SetProjectName(string name) { ProjectName = name ?? ""; }
        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public void SetTestTime(long seconds) { TestTime = seconds; }
        public void SetDeviceSN(string sn) { DeviceSN = sn ?? ""; }
        public void SetLvding(int lvding) { Lvding = lvding; }
        public void SetID(int id) { ID = id; }
        public void SetAreaCount(int count) { AreaCount = count; }

        /// <summary>Readings go 16 to an area; the 1st of each 16 starts a new area.</summary>
        public void AddRebound(byte value)
        {
            if (Rebounds.Count % 16 == 0)
                Carbonations.Add(new List<int>());
            Rebounds.Add(value);
        }

        /// <summary>A depth in hundredths of a millimetre for the area whose readings came last.</summary>
        public void AddCaronizition(int value)
        {
            Carbonations[Carbonations.Count - 1].Add(value);
        }
    }

    public class ExportFile
    {
        const ushort MainVersion = 5;
        string _organizationName = "", _organizationAddr = "", _telephone = "", _post = "", _specificationNo = "", _testerSN = "";
        readonly List<TempPartData> _parts = new List<TempPartData>();

        public void SetOrganizationName(string name) { _organizationName = name ?? ""; }
        public void SetOrganizationAddr(string addr) { _organizationAddr = addr ?? ""; }
        public void SetTelephonNumber(string phone) { _telephone = phone ?? ""; }
        public void SetPostNumber(string post) { _post = post ?? ""; }
        public void SetSpecificationNo(string no) { _specificationNo = no ?? ""; }
        /// <summary>Instrument number, written once in the header for every part.</summary>
        public void SetTesterSN(string sn) { _testerSN = sn ?? ""; }
        public void AddPartData(TempPartData part) { _parts.Add(part); }

        public void SaveFile(string fileName)
        {
            using (var bw = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write), Encoding.GetEncoding("GB2312")))
            {
                bw.Write("ELA");
                bw.Write(MainVersion);
                bw.Write((ushort)0);
                bw.Write(_testerSN);
                WriteTime(bw, (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
                bw.Write("PARTS");
                bw.Write((ushort)_parts.Count);
                foreach (TempPartData part in _parts)
                    WritePart(bw, part);
                bw.Write((ushort)0);    // deleted parts
                bw.Write((ushort)0);    // batches
                bw.Write((ushort)0);    // deleted batches
                bw.Write((ushort)0);    // reports
                for (int i = 0; i < 4; i++)
                    bw.Write((ushort)0);    // optional blocks, none
                bw.Write((ushort)0);    // records
                bw.Write((ushort)1);    // settings
                bw.Write("BY2002HT_DOC_SETTINGS");
                bw.Write((ushort)0);
                bw.Write((ushort)0);
                bw.Write((ushort)0);
                bw.Write((ushort)0);
                WriteStrings(bw, new[] { _organizationName, _organizationAddr, _telephone, _post, "", _specificationNo });
            }
        }

        static void WriteTime(BinaryWriter bw, uint seconds)
        {
            bw.Write(0u);
            bw.Write(seconds);
            bw.Write(0u);
        }

        static void WriteStrings(BinaryWriter bw, string[] strings)
        {
            bw.Write((ushort)strings.Length);
            foreach (string s in strings)
                bw.Write(s ?? "");
        }

        void WritePart(BinaryWriter bw, TempPartData part)
        {
            bw.Write(part.PartName);
            bw.Write((ushort)part.AreaCount);
            bw.Write((ushort)part.Rebounds.Count);
            bw.Write(part.Rebounds.ToArray());
            bw.Write((ushort)(part.Carbonations.Count * part.CarbTestCount));
            foreach (List<int> area in part.Carbonations)
                for (int k = 0; k < part.CarbTestCount; k++)
                    bw.Write(k < area.Count && area[k] >= 0 ? (byte)Math.Min(254, area[k] / 10) : (byte)255);

            var strings = new string[42];
            strings[0] = part.PartID;
            strings[3] = part.PartName;
            strings[4] = part.ProjectName;
            strings[25] = _organizationName;
            strings[41] = part.DeviceSN;
            WriteStrings(bw, strings);

            var numbers = new uint[27];
            numbers[0] = (uint)part.ID;
            numbers[3] = (uint)part.Angle;
            numbers[4] = (uint)((part.Side & 0xFF) | (part.Enviroment == 0 ? 0x100 : 0) | (part.Surface == 0 ? 0x1000 : 0));
            numbers[5] = (uint)part.PumpingStatus;
            numbers[6] = 0xFFFFFFFF;    // no carbonation average
            numbers[11] = (uint)part.TestTime;
            numbers[16] = (uint)(part.Lvding & 0xFF);
            bw.Write((ushort)numbers.Length);
            foreach (uint n in numbers)
                bw.Write(n);
        }
    }
}
