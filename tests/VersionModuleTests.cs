/*
 * Exercises the file-format conversions by building one sample project, exporting it with
 * ExportFormat under various format marks, and reading .ela, .hta and .elax files back through
 * readers from VersionFactory or BinVersion. Some inputs are the program's own exports; others are
 * old .ela and .hta byte streams written by hand, so their field layouts are pinned here. Every
 * reader is used in the same order: ReadFile first, then SetSpec, SetProjectInfor and FillProject,
 * or GetPartList and GetBatchList for direct inspection. Files go to the temp folder under GUID
 * names and are left there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DataModule;
using DataProcessModule;
using NPOI.SS.UserModel;
using VersionModule;
using Xunit;

namespace Tests
{
    public class VersionModuleTests
    {
        /// <summary>
        /// Tested carries a time of day, so the .ela round trip checks hours and minutes as well as
        /// the date.
        /// </summary>
        static readonly DateTime Tested = new DateTime(2020, 5, 6, 9, 30, 0), Poured = new DateTime(2020, 3, 1);

        // A part as an instrument read-out leaves it: 16 readings and 3 depths per area (none in
        // area 0), instrument model, number and calibration value.
        static CPartData Part(string name, int areas, int rm)
        {
            var part = new CPartData { PartName = name, DesignClass = DesignClass.C30, IsPump = true, TestTime = Tested, PourTime = Poured };
            part.SideState = new TestSurState { angle = TestAngle.zero, side = TestSide.side };
            // Strings 10, 11 and 16 are the values ElaFileReadsIntoProject expects back unchanged.
            part.SetStrings(10, "HT-0007");
            part.SetStrings(11, "HT225");
            part.SetStrings(16, "80");
            for (int a = 0; a < areas; a++)
            {
                var area = new CAreaData { CarbCount = 3 };
                // Reading i of area a is rm + (a + i) % 4, so each area holds rm to rm+3. For rm
                // 40 and area 0 that is 40, 41, 42, 43 repeated. The lowest reading in the project
                // is therefore 36 from 柱2, which the Excel stats sheet must report.
                for (int i = 0; i < 16; i++) area.AddRebound(rm + (a + i) % 4);
                for (int i = 0; i < 3; i++) area.SetCarbDataAt(i, 2.5);
                // All three depths are set first and then cleared for area 0 only, so area 0 reads
                // back with no depth while area 1 keeps 2.5.
                if (a == 0) area.ClearCarb();
                part.AddArea(area);
            }
            part.CarbTestCount = 3;
            return part;
        }

        // Two parts (12 and 3 areas), a batch holding the first one, a report.
        static CProject Project()
        {
            var prj = new CProject { PrjName = "示例工程" };
            prj.SetBasicString(1, "委托单位甲");
            prj.SetBasicString(2, "WT-01");
            prj.SetMySpec(new SG2015Spec());
            prj.AddPart(Part("梁1", 12, 40), false);
            prj.AddPart(Part("柱2", 3, 36), false);
            var batch = new CBatch { TestTime = Tested, PourTime = Poured };
            // Only 梁1 joins the batch. The summary export test depends on this when it expects 柱2
            // on exactly one line.
            batch.AddPart(prj.GetPartAt(0));
            prj.AddBatch(batch);
            prj.AddReport(new CReport());
            return prj;
        }

        static string Temp(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);

        static string Export(CProject prj, int mark, string ext, bool parts = true)
        {
            // FormatMark selects the output format. StartupPath is the test's base directory with
            // any trailing separator removed.
            var ef = new ExportFormat { FormatMark = mark, FilePathName = Temp(ext), StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') };
            ef.Attach(prj);
            // With parts false no part is added, but the batch and report still are, which
            // ExcelExportWithoutPartsWritesTheWorkbook relies on.
            for (int i = 0; i < prj.PartCount && parts; i++) ef.AddPart(prj.GetPartAt(i));
            ef.AddBatch(prj.GetBatch(0));
            ef.AddReport(prj.GetReport(0));
            ef.OutPut();
            return ef.FilePathName;
        }

        // An older-format .ela file (main version 1) with one part of no areas and one batch of
        // that part, each holding only the given string and number parameters.
        static string OldEla(string[] partStrings, uint[] partNumbers, string[] batchStrings, uint[] batchNumbers)
        {
            string file = Temp(".ela");
            // Each BinaryWriter.Write(string) stores a length prefix and then the GB2312 bytes,
            // which is how the reader expects strings.
            using (var bw = new BinaryWriter(File.Create(file), Encoding.GetEncoding("GB2312")))
            {
                // Both helpers prefix their list with its ushort count, so a caller can pass any
                // number of values and the reader must treat absent trailing ones as missing.
                Action<string[]> strings = list => { bw.Write((ushort)list.Length); foreach (string s in list) bw.Write(s); };
                Action<uint[]> numbers = list => { bw.Write((ushort)list.Length); foreach (uint n in list) bw.Write(n); };
                // Header: the ELA signature, main version 1, and then zero or empty header fields
                // before the PARTS tag.
                bw.Write("ELA"); bw.Write((ushort)1); bw.Write((ushort)0); bw.Write(""); bw.Write(0u); bw.Write("PARTS");
                bw.Write((ushort)1); bw.Write("P"); bw.Write((ushort)0); bw.Write((ushort)0); bw.Write((ushort)0);
                strings(partStrings);
                numbers(partNumbers);
                bw.Write((ushort)0);    // deleted parts
                // A count of one batch followed by its fixed fields; the batch's string and number
                // lists come next.
                bw.Write((ushort)1); bw.Write(""); bw.Write((ushort)0); bw.Write((ushort)1); bw.Write((ushort)0);
                strings(batchStrings);
                numbers(batchNumbers);
                for (int i = 0; i < 5; i++) bw.Write((ushort)0);   // deleted batches, reports, two optional blocks, records
            }
            return file;
        }

        [Fact]
        public void ElaFileReadsIntoProject()
        {
            CProject prj = Project();
            VersionConversion ela = new VersionFactory().produce("ela");
            ela.ReadFile(Export(prj, 1, ".ela"));
            var read = new CProject();
            // The resolver maps only the ID JTS 239-2015 to a spec; the second callback supplies
            // nothing.
            ela.SetSpec(read, id => id == "JTS 239-2015" ? new SG2015Spec() : null, () => null);
            ela.SetProjectInfor(read);
            ela.FillProject(read);

            Assert.Equal("示例工程", ela.GetProjectName());
            Assert.Equal(BaseUnitTable.Field_Name, read.GetBasicString(10));
            Assert.Equal(2, read.PartCount);
            CPartData part = read.GetPartAt(0);
            Assert.Equal("梁1", part.PartName);
            Assert.Equal(12, part.AreaCount);
            Assert.Equal(prj.GetPartAt(0).GetArea(11).GetRebondDataAt(5), part.GetArea(11).GetRebondDataAt(5));
            Assert.Equal(TestAngle.zero, part.SideState.angle);
            Assert.Equal(Tested, part.TestTime);
            Assert.Equal(new[] { "HT-0007", "HT225", "80" }, new[] { part.GetStrings(10), part.GetStrings(11), part.GetStrings(16) });
            // Strength is compared to six decimals because it is recalculated from the read-back
            // readings.
            Assert.Equal(prj.GetPartAt(0).PartStren, part.PartStren, 6);
            // A negative depth marks an area without carbonation data.
            Assert.True(part.GetArea(0).GetCarbDataAt(0) < 0);
            // the 255 of area 0 must not clear the depths of area 1
            Assert.Equal(2.5, part.GetArea(1).GetCarbDataAt(2), 6);
        }

        [Fact]
        public void ElaPartWithFewNumbersReadsTheMissingAsZero()
        {
            var ela = new ElaVersion();
            // Only the fourth of four part numbers is nonzero, and it reads as the 90° angle. The
            // missing numbers read as zero, so the average depth is 0. The batch's fourth string
            // becomes its name.
            ela.ReadFile(OldEla(new[] { "001" }, new uint[] { 0, 0, 0, 90 }, new[] { "", "", "", "批1" }, new uint[] { 1 }));
            CPartData part = ela.GetPartList()[0];
            Assert.Equal("001", part.PartName);
            Assert.Equal(TestAngle.Struct90, part.SideState.angle);
            Assert.Equal(0.0, part.CarbAve);
            Assert.Equal("批1", ela.GetBatchList()[0].Name);
        }

        [Fact]
        public void ElaBatchWithoutNameOrNumbersGetsANumberedName()
        {
            var ela = new ElaVersion();
            // With no batch strings and no numbers, the batch is named from its number, here 000.
            ela.ReadFile(OldEla(new[] { "001" }, new uint[7], new string[0], new uint[0]));
            Assert.Equal("批量:000", ela.GetBatchList()[0].Name);
        }

        [Fact]
        public void ElaGradeOfLoneLetterOrWithTrailingTextReadsAsNotEntered()
        {
            var ela = new ElaVersion();
            // String 5 of the part holds C30P8 and string 5 of the batch holds a lone C. Both must
            // read as UnInput, not as a grade.
            ela.ReadFile(OldEla(new[] { "001", "", "", "", "", "C30P8" }, new uint[7], new[] { "", "", "", "批1", "", "C" }, new uint[1]));
            Assert.Equal(DesignClass.UnInput, ela.GetPartList()[0].DesignClass);
            Assert.Equal(DesignClass.UnInput, ela.GetBatchList()[0].BatchDesignClass);
        }

        [Fact]
        public void HtaFileReadsIntoProject()
        {
            // Dates are millisecond counts since 1970 given as strings: 86400000 ms is one day,
            // hence the expected consign date of 1970-01-02.
            string json = "{\"projectName\":\"H工程\",\"consignDate\":\"86400000\",\"createDate\":\"0\","
                + "\"basicInfo\":{\"委托单位\":\"委托乙\",\"建设单位\":\"建设丙\"},"
                + "\"specInfo\":{\"markName\":\"水工规程：JTS 239-2015\",\"isResultModify\":\"False\"},"
                + "\"partData\":[{\"partName\":\"板3\",\"partId\":\"001\",\"areaCount\":\"2\",\"designClass\":\"6\",\"carbTestCount\":\"2\","
                + "\"isPump\":\"false\",\"testDate\":\"0\",\"pourDate\":\"0\",\"calMode\":\"0\",\"infoStrings\":{\"仪器编号\":\"A1\"},"
                + "\"testSurfaceState\":{\"testAngle\":\"4\",\"testSide\":\"1\",\"testEnvironment\":\"0\",\"testSurface\":\"0\"}}]}";
            byte[] head = Encoding.UTF8.GetBytes(json);
            // A four-byte length of the JSON head comes first. Each area then takes 32 bytes: 16
            // one-byte readings, two 16-bit depths in hundredths of a millimetre, and 12 zero
            // bytes.
            var bytes = new List<byte>(BitConverter.GetBytes(head.Length));
            bytes.AddRange(head);
            for (int a = 0; a < 2; a++)
            {
                // Area a reads 30 + a throughout, so area 1 holds sixteen readings of 31.
                bytes.AddRange(Enumerable.Repeat((byte)(30 + a), 16));
                bytes.AddRange(new byte[] { 120, 0, 140, 0 });  // 1.20 mm, 1.40 mm
                bytes.AddRange(new byte[12]);                   // 3 unused depth slots, 6 bytes
            }
            string file = Temp(".hta");
            File.WriteAllBytes(file, bytes.ToArray());

            VersionConversion hta = new VersionFactory().produce("hta");
            hta.ReadFile(file);
            var prj = new CProject { PrjName = hta.GetProjectName() };
            // The spec starts with IsResultModify true, so a false result afterwards shows that
            // the file's "False" was written onto the spec the resolver returned.
            var spec = new SG2015Spec { IsResultModify = true };
            hta.SetSpec(prj, mark => mark == spec.MarkName ? spec : null, () => null);
            hta.SetProjectInfor(prj);
            hta.FillProject(prj);

            Assert.Equal("H工程", prj.PrjName);
            Assert.Same(spec, prj.GetMySpec());
            Assert.False(spec.IsResultModify);
            // 委托单位 lands in basic string 1 and 建设单位 in basic string 4.
            Assert.Equal(new[] { "委托乙", "建设丙" }, new[] { prj.GetBasicString(1), prj.GetBasicString(4) });
            Assert.Equal(new DateTime(1970, 1, 2), prj.ConsignDate);
            CPartData part = prj.GetPartAt(0);
            Assert.Equal("板3", part.PartName);
            Assert.Equal(DesignClass.C30, part.DesignClass);
            Assert.Equal("A1", part.GetStrings(10));
            Assert.Equal(31, part.GetArea(1).GetRebondDataAt(15));
            Assert.Equal(1.5, part.GetArea(1).CarbAveVal, 6);   // mean 1.3 rounded to 0.5
        }

        [Fact]
        public void ProjectAndCrashFileReadBack()
        {
            CProject prj = Project();
            string file = Temp(".elax");
            // The .elax file is read two ways: by BinVersion as a crash restore, which builds its
            // own project in MyPrj, and by the factory's elax reader into a caller-supplied
            // project.
            var ef = new ExportFormat();
            ef.Attach(prj);
            ef.OutPutBYDataBaseFormat(file);

            var crash = new BinVersion();   // crash restore
            crash.ReadFile(file);
            crash.AssignPartsToPrj();
            CProject back = crash.MyPrj;
            Assert.Equal("示例工程", crash.GetProjectName());
            Assert.Equal("委托单位甲", back.GetBasicString(1));
            Assert.Equal("JTS 239-2015", back.GetMySpec().ID);
            Assert.Equal(prj.GetPartAt(0).PartStren, back.GetPartAt(0).PartStren);
            Assert.Equal(prj.GetPartAt(1).GetArea(2).GetRebondDataAt(7), back.GetPartAt(1).GetArea(2).GetRebondDataAt(7));
            Assert.Equal(2.5, back.GetPartAt(1).GetArea(2).GetCarbDataAt(1), 6);
            Assert.Equal("梁1", back.GetBatch(0).GetPart(0).PartName);
            Assert.Equal(prj.GetReport(0).ReportID, back.GetReport(0).ReportID);

            VersionConversion import = new VersionFactory().produce("elax");   // project file import
            import.ReadFile(file);
            var imported = new CProject();
            import.FillProject(imported);
            Assert.Equal(new[] { "梁1", "柱2" }, new[] { imported.GetPartAt(0).PartName, imported.GetPartAt(1).PartName });
        }

        [Fact]
        public void EveryExportFormatWritesItsFile()
        {
            CProject prj = Project();
            // Marks 0 through 11 are each written once; only mark 9 needs the .xlsx extension. The
            // check is only that the file is not empty.
            for (int mark = 0; mark <= 11; mark++)
                Assert.True(new FileInfo(Export(prj, mark, mark == 9 ? ".xlsx" : ".txt")).Length > 0, "format " + mark);
        }

        [Fact]
        public void ExcelExportFillsOneBlockPerPart()
        {
            CProject prj = Project();
            IWorkbook book;
            using (var stream = File.OpenRead(Export(prj, 9, ".xlsx")))
                book = WorkbookFactory.Create(stream);
            ISheet sheet = book.GetSheetAt(0);
            // The helper returns null when the row or cell does not exist, which the B30 assertion
            // needs.
            Func<string, string> cell = a =>
            {
                var r = new NPOI.SS.Util.CellReference(a);
                return sheet.GetRow(r.Row)?.GetCell(r.Col)?.ToString();
            };

            Assert.Equal(new[] { "委托单位甲", "示例工程", "WT-01", "梁1" }, new[] { cell("C1"), cell("C2"), cell("P1"), cell("P2") });
            Assert.Equal("12", cell("B16"));    // rows added for areas 11 and 12
            // Readings run across columns C to R, sixteen columns, so R16 holds the last reading
            // of area 12.
            Assert.Equal(prj.GetPartAt(0).GetArea(11).GetRebondDataAt(15).ToString(), cell("R16"));
            Assert.Equal("柱2", cell("P24"));   // second block starts 20 + 2 rows later
            // In block 1 area n sits on row n + 4, so area 12 is on row 16. Shifted 22 rows, area
            // 3 of 柱2 lands on row 29 and row 30 is empty.
            Assert.Equal("3", cell("B29"));
            Assert.Null(cell("B30"));           // areas 4..10 removed from the block
            ISheet stats = book.GetSheetAt(1);
            Assert.Equal(36.0, stats.GetRow(0).GetCell(0).NumericCellValue);   // lowest reading
            Assert.Equal(2, ((NPOI.XSSF.UserModel.XSSFSheet)sheet).GetDrawingPatriarch().GetCharts().Count);   // one per part
        }

        [Fact]
        public void ExcelExportWithoutPartsWritesTheWorkbook()
        {
            IWorkbook book;
            using (var stream = File.OpenRead(Export(Project(), 9, ".xlsx", false)))
                book = WorkbookFactory.Create(stream);
            Assert.Equal(0, book.GetSheetAt(1).PhysicalNumberOfRows);   // no readings counted
        }

        [Fact]
        public void SummaryAndBinaryFormatsTakeBatchMembersAndAllIds()
        {
            CProject prj = Project();
            string[] summary = File.ReadAllLines(Export(prj, 6, ".txt"), Encoding.GetEncoding("GB2312"));
            Assert.Single(summary, l => l.Contains("柱2"));   // the batch holds 梁1 only

            byte[] bin = File.ReadAllBytes(Export(prj, 8, ".bin"));
            byte[] marker = Encoding.ASCII.GetBytes("PARTSEND");
            // The search stops seven bytes before the end so every eight-byte window fits.
            // FirstOrDefault yields 0 when the marker is absent, which the next assertion rejects.
            int end = Enumerable.Range(0, bin.Length - 7).FirstOrDefault(i => bin.Skip(i).Take(8).SequenceEqual(marker));
            Assert.True(end > 0);   // every part written, IDs "001"/"002" included
            // The reader starts just after the marker. The following reads skip fields by type in
            // file order, and only the first value and the last are asserted.
            var br = new BinaryReader(new MemoryStream(bin, end + 8, bin.Length - end - 8));
            Assert.Equal(1, br.ReadInt32());
            for (int i = 0; i < 6; i++) { br.ReadInt32(); br.ReadString(); }
            br.ReadInt32();
            br.ReadInt32(); br.ReadString();
            for (int i = 0; i < 5; i++) br.ReadInt32();
            // The depth is stored as a tenfold value truncated to int; for example, 2.5 mm is
            // stored as 25.
            Assert.Equal((int)(prj.GetBatch(0).AreaMaxCarb * 10), br.ReadInt32());
        }
    }
}
