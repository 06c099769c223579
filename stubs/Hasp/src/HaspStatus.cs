// Stand-in for the key runtime's .NET API (a device driver's API, which can't be had): the status codes its calls
// return, the names Aladdin.VendorCenter.HaspApi translates.
namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        SystemError,
        ScopeResultsEmpty,
        HaspNotFound,
        TooManyOpenFeatures,
        InvalidHandle,
        DriverTooOld,
        DriverNotFound,
        InvalidFormat,
        InvalidUpdateObject,
        KeyIdNotFound,
        InvalidUpdateData,
        UpdateNotSupported,
        InvalidUpdateCounter,
        InvalidVendorCode,
        UpdateNoAckSpace,
        TerminalServiceDetected,
        InvalidSignature,
        FeatureNotFound,
        LocalCommErr,
        UnknownVcode,
        InvalidXmlScope,
        TooManyKeys,
        TooManyUsers,
        BrokenSession,
        RemoteCommErr,
        TooOldLM,
        DeviceError,
        TimeError,
        UnknownAlgorithm,
        FeatureExpired,
        HardwareModified,
        InvalidFeature,
        NotEnoughMemory,
        NoVlib,
        InvalidVlib,
        NoApiDylib,
        UpdateTooOld,
        InvalidAddress
    }
}
