/*
 * Hex-digit view on HexEditBase in which each byte takes CharsPerByte positions and the caret is
 * kept on the first two of them. Key handlers step digit by digit, and typed digits go to the
 * controller instead of into the text. Each selection change reports the caret and flushes pending
 * controller updates. InitializeComponent and a controller are needed before use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
	public class HexEditBox : HexEditBase
	{
		#region Init+Dispose
		public override void InitializeComponent()
		{
			this.Font = new System.Drawing.Font("Courier New", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "hexEditBox";
			this.TabIndex = 1;
			this.TabStop = true;
			this.WordWrap = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.SelectionChanged += new System.EventHandler(this.OnSelectionChange);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
		}

		/// <summary>
		/// OnKeyPress upper-cases a key before a second lookup, so 'a' is passed on as 'A'.
		/// </summary>
		protected string _allowedCharsString = "1234567890ABCDEF";

		public HexEditBox()
		{
			_contextMenu = new ContextMenu();
			_copyMenuItem = new MenuItem();
			_pasteMenuItem = new MenuItem();
			_selectAllMenuItem = new MenuItem();
			_contextMenu.Popup += new EventHandler(Menu_Popup);
			_copyMenuItem.Text = "Copy";
			_copyMenuItem.Click +=new EventHandler(Menu_Copy);
			_pasteMenuItem.Text = "Paste Bytes";
			_pasteMenuItem.Click += new EventHandler(Menu_Paste);
			_selectAllMenuItem.Text = "Select All";
			_selectAllMenuItem.Click += new EventHandler(Menu_SelectAll);
			_contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				_copyMenuItem,
				_pasteMenuItem,
				_selectAllMenuItem});
			this.ContextMenu = _contextMenu;
		}
		#endregion
		
		#region EventCallbacks
		/// <summary>
		/// Typed characters never reach the control. Accepted digits go to the controller,
		/// Backspace is swallowed silently since OnKeyDown already moved the caret, and anything
		/// else beeps.
		/// </summary>
		private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!EditEnabled)
			{
				e.Handled = true;
				return;
			}

			bool handledFlag = false;
			bool backspaceFlag = false;
			string passKey = null;

			// E.g. with 4 bytes at 3 chars each, positions 0 to 10 accept a digit, while 11 and
			// beyond are swallowed.
			if(SelectionStart+1 < _controller.Length*_controller.CharsPerByte)
			{
				if(_allowedCharsString.IndexOf(e.KeyChar) != -1)
				{
					passKey = e.KeyChar.ToString();
					handledFlag = true;
				}
				else if(_allowedCharsString.IndexOf(e.KeyChar.ToString().ToUpper()) != -1)
				{
					passKey = e.KeyChar.ToString().ToUpper();
					handledFlag = true;
				}
				else
				{
					switch(e.KeyChar)
					{
						case (char)8: // BACKSPACE
						{
							e.Handled = true;
							backspaceFlag = true;
							break;
						}
					}
				}

				if(handledFlag)
				{
					_controller.HandleHexKeyAtPosition(SelectionStart, passKey);
					_controller.LastKeyWasArrow = false;
					e.Handled = true;
				}
				else if(backspaceFlag)
				{
				}
				else
				{
					e.Handled = true;
					MessageBeep();
				}
			}
			else
			{
				e.Handled = true;
			}
		}
		
		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			e.Handled = true;
			switch(e.KeyCode)
			{
				case Keys.V:
				{
					if(e.Modifiers == Keys.Control)
						_controller.PasteBytes(this);
					else
						e.Handled = false;
					break;				
				}

				case Keys.C:
				{
					if(e.Modifiers == Keys.Control)
						_controller.CopyBytes(this);
					else
						e.Handled = false;
					break;
				}

				// Backspace moves like Left and deletes nothing. From a first digit the caret goes
				// back two to the previous byte's second digit (3 to 1 with 3 chars per byte);
				// from a second digit it goes back one.
				case Keys.Back:
				case Keys.Left:
				{
					_lastKeyWasArrow = true;
					if(SelectionStart == 0)
					{
						MessageBeep();
						e.Handled = true;
					}
					else if(SelectionStart == _controller.Length*_controller.CharsPerByte-1)
					{
						SelectionStart -= 1;
						e.Handled = true;
					}
					else
					{
						int offsetPosition = SelectionStart%_controller.CharsPerByte;
						if(offsetPosition == 0)
							SelectionStart -= 2;
						else if(offsetPosition == 1)
							SelectionStart -= 1;
						e.Handled = true;
					}
					break;
				}
				// Mirror of Left: a first digit moves +1, and a second digit moves +2 to the next
				// byte.
				case Keys.Right:
				{
					_lastKeyWasArrow = true;
					if(SelectionStart == _controller.Length*_controller.CharsPerByte-1)
					{
						MessageBeep();						
						e.Handled = true;
					}
					else
					{
						int offsetPosition = SelectionStart%_controller.CharsPerByte;
						if(offsetPosition == 0)
							SelectionStart += 1;
						else if(offsetPosition == 1)
							SelectionStart += 2;
						e.Handled = true;
					}
					break;
				}
				case Keys.Up:
				{
					_lastKeyWasArrow = true;
					e.Handled = false;
					break;
				}
				case Keys.Down:
				{
					_lastKeyWasArrow = true;
					e.Handled = false;
					break;
				}
				case Keys.Delete:
				case Keys.Insert:
				case Keys.Return:
				case Keys.Print:
				case Keys.Snapshot:
				case Keys.Select:
				case Keys.Execute:
				{
					break;
				}
				default:
					e.Handled = false;
					break;
			}
		}

		/// <summary>
		/// The controller is told the caret even for code-made changes; the flush and adjustment
		/// below are skipped for those.
		/// </summary>
		private void OnSelectionChange(object sender, System.EventArgs e)
		{
			_controller.LastKeyWasArrow = _lastKeyWasArrow;
			_controller.SetCurrentByteIndex(this, SelectionStart);

			if(!_selectionChangingFlag)
			{
				bool oldFlag = _selectionChangingFlag;

				_selectionChangingFlag = true;
				// This must be _before_ selecting! Maybe because Selection
				// sends a SelectionChanged Message, on which the controller 
				// again tries to display the updates, which it can't at the time.
				_controller.ProcessOutstanding();

				// Position 2 of a byte holds no digit, so the caret moves on, e.g. from 5 to 6.
				if(SelectionStart%_controller.CharsPerByte == 2)
					SelectionStart += 1; 

				_selectionChangingFlag = oldFlag;
			}
		}

		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_lastKeyWasArrow = true;
		}
		#endregion 

		#region Helpers
		/// <summary>
		/// For text "AB CD", position 3 gives "CD", and position 4 gives null since 4 + 2 &gt; 5.
		/// </summary>
		public string GetHexStringAtPosition(int inPos)
		{
			string ret = null;
			if(inPos >= 0 && inPos + 2 <= Text.Length)
				ret = Text.Substring(inPos, 2);

			return ret;
		}
		
		#endregion

		#region Overrides
			/// <summary>
			/// The base WndProc runs first, so a wheel message scrolls this box and raises
			/// OnVScroll before the controller gets it. With DontScroll set, neither happens.
			/// </summary>
			protected override void WndProc(ref System.Windows.Forms.Message m) 
			{
				switch(m.Msg)
				{
					case WM_MOUSEWHEEL:
					{
						if(!_dontScrollFlag)
						{
							base.WndProc(ref m);
							_controller.ScrollWindows(ref m);
						}
					break; 
					}
					default:
						base.WndProc(ref m);
						break;
				}
			}
		#endregion
	}
}
