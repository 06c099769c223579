// Stand-in for DevExpress: the buttons of a button editor and their collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        private string _caption = string.Empty;
        private bool _enabled = true, _visible = true, _isLeft;
        private int _width = -1;
        private Image _image;
        private ButtonPredefines _kind;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            _kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageLocation, Image image)
        {
            _kind = kind;
            _caption = caption ?? string.Empty;
            _width = width;
            _enabled = enabled;
            _visible = visible;
            _isLeft = isLeft;
            ImageLocation = imageLocation;
            _image = image;
        }

        internal event EventHandler Changed;

        public ButtonPredefines Kind { get { return _kind; } set { _kind = value; OnChanged(); } }
        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; OnChanged(); } }
        public int Width { get { return _width; } set { _width = value; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public bool IsLeft { get { return _isLeft; } set { _isLeft = value; OnChanged(); } }
        public Image Image { get { return _image; } set { _image = value; OnChanged(); } }
        public HorzAlignment ImageLocation { get; set; }

        /// <summary>Text drawn on the button: the caption, else a sign for the predefined kind.</summary>
        internal string DisplayText
        {
            get
            {
                if (_caption.Length > 0 || _kind == ButtonPredefines.Glyph) return _caption;
                switch (_kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down: return "\u25BC";
                    case ButtonPredefines.Up: return "\u25B2";
                    case ButtonPredefines.Left: return "\u25C4";
                    case ButtonPredefines.Right: return "\u25BA";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete: return "\u00D7";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    default: return "...";
                }
            }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>, IEnumerable
    {
        private readonly List<EditorButton> _list = new List<EditorButton>();

        internal event EventHandler Changed;

        public int Count { get { return _list.Count; } }
        public EditorButton this[int index] { get { return _list[index]; } }

        public int Add(EditorButton button)
        {
            button.Changed += OnButtonChanged;
            _list.Add(button);
            OnButtonChanged(this, EventArgs.Empty);
            return _list.Count - 1;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Add(b);
        }

        public void Clear()
        {
            foreach (EditorButton b in _list) b.Changed -= OnButtonChanged;
            _list.Clear();
            OnButtonChanged(this, EventArgs.Empty);
        }

        private void OnButtonChanged(object sender, EventArgs e)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<EditorButton> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
