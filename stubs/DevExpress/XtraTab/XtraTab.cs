// Stand-in for DevExpress: XtraTabControl and XtraTabPage on TabControl and TabPage. A page with
// PageVisible false is taken out of its control and put back at its place when shown again; a page
// with PageEnabled false cannot be selected and its content is disabled.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private int _initCount;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        internal bool IsInitializing { get { return _initCount > 0; } }

        public void BeginInit()
        {
            _initCount++;
        }

        /// <summary>Takes out the pages the designer code hid while the control was being set up.</summary>
        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount > 0) return;
            var pages = new TabPage[TabPages.Count];
            ((System.Collections.ICollection)TabPages).CopyTo(pages, 0);
            foreach (TabPage page in pages)
            {
                var x = page as XtraTabPage;
                if (x != null && !x.PageVisible) x.Hide(this);
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            var page = e.TabPage as XtraTabPage;
            if (page != null && !page.PageEnabled) e.Cancel = true;
            base.OnSelecting(e);
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;
        private bool _pageEnabled = true;
        private XtraTabControl _hiddenFrom;
        private int _hiddenIndex;

        public bool PageEnabled
        {
            get { return _pageEnabled; }
            set
            {
                _pageEnabled = value;
                foreach (Control c in Controls) c.Enabled = value;
            }
        }

        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value) return;
                _pageVisible = value;
                var owner = Parent as XtraTabControl;
                if (!value && owner != null && !owner.IsInitializing) Hide(owner);
                else if (value && _hiddenFrom != null)
                {
                    XtraTabControl from = _hiddenFrom;
                    _hiddenFrom = null;
                    from.TabPages.Insert(System.Math.Min(_hiddenIndex, from.TabPages.Count), this);
                }
            }
        }

        internal void Hide(XtraTabControl owner)
        {
            _hiddenFrom = owner;
            _hiddenIndex = owner.TabPages.IndexOf(this);
            owner.TabPages.Remove(this);
        }
    }
}
