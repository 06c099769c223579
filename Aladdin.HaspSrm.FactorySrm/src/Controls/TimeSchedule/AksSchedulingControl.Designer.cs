namespace Aladdin.HaspSrm.FactorySrm.Controls.TimeSchedule
{
    partial class AksSchedulingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AksSchedulingControl ) );
            this.uxFrequencyLabel = new System.Windows.Forms.Label();
            this.uxTimeLabel = new System.Windows.Forms.Label();
            this.uxDailycheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeeklyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxMonthlyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxDailyPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxDailyPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.uxWeeklyPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxWeeklyPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.uxMonthlyPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMonthlyPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.uxDailyFramePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxWeeklyFramePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMonthlyFramePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxSchedulingPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMonthlyDaySelectionPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMonthlyDaySelectionComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxMonthlyDaySelectionSuffixLabel = new System.Windows.Forms.Label();
            this.uxMonthlyDaySelectionPrefix = new System.Windows.Forms.Label();
            this.uxDaySelection = new Aladdin.HaspSrm.FactorySrm.Controls.General.PrilerenDaySelectionControl();
            this.uxTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.uxTimeZoneEdit = new DevExpress.XtraScheduler.UI.TimeZoneEdit();
            this.uxTimeZoneLabel = new System.Windows.Forms.Label();
            this.uxSeperatorPanel = new DevExpress.XtraEditors.PanelControl();
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailycheckEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyCheckEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyCheckEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailyPanel ) ).BeginInit();
            this.uxDailyPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailyPictureEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyPanel ) ).BeginInit();
            this.uxWeeklyPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyPictureEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyPanel ) ).BeginInit();
            this.uxMonthlyPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyPictureEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailyFramePanel ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyFramePanel ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyFramePanel ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxSchedulingPanel ) ).BeginInit();
            this.uxSchedulingPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyDaySelectionPanel ) ).BeginInit();
            this.uxMonthlyDaySelectionPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyDaySelectionComboBox.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxTimeEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxTimeZoneEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxSeperatorPanel ) ).BeginInit();
            this.SuspendLayout();
            // 
            // uxFrequencyLabel
            // 
            resources.ApplyResources( this.uxFrequencyLabel, "uxFrequencyLabel" );
            this.uxFrequencyLabel.Name = "uxFrequencyLabel";
            // 
            // uxTimeLabel
            // 
            resources.ApplyResources( this.uxTimeLabel, "uxTimeLabel" );
            this.uxTimeLabel.Name = "uxTimeLabel";
            // 
            // uxDailycheckEdit
            // 
            resources.ApplyResources( this.uxDailycheckEdit, "uxDailycheckEdit" );
            this.uxDailycheckEdit.Name = "uxDailycheckEdit";
            this.uxDailycheckEdit.Properties.Caption = resources.GetString( "uxDailycheckEdit.Properties.Caption" );
            this.uxDailycheckEdit.Properties.CheckStyle = unchecked( (DevExpress.XtraEditors.Controls.CheckStyles)( -1 ) );
            this.uxDailycheckEdit.Properties.RadioGroupIndex = 2;
            this.uxDailycheckEdit.CheckedChanged += new System.EventHandler( this.uxDailycheckEdit_CheckedChanged );
            // 
            // uxWeeklyCheckEdit
            // 
            resources.ApplyResources( this.uxWeeklyCheckEdit, "uxWeeklyCheckEdit" );
            this.uxWeeklyCheckEdit.Name = "uxWeeklyCheckEdit";
            this.uxWeeklyCheckEdit.Properties.Caption = resources.GetString( "uxWeeklyCheckEdit.Properties.Caption" );
            this.uxWeeklyCheckEdit.Properties.CheckStyle = unchecked( (DevExpress.XtraEditors.Controls.CheckStyles)( -1 ) );
            this.uxWeeklyCheckEdit.Properties.RadioGroupIndex = 2;
            this.uxWeeklyCheckEdit.TabStop = false;
            this.uxWeeklyCheckEdit.CheckedChanged += new System.EventHandler( this.uxWeeklyCheckEdit_CheckedChanged );
            // 
            // uxMonthlyCheckEdit
            // 
            resources.ApplyResources( this.uxMonthlyCheckEdit, "uxMonthlyCheckEdit" );
            this.uxMonthlyCheckEdit.Name = "uxMonthlyCheckEdit";
            this.uxMonthlyCheckEdit.Properties.Caption = resources.GetString( "uxMonthlyCheckEdit.Properties.Caption" );
            this.uxMonthlyCheckEdit.Properties.CheckStyle = unchecked( (DevExpress.XtraEditors.Controls.CheckStyles)( -1 ) );
            this.uxMonthlyCheckEdit.Properties.RadioGroupIndex = 2;
            this.uxMonthlyCheckEdit.TabStop = false;
            this.uxMonthlyCheckEdit.CheckedChanged += new System.EventHandler( this.uxMonthlyCheckEdit_CheckedChanged );
            // 
            // uxDailyPanel
            // 
            this.uxDailyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDailyPanel.Controls.Add( this.uxDailyPictureEdit );
            this.uxDailyPanel.Controls.Add( this.uxDailycheckEdit );
            resources.ApplyResources( this.uxDailyPanel, "uxDailyPanel" );
            this.uxDailyPanel.Name = "uxDailyPanel";
            // 
            // uxDailyPictureEdit
            // 
            resources.ApplyResources( this.uxDailyPictureEdit, "uxDailyPictureEdit" );
            this.uxDailyPictureEdit.Name = "uxDailyPictureEdit";
            this.uxDailyPictureEdit.Properties.ReadOnly = true;
            // 
            // uxWeeklyPanel
            // 
            this.uxWeeklyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxWeeklyPanel.Controls.Add( this.uxWeeklyPictureEdit );
            this.uxWeeklyPanel.Controls.Add( this.uxWeeklyCheckEdit );
            resources.ApplyResources( this.uxWeeklyPanel, "uxWeeklyPanel" );
            this.uxWeeklyPanel.Name = "uxWeeklyPanel";
            // 
            // uxWeeklyPictureEdit
            // 
            resources.ApplyResources( this.uxWeeklyPictureEdit, "uxWeeklyPictureEdit" );
            this.uxWeeklyPictureEdit.Name = "uxWeeklyPictureEdit";
            this.uxWeeklyPictureEdit.Properties.ReadOnly = true;
            // 
            // uxMonthlyPanel
            // 
            this.uxMonthlyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMonthlyPanel.Controls.Add( this.uxMonthlyPictureEdit );
            this.uxMonthlyPanel.Controls.Add( this.uxMonthlyCheckEdit );
            resources.ApplyResources( this.uxMonthlyPanel, "uxMonthlyPanel" );
            this.uxMonthlyPanel.Name = "uxMonthlyPanel";
            // 
            // uxMonthlyPictureEdit
            // 
            resources.ApplyResources( this.uxMonthlyPictureEdit, "uxMonthlyPictureEdit" );
            this.uxMonthlyPictureEdit.Name = "uxMonthlyPictureEdit";
            this.uxMonthlyPictureEdit.Properties.ReadOnly = true;
            // 
            // uxDailyFramePanel
            // 
            resources.ApplyResources( this.uxDailyFramePanel, "uxDailyFramePanel" );
            this.uxDailyFramePanel.Name = "uxDailyFramePanel";
            // 
            // uxWeeklyFramePanel
            // 
            this.uxWeeklyFramePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources( this.uxWeeklyFramePanel, "uxWeeklyFramePanel" );
            this.uxWeeklyFramePanel.Name = "uxWeeklyFramePanel";
            // 
            // uxMonthlyFramePanel
            // 
            this.uxMonthlyFramePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources( this.uxMonthlyFramePanel, "uxMonthlyFramePanel" );
            this.uxMonthlyFramePanel.Name = "uxMonthlyFramePanel";
            // 
            // uxSchedulingPanel
            // 
            this.uxSchedulingPanel.Controls.Add( this.uxMonthlyDaySelectionPanel );
            this.uxSchedulingPanel.Controls.Add( this.uxDaySelection );
            resources.ApplyResources( this.uxSchedulingPanel, "uxSchedulingPanel" );
            this.uxSchedulingPanel.Name = "uxSchedulingPanel";
            // 
            // uxMonthlyDaySelectionPanel
            // 
            this.uxMonthlyDaySelectionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMonthlyDaySelectionPanel.Controls.Add( this.uxMonthlyDaySelectionComboBox );
            this.uxMonthlyDaySelectionPanel.Controls.Add( this.uxMonthlyDaySelectionSuffixLabel );
            this.uxMonthlyDaySelectionPanel.Controls.Add( this.uxMonthlyDaySelectionPrefix );
            resources.ApplyResources( this.uxMonthlyDaySelectionPanel, "uxMonthlyDaySelectionPanel" );
            this.uxMonthlyDaySelectionPanel.Name = "uxMonthlyDaySelectionPanel";
            // 
            // uxMonthlyDaySelectionComboBox
            // 
            resources.ApplyResources( this.uxMonthlyDaySelectionComboBox, "uxMonthlyDaySelectionComboBox" );
            this.uxMonthlyDaySelectionComboBox.Name = "uxMonthlyDaySelectionComboBox";
            this.uxMonthlyDaySelectionComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.uxMonthlyDaySelectionComboBox.Properties.Items.AddRange( new object[] {
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items1" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items2" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items3" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items4" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items5" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items6" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items7" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items8" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items9" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items10" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items11" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items12" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items13" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items14" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items15" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items16" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items17" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items18" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items19" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items20" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items21" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items22" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items23" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items24" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items25" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items26" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items27" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items28" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items29" ),
            resources.GetString( "uxMonthlyDaySelectionComboBox.Properties.Items30" )} );
            this.uxMonthlyDaySelectionComboBox.SelectedIndexChanged += new System.EventHandler( this.uxMonthlyDaySelectionComboBox_SelectedIndexChanged );
            // 
            // uxMonthlyDaySelectionSuffixLabel
            // 
            resources.ApplyResources( this.uxMonthlyDaySelectionSuffixLabel, "uxMonthlyDaySelectionSuffixLabel" );
            this.uxMonthlyDaySelectionSuffixLabel.Name = "uxMonthlyDaySelectionSuffixLabel";
            // 
            // uxMonthlyDaySelectionPrefix
            // 
            resources.ApplyResources( this.uxMonthlyDaySelectionPrefix, "uxMonthlyDaySelectionPrefix" );
            this.uxMonthlyDaySelectionPrefix.Name = "uxMonthlyDaySelectionPrefix";
            // 
            // uxDaySelection
            // 
            this.uxDaySelection.FridayChecked = false;
            resources.ApplyResources( this.uxDaySelection, "uxDaySelection" );
            this.uxDaySelection.MaximumSize = new System.Drawing.Size( 350, 30 );
            this.uxDaySelection.MinimumSize = new System.Drawing.Size( 350, 30 );
            this.uxDaySelection.MondayChecked = false;
            this.uxDaySelection.Name = "uxDaySelection";
            this.uxDaySelection.SaturdayChecked = false;
            this.uxDaySelection.SundayChecked = false;
            this.uxDaySelection.ThursdayChecked = false;
            this.uxDaySelection.TuesdayChecked = false;
            this.uxDaySelection.WednesdayChecked = false;
            this.uxDaySelection.SelectedDayChanged += new System.EventHandler( this.uxDaySelection_SelectedDayChanged );
            // 
            // uxTimeEdit
            // 
            resources.ApplyResources( this.uxTimeEdit, "uxTimeEdit" );
            this.uxTimeEdit.Name = "uxTimeEdit";
            this.uxTimeEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.uxTimeEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.uxTimeEdit.Properties.Mask.EditMask = resources.GetString( "uxTimeEdit.Properties.Mask.EditMask" );
            // 
            // uxTimeZoneEdit
            // 
            resources.ApplyResources( this.uxTimeZoneEdit, "uxTimeZoneEdit" );
            this.uxTimeZoneEdit.Name = "uxTimeZoneEdit";
            this.uxTimeZoneEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.uxTimeZoneEdit.ShowToolTips = false;
            // 
            // uxTimeZoneLabel
            // 
            resources.ApplyResources( this.uxTimeZoneLabel, "uxTimeZoneLabel" );
            this.uxTimeZoneLabel.Name = "uxTimeZoneLabel";
            // 
            // uxSeperatorPanel
            // 
            resources.ApplyResources( this.uxSeperatorPanel, "uxSeperatorPanel" );
            this.uxSeperatorPanel.Name = "uxSeperatorPanel";
            // 
            // AksSchedulingControl
            // 
            this.Controls.Add( this.uxSeperatorPanel );
            this.Controls.Add( this.uxTimeZoneLabel );
            this.Controls.Add( this.uxTimeZoneEdit );
            this.Controls.Add( this.uxTimeEdit );
            this.Controls.Add( this.uxMonthlyPanel );
            this.Controls.Add( this.uxWeeklyPanel );
            this.Controls.Add( this.uxDailyPanel );
            this.Controls.Add( this.uxSchedulingPanel );
            this.Controls.Add( this.uxTimeLabel );
            this.Controls.Add( this.uxFrequencyLabel );
            this.Controls.Add( this.uxDailyFramePanel );
            this.Controls.Add( this.uxWeeklyFramePanel );
            this.Controls.Add( this.uxMonthlyFramePanel );
            this.Name = "AksSchedulingControl";
            resources.ApplyResources( this, "$this" );
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailycheckEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyCheckEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyCheckEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailyPanel ) ).EndInit();
            this.uxDailyPanel.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailyPictureEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyPanel ) ).EndInit();
            this.uxWeeklyPanel.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyPictureEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyPanel ) ).EndInit();
            this.uxMonthlyPanel.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyPictureEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxDailyFramePanel ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxWeeklyFramePanel ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyFramePanel ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxSchedulingPanel ) ).EndInit();
            this.uxSchedulingPanel.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyDaySelectionPanel ) ).EndInit();
            this.uxMonthlyDaySelectionPanel.ResumeLayout( false );
            this.uxMonthlyDaySelectionPanel.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.uxMonthlyDaySelectionComboBox.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxTimeEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxTimeZoneEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.uxSeperatorPanel ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label uxFrequencyLabel;
        private System.Windows.Forms.Label uxTimeLabel;
        private DevExpress.XtraEditors.CheckEdit uxDailycheckEdit;
        private DevExpress.XtraEditors.CheckEdit uxWeeklyCheckEdit;
        private DevExpress.XtraEditors.CheckEdit uxMonthlyCheckEdit;
        private DevExpress.XtraEditors.PanelControl uxDailyPanel;
        private DevExpress.XtraEditors.PanelControl uxWeeklyPanel;
        private DevExpress.XtraEditors.PanelControl uxMonthlyPanel;
        private DevExpress.XtraEditors.PictureEdit uxDailyPictureEdit;
        private DevExpress.XtraEditors.PictureEdit uxWeeklyPictureEdit;
        private DevExpress.XtraEditors.PictureEdit uxMonthlyPictureEdit;
        private DevExpress.XtraEditors.PanelControl uxDailyFramePanel;
        private DevExpress.XtraEditors.PanelControl uxWeeklyFramePanel;
        private DevExpress.XtraEditors.PanelControl uxMonthlyFramePanel;
        private DevExpress.XtraEditors.PanelControl uxSchedulingPanel;
        private General.PrilerenDaySelectionControl uxDaySelection;
        private DevExpress.XtraEditors.PanelControl uxMonthlyDaySelectionPanel;
        private System.Windows.Forms.Label uxMonthlyDaySelectionPrefix;
        private System.Windows.Forms.Label uxMonthlyDaySelectionSuffixLabel;
        private DevExpress.XtraEditors.ComboBoxEdit uxMonthlyDaySelectionComboBox;
        private DevExpress.XtraEditors.TimeEdit uxTimeEdit;
        private DevExpress.XtraScheduler.UI.TimeZoneEdit uxTimeZoneEdit;
        private System.Windows.Forms.Label uxTimeZoneLabel;
        private DevExpress.XtraEditors.PanelControl uxSeperatorPanel;
    }
}
