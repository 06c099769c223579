// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the plain classes behind the entity interfaces, and the small value classes the client code creates itself.
using System.Collections.Generic;

namespace Aladdin.VendorCenter.FactoryDB
{
    internal class Vendor : IVendor
    {
        public int VendorID { get; set; }
        public int VendorIdentifier { get; set; }
        public string Name { get; set; }
        public string BatchCode { get; set; }
        public string Description { get; set; }
        public int FeaturesCount { get; set; }
        public bool Is2Point50 { get; set; }

        // Filled by HaspGetFeatures / HaspGetProducts / HaspGetOrders with this vendor passed by ref.
        internal List<IFeature> CachedFeatures = new List<IFeature>();
        internal List<IProduct> CachedProducts = new List<IProduct>();
        internal List<IOrder> CachedOrders = new List<IOrder>();

        public FdbReturnCode GetFeatures(out List<IFeature> outFeatures)
        {
            outFeatures = new List<IFeature>(CachedFeatures);
            return FdbReturnCode.FDB_SUCCESS;
        }

        public FdbReturnCode GetProducts(out List<IProduct> outProducts)
        {
            outProducts = new List<IProduct>(CachedProducts);
            return FdbReturnCode.FDB_SUCCESS;
        }

        public FdbReturnCode GetOrders(out List<IOrder> outOrders)
        {
            outOrders = new List<IOrder>(CachedOrders);
            return FdbReturnCode.FDB_SUCCESS;
        }
    }

    internal class Feature : IFeature
    {
        public int ID { get; set; }
        public uint Identifier { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public StatusType Status { get; set; }
        public FeatureVersions Version { get; set; }
        public bool Test { get; set; }
        public bool AutoCreated { get; set; }
        public int VendorID { get; set; }
    }

    public class Product : IProduct
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ExternalData { get; set; }
        public ProductType Type { get; set; }
        public StatusType Status { get; set; }
        public int LockType { get; set; }
        public int CloneProtection { get; set; }
        public int ProductScope { get; set; }
        public string ProductScopeName { get; set; }
        public bool Test { get; set; }
        public bool AutoCreated { get; set; }
        public bool ForceIntroduced { get; set; }
        public bool HasFreeSegments { get; set; }
        public List<IFeature> Features { get; set; } = new List<IFeature>();
        public List<IMemory> Memories { get; set; } = new List<IMemory>();
        public List<IDistributionChanel> DistributionChannels { get; set; } = new List<IDistributionChanel>();
        public string ChannelsCommaSeperatedNames { get; set; }
        internal int VendorID;

        // Licence script of each feature (by feature ID) and the identifiers of the excludable features.
        internal Dictionary<int, string> FeatureLicenses = new Dictionary<int, string>();
        internal HashSet<int> ExcludableFeatures = new HashSet<int>();

        public bool GetFeatureIsExcludable(int inFeatureIdentifier)
        {
            return ExcludableFeatures.Contains(inFeatureIdentifier);
        }

        public FdbReturnCode GetFeatureLicense(int inFeatureId, out string outLicense)
        {
            return FeatureLicenses.TryGetValue(inFeatureId, out outLicense)
                ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_FEATURE_LICENSE_DOES_NOT_EXIST;
        }
    }

    internal class Order : IOrder
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string OrderRef { get; set; }
        public OrderType Type { get; set; }
        public OrderStatusType Status { get; set; }
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }
        public int KeyCount { get; set; }
        public int MaxActivations { get; set; }
        public int Priority { get; set; }
        public bool AutoDelivery { get; set; }
        public bool Acknowledge { get; set; }
        public string CreationDate { get; set; }
        public int VendorID { get; set; }
        public List<ExcludedFeature> ExcludedFeatures { get; set; } = new List<ExcludedFeature>();

        // Products of the order with their sequence, and free parameters by (product ID, feature identifier).
        internal Dictionary<int, int> ProductSequences = new Dictionary<int, int>();
        internal Dictionary<KeyValuePair<int, int>, string> FreeParameters = new Dictionary<KeyValuePair<int, int>, string>();

        public FdbReturnCode GetFreeParamByFeatureID(int inFeatureIdentifier, int inProductId, out string outValue)
        {
            return FreeParameters.TryGetValue(new KeyValuePair<int, int>(inProductId, inFeatureIdentifier), out outValue)
                ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_FEATURE_FREE_PARM_DOES_NOT_EXIST;
        }

        public FdbReturnCode GetOrderProductSequence(int inProductId, out int outSequence)
        {
            return ProductSequences.TryGetValue(inProductId, out outSequence)
                ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_PRODUCT_SEQUENCE_DOES_NOT_EXIST;
        }

        public FdbReturnCode SearchIProduct(int inProductId)
        {
            return ProductSequences.ContainsKey(inProductId) ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_ORDER_PRODUCT_NOT_EXIST;
        }
    }

    internal class PendingOrder : IPendingOrder
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public string ExternalData { get; set; }
    }

    internal class Customer : ICustomer
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Reference { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string eMail { get; set; }
        public string Contact { get; set; }
        public CustomerStatusType Status { get; set; }
        public int VendorID { get; set; }
    }

    internal class User : IUser
    {
        public int AccountID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string EMail { get; set; }
        public string Password { get; set; }
        public string Description { get; set; }
        public bool Locked { get; set; }
        public UserType Type { get; set; }
        public int DistributionChannelID { get; set; }
        public List<IRole> Roles { get; set; } = new List<IRole>();
        public List<IVendor> Vendors { get; set; } = new List<IVendor>();
    }

    internal class Role : IRole
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public class DistributionChanel : IDistributionChanel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public StatusType Status { get; set; }
        public bool AddNewProducts { get; set; }
        public int AssociatedProductsNumber { get; set; }
        public int AssociatedUsersNumber { get; set; }
        public List<IProduct> ChannelProducts { get; set; } = new List<IProduct>();
        public int VendorID { get; set; }
        /// <summary>Products to add to or remove from the channel on insert/update.</summary>
        public List<ActionObject> ProductsAction { get; set; }
    }

    /// <summary>One change to a channel's products: action "Add" or "Delete".</summary>
    public class ActionObject
    {
        public ActionObject(Product inProduct, string inAction)
        {
            Product = inProduct;
            Action = inAction;
        }

        public Product Product { get; }
        public string Action { get; }
    }

    internal class Memory : IMemory
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string MemoryFileName { get; set; }
        public List<IMemorySegment> MemorySegments { get; set; } = new List<IMemorySegment>();
    }

    internal class MemorySegment : IMemorySegment
    {
        public int SegmentID { get; set; }
        public int MemoryID { get; set; }
        public string MemoryName { get; set; }
        public int MemoryOffset { get; set; }
        public int MemorySize { get; set; }
        public string MemoryData { get; set; }
        public string ProductMemoryData { get; set; }
        public string MemorySegmentName { get; set; }
        public string MemorySegmentDescription { get; set; }
        public int Color { get; set; }
        public bool IsFreeMemory { get; set; }
        public int OrderMemorySegmentID { get; set; }
    }

    internal class Key : IKey
    {
        public int ID { get; set; }
        public ulong KeyIdentifier { get; set; }
        public int KeyType { get; set; }
        public string BatchCode { get; set; }
        public string CreationDate { get; set; }
        public string ProductionComment { get; set; }
    }

    internal class KeyInfo : IKeyInfo
    {
        public int KeyType { get; set; }
        public List<IKeyFeature> KeyFeatures { get; set; } = new List<IKeyFeature>();
        public string SecureMemoryRO { get; set; }
        public string SecureMemoryRW { get; set; }
    }

    internal class KeyFeature : IKeyFeature
    {
        public uint FeatureIdentifier { get; set; }
        public string FeatureName { get; set; }
        public string ScopeName { get; set; }
        public string LicenseData { get; set; }
        public bool CloneProtection { get; set; }
        public bool CloneDetected { get; set; }
    }

    internal class MasterLicense : IMasterLicense
    {
        public string HaspID { get; set; }
        public string Ip { get; set; }
        public string ProductionDate { get; set; }
        public int ActivationDays { get; set; }
        public int ActivationsLeft { get; set; }
        public int DaysLeft { get; set; }
        public bool DaysUnlimited { get; set; }
        public int ProvisionalDays { get; set; }
        public bool ProvisionalUnlimited { get; set; }
        public int ReportsDays { get; set; }
        public bool ReportsUnlimited { get; set; }
        public int SeatsDays { get; set; }
        public int SeatsLeft { get; set; }
        public int SeatsLimit { get; set; }
    }

    internal class RnDActivity : IRnDActivity
    {
        public int ActivityTypeID { get; set; }
        public string CreationDate { get; set; }
    }

    internal class MailInfo : IMailInfo
    {
        public List<IUser> Recipients { get; set; } = new List<IUser>();
        public List<UserMailData> ExternalRecipients { get; set; } = new List<UserMailData>();
        public int DaysAlert { get; set; }
        public int SeatsAlert { get; set; }
        public int ActivationsAlert { get; set; }
        internal int VendorID;
    }

    internal class Report : IReport
    {
        public ReportType Type { get; set; }
        public ReportCategory Category { get; set; }
        public Dictionary<InputName, string> Inputs { get; set; } = new Dictionary<InputName, string>();
        public ReportRepresentationType ChartType { get; set; }
        public List<OutputName> TableColumns { get; set; } = new List<OutputName>();
        public List<OutputName> ChartColumns { get; set; } = new List<OutputName>();
        public OutputName MultiplicableColumn { get; set; }

        public FdbReturnCode FillInput(InputName inName, string inValue)
        {
            if (!Inputs.ContainsKey(inName))
                return FdbReturnCode.FDB_SERVER_WRONG_INPUT_PARAMETER;
            Inputs[inName] = inValue;
            return FdbReturnCode.FDB_SUCCESS;
        }
    }

    public class ScheduledReport : IScheduledReport
    {
        public ScheduledReport(IReport inReport)
        {
            Report = inReport;
        }

        public int ID { get; set; }
        public IReport Report { get; set; }
        public string Schedule { get; set; }
        public SchedulingType SchedulingType { get; set; }
        public int TimeZoneId { get; set; }
        public ReportFormatType ExportFileType { get; set; }
        public List<IUser> Recipients { get; set; } = new List<IUser>();
        public List<UserMailData> ExternalRecipients { get; set; } = new List<UserMailData>();
        public bool Suspended { get; set; }
        public string LastExecution { get; set; }
    }

    /// <summary>A feature (by identifier) left out of one product of an order.</summary>
    public class ExcludedFeature
    {
        public int ProductID { get; set; }
        public int FeatureID { get; set; }
    }

    /// <summary>Paging, sorting and search of a list call. Rows are counted from 1.</summary>
    public struct PagingData
    {
        public uint CurrentPage { get; set; }
        public uint PageSize { get; set; }
        public uint StartRow { get; set; }
        public uint TotalRows { get; set; }
        public string OrderBy { get; set; }
        public int IsDescending { get; set; }
        public string SearchString { get; set; }
        /// <summary>Comma-separated field names the search string is looked for in.</summary>
        public string SearchFields { get; set; }
        /// <summary>When set, the page returned is the one holding the row with this ID.</summary>
        public int ContainId { get; set; }
    }

    /// <summary>A mail recipient that is not a user.</summary>
    public class UserMailData
    {
        public UserMailData(string inUserName, string inMail)
        {
            UserName = inUserName;
            Mail = inMail;
        }

        public string UserName { get; set; }
        public string Mail { get; set; }
    }

    /// <summary>A key model (ID as in the key's C2V).</summary>
    public class KeyType
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public KeyHardwareType KeyHardwareType { get; set; }
    }

    public class BaseClass
    {
        public int ID { get; set; }
    }

    public class ReportFormatType : BaseClass
    {
        public ReportExportFileTypes Type { get; set; }
    }

    /// <summary>State the client keeps about the last call.</summary>
    public static class ErrorTranslator
    {
        /// <summary>Set when a call found the session run out; cleared by the next successful login.</summary>
        public static bool SessionTimeOut { get; set; }
        /// <summary>Detail of the last server-side failure, if any.</summary>
        public static string LastErrorCode { get; set; }
    }

    /// <summary>
    /// The handle form the client code casts a connection to before storing it. A class rather than an
    /// interface, so the stored handle converts back to HaspSrmDB.
    /// </summary>
    public sealed class IHaspSrmDB
    {
        private readonly HaspSrmDB _db;

        private IHaspSrmDB(HaspSrmDB inDb)
        {
            _db = inDb;
        }

        public static explicit operator IHaspSrmDB(HaspSrmDB inDb)
        {
            return inDb == null ? null : new IHaspSrmDB(inDb);
        }

        public static implicit operator HaspSrmDB(IHaspSrmDB inHandle)
        {
            return inHandle?._db;
        }
    }
}
