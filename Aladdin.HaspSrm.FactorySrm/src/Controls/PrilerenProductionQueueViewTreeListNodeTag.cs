/*
 * A plain data holder attached to a production queue tree node. The order type and parameter can
 * be replaced later, while the customer name and reference are fixed when it is constructed.
 */
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class PrilerenProductionQueueViewTreeListNodeTag
    {
        #region Fields

        private int _orderType;
        /// <summary>
        /// Untyped payload, so readers must cast it to whatever type the creator stored.
        /// </summary>
        private object _itemParam;
        /// <summary>
        /// Readonly: CustomerName and Reference have getters only, so these keep their constructor
        /// values.
        /// </summary>
        private readonly string _customerName;
        private readonly string _reference;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PrilerenProductionQueueViewTreeListNodeTag(int inOrderType, string customerName, string reference, object inParam)
        {
            _orderType = inOrderType;
            _itemParam = inParam;
            _customerName = customerName;
            _reference = reference;
        }

        #endregion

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
    }

    
}
