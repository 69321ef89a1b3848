/*
 * Exercises Database and DatabaseControl end to end on an encrypted file. The constructor gives
 * each test instance its own temp folder and DataPath, and CreateAndOpen creates and opens that
 * file and wraps it in a DatabaseControl. Dispose closes the connection before deleting the
 * folder. NewProject builds projects of a fixed shape, so exact numbers can be checked after a
 * save, close and reopen. The tests cover the password, round trips of parts, batches, reports and
 * photos, refused duplicate and missing names, search, merge, moving a part and delete.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using DataBaseModule;
using DataModule;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs Database and DatabaseControl against a real SQLCipher file in a temp folder, created by
    /// Database.CreateDB as the login dialog does.
    /// </summary>
    public class DataBaseModuleTests : IDisposable
    {
        /// <summary>
        /// A specification with one curve and no calculation: the projects here only need
        /// AddPart/AddBatch to run; strength rules are DataProcessModule's tests.
        /// </summary>
        class PlainSpec : ISpecification
        {
            public string MarkName { get { return "T"; } }
            public int CarbCount { get { return 1; } }
            public string ID { get { return "T"; } }
            public string Name { get { return "T"; } }
            public int GetCurveCount() { return 1; }
            public string GetCurveName(int nIndex) { return "T"; }
            public int StengthModifyMode { get { return 0; } }
            public bool IsResultModify { get; set; }
            public bool IsResultModify2 { get; set; }
            public void CalPartCarb(CPartData part) { }
            public void CalPartVal(CPartData part) { }
            public void CalBatchVal(CBatch batch) { }
        }

        /// <summary>
        /// Unique per instance through a GUID; xUnit builds a new instance for each test, so no two
        /// tests share a database file.
        /// </summary>
        readonly string _dir;
        readonly Database _db = new Database();

        public DataBaseModuleTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "dbtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _db.DataPath = Path.Combine(_dir, "data.db3");
        }

        public void Dispose()
        {
            // Close comes first, since deleting a folder that still holds an open database file
            // can fail.
            _db.Close();
            Directory.Delete(_dir, true);
        }

        DatabaseControl CreateAndOpen()
        {
            // Both calls must succeed on the fresh path set in the constructor.
            Assert.True(_db.CreateDB());
            Assert.True(_db.Open());
            return new DatabaseControl(_db);
        }

        /// <summary>
        /// Each part gets two areas whose readings are 30 + r + a for reading r of area a, so area
        /// 1 starts at 31, and one carbonation value of 1.5. Part i is named name + "柱" + i, which
        /// is where the expected "大桥柱1" comes from.
        /// </summary>
        static CProject NewProject(string name, int parts)
        {
            CProject prj = new CProject();
            prj.SetMySpec(new PlainSpec());
            prj.PrjName = name;
            prj.SetBasicString(0, name + "地址");
            for (int i = 0; i < parts; i++)
            {
                CPartData part = new CPartData();
                part.PartName = name + "柱" + i;
                for (int a = 0; a < 2; a++)
                {
                    CAreaData area = new CAreaData();
                    for (int r = 0; r < 16; r++) area.AddRebound(30 + r + a);
                    area.SetCarbDataAt(0, 1.5);
                    part.AddArea(area);
                }
                prj.AddPart(part, false);
            }
            return prj;
        }

        [Fact]
        public void CreatedDatabaseOpensWithItsPasswordOnly()
        {
            CreateAndOpen();
            Assert.True(_db.CheckDatabaseValid());
            _db.Close();

            // A second CreateDB on the existing file returns false.
            Assert.False(_db.CreateDB());
            // The test expects Open to succeed with another password and only the first query on
            // 工程表 to throw.
            string wrong = string.Format("Data Source={0};Version=3;Password=other", _db.DataPath);
            using (SQLiteConnection conn = new SQLiteConnection(wrong))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("select count(*) from 工程表", conn);
                Assert.ThrowsAny<Exception>(() => cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void SavedProjectOpensBackWithSameData()
        {
            DatabaseControl control = CreateAndOpen();
            CProject prj = NewProject("大桥", 2);
            CBatch batch = new CBatch();
            prj.AddBatch(batch);
            batch.AddPart(prj.GetPartAt(0));
            CReport report = new CReport();
            prj.AddReport(report);
            report.AddPart(prj.GetPartAt(1));
            // Part 0 goes into the batch and part 1 into the report, so after reloading, part 0
            // carries BatchID "001" and part 1 ReportID "001", the ID the first batch and report
            // receive.
            control.InsertNewProject(prj);

            // Closing and reopening makes OpenProject read from the file rather than from anything
            // the open connection holds.
            _db.Close();
            Assert.True(_db.Open());
            CProject back = new DatabaseControl(_db).OpenProject("大桥");
            Assert.Equal("大桥地址", back.GetBasicString(0));
            Assert.Equal(2, back.PartCount);
            Assert.Equal("大桥柱1", back.GetPartAt(1).PartName);
            Assert.Equal(2, back.GetPartAt(1).AreaCount);
            Assert.Equal(31, back.GetPartAt(1).GetArea(1).GetRebondDataAt(0));
            Assert.Equal(1.5, back.GetPartAt(1).GetArea(1).GetCarbDataAt(0));
            Assert.Equal(1, back.BatchCount);
            Assert.Equal(1, back.GetBatch(0).PartCount);
            Assert.Equal("001", back.GetPartAt(0).BatchID);
            Assert.Equal(1, back.ReportCount);
            Assert.Equal(1, back.GetReport(0).PartCount);
            Assert.Equal("001", back.GetPartAt(1).ReportID);
        }

        [Fact]
        public void PartPhotosOfTwoProjectsAreSavedAndReadBack()
        {
            DatabaseControl control = CreateAndOpen();
            // Both projects put their photos on part 0, so reading them back checks that photo
            // rows stay with their own project.
            foreach (string name in new[] { "甲楼", "乙楼" })
            {
                CProject prj = NewProject(name, 1);
                prj.GetPartAt(0).addPartPhoto(name + "1.jpg");
                prj.GetPartAt(0).addPartPhoto(name + "2.jpg");
                control.InsertNewProject(prj);
            }

            foreach (string name in new[] { "甲楼", "乙楼" })
            {
                CPartData back = control.OpenProject(name).GetPartAt(0);
                Assert.Equal(2, back.getPartPhotoCount());
                Assert.Equal(name + "2.jpg", back.getPartPhoto(1));
            }
        }

        [Fact]
        public void DuplicateOrMissingProjectIsRefused()
        {
            DatabaseControl control = CreateAndOpen();
            control.InsertNewProject(NewProject("南楼", 1));
            // The refused insert carries a message with 已存在, and the stored project still has one
            // part, not the two of the rejected copy.
            Exception dup = Assert.ThrowsAny<Exception>(() => control.InsertNewProject(NewProject("南楼", 2)));
            Assert.Contains("已存在", dup.Message);
            Assert.Equal(1, control.OpenProject("南楼").PartCount);
            Exception missing = Assert.ThrowsAny<Exception>(() => control.OpenProject("北楼"));
            Assert.Contains("不存在", missing.Message);
        }

        [Fact]
        public void NewProjectReportsAnExistingName()
        {
            CreateAndOpen().InsertNewProject(NewProject("南楼", 1));
            string error = null;
            // Database.NewProject reports the clash through the ref string instead of throwing.
            _db.NewProject("南楼", ref error);
            Assert.Contains("已存在", error);
        }

        [Fact]
        public void ProjectsFoundMergedMovedAndDeleted()
        {
            DatabaseControl control = CreateAndOpen();
            control.InsertNewProject(NewProject("东楼", 1));
            control.InsertNewProject(NewProject("西楼", 2));

            DataTable found = new DataTable();
            // The fragment "东" matches only 东楼 of the two names, so exactly one row shows a
            // partial-name search.
            control.QueryProject("东", found);
            Assert.Single(found.Rows);
            bool exists = false, opened = false;
            control.CheckProject("西楼", ref exists, ref opened);
            Assert.True(exists);
            Assert.False(opened);

            CProject east = control.OpenProject("东楼");
            // A project read back from the database gets a PlainSpec before merging or adding
            // parts, as NewProject gives one to new projects.
            east.SetMySpec(new PlainSpec());
            // The 1 part already stored plus the 2 merged in gives 3.
            control.MergeProject(east, NewProject("导入", 2));
            Assert.Equal(3, control.OpenProject("东楼").PartCount);

            CProject west = control.OpenProject("西楼");
            west.SetMySpec(new PlainSpec());
            // Adds 东楼's first part to 西楼: 2 + 1 = 3 parts, the new one at index 2 with its two
            // areas, while 东楼 keeps its 3 parts.
            control.AddPartToProject(west, control.OpenProject("东楼").GetPartAt(0));
            CProject moved = control.OpenProject("西楼");
            Assert.Equal(3, moved.PartCount);
            Assert.Equal(2, moved.GetPartAt(2).AreaCount);

            control.DeleteProject("西楼");
            control.CheckProject("西楼", ref exists, ref opened);
            Assert.False(exists);
            string error = null;
            DataTable areas = new DataTable();
            // Reads the area table directly, so the check covers area rows left by 西楼 and not only
            // its project row.
            _db.InquireDB("select 工程名称 from 测区表", areas, ref error);
            Assert.Null(error);
            foreach (DataRow row in areas.Rows)
                Assert.NotEqual("西楼", row["工程名称"]);
            Assert.Equal(3, control.OpenProject("东楼").PartCount);
        }
    }
}
