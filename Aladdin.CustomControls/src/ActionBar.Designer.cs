namespace Aladdin.CustomControls
{
	partial class ActionBar
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uxNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
			((System.ComponentModel.ISupportInitialize)(this.uxNavBarControl)).BeginInit();
			this.SuspendLayout();
			// 
			// uxNavBarControl
			// 
			this.uxNavBarControl.ActiveGroup = null;
			this.uxNavBarControl.AllowDrop = false;
			this.uxNavBarControl.Appearance.Background.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(194)))), ((int)(((byte)(231)))));
			this.uxNavBarControl.Appearance.Background.BackColor2 = System.Drawing.Color.White;
			this.uxNavBarControl.Appearance.Background.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.uxNavBarControl.Appearance.Background.Options.UseBackColor = true;
			this.uxNavBarControl.Appearance.GroupBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(194)))), ((int)(((byte)(231)))));
			this.uxNavBarControl.Appearance.GroupBackground.BackColor2 = System.Drawing.Color.White;
			this.uxNavBarControl.Appearance.GroupBackground.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.uxNavBarControl.Appearance.GroupBackground.Options.UseBackColor = true;
			this.uxNavBarControl.Appearance.Item.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxNavBarControl.Appearance.Item.ForeColor = System.Drawing.Color.SteelBlue;
			this.uxNavBarControl.Appearance.Item.Options.UseFont = true;
			this.uxNavBarControl.Appearance.Item.Options.UseForeColor = true;
			this.uxNavBarControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxNavBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxNavBarControl.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this.uxNavBarControl.HideGroupCaptions = true;
			this.uxNavBarControl.LinkInterval = 24;
			this.uxNavBarControl.Location = new System.Drawing.Point(0, 0);
			this.uxNavBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.uxNavBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxNavBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this.uxNavBarControl.Name = "uxNavBarControl";
			this.uxNavBarControl.Size = new System.Drawing.Size(150, 150);
			this.uxNavBarControl.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollButtons;
			this.uxNavBarControl.TabIndex = 0;
			this.uxNavBarControl.Text = "navBarControl1";
			this.uxNavBarControl.View = new DevExpress.XtraNavBar.ViewInfo.Office3ViewInfoRegistrator();
			this.uxNavBarControl.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.uxNavBarControl_LinkClicked);
			// 
			// ActionBar
			//
			this.Controls.Add(this.uxNavBarControl);
			this.Name = "ActionBar";
			((System.ComponentModel.ISupportInitialize)(this.uxNavBarControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraNavBar.NavBarControl uxNavBarControl;
	}
}
