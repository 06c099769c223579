// Stand-in for DevExpress: BarManager and Bar. When the manager's initialisation ends, every bar
// becomes a tool strip in the dock control of its side: the MainMenu a MenuStrip, the StatusBar a
// StatusStrip, the others ToolStrips (vertical on the left and right).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();

        /// <summary>Adds a tool-strip item per visible link, with a separator before each group.</summary>
        internal static void AddLinks(ToolStripItemCollection target, LinksInfo links, bool inMenu)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.Item == null || !link.Visible) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                ToolStripItem t = link.Item.CreateToolStripItem(link, inMenu);
                if (link.Item.Alignment == BarItemLinkAlignment.Right) t.Alignment = ToolStripItemAlignment.Right;
                target.Add(t);
            }
        }

        /// <summary>The tool strip that shows this bar.</summary>
        internal ToolStrip CreateStrip(bool mainMenu, bool statusBar)
        {
            ToolStrip strip = mainMenu ? new MenuStrip() : statusBar ? new StatusStrip { SizingGrip = OptionsBar.DrawSizeGrip } : new ToolStrip();
            strip.Text = Text ?? BarName;
            strip.Stretch = OptionsBar.UseWholeRow || mainMenu || statusBar;
            strip.GripStyle = OptionsBar.DrawDragBorder && !mainMenu && !statusBar ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
            if (DockStyle == BarDockStyle.Left || DockStyle == BarDockStyle.Right) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            else if (OptionsBar.MultiLine && !statusBar) strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            strip.Dock = DockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left
                : DockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right
                : DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
            AddLinks(strip.Items, LinksPersistInfo, false);
            return strip;
        }
    }

    /// <summary>The strip area along one side of the host; it grows to the bars docked in it.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private static readonly DockStyle[] DefaultDocks = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
        private int _initCount;
        private readonly List<ToolStrip> _strips = new List<ToolStrip>();

        public BarManager() { }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarCollection Bars { get; } = new BarCollection();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; } = new BarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public object Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) BuildStrips();
        }

        /// <summary>Puts a tool strip for every bar into the dock control of its side, in DockRow order.</summary>
        private void BuildStrips()
        {
            foreach (ToolStrip s in _strips)
            {
                s.Parent?.Controls.Remove(s);
                s.Dispose();
            }
            _strips.Clear();
            for (int i = 0; i < DockControls.Count; i++)
            {
                BarDockControl dock = DockControls[i];
                if (dock.Dock == DockStyle.None && i < DefaultDocks.Length) dock.Dock = DefaultDocks[i];
                if (dock.Parent == null && Form != null) Form.Controls.Add(dock);
            }
            var bars = new List<Bar>(Bars);
            bars.Sort((a, b) => a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));
            // Docked controls stack from the edge inwards in reverse z-order, so the first row is added last.
            bars.Reverse();
            foreach (Bar bar in bars)
            {
                ToolStrip strip = bar.CreateStrip(bar == MainMenu, bar == StatusBar);
                _strips.Add(strip);
                BarDockControl dock = FindDock(strip.Dock);
                Control host = (Control)dock ?? Form;
                if (host == null) continue;
                host.Controls.Add(strip);
                if (bar == MainMenu && Form is Form) ((Form)Form).MainMenuStrip = (MenuStrip)strip;
            }
        }

        private BarDockControl FindDock(DockStyle side)
        {
            for (int i = 0; i < DockControls.Count; i++)
                if (DockControls[i].Dock == side) return DockControls[i];
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (ToolStrip s in _strips) s.Dispose();
            base.Dispose(disposing);
        }
    }

    public class BarCollection : IEnumerable<Bar>
    {
        private readonly List<Bar> _list = new List<Bar>();

        public void AddRange(Bar[] bars)
        {
            _list.AddRange(bars);
        }

        public IEnumerator<Bar> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    public class BarDockControls : CollectionBase
    {
        public int Add(BarDockControl dockControl)
        {
            return List.Add(dockControl);
        }

        public BarDockControl this[int index] { get { return (BarDockControl)List[index]; } }
    }

    public class BarItems : CollectionBase
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) List.Add(item);
        }
    }
}
