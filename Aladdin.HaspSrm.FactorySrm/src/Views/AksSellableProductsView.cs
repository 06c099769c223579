/*
 * Shows a flat list of products in a DevExpress tree list and forwards focus and double-click
 * events to subscribers, with this view as the sender. Callers fill the list by wrapping
 * AddProduct calls between BeginAddProducts and EndAddProducts. Each row gets display text in its
 * cells and a ProductItemInfo tag that carries the caller's object, which the tag getters hand
 * back. AddProduct copies the current tooltip property values into the cells, so those properties
 * need to be set before rows are added. The constructor hands the attribute icons to a paint
 * helper that becomes the tree list's default painter.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;

using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
	public partial class AksSellableProductsView : AksActionBarViewBase
	{
		#region Overrided methods
		public AksSellableProductsView()
		{
			// Must run first, because it creates the tree list, columns and image lists that the
			// following lines use.
			InitializeComponent();

			uxActionBar.ActionsImageList = uxActionsImageList;
			// All icons go onto the one paint helper instance that is installed as the tree list's
			// default paint helper below.
			_sellableProductsViewTreeListPainter.ProductTestIcon =
				PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.Test1);
			
			_sellableProductsViewTreeListPainter.ProductInitialIcon =
				PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.InitialOrderIcon);
			
			_sellableProductsViewTreeListPainter.ProductCancellingIcon =
				PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.Cancelling);
			
			_sellableProductsViewTreeListPainter.ProductModificationIcon =
				PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.Modification);
			
			_sellableProductsViewTreeListPainter.CheckMarkIcon =
				PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.CheckMarkGreen);
			
			_sellableProductsViewTreeListPainter.BaseIcon =
				PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.BaseProduct);

			uxProductsTreeList.Painter.DefaultPaintHelper = _sellableProductsViewTreeListPainter;
			// Starts the test column header empty; setting ProductTestTooltipText later replaces
			// it with that text.
			uxTestColumn.Caption = String.Empty;
		}

		public string ProductInitialTooltipText
		{
			get { return _productInitialTooltipText; }
			set { _productInitialTooltipText = value; }
		}

		public string ProductTypeTooltipText
		{
			get { return _productTypeTooltipText; }
			set { _productTypeTooltipText = value; }
		}

		public string ProductModificationTooltipText
		{
			get { return _productModificationTooltipText; }
			set { _productModificationTooltipText = value; }
		}

		public string ProductBaseTooltipText
		{
			get { return _productBaseTooltipText; }
			set { _productBaseTooltipText = value; }
		}
		
		public string ProductCancellingTooltipText
		{
			get { return _productCancellingTooltipText; }
			set { _productCancellingTooltipText = value; }
		}
		
		/// <summary>
		/// Unlike the other tooltip properties, setting this one also renames the test column
		/// header.
		/// </summary>
		public string ProductTestTooltipText
		{
			get { return _productTestTooltipText; }
			set 
			{ 
				_productTestTooltipText = value;
				uxTestColumn.Caption = value;
			}
		}

		/// <summary>
		/// Handlers are kept in the designer field and invoked by the tree list's left double-click
		/// handler.
		/// </summary>
		public event EventHandler ListItemDblClick
		{
			add { _listItemDblClick += value; }
			remove { _listItemDblClick -= value; }
		}

		public event EventHandler ProductListItemAfterFocus
		{
			add { _productListItemAfterFocusEvent += value; }
			remove { _productListItemAfterFocusEvent -= value; }
		}

		/// <summary>
		/// The container holds both image lists and the tooltip controller, so disposing it
		/// releases them before the base class cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != components)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Call before a batch of AddProduct calls and pair it with EndAddProducts, so the tree
		/// list holds off updating until the batch is done.
		/// </summary>
		public void BeginAddProducts()
		{
			uxProductsTreeList.BeginUnboundLoad();
		}

		public void EndAddProducts()
		{
			uxProductsTreeList.EndUnboundLoad();
		}

		/// <summary>
		/// Drops every node along with its ProductItemInfo tag.
		/// </summary>
		public void ClearAllProducts()
		{
			uxProductsTreeList.Nodes.Clear();
		}

		public void AddProduct(
			string inName,
			string inScopeName,
			string inRef,
			string inState,
			bool inTest,
			string inDescription,
			bool inIsProvisional,
			bool inIsCancelation,
			bool inIsModification,
			bool inIsBase,
			string inLockType,
			object inParam)
		{
			// A null parent appends a root-level node, so the list stays flat.
			TreeListNode itemNode = uxProductsTreeList.AppendNode(null, -1);

			// Each flag picks either the stored tooltip text or an empty string, so changing a
			// tooltip property later does not alter rows already added.
			string tooltipInitial = inIsProvisional ? _productInitialTooltipText : String.Empty;
			string tooltipCancelling = inIsCancelation ? _productCancellingTooltipText : String.Empty;
			string tooltipModification = inIsModification ? _productModificationTooltipText : String.Empty;
			string tooltipTest = inTest ? _productTestTooltipText : String.Empty;
			string tooltipBase = inIsBase ? _productBaseTooltipText : String.Empty;

			// For example, scope "Retail" and name "Pro" with the modification flag set display
			// "Retail [Pro]"; base or plain products display just "Pro".
			string tooltipAccessor = inName;
			if (inIsCancelation || inIsModification || inIsProvisional)
			{
				tooltipAccessor = String.Format("{0} [{1}]", inScopeName, inName);
			}

			itemNode.SetValue(uxProductNameColumn, tooltipAccessor);
			itemNode.SetValue(uxProductRefColumn, inRef);
			
			// Only one type text is written even when several flags are set, in the order
			// provisional, cancellation, modification, base. For example, provisional and base
			// both true gives the initial tooltip text.
			if (inIsProvisional)
			{
				itemNode.SetValue(uxProductTypeColumn, tooltipInitial);
			}
			else if (inIsCancelation)
			{
				itemNode.SetValue(uxProductTypeColumn, tooltipCancelling);
			}
			else if (inIsModification)
			{
				itemNode.SetValue(uxProductTypeColumn, tooltipModification);
			}		
			else if (inIsBase)
			{
				itemNode.SetValue(uxProductTypeColumn, tooltipBase);
			}
			else
			{
				itemNode.SetValue(uxProductTypeColumn, String.Empty);
			}

			itemNode.SetValue(uxStateolumn, inState);
			itemNode.SetValue(uxDescriptionColumn, inDescription);
			itemNode.SetValue(uxTestColumn, tooltipTest);
			itemNode.SetValue(uxLockType, inLockType);
			// The tag keeps the raw name rather than the scoped display text, stores inRef as
			// ExternalData, and does not keep state or lock type.
			itemNode.Tag = new ProductItemInfo(
				inParam, 
				inName, 
				inDescription, 
				inRef, 
				inIsProvisional, 
				inTest, 
				inIsCancelation, 
				inIsModification,
				inIsBase,
				inScopeName);

			// Marks the new node as selected; GetSelectedProductTag reads the first entry of the
			// selection.
			itemNode.Selected = true;
		}

		/// <summary>
		/// Returns the caller's object for the first selected node. It returns null when nothing is
		/// selected, the node has no tag, or the tag is not a ProductItemInfo.
		/// </summary>
		public object GetSelectedProductTag()
		{
			object selectedTag = null;

			DevExpress.XtraTreeList.TreeListMultiSelection selectedProducts = uxProductsTreeList.Selection;
			if (null != selectedProducts && selectedProducts.Count > 0 && null != selectedProducts[0])
			{
				object tag = selectedProducts[0].Tag;
				if (null != tag)
				{
					ProductItemInfo retrievedObject = tag as ProductItemInfo;
					if (null != retrievedObject)
					{
						selectedTag = retrievedObject.ItemTag;
					}
				}
			}

			return selectedTag;
		}

		/// <summary>
		/// The result is the node's position in the root Nodes collection, or -1 when the selection
		/// is empty.
		/// </summary>
		public int GetSelectedProductIndex()
		{
			int selectedItemIndex = -1;

			DevExpress.XtraTreeList.TreeListMultiSelection selectedProducts = uxProductsTreeList.Selection;
			if (null != selectedProducts && selectedProducts.Count > 0)
			{
				selectedItemIndex = uxProductsTreeList.Nodes.IndexOf(selectedProducts[0]);
			}

			return selectedItemIndex;
		}

		/// <summary>
		/// An index past the end is clamped to the last node; for example, 5 with 3 nodes focuses
		/// node 2. A negative index or an empty list leaves focus unchanged.
		/// </summary>
		public void SetSelectedItemByIndex(int inItemIndex)
		{
			if (inItemIndex >= uxProductsTreeList.Nodes.Count)
				inItemIndex = uxProductsTreeList.Nodes.Count - 1;

			if (inItemIndex >= 0 && uxProductsTreeList.Nodes.Count > 0)
			{
				TreeListNode nodeItem = uxProductsTreeList.Nodes[inItemIndex];
				uxProductsTreeList.SetFocusedNode(nodeItem);
			}
		}

		public int GetProductsCount()
		{
			return uxProductsTreeList.Nodes.Count;
		}

		/// <summary>
		/// Looks the node up by visible index and returns null when there is no node there or the
		/// tag is not a ProductItemInfo.
		/// </summary>
		public object GetProductTagByIndex(int inIndex)
		{
			object tag = null;

			TreeListNode node = uxProductsTreeList.GetNodeByVisibleIndex(inIndex);
			if (null != node)
			{
				object nodeTag = node.Tag;
				if (null != nodeTag)
				{
					ProductItemInfo info = nodeTag as ProductItemInfo;
					if (null != info)
					{
						tag = info.ItemTag;
					}
				}
			}

			return tag;
		}

		/// <summary>
		/// Forwards the original NodeEventArgs unchanged.
		/// </summary>
		private void uxProductsTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			if (_productListItemAfterFocusEvent != null)
			{
				_productListItemAfterFocusEvent(this, e);
			}
		}

		/// <summary>
		/// Gives the base class access to the product tree list.
		/// </summary>
		protected override DevExpress.XtraTreeList.TreeList GetItemsList()
		{
			return uxProductsTreeList;
		}

		private void uxProductsTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
		{
			if (_listItemDblClick != null)
			{
				_listItemDblClick(this, e);
			}
		}

		#endregion

		#region ProductItemInfo class
		/// <summary>
		/// Per-row record stored in each node's Tag. Name, description and ExternalData are fixed
		/// at construction, while the flags, scope and ItemTag can be changed later.
		/// </summary>
		public class ProductItemInfo
		{
			private readonly string	_description;			
			private readonly string	_externalData;
			private readonly string _name;
			private object _itemParam;
			private bool _initialProduct;
			private bool _testProduct;
			private bool _cancellingProduct;
			private bool _modificationProduct;
			private string _scopeName;
			private bool _baseProduct;

			/// <summary>
			/// Gives empty strings, false flags and a null ItemTag.
			/// </summary>
			public ProductItemInfo()
			{
				_itemParam = null;
				_initialProduct = false;
				_testProduct = false;
				_cancellingProduct = false;
				_scopeName = String.Empty;
				_modificationProduct = false;
				_baseProduct = false;
				_name = String.Empty;
				_description = String.Empty;
				_externalData = String.Empty;
			}

			public ProductItemInfo(
				object inItemTag,
				string inName,
				string inDescription,
				string inExternalData,
				bool inInitialProduct,
				bool inTestProduct,
				bool inCancellingProduct,
				bool inModificationProduct,
				bool inBaseProduct,
				string inScopeName
				)
			{
				_name = inName;
				_description = inDescription;
				_externalData = inExternalData;
				_itemParam = inItemTag;
				_initialProduct = inInitialProduct;
				_testProduct = inTestProduct;
				_cancellingProduct = inCancellingProduct;
				_scopeName = inScopeName;
				_modificationProduct = inModificationProduct;
				_baseProduct = inBaseProduct;
			}
			
			public object ItemTag
			{
				get { return _itemParam; }
				set { _itemParam = value; }
			}

			public bool InitialProduct
			{
				get { return _initialProduct; }
				set { _initialProduct = value; }
			}

			public bool TestProduct
			{
				get { return _testProduct; }
				set { _testProduct = value; }
			}

			public bool CancellingProduct
			{
				get { return _cancellingProduct; }
				set { _cancellingProduct = value; }
			}

			public bool ModificationProduct
			{
				get { return _modificationProduct; }
				set { _modificationProduct = value; }
			}

			public bool BaseProduct
			{
				get { return _baseProduct; }
				set { _baseProduct = value; }
			}

			public string Scope
			{
				get { return _scopeName; }
				set { _scopeName = value; }
			}

			public string Name
			{
				get { return _name; }
			}

			public string Description
			{
				get { return _description; }
			}

			public string ExternalData
			{
				get { return _externalData; }
			}
		}
		#endregion
	}
}
