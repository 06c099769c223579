/*
 * Holds the target of one status log link: either an order id, typed ORDER_ID, or a C2V string
 * with the type the caller passes. The field a link does not use keeps its default, so OrderId is
 * 0 or C2V is empty.
 */
namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    internal class PrilerenC2VStatusLogLinkData
    {
        
        public enum StatusLogLinkType { ORDER_ID , C2V , PENDING_C2V  } 
        
        private int  _orderId;
        private StatusLogLinkType _type;

        public int OrderId
        {
            get { return _orderId; }
        }

        private string _currentC2V = string.Empty;

        public string C2V
        {
            get { return _currentC2V; }
        }

        public StatusLogLinkType LinkType
        {
            get{return _type;}
        }

        public PrilerenC2VStatusLogLinkData(int inOrderId)
        {
            _orderId = inOrderId;

            _type = StatusLogLinkType.ORDER_ID;
        }

        /// <summary>
        /// LinkType is taken as given, so this constructor can also produce an ORDER_ID link with
        /// OrderId 0.
        /// </summary>
        public PrilerenC2VStatusLogLinkData(string inc2V , StatusLogLinkType inStatusLogLinkType)
        {
            _currentC2V = inc2V;

            _type = inStatusLogLinkType;
        }

    }
}
