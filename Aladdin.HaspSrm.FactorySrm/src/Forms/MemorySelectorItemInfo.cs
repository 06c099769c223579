/*
 * Holds one memory selector entry: its display text, enabled flag, an arbitrary tag and the memory
 * segment editor control tied to it. ToString returns the text, so anything that formats the item
 * shows that text.
 */
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Forms {
	internal class MemorySelectorItemInfo {

		bool _itemEnabled;
		object _itemTag;
		string _itemText;
		AksMemorySegmentsEditorControl _memorySegmentEditor;

		/// <summary>
		/// Starts enabled and with empty rather than null text, so ToString gives an empty string
		/// until Text is set.
		/// </summary>
		public MemorySelectorItemInfo() {
			_itemText = string.Empty;
			_memorySegmentEditor = null;
			_itemTag = null;
			_itemEnabled = true;
		}

		/// <summary>
		/// Stores each argument as given, without checks, so a null inText makes ToString return
		/// null.
		/// </summary>
		public MemorySelectorItemInfo(string inText, AksMemorySegmentsEditorControl inMemorySegmentEditorControl, bool inEnabled, object inTag) {
			_itemText = inText;
			_memorySegmentEditor = inMemorySegmentEditorControl;
			_itemEnabled = inEnabled;
			_itemTag = inTag;
		}

		public string Text {
			get {
				return _itemText;
			}
			set {
				_itemText = value;
			}
		}

		public object Tag {
			get {
				return _itemTag;
			}
			set {
				_itemTag = value;
			}
		}

		public AksMemorySegmentsEditorControl MemorySegmentEditorControl {
			get {
				return _memorySegmentEditor;
			}
			set {
				_memorySegmentEditor = value;
			}
		}

		public bool Enabled {
			get {
				return _itemEnabled;
			}
			set {
				_itemEnabled = value;
			}
		}

                public override string ToString() {
                        return _itemText;
                }
        }
}
