/*
 * Prints a project's selected reports, test specimens or batches through one PrintDocument, with
 * the page layout picked from built-in format lists. BeginPrint gathers the selected members for
 * the current mode, sums their page counts and sets the default orientation. PrintPage then moves
 * through those members one page at a time and can follow a report or batch with the pages of its
 * own specimens. EndPrint reports the number of pages produced through a caller-supplied callback.
 * Chosen format indexes and ticked table options persist in a JSON file that is loaded at
 * construction and rewritten with defaults when loading fails.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Text;
using Fenvavo.Utils;
using DataModule;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrintModule
{
    /// <summary>
    /// Holds one shared PrintDocument whose BeginPrint, PrintPage and EndPrint handlers are wired
    /// once in Init. Printing, the preview dialog and an attached preview control all drive these
    /// same handlers. Because of that, they all share the member lists, indexes and mode flags
    /// below.
    /// </summary>
    [Serializable]
    public class Print
    {
        //打印勾选项的config文件
        private string _configFilePath = "";

        //PartPrint
        private System.Drawing.Printing.PrintDocument Document;

        // Mono's printing answers below apply under Mono only.
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private PrintPreviewControl PreviewControl = null;
        /// <summary>
        /// Invoked directly from EndPrint with no null check, so it must be assigned before any
        /// print or preview run starts.
        /// </summary>
        public UpdatePage UpdatePageCount;

        private PrintPreviewDialog PreviewDlg;
        private PrintDialog PrintDlg;
        /// <summary>
        /// _totalPage counts pages emitted in the current run: BeginPrint sets it to 0 and
        /// PrintPage adds one per page. _curPage is reset by BeginPrint and is not advanced by the
        /// printing handlers.
        /// </summary>
        private int _totalPage = 0, _curPage = 0;
        private int _selRecordIndex = 0;                            //单个试样域的索引
        private int _selReportIndex = 0;                            //报告总览中的模块索引
        private int _selBatchIndex = 0;                             //批次打印格式的索引
        /// <summary>
        /// The position of each format in these lists is what the Sel*Index values and the saved
        /// config indexes refer to.
        /// </summary>
        private List<PartPrintFormat> PartRecords;
        private List<BatchPrintFormat> BatchRecords;
        private List<ReportPrintFormat> ReportRecords;
        private int _selMode = 0;                                   //0-reportview; 1-partview; 2-batchview

        //选中的用于打印的对象
        private CProject CurProject = null;
        /// <summary>
        /// Filled by BeginPrint with only the members whose IsSelPrint is set, in project order;
        /// PrintPage walks the list for the current mode.
        /// </summary>
        private List<CPartData> CurPartList = null;
        private List<CReport> CurReportList = null;
        private List<CBatch> CurBatchList = null;
        /// <summary>
        /// Index into whichever of the three lists SelMode selects; reset to 0 by BeginPrint and
        /// advanced by PrintPage when a member is finished.
        /// </summary>
        private int CurMemberIndex = 0;
        private bool _isAttachPreview = false;

        //for mixed print(CReport and CPart)
        private int _MemberPartIndex = 0;
        /// <summary>
        /// While true, report-mode pages come from the part format for the report's specimen at
        /// _MemberPartIndex instead of from the report format.
        /// </summary>
        private bool _IsPrintPartInReport = false;

        //for mixed print(CBatch and CPart)
        private int _BHMemberPartIndex = 0;
        /// <summary>
        /// Same pair as for reports, but for specimens listed under the current batch in batch
        /// mode.
        /// </summary>
        private bool _IsPrintPartInBatch = false;

        /// <summary>
        /// Init must run before InitPrintRecords so the handlers and dialogs are bound to Document
        /// before any format or config state is used.
        /// </summary>
        public Print(string configFilePath)
        { 
            _configFilePath = configFilePath;
            Document = new System.Drawing.Printing.PrintDocument();
            //设置打印类，背景绘图
            Document.DocumentName = "回弹仪打印";

            CurPartList = new List<CPartData>();
            CurPartList.Clear();
            CurReportList = new List<CReport>();
            CurReportList.Clear();
            CurBatchList = new List<CBatch>();
            CurBatchList.Clear();

            PreviewDlg = new PrintPreviewDialog();
            PrintDlg = new System.Windows.Forms.PrintDialog();

            // Placeholder values until the first run; BeginPrint sets both back to 0 at the start
            // of every run.
            CurPage = 1;
            TotalPage = 1;

            Init();

            InitPrintRecords();
        }

        public PrintDocument Doc { get { return Document; } }
        public int TotalPage 
        { 
            get { return _totalPage; }
            set { _totalPage = value; }
        }
        public int CurPage 
        { 
            get { return _curPage; }
            set { _curPage = value;}
        }
        public int SelRecordIndex
        {
            get { return _selRecordIndex; }
            set { _selRecordIndex = value; }
        }
        public int SelReportIndex 
        {
            get { return _selReportIndex; }
            set { _selReportIndex = value; }
        }

        public int SelBatchIndex
        {
            get { return _selBatchIndex; }
            set { _selBatchIndex = value; }
        }
        public int SelMode 
        { 
            get { return _selMode; } 
            set { _selMode = value; } 
        }

        public bool IsAttachPreview 
        { 
            get { return _isAttachPreview;}
            set { _isAttachPreview = value;}
        }

        /// <summary>
        /// Public, yet each call adds another subscription to the document events, so calling it
        /// again would run every handler more than once per event.
        /// </summary>
        public void Init()
        {
            PrintDlg.UseEXDialog = true;
            PrintDlg.Document = Document;
            // These three handlers form the whole print cycle: BeginPrint once, PrintPage once per
            // page until HasMorePages is false, then EndPrint.
            Document.PrintPage += new PrintPageEventHandler(PrintPage);
            Document.BeginPrint += new PrintEventHandler(BeginPrint);
            Document.EndPrint += new PrintEventHandler(Document_EndPrint);
            // Mono's PreviewPrintController draws a page on a PaperSize.Width x Height bitmap
            // whatever Landscape says: a landscape page gets its paper turned for the preview.
            Document.QueryPageSettings += (s, e) =>
            {
                PaperSize p = e.PageSettings.PaperSize;
                if (IsMono && Document.PrintController.IsPreview && e.PageSettings.Landscape)
                {
                    e.PageSettings.PaperSize = new PaperSize(p.PaperName, p.Height, p.Width);
                    e.PageSettings.Landscape = false;
                }
            };

            // printPreviewDialog1
            PreviewDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
            PreviewDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            PreviewDlg.ClientSize = new System.Drawing.Size(400, 300);
            PreviewDlg.Enabled = true;
            PreviewDlg.Name = "printPreviewDialog1";
            PreviewDlg.Visible = false;
            // The dialog renders Document itself, so showing it also runs BeginPrint and PrintPage
            // and updates the page count.
            PreviewDlg.Document = Document;
        }

        /// <summary>
        /// Rebuilds all three format lists and resets the selected indexes to 0. The order of Add
        /// calls is significant, because a selection is stored and used as a position in these
        /// lists. Inserting or reordering entries shifts which layout a saved index points to.
        /// </summary>
        private void BuildPrintFile()
        {
            // 试样列表打印格式初始化
            PartRecords = new List<PartPrintFormat>();
            PartRecords.Clear();
            // Index 0 is the base PartPrintFormat itself, so SelRecordIndex 0 selects it rather
            // than one of the numbered layouts.
            PartRecords.Add(new PartPrintFormat());
            PartRecords.Add(new PartPrintV00());
            PartRecords.Add(new PartPrintV01());
            PartRecords.Add(new PartPrintV02());
            PartRecords.Add(new PartPrintV03());
            PartRecords.Add(new PartPrintV04());
            PartRecords.Add(new PartPrintV05());
            PartRecords.Add(new PartPrintV06());
            PartRecords.Add(new PartPrintV07());
            PartRecords.Add(new PartPrintV08());
            PartRecords.Add(new PartPrintV9());
            PartRecords.Add(new PartPrintV10());
            PartRecords.Add(new PartPrintV11());
            PartRecords.Add(new PartPrintV12());
            PartRecords.Add(new PartPrintV13());
            PartRecords.Add(new PartPrintV14());
            PartRecords.Add(new PartPrintV15());
            PartRecords.Add(new PartPrintV16());
            PartRecords.Add(new PartPrintV17());
            PartRecords.Add(new PartPrintV18());
            PartRecords.Add(new PartPrintV19());
            PartRecords.Add(new PartPrintV20());
            PartRecords.Add(new PartPrintV21());
            PartRecords.Add(new PartPrintV22());
            PartRecords.Add(new PartPrintV23());
            PartRecords.Add(new PartPrintV24());
            PartRecords.Add(new PartPrintH00());
            PartRecords.Add(new PartPrintH01());
            PartRecords.Add(new PartPrintH02());
            PartRecords.Add(new PartPrintH03());
            PartRecords.Add(new PartPrintH04());
            PartRecords.Add(new PartPrintH05());
            PartRecords.Add(new PartPrintH06());
            PartRecords.Add(new PartPrintH07());
            PartRecords.Add(new PartPrintH08());
            PartRecords.Add(new PartPrintH09());
            PartRecords.Add(new PartPrintH10());
            PartRecords.Add(new PartPrintH11());
            PartRecords.Add(new PartPrintH12());
            PartRecords.Add(new PartPrintH13());
            PartRecords.Add(new PartPrintH14());
            PartRecords.Add(new PartPrintH15());
            PartRecords.Add(new PartPrintH16());
            PartRecords.Add(new PartPrintH17());
            PartRecords.Add(new PartPrintH18());
            PartRecords.Add(new PartPrintH19());
            PartRecords.Add(new PartPrintH20());
            PartRecords.Add(new PartPrintH21());
            PartRecords.Add(new PartPrintH22());
            PartRecords.Add(new PartPrintH23());
            PartRecords.Add(new PartPrintH24());
            PartRecords.Add(new PartPrintH25());
            PartRecords.Add(new PartPrintH26());
            PartRecords.Add(new PartPrintH27());
            PartRecords.Add(new PartPrintH28());
            PartRecords.Add(new PartPrintH29());
            PartRecords.Add(new PartPrintH30());
            PartRecords.Add(new PartPrintH31());
            PartRecords.Add(new PartPrintH32());
            PartRecords.Add(new PartPrintH33());
            // Assigned through the property here, while the batch and report indexes below are
            // written to their fields directly; both forms lead to the same storage.
            SelRecordIndex = 0;

            // 批次打印格式初始化
            BatchRecords = new List<BatchPrintFormat>();
            BatchRecords.Clear();
            // Only one batch layout exists, so SelBatchIndex must stay 0 for batch printing to
            // index a valid entry.
            BatchRecords.Add(new BatchPrintFormat());
            _selBatchIndex = 0;

            // 报告打印格式初始化
            ReportRecords = new List<ReportPrintFormat>();
            ReportRecords.Clear();
            ReportRecords.Add(new ReportPrintH01());
            ReportRecords.Add(new ReportPrintH02());
            ReportRecords.Add(new ReportPrintH03());
            ReportRecords.Add(new ReportPrintH04());
            ReportRecords.Add(new ReportPrintH05());
            ReportRecords.Add(new ReportPrintH06());
            ReportRecords.Add(new ReportPrintH07());
            ReportRecords.Add(new ReportPrintH08());
            ReportRecords.Add(new ReportPrintV00());
            ReportRecords.Add(new ReportPrintV01());
            ReportRecords.Add(new ReportPrintV02());
            ReportRecords.Add(new ReportPrintV03());
            ReportRecords.Add(new ReportPrintV04());
            ReportRecords.Add(new ReportPrintV05());
            ReportRecords.Add(new ReportPrintV06());
            ReportRecords.Add(new ReportPrintV07());
            ReportRecords.Add(new ReportPrintV08());
            ReportRecords.Add(new ReportPrintV09());
            ReportRecords.Add(new ReportPrintV10());
            ReportRecords.Add(new ReportPrintV11());
            ReportRecords.Add(new ReportPrintV12());
            ReportRecords.Add(new ReportPrintV13());
            ReportRecords.Add(new ReportPrintV14());
            ReportRecords.Add(new ReportPrintV15());
            ReportRecords.Add(new ReportPrintV16());
            ReportRecords.Add(new ReportPrintV17());
            ReportRecords.Add(new ReportPrintV18());
            ReportRecords.Add(new ReportPrintV19());
            ReportRecords.Add(new ReportPrintV20());
            ReportRecords.Add(new ReportPrintV21());
            ReportRecords.Add(new ReportPrintV22());
            ReportRecords.Add(new ReportPrintV23());
            ReportRecords.Add(new ReportPrintV24());
            ReportRecords.Add(new ReportPrintV25());
            ReportRecords.Add(new ReportPrintV26());
            ReportRecords.Add(new ReportPrintV27());
            ReportRecords.Add(new ReportPrintV28());
            ReportRecords.Add(new ReportPrintV29());
            ReportRecords.Add(new ReportPrintV30());
            ReportRecords.Add(new ReportPrintV31());
            ReportRecords.Add(new ReportPrintV32());
            ReportRecords.Add(new ReportPrintV33());
            ReportRecords.Add(new ReportPrintV34());
            ReportRecords.Add(new ReportPrintV35());
            ReportRecords.Add(new ReportPrintV36());
            ReportRecords.Add(new ReportPrintV38());
            ReportRecords.Add(new ReportPrintV39());
            ReportRecords.Add(new ReportPrintV40());
            ReportRecords.Add(new ReportPrintV41());
            ReportRecords.Add(new ReportPrintV42());
            ReportRecords.Add(new ReportPrintV43());
            ReportRecords.Add(new ReportPrintV37());
            _selReportIndex = 0;
        }

        public void InitPrintRecords()
        {
            // Loading overlays the freshly built defaults, so BuildPrintFile must come first. If
            // loading fails for any reason, the defaults are written back and replace the existing
            // file.
            BuildPrintFile();
            if (!LoadPrintConfig())
            {
                SavePrintConfig();
            }
        }

        /// <summary>
        /// Returns true only when every step succeeds. A missing key or a malformed file throws,
        /// the error is logged and the method returns false. Values already applied before the
        /// failure stay in place, because the load is not all-or-nothing.
        /// </summary>
        public bool LoadPrintConfig()
        {
            var logger = Log.GetDefaultLogger();
            logger.Info($"load print config");

            try
            {
                var jObj = JObject.Parse(File.ReadAllText(_configFilePath, System.Text.Encoding.UTF8));

                // These indexes are used directly as list positions in BeginPrint and PrintPage,
                // so they must lie within the format lists built just before.
                SelRecordIndex = jObj["selRecordIndex"].Value<int>();
                SelBatchIndex = jObj["selBatchIndex"].Value<int>();
                SelReportIndex = jObj["selReportIndex"].Value<int>();

                foreach (var obj in jObj["partRecords"])
                {
                    var name = obj["name"].Value<string>();
                    // Records are matched by Name, not position. Entries for unknown names are
                    // skipped, and formats without an entry keep their defaults.
                    var r = PartRecords.Find(p => p.Name == name);
                    if (r != null)
                    {
                        // A saved "1,0,1," splits into "1", "0", "1" and a trailing empty item.
                        // With three TableSets the loop stops at i = 3, so the extra item is
                        // ignored. Any value other than "1" reads as false.
                        var sets = obj["tableSets"].Value<string>().Split(',');
                        for (var i = 0; i < sets.Length && i < r.TableSets.Count; i++)
                        {
                            r.TableSets[i] = sets[i] == "1" ? true : false;
                        }
                    }
                }

                foreach (var obj in jObj["batchRecords"])
                {
                    var name = obj["name"].Value<string>();
                    var r = BatchRecords.Find(p => p.Name == name);
                    if (r != null)
                    {
                        var sets = obj["tableSets"].Value<string>().Split(',');
                        for (var i = 0; i < sets.Length && i < r.TableSets.Count; i++)
                        {
                            r.TableSets[i] = sets[i] == "1" ? true : false;
                        }
                    }
                }

                foreach (var obj in jObj["reportRecords"])
                {
                    var name = obj["name"].Value<string>();
                    var r = ReportRecords.Find(p => p.Name == name);
                    if (r != null)
                    {
                        var sets = obj["tableSets"].Value<string>().Split(',');
                        for (var i = 0; i < sets.Length && i < r.TableSets.Count; i++)
                        {
                            r.TableSets[i] = sets[i] == "1" ? true : false;
                        }

                        // Only report formats carry a title; it is read after the table flags, so
                        // a missing title fails the load with those flags already applied.
                        r.ReportTitle = obj["reportTitle"].Value<string>();
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                logger.Error($"load print config failed: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Writes the current indexes and every format's flags. Building the JSON happens outside
        /// the try block, so only a failed file write is caught and logged.
        /// </summary>
        public void SavePrintConfig()
        {
            var logger = Log.GetDefaultLogger();
            logger.Info($"save print config");

            // LoadPrintConfig needs the three selection indexes and the three record arrays; it
            // does not look at this version value.
            var jObj = new JObject
            {
                ["version"] = 1,
                ["selRecordIndex"] = SelRecordIndex,
                ["selBatchIndex"] = SelBatchIndex,
                ["selReportIndex"] = SelReportIndex,
                ["partRecords"] = new JArray(),
                ["batchRecords"] = new JArray(),
                ["reportRecords"] = new JArray(),
            };

            var partRecords = (JArray)jObj["partRecords"];
            foreach (var r in PartRecords)
            {
                var sb = new System.Text.StringBuilder();
                foreach (var v in r.TableSets)
                {
                    // Each flag is followed by a comma, so flags true, false, true become "1,0,1,"
                    // with a trailing comma that LoadPrintConfig tolerates.
                    sb.Append((v ? "1" : "0")).Append(",");
                }

                partRecords.Add(new JObject
                {
                    ["name"] = r.Name,
                    ["tableSets"] = sb.ToString()
                });
            }

            var batchRecords = (JArray)jObj["batchRecords"];
            foreach (var r in BatchRecords)
            {
                var sb = new System.Text.StringBuilder();
                foreach (var v in r.TableSets)
                {
                    sb.Append((v ? "1" : "0")).Append(",");
                }

                batchRecords.Add(new JObject
                {
                    ["name"] = r.Name,
                    ["tableSets"] = sb.ToString()
                });
            }

            var reportRecords = (JArray)jObj["reportRecords"];
            foreach (var r in ReportRecords)
            {
                var sb = new System.Text.StringBuilder();
                foreach (var v in r.TableSets)
                {
                    sb.Append((v ? "1" : "0")).Append(",");
                }

                reportRecords.Add(new JObject
                {
                    ["name"] = r.Name,
                    ["tableSets"] = sb.ToString(),
                    ["reportTitle"] = r.ReportTitle
                });
            }

            try
            {
                File.WriteAllText(_configFilePath, jObj.ToString(), System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                logger.Error($"save print config failed: {e.Message}");
            }
        }

        //打印主程序入口
        void PrintPage(Object sender, PrintPageEventArgs e)
        {
            // Without an attached project nothing is drawn and HasMorePages stays false, so the
            // run ends on this page.
            if (CurProject == null)
                return;
            // libgdiplus places text on Mono's printer surface (page unit Display) in 1/72 inch and
            // clips it in 1/100 inch, while lines follow the page unit; page unit Point with a 0.72
            // world scale puts both in 1/100 inch. The surface is reused, hence the reset.
            if (IsMono && !Document.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ResetTransform();
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            // Each mode prints one page per call. The format's Print fills the page and sets
            // e.HasMorePages when the current member needs more pages. This handler only moves on
            // once a member reports no more pages.
            switch (SelMode)
            {
                case 0:
                    // Counts every page produced, including specimen pages that follow a report or
                    // batch.
                    _totalPage++;
                    // A report page comes from the report format until its specimens are switched
                    // on; after that the part format draws the specimen at _MemberPartIndex of the
                    // same report.
                    if (_IsPrintPartInReport)
                        PartRecords[SelRecordIndex].Print(CurProject, CurReportList[CurMemberIndex].GetPart(_MemberPartIndex), e);
                    else
                        ReportRecords[_selReportIndex].Print(CurProject, CurReportList[CurMemberIndex], e);

                    //打印结束处理
                    if (!e.HasMorePages)
                    {
                        //本模块不需要重载
                        if (ReportRecords[_selReportIndex].GetSetting(2) 
                            && !_IsPrintPartInReport      //如果上次打印的不是试样的话
                            && CurReportList[CurMemberIndex].PartCount > 0)
                        {
                            //计算PART的总页数
                            int totalPartPageCount = 0;
                            // Settings flag 2 of the report format turns on specimen pages. Their
                            // total is summed here so the part format can number pages across all
                            // specimens of this report, for example 2 + 3 = 5 for two specimens.
                            for (int i = 0; i < CurReportList[CurMemberIndex].PartCount; i++)
                            {
                                CPartData curPart = CurReportList[CurMemberIndex].GetPart(i);
                                totalPartPageCount += PartRecords[SelRecordIndex].PrintTotalPages(curPart);
                            }
                            //设置Part打印格式的偏移量和总页数
                            PartRecords[SelRecordIndex].TotalPageCount = totalPartPageCount;
                            // Page numbering for the report's specimens starts again from 0 for
                            // each report.
                            PartRecords[SelRecordIndex].PageOffSet = 0;

                            //报告可以继续打印由试样组成的所有页
                            _IsPrintPartInReport = true;
                            // Switching into specimen mode only sets flags; the first specimen
                            // page is drawn on the next PrintPage call with _MemberPartIndex still
                            // 0.
                            e.HasMorePages = true;

                            //试样域打印格式offset要重载
                            PartRecords[SelRecordIndex].PageInPartOffSet = 0;

                            //试样计算页边距
                            if (PartRecords[SelRecordIndex].IsTransversePrint)
                                e.PageSettings.Landscape = true;  //设定纸张横向打印
                            else
                                e.PageSettings.Landscape = false;


                            // Leaves the switch with HasMorePages true, so the member index is not
                            // advanced while the specimens are still pending.
                            break;
                        }
                        else
                        {
                            if (_IsPrintPartInReport)
                            {
                                // One specimen has finished. For a report with two specimens the
                                // index goes 0 → 1 (print again) and then 1 → 2, which fails the
                                // check and falls through to the next report.
                                _MemberPartIndex++;
                                if (_MemberPartIndex < CurReportList[CurMemberIndex].PartCount)
                                {
                                    //试样域打印格式offset要重载
                                    PartRecords[SelRecordIndex].PageInPartOffSet = 0;
                                    e.HasMorePages = true;
                                    break;
                                }
                            }
                            //主键index++
                            if (CurMemberIndex < CurReportList.Count - 1)
                            {
                                //报告域打印格式offset要重载
                                ReportRecords[_selReportIndex].PageInReportOffSet = 0;
                                //计算页边距
                                if (ReportRecords[_selReportIndex].IsTransversePrint)
                                    e.PageSettings.Landscape = true;  //设定纸张横向打印
                                else
                                    e.PageSettings.Landscape = false;

                                // Moves to the next selected report and clears the specimen state
                                // so that report begins with its own pages. For the last report
                                // the else branch ends the job.
                                CurMemberIndex++;
                                //可以继续打印
                                e.HasMorePages = true;
                                // Both resets are needed, or the next report would start on its
                                // specimens at a stale position.
                                _MemberPartIndex = 0;
                                _IsPrintPartInReport = false;
                            }
                            else
                            {
                                // Reached after the last report and, if enabled, its last
                                // specimen.
                                e.HasMorePages = false;
                            }
                        }
                    }
                    break;
                case 1:
                    _totalPage++;
                    // Part mode has no nested members; each selected specimen is printed in turn,
                    // and the per-part offset is reset before the next one.
                    PartRecords[SelRecordIndex].Print(CurProject, CurPartList[CurMemberIndex], e);
                    if (e.HasMorePages)
                    {
                        break;
                    }
                    if (CurMemberIndex < CurPartList.Count - 1)
                    {
                        //试样域打印格式offset要重载
                        PartRecords[SelRecordIndex].PageInPartOffSet = 0;
                        // Advanced only after the current specimen has no more pages, so
                        // multi-page specimens finish before the next begins.
                        CurMemberIndex++;
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }
                    break;
                case 2:
                    // Batch mode follows the same sequence as report mode, but settings flag 0 of
                    // the batch format turns specimen pages on. The specimens' total pages are not
                    // recomputed here and come from BeginPrint.
                    _totalPage++;
                    if (_IsPrintPartInBatch)
                        PartRecords[SelRecordIndex].Print(CurProject, CurBatchList[CurMemberIndex].GetPart(_BHMemberPartIndex), e);
                    else
                        BatchRecords[SelBatchIndex].Print(CurProject, CurBatchList[CurMemberIndex], e);

                    //打印结束处理
                    if (!e.HasMorePages)
                    {
                        //本模块不需要重载
                        if (BatchRecords[_selBatchIndex].GetSetting(0) && !_IsPrintPartInBatch && CurBatchList[CurMemberIndex].PartCount > 0)
                        {
                            //报告可以继续打印
                            _IsPrintPartInBatch = true;
                            // As for reports, the first specimen page is drawn on the following
                            // call with _BHMemberPartIndex at 0.
                            e.HasMorePages = true;

                            //试样域打印格式offset要重载
                            PartRecords[SelRecordIndex].PageInPartOffSet = 0;

                            //试样计算页边距
                            if (PartRecords[SelRecordIndex].IsTransversePrint)
                                e.PageSettings.Landscape = true;  //设定纸张横向打印
                            else
                                e.PageSettings.Landscape = false;


                            break;
                        }
                        else
                        {
                            if (_IsPrintPartInBatch)
                            {
                                // Steps through the batch's specimens; once the index reaches
                                // PartCount, control falls through to the next batch.
                                _BHMemberPartIndex++;
                                if (_BHMemberPartIndex < CurBatchList[CurMemberIndex].PartCount)
                                {
                                    //试样域打印格式offset要重载
                                    PartRecords[SelRecordIndex].PageInPartOffSet = 0;
                                    e.HasMorePages = true;
                                    break;
                                }
                            }
                            //主键index++
                            if (CurMemberIndex < CurBatchList.Count - 1)
                            {                                
                                //批次域打印格式offset要重载
                                BatchRecords[_selBatchIndex].PageInBatchOffSet = 0;

                                //计算页边距
                                if (BatchRecords[_selBatchIndex].IsTransversePrint)
                                    e.PageSettings.Landscape = true;  //设定纸张横向打印
                                else
                                    e.PageSettings.Landscape = false;

                                // Next batch; the specimen index and flag are cleared so it starts
                                // with its own batch pages.
                                CurMemberIndex++;
                                //可以继续打印
                                e.HasMorePages = true;
                                _BHMemberPartIndex = 0;
                                _IsPrintPartInBatch = false;
                            }
                            else
                            {
                                e.HasMorePages = false;
                            }
                        } 
                    }
                    break;
            }
        }

        //打印前处理(初始化前要设置好打印机参数)
        void BeginPrint(Object sender, PrintEventArgs e)
        {
            // Runs before the first page of every print or preview run, so counters and the member
            // position start fresh each time even after an interrupted run.
            _totalPage = 0;
            _curPage = 0;
            CurMemberIndex = 0;
            int pagecount = 0;
            // With no project the lists are not rebuilt and the run is not cancelled; PrintPage
            // then draws nothing.
            if (CurProject == null)
                return;
            switch (SelMode)
            {
                case 0:
                    //计算纸张横竖向打印
                    if (ReportRecords[_selReportIndex].IsTransversePrint)
                        Document.DefaultPageSettings.Landscape = true;  //设定纸张横向打印
                    else
                        Document.DefaultPageSettings.Landscape = false;
                    // Clears the report format's page offset so page numbering starts from the
                    // first page of the first report.
                    ReportRecords[_selReportIndex].PageInReportOffSet = 0;
                    //把用于打印的试样送入List队列
                    CurReportList.Clear();
                    // Only reports with IsSelPrint set are queued, and each one adds its own page
                    // count. When settings flag 2 is on, it also adds the page counts of all its
                    // specimens.
                    for (int i = 0; i < CurProject.ReportCount; i++)
                    {
                        CReport curReport = CurProject.GetReport(i);
                        if (curReport.IsSelPrint)
                        {
                            CurReportList.Add(curReport);
                            //累加总页数
                            pagecount += ReportRecords[_selReportIndex].PrintTotalPages(curReport);
                            if (ReportRecords[_selReportIndex].GetSetting(2))
                            {
                                for (int j = 0; j < curReport.PartCount; j++)
                                {
                                    CPartData curPart = curReport.GetPart(j);
                                    pagecount += PartRecords[SelRecordIndex].PrintTotalPages(curPart);
                                }
                            }

                        }
                    }
                    // Every run starts on the first report's own pages, not on its specimens.
                    _IsPrintPartInReport = false;
                    _MemberPartIndex = 0;
                    // Cancelling when nothing is selected stops the run before any PrintPage call.
                    if (CurReportList.Count < 1)
                        e.Cancel = true;
                    break;
                case 1:
                    //计算纸张横竖向打印
                    if (PartRecords[SelRecordIndex].IsTransversePrint)
                        Document.DefaultPageSettings.Landscape = true;  //设定纸张横向打印
                    else
                        Document.DefaultPageSettings.Landscape = false;
                    PartRecords[SelRecordIndex].PageInPartOffSet = 0;
                    //把用于打印的试样送入List队列
                    CurPartList.Clear();
                    // Collects the selected specimens in project order and sums their page counts
                    // with the current part format.
                    for (int i = 0; i < CurProject.PartCount; i++)
                    {
                        CPartData curPart = CurProject.GetPartAt(i);
                        if (curPart.IsSelPrint)
                        {
                            CurPartList.Add(curPart);
                            //累加总页数
                            pagecount += PartRecords[SelRecordIndex].PrintTotalPages(curPart);
                        }
                    }
                    if (CurPartList.Count < 1)
                        e.Cancel = true;

                    // Gives the part format the run's total page count, and a starting offset of
                    // 0, for page numbering across all selected specimens.
                    PartRecords[SelRecordIndex].TotalPageCount = pagecount;
                    PartRecords[SelRecordIndex].PageOffSet = 0;
                    break;
                case 2:
                    //计算纸张横竖向打印
                    if (BatchRecords[0].IsTransversePrint)
                        Document.DefaultPageSettings.Landscape = true;  //设定纸张横向打印
                    else
                        Document.DefaultPageSettings.Landscape = false;
                    BatchRecords[SelBatchIndex].PageInBatchOffSet = 0;
                    //把用于打印的批次送入List队列
                    CurBatchList.Clear();
                    // Selected batches are queued like reports. When the batch format's flag 0 is
                    // on, each batch also adds the page counts of its specimens.
                    for (int i = 0; i < CurProject.BatchCount; i++)
                    {
                        CBatch curBatch = CurProject.GetBatch(i);
                        if (curBatch.IsSelPrint)
                        {
                            CurBatchList.Add(curBatch);
                            //累加总页数
                            pagecount += BatchRecords[_selBatchIndex].PrintTotalPages(curBatch);
                            if (BatchRecords[_selBatchIndex].GetSetting(0))
                            {
                                for (int j = 0; j < curBatch.PartCount; j++)
                                {
                                    CPartData curPart = curBatch.GetPart(j);
                                    pagecount += PartRecords[SelRecordIndex].PrintTotalPages(curPart);
                                }
                            }

                        }
                    }
                    _IsPrintPartInBatch = false;
                    _BHMemberPartIndex = 0;
                    // With no selected batch the run is cancelled before any page is requested.
                    if (CurBatchList.Count < 1)
                        e.Cancel = true;

                    // The part format receives the combined batch and specimen total, which
                    // PrintPage in batch mode uses as is.
                    PartRecords[SelRecordIndex].TotalPageCount = pagecount;
                    PartRecords[SelRecordIndex].PageOffSet = 0;

                    break;
                default:
                    return;
            }
            Document.DocumentName = pagecount.ToString();

        }

        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            // Lets the caller read TotalPage once the run is complete; the count includes pages
            // rendered for preview.
            UpdatePageCount();
            // Mono then hands CUPS landscape=True for a surface it already laid out landscape, and
            // CUPS turns every page after the first; the pages are drawn, so the flag can go.
            if (IsMono && !Document.PrintController.IsPreview)
                Document.DefaultPageSettings.Landscape = false;
        }

        //////////////////////////////////////////////////////////////////////////
        ///打印预览控制
        public void AttachPreviewControl(PrintPreviewControl control)
        {
            // Binding the control to Document makes its rendering run the same BeginPrint and
            // PrintPage handlers as real printing.
            PreviewControl = control;
            PreviewControl.Document = Document;
            IsAttachPreview = true;

        }

        public void DetachPreviewControl()
        {
            IsAttachPreview = false;
            // Clears the project as well, so any later render of the document draws nothing until
            // Attach is called again.
            CurProject = null;
        }

        //////////////////////////////////////////////////////////////////////////
        //开始打印按纽
        public void StartPrint()
        {
            // Runs the full BeginPrint, PrintPage and EndPrint sequence; the selected members and
            // mode must be set beforehand.
            Document.Print();
           
        }


        public void start()
        {
            // Shows the preview modally; the dialog renders through the same handlers, so the page
            // count updates here too.
            PreviewDlg.ShowDialog();
        }

        /// <summary>
        /// The project's IsSelPrint flags are read later, in BeginPrint, so changes made after
        /// attaching still affect the next run.
        /// </summary>
        public void Attach( CProject project)
        {
            CurProject = project;
        }

        //////////////////////////////////////////////////////////////////////////
        //struct operations...
        //sum of print style
        public int GetRecordCount()
        {
            // Number of specimen layouts, including the base format at index 0.
            return PartRecords.Count;
        }
        public PartPrintFormat GetRecordFormat(int nIndex)
        {
            // Any index outside 0 to Count−1 returns null instead of throwing; with an empty list
            // every index returns null.
            if (nIndex < 0 || nIndex > PartRecords.Count - 1)
                return null;
            return PartRecords[nIndex];
        }
        public int GetBatchFormatCount()
        {
            return BatchRecords.Count;
        }
        public BatchPrintFormat GetBatchFormat(int nIndex)
        {
            // With the single batch layout, only index 0 returns a format.
            if (nIndex < 0 || nIndex > BatchRecords.Count - 1)
                return null;
            return BatchRecords[nIndex];
        }
        public int GetReportFormatCount()
        {
            return ReportRecords.Count;
        }
        public ReportPrintFormat GetReportFormat(int nIndex)
        {
            if (nIndex < 0 || nIndex > ReportRecords.Count - 1)
                return null;
            return ReportRecords[nIndex];
        }
        /// <summary>
        /// Writes to a relative path, so the file lands in the process's current working directory.
        /// </summary>
        public void SaveFormatIndexToFile()                     //将当前的打印格式索引存盘
        {
            //写二进制文件
            FileStream fs = new FileStream("print.pr", FileMode.Create, FileAccess.Write);
            BinaryWriter writer = new BinaryWriter(fs);
            // The three indexes are written as 32-bit integers in the order batch, record, report;
            // ReadFormatIndexInFile must read them in the same order.
            writer.Write(_selBatchIndex);
            writer.Write(_selRecordIndex);
            writer.Write(_selReportIndex);
            writer.Flush();
            fs.Close();
            fs.Dispose();
        }

        public void ReadFormatIndexInFile()                     //将打印格式索引读出
        {
            // Opens the same relative path in read mode, which throws if no file has been written
            // there yet. Values are read in the order they were written.
            FileStream fs = new FileStream("print.pr", FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fs);
            _selBatchIndex = reader.ReadInt32();
            _selRecordIndex = reader.ReadInt32();
            _selReportIndex = reader.ReadInt32();
            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// Signature of UpdatePageCount: takes no arguments, so subscribers read TotalPage
        /// themselves.
        /// </summary>
        public delegate void UpdatePage();

    }
}
