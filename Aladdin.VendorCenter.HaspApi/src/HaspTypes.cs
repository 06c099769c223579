/*
 * Defines the enumerations the HaspApi layer returns and accepts: HaspError for results, and
 * HaspLocation and HaspType for describing and filtering keys. HaspError numbers its members
 * consecutively from 0, then adds aliases that reuse existing numbers.
 */
namespace Aladdin.VendorCenter.HaspApi
{
    // An enumerated list of error codes.
    public enum HaspError
    {
        /// <summary>
        /// Members count up from 0, so HASP_GENERAL_ERROR is 1 and HASP_KEY_BUSY is 46; inserting a
        /// member in the middle renumbers every later one.
        /// </summary>
        HASP_STATUS_OK=0,
	    HASP_GENERAL_ERROR,	
        HASP_INVALID_ADDRESS,
        HASP_INVALID_FEATURE,
        HASP_NOT_ENOUGH_MEMORY,
        HASP_TOO_MANY_OPEN_FEATURES,
        HASP_INVALID_HANDLE,
        HASP_DRIVER_TOO_OLD,
		HASP_DRIVER_NOT_FOUND,
        HASP_INVALID_FORMAT,
        HASP_INVALID_UPDATE_OBJECT,
        HASP_KEY_ID_NOT_FOUND,
        HASP_INVALID_UPDATE_DATA,
        HASP_UPDATE_NOT_SUPPORTED,
        HASP_INVALID_UPDATE_COUNTER,
        HASP_INVALID_VENDOR_CODE,
        HASP_UPDATE_NO_ACKSPACE,
        HASP_TERMINAL_SERVICE_DETECTED,
        HASP_UNKNOWN_ALGORITHM,
        HASP_INVALID_SIGNATURE,
        HASP_FEATURE_NOT_FOUND,
        HASP_LOCAL_COMM_ERR,
        HASP_UNKNOWN_VCODE,
        HASP_INVALID_XML_SCOPE,
        HASP_TOO_MANY_KEYS,
        HASP_TOO_MANY_USERS,
        HASP_BROKEN_SESSION,
        HASP_REMOTE_COMM_ERR,
        HASP_FEATURE_EXPIRED,
        HASP_TOO_OLD_LM,
        HASP_DEVICE_ERROR,
        HASP_TIME_ERROR,
        HASP_VENDORLIB_NOT_FOUND,
        HASP_INVALID_VENDOR_LIB,
        HASP_NO_API_DYLIB,
        HASP_HASP_NOT_FOUND,
        HASP_HARDWARE_MODIFIED,
		HASP_VENDOR_CODE_UNDEFINED,
		HASP_FAILED_TO_CREATE_OBJECT,
		HASP_NO_KEYS_FOUND,
		HASP_XML_PARSE_ERROR,
		HASP_NO_FEATURES_FOUND,
		HASP_CONVERSION_ERROR,
        HASP_MODEL_NOT_SUPPORTED,
		HASP_VERSION_NOT_SUPPORTED,
        HASP_UPDATE_TOO_OLD,
        HASP_KEY_BUSY,

        // Names FactorySrm uses, each by what its callers take it for.
        SUCCESS = HASP_STATUS_OK,
        /// <summary>
        /// Each alias shares the number of the member it names, so a switch cannot list both
        /// labels, and Enum.ToString may print either name for that value.
        /// </summary>
        None = HASP_STATUS_OK,
        HASP_UPDATE_NO_KEY_FEATURE = HASP_NO_KEYS_FOUND,
        HASP_NO_DRIVER = HASP_NO_KEYS_FOUND,
        HASP_DLLINIT_FAILED = HASP_LOCAL_COMM_ERR,
        Enter = HASP_LOCAL_COMM_ERR,
        RUNTIME_BUSY = HASP_KEY_BUSY,
        /// <summary>
        /// Counting resumes after HASP_KEY_BUSY: HASP_MEM_RANGE is 47, HASP_INITIALIZATION_FAILED
        /// 48 and HASP_NOT_MASTERKEY 49, then NoBatch 50, ConnectBatchCountForVendor 51 and Virtual
        /// 52.
        /// </summary>
        HASP_MEM_RANGE = HASP_KEY_BUSY + 1,
        HASP_INITIALIZATION_FAILED,
        HASP_NOT_MASTERKEY,
        IntroMasterNeeded = HASP_NOT_MASTERKEY,
        NoBatch = HASP_NOT_MASTERKEY + 1,
        ConnectBatchCountForVendor,
        Virtual
    }

    // An enumerated list of container types
	public enum HaspLocation
	{
		Local,
		Network,
		Server,
		All,
		/// <summary>
		/// Any equals All, value 3.
		/// </summary>
		Any = All,
	}

    // An enumerated list of HASP types
	public enum HaspType
	{
		HaspHL,
		HaspSL,
		All,
		Unknown,
		/// <summary>
		/// AnyHasp equals All (2) and MasterHL equals HaspHL (0); 0 is also the value of any
		/// HaspType field left unset.
		/// </summary>
		AnyHasp = All,
		MasterHL = HaspHL
	}
}
