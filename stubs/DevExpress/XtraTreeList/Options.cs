// Stand-in for DevExpress: the TreeList's option groups and appearance sets. The view and selection
// options change how the tree draws and selects; the behaviour options below Editable are kept only.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        /// <summary>When false no cell opens an editor.</summary>
        public bool Editable { get; set; } = true;
        public bool AutoMoveRowFocus { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool EnterMovesNextColumn { get; set; }
        public bool MoveOnEdit { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool ResizeNodes { get; set; } = true;
        public bool ShowEditorOnMouseUp { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsPrint
    {
        /// <summary>Prints the nodes of collapsed branches too.</summary>
        public bool PrintAllNodes { get; set; }
        public bool PrintFilledTreeIndent { get; set; }
        public bool PrintPreview { get; set; }
        public bool PrintReportFooter { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        private readonly TreeList _owner;
        private bool _multiSelect;
        internal TreeListOptionsSelection(TreeList owner) { _owner = owner; }

        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;

        /// <summary>Ctrl-click and Shift-click select several nodes.</summary>
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; _owner.OnMultiSelectChanged(); }
        }
    }

    public class TreeListOptionsView
    {
        private readonly TreeList _owner;
        private bool _showButtons = true, _showColumns = true, _showFocusedFrame = true, _showHorzLines = true,
            _showIndicator = true, _showRoot = true, _showSummaryFooter, _showVertLines = true;
        internal TreeListOptionsView(TreeList owner) { _owner = owner; }

        public bool ShowButtons { get { return _showButtons; } set { _showButtons = value; _owner.OnLayoutChanged(); } }
        public bool ShowColumns { get { return _showColumns; } set { _showColumns = value; _owner.OnLayoutChanged(); } }
        public bool ShowFocusedFrame { get { return _showFocusedFrame; } set { _showFocusedFrame = value; _owner.Invalidate(); } }
        public bool ShowHorzLines { get { return _showHorzLines; } set { _showHorzLines = value; _owner.Invalidate(); } }
        public bool ShowIndicator { get { return _showIndicator; } set { _showIndicator = value; _owner.OnLayoutChanged(); } }
        public bool ShowRoot { get { return _showRoot; } set { _showRoot = value; _owner.OnLayoutChanged(); } }
        public bool ShowSummaryFooter { get { return _showSummaryFooter; } set { _showSummaryFooter = value; _owner.OnLayoutChanged(); } }
        public bool ShowVertLines { get { return _showVertLines; } set { _showVertLines = value; _owner.Invalidate(); } }
    }

    public class TreeListAppearanceCollection
    {
        internal TreeListAppearanceCollection(TreeList owner)
        {
            foreach (AppearanceObject a in new[] { Empty, EvenRow, FocusedCell, FocusedRow, FooterPanel, GroupButton, GroupFooter, HeaderPanel,
                HideSelectionRow, HorzLine, OddRow, Preview, Row, SelectedRow, TreeLine, VertLine })
                a.Changed += (s, e) => owner.Invalidate();
        }

        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>The appearances of printed rows; their text options decide how long cell texts wrap.</summary>
    public class TreeListPrintAppearanceCollection
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }
}
