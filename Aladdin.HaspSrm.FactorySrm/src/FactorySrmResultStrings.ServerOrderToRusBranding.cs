#pragma warning disable 1591

namespace Aladdin.HaspSrm.FactorySrm {
    
    
    internal partial class FactorySrmResultStrings {
        
        /// <summary>
        /// Calls ResourceManager.GetString with the key "BSAPP_FDB_SERVER_ORDER_NOT_DISTRIBUTED"
        /// and resourceCulture. There is no backing field, so two reads with a culture change in
        /// between can return different text. The key is a literal, not nameof. Renaming the
        /// property therefore leaves the lookup on the old key, and editing only the literal points
        /// the property at another entry.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_NOT_DISTRIBUTED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_NOT_DISTRIBUTED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup shape as the property above, keyed "BSAPP_FDB_SERVER_ORDER_WITH_NO_KEYS".
        /// Each property in this class differs from its neighbours only in that literal, which
        /// matches the property name exactly.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_ORDER_WITH_NO_KEYS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_ORDER_WITH_NO_KEYS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned as stored, with no String.Format step. If the entry contains
        /// placeholders, the caller has to fill them before showing the message.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PARAMETER_CANT_BE_EMPTY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_CANT_BE_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup matches the full literal, so this long key must be kept whole. Shortening
        /// either the property name or the literal alone breaks the pairing between them.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PARAMETER_DIDNT_MATCH_MASK_OR_VALIDATION_SUBROUTINE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_DIDNT_MATCH_MASK_OR_VALIDATION_SUBROUTINE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate key from BSAPP_FDB_SERVER_PARAMETER_DONT_EXIST_IN_DB just below. The two share
        /// a prefix but resolve to independent entries, so editing one message leaves the other
        /// unchanged.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PARAMETER_DONT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_DONT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_PARAMETER_DONT_EXIST_IN_DB {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_DONT_EXIST_IN_DB", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter has no fallback. Whatever GetString yields for a key absent from the
        /// resources reaches the caller directly, and nothing in this property substitutes default
        /// text.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PARAMETER_DONT_MATCH_ITS_TYPE_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_DONT_MATCH_ITS_TYPE_NOT_SUPPLIED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from BSAPP_FDB_SERVER_PARAMETER_NOT_UNIQUE further down only by the word IS.
        /// They are two distinct resource names, and code that wants one message must reference the
        /// exact property, because the other returns its own entry.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PARAMETER_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_PARAMETER_LENGTH_EXCEEDED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_LENGTH_EXCEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up under its own key rather than sharing the entry read by
        /// BSAPP_FDB_SERVER_PARAMETER_IS_NOT_UNIQUE. Translations must supply both names, or one of
        /// the two getters comes back without text.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PARAMETER_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_NOT_UNIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read through the same ResourceManager instance as every other property here. Every
        /// message therefore comes from the same resource source and follows the same
        /// resourceCulture value.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PARAMETER_REQUIRED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PARAMETER_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key "BSAPP_FDB_SERVER_PRODUCT_ALREADY_ACTIVATED_WITH_ANOTHER_KEY" is passed verbatim.
        /// Underscores and letter case are part of the name GetString matches.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PRODUCT_ALREADY_ACTIVATED_WITH_ANOTHER_KEY {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PRODUCT_ALREADY_ACTIVATED_WITH_ANOTHER_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only in their final word, DELETE versus UPDATE. Each maps
        /// to its own entry, so a caller choosing between them selects the message purely by which
        /// property it reads.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_DELETE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_DELETE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_UPDATE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// No state is touched besides the two shared members. Reading this property has no side
        /// effect apart from the resource lookup itself.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PRODUCT_NOT_EMBEDDED_IN_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PRODUCT_NOT_EMBEDDED_IN_ORDER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_PRODUCT_SCOPE_IN_USE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PRODUCT_SCOPE_IN_USE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key "BSAPP_FDB_SERVER_PRODUCTKEY_LOCKED_OR_NO_EXIST" keeps PRODUCTKEY as one word. A
        /// literal written as PRODUCT_KEY would name a different, separate resource.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PRODUCTKEY_LOCKED_OR_NO_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PRODUCTKEY_LOCKED_OR_NO_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of the longest keys in the class. The literal must stay identical to the resource
        /// name, so wrapping or shortening it for readability is not possible without changing the
        /// resource data too.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_PRODUCTKEYS_IS_EQUAL_TO_KEYCOUNT_CANNOT_INSERT_PRODUCTKEYS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_PRODUCTKEYS_IS_EQUAL_TO_KEYCOUNT_CANNOT_INSERT_PRODUCTKEYS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three REPORT_EXPORT_FAILED_CREATE_* properties from here on end in FILE, OBJECT and
        /// STREAM. They read three independent entries, and none of them falls back to another when
        /// its own text is absent.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_FILE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_FILE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_OBJECT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_OBJECT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_STREAM {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_STREAM", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours, this property receives no arguments. Details such as which export
        /// parameters were involved cannot be inserted here and must be added by the caller.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_REPORT_MISSING_EXPORT_PARAMETERS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_REPORT_MISSING_EXPORT_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_REPORT_NOT_SUPPORTED_FORMAT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_REPORT_NOT_SUPPORTED_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from BSAPP_FDB_SERVER_PARAMETER_IS_NOT_UNIQUE even though the wording pattern
        /// matches. Scope and parameter messages use their own keys.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_SCOPE_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_SCOPE_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_SEATS_CHARGE_NOT_ENABLED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_SEATS_CHARGE_NOT_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal "BSAPP_FDB_SERVER_SEATS_POOL_TO_SMALL" must stay exactly as written, because
        /// the lookup compares it with the resource name character for character.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_SEATS_POOL_TO_SMALL {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_SEATS_POOL_TO_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each access re-reads resourceCulture. A caller that shows this message at different
        /// times after changing that field sees the text in the culture current at each read.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_SESSION_TIME_RUN_OUT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_SESSION_TIME_RUN_OUT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike most neighbours, this key carries no failure wording. It is still fetched by
        /// exactly the same GetString call, so nothing in this class distinguishes it from the
        /// error entries.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_STARTUP_MODE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_STARTUP_MODE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_TAMPERING_DETECTED_IN_DB {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_TAMPERING_DETECTED_IN_DB", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_UNACKNOWLEDGED_ORDERS_EXIST_AND_MUST_BE_BURNED_FIRST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_UNACKNOWLEDGED_ORDERS_EXIST_AND_MUST_BE_BURNED_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and BSAPP_FDB_SERVER_UNKNOWN_KEY_IN_LICENSE_PARAMETER_DATA_SET below share the
        /// LICENSE_PARAMETER_DATA_SET ending. They are two different entries, one for an undefined
        /// value and one for an unknown key.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_UNDEFINED_VALUE_IN_LICENSE_PARAMETER_DATA_SET {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_UNDEFINED_VALUE_IN_LICENSE_PARAMETER_DATA_SET", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_UNKNOWN_CONCURRENCY_TYPE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_UNKNOWN_CONCURRENCY_TYPE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_UNKNOWN_KEY_IN_LICENSE_PARAMETER_DATA_SET {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_UNKNOWN_KEY_IN_LICENSE_PARAMETER_DATA_SET", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key "BSAPP_FDB_SERVER_UNLOCKED_SL_CONTAINER_CANNOT_BE_INTRODUCED" is used as written.
        /// The SL part is matched literally like the rest of the name.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_UNLOCKED_SL_CONTAINER_CANNOT_BE_INTRODUCED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_UNLOCKED_SL_CONTAINER_CANNOT_BE_INTRODUCED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_UPDATE_ALREADY_INSTALLED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_UPDATE_ALREADY_INSTALLED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_USED_PRODUCT_CANNOT_CHANGE_PRODUCT_SCOPE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_USED_PRODUCT_CANNOT_CHANGE_PRODUCT_SCOPE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_USER_LOCKED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_USER_LOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two vendor-related keys that follow use different word orders around C2V. Each
        /// literal has to remain byte-for-byte equal to its resource name, so spelling the pair the
        /// same way would break at least one lookup.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_VENDOR_IDENTIFIER_IN_C2V_AND_KEY_MISTMACH {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_VENDOR_IDENTIFIER_IN_C2V_AND_KEY_MISTMACH", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_VENDOR_MISSMATCH_IN_ORDER_AND_C2V {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_VENDOR_MISSMATCH_IN_ORDER_AND_C2V", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here to BSAPP_FDB_SERVER_WRONG_USERNAME_OR_PASSWORD the keys share the WRONG_
        /// prefix. Every one is still a separate resource, and there is no grouping logic in code.
        /// </summary>
        internal static string BSAPP_FDB_SERVER_WRONG_DATA_FORMAT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_WRONG_DATA_FORMAT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_WRONG_INPUT_PARAMETER {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_WRONG_INPUT_PARAMETER", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_WRONG_KEY_STATUS {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_WRONG_KEY_STATUS", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_SERVER_WRONG_USERNAME_OR_PASSWORD {
            get {
                return ResourceManager.GetString("BSAPP_FDB_SERVER_WRONG_USERNAME_OR_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix changes here from BSAPP_FDB_SERVER_ to BSAPP_FDB_. The lookup does not
        /// interpret prefixes, so this grouping matters only for naming the resource entries.
        /// </summary>
        internal static string BSAPP_FDB_UNSPECIFIED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_UNSPECIFIED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The user entries from here through BSAPP_FDB_USER_NOT_IN_EDIT_MODE each resolve
        /// independently. Adding a new user message means adding both a resource entry and a getter
        /// with a matching literal.
        /// </summary>
        internal static string BSAPP_FDB_USER_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_USER_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_USER_LOCKED_IN_EDIT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_USER_LOCKED_IN_EDIT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_USER_NAME_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_USER_NAME_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_USER_NOT_IN_EDIT_MODE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_USER_NOT_IN_EDIT_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key "BSAPP_FDB_VENDOR_ALLREADY_EXIST" is kept exactly as the resource names it. Altering
        /// the literal's spelling without renaming the resource entry would leave the getter
        /// without its text.
        /// </summary>
        internal static string BSAPP_FDB_VENDOR_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_VENDOR_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_VENDOR_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_VENDOR_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_VENDOR_NAME_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_VENDOR_NAME_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is distinct from the later BSAPP_PASSWORDS_DONT_MATCH and BSAPP_INVALID_PASSWORD_*
        /// entries. Password messages are spread over several unrelated keys, and callers pick the
        /// one that fits by property name.
        /// </summary>
        internal static string BSAPP_FDB_WRONG_CURRENT_PASSWORD {
            get {
                return ResourceManager.GetString("BSAPP_FDB_WRONG_CURRENT_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BSAPP_HASP_ group starts here and runs through BSAPP_HASP_XML_PARSE_ERROR. Each
        /// getter returns text only; no status code or number is attached, so any mapping from
        /// codes to these properties lies with the caller.
        /// </summary>
        internal static string BSAPP_HASP_BROKEN_SESSION {
            get {
                return ResourceManager.GetString("BSAPP_HASP_BROKEN_SESSION", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_CONVERSION_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_HASP_CONVERSION_ERROR", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_DEVICE_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_HASP_DEVICE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// BSAPP_HASP_DRIVER_NOT_FOUND and BSAPP_HASP_DRIVER_TOO_OLD below are separate entries. A
        /// caller that needs the text for one case reads that property alone, and the other is not
        /// consulted.
        /// </summary>
        internal static string BSAPP_HASP_DRIVER_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_HASP_DRIVER_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_DRIVER_TOO_OLD {
            get {
                return ResourceManager.GetString("BSAPP_HASP_DRIVER_TOO_OLD", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_FAILED_TO_CREATE_OBJECT {
            get {
                return ResourceManager.GetString("BSAPP_HASP_FAILED_TO_CREATE_OBJECT", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_FEATURE_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_HASP_FEATURE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_GENERAL_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_HASP_GENERAL_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats HASP twice, as "BSAPP_HASP_HASP_NOT_FOUND". Removing the repeat in
        /// either the property name or the literal would desynchronize the two or miss the
        /// resource.
        /// </summary>
        internal static string BSAPP_HASP_HASP_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_HASP_HASP_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_ADDRESS {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_ADDRESS", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_FORMAT {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_FORMAT", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_HANDLE {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_HANDLE", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_SIGNATURE {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_SIGNATURE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three INVALID_UPDATE_* keys, ending in COUNTER, DATA and OBJECT, are looked up
        /// separately. Localizing one does not affect the others.
        /// </summary>
        internal static string BSAPP_HASP_INVALID_UPDATE_COUNTER {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_UPDATE_COUNTER", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_UPDATE_DATA {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_UPDATE_DATA", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_UPDATE_OBJECT {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_UPDATE_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// BSAPP_HASP_INVALID_VENDOR_CODE and BSAPP_HASP_UNKNOWN_VCODE further down are different
        /// keys with different resource entries. Reading one never returns the other's text.
        /// </summary>
        internal static string BSAPP_HASP_INVALID_VENDOR_CODE {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_VENDOR_CODE", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_VENDOR_LIB {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_VENDOR_LIB", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_INVALID_XML_SCOPE {
            get {
                return ResourceManager.GetString("BSAPP_HASP_INVALID_XML_SCOPE", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_KEY_BUSY {
            get {
                return ResourceManager.GetString("BSAPP_HASP_KEY_BUSY", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_KEY_ID_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_HASP_KEY_ID_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        /// Not the same entry as BSAPP_LOCAL_COMM_ERR later in the class. The two differ by the
        /// HASP segment and are fetched under their own exact names.
        /// </summary>
        internal static string BSAPP_HASP_LOCAL_COMM_ERR {
            get {
                return ResourceManager.GetString("BSAPP_HASP_LOCAL_COMM_ERR", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_MODEL_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BSAPP_HASP_MODEL_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DYLIB key is fetched like every other property here. No platform check happens in
        /// this getter, so it returns its text regardless of the operating system.
        /// </summary>
        internal static string BSAPP_HASP_NO_API_DYLIB {
            get {
                return ResourceManager.GetString("BSAPP_HASP_NO_API_DYLIB", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_NO_FEATURES_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_HASP_NO_FEATURES_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_NO_KEYS_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_HASP_NO_KEYS_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_REMOTE_COMM_ERR {
            get {
                return ResourceManager.GetString("BSAPP_HASP_REMOTE_COMM_ERR", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_TERMINAL_SERVICE_DETECTED {
            get {
                return ResourceManager.GetString("BSAPP_HASP_TERMINAL_SERVICE_DETECTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_TIME_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_HASP_TIME_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TOO_MANY_* properties from here, ending in KEYS, OPEN_FEATURES and USERS, are
        /// independent entries. Each call yields only the stored sentence for its own key.
        /// </summary>
        internal static string BSAPP_HASP_TOO_MANY_KEYS {
            get {
                return ResourceManager.GetString("BSAPP_HASP_TOO_MANY_KEYS", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_TOO_MANY_OPEN_FEATURES {
            get {
                return ResourceManager.GetString("BSAPP_HASP_TOO_MANY_OPEN_FEATURES", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_TOO_MANY_USERS {
            get {
                return ResourceManager.GetString("BSAPP_HASP_TOO_MANY_USERS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key "BSAPP_HASP_TOO_OLD_LM" is passed unchanged. Its parts are not interpreted anywhere
        /// in this class.
        /// </summary>
        internal static string BSAPP_HASP_TOO_OLD_LM {
            get {
                return ResourceManager.GetString("BSAPP_HASP_TOO_OLD_LM", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_UNKNOWN_VCODE {
            get {
                return ResourceManager.GetString("BSAPP_HASP_UNKNOWN_VCODE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three UPDATE_* entries from here on are read the same way. The variable parts of
        /// each message, if any, are not filled in by these getters.
        /// </summary>
        internal static string BSAPP_HASP_UPDATE_NO_ACKSPACE {
            get {
                return ResourceManager.GetString("BSAPP_HASP_UPDATE_NO_ACKSPACE", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_UPDATE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BSAPP_HASP_UPDATE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_UPDATE_TOO_OLD {
            get {
                return ResourceManager.GetString("BSAPP_HASP_UPDATE_TOO_OLD", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_VENDOR_CODE_UNDEFINED {
            get {
                return ResourceManager.GetString("BSAPP_HASP_VENDOR_CODE_UNDEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key "BSAPP_HASP_VENDORLIB_NOT_FOUND" writes VENDORLIB as one word. That differs from
        /// BSAPP_HASP_INVALID_VENDOR_LIB above, and both spellings must remain as their resource
        /// entries name them.
        /// </summary>
        internal static string BSAPP_HASP_VENDORLIB_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_HASP_VENDORLIB_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_VERSION_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BSAPP_HASP_VERSION_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_HASP_XML_PARSE_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_HASP_XML_PARSE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix returns to a bare BSAPP_ here. The following entries sit outside the FDB and
        /// HASP groups but use the same lookup.
        /// </summary>
        internal static string BSAPP_INVALID_CUSTOMER_NAME {
            get {
                return ResourceManager.GetString("BSAPP_INVALID_CUSTOMER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property, BSAPP_INVALID_PASSWORD_LENGTH and BSAPP_PASSWORDS_DONT_MATCH are three
        /// separate keys. No length limit or comparison happens here; they only supply message
        /// text.
        /// </summary>
        internal static string BSAPP_INVALID_PASSWORD_CONFIRM_MISMATCH {
            get {
                return ResourceManager.GetString("BSAPP_INVALID_PASSWORD_CONFIRM_MISMATCH", resourceCulture);
            }
        }
        
        internal static string BSAPP_INVALID_PASSWORD_LENGTH {
            get {
                return ResourceManager.GetString("BSAPP_INVALID_PASSWORD_LENGTH", resourceCulture);
            }
        }
        
        internal static string BSAPP_KEYS_IN_ORDER_INCOMPATIBLE_WITH_PRODUCTS {
            get {
                return ResourceManager.GetString("BSAPP_KEYS_IN_ORDER_INCOMPATIBLE_WITH_PRODUCTS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from BSAPP_HASP_LOCAL_COMM_ERR. A caller choosing between them decides which
        /// resource is shown, since the getters share nothing but the lookup mechanism.
        /// </summary>
        internal static string BSAPP_LOCAL_COMM_ERR {
            get {
                return ResourceManager.GetString("BSAPP_LOCAL_COMM_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LOCATEHASP_ properties from here through BSAPP_LOCATEHASP_NO_CUSTOMER_FOUND each
        /// return one fixed message. A customer identifier is not passed in, so it cannot appear
        /// unless the caller adds it.
        /// </summary>
        internal static string BSAPP_LOCATEHASP_INVALID_CUSTOMER_ID {
            get {
                return ResourceManager.GetString("BSAPP_LOCATEHASP_INVALID_CUSTOMER_ID", resourceCulture);
            }
        }
        
        internal static string BSAPP_LOCATEHASP_KEY_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_LOCATEHASP_KEY_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_LOCATEHASP_NO_CUSTOMER_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_LOCATEHASP_NO_CUSTOMER_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MEMORY_FILE_ group runs from here to BSAPP_MEMORY_FILE_XML_FILE_CREATION_FAILED. The
        /// two INVALID_XML_STRUCTURE_SEGMENT and _SEGMENTS keys differ only by a trailing S, and
        /// each reads its own entry.
        /// </summary>
        internal static string BSAPP_MEMORY_FILE_INCOMPATIBLE_SEGMENT_LENGTH_DETECTED {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_INCOMPATIBLE_SEGMENT_LENGTH_DETECTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_MEMORY_FILE_INVALID_FILE_PATH {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_INVALID_FILE_PATH", resourceCulture);
            }
        }
        
        internal static string BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_FILE_ID {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_FILE_ID", resourceCulture);
            }
        }
        
        internal static string BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENT {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENT", resourceCulture);
            }
        }
        
        internal static string BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENTS {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENTS", resourceCulture);
            }
        }
        
        internal static string BSAPP_MEMORY_FILE_NO_COMPATIBLE_SEGMENTS_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_NO_COMPATIBLE_SEGMENTS_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        /// BSAPP_MEMORY_FILE_STATUS_UNSPECIFIED is a different key from BSAPP_FDB_UNSPECIFIED. Each
        /// group has its own unspecified message, and one is never substituted for the other.
        /// </summary>
        internal static string BSAPP_MEMORY_FILE_STATUS_UNSPECIFIED {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_STATUS_UNSPECIFIED", resourceCulture);
            }
        }
        
        internal static string BSAPP_MEMORY_FILE_WRONG_MEMORY_FILE_ID {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_WRONG_MEMORY_FILE_ID", resourceCulture);
            }
        }
        
        internal static string BSAPP_MEMORY_FILE_XML_FILE_CREATION_FAILED {
            get {
                return ResourceManager.GetString("BSAPP_MEMORY_FILE_XML_FILE_CREATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// BSAPP_NO_HASP_KEY_CONNECTED and BSAPP_NO_HASP_KEY_SELECTED below are distinct entries.
        /// The getters do not check hardware state; they only return text.
        /// </summary>
        internal static string BSAPP_NO_HASP_KEY_CONNECTED {
            get {
                return ResourceManager.GetString("BSAPP_NO_HASP_KEY_CONNECTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_NO_HASP_KEY_SELECTED {
            get {
                return ResourceManager.GetString("BSAPP_NO_HASP_KEY_SELECTED", resourceCulture);
            }
        }
        
        internal static string BSAPP_PASSWORDS_DONT_MATCH {
            get {
                return ResourceManager.GetString("BSAPP_PASSWORDS_DONT_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RTE_INST_ group runs from here through BSAPP_RTE_INST_PACK_FAILURE. Abbreviations in
        /// these keys, such as V2C, VLIB, AKS, AKSU and CABARC, are matched literally and are not
        /// processed in this class.
        /// </summary>
        internal static string BSAPP_RTE_INST_CUSTOMIZED {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_CUSTOMIZED", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_DATA {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_DATA", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_ERR_V2C_NOTFOUND {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_ERR_V2C_NOTFOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_ERR_VLIB_NOTFOUND {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_ERR_VLIB_NOTFOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_INCOMPATIBLE_VENDOR {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_INCOMPATIBLE_VENDOR", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_MEMALLOC {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_MEMALLOC", resourceCulture);
            }
        }
        
        /// <summary>
        /// BSAPP_RTE_INST_NO_AKS_PACK and BSAPP_RTE_INST_NO_AKSU_PACK differ by a single letter.
        /// Each literal must match its own resource name, or the wrong entry is read or none is
        /// found.
        /// </summary>
        internal static string BSAPP_RTE_INST_NO_AKS_PACK {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_NO_AKS_PACK", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_NO_AKSU_PACK {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_NO_AKSU_PACK", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_NO_CABARC {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_NO_CABARC", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_NO_DEST_PATH {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_NO_DEST_PATH", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_NO_INST {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_NO_INST", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_NOT_PROVISIONAL {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_NOT_PROVISIONAL", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_OLD_INST {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_OLD_INST", resourceCulture);
            }
        }
        
        internal static string BSAPP_RTE_INST_PACK_FAILURE {
            get {
                return ResourceManager.GetString("BSAPP_RTE_INST_PACK_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RUS_BRANDING_ properties from here to the end of the class follow the same pattern.
        /// A new branding message needs a matching resource entry and a getter whose literal equals
        /// the property name.
        /// </summary>
        internal static string BSAPP_RUS_BRANDING_CANNOT_SAVE_FILE_INVALID_LOCATION {
            get {
                return ResourceManager.GetString("BSAPP_RUS_BRANDING_CANNOT_SAVE_FILE_INVALID_LOCATION", resourceCulture);
            }
        }
        
        internal static string BSAPP_RUS_BRANDING_FILE_COPY_ERR {
            get {
                return ResourceManager.GetString("BSAPP_RUS_BRANDING_FILE_COPY_ERR", resourceCulture);
            }
        }
        
        internal static string BSAPP_RUS_BRANDING_FILE_ERR {
            get {
                return ResourceManager.GetString("BSAPP_RUS_BRANDING_FILE_ERR", resourceCulture);
            }
        }
        
        internal static string BSAPP_RUS_BRANDING_FILE_MISSING {
            get {
                return ResourceManager.GetString("BSAPP_RUS_BRANDING_FILE_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last property in the class, keyed "BSAPP_RUS_BRANDING_INTERNAL". Like the
        /// others it re-reads resourceCulture on every access and returns the stored text without
        /// formatting or a fallback.
        /// </summary>
        internal static string BSAPP_RUS_BRANDING_INTERNAL {
            get {
                return ResourceManager.GetString("BSAPP_RUS_BRANDING_INTERNAL", resourceCulture);
            }
        }
    }
}
