// Stand-in for DevComponents.AdvTree (the AdvTree control, its Node and event args). AdvTree hosts
// a TreeView; each Node owns a TreeNode, hidden nodes are taken out of the TreeView and put back in
// their place. SelectedIndex counts the shown nodes from the top (root = 0).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eExpandButtonType { Triangle }

    public class NodeConnector { }

    public class Node
    {
        internal readonly TreeNode TreeNode;
        internal NodeCollection Owner;
        bool visible = true, expanded;
        int imageIndex = -1;

        public Node()
        {
            TreeNode = new TreeNode { Tag = this };
            Nodes = new NodeCollection(TreeNode.Nodes, this);
        }

        public string Name { get { return TreeNode.Name; } set { TreeNode.Name = value; } }
        public string Text { get { return TreeNode.Text; } set { TreeNode.Text = value; } }
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
        /// <summary>
        /// Node.DragDropEnabled is only stored in this stub, and no node is ever dragged. In the
        /// library it decides whether the user can drag this node.
        /// </summary>
        public bool DragDropEnabled { get; set; } = true;
        /// <summary>
        /// ImageExpandedIndex is only stored here, so the TreeNode always shows ImageIndex. The
        /// library shows this image while the node is expanded.
        /// </summary>
        public int ImageExpandedIndex { get; set; } = -1;
        public NodeCollection Nodes { get; }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; TreeNode.ImageIndex = value; TreeNode.SelectedImageIndex = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; Owner?.UpdateVisibility(this); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; ApplyExpanded(); }
        }

        internal void ApplyExpanded()
        {
            if (expanded) TreeNode.Expand(); else TreeNode.Collapse();
        }
    }

    /// <summary>All child nodes in order; the shown ones are mirrored into the TreeNode collection.</summary>
    public class NodeCollection
    {
        readonly List<Node> list = new List<Node>();
        readonly TreeNodeCollection target;
        readonly Node parent;

        internal NodeCollection(TreeNodeCollection target, Node parent) { this.target = target; this.parent = parent; }

        public int Count { get { return list.Count; } }
        public Node this[int index] { get { return list[index]; } }
        public int IndexOf(Node node) { return list.IndexOf(node); }

        public int Add(Node node)
        {
            node.Owner = this;
            list.Add(node);
            if (node.Visible) target.Add(node.TreeNode);
            node.ApplyExpanded();
            parent?.ApplyExpanded();
            return list.Count - 1;
        }

        public void RemoveAt(int index)
        {
            var node = list[index];
            list.RemoveAt(index);
            node.Owner = null;
            target.Remove(node.TreeNode);
        }

        public void Clear()
        {
            foreach (var n in list) n.Owner = null;
            list.Clear();
            target.Clear();
        }

        internal void UpdateVisibility(Node node)
        {
            if (!node.Visible) { target.Remove(node.TreeNode); return; }
            if (target.Contains(node.TreeNode)) return;
            int at = 0;
            for (int i = 0; i < list.IndexOf(node); i++) if (list[i].Visible) at++;
            target.Insert(at, node.TreeNode);
        }
    }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(Node node) { Node = node; }
        public Node Node { get; }
    }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button) { Node = node; Button = button; }
        public Node Node { get; }
        public MouseButtons Button { get; }
    }

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    public class AdvTree : UserControl, ISupportInitialize
    {
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        readonly List<Node> selection = new List<Node>();

        public AdvTree()
        {
            Nodes = new NodeCollection(tree.Nodes, null);
            Controls.Add(tree);
            tree.AfterSelect += (s, e) =>
            {
                var node = e.Node?.Tag as Node;
                if (node == null) return;
                Select(node, MultiSelect && (ModifierKeys & Keys.Control) != 0);
                AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs(node));
            };
            tree.MouseDown += (s, e) =>
            {
                var node = tree.GetNodeAt(e.Location)?.Tag as Node;
                if (node == null) return;
                // A right click makes the node under it the current node and the only one selected.
                if (e.Button == MouseButtons.Right)
                {
                    if (tree.SelectedNode != node.TreeNode) tree.SelectedNode = node.TreeNode;
                    Select(node, false);
                }
                NodeMouseDown?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button));
            };
        }

        public NodeCollection Nodes { get; }
        public bool MultiSelect { get; set; }
        /// <summary>
        /// ExpandButtonType, NodesConnector, ExpandWidth and NodeStyle are only stored in this
        /// stub, which draws with a plain TreeView. The library uses them to draw expand buttons,
        /// connector lines and node styling.
        /// </summary>
        public eExpandButtonType ExpandButtonType { get; set; }
        public NodeConnector NodesConnector { get; set; }
        /// <summary>
        /// AdvTree.DragDropEnabled is kept but has no effect in this stub. The library enables
        /// dragging and dropping nodes with it.
        /// </summary>
        public bool DragDropEnabled { get; set; }
        public int ExpandWidth { get; set; }
        public ElementStyle NodeStyle { get; set; }
        /// <summary>
        /// BackgroundStyle and Styles are held but never applied to drawing here. The library
        /// renders the tree and its nodes with them.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public List<ElementStyle> Styles { get; } = new List<ElementStyle>();
        public bool HotTracking { get { return tree.HotTracking; } set { tree.HotTracking = value; } }
        public ImageList ImageList { get { return tree.ImageList; } set { tree.ImageList = value; } }
        public string PathSeparator { get { return tree.PathSeparator; } set { tree.PathSeparator = value; } }

        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event TreeNodeMouseEventHandler NodeMouseDown;

        public Node SelectedNode
        {
            get { return tree.SelectedNode?.Tag as Node; }
        }

        /// <summary>The selected nodes: with MultiSelect, Ctrl+click adds to the selection.</summary>
        public List<Node> SelectedNodes
        {
            get
            {
                selection.RemoveAll(n => n.Owner == null || !n.Visible);
                var n0 = SelectedNode;
                if (n0 != null && !selection.Contains(n0)) selection.Add(n0);
                return new List<Node>(selection);
            }
        }

        void Select(Node node, bool add)
        {
            foreach (var n in selection) { n.TreeNode.BackColor = Color.Empty; n.TreeNode.ForeColor = Color.Empty; }
            if (!add) selection.Clear();
            if (!selection.Contains(node)) selection.Add(node);
            foreach (var n in selection)
                if (n != node) { n.TreeNode.BackColor = SystemColors.Highlight; n.TreeNode.ForeColor = SystemColors.HighlightText; }
        }

        static void Flatten(TreeNodeCollection nodes, List<TreeNode> into)
        {
            foreach (TreeNode n in nodes) { into.Add(n); Flatten(n.Nodes, into); }
        }

        public int SelectedIndex
        {
            get
            {
                var all = new List<TreeNode>();
                Flatten(tree.Nodes, all);
                return tree.SelectedNode == null ? -1 : all.IndexOf(tree.SelectedNode);
            }
            set
            {
                var all = new List<TreeNode>();
                Flatten(tree.Nodes, all);
                tree.SelectedNode = value >= 0 && value < all.Count ? all[value] : null;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            tree.BackColor = BackColor;
        }

        public void BeginInit() { tree.BeginUpdate(); }
        public void EndInit() { tree.EndUpdate(); }
    }
}
