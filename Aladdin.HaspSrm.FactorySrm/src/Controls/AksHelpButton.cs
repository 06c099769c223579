/*
 * A user control holding one DevExpress button that opens application help at the topic set in
 * TopicID. The constructor builds the button from resources, then sets its help icon. A click on
 * the button, or a call to PerformClick, reaches ShowHelp. ShowHelp maps the topic to a help
 * library ID and shows help for the parent control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.HelpLib;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class AksHelpButton : UserControl
    {
        DevExpress.XtraEditors.SimpleButton uxHelpSimpleButton;
        private Container components = null;

        /// <summary>
        /// Starts at Intro, which matches the DefaultValue attribute on TopicID.
        /// </summary>
        AksHelpTopicIDMapper.HelpTopicID _topicID = AksHelpTopicIDMapper.HelpTopicID.Intro;

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksHelpButton));
            this.uxHelpSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // uxHelpSimpleButton
            // 
            resources.ApplyResources(this.uxHelpSimpleButton, "uxHelpSimpleButton");
            this.uxHelpSimpleButton.Name = "uxHelpSimpleButton";
            this.uxHelpSimpleButton.Click += new System.EventHandler(this.uxHelpSimpleButton_Click);
            // 
            // AksHelpButton
            // 
            this.Controls.Add(this.uxHelpSimpleButton);
            this.Name = "AksHelpButton";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        [Description("Help topic-ID which directs Business Studio to the specified anchor in the application help file.")]
        [DefaultValue(AksHelpTopicIDMapper.HelpTopicID.Intro)]
        [Category("Application Help")]
        public AksHelpTopicIDMapper.HelpTopicID TopicID
        {
            get { return _topicID; }
            set { _topicID = value; }
        }


        public AksHelpButton()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because that call creates the button.
            uxHelpSimpleButton.Image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.HelpButton);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void uxHelpSimpleButton_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        public void PerformClick()
        {
            // When the button is hidden, help is shown directly rather than through the button's
            // own click.
            if (!uxHelpSimpleButton.Visible)
            {
                ShowHelp();
                return;
            }
            uxHelpSimpleButton.PerformClick();
        }

        private void ShowHelp()
        {
            // With no parent, the call does nothing and no help appears.
            if (Parent != null)
            {
                SrmHelpLib.HelpTopicIds hid = AksHelpTopicIDMapper.TranslateHelpTopicID(TopicID);
                SrmHelpLib.ShowHelpSRM(hid, Parent);
            }
        }

    }
}
