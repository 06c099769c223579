/*
 * Carries the data for one node of an order-taking tree list: an integer order type, an arbitrary
 * parameter object, and a customer name and reference.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class AksOrderTakingViewTreeListNodeTag
    {
        public AksOrderTakingViewTreeListNodeTag(int inOrderType, string customerName, string reference, object inParam)
        {
            _orderType = inOrderType;
            _itemParam = inParam;

            _customerName = customerName;
            _reference = reference;
        }

        #region Properties
        public int OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }

        public object Param
        {
            get { return _itemParam; }
            set { _itemParam = value; }
        }

        public string CustomerName
        {
            get { return _customerName; }
        }

        public string Reference
        {
            get { return _reference; }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Name and reference are fixed at construction, while OrderType and Param can be
        /// reassigned through their setters.
        /// </summary>
        private readonly string _customerName;
        private readonly string _reference;

        private object _itemParam;

        private int _orderType;
        #endregion
    }
}
