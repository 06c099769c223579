using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Controls.General
{
	public class PrilerenMailingListSelectionControl : XtraUserControl
	{
		private const int RECIPIENT_NAME_COLUMN     = 0;    // the index of the first node value [Recipient's name (full or <e-mail address>)]
		private const int EMAIL_ADDRESS_COLUMN      = 1;    // the index of the second node value [Recipient's e-mail address]
		
    private IContainer components;
    private AksTreeList uxMailsTreeList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxRecipientsColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxEMailAddressColumn;
    private SimpleButton uxAddUserButton;
    private SimpleButton uxRemoveButton;
    private SimpleButton uxAddMailButton;

		public PrilerenMailingListSelectionControl()
		{
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenMailingListSelectionControl));
      this.uxMailsTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
      this.uxRecipientsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxEMailAddressColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxAddUserButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxRemoveButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxAddMailButton = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.uxMailsTreeList)).BeginInit();
      this.SuspendLayout();
      // 
      // uxMailsTreeList
      // 
      resources.ApplyResources(this.uxMailsTreeList, "uxMailsTreeList");
      this.uxMailsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxRecipientsColumn,
            this.uxEMailAddressColumn});
      this.uxMailsTreeList.Name = "uxMailsTreeList";
      this.uxMailsTreeList.OptionsMenu.EnableColumnMenu = false;
      this.uxMailsTreeList.OptionsMenu.EnableFooterMenu = false;
      this.uxMailsTreeList.OptionsView.ShowIndicator = false;
      this.uxMailsTreeList.OptionsView.ShowRoot = false;
      // 
      // uxRecipientsColumn
      // 
      resources.ApplyResources(this.uxRecipientsColumn, "uxRecipientsColumn");
      this.uxRecipientsColumn.FieldName = "uxRecipientsColumn";
      this.uxRecipientsColumn.Name = "uxRecipientsColumn";
      this.uxRecipientsColumn.OptionsColumn.AllowEdit = false;
      this.uxRecipientsColumn.OptionsColumn.AllowFocus = false;
      this.uxRecipientsColumn.OptionsColumn.AllowMove = false;
      this.uxRecipientsColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxRecipientsColumn.OptionsColumn.ReadOnly = true;
      this.uxRecipientsColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxEMailAddressColumn
      // 
      resources.ApplyResources(this.uxEMailAddressColumn, "uxEMailAddressColumn");
      this.uxEMailAddressColumn.FieldName = "E-mail Address";
      this.uxEMailAddressColumn.Name = "uxEMailAddressColumn";
      this.uxEMailAddressColumn.OptionsColumn.AllowEdit = false;
      this.uxEMailAddressColumn.OptionsColumn.AllowFocus = false;
      this.uxEMailAddressColumn.OptionsColumn.AllowMove = false;
      this.uxEMailAddressColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxEMailAddressColumn.OptionsColumn.ReadOnly = true;
      this.uxEMailAddressColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxAddUserButton
      // 
      resources.ApplyResources(this.uxAddUserButton, "uxAddUserButton");
      this.uxAddUserButton.Name = "uxAddUserButton";
      this.uxAddUserButton.Click += new System.EventHandler(this.uxAddUserButton_Click);
      // 
      // uxRemoveButton
      // 
      resources.ApplyResources(this.uxRemoveButton, "uxRemoveButton");
      this.uxRemoveButton.Name = "uxRemoveButton";
      this.uxRemoveButton.Click += new System.EventHandler(this.uxRemoveButton_Click);
      // 
      // uxAddMailButton
      // 
      resources.ApplyResources(this.uxAddMailButton, "uxAddMailButton");
      this.uxAddMailButton.Name = "uxAddMailButton";
      this.uxAddMailButton.Click += new System.EventHandler(this.uxAddMailButton_Click);
      // 
      // AksMailingListSelectionControl
      // 
      this.Controls.Add(this.uxAddMailButton);
      this.Controls.Add(this.uxRemoveButton);
      this.Controls.Add(this.uxAddUserButton);
      this.Controls.Add(this.uxMailsTreeList);
      this.MinimumSize = new System.Drawing.Size(300, 104);
      this.Name = "AksMailingListSelectionControl";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.uxMailsTreeList)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

		#region Events
		/// <summary>
		/// Adds new recipient to the mailing-list.
		/// </summary>
		public event EventHandler AddRecipientButtonClick
		{
			add    { this._addRecipientButtonClickEvent += value;    }
			remove { this._addRecipientButtonClickEvent -= value; }
		}
		
		/// <summary>
		/// Adds new mail recipient to the mailing-list.
		/// </summary>
		public event EventHandler AddMailButtonClick
		{
			add    { this._addMailButtonClickEvent += value;    }
			remove { this._addMailButtonClickEvent -= value; }
		}
		
		
		/// <summary>
		/// Removes an recipient from the mailing-list.
		/// </summary>
		public event EventHandler RemoveRecipientButtonClick
		{
			add    { this._removeRecipientButtonClickEvent += value;    }
			remove { this._removeRecipientButtonClickEvent -= value; }
		}
		#endregion

		#region Properties
		/// <summary>
		/// Enables adding new recipient to the mailing-list.
		/// </summary>
		public bool EnableAddRecipientsButton
		{
			get 
			{ 
				return uxAddUserButton.Enabled; 
			}
			set 
			{ 
				uxAddUserButton.Enabled = value; 
			}
		}
		
		/// <summary>
		/// Enables removing an recipient from the mailing-list.
		/// </summary>
		public bool EnableRemoveRecipientsButton
		{
			get 
			{ 
				return uxRemoveButton.Enabled; 
			}
			set 
			{ 
				uxRemoveButton.Enabled = value; 
			}
		}
		#endregion

		#region Control Methods
		/// <summary>
		/// Adds a new e-mail recipient to the mailing-list.
		/// </summary>
		public void AddMailRecipient(string inUserName, string inMailAddress, object inTag)
		{
      TreeListNode node = uxMailsTreeList.AppendNode(RECIPIENT_NAME_COLUMN, -1);

			if(node != null)
			{
				node.SetValue(RECIPIENT_NAME_COLUMN, inUserName);
				node.SetValue(EMAIL_ADDRESS_COLUMN, inMailAddress);
				node.Tag = inTag;
      }
    }
    
		/// <summary>
		/// Clears all mail recipients from the mailing-list.
		/// </summary>
    public void ClearAllMailRecipients()
    {
			uxMailsTreeList.Nodes.Clear();
    }
    
		/// <summary>
		/// Prepares the mailing-list for adding recipients.
		/// </summary>
		public void BeginAddMailRecipients()
		{
			uxMailsTreeList.BeginUnboundLoad();
		}
		
		
		/// <summary>
		/// Finishes adding recipients to the mailing-list.
		/// </summary>
		public void EndAddMailRecipients()
		{
			uxMailsTreeList.EndUnboundLoad();
		}
		
		/// <summary>
		/// Returns the mail address of the specified recipient.
		/// </summary>
		public string GetRecipientMailAddressByIndex(int inIndex)
		{
			string outMailAddress = string.Empty;

			if ((uxMailsTreeList.Nodes.Count > 0) && (inIndex >= 0) && (inIndex < uxMailsTreeList.Nodes.Count))
			{
				TreeListNode node = uxMailsTreeList.Nodes[inIndex];

				if (node != null)
				{
					string param = node.GetValue(EMAIL_ADDRESS_COLUMN) as string;
					if (param != null)
					{
						outMailAddress = param;
					}
				}
			}
			
      return outMailAddress;
		}
		
		/// <summary>
		/// Returns the name of the specified recipient.
		/// </summary>
		public string GetRecipientNameByIndex(int inIndex)
		{
      string outRecipientName = string.Empty;
      
			if ((uxMailsTreeList.Nodes.Count > 0) && (inIndex >= 0) && (inIndex < uxMailsTreeList.Nodes.Count))
			{
				TreeListNode node = uxMailsTreeList.Nodes[inIndex];

				if (node != null)
				{
					string param = node.GetValue(RECIPIENT_NAME_COLUMN) as string;
					if (param != null)
					{
						outRecipientName = param;
					}
				}
			}
			
			return outRecipientName;
		}
		
		/// <summary>
		/// Returns the mail address of the selected in the mailing-list recipient.
		/// </summary>
		public string GetSelectedRecipientMailAddress()
		{
						string outMailAddress = null;
			TreeListNode node = uxMailsTreeList.Selection[0];

			if (node != null)
			{
				string param = node.GetValue(EMAIL_ADDRESS_COLUMN) as string;
				if (param != null)
				{
					outMailAddress = param;
				}
			}
						
			return outMailAddress;
		}
		
		/// <summary>
		/// Returns the name of the selected in the mailing-list recipient.
		/// </summary>
		public string GetSelectedRecipientName()
		{
			string outRecipientName = null;
			TreeListNode node = uxMailsTreeList.Selection[0];

			if (node != null)
			{
				string param = node.GetValue(RECIPIENT_NAME_COLUMN) as string;
				if (param != null)
				{
					outRecipientName = param;
				}
			}
						
			return outRecipientName;
		}
		
		/// <summary>
		/// Returns the tag of the selected in the mailing-list recipient.
		/// </summary>
		public object GetSelectedRecipientTag()
		{
			object tag = null;
			TreeListNode node = uxMailsTreeList.Selection[0];

			if (node != null)
			{
				tag = node.Tag;
			}
			
			return tag;
		}
		
		/// <summary>
		/// Returns the number of the recipients in the mailing-list.
		/// </summary>
		public int GetRecipientMailAdressesCount()
		{
			return this.uxMailsTreeList.Nodes.Count;
		}

		/// <summary>
		/// Removes the selected in the mailing-list recipient.
		/// </summary>
		public void RemoveSelectedRecipientMailAddress()
		{
			TreeListNode node = uxMailsTreeList.Selection[0];

			if (node != null)
			{
				this.uxMailsTreeList.DeleteNode(node);
			}
		}
		
		/// <summary>
		/// Event of type private EventHandler that represents 
		/// adds a recipient button.
		/// </summary>
		EventHandler _addRecipientButtonClickEvent;
		
		/// <summary>
		/// Event of type private EventHandler that represents 
		/// adds a mail button.
		/// </summary>
		EventHandler _addMailButtonClickEvent;
		
		/// <summary>
		/// Event of type private EventHandler that represents 
		/// removes a recipient button.
		/// </summary>
		EventHandler _removeRecipientButtonClickEvent;
		#endregion

		#region Event handlers
    private void uxAddUserButton_Click(object sender, EventArgs e)
    {
      if (this._addRecipientButtonClickEvent != null)
      { 
				_addRecipientButtonClickEvent(sender, e);
			}
    }
    private void uxAddMailButton_Click(object sender, EventArgs e)
    {
      if (this._addMailButtonClickEvent != null)
      { 
				_addMailButtonClickEvent(sender, e);
			}
    }
    private void uxRemoveButton_Click(object sender, EventArgs e)
    {
      if (this._removeRecipientButtonClickEvent != null)
      {
        _removeRecipientButtonClickEvent(sender, e);
      }
    }
		#endregion
	}
}
