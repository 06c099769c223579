/*
 * Shows an order's products as a two-level tree, with products at level 0 and their features at
 * level 1, where each node's Tag holds a PrilerenProductOrderTreeListNodeTag wrapping the
 * ProductInfo or FeatureItemInfo. The caller fills the tree between BeginAddOrderProducts and
 * EndAddOrderProducts, keeps the returned product node as the owner handle for
 * AddFeatureToProduct, and later marks conflicts or reads back selections through the tag objects.
 * Mouse, keyboard and exclude-checkbox events recompute the remove and free-parameter buttons from
 * the current selection and the tag flags. Button clicks, exclusion changes and multi-feature
 * checks are passed out through custom events. Spectator mode and provisional mode are flags that
 * UpdateAllControls pushes into the buttons, columns and painter.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Painter;

using Aladdin.HaspSrm.Resources.ZenneLor;


namespace Aladdin.HaspSrm.FactorySrm.Controls
{
	/// <summary>
	/// Users control for display order products tree list
	/// </summary>
	public class AksOrderProductsTreeListControl : XtraUserControl, Aladdin.HaspSrm.FactorySrm.Utilities.IAksOrderProductsContainer
	{
		#region Constants

		/// <summary>
		/// Indexes passed to SetValue, GetDisplayText and compared with Column.AbsoluteIndex; they
		/// match the order of the columns given to AddRange in InitializeComponent (Product,
		/// Locking Type, License, Exclude), so reordering that array means changing these too.
		/// </summary>
		private const Int32 PRODUCT_COLUMN		= 0;
		private const Int32 LOCK_TYPE_COLUMN	= 1;
		private const Int32 LICENSE_COLUMN		= 2;
        private const Int32 EXCLUDE_COLUMN      = 3;

		#endregion
		#region Constructor

		/// <summary>
		/// The painter setup runs after InitializeComponent because the tree list whose font and
		/// Painter it uses is created there.
		/// </summary>
		public AksOrderProductsTreeListControl()
		{
			InitializeComponent();

			_productOrderTreeListPainter.ProductIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenObjectsIcons.Product);
			_productOrderTreeListPainter.FeatureIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenObjectsIcons.Feature);
			// Products are drawn bold and features in the tree list's own style; both fonts are
			// new objects built from the tree list font.
			_productOrderTreeListPainter.ProductFont = new Font(uxOrderProductsTreeList.Font, FontStyle.Bold);
			_productOrderTreeListPainter.FeatureFont = new Font(uxOrderProductsTreeList.Font, uxOrderProductsTreeList.Font.Style);
			// From here on, the tree list draws through this painter, which also receives the
			// spectator flag in UpdateAllControls.
			uxOrderProductsTreeList.Painter.DefaultPaintHelper = _productOrderTreeListPainter;

			uxEditMemoryButton.Image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.MemoryEdit);
		}

		#endregion
		#region Events

		/// <summary>
		/// Each event stores its subscribers in a private delegate field so the handlers below can
		/// test for null and invoke them directly.
		/// </summary>
		public event SpectatorModeChangedEventHandler SpectatorModeChanged
		{
			add
			{
				_spectatorModeChangedEvent += value;
			}
			remove
			{
				_spectatorModeChangedEvent -= value;
			}
		}

		public event EventHandler ProductAddButtonClick
		{
			add
			{
				_productAddButtonClickEventHandler += value;
			}
			remove
			{
				_productAddButtonClickEventHandler -= value;
			}
		}

		public event EventHandler ProductRemoveButtonClick
		{
			add
			{
				_productRemoveButtonClickEventHandler += value;
			}
			remove
			{
				_productRemoveButtonClickEventHandler -= value;
			}
		}

		public event EventHandler EditMemoryButtonClick
		{
			add
			{
				_editMemoryButtonClickEventHandler += value;
			}
			remove
			{
				_editMemoryButtonClickEventHandler -= value;
			}
		}

		public event EventHandler FeatureFreeParamsButtonClick
		{
			add
			{
				_featureFreeParamsButtonClickEventHandler += value;
			}
			remove
			{
				_featureFreeParamsButtonClickEventHandler -= value;
			}
		}

		/// <summary>
		/// Raised from UpdateFeatureFreeParamsButton when more than one feature qualifies; the
		/// subscriber decides through args.IsMultipleEditAllowed whether the free-parameter button
		/// is enabled.
		/// </summary>
		public event CheckMultipleEditingFeatureFreeParamsEvent CheckMultipleEditingFeatureFreeParams
		{
			add
			{
				_checkMultipleEditingFeatureFreeParamsEventHandler += value;
			}
			remove
			{
				_checkMultipleEditingFeatureFreeParamsEventHandler -= value;
			}
		}

        /// <summary>
        /// Raised after the user toggles a feature's exclude checkbox, carrying whether any feature
        /// in the whole tree still has unedited free parameters.
        /// </summary>
        public event ExcludeFeatureEvent ExcludeFeature
        {
            add
            {
                _excludeFeatureEventHandler += value;
            }
            remove
            {
                _excludeFeatureEventHandler -= value;
            }
        }

		#endregion
		#region Public Methods

		/// <summary>
		/// Clears the list of the order products
		/// </summary>
		public void ClearAllOrderProducts()
		{
			// Removes every product node together with its feature nodes and their tags.
			uxOrderProductsTreeList.Nodes.Clear();
		}

        /// <summary>
        /// Starts the adding a data to the list of the order products
        /// </summary>
        public void BeginAddOrderProducts()
        {
            // Must be paired with EndAddOrderProducts; the nodes appended in between are loaded as
            // one batch by the tree list.
            uxOrderProductsTreeList.BeginUnboundLoad();
        }

        /// <summary>
		/// Adds a new order product to the list 
		/// </summary>
		/// <returns>Reference to the list node created for product or null if operation is failed</returns>
		public object AddOrderProduct(string inName, string inScopeName, string inLicense, bool inIsProvisional, object inParam)
		{
			// A null parent and -1 add the node at the root, so every product is level 0 and its
			// index in Nodes is the product index used by the index-based getters below.
			DevExpress.XtraTreeList.Nodes.TreeListNode productNode = uxOrderProductsTreeList.AppendNode(null, -1);

			string displayText = inName;
			// The scope name leads only when it differs from the name and is not empty, e.g. name
			// "Pro" with scope "Suite" shows "Suite [Pro]", while name "Pro" with scope "Pro"
			// shows just "Pro".
			if (inName != inScopeName && inScopeName != string.Empty)
			{
				displayText = string.Format("{0} [{1}]", inScopeName, inName);
			}
			// Products leave the license cell blank; license terms are shown only on feature rows.
			productNode.SetValue(PRODUCT_COLUMN, displayText);
			productNode.SetValue(LICENSE_COLUMN, string.Empty);

			// The lock type cell is filled only when the parameter is a ProductInfo; it is looked
			// up by the product's LockType id in the result strings manager.
			Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo pr = inParam as Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo;
			if (pr != null)
			{
				string str = FactorySrmResultStringsManager.Instance().GetLockingTypeStringByID(pr.Product.LockType);
				productNode.SetValue(LOCK_TYPE_COLUMN, str);
			}

			// Add node tag with the main info: product description.
			productNode.Tag = new Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag(null, inParam, false, false, false, false, false, false);

			// The node is returned as a plain object and serves as the inOwner handle when the
			// caller adds this product's features.
			return productNode;
		}

        /// <summary>
        /// Adds a new order feature to the list
        /// </summary>
        /// <returns>Reference to the list node created for product or null if operation is failed</returns>
        public object AddFeatureToProduct(object inOwner, string inName, string inLicense, bool inHasFreeParams, bool inHasFullFreeParams, bool inWasModified, object inParam)
		{
			// Stays null, and is returned as null, when the owner is null or not a tree list node,
			// so no feature row is created.
			object featureNode = null;
			if (inOwner != null)
			{
				if (inOwner is DevExpress.XtraTreeList.Nodes.TreeListNode)
				{
					// Add feature node in the corresponding product node.
					DevExpress.XtraTreeList.Nodes.TreeListNode featureItem = uxOrderProductsTreeList.AppendNode(null, inOwner as DevExpress.XtraTreeList.Nodes.TreeListNode);

					featureItem.SetValue(PRODUCT_COLUMN, inName);

                    // Both flags default to false when the parameter is not a FeatureItemInfo,
                    // giving a tag that CustomNodeCellEdit treats as not excludable.
                    bool isExcludable = false, isExcluded = false;
                    if (inParam != null && inParam is Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo)
                    {
                        var feature = inParam as Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo;
                        isExcludable = feature.IsExcludable;
                        isExcluded = feature.IsExcluded;
                        // The exclude cell gets a value only for excludable features; for others
                        // it stays unset and CustomNodeCellEdit supplies a blank, disabled editor.
                        if (isExcludable)
                        {
                            if (isExcluded)
                            {
                                featureItem.SetValue(EXCLUDE_COLUMN, true);
                            }
                            else
                            {
                                featureItem.SetValue(EXCLUDE_COLUMN, false);
                            }
                        }
                    }

					// The feature's own license terms fill the license column, which is the column
					// the conflict tooltip asks the user to click.
					featureItem.SetValue(LICENSE_COLUMN, inLicense);

					// Add node tag with the main info: feature description and free parameters of the feature.
                    featureItem.Tag = new Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag(inOwner, inParam, inHasFreeParams, inHasFullFreeParams, inWasModified, false, isExcludable, isExcluded);
					// Return reference to the list node created for feature.
					featureNode = featureItem;
				}
			}
			// Either the new feature node or null.
			return featureNode;
		}

        /// <summary>
        /// Stops the adding a data to the list of the order products
        /// </summary>
        public void EndAddOrderProducts()
        {
            // Closes the batch opened by BeginAddOrderProducts.
            uxOrderProductsTreeList.EndUnboundLoad();
        }

		/// <summary>
		/// Redraw controls of the order products
		/// </summary>
		public void RefreshOrderProductsList()
		{
			// Call after ModifyFeatureConflicts or other tag changes so the rows are redrawn from
			// the updated tags.
			uxOrderProductsTreeList.Refresh();
		}

		/// <summary>
		/// Only stores the flag; UpdateAllControls then applies it to the buttons and the painter,
		/// and handlers below read it on each event.
		/// </summary>
		public void ActivateSpectatorMode(bool inActivate)
		{
			_spectatorModeActive = inActivate;
			UpdateAllControls();
		}

		/// <summary>
		/// Return the list with the description of the products currently selected in order products tree list. 
		/// </summary>
		/// <param name="isRootLevel">Indicate the necessity to return items of the root level.</param>
		/// <returns>
		/// List of Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo which describes products. 
		/// </returns>
		public List<Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo> GetSelectedOrderProductTagList(bool isRootLevel)
		{
			// Duplicates are dropped with Contains, so each ProductInfo appears once however many
			// of its rows are selected.
			List<Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo> productList = new List<Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo>();
			if (uxOrderProductsTreeList.Selection != null)
			{
				if (uxOrderProductsTreeList.Selection.Count > 0)
				{
					for (int i = 0; i < uxOrderProductsTreeList.Selection.Count; i++)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode node = uxOrderProductsTreeList.Selection[i];
						// With isRootLevel true only selected product rows count, and selected
						// feature rows are skipped.
						if (isRootLevel && node.Level == 0)
						{
							Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
							if (tag != null)
							{
								if (!productList.Contains(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo))
								{
									productList.Add(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo);
								}
							}
						}
						else if (!isRootLevel)
						{
							// With isRootLevel false a selected feature is mapped to its product,
							// e.g. selecting product P's two features (and P itself or not) yields
							// a list holding P once.
							if (node.Level > 0)
							{
								node = node.RootNode;
							}
							Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
							if (tag != null)
							{
								if (!productList.Contains(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo))
								{
									productList.Add(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo);
								}
							}
						}
					}
				}
			}
			return productList;
		}

		/// <summary>
		/// Return the list with the description of the features currently selected in order products tree list. 
		/// </summary>
		/// <returns>
		/// List of Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo which describes features. 
		/// </returns>
		public List<Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo> GetSelectedOrderFeatureTagList()
		{
			// Only level-1 rows are collected, so selected product rows add nothing and a
			// product-only selection returns an empty list.
			List<Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo> featureList = new List<Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo>();
			if (uxOrderProductsTreeList.Selection != null)
			{
				if (uxOrderProductsTreeList.Selection.Count > 0)
				{
					for (int i = 0; i < uxOrderProductsTreeList.Selection.Count; i++)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode node = uxOrderProductsTreeList.Selection[i];
						if (node.Level == 1)
						{
							Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
							if (tag != null)
							{
								if (!featureList.Contains(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo))
								{
									featureList.Add(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo);
								}
							}
						}
					}
				}
			}
			return featureList;
		}

		/// <summary>
		/// In spectator mode the following UpdateAllControls call forces the add button back to
		/// disabled.
		/// </summary>
		public void EnableAddProductButton(bool inEnable)
		{
			uxAddProductButton.Enabled = inEnable;
			UpdateAllControls();
		}

		/// <summary>
		/// UpdateAllControls ends by calling UpdateRemoveButton, which sets Enabled again from the
		/// current selection and spectator flag.
		/// </summary>
		public void EnableRemoveProductButton(bool inEnable)
		{
			uxRemoveProductButton.Enabled = inEnable;
			UpdateAllControls();
		}

		/// <summary>
		/// Neither this button's visibility nor its enabled state is touched by UpdateAllControls.
		/// </summary>
		public void ShowEditMemoryButton(bool inEnable)
		{
			uxEditMemoryButton.Visible = inEnable;
		}

		public void ShowFeatureFreeParametersButton(bool inEnable)
		{
			uxFeatureFreeParamsButton.Visible = inEnable;
		}

		public void EnableEditMemoryButton(bool inEnable)
		{
			uxEditMemoryButton.Enabled = inEnable;
		}

		public void EnableFeatureFreeParametersButton(bool inEnable)
		{
			uxFeatureFreeParamsButton.Enabled = inEnable;
		}

		/// <summary>
		/// Only sets the flag on the node's tag; the tooltip reads it on hover, and the button
		/// logic and exclude editor read it the next time they run.
		/// </summary>
		public void ModifyFeatureConflicts(object inNode, bool inConflicts)
		{
			if (inNode != null)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode node = inNode as DevExpress.XtraTreeList.Nodes.TreeListNode;
				if (node != null)
				{
					if (node.Tag != null)
					{
						Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
						if (tag != null)
						{
							tag.Conflicts = inConflicts;
						}
					}
				}
			}
		}

		/// <summary>
		/// Expands the feature's parent product and everything under it so the feature row becomes
		/// visible; a root-level node has no parent and is left as is.
		/// </summary>
		public void ExpandFeatureNode(object inNodeHandle)
		{
			if (inNodeHandle != null)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode featureNode = inNodeHandle as DevExpress.XtraTreeList.Nodes.TreeListNode;
                if (featureNode != null && featureNode.ParentNode != null)
                    featureNode.ParentNode.ExpandAll();
			}
		}

		/// <summary>
		/// Indexes count top-level product nodes only; an index out of range is ignored.
		/// </summary>
		public void SelectOrderProductByIndex(int inIndex)
		{
			if ((inIndex >= 0) && (inIndex < uxOrderProductsTreeList.Nodes.Count))
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode node = uxOrderProductsTreeList.Nodes[inIndex];
				if (node != null)
				{
					uxOrderProductsTreeList.SetFocusedNode(node);
				}
			}			
		}

		/// <summary>
		/// Returns null for an index out of range or when the node's tag does not wrap a
		/// ProductInfo.
		/// </summary>
		public Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo GetOrderProductTagByIndex(int inIndex)
		{
			Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo productInfo = null;
			if ((inIndex >= 0) && (inIndex < uxOrderProductsTreeList.Nodes.Count))
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode node = uxOrderProductsTreeList.Nodes[inIndex];
				if (node != null)
				{
					Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
					if (tag != null)
					{
						productInfo = tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.ProductInfo;
					}
				}
			}
			return productInfo;
		}

		public int GetOrderProductCount()
		{
			return uxOrderProductsTreeList.Nodes.Count;
		}

		/// <summary>
		/// Both indexes are checked against the current node counts, and anything out of range
		/// leaves the focus unchanged.
		/// </summary>
		public void SelectProductFeatureByIndex(int inProductIndex, int inFeatureIndex)
		{
			if ((inProductIndex >= 0) && (inProductIndex < uxOrderProductsTreeList.Nodes.Count))
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = uxOrderProductsTreeList.Nodes[inProductIndex];
				if (parentNode != null)
				{
					if (inFeatureIndex >= 0 && inFeatureIndex < parentNode.Nodes.Count)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode featureNode = parentNode.Nodes[inFeatureIndex];
						if (featureNode != null)
						{
							uxOrderProductsTreeList.SetFocusedNode(featureNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null when either index is out of range or the tag does not wrap a
		/// FeatureItemInfo.
		/// </summary>
		public Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo GetProductFeatureTagByIndex(int inProductIndex, int inFeatureIndex)
		{
			Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo featureInfo = null;
			if ((inProductIndex >= 0) && (inProductIndex < uxOrderProductsTreeList.Nodes.Count))
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = uxOrderProductsTreeList.Nodes[inProductIndex];
				if (parentNode != null)
				{
					if (inFeatureIndex >= 0 && inFeatureIndex < parentNode.Nodes.Count)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode featureNode = parentNode.Nodes[inFeatureIndex];
						if (featureNode != null)
						{
							Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = featureNode.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
							if (tag != null)
							{
								featureInfo = tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo;
							}
						}
					}
				}
			}
			return featureInfo;
		}

		public int GetProductFeatureCount(int inProductIndex)
		{
			// -1 marks an invalid product index, so it can be told apart from a product that has
			// zero features.
			int retVal = -1;
			if ((inProductIndex >= 0) && (inProductIndex < uxOrderProductsTreeList.Nodes.Count))
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = uxOrderProductsTreeList.Nodes[inProductIndex];
				if (parentNode != null)
				{
					retVal = parentNode.Nodes.Count;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Provisional mode hides the exclude and locking type columns through UpdateAllControls.
		/// </summary>
		public void SetProvisinalMode(bool inIsProvisinal)
		{
			_isProvisinal = inIsProvisinal;
			UpdateAllControls();
		}

		#endregion
		#region Overrided Methods

		/// <summary>
		/// Disposes the designer container created in InitializeComponent before the base control
		/// is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Implementation

		/// <summary>
		/// Spectator mode disables add, remove and free-parameter buttons; leaving it restores the
		/// remove and free-parameter buttons through the two updates at the end, but the add button
		/// is restored only by a later EnableAddProductButton call.
		/// </summary>
		public void UpdateAllControls()
		{
			if (_spectatorModeActive)
			{
				uxAddProductButton.Enabled			= false;
				uxRemoveProductButton.Enabled		= false;
				uxFeatureFreeParamsButton.Enabled	= false;

				uxFeatureFreeParamsButtonPanel.Appearance.BackColor	= Color.Transparent;
			}
			
			// The painter gets the flag on every call, whichever way it changed.
			_productOrderTreeListPainter.SpectatorModeActive = _spectatorModeActive;

            // Both columns are shown again as soon as provisional mode is switched off.
            uxExcludeColumn.Visible = !_isProvisinal;
            uxLockTypeColumn.Visible = !_isProvisinal;

			// These recompute from the current selection, so they must run after the spectator
			// flag has been applied above.
			UpdateFeatureFreeParamsButton();
			UpdateRemoveButton();
		}

		/// <summary>
		/// Each button click is forwarded with this control as the sender, so subscribers do not
		/// see the button itself.
		/// </summary>
		private void uxAddButton_Click(object sender, EventArgs e)
		{
			// Call event handler
			if (_productAddButtonClickEventHandler != null)
			{
				_productAddButtonClickEventHandler(this, e);
			}
		}
		
		private void uxRemoveButton_Click(object sender, EventArgs e)
		{
			// Call event handler
			if (_productRemoveButtonClickEventHandler != null)
			{
				_productRemoveButtonClickEventHandler(this, e);
			}
		}

		private void uxFeatureFreeParamsButton_Click(object sender, EventArgs e)
		{
			// Call event handler
			if (_featureFreeParamsButtonClickEventHandler != null)
			{
				_featureFreeParamsButtonClickEventHandler(this, e);
			}
		}

		/// <summary>
		/// Double-clicking a feature opens its free parameters the same way as the button, but only
		/// when exactly one row is selected, the row under the mouse is a feature, it has free or
		/// full free parameters or was modified, and it is not excluded.
		/// </summary>
		private void uxOrderProductsTreeList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Spectator mode blocks the shortcut, matching the disabled button.
			if (_spectatorModeActive)
				return;
			DevExpress.XtraTreeList.TreeListHitTest hit = uxOrderProductsTreeList.ViewInfo.GetHitTest(new Point(e.X, e.Y));
			if (uxOrderProductsTreeList.Selection.Count == 1)
				if (hit.Node != null)
				{
					if (hit.Node.Level == 1)
					{
						Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = hit.Node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
						if (tag != null)
						{
							if (tag.HasFreeLicenseParams || tag.HasFullFreeParams || tag.WasModified)
							{
                                if (!tag.IsExcluded)
                                {
                                    if (_featureFreeParamsButtonClickEventHandler != null)
                                        _featureFreeParamsButtonClickEventHandler(this, e);
                                }
							}
						}
					}
				}
		}

		/// <summary>
		/// Subscribers get SpectatorModeChanged with the current spectator flag before
		/// EditMemoryButtonClick, so they can react to the mode before the memory editor is opened.
		/// </summary>
		private void uxEditMemoryButton_Click(object sender, EventArgs e)
		{
			if (_spectatorModeChangedEvent != null)
			{
				SpectatorModeChangedyEventArgs args = new SpectatorModeChangedyEventArgs(_spectatorModeActive);
				_spectatorModeChangedEvent(this, args);
			}
			
			if (_editMemoryButtonClickEventHandler != null)
			{
				_editMemoryButtonClickEventHandler(this, e);
			}
		}

		/// <summary>
		/// Clicking an already selected row without holding only Ctrl narrows the selection to that
		/// row, and clicking outside any row clears the selection; a plain Ctrl click leaves
		/// multi-selection to the tree list.
		/// </summary>
		private void uxOrderProductsTreeList_MouseDown(object sender, MouseEventArgs e)
		{
			DevExpress.XtraTreeList.TreeListHitTest hit = uxOrderProductsTreeList.ViewInfo.GetHitTest(new Point(e.X, e.Y));
			if (hit != null && hit.Node != null)
			{
				if (hit.Node.Selected && Control.ModifierKeys != Keys.Control)
				{
					uxOrderProductsTreeList.Selection.Set(hit.Node);
				}
			}
			else
			{
				uxOrderProductsTreeList.Selection.Clear();
			}
		}

		/// <summary>
		/// Selection may change on any click, so both buttons are recomputed after the mouse is
		/// released.
		/// </summary>
		private void uxOrderProductsTreeList_MouseUp(object sender, MouseEventArgs e)
		{
			UpdateFeatureFreeParamsButton();
			UpdateRemoveButton();
		}

		/// <summary>
		/// Enabled only outside spectator mode and only when at least one product row is selected,
		/// e.g. a selection of features alone leaves remove disabled.
		/// </summary>
		private void UpdateRemoveButton()
		{
			uxRemoveProductButton.Enabled = false;
			if (!_spectatorModeActive)
			{
				if (uxOrderProductsTreeList.Selection != null)
				{
					if (uxOrderProductsTreeList.Selection.Count > 0)
					{
						for (int i = 0; i < uxOrderProductsTreeList.Selection.Count; i++)
						{
							DevExpress.XtraTreeList.Nodes.TreeListNode node = uxOrderProductsTreeList.Selection[i];
							if (node.Level == 0)
							{
								uxRemoveProductButton.Enabled = true;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Enables the free-parameter button and picks its panel colour from the selected feature
		/// rows, where orange marks unedited free parameters and green marks edited ones; product
		/// rows are ignored.
		/// </summary>
		private void UpdateFeatureFreeParamsButton()
		{
			Color featureFreeParamsButtonBackColor = Color.Transparent;
			
			if (!_spectatorModeActive)
			{
				// Holds the features that may be edited, so its count decides between single
				// editing, asking subscribers about multiple editing, or disabling.
				List<Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo> features = new List<Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo>();
				if (uxOrderProductsTreeList.Selection != null && uxOrderProductsTreeList.Selection.Count > 0)
				{
					for (int i = 0; i < uxOrderProductsTreeList.Selection.Count; ++i)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode node = uxOrderProductsTreeList.Selection[i];
						// The selected item is Feature(level == 1).
						if (node.Level == 1)
						{
							Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
							if (tag != null)
							{
								// Indicate whether the feature has free parameters and was not edited.
								// Orange color is used for the button background when the button is enabled.
								if ((tag.HasFreeLicenseParams || tag.HasFullFreeParams) && !tag.WasModified && !tag.Conflicts && !tag.IsExcluded)
								{
									// Orange wins over green, e.g. one edited and one unedited
									// feature selected gives two entries and an orange panel.
									features.Add(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo);
									featureFreeParamsButtonBackColor = Color.Orange;
								}
								// Indicate whether the feature has free parameters and was edited.
								// Green color is used for the button background when the button is enabled.
								else if (tag.WasModified && !tag.Conflicts && !tag.IsExcluded)
								{
									// An edited feature is added even without the free-parameter
									// flags, and turns the colour green only if no orange feature
									// was found yet.
									features.Add(tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo);
									if (featureFreeParamsButtonBackColor == Color.Transparent)
									{
										featureFreeParamsButtonBackColor = Color.Green;
									}
								}
                                else if (!tag.HasFreeLicenseParams && !tag.HasFullFreeParams && !tag.WasModified)
								{
									// A selected feature with no free parameters and no edits
									// disables the button for the whole selection, whatever was
									// collected before or comes after.
									features.Clear();
									featureFreeParamsButtonBackColor = Color.Transparent;
									break;
								}
							}
						}
					}
				}

				// Show Feature Free Parameters Dialog for several selected features
				if (features.Count > 1)
				{
					// With two or more candidates the subscriber decides whether they can be
					// edited together, through args.IsMultipleEditAllowed.
					CheckMultipleEditingFeatureFreeParamsEventArgs args = new CheckMultipleEditingFeatureFreeParamsEventArgs(features);
					if (_checkMultipleEditingFeatureFreeParamsEventHandler != null)
					{
						_checkMultipleEditingFeatureFreeParamsEventHandler(args);
					}
					bool isMultipleEditAllowed = args.IsMultipleEditAllowed;
                    uxFeatureFreeParamsButton.Enabled = isMultipleEditAllowed;
				}
				else
				{
                    // Exactly one candidate enables the button, and zero disables it; features
                    // skipped for conflicts or exclusion are not counted.
                    uxFeatureFreeParamsButton.Enabled = features.Count == 1;
				}
			}
			else
			{
				uxFeatureFreeParamsButton.Enabled = false;
			}

			// The colour is shown only while the button is enabled, so a disabled button always
			// sits on a transparent panel.
			uxFeatureFreeParamsButtonPanel.Appearance.BackColor = uxFeatureFreeParamsButton.Enabled ? featureFreeParamsButtonBackColor : Color.Transparent;
        }

        /// <summary>
        /// Scans every feature in the tree, not just the selection, for one with free parameters
        /// that is unedited, not in conflict and not excluded; in spectator mode it always returns
        /// false.
        /// </summary>
        private bool HasFreeParams()
        {
            if (!_spectatorModeActive)
            {
                var nodes = uxOrderProductsTreeList.Nodes;
                if (nodes != null && nodes.Count > 0)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode productNode in nodes)
                    {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in productNode.Nodes)
                        {
                            if (node.Level == 1)
                            {
                                var tag = node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
                                if (tag != null)
                                {
                                    if ((tag.HasFreeLicenseParams || tag.HasFullFreeParams) && !tag.WasModified && !tag.Conflicts && !tag.IsExcluded)
                                        return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

		/// <summary>
		/// Builds the tooltip for the cell under the mouse; by default it repeats the cell's
		/// display text.
		/// </summary>
		private void uxOrderProductsToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			DevExpress.XtraTreeList.TreeListHitInfo info = uxOrderProductsTreeList.CalcHitInfo(e.ControlMousePosition);
			if (info != null && info.Column != null && info.Node != null)
			{
				// Delay and location are set again on every call because the conflict branch below
				// changes them on the shared controller, e.g. 15000 ms at the left after a
				// conflict cell and back to 5000 ms at the right on the next plain cell.
				uxOrderProductsToolTipController.AutoPopDelay = 5000;
				uxOrderProductsToolTipController.ToolTipLocation = ToolTipLocation.RightTop;

				e.Info = new ToolTipControlInfo();
				e.Info.Object = info.Node;
				e.Info.Text = info.Node.GetDisplayText(info.Column.AbsoluteIndex);
				// It is conflict column
				if (info.Column.AbsoluteIndex == LOCK_TYPE_COLUMN)
				{
					if (info.Node.Tag != null)
					{
						// Only a tag flagged through ModifyFeatureConflicts triggers the warning,
						// and only when hovering the locking type column.
						bool conflicts = false;
						Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag tag = info.Node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
						if (tag != null)
						{
							conflicts = tag.Conflicts;
						}
						if (conflicts)
						{
							// The name comes from the row's product column, so on a feature row it
							// is the feature name shown in the warning.
							string featureName = info.Node.GetDisplayText(PRODUCT_COLUMN);
							e.Info.Title = "Conflict in Feature Licenses";
							e.Info.Text = string.Format("Several Products contain Feature \"{0}\" with different license terms.\r\nLicense terms from the last added Product will be used.\r\n\r\nClick on the license terms to display all Products containing Feature \"{1}\".", featureName, featureName);
							e.Info.IconType = ToolTipIconType.Warning;
							uxOrderProductsToolTipController.AutoPopDelay = 15000;
							uxOrderProductsToolTipController.ToolTipLocation = ToolTipLocation.LeftTop;
						}
					}
				}
			}
		}

		/// <summary>
		/// Ctrl+A selects every product row and every visible feature row, skipping features hidden
		/// inside collapsed or filtered branches.
		/// </summary>
		private void uxOrderProductsTreeList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.A)
			{
				DevExpress.XtraTreeList.TreeListMultiSelection selection = new DevExpress.XtraTreeList.TreeListMultiSelection(uxOrderProductsTreeList);
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode pnode in uxOrderProductsTreeList.Nodes)
				{
					selection.Add(pnode);
					foreach (DevExpress.XtraTreeList.Nodes.TreeListNode cnode in pnode.Nodes)
					{
						if (cnode.Visible)
							selection.Add(cnode);
					}
				}

				// The whole new selection is applied in one call, replacing whatever was selected
				// before.
				uxOrderProductsTreeList.Selection.Set(selection);

				// The buttons are recomputed here because a keyboard selection does not pass
				// through the MouseUp handler.
				UpdateFeatureFreeParamsButton();
				UpdateRemoveButton();
			}

		}

        /// <summary>
        /// Chooses the editor of each exclude cell: a checkbox for excludable features and a blank,
        /// disabled item for every other feature or product row.
        /// </summary>
        private void uxOrderProductsTreeList_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.Name == "uxExcludeColumn")
            {
                // A feature row whose tag is not a PrilerenProductOrderTreeListNodeTag falls
                // through both branches and keeps the column's default editor.
                if (e.Node.Tag != null && e.Node.Level == 1 && e.Node.Tag is Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag)
                {
                    var tag = e.Node.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag;
                    bool isExcludable = tag.IsExcludable;
                    bool conflicts = tag.Conflicts;
                    if (isExcludable)
                    {
                        // A new checkbox item is built on each request so its enabled and
                        // read-only state follows the current conflict flag and spectator mode.
                        var repEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                        repEdit.Enabled = !conflicts && !_spectatorModeActive;
                        // A feature in conflict, or any feature in spectator mode, shows its
                        // checkbox but cannot be toggled.
                        repEdit.ReadOnly = conflicts || _spectatorModeActive;
                        repEdit.CheckedChanged += new EventHandler(repositoryItemCheckEdit_CheckedChanged);
                        // The tag travels on the item so the CheckedChanged handler can find the
                        // feature it belongs to.
                        repEdit.Tag = tag;
                        e.RepositoryItem = repEdit;
                        return;
                    }

                    CreateBlankItem(e);
                    return;
                }

                if (e.Node.Level == 0)
                {
                    CreateBlankItem(e);
                }
            }
        }

        /// <summary>
        /// A plain disabled, read-only item draws an empty cell with nothing to edit.
        /// </summary>
        private static void CreateBlankItem(DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            var repEdit = new DevExpress.XtraEditors.Repository.RepositoryItem();
            repEdit.Enabled = false;
            repEdit.ReadOnly = true;
            e.RepositoryItem = repEdit;
        }

        /// <summary>
        /// The sender is the in-place CheckEdit, whose Properties carry the tag set in
        /// CustomNodeCellEdit.
        /// </summary>
        private void repositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is DevExpress.XtraEditors.CheckEdit)
            {
                var checkEdit = sender as DevExpress.XtraEditors.CheckEdit;
                // A disabled editor is ignored, so conflicts and spectator mode cannot change
                // exclusion through this path.
                if (checkEdit.Enabled && checkEdit.Properties != null && checkEdit.Properties.Tag != null && checkEdit.Properties.Tag is Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag)
                {
                    var tag = (checkEdit.Properties.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListNodeTag);
                    if (tag.Tag != null && tag.Tag is Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo)
                    {
                        var feature = tag.Tag as Aladdin.HaspSrm.FactorySrm.Utilities.FeatureItemInfo;
                        if (feature.IsExcludable)
                        {
                            // The flag is written to both the feature data and the node tag, so
                            // the feature data and the tag-based checks here agree.
                            feature.IsExcluded = checkEdit.Checked;
                            tag.IsExcluded = checkEdit.Checked;

                            // Excluding a selected feature can remove it from the candidates, so
                            // the button is recomputed before subscribers are told.
                            UpdateFeatureFreeParamsButton();

                            // Subscribers learn whether the tree as a whole still has free
                            // parameters left to edit after this change.
                            var hasFreeParams = HasFreeParams();
                            var args = new ExcludeFeatureEventArgs(hasFreeParams);
                            if (_excludeFeatureEventHandler != null)
                            {
                                _excludeFeatureEventHandler(args);
                            }

                            // Redraws the rows so the changed exclusion shows at once.
                            uxOrderProductsTreeList.Refresh();
                        }
                    }
                }
            }
        }
		#endregion
		#region Designer Generated Code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksOrderProductsTreeListControl));
            this.uxOrderItemsButtonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFeatureFreeParamsButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFeatureFreeParamsButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxEditMemoryButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxRemoveProductButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAddProductButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOrderProductsTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxProductColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLockTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLicensingTermsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxExcludeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxOrderProductsToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderItemsButtonsPanel)).BeginInit();
            this.uxOrderItemsButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeatureFreeParamsButtonPanel)).BeginInit();
            this.uxFeatureFreeParamsButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderProductsTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // uxOrderItemsButtonsPanel
            // 
            this.uxOrderItemsButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxOrderItemsButtonsPanel.Controls.Add(this.uxFeatureFreeParamsButtonPanel);
            this.uxOrderItemsButtonsPanel.Controls.Add(this.uxEditMemoryButton);
            this.uxOrderItemsButtonsPanel.Controls.Add(this.uxRemoveProductButton);
            this.uxOrderItemsButtonsPanel.Controls.Add(this.uxAddProductButton);
            resources.ApplyResources(this.uxOrderItemsButtonsPanel, "uxOrderItemsButtonsPanel");
            this.uxOrderItemsButtonsPanel.Name = "uxOrderItemsButtonsPanel";
            this.uxOrderProductsToolTipController.SetSuperTip(this.uxOrderItemsButtonsPanel, null);
            // 
            // uxFeatureFreeParamsButtonPanel
            // 
            resources.ApplyResources(this.uxFeatureFreeParamsButtonPanel, "uxFeatureFreeParamsButtonPanel");
            this.uxFeatureFreeParamsButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxFeatureFreeParamsButtonPanel.Appearance.Options.UseBackColor = true;
            this.uxFeatureFreeParamsButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxFeatureFreeParamsButtonPanel.Controls.Add(this.uxFeatureFreeParamsButton);
            this.uxFeatureFreeParamsButtonPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxFeatureFreeParamsButtonPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxFeatureFreeParamsButtonPanel.Name = "uxFeatureFreeParamsButtonPanel";
            this.uxOrderProductsToolTipController.SetSuperTip(this.uxFeatureFreeParamsButtonPanel, null);
            // 
            // uxFeatureFreeParamsButton
            // 
            resources.ApplyResources(this.uxFeatureFreeParamsButton, "uxFeatureFreeParamsButton");
            this.uxFeatureFreeParamsButton.Image = ((System.Drawing.Image)(resources.GetObject("uxFeatureFreeParamsButton.Image")));
            this.uxFeatureFreeParamsButton.Name = "uxFeatureFreeParamsButton";
            this.uxFeatureFreeParamsButton.Click += new System.EventHandler(this.uxFeatureFreeParamsButton_Click);
            // 
            // uxEditMemoryButton
            // 
            resources.ApplyResources(this.uxEditMemoryButton, "uxEditMemoryButton");
            this.uxEditMemoryButton.Name = "uxEditMemoryButton";
            this.uxEditMemoryButton.Click += new System.EventHandler(this.uxEditMemoryButton_Click);
            // 
            // uxRemoveProductButton
            // 
            this.uxRemoveProductButton.Image = ((System.Drawing.Image)(resources.GetObject("uxRemoveProductButton.Image")));
            resources.ApplyResources(this.uxRemoveProductButton, "uxRemoveProductButton");
            this.uxRemoveProductButton.Name = "uxRemoveProductButton";
            this.uxRemoveProductButton.Click += new System.EventHandler(this.uxRemoveButton_Click);
            // 
            // uxAddProductButton
            // 
            this.uxAddProductButton.Image = ((System.Drawing.Image)(resources.GetObject("uxAddProductButton.Image")));
            resources.ApplyResources(this.uxAddProductButton, "uxAddProductButton");
            this.uxAddProductButton.Name = "uxAddProductButton";
            this.uxAddProductButton.Click += new System.EventHandler(this.uxAddButton_Click);
            // 
            // uxOrderProductsTreeList
            // 
            resources.ApplyResources(this.uxOrderProductsTreeList, "uxOrderProductsTreeList");
            this.uxOrderProductsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxProductColumn,
            this.uxLockTypeColumn,
            this.uxLicensingTermsColumn,
            this.uxExcludeColumn});
            this.uxOrderProductsTreeList.Name = "uxOrderProductsTreeList";
            this.uxOrderProductsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxOrderProductsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxOrderProductsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxOrderProductsTreeList.OptionsSelection.MultiSelect = true;
            this.uxOrderProductsTreeList.OptionsView.ShowHorzLines = false;
            this.uxOrderProductsTreeList.OptionsView.ShowVertLines = false;
            this.uxOrderProductsTreeList.ToolTipController = this.uxOrderProductsToolTipController;
            this.uxOrderProductsTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxOrderProductsTreeList_MouseDown);
            this.uxOrderProductsTreeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxOrderProductsTreeList_MouseUp);
            this.uxOrderProductsTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.uxOrderProductsTreeList_CustomNodeCellEdit);
            this.uxOrderProductsTreeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uxOrderProductsTreeList_MouseDoubleClick);
            this.uxOrderProductsTreeList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uxOrderProductsTreeList_PreviewKeyDown);
            // 
            // uxProductColumn
            // 
            resources.ApplyResources(this.uxProductColumn, "uxProductColumn");
            this.uxProductColumn.FieldName = "Product";
            this.uxProductColumn.Name = "uxProductColumn";
            this.uxProductColumn.OptionsColumn.AllowEdit = false;
            this.uxProductColumn.OptionsColumn.AllowFocus = false;
            this.uxProductColumn.OptionsColumn.AllowMove = false;
            this.uxProductColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductColumn.OptionsColumn.AllowSort = false;
            this.uxProductColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxLockTypeColumn
            // 
            resources.ApplyResources(this.uxLockTypeColumn, "uxLockTypeColumn");
            this.uxLockTypeColumn.FieldName = "Locking Type";
            this.uxLockTypeColumn.Name = "uxLockTypeColumn";
            this.uxLockTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxLockTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxLockTypeColumn.OptionsColumn.AllowMove = false;
            this.uxLockTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLockTypeColumn.OptionsColumn.AllowSort = false;
            this.uxLockTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxLicensingTermsColumn
            // 
            resources.ApplyResources(this.uxLicensingTermsColumn, "uxLicensingTermsColumn");
            this.uxLicensingTermsColumn.FieldName = "License";
            this.uxLicensingTermsColumn.Name = "uxLicensingTermsColumn";
            this.uxLicensingTermsColumn.OptionsColumn.AllowEdit = false;
            this.uxLicensingTermsColumn.OptionsColumn.AllowFocus = false;
            this.uxLicensingTermsColumn.OptionsColumn.AllowMove = false;
            this.uxLicensingTermsColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLicensingTermsColumn.OptionsColumn.AllowSort = false;
            this.uxLicensingTermsColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxExcludeColumn
            // 
            this.uxExcludeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.uxExcludeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxExcludeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.uxExcludeColumn, "uxExcludeColumn");
            this.uxExcludeColumn.FieldName = "Exclude";
            this.uxExcludeColumn.Name = "uxExcludeColumn";
            this.uxExcludeColumn.OptionsColumn.AllowMove = false;
            this.uxExcludeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // uxOrderProductsToolTipController
            // 
            this.uxOrderProductsToolTipController.Rounded = true;
            this.uxOrderProductsToolTipController.ShowBeak = true;
            this.uxOrderProductsToolTipController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.RightTop;
            this.uxOrderProductsToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.uxOrderProductsToolTipController_GetActiveObjectInfo);
            // 
            // PrilerenOrderProductsTreeListControl
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.uxOrderProductsTreeList);
            this.Controls.Add(this.uxOrderItemsButtonsPanel);
            this.Name = "PrilerenOrderProductsTreeListControl";
            resources.ApplyResources(this, "$this");
            this.uxOrderProductsToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderItemsButtonsPanel)).EndInit();
            this.uxOrderItemsButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFeatureFreeParamsButtonPanel)).EndInit();
            this.uxFeatureFreeParamsButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderProductsTreeList)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Data

		/// <summary>
		/// Called with the candidate features; the subscriber answers by setting
		/// IsMultipleEditAllowed on the args.
		/// </summary>
		public delegate void CheckMultipleEditingFeatureFreeParamsEvent(CheckMultipleEditingFeatureFreeParamsEventArgs e);

        /// <summary>
        /// Called with a flag telling whether any feature still has unedited free parameters.
        /// </summary>
        public delegate void ExcludeFeatureEvent(ExcludeFeatureEventArgs e);

		/// <summary>
		/// Carries the current spectator flag when the edit memory button is clicked.
		/// </summary>
		public delegate void SpectatorModeChangedEventHandler(object sender, SpectatorModeChangedyEventArgs e);

		private CheckMultipleEditingFeatureFreeParamsEvent _checkMultipleEditingFeatureFreeParamsEventHandler;

        private ExcludeFeatureEvent _excludeFeatureEventHandler;

		private EventHandler _editMemoryButtonClickEventHandler;

		private EventHandler _featureFreeParamsButtonClickEventHandler;
		
		/// <summary>
		/// When true, the exclude and locking type columns are hidden.
		/// </summary>
		private bool _isProvisinal;

		private EventHandler _productAddButtonClickEventHandler;

		private EventHandler _productRemoveButtonClickEventHandler;

		/// <summary>
		/// Created with the control so the constructor can give it icons and fonts before handing
		/// it to the tree list.
		/// </summary>
		private readonly Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListPainter _productOrderTreeListPainter = new Aladdin.HaspSrm.FactorySrm.Utilities.PrilerenProductOrderTreeListPainter();

		/// <summary>
		/// Read-only view flag; it disables editing buttons, the double-click shortcut and the
		/// exclude checkboxes, and is passed to the painter.
		/// </summary>
		private bool _spectatorModeActive = false;

		private SpectatorModeChangedEventHandler _spectatorModeChangedEvent;
		
		private DevExpress.XtraEditors.SimpleButton uxAddProductButton;
		
		private DevExpress.XtraEditors.SimpleButton uxEditMemoryButton;
		
		private DevExpress.XtraTreeList.Columns.TreeListColumn uxLicensingTermsColumn;
		
		private DevExpress.XtraTreeList.Columns.TreeListColumn uxLockTypeColumn;
		
		private DevExpress.XtraEditors.PanelControl uxOrderItemsButtonsPanel;
		
		private DevExpress.Utils.ToolTipController uxOrderProductsToolTipController;
		
		/// <summary>
		/// Every node holds a PrilerenProductOrderTreeListNodeTag in its Tag, and all methods above
		/// reach the order data only through these tags.
		/// </summary>
		private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxOrderProductsTreeList;
		
		private DevExpress.XtraTreeList.Columns.TreeListColumn uxProductColumn;
		
		private DevExpress.XtraEditors.SimpleButton uxRemoveProductButton;
        private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton uxFeatureFreeParamsButton;
		private DevExpress.XtraEditors.PanelControl uxFeatureFreeParamsButtonPanel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxExcludeColumn;
		#endregion


	}
}
