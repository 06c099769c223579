/*
 * Holds one product's scope ID, name, reference, description and an arbitrary tag object as plain
 * get/set properties. AksBaseProductSearchControl.AddBaseProduct stores an instance as a tree
 * node's Tag, and GetSelectedBaseProductTag casts the first selected node's Tag back to this type.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class BaseProductInfo
    {
        /// <summary>
        /// A parameterless instance starts with scope ID -1 and empty strings, so its text fields
        /// are not null until a setter assigns null.
        /// </summary>
        private int _productScopeID = -1;
        private string _productName = string.Empty;
        private string _productReference = string.Empty;
        private string _productDescription = string.Empty;
        private object _tagObject = null;

        public int ProductScopeID
        {
            get { return _productScopeID; }
            set { _productScopeID = value; }
        }

        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        public string ProductReference
        {
            get { return _productReference; }
            set { _productReference = value; }
        }

        public string ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }

        public object TagObject
        {
            get { return _tagObject; }
            set { _tagObject = value; }
        }

        public BaseProductInfo()
        {
        }

        /// <summary>
        /// Arguments are stored as given with no checks, so passing null replaces the empty-string
        /// defaults.
        /// </summary>
        public BaseProductInfo( int inProductScopeID,
                                string inProductName,
                                string inProductReference,
                                string inProductDescription,
                                object inTagObject)
        {
            _productScopeID = inProductScopeID;
            _productName = inProductName;
            _productReference = inProductReference;
            _productDescription = inProductDescription;
            _tagObject = inTagObject;
        }
    }
}
