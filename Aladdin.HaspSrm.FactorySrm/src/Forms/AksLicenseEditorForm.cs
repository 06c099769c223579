/*
 * Wraps three child editors (license terms, concurrency, accessibility) and a key-type indicator
 * bar in one dialog, passing property values and mode switches through to them. Their change
 * events are caught here and raised again as this form's own events, and the OK button closes the
 * dialog only when at least one subscriber accepts a cancelable event. The mode methods change
 * which sections are editable or visible, and some of them change the form's Height by the heights
 * of the sections they hide or show. Callers set bounds, list items and modes, show the dialog,
 * then read the values back through the get accessors.
 */
using System;

using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;

using Aladdin.HaspSrm.FactorySrm.Controls.Licensing;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class PrilerenLicenseEditorForm : AksForm
    {
        /// <summary>
        /// Subscriptions are added after InitializeComponent because the child controls are created
        /// there; hooking them earlier would dereference null fields.
        /// </summary>
        public PrilerenLicenseEditorForm()
        {
            InitializeComponent();
            this.uxAksLicenseTerms.LicenseTypeChanged += new System.EventHandler(this.uxAksLicenseTerms_LicenseTypeChanged);
            this.uxAksLicenseAccessibility.AccessibilityCheckedChanged += new System.EventHandler(this.uxAksLicenseAccessibility_AccessibilityCheckedChanged);
            this.uxAksLicenseConcurrency.ConcurrencyChanged += new System.EventHandler(this.uxAksLicenseConcurrency_ConcurrencyChanged);
            this.uxAksLicenseConcurrency.ConcurrencyCheckedChanged += new System.EventHandler(this.uxAksLicenseConcurrency_ConcurrencyCheckedChanged);
        }

        /// <summary>
        /// Backing delegate for OkButtonClick. While it is null, uxOkButton_Click does nothing, so
        /// the OK button never sets DialogResult and the dialog stays open.
        /// </summary>
        private System.ComponentModel.CancelEventHandler _okButtonClickEvent;
        public event System.ComponentModel.CancelEventHandler OkButtonClick
        {
            add { _okButtonClickEvent += value; }
            remove { _okButtonClickEvent -= value; }
        }

        /// <summary>
        /// The remaining events also use explicit accessors over private delegates. The forwarding
        /// handlers below invoke those delegates with the child control as sender, not this form.
        /// </summary>
        private EventHandler _licenseTypeChangedEvent;
        public event EventHandler LicenseTypeChanged
        {
            add { _licenseTypeChangedEvent += value; }
            remove { _licenseTypeChangedEvent -= value; }
        }

        private EventHandler _accessibilityCheckedChangedEvent;
        public event EventHandler AccessibilityChanged
        {
            add { _accessibilityCheckedChangedEvent += value; }
            remove { _accessibilityCheckedChangedEvent -= value; }
        }

        private EventHandler _concurrencyChangedEvent;
        public event EventHandler ConcurrencyChanged
        {
            add { _concurrencyChangedEvent += value; }
            remove { _concurrencyChangedEvent -= value; }
        }

        private EventHandler _concurrencyCheckedChangedEvent;
        public event EventHandler ConcurrencyCheckedChanged
        {
            add { _concurrencyCheckedChangedEvent += value; }
            remove { _concurrencyCheckedChangedEvent -= value; }
        }

        /// <summary>
        /// Write-only; turns a year into midnight of January 1 of that year, so 2008 becomes 1 Jan
        /// 2008 00:00:00.000. A year outside 1 to 9999 makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int MinYearValue
        {
            set { uxAksLicenseTerms.MinYearValue = new DateTime(value, 1, 1, 0, 0, 0, 0); }
        }

        /// <summary>
        /// Bounds for the concurrency value. The SetSlOnlyMode, SetHlOnlyMode and SetHlAndSlMode
        /// methods also write these, before switching the child mode.
        /// </summary>
        public decimal MaximumConcurrencyValue
        {
            set { uxAksLicenseConcurrency.MaximumConcurrencyValue = value; }
        }

        public decimal MinimunConcurrencyValue
        {
            set { uxAksLicenseConcurrency.MinimunConcurrencyValue = value; }
        }

        /// <summary>
        /// SelectLicenseType overwrites this with its own argument, so set it after selecting a
        /// license type or pass it there.
        /// </summary>
        public bool AllowDetaching
        {
            set { uxAksLicenseConcurrency.AllowDetaching = value; }
        }

        public bool EnableDetaching
        {
            set { uxAksLicenseConcurrency.EnableDetaching = value; }
        }

        /// <summary>
        /// The accessibility properties read and write the child control directly; this form keeps
        /// no copy, so the values are current whenever they are read.
        /// </summary>
        public bool VirtualMachineChecked
        {
            get { return uxAksLicenseAccessibility.VirtualMachineChecked; }
            set { uxAksLicenseAccessibility.VirtualMachineChecked = value; }
        }

        public bool NetworkChecked
        {
            get { return uxAksLicenseAccessibility.NetworkChecked; }
            set { uxAksLicenseAccessibility.NetworkChecked = value; }
        }

        public bool NetworkEnable
        {
            get { return uxAksLicenseAccessibility.NetworkEnable; }
            set { uxAksLicenseAccessibility.NetworkEnable = value; }
        }

        public bool RemoteDesktopsChecked
        {
            get { return uxAksLicenseAccessibility.RemoteDesktopsChecked; }
            set { uxAksLicenseAccessibility.RemoteDesktopsChecked = value; }
        }

        /// <summary>
        /// Read-write proxy for the seat count; the designer starts it at 10.
        /// </summary>
        public decimal ConcurrencyValue
        {
            get { return uxAksLicenseConcurrency.ConcurrencyValue; }
            set { uxAksLicenseConcurrency.ConcurrencyValue = value; }
        }

        /// <summary>
        /// Write-only, and it calls a method on the child rather than setting a property, so the
        /// enabled state cannot be read back here.
        /// </summary>
        public bool ConcurrencyEnabled
        {
            set { uxAksLicenseConcurrency.ConcurrencyEnabled(value);}
        }

        public bool ConcurrencyChecked
        {
            get { return uxAksLicenseConcurrency.ConcurrencyChecked; }
            set { uxAksLicenseConcurrency.ConcurrencyChecked = value; }
        }

        public bool DetachingChecked
        {
            get { return uxAksLicenseConcurrency.DetachingChecked; }
            set { uxAksLicenseConcurrency.DetachingChecked = value; }
        }

        public bool ConcurrencySetAtOrderTimeChecked
        {
            get { return uxAksLicenseConcurrency.SetAtOrderTimeChecked; }
            set { uxAksLicenseConcurrency.SetAtOrderTimeChecked = value; }
        }

        public bool ConcurrencySetUnlimitedChecked
        {
            get { return uxAksLicenseConcurrency.SetUnlimitedChecked; }
            set { uxAksLicenseConcurrency.SetUnlimitedChecked = value; }
        }

        public bool ConcurrencySetAddSubstractChecked
        {
            get { return uxAksLicenseConcurrency.SetAddSubstractChecked; }
            set { uxAksLicenseConcurrency.SetAddSubstractChecked = value; }
        }

        /// <summary>
        /// A single numeric field on the terms control holds either an execution count or a time
        /// amount, depending on the selected license type; the designer starts it at 1.
        /// </summary>
        public decimal ExecutionsOrTimeValue
        {
            get { return uxAksLicenseTerms.ExecutionsValue; }
            set { uxAksLicenseTerms.ExecutionsValue = value; }
        }

        public bool ExecutionsOrTimeValueEnabled
        {
            set { uxAksLicenseTerms.ValueEnabled = value; }
        }

        /// <summary>
        /// Read-write proxy for the terms control's expiration date; ExpirationValueEnabled only
        /// changes whether it can be edited.
        /// </summary>
        public DateTime ExpirationValue
        {
            get { return uxAksLicenseTerms.ExpirationDate; }
            set { uxAksLicenseTerms.ExpirationDate = value; }
        }

        public bool ExpirationValueEnabled
        {
            set { uxAksLicenseTerms.ExpirationValueEnabled = value; }
        }

        public bool ExecutionsOrTimeSpecifyAtOrderTime
        {
            get { return uxAksLicenseTerms.ExecutionsSpecifyAtOrderTime; }
            set { uxAksLicenseTerms.ExecutionsSpecifyAtOrderTime = value; }
        }

        public bool ExpirationSpecifyAtOrderTime
        {
            get { return uxAksLicenseTerms.ExpirationDateSpecifyAtOrderTime; }
            set { uxAksLicenseTerms.ExpirationDateSpecifyAtOrderTime = value; }
        }

        /// <summary>
        /// Puts all three sections into view-only mode and disables OK. The cancel button keeps
        /// DialogResult.Cancel, so with its caller-supplied text it remains the way to close the
        /// dialog.
        /// </summary>
        public void ViewOnlyMode(bool inViewOnlyMode, string inCancelButtonText)
        {
            this.uxAksLicenseTerms.SetViewOnlyMode(inViewOnlyMode);
            this.uxAksLicenseConcurrency.SetViewOnlyMode(inViewOnlyMode);
            this.uxAksLicenseAccessibility.SetViewOnlyMode(inViewOnlyMode);

            this.uxOkButton.Enabled = !inViewOnlyMode;
            this.uxCancelButton.Text = inCancelButtonText;
        }

        /// <summary>
        /// Only the concurrency and terms controls get this switch; accessibility is left
        /// unchanged.
        /// </summary>
        public void LicenseSetMode(bool inSetModeOn)
        {
            this.uxAksLicenseConcurrency.LicenseSetMode(inSetModeOn);
            this.uxAksLicenseTerms.LicenseSetMode(inSetModeOn);
        }

        /// <summary>
        /// The bounds are set before the child mode changes. The keys panel is hidden and the form
        /// shrinks by that panel's height. Each call subtracts the height again, whether or not the
        /// panel was already hidden.
        /// </summary>
        public void SetSlOnlyMode(decimal inMaxSeats, decimal inMinSeats)
        {
            MaximumConcurrencyValue = inMaxSeats;
            MinimunConcurrencyValue = inMinSeats;

            this.uxAksLicenseAccessibility.SetSlOnlyMode();
            this.uxAksLicenseConcurrency.SetSlOnlyMode();
            this.uxKeysPanel.Hide();
            this.Height -= this.uxKeysPanel.Height;
        }

        /// <summary>
        /// Only accessibility changes mode here; concurrency keeps its current mode. HandleFullSize
        /// shows the keys panel again if an earlier software-only switch hid it.
        /// </summary>
        public void SetHlOnlyMode(decimal inMaxSeats, decimal inMinSeats)
        {
            MaximumConcurrencyValue = inMaxSeats;
            MinimunConcurrencyValue = inMinSeats;
            this.uxAksLicenseAccessibility.SetHlOnlyMode();
            this.HandleFullSize();
        }

        /// <summary>
        /// Both the accessibility and concurrency controls switch mode, then HandleFullSize
        /// restores the keys panel if needed.
        /// </summary>
        public void SetHlAndSlMode(decimal inMaxSeats, decimal inMinSeats)
        {
            MaximumConcurrencyValue = inMaxSeats;
            MinimunConcurrencyValue = inMinSeats;
            this.uxAksLicenseAccessibility.SetHlAndSlMode();
            this.uxAksLicenseConcurrency.SetHlAndSlMode();
            this.HandleFullSize();
        }

        /// <summary>
        /// Each terms-mode setter first calls UnSetFullFreeLicensingType, which undoes the lock
        /// that SetFullFreeLicensingType puts on concurrency and accessibility, and then switches
        /// the terms control.
        /// </summary>
        public void SetPerpetualMode(bool inViewOnlyMode)
        {
            UnSetFullFreeLicensingType(inViewOnlyMode);
            this.uxAksLicenseTerms.SetPerpetualMode();
        }

        public void SetExecutionsMode(bool inViewOnlyMode)
        {
            UnSetFullFreeLicensingType(inViewOnlyMode);
            this.uxAksLicenseTerms.SetExecutionsMode();
        }

        public void SetTimeMode(bool inViewOnlyMode)
        {
            UnSetFullFreeLicensingType(inViewOnlyMode);
            this.uxAksLicenseTerms.SetTimeMode();
        }

        public void SetExpirationAddMode(bool inViewOnlyMode)
        {
            UnSetFullFreeLicensingType(inViewOnlyMode);
            this.uxAksLicenseTerms.SetExpirationAddMode();
        }

        public void SetExpirationMode(bool inViewOnlyMode)
        {
            UnSetFullFreeLicensingType(inViewOnlyMode);
            this.uxAksLicenseTerms.SetExpirationMode();
        }

        /// <summary>
        /// Locks concurrency and accessibility as view-only but leaves OK enabled and the terms
        /// control under its own full-free mode.
        /// </summary>
        public void SetFullFreeLicensingType()
        {
            this.uxAksLicenseTerms.SetFullFreeLicensingType();
            this.uxAksLicenseConcurrency.SetViewOnlyMode(true);
            this.uxAksLicenseAccessibility.SetViewOnlyMode(true);
        }

        /// <summary>
        /// Uses the caller's flag rather than false, so a dialog opened read-only stays read-only
        /// when the license type changes.
        /// </summary>
        private void UnSetFullFreeLicensingType(bool inViewOnlyMode)
        {
            this.uxAksLicenseConcurrency.SetViewOnlyMode(inViewOnlyMode);
            this.uxAksLicenseAccessibility.SetViewOnlyMode(inViewOnlyMode);
        }

        /// <summary>
        /// Restores the keys panel only when the main panel is too short for the keys panel,
        /// concurrency and top panel together. For heights 80, 120 and 150, netto is 350. A main
        /// panel of 270 shows the keys panel and grows the form by 80. A main panel of 350 or more
        /// changes nothing, so a second call does not grow the form again.
        /// </summary>
        private void HandleFullSize()
        {
            int netto = this.uxKeysPanel.Height + this.uxAksLicenseConcurrency.Height + this.uxTopPanel.Height;

            if (this.uxMainPanel.Height < netto)
            {
                this.uxKeysPanel.Show();
                this.Height += this.uxKeysPanel.Height;
            }
        }

        /// <summary>
        /// Returns whatever item type the terms control reports for its current selection.
        /// </summary>
        public int GetSelectedItemType()
        {
            return this.uxAksLicenseTerms.GetSelectedItemType();
        }

        /// <summary>
        /// The count-type list lives in the concurrency control. This method and AddCountType,
        /// SelectCountType and GetSelectedCountType only forward to it.
        /// </summary>
        public void ClearAllCountTypes()
        {
            this.uxAksLicenseConcurrency.ClearAllCountTypes();
        }

        public void AddCountType(string inCountTypeName, int inCountType)
        {
            this.uxAksLicenseConcurrency.AddCountType(inCountTypeName, inCountType);
        }

        public void SelectCountType(int inItem)
        {
            this.uxAksLicenseConcurrency.SelectCountType(inItem);
        }

        public int GetSelectedCountType()
        {
            return this.uxAksLicenseConcurrency.GetSelectedCountType();
        }

        /// <summary>
        /// The license-type list lives in the terms control. Changing its selection raises the
        /// terms control's LicenseTypeChanged, which this form raises again.
        /// </summary>
        public void ClearAllLicenseTypes()
        {
            this.uxAksLicenseTerms.ClearAllLicenseTypes();
        }

        public void AddLicenseType(string inLicenseTypeName, int inLicenseType)
        {
            this.uxAksLicenseTerms.AddLicenseType(inLicenseTypeName, inLicenseType);
        }

        /// <summary>
        /// AllowDetaching is written after the selection, so the caller's flag is the last
        /// detaching setting applied by this call.
        /// </summary>
        public void SelectLicenseType(int inItem, string inItemText, bool inAllowDetaching)
        {
            this.uxAksLicenseTerms.SelectLicenseType(inItem, inItemText);
            AllowDetaching = inAllowDetaching;
        }

        /// <summary>
        /// When true, the help topic switches to the provisional topic, concurrency and the keys
        /// panel are hidden, and the form shrinks by both heights. When false, the topic and both
        /// sections are restored and the form grows by both heights. That happens on every call,
        /// including one that passes false when the form was never provisional, or two calls in a
        /// row with the same flag.
        /// </summary>
        public void SetProvisionalMode(bool inProvisionalMode, string inTermsText)
        {
            string terms = inTermsText;

            this.uxAksLicenseTerms.SetProvisionalMode(inProvisionalMode, terms);
            this.uxAksLicenseAccessibility.SetProvisionalMode(inProvisionalMode);

            if (inProvisionalMode)
            {
                this.uxAksHelpButton.TopicID =
                    Utilities.AksHelpTopicIDMapper.HelpTopicID.ProvisionalProductProperties;

                this.uxAksLicenseConcurrency.Visible = false;
                this.uxKeysPanel.Visible = false;
                this.Height -= this.uxAksLicenseConcurrency.Height + this.uxKeysPanel.Height;
            }
            else
            {
                this.uxAksHelpButton.TopicID =
                    Utilities.AksHelpTopicIDMapper.HelpTopicID.EditLicense;

                this.uxAksLicenseConcurrency.Visible = true;
                this.uxKeysPanel.Visible = true;
                this.Height += this.uxAksLicenseConcurrency.Height + this.uxKeysPanel.Height;
            }
        }

        /// <summary>
        /// Order mode goes to all three sections, unlike SetOrderFullFreeMode, which skips
        /// accessibility.
        /// </summary>
        public void SetOrderMode(bool inOrderMode)
        {
            this.uxAksLicenseAccessibility.SetOrderMode(inOrderMode);
            this.uxAksLicenseConcurrency.SetOrderMode(inOrderMode);
            this.uxAksLicenseTerms.SetOrderMode(inOrderMode);
        }

        public void SetOrderFullFreeMode(bool inOrderFullFreeMode)
        {
            this.uxAksLicenseTerms.SetOrderFullFreeMode(inOrderFullFreeMode);
            this.uxAksLicenseConcurrency.SetOrderFullFreeMode(inOrderFullFreeMode);
        }

        /// <summary>
        /// The null check skips raising when nothing has subscribed; the original sender and
        /// arguments are passed through unchanged.
        /// </summary>
        private void uxAksLicenseTerms_LicenseTypeChanged(object sender, EventArgs e)
        {
            if (_licenseTypeChangedEvent != null)
            {
                _licenseTypeChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Subscribers get the form as sender and can set Cancel to keep the dialog open, for
        /// example after a failed validation. DialogResult becomes OK only if no one cancelled and
        /// no subscriber already set DialogResult to Cancel, so a handler can still choose to close
        /// the dialog as cancelled.
        /// </summary>
        private void uxOkButton_Click(object sender, EventArgs e)
        {
            if (_okButtonClickEvent != null)
            {
                System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
                _okButtonClickEvent(this, args);

                if (args.Cancel == false && this.DialogResult != DialogResult.Cancel)
                {
                	this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Raises the accessibility change again to this form's subscribers, with the child control
        /// as sender.
        /// </summary>
        private void uxAksLicenseAccessibility_AccessibilityCheckedChanged(object sender, EventArgs e)
        {
            if (_accessibilityCheckedChangedEvent != null)
            {
                _accessibilityCheckedChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises the concurrency value change again, with the same pass-through of sender and
        /// arguments as the other forwarders.
        /// </summary>
        private void uxAksLicenseConcurrency_ConcurrencyChanged(object sender, EventArgs e)
        {
            if (_concurrencyChangedEvent != null)
            {
                _concurrencyChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises the change to the concurrency check box again, separately from value changes, so
        /// subscribers can tell the two apart.
        /// </summary>
        private void uxAksLicenseConcurrency_ConcurrencyCheckedChanged(object sender, EventArgs e)
        {
            if (_concurrencyCheckedChangedEvent != null)
            {
                _concurrencyCheckedChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Each enable method switches one key type's icon on the indicator bar; the seven methods
        /// differ only in the key type they pass.
        /// </summary>
        public void KeysIndicatorBarEnableNet(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIcon(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Net, inEnable);
        }

        public void KeysIndicatorBarEnableTime(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIcon(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Time, inEnable);
        }

        public void KeysIndicatorBarEnableNetTime(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIcon(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.NetTime, inEnable);
        }

        public void KeysIndicatorBarEnableMax(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIcon(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Max, inEnable);
        }

        public void KeysIndicatorBarEnableDrive(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIcon(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Drive, inEnable);
        }

        public void KeysIndicatorBarEnableExpressCard(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIcon(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.ExpressCard, inEnable);
        }

        public void KeysIndicatorBarEnablePro(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIcon(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Pro, inEnable);
        }

        /// <summary>
        /// Sets the tooltip text for one key type's icon; whether the tooltip appears depends on
        /// the matching KeysIndicatorBarEnableTooltip call.
        /// </summary>
        public void KeysIndicatorBarSetTooltipNet(string inTooltipText)
        {
            this.uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Net, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipTime(string inTooltipText)
        {
            this.uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Time, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipNetTime(string inTooltipText)
        {
            this.uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.NetTime, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipMax(string inTooltipText)
        {
            this.uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Max, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipDrive(string inTooltipText)
        {
            this.uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Drive, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipExpressCard(string inTooltipText)
        {
            this.uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.ExpressCard, inTooltipText);
        }

        public void KeysIndicatorBarSetTooltipPro(string inTooltipText)
        {
            this.uxAksHaspKeysIndicatorBar.SetKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Pro, inTooltipText);
        }

        /// <summary>
        /// Turns the tooltip on or off for one key type's icon, independently of whether the icon
        /// itself is enabled.
        /// </summary>
        public void KeysIndicatorBarEnableTooltipNet(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Net, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipTime(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Time, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipNetTime(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.NetTime, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipMax(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Max, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipDrive(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Drive, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipExpressCard(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.ExpressCard, inEnable);
        }

        public void KeysIndicatorBarEnableTooltipPro(bool inEnable)
        {
            this.uxAksHaspKeysIndicatorBar.EnableKeyIconTooltip(Aladdin.CustomControls.AksHaspKeysIndicatorBar.HaspKeyType.Pro, inEnable);
        }
    }
}
