namespace Aladdin.HaspSrm.FactorySrm {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class FactorySrmResultStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to add a License to the License Collection.
        ///
        ///Description: {0}
        ///Message: The License Collection can be only used once. Use a new License Collection instead..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_COLLECTION_OBJ {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_COLLECTION_OBJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add License to container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_CONTAINER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_CONTAINER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add memory license to container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_ADD_MEMORY_LICENSE_TO_CONTAINER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_ADD_MEMORY_LICENSE_TO_CONTAINER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to add a Memory object to the License Collection.
        ///
        ///Description: {0}
        ///Message: The License Collection can be only used once. Use a new License Collection instead..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_ADD_MEMORY_TO_COLLECTION_OBJ {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_ADD_MEMORY_TO_COLLECTION_OBJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to calculate currently used licensing counter.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CALCULATE_CURRENT_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CALCULATE_CURRENT_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to connect Aladdin master key.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CONNECT_ALADDIN_MASTER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CONNECT_ALADDIN_MASTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to connect master key / not enough master feature in master key..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CONNECT_MASTERS_FEATURE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CONNECT_MASTERS_FEATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create dataset.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_DATASET {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_DATASET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create dataset of license parameters.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_DATASET_OF_LICENSE_PARAMETERS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_DATASET_OF_LICENSE_PARAMETERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create the License Collection.
        ///Description: {0}
        ///Message: It seems that the HASP/SRM InvalidParamException occurred..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COLLECTION {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COLLECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create license container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_CONTAINER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_CONTAINER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create License counter, aladdin license counter parameter is missing.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_ALADDIN_PARAMETER_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_ALADDIN_PARAMETER_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create License counter, classic license counter parameter is missing.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_CLASSIC_PARAMETER_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_CLASSIC_PARAMETER_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create License counter, vendor license counter parameter is missing.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_VENDOR_PARAMETER_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_VENDOR_PARAMETER_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create license factory.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_FACTORY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_FACTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create license object.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_OBJECT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create license stream object.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_STREAM {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_STREAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create license XML for current container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_XML {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create memory license from XML.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_MEMORY_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_MEMORY_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create memory XML for current container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_MEMORY_XML {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_MEMORY_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create property object.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_PROPERTY_OBJECT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_PROPERTY_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create Remove license task on specific C2V stream.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_REMOVE_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_REMOVE_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create vendor update.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create format udate.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C_FORMAT_UPDATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C_FORMAT_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create vendor update for license container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C_FROM_CONTAINER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C_FROM_CONTAINER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create XML Document object.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_XML_DOCUMENT_OBJECT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_XML_DOCUMENT_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create the XML element to add license to product XML tree.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_CREATE_XML_ELEMENT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_CREATE_XML_ELEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faild to extract HASP ID of installed HASP SL keys.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_HASPID {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_HASPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to extract license Type from license parameters dataset.
        ///
        ///Description: {0}
        ///Message: Dataset may be empty, or have invalid input..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_LICENSE_TYPE_FROM_DATASET {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_LICENSE_TYPE_FROM_DATASET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to extract vendor id from supplied C2V.
        ///
        ///Description: {0}
        ///Message: {1}..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_VENDOR_ID_FROM_C2V {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_VENDOR_ID_FROM_C2V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to extract vendor id from the new vendor file.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_VENDORID {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_VENDORID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get vendor details, invalid vendor id or license.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_GET_VENDOR_DETAILS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_GET_VENDOR_DETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to load authorization file.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_LOAD_AUTHORIZATION_FILE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_LOAD_AUTHORIZATION_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to open reader stream task on supplied containter.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_OPEN_READER_STREAM {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_OPEN_READER_STREAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to open write stream task on supplied containter.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_OPEN_WRITER_STREAM {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_OPEN_WRITER_STREAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to read C2V into stream.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_READ_C2V_INTO_STREAM {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_READ_C2V_INTO_STREAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to remove license from current container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_REMOVE_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_REMOVE_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot use C2V with vendor file that is not up to date.
        ///Hint: User need to update vendor file, transfer update to customer and retry, and burn order again..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_TO_USE_C2V_NOT_UP_TO_DATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_TO_USE_C2V_NOT_UP_TO_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t delete a feature that it is embedded in a file system..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_DELETE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t update a feature that it is embedded in a file system..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_UPDATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t delete a feature that it is embedded in a product..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_DELETE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t update a feature that it is embedded in a product..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_UPDATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Feature Identifier is not unique within its container..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURE_IDENTIFIER_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURE_IDENTIFIER_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Feature name is not unique within its container..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURE_NAME_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURE_NAME_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Feature is not Embedded in the Product, of the specified ID..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURE_NOT_EMBEDDED_IN_PRODUCT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURE_NOT_EMBEDDED_IN_PRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t add a FeatureSet to itself..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURESET_CAN_NOT_CONTAIN_ITSELF {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURESET_CAN_NOT_CONTAIN_ITSELF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t delete a FeatureSet that it is embedded in a product..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURESET_EMBEDDED_IN_PRODUCT_CANT_DELETE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURESET_EMBEDDED_IN_PRODUCT_CANT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t update a FeatureSet that it is embedded in a product..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURESET_EMBEDDED_IN_PRODUCT_CANT_UPDATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURESET_EMBEDDED_IN_PRODUCT_CANT_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The FeatureSet is not Embedded in the Product of the specified ID..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FEATURESET_NOT_EMBEDDED_IN_PRODUCT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FEATURESET_NOT_EMBEDDED_IN_PRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File ID not recognized.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FILE_ID_NOT_RECOGNIZED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FILE_ID_NOT_RECOGNIZED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File out of range.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FILE_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FILE_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File size is different than supplied write / read data length.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FILE_SIZE_DIFFERENT_THEN_SUPPLIED_DATA_LENGTH {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FILE_SIZE_DIFFERENT_THEN_SUPPLIED_DATA_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to finalize order.
        ///
        ///Description: {0}
        ///Message: Collision between order and key type..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FINALIZE_ORDER_FAILED_COLLISION_BETWEEN_ORDER_AND_PRODUCTS_LOCK_TYPES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FINALIZE_ORDER_FAILED_COLLISION_BETWEEN_ORDER_AND_PRODUCTS_LOCK_TYPES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot update license that was not burned yet, trying to update field {0}.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FORMAT_UPDATE_NOT_BURNED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FORMAT_UPDATE_NOT_BURNED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Consolidator internal error.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_GENERAL_CONSOLIDATOR_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_GENERAL_CONSOLIDATOR_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BusinessStudio Aladdin DB encounter a General system failure..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_GENERAL_SYSTEM_FAILURE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_GENERAL_SYSTEM_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HASP SL keycolor or id parameter is missing..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_HASP_SL_KEYCOLOR_OR_ID_PARAMETER_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_HASP_SL_KEYCOLOR_OR_ID_PARAMETER_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to load schema, reference file {0} is missing..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_IDL_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_IDL_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incompatible statuses, key can not be on status: [{0}], ID: {1}.
        ///
        ///Hint: Check the key’s status, and change if needed. Era keys, Protection keys, Feature keys and Order keys can be of one status only, as reflected in key label..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INCOMPATIBLE_STATUSES_FOR_KEY_AND_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INCOMPATIBLE_STATUSES_FOR_KEY_AND_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installation version incompatible. Installed version: {0}. Minimum version required {1}..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INCOMPATIBLE_VERSION {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INCOMPATIBLE_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid internal counters. At least one of the licenseType flags is set to a wrong value.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INCONSISTENT_COUNTERS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INCONSISTENT_COUNTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal database is inconsistent: the feature history is inconsistent..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INCONSISTENT_FEATURE_HISTORY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INCONSISTENT_FEATURE_HISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to load. Probably the installation is broken. Please try to reinstall..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INSTALLATION_CORRUPTED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INSTALLATION_CORRUPTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your username or password are not correct. Please check with your BusinessStudio Administrator..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INSUFFICIENT_PRIVILEGES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INSUFFICIENT_PRIVILEGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An invalid HASP key was found..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INVALID_KEY_MODEL_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INVALID_KEY_MODEL_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid license, can not parse license XML. Hint: You can try to upgrade HASP License Manager..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INVALID_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INVALID_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid License Property.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INVALID_LICENSE_PROPERTY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INVALID_LICENSE_PROPERTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid memory license, license or memory not found..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INVALID_MEMORY_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INVALID_MEMORY_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid ProductScope Id was supplied, check that the id in the po is match to the kit on the key.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INVALID_PRODUCT_SCOPE_ID {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INVALID_PRODUCT_SCOPE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to apply the V2C. Probably the installation is broken. Please try to reapply..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_INVALID_UPDATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_INVALID_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to remove {0}, key is either activated or is part of an order..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_ACTIVATED_CANNOT_REMOVE_FROM_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_ACTIVATED_CANNOT_REMOVE_FROM_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key: [{0}], ID: {1} doesn&apos;t exist..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_DOESNT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_DOESNT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update or get status because key is part of an order.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_IS_ALLREADY_ASSOCIATED_WITH_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_IS_ALLREADY_ASSOCIATED_WITH_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key {0} is not authorized for this producion order..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_NOT_AUTHORIZED_FOR_THIS_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_NOT_AUTHORIZED_FOR_THIS_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please insert the key {0}..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to identify supplied key as a clone key type software..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_NOT_CLONE_DETECTED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_NOT_CLONE_DETECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key not found in order. {0}.
        ///
        ///Hint: Make sure that the keys on the physical site match the keys in the katra..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key type [{0}] is not allowed to be a product key in an order..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEY_TYPE_NOT_SUIT_PRODUCT_LOCK_TYPE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEY_TYPE_NOT_SUIT_PRODUCT_LOCK_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keys that do not match the configuration in this PO were entered:  #. Please connect these keys: {0}..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEYS_NOT_MATCHING_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEYS_NOT_MATCHING_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key type is missing as an input parameter..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_KEYTYPE_PARAMETER_IS_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_KEYTYPE_PARAMETER_IS_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License already exists in container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid license container.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_CONTAINER_INVALID {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_CONTAINER_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License dataset missing parameter.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_DATASET_PARAMETER_NOT_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_DATASET_PARAMETER_NOT_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License is expired..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_IS_EXPIRED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_IS_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HASP/SRM License Manager Not Running..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_MANAGER_NOT_RUNNING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_MANAGER_NOT_RUNNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License not found.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incomplete License XML: No concurrency action node found..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_CONCURRENCY_ACTION_NODE_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_CONCURRENCY_ACTION_NODE_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incomplete License XML: No license action node found..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_ACTION_NODE_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_ACTION_NODE_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incomplete License XML: No license type found..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_TYPE_NODE_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_TYPE_NODE_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HASP SRM Master has an empty battery..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_MASTER_BATTERY_EMPTY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_MASTER_BATTERY_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master key was disconnected..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_MASTER_KEY_DISCONNECTED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_MASTER_KEY_DISCONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master key is not accessible, check that the master is connected and HASP HL Server is running..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_MASTER_NOT_ACCESSIBLE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_MASTER_NOT_ACCESSIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to burn vendor update as master-trigger update, because master-trigger already exists..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_MASTER_UPDATE_ALREADY_INSTALLED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_MASTER_UPDATE_ALREADY_INSTALLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to burn vendor update as master-trigger update, master-trigger invalid or not persist, or Aladdin Master key not connected.
        ///
        ///errorDescription: {0}.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_MASTER_UPDATE_FAILED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_MASTER_UPDATE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory segment or segments related to invalid memory / extended license: {0}, invalid segment: {1}.
        ///
        ///Hint: check {2}, if exists remove it perhaps memory overflow in nested license..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_MEMORY_SEGMENT_RELATED_TO_INVALID_MEMORY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_MEMORY_SEGMENT_RELATED_TO_INVALID_MEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More up to date vendor file exists locally in Aladdin DB..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_MORE_UP_TO_DATE_VENDORFILE_EXISTS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_MORE_UP_TO_DATE_VENDORFILE_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No authorized reports found for this user.
        ///
        ///Hint: The user is not defined in Aladdin, or is not associated to any user / guest group..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NO_AUTHORIZED_REPORTS_FOR_USER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NO_AUTHORIZED_REPORTS_FOR_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t Access Server, Busniess StudioADB can not connect to server {0}, on port {1}.
        ///
        ///Steps to try: {2}.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NO_CONNECTION_TO_SERVER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NO_CONNECTION_TO_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data was found for selection.
        ///
        ///Hint: make sure that the filter criteria is set to values that are defined in Business StudioAladdinDB..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NO_DATA_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NO_DATA_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No fetures were found in license that may fullfil license request..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NO_FEATURE_MATCHING_SCOPE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NO_FEATURE_MATCHING_SCOPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No input parameters supplied were supplied.
        ///Hint: Valid product and key parameters must be supplied..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NO_INPUT_PARAMETERS_WAS_SUPPLIED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NO_INPUT_PARAMETERS_WAS_SUPPLIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No keys that matches the scope configured..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NO_KEYS_MATCHING_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NO_KEYS_MATCHING_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Recepients were defined..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NO_RECEPIENTS_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NO_RECEPIENTS_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not force license push to key that is in clean status..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_NON_SET_LICENSE_ON_CLEAN_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_NON_SET_LICENSE_ON_CLEAN_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not delete order {0}, order must be in status "Initial" to be deleted..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_DELETE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order is allready distributed it can not be updated..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Another order is already burned on this key, PO reference {0}, Date {1}.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_ALREADY_BURNED_ON_THIS_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_ALREADY_BURNED_ON_THIS_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to change order status to in progress.
        ///
        ///Description: {0}
        ///Message: Order not at initial state..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_AT_INITIAL_STATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_AT_INITIAL_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to finalize order, key type parameter is missing.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_CANNOT_BE_FINALIZED_PARAMETER_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_CANNOT_BE_FINALIZED_PARAMETER_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to change order status to est/completed order not at progress state..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_IS_NOT_INITIAL {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_IS_NOT_INITIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory segment or segments related to memory {0} exceeded supplied memory boundaries..
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_MEMORY_SEGMENT_EXCEEDED_BOUNDARIES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_MEMORY_SEGMENT_EXCEEDED_BOUNDARIES", resourceCulture);
            }
        }
    }
}
