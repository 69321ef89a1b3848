/*
 * User settings of the series hammers, read into and written from the device's setting
 * properties. Payload layout (little-endian): 0 Brightness, 1-2 OLEDDarkTimeout, 3-4
 * StandbyTimeout, 5-6 PowerOffTimeout, 7-8 DefaultAreaCount, 9 MinReboundValue, 10
 * MaxReboundValue, 11-12 MinAreaCount, 13-14 MaxAreaCount, 15 IsAllowedToDeletePoint; the 225
 * layout (also used by the 550 from command version 2) adds 16 Contrast, 17 ValidCarbonDepthCount,
 * 18 PartInfoInheritChoice and 19 PartStartNumChoice. Decompose returns the 62-byte payload.
 */
using System.IO;

namespace DeviceModule
{
    /// <summary>
    /// Reads and writes the user settings in the 16-byte layout; Read and Write are virtual so a
    /// subclass can append fields after the base ones.
    /// </summary>
    public class CommandUsreSettings_550V1 : DeviceCommand
    {
        public CommandUsreSettings_550V1(CSeriesHammerDevice device)
            : base(device)
        {
        }

        public override void Parse(byte[] readbytes)
        {
            // The reader starts at offset 0 of readbytes; a payload shorter than the fields read
            // makes a read throw EndOfStreamException.
            Read(new BinaryReader(new MemoryStream(readbytes)));
        }

        public override byte[] Decompose()
        {
            // The payload is always 62 bytes: the 550 layout fills 16 of them and the 225 layout
            // 20, and the rest stay zero. The stream over this array cannot grow, so writing past
            // 62 bytes throws.
            byte[] sendBytes = new byte[62];
            Write(new BinaryWriter(new MemoryStream(sendBytes)));
            return sendBytes;
        }

        /// <summary>
        /// Field order and width must match Write exactly; each read advances the stream, so moving
        /// one field shifts every later one.
        /// </summary>
        protected virtual void Read(BinaryReader r)
        {
            _device.Brightness = r.ReadByte();
            _device.OLEDDarkTimeout = r.ReadUInt16();
            _device.StandbyTimeout = r.ReadUInt16();
            _device.PowerOffTimeout = r.ReadUInt16();
            _device.DefaultAreaCount = r.ReadUInt16();
            _device.MinReboundValue = r.ReadByte();
            _device.MaxReboundValue = r.ReadByte();
            _device.MinAreaCount = r.ReadUInt16();
            _device.MaxAreaCount = r.ReadUInt16();
            // Any nonzero byte reads as true.
            _device.IsAllowedToDeletePoint = r.ReadBoolean();
        }

        protected virtual void Write(BinaryWriter w)
        {
            // Each property's type picks the Write overload and so the field width; changing a
            // property's type changes the layout.
            w.Write(_device.Brightness);
            w.Write(_device.OLEDDarkTimeout);
            w.Write(_device.StandbyTimeout);
            w.Write(_device.PowerOffTimeout);
            w.Write(_device.DefaultAreaCount);
            w.Write(_device.MinReboundValue);
            w.Write(_device.MaxReboundValue);
            w.Write(_device.MinAreaCount);
            w.Write(_device.MaxAreaCount);
            w.Write(_device.IsAllowedToDeletePoint);
        }
    }

    /// <summary>
    /// Keeps the base order and adds four one-byte fields at offsets 16 to 19.
    /// </summary>
    public class CommandUsreSettings_225V1 : CommandUsreSettings_550V1
    {
        public CommandUsreSettings_225V1(CSeriesHammerDevice device)
            : base(device)
        {
        }

        protected override void Read(BinaryReader r)
        {
            // The base fields come first so the reader sits at offset 16 for the added ones.
            base.Read(r);
            _device.Contrast = r.ReadByte();
            _device.ValidCarbonDepthCount = r.ReadByte();
            _device.PartInfoInheritChoice = r.ReadByte();
            _device.PartStartNumChoice = r.ReadByte();
        }

        protected override void Write(BinaryWriter w)
        {
            // Writes the base fields first for the same reason, so the added bytes land at offsets
            // 16 to 19.
            base.Write(w);
            w.Write(_device.Contrast);
            w.Write(_device.ValidCarbonDepthCount);
            w.Write(_device.PartInfoInheritChoice);
            w.Write(_device.PartStartNumChoice);
        }
    }
}
