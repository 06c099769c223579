/*
 * Holds per-node data for a HASP key tree list: a key ID, an integer key type, an enabled flag and
 * an arbitrary parameter object. All four are set together by the constructor and can be changed
 * through the properties.
 */
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    class AksHaspKeyTreeListNodeTag
    {
        private bool _enabled;
        private object _itemParam;
        private string _keyID;
        private int _keyType;
        
        /// <summary>
        /// No checks are made, so null key IDs or params are stored exactly as given.
        /// </summary>
        public AksHaspKeyTreeListNodeTag(string inKeyID, int inKeyType, bool inEnabled, object inParam)
        {
            _itemParam = inParam;
            _keyID = inKeyID;
            _keyType = inKeyType;
            _enabled = inEnabled;
        }

        public object Param
        {
            get
            {
                return _itemParam;
            }
            set
            {
                _itemParam = value;
            }
        }

        public string KeyID
        {
            get
            {
                return _keyID;
            }
            set
            {
                _keyID = value;
            }
        }

        public int KeyType
        {
            get
            {
                return _keyType;
            }
            set
            {
                _keyType = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }
    }
}
