/*
 * Wraps a memory-file selector, a hex/decimal address switch and a goto-address box around a
 * segment editor, and shows the editor that belongs to the selected file. Each item added to the
 * selector carries its own AksMemorySegmentsEditorControl. Choosing an item unhooks the editor on
 * display and removes it from the panel, then hooks and docks the chosen one, carrying over
 * spectator mode, the check box's hex state and the undo right. Editor events, the goto button and
 * the Enter key are raised again through this control's own events for the host screen. The public
 * segment and hex-editor methods act on the selected item's editor and do nothing, or return a
 * default, when no item is selected.
 */
using System;
using System.Windows.Forms;

using Aladdin.Utilities.AksUtils;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public partial class AksMemoryControl : UserControl
    {
        /// <summary>
        /// Chooses between product and order memory. The choice reaches an editor only when that
        /// editor is initialized, through SetMemoryViewType.
        /// </summary>
        public enum MemoryViewType
        {
            Product,
            Order
        }

        /// <summary>
        /// Starts in hex, so the constructor's first UpdateGotoAddressTextbox call installs the hex
        /// mask. IsHexModeActive and GetHexEditorHexModeActive both return this field.
        /// </summary>
        private bool _hexAddressModeActive = true;
        /// <summary>
        /// Backing delegates for the custom events below. Each stays null until a host subscribes,
        /// and every place that raises one checks for null first.
        /// </summary>
        private EventHandler _hexCheckEditValueChangedEvent;
        /// <summary>
        /// Product by default, and SetMemoryViewType also treats any value outside the enum as
        /// product.
        /// </summary>
        private MemoryViewType _memoryViewType = MemoryViewType.Product;
        private EventHandler _segmentEditorCreateSegmentButtonClickEvent;
        private EventHandler _segmentEditorDeleteSegmentButtonClickEvent;
        private EventHandler _segmentEditorEditSegmentButtonClickEvent;
        private EventHandler _segmentEditorGotoAddressButtonclickEvent;
        private EventHandler _segmentEditorListItemDblClickEvent;
        private EventHandler _segmentEditorLoadClicked;
        private EventHandler _segmentEditorSaveClicked;
        private EventHandler _segmentEditorUndoClicked;
        /// <summary>
        /// Kept so that each editor swapped in later gets the same spectator state, not only the
        /// editor on display when ActivateSpectatorMode was called.
        /// </summary>
        private bool _spectatorMode;

        /// <summary>
        /// The Yes/No captions are copied into each new editor when MemorySelectorAddItem creates
        /// it. Setting YesText or NoText afterwards does not reach editors that already exist.
        /// </summary>
        private string _noString = string.Empty;
        private string _yesString = string.Empty;
        //*****************************************
        // Control's constructor and propeties...
        //*****************************************
        public AksMemoryControl()
        {
            // InitializeComponent must run first, because UpdateGotoAddressTextbox and the button
            // image below use the goto box that the designer creates.
            InitializeComponent();
            // With the hex default and an empty box, this call converts no text and only installs
            // the hex input mask.
            UpdateGotoAddressTextbox();

            // The designer adds exactly one button to the goto box, and that button receives the
            // goto image.
            if (uxGotoAddressButtonEdit.Properties.Buttons[0] != null)
            {
                uxGotoAddressButtonEdit.Properties.Buttons[0].Image = 
                    PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Go);
            }
        }

        /// <summary>
        /// This property allows client to choose whether product or order memory is viewed
        /// </summary>
        public AksMemoryControl.MemoryViewType MemoryType
        {
            get { return _memoryViewType; }
            // The value is only stored. An editor already on display keeps its view until it is
            // swapped in again through the selector.
            set { _memoryViewType = value; }
        }

        /// <summary>
        /// Write-only, like NoText. The value is copied into editors that MemorySelectorAddItem
        /// creates afterwards.
        /// </summary>
        public string YesText
        {
            set { _yesString = value; }
        }

        public string NoText
        {
            set { _noString = value; }
        }

        /// <summary>
        /// This property allows client to reconfigure rights for Undo operations on memory editor segments
        /// </summary>
        public bool AllowUndo
        {
            // Applies only to the editor on display and does nothing before the first selection.
            // ReplaceMemorySegmentEditorInForm then copies the shown editor's undo right onto the
            // next editor it shows.
            set
            {
                if (uxMemorySegmentsEditor != null)
                {
                    uxMemorySegmentsEditor.AllowUndo = value;
                }
            }
        }

        /// <summary>
        /// This property allows client to reconfigure rights for Save/Load operations on memory editor segments
        /// </summary>
        public bool AllowSave
        {
            // Like AllowUndo, this reaches only the editor on display. Unlike AllowUndo, the value
            // is not carried over when another item is selected, so each newly shown editor keeps
            // its own save setting.
            set
            {
                if (uxMemorySegmentsEditor != null)
                {
                    uxMemorySegmentsEditor.AllowSave = value;
                }
            }
        }

        #region Events
        /// <summary>
        /// Raised from the check box handler after the editor and the goto box have been switched,
        /// with this control as the sender.
        /// </summary>
        public event EventHandler HexCheckEditValueChangedEvent
        {
            add { _hexCheckEditValueChangedEvent += value; }
            remove { _hexCheckEditValueChangedEvent -= value; }
        }

        /// <summary>
        /// Create, edit, delete, list double-click and goto events are raised again with this
        /// control as the sender in place of the segment editor.
        /// </summary>
        public event EventHandler SegmentEditorCreateSegmentButtonClick
        {
            add { _segmentEditorCreateSegmentButtonClickEvent += value; }
            remove { _segmentEditorCreateSegmentButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorEditSegmentButtonClick
        {
            add { _segmentEditorEditSegmentButtonClickEvent += value; }
            remove { _segmentEditorEditSegmentButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorDeleteSegmentButtonClick
        {
            add { _segmentEditorDeleteSegmentButtonClickEvent += value; }
            remove { _segmentEditorDeleteSegmentButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorGotoMemoryAddressButtonClick
        {
            add { _segmentEditorGotoAddressButtonclickEvent += value; }
            remove { _segmentEditorGotoAddressButtonclickEvent -= value; }
        }

        public event EventHandler SegmentEditorListItemDoubleClick
        {
            add { _segmentEditorListItemDblClickEvent += value; }
            remove { _segmentEditorListItemDblClickEvent -= value; }
        }

        /// <summary>
        /// Undo, save and load are raised again with the original sender, which is the segment
        /// editor rather than this control.
        /// </summary>
        public event EventHandler SegmentEditorUndoClicked
        {
            add { _segmentEditorUndoClicked += value; }
            remove { _segmentEditorUndoClicked -= value; }
        }

        public event EventHandler SegmentEditorSaveClicked
        {
            add { _segmentEditorSaveClicked += value; }
            remove { _segmentEditorSaveClicked -= value; }
        }

        public event EventHandler SegmentEditorLoadClicked
        {
            add { _segmentEditorLoadClicked += value; }
            remove { _segmentEditorLoadClicked -= value; }
        }
        #endregion

        public void GotoAddressButtonFocus()
        {
            uxGotoAddressButtonEdit.Focus();
        }

        /// <summary>
        /// Only unhooks the shown editor's events. The editor stays in the panel and in its
        /// selector item, and nothing happens if no editor has been shown.
        /// </summary>
        public void Uninitialize()
        {
            UninitializeMemorySegmentEditor(uxMemorySegmentsEditor);
        }

        /// <summary>
        /// Subscribes this control's forwarding handlers to one editor and pushes the product/order
        /// view into it. C# events accept the same handler twice, which would forward each click
        /// twice, so callers must unhook first, as ReplaceMemorySegmentEditorInForm does.
        /// </summary>
        private void InitializeMemorySegmentEditor(AksMemorySegmentsEditorControl inMemorySegmentEditorControl)
        {
            // Hook up event handlers...
            inMemorySegmentEditorControl.CreateSegmentButtonClick += uxMemorySegmentsEditor_CreateSegmentButtonClick;
            inMemorySegmentEditorControl.EditSelectedSegmentButtonClick += uxMemorySegmentsEditor_EditSelectedSegmentButtonClick;
            inMemorySegmentEditorControl.DeleteSegmentButtonClick += uxMemorySegmentsEditor_DeleteSegmentButtonClick;
            inMemorySegmentEditorControl.SegmentEditorListItemDblClick += uxMemorySegmentsEditor_SegmentEditorItemDblClick;
            inMemorySegmentEditorControl.AdvancedModeChanged += inMemorySegmentEditorControl_AdvancedModeChanged;
            inMemorySegmentEditorControl.MemorySegmentEditorUndoClicked += inMemorySegmentEditorControl_SegmentEditorUndoClicked;
            inMemorySegmentEditorControl.MemorySegmentEditorLoadClicked += inMemorySegmentEditorControl_SegmentEditorLoadClicked;
            inMemorySegmentEditorControl.MemorySegmentEditorSaveClicked += inMemorySegmentEditorControl_SegmentEditorSaveClicked;

            SetMemoryViewType(inMemorySegmentEditorControl);
            // SetAdvancedMode reads the editor of the selected item, not the parameter. When a
            // selection change starts the swap, both are the same instance.
            SetAdvancedMode();
        }

        /// <summary>
        /// Mirror of InitializeMemorySegmentEditor. Removing a handler that was never added has no
        /// effect, so this also serves as a guard before hooking. A null editor is ignored.
        /// </summary>
        private void UninitializeMemorySegmentEditor(AksMemorySegmentsEditorControl inMemorySegmentEditorControl)
        {
            if (inMemorySegmentEditorControl != null)
            {
                // Unhook event handlers...
                inMemorySegmentEditorControl.CreateSegmentButtonClick -= uxMemorySegmentsEditor_CreateSegmentButtonClick;
                inMemorySegmentEditorControl.EditSelectedSegmentButtonClick -= uxMemorySegmentsEditor_EditSelectedSegmentButtonClick;
                inMemorySegmentEditorControl.DeleteSegmentButtonClick -= uxMemorySegmentsEditor_DeleteSegmentButtonClick;
                inMemorySegmentEditorControl.SegmentEditorListItemDblClick -= uxMemorySegmentsEditor_SegmentEditorItemDblClick;
                inMemorySegmentEditorControl.AdvancedModeChanged -= inMemorySegmentEditorControl_AdvancedModeChanged;
                inMemorySegmentEditorControl.MemorySegmentEditorUndoClicked -= inMemorySegmentEditorControl_SegmentEditorUndoClicked;
                inMemorySegmentEditorControl.MemorySegmentEditorLoadClicked -= inMemorySegmentEditorControl_SegmentEditorLoadClicked;
                inMemorySegmentEditorControl.MemorySegmentEditorSaveClicked -= inMemorySegmentEditorControl_SegmentEditorSaveClicked;
            }
        }

        /// <summary>
        /// Maps the enum to the editor's flag: Product gives true and Order gives false.
        /// </summary>
        private void SetMemoryViewType(AksMemorySegmentsEditorControl inMemorySegmentEditorControl)
        {
            bool isProductView;

            switch (_memoryViewType) 
            { 
                case MemoryViewType.Product:
                    isProductView = true;
                    break;
                case MemoryViewType.Order:
                    isProductView = false;
                    break;
                // Any other value, such as one cast from an integer, falls back to the product
                // view.
                default:
                    isProductView = true;
                    break;
            }

            inMemorySegmentEditorControl.EnableProductMemoryView(isProductView);
        }


        /// <summary>
        /// Swaps the shown editor for the given one, or only removes the shown one when null is
        /// passed, as MemorySelectorClearAllItems does. The old editor is unhooked and taken out of
        /// the panel but not disposed. Its selector item still holds it, so selecting that item
        /// again brings back the same instance.
        /// </summary>
        private void ReplaceMemorySegmentEditorInForm(AksMemorySegmentsEditorControl inMemorySegmentEditorControl)
        {
            // Keep the allow undo setting...
            bool allowUndo = false;

            // The undo right is taken from the outgoing editor. When no editor was shown,
            // allowUndo stays false, so the first editor shown gets AllowUndo false.
            if (uxMemorySegmentsEditor != null)
            {
                UninitializeMemorySegmentEditor(uxMemorySegmentsEditor);

                // Keep the allow undo setting...
                allowUndo = uxMemorySegmentsEditor.AllowUndo;

                // If the editor is not among the panel's controls, neither the removal nor the
                // null reset happens. When a new editor is given, the field is overwritten below
                // anyway.
                int indexMemorySegmentEditor = uxMemoryEditorPanel.Controls.IndexOf(uxMemorySegmentsEditor);
                if (indexMemorySegmentEditor >= 0)
                {
                    try
                    {
                        uxMemoryEditorPanel.Controls.RemoveAt(indexMemorySegmentEditor);
                    }
                    catch (NullReferenceException)
                    {
                        // Mono throws once the editor is out of the panel when it still waits in the
                        // form's validation chain, where a Cancel (which does not validate) leaves it.
                    }
                    uxMemorySegmentsEditor = null;
                }
            }

            // Selecting an item again reuses its editor, which was hooked when last shown and
            // unhooked when replaced. The unhook below keeps it at exactly one subscription in
            // either case.
            if (inMemorySegmentEditorControl != null)
            {
                // Make sure the handlers are not hooked twice...
                UninitializeMemorySegmentEditor(inMemorySegmentEditorControl);

                // Restore the allow undo setting...
                inMemorySegmentEditorControl.AllowUndo = allowUndo;

                // Reset the spectator mode...
                inMemorySegmentEditorControl.ActivateSpectatorMode(_spectatorMode);

                // Initialize memory segment editor
                InitializeMemorySegmentEditor(inMemorySegmentEditorControl);

                // Docked to fill the editor panel. The hex setting that follows is read from the
                // check box itself, not from _hexAddressModeActive.
                inMemorySegmentEditorControl.Dock = DockStyle.Fill; 
                inMemorySegmentEditorControl.TabIndex = 1; 

                // Set selected editor is hex control...
                inMemorySegmentEditorControl.ActivateHexMode(uxHexadecimalDisplayCheckEdit.Checked);

                uxMemoryEditorPanel.Controls.Add(inMemorySegmentEditorControl);
                // The field is assigned only after the control is in the panel. AllowUndo,
                // AllowSave and the check box handler act on this field, while the public
                // forwarding methods act on the selected item.
                uxMemorySegmentsEditor = inMemorySegmentEditorControl;
                uxMemorySegmentsEditor.UpdateAllControls();
            }
        }

        /// <summary>
        /// Returns the same value as GetHexEditorHexModeActive. It follows the check box only
        /// through the code that assigns _hexAddressModeActive.
        /// </summary>
        public bool IsHexModeActive()
        {
            return _hexAddressModeActive;
        }

        /// <summary>
        /// Empties the selector and removes the shown editor from the panel. The editors owned by
        /// the removed items are disposed.
        /// </summary>
        public void MemorySelectorClearAllItems()
        {
            int itemCount = uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Count;
            object[] removedItems = new object[itemCount];
            for (int i = 0; i < itemCount; i++)
            {
                removedItems[i] = uxMemoryEditorSelectorComboBoxEdit.Properties.Items[i];
            }
            uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Clear();
            // With no selected item, the forwarding methods below find no editor and do nothing.
            uxMemoryEditorSelectorComboBoxEdit.SelectedItem = null;
            ReplaceMemorySegmentEditorInForm(null);
            foreach (object removedItem in removedItems)
            {
                MemoryEditorItemInfo removedInfo = removedItem as MemoryEditorItemInfo;
                if (removedInfo != null && removedInfo.MemorySegmentEditorControl != null)
                {
                    removedInfo.MemorySegmentEditorControl.Dispose();
                }
            }
        }

        /// <summary>
        /// Forwards the free-memory caption to the selected item's editor, and does nothing when no
        /// item is selected.
        /// </summary>
        public void SetForOrderMemory(string inIsFreeMemoryCaption)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.SetForOrderMemoryView(inIsFreeMemoryCaption);
            }

        }
        /// <summary>
        /// Creates a new editor for the new item and sets it up before it is ever shown: the Yes/No
        /// captions current at this moment, the memory file id taken from inItemType, and the
        /// provisional flag. The item is appended but not selected. The returned handle is the item
        /// object itself, which MemorySelectorSelectItem and MemorySelectorGetItemTag expect.
        /// </summary>
        public void MemorySelectorAddItem(out object outItemHandle, string inItemText, int inItemType, object inItemTag, bool isProvisional)
        {
            AksMemorySegmentsEditorControl memoryEditorItemSegmentControl = new AksMemorySegmentsEditorControl();
            memoryEditorItemSegmentControl.YesText = _yesString;
            memoryEditorItemSegmentControl.NoText = _noString;
            memoryEditorItemSegmentControl.MemoryFileId = inItemType;
            memoryEditorItemSegmentControl.SetForProvisionalProduct(isProvisional);

            // The item holds the text, type, its own editor and the caller's tag. The tag is what
            // the tag getters below return.
            MemoryEditorItemInfo itemInfo = new MemoryEditorItemInfo(inItemText, inItemType, memoryEditorItemSegmentControl, true, inItemTag);
            uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Add(itemInfo);

            outItemHandle = itemInfo;
        }

        /// <summary>
        /// Setting SelectedItem raises SelectedIndexChanged, which swaps the item's editor into the
        /// panel. A null handle or an empty selector leaves the selection unchanged.
        /// </summary>
        public void MemorySelectorSelectItem(object inItemHandle)
        {
            if (inItemHandle != null && uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Count > 0)
            {
                uxMemoryEditorSelectorComboBoxEdit.SelectedItem = inItemHandle;
            }
        }

        /// <summary>
        /// Returns the selected item only when it is a MemoryEditorItemInfo, and null otherwise.
        /// MemorySelectorGetSelectedItem, by contrast, returns the raw object.
        /// </summary>
        public object MemorySelectorGetSelectedItemHandle()
        {
            return GetSelectedItemInfo();
        }

        /// <summary>
        /// Null both when nothing is selected and when the selected object is not a
        /// MemoryEditorItemInfo.
        /// </summary>
        private MemoryEditorItemInfo GetSelectedItemInfo()
        {
            MemoryEditorItemInfo itemInfo = null;
            object itemSelected = uxMemoryEditorSelectorComboBoxEdit.SelectedItem;
            if (itemSelected != null)
            {
                // Extract the item info object...
                itemInfo = itemSelected as MemoryEditorItemInfo;
            }

            return itemInfo;
        }

        /// <summary>
        /// Returns the caller's tag from the selected item, or null when nothing is selected or the
        /// item is of another type.
        /// </summary>
        public object MemorySelectorGetSelectedItemTag()
        {
            object tag = null;

            object itemSelected = uxMemoryEditorSelectorComboBoxEdit.SelectedItem;
            if (itemSelected != null)
            {
                // Extract the item info object...
                MemoryEditorItemInfo itemInfo = itemSelected as MemoryEditorItemInfo;
                if (itemInfo != null)
                {
                    // Extract the tag
                    tag = itemInfo.Tag;
                }
            }

            return tag;
        }

        public object MemorySelectorGetSelectedItem()
        {
            object selectedItem = uxMemoryEditorSelectorComboBoxEdit.SelectedItem;
            return selectedItem;
        }

        /// <summary>
        /// Works on a handle from MemorySelectorAddItem. Any other object, including null, gives
        /// null.
        /// </summary>
        public object MemorySelectorGetItemTag(object inItemHandle)
        {
            object tag = null;

            MemoryEditorItemInfo itemInfo = inItemHandle as MemoryEditorItemInfo;
            if (itemInfo != null)
            {
                // Extract the tag
                tag = itemInfo.Tag;
            }

            return tag;
        }

        /// <summary>
        /// Returns the selector's own index, in the same order that the ByIndex methods below use.
        /// </summary>
        public int MemorySelectorGetSelectedItemIndex()
        {
            int itemIndex= uxMemoryEditorSelectorComboBoxEdit.SelectedIndex;
            return itemIndex;
        }

        public int MemorySelectorGetItemsCount()
        {
            return uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Count;
        }

        public object MemorySelectorGetItemTagByIndex(int inItemIndex)
        {
            object tag = null;

            // An index outside 0 to Count - 1 gives null instead of throwing. For example, with
            // three items, index 3 or -1 returns null.
            if (inItemIndex >= 0 && inItemIndex < uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Count)
            {
                object itemSelected = uxMemoryEditorSelectorComboBoxEdit.Properties.Items[inItemIndex];
                if (itemSelected != null)
                {
                    // Extract the item info object...
                    MemoryEditorItemInfo itemInfo = itemSelected as MemoryEditorItemInfo;
                    if (itemInfo != null)
                    {
                        // Extract the tag
                        tag = itemInfo.Tag;
                    }
                }
            }

            return tag;
        }

        /// <summary>
        /// Uses the same bounds check as MemorySelectorGetItemTagByIndex but returns the raw item.
        /// </summary>
        public object MemorySelectorGetItemByIndex(int inItemIndex)
        {
            object itemSelected = null;

            if (inItemIndex >= 0 && inItemIndex < uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Count)
            {
                itemSelected = uxMemoryEditorSelectorComboBoxEdit.Properties.Items[inItemIndex];
            }

            return itemSelected;
        }

        /// <summary>
        /// Sets the item's Enabled flag and leaves the selection and the shown editor unchanged.
        /// Out-of-range indexes and items that are not MemoryEditorItemInfo are ignored.
        /// </summary>
        public void MemorySelectorEnableItemByIndex(int inItemIndex, bool inEnable)
        {
            if (inItemIndex >= 0 && inItemIndex < uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Count)
            {
                object itemSelected = uxMemoryEditorSelectorComboBoxEdit.Properties.Items[inItemIndex];
                if (itemSelected != null)
                {
                    // Extract the item info object...
                    MemoryEditorItemInfo itemInfo = itemSelected as MemoryEditorItemInfo;
                    if (itemInfo != null)
                    {
                        // Set enable/disable...
                        itemInfo.Enabled = inEnable;
                    }
                }
            }
        }

        public void MemorySelectorSelectItemByIndex(int inItemIndex)
        {
            if (inItemIndex >= 0 && inItemIndex < uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Count)
            {
                // Changing SelectedIndex raises SelectedIndexChanged and so swaps in that item's
                // editor. An out-of-range index is ignored above.
                uxMemoryEditorSelectorComboBoxEdit.SelectedIndex = inItemIndex;
            }
        }

        //*************************************
        // Handles the Click event of memory segment editor control...
        //*************************************
        private void uxMemorySegmentsEditor_CreateSegmentButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorCreateSegmentButtonClickEvent != null)
            {
                _segmentEditorCreateSegmentButtonClickEvent(this, e);
            }
        }

        private void uxMemorySegmentsEditor_EditSelectedSegmentButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorEditSegmentButtonClickEvent != null)
            {
                _segmentEditorEditSegmentButtonClickEvent(this, e);
            }
        }

        private void uxMemorySegmentsEditor_DeleteSegmentButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorDeleteSegmentButtonClickEvent != null)
            {
                _segmentEditorDeleteSegmentButtonClickEvent(this, e);
            }
        }

        private void uxMemorySegmentsEditor_SegmentEditorItemDblClick(object sender, EventArgs e)
        {
            if (_segmentEditorListItemDblClickEvent != null)
            {
                _segmentEditorListItemDblClickEvent(this, e);
            }
        }

        /// <summary>
        /// The goto controls follow the advanced mode of whichever editor is selected.
        /// </summary>
        private void inMemorySegmentEditorControl_AdvancedModeChanged(object sender, EventArgs e)
        {
            SetAdvancedMode();
        }

        /// <summary>
        /// Enables the goto label and box exactly when the selected editor's AdvancedModeOn is
        /// true. With no selected item, both controls keep their previous enabled state.
        /// </summary>
        private void SetAdvancedMode()
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null && inMemorySegmentEditor is AksMemorySegmentsEditorControl)
            {
                uxGoToLable.Enabled = inMemorySegmentEditor.AdvancedModeOn;
                uxGotoAddressButtonEdit.Enabled = inMemorySegmentEditor.AdvancedModeOn;
            }
        }

        private void inMemorySegmentEditorControl_SegmentEditorUndoClicked(object sender, EventArgs e)
        {
            // Forward the Undo clicked event...
            if (_segmentEditorUndoClicked != null)
            {
                _segmentEditorUndoClicked(sender, e);
            }
        }

        private void inMemorySegmentEditorControl_SegmentEditorSaveClicked(object sender, EventArgs e)
        {
            // Forward the Save clicked event...
            if (_segmentEditorSaveClicked != null)
            {
                _segmentEditorSaveClicked(sender, e);
            }
        }

        private void inMemorySegmentEditorControl_SegmentEditorLoadClicked(object sender, EventArgs e)
        {
            // Forward the Load clicked event...
            if (_segmentEditorLoadClicked != null)
            {
                _segmentEditorLoadClicked(sender, e);
            }
        }

        /// <summary>
        /// Only here does a selection change swap editors. MemorySelectorSelectItem and
        /// MemorySelectorSelectItemByIndex reach this handler by setting the selection. A null
        /// selection, as after clearing, leaves the panel as it is.
        /// </summary>
        private void uxMemoryEditorSelectorComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                ReplaceMemorySegmentEditorInForm(inMemorySegmentEditor);
            }
        }

        /// <summary>
        /// Every public forwarding method finds its target through this method, so they act on the
        /// selected item's editor rather than on uxMemorySegmentsEditor.
        /// </summary>
        private AksMemorySegmentsEditorControl GetSelectedSegmentMemoryEditorControl()
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = null;
            MemoryEditorItemInfo itemInfo = GetSelectedItemInfo();
            if (itemInfo != null)
            {
                inMemorySegmentEditor = itemInfo.MemorySegmentEditorControl;
            }

            return inMemorySegmentEditor;
        }

        /// <summary>
        /// The stored mode, the editor and the goto box are updated only when a host has subscribed
        /// to HexCheckEditValueChangedEvent and an editor is shown. The host event is still raised
        /// when a subscriber exists but no editor is shown.
        /// </summary>
        private void uxHexadecimalDisplayCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_hexCheckEditValueChangedEvent != null)
            {
                if (uxMemorySegmentsEditor != null)
                {
                    _hexAddressModeActive = uxHexadecimalDisplayCheckEdit.Checked;
                    uxMemorySegmentsEditor.ActivateHexMode(_hexAddressModeActive);
                    UpdateGotoAddressTextbox();
                }

                _hexCheckEditValueChangedEvent(this, e);
            }
        }

        /// <summary>
        /// The segment methods from here on act on the selected item's editor and are skipped when
        /// nothing is selected.
        /// </summary>
        public void SegmentEditorDeleteAllSegments()
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.DeleteAllSegments();
            }
        }

        public void SegmentEditorBeginAddSegments()
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.BeginAddSegments();
            }
        }

        public void SegmentEditorEndAddSegments()
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.EndAddSegments();
            }
        }

        /// <summary>
        /// Every segment field is passed on unchanged, and this control does not check that from,
        /// to and length agree with each other.
        /// </summary>
        public void SegmentEditorAddSegment(string inID, System.Drawing.Color inColor, string inSegmentName, string inSegmentDescription, int inFrom, int inTo, int inLength, bool inIsFreeMemory, string inSegmentData, object inParam)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.AddSegment(inID, inColor, inSegmentName, inSegmentDescription, inFrom, inTo, inLength, inIsFreeMemory, inSegmentData, inParam);
            }
        }

        public void ActivateSpectatorMode(bool inActive)
        {
            // Stored before forwarding, so the state survives editor swaps and is applied later
            // even if no item is selected yet.
            _spectatorMode = inActive;
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.ActivateSpectatorMode(inActive);
            }
        }
        
        public object SegmentEditorGetSelectedSegmentItemTag()
        {
            // Null is returned when no item is selected.
            object selectedSegmentTag = null;

            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                selectedSegmentTag = inMemorySegmentEditor.GetSelectedSegmentTag();
            }

            return selectedSegmentTag;
        }
        
        public int SegmentEditorGetSelectedSegmentItemIndex()
        {
            // -1 is returned when no item is selected. Otherwise the editor's own index is
            // returned.
            int seletedSegmentIndex = -1;

            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                seletedSegmentIndex = inMemorySegmentEditor.GetSelectedSegmentIndex();
            }

            return seletedSegmentIndex;
        }
        
        public void SegmentEditorSetSelectedSegmentItemByIndex(int inIndex)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.SetSelectedSegmentByIndex(inIndex);
            }
        }

        public void SegmentEditorActivateMemoryFullMode(bool inActive)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.ActivateMemoryFullMode(inActive);
            }
        }

        //*************************************
        // Memory Segment Editor's  Hex editor controller functions...
        //*************************************
        public string SegmentHexEditorGetMemoryContent(int inOffset, int inLength)
        {
            // An empty string is the result when no item is selected.
            string hexEditorMemoryContent = string.Empty;

            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                hexEditorMemoryContent = inMemorySegmentEditor.HexEditorGetMemoryContent(inOffset, inLength);
            }

            return hexEditorMemoryContent;
        }

        public void SegmentHexEditorBeginAddSegments()
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.HexEditorBeginAddSegments();
            }
        }

        public void SegmentHexEditorEndAddSegments()
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.HexEditorEndAddSegments();
            }
        }

        public void SegmentHexEditorSetAddressSpaceLength(int inLength)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.SetHexEditorAddressSpaceLength(inLength);
            }
        }

        /// <summary>
        /// Takes the address as an int. The caller converts the goto box text, which it reads
        /// through SegmentEditorGetGotoAddress.
        /// </summary>
        public void SegmentHexEditorGotoAddress(int inAddress)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.HexEditorGotoAddress(inAddress);
            }
        }

        /// <summary>
        /// Returns the box text as typed, in the notation that IsHexModeActive reports, or an empty
        /// string.
        /// </summary>
        public string SegmentEditorGetGotoAddress()
        {
            return uxGotoAddressButtonEdit.Text;
        }

        /// <summary>
        /// When no item is selected the ref values are not touched, so the caller gets back the
        /// values it passed in.
        /// </summary>
        public void HexEditorGetMemorySelectionBlock(ref int refStartAddress, ref int refBlockLength)
        {
            AksMemorySegmentsEditorControl inMemorySegmentEditor = GetSelectedSegmentMemoryEditorControl();
            if (inMemorySegmentEditor != null)
            {
                inMemorySegmentEditor.HexEditorGetMemorySelectionBlock(ref refStartAddress, ref refBlockLength);
            }
        }

        /// <summary>
        /// Does nothing when the check box already matches. Setting Checked raises CheckedChanged,
        /// whose handler also updates the editor when a host is subscribed and an editor is shown.
        /// The field and the goto box are set here as well, so they change even when that handler
        /// skips its update.
        /// </summary>
        public void ActivateHexEditorHexMode(bool inActive)
        {
            if (uxHexadecimalDisplayCheckEdit.Checked != inActive)
            {
                uxHexadecimalDisplayCheckEdit.Checked = inActive;
                if (_hexAddressModeActive != inActive)
                {
                    _hexAddressModeActive = inActive;
                    UpdateGotoAddressTextbox();
                }
            }
        }

        /// <summary>
        /// Returns the same field as IsHexModeActive.
        /// </summary>
        public bool GetHexEditorHexModeActive()
        {
            return _hexAddressModeActive;
        }

        /// <summary>
        /// Rewrites the goto box text in the current notation and installs the matching regex mask.
        /// Going to hex, the text is read as decimal and written as hex, so 255 becomes FF. Going
        /// to decimal, the text is read as hex, so FF becomes 255. An empty box stays empty. The
        /// hex mask allows up to four hex digits (FFFF), and the decimal mask up to four digits
        /// (9999).
        /// </summary>
        private void UpdateGotoAddressTextbox()
        {
            string text = uxGotoAddressButtonEdit.Text;
            if (_hexAddressModeActive)
            {
                // Update the mask first, so the new text is taken in the new notation...
                uxGotoAddressButtonEdit.Properties.Mask.EditMask = @"\0x[0-9a-fA-F]{1,4}";
                uxGotoAddressButtonEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                uxGotoAddressButtonEdit.Properties.Mask.PlaceHolder = '0';
                uxGotoAddressButtonEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                // convert from decimal to hex text
                if (text != string.Empty)
                {
                    int gotoAddress = AksConvert.ToInt32(text, 0);
                    // The "X" format gives uppercase hex digits without leading zeros.
                    uxGotoAddressButtonEdit.Text = gotoAddress.ToString("X");
                }
            }
            else
            {
                // Update the mask first, so the new text is taken in the new notation...
                uxGotoAddressButtonEdit.Properties.Mask.EditMask = "[0-9]{1,4}";
                uxGotoAddressButtonEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                uxGotoAddressButtonEdit.Properties.Mask.PlaceHolder = '0';
                uxGotoAddressButtonEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                // convert to decimal text
                if (text != string.Empty)
                {
                    int gotoAddress = AksConvert.HexToInt32(text, 0);
                    // The value read as hex is written back in plain decimal digits.
                    uxGotoAddressButtonEdit.Text = gotoAddress.ToString();
                }
            }
        }

        /// <summary>
        /// A click on the box's button raises the goto event, with the ButtonPressedEventArgs
        /// passed as e.
        /// </summary>
        private void uxGotoAddressButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (_segmentEditorGotoAddressButtonclickEvent != null)
            {
                _segmentEditorGotoAddressButtonclickEvent(this, e);
            }
        }

        private void uxGotoAddressButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the box raises the same goto event as the button, with the KeyEventArgs
            // passed as e.
            if (e.KeyCode == Keys.Enter)
            {
                if (_segmentEditorGotoAddressButtonclickEvent != null)
                {
                    // The key is marked handled only when a host is subscribed. Without a
                    // subscriber, Enter is processed as usual.
                    e.Handled = true;
                    _segmentEditorGotoAddressButtonclickEvent(this, e);
                }
            }
        }
    }
}
