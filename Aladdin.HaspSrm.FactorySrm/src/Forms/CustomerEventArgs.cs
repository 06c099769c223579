/*
 * Cancelable event data for a customer search, since it derives from CancelEventArgs; it carries
 * the search text, the field searched, a page number and the selected customer.
 */
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class CustomerEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Page starts at 1, not 0, and as a uint can never be negative.
        /// </summary>
        private uint _page = 1;
        /// <summary>
        /// Both search strings start empty rather than null.
        /// </summary>
        private string _searchField = string.Empty;
        private string _searchString = string.Empty;
        private OrderCustomerInfo _selectedCustomer;

        public string SearchString
        {
            get { return _searchString; }
            set { _searchString = value; }
        }

        public string SearchField
        {
            get { return _searchField; }
            set { _searchField = value; }
        }

        public uint Page
        {
            get { return _page; }
            set { _page = value; }
        }

        public OrderCustomerInfo SelectedCustomer
        {
            get { return _selectedCustomer; }
            set { _selectedCustomer = value; }
        }
    }
}
