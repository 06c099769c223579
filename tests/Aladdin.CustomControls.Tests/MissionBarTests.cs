using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraNavBar;
using Xunit;

namespace Aladdin.CustomControls.Tests
{
    public class MissionBarTests
    {
        private static MissionBar NewBar(out MissionBarItem orders, out MissionBarItem users, out MissionBarItem reports)
        {
            var bar = new MissionBar { Size = new Size(200, 400) };
            var work = new MissionBarCategory("Work");
            orders = new MissionBarItem("Orders", true, null, 1);
            users = new MissionBarItem("Users", true, null, 2);
            work.Items.Add(orders);
            work.Items.Add(users);
            var admin = new MissionBarCategory("Admin");
            reports = new MissionBarItem("Reports", true, null, 3);
            admin.Items.Add(reports);
            bar.Categories.Add(work);
            bar.Categories.Add(admin);
            bar.RearrangeAllGroups();
            return bar;
        }

        [Fact]
        public void ShowsCategoriesWithTheirItemsAndRaisesItemClickWithTheClickedItem()
        {
            using (MissionBar bar = NewBar(out var orders, out var users, out var reports))
            {
                var clicked = new List<MissionBarItem>();
                bar.ItemClick += (s, e) => clicked.Add(e.Item);

                List<MissionBarItem> seen = NavBarClicks.ClickDown(bar.Controls[0], clicked);

                Assert.Equal(new[] { orders, users, reports }, seen);
                Assert.Equal(3, seen[2].Param);
            }
        }

        [Fact]
        public void SelectedItemIsDrawnBlackAndThePreviousOneGetsItsColourBack()
        {
            using (MissionBar bar = NewBar(out var orders, out var users, out _))
            {
                var navBar = (NavBarControl)bar.Controls[0];
                NavBarItem Link(MissionBarItem item) => navBar.Items.First(i => i.Tag == item);

                bar.SetSelectdItem("Orders");
                Assert.Equal(Color.Black, Link(orders).Appearance.ForeColor);

                bar.SetSelectdItem("Users");
                Assert.Equal(Color.Black, Link(users).Appearance.ForeColor);
                Assert.Equal(Color.SteelBlue, Link(orders).Appearance.ForeColor);
            }
        }
    }
}
