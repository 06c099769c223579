// Stand-in for DevExpress: bar items, their links and the click event. Each item keeps the tool-strip
// items that show it and updates them when its caption, glyph, state or value changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarCanDockStyle { None = 0, Floating = 1, Top = 2, Left = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }
    public enum BarStaticItemSize { None, Content, Spring }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, LinkPersistInfo link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public LinkPersistInfo Link { get; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    /// <summary>
    /// A menu line of a bar. Mono finds the form of a shortcut by casting the top level of the control that got the
    /// key to Form, for every menu item with a shortcut; a key typed in a drop-down (an editor's popup, a top level
    /// that is no form) threw there. Such a key is no shortcut of a bar's form.
    /// </summary>
    internal class BarMenuItem : ToolStripMenuItem
    {
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            Control target = Control.FromHandle(m.HWnd);
            if (target != null && target.TopLevelControl != null && !(target.TopLevelControl is Form)) return false;
            return base.ProcessCmdKey(ref m, keyData);
        }
    }

    public abstract class BarItem : Component
    {
        private string _caption = string.Empty, _hint;
        private bool _enabled = true;
        private Image _glyph;
        private BarItemVisibility _visibility;
        private readonly List<ToolStripItem> _shown = new List<ToolStripItem>();

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; Update(); } }
        public string Hint { get { return _hint; } set { _hint = value; Update(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Update(); } }
        public Image Glyph { get { return _glyph; } set { _glyph = value; Update(); } }
        public BarItemVisibility Visibility { get { return _visibility; } set { _visibility = value; Update(); } }
        public virtual int Width { get; set; }

        /// <summary>Makes the tool-strip item that shows this item through the link, in a menu or on a bar.</summary>
        internal ToolStripItem CreateToolStripItem(LinkPersistInfo link, bool inMenu)
        {
            ToolStripItem t = CreateItem(link, inMenu);
            t.Tag = link;
            t.Click += (s, e) => OnClick(link);
            _shown.Add(t);
            UpdateItem(t);
            return t;
        }

        protected virtual ToolStripItem CreateItem(LinkPersistInfo link, bool inMenu)
        {
            if (inMenu) return new BarMenuItem();
            var button = new ToolStripButton();
            BarItemPaintStyle style = link != null && (link.UserDefines & BarLinkUserDefines.PaintStyle) != 0 ? link.PaintStyle : BarItemPaintStyle.Standard;
            button.DisplayStyle = style == BarItemPaintStyle.CaptionGlyph || _glyph == null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            return button;
        }

        protected virtual void OnClick(LinkPersistInfo link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        protected void Update()
        {
            foreach (ToolStripItem t in _shown) UpdateItem(t);
        }

        /// <summary>Copies this item's state onto one of the tool-strip items showing it.</summary>
        protected virtual void UpdateItem(ToolStripItem t)
        {
            var link = t.Tag as LinkPersistInfo;
            if (!(t is ToolStripControlHost)) t.Text = link != null && (link.UserDefines & BarLinkUserDefines.Caption) != 0 && link.Caption != null ? link.Caption : _caption;
            t.Image = _glyph;
            t.ToolTipText = _hint;
            t.Enabled = _enabled;
            t.Available = _visibility != BarItemVisibility.Never && _visibility != BarItemVisibility.OnlyInCustomizing;
        }
    }

    public class BarButtonItem : BarItem
    {
        private BarShortcut _itemShortcut;

        public BarShortcut ItemShortcut { get { return _itemShortcut; } set { _itemShortcut = value; Update(); } }

        protected override void UpdateItem(ToolStripItem t)
        {
            base.UpdateItem(t);
            var menuItem = t as ToolStripMenuItem;
            if (menuItem != null && _itemShortcut != null) menuItem.ShortcutKeys = _itemShortcut.Key;
        }
    }

    /// <summary>A big toolbar button with its glyph above the caption; with ButtonStyle Check it stays Down once clicked.</summary>
    public class BarLargeButtonItem : BarButtonItem
    {
        private bool _down;

        public BarButtonStyle ButtonStyle { get; set; }
        public string Description { get; set; }
        public bool Down { get { return _down; } set { _down = value; Update(); } }

        protected override ToolStripItem CreateItem(LinkPersistInfo link, bool inMenu)
        {
            ToolStripItem t = base.CreateItem(link, inMenu);
            t.TextImageRelation = TextImageRelation.ImageAboveText;
            t.ImageScaling = ToolStripItemImageScaling.None;
            return t;
        }

        protected override void OnClick(LinkPersistInfo link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
            base.OnClick(link);
        }

        protected override void UpdateItem(ToolStripItem t)
        {
            base.UpdateItem(t);
            var button = t as ToolStripButton;
            if (button != null) button.Checked = _down;
        }
    }

    /// <summary>A menu: its links become the drop-down items.</summary>
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        protected override ToolStripItem CreateItem(LinkPersistInfo link, bool inMenu)
        {
            ToolStripDropDownItem menu = inMenu ? (ToolStripDropDownItem)new BarMenuItem() : new ToolStripDropDownButton();
            Bar.AddLinks(menu.DropDownItems, LinksPersistInfo, true);
            return menu;
        }
    }

    /// <summary>Text in a bar, such as the status line.</summary>
    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateItem(LinkPersistInfo link, bool inMenu)
        {
            var label = new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring };
            label.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            if (AutoSize == BarStaticItemSize.None && Width > 0)
            {
                label.AutoSize = false;
                label.Width = Width;
            }
            return label;
        }
    }

    /// <summary>An editor in a bar: a progress bar for a RepositoryItemProgressBar, else a combo box.</summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;

        private RepositoryItem _edit;

        /// <summary>The editor shown; a change of its settings (such as the progress limits) is shown at once.</summary>
        public RepositoryItem Edit
        {
            get { return _edit; }
            set
            {
                if (_edit != null) _edit.PropertiesChanged -= OnEditChanged;
                _edit = value;
                if (_edit != null) _edit.PropertiesChanged += OnEditChanged;
            }
        }

        private void OnEditChanged(object sender, EventArgs e)
        {
            Update();
        }
        public bool AutoFillWidth { get; set; }

        public object EditValue { get { return _editValue; } set { _editValue = value; Update(); } }

        protected override ToolStripItem CreateItem(LinkPersistInfo link, bool inMenu)
        {
            int width = link != null && (link.UserDefines & BarLinkUserDefines.Width) != 0 && link.Width > 0 ? link.Width : Width > 0 ? Width : 100;
            if (_edit is RepositoryItemProgressBar) return new ToolStripProgressBar { AutoSize = false, Width = width };
            var box = new ToolStripComboBox { AutoSize = false, Width = width };
            var combo = _edit as RepositoryItemComboBox;
            if (combo != null) box.Items.AddRange(combo.Items.ToArray());
            box.SelectedIndexChanged += (s, e) => { _editValue = box.SelectedItem; };
            return box;
        }

        protected override void UpdateItem(ToolStripItem t)
        {
            base.UpdateItem(t);
            var progress = t as ToolStripProgressBar;
            var bar = _edit as RepositoryItemProgressBar;
            if (progress != null && bar != null)
            {
                progress.Minimum = bar.Minimum;
                progress.Maximum = bar.Maximum;
                int value;
                if (_editValue != null && int.TryParse(_editValue.ToString(), out value))
                    progress.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
            }
            var box = t as ToolStripComboBox;
            if (box != null && _editValue != null && !Equals(box.SelectedItem, _editValue))
                box.SelectedIndex = box.Items.IndexOf(_editValue);
        }
    }

    /// <summary>One link of an item in a bar or menu, with the settings the link overrides.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefines = userDefines;
            PaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(item, beginGroup)
        {
            UserDefines = userDefines;
            Caption = caption;
            Visible = visible;
            Width = width;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarLinkUserDefines UserDefines { get; }
        public BarItemPaintStyle PaintStyle { get; }
        public string Caption { get; }
        public bool Visible { get; } = true;
        public int Width { get; }
    }

    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        private readonly List<LinkPersistInfo> _list = new List<LinkPersistInfo>();

        public void AddRange(LinkPersistInfo[] links)
        {
            _list.AddRange(links);
        }

        public IEnumerator<LinkPersistInfo> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
