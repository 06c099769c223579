/*
 * Hosts a toolbar docked on the right edge of a DevExpress group box, with four large buttons, and
 * passes their clicks on to outside subscribers through custom events. The constructor builds the
 * bar and its items in InitializeComponent, then gives each button its icon. The owner first
 * stores caption, hint and description strings for three modes of the define button, then calls
 * SetModificationAndCancelationMode to pick which set the button shows. Enabled state is driven
 * from outside through the Enable properties, and UpdateButtons resets all four buttons to
 * disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    /// <summary>
    /// Group control whose only content is the bar manager's dock controls. All button state lives
    /// on the bar items themselves, except the mode texts, which are stored in fields until they
    /// are applied.
    /// </summary>
    public class AksFeatureEditorBarGroup : GroupControl
    {
        #region Additional parameters
        /// <summary>
        /// Windows designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with the components container and bound to this control through its Form
        /// property, so its lifetime follows components in Dispose.
        /// </summary>
        private DevExpress.XtraBars.BarManager uxBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar uxBar;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemDefine;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemLeave;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCancel;
        /// <summary>
        /// Backing delegates for the custom events below. Each stays null until a handler
        /// subscribes, which is why every click handler checks for null before invoking.
        /// </summary>
        private EventHandler _leaveFeatureClickedEvent = null;
        private EventHandler _cancelFeatureClickedEvent = null;
        private EventHandler _editLicenseButtonClickEvent = null;
        private EventHandler _newLicenseButtonClickEvent = null;
        /// <summary>
        /// Raises NewLicenseButtonClick when clicked, not an event named after overwriting.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemOverwrite;
        /// <summary>
        /// Text sets for the define button's modify, define and view modes. They start empty, so
        /// applying a mode before its setters run gives the button an empty caption, hint and
        /// description.
        /// </summary>
        private string _modify = string.Empty;
        private string _modifyHint = string.Empty;
        private string _modifyDescription = string.Empty;
        private string _define = string.Empty;
        private string _defineHint = string.Empty;
        private string _defineDescription = string.Empty;
        private string _view = string.Empty;
        private string _viewHint = string.Empty;
        private string _viewDescription = string.Empty;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public AksFeatureEditorBarGroup()
        {
            // InitializeComponent must run first, because InitializeActionButtons dereferences
            // button fields that only exist after it.
            InitializeComponent();

            // Initialize toolbar buttons.
            InitializeActionButtons();
        }

        /// <summary>
        /// Gets a value indicating whether leave button is enabled.
        /// </summary>
        public bool EnableLeaveButton
        {
            // Pass-through to the bar item with no state of its own, so the value also reflects
            // changes made by UpdateButtons.
            get
            {
                return barLargeButtonItemLeave.Enabled;
            }
            set
            {
                barLargeButtonItemLeave.Enabled = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether overwrite button is enabled.
        /// </summary>
        public bool EnableOverwriteButton
        {
            get
            {
                return barLargeButtonItemOverwrite.Enabled;
            }
            set
            {
                barLargeButtonItemOverwrite.Enabled = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether cancel button is enabled.
        /// </summary>
        public bool EnableCancelButton
        {
            get
            {
                return barLargeButtonItemCancel.Enabled;
            }
            set
            {
                barLargeButtonItemCancel.Enabled = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether define button is enabled.
        /// </summary>
        public bool EnableDefineButton
        {
            get
            {
                return barLargeButtonItemDefine.Enabled;
            }
            set
            {
                barLargeButtonItemDefine.Enabled = value;
            }
        }

        /// <summary>
        /// Write-only setter that only stores the text. The button does not change until
        /// SetModificationAndCancelationMode is called with inSet true and inViewOnly false.
        /// </summary>
        public string ModifyButtonText
        {
            set{_modify = value;}
        }
        public string ModifyButtonHint
        {
            set { _modifyHint = value; }
        }
        public string ModifyButtonDescription
        {
            set { _modifyDescription = value; }
        }

        /// <summary>
        /// Stored only. It is applied when SetModificationAndCancelationMode runs with both flags
        /// false.
        /// </summary>
        public string DefineButtonText
        {
            set { _define = value; }
        }
        public string DefineButtonHint
        {
            set { _defineHint = value; }
        }
        public string DefineButtonDescription
        {
            set { _defineDescription = value; }
        }


        /// <summary>
        /// Stored only. It is applied whenever SetModificationAndCancelationMode runs with
        /// inViewOnly true, whatever inSet is.
        /// </summary>
        public string ViewButtonText
        {
            set { _view = value; }
        }
        public string ViewButtonHint
        {
            set { _viewHint = value; }
        }
        public string ViewButtonDescription
        {
            set { _viewDescription = value; }
        }
  
        /// <summary>
        /// Leave feature clicked event.
        /// </summary>
        public event EventHandler LeaveFeatureClicked
        {
            add
            {
                _leaveFeatureClickedEvent += value;
            }
            remove
            {
                _leaveFeatureClickedEvent -= value;
            }
        }

        /// <summary>
        /// Cancel feature clicked event.
        /// </summary>
        public event EventHandler CancelFeatureClicked
        {
            add
            {
                _cancelFeatureClickedEvent += value;
            }
            remove
            {
                _cancelFeatureClickedEvent -= value;
            }
        }

        /// <summary>
        /// Edit license button event.
        /// </summary>
        public event EventHandler EditLicenseButtonClick
        {
            add
            {
                _editLicenseButtonClickEvent += value;
            }
            remove
            {
                _editLicenseButtonClickEvent -= value;
            }
        }

        /// <summary>
        /// Overwrite button event.
        /// </summary>
        public event EventHandler NewLicenseButtonClick
        {
            add
            {
                _newLicenseButtonClickEvent += value;
            }
            remove
            {
                _newLicenseButtonClickEvent -= value;
            }
        }

        /// <summary>
        /// Sets modification and canceling mode.
        /// </summary>
        /// <param name="inSet">If true - another text to modify.</param>
        public void SetModificationAndCancelationMode(bool inSet, bool inViewOnly)
        {
            // View-only wins over inSet. For example, (true, true) shows the view texts, (true,
            // false) the modify texts and (false, false) the define texts. Only the texts change;
            // the icon and enabled state stay as they were.
            if (inViewOnly)
            {
                barLargeButtonItemDefine.Caption = _view;
                barLargeButtonItemDefine.Hint = _viewHint;
                barLargeButtonItemDefine.Description = _viewDescription;
            }
            else 
            {
                // inSet only matters when the button is not in view-only mode.
                if (inSet)
                {
                    barLargeButtonItemDefine.Caption = _modify;
                    barLargeButtonItemDefine.Hint = _modifyHint;
                    barLargeButtonItemDefine.Description = _modifyDescription;
                }
                else
                {
                    barLargeButtonItemDefine.Caption = _define;
                    barLargeButtonItemDefine.Hint = _defineHint;
                    barLargeButtonItemDefine.Description = _defineDescription;
                }
            }
        }

        /// <summary>
        /// Updates buttons hide.
        /// </summary>
        public void UpdateButtons()
        {
            // Make all buttons inactive by default.
            barLargeButtonItemDefine.Enabled = false;
            // Disables every button and enables none. Callers must re-enable the ones they need
            // through the Enable properties afterwards.
            barLargeButtonItemLeave.Enabled = false;
            barLargeButtonItemCancel.Enabled = false;
            barLargeButtonItemOverwrite.Enabled = false;
        }

        /// <summary>
        /// Initializes application action buttons.
        /// </summary>
        void InitializeActionButtons()
        {
            // Icons are set once here. The define button keeps the modify icon in all three text
            // modes, because the mode switch never touches Glyph.
            barLargeButtonItemLeave.Glyph = 
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.AsIsLicense);
            barLargeButtonItemOverwrite.Glyph =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.OverwriteLicense);
            barLargeButtonItemCancel.Glyph =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.CancelLicense);
            barLargeButtonItemDefine.Glyph =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.ModifyLicense);
        }

        #region Events
        /// <summary>
        /// The event occurs when 'Edit license' button is clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void barLargeButtonItemDefine_ItemClick(object sender, EventArgs e)
        {
            // Unlike the other three handlers, this one also checks that the button is enabled
            // before raising EditLicenseButtonClick. A click that arrives while the button is
            // disabled is therefore dropped.
            if (_editLicenseButtonClickEvent != null && 
                barLargeButtonItemDefine.Enabled)
            {
                _editLicenseButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// The event occurs when 'Save license' button is clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void barLargeButtonItemLeave_ItemClick(object sender, EventArgs e)
        {
            // Forwards the original sender and arguments unchanged, so subscribers see the bar's
            // own click data and not this control as the sender.
            if (_leaveFeatureClickedEvent != null)
            {
                _leaveFeatureClickedEvent(sender, e);
            }
        }

        /// <summary>
        /// The event occurs when 'Cancel' button is clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void barLargeButtonItemCancel_ItemClick(object sender, EventArgs e)
        {
            // Raises CancelFeatureClicked only when at least one handler is attached. Otherwise
            // the click has no effect.
            if (_cancelFeatureClickedEvent != null)
            {
                _cancelFeatureClickedEvent(sender, e);
            }
        }

        /// <summary>
        /// Overwritten.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void barLargeButtonItemOverwrite_ItemClick(object sender, System.EventArgs e)
        {
            // The overwrite button maps to NewLicenseButtonClick, and its click is forwarded
            // without checking the enabled state.
            if (_newLicenseButtonClickEvent != null)
            {
                _newLicenseButtonClickEvent(sender, e);
            }
        }
        #endregion

        #region Component Designer generated code
        #region Disposing
        // Dispose resources
        protected override void Dispose(bool disposing)
        {
            // Managed components, including the bar manager held in components, are released only
            // on an explicit Dispose and not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always reached, so the base group control releases its own resources on both dispose
            // paths.
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksFeatureEditorBarGroup));
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.uxBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.uxBar = new DevExpress.XtraBars.Bar();
            this.barLargeButtonItemDefine = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemLeave = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemOverwrite = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // uxBarManager
            // 
            this.uxBarManager.AllowCustomization = false;
            this.uxBarManager.AllowMoveBarOnToolbar = false;
            this.uxBarManager.AllowQuickCustomization = false;
            this.uxBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.uxBar});
            this.uxBarManager.DockControls.Add(this.barDockControlTop);
            this.uxBarManager.DockControls.Add(this.barDockControlBottom);
            this.uxBarManager.DockControls.Add(this.barDockControlLeft);
            this.uxBarManager.DockControls.Add(this.barDockControlRight);
            this.uxBarManager.Form = this;
            this.uxBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLargeButtonItemDefine,
            this.barLargeButtonItemLeave,
            this.barLargeButtonItemOverwrite,
            this.barLargeButtonItemCancel});
            this.uxBarManager.MaxItemId = 20;
            // 
            // uxBar
            // 
            this.uxBar.BarName = "LicenseBar";
            this.uxBar.DockCol = 0;
            this.uxBar.DockRow = 0;
            this.uxBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
            this.uxBar.FloatLocation = new System.Drawing.Point(584, 278);
            this.uxBar.FloatSize = new System.Drawing.Size(46, 24);
            this.uxBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemDefine, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemLeave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemOverwrite, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemCancel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.uxBar.OptionsBar.AllowQuickCustomization = false;
            this.uxBar.OptionsBar.DisableClose = true;
            this.uxBar.OptionsBar.DisableCustomization = true;
            this.uxBar.OptionsBar.DrawDragBorder = false;
            this.uxBar.OptionsBar.RotateWhenVertical = false;
            this.uxBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.uxBar, "uxBar");
            // 
            // barLargeButtonItemDefine
            // 
            resources.ApplyResources(this.barLargeButtonItemDefine, "barLargeButtonItemDefine");
            this.barLargeButtonItemDefine.Id = 11;
            this.barLargeButtonItemDefine.Name = "barLargeButtonItemDefine";
            this.barLargeButtonItemDefine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemDefine_ItemClick);
            // 
            // barLargeButtonItemLeave
            // 
            resources.ApplyResources(this.barLargeButtonItemLeave, "barLargeButtonItemLeave");
            this.barLargeButtonItemLeave.Id = 12;
            this.barLargeButtonItemLeave.Name = "barLargeButtonItemLeave";
            this.barLargeButtonItemLeave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemLeave_ItemClick);
            // 
            // barLargeButtonItemOverwrite
            // 
            resources.ApplyResources(this.barLargeButtonItemOverwrite, "barLargeButtonItemOverwrite");
            this.barLargeButtonItemOverwrite.Id = 19;
            this.barLargeButtonItemOverwrite.Name = "barLargeButtonItemOverwrite";
            this.barLargeButtonItemOverwrite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemOverwrite_ItemClick);
            // 
            // barLargeButtonItemCancel
            // 
            resources.ApplyResources(this.barLargeButtonItemCancel, "barLargeButtonItemCancel");
            this.barLargeButtonItemCancel.Id = 15;
            this.barLargeButtonItemCancel.Name = "barLargeButtonItemCancel";
            this.barLargeButtonItemCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemCancel_ItemClick);
            // 
            // AksFeatureEditorBarGroup
            // 
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            ((System.ComponentModel.ISupportInitialize)(this.uxBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
