/*
 * Exports to a file: the user picks the export format and the parts, batches and reports to
 * export, then a file name, and ExportFormat writes the file.
 */
using System;
using System.Windows.Forms;
using DataModule;
using VersionModule;

namespace MainApp
{
    public partial class ExportFileForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Lets the user pick an export format and the parts, batches and reports of a project to
        /// export, then writes them through the ExportFormat object. The constructor fills the
        /// format box from EF, and fills the three lists from the project in project order, all
        /// ticked. On 导出 a save dialog picks the file, and Export passes the ticked items, format
        /// index and path to EF before calling OutPut. A list position is also the project index,
        /// so the project's parts, batches and reports must keep their order while the form is
        /// open.
        /// </summary>
        private ExportFormat EF;
        private CProject MyPrj;

        public ExportFileForm(ExportFormat ef, CProject prj)
        {
            InitializeComponent();
            EF = ef;
            MyPrj = prj;
            for (int i = 0; i < EF.GetFormtCount(); i++)
                FormatSel.Items.Add(EF.GetFormatName(i));
            // Selects the first format, so EF must offer at least one; this index is what
            // FileFilter and FormatMark read.
            FormatSel.SelectedIndex = 0;
            for (int i = 0; i < prj.PartCount; i++)
                PartList.Items.Add(PartText(prj.GetPartAt(i)), true);
            for (int i = 0; i < prj.BatchCount; i++)
                BatchList.Items.Add(string.IsNullOrEmpty(prj.GetBatch(i).Name) ? "批量:" + prj.GetBatch(i).ID : prj.GetBatch(i).Name, true);
            for (int i = 0; i < prj.ReportCount; i++)
                ReportList.Items.Add(string.IsNullOrEmpty(prj.GetReport(i).ReportName) ? "报告:" + prj.GetReport(i).ReportID : prj.GetReport(i).ReportName, true);
        }

        /// <summary>
        /// An item with an empty name shows a prefix and its ID, so a nameless part with ID 7 reads
        /// 构件:7.
        /// </summary>
        private static string PartText(CPartData part)
        {
            return string.IsNullOrEmpty(part.PartName) ? "构件:" + part.PartID : part.PartName;
        }

        //格式对应的文件扩展名：回弹工程数据格式为旧版 .ela，数据库转换格式为工程文件 .elax（或 .bin），Excel 格式为 .xls，其余为文本
        private string FileFilter()
        {
            switch (FormatSel.SelectedIndex)
            {
                case 1: return "旧版本回弹仪数据文件|*.ela";
                case 4: return "回弹数据工程文件|*.elax|数据库临时文件|*.bin";
                case 9: return "Excel文件|*.xls";
                default: return "文本文件|*.txt";
            }
        }

        private void Export(string fileName)
        {
            EF.Init();
            EF.Attach(MyPrj);
            // A ticked list index is used directly as the project index: ticking rows 0 and 2 of
            // PartList adds GetPartAt(0) and GetPartAt(2).
            foreach (int i in PartList.CheckedIndices)
                EF.AddPart(MyPrj.GetPartAt(i));
            foreach (int i in BatchList.CheckedIndices)
                EF.AddBatch(MyPrj.GetBatch(i));
            foreach (int i in ReportList.CheckedIndices)
                EF.AddReport(MyPrj.GetReport(i));
            // The format, path and startup folder are set after the items and just before OutPut
            // writes the file.
            EF.FormatMark = FormatSel.SelectedIndex;
            EF.FilePathName = fileName;
            EF.StartupPath = Application.StartupPath;
            EF.OutPut();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = FileFilter();
            dlg.FileName = MyPrj.PrjName;
            dlg.RestoreDirectory = true;
            // Cancelling the save dialog leaves this form open with nothing written.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            Export(dlg.FileName);
            DialogResult = DialogResult.OK;
        }
    }
}
