/*
 * Base user control for list views: it owns a paging control docked at the bottom and an optional
 * filter/search control, and passes their events on to whoever subscribes. Search reads the
 * criterion from the filter control, hides the list nodes whose tagged object has no searchable
 * string property containing it, and then puts focus back on the earlier selection if that node is
 * still visible. The list itself comes from GetItemsList, which returns null here, so searching
 * and selection depend on a derived view overriding it. Until SetFilterSearch is called, the
 * filter and search methods do nothing and the criterion is an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.CustomControls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    public class PrilerenViewBase : UserControl
    {
        #region vars 

        private PrilerenViewFilterSearch _prilerenFilterViewControl;
        /// <summary>
        /// Created and docked in InitializeComponent; its page changes reach PageChangedEvent
        /// subscribers only after RegisterPagingMessages has been called.
        /// </summary>
        protected PrilerenPagingOptions uxAksPagingOptions;
        /// <summary>
        /// Only stored and returned through LastSelectedFilter; nothing in this class reads it.
        /// </summary>
        private int _lastSelectedFilter;
        /// <summary>
        /// Updated only when the filter control reports a non-null selection, so clearing the
        /// filter keeps the previous item.
        /// </summary>
        private object _lastSelectedItem;
        private Container components;

        public delegate void ValidateSessionNeededEvent(object sender, ActionBarEventArgs e);
        private event ValidateSessionNeededEvent _validateSessionNeededEvent;

        public delegate void ValidateSessionListNeededEvent(object sender, ValidateSessionEventArgs e);
        private event ValidateSessionListNeededEvent _validateSessionListNeededEvent;

        private EventHandler _pageChangedEvent;
        private RefreshEventHandler _RefreshButtonClicked;
        
        /// <summary>
        /// Protected so derived views can raise it; this class only adds and removes handlers.
        /// </summary>
        protected EventHandler _searchChangedEvent;

        /// <summary>
        /// The item list sort order.
        /// </summary>
        protected SortOrder _sortOrder;

        #endregion
    
        #region init

        public PrilerenViewBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resources are applied to the control itself between SuspendLayout and ResumeLayout; the
        /// paging control is created and configured after layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrilerenViewBase));
            this.SuspendLayout();
            this.BackColor = SystemColors.InactiveCaptionText;
            this.Name = "PrilerenViewBase";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.uxAksPagingOptions = new PrilerenPagingOptions();
            resources.ApplyResources(this.uxAksPagingOptions, "uxPrilerenPagingOptions");
            this.uxAksPagingOptions.Name = "uxPrilerenPagingOptions";
            this.uxAksPagingOptions.Dock = DockStyle.Bottom;
        }

        #endregion


        #region props

        public int LastSelectedFilter
        {
            get
            {
                return _lastSelectedFilter;
            }
            set
            {
                _lastSelectedFilter = value;
            }
        }

        /// <summary>
        /// Returns the filter control's criterion, or an empty string when no filter control is
        /// set.
        /// </summary>
        public string SearchString
        {
            get
            {
                return GetSearchViewSearchCriterion();
            }
        }

        public SortOrder ItemSortOrder
        {
            get
            {
                return _sortOrder;
            }
        }
        #endregion


        #region events

        /// <summary>
        /// Handlers set SessionTimeout to report back to the code that raised the event; it starts
        /// as false.
        /// </summary>
        public class ValidateSessionEventArgs
        {
            private bool _sessionTimeout = false;
            
            public bool SessionTimeout
            {
                get
                {
                    return _sessionTimeout;
                }
                set
                {
                    _sessionTimeout = value;
                }
            }
        }

        public event EventHandler PageChangedEvent
        {
            add { this._pageChangedEvent += value; }
            remove { this._pageChangedEvent -= value; }
        }

        public event EventHandler SearchChangedEvent
        {
            add { this._searchChangedEvent += value; }
            remove { this._searchChangedEvent -= value; }
        }

        public event ValidateSessionNeededEvent ValidateSessionNeeded
        {
            add { this._validateSessionNeededEvent += value; }
            remove { this._validateSessionNeededEvent -= value; }
        }

        public event ValidateSessionListNeededEvent ValidateSessionListNeeded
        {
            add { this._validateSessionListNeededEvent += value; }
            remove { this._validateSessionListNeededEvent -= value; }
        }

        #endregion


        #region pagine messages

        /// <summary>
        /// Removing the handler before adding it keeps a single subscription however many times
        /// this is called, because delegates with the same target and method compare equal.
        /// </summary>
        public void RegisterPagingMessages()
        {
            this.uxAksPagingOptions.PageChanged -= new EventHandler(uxPrilerenPagingOptions_PageChangedEvent);
            this.uxAksPagingOptions.PageChanged += new EventHandler(uxPrilerenPagingOptions_PageChangedEvent);
        }

        public void UnregisterPagingMessages()
        {
            this.uxAksPagingOptions.PageChanged -= new EventHandler(uxPrilerenPagingOptions_PageChangedEvent);
        }

        #endregion


        #region aksviewfiltersearch related code
        /// <summary>
        /// SetFilterSearch - Sets the filter search control and registers the event handler SelectedFilterChangedEvent.
        /// </summary>
        public void SetFilterSearch(PrilerenViewFilterSearch inPrilerenViewFilterSearch)
        {
            if (inPrilerenViewFilterSearch != null)
            {
                this._prilerenFilterViewControl = inPrilerenViewFilterSearch;
                this._prilerenFilterViewControl.SelectedFilterChangedEvent += new EventHandler(_prilerenFilterViewControl_SelectedFilterChangedEvent);
            }
        }

        /// <summary>
        /// _prilerenFilterViewControl_SelectedFilterChangedEvent -  SelectedFilterChangedEvent handler to preserve the  last selected item.
        /// </summary>
        private void _prilerenFilterViewControl_SelectedFilterChangedEvent(object sender, EventArgs e)
        {
            // Only a non-null selection is cached, so GetFilterViewSelection keeps returning the
            // last real choice.
            if (_prilerenFilterViewControl.GetFilterViewSelection() != null)
            {
                this._lastSelectedItem = _prilerenFilterViewControl.GetFilterViewSelection();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region refresh

        public event RefreshEventHandler RefreshButtonClicked
        {
            add { this._RefreshButtonClicked += value; }
            remove { this._RefreshButtonClicked -= value; }
        }
        
        /// <summary>
        /// Raises RefreshButtonClicked with no arguments; with no subscribers nothing happens.
        /// </summary>
        public void RefreshView()
        {
            if (_RefreshButtonClicked != null)
            {
                _RefreshButtonClicked();
            }
        }

        #endregion


        #region search

        /// <summary>
        /// A null criterion leaves every node as it is, and an empty one shows all nodes. For
        /// example, with criterion "ab" and searchable column "Name", a node whose tag has Name
        /// "xABy" stays visible, because matching is case-insensitive.
        /// </summary>
        public virtual void Search()
        {
            // Get the search criterion.
            string searchCriterion = this.GetSearchViewSearchCriterion();

            // If no search criterion was specified, then display everything - otherwise, apply the filter.
            if(searchCriterion != null)
            {
                // Get the items list.
                TreeList itemsTreeList = this.GetItemsList();

                // If the user specified a search criterion - search and display only the relevant items.
                if(searchCriterion != string.Empty)
                {
                    // Memorize the current selection.
                    TreeListNode currentSelection = this.GetSelectionBeforeSearch();

                    // Search only in the relevant columns.
                    bool isCurrentSelectionStillRelevant = false;
                    List<string> searchableColumns = this.GetSearchViewSearchableColumns();
                    // Only the nodes in the top-level Nodes collection are visited and changed.
                    foreach(TreeListNode treeListNode in itemsTreeList.Nodes)
                    {
                        // Check if the item is relevant for the search.
                        treeListNode.Visible = IsItemRelevantForSearch(treeListNode.Tag, searchableColumns, searchCriterion);

                        // Check if the current selection is still visible.
                        if(isCurrentSelectionStillRelevant == false && treeListNode == currentSelection && treeListNode.Visible)
                        {
                            isCurrentSelectionStillRelevant = true;
                        }
                    }

                    // If the current selection is still relevant after the search - keep it.
                    this.SetSelectionAfterSearch(currentSelection, isCurrentSelectionStillRelevant);
                }
                // If no search criterion was defined (e.g. the user cleared the search box) - display everything.
                else
                {
                    // Show everything.
                    foreach(TreeListNode treeListNode in itemsTreeList.Nodes)
                    {
                        treeListNode.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up each column name as a public property of the tag's type and returns true on the
        /// first value that contains the criterion, using culture-aware case-insensitive matching.
        /// A null tag, an empty column list, or names that match no property give false. Each
        /// matched property must hold a string, because its value is cast to string.
        /// </summary>
        private static bool IsItemRelevantForSearch(object itemTag, IEnumerable<string> searchableColumns, string searchCriterion)
        {
            // Initialize the result.
            bool result = false;

            // If the item object is not valid - do nothing.
            if(itemTag != null)
            {
                // Check all the search criterion.
                foreach(string searchableColumn in searchableColumns)
                {
                    // Get the searchable string.
                    string searchableString = null;
                    PropertyInfo propertyInfo = itemTag.GetType().GetProperty(searchableColumn);
                    if(propertyInfo != null)
                    {
                        searchableString = (string)propertyInfo.GetValue(itemTag, null);
                    }

                    // Check if the current object is relevant for the search.
                    if(searchableString != null && searchableString.IndexOf(searchCriterion, StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        result = true;
                        break;
                    }
                }
            }

            // Return the result.
            return result;
        }

        /// <summary>
        /// Returns the first selected node, or null when the selection is empty.
        /// </summary>
        protected virtual TreeListNode GetSelectionBeforeSearch()
        {
            // Memorize the current selection.
            TreeListMultiSelection treeListSelection = this.GetItemsList().Selection;
            if (treeListSelection != null && treeListSelection.Count > 0)
            {
                return treeListSelection[0];
            }

            return null;
        }

        /// <summary>
        /// When the selection is no longer relevant, nothing is done and focus stays wherever the
        /// tree list leaves it.
        /// </summary>
        protected virtual void SetSelectionAfterSearch(TreeListNode selection, bool isSelectionStillRelevant)
        {
            // If the current selection is still relevant, keep it.
            if(isSelectionStillRelevant)
            {
                TreeList itemsList = this.GetItemsList();
                itemsList.SetFocusedNode(selection);
            }
        }

        #endregion


        #region public methods

        /// <summary>
        /// Does nothing until SetFilterSearch has supplied a filter control.
        /// </summary>
        public virtual void InitializeFilterViewControl(List<AksGenericListboxItem> options)
        {
            if(_prilerenFilterViewControl != null)
            {
                _prilerenFilterViewControl.InitializeFilterViewControl(this, options);
            }
        }

        /// <summary>
        /// Returns the cached item from the last non-null filter change rather than asking the
        /// control again; null when no filter control is set.
        /// </summary>
        public virtual object GetFilterViewSelection()
        {
            if(_prilerenFilterViewControl != null)
            {
                return _lastSelectedItem;
            }

            return null;
        }

        /// <summary>
        /// Gets the height of the tree list.
        /// </summary>
        public uint TreeListHeight()
        {
            uint treeListHeight = 0;

            // GetItemsList may return null, as the base version does, in which case the height
            // reported is 0.
            TreeList itemsTreeList = GetItemsList();
            if(itemsTreeList != null)
            {
                // The control's Height is cast to uint.
                treeListHeight = (uint)itemsTreeList.Height;
            }

            return treeListHeight;
        }
        #endregion


        #region search view

        public virtual void InitializeSearchViewControl(List<KeyValuePair<string, string>> searchableColumns)
        {
            if(_prilerenFilterViewControl != null)
            {
                _prilerenFilterViewControl.InitializeSearchViewControl(this, searchableColumns);
            }
        }

        /// <summary>
        /// The difference between empty and null matters to Search: empty shows all nodes, while
        /// null makes Search do nothing.
        /// </summary>
        public virtual string GetSearchViewSearchCriterion()
        {
            if(_prilerenFilterViewControl != null)
            {
                return _prilerenFilterViewControl.SearchCriterion;
            }

            return string.Empty;
        }

        /// <summary>
        /// With no filter control the list is empty, so IsItemRelevantForSearch returns false for
        /// every node and a non-empty search hides them all.
        /// </summary>
        private List<string> GetSearchViewSearchableColumns()
        {
            if(_prilerenFilterViewControl != null)
            {
                return _prilerenFilterViewControl.GetSearchableColumns();
            }

            return new List<string>();
        }

        /// <summary>
        /// Derived views override this to supply their tree list; Search, GetSelectionBeforeSearch
        /// and SetSelectionAfterSearch all depend on it.
        /// </summary>
        protected virtual TreeList GetItemsList()
        {
            return null;
        }
        #endregion


        #region messages

        /// <summary>
        /// Passes on the paging control's sender and arguments unchanged, not this view.
        /// </summary>
        private void uxPrilerenPagingOptions_PageChangedEvent(object sender, EventArgs e)
        {
            if(this._pageChangedEvent != null)
            {
                this._pageChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Called by derived views; subscribers get the action bar arguments as they were passed
        /// in.
        /// </summary>
        protected void SessionValidation(object sender, ActionBarEventArgs e)
        {
            if(this._validateSessionNeededEvent != null)
            {
                this._validateSessionNeededEvent(sender, e);
            }
        }

        /// <summary>
        /// After this returns, the caller can read e.SessionTimeout to see whether any handler
        /// reported a timeout.
        /// </summary>
        protected void SessionValidationList(object sender, ValidateSessionEventArgs e)
        {
            if(this._validateSessionListNeededEvent != null)
            {
                this._validateSessionListNeededEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards to the paging control's next arrow; the null check covers the case where the
        /// control has not been created.
        /// </summary>
        public void LaunchRightArrowClick()
        {

            if (uxAksPagingOptions != null)
            {
                uxAksPagingOptions.LaunchNextArrow();
            }
        }

        public void LaunchLeftArrowClick()
        {
            if (uxAksPagingOptions != null)
            {
                uxAksPagingOptions.LaunchPrevArrow();
            }
        }

        #endregion
    }
}
