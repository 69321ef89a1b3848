// Stand-in for DevComponents.DotNetBar (RibbonBar with ButtonItems, ElementStyle and the enums the
// designers set) and DevComponents.DotNetBar.Metro (imported only). A RibbonBar is a panel holding a
// ToolStrip; each ButtonItem becomes a ToolStrip button (a drop-down when it has sub items) that
// raises the item's Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Builds the ribbon bar's ToolStrip views only once, the first time the RibbonBar control is
    /// created, so ButtonItems added to Items afterwards never show here, whereas a DotNetBar
    /// RibbonBar shows items added at any time; likewise SubItems added after a button is built
    /// only re-run Sync and do not rebuild its drop-down, though built buttons keep following Text,
    /// Tooltip, Enabled, Visible and Icon.
    /// </summary>
    public enum eButtonImageListSelection { Medium, Large, Size32x32 }
    public enum eButtonStyle { ImageAndText }
    public enum eDotNetBarStyle { Office2007 }
    public enum eImagePosition { Left, Top }
    public enum eItemAlignment { Near, Far }
    public enum eShortcut { Ins, CtrlO }
    public enum eStyleBorderType { Solid }

    public class ElementStyle
    {
        public eStyleBorderType BorderBottom { get; set; }
        public string Name { get; set; }
        public Color TextColor { get; set; }
        public string Class { get; set; }
    }

    public class BaseItem : Component
    {
        string text;
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Sync(); } }
        protected virtual void Sync() { }
    }

    public class SubItemsCollection : List<BaseItem>
    {
        readonly Action changed;
        internal SubItemsCollection(Action changed) { this.changed = changed; }
        public new void AddRange(IEnumerable<BaseItem> items) { base.AddRange(items); changed?.Invoke(); }
    }

    /// <summary>A ribbon button; once shown it mirrors Text/Enabled/Visible/Icon into its ToolStrip item.</summary>
    public class ButtonItem : BaseItem
    {
        string tooltip;
        bool enabled = true, visible = true;
        Icon icon;
        ToolStripItem view;

        public ButtonItem() { SubItems = new SubItemsCollection(Sync); }

        public string Tooltip { get { return tooltip; } set { tooltip = value; Sync(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
        public bool Visible { get { return visible; } set { visible = value; Sync(); } }
        public Icon Icon { get { return icon; } set { icon = value; Sync(); } }
        public bool BeginGroup { get; set; }
        public Size FixedSize { get; set; }
        public eButtonImageListSelection ImageListSizeSelection { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();
        public bool ShowSubItems { get; set; } = true;
        public bool Stretch { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public SubItemsCollection SubItems { get; }
        public event EventHandler Click;

        internal ToolStripItem CreateView(bool inMenu)
        {
            if (SubItems.Count > 0)
            {
                var drop = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                foreach (var sub in SubItems)
                    if (sub is ButtonItem) drop.DropDownItems.Add(((ButtonItem)sub).CreateView(true));
                view = drop;
            }
            else view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            if (!inMenu && ImagePosition == eImagePosition.Top) view.TextImageRelation = TextImageRelation.ImageAboveText;
            if (!inMenu && !FixedSize.IsEmpty) { view.AutoSize = false; view.Size = FixedSize; }
            Sync();
            return view;
        }

        protected override void Sync()
        {
            if (view == null) return;
            view.Text = Text;
            view.ToolTipText = tooltip;
            view.Enabled = enabled;
            view.Visible = visible;
            view.Image = icon?.ToBitmap();
        }
    }

    /// <summary>A group of ButtonItems shown as a ToolStrip with the bar's caption under it.</summary>
    public class RibbonBar : Panel
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Padding = Padding.Empty };
        readonly Label caption = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter };
        bool built;

        public RibbonBar()
        {
            Items = new SubItemsCollection(null);
            Controls.Add(strip);
            Controls.Add(caption);
        }

        public SubItemsCollection Items { get; }
        public bool AutoOverflowEnabled { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            caption.Text = Text;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (built) return;
            built = true;
            foreach (var item in Items)
            {
                var b = item as ButtonItem;
                if (b == null) continue;
                if (b.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                var v = b.CreateView(false);
                if (b.ItemAlignment == eItemAlignment.Far) v.Alignment = ToolStripItemAlignment.Right;
                strip.Items.Add(v);
            }
        }
    }
}

namespace DevComponents.DotNetBar.Metro { internal static class NamespacePlaceholder { } }
