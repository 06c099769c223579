/*
 * Converts status values from the Aladdin.HASP runtime (HaspStatus) into this library's own
 * HaspError enumeration, which the container and runtime-query code hand back to their callers.
 * The single static method is a plain switch that keeps no state. Each listed runtime status maps
 * to the HaspError member with the matching meaning. Every status not listed falls through to
 * HASP_GENERAL_ERROR, including HaspStatus.SystemError.
 */
using Aladdin.HASP;

namespace Aladdin.VendorCenter.HaspApi
{
	#region Haspd status to HaspApi status converter
	#region ErrorTranslator -- Common class for translating error codes
    /// <summary>
    /// Translates runtime status codes to HaspApi error codes
    /// </summary>
    public class ErrorTranslator
    {
        #region TranslateRuntimeStatus -- Translate Runtime error code to HaspApi error code
        /// <summary>
        /// Translate HASP API RuntimeGetInfo status code to HaspApi error number
        /// </summary>
        /// <param name="inStatus">The code to translate</param>
        /// <returns>a error number in the HaspApi error enumeration</returns>
        public static HaspError TranslateRuntimeStatus(HaspStatus inStatus)
        {
            // toreturn is assigned in every case and in default, so definite assignment holds
            // without an initializer; a new case that forgets to assign it will not compile.
            HaspError toreturn;
            // The mapping goes by name, not by number: HaspError numbers its members in its own
            // order (HASP_INVALID_ADDRESS is 2, HASP_HASP_NOT_FOUND is 35), so this switch, not a
            // cast, is what links the two enumerations.
            switch (inStatus)
            {
                case HaspStatus.StatusOk:
                    toreturn = HaspError.HASP_STATUS_OK;
                    break;
                case HaspStatus.HaspNotFound:
                    toreturn = HaspError.HASP_HASP_NOT_FOUND;
                    break;
                case HaspStatus.TooManyOpenFeatures:
                    toreturn = HaspError.HASP_TOO_MANY_OPEN_FEATURES;
                    break;
                case HaspStatus.InvalidHandle:
                    toreturn = HaspError.HASP_INVALID_HANDLE;
                    break;
                case HaspStatus.DriverTooOld:
                    toreturn = HaspError.HASP_DRIVER_TOO_OLD;
                    break;
                case HaspStatus.DriverNotFound:
                    toreturn = HaspError.HASP_DRIVER_NOT_FOUND;
                    break;
                case HaspStatus.InvalidFormat:
                    toreturn = HaspError.HASP_INVALID_FORMAT;
                    break;
                case HaspStatus.InvalidUpdateObject:
                    toreturn = HaspError.HASP_INVALID_UPDATE_OBJECT;
                    break;
                case HaspStatus.KeyIdNotFound:
                    toreturn = HaspError.HASP_KEY_ID_NOT_FOUND;
                    break;
                case HaspStatus.InvalidUpdateData:
                    toreturn = HaspError.HASP_INVALID_UPDATE_DATA;
                    break;
                case HaspStatus.UpdateNotSupported:
                    toreturn = HaspError.HASP_UPDATE_NOT_SUPPORTED;
                    break;
                case HaspStatus.InvalidUpdateCounter:
                    toreturn = HaspError.HASP_INVALID_UPDATE_COUNTER;
                    break;
                case HaspStatus.InvalidVendorCode:
                    toreturn = HaspError.HASP_INVALID_VENDOR_CODE;
                    break;
                // The runtime name UpdateNoAckSpace maps to HASP_UPDATE_NO_ACKSPACE, spelled
                // slightly differently, so search for both forms when tracing this code.
                case HaspStatus.UpdateNoAckSpace:
                    toreturn = HaspError.HASP_UPDATE_NO_ACKSPACE;
                    break;
                case HaspStatus.TerminalServiceDetected:
                    toreturn = HaspError.HASP_TERMINAL_SERVICE_DETECTED;
                    break;
                case HaspStatus.InvalidSignature:
                    toreturn = HaspError.HASP_INVALID_SIGNATURE;
                    break;
                case HaspStatus.FeatureNotFound:
                    toreturn = HaspError.HASP_FEATURE_NOT_FOUND;
                    break;
                case HaspStatus.LocalCommErr:
                    toreturn = HaspError.HASP_LOCAL_COMM_ERR;
                    break;
                case HaspStatus.UnknownVcode:
                    toreturn = HaspError.HASP_UNKNOWN_VCODE;
                    break;
                case HaspStatus.InvalidXmlScope:
                    toreturn = HaspError.HASP_INVALID_XML_SCOPE;
                    break;
                case HaspStatus.TooManyKeys:
                    toreturn = HaspError.HASP_TOO_MANY_KEYS;
                    break;
                case HaspStatus.TooManyUsers:
                    toreturn = HaspError.HASP_TOO_MANY_USERS;
                    break;
                case HaspStatus.BrokenSession:
                    toreturn = HaspError.HASP_BROKEN_SESSION;
                    break;
                case HaspStatus.RemoteCommErr:
                    toreturn = HaspError.HASP_REMOTE_COMM_ERR;
                    break;
                case HaspStatus.TooOldLM:
                    toreturn = HaspError.HASP_TOO_OLD_LM;
                    break;
                case HaspStatus.DeviceError:
                    toreturn = HaspError.HASP_DEVICE_ERROR;
                    break;
                case HaspStatus.TimeError:
                    toreturn = HaspError.HASP_TIME_ERROR;
                    break;
                case HaspStatus.UnknownAlgorithm:
                    toreturn = HaspError.HASP_UNKNOWN_ALGORITHM;
                    break;
                case HaspStatus.FeatureExpired:
                    toreturn = HaspError.HASP_FEATURE_EXPIRED;
                    break;
                case HaspStatus.HardwareModified:
                    toreturn = HaspError.HASP_HARDWARE_MODIFIED;
                    break;                    
                case HaspStatus.InvalidFeature:
                    toreturn = HaspError.HASP_INVALID_FEATURE;
                    break;
                case HaspStatus.NotEnoughMemory:
                    toreturn = HaspError.HASP_NOT_ENOUGH_MEMORY;
                    break;
                // NoVlib and InvalidVlib map to members with different names,
                // HASP_VENDORLIB_NOT_FOUND and HASP_INVALID_VENDOR_LIB.
                case HaspStatus.NoVlib:
                    toreturn = HaspError.HASP_VENDORLIB_NOT_FOUND;
                    break;
                case HaspStatus.InvalidVlib:
                    toreturn = HaspError.HASP_INVALID_VENDOR_LIB;
                    break;
                case HaspStatus.NoApiDylib:
                    toreturn = HaspError.HASP_NO_API_DYLIB;
                    break;
                case HaspStatus.UpdateTooOld:
                    toreturn = HaspError.HASP_UPDATE_TOO_OLD;
                    break;
                case HaspStatus.InvalidAddress:
                    toreturn = HaspError.HASP_INVALID_ADDRESS;
                    break;
                // Any status without a case lands here. This includes HaspStatus.SystemError, the
                // starting value callers keep when the runtime call throws or is skipped, so a
                // swallowed exception surfaces as HASP_GENERAL_ERROR. It also includes
                // ScopeResultsEmpty, which RuntimeEnvrionment checks before it ever translates. A
                // new runtime status needs its own case, or it is reported as a general error.
                default:
                    toreturn = HaspError.HASP_GENERAL_ERROR;
                    break;
            }
            // HASP_NO_KEYS_FOUND and HASP_XML_PARSE_ERROR never come out of this method;
            // RuntimeEnvrionment assigns them itself.
            return (toreturn);
        }
        #endregion
    }
	#endregion
	#endregion
}
