/*
 * A base dialog form on the DevExpress XtraForm that adds F1 help routing, an F5 refresh event and
 * a way to save and restore its bounds, state and caption. Its designer setup turns on KeyPreview,
 * so key presses reach the form's KeyDown handler before child controls, and wires the help and
 * key handlers. F1 is forwarded to a help button found by name among the child controls, and
 * SetHelpTopicID assigns that button's topic. ShowDialog is hidden so each showing starts with
 * DialogResult.None.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Aladdin.HaspSrm.FactorySrm;
    using Aladdin.Utilities.Settings;
    using Aladdin.HaspSrm.FactorySrm.Controls;
    using Aladdin.HaspSrm.HelpLib;
    using Aladdin.HaspSrm.FactorySrm.Utilities;


    //----------------------------------------------------------------------------
    public class AksForm : XtraForm
    {
        //----------------------------------------------------------------------------
        public AksForm()
            : base()
        {
            InitializeComponent();
        }
        
        private EventHandler _uxRefreshKeyClicked;
        /// <summary>
        /// Handlers are held in a private delegate, so only this form raises the event, which it
        /// does on F5.
        /// </summary>
        public event EventHandler RefreshKeyClicked
        {
            add { _uxRefreshKeyClicked += value; }
            remove { _uxRefreshKeyClicked -= value; }
        }

        

        //----------------------------------------------------------------------------
        public AksWindowProperties WindowProperties
        {
            get
            {
                return new AksWindowProperties
                {
                    Bounds = base.Bounds,
                    WindowState = base.WindowState,
                    Name = this.Text
                };
            }

            set
            {
                // A value whose IsValid is not true is ignored, so the form keeps its current
                // bounds, state and caption.
                if (value.IsValid == true)
                {
                    base.Bounds = value.Bounds;
                    base.WindowState = value.WindowState;
                    this.Text = value.Name;
                }
            }
        }

        void PrilerenFor_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Searches all nested child controls; help is routed only when exactly one control has
            // this name, otherwise nothing is shown.
            Control[] c = Controls.Find("uxPrilerenHelpButton", true);
            Control thiscontrol = this.Parent as Control;
            if (c.Length == 1)
            {
                try
                {
                    AksHelpButton b = (AksHelpButton) c[0];
                    b.PerformClick();
                }
                catch
                {
                    // Reached when the found control is not an AksHelpButton or its click throws;
                    // the owner passed is the form's parent, which is null for a top-level form.
                    SrmHelpLib.ShowHelpSRM(SrmHelpLib.HelpTopicIds.UNKNOWN_TOPIC, thiscontrol);
                }
            }
            // Set in every case so the default help handling does not also run.
            hlpevent.Handled = true;
        }

        void PrilerenForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 is consumed even when nothing subscribes to RefreshKeyClicked.
                e.Handled = true;
                if (_uxRefreshKeyClicked != null)
                {
                    _uxRefreshKeyClicked.Invoke(sender, new EventArgs());
                }
                
                
            }
        }

        //----------------------------------------------------------------------------
        public void SetHelpTopicID(AksHelpTopicIDMapper.HelpTopicID helpTopicID)
        {
            // Same lookup as the F1 handler; when the name is missing or duplicated the topic is
            // not set.
            Control[] c = Controls.Find("uxPrilerenHelpButton", true);
            if (c.Length == 1)
            {
                AksHelpButton b = (AksHelpButton)c[0];
                if (null != b)
                {
                    b.TopicID = helpTopicID;
                }
            }
        }

        // Mono's ShowDialog keeps the result of the form's last showing; .NET starts each showing with None.
        public new DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>
        /// These methods hide rather than override, so a call made through a Form-typed reference
        /// reaches the base ShowDialog and skips the reset.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            DialogResult = DialogResult.None;
            return base.ShowDialog(owner);
        }

        #region Windows Forms Designer generated code

        /////////////////////////////////////////////////////////////////////////
        // InitializeComponent
        //
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksForm));
            this.SuspendLayout();
            // 
            // PrilerenForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "PrilerenForm";
            this.ShowInTaskbar = false;
            this.HelpRequested+=new HelpEventHandler(PrilerenFor_HelpRequested);
            this.KeyDown += new KeyEventHandler(PrilerenForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
