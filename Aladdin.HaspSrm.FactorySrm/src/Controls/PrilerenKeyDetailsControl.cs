/*
 * A DevExpress user control that shows one key's details on two tabs: a read-only tree list of its
 * features and a read-only memory viewer chosen from a combo box. FillKeyDetails sends the key
 * first through InitializeFeatures, which rebuilds the list inside a
 * BeginAddFeatures/EndAddFeatures pair, and then through InitializeMemories, which adds the
 * read-only and read-write memories as combo items and selects one. Selecting an item raises
 * SelectedIndexChanged, and that handler loads the item's base64 memory into the editor.
 * ClearKeyDetails empties both tabs. The clone-status texts are looked up once in the constructor
 * and reused for every feature row.
 */
#region namespaces

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;

using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.RenmeRel;
using Aladdin.Utilities.Settings;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.CustomControls;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
	public class PrilerenKeyDetailsControl : XtraUserControl
	{
		#region Members

        #region Form elements

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl uxMainPanel;
        private DevExpress.XtraEditors.GroupControl uxDetailsGroup;
        private DevExpress.XtraTab.XtraTabControl uxDetailsTabControl;
        private DevExpress.XtraTab.XtraTabPage uxFeaturesTabPage;
        private DevExpress.XtraTab.XtraTabPage uxMemoryTabPage;
        private DevExpress.XtraTreeList.TreeList uxFeaturesInContainerTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxBaseProductNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxCloneProtectionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxFeatureNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxFeatureIDColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxLicenseColumn;
        private DevExpress.XtraEditors.ComboBoxEdit uxMemoryEditorSelectorComboBoxEdit;
        private DevExpress.XtraEditors.PanelControl uxMemoryEditorPanel;
        private Aladdin.HaspSrm.FactorySrm.CustomControls.MemoryEditorControl uxMemoryEditorControl;

        #endregion

        /// <summary>
        /// Localized texts filled by the constructor; GetCloneProtectionString picks among them,
        /// and InitializeFeatures also reuses the not-available text as a replacement scope name.
        /// </summary>
        private string _cloningNotAvailableText = string.Empty;
        private string _cloningDetectedText = string.Empty;
        private string _noCloningDetectedText = string.Empty;
        private string _noCloningProtectionText = string.Empty;

        #endregion

        #region Initialization

        public PrilerenKeyDetailsControl()
		{
			InitializeComponent();

            _cloningNotAvailableText = AksToolbox.GetString(HaspSrmStringID.VIEW_CONTAINER_Cloning_Not_Available);
            _cloningDetectedText = AksToolbox.GetString(HaspSrmStringID.VIEW_CONTAINER_Cloning_Detected);
            _noCloningDetectedText = AksToolbox.GetString(HaspSrmStringID.VIEW_CONTAINER_No_Cloning_Detected);
            _noCloningProtectionText = AksToolbox.GetString(HaspSrmStringID.VIEW_CONTAINER_No_Clone_Protection);
        }

		#endregion

		#region Interface

		#region Key details common

		/// <summary>
		/// A null key changes nothing, so whatever the control showed before stays on screen.
		/// </summary>
		public void FillKeyDetails(Aladdin.VendorCenter.FactoryDB.IKeyInfo inKeyInfo, KeyType inKeyType)
		{
			if(inKeyInfo != null)
			{
				InitializeFeatures(inKeyInfo, inKeyType);
				InitializeMemories(inKeyInfo);
			}
		}

		public void ClearKeyDetails()
		{
			ClearAllFeatures();
			ClearAllMemories();
		}

		#endregion

		#region Key Features

		private void InitializeFeatures(Aladdin.VendorCenter.FactoryDB.IKeyInfo inKeyInfo, KeyType inKeyType)
		{
			ClearAllFeatures();
			BeginAddFeatures();

			foreach (IKeyFeature feature in inKeyInfo.KeyFeatures)
			{
                // The feature's LicenseData is loaded into a LicenseScript. Features whose script
                // reports IsClassic get no row at all.
                LicenseScript licenseScript = new LicenseScript();
                licenseScript.ScriptHash = feature.LicenseData;

                if(!licenseScript.IsClassic)
                {
                    string featureLicenseText = licenseScript.GetLicenseDescription(true);
                    string scopeName = feature.ScopeName;
                    // Scope names longer than 12 characters that start with "unrecognized" in any
                    // case, such as "Unrecognized scope", are shown as the not-available text when
                    // settings forbid imports. A name that is exactly "unrecognized" (12
                    // characters) fails the length test and is shown unchanged.
                    if (scopeName.Length > 12 && scopeName.Substring(0, 12).ToLower() == "unrecognized" && !AksSettings.GetAksSettings().AllowImports)
                    {
                        scopeName = _cloningNotAvailableText;
                    }

                    string cloneStatus = GetCloneProtectionString(feature, inKeyType);
                    AddFeature(feature.FeatureName, feature.FeatureIdentifier.ToString(),
                        featureLicenseText, scopeName, cloneStatus, feature);
                }
			}
			EndAddFeatures();
		}

        /// <summary>
        /// Picks the status text: a null feature, a null key type or a non-mars key gives not
        /// available. A mars key gives no clone protection unless the feature has CloneProtection
        /// set, and then CloneDetected chooses detected or not detected.
        /// </summary>
        private string GetCloneProtectionString(IKeyFeature inIKeyFeature, KeyType inKeyType)
        {
            string cloneStatusText = _cloningNotAvailableText;

            if (inIKeyFeature != null && inKeyType != null && inKeyType.KeyHardwareType == KeyHardwareType.mars)
            {
                // unless we get the right key type there is no way to support cloning
                cloneStatusText = _noCloningProtectionText;
                if (inIKeyFeature.CloneProtection)
                {
                    cloneStatusText = inIKeyFeature.CloneDetected ? _cloningDetectedText : _noCloningDetectedText;
                }
            }
            return cloneStatusText;
        }

        public void ClearAllFeatures()
		{
			uxFeaturesInContainerTreeList.Nodes.Clear();
			this.uxFeaturesInContainerTreeList.Nodes.Clear();
		}

		/// <summary>
		/// Pair this with EndAddFeatures around a batch of AddFeature calls so that the list loads
		/// the nodes in a single batch.
		/// </summary>
		public void BeginAddFeatures()
		{
			uxFeaturesInContainerTreeList.BeginUnboundLoad();
			this.uxFeaturesInContainerTreeList.BeginUnboundLoad();
		}

		public void EndAddFeatures()
		{
			uxFeaturesInContainerTreeList.EndUnboundLoad();
			this.uxFeaturesInContainerTreeList.EndUnboundLoad();
		}

		/// <summary>
		/// Cells are set by column index in the order the designer adds the columns: 0 product
		/// (here the scope name), 1 clone status, 2 feature name, 3 feature ID, 4 term. Tag keeps
		/// the source object so that a caller can get it back from a node.
		/// </summary>
		public void AddFeature(string inName, string inNumber, string inTerm, string inScopeName, string inCloneStatus, object inParam)
		{
			DevExpress.XtraTreeList.Nodes.TreeListNode newNode = uxFeaturesInContainerTreeList.AppendNode(null, -1);

			newNode.SetValue(0, inScopeName);
			newNode.SetValue(1, inCloneStatus);
			newNode.SetValue(2, inName);
			newNode.SetValue(3, inNumber);
			newNode.SetValue(4, inTerm);
			newNode.Tag = inParam;
		}

		private void uxFeaturesInContainerTreeList_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
		{
			// Only the Feature ID column is compared here, and it is compared as integers: for "9"
			// against "10" the result is 9 - 10 = -1, so 9 sorts first, while text order would put
			// "10" first. Text that cannot be converted counts as 0. All other columns keep the
			// default comparison.
			if(e.Column.AbsoluteIndex == 3)
			{
				int value1 = Aladdin.Utilities.AksUtils.AksConvert.ToInt32(e.NodeValue1.ToString(), 0);
				int value2 = Aladdin.Utilities.AksUtils.AksConvert.ToInt32(e.NodeValue2.ToString(), 0);

				e.Result = value1 - value2;
			}
		}

		#endregion

		#region Key Memories

		/// <summary>
		/// Null or empty memories are skipped. Read-write is selected when present, otherwise
		/// read-only, and the selection fires SelectedIndexChanged, which fills the editor.
		/// </summary>
		private void InitializeMemories(Aladdin.VendorCenter.FactoryDB.IKeyInfo inKeyInfo)
		{
			FactorySrmResultStringsManager resultStrings = FactorySrmResultStringsManager.Instance();
			string memoryNameRO = resultStrings.GetString(HaspSrmStringID.MEDT_MemoryRO);
			string memoryNameRW = resultStrings.GetString(HaspSrmStringID.MEDT_MemoryRW);

			if(inKeyInfo != null)
			{
				if((inKeyInfo.SecureMemoryRO != string.Empty) && (inKeyInfo.SecureMemoryRO != null))
				{
					AddMemory(memoryNameRO, inKeyInfo.SecureMemoryRO);
				}
				if((inKeyInfo.SecureMemoryRW != string.Empty) && (inKeyInfo.SecureMemoryRW != null))
				{
					AddMemory(memoryNameRW, inKeyInfo.SecureMemoryRW);
				}

				if((inKeyInfo.SecureMemoryRW != string.Empty) && (inKeyInfo.SecureMemoryRW != null))
				{
					SelectMemory(memoryNameRW);
				}
				else if(inKeyInfo.SecureMemoryRO != string.Empty)
				{
					SelectMemory(memoryNameRO);
				}
			}
		}

		/// <summary>
		/// Item names stay unique: an existing item with the same name is removed first, and the
		/// new item always goes to the end of the list.
		/// </summary>
		public void AddMemory(string inMemoryName, string inMemory)
		{
			MemoryItemInfo newMemoryItemInfo = new MemoryItemInfo(inMemoryName, inMemory);

			bool fMemoryExists = HasMemory(inMemoryName);
			if(fMemoryExists)
			{
				RemoveMemory(inMemoryName);
			}

			uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Add(newMemoryItemInfo);
		}

		public bool HasMemory(string inMemoryName)
		{
			bool fFound = false;

			foreach(object o in uxMemoryEditorSelectorComboBoxEdit.Properties.Items)
			{
				MemoryItemInfo itemInfo = o as MemoryItemInfo;

				if(inMemoryName == itemInfo.Name)
				{
					fFound = true;
				}
			}

			return fFound;
		}

		public void RemoveMemory(string inMemoryName)
		{
			if(uxMemoryEditorSelectorComboBoxEdit.Properties.Items != null)
			{
				object oForDelete = null;
				
				// The match is only remembered inside the loop and removed after it, because
				// changing the collection while enumerating it would throw. The break means only
				// the first item with that name is removed.
				foreach(object o in uxMemoryEditorSelectorComboBoxEdit.Properties.Items)
				{
					MemoryItemInfo itemInfo = o as MemoryItemInfo;

					if(inMemoryName == itemInfo.Name)
					{
						oForDelete = o;
						
						break;
					}
				}

				if(oForDelete != null)
				{
					uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Remove(oForDelete);
				}
			}
		}

		public void SelectMemory(string inMemoryName)
		{
			foreach(object o in uxMemoryEditorSelectorComboBoxEdit.Properties.Items)
			{
				MemoryItemInfo itemInfo = o as MemoryItemInfo;

				// Setting SelectedItem raises SelectedIndexChanged, which loads the editor. There
				// is no break, so if two items share a name, the last one ends up selected.
				if(inMemoryName == itemInfo.Name)
				{
					uxMemoryEditorSelectorComboBoxEdit.SelectedItem = o;
				}
			}
		}

		public void ClearAllMemories()
		{
			// The editor is reset here explicitly, because once the selection is gone the
			// SelectedIndexChanged handler returns early and would leave the old bytes showing.
			uxMemoryEditorSelectorComboBoxEdit.Properties.Items.Clear();
			uxMemoryEditorSelectorComboBoxEdit.Text = String.Empty;

			uxMemoryEditorControl.BeginUpdate();
			uxMemoryEditorControl.Length = 0;
			uxMemoryEditorControl.MemoryBase64String = String.Empty;
			uxMemoryEditorControl.EndUpdate();
		}

		private void uxMemoryEditorSelectorComboBoxEdit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MemoryItemInfo selectedMemoryItemInfo = uxMemoryEditorSelectorComboBoxEdit.SelectedItem as MemoryItemInfo;
			if(selectedMemoryItemInfo == null)
			{
				return;
			}

			// BeginUpdate/EndUpdate wraps the length and content changes so that the editor
			// applies them together.
			uxMemoryEditorControl.BeginUpdate();
			uxMemoryEditorControl.Length = selectedMemoryItemInfo.Length;
			uxMemoryEditorControl.MemoryBase64String = selectedMemoryItemInfo.MemoryString;
			uxMemoryEditorControl.EndUpdate();
		}

		#endregion
		#endregion

		#region Disposition

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose, not from a finalizer.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// A combo item that pairs a display name with a base64 memory string. ToString returns the
		/// name, which is the text the combo shows. Length is computed once by the constructors;
		/// setting MemoryString afterwards does not update it.
		/// </summary>
		internal class MemoryItemInfo
		{
			#region Members

			string _itemName = string.Empty;
			string _itemMemoryString = string.Empty;
			int _itemMemoryLength = 0;

			#endregion
			
			#region Interface

			#region Item info

			public string Name
			{
				get
				{
					return _itemName;
				}
				set
				{
					_itemName = value;
				}
			}

			public int Length
			{
				get
				{
					return _itemMemoryLength;
				}
			}

			public string MemoryString
			{
				get
				{
					return _itemMemoryString;
				}
				set
				{
					_itemMemoryString = value;
				}
			}

			/// <summary>
			/// Length is the decoded byte count: for example "AAAA" decodes to 3 bytes. Invalid or
			/// null input throws inside the try and is swallowed, so Length keeps its previous
			/// value, which is 0 for a new item.
			/// </summary>
			private void CalculateMemoryLength()
			{
				try
				{
					Byte[] memoryBuffer = Convert.FromBase64String(_itemMemoryString);
					_itemMemoryLength = memoryBuffer.Length;
				}
				catch
				{
					// do nothing
				}
			}

			#endregion

			#endregion

			#region Initialization and deinitialization

			public MemoryItemInfo()
			{
				_itemName = String.Empty;
				_itemMemoryString = String.Empty;
				CalculateMemoryLength();
			}

			public MemoryItemInfo(string inName, string inMemoryString)
			{
				_itemName = inName;
				_itemMemoryString = inMemoryString;
				CalculateMemoryLength();
			}

			#endregion

			public override string ToString()
			{
				return _itemName;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenKeyDetailsControl));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxDetailsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxDetailsTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.uxFeaturesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxFeaturesInContainerTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxBaseProductNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxCloneProtectionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxFeatureNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxFeatureIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLicenseColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxMemoryTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxMemoryEditorPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMemoryEditorControl = new Aladdin.HaspSrm.FactorySrm.CustomControls.MemoryEditorControl();
            this.uxMemoryEditorSelectorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDetailsGroup)).BeginInit();
            this.uxDetailsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDetailsTabControl)).BeginInit();
            this.uxDetailsTabControl.SuspendLayout();
            this.uxFeaturesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesInContainerTreeList)).BeginInit();
            this.uxMemoryTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorPanel)).BeginInit();
            this.uxMemoryEditorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorSelectorComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainPanel.Controls.Add(this.uxDetailsGroup);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxDetailsGroup
            // 
            resources.ApplyResources(this.uxDetailsGroup, "uxDetailsGroup");
            this.uxDetailsGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxDetailsGroup.Appearance.Options.UseBackColor = true;
            this.uxDetailsGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxDetailsGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxDetailsGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxDetailsGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxDetailsGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxDetailsGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxDetailsGroup.AppearanceCaption.Options.UseFont = true;
            this.uxDetailsGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxDetailsGroup.Controls.Add(this.uxDetailsTabControl);
            this.uxDetailsGroup.Name = "uxDetailsGroup";
            // 
            // uxDetailsTabControl
            // 
            resources.ApplyResources(this.uxDetailsTabControl, "uxDetailsTabControl");
            this.uxDetailsTabControl.Name = "uxDetailsTabControl";
            this.uxDetailsTabControl.SelectedTabPage = this.uxFeaturesTabPage;
            this.uxDetailsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.uxFeaturesTabPage,
            this.uxMemoryTabPage});
            // 
            // uxFeaturesTabPage
            // 
            this.uxFeaturesTabPage.Controls.Add(this.uxFeaturesInContainerTreeList);
            this.uxFeaturesTabPage.Name = "uxFeaturesTabPage";
            resources.ApplyResources(this.uxFeaturesTabPage, "uxFeaturesTabPage");
            // 
            // uxFeaturesInContainerTreeList
            // 
            resources.ApplyResources(this.uxFeaturesInContainerTreeList, "uxFeaturesInContainerTreeList");
            this.uxFeaturesInContainerTreeList.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(243)), ((System.Byte)(243)));
            this.uxFeaturesInContainerTreeList.Appearance.Empty.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(223)), ((System.Byte)(223)));
            this.uxFeaturesInContainerTreeList.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            this.uxFeaturesInContainerTreeList.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxFeaturesInContainerTreeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.EvenRow.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(225)));
            this.uxFeaturesInContainerTreeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.Navy;
            this.uxFeaturesInContainerTreeList.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(50)), ((System.Byte)(50)), ((System.Byte)(178)));
            this.uxFeaturesInContainerTreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.uxFeaturesInContainerTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.FooterPanel.BackColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.FooterPanel.BorderColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.FooterPanel.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.FooterPanel.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.GroupButton.BackColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.GroupButton.BorderColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.GroupButton.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.GroupButton.Options.UseBorderColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.GroupButton.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(202)), ((System.Byte)(202)), ((System.Byte)(202)));
            this.uxFeaturesInContainerTreeList.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(202)), ((System.Byte)(202)), ((System.Byte)(202)));
            this.uxFeaturesInContainerTreeList.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.GroupFooter.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.GroupFooter.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxFeaturesInContainerTreeList.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            this.uxFeaturesInContainerTreeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.uxFeaturesInContainerTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.uxFeaturesInContainerTreeList.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.uxFeaturesInContainerTreeList.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.uxFeaturesInContainerTreeList.Appearance.OddRow.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.OddRow.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this.uxFeaturesInContainerTreeList.Appearance.Preview.ForeColor = System.Drawing.Color.Navy;
            this.uxFeaturesInContainerTreeList.Appearance.Preview.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.Preview.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.uxFeaturesInContainerTreeList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.uxFeaturesInContainerTreeList.Appearance.Row.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.Row.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(10)), ((System.Byte)(10)), ((System.Byte)(138)));
            this.uxFeaturesInContainerTreeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.uxFeaturesInContainerTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(58)), ((System.Byte)(58)), ((System.Byte)(58)));
            this.uxFeaturesInContainerTreeList.Appearance.TreeLine.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.uxFeaturesInContainerTreeList.Appearance.VertLine.Options.UseBackColor = true;
            this.uxFeaturesInContainerTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.uxFeaturesInContainerTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxBaseProductNameColumn,
            this.uxCloneProtectionColumn,
            this.uxFeatureNameColumn,
            this.uxFeatureIDColumn,
            this.uxLicenseColumn});
            this.uxFeaturesInContainerTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(1062, 727, 208, 172);
            this.uxFeaturesInContainerTreeList.Name = "uxFeaturesInContainerTreeList";
            this.uxFeaturesInContainerTreeList.OptionsBehavior.Editable = false;
            this.uxFeaturesInContainerTreeList.OptionsBehavior.PopulateServiceColumns = true;
            this.uxFeaturesInContainerTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxFeaturesInContainerTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxFeaturesInContainerTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxFeaturesInContainerTreeList.OptionsView.ShowIndicator = false;
            this.uxFeaturesInContainerTreeList.OptionsView.ShowRoot = false;
            this.uxFeaturesInContainerTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.uxFeaturesInContainerTreeList_CompareNodeValues);
            // 
            // uxBaseProductNameColumn
            // 
            resources.ApplyResources(this.uxBaseProductNameColumn, "uxBaseProductNameColumn");
            this.uxBaseProductNameColumn.FieldName = "Product";
            this.uxBaseProductNameColumn.Name = "uxBaseProductNameColumn";
            this.uxBaseProductNameColumn.OptionsColumn.AllowEdit = false;
            this.uxBaseProductNameColumn.OptionsColumn.AllowFocus = false;
            this.uxBaseProductNameColumn.OptionsColumn.AllowMove = false;
            this.uxBaseProductNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxBaseProductNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxCloneProtectionColumn
            // 
            resources.ApplyResources(this.uxCloneProtectionColumn, "uxCloneProtectionColumn");
            this.uxCloneProtectionColumn.FieldName = "Product Status";
            this.uxCloneProtectionColumn.Name = "uxCloneProtectionColumn";
            this.uxCloneProtectionColumn.OptionsColumn.AllowEdit = false;
            this.uxCloneProtectionColumn.OptionsColumn.AllowFocus = false;
            this.uxCloneProtectionColumn.OptionsColumn.AllowMove = false;
            this.uxCloneProtectionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxCloneProtectionColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxFeatureNameColumn
            // 
            resources.ApplyResources(this.uxFeatureNameColumn, "uxFeatureNameColumn");
            this.uxFeatureNameColumn.FieldName = "Feature Name";
            this.uxFeatureNameColumn.Name = "uxFeatureNameColumn";
            this.uxFeatureNameColumn.OptionsColumn.AllowEdit = false;
            this.uxFeatureNameColumn.OptionsColumn.AllowFocus = false;
            this.uxFeatureNameColumn.OptionsColumn.AllowMove = false;
            this.uxFeatureNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxFeatureNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxFeatureIDColumn
            // 
            resources.ApplyResources(this.uxFeatureIDColumn, "uxFeatureIDColumn");
            this.uxFeatureIDColumn.FieldName = "Feature ID";
            this.uxFeatureIDColumn.Name = "uxFeatureIDColumn";
            this.uxFeatureIDColumn.OptionsColumn.AllowEdit = false;
            this.uxFeatureIDColumn.OptionsColumn.AllowFocus = false;
            this.uxFeatureIDColumn.OptionsColumn.AllowMove = false;
            this.uxFeatureIDColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxFeatureIDColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.uxFeatureIDColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // uxLicenseColumn
            // 
            resources.ApplyResources(this.uxLicenseColumn, "uxLicenseColumn");
            this.uxLicenseColumn.FieldName = "Term";
            this.uxLicenseColumn.Name = "uxLicenseColumn";
            this.uxLicenseColumn.OptionsColumn.AllowEdit = false;
            this.uxLicenseColumn.OptionsColumn.AllowFocus = false;
            this.uxLicenseColumn.OptionsColumn.AllowMove = false;
            this.uxLicenseColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLicenseColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxMemoryTabPage
            // 
            this.uxMemoryTabPage.Controls.Add(this.uxMemoryEditorPanel);
            this.uxMemoryTabPage.Controls.Add(this.uxMemoryEditorSelectorComboBoxEdit);
            this.uxMemoryTabPage.Name = "uxMemoryTabPage";
            resources.ApplyResources(this.uxMemoryTabPage, "uxMemoryTabPage");
            // 
            // uxMemoryEditorPanel
            // 
            resources.ApplyResources(this.uxMemoryEditorPanel, "uxMemoryEditorPanel");
            this.uxMemoryEditorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMemoryEditorPanel.Controls.Add(this.uxMemoryEditorControl);
            this.uxMemoryEditorPanel.Name = "uxMemoryEditorPanel";
            // 
            // uxMemoryEditorControl
            // 
            resources.ApplyResources(this.uxMemoryEditorControl, "uxMemoryEditorControl");
            this.uxMemoryEditorControl.EditEnabled = false;
            this.uxMemoryEditorControl.Length = 0;
            this.uxMemoryEditorControl.MaxLength = 4050;
            this.uxMemoryEditorControl.MemoryBase64String = "";
            this.uxMemoryEditorControl.MemoryFileId = 0;
            this.uxMemoryEditorControl.MemoryFileName = "";
            this.uxMemoryEditorControl.MemoryString = "";
            this.uxMemoryEditorControl.Modified = true;
            this.uxMemoryEditorControl.Name = "uxMemoryEditorControl";
            this.uxMemoryEditorControl.Offset = 0;
            // 
            // uxMemoryEditorSelectorComboBoxEdit
            // 
            resources.ApplyResources(this.uxMemoryEditorSelectorComboBoxEdit, "uxMemoryEditorSelectorComboBoxEdit");
            this.uxMemoryEditorSelectorComboBoxEdit.Name = "uxMemoryEditorSelectorComboBoxEdit";
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxMemoryEditorSelectorComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.uxMemoryEditorSelectorComboBoxEdit_SelectedIndexChanged);
            // 
            // PrilerenKeyDetailsControl
            // 
            this.Controls.Add(this.uxMainPanel);
            this.Name = "PrilerenKeyDetailsControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDetailsGroup)).EndInit();
            this.uxDetailsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDetailsTabControl)).EndInit();
            this.uxDetailsTabControl.ResumeLayout(false);
            this.uxFeaturesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesInContainerTreeList)).EndInit();
            this.uxMemoryTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorPanel)).EndInit();
            this.uxMemoryEditorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorSelectorComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
