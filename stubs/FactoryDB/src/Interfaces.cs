// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the entity interfaces the client code reads and writes. Each is implemented by a plain class in Entities.cs.
using System.Collections.Generic;

namespace Aladdin.VendorCenter.FactoryDB
{
    public interface IVendor
    {
        int VendorID { get; set; }
        /// <summary>The key vendor number shown to the user.</summary>
        int VendorIdentifier { get; set; }
        string Name { get; set; }
        string BatchCode { get; set; }
        string Description { get; set; }
        int FeaturesCount { get; set; }
        bool Is2Point50 { get; set; }
        FdbReturnCode GetFeatures(out List<IFeature> outFeatures);
        FdbReturnCode GetProducts(out List<IProduct> outProducts);
        FdbReturnCode GetOrders(out List<IOrder> outOrders);
    }

    public interface IFeature
    {
        int ID { get; set; }
        uint Identifier { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        StatusType Status { get; set; }
        FeatureVersions Version { get; set; }
        bool Test { get; set; }
        bool AutoCreated { get; set; }
        int VendorID { get; set; }
    }

    public interface IProduct
    {
        int ID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string ExternalData { get; set; }
        ProductType Type { get; set; }
        StatusType Status { get; set; }
        int LockType { get; set; }
        int CloneProtection { get; set; }
        int ProductScope { get; set; }
        string ProductScopeName { get; set; }
        bool Test { get; set; }
        bool AutoCreated { get; set; }
        bool ForceIntroduced { get; set; }
        bool HasFreeSegments { get; set; }
        List<IFeature> Features { get; set; }
        List<IMemory> Memories { get; set; }
        List<IDistributionChanel> DistributionChannels { get; set; }
        string ChannelsCommaSeperatedNames { get; set; }
        bool GetFeatureIsExcludable(int inFeatureIdentifier);
        FdbReturnCode GetFeatureLicense(int inFeatureId, out string outLicense);
    }

    public interface IOrder
    {
        int ID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string OrderRef { get; set; }
        OrderType Type { get; set; }
        OrderStatusType Status { get; set; }
        int CustomerID { get; set; }
        string CustomerName { get; set; }
        int KeyCount { get; set; }
        int MaxActivations { get; set; }
        int Priority { get; set; }
        bool AutoDelivery { get; set; }
        bool Acknowledge { get; set; }
        string CreationDate { get; set; }
        int VendorID { get; set; }
        List<ExcludedFeature> ExcludedFeatures { get; set; }
        FdbReturnCode GetFreeParamByFeatureID(int inFeatureIdentifier, int inProductId, out string outValue);
        FdbReturnCode GetOrderProductSequence(int inProductId, out int outSequence);
        FdbReturnCode SearchIProduct(int inProductId);
    }

    public interface IPendingOrder
    {
        int ID { get; set; }
        string Description { get; set; }
        string ExternalData { get; set; }
    }

    public interface ICustomer
    {
        int ID { get; set; }
        string Name { get; set; }
        string Reference { get; set; }
        string Address { get; set; }
        string ZipCode { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
        string eMail { get; set; }
        string Contact { get; set; }
        CustomerStatusType Status { get; set; }
        int VendorID { get; set; }
    }

    public interface IUser
    {
        int AccountID { get; set; }
        string UserName { get; set; }
        string FullName { get; set; }
        string EMail { get; set; }
        string Password { get; set; }
        string Description { get; set; }
        bool Locked { get; set; }
        UserType Type { get; set; }
        int DistributionChannelID { get; set; }
        List<IRole> Roles { get; set; }
        List<IVendor> Vendors { get; set; }
    }

    public interface IRole
    {
        int ID { get; set; }
    }

    public interface IDistributionChanel
    {
        int ID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        StatusType Status { get; set; }
        bool AddNewProducts { get; set; }
        int AssociatedProductsNumber { get; set; }
        int AssociatedUsersNumber { get; set; }
        List<IProduct> ChannelProducts { get; set; }
    }

    public interface IMemory
    {
        int ID { get; set; }
        string Name { get; set; }
        /// <summary>1 read/write, 2 read-only, 3 main.</summary>
        int Type { get; set; }
        string MemoryFileName { get; set; }
        List<IMemorySegment> MemorySegments { get; set; }
    }

    public interface IMemorySegment
    {
        int SegmentID { get; set; }
        int MemoryID { get; set; }
        string MemoryName { get; set; }
        int MemoryOffset { get; set; }
        int MemorySize { get; set; }
        string MemoryData { get; set; }
        string ProductMemoryData { get; set; }
        string MemorySegmentName { get; set; }
        string MemorySegmentDescription { get; set; }
        int Color { get; set; }
        bool IsFreeMemory { get; set; }
        int OrderMemorySegmentID { get; set; }
    }

    public interface IKey
    {
        int ID { get; set; }
        ulong KeyIdentifier { get; set; }
        int KeyType { get; set; }
        string BatchCode { get; set; }
        string CreationDate { get; set; }
        string ProductionComment { get; set; }
    }

    public interface IKeyInfo
    {
        int KeyType { get; set; }
        List<IKeyFeature> KeyFeatures { get; set; }
        string SecureMemoryRO { get; set; }
        string SecureMemoryRW { get; set; }
    }

    public interface IKeyFeature
    {
        uint FeatureIdentifier { get; set; }
        string FeatureName { get; set; }
        string ScopeName { get; set; }
        string LicenseData { get; set; }
        bool CloneProtection { get; set; }
        bool CloneDetected { get; set; }
    }

    public interface IMasterLicense
    {
        string HaspID { get; set; }
        string Ip { get; set; }
        string ProductionDate { get; set; }
        int ActivationDays { get; set; }
        int ActivationsLeft { get; set; }
        int DaysLeft { get; set; }
        bool DaysUnlimited { get; set; }
        int ProvisionalDays { get; set; }
        bool ProvisionalUnlimited { get; set; }
        int ReportsDays { get; set; }
        bool ReportsUnlimited { get; set; }
        int SeatsDays { get; set; }
        int SeatsLeft { get; set; }
        int SeatsLimit { get; set; }
    }

    public interface IRnDActivity
    {
        int ActivityTypeID { get; set; }
        string CreationDate { get; set; }
    }

    /// <summary>A vendor's licence-expiration mail settings.</summary>
    public interface IMailInfo
    {
        List<IUser> Recipients { get; set; }
        List<UserMailData> ExternalRecipients { get; set; }
        int DaysAlert { get; set; }
        int SeatsAlert { get; set; }
        int ActivationsAlert { get; set; }
    }

    public interface IReport
    {
        ReportType Type { get; set; }
        ReportCategory Category { get; set; }
        Dictionary<InputName, string> Inputs { get; set; }
        ReportRepresentationType ChartType { get; set; }
        List<OutputName> TableColumns { get; set; }
        List<OutputName> ChartColumns { get; set; }
        OutputName MultiplicableColumn { get; set; }
        FdbReturnCode FillInput(InputName inName, string inValue);
    }

    public interface IScheduledReport
    {
        int ID { get; set; }
        IReport Report { get; set; }
        /// <summary>Cron expression of the schedule.</summary>
        string Schedule { get; set; }
        SchedulingType SchedulingType { get; set; }
        int TimeZoneId { get; set; }
        ReportFormatType ExportFileType { get; set; }
        List<IUser> Recipients { get; set; }
        List<UserMailData> ExternalRecipients { get; set; }
        bool Suspended { get; set; }
        string LastExecution { get; set; }
    }
}
