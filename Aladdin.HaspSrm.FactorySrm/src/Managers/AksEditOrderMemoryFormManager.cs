/*
 * Drives a modal dialog that edits the memory contents of an order's products. It builds a segment
 * list per memory type, fills the dialog's selector and hex editor from it, and turns the edited
 * bytes of free segments into new database segment objects. Callers run InitEditOrderMemoryForm,
 * then ShowEditOrderMemoryForm, which wires the form's events only while the dialog is open, then
 * GetSegmentsToAdd. Editor contents come from product data, overlaid first by the order's stored
 * free segments and then by segments kept at the last OK, which survive between runs. Loaded files
 * are checked, backed up for undo and redrawn, and saves write all memories.
 */
namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    using Aladdin.HaspSrm;
    using Aladdin.HaspSrm.FactorySrm.Forms;
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using FactoryDB = Aladdin.VendorCenter.FactoryDB;
    using Aladdin.Utilities.AksUtils;
    using Aladdin.Utilities.Settings;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    internal class AksEditOrderMemoryFormManager : AksFormManager
    {
        private const bool ADDRESS_EDITING_HEX_MODE_ACTIVE = true;
        /// <summary>
        /// Working state with one entry per memory type of the template product, each holding its
        /// segments' layout and current contents; the selector items carry these same objects as
        /// their tags.
        /// </summary>
        private List<ProductMemoryInfo> _productMemoryInfos = new List<ProductMemoryInfo>();
        /// <summary>
        /// Undo store parallel to the working list: for each memory type it holds copies of the
        /// free segments taken just before a file load.
        /// </summary>
        private List<ProductMemoryInfo> _productMemoryInfosBackup = new List<ProductMemoryInfo>();
        /// <summary>
        /// Chooses how the goto-address text is parsed; it follows the form's hexadecimal check box
        /// and starts in hex mode.
        /// </summary>
        private bool _addressHexModeActive = true;
        /// <summary>
        /// Order whose stored free segments overlay the contents when the editors are first filled;
        /// when it is null that step is skipped.
        /// </summary>
        private FactoryDB.IOrder _iOrder;
        /// <summary>
        /// Passed to every selector item the dialog creates.
        /// </summary>
        private bool _provisional;
        private bool _spectatorMode;
        /// <summary>
        /// Free segments with the bytes captured at the last OK or editor fill. The list outlives
        /// each dialog run and is filtered by product on each InitEditOrderMemoryForm. It overlays
        /// contents when the editors are first filled, and GetSegmentsToAdd turns it into database
        /// objects.
        /// </summary>
        private List<MemorySegmentInfo> _memorySegmentsToAdd = new List<MemorySegmentInfo>();

        /// <summary>
        /// The dialog is created once here, and every later method reaches it by casting
        /// _managedForm back to its form type.
        /// </summary>
        public AksEditOrderMemoryFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksEditOrderMemoryForm())
        {
            _appContext = inApplicationContext;
        }

        /// <summary>
        /// Drops the segments kept from earlier OK clicks, so the next editor fill and
        /// GetSegmentsToAdd start without them.
        /// </summary>
        public void ResetSegmentsLists()
        {
            _memorySegmentsToAdd = new List<MemorySegmentInfo>();
        }

        /// <summary>
        /// Events are attached right before the modal dialog opens and detached after it closes, so
        /// the handlers run only while it is open. The result is None if the managed form is not of
        /// the expected type.
        /// </summary>
        public DialogResult ShowEditOrderMemoryForm(Form inParentForm)
        {
            DialogResult retVal = DialogResult.None;

            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                InitEditOrderMemoryFormEvents();
                retVal = orderMemoryForm.ShowDialog(inParentForm);
                UnInitializeMemoryEditorForm();
            }
            return retVal;
        }

        /// <summary>
        /// Only free segments become objects. Each gets a fresh segment object from the database
        /// layer, takes the kept segment ID, memory ID, offset, size and edited bytes, and has
        /// OrderMemorySegmentID set to 0. An empty kept list gives an empty result.
        /// </summary>
        public List<FactoryDB.IMemorySegment> GetSegmentsToAdd()
        {
            List<FactoryDB.IMemorySegment> outMemorySegments = new List<FactoryDB.IMemorySegment>();
            foreach (MemorySegmentInfo memorySegment in _memorySegmentsToAdd)
            {
                FactoryDB.IMemorySegment segment = _appContext.ContextInfo.HaspSrmDB.HaspGetNewMemorySegment(memorySegment.ID);

                if (memorySegment.IsFreeMemory)
                {
                    segment.MemoryID = memorySegment.MemoryID;
                    segment.SegmentID = memorySegment.ID;
                    segment.OrderMemorySegmentID = 0;
                    segment.MemoryOffset = memorySegment.FromAddress;
                    segment.MemorySize = memorySegment.Length;
                    segment.MemoryData = memorySegment.MemoryContent;

                    outMemorySegments.Add(segment);
                }
            }
            return outMemorySegments;
        }

        /// <summary>
        /// Rebuilds the working and backup lists from scratch, stores the order flags, and builds
        /// the editor only from products marked InOrder. The filled editor's free segments are then
        /// kept, so a save without the dialog keeps the order's stored contents. A null product list
        /// gives an empty product set.
        /// </summary>
        public void InitEditOrderMemoryForm(List<ProductInfo> inOrderProducts, bool inProvisional, bool inSpectatorMode, FactoryDB.IOrder inIorder)
        {
            _productMemoryInfos = new List<ProductMemoryInfo>();
            _productMemoryInfosBackup = new List<ProductMemoryInfo>();
            _iOrder = inIorder;
            _provisional = inProvisional;
            _spectatorMode = inSpectatorMode;

            List<FactoryDB.IProduct> orderProducts = new List<FactoryDB.IProduct>();

            if (inOrderProducts != null)
            {
                for (int i = 0; i < inOrderProducts.Count; i++)
                {
                    if (inOrderProducts[i].InOrder)
                    {
                        orderProducts.Add(inOrderProducts[i].Product);
                    }
                }
            }

            // Runs before the editor is filled because filling overlays kept contents by segment
            // ID; this way contents kept for products that left the order are dropped first.
            RemoveSegmentsOfRemovedProducts(inOrderProducts);

            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;

            if (orderMemoryForm != null)
            {
                InitializeMemoryEditorForm(orderProducts);
                LoadSegmentsDataFromForm();
            }
        }

        private void InitEditOrderMemoryFormEvents()
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                // Form events are initialized before the handlers are attached;
                // UnInitializeMemoryEditorForm detaches the same handlers and then uninitializes
                // them.
                orderMemoryForm.InitializeEvents();
                orderMemoryForm.OkButtonClick += new System.ComponentModel.CancelEventHandler(FormOkButtonClick);
                orderMemoryForm.SegmentEditorGotoMemoryAddressButtonClick += new EventHandler(Form_SegmentEditorGotoMemoryAddressButtonClick);
                orderMemoryForm.SegmentEditorListItemDoubleClick += new EventHandler(Form_SegmentEditorListItemDoubleClick);
                orderMemoryForm.HexadecimalCheckEditValueChangedEvent += new EventHandler(Form_HexadecimalCheckEditValueChangedEvent);
                orderMemoryForm.OrderSegmentEditorUndoClicked += new EventHandler(FormSegmentEditorUndoClicked);
                orderMemoryForm.OrderSegmentEditorSaveClicked += new EventHandler(FormSegmentEditorSaveClicked);
                orderMemoryForm.OrderSegmentEditorLoadClicked += new EventHandler(FormSegmentEditorLoadClicked);
            }
        }

        /// <summary>
        /// Keeps only the kept segments whose ProductID matches a product still marked InOrder. For
        /// example, with kept segments of products 7 and 9 and only 7 still in the order, the
        /// segments of 9 are dropped. A product listed twice as in the order adds its segments
        /// twice, and a null list leaves the kept list untouched.
        /// </summary>
        private void RemoveSegmentsOfRemovedProducts(IList<ProductInfo> inOrderProducts)
        {
            List<MemorySegmentInfo> memorySegmentsToAdd = new List<MemorySegmentInfo>();

            if (inOrderProducts != null)
            {
                for (int i = 0; i < inOrderProducts.Count; i++)
                {
                    if (inOrderProducts[i].InOrder)
                    {
                        foreach (MemorySegmentInfo memorySegment in _memorySegmentsToAdd)
                        {
                            if (memorySegment.ProductID == inOrderProducts[i].Product.ID)
                            {
                                memorySegmentsToAdd.Add(memorySegment);
                            }
                        }
                    }
                }
                _memorySegmentsToAdd = memorySegmentsToAdd;
            }
        }

        /// <summary>
        /// For each memory in the selector, the item is selected so the hex editor shows that
        /// memory, its free segments take the editor's bytes, and the kept list is rebuilt from all
        /// memories. Because each pass rebuilds the list, the last pass's result is what
        /// GetSegmentsToAdd sees. Cancel is cleared so the dialog closes.
        /// </summary>
        private void FormOkButtonClick(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                int itemsCount = orderMemoryForm.MemorySelectorGetItemsCount();
                for (int i = 0; i < itemsCount; i++)
                {
                    orderMemoryForm.MemorySelectorSelectItemByIndex(i);
                    UpdateSegmentsMemoryContentFromSegmentEditor();
                    LoadSegmentsDataFromForm();
                }
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Spectator mode is set on the form before the editor is filled.
        /// </summary>
        private void InitializeMemoryEditorForm(IEnumerable<FactoryDB.IProduct> inOrderProducts)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                orderMemoryForm.SetSpectatorMode(_spectatorMode);
                InitialMemoryEditor(inOrderProducts);
            }
        }

        private void UnInitializeMemoryEditorForm()
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                // Each handler removed here matches one attached in InitEditOrderMemoryFormEvents.
                // Delegates for the same target and method compare equal, so removing new
                // instances works. The one form is shown on every call, so without this a second
                // run would fire each handler twice.
                orderMemoryForm.OkButtonClick -= new System.ComponentModel.CancelEventHandler(FormOkButtonClick);
                orderMemoryForm.SegmentEditorGotoMemoryAddressButtonClick -= new EventHandler(Form_SegmentEditorGotoMemoryAddressButtonClick);
                orderMemoryForm.SegmentEditorListItemDoubleClick -= new EventHandler(Form_SegmentEditorListItemDoubleClick);
                orderMemoryForm.HexadecimalCheckEditValueChangedEvent -= new EventHandler(Form_HexadecimalCheckEditValueChangedEvent);
                orderMemoryForm.OrderSegmentEditorUndoClicked -= new EventHandler(FormSegmentEditorUndoClicked);
                orderMemoryForm.OrderSegmentEditorSaveClicked -= new EventHandler(FormSegmentEditorSaveClicked);
                orderMemoryForm.OrderSegmentEditorLoadClicked -= new EventHandler(FormSegmentEditorLoadClicked);
                orderMemoryForm.UninitializeEvents();
            }
        }

        /// <summary>
        /// Gives the address space size the hex editor uses for a memory type: types 1, 2 and 3 get
        /// 4032, 2048 and 3584, and any other type gets 4000. This size also decides when a memory
        /// counts as full.
        /// </summary>
        private static int GetAddressSpaceSize(FactoryDB.IMemory inMemory)
        {
            int addressSpace;

            switch (inMemory.Type)
            {
                case 1: addressSpace = 4032; break;
                case 2: addressSpace = 2048; break;
                case 3: addressSpace = 3584; break;
                default: addressSpace = 4000; break;
            }
            return addressSpace;
        }

        /// <summary>
        /// Memory types come from a new product object from the database layer, used only to list
        /// the types. For each type, a working entry and a backup entry are created sharing one
        /// memory object, and the segments of every order product with that type are collected.
        /// Only types that end up with segments get a selector item, which is selected, and after
        /// the order's stored values and the kept segments overlay contents,
        /// InitializeMemorySegmentsEditor fills the editor for it. At the end the type 1 memory is
        /// selected if it has free segments, otherwise a type 2 memory with free segments,
        /// otherwise null is passed.
        /// </summary>
        private void InitialMemoryEditor(IEnumerable<FactoryDB.IProduct> inOrderProducts)
        {
            FactoryDB.IProduct productInfo = _appContext.ContextInfo.HaspSrmDB.HaspGetNewProduct();
            FactoryDB.IMemory iMemory;

            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;

            if (orderMemoryForm != null)
            {
                orderMemoryForm.YesText = GetResourcesString(HaspSrmStringID.MEMORIES_Editable_Yes);
                orderMemoryForm.NoText = GetResourcesString(HaspSrmStringID.MEMORIES_Editable_No);

                if (inOrderProducts != null)
                {
                    // Both lists are cleared again and the selector and segment editor are
                    // emptied, so nothing from a previous fill remains.
                    _productMemoryInfos.Clear();
                    _productMemoryInfosBackup.Clear();

                    orderMemoryForm.MemorySelectorClearAllItems();
                    orderMemoryForm.SegmentEditorDeleteAllSegments();

                    object productMRUtag = null;

                    bool eProgramProductExist = false;
                    bool hasLegacySegments = false;

                    foreach (FactoryDB.IMemory memory in productInfo.Memories)
                    {
                        List<MemorySegmentInfo> arrayOfMemorySegments = new List<MemorySegmentInfo>();
                        List<MemorySegmentInfo> arrayOfMemorySegmentsBckup = new List<MemorySegmentInfo>();
                        iMemory = _appContext.ContextInfo.HaspSrmDB.HaspGetNewMemory(memory.Type);
                        iMemory.Type = memory.Type;
                        iMemory.Name = ServerSideTextStrings.GetMemoryTypeString(iMemory.Type);

                        // The working and backup entries share iMemory but have separate segment
                        // lists, so backup copies never alias working segments.
                        ProductMemoryInfo productMemoryInfo = new ProductMemoryInfo(iMemory, arrayOfMemorySegments);
                        ProductMemoryInfo productMemoryInfoBakup = new ProductMemoryInfo(iMemory, arrayOfMemorySegmentsBckup);
                        productMemoryInfo.AddressSpaceSize = GetAddressSpaceSize(iMemory);

                        _productMemoryInfos.Add(productMemoryInfo);
                        _productMemoryInfosBackup.Add(productMemoryInfoBakup);

                        bool editableMemoryContents = false;
                        // A type counts as editable when any product contributes at least one free
                        // segment for it.
                        foreach (FactoryDB.IProduct product in inOrderProducts)
                        {
                            if (InitializeSegmentsByProducts(product, iMemory.Type, arrayOfMemorySegments))
                            {
                                editableMemoryContents = true;
                            }
                        }

                        string memoryType = GetMemoryType(memory);

                        // Type 1 wins over type 2 whatever their order in the loop. A type 1 hit
                        // is stored after any earlier type 2 choice, and once seen it blocks a
                        // later type 2 choice.
                        if (memory.Type == 1 && editableMemoryContents != false)
                        {
                            eProgramProductExist = true;
                        }
                        else if (memory.Type == 2)
                        {
                            if (editableMemoryContents)
                            {
                                hasLegacySegments = true;
                            }
                        }
                        // Types with no segments stay in both lists but never get a selector item
                        // or handle.
                        if (arrayOfMemorySegments.Count > 0)
                        {
                            object memoryMRUtag;
                            // The working entry becomes the item's tag, which later handlers read
                            // back through MemorySelectorGetSelectedItemTag. The handle is kept so
                            // other methods can switch the selector to this memory.
                            orderMemoryForm.MemorySelectorAddItem(out memoryMRUtag, memoryType, memory.Type, productMemoryInfo, _provisional);
                            orderMemoryForm.MemorySelectorSelectItem(memoryMRUtag);
                            productMemoryInfo.MemorySelectorHandle = memoryMRUtag;
                            // This step and the next run over every memory type, not only the
                            // selected one.
                            InitializeMemorySegmentsByOrder();

                            InitializeMemorySegmentsByForm();

                            InitializeMemorySegmentsEditor(false);

                            if (memory.Type == 1 && eProgramProductExist)
                            {
                                productMRUtag = memoryMRUtag;
                            }
                            else if (memory.Type == 2 && !eProgramProductExist)
                            {
                                if (hasLegacySegments)
                                {
                                    productMRUtag = memoryMRUtag;
                                }
                            }
                        }
                        orderMemoryForm.SetForOrderMemory(GetResourcesString(HaspSrmStringID.MEMORIES_Editable));
                    }
                    orderMemoryForm.MemorySelectorSelectItem(productMRUtag);
                }
            }
        }

        /// <summary>
        /// Adds one editor segment for each segment of the product's memories of the given type and
        /// returns whether any of them was free. A null product, or one without memories, adds
        /// nothing and returns false. Several memories of the same type all contribute.
        /// </summary>
        private static bool InitializeSegmentsByProducts(FactoryDB.IProduct inIProduct, int inMemoryType, ICollection<MemorySegmentInfo> refMemorySegmentsList)
        {
            bool editableMemoryContents = false;
            if (inIProduct != null)
            {
                if ((inIProduct.Memories != null) && (inIProduct.Memories.Count > 0))
                {
                    MemorySegmentInfo newTag;
                    foreach (FactoryDB.IMemory orderMemory in inIProduct.Memories)
                    {
                        if (orderMemory.Type == inMemoryType)
                        {
                            List<FactoryDB.IMemorySegment> orderMemorySegment = orderMemory.MemorySegments;
                            foreach (FactoryDB.IMemorySegment iMemorySegment in orderMemorySegment)
                            {
                                newTag = new MemorySegmentInfo();
                                newTag.ID = iMemorySegment.SegmentID;

                                newTag.FromAddress = iMemorySegment.MemoryOffset;
                                newTag.Length = iMemorySegment.MemorySize;
                                newTag.MemoryContent = iMemorySegment.MemoryData;
                                newTag.IsFreeMemory = iMemorySegment.IsFreeMemory;

                                if (iMemorySegment.IsFreeMemory)
                                {
                                    editableMemoryContents = true;
                                }

                                newTag.MemoryID = iMemorySegment.MemoryID;

                                newTag.ProductID = inIProduct.ID;
                                // The stored color's alpha byte is replaced with 255 so the
                                // segment is drawn opaque; for example, a stored 0x00336699
                                // becomes 0xFF336699.
                                Color colorFromSegment = Color.FromArgb((int)iMemorySegment.Color);
                                newTag.Color = Color.FromArgb(255, (int)colorFromSegment.R, (int)colorFromSegment.G, (int)colorFromSegment.B);
                                newTag.SegmentName = iMemorySegment.MemorySegmentName;
                                newTag.SegmentDescription = iMemorySegment.MemorySegmentDescription;

                                refMemorySegmentsList.Add(newTag);
                            }
                        }
                    }
                }
            }
            return editableMemoryContents;
        }

        private static string GetMemoryType(FactoryDB.IMemory inMemory)
        {
            string memoryType = String.Empty;
            if (inMemory != null)
            {
                memoryType = ServerSideTextStrings.GetMemoryTypeString(inMemory.Type);
            }
            return memoryType;
        }

        /// <summary>
        /// Replaces the contents of working segments with the order's stored free segments, matched
        /// by segment ID across every memory type. If the lookup does not return RC_OK, or there is
        /// no order, contents are left as they are.
        /// </summary>
        private void InitializeMemorySegmentsByOrder()
        {
            if (_iOrder != null)
            {
                List<FactoryDB.IMemorySegment> segments;
                FactoryDB.FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspGetOrderFreeMemorySegments(_iOrder.ID, out segments);

                if (rc == FactoryDB.FdbReturnCode.RC_OK)
                {
                    foreach (FactoryDB.IMemorySegment records in segments)
                    {
                        foreach (ProductMemoryInfo productInfo in _productMemoryInfos)
                        {
                            foreach (MemorySegmentInfo segment in productInfo.ArrayOfMemorySegments)
                            {
                                if (segment.ID == records.SegmentID)
                                {
                                    segment.MemoryContent = records.MemoryData;
                                    // An empty stored MemoryData falls back to ProductMemoryData.
                                    // Either way only the inner loop ends, so a segment with the
                                    // same ID in another memory type is updated too.
                                    if (records.MemoryData != String.Empty)
                                    {
                                        break;
                                    }
                                    segment.MemoryContent = records.ProductMemoryData; 
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overlays contents kept from the last OK onto the working segments by segment ID. It runs
        /// after the order step, so for an ID present in both, the kept value wins.
        /// </summary>
        private void InitializeMemorySegmentsByForm()
        {
            if (_memorySegmentsToAdd.Count > 0)
            {
                foreach (MemorySegmentInfo formMemorySegment in _memorySegmentsToAdd)
                {
                    foreach (ProductMemoryInfo productInfo in _productMemoryInfos)
                    {
                        foreach(MemorySegmentInfo segment in productInfo.ArrayOfMemorySegments)
                        {
                            if (segment.ID == formMemorySegment.ID)
                            {
                                segment.MemoryContent = formMemorySegment.MemoryContent;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refills the segment list and hex editor for the memory selected in the selector, and
        /// does nothing if no memory is selected. Unless undoing, the editor's current bytes are
        /// first saved into the free segments; undo skips this so that step cannot put the editor's
        /// bytes over the restored contents. Then each segment is added between the Begin and End
        /// calls of both editors.
        /// </summary>
        private void InitializeMemorySegmentsEditor(bool inUndo)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                ProductMemoryInfo arrayOfMemorySegments = orderMemoryForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;

                if (arrayOfMemorySegments != null)
                {
                    List<MemorySegmentInfo> arrayOfSegmentsMemory = arrayOfMemorySegments.ArrayOfMemorySegments;
                    if (arrayOfSegmentsMemory != null)
                    {
                        if (!inUndo)
                        {
                            UpdateSegmentsMemoryContentFromSegmentEditor();
                        }

                        // The selected segment index is captured before the list is cleared and
                        // restored after refilling, so the user keeps their place.
                        int currentSelectedSegmentIndex = orderMemoryForm.SegmentEditorGetSelectedSegmentItemIndex();
                        int totalUsedMemory = 0;
                        int addressSpaceLength = arrayOfMemorySegments.AddressSpaceSize;

                        orderMemoryForm.SegmentEditorBeginAddSegments();
                        orderMemoryForm.SegmentEditorDeleteAllSegments();

                        orderMemoryForm.SegmentHexEditorBeginAddSegments();
                        orderMemoryForm.SegmentHexEditorSetAddressSpaceLength(arrayOfMemorySegments.AddressSpaceSize);

                        int tag = 0;
                        foreach (MemorySegmentInfo segment in arrayOfSegmentsMemory)
                        {
                            // The end address is inclusive: a segment starting at 16 with length 8
                            // covers 16 through 23.
                            int toAdrress = segment.FromAddress + segment.Length - 1;
                            orderMemoryForm.SegmentEditorAddSegment(tag++, segment.Color, segment.SegmentName, segment.SegmentDescription, segment.FromAddress, toAdrress, segment.Length, segment.IsFreeMemory, segment.MemoryContent, segment);

                            totalUsedMemory += segment.Length;
                        }

                        // Save is enabled only when this memory has segments.
                        orderMemoryForm.AllowSave = (arrayOfSegmentsMemory.Count > 0);
                        orderMemoryForm.SegmentEditorEndAddSegments();
                        orderMemoryForm.SegmentHexEditorEndAddSegments();

                        orderMemoryForm.SegmentEditorSetSelectedSegmentItemByIndex(currentSelectedSegmentIndex);
                        {
                            // Full mode is on only when the segment lengths add up exactly to the
                            // address space. With 2048 available and segments of 1024, 512 and
                            // 512, the memory is full; any gap leaves full mode off.
                            bool memoryFull = addressSpaceLength - totalUsedMemory == 0;
                            orderMemoryForm.SegmentEditorActivateMemoryFullMode(memoryFull);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// In hex mode the first two characters are dropped as a prefix before parsing as
        /// hexadecimal, so "0x1F0" goes to address 496. A failed parse leaves the address at 0.
        /// Null text, text of two characters or fewer, and decimal mode all go through
        /// AksConvert.ToInt32 with 0 as its second argument. Focus then returns to the goto button.
        /// </summary>
        private void Form_SegmentEditorGotoMemoryAddressButtonClick(object sender, System.EventArgs e)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                int gotoAddress = 0;
                string gotoAdressStr = orderMemoryForm.SegmentEditorGetGotoAddress();

                if ((_addressHexModeActive) && (gotoAdressStr != null) && (gotoAdressStr.Length > 2))
                {
                    string textNoPrefix = gotoAdressStr.Substring(2);
                    if (textNoPrefix.Length > 0)
                    {
                        Int32.TryParse(textNoPrefix, NumberStyles.HexNumber, null, out gotoAddress);
                    }
                }
                else
                {
                    gotoAddress = AksConvert.ToInt32(gotoAdressStr, 0);
                }
                orderMemoryForm.SegmentHexEditorGotoAddress(gotoAddress);
                orderMemoryForm.GotoAddressButtonFocus();
            }
        }

        /// <summary>
        /// Double-clicking a segment in the list scrolls the hex editor to its first address; items
        /// whose tag is not a segment are ignored.
        /// </summary>
        private void Form_SegmentEditorListItemDoubleClick(object sender, System.EventArgs e)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                object itemTag = orderMemoryForm.SegmentEditorGetSelectedSegmentItemTag();

                if (itemTag != null)
                {
                    MemorySegmentInfo memorySegmentTag = itemTag as MemorySegmentInfo;
                    if (memorySegmentTag != null)
                    {
                        orderMemoryForm.SegmentHexEditorGotoAddress(memorySegmentTag.FromAddress);
                    }
                }
            }
        }

        /// <summary>
        /// Storing the mode here makes the next goto parse in the new base. The editor is then
        /// refilled, which first saves the editor's bytes into the free segments.
        /// </summary>
        private void Form_HexadecimalCheckEditValueChangedEvent(object sender, System.EventArgs e)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                _addressHexModeActive = orderMemoryForm.GetHexEditorHexModeActive();
                InitializeMemorySegmentsEditor(false);
            }
        }

        /// <summary>
        /// Restores the free contents backed up before the last file load, then refills the editor
        /// of every memory in undo mode.
        /// </summary>
        private void FormSegmentEditorUndoClicked(Object sender, System.EventArgs e)
        {
            RestoreSegmentsForUndo();
            RebuildMemoeies();
        }

        /// <summary>
        /// Selects each memory so the hex editor shows it, copies the editor bytes of every
        /// segment, free or not, into the working segments, and then reselects the memory that was
        /// shown. Unlike UpdateSegmentsMemoryContentFromSegmentEditor, an empty read replaces the
        /// content here.
        /// </summary>
        private void UpdateProductSegmentsByForm()
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if ((orderMemoryForm != null) && (_productMemoryInfos != null) && (_productMemoryInfos.Count > 0))
            {
                object currentMemoryCBtag = orderMemoryForm.MemorySelectorGetSelectedItemHandle();
                foreach (ProductMemoryInfo productInfo in _productMemoryInfos)
                {
                    orderMemoryForm.MemorySelectorSelectItem(productInfo.MemorySelectorHandle);
                    foreach (MemorySegmentInfo segmentInfo in productInfo.ArrayOfMemorySegments)
                    {
                        segmentInfo.MemoryContent = orderMemoryForm.SegmentHexEditorGetMemoryContent(segmentInfo.FromAddress, segmentInfo.Length);
                    }
                }
                orderMemoryForm.MemorySelectorSelectItem(currentMemoryCBtag);
            }
        }

        /// <summary>
        /// All memories' contents are first pulled from the editors. Then one file entry per memory
        /// type is built, holding every segment's color, layout, name, description and bytes. Any
        /// result other than OK shows an error with the save-failure caption.
        /// </summary>
        private void FormSegmentEditorSaveClicked(Object sender, System.EventArgs e)
        {
            // Stays unspecified if the form is missing, so an error is still reported in that
            // case.
            MemoryFileError rc = MemoryFileError.MEMORY_FILE_STATUS_UNSPECIFIED;
            UpdateProductSegmentsByForm();

            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                AksXmlMemoryFile file = new AksXmlMemoryFile();

                foreach (ProductMemoryInfo productInfo in _productMemoryInfos)
                {
                    AksXmlMemoryFile.FileMemoryInfo fileMemoryInfo = new AksXmlMemoryFile.FileMemoryInfo(productInfo.Memory);
                    foreach (MemorySegmentInfo segmentInfo in productInfo.ArrayOfMemorySegments)
                    {
                        AksXmlMemoryFile.FileMemorySegmentInfo fileMemorySegment = new AksXmlMemoryFile.FileMemorySegmentInfo(productInfo.Memory.Type);
                        fileMemorySegment.Color = segmentInfo.Color.ToArgb();
                        fileMemorySegment.IsFreeMemory = segmentInfo.IsFreeMemory;
                        fileMemorySegment.Length = segmentInfo.Length;
                        fileMemorySegment.MemoryContent = orderMemoryForm.SegmentHexEditorGetMemoryContent(segmentInfo.FromAddress, segmentInfo.Length);
                        fileMemorySegment.Offset = segmentInfo.FromAddress;
                        fileMemorySegment.SegmentDescription = segmentInfo.SegmentDescription;
                        fileMemorySegment.SegmentName = segmentInfo.SegmentName;

                        fileMemoryInfo.Segments.Add(fileMemorySegment);
                    }
                    file.FileMemories.Add(fileMemoryInfo);
                }
                rc = file.SaveMemoryToFile();
            }

            if (rc != MemoryFileError.MEMORY_FILE_STATUS_OK)
            {
                String caption = GetResourcesString(HaspSrmStringID.MEMORIES_Save_Memory_Error);
                ShowMemoryFileErrorMsg(rc, caption);
            }
        }

        /// <summary>
        /// The file object gets one entry per memory type before loading. The dialog opens in the
        /// folder stored in the settings and stores the chosen folder back. A file is applied only
        /// if it loads and passes the checks in HandleFileData. Undo and Save are enabled only on
        /// success; on failure an error is shown and the editors are not refilled. Cancelling the
        /// dialog changes nothing.
        /// </summary>
        private void FormSegmentEditorLoadClicked(Object sender, System.EventArgs e)
        {
            AksXmlMemoryFile file = new AksXmlMemoryFile();


            foreach (ProductMemoryInfo productInfo in _productMemoryInfos)
            {
                AksXmlMemoryFile.FileMemoryInfo fileMemoryInfo = new AksXmlMemoryFile.FileMemoryInfo(productInfo.Memory);
                file.FileMemories.Add(fileMemoryInfo);
            }

            OpenFileDialog fileOpenDialog = new OpenFileDialog();

            fileOpenDialog.DefaultExt = "*.xml";
            fileOpenDialog.InitialDirectory = AksSettings.GetAksSettings().V2CSessionLocation;  
            fileOpenDialog.Filter = GetResourcesString(HaspSrmStringID.FILES_Xml_All_Filter);
            fileOpenDialog.FilterIndex = 1;
            fileOpenDialog.RestoreDirectory = true;

            DialogResult rcDialog = fileOpenDialog.ShowDialog();

            if (rcDialog == DialogResult.OK)
            {
                String xmlFile = fileOpenDialog.FileName;
                AksSettings.GetAksSettings().V2CSessionLocation = Aladdin.Utilities.AksUtils.Rtf.Helpers.GetDirectoryFromFileName(fileOpenDialog.FileName);


                MemoryFileError rc = file.LoadMemoriesFromXmlDoc(xmlFile);
                if (rc == MemoryFileError.MEMORY_FILE_STATUS_OK)
                {
                    rc = HandleFileData(file);
                }
                SetUndoButton(rc == MemoryFileError.MEMORY_FILE_STATUS_OK);
                SetSaveButton(rc == MemoryFileError.MEMORY_FILE_STATUS_OK);

                if (rc != MemoryFileError.MEMORY_FILE_STATUS_OK)
                {
                    String caption = GetResourcesString(HaspSrmStringID.MEMORIES_Load_Memory_Error);
                    ShowMemoryFileErrorMsg(rc, caption);
                    return;
                }

                // Refills every memory's editors from the working segments, which now hold the
                // file's bytes.
                InitializeMemorySegmentsByLoadedFile();
            }
        }

        /// <summary>
        /// Walks the selector items from last to first, selecting each one and refilling its
        /// segment list and hex editor straight from the working segments. It does not change
        /// AllowSave.
        /// </summary>
        private void InitializeMemorySegmentsByLoadedFile()
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                int currentMemoryMRUindex = orderMemoryForm.MemorySelectorGetSelectedItemIndex();
                int totalMemoryProductItems = orderMemoryForm.MemorySelectorGetItemsCount();

                for (int i = totalMemoryProductItems - 1; i >= 0; i--)
                {
                    orderMemoryForm.MemorySelectorSelectItemByIndex(i);

                    ProductMemoryInfo productInfo = orderMemoryForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;
                    if (productInfo != null)
                    {
                        int currentSelectedSegmentIndex = orderMemoryForm.SegmentEditorGetSelectedSegmentItemIndex();
                        int totalUsedMemory = 0;
                        int addressSpaceLength = productInfo.AddressSpaceSize;

                        orderMemoryForm.SegmentEditorBeginAddSegments();
                        orderMemoryForm.SegmentEditorDeleteAllSegments();

                        orderMemoryForm.SegmentHexEditorBeginAddSegments();
                        orderMemoryForm.SegmentHexEditorSetAddressSpaceLength(productInfo.AddressSpaceSize);

                        int tag = 0;
                        foreach (MemorySegmentInfo segment in productInfo.ArrayOfMemorySegments)
                        {
                            int toAdrress = segment.FromAddress + segment.Length - 1;
                            orderMemoryForm.SegmentEditorAddSegment(tag++, segment.Color, segment.SegmentName, segment.SegmentDescription, segment.FromAddress, toAdrress, segment.Length, segment.IsFreeMemory, segment.MemoryContent, segment);

                            totalUsedMemory += segment.Length;
                        }

                        orderMemoryForm.SegmentEditorEndAddSegments();
                        orderMemoryForm.SegmentHexEditorEndAddSegments();

                        orderMemoryForm.SegmentEditorSetSelectedSegmentItemByIndex(currentSelectedSegmentIndex);
                        {
                            bool memoryFull = addressSpaceLength - totalUsedMemory == 0;
                            orderMemoryForm.SegmentEditorActivateMemoryFullMode(memoryFull);
                        }

                    }
                }
                // Selection is restored by index, which stays valid because items were only
                // reselected, never added or removed.
                orderMemoryForm.MemorySelectorSelectItemByIndex(currentMemoryMRUindex);
            }
        }

        private void SetUndoButton(bool inEnable)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                orderMemoryForm.AllowUndo = inEnable;
            }
        }

        private void SetSaveButton(bool inEnable)
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                orderMemoryForm.AllowSave = inEnable;
            }
        }

        /// <summary>
        /// Backs up free contents first so undo can return to them. Then, for each memory in the
        /// file, it finds the working memory of the same type, validates it, and copies each free
        /// file segment's bytes into the working segment with the same offset and length. Non-free
        /// file segments and file memories with no matching type are ignored. Memories are checked
        /// and written one at a time, so when one fails, the memories handled before it already
        /// hold the file's bytes.
        /// </summary>
        private MemoryFileError HandleFileData(AksXmlMemoryFile aksXmlMemoryFile)
        {
            MemoryFileError retVal = MemoryFileError.MEMORY_FILE_STATUS_OK;
            BackupSegmentsBeforeLoad();
            foreach (AksXmlMemoryFile.FileMemoryInfo fileMemoryInfo in aksXmlMemoryFile.FileMemories)
            {
                foreach (ProductMemoryInfo productMemoryInfo in _productMemoryInfos)
                {
                    if (productMemoryInfo.Memory.Type == fileMemoryInfo.Memory.Type)
                    {
                        retVal = ValidateFileMemoryData(productMemoryInfo, fileMemoryInfo);
                        if (retVal != MemoryFileError.MEMORY_FILE_STATUS_OK)
                        {
                            break;
                        }
                        foreach (AksXmlMemoryFile.FileMemorySegmentInfo fileMemorySegmentInfo in fileMemoryInfo.Segments)
                        {
                            if (fileMemorySegmentInfo.IsFreeMemory)
                            {
                                foreach(MemorySegmentInfo segment in productMemoryInfo.ArrayOfMemorySegments)
                                {
                                    if((segment.FromAddress == fileMemorySegmentInfo.Offset) && (segment.Length == fileMemorySegmentInfo.Length))
                                    {
                                        segment.MemoryContent = fileMemorySegmentInfo.MemoryContent;
                                    }

                                }
                            }
                        }
                    }
                }
                // A failure ends both loops, and that status is returned.
                if (retVal != MemoryFileError.MEMORY_FILE_STATUS_OK)
                {
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// A file memory passes only if at least one free file segment lines up exactly with a
        /// working segment and none clash. A memory with no segments at all passes, and a null
        /// entry fails with no compatible segments. Non-free file segments are ignored.
        /// </summary>
        private static MemoryFileError ValidateFileMemoryData(ProductMemoryInfo inProductMemoryInfo, AksXmlMemoryFile.FileMemoryInfo inFileMemoryInfo)
        {
            MemoryFileError retVal = MemoryFileError.MEMORY_FILE_NO_COMPATIBLE_SEGMENTS_FOUND;
            int coutnPassCompatible = 0;
            int coutnPassInompatible = 0;

            if (inFileMemoryInfo != null)
            {
                if (inFileMemoryInfo.Segments.Count == 0)
                {
                    retVal = MemoryFileError.MEMORY_FILE_STATUS_OK;
                }
                else
                {
                    foreach (AksXmlMemoryFile.FileMemorySegmentInfo fileMemorySegmentInfo in inFileMemoryInfo.Segments)
                    {
                        if (fileMemorySegmentInfo.IsFreeMemory)
                        {
                            foreach (MemorySegmentInfo segmentMemoryInfo in inProductMemoryInfo.ArrayOfMemorySegments)
                            {
                                // With a working segment covering 100 to 119: a file segment at
                                // 100 of length 20 is compatible, and at 100 of length 16 it is
                                // incompatible. One at 110 starts inside and is incompatible, one
                                // at 90 of length 15 runs into it and is incompatible, and one at
                                // 90 of length 10 ends at 99 and is not counted.
                                if (fileMemorySegmentInfo.Offset == segmentMemoryInfo.FromAddress)
                                {
                                    if (segmentMemoryInfo.Length != fileMemorySegmentInfo.Length)
                                    {
                                        coutnPassInompatible++;
                                    }
                                    else
                                    {
                                        coutnPassCompatible++;
                                    }
                                }
                                else if (((fileMemorySegmentInfo.Offset > segmentMemoryInfo.FromAddress) && (fileMemorySegmentInfo.Offset <= (segmentMemoryInfo.FromAddress + (segmentMemoryInfo.Length - 1)))) ||
                                            ((fileMemorySegmentInfo.Offset < segmentMemoryInfo.FromAddress) && (fileMemorySegmentInfo.Length > (segmentMemoryInfo.FromAddress - fileMemorySegmentInfo.Offset))))
                                {
                                    coutnPassInompatible++;
                                }
                            }

                        }
                    }
                }
            }
            // Any clash outweighs any number of exact matches.
            if (coutnPassInompatible > 0)
            {
                retVal = MemoryFileError.MEMORY_FILE_INCOMPATIBLE_SEGMENT_LENGTH_DETECTED;
            }
            else if (coutnPassCompatible > 0)
            {
                retVal = MemoryFileError.MEMORY_FILE_STATUS_OK;
            }
            return retVal;
        }

        /// <summary>
        /// For each backup entry, appends a copy of the ID, bytes and start address of every free
        /// working segment of the same memory type. Entries are added to the backup lists, not
        /// replaced.
        /// </summary>
        private void BackupSegmentsBeforeLoad()
        {
            foreach (ProductMemoryInfo productMemoryInfoBckup in _productMemoryInfosBackup)
            {
                foreach (ProductMemoryInfo productMemoryInfo in _productMemoryInfos)
                {
                    if (productMemoryInfoBckup.Memory.Type == productMemoryInfo.Memory.Type)
                    {
                        foreach (MemorySegmentInfo memorySegment in productMemoryInfo.ArrayOfMemorySegments)
                        {
                            if (memorySegment.IsFreeMemory)
                            {
                                MemorySegmentInfo backupMemorySegment = new MemorySegmentInfo();
                                backupMemorySegment.ID = memorySegment.ID;
                                backupMemorySegment.IsFreeMemory = true;
                                backupMemorySegment.MemoryContent = memorySegment.MemoryContent;
                                backupMemorySegment.FromAddress = memorySegment.FromAddress;
                                productMemoryInfoBckup.ArrayOfMemorySegments.Add(backupMemorySegment);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For each memory type, each free working segment takes the bytes of the first backup
        /// entry with the same ID. Segments without a backup entry keep their bytes.
        /// </summary>
        private void RestoreSegmentsForUndo()
        {
            foreach (ProductMemoryInfo productMemoryInfoBckup in _productMemoryInfosBackup)
            {
                foreach (ProductMemoryInfo productMemoryInfo in _productMemoryInfos)
                {
                    if (productMemoryInfoBckup.Memory.Type == productMemoryInfo.Memory.Type)
                    {
                        foreach (MemorySegmentInfo memorySegment in productMemoryInfo.ArrayOfMemorySegments)
                        {
                            foreach (MemorySegmentInfo memorySegmentBackup in productMemoryInfoBckup.ArrayOfMemorySegments)
                            {
                                if (memorySegment.IsFreeMemory && (memorySegment.ID == memorySegmentBackup.ID))
                                {
                                    memorySegment.MemoryContent = memorySegmentBackup.MemoryContent;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selects each memory and refills its editor in undo mode so editor bytes are not read
        /// back over the restored contents, then reselects the memory that was shown.
        /// </summary>
        private void RebuildMemoeies()
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if ((orderMemoryForm != null) && (_productMemoryInfos != null) && (_productMemoryInfos.Count > 0))
            {
                object currentMemoryCBtag = orderMemoryForm.MemorySelectorGetSelectedItemHandle();
                foreach (ProductMemoryInfo productInfo in _productMemoryInfos)
                {
                    orderMemoryForm.MemorySelectorSelectItem(productInfo.MemorySelectorHandle);
                    InitializeMemorySegmentsEditor(true);
                }
                orderMemoryForm.MemorySelectorSelectItem(currentMemoryCBtag);
            }
        }

        /// <summary>
        /// The result is translated through FactorySrmResultMapper and passed to ShowErrorMsg along
        /// with the edit-memory title and the given text.
        /// </summary>
        private void ShowMemoryFileErrorMsg(MemoryFileError inRc, String inMsg)
        {
            String caption = GetResourcesString(HaspSrmStringID.MEMORIES_Title_Edit_Memory);
            ShowErrorMsg(FactorySrmResultMapper.Translate(inRc), caption, inMsg);
        }

        /// <summary>
        /// Copies the hex editor's bytes into the free segments of the currently selected memory; a
        /// null or empty read keeps the segment's previous content.
        /// </summary>
        private void UpdateSegmentsMemoryContentFromSegmentEditor()
        {
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if (orderMemoryForm != null)
            {
                ProductMemoryInfo arrayOfMemorySegments = orderMemoryForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;
                if (arrayOfMemorySegments != null)
                {
                    List<MemorySegmentInfo> arrayOfSegmentsMemory = arrayOfMemorySegments.ArrayOfMemorySegments;
                    if (arrayOfSegmentsMemory != null)
                    {
                        foreach (MemorySegmentInfo segmentInfo in arrayOfSegmentsMemory)
                        {
                            if (segmentInfo.IsFreeMemory)
                            {
                                String memoryContents = orderMemoryForm.SegmentHexEditorGetMemoryContent(segmentInfo.FromAddress, segmentInfo.Length);
                                if (!String.IsNullOrEmpty(memoryContents))
                                {
                                    segmentInfo.MemoryContent = memoryContents;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the kept list from scratch. Each memory is selected so its hex editor is shown,
        /// and every free segment is copied with its IDs, layout, product and the editor bytes for
        /// its range. Non-free segments are skipped, and the memory shown before is reselected
        /// afterwards.
        /// </summary>
        private void LoadSegmentsDataFromForm()
        {
            // Cleared even when the form or working lists are missing, so GetSegmentsToAdd then
            // returns an empty list.
            _memorySegmentsToAdd = new List<MemorySegmentInfo>();
            AksEditOrderMemoryForm orderMemoryForm = _managedForm as AksEditOrderMemoryForm;
            if ((orderMemoryForm != null) && (_productMemoryInfos != null) && (_productMemoryInfos.Count > 0))
            {
                object currentMemoryCBtag = orderMemoryForm.MemorySelectorGetSelectedItemHandle();
                foreach (ProductMemoryInfo productInfo in _productMemoryInfos)
                {
                    orderMemoryForm.MemorySelectorSelectItem(productInfo.MemorySelectorHandle);
                    List<MemorySegmentInfo> arrayOfMemorySegments = productInfo.ArrayOfMemorySegments;

                    foreach (MemorySegmentInfo memorySegment in arrayOfMemorySegments)
                    {
                        MemorySegmentInfo formMemorySegment = new MemorySegmentInfo();
                        if (memorySegment.IsFreeMemory)
                        {

                            formMemorySegment.MemoryID = memorySegment.MemoryID;
                            formMemorySegment.IsFreeMemory = true;
                            formMemorySegment.ID = memorySegment.ID;
                            formMemorySegment.FromAddress = memorySegment.FromAddress;
                            formMemorySegment.Length = memorySegment.Length;
                            formMemorySegment.MemoryContent = orderMemoryForm.SegmentHexEditorGetMemoryContent(memorySegment.FromAddress, memorySegment.Length);
                            formMemorySegment.ProductID = memorySegment.ProductID;
                            _memorySegmentsToAdd.Add(formMemorySegment);
                        }
                    }
                }
                orderMemoryForm.MemorySelectorSelectItem(currentMemoryCBtag);
            }
        }
    }
}
