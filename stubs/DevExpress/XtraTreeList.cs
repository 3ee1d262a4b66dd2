// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTreeList (tree list on TreeView). A node can be
// hidden: it is taken out of the tree and put back at its place.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView
    {
        TreeListNode focused;
        internal int nextId;

        public TreeList() { Nodes = new TreeListNodes(this, null); }

        public new TreeListNodes Nodes { get; }

        /// <summary>Adds a node under parentNode (at the top when null); nodeData holds the cell values.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            // In this stub only the first cell of an object[] becomes the node's text and the
            // other cells are dropped; the DevExpress TreeList keeps a value for each of its
            // columns.
            var text = nodeData is object[] cells ? (cells.Length > 0 ? Convert.ToString(cells[0]) : "") : Convert.ToString(nodeData);
            return (parentNode == null ? Nodes : parentNode.Nodes).Add(text);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            var node = e.Node?.Tag as TreeListNode;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(focused, node));
            focused = node;
        }
    }

    public class TreeListNodes
    {
        readonly TreeList tree;
        readonly TreeListNode parent;
        readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList tree, TreeListNode parent) { this.tree = tree; this.parent = parent; }

        public TreeListNode this[int index] => nodes[index];

        internal TreeNodeCollection Shown => parent == null ? ((TreeView)tree).Nodes : parent.TreeNode.Nodes;

        internal TreeListNode Add(string text)
        {
            var node = new TreeListNode(tree, text, tree.nextId++);
            nodes.Add(node);
            node.Siblings = this;
            Shown.Add(node.TreeNode);
            return node;
        }

        // Where a hidden node goes back: after the shown nodes that come before it.
        internal int ShownIndexOf(TreeListNode node)
        {
            int index = 0;
            foreach (var n in nodes)
            {
                if (n == node) break;
                if (n.Visible) index++;
            }
            return index;
        }
    }

    public class TreeListNode
    {
        bool visible = true;

        internal TreeListNode(TreeList tree, string text, int id)
        {
            Id = id;
            TreeNode = new TreeNode(text) { Tag = this };
            Nodes = new TreeListNodes(tree, this);
        }

        internal TreeNode TreeNode { get; }
        internal TreeListNodes Siblings { get; set; }

        public int Id { get; }

        public TreeListNodes Nodes { get; }

        public bool Expanded
        {
            get => TreeNode.IsExpanded;
            set { if (value) TreeNode.Expand(); else TreeNode.Collapse(); }
        }

        public bool Visible
        {
            get => visible;
            set
            {
                if (value == visible) return;
                visible = value;
                if (!value) TreeNode.Remove();
                else Siblings.Shown.Insert(Siblings.ShownIndexOf(this), TreeNode);
            }
        }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }

        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// Empty in this stub; the DevExpress TreeListColumn has members such as FieldName, Caption and
    /// Visible.
    /// </summary>
    public class TreeListColumn
    {
    }
}
