/*
 * Stores one licence term as a key and a string value. Neither can become null, because both start
 * empty and the constructor and setters ignore null.
 */
using System.Collections.Generic;

namespace Aladdin.HaspSrm.RenmeRel
{
    public class KeyValuePair
    {
        #region MEMBERS
        private string _key = string.Empty;
        private string _value = string.Empty;
        #endregion

        #region CONSTRUCTORS
        public KeyValuePair(string inKey, string inValue)        
        {
            if (inKey != null)
            {
                this._key = inKey;
            }
            if (inValue != null)
            {
                this._value = inValue;
            }
        }
        public KeyValuePair()
        {}
        #endregion

        #region PROPERTIES
        public string Key
        {
            get
            {
                return this._key;
            }
            set
            {
                if (value != null)
                {
                    this._key = value;
                }
            }
        }
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                if (value != null)
                {
                    this._value = value;
                }
            }
        }
        /// <summary>
        /// True only for the exact marker FREE_PARAM, the value written for free-parameter seats
        /// when add terms are built.
        /// </summary>
        public bool ValueIsFreeParam
        {
            get
            {
                bool result = false;
                if (this._value == "FREE_PARAM")
                {
                    result = true;
                }
                return result;
            }
        }
        #endregion

        /// <summary>
        /// Writes the Key=&gt;Value form used inside licence hash strings.
        /// </summary>
        public override string ToString()
        {
            return this.Key + "=>" + this.Value;
        }
    }
}
