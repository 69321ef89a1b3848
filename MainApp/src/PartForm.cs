/*
 * Shows a project's tested members in a tree and, beside it, either a member list grid or an
 * editable grid of test areas for one member, and writes grid edits back into that member. The
 * tree's root node, named "Project", switches to the list view. Any child node's index picks a
 * part from the attached project, and that part becomes m_curPart. A cell edit goes through
 * gridView1_CellValueChanged, which stores the reading or carbonation value in the area and calls
 * ReCalPart. ReCalPart recalculates the part and its batch and refreshes the grid. IsInit must be
 * raised whenever the grid is filled from code, so those fills are not stored as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataModule;
using DataBaseModule;
using DataProcessModule;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Rows;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MainApp;
namespace MainApp
{
    public partial class PartForm : System.Windows.Forms.Form
    {
        public event ChangeView TabChangeView;
        public event UpdateMenu updateMenu;
        public event MovePart movepart;

        private DevExpress.XtraBars.PopupControlContainer popupMac;

        /// <summary>
        /// Part shown and edited in the area grid. It is replaced on tree selection and on
        /// right-click. The cell edit handler checks it for null, but ReCalPart and
        /// UpdateGridStrength assume it is set.
        /// </summary>
        private CPartData m_curPart = null;
        /// <summary>
        /// Set by Attach; while it is null, UpdateTree keeps only the root node and right-clicks on
        /// the tree do nothing.
        /// </summary>
        private CProject MyPrj = null;
        private Database MyDB = null;
        /// <summary>
        /// True while grid contents are loaded from code; gridView1_CellValueChanged stores nothing
        /// while it is set. It starts true, so no edit is stored until a part has been loaded
        /// through a tree selection.
        /// </summary>
        private bool IsInit = true;
        /// <summary>
        /// When this equals 30, PartForm_SizeChanged narrows the part list grid by 315 pixels.
        /// </summary>
        private int _partPrintIndex = 0;
        // Create data table
        private System.Data.DataTable AreaDataTable = null;
        private System.Data.DataTable PartDataTable = null;
        private int m_nEditMode = 0;
        private string m_strEditVal = null;
        /// <summary>
        /// Reset to true every time another part becomes current, whether by tree selection or by
        /// right-click.
        /// </summary>
        private  bool _modifyFirst = true;

        /// <summary>
        /// InitializeComponent must run first, because the setup methods use the designer-created
        /// tree and grids; InitDataGridControl also binds and fills the area grid.
        /// </summary>
        public PartForm()
        {
            InitializeComponent();
            InitTreeControl();
            InitDataGridControl();
            InitPartListGrid();

        }

        /// <summary>
        /// The form opens in list mode. The list grid gets four fifths of the bottom panel's width,
        /// e.g. 900 pixels of a 1125-pixel panel, and a height 74 pixels less than the tree's.
        /// </summary>
        private void PartForm_Load(object sender, EventArgs e)
        {
            UpdateShow(true);
            this.UpdatePartEditors();
            this.gridPartList.Width = panelBottom.Width * 4 / 5;
            this.gridPartList.Height = advTree.Height -74; 
            this.gridPartList.Location = new Point(20, 37);
        }

        /// <summary>
        /// Multiplying before the integer division keeps the width exact to within a pixel: a
        /// 1003-pixel panel gives 4012 / 5 = 802.
        /// </summary>
        private void PartForm_SizeChanged(object sender, EventArgs e)
        {
            int w = panelBottom.Width * 4 / 5;
            // In that case the 802 pixels from the example become 487.
            if (_partPrintIndex ==30)
            {
                w -= 315;
            }
            gridPartList.Width = w;
            gridPartList.Height = advTree.Height - 74; 
        }

        /// <summary>
        /// Switches between the two layouts. List mode shows only the part list grid; part mode
        /// hides it and shows the top panel, splitter, area count and area grid. The two branches
        /// must stay mirror images, or controls from both modes end up visible together.
        /// </summary>
        private void UpdateShow(bool IsShowPartList)
        {
            if (IsShowPartList)
            {
                this.panelTop.Hide();
                this.splitterControl2.Hide();
                this.labelArea.Hide();
                this.AreaNum.Hide();
                this.gridControl1.Hide();
                this.gridPartList.Show();
            }
            else
            {
                this.panelTop.Show();
                this.splitterControl2.Show();
                this.labelArea.Show();
                this.AreaNum.Show();
                this.gridControl1.Show();
                this.gridPartList.Hide();
            }
        }

        // Set DB and Prj
        public void Attach(CProject prj)
        {
            // Only stores the reference; the tree and grids keep their old contents until
            // UpdateTree runs.
            this.MyPrj = prj;
        }

        public void Attach(Database db)
        {
            this.MyDB = db;
        }

        /// <summary>
        /// Index 0 maps to the add-part item, 1 to the delete-part item and 2 to the part-fill
        /// item; any other index changes nothing.
        /// </summary>
        public void SetMenuShow(int nIndex, bool IsShow)
        {
            switch (nIndex)
            {
                case 0:
                    if (IsShow) this.barAddPartIndex.Visibility = BarItemVisibility.Always;
                    else this.barAddPartIndex.Visibility = BarItemVisibility.Never;
                    break;
                case 1:
                    if (IsShow) this.barDelPartIndex.Visibility = BarItemVisibility.Always;
                    else this.barDelPartIndex.Visibility = BarItemVisibility.Never;
                    break;
                case 2:
                    if (IsShow) this.barPartFillIndex.Visibility = BarItemVisibility.Always;
                    else this.barPartFillIndex.Visibility = BarItemVisibility.Never;
                    break;
            }
        }

        /// <summary>
        /// Passing false hides the area add, area delete, random-add and part-fill items. Passing
        /// true does not show them again; it leaves them as they are. Either way, the first 16 grid
        /// columns, which hold the rebound readings, become editable or read-only, so gridView1
        /// must have at least 16 columns.
        /// </summary>
        public void SetGridControlEdit(bool IsCanEdit)
        {
            if (!IsCanEdit)
            {
                this.barAddAreaItem.Visibility =this.barDelAreaItem.Visibility = this.barRadomAdd.Visibility = this.barPartFillIndex.Visibility = BarItemVisibility.Never;
            }
            for (int i = 0; i < 16; ++i)
            {
                this.gridView1.Columns[i].OptionsColumn.AllowEdit = IsCanEdit;
            }
        }

        public void UpdatePerson()
        {
            // All seven sign-off combos are cleared and refilled from the same list in the same
            // order, so they all offer identical choices. A name listed twice in
            // BaseUnitTable.Persons appears twice in every combo.
            int num = BaseUnitTable.Persons.Count;
            this.PerSon_Dector.Properties.Items.Clear();
            this.Person_Audit.Properties.Items.Clear();
            this.Person_Cal.Properties.Items.Clear();
            this.Person_Proof.Properties.Items.Clear();
            this.Person_Record.Properties.Items.Clear();
            this.Person_Review.Properties.Items.Clear();
            this.Person_Test.Properties.Items.Clear();
            foreach (Person per in BaseUnitTable.Persons)
            {
                this.PerSon_Dector.Properties.Items.Add(per.PerName);
                this.Person_Audit.Properties.Items.Add(per.PerName);
                this.Person_Cal.Properties.Items.Add(per.PerName);
                this.Person_Proof.Properties.Items.Add(per.PerName);
                this.Person_Record.Properties.Items.Add(per.PerName);
                this.Person_Review.Properties.Items.Add(per.PerName);
                this.Person_Test.Properties.Items.Add(per.PerName);
            }
        }

        // Update Part
        private void advTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            DevComponents.AdvTree.Node curNode = e.Node;
            // The root is recognised by its Name, which InitTreeControl sets, not by its text,
            // which changes with the part count.
            if (curNode.Name == "Project")
            {
                UpdateShow(true);
                UpdatePartListGrid();
            }
            else
            {
                UpdateShow(false);
                if (this.MyPrj != null)
                {
                    // A part node's Index is its position under the root. UpdateTree builds those
                    // nodes in project order, so this is also the part's index in MyPrj.
                    int nIndex = curNode.Index;
                    m_curPart = this.MyPrj.GetPartAt(nIndex);
                    // Update basic information
                    IsInit = true;
                    _modifyFirst = true;
                    // The spin box is one-based: the part at index 2 shows 3.
                    this.spinEdit.Value = nIndex + 1;
                    this.UpdatePartEditors();
                    UpdateGridControl();
                    IsInit = false;
                }
            }
        }

        /// <summary>
        /// Returns the indices of the parts the user picked, in descending order. With the root
        /// selected (tree index 0), the picks are the selected rows of the part list grid;
        /// otherwise they are the selected part nodes. Example: nodes 2, 5 and 3 give [5, 3, 2], so
        /// parts can be removed one at a time from the highest index without shifting the indices
        /// still to be removed.
        /// </summary>
        private List<int> GetSelectPartsIndex()
        {
            List<int> SelPartsIndex = new List<int>();
            int index = this.advTree.SelectedIndex;
            if (index ==0)
            {
                SelPartsIndex = gridView2.GetSelectedRows().ToList<int>();
            }
            else 
            {
                int SelCount = this.advTree.SelectedNodes.Count;
                for (int i = 0; i < SelCount; ++i)
                {
                    int nPartIndex = this.advTree.SelectedNodes[i].Index;
                    SelPartsIndex.Add(nPartIndex);
                }
            }
           
            SelPartsIndex.Sort();
            SelPartsIndex.Reverse();
            return SelPartsIndex;
        }

        /// <summary>
        /// Tree index 0 is the root, so subtracting 1 turns a tree index into a part index: the
        /// root gives -1 and the first part gives 0. SetSelectTreeIndex does the reverse.
        /// </summary>
        public int GetSelectTreeIndex()
        {
            int index = this.advTree.SelectedIndex;
            return index - 1;
        }

        public void SetSelectTreeIndex(int nIndex)
        {
            this.advTree.SelectedIndex = nIndex + 1;
        }

        // Init Tree
        private void InitTreeControl()
        {
            // Leaves only the root node; UpdateTree adds the part nodes under it later.
            this.advTree.Nodes.Clear();
            this.advTree.MultiSelect = true;
            this.advTree.ExpandButtonType =DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTree.NodesConnector = null;
            this.advTree.BeginInit();
            DevComponents.AdvTree.Node rootNode = new DevComponents.AdvTree.Node();
            rootNode.DragDropEnabled = false;
            rootNode.ImageIndex = 0;
            rootNode.ImageExpandedIndex = 1;

            rootNode.Text = "检测数据";
            rootNode.Visible = true;
            // advTree_AfterNodeSelect and advTree_NodeMouseDown tell the root apart by this Name,
            // so it must stay in step with their checks.
            rootNode.Name = "Project";
            this.advTree.Nodes.Add(rootNode);

            this.advTree.EndInit();
            // The handler is attached in code on every call, so calling InitTreeControl again
            // would subscribe it a second time.
            this.advTree.NodeMouseDown +=advTree_NodeMouseDown;
        }

        // right Event
        private void advTree_NodeMouseDown(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (this.MyPrj == null) return;
            if (e.Button == MouseButtons.Right)
            {
                // The part under the cursor becomes current before the menu opens, so menu
                // commands act on the clicked part rather than on the last selected one.
                if (e.Node.Name == "Project") return;
                m_curPart = this.MyPrj.GetPartAt(e.Node.Index);
                this._modifyFirst = true;
                this.showPopupMenu1();
            }
        }

        // Update
        public void UpdateTree()
        {
            // Part nodes are always rebuilt from scratch; the root node and its Name are kept.
            this.advTree.Nodes[0].Nodes.Clear();
            DevComponents.AdvTree.Node pNode = advTree.Nodes[0];
            if (this.MyPrj == null)
            {
                pNode.Text = "检测数据";
                this.advTree.SelectedIndex = 0;
                pNode.Expanded = false;
                UpdatePartListGrid();
            }
            else
            {
                this.advTree.BeginInit();
                for (int i = 0; i < this.MyPrj.PartCount; ++i)
                {
                    CPartData curPart = this.MyPrj.GetPartAt(i);
                    DevComponents.AdvTree.Node partNode = new DevComponents.AdvTree.Node();
                    partNode.ImageIndex = 2;

                    // A part without a name is labelled with a fixed prefix followed by its
                    // PartID.
                    if (string.IsNullOrEmpty(curPart.PartName))
                        partNode.Text = "构件:" + curPart.PartID;
                    else
                        partNode.Text = curPart.PartName;
                    partNode.Visible = true;
                    pNode.Nodes.Add(partNode);
                }
                this.advTree.EndInit();

                if (MyPrj.PartCount > 0)
                {
                    // The root text carries the part count; with 12 parts it shows 12 in
                    // parentheses.
                    pNode.Text = string.Format("检测数据({0}个构件)", MyPrj.PartCount);
                    // The spin box range follows the part count, 1 to PartCount. With no parts it
                    // is pinned to 0..0, so no part number can be chosen.
                    this.spinEdit.Properties.MinValue = 1;
                    this.spinEdit.Properties.MaxValue = MyPrj.PartCount;

                }
                else
                {
                    pNode.Text = "检测数据";
                    this.spinEdit.Properties.MinValue = 0;
                    this.spinEdit.Properties.MaxValue = 0;
                }
                UpdatePartListGrid();
              
            }
        }

        /// <summary>
        /// Recalculates m_curPart through the project and copies its conclusions into the
        /// conclusion boxes. It then refreshes as much of the grid as nShowMode asks and
        /// recalculates the part's batch. MyPrj and m_curPart must both be set.
        /// </summary>
        private void ReCalPart(bool IsCalCarb, int nShowMode)
        {
            // When IsCalCarb is true, CalParts receives 0; otherwise it receives 1. The
            // carbonation edit path passes true and the reading edit path passes false.
            if (IsCalCarb)
                this.MyPrj.CalParts(m_curPart, 0);
            else 
                this.MyPrj.CalParts(m_curPart, 1);

            this.Con_Part.Text = m_curPart.PartConclusion;
            this.Con_Carb.Text = m_curPart.CarbConclusion;
            // A negative DesignClassResult leaves the design box blank. Any other value is shown
            // as a percentage with one decimal, so 0.853 shows as 85.3 percent.
            if (m_curPart.DesignClassResult <0)
                this.Con_Desgin.Text = null;
            else
            this.Con_Desgin.Text = m_curPart.DesignClassResult.ToString("P1");

            // Mode 0 refreshes no cells, 1 refreshes only the strength and order columns, 2
            // refreshes the whole area grid, and 3 refreshes the whole grid and repaints at once.
            // Any other value acts like 0.
            switch (nShowMode)
            {
                case 0:
                    break;
                case 1:
                    UpdateGridStrength();
                    break;
                case 2:
                    UpdateGridControl();
                    break;
                case 3:
                    UpdateGridControl();
                    this.UpdatePartEditors();
                    break;
            }

            // Update batch
            if (!string.IsNullOrEmpty(m_curPart.BatchID))
            {
                string strBatchID = m_curPart.BatchID;
                this.MyPrj.CalBatch(strBatchID);
            }
        }

        #region Grid control
        /// <summary>
        /// Sets up the area grid with one row per test area and string columns named FD1 to FD22.
        /// The first 16 columns take rebound readings, handle 19 is handled as carbonation, and
        /// columns 20 and 21 receive what UpdateGridStrength writes.
        /// </summary>
        private void InitDataGridControl()
        {
            gridControl1.UseEmbeddedNavigator = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // The widened indicator leaves room for what gridView1_CustomDrawRowIndicator draws in
            // it.
            gridView1.IndicatorWidth = 38;
            gridView1.CustomDrawRowIndicator +=gridView1_CustomDrawRowIndicator;
            gridView1.CustomDrawCell +=gridView1_CustomDrawCell;
            gridView1.CellValueChanged +=gridView1_CellValueChanged;


            AreaDataTable = new System.Data.DataTable();
            // The 22 columns match the 22 column fields declared for gridView1: 16 points, then
            // ave, AngelModify, sidemodify, carb, strength and order.
            for (int i = 0; i < 22; ++i)
            {
                DataColumn colRmOrder = new DataColumn(string.Format("FD{0}", i + 1), typeof(string));
                // Nulls are allowed so that cells with nothing entered can stay empty.
                colRmOrder.AllowDBNull = true;
                AreaDataTable.Columns.Add(colRmOrder);
            }
            gridView1.OptionsView.RowAutoHeight = false;
            gridView1.RowHeight = 20;
            gridControl1.DataSource = AreaDataTable;
            // Pressing the mouse on the focused cell opens its editor, so a value can be typed
            // without an extra click.
            gridView1.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            gridView1.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            gridView1.OptionsBehavior.Editable = true;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView1.FocusedColumnChanged += gridView1_FocusedColumnChanged;
            gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
            gridView1.MouseDown += gridView1_MouseDown;
            gridView1.UpdateCurrentRow();
            gridView1.ShowEditor();
            UpdateGridControl();
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {

            // A hit test chooses the menu. A right-click inside a data row on column handle 19
            // opens popupMenu4, and a right-click on any other column opens popupMenu2.
            // Right-clicks outside the rows, or with no column under them, open nothing.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                if (hitInfo.Column == null) return;
                if (hitInfo.Column.ColumnHandle == 19)
                {//短柱碳化，只有3层时显示该菜单
                    //碳化数据删除功能
                    ISpecification curSpec = this.MyPrj.GetMySpec();
                    if (curSpec.CarbCount == 3)
                    {
                        this.popupMenu4.ItemLinks.GetRecentLink(1).Visible = true;
                    }
                    else
                    {
                        this.popupMenu4.ItemLinks.GetRecentLink(1).Visible = false;
                    }

                    this.popupMenu4.ShowPopup(Control.MousePosition);

                }
                else
                this.popupMenu2.ShowPopup(Control.MousePosition);

            }
        }

        /// <summary>
        /// Writes a user edit back into the current part, but only when a part is current and
        /// IsInit is false, so grid fills made from code pass through unstored. Visible column
        /// indices below the spec's AreaAmount are rebound readings, and every other column is
        /// taken as a carbonation entry.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (m_curPart != null && !IsInit)
            {
                CSpecification curSpec = (CSpecification)this.MyPrj.GetMySpec();
                int nAreaIndex = e.RowHandle;
                // The visible index, not the data column, picks the reading slot. With an
                // AreaAmount of 16, visible columns 0 to 15 map to readings 0 to 15 in order.
                int nColIndex = e.Column.VisibleIndex;
                int nReboundCount = curSpec.AreaAmount;
                if (nColIndex >= 0 && nColIndex < nReboundCount)
                {
                    string strVal = e.Value.ToString();
                    int nVal = 0;
                    // When a reading cell is emptied, nothing is written, so the area keeps its
                    // previous reading. Readings are whole numbers: other text, such as a pasted
                    // 35.5, is refused with a message as the correction box does, and the row
                    // shows the area's readings again.
                    if (!string.IsNullOrEmpty(strVal) && !int.TryParse(strVal, out nVal))
                    {
                        XtraMessageBox.Show("填写回弹值格式不正确！");
                        UpdateGridArea(nAreaIndex);
                    }
                    else if (!string.IsNullOrEmpty(strVal))
                    {
                        this.m_curPart.GetArea(nAreaIndex).SetRebondDataAt(nColIndex, nVal);
                        // Mode 0 recalculates without refreshing the grid; the affected rows are
                        // refreshed just below.
                        ReCalPart(false, 0);
                        // Under GB50204-2015, one changed reading refreshes every area row,
                        // because that spec's row values include GetAreaOrder, which is computed
                        // by the part. Under other specs only the edited row is refreshed.
                        if (MyPrj.GetMySpec().ID == "GB50204-2015")
                        {
                            for (int i = 0; i < this.m_curPart.AreaCount; ++i)
                            {
                                UpdateGridArea(i);
                            }
                        }
                        else
                            UpdateGridArea(nAreaIndex);
                    }
                }
                else
                {
                    // A single backslash clears the area's carbonation data instead of being
                    // parsed as a number.
                    if (Convert.ToString(e.Value) == "\\")
                    {
                        this.m_curPart.GetArea(nAreaIndex).ClearCarb();
                    }
                    else if (!string.IsNullOrEmpty(Convert.ToString(e.Value)))
                    {
                        double val = 0;
                        val = Convert.ToDouble(e.Value);
                        this.m_curPart.GetArea(nAreaIndex).CarbCount =curSpec.CarbCount;
                        this.m_curPart.GetArea(nAreaIndex).CarbAveVal = val;

                        for (int i = 0; i < curSpec.CarbCount; ++i)
                            this.m_curPart.GetArea(nAreaIndex).SetCarbDataAt(i, val);
                    }

                    // The carbonation path recalculates with IsCalCarb set and refreshes only the
                    // strength and order columns.
                    ReCalPart(true, 1);
                }

            }

            // Set after every cell change, whether or not the change was stored above.
            Modify.IsModify = true;
        }

        /// <summary>
        /// Copies each area's result into columns 20 and 21 of AreaDataTable, which must already
        /// hold at least AreaCount rows. Under GB50204-2015 these are GetModifyRm and the area's
        /// order from the part; under other specs they are GetAreaStrengthHS and 0.
        /// </summary>
        private void UpdateGridStrength()
        {
            for (int i = 0; i < this.m_curPart.AreaCount; ++i)              
            {
                if (this.MyPrj.GetMySpec().ID == "GB50204-2015")
                {
                    AreaDataTable.Rows[i][20] = this.m_curPart.GetArea(i).GetModifyRm();
                    AreaDataTable.Rows[i][21] = this.m_curPart.GetAreaOrder(this.m_curPart.GetArea(i));
                }
                else
                {
                    AreaDataTable.Rows[i][20] = this.m_curPart.GetArea(i).GetAreaStrengthHS();
                    AreaDataTable.Rows[i][21] =0;
                }
            }
        }

        #endregion
    }
}
