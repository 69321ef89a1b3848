/*
 * Drives the forms of the data-processing tab. Tests create and open projects, switch
 * specifications and curves, add and move parts, save, import and export files, and edit batches,
 * carbonation and grid cells. Helpers reach private handlers and fields by reflection, and
 * Answering answers the modal dialogs a handler opens. Each test plays the user's clicks and then
 * checks the resulting projects, parts and database rows.
 */
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Walks up the base types until one declares the non-public instance method, then invokes
        /// it with null sender and null event args. If no type declares it, type becomes null and
        /// the next lookup throws.
        /// </summary>
        static void Handler(object form, string name)
        {
            Type type = form.GetType();
            while (type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Invoke(form, new object[] { null, null });
        }

        // Runs a handler that opens modal dialogs: while it runs, a timer hands the innermost open
        // modal dialog to answer.
        static void Answering(Action<Form> answer, Action run)
        {
            // The WinForms timer ticks on the UI thread. While run() sits inside ShowDialog, the
            // modal message loop dispatches the ticks every 200 ms. If answer does not close the
            // dialog, the same dialog is answered again on the next tick. The timer is disposed
            // once run returns.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last modal form in OpenForms is the one opened most recently, so nested
                    // dialogs are answered from the inside out.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog != null) answer(dialog);
                };
                timer.Start();
                run();
            }
        }

        // Presses Yes (or OK) on a message box, leaves the save progress box to its thread.
        static void Yes(Form dialog)
        {
            // Setting DialogResult on a modal form closes it, and its ShowDialog returns Yes.
            if (!(dialog is SaveForm)) dialog.DialogResult = DialogResult.Yes;
        }

        // DataForm on a new database in dir, held as MainForm holds it (window, tab control, page).
        static DataForm Hosted(string dir)
        {
            // Each test gets its own database file in dir, created and opened before the form is
            // attached.
            Directory.CreateDirectory(dir);
            var db = new Database { DataPath = Path.Combine(dir, "data.db3") };
            Assert.True(db.CreateDB());
            Assert.True(db.Open());
            var page = new TabPage();
            new TabControl { Parent = new Form() }.TabPages.Add(page);
            var data = new DataForm { TopLevel = false, Visible = true, Parent = page, updateStaPrj = t => { } };
            // Showing the host window shows the tab page and the embedded non-top-level DataForm
            // with it.
            page.FindForm().Show();
            data.Attach(db);
            return data;
        }

        static void Close(DataForm data, string dir)
        {
            // The database is closed before the directory is deleted, since an open database file
            // can block deletion.
            View<Database>(data, "MyDB").Close();
            data.Parent.FindForm().Dispose();
            Directory.Delete(dir, true);
        }

        static string[] Names(CProject prj)
        {
            return Enumerable.Range(0, prj.PartCount).Select(i => prj.GetPartAt(i).PartName).ToArray();
        }

        // A private member (view, database) of DataForm.
        static T View<T>(DataForm data, string field)
        {
            // The field is looked up by name at run time, so renaming a private field of DataForm
            // breaks these tests only when they run.
            return (T)typeof(DataForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(data);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; if no control has that name,
            // indexing [0] throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        // A part of ten areas with 16 equal readings each, added to the project like AddPartDlg does.
        internal static CPartData AddPart(CProject prj, string name, int rm)
        {
            // Every area gets sixteen readings equal to rm, so each area's mean and the part's
            // results follow from rm alone.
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

        // 新建工程 on the shown page: the project it sends, on the default specification.
        static CProject NewProject(ProjectForm view, string name)
        {
            // The view must be shown before OpenNewPrj. The project arrives through SendPrj and is
            // checked to carry the default specification.
            view.Show();
            CProject sent = null;
            view.SendPrj += p => sent = p;
            view.OpenNewPrj(name);
            Assert.Equal("JGJ/T23—2011", sent.GetMySpec().ID);
            return sent;
        }

        // ExportFileForm's export to file, as its 导出 button runs it after the file dialog.
        static void Export(ExportFileForm form, string file)
        {
            typeof(ExportFileForm).GetMethod("Export", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
        }

        [Fact]
        public void NewProjectTakesChosenSpecificationAndComputesStrength()
        {
            using (var view = new ProjectForm())
            {
                CProject sent = NewProject(view, "桥梁一期");
                Assert.Equal("桥梁一期", sent.PrjName);

                // The specification is chosen by its index in the view, found from its ID.
                // SetSpecModify1(true) turns on the result rounding choice checked after the
                // reload below.
                view.SetSpec(view.GetSpecIndex(view.GetSpecificationFromID("JTS 239-2015")));
                view.SetSpecModify1(true);
                CPartData part = AddPart(sent, "柱1", 34);
                // Results are computed by the project's specification, which gives this part its
                // spec ID and minimum strength.
                sent.CalProjectResult();
                Assert.Equal("JTS 239-2015", part.SpecID);
                Assert.Equal(30.5, part.PartMin, 6);    // 0.02497*34^2.016

                // The stored spec ID brings back the same specification and its rounding choice.
                sent.DoSave();
                // GetSpec rebuilds a specification from the saved ID: it must have the same mark
                // name and rounding flag but be a new instance.
                CSpecification back = view.GetSpec(sent.SpecID);
                Assert.Equal("水工规程：JTS 239-2015", back.MarkName);
                Assert.True(back.IsResultModify);
                Assert.NotSame(sent.GetMySpec(), back);
            }
        }

        // The shipped curves (README): f = a·R^b·10^(c·d), rounded to 0.1 MPa.
        static double Curve(bool pumped, double R, double d)
        {
            // Example for the non-pumped curve with R 28.2 and d 1.5: 0.025·28.2^2.0108 ≈ 20.61,
            // and 10^(−0.0537) ≈ 0.884, giving about 18.21, which rounds to 18.2.
            double f = pumped ? 0.034488 * Math.Pow(R, 1.9400) * Math.Pow(10, -0.0173 * d)
                              : 0.025 * Math.Pow(R, 2.0108) * Math.Pow(10, -0.0358 * d);
            return Math.Round(f, 1, MidpointRounding.AwayFromZero);
        }

        // Areas at R 28.2, 30.2 .. 46.2, carbonation 1.5 mm: strengths from the curve, part = mean - 1.645 sd.
        static void AssertCurve(CPartData part, bool pumped)
        {
            // R runs 28.2, 30.2 … 46.2 for areas 0–9. The standard deviation divides by 9 (n − 1),
            // and 1.645 scales it for the part value.
            var f = Enumerable.Range(0, 10).Select(a => Curve(pumped, 28.2 + 2 * a, 1.5)).ToArray();
            for (int a = 0; a < 10; a++)
                Assert.Equal(f[a], part.GetArea(a).AreaStrengthHS, 6);
            double ave = f.Average(), sd = Math.Sqrt(f.Sum(v => (v - ave) * (v - ave)) / 9);
            Assert.Equal(Math.Round(ave - 1.645 * sd, 1, MidpointRounding.AwayFromZero), part.PartStren, 6);
            // Strength rises with R, so area 0 gives the minimum.
            Assert.Equal(f[0], part.PartMin, 6);
        }

        [Fact]
        public void NewProjectComputesFromTheShippedCurveTables()
        {
            using (var view = new ProjectForm())
            {
                CProject sent = NewProject(view, "曲线工程");
                var curves = Find<ComboBox>(view, "SpecCurve");
                // The default specification offers exactly these two curves, non-pumped first.
                Assert.Equal(new[] { "非泵送", "泵送" }, curves.Items.Cast<string>());

                using (var dlg = new AddPartDlg(sent))
                {
                    Find<DevExpress.XtraEditors.ComboBoxEdit>(dlg, "IsPump").SelectedIndex = 1;    // 非泵送
                    Handler(dlg, "buttonOK_Click");
                }
                CPartData part = sent.GetPartAt(0);
                // Dropping the three lowest offsets (−4, −3, −2) and the three highest (5, 3, 2)
                // leaves ten that sum to 2, a mean of 0.2. So area a averages 28 + 2a + 0.2 = 28.2
                // + 2a, as AssertCurve expects.
                int[] offsets = { -4, -3, -2, -2, -1, -1, 0, 0, 0, 1, 1, 2, 2, 2, 3, 5 };   // trimmed mean +0.2
                // Readings are set after the dialog has added the part, overwriting the dialog's
                // defaults in all ten areas.
                for (int a = 0; a < 10; a++)
                    for (int i = 0; i < 16; i++)
                        part.GetArea(a).SetRebondDataAt(i, 28 + 2 * a + offsets[i]);
                using (var form = new CarbForm(part, 6.0))
                {
                    var grid = Find<DataGridView>(form, "carbGrid");
                    // Each area gets depths 1.0, 1.5 and 2.0 in grid columns 1–3, a mean of 1.5,
                    // the d used by AssertCurve.
                    for (int a = 0; a < 10; a++)
                        for (int j = 0; j < 3; j++)
                            grid.Rows[a].Cells[j + 1].Value = (1.0 + 0.5 * j).ToString("F1");
                    Handler(form, "buttonOK_Click");
                }
                sent.CalProjectResult();
                Assert.False(part.IsPump);
                AssertCurve(part, false);

                // Selecting the curve alone makes the part pumped with new results: no
                // CalProjectResult follows before the checks.
                curves.SelectedIndex = 1;       // 泵送
                Assert.True(part.IsPump);
                AssertCurve(part, true);

                // Under GB50204-2015 both curves give the same strengths as before.
                view.SetSpec(view.GetSpecIndex(view.GetSpecificationFromID("GB50204-2015")));
                Assert.Equal("GB50204-2015", part.SpecID);
                AssertCurve(part, false);
                curves.SelectedIndex = 1;
                AssertCurve(part, true);
                // Switched back to non-pumped before the next specification change.
                curves.SelectedIndex = 0;

                // This older specification lists only the unified curve, and the part's strengths
                // still match the non-pumped curve.
                view.SetSpec(view.GetSpecIndex(view.GetSpecificationFromID("JGJ/T23—2001")));
                Assert.Equal(new[] { "统一测强曲线" }, curves.Items.Cast<string>());
                AssertCurve(part, false);
            }
        }

        [Fact]
        public void NewPartIsPumpedWithThePumpedCurve()
        {
            using (var view = new ProjectForm())
            {
                CProject sent = NewProject(view, "泵送工程");
                using (var dlg = new AddPartDlg(sent))
                {
                    // A new part defaults to the pumped curve, which the part keeps as IsPump true
                    // and CalMode 1.
                    Assert.Equal("泵送", Find<DevExpress.XtraEditors.ComboBoxEdit>(dlg, "TestCurve").Text);
                    Handler(dlg, "buttonOK_Click");
                }
                CPartData part = sent.GetPartAt(0);
                Assert.True(part.IsPump);
                Assert.Equal(1, part.CalMode);
            }
        }

        [Fact]
        public void AreaCountOutsideOneToHundredAddsNoPart()
        {
            using (var view = new ProjectForm())
            {
                CProject sent = NewProject(view, "测区工程");
                using (var dlg = new AddPartDlg(sent))
                {
                    var areas = Find<DevExpress.XtraEditors.TextEdit>(dlg, "AreaCount");
                    // Each rejected count leaves the dialog open, so the same dialog can be tried
                    // again with 12.
                    foreach (string text in new[] { "", "0", "101" })
                    {
                        areas.Text = text;
                        Handler(dlg, "buttonOK_Click");
                    }
                    Assert.Equal(0, sent.PartCount);
                    areas.Text = "12";
                    Handler(dlg, "buttonOK_Click");
                }
                Assert.Equal(1, sent.PartCount);
                Assert.Equal(12, sent.GetPartAt(0).AreaCount);
            }
        }

        // A project with parts 柱1, 柱2… (one reading each), written by ExportFormat to the project
        // file (.elax, or CrashProject.bin) at path.
        static void WriteProjectFile(string path, string name, params int[] readings)
        {
            // Each part gets ten areas of its one reading value, and the whole project is written
            // in the database file format at path.
            var prj = new CProject { PrjName = name, CreateDate = DateTime.Now };
            prj.SetMySpec(new SG2015Spec());
            for (int i = 0; i < readings.Length; i++) AddPart(prj, "柱" + (i + 1), readings[i]);
            var file = new ExportFormat();
            file.Attach(prj);
            file.OutPutBYDataBaseFormat(path);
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
                    // The project is given its specification and saved before it is inserted into
                    // the database, so the stored spec ID is JTS 239-2015.
                    var prj = new CProject { PrjName = "隧道二标", CreateDate = DateTime.Now, ConsignDate = DateTime.Today };
                    prj.SetMySpec(view.GetSpecificationFromID("JTS 239-2015"));
                    AddPart(prj, "墙1", 36);
                    prj.DoSave();
                    new DatabaseControl(db).InsertNewProject(prj);

                    CProject opened = null;
                    manage.Attach(db);
                    // Attaching null leaves the manager with no current project.
                    manage.Attach((CProject)null);
                    // The manager opens the chosen project and looks up specifications through the
                    // view, and the view's SendPrj then hands the opened project to the test.
                    manage.openprj += view.OpenProject;
                    manage.getspec += view.GetSpec;
                    manage.getdefauspec += view.GetDefaultSpec;
                    view.SendPrj += p => opened = p;
                    view.Show();
                    manage.Show();
                    // The key "隧道" is only part of the stored name and must still find the project
                    // for buttonQuery to list it.
                    Find<TextBox>(manage, "PrjNameKey").Text = "隧道";
                    Handler(manage, "buttonQuery_Click");
                    Handler(manage, "buttonOpen_Click");

                    Assert.Equal(DialogResult.OK, manage.DialogResult);
                    Assert.Equal("隧道二标", opened.PrjName);
                    Assert.Equal("JTS 239-2015", opened.GetMySpec().ID);
                    Assert.Equal(1, opened.PartCount);
                    Assert.Equal(34.3, opened.GetPartAt(0).PartMin, 6);    // 0.02497*36^2.016
                    // Opening a project also moves the view's specification selector to that
                    // project's specification.
                    Assert.Equal(view.GetSpecIndex((CSpecification)opened.GetMySpec()), view.SpecSel.SelectedIndex);
                }
            }
            finally
            {
                db.Close();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MovedPartLeavesItsProjectAndNothingElse()
        {
            string dir = Path.Combine(Path.GetTempPath(), "move" + Guid.NewGuid().ToString("N"));
            DataForm data = Hosted(dir);
            Database db = View<Database>(data, "MyDB");
            var control = new DatabaseControl(db);
            // Project 甲 gets three parts and project 乙 gets one, all with readings of 34.
            foreach (string name in new[] { "甲", "乙" })
            {
                var prj = new CProject { PrjName = name, CreateDate = DateTime.Now };
                prj.SetMySpec(new SG2015Spec());
                for (int i = 1; i <= (name == "甲" ? 3 : 1); i++) AddPart(prj, name + i, 34);
                control.InsertNewProject(prj);
            }
            var parts = OpenOnPartPage(data, "甲");
            parts.SetSelectTreeIndex(1);    // 甲1 selected; a right click on 甲3 (M003, M002 in 乙) moves 甲3
            var tree = (TreeView)Find<Control>(parts, "advTree").Controls[0];
            // The mouse-down goes to the middle of the third child of the first root node, 甲3,
            // through the protected OnMouseDown, because the right-clicked node decides which part
            // moves.
            var bounds = tree.Nodes[0].Nodes[2].Bounds;
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 5, bounds.Y + bounds.Height / 2, 0) });
            string[] targets = null;
            Answering(d =>
            {
                // Only the move dialog has a PrjList. Any other dialog, such as a confirmation, is
                // answered Yes.
                var list = d.Controls.Find("PrjList", true).Cast<ListBox>().FirstOrDefault();
                if (list == null) { Yes(d); return; }
                // The offered targets are recorded so the test can check that the current project
                // 甲 is left out.
                targets = list.Items.Cast<string>().ToArray();
                list.SelectedIndex = 0;
                Handler(d, "buttonOK_Click");
            }, () => Handler(parts, "barMoveToOtherProject_ItemClick"));
            // The move reaches the database only with this save.
            Answering(Yes, () => Handler(data, "SavePrj_Click"));

            Assert.Equal(new[] { "乙" }, targets);
            Assert.Equal(new[] { "甲1", "甲2" }, Names(control.OpenProject("甲")));
            // The moved part is appended after the part 乙 already had.
            Assert.Equal(new[] { "乙1", "甲3" }, Names(control.OpenProject("乙")));
            Close(data, dir);
        }

        [Fact]
        public void ProjectOpenedFromAFileClosesUnchanged()
        {
            string dir = Path.Combine(Path.GetTempPath(), "close" + Guid.NewGuid().ToString("N"));
            DataForm data = Hosted(dir);
            WriteProjectFile(Path.Combine(dir, "文件工程.elax"), "文件工程", 34);
            data.OpenProjectByFile(Path.Combine(dir, "文件工程.elax"));
            // No Answering is wrapped around this call, so an unchanged project must close without
            // any prompt, or the test would block in the dialog.
            Handler(data, "ClosePrj_Click");

            Assert.Null(data.MyProject);
            Close(data, dir);
        }

        [Fact]
        public void RestoredProjectKeepsItsPartsOverSeveralSaves()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crash" + Guid.NewGuid().ToString("N"));
            DataForm data = Hosted(dir);
            WriteProjectFile(Path.Combine(dir, "CrashProject.bin"), "恢复工程", 34, 36);    // as Program does on a crash
            // The crash file holds two parts, and both must survive two saves, the second after
            // renaming part 2.
            data.RestoreCrashProject(Path.Combine(dir, "CrashProject.bin"));
            Answering(Yes, () => Handler(data, "SavePrj_Click"));
            data.MyProject.GetPartAt(1).PartName = "柱2改";
            Answering(Yes, () => Handler(data, "SavePrj_Click"));

            Assert.Equal(new[] { "柱1", "柱2改" }, Names(new DatabaseControl(View<Database>(data, "MyDB")).OpenProject("恢复工程")));
            Close(data, dir);
        }

        [Fact]
        public void NothingTickedOnTheInstrumentImportsNoPart()
        {
            string dir = Path.Combine(Path.GetTempPath(), "devimport" + Guid.NewGuid().ToString("N"));
            DataForm data = Hosted(dir);
            // Both series drivers are handed to the form, and the loop connects the 550 and then
            // the 225 kind in turn.
            data.HT550Device = DeviceModule.C550HTDevice.getInstance();
            data.HT225Device = DeviceModule.C225HTDevice.getInstance();
            var prj = new CProject { PrjName = "仪器工程" };
            prj.SetMySpec(new SG2015Spec());
            prj.DoSave();
            data.SetCurrentProject(prj, true);
            var shown = new List<string>();
            foreach (var dev in new DeviceModule.CSeriesHammerDevice[] { data.HT550Device, data.HT225Device })
            {
                Environment.SetEnvironmentVariable("WINSTUB_DEVICE", dev == data.HT550Device ? "550" : "225");
                dev.ShowTip = (caption, text, invoke) => shown.Add(text);
                dev.UpdateConnectState = t => { };
                Assert.True(dev.Connect());
                // The import dialog is confirmed with nothing ticked, and every other dialog is
                // answered Yes. The text of every dialog ends up in shown, beside the ShowTip
                // texts.
                Answering(d => { shown.Add(d.Text); if (d is ImportPartDlg) Handler(d, "buttonOK_Click"); else Yes(d); },
                    () => Handler(data, "ImportData_Click"));
                dev.DisConnect();
            }

            Assert.DoesNotContain("提示", shown);    // the caption of ImportData_Click's error box
            // Each of the two drivers reports the import of zero parts exactly once.
            Assert.Equal(2, shown.Count(s => s == "导入检测数据成功,总共导入0个构件"));
            Close(data, dir);
        }

        // An .hta file as the Android instrument writes it: a JSON head and, per area, 16 readings
        // and the carbonation depths.
        static string HtaFile(string project)
        {
            // The head names the project and the specification by mark name, and describes one
            // part of two areas.
            string json = "{\"projectName\":\"" + project + "\",\"consignDate\":\"86400000\",\"createDate\":\"0\",\"basicInfo\":{},"
                + "\"specInfo\":{\"markName\":\"水工规程：JTS 239-2015\",\"isResultModify\":\"False\"},"
                + "\"partData\":[{\"partName\":\"板3\",\"partId\":\"001\",\"areaCount\":\"2\",\"designClass\":\"6\",\"carbTestCount\":\"2\","
                + "\"isPump\":\"false\",\"testDate\":\"0\",\"pourDate\":\"0\",\"calMode\":\"0\",\"infoStrings\":{},"
                + "\"testSurfaceState\":{\"testAngle\":\"4\",\"testSide\":\"1\",\"testEnvironment\":\"0\",\"testSurface\":\"0\"}}]}";
            byte[] head = System.Text.Encoding.UTF8.GetBytes(json);
            // The file starts with the head's byte length as 4 bytes from BitConverter in machine
            // byte order, followed by the UTF-8 head. Then for each of the 2 areas come 16
            // readings of 34 and 16 zero bytes, so the body is 64 bytes.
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
                // A DataForm shown on its own is enough for ImportDataInfor to store the file as a
                // database project.
                using (var data = new DataForm())
                {
                    data.Attach(db);
                    data.Show();
                    data.ImportDataInfor(file);
                }
                CProject prj = new DatabaseControl(db).OpenProject("导入工程");
                // The spec ID is checked only for starting with the mark name from the file head.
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
        public void ImportWhoseDatabaseInsertFailsClosesItsWaitBox()
        {
            string dir = Path.Combine(Path.GetTempPath(), "importfail" + Guid.NewGuid().ToString("N"));
            DataForm data = Hosted(dir);
            string err = null;    // the database refuses the new project's row
            // The trigger rejects every insert into the project table, so the import's insert of
            // the new project fails.
            View<Database>(data, "MyDB").UpdateSql("create trigger 满 before insert on 工程表 begin select raise(fail, '磁盘已满'); end", ref err);
            string file = HtaFile("导入工程");
            Answering(Yes, () => data.ImportDataInfor(file));
            File.Delete(file);

            // After the failed insert, no SaveForm may remain among the open forms.
            Assert.Empty(Application.OpenForms.OfType<SaveForm>());
            Close(data, dir);
        }

        // The general text layout and the two district layouts, for a first part without an import
        // time (as a .bin file can hold it).
        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        [InlineData(3)]
        public void ExportWritesTheChosenFormatWithTheTickedParts(int format)
        {
            var prj = new CProject { PrjName = "导出工程" };
            prj.SetMySpec(new SG2015Spec());
            // The first part has no import time.
            AddPart(prj, "梁A", 34).ImportTime = null;
            AddPart(prj, "梁B", 40);
            prj.CalProjectResult();
            string file = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N") + ".txt");
            using (var form = new ExportFileForm(new ExportFormat(), prj))
            {
                // The format is picked by its index in FormatSel. Unticking entry 1 leaves only 梁A
                // to be exported.
                Find<ComboBox>(form, "FormatSel").SelectedIndex = format;
                Find<CheckedListBox>(form, "PartList").SetItemChecked(1, false);
                Export(form, file);
            }
            // The exported text is read back as GB2312 so the Chinese part names can be matched.
            string text = File.ReadAllText(file, System.Text.Encoding.GetEncoding("GB2312"));
            File.Delete(file);
            Assert.Contains("梁A", text);
            Assert.DoesNotContain("梁B", text);
        }

        [Fact]
        public void EachReportExportWritesTheReportsOnce()
        {
            var prj = new CProject { PrjName = "报告工程" };
            prj.SetMySpec(new SG2015Spec());
            AddPart(prj, "梁A", 34);
            prj.AddReport(new CReport());
            prj.AddReport(new CReport());
            // The same ExportFormat is used for both exports, and the second overwrites the file.
            // Splitting on the report title gives one more piece than the number of titles, so the
            // reports must appear exactly twice.
            var ef = new ExportFormat();    // DataForm keeps one for every export
            string file = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N") + ".txt");
            for (int i = 0; i < 2; i++)
                using (var form = new ExportFileForm(ef, prj))
                {
                    Find<ComboBox>(form, "FormatSel").SelectedIndex = 10;    // 舟山普陀格式
                    Export(form, file);
                }
            string text = File.ReadAllText(file, System.Text.Encoding.GetEncoding("GB2312"));
            File.Delete(file);
            Assert.Equal(2, text.Split(new[] { "混凝土抗压强度检测报告" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ElaExportWritesPartsMadeInTheProgram()
        {
            var prj = new CProject { PrjName = "手工工程" };
            prj.SetMySpec(new SG2015Spec());
            AddPart(prj, "梁A", 34);
            string file = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N") + ".ela");
            using (var form = new ExportFileForm(new ExportFormat(), prj))
            {
                Find<ComboBox>(form, "FormatSel").SelectedIndex = 1;    // 回弹工程数据格式
                Export(form, file);
            }
            Assert.True(File.Exists(file));
            File.Delete(file);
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
            // The target list holds only the parts after the source. From the second part, entry 0
            // is the third part; from the first part, entry 1 is the third part. The first copy
            // therefore gives the third part the second part's still-empty design class.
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
            // The second part was not ticked in the copy from the first part, so it keeps its
            // unset class.
            Assert.Equal(DesignClass.UnInput, second.DesignClass);
        }

        [Fact]
        public void ClearedBatchNameIsStoredAsNoName()
        {
            var prj = new CProject { PrjName = "批量工程" };
            prj.SetMySpec(new SG2015Spec());
            // The batch name is checked after the form is disposed. Clearing the text box is
            // enough for the batch to store null as its name.
            prj.AddBatch(new CBatch { Name = "一批" });
            using (var form = new BatchForm())
            {
                form.Attach(prj);
                form.UpdateTree();
                form.Show();
                form.SetSelectTreeIndex(0);
                Find<TextBox>(form, "BatchName").Text = "";
            }
            Assert.Null(prj.GetBatch(0).Name);
        }

        [Fact]
        public void BatchShowsItsReviewerAndAuditorInTheirOwnBoxes()
        {
            var prj = new CProject { PrjName = "批量工程" };
            prj.SetMySpec(new SG2015Spec());
            var batch = new CBatch { Name = "一批" };
            batch.SetStrings(1, "李四");    // 复核
            batch.SetStrings(2, "王五");    // 审核
            prj.AddBatch(batch);
            using (var form = new BatchForm())
            {
                form.Attach(prj);
                form.UpdateTree();
                form.Show();
                form.SetSelectTreeIndex(0);
                // Index 1 appears in the review box and index 2 in the audit box. After the form
                // closes, both strings on the batch are unchanged.
                Assert.Equal("李四", Find<Control>(form, "Person_Review").Text);
                Assert.Equal("王五", Find<Control>(form, "Person_Audit").Text);
            }
            Assert.Equal("李四", batch.GetStrings(1));
            Assert.Equal("王五", batch.GetStrings(2));
        }

        [Fact]
        public void BatchListDropsDeletedBatchesWhenAReferencedOneStopsTheDelete()
        {
            var prj = new CProject { PrjName = "批量工程" };
            prj.SetMySpec(new SG2015Spec());
            prj.AddBatch(new CBatch { Name = "一批", ReportID = "报告1" });
            prj.AddBatch(new CBatch { Name = "二批" });
            using (var form = new BatchForm())
            {
                form.Attach(prj);
                form.UpdateTree();
                form.Show();
                form.SetSelectTreeIndex(-1);    // the root: the batch list
                var list = Find<Control>(form, "BatchListCtl").Controls.OfType<DataGridView>().Single();
                Assert.Equal(2, list.Rows.Count);
                list.SelectAll();
                // DelBatch works on the selected rows. The batch that has a ReportID stops the
                // delete, and the other one is removed from both the project and the grid.
                Answering(Yes, form.DelBatch);
                Assert.Equal(1, prj.BatchCount);
                Assert.Equal(1, list.Rows.Count);
            }
        }

        [Fact]
        public void RestoreFromAFileGoneMeanwhileKeepsTheDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "restore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var db = new Database { DataPath = Path.Combine(dir, "data.db3") };
            Assert.True(db.CreateDB());
            Assert.True(db.Open());
            // Account.IsAdmin is static, so it is saved here and restored in finally for the tests
            // that follow. Recover is presumably open only to an admin.
            bool admin = Account.IsAdmin;
            Account.IsAdmin = true;
            try
            {
                using (var form = new BackUpForm())
                {
                    form.Attach(db);
                    form.Show();
                    // The path names a file that does not exist when Recover_Click runs.
                    Find<Control>(form, "RecoverPath").Text = Path.Combine(dir, "gone.bin");
                    Answering(Yes, () => Handler(form, "Recover_Click"));
                }
                Assert.True(File.Exists(db.DataPath));
                Assert.True(db.IsOpened());
                Assert.True(db.CheckDatabaseValid());
            }
            finally
            {
                Account.IsAdmin = admin;
                db.Close();
                Directory.Delete(dir, true);
            }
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
            // Area 1 received no depths and stays marked as without carbonation input.
            Assert.False(part.GetArea(1).IsInputCarb);
        }

        // The part page of a hosted DataForm in dir, with a saved project of the named parts (ten
        // areas of readings 34) opened; the data form is in data.
        static PartForm PartPage(string dir, out DataForm data, params string[] names)
        {
            // The project is stored in the database and then reopened from it, so the page shows
            // what was saved.
            data = Hosted(dir);
            var prj = new CProject { PrjName = "构件工程", CreateDate = DateTime.Now };
            prj.SetMySpec(new SG2015Spec());
            foreach (string name in names) AddPart(prj, name, 34);
            new DatabaseControl(View<Database>(data, "MyDB")).InsertNewProject(prj);
            return OpenOnPartPage(data, prj.PrjName);
        }

        // Opens the saved project as the current one of data and shows its part page.
        static PartForm OpenOnPartPage(DataForm data, string prjName)
        {
            var open = new CProject();
            string err = null;
            View<Database>(data, "MyDB").OpenProject(prjName, open, ref err);
            data.SetCurrentProject(open, true);
            // Selecting the second tab page brings up the part page that the test drives.
            View<DevExpress.XtraTab.XtraTabControl>(data, "tabControl1").SelectedTabPage = View<DevExpress.XtraTab.XtraTabPage>(data, "tabControlPanel2");
            return View<PartForm>(data, "PartView");
        }

        // The DataGridView that shows the grid control name of the page.
        static DataGridView Grid(PartForm page, string name)
        {
            // Each named grid control holds its DataGridView as its first child.
            return (DataGridView)Find<Control>(page, name).Controls[0];
        }

        // The index of the grid column bound to the given field of the area table.
        static int ColumnOf(DataGridView grid, string field)
        {
            // Columns are found by bound field name, not position, so changes in column order
            // don't matter; First throws if no column is bound to the field.
            return grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == field).Index;
        }

        [Fact]
        public void ClearedCarbonationCellKeepsTheAreasCarbonation()
        {
            string dir = Path.Combine(Path.GetTempPath(), "carb" + Guid.NewGuid().ToString("N"));
            DataForm data;
            PartForm page = PartPage(dir, out data, "柱1");
            page.SetSelectTreeIndex(0);
            var grid = Grid(page, "gridControl1");
            int carb = ColumnOf(grid, "FD17");    // 碳化
            // The cell is set to 2.0 and then cleared, and the area's carbonation must stay 2.0.
            grid[carb, 0].Value = "2.0";
            grid[carb, 0].Value = "";

            Assert.Equal(2.0, data.MyProject.GetPartAt(0).GetArea(0).CarbAveVal, 6);
            Close(data, dir);
        }

        [Fact]
        public void ReadingThatIsNoWholeNumberIsRefusedAndTheAreaKeepsItsReading()
        {
            string dir = Path.Combine(Path.GetTempPath(), "reading" + Guid.NewGuid().ToString("N"));
            DataForm data;
            PartForm page = PartPage(dir, out data, "柱1");
            page.SetSelectTreeIndex(0);
            var grid = Grid(page, "gridControl1");
            int first = ColumnOf(grid, "FD1");
            // 35.5 is refused with a message box, which is answered Yes. The area keeps 34, and
            // the cell shows "34" again as a string.
            Answering(Yes, () => grid[first, 0].Value = "35.5");

            Assert.Equal(34, data.MyProject.GetPartAt(0).GetArea(0).GetRebondDataAt(0));
            Assert.Equal("34", grid[first, 0].Value);
            Close(data, dir);
        }

        [Fact]
        public void OrderCellTakesNoEditAndTheCarbonationStays()
        {
            string dir = Path.Combine(Path.GetTempPath(), "order" + Guid.NewGuid().ToString("N"));
            DataForm data;
            PartForm page = PartPage(dir, out data, "柱1");
            // The specification is changed before the tree selection, so the grid is built with
            // the order column FD22.
            data.MyProject.SetMySpec(new GB2015Spec());    // the spec that shows the order column
            page.SetSelectTreeIndex(0);
            var grid = Grid(page, "gridControl1");
            double carb = data.MyProject.GetPartAt(0).GetArea(0).CarbAveVal;
            grid.CurrentCell = grid[ColumnOf(grid, "FD22"), 0];
            // BeginEdit may return false on a cell that takes no edit. Either way the carbonation
            // must not change.
            if (grid.BeginEdit(true))
            {
                grid.EditingControl.Text = "3";
                grid.EndEdit();
            }

            Assert.Equal(carb, data.MyProject.GetPartAt(0).GetArea(0).CarbAveVal);
            Close(data, dir);
        }

        [Fact]
        public void PartListDropsThePartsDeletedBeforeOneInABatch()
        {
            string dir = Path.Combine(Path.GetTempPath(), "delparts" + Guid.NewGuid().ToString("N"));
            DataForm data;
            PartForm page = PartPage(dir, out data, "柱1", "柱2", "柱3");
            // The batch ID on the first part is what makes its delete refused after the other two
            // parts are gone.
            data.MyProject.GetPartAt(0).BatchID = "B001";
            page.SetSelectTreeIndex(-1);    // the root: the part list
            var list = Grid(page, "gridPartList");
            foreach (DataGridViewRow row in list.Rows) row.Selected = true;
            Answering(Yes, page.DelParts);    // deletes 柱3 and 柱2, then refuses 柱1

            Assert.Equal(1, data.MyProject.PartCount);
            Assert.Equal(1, list.Rows.Count);
            Close(data, dir);
        }

        [Fact]
        public void ProjectStaysModifiedWhenTheDatabaseSaveFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), "savefail" + Guid.NewGuid().ToString("N"));
            DataForm data;
            PartPage(dir, out data, "柱1");
            string err = null;    // the part row changes in the file meanwhile, so the part save fails
            View<Database>(data, "MyDB").UpdateSql("update 构件表 set 构件名称 = '柱1外'", ref err);
            data.MyProject.GetPartAt(0).PartName = "柱1改";
            Answering(Yes, () => Handler(data, "SavePrj_Click"));

            // Modify.IsModify is static, and it stays true after the failed save.
            Assert.True(Modify.IsModify);
            Close(data, dir);
        }

        [Fact]
        public void OpeningAFileKeepsTheChangedProjectWhoseSaveFailed()
        {
            string dir = Path.Combine(Path.GetTempPath(), "keepnew" + Guid.NewGuid().ToString("N"));
            DataForm data = Hosted(dir);
            // 甲 already exists in the database, so saving the 甲 opened from the file stops at that
            // name.
            var stored = new CProject { PrjName = "甲", CreateDate = DateTime.Now };
            stored.SetMySpec(new SG2015Spec());
            new DatabaseControl(View<Database>(data, "MyDB")).InsertNewProject(stored);
            WriteProjectFile(Path.Combine(dir, "甲.elax"), "甲", 34);
            WriteProjectFile(Path.Combine(dir, "乙.elax"), "乙", 36);
            data.OpenProjectByFile(Path.Combine(dir, "甲.elax"));
            data.MyProject.GetPartAt(0).PartName = "柱1改";
            // Yes to saving 甲 first; the save stops at the name already in the database.
            Answering(Yes, () => data.OpenProjectByFile(Path.Combine(dir, "乙.elax")));

            // The changed 甲 stays the current project, and 乙 is not opened in its place.
            Assert.Equal("柱1改", data.MyProject.GetPartAt(0).PartName);
            Close(data, dir);
        }
    }
}
