/*
 * Two modal dialogs share this file. SNDlg reads every serial number from DataModule.DevSN into a
 * read-only memo when it is built. AddPartDlg takes a project and fills the curve list from the
 * project's specification. It then sets defaults and enables the pump and curve choices according
 * to the specification ID. Each OK click builds one CPartData, adds it to the project and calls
 * the UpdatePartFrom callback. The dialog then either stays open for the next part or closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MainApp {
    public class SNDlg : DevExpress.XtraEditors.XtraForm {
        private DevExpress.XtraEditors.MemoEdit SNLIST;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.ComponentModel.IContainer components = null;

        public SNDlg() {
            InitializeComponent();
            InitSNList();
            this.simpleButton1.Focus();
        }

        /// <summary>
        /// Each serial is followed by "\r\n", so two serials show on two lines with a trailing line
        /// break. The string starts as null and += treats null as empty, so a count of zero leaves
        /// the memo Text null.
        /// </summary>
        private void InitSNList() {
            int nCount = DataModule.DevSN.GetSNCount();

            string strSNList = null;
            for (int i = 0;i < nCount;i++) {
                strSNList += DataModule.DevSN.GetSN(i);
                strSNList += "\r\n";
            }
            SNLIST.Text = strSNList;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SNLIST = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.SNLIST.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // SNLIST
            // 
            this.SNLIST.Location = new System.Drawing.Point(13, 27);
            this.SNLIST.Name = "SNLIST";
            this.SNLIST.Properties.ReadOnly = true;
            this.SNLIST.Size = new System.Drawing.Size(186, 118);
            this.SNLIST.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "序列号列表:";
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton1.Location = new System.Drawing.Point(207, 29);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 29);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "确定";
            // 
            // SNDlg
            // 
            this.AcceptButton = this.simpleButton1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(293, 159);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.SNLIST);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SNDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看匹配主机序列号";
            ((System.ComponentModel.ISupportInitialize)(this.SNLIST.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class AddPartDlg : DevExpress.XtraEditors.XtraForm {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit PartName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit AreaCount;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit HitAngel;
        private DevExpress.XtraEditors.ComboBoxEdit IsPump;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit HitSide;
        /// <summary>
        /// Checked by default through EditValue true; while checked, buttonOK_Click keeps the
        /// dialog open after adding a part.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit Continue;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit TestCurve;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set once in the constructor and dereferenced by every later method and handler, so it
        /// must not be null.
        /// </summary>
        private DataModule.CProject prj = null;

        /// <summary>
        /// The designer puts placeholder items in TestCurve; they are cleared here and replaced by
        /// the specification's curve names. This happens before InitDlg selects index 0, so index 0
        /// is the first curve. prj is assigned before InitDlg because the SelectedIndexChanged
        /// handlers it triggers read prj.
        /// </summary>
        public AddPartDlg(DataModule.CProject prj) {
            InitializeComponent();
            InitValidationRules();

            this.prj = prj;

            DataModule.ISpecification spec = this.prj.GetMySpec();

            int nCurveCount = spec.GetCurveCount();

            TestCurve.Properties.Items.Clear();
            for (int i = 0;i < nCurveCount;i++) {
                TestCurve.Properties.Items.Add(spec.GetCurveName(i));
            }

            InitDlg();
        }


        private void InitDlg() {
            // D3 pads the index to at least three digits: 7 gives "构件:007", 1234 stays "1234".
            PartName.Text = string.Format("构件:{0:D3}", prj.CurPartIndex);
            // Setting this raises IsPump_SelectedIndexChanged, which may move TestCurve for two
            // specifications. The next line sets TestCurve to its first curve, and the pump mapping
            // is then applied again.
            IsPump.SelectedIndex = 0;

            TestCurve.SelectedIndex = 0;
            IsPump_SelectedIndexChanged(IsPump, EventArgs.Empty);

            // Index 4 is the horizontal "水平0°" entry; HitSide index 1 is the side-face "侧面" entry.
            HitAngel.SelectedIndex = 4;
            HitSide.SelectedIndex = 1;
            AreaCount.EditValue = 10;
            this.buttonOK.Focus();

            DataModule.ISpecification spec = this.prj.GetMySpec();

            // The IDs are compared as exact strings, including their dash characters, so any other
            // spelling falls to the default branch with both choices enabled.
            switch (spec.ID) {
                case "JGJ/T23—2011":
                    TestCurve.Enabled = false;
                    IsPump.Enabled = true;
                    break;
                case "DG/TJ08—2020—2007":
                case "DB33/T1049—2008":
                case "DB32/P(JG)002-92":
                case "DB21/T1559—2007":
                case "DBJ50—057—2006":
                case "DBJ14-026-2004":
                case "DB 37/T 2366-2013":
                case "DB34-T5012-2015":
                case "DBJ/T13-71-2015":
                case "SJG28-2016":
                    IsPump.Enabled = false;
                    TestCurve.Enabled = true;
                    break;
                case "GB50204-2015":
                    this.AreaCount.EditValue = 5;
                    TestCurve.Enabled = false;
                    IsPump.Enabled = true;
                    break;
                default:
                    IsPump.Enabled = true;
                    TestCurve.Enabled = true;
                    break;
            }

        }


        /// <summary>
        /// AreaCount must be between 1 and 100 inclusive. The provider runs in Auto mode, so the
        /// error icon appears when the editor validates.
        /// </summary>
        private void InitValidationRules() {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule rule =
                new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();

            rule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Between;
            rule.Value1 = 1;
            rule.Value2 = 100;
            rule.ErrorText = "请输入1-100之间任意一数字！";
            rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;

            dxValidationProvider1.SetValidationRule(AreaCount, rule);
            dxValidationProvider1.SetIconAlignment(AreaCount, ErrorIconAlignment.BottomRight);
        }


        /// <summary>
        /// HitAngel and HitSide indices are cast straight to TestAngle and TestSide, so the enum
        /// order must match the combo item order. CalMode stores the curve's position in the
        /// specification's list, not its name.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            if (!dxValidationProvider1.Validate()) return;

            DataModule.CPartData newPart = new DataModule.CPartData();

            newPart.ImportTime = DateTime.Now;


            newPart.PartName = PartName.Text.Trim();

            // Index 0 is "泵送" (pumped), index 1 is "非泵送" (not pumped).
            if (IsPump.SelectedIndex == 0) newPart.IsPump = true;
            else newPart.IsPump = false;

            
            DataModule.TestSurState state = new DataModule.TestSurState();
            state.angle = (DataModule.TestAngle)HitAngel.SelectedIndex;
            state.side = (DataModule.TestSide)HitSide.SelectedIndex;

            newPart.SideState = state;

            // The validation above lets only counts from 1 to 100 through; "10" adds ten empty
            // CAreaData.
            int nComponents = Convert.ToInt32(AreaCount.Text.Trim());
            for (int i = 0;i < nComponents;i++) {
                DataModule.CAreaData StaticComponent = new DataModule.CAreaData();
                newPart.AddArea(StaticComponent);
            }

            newPart.CalMode = TestCurve.SelectedIndex;

            prj.AddPart(newPart, true);

            if(UpdatePartFrom != null) UpdatePartFrom();

            

            if (Continue.Checked) {
                // Read again after AddPart so the proposed name follows the project's index after
                // this part. The other fields keep their values for the next part.
                PartName.Text = string.Format("构件:{0:D3}", prj.CurPartIndex);



            } else this.DialogResult = DialogResult.OK;

        }
        
        /// <summary>
        /// The opener assigns this callback; it fires once per added part, so several times when
        /// Continue stays checked.
        /// </summary>
        public delegate void UpdateForm();
        public UpdateForm UpdatePartFrom;

        /// <summary>
        /// Only for these two IDs: pumped (index 0) selects curve 1, and not pumped selects curve
        /// 0.
        /// </summary>
        private void IsPump_SelectedIndexChanged(object sender, EventArgs e) {
            int nMethodIndex = IsPump.SelectedIndex;

            DataModule.ISpecification spec = prj.GetMySpec();
            if (spec.ID == "JGJ/T23—2011" || spec.ID == "GB50204-2015") {
                if (nMethodIndex == 0) {
                    TestCurve.SelectedIndex = 1;
                } else {
                    TestCurve.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// DBJ/T13-71-2015 maps curve 2 to pumped and every other curve to not pumped. The Shandong
        /// rule matches on MarkName, not ID: curves 1 and 3 mean pumped, 0 and 2 mean not pumped,
        /// and other indices leave the pump choice alone. DB34-T5012-2015 always selects pumped.
        /// </summary>
        private void TestCurve_SelectedIndexChanged(object sender, EventArgs e) {
            int nCurveIndex = TestCurve.SelectedIndex;

            DataModule.ISpecification spec = prj.GetMySpec();
            if (spec.ID == "DBJ/T13-71-2015") {
                if (nCurveIndex == 2) {
                    IsPump.SelectedIndex = 0;
                } else {
                    IsPump.SelectedIndex = 1;
                }
            }

            if (spec.MarkName == "山东省标准：DB 37/T 2366-2013") {
                if (nCurveIndex == 1 || nCurveIndex == 3) {
                    IsPump.SelectedIndex = 0;
                } else if (nCurveIndex == 0 || nCurveIndex == 2) {
                    IsPump.SelectedIndex = 1;
                }
            }

            if (spec.ID == "DB34-T5012-2015") {
                IsPump.SelectedIndex = 0;
            }

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AreaCount's EditValue of 10 is set again by InitDlg, which lowers it to 5 for
        /// GB50204-2015.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPartDlg));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.PartName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.AreaCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.HitAngel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.IsPump = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.HitSide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Continue = new DevExpress.XtraEditors.CheckEdit();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.TestCurve = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.PartName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HitAngel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPump.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HitSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Continue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestCurve.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "构件名称:";
            // 
            // PartName
            // 
            this.PartName.Location = new System.Drawing.Point(74, 8);
            this.PartName.Name = "PartName";
            this.PartName.Size = new System.Drawing.Size(214, 20);
            this.PartName.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "测区数量:";
            // 
            // AreaCount
            // 
            this.AreaCount.EditValue = 10;
            this.AreaCount.Location = new System.Drawing.Point(74, 41);
            this.AreaCount.Name = "AreaCount";
            this.AreaCount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.AreaCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AreaCount.Properties.Mask.EditMask = "d";
            this.AreaCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.AreaCount.Size = new System.Drawing.Size(65, 20);
            this.AreaCount.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 78);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "弹击角度:";
            // 
            // HitAngel
            // 
            this.HitAngel.Location = new System.Drawing.Point(74, 74);
            this.HitAngel.Name = "HitAngel";
            this.HitAngel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HitAngel.Properties.Items.AddRange(new object[] {
            "向上90°",
            "向上60°",
            "向上45°",
            "向上30°",
            "水平0°",
            "向下30°",
            "向下45°",
            "向下60°",
            "向下90°"});
            this.HitAngel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.HitAngel.Size = new System.Drawing.Size(65, 20);
            this.HitAngel.TabIndex = 5;
            // 
            // IsPump
            // 
            this.IsPump.Location = new System.Drawing.Point(223, 41);
            this.IsPump.Name = "IsPump";
            this.IsPump.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IsPump.Properties.Items.AddRange(new object[] {
            "泵送",
            "非泵送"});
            this.IsPump.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.IsPump.Size = new System.Drawing.Size(65, 20);
            this.IsPump.TabIndex = 6;
            this.IsPump.SelectedIndexChanged += new System.EventHandler(this.IsPump_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(164, 78);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(40, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "弹击面:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(164, 44);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 14);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "是否泵送:";
            // 
            // HitSide
            // 
            this.HitSide.Location = new System.Drawing.Point(223, 75);
            this.HitSide.Name = "HitSide";
            this.HitSide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HitSide.Properties.Items.AddRange(new object[] {
            "顶面",
            "侧面",
            "底面"});
            this.HitSide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.HitSide.Size = new System.Drawing.Size(65, 20);
            this.HitSide.TabIndex = 9;
            // 
            // Continue
            // 
            this.Continue.EditValue = true;
            this.Continue.Location = new System.Drawing.Point(12, 144);
            this.Continue.Name = "Continue";
            this.Continue.Properties.Caption = "连续新建构件";
            this.Continue.Size = new System.Drawing.Size(96, 19);
            this.Continue.TabIndex = 10;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(141, 141);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(63, 28);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Location = new System.Drawing.Point(224, 141);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(63, 28);
            this.simpleButton2.TabIndex = 12;
            this.simpleButton2.Text = "取消";
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 111);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 14);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "测强曲线:";
            // 
            // TestCurve
            // 
            this.TestCurve.Location = new System.Drawing.Point(74, 108);
            this.TestCurve.Name = "TestCurve";
            this.TestCurve.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TestCurve.Properties.Items.AddRange(new object[] {
            "向上90°",
            "向上60°",
            "向上45°",
            "向上30°",
            "水平0°",
            "向下30°",
            "向下45°",
            "向下60°",
            "向下90°"});
            this.TestCurve.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.TestCurve.Size = new System.Drawing.Size(213, 20);
            this.TestCurve.TabIndex = 14;
            this.TestCurve.SelectedIndexChanged += new System.EventHandler(this.TestCurve_SelectedIndexChanged);
            // 
            // AddPartDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(308, 184);
            this.Controls.Add(this.TestCurve);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.Continue);
            this.Controls.Add(this.HitSide);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.IsPump);
            this.Controls.Add(this.HitAngel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.AreaCount);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.PartName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPartDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建构件";
            ((System.ComponentModel.ISupportInitialize)(this.PartName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HitAngel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPump.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HitSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Continue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestCurve.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
