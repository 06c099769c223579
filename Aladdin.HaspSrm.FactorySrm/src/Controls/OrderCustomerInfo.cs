/*
 * Holds one customer's contact details for an order as plain read-write properties, with no
 * validation or change notification. The constructor sets every string to empty, the ID to zero
 * and Tag to null, so a new instance returns no null text until a caller assigns one.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class OrderCustomerInfo
    {
        private string _customerName;
        private int _customerID;
        private string _customerRef;
        private string _customerEmail;
        private string _customerAddress;
        private string _customerZipCode;
        private string _customerTelephone;
        private string _customerFax;
        /// <summary>
        /// Untyped slot for any caller object tied to this customer; nothing in the class reads it
        /// beyond the property.
        /// </summary>
        private object _tag;

        public string CustomerName { get { return _customerName; } set { _customerName = value; } }
        public int CustomerID { get { return _customerID; } set { _customerID = value; } }
        public string CustomerRef { get { return _customerRef; } set { _customerRef = value; } }
        public string CustomerEmail { get { return _customerEmail; } set { _customerEmail = value; } }
        public string CustomerAddress { get { return _customerAddress; } set { _customerAddress = value; } }
        public string CustomerZipCode { get { return _customerZipCode; } set { _customerZipCode = value; } }
        public string CustomerTelephone { get { return _customerTelephone; } set { _customerTelephone = value; } }
        public string CustomerFax { get { return _customerFax; } set { _customerFax = value; } }
        public object Tag { get { return _tag; } set { _tag = value; } }

        public OrderCustomerInfo()
        {
            _customerName = string.Empty;
            // Zero is the plain int default; nothing here treats it as meaning "no customer".
            _customerID = 0;
            _customerRef = string.Empty;
            _customerEmail = string.Empty;
            _customerAddress = string.Empty;
            _customerZipCode = string.Empty;
            _customerTelephone = string.Empty;
            _customerFax = string.Empty;
            _tag = null;
        }
    }
}
