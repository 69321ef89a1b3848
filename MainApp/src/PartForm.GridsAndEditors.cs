/*
 * Keeps one structural part's test-area grid and the project's part list in step with the part
 * objects behind them. UpdateGridControl rebuilds every area row from m_curPart, and
 * UpdateGridArea refreshes a single row in place. Both write the same layout: one column per
 * rebound reading, then average, angle correction, side correction, carbonation, strength or
 * corrected Rm, and area order. Digits typed into the reading columns are gathered two at a time
 * through m_nEditMode and m_strEditVal, and any change of focused cell resets them. Editors for
 * names, staff, instrument data and correction settings copy their values into m_curPart, and the
 * ones that affect results call ReCalPart. The shared IsInit flag is raised while the area grid is
 * rebuilt, and the change handlers ignore events while it is set.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using System.Data;
using DevComponents.DotNetBar;
using DevExpress.XtraSplashScreen;
using DataProcessModule;
using PrintModule;
using DataModule;
using VersionModule;
using DeviceModule;
using DataBaseModule;
using DevExpress.XtraGrid.Registrator;
using Newtonsoft.Json;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System.Runtime.ExceptionServices;
using MainApp.Properties;

namespace MainApp
{
    public partial class PartForm : Form
    {
        /// <summary>
        /// Rewrites row nRowIndex of AreaDataTable from area nRowIndex of m_curPart, so that index
        /// must be valid in both the part and the table.
        /// </summary>
        private void UpdateGridArea(int nRowIndex)
        {
            CAreaData xArea = m_curPart.GetArea(nRowIndex);
            DataRow xRow = AreaDataTable.Rows[nRowIndex];
            CSpecification xSpec = (CSpecification)MyPrj.GetMySpec();
            //指定列号
            int nAreaAmount = xSpec.AreaAmount;
            // j is declared outside the loop because afterwards it equals nAreaAmount, the first
            // column after the readings; every later column is written as an offset from it.
            int j = 0;
            for (j = 0; j < nAreaAmount; j++)
            {
                // A reading of zero or less is shown as "--" instead of a number.
                int n = xArea.GetRebondDataAt(j);
                if (n > 0)
                    xRow[j] = n.ToString();
                else
                    xRow[j] = "--";
            }
            // Worked layout for AreaAmount 16: readings in 0–15, average 16, angle correction 17,
            // side correction 18, carbonation 19, strength or Rm 20, area order 21. This matches
            // the Columns[20] caption and Columns[21] visibility set in UpdateGridControl.
            if (xArea.IsEffective)
            {
                xRow[j] = xArea.AveVal.ToString("N1");
                j++;
                // A correction whose magnitude is below 0.001 counts as no correction and is shown
                // as "--" rather than 0.0.
                if (Math.Abs(xArea.AngleModifyVal) < 0.001)
                    xRow[j] = "--";
                else
                    xRow[j] = xArea.AngleModifyVal.ToString("N1");
                j++;

                if (Math.Abs(xArea.SideModifyVal) < 0.001)
                    xRow[j] = "--";
                else
                    xRow[j] = xArea.SideModifyVal.ToString("N1");
                // The two increments leave slot j-1 unwritten here; the carbonation block below
                // fills that slot for both effective and ineffective areas.
                j++;
                j++;//总修正
                // Under GB50204-2015 this column holds the corrected Rm from GetModifyRm; under
                // every other specification it holds the area strength from GetAreaStrengthHS.
                if (MyPrj.GetMySpec().ID == "GB50204-2015")
                    xRow[j] = xArea.GetModifyRm();
                else
                    xRow[j] = xArea.GetAreaStrengthHS();
            }
            else
            {
                // An ineffective area still advances j by the same amounts as an effective one, so
                // the carbonation and order columns stay in the same place.
                xRow[j] = "--"; j++;
                xRow[j] = "--"; j++;
                xRow[j] = "--"; j++;
                j++;//总修正
                xRow[j] = "--";
            }
            if (xArea.IsInputCarb)
            {//碳化
                // The cap is the curve table's MaxCarbVal for the part's CalMode when such a table
                // exists, otherwise the specification's MaxCarb. For example, with a cap of 6.0 an
                // entered average of 7.5 is stored back into the area and shown as 6.0.
                double dMaxCarbVal = xSpec.MaxCarb;
                CCurveTable table = (MyPrj.GetMySpec() as CSpecification).GetCurveTable(m_curPart.CalMode);
                if (table != null)
                {
                    dMaxCarbVal = table.MaxCarbVal;
                }
                if (xArea.CarbAveVal > dMaxCarbVal)
                    xArea.CarbAveVal = dMaxCarbVal;
                xRow[j - 1] = xArea.CarbAveVal.ToString("N1");
            }
            else
            {
                // A backslash marks an area with no carbonation entered, as distinct from "--"
                // used for missing readings.
                xRow[j - 1] = "\\";
            }
            j++;
            // Only GB50204-2015 shows the area's order within the part; other specifications write
            // 0 into a column that UpdateGridControl hides for them.
            if (MyPrj.GetMySpec().ID == "GB50204-2015")
            {
                xRow[j] = m_curPart.GetAreaOrder(xArea);
            }
            else
            {
                xRow[j] = 0;
            }
        }

        /// <summary>
        /// Closing the editor and updating the row right away pushes a combo selection into the
        /// data row without waiting for the focus to leave the cell.
        /// </summary>
        private void ComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
        }

        /// <summary>
        /// Row indicators number areas from 1, so handle 0 shows "1", and negative handles show the
        /// "测区" caption.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString().Trim();
            }
            if (e.RowHandle < 0)
            {
                e.Info.DisplayText = "测区";
            }

            if (gridView1.GetRow(e.RowHandle) == null)
                return;
            // Rows whose "FD22" cell equals 1 have red text. Int32.Parse requires that cell to
            // hold an integer string, so every row bound here must carry one.
            var FD22 = Int32.Parse(gridView1.GetRowCellValue(e.RowHandle, "FD22").ToString());
            if (FD22 == 1)
            {//红色标识
                e.Appearance.ForeColor = Color.Red;
            }
        }

        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (gridView1.GetRow(e.RowHandle) == null)
                return;
            // Applies the same red rule as the row indicator, cell by cell, so the whole row of a
            // flagged area is drawn red.
            var FD22 = Int32.Parse(gridView1.GetRowCellValue(e.RowHandle, "FD22").ToString());
            if (FD22 == 1)
            {//红色标识
                e.Appearance.ForeColor = Color.Red;
            }
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Dropping the half-typed value means a first digit typed in one cell is never joined
            // to a digit typed after moving to another row.
            m_nEditMode = 0;
            m_strEditVal = null;
        }

        private void gridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Same reset as the row change, so a pending first digit never combines with a key
            // typed in another column.
            m_nEditMode = 0;
            m_strEditVal = null;
        }

        /// <summary>
        /// Turns two consecutive digit keys into one reading and then moves focus forward. Row
        /// edits are thereby entered as a continuous stream of two-digit numbers across the reading
        /// columns.
        /// </summary>
        private void gridControl1_EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            // While _modifyFirst is set, each key press first asks for confirmation. Answering Yes
            // clears the flag so the warning does not appear again; answering No returns before
            // any checking or editing.
            if (_modifyFirst)
            {
                if (XtraMessageBox.Show("使用该功能生成的数据只能用于模拟试验，不得用于打印记录！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    _modifyFirst = false;
                else
                {
                    e.Handled = true;
                    return;
                }
            }

            // Any non-digit, including backspace, is marked handled and never reaches the editor.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {//除数值外不可输入
                e.Handled = true;
                return;
            }

            var indexCol = gridView1.FocusedColumn.VisibleIndex;
            var indexRow = gridView1.FocusedRowHandle;
            CSpecification xSpec = (CSpecification)MyPrj.GetMySpec();
            //指定列号
            int nAreaAmount = xSpec.AreaAmount;
            // Only reading columns, whose visible index is below AreaAmount, use the two-digit
            // path. Digits in other columns pass to the editor unchanged and only set the modified
            // flag below.
            if ((indexCol >= 0) && (indexCol < nAreaAmount))
            {
                var colVal = gridView1.FocusedValue.ToString();
                // Trace for keys '3' then '5': the first key clears the cell, stores "3" and
                // raises m_nEditMode to 1. The second key raises it to 2, appends to get "35",
                // writes "35" into the cell, resets both fields and advances the column.
                if (m_nEditMode == 0)
                {//编辑第一位
                    gridView1.SetFocusedValue(null);
                    m_strEditVal += e.KeyChar.ToString();
                }
                ++m_nEditMode;
                if (m_nEditMode == 2)
                {//编辑第二位
                    m_strEditVal += e.KeyChar.ToString();
                    gridView1.SetFocusedValue(m_strEditVal);
                    m_nEditMode = 0;
                    m_strEditVal = null;

                    //跳转至下一列
                    if (indexCol == nAreaAmount - 1)
                    {
                        gridView1.FocusedColumn = gridView1.Columns[0];
                        gridView1.MoveNext();
                    }
                    else
                        gridView1.FocusedColumn = gridView1.Columns[indexCol + 1];

                }
            }

            //Modify 存储修改数据标记
            Modify.IsModify = true;
        }

        /// <summary>
        /// Rebuilds every row of AreaDataTable from m_curPart and resizes the grid; nothing is done
        /// when no part is current.
        /// </summary>
        private void UpdateGridControl()
        {
            #region new code

            if (m_curPart == null) return;
            // IsInit stays true until the rows are filled, so handlers that test it ignore events
            // raised while the grid is rebuilt.
            IsInit = true;

            //清空
            if (AreaDataTable != null)
                AreaDataTable.Rows.Clear();

            int nAreaCount = m_curPart.AreaCount;
            CSpecification xSpec = (CSpecification)MyPrj.GetMySpec();

            //微调抗压强度值标识
            if (xSpec.ID == "GB50204-2015")
            {
                gridView1.Columns[20].Caption = "修正后Rm";
                gridView1.Columns[21].Visible = true;
            }
            else
            {
                gridView1.Columns[20].Caption = "强度值";
                gridView1.Columns[21].Visible = false;
            }


            //构件测区数量
            int nAreaAmount = xSpec.AreaAmount;

            //gridView1计数
            AreaNum.Text = nAreaCount.ToString();

            //调整网格高度
            if (nAreaCount < nAreaAmount)
            {
                int n = (gridView1.RowHeight + 1) * nAreaCount; //加1是因为有分界线
                gridControl1.Height = n + 25;
            }
            else
            {
                int n = (gridView1.RowHeight + 1) * 15;
                gridControl1.Height = n + 25;
            }

            // Each area gets a new row with the same column layout and "--" rules as
            // UpdateGridArea, and each row is appended only after all of its cells are set.
            for (int i = 0; i < nAreaCount; ++i)
            {//0-开始
                CAreaData xArea = m_curPart.GetArea(i);
                DataRow xRow = AreaDataTable.NewRow();//NewRow 作用添加一个与原始数据相同的行
                //指定列号
                int j = 0;
                for (j = 0; j < nAreaAmount; j++)
                {
                    if (xArea.GetRebondDataAt(j) > 0)
                        xRow[j] = xArea.GetRebondDataAt(j).ToString();
                    else
                        xRow[j] = "--";
                }
                if (xArea.IsEffective)
                {
                    xRow[j] = xArea.AveVal.ToString("N1");
                    j++;
                    if (Math.Abs(xArea.AngleModifyVal) < 0.001)
                        xRow[j] = "--";
                    else
                        xRow[j] = xArea.AngleModifyVal.ToString("N1");
                    j++;

                    if (Math.Abs(xArea.SideModifyVal) < 0.001)
                        xRow[j] = "--";
                    else
                        xRow[j] = xArea.SideModifyVal.ToString("N1");
                    j++;
                    j++;//总修正
                    if (MyPrj.GetMySpec().ID == "GB50204-2015")
                        xRow[j] = xArea.GetModifyRm();
                    else
                        xRow[j] = xArea.GetAreaStrengthHS();
                }
                else
                {
                    xRow[j] = "--"; j++;
                    xRow[j] = "--"; j++;
                    xRow[j] = "--"; j++;
                    j++;//总修正
                    xRow[j] = "--";
                }
                // Here the carbonation cap is applied to every area before IsInputCarb is checked.
                // Rebuilding the grid therefore also limits the stored value of areas whose
                // carbonation is not displayed.
                double dMaxCarbVal = xSpec.MaxCarb;
                CCurveTable table = (MyPrj.GetMySpec() as CSpecification).GetCurveTable(m_curPart.CalMode);
                if (table != null)
                {
                    dMaxCarbVal = table.MaxCarbVal;
                }
                if (xArea.CarbAveVal > dMaxCarbVal)
                    xArea.CarbAveVal = dMaxCarbVal;
                if (xArea.IsInputCarb)
                {//碳化
                    xRow[j - 1] = xArea.CarbAveVal.ToString("N1");
                }
                else
                {
                    xRow[j - 1] = "\\";
                }
                j++;
                if (MyPrj.GetMySpec().ID == "GB50204-2015")
                {
                    xRow[j] = m_curPart.GetAreaOrder(xArea);
                }
                else
                {
                    xRow[j] = 0;
                }
                AreaDataTable.Rows.Add(xRow);//添加至表
            }

            // Cleared only at the end; an exception while filling leaves IsInit true, and the
            // editor handlers keep ignoring changes.
            IsInit = false;

            #endregion
        }

        /// <summary>
        /// Moves the tree selection to the spin value, but only when parts exist and the grid is
        /// not being rebuilt, so setting the spin from code does not change the selection.
        /// </summary>
        private void spinEdit_ValueChanged(object sender, EventArgs e)
        {
            int index = Convert.ToInt32(spinEdit.Value);
            if (MyPrj != null && MyPrj.PartCount > 0 && !IsInit)
            {
                advTree.SelectedIndex = index;
            }
        }

        #region DataGridView

        /// <summary>
        /// Sets up the read-only style part list: no grouping, sorting, column moving or filter
        /// panel, with multi-select enabled. The handlers are attached, the table is bound and the
        /// rows are filled.
        /// </summary>
        private void InitPartListGrid()
        {
            gridPartList.UseEmbeddedNavigator = false;
            gridPartList.AllowDrop = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.DoubleClick += new EventHandler(gridView2_DoubleClick);
            gridView2.MouseDown += new MouseEventHandler(gridView2_MouseDown);

            #region 定义构件显示表格

            PartDataTable = new DataTable();
            // The eleven string columns fn1–fn11 must match what UpdatePartListGrid writes: ID,
            // name, area count, five result columns, test time, age and import time.
            for (int i = 0; i < 11; i++)
            {
                var column = new DataColumn(string.Format("fn{0}", i + 1), typeof(string));
                column.AllowDBNull = true;
                PartDataTable.Columns.Add(column);
            }
            gridPartList.DataSource = PartDataTable;   //将定义的数据赋值给元数据

            #endregion
            this.gridView2.UpdateCurrentRow();
            UpdatePartListGrid();
        }

        void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hInfo = gridView2.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right && hInfo.InRow)
            {
                // The part is looked up in MyPrj at the clicked row handle, which relies on grid
                // rows being in the same order as the project's parts.
                var xyz = MyPrj.GetPartAt(hInfo.RowHandle);
                m_curPart = xyz;
                if (string.IsNullOrEmpty(xyz.BatchID))
                    barBatchIndex.Enabled = false;
                else
                    barBatchIndex.Enabled = true;
                if (string.IsNullOrEmpty(xyz.ReportID))
                    barReportIndex.Enabled = false;
                else
                    barReportIndex.Enabled = true;

                // Moving to another project is offered only when the part has neither a batch ID
                // nor a report ID.
                if (string.IsNullOrEmpty(xyz.ReportID) && string.IsNullOrEmpty(xyz.BatchID))
                    barMoveToOtherProject.Enabled = true;
                else
                    barMoveToOtherProject.Enabled = false;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
            // Right-clicking the column header opens a separate menu from the row menu.
            if (e.Button == MouseButtons.Right && hInfo.InColumnPanel)
            {
                popupMenu3.ShowPopup(Control.MousePosition);
            }
        }

        void gridView2_DoubleClick(object sender, EventArgs e)
        {
            // The event arguments are cast to MouseEventArgs to get the click position and button;
            // only a left double-click inside a row opens a part.
            GridHitInfo hInfo = gridView2.CalcHitInfo(new Point(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y));
            if (hInfo.InRow && ((MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Left)
            {
                int selectIndex = gridView2.FocusedRowHandle;

                // The tree index is the grid row plus one, so grid row 0 opens tree node 1.
                UpdateShow(false);
                advTree.SelectedIndex = selectIndex + 1;
            }
        }

        /// <summary>
        /// 更新构件一览表
        /// </summary>
        public void UpdatePartListGrid()
        {

            // The table is cleared before anything else, so a missing project or a project with no
            // parts leaves the list empty.
            PartDataTable.Rows.Clear();
            if (MyPrj == null) return;
            int nPartCount = MyPrj.PartCount;
            if (nPartCount < 1) return;
            for (int k = 0; k < nPartCount; k++)
            {
                int index = 0;//列标
                var dataPart = MyPrj.GetPartAt(k);
                DataRow xRow = PartDataTable.NewRow();
                xRow[index] = dataPart.PartID;
                index++;
                // An unnamed part is listed as "构件:" plus its ID, the same fallback text that
                // Basic_Partname_TextChanged puts on the tree node.
                if (string.IsNullOrEmpty(dataPart.PartName))
                    xRow[index] = "构件:" + dataPart.PartID;
                else
                    xRow[index] = dataPart.PartName;
                index++;
                xRow[index] = dataPart.AreaCount.ToString();
                index++;

                ISpecification xSpec = MyPrj.GetMySpec();
                // GB50204-2015 fills the four result columns with backslashes and shows only the
                // design class. Other specifications fill them from the part's results,
                // design-class percentage and maximum carbonation.
                if (xSpec.ID == "GB50204-2015")
                {
                    xRow[index] = "\\";
                    ++index;
                    xRow[index] = "\\";
                    ++index;
                    if (dataPart.DesignClass == DesignClass.UNKNOWN)
                        xRow[index] = "\\";
                    else
                        xRow[index] = dataPart.DesignClass.ToString();
                    ++index;
                    xRow[index] = "\\";
                    ++index;
                    xRow[index] = "\\";
                    ++index;
                }
                else
                {
                    xRow[index] = dataPart.GetResultString(0);
                    ++index;
                    xRow[index] = dataPart.GetResultString(3);
                    ++index;
                    if (dataPart.DesignClass == DesignClass.UNKNOWN)
                        xRow[index] = "\\";
                    else
                        xRow[index] = dataPart.DesignClass.ToString();
                    ++index;
                    // The percentage is formatted with "p1" and its last character is removed. For
                    // example, 0.253 becomes "25.3%" and then "25.3"; values below 0.001 show a
                    // backslash.
                    if (dataPart.DesignClassResult < 0.001)
                        xRow[index] = "\\";
                    else
                    {
                        string temp = dataPart.DesignClassResult.ToString("p1");
                        xRow[index] = temp.Remove(temp.Length - 1);
                    }
                    index++;
                    // A negative CarbMax shows a backslash instead of a one-decimal value.
                    if (dataPart.CarbMax < 0)
                        xRow[index] = "\\";
                    else
                        xRow[index] = string.Format("{0:N1}", dataPart.CarbMax);
                    ++index;
                }
                // Both timestamps use the "g" pattern of the current culture, short date plus
                // short time, and missing values show a backslash.
                if (!dataPart.TestTime.HasValue)
                    xRow[index] = "\\";
                else
                    xRow[index] = string.Format("{0:g}", dataPart.TestTime.Value);
                ++index;

                if (dataPart.Days < 0)
                    xRow[index] = "\\";
                else
                    xRow[index] = dataPart.Days.ToString();
                ++index;
                if (!dataPart.ImportTime.HasValue)
                    xRow[index] = "\\";
                else
                    xRow[index] = string.Format("{0:g}", dataPart.ImportTime.Value);
                PartDataTable.Rows.Add(xRow);
            }
            this.gridView2.UpdateCurrentRow();
        }
        #endregion

        #region Basic_Event

        /// <summary>
        /// Renaming updates the part and its tree node together. Clearing the text sets PartName to
        /// null and restores the node's "构件:" plus ID label.
        /// </summary>
        private void Basic_Partname_TextChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit && advTree.SelectedNode != null)
            {
                if (string.IsNullOrEmpty(Basic_Partname.Text))
                {
                    advTree.SelectedNode.Text = "构件:" + m_curPart.PartID;
                    Basic_Partname.Text = null;
                    m_curPart.PartName = null;
                }
                else
                {
                    m_curPart.PartName = Basic_Partname.Text;
                    advTree.SelectedNode.Text = m_curPart.PartName;
                }
            }
        }

        private void Basic_Design_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                // The combo index is cast straight to DesignClass, so the combo's item order must
                // match the enum's order.
                int nClass = Basic_Design.SelectedIndex;
                m_curPart.DesignClass = (DesignClass)nClass;
                // After the class changes, the part's DesignClassResult is shown as a percentage
                // with one decimal, and a negative result clears the field.
                if (m_curPart.DesignClassResult < 0)
                    Con_Desgin.Text = null;
                else
                    Con_Desgin.Text = m_curPart.DesignClassResult.ToString("P1");
            }
        }

        private void MoreTextchanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                // Empty text is stored as null rather than an empty string, and the editor is set
                // to null as well.
                string str = ((TextEdit)sender).Text;
                if (string.IsNullOrEmpty(str))
                {
                    str = null;
                    ((TextEdit)sender).Text = null;
                }
                // The target field is chosen by the sender's control Name. Renaming an editor
                // therefore silently stops its value from reaching the part.
                switch (((TextEdit)sender).Name)
                {
                    case "textEditSN":
                        m_curPart.SetStrings((int)ePartStrings.ThS, str);
                        break;
                    case "textEditEvi":
                        m_curPart.SetStrings((int)ePartStrings.Evi, str);
                        break;
                    case "textEditCon":
                        m_curPart.SetStrings((int)ePartStrings.Content, str);
                        break;
                    case "textEditRea":
                        m_curPart.SetStrings((int)ePartStrings.Reason, str);
                        break;
                    case "textEditType":
                        m_curPart.SetStrings((int)ePartStrings.MachineType, str);
                        break;
                    case "textEditAdd":
                        m_curPart.SetStrings((int)ePartStrings.TestPlace, str);
                        break;
                    case "textEditLeiXing":
                        m_curPart.SetStrings((int)ePartStrings.Type, str);
                        break;
                    case "textEditFac":
                        m_curPart.SetStrings((int)ePartStrings.Factory, str);
                        break;
                }
            }
        }

        private void DEV_SN_TextChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                // The device serial comes from a combo box, so it has its own handler, but it
                // follows the same empty-to-null rule as the text editors.
                string str = ((ComboBoxEdit)sender).Text;
                if (string.IsNullOrEmpty(str))
                {
                    str = null;
                    ((ComboBoxEdit)sender).Text = null;
                }
                m_curPart.SetStrings((int)ePartStrings.DevSn, str);
            }
        }

        private void DevTextChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                // Shared by all instrument text editors: the control Name selects which
                // ePartStrings slot of m_curPart receives the text.
                string str = ((TextEdit)sender).Text;
                if (string.IsNullOrEmpty(str))
                {
                    str = null;
                    ((TextEdit)sender).Text = null;
                }
                switch (((TextEdit)sender).Name)
                {
                    case "Dev_Type":
                        m_curPart.SetStrings((int)ePartStrings.DevType, str);
                        break;
                    case "Dev_Fac":
                        m_curPart.SetStrings((int)ePartStrings.DevFactory, str);
                        break;
                    case "Dev_Val":
                        m_curPart.SetStrings((int)ePartStrings.DevVerifyValue, str);
                        break;
                    case "Dev_LD1":
                        m_curPart.SetStrings((int)ePartStrings.DevLinear1, str);
                        break;
                    case "Dev_Cer":
                        m_curPart.SetStrings((int)ePartStrings.DevVerifyCertNum, str);
                        break;
                    case "Dev_Sta":
                        m_curPart.SetStrings((int)ePartStrings.DevStandModel, str);
                        break;
                    case "Dev_Rul":
                        m_curPart.SetStrings((int)ePartStrings.DevVerifyRule, str);
                        break;
                    case "Dev_Date":
                        m_curPart.SetStrings((int)ePartStrings.DevTestDate, str);
                        break;
                    case "Dev_LD2":
                        m_curPart.SetStrings((int)ePartStrings.DevLinear2, str);
                        break;
                }
            }
        }

        private void memoTextChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                // Memo editors for part description and remarks follow the same rules: empty
                // becomes null, and the control Name selects the slot.
                string str = ((MemoEdit)sender).Text;
                if (string.IsNullOrEmpty(str))
                {
                    str = null;
                    ((MemoEdit)sender).Text = null;
                }
                switch (((MemoEdit)sender).Name)
                {
                    case "memoEditPart":
                        m_curPart.SetStrings((int)ePartStrings.Part, str);
                        break;
                    case "memoEditMark":
                        m_curPart.SetStrings((int)ePartStrings.Mark, str);
                        break;
                }
            }
        }

        private void PersonChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                string str = ((ComboBoxEdit)sender).Text;
                if (string.IsNullOrEmpty(str))
                {
                    str = null;
                    ((ComboBoxEdit)sender).Text = null;
                }
                // GetPersonOtherInfo's result is appended to the chosen name before it is stored,
                // including when the name is null.
                str += BaseUnitTable.GetPersonOtherInfo(str);
                switch (((ComboBoxEdit)sender).Name)
                {
                    case "PerSon_Dector":
                        m_curPart.SetPersons((int)eDetectionPerson.TestPerson, str);
                        break;
                    case "Person_Review":
                        m_curPart.SetPersons((int)eDetectionPerson.CheckPerson, str);
                        break;
                    case "Person_Audit":
                        m_curPart.SetPersons((int)eDetectionPerson.VerifyPerson, str);
                        break;
                    case "Person_Cal":
                        m_curPart.SetPersons((int)eDetectionPerson.CalPerson, str);
                        break;
                    case "Person_Test":
                        m_curPart.SetPersons((int)eDetectionPerson.InstrumentPerson, str);
                        break;
                    case "Person_Record":
                        m_curPart.SetPersons((int)eDetectionPerson.RecordPerson, str);
                        break;
                    case "Person_Proof":
                        m_curPart.SetPersons((int)eDetectionPerson.VerifyInstrumentPerson, str);
                        break;
                }
            }
        }

        private void DataChanged(object sender, EventArgs e)
        {
            if (m_curPart == null || IsInit)
                return;
            // A cleared date editor sets the test or pour time to null rather than to a default
            // date.
            switch (((DateEdit)sender).Name)
            {
                case "Basic_Date":
                    {
                        string str = ((DateEdit)sender).Text;
                        if (!string.IsNullOrEmpty(str))
                            m_curPart.TestTime = ((DateEdit)sender).DateTime;
                        else
                            m_curPart.TestTime = null;
                        break;
                    }
                case "Basic_JZ":
                    {
                        string str = ((DateEdit)sender).Text;
                        if (!string.IsNullOrEmpty(str))
                            m_curPart.PourTime = ((DateEdit)sender).DateTime;
                        else
                            m_curPart.PourTime = null;
                        break;
                    }
            }
            // The age is refreshed after either date changes, using the part's Days, and a
            // negative value shows a backslash.
            if (m_curPart.Days >= 0)
                Basic_Age.Text = m_curPart.Days.ToString();
            else
                Basic_Age.Text = "\\";
            ISpecification xSpec = MyPrj.GetMySpec();
            // Only the DBJ22—017—95 specification recalculates when a date changes.
            if (xSpec.ID == "DBJ22—017—95")
            {
                ReCalPart(false, 3);
            }
        }

        private void Modify_Side_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                // SideState is read, one field is changed, and the whole value is assigned back so
                // the part receives the new side. A side or angle change then recalculates the
                // part.
                TestSurState c = m_curPart.SideState;
                c.side = (TestSide)Modify_Side.SelectedIndex;
                m_curPart.SideState = c;
                ReCalPart(false, 2);
            }
        }

        private void Modify_Angle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                TestSurState c = m_curPart.SideState;
                c.angle = (TestAngle)Modify_Angle.SelectedIndex;
                m_curPart.SideState = c;
                ReCalPart(false, 2);
            }
        }
        private void Modify_Enviment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                // Environment and surface changes are stored the same way but do not trigger a
                // recalculation.
                TestSurState c = m_curPart.SideState;
                c.enviroment = (TestEnvironment)Modify_Enviment.SelectedIndex;
                m_curPart.SideState = c;
            }
        }
        private void Modify_Surface_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                TestSurState c = m_curPart.SideState;
                c.surface = (TestSur)Modify_Surface.SelectedIndex;
                m_curPart.SideState = c;
            }

        }
        private void Modify_Curve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curPart == null || IsInit)
                return;
            // The selected index becomes the part's CalMode before any specification-specific
            // syncing.
            int nMode = Modify_Curve.SelectedIndex;
            m_curPart.CalMode = nMode;

            ISpecification xSpec = MyPrj.GetMySpec();
            // Setting Modify_Pump.SelectedIndex here raises Modify_Pump_SelectedIndexChanged,
            // which updates IsPump and recalculates before this handler's own ReCalPart. Under
            // DBJ/T13-71-2015, mode 2 selects index 0 (pumped) and other modes select index 1.
            if (xSpec.ID == "DBJ/T13-71-2015")
            {
                if (nMode == 2)
                {
                    Modify_Pump.SelectedIndex = 0;
                }
                else
                {
                    Modify_Pump.SelectedIndex = 1;
                }
            }
            else if (xSpec.MarkName == "山东省标准：DB 37/T 2366-2013")
            {
                // Under the Shandong standard, modes 1 and 3 select pumped and modes 0 and 2
                // select not pumped, and both make the pump editor visible. Other modes leave the
                // pump setting as it is.
                if (nMode == 1 || nMode == 3)
                {
                    layoutControl5.GetItemByControl(Modify_Pump).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    Modify_Pump.SelectedIndex = 0;
                }
                else if (nMode == 0 || nMode == 2)
                {
                    layoutControl5.GetItemByControl(Modify_Pump).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    Modify_Pump.SelectedIndex = 1;
                }

            }
            else if (xSpec.ID == "DB34-T5012-2015")
            {
                Modify_Pump.SelectedIndex = 0;
            }
            else if (xSpec.ID == "SJG28-2016")
            {
                // SJG28-2016 copies the curve mode into the side selector, which raises the side
                // handler and its own recalculation.
                Modify_Side.SelectedIndex = nMode;
            }

            ReCalPart(false, 3);
            Modify.IsModify = true;
        }

        private void Modify_Pump_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curPart == null || IsInit)
                return;
            // Index 0 means pumped and any positive index means not pumped. An index of -1, with
            // nothing selected, also sets IsPump to true.
            int nPump = Modify_Pump.SelectedIndex;
            if (nPump > 0)
                m_curPart.IsPump = false;
            else
                m_curPart.IsPump = true;
            ISpecification xSpec = MyPrj.GetMySpec();
            // For JGJ/T23—2011 and GB50204-2015 the pump choice drives the curve: pumped selects
            // curve 1, otherwise curve 0. Setting Modify_Curve raises the curve handler, which
            // recalculates, and CalMode is then set again here.
            if (xSpec.ID == "JGJ/T23—2011" || xSpec.ID == "GB50204-2015")
            {
                if (m_curPart.IsPump)
                {
                    Modify_Curve.SelectedIndex = 1;
                    m_curPart.CalMode = 1;
                }
                else
                {
                    Modify_Curve.SelectedIndex = 0;
                    m_curPart.CalMode = 0;
                }
            }

            ReCalPart(false, 3);
        }

        private void ModifyVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace, '.' and '-' pass; every other key is swallowed before the
            // form's own OnKeyPress runs.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8 && e.KeyChar != '.') && e.KeyChar != '-')
                e.Handled = true;

            base.OnKeyPress(e);
        }

        private void ModifyVal_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_curPart == null || IsInit)
                    return;
                double val = 0.0;
                // Partial entries such as ".", "-", "-." or text starting with '.' are skipped, so
                // the user can type "-0.5" without an error on each key.
                if (ModifyVal.Text == "." || ModifyVal.Text.IndexOf(".") == 0 || ModifyVal.Text == "-" || ModifyVal.Text == "-.")
                    return;
                // Empty text leaves XinModify unchanged but still recalculates. For example, "1.5"
                // sets XinModify to 1.5 and recalculates.
                if (!string.IsNullOrEmpty(ModifyVal.Text))
                {
                    val = Convert.ToDouble(ModifyVal.Text);
                    m_curPart.XinModify = val;
                }
                ReCalPart(false, 2);
            }
            catch (Exception ex)
            {
                // Text that does not convert, such as "1-", shows this message, and XinModify
                // keeps its previous value.
                XtraMessageBox.Show("填写修正数据格式不正确！");
            }
        }

        private void CheckModify_CheckedChanged(object sender, EventArgs e)
        {
            if (m_curPart == null || IsInit)
                return;
            // Checking shows the editor and pre-fills it only when XinModify is positive. Setting
            // the text raises ModifyVal_TextChanged, which recalculates with that value.
            if (CheckModify.Checked)
            {
                layoutControl4.GetItemByControl(ModifyVal).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                double val = m_curPart.XinModify;
                if (val > 0)
                    ModifyVal.Text = val.ToString();
                else
                    ModifyVal.Text = null;
            }
            else
            {
                ((layoutControl4.GetItemByControl(ModifyVal)) as LayoutControlItem).Visibility = LayoutVisibility.Never;
                // Unchecking hides the editor, sets XinModify to CPartData.NullModify and
                // recalculates without the extra correction.
                m_curPart.XinModify = CPartData.NullModify;
                ReCalPart(false, 2);
            }
        }

        #endregion

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (m_curPart == null || MyPrj == null) return;
            // Nothing happens when no part or project is loaded, or when GetSelectTreeIndex
            // returns PartCount - 1.
            if (GetSelectTreeIndex() == MyPrj.PartCount - 1)
                return;
            CopyForm objform = new CopyForm(m_curPart, MyPrj);
            // Completion is reported only when CopyForm closes with OK; any other result closes
            // silently.
            if (objform.ShowDialog() == DialogResult.OK)
            {
                XtraMessageBox.Show("复制完成！");
            }
        }
    }
}
