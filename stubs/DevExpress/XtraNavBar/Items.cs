// Stand-in for DevExpress: the groups, items and links of the navigation bar, with their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
    public enum NavBarDragDrop { Default, None, AllowDrag, AllowDrop, AllowOuterDrop }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }
    public enum SkinExplorerBarViewScrollStyle { Default, ScrollBar, ScrollButtons }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; }
    }

    /// <summary>Base of groups and items: a name, a caption, a tag and change notification to the bar.</summary>
    public abstract class NavElement
    {
        private string _caption;
        private bool _visible = true;

        protected NavElement()
        {
            Appearance = NewAppearance();
            AppearanceHotTracked = NewAppearance();
            AppearancePressed = NewAppearance();
        }

        internal NavBarControl NavBar { get; set; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceHotTracked { get; }
        public AppearanceObject AppearancePressed { get; }

        protected AppearanceObject NewAppearance()
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => Changed();
            return a;
        }

        protected void Changed()
        {
            NavBar?.LayoutChanged();
        }

        public override string ToString()
        {
            return Caption ?? Name ?? base.ToString();
        }
    }

    public class NavBarGroup : NavElement
    {
        private bool _expanded;
        private NavBarGroupStyle _groupStyle;

        public NavBarGroup()
        {
            ItemLinks = new NavBarItemLinkCollection(this);
        }

        public NavBarItemLinkCollection ItemLinks { get; }
        public bool Expanded { get { return _expanded; } set { _expanded = value; Changed(); } }
        public NavBarGroupStyle GroupStyle { get { return _groupStyle; } set { _groupStyle = value; Changed(); } }
        public NavBarDragDrop DragDropFlags { get; set; }

        internal void OnLinksChanged()
        {
            Changed();
        }
    }

    public class NavBarItem : NavElement
    {
        private bool _enabled = true;
        private Image _smallImage;
        private int _smallImageIndex = -1;

        public NavBarItem()
        {
            AppearanceDisabled = NewAppearance();
        }

        public event NavBarLinkEventHandler LinkClicked;

        public AppearanceObject AppearanceDisabled { get; }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }
        public string Hint { get; set; }
        public Image SmallImage { get { return _smallImage; } set { _smallImage = value; Changed(); } }
        public int SmallImageIndex { get { return _smallImageIndex; } set { _smallImageIndex = value; Changed(); } }

        internal void RaiseLinkClicked(NavBarLinkEventArgs e)
        {
            LinkClicked?.Invoke(this, e);
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; }
        internal NavBarGroup Group { get; set; }
        /// <summary>Where the link was drawn last, in bar coordinates.</summary>
        internal Rectangle Bounds { get; set; }
    }

    /// <summary>List of elements that hands each added element to the bar that owns the list.</summary>
    public abstract class NavElementCollection<T> : IEnumerable<T>, IEnumerable where T : NavElement
    {
        private readonly List<T> _list = new List<T>();
        private readonly NavBarControl _owner;

        internal NavElementCollection(NavBarControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }
        public T this[int index] { get { return _list[index]; } }

        public T Add(T element)
        {
            element.NavBar = _owner;
            _list.Add(element);
            _owner.LayoutChanged();
            return element;
        }

        public void AddRange(T[] elements)
        {
            foreach (T e in elements) Add(e);
        }

        public void Clear()
        {
            foreach (T e in _list.ToArray()) OnRemoved(e);
            _list.Clear();
            _owner.LayoutChanged();
        }

        protected virtual void OnRemoved(T element)
        {
            element.NavBar = null;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    public class NavBarGroupCollection : NavElementCollection<NavBarGroup>
    {
        internal NavBarGroupCollection(NavBarControl owner) : base(owner) { }

        public NavBarGroup Add()
        {
            return Add(new NavBarGroup());
        }
    }

    public class NavBarItemCollection : NavElementCollection<NavBarItem>
    {
        private readonly NavBarControl _owner;

        internal NavBarItemCollection(NavBarControl owner) : base(owner)
        {
            _owner = owner;
        }

        public NavBarItem Add()
        {
            return Add(new NavBarItem());
        }

        /// <summary>An item that leaves the bar leaves every group that links to it.</summary>
        protected override void OnRemoved(NavBarItem item)
        {
            foreach (NavBarGroup g in _owner.Groups) g.ItemLinks.RemoveItem(item);
            base.OnRemoved(item);
        }
    }

    public class NavBarItemLinkCollection : IEnumerable<NavBarItemLink>, IEnumerable
    {
        private readonly List<NavBarItemLink> _list = new List<NavBarItemLink>();
        private readonly NavBarGroup _group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public int Count { get { return _list.Count; } }
        public NavBarItemLink this[int index] { get { return _list[index]; } }

        public NavBarItemLink Add(NavBarItem item)
        {
            return Add(new NavBarItemLink(item));
        }

        public NavBarItemLink Add(NavBarItemLink link)
        {
            link.Group = _group;
            _list.Add(link);
            _group.OnLinksChanged();
            return link;
        }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (NavBarItemLink l in links) Add(l);
        }

        public void Clear()
        {
            _list.Clear();
            _group.OnLinksChanged();
        }

        internal void RemoveItem(NavBarItem item)
        {
            if (_list.RemoveAll(l => l.Item == item) > 0) _group.OnLinksChanged();
        }

        public IEnumerator<NavBarItemLink> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>Selects the painting of a bar; the stand-in paints one look for every view.</summary>
    public abstract class BaseViewInfoRegistrator
    {
    }

    public class Office3ViewInfoRegistrator : BaseViewInfoRegistrator
    {
    }
}
