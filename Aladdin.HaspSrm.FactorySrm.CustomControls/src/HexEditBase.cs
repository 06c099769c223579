/*
 * Serves as a RichTextBox base for byte views driven by a shared HexEditController. It holds the
 * colors that mark each byte's state and applies them to character ranges, and it wraps native
 * messages that batch redraws, save the scroll position and gate scrolling. Range-formatting
 * methods raise _selectionChangingFlag while they move the selection, so subclass SelectionChanged
 * handlers can tell code moves from user moves. Menu actions call the controller, which must be
 * set first, and subclasses build the menu and attach events in InitializeComponent.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
	public class HexEditBase : RichTextBox
	{
		public enum MemoryTypes
		{
			Plain = 0,
		Base64 = 1,
		HexEncoded = 2
		}

		/// <summary>
		/// Mirror of Win32 CHARFORMAT2 for EM_SETCHARFORMAT. The field order and the 32-char face
		/// name fix the marshaled layout, and cbSize must hold Marshal.SizeOf before sending.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		protected struct CHARFORMAT2
		{
			public int cbSize;
			public uint dwMask;
			public uint dwEffects;
			public int yHeight;
			public int yOffset;
			public int crTextColor;
			public byte bCharSet;
			public byte bPitchAndFamily;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
			public char[] szFaceName;
			public short wWeight;
			public short sSpacing;
			public int crBackColor;
			public int LCID;
			public uint dwReserved;
			public short sStyle;
			public short wKerning; 
			public byte bUnderlineType;
			public byte bAnimation;
			public byte bRevAuthor;
		}
		protected const int WM_USER = 1024;
		protected const uint EM_GETCHARFORMAT = (WM_USER + 58);
		protected const uint EM_SETCHARFORMAT = (WM_USER + 68);
		protected const uint SCF_SELECTION = 0x0001;
		protected const uint SCF_ALL = 0x0004;
		protected const uint CFM_BACKCOLOR = 0x04000000;
		protected const uint CFM_COLOR = 0x40000000;
		protected const uint CFM_BOLD = 0x00000001;
		protected const uint CFE_BOLD = 0x00000001;
		[DllImport ("USER32.dll")]
		protected static extern int SendMessage(
			HandleRef hWnd,
			uint msg,
			uint wp,
			ref CHARFORMAT2 cf );

		[DllImport("user32", CharSet=CharSet.Auto)]
		protected static extern int SendMessage(
			HandleRef hWnd,      // handle to destination window 
			int Msg,       // message 
			int wParam,  // first message parameter 
			int lParam   // second message parameter 
			); 
		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool MessageBeep(MessageBeepType beepType);
		public enum MessageBeepType
		{
			Default = -1,
		Ok = 0x00000000,
		Error = 0x00000010,
		Question = 0x00000020,
		Warning = 0x00000030,
		Information = 0x00000040,
		}

		public static void MessageBeep()
		{
		}

	#region Init+Dispose
		protected ContextMenu _contextMenu;
		protected MenuItem _selectAllMenuItem;
		protected MenuItem _copyMenuItem;
		protected MenuItem _pasteMenuItem;

		protected HexEditController	_controller;

		/// <summary>
		/// Set while code moves the selection itself; subclass SelectionChanged handlers read it to
		/// skip their caret adjustments.
		/// </summary>
		protected bool		_selectionChangingFlag = false;
		protected bool		_lastKeyWasArrow = false;

		protected Color		_initialBackColor;
		protected Color		_changedBackColor;
		protected Color		_conflictDisableBackColor;
		protected Color		_disabledTextColor;
		protected Color		_disabledOrderTextColor;
		protected Color		_initialTextColor;
		protected Color		_changedTextColor;
		protected Color		_conflictTextColor;
		protected int		_lastSelectionStart = 0;
		protected int		_lastSelectionLength = 0;

		/// <summary>
		/// When false, subclass KeyPress handlers swallow every typed character.
		/// </summary>
		protected bool		_editEnabled;
		#endregion

		#region internal
		[DllImport("USER32.dll")]
		protected static extern IntPtr SendMessage(HandleRef hWnd, int msg, 
			IntPtr wp, ref SPoint p);
		protected struct SPoint { public int x, y; }

		protected const int WM_SETREDRAW = 0xB;
		protected const int EM_SETEVENTMASK = (WM_USER + 69);
		protected const int WM_VSCROLL = 0x0115;
		protected const int WM_HSCROLL = 0x0114;
		protected const int SB_THUMBPOSITION = 4;
		protected const int SB_THUMBTRACK = 5;
		protected const int WM_MOUSEWHEEL = 522;
		protected const int EM_GETSCROLLPOS = (WM_USER + 221);
		protected const int EM_SETSCROLLPOS = (WM_USER + 222);

		/// <summary>
		/// While DontScroll is set, wheel and vertical-scroll messages are dropped so the view
		/// stays put. Otherwise the control scrolls first, and OnVScroll is raised for the wheel
		/// and for thumb drag or release, whose code is the low word of wParam. Horizontal
		/// scrolling is never blocked.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m) 
		{
			switch(m.Msg)
			{
				case WM_MOUSEWHEEL:
				{
					if(_dontScrollFlag) break;
					base.WndProc(ref m);
					OnVScroll(EventArgs.Empty);
					break;
				}
				
				case WM_VSCROLL: 
				{
					if(_dontScrollFlag) break;
					base.WndProc(ref m);
					if((m.WParam.ToInt64() & 0xFFFF) == SB_THUMBTRACK)
						OnVScroll(EventArgs.Empty);
					if((m.WParam.ToInt64() & 0xFFFF) == SB_THUMBPOSITION)
						OnVScroll(EventArgs.Empty);
					break; 
				}
				
				case WM_HSCROLL: 
				{
					base.WndProc(ref m);
					if((m.WParam.ToInt64() & 0xFFFF) == SB_THUMBTRACK)
						OnHScroll(EventArgs.Empty);
					if((m.WParam.ToInt64() & 0xFFFF) == SB_THUMBPOSITION)
						OnHScroll(EventArgs.Empty);
					break; 
				}
				
				default: 
					base.WndProc(ref m); 
					break;
			} 
		}

		int _oldEventMask;
		int _updating;
		SPoint _scrollPosition;

		/// <summary>
		/// Saves the old event mask (EM_SETEVENTMASK with mask 0 returns it) and stops repainting.
		/// Calls nest: Begin, Begin, End keeps redraw off until the second End, so each call needs
		/// a matching EndUpdate.
		/// </summary>
		public void BeginUpdate() 
		{
			_updating++;
			if(_updating > 1) return;
			_oldEventMask = SendMessage(new HandleRef(this, this.Handle), EM_SETEVENTMASK, 0, 0);
			SendMessage(new HandleRef(this, Handle), WM_SETREDRAW, 0, 0);
		}

		public void EndUpdate() 
		{
			_updating--;
			if(_updating > 0) return;
			
			SendMessage(new HandleRef(this, Handle), WM_SETREDRAW, 1, 0);
			SendMessage(new HandleRef(this, Handle), EM_SETEVENTMASK, 0, _oldEventMask);
		}

		/// <summary>
		/// Paired with RestoreScrollPosition so text or formatting changes can be made without the
		/// view jumping.
		/// </summary>
		public void SaveScrollPosition() 
		{
			_scrollPosition = new SPoint();
			SendMessage(new HandleRef(this, Handle), EM_GETSCROLLPOS, (IntPtr)0, ref _scrollPosition);
		}

		public void RestoreScrollPosition() 
		{
			SendMessage(new HandleRef(this, Handle), EM_SETSCROLLPOS, (IntPtr)0, ref _scrollPosition);
		}
		#endregion


		#region EditEnabled
		public bool EditEnabled
		{
			get { return _editEnabled; }
			set { _editEnabled = value;	}
		}
		#endregion

		#region Changed/Initial/Conflict-Backcolor

		public Color InitialBackColor
		{
			set 	{	_initialBackColor = value; 	}
			get 	{	return _initialBackColor; 	}
		}

		public Color ChangedBackColor
		{
			set 	{	_changedBackColor = value; 	}
			get 	{	return _changedBackColor; 	}
		}

		public Color ConflictTextColor
		{
			set 	{	_conflictTextColor = value; 	}
			get 	{	return _conflictTextColor; 	}
		}

		public Color ConflictDisabledBackColor
		{
			set 	{	_conflictDisableBackColor = value; 	}
			get 	{	return _conflictDisableBackColor; 	}
		}

		public Color InitialTextColor
		{
			set 	{	_initialTextColor = value; 	}
			get 	{	return _initialTextColor; 	}
		}

		public Color ChangedTextColor
		{
			set 	{	_changedTextColor = value; 	}
			get 	{	return _changedTextColor; 	}
		}

		public Color DisabledTextColor
		{
			set 	{	_disabledTextColor = value; 	}
			get 	{	return _disabledTextColor; 	}
		}

		public Color DisabledOrderTextColor
		{
			set 	{	_disabledOrderTextColor = value; 	}
			get 	{	return _disabledOrderTextColor; 	}
		}
		#endregion

		#region Controller
		/// <summary>
		/// Write-only. A null value is ignored and the previous controller stays. Subclass key,
		/// menu and selection handlers all dereference it.
		/// </summary>
		public HexEditController Controller
		{
			set	
			{	
				if(value != null)
					_controller = value; }
		}
		#endregion

		#region DontScroll
		protected bool _dontScrollFlag = false;
		public bool DontScroll
		{
			get { return _dontScrollFlag;}
			set { _dontScrollFlag = value;}
		}
		#endregion

		public void SaveSelection()
		{
			if(SelectionStart >= 0)
			{
				_lastSelectionStart = SelectionStart;
				_lastSelectionLength = SelectionLength;
			}
		}

		public void RestoreSelection()
		{
			SelectionStart = _lastSelectionStart;
			SelectionLength = _lastSelectionLength;
		}


		/// <summary>
		/// Width of one character for the current font, taken from 16 measured 'W's, so it suits
		/// fixed-pitch fonts.
		/// </summary>
		public int GetCharWidth()
		{
			Graphics grp = CreateGraphics();
			string testString = "WWWWWWWWWWWWWWWW";
			float width = grp.MeasureString(testString, Font).Width;
			grp.Dispose();
			// The 0.09 lets a width just under a whole pixel round up: 127.95 becomes 128, and 128
			// / 16 = 8.
			return ((int)(width+0.09))/testString.Length;
		}

		public const char DOT = '\u00B7';
		public const char TAB = '\u0009';
		public const char BACKSPACE = '\u0008'; 
		public const char RETURN = '\u000D';
		
public char GetDisplayChar(char inChar)
		{
			// chars below 0x20 are not valid here, so we show a dot
			if(inChar < 0x20) inChar = DOT;
			return inChar;
		}

		
/// <summary>
/// Bytes below 0x20 become DOT and others go through ByteToText, so 0x41 shows 'A' and 0x0A shows
/// DOT.
/// </summary>
public char GetDisplayChar(byte inByte)
		{
			char inChar = GetDisplayChar((char)inByte);
			if(inChar != DOT)
				inChar = ByteToText(inByte);
			
			return inChar;
		}

		static char[] hexDigits = new char[]{
												'0', '1', '2', '3', '4', '5', '6', '7',
												'8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
		


		/// <summary>
		/// Reads the byte followed by a zero byte as a char. On a little-endian machine that is the
		/// code unit equal to the byte, e.g. 0xE9 gives 'é'. Any exception yields DOT.
		/// </summary>
		char ByteToText(byte inByte)
		{
			
			byte[] bytes = new byte[2];
			bytes[0] = inByte;


			try
			{
				return System.BitConverter.ToChar(bytes, 0);
			}
			catch
			{
			return DOT;
			}
			
		}
		
		/// <summary>
		/// Changes only the background of the current selection; CFM_BACKCOLOR tells the control to
		/// leave the other attributes as they are.
		/// </summary>
		public void SetBackColor(Color inColor)
		{
			CHARFORMAT2 cf;

			cf = new CHARFORMAT2();
			cf.cbSize = Marshal.SizeOf(cf);

			// Win32 expects a COLORREF laid out as 0x00BBGGRR, so red and blue are swapped with
			// alpha 0: pure red (255, 0, 0) gives 0x000000FF.
			Color col2 = Color.FromArgb(0, inColor.B, inColor.G, inColor.R);

			int colorref = col2.ToArgb();
			
			cf.dwMask = CFM_BACKCOLOR;
			cf.dwEffects = 0;
			cf.crBackColor = colorref;
			
			SendMessage(new HandleRef(this, Handle), EM_SETCHARFORMAT, SCF_SELECTION, ref cf);

		}

		/// <summary>
		/// States without a case, such as Disabled, fall back to InitialBackColor.
		/// </summary>
		public void SetBackColor(HexEditController.States inState)
		{
			Color c = InitialBackColor;
			switch(inState)
			{
				case HexEditController.States.Changed: c = ChangedBackColor; break;
				case HexEditController.States.ConflictEnabled: c = ConflictTextColor; break;
				case HexEditController.States.ConflictDisabled: c = ConflictDisabledBackColor; break;
				case HexEditController.States.Initial: c = InitialBackColor; break;
			}
			SetBackColor(c);
		}

		/// <summary>
		/// Changed, ConflictEnabled and ConflictDisabled make the selection bold in
		/// ChangedTextColor, ConflictTextColor and DisabledOrderTextColor. Disabled keeps regular
		/// style in DisabledTextColor, and any other state is regular in InitialTextColor.
		/// </summary>
		public void SetSelectionState(HexEditController.States inState)
		{
			// SelectionFont is null when the selection spans several fonts, and then nothing
			// changes.
			if(SelectionFont != null)
			{
				Font Font = SelectionFont;
				FontStyle fs = FontStyle.Regular;
				Color col = InitialTextColor;
				if(inState == HexEditController.States.ConflictEnabled)
				{
					fs = FontStyle.Bold;
					col = ConflictTextColor;
				}
				if(inState == HexEditController.States.ConflictDisabled)
				{
					fs = FontStyle.Bold;
					col = DisabledOrderTextColor;
				}
				if(inState == HexEditController.States.Disabled)
				{
					col = DisabledTextColor;
				}
				if(inState == HexEditController.States.Changed)
				{
					col = ChangedTextColor;
					fs = FontStyle.Bold;
				}
				SelectionFont = new Font(Font.FontFamily, Font.Size, fs);
				SelectionColor = col;
			}
		}

		/// <summary>
		/// Leaves the range selected; callers that need the old selection back use SaveSelection
		/// and RestoreSelection.
		/// </summary>
		public void SetTextRangeState(int inStart, int inLength, HexEditController.States inState)
		{
			bool oldFlag = _selectionChangingFlag;
			// Marks this Select as coming from code. The old value is restored rather than
			// cleared, so an outer caller that set the flag keeps it.
			_selectionChangingFlag = true;
			Select(inStart, inLength);
			SetSelectionState(inState);
			_selectionChangingFlag = oldFlag;
		}

		
		public void SetTextRangeBackColor(int inStart, int inLength, Color inColor)
		{
			bool oldFlag = _selectionChangingFlag;
			_selectionChangingFlag = true;
			Select(inStart, inLength);
			SetBackColor(inColor);
			_selectionChangingFlag = oldFlag;
		}

		public void SetTextRangeBackColor(int inStart, int inLength, HexEditController.States inState)
		{
			Color c = InitialBackColor;
			switch(inState)
			{
				case HexEditController.States.Changed: c = ChangedBackColor; break;
				case HexEditController.States.ConflictEnabled: c = ConflictTextColor; break;
				case HexEditController.States.ConflictDisabled: c = ConflictDisabledBackColor; break;
				case HexEditController.States.Initial: c = InitialBackColor; break;
			}
			SetTextRangeBackColor(inStart, inLength, c);
		}
		
		protected int _lastIndex = -1;
		
		/// <summary>
		/// Empty here. The subclass constructors do not call it, so the owner must, or no handlers
		/// are attached.
		/// </summary>
		public virtual void InitializeComponent()
		{
		}

		#region Context menu 
		/// <summary>
		/// Copy is enabled only with a non-empty selection, and Paste only when the clipboard holds
		/// text.
		/// </summary>
		protected virtual void Menu_Popup(object sender, System.EventArgs e)
		{
			if(SelectionLength > 0)
				_copyMenuItem.Enabled = true;
			else
				_copyMenuItem.Enabled = false;

			IDataObject iData = Clipboard.GetDataObject();
			if(iData.GetDataPresent(DataFormats.Text))
				_pasteMenuItem.Enabled = true;
			else
				_pasteMenuItem.Enabled = false;
		}

		protected virtual void Menu_SelectAll(object sender, EventArgs e)
		{
			SelectAll();
		}

		/// <summary>
		/// These are the same controller calls that Ctrl+C and Ctrl+V make in the subclasses.
		/// </summary>
		protected virtual void Menu_Copy(object sender, EventArgs e)
		{
			_controller.CopyBytes(this);
		}

		protected virtual void Menu_Paste(object sender, EventArgs e)
		{
			_controller.PasteBytes(this);
		}

		#endregion
	}
}
