/*
 * Lets the user tick users in a three-column tree list (checkbox, name, email) and returns the
 * ticked ones when the Select button closes the dialog with OK. A caller fills the list with
 * BeginUpdateUsers, one AddUser per user, then EndUpdateUsers, and after the dialog closes reads
 * the result through GetSelectedUsers or GetSelectedUsersCount. Row clicks toggle a row's
 * checkbox, the header checkbox ticks or clears every row, and the _holdSelectAllEvent flag keeps
 * these two paths from triggering each other.
 */
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Utilities;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class AksAddUserForm : AksForm
    {
        /// <summary>
        /// Column indexes used with SetValue and GetValue; they follow the order in which
        /// InitializeComponent adds the three columns.
        /// </summary>
        const int CHECKBOX_COLUMN = 0;
        const int USER_NAME_COLUMN = 1;
        const int EMAIL_COLUMN = 2;

        /// <summary>
        /// Set only while MouseDown syncs the header checkbox to the rows, so the header handler
        /// does not copy that state back onto every row.
        /// </summary>
        private bool _holdSelectAllEvent;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl uxAddUserMainPanel;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton prilerenHelpButton1;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton uxSelectButton;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxUsersTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn SelectUserCheckBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxSelectUserCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxEMail;

        public AksAddUserForm()
        {
            InitializeComponent();
        }

        public bool HeaderCheckBoxChecked
        {
            get { return uxUsersTreeList.HeaderCheckBoxChecked; }
            set { uxUsersTreeList.HeaderCheckBoxChecked = value; }
        }

        public bool HeaderCheckEditEnabled
        {
            get { return uxUsersTreeList.HeaderCheckBoxEnabled; }
            set { uxUsersTreeList.HeaderCheckBoxEnabled = value; }
        }

        public void AddUser(AddUserData inUserData, bool inSelected)
        {
            // The null parent makes each user a top-level node, which is what the Nodes loops
            // below walk.
            var newNode = uxUsersTreeList.AppendNode(null, -1);
            if (newNode != null)
            {
                newNode.SetValue(CHECKBOX_COLUMN, inSelected);
                newNode.SetValue(USER_NAME_COLUMN, inUserData.Name);
                newNode.SetValue(EMAIL_COLUMN, inUserData.Email);
                // The Tag keeps the caller's object, so GetSelectedUsers returns the same
                // instances that were passed in.
                newNode.Tag = inUserData;
            }
        }

        public void BeginUpdateUsers()
        {
            // The old rows are cleared first, so a repeated Begin/AddUser/End sequence replaces
            // the list instead of adding to it; EndUpdateUsers must follow to close the unbound
            // load.
            uxUsersTreeList.Nodes.Clear();
            uxUsersTreeList.BeginUnboundLoad();
        }

        public void EndUpdateUsers()
        {
            uxUsersTreeList.EndUnboundLoad();
        }

        public void GetSelectedUsers(out List<AddUserData> inSelectedUsers)
        {
            inSelectedUsers = new List<AddUserData>();

            foreach (TreeListNode curNode in uxUsersTreeList.Nodes)
            {
                if ((bool)curNode.GetValue(CHECKBOX_COLUMN))
                {
                    var userData = curNode.Tag as AddUserData;
                    // A node whose Tag is not an AddUserData is skipped even when it is ticked, so
                    // this list can be shorter than GetSelectedUsersCount.
                    if (userData != null)
                    {
                        inSelectedUsers.Add(userData);
                    }
                }
            }
        }

        public int GetSelectedUsersCount()
        {
            var selectedUsersCount = 0;
            foreach (TreeListNode curNode in uxUsersTreeList.Nodes)
            {
                if ((bool)curNode.GetValue(CHECKBOX_COLUMN))
                {
                    selectedUsersCount++;
                }
            }
            return selectedUsersCount;
        }

        /// <summary>
        /// The checkbox column is not editable, so this handler toggles a row when any cell in it
        /// is clicked, then recomputes the header state.
        /// </summary>
        private void uxUsersTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo currHitInfo = uxUsersTreeList.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (currHitInfo != null && currHitInfo.Node != null)
            {
                var currentNode = currHitInfo.Node;
                // Only a plain left click toggles; the comparison is exact, so Ctrl+Shift still
                // toggles, while Ctrl alone or a right click only resyncs the header.
                if (ModifierKeys != Keys.Control && e.Button == MouseButtons.Left)
                {
                    var value = (bool)currentNode.GetValue(CHECKBOX_COLUMN);
                    currentNode.SetValue(CHECKBOX_COLUMN, !value);
                }

                var isAllRowsChecked = false;
                // The loop stops at the first unticked row; with three rows of which the second is
                // unticked, it ends there and the header is cleared.
                foreach (TreeListNode curNode in uxUsersTreeList.Nodes)
                {
                    var editValue = (bool)curNode.GetValue(CHECKBOX_COLUMN);
                    if (editValue)
                    {
                        isAllRowsChecked = true;
                    }
                    else
                    {
                        isAllRowsChecked = false;
                        break;
                    }
                }

                // The flag stays set while the header changes; if that change raises
                // HeaderCheckEditCheckChanged, the handler leaves the rows alone.
                _holdSelectAllEvent = true;
                if (isAllRowsChecked)
                {
                    uxUsersTreeList.HeaderCheckBoxChecked = true;
                }
                else
                {
                    uxUsersTreeList.HeaderCheckBoxChecked = false;
                }
                _holdSelectAllEvent = false;
            }
        }

        private void uxUsersTreeList_HeaderCheckEditCheckChanged(object sender, System.EventArgs e)
        {
            // With no rows there is nothing to set, and a change made by MouseDown is skipped
            // because of the flag.
            if (!_holdSelectAllEvent && uxUsersTreeList.Nodes.Count > 0)
            {
                for (int i = 0; i < uxUsersTreeList.Nodes.Count; i++)
                {
                    uxUsersTreeList.Nodes[i].SetValue(CHECKBOX_COLUMN, uxUsersTreeList.HeaderCheckBoxChecked);
                }
            }
        }

        private void uxSelectButton_Click(object sender, System.EventArgs e)
        {
            // Setting OK here is what tells the caller to read the ticked users; the Cancel button
            // closes with Cancel instead.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AksAddUserForm));
            uxAddUserMainPanel = new DevExpress.XtraEditors.PanelControl();
            uxUsersTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            SelectUserCheckBox = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            uxSelectUserCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            uxUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            uxEMail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            prilerenHelpButton1 = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            uxSelectButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)uxAddUserMainPanel).BeginInit();
            uxAddUserMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uxUsersTreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uxSelectUserCheckEdit).BeginInit();
            SuspendLayout();
            // 
            // uxAddUserMainPanel
            // 
            uxAddUserMainPanel.Controls.Add(uxUsersTreeList);
            uxAddUserMainPanel.Controls.Add(prilerenHelpButton1);
            uxAddUserMainPanel.Controls.Add(uxCancelButton);
            uxAddUserMainPanel.Controls.Add(uxSelectButton);
            resources.ApplyResources(uxAddUserMainPanel, "uxAddUserMainPanel");
            uxAddUserMainPanel.Name = "uxAddUserMainPanel";
            // 
            // uxUsersTreeList
            // 
            uxUsersTreeList.AddCheckBoxToHeader = true;
            resources.ApplyResources(uxUsersTreeList, "uxUsersTreeList");
            uxUsersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                SelectUserCheckBox,
                uxUserName,
                uxEMail});
            uxUsersTreeList.Name = "uxUsersTreeList";
            uxUsersTreeList.OptionsMenu.EnableColumnMenu = false;
            uxUsersTreeList.OptionsMenu.EnableFooterMenu = false;
            uxUsersTreeList.OptionsView.ShowIndicator = false;
            uxUsersTreeList.OptionsView.ShowRoot = false;
            uxUsersTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                uxSelectUserCheckEdit});
            uxUsersTreeList.MouseDown += new MouseEventHandler(uxUsersTreeList_MouseDown);
            uxUsersTreeList.HeaderCheckEditCheckChanged += new System.EventHandler(uxUsersTreeList_HeaderCheckEditCheckChanged);
            // 
            // SelectUserCheckBox
            // 
            SelectUserCheckBox.ColumnEdit = uxSelectUserCheckEdit;
            SelectUserCheckBox.Name = "SelectUserCheckBox";
            SelectUserCheckBox.OptionsColumn.AllowEdit = false;
            SelectUserCheckBox.OptionsColumn.AllowFocus = false;
            SelectUserCheckBox.OptionsColumn.AllowMove = false;
            SelectUserCheckBox.OptionsColumn.AllowMoveToCustomizationForm = false;
            SelectUserCheckBox.OptionsColumn.AllowSize = false;
            SelectUserCheckBox.OptionsColumn.AllowSort = false;
            SelectUserCheckBox.OptionsColumn.FixedWidth = true;
            SelectUserCheckBox.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(SelectUserCheckBox, "SelectUserCheckBox");
            // 
            // uxSelectUserCheckEdit
            // 
            resources.ApplyResources(uxSelectUserCheckEdit, "uxSelectUserCheckEdit");
            uxSelectUserCheckEdit.Name = "uxSelectUserCheckEdit";
            // 
            // uxUserName
            // 
            resources.ApplyResources(uxUserName, "uxUserName");
            uxUserName.FieldName = "User Name";
            uxUserName.Name = "uxUserName";
            uxUserName.OptionsColumn.AllowEdit = false;
            uxUserName.OptionsColumn.AllowFocus = false;
            uxUserName.OptionsColumn.AllowMove = false;
            uxUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            uxUserName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxEMail
            // 
            resources.ApplyResources(uxEMail, "uxEMail");
            uxEMail.FieldName = "EMail";
            uxEMail.Name = "uxEMail";
            uxEMail.OptionsColumn.AllowEdit = false;
            uxEMail.OptionsColumn.AllowFocus = false;
            uxEMail.OptionsColumn.AllowMove = false;
            uxEMail.OptionsColumn.AllowMoveToCustomizationForm = false;
            uxEMail.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // prilerenHelpButton1
            // 
            resources.ApplyResources(prilerenHelpButton1, "prilerenHelpButton1");
            prilerenHelpButton1.Name = "prilerenHelpButton1";
            prilerenHelpButton1.TopicID = AksHelpTopicIDMapper.HelpTopicID.SelectUser;
            // 
            // uxCancelButton
            // 
            resources.ApplyResources(uxCancelButton, "uxCancelButton");
            uxCancelButton.DialogResult = DialogResult.Cancel;
            uxCancelButton.Name = "uxCancelButton";
            // 
            // uxSelectButton
            // 
            resources.ApplyResources(uxSelectButton, "uxSelectButton");
            uxSelectButton.Name = "uxSelectButton";
            uxSelectButton.Click += new System.EventHandler(uxSelectButton_Click);
            // 
            // PrilerenAddUserForm
            // 
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.BackColor2 = System.Drawing.Color.White;
            Appearance.BorderColor = System.Drawing.Color.Black;
            Appearance.ForeColor = System.Drawing.Color.Black;
            Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseBorderColor = true;
            Appearance.Options.UseForeColor = true;
            CancelButton = uxCancelButton;
            resources.ApplyResources(this, "$this");
            Controls.Add(uxAddUserMainPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrilerenAddUserForm";
            ((System.ComponentModel.ISupportInitialize)uxAddUserMainPanel).EndInit();
            uxAddUserMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uxUsersTreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)uxSelectUserCheckEdit).EndInit();
            ResumeLayout(false);
        }
    }
}
