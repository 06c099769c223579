/*
 * Character view laid out in rows of _numOfColumns characters, each followed by one break
 * position, so a row spans columns + 1 text positions. Handlers convert the caret to a byte index
 * without breaks and hand typed characters to the controller instead of inserting them. They keep
 * the caret off break positions and no further than _stringLength. SetLengthRowsColumns and
 * InitializeComponent must be called first.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
	public class LinkedBox : HexEditBase
	{
		public override void InitializeComponent()
		{
			this.Font = new System.Drawing.Font("Courier New", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TabIndex = 2;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.SelectionChanged += new System.EventHandler(this.OnSelectionChange);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
		}

		private int _stringLength= 0;
		private int _numOfColumns;
		private int _numOfRows;

		public LinkedBox()
		{
			_contextMenu = new ContextMenu();
			_copyMenuItem = new MenuItem();
			_pasteMenuItem = new MenuItem();
			_selectAllMenuItem = new MenuItem();
			_contextMenu.Popup += new EventHandler(Menu_Popup);
			_copyMenuItem.Text = "Copy";
			_copyMenuItem.Click +=new EventHandler(Menu_Copy);
			_pasteMenuItem.Text = "Paste Text";
			_pasteMenuItem.Click += new EventHandler(Menu_Paste);
			_selectAllMenuItem.Text = "Select All";
			_selectAllMenuItem.Click += new EventHandler(Menu_SelectAll);
			_contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   _copyMenuItem,
																				   _pasteMenuItem,
																				   _selectAllMenuItem});
			this.ContextMenu = _contextMenu;
		}

		/// <summary>
		/// Removes one break per full row in front, using the controller's Columns. With 16
		/// columns, caret 20 gives 20 - 20/17 = 19, and setting 19 gives 19 + 19/16 = 20. Any
		/// getter exception, such as with no controller, yields 0.
		/// </summary>
		public int BytePosition
		{
			get {
				int bPos = 0;

				try
				{
					int rowsInFront = SelectionStart / (_controller.Columns + 1);
					bPos = SelectionStart - rowsInFront;
				}
				catch
				{
					bPos = 0;
				}

				return bPos;
			}
			set
			{
				if(value >= 0)
					SelectionStart = value + value / _controller.Columns;
			}
		}

		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			e.Handled = true;
			_lastIndex = SelectionStart;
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
				// Steps back one, or two from a row's first character to skip the break (17 to 15
				// with 16 columns). The flag keeps OnSelectionChange from moving the caret again.
				// At the first character it beeps.
				case Keys.Left:
				{
					_lastKeyWasArrow = true;					
					if(NettoPosition > 0)
					{
						_selectionChangingFlag = true;
						int selectionDecrement = 0;
						if(SelectionStart > 0)
						{
							if(SelectionStart % (_numOfColumns+1) == 0)
								selectionDecrement = 2;
							else
								selectionDecrement = 1;
						}
						SelectionStart -= selectionDecrement;
						_selectionChangingFlag = false;
						e.Handled = true;
					}
					else
					{
						MessageBeep();
					}
					break;
				}
				case Keys.Right:
				{
					_lastKeyWasArrow = true;
					e.Handled = false;
					break;
				}
				// From the end of data, Up jumps a full row back, e.g. 50 - 16 - 1 = 33, clamped
				// at 0.
				case Keys.Up:
				{
					_lastKeyWasArrow = true;
					if(SelectionStart == _stringLength)
					{
						int tmpSelStart = _stringLength - _numOfColumns - 1;
						if(tmpSelStart < 0) 
							tmpSelStart = 0;
						SelectionStart = tmpSelStart;
					}
					else
						e.Handled = false;
					break;
				}
				// Beeps on the last row: with 16 columns and 3 rows, caret 34 or later gives
				// nextRow 3.
				case Keys.Down:
				{
					_lastKeyWasArrow = true;
					int currentPosition = SelectionStart;
					int nextRow = currentPosition/(_numOfColumns+1) + 1;

					if(nextRow != _numOfRows)
					{
						e.Handled = false;
					}
					else
						HexEditBase.MessageBeep();
					break;
				}
				// Same as Left; nothing is deleted.
				case Keys.Back:
				{
					_lastKeyWasArrow = true;
					if(NettoPosition > 0)
					{
						_selectionChangingFlag = true;
						int selectionDecrement = 0;
						if(SelectionStart > 0)
						{
							if(SelectionStart % (_numOfColumns+1) == 0)
								selectionDecrement = 2;
							else
								selectionDecrement = 1;
						}
						SelectionStart -= selectionDecrement;
						_selectionChangingFlag = false;
						e.Handled = true;
					}
					else
					{
						MessageBeep();
					}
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
				{
					if(SelectionStart >= _stringLength)
					{
						MessageBeep();
					}
					else
						e.Handled = false;
					break;
				}
			}
		}
		
		/// <summary>
		/// Characters go to the controller at NettoPosition, then CheckForEndOfRow steps over a
		/// break. Backspace and Enter are swallowed. The flag is held throughout, so caret moves
		/// made here skip OnSelectionChange's adjustment.
		/// </summary>
		private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!EditEnabled)
			{
				e.Handled = true;
				return;
			}

			_selectionChangingFlag = true;
			int currentPosition = SelectionStart;
			if(SelectionStart < _stringLength)
			{
				switch(e.KeyChar)
				{
					case '\u0008':
					case '\r':
					{
						e.Handled = true;
						break;
					}
					default:
					{
						_controller.HandleKeyAtPosition(NettoPosition, e.KeyChar);
						_lastKeyWasArrow = false;
						_controller.LastKeyWasArrow = false;
						_lastIndex = SelectionStart;

						CheckForEndOfRow();
						e.Handled = true;
						break;
					}
				}
			}
			else if(currentPosition >= _stringLength)
			{
				MessageBeep();
				e.Handled = true;
			}
			_selectionChangingFlag = false;
		}

		/// <summary>
		/// With 16 columns, caret 16 gives row 1 and 17 * 1 - 1 = 16, which is a break, so the
		/// caret moves to 17. When no move is needed the flag stays set and OnKeyPress clears it.
		/// </summary>
		private void CheckForEndOfRow()
		{
			_selectionChangingFlag = true;
			int currentPosition = SelectionStart;
			int row = currentPosition/(_numOfColumns+1) + 1;
			if(currentPosition == (_numOfColumns+1)*row - 1)
			{
				if(currentPosition != _stringLength)
					SelectionStart += 1;
				_selectionChangingFlag = false;
			}
		}


		private int NettoPosition
		{
			get
			{
				int dash = SelectionStart/(_numOfColumns+1);
				return SelectionStart - dash;
			}
		}

		/// <summary>
		/// For changes not made by code here, a caret on a break moves past it. If it is at or
		/// beyond the end of data, it beeps and is clamped to _stringLength.
		/// </summary>
		private void OnSelectionChange(object sender, System.EventArgs e)
		{
			_controller.LastKeyWasArrow = _lastKeyWasArrow;
			_controller.SetCurrentByteIndex(this, BytePosition);


			if(!_selectionChangingFlag)
			{
				int currentPosition = SelectionStart;
				int row = currentPosition/(_numOfColumns+1) + 1;
				_selectionChangingFlag = true;
				if(currentPosition == (_numOfColumns+1)*row - 1)
				{
					if(currentPosition >= _stringLength)
					{
						HexEditBase.MessageBeep();
						SelectionStart = _stringLength;
					}
					else
						SelectionStart += 1;
				}
				_lastIndex = SelectionStart;
				_selectionChangingFlag = false;
			}
		}

		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_lastKeyWasArrow = true;
		}
		
		/// <summary>
		/// All three start at 0; with _stringLength 0, every typed character beeps.
		/// </summary>
		public void SetLengthRowsColumns(int inStringLength, int inRows, int inColumns)
		{
			_stringLength = inStringLength;
			_numOfRows = inRows;
			_numOfColumns = inColumns;
		}

		/// <summary>
		/// Replays the message on this box's own window, with wParam and lParam cut to 32 bits. It
		/// passes through HexEditBase.WndProc, so wheel and vertical-scroll messages are dropped
		/// while DontScroll is set.
		/// </summary>
		public void Scroll(ref Message m)
		{
			HexEditBase.SendMessage(new HandleRef(this, this.Handle), m.Msg, (int)m.WParam.ToInt64(), (int)m.LParam.ToInt64());
		}
	}
}
