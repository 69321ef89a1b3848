// Stand-in for DevExpress.XtraLayout (LayoutControl placing each item's caption label and control
// at the item's position; Visibility shows/hides both) and DevExpress.XtraTab (XtraTabControl over
// TabControl, with pages that can be hidden and SelectedPageChanged).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    public class Padding
    {
        /// <summary>
        /// The four values are discarded in this stub, unlike DevExpress, whose Padding keeps them
        /// as Left, Right, Top and Bottom.
        /// </summary>
        public Padding(int left, int right, int top, int bottom) { }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Custom }
    public enum TextAlignModeItem { CustomSize }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public string Text { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; ApplyVisibility(); } }
        /// <summary>
        /// Does nothing for groups and empty space items, so hiding a LayoutControlGroup here
        /// leaves its items shown, unlike DevExpress, which hides a group's contents along with it.
        /// </summary>
        internal virtual void ApplyVisibility() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutControlItem : BaseLayoutItem
    {
        internal Label Caption;
        public Control Control { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        internal override void ApplyVisibility()
        {
            bool show = Visibility == LayoutVisibility.Always;
            if (Control != null) Control.Visible = show;
            if (Caption != null) Caption.Visible = show && TextVisible;
        }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
    }

    /// <summary>Places every item's caption and control inside itself at EndInit.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }
        public bool AllowCustomizationMenu { get; set; }

        public LayoutControlItem GetItemByControl(Control control)
        {
            return Items(Root).FirstOrDefault(i => i.Control == control);
        }

        static IEnumerable<LayoutControlItem> Items(LayoutControlGroup group)
        {
            if (group == null) yield break;
            foreach (var item in group.Items)
            {
                var sub = item as LayoutControlGroup;
                if (sub != null) foreach (var i in Items(sub)) yield return i;
                else if (item is LayoutControlItem) yield return (LayoutControlItem)item;
            }
        }

        void Arrange(LayoutControlGroup group, Point origin)
        {
            foreach (var item in group.Items)
            {
                var at = new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                var sub = item as LayoutControlGroup;
                if (sub != null) { Arrange(sub, at); continue; }
                var li = item as LayoutControlItem;
                if (li?.Control == null) continue;
                int textWidth = 0;
                if (li.TextVisible && !string.IsNullOrEmpty(li.Text))
                {
                    if (li.Caption == null) { li.Caption = new Label { AutoSize = false }; Controls.Add(li.Caption); }
                    textWidth = li.TextSize.Width > 0 ? li.TextSize.Width : TextRenderer.MeasureText(li.Text, Font).Width;
                    li.Caption.Text = li.Text;
                    li.Caption.Bounds = new Rectangle(at.X, at.Y + 3, textWidth, Math.Max(li.Size.Height - 3, 14));
                    textWidth += li.TextToControlDistance;
                }
                if (li.Control.Parent != this) Controls.Add(li.Control);
                li.Control.Bounds = new Rectangle(at.X + textWidth, at.Y, Math.Max(li.Size.Width - textWidth, 10), Math.Max(li.Control.Height, 1));
                li.ApplyVisibility();
            }
        }

        public void BeginInit() { }

        /// <summary>
        /// Items are placed only once, here; changing an item's Location or Size after EndInit does
        /// not move its control in this stub, unlike the DevExpress LayoutControl, which lays its
        /// items out again.
        /// </summary>
        public void EndInit()
        {
            if (Root != null) Arrange(Root, Point.Empty);
        }
    }
}

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;

        public PageAppearance Appearance { get; } = new PageAppearance();

        /// <summary>Hiding removes the page from the tab strip; showing puts it back in its place.</summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                Owner?.UpdatePageVisibility(this);
            }
        }
    }

    /// <summary>TabControl that remembers all its pages (also hidden ones) in order.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly List<XtraTabPage> allPages = new List<XtraTabPage>();
        XtraTabPage lastPage;
        bool moving;

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string PaintStyleName { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public new DefaultBoolean ShowToolTips { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && value.PageVisible) SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return allPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < allPages.Count) SelectedTabPage = allPages[value]; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as XtraTabPage;
            if (page != null && !allPages.Contains(page))
            {
                allPages.Add(page);
                page.Owner = this;
                if (lastPage == null) lastPage = page;
            }
        }

        internal void UpdatePageVisibility(XtraTabPage page)
        {
            moving = true;
            try
            {
                // A hidden page is taken out of TabPages here, unlike DevExpress, where the page
                // stays in TabPages and only its header is hidden; SelectedTabPageIndex counts
                // over allPages, which still holds hidden pages in their order.
                if (!page.PageVisible) TabPages.Remove(page);
                else if (!TabPages.Contains(page))
                {
                    int at = allPages.Take(allPages.IndexOf(page)).Count(p => TabPages.Contains(p));
                    TabPages.Insert(at, page);
                }
            }
            finally { moving = false; }
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (moving) return;
            var page = SelectedTabPage;
            if (page == lastPage) return;
            lastPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(page));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
