using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Aladdin.HaspSrm.FactorySrm.CustomControls.Tests {
  public class MemoryEditorTests {
    static string B64(string text) => Convert.ToBase64String(Encoding.ASCII.GetBytes(text));

    // The editor as FactorySrm fills it: laid out (16 bytes a row), an 8-byte address space, then the segments.
    static MemoryEditorControl Editor(params Action<MemoryEditorControl>[] segments) {
      var editor = new MemoryEditorControl();
      editor.Controls[0].PerformLayout();
      editor.BeginUpdate();
      editor.ClearMemory();
      editor.MaxLength = 9;
      editor.Length = 8;
      foreach (var add in segments) add(editor);
      editor.EndUpdate();
      editor.EditEnabled = true;
      return editor;
    }

    static readonly Action<MemoryEditorControl> Plain = e => e.AddSegment(0, B64("ABCDEFGH"), Color.White, false, false);

    static T Pane<T>(MemoryEditorControl editor) where T : Control =>
      editor.Controls[0].Controls.OfType<T>().Single();

    static HexEditController Controller(MemoryEditorControl editor) =>
      (HexEditController)typeof(MemoryEditorControl).GetField("hexController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);

    // Types into a pane the way a key press reaches it.
    static void Type(RichTextBox pane, int position, string keys) {
      pane.SelectionStart = position;
      var onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
      foreach (char key in keys) onKeyPress.Invoke(pane, new object[] { new KeyPressEventArgs(key) });
    }

    [Fact]
    public void TypingHexDigitsChangesTheByteAndRaisesMemoryChanged() {
      using (var editor = Editor(Plain)) {
        int changes = 0;
        editor.MemoryChanged += (s, e) => changes++;
        Type(Pane<HexEditBox>(editor), 3, "7a");
        Assert.Equal("AzCDEFGH", editor.MemoryString);
        Assert.True(changes > 0);
      }
    }

    [Fact]
    public void TypingInTheTextPaneChangesTheByte() {
      using (var editor = Editor(Plain)) {
        Type(Pane<LinkedBox>(editor), 2, "q");
        Assert.Equal(B64("ABqDEFGH"), editor.MemoryBase64String);
      }
    }

    [Fact]
    public void SegmentsAreAddedEditedAndReadBack() {
      using (var editor = Editor(e => e.AddSegment(4, B64("xy"), Color.LightGreen, false, false))) {
        Assert.Equal(B64("xy"), editor.GetSegment(4, 2));
        editor.EditSegment(4, "zw");
        Assert.True(editor.GetStringSegmentByOffset(4, 2, out string text));
        Assert.Equal("zw", text);
        Assert.Equal(B64("zw"), editor.GetSegment(4, 2));
        Assert.Null(editor.GetSegment(7, 2));
      }
    }

    [Fact]
    public void OrderMemoryAndGapsAreReadOnlyButFreeOrderMemoryIsNot() {
      using (var editor = Editor(e => e.AddSegment(0, B64("AB"), Color.White, false, true),
                                 e => e.AddSegment(4, B64("EF"), Color.White, true, true))) {
        var text = Pane<LinkedBox>(editor);
        Type(text, 0, "z");
        Type(text, 2, "z");
        Type(text, 4, "z");
        Assert.Equal(B64("AB\0\0zF\0\0"), editor.MemoryBase64String);
      }
    }

    [Fact]
    public void MemoryOverMaxLengthAndSegmentsPastTheEndAreIgnored() {
      using (var editor = Editor(Plain)) {
        editor.MemoryString = "123456789A";
        editor.AddSegment(6, B64("123"), Color.White, false, false);
        editor.Length = 10;
        Assert.Equal("ABCDEFGH", editor.MemoryString);
      }
    }

    [Fact]
    public void TheTextPaneShowsControlBytesAsDotsWithoutATrailingLineBreak() {
      using (var editor = Editor()) {
        editor.MaxLength = 33;
        editor.Length = 32;
        editor.AddSegment(0, B64("\u001b" + new string('A', 31)), Color.White, false, false);
        Assert.Equal("\u00b7" + new string('A', 15) + "\n" + new string('A', 16), Pane<LinkedBox>(editor).Text);
      }
    }

    [Fact]
    public void AShortMemoryFileLoadsWhatItHolds() {
      string file = System.IO.Path.GetTempFileName();
      try {
        System.IO.File.WriteAllText(file, "xyz");
        using (var editor = Editor(Plain)) {
          Controller(editor).LoadMemoryFromFile(file);
          Assert.Equal(B64("xyz\0\0\0\0\0"), editor.MemoryBase64String);
        }
      } finally {
        System.IO.File.Delete(file);
      }
    }

    [Fact]
    public void AnOddLengthHexStringLeavesTheMemoryAsItWas() {
      using (var editor = Editor(Plain)) {
        Controller(editor).MemoryHexString = "414";
        Assert.Equal("ABCDEFGH", editor.MemoryString);
      }
    }
  }
}
