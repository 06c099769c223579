using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// WinForms and GDI+ under Mono are not safe across threads: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aladdin.CustomControls.Tests
{
    public class ActionBarTests
    {
        private static ActionBar NewBar(params ActionBarItem[] items)
        {
            var bar = new ActionBar { Size = new Size(200, 300) };
            bar.Actions.AddRange(items);
            bar.RearrangeAllActions();
            return bar;
        }

        [Fact]
        public void ShowsItsActionsAndRaisesItemClickWithTheClickedItem()
        {
            var add = new ActionBarItem("Add", new Bitmap(16, 16), "add");
            var remove = new ActionBarItem("Remove", new Bitmap(16, 16), "remove");
            using (ActionBar bar = NewBar(add, remove))
            {
                var clicked = new List<ActionBarItem>();
                bar.ItemClick += (s, e) => clicked.Add(e.Item);

                List<ActionBarItem> seen = NavBarClicks.ClickDown(bar.Controls[0], clicked);

                Assert.Equal(new[] { add, remove }, seen);
                Assert.Equal("remove", seen[1].Param);
            }
        }

        [Fact]
        public void DisabledActionRaisesNothing()
        {
            var disabled = new ActionBarItem("Disabled", 0, 1) { ItemEnabled = false };
            var enabled = new ActionBarItem("Enabled", 0, 2);
            using (ActionBar bar = NewBar(disabled, enabled))
            {
                var clicked = new List<ActionBarItem>();
                bar.ItemClick += (s, e) => clicked.Add(e.Item);

                Assert.Equal(new[] { enabled }, NavBarClicks.ClickDown(bar.Controls[0], clicked));
            }
        }

        [Fact]
        public void RearrangingAgainShowsEachActionOnce()
        {
            var only = new ActionBarItem("Only", 0, 1);
            using (ActionBar bar = NewBar(only))
            {
                bar.RearrangeAllActions();
                var clicked = new List<ActionBarItem>();
                bar.ItemClick += (s, e) => clicked.Add(e.Item);

                Assert.Single(NavBarClicks.ClickDown(bar.Controls[0], clicked));
            }
        }

        [Fact]
        public void FindsTheFirstActionWithAnEqualParam()
        {
            var first = new ActionBarItem("A", 0, "x");
            var second = new ActionBarItem("B", 0, "x");
            using (ActionBar bar = NewBar(first, second))
            {
                Assert.Same(first, bar.GetActionBarItemByParam("x"));
                Assert.Null(bar.GetActionBarItemByParam("y"));
            }
        }
    }
}
