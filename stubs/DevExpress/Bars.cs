// Stand-in for DevExpress.XtraBars (bar manager, bars, bar items, popup menus, popup containers)
// and DevExpress.XtraBars.Alerter (toast windows). Bars become ToolStrips, popup menus become
// ContextMenuStrips built from their links when shown; clicking an item raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Creates bar ToolStrips once, in BarManager.EndInit, so links added to a bar afterwards do
    /// not appear here, unlike DevExpress bars, while popup menus are rebuilt from their links at
    /// every ShowPopup; bar views follow later Caption, Enabled, Visibility and Checked changes
    /// through Sync, menu items only at their next showing.
    /// </summary>
    public enum BarCanDockStyle { Bottom }
    public enum BarDockStyle { None, Bottom }
    public enum BarItemLinkAlignment { Default, Right }
    public enum BarItemVisibility { Always, Never }
    public enum BarLinkUserDefines { Caption }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        /// <summary>ToolStrip items standing for this item on bars, kept in step with it.</summary>
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public string Caption { get { return caption; } set { caption = value; Sync(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Sync(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public BarManager Manager { get; internal set; }
        public event ItemClickEventHandler ItemClick;

        internal virtual void PerformClick()
        {
            ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this));
        }

        protected internal virtual void Sync()
        {
            foreach (var v in Views) SyncView(v, null);
        }

        internal virtual void SyncView(ToolStripItem v, BarItemLink link)
        {
            v.Text = link != null && link.Caption != null ? link.Caption : caption;
            v.Enabled = enabled;
            v.Visible = visibility != BarItemVisibility.Never && (link == null || link.Visible);
        }

        internal ToolStripItem CreateView(BarItemLink link, bool onBar)
        {
            ToolStripItem v = onBar ? CreateBarView() : new ToolStripMenuItem();
            SyncView(v, link);
            if (!(this is BarStaticItem)) v.Click += (s, e) => PerformClick();
            return v;
        }

        internal virtual ToolStripItem CreateBarView() { return new ToolStripButton(); }
    }

    public class BarButtonItem : BarItem { }
    public class BarSubItem : BarItem { }
    public class BarMdiChildrenListItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public bool Checked { get { return isChecked; } set { isChecked = value; Sync(); } }

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }

        internal override void SyncView(ToolStripItem v, BarItemLink link)
        {
            base.SyncView(v, link);
            if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = isChecked;
            if (v is ToolStripButton) ((ToolStripButton)v).Checked = isChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public StringAlignment TextAlignment { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }

        internal override ToolStripItem CreateBarView() { return new ToolStripLabel(); }

        internal override void SyncView(ToolStripItem v, BarItemLink link)
        {
            base.SyncView(v, link);
            if (Appearance.Font != null) v.Font = Appearance.Font;
            v.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    /// <summary>One appearance of an item on a bar or menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup, string caption) { Item = item; BeginGroup = beginGroup; Caption = caption; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink GetRecentLink(int index) { return this[index]; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption) { Item = item; Caption = caption; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public string Caption { get; }
    }

    public class LinksInfo
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var i in infos) links.Add(new BarItemLink(i.Item, i.BeginGroup, i.Caption));
        }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar : Component
    {
        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        internal ToolStrip Strip;
    }

    public class BarDockControl : Panel { }

    /// <summary>Owns the bar items; at EndInit shows each bar as a ToolStrip in the matching dock control.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public bool CloseButtonAffectAllTabs { get; set; }

        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) menu.ShowPopup(Control.MousePosition); };
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var item in Items) item.Manager = this;
            foreach (var bar in Bars)
            {
                if (bar.Strip != null) continue;
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Text = bar.Text };
                foreach (var link in bar.ItemLinks)
                {
                    link.Item.Manager = this;
                    var v = link.Item.CreateView(link, true);
                    link.Item.Views.Add(v);
                    strip.Items.Add(v);
                }
                bar.Strip = strip;
                DockStyle dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                // DockRow and DockCol are not used here: every bar for a side goes into the same
                // dock control, which takes the height of the last strip added, whereas DevExpress
                // lays docked bars out by row and column.
                var host = DockControls.Find(d => d.Dock == dock);
                if (host != null)
                {
                    strip.Dock = DockStyle.Fill;
                    host.Controls.Add(strip);
                    host.Height = strip.PreferredSize.Height;
                }
                else if (Form != null)
                {
                    strip.Dock = dock;
                    Form.Controls.Add(strip);
                }
            }
        }
    }

    /// <summary>Context menu built from its links each time it is shown.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip shown;

        public PopupMenu() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }

        public LinksInfo LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public bool ShowCaption { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            shown?.Dispose();
            shown = new ContextMenuStrip();
            foreach (var link in ItemLinks)
            {
                if (!link.Visible || link.Item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && shown.Items.Count > 0) shown.Items.Add(new ToolStripSeparator());
                if (link.Item.Manager == null) link.Item.Manager = Manager;
                shown.Items.Add(link.Item.CreateView(link, false));
            }
            shown.Show(screenPoint);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel of editors shown as a drop-down below a DropDownButton.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        ToolStripDropDown dropDown;

        public PopupControlContainer(IContainer container) { container?.Add(this); }

        public new BorderStyles BorderStyle { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public BarManager Manager { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void ShowPopup(Point screenPoint)
        {
            if (dropDown == null)
            {
                var size = Size;
                Parent?.Controls.Remove(this);
                Visible = true;
                Location = Point.Empty;
                var host = new ToolStripControlHost(this) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(host);
            }
            dropDown.Show(screenPoint);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { BottomRight }
    public enum AlertFormDisplaySpeed { Default, Stable }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Shows a small caption/text window in the bottom right corner of the screen that closes itself after AutoFormDelay ms.</summary>
    public class AlertControl : Component
    {
        public List<object> Buttons { get; } = new List<object>();
        public AlertFormLocation FormLocation { get; set; }
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }
        public bool AllowHtmlText { get; set; }

        public void Show(Form owner, AlertInfo info) { Show(owner, info.Caption, info.Text); }

        /// <summary>
        /// AllowHtmlText is ignored here: the text goes into a plain Label, so markup shows as
        /// written, while DevExpress renders it when AllowHtmlText is set; the Buttons list is
        /// never shown either, though DevExpress adds such buttons to the alert window.
        /// </summary>
        public void Show(Form owner, string caption, string text)
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.Manual, Size = new Size(280, 110), Text = caption
            };
            form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = text, Padding = new Padding(8) });
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width, area.Bottom - form.Height);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            // Mono ignores Close while a modal dialog runs: the timer keeps trying until the form closes.
            timer.Tick += (s, e) => form.Close();
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            form.Show();
            timer.Start();
        }
    }
}
