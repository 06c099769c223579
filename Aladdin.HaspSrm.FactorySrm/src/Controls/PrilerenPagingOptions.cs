/*
 * Drives a pager bar made of a message label, previous and next buttons, up to six clickable
 * page-number labels with two ellipsis labels, and a page-size combo. A caller passes an item
 * count and a 1-based page to InitializePaging. It computes the page count, fills the message and
 * picks one of four layouts by page count and position. Each layout places labels left to right
 * after the previous button, then moves the next button and page-size controls after them.
 * Clicking a button, a page label or a new page size only updates _selectedPage or _pageSize and
 * raises PageChanged, so the bar is redrawn only when InitializePaging is called again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Aladdin.Utilities.AksUtils;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public partial class PrilerenPagingOptions : XtraUserControl
    {
        #region Consts
        /// <summary>
        /// Marks the two ellipsis labels: it is their Tag, and SetLastLableWidth skips restyling
        /// any label whose text contains it.
        /// </summary>
        private const string DOTS = "...";
        /// <summary>
        /// Up to this many pages, every page gets its own label and no ellipsis is shown
        /// (SetBoundaryBasic).
        /// </summary>
        private const uint MAX_LABLES = 6;
        #endregion

        /// <summary>
        /// These are placeholders; the constructor replaces all four texts with strings from
        /// AksToolbox. _textOnePage is formatted with the item count, and _textFormat with the
        /// selected page, page count and item count.
        /// </summary>
        private readonly string _textEmptyList = string.Empty;
        private readonly string _textFormat = string.Empty;
        private readonly string _textOneItem = "1";
        private readonly string _textOnePage = "{0}";
        /// <summary>
        /// Read only by SetItemsMode, so a change through EnablePageSizes shows on the next layout.
        /// </summary>
        private bool _enablePageSizes = true;

        #region c'tor
        public PrilerenPagingOptions()
        {
            InitializeComponent();
            _textEmptyList = AksToolbox.GetString(HaspSrmStringID.PAGING_Msg_No_Items);
            _textOnePage = AksToolbox.GetString(HaspSrmStringID.PAGING_Msg_One_Page);
            _textOneItem = AksToolbox.GetString(HaspSrmStringID.PAGING_Msg_One_Item);
            _textFormat = AksToolbox.GetString(HaspSrmStringID.PAGING_Msg);

            // Reset before any layout so every number label starts as pages 1 to 6.
            ResetLablesTags();
            InitPageSizeCombo();
            // Set after InitPageSizeCombo, so the starting size is 20 whatever the combo's
            // selection handler stored.
            _pageSize = 20u;
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Each combo item carries a PageSizes value, which the selection handler casts to uint for
        /// _pageSize. BeginUpdate and EndUpdate batch the item changes.
        /// </summary>
        private void InitPageSizeCombo()
        {
            uxPageSizesComboBox.Properties.BeginUpdate();
            uxPageSizesComboBox.Properties.Items.Clear();
            uxPageSizesComboBox.Properties.Items.Add(new PageSizeItemInfo(
                "20", 
                PageSizes.Twenty));
            uxPageSizesComboBox.Properties.Items.Add(new PageSizeItemInfo(
                "50", 
                PageSizes.Fifty));
            uxPageSizesComboBox.Properties.Items.Add(new PageSizeItemInfo(
                "100", 
                PageSizes.Hundred));
            uxPageSizesComboBox.Properties.Items.Add(new PageSizeItemInfo(
                "250", 
                PageSizes.TwoHundredFifty));
            uxPageSizesComboBox.Properties.Items.Add(new PageSizeItemInfo(
                "500", 
                PageSizes.FiveHundred));
            uxPageSizesComboBox.SelectedIndex = 0;
            uxPageSizesComboBox.Properties.EndUpdate();
        }

        /// <summary>
        /// Short mode applies at 20 items or fewer, a fixed threshold independent of _pageSize. In
        /// short mode, 0 items shows the empty-list text, 1 item the one-item text, and 2 to 20
        /// items (e.g. 15) the one-page text formatted with the count. Number and ellipsis labels
        /// are hidden in short mode; outside it the message label is left as is.
        /// </summary>
        private void SetItemsMode(uint inObjectsCount)
        {
            string msg = string.Format(_textOnePage, inObjectsCount);
            bool shortMode = (inObjectsCount <= 20u);

            if (shortMode)
            {
                HideLables();
                if (0 == inObjectsCount)
                {
                    msg = _textEmptyList;
                }
                if (1 == inObjectsCount)
                {
                    msg = _textOneItem;
                }
                uxDisplatPageLabel.Text = msg;
            }
            // Navigation controls show only outside short mode; the page-size pair also needs
            // _enablePageSizes.
            uxPrevButton.Visible = !shortMode;
            uxNextButton.Visible = !shortMode;
            uxPageSizeLabel.Visible = !shortMode&&_enablePageSizes;
            uxPageSizesComboBox.Visible = !shortMode&&_enablePageSizes;
        }
        #region Paging options

        private void HideLables()
        {
            HideLable(uxLabel1);
            HideLable(uxLabel2);
            HideLable(uxLabel3);
            HideLable(uxLabel4);
            HideLable(uxLabel5);
            HideLable(uxLabel6);
            
            uxThreeDotsLabelFirst.Visible = false;
            uxThreeDotsLabelLast.Visible = false;
        }

        /// <summary>
        /// Also restores the underline, since a selected label is drawn with a regular font.
        /// </summary>
        private static void HideLable(LabelControl inLabelControl)
        {
            inLabelControl.Visible = false;
            inLabelControl.Appearance.Font = new Font(inLabelControl.Appearance.Font, FontStyle.Underline);
        }

        /// <summary>
        /// Picks a layout from _selectedPage and _pagesCount. Example with 10 pages: page 2 gives 1
        /// 2 3 4 5 ... 10, page 5 gives 1 ... 4 5 6 7 ... 10, and page 8 gives 1 ... 6 7 8 9 10.
        /// </summary>
        private void InitializePageNumbers()
        {
            //Previous button - Disable if 1st page.
            uxPrevButton.Enabled = (1 < _selectedPage);
            //Next button - Disable if last page.
            uxNextButton.Enabled = (_pagesCount != _selectedPage);

            // Same threshold as SetItemsMode, which then hides the labels and restores the short
            // message that InitializePaging had overwritten.
            if (_objectsCount <= 20u)
            {
                SetItemsMode(_objectsCount);
                return;
            }

            // All label positions chain from here: the previous button sits right after the
            // message label, whose width depends on its current text.
            uxPrevButton.Location = new Point(
                uxDisplatPageLabel.Location.X + uxDisplatPageLabel.Width,
                uxPrevButton.Location.Y);
            if (_pagesCount <= MAX_LABLES)
            {
                SetBoundaryBasic();
                return;
            }
            // Pages 1 to 3 show the first five pages in full.
            if (_selectedPage < (1 + 3))
            {
                SetBoundaryMediumStart();
                return;
            }
            // The last three pages show the last five in full; _pagesCount is at least 7 here, so
            // the unsigned subtraction stays in range.
            if ((_pagesCount - 3 - 1) < _selectedPage)
            {
                SetBoundaryMediumEnd();
                return;
            }
            // Reached only when 4 ≤ _selectedPage ≤ _pagesCount − 4, so _pagesCount is at least 8
            // here.
            SetBoundaryAdvanced();
        }

        /// <summary>
        /// Places one label at inNextLocation, shows it, decrements refPagesCount and advances
        /// inNextLocation past it. A label whose Tag equals the selected page is highlighted with a
        /// leading space, regular font and SteelBlue background. Any other number label gets the
        /// plain underlined style back.
        /// </summary>
        private void SetLastLableWidth(
            uint inLablesYLocation,
            LabelControl inNextLable,
            ref uint inNextLocation,
            ref uint refPagesCount)
        {
            inNextLable.Location = new Point((int)inNextLocation, (int)inLablesYLocation);
            inNextLable.Visible = true;
            --refPagesCount;
            if (!inNextLable.Text.Contains(DOTS))
            {
                inNextLable.Appearance.Font = new Font(inNextLable.Appearance.Font, FontStyle.Underline);
                inNextLable.Appearance.BackColor = Color.Empty;
                inNextLable.Appearance.ForeColor = Color.Empty;
                // Strips the leading space a previous highlight added, so the text and the width
                // estimate are for the bare number.
                inNextLable.Text = inNextLable.Text.Replace(" ", "");
            }
            // Compares Tag, not Text; ellipsis labels carry the DOTS tag and so are never
            // highlighted.
            if ((string)inNextLable.Tag == _selectedPage.ToString())
            {
                inNextLable.Text = " " + inNextLable.Text;
                inNextLable.Appearance.Font = new Font(inNextLable.Appearance.Font, FontStyle.Regular);
                inNextLable.Appearance.BackColor = Color.SteelBlue;
                inNextLable.Appearance.ForeColor = Color.White;
            }
            // Width is estimated at 5 pixels per character plus a 10-pixel gap: "12" advances 20,
            // the highlighted " 12" advances 25.
            inNextLocation += (uint)((inNextLable.Text.Length * 5) + 10);
        }

        /// <summary>
        /// Shows labels 1 to _pagesCount with their reset numbers; pagesCount counts down and stops
        /// the chain. For example, 4 pages shows labels 1 to 4 and leaves labels 5 and 6 hidden.
        /// </summary>
        private void SetBoundaryBasic()
        {
            uint lablesYLocation = (uint)uxLabel1.Location.Y;
            uint nextLocation = (uint)(uxPrevButton.Location.X + uxPrevButton.Width + 5);
            uxThreeDotsLabelFirst.Visible = false;
            uxThreeDotsLabelLast.Visible = false;
            HideLables();
            ResetLablesTags();

            var pagesCount = _pagesCount;
            if (0 < pagesCount)
            {
                SetLastLableWidth(lablesYLocation, uxLabel1, ref nextLocation, ref pagesCount);
            }
            if (0 < pagesCount)
            {
                SetLastLableWidth(lablesYLocation, uxLabel2, ref nextLocation, ref pagesCount);
            }
            if (0 < pagesCount)
            {
                SetLastLableWidth(lablesYLocation, uxLabel3, ref nextLocation, ref pagesCount);
            }
            if (0 < pagesCount)
            {
                SetLastLableWidth(lablesYLocation, uxLabel4, ref nextLocation, ref pagesCount);
            }
            if (0 < pagesCount)
            {
                SetLastLableWidth(lablesYLocation, uxLabel5, ref nextLocation, ref pagesCount);
            }
            if (0 < pagesCount)
            {
                SetLastLableWidth(lablesYLocation, uxLabel6, ref nextLocation, ref pagesCount);
            }

            PositionNextButtonAndGotoPage((int)nextLocation);
        }

        /// <summary>
        /// Moves the next button to the end of the label run, then the page-size label 10 pixels
        /// after the button and the combo 5 pixels after that label.
        /// </summary>
        private void PositionNextButtonAndGotoPage(int nextLocation)
        {
            uxNextButton.Location = new Point(nextLocation, uxNextButton.Location.Y);
            uxPageSizeLabel.Location = new Point(nextLocation + uxNextButton.Width + 10, uxPageSizeLabel.Location.Y);
            uxPageSizesComboBox.Location = new Point(uxPageSizeLabel.Location.X + uxPageSizeLabel.Width + 5, uxPageSizesComboBox.Location.Y);
        }

        /// <summary>
        /// Shows 1 2 3 4 5 ... N: the first five labels keep the numbers from ResetLablesTags, and
        /// label 6 shows the last page.
        /// </summary>
        private void SetBoundaryMediumStart()
        {
            uxThreeDotsLabelFirst.Visible = false;
            uxThreeDotsLabelLast.Visible = true;
            uint lablesYLocation = (uint)uxLabel1.Location.Y;
            uint nextLocation = (uint)(uxPrevButton.Location.X + uxPrevButton.Width + 5);
            uint pagesCount = _pagesCount;

            // HideLables hides both ellipsis labels again, so the visible ellipsis is the one
            // passed to SetLastLableWidth below; the Visible settings above do not survive.
            HideLables();
            ResetLablesTags();

            uxLabel6.Text = _pagesCount.ToString();
            uxLabel6.Tag = _pagesCount.ToString();

            SetLastLableWidth(lablesYLocation, uxLabel1, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel2, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel3, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel4, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel5, ref nextLocation, ref pagesCount);
            // The call order sets the on-screen order, since each call places its label where the
            // previous one ended.
            SetLastLableWidth(lablesYLocation, uxThreeDotsLabelLast, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel6, ref nextLocation, ref pagesCount);

            PositionNextButtonAndGotoPage((int)nextLocation);
        }

        /// <summary>
        /// Shows 1 ... N−4 to N; with 10 pages, labels 2 to 6 become 6, 7, 8, 9, 10 while label 1
        /// keeps "1".
        /// </summary>
        private void SetBoundaryMediumEnd()
        {
            uint boundaryTmp = (_pagesCount - 4);
            uxThreeDotsLabelFirst.Visible = true;
            uxThreeDotsLabelLast.Visible = false;
            uint lablesYLocation = (uint)uxLabel1.Location.Y;
            uint nextLocation = (uint)(uxPrevButton.Location.X + uxPrevButton.Width + 5);
            uint pagesCount = _pagesCount;

            HideLables();
            ResetLablesTags();

            uxLabel2.Text = boundaryTmp.ToString();
            uxLabel2.Tag = boundaryTmp.ToString();
            boundaryTmp++;
            uxLabel3.Text = boundaryTmp.ToString();
            uxLabel3.Tag = boundaryTmp.ToString();
            boundaryTmp++;
            uxLabel4.Text = boundaryTmp.ToString();
            uxLabel4.Tag = boundaryTmp.ToString();
            boundaryTmp++;
            uxLabel5.Text = boundaryTmp.ToString();
            uxLabel5.Tag = boundaryTmp.ToString();
            boundaryTmp++;
            uxLabel6.Text = boundaryTmp.ToString();
            uxLabel6.Tag = boundaryTmp.ToString();

            SetLastLableWidth(lablesYLocation, uxLabel1, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxThreeDotsLabelFirst, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel2, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel3, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel4, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel5, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel6, ref nextLocation, ref pagesCount);

            PositionNextButtonAndGotoPage((int)nextLocation);
        }

        /// <summary>
        /// Shows 1 ... s−1 to s+2 ... N around the selected page s; with s = 5 of 10 the bar reads
        /// 1 ... 4 5 6 7 ... 10.
        /// </summary>
        private void SetBoundaryAdvanced()
        {
            uint boundaryTmp = _selectedPage - 1;
            uxThreeDotsLabelFirst.Visible = true;
            uxThreeDotsLabelLast.Visible = true;
            uint lablesYLocation = (uint)uxLabel1.Location.Y;
            uint nextLocation = (uint)(uxPrevButton.Location.X + uxPrevButton.Width + 5);
            uint pagesCount = _pagesCount;

            HideLables();
            ResetLablesTags();

            uxLabel2.Text = boundaryTmp.ToString();
            uxLabel2.Tag = boundaryTmp.ToString();
            boundaryTmp++;
            uxLabel3.Text = boundaryTmp.ToString();
            uxLabel3.Tag = boundaryTmp.ToString();
            boundaryTmp++;
            uxLabel4.Text = boundaryTmp.ToString();
            uxLabel4.Tag = boundaryTmp.ToString();
            boundaryTmp++;
            uxLabel5.Text = boundaryTmp.ToString();
            uxLabel5.Tag = boundaryTmp.ToString();

            uxLabel6.Text = _pagesCount.ToString();
            uxLabel6.Tag = _pagesCount.ToString();

            SetLastLableWidth(lablesYLocation, uxLabel1, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxThreeDotsLabelFirst, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel2, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel3, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel4, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel5, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxThreeDotsLabelLast, ref nextLocation, ref pagesCount);
            SetLastLableWidth(lablesYLocation, uxLabel6, ref nextLocation, ref pagesCount);

            PositionNextButtonAndGotoPage((int)nextLocation);
        }

        #endregion

        /// <summary>
        /// Each number label's handler passes its own label to LableClicked.
        /// </summary>
        private void uxLabel1_Click(object sender, EventArgs e)
        {
            LableClicked(uxLabel1, sender, e);
        }

        private void uxLabel2_Click(object sender, EventArgs e)
        {
            LableClicked(uxLabel2, sender, e);
        }

        private void uxLabel3_Click(object sender, EventArgs e)
        {
            LableClicked(uxLabel3, sender, e);
        }

        private void uxLabel4_Click(object sender, EventArgs e)
        {
            LableClicked(uxLabel4, sender, e);
        }

        private void uxLabel5_Click(object sender, EventArgs e)
        {
            LableClicked(uxLabel5, sender, e);
        }

        private void uxLabel6_Click(object sender, EventArgs e)
        {
            LableClicked(uxLabel6, sender, e);
        }

        /// <summary>
        /// Acts only while the button is enabled, which also gates LaunchPrevArrow. Only
        /// _selectedPage changes here; the labels and message are rebuilt only when
        /// InitializePaging runs again.
        /// </summary>
        private void uxPrevButton_Click(object sender, EventArgs e)
        {
            if (uxPrevButton.Enabled == true)
            {
                //The first page is 1.
                if (_selectedPage != 0) --_selectedPage;

                if (_pageChangedEvent != null)
                {
                    _pageChangedEvent(sender, e);
                }

            }
        }

        /// <summary>
        /// The enabled state, set to _pagesCount != _selectedPage, is the only bound on this
        /// increment.
        /// </summary>
        private void uxNextButton_Click(object sender, EventArgs e)
        {
            if (uxNextButton.Enabled == true)
            {
                ++_selectedPage;

                if (_pageChangedEvent != null)
                {
                    _pageChangedEvent(sender, e);
                }
            }
        }
        #endregion

        #region Interface methods

        /// <summary>
        /// Raised for a previous or next step, a page-label click and a page-size change. The
        /// sender is the button, label or combo, or this control for the Launch methods; the new
        /// state is in SelectedPage and PageSize, not in the arguments.
        /// </summary>
        public event EventHandler PageChanged
        {
            add { _pageChangedEvent += value; }
            remove { _pageChangedEvent -= value; }
        }

        /// <summary>
        /// _selectedPage is 1-based. It and _pagesCount are set in InitializePaging, and
        /// _selectedPage also changes in the click handlers; _pageSize comes from the constructor
        /// and the combo.
        /// </summary>
        private uint _objectsCount = 0, _pagesCount, _pageSize, _selectedPage;
        private EventHandler _pageChangedEvent;

        public uint SelectedPage
        {
            get { return _selectedPage; }
        }

        public uint PageSize
        {
            get { return _pageSize; }
        }

        /// <summary>
        /// Write-only; takes effect at the next SetItemsMode call.
        /// </summary>
        public bool EnablePageSizes
        {
            set
            {
                _enablePageSizes = value;
            }
        }
        #endregion

        #region Logic

        /// <summary>
        /// The page count rounds up. For example, 45 items at 20 per page gives 45/20 = 2, plus 1
        /// for the remainder 5, so 3 pages. A selected page above the count, say 5, falls back to
        /// 1.
        /// </summary>
        public void InitializePaging(uint inObjectsCount, uint inSelectedPage)
        {
            // Sets button and combo visibility from the new count before the state fields change;
            // when _textFormat is empty, this is the only layout done.
            SetItemsMode(inObjectsCount);
            _selectedPage = inSelectedPage;
            _objectsCount = inObjectsCount;

            _pagesCount = (_objectsCount / _pageSize);
            if ((0 != (inObjectsCount % _pageSize))) ++_pagesCount;
            if (inSelectedPage > _pagesCount) _selectedPage = 1;

            if (!string.IsNullOrEmpty(_textFormat))
            {
                // Passes the selected page, page count and item count as arguments 0, 1 and 2.
                // InitializePageNumbers must follow, because it positions the previous button from
                // this label's new width.
                uxDisplatPageLabel.Text = string.Format(_textFormat, _selectedPage, _pagesCount, inObjectsCount);
                InitializePageNumbers();
            }
        }

        /// <summary>
        /// Goes through the click handler, so the enabled check and PageChanged behave as for a
        /// real click, with this control as sender.
        /// </summary>
        public void LaunchNextArrow()
        {
            uxNextButton_Click(this, new EventArgs());
        }

        public void LaunchPrevArrow()
        {
            uxPrevButton_Click(this, new EventArgs());
        }

        #endregion

        #region Functions

        /// <summary>
        /// Takes the page number from the label's Text, with 1 as the fallback argument. Highlights
        /// the clicked label at once, in the same style SetLastLableWidth uses; the previously
        /// highlighted label stays as it is until the next layout.
        /// </summary>
        private void LableClicked(LabelControl inClickedLable, object sender, EventArgs e)
        {
            _selectedPage = AksConvert.ToUInt32(inClickedLable.Text, 1);
            inClickedLable.Appearance.Font = new Font(inClickedLable.Appearance.Font, FontStyle.Regular);
            inClickedLable.Appearance.BackColor = Color.SteelBlue;
            inClickedLable.Appearance.ForeColor = Color.White;

            //The only reason not to call it is if there is no event handler
            if (_pageChangedEvent != null)
            {
                _pageChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Restores labels 1 to 6 to pages 1 to 6 in both Tag and Text; each layout then overwrites
        /// only the labels that show other numbers. The ellipsis tags are set to DOTS so they never
        /// match a page number.
        /// </summary>
        private void ResetLablesTags()
        {
            uxLabel1.Tag = "1";
            uxLabel2.Tag = "2";
            uxLabel3.Tag = "3";
            uxLabel4.Tag = "4";
            uxLabel5.Tag = "5";
            uxLabel6.Tag = "6";

            uxLabel1.Text = "1";
            uxLabel2.Text = "2";
            uxLabel3.Text = "3";
            uxLabel4.Text = "4";
            uxLabel5.Text = "5";
            uxLabel6.Text = "6";

            uxThreeDotsLabelFirst.Tag = DOTS;
            uxThreeDotsLabelLast.Tag = DOTS;
        }
        #endregion

        /// <summary>
        /// Items that are not PageSizeItemInfo are ignored. _pagesCount and _selectedPage are not
        /// recomputed until InitializePaging runs with the new size.
        /// </summary>
        private void uxPageSizesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PageSizeItemInfo itemInfo = uxPageSizesComboBox.SelectedItem as PageSizeItemInfo;
            if (null != itemInfo)
            {
                _pageSize = (uint)itemInfo.PageSizes;
                //The only reason not to call it is if there is no event handler
                if (_pageChangedEvent != null)
                {
                    _pageChangedEvent(sender, e);
                }
            }
        }
    }
}
