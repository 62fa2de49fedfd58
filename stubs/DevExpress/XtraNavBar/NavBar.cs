// Stand-in for DevExpress XtraNavBar: a navigation bar of captioned groups holding item links,
// drawn with System.Windows.Forms labels and link labels.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    /// <summary>Carries the link that was clicked.</summary>
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; private set; }
    }

    /// <summary>
    /// The bar: each group shows its caption and, while expanded, a link for every visible item.
    /// A disabled item's link is greyed and its clicks do nothing.
    /// </summary>
    public class NavBarControl : Panel
    {
        private readonly NavBarGroupCollection _groups;
        private readonly Collection<NavBarItem> _items = new Collection<NavBarItem>();

        public NavBarControl()
        {
            _groups = new NavBarGroupCollection(this);
            AutoScroll = true;
        }

        public NavBarGroupCollection Groups
        {
            get { return _groups; }
        }

        public NavBarItemCollection Items
        {
            get { return new NavBarItemCollection(_items); }
        }

        /// <summary>Lays the groups and links out again after a caption, state or link change.</summary>
        internal void Relayout()
        {
            SuspendLayout();
            // Each change disposes all child controls and rebuilds one Label per group and one
            // LinkLabel per visible link, so Controls holds these labels. DevExpress's
            // NavBarControl instead paints its groups and links itself.
            while (Controls.Count > 0)
                Controls[0].Dispose();
            int y = 4;
            foreach (NavBarGroup group in _groups)
            {
                Label header = new Label();
                header.Text = group.Caption;
                header.Font = new Font(Font, FontStyle.Bold);
                header.BackColor = SystemColors.ControlDark;
                header.ForeColor = SystemColors.ControlLightLight;
                header.SetBounds(2, y, Width - 4, 20);
                header.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                header.Click += delegate { group.Expanded = !group.Expanded; };
                Controls.Add(header);
                y += 24;
                if (!group.Expanded)
                    continue;
                foreach (NavBarItemLink link in group.ItemLinks)
                {
                    if (!link.Item.Visible)
                        continue;
                    LinkLabel label = new LinkLabel();
                    label.Name = link.Item.Name;
                    label.Text = link.Item.Caption;
                    label.Enabled = link.Item.Enabled;
                    label.SetBounds(14, y, Width - 18, 18);
                    NavBarItemLink clicked = link;
                    label.LinkClicked += delegate { clicked.Item.RaiseLinkClicked(clicked); };
                    Controls.Add(label);
                    y += 20;
                }
                y += 6;
            }
            ResumeLayout();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Relayout();
        }
    }

    /// <summary>The groups of a NavBarControl.</summary>
    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl _owner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup group in groups)
                Add(group);
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            base.InsertItem(index, item);
            item.NavBar = _owner;
            _owner.Relayout();
        }
    }

    /// <summary>The items a NavBarControl owns.</summary>
    public class NavBarItemCollection
    {
        private readonly Collection<NavBarItem> _items;

        internal NavBarItemCollection(Collection<NavBarItem> items)
        {
            _items = items;
        }

        public void AddRange(NavBarItem[] items)
        {
            foreach (NavBarItem item in items)
                _items.Add(item);
        }
    }

    /// <summary>A captioned group of item links.</summary>
    public class NavBarGroup : Component
    {
        private string _caption;
        private bool _expanded = true;
        private readonly NavBarItemLinkCollection _itemLinks;

        public NavBarGroup()
        {
            _itemLinks = new NavBarItemLinkCollection(this);
        }

        internal NavBarControl NavBar { get; set; }

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; Changed(); }
        }

        public NavBarItemLinkCollection ItemLinks
        {
            get { return _itemLinks; }
        }

        internal void Changed()
        {
            if (NavBar != null)
                NavBar.Relayout();
        }
    }

    /// <summary>The links of a group; adding one shows its item in that group.</summary>
    public class NavBarItemLinkCollection : Collection<NavBarItemLink>
    {
        private readonly NavBarGroup _group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (NavBarItemLink link in links)
                Add(link);
        }

        protected override void InsertItem(int index, NavBarItemLink item)
        {
            base.InsertItem(index, item);
            item.Item.Groups.Add(_group);
            _group.Changed();
        }
    }

    /// <summary>One appearance of an item in a group.</summary>
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; private set; }
    }

    /// <summary>
    /// A navigation command. Its links show while Visible and deliver LinkClicked only while
    /// Enabled.
    /// </summary>
    public class NavBarItem : Component
    {
        private string _caption;
        private bool _visible = true;
        private bool _enabled = true;
        internal readonly Collection<NavBarGroup> Groups = new Collection<NavBarGroup>();

        public event NavBarLinkEventHandler LinkClicked;

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed(); }
        }

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            if (_visible && _enabled && LinkClicked != null)
                LinkClicked(this, new NavBarLinkEventArgs(link));
        }

        private void Changed()
        {
            foreach (NavBarGroup group in Groups)
                group.Changed();
        }
    }
}
