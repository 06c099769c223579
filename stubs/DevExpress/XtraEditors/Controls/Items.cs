// Stand-in for DevExpress: the item lists of combo-box and look-up editors.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a combo box: any objects, shown through ToString().</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> _list = new List<object>();
        private int _updateCount;

        public ComboBoxItemCollection() { }

        public ComboBoxItemCollection(object owner) { }

        /// <summary>Raised after each change, or once at EndUpdate.</summary>
        internal event EventHandler Changed;

        public int Count { get { return _list.Count; } }

        public object this[int index] { get { return _list[index]; } }

        public int Add(object item)
        {
            _list.Add(item);
            OnChanged();
            return _list.Count - 1;
        }

        public void AddRange(ICollection items)
        {
            foreach (object item in items) _list.Add(item);
            OnChanged();
        }

        public void Remove(object item)
        {
            if (_list.Remove(item)) OnChanged();
        }

        public void Clear()
        {
            _list.Clear();
            OnChanged();
        }

        public bool Contains(object item)
        {
            return _list.Contains(item);
        }

        public int IndexOf(object item)
        {
            return _list.IndexOf(item);
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0) OnChanged();
        }

        internal object[] ToArray()
        {
            return _list.ToArray();
        }

        private void OnChanged()
        {
            if (_updateCount == 0) Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>A combo-box item that carries a value apart from its text.</summary>
    public class ComboBoxItem
    {
        public ComboBoxItem() { }

        public ComboBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }

        public ImageComboBoxItem(string description, object value) : base(value)
        {
            Description = description;
        }

        public string Description { get; set; }

        public override string ToString()
        {
            return Description ?? base.ToString();
        }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public ImageComboBoxItemCollection(object owner) : base(owner) { }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }

        public LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public int Add(LookUpColumnInfo column)
        {
            return List.Add(column);
        }
    }
}
