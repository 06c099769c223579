// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// distribution channels (list, read, add, edit with their products, obsolete, restore).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        /// <summary>Obsolete as stored; otherwise in use once it has products or users, else active.</summary>
        private StatusType ChannelStatus(XElement inRow)
        {
            if (Store.Enum(inRow, "Status", StatusType.StatusActive) == StatusType.StatusObsolete)
                return StatusType.StatusObsolete;
            return Store.Ids(inRow, "Products").Count > 0 || ChannelUsers(inRow) > 0 ? StatusType.StatusInUse : StatusType.StatusActive;
        }

        private int ChannelUsers(XElement inRow)
        {
            int id = Store.Int(inRow, "ID");
            return _store.Rows("Users").Count(u => Store.Enum(u, "Type", UserType.System) == UserType.DistributionChannel
                                                  && Store.Int(u, "Channel") == id);
        }

        /// <summary>A product of a channel as the channel lists it.</summary>
        private Product ChannelProduct(XElement inRow)
        {
            return new Product
            {
                ID = Store.Int(inRow, "ID"),
                VendorID = Store.Int(inRow, "VendorID"),
                Name = Store.Str(inRow, "Name"),
                Description = Store.Str(inRow, "Description"),
                ExternalData = Store.Str(inRow, "ExternalData"),
                Type = Store.Enum(inRow, "Type", ProductType.BaseProduct),
                Status = Store.Enum(inRow, "Status", StatusType.New)
            };
        }

        private DistributionChanel ToChannel(XElement inRow, bool inWithProducts)
        {
            List<int> products = Store.Ids(inRow, "Products");
            DistributionChanel channel = new DistributionChanel
            {
                ID = Store.Int(inRow, "ID"),
                VendorID = Store.Int(inRow, "VendorID"),
                Name = Store.Str(inRow, "Name"),
                Description = Store.Str(inRow, "Description"),
                AddNewProducts = Store.Bool(inRow, "AddNewProducts"),
                Status = ChannelStatus(inRow),
                AssociatedProductsNumber = products.Count,
                AssociatedUsersNumber = ChannelUsers(inRow)
            };
            if (inWithProducts)
            {
                channel.ChannelProducts = products.Select(id => _store.Row("Products", id)).Where(p => p != null)
                    .Select(p => (IProduct)ChannelProduct(p)).ToList();
            }
            return channel;
        }

        public FdbReturnCode HaspGetDistributionChanels(List<IVendor> inVendors, bool inWithProducts, out List<IDistributionChanel> outChannels)
        {
            return HaspGetDistributionChanels(inVendors, inWithProducts, out outChannels, null);
        }

        /// <summary>The channels of the given vendors whose status is in inStatuses (all when it is empty or holds StatusAny).</summary>
        public FdbReturnCode HaspGetDistributionChanels(List<IVendor> inVendors, bool inWithProducts, out List<IDistributionChanel> outChannels,
                                                        List<StatusType> inStatuses)
        {
            List<IDistributionChanel> channels = null;
            FdbReturnCode rc = Call(() =>
            {
                List<int> vendorIds = (inVendors ?? new List<IVendor>()).Where(v => v != null).Select(v => v.VendorID).ToList();
                bool all = inStatuses == null || inStatuses.Count == 0 || inStatuses.Contains(StatusType.StatusAny);
                channels = _store.Rows("Channels")
                    .Where(c => vendorIds.Contains(Store.Int(c, "VendorID")))
                    .Where(c => all || inStatuses.Contains(ChannelStatus(c)))
                    .Select(c => (IDistributionChanel)ToChannel(c, inWithProducts)).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outChannels = channels;
            return rc;
        }

        public FdbReturnCode HaspGetDistributionChannelData(int inChannelId, bool inWithProducts, out IDistributionChanel outChannel)
        {
            IDistributionChanel channel = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement row = _store.Row("Channels", inChannelId);
                if (row == null)
                    return FdbReturnCode.FDB_DISTRIBUTION_POINT_NOT_DEFINED;
                channel = ToChannel(row, inWithProducts);
                return FdbReturnCode.FDB_SUCCESS;
            });
            outChannel = channel;
            return rc;
        }

        public FdbReturnCode HaspInsertDistributionChannel(DistributionChanel inChannel)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (inChannel == null || _store.Row("Vendors", inChannel.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                XElement row = new XElement("Channel");
                Store.Set(row, "ID", _store.NextId("Channels"));
                Store.Set(row, "VendorID", inChannel.VendorID);
                Store.Set(row, "Status", StatusType.StatusActive);
                FdbReturnCode rc = WriteChannel(row, inChannel);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                _store.Table("Channels").Add(row);
                inChannel.ID = Store.Int(row, "ID");
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HaspUpdateDistributionChannel(DistributionChanel inChannel)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = inChannel == null ? null : _store.Row("Channels", inChannel.ID);
                if (row == null)
                    return FdbReturnCode.FDB_DISTRIBUTION_POINT_NOT_DEFINED;
                if (ChannelStatus(row) == StatusType.StatusObsolete)
                    return FdbReturnCode.FDB_SERVER_DC_OBSOLETE;
                return WriteChannel(row, inChannel);
            }, true);
        }

        /// <summary>Writes name, description and the add-new-products flag, and applies the product actions.</summary>
        private FdbReturnCode WriteChannel(XElement inRow, DistributionChanel inChannel)
        {
            if (string.IsNullOrEmpty(inChannel.Name))
                return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
            if (NameTaken("Channels", inRow, inChannel.Name))
                return FdbReturnCode.FDB_SERVER_DC_NAME_ALREADY_DEFINED;
            int vendorId = Store.Int(inRow, "VendorID");

            List<int> products = Store.Ids(inRow, "Products");
            foreach (ActionObject action in inChannel.ProductsAction ?? new List<ActionObject>())
            {
                XElement product = action.Product == null ? null : _store.Row("Products", action.Product.ID);
                if (product == null || Store.Int(product, "VendorID") != vendorId)
                    return FdbReturnCode.FDB_SERVER_CANNOT_ADD_PRODUCT_TO_DC;
                if (string.Equals(action.Action, "Add", StringComparison.OrdinalIgnoreCase))
                {
                    if (!products.Contains(action.Product.ID))
                        products.Add(action.Product.ID);
                }
                else if (string.Equals(action.Action, "Delete", StringComparison.OrdinalIgnoreCase))
                {
                    products.Remove(action.Product.ID);
                }
                else
                {
                    return FdbReturnCode.FDB_PRODUCT_ACTION_DOES_NOT_EXIST;
                }
            }
            Store.Set(inRow, "Name", inChannel.Name);
            Store.Set(inRow, "Description", inChannel.Description);
            Store.Set(inRow, "AddNewProducts", inChannel.AddNewProducts);
            Store.Set(inRow, "Products", products);
            inChannel.ProductsAction = null;
            return FdbReturnCode.FDB_SUCCESS;
        }

        public FdbReturnCode ObsoleteDistributionChannel(int inChannelId)
        {
            return SetChannelStatus(inChannelId, StatusType.StatusObsolete);
        }

        public FdbReturnCode UnobsoleteDistributionChannel(int inChannelId)
        {
            return SetChannelStatus(inChannelId, StatusType.StatusActive);
        }

        private FdbReturnCode SetChannelStatus(int inChannelId, StatusType inStatus)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = _store.Row("Channels", inChannelId);
                if (row == null)
                    return FdbReturnCode.FDB_DISTRIBUTION_POINT_NOT_DEFINED;
                Store.Set(row, "Status", inStatus);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }
    }
}
