// Stand-in for the DevExpress shared types the program uses: DevExpress.Utils (appearance,
// enums, tool tips), DevExpress.Data (summary/unbound types), DevExpress.LookAndFeel,
// DevExpress.Skins and DevExpress.UserSkins (skin names applied as a form back colour).
// Written from the program's calls, built on System.Windows.Forms / System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Only True and False exist here, while DevExpress's DefaultBoolean also has Default.
    /// </summary>
    public enum DefaultBoolean { True, False }
    public enum EditorShowMode { Click, MouseDownFocused }
    public enum FormatType { Numeric, DateTime }
    public enum HorzAlignment { Near, Center }
    public enum VertAlignment { Center }
    public enum WordWrap { NoWrap }
    public enum Locations { Right }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is ignored here, whereas DevExpress's KeyShortcut keeps it in its Key property.
        /// </summary>
        public KeyShortcut(Keys key) { }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of a painted element; Changed lets the owning control apply them.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor;
        Font font;
        internal event EventHandler Changed;
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class ToolTipTitleItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Image Image { get; set; }
    }

    public class SuperToolTip
    {
        public List<ToolTipTitleItem> Items { get; } = new List<ToolTipTitleItem>();
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Count, Custom, None }
    public enum UnboundColumnType { String, Boolean }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(object item) { Item = item; }
        public object Item { get; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.Skins
{
    /// <summary>A named colour scheme; forms take its back colour.</summary>
    public class SkinContainer
    {
        public SkinContainer(string name, Color backColor) { SkinName = name; BackColor = backColor; }
        public string SkinName { get; }
        public Color BackColor { get; }
    }

    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        internal static bool FormSkinsEnabled;

        /// <summary>
        /// This stub knows only these four skins, each reduced to one back colour, while DevExpress
        /// ships many skins that paint every element of a control.
        /// </summary>
        SkinManager()
        {
            Skins.Add(new SkinContainer("Office 2007 Blue", Color.FromArgb(213, 228, 242)));
            Skins.Add(new SkinContainer("Light", SystemColors.Control));
            Skins.Add(new SkinContainer("Silver", Color.FromArgb(224, 226, 230)));
            Skins.Add(new SkinContainer("Dark", Color.FromArgb(160, 164, 170)));
        }

        public List<SkinContainer> Skins { get; } = new List<SkinContainer>();

        /// <summary>
        /// Only records the request in FormSkinsEnabled, whereas DevExpress makes forms draw
        /// skinned title bars and borders.
        /// </summary>
        public static void EnableFormSkins() { FormSkinsEnabled = true; }

        internal SkinContainer Find(string name)
        {
            return Skins.Find(s => s.SkinName == name);
        }
    }
}

namespace DevExpress.UserSkins
{
    using DevExpress.Skins;

    public static class BonusSkins
    {
        static bool registered;

        /// <summary>Adds the extra colour schemes to SkinManager.Default once.</summary>
        public static void Register()
        {
            if (registered) return;
            registered = true;
            // Seven plain colours stand in for the bonus skin library that DevExpress registers.
            var more = new[] {
                new SkinContainer("Sand", Color.FromArgb(238, 230, 210)),
                new SkinContainer("Green", Color.FromArgb(214, 234, 214)),
                new SkinContainer("Rose", Color.FromArgb(242, 222, 226)),
                new SkinContainer("Lilac", Color.FromArgb(228, 222, 242)),
                new SkinContainer("Mint", Color.FromArgb(218, 242, 234)),
                new SkinContainer("Sky", Color.FromArgb(210, 232, 250)),
                new SkinContainer("Slate", Color.FromArgb(200, 208, 216)),
            };
            SkinManager.Default.Skins.AddRange(more);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        string skinName;

        /// <summary>Raised on the Default instance when its skin changes.</summary>
        internal event EventHandler StyleChanged;

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public string SkinName
        {
            get { return skinName; }
            set { skinName = value; StyleChanged?.Invoke(this, EventArgs.Empty); }
        }

        internal Color SkinBackColor
        {
            get
            {
                var s = DevExpress.Skins.SkinManager.Default.Find(skinName);
                return s == null ? Color.Empty : s.BackColor;
            }
        }
    }
}

// Namespaces the program imports without using a type from them.
namespace DevExpress.XtraBars.Helpers { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Ribbon { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Registrator { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Rows { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraNavBar { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraPrinting { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraPrintingLinks { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraTabbedMdi { internal static class NamespacePlaceholder { } }
