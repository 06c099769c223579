using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Edits the free memory of an order's products in one AksMemoryControl: the memory selector, the
    /// segment list and the hex editor are the control's; this form passes the manager's calls on to it
    /// and raises the control's events as its own while InitializeEvents is in force.
    /// </summary>
    public class AksEditOrderMemoryForm : AksForm
    {
        private CancelEventHandler _okButtonClickEvent;
        private EventHandler _segmentEditorGotoAddressButtonClickEvent;
        private EventHandler _segmentEditorListItemDblClickEvent;
        private EventHandler _hexadecimalCheckEditValueChangedEvent;
        private EventHandler _segmentEditorUndoClicked;
        private EventHandler _segmentEditorSaveClicked;
        private EventHandler _segmentEditorLoadClicked;

        private System.ComponentModel.IContainer components = null;
        private AksMemoryControl uxMemoryControl;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.SimpleButton uxOkButton;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;

        public AksEditOrderMemoryForm()
        {
            InitializeComponent();
            Text = AksToolbox.GetString(HaspSrmStringID.MEMORIES_Title_Edit_Memory);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Events

        public event CancelEventHandler OkButtonClick
        {
            add { _okButtonClickEvent += value; }
            remove { _okButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorGotoMemoryAddressButtonClick
        {
            add { _segmentEditorGotoAddressButtonClickEvent += value; }
            remove { _segmentEditorGotoAddressButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorListItemDoubleClick
        {
            add { _segmentEditorListItemDblClickEvent += value; }
            remove { _segmentEditorListItemDblClickEvent -= value; }
        }

        public event EventHandler HexadecimalCheckEditValueChangedEvent
        {
            add { _hexadecimalCheckEditValueChangedEvent += value; }
            remove { _hexadecimalCheckEditValueChangedEvent -= value; }
        }

        public event EventHandler OrderSegmentEditorUndoClicked
        {
            add { _segmentEditorUndoClicked += value; }
            remove { _segmentEditorUndoClicked -= value; }
        }

        public event EventHandler OrderSegmentEditorSaveClicked
        {
            add { _segmentEditorSaveClicked += value; }
            remove { _segmentEditorSaveClicked -= value; }
        }

        public event EventHandler OrderSegmentEditorLoadClicked
        {
            add { _segmentEditorLoadClicked += value; }
            remove { _segmentEditorLoadClicked -= value; }
        }

        #endregion Events

        #region Properties

        public string YesText
        {
            set { uxMemoryControl.YesText = value; }
        }

        public string NoText
        {
            set { uxMemoryControl.NoText = value; }
        }

        public bool AllowUndo
        {
            set { uxMemoryControl.AllowUndo = value; }
        }

        public bool AllowSave
        {
            set { uxMemoryControl.AllowSave = value; }
        }

        #endregion Properties

        /// <summary>Hooks the memory control's events; UninitializeEvents undoes it.</summary>
        public void InitializeEvents()
        {
            UnhookMemoryControl();
            uxMemoryControl.HexCheckEditValueChangedEvent += uxMemoryControl_HexCheckEditValueChangedEvent;
            uxMemoryControl.SegmentEditorGotoMemoryAddressButtonClick += uxMemoryControl_SegmentEditorGotoMemoryAddressButtonClick;
            uxMemoryControl.SegmentEditorListItemDoubleClick += uxMemoryControl_SegmentEditorListItemDoubleClick;
            uxMemoryControl.SegmentEditorUndoClicked += uxMemoryControl_SegmentEditorUndoClicked;
            uxMemoryControl.SegmentEditorSaveClicked += uxMemoryControl_SegmentEditorSaveClicked;
            uxMemoryControl.SegmentEditorLoadClicked += uxMemoryControl_SegmentEditorLoadClicked;
        }

        public void UninitializeEvents()
        {
            UnhookMemoryControl();
            uxMemoryControl.Uninitialize();
        }

        private void UnhookMemoryControl()
        {
            uxMemoryControl.HexCheckEditValueChangedEvent -= uxMemoryControl_HexCheckEditValueChangedEvent;
            uxMemoryControl.SegmentEditorGotoMemoryAddressButtonClick -= uxMemoryControl_SegmentEditorGotoMemoryAddressButtonClick;
            uxMemoryControl.SegmentEditorListItemDoubleClick -= uxMemoryControl_SegmentEditorListItemDoubleClick;
            uxMemoryControl.SegmentEditorUndoClicked -= uxMemoryControl_SegmentEditorUndoClicked;
            uxMemoryControl.SegmentEditorSaveClicked -= uxMemoryControl_SegmentEditorSaveClicked;
            uxMemoryControl.SegmentEditorLoadClicked -= uxMemoryControl_SegmentEditorLoadClicked;
        }

        /// <summary>In spectator mode the memory is shown but cannot be changed.</summary>
        public void SetSpectatorMode(bool inActive)
        {
            uxMemoryControl.ActivateSpectatorMode(inActive);
            uxOkButton.Enabled = !inActive;
        }

        public void SetForOrderMemory(string inIsFreeMemoryCaption)
        {
            uxMemoryControl.SetForOrderMemory(inIsFreeMemoryCaption);
        }

        public void GotoAddressButtonFocus()
        {
            uxMemoryControl.GotoAddressButtonFocus();
        }

        public bool GetHexEditorHexModeActive()
        {
            return uxMemoryControl.GetHexEditorHexModeActive();
        }

        #region Memory selector

        public void MemorySelectorClearAllItems()
        {
            uxMemoryControl.MemorySelectorClearAllItems();
        }

        public void MemorySelectorAddItem(out object outItemHandle, string inItemText, int inItemType, object inItemTag, bool isProvisional)
        {
            uxMemoryControl.MemorySelectorAddItem(out outItemHandle, inItemText, inItemType, inItemTag, isProvisional);
        }

        public void MemorySelectorSelectItem(object inItemHandle)
        {
            uxMemoryControl.MemorySelectorSelectItem(inItemHandle);
        }

        public void MemorySelectorSelectItemByIndex(int inItemIndex)
        {
            uxMemoryControl.MemorySelectorSelectItemByIndex(inItemIndex);
        }

        public int MemorySelectorGetItemsCount()
        {
            return uxMemoryControl.MemorySelectorGetItemsCount();
        }

        public int MemorySelectorGetSelectedItemIndex()
        {
            return uxMemoryControl.MemorySelectorGetSelectedItemIndex();
        }

        public object MemorySelectorGetSelectedItemHandle()
        {
            return uxMemoryControl.MemorySelectorGetSelectedItemHandle();
        }

        public object MemorySelectorGetSelectedItemTag()
        {
            return uxMemoryControl.MemorySelectorGetSelectedItemTag();
        }

        #endregion

        #region Segment editor

        public void SegmentEditorDeleteAllSegments()
        {
            uxMemoryControl.SegmentEditorDeleteAllSegments();
        }

        public void SegmentEditorBeginAddSegments()
        {
            uxMemoryControl.SegmentEditorBeginAddSegments();
        }

        public void SegmentEditorEndAddSegments()
        {
            uxMemoryControl.SegmentEditorEndAddSegments();
        }

        public void SegmentEditorAddSegment
            (int inID, Color inColor, string inSegmentName, string inSegmentDescription, int inFrom, int inTo
             , int inLength, bool inIsFreeMemory, string inSegmentData, object inParam)
        {
            uxMemoryControl.SegmentEditorAddSegment(inID.ToString(CultureInfo.InvariantCulture), inColor, inSegmentName, inSegmentDescription, inFrom, inTo, inLength,
                                                    inIsFreeMemory, inSegmentData, inParam);
        }

        public int SegmentEditorGetSelectedSegmentItemIndex()
        {
            return uxMemoryControl.SegmentEditorGetSelectedSegmentItemIndex();
        }

        public object SegmentEditorGetSelectedSegmentItemTag()
        {
            return uxMemoryControl.SegmentEditorGetSelectedSegmentItemTag();
        }

        public void SegmentEditorSetSelectedSegmentItemByIndex(int inIndex)
        {
            uxMemoryControl.SegmentEditorSetSelectedSegmentItemByIndex(inIndex);
        }

        public void SegmentEditorActivateMemoryFullMode(bool inActive)
        {
            uxMemoryControl.SegmentEditorActivateMemoryFullMode(inActive);
        }

        public string SegmentEditorGetGotoAddress()
        {
            return uxMemoryControl.SegmentEditorGetGotoAddress();
        }

        #endregion

        #region Segment hex editor

        public void SegmentHexEditorBeginAddSegments()
        {
            uxMemoryControl.SegmentHexEditorBeginAddSegments();
        }

        public void SegmentHexEditorEndAddSegments()
        {
            uxMemoryControl.SegmentHexEditorEndAddSegments();
        }

        public void SegmentHexEditorSetAddressSpaceLength(int inLength)
        {
            uxMemoryControl.SegmentHexEditorSetAddressSpaceLength(inLength);
        }

        public void SegmentHexEditorGotoAddress(int inAddress)
        {
            uxMemoryControl.SegmentHexEditorGotoAddress(inAddress);
        }

        public string SegmentHexEditorGetMemoryContent(int inOffset, int inLength)
        {
            return uxMemoryControl.SegmentHexEditorGetMemoryContent(inOffset, inLength);
        }

        #endregion

        #region EventHandlers

        private void uxOkButton_Click(object sender, EventArgs e)
        {
            CancelEventArgs cancelEventArgs = new CancelEventArgs();
            if (_okButtonClickEvent != null)
            {
                _okButtonClickEvent(this, cancelEventArgs);
            }
            if (!cancelEventArgs.Cancel)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void uxMemoryControl_HexCheckEditValueChangedEvent(object sender, EventArgs e)
        {
            if (_hexadecimalCheckEditValueChangedEvent != null)
            {
                _hexadecimalCheckEditValueChangedEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorGotoMemoryAddressButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorGotoAddressButtonClickEvent != null)
            {
                _segmentEditorGotoAddressButtonClickEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorListItemDoubleClick(object sender, EventArgs e)
        {
            if (_segmentEditorListItemDblClickEvent != null)
            {
                _segmentEditorListItemDblClickEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorUndoClicked(object sender, EventArgs e)
        {
            if (_segmentEditorUndoClicked != null)
            {
                _segmentEditorUndoClicked(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorSaveClicked(object sender, EventArgs e)
        {
            if (_segmentEditorSaveClicked != null)
            {
                _segmentEditorSaveClicked(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorLoadClicked(object sender, EventArgs e)
        {
            if (_segmentEditorLoadClicked != null)
            {
                _segmentEditorLoadClicked(this, e);
            }
        }

        #endregion EventHandlers

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxMemoryControl = new Aladdin.HaspSrm.FactorySrm.Controls.AksMemoryControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMemoryControl
            // 
            this.uxMemoryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxMemoryControl.MemoryType = Aladdin.HaspSrm.FactorySrm.Controls.AksMemoryControl.MemoryViewType.Order;
            this.uxMemoryControl.Name = "uxMemoryControl";
            this.uxMemoryControl.TabIndex = 0;
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxBottomPanel.Name = "uxBottomPanel";
            this.uxBottomPanel.Size = new System.Drawing.Size(720, 40);
            this.uxBottomPanel.TabIndex = 1;
            // 
            // uxAksHelpButton
            // 
            this.uxAksHelpButton.Location = new System.Drawing.Point(8, 8);
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.Size = new System.Drawing.Size(90, 24);
            this.uxAksHelpButton.TabIndex = 2;
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.MemoryData;
            // 
            // uxOkButton
            // 
            this.uxOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxOkButton.Location = new System.Drawing.Point(544, 8);
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Size = new System.Drawing.Size(80, 24);
            this.uxOkButton.TabIndex = 0;
            this.uxOkButton.Text = "OK";
            this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Location = new System.Drawing.Point(632, 8);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(80, 24);
            this.uxCancelButton.TabIndex = 1;
            this.uxCancelButton.Text = "Cancel";
            // 
            // AksEditOrderMemoryForm
            // 
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(720, 520);
            this.Controls.Add(this.uxMemoryControl);
            this.Controls.Add(this.uxBottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "AksEditOrderMemoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Order Memory";
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
