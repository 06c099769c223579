/*
 * Provides a help-and-refresh action bar: a navigation bar with one group that holds a Refresh
 * link and a Help link. Clicking Help translates the stored TopicID through AksHelpTopicIDMapper
 * and opens that help topic with this control's parent as owner. Clicking Refresh goes two levels
 * up the parent chain to a PrilerenViewBase and calls its RefreshView. PerformHelpClick runs the
 * same Help path from code, without a click.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using Aladdin.HaspSrm.FactorySrm.Views;
    using Aladdin.HaspSrm.HelpLib;
    using Aladdin.HaspSrm.Resources.ZenneLor;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraNavBar.ViewInfo;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AksHelpActionBarControl : XtraUserControl
    {
        private Container components;
        private NavBarItem uxHelpNavBarItem;
        private NavBarControl uxHelpNavBarControl;
        private NavBarGroup uxHelpNavBarGroup;
        private NavBarItem uxRefreshNavBarItem;
        /// <summary>
        /// Holds the help topic that Help opens. It starts at Intro, which matches the DefaultValue
        /// declared on TopicID, so the designer leaves that value out of the generated code.
        /// </summary>
        private AksHelpTopicIDMapper.HelpTopicID _topicID = AksHelpTopicIDMapper.HelpTopicID.Intro;

        public AksHelpActionBarControl()
        {
            this.InitializeComponent();

            // Refresh icon
            this.uxRefreshNavBarItem.SmallImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.Refresh);


            // Help icon
            this.uxHelpNavBarItem.SmallImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.Help);

            this.uxHelpNavBarItem.Appearance.ForeColor = Color.Black;
            this.uxRefreshNavBarItem.Appearance.ForeColor = Color.Black;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AksHelpActionBarControl));
            this.uxHelpNavBarControl = new NavBarControl();
            this.uxHelpNavBarGroup = new NavBarGroup();
            this.uxRefreshNavBarItem = new NavBarItem();
            this.uxHelpNavBarItem = new NavBarItem();
            this.uxHelpNavBarControl.BeginInit();
            base.SuspendLayout();
            this.uxHelpNavBarControl.ActiveGroup = this.uxHelpNavBarGroup;
            this.uxHelpNavBarControl.Appearance.GroupBackground.BackColor = Color.White;
            this.uxHelpNavBarControl.Appearance.GroupBackground.Options.UseBackColor = true;
            this.uxHelpNavBarControl.BorderStyle = BorderStyles.NoBorder;
            resources.ApplyResources(this.uxHelpNavBarControl, "uxHelpNavBarControl");
            this.uxHelpNavBarControl.Groups.AddRange(new NavBarGroup[] { this.uxHelpNavBarGroup });
            this.uxHelpNavBarControl.HideGroupCaptions = true;
            this.uxHelpNavBarControl.Items.AddRange(new NavBarItem[] { this.uxHelpNavBarItem, this.uxRefreshNavBarItem });
            this.uxHelpNavBarControl.LinkInterval = 8;
            this.uxHelpNavBarControl.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            this.uxHelpNavBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHelpNavBarControl.Name = "uxHelpNavBarControl";
            this.uxHelpNavBarControl.View = new Office3ViewInfoRegistrator();
            resources.ApplyResources(this.uxHelpNavBarGroup, "uxHelpNavBarGroup");
            this.uxHelpNavBarGroup.DragDropFlags = NavBarDragDrop.None;
            this.uxHelpNavBarGroup.Expanded = true;
            this.uxHelpNavBarGroup.GroupStyle = NavBarGroupStyle.SmallIconsText;
            this.uxHelpNavBarGroup.ItemLinks.AddRange(new NavBarItemLink[] { new NavBarItemLink(this.uxRefreshNavBarItem), new NavBarItemLink(this.uxHelpNavBarItem) });
            this.uxHelpNavBarGroup.Name = "uxHelpNavBarGroup";
            this.uxRefreshNavBarItem.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.uxRefreshNavBarItem.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxRefreshNavBarItem, "uxRefreshNavBarItem");
            this.uxRefreshNavBarItem.Name = "uxRefreshNavBarItem";
            this.uxRefreshNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.uxRefreshNavBarIte_LinkClicked);
            this.uxHelpNavBarItem.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.uxHelpNavBarItem.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxHelpNavBarItem, "uxHelpNavBarItem");
            this.uxHelpNavBarItem.Name = "uxHelpNavBarItem";
            this.uxHelpNavBarItem.LinkClicked += new NavBarLinkEventHandler(this.uxHelpNavBarIte_LinkClicked);
            base.Appearance.BackColor = Color.Transparent;
            base.Appearance.Options.UseBackColor = true;
            base.Controls.Add(this.uxHelpNavBarControl);
            base.Name = "AksHelpActionBarControl";
            resources.ApplyResources(this, "$this");
            this.uxHelpNavBarControl.EndInit();
            base.ResumeLayout(false);
        }

        public void PerformHelpClick()
        {
            // The Help handler never reads sender or its event arguments, so passing null for both
            // is enough to reuse it.
            this.uxHelpNavBarIte_LinkClicked(null, null);
        }

        private void uxHelpNavBarIte_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Help needs the parent as the owner window, so nothing happens before the control is
            // placed in a container.
            if (base.Parent != null)
            {
                SrmHelpLib.HelpTopicIds helpTopicId = AksHelpTopicIDMapper.TranslateHelpTopicID(this._topicID);
                // A topic that maps to None shows nothing, with no message to the user.
                if (helpTopicId != SrmHelpLib.HelpTopicIds.None)
                {
                    SrmHelpLib.ShowHelpSRM(helpTopicId, base.Parent);
                }
            }
        }

        private void uxRefreshNavBarIte_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if ((base.Parent != null) && (base.Parent.Parent != null))
            {
                // Expects the grandparent to be a PrilerenViewBase, such as a panel inside a view.
                // The cast is explicit, so any other grandparent type makes it throw.
                PrilerenViewBase parent = (PrilerenViewBase) base.Parent.Parent;
                // The item stays disabled while RefreshView runs on this thread, so the link
                // cannot be clicked again until the refresh returns.
                this.uxRefreshNavBarItem.Enabled = false;
                parent.RefreshView();
                this.uxRefreshNavBarItem.Enabled = true;
            }
        }

        [Category("Application Help"), Description("Help topic-ID which directs Business Studio to the specified anchor in the application help file"), DefaultValue(AksHelpTopicIDMapper.HelpTopicID.Intro)]
        public AksHelpTopicIDMapper.HelpTopicID TopicID
        {
            get
            {
                return this._topicID;
            }
            set
            {
                this._topicID = value;
            }
        }
    }
}
