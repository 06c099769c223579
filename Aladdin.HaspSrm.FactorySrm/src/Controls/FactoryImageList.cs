/*
 * Holds per-item state for a feature list, and event arguments that carry a list of those items
 * together with a yes/no answer on whether they may be edited together. The answer starts false
 * and changes only through the three-argument constructor or the property setter.
 */
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    #region class - FeatureListItemInfo
    /// <summary>
    /// Every property reads and writes its own backing field with no checks, so a new item has all
    /// flags false and ItemParam null.
    /// </summary>
    public class FeatureListItemInfo
    {
        public bool ItemEnabled
        {
            get { return _itemEnabled; }
            set { _itemEnabled = value; }
        }

        public bool ItemSelected
        {
            get { return _itemSelected; }
            set { _itemSelected = value; }
        }

        /// <summary>
        /// Typed as object, so any value, null included, is accepted, and readers must cast it back
        /// to what they expect.
        /// </summary>
        public object ItemParam
        {
            get { return _itemParam; }
            set { _itemParam = value; }
        }

        public bool FeatureInUse
        {
            get { return _featureInUse; }
            set { _featureInUse = value; }
        }

        public bool IsExcludable
        {
            get { return _isExcludable; }
            set { _isExcludable = value; }
        }

        private bool _itemEnabled;
        private bool _itemSelected;
        private object _itemParam;
        private bool _featureInUse;
        private bool _isExcludable;
    }
    #endregion

    #region class - CheckMultipleEditingEventArgs
    public class CheckMultipleEditingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Assignment stores the list reference, not a copy, so later changes to the list are
        /// visible through these arguments.
        /// </summary>
        public System.Collections.Generic.List<FeatureListItemInfo> FeatureListItemInfoList
        {
            get { return _featureListItemInfoList; }
            set { _featureListItemInfoList = value; }
        }

        public bool IsMultipleEditAllowed
        {
            get { return _isMultipleEditAllowed; }
            set { _isMultipleEditAllowed = value; }
        }

        /// <summary>
        /// Leaves the list null, so code reading FeatureListItemInfoList must allow for that.
        /// </summary>
        public CheckMultipleEditingEventArgs()
        {
            _featureListItemInfoList = null;
            _isMultipleEditAllowed = false;
        }

        public CheckMultipleEditingEventArgs(System.Collections.Generic.List<FeatureListItemInfo> featureListItemInfoList)
        {
            _featureListItemInfoList = featureListItemInfoList;
            _isMultipleEditAllowed = false;
        }

        /// <summary>
        /// The only constructor that can start the answer as true.
        /// </summary>
        public CheckMultipleEditingEventArgs(System.Collections.Generic.List<FeatureListItemInfo> featureListItemInfoList, bool isMultipleEditAllowed)
        {
            _featureListItemInfoList = featureListItemInfoList;
            _isMultipleEditAllowed = isMultipleEditAllowed;
        }

        private System.Collections.Generic.List<FeatureListItemInfo> _featureListItemInfoList;
        private bool _isMultipleEditAllowed;
    }
    #endregion
}
