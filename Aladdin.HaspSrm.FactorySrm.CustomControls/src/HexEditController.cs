/*
 * Keeps a byte buffer in step with a hex text box, a character text box and an address box, and
 * lets the user edit only the bytes that belong to editable fragments. Length sets the total size
 * first. AddHexFragment then places decoded fragments at offsets inside it, and LoadData rebuilds
 * the buffer, a per-byte state array and a per-byte fragment-index array from the fragment list,
 * marking overlaps as conflicts. UpdateDisplay renders the buffer as hex and character text and
 * colours both from those arrays. Keystrokes, pastes and segment edits write into both the buffer
 * and the owning fragment, most of them raising BytesChanged. BeginUpdate and EndUpdate bracket
 * bulk writes so the boxes are redrawn once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Security;

namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
    public class HexEditController
    {
        // Constants
        public static char[] hexDigits =
         {
             '0', '1', '2', '3', '4', '5', '6', '7',
             '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
         };

        private const string _tagBase64Data = "base64data";
        private const string _tagLength = "length";
        private const string _tagOffset = "offset";
        private const string _tagMemory = "memory";
        private const string _tagMemoryName = "name";
        private const string _tagFileID = "fileID";
        private const string _tagSegment = "segment";
        private const string _tagSegments = "segments";
        /// <summary>
        /// Shown instead of any character code below 0x20 by GetDisplayChar, so control bytes never
        /// reach the character box as raw text.
        /// </summary>
        public const Char DOT = '·';

        // Members
        private List<HexFragment> _hexFragments = new List<HexFragment>();
        /// <summary>
        /// Colour given to each AddHexFragment call, appended in the same order as the fragments in
        /// _hexFragments.
        /// </summary>
        private List<Color> _fragmentColors = new List<Color>();
        private HexEditBase _verticalAddressBox = null;
        private LinkedBox _asciiBox = null;
        private HexEditBox _hexBox = null;
        /// <summary>
        /// Current bytes; its length is the editor size, and _stateArray and _fragmentIndexArray
        /// are kept at the same length, one entry per byte.
        /// </summary>
        private byte[] _byteArray = null;
        /// <summary>
        /// Per-byte edit state: Disabled outside editable fragments, Initial for untouched editable
        /// bytes, Changed after a write, and the two conflict states for bytes shared by
        /// overlapping fragments.
        /// </summary>
        private States[] _stateArray = null;
        /// <summary>
        /// Per-byte index into _hexFragments, or -1 where no fragment covers the byte;
        /// CreateHexText shows such bytes as "??". Where fragments overlap, LoadData leaves the
        /// index of the later one in the list.
        /// </summary>
        private short[] _fragmentIndexArray = null;
        /// <summary>
        /// Hex-text character position of a first digit that was typed but not yet turned into a
        /// byte; meaningful only while _firstDigitChanged is set.
        /// </summary>
        private int _firstDigitsIndex = 0;
        /// <summary>
        /// Bytes per row; stays 0 until LayoutBoxes sets it to 16, and CalculateRows,
        /// CreateAsciiText and CreateHexText divide by it, so layout must run before any display
        /// update of a non-empty buffer.
        /// </summary>
        private int _columns = 0;
        private int _rows = 0;
        /// <summary>
        /// Each byte takes two hex digits plus one separator (space or line break) in the hex text,
        /// so byte n starts at character 3n.
        /// </summary>
        private int _charsPerByte = 3;
        /// <summary>
        /// Set after the first digit of a byte is typed; ProcessOutstanding commits the digit pair
        /// once the caret leaves it or a redraw forces it.
        /// </summary>
        private bool _firstDigitChanged = false;
        /// <summary>
        /// Makes ProcessOutstanding commit a pending digit even while the caret is still right
        /// after it; UpdateDisplay sets it only around its own call.
        /// </summary>
        private bool _forceProcessOutstanding = false;
        /// <summary>
        /// Suppresses UpdateDisplay between BeginUpdate and EndUpdate; it is a single flag, so
        /// nested brackets are not counted and the first EndUpdate redraws.
        /// </summary>
        private bool _noUpdateFlag = false;
        /// <summary>
        /// Byte under the caret of whichever box last reported it through SetCurrentByteIndex;
        /// ClearCurrentSegment, GetStringSegment, EnablePaste and SetCaretToCurrentByte read it.
        /// </summary>
        private int _currentByteIndex = 0;
        /// <summary>
        /// When set, typing or pasting is allowed at the first byte of a fragment that differs from
        /// the fragment of the byte before it; the paste methods clear it after a paste that passes
        /// their checks.
        /// </summary>
        private bool _lastKeyWasArrow = false;
        private string _memoryFileName = String.Empty;
        private int _memoryFileId = 0;
        /// <summary>
        /// When set, AddHexFragment gives every new fragment the Disabled state, so nothing added
        /// afterwards can be edited.
        /// </summary>
        private bool _spectatorMode = false;

        /// <summary>
        /// Backing delegate for BytesChanged; SetByte and the paste loops invoke it through
        /// FireChangedEvent once per written byte, while UpdateSegmentValue does not raise it.
        /// </summary>
        private event EventHandler _bytesChanged;

        // Enums
        public enum States
        {
            /// <summary>
            /// Byte inside an editable fragment that has not been written since the fragment was
            /// loaded.
            /// </summary>
            Initial,
            /// <summary>
            /// Byte written by typing, pasting or a segment edit; UpdateStateColors paints runs of
            /// it in both boxes.
            /// </summary>
            Changed,
            /// <summary>
            /// Byte shared with a later, editable fragment; editing is still allowed.
            /// </summary>
            ConflictEnabled,
            /// <summary>
            /// Byte shared with a later fragment that is not editable; HandleHexKeyAtPosition
            /// refuses to change it.
            /// </summary>
            ConflictDisabled,
            /// <summary>
            /// Byte that belongs to no editable fragment; every edit and paste path refuses it.
            /// </summary>
            Disabled
        }

        public enum MemoryTypes
        {
            /// <summary>
            /// Each character contributes one byte through StringToByteArray.
            /// </summary>
            Plain,
            /// <summary>
            /// Standard Base64 text, decoded with Convert.FromBase64String.
            /// </summary>
            Base64,
            /// <summary>
            /// Two hex digits per byte with no separators, decoded by HexStringToByteArray.
            /// </summary>
            HexEncoded
        }

        // Classes
        public class HexFragment
        {
            // Members
            private int offset;
            /// <summary>
            /// Bytes of this fragment; SetByte and the paste loops write through to it, so it
            /// matches the buffer at every position this fragment owns in the index array.
            /// </summary>
            private byte[] bytes;
            private Color color;
            /// <summary>
            /// Together with isOrderMemory decides editability and whether the given colour is
            /// kept.
            /// </summary>
            private bool isFreeMemory;
            private bool isOrderMemory;
            /// <summary>
            /// Set only by the controller's SetByte; nothing in the fragment clears it.
            /// </summary>
            private bool changed;

            /// <summary>
            /// Empty white fragment at offset 0 that is neither free nor order memory.
            /// </summary>
            public HexFragment()
            {
                offset = 0;
                bytes = new byte[0];
                color = Color.White;
                isFreeMemory = false;
                isOrderMemory = false;
                changed = false;
            }

            /// <summary>
            /// Stores the inBytes array itself, so later writes through SetByte also change the
            /// caller's array. With null inBytes every field keeps its default and bytes stays
            /// null.
            /// </summary>
            public HexFragment(int inOffset, byte[] inBytes, Color inColor, bool inIsFreeMemory, bool inIsOrderMemory)
            {
                if (inBytes != null)
                {
                    bytes = inBytes;
                    if (inOffset == 0)
                    {
                        offset = 0;
                    }
                    else
                    {
                        offset = inOffset;
                    }

                    // A free-memory fragment keeps inColor even when it is empty; otherwise an
                    // empty colour or order memory gives white. E.g. order memory that is free
                    // with red gives red, order memory that is not free gives white whatever
                    // colour is passed.
                    if (inColor.IsEmpty || inIsOrderMemory)
                    {
                        color = Color.White;
                        if (inIsFreeMemory)
                        {
                            color = inColor;
                        }
                    }
                    else
                    {
                        color = inColor;
                    }

                    isFreeMemory = inIsFreeMemory;
                    isOrderMemory = inIsOrderMemory;
                }
            }

            /// <summary>
            /// Takes an absolute buffer index and subtracts Offset; a negative result is clamped to
            /// the first byte and positions past the end are ignored. E.g. Offset 16: index 18
            /// writes bytes[2], index 10 writes bytes[0].
            /// </summary>
            public void SetByte(int inIndex, byte inByte)
            {
                int tempPos = inIndex - offset;
                if (tempPos < 0)
                {
                    tempPos = 0;
                }

                if (tempPos < Length)
                {
                    bytes[tempPos] = inByte;
                }
            }

            // Properties
            public int Offset
            {
                get { return offset; }
                // Negative offsets are ignored and the old value is kept.
                set
                {
                    if (value >= 0)
                    {
                        offset = value;
                    }
                }
            }

            public int Length
            {
                get
                {
                    return bytes.Length;
                }
            }

            public bool IsFreeMemory
            {
                get
                {
                    return isFreeMemory;
                }
            }

            public bool IsOrderMemory
            {
                get
                {
                    return isOrderMemory;
                }
            }

            /// <summary>
            /// Same rule as the controller's IsFregmentEditable: a fragment that is not order
            /// memory is editable, and an order-memory fragment only when it is also free memory.
            /// </summary>
            public bool IsEditable
            {
                get
                {
                    bool res = !isOrderMemory;
                    bool userDefinedEmptyMemory = isOrderMemory && isFreeMemory;
                    if (!res)
                    {
                        return userDefinedEmptyMemory;
                    }

                    return true;
                }
            }

            public bool Canged
            {
                get { return changed; }
                set { changed = value; }
            }

            public byte[] Bytes
            {
                get { return bytes; }
                // Null is ignored, so bytes never becomes null through this setter.
                set
                {
                    if (value != null)
                    {
                        bytes = value;
                    }
                }
            }

            /// <summary>
            /// Base64 of the current bytes, or an empty string when the conversion throws.
            /// </summary>
            public string Base64Data
            {
                get
                {
                    string base64 = ConvertToBase64String(Bytes);
                    return base64;
                }
            }

            public Color BackColor
            {
                get { return color; }
                // An empty colour is ignored.
                set
                {
                    if (!value.IsEmpty)
                    {
                        color = value;
                    }
                }
            }

            /// <summary>
            /// Inclusive index of the last byte; e.g. Offset 16 and Length 8 give 23, and an empty
            /// fragment gives Offset - 1.
            /// </summary>
            public int LastIndex
            {
                get { return Offset + Length - 1; }
            }
        }

        /// <summary>
        /// Immutable offset, length and Base64 text; the parameterless constructor leaves 0, 0 and
        /// an empty string.
        /// </summary>
        internal class DummySegment
        {
            int _offset;
            int _length;
            string _base64Data = string.Empty;

            public DummySegment()
            {
            }

            public DummySegment(int inOffset, int inLength, string inBase64Data)
            {
                _offset = inOffset;
                _length = inLength;
                _base64Data = inBase64Data;
            }

            public int Offset
            {
                get
                {
                    return _offset;
                }
            }

            public int Length
            {
                get
                {
                    return _length;
                }
            }

            public string Base64Data
            {
                get { return _base64Data; }
            }
        }

        // Methods
        public HexEditController(HexEditBox inHexBox, LinkedBox inAsciiBox, HexEditBase inVerticalAddressBox)
        {
            _asciiBox = inAsciiBox;
            _hexBox = inHexBox;
            _verticalAddressBox = inVerticalAddressBox;
            // Each box gets this controller so it can call back into it; none of the three may be
            // null.
            _asciiBox.Controller = this;
            _hexBox.Controller = this;
            _verticalAddressBox.Controller = this;
        }

        // Properties
        public byte[] MemoryBytes
        {
            get { return _byteArray; }
            // Null or empty arrays are ignored, so the buffer cannot be emptied this way; LoadData
            // keeps the array itself and rebuilds the state around it.
            set
            {
                if (value != null && value.Length > 0)
                {
                    LoadData(value);
                }
            }
        }

        public bool LastKeyWasArrow
        {
            get { return _lastKeyWasArrow; }
            set { _lastKeyWasArrow = value; }
        }

        /// <summary>
        /// Maps each byte to the character with the same code, e.g. 0x41 gives 'A'; a conversion
        /// that throws stops the loop and leaves the remaining characters as '\0'.
        /// </summary>
        private string ConvertByteArrayToString(byte[] inByteArray)
        {
            string resString = string.Empty;

            char[] chars = new char[inByteArray.Length];
            for (int i = 0; i < inByteArray.Length; i++)
            {
                try
                {
                    chars[i] = Convert.ToChar(inByteArray[i]);
                }
                catch
                {
                    break;
                }
            }
            resString = new string(chars);

            return resString;
        }

        public string MemoryString
        {
            get { return ConvertByteArrayToString(_byteArray); }
            // Keeps only one byte per character, replaces the buffer with the result and turns it
            // into a single editable fragment.
            set
            {
                if (value != null)
                {
                    byte[] incomingBytes = StringToByteArray(value);
                    LoadData(incomingBytes);
                }
            }
        }

        public string MemoryHexString
        {
            // Two uppercase digits per byte and no separators, e.g. {0x0A, 0xFF} gives "0AFF".
            get
            {
                StringBuilder sb = new StringBuilder(_byteArray.Length * 2);
                for (int i = 0; i < _byteArray.Length; i++)
                {
                    sb.Append(ByteToHexString(_byteArray[i]));
                }
                return sb.ToString();
            }
            // Clears the fragment list first and then adds one white fragment at offset 0.
            // AddHexFragment drops it unless the decoded bytes fit within the current Length, and
            // odd-length text decodes to null and is dropped too.
            set
            {
                if (value != null)
                {
                    _hexFragments.Clear();
                    AddHexFragment(0, value, MemoryTypes.HexEncoded, Color.White, false, false);
                }
            }
        }

        public string MemoryBase64String
        {
            get
            {
                return ConvertToBase64String(_byteArray);
            }
            // Invalid Base64 decodes to an empty array, which MemoryBytes ignores.
            set
            {
                MemoryBytes = ConvertFromBase64String(value);
            }
        }

        /// <summary>
        /// A null array or any conversion error gives an empty string.
        /// </summary>
        private static string ConvertToBase64String(byte[] inByteArray)
        {
            string resString = string.Empty;
            try
            {
                resString = Convert.ToBase64String(inByteArray);
            }
            catch
            {
                resString = String.Empty;
            }

            return resString;
        }

        /// <summary>
        /// Invalid text gives an empty array instead of an exception.
        /// </summary>
        private byte[] ConvertFromBase64String(string inString)
        {
            byte[] resBytes = new byte[0];
            try
            {
                resBytes = Convert.FromBase64String(inString);
            }
            catch
            {
                resBytes = new byte[0];
            }

            return resBytes;
        }

        public int CharsPerByte
        {
            get { return _charsPerByte; }
        }

        public int Length
        {
            get
            {
                if (_byteArray != null && _byteArray.Length != 0)
                {
                    return _byteArray.Length;
                }
                else
                {
                    return 0;
                }
            }
            // Resizes all three per-byte arrays together and keeps the first min(old, new)
            // entries; new bytes are zero, Disabled and owned by no fragment. E.g. growing from 16
            // to 32 keeps bytes 0–15 and shows bytes 16–31 as "??". The fragment list is not
            // touched.
            set
            {
                if (value >= 0 && value < Int32.MaxValue)
                {
                    byte[] newByteArray = ByteArray(value, 0);
                    States[] newStateArray = StateArray(value, States.Disabled);
                    short[] newFragmentIndexArray = ShortArray(value, -1);

                    if (value > 0)
                    {
                        if (_byteArray != null && _byteArray.Length > 0)
                        {
                            int count = 0;
                            if (value > _byteArray.Length)
                            {
                                count = _byteArray.Length;
                            }
                            else
                            {
                                count = value;
                            }
                            Array.Copy(_byteArray, 0, newByteArray, 0, count);
                            Array.Copy(_stateArray, 0, newStateArray, 0, count);
                            Array.Copy(_fragmentIndexArray, 0, newFragmentIndexArray, 0, count);
                        }
                        _byteArray = newByteArray;
                        _stateArray = newStateArray;
                        _fragmentIndexArray = newFragmentIndexArray;
                    }
                    else
                    {
                        _byteArray = new byte[0];
                        _stateArray = new States[0];
                        _fragmentIndexArray = new short[0];
                    }

                    UpdateDisplay();
                }
                else
                {
                    // Negative sizes and Int32.MaxValue throw.
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public int Columns
        {
            get { return _columns; }
        }

        public int Rows
        {
            get { return _rows; }
        }

        public int SelectionStart
        {
            // Hex character position divided by 3, so a caret on either digit or on the separator
            // of a byte maps to that byte.
            get { return _hexBox.SelectionStart / _charsPerByte; }
        }

        public int SelectionLength
        {
            // Counts every byte the hex selection touches by rounding the end position up to the
            // next byte boundary. E.g. start 3 and length 4 give end 7, 7 % 3 = 1 adds 2 to reach
            // 9, which is byte 3; minus start byte 1 gives 2.
            get
            {
                int count = 0;
                if (_hexBox.SelectionLength > 0)
                {
                    int start = SelectionStart;
                    int hexPos = _hexBox.SelectionStart + _hexBox.SelectionLength;
                    int plusCount = 0;
                    if (hexPos % _charsPerByte == 1)
                    {
                        plusCount = 2;
                    }
                    else if (hexPos % _charsPerByte == 2)
                    {
                        plusCount = 1;
                    }
                    hexPos += plusCount;
                    int end = hexPos / _charsPerByte;
                    count = end - start;
                    if (count < 0)
                    {
                        count = 0;
                    }
                }
                return count;
            }
        }

        public int MemoryFileId
        {
            get { return _memoryFileId; }
            set { _memoryFileId = value; }
        }

        public string MemoryFileName
        {
            get { return _memoryFileName; }
            set { _memoryFileName = value; }
        }

        // Events
        public event EventHandler BytesChanged
        {
		    // Explicit accessors over the private delegate that FireChangedEvent invokes.
		    add
		    {
			    _bytesChanged += value;
		    }
		    remove
		    {
                _bytesChanged -= value;
            }
	    }

        /// <summary>
        /// Write-only; affects only fragments added after it changes.
        /// </summary>
        public bool SpectatorMode
        {
            set { _spectatorMode = value; }
        }

        /// <summary>
        /// Decodes the text according to inType, then adds a fragment only if inOffset plus the
        /// decoded length fits within the current Length, so Length must be set first. The
        /// fragment's bytes get Initial, or Disabled when not editable or in spectator mode.
        /// LoadData then rebuilds the buffer, index array and conflict states from all fragments.
        /// </summary>
        public void AddHexFragment(int inOffset, string inMemoryString, MemoryTypes inType, Color inColor, bool inIsFreeMemory, bool inIsOrderMemory)
        {
            if (inMemoryString != null)
            {
                byte[] tempArr = null;
                switch (inType)
                {
                    case MemoryTypes.Plain:
                        tempArr = StringToByteArray(inMemoryString);
                        break;
                    case MemoryTypes.HexEncoded:
                        // Hex text that throws falls back to zeros of half the text length;
                        // odd-length text returns null from HexStringToByteArray, and then no
                        // fragment is added.
                        try
                        {
                            tempArr = HexStringToByteArray(inMemoryString);
                        }
                        catch
                        {
                            tempArr = new byte[inMemoryString.Length / 2];
                        }
                        break;
                    case MemoryTypes.Base64:
                        // Invalid Base64 becomes zeros of half the text length, e.g. 12 bad
                        // characters give 6 zero bytes.
                        try
                        {
                            tempArr = Convert.FromBase64String(inMemoryString);
                        }
                        catch
                        {
                            tempArr = new byte[inMemoryString.Length / 2];
                        }
                        break;
                }
                if (tempArr != null && inOffset + tempArr.Length <= Length)
                {
                    HexFragment newFragment = new HexFragment(inOffset, tempArr, inColor, inIsFreeMemory, inIsOrderMemory);

                    // Ends up Disabled; only the editability check below lifts it to Initial.
                    States editable;
                    editable = States.Initial;
                    editable = States.Disabled;
                    if (IsFregmentEditable(inIsOrderMemory,inIsFreeMemory))
                    {
                        editable = States.Initial;
                    }

                    if (_spectatorMode)
                    {
                        editable = States.Disabled;
                    }

                    // Writes the states straight into _stateArray at inOffset before LoadData,
                    // which copies that array and then overlays conflict states.
                    States[] editableStates = StateArray(tempArr.Length, editable);
                    Array.Copy(editableStates, 0, _stateArray, inOffset, tempArr.Length);

                    // The new fragment goes last, so where it overlaps earlier fragments LoadData
                    // gives its bytes and index precedence.
                    _hexFragments.Add(newFragment);
                    _fragmentColors.Add(inColor);
                    
                    LoadData();
                }
            }
        }

        /// <summary>
        /// True for any segment that is not order memory and for an order segment that is also free
        /// memory; false only for order memory that is not free.
        /// </summary>
        private bool IsFregmentEditable(bool inIsOrderSegment, bool inIsFreeMemory)
        {
            return inIsOrderSegment && inIsFreeMemory ||
                !inIsOrderSegment;
        }

        /// <summary>
        /// A stored index above zero is used directly. An index of 0 or -1 falls back to a linear
        /// search for a fragment whose Offset equals inOffset exactly, so an offset inside a
        /// fragment finds nothing on that path. Negative offsets give null.
        /// </summary>
        private HexFragment FindFregmentByOffset(int inOffset)
        {
            HexFragment fragment = null;
            if (inOffset >= 0)
            {
                int index = _fragmentIndexArray[inOffset];
                if (index > 0)
                {
                    fragment = _hexFragments[index];
                }
                else
                {
                    foreach (HexFragment item in _hexFragments)
                    {
                        if (item.Offset == inOffset)
                        {
                            fragment = item;
                            break;
                        }
                    }
                }
            }

            return fragment;
        }

        /// <summary>
        /// Decodes Base64 and overwrites the fragment that starts at inOffset; text that cannot be
        /// decoded writes zeros of half its length.
        /// </summary>
        public void EditBase64HexFragment(int inOffset, string inBase64MemoryString)
        {
            if (inBase64MemoryString != null)
            {
                byte[] memData = new byte[inBase64MemoryString.Length];

                try
                {
                    memData = Convert.FromBase64String(inBase64MemoryString);
                }
                catch
                {
                    memData = new byte[inBase64MemoryString.Length / 2];
                }

                UpdateSegmentValue(inOffset, memData);
            }
        }

        /// <summary>
        /// Takes one byte per character as it stands, with no hex decoding, and overwrites the
        /// fragment that starts at inOffset.
        /// </summary>
        public void EditHexFragment(int inOffset, string inMemoryString)
        {
            if (inMemoryString != null)
            {
                byte[] memData = new byte[inMemoryString.Length];
                
                try
                {
                    memData = StringToByteArray(inMemoryString);
                }
                catch
                {
                    memData = new byte[inMemoryString.Length / 2];
                }
                
                UpdateSegmentValue(inOffset, memData);
            }
        }

        /// <summary>
        /// Writes newBytes over the fragment at inOffset inside one update bracket. Shorter input
        /// is padded with zeros and longer input is cut at the fragment length; e.g. an 8-byte
        /// fragment given 5 bytes ends with 3 zeros. Each written byte becomes Changed, but
        /// BytesChanged is not raised.
        /// </summary>
        private void UpdateSegmentValue(int inOffset, byte[] newBytes)
        {
            BeginUpdate();

            int fragIndex = _fragmentIndexArray[inOffset];
            int pos;
            byte tempByte = 0;

            HexFragment fragment = FindFregmentByOffset(inOffset);
            if (fragment != null)
            {
                for (int i = 0; i < fragment.Bytes.Length; i++)
                {
                    // A later overlapping fragment owns the bytes from here on, so writing stops
                    // to leave its bytes unchanged.
                    if (_fragmentIndexArray[i + inOffset] != fragIndex)
                    {
                        break;
                    }

                    pos = i + inOffset;

                    tempByte = 0;
                    if (i < newBytes.Length)
                    {
                        tempByte = newBytes[i];
                    }
                    if (pos >= 0 && pos < _byteArray.Length)
                    {
                        _byteArray[pos] = tempByte;
                        _stateArray[pos] = States.Changed;
                        fragment.SetByte(pos, tempByte);
                    }
                }
            }

            EndUpdate();
        }

        /// <summary>
        /// Rebuilds the buffer from the fragment list. The size is the larger of the current Length
        /// and the end of the furthest fragment. Each pair of fragments is checked for overlap, and
        /// the shared bytes get a conflict state chosen by whether the later fragment is editable.
        /// Bytes and indices are then copied fragment by fragment in list order, so later fragments
        /// overwrite earlier ones. The method ends with UpdateDisplay.
        /// </summary>
        public void LoadData()
        {
            if (_hexFragments != null)
            {
                int count = 0;
                foreach (HexFragment fragment in _hexFragments)
                {
                    if (fragment.LastIndex >= count)
                    {
                        count = fragment.LastIndex + 1;
                    }
                }

                if (Length > count)
                {
                    count = Length;
                }

                States[] newStateArray = new States[count];
                // Keeps existing states, including those AddHexFragment just wrote; entries beyond
                // the old length start as Initial because that is the first enum value.
                Array.Copy(_stateArray, 0, newStateArray, 0, _stateArray.Length);

                ArrayList byteList = ArrayList.Repeat((Byte)0, count);
                ArrayList indexList = ArrayList.Repeat((short)(-1), count);
                foreach (HexFragment fragment in _hexFragments)
                {
                    int index = _hexFragments.IndexOf(fragment);
                    // Only later fragments are compared, so each pair is checked once.
                    for (short i = (short)(index + 1); i < _hexFragments.Count; i++)
                    {
                        HexFragment nextFragment = _hexFragments[i];
                        // check shared memory
                        int start = -1;
                        int end = -1;
                        int curStart = fragment.Offset;
                        int curEnd = fragment.Length + curStart;
                        bool curFragmentIsEditble = IsFregmentEditable(fragment.IsOrderMemory, fragment.IsFreeMemory);
                        int nextStart = nextFragment.Offset;
                        int nextEnd = nextFragment.Length + nextStart;
                        bool nextFragmentEditble = IsFregmentEditable(nextFragment.IsOrderMemory, nextFragment.IsFreeMemory);
    
                        // Ranges are half-open [Offset, Offset + Length). A next fragment that
                        // starts inside the current one gives [nextStart, min(nextEnd, curEnd));
                        // e.g. current 0–16 and next at offset 8 with length 16 give 8–16. A next
                        // fragment that starts exactly at curEnd yields an empty range and marks
                        // nothing.
                        if ((nextStart >= curStart) && (nextStart <= curEnd)) // start point
                        {
                            start = nextStart;
                            if (nextEnd <= curEnd)
                            {
                                end = nextEnd;
                            }
                            else
                            {
                                end = curEnd;
                            }
                        }
                        else if ((nextEnd >= curStart) && (nextEnd <= curEnd)) // end point
                        {
                            // The next fragment starts before the current one and ends inside it,
                            // so the shared part runs from the current start to the next end.
                            start = curStart;
                            end = nextEnd;
                        }
                        else if ((nextStart <= curStart) && (nextEnd >= curEnd)) // outside
                        {
                            // The next fragment covers the whole current fragment.
                            start = curStart;
                            end = curEnd;
                        }

                        if (start != -1 && end != -1)
                        {
                            // Zero when the two fragments only touch, leaving the states
                            // unchanged.
                            int rangeCount = end - start;

                            ArrayList tempList = new ArrayList();
                            // The conflict kind follows the later fragment, because its bytes are
                            // the ones the copy below keeps.
                            if (nextFragmentEditble)
                            {
                                tempList = ArrayList.Repeat(States.ConflictEnabled, rangeCount);
                            }
                            else
                            {
                                tempList = ArrayList.Repeat(States.ConflictDisabled, rangeCount);
                            }
                            tempList.CopyTo(0, newStateArray, start, rangeCount);
                        }
                    }

                    // Copy bytes, offsets
                    byteList.SetRange(fragment.Offset, fragment.Bytes);
                    // Indices are stored as short, so the fragment count must stay within the
                    // range of short.
                    ArrayList tempIndexList = ArrayList.Repeat((short)index, fragment.Length);
                    indexList.SetRange(fragment.Offset, tempIndexList);
                }

                // Fresh arrays replace the old ones, so an array obtained from MemoryBytes earlier
                // no longer tracks the buffer.
                _byteArray = ByteArray(byteList.Count, 0);
                _fragmentIndexArray = ShortArray(indexList.Count, -1);
                _stateArray = newStateArray;
                byteList.CopyTo(0, _byteArray, 0, byteList.Count);
                indexList.CopyTo(0, _fragmentIndexArray, 0, indexList.Count);

                UpdateDisplay();
            }
        }

        /// <summary>
        /// Keeps the array itself as the buffer; ResetMemoryState then wraps all of it in one
        /// fragment, and BytesChanged fires once. Null is ignored.
        /// </summary>
        public void LoadData(byte[] inByteArray)
        {
            if (inByteArray != null)
            {
                _byteArray = inByteArray;
                ResetMemoryState();
                FireChangedEvent();
            }
        }

        /// <summary>
        /// Stops redraws until EndUpdate; direct box updates such as MarkByte and SetAsciiChar
        /// still happen.
        /// </summary>
        public void BeginUpdate()
        {
            _noUpdateFlag = true;
        }

        /// <summary>
        /// Always redraws, even when nothing changed.
        /// </summary>
        public void EndUpdate()
        {
            _noUpdateFlag = false;
            UpdateDisplay();
        }

        /// <summary>
        /// Reads the file as plain text through a RichTextBox, keeps at most Length characters and
        /// feeds each fragment the characters at its own offsets, one byte per character. Fragments
        /// that start past the end of the text are skipped, and a fragment the text only partly
        /// covers gets zeros for the rest. E.g. 10 characters and a fragment at offset 8 with
        /// length 4 give 2 bytes from the file and 2 zeros.
        /// </summary>
        public void LoadMemoryFromFile(string inFilePath)
        {
            RichTextBox box = new RichTextBox();
            box.LoadFile(inFilePath, RichTextBoxStreamType.PlainText);

            string rawString = null;
            if (box.Text.Length > Length)
            {
                rawString = box.Text.Substring(0, Length);
            }
            else
            {
                rawString = box.Text;
            }
            box.Dispose();

            string memorySegment = string.Empty;
            string memorySegmentToAscii = string.Empty;
            foreach (HexFragment fragment in _hexFragments)
            {
                if (fragment.Offset >= rawString.Length)
                {
                    continue;
                }
                memorySegment = rawString.Substring(fragment.Offset, Math.Min(fragment.Length, rawString.Length - fragment.Offset));
                // Encodes to Base64 so the write goes through EditBase64HexFragment like any other
                // segment edit.
                memorySegmentToAscii = ConvertToBase64String(StringToByteArray(memorySegment));

                // edit
                EditBase64HexFragment(fragment.Offset, memorySegmentToAscii);
            }
        }

        /// <summary>
        /// Takes the Base64 of the current bytes before clearing, because LoadData, reached through
        /// AddHexFragment, rebuilds the buffer from fragments only. The result is one white
        /// fragment over the whole buffer, editable unless spectator mode is on.
        /// </summary>
        public void ResetMemoryState()
        {
            string base64string = MemoryBase64String;
            _stateArray = StateArray(Length, States.Disabled);
            _fragmentIndexArray = ShortArray(Length, -1);
            _hexFragments.Clear();
            AddHexFragment(0, base64string, MemoryTypes.Base64, Color.White, false, false);
        }

        /// <summary>
        /// Keeps the size but zeroes every byte, disables every byte and forgets all fragments; it
        /// does not redraw.
        /// </summary>
        public void ClearMemoryState()
        {
            _byteArray = ByteArray(Length, 0);
            _stateArray = StateArray(Length, States.Disabled);
            _fragmentIndexArray = ShortArray(Length, -1);
            _hexFragments.Clear();
        }

        public void ClearMemory()
        {
            ClearMemoryState();

            UpdateDisplay();
        }

        /// <summary>
        /// Does nothing when the byte under the caret belongs to no fragment.
        /// </summary>
        public void ClearCurrentSegment()
        {
            int fragIndex = _fragmentIndexArray[_currentByteIndex];
            if (fragIndex != -1)
            {
                ClearSegment(fragIndex);
            }
        }

        /// <summary>
        /// Clears only editable fragments. Every byte goes through SetByte, so states, the fragment
        /// and BytesChanged are all updated, with one redraw at the end.
        /// </summary>
        private void ClearSegment(int inIndex)
        {
            HexFragment fragment = _hexFragments[inIndex];
            if (fragment.IsEditable)
            {
                BeginUpdate();
                for (int i = fragment.Offset; i < fragment.Offset + fragment.Length; i++)
                {
                    SetByte(i, 0);
                }
                EndUpdate();
            }
        }

        /// <summary>
        /// Commits a half-typed byte first so the copy includes it; returns null when the range
        /// runs past the end.
        /// </summary>
        public byte[] GetBytes(int inOffset, int inLength)
        {
            ProcessOutstanding();

            byte[] resArray = null;
            if (inOffset + inLength <= Length)
            {
                resArray = new byte[inLength];
                Array.Copy(_byteArray, inOffset, resArray, 0, inLength);
            }

            return resArray;
        }

        /// <summary>
        /// Looks at the byte just before the caret, or at byte 0, and returns that byte's fragment
        /// as display characters with its Offset in refOffset. Returns false and leaves refOffset
        /// unchanged when that byte has no fragment.
        /// </summary>
        public bool GetStringSegment(ref int refOffset, out string outSegmentData)
        {
            bool res = false;
            outSegmentData = string.Empty;
            int curIndex = 0;
            if(_currentByteIndex > 0)
                curIndex = _currentByteIndex - 1;
            if (_hexFragments != null && _hexFragments.Count > 0)
            {
                int index = _fragmentIndexArray[curIndex];
                if (index > -1)
                {
                    HexFragment fragment = _hexFragments[index];
                    if (fragment != null)
                    {
                        StringBuilder stringSegment = new StringBuilder(fragment.Length);
                        for (int i = 0; i < fragment.Bytes.Length; i++)
                        {
                            char curChar = _asciiBox.GetDisplayChar(fragment.Bytes[i]);
                            stringSegment.Append(curChar);
                        }
                        refOffset = fragment.Offset;
                        outSegmentData = stringSegment.ToString();
                        res = true;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Matches only a fragment that starts exactly at inOffset and is no longer than inLength;
        /// the first match in list order wins.
        /// </summary>
        public bool GetStringSegmentByOffset(int inOffset, int inLength, out string outSegmentData)
        {
            bool res = false;
            outSegmentData = string.Empty;
            if (_hexFragments != null)
            {
                foreach (HexFragment fragment in _hexFragments)
                {
                    if (inOffset == fragment.Offset && inLength >= fragment.Length)
                    {
                        StringBuilder stringSegment = new StringBuilder(fragment.Length);
                        for (int i = 0; i < fragment.Bytes.Length; i++)
                        {
                            char curChar = _asciiBox.GetDisplayChar(fragment.Bytes[i]);
                            stringSegment.Append(curChar);
                        }
                        outSegmentData = stringSegment.ToString();
                        res = true;
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Converts bytes to hex characters, e.g. byte 5 with length 2 selects characters 15–20.
        /// </summary>
        public void SetHexSelection(int inPos, int inLength)
        {
            if (inPos >= 0 && inLength >= 0)
            {
                _hexBox.SelectionStart = inPos * _charsPerByte;
                _hexBox.SelectionLength = inLength * _charsPerByte;
            }
        }

        /// <summary>
        /// Adds one character for each line break before the byte; e.g. with 16 columns byte 20 is
        /// at character 21.
        /// </summary>
        public void SetAsciiSelection(int inPos)
        {
            if (inPos >= 0)
            {
                _asciiBox.SelectionStart = inPos + (inPos / Columns);
            }
        }

        /// <summary>
        /// Turns a selection in either box into a byte range and copies it. Hex box: character
        /// start divided by 3, and the length divided by 3 rounded up, so 5 characters give 2
        /// bytes. Character box: each row takes Columns + 1 characters, so breaks inside the
        /// selection are subtracted; e.g. 16 columns, start 15, length 3 (byte 15, break, byte 16)
        /// gives start 15, count 2. Any other box gives an empty range.
        /// </summary>
        public void CopyBytes(RichTextBox inBox)
        {
            int start = 0;
            int count = 0;

            if (inBox == _hexBox)
            {
                start = _hexBox.SelectionStart / _charsPerByte;
                count = _hexBox.SelectionLength / _charsPerByte;
                if (_hexBox.SelectionLength % _charsPerByte != 0)
                {
                    count++;
                }
            }
            else if (inBox == _asciiBox)
            {
                int startLines = _asciiBox.SelectionStart / (Columns + 1);
                int endLines = (_asciiBox.SelectionStart + _asciiBox.SelectionLength - 1) / (Columns + 1);
                int diff = endLines - startLines;

                start = _asciiBox.SelectionStart - startLines;
                count = _asciiBox.SelectionLength - diff;
            }

            CopyTextRange(start, count);
        }

        /// <summary>
        /// Pastes clipboard bytes at the caret byte of the given box. The paste is refused when
        /// that byte is Disabled, or when it starts a fragment different from the byte before and
        /// the last key was not an arrow; byte 0 and a byte after an unowned byte count as inside.
        /// A position at or past the end pastes nothing.
        /// </summary>
        public void PasteString(RichTextBox inBox)
        {
            int position = 0;
            if (inBox == _hexBox)
            {
                // Divides by 3, the same value as _charsPerByte.
                position = _hexBox.SelectionStart / 3;
            }
            else if (inBox == _asciiBox)
            {
                position = _asciiBox.BytePosition;
            }

            bool isIndexCross = true;
            int prevIndex = 0;
            if (position > 0)
            {
                prevIndex = _fragmentIndexArray[position - 1];
            }
            else
            {
                prevIndex = -1;
            }

            if (position < _fragmentIndexArray.Length)
            {
                int curIndex = _fragmentIndexArray[position];
                if (prevIndex == curIndex || (prevIndex == -1 && curIndex != -1))
                {
                    isIndexCross = false;
                }

                if (_stateArray[position] == States.Disabled || (isIndexCross && !LastKeyWasArrow))
                {
                    return;
                }
                else
                {
                    int posit = PasteTextAtPosition(position);
                    _asciiBox.BytePosition = posit;
                    _asciiBox.SelectionLength = 0;
                }
            }

            // Not reached on a refused paste, so LastKeyWasArrow keeps its value then.
            LastKeyWasArrow = false;
        }

        /// <summary>
        /// Hex branch: writes clipboard bytes in place from the caret byte, stops at the buffer end
        /// or at the first byte of another fragment, and puts the caret after the last written
        /// byte; e.g. Length 32, caret at byte 30 and 5 bytes write at most 2. With no clipboard
        /// bytes it beeps. The character branch behaves like PasteString.
        /// </summary>
        public void PasteBytes(RichTextBox inBox)
        {
            if (inBox == _hexBox)
            {
                int position = _hexBox.SelectionStart;
                                
                IDataObject iData = Clipboard.GetDataObject();
                
                byte[] memArray = GetClipboardBytes();
                if (memArray != null)
                {
                    int startIndex = _hexBox.SelectionStart / 3;
                    int count = 0;
                    if (memArray.Length < (Length - startIndex))
                    {
                        count = memArray.Length;
                    }
                    else
                    {
                        count = Length - startIndex;
                    }

                    bool isIndexCross = true;
                    int prevIndex = 0;
                    if (startIndex > 0)
                    {
                        prevIndex = _fragmentIndexArray[startIndex - 1];
                    }
                    else
                    {
                        prevIndex = -1;
                    }
                    
                    int curIndex = _fragmentIndexArray[startIndex];
                    if (prevIndex == curIndex || (prevIndex == -1 && curIndex != -1))
                    {
                        isIndexCross = false;
                    }

                    // Same gating as PasteString: a Disabled byte, or an unarrowed crossing into
                    // another fragment, cancels the paste.
                    if (_stateArray[startIndex] == States.Disabled || (isIndexCross && !LastKeyWasArrow))
                    {
                        return;
                    }
                    
                    // Set bounds
                    int index = _fragmentIndexArray[startIndex];

                    // Update display
                    BeginUpdate();
                    int i = 0;
                    // Each byte raises BytesChanged separately.
                    for (; i < count; i++)
                    {
                        // set check for segment bound
                        if (_fragmentIndexArray[i + startIndex] != index)
                        {
                            break;
                        }

                        int pos = i + startIndex;
                        byte tempByte = memArray[i];

                        if (pos >= 0 && pos < _byteArray.Length)
                        {
                            _byteArray[pos] = tempByte;
                            _stateArray[pos] = States.Changed;
                            HexFragment tmpFragment = _hexFragments[_fragmentIndexArray[pos]];
                            tmpFragment.SetByte(pos, tempByte);

                            FireChangedEvent();
                        }
                    }

                    EndUpdate();
                    // Moves the caret i bytes ahead, after the last byte actually written.
                    _hexBox.SelectionStart = position + i * _charsPerByte;
                    _hexBox.SelectionLength = 0;
                }
                else
                {
                    HexEditBase.MessageBeep();
                }
            }
            else if (inBox == _asciiBox)
            {
                int position = _asciiBox.BytePosition;

                bool isIndexCross = true;
                int prevIndex = 0;
                if (position > 0)
                {
                    prevIndex = _fragmentIndexArray[position - 1];
                }
                else
                {
                    prevIndex = -1;
                }
                if (position < _fragmentIndexArray.Length)
                {
                    int curIndex = _fragmentIndexArray[position];
                    if (prevIndex == curIndex || (prevIndex == -1 && curIndex != -1))
                    {
                        isIndexCross = false;
                    }

                    if (_stateArray[position] == States.Disabled || (isIndexCross && !LastKeyWasArrow))
                    {
                        return;
                    }
                    else
                    {
                        int posit = PasteTextAtPosition(_asciiBox.BytePosition);
                        _asciiBox.BytePosition = posit;
                        _asciiBox.SelectionLength = 0;
                    }
                }
            }

            LastKeyWasArrow = false;
        }

        /// <summary>
        /// The character box already reports byte positions, while hex positions are divided by 3;
        /// calls from any other object are ignored.
        /// </summary>
        public void SetCurrentByteIndex(object inCaller, int inPosition)
        {
            if (inCaller == _asciiBox)
            {
                _currentByteIndex = inPosition;
            }
            else if (inCaller == _hexBox)
            {
                _currentByteIndex = inPosition / _charsPerByte;
            }
        }

        public void SetCaretToCurrentByte()
        {
            SetHexSelection(_currentByteIndex, 0);
            SetAsciiSelection(_currentByteIndex);
        }

        /// <summary>
        /// Returns false only when the caret byte is Disabled; a caret past the end counts as
        /// pasteable.
        /// </summary>
        public bool EnablePaste()
        {
            int curIndex = _currentByteIndex;
            
            bool isIndexCross = true;
            if (_stateArray.Length > curIndex)
            {
                if (_stateArray[curIndex] == States.Disabled)
                {
                    isIndexCross = false;                    
                }
            }

            return isIndexCross;
        }

        /// <summary>
        /// Handles one typed hex digit at a hex character position. It refuses Disabled and
        /// ConflictDisabled bytes and unarrowed fragment-boundary crossings, and otherwise replaces
        /// the character. A first digit is only recorded and waits for ProcessOutstanding; a second
        /// digit commits the whole pair at once.
        /// </summary>
        public void HandleHexKeyAtPosition(int inPosition, string inKey)
        {
            int index = inPosition / _charsPerByte;
            // Byte of the preceding character; it equals index when typing the second digit or the
            // separator, e.g. position 4 gives 1 for both, so staying within a byte never counts
            // as a crossing.
            int adoptedPos = (inPosition - 1) / _charsPerByte;

            bool isIndexCross = true;
            int curIndex = _fragmentIndexArray[index];
            int prevIndex = 0;
            if (index > 0)
            {
                prevIndex = _fragmentIndexArray[index - 1];
            }
            else
            {
                prevIndex = -1;
            }
            if (prevIndex == curIndex || ((prevIndex == -1) && (curIndex != -1)) || index == adoptedPos)
            {
                isIndexCross = false;
            }

            if (_stateArray[index] == States.Disabled ||
                _stateArray[index] == States.ConflictDisabled ||
                (isIndexCross && !LastKeyWasArrow))
            {
                return;
            }

            _hexBox.SelectionStart = inPosition;
            _hexBox.SelectionLength = 1;
            _hexBox.SelectedText = inKey;

            // First digit: the byte is left for ProcessOutstanding because its second digit may
            // still follow.
            if ((inPosition % _charsPerByte) == 0 && inPosition < (_byteArray.Length * _charsPerByte - 1))
            {
                _firstDigitChanged = true;
                _firstDigitsIndex = inPosition;
            }
            else if (inPosition % _charsPerByte == 1)   // second hex digit
            {
                // Steps back to the first digit to read the pair; e.g. position 7 becomes 6, which
                // is byte 2.
                inPosition--;
                string hexString = _hexBox.GetHexStringAtPosition(inPosition);
                byte newByte = HexStringToByte(hexString);
                int updatePos = inPosition / _charsPerByte;
                SetByte(updatePos, newByte);
                SetAsciiChar(updatePos, newByte);
                _firstDigitChanged = false;
            }
        }

        /// <summary>
        /// Handles a character typed in the character box at a byte position. It refuses only
        /// Disabled bytes and unarrowed crossings, then writes the hex digits, the display
        /// character and the byte. The byte cast keeps only the low 8 bits of the character.
        /// </summary>
        public void HandleKeyAtPosition(int inPosition, char inChar)
        {
            bool isIndexCross = true;
            int prevIndex = 0;
            if (inPosition > 0)
            {
                prevIndex = _fragmentIndexArray[inPosition - 1];
            }
            else
            {
                prevIndex = -1;
            }
            int curIndex = _fragmentIndexArray[inPosition];
            if (prevIndex == curIndex || (prevIndex == -1 && curIndex != -1))
            {
                isIndexCross = false;
            }

            if (_stateArray[inPosition] == States.Disabled || (isIndexCross && !LastKeyWasArrow))
            {
                return;
            }

            SetHexChar(inPosition, inChar);

            SetAsciiChar(inPosition, (byte)inChar);
            
            SetByte(inPosition, (byte)inChar);
           }

        /// <summary>
        /// No bounds check, so the position must lie inside the buffer.
        /// </summary>
        public bool CheckIndex(int inPosition)
        {
            if (_stateArray[inPosition] != States.Disabled)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Commits a pending first digit once the caret is no longer right after it, or when
        /// forced. It reads the two hex characters now at that spot, so an untouched second digit
        /// keeps its old value, and unparsable text gives 0. E.g. a digit typed at 6 with the caret
        /// at 7 waits; after the caret moves to 12, byte 2 is set.
        /// </summary>
        public void ProcessOutstanding()
        {
            if (_firstDigitChanged)
            {
                if (_firstDigitsIndex != _hexBox.SelectionStart - 1 || _forceProcessOutstanding)
                {
                    string hexString = _hexBox.Text.Substring(_firstDigitsIndex, 2);
                    byte newByte;
                    try
                    {
                        newByte = Convert.ToByte(hexString, 16);
                    }
                    catch
                    {
                        newByte = 0;
                    }

                    int pos = _firstDigitsIndex / _charsPerByte;

                    SetByte(pos, newByte);
                    SetAsciiChar(pos, newByte);
                    _firstDigitChanged = false;
                }
            }
        }

        /// <summary>
        /// Redraws unless inside BeginUpdate. A pending digit is committed first; then the rows,
        /// the character box size, both texts and the state colours are rebuilt between saved and
        /// restored selections. An empty buffer just clears both texts, and a null buffer does
        /// nothing.
        /// </summary>
        public void UpdateDisplay()
        {
            if (!_noUpdateFlag)
            {
                _forceProcessOutstanding = true;
                ProcessOutstanding();
                _forceProcessOutstanding = false;
                
                if (_byteArray != null && _byteArray.Length > 0)
                {
                    // Text processing
                    CalculateRows();
                    // Characters plus one break per row except the last; e.g. 40 bytes in 16
                    // columns give 3 rows and 42 characters.
                    int asciiLength = Length + Rows - 1;

                    _asciiBox.SetLengthRowsColumns(asciiLength, Rows, Columns);

                    _verticalAddressBox.BeginUpdate();
                    _asciiBox.BeginUpdate();
                    _hexBox.BeginUpdate();

                    _asciiBox.SaveSelection();
                    _hexBox.SaveSelection();

                    // Both texts are replaced wholesale, which is why the selections are saved
                    // before and restored after.
                    _asciiBox.Text = CreateAsciiText();
                    _hexBox.Text = CreateHexText();

                    UpdateStateColors();

                    _asciiBox.RestoreSelection();
                    _hexBox.RestoreSelection();

                    _verticalAddressBox.EndUpdate();
                    _asciiBox.EndUpdate();
                    _hexBox.EndUpdate();

                    _asciiBox.Refresh();
                    _hexBox.Refresh();
                    _verticalAddressBox.Refresh();
                }
                else if (_byteArray != null)
                {
                    _hexBox.Text = String.Empty;
                    _asciiBox.Text = String.Empty;
                }
            }
        }

        public void ScrollWindows(ref Message m)
        {
            // Only the character box receives the scroll message.
            _asciiBox.Scroll(ref m);
        }

        /// <summary>
        /// Clears the selection of the box that was not passed, so only one box shows a selection.
        /// </summary>
        public void HideSelection(RichTextBox inBox)
        {
            RichTextBox box = _asciiBox;
            if (inBox == _asciiBox)
            {
                box = _hexBox;
            }

            box.SelectionLength = 0;
        }

        public void FocusHex()
        {
            _hexBox.Focus();
        }

        /// <summary>
        /// Two characters per byte; null or odd-length text returns null, and a pair that fails to
        /// parse becomes 0, e.g. "0AZZ" gives {0x0A, 0x00}.
        /// </summary>
        public byte[] HexStringToByteArray(string inHexString)
        {
            byte[] outBytes = null;
            if (inHexString != null && inHexString.Length % 2 == 0)
            {
                outBytes = new byte[inHexString.Length / 2];

                if (inHexString.Length >= 0)
                {
                    for (int i = 0; i < inHexString.Length; i += 2)
                    {
                        try
                        {
                            outBytes[i / 2] = Convert.ToByte(inHexString.Substring(i, 2), 16);
                        }
                        catch
                        {
                            outBytes[i / 2] = 0;
                        }
                    }
                }
            }

            return outBytes;
        }

        /// <summary>
        /// Takes the first of the two bytes BitConverter returns for each character, which on
        /// little-endian machines is the low byte; e.g. 'A' gives 0x41, and characters above 0xFF
        /// lose their high byte. An exception replaces the whole result with a single 0x3F byte,
        /// and empty text gives an empty array.
        /// </summary>
        public static byte[] StringToByteArray(string inString)
        {
            byte[] tempBytes = new byte[2];
            byte[] outBytes = new byte[inString.Length];
            
            if (inString.Length != 0)
            {
                char[] inChars = inString.ToCharArray();
                for (int i = 0; i < inString.Length; i++)
                {
                    try
                    {
                        tempBytes = BitConverter.GetBytes(inChars[i]);
                        outBytes[i] = tempBytes[0];
                    }
                    catch
                    {
                        outBytes = new byte[1];
                        outBytes[0] = 0x3f;
                        break;
                    }
                }
            }
            else
            {
                outBytes = new byte[0];
            }
            
            return outBytes;
        }
        
        /// <summary>
        /// Text that is not valid hex, or that exceeds 0xFF, gives 0.
        /// </summary>
        public byte HexStringToByte(string inString)
        {
            byte res = 0;
            try
            {
                res = Convert.ToByte(inString, 16);
            }
            catch
            {
                res = 0;
            }

            return res;
        }

        /// <summary>
        /// Indexes hexDigits with the high nibble and then the low nibble, so the result always has
        /// two uppercase digits, e.g. 0xA7 gives "A7".
        /// </summary>
        public string ByteToHexString(byte inByte)
        {
            char[] hexChars = new char[2];

            int curByte = inByte;
            hexChars[0] = hexDigits[curByte >> 4];
            hexChars[1] = hexDigits[curByte & 0x0F];
            byte[] temp = new byte[1];
            temp[0] = inByte;

            return new string(hexChars);
        }

        /// <summary>
        /// Uses one byte of the character, e.g. 'A' gives "41".
        /// </summary>
        public string CharToHexString(char inChar)
        {
            byte[] tempArray = StringToByteArray(inChar.ToString());

            return ByteToHexString(tempArray[0]);
        }

        /// <summary>
        /// Replaces only codes below 0x20; everything else passes through unchanged.
        /// </summary>
        public char GetDisplayChar(char inChar)
        {
            if (inChar < 0x20)
            {
                inChar = DOT;
            }

            return inChar;
        }

        public char GetDisplayChar(byte inByte)
        {
            return GetDisplayChar((char)inByte);
        }

        /// <summary>
        /// Fixes rows at 16 bytes. The hex box is sized for 48 characters plus one, and the
        /// character box fills the rest to its right; e.g. a character width of 8 gives 392, and
        /// with inWidth 600 and inStartX 40 the character box is 168 wide at x 432. It redraws only
        /// when the column count changes, which happens on the first call.
        /// </summary>
        public void LayoutBoxes(int inWidth, int inHeight, int inStartX)
        {
            int count = 16;

            int charWidth = _hexBox.GetCharWidth();
            _hexBox.Width = count * _charsPerByte * charWidth + charWidth;
            _hexBox.Height = inHeight;

            _asciiBox.Width = inWidth - (inStartX + _hexBox.Width);
            _asciiBox.Height = inHeight;
            _asciiBox.Location = new Point(inStartX + _hexBox.Width, 0);

            if (_columns != count)
            {
                _columns = count;
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Rounds up, e.g. 40 bytes in 16 columns give 3 rows; an empty buffer gives 0.
        /// </summary>
        private void CalculateRows()
        {
            int rows = 0;
            if (_byteArray.Length > 0)
            {
                int length = _byteArray.Length;
                rows = length / Columns;
                if ((length % Columns) != 0)
                {
                    rows++;
                }
            }

            _rows = rows;
        }

        /// <summary>
        /// Clamps the range to the buffer end and puts the bytes on the clipboard as text decoded
        /// with Encoding.Default.
        /// </summary>
        private void CopyTextRange(int inStart, int inLength)
        {
            int newLength = inLength;
            if (inStart + inLength >= _byteArray.Length)
            {
                newLength = _byteArray.Length - inStart;
                if (newLength < 0)
                {
                    newLength = 0;
                }
            }
            byte[] outBytes = new byte[newLength];
            Array.Copy(_byteArray, inStart, outBytes, 0, newLength);
            string newString = ByteArrayToText(outBytes);
            Clipboard.SetDataObject(newString);
        }
                
        /// <summary>
        /// Prefers "data/toolbox" data read as MemoryStream bytes, and otherwise takes clipboard
        /// text encoded with Encoding.Default. Any exception, or no usable data, gives null.
        /// </summary>
        private byte[] GetClipboardBytes()
        {
            byte[] resultArray = null;

            try
            {
                if (Clipboard.ContainsData("data/toolbox"))
                {
                    // The cast expects a MemoryStream; any other object throws and ends in the
                    // catch, giving null.
                    resultArray = ((MemoryStream)Clipboard.GetData("data/toolbox")).ToArray();
                    string base64 = ConvertToBase64String(resultArray);
                    resultArray = ConvertFromBase64String(base64);
                    return resultArray;
                }
                
                IDataObject tempClip = Clipboard.GetDataObject();
                if (tempClip != null && tempClip.GetDataPresent(DataFormats.Text))
                {
                    string tempString = tempClip.GetData(DataFormats.StringFormat) as string;
                    resultArray = TextToByteArray(tempString);
                    if (resultArray != null)
                    {
                        string base64 = ConvertToBase64String(resultArray);
                        resultArray = ConvertFromBase64String(base64);
                    }
                }

            }
            catch (Exception)
            {
                
            }
            return resultArray;
        }

        /// <summary>
        /// Writes clipboard bytes from inPosition on, up to the buffer end or the first byte of
        /// another fragment, and returns the position after the last written byte, or inPosition
        /// when there are no clipboard bytes. E.g. start 10, a fragment that ends before 12 and 5
        /// bytes write 10 and 11 and return 12. The callers ensure inPosition is inside the buffer.
        /// </summary>
        private int PasteTextAtPosition(int inPosition)
        {
            int resPos = inPosition;

            byte[] memArray = GetClipboardBytes();
            if (memArray != null)
            {
                int startIndex = inPosition;
                int count = 0;
                if (memArray.Length < (_byteArray.Length - startIndex))
                {
                    count = memArray.Length;
                }
                else
                {
                    count = _byteArray.Length - startIndex;
                }
                
                // Set bounds
                int index = _fragmentIndexArray[startIndex];

                // Update display
                BeginUpdate();
                int i = 0;
                for (; i < count; i++)
                {
                    // set check for segment bound
                    if (_fragmentIndexArray[i + startIndex] != index)
                    {
                        break;
                    }

                    int pos = i + startIndex;
                    byte tempByte = memArray[i];

                    if (pos >= 0 && pos < _byteArray.Length)
                    {
                        _byteArray[pos] = tempByte;
                        _stateArray[pos] = States.Changed;
                        HexFragment tmpFragment = _hexFragments[_fragmentIndexArray[pos]];
                        tmpFragment.SetByte(pos, tempByte);
                        
                        FireChangedEvent();
                    }
                }
                
                EndUpdate();
                resPos = startIndex + i;
            }

            return resPos;
        }
        
        private string ByteArrayToText(byte[] inByteArray)
        {
            string newString = string.Empty;
            try
            {
                // Decodes with Encoding.Default; an exception gives an empty string.
                newString = Encoding.Default.GetString(inByteArray);
            }
            catch
            {
                newString = string.Empty;
            }
            
            return newString;
        }

        private byte[] TextToByteArray(string inText)
        {
            byte[] resString = null;
            try
            {
                // Encodes with Encoding.Default; an exception leaves the result null.
                resString = Encoding.Default.GetBytes(inText);
            }
            catch
            {
            }

            return resString;
        }

        /// <summary>
        /// One display character per byte, with '\n' after each full row except after the last
        /// byte; e.g. 20 bytes in 16 columns give 16 characters, a break and 4 characters, 21 in
        /// all.
        /// </summary>
        private string CreateAsciiText()
        {
            string resultString = null;
            if (_byteArray.Length > 0)
            {
                int tmpLength = _byteArray.Length + Rows - 1;
                if (tmpLength < 0)
                {
                    tmpLength = 0;
                }

                StringBuilder sb = new StringBuilder(tmpLength);
                for (int i = 0; i < _byteArray.Length; i++)
                {
                    char curChar = _asciiBox.GetDisplayChar(_byteArray[i]);
                    sb.Append(curChar);
                    if (((i + 1) % Columns == 0) && (i != (_byteArray.Length - 1)))
                    {
                        sb.Append("\n");
                    }
                }

                resultString = sb.ToString();
            }
            else
            {
                resultString = string.Empty;
            }

            return resultString;
        }

        /// <summary>
        /// Three characters per byte: two digits and then a space, or '\n' at a row end, with
        /// nothing after the last byte. Bytes owned by no fragment show "??". E.g. three owned
        /// bytes give "00 01 02", 8 characters, which is 3 × 3 − 1.
        /// </summary>
        private string CreateHexText()
        {
            int tempLength = _byteArray.Length * _charsPerByte - 1;
            if (tempLength < 0)
            {
                tempLength = 0;
            }

            StringBuilder sb = new StringBuilder(tempLength);
            for (int i = 0; i < _byteArray.Length; i++)
            {
                if (_fragmentIndexArray[i] == -1)
                {
                    sb.Append("??");
                }
                else
                {
                    byte curByte = _byteArray[i];
                    sb.Append(ByteToHexString(curByte));
                }
                if (i + 1 < _byteArray.Length)
                {
                    if ((i + 1) % Columns != 0)
                    {
                        sb.Append(" ");
                    }
                    else
                    {
                        sb.Append("\n");
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Replaces one character in the character box at the byte position plus one for each
        /// earlier line break, marking the selection Changed before the text is replaced.
        /// </summary>
        private void SetAsciiChar(int inPosition, byte inByteChar)
        {
            if (inPosition >= 0)
            {
                string asciiChar = string.Format("{0}", _asciiBox.GetDisplayChar(inByteChar));
                int row = inPosition / _columns;
                int position = inPosition + row;
                _asciiBox.SelectionStart = position;
                _asciiBox.SelectionLength = 1;
                _asciiBox.SetSelectionState(States.Changed);
                _asciiBox.SelectedText = asciiChar;
            }
        }

        /// <summary>
        /// Overwrites the two hex digits of the byte and leaves the separator alone.
        /// </summary>
        private void SetHexChar(int inPosition, char inChar)
        {
            int position = inPosition * _charsPerByte;
            _hexBox.Select(position, 2);
            _hexBox.SelectedText = CharToHexString(inChar);
        }

        /// <summary>
        /// Repaints states and colours from scratch in three passes: everything Disabled with the
        /// initial colour; each fragment's span Initial with its own colour in both boxes; then
        /// each run of one non-Initial state in _stateArray gets Changed or a conflict state. The
        /// last pass skips Disabled runs and leaves what the earlier passes set.
        /// </summary>
        private void UpdateStateColors()
        {
            States curState = States.Initial;

            int tempLength = _byteArray.Length + Rows - 1;
            if (tempLength < 0)
            {
                tempLength = 0;
            }

            SetByteRangeState(0, _stateArray.Length, _stateArray.Length, _charsPerByte, States.Disabled);
            SetByteRangeColor(0, _stateArray.Length, _stateArray.Length, _charsPerByte, _hexBox.InitialBackColor);
            _asciiBox.SetTextRangeBackColor(0, tempLength + 1, States.Initial);
            _asciiBox.SetTextRangeState(0, tempLength + 1, States.Disabled);

            foreach (Object obj in _hexFragments)
            {
                if (obj is HexFragment)
                {
                    HexFragment fragment = obj as HexFragment;

                    SetByteRangeState(fragment.Offset, fragment.Length, _stateArray.Length, _charsPerByte, States.Initial);
                    SetByteRangeColor(fragment.Offset, fragment.Length, _stateArray.Length, _charsPerByte, fragment.BackColor);
                    
                    // The character-box span starts at the offset plus the breaks before it, and
                    // its count adds the breaks crossed; e.g. 16 columns, offset 12 and length 8
                    // give position 12 and count 9.
                    int rowOffsetStart = fragment.Offset / Columns;
                    int rowOffsetEnd = (fragment.Offset + fragment.Length) / Columns;
                    int asciiCount = fragment.Length + rowOffsetEnd - rowOffsetStart;
                    if (asciiCount < 0)
                    {
                        asciiCount = 0;
                    }
                    int asciiPosition = fragment.Offset + rowOffsetStart;
                
                    _asciiBox.SetTextRangeState(asciiPosition, asciiCount, States.Initial);
                    _asciiBox.SetTextRangeBackColor(asciiPosition, asciiCount, fragment.BackColor);
                }
            }

            // Set editable ranges
            int stateStartIndex = 0;
            int asciiStartIndex = 0;
            States startState = States.Initial;
            States endState = States.Initial;
            for (int i = 0; i < _stateArray.Length; i++)
            {
                // Character-box index of byte i, one extra character per completed row.
                asciiStartIndex = i + (i / Columns);
                curState = States.Initial;
                endState = curState;
                if (_stateArray[i] != States.Initial)
                {
                    curState = _stateArray[i];

                    // Set state and color
                    startState = curState;
                    for (int j = i + 1; j < _stateArray.Length; j++)
                    {
                        int asciiEndIndex = j + (j / Columns);
                        endState = _stateArray[j];
                        // A run ends at the first byte with a different state or at the last byte.
                        // If the run reaches the last byte, adopt includes it. E.g. states
                        // Initial, Changed, Changed, Initial give a run at byte 1 of count 2; then
                        // i is set so the outer loop continues at the byte that ended the run.
                        if (endState != startState || j == _stateArray.Length - 1)
                        {
                            int adopt = 0;
                            if (endState == startState && j == _stateArray.Length - 1)
                            {
                                adopt = 1;
                            }

                            int count = j - i + adopt;
                            if (count < 0)
                            {
                                count = 0;
                            }

                            int asciiCount = asciiEndIndex - asciiStartIndex;
                            if (asciiCount < 0)
                            {
                                asciiCount = 0;
                            }

                            if (startState == States.Changed)
                            {
                                SetByteRangeState(i, count, _stateArray.Length, 3, States.Changed);
                                _asciiBox.SetTextRangeState(asciiStartIndex, asciiCount + adopt, States.Changed);
                            }
                            else if (startState == States.ConflictEnabled)
                            {
                                SetByteRangeState(i, count, _stateArray.Length, 3, States.ConflictEnabled);
                                _asciiBox.SetTextRangeState(asciiStartIndex, asciiCount + adopt, States.ConflictEnabled);
                            }
                            else if (startState == States.ConflictDisabled)
                            {
                                SetByteRangeState(i, count, _stateArray.Length, 3, States.ConflictDisabled);
                                _asciiBox.SetTextRangeState(asciiStartIndex, asciiCount + adopt, States.ConflictDisabled);
                            }

                            // go to another byte -1 - sdvig
                            i = j - 1;
                            if (i < 0)
                                i = 0;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one byte into the buffer, its state and the fragment that owns it according to
        /// the index array, so the byte must belong to a fragment. It flags that fragment changed,
        /// marks the hex characters and raises BytesChanged. Out-of-range positions are ignored,
        /// and the character box is left to the caller.
        /// </summary>
        private void SetByte(int inPos, byte inByte)
        {
            if (inPos >= 0 && inPos < _byteArray.Length)
            {
                _byteArray[inPos] = inByte;
                _stateArray[inPos] = States.Changed;
                HexFragment tmpFragment = _hexFragments[_fragmentIndexArray[inPos]];
                tmpFragment.SetByte(inPos, inByte);
                tmpFragment.Canged = true;
                MarkByte(inPos);

                FireChangedEvent();
            }
        }

        /// <summary>
        /// Marks the hex characters of one byte Changed while keeping the user's selection: 3
        /// characters, or 2 for the last byte, which has no separator. Out-of-range positions
        /// throw.
        /// </summary>
        private void MarkByte(int inPos)
        {
            if (inPos >= 0 && inPos < _byteArray.Length)
            {
                _stateArray[inPos] = States.Changed;

                _hexBox.BeginUpdate();
                _hexBox.SaveSelection();
                _hexBox.SelectionStart = inPos * _charsPerByte;

                if (inPos < _byteArray.Length - 1)
                {
                    _hexBox.SelectionLength = _charsPerByte;
                }
                else
                {
                    _hexBox.SelectionLength = _charsPerByte - 1;
                }
                _hexBox.EndUpdate();
                _hexBox.SetSelectionState(States.Changed);

                _hexBox.RestoreSelection();
            }
            else
            {
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps a byte range to hex characters, dropping the trailing separator when the range
        /// reaches the end; with inMaxIndex 32, start 0 and length 16 give 48 characters, while
        /// start 16 and length 16 give 47.
        /// </summary>
        private void SetByteRangeColor(int inStart, int inLength, int inMaxIndex, int inCharsPerByte, Color inColor)
        {
            int position = inStart * inCharsPerByte;
            int tempLength = 0;
            if ((inStart + inLength) < (inMaxIndex - 1))
            {
                tempLength = inLength * inCharsPerByte;
            }
            else
            {
                tempLength = inLength * inCharsPerByte - 1;
                if (tempLength < 0)
                {
                    tempLength = 0;
                }
            }

            _hexBox.SetTextRangeBackColor(position, tempLength, inColor);
        }

        /// <summary>
        /// Same byte-to-character mapping as SetByteRangeColor, applied to the state instead of the
        /// colour.
        /// </summary>
        private void SetByteRangeState(int inStart, int inLength, int inMaxIndex, int inCharsPerByte, States inState)
        {
            int position = inStart * inCharsPerByte;
            int tempLength = 0;
            if ((inStart + inLength) < (inMaxIndex - 1))
            {
                tempLength = inLength * inCharsPerByte;
            }
            else
            {
                tempLength = inLength * inCharsPerByte - 1;
                if (tempLength < 0)
                {
                    tempLength = 0;
                }
            }

            _hexBox.SetTextRangeState(position, tempLength, inState);
        }

        /// <summary>
        /// New array of inLength entries, each set to inValue.
        /// </summary>
        private byte[] ByteArray(int inLength, byte inValue)
        {
            byte[] rslt = new byte[inLength]; 
            for (int i = 0; i < inLength; i++)
            {
                rslt[i] = inValue;
            }

            return rslt;
        }

        /// <summary>
        /// New array of inLength entries, each set to inState.
        /// </summary>
        private States[] StateArray(int inLength, States inState)
        {
            States[] rslt = new States[inLength];
            for (int i = 0; i < inLength; i++)
            {
                rslt[i] = inState;
            }

            return rslt;
        }

        /// <summary>
        /// New array of inLength entries, each set to inIndex; -1 is used for bytes owned by no
        /// fragment.
        /// </summary>
        private short[] ShortArray(int inLength, short inIndex)
        {
            short[] rslt = new short[inLength];
            for (int i = 0; i < inLength; i++)
            {
                rslt[i] = inIndex;
            }

            return rslt;
        }

        /// <summary>
        /// Raises BytesChanged with empty arguments, only when there are subscribers.
        /// </summary>
        private void FireChangedEvent()
        {
            if (_bytesChanged != null)
            {
                EventArgs args = new EventArgs();
                _bytesChanged(this, args);
            }
        }
    }
}
