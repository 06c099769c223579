/*
 * A user control for editing a product's license terms. The left side shows either a license-type
 * selector or a read-only text, and the right side shows a count editor (executions or days) or an
 * expiration-date editor. Each Set...Mode method records which right-side editor to show in two
 * private flags and then calls UpdateAllControls. UpdateAllControls applies those flags and
 * decides between selector and text from _viewOnlyMode, _setMode, _orderMode and _isProvisional.
 * Properties pass values straight to the child editors, and selector changes are raised again as
 * LicenseTypeChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
	public class PrilerenLicenseTerms : AksLicenseBase
	{

        /// <summary>
        /// Handlers are kept in _licenseTypeChangedEvent and invoked from the selector's
        /// SelectedIndexChanged handler, with the selector as sender.
        /// </summary>
        public event EventHandler LicenseTypeChanged
        {
            add
            {
                _licenseTypeChangedEvent += value;
            }
            remove
            {
                _licenseTypeChangedEvent -= value;
            }
        }


	    /// <summary>
	    /// Write-only; the value goes straight to the date editor and is not kept here.
	    /// </summary>
	    public DateTime MinYearValue
	    {
	        set
	        {
	            uxPrilerenLicenseTypeDate.MinYearValue = value;
	        }
	    }

        public string TextLicenseType
        {
            set
            {
                uxPrilerenLicenseTypeText.Text = value;
            }
        }

        public decimal ExecutionsValue
        {
            get { return uxPrilerenLicenseTypeCount.Value; }

            set
            {
                uxPrilerenLicenseTypeCount.Value = value;
            }
        }

        /// <summary>
        /// The value is masked by view-only mode only when it is assigned: setting true while
        /// _viewOnlyMode is set gives false. UpdateAllControls never reapplies it, so a later
        /// SetViewOnlyMode leaves the editor's enabled state as it was.
        /// </summary>
        public bool ValueEnabled
        {
            set
            {
                uxPrilerenLicenseTypeCount.ValueEnabled = value && !_viewOnlyMode;
            }
        }

        public bool ExecutionsSpecifyAtOrderTime
        {
            get { return uxPrilerenLicenseTypeCount.SpecifyAtOrderTime; }

            set
            {
                uxPrilerenLicenseTypeCount.SpecifyAtOrderTime = value;
            }
        }

        public DateTime ExpirationDate
        {
            get { return uxPrilerenLicenseTypeDate.ExpirationDate; }

            set
            {
                uxPrilerenLicenseTypeDate.ExpirationDate = value;
            }
        }

        /// <summary>
        /// Same masking rule as ValueEnabled, applied to the date editor.
        /// </summary>
        public bool ExpirationValueEnabled
        {
            set
            {
                uxPrilerenLicenseTypeDate.ExpirationValueEnabled = value && !_viewOnlyMode;
            }
        }

        public bool ExpirationDateSpecifyAtOrderTime
        {
            get { return uxPrilerenLicenseTypeDate.SpecifyAtOrderTime; }

            set
            {
                uxPrilerenLicenseTypeDate.SpecifyAtOrderTime = value;
            }
        }

		public PrilerenLicenseTerms()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Always shows the count editor and hides the date editor. A provisional license counts
        /// executions and a non-provisional one counts days. Setting _isProvisional also makes
        /// UpdateAllControls show the text instead of the selector.
        /// </summary>
        public void SetProvisionalMode(bool inProvisionalMode, string inLicenseTypeText)
        {
            _isProvisional = inProvisionalMode;
            uxPrilerenLicenseTypeCount.SetProvisionalMode(_isProvisional);
            _prilerenLicenseTypeCountVisible = true;
            _prilerenLicenseTypeDateVisible = false;
            uxPrilerenLicenseTypeCount.SetValueType(inProvisionalMode ? CountLicenseType.EXECUTIONS : CountLicenseType.DAYS);
            TextLicenseType = inLicenseTypeText;
            UpdateAllControls();
        }

        /// <summary>
        /// The child editor is updated first and UpdateAllControls runs last, so selector
        /// visibility reflects whatever state the base call leaves behind.
        /// </summary>
        public override void LicenseSetMode(bool inSetMode)
        {
            uxPrilerenLicenseTypeCount.LicenseSetMode(inSetMode);
            base.LicenseSetMode(inSetMode);
            UpdateAllControls();
        }

        public override void SetViewOnlyMode(bool inViewOnlyMode)
        {
            base.SetViewOnlyMode(inViewOnlyMode);
            UpdateAllControls();
        }

        public void ClearAllLicenseTypes()
        {
            uxPrilerenLicenseTypeSelector.ClearAllItems();
        }

        public void AddLicenseType(string inLicenseTypeName, int inLicenseType)
        {
            uxPrilerenLicenseTypeSelector.AddItem(inLicenseTypeName, inLicenseType);
        }

        /// <summary>
        /// Selects by item and overwrites the text label, so both left-side views agree whichever
        /// one is visible.
        /// </summary>
        public void SelectLicenseType(int inItem, string inItemText)
        {
            uxPrilerenLicenseTypeSelector.SelectItem(inItem);
            uxPrilerenLicenseTypeText.Text = inItemText;
        }

        /// <summary>
        /// Only forwards the event, so subscribers see the selector as sender and can query
        /// GetSelectedItemType.
        /// </summary>
        void uxPrilerenLicenseTypeSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_licenseTypeChangedEvent != null)
            {
                _licenseTypeChangedEvent.Invoke(sender, e);
            }
        }

        public int GetSelectedItemType()
        {
            return uxPrilerenLicenseTypeSelector.GetSelectedItemType();
        }

        /// <summary>
        /// Perpetual mode hides both right-side editors, like SetFullFreeLicensingType; the count
        /// editor's value type is left unchanged.
        /// </summary>
        public void SetPerpetualMode()
        {
            _prilerenLicenseTypeCountVisible = false;
            _prilerenLicenseTypeDateVisible = false;
            UpdateAllControls();
        }

        public void SetExecutionsMode()
        {
            uxPrilerenLicenseTypeCount.SetValueType(CountLicenseType.EXECUTIONS);
            _prilerenLicenseTypeCountVisible = true;
            _prilerenLicenseTypeDateVisible = false;
            UpdateAllControls();
        }

        /// <summary>
        /// The count editor is shown only if _setMode is true at call time. LicenseSetMode does not
        /// recompute the flags, so call this again after changing set mode.
        /// </summary>
        public void SetTimeMode()
        {
            uxPrilerenLicenseTypeCount.SetValueType(CountLicenseType.DAYS);
            _prilerenLicenseTypeCountVisible = _setMode;
            _prilerenLicenseTypeDateVisible = false;
            UpdateAllControls();
        }

        public void SetExpirationAddMode()
        {
            uxPrilerenLicenseTypeCount.SetValueType(CountLicenseType.DAYS);
            _prilerenLicenseTypeCountVisible = true;
            _prilerenLicenseTypeDateVisible = false;
            UpdateAllControls();
        }

        /// <summary>
        /// Leaves the count editor's value type untouched; only visibility changes.
        /// </summary>
        public void SetExpirationMode()
        {
            _prilerenLicenseTypeCountVisible = false;
            _prilerenLicenseTypeDateVisible = true;
            UpdateAllControls();
        }

        public void SetFullFreeLicensingType()
        {
            _prilerenLicenseTypeCountVisible = false;
            _prilerenLicenseTypeDateVisible = false;
            UpdateAllControls();
        }
	    
        /// <summary>
        /// Both child editors get the mode before the base call, and visibility is recomputed
        /// afterwards.
        /// </summary>
        public override void SetOrderMode(bool inOrderMode)
        {
            uxPrilerenLicenseTypeCount.SetOrderMode(inOrderMode);
            uxPrilerenLicenseTypeDate.SetOrderMode(inOrderMode);
            base.SetOrderMode(inOrderMode);
            UpdateAllControls();
        }
        
        public override void SetOrderFullFreeMode(bool inOrderFullFreeMode)
        {
            uxPrilerenLicenseTypeCount.SetOrderFullFreeMode(inOrderFullFreeMode);
            uxPrilerenLicenseTypeDate.SetOrderFullFreeMode(inOrderFullFreeMode);
            base.SetOrderFullFreeMode(inOrderFullFreeMode);
            UpdateAllControls();
        }

        /// <summary>
        /// The selector shows only when editing is possible: not view-only, in set mode, not order
        /// mode and not provisional. For example, set mode plus order mode shows the text. Exactly
        /// one left-side control is visible, while both right-side editors may be hidden.
        /// </summary>
        void UpdateAllControls()
        {
            uxPrilerenLicenseTypeSelector.Visible = (!_viewOnlyMode && _setMode && !_orderMode && !_isProvisional);
            uxPrilerenLicenseTypeText.Visible = (!uxPrilerenLicenseTypeSelector.Visible);
            uxPrilerenLicenseTypeCount.Visible = _prilerenLicenseTypeCountVisible;
            uxPrilerenLicenseTypeDate.Visible = _prilerenLicenseTypeDateVisible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel layout. The count defaults to 1 with SpecifyAtOrderTime off, and the
        /// selector's change event is wired to the forwarding handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenLicenseTerms));
            this.uxLicensingTermsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxRightPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPrilerenLicenseTypeCount = new AksLicenseTypeCount();
            this.uxPrilerenLicenseTypeDate = new PrilerenLicenseTypeDate();
            this.uxLeftPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPrilerenLicenseTypeSelector = new PrilerenLicenseTypeSelector();
            this.uxPrilerenLicenseTypeText = new AksLicenseTypeText();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLicensingTermsGroupControl)).BeginInit();
            this.uxLicensingTermsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRightPanel)).BeginInit();
            this.uxRightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Controls.Add(this.uxLicensingTermsGroupControl);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            // 
            // uxLicensingTermsGroupControl
            // 
            resources.ApplyResources(this.uxLicensingTermsGroupControl, "uxLicensingTermsGroupControl");
            this.uxLicensingTermsGroupControl.Controls.Add(this.uxRightPanel);
            this.uxLicensingTermsGroupControl.Controls.Add(this.uxLeftPanel);
            this.uxLicensingTermsGroupControl.Name = "uxLicensingTermsGroupControl";
            // 
            // uxRightPanel
            // 
            this.uxRightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxRightPanel.Controls.Add(this.uxPrilerenLicenseTypeCount);
            this.uxRightPanel.Controls.Add(this.uxPrilerenLicenseTypeDate);
            resources.ApplyResources(this.uxRightPanel, "uxRightPanel");
            this.uxRightPanel.Name = "uxRightPanel";
            // 
            // uxPrilerenLicenseTypeCount
            // 
            resources.ApplyResources(this.uxPrilerenLicenseTypeCount, "uxPrilerenLicenseTypeCount");
            this.uxPrilerenLicenseTypeCount.Name = "uxPrilerenLicenseTypeCount";
            this.uxPrilerenLicenseTypeCount.SpecifyAtOrderTime = false;
            this.uxPrilerenLicenseTypeCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // uxPrilerenLicenseTypeDate
            // 
            resources.ApplyResources(this.uxPrilerenLicenseTypeDate, "uxPrilerenLicenseTypeDate");
            this.uxPrilerenLicenseTypeDate.ExpirationDate = new System.DateTime(2009, 6, 15, 13, 55, 11, 696);
            this.uxPrilerenLicenseTypeDate.Name = "uxPrilerenLicenseTypeDate";
            this.uxPrilerenLicenseTypeDate.SpecifyAtOrderTime = false;
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxLeftPanel.Controls.Add(this.uxPrilerenLicenseTypeSelector);
            this.uxLeftPanel.Controls.Add(this.uxPrilerenLicenseTypeText);
            resources.ApplyResources(this.uxLeftPanel, "uxLeftPanel");
            this.uxLeftPanel.Name = "uxLeftPanel";
            // 
            // uxPrilerenLicenseTypeSelector
            // 
            resources.ApplyResources(this.uxPrilerenLicenseTypeSelector, "uxPrilerenLicenseTypeSelector");
            this.uxPrilerenLicenseTypeSelector.Name = "uxPrilerenLicenseTypeSelector";
            this.uxPrilerenLicenseTypeSelector.SelectedIndexChanged += new System.EventHandler(this.uxPrilerenLicenseTypeSelector_SelectedIndexChanged);
            // 
            // uxPrilerenLicenseTypeText
            // 
            resources.ApplyResources(this.uxPrilerenLicenseTypeText, "uxPrilerenLicenseTypeText");
            this.uxPrilerenLicenseTypeText.Name = "uxPrilerenLicenseTypeText";
            // 
            // PrilerenLicenseTerms
            // 
            this.Name = "PrilerenLicenseTerms";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLicensingTermsGroupControl)).EndInit();
            this.uxLicensingTermsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxRightPanel)).EndInit();
            this.uxRightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private EventHandler _licenseTypeChangedEvent;
        /// <summary>
        /// Read only by UpdateAllControls. The count flag starts true and the date flag false,
        /// matching execution or day counting as the initial state.
        /// </summary>
        bool _prilerenLicenseTypeCountVisible = true;
        bool _prilerenLicenseTypeDateVisible;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl uxLicensingTermsGroupControl;
        private DevExpress.XtraEditors.PanelControl uxRightPanel;
        private DevExpress.XtraEditors.PanelControl uxLeftPanel;
        private PrilerenLicenseTypeSelector uxPrilerenLicenseTypeSelector;
        private AksLicenseTypeText uxPrilerenLicenseTypeText;
        private AksLicenseTypeCount uxPrilerenLicenseTypeCount;
        private PrilerenLicenseTypeDate uxPrilerenLicenseTypeDate;
	}
}
