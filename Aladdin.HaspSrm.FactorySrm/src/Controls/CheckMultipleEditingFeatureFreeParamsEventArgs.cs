/*
 * Carries a list of selected features and a flag saying whether they may be edited together. Both
 * are settable, so a handler can fill in or overwrite either one, and the raiser reads them back
 * afterwards.
 */
using System.Collections.Generic;

using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class CheckMultipleEditingFeatureFreeParamsEventArgs : System.EventArgs
    {
        private List<FeatureItemInfo> _featureItemInfoList;
        private bool _isMultipleEditAllowed;

        public CheckMultipleEditingFeatureFreeParamsEventArgs()
        {
            // The list stays null here, so readers must check for null before use.
            _featureItemInfoList = null;
            _isMultipleEditAllowed = false;
        }

        public CheckMultipleEditingFeatureFreeParamsEventArgs(List<FeatureItemInfo> featureItemInfoList)
        {
            // The list reference is stored, not copied, so changes made by either side are seen by
            // both.
            _featureItemInfoList = featureItemInfoList;
            // Editing stays disallowed until a handler sets it.
            _isMultipleEditAllowed = false;

        }

        public CheckMultipleEditingFeatureFreeParamsEventArgs(List<FeatureItemInfo> featureItemInfoList,
                                                                bool isMultipleEditAllowed)
        {
            _featureItemInfoList = featureItemInfoList;
            _isMultipleEditAllowed = isMultipleEditAllowed;

        }

        public List<FeatureItemInfo> FeatureItemInfoList
        {
            get { return _featureItemInfoList; }
            set { _featureItemInfoList = value; }
        }

        public bool IsMultipleEditAllowed
        {
            get { return _isMultipleEditAllowed; }
            set { _isMultipleEditAllowed = value; }
        }
    }
}
