// Stand-in for DevExpress.XtraGrid (GridControl, GridView, GridColumn, summaries, hit info and the
// grid event args). GridControl hosts a DataGridView bound to the DataSource (a DataTable); rows are
// never sorted, so a row handle is the row index of the bound table. Edits that change a value raise
// CellValueChanged, focus moves raise FocusedRowChanged/FocusedColumnChanged, a double click raises
// DoubleClick with MouseEventArgs, cell and indicator painting raise CustomDrawCell/CustomDrawRowIndicator.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat)
        {
            SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat;
        }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        /// <summary>
        /// The relation names are only stored: no detail view is built from them, unlike
        /// DevExpress, which shows a detail view for each relation named in the level tree.
        /// </summary>
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>Grid host: a DataGridView showing the main view's columns, with a footer line for summaries.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid;
        internal readonly Label Footer;
        BaseView mainView;
        object dataSource;
        readonly HashSet<Control> hookedEditors = new HashSet<Control>();
        bool editorSawKey, editorStarting;
        // The value a cell held when its editor opened; an edit that ends on the same value changes nothing.
        object valueAtEditStart;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, AllowUserToResizeRows = false, AllowUserToOrderColumns = false,
                EditMode = DataGridViewEditMode.EditProgrammatically, BackgroundColor = SystemColors.Window,
                RowHeadersWidth = 30
            };
            Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(Grid);
            Controls.Add(Footer);

            Grid.CellBeginEdit += (s, e) => valueAtEditStart = Grid[e.ColumnIndex, e.RowIndex].Value;
            Grid.CellEndEdit += (s, e) => valueAtEditStart = null;
            Grid.CellValueChanged += (s, e) =>
            {
                if (valueAtEditStart != null && e.RowIndex >= 0 && e.ColumnIndex >= 0
                    && Equals(Grid[e.ColumnIndex, e.RowIndex].Value, valueAtEditStart)) return;
                View?.OnCellValueChanged(e.RowIndex, e.ColumnIndex);
            };
            Grid.CurrentCellChanged += (s, e) => View?.OnFocusMoved();
            Grid.CellFormatting += (s, e) => View?.OnCellFormatting(e);
            Grid.RowPrePaint += (s, e) => View?.OnRowPrePaint(e.RowIndex);
            Grid.MouseDown += (s, e) => View?.RaiseMouseDown(e);
            Grid.MouseDoubleClick += (s, e) => View?.RaiseDoubleClick(e);
            Grid.CellClick += (s, e) => View?.OnCellClick(e.RowIndex, e.ColumnIndex);
            Grid.CellContentClick += (s, e) => View?.OnCellContentClick(e.RowIndex, e.ColumnIndex);
            Grid.KeyPress += (s, e) =>
            {
                if (editorSawKey) { editorSawKey = false; return; }
                View?.OnGridKeyPress(e);
            };
            Grid.DataBindingComplete += (s, e) => View?.OnRowsChanged();
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.EditingControlShowing += (s, e) =>
            {
                // the grid fills the editor with the cell's value now: that is no user change
                editorStarting = true;
                BeginInvoke((Action)(() => editorStarting = false));
                if (!hookedEditors.Add(e.Control)) return;
                // A key the grid hands on to its editor arrives here first and then at the grid: raise it once.
                e.Control.KeyPress += (o, k) =>
                {
                    if (Grid.EditingControl != o)
                    {   // an editor left over from a cell edited before still has the focus
                        k.Handled = true;
                        View?.OnGridKeyPress(k);
                        return;
                    }
                    editorSawKey = true;
                    BeginInvoke((Action)(() => editorSawKey = false));
                    RaiseEditorKeyPress(k);
                };
                var combo = e.Control as ComboBox;
                if (combo != null)
                    combo.SelectedIndexChanged += (o, a) =>
                    {
                        if (!editorStarting && Grid.EditingControl == combo)
                            BeginInvoke((Action)(() => View?.OnComboEditorChanged(combo)));
                    };
            };
        }

        internal GridView View { get { return mainView as GridView; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                (value as GridView)?.Attach(this);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; View?.Bind(); }
        }

        /// <summary>
        /// UseEmbeddedNavigator is only stored and no navigator bar appears, unlike DevExpress,
        /// which docks one under the grid when it is true; MenuManager, RepositoryItems and
        /// ViewCollection are likewise only kept.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public object MenuManager { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();

        public event KeyPressEventHandler EditorKeyPress;
        internal void RaiseEditorKeyPress(KeyPressEventArgs e) { EditorKeyPress?.Invoke(this, e); }

        public void BeginInit() { }
        public void EndInit() { View?.Bind(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        bool allowEdit = true;
        internal Action Changed;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
        /// <summary>
        /// AllowFocus, AllowMove, AllowSize, FixedWidth, ShowCaption and the sort and group options
        /// are only stored. A column with AllowFocus false can still take focus in this stub, and
        /// ShowCaption false still shows the header text, unlike DevExpress.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        /// <summary>
        /// Filter options are only stored, since this stub has no filtering.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    /// <summary>A grid column; Visible/VisibleIndex place it among the view's shown columns.</summary>
    public class GridColumn : Component
    {
        internal GridView View;
        internal DataGridViewColumn DgvColumn;
        internal bool visible;
        internal int requestedIndex = -1;
        string caption, fieldName;
        int width;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn.Changed = Changed;
        }

        void Changed() { View?.SyncColumns(); }

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>
        /// AppearanceCell and AppearanceHeader never reach the DataGridView columns, so setting
        /// their colours or fonts changes nothing here, unlike DevExpress, where they style the
        /// column's cells and header.
        /// </summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();

        public GridSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem());
                return Summary[0];
            }
        }

        public bool Visible
        {
            get { return View != null ? View.VisibleIndexOf(this) >= 0 : visible; }
            set
            {
                if (View != null) View.SetVisible(this, value);
                else { visible = value; if (!value) requestedIndex = -1; }
            }
        }

        public int VisibleIndex
        {
            get { return View != null ? View.VisibleIndexOf(this) : (visible ? requestedIndex : -1); }
            set
            {
                if (View != null) View.SetVisibleIndex(this, value);
                else { requestedIndex = value; visible = value >= 0; }
            }
        }

        public int ColumnHandle { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public string GetTextCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            view.ColumnAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            var c = this[index];
            base.RemoveItem(index);
            view.ColumnRemoved(c);
        }

        protected override void ClearItems()
        {
            var all = this.ToList();
            base.ClearItems();
            foreach (var c in all) view.ColumnRemoved(c);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { ShowForFocusedRow }
    public enum ShowFilterPanelMode { Never }

    public class BaseView : Component { }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn) { FocusedColumn = focusedColumn; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = int.MinValue;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InColumnPanel { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus }
    public enum GridMultiSelectMode { CellSelect }

    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, bool isRowIndicator)
        {
            RowHandle = rowHandle;
            Info = new IndicatorObjectInfoArgs { IsRowIndicator = isRowIndicator };
        }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridOptionsView
    {
        bool showIndicator = true, showFooter;
        internal Action Changed;
        /// <summary>
        /// ShowGroupPanel, ShowFilterPanelMode, ShowButtonMode, the line options and RowAutoHeight
        /// are only stored. No group panel is drawn even though ShowGroupPanel defaults to true,
        /// and rows never grow to fit their text, unlike DevExpress.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed?.Invoke(); } }
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; Changed?.Invoke(); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsBehavior
    {
        bool editable = true;
        internal Action Changed;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(); } }
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// These are only stored: this stub never lets users sort by clicking a header or drag
        /// columns to reorder them, whatever the values, whereas DevExpress allows both by default.
        /// </summary>
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        bool multiSelect;
        internal Action Changed;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// Menu options are only stored, and no column or footer context menu is shown, unlike
        /// DevExpress.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public class GridViewAppearances
    {
        /// <summary>
        /// FooterPanel is not applied to the footer label.
        /// </summary>
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    /// <summary>The grid's view: columns, options, focus, cell access and events over GridControl's DataGridView.</summary>
    public class GridView : BaseView, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        GridControl grid;
        int initCount;
        readonly List<GridColumn> order = new List<GridColumn>();
        int lastRow = InvalidRowHandle;
        GridColumn lastColumn;
        DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;
        int indicatorWidth = -1, rowHeight = -1;
        DataGridViewCell pendingCell;
        object pendingValue;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.Changed = SyncOptions;
            OptionsBehavior.Changed = SyncOptions;
            OptionsSelection.Changed = SyncOptions;
        }

        public GridColumnCollection Columns { get; }
        public string Name { get; set; }
        public bool ActiveFilterEnabled { get; set; }
        public string PaintStyleName { get; set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>
        /// Here RowFocus also makes a click select the whole row (full row selection), while in
        /// DevExpress this property only chooses how the focus rectangle is drawn.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get { return focusRectStyle; } set { focusRectStyle = value; SyncOptions(); } }
        public int IndicatorWidth { get { return indicatorWidth; } set { indicatorWidth = value; SyncOptions(); } }

        public int RowHeight
        {
            get { return rowHeight > 0 ? rowHeight : (Dgv != null ? Dgv.RowTemplate.Height : 20); }
            set { rowHeight = value; SyncOptions(); }
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;

        public GridControl GridControl
        {
            get { return grid; }
            set { Attach(value); }
        }

        DataGridView Dgv { get { return grid?.Grid; } }

        internal void Attach(GridControl g)
        {
            if (grid == g) return;
            grid = g;
            if (g == null) return;
            g.MainView = this;
            SyncOptions();
            Bind();
        }

        // ---- columns -------------------------------------------------------------------------

        internal int VisibleIndexOf(GridColumn c) { return order.IndexOf(c); }

        internal void ColumnAdded(GridColumn c)
        {
            c.View = this;
            if (initCount == 0 && c.visible)
                order.Insert(c.requestedIndex < 0 ? order.Count : Math.Min(c.requestedIndex, order.Count), c);
            SyncColumns();
        }

        internal void ColumnRemoved(GridColumn c)
        {
            order.Remove(c);
            c.View = null;
            if (c.DgvColumn != null && Dgv != null && Dgv.Columns.Contains(c.DgvColumn)) Dgv.Columns.Remove(c.DgvColumn);
            c.DgvColumn = null;
        }

        internal void SetVisible(GridColumn c, bool value)
        {
            c.visible = value;
            if (initCount > 0) { if (!value) c.requestedIndex = -1; return; }
            if (value && !order.Contains(c)) order.Add(c);
            if (!value) order.Remove(c);
            SyncColumns();
        }

        internal void SetVisibleIndex(GridColumn c, int index)
        {
            c.requestedIndex = index;
            c.visible = index >= 0;
            if (initCount > 0) return;
            order.Remove(c);
            if (index >= 0) order.Insert(Math.Min(index, order.Count), c);
            SyncColumns();
        }

        /// <summary>Creates/updates the DataGridView column of each grid column and orders them by VisibleIndex.</summary>
        internal void SyncColumns()
        {
            if (Dgv == null || initCount > 0) return;
            bool added = false;
            var table = TableOf(grid.DataSource);
            foreach (var c in Columns)
            {
                bool isCheck = c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && table != null
                    && c.FieldName != null && table.Columns.Contains(c.FieldName) && table.Columns[c.FieldName].DataType == typeof(bool))
                    || (c.ColumnEdit == null && c.UnboundType == UnboundColumnType.Boolean);
                bool isCombo = c.ColumnEdit is RepositoryItemComboBox;
                var want = isCheck ? typeof(DataGridViewCheckBoxColumn) : isCombo ? typeof(DataGridViewComboBoxColumn) : typeof(DataGridViewTextBoxColumn);
                if (c.DgvColumn == null || c.DgvColumn.GetType() != want)
                {
                    if (c.DgvColumn != null && Dgv.Columns.Contains(c.DgvColumn)) Dgv.Columns.Remove(c.DgvColumn);
                    c.DgvColumn = isCheck ? new DataGridViewCheckBoxColumn()
                        : isCombo ? (DataGridViewColumn)new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing }
                        : new DataGridViewTextBoxColumn();
                    c.DgvColumn.Tag = c;
                    c.DgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    Dgv.Columns.Add(c.DgvColumn);
                    added = true;
                }
                var d = c.DgvColumn;
                d.DataPropertyName = c.FieldName;
                d.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                d.HeaderText = c.GetTextCaption();
                d.Visible = order.Contains(c);
                if (c.Width > 0) d.Width = c.Width;
                d.ReadOnly = isCheck || !(OptionsBehavior.Editable && c.OptionsColumn.AllowEdit);
            }
            for (int i = 0; i < order.Count; i++)
                if (order[i].DgvColumn != null) order[i].DgvColumn.DisplayIndex = i;
            if (added && Dgv.DataSource != null)
            {
                var ds = Dgv.DataSource;
                Dgv.DataSource = null;
                Dgv.DataSource = ds;
            }
        }

        void SyncOptions()
        {
            if (Dgv == null) return;
            Dgv.RowHeadersVisible = OptionsView.ShowIndicator;
            if (indicatorWidth > 4) Dgv.RowHeadersWidth = indicatorWidth;
            Dgv.MultiSelect = OptionsSelection.MultiSelect;
            Dgv.SelectionMode = focusRectStyle == DrawFocusRectStyle.RowFocus
                ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            if (rowHeight > 0)
            {
                Dgv.RowTemplate.Height = rowHeight;
                foreach (DataGridViewRow r in Dgv.Rows) r.Height = rowHeight;
            }
            grid.Footer.Visible = OptionsView.ShowFooter;
            foreach (var c in Columns)
                if (c.DgvColumn != null && !(c.DgvColumn is DataGridViewCheckBoxColumn))
                    c.DgvColumn.ReadOnly = !(OptionsBehavior.Editable && c.OptionsColumn.AllowEdit);
        }

        static DataTable TableOf(object source)
        {
            return source as DataTable ?? (source as DataView)?.Table;
        }

        internal void Bind()
        {
            if (Dgv == null) return;
            CancelOpenEdit(null, EventArgs.Empty);
            SyncColumns();
            Dgv.DataSource = grid.DataSource;
            // the footer follows the bound rows themselves (rows bound while the grid is hidden raise
            // no grid events)
            if (boundRows != null) boundRows.ListChanged -= RowsListChanged;
            if (boundRows != null) boundRows.Table.TableClearing -= CancelOpenEdit;
            boundRows = Rows;
            if (boundRows != null) boundRows.ListChanged += RowsListChanged;
            if (boundRows != null) boundRows.Table.TableClearing += CancelOpenEdit;
            SyncOptions();
            UpdateTotalSummary();
            DrawHeaderIndicator();
        }

        DataView boundRows;

        void RowsListChanged(object sender, ListChangedEventArgs e) { OnRowsChanged(); }

        /// <summary>As the real grid, an open editor is dropped before its rows are cleared or rebound (Mono's DataGridView breaks otherwise).</summary>
        void CancelOpenEdit(object sender, EventArgs e)
        {
            if (Dgv != null && Dgv.IsCurrentCellInEditMode) Dgv.CancelEdit();
        }

        public void PopulateColumns()
        {
            Columns.Clear();
            var table = TableOf(grid?.DataSource);
            if (table == null) return;
            foreach (DataColumn dc in table.Columns)
                Columns.Add(new GridColumn { FieldName = dc.ColumnName, Caption = dc.Caption, Visible = true });
        }

        public List<GridColumn> VisibleColumns { get { return new List<GridColumn>(order); } }

        public GridColumn GetVisibleColumn(int index) { return index >= 0 && index < order.Count ? order[index] : null; }

        // ---- rows and cells ------------------------------------------------------------------

        public int RowCount { get { return Rows != null ? Rows.Count : Dgv == null ? 0 : Dgv.Rows.Count; } }

        /// <summary>
        /// This property is read-only here, so focus can't be moved by assigning a row handle,
        /// unlike DevExpress, where setting FocusedRowHandle moves the focus.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                if (Dgv == null) return InvalidRowHandle;
                if (Dgv.CurrentCell != null) return Dgv.CurrentCell.RowIndex;
                return Dgv.Rows.Count > 0 ? 0 : InvalidRowHandle;
            }
        }

        public GridColumn FocusedColumn
        {
            get { return Dgv?.CurrentCell == null ? null : Dgv.Columns[Dgv.CurrentCell.ColumnIndex].Tag as GridColumn; }
            set
            {
                if (Dgv == null || value?.DgvColumn == null || !value.DgvColumn.Visible || Dgv.Rows.Count == 0) return;
                Dgv.CurrentCell = Dgv[value.DgvColumn.Index, Math.Max(0, FocusedRowHandle)];
            }
        }

        public object FocusedValue
        {
            get { return Dgv?.CurrentCell?.Value; }
        }

        /// <summary>While the editor is open the value goes into the editor; otherwise straight into the cell.</summary>
        public void SetFocusedValue(object value)
        {
            var cell = Dgv?.CurrentCell;
            if (cell == null) return;
            if (Dgv.IsCurrentCellInEditMode && Dgv.EditingControl != null)
                Dgv.EditingControl.Text = value == null ? "" : value.ToString();
            else
                cell.Value = value ?? DBNull.Value;
        }

        public void MoveNext()
        {
            var cell = Dgv?.CurrentCell;
            if (cell != null && cell.RowIndex + 1 < Dgv.Rows.Count)
                Dgv.CurrentCell = Dgv[cell.ColumnIndex, cell.RowIndex + 1];
        }

        /// <summary>The bound rows in their order (the table's default view), whether or not the grid has made its rows yet.</summary>
        DataView Rows { get { return (grid?.DataSource as DataTable)?.DefaultView ?? grid?.DataSource as DataView; } }

        public object GetRow(int rowHandle)
        {
            var rows = Rows;
            if (rows != null) return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
            if (Dgv == null || rowHandle < 0 || rowHandle >= Dgv.Rows.Count) return null;
            return Dgv.Rows[rowHandle].DataBoundItem;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle) as DataRowView;
            if (row != null && row.Row.Table.Columns.Contains(fieldName)) return row[fieldName];
            var c = Columns[fieldName];
            if (c?.DgvColumn != null && rowHandle >= 0 && rowHandle < Dgv.Rows.Count) return Dgv[c.DgvColumn.Index, rowHandle].Value;
            return null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public int[] GetSelectedRows()
        {
            if (Dgv == null) return new int[0];
            var rows = new SortedSet<int>();
            foreach (DataGridViewRow r in Dgv.SelectedRows) rows.Add(r.Index);
            foreach (DataGridViewCell c in Dgv.SelectedCells) rows.Add(c.RowIndex);
            if (rows.Count == 0 && Dgv.CurrentCell != null) rows.Add(Dgv.CurrentCell.RowIndex);
            return rows.Where(i => i >= 0).ToArray();
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            if (Dgv == null) return info;
            var h = Dgv.HitTest(pt.X, pt.Y);
            info.RowHandle = h.RowIndex >= 0 ? h.RowIndex : InvalidRowHandle;
            info.Column = h.ColumnIndex >= 0 ? Dgv.Columns[h.ColumnIndex].Tag as GridColumn : null;
            info.InRow = h.RowIndex >= 0 && (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader);
            info.InColumnPanel = h.Type == DataGridViewHitTestType.ColumnHeader || h.Type == DataGridViewHitTestType.TopLeftHeader;
            return info;
        }

        public void ShowEditor()
        {
            if (Dgv?.CurrentCell != null && !Dgv.CurrentCell.ReadOnly) Dgv.BeginEdit(true);
        }

        /// <summary>Commits the open editor (or a pending check box toggle) into the cell.</summary>
        public void CloseEditor()
        {
            if (pendingCell != null)
            {
                var cell = pendingCell;
                pendingCell = null;
                cell.Value = pendingValue;
            }
            if (Dgv != null && Dgv.IsCurrentCellInEditMode) Dgv.EndEdit();
        }

        /// <summary>Commits the editor and the current row into the bound table.</summary>
        public void UpdateCurrentRow()
        {
            CloseEditor();
            if (Dgv?.DataSource != null && Dgv.BindingContext != null)
                Dgv.BindingContext[Dgv.DataSource].EndCurrentEdit();
        }

        public void CopyToClipboard()
        {
            if (Dgv == null) return;
            Dgv.ClipboardCopyMode = OptionsBehavior.CopyToClipboardWithColumnHeaders
                ? DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText : DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            var data = Dgv.GetClipboardContent();
            if (data != null) Clipboard.SetDataObject(data);
        }

        /// <summary>Recomputes the footer: Count items count rows, Custom items ask CustomSummaryCalculate.</summary>
        public void UpdateTotalSummary()
        {
            if (grid == null) return;
            var parts = new List<string>();
            foreach (var c in order)
                foreach (var item in c.Summary)
                {
                    object value = null;
                    if (item.SummaryType == SummaryItemType.None) continue;
                    // Sum, Average, Min and Max leave the value null, so such a footer item shows
                    // its format around an empty value; DevExpress computes these over the rows.
                    if (item.SummaryType == SummaryItemType.Count) value = RowCount;
                    else if (item.SummaryType == SummaryItemType.Custom)
                    {
                        // The handler is called once per item, and nothing it sets on the args is
                        // read back, so a Custom item always shows an empty value. DevExpress
                        // raises this for a start pass, once for each row and a finish pass, and
                        // displays the total value the handler sets.
                        var e = new CustomSummaryEventArgs(item);
                        CustomSummaryCalculate?.Invoke(this, e);
                    }
                    parts.Add(string.Format(string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat, value));
                }
            grid.Footer.Text = string.Join("    ", parts);
        }

        // ---- events from the DataGridView ----------------------------------------------------

        internal void OnCellValueChanged(int row, int col)
        {
            if (row < 0 || col < 0) return;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, Dgv.Columns[col].Tag as GridColumn, Dgv[col, row].Value));
        }

        internal void OnFocusMoved()
        {
            int row = Dgv.CurrentCell == null ? InvalidRowHandle : Dgv.CurrentCell.RowIndex;
            var col = FocusedColumn;
            if (row != lastRow && (row >= 0 || RowCount == 0))
            {
                lastRow = row;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row));
            }
            if (col != null && col != lastColumn)
            {
                lastColumn = col;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(col));
            }
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            var combo = Dgv[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
            if (combo != null)
            {
                var items = ((RepositoryItemComboBox)column.ColumnEdit).Items;
                if (combo.Items.Count != items.Count + (e.Value == null || e.Value == DBNull.Value || items.Contains(e.Value) ? 0 : 1))
                {
                    combo.Items.Clear();
                    foreach (var i in items) combo.Items.Add(i);
                    if (e.Value != null && e.Value != DBNull.Value && !items.Contains(e.Value)) combo.Items.Add(e.Value);
                }
            }
            if (CustomDrawCell == null) return;
            // Only the ForeColor and BackColor the handler puts in Appearance reach the cell.
            // Unlike DevExpress, the args carry no graphics, bounds or cell value, so a handler
            // cannot paint the cell itself.
            var args = new RowCellCustomDrawEventArgs(e.RowIndex, column);
            CustomDrawCell(this, args);
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
        }

        internal void OnRowPrePaint(int row)
        {
            if (CustomDrawRowIndicator == null || !OptionsView.ShowIndicator) return;
            if (row == 0) DrawHeaderIndicator();
            // Only the DisplayText and ForeColor the handler sets are applied to the row header.
            // DevExpress also lets the handler draw the indicator itself.
            var args = new RowIndicatorCustomDrawEventArgs(row, true);
            CustomDrawRowIndicator(this, args);
            var cell = Dgv.Rows[row].HeaderCell;
            if (!Equals(cell.Value, args.Info.DisplayText)) cell.Value = args.Info.DisplayText;
            if (!args.Appearance.ForeColor.IsEmpty) cell.Style.ForeColor = args.Appearance.ForeColor;
        }

        void DrawHeaderIndicator()
        {
            if (CustomDrawRowIndicator == null || Dgv == null) return;
            var head = new RowIndicatorCustomDrawEventArgs(InvalidRowHandle, false);
            CustomDrawRowIndicator(this, head);
            if (!Equals(Dgv.TopLeftHeaderCell.Value, head.Info.DisplayText)) Dgv.TopLeftHeaderCell.Value = head.Info.DisplayText;
        }

        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseDoubleClick(MouseEventArgs e) { DoubleClick?.Invoke(this, e); }

        internal void OnCellClick(int row, int col)
        {
            if (row < 0 || col < 0 || Dgv.Columns[col] is DataGridViewCheckBoxColumn) return;
            if (!Dgv[col, row].ReadOnly && !Dgv.IsCurrentCellInEditMode) Dgv.BeginEdit(true);
        }

        /// <summary>A click on a check box cell toggles it through the column's RepositoryItemCheckEdit.</summary>
        internal void OnCellContentClick(int row, int col)
        {
            if (row < 0 || col < 0) return;
            var column = Dgv.Columns[col].Tag as GridColumn;
            if (!(Dgv.Columns[col] is DataGridViewCheckBoxColumn) || column == null) return;
            if (!OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit) return;
            var cell = Dgv[col, row];
            bool value = cell.Value != null && cell.Value != DBNull.Value && Convert.ToBoolean(cell.Value);
            pendingCell = cell;
            pendingValue = !value;
            (column.ColumnEdit as RepositoryItemCheckEdit)?.RaiseCheckedChanged(this);
            CloseEditor();
        }

        internal void OnComboEditorChanged(ComboBox editor)
        {
            var column = FocusedColumn;
            (column?.ColumnEdit as RepositoryItemComboBox)?.RaiseEditValueChanged(editor);
        }

        /// <summary>A key typed on the grid itself goes to EditorKeyPress and then opens the editor with it.</summary>
        internal void OnGridKeyPress(KeyPressEventArgs e)
        {
            var before = Dgv.CurrentCell;
            grid.RaiseEditorKeyPress(e);
            var cell = Dgv.CurrentCell;
            if (e.Handled || cell == null || cell != before || cell.ReadOnly || char.IsControl(e.KeyChar)) return;
            if (!Dgv.IsCurrentCellInEditMode) Dgv.BeginEdit(false);
            var box = Dgv.EditingControl as TextBox;
            if (box != null)
            {
                box.Text = e.KeyChar.ToString();
                box.SelectionStart = box.Text.Length;
                e.Handled = true;
            }
        }

        internal void OnRowsChanged()
        {
            if (OptionsBehavior.AutoUpdateTotalSummary) UpdateTotalSummary();
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0 && --initCount > 0) return;
            order.Clear();
            order.AddRange(Columns.Where(c => c.visible)
                .Select((c, i) => new { c, i })
                .OrderBy(x => x.c.requestedIndex < 0 ? int.MaxValue : x.c.requestedIndex).ThenBy(x => x.i)
                .Select(x => x.c));
            SyncColumns();
            SyncOptions();
        }
    }
}
