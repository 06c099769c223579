/*
 * Holds one key's formatting details as a plain mutable record: the key's ID, a numeric key type,
 * whether it has been formatted, the outcome, and an untyped extra parameter. Every value is set
 * in the constructor and can be overwritten through its property, and nothing is checked or
 * derived.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// A simple class used to store the nod's information. 
    /// </summary>
    class PrilerenFormatTreeListNodeTag
    {
        /// <summary>
        /// Caller-supplied payload of any type, stored and returned through Param exactly as given.
        /// </summary>
        object _itemParam;
        string _keyID;
        int _keyType;
        bool _isFormated;
        bool _formatStatus;

        /// <summary>
        /// Each argument is copied straight into its field without validation, so a null ID or
        /// param is stored as is.
        /// </summary>
        public PrilerenFormatTreeListNodeTag(string inKeyID, int inKeyType, bool inIsFormated, bool inFormatStatus, object inParam) {
            this._itemParam = inParam;
            this._keyID = inKeyID;
            this._keyType = inKeyType;
            this._isFormated = inIsFormated;
            this._formatStatus = inFormatStatus;
        }

        public object Param {
            get { return this._itemParam; }
            set { this._itemParam = value; }
        }

        public string KeyID {
            get { return this._keyID; }
            set { this._keyID = value; }
        }

        public int KeyType {
            get { return this._keyType; }
            set {this._keyType = value;}
        }

        public bool IsFormated {
            get { return this._isFormated; }
            set { this._isFormated = value; }
        }
        /// <summary>
        /// Depending on the IsFormated property, 
        /// true means that the format procedure succeeded, false that procedure failed
        /// </summary>
        public bool FormatStatus {
            // The code does not tie this to IsFormated, so either one can be changed without the
            // other.
            get { return this._formatStatus; }
            set { this._formatStatus = value; }
        }
    }
}
