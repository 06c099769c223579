namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
    partial class AksC2VStatusLogViewerControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(AksC2VStatusLogViewerControl));
            this.uxStatusLogListbox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // uxStatusLogListbox
            // 
            resources.ApplyResources(this.uxStatusLogListbox, "uxStatusLogListbox");
            this.uxStatusLogListbox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.uxStatusLogListbox.Name = "uxStatusLogListbox";
            this.uxStatusLogListbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxStatusLogListbox_MouseUp);
            this.uxStatusLogListbox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.uxStatusLogListbox_DrawItem);
            this.uxStatusLogListbox.SizeChanged += new System.EventHandler(this.uxStatusLogListbox_SizeChanged);
            this.uxStatusLogListbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uxStatusLogListbox_MouseMove);
            this.uxStatusLogListbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxStatusLogListbox_MouseDown);
            // 
            // AksC2VStatusLogViewerControl
            // 
            this.Controls.Add(this.uxStatusLogListbox);
            this.Name = "AksC2VStatusLogViewerControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox uxStatusLogListbox;
    }
}
