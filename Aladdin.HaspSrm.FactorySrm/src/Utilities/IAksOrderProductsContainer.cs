/*
 * Defines the contract for a view that shows order products with their features nested beneath
 * them and offers add, remove, edit-memory and free-parameter buttons. Products are added with
 * AddOrderProduct. Its object result has the type that AddFeatureToProduct expects as its owner,
 * so features can nest under a product. Calls to add products are meant to sit between
 * BeginAddOrderProducts and EndAddOrderProducts. Button and mode events report user actions back
 * to the caller, while the selection and index accessors return the ProductInfo and
 * FeatureItemInfo tags attached to rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Runtime.ConstrainedExecution;
using DevExpress.XtraTreeList.ViewInfo;
using System.Windows.Forms.VisualStyles;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public interface IAksOrderProductsContainer
    {
        event EventHandler ProductAddButtonClick;
        event EventHandler ProductRemoveButtonClick;
        event EventHandler EditMemoryButtonClick;
        event EventHandler FeatureFreeParamsButtonClick;
        /// <summary>
        /// These three events use delegate types nested in AksOrderProductsTreeListControl, so
        /// implementers depend on that control's definitions.
        /// </summary>
        event AksOrderProductsTreeListControl.SpectatorModeChangedEventHandler SpectatorModeChanged;
        event AksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParamsEvent CheckMultipleEditingFeatureFreeParams;
        event AksOrderProductsTreeListControl.ExcludeFeatureEvent ExcludeFeature;
        void ClearAllOrderProducts();
        void BeginAddOrderProducts();
        /// <summary>
        /// Returns the new product as an untyped object rather than a concrete node type, and
        /// callers keep it to add features under that product.
        /// </summary>
        object AddOrderProduct(
          string inName,
          string inScopeName,
          string inLicense,
          bool inIsProvisional,
          object inParam);
        /// <summary>
        /// The three booleans set the feature's free-parameter flags and its modified flag.
        /// </summary>
        object AddFeatureToProduct(
          object inOwner,
          string inName,
          string inLicense,
          bool inHasFreeParams,
          bool inHasFullFreeParams,
          bool inWasModified,
          object inParam);
        void EndAddOrderProducts();
        void RefreshOrderProductsList();
        void ActivateSpectatorMode(bool inActivate);
        void Update();
        List<ProductInfo> GetSelectedOrderProductTagList(bool isRoolLevel);
        List<FeatureItemInfo> GetSelectedOrderFeatureTagList();
        void EnableAddProductButton(bool inEnable);
        void EnableRemoveProductButton(bool inEnable);
        void ShowEditMemoryButton(bool inEnable);
        void ShowFeatureFreeParametersButton(bool inEnable);
        void EnableEditMemoryButton(bool inEnable);
        void EnableFeatureFreeParametersButton(bool inEnable);
        /// <summary>
        /// inNode is untyped, matching the object handles that the add methods return.
        /// </summary>
        void ModifyFeatureConflicts(object inNode, bool inConflicts);
        void ExpandFeatureNode(object inNodeHandle);
        /// <summary>
        /// The accessors from here on address products by position and features by product index
        /// plus feature index. Use GetOrderProductCount and GetProductFeatureCount to bound these
        /// indexes.
        /// </summary>
        void SelectOrderProductByIndex(int inIndex);
        ProductInfo GetOrderProductTagByIndex(int inIndex);
        int GetOrderProductCount();
        void SelectProductFeatureByIndex(int inProductIndex, int inFeatureIndex);
        FeatureItemInfo GetProductFeatureTagByIndex(int inProductIndex, int inFeatureIndex);
        int GetProductFeatureCount(int inProductIndex);
    }
}
