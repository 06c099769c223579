/*
 * Exposes read-only static string properties on the internal partial class
 * FactorySrmResultStrings, each returning the text stored under one resource name. Every getter
 * passes a string literal equal to its own property name, together with resourceCulture, to
 * ResourceManager.GetString. The lookup mechanism and the culture choice are therefore shared by
 * all properties here, and each property only fixes its key. Nothing is cached in these getters:
 * every read performs a fresh lookup with whatever value resourceCulture holds at that moment.
 */
namespace Aladdin.HaspSrm.FactorySrm {
    internal partial class FactorySrmResultStrings {
        
        /// <summary>
        /// Pattern repeated by every property below. The literal passed to GetString is the only
        /// thing that selects the entry, and it must match the resource name character for
        /// character. Renaming the property alone leaves the lookup unchanged, while editing the
        /// literal makes it fetch a different entry.
        /// </summary>
        internal static string BSAPP_FDB_NO_CUSTOMERS {
            get {
                // Example: reading FactorySrmResultStrings.BSAPP_FDB_NO_CUSTOMERS calls
                // GetString("BSAPP_FDB_NO_CUSTOMERS", resourceCulture). It returns the text the
                // resources hold under exactly that name for the culture in resourceCulture at the
                // time of the call.
                return ResourceManager.GetString("BSAPP_FDB_NO_CUSTOMERS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property is static and has only a getter, so callers read it through the type name
        /// with no instance and cannot assign it. Changing the text means changing the resource
        /// entry, not this code.
        /// </summary>
        internal static string BSAPP_FDB_NO_DISTRIBUTION_POINTS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_DISTRIBUTION_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is an ordinary string literal, so the compiler does not check it against the
        /// resources. A typo here still builds and only shows up when the property is read at run
        /// time.
        /// </summary>
        internal static string BSAPP_FDB_NO_DOMAIN_OBJECTS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_DOMAIN_OBJECTS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BSAPP_FDB_ prefix is part of the key itself, not something added by GetString.
        /// Dropping or changing it in the literal would look up a different name.
        /// </summary>
        internal static string BSAPP_FDB_NO_FEATURES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_FEATURES", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read goes back to ResourceManager rather than holding the text in a field. A caller
        /// that changes resourceCulture between two reads of this property can therefore get two
        /// different strings.
        /// </summary>
        internal static string BSAPP_FDB_NO_FEATURESETS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_FEATURESETS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Internal access limits these properties to code in the same assembly. Callers outside it
        /// cannot reach the texts through this class.
        /// </summary>
        internal static string BSAPP_FDB_NO_KEYS_IN_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_KEYS_IN_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        /// Properties are independent of one another: none reads another, and their order in the
        /// class has no effect on which entry each returns.
        /// </summary>
        internal static string BSAPP_FDB_NO_MASTERS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_MASTERS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the property name and the key literal are written out separately, keeping them
        /// identical is what lets a reader find the matching resource entry by the property name.
        /// Nothing in the code enforces it.
        /// </summary>
        internal static string BSAPP_FDB_NO_ORDERS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_ORDERS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup as above. Only the literal differs, so adding a message means copying this
        /// getter, changing both the name and the literal, and adding a resource entry under that
        /// same name.
        /// </summary>
        internal static string BSAPP_FDB_NO_ROLES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_ROLES", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_NO_USERS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_USERS", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_NO_VENDORS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_NO_VENDORS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal is copied letter for letter into the key, so any change to its spelling here
        /// must also be made to the resource entry name, or the lookup will stop finding the
        /// existing text.
        /// </summary>
        internal static string BSAPP_FDB_ORDER_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ORDER_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_ORDER_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ORDER_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys ending in the same words but differing in the middle segment, such as the ORDER and
        /// PRODUCT variants that follow, are distinct names. Each returns only its own entry.
        /// </summary>
        internal static string BSAPP_FDB_ORDER_LOCKED_IN_EDIT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ORDER_LOCKED_IN_EDIT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_ORDER_NOT_COMPATIBLE_WITH_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ORDER_NOT_COMPATIBLE_WITH_KEY", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_ORDER_NOT_FREE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ORDER_NOT_FREE", resourceCulture);
            }
        }
        
        /// <summary>
        /// All the ORDER keys in this run share a prefix, but GetString matches the whole name, not
        /// a prefix. A caller must read the exact property whose entry it wants.
        /// </summary>
        internal static string BSAPP_FDB_ORDER_NOT_IN_EDIT_MODE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ORDER_NOT_IN_EDIT_MODE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_ORDER_PRODUCT_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ORDER_PRODUCT_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_ACTION_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_ACTION_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PRODUCT keys from here mirror the ORDER keys above in shape, yet they are separate
        /// entries. Editing the text of one does not change its counterpart.
        /// </summary>
        internal static string BSAPP_FDB_PRODUCT_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_FEATURE_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_FEATURE_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_FEATURE_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_FEATURE_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_FEATURESET_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_FEATURESET_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_FEATURESET_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_FEATURESET_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// Again a plain keyed lookup. The segments inside the name are copied verbatim into the
        /// literal and carry no meaning for GetString beyond forming the key.
        /// </summary>
        internal static string BSAPP_FDB_PRODUCT_KEY_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_KEY_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_LOCKED_IN_EDIT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_LOCKED_IN_EDIT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_NAME_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_NAME_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_NOT_IN_EDIT_MODE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_NOT_IN_EDIT_MODE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_PRODUCT_SEQUENCE_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_PRODUCT_SEQUENCE_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_ROLE_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ROLE_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the keys carry the BSAPP_FDB_SERVER_ prefix. This is only a longer literal,
        /// and the getter body is identical to those above.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ACTION_ON_DISABLED_C2V {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ACTION_ON_DISABLED_C2V", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_ACTIVATION_EXPIRED_FOR_PRODUCT_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ACTIVATION_EXPIRED_FOR_PRODUCT_KEY", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_ANOTHER_UPDATE_MUST_BE_INSTALLED_FIRST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ANOTHER_UPDATE_MUST_BE_INSTALLED_FIRST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_C2V_PARAMETER_IS_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_C2V_PARAMETER_IS_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        /// The underscores and run-together words in the literal are part of the key, so CAN_NOT
        /// here and CANNOT further down are different names with different entries.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CAN_NOT_GET_PRODUCTKEYS_FOR_DISTRIBUTIONPOINT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CAN_NOT_GET_PRODUCTKEYS_FOR_DISTRIBUTIONPOINT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CAN_NOT_PRODUCE_NON_FINALIZED_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CAN_NOT_PRODUCE_NON_FINALIZED_ORDER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CAN_NOT_UNFINALIZE_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CAN_NOT_UNFINALIZE_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several following keys share the CANNOT_ADD_DC_TO_ stem and differ only at the end. Each
        /// suffix selects its own entry, so a caller choosing among them must pick the exact
        /// property.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_PRODUCT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_PRODUCT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_ILLEGAL_ROLES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_ILLEGAL_ROLES", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from the neighbouring keys only in its final words. GetString treats it as an
        /// unrelated name, so these entries can hold entirely different texts.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_ROLES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_ROLES", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_VENDORS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_VENDORS", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_VENDORS_ABSENT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_VENDORS_ABSENT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_OBSOLETE_FEATURE_TO_PRODUCT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_OBSOLETE_FEATURE_TO_PRODUCT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_ADD_PRODUCT_TO_DC {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_ADD_PRODUCT_TO_DC", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same getter shape. The tokens in the name are used as written, and nothing here
        /// interprets them.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CANNOT_APPLY_A_NON_MASTER_V2C {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_APPLY_A_NON_MASTER_V2C", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_APPLY_V2C_REMOTE_MASTER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_APPLY_V2C_REMOTE_MASTER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_CHECKIN_C2V {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_CHECKIN_C2V", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_CREATE_EXE_FROM_V2C {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_CREATE_EXE_FROM_V2C", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_DELETE_DC {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_DELETE_DC", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long keys are handled the same way as short ones. The full literal, however long, is the
        /// lookup name passed unchanged to GetString.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CANNOT_FORCE_COMPLETE_ORDER_NOT_FINALIZED_NOR_SUPPLIED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_FORCE_COMPLETE_ORDER_NOT_FINALIZED_NOR_SUPPLIED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_GET_C2V_REMOTE_MASTER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_GET_C2V_REMOTE_MASTER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_BURN {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_BURN", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_FAINALIZED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_FAINALIZED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_HANDLE_DATE_LOCALTIME {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_HANDLE_DATE_LOCALTIME", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_REGENERATE_REMOVED_PENDING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_REGENERATE_REMOVED_PENDING", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANNOT_TERMINATE_HL_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANNOT_TERMINATE_HL_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CANT_ spelling forms yet another distinct stem, separate from both CAN_NOT_ and
        /// CANNOT_ above. A search for one spelling will not find properties using the others.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CANT_CREATE_FACTORY_OBJECT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANT_CREATE_FACTORY_OBJECT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANT_CREATE_PRODUCT_KEYS_ORDER_NOT_FINALIZED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANT_CREATE_PRODUCT_KEYS_ORDER_NOT_FINALIZED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CANT_FORCE_COMPLETE_ORDER_NOTDISTRIBUTED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CANT_FORCE_COMPLETE_ORDER_NOTDISTRIBUTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CLIENT_CAN_NOT_BE_DELETED_ALLREADY_HAS_KEYS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CLIENT_CAN_NOT_BE_DELETED_ALLREADY_HAS_KEYS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every property in this file returns the type string and performs no formatting. Any
        /// placeholders the resource text may contain are left for the caller to fill.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CONSOLIDATOR_FAILED_TO_ADD_ZERO_VALUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CONSOLIDATOR_FAILED_TO_ADD_ZERO_VALUE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CONSOLIDATOR_INVALID_LICENSE_PARAMETER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CONSOLIDATOR_INVALID_LICENSE_PARAMETER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_CREATE_DOM_PARSER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_CREATE_DOM_PARSER", resourceCulture);
            }
        }
        
        /// <summary>
        /// The COULD_NOT_CREATE_LICENSE_XML_ keys below differ only in their last words. Each is
        /// looked up on its own, and the texts are not combined.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_ACTION_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_ACTION_DEFINED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_COUNT_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_COUNT_DEFINED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_EXPORT_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_EXPORT_DEFINED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_LICENSE_TYPE_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_LICENSE_TYPE_DEFINED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_SEATS_IN_CONCURRENCY_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_SEATS_IN_CONCURRENCY_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The COULD_NOT_FINALIZE_ keys form another group with a shared stem. As before, the
        /// shared part has no effect on lookup, and only the complete literal counts.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ALL_FEATURES_ARE_EXCLUDED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ALL_FEATURES_ARE_EXCLUDED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_ALLREADY_FINALIZED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_ALLREADY_FINALIZED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_COLLISION_ENCOUNTERED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_COLLISION_ENCOUNTERED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_KEYS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_KEYS", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_PRODUCTS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_PRODUCTS", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COULD_NOT_GET_XML_ROOT_ELEMENT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COULD_NOT_GET_XML_ROOT_ELEMENT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_COUNTER_PARAMETER_IS_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_COUNTER_PARAMETER_IS_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same keyed lookup. The literal includes every word of the name exactly as written in the
        /// identifier.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_CREATE_V2C_DIFFERENT_THEN_EXPECTED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CREATE_V2C_DIFFERENT_THEN_EXPECTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CRITICAL_FAULT_RESTART_SERVER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CRITICAL_FAULT_RESTART_SERVER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CURRENT_LICENSE_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CURRENT_LICENSE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CUSTOMER_ALLREADY_HAVE_ORDERS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CUSTOMER_ALLREADY_HAVE_ORDERS", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_CUSTOMER_IS_NOT_ADDED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_CUSTOMER_IS_NOT_ADDED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_CANT_CREATE_LOG_FILE_FOLDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_CANT_CREATE_LOG_FILE_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and BSAPP_FDB_SERVER_DB_CONNECTION_STRING_UNDEFINED below are two separate
        /// names. Each returns its own entry, and swapping one property for the other changes the
        /// text a caller receives.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_DB_CONNECTION_STRING_NOT_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_CONNECTION_STRING_NOT_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Counterpart of the NOT_DEFINED key above. The two resolve independently, so editing one
        /// resource entry leaves the other's text as it was.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_DB_CONNECTION_STRING_UNDEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_CONNECTION_STRING_UNDEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The repeated DB segment is part of the literal, and the lookup uses the whole string as
        /// written.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_DB_DB_PROCEDURE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_DB_PROCEDURE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_ERROR_CONNECTING {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_ERROR_CONNECTING", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_ERROR_EXECUTING_SQL {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_ERROR_EXECUTING_SQL", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_ERROR_PREPARING_SQL {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_ERROR_PREPARING_SQL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same pattern as every other property. Reading it has no side effect beyond the call to
        /// GetString.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_DB_ERROR_SQL_DEADLOCK {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_ERROR_SQL_DEADLOCK", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_SQL_SCRIPT_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_SQL_SCRIPT_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_UNABLE_LOAD_DB_PROCEDURE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_UNABLE_LOAD_DB_PROCEDURE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_UNABLE_READ_SQL_SCRIPT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_UNABLE_READ_SQL_SCRIPT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DB_UNABLE_RECOVER_FROM_DBI_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DB_UNABLE_RECOVER_FROM_DBI_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DC keys that follow share a stem and are each resolved as a separate name.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_DC_DISABLED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DC_DISABLED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DC_NAME_ALREADY_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DC_NAME_ALREADY_DEFINED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DC_NOT_DEFINED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DC_NOT_DEFINED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DC_OBSOLETE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DC_OBSOLETE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_DIFFERENT_LICENSE_TYPE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DIFFERENT_LICENSE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long identifier and literal kept identical, as with all the other properties, so the
        /// property name can be used to find the resource entry.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_DISTRIBUTIONPOINT_CAN_NOT_BE_DELETED_ALLREADY_HAS_ORDERES {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_DISTRIBUTIONPOINT_CAN_NOT_BE_DELETED_ALLREADY_HAS_ORDERES", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EMAIL keys in this run are ordinary entries like the rest, and nothing in these
        /// getters sends or builds mail.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_EMAIL_EMPTY_RECIPIENT_LIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_EMAIL_EMPTY_RECIPIENT_LIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_EMAIL_ERROR_ADD_ATTACHED_FILE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_EMAIL_ERROR_ADD_ATTACHED_FILE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_EMAIL_ERROR_ADD_TEXT_MESSAGE_PART {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_EMAIL_ERROR_ADD_TEXT_MESSAGE_PART", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_EMAIL_ERROR_CREATE_MULTIPART_CONTAINER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_EMAIL_ERROR_CREATE_MULTIPART_CONTAINER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_EMAIL_UNABLE_RELAY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_EMAIL_UNABLE_RELAY", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_FAIL_CREATE_V2C_NO_ORDER_AVAILABLE_FOR_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAIL_CREATE_V2C_NO_ORDER_AVAILABLE_FOR_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only in the order of the HL and SL tokens. They are
        /// distinct names, so each returns its own entry.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_ACTIVATING_HL_KEY_PRODUCT_WITH_SL_KEY_ONLY_PRODUCT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_ACTIVATING_HL_KEY_PRODUCT_WITH_SL_KEY_ONLY_PRODUCT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_FAILED_ACTIVATING_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_ACTIVATING_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_FAILED_APPLY_ADD_LICENSE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_APPLY_ADD_LICENSE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_FAILED_EXTRACT_C2V_UNKNOWN_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_EXTRACT_C2V_UNKNOWN_KEY", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_FAILED_LOCATING_CONTAINER_IDENTIFIER_IN_C2V {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_LOCATING_CONTAINER_IDENTIFIER_IN_C2V", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_FAILED_LOCATING_VENDOR_IDENTIFIER_IN_C2V {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_LOCATING_VENDOR_IDENTIFIER_IN_C2V", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_FAILED_PARSING_LICENSE_DATASET_TO_LICENSE_XML {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_PARSING_LICENSE_DATASET_TO_LICENSE_XML", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last property of this part of the class, built the same way as the rest: its literal is
        /// the key, and the text comes from ResourceManager using resourceCulture.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_FAILED_PRODUCE_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_FAILED_PRODUCE_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT", resourceCulture);
            }
        }
    }
}
