// Stand-in for DevExpress XtraTreeList: a tree whose nodes carry one value per column (read and
// written by column, field name or column index) and an image index, built on a
// System.Windows.Forms TreeView. Operations visit every node through NodesIterator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// The tree. A node shows the values of the visible columns; its image comes from
    /// SelectImageList by the node's ImageIndex. Mouse events are raised with the tree's own
    /// coordinates, so CalcHitInfo finds the node under the pointer.
    /// </summary>
    public class TreeList : Panel, ISupportInitialize
    {
        private readonly TreeView _view = new TreeView();
        private readonly TreeListColumnCollection _columns = new TreeListColumnCollection();
        private readonly TreeListNodes _nodes;
        private readonly TreeListNodesIterator _iterator;
        private object _selectImageList;
        private int _nextId;

        public TreeList()
        {
            _nodes = new TreeListNodes();
            _iterator = new TreeListNodesIterator(this);
            _view.Dock = DockStyle.Fill;
            _view.HideSelection = false;
            _view.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
            _view.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
            _view.MouseClick += delegate(object s, MouseEventArgs e) { OnMouseClick(e); };
            Controls.Add(_view);
        }

        public TreeListColumnCollection Columns
        {
            get { return _columns; }
        }

        public TreeListNodes Nodes
        {
            get { return _nodes; }
        }

        public TreeListNodesIterator NodesIterator
        {
            get { return _iterator; }
        }

        /// <summary>An ImageCollection or ImageList holding the node images.</summary>
        public object SelectImageList
        {
            get { return _selectImageList; }
            set
            {
                _selectImageList = value;
                ImageList list = value as ImageList;
                ImageCollection collection = value as ImageCollection;
                if (collection != null)
                {
                    list = new ImageList();
                    list.ImageSize = collection.ImageSize;
                    list.ColorDepth = ColorDepth.Depth32Bit;
                    foreach (Image image in collection.Images)
                        list.Images.Add(image);
                }
                _view.ImageList = list;
            }
        }

        /// <summary>
        /// Adds a node under parentNode (null for a root node). nodeData is an object[] of column
        /// values in column order.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, _nextId++, parentNode);
            object[] values = nodeData as object[];
            if (values != null)
            {
                for (int i = 0; i < values.Length && i < _columns.Count; i++)
                    node[_columns[i]] = values[i];
            }
            if (parentNode == null)
            {
                _nodes.Add(node);
                _view.Nodes.Add(node.ViewNode);
            }
            else
            {
                parentNode.Nodes.Add(node);
                parentNode.ViewNode.Nodes.Add(node.ViewNode);
            }
            return node;
        }

        public void ClearNodes()
        {
            _nodes.Clear();
            _view.Nodes.Clear();
            _nextId = 0;
        }

        public void ExpandAll()
        {
            _view.ExpandAll();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeViewHitTestInfo info = _view.HitTest(pt);
            TreeListHitInfo hit = new TreeListHitInfo();
            if (info.Node != null)
                hit.Node = (TreeListNode)info.Node.Tag;
            return hit;
        }

        /// <summary>The text a node shows: its values in the visible columns.</summary>
        internal string TextOf(TreeListNode node)
        {
            List<string> parts = new List<string>();
            foreach (TreeListColumn column in _columns)
            {
                if (column.Visible && node[column] != null)
                    parts.Add(Convert.ToString(node[column]));
            }
            return string.Join(" ", parts.ToArray());
        }
    }

    /// <summary>What lies under a point of the tree.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
    }

    /// <summary>Visits every node of a tree, parents before their children.</summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList _tree;

        internal TreeListNodesIterator(TreeList tree)
        {
            _tree = tree;
        }

        public void DoOperation(TreeListOperation operation)
        {
            Visit(_tree.Nodes, operation);
        }

        private static void Visit(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in new List<TreeListNode>(nodes))
            {
                operation.Execute(node);
                Visit(node.Nodes, operation);
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column: the field name its values are stored under, and whether it shows.</summary>
    public class TreeListColumn : Component
    {
        private bool _visible = true;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public int VisibleIndex
        {
            get { return _visible ? 0 : -1; }
            set { _visible = value >= 0; }
        }
    }

    /// <summary>The columns of a tree, found by index or field name.</summary>
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
                Add(column);
        }

        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn column in this)
                {
                    if (column.FieldName == fieldName)
                        return column;
                }
                return null;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node. Values are kept by field name, so node[column], node[fieldName] and node[index]
    /// read and write the same value. A value never set reads as null.
    /// </summary>
    public class TreeListNode
    {
        private readonly TreeList _tree;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly TreeListNodes _nodes;
        private int _imageIndex = -1;
        private int _selectImageIndex = -1;
        internal readonly TreeNode ViewNode = new TreeNode();

        internal TreeListNode(TreeList tree, int id, TreeListNode parent)
        {
            _tree = tree;
            Id = id;
            ParentNode = parent;
            _nodes = new TreeListNodes();
            ViewNode.Tag = this;
        }

        public int Id { get; private set; }
        public TreeListNode ParentNode { get; private set; }

        public TreeList TreeList
        {
            get { return _tree; }
        }

        public TreeListNodes Nodes
        {
            get { return _nodes; }
        }

        public object this[object columnID]
        {
            get
            {
                object value;
                return _values.TryGetValue(KeyOf(columnID), out value) ? value : null;
            }
            set
            {
                _values[KeyOf(columnID)] = value;
                ViewNode.Text = _tree.TextOf(this);
            }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; ViewNode.ImageIndex = value; }
        }

        public int SelectImageIndex
        {
            get { return _selectImageIndex; }
            set { _selectImageIndex = value; ViewNode.SelectedImageIndex = value; }
        }

        private string KeyOf(object columnID)
        {
            TreeListColumn column = columnID as TreeListColumn;
            if (column != null)
                return column.FieldName;
            if (columnID is int)
                return _tree.Columns[(int)columnID].FieldName;
            return Convert.ToString(columnID);
        }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _list = new List<TreeListNode>();

        internal void Add(TreeListNode node)
        {
            _list.Add(node);
        }

        internal void Clear()
        {
            _list.Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Work done on each node a NodesIterator visits.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}
