/*
 * The 工程信息 page: the project header (name, commission date and the 20 basic fields of the project
 * table) and the choice of specification and curve. The specification list holds every
 * specification class of DataProcessModule; each project is given a newly made specification
 * object, so two projects (such as the target project when parts are moved) never share one
 * specification's rounding settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataModule;
using DataBaseModule;
using DataProcessModule;

namespace MainApp
{
    public partial class ProjectForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Listeners registered on SendPrj are given the project after its results are
        /// recalculated, from ReCalProject and from ShowPrj; when it is null, nobody is notified.
        /// </summary>
        public delegate void SendEvent(CProject prj);
        public SendEvent SendPrj;

        public enum SHOWMODE { NEWMODE, NULLMODE, OLDMODE }
        /// <summary>
        /// ShowTag holds a SHOWMODE as an int. UpdateShow enables the edit groups only when it is
        /// not NULLMODE and a project is attached.
        /// </summary>
        public int ShowTag = (int)SHOWMODE.NULLMODE;
        /// <summary>
        /// While IsOpeningPrj is true, every change handler returns without writing into MyPrj.
        /// Methods that fill controls save it and restore it afterwards, so a nested call does not
        /// clear the guard of the call around it.
        /// </summary>
        public bool IsOpeningPrj = false;

        private Database MyDB = null;
        private CProject MyPrj = null;
        /// <summary>
        /// Holds one prototype per specification class. A spec's position in this list equals its
        /// position in SpecSel's items. Prototypes supply names, IDs and curves for display and the
        /// type for NewSpec; projects are given new instances instead.
        /// </summary>
        private readonly List<CSpecification> Specs = new List<CSpecification>();
        /// <summary>
        /// Picks the second entry added in the constructor. It is used when nothing is selected in
        /// SpecSel or a lookup fails.
        /// </summary>
        private const int DefaultSpecIndex = 1;     // JGJ/T23—2011

        //工程表中工程名称之后的基本信息列，与 CProject.GetBasicString 的序号一致
        private static readonly string[] BasicNames = {
            "工程地址", "委托单位", "委托编号", "设计单位", "建设单位", "见证单位", "见证人", "施工单位",
            "监督单位", "监理单位", "受检单位", "合同编号", "保留1", "检测性质", "记录更改", "样品编号",
            "样品说明", "检验设备", "检验性质", "委托人" };

        public ProjectForm()
        {
            InitializeComponent();
            // The order of these Add calls fixes every spec's index. Inserting one in the middle
            // shifts the index seen by SetSpec, GetSpecification(int) and DefaultSpecIndex for
            // each later entry.
            Specs.Add(new HB2001Spec());
            Specs.Add(new HB2011Spec());
            Specs.Add(new SH2007Spec());
            Specs.Add(new ZJ2008Spec());
            Specs.Add(new JS1992Spec());
            Specs.Add(new SX2007Spec());
            Specs.Add(new GB2015Spec());
            Specs.Add(new LN2007Spec());
            Specs.Add(new GK2000Spec());
            Specs.Add(new GL2008Spec());
            Specs.Add(new TL2004Spec());
            Specs.Add(new SG2006Spec());
            Specs.Add(new CQ2006Spec());
            Specs.Add(new HighSpec());
            Specs.Add(new SXHighSpec());
            Specs.Add(new SC2013HS());
            Specs.Add(new SD2013Spec());
            Specs.Add(new SD2013HSpec());
            Specs.Add(new FJ2006Spec());
            Specs.Add(new FJ2015Spec());
            Specs.Add(new GZ1995Spec());
            Specs.Add(new JS2012Spec());
            Specs.Add(new JS2015Spec());
            Specs.Add(new AH2015Spec());
            Specs.Add(new AH2015HSpec());
            Specs.Add(new ZJ2016Spec());
            Specs.Add(new SZ2016Spec());
            Specs.Add(new SY1998Spec());
            Specs.Add(new SG2015Spec());
            // The flag is raised while SpecSel is filled, so any change event fired meanwhile does
            // not touch a project.
            IsOpeningPrj = true;
            foreach (CSpecification spec in Specs)
                SpecSel.Items.Add(WithCurves(spec).MarkName);
            IsOpeningPrj = false;
            // With no project attached, this disables both groups and blanks the fields.
            UpdateShow();
        }

        public void Attach(Database db)
        {
            MyDB = db;
        }

        public void Attach(CProject prj)
        {
            MyPrj = prj;
        }

        #region 规程
        private CSpecification NewSpec(int index)
        {
            // An index out of range, including -1 from a failed FindIndex, gives null instead of
            // an exception.
            if (index < 0 || index >= Specs.Count)
                return null;
            // A new object of the prototype's type is made through its public parameterless
            // constructor. Rounding flags changed on one project's spec therefore never reach the
            // prototype or another project.
            return WithCurves((CSpecification)Activator.CreateInstance(Specs[index].GetType()));
        }

        //程序目录下的规程文件（类名.spec，CSpecification.SaveFile 写成）带来规程的曲线表
        private static CSpecification WithCurves(CSpecification spec)
        {
            // The file is the class name plus ".spec" in the program folder, e.g. HB2011Spec.spec.
            // If there is no such file, the spec keeps its built-in state.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, spec.GetType().Name + ".spec");
            if (File.Exists(file))
                spec.LoadFile(file);
            return spec;
        }

        public CSpecification GetDefaultSpec()
        {
            return NewSpec(DefaultSpecIndex);
        }

        /// <summary>
        /// 按工程表的规程ID（CProject.DoSave 写入的 "标识名称,修约,修约2,修正方式"）取规程，找不到时用默认规程
        /// </summary>
        public CSpecification GetSpec(string specID)
        {
            if (string.IsNullOrEmpty(specID))
                return GetDefaultSpec();
            string[] parts = specID.Split(',');
            // The first field is tried as a MarkName first, then as a spec ID.
            CSpecification spec = GetSpecification(parts[0]) ?? GetSpecificationFromID(parts[0]);
            if (spec == null)
                return GetDefaultSpec();
            // The flags are applied only when all four fields are present. For example,
            // "name,True,False,2" gives IsResultModify true, IsResultModify2 false and mode 2.
            // Convert throws if these fields are not a boolean or an integer.
            if (parts.Length > 3)
            {
                spec.IsResultModify = Convert.ToBoolean(parts[1]);
                spec.IsResultModify2 = Convert.ToBoolean(parts[2]);
                spec.StengthModifyMode = Convert.ToInt32(parts[3]);
            }
            return spec;
        }

        public CSpecification GetSpecification(int index)
        {
            return NewSpec(index);
        }

        //按标识名称
        public CSpecification GetSpecification(string markName)
        {
            return NewSpec(Specs.FindIndex(s => s.MarkName == markName));
        }

        //按规程编号
        public CSpecification GetSpecificationFromID(string id)
        {
            return NewSpec(Specs.FindIndex(s => s.ID == id));
        }

        public int GetSpecIndex()
        {
            // Gives -1 when nothing is selected.
            return SpecSel.SelectedIndex;
        }

        public int GetSpecIndex(CSpecification spec)
        {
            if (spec == null)
                return -1;
            // The match is by MarkName, not by reference, so an instance made by NewSpec still
            // finds its index.
            return Specs.FindIndex(s => s.MarkName == spec.MarkName);
        }

        /// <summary>
        /// 当前选择的规程：与工程所用规程相同时返回工程的规程对象，否则新建一个
        /// </summary>
        public ISpecification GetSelectSpec()
        {
            int index = SpecSel.SelectedIndex < 0 ? DefaultSpecIndex : SpecSel.SelectedIndex;
            // Returning the project's own object keeps its rounding flags and correction mode.
            if (MyPrj != null && MyPrj.GetMySpec() != null && MyPrj.GetMySpec().MarkName == Specs[index].MarkName)
                return MyPrj.GetMySpec();
            CSpecification spec = NewSpec(index);
            // A new spec takes the checkbox states. Its StengthModifyMode stays at the new
            // object's default.
            spec.IsResultModify = SpecModify1.Checked;
            spec.IsResultModify2 = SpecModify2.Checked;
            return spec;
        }

        public void SetSpec(int index)
        {
            // An index out of range is ignored, and the selection is left unchanged.
            if (index >= 0 && index < Specs.Count)
                SpecSel.SelectedIndex = index;
        }

        public void SetSpecModify1(bool b)
        {
            SpecModify1.Checked = b;
        }

        public void SetSpecModify2(bool b)
        {
            SpecModify2.Checked = b;
        }

        private void SpecSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SpecSel.SelectedIndex < 0)
                return;
            // ShowPrj calls this with the flag already set. Restoring the saved value at the end
            // keeps ShowPrj's guard in place.
            bool opening = IsOpeningPrj;
            IsOpeningPrj = true;
            SpecCurve.Items.Clear();
            CSpecification shown = Specs[SpecSel.SelectedIndex];
            // When the project already uses this spec, its curves and flags are shown instead of
            // the prototype's.
            if (MyPrj != null && MyPrj.GetMySpec() is CSpecification && MyPrj.GetMySpec().MarkName == shown.MarkName)
                shown = (CSpecification)MyPrj.GetMySpec();
            for (int i = 0; i < shown.GetCurveCount(); i++)
                SpecCurve.Items.Add(shown.GetCurveName(i));
            if (SpecCurve.Items.Count > 0)
                SpecCurve.SelectedIndex = 0;
            SpecModify1.Checked = shown.IsResultModify;
            SpecModify2.Checked = shown.IsResultModify2;
            IsOpeningPrj = opening;
            // While a project is opening, or with no project attached, this handler only updates
            // the display.
            if (IsOpeningPrj || MyPrj == null)
                return;
            // On a user change, the project gets the selected spec, curve 0 and a fresh
            // calculation.
            MyPrj.SetMySpec(GetSelectSpec());
            if (SpecCurve.Items.Count > 0)
                MyPrj.SetCurve(0);
            ReCalProject();
        }

        private void SpecCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsOpeningPrj || MyPrj == null || SpecCurve.SelectedIndex < 0)
                return;
            // The index is passed as is; SpecCurve's items are in GetCurveName order.
            MyPrj.SetCurve(SpecCurve.SelectedIndex);
            ReCalProject();
        }

        private void SpecModify_CheckedChanged(object sender, EventArgs e)
        {
            if (IsOpeningPrj || MyPrj == null || MyPrj.GetMySpec() == null)
                return;
            MyPrj.GetMySpec().IsResultModify = SpecModify1.Checked;
            MyPrj.GetMySpec().IsResultModify2 = SpecModify2.Checked;
            Modify.IsModify = true;
            ReCalProject();
        }

        private void ReCalProject()
        {
            // MyPrj must not be null here; every caller checks it first.
            MyPrj.CalProjectResult();
            if (SendPrj != null)
                SendPrj(MyPrj);
        }
        #endregion

        #region 新建、打开工程
        /// <summary>
        /// 新建工程（PrjNewForm 确定后调用）
        /// </summary>
        public void OpenNewPrj(string prjName)
        {
            CProject prj = new CProject();
            prj.PrjName = prjName;
            prj.IsNewPrj = true;
            prj.CreateDate = DateTime.Now;
            prj.ConsignDate = DateTime.Today;
            // A new project keeps the spec currently chosen in SpecSel, or the default when there
            // is none.
            int index = SpecSel.SelectedIndex < 0 ? DefaultSpecIndex : SpecSel.SelectedIndex;
            prj.SetMySpec(NewSpec(index));
            ShowPrj(prj, index, SHOWMODE.NEWMODE);
        }

        /// <summary>
        /// 打开数据库中的工程（PrjManageForm 确定后调用），工程的规程已经设置
        /// </summary>
        public void OpenProject(CProject prj)
        {
            // GetSpecIndex gives -1 if the project's spec is not a CSpecification or is not in the
            // list.
            ShowPrj(prj, GetSpecIndex(prj.GetMySpec() as CSpecification), SHOWMODE.OLDMODE);
        }

        private void ShowPrj(CProject prj, int specIndex, SHOWMODE mode)
        {
            IsOpeningPrj = true;
            Attach(prj);
            // Setting an unchanged SelectedIndex raises no change event, so the handler is called
            // directly to refill the curves from this project's spec.
            if (SpecSel.SelectedIndex == specIndex)
                SpecSel_SelectedIndexChanged(SpecSel, EventArgs.Empty);
            else
                SpecSel.SelectedIndex = specIndex;
            // The first part's CalMode is taken as the curve index, but only when it is in range;
            // otherwise curve 0, set by the handler, stays selected.
            if (prj.PartCount > 0 && prj.GetPartAt(0).CalMode < SpecCurve.Items.Count)
                SpecCurve.SelectedIndex = prj.GetPartAt(0).CalMode;
            // The handlers skip recalculation while opening, so results are computed once here.
            prj.CalProjectResult();
            IsOpeningPrj = false;
            ShowTag = (int)mode;
            UpdateShow();
            if (SendPrj != null)
                SendPrj(prj);
            // This is called last, after the spec, curve and recalculation steps, so those loading
            // steps do not leave the project marked modified.
            prj.setIsModifyFalse();
        }
        #endregion

        #region 显示
        public void SetPrjNameReadOnly(bool b)
        {
            PrjName.ReadOnly = b;
        }

        public void UpdateShow()
        {
            // Both conditions are needed: a mode other than NULLMODE and an attached project.
            bool show = ShowTag != (int)SHOWMODE.NULLMODE && MyPrj != null;
            groupBasic.Enabled = show;
            groupSpec.Enabled = show;
            UpdateShowPrjBaisc();
        }

        public void UpdateShowPrjBaisc()
        {
            bool opening = IsOpeningPrj;
            IsOpeningPrj = true;
            PrjName.Text = MyPrj == null ? "" : MyPrj.PrjName;
            // A missing consign date shows today's date. Nothing is stored, because the flag
            // blocks ConsignDate_ValueChanged.
            ConsignDate.Value = MyPrj != null && MyPrj.ConsignDate.HasValue ? MyPrj.ConsignDate.Value : DateTime.Today;
            CreateDate.Text = MyPrj != null && MyPrj.CreateDate.HasValue ? MyPrj.CreateDate.Value.ToShortDateString() : "";
            // Each edit shows slot i here but writes to the slot given by its Tag. The two must
            // match, and BasicNames lists 20 slots.
            for (int i = 0; i < BasicEdits.Length; i++)
                BasicEdits[i].Text = MyPrj == null ? "" : MyPrj.GetBasicString(i);
            IsOpeningPrj = opening;
        }

        private void PrjName_TextChanged(object sender, EventArgs e)
        {
            // Edits are ignored while the name box is read-only.
            if (IsOpeningPrj || MyPrj == null || PrjName.ReadOnly)
                return;
            // The trimmed name is stored, but the box keeps the untrimmed text.
            MyPrj.PrjName = PrjName.Text.Trim();
            Modify.IsModify = true;
        }

        private void ConsignDate_ValueChanged(object sender, EventArgs e)
        {
            if (IsOpeningPrj || MyPrj == null)
                return;
            // Only the date part is stored; the time of day is dropped.
            MyPrj.ConsignDate = ConsignDate.Value.Date;
        }

        private void BasicEdit_TextChanged(object sender, EventArgs e)
        {
            if (IsOpeningPrj || MyPrj == null)
                return;
            // The sender must be a TextBox whose Tag is a boxed int, or the casts throw.
            TextBox edit = (TextBox)sender;
            MyPrj.SetBasicString((int)edit.Tag, edit.Text);
        }
        #endregion
    }
}
