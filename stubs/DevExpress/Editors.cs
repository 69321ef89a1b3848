// Stand-in for DevExpress.XtraEditors (forms, buttons, labels, panels, text/combo/check/date/
// time/spin/picture editors, message box), DevExpress.XtraEditors.Controls, .Repository, .Mask and
// .DXErrorProvider. Each editor is the matching System.Windows.Forms control keeping
// Text/EditValue/SelectedIndex/Checked and raising the change events the program listens to.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Applies each editor's RepositoryItem settings to the underlying control only when its
    /// internal Changed event fires, which happens in the setters that call OnChanged and in
    /// EndInit; apart from the few settings read while typing or formatting, the other Properties
    /// are only stored, unlike the DevExpress editors, which honour them.
    /// </summary>
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Office2003 }
    public enum ButtonPredefines { Combo, DropDown, Glyph }
    public enum PictureSizeMode { Clip, Stretch }
    public enum SpinStyles { Vertical }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// These constructors keep only the caption and image; the kind, width, enabled, visible,
        /// tooltip and other arguments are dropped, whereas a DevExpress EditorButton keeps them,
        /// and no editor here ever draws its Buttons.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Caption = caption; Image = image;
        }
        public string Caption { get; }
        public Image Image { get; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>Holds the active localizer; the program assigns its own subclass.</summary>
    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();
    }

    /// <summary>Items of a combo editor; Changed tells the owning ComboBox what to mirror.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal ComboBox Box;
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Box?.Items.Insert(index, item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Box?.Items.RemoveAt(index); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); if (Box != null) Box.Items[index] = item; }
        protected override void ClearItems() { base.ClearItems(); Box?.Items.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { DisplayText }

    /// <summary>Editor settings, standalone (grid column editor) or as an editor's Properties.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ExportMode ExportMode { get; set; }
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; }
        public bool AllowFocused { get; set; } = true;
        public string NullText { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars;
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public bool IsFloatValue { get; set; } = true;
        public int MaxLength { get; set; }
        public SpinStyles SpinStyle { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public BorderStyles BorderStyle { get; set; }
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnChanged(); } }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { MiddleCenter }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            UserLookAndFeel.Default.StyleChanged += SkinChanged;
            ApplySkin();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        void SkinChanged(object sender, EventArgs e)
        {
            if (IsDisposed) { UserLookAndFeel.Default.StyleChanged -= SkinChanged; return; }
            ApplySkin();
        }

        void ApplySkin()
        {
            var c = UserLookAndFeel.Default.SkinBackColor;
            if (DevExpress.Skins.SkinManager.FormSkinsEnabled && !c.IsEmpty) BackColor = c;
        }

        protected override void Dispose(bool disposing)
        {
            UserLookAndFeel.Default.StyleChanged -= SkinChanged;
            base.Dispose(disposing);
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return OnUiThread(() => MessageBox.Show(text)); }
        public static DialogResult Show(string text, string caption) { return OnUiThread(() => MessageBox.Show(text, caption)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return OnUiThread(() => MessageBox.Show(text, caption, buttons)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return OnUiThread(() => MessageBox.Show(text, caption, buttons, icon)); }

        /// <summary>A box raised off the UI thread is shown by the thread of the first open form: under Mono
        /// (no window manager) a worker's box opens under the UI thread's windows, unseen and waited for.</summary>
        static DialogResult OnUiThread(Func<DialogResult> show)
        {
            Form ui = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            return ui != null && ui.InvokeRequired ? (DialogResult)ui.Invoke(show) : show();
        }
    }

    public class SimpleButton : Button { }

    /// <summary>A button that opens its DropDownControl (popup menu or popup container) below itself.</summary>
    public class DropDownButton : Button
    {
        public object DropDownControl { get; set; }
        public string ToolTip { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var at = PointToScreen(new Point(0, Height));
            // Every click opens the drop-down here; in DevExpress the main part of the button only
            // raises Click and the arrow opens the menu, unless ActAsDropDown is set.
            if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(at);
            else if (DropDownControl is DevExpress.XtraBars.PopupControlContainer panel) panel.ShowPopup(at);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
                if (Appearance.Font != null) Font = Appearance.Font;
            };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public Locations CaptionLocation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance.Changed += (s, e) => { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitterControl : Splitter { }

    /// <summary>Single-line text editor; EditValue keeps the value last given until the text is edited.</summary>
    public class TextEdit : TextBox
    {
        readonly RepositoryItemTextEdit properties;
        object editValue;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Changed += (s, e) => ApplyProperties();
        }

        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return properties; } }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;

        /// <summary>The text read as a date and time (DateTime.MinValue when it is none).</summary>
        protected DateTime TextAsDateTime
        {
            get
            {
                DateTime d;
                return DateTime.TryParse(Text, out d) ? d : DateTime.MinValue;
            }
        }

        protected virtual void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            PasswordChar = properties.PasswordChar;
        }

        public virtual object EditValue
        {
            get
            {
                if (editValue != null && Convert.ToString(editValue) == Text) return editValue;
                return Text.Length == 0 && editValue == null ? null : Text;
            }
            set
            {
                editValue = value;
                Text = FormatValue(value);
            }
        }

        /// <summary>
        /// Only Convert.ToString is used here, so Properties.DisplayFormat and NullText have no
        /// effect on TextEdit (DateEdit reads DisplayFormat itself), whereas DevExpress formats the
        /// text with DisplayFormat and shows NullText for a null value.
        /// </summary>
        protected virtual string FormatValue(object value) { return Convert.ToString(value); }

        /// <summary>Null is the empty text, as in the real editor: Mono's TextBox would raise TextChanged going from "" to null.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value ?? ""; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            // A numeric mask only filters typed characters here, letting digits, '.' and '-'
            // through anywhere and ignoring EditMask and the culture's decimal separator, while
            // DevExpress formats and limits the input by EditMask; pasted text is not filtered at
            // all.
            var bp = properties as RepositoryItemButtonEdit;
            if (bp != null && bp.TextEditStyle != TextEditStyles.Standard)
                e.Handled = true;
            else if (properties.Mask.MaskType == MaskType.Numeric && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public bool UseOptimizedRendering { get; set; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ScrollBars = Properties.ScrollBars;
        }
    }

    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public string ToolTip { get; set; }
    }

    /// <summary>Date editor: the text holds the date; DateTime parses it, EditValue null empties it.</summary>
    public class DateEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler DateTimeChanged;

        public DateTime DateTime
        {
            get { return TextAsDateTime; }
            set { EditValue = value; }
        }

        protected override string FormatValue(object value)
        {
            if (value is DateTime)
            {
                var f = Properties.DisplayFormat.FormatString;
                // With no DisplayFormat string the date shows as yyyy-MM-dd here, while a
                // DevExpress DateEdit defaults to the culture's short date pattern.
                return ((DateTime)value).ToString(string.IsNullOrEmpty(f) ? "yyyy-MM-dd" : f, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TimeEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        public DateTime Time
        {
            get { return TextAsDateTime; }
        }

        protected override string FormatValue(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("HH:mm:ss") : Convert.ToString(value);
        }
    }

    /// <summary>Combo editor over ComboBox; Properties.Items is mirrored into the list.</summary>
    public class ComboBoxEdit : ComboBox
    {
        readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();

        public ComboBoxEdit()
        {
            properties.Items.Box = this;
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
        public object StyleController { get; set; }

        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }

        public object EditValue
        {
            get { return base.SelectedIndex >= 0 ? SelectedItem : Text; }
            set
            {
                string s = Convert.ToString(value);
                int i = value == null ? -1 : FindStringExact(s);
                if (i >= 0) base.SelectedIndex = i;
                else { base.SelectedIndex = -1; Text = s; }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            properties.RaiseEditValueChanged(this);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar) && (properties.ReadOnly || properties.TextEditStyle != TextEditStyles.Standard))
                e.Handled = true;
        }
    }

    public class CheckEdit : CheckBox
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public CheckEdit()
        {
            properties.Changed += (s, e) => { if (properties.Caption != null) Text = properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            properties.RaiseCheckedChanged(this);
        }
    }

    /// <summary>Numeric spin editor; MinValue = MaxValue = 0 means no limits.</summary>
    public class SpinEdit : NumericUpDown
    {
        readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            // With MinValue and MaxValue both 0, DevExpress's SpinEdit sets no limits, but the
            // NumericUpDown here still caps values at plus or minus 1,000,000,000, and the Value
            // setter clamps anything beyond that.
            Minimum = -1000000000m;
            Maximum = 1000000000m;
            properties.Changed += (s, e) => ApplyLimits();
        }

        void ApplyLimits()
        {
            if (properties.MinValue == 0 && properties.MaxValue == 0) { Minimum = -1000000000m; Maximum = 1000000000m; }
            else
            {
                Maximum = Math.Max(properties.MaxValue, properties.MinValue);
                Minimum = properties.MinValue;
            }
            DecimalPlaces = properties.IsFloatValue ? 2 : 0;
        }

        public RepositoryItemSpinEdit Properties { get { return properties; } }
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;

        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Min(Maximum, Math.Max(Minimum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null ? 0m : Convert.ToDecimal(value); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class PictureEdit : PictureBox
    {
        readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        object editValue;

        public PictureEdit()
        {
            properties.Changed += (s, e) =>
                SizeMode = properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
        }

        public RepositoryItemPictureEdit Properties { get { return properties; } }
        public string ToolTip { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                if (value is Image) Image = (Image)value;
                else if (value is byte[]) Image = Image.FromStream(new System.IO.MemoryStream((byte[])value));
                else Image = null;
            }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator { None, Between }
    public enum ErrorType { Critical }
    public enum ValidationMode { Auto }

    public class ConditionValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }

        internal bool IsValid(string text)
        {
            double v;
            bool num = double.TryParse(text, out v);
            switch (ConditionOperator)
            {
                case ConditionOperator.Between:
                    return num && v >= Convert.ToDouble(Value1) && v <= Convert.ToDouble(Value2);
                default:
                    return true;
            }
        }
    }

    /// <summary>Checks a control's text against its rule when it is validated and shows the error icon.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider errors = new ErrorProvider();
        readonly Dictionary<Control, ConditionValidationRule> rules = new Dictionary<Control, ConditionValidationRule>();

        public DXValidationProvider(IContainer container) { container?.Add(this); }

        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ConditionValidationRule rule)
        {
            rules[control] = rule;
            control.Validated += (s, e) =>
                errors.SetError(control, rule.IsValid(control.Text) ? "" : rule.ErrorText);
        }

        /// <summary>Checks every control that has a rule, shows the error icons and tells whether all passed.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (var pair in rules)
            {
                bool ok = pair.Value.IsValid(pair.Key.Text);
                errors.SetError(pair.Key, ok ? "" : pair.Value.ErrorText);
                valid &= ok;
            }
            return valid;
        }

        public void SetIconAlignment(Control control, ErrorIconAlignment alignment)
        {
            errors.SetIconAlignment(control, alignment);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
