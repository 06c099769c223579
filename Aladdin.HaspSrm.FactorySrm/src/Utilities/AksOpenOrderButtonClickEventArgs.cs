/*
 * Event data holding a vendor and an order; the parameterless constructor leaves both null, and
 * the read-write properties can replace either later, so handlers should expect null values.
 */
using System;

using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class AksOpenOrderButtonClickEventArgs : EventArgs
    {
        IVendor   _iVendor;
        IOrder    _iOrder;

        public AksOpenOrderButtonClickEventArgs()
        {
            _iVendor   = null;
            _iOrder    = null;
        }

        public AksOpenOrderButtonClickEventArgs(IVendor inVendor, IOrder inOrder)
        {
            _iVendor   = inVendor;
            _iOrder    = inOrder;
        }

        public IVendor Vendor
        {
            get { return _iVendor; }
            set { _iVendor = value; }
        }

        public IOrder Order
        {
            get { return _iOrder; }
            set { _iOrder = value; }
        }
    }
}
