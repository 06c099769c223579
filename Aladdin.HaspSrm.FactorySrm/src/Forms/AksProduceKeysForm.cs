/*
 * Wraps a designer-built dialog that shows an order's key counts and a key-production area, and
 * exposes it to a controller only through pass-through properties, setter methods and re-raised
 * events. Each Enable or Show method stores a flag in a private field and then calls
 * UpdateAllControls, which pushes all flags onto the controls and recomputes whether the form may
 * close. Button clicks, order-info control clicks and timer ticks are forwarded to subscribers
 * with the form as sender. For Done and Produce Later, a subscriber can veto through
 * CancelEventArgs before DialogResult is set. OnClosing refuses to close while Cancel is disabled
 * and Done is hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class AksProduceKeysForm : AksForm
    {
        #region -=[ Fields ]=-

        /// <summary>
        /// Layout flags read only by UpdateAllControls. Their initial values give the starting
        /// state: the insert-key panel shown, the burn panel hidden, Produce Later visible, Done
        /// hidden, and every enable flag true.
        /// </summary>
        private bool _burnKeyPanelVisible;
        /// <summary>
        /// Backing delegates for the custom event accessors below. Each stays null until something
        /// subscribes, and each handler checks for null before invoking.
        /// </summary>
        private EventHandler _burnNowButtonClickEvent;
        private bool _burnNowButtonEnabled = true;
        private bool _cancelButtonEnabled = true;
        /// <summary>
        /// Derived rather than set directly: UpdateAllControls recomputes it as Cancel enabled or
        /// Done visible, and OnClosing checks it. With the defaults (Cancel enabled, Done hidden)
        /// it starts true.
        /// </summary>
        private bool _canClose = true;
        private EventHandler _cancelBurnButtonClickEvent;
        private CancelEventHandler _doneButtonClickEvent;
        /// <summary>
        /// Done and Produce Later are moved to the same position in the constructor, so showing
        /// both at once makes them overlap.
        /// </summary>
        private bool _doneButtonVisible;
        private bool _helpButtonEnabled = true;
        private bool _insertKeyPanelVisible = true;
        private bool _openOrderDetailsButtonEnabled = true;
        private EventHandler _openOrderButtonClickEvent;
        /// <summary>
        /// When true, UpdateAllControls disables and hides the Open Order button whatever the two
        /// stored open-order flags say. Those flags are kept, so clearing this one restores them.
        /// </summary>
        private bool _preventOrderOpenButton;
        private bool _produceLaterButtonEnabled = true;
        private CancelEventHandler _produceLaterButtonClickEvent;
        private bool _produceLaterButtonVisible = true;
        private bool _productionCommentEnabled = true;
        private bool _showOrderDetailsButtonEnabled = true;
        private EventHandler _burnTimerEvent;
        private bool _viewOrderKeysButtonEnabled = true;
        private EventHandler _viewOrderKeysButtonClickEvent;

        #endregion

        #region -=[ Constructor ]=-

        /// <summary>
        /// The designer does not hide Done, so the final UpdateAllControls call here applies the
        /// field defaults: the form opens with Done hidden and Produce Later in its place.
        /// </summary>
        public AksProduceKeysForm()
        {
            // Must run first, because every following line uses controls created by the designer
            // code.
            InitializeComponent();
            //
            // Place the ProduceLater button at the position of the Done button.
            //
            uxProduceLaterButton.Left = uxDoneButton.Left;
            uxProduceLaterButton.Top = uxDoneButton.Top;
            //
            // Register the event
            //
            uxAksProduceOrderInfoControl.OpenOrderButtonClick += uxAksProduceOrderInfoControl_OpenOrderButtonClick;
            uxAksProduceOrderInfoControl.ViewOrderKeysButtonClick += uxAksProduceOrderInfoControl_ViewOrderKeysButtonClick;
            //
            // Update controls
            //
            UpdateAllControls();
        }

        #endregion

        #region -=[ Public interface ]=-

        #region -=[ Properties ]=-

        /// <summary>
        /// Order details live in the embedded order-info control rather than in this form, so each
        /// getter returns whatever that control currently holds.
        /// </summary>
        public Image OrderTypeImage
        {
            get { return uxAksProduceOrderInfoControl.OrderTypeImage; }

            set { uxAksProduceOrderInfoControl.OrderTypeImage = value; }
        }

        public Image BurnStatusImage
        {
            get { return uxBurnStatusImage.Image; }

            set { uxBurnStatusImage.Image = value; }
        }

        public string OpenViewOrderButtonText
        {
            get { return uxAksProduceOrderInfoControl.OpenOrderText; }

            set { uxAksProduceOrderInfoControl.OpenOrderText = value; }
        }

        public string OrderTypeText
        {
            get { return uxAksProduceOrderInfoControl.OrderTypeText; }

            set { uxAksProduceOrderInfoControl.OrderTypeText = value; }
        }

        public string OrderComment
        {
            get { return uxAksProduceOrderInfoControl.OrderComment; }

            set { uxAksProduceOrderInfoControl.OrderComment = value; }
        }

        public string OrderRef
        {
            get { return uxAksProduceOrderInfoControl.OrderRef; }

            set { uxAksProduceOrderInfoControl.OrderRef = value; }
        }

        /// <summary>
        /// The three counts are plain label text. The form neither parses them nor checks that
        /// burned plus remaining equals ordered, so the caller has to keep them consistent.
        /// </summary>
        public string OrderedKeys
        {
            get { return uxOrderedValueLabel.Text; }

            set { uxOrderedValueLabel.Text = value; }
        }

        public string BurnedKeys
        {
            get { return uxBurnedValueLabel.Text; }

            set { uxBurnedValueLabel.Text = value; }
        }

        public string RemainingKeys
        {
            get { return uxRemainingValueLabel.Text; }

            set { uxRemainingValueLabel.Text = value; }
        }

        /// <summary>
        /// Write-only: the form never reads these titles back, so there is no getter.
        /// </summary>
        public string BurningKeyIDTitle
        {
            set { uxBurningKeyValueLabel.Text = value; }
        }

        public string BurnCommentTitle
        {
            set { uxBurnCommentTitleLabel.Text = value; }
        }

        /// <summary>
        /// Indices 0 to 4 address the five labels the designer sets up with LabelsNumber = 5. Each
        /// property writes exactly one of them.
        /// </summary>
        public string InsertKeyIDLabel1
        {
            set { uxInsertKeyLabel.SetLabelText(0, value); }
        }

        public string InsertKeyIDLabel2
        {
            set { uxInsertKeyLabel.SetLabelText(1, value); }
        }

        public string InsertKeyIDLabel3
        {
            set { uxInsertKeyLabel.SetLabelText(2, value); }
        }

        public string InsertKeyIDLabel4
        {
            set { uxInsertKeyLabel.SetLabelText(3, value); }
        }

        public string InsertKeyIDLabel5
        {
            set { uxInsertKeyLabel.SetLabelText(4, value); }
        }

        /// <summary>
        /// Returns the editor's live text, which the designer caps at 128 characters. Disabling the
        /// editor through EnableProductionComment does not clear it.
        /// </summary>
        public string ProductionComment
        {
            get { return uxProductionComment.Text; }

            set { uxProductionComment.Text = value; }
        }

        #endregion

        #region -=[ Events ]=-

        /// <summary>
        /// Subscriptions go into private delegate fields instead of compiler-generated event
        /// fields, so the control handlers below decide when to raise them and with which
        /// arguments.
        /// </summary>
        public event EventHandler OpenOrderButtonClick
        {
            add { _openOrderButtonClickEvent += value; }

            remove { _openOrderButtonClickEvent -= value; }
        }

        public event EventHandler ViewOrderKeysButtonClick
        {
            add { _viewOrderKeysButtonClickEvent += value; }

            remove { _viewOrderKeysButtonClickEvent -= value; }
        }

        public event EventHandler BurnNowButtonClick
        {
            add { _burnNowButtonClickEvent += value; }

            remove { _burnNowButtonClickEvent -= value; }
        }

        public event EventHandler CancelBurnButtonClick
        {
            add { _cancelBurnButtonClickEvent += value; }

            remove { _cancelBurnButtonClickEvent -= value; }
        }

        public event EventHandler BurnTimerEvent
        {
            add { _burnTimerEvent += value; }

            remove { _burnTimerEvent -= value; }
        }

        /// <summary>
        /// These two use CancelEventHandler. A subscriber that sets Cancel to true keeps the dialog
        /// open; otherwise the click handler assigns a DialogResult, which ends a modal dialog.
        /// </summary>
        public event CancelEventHandler ProduceLaterButtonClick
        {
            add { _produceLaterButtonClickEvent += value; }

            remove { _produceLaterButtonClickEvent -= value; }
        }

        public event CancelEventHandler DoneButtonClick
        {
            add { _doneButtonClickEvent += value; }

            remove { _doneButtonClickEvent -= value; }
        }

        #endregion

        #region -=[ Methods ]=-

        /// <summary>
        /// The designer sets a 10 ms interval, so once started, BurnTimerEvent fires about every 10
        /// ms until StopBurnTimer or disposal. Only this method starts the timer.
        /// </summary>
        public void StartBurnTimer()
        {
            uxTimer.Start();
        }

        public void StopBurnTimer()
        {
            uxTimer.Stop();
        }

        /// <summary>
        /// components owns the timer, which was created with this.components, so disposing
        /// components also disposes the timer and ends its ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region -=[ Implementation ]=-

        /// <summary>
        /// Rebuilds the whole visible state from the flag fields on every call, so callers can
        /// change flags in any order and the controls end up the same.
        /// </summary>
        private void UpdateAllControls()
        {
            // Copies the flags into locals so the prevent-open override below changes only what is
            // displayed, never the stored flags.
            var localOpenOrderDetails = _openOrderDetailsButtonEnabled;
            var localShowOrderDetails = _showOrderDetailsButtonEnabled;
            var localViewOrderKeys = _viewOrderKeysButtonEnabled;
            var localInsertKeyPanel = _insertKeyPanelVisible;
            var localBurnKeyPanel = _burnKeyPanelVisible;
            var localBurnNowButton = _burnNowButtonEnabled;
            var localProduceLaterButton = _produceLaterButtonEnabled;
            var localDone = _doneButtonVisible;
            var localLater = _produceLaterButtonVisible;
            var localCancel = _cancelButtonEnabled;
            var localComment = _productionCommentEnabled;
            var localHelp = _helpButtonEnabled;

            // prevent opening the order

            if (_preventOrderOpenButton)
            {
                // Example: EnableOpenOrderButton(true) followed by PreventOrderOpen(true) hides
                // and disables the button. PreventOrderOpen(false) then brings it back enabled,
                // because _openOrderDetailsButtonEnabled still holds true.
                localOpenOrderDetails = false;
                localShowOrderDetails = false;
            }

            // order info panel
            uxAksProduceOrderInfoControl.EnableOpenOrderButton(localOpenOrderDetails);
            uxAksProduceOrderInfoControl.ShowOpenOrderButton(localShowOrderDetails);
            uxAksProduceOrderInfoControl.EnableViewOrderKeysButton(localViewOrderKeys);

            // key production panel
            uxInsertKeyPanel.Visible = localInsertKeyPanel;
            uxBurnKeyPanel.Visible = localBurnKeyPanel;

            // buttons panel
            uxBurnNowButton.Enabled = localBurnNowButton;
            uxProduceLaterButton.Enabled = localProduceLaterButton;
            uxDoneButton.Visible = localDone;
            uxProduceLaterButton.Visible = localLater;
            uxCancelButton.Enabled = localCancel;
            uxAksHelpButton.Enabled = localHelp;
            uxProductionComment.Enabled = localComment;
            // Example: with Cancel disabled and Done hidden this gives false, so OnClosing rejects
            // closing. Showing Done or re-enabling Cancel makes it true again. The Produce Later
            // button plays no part in this rule.
            _canClose = localCancel || localDone;
        }

        /// <summary>
        /// Each public Enable or Show method follows the same pattern: store the flag, then refresh
        /// everything through UpdateAllControls.
        /// </summary>
        public void EnableOpenOrderButton(bool inEnable)
        {
            _openOrderDetailsButtonEnabled = inEnable;
            UpdateAllControls();
        }

        public void ShowOpenOrderButton(bool inVisible)
        {
            _showOrderDetailsButtonEnabled = inVisible;
            UpdateAllControls();
        }

        public void EnableViewOrderKeysButton(bool inEnable)
        {
            _viewOrderKeysButtonEnabled = inEnable;
            UpdateAllControls();
        }

        public void ShowInsertKeyPanel(bool inShow)
        {
            _insertKeyPanelVisible = inShow;
            UpdateAllControls();
        }

        /// <summary>
        /// Starts or stops the marquee animation together with the visibility change, so the
        /// progress bar's animation follows whether the burn panel is meant to be shown.
        /// </summary>
        public void ShowBurnKeyPanel(bool inShow)
        {
            _burnKeyPanelVisible = inShow;
            if (inShow)
            {
                uxBurningProgressBar.StartProgressBar();
            }
            else
            {
                uxBurningProgressBar.StopProgressBar();
            }
            UpdateAllControls();
        }

        public void ShowDoneButton(bool inShow)
        {
            _doneButtonVisible = inShow;
            UpdateAllControls();
        }

        public void ShowProduceLaterButton(bool inShow)
        {
            _produceLaterButtonVisible = inShow;
            UpdateAllControls();
        }

        public void EnableBurnNowButton(bool inEnable)
        {
            _burnNowButtonEnabled = inEnable;
            UpdateAllControls();
        }

        public void EnableCancelButton(bool inEnable)
        {
            _cancelButtonEnabled = inEnable;
            UpdateAllControls();
        }

        public void EnableProductionComment(bool inEnable)
        {
            _productionCommentEnabled = inEnable;
            UpdateAllControls();
        }

        public void EnableHelpButton(bool inEnable)
        {
            _helpButtonEnabled = inEnable;
            UpdateAllControls();
        }

        public void EnableProduceLaterButton(bool inEnable)
        {
            _produceLaterButtonEnabled = inEnable;
            UpdateAllControls();
        }

        public void PreventOrderOpen(bool inPrevent)
        {
            _preventOrderOpenButton = inPrevent;
            UpdateAllControls();
        }

        /// <summary>
        /// The key-type indicator methods act directly on the indicator bar and keep no flag in
        /// this form, so UpdateAllControls never touches them.
        /// </summary>
        public void KeysIndicatorBarEnableNet(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Net, inEnable);
        }

        public void KeysIndicatorBarEnableTime(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Time, inEnable);
        }

        public void KeysIndicatorBarEnableNetTime(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.NetTime, inEnable);
        }

        public void KeysIndicatorBarEnableMax(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Max, inEnable);
        }

        public void KeysIndicatorBarEnableDrive(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Drive, inEnable);
        }

        public void KeysIndicatorBarEnableExpressCard(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.ExpressCard, inEnable);
        }

        public void KeysIndicatorBarEnablePro(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Pro, inEnable);
        }

        /// <summary>
        /// Sets only the tooltip text. Whether the tooltip is shown is switched separately through
        /// the KeysIndicatorBarEnableTooltip methods.
        /// </summary>
        public void KeysIndicatorBarSetTooltipNet(string inTooltipText)
        {
            uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Net, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipTime(string inTooltipText)
        {
            uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Time, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipNetTime(string inTooltipText)
        {
            uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.NetTime, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipMax(string inTooltipText)
        {
            uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Max, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipDrive(string inTooltipText)
        {
            uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Drive, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipExpressCard(string inTooltipText)
        {
            uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.ExpressCard, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipPro(string inTooltipText)
        {
            uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Pro, inTooltipText);
        }

        public void KeysIndicatorBarEnableTooltipNet(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Net, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipTime(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Time, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipNetTime(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.NetTime, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipMax(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Max, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipDrive(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Drive, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipExpressCard(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.ExpressCard, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipPro(bool inEnable)
        {
            uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Pro, inEnable);
        }

        #endregion

        #region -=[ Events handlers ]=-

        /// <summary>
        /// Re-raises the click with the form as sender, so subscribers see this form rather than
        /// the inner order-info control. With no subscriber, the click does nothing.
        /// </summary>
        private void uxAksProduceOrderInfoControl_OpenOrderButtonClick(object sender, EventArgs e)
        {
            if (_openOrderButtonClickEvent != null)
            {
                _openOrderButtonClickEvent(this, e);
            }
        }

        private void uxBurnNowButton_Click(object sender, EventArgs e)
        {
            if (_burnNowButtonClickEvent != null)
            {
                _burnNowButtonClickEvent(this, e);
            }
        }

        /// <summary>
        /// Abort is the result for Produce Later, distinct from OK for Done and Cancel for Cancel,
        /// so the caller of ShowDialog can tell the three exits apart. With no subscriber, this
        /// handler assigns no DialogResult.
        /// </summary>
        private void uxProduceLaterButton_Click(object sender, EventArgs e)
        {
            if (_produceLaterButtonClickEvent != null)
            {
                var args = new CancelEventArgs(false);

                _produceLaterButtonClickEvent(this, args);

                if (!args.Cancel)
                {
                    DialogResult = DialogResult.Abort;
                }
            }
        }

        /// <summary>
        /// Done is also the form's AcceptButton, so Enter can trigger this handler too. OK is set
        /// only when a subscriber exists and does not cancel.
        /// </summary>
        private void uxDoneButton_Click(object sender, EventArgs e)
        {
            if (_doneButtonClickEvent != null)
            {
                var args = new CancelEventArgs(false);

                _doneButtonClickEvent(this, args);

                if (!args.Cancel)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton,
        /// so a click or Esc can close the dialog without any subscriber, subject to OnClosing. The
        /// assignment below repeats that result after notifying subscribers.
        /// </summary>
        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            if (_cancelBurnButtonClickEvent != null)
            {
                _cancelBurnButtonClickEvent(this, e);
                DialogResult = DialogResult.Cancel;
            }
        }
        
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so subscribers can update controls
        /// directly, but a slow handler delays later ticks.
        /// </summary>
        private void uxTimer_Tick(object sender, EventArgs e)
        {
            if (_burnTimerEvent != null)
            {
                _burnTimerEvent(this, e);
            }
        }

        private void uxAksProduceOrderInfoControl_ViewOrderKeysButtonClick(object sender, EventArgs e)
        {
            if (_viewOrderKeysButtonClickEvent != null)
            {
                _viewOrderKeysButtonClickEvent(this, e);
            }
        }
        
        #endregion

        #region -=[ Prevent close with invalid state ]=-

        /// <summary>
        /// Rejects close requests, such as the title-bar close box or a DialogResult assignment,
        /// while _canClose is false. base.OnClosing still runs afterwards, so Closing subscribers
        /// see the cancelled state.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!_canClose)
            {
                e.Cancel = true;
            }

            base.OnClosing(e);
        }

        #endregion
    }
}
