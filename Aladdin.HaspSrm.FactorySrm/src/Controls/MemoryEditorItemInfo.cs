/*
 * Holds one entry of a memory editor list: a display text, an integer type, an optional
 * AksMemorySegmentsEditorControl, an enabled flag and a free tag object. Every property is a plain
 * get and set with no checks, and ToString returns the text for display.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    internal class MemoryEditorItemInfo
    {
        // Fields
        private bool _itemEnabled;
        private object _itemTag;
        private string _itemText;
        private int _itemType;
        private AksMemorySegmentsEditorControl _memorySegmentEditor;

        // Methods
        public MemoryEditorItemInfo()
        {
            // Leaves _itemType at 0, the editor and tag null, and marks the item enabled.
            this._itemText = string.Empty;
            this._memorySegmentEditor = null;
            this._itemTag = null;
            this._itemEnabled = true;
        }

        /// <summary>
        /// Stores the arguments as given; a null editor, text or tag is accepted.
        /// </summary>
        public MemoryEditorItemInfo(string inText, int inItemType, AksMemorySegmentsEditorControl inMemorySegmentEditorControl, bool inEnabled, object inTag)
        {
            this._itemText = inText;
            this._itemType = inItemType;
            this._memorySegmentEditor = inMemorySegmentEditorControl;
            this._itemEnabled = inEnabled;
            this._itemTag = inTag;
        }

        /// <summary>
        /// A list shows the item by this text; with null text from the second constructor it
        /// returns null.
        /// </summary>
        public override string ToString()
        {
            return this._itemText;
        }

        // Properties
        public AksMemorySegmentsEditorControl MemorySegmentEditorControl
        {
            get
            {
                return this._memorySegmentEditor;
            }
            set
            {
                this._memorySegmentEditor = value;
            }
        }

        public string Text
        {
            get
            {
                return this._itemText;
            }
            set
            {
                this._itemText = value;
            }
        }

        public int Type
        {
            get
            {
                return this._itemType;
            }
            set
            {
                this._itemType = value;
            }
        }

        public object Tag
        {
            get
            {
                return this._itemTag;
            }
            set
            {
                this._itemTag = value;
            }
        }

        /// <summary>
        /// Only stored here; nothing in this class acts on it.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this._itemEnabled;
            }
            set
            {
                this._itemEnabled = value;
            }
        }
    }
}
