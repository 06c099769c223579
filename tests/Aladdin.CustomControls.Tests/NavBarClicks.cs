using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aladdin.CustomControls.Tests
{
    /// <summary>Clicks down a bar's surface, top to bottom, as a user would, one row of pixels at a time.</summary>
    internal static class NavBarClicks
    {
        private static readonly MethodInfo MouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly MethodInfo MouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static void Click(Control bar, Point p)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            MouseDown.Invoke(bar, new object[] { e });
            MouseUp.Invoke(bar, new object[] { e });
        }

        /// <summary>Clicks every row at x = 40 and returns what the clicks reported, one entry per link row hit.</summary>
        internal static List<T> ClickDown<T>(Control bar, List<T> reported) where T : class
        {
            var seen = new List<T>();
            bool lastHit = false;
            for (int y = 0; y < bar.Height; y++)
            {
                int before = reported.Count;
                Click(bar, new Point(40, y));
                bool hit = reported.Count > before;
                if (hit && (!lastHit || seen[seen.Count - 1] != reported[reported.Count - 1]))
                    seen.Add(reported[reported.Count - 1]);
                lastHit = hit;
            }
            return seen;
        }
    }
}
