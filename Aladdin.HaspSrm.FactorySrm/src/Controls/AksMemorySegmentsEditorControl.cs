/*
 * Provides an editor for a memory area as a user control, with a tree list of memory segments
 * above a hex memory editor and a toolbar of segment actions docked at the right. A caller sizes
 * the hex editor, then adds segments one by one. Each added segment is written into the hex editor
 * and then read back to fill its text column. Toolbar clicks and double-clicks are raised as
 * events for the host to handle, and most of them then recompute which buttons are enabled from
 * the mode flags (spectator, memory full, order memory) and the node count. Edits flow both ways:
 * typing in the text column is pushed into the hex editor at the segment's offset, and changes in
 * the hex editor are written back into the matching row's text cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    /// <summary>
    /// Klasa za opis memorijskih segmenata na serverskoj strani
    /// </summary>
    public class AksMemorySegmentsEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Load has no settable flag of its own; only spectator mode or an empty order-memory list
        /// can turn it off in UpdateAllControls.
        /// </summary>
        private const Boolean _loadButtonEnabled = true;
        /// <summary>
        /// These indices must match the order in which InitializeComponent adds the columns,
        /// because they are used both with node.SetValue/GetValue and against Column.AbsoluteIndex
        /// when drawing cells.
        /// </summary>
        private const Int32 ColumnID = 0;
        private const Int32 ColumnSegmentName = 1;
        private const Int32 ColumnSegmentDescription = 2;
        private const Int32 ColumnFromAddress = 3;
        private const Int32 ColumnToAddress = 4;
        private const Int32 ColumnLength = 5;
        private const Int32 ColumnIsFreeMemory = 6;
        private const Int32 ColumnSegmentData = 7;
        /// <summary>
        /// Applied to the From and To columns in hex address mode, so an address of 255 shows as
        /// 0xFF.
        /// </summary>
        private const String HEX_FORMAT = "0x{0:X}";

        /// <summary>
        /// Both glyphs are loaded by InitializeIcons and must exist before SetModeImage runs.
        /// </summary>
        private Image _advancedImage;
        private Image _simpleImage;
        /// <summary>
        /// Backing delegates for the public events declared below; each handler checks its delegate
        /// for null before raising it.
        /// </summary>
        private EventHandler _advancedModeChanged;
        private EventHandler _createSegmentButtonClickEventHandler;
        private EventHandler _deleteSelectedSegmentButtonClickEventHandler;
        private EventHandler _editSelectedSegmentButtonClickEventHandler;
        private EventHandler _segmentEditorListItemDblClick;
        private EventHandler _segmentEditorLoadClicked;
        private EventHandler _segmentEditorSaveClicked;
        private EventHandler _segmentEditorUndoClicked;
        private Boolean _hexAddressModeActive;
        /// <summary>
        /// True when the control shows order memory rather than product memory; it is set only
        /// through EnableProductMemoryView and limits which segments are editable and when Load is
        /// enabled.
        /// </summary>
        private Boolean _isOrderMemory;
        /// <summary>
        /// Recorded on every MouseDown so that the DoubleClick handler can tell a left double-click
        /// on a cell from one on a header or empty area.
        /// </summary>
        private Boolean _LeftMouseDblClicked;
        private Int32 _memoryFileId;
        /// <summary>
        /// When set, UpdateAllControls disables the create-segment button.
        /// </summary>
        private Boolean _memoryFullMode;
        /// <summary>
        /// Read-only mode: disables every toolbar button except Save and is passed on to the hex
        /// editor.
        /// </summary>
        private Boolean _spectatorModeActive;
        private Boolean _undoButtonEnabled;
        /// <summary>
        /// Starts true to match uxBarAdvanced.Down, which InitializeComponent sets to true.
        /// </summary>
        private Boolean _advancedModeOn = true;
        private Boolean _createSegmentButtonEnabled = true;
        private Boolean _deleteSegmentButtonEnabled = true;
        private Boolean _editSegmentButtonEnabled = true;
        private Boolean _saveButtonEnabled = true;
        /// <summary>
        /// The yes/no texts stay empty until YesText and NoText are set, and AddSegment copies them
        /// into rows at add time, so they must be set before segments are added.
        /// </summary>
        private String _noString = String.Empty;
        private String _yesString = String.Empty;

        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar uxBar;
        private DevExpress.XtraBars.BarLargeButtonItem uxBarAdvanced;
        private DevExpress.XtraBars.BarLargeButtonItem uxBarDeleteSegment;
        private DevExpress.XtraBars.BarLargeButtonItem uxBarEditSegment;
        private DevExpress.XtraBars.BarLargeButtonItem uxBarLoadFromFile;
        private DevExpress.XtraBars.BarManager uxBarManager;
        private DevExpress.XtraBars.BarLargeButtonItem uxBarNewSegment;
        private DevExpress.XtraBars.BarLargeButtonItem uxBarSaveToFile;
        private DevExpress.XtraBars.BarLargeButtonItem uxBarUndo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxFromColumn;
        private Aladdin.HaspSrm.FactorySrm.CustomControls.MemoryEditorControl uxHexEditorControl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxIDColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxIsFreeMemory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxLengthColumn;
        private DevExpress.XtraEditors.PanelControl uxMainPanel;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit uxRepositoryItemMemoExEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxSegmentDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxSegmentName;
        private DevExpress.XtraTreeList.TreeList uxSegmentsEditorTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxSegmentText;
        private DevExpress.XtraEditors.SplitContainerControl uxSplitContainerControl;
        public DevExpress.XtraTreeList.Columns.TreeListColumn uxToColumn;

        /// <summary>
        /// InitializeComponent must run first because the other steps touch its controls, and
        /// InitializeIcons must precede SetModeImage, which picks one of the two images it loads.
        /// </summary>
        public AksMemorySegmentsEditorControl()
        {
            InitializeComponent();
            InitializeIcons();
            SetModeImage();
            // Keeps the text column in step with edits made directly in the hex editor.
            this.uxHexEditorControl.MemoryChanged += new EventHandler( uxHexEditorControl_MemoryChanged );
        }

        public Boolean AdvancedModeOn
        {
            get { return _advancedModeOn; }
        }

        /// <summary>
        /// Changing this only stores the flag; the Undo button follows it on the next
        /// UpdateAllControls call.
        /// </summary>
        public Boolean AllowUndo
        {
            get { return _undoButtonEnabled; }
            set { _undoButtonEnabled = value; }
        }

        /// <summary>
        /// Write-only; like AllowUndo, it takes effect when UpdateAllControls next runs.
        /// </summary>
        public Boolean AllowSave
        {
            set { _saveButtonEnabled = value; }
        }

        /// <summary>
        /// Setting the id also pushes it, together with its display name, to the hex editor.
        /// </summary>
        public Int32 MemoryFileId
        {
            set
            {
                _memoryFileId = value;
                SetMemoryFileId();
            }

            get
            {
                return _memoryFileId;
            }
        }

        public String YesText
        {
            set
            {
                _yesString = value;
            }
        }

        public String NoText
        {
            set
            {
                _noString = value;
            }
        }

        public event EventHandler CreateSegmentButtonClick
        {
            add
            {
                _createSegmentButtonClickEventHandler += value;
            }
            remove
            {
                _createSegmentButtonClickEventHandler -= value;
            }
        }

        public event EventHandler EditSelectedSegmentButtonClick
        {
            add
            {
                _editSelectedSegmentButtonClickEventHandler += value;
            }
            remove
            {
                _editSelectedSegmentButtonClickEventHandler -= value;
            }
        }

        public event EventHandler DeleteSegmentButtonClick
        {
            add
            {
                _deleteSelectedSegmentButtonClickEventHandler += value;
            }
            remove
            {
                _deleteSelectedSegmentButtonClickEventHandler -= value;
            }
        }

        public event EventHandler AdvancedModeChanged
        {
            add
            {
                _advancedModeChanged += value;
            }
            remove
            {
                _advancedModeChanged -= value;
            }
        }

        public event EventHandler SegmentEditorListItemDblClick
        {
            add
            {
                _segmentEditorListItemDblClick += value;
            }
            remove
            {
                _segmentEditorListItemDblClick -= value;
            }
        }

        public event EventHandler MemorySegmentEditorUndoClicked
        {
            add
            {
                _segmentEditorUndoClicked += value;
            }
            remove
            {
                _segmentEditorUndoClicked -= value;
            }
        }

        public event EventHandler MemorySegmentEditorSaveClicked
        {
            add
            {
                _segmentEditorSaveClicked += value;
            }
            remove
            {
                _segmentEditorSaveClicked -= value;
            }
        }

        public event EventHandler MemorySegmentEditorLoadClicked
        {
            add
            {
                _segmentEditorLoadClicked += value;
            }
            remove
            {
                _segmentEditorLoadClicked -= value;
            }
        }

        /// <summary>
        /// Prilagodjava HEX editor konktrolu parametar tipa it fajla koji se prikazuje
        /// </summary>
        private void SetMemoryFileId()
        {
            if (this.uxHexEditorControl != null)
            {
                this.uxHexEditorControl.MemoryFileId = _memoryFileId;
                this.uxHexEditorControl.MemoryFileName = ServerSideTextStrings.GetMemoryTypeString(_memoryFileId);
            }
        }

        /// <summary>
        /// Inicijalizacija ikonica uz dugmad
        /// </summary>
        private void InitializeIcons()
        {
            this.uxBarNewSegment.Glyph = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.NewSegment);
            this.uxBarEditSegment.Glyph = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.EditSegment);
            this.uxBarDeleteSegment.Glyph = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.DeleteSegment);
            this.uxBarSaveToFile.Glyph = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.GenerateFile);
            this.uxBarLoadFromFile.Glyph = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.LoadFromFile);
            this.uxBarUndo.Glyph = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Undo);
            this._simpleImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Simple);
            this._advancedImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Advanced);
        }

        /// <summary>
        /// Postavljanje ikonice dugmeta za promenu
        /// osnovnog/uprostenog moda rada
        /// </summary>
        private void SetModeImage()
        {
            Image imgToShow = this._advancedImage;
            SplitPanelVisibility panelVisibility = SplitPanelVisibility.Both;
            if (!this._advancedModeOn)
            {
                imgToShow = this._simpleImage;
                panelVisibility = SplitPanelVisibility.Panel1;
            }

            this.uxBarAdvanced.Glyph = imgToShow;
            this.uxSplitContainerControl.PanelVisibility = panelVisibility;
        }

        /// <summary>
        /// Sakriva kolonu koja predstavlja zauzetost segmenta memorije
        /// </summary>
        /// <param name="isProvisional">Da li je uredjaj provizioni</param>
        public void SetForProvisionalProduct( Boolean isProvisional )
        {
            // A provisional product hides the free-memory column; any other product shows it.
            this.uxIsFreeMemory.Visible = !isProvisional;
        }

        /// <summary>
        /// Podesava looknfeel za prikaz memorije porudjbine,
        /// u ovom relimu se neke kontrole ne mogu koristiti
        /// i ne vide se u uprosenom modu rada
        /// </summary>
        public void SetForOrderMemoryView( String inIsFreeMemoryCaption )
        {
            this._advancedModeOn = false;
            this.uxIsFreeMemory.Caption = inIsFreeMemoryCaption;
            this.uxBarAdvanced.Down = false;
            SetModeImage();
        }

        /// <summary>
        /// Metoda za oslobadjanje resursa
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Omogucava rad sa memorijom proizvoda
        /// </summary>
        /// <param name="inEnabled"></param>
        public void EnableProductMemoryView( Boolean inEnabled )
        {
            this._isOrderMemory = !inEnabled;

            this._createSegmentButtonEnabled = inEnabled;
            this._editSegmentButtonEnabled = inEnabled;
            this._deleteSegmentButtonEnabled = inEnabled;
        }

        /// <summary>
        /// Starts from the stored flags, then turns off buttons by mode: spectator mode turns off
        /// all but Save; otherwise an empty list turns off Edit and Delete (and Load too for order
        /// memory), and memory-full mode turns off Create. Save follows only its own flag.
        /// </summary>
        public void UpdateAllControls()
        {
            Boolean createButtonEnabled = this._createSegmentButtonEnabled;
            Boolean editButtonEnabled = this._editSegmentButtonEnabled;
            Boolean deleteButtonEnabled = this._deleteSegmentButtonEnabled;
            Boolean loadButtonEnabled = _loadButtonEnabled;
            Boolean saveButtonEnabled = this._saveButtonEnabled;
            Boolean undoButtonEnabled = this._undoButtonEnabled;

            if (this._spectatorModeActive)
            {
                createButtonEnabled = false;
                editButtonEnabled = false;
                deleteButtonEnabled = false;
                loadButtonEnabled = false;
                undoButtonEnabled = false;
            }
            else
            {
                if (uxSegmentsEditorTreeList.Nodes.Count == 0)
                {
                    deleteButtonEnabled = false;
                    editButtonEnabled = false;
                    if (this._isOrderMemory)
                    {
                        loadButtonEnabled = false;
                    }
                }
                if (this._memoryFullMode)
                {
                    createButtonEnabled = false;
                }
            }

            this.uxBarNewSegment.Enabled = createButtonEnabled;
            this.uxBarEditSegment.Enabled = editButtonEnabled;
            this.uxBarDeleteSegment.Enabled = deleteButtonEnabled;
            this.uxBarLoadFromFile.Enabled = loadButtonEnabled;
            this.uxBarUndo.Enabled = undoButtonEnabled;
            this.uxBarSaveToFile.Enabled = saveButtonEnabled;
        }

        /// <summary>
        /// Prepare for adding new memory segments
        /// </summary>
        public void BeginAddSegments()
        {
            // Together with EndAddSegments this brackets a run of AddSegment calls so the tree
            // list takes the new nodes as one batch.
            this.uxSegmentsEditorTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// End adding new memory segments
        /// </summary>
        public void EndAddSegments()
        {
            this.uxSegmentsEditorTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Dodaje novi segment memorije u editor
        /// </summary>
        /// <param name="inID">Memory segment ID</param>
        /// <param name="inColor">Boja segmenta</param>
        /// <param name="inSegmentName">Naziv segmenta</param>
        /// <param name="inSegmentDescription">Opis segmenta memorije</param>
        /// <param name="inFrom">Pocetna adresa</param>
        /// <param name="inTo">Krajnja adresa adresa</param>
        /// <param name="inLength">Duzina segmenta</param>
        /// <param name="inIsFreeMemory">Da li je memorija slobodna</param>
        /// <param name="inSegmentData">Podaci u segmentu u TEXT formatu</param>
        /// <param name="inParam">Dodatni parametri segmenta</param>
        public void AddSegment( String inID, Color inColor, String inSegmentName, String inSegmentDescription, Int32 inFrom, Int32 inTo, Int32 inLength,
            Boolean inIsFreeMemory, String inSegmentData, object inParam )
        {
            // The yes/no text for the free-memory column is chosen from the strings stored at the
            // time of the call.
            String isFreeMemString = inIsFreeMemory ? this._yesString : this._noString;
            // A null parent makes every segment a top-level node, so Nodes indices line up with
            // the order of adding.
            TreeListNode node = this.uxSegmentsEditorTreeList.AppendNode( null, -1 );
            // Product memory segments are always editable; in order memory only free segments are,
            // e.g. order memory with inIsFreeMemory false gives false.
            Boolean isEditableSegment = (inIsFreeMemory && _isOrderMemory) || (!_isOrderMemory);

            // With data the segment is written into the hex editor from that text; with an empty
            // string a new segment of inLength bytes is created at inFrom instead.
            if (inSegmentData != String.Empty)
            {
                this.uxHexEditorControl.AddSegment( inFrom, inSegmentData, inColor, inIsFreeMemory, _isOrderMemory );
            }
            else
            {
                this.uxHexEditorControl.AddNewSegment( inFrom, inLength, inColor, inIsFreeMemory, _isOrderMemory );
            }

            String stringSegmentData;
            // The row text is read back from the hex editor rather than taken from inSegmentData,
            // so it shows what the editor actually holds.
            uxHexEditorControl.GetStringSegmentByOffset( inFrom, inLength, out stringSegmentData );
            String outStr;
            // Substring throws when the text is shorter than inLength; the catch then keeps the
            // whole text, e.g. 3 characters with inLength 8 stay as they are.
            try
            {
                outStr = stringSegmentData.Substring( 0, inLength );
            }
            catch
            {
                outStr = stringSegmentData;
            }
            // Segments whose text is only placeholder dots end up with an empty cell.
            outStr = RemoveDots( outStr );

            // The address format is set on the whole column on each add, so every row follows the
            // hex mode in force at the latest AddSegment call.
            if (this._hexAddressModeActive)
            {
                uxFromColumn.Format.FormatString = HEX_FORMAT;
                uxToColumn.Format.FormatString = HEX_FORMAT;
            }
            else
            {
                uxFromColumn.Format.FormatString = null;
                uxToColumn.Format.FormatString = null;
            }

            if (node != null)
            {
                node.SetValue( ColumnID, inID );
                node.SetValue( ColumnSegmentName, inSegmentName );
                node.SetValue( ColumnSegmentDescription, inSegmentDescription );
                node.SetValue( ColumnFromAddress, inFrom );
                node.SetValue( ColumnToAddress, inTo );
                node.SetValue( ColumnLength, inLength );
                node.SetValue( ColumnIsFreeMemory, isFreeMemString );
                node.SetValue( ColumnSegmentData, outStr );
                // The tag keeps color, editability, offset, length and the caller's parameter;
                // drawing, editing limits, selection queries and hex-editor sync all read it back
                // from here.
                node.Tag = new MemorySegmentNodeInfo( inColor, inSegmentName, inSegmentDescription, isEditableSegment, inFrom, inLength, inParam );
            }
        }

        /// <summary>
        /// Gets node tag converted to MemorySegmentNodeInfo class
        /// </summary>
        /// <param name="inNode">Tree list node </param>
        /// <returns>Node tag as MemorySegmentNodeInfo</returns>
        private static MemorySegmentNodeInfo GetSegmentNodeInfo( TreeListNode inNode )
        {
            MemorySegmentNodeInfo retVal = null;
            if (inNode != null && inNode.Tag != null)
            {
                retVal = inNode.Tag as MemorySegmentNodeInfo;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the inParam that AddSegment stored for the first selected node, or null when
        /// nothing is selected or the node has no segment info.
        /// </summary>
        public Object GetSelectedSegmentTag()
        {
            Object retVal = null;
            TreeListMultiSelection selectedList = this.uxSegmentsEditorTreeList.Selection;
            if (selectedList != null)
            {
                if (selectedList.Count > 0)
                {
                    TreeListNode selectedNode = selectedList[0];
                    if (selectedNode != null)
                    {
                        MemorySegmentNodeInfo nodeInfo = GetSegmentNodeInfo( selectedNode );
                        if (nodeInfo != null)
                        {
                            retVal = nodeInfo.SegmentParam;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the position of the first selected node among the top-level nodes, or -1 when
        /// nothing is selected.
        /// </summary>
        public Int32 GetSelectedSegmentIndex()
        {
            Int32 retVal = -1;
            TreeListMultiSelection selectedList = this.uxSegmentsEditorTreeList.Selection;
            if (selectedList != null)
            {
                if (selectedList.Count > 0)
                {
                    retVal = this.uxSegmentsEditorTreeList.Nodes.IndexOf( selectedList[0] );
                }
            }
            return retVal;
        }

        /// <summary>
        /// Clamps an index past the end to the last node, e.g. 7 with 5 nodes focuses index 4; a
        /// negative index or an empty list focuses nothing.
        /// </summary>
        public void SetSelectedSegmentByIndex( Int32 inItemIndex )
        {
            if (inItemIndex >= this.uxSegmentsEditorTreeList.Nodes.Count)
            {
                inItemIndex = this.uxSegmentsEditorTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && this.uxSegmentsEditorTreeList.Nodes.Count > 0)
            {
                TreeListNode node = this.uxSegmentsEditorTreeList.Nodes[inItemIndex];
                this.uxSegmentsEditorTreeList.SetFocusedNode( node );
            }
        }

        /// <summary>
        /// Brise sve segmente memorije iz editora
        /// </summary>
        public void DeleteAllSegments()
        {
            this.uxSegmentsEditorTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Initialize for memory segments loading
        /// </summary>
        public void HexEditorBeginAddSegments()
        {
            this.uxHexEditorControl.BeginUpdate();
        }

        /// <summary>
        /// Start complete memory segments loading
        /// </summary>
        public void HexEditorEndAddSegments()
        {
            this.uxHexEditorControl.EndUpdate();
        }

        /// <summary>
        /// Postavlja velicinu hex editor kontrole
        /// </summary>
        /// <param name="inLength">Duzina u bajtovima</param>
        public void SetHexEditorAddressSpaceLength( Int32 inLength )
        {
            this.uxHexEditorControl.ClearMemory();
            this.uxHexEditorControl.MaxLength = inLength + 1;
            this.uxHexEditorControl.Length = inLength;
            this.uxHexEditorControl.IsHexView = this._hexAddressModeActive;
        }

        /// <summary>
        /// Skace na zadatu adresu memorije u HEX editoru
        /// </summary>
        /// <param name="inAddress">Zadata adresa memorije</param>
        public void HexEditorGotoAddress( Int32 inAddress )
        {
            this.uxHexEditorControl.GoToAddress( inAddress );
        }

        /// <summary>
        /// Vraca HEX segment memorije u vide HEX stringa
        /// </summary>
        /// <param name="inOffset">Pocetak segmenta</param>
        /// <param name="inLength">Duzina segmenta</param>
        /// <returns>HEX string koji predstavlja sadrzaj segmenta</returns>
        public String HexEditorGetMemoryContent( Int32 inOffset, Int32 inLength )
        {
            return this.uxHexEditorControl.GetSegment( inOffset, inLength );
        }

        /// <summary>
        /// Returns the hex editor's current selection through the two ref parameters; their
        /// incoming values are ignored.
        /// </summary>
        public void HexEditorGetMemorySelectionBlock( ref Int32 refStartAddress, ref Int32 refBlockLength )
        {
            refStartAddress = this.uxHexEditorControl.SelectionStart;
            refBlockLength = this.uxHexEditorControl.SelectionLength;
        }

        /// <summary>
        /// Aktivira HEX mod rada memorijskih segmenata
        /// </summary>
        /// <param name="inActivate"></param>
        public void ActivateHexMode( Boolean inActivate )
        {
            this._hexAddressModeActive = inActivate;
        }

        /// <summary>
        /// Da li je aktivan Hex mod rada
        /// </summary>
        /// <returns></returns>
        public Boolean IsHexModeActive()
        {
            return this._hexAddressModeActive;
        }

        /// <summary>
        /// Aktivira spectator mod rada - samo za pregled
        /// </summary>
        /// <param name="inActive"></param>
        public void ActivateSpectatorMode( Boolean inActive )
        {
            this._spectatorModeActive = inActive;
            this.uxHexEditorControl.SpectatorMode = this._spectatorModeActive;
            this.UpdateAllControls();
        }

        /// <summary>
        /// Refreshes the buttons at once so Create follows the new state.
        /// </summary>
        public void ActivateMemoryFullMode( Boolean inActive )
        {
            this._memoryFullMode = inActive;
            this.UpdateAllControls();
        }

        /// <summary>
        /// Crta celiju ID kolone. U okviru nja crta se boja segmenta a u drugom delu celije
        /// se prikazuje ID segmenta
        /// </summary>
        /// <param name="e"></param>
        private void DrawNodeCell_ID( DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e )
        {
            Object val = e.Node.GetValue( e.Column.AbsoluteIndex );
            if (val != null && e.Node.Tag != null)
            {
                MemorySegmentNodeInfo node = e.Node.Tag as MemorySegmentNodeInfo;
                if (node != null)
                {
                    System.Drawing.Brush segmentColorBrush = new SolidBrush( node.SegmentColor );
                    e.Graphics.FillRectangle( segmentColorBrush, e.Bounds );
                    Font f = this.uxSegmentsEditorTreeList.Font;
                    Brush bForeGround = new SolidBrush( this.uxSegmentsEditorTreeList.ForeColor );
                    Rectangle r = e.Bounds;
                    StringFormat drawFormat = new StringFormat();
                    drawFormat.Alignment = StringAlignment.Near;
                    drawFormat.LineAlignment = StringAlignment.Center;
                    drawFormat.Trimming = StringTrimming.EllipsisCharacter;

                    e.Graphics.DrawString( val.ToString(), f, Brushes.Black, r, drawFormat );
                    segmentColorBrush.Dispose();
                    bForeGround.Dispose();
                    drawFormat.Dispose();
                }
            }
        }

        // Callback  kada se crta odredjena celija u tabeli
        private void uxSegmentsEditorTreeList_CustomDrawNodeCell( object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e )
        {
            Int32 columnIndex = e.Column.AbsoluteIndex;
            switch (columnIndex)
            {
                case ColumnID:
                    DrawNodeCell_ID( e );
                    e.Handled = true;
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        // Callback kada se desi dupli klick na node u tabeli
        private void uxSegmentsEditorTreeList_DoubleClick( object sender, EventArgs e )
        {
            if (this._segmentEditorListItemDblClick != null && this._LeftMouseDblClicked)
            {
                this._segmentEditorListItemDblClick( this, e );
                this.UpdateAllControls();
            }
        }

        // Callback za dupli klik levog dugmeta nad memorije tabelom
        private void uxSegmentsEditorTreeList_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            // Hit-testing at the mouse position shows whether the press landed on a node cell and
            // not on a header or blank area.
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = uxSegmentsEditorTreeList.CalcHitInfo( new Point( e.X, e.Y ) );
            Boolean isOnNodeCell = hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell;
            this._LeftMouseDblClicked = ((e.Button == System.Windows.Forms.MouseButtons.Left) && (e.Clicks > 1) && isOnNodeCell);
        }

        // Callback za klik dugmeta za kreiranje novog segmenta memorije
        private void uxBarNewSegment_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            if (this._createSegmentButtonClickEventHandler != null)
            {
                this._createSegmentButtonClickEventHandler( this, e );
                this.UpdateAllControls();
            }
        }

        // Callback za klik dugmeta za promenu trenutnog segmenta memorije
        private void uxBarEditSegment_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            if (this._editSelectedSegmentButtonClickEventHandler != null)
            {
                this._editSelectedSegmentButtonClickEventHandler( this, e );
                this.UpdateAllControls();
            }
        }

        // Callback za klik dugmeta za brisanje trenutnog segmenta memorije
        private void uxBarDeleteSegment_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            if (this._deleteSelectedSegmentButtonClickEventHandler != null)
            {
                this._deleteSelectedSegmentButtonClickEventHandler( this, e );
                this.UpdateAllControls();
            }
        }

        // Callback za klik dugmeta za smestanje sregmenata memorije u fajl
        private void uxBarSaveToFile_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            if (this._segmentEditorSaveClicked != null)
            {
                this._segmentEditorSaveClicked( sender, e );
            }
        }

        // Callback za klik dugmeta za citanje sregmenata memorije iz fajla
        private void uxBarLoadFromFile_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            // The buttons are refreshed after loading because the number of segments may have
            // changed.
            if (this._segmentEditorLoadClicked != null)
            {
                this._segmentEditorLoadClicked( sender, e );
                this.UpdateAllControls();
            }
        }

        // Callback za klik dugmeta za promenu pogleda
        private void uxBarAdvanced_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            this._advancedModeOn = this.uxBarAdvanced.Down;
            this.SetModeImage();
            if (this._advancedModeChanged != null)
            {
                this._advancedModeChanged( this, e );
            }
        }

        // Callback za promenu fokusa nad nodom
        private void uxSegmentsEditorTreeList_MouseClick( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            TreeListMultiSelection selectedList = this.uxSegmentsEditorTreeList.Selection;
            if (selectedList != null)
            {
                if (selectedList.Count > 0)
                {
                    TreeListNode selectedNode = selectedList[0];
                    if (selectedNode != null)
                    {
                        MemorySegmentNodeInfo nodeInfo = GetSegmentNodeInfo( selectedNode );
                        if (nodeInfo != null)
                        {
                            this.uxSegmentText.OptionsColumn.AllowEdit = nodeInfo.Editable;
                            this.uxRepositoryItemMemoExEdit.MaxLength = nodeInfo.Length;
                        }
                    }
                }
            }
        }

        // Callback za promenu po koloni
        private void uxSegmentsEditorTreeList_CellValueChanging( object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e )
        {
            MemorySegmentNodeInfo nodeInfo = e.Node.Tag as MemorySegmentNodeInfo;
            if (nodeInfo != null)
            {
                String newSegmentData = e.Value as String;
                if (newSegmentData != null)
                {
                    uxHexEditorControl.EditSegment( nodeInfo.Offset, newSegmentData );
                }
            }
        }

        // Callback za promenu po koloni
        private void uxSegmentsEditorTreeList_CellValueChanged( object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e )
        {
            TreeListMultiSelection selectedList = this.uxSegmentsEditorTreeList.Selection;
            if (selectedList != null)
            {
                if (selectedList.Count > 0)
                {
                    TreeListNode selectedNode = selectedList[0];
                    if (selectedNode != null)
                    {
                        MemorySegmentNodeInfo nodeInfo = GetSegmentNodeInfo( selectedNode );
                        if (nodeInfo != null)
                        {
                            String segmentData = selectedNode.GetValue( ColumnSegmentData ) as String;
                            if (segmentData != null)
                            {
                                if (segmentData.Length > nodeInfo.Length)
                                {
                                    selectedNode.SetValue( ColumnSegmentData, segmentData.Substring( 0, nodeInfo.Length ) );
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns each middle-dot placeholder into a space; if the result holds anything other than
        /// spaces it is returned whole, otherwise an empty string is returned, e.g. "A·B" gives "A
        /// B" and "··" gives "".
        /// </summary>
        private static String RemoveDots( String inString )
        {
            String result = String.Empty;
            String noDotString = inString.Replace( '·'.ToString(), " " );
            foreach (char ch in noDotString)
            {
                if (ch != ' ')
                {
                    result = noDotString;
                    break;
                }
            }

            return result;
        }

        // Callback za promenu sadzaja u editovanjim kontrolama
        private void uxHexEditorControl_MemoryChanged( object sender, EventArgs e )
        {
            // The offset is passed by ref and the hex editor sets it; it is then matched against
            // each segment's start offset.
            Int32 offset = 0;

            String editorSegment;
            Boolean bGetValue = this.uxHexEditorControl.GetStringSegment( ref offset, out editorSegment );
            if (bGetValue && editorSegment != null)
            {
                // Only the first row whose segment starts at that offset is updated; the loop
                // stops there.
                foreach (TreeListNode node in uxSegmentsEditorTreeList.Nodes)
                {
                    MemorySegmentNodeInfo nodeInfo = GetSegmentNodeInfo( node );
                    if (nodeInfo != null && nodeInfo.Offset == offset)
                    {
                        node.SetValue( ColumnSegmentData, RemoveDots( editorSegment ) );
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// After the host undoes, the Undo button stays disabled until AllowUndo is set to true
        /// again and the buttons are refreshed.
        /// </summary>
        private void uxBarUndo_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            if (this._segmentEditorUndoClicked != null)
            {
                this._segmentEditorUndoClicked( sender, e );
                this._undoButtonEnabled = false;
                this.UpdateAllControls();
            }
        }

        /// <summary>
        /// Builds the layout: a vertical split with the tree list in Panel1 and the hex editor in
        /// Panel2, and a toolbar docked at the right. It also hooks up every tree list and toolbar
        /// handler, including FocusedNodeChanged routed to the MouseClick handler. Only the text
        /// column is editable; the other columns are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AksMemorySegmentsEditorControl ) );
            this.uxSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.uxSegmentsEditorTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSegmentName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSegmentDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxFromColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxToColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLengthColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxIsFreeMemory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSegmentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxRepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.uxHexEditorControl = new Aladdin.HaspSrm.FactorySrm.CustomControls.MemoryEditorControl();
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBarManager = new DevExpress.XtraBars.BarManager( this.components );
            this.uxBar = new DevExpress.XtraBars.Bar();
            this.uxBarNewSegment = new DevExpress.XtraBars.BarLargeButtonItem();
            this.uxBarEditSegment = new DevExpress.XtraBars.BarLargeButtonItem();
            this.uxBarDeleteSegment = new DevExpress.XtraBars.BarLargeButtonItem();
            this.uxBarSaveToFile = new DevExpress.XtraBars.BarLargeButtonItem();
            this.uxBarLoadFromFile = new DevExpress.XtraBars.BarLargeButtonItem();
            this.uxBarUndo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.uxBarAdvanced = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxSplitContainerControl)).BeginInit();
            this.uxSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentsEditorTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRepositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSplitContainerControl
            // 
            this.uxSplitContainerControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            resources.ApplyResources( this.uxSplitContainerControl, "uxSplitContainerControl" );
            this.uxSplitContainerControl.Horizontal = false;
            this.uxSplitContainerControl.Name = "uxSplitContainerControl";
            this.uxSplitContainerControl.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxSplitContainerControl.Panel1.Controls.Add( this.uxSegmentsEditorTreeList );
            this.uxSplitContainerControl.Panel1.MinSize = 150;
            resources.ApplyResources( this.uxSplitContainerControl.Panel1, "uxSplitContainerControl.Panel1" );
            this.uxSplitContainerControl.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxSplitContainerControl.Panel2.Controls.Add( this.uxHexEditorControl );
            resources.ApplyResources( this.uxSplitContainerControl.Panel2, "uxSplitContainerControl.Panel2" );
            this.uxSplitContainerControl.SplitterPosition = 150;
            // 
            // uxSegmentsEditorTreeList
            // 
            this.uxSegmentsEditorTreeList.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.uxIDColumn,
                this.uxSegmentName,
                this.uxSegmentDescription,
                this.uxFromColumn,
                this.uxToColumn,
                this.uxLengthColumn,
                this.uxIsFreeMemory,
                this.uxSegmentText} );
            resources.ApplyResources( this.uxSegmentsEditorTreeList, "uxSegmentsEditorTreeList" );
            this.uxSegmentsEditorTreeList.Name = "uxSegmentsEditorTreeList";
            this.uxSegmentsEditorTreeList.OptionsBehavior.AutoMoveRowFocus = true;
            this.uxSegmentsEditorTreeList.OptionsBehavior.EnterMovesNextColumn = true;
            this.uxSegmentsEditorTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxSegmentsEditorTreeList.OptionsBehavior.ShowEditorOnMouseUp = true;
            this.uxSegmentsEditorTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxSegmentsEditorTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxSegmentsEditorTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxSegmentsEditorTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxSegmentsEditorTreeList.OptionsView.ShowRoot = false;
            this.uxSegmentsEditorTreeList.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.uxRepositoryItemMemoExEdit} );
            this.uxSegmentsEditorTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler( this.uxSegmentsEditorTreeList_MouseDown );
            this.uxSegmentsEditorTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler( this.uxSegmentsEditorTreeList_CustomDrawNodeCell );
            this.uxSegmentsEditorTreeList.MouseClick += new System.Windows.Forms.MouseEventHandler( this.uxSegmentsEditorTreeList_MouseClick );
            this.uxSegmentsEditorTreeList.FocusedNodeChanged += delegate { this.uxSegmentsEditorTreeList_MouseClick( this.uxSegmentsEditorTreeList, null ); };
            this.uxSegmentsEditorTreeList.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler( this.uxSegmentsEditorTreeList_CellValueChanging );
            this.uxSegmentsEditorTreeList.DoubleClick += new System.EventHandler( this.uxSegmentsEditorTreeList_DoubleClick );
            this.uxSegmentsEditorTreeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler( this.uxSegmentsEditorTreeList_CellValueChanged );
            // 
            // uxIDColumn
            // 
            resources.ApplyResources( this.uxIDColumn, "uxIDColumn" );
            this.uxIDColumn.FieldName = "ID";
            this.uxIDColumn.Name = "uxIDColumn";
            this.uxIDColumn.OptionsColumn.AllowEdit = false;
            this.uxIDColumn.OptionsColumn.AllowMove = false;
            this.uxIDColumn.OptionsColumn.ReadOnly = true;
            // 
            // uxSegmentName
            // 
            resources.ApplyResources( this.uxSegmentName, "uxSegmentName" );
            this.uxSegmentName.FieldName = "Name";
            this.uxSegmentName.Name = "uxSegmentName";
            this.uxSegmentName.OptionsColumn.AllowEdit = false;
            this.uxSegmentName.OptionsColumn.AllowMove = false;
            this.uxSegmentName.OptionsColumn.ReadOnly = true;
            // 
            // uxSegmentDescription
            // 
            resources.ApplyResources( this.uxSegmentDescription, "uxSegmentDescription" );
            this.uxSegmentDescription.FieldName = "Description";
            this.uxSegmentDescription.Name = "uxSegmentDescription";
            this.uxSegmentDescription.OptionsColumn.AllowEdit = false;
            this.uxSegmentDescription.OptionsColumn.AllowMove = false;
            this.uxSegmentDescription.OptionsColumn.ReadOnly = true;
            // 
            // uxFromColumn
            // 
            resources.ApplyResources( this.uxFromColumn, "uxFromColumn" );
            this.uxFromColumn.FieldName = "From";
            this.uxFromColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxFromColumn.Name = "uxFromColumn";
            this.uxFromColumn.OptionsColumn.AllowEdit = false;
            this.uxFromColumn.OptionsColumn.AllowMove = false;
            this.uxFromColumn.OptionsColumn.ReadOnly = true;
            // 
            // uxToColumn
            // 
            resources.ApplyResources( this.uxToColumn, "uxToColumn" );
            this.uxToColumn.FieldName = "To";
            this.uxToColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxToColumn.Name = "uxToColumn";
            this.uxToColumn.OptionsColumn.AllowEdit = false;
            this.uxToColumn.OptionsColumn.AllowMove = false;
            this.uxToColumn.OptionsColumn.ReadOnly = true;
            // 
            // uxLengthColumn
            // 
            resources.ApplyResources( this.uxLengthColumn, "uxLengthColumn" );
            this.uxLengthColumn.FieldName = "Length";
            this.uxLengthColumn.Name = "uxLengthColumn";
            this.uxLengthColumn.OptionsColumn.AllowEdit = false;
            this.uxLengthColumn.OptionsColumn.AllowMove = false;
            this.uxLengthColumn.OptionsColumn.ReadOnly = true;
            // 
            // uxIsFreeMemory
            // 
            resources.ApplyResources( this.uxIsFreeMemory, "uxIsFreeMemory" );
            this.uxIsFreeMemory.FieldName = "IsFreeMemory";
            this.uxIsFreeMemory.Name = "uxIsFreeMemory";
            this.uxIsFreeMemory.OptionsColumn.AllowEdit = false;
            this.uxIsFreeMemory.OptionsColumn.AllowMove = false;
            this.uxIsFreeMemory.OptionsColumn.ReadOnly = true;
            // 
            // uxSegmentText
            // 
            resources.ApplyResources( this.uxSegmentText, "uxSegmentText" );
            this.uxSegmentText.ColumnEdit = this.uxRepositoryItemMemoExEdit;
            this.uxSegmentText.FieldName = "Text";
            this.uxSegmentText.Name = "uxSegmentText";
            this.uxSegmentText.OptionsColumn.AllowMove = false;
            this.uxSegmentText.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // uxRepositoryItemMemoExEdit
            // 
            resources.ApplyResources( this.uxRepositoryItemMemoExEdit, "uxRepositoryItemMemoExEdit" );
            this.uxRepositoryItemMemoExEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.uxRepositoryItemMemoExEdit.Name = "uxRepositoryItemMemoExEdit";
            this.uxRepositoryItemMemoExEdit.PopupStartSize = new System.Drawing.Size( 400, 150 );
            this.uxRepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // uxHexEditorControl
            // 
            resources.ApplyResources( this.uxHexEditorControl, "uxHexEditorControl" );
            this.uxHexEditorControl.EditEnabled = true;
            this.uxHexEditorControl.Length = 0;
            this.uxHexEditorControl.MaxLength = 4000;
            this.uxHexEditorControl.MemoryBase64String = "";
            this.uxHexEditorControl.MemoryFileId = 0;
            this.uxHexEditorControl.MemoryFileName = "";
            this.uxHexEditorControl.MemoryString = "";
            this.uxHexEditorControl.Modified = true;
            this.uxHexEditorControl.Name = "uxHexEditorControl";
            this.uxHexEditorControl.Offset = 0;
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources( this.uxMainPanel, "uxMainPanel" );
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxBarManager
            // 
            this.uxBarManager.AllowCustomization = false;
            this.uxBarManager.AllowMoveBarOnToolbar = false;
            this.uxBarManager.AllowQuickCustomization = false;
            this.uxBarManager.Bars.AddRange( new DevExpress.XtraBars.Bar[] {
                this.uxBar} );
            this.uxBarManager.DockControls.Add( this.barDockControlTop );
            this.uxBarManager.DockControls.Add( this.barDockControlBottom );
            this.uxBarManager.DockControls.Add( this.barDockControlLeft );
            this.uxBarManager.DockControls.Add( this.barDockControlRight );
            this.uxBarManager.Form = this;
            this.uxBarManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
                this.uxBarNewSegment,
                this.uxBarEditSegment,
                this.uxBarDeleteSegment,
                this.uxBarSaveToFile,
                this.uxBarLoadFromFile,
                this.uxBarUndo,
                this.uxBarAdvanced} );
            this.uxBarManager.MaxItemId = 7;
            // 
            // uxBar
            // 
            this.uxBar.BarName = "MemoryBar";
            this.uxBar.DockCol = 0;
            this.uxBar.DockRow = 0;
            this.uxBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
            this.uxBar.FloatLocation = new System.Drawing.Point( 237, 140 );
            this.uxBar.FloatSize = new System.Drawing.Size( 46, 24 );
            this.uxBar.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxBarNewSegment, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph ),
                new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxBarEditSegment, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph ),
                new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxBarDeleteSegment, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph ),
                new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxBarSaveToFile, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph ),
                new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxBarLoadFromFile, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph ),
                new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxBarUndo, DevExpress.XtraBars.BarItemPaintStyle.Standard ),
                new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxBarAdvanced, DevExpress.XtraBars.BarItemPaintStyle.Standard )} );
            this.uxBar.OptionsBar.AllowQuickCustomization = false;
            this.uxBar.OptionsBar.DisableClose = true;
            this.uxBar.OptionsBar.DisableCustomization = true;
            this.uxBar.OptionsBar.DrawDragBorder = false;
            this.uxBar.OptionsBar.RotateWhenVertical = false;
            this.uxBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources( this.uxBar, "uxBar" );
            // 
            // uxBarNewSegment
            // 
            resources.ApplyResources( this.uxBarNewSegment, "uxBarNewSegment" );
            this.uxBarNewSegment.Id = 0;
            this.uxBarNewSegment.Name = "uxBarNewSegment";
            this.uxBarNewSegment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.uxBarNewSegment_ItemClick );
            // 
            // uxBarEditSegment
            // 
            resources.ApplyResources( this.uxBarEditSegment, "uxBarEditSegment" );
            this.uxBarEditSegment.Id = 1;
            this.uxBarEditSegment.Name = "uxBarEditSegment";
            this.uxBarEditSegment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.uxBarEditSegment_ItemClick );
            // 
            // uxBarDeleteSegment
            // 
            resources.ApplyResources( this.uxBarDeleteSegment, "uxBarDeleteSegment" );
            this.uxBarDeleteSegment.Id = 2;
            this.uxBarDeleteSegment.Name = "uxBarDeleteSegment";
            this.uxBarDeleteSegment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.uxBarDeleteSegment_ItemClick );
            // 
            // uxBarSaveToFile
            // 
            resources.ApplyResources( this.uxBarSaveToFile, "uxBarSaveToFile" );
            this.uxBarSaveToFile.Id = 3;
            this.uxBarSaveToFile.Name = "uxBarSaveToFile";
            this.uxBarSaveToFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.uxBarSaveToFile_ItemClick );
            // 
            // uxBarLoadFromFile
            // 
            resources.ApplyResources( this.uxBarLoadFromFile, "uxBarLoadFromFile" );
            this.uxBarLoadFromFile.Id = 4;
            this.uxBarLoadFromFile.Name = "uxBarLoadFromFile";
            this.uxBarLoadFromFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.uxBarLoadFromFile_ItemClick );
            // 
            // uxBarUndo
            // 
            resources.ApplyResources( this.uxBarUndo, "uxBarUndo" );
            this.uxBarUndo.Id = 5;
            this.uxBarUndo.Name = "uxBarUndo";
            this.uxBarUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.uxBarUndo_ItemClick );
            // 
            // uxBarAdvanced
            // 
            this.uxBarAdvanced.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.uxBarAdvanced.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources( this.uxBarAdvanced, "uxBarAdvanced" );
            this.uxBarAdvanced.Down = true;
            this.uxBarAdvanced.Id = 6;
            this.uxBarAdvanced.Name = "uxBarAdvanced";
            this.uxBarAdvanced.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.uxBarAdvanced_ItemClick );
            // 
            // AksMemorySegmentsEditorControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)) );
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseFont = true;
            this.Controls.Add( this.uxSplitContainerControl );
            this.Controls.Add( this.uxMainPanel );
            this.Controls.Add( this.barDockControlLeft );
            this.Controls.Add( this.barDockControlRight );
            this.Controls.Add( this.barDockControlBottom );
            this.Controls.Add( this.barDockControlTop );
            this.Name = "AksMemorySegmentsEditorControl";
            resources.ApplyResources( this, "$this" );
            ((System.ComponentModel.ISupportInitialize)(this.uxSplitContainerControl)).EndInit();
            this.uxSplitContainerControl.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentsEditorTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRepositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarManager)).EndInit();
            this.ResumeLayout( false );
        }
    }
}
