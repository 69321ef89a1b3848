using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseModule;
using DataModule;
using DataProcessModule;
using MainApp;
using VersionModule;
using Xunit;

// Windows (System.Drawing under Mono is not safe across threads) and the one PDF printer queue are
// shared by the test classes: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The forms of the data-processing tab driven through their own handlers (under Xvfb).
    /// </summary>
    public class MainAppDataTests
    {
        static void Handler(object form, string name)
        {
            Type type = form.GetType();
            while (type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // A part of ten areas with 16 equal readings each, added to the project like AddPartDlg does.
        static CPartData AddPart(CProject prj, string name, int rm)
        {
            var part = new CPartData { PartName = name };
            for (int a = 0; a < 10; a++)
            {
                var area = new CAreaData();
                for (int i = 0; i < 16; i++) area.AddRebound(rm);
                part.AddArea(area);
            }
            prj.AddPart(part, true);
            return part;
        }

        [Fact]
        public void NewProjectTakesChosenSpecificationAndComputesStrength()
        {
            using (var view = new ProjectForm())
            {
                view.Show();
                CProject sent = null;
                view.SendPrj += p => sent = p;
                view.OpenNewPrj("桥梁一期");
                Assert.Equal("桥梁一期", sent.PrjName);
                Assert.Equal("JGJ/T23—2011", sent.GetMySpec().ID);

                view.SetSpec(view.GetSpecIndex(view.GetSpecificationFromID("JTS 239-2015")));
                view.SetSpecModify1(true);
                CPartData part = AddPart(sent, "柱1", 34);
                sent.CalProjectResult();
                Assert.Equal("JTS 239-2015", part.SpecID);
                Assert.Equal(30.5, part.PartMin, 6);    // 0.02497*34^2.016

                // The stored spec ID brings back the same specification and its rounding choice.
                sent.DoSave();
                CSpecification back = view.GetSpec(sent.SpecID);
                Assert.Equal("水工规程：JTS 239-2015", back.MarkName);
                Assert.True(back.IsResultModify);
                Assert.NotSame(sent.GetMySpec(), back);
            }
        }

        [Fact]
        public void SavedProjectIsFoundAndOpenedWithItsSpecification()
        {
            string dir = Path.Combine(Path.GetTempPath(), "prjmanage" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var db = new Database { DataPath = Path.Combine(dir, "data.db3") };
            try
            {
                Assert.True(db.CreateDB());
                Assert.True(db.Open());
                using (var view = new ProjectForm())
                using (var manage = new PrjManageForm())
                {
                    var prj = new CProject { PrjName = "隧道二标", CreateDate = DateTime.Now, ConsignDate = DateTime.Today };
                    prj.SetMySpec(view.GetSpecificationFromID("JTS 239-2015"));
                    AddPart(prj, "墙1", 36);
                    prj.DoSave();
                    new DatabaseControl(db).InsertNewProject(prj);

                    CProject opened = null;
                    manage.Attach(db);
                    manage.Attach((CProject)null);
                    manage.openprj += view.OpenProject;
                    manage.getspec += view.GetSpec;
                    manage.getdefauspec += view.GetDefaultSpec;
                    view.SendPrj += p => opened = p;
                    view.Show();
                    manage.Show();
                    Find<TextBox>(manage, "PrjNameKey").Text = "隧道";
                    Handler(manage, "buttonQuery_Click");
                    Handler(manage, "buttonOpen_Click");

                    Assert.Equal(DialogResult.OK, manage.DialogResult);
                    Assert.Equal("隧道二标", opened.PrjName);
                    Assert.Equal("JTS 239-2015", opened.GetMySpec().ID);
                    Assert.Equal(1, opened.PartCount);
                    Assert.Equal(34.3, opened.GetPartAt(0).PartMin, 6);    // 0.02497*36^2.016
                    Assert.Equal(view.GetSpecIndex((CSpecification)opened.GetMySpec()), view.SpecSel.SelectedIndex);
                }
            }
            finally
            {
                db.Close();
                Directory.Delete(dir, true);
            }
        }

        // An .hta file as the Android instrument writes it: a JSON head and, per area, 16 readings
        // and the carbonation depths.
        static string HtaFile(string project)
        {
            string json = "{\"projectName\":\"" + project + "\",\"consignDate\":\"86400000\",\"createDate\":\"0\",\"basicInfo\":{},"
                + "\"specInfo\":{\"markName\":\"水工规程：JTS 239-2015\",\"isResultModify\":\"False\"},"
                + "\"partData\":[{\"partName\":\"板3\",\"partId\":\"001\",\"areaCount\":\"2\",\"designClass\":\"6\",\"carbTestCount\":\"2\","
                + "\"isPump\":\"false\",\"testDate\":\"0\",\"pourDate\":\"0\",\"calMode\":\"0\",\"infoStrings\":{},"
                + "\"testSurfaceState\":{\"testAngle\":\"4\",\"testSide\":\"1\",\"testEnvironment\":\"0\",\"testSurface\":\"0\"}}]}";
            byte[] head = System.Text.Encoding.UTF8.GetBytes(json);
            var bytes = new System.Collections.Generic.List<byte>(BitConverter.GetBytes(head.Length));
            bytes.AddRange(head);
            for (int a = 0; a < 2; a++)
            {
                bytes.AddRange(Enumerable.Repeat((byte)34, 16));
                bytes.AddRange(new byte[16]);
            }
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hta");
            File.WriteAllBytes(file, bytes.ToArray());
            return file;
        }

        [Fact]
        public void ImportedFileBecomesAProjectInTheDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "import" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var db = new Database { DataPath = Path.Combine(dir, "data.db3") };
            string file = HtaFile("导入工程");
            try
            {
                Assert.True(db.CreateDB());
                Assert.True(db.Open());
                using (var data = new DataForm())
                {
                    data.Attach(db);
                    data.Show();
                    data.ImportDataInfor(file);
                }
                CProject prj = new DatabaseControl(db).OpenProject("导入工程");
                Assert.StartsWith("水工规程：JTS 239-2015", prj.SpecID);
                Assert.Equal(1, prj.PartCount);
                Assert.Equal("板3", prj.GetPartAt(0).PartName);
            }
            finally
            {
                db.Close();
                File.Delete(file);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExportWritesTheChosenFormatWithTheTickedParts()
        {
            var prj = new CProject { PrjName = "导出工程" };
            prj.SetMySpec(new SG2015Spec());
            AddPart(prj, "梁A", 34);
            AddPart(prj, "梁B", 40);
            prj.CalProjectResult();
            string file = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N") + ".txt");
            using (var form = new ExportFileForm(new ExportFormat(), prj))
            {
                Find<CheckedListBox>(form, "PartList").SetItemChecked(1, false);
                form.GetType().GetMethod("Export", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
            }
            string text = File.ReadAllText(file, System.Text.Encoding.GetEncoding("GB2312"));
            File.Delete(file);
            Assert.Contains("梁A", text);
            Assert.DoesNotContain("梁B", text);
        }

        [Fact]
        public void CopyFormCopiesPartSettingsToTheTickedLaterParts()
        {
            var prj = new CProject { PrjName = "复制工程" };
            prj.SetMySpec(new SG2015Spec());
            CPartData first = AddPart(prj, "柱1", 34);
            CPartData second = AddPart(prj, "柱2", 34);
            CPartData third = AddPart(prj, "柱3", 34);
            first.DesignClass = DesignClass.C30;
            first.SetPersons((int)eDetectionPerson.TestPerson, "王五");
            first.SetStrings((int)ePartStrings.DevSn, "HT-0042");
            using (var form = new CopyForm(second, prj))
            {
                Find<CheckedListBox>(form, "TargetList").SetItemChecked(0, true);
                Handler(form, "buttonOK_Click");
            }
            Assert.Equal(DesignClass.UnInput, third.DesignClass);
            using (var form = new CopyForm(first, prj))
            {
                Find<CheckedListBox>(form, "TargetList").SetItemChecked(1, true);
                Handler(form, "buttonOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(DesignClass.C30, third.DesignClass);
            Assert.Equal("王五", third.GetPersons(0));
            Assert.Equal("HT-0042", third.GetStrings((int)PartDataDef.StringType.DEV_Sn));
            Assert.Equal(DesignClass.UnInput, second.DesignClass);
        }

        [Fact]
        public void CarbFormStoresThreeDepthsPerArea()
        {
            var prj = new CProject { PrjName = "碳化工程" };
            prj.SetMySpec(new SG2015Spec());
            CPartData part = AddPart(prj, "柱1", 34);
            using (var form = new CarbForm(part, 6.0))
            {
                var grid = Find<DataGridView>(form, "carbGrid");
                grid.Rows[0].Cells[1].Value = "1.0";
                grid.Rows[0].Cells[2].Value = "2.0";
                grid.Rows[0].Cells[3].Value = "2.5";
                Handler(form, "buttonOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(3, part.GetArea(0).CarbCount);
            Assert.Equal(2.0, part.GetArea(0).CalAveCarb(), 6);    // 1.83 rounded to half millimetres
            Assert.False(part.GetArea(1).IsInputCarb);
        }
    }
}
