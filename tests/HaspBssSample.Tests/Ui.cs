/*
 * Drives the sample's forms the way a user does: sets their private controls, calls their click
 * handlers, and closes every dialog those handlers open, recording each one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace HaspBssSample.Tests
{
    /// <summary>A dialog that a handler opened: its caption, its message (for a message box) and the form.</summary>
    public class Shown
    {
        public string Caption;
        public string Message;
        public Form Form;
        public override string ToString() { return Caption + ": " + Message; }
    }

    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static void SetText(object form, string box, string text)
        {
            Get<Control>(form, box).Text = text;
        }

        /// <summary>Puts text in a number box's own text box, as one keystroke there does.</summary>
        public static void Type(object form, string box, string text)
        {
            foreach (Control inner in Get<NumericUpDown>(form, box).Controls)
                if (inner is TextBox)
                    inner.Text = text;
        }

        /// <summary>Calls a private handler with these arguments.</summary>
        public static void Invoke(object form, string handler, object sender, EventArgs e)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { sender, e });
        }

        /// <summary>Calls the handler as a click would and returns the dialogs it showed, closed in turn.</summary>
        public static List<Shown> Click(object form, string handler)
        {
            return Dialogs(() => form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>
        /// Runs action and closes each modal dialog it opens, recording it before it closes; a form
        /// other than a message box goes to answer instead, when one is given.
        /// </summary>
        public static List<Shown> Dialogs(Action action, Action<Form> answer = null)
        {
            var shown = new List<Shown>();
            var seen = new HashSet<Form>();
            foreach (Form f in Application.OpenForms)
                seen.Add(f);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                    open.Add(f);
                foreach (Form f in open)
                {
                    if (seen.Contains(f) || !f.Visible)
                        continue;
                    seen.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    shown.Add(new Shown { Caption = f.Text, Message = text == null ? null : (string)text.GetValue(f), Form = f });
                    if (answer != null && text == null)
                        answer(f);
                    else
                        f.Close();
                }
            };
            timer.Start();
            try
            {
                try { action(); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }
    }
}
