/*
 * Dialog for creating or editing a user. The General tab holds the name, full name, e-mail,
 * description and password fields. The Roles tab switches between a system-user mode (system roles
 * plus batches) and a DC-user mode (a distribution channel plus DC roles). The caller fills the
 * lists through ClearAllRoles, BeginAddRoles, AddRole and EndAddRoles, the matching batch methods,
 * and BeginAddDistributionChannels with AddDistributionChannel, then picks a mode with
 * SetSystemUserMode or SetDCUserMode. Counters of checked roles and batches are kept by the add
 * methods and the check handlers, and UpdateAllControls combines them with the text validators to
 * enable OK, whose subscribers may cancel before the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Creates or Edits a HASP SRM user.
    /// </summary>
    public partial class AksEditUserForm : AksForm
    {
        /// <summary>
        /// This delegate catches the value change event from all the check edits in the roles tree list.
        /// </summary>
        public delegate void CheckEditValueChangeDelegate(object sender, CheckEditValueChangedEventArgs e);

        #region Roles enum

        /// <summary>
        /// HASP SRM User Roles
        /// </summary>
        public enum Roles
        {
            /// <summary>
            /// Administrator.  Manages users, batches and distributes licenses.
            /// </summary>
            Admin,
            /// <summary>
            /// PM. Manages HASP SRM items like protection keys, licenses, and policies.  
            /// Cannot distribute licenses.
            /// </summary>
            Pm,
            /// <summary>
            /// Sales.  Creates users, distributes licenses.  Cannot edit existing items.
            /// </summary>
            Order,
            /// <summary>
            /// Provisioning.  Creates physical devices.
            /// </summary>
            Production,
            /// <summary>
            /// Supports users' operations in cases when the administrator cannot be reached.
            /// </summary>
            Support,
            /// <summary>
            /// Only reads information.
            /// </summary>
            Rnd,
            /// <summary>
            /// Prepare the reports
            /// </summary>
            Report,
        }

        #endregion

        /// <summary>
        /// Running counts of checked rows in the system roles tree, the DC roles tree and the
        /// batches tree. The shown code never recomputes them from the trees. The Add methods seed
        /// them, the Clear methods reset them to zero, and each check handler adds or subtracts
        /// one. Any new path that changes a check value must adjust the matching count, or the OK
        /// button state drifts.
        /// </summary>
        private int m_checkedSystemRolesCount;
        private int m_checkedDCRolesCount;
        private int m_checkedBatchesCount;

        // Validators
        private AksXtraTextEditValidator _userNameValidator;
        private AksXtraTextEditValidator _fullNameValidator;
        /// <summary>
        /// The password validator counts toward validity only in edit mode, because
        /// UpdateAllControls consults it only when _editModeActive is true.
        /// </summary>
        private AksXtraTextEditCustomValidator _passwordValidator;
        private readonly System.ComponentModel.IContainer _components;

        /// <summary>
        /// True when the password fields are editable; it is set only through
        /// SetUserPasswordEditable. When false, the password boxes and labels are disabled, and
        /// neither the password validator nor the confirmation match is needed for OK.
        /// </summary>
        private bool _editModeActive;

        /// <summary>
        /// Holds the OkButtonClick subscribers. uxOkButton_Click invokes them with a
        /// CancelEventArgs and sets DialogResult.OK only if the event is not cancelled.
        /// </summary>
        private CancelEventHandler _buttonOkClickEventHandler;

        /// <summary>
        /// Constructor
        /// </summary>
        public AksEditUserForm()
        {
            // Must run first so the controls exist before the password mask and the validators
            // below are attached to them.
            InitializeComponent();

            uxPasswordTextBox.Properties.PasswordChar = '●';
            uxConfirmPasswordTextBox.Properties.PasswordChar = '●';  


            // Each validator is given UpdateAllControls as its update callback, so validation
            // results in the required fields can refresh the OK button.
            _userNameValidator = new AksXtraTextEditValidator(this, uxUserNameTextBox, new ValidationUpdatedDelegate(UpdateAllControls));
            _userNameValidator.Required = true;

            _fullNameValidator = new AksXtraTextEditValidator(this, uxFullNameTextBox, new ValidationUpdatedDelegate(UpdateAllControls));
            _fullNameValidator.Required = true;

            _passwordValidator = new AksXtraTextEditCustomValidator(this, uxPasswordTextBox, new ValidationUpdatedDelegate(UpdateAllControls));
            _passwordValidator.Required = true;
        }

        #region Public properties

        /// <summary>
        /// User name
        /// </summary>
        public string UserName
        {
            // These properties read and write the edit boxes directly with no backing field.
            // Values set before the form is shown go straight into the controls and can trigger
            // their change handlers.
            get { return uxUserNameTextBox.Text; }
            set { uxUserNameTextBox.Text = value; }
        }

        /// <summary>
        /// User's full name
        /// </summary>
        public string UserFullName
        {
            get { return uxFullNameTextBox.Text; }
            set { uxFullNameTextBox.Text = value; }
        }

        /// <summary>
        /// User's password
        /// </summary>
        public string UserPassword
        {
            // Setting this changes the password box, whose EditValueChanged handler empties the
            // confirmation box. A caller that fills both must therefore set UserPassword before
            // UserConfirmPassword.
            get { return uxPasswordTextBox.Text; }
            set { uxPasswordTextBox.Text = value; }
        }

        /// <summary>
        /// Email
        /// </summary>
        public string Email
        {
            get { return uxEmailTextBox.Text; }
            set { uxEmailTextBox.Text = value; }
        }

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return uxDescriptionTextBox.Text; }
            set { uxDescriptionTextBox.Text = value; }
        }

        /// <summary>
        /// User's password
        /// </summary>
        public string UserConfirmPassword
        {
            get { return uxConfirmPasswordTextBox.Text; }
            set { uxConfirmPasswordTextBox.Text = value; }
        }

        /// <summary>
        /// Returns if this is a DC user
        /// </summary>
        /// <returns>Returns if this is a DC user</returns>
        public bool IsDCUser()
        {
            // True exactly when the DC-user radio is checked; it does not check whether a channel
            // or a DC role was chosen.
            if (uxDCUserCheckEdit.Checked)
                return true;
            else
                return false;
        }

        #endregion

        #region Public Methods

        
        /// <summary>
        /// OK Button Event Handler
        /// </summary>
        public event CancelEventHandler OkButtonClick
        {
            // Custom accessors store handlers in _buttonOkClickEventHandler so that
            // uxOkButton_Click can invoke them and read back Cancel.
            add { _buttonOkClickEventHandler += value; }
            remove { _buttonOkClickEventHandler -= value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the _components container is released here; child controls in the form's
                // Controls collection are disposed by the base Form.
                if (_components != null)
                    _components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Private functions

        /// <summary>
        /// Recomputes the OK button and the password-field state from scratch on every call. It is
        /// reached from the validators, the check and combo handlers, and SetUserPasswordEditable.
        /// It only sets Enabled flags, so repeated calls are harmless.
        /// </summary>
        private void UpdateAllControls()
        {			
            
            bool dialogValid;

            // The password boxes stay disabled unless edit mode turns them on below.
            bool passwordEnabled = false;
            bool confirmPasswordEnabled = false;

            // Facilita el manejo de las redundancias
            bool dcSelectOK = ((uxDCUserCheckEdit.Checked && (uxDCComboBox.SelectedIndex > 0) && (!((DCContainer)uxDCComboBox.SelectedItem).Obsolete) && (m_checkedDCRolesCount > 0)) || (!uxDCUserCheckEdit.Checked));
            // Each mode's check passes trivially when its radio is not checked. System mode needs
            // at least one checked role and one checked batch. DC mode (the line above) needs a
            // selected index above 0, a channel not marked Obsolete and at least one checked DC
            // role. Example: DC mode with index 2 non-obsolete and m_checkedDCRolesCount 1 gives
            // true, while index 0 gives false whatever else is set.
            bool systemSelectOK = ((uxSystemUserCheckEdit.Checked && (m_checkedSystemRolesCount > 0) && (m_checkedBatchesCount > 0)) || (!uxSystemUserCheckEdit.Checked));

            if (_editModeActive)
            {
                passwordEnabled = true;
                confirmPasswordEnabled = true;

                // The confirmation must equal the password; CompareTo returns 0 for strings that
                // are equal under the current culture's comparison.
                bool passwordsMatch = (uxConfirmPasswordTextBox.Text.CompareTo(uxPasswordTextBox.Text) == 0); 
 
                dialogValid = _userNameValidator.Valid && _fullNameValidator.Valid && passwordsMatch && _passwordValidator.Valid && systemSelectOK && dcSelectOK;
            }
            else
            {
                // Outside edit mode the password fields play no part, so OK can enable with both
                // password boxes empty.
                dialogValid = _userNameValidator.Valid && _fullNameValidator.Valid && systemSelectOK && dcSelectOK;
            }

            uxOkButton.Enabled = dialogValid;

            uxPasswordTextBox.Enabled = passwordEnabled;
            uxConfirmPasswordTextBox.Enabled = confirmPasswordEnabled;
            uxPasswordLabel.Enabled = passwordEnabled;
            uxConfirmPasswordLabel.Enabled = confirmPasswordEnabled;
        }

        /// <summary>
        /// Clear all roles stored.
        /// </summary>
        public void ClearAllRoles()
        {
            // Both role trees and their two counters are reset together; batches have their own
            // ClearAllBatches.
            uxDCRolesTreeList.Nodes.Clear();
            uxSystemRolesTreeList.Nodes.Clear();
            m_checkedSystemRolesCount = 0;
            m_checkedDCRolesCount = 0;
        }

        /// <summary>
        /// Starts the role add
        /// </summary>
        public void BeginAddRoles()
        {
            // Unbound-load mode brackets the AddRole calls, and EndAddRoles must follow to end it.
            uxDCRolesTreeList.BeginUnboundLoad();
            uxSystemRolesTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// Starts the dc add
        /// </summary>
        public void BeginAddDistributionChannels()
        {
            uxDCComboBox.Properties.Items.Clear();
        }

        /// <summary>
        /// Adds the Distribution Channel
        /// </summary>
        /// <param name="selected">is selected</param>
        /// <param name="name">name</param>
        /// <param name="obsolete">is Obsolete</param>
        /// <param name="tag">Distribution Channel ID</param>
        public void AddDistributionChannel(bool selected, string name, bool obsolete, object tag)
        {
            // Each channel is wrapped in a DCContainer so that the combo item carries both the
            // obsolete flag and the tag, which GetDistributionChannelID reads back.
            // UpdateAllControls and GetDistributionChannelID both require an index above 0, so the
            // first item added can never count as a chosen channel.
            DCContainer dcc = new DCContainer(name, obsolete, tag);
            uxDCComboBox.Properties.Items.Add(dcc);

            // Selecting the item raises uxDCComboBox_SelectedIndexChanged, which shows the
            // obsolete panel for an obsolete channel.
            if (selected)
                uxDCComboBox.SelectedItem = dcc;
        }

        /// <summary>
        /// Add role dialog content
        /// </summary>
        /// <param name="isSystemUser">Indicates if a DC user can be created</param>
        /// <param name="roleID">roleID</param>
        /// <param name="inRole">a role</param>
        /// <param name="inChecked">is checked</param>
        /// <param name="inParam">parameter</param>
        public void AddRole(bool isSystemUser, int roleID, string inRole, bool inChecked, object inParam)
        {
            // Every role gets a row in the system tree, but only Order and Production also get a
            // row in the DC tree. The check value goes to the tree of the user's kind. Example:
            // roleID Order, isSystemUser false and inChecked true leave the system row unchecked,
            // check the DC row and raise m_checkedDCRolesCount by one.
            TreeListNode newRow;

            // System
            newRow = uxSystemRolesTreeList.AppendNode(null, -1);
            // Column 0 holds the check state, column 1 the role text, and Tag the caller's
            // parameter that GetRoles returns. UpdateAdminRoleDependencies and the Report editor
            // look rows up by enum value, so system roles must be appended in enum order, with
            // Admin at index 0 and Report at index 6.
            newRow.SetValue(0, inChecked && isSystemUser);
            newRow.SetValue(1,inRole);
            newRow.Tag = inParam;

            // Distribution channel
            if (roleID == (int)Roles.Order || roleID == (int)Roles.Production)
            {
                newRow = uxDCRolesTreeList.AppendNode(null, -1);
                newRow.SetValue(0, inChecked && !isSystemUser);
                newRow.SetValue(1, inRole);
                newRow.Tag = inParam;
            }

            if (inChecked)
                if (isSystemUser)
                    m_checkedSystemRolesCount++;
                else
                    m_checkedDCRolesCount++;
        }

        /// <summary>
        /// Ends the role add
        /// </summary>
        public void EndAddRoles()
        {
            // Ends the unbound load that BeginAddRoles started on both trees.
            uxDCRolesTreeList.EndUnboundLoad();
            uxSystemRolesTreeList.EndUnboundLoad();
        }

        #region Batches
        /// <summary>
        /// Clear all batches stored.
        /// </summary>
        public void ClearAllBatches()
        {
            // Clears the rows and resets the batch counter, so the system-mode OK rule starts
            // again from zero.
            uxBatchesTreeList.Nodes.Clear();
            m_checkedBatchesCount = 0;
        }

        /// <summary>
        /// Starts the batches add
        /// </summary>
        public void BeginAddBatches()
        {
            uxBatchesTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// Add batches dialog content
        /// </summary>
        /// <param name="inBatchName">a Batch Name</param>
        /// <param name="inBatchCode">a Batch Code</param>
        /// <param name="inChecked">is checked</param>
        /// <param name="inParam">parameter</param>
        public void AddBatch(string inBatchName, string inBatchCode, bool inChecked, object inParam)
        {
            // Values go into columns 0 to 2 in the designer's order: check state, batch name,
            // batch code. A checked batch raises m_checkedBatchesCount so system mode can enable
            // OK.
            TreeListNode newRow;

            // Batch
            newRow = uxBatchesTreeList.AppendNode(null, -1);
            newRow.SetValue(0, inChecked);
            newRow.SetValue(1, inBatchName);
            newRow.SetValue(2, inBatchCode);
            newRow.Tag = inParam;
            if (inChecked)
                m_checkedBatchesCount++;
        }

        /// <summary>
        /// Ends the batches add
        /// </summary>
        public void EndAddBatches()
        {
            uxBatchesTreeList.EndUnboundLoad();
        }
        #endregion

        /// <summary>
        /// Sets the UserPassword Editable
        /// </summary>
        /// <param name="inEditable">Sets the UserPassword Editable</param>
        public void SetUserPasswordEditable(bool inEditable)
        {
            // Storing the flag and refreshing at once enables or disables the password fields and
            // re-evaluates OK.
            _editModeActive = inEditable;
            UpdateAllControls();
        }

        /// <summary>
        /// Returns if the UserPassword is Editable
        /// </summary>
        /// <returns>Returns if the UserPassword is Editable</returns>
        public bool IsUserPasswordEditable()
        {
            return _editModeActive;
        }

        /// <summary>
        /// Shared handler for every system-role check editor created in
        /// uxSystemRolesTreeList_CustomNodeCellEdit. It moves the system counter by one per toggle.
        /// It then finds the row by hit-testing the editor's top-left corner inside the tree list.
        /// If that row's Id equals Roles.Admin (0), the Report row is brought in step.
        /// </summary>
        void SystemRolesRepositoryItemCheckEditCheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                CheckEdit itemSelected = sender as CheckEdit;

                if (itemSelected != null)
                {
                    bool checkState = itemSelected.Checked;

                    m_checkedSystemRolesCount += (checkState) ? 1 : -1;

                    // Se debe chequear si es rol de Administrador
                    Point posUxSelectRoleCheckEdit = new Point(itemSelected.Bounds.X, itemSelected.Bounds.Y);
                    TreeListHitInfo hitRowClickedPoint = uxSystemRolesTreeList.CalcHitInfo(posUxSelectRoleCheckEdit);
                    TreeListNode selectedRow = hitRowClickedPoint.Node;

                    if (selectedRow != null)
                        if (selectedRow.Id == (int)Roles.Admin)
                            UpdateAdminRoleDependencies(checkState);
                }

                // Runs for any non-null sender, so OK is refreshed even when the sender is not a
                // CheckEdit.
                UpdateAllControls();
            }
        }

        /// <summary>
        /// Sets the Report row (index 6) and the Admin row to the given state. It adjusts
        /// m_checkedSystemRolesCount only when Report actually flips. Example: checking Admin with
        /// Report unchecked adds one here on top of the one already added for Admin, so the count
        /// rises by two. It does nothing unless the tree holds at least seven rows.
        /// </summary>
        public void UpdateAdminRoleDependencies(bool isAdminChecked)
        {
            // El rol de Admin depende del rol de Report
            if ((uxSystemRolesTreeList != null) && (uxSystemRolesTreeList.Nodes != null) && (uxSystemRolesTreeList.Nodes.Count > (int)Roles.Report))
            {
                TreeListNode isUserReportRow = uxSystemRolesTreeList.Nodes[(int)Roles.Report];

                if (isUserReportRow != null)
                {
                    // Read before overwriting, so the counter changes only when Report really
                    // changes.
                    bool wasReportChecked = (bool)isUserReportRow.GetValue(0);

                    // Se actualiza el estado de la fila de rol dependiente de Admin
                    isUserReportRow.SetValue(0, isAdminChecked);

                    if (isAdminChecked && !wasReportChecked)
                    {
                        // El Check se marcó
                        m_checkedSystemRolesCount++;
                    }
                    else if (!isAdminChecked && wasReportChecked)
                    {
                        // Se desmarcó el Check
                        m_checkedSystemRolesCount--;
                    }
                }

                // Admin's own cell is rewritten too, so a direct call also sets Admin, but the
                // counter for Admin itself is not touched here.
                TreeListNode isAdminRow = uxSystemRolesTreeList.Nodes[(int)Roles.Admin];

                if (isAdminRow != null)
                    isAdminRow.SetValue(0, isAdminChecked);
            }
        }

        /// <summary>
        /// Handler for the batch check column's editor set in the designer. Each toggle moves
        /// m_checkedBatchesCount by one and refreshes OK.
        /// </summary>
        private void uxBatchCheckEditRepositoryItem_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                CheckEdit itemSelected = sender as CheckEdit;
                if (itemSelected != null)
                {
                    bool checkState = itemSelected.Checked;
                    m_checkedBatchesCount += (checkState) ? 1 : -1;
                }
                UpdateAllControls();
            }
        }

        /// <summary>
        /// Supplies a fresh check editor for each system-role check cell, wired to
        /// SystemRolesRepositoryItemCheckEditCheckedChanged. While Admin's cell is checked, the
        /// Report row's editor is disabled and read-only. Report therefore cannot be cleared on its
        /// own and follows Admin through UpdateAdminRoleDependencies.
        /// </summary>
        void uxSystemRolesTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.Name == "uxSystemRoleCheckColumn")
            {
                RepositoryItemCheckEdit newItemCheck = new RepositoryItemCheckEdit();
                newItemCheck.CheckedChanged += new EventHandler(SystemRolesRepositoryItemCheckEditCheckedChanged);

                if (e.Node != null)
                {
                    newItemCheck.Tag = e.Node.Tag;

                    // Se deshabilita el rol de Report si es Administrador
                    if (e.Node.Id == (int)Roles.Report)
                    {
                        TreeListNode isAdminRow = uxSystemRolesTreeList.Nodes[(int)Roles.Admin];

                        if (isAdminRow != null)
                        {
                            bool isAdminRolChecked = (bool)isAdminRow.GetValue(0);
                            newItemCheck.Enabled = !isAdminRolChecked;
                            newItemCheck.ReadOnly = isAdminRolChecked;
                        }
                    }

                    // Assigned only when the event has a node; otherwise the cell keeps the editor
                    // it would have had.
                    e.RepositoryItem = newItemCheck;
                }
            }
        }

        /// <summary>
        /// With no OkButtonClick subscriber a click does nothing. With subscribers, any of them can
        /// set Cancel to keep the dialog open; otherwise DialogResult becomes OK.
        /// </summary>
        private void uxOkButton_Click(object sender, EventArgs e)
        {
            if (_buttonOkClickEventHandler != null)
            {
                CancelEventArgs ev = new CancelEventArgs(false);
                _buttonOkClickEventHandler(this, ev);
                if (!ev.Cancel)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// On every load the form returns to the General tab and puts focus in the user name box.
        /// </summary>
        private void AksEditUserFor_Load(object sender, EventArgs e)
        {
            uxUserTabControl.SelectedTabPage = uxGeneralTabPage;
            uxUserNameTextBox.Select();
        }

        private void uxPasswordTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Any change to the password empties the confirmation box, so both must match again
            // before OK can enable in edit mode.
            uxConfirmPasswordTextBox.Text = string.Empty;
            UpdateAllControls();
        }

        private void uxConfirmPasswordTextBox_EditValueChanged(object sender, EventArgs e)
        {
            UpdateAllControls();
        }

        /// <summary>
        /// Sets the System user mode.
        /// </summary>
        public void SetSystemUserMode()
        {
            // Checking the radio runs uxSystemUserCheckEdit_CheckedChanged, which switches the
            // visible lists; if it is already checked, no change is raised.
            uxSystemUserCheckEdit.Checked = true;
        }

        /// <summary>
        /// Sets the DC user mode.
        /// </summary>
        public void SetDCUserMode()
        {
            uxDCUserCheckEdit.Checked = true;
        }

        /// <summary>
        /// The two radios are kept mutually exclusive in code. The handler acts only on becoming
        /// checked, unchecks the other radio, and makes itself read-only so a click cannot clear it
        /// while the other radio stays clickable. The uncheck re-enters
        /// uxDCUserCheckEdit_CheckedChanged, which does nothing because that box is now unchecked.
        /// </summary>
        private void uxSystemUserCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (uxSystemUserCheckEdit.Checked)
            {
                uxSystemRolesTreeList.Visible = true;
                uxDCRolesTreeList.Visible = false;
                uxBatchesGroupControl.Visible = true;
                uxDCGroupControl.Visible = false;

                uxDCUserCheckEdit.Checked = !(uxSystemUserCheckEdit.Checked);

                uxSystemUserCheckEdit.Properties.ReadOnly = true;

                uxDCUserCheckEdit.Properties.ReadOnly = false;

                UpdateAllControls();
            }
        }

        private void uxDCUserCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the system handler: it shows the DC roles tree and channel group and hides
            // the system roles tree and batches.
            if (uxDCUserCheckEdit.Checked)
            {
                uxSystemRolesTreeList.Visible = false;
                uxDCRolesTreeList.Visible = true;
                uxBatchesGroupControl.Visible = false;
                uxDCGroupControl.Visible = true;

                uxSystemUserCheckEdit.Checked = !(uxDCUserCheckEdit.Checked);

                uxDCUserCheckEdit.Properties.ReadOnly = true;

                uxSystemUserCheckEdit.Properties.ReadOnly = false;

                UpdateAllControls();
            }
        }

        /// <summary>
        /// Gets the current DistributionChannelID
        /// </summary>
        /// <returns>Gets the current DistributionChannel ID</returns>
        public object GetDistributionChannelID()
        {
            // Returns the chosen channel's tag only in DC mode with an index above 0; in system
            // mode, or with the first item selected, it returns null.
            if (uxDCUserCheckEdit.Checked && uxDCComboBox.SelectedIndex > 0)
            {
                var dcc = uxDCComboBox.Properties.Items[uxDCComboBox.SelectedIndex] as DCContainer;
                if (dcc != null)
                    return dcc.Tag;
            }
            return null;
        }

        private void uxDCComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBoxEdit)
            {
                var cb = sender as ComboBoxEdit;
                // The obsolete warning panel follows the selected channel, and UpdateAllControls
                // then keeps OK disabled for an obsolete channel.
                uxPanelControlDCObsolete.Visible = ((DCContainer)cb.SelectedItem).Obsolete;
            }

            UpdateAllControls();
        }

        /// <summary>
        /// Returns the roles.
        /// </summary>
        /// <returns>Returns the current role info</returns>
        public ItemInfo[] GetRoles()
        {
            ItemInfo[] inRoles;
                     
            // Rows come only from the tree of the current mode. Every row is returned, checked or
            // not, with its Tag and check state, in tree order.
            if (uxSystemUserCheckEdit.Checked)
            {
                // System
                inRoles = new ItemInfo[uxSystemRolesTreeList.Nodes.Count];

                for (int i = 0; i < uxSystemRolesTreeList.Nodes.Count; i++)
                {
                    TreeListNode currentRow = uxSystemRolesTreeList.Nodes[i];
                    inRoles[i] = new ItemInfo(currentRow.Tag, (bool)currentRow.GetValue(0));
                }
            }
            else
            {
                // Distribution channels
                inRoles = new ItemInfo[uxDCRolesTreeList.Nodes.Count];

                for (int i = 0; i < uxDCRolesTreeList.Nodes.Count; i++)
                {
                    TreeListNode currentRow = uxDCRolesTreeList.Nodes[i];
                    inRoles[i] = new ItemInfo(currentRow.Tag, (bool)currentRow.GetValue(0));
                }
            }
            return inRoles;
        }

        /// <summary>
        /// Returns the batches.
        /// </summary>
        /// <returns>Returns the current Batches info</returns>
        public ItemInfo[] GetBatches()
        {
            ItemInfo[] inBatches;

            // Batches
            inBatches = new ItemInfo[uxBatchesTreeList.Nodes.Count];

            // Returns every batch row with its tag and check state, whatever the mode.
            for (int i = 0; i < uxBatchesTreeList.Nodes.Count; i++)
            {
                TreeListNode currentRow = uxBatchesTreeList.Nodes[i];
                inBatches[i] = new ItemInfo(currentRow.Tag, (bool)currentRow.GetValue(0));
            }
            return inBatches;
        }

        /// <summary>
        /// Sets the Availability of the Distribution Channel
        /// </summary>
        /// <param name="enabled">Enables the Distribution Channel</param>
        public void SetDCAviability(bool enabled)
        {
            // Si no hay DC Asignados deshabilitar los valores que tengan que ver 
            // con Distribution Channels
            uxDCUserCheckEdit.Enabled = enabled;
            // Disabling also affects the DC role editors and row drawing, because
            // uxDCRolesTreeList_CustomNodeCellEdit and CustomDrawNodeCell read
            // uxDCUserCheckEdit.Enabled.
            uxDCRolesTreeList.Enabled = enabled;
            uxDCGroupControl.Enabled = enabled;
            if (!enabled)
            {
                // Clearing the focused node leaves no DC role row focused while the tree is
                // disabled.
                uxDCRolesTreeList.SetFocusedNode(null);
            }
        }

        /// <summary>
        /// Shared handler for all DC role check editors. It moves m_checkedDCRolesCount by one per
        /// toggle and always refreshes OK.
        /// </summary>
        void DCRolesRepositoryItemCheckEditCheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckEdit)
            {
                var itemSelected = sender as CheckEdit;

                if (itemSelected.Checked)
                    m_checkedDCRolesCount++;
                else
                    m_checkedDCRolesCount--;
            }

            UpdateAllControls();
        }

        /// <summary>
        /// A new check editor for each DC role cell. It is disabled and read-only while
        /// SetDCAviability has disabled the DC-user radio.
        /// </summary>
        private void uxDCRolesTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.Name == "uxDCRoleCheckColumn")
            {
                RepositoryItemCheckEdit newItemCheck = new RepositoryItemCheckEdit();
                newItemCheck.CheckedChanged += new EventHandler(DCRolesRepositoryItemCheckEditCheckedChanged);
                newItemCheck.Enabled = uxDCUserCheckEdit.Enabled;
                newItemCheck.ReadOnly = !uxDCUserCheckEdit.Enabled;
                e.RepositoryItem = newItemCheck;
            }
        }

        /// <summary>
        /// Greys the role text while DC users are unavailable, to match the disabled check editors.
        /// </summary>
        private void uxDCRolesTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.Name == "uxDCRoleColumn")
                if (!uxDCUserCheckEdit.Enabled)
                    e.Appearance.ForeColor = SystemColors.InactiveCaption;
        }

        #endregion
    }
}
