// Stand-in for DevExpress: event arguments and handlers of the editors.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    /// <summary>Raised before an editor takes a new value; Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }
}
