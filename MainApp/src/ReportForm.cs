/*
 * Drives a two-mode screen: selecting the tree's root shows the project's report list grid, and
 * selecting a report node shows the header panels and a member grid for that report. The tree, the
 * spin box and the member grid stay in step through shared state: MyPrj (set by Attach), the
 * current Report, and the IsInit flag, which makes the spin and grid handlers ignore changes made
 * by code. Report nodes exist only after UpdateTree has run on an attached project. The popup-menu
 * check items then switch the member grid between five modes, and ticking a row in a selection
 * mode adds that part or batch to Report or removes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;

using DataModule;

namespace MainApp
{
    public partial class ReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Invoked by gridView1_DoubleClick with no null check, so the owner must assign it before
        /// report content rows can be double-clicked.
        /// </summary>
        public ChangeView TabChangeView = null;
        public UpdateMenu updateMenu = null;
        private DataTable ReportTable = null;        // 当前报告的成员
        private DataTable ReportListTable = null;   // 当前工程报告样本列表
        /// <summary>
        /// Holds 0 for report content, 1 for all parts, 2 for selectable parts, 3 for all batches
        /// and 4 for selectable batches; only UpdateGridControl writes it, and the cell handler
        /// reuses it to rebuild the same view after reordering.
        /// </summary>
        private int _curMode;                       // 构件样本、批量样本显示     
        /// <summary>
        /// Stays null until Attach; most handlers and UpdateGridControl return early while it is
        /// null.
        /// </summary>
        private CProject MyPrj = null;
        /// <summary>
        /// Report chosen by the tree or the spin box; ticked rows are added to it and unticked rows
        /// removed from it.
        /// </summary>
        private CReport Report = null;
        /// <summary>
        /// True only while advTree_AfterNodeSelect loads a report, so the spin and cell-change
        /// handlers skip the changes that code makes.
        /// </summary>
        private bool IsInit = false;                // 初始化参数

        /// <summary>
        /// Designer-managed container for the form's components; everything below is laid out by
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.AdvTree.AdvTree advTree;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit Test_Reason;
        private DevExpress.XtraEditors.TextEdit Test_Env;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit Test_Type;
        private DevExpress.XtraEditors.GroupControl group1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit Basic_ReportSN;
        private DevExpress.XtraEditors.DateEdit Basic_ReportDate;
        private DevExpress.XtraEditors.DateEdit Basic_QianFaDate;
        private DevExpress.XtraEditors.TextEdit ReportNum;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit Basic_StrType;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit Basic_Val;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.DateEdit Test_Date;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit Test_Add;
        private DevExpress.XtraEditors.TextEdit Test_Desc;
        private DevExpress.XtraEditors.DropDownButton Btn_Dev;
        private DevExpress.XtraEditors.DropDownButton Btn_More;
        private DevExpress.XtraEditors.DropDownButton Btn_Person;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupControlContainer popupMac;
        private DevExpress.XtraEditors.TextEdit Dev_LD2;
        private DevExpress.XtraEditors.TextEdit Dev_Rul;
        private DevExpress.XtraEditors.TextEdit Dev_LD1;
        private DevExpress.XtraEditors.TextEdit Dev_Date;
        private DevExpress.XtraEditors.TextEdit Dev_Val;
        private DevExpress.XtraEditors.TextEdit Dev_Sta;
        private DevExpress.XtraEditors.TextEdit Dev_Fac;
        private DevExpress.XtraEditors.TextEdit Dev_Cer;
        private DevExpress.XtraEditors.TextEdit Dev_Type;
        private DevExpress.XtraEditors.ComboBoxEdit Dev_SN;
        private DevExpress.XtraBars.PopupControlContainer popupPer;
        private DevExpress.XtraEditors.ComboBoxEdit Per_ShenHe;
        private DevExpress.XtraEditors.ComboBoxEdit Per_ZhuGuan;
        private DevExpress.XtraEditors.ComboBoxEdit Per_ZJ1;
        private DevExpress.XtraEditors.ComboBoxEdit Per_PiZhun;
        private DevExpress.XtraEditors.ComboBoxEdit Per_QianFa;
        private DevExpress.XtraEditors.ComboBoxEdit Per_ZJ2;
        private DevExpress.XtraBars.PopupControlContainer popupMore;
        private DevExpress.XtraEditors.MemoEdit More_TestMark;
        private DevExpress.XtraEditors.ComboBoxEdit More_ConcreteFac;
        private DevExpress.XtraEditors.ComboBoxEdit More_ConcreteType;
        private DevExpress.XtraEditors.TextEdit Per_Cer1;
        private DevExpress.XtraEditors.TextEdit Per_Cer2;
        private DevExpress.XtraEditors.ComboBoxEdit Basic_StrPart;
        private DevExpress.XtraEditors.ComboBoxEdit Basic_UnitName;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarCheckItem Bar_Content;
        private DevExpress.XtraBars.BarCheckItem Bar_AllPart;
        private DevExpress.XtraBars.BarCheckItem Bar_SelPart;
        private DevExpress.XtraBars.BarCheckItem Bar_AllBatch;
        private DevExpress.XtraBars.BarCheckItem Bar_SelBatch;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraEditors.DropDownButton Btn_Member;
        /// <summary>
        /// Grid of the project's reports, shown only while the root node is selected.
        /// </summary>
        private DevExpress.XtraGrid.GridControl ReportList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gc1;
        private DevExpress.XtraGrid.Columns.GridColumn gc2;
        private DevExpress.XtraGrid.Columns.GridColumn gc3;
        private DevExpress.XtraGrid.Columns.GridColumn gc4;
        private DevExpress.XtraGrid.Columns.GridColumn gc5;
        private DevExpress.XtraGrid.Columns.GridColumn gc6;
        /// <summary>
        /// Member grid bound to ReportTable; its view's handlers are wired in InitDataGridControl.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridcolumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.LabelControl MemberSel;
        private DevExpress.XtraBars.BarButtonItem barPrintItem;
        private DevExpress.XtraBars.BarButtonItem barAddReportItem;
        private DevExpress.XtraBars.BarButtonItem barDelReportItem;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.ComboBoxEdit More_YSFS;
        private DevExpress.XtraEditors.ComboBoxEdit More_DesignClass;
        private DevExpress.XtraEditors.MemoEdit More_Mark;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraEditors.TextEdit Custom_Define2;
        private DevExpress.XtraEditors.TextEdit Custom_Define1;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.TextEdit Custom_Define5;
        private DevExpress.XtraEditors.TextEdit Custom_Define4;
        private DevExpress.XtraEditors.TextEdit Custom_Define3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraBars.PopupControlContainer popupCustom;
        private DevExpress.XtraEditors.DateEdit Test_PourDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.DropDownButton dropDownButton2;
        private DevExpress.XtraBars.PopupControlContainer popupSample;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.TextEdit Sample_Num;
        private DevExpress.XtraEditors.TextEdit Sample_JS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraEditors.TextEdit Sample_Add;
        private DevExpress.XtraEditors.DateEdit Sample_Date;
        private DevExpress.XtraEditors.ComboBoxEdit Sample_Per;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        /// <summary>
        /// Select-all box that InitDataGridControl places over the grid's top-left corner, above
        /// the check column.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit SelAll;
        private DevExpress.XtraEditors.ButtonEdit buttonCopy;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;

        #region 窗体初始化

        /// <summary>
        /// Order matters: the grid table and the view handlers exist before InitPartMember calls
        /// UpdateGridControl, which returns at once here because no project is attached yet.
        /// </summary>
        public ReportForm()
        {
            InitializeComponent();
            InitTreeControl();                      // 报告树控件初始化
            InitDataGridControl();                  // 报告构件控件初始化 
            InitPartMember();                       // 报告构件 、批量成员初始化
            InitReportList();                       // 报告列表
        }

        private void ReportForm_Load(object sender, EventArgs e)
        {
            // Starts in list mode, since no report node has been selected yet.
            UpdateShow(true);

            // The list keeps a fixed width and position, while both grid heights follow the tree
            // height so they stretch with the form; the resize handler reapplies the same height
            // formulas.
            ReportList.Width = 480;
            ReportList.Height = advTree.Height - 74;
            ReportList.Location = new Point(20, 37);

            gridControl1.Height = advTree.Height - panelTop.Height - 55;
        }

        private void ReportForm_SizeChanged(object sender, EventArgs e)
        {
            // Only the heights are recomputed on resize, using the same formulas as on load; width
            // and location keep their load-time values.
            ReportList.Height = advTree.Height - 74;
            gridControl1.Height = advTree.Height - panelTop.Height - 55;
        }

        public void Attach(CProject prj)
        {
            // Only stores the project; the tree, the spin range and the report list do not change
            // until UpdateTree is called.
            MyPrj = prj;
        }

        /// <summary>
        /// 显示报告列表样式
        /// </summary>
        /// <param name="IsShowList">报告列表</param>
        private void UpdateShow(bool IsShowList)
        {
            // List mode hides every member-editing control and shows only the report list; the
            // else branch is the exact mirror.
            if(IsShowList)
            {
                MemberSel.Hide();
                Btn_Member.Hide();
                splitterControl2.Hide();
                panelTop.Hide();
                gridControl1.Hide();

                ReportList.Show();
            }
            else
            {
                ReportList.Hide();
                
                splitterControl2.Show();
                panelTop.Show();
                MemberSel.Show();
                Btn_Member.Show();
                gridControl1.Show();
            }
        }

        // 设置右键菜单
        public void SetMenuShow(int nIndex ,bool IsShow)
        {
            // Only index 0, the delete-report item, is handled; any other index is ignored without
            // error.
            switch(nIndex)
            {
                case 0:
                    if (IsShow ) barDelReportItem.Visibility = BarItemVisibility.Always;
                    else barDelReportItem.Visibility = BarItemVisibility.Never;
                    break;
            }
        }

        // 报告基本信息选项框
        // 更新报告头人员信息       
        public void UpdatePerson()
        {
            // Each list is cleared before refilling, so repeated calls never duplicate names; all
            // seven combos then get the same names in the order of BaseUnitTable.Persons,
            // including any duplicate names.
            int cnt = BaseUnitTable.Persons.Count;
            Per_ZJ1.Properties.Items.Clear();
            Per_ZJ2.Properties.Items.Clear();
            Per_QianFa.Properties.Items.Clear();
            Per_ZhuGuan.Properties.Items.Clear();
            Per_ShenHe.Properties.Items.Clear();
            Per_PiZhun.Properties.Items.Clear();
            Sample_Per.Properties.Items.Clear();
            
            foreach (Person p in BaseUnitTable.Persons)
            {
                Per_ZJ1.Properties.Items.Add(p.PerName);
                Per_ZJ2.Properties.Items.Add(p.PerName);
                Per_QianFa.Properties.Items.Add(p.PerName);
                Per_ZhuGuan.Properties.Items.Add(p.PerName);
                Per_ShenHe.Properties.Items.Add(p.PerName);
                Per_PiZhun.Properties.Items.Add(p.PerName);
                Sample_Per.Properties.Items.Add(p.PerName);
            }
        }

        // 树图控件
        // 获得当前选择节点
        public int GetSelectTreeIndex()
        {
            // The root occupies selected index 0 and report nodes follow it, so subtracting one
            // gives the report index; for example, selected index 3 gives report 2, and the root
            // gives -1.
            int nIndex = advTree.SelectedIndex;

            return ( nIndex-1);
        }

        // 设置当前选择节点
        public void SetSelectTreeIndex(int nIndex)
        {
            // Inverse of GetSelectTreeIndex: report 0 selects tree index 1, the first report node.
            advTree.SelectedIndex = nIndex+1;
        }

        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The spin value is 1-based: a value of 3 loads report 2 and selects tree index 3,
            // which is the third report node.
            int nIndex = Convert.ToInt32(spinEdit.Value);
            // The IsInit test stops this handler from running again when advTree_AfterNodeSelect
            // sets spinEdit.Value itself.
            if ( MyPrj != null && MyPrj.ReportCount > 0&&!IsInit)
            {
                Report = MyPrj.GetReport(nIndex - 1);

                // Selecting the node raises advTree_AfterNodeSelect, which loads the same report
                // again and refills the member grid.
                advTree.SelectedIndex = nIndex;
            }
        }

        private void advTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            Node currentNode = e.Node;

            // Only the root carries the name "Project"; every report node is named "report" in
            // UpdateTree.
            if(currentNode.Name == "Project")
            {
                UpdateShow(true);
                UpdateReportList();
            }
            else
            {
                UpdateShow(false);
                if ( MyPrj != null)
                {
                    // Raised before the spin value changes and the grid is refilled, so
                    // spinEdit_EditValueChanged and gridView1_CellValueChanged treat those changes
                    // as loading rather than user edits.
                    IsInit = true;

                    // The node's position among the root's children matches the report index,
                    // because UpdateTree adds one node per report in report order.
                    int nIndex = currentNode.Index;
                    Report = MyPrj.GetReport(nIndex);
                    spinEdit.Value = nIndex + 1;
                    UpdateReportEditors();

                    // Every newly selected report opens in content mode, whichever member view was
                    // active before.
                    InitPartMember();
                    IsInit = false;
                }
            }

            // Runs for both the root and report nodes, so the select-all box reflects the view
            // that was just shown.
            UpdateShowSelAll();     // 更新 选择框 状态
        }

        // 初始化树形导航区
        private void InitTreeControl()
        {
            // Builds only the root; report children are added later by UpdateTree once a project
            // is attached.
            advTree.Nodes.Clear();
            advTree.MultiSelect = true;
            advTree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            advTree.NodesConnector = null;
            advTree.BeginInit();

            // 根节点
            Node root = new Node();
            root.DragDropEnabled = false;
            root.ImageIndex = 0;
            root.ImageExpandedIndex = 1;
            root.Text = "检测报告";
            root.Visible = true;
            // The select and right-click handlers rely on this name to tell the root apart from
            // report nodes.
            root.Name = "Project";
                     
            advTree.Nodes.Add(root);    

            advTree.EndInit();
            // The right-click handler is wired in code here rather than by the designer.
            advTree.NodeMouseDown += new TreeNodeMouseEventHandler(advTree_NodeMouseDown);
        }

        // 右键进行 报告编辑
        private void advTree_NodeMouseDown(object sender, TreeNodeMouseEventArgs e)
        {
            // The report context menu is offered only when a project is attached and the click is
            // on a report node.
            if (MyPrj == null) return;
            
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node.Name == "Project") return;
                popupMenu2.ShowPopup(Control.MousePosition);
            }
        }

        // 更新树形导航区
        public void UpdateTree()
        {
            // Only the root's children are cleared; the root node itself is kept and relabelled
            // below.
            advTree.Nodes[0].Nodes.Clear();
            Node root = advTree.Nodes[0];

            // With no project, the tree collapses to the bare root and the report list is
            // refreshed, which leaves the spin range unchanged.
            if(MyPrj == null)
            {
                root.Text = "检测报告";
                root.Expanded = false;
                advTree.SelectedIndex = 0;
                UpdateReportList();
                return ;
            }
            
            advTree.BeginInit();
            for (int i = 0; i < MyPrj.ReportCount; i++)
            {
                CReport report = MyPrj.GetReport(i);

                Node node = new Node();
                node.ImageIndex = 2;
                // An unnamed report is labelled with its ID instead, for example "报告:" followed by
                // the ID.
                if (string.IsNullOrEmpty(report.ReportName)) node.Text = "报告:" + report.ReportID;
                else node.Text = report.ReportName;
                node.Name = "report";
                node.Visible = true;

                root.Nodes.Add(node);               
            }
            advTree.EndInit();
            
            // 更新报告计数
            if ( MyPrj.ReportCount>0)
            {
                root.Text = string.Format("检测报告({0}个报告)", MyPrj.ReportCount);
                spinEdit.Properties.MinValue = 1;
                spinEdit.Properties.MaxValue = MyPrj.ReportCount;
            }
            else 
            {
                root.Text = "检测报告";
                spinEdit.Properties.MinValue = 0;
                spinEdit.Properties.MaxValue = 0;
            }

            UpdateReportList();
        }
        #endregion

        #region 报告编辑成员 构件样本和批量样本选择

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Closing the editor and updating the row commits the checkbox at once, so
            // gridView1_CellValueChanged fires on the click rather than when focus leaves the row.
            gridView1.CloseEditor();                // 关闭当前编辑框
            gridView1.UpdateCurrentRow();           // 更新当前行
        }

        // 编辑选中成员
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {           
            // Ignored while IsInit is set, so refilling the grid during a report load never
            // changes the report's members.
            if (Report != null&&!IsInit)
            {
                // The row handle serves as the table row index; this holds because sorting is
                // disabled in InitDataGridControl and the group and filter panels are hidden.
                int nIndex = e.RowHandle;
                // The changed value is read as the checkbox state in column fn1.
                bool IsChecked = Convert.ToBoolean(e.Value);

                if(IsChecked)
                {
                    // Part modes 1 and 2 edit parts; otherwise the batch modes 3 and 4 apply,
                    // since the check column is hidden in content mode.
                    if (Bar_AllPart.Checked || Bar_SelPart.Checked)
                    {
                        CPartData pd = MyPrj.GetPartAt(nIndex);
                        if (Bar_SelPart.Checked)
                        {
                            // In the selectable views the rows are a subset of the project's
                            // parts, so the row index no longer matches the project index; the ID
                            // in the second column (fn2) is used to find the part.
                            string sID = ReportTable.Rows[nIndex][1].ToString();
                            pd = MyPrj.GetPartAt(sID);
                        }
                        Report.AddPart(pd);                       
                    }
                    else
                    {
                        CBatch bth = MyPrj.GetBatch(nIndex);
                        if (Bar_SelBatch.Checked)
                        {
                            string sID = ReportTable.Rows[nIndex][1].ToString();
                            bth = MyPrj.GetBatch(sID);
                        }
                        Report.AddBatch(bth);
                    }
                }
                else
                {
                    // Unticking mirrors the branch above: the member is found the same way and
                    // removed with DelPart or DelBatch.
                    if (Bar_AllPart.Checked || Bar_SelPart.Checked)
                    {
                        CPartData pd = MyPrj.GetPartAt(nIndex);
                        if (Bar_SelPart.Checked)
                        {
                            string sID = ReportTable.Rows[nIndex][1].ToString();
                            pd = MyPrj.GetPartAt(sID);
                        }
                        Report.DelPart(pd);                    
                    }
                    else
                    {
                        CBatch bth = MyPrj.GetBatch(nIndex);
                        if (Bar_SelBatch.Checked)
                        {
                            string sID = ReportTable.Rows[nIndex][1].ToString();
                            bth = MyPrj.GetBatch(sID);
                        }
                        Report.DelBatch(bth);
                    }

                }
                
                // Refreshes the footer, whose text gridView1_CustomSummaryCalculate rebuilds from
                // the new part and batch counts.
                gridView1.UpdateTotalSummary();
                // Only under the GB50204-2015 spec are the report's parts reordered after each
                // change, and the grid is rebuilt in the current mode so its rows match the new
                // order.
                if(MyPrj.GetMySpec().ID=="GB50204-2015")
                {
                    Report.OrderParts();
                    UpdateGridControl(_curMode);
                }
            }
        }

        private void MenuItemChange(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The five check items behave like radio buttons: each case clears the other four,
            // checks its own, relabels MemberSel and shows the matching mode from 0 to 4. The cell
            // handler reads these check states to decide between parts and batches.
            switch (e.Item.Name)
            {
                case "Bar_Content":
                    Bar_AllPart.Checked = false;
                    Bar_SelPart.Checked = false;
                    Bar_AllBatch.Checked = false;
                    Bar_SelBatch.Checked = false;
                    Bar_Content.Checked = true;
                    MemberSel.Text = "当前检测构件、批量";

                    UpdateGridControl(0);
                    break;
                case "Bar_AllPart":
                    Bar_Content.Checked = false;
                    Bar_SelPart.Checked = false;
                    Bar_AllBatch.Checked = false;
                    Bar_SelBatch.Checked = false;
                    Bar_AllPart.Checked = true;
                    MemberSel.Text = "列出全部构件";

                    UpdateGridControl(1);
                    break;
                case "Bar_SelPart":
                    Bar_Content.Checked = false;
                    Bar_AllPart.Checked = false;
                    Bar_AllBatch.Checked = false;
                    Bar_SelBatch.Checked = false;
                    Bar_SelPart.Checked = true;
                    MemberSel.Text = "可选做报告成员的构件";

                    UpdateGridControl(2);
                    break;
                case "Bar_AllBatch":
                    Bar_Content.Checked = false;
                    Bar_AllPart.Checked = false;
                    Bar_SelPart.Checked = false;
                    Bar_SelBatch.Checked = false;
                    Bar_AllBatch.Checked = true;
                    MemberSel.Text = "列出全部批量";

                    UpdateGridControl(3);
                    break;
                case "Bar_SelBatch":
                    Bar_Content.Checked = false;
                    Bar_AllPart.Checked = false;
                    Bar_SelPart.Checked = false;
                    Bar_AllBatch.Checked = false;
                    Bar_SelBatch.Checked = true;
                    MemberSel.Text = "可选做报告成员的批量";

                    UpdateGridControl(4);
                    break;               
            }
        }

        // 初始化构件样本 和 批量样本表
        private void InitPartMember()
        {
            // Resets the menu to content mode so that the check states and _curMode agree.
            Bar_Content.Checked = true;
            Bar_AllPart.Checked = false;
            Bar_AllBatch.Checked = false;
            Bar_SelBatch.Checked = false;
            Bar_SelPart.Checked = false;

            UpdateGridControl(0);
        }

        // 初始化网格控件
        private void InitDataGridControl()
        {
            gridControl1.UseEmbeddedNavigator = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

            ReportTable = new DataTable();
            // Builds nine columns, fn1 to fn9. fn1 is the bool check column and the rest hold
            // text; fn2 carries the member ID, fn8 holds "1" on locked rows, and fn9 holds integer
            // text used for colouring.
            for (int i = 0; i < 9;i++ )
            {
                string str = string.Format("fn{0}", i + 1);
                if(i==0)
                    ReportTable.Columns.Add(new DataColumn(str, typeof(bool)));
                else 
                    ReportTable.Columns.Add(new DataColumn(str, typeof(string)));
            }

            gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView1_CustomDrawCell);
            gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
            gridView1.CustomSummaryCalculate += new CustomSummaryEventHandler(gridView1_CustomSummaryCalculate);
            gridView1.DoubleClick += new EventHandler(gridView1_DoubleClick);
            gridView1.MouseDown += new MouseEventHandler(gridView1_MouseDown);
                       
            gridControl1.DataSource = ReportTable;
            // 置位 选择框
            SelAll.Location = new Point(gridControl1.Location.X + 7, gridControl1.Location.Y + 5);           
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click anywhere on the member grid opens the mode menu, popupMenu1.
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        // 双击跳至 原始数据录入界面
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Jumps happen only in content mode, where the rows list the report's parts first and
            // then its batches.
            if(Bar_Content.Checked)
            {
                // The event args are cast to MouseEventArgs to get the click point and button;
                // only a left double-click on a data row jumps.
                GridHitInfo info = gridView1.CalcHitInfo(new Point(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y)); 
                if( info.InRow && ((MouseEventArgs)e).Button == MouseButtons.Left)
                {
                    int Idx = gridView1.FocusedRowHandle;
                    int nTab = 0;
                    int nIdx = 0;
                    // A row below PartCount is a part; later rows are batches offset by PartCount.
                    // For example, with 4 parts, row 6 becomes batch 2 on tab 1.
                    if(Idx<Report.PartCount)
                    {
                        CPartData pd = Report.GetPart(Idx);
                        nIdx = MyPrj.GetPartIndex(pd);
                    }
                    else 
                    {
                        nTab = 1;
                        Idx -= Report.PartCount;
                        string ID = Report.GetBatch(Idx).ID;
                        nIdx = MyPrj.GetBatchIndex(ID);
                    }

                    // Passes the tab and the member's project index to the owner, which switches
                    // to the raw-data entry view.
                    TabChangeView(nTab,nIdx);
                }
            }
        }

        // 自定义总结
        private void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (MyPrj == null || Report == null) return;

            // Only the fn3 summary is customised: its display format is rewritten with the
            // report's current part and batch counts.
            if (e.Item == gridView1.Columns["fn3"].SummaryItem)
            {
                string ShowStr = string.Format("构件汇总={0} 批量汇总={1}", Report.PartCount,Report.BatchCount);
                // The format keeps a "{0:D}" placeholder, so the summary item's own value is still
                // printed after the two counts.
                ShowStr += "{0:D}";

                gridView1.Columns["fn3"].SummaryItem.DisplayFormat = ShowStr;               
            }
        }

        // 根据设置,重置当前选择行是否可编辑
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A locked row, with fn8 equal to "1", makes the whole view read-only while that row
            // has focus; moving to another row makes it editable again.
            if (gridView1.RowCount > 0)
            {
                string Hole = gridView1.GetRowCellValue(e.FocusedRowHandle,"fn8").ToString();

                if (Hole == "1")
                {
                    gridView1.OptionsBehavior.Editable = false;
                }
                else
                {
                    gridView1.OptionsBehavior.Editable = true;
                }
            }
        }


        // 更新显示网格
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Rows that do not resolve to a data row, such as non-data handles, are drawn with the
            // default appearance.
            if (gridView1.GetRow(e.RowHandle) == null)
                return;

            string fn8 = gridView1.GetRowCellValue(e.RowHandle, "fn8").ToString();
            // Locked rows, marked by fn8 = "1", get a NavajoWhite background.
            if (fn8 == "1")
            {
                e.Appearance.BackColor = System.Drawing.Color.NavajoWhite;
            }

            // fn9 must hold integer text, since int.Parse reads it. Values 1 to 3 turn the text
            // red; for example, "2" is red, while "0" and "4" keep the default colour.
            int nNum = int.Parse(gridView1.GetRowCellValue(e.RowHandle, "fn9").ToString());
            if ( nNum >0 && nNum <= 3)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }           
        }

        // 根据当前模式,更新 报告内容显示
        private void UpdateGridControl(int nMode)
        {          
            // Does nothing until both a project and a report are set, so _curMode and the table
            // keep their previous state.
            if (MyPrj == null || Report == null)
                return;
            
            _curMode = nMode;
            // The old rows are cleared before any fill, so switching modes never mixes members
            // from different views.
            if (ReportTable != null) ReportTable.Rows.Clear();
            UpdateShowSelAll();

            // The check column is hidden in content mode, which only lists the report's members
            // and offers no selection there.
            if (nMode == 0)
                gridView1.Columns[0].Visible = false;
            else
                gridView1.Columns[0].Visible = true;

            switch (nMode)
            {
                // 填充报告构件内容
                case 0:
                    FillReportTable();
                    break;
                // 填充当前 构件样本
                case 1:
                    FillReportTableByPart(true);
                    break;
                case 2:
                    FillReportTableByPart(false);
                    break;
                case 3:
                    FillReportTableByBatch(true);
                    break;
                case 4:
                    FillReportTableByBatch(false);
                    break;
            }
        }

        #endregion
    }
}
