/*
 * Holds one memory segment's color, name, description, editable flag, offset, length and an
 * untyped parameter. The constructor sets all seven values, and each has a property that can read
 * or replace it afterwards.
 */
using System.Drawing;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    class MemorySegmentNodeInfo
    {
        private bool _editable;
        private int _length;
        private int _offset;
        private Color _segmentColor;
        private string _segmentDescription;
        private string _segmentName;
        /// <summary>
        /// Untyped payload: callers must cast it back to whatever type they stored.
        /// </summary>
        private object _segmentParam;
        /// <summary>
        /// Stores each argument exactly as given, with no checks, so null strings and negative
        /// offsets or lengths are kept unchanged.
        /// </summary>
        public MemorySegmentNodeInfo(Color inColor, string inSegmentName, string inSegmentDescription, bool inEditable, int inOffset, int inLength, object inParam)
        {
            _segmentParam = inParam;
            _segmentColor = inColor;
            _segmentName = inSegmentName;
            _segmentDescription = inSegmentDescription;
            _editable = inEditable;
            _offset = inOffset;
            _length = inLength;

        }
        public Color SegmentColor
        {
            get { return _segmentColor; }
            set { _segmentColor = value; }
        }
        public string SegmentName
        {
            get { return _segmentName; }
            set { _segmentName = value; }
        }
        public string SegmentDescription
        {
            get { return _segmentDescription; }
            set { _segmentDescription = value; }
        }
        public object SegmentParam
        {
            get { return _segmentParam; }
            set { _segmentParam = value; }
        }
        public bool Editable
        {
            get { return _editable; }
            set { _editable = value; }
        }
        /// <summary>
        /// Offset and Length have separate setters with no range checks, so changing one never
        /// adjusts the other.
        /// </summary>
        public int Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }
    }
}
