/*
 * The data types of the back-office web service that the HaspBss client sends and reads: the status
 * every operation returns, the enums the forms compare against and the records they show or edit.
 * They are plain classes with public properties and parameterless constructors, so XmlSerializer can
 * write and read them as the service's elements in its namespace. Values the forms only display are
 * kept as the service's text.
 */
namespace HaspBssSample.www.aladdin.com {
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The status of an operation. Success has one value that the forms name in several ways; the
    /// service sends HASP_BSS_OK.
    /// </summary>
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public enum HaspBssStatus {
        HASP_BSS_OK = 0,
        HBS_STATUS_OK = 0,
        RESULT_OK = 0,
        HaspStatus_Ok = 0,
        Ok = 0,
        StatusOk = 0,
        STATUS_OK = 0,
        HASP_BA_OK = 0,
        Success = 0,
        HASP_BSS_NOT_INITIALIZED = 1,
        HASP_BSS_INVALID_LOGIN = 2,
        HASP_BSS_INVALID_ID = 3,
        HASP_BSS_INVALID_STATE = 4,
        HASP_BSS_INVALID_PARAMETER = 5,
        HASP_BSS_PENDING_ORDERS_EXIST = 6,
        HASP_BA_SERVER_ACTION_ON_DISABLED_C2V = 7,
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public enum OrderType {
        REGULAR,
        UPDATE,
        PROVISIONAL,
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public enum CustomerStatus {
        ACTIVE,
        OBSOLETE,
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public enum FreeParameterType {
        LICENSE_PROPERTIES,
        TEXT,
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class Batch {
        public int ID { get; set; }
        public string Name { get; set; }
        public string BatchCode { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class Product {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        public string Status { get; set; }
        public string LockType { get; set; }
        public string Type { get; set; }
        public int BaseProductID { get; set; }
        public bool CloneProtection { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class Order {
        public int ID { get; set; }
        public OrderType Type { get; set; }
        public string Status { get; set; }
        public int NumberOfKeys { get; set; }
        public int MaxActivations { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        public DateTime CreationDate { get; set; }
        public int CustomerID { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class Customer {
        public int ID { get; set; }
        public CustomerStatus Status { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string Reference { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string Contact { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class Key {
        public ulong HaspID { get; set; }
        public string Type { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class PendingOrder {
        public int ID { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
    }
    
    /// <summary>
    /// LicenseType is PERPETUAL, EXPIRATION_DATE, TIME_PERIOD or EXECUTIONS; the other values apply
    /// to the type that names them.
    /// </summary>
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class LicenseProperties {
        public string LicenseType { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int NumberOfDays { get; set; }
        public int ExecutionCount { get; set; }
        public int Concurrency { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class Feature {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsExcludable { get; set; }
        public LicenseProperties License { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class MemorySegment {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Offset { get; set; }
        public int Size { get; set; }
        public string Data { get; set; }
        public bool IsFreeMemory { get; set; }
        public string DisplayColor { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class ProductData {
        public Product ProductProperties { get; set; }
        public Feature[] Features { get; set; }
        public MemorySegment[] SecureMemoryRO { get; set; }
        public MemorySegment[] SecureMemoryRW { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class FreeParameter {
        public FreeParameterType Type { get; set; }
        public string Value { get; set; }
        public string Status { get; set; }
        public int FeatureID { get; set; }
        public string FeatureName { get; set; }
        public int ProductID { get; set; }
        public string LockType { get; set; }
        public int BaseProductID { get; set; }
        public string BaseProductName { get; set; }
        public LicenseProperties License { get; set; }
    }
    
    /// <summary>Data is base64 of at most Size bytes.</summary>
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class FreeMemorySegment {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int BaseProductID { get; set; }
        public string BaseProductName { get; set; }
        public string LockType { get; set; }
        public int SegmentID { get; set; }
        public string Name { get; set; }
        public int Offset { get; set; }
        public int Size { get; set; }
        public string Data { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class ExcludeFeature {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int FeatureID { get; set; }
        public string FeatureName { get; set; }
        public bool IsExcluded { get; set; }
        public LicenseProperties License { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class FingerprintDevice {
        public string Name { get; set; }
        public ulong Value { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class KeyHistoryEntry {
        public DateTime Date { get; set; }
        public int OrderID { get; set; }
        public string Action { get; set; }
    }
    
    /// <summary>Features lists the key's feature IDs, separated by commas.</summary>
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class KeyInfo {
        public ulong HaspID { get; set; }
        public string Type { get; set; }
        public bool Enabled { get; set; }
        public int UpdateCounter { get; set; }
        public string Features { get; set; }
        public KeyHistoryEntry[] History { get; set; }
    }
    
    [XmlType(Namespace="http://www.aladdin.com/webservices/hasp/WebHaspBss")]
    public class KeyOrders {
        public ulong HaspID { get; set; }
        public Order[] Orders { get; set; }
    }
}
