// Stand-in for htmleditor.exe, the HTML editor that R&D activities > RUS branding starts on the vendor's custom page
// (hasprus.html), which can't be had here. A plain window: the file's text (empty for a new file) in an edit box,
// Save writes it and ends with 0; Cancel or closing the window ends with 1, which FactorySrm takes as cancelled.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HtmlEditor
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string path = args[0];
            TextBox text = new TextBox
            {
                Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10),
                Text = File.Exists(path) ? File.ReadAllText(path) : string.Empty
            };
            Button save = new Button { Text = "&Save", Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.AddRange(new Control[] { save, cancel });
            Form form = new Form { Text = "HTML editor - " + path, Size = new Size(720, 520), CancelButton = cancel };
            form.Controls.AddRange(new Control[] { text, buttons });
            save.Click += delegate
            {
                try
                {
                    File.WriteAllText(path, text.Text);
                    form.DialogResult = DialogResult.OK;
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    MessageBox.Show(form, e.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            return form.ShowDialog() == DialogResult.OK ? 0 : 1;
        }
    }
}
