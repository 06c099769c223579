/*
 * Hosts a hex box, a text box and an address column inside one panel, and hands nearly all
 * storage, editing and selection work to a HexEditController built over those three boxes. Public
 * members forward to the controller behind range checks. Content changes go through the Modified
 * setter, which raises MemoryChanged. Scrolling either data box copies its scroll position to the
 * other box and to the address column through native window messages. Panel layout asks the
 * controller to size the boxes and then rebuilds the address labels from its column and row
 * counts. BeginUpdate and EndUpdate suppress that rebuild during bulk changes, so EndUpdate must
 * follow BeginUpdate or the labels stay stale.
 */
#region Using directives

using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;   
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
	/// <summary>
    /// Represents a control which can display and edit memory as a string, byte array, bits and text.
	/// </summary>
	public class MemoryEditorControl : System.Windows.Forms.UserControl
	{

	    /// <summary>
	    /// Parent of all three boxes; its Layout event drives both box sizing and the rebuild of
	    /// the address labels.
	    /// </summary>
	    private System.Windows.Forms.Panel uxSplitPanel;
	    /// <summary>
	    /// Read-only, not a tab stop, and its Enter handler pushes focus away, so it only displays
	    /// row addresses.
	    /// </summary>
	    private HexEditBase uxVerticalAddressBox;
		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region Windows Form Designer generated code

		/// <summary>
        /// Creates and lays out the child controls.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryEditorControl));
			this.uxSplitPanel = new System.Windows.Forms.Panel();
			this.uxHexBox = new HexEditBox();
			this.uxAsciiBox = new Aladdin.HaspSrm.FactorySrm.CustomControls.LinkedBox();
			this.uxVerticalAddressBox = new HexEditBase();
			this.uxAsciiContextMenu = new System.Windows.Forms.ContextMenu();
			this.uxAsciiCopyMenuItem = new System.Windows.Forms.MenuItem();
			this.uxAsciiPasteMenuItem = new System.Windows.Forms.MenuItem();
			this.uxAsciiClearMenuItem = new System.Windows.Forms.MenuItem();
			this.uxHexContextMenu = new System.Windows.Forms.ContextMenu();
			this.uxHexCopyMenuItem = new System.Windows.Forms.MenuItem();
			this.uxHexPasteMenuItem = new System.Windows.Forms.MenuItem();
			this.uxHexClearMenuItem = new System.Windows.Forms.MenuItem();
			this.uxSplitPanel.SuspendLayout();
            this.SuspendLayout();
			// 
			// uxSplitPanel
			// 
			resources.ApplyResources(this.uxSplitPanel, "uxSplitPanel");
			this.uxSplitPanel.BackColor = System.Drawing.Color.White;
			this.uxSplitPanel.Controls.Add(this.uxHexBox);
			this.uxSplitPanel.Controls.Add(this.uxAsciiBox);
			this.uxSplitPanel.Controls.Add(this.uxVerticalAddressBox);
			this.uxSplitPanel.Name = "uxSplitPanel";
			this.uxSplitPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.uxSplitPanel_Layout);
			// 
			// uxHexBox
			// 
			resources.ApplyResources(this.uxHexBox, "uxHexBox");
			this.uxHexBox.BackColor = System.Drawing.Color.White;
			this.uxHexBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.uxHexBox.ChangedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.uxHexBox.ChangedTextColor = System.Drawing.Color.Maroon;
			this.uxHexBox.ConflictDisabledBackColor = System.Drawing.Color.White;
			this.uxHexBox.ConflictTextColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.uxHexBox.DisabledOrderTextColor = System.Drawing.Color.Empty;
			this.uxHexBox.DisabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.uxHexBox.DontScroll = false;
			this.uxHexBox.EditEnabled = false;
			this.uxHexBox.HideSelection = false;
			this.uxHexBox.InitialBackColor = System.Drawing.Color.White;
			this.uxHexBox.InitialTextColor = System.Drawing.SystemColors.WindowText;
			this.uxHexBox.Name = "uxHexBox";
			this.uxHexBox.Enter += new System.EventHandler(this.uxHexBox_Enter);
			this.uxHexBox.VScroll += new System.EventHandler(this.hexBox_VScroll);
			this.uxHexBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxHexBox_MouseDown);
			// 
			// uxAsciiBox
			// 
			resources.ApplyResources(this.uxAsciiBox, "uxAsciiBox");
			this.uxAsciiBox.BackColor = System.Drawing.Color.White;
			this.uxAsciiBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.uxAsciiBox.ChangedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.uxAsciiBox.ChangedTextColor = System.Drawing.Color.Maroon;
			this.uxAsciiBox.ConflictDisabledBackColor = System.Drawing.Color.Empty;
			this.uxAsciiBox.ConflictTextColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.uxAsciiBox.DisabledOrderTextColor = System.Drawing.Color.Black;
			this.uxAsciiBox.DisabledTextColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.uxAsciiBox.DontScroll = false;
			this.uxAsciiBox.EditEnabled = false;
			this.uxAsciiBox.InitialBackColor = System.Drawing.Color.White;
			this.uxAsciiBox.InitialTextColor = System.Drawing.SystemColors.WindowText;
			this.uxAsciiBox.Name = "uxAsciiBox";
			this.uxAsciiBox.Enter += new System.EventHandler(this.uxAsciiBox_Enter);
			this.uxAsciiBox.VScroll += new System.EventHandler(this.asciiBox_VScroll);
			this.uxAsciiBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxAsciiBox_MouseDown);
			// 
			// uxVerticalAddressBox
			// 
			this.uxVerticalAddressBox.BackColor = System.Drawing.Color.White;
			this.uxVerticalAddressBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.uxVerticalAddressBox.Cursor = System.Windows.Forms.Cursors.Arrow;
			resources.ApplyResources(this.uxVerticalAddressBox, "uxVerticalAddressBox");
			this.uxVerticalAddressBox.ForeColor = System.Drawing.Color.DimGray;
			this.uxVerticalAddressBox.Name = "uxVerticalAddressBox";
			this.uxVerticalAddressBox.ReadOnly = true;
			this.uxVerticalAddressBox.TabStop = false;
			this.uxVerticalAddressBox.Enter += new System.EventHandler(this.AddressBox_Enter);
			// 
			// uxAsciiContextMenu
			// 
			this.uxAsciiContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.uxAsciiCopyMenuItem,
																								this.uxAsciiPasteMenuItem,
																								this.uxAsciiClearMenuItem});
			// 
			// uxAsciiCopyMenuItem
			// 
			this.uxAsciiCopyMenuItem.Index = 0;
			resources.ApplyResources(this.uxAsciiCopyMenuItem, "uxAsciiCopyMenuItem");
			this.uxAsciiCopyMenuItem.Click += new System.EventHandler(this.uxAsciiCopyMenuIte_Click);
			// 
			// uxAsciiPasteMenuItem
			// 
			this.uxAsciiPasteMenuItem.Index = 1;
			resources.ApplyResources(this.uxAsciiPasteMenuItem, "uxAsciiPasteMenuItem");
			this.uxAsciiPasteMenuItem.Click += new System.EventHandler(this.uxAsciiPasteMenuIte_Click);
			// 
			// uxAsciiClearMenuItem
			// 
			this.uxAsciiClearMenuItem.Index = 2;
			resources.ApplyResources(this.uxAsciiClearMenuItem, "uxAsciiClearMenuItem");
			this.uxAsciiClearMenuItem.Click += new System.EventHandler(this.uxAsciiClearMenuIte_Click);
			// 
			// uxHexContextMenu
			// 
			this.uxHexContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.uxHexCopyMenuItem,
																							  this.uxHexPasteMenuItem,
																							  this.uxHexClearMenuItem});
			// 
			// uxHexCopyMenuItem
			// 
			this.uxHexCopyMenuItem.Index = 0;
			resources.ApplyResources(this.uxHexCopyMenuItem, "uxHexCopyMenuItem");
			this.uxHexCopyMenuItem.Click += new System.EventHandler(this.uxHexCopyMenuIte_Click);
			// 
			// uxHexPasteMenuItem
			// 
			this.uxHexPasteMenuItem.Index = 1;
			resources.ApplyResources(this.uxHexPasteMenuItem, "uxHexPasteMenuItem");
			this.uxHexPasteMenuItem.Click += new System.EventHandler(this.uxHexPasteMenuIte_Click);
			// 
			// uxHexClearMenuItem
			// 
			this.uxHexClearMenuItem.Index = 2;
			resources.ApplyResources(this.uxHexClearMenuItem, "uxHexClearMenuItem");
			this.uxHexClearMenuItem.Click += new System.EventHandler(this.uxHexClearMenuIte_Click);
			// 
			// MemoryEditorControl
			// 
			this.Controls.Add(this.uxSplitPanel);
			resources.ApplyResources(this, "$this");
			this.Name = "MemoryEditorControl";
			this.uxSplitPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion

		/// <summary>
		/// Releases the resources used by the control.
		/// </summary>
		/// <param name="disposing">True to release managed resources.</param>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on explicit disposal, not when called from a
			// finalizer.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// Runs on every path so the base class still releases the child controls.
			base.Dispose( disposing );
		}

		#region Private Types

		/// <summary>
		/// Describes types of errors.
		/// </summary>
		private enum ErrorTypes
		{
            /// <summary>
            /// No error.
            /// </summary>
			NoError = 0,
            /// <summary>
            /// Invalid offset error.
            /// </summary>
			OffsetError =1, 
            /// <summary>
            /// Invalid length error.
            /// </summary>
			LengthError =2,
            /// <summary>
            /// Invalid goto error.
            /// </summary>
			GotoError = 3
		}    
    
		/// <summary>
		/// Describes message box types.
		/// </summary>
		private enum MessageControl
		{
			/// <summary>
			/// Regular message box.
			/// </summary>
			MessageBox = 0,
			/// <summary>
			/// Edit balloon tool tip.
			/// </summary>
			EditBalloonToolTip =1
		}

		#endregion

		#region Native Methods

		/// <summary>
		/// Native <see cref="POINT"/> structure
		/// </summary>
		private struct POINT 
		{
			/// <summary>
			/// Filled in by EM_GETSCROLLPOS and passed unchanged to EM_SETSCROLLPOS; the field
			/// order and the 32-bit ints must match the native POINT layout.
			/// </summary>
			public int x;
			public int y;
		}
		// End of POINT

		/// <summary>
		/// Native SendMessage function
		/// </summary>
		/// <param name="hWnd">Handle to window</param>
		/// <param name="msg">Message</param>
		/// <param name="wp">WParam value</param>
		/// <param name="p">Point value</param>
		/// <returns></returns>
		[DllImport("USER32.dll")]
		private static extern IntPtr SendMessage( HandleRef hWnd, int msg, IntPtr wp, ref POINT p );
		// End of SendMessage

		#endregion
    
		#region Public Properties

		/// <summary>
		/// Returns the memory as a string.
		/// </summary>
		public string MemoryString
		{
			get 
			{ 
				return hexController.MemoryString;
			}
			set 
			{ 
				// A null string or one longer than MaxLength is dropped silently: memory stays as
				// it was, nothing is thrown and Modified is not set. With the default MaxLength of
				// 4050, a 4051-character string is ignored.
				if( value != null && value.Length <= MaxLength )
				{
					hexController.MemoryString = value;
				}
			}
		}

		/// <summary>
		/// Write-only; the value goes straight to the controller and is not kept here.
		/// </summary>
		public bool SpectatorMode
		{
			set 
			{ 
				hexController.SpectatorMode = value;
			}
		}

		/// <summary>
		/// Returns the appropriate Base64 encoded string
		/// </summary>
		public string MemoryBase64String
		{
			get 
			{ 
				return hexController.MemoryBase64String;
			}
			set 
			{ 
				// Unlike MemoryString, null throws here rather than being ignored, and no
				// MaxLength check is made.
				if( value != null )
				{
					hexController.MemoryBase64String = value;	
				}
				else
				{
					throw new ArgumentNullException();
				}
			}
		}

		/// <summary>
		/// Max length of data to load.
		/// </summary>
		public int MaxLength
		{
			get 
			{ 
				return maxLength;
			}
			set
			{ 
				// Only positive values are stored. The upper bound holds for every int, so only
				// zero and negative values are dropped, and they are dropped silently.
				if( value > 0 && value <= int.MaxValue )
				{
					maxLength = value;
				}
			}
		}

		/// <summary>
		/// Length of loaded memory.
		/// </summary>
		public int Length
		{
			get 
			{
				return hexController.Length;
			}
			set 
			{ 
				// Accepts 0 through MaxLength inclusive; an accepted value marks the control
				// modified and raises MemoryChanged, while an out-of-range value is ignored.
				if (value >= 0 && value <= MaxLength)
				{
					  hexController.Length = value;
					  Modified = true;
				}
			}
		}

		/// <summary>
		/// Offset of first byte in memory.
		/// </summary>
		public int Offset
		{
			get 
			{ 
				return offset;
			}
			set 
			{ 
				// The offset is kept only in this control and is not passed to the controller;
				// GoToAddress uses it to turn absolute addresses into positions within the loaded
				// memory. A negative value throws instead of being ignored.
				if( value >= 0 )
				{
					offset = value; 
					Modified = true;
				}
				else
				{
					throw new IndexOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Was memory modified.
		/// </summary>
		public bool Modified
		{
			get 
			{ 
				return modified;
			}
			set 
			{
				// The flag is stored first, so handlers already see Modified as true. Setting
				// false never raises the event, and every true assignment raises it again even if
				// the flag was already true.
				modified = value;
				if( modified && memoryChangedHandler != null )
				{
					//raise event
					EventArgs e = new EventArgs();
					// Handlers run synchronously on the caller's thread, before the setter
					// returns.
					memoryChangedHandler( this, e );
				}
			}
		}

		/// <summary>
		/// Enables edit mode.
		/// </summary>
		public bool EditEnabled
		{
			get 
			{ 
				return uxHexBox.EditEnabled;
			}
			set 
			{ 
				//setup the overall editable status of the control
				HexEnablePasteAndClear( value );
				// Paste and Clear items are enabled or disabled together for both menus; Copy
				// items are left untouched.
				AsciiEnablePasteAndClear( value );				
				this.uxHexBox.EditEnabled = value;
				this.uxAsciiBox.EditEnabled = value;
				// ReadOnly is always the inverse of EditEnabled on both data boxes.
				this.uxHexBox.ReadOnly = !value;
				this.uxAsciiBox.ReadOnly = !value;

				//if edit is disabled then we disable the context menu also
				if( !value )                          
				{
					// In read-only mode the menus are detached completely, so Copy is unavailable
					// through the context menu as well.
					this.uxAsciiBox.ContextMenu = null;                            
					this.uxHexBox.ContextMenu = null;                            
				}
				else
				{
					// Reattaches the menu references captured during construction, which is why
					// hexContextMenu and asciiContextMenu must stay set.
					this.uxAsciiBox.ContextMenu = asciiContextMenu;
					this.uxHexBox.ContextMenu = hexContextMenu;
				}
			}
		}

		/// <summary>
		/// Gets or sets the file ID of the memory that's being edited by the user control.
		/// </summary>
		public int MemoryFileId
		{
			get 
			{
				int memoryFileId = 0;
				// Guards against use before InitializeMemoryEditorControl creates the controller;
				// it returns 0 in that case, and MemoryFileName returns an empty string.
				if( hexController != null  )
				{
					memoryFileId = hexController.MemoryFileId;
				}
				return memoryFileId;
			}
			set 
			{
				if( hexController != null )
				{
					hexController.MemoryFileId = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the file name of the memory that's being edited by the user control.
		/// </summary>
		public string MemoryFileName
		{
			get 
			{
				string memoryFileName = string.Empty;
				if( hexController != null  )
				{
					memoryFileName = hexController.MemoryFileName;
				}
				return memoryFileName;
			}
			set 
			{
				if( hexController != null )
				{
					hexController.MemoryFileName = value;
				}
			}
		}

		/// <summary>
		/// Occurs when memory was changed.
		/// </summary>
		public event EventHandler MemoryChanged
		{
			add
			{
				// Both MemoryChanged and the private _memoryChanged add to this one delegate, so
				// the Modified setter invokes handlers registered through either.
				memoryChangedHandler += value;
			}
			remove
			{
				memoryChangedHandler -= value;
			}
		}
		/// <summary>
		/// Same handlers as <see cref="MemoryChanged"/>.
		/// </summary>
		private event EventHandler _memoryChanged
		{
			add
			{
				memoryChangedHandler += value;
			}
			remove
			{
				memoryChangedHandler -= value;
			}
		}

		/// <summary>
		/// Position of begining of selection.
		/// </summary>
		public int SelectionStart
		{
			get 
			{ 
				// Read straight from the controller; this control keeps no selection state of its
				// own.
				return hexController.SelectionStart;
			}
		}
		
		/// <summary>
		/// Length of selection.
		/// </summary>      
		public int SelectionLength
		{
			get 
			{ 
				return hexController.SelectionLength;
			}
		}

		/// <summary>
		/// Determines whether control is in Hex or Decimal edit mode.
		/// </summary>
		public bool IsHexView
		{
			set 
			{ 
				// hexMode is read only when the address labels are rebuilt, so a change shows
				// after the next panel layout or EndUpdate.
				hexMode = value; 
			}
		}
    
		#endregion

		#region Public Methods

		/// <summary>        
		/// Adds segment. 
		/// </summary>
		/// <param name="inOffset">Offset of segment.</param>
		/// <param name="inBase64String">Segment data.</param>
		/// <param name="inColor">Color of segment.</param>
		/// <param name="inIsFreeMemory">Is segment free memory.</param>
		/// <param name="inIsOrderMemory">Is segment order memory.</param>
		public void AddSegment( int inOffset, string inBase64String, Color inColor, bool inIsFreeMemory, bool inIsOrderMemory  )
		{            
			// Data is tagged as Base64 for the controller; the colour and the two flags are passed
			// through unchanged.
			hexController.AddHexFragment( inOffset, inBase64String,
				HexEditController.MemoryTypes.Base64, 
				inColor,
				inIsFreeMemory,
				inIsOrderMemory );
		}

		/// <summary>        
		/// Adds a new zero segment to loaded memory.
		/// </summary>
		/// <param name="inOffset">Offset of new segment.</param>
		/// <param name="inLength">Length of new segment.</param>
		/// <param name="inColor">Color of new segment.</param>
		/// <param name="inIsFreeMemory">Is new segment free memory.</param>
		/// <param name="inIsOrderMemory">Is new segment order memory.</param>
		public void AddNewSegment( int inOffset, int inLength, Color inColor, bool inIsFreeMemory, bool inIsOrderMemory )
		{            
			// Two hex digits per byte: inLength 3 gives "000000", a three-byte zero segment sent
			// as hex-encoded data. A negative inLength makes the string constructor throw
			// ArgumentOutOfRangeException.
			string zeroString = new string('0', inLength*2);
			hexController.AddHexFragment( inOffset, zeroString,
				HexEditController.MemoryTypes.HexEncoded, 
				inColor,
				inIsFreeMemory,
				inIsOrderMemory );
		}

		/// <summary>        
		/// Edits selected segment.
		/// </summary>
		/// <param name="inOffset">Offset of segment.</param>
		/// <param name="inBase64String">Segment data.</param>
		public void EditBase64Segment( int inOffset, string inBase64String )
		{            
			//don't scroll this box
			AllowScroll( false );
			// Scrolling is blocked on all three boxes around the edit so the view stays put; if
			// the edit throws, AllowScroll(true) is skipped and the boxes stay blocked.
			hexController.EditBase64HexFragment( inOffset, inBase64String );
			AllowScroll( true );
		}

		/// <summary>        
		/// Edits selected segment.
		/// </summary>
		/// <param name="inOffset">Offset of segment.</param>
		/// <param name="inString">Segment data.</param>
		public void EditSegment( int inOffset, string inString )
		{
			// Same scroll suppression as EditBase64Segment, around a plain string edit.
			AllowScroll( false );
			hexController.EditHexFragment( inOffset, inString );
			AllowScroll( true );
		}

		/// <summary>        
		/// Allow scrolling of the control.
		/// </summary>
		/// <param name="allow">Allow scrolling of the control.</param>
		private void AllowScroll( bool allow )
		{            
			// DontScroll is the inverse of allow on every box, so the hex, text and address boxes
			// are always blocked or freed together.
			this.uxHexBox.DontScroll = !allow;
			this.uxAsciiBox.DontScroll = !allow;
			this.uxVerticalAddressBox.DontScroll = !allow;
		}

		/// <summary>        
		/// Gets segment from <see cref="MemoryEditorControl"/>.
		/// </summary>
		/// <param name="inOffset">Offset of segment.</param>
		/// <param name="inLength">Length of segment.</param>
		/// <returns>Return data of segment in the base64 string.</returns>
		public string GetSegment( int inOffset, int inLength )
		{
			// When the controller returns null bytes, the method returns null rather than an empty
			// string.
			byte[] bytes = hexController.GetBytes( inOffset, inLength);
			string segment = null;
			if( bytes != null )
			{
				segment = System.Convert.ToBase64String( bytes );
			}            
			return segment;
		}

		/// <summary>        
		/// Gets hexadecimal string from <see cref="MemoryEditorControl"/>.
		/// </summary>        
		/// <param name="refOffset">Initial offset to string.</param>
		/// <param name="outSegmentData">Offset to start.</param>
		/// <returns>Return hexadecimal string from <see cref="MemoryEditorControl"/>.s</returns>
		public bool GetStringSegment (ref int refOffset, out string outSegmentData)
		{
			// Both the offset and the output string are set by the controller; this method adds
			// nothing.
			return hexController.GetStringSegment ( ref refOffset, out outSegmentData);
		}

		/// <summary>        
		/// Gets hexadecimal string from <see cref="MemoryEditorControl"/>.
		/// </summary>        
		/// <param name="inOffset">Initial offset to string.</param>
		/// <param name="inLength">Length of possible line.</param>
		/// <param name="outSegmentData">Offset to start.</param>
		/// <returns>Return hexadecimal string from <see cref="MemoryEditorControl"/>.s</returns>
		public bool GetStringSegmentByOffset (int inOffset, int inLength, out string outSegmentData)
		{
			return hexController.GetStringSegmentByOffset ( inOffset, inLength, out outSegmentData);
		}

		/// <summary>        
		/// Removes all memory in the control.
		/// </summary>	 
		public void Clear()
		{
			// Empties memory through the MemoryString path of the controller, skipping the
			// setter's MaxLength check, and always raises MemoryChanged.
			hexController.MemoryString = string.Empty;
			Modified = true;
		}

		/// <summary>        
		/// Clears the memory in the control and sets the Modified flag.
		/// </summary>	 
		public void ClearMemory()
		{
			// Both Clear and ClearMemory always mark the control modified; how they differ depends
			// on the controller.
			hexController.ClearMemory();
			Modified = true;
		}

		/// <summary>        
		/// Resets memory state.
		/// </summary>        			
		public void ResetMemoryState()
		{
			hexController.ResetMemoryState();
		}

		/// <summary>
		/// Call THIS before the EndUpdate() method to ensure 
		/// proper and efficinet updates to the hex, ascii, and
		/// address boxes.  
		/// </summary>
		public void BeginUpdate()
		{
			// While the flag is set, SetAdressBars skips rebuilding the labels; the controller
			// also enters its own update mode.
			this.dontUpdateFlag = true;
			hexController.BeginUpdate();
		}

		/// <summary>
		/// Call THIS after the BeginUpdate() method to ensure 
		/// proper and efficinet updates to the hex, ascii, and
		/// address boxes.  
		/// </summary>
		public void EndUpdate()
		{
			// The flag must be cleared before SetAdressBars, or the final rebuild below would be
			// skipped.
			this.dontUpdateFlag = false;
			hexController.EndUpdate();
			// Rebuilds the address labels once, from the controller's column and row counts after
			// the bulk change.
			this.SetAdressBars( hexController.Columns, hexController.Rows, hexMode );
		}

		/// <summary>
		/// Load dialog for Memory File.
		/// </summary>
		/// <param name="inDefaultPath">Default path.</param>
		/// <returns>Dialog result.</returns>
		public DialogResult LoadMemoryFile( string inDefaultPath )
		{
			OpenFileDialog filedialog = new OpenFileDialog();
			filedialog.DefaultExt = "*.rtf";
			filedialog.InitialDirectory = inDefaultPath;
			// FilterIndex 1 selects the first filter entry, the .txt files.
			filedialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
			filedialog.FilterIndex = 1;
			filedialog.RestoreDirectory = true;

			DialogResult dr = filedialog.ShowDialog();
			// Loads only when the user confirms with a non-empty file name; the dialog result is
			// returned either way so the caller can tell a cancel. Modified is not set directly
			// here.
			if (dr == DialogResult.OK && filedialog.FileName.Length > 0)
			{
				hexController.LoadMemoryFromFile(filedialog.FileName);
			}
			return dr;
		}

		/// <summary>
		/// Sets selection to position of given address. 
		/// </summary>
		/// <param name="inAddress">Address to set selection to.</param>
		public void GoToAddress( int inAddress )
		{
			// The address is absolute and must lie in [Offset, Offset + Length). With Offset 0x100
			// and Length 16, address 0x105 selects one byte at relative position 5, while 0x110
			// does nothing.
			if( inAddress >= this.Offset && inAddress < this.Offset + this.Length )
			{
				int relative = inAddress - this.Offset;
				if( relative < 0 )
				{
					relative = 0;
				}
				hexController.SetHexSelection( relative , 1);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Sets vertical address gutter based on width and height passed in
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="isHex"></param>
		private void SetAdressBars( int width, int height, bool isHex )
		{
			// A negative row count becomes 0, which gives an empty label array.
			int heightFinal = height;
			int widthFinal = width;

			if( heightFinal < 0 )
			{
				heightFinal = 0;
			}
  
			//create arrays of strings for vertical addresses
			string initialAdress = "000";
			if( !this.dontUpdateFlag  )
			{
				string[] verticalLinesData = new string[heightFinal];
				int offsetDataArray = 0;
				for(int i = 0; i < heightFinal; i++ )
				{
					// Labels count from 0 for the first row, relative to the loaded memory, not
					// from Offset.
					verticalLinesData[i] = string.Format( "{0}{1}", initialAdress, offsetDataArray );
					if( isHex )
					{
						// In hex mode the decimal text is replaced by "0x" and at least four
						// uppercase hex digits; with 16 columns, row 2 reads 0x0020.
						verticalLinesData[i] = "0x"+offsetDataArray.ToString("X4");
					}
					// Each row advances the label by the column count, so the labels match the
					// bytes per row that the controller reports.
					offsetDataArray += widthFinal;
					switch (offsetDataArray.ToString().Length )
					{
						case 2:
							initialAdress = "00";
							break;
						case 3:
							initialAdress = "0";
							break;
						case 4:
							initialAdress = string.Empty;
							break;
					}
				}

				//load the vertical bar with string data
				this.uxVerticalAddressBox.Lines = verticalLinesData;
			}
		}

		/// <summary>        
		/// Synchronyzes scrolipng of hex and ascii boxes.
		/// </summary>
		/// <param name="leftToRight">Synchronyze direction for scrolling (left or right boxes).</param>
		private void SyncScrolling(bool leftToRight)
		{            
			POINT lPos;
			lPos.x = 0;
			lPos.y = 0;
      
			Control from;
			Control to;
			// leftToRight true means the hex box is the source and the text box the target.
			if( leftToRight )
			{
				from = uxHexBox;
				to = uxAsciiBox;
			}
			else
			{
				from = uxAsciiBox;
				to = uxHexBox;
			}
			
			// Reads the source box's scroll position and applies that same point to the target
			// box. Reading Handle creates the window handle if it does not exist yet.
			SendMessage( new HandleRef( from, from.Handle ), EM_GETSCROLLPOS, new IntPtr( 0 ), ref lPos );		
			SendMessage( new HandleRef( to, to.Handle ), EM_SETSCROLLPOS, new IntPtr( 0 ), ref lPos );    

			// The address column always follows the source box, so its labels stay level with both
			// data boxes.
			SendMessage( new HandleRef( this.uxVerticalAddressBox, this.uxVerticalAddressBox.Handle ), EM_SETSCROLLPOS, new IntPtr( 0 ), ref lPos );
		}

		private void HexEnablePasteAndClear( bool enable )
		{
			// Only Clear and Paste are switched; Copy always stays enabled.
			this.uxHexClearMenuItem.Enabled = enable;
			this.uxHexPasteMenuItem.Enabled = enable;
		}

		private void AsciiEnablePasteAndClear( bool enable )
		{
			this.uxAsciiClearMenuItem.Enabled = enable;
			this.uxAsciiPasteMenuItem.Enabled = enable;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// EM_GETSCROLLPOS and EM_SETSCROLLPOS are the rich edit scroll-position messages, defined
		/// relative to WM_USER as in the Win32 headers.
		/// </summary>
		const int WM_USER = 0x0400;
		const int EM_GETSCROLLPOS = (WM_USER + 0x00DD);
		const int EM_SETSCROLLPOS = (WM_USER + 0x00DE);
		/// <summary>
		/// Single backing delegate for both event declarations, invoked only from the Modified
		/// setter.
		/// </summary>
		private EventHandler memoryChangedHandler;
		private int offset;
		private bool modified;
		/// <summary>
		/// True only between BeginUpdate and EndUpdate.
		/// </summary>
		private bool dontUpdateFlag;
		/// <summary>
		/// Default MaxLength, 4050 in decimal.
		/// </summary>
		private int maxLength = 0x000FD2;
		/// <summary>
		/// True by default, so address labels are hex until IsHexView is set to false.
		/// </summary>
		private bool hexMode = true;        
		private bool orderMemoryMode;
		/// <summary>
		/// Holds the designer menu taken from uxHexBox at construction, so EditEnabled can restore
		/// it after detaching it.
		/// </summary>
		private ContextMenu hexContextMenu;
		private ContextMenu asciiContextMenu;
		private HexEditController hexController;
        private LinkedBox uxAsciiBox;
        private HexEditBox uxHexBox;
        private ContextMenu uxAsciiContextMenu;
        private ContextMenu uxHexContextMenu;
        private MenuItem uxAsciiCopyMenuItem;
        private MenuItem uxAsciiPasteMenuItem;
        private MenuItem uxHexCopyMenuItem;
        private MenuItem uxHexPasteMenuItem;
	    private System.Windows.Forms.MenuItem uxAsciiClearMenuItem;
	    private System.Windows.Forms.MenuItem uxHexClearMenuItem;

		#endregion

        /// <summary>
        /// Leaves orderMemoryMode at its default of false.
        /// </summary>
        public MemoryEditorControl()
        {
            InitializeMemoryEditorControl();
        }

        /// <summary>
        /// Initialize <see cref="MemoryEditorControl"/> with order memory mode. 
        /// </summary>
        /// <param name="inOrderMemoryMode">True if order memory mode is enable, false if normal. </param>
        public MemoryEditorControl(bool inOrderMemoryMode)
        {
            // Stored before initialization so it is already set when the child controls are built.
            orderMemoryMode = inOrderMemoryMode;
            InitializeMemoryEditorControl();
        }

        /// <summary>
        /// Initializes this control.
        /// </summary>
        private void InitializeMemoryEditorControl()
        {
            // Must run first: the controller below needs the boxes that this call creates.
            InitializeComponent();
            
	        //setup the controller
            hexController = new HexEditController( uxHexBox, uxAsciiBox, uxVerticalAddressBox );
		    
			//call initialize to create mirroring text boxes
            uxHexBox.InitializeComponent();  
            // Runs after the controller exists, because the controller was given these box
            // instances.
            uxAsciiBox.InitializeComponent();

            // Routes every byte change reported by the controller into Modified, so user edits
            // raise MemoryChanged.
            hexController.BytesChanged += new EventHandler( hexBox_BytesChanged );
            offset = 0;
            modified = false;


            // Attach the designer menus, then keep references so EditEnabled can detach and
            // reattach them later.
            uxHexBox.ContextMenu = uxHexContextMenu;
            hexContextMenu = uxHexBox.ContextMenu;
            uxAsciiBox.ContextMenu = uxAsciiContextMenu;
            asciiContextMenu = uxAsciiBox.ContextMenu;
        }

        #region Event handles

        /// <summary>
        /// Handles the BytesChanged event of the hex control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The events arguments.</param>
        private void hexBox_BytesChanged( object sender, EventArgs e )
        {
            // Sets Modified on every notification, even if it was already true.
            Modified= true;
        }

        /// <summary>
        /// Handles the VScroll event of the hex box.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void hexBox_VScroll( object sender, EventArgs e )
        {
            // The hex box is the source; the text box and the address column follow it.
            SyncScrolling( true );
        }

        /// <summary>
        /// Handles the VScroll event of the ascii box.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void asciiBox_VScroll( object sender, EventArgs e )
        {		
            // The text box is the source; the hex box and the address column follow it.
            SyncScrolling( false );
        }
        
        /// <summary>
        /// Handles the Enter event of the address box.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void AddressBox_Enter( object sender, EventArgs e )
        {
            // Focus moves to the parent panel, so the address column never keeps focus or a caret.
            this.uxVerticalAddressBox.Parent.Focus();
        }

        /// <summary>
        /// Handles the Click event of the context menu item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void clearMenuIte_Click( object sender, EventArgs e )
        {
            hexController.ClearMemory();
        }

        private void uxSplitPanel_Layout( object sender, LayoutEventArgs e )
        {			
			// Boxes are sized from the panel's size and the address column width. The labels are
			// then rebuilt from the new counts, unless an update is in progress.
			hexController.LayoutBoxes( uxSplitPanel.Width, uxSplitPanel.Height, uxVerticalAddressBox.Width );
			this.SetAdressBars( hexController.Columns, hexController.Rows, hexMode );
        }

        #endregion

        #region Hex control events handlers

        /// <summary>
        /// Handles the Enter event of the hex box.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxHexBox_Enter(object sender, EventArgs e)
        {
            // Entering either data box puts the caret on the controller's current byte, so both
            // views point at the same byte.
            hexController.SetCaretToCurrentByte();            
        }
        
        /// <summary>
        /// Handles the Enter event of the ascii box.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxAsciiBox_Enter(object sender, EventArgs e)
        {
            hexController.SetCaretToCurrentByte();
        }

        /// <summary>
        /// Handles the MouseDown event of the hex box.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxHexBox_MouseDown(object sender, MouseEventArgs e)
        {
           // Runs on every mouse down, before a right-click menu appears, so Paste and Clear
           // reflect the controller's EnablePaste at that moment.
           this.HexEnablePasteAndClear( hexController.EnablePaste() );
        }

        /// <summary>
        /// Handles the MouseDown event of the ascii box.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxAsciiBox_MouseDown(object sender, MouseEventArgs e)
        {
           this.AsciiEnablePasteAndClear( hexController.EnablePaste() );
        }

        /// <summary>
        /// Handles the Click event of the context menu item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxHexCopyMenuIte_Click(object sender, EventArgs e)
        {
            // The box is passed so the controller knows which view the copy comes from.
            hexController.CopyBytes( uxHexBox );
        }
        
        /// <summary>
        /// Handles the Click event of the context menu item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxHexPasteMenuIte_Click(object sender, EventArgs e)
        {
            // Modified is set unconditionally after the paste, even if the controller changed
            // nothing.
            hexController.PasteString( uxHexBox );
            Modified = true;
        }

        /// <summary>
        /// Handles the Click event of the context menu item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxHexClearMenuIte_Click(object sender, EventArgs e)
        {
            // Clear does not set Modified here, unlike Paste.
            hexController.ClearCurrentSegment();
        }

        /// <summary>
        /// Handles the Click event of the context menu item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxAsciiCopyMenuIte_Click(object sender, EventArgs e)
        {
            hexController.CopyBytes( uxAsciiBox );
        }
        
        /// <summary>
        /// Handles the Click event of the context menu item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxAsciiPasteMenuIte_Click(object sender, EventArgs e)
        {
            hexController.PasteString( uxAsciiBox );
            // As with the hex box, MemoryChanged is raised after every paste attempt.
            Modified = true;
        }
        
        /// <summary>
        /// Handles the Click event of the context menu item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void uxAsciiClearMenuIte_Click(object sender, EventArgs e)
        {
            hexController.ClearCurrentSegment();
        }

        #endregion
    }
}    
