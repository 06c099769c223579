/*
 * Provides event data that carries a node's tag object and a check-box value together.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    using System;

    public class CheckEditValueChangedEventArgs : EventArgs
    {
        private bool _checkValue;
        private object _nodeTag;

        /// <summary>
        /// The parameterless form gives a null tag and an unchecked value. Both can be set
        /// afterwards through the properties.
        /// </summary>
        public CheckEditValueChangedEventArgs()
        {
            this._nodeTag = null;
            this._checkValue = false;
        }

        public CheckEditValueChangedEventArgs(object inNodeTag, bool inCheckValue)
        {
            this._nodeTag = inNodeTag;
            this._checkValue = inCheckValue;
        }

        public bool CheckValue
        {
            get
            {
                return this._checkValue;
            }
            set
            {
                this._checkValue = value;
            }
        }

        public object NodeTag
        {
            get
            {
                return this._nodeTag;
            }
            set
            {
                this._nodeTag = value;
            }
        }
    }
}
