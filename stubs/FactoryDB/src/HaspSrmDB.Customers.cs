// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// a vendor's customers (paged, searched and sorted list; read, add, edit with an edit lock, obsolete, restore).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        // The page of customers the last HaspLoadCustomers chose, handed out by HaspGetVendorCustomers.
        private int _loadedCustomersVendor;
        private List<int> _loadedCustomers;

        private static string CustomerLock(int inId)
        {
            return "Customer:" + inId;
        }

        /// <summary>Store attribute of a customer field as the client names it for sorting and searching.</summary>
        private static string CustomerField(string inName)
        {
            switch ((inName ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "externaldata":
                case "reference":
                    return "Reference";
                case "email":
                case "mail":
                    return "EMail";
                case "address": return "Address";
                case "zipcode": return "ZipCode";
                case "phone": return "Phone";
                case "fax": return "Fax";
                case "contact": return "Contact";
                case "id": return "ID";
                default: return "Name";
            }
        }

        private static void FillCustomer(ICustomer outCustomer, XElement inRow)
        {
            outCustomer.ID = Store.Int(inRow, "ID");
            outCustomer.VendorID = Store.Int(inRow, "VendorID");
            outCustomer.Name = Store.Str(inRow, "Name");
            outCustomer.Reference = Store.Str(inRow, "Reference");
            outCustomer.Address = Store.Str(inRow, "Address");
            outCustomer.ZipCode = Store.Str(inRow, "ZipCode");
            outCustomer.Phone = Store.Str(inRow, "Phone");
            outCustomer.Fax = Store.Str(inRow, "Fax");
            outCustomer.eMail = Store.Str(inRow, "EMail");
            outCustomer.Contact = Store.Str(inRow, "Contact");
            outCustomer.Status = Store.Enum(inRow, "Status", CustomerStatusType.CS_UNOBSOLETE);
        }

        private static ICustomer ToCustomer(XElement inRow)
        {
            Customer customer = new Customer();
            FillCustomer(customer, inRow);
            return customer;
        }

        private FdbReturnCode WriteCustomer(XElement inRow, ICustomer inCustomer)
        {
            if (string.IsNullOrEmpty(inCustomer.Name))
                return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
            if (NameTaken("Customers", inRow, inCustomer.Name))
                return FdbReturnCode.FDB_CUSTOMER_NAME_IS_NOT_UNIQUE;
            Store.Set(inRow, "Name", inCustomer.Name);
            Store.Set(inRow, "Reference", inCustomer.Reference);
            Store.Set(inRow, "Address", inCustomer.Address);
            Store.Set(inRow, "ZipCode", inCustomer.ZipCode);
            Store.Set(inRow, "Phone", inCustomer.Phone);
            Store.Set(inRow, "Fax", inCustomer.Fax);
            Store.Set(inRow, "EMail", inCustomer.eMail);
            Store.Set(inRow, "Contact", inCustomer.Contact);
            return FdbReturnCode.FDB_SUCCESS;
        }

        private bool MayEditCustomers()
        {
            return Has((int)UserPrivileges.UP_CAN_EDIT_CUSTOMERS);
        }

        /// <summary>
        /// Chooses a page of a vendor's customers: search (SearchString in the SearchFields), sort (OrderBy,
        /// IsDescending), page (StartRow or the page holding ContainId). Sets TotalRows, StartRow and CurrentPage.
        /// </summary>
        public FdbReturnCode HaspLoadCustomers(ref PagingData refPaging, int inVendorId, bool inHideObsolete)
        {
            PagingData paging = refPaging;
            FdbReturnCode rc = Call(() =>
            {
                if (_store.Row("Vendors", inVendorId) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                IEnumerable<XElement> rows = _store.Rows("Customers").Where(c => Store.Int(c, "VendorID") == inVendorId);
                if (inHideObsolete)
                    rows = rows.Where(c => Store.Enum(c, "Status", CustomerStatusType.CS_UNOBSOLETE) != CustomerStatusType.CS_OBSOLETE);
                if (!string.IsNullOrEmpty(paging.SearchString))
                {
                    string[] fields = SearchFields(paging, "Name").Select(CustomerField).ToArray();
                    rows = rows.Where(c => fields.Any(f => Store.Str(c, f).IndexOf(paging.SearchString, StringComparison.OrdinalIgnoreCase) >= 0));
                }
                string sortField = CustomerField(paging.OrderBy);
                Func<XElement, string> key = c => Store.Str(c, sortField);
                List<XElement> sorted = sortField == "ID"
                    ? (paging.IsDescending != 0 ? rows.OrderByDescending(c => Store.Int(c, "ID")) : rows.OrderBy(c => Store.Int(c, "ID"))).ToList()
                    : (paging.IsDescending != 0 ? rows.OrderByDescending(key, StringComparer.CurrentCultureIgnoreCase)
                                                : rows.OrderBy(key, StringComparer.CurrentCultureIgnoreCase)).ToList();

                _loadedCustomersVendor = inVendorId;
                _loadedCustomers = Page(sorted, ref paging).Select(c => Store.Int(c, "ID")).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            refPaging = paging;
            return rc;
        }

        /// <summary>The page chosen by the last HaspLoadCustomers for this vendor (all its customers if none was chosen).</summary>
        public FdbReturnCode HaspGetVendorCustomers(int inVendorId, out List<ICustomer> outCustomers)
        {
            List<ICustomer> customers = null;
            FdbReturnCode rc = Call(() =>
            {
                if (_store.Row("Vendors", inVendorId) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                if (_loadedCustomers != null && _loadedCustomersVendor == inVendorId)
                {
                    customers = _loadedCustomers.Select(id => _store.Row("Customers", id)).Where(c => c != null).Select(ToCustomer).ToList();
                    return FdbReturnCode.FDB_SUCCESS;
                }
                customers = _store.Rows("Customers").Where(c => Store.Int(c, "VendorID") == inVendorId).Select(ToCustomer).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outCustomers = customers ?? new List<ICustomer>();
            return rc;
        }

        /// <summary>Fills a customer object (made by HaspGetNewCustomer(id)) from the store.</summary>
        public FdbReturnCode HaspGetCustomerData(ref ICustomer refCustomer)
        {
            ICustomer customer = refCustomer;
            return Call(() =>
            {
                XElement row = customer == null ? null : _store.Row("Customers", customer.ID);
                if (row == null)
                    return FdbReturnCode.FDB_CUSTOMER_DOES_NOT_EXIST;
                FillCustomer(customer, row);
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        public ICustomer HaspGetNewCustomer()
        {
            return new Customer { Status = CustomerStatusType.CS_UNOBSOLETE };
        }

        public ICustomer HaspGetNewCustomer(int inCustomerId)
        {
            return new Customer { ID = inCustomerId, Status = CustomerStatusType.CS_UNOBSOLETE };
        }

        public FdbReturnCode HaspInsertCustomer(ref ICustomer refCustomer, ref IVendor refVendor)
        {
            ICustomer customer = refCustomer;
            IVendor vendor = refVendor;
            return Call(() =>
            {
                if (!MayEditCustomers())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (vendor == null || _store.Row("Vendors", vendor.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                if (customer == null)
                    return FdbReturnCode.FDB_INVALID_INPUT;
                XElement row = new XElement("Customer");
                Store.Set(row, "ID", _store.NextId("Customers"));
                Store.Set(row, "VendorID", vendor.VendorID);
                Store.Set(row, "Status", CustomerStatusType.CS_UNOBSOLETE);
                FdbReturnCode rc = WriteCustomer(row, customer);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                _store.Table("Customers").Add(row);
                FillCustomer(customer, row);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HaspBeginUpdateCustomer(ref ICustomer refCustomer)
        {
            ICustomer customer = refCustomer;
            return Call(() =>
            {
                if (customer == null || _store.Row("Customers", customer.ID) == null)
                    return FdbReturnCode.FDB_CUSTOMER_DOES_NOT_EXIST;
                return Lock(CustomerLock(customer.ID), FdbReturnCode.FDB_CUSTOMER_LOCKED_IN_EDIT);
            });
        }

        /// <summary>Saves a customer and releases its edit lock.</summary>
        public FdbReturnCode HaspUpdateCustomer(ref ICustomer refCustomer)
        {
            ICustomer customer = refCustomer;
            return Call(() =>
            {
                if (!MayEditCustomers())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = customer == null ? null : _store.Row("Customers", customer.ID);
                if (row == null)
                    return FdbReturnCode.FDB_CUSTOMER_DOES_NOT_EXIST;
                if (LockedByOther(CustomerLock(customer.ID)))
                    return FdbReturnCode.FDB_CUSTOMER_LOCKED_IN_EDIT;
                FdbReturnCode rc = WriteCustomer(row, customer);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                Unlock(CustomerLock(customer.ID));
                FillCustomer(customer, row);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Releases a customer's edit lock and brings the object back to what is stored.</summary>
        public FdbReturnCode HaspEndUpdateCustomer(ref ICustomer refCustomer)
        {
            ICustomer customer = refCustomer;
            return Call(() =>
            {
                XElement row = customer == null ? null : _store.Row("Customers", customer.ID);
                if (row == null)
                    return FdbReturnCode.FDB_CUSTOMER_DOES_NOT_EXIST;
                FdbReturnCode rc = EndEdit(CustomerLock(customer.ID), FdbReturnCode.FDB_CUSTOMER_NOT_IN_EDIT_MODE);
                if (rc == FdbReturnCode.FDB_SUCCESS)
                    FillCustomer(customer, row);
                return rc;
            });
        }

        public FdbReturnCode HaspObsoleteCustomer(ref ICustomer refCustomer)
        {
            return SetCustomerStatus(refCustomer, CustomerStatusType.CS_OBSOLETE);
        }

        public FdbReturnCode HaspUnobsoleteCustomer(ref ICustomer refCustomer)
        {
            return SetCustomerStatus(refCustomer, CustomerStatusType.CS_UNOBSOLETE);
        }

        private FdbReturnCode SetCustomerStatus(ICustomer inCustomer, CustomerStatusType inStatus)
        {
            return Call(() =>
            {
                if (!MayEditCustomers())
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = inCustomer == null ? null : _store.Row("Customers", inCustomer.ID);
                if (row == null)
                    return FdbReturnCode.FDB_CUSTOMER_DOES_NOT_EXIST;
                if (LockedByOther(CustomerLock(inCustomer.ID)))
                    return FdbReturnCode.FDB_CUSTOMER_LOCKED_IN_EDIT;
                Store.Set(row, "Status", inStatus);
                FillCustomer(inCustomer, row);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }
    }
}
