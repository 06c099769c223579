/*
 * Stands in for the order server that HaspBssSample calls. The data types and statuses of its SOAP contract
 * (namespace Contract.NS), as the client's proxy sends and reads them: every element is qualified in that
 * namespace, arrays hold one element per item named after the item's type. Values the client keeps in enums
 * are plain strings here, so their names are the ones listed on each property.
 */
using System;
using System.Xml.Serialization;

namespace HaspBssServer
{
    public static class Contract
    {
        public const string NS = "http://www.aladdin.com/webservices/hasp/WebHaspBss";
    }

    /// <summary>Every status the server answers with (the client's HaspBssStatus names).</summary>
    public enum HaspBssStatus
    {
        HASP_BSS_OK,
        HASP_BSS_NOT_INITIALIZED,
        HASP_BSS_INVALID_LOGIN,
        HASP_BSS_INVALID_ID,
        HASP_BSS_INVALID_STATE,
        HASP_BSS_INVALID_PARAMETER,
        HASP_BSS_PENDING_ORDERS_EXIST,
        HASP_BA_SERVER_ACTION_ON_DISABLED_C2V,
    }

    [XmlType(Namespace = Contract.NS)]
    public class Batch
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string BatchCode { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class Product
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        /// <summary>ACTIVE or OBSOLETE.</summary>
        public string Status { get; set; }
        /// <summary>HL, SL or HL_OR_SL.</summary>
        public string LockType { get; set; }
        /// <summary>BASE, MODIFICATION or PROVISIONAL.</summary>
        public string Type { get; set; }
        public int BaseProductID { get; set; }
        public bool CloneProtection { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class Order
    {
        public int ID { get; set; }
        /// <summary>REGULAR, UPDATE or PROVISIONAL.</summary>
        public string Type { get; set; }
        /// <summary>NEW, FINALIZED, PRODUCED or DELETED.</summary>
        public string Status { get; set; }
        public int NumberOfKeys { get; set; }
        public int MaxActivations { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        public DateTime CreationDate { get; set; }
        public int CustomerID { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class Customer
    {
        public int ID { get; set; }
        /// <summary>ACTIVE or OBSOLETE.</summary>
        public string Status { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string Reference { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string Contact { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class Key
    {
        public ulong HaspID { get; set; }
        /// <summary>The key model: Pro, Max, Time, Net10, SL, ...</summary>
        public string Type { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class PendingOrder
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class LicenseProperties
    {
        /// <summary>PERPETUAL, EXPIRATION_DATE, TIME_PERIOD or EXECUTIONS.</summary>
        public string LicenseType { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int NumberOfDays { get; set; }
        public int ExecutionCount { get; set; }
        public int Concurrency { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class Feature
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsExcludable { get; set; }
        public LicenseProperties License { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class MemorySegment
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Offset { get; set; }
        public int Size { get; set; }
        /// <summary>Base64.</summary>
        public string Data { get; set; }
        public bool IsFreeMemory { get; set; }
        public string DisplayColor { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class ProductData
    {
        public Product ProductProperties { get; set; }
        public Feature[] Features { get; set; }
        public MemorySegment[] SecureMemoryRO { get; set; }
        public MemorySegment[] SecureMemoryRW { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class FreeParameter
    {
        /// <summary>LICENSE_PROPERTIES or TEXT.</summary>
        public string Type { get; set; }
        public string Value { get; set; }
        /// <summary>DEFAULT until set, then SET.</summary>
        public string Status { get; set; }
        public int FeatureID { get; set; }
        public string FeatureName { get; set; }
        public int ProductID { get; set; }
        public string LockType { get; set; }
        public int BaseProductID { get; set; }
        public string BaseProductName { get; set; }
        public LicenseProperties License { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class FreeMemorySegment
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int BaseProductID { get; set; }
        public string BaseProductName { get; set; }
        public string LockType { get; set; }
        public int SegmentID { get; set; }
        public string Name { get; set; }
        public int Offset { get; set; }
        public int Size { get; set; }
        /// <summary>Base64, at most Size bytes.</summary>
        public string Data { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class ExcludeFeature
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int FeatureID { get; set; }
        public string FeatureName { get; set; }
        public bool IsExcluded { get; set; }
        public LicenseProperties License { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class FingerprintDevice
    {
        public string Name { get; set; }
        public ulong Value { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class KeyHistoryEntry
    {
        public DateTime Date { get; set; }
        public int OrderID { get; set; }
        /// <summary>What happened: CHECKED_IN, PRODUCED, CLEANED, FORMATTED, ACTIVATED, ADDED_TO_ORDER, ...</summary>
        public string Action { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class KeyInfo
    {
        public ulong HaspID { get; set; }
        public string Type { get; set; }
        public bool Enabled { get; set; }
        public int UpdateCounter { get; set; }
        /// <summary>The key's feature IDs, comma-separated.</summary>
        public string Features { get; set; }
        public KeyHistoryEntry[] History { get; set; }
    }

    [XmlType(Namespace = Contract.NS)]
    public class KeyOrders
    {
        public ulong HaspID { get; set; }
        public Order[] Orders { get; set; }
    }
}
