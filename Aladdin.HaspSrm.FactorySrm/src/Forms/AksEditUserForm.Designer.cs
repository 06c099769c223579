namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class AksEditUserForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksEditUserForm));
            this.uxSelectDCCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxUserTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.uxGeneralTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxDescriptionTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.uxDescriptionLabel = new System.Windows.Forms.Label();
            this.uxConfirmPasswordTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxPasswordTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxEmailTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxFullNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxUserNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxConfirmPasswordLabel = new System.Windows.Forms.Label();
            this.uxPasswordLabel = new System.Windows.Forms.Label();
            this.uxPictureBox = new System.Windows.Forms.PictureBox();
            this.uxEmailLabel = new System.Windows.Forms.Label();
            this.uxFullNameLabel = new System.Windows.Forms.Label();
            this.uxUserNameLabel = new System.Windows.Forms.Label();
            this.uxRolesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxDCUserCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxSystemUserCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxRolesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxDCRolesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxDCRoleCheckColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxDCRoleColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSystemRolesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxSystemRoleCheckColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSystemRoleColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxDCGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxPanelControlDCObsolete = new DevExpress.XtraEditors.PanelControl();
            this.uxLabelControlDCObsolete = new DevExpress.XtraEditors.LabelControl();
            this.uxDCPictureEditDCObsolete = new DevExpress.XtraEditors.PictureEdit();
            this.uxDCComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxBatchesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxBatchesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxCheckedColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxBatchCheckEditRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxBatchName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxBatchCodecolumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectDCCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUserTabControl)).BeginInit();
            this.uxUserTabControl.SuspendLayout();
            this.uxGeneralTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConfirmPasswordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPasswordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEmailTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFullNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUserNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPictureBox)).BeginInit();
            this.uxRolesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCUserCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSystemUserCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRolesGroupControl)).BeginInit();
            this.uxRolesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCRolesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSystemRolesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCGroupControl)).BeginInit();
            this.uxDCGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPanelControlDCObsolete)).BeginInit();
            this.uxPanelControlDCObsolete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditDCObsolete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchesGroupControl)).BeginInit();
            this.uxBatchesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCheckEditRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSelectDCCheckEdit
            // 
            resources.ApplyResources(this.uxSelectDCCheckEdit, "uxSelectDCCheckEdit");
            this.uxSelectDCCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxSelectDCCheckEdit.Name = "uxSelectDCCheckEdit";
            this.uxSelectDCCheckEdit.RadioGroupIndex = 5;
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxUserTabControl);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxUserTabControl
            // 
            resources.ApplyResources(this.uxUserTabControl, "uxUserTabControl");
            this.uxUserTabControl.Name = "uxUserTabControl";
            this.uxUserTabControl.SelectedTabPage = this.uxGeneralTabPage;
            this.uxUserTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.uxGeneralTabPage,
            this.uxRolesTabPage});
            // 
            // uxGeneralTabPage
            // 
            this.uxGeneralTabPage.Controls.Add(this.uxDescriptionTextBox);
            this.uxGeneralTabPage.Controls.Add(this.uxDescriptionLabel);
            this.uxGeneralTabPage.Controls.Add(this.uxConfirmPasswordTextBox);
            this.uxGeneralTabPage.Controls.Add(this.uxPasswordTextBox);
            this.uxGeneralTabPage.Controls.Add(this.uxEmailTextBox);
            this.uxGeneralTabPage.Controls.Add(this.uxFullNameTextBox);
            this.uxGeneralTabPage.Controls.Add(this.uxUserNameTextBox);
            this.uxGeneralTabPage.Controls.Add(this.uxConfirmPasswordLabel);
            this.uxGeneralTabPage.Controls.Add(this.uxPasswordLabel);
            this.uxGeneralTabPage.Controls.Add(this.uxPictureBox);
            this.uxGeneralTabPage.Controls.Add(this.uxEmailLabel);
            this.uxGeneralTabPage.Controls.Add(this.uxFullNameLabel);
            this.uxGeneralTabPage.Controls.Add(this.uxUserNameLabel);
            this.uxGeneralTabPage.Name = "uxGeneralTabPage";
            resources.ApplyResources(this.uxGeneralTabPage, "uxGeneralTabPage");
            // 
            // uxDescriptionTextBox
            // 
            resources.ApplyResources(this.uxDescriptionTextBox, "uxDescriptionTextBox");
            this.uxDescriptionTextBox.Name = "uxDescriptionTextBox";
            this.uxDescriptionTextBox.Properties.MaxLength = 250;
            // 
            // uxDescriptionLabel
            // 
            resources.ApplyResources(this.uxDescriptionLabel, "uxDescriptionLabel");
            this.uxDescriptionLabel.Name = "uxDescriptionLabel";
            // 
            // uxConfirmPasswordTextBox
            // 
            resources.ApplyResources(this.uxConfirmPasswordTextBox, "uxConfirmPasswordTextBox");
            this.uxConfirmPasswordTextBox.Name = "uxConfirmPasswordTextBox";
            this.uxConfirmPasswordTextBox.Properties.MaxLength = 32;
            this.uxConfirmPasswordTextBox.EditValueChanged += new System.EventHandler(this.uxConfirmPasswordTextBox_EditValueChanged);
            // 
            // uxPasswordTextBox
            // 
            resources.ApplyResources(this.uxPasswordTextBox, "uxPasswordTextBox");
            this.uxPasswordTextBox.Name = "uxPasswordTextBox";
            this.uxPasswordTextBox.Properties.MaxLength = 32;
            this.uxPasswordTextBox.EditValueChanged += new System.EventHandler(this.uxPasswordTextBox_EditValueChanged);
            // 
            // uxEmailTextBox
            // 
            resources.ApplyResources(this.uxEmailTextBox, "uxEmailTextBox");
            this.uxEmailTextBox.Name = "uxEmailTextBox";
            this.uxEmailTextBox.Properties.MaxLength = 125;
            // 
            // uxFullNameTextBox
            // 
            resources.ApplyResources(this.uxFullNameTextBox, "uxFullNameTextBox");
            this.uxFullNameTextBox.Name = "uxFullNameTextBox";
            this.uxFullNameTextBox.Properties.MaxLength = 50;
            // 
            // uxUserNameTextBox
            // 
            resources.ApplyResources(this.uxUserNameTextBox, "uxUserNameTextBox");
            this.uxUserNameTextBox.Name = "uxUserNameTextBox";
            this.uxUserNameTextBox.Properties.MaxLength = 32;
            // 
            // uxConfirmPasswordLabel
            // 
            resources.ApplyResources(this.uxConfirmPasswordLabel, "uxConfirmPasswordLabel");
            this.uxConfirmPasswordLabel.Name = "uxConfirmPasswordLabel";
            // 
            // uxPasswordLabel
            // 
            resources.ApplyResources(this.uxPasswordLabel, "uxPasswordLabel");
            this.uxPasswordLabel.Name = "uxPasswordLabel";
            // 
            // uxPictureBox
            // 
            resources.ApplyResources(this.uxPictureBox, "uxPictureBox");
            this.uxPictureBox.Name = "uxPictureBox";
            this.uxPictureBox.TabStop = false;
            // 
            // uxEmailLabel
            // 
            resources.ApplyResources(this.uxEmailLabel, "uxEmailLabel");
            this.uxEmailLabel.Name = "uxEmailLabel";
            // 
            // uxFullNameLabel
            // 
            resources.ApplyResources(this.uxFullNameLabel, "uxFullNameLabel");
            this.uxFullNameLabel.Name = "uxFullNameLabel";
            // 
            // uxUserNameLabel
            // 
            resources.ApplyResources(this.uxUserNameLabel, "uxUserNameLabel");
            this.uxUserNameLabel.Name = "uxUserNameLabel";
            // 
            // uxRolesTabPage
            // 
            this.uxRolesTabPage.Controls.Add(this.uxDCUserCheckEdit);
            this.uxRolesTabPage.Controls.Add(this.uxSystemUserCheckEdit);
            this.uxRolesTabPage.Controls.Add(this.uxRolesGroupControl);
            this.uxRolesTabPage.Controls.Add(this.uxDCGroupControl);
            this.uxRolesTabPage.Controls.Add(this.uxBatchesGroupControl);
            this.uxRolesTabPage.Name = "uxRolesTabPage";
            resources.ApplyResources(this.uxRolesTabPage, "uxRolesTabPage");
            // 
            // uxDCUserCheckEdit
            // 
            resources.ApplyResources(this.uxDCUserCheckEdit, "uxDCUserCheckEdit");
            this.uxDCUserCheckEdit.Name = "uxDCUserCheckEdit";
            this.uxDCUserCheckEdit.Properties.Caption = resources.GetString("uxDCUserCheckEdit.Properties.Caption");
            this.uxDCUserCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxDCUserCheckEdit.CheckedChanged += new System.EventHandler(this.uxDCUserCheckEdit_CheckedChanged);
            // 
            // uxSystemUserCheckEdit
            // 
            resources.ApplyResources(this.uxSystemUserCheckEdit, "uxSystemUserCheckEdit");
            this.uxSystemUserCheckEdit.Name = "uxSystemUserCheckEdit";
            this.uxSystemUserCheckEdit.Properties.Caption = resources.GetString("uxSystemUserCheckEdit.Properties.Caption");
            this.uxSystemUserCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxSystemUserCheckEdit.CheckedChanged += new System.EventHandler(this.uxSystemUserCheckEdit_CheckedChanged);
            // 
            // uxRolesGroupControl
            // 
            this.uxRolesGroupControl.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxRolesGroupControl.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxRolesGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxRolesGroupControl.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxRolesGroupControl.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxRolesGroupControl.AppearanceCaption.Options.UseBackColor = true;
            this.uxRolesGroupControl.AppearanceCaption.Options.UseFont = true;
            this.uxRolesGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.uxRolesGroupControl.Controls.Add(this.uxDCRolesTreeList);
            this.uxRolesGroupControl.Controls.Add(this.uxSystemRolesTreeList);
            resources.ApplyResources(this.uxRolesGroupControl, "uxRolesGroupControl");
            this.uxRolesGroupControl.Name = "uxRolesGroupControl";
            // 
            // uxDCRolesTreeList
            // 
            this.uxDCRolesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxDCRoleCheckColumn,
            this.uxDCRoleColumn});
            resources.ApplyResources(this.uxDCRolesTreeList, "uxDCRolesTreeList");
            this.uxDCRolesTreeList.Name = "uxDCRolesTreeList";
            this.uxDCRolesTreeList.OptionsView.ShowColumns = false;
            this.uxDCRolesTreeList.OptionsView.ShowIndicator = false;
            this.uxDCRolesTreeList.OptionsView.ShowRoot = false;
            this.uxDCRolesTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.uxDCRolesTreeList_CustomDrawNodeCell);
            this.uxDCRolesTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.uxDCRolesTreeList_CustomNodeCellEdit);
            // 
            // uxDCRoleCheckColumn
            // 
            this.uxDCRoleCheckColumn.Name = "uxDCRoleCheckColumn";
            this.uxDCRoleCheckColumn.OptionsColumn.AllowMove = false;
            this.uxDCRoleCheckColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxDCRoleCheckColumn.OptionsColumn.AllowSize = false;
            this.uxDCRoleCheckColumn.OptionsColumn.AllowSort = false;
            this.uxDCRoleCheckColumn.OptionsColumn.FixedWidth = true;
            this.uxDCRoleCheckColumn.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.uxDCRoleCheckColumn, "uxDCRoleCheckColumn");
            // 
            // uxDCRoleColumn
            // 
            resources.ApplyResources(this.uxDCRoleColumn, "uxDCRoleColumn");
            this.uxDCRoleColumn.FieldName = "Role";
            this.uxDCRoleColumn.Name = "uxDCRoleColumn";
            this.uxDCRoleColumn.OptionsColumn.AllowEdit = false;
            this.uxDCRoleColumn.OptionsColumn.AllowFocus = false;
            this.uxDCRoleColumn.OptionsColumn.AllowMove = false;
            this.uxDCRoleColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxDCRoleColumn.OptionsColumn.AllowSort = false;
            this.uxDCRoleColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxSystemRolesTreeList
            // 
            this.uxSystemRolesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxSystemRoleCheckColumn,
            this.uxSystemRoleColumn});
            resources.ApplyResources(this.uxSystemRolesTreeList, "uxSystemRolesTreeList");
            this.uxSystemRolesTreeList.Name = "uxSystemRolesTreeList";
            this.uxSystemRolesTreeList.OptionsView.ShowColumns = false;
            this.uxSystemRolesTreeList.OptionsView.ShowIndicator = false;
            this.uxSystemRolesTreeList.OptionsView.ShowRoot = false;
            this.uxSystemRolesTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.uxSystemRolesTreeList_CustomNodeCellEdit);
            // 
            // uxSystemRoleCheckColumn
            // 
            this.uxSystemRoleCheckColumn.Name = "uxSystemRoleCheckColumn";
            this.uxSystemRoleCheckColumn.OptionsColumn.AllowMove = false;
            this.uxSystemRoleCheckColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxSystemRoleCheckColumn.OptionsColumn.AllowSize = false;
            this.uxSystemRoleCheckColumn.OptionsColumn.AllowSort = false;
            this.uxSystemRoleCheckColumn.OptionsColumn.FixedWidth = true;
            this.uxSystemRoleCheckColumn.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.uxSystemRoleCheckColumn, "uxSystemRoleCheckColumn");
            // 
            // uxSystemRoleColumn
            // 
            resources.ApplyResources(this.uxSystemRoleColumn, "uxSystemRoleColumn");
            this.uxSystemRoleColumn.FieldName = "Role";
            this.uxSystemRoleColumn.Name = "uxSystemRoleColumn";
            this.uxSystemRoleColumn.OptionsColumn.AllowEdit = false;
            this.uxSystemRoleColumn.OptionsColumn.AllowFocus = false;
            this.uxSystemRoleColumn.OptionsColumn.AllowMove = false;
            this.uxSystemRoleColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxSystemRoleColumn.OptionsColumn.AllowSort = false;
            this.uxSystemRoleColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxDCGroupControl
            // 
            this.uxDCGroupControl.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxDCGroupControl.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxDCGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxDCGroupControl.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxDCGroupControl.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxDCGroupControl.AppearanceCaption.Options.UseBackColor = true;
            this.uxDCGroupControl.AppearanceCaption.Options.UseFont = true;
            this.uxDCGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.uxDCGroupControl.Controls.Add(this.uxPanelControlDCObsolete);
            this.uxDCGroupControl.Controls.Add(this.uxDCComboBox);
            resources.ApplyResources(this.uxDCGroupControl, "uxDCGroupControl");
            this.uxDCGroupControl.Name = "uxDCGroupControl";
            // 
            // uxPanelControlDCObsolete
            // 
            this.uxPanelControlDCObsolete.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxPanelControlDCObsolete.Controls.Add(this.uxLabelControlDCObsolete);
            this.uxPanelControlDCObsolete.Controls.Add(this.uxDCPictureEditDCObsolete);
            resources.ApplyResources(this.uxPanelControlDCObsolete, "uxPanelControlDCObsolete");
            this.uxPanelControlDCObsolete.Name = "uxPanelControlDCObsolete";
            // 
            // uxLabelControlDCObsolete
            // 
            resources.ApplyResources(this.uxLabelControlDCObsolete, "uxLabelControlDCObsolete");
            this.uxLabelControlDCObsolete.Name = "uxLabelControlDCObsolete";
            // 
            // uxDCPictureEditDCObsolete
            // 
            resources.ApplyResources(this.uxDCPictureEditDCObsolete, "uxDCPictureEditDCObsolete");
            this.uxDCPictureEditDCObsolete.Name = "uxDCPictureEditDCObsolete";
            this.uxDCPictureEditDCObsolete.Properties.AllowFocused = false;
            this.uxDCPictureEditDCObsolete.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxDCPictureEditDCObsolete.Properties.Appearance.Options.UseBackColor = true;
            this.uxDCPictureEditDCObsolete.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDCPictureEditDCObsolete.Properties.ReadOnly = true;
            // 
            // uxDCComboBox
            // 
            resources.ApplyResources(this.uxDCComboBox, "uxDCComboBox");
            this.uxDCComboBox.Name = "uxDCComboBox";
            this.uxDCComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxDCComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.uxDCComboBox.SelectedIndexChanged += new System.EventHandler(this.uxDCComboBox_SelectedIndexChanged);
            // 
            // uxBatchesGroupControl
            // 
            this.uxBatchesGroupControl.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxBatchesGroupControl.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxBatchesGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxBatchesGroupControl.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxBatchesGroupControl.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxBatchesGroupControl.AppearanceCaption.Options.UseBackColor = true;
            this.uxBatchesGroupControl.AppearanceCaption.Options.UseFont = true;
            this.uxBatchesGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.uxBatchesGroupControl.Controls.Add(this.uxBatchesTreeList);
            resources.ApplyResources(this.uxBatchesGroupControl, "uxBatchesGroupControl");
            this.uxBatchesGroupControl.Name = "uxBatchesGroupControl";
            // 
            // uxBatchesTreeList
            // 
            this.uxBatchesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxCheckedColumn,
            this.uxBatchName,
            this.uxBatchCodecolumn});
            resources.ApplyResources(this.uxBatchesTreeList, "uxBatchesTreeList");
            this.uxBatchesTreeList.Name = "uxBatchesTreeList";
            this.uxBatchesTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxBatchesTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxBatchesTreeList.OptionsView.ShowButtons = false;
            this.uxBatchesTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxBatchesTreeList.OptionsView.ShowIndicator = false;
            this.uxBatchesTreeList.OptionsView.ShowRoot = false;
            this.uxBatchesTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.uxBatchCheckEditRepositoryItem});
            // 
            // uxCheckedColumn
            // 
            this.uxCheckedColumn.ColumnEdit = this.uxBatchCheckEditRepositoryItem;
            resources.ApplyResources(this.uxCheckedColumn, "uxCheckedColumn");
            this.uxCheckedColumn.Name = "uxCheckedColumn";
            this.uxCheckedColumn.OptionsColumn.AllowMove = false;
            this.uxCheckedColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxCheckedColumn.OptionsColumn.AllowSize = false;
            this.uxCheckedColumn.OptionsColumn.AllowSort = false;
            this.uxCheckedColumn.OptionsColumn.FixedWidth = true;
            this.uxCheckedColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxBatchCheckEditRepositoryItem
            // 
            this.uxBatchCheckEditRepositoryItem.AllowFocused = false;
            resources.ApplyResources(this.uxBatchCheckEditRepositoryItem, "uxBatchCheckEditRepositoryItem");
            this.uxBatchCheckEditRepositoryItem.Name = "uxBatchCheckEditRepositoryItem";
            this.uxBatchCheckEditRepositoryItem.CheckedChanged += new System.EventHandler(this.uxBatchCheckEditRepositoryItem_CheckedChanged);
            // 
            // uxBatchName
            // 
            resources.ApplyResources(this.uxBatchName, "uxBatchName");
            this.uxBatchName.FieldName = "Batch Name";
            this.uxBatchName.Name = "uxBatchName";
            this.uxBatchName.OptionsColumn.AllowEdit = false;
            this.uxBatchName.OptionsColumn.AllowFocus = false;
            this.uxBatchName.OptionsColumn.AllowMove = false;
            this.uxBatchName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxBatchName.OptionsColumn.AllowSort = false;
            this.uxBatchName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxBatchCodecolumn
            // 
            resources.ApplyResources(this.uxBatchCodecolumn, "uxBatchCodecolumn");
            this.uxBatchCodecolumn.FieldName = "Batch Code";
            this.uxBatchCodecolumn.Name = "uxBatchCodecolumn";
            this.uxBatchCodecolumn.OptionsColumn.AllowEdit = false;
            this.uxBatchCodecolumn.OptionsColumn.AllowFocus = false;
            this.uxBatchCodecolumn.OptionsColumn.AllowMove = false;
            this.uxBatchCodecolumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxBatchCodecolumn.OptionsColumn.AllowSort = false;
            this.uxBatchCodecolumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.CausesValidation = false;
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.UserProperties;
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.CausesValidation = false;
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxOkButton
            // 
            resources.ApplyResources(this.uxOkButton, "uxOkButton");
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
            // 
            // AksEditUserForm
            // 
            this.AcceptButton = this.uxOkButton;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.uxCancelButton;
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksEditUserForm";
            this.Load += new System.EventHandler(this.AksEditUserFor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectDCCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxUserTabControl)).EndInit();
            this.uxUserTabControl.ResumeLayout(false);
            this.uxGeneralTabPage.ResumeLayout(false);
            this.uxGeneralTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConfirmPasswordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPasswordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEmailTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFullNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUserNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPictureBox)).EndInit();
            this.uxRolesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDCUserCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSystemUserCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRolesGroupControl)).EndInit();
            this.uxRolesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDCRolesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSystemRolesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCGroupControl)).EndInit();
            this.uxDCGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxPanelControlDCObsolete)).EndInit();
            this.uxPanelControlDCObsolete.ResumeLayout(false);
            this.uxPanelControlDCObsolete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditDCObsolete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchesGroupControl)).EndInit();
            this.uxBatchesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCheckEditRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxBatchCheckEditRepositoryItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxBatchCodecolumn;
        private DevExpress.XtraEditors.GroupControl uxBatchesGroupControl;
        private DevExpress.XtraTreeList.TreeList uxBatchesTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxBatchName;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxCheckedColumn;
        private System.Windows.Forms.Label uxConfirmPasswordLabel;
        private DevExpress.XtraEditors.TextEdit uxConfirmPasswordTextBox;
        private DevExpress.XtraEditors.ComboBoxEdit uxDCComboBox;
        private DevExpress.XtraEditors.GroupControl uxDCGroupControl;
        private DevExpress.XtraEditors.PictureEdit uxDCPictureEditDCObsolete;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxDCRoleCheckColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxDCRoleColumn;
        private DevExpress.XtraTreeList.TreeList uxDCRolesTreeList;
        private DevExpress.XtraEditors.CheckEdit uxDCUserCheckEdit;
        private System.Windows.Forms.Label uxDescriptionLabel;
        private DevExpress.XtraEditors.MemoEdit uxDescriptionTextBox;
        private System.Windows.Forms.Label uxEmailLabel;
        private DevExpress.XtraEditors.TextEdit uxEmailTextBox;
        private System.Windows.Forms.Label uxFullNameLabel;
        private DevExpress.XtraEditors.TextEdit uxFullNameTextBox;
        private DevExpress.XtraTab.XtraTabPage uxGeneralTabPage;
        private DevExpress.XtraEditors.LabelControl uxLabelControlDCObsolete;
        private DevExpress.XtraEditors.SimpleButton uxOkButton;
        private DevExpress.XtraEditors.PanelControl uxPanelControlDCObsolete;
        private System.Windows.Forms.Label uxPasswordLabel;
        private DevExpress.XtraEditors.TextEdit uxPasswordTextBox;
        private System.Windows.Forms.PictureBox uxPictureBox;
        private DevExpress.XtraEditors.GroupControl uxRolesGroupControl;
        private DevExpress.XtraTab.XtraTabPage uxRolesTabPage;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxSelectDCCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxSystemRoleCheckColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxSystemRoleColumn;
        private DevExpress.XtraTreeList.TreeList uxSystemRolesTreeList;
        private DevExpress.XtraEditors.CheckEdit uxSystemUserCheckEdit;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private System.Windows.Forms.Label uxUserNameLabel;
        private DevExpress.XtraEditors.TextEdit uxUserNameTextBox;
        private DevExpress.XtraTab.XtraTabControl uxUserTabControl;
    }
}
