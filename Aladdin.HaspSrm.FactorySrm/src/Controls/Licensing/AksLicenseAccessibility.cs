/*
 * Provides a licensing panel with three check boxes (network, remote desktops, virtual machines).
 * Their CheckedChanged events all funnel into one AccessibilityCheckedChanged event. The mode
 * setters (HL only, SL only, HL and SL, provisional, order, view-only) update state fields, some
 * declared in AksLicenseBase, and then call UpdateAllControls. UpdateAllControls recomputes the
 * control's enabled state and which boxes are visible from those fields. Callers read and write
 * the checks through the boolean properties.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class AksLicenseAccessibility : AksLicenseBase
    {
        private IContainer components;
        /// <summary>
        /// Backing delegate for AccessibilityCheckedChanged. Null while there are no subscribers.
        /// </summary>
        private EventHandler _accessibilityCheckedChangedEvent;
        /// <summary>
        /// True by default, so the virtual-machine box is visible until SetHlOnlyMode is called.
        /// </summary>
        private bool _exportVirtualMachinesVisible = true;
        private GroupControl uxAccessibilityGroupControl;
        private CheckEdit uxExportNetworkCheckEdit;
        private CheckEdit uxExportRemoteDesktopsCheckEdit;
        private CheckEdit uxExportVirtualMachinesCheckEdit;

        /// <summary>
        /// Uses explicit add/remove accessors so the delegate stays in a private field, which
        /// FireAccessibilityCheckedChangedEvent then invokes.
        /// </summary>
        public event EventHandler AccessibilityCheckedChanged
        {
            add
            {
                this._accessibilityCheckedChangedEvent = (EventHandler) Delegate.Combine(this._accessibilityCheckedChangedEvent, value);
            }
            remove
            {
                this._accessibilityCheckedChangedEvent = (EventHandler) Delegate.Remove(this._accessibilityCheckedChangedEvent, value);
            }
        }

        public AksLicenseAccessibility()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FireAccessibilityCheckedChangedEvent(object sender, EventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (this._accessibilityCheckedChangedEvent != null)
            {
                this._accessibilityCheckedChangedEvent(sender, e);
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AksLicenseAccessibility));
            this.uxAccessibilityGroupControl = new GroupControl();
            this.uxExportVirtualMachinesCheckEdit = new CheckEdit();
            this.uxExportNetworkCheckEdit = new CheckEdit();
            this.uxExportRemoteDesktopsCheckEdit = new CheckEdit();
            this.uxMainPanel.BeginInit();
            this.uxMainPanel.SuspendLayout();
            this.uxAccessibilityGroupControl.BeginInit();
            this.uxAccessibilityGroupControl.SuspendLayout();
            this.uxExportVirtualMachinesCheckEdit.Properties.BeginInit();
            this.uxExportNetworkCheckEdit.Properties.BeginInit();
            this.uxExportRemoteDesktopsCheckEdit.Properties.BeginInit();
            base.SuspendLayout();
            this.uxMainPanel.Controls.Add(this.uxAccessibilityGroupControl);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            resources.ApplyResources(this.uxAccessibilityGroupControl, "uxAccessibilityGroupControl");
            this.uxAccessibilityGroupControl.Controls.Add(this.uxExportVirtualMachinesCheckEdit);
            this.uxAccessibilityGroupControl.Controls.Add(this.uxExportNetworkCheckEdit);
            this.uxAccessibilityGroupControl.Controls.Add(this.uxExportRemoteDesktopsCheckEdit);
            this.uxAccessibilityGroupControl.Name = "uxAccessibilityGroupControl";
            resources.ApplyResources(this.uxExportVirtualMachinesCheckEdit, "uxExportVirtualMachinesCheckEdit");
            this.uxExportVirtualMachinesCheckEdit.Name = "uxExportVirtualMachinesCheckEdit";
            this.uxExportVirtualMachinesCheckEdit.Properties.Caption = resources.GetString("uxExportVirtualMachinesCheckEdit.Properties.Caption");
            this.uxExportVirtualMachinesCheckEdit.CheckedChanged += new EventHandler(this.uxExportVirtualMachinesCheckEdit_CheckedChanged);
            resources.ApplyResources(this.uxExportNetworkCheckEdit, "uxExportNetworkCheckEdit");
            this.uxExportNetworkCheckEdit.Name = "uxExportNetworkCheckEdit";
            this.uxExportNetworkCheckEdit.Properties.Caption = resources.GetString("uxExportNetworkCheckEdit.Properties.Caption");
            this.uxExportNetworkCheckEdit.CheckedChanged += new EventHandler(this.uxExportNetworkCheckEdit_CheckedChanged);
            resources.ApplyResources(this.uxExportRemoteDesktopsCheckEdit, "uxExportRemoteDesktopsCheckEdit");
            this.uxExportRemoteDesktopsCheckEdit.Name = "uxExportRemoteDesktopsCheckEdit";
            this.uxExportRemoteDesktopsCheckEdit.Properties.Caption = resources.GetString("uxExportRemoteDesktopsCheckEdit.Properties.Caption");
            this.uxExportRemoteDesktopsCheckEdit.CheckedChanged += new EventHandler(this.uxExportRemoteDesktopsCheckEdit_CheckedChanged);
            base.Name = "AksLicenseAccessibility";
            resources.ApplyResources(this, "$this");
            this.uxMainPanel.EndInit();
            this.uxMainPanel.ResumeLayout(false);
            this.uxAccessibilityGroupControl.EndInit();
            this.uxAccessibilityGroupControl.ResumeLayout(false);
            this.uxExportVirtualMachinesCheckEdit.Properties.EndInit();
            this.uxExportNetworkCheckEdit.Properties.EndInit();
            this.uxExportRemoteDesktopsCheckEdit.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Uses the SL-specific virtual-machine caption and shows the box, unlike SetSlOnlyMode,
        /// which uses the plain caption.
        /// </summary>
        public void SetHlAndSlMode()
        {
            this.uxExportVirtualMachinesCheckEdit.Text = AksToolbox.GetString(HaspSrmStringID.LICENSE_Virtual_Machine_SL);
            this._exportVirtualMachinesVisible = true;
            this.UpdateAllControls();
        }

        /// <summary>
        /// Hides the virtual-machine box unless the panel is provisional. It leaves the box's
        /// caption unchanged.
        /// </summary>
        public void SetHlOnlyMode()
        {
            this._exportVirtualMachinesVisible = false;
            this.UpdateAllControls();
        }

        public override void SetOrderMode(bool inOrderMode)
        {
            base.SetOrderMode(inOrderMode);
            this.UpdateAllControls();
        }

        /// <summary>
        /// _isProvisional is declared in the base class. Here it swaps which boxes are visible, as
        /// worked out in UpdateAllControls.
        /// </summary>
        public void SetProvisionalMode(bool inIsProvisional)
        {
            this._isProvisional = inIsProvisional;
            this.UpdateAllControls();
        }

        public void SetSlOnlyMode()
        {
            this.uxExportVirtualMachinesCheckEdit.Text = AksToolbox.GetString(HaspSrmStringID.LICENSE_Virtual_Machine);
            this._exportVirtualMachinesVisible = true;
            this.UpdateAllControls();
        }

        public override void SetViewOnlyMode(bool inViewOnlyMode)
        {
            base.SetViewOnlyMode(inViewOnlyMode);
            this.UpdateAllControls();
        }

        private void UpdateAllControls()
        {
            // Disabling the whole control greys out all three boxes in order or view-only mode,
            // whatever NetworkEnable says.
            base.Enabled = !this._orderMode && !this._viewOnlyMode;
            // The virtual-machine box is visible if the mode allows it or the panel is
            // provisional. Example: HL-only and provisional shows it; HL-only and not provisional
            // hides it.
            this.uxExportVirtualMachinesCheckEdit.Visible = this._exportVirtualMachinesVisible || this._isProvisional;
            // The network box is hidden in provisional mode, independent of the HL/SL mode.
            this.uxExportNetworkCheckEdit.Visible = !this._isProvisional;
        }

        private void uxExportNetworkCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The original sender is passed on, so a subscriber can tell which box changed.
            this.FireAccessibilityCheckedChangedEvent(sender, e);
        }

        private void uxExportRemoteDesktopsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.FireAccessibilityCheckedChangedEvent(sender, e);
        }

        private void uxExportVirtualMachinesCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.FireAccessibilityCheckedChangedEvent(sender, e);
        }

        public bool NetworkChecked
        {
            get
            {
                return this.uxExportNetworkCheckEdit.Checked;
            }
            set
            {
                this.uxExportNetworkCheckEdit.Checked = value;
            }
        }

        /// <summary>
        /// Toggles only the network box. UpdateAllControls does not reset it, but a disabled parent
        /// control still overrides it.
        /// </summary>
        public bool NetworkEnable
        {
            get
            {
                return this.uxExportNetworkCheckEdit.Enabled;
            }
            set
            {
                this.uxExportNetworkCheckEdit.Enabled = value;
            }
        }

        public bool RemoteDesktopsChecked
        {
            get
            {
                return this.uxExportRemoteDesktopsCheckEdit.Checked;
            }
            set
            {
                this.uxExportRemoteDesktopsCheckEdit.Checked = value;
            }
        }

        public bool VirtualMachineChecked
        {
            get
            {
                return this.uxExportVirtualMachinesCheckEdit.Checked;
            }
            set
            {
                this.uxExportVirtualMachinesCheckEdit.Checked = value;
            }
        }
    }
}
