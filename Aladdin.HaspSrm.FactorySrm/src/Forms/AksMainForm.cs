/*
 * Main application window with a mission bar on the left, a swappable main view in the center,
 * collapsible vendor and filter/search panels above that view, a menu bar and a status bar with a
 * progress indicator. Menu, mission-bar, vendor-combo, help and F5 actions are not handled here:
 * each is re-raised as a public event with the form as sender, so the owner supplies behavior
 * through those events and drives the window through the public methods. Two private timers
 * animate the vendor and filter/search panels in 10-pixel steps toward heights captured from the
 * designer layout. On load the form registers itself as an application message filter that turns
 * Left/Right key presses into arrow events while no other non-report AksForm is open.
 */
using System;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;
using DevExpress.LookAndFeel;
using Aladdin.Utilities.AksUtils;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class AksMainForm : AksForm, IMessageFilter
    {
        /// <summary>
        /// The constructor uses these as both the starting size and the minimum size, so the window
        /// opens at its smallest allowed size of 870 by 755.
        /// </summary>
        private const int MINIMUM_MAIN_FORM_HEIGHT = 755;
        private const int MINIMUM_MAIN_FORM_WIDTH = 870;

        // Top Panel animation constant
        private const int OPEN_CLOSE_PANEL_SPEED = 10;

        /// <summary>
        /// Amount the waiting-mode progress value moves on each tick; its sign is carried in
        /// _progressDirection.
        /// </summary>
        private const int PROGRESS_STEP = 1;
        /// <summary>
        /// Win32 message id for a key press, matched in PreFilterMessage.
        /// </summary>
        private const int WM_KEYDOWN = 0X0100;

        /// <summary>
        /// Expanded height of the filter/search panel, read from the designer layout in the
        /// constructor before any animation changes it; the animation and immediate show both
        /// restore the panel to this value.
        /// </summary>
        private readonly int _filterSearchPanelHeight;

        /// <summary>
        /// Not created in the components container; the constructor sets its interval and tick
        /// handler.
        /// </summary>
        private readonly System.Windows.Forms.Timer _filterSearchTimer = new System.Windows.Forms.Timer();
        private readonly int _vendorsPanelHeight;
        private readonly System.Windows.Forms.Timer _vendorsComboBoxTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Mirrors whether _filterSearchTimer is started, so Start and Stop are each called once
        /// per animation and VendorsComboBoxTimerTick can tell that the filter/search animation is
        /// still running.
        /// </summary>
        private bool _filterSearchTimerIsRunning;
        private EventHandler _helpMainFormClickEvent;
        private EventHandler _ExitMenuClicked;
        private EventHandler _FileMenuClicked;
        private EventHandler _helpAboutMenuClickEvent = null;
        private EventHandler _helpMainMenuClickEvent;
        private EventHandler _leftArrowClickEvent;
        /// <summary>
        /// Each backing delegate below stores the handlers of the matching public event; the
        /// private control handlers invoke it only when it is not null.
        /// </summary>
        private Aladdin.CustomControls.MissionBar.MissionBarItemClickEventHandler _missionBarItemClick;
        private RefreshEventHandler _RefreshButtonClicked;
        private EventHandler _ReloginMenuClicked;
        /// <summary>
        /// Either +PROGRESS_STEP or -PROGRESS_STEP; uxTickTimer_Tick flips it at the ends of the
        /// progress range so the bar moves back and forth.
        /// </summary>
        private int _progressDirection = PROGRESS_STEP;
        private EventHandler _rightArrowClickEvent;
        /// <summary>
        /// Target state for the filter/search panel; it starts true because the panel is laid out
        /// expanded, and the timer tick reads it on each tick to decide whether to grow or shrink.
        /// </summary>
        private bool _showFilterSearchPanel = true;

        /// <summary>
        /// Target state for the vendor panel, used the same way as _showFilterSearchPanel.
        /// </summary>
        private bool _showVendorsPanel = true;
        private EventHandler _SystemSettingsMenuClicked;
        private EventHandler _UserPreferencesMenuClicked;
        private bool _vendorsComboBoxTimerIsRunning;
        private EventHandler _vendorComboboxItemChangedEvent;
        /// <summary>
        /// Set only while the refresh handlers run inside AksMainFor_KeyDown, so a nested F5 raised
        /// during that call is ignored.
        /// </summary>
        private bool F5InProgress;
        public AksMainForm()
        {
            InitializeComponent();

            // Both heights must be captured right after InitializeComponent, while the panels
            // still have their designer heights.
            _vendorsPanelHeight = uxVendorPanel.Height;
            _filterSearchPanelHeight = uxFilterSearchPanel.Height;

            // initialize timers
            _vendorsComboBoxTimer.Interval = OPEN_CLOSE_PANEL_SPEED;
            _vendorsComboBoxTimer.Tick += VendorsComboBoxTimerTick;

            _filterSearchTimer.Interval = OPEN_CLOSE_PANEL_SPEED;
            _filterSearchTimer.Tick += FilterSearchTimerTick;

            // Form initialization
            Size = new System.Drawing.Size(MINIMUM_MAIN_FORM_WIDTH, MINIMUM_MAIN_FORM_HEIGHT);
            MinimumSize = new System.Drawing.Size(MINIMUM_MAIN_FORM_WIDTH, MINIMUM_MAIN_FORM_HEIGHT);

            // The progress bar bounces between these bounds in uxTickTimer_Tick.
            uxRrepositoryItemProgressBar.Minimum = 0;
            uxRrepositoryItemProgressBar.Maximum = 50;

            // Sets an int so the (int) cast in uxTickTimer_Tick reads an int; the bar stays hidden
            // until SetApplicationWaitingMode(false).
            uxProgressBarEditItem.EditValue = 0;
            uxProgressBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            uxMissionBar.ItemClick += uxMissionBar_ItemClick;

            Text = string.Format("{0} {1}", "Sentinel HASP Business Studio", Aladdin.Utilities.AksUtils.Rtf.Helpers.GetCurrentVersion());

            // Passing 0 makes the combo start right after the batch label's right edge, since the
            // label edge is always the larger value.
            InitialBachComboLocation(0);
        }

        public string ReloginText
        {
            set { uxReloginBarButtonItem.Caption = value; }
        }

        #region IMessageFilter Members

        /// <summary>
        /// Runs for every message the application dispatches, once AksMainForm_Load has registered
        /// the form. Masking WParam with Keys.KeyCode drops modifier bits, so an arrow key with
        /// Shift or Ctrl still counts as Left or Right. Arrow events are raised only while
        /// OpenFormExists is false, which keeps arrow keys for the main view when only this form is
        /// open.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            var key = (Keys) (msg.WParam.ToInt64() & (long) Keys.KeyCode);
            if ((msg.Msg == WM_KEYDOWN) && (!OpenFormExists()))
            {
                if (key == Keys.Left)
                {
                    if (_leftArrowClickEvent != null)
                        _leftArrowClickEvent(this, new EventArgs());
                }
                else if (key == Keys.Right)
                {
                    if (_rightArrowClickEvent != null)
                        _rightArrowClickEvent(this, new EventArgs());
                }
            }
            // Returning false lets the message continue to its target control, so arrow keys still
            // reach focused editors as well.
            return false;
        }

        #endregion

        public string ViewTitle
        {
            get { return uxViewTitleLabel.Text; }
            set { uxViewTitleLabel.Text = value; }
        }

        public System.Drawing.Image SetTitleImage
        {
            set { uxTitlePictureBox.Image = value; }
        }

        public PrilerenViewFilterSearch FilterSearchInstance
        {
            get { return uxAksViewFilterSearch; }
        }

        /// <summary>
        /// Each public event below adds and removes handlers on its private backing field; the
        /// matching control handler raises it with the form as sender.
        /// </summary>
        public event EventHandler UserPreferencesMenuClicked
        {
            add { _UserPreferencesMenuClicked += value; }
            remove { _UserPreferencesMenuClicked -= value; }
        }

        public event EventHandler SystemSettingsMenuClicked
        {
            add { _SystemSettingsMenuClicked += value; }
            remove { _SystemSettingsMenuClicked -= value; }
        }

        public event EventHandler ExitMenuClicked
        {
            add { _ExitMenuClicked += value; }
            remove { _ExitMenuClicked -= value; }
        }

        public event EventHandler FileMenuClicked
        {
            add { _FileMenuClicked += value; }
            remove { _FileMenuClicked -= value; }
        }

        public event EventHandler ReloginMenuClicked
        {
            add { _ReloginMenuClicked += value; }
            remove { _ReloginMenuClicked -= value; }
        }

        public event EventHandler HelpMainMenuClick
        {
            add { _helpMainMenuClickEvent += value; }
            remove { _helpMainMenuClickEvent -= value; }
        }

        public event EventHandler HelpMainFormClick
        {
            add { _helpMainFormClickEvent += value; }
            remove { _helpMainFormClickEvent -= value; }
        }

        public event EventHandler HelpAboutMenuClick
        {
            add { _helpAboutMenuClickEvent += value; }
            remove { _helpAboutMenuClickEvent -= value; }
        }

        public event Aladdin.CustomControls.MissionBar.MissionBarItemClickEventHandler MissionBarItemClick
        {
            add { _missionBarItemClick += value; }
            remove { _missionBarItemClick -= value; }
        }

        public event EventHandler VendorItemChanged
        {
            add { _vendorComboboxItemChangedEvent += value; }
            remove { _vendorComboboxItemChangedEvent -= value; }
        }

        public event EventHandler RightArrowClickEvent
        {
            add { _rightArrowClickEvent += value; }
            remove { _rightArrowClickEvent -= value; }
        }

        public event EventHandler LeftArrowClickEvent
        {
            add { _leftArrowClickEvent += value; }
            remove { _leftArrowClickEvent -= value; }
        }

        /// <summary>
        /// Disposes the designer's components container, which owns the bar manager, image list,
        /// tooltip and look-and-feel components and uxTickTimer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region API

        public void ClearAllVendors()
        {
            uxVendorsComboBoxEdit.Properties.Items.Clear();
            uxVendorsComboBoxEdit.Text = string.Empty;
        }

        public void BeginAddVendors()
        {
            uxVendorsComboBoxEdit.Properties.BeginUpdate();
        }

        public void EndAddVendors()
        {
            uxVendorsComboBoxEdit.Properties.EndUpdate();
        }

        public void AddVendorItem(object inVendorItem)
        {
            uxVendorsComboBoxEdit.Properties.Items.Add(inVendorItem);
        }

        /// <summary>
        /// Out-of-range indexes are absorbed rather than thrown: with 3 items, -1 becomes 0 and
        /// selects the first vendor, 5 is ignored, and on an empty list nothing happens. A change
        /// of selection raises VendorItemChanged through the combo's SelectedIndexChanged handler.
        /// </summary>
        public void SelectVendorItemByIndex(int inItemIndex)
        {
            int vendorsCount = uxVendorsComboBoxEdit.Properties.Items.Count;

            if ((vendorsCount > 0) && (inItemIndex < 0))
                inItemIndex = 0;

            if ((vendorsCount > 0) && (inItemIndex < vendorsCount))
                uxVendorsComboBoxEdit.SelectedIndex = inItemIndex;
        }

        public void SetSelectedVendorName(string inVendorName)
        {
            uxVendorsComboBoxEdit.Text = inVendorName;
        }

        public int GetVendorItemIndex(object inVendorItem)
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = uxVendorsComboBoxEdit.Properties.Items;
            return items.IndexOf(inVendorItem);
        }

        public object GetSelectedVendorItem()
        {
            return uxVendorsComboBoxEdit.SelectedItem;
        }

        public int GetSelectedVendorItemIndex()
        {
            return uxVendorsComboBoxEdit.SelectedIndex;
        }

        public void AddMissionBarCategory(MissionBarCategory inCategory)
        {
            uxMissionBar.Categories.Add(inCategory);
        }

        public void ClearMissionBarCategories()
        {
            uxMissionBar.Categories.Clear();
        }

        public void UpdateMissionBarCategory()
        {
            uxMissionBar.RearrangeAllGroups();
        }

        public void UpdateMissionBarSelection(string inItemName)
        {
            uxMissionBar.SetSelectdItem(inItemName);
        }

        public void RemoveAllCatagories()
        {
            uxMissionBar.RemoveCatagories();
        }

        /// <summary>
        /// Places the vendor combo at the larger of the given x and the batch label's right edge,
        /// and makes it as wide as the filter/search control's total length, so the combo lines up
        /// with the filter/search fields below it.
        /// </summary>
        private void InitialBachComboLocation(int inFilterLableWidth)
        {
            int right = uxBatchCodeLabel.Width + uxBatchCodeLabel.Location.X;
            int Width = inFilterLableWidth > right ? inFilterLableWidth : right;
            uxVendorsComboBoxEdit.Location = new System.Drawing.Point(Width, uxVendorsComboBoxEdit.Location.Y);
            uxVendorsComboBoxEdit.Width = uxAksViewFilterSearch.GetTotalLength();
        }

        /// <summary>
        /// Aligns the vendor combo and the filter/search text on one column. Example: a label at x
        /// 8 with width 70 gives a right edge of 78; if the filter's first label length is 95, both
        /// the combo and the filter text move to x 95. It runs again whenever the filter/search
        /// panel resizes or the main view changes.
        /// </summary>
        public void HandleStringSizes()
        {
            int right = uxBatchCodeLabel.Width + uxBatchCodeLabel.Location.X;
            int firstPanelLength = uxAksViewFilterSearch.GetFirstLableLength();
            int Width = right;
            if (firstPanelLength > right)
            {
                Width = firstPanelLength;
            }
            InitialBachComboLocation(Width);
            uxAksViewFilterSearch.ResetTextPosition(Width);
        }

        /// <summary>
        /// A null view is ignored. The previous view is only recognized when the view panel holds
        /// exactly one control, and the new view is added before the old one is removed. Passing
        /// the view that is already shown adds nothing but still clears the search and realigns the
        /// controls.
        /// </summary>
        public void ReplaceMainView(ContainerControl inView)
        {
            if (inView != null)
            {
                uxAksViewFilterSearch.ClearSearch();
                Control existingView = null;

                if (uxViewPanel.Controls.Count == 1)
                    existingView = uxViewPanel.Controls[0];

                if (existingView != inView)
                {
                    inView.Dock = DockStyle.Fill;
                    uxViewPanel.Controls.Add(inView);

                    if (existingView != null)
                    {
                        int viewControlIndex = uxViewPanel.Controls.IndexOf(existingView);
                        uxViewPanel.Controls.RemoveAt(viewControlIndex);

                        PrilerenViewBase existingSummaryView = existingView as PrilerenViewBase;
                        // A view derived from PrilerenViewBase is told to drop its paging message
                        // registrations once it leaves the panel.
                        if (existingSummaryView != null)
                            existingSummaryView.UnregisterPagingMessages();
                    }
                }
                HandleStringSizes();
            }
        }

        /// <summary>
        /// Reloads the localized label texts and then lets the filter/search control lay out its
        /// fields again for the new text lengths.
        /// </summary>
        public void RefreshOnCultureChange()
        {
            uxBatchCodeLabel.Text = AksToolbox.GetString(HaspSrmStringID.BATCH_CODE_COMBO);
            uxAksViewFilterSearch.FilterViewLabelText = AksToolbox.GetString(HaspSrmStringID.FILTER_VIEW);
            uxAksViewFilterSearch.SearchViewLabelText = AksToolbox.GetString(HaspSrmStringID.SEARCH_VIEW);
            uxAksViewFilterSearch.InitControlsPositions();
        }

        public void SetStatusBarText(string inText)
        {
            uxMainStatusTextBarStaticItem.Caption = inText;
        }

        public string GetStatusBarText()
        {
            return uxMainStatusTextBarStaticItem.Caption;
        }

        public void HandleCombos()
        {
            uxAksViewFilterSearch.Visible = false;
        }

        /// <summary>
        /// Does nothing if the panel is already in the requested state. With inImmediateAction the
        /// running animation is stopped and the panel snaps to full height or to zero and hidden.
        /// Otherwise the timer is started; if it was already running, it simply reverses, because
        /// each tick reads _showVendorsPanel.
        /// </summary>
        public void ShowVendorsComboBox(bool inShowBach, bool inImmediateAction)
        {
            if (inShowBach != _showVendorsPanel)
            {
                _showVendorsPanel = inShowBach;
                uxVendorsComboBoxEdit.ClosePopup();

                if (inImmediateAction)
                {
                    if (_vendorsComboBoxTimerIsRunning)
                    {
                        _vendorsComboBoxTimer.Stop();
                        _vendorsComboBoxTimerIsRunning = false;
                    }

                    if (_showVendorsPanel)
                    {
                        uxVendorPanel.Height = _vendorsPanelHeight;
                        uxVendorPanel.Visible = true;
                    }
                    else
                    {
                        uxVendorPanel.Height = 0;
                        uxVendorPanel.Visible = false;
                    }
                    uxVendorPanel.Update();
                }
                else
                {
                    if (!_vendorsComboBoxTimerIsRunning)
                    {
                        _vendorsComboBoxTimer.Start();
                        _vendorsComboBoxTimerIsRunning = true;
                    }
                }
            }
        }

        /// <summary>
        /// Works like ShowVendorsComboBox for the filter/search panel. The inner control's
        /// visibility is always set to the requested value at the end, also when the state did not
        /// change and while an animated change is still running.
        /// </summary>
        public void ShowFilterAndSearch(bool inShowFilterSearch, bool inImmediateAction)
        {
            bool Show = inShowFilterSearch;
            if (inShowFilterSearch != _showFilterSearchPanel)
            {
                _showFilterSearchPanel = inShowFilterSearch;
                uxAksViewFilterSearch.ClosePopup();

                if (inImmediateAction)
                {
                    if (_filterSearchTimerIsRunning)
                    {
                        _filterSearchTimer.Stop();
                        _filterSearchTimerIsRunning = false;
                    }

                    if (_showFilterSearchPanel)
                    {
                        uxFilterSearchPanel.Height = _filterSearchPanelHeight;
                        Show = true;
                    }
                    else
                    {
                        uxFilterSearchPanel.Height = 0;
                        Show = false;
                    }

                    uxFilterSearchPanel.Update();
                }
                else
                {
                    if (!_filterSearchTimerIsRunning)
                    {
                        _filterSearchTimer.Start();
                        _filterSearchTimerIsRunning = true;
                    }
                }
            }
            uxAksViewFilterSearch.Visible = Show;
        }

        /// <summary>
        /// inEnable false puts the window into waiting mode: the mission bar, File menu, vendor
        /// panel and main view are disabled and the progress bar is reset to 0, shown and animated.
        /// inEnable true re-enables them, hides the bar and stops its timer.
        /// </summary>
        public void SetApplicationWaitingMode(bool inEnable)
        {
            uxMissionBar.Enabled = inEnable;
            uxFileBarSubItem.Enabled = inEnable;

            uxVendorPanel.Enabled = inEnable;
            uxViewPanel.Enabled = inEnable;

            if (inEnable)
            {
                uxProgressBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                uxTickTimer.Stop();
            }
            else
            {
                uxProgressBarEditItem.EditValue = 0;
                uxProgressBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                uxTickTimer.Start();
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Does nothing while the filter/search animation runs, so the vendor animation waits for
        /// it to finish. Grows the height by 10 while it is below full height minus 10, then snaps
        /// to full height and stops: with a full height of 40 the ticks give 10, 20, 30, then 40.
        /// Collapsing subtracts 10 per tick until the height is no longer positive, then hides the
        /// panel and sets the height to 0.
        /// </summary>
        private void VendorsComboBoxTimerTick(object sender, EventArgs e)
        {
            if (!_filterSearchTimerIsRunning)
            {
                if (_showVendorsPanel)
                {
                    uxVendorPanel.Visible = true;
                    if (uxVendorPanel.Height < (_vendorsPanelHeight - OPEN_CLOSE_PANEL_SPEED))
                    {
                        uxVendorPanel.Height += OPEN_CLOSE_PANEL_SPEED;
                        // Closed on every step so an open dropdown does not stay at an old
                        // position while the panel moves.
                        uxVendorsComboBoxEdit.ClosePopup();
                    }
                    else
                    {
                        _vendorsComboBoxTimerIsRunning = false;
                        _vendorsComboBoxTimer.Stop();
                        uxVendorPanel.Height = _vendorsPanelHeight;
                    }
                }
                else
                {
                    if (uxVendorPanel.Height > 0)
                    {
                        uxVendorPanel.Height -= OPEN_CLOSE_PANEL_SPEED;
                        uxVendorsComboBoxEdit.ClosePopup();
                    }
                    else
                    {
                        _vendorsComboBoxTimerIsRunning = false;
                        _vendorsComboBoxTimer.Stop();
                        uxVendorPanel.Visible = false;
                        uxVendorPanel.Height = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Same step-and-snap animation as VendorsComboBoxTimerTick, but it does not wait for any
        /// other animation.
        /// </summary>
        private void FilterSearchTimerTick(object sender, EventArgs e)
        {
            if (_showFilterSearchPanel)
            {
                uxFilterSearchPanel.Visible = true;
                if (uxFilterSearchPanel.Height < (_filterSearchPanelHeight - OPEN_CLOSE_PANEL_SPEED))
                {
                    uxFilterSearchPanel.Height += OPEN_CLOSE_PANEL_SPEED;
                    uxAksViewFilterSearch.ClosePopup();
                }
                else
                {
                    _filterSearchTimerIsRunning = false;
                    _filterSearchTimer.Stop();
                    uxFilterSearchPanel.Height = _filterSearchPanelHeight;
                }
            }
            else
            {
                if (uxFilterSearchPanel.Height > 0)
                {
                    uxFilterSearchPanel.Height -= OPEN_CLOSE_PANEL_SPEED;
                    uxAksViewFilterSearch.ClosePopup();
                }
                else
                {
                    _filterSearchTimerIsRunning = false;
                    _filterSearchTimer.Stop();
                    uxFilterSearchPanel.Visible = false;
                    uxFilterSearchPanel.Height = 0;
                }
            }
        }

        /// <summary>
        /// The menu handlers below forward the click to the matching public event, passing the
        /// bar's ItemClickEventArgs on.
        /// </summary>
        private void uxUserPreferencesBarButtonIte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_UserPreferencesMenuClicked != null)
                _UserPreferencesMenuClicked(this, e);
        }

        private void uxSystemSettingsBarButtonIte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_SystemSettingsMenuClicked != null)
                _SystemSettingsMenuClicked(this, e);
        }

        private void uxExitBarButtonIte_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_ExitMenuClicked != null)
                _ExitMenuClicked(this, e);
        }

        private void uxReloginBarButtonIte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_ReloginMenuClicked != null)
                _ReloginMenuClicked(this, e);
        }

        private void uxMissionBar_ItemClick(object sender, MissionBarEventArgs e)
        {
            if (_missionBarItemClick != null)
                _missionBarItemClick(this, e);
        }


        /// <summary>
        /// The left-panel width is 20% of the client width but never below 208, and the rest of the
        /// client area is reserved through MinExtra. Example: a client width of 1000 gives 200,
        /// raised to 208, so MinExtra is 792; a width of 1500 gives 300 and a MinExtra of 1200.
        /// </summary>
        private void AksMainForm_Resize(object sender, EventArgs e)
        {
            int leftPanelMinWidth = (int) (ClientSize.Width*0.2f);
            if (leftPanelMinWidth < 208)
                leftPanelMinWidth = 208;
            uxLeftSplitter.MinExtra = ClientSize.Width - leftPanelMinWidth;
        }

        private void uxVendorsComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_vendorComboboxItemChangedEvent != null)
                _vendorComboboxItemChangedEvent(this, e);
        }

        private void uxHelpAboutBarButtonIte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_helpAboutMenuClickEvent != null)
                _helpAboutMenuClickEvent(this, e);
        }

        private void uxHaspSrmBusinessStudioHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_helpMainMenuClickEvent != null)
                _helpMainMenuClickEvent(this, e);
        }

        private void uxFileBarSubItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_FileMenuClicked != null)
                _FileMenuClicked(this, e);
        }
        #endregion

        public event RefreshEventHandler RefreshButtonClicked
        {
            add { _RefreshButtonClicked += value; }
            remove { _RefreshButtonClicked -= value; }
        }

        /// <summary>
        /// Keeps the vendor combo aligned with the filter/search control whenever the panel's
        /// height changes, including during each step of its animation.
        /// </summary>
        private void uxFilterSearchPanel_SizeChanged(object sender, EventArgs e)
        {
            HandleStringSizes();
        }

        /// <summary>
        /// Moves the progress value back and forth between Minimum and Maximum, 0 and 50, one step
        /// per tick. Example: from 49 the value becomes 50, reaching Maximum, so the direction
        /// turns to -1; it then falls to 0, where the direction turns back to +1.
        /// </summary>
        private void uxTickTimer_Tick(object sender, EventArgs e)
        {
            int progress = (int)uxProgressBarEditItem.EditValue;

            progress += _progressDirection;
            uxProgressBarEditItem.EditValue = progress;

            if (progress <= uxRrepositoryItemProgressBar.Minimum)
            {
                _progressDirection = PROGRESS_STEP;
                return;
            }

            if (progress >= uxRrepositoryItemProgressBar.Maximum)
                _progressDirection = -PROGRESS_STEP;
        }

        private void AksMainForm_Load(object sender, EventArgs e)
        {
            // Registered on load rather than in the constructor so that message filtering starts
            // only once the form is loading.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Counts open AksForm instances other than AksReportsGenerationForm. This form is one of
        /// them, so a result above 1 means another such form is open, and PreFilterMessage then
        /// raises no arrow events.
        /// </summary>
        private static bool OpenFormExists()
        {
            int openForms = 0;
            foreach(Form frm in Application.OpenForms)
            {
                AksForm akssummform = frm as AksForm;
                if ((akssummform != null) && !(frm is AksReportsGenerationForm))
                {
                    ++openForms;
                }
            }
            return openForms > 1;
        }

        private void AksMainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (_helpMainFormClickEvent != null)
                _helpMainFormClickEvent(this, hlpevent);
        }

        /// <summary>
        /// Only the System Settings item depends on the admin flag; the other menu items are left
        /// as they are.
        /// </summary>
        public void EnableMenuItems(bool userAuthorizedAdmin)
        {
            uxSystemSettingsBarButtonItem.Enabled = userAuthorizedAdmin;
        }

        private void AksMainFor_KeyDown(object sender, KeyEventArgs e)
        {
            // Don't allow refresh
            // while f5 refresh is executed.
            if (e.KeyCode == Keys.F5)
            {
                // Marked handled whether or not the refresh runs, so the F5 key goes no further.
                e.Handled = true;

                if (_RefreshButtonClicked != null && F5InProgress == false)
                {
                    F5InProgress = true;
                    // The refresh delegate is called with no arguments, and the flag is cleared
                    // again as soon as it returns.
                    _RefreshButtonClicked();
                    F5InProgress = false;
                }
            }
        }
    }
}
