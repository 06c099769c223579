/*
 * Starts the Windows Forms message loop with visual styles turned on, and runs BounceForm until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace bounce2 {
  static class Program {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new BounceForm());
    }
  }
}
