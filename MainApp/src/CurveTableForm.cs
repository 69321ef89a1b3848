/*
 * Shows a strength table held in a CCurveTable as a DevExpress grid, with one row per rebound
 * value and one column per carbonation depth, and passes load, save, import and export calls
 * through to that table. One shared form instance owns the table and a DataTable that is bound to
 * the grid once; every load path replaces or refills the table and then rebuilds the DataTable's
 * columns and rows. LoadCurve, UpdateImportCurve and setCCurveTable set the import flag before
 * calling UpdateGridControl, because that method does nothing while the flag is false. InitCurve
 * uses a narrower layout that ignores the flag. getCurveData(int) packs one column into 16-bit
 * little-endian values for sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


using DataModule;
using VersionModule;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Registrator;
using DeviceModule;
using DataBaseModule;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DataProcessModule;
using System.IO.Ports;

using DevComponents.DotNetBar;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Newtonsoft;

namespace MainApp
{
    public partial class CurveTableForm : XtraForm
    {
        /// <summary>
        /// Created when the type initializes, and the constructor is private, so every caller
        /// shares this one form together with its table, name and import flag.
        /// </summary>
        private static CurveTableForm instance = new CurveTableForm();
        private System.Data.DataTable _dataTable = null;
        private CCurveTable _curveTable = null;
        /// <summary>
        /// Gates UpdateGridControl and SaveCurve, and is set by every load path except InitCurve.
        /// </summary>
        private bool _isImport = false;

        /// <summary>
        /// Returns the same form on every call, so state left by an earlier load is still present.
        /// </summary>
        public static CurveTableForm getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Setting this does not rebuild the grid; only the load methods do that.
        /// </summary>
        public bool IsImport
        {
            set
            {
                _isImport = value;
            }
            get
            {
                return _isImport;
            }
        }
        /// <summary>
        /// When not null, UpdateGridControl shows this name instead of the table's own name; when
        /// null, it is filled from the table.
        /// </summary>
        public String CurveName
        {
            get;
            set;
        }

        public String CurvePath
        {
            get;
            set;
        }

        /// <summary>
        /// InitializeComponent must run first because InitDataGridControl works on gridControl1 and
        /// gridView1, which it creates.
        /// </summary>
        private CurveTableForm()
        {
            InitializeComponent();

            _dataTable = new System.Data.DataTable();
            _curveTable = new CCurveTable();
            CurveName = null;
            CurvePath = null;

            InitDataGridControl();
        }

        private void OnlyShowGrid()
        {
            labelControl1.Hide();
            TextCurveName.Hide();
            gridControl1.Top = 10;
        }

        /// <summary>
        /// 初始化显示表格
        /// </summary>
        private void InitDataGridControl()
        {
            gridControl1.UseEmbeddedNavigator = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.IndicatorWidth = 50;
            gridView1.CustomDrawRowIndicator += gridView1_CustomDrawRowIndicator;
            // Bound once; later rebuilds clear and refill this same DataTable, so the binding
            // never has to be redone.
            gridControl1.DataSource = _dataTable;

            gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;    //整行选中
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
        }

        void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // The row label is derived from the row index, for example minimum 20.0, step 0.2
                // and row 3 give 20.6.
                double dRoundVal = _curveTable.MinElasticOfCurve + e.RowHandle * _curveTable.ElasticStep;
                e.Info.DisplayText = dRoundVal.ToString("N1");
            }

            // Handles below zero, such as the header corner, show "Rm" instead of a value.
            if (e.RowHandle < 0)
            {
                e.Info.DisplayText = "Rm";
            }
        }

        /// <summary>
        /// 刷新GridControl值
        /// </summary>
        private void UpdateGridControl()
        {
            // Returns without touching the grid until a curve has been loaded.
            if (!_isImport) 
                return;

            // Rows and columns are cleared, and the grid columns dropped, so that PopulateColumns
            // below builds a fresh set that matches the new shape.
            _dataTable.Rows.Clear();
            _dataTable.Columns.Clear();
            gridView1.Columns.Clear();

            if (CurveName != null)
                TextCurveName.Text = CurveName;
            else
            {
                TextCurveName.Text = _curveTable.Name;
                CurveName = _curveTable.Name;
            }

            ///行数
            int nRow = _curveTable.TableRowCount;
            ///回弹起始和终止值
            double dReboundStartVal = _curveTable.MinElasticOfCurve;
            double dReboundEndVal = _curveTable.MaxElasticOfCurve;
            double dReboundStep = _curveTable.ElasticStep;

            ///相关列数
            int nCol = _curveTable.TableColCount;
            ///临时表头起始计算值和终止计算值
            double dCarbVal = _curveTable.MinCarbVal;
            double dMaxCarbVal = _curveTable.MaxCarbVal;
            double dCarbStep = _curveTable.CarbStep;
            double curCarbVal = dCarbVal;
            // Headers step up from the minimum depth, for example 0.0 with step 0.5 over 13
            // columns gives "0.0mm" through "6.0mm". DataColumnCollection throws on a duplicate
            // name, so a zero step with more than one column fails here.
            for (int i = 0; i < nCol; ++i)
            {
                ///表头为碳化深度值
                string colName = string.Format("{0:N1}mm", curCarbVal);
                ///创建列
                System.Data.DataColumn dataColumn = new System.Data.DataColumn(colName, typeof(string));
                dataColumn.AllowDBNull = true;

                _dataTable.Columns.Add(dataColumn);

                curCarbVal += dCarbStep;
            }
            for (int i = 0; i < nRow; ++i)
            {
                ///创建一行
                System.Data.DataRow dataRow = _dataTable.NewRow();
                for (int j = 0; j < nCol; ++j)
                {
                    double dStrength = _curveTable.GetRecoveryVal(i, j);
                    // Either mask value becomes an empty cell; every other value is stored as text
                    // with one decimal.
                    if (dStrength == CCurveTable.STRENGTH_MAX_MASK || dStrength == CCurveTable.STRENGTH_MIN_MASK)
                        dataRow[j] = null;
                    else
                        dataRow[j] = dStrength.ToString("N1");

                }
                ///添加一行
                _dataTable.Rows.Add(dataRow);
            }

            gridView1.UpdateCurrentRow();
            // PopulateColumns creates grid columns in DataTable order, which lets the loop below
            // reach them by the same index.
            gridView1.PopulateColumns();

            for (int iCol = 0; iCol < nCol; ++iCol)
            {
                ///列header文本显示格式
                gridView1.Columns[iCol].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                ///cell显示为水平居中
                gridView1.Columns[iCol].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                //不可以排序
                gridView1.Columns[iCol].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                //不需要过滤按钮
                gridView1.Columns[iCol].OptionsFilter.AllowFilter = false;
            }



            ///手动设定控件宽度
            gridControl1.Width = 50 * nCol + 200;
        }

        /// <summary>
        /// 加载测强曲线
        /// </summary>
        /// <param name="CurveFileName"></param>
        public void LoadCurve(string CurveFileName, int nCurveVer)
        {
            // Version 0 reads the current file format and 1 reads the older one. Any other value
            // returns with the flag, table and grid unchanged.
            switch (nCurveVer)
            {
                case 0:
                    {
                        _curveTable.Init();
                        _curveTable.LoadFile(CurveFileName);
                    }
                    break;
                case 1:
                    {
                        _curveTable.Init();
                        _curveTable.LoadOldCurveTable(CurveFileName);
                    }
                    break;
                default:
                    return;
            }

            // The flag must be set before the rebuild, or UpdateGridControl would return at once.
            _isImport = true;
            UpdateGridControl();
        }
        /// <summary>
        /// 保存数据到文件
        /// </summary>
        /// <param name="FilePathName"></param>
        /// <returns></returns>
        public bool SaveCurve(string FilePathName)
        {
            // Returns false when nothing has been loaded or the path is empty; otherwise it
            // returns the table's own save result.
            if (_isImport && !String.IsNullOrEmpty(FilePathName))
            {
                return _curveTable.SaveToFile(FilePathName);
            }
            else
                return false;
        }


        /// <summary>
        /// 更新曲线数据（2014HT曲线导出文件）
        /// </summary>
        /// <param name="arrCurveData"></param>
        /// <returns></returns>
        public bool UpdateImportCurve(Byte[] arrCurveData)
        {
            // Imports from offset 0. On failure it shows an error and returns false without
            // setting the flag or redrawing.
            if (!_curveTable.Import(arrCurveData, 0))
            {
                  XtraMessageBox.Show("回弹测强曲线导入失败",
                    "导入失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            _isImport = true;
            // The displayed name still comes from CurveName when that is not null, so this
            // generated name only shows once CurveName is null.
            _curveTable.Name = string.Format("仪器曲线-{0}",DateTime.Now.ToLongDateString());
            UpdateGridControl();

            return true;
        }

        /// <summary>
        /// 取得曲线数据
        /// </summary>
        /// <returns></returns>
        public byte[] getCurveData()
        {
            // Exports the whole table, unlike the overload below that packs one column.
            return _curveTable.Export();
        }

        #region 以不同格式显示曲线
        public void InitCurve(CCurveTable Curve)
        {
            // Init runs on the table being replaced, so any other holder of that object sees it
            // reset.
            _curveTable.Init();
            _curveTable = Curve;
            UpdateGridControl2();
        }

        /// <summary>
        /// Works like UpdateGridControl but with bare numeric headers, fixed 45-pixel columns and
        /// indicator, no name box update and no import-flag check.
        /// </summary>
        private void UpdateGridControl2()
        {
            _dataTable.Rows.Clear();
            _dataTable.Columns.Clear();
            gridView1.Columns.Clear();
            ///行数
            gridView1.IndicatorWidth = 45;

            int nRow = _curveTable.TableRowCount;
            ///回弹起始和终止值
            double dReboundStartVal = _curveTable.MinElasticOfCurve;
            double dReboundEndVal = _curveTable.MaxElasticOfCurve;
            double dReboundStep = _curveTable.ElasticStep;

            ///相关列数
            int nCol = _curveTable.TableColCount;
            ///临时表头起始计算值和终止计算值
            double dCarbVal = _curveTable.MinCarbVal;
            double dMaxCarbVal = _curveTable.MaxCarbVal;
            double dCarbStep = _curveTable.CarbStep;
            double curCarbVal = dCarbVal;
            for (int i = 0; i < nCol; ++i)
            {
                ///表头为碳化深度值
                string colName = string.Format("{0:N1}", curCarbVal);
                ///创建列
                System.Data.DataColumn dataColumn = new System.Data.DataColumn(colName, typeof(string));
                dataColumn.AllowDBNull = true;

                _dataTable.Columns.Add(dataColumn);

                curCarbVal += dCarbStep;
            }
            for (int i = 0; i < nRow; ++i)
            {
                ///创建一行
                System.Data.DataRow dataRow = _dataTable.NewRow();
                for (int j = 0; j < nCol; ++j)
                {
                    double dStrength = _curveTable.GetRecoveryVal(i, j);
                    if (dStrength == CCurveTable.STRENGTH_MAX_MASK || dStrength == CCurveTable.STRENGTH_MIN_MASK)
                        dataRow[j] = null;
                    else
                        dataRow[j] = dStrength.ToString("N1");

                }
                ///添加一行
                _dataTable.Rows.Add(dataRow);
            }

            gridView1.UpdateCurrentRow();
            gridView1.PopulateColumns();

            for (int iCol = 0; iCol < nCol; ++iCol)
            {
                ///列header文本显示格式
                gridView1.Columns[iCol].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                ///cell显示为水平居中
                gridView1.Columns[iCol].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                //不可以排序
                gridView1.Columns[iCol].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                //不需要过滤按钮
                gridView1.Columns[iCol].OptionsFilter.AllowFilter = false;
                gridView1.Columns[iCol].Width = 45;
            }
            ///手动设定控件宽度
            gridControl1.Width = 45 * nCol + 70;

            // Keeps the grid inside the form, for example 20 columns give 970 pixels, which an
            // 811-pixel form clamps to 801.
            if (gridControl1.Width + 10 > Size.Width)
                gridControl1.Width = Size.Width - 10;
        }

        /// <summary>
        /// Stretches the grid down to 20 pixels above the form's bottom edge, whatever its current
        /// top is.
        /// </summary>
        private void CurveTableForm_SizeChanged(object sender, EventArgs e)
        {
            int up = gridControl1.Location.Y;
            gridControl1.Height = Height - up - 20;
        }
        #endregion

        public void setCCurveTable(CCurveTable curvetable)
        {
            // Takes the caller's object without calling Init, and clears CurveName so the header
            // shows the table's own name.
            _curveTable = curvetable;
            _isImport = true;
            CurveName = null;
            UpdateGridControl();
        }

        public double MinReboundValue()
        {
            // Scaled by 10, for example 20.0 returns 200.
            return _curveTable.MinElasticOfCurve * 10;
        }

        public double MaxReboundValue()
        {
            return _curveTable.MaxElasticOfCurve * 10;
        }

        public double ReboundStep()
        {
            return _curveTable.ElasticStep*10;
        }

        public int CurveDataSize()
        {
            // Twice the row count, for example minimum 20, maximum 60 and step 1 give 41 rows and
            // 82 bytes. The cast truncates, so a quotient just below a whole number loses one row.
            return (int)((_curveTable.MaxElasticOfCurve - _curveTable.MinElasticOfCurve) /
                _curveTable.ElasticStep + 1) * 2;
        }

        /// <summary>
        /// Each value is strength times 10, truncated and written low byte first. For example 32.5
        /// gives 325, packed as 0x45 then 0x01. Mask values are packed like any other value,
        /// because nothing filters them here.
        /// </summary>
        public byte[] getCurveData(int indexCarb)
        {
            List<byte> curveBytes = new List<byte>();
            // CurveDataSize is evaluated on every pass, and half of it equals the table's row
            // count computed from the rebound range.
            for (int i = 0; i < CurveDataSize() / 2; i++)
            {
                int intId = (int)(_curveTable.GetRecoveryVal(i, indexCarb) * 10);
                curveBytes.Add((byte)(intId));
                curveBytes.Add((byte)(intId >> 8));
            }
            return curveBytes.ToArray();
        }
    }
}
