using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Aladdin.CustomControls.Tests
{
    public class KeysIndicatorBarTests
    {
        private static Bitmap Draw(Control bar)
        {
            var bitmap = new Bitmap(bar.Width, bar.Height);
            bar.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bar.Size));
            return bitmap;
        }

        private static bool Same(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void EnablingAKeyIconShowsTheConnectedKey()
        {
            using (var bar = new AksHaspKeysIndicatorBar())
            {
                Bitmap before = Draw(bar);
                bar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Pro, true);
                Bitmap after = Draw(bar);

                Assert.False(Same(before, after));
                bar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Pro, false);
                Assert.True(Same(before, Draw(bar)));
            }
        }

        [Fact]
        public void APartlyInvalidBarIsPaintedAsTheWholeBar()
        {
            MethodInfo paintBackground = typeof(Control).GetMethod("OnPaintBackground", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var bar = new AksHaspKeysIndicatorBar())
            {
                bar.EnableKeyIcon(AksHaspKeysIndicatorBar.HaspKeyType.Pro, true);
                Bitmap whole = Draw(bar);
                var part = new Bitmap(bar.Width, bar.Height);
                using (Graphics graphics = Graphics.FromImage(part))
                    paintBackground.Invoke(bar, new object[] { new PaintEventArgs(graphics, new Rectangle(bar.Width / 2, 0, bar.Width / 2, bar.Height)) });
                Assert.True(Same(whole, part));
            }
        }

        [Fact]
        public void PointerMovesOverTheWholeBarAfterAPaint()
        {
            MethodInfo mouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var bar = new AksHaspKeysIndicatorBar())
            {
                bar.SetKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Net, "net key");
                bar.EnableKeyIconTooltip(AksHaspKeysIndicatorBar.HaspKeyType.Net, true);
                Draw(bar).Dispose();
                for (int x = 0; x < bar.Width; x += 3)
                    mouseMove.Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, bar.Height / 2, 0) });
            }
        }
    }
}
