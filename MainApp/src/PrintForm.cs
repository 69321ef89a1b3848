/*
 * The print page: the user chooses what to print (0 reports, 1 part record sheets, 2 batches),
 * ticks the members to print and picks a print layout and its options, then previews or prints
 * through PrintModule.Print. The chosen layouts and options are kept in the print configuration
 * file. Choosing a part record sheet layout tells the part page (myupdatepartfrom). The report
 * layouts are all rebound reports, not test report templates of
 * DataProcessControler.ReportTemplateFileStringIndex, so mycustom is not called.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataModule;
using PrintModule;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class PrintForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Receives a report template index; the owner assigns it.
        /// </summary>
        public delegate void MyCustom(int index);
        /// <summary>
        /// Receives the index of a part record sheet layout; it is called from Load with the saved
        /// index and again each time the user picks a record layout.
        /// </summary>
        public delegate void MyUpdatePartFrom(int index);
        /// <summary>
        /// Receives a view number and the member's row index; it is called on double-click after
        /// the print mode is mapped to a view.
        /// </summary>
        public delegate void ChangeView(int nViewIndex, int nIndex);
        public MyCustom mycustom;
        public MyUpdatePartFrom myupdatepartfrom;
        public ChangeView TabChangeView;

        /// <summary>
        /// Holds the selected layout per mode and the layout options, and it saves them to
        /// PrintConfig.json; it must be created before ModeSel is set, because ModeSel's handler
        /// writes MyPrint.SelMode.
        /// </summary>
        private Print MyPrint;
        private CProject MyPrj = null;
        /// <summary>
        /// Column 0 holds the tick and the handlers read it by index, so it must stay first; row i
        /// always shows member i of the current mode.
        /// </summary>
        private DataTable MemberTable = new DataTable();
        /// <summary>
        /// Set while the form itself fills or selects controls, so the change handlers don't write
        /// back to the project or the config file.
        /// </summary>
        private bool IsInit = false;

        public PrintForm()
        {
            InitializeComponent();
            MyPrint = new Print(Path.Combine(Application.StartupPath, "PrintConfig.json"));
            MyPrint.UpdatePageCount = UpdatePageCount;
            MemberTable.Columns.Add("选择", typeof(bool));
            MemberTable.Columns.Add("编号", typeof(string));
            MemberTable.Columns.Add("名称", typeof(string));
            MemberGrid.DataSource = MemberTable;
            IsInit = true;
            // Raises ModeSel_SelectedIndexChanged, which records mode 0 in MyPrint and then
            // returns because IsInit is set; the format list is filled explicitly on the next line
            // instead.
            ModeSel.SelectedIndex = 0;
            IsInit = false;
            UpdateFormatList();
        }

        private void PrintForm_Load(object sender, EventArgs e)
        {
            //构件界面按保存的记录单格式显示
            if (myupdatepartfrom != null)
                myupdatepartfrom(MyPrint.SelRecordIndex);
        }

        /// <summary>
        /// Until a project is attached, the grid stays empty, ticks are not written, and CanPrint
        /// returns false.
        /// </summary>
        public void Attach(CProject prj)
        {
            MyPrj = prj;
            MyPrint.Attach(prj);
        }

        public void Detach()
        {
            MyPrj = null;
            MyPrint.Attach(null);
        }

        /// <summary>
        /// 打开打印页：0 报告、1 构件、2 批量
        /// </summary>
        public void UpdatePrintSel(int mode)
        {
            // If the mode changes, the handler already refreshes the layouts and the grid; the
            // explicit refresh below covers a mode that is unchanged, where no event is raised.
            ModeSel.SelectedIndex = mode;
            UpdateGridControl();
        }

        #region 打印成员
        public void UpdateGridControl()
        {
            // Adding rows raises CellValueChanged, and this flag stops those events from being
            // written back as user ticks.
            IsInit = true;
            MemberTable.Rows.Clear();
            if (MyPrj != null)
            {
                switch (ModeSel.SelectedIndex)
                {
                    case 0:
                        for (int i = 0; i < MyPrj.ReportCount; i++)
                        {
                            CReport report = MyPrj.GetReport(i);
                            // An empty name falls back to a prefix and the ID, e.g. a report with
                            // ID "R3" and no name shows as "报告:R3".
                            MemberTable.Rows.Add(report.IsSelPrint, report.ReportID, string.IsNullOrEmpty(report.ReportName) ? "报告:" + report.ReportID : report.ReportName);
                        }
                        break;
                    case 1:
                        for (int i = 0; i < MyPrj.PartCount; i++)
                        {
                            CPartData part = MyPrj.GetPartAt(i);
                            MemberTable.Rows.Add(part.IsSelPrint, part.PartID, string.IsNullOrEmpty(part.PartName) ? "构件:" + part.PartID : part.PartName);
                        }
                        break;
                    case 2:
                        for (int i = 0; i < MyPrj.BatchCount; i++)
                        {
                            CBatch batch = MyPrj.GetBatch(i);
                            MemberTable.Rows.Add(batch.IsSelPrint, batch.ID, string.IsNullOrEmpty(batch.Name) ? "批量:" + batch.ID : batch.Name);
                        }
                        break;
                }
            }
            IsInit = false;
        }

        /// <summary>
        /// The grid row index is used directly as the project index, which holds only because
        /// UpdateGridControl adds members in project order; callers must have checked that MyPrj is
        /// not null.
        /// </summary>
        private void SetSelPrint(int index, bool sel)
        {
            switch (ModeSel.SelectedIndex)
            {
                case 0: MyPrj.GetReport(index).IsSelPrint = sel; break;
                case 1: MyPrj.GetPartAt(index).IsSelPrint = sel; break;
                case 2: MyPrj.GetBatch(index).IsSelPrint = sel; break;
            }
        }

        private void MemberGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to user edits of the tick column in real rows.
            if (IsInit || MyPrj == null || e.RowIndex < 0 || e.ColumnIndex != 0)
                return;
            // Reads the value from the bound table, which already holds the value committed by
            // CurrentCellDirtyStateChanged.
            SetSelPrint(e.RowIndex, Convert.ToBoolean(MemberTable.Rows[e.RowIndex][0]));
        }

        private void MemberGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox click at once, so CellValueChanged fires on the click itself and
            // not only when the user leaves the cell.
            if (MemberGrid.IsCurrentCellDirty)
                MemberGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void SelAll_CheckedChanged(object sender, EventArgs e)
        {
            if (MyPrj == null)
                return;
            for (int i = 0; i < MemberTable.Rows.Count; i++)
                SetSelPrint(i, SelAll.Checked);
            // Rebuilds the grid from the project so the tick column shows the new state; IsInit
            // prevents the rebuild from writing the ticks again.
            UpdateGridControl();
        }

        //双击跳到构件、批量、报告页
        private void MemberGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (MyPrj == null || e.RowIndex < 0 || TabChangeView == null)
                return;
            // Maps mode to view: a report (mode 0) goes to view 2, a part to 0, a batch to 1; e.g.
            // double-clicking part row 4 calls TabChangeView(0, 4).
            int[] views = { 2, 0, 1 };
            TabChangeView(views[ModeSel.SelectedIndex], e.RowIndex);
        }
        #endregion

        #region 打印格式
        private void ModeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelMode is set before the IsInit check, so MyPrint knows the mode even while the
            // constructor sets it.
            MyPrint.SelMode = ModeSel.SelectedIndex;
            if (IsInit)
                return;
            UpdateFormatList();
            UpdateGridControl();
        }

        private void UpdateFormatList()
        {
            // Saves IsInit and restores it instead of clearing it, so a caller that has already
            // set IsInit keeps it set.
            bool init = IsInit;
            IsInit = true;
            FormatSel.Items.Clear();
            switch (ModeSel.SelectedIndex)
            {
                case 0:
                    for (int i = 0; i < MyPrint.GetReportFormatCount(); i++)
                        FormatSel.Items.Add(MyPrint.GetReportFormat(i).Name);
                    // Restoring the saved layout raises FormatSel_SelectedIndexChanged, which
                    // IsInit ignores, so nothing is saved and the part page is not notified.
                    FormatSel.SelectedIndex = MyPrint.SelReportIndex;
                    break;
                case 1:
                    for (int i = 0; i < MyPrint.GetRecordCount(); i++)
                        FormatSel.Items.Add(MyPrint.GetRecordFormat(i).Name);
                    FormatSel.SelectedIndex = MyPrint.SelRecordIndex;
                    break;
                case 2:
                    for (int i = 0; i < MyPrint.GetBatchFormatCount(); i++)
                        FormatSel.Items.Add(MyPrint.GetBatchFormat(i).Name);
                    FormatSel.SelectedIndex = MyPrint.SelBatchIndex;
                    break;
            }
            IsInit = init;
            UpdateSettingList();
        }

        /// <summary>
        /// Returns dynamic because the three layout kinds are different types; they are used only
        /// through GetSettingCount, GetSettingString, GetSetting, WriteSetting and Note, bound at
        /// run time, and any other mode falls through to the batch layout.
        /// </summary>
        private dynamic CurrentFormat()
        {
            switch (ModeSel.SelectedIndex)
            {
                case 0: return MyPrint.GetReportFormat(MyPrint.SelReportIndex);
                case 1: return MyPrint.GetRecordFormat(MyPrint.SelRecordIndex);
                default: return MyPrint.GetBatchFormat(MyPrint.SelBatchIndex);
            }
        }

        private void UpdateSettingList()
        {
            bool init = IsInit;
            IsInit = true;
            SettingList.Items.Clear();
            dynamic format = CurrentFormat();
            for (int i = 0; i < format.GetSettingCount(); i++)
                SettingList.Items.Add((string)format.GetSettingString(i), (bool)format.GetSetting(i));
            FormatNote.Text = format.Note;
            IsInit = init;
        }

        private void FormatSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the list is being cleared and refilled.
            if (IsInit || FormatSel.SelectedIndex < 0)
                return;
            switch (ModeSel.SelectedIndex)
            {
                case 0:
                    MyPrint.SelReportIndex = FormatSel.SelectedIndex;
                    break;
                case 1:
                    MyPrint.SelRecordIndex = FormatSel.SelectedIndex;
                    if (myupdatepartfrom != null)
                        myupdatepartfrom(FormatSel.SelectedIndex);
                    break;
                case 2:
                    MyPrint.SelBatchIndex = FormatSel.SelectedIndex;
                    break;
            }
            // Every layout choice is saved at once, so the next start restores it.
            MyPrint.SavePrintConfig();
            UpdateSettingList();
        }

        private void SettingList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (IsInit)
                return;
            // ItemCheck fires before the item's state changes, so the new value comes from
            // e.NewValue; it is written to whichever layout is current for the mode.
            CurrentFormat().WriteSetting(e.Index, e.NewValue == CheckState.Checked);
            MyPrint.SavePrintConfig();
        }
        #endregion

        #region 预览、打印
        /// <summary>
        /// Called by MyPrint through its UpdatePageCount delegate; e.g. TotalPage 5 shows "共5页".
        /// </summary>
        private void UpdatePageCount()
        {
            labelPage.Text = string.Format("共{0}页", MyPrint.TotalPage);
        }

        /// <summary>
        /// Checks the tick column of the grid table, not the project; with no project it returns
        /// false without a message.
        /// </summary>
        private bool CanPrint()
        {
            if (MyPrj == null)
                return false;
            foreach (DataRow row in MemberTable.Rows)
                if (Convert.ToBoolean(row[0]))
                    return true;
            XtraMessageBox.Show("请勾选要打印的项目！", "打印");
            return false;
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            if (CanPrint())
                MyPrint.start();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (!CanPrint())
                return;
            // Stops before printing when no printer is installed.
            if (PrinterSettings.InstalledPrinters.Count <= 0)
            {
                MessageBox.Show("没找到打印机");
                return;
            }
            //预览后（Mono）文档的打印控制器仍是预览用的，打印前换回标准控制器
            MyPrint.Doc.PrintController = new StandardPrintController();
            MyPrint.StartPrint();
        }
        #endregion
    }
}
