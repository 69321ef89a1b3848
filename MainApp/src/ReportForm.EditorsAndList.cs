/*
 * Keeps a report's edit controls and its in-memory report object in step, and builds the grid rows
 * used to assign parts and batches to reports. Change handlers copy control text into numbered
 * string slots or typed properties of Report, and UpdateReportEditors writes the same slots back into the
 * controls. While UpdateReportEditors runs, IsInit is true, and every handler checks IsInit first, so loading a
 * report never writes back into it. The report tree (root node plus one child per report) and the
 * ReportList grid both list reports by position. Delete, print and double-click turn grid rows or
 * tree nodes into report indices through that shared order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Linq;

using DevExpress.XtraEditors;

using DataModule;
using DataProcessModule;
using PrintModule;

using DataBaseModule;
using VersionModule;
using DeviceModule;

using DevExpress.XtraGrid.Columns;



namespace MainApp
{
    /// <summary>
    /// 报告界面类
    /// </summary>
    public partial class ReportForm : Form
    {
        #region 输入类事件

        /// <summary>
        /// 列表填充方式1
        /// </summary>
        /// <param name="IsAllPart"></param>
        private void FillReportTableByPart(bool IsAllPart)
        {
            // Appends one row per project part to ReportTable, using the nine positional columns
            // that the other fillers also use. Nothing here clears the table first, so rows from
            // an earlier fill stay unless the caller removes them.
            int count = MyPrj.PartCount;
            for (int i = 0; i < count; i++)
            {
                CPartData part = MyPrj.GetPartAt(i);
                // Because & binds tighter than &&, this reads as !IsAllPart && (has a report &&
                // other report). With IsAllPart false, parts owned by another report are skipped,
                // and unassigned parts and this report's parts are listed. With IsAllPart true,
                // every part is listed.
                if (IsAllPart == false && string.IsNullOrEmpty(part.ReportID) == false & part.ReportID != Report.ReportID)
                {
                    //只需要本报告的，但是这个构件还没有报告，也可以选择
                }
                else
                {
                    DataRow row = ReportTable.NewRow();
                    int index = 0;
                    // The tick follows ownership by any report, so a part that belongs to another
                    // report is shown ticked too. Column 7 is what marks that case.
                    if (string.IsNullOrEmpty(part.ReportID) == false)
                        row[index] = true;
                    else
                        row[index] = false;
                    index++;
                    row[index] = part.PartID;
                    index++;
                    // Unnamed parts fall back to a prefix plus the ID, e.g. PartID 7 gives "构件:7".
                    if (string.IsNullOrEmpty(part.PartName))
                        row[index] = "构件:" + part.PartID;
                    else
                        row[index] = part.PartName;
                    index++;
                    row[index] = "构件";
                    index++;
                    // D2 pads to two digits: 5 areas gives "05", and 12 gives "12".
                    row[index] = part.AreaCount.ToString("D2");
                    index++;
                    // Under spec GB50204-2015 the conclusion column gets sorting details instead
                    // of PartConclusion. Only this report's parts get them, and other parts keep
                    // the fixed text.
                    if (MyPrj.GetMySpec().ID == "GB50204-2015")
                    {
                        string nstr = "非本报告的构件";
                        if (part.ReportID == Report.ReportID)
                        {
                            double minmrm = part.MinAreaRm();
                            int minindex = part.MinAreaIndex();
                            int order = Report.GetPartOrder(part);
                            // The format ##.# drops a leading zero and rounds to one decimal:
                            // 23.46 gives "23.5", and 0.4 gives ".4".
                            nstr = string.Format("构件排序【{0}】，最小修正后Rm【{1:##.#}】对应测区【{2}】", order, minmrm, minindex);
                        }
                        row[index] = nstr;
                    }
                    else
                    {
                        row[index] = part.PartConclusion;
                    }
                    index++;
                    // A backslash stands in for a missing test time, the same placeholder used in
                    // the other fillers and in the report list.
                    if (part.TestTime.HasValue)
                        row[index] = part.TestTime.Value.ToShortDateString();
                    else
                        row[index] = "\\";
                    index++;
                    // Column 7 is "1" only when the part belongs to a different report. Unassigned
                    // parts and this report's parts get null.
                    if (part.ReportID != Report.ReportID && string.IsNullOrEmpty(part.ReportID) == false)
                        row[index] = "1";
                    else
                        row[index] = null;
                    index++;
                    //添加备用列：构件排序
                    if (MyPrj.GetMySpec().ID == "GB50204-2015")
                        row[index] = Report.GetPartOrder(part);
                    else
                        row[index] = 0;

                    ReportTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 列表填充方式2
        /// </summary>
        /// <param name="IsAll"></param>
        private void FillReportTableByBatch(bool IsAll)
        {
            // Builds batch rows in the same nine-column layout as the part rows, with the same
            // ownership filter applied to batch.ReportID.
            int count = MyPrj.BatchCount;
            for (int i = 0; i < count; i++)
            {
                CBatch batch = MyPrj.GetBatch(i);
                if (IsAll == false && string.IsNullOrEmpty(batch.ReportID) == false & batch.ReportID != Report.ReportID)
                {
                    //只需要本报告的，但是这个批次还没有报告，也可以选择
                }
                else
                {
                    DataRow row = ReportTable.NewRow();
                    int index = 0;
                    if (string.IsNullOrEmpty(batch.ReportID) == false)
                        row[index] = true;
                    else
                        row[index] = false;
                    index++;
                    row[index] = batch.ID;
                    index++;
                    if (string.IsNullOrEmpty(batch.Name))
                        row[index] = "批量:" + batch.ID;
                    else
                        row[index] = batch.Name;
                    index++;
                    row[index] = "批量";
                    index++;
                    row[index] = batch.AreaCount.ToString("D2");
                    index++;
                    // Under GB50204-2015 a batch row shows a fixed pointer to the batch conclusion
                    // instead of CalConclusion.
                    if (MyPrj.GetMySpec().ID == "GB50204-2015")
                    {
                        row[index] = "请参照批量结论！";
                    }
                    else
                    {
                        row[index] = batch.CalConclusion;
                    }
                    index++;
                    if (batch.TestTime.HasValue)
                        row[index] = batch.TestTime.Value.ToShortDateString();
                    else
                        row[index] = "\\";
                    index++;
                    if (batch.ReportID != Report.ReportID && string.IsNullOrEmpty(batch.ReportID) == false)
                        row[index] = "1";
                    else
                        row[index] = null;
                    index++;
                    //添加备用列：构件排序
                    row[index] = -1;

                    ReportTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 填充
        /// </summary>
        private void FillReportTable()
        {
            //包括构件和批量
            //先构件
            int count = Report.PartCount;
            // Lists only what the current report holds, with every row ticked and column 7 always
            // null. Parts come first, then batches, so part rows always come before batch rows.
            for (int i = 0; i < count; i++)
            {
                CPartData part = Report.GetPart(i);
                // A part in Report's list whose ReportID no longer matches this report is left out
                // of the table.
                if (part.ReportID != Report.ReportID)
                {
                    //不是这个报告的，忽略
                }
                else
                {
                    DataRow row = ReportTable.NewRow();
                    int index = 0;
                    row[index] = true;
                    index++;
                    row[index] = part.PartID;
                    index++;
                    if (string.IsNullOrEmpty(part.PartName))
                        row[index] = "构件:" + part.PartID;
                    else
                        row[index] = part.PartName;
                    index++;
                    row[index] = "构件";
                    index++;
                    row[index] = part.AreaCount.ToString("D2");
                    index++;
                    // The outer check already guarantees part.ReportID == Report.ReportID here, so
                    // the details text is always used in this branch.
                    if (MyPrj.GetMySpec().ID == "GB50204-2015")
                    {
                        string name = "非本报告的构件";
                        if (part.ReportID == Report.ReportID)
                        {
                            //这是这个构件的构件号，还可以排序一下
                            double minmrm = part.MinAreaRm();
                            int minindex = part.MinAreaIndex();
                            int order = Report.GetPartOrder(part);
                            name = string.Format("构件排序【{0}】，最小修正后Rm【{1:##.#}】对应测区【{2}】", order, minmrm, minindex);
                        }
                        row[index] = name;
                    }
                    else
                    {
                        row[index] = part.PartConclusion;
                    }
                    index++;
                    if (part.TestTime.HasValue)
                        row[index] = part.TestTime.Value.ToShortDateString();
                    else
                        row[index] = "\\";
                    index++;
                    row[index] = null;
                    index++;
                    //添加备用列：构件排序
                    if (MyPrj.GetMySpec().ID == "GB50204-2015")
                        row[index] = Report.GetPartOrder(part);
                    else
                        row[index] = 0;
                    ReportTable.Rows.Add(row);
                }
            }

            //再批量
            int count2 = Report.BatchCount;
            // Unlike parts, batches taken from Report are listed without a ReportID check.
            for (int i = 0; i < count2; i++)
            {
                CBatch batch = Report.GetBatch(i);
                DataRow row = ReportTable.NewRow();
                int index = 0;
                row[index] = true;
                index++;
                row[index] = batch.ID;
                index++;
                if (string.IsNullOrEmpty(batch.Name))
                    row[index] = "批量:" + batch.ID;
                else
                    row[index] = batch.Name;
                index++;
                row[index] = "批量";
                index++;
                row[index] = batch.AreaCount.ToString("D2");
                index++;
                if (MyPrj.GetMySpec().ID == "GB50204-2015")
                {
                    row[index] = "请参照批量结论！";
                }
                else
                {
                    row[index] = batch.CalConclusion;
                }

                index++;
                if (batch.TestTime.HasValue)
                    row[index] = batch.TestTime.Value.ToShortDateString();
                else
                    row[index] = "\\";
                index++;
                row[index] = null;
                index++;
                //添加备用列：构件排序
                row[index] = -1;
                ReportTable.Rows.Add(row);
            }
        }

        private void More_TestMark_TextChanged(object sender, EventArgs e)
        {
            // Test mark goes to slot 3. Empty text is stored as null, both in the control and in
            // the report, so blank fields are never kept as empty strings.
            if (Report == null || IsInit == true) return;
            //试验标记
            if (string.IsNullOrEmpty(More_TestMark.Text))
            {
                More_TestMark.Text = null;
                Report.SetString(3, null);
            }
            else
            {
                Report.SetString(3, More_TestMark.Text);
            }
        }

        private void More_Mark_TextChanged(object sender, EventArgs e)
        {
            // Test location goes to slot 4, with the same empty-to-null rule as the test mark.
            if (Report == null || IsInit == true) return;
            //测试部位
            if (string.IsNullOrEmpty(More_Mark.Text))
            {
                More_Mark.Text = null;
                Report.SetString(4, null);
            }
            else
            {
                Report.SetString(4, More_Mark.Text);
            }
        }

        private void PersonChanged(object sender, EventArgs e)
        {
            // One handler serves the person combos and several other combos. The target is chosen
            // by the control's Name, so a renamed control falls into default and its edits are
            // dropped.
            if (Report == null || IsInit == true) return;
            string sValue = ((ComboBoxEdit)sender).Text;
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = null;
                ((ComboBoxEdit)sender).Text = null;
            }
            switch (((ComboBoxEdit)sender).Name)
            {
                #region 人员

                // Each person entry stores the chosen name with BaseUnitTable.GetPersonOtherInfo
                // appended. If the text was cleared, sValue is null, and C# concatenation treats
                // null as empty, so only the appended info is stored.
                case "Per_ZJ1":
                    sValue += BaseUnitTable.GetPersonOtherInfo(sValue);
                    Report.SetTestPerson(CReport.TestPerson.Crer1, sValue);
                    // The certificate box is refilled from what the report now holds, not typed by
                    // hand. That keeps Per_Cer1 in step with the stored person string.
                    Per_Cer1.Text = Report.GetTestPersonID(CReport.TestPerson.Crer1);
                    break;
                case "Per_ZJ2":
                    sValue += BaseUnitTable.GetPersonOtherInfo(sValue);
                    Report.SetTestPerson(CReport.TestPerson.Crer2, sValue);
                    // Per_Cer2 is refreshed from the report in the same way as Per_Cer1.
                    Per_Cer2.Text = Report.GetTestPersonID(CReport.TestPerson.Crer2);
                    break;
                case "Per_ZhuGuan":
                    sValue += BaseUnitTable.GetPersonOtherInfo(sValue);
                    Report.SetTestPerson(CReport.TestPerson.ZhuGuan, sValue);
                    break;
                case "Per_ShenHe":
                    sValue += BaseUnitTable.GetPersonOtherInfo(sValue);
                    Report.SetTestPerson(CReport.TestPerson.ShenHe, sValue);
                    break;
                case "Per_QianFa":
                    sValue += BaseUnitTable.GetPersonOtherInfo(sValue);
                    Report.SetTestPerson(CReport.TestPerson.QianFa, sValue);
                    break;
                case "Per_PiZhun":
                    sValue += BaseUnitTable.GetPersonOtherInfo(sValue);
                    Report.SetTestPerson(CReport.TestPerson.PiZhun, sValue);
                    break;
                #endregion

                #region 更多

                // The non-person combos write fixed slot numbers. Each must equal the slot that
                // UpdateReportEditors reads back into the same control, or an edited value reloads into a
                // different field.
                case "More_ConcreteType":
                    Report.SetString(11, sValue);
                    break;
                case "More_ConcreteFac":
                    Report.SetString(12, sValue);
                    break;
                case "Basic_UnitName":
                    Report.SetString(24, sValue);
                    break;
                case "Basic_StrPart":
                    Report.SetString(0, sValue);
                    break;
                case "More_DesignClass":
                    Report.SetString(26, sValue);
                    break;
                case "More_YSFS":
                    Report.SetString(27, sValue);
                    break;
                case "Sample_Per":
                    Report.SetString(32, sValue);
                    break;
                #endregion
                default:
                    break;
            }
        }
        private void Sample_Changed(object sender, EventArgs e)
        {
            // Sampling text boxes map to slots 28 to 30. Sample_Add keeps slot 30 even though
            // UpdateReportEditors relabels it by spec.
            if (Report == null || IsInit == true) return;
            string sValue = ((TextEdit)sender).Text;
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = null;
                ((TextEdit)sender).Text = null;
            }
            switch (((TextEdit)sender).Name)
            {
                case "Sample_JS":
                    Report.SetString(28, sValue);
                    break;
                case "Sample_Num":
                    Report.SetString(29, sValue);
                    break;
                case "Sample_Add":
                    Report.SetString(30, sValue);
                    break;
                default:
                    break;
            }
        }
        private void Custom_DefineChanged(object sender, EventArgs e)
        {
            // The five custom fields map in order to slots 33 to 37, which UpdateReportEditors reads back at
            // the end.
            if (Report == null || IsInit == true) return;
            string sValue = ((TextEdit)sender).Text;
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = null;
                ((TextEdit)sender).Text = null;
            }
            switch (((TextEdit)sender).Name)
            {
                case "Custom_Define1":
                    Report.SetString(33, sValue);
                    break;
                case "Custom_Define2":
                    Report.SetString(34, sValue);
                    break;
                case "Custom_Define3":
                    Report.SetString(35, sValue);
                    break;
                case "Custom_Define4":
                    Report.SetString(36, sValue);
                    break;
                case "Custom_Define5":
                    Report.SetString(37, sValue);
                    break;
                default:
                    break;
            }
        }
        private void DevTextChanged(object sender, EventArgs e)
        {
            //记录当前文本
            if (Report == null || IsInit == true) return;
            // Shared handler for the device, test and basic text boxes. Slot numbers are not in
            // control order: for example Dev_Sta uses 17 and Dev_Date uses 18, while Dev_Cer sits
            // at 23.
            string sValue = ((TextEdit)sender).Text;
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = null;
                ((TextEdit)sender).Text = null;
            }
            switch (((TextEdit)sender).Name)
            {
                case "Dev_Type":
                    Report.SetString(15, sValue);
                    break;
                case "Dev_Fac":
                    Report.SetString(16, sValue);
                    break;
                case "Dev_Val":
                    Report.SetString(19, sValue);
                    break;
                case "Dev_LD1":
                    Report.SetString(20, sValue);
                    break;
                case "Dev_Cer":
                    Report.SetString(23, sValue);
                    break;
                case "Dev_Sta":
                    Report.SetString(17, sValue);
                    break;
                case "Dev_Rul":
                    Report.SetString(22, sValue);
                    break;
                case "Dev_Date":
                    Report.SetString(18, sValue);
                    break;
                case "Dev_LD2":
                    Report.SetString(21, sValue);
                    break;

                // The test fields use slots 6 to 10, but Test_Add takes 9 and Test_Desc takes 10.
                case "Test_Env":
                    Report.SetString(6, sValue);
                    break;
                case "Test_Reason":
                    Report.SetString(7, sValue);
                    break;
                case "Test_Type":
                    Report.SetString(8, sValue);
                    break;
                case "Test_Desc":
                    Report.SetString(10, sValue);
                    break;
                case "Test_Add":
                    Report.SetString(9, sValue);
                    break;

                // The basic fields take slots 2 and 1, next to Basic_StrPart at slot 0, which is
                // handled in PersonChanged.
                case "Basic_Val":
                    Report.SetString(2, sValue);
                    break;
                case "Basic_StrType":
                    Report.SetString(1, sValue);
                    break;

                default:
                    break;
            }
        }
        private void Dev_SN_TextChanged(object sender, EventArgs e)
        {
            // Device serial number goes to slot 14, with the same empty-to-null rule.
            if (Report == null || IsInit == true) return;
            if (string.IsNullOrEmpty(Dev_SN.Text))
            {
                Dev_SN.Text = null;
                Report.SetString(14, null);
            }
            else
            {
                Report.SetString(14, Dev_SN.Text);
            }
        }

        private void Basic_ReportSN_TextChanged(object sender, EventArgs e)
        {
            // Also needs a selected tree node, because the node caption is renamed along with the
            // report.
            if (Report == null || IsInit == true || advTree.SelectedNode == null) return;
            string sValue = ((TextEdit)sender).Text;
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = null;
                ((TextEdit)sender).Text = null;

                // Clearing the name reverts the node caption to "报告:" plus the report ID, the same
                // fallback UpdateReportList uses for unnamed reports.
                Report.ReportName = sValue;
                advTree.SelectedNode.Text = "报告:" + Report.ReportID;
            }
            else
            {
                advTree.SelectedNode.Text = sValue;
                Report.ReportName = sValue;
            }

        }
        private void TimeChanged(object sender, EventArgs e)
        {
            // Report and sign dates are stored as typed DateTime properties. The other three date
            // boxes are stored as text in slots 13, 25 and 31.
            if (Report == null || IsInit == true) return;
            string sValue = ((DateEdit)sender).Text;
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = null;
                ((DateEdit)sender).Text = null;
            }
            switch (((DateEdit)sender).Name)
            {
                case "Basic_ReportDate":
                    if (sValue != null)
                        Report.ReportDate = ((DateEdit)sender).DateTime;
                    else
                        Report.ReportDate = null;
                    break;
                case "Basic_QianFaDate":
                    if (sValue != null)
                        Report.SignDate = ((DateEdit)sender).DateTime;
                    else
                        Report.SignDate = null;
                    break;

                case "Test_Date":
                    if (sValue != null)
                        sValue = ((DateEdit)sender).DateTime.ToString("yyyy年M月d日");
                    Report.SetString(13, sValue);
                    break;
                case "Test_PourDate":
                    if (sValue != null)
                        sValue = ((DateEdit)sender).DateTime.ToString("yyyy年M月d日");
                    Report.SetString(25, sValue);
                    break;
                case "Sample_Date":
                    if (sValue != null)
                        sValue = ((DateEdit)sender).DateTime.ToString("yyyy年M月d日");
                    Report.SetString(31, sValue);
                    break;

                default:
                    break;
            }
        }
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            //复制当前报告的全部设置
            if (Report == null || MyPrj == null) return;
            //除了最后一行，其他可以复制
            int selIndex = GetSelectTreeIndex();
            // Copying is refused when the selected tree index equals ReportCount - 1. For example,
            // with 4 reports, index 3 is refused.
            int index = MyPrj.ReportCount - 1;//最后一个index
            if (selIndex == index) return;
            // The dialog receives both the current report and the project. The confirmation
            // message appears only when the dialog returns OK.
            CopyReportInfoForm crf = new CopyReportInfoForm(Report, MyPrj);
            if (crf.ShowDialog() == DialogResult.OK)
            {
                XtraMessageBox.Show("复制完成！");
            }
        }
        #endregion

        #region 更新类

        /// <summary>
        /// 更新指定报告界面
        /// </summary>
        private void UpdateReportEditors()
        {
            // Loads every stored field into the control that writes it. IsInit is set for the
            // whole load so that each Text assignment's change handler returns without writing
            // back.
            if (MyPrj == null || Report == null) return;
            IsInit = true;

            // The report count label shows the project's total number of reports, not the number
            // selected.
            ReportNum.Text = this.MyPrj.ReportCount.ToString();

            Basic_ReportSN.Text = Report.ReportName;
            Basic_Val.Text = Report.GetString(2);
            // A missing date clears the editor's text instead of setting a default DateTime.
            if (Report.ReportDate.HasValue == false)
                Basic_ReportDate.Text = null;
            else
                Basic_ReportDate.DateTime = Report.ReportDate.Value;
            if (Report.SignDate.HasValue == false)
                Basic_QianFaDate.Text = null;
            else
                Basic_QianFaDate.DateTime = Report.SignDate.Value;
            Basic_StrType.Text = Report.GetString(1);
            Basic_StrPart.Text = Report.GetString(0);
            Basic_UnitName.Text = Report.GetString(24);
            More_ConcreteType.Text = Report.GetString(11);
            More_ConcreteFac.Text = Report.GetString(12);
            More_Mark.Text = Report.GetString(4);
            More_TestMark.Text = Report.GetString(3);
            More_DesignClass.Text = Report.GetString(26);
            More_YSFS.Text = Report.GetString(27);


            Test_Date.Text = Report.GetString(13);
            Test_Env.Text = Report.GetString(6);
            Test_Reason.Text = Report.GetString(7);
            Test_Type.Text = Report.GetString(8);
            Test_Add.Text = Report.GetString(9);
            Test_Desc.Text = Report.GetString(10);
            Test_PourDate.Text = Report.GetString(25);

            // Person combos show the full stored string, while the certificate boxes show the ID
            // part from GetTestPersonID.
            Per_ZJ1.Text = Report.GetTestPerson(CReport.TestPerson.Crer1);
            Per_Cer1.Text = Report.GetTestPersonID(CReport.TestPerson.Crer1);
            Per_ZJ2.Text = Report.GetTestPerson(CReport.TestPerson.Crer2);
            Per_Cer2.Text = Report.GetTestPersonID(CReport.TestPerson.Crer2);
            Per_ZhuGuan.Text = Report.GetTestPerson(CReport.TestPerson.ZhuGuan);
            Per_ShenHe.Text = Report.GetTestPerson(CReport.TestPerson.ShenHe);
            Per_QianFa.Text = Report.GetTestPerson(CReport.TestPerson.QianFa);
            Per_PiZhun.Text = Report.GetTestPerson(CReport.TestPerson.PiZhun);

            Dev_SN.Text = Report.GetString(14);
            Dev_Cer.Text = Report.GetString(23);
            Dev_Type.Text = Report.GetString(15);
            Dev_Sta.Text = Report.GetString(17);
            Dev_Fac.Text = Report.GetString(16);
            Dev_Rul.Text = Report.GetString(22);
            Dev_Val.Text = Report.GetString(19);
            Dev_Date.Text = Report.GetString(18);
            Dev_LD1.Text = Report.GetString(20);
            Dev_LD2.Text = Report.GetString(21);

            Sample_JS.Text = Report.GetString(28);
            Sample_Num.Text = Report.GetString(29);
            Sample_Date.Text = Report.GetString(31);
            Sample_Per.Text = Report.GetString(32);

            // The label over Sample_Add depends on the spec, but the value always comes from slot
            // 30.
            if (MyPrj.GetMySpec().ID == "GB50204-2015")
            {
                layoutControlItem36.Text = "芯样强度:";
            }
            else
            {
                layoutControlItem36.Text = "抽样地点:";
            }
            Sample_Add.Text = Report.GetString(30);
            IsInit = false;

            Custom_Define1.Text = Report.GetString(33);
            Custom_Define2.Text = Report.GetString(34);
            Custom_Define3.Text = Report.GetString(35);
            Custom_Define4.Text = Report.GetString(36);
            Custom_Define5.Text = Report.GetString(37);
        }

        #endregion

        #region 报告管理类

        public void NewReport()
        {
            // Without a project this is a no-op. Otherwise an empty CReport is added, then the
            // tree, the report list and the detail fields are refreshed in that order.
            if (MyPrj != null)
            {
                CReport report = new CReport();
                MyPrj.AddReport(report);
                UpdateTree();
                UpdateReportList();
                UpdateReportEditors();
            }
        }

        public void DelReport()
        {
            if (MyPrj == null || MyPrj.ReportCount < 1) return;
            // Nothing is deleted unless the user answers Yes.
            if (XtraMessageBox.Show("请确认是否删除报告？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // Indices arrive in descending order. Removing the highest one first keeps the lower
            // indices valid: with reports 1 and 3 selected, 3 is removed and then 1.
            List<int> indexs = GetSelectReportsIndex();

            if (indexs.Count > 0)
            {
                foreach (int i in indexs)
                {
                    MyPrj.DelReport(i);
                    // Child nodes of the root mirror the project's reports by position, so the
                    // same index removes the matching node.
                    advTree.Nodes[0].Nodes.RemoveAt(i);
                    ///当没有报告时
                    if (this.advTree.Nodes[0].Nodes.Count > 0)
                        advTree.Nodes[0].Text = string.Format("检测报告({0}个报告)", MyPrj.ReportCount);
                    else
                    {
                        // With no reports left, the root loses its count and is collapsed.
                        advTree.Nodes[0].Text = "检测报告";
                        advTree.Nodes[0].Expanded = false;
                    }
                }
                // The list grid is rebuilt once, after all deletions.
                UpdateReportList();
            }
            if (MyPrj.ReportCount < 1)
            {
                // Once the project has no reports, menu group 1 is disabled through updateMenu.
                updateMenu(1, false);
            }
        }
        private List<int> GetSelectReportsIndex()
        {
            List<int> indexs = new List<int>();
            // Index 0 is the root node. In that case the selection comes from the ReportList grid
            // rows, whose row handles equal report indices because rows are added in report order
            // and sorting is off.
            int currentIndex = advTree.SelectedIndex;
            if (currentIndex == 0)
            {
                indexs = this.gridView2.GetSelectedRows().ToList<int>();
            }
            else
            {
                // With a report node selected, the Index of each selected node (Ctrl or Shift
                // multi-select) is taken as a report index.
                int count = advTree.SelectedNodes.Count;//建立规则集合（记住ctrl+shift多点选择）
                for (int i = 0; i < count; i++)
                {
                    int index = advTree.SelectedNodes[i].Index;
                    indexs.Add(index);
                }
            }
            // Sorted and then reversed, so callers get indices highest first, which DelReport
            // depends on.
            indexs.Sort();
            indexs.Reverse();
            return indexs;
        }
        #endregion

        #region ReportList
        private void InitReportList()
        {
            // The grid is read-only, multi-select and unsortable. Disabling sorting keeps each row
            // handle equal to its report index, which GetSelectReportsIndex and the double-click
            // handler rely on.
            ReportList.UseEmbeddedNavigator = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView2.OptionsBehavior.Editable = false;
            gridView2.OptionsSelection.MultiSelect = true;
            gridView2.OptionsCustomization.AllowSort = false;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView2.DoubleClick += new EventHandler(gridView2_DoubleClick);
            gridView2.MouseDown += new MouseEventHandler(gridView2_MouseDown);

            ReportListTable = new DataTable();
            // Six string columns fd1 to fd6 are filled by position in UpdateReportList: ID, name,
            // part count, batch count, report date and sign date.
            for (int i = 0; i < 6; i++)
            {
                string columnname = string.Format("fd{0}", i + 1);
                ReportListTable.Columns.Add(new DataColumn(columnname, typeof(string)));
            }
            ReportList.DataSource = ReportListTable;
            gridView2.UpdateCurrentRow();
        }

        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu opens only on a right-click over a row, not over headers or empty
            // space.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView2.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right && info.InRow)
            {
                popupMenu2.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            // The EventArgs is cast to MouseEventArgs to get the click position and button.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView2.CalcHitInfo(new Point(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y));
            if (info.InRow && ((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                int rowHandle = gridView2.FocusedRowHandle;
                UpdateShow(false);
                // Tree index 0 is the root, so grid row n maps to tree index n + 1. For example,
                // row 0 selects the first report node.
                advTree.SelectedIndex = rowHandle + 1;
            }
        }

        private void UpdateReportList()
        {
            // The list is always rebuilt from scratch, so it reflects the project's current
            // reports in order.
            if (ReportListTable != null)
                ReportListTable.Rows.Clear();

            if (MyPrj == null) return;
            int count = MyPrj.ReportCount;
            for (int i = 0; i < count; i++)
            {
                CReport report = MyPrj.GetReport(i);
                DataRow row = ReportListTable.NewRow();
                int index = 0;
                row[index] = report.ReportID;
                index++;
                // Unnamed reports get the same "报告:" plus ID caption used for their tree nodes.
                if (string.IsNullOrEmpty(report.ReportName))
                    row[index] = "报告:" + report.ReportID;
                else
                    row[index] = report.ReportName;
                index++;
                row[index] = report.PartCount.ToString();
                index++;
                row[index] = report.BatchCount.ToString();
                index++;
                // Missing report or sign dates show a backslash, matching the placeholder used in
                // the part and batch rows.
                if (report.ReportDate.HasValue)
                    row[index] = report.ReportDate.Value.ToShortDateString();
                else
                    row[index] = "\\";
                index++;
                if (report.SignDate.HasValue == false)
                    row[index] = "\\";
                else
                    row[index] = report.SignDate.Value.ToShortDateString();

                ReportListTable.Rows.Add(row);
            }
        }

        #endregion

        #region 右键菜单和工具栏

        private void barPrintItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MyPrj == null || MyPrj.ReportCount < 1) return;

            // With no installed printer the user is told so, and the tab does not change.
            if (PrinterSettings.InstalledPrinters.Count <= 0)
            {
                MessageBox.Show("没找到打印机");
                return;
            }
            else
            {
                List<int> indexs = GetSelectReportsIndex();
                if (indexs.Count > 0)
                {
                    //清除所有选取，设置选取
                    MyPrj.SetReportsSel(false);
                    foreach (int index in indexs)
                    {
                        CReport report = MyPrj.GetReport(index);
                        report.IsSelPrint = true;
                    }
                }
            }
            // Reached whenever a printer exists, even if no report was selected.
            TabChangeView(3, 0);
        }

        private void barAddReportItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NewReport();
        }

        private void barDelReportItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DelReport();
        }

        private void panelBottom_MouseDown(object sender, MouseEventArgs e)
        {
            if (MyPrj == null || Report == null) return;
            if (e.Button == MouseButtons.Right)
            {
                // The context menu is suppressed when the root node, named "Project", is selected.
                if (advTree.SelectedNode.Name == "Project")
                {
                    return;
                }
                else//报告
                {
                    popupMenu2.ShowPopup(System.Windows.Forms.Control.MousePosition);
                }
            }
        }

        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Unlike the bottom panel, the top panel shows the menu whatever tree node is
            // selected.
            if (MyPrj == null || Report == null) return;
            if (e.Button == MouseButtons.Right)
            {
                popupMenu2.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }
        #endregion

        #region 报告列表全选

        private void UpdateShowSelAll()
        {
            // Select-all is shown only when a report node is selected (index above 0) and either
            // part or batch listing is on.
            int index = advTree.SelectedIndex;
            if (index > 0 && (Bar_SelPart.Checked || Bar_SelBatch.Checked))
                SelAll.Visible = true;
            else
                SelAll.Visible = false;
        }

        private void SelAll_CheckedChanged(object sender, EventArgs e)
        {
            if (Bar_SelPart.Checked == false && Bar_SelBatch.Checked == false) return;
            // IsInit stays set during the bulk change, so handlers that check it ignore the cell
            // edits made here.
            this.IsInit = true;
            if (SelAll.Checked)
            {
                for (int i = 0; i < ReportTable.Rows.Count; i++)
                {
                    // Column 0 is the tick and column 1 the part or batch ID used to look the item
                    // up in the project.
                    ReportTable.Rows[i][0] = true;

                    if (Bar_SelPart.Checked)
                    {
                        string partId = ReportTable.Rows[i][1].ToString();
                        CPartData part = MyPrj.GetPartAt(partId);
                        // Only unassigned items are added. Parts or batches owned by another
                        // report are ticked but stay with their report.
                        if (string.IsNullOrEmpty(part.ReportID))
                            Report.AddPart(part);
                    }
                    else
                    {
                        string btachId = ReportTable.Rows[i][1].ToString();
                        CBatch batch = MyPrj.GetBatch(btachId);
                        if (string.IsNullOrEmpty(batch.ReportID))
                            Report.AddBatch(batch);
                    }
                }
            }
            else
            {
                for (int i = 0; i < ReportTable.Rows.Count; i++)
                {
                    ReportTable.Rows[i][0] = false;
                    if (Bar_SelPart.Checked)
                    {
                        string partId = ReportTable.Rows[i][1].ToString();
                        CPartData part = MyPrj.GetPartAt(partId);
                        // Unticking removes every listed part that has any report ID.
                        if (string.IsNullOrEmpty(part.ReportID) == false)
                            Report.DelPart(part);
                    }
                    else
                    {
                        string btachId = ReportTable.Rows[i][1].ToString();
                        CBatch batch = MyPrj.GetBatch(btachId);
                        Report.AddBatch(batch);
                        if (string.IsNullOrEmpty(batch.ReportID) == false)
                            Report.DelBatch(batch);
                    }
                }
            }
            this.IsInit = false;
            // The grid totals are refreshed after the bulk change, so they match the new ticks.
            gridView1.UpdateTotalSummary();
        }

        #endregion
    }
}
