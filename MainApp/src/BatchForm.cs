/*
 * Lets the user group a project's tested parts into batches and inspect them through three areas:
 * a tree of batches on the left, a detail panel on top, and a bottom grid that shows either the
 * list of all batches or one batch's parts. The host passes in the project with Attach, then calls
 * UpdateTree, UpdateBatchList and InitControls. Selecting a tree node loads the shared Batch field
 * and refreshes the panel and part grid from it. Editing a field or ticking a part writes straight
 * into that batch, has the project recalculate it and repaints the panel. While code fills
 * controls itself it raises IsInit, so the change handlers do not write values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataBaseModule;
using DataModule;
using DevExpress.XtraEditors;
using DevComponents.AdvTree;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using System.Drawing.Printing;
using System.Linq;

namespace MainApp
{
    /// <summary>
    /// Borderless form with fixed pixel layout (AutoScaleMode None) that a host embeds and drives
    /// through Attach and the public Update, NewBatch and DelBatch methods. It calls back to the
    /// host through the TabChangeView and updateMenu delegates. Throughout the class a batch's
    /// index in the project is the shared key: it is the child position under the tree root, the
    /// row handle in the batch list grid and the spin value minus one.
    /// </summary>
    public class BatchForm : System.Windows.Forms.Form
    {
        //-------------------------------变量-------------------------------------
        private DataTable BatchTable = null;              //批量构件表
        /// <summary>
        /// Rows of the batch list grid, one per project batch in project order. InitBatchList
        /// creates its twelve string columns and UpdateBatchList clears and refills it, so a row
        /// handle in gridView2 is also a batch index.
        /// </summary>
        private DataTable BatchListTable = null;          //批量列表
        /// <summary>
        /// Batch whose details and members are on screen. Tree selection and a right-click on a
        /// batch node both reassign it, and most handlers do nothing while it is null.
        /// </summary>
        private CBatch Batch = null;
        /// <summary>
        /// Project, set only through Attach. While it is null the tree shows just its root and most
        /// actions return early.
        /// </summary>
        private CProject MyPrj = null;
        /// <summary>
        /// Raised while code fills controls or table cells itself, so the TextChanged,
        /// EditValueChanged, CellValueChanged and spin handlers skip writing those values back into
        /// the batch.
        /// </summary>
        private bool IsInit=false;
        //----------------------------------------------------------------VDFS0011
        private int  _curMode ;  
        //----------------------------------------------------------------VDFS0011

        //-------------------------------控件-------------------------------------
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the root node named Project and, under it, one child per batch in project order.
        /// The code treats SelectedIndex as the batch index plus one, and a child's Index as the
        /// batch index itself.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        /// <summary>
        /// Images 0 and 1 serve the root node collapsed and expanded; image 2 is given to each
        /// batch node by UpdateTree.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Shows the one-based position of the selected batch. UpdateTree sets its range from 1 to
        /// the batch count, and changing the value selects the tree node at that index.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Read-only box that UpdateBatchEditors fills with the project's batch count, so it reads
        /// as position N of a total next to the spin box.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit BatchCount;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.GroupControl group1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl label1;
        /// <summary>
        /// Its first item is a backslash, followed by C5 to C100 in steps of 5. SelectedIndex is
        /// stored into the batch as a DesignClass and set back from that enum when the panel is
        /// refreshed.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit Basic_Design;
        private DevExpress.XtraEditors.TextEdit BatchName;
        private DevExpress.XtraEditors.DateEdit Basic_TestData;
        /// <summary>
        /// Read-only; it shows the batch's Days value after a refresh or after either date changes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit Basic_Day;
        private DevExpress.XtraEditors.DateEdit Basic_JZ;
        private DevExpress.XtraEditors.TextEdit Con_Design;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit Con_Carb;
        /// <summary>
        /// Part grid bound to BatchTable; each row stands for one project part kept by the current
        /// mode's filter.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Checkbox editor that the designer assigns to the fn1 selection column of the part grid.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// A value of 1 in fn7 marks a part belonging to a different batch; UpdateGridControl
        /// writes it, and FocusedRowChanged and CustomDrawCell read it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn STATE;
        private DevExpress.XtraEditors.MemoEdit Con_Strength;
        private DevExpress.XtraEditors.DropDownButton Button_Person;
        /// <summary>
        /// Batch list grid bound to BatchListTable; it takes the part grid's place while the root
        /// node is selected.
        /// </summary>
        private DevExpress.XtraGrid.GridControl BatchListCtl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gc1;
        private DevExpress.XtraGrid.Columns.GridColumn gc2;
        private DevExpress.XtraGrid.Columns.GridColumn gc3;
        private DevExpress.XtraGrid.Columns.GridColumn gc4;
        private DevExpress.XtraGrid.Columns.GridColumn gc5;
        private DevExpress.XtraGrid.Columns.GridColumn gc6;
        private DevExpress.XtraGrid.Columns.GridColumn gc7;
        private DevExpress.XtraGrid.Columns.GridColumn gc8;
        private DevExpress.XtraGrid.Columns.GridColumn gc9;
        private DevExpress.XtraGrid.Columns.GridColumn gc10;
        private DevExpress.XtraGrid.Columns.GridColumn gc11;
        private DevExpress.XtraEditors.MemoEdit Con_Batch;
        private DevExpress.XtraGrid.Columns.GridColumn gc12;
        /// <summary>
        /// Caption over the part grid naming the current mode; MenuItenChange rewrites it and
        /// UpdateShow hides it in list view.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl partConstitute;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        /// <summary>
        /// Handlers test these Checked flags to learn the grid mode: double-click opens a part only
        /// under BarMyPart, and under BarSelPart parts are looked up by ID instead of row position.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem BarMyPart;
        private DevExpress.XtraBars.BarCheckItem BarAllPart;
        private DevExpress.XtraBars.BarCheckItem BarSelPart;
        private DevExpress.XtraBars.BarButtonItem barReportItem;
        private DevExpress.XtraBars.BarButtonItem barAddBatchItem;
        private DevExpress.XtraBars.BarButtonItem barDelBatchItem;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarButtonItem barPrintItem;
        private DevExpress.XtraBars.PopupControlContainer popupPer;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        /// <summary>
        /// UpdatePerson fills these three combos with the same names; their text is written into
        /// the current batch by PersonChanged.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit PerSon_Dector;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Audit;
        private DevExpress.XtraEditors.ComboBoxEdit Person_Review;
        /// <summary>
        /// Select-all checkbox that InitDataGridControl moves over the fn1 column header;
        /// SelAll_CheckedChanged applies its state to every listed row.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit SelAll;
        /// <summary>
        /// fn8 carries the part's order under GB50204-2015 and 0 otherwise, which CustomDrawCell
        /// uses to pick red text.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ORDER;

        /// <summary>
        /// Order matters: the designer controls must exist before the tree root is added.
        /// InitPartMember runs before BatchTable exists, which does no harm only because MyPrj is
        /// still null and UpdateGridControl returns at its first check.
        /// </summary>
        public BatchForm()
        {
            InitializeComponent();
            // InitTreeControl clears the tree and adds the root, so later code such as UpdateTree
            // and DelBatch can index Nodes[0] directly.
            InitTreeControl();
            InitPartMember();
            // Creates BatchTable and binds it to the part grid; every later UpdateGridControl call
            // clears and refills this same table instance.
            InitDataGridControl();
            // Creates and binds BatchListTable, which UpdateBatchList fills without checking it
            // for null after the project check.
            InitBatchList();
        }

        /// <summary>
        /// Sizes the list grid to four fifths of the bottom panel, e.g. 682 pixels when the panel
        /// is 853 wide, and fits both grids to the tree's height. The form opens on the batch list
        /// view.
        /// </summary>
        void BatchForm_Load(object sender, EventArgs e)
        {
            UpdateShow(true);
            BatchListCtl.Width = panelBottom.Width*4/5;
            // With the designer's tree height of 567 this makes the list 493 pixels tall.
            BatchListCtl.Height = advTree.Height - 74;
            // Moves the list up from the designer's position of (20,185) to (20,37), close to the
            // part grid's own position of (20,35), since only one of them is shown at a time.
            BatchListCtl.Location = new System.Drawing.Point(20,37);
            // With the same 567-pixel tree the part grid becomes 512 tall here; SizeChanged later
            // subtracts the top panel as well.
            gridControl1.Height = advTree.Height - 55;
        }

        /// <summary>
        /// Repeats the Load sizing on every resize. Here the part grid also subtracts the top
        /// panel's height, since that panel sits above it in batch view.
        /// </summary>
        void BatchForm_SizeChanged(object sender, EventArgs e)
        {
            // Only sizes are recomputed on resize; the list keeps the location set in Load.
            BatchListCtl.Width = panelBottom.Width * 4 / 5;
            BatchListCtl.Height = advTree.Height - 74;
            // With the designer sizes this gives 567 minus 180 minus 55, that is 332 pixels for
            // the part grid.
            gridControl1.Height = advTree.Height - panelTop.Height - 55;
        }

        /// <summary>
        /// Stores the project only; the caller must then refresh the tree, list and controls for it
        /// to appear.
        /// </summary>
        public void Attach(CProject prj) { MyPrj = prj; }

        //选中批量时，显示或隐藏相关控件
        private void UpdateShow(bool IsShowBatchList)
        {
            // The batch list view and the batch detail view share the bottom panel, so each branch
            // hides the other view's controls.
            if (IsShowBatchList) //显示批量列表时，隐藏其它控件
            {
                partConstitute.Hide();
                dropDownButton1.Hide();
                // Hiding the top panel and its splitter lets the fill-docked bottom panel take the
                // whole right side for the list.
                splitterControl2.Hide();
                panelTop.Hide();
                gridControl1.Hide();
                BatchListCtl.Show();
            }
            else //显示批量数据时
            {
                // The detail view restores the top panel above the bottom panel and the mode
                // button and caption over the part grid.
                BatchListCtl.Hide();
                splitterControl2.Show();
                panelTop.Show();
                partConstitute.Show();
                dropDownButton1.Show();
                gridControl1.Show();
            }
        }

        /// <summary>
        /// Host callback to switch views. It is called with 0 and a project part index, 2 and a
        /// report index, or 3 and 2 for print preview, and it is invoked without a null check, so
        /// the host must set it.
        /// </summary>
        public delegate void ChangeView(int nViewIndex, int nIndex);
        /// <summary>
        /// Assigned by the host; the part grid double-click, the linked report item and the print
        /// item call it.
        /// </summary>
        public ChangeView TabChangeView;
        /// <summary>
        /// Host callback to enable or disable a menu entry; DelBatch passes 2 and false once the
        /// project has no batches left.
        /// </summary>
        public delegate void UpdateMenu(int nIndex, bool enabled);
        /// <summary>
        /// Assigned by the host; DelBatch calls it after the last batch has been removed.
        /// </summary>
        public UpdateMenu updateMenu;
        /// <summary>
        /// Lets the host show or hide an entry of popupMenu2, the batch context menu opened from
        /// the tree, the list and both panels.
        /// </summary>
        public void SetMenuShow(int nIndex, bool IsShow)
        {
            // Only index 0, the delete-batch item of the context menu, is handled; other indexes
            // are ignored.
            switch (nIndex)
            {
                case 0:
                    // Never hides the item from the menu altogether rather than greying it out.
                    if (IsShow) barDelBatchItem.Visibility = BarItemVisibility.Always;
                    else barDelBatchItem.Visibility = BarItemVisibility.Never;
                    break;
                default:
                    break;
            }
        }

        /// 取得人员名单
        public void UpdatePerson()
        {
            int nCount = BaseUnitTable.Persons.Count;
            // All three person combos get the same names from BaseUnitTable.Persons, cleared first
            // so repeated calls do not duplicate entries.
            PerSon_Dector.Properties.Items.Clear();
            Person_Audit.Properties.Items.Clear();
            Person_Review.Properties.Items.Clear();
            // Names appear in the order of BaseUnitTable.Persons, and a name listed twice there
            // appears twice in each combo.
            foreach (Person per in BaseUnitTable.Persons)
            {
                PerSon_Dector.Properties.Items.Add(per.PerName);
                Person_Audit.Properties.Items.Add(per.PerName);
                Person_Review.Properties.Items.Add(per.PerName);
            }
        }

        /// <summary>
        /// Applies the attached project's specification to the conclusion panel and the list grid;
        /// with no project nothing is changed.
        /// </summary>
        public void InitControls()
        {
            if (MyPrj == null) return;
            // The specification ID decides whether the carbonation field and the list's fd9 column
            // are shown; only the exact ID JGJ/T 294-2013 hides them.
            ISpecification spec = MyPrj.GetMySpec();
            //检测规范:减去碳化
            if (spec.ID == "JGJ/T 294-2013")
            {
                Con_Carb.Visible = false;
                labelControl15.Visible = false;
                // Looks up the max-carbonation list column by its field name fd9, which must match
                // the designer's gc9.
                gridView2.Columns["fd9"].Visible = false;
            }
            else
            {
                Con_Carb.Visible = true;
                labelControl15.Visible = true;
                gridView2.Columns["fd9"].Visible = true;
            }
        }

        //-------------------------------------------- 批量基本信息区 -------------------------------
        //人员发生改变
        private void PersonChanged(object sender, EventArgs e)
        {
            // Without a batch, or while code is filling the controls, the combo text is not
            // written back.
            if (Batch != null && IsInit == false)
            {
                // The designer wires all three person combos' TextChanged to this one handler, so
                // the sender identifies which combo changed.
                string sPerName = ((ComboBoxEdit)sender).Text;
                // An empty name is stored as null and the box is cleared, so an unset person is
                // kept as null and not as an empty string.
                if (string.IsNullOrEmpty(sPerName)) { sPerName = null; ((ComboBoxEdit)sender).Text = null; }
                // The control's Name picks the slot: detector 0, reviewer 1, auditor 2.
                switch (((ComboBoxEdit)sender).Name)
                {
                    case "PerSon_Dector":  //检测人
                        Batch.SetStrings(0, sPerName);
                        break;
                    case "Person_Review": //复核人
                        Batch.SetStrings(1, sPerName);
                        break;
                    case "Person_Audit":  //审核人
                        Batch.SetStrings(2, sPerName);
                        break;
                }
            }
        }

        //批量名称发送变化
        private void BatchName_TextChanged(object sender, EventArgs e)
        {
            if (Batch != null && IsInit == false)
            {
                // Without a selected tree node the new text is ignored entirely, the batch name
                // included, because the name and the node caption are updated together.
                if (advTree.SelectedNode != null)
                {
                    // An empty name makes the node fall back to the same 批量: plus ID caption that
                    // UpdateTree and UpdateBatchList use, and the batch name is cleared to null.
                    if (string.IsNullOrEmpty(BatchName.Text))
                    {
                        advTree.SelectedNode.Text = "批量:"+Batch.ID;
                        BatchName.Text = null;
                        Batch.Name = null;
                    }
                    else
                    {
                        // Each keystroke renames both the batch and the selected tree node at
                        // once.
                        Batch.Name = BatchName.Text;
                        advTree.SelectedNode.Text = Batch.Name;
                    }
                }
            } 
        }

        //日期改变
        private void DataChanged(object sender, EventArgs e)
        {
            if (Batch != null && IsInit == false)
            {
                // An empty date text clears the nullable time in the batch; otherwise the editor's
                // DateTime is stored. After either date changes, Days is re-read, and a negative
                // value is shown as a backslash.
                string sDate = ((DateEdit)sender).Text;
                // Both date editors share this handler through EditValueChanged, so the sender's
                // Name decides whether the test time or the pour time is written.
                switch (((DateEdit)sender).Name)
                {
                    case "Basic_TestData":  //检测日期
                        if (!string.IsNullOrEmpty(sDate))
                            Batch.TestTime = ((DateEdit)sender).DateTime;
                        else
                            Batch.TestTime = null;
                        break;
                    case "Basic_JZ": //浇筑日期
                        if (!string.IsNullOrEmpty(sDate))
                            Batch.PourTime = ((DateEdit)sender).DateTime;
                        else
                            Batch.PourTime = null;
                        break;
                }
                //龄期
                if (Batch.Days >= 0) Basic_Day.Text = Batch.Days.ToString();
                else Basic_Day.Text = @"\";
            }
        }

        //设计等级改变
        private void Basic_Design_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Batch != null && IsInit == false)
            {
                // The combo index is cast straight to DesignClass, so the combo items must stay in
                // the enum's order.
                int nIndex = Basic_Design.SelectedIndex;
                // DesignClassResult is re-read after the grade is stored. A negative value leaves
                // the box blank; otherwise it shows as a percent with one decimal, e.g. 0.875 as
                // about 87.5 %.
                Batch.BatchDesignClass = (DesignClass)nIndex;  //保存等级
                //最小达等率
                if (Batch.DesignClassResult < 0) Con_Design.Text = null;
                else Con_Design.Text = Batch.DesignClassResult.ToString("P1");
            }
        }

        //更新批量信息区显示
        public void UpdateBatchEditors()
        {
            // Refreshes every panel control from Batch under IsInit, so the controls' change
            // events do not write the same values back.
            if (Batch == null) return;
            IsInit = true;
            //批量数
            BatchCount.Text = MyPrj.BatchCount.ToString();
            //批量名称
            if (string.IsNullOrEmpty(Batch.Name)) BatchName.Text = null;
            else BatchName.Text = Batch.Name; 
            //检测日期
            if(Batch.TestTime.HasValue)
                Basic_TestData.DateTime = Batch.TestTime.Value; 
            else
                Basic_TestData.Text = null;
            //浇筑日期
            if (Batch.PourTime.HasValue)
                Basic_JZ.DateTime = Batch.PourTime.Value;
            else
                Basic_JZ.Text = null; 
            //设计等级
            Basic_Design.SelectedIndex = (int)Batch.BatchDesignClass;
            //龄期
            if (Batch.Days >= 0) Basic_Day.Text = Batch.Days.ToString();
            else Basic_Day.Text = null;

            //强度不合格个数和总抽样数
            Con_Strength.Text = Batch.CalConclusion;
            //批量结论
            Con_Batch.Text = Batch.BatchConclusion;
            //本规程 最大碳化和达到设计等级
            if (Batch.AreaMaxCarb >= 0) Con_Carb.Text = string.Format("{0:N1} mm",Batch.AreaMaxCarb);
            else Con_Carb.Text = null;
            //最小达等率
            if (Batch.DesignClassResult >= 0) Con_Design.Text = Batch.DesignClassResult.ToString("P1");
            else Con_Design.Text = null;
            //检测 编制
            PerSon_Dector.Text = Batch.GetStrings(0);
            //复核编制
            Person_Review.Text = Batch.GetStrings(1);
            //审核编制
            Person_Audit.Text = Batch.GetStrings(2);

            IsInit = false;
        }

        //获取树选中的批量索引
        public int GetSelectTreeIndex()
        {
            // Tree index 0 is the root node, so batch i sits at tree index i+1, and the result is
            // -1 when the root is selected.
            int nTreeIndex = advTree.SelectedIndex;//0是项目
            return nTreeIndex-1;
        }

        //设置选中的索引
        public void SetSelectTreeIndex(int nIndex)
        {
            //+1是因为浇筑第一项是项目，不是当前的批量
            advTree.SelectedIndex = nIndex + 1;
        }

        //选中数改变
        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The spin value maps straight to a tree index: value 1 selects index 1, the first
            // batch, because index 0 is the root.
            int nIndex = Convert.ToInt32(spinEdit.Value);
            // With no project, or with no batches, the spin value is ignored, which matches
            // UpdateTree pinning the range to 0 in that case.
            if (MyPrj != null && MyPrj.BatchCount > 0)
            {
                // AfterNodeSelect writes spinEdit.Value under IsInit, so this guard stops the two
                // handlers from driving each other.
                if (IsInit == false)
                {
                    advTree.SelectedIndex = nIndex;//项目占1个位置
                }
            }
        }

        //选项改变
        private void advTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            Node node = e.Node;
            // The root node switches to the batch list. Any other node is a batch whose position
            // among the root's children equals its index in the project.
            if (node.Name == "Project")  //选中工程节点，显示批量列表节点
            {
                // The list is rebuilt whenever the root is selected, so it reflects batches
                // recalculated while a batch node was open.
                UpdateShow(true);
                UpdateBatchList();
            }
            else  
            {
                UpdateShow(false);
                if (MyPrj != null)
                {
                    int nIndex = node.Index;
                    // Loading runs under IsInit so that filling the spin box, panel and part grid
                    // does not feed values back into the batch.
                    IsInit = true;
                    Batch = MyPrj.GetBatch(nIndex);
                    //显示序号
                    spinEdit.Value = (nIndex + 1);
                    UpdateBatchEditors();
                    //更新批量成员构件显示
                    InitPartMember();
                    IsInit = false;
                }
            }
            //隐藏或显示可选构件右侧的全选框
            UpdateShowSelAll();
        }
        
        //==================================================树型控件==================================
        private void InitTreeControl()
        {
            // Builds only the root node; batch child nodes are added later by UpdateTree once a
            // project is attached.
            advTree.Nodes.Clear();
            // Multi-select lets DelBatch and the print item act on several batch nodes at once,
            // gathered by GetSelectBatchsIndex.
            advTree.MultiSelect = true;  //可多选 
            advTree.ExpandButtonType = eExpandButtonType.Triangle;
            advTree.NodesConnector = null;//不显示连接线
            advTree.BeginInit(); 
            //根节点
            Node rootNode = new Node();
            rootNode.DragDropEnabled = false;
            // ImageIndex and ImageExpandedIndex give the root different images when collapsed and
            // expanded; batch nodes are given image 2 instead.
            rootNode.ImageIndex = 0;
            rootNode.ImageExpandedIndex = 1;//批量集
            rootNode.Text = "批量数据";
            rootNode.Visible = true;
            // The name Project is how the handlers tell the root from batch nodes, which
            // UpdateTree names batch.
            rootNode.Name = "Project";
            advTree.Nodes.Add(rootNode);
            advTree.EndInit();

            // The right-click handler is wired here and not in the designer.
            advTree.NodeMouseDown += new TreeNodeMouseEventHandler(advTree_NodeMouseDown);
        }

        //鼠标键下
        private void advTree_NodeMouseDown(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            // Without a project there is no batch to look up, so right-clicks are ignored.
            if (MyPrj == null) return;
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking a batch node makes it the current Batch without reloading the
                // panel. The linked report item is enabled only when that batch has a report ID.
                if (e.Node.Name == "Project") return;
                //选中批量数
                Batch = MyPrj.GetBatch(e.Node.Index);
                //查看关联报告是否可用
                if (string.IsNullOrEmpty(Batch.ReportID))
                    barReportItem.Enabled = false;
                else
                    barReportItem.Enabled = true;
                //打开右键菜单
                popupMenu2.ShowPopup(Control.MousePosition);
            }
        }

        //刷新树型
        public void UpdateTree()
        {
            // Children are always rebuilt from scratch, so node order matches project batch order;
            // the index-based lookups in other handlers rely on that.
            advTree.Nodes[0].Nodes.Clear();
            Node rootNode = advTree.Nodes[0];
            if (MyPrj == null)
            {
                rootNode.Text = "批量数据";
                rootNode.Expanded = false;
                advTree.SelectedIndex = 0;
                //清空或刷新批量列表
                UpdateBatchList();
                return;
            }
            advTree.BeginInit();
            for (int i = 0; i < MyPrj.BatchCount; i++)
            {

                CBatch oBatch = MyPrj.GetBatch(i);
                Node Noditem = new Node();
                Noditem.ImageIndex = 2;
                // Node captions use the batch name or, when it is empty, the 批量: plus ID fallback.
                if (string.IsNullOrEmpty(oBatch.Name)) Noditem.Text = "批量:"+oBatch.ID;
                else Noditem.Text = oBatch.Name;
                Noditem.Name = "batch";
                Noditem.Visible = true;
                rootNode.Nodes.Add(Noditem);
            }
            advTree.EndInit();
            // The spin range follows the batch count, e.g. 3 batches give 1 to 3 and the caption
            // 批量数据(3个批件). With no batches the range is pinned to 0.
            if (MyPrj.BatchCount > 0)
            {
                rootNode.Text = string.Format("批量数据({0}个批件)", MyPrj.BatchCount);
                spinEdit.Properties.MinValue = 1;
                spinEdit.Properties.MaxValue = MyPrj.BatchCount;
            }
            else
            {
                rootNode.Text = "批量数据";
                spinEdit.Properties.MinValue = 0;
                spinEdit.Properties.MaxValue = 0;
            }
            // The list view is refreshed too, so both views show the same batches.
            UpdateBatchList();
        }

        //============================= 批量成员列表控件 =================================
        private void MenuItenChange(object sender, ItemClickEventArgs e)
        {
            // The three check items act as radio buttons. Each click unchecks the other two, sets
            // the caption and reloads the grid in mode 0 (all parts), 1 (selectable parts) or 2
            // (this batch's members).
            switch (e.Item.Name)
            {
                case "BarAllPart":
                    BarSelPart.Checked = false;
                    BarMyPart.Checked = false;
                    BarAllPart.Checked = true;
                    partConstitute.Text = "工程全部构件";
                    // UpdateGridControl also stores the mode in _curMode, which CellValueChanged
                    // reuses when it rebuilds the grid under GB50204-2015.
                    UpdateGridControl(0);  //显示全部
                    break;
                case "BarSelPart":
                    BarAllPart.Checked = false;
                    BarMyPart.Checked = false;
                    BarSelPart.Checked = true;
                    partConstitute.Text = "可选做批量的成员构件";
                    UpdateGridControl(1);  //显示可选
                    break;
                case "BarMyPart":
                    BarAllPart.Checked = false;
                    BarSelPart.Checked = false;
                    BarMyPart.Checked = true;
                    partConstitute.Text = "当前批量的成员构件";
                    UpdateGridControl(2);  //显示当前批量成员构件
                    break;
                default:
                    break;
            }
        }

        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            // Commits the checkbox edit at once, so CellValueChanged fires on the click itself and
            // not when the cell loses focus.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
        }

        //对应方框选中状态发生改变
        void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (Batch != null && IsInit == false)
            {
                // Because rows are added in order and sorting and filtering are off, the handle is
                // the BatchTable position; for example, ticking the third row gives handle 2 and
                // reads BatchTable.Rows[2].
                int i = e.RowHandle;
                // Column 1 holds the part ID, used to find the part when the grid shows a filtered
                // list.
                string sPartID = BatchTable.Rows[i][1].ToString();//构件唯一编号
                //this指选中方框状态时，对应表格的构件
                bool IsSelect = Convert.ToBoolean(e.Value);
                // By default the row handle is taken as the project part index, which lines up in
                // all-parts mode, where every part has a row in project order. In selectable mode
                // the part is looked up by its ID instead.
                CPartData part = MyPrj.GetPartAt(i);
                if (BarSelPart.Checked) part = MyPrj.GetPartAt(sPartID);//可选构件
                if (IsSelect)  //添加构件
                {
                    // AddPart and DelPart change the batch object itself; outside GB50204-2015 the
                    // grid rows are not rebuilt, so other columns keep the values they were filled
                    // with.
                    Batch.AddPart(part);
                }
                else  //删除构件
                {
                    Batch.DelPart(part);
                }
                // AutoUpdateTotalSummary is off in the designer, so the footer is refreshed by
                // hand after each membership change.
                gridView1.UpdateTotalSummary();
                //计算批量 根据测试编号、构件名称、测区数，检测状况
                MyPrj.CalBatch(Batch);
                //界面刷新
                UpdateBatchEditors();

                // Under GB50204-2015 the grid is rebuilt in the current mode, because each row's
                // order and minimum Rm remark depend on the batch's whole membership.
                if (MyPrj.GetMySpec().ID == "GB50204-2015")
                {
                    // Passing _curMode keeps the grid in the mode the user chose; for example,
                    // selectable mode is still selectable after a tick.
                    UpdateGridControl(_curMode);
                }
            }
        }

        //----------------------------------DataGrid----------start-------------
        //初始化gridControl
        private void InitDataGridControl()
        {
            //表格属性设置

            gridControl1.UseEmbeddedNavigator = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            // Sorting stays off so row handles keep BatchTable order, which CellValueChanged and
            // SelAll_CheckedChanged rely on when they index BatchTable.Rows.
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsView.ShowIndicator = false;//第一竖列
            gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;


            //数据区
            BatchTable = new DataTable();
            // Builds eight columns, fn1 to fn8, matching the designer's field names; as the loop
            // bounds run, fn1 is the bool selection and fn2 to fn8 are all strings.
            for (int i = 0; i < 8; i++)
            {
                string sFN = string.Format("fn{0}", i + 1);
                //选择
                if (i == 0)
                    BatchTable.Columns.Add(new DataColumn(sFN, typeof(bool)));
                //构件测区总数
                else if (i == 8)
                    BatchTable.Columns.Add(new DataColumn(sFN, typeof(int)));
                else
                    BatchTable.Columns.Add(new DataColumn(sFN, typeof(string)));
            }

            //事件
            gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView1_CustomDrawCell);
            // These grid handlers are attached in code, while CellValueChanged and the checkbox
            // editor's CheckedChanged are wired in the designer.
            gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
            gridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(gridView1_CustomSummaryCalculate);
            gridView1.DoubleClick += new EventHandler(gridView1_DoubleClick);
            gridView1.MouseDown += new MouseEventHandler(gridView1_MouseDown);//鼠标按键事件

            //数据绑定
            gridControl1.DataSource = BatchTable;
            gridView1.UpdateCurrentRow();

            // Places SelAll over the header of the selection column, 7 pixels right of and 5 below
            // the grid's corner.
            SelAll.Location = new System.Drawing.Point(gridControl1.Location.X + 7, gridControl1.Location.Y + 5);
        }

        /// <summary>
        /// Right-click handler for the part grid; it opens popupMenu1, the same mode menu that
        /// dropDownButton1 drops down.
        /// </summary>
        void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Any right-click on the part grid opens the menu for switching the grid mode.
            if (e.Button == MouseButtons.Right)
            {
                //打开右键菜单
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        //双击表格事件
        void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click opens a part only in member mode, where the rows are this batch's
            // parts.
            if (!BarMyPart.Checked) return;
            // The cast treats the DoubleClick arguments as mouse data, and CalcHitInfo then maps
            // the click point to a grid element.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.gridView1.CalcHitInfo(new System.Drawing.Point(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y));
            // Only a left-button double-click inside a data row opens the part; clicks on the
            // header, footer or empty area are ignored.
            if (hitInfo.InRow && ((MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Left)
            {
                //当前焦点行
                int handle = this.gridView1.FocusedRowHandle;
                //获取当前行构件
                CPartData part = Batch.GetPart(handle);
                //打开对应构件
                int nPartIndex = MyPrj.GetPartIndex(part);
                // The row handle is used as a position in the batch's part list and converted to a
                // project part index before the host switches to part view 0.
                TabChangeView(0, nPartIndex);
            }
        }

        //表格自定义统计事件
        void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (MyPrj == null || Batch == null) return;
            // Only the fn3 footer is custom. Its counts come from the batch rather than from the
            // grid rows, so it shows batch totals even when the grid lists all parts. The trailing
            // {0:D} keeps a slot for the summary value in the format string.
            if (e.Item == gridView1.Columns["fn3"].SummaryItem)
            {
                // For example, a batch of 4 parts with 40 areas in all gives 构件数:4 测区数:40.
                string sSummary = string.Format("构件数:{0} 测区数:{1}", Batch.PartCount, Batch.AreaCount);
                sSummary += @"{0:D}";
                gridView1.Columns["fn3"].SummaryItem.DisplayFormat = sSummary;
            }
        }

        //表格焦点改变
        void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // With no rows the Editable setting is left as it was.
            if (gridView1.RowCount > 0)
            {
                // fn7 is 1 for parts owned by another batch. Focusing such a row makes the whole
                // grid read-only, so its checkbox cannot be ticked.
                string sValue = gridView1.GetRowCellValue(e.FocusedRowHandle, "fn7").ToString();
                // Only the string 1, which UpdateGridControl writes for parts of other batches,
                // locks the grid; any other fn7 content unlocks it.
                if (sValue == "1")
                {
                    gridView1.OptionsBehavior.Editable = false;
                }
                else
                {
                    gridView1.OptionsBehavior.Editable = true;
                }
            }
        }

        //表格自定义绘制
        void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Rows owned by another batch get a NavajoWhite background, and fn8 values from 1 to 3
            // turn the text red. fn8 holds Batch.GetPartOrder under GB50204-2015 and 0 otherwise,
            // so order 2 is red while order 4, or any row under another specification, is not.
            object row = gridView1.GetRow(e.RowHandle);
            if (row == null)
            {
            }
            else
            {
                //是否已做了批量
                string sValue = gridView1.GetRowCellValue(e.RowHandle, "fn7").ToString();
                if (sValue == "1")
                {
                    //列表中本批量以外的构件一行全部用淡黄色底色
                    e.Appearance.BackColor = Color.NavajoWhite;
                }
                //是否异常
                int nValue = int.Parse( gridView1.GetRowCellValue(e.RowHandle, "fn8").ToString());
                if (nValue > 0 && nValue <= 3)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        //***********************************************************************
        //项目全部构件 
        //可选构件,即有任一测区属于当前批量构件外的检测部位，可选择作为成员构件
        //当前批量构件

        //显示下面的批量构件表
        private void UpdateGridControl(int nMode)
        {
            //参数和数据非法
            if (MyPrj == null || Batch == null) return;
            // Rows are always rebuilt from the project parts, in project order, rather than
            // patched.
            if(BatchTable!=null) BatchTable.Rows.Clear();
            // SelAll's visibility is set from the Checked flags that the caller has already
            // updated, before any rows are added.
            UpdateShowSelAll();
            //----------------------------------------------------------------VDFS0011
            _curMode = nMode;
            //----------------------------------------------------------------VDFS0011
            if (nMode == 2)
            {//当前批量构件，隐藏选择
                // Member mode hides the checkbox column, so memberships can change only in the
                // other two modes.
                gridView1.Columns[0].Visible = false;
            }
            else
            {//可选构件，显示选择
                gridView1.Columns[0].Visible = true;
            }

            // Rows are built by walking the project's parts by index, and the mode switch below
            // decides which of them get a row.
            int nCount = MyPrj.PartCount;
            for (int i = 0; i < nCount; i++)
            {
                CPartData part = MyPrj.GetPartAt(i);

                DataRow dr = BatchTable.NewRow();
                // nIndex walks the columns fn1 to fn8 in order, so each assignment below lands in
                // the next column and the sequence must match the designer's FieldNames.
                int nIndex = 0;
                //具体模式方式
                switch (nMode)
                {
                    // Mode 0 keeps every part, including those of other batches.
                    case 0:
                        break;

                    case 1://可选项（没有批量的，或已有批量但有测区属于本批量）
                        // Mode 1 skips parts owned by another batch; parts with no batch or with
                        // this batch stay.
                        if (!string.IsNullOrEmpty(part.BatchID) && part.BatchID != Batch.ID) continue;
                        break;

                    case 2://本批量构件
                        // Mode 2 keeps only the parts whose BatchID equals the current batch's ID.
                        if (part.BatchID != Batch.ID) continue;
                        break;

                    default:
                        // An unknown mode returns on the first part, after the clear, so the grid
                        // is left empty.
                        return;
                }
                //是否选中
                bool bSelect = false;
                // The checkbox shows whether the part belongs to any batch, not only this one, so
                // in all-parts mode another batch's part appears ticked.
                if (!string.IsNullOrEmpty(part.BatchID)) bSelect = true;
                //-----
                dr[nIndex] = bSelect; nIndex++;
                // fn2 holds the part ID that CellValueChanged and SelAll_CheckedChanged read back
                // as column 1 to find the part.
                dr[nIndex] = part.PartID; nIndex++;
                dr[nIndex] = part.PartName; nIndex++;
                // The area count is padded to two digits, e.g. 5 becomes 05.
                dr[nIndex] = part.AreaCount.ToString("D2"); nIndex++;
                //------19-09-27---------
                if (MyPrj.GetMySpec().ID == "GB50204-2015")
                {
                    // Parts of this batch get a remark with their order, minimum Rm and its area.
                    // For example, order 3 with a minimum of 28.46 in area 4 reads
                    // 构件排序【3】，最小Rm【28.5】对应测区【4】; all other parts get the fixed text.
                    string remark ="非本批量的构件";
                    if (part.BatchID == Batch.ID)
                    {
                        double minRm = part.MinAreaRm();
                        int minIndex =part.MinAreaIndex();
                         int order= Batch.GetPartOrder(part);
                        remark = string.Format("构件排序【{0}】，最小Rm【{1:##.#}】对应测区【{2}】", order, minRm,minIndex);
                    }
                    dr[nIndex] =remark; nIndex++;
                   
                }
                else
                {
                    // Under other specifications the column shows the part's own conclusion.
                    dr[nIndex] = part.PartConclusion; nIndex++;
                }
                //------19-09-27---------
                if (part.TestTime.HasValue) dr[nIndex] = part.TestTime.Value.ToShortDateString();
                else dr[nIndex] = @"\";
                nIndex++;
                //属于其他批量
                if (part.BatchID != Batch.ID && !string.IsNullOrEmpty(part.BatchID))
                    dr[nIndex] = "1";
                else dr[nIndex] = null;
                nIndex++;
                // fn8 carries the order that the red highlighting reads; 0 under other
                // specifications turns that highlighting off.
                if (MyPrj.GetMySpec().ID == "GB50204-2015")
                    dr[nIndex] = Batch.GetPartOrder(part);
                else
                    dr[nIndex] = 0;
                BatchTable.Rows.Add(dr);////////////////////////////////写入表格
            }
        }
        //-----------------------------------------------
        //初始化成员构件显示
        private void InitPartMember()
        {
            // Resets the mode items to member parts and reloads the grid in mode 2.
            BarAllPart.Checked = false;
            BarSelPart.Checked = false;
            BarMyPart.Checked = true;
            UpdateGridControl(2);
        }
        //---------------------------------------------批量列表--19-10-10------------------------------------
        private void InitBatchList()
        {
            BatchListCtl.UseEmbeddedNavigator = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            // The list is read-only and multi-select, so several selected rows can be deleted or
            // printed together.
            gridView2.OptionsBehavior.Editable = false;
            gridView2.OptionsSelection.MultiSelect = true;
            gridView2.OptionsCustomization.AllowSort = false;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Both list grid handlers are attached here in code; the designer wires no events on
            // gridView2.
            gridView2.DoubleClick += new EventHandler(gridView2_DoubleClick);
            gridView2.MouseDown += new MouseEventHandler(gridView2_MouseDown);

            //数据区
            BatchListTable = new DataTable();
            // Builds twelve string columns, fd1 to fd12, matching the list grid's field names;
            // every value is stored as preformatted text.
            for (int i = 0; i < 12; i++)
            {
                string sFN = string.Format("fd{0}", i + 1);
                
                BatchListTable.Columns.Add(new DataColumn(sFN, typeof(string)));
            }

            //数据绑定
            BatchListCtl.DataSource = BatchListTable;
            gridView2.UpdateCurrentRow();
        }

        //鼠标按键
        void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            // The local Batch here shadows the field, so a right-click on the list only sets the
            // report item's state and does not change the batch shown in detail view. The row
            // handle equals the batch index because the list has one row per batch, in project
            // order.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.gridView2.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // Right-clicks outside a data row do nothing; inside one, the focused row handle is
            // used as the batch index.
            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                //根据当前选中的批量，获取批量
                CBatch Batch = MyPrj.GetBatch(gridView2.FocusedRowHandle);
                //查看关联报告是否可用
                if (string.IsNullOrEmpty(Batch.ReportID))
                    barReportItem.Enabled = false;
                else
                    barReportItem.Enabled = true;
                //打开右键菜单
                popupMenu2.ShowPopup(Control.MousePosition);
            }
        }

        //双击表格事件
        void gridView2_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.gridView2.CalcHitInfo(new System.Drawing.Point(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y));
            // As in the part grid, only a left-button double-click inside a data row opens the
            // batch.
            if (hitInfo.InRow && ((MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Selecting tree index handle+1 fires AfterNodeSelect, which loads that batch.
                int handle = this.gridView2.FocusedRowHandle;
                //打开批量
                UpdateShow(false);
                advTree.SelectedIndex = handle + 1;
            }
        }

        //推出批量列表
        public void UpdateBatchList()
        {
            // The table is cleared even without a project, so detaching empties the list.
            if (BatchListTable != null) BatchListTable.Rows.Clear();
            if (MyPrj == null) return;

            int nCount = MyPrj.BatchCount;
            //有批量
            for (int i = 0; i < nCount; i++)
            {
                CBatch oBatch = MyPrj.GetBatch(i);
                DataRow dr = BatchListTable.NewRow();
                int nIndex = 0;
                // Each else branch and the nIndex++ after it are separate statements, so the index
                // advances after either branch of every if.
                dr[nIndex] = oBatch.ID; nIndex++;
                if (string.IsNullOrEmpty(oBatch.Name)) dr[nIndex] = "批量:"+oBatch.ID;
                else dr[nIndex] = oBatch.Name; nIndex++;
                dr[nIndex] = oBatch.AreaCount.ToString(); nIndex++;
                dr[nIndex] = oBatch.PartCount.ToString(); nIndex++;
                // A non-positive strength or deviation shows as a backslash, as does a
                // DesignClassResult below 0.001.
                if (oBatch.BatchStrenVal <= 0) dr[nIndex] = @"\";
                else dr[nIndex] = oBatch.BatchStrenVal.ToString(); nIndex++;
                if (oBatch.BatchStandardDeviation <= 0) dr[nIndex] = @"\";
                else dr[nIndex] = oBatch.BatchStandardDeviation.ToString(); nIndex++;
                if (oBatch.BatchDesignClass == DesignClass.NO)
                    dr[nIndex] = @"\";
                else
                    dr[nIndex] = oBatch.BatchDesignClass.ToString(); nIndex++;
                // P1 shows a ratio as a percent with one decimal, e.g. 0.875 as 87.5 %, with
                // spacing depending on culture.
                if (oBatch.DesignClassResult < 0.001) dr[nIndex] = @"\";
                else dr[nIndex] = oBatch.DesignClassResult.ToString("P1"); nIndex++;
                // Carbonation keeps one decimal and adds mm, e.g. 2.04 becomes 2.0mm; a negative
                // value shows a backslash.
                if (oBatch.AreaMaxCarb < 0) dr[nIndex] = @"\";
                else dr[nIndex] = oBatch.AreaMaxCarb.ToString("N1") + @"mm"; nIndex++;
                // Test dates use the current culture's short date pattern, and an unset test time
                // shows a backslash.
                if (oBatch.TestTime.HasValue) dr[nIndex] = oBatch.TestTime.Value.ToShortDateString();
                else dr[nIndex] = @"\";
                nIndex++;
                // A negative age shows a backslash, so for example -1 appears as \ while 28
                // appears as 28.
                if (oBatch.Days < 0) dr[nIndex] = @"\";
                else dr[nIndex] = oBatch.Days.ToString();
                nIndex++;
                // A creation time shows in the general short date and time pattern; an unset one
                // shows a backslash.
                if (!oBatch.CreateTime.HasValue) dr[nIndex] = @"\";
                else dr[nIndex] = string.Format("{0:g}", oBatch.CreateTime.Value);
                BatchListTable.Rows.Add(dr);
            }
        }

        //--------------------------菜单相关-----------------------------
        //新建批量
        public void NewBatch()
        {
            // The new batch is appended to the project, then the tree and list are rebuilt so its
            // node appears last.
            CBatch oBatch = new CBatch();
            MyPrj.AddBatch(oBatch);
            //刷新树型
            UpdateTree();
            UpdateBatchList();

            // UpdateBatchEditors only refreshes the panel for the batch already held, and it returns at once
            // when none is held.
            UpdateBatchEditors();
        }

        //删除批量
        public void DelBatch()
        {
            // Without a project or with no batches the user is not even asked to confirm.
            if (MyPrj == null || MyPrj.BatchCount < 1) return;
            // Nothing is removed unless the user answers Yes in the confirmation box.
            if (XtraMessageBox.Show("请确认是否删除批量？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Indexes come back in descending order, so removing a higher index first leaves the
            // lower ones pointing at the same batches. For example, with batches 1 and 3 selected,
            // 3 is removed before 1.
            List<int> selectTreeIndex = GetSelectBatchsIndex();
            // With nothing selected the loop is skipped, but the empty-project menu check below
            // still runs.
            if (selectTreeIndex.Count > 0)
            {
                foreach (int selIndex in selectTreeIndex)
                {
                    // Reaching a batch that a report references shows a warning and stops the loop;
                    // batches removed earlier in this loop stay removed.
                    if (!string.IsNullOrEmpty(MyPrj.GetBatch(selIndex).ReportID))
                    {
                        XtraMessageBox.Show("该批量被某一报告引用，请先在报告中剔除该批量", "删除批量", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    // The project removes the batch at this index first, then its node at the same
                    // position is dropped from the tree.
                    MyPrj.DelBatch(selIndex);
                    // The tree node is removed directly at the same index, which keeps node
                    // positions and batch indexes aligned without a rebuild.
                    advTree.Nodes[0].Nodes.RemoveAt(selIndex);
                    // The root caption is rewritten after each removal; for example, going from 3
                    // batches to 2 gives 批量数据(2个批件).
                    if (advTree.Nodes[0].Nodes.Count > 0)
                        advTree.Nodes[0].Text = string.Format("批量数据({0}个批件)", MyPrj.BatchCount);
                    else
                    {
                        advTree.Nodes[0].Text = "批量数据";
                        advTree.Nodes[0].Expanded = false;
                    }
                }
                // The list is rebuilt once after the loop, so its rows and handles match the
                // batches that remain.
                UpdateBatchList();
            }
            if (MyPrj.BatchCount < 1)
            {
                // updateMenu is called without a null check, so the host must have assigned it
                // before a batch can be deleted.
                updateMenu(2, false);
            }
        }

        //获取选中的批量树节点索引集合
        //降序
        private List<int> GetSelectBatchsIndex()
        {
            List<int> nSelectIndex = new List<int>();
            // Tree index 0 is the root node, which means the list view is on screen.
            int nTreeIndex = advTree.SelectedIndex;
            // With the root selected, the choice comes from the list grid's selected rows, whose
            // handles are batch indexes. Otherwise it comes from the selected tree nodes' child
            // indexes.
            if (nTreeIndex == 0)//选中批量总目录时
            {
                // List row handles are batch indexes, because the list has one row per batch in
                // project order.
                nSelectIndex = gridView2.GetSelectedRows().ToList<int>();
            }
            else
            {
                int nCount = advTree.SelectedNodes.Count;
                for (int i = 0; i < nCount; i++)
                {
                    // A selected node's Index is its position under the root, which is the batch
                    // index.
                    int nIndex = advTree.SelectedNodes[i].Index;
                    nSelectIndex.Add(nIndex);
                }
            }
            // Sorting ascending and then reversing gives the descending order DelBatch needs.
            nSelectIndex.Sort();
            nSelectIndex.Reverse();
            return nSelectIndex;
        }

        //WORD报告
        private void barReportItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With the root selected the batch is the focused list row; otherwise it is the tree
            // index minus one for the root.
            int selTreeIndex = advTree.SelectedIndex;
            if (selTreeIndex == 0)
            {
                // With the root selected, the focused list row handle is taken as the batch index.
                selTreeIndex = gridView2.FocusedRowHandle;
            }
            else
            {
                selTreeIndex = selTreeIndex - 1;
            }
            // GetReportIndex converts the batch's report ID into the index that the host receives
            // for view 2.
            string reportID = MyPrj.GetBatch(selTreeIndex).ReportID;
            int reportIndex = MyPrj.GetReportIndex(reportID);
            //打开报告
            TabChangeView(2, reportIndex);
        }

        //新建批量
        private void barAddBatchItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewBatch();
        }

        //取消批量
        private void barDelBatchItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DelBatch();
        }

        //打印
        private void barPrintItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a project or with no batches the preview is not opened.
            if (MyPrj == null || MyPrj.BatchCount < 1) return;
            // Without an installed printer the preview is not opened.
            if (!(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0))
            {
                MessageBox.Show("没找到打印机");
                return;
            }
            // Batches are chosen by the same rule as for deletion: selected list rows when the
            // root is selected, selected tree nodes otherwise.
            List<int> selBatchsIndex = GetSelectBatchsIndex();
            if (selBatchsIndex.Count > 0)
            {
                // All print flags are cleared first and only the chosen batches are marked, so the
                // preview covers exactly the selection. With no selection the existing flags are
                // left as they were.
                MyPrj.SetBatchsSel(false);
                foreach (int selBatchIndex in selBatchsIndex)
                {
                    // IsSelPrint marks the batch for the print preview that the host opens next.
                    MyPrj.GetBatch(selBatchIndex).IsSelPrint = true;
                }
            }
            //打开打印预览对话框
            TabChangeView(3, 2);
        }

        /// <summary>
        /// panelBottom右键菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelBottom_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicks on the bottom panel open the batch menu only in detail view. With the
            // root selected the list is shown, and the list grid opens the menu itself.
            if (MyPrj == null || Batch == null) return;
            if (e.Button == MouseButtons.Right)
            {
                //选中的是批量总目录
                if (advTree.SelectedNode.Name == "Project")
                {
                    return;
                }
                else
                {
                    //查看关联报告是否可用
                    if (string.IsNullOrEmpty(Batch.ReportID))
                        barReportItem.Enabled = false;
                    else
                        barReportItem.Enabled = true;
                    popupMenu2.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// panelTop右键菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens the same batch menu as the bottom panel; the top panel is visible only in
            // detail view.
            if (MyPrj == null || Batch == null) return;
            if (e.Button == MouseButtons.Right)
            {
                //查看关联报告是否可用
                if (string.IsNullOrEmpty(Batch.ReportID))
                    barReportItem.Enabled = false;
                else
                    barReportItem.Enabled = true;
                popupMenu2.ShowPopup(Control.MousePosition);
            }
        }
        //----------------------------------
        private void UpdateShowSelAll()
        {
            // The select-all box shows only for a batch node in selectable mode, the one mode
            // where every row can be ticked.
            int nIndex = advTree.SelectedIndex;
            // For example, the first batch node has index 1, so SelAll shows there in selectable
            // mode, while the root at index 0 hides it.
            if (nIndex > 0 && BarSelPart.Checked) SelAll.Visible = true;
            else SelAll.Visible = false;
        }

        //可选构件中全选
        private void SelAll_CheckedChanged(object sender, EventArgs e)
        {
            // Outside selectable mode the checkbox's new state is ignored and no part changes.
            if (!BarSelPart.Checked) return;
            // IsInit stops the cell writes below from firing CellValueChanged for each row, so the
            // batch is changed and recalculated once, at the end.
            IsInit = true;
            if (SelAll.Checked)
            {
                //所有行置为True
                for (int i = 0; i < BatchTable.Rows.Count; i++)
                {
                    // Writing into BatchTable updates this row's checkbox in the bound grid
                    // without going through the grid editor.
                    BatchTable.Rows[i][0] = true;
                    string sPartID = BatchTable.Rows[i][1].ToString();//构件唯一编号
                    // The part is found by ID because selectable mode lists a filtered subset, so
                    // row positions need not match project part indexes.
                    CPartData part = MyPrj.GetPartAt(sPartID);
                    // Only parts with no batch are added; in this mode any other listed part
                    // already belongs to this batch.
                    if (string.IsNullOrEmpty(part.BatchID)) Batch.AddPart(part);
                }
            }
            else //不选
            {
                for (int i = 0; i < BatchTable.Rows.Count; i++)
                {
                    BatchTable.Rows[i][0] = false;
                    string sPartID = BatchTable.Rows[i][1].ToString();//构件唯一编号
                    CPartData part = MyPrj.GetPartAt(sPartID);
                    // Removes every listed part that has a batch, which in selectable mode can
                    // only be this one.
                    if (!string.IsNullOrEmpty(part.BatchID)) Batch.DelPart(part);
                }
            }
            // The footer and panel are refreshed once after the whole loop, because IsInit kept
            // the per-row handler silent.
            gridView1.UpdateTotalSummary();
            //计算批量 根据测试编号、构件名称、测区数，检测状况
            MyPrj.CalBatch(Batch);
            //界面刷新
            UpdateBatchEditors();
            IsInit = false;
        }

        /// <summary>
        /// Releases the components container, which holds the image list, the bar manager and the
        /// popups created with it, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: the tree is docked left, the top panel holds the info and conclusion
        /// groups, and the bottom panel holds both grids, the bar manager and its two popup menus.
        /// The grid FieldNames fn1 to fn8 and fd1 to fd12 must match the DataTable columns built in
        /// code. STATE and ORDER are never set visible, so fn7 and fn8 only drive editing and
        /// painting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchForm));
            this.advTree = new DevComponents.AdvTree.AdvTree();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.BatchCount = new DevExpress.XtraEditors.TextEdit();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Con_Batch = new DevExpress.XtraEditors.MemoEdit();
            this.Con_Strength = new DevExpress.XtraEditors.MemoEdit();
            this.Con_Design = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.Con_Carb = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.group1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_Person = new DevExpress.XtraEditors.DropDownButton();
            this.popupPer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.PerSon_Dector = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Person_Audit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Person_Review = new DevExpress.XtraEditors.ComboBoxEdit();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.BarMyPart = new DevExpress.XtraBars.BarCheckItem();
            this.BarAllPart = new DevExpress.XtraBars.BarCheckItem();
            this.BarSelPart = new DevExpress.XtraBars.BarCheckItem();
            this.barReportItem = new DevExpress.XtraBars.BarButtonItem();
            this.barAddBatchItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDelBatchItem = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintItem = new DevExpress.XtraBars.BarButtonItem();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.Basic_Design = new DevExpress.XtraEditors.ComboBoxEdit();
            this.BatchName = new DevExpress.XtraEditors.TextEdit();
            this.Basic_TestData = new DevExpress.XtraEditors.DateEdit();
            this.Basic_Day = new DevExpress.XtraEditors.TextEdit();
            this.Basic_JZ = new DevExpress.XtraEditors.DateEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.STATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ORDER = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.SelAll = new DevExpress.XtraEditors.CheckEdit();
            this.partConstitute = new DevExpress.XtraEditors.LabelControl();
            this.BatchListCtl = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Batch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Strength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Design.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Carb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).BeginInit();
            this.group1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupPer)).BeginInit();
            this.popupPer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PerSon_Dector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Audit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Review.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Design.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_TestData.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_TestData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Day.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchListCtl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree
            // 
            this.advTree.AllowDrop = true;
            this.advTree.BackColor = System.Drawing.SystemColors.Window;
            this.advTree.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.advTree.DragDropEnabled = false;
            this.advTree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTree.ExpandWidth = 14;
            this.advTree.HotTracking = true;
            this.advTree.ImageList = this.imageList1;
            this.advTree.Location = new System.Drawing.Point(0, 0);
            this.advTree.Margin = new System.Windows.Forms.Padding(3, 3, 3, 200);
            this.advTree.MultiSelect = true;
            this.advTree.Name = "advTree";
            this.advTree.NodeStyle = this.elementStyle1;
            this.advTree.PathSeparator = ";";
            this.advTree.Size = new System.Drawing.Size(178, 567);
            this.advTree.Styles.Add(this.elementStyle1);
            this.advTree.Styles.Add(this.elementStyle2);
            this.advTree.TabIndex = 1;
            this.advTree.Text = "advTree1";
            this.advTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree_AfterNodeSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "close.ico");
            this.imageList1.Images.SetKeyName(1, "open.ico");
            this.imageList1.Images.SetKeyName(2, "批量.ico");
            // 
            // elementStyle1
            // 
            this.elementStyle1.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Name = "elementStyle2";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(178, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 567);
            this.splitterControl1.TabIndex = 3;
            this.splitterControl1.TabStop = false;
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl2.Location = new System.Drawing.Point(183, 180);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(853, 5);
            this.splitterControl2.TabIndex = 5;
            this.splitterControl2.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(161, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "个批量";
            // 
            // spinEdit
            // 
            this.spinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit.EnterMoveNextControl = true;
            this.spinEdit.Location = new System.Drawing.Point(38, 9);
            this.spinEdit.Name = "spinEdit";
            this.spinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.spinEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.spinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit.Properties.IsFloatValue = false;
            this.spinEdit.Properties.Mask.EditMask = "N00";
            this.spinEdit.Properties.MaxLength = 3;
            this.spinEdit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinEdit.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
            this.spinEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spinEdit.Size = new System.Drawing.Size(50, 20);
            this.spinEdit.TabIndex = 9;
            this.spinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 14);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "第";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(91, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "个，共";
            // 
            // BatchCount
            // 
            this.BatchCount.Location = new System.Drawing.Point(130, 7);
            this.BatchCount.Name = "BatchCount";
            this.BatchCount.Properties.ReadOnly = true;
            this.BatchCount.Size = new System.Drawing.Size(28, 20);
            this.BatchCount.TabIndex = 13;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupControl1);
            this.panelTop.Controls.Add(this.group1);
            this.panelTop.Controls.Add(this.BatchCount);
            this.panelTop.Controls.Add(this.labelControl3);
            this.panelTop.Controls.Add(this.labelControl2);
            this.panelTop.Controls.Add(this.spinEdit);
            this.panelTop.Controls.Add(this.labelControl1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(183, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(853, 180);
            this.panelTop.TabIndex = 4;
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.Controls.Add(this.Con_Batch);
            this.groupControl1.Controls.Add(this.Con_Strength);
            this.groupControl1.Controls.Add(this.Con_Design);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.Con_Carb);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Location = new System.Drawing.Point(372, 37);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(317, 134);
            this.groupControl1.TabIndex = 20;
            this.groupControl1.Text = "批量结论";
            // 
            // Con_Batch
            // 
            this.Con_Batch.EditValue = "";
            this.Con_Batch.Location = new System.Drawing.Point(75, 66);
            this.Con_Batch.Name = "Con_Batch";
            this.Con_Batch.Properties.ReadOnly = true;
            this.Con_Batch.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Con_Batch.Size = new System.Drawing.Size(219, 35);
            this.Con_Batch.TabIndex = 21;
            this.Con_Batch.UseOptimizedRendering = true;
            // 
            // Con_Strength
            // 
            this.Con_Strength.EditValue = "";
            this.Con_Strength.Location = new System.Drawing.Point(75, 26);
            this.Con_Strength.Name = "Con_Strength";
            this.Con_Strength.Properties.ReadOnly = true;
            this.Con_Strength.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Con_Strength.Size = new System.Drawing.Size(219, 36);
            this.Con_Strength.TabIndex = 10;
            this.Con_Strength.UseOptimizedRendering = true;
            // 
            // Con_Design
            // 
            this.Con_Design.EditValue = "";
            this.Con_Design.Location = new System.Drawing.Point(75, 105);
            this.Con_Design.Name = "Con_Design";
            this.Con_Design.Properties.ReadOnly = true;
            this.Con_Design.Size = new System.Drawing.Size(69, 20);
            this.Con_Design.TabIndex = 15;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(14, 69);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(52, 14);
            this.labelControl12.TabIndex = 4;
            this.labelControl12.Text = "批量结论:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(14, 108);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(52, 14);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "达到等级:";
            // 
            // Con_Carb
            // 
            this.Con_Carb.EditValue = "";
            this.Con_Carb.Location = new System.Drawing.Point(225, 105);
            this.Con_Carb.Name = "Con_Carb";
            this.Con_Carb.Properties.ReadOnly = true;
            this.Con_Carb.Size = new System.Drawing.Size(69, 20);
            this.Con_Carb.TabIndex = 5;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(169, 108);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(52, 14);
            this.labelControl15.TabIndex = 1;
            this.labelControl15.Text = "最大碳化:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(14, 31);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(52, 14);
            this.labelControl13.TabIndex = 3;
            this.labelControl13.Text = "强度计算:";
            // 
            // group1
            // 
            this.group1.AppearanceCaption.Options.UseTextOptions = true;
            this.group1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.group1.CaptionLocation = DevExpress.Utils.Locations.Right;
            this.group1.Controls.Add(this.Button_Person);
            this.group1.Controls.Add(this.labelControl8);
            this.group1.Controls.Add(this.labelControl7);
            this.group1.Controls.Add(this.labelControl9);
            this.group1.Controls.Add(this.labelControl11);
            this.group1.Controls.Add(this.label1);
            this.group1.Controls.Add(this.Basic_Design);
            this.group1.Controls.Add(this.BatchName);
            this.group1.Controls.Add(this.Basic_TestData);
            this.group1.Controls.Add(this.Basic_Day);
            this.group1.Controls.Add(this.Basic_JZ);
            this.group1.Location = new System.Drawing.Point(20, 37);
            this.group1.Name = "group1";
            this.group1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.group1.Size = new System.Drawing.Size(332, 134);
            this.group1.TabIndex = 19;
            this.group1.Text = "基本信息";
            // 
            // Button_Person
            // 
            this.Button_Person.DropDownControl = this.popupPer;
            this.Button_Person.Location = new System.Drawing.Point(9, 106);
            this.Button_Person.Name = "Button_Person";
            this.Button_Person.Size = new System.Drawing.Size(80, 23);
            this.Button_Person.TabIndex = 10;
            this.Button_Person.Text = "人员信息";
            // 
            // popupPer
            // 
            this.popupPer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupPer.ContentImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.popupPer.Controls.Add(this.labelControl39);
            this.popupPer.Controls.Add(this.labelControl41);
            this.popupPer.Controls.Add(this.labelControl43);
            this.popupPer.Controls.Add(this.PerSon_Dector);
            this.popupPer.Controls.Add(this.Person_Audit);
            this.popupPer.Controls.Add(this.Person_Review);
            this.popupPer.Location = new System.Drawing.Point(357, 15);
            this.popupPer.Manager = this.barManager2;
            this.popupPer.Name = "popupPer";
            this.popupPer.ShowCloseButton = true;
            this.popupPer.ShowSizeGrip = true;
            this.popupPer.Size = new System.Drawing.Size(236, 62);
            this.popupPer.TabIndex = 23;
            this.popupPer.Visible = false;
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(8, 38);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(28, 14);
            this.labelControl39.TabIndex = 2;
            this.labelControl39.Text = "审核:";
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(120, 11);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(28, 14);
            this.labelControl41.TabIndex = 1;
            this.labelControl41.Text = "复核:";
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(8, 11);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(28, 14);
            this.labelControl43.TabIndex = 0;
            this.labelControl43.Text = "检测:";
            // 
            // PerSon_Dector
            // 
            this.PerSon_Dector.EditValue = "";
            this.PerSon_Dector.Location = new System.Drawing.Point(37, 8);
            this.PerSon_Dector.Name = "PerSon_Dector";
            this.PerSon_Dector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PerSon_Dector.Size = new System.Drawing.Size(73, 20);
            this.PerSon_Dector.TabIndex = 4;
            this.PerSon_Dector.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // Person_Audit
            // 
            this.Person_Audit.EditValue = "";
            this.Person_Audit.Location = new System.Drawing.Point(37, 35);
            this.Person_Audit.Name = "Person_Audit";
            this.Person_Audit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Audit.Size = new System.Drawing.Size(73, 20);
            this.Person_Audit.TabIndex = 6;
            this.Person_Audit.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // Person_Review
            // 
            this.Person_Review.EditValue = "";
            this.Person_Review.Location = new System.Drawing.Point(154, 7);
            this.Person_Review.Name = "Person_Review";
            this.Person_Review.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Person_Review.Size = new System.Drawing.Size(73, 20);
            this.Person_Review.TabIndex = 5;
            this.Person_Review.TextChanged += new System.EventHandler(this.PersonChanged);
            // 
            // barManager2
            // 
            this.barManager2.CloseButtonAffectAllTabs = false;
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Form = this;
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarMyPart,
            this.BarAllPart,
            this.BarSelPart,
            this.barReportItem,
            this.barAddBatchItem,
            this.barDelBatchItem,
            this.barPrintItem});
            this.barManager2.MaxItemId = 12;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(1036, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 567);
            this.barDockControl2.Size = new System.Drawing.Size(1036, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 567);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1036, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 567);
            // 
            // BarMyPart
            // 
            this.BarMyPart.Caption = "成员构件";
            this.BarMyPart.Id = 5;
            this.BarMyPart.Name = "BarMyPart";
            this.BarMyPart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItenChange);
            // 
            // BarAllPart
            // 
            this.BarAllPart.Caption = "全部构件";
            this.BarAllPart.Id = 6;
            this.BarAllPart.Name = "BarAllPart";
            this.BarAllPart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItenChange);
            // 
            // BarSelPart
            // 
            this.BarSelPart.Caption = "可选构件";
            this.BarSelPart.Id = 7;
            this.BarSelPart.Name = "BarSelPart";
            this.BarSelPart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItenChange);
            // 
            // barReportItem
            // 
            this.barReportItem.Caption = "查看关联报告";
            this.barReportItem.Id = 8;
            this.barReportItem.Name = "barReportItem";
            this.barReportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportItem_ItemClick);
            // 
            // barAddBatchItem
            // 
            this.barAddBatchItem.Caption = "新建批量";
            this.barAddBatchItem.Id = 9;
            this.barAddBatchItem.Name = "barAddBatchItem";
            this.barAddBatchItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddBatchItem_ItemClick);
            // 
            // barDelBatchItem
            // 
            this.barDelBatchItem.Caption = "取消批量";
            this.barDelBatchItem.Id = 10;
            this.barDelBatchItem.Name = "barDelBatchItem";
            this.barDelBatchItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelBatchItem_ItemClick);
            // 
            // barPrintItem
            // 
            this.barPrintItem.Caption = "打印预览";
            this.barPrintItem.Id = 11;
            this.barPrintItem.Name = "barPrintItem";
            this.barPrintItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintItem_ItemClick);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.DropDownControl = this.popupMenu1;
            this.dropDownButton1.Location = new System.Drawing.Point(20, 8);
            this.dropDownButton1.Name = "dropDownButton1";
            this.barManager2.SetPopupContextMenu(this.dropDownButton1, this.popupMenu1);
            this.dropDownButton1.Size = new System.Drawing.Size(78, 23);
            this.dropDownButton1.TabIndex = 8;
            this.dropDownButton1.Text = "批量组成";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarMyPart),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAllPart),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarSelPart)});
            this.popupMenu1.Manager = this.barManager2;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.ShowCaption = true;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(204, 58);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 14);
            this.labelControl8.TabIndex = 13;
            this.labelControl8.Text = "设计等级:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(204, 85);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(50, 14);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "龄期(天):";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 85);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(52, 14);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "浇筑日期:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(8, 58);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(52, 14);
            this.labelControl11.TabIndex = 9;
            this.labelControl11.Text = "检测日期:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "批量名称:";
            // 
            // Basic_Design
            // 
            this.Basic_Design.EditValue = "";
            this.Basic_Design.Location = new System.Drawing.Point(263, 55);
            this.Basic_Design.Name = "Basic_Design";
            this.Basic_Design.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Basic_Design.Properties.Items.AddRange(new object[] {
            "\\",
            "C5",
            "C10",
            "C15",
            "C20",
            "C25",
            "C30",
            "C35",
            "C40",
            "C45",
            "C50",
            "C55",
            "C60",
            "C65",
            "C70",
            "C75",
            "C80",
            "C85",
            "C90",
            "C95",
            "C100"});
            this.Basic_Design.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Basic_Design.Size = new System.Drawing.Size(53, 20);
            this.Basic_Design.TabIndex = 11;
            this.Basic_Design.SelectedIndexChanged += new System.EventHandler(this.Basic_Design_SelectedIndexChanged);
            // 
            // BatchName
            // 
            this.BatchName.EditValue = "";
            this.BatchName.Location = new System.Drawing.Point(64, 28);
            this.BatchName.Name = "BatchName";
            this.BatchName.Size = new System.Drawing.Size(252, 20);
            this.BatchName.TabIndex = 4;
            this.BatchName.TextChanged += new System.EventHandler(this.BatchName_TextChanged);
            // 
            // Basic_TestData
            // 
            this.Basic_TestData.EditValue = null;
            this.Basic_TestData.Location = new System.Drawing.Point(64, 55);
            this.Basic_TestData.Name = "Basic_TestData";
            this.Basic_TestData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Basic_TestData.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Basic_TestData.Size = new System.Drawing.Size(125, 20);
            this.Basic_TestData.TabIndex = 8;
            this.Basic_TestData.EditValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // Basic_Day
            // 
            this.Basic_Day.EditValue = "";
            this.Basic_Day.Location = new System.Drawing.Point(263, 82);
            this.Basic_Day.Name = "Basic_Day";
            this.Basic_Day.Properties.ReadOnly = true;
            this.Basic_Day.Size = new System.Drawing.Size(53, 20);
            this.Basic_Day.TabIndex = 10;
            // 
            // Basic_JZ
            // 
            this.Basic_JZ.EditValue = null;
            this.Basic_JZ.Location = new System.Drawing.Point(64, 82);
            this.Basic_JZ.Name = "Basic_JZ";
            this.Basic_JZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Basic_JZ.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Basic_JZ.Size = new System.Drawing.Size(125, 20);
            this.Basic_JZ.TabIndex = 7;
            this.Basic_JZ.EditValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.Location = new System.Drawing.Point(20, 35);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.CheckEdit2});
            this.gridControl1.Size = new System.Drawing.Size(833, 144);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.STATE,
            this.ORDER});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "选择";
            this.gridColumn1.ColumnEdit = this.CheckEdit2;
            this.gridColumn1.FieldName = "fn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 25;
            // 
            // CheckEdit2
            // 
            this.CheckEdit2.AutoHeight = false;
            this.CheckEdit2.Caption = "Check";
            this.CheckEdit2.Name = "CheckEdit2";
            this.CheckEdit2.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit2_CheckedChanged);
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "编号";
            this.gridColumn2.FieldName = "fn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowShowHide = false;
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 35;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "构件名称";
            this.gridColumn3.FieldName = "fn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.AllowShowHide = false;
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
            this.gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 160;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "测区";
            this.gridColumn4.FieldName = "fn4";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsColumn.AllowShowHide = false;
            this.gridColumn4.OptionsColumn.AllowSize = false;
            this.gridColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            this.gridColumn4.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 46;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "检测状况";
            this.gridColumn5.FieldName = "fn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.OptionsColumn.AllowShowHide = false;
            this.gridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.OptionsFilter.AllowFilter = false;
            this.gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 444;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "检测时间";
            this.gridColumn6.FieldName = "fn6";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowFocus = false;
            this.gridColumn6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsColumn.AllowMove = false;
            this.gridColumn6.OptionsColumn.AllowShowHide = false;
            this.gridColumn6.OptionsColumn.AllowSize = false;
            this.gridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.OptionsFilter.AllowFilter = false;
            this.gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 80;
            // 
            // STATE
            // 
            this.STATE.Caption = "状态";
            this.STATE.FieldName = "fn7";
            this.STATE.Name = "STATE";
            this.STATE.OptionsColumn.AllowMove = false;
            this.STATE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.STATE.OptionsColumn.FixedWidth = true;
            this.STATE.OptionsFilter.AllowFilter = false;
            this.STATE.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.STATE.Width = 20;
            // 
            // ORDER
            // 
            this.ORDER.Caption = "顺序";
            this.ORDER.FieldName = "fn8";
            this.ORDER.Name = "ORDER";
            this.ORDER.OptionsColumn.AllowMove = false;
            this.ORDER.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ORDER.OptionsColumn.FixedWidth = true;
            this.ORDER.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.SelAll);
            this.panelBottom.Controls.Add(this.popupPer);
            this.panelBottom.Controls.Add(this.partConstitute);
            this.panelBottom.Controls.Add(this.BatchListCtl);
            this.panelBottom.Controls.Add(this.dropDownButton1);
            this.panelBottom.Controls.Add(this.gridControl1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(183, 185);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(853, 382);
            this.panelBottom.TabIndex = 7;
            this.panelBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBottom_MouseDown);
            // 
            // SelAll
            // 
            this.SelAll.Location = new System.Drawing.Point(36, 330);
            this.SelAll.Name = "SelAll";
            this.SelAll.Properties.AutoHeight = false;
            this.SelAll.Properties.Caption = "";
            this.SelAll.Size = new System.Drawing.Size(16, 16);
            this.SelAll.TabIndex = 24;
            this.SelAll.CheckedChanged += new System.EventHandler(this.SelAll_CheckedChanged);
            // 
            // partConstitute
            // 
            this.partConstitute.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.partConstitute.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.partConstitute.Location = new System.Drawing.Point(104, 15);
            this.partConstitute.Name = "partConstitute";
            this.partConstitute.Size = new System.Drawing.Size(117, 14);
            this.partConstitute.TabIndex = 11;
            this.partConstitute.Text = "当前批量的成员构件";
            this.partConstitute.Visible = false;
            // 
            // BatchListCtl
            // 
            this.BatchListCtl.Cursor = System.Windows.Forms.Cursors.Default;
            this.BatchListCtl.Location = new System.Drawing.Point(20, 185);
            this.BatchListCtl.MainView = this.gridView2;
            this.BatchListCtl.MinimumSize = new System.Drawing.Size(775, 0);
            this.BatchListCtl.Name = "BatchListCtl";
            this.BatchListCtl.Size = new System.Drawing.Size(775, 120);
            this.BatchListCtl.TabIndex = 10;
            this.BatchListCtl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView2.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc1,
            this.gc2,
            this.gc3,
            this.gc4,
            this.gc5,
            this.gc6,
            this.gc7,
            this.gc8,
            this.gc9,
            this.gc10,
            this.gc11,
            this.gc12});
            this.gridView2.GridControl = this.BatchListCtl;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gc1
            // 
            this.gc1.AppearanceCell.Options.UseTextOptions = true;
            this.gc1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc1.AppearanceHeader.Options.UseTextOptions = true;
            this.gc1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc1.Caption = "编号";
            this.gc1.FieldName = "fd1";
            this.gc1.Name = "gc1";
            this.gc1.OptionsColumn.AllowEdit = false;
            this.gc1.OptionsColumn.AllowFocus = false;
            this.gc1.OptionsColumn.AllowMove = false;
            this.gc1.OptionsColumn.AllowSize = false;
            this.gc1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc1.OptionsColumn.FixedWidth = true;
            this.gc1.OptionsFilter.AllowFilter = false;
            this.gc1.Visible = true;
            this.gc1.VisibleIndex = 0;
            this.gc1.Width = 45;
            // 
            // gc2
            // 
            this.gc2.Caption = "批量名称";
            this.gc2.FieldName = "fd2";
            this.gc2.Name = "gc2";
            this.gc2.OptionsColumn.AllowEdit = false;
            this.gc2.OptionsColumn.AllowFocus = false;
            this.gc2.OptionsColumn.AllowMove = false;
            this.gc2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc2.OptionsFilter.AllowFilter = false;
            this.gc2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fd2", "批量汇总 = {0}")});
            this.gc2.Visible = true;
            this.gc2.VisibleIndex = 1;
            this.gc2.Width = 20;
            // 
            // gc3
            // 
            this.gc3.AppearanceCell.Options.UseTextOptions = true;
            this.gc3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc3.AppearanceHeader.Options.UseTextOptions = true;
            this.gc3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc3.Caption = "测区数";
            this.gc3.FieldName = "fd3";
            this.gc3.Name = "gc3";
            this.gc3.OptionsColumn.AllowEdit = false;
            this.gc3.OptionsColumn.AllowFocus = false;
            this.gc3.OptionsColumn.AllowMove = false;
            this.gc3.OptionsColumn.AllowSize = false;
            this.gc3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc3.OptionsColumn.FixedWidth = true;
            this.gc3.OptionsFilter.AllowFilter = false;
            this.gc3.Visible = true;
            this.gc3.VisibleIndex = 2;
            this.gc3.Width = 50;
            // 
            // gc4
            // 
            this.gc4.AppearanceCell.Options.UseTextOptions = true;
            this.gc4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc4.AppearanceHeader.Options.UseTextOptions = true;
            this.gc4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc4.Caption = "构件数";
            this.gc4.FieldName = "fd4";
            this.gc4.Name = "gc4";
            this.gc4.OptionsColumn.AllowEdit = false;
            this.gc4.OptionsColumn.AllowFocus = false;
            this.gc4.OptionsColumn.AllowMove = false;
            this.gc4.OptionsColumn.AllowSize = false;
            this.gc4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc4.OptionsColumn.FixedWidth = true;
            this.gc4.OptionsFilter.AllowFilter = false;
            this.gc4.Visible = true;
            this.gc4.VisibleIndex = 3;
            this.gc4.Width = 50;
            // 
            // gc5
            // 
            this.gc5.AppearanceCell.Options.UseTextOptions = true;
            this.gc5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc5.AppearanceHeader.Options.UseTextOptions = true;
            this.gc5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc5.Caption = "强度(MPa)";
            this.gc5.FieldName = "fd5";
            this.gc5.Name = "gc5";
            this.gc5.OptionsColumn.AllowEdit = false;
            this.gc5.OptionsColumn.AllowFocus = false;
            this.gc5.OptionsColumn.AllowMove = false;
            this.gc5.OptionsColumn.AllowSize = false;
            this.gc5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc5.OptionsColumn.FixedWidth = true;
            this.gc5.OptionsFilter.AllowFilter = false;
            this.gc5.Visible = true;
            this.gc5.VisibleIndex = 4;
            this.gc5.Width = 70;
            // 
            // gc6
            // 
            this.gc6.AppearanceCell.Options.UseTextOptions = true;
            this.gc6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc6.AppearanceHeader.Options.UseTextOptions = true;
            this.gc6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc6.Caption = "标准差";
            this.gc6.FieldName = "fd6";
            this.gc6.Name = "gc6";
            this.gc6.OptionsColumn.AllowEdit = false;
            this.gc6.OptionsColumn.AllowFocus = false;
            this.gc6.OptionsColumn.AllowMove = false;
            this.gc6.OptionsColumn.AllowSize = false;
            this.gc6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc6.OptionsColumn.FixedWidth = true;
            this.gc6.OptionsFilter.AllowFilter = false;
            this.gc6.Visible = true;
            this.gc6.VisibleIndex = 5;
            this.gc6.Width = 50;
            // 
            // gc7
            // 
            this.gc7.AppearanceCell.Options.UseTextOptions = true;
            this.gc7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc7.AppearanceHeader.Options.UseTextOptions = true;
            this.gc7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc7.Caption = "设计等级";
            this.gc7.FieldName = "fd7";
            this.gc7.Name = "gc7";
            this.gc7.OptionsColumn.AllowEdit = false;
            this.gc7.OptionsColumn.AllowFocus = false;
            this.gc7.OptionsColumn.AllowMove = false;
            this.gc7.OptionsColumn.AllowSize = false;
            this.gc7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc7.OptionsColumn.FixedWidth = true;
            this.gc7.OptionsFilter.AllowFilter = false;
            this.gc7.Visible = true;
            this.gc7.VisibleIndex = 6;
            this.gc7.Width = 65;
            // 
            // gc8
            // 
            this.gc8.AppearanceCell.Options.UseTextOptions = true;
            this.gc8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc8.AppearanceHeader.Options.UseTextOptions = true;
            this.gc8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc8.Caption = "达到设计";
            this.gc8.FieldName = "fd8";
            this.gc8.Name = "gc8";
            this.gc8.OptionsColumn.AllowEdit = false;
            this.gc8.OptionsColumn.AllowFocus = false;
            this.gc8.OptionsColumn.AllowMove = false;
            this.gc8.OptionsColumn.AllowSize = false;
            this.gc8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc8.OptionsColumn.FixedWidth = true;
            this.gc8.OptionsFilter.AllowFilter = false;
            this.gc8.Visible = true;
            this.gc8.VisibleIndex = 7;
            this.gc8.Width = 65;
            // 
            // gc9
            // 
            this.gc9.AppearanceCell.Options.UseTextOptions = true;
            this.gc9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc9.AppearanceHeader.Options.UseTextOptions = true;
            this.gc9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc9.Caption = "最大碳化";
            this.gc9.FieldName = "fd9";
            this.gc9.Name = "gc9";
            this.gc9.OptionsColumn.AllowEdit = false;
            this.gc9.OptionsColumn.AllowFocus = false;
            this.gc9.OptionsColumn.AllowMove = false;
            this.gc9.OptionsColumn.AllowSize = false;
            this.gc9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc9.OptionsColumn.FixedWidth = true;
            this.gc9.OptionsFilter.AllowFilter = false;
            this.gc9.Visible = true;
            this.gc9.VisibleIndex = 8;
            this.gc9.Width = 65;
            // 
            // gc10
            // 
            this.gc10.AppearanceCell.Options.UseTextOptions = true;
            this.gc10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc10.AppearanceHeader.Options.UseTextOptions = true;
            this.gc10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc10.Caption = "检测时间";
            this.gc10.FieldName = "fd10";
            this.gc10.Name = "gc10";
            this.gc10.OptionsColumn.AllowEdit = false;
            this.gc10.OptionsColumn.AllowFocus = false;
            this.gc10.OptionsColumn.AllowMove = false;
            this.gc10.OptionsColumn.AllowSize = false;
            this.gc10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc10.OptionsColumn.FixedWidth = true;
            this.gc10.OptionsFilter.AllowFilter = false;
            this.gc10.Visible = true;
            this.gc10.VisibleIndex = 9;
            // 
            // gc11
            // 
            this.gc11.AppearanceCell.Options.UseTextOptions = true;
            this.gc11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc11.AppearanceHeader.Options.UseTextOptions = true;
            this.gc11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc11.Caption = "龄期(天)";
            this.gc11.FieldName = "fd11";
            this.gc11.Name = "gc11";
            this.gc11.OptionsColumn.AllowEdit = false;
            this.gc11.OptionsColumn.AllowFocus = false;
            this.gc11.OptionsColumn.AllowMove = false;
            this.gc11.OptionsColumn.AllowSize = false;
            this.gc11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc11.OptionsColumn.FixedWidth = true;
            this.gc11.OptionsFilter.AllowFilter = false;
            this.gc11.Visible = true;
            this.gc11.VisibleIndex = 10;
            this.gc11.Width = 60;
            // 
            // gc12
            // 
            this.gc12.AppearanceCell.Options.UseTextOptions = true;
            this.gc12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc12.AppearanceHeader.Options.UseTextOptions = true;
            this.gc12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc12.Caption = "创建时间";
            this.gc12.FieldName = "fd12";
            this.gc12.Name = "gc12";
            this.gc12.OptionsColumn.AllowEdit = false;
            this.gc12.OptionsColumn.AllowFocus = false;
            this.gc12.OptionsColumn.AllowMove = false;
            this.gc12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gc12.OptionsColumn.FixedWidth = true;
            this.gc12.OptionsFilter.AllowFilter = false;
            this.gc12.Visible = true;
            this.gc12.VisibleIndex = 11;
            this.gc12.Width = 110;
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrintItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barReportItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddBatchItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelBatchItem)});
            this.popupMenu2.Manager = this.barManager2;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // BatchForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1036, 567);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.splitterControl2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.advTree);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BatchForm";
            this.Text = "BatchForm";
            this.Load += new System.EventHandler(this.BatchForm_Load);
            this.SizeChanged += new System.EventHandler(this.BatchForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Batch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Strength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Design.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Con_Carb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group1)).EndInit();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupPer)).EndInit();
            this.popupPer.ResumeLayout(false);
            this.popupPer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PerSon_Dector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Audit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Person_Review.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Design.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_TestData.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_TestData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_Day.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Basic_JZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchListCtl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
