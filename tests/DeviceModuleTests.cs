/*
 * Exercises the hammer-instrument drivers. Each test names an instrument kind in the
 * WINSTUB_DEVICE environment variable and connects a driver taken from getInstance, with its UI
 * callbacks replaced by no-ops. It then reads the part list, imports parts into a project, deletes
 * parts, or writes time and settings and reads them back. Series and By2012 do the connect step.
 * ReadList pages the part list until the driver reports its end. ImportFirst chains list reading,
 * selection, import and FillProject. The variable is process-wide, so the kind set last applies to
 * every driver connected after it.
 */
using System;
using System.IO;
using DataModule;
using DataProcessModule;
using DeviceModule;
using Xunit;

namespace Tests
{
    // Drivers against the instrument stand-in of stubs/native (WINSTUB_DEVICE, WINSTUB_ADB_DIR).
    // One class, so the tests never switch instruments under each other.
    public class DeviceModuleTests
    {
        /// <summary>
        /// A fresh project with an SG2015Spec set, used as the target that imported parts are
        /// filled into.
        /// </summary>
        static CProject Project()
        {
            var prj = new CProject();
            prj.SetMySpec(new SG2015Spec());
            return prj;
        }

        /// <summary>
        /// The kind must be set before Connect, since Connect is what finds the instrument. ShowTip
        /// and UpdateConnectState become no-ops so connecting raises no window. Returning dev as
        /// its own type T lets tests call members of the particular series, and the Assert fails
        /// the test at once if Connect returns false.
        /// </summary>
        static T Series<T>(T dev, string kind) where T : CSeriesHammerDevice
        {
            Environment.SetEnvironmentVariable("WINSTUB_DEVICE", kind);
            dev.ShowTip = (c, t, i) => { };
            dev.UpdateConnectState = t => { };
            Assert.True(dev.Connect());
            return dev;
        }

        /// <summary>
        /// Same connect steps as Series, for the BY2012HT kind and driver.
        /// </summary>
        static BY2012HTDev By2012()
        {
            Environment.SetEnvironmentVariable("WINSTUB_DEVICE", "BY2012HT");
            var dev = BY2012HTDev.getInstance();
            dev.ShowTip = (c, t, i) => { };
            dev.UpdateConnectState = t => { };
            Assert.True(dev.Connect());
            return dev;
        }

        static void ReadList(CSeriesHammerDevice dev)
        {
            // The first call uses the method's default argument and later calls pass false. The
            // loop ends only when a call returns true, so the whole list is read before anything
            // indexes into it.
            bool over = dev.GetPartListInfor();
            while (!over) over = dev.GetPartListInfor(false);
        }

        /// <summary>
        /// The order is required: the list must be read before select ticks entries, and
        /// ImportSelParts must run before FillProject copies the imported parts into the project.
        /// The count check of 1 means select must tick exactly one entry.
        /// </summary>
        static CPartData ImportFirst(CSeriesHammerDevice dev, Action select)
        {
            ReadList(dev);
            select();
            dev.ImportSelParts();
            var prj = Project();
            dev.FillProject(prj);
            Assert.Equal(1, prj.PartCount);
            return prj.GetPartAt(0);
        }

        [Fact]
        public void WithoutInstrumentNoDriverConnects()
        {
            // Setting both variables to null removes them, so there is no instrument and no adb
            // directory, and every Connect below must return false.
            Environment.SetEnvironmentVariable("WINSTUB_DEVICE", null);
            Environment.SetEnvironmentVariable("WINSTUB_ADB_DIR", null);
            Assert.False(BY2012HTDev.getInstance().Connect());
            Assert.False(C225HTDevice.getInstance().Connect());
            Assert.False(C550HTDevice.getInstance().Connect());
            // On a failed connect the C550 driver leaves this USB status text in _strUSbstatus.
            Assert.Equal("没有发现设备，请检查USB接口！", C550HTDevice.getInstance()._strUSbstatus);
            var adb = CAdbDevice.getInstance();
            Assert.False(adb.Connect());
            // The serial BY2002HT driver needs only ShowTip silenced here; IsConnected must stay
            // false after the refused connect.
            var serial = BY2002HTDev.getInstance();
            serial.ShowTip = (c, t, i) => { };
            Assert.False(serial.Connect());
            Assert.False(serial.IsConnected);
        }

        [Fact]
        public void AdbPullsAFileAndRefusesOneMissingOnTheDevice()
        {
            // A GUID-named temp directory keeps runs apart. WINSTUB_ADB_DIR makes it the device
            // storage, and files under the data subdirectory are the ones Pull can find by name.
            string sdcard = Path.Combine(Path.GetTempPath(), "sdcard" + Guid.NewGuid().ToString("N"));
            string data = Path.Combine(sdcard, "FENVAVO/by2012ht/data");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "a.hta"), "回弹");
            Environment.SetEnvironmentVariable("WINSTUB_ADB_DIR", sdcard);
            var adb = CAdbDevice.getInstance();
            // Pull takes the local destination first and the file name on the device second.
            adb.Pull(Path.Combine(sdcard, "got.hta"), "a.hta");
            Assert.Equal("回弹", File.ReadAllText(Path.Combine(sdcard, "got.hta")));
            // Assert.Throws matches the exact type, so the missing file must raise Exception
            // itself rather than a subclass.
            Assert.Throws<Exception>(() => adb.Pull(Path.Combine(sdcard, "lost.hta"), "lost.hta"));
            // Resets the variable so drivers connected later see no adb directory.
            Environment.SetEnvironmentVariable("WINSTUB_ADB_DIR", null);
            Directory.Delete(sdcard, true);
        }

        [Fact]
        public void C225ConnectsAndListsParts()
        {
            var dev = Series(C225HTDevice.getInstance(), "225");
            Assert.Equal("WS225-0001", dev.DeviceSN);
            ReadList(dev);
            // After a full read, the count held in the driver's list matches the count the device
            // reports.
            Assert.Equal(dev.GetDevicePartCount(), dev.GetPartCount());
            Assert.True(dev.GetPartCount() > 0);
            Assert.True(dev.GetAreaCountFromPartInforAt(0) > 0);
            // Only the date part is compared: the listed part's modify time is three days before
            // today.
            Assert.Equal(DateTime.Now.Date.AddDays(-3), dev.GetModifyTimeFromPartInforAt(0).Date);
        }

        [Fact]
        public void C225ImportsSelectedPartIntoProject()
        {
            var dev = Series(C225HTDevice.getInstance(), "225");
            // SetPartInforAt(0, true) ticks the first list entry, so exactly one part is imported.
            CPartData part = ImportFirst(dev, () => dev.SetPartInforAt(0, true));
            Assert.Equal(dev.GetAreaCountFromPartInforAt(0), part.AreaCount);
            Assert.Equal(TestSide.side, part.SideState.side);
            Assert.Equal(TestAngle.zero, part.SideState.angle);
            // Readings are checked only against the range 20–60, not against exact values.
            Assert.InRange(part.GetArea(0).GetRebondDataAt(0), 20, 60);
            Assert.Equal(3, part.GetArea(1).CarbCount);
            // The third carbonation depth of the second area, compared to two decimal places.
            Assert.Equal(1.35, part.GetArea(1).GetCarbDataAt(2), 2);
        }

        [Fact]
        public void C225DeletesSelectedPart()
        {
            var dev = Series(C225HTDevice.getInstance(), "225");
            ReadList(dev);
            int count = dev.GetPartCount();
            // The first part's id is remembered so the check below can show that another part now
            // leads the list.
            uint id = dev.GetPartIdFromPartInforAt(0);
            dev.SetPartInforAt(0, true);
            dev.DelSelParts();
            // The list is read again so the count and the first entry reflect the instrument after
            // the deletion.
            ReadList(dev);
            Assert.Equal(count - 1, dev.GetPartCount());
            Assert.NotEqual(id, dev.GetPartIdFromPartInforAt(0));
        }

        [Fact]
        public void C225TimeAndSettingsWrittenAreReadBack()
        {
            var dev = Series(C225HTDevice.getInstance(), "225");
            var when = new DateTime(2021, 3, 4, 5, 6, 7);
            dev.SetDeviceTime(when);
            // The clock keeps running between set and get, so 0–5 seconds later is accepted; a
            // read-back earlier than the written time fails.
            Assert.InRange((dev.GetDeviceTime() - when).TotalSeconds, 0, 5);

            dev.GetUsreSettings();
            dev.MaxReboundValue = 55;
            dev.ValidCarbonDepthCount = 1;
            dev.SetUserSettings();
            // Zeroing the fields before the second read proves that 55 and 1 came back from the
            // instrument and were not left over in the driver.
            dev.MaxReboundValue = 0;
            dev.ValidCarbonDepthCount = 0;
            dev.GetUsreSettings();
            Assert.Equal(55, dev.MaxReboundValue);
            Assert.Equal(1, dev.ValidCarbonDepthCount);
        }

        [Fact]
        public void C550ConnectsAndListsParts()
        {
            var dev = Series(C550HTDevice.getInstance(), "550");
            ReadList(dev);
            Assert.Equal(dev.GetDevicePartCount(), dev.GetPartCount());
            Assert.True(dev.GetAreaCountFromPartInforAt(0) > 0);
        }

        [Fact]
        public void C550ImportsSelectedPartIntoProject()
        {
            var dev = Series(C550HTDevice.getInstance(), "550");
            CPartData part = ImportFirst(dev, () => dev.SetPartInforAt(0, true));
            Assert.Equal(dev.GetAreaCountFromPartInforAt(0), part.AreaCount);
            Assert.Equal(1.35, part.GetArea(1).GetCarbDataAt(2), 2);
        }

        [Fact]
        public void C550OfCommandVersion1ImportsSelectedPartIntoProject()
        {
            // The kind 550V1 answers with command version 1, and the same driver calls must import
            // from it.
            var dev = Series(C550HTDevice.getInstance(), "550V1");
            CPartData part = ImportFirst(dev, () => dev.SetPartInforAt(0, true));
            Assert.Equal(dev.GetAreaCountFromPartInforAt(0), part.AreaCount);
            // Index 15 is the sixteenth reading of the last area.
            Assert.InRange(part.GetArea(part.AreaCount - 1).GetRebondDataAt(15), 20, 60);
        }

        [Fact]
        public void BY2012HTConnectsAndListsParts()
        {
            var dev = By2012();
            // HTSN holds the serial number read during Connect.
            Assert.Equal("BYH-123456WS", dev.HTSN);
            dev.ImportPartParams();
            ushort count = 0;
            // The ref overload reports success and the count on the device, which must match the
            // count of parameters just imported.
            Assert.True(dev.GetPartCount(ref count));
            Assert.Equal(count, dev.GetPartCount());
            Assert.NotEqual(9999u, dev.GetPartParamAt(0).ID);
        }

        [Fact]
        public void BY2012HTImportsSelectedPartIntoProject()
        {
            var dev = By2012();
            dev.ImportPartParams();
            dev.SetPartParam(0, true);
            var prj = Project();
            // The project is attached before ImportSelParts, and this driver puts imported parts
            // straight into it, with no FillProject step.
            dev.Attach(prj);
            dev.ImportSelParts();

            Assert.Equal(1, prj.PartCount);
            CPartData part = prj.GetPartAt(0);
            Assert.Equal(10, part.AreaCount);
            // The instrument serial number is copied into the part's SN string.
            Assert.Equal("BYH-123456WS", part.GetStrings((int)BASIC_INFO_STRING.STR06_SN));
            Assert.InRange(part.GetArea(9).GetRebondDataAt(15), 20, 60);
        }

        [Fact]
        public void BY2012HTTimeAndSettingsWrittenAreReadBack()
        {
            var dev = By2012();
            var when = new DateTime(2023, 7, 8, 9, 10, 11);
            // Each call of this driver returns whether the instrument accepted it. Time is checked
            // with the same 0–5 second window as the C225 test.
            Assert.True(dev.SetTime(when));
            DateTime got = DateTime.MinValue;
            Assert.True(dev.GetDeviceTime(ref got));
            Assert.InRange((got - when).TotalSeconds, 0, 5);

            // The range is written as 22 and 58 and read back into bytes that start at 0, so the
            // asserted values must come from the device.
            Assert.True(dev.SetReboundValueRange(22, 58));
            byte min = 0, max = 0;
            Assert.True(dev.GetReboundValueRange(ref min, ref max));
            Assert.Equal(22, min);
            Assert.Equal(58, max);
        }
    }
}
