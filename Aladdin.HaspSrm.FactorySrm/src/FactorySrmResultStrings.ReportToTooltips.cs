/*
 * Exposes localized strings as static read-only properties. Their keys fall into prefix groups:
 * REPORT, RND_View, ROLE, RTE_INSTALLER, SCHEDULE, SCHEDULES, SEARCH, SESSION, SPLASH, STATUS,
 * STATUSBAR, STGF and TTIPS, plus one key named Test. Every getter works the same way: it passes
 * its own key literal and the shared resourceCulture value to ResourceManager.GetString and
 * returns the result directly. Nothing is cached, so each read repeats the lookup and uses
 * whatever culture resourceCulture holds at that moment. ResourceManager and resourceCulture are
 * the only state the getters touch, and no getter depends on another being called first.
 */
namespace Aladdin.HaspSrm.FactorySrm {
    internal partial class FactorySrmResultStrings {
        
        /// <summary>
        /// The REPORT_COLUMN_ group starts here and runs through REPORT_COLUMN_UserName. The string
        /// literal, not the property name, is what locates the resource entry. Renaming a property
        /// therefore leaves the lookup working, but editing a literal needs the same change to the
        /// resource entry or the lookup will miss it.
        /// </summary>
        internal static string REPORT_COLUMN_HASP_HL_Net_250P {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_Net_250P", resourceCulture);
            }
        }

        /// <summary>
        /// Net_250P, Net_50 and the NetTime_ variants below are separate keys with separate
        /// entries. Nothing here derives one from another, so each is found only by its own
        /// literal.
        /// </summary>
        internal static string REPORT_COLUMN_HASP_HL_Net_50 {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_Net_50", resourceCulture);
            }
        }

        /// <summary>
        /// The NetTime_ keys follow the same suffix style as the Net_ keys above. They share no
        /// entry with them, and each getter reads only its own key.
        /// </summary>
        internal static string REPORT_COLUMN_HASP_HL_NetTime_10 {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_NetTime_10", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_HASP_HL_NetTime_250P {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_NetTime_250P", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_HASP_HL_NetTime_50 {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_NetTime_50", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_HASP_HL_Pro {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_Pro", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_HASP_HL_Time {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_Time", resourceCulture);
            }
        }
        
        /// <summary>
        /// REPORT_COLUMN_HASP_SL sits beside the HASP_HL keys but is looked up under its own key.
        /// This class does no prefix lookup and no fallback from one related key to another.
        /// </summary>
        internal static string REPORT_COLUMN_HASP_SL {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_SL", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_COLUMN_HASPID and REPORT_COLUMN_KeyIdentifier are distinct keys, so their texts
        /// can be worded differently in each culture.
        /// </summary>
        internal static string REPORT_COLUMN_HASPID {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASPID", resourceCulture);
            }
        }

        /// <summary>
        /// This entry is separate from REPORT_INPUT_KeyIdentifier further down. Changing the text
        /// of one resource entry leaves the other as it was.
        /// </summary>
        internal static string REPORT_COLUMN_KeyIdentifier {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_KeyIdentifier", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_LicenseType {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_LicenseType", resourceCulture);
            }
        }

        /// <summary>
        /// The Number* keys from here through REPORT_COLUMN_NumberOfSeats take no arguments and do
        /// no formatting. Each returns the stored text unchanged, and no count is computed in this
        /// class.
        /// </summary>
        internal static string REPORT_COLUMN_NumberBurned {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberBurned", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfActivations {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfActivations", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfActivities {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfActivities", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfChannels {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfChannels", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfKeys {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfKeys", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfLicenses {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfLicenses", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfOrders {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfOrders", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfProducts {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfProducts", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_NumberOfSeats {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_NumberOfSeats", resourceCulture);
            }
        }

        /// <summary>
        /// The Order* keys are independent entries. REPORT_COLUMN_OrderStatus is not tied to the
        /// STATUS_ keys near the end; those are looked up separately.
        /// </summary>
        internal static string REPORT_COLUMN_OrderComment {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_OrderComment", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_OrderID {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_OrderID", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_OrderRef {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_OrderRef", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_OrderStatus {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_OrderStatus", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_OrderType {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_OrderType", resourceCulture);
            }
        }
        
        internal static string REPORT_COLUMN_OutputDataFormat {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_OutputDataFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The three Percent* keys return only their stored text, and no percentage is calculated
        /// here.
        /// </summary>
        internal static string REPORT_COLUMN_PercentOfActivityTypesByDate {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_PercentOfActivityTypesByDate", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_PercentOfBurntKeyTypesByDate {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_PercentOfBurntKeyTypesByDate", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_PercentOfSeatConsumption {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_PercentOfSeatConsumption", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Perpetual {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Perpetual", resourceCulture);
            }
        }

        /// <summary>
        /// The Product* keys are looked up by fixed literals. Nothing here maps a product status or
        /// type value to a string, so the caller decides which property to read.
        /// </summary>
        internal static string REPORT_COLUMN_ProductDescription {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProductDescription", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ProductID {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProductID", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ProductKey {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProductKey", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ProductName {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProductName", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ProductScope {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProductScope", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ProductStatus {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProductStatus", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ProductType {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProductType", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ProvisionalLicense {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ProvisionalLicense", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Reports {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Reports", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_COLUMN_SeatsConsumed and REPORT_COLUMN_SeatsLeft are two unrelated lookups. The
        /// class keeps no arithmetic link between them.
        /// </summary>
        internal static string REPORT_COLUMN_SeatsConsumed {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_SeatsConsumed", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_SeatsLeft {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_SeatsLeft", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_TimePeriod {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_TimePeriod", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_COLUMN_Unknown, REPORT_EXPORT_Type_Unknown and REPORT_INPUT_Unknown are three
        /// different keys. A caller needing an unknown-value text has to read the one from the
        /// matching group.
        /// </summary>
        internal static string REPORT_COLUMN_Unknown {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Unknown", resourceCulture);
            }
        }
        
        internal static string REPORT_COLUMN_UsableKeyTypesDS {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_UsableKeyTypesDS", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last REPORT_COLUMN_ key; the keys after it switch to the REPORT_EXPORT_
        /// prefix.
        /// </summary>
        internal static string REPORT_COLUMN_UserName {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_UserName", resourceCulture);
            }
        }

        /// <summary>
        /// The REPORT_EXPORT_ keys come in Message and Title pairs for error and success. Each half
        /// of a pair is a separate lookup, so a caller needing both makes two calls, and each call
        /// goes through ResourceManager again.
        /// </summary>
        internal static string REPORT_EXPORT_Error_Message {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Error_Message", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_EXPORT_Error_Title is a different key from REPORT_Title_ExportError and from
        /// RND_View_Export_Error_Title. All three are stored and localized separately.
        /// </summary>
        internal static string REPORT_EXPORT_Error_Title {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Error_Title", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_SaveFile_Title {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_SaveFile_Title", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Success_Message {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Success_Message", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Success_Title {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Success_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Each export format from here has a pair of keys: a plain one and one ending in
        /// _FileBrowser, for Csv, Doc, Pdf, Rtf and Xls. No key is built from a format name at run
        /// time, so adding a format means adding both properties and both resource entries by hand.
        /// </summary>
        internal static string REPORT_EXPORT_Type_Csv {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Csv", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Csv_FileBrowser {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Csv_FileBrowser", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Doc {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Doc", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Doc_FileBrowser {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Doc_FileBrowser", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Pdf {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Pdf", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Pdf_FileBrowser {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Pdf_FileBrowser", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Rtf {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Rtf", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Rtf_FileBrowser {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Rtf_FileBrowser", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_EXPORT_Type_Unknown has no _FileBrowser partner, unlike the five named formats
        /// around it.
        /// </summary>
        internal static string REPORT_EXPORT_Type_Unknown {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Unknown", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Xls {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Xls", resourceCulture);
            }
        }

        internal static string REPORT_EXPORT_Type_Xls_FileBrowser {
            get {
                return ResourceManager.GetString("REPORT_EXPORT_Type_Xls_FileBrowser", resourceCulture);
            }
        }

        /// <summary>
        /// The three REPORT_FORM_DISPLAY_MODE_ keys (ChartOnly, DataAndChart and DataOnly) each
        /// return one fixed entry. None of them knows which mode is current.
        /// </summary>
        internal static string REPORT_FORM_DISPLAY_MODE_ChartOnly {
            get {
                return ResourceManager.GetString("REPORT_FORM_DISPLAY_MODE_ChartOnly", resourceCulture);
            }
        }

        internal static string REPORT_FORM_DISPLAY_MODE_DataAndChart {
            get {
                return ResourceManager.GetString("REPORT_FORM_DISPLAY_MODE_DataAndChart", resourceCulture);
            }
        }

        internal static string REPORT_FORM_DISPLAY_MODE_DataOnly {
            get {
                return ResourceManager.GetString("REPORT_FORM_DISPLAY_MODE_DataOnly", resourceCulture);
            }
        }

        /// <summary>
        /// The REPORT_INPUT_ keys run through REPORT_INPUT_VendorID. Their position in the class
        /// carries no meaning, because every lookup is by its literal.
        /// </summary>
        internal static string REPORT_INPUT_ChannelID {
            get {
                return ResourceManager.GetString("REPORT_INPUT_ChannelID", resourceCulture);
            }
        }

        internal static string REPORT_INPUT_CustomerID {
            get {
                return ResourceManager.GetString("REPORT_INPUT_CustomerID", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_INPUT_EndDate and REPORT_INPUT_StartDate are independent entries. This class does
        /// no date handling, so no check that a start precedes an end is made here.
        /// </summary>
        internal static string REPORT_INPUT_EndDate {
            get {
                return ResourceManager.GetString("REPORT_INPUT_EndDate", resourceCulture);
            }
        }

        internal static string REPORT_INPUT_KeyIdentifier {
            get {
                return ResourceManager.GetString("REPORT_INPUT_KeyIdentifier", resourceCulture);
            }
        }

        internal static string REPORT_INPUT_LastReoccurrence {
            get {
                return ResourceManager.GetString("REPORT_INPUT_LastReoccurrence", resourceCulture);
            }
        }

        internal static string REPORT_INPUT_StartDate {
            get {
                return ResourceManager.GetString("REPORT_INPUT_StartDate", resourceCulture);
            }
        }

        internal static string REPORT_INPUT_TillReoccurrence {
            get {
                return ResourceManager.GetString("REPORT_INPUT_TillReoccurrence", resourceCulture);
            }
        }

        /// <summary>
        /// This is the REPORT_INPUT_ counterpart of the Unknown keys in the column and export
        /// groups, and it is looked up on its own.
        /// </summary>
        internal static string REPORT_INPUT_Unknown {
            get {
                return ResourceManager.GetString("REPORT_INPUT_Unknown", resourceCulture);
            }
        }

        internal static string REPORT_INPUT_VendorID {
            get {
                return ResourceManager.GetString("REPORT_INPUT_VendorID", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_Print_Dates and REPORT_Print_Dates_Template are distinct keys. The template
        /// getter returns its stored text as is and fills nothing in, so any substitution is up to
        /// the caller.
        /// </summary>
        internal static string REPORT_Print_Dates {
            get {
                return ResourceManager.GetString("REPORT_Print_Dates", resourceCulture);
            }
        }

        internal static string REPORT_Print_Dates_Template {
            get {
                return ResourceManager.GetString("REPORT_Print_Dates_Template", resourceCulture);
            }
        }

        internal static string REPORT_Print_InputFormat {
            get {
                return ResourceManager.GetString("REPORT_Print_InputFormat", resourceCulture);
            }
        }

        internal static string REPORT_Print_InputsTitle {
            get {
                return ResourceManager.GetString("REPORT_Print_InputsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_Print_NamePrefix is returned unchanged, and this class never joins it to
        /// anything.
        /// </summary>
        internal static string REPORT_Print_NamePrefix {
            get {
                return ResourceManager.GetString("REPORT_Print_NamePrefix", resourceCulture);
            }
        }

        internal static string REPORT_Print_SummaryTitle {
            get {
                return ResourceManager.GetString("REPORT_Print_SummaryTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three Default_Error keys follow, for ReportExport, ReportGeneration and ReportPrint.
        /// Each is a fixed text with no arguments, fetched again on every read.
        /// </summary>
        internal static string REPORT_ReportExport_Default_Error {
            get {
                return ResourceManager.GetString("REPORT_ReportExport_Default_Error", resourceCulture);
            }
        }

        internal static string REPORT_ReportGeneration_Default_Error {
            get {
                return ResourceManager.GetString("REPORT_ReportGeneration_Default_Error", resourceCulture);
            }
        }

        internal static string REPORT_ReportPrint_Default_Error {
            get {
                return ResourceManager.GetString("REPORT_ReportPrint_Default_Error", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_Title_ExportError and REPORT_Title_PrintError are separate from
        /// REPORT_EXPORT_Error_Title above, so similar titles can be worded differently in each
        /// culture.
        /// </summary>
        internal static string REPORT_Title_ExportError {
            get {
                return ResourceManager.GetString("REPORT_Title_ExportError", resourceCulture);
            }
        }

        internal static string REPORT_Title_PrintError {
            get {
                return ResourceManager.GetString("REPORT_Title_PrintError", resourceCulture);
            }
        }

        internal static string REPORT_Title_ReportManage {
            get {
                return ResourceManager.GetString("REPORT_Title_ReportManage", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_Total_Template is returned as stored. As with REPORT_Print_Dates_Template,
        /// nothing here inserts values into it.
        /// </summary>
        internal static string REPORT_Total_Template {
            get {
                return ResourceManager.GetString("REPORT_Total_Template", resourceCulture);
            }
        }

        /// <summary>
        /// The REPORT_TYPE_ keys run from ActivationInfoByDate to SeatsDistributionPerKey. There is
        /// no lookup by a report-type value in this class, so the caller must pick the matching
        /// property.
        /// </summary>
        internal static string REPORT_TYPE_ActivationInfoByDate {
            get {
                return ResourceManager.GetString("REPORT_TYPE_ActivationInfoByDate", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_AmountOfKeyTypesBurntByDate {
            get {
                return ResourceManager.GetString("REPORT_TYPE_AmountOfKeyTypesBurntByDate", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_AssignedProductsPerChannel {
            get {
                return ResourceManager.GetString("REPORT_TYPE_AssignedProductsPerChannel", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_KeyDistribPerCustomer {
            get {
                return ResourceManager.GetString("REPORT_TYPE_KeyDistribPerCustomer", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_KeysBurntByDate {
            get {
                return ResourceManager.GetString("REPORT_TYPE_KeysBurntByDate", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_KeysWithExpiredLicenses {
            get {
                return ResourceManager.GetString("REPORT_TYPE_KeysWithExpiredLicenses", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_KeysWithLicenseAboutToExpire {
            get {
                return ResourceManager.GetString("REPORT_TYPE_KeysWithLicenseAboutToExpire", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_LicenseInformationPerMasterKey {
            get {
                return ResourceManager.GetString("REPORT_TYPE_LicenseInformationPerMasterKey", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_LicenseTypeDistribByDate {
            get {
                return ResourceManager.GetString("REPORT_TYPE_LicenseTypeDistribByDate", resourceCulture);
            }
        }

        /// <summary>
        /// REPORT_TYPE_None is an ordinary key like its neighbours and gets no special handling
        /// here.
        /// </summary>
        internal static string REPORT_TYPE_None {
            get {
                return ResourceManager.GetString("REPORT_TYPE_None", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_OrdersActivitiesPerDate {
            get {
                return ResourceManager.GetString("REPORT_TYPE_OrdersActivitiesPerDate", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_OrdersByChannel {
            get {
                return ResourceManager.GetString("REPORT_TYPE_OrdersByChannel", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_OrdersInfoHaspID {
            get {
                return ResourceManager.GetString("REPORT_TYPE_OrdersInfoHaspID", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_OrdersPerProductByDate {
            get {
                return ResourceManager.GetString("REPORT_TYPE_OrdersPerProductByDate", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_OrderTypeDistribCustomer {
            get {
                return ResourceManager.GetString("REPORT_TYPE_OrderTypeDistribCustomer", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_ProductDistribPerChannel {
            get {
                return ResourceManager.GetString("REPORT_TYPE_ProductDistribPerChannel", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_ProductTypeDistrib {
            get {
                return ResourceManager.GetString("REPORT_TYPE_ProductTypeDistrib", resourceCulture);
            }
        }

        internal static string REPORT_TYPE_SeatsDistributionPerKey {
            get {
                return ResourceManager.GetString("REPORT_TYPE_SeatsDistributionPerKey", resourceCulture);
            }
        }

        /// <summary>
        /// The RND_View_ keys start with Message and Title pairs for Export and Load errors,
        /// followed by a RUS sub-group. Each half of a pair is a separate lookup.
        /// </summary>
        internal static string RND_View_Export_Error_Message {
            get {
                return ResourceManager.GetString("RND_View_Export_Error_Message", resourceCulture);
            }
        }

        internal static string RND_View_Export_Error_Title {
            get {
                return ResourceManager.GetString("RND_View_Export_Error_Title", resourceCulture);
            }
        }

        internal static string RND_View_Load_Error_Message {
            get {
                return ResourceManager.GetString("RND_View_Load_Error_Message", resourceCulture);
            }
        }

        internal static string RND_View_Load_Error_Title {
            get {
                return ResourceManager.GetString("RND_View_Load_Error_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The RND_View_RUS_ sub-group has six message keys (Cant_Find, Cant_Start, Failed,
        /// Failed_Branding, Failed_Html and Succeed) and one title key, RND_View_RUS_Error_Title.
        /// </summary>
        internal static string RND_View_RUS_Error_Message_Cant_Find {
            get {
                return ResourceManager.GetString("RND_View_RUS_Error_Message_Cant_Find", resourceCulture);
            }
        }

        internal static string RND_View_RUS_Error_Message_Cant_Start {
            get {
                return ResourceManager.GetString("RND_View_RUS_Error_Message_Cant_Start", resourceCulture);
            }
        }

        internal static string RND_View_RUS_Error_Message_Failed {
            get {
                return ResourceManager.GetString("RND_View_RUS_Error_Message_Failed", resourceCulture);
            }
        }

        internal static string RND_View_RUS_Error_Message_Failed_Branding {
            get {
                return ResourceManager.GetString("RND_View_RUS_Error_Message_Failed_Branding", resourceCulture);
            }
        }

        internal static string RND_View_RUS_Error_Message_Failed_Html {
            get {
                return ResourceManager.GetString("RND_View_RUS_Error_Message_Failed_Html", resourceCulture);
            }
        }

        internal static string RND_View_RUS_Error_Message_Succeed {
            get {
                return ResourceManager.GetString("RND_View_RUS_Error_Message_Succeed", resourceCulture);
            }
        }

        internal static string RND_View_RUS_Error_Title {
            get {
                return ResourceManager.GetString("RND_View_RUS_Error_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The ROLE_ keys are looked up by the exact literals shown, character for character. A
        /// resource entry whose name differs in any character would not be found by these getters.
        /// </summary>
        internal static string ROLE_Administrator {
            get {
                return ResourceManager.GetString("ROLE_Administrator", resourceCulture);
            }
        }

        internal static string ROLE_Customer_Servise {
            get {
                return ResourceManager.GetString("ROLE_Customer_Servise", resourceCulture);
            }
        }

        internal static string ROLE_Development {
            get {
                return ResourceManager.GetString("ROLE_Development", resourceCulture);
            }
        }

        internal static string ROLE_Order_Managment {
            get {
                return ResourceManager.GetString("ROLE_Order_Managment", resourceCulture);
            }
        }

        internal static string ROLE_Product_Managment {
            get {
                return ResourceManager.GetString("ROLE_Product_Managment", resourceCulture);
            }
        }

        internal static string ROLE_Production {
            get {
                return ResourceManager.GetString("ROLE_Production", resourceCulture);
            }
        }
        
        internal static string ROLE_Report_Generation {
            get {
                return ResourceManager.GetString("ROLE_Report_Generation", resourceCulture);
            }
        }

        /// <summary>
        /// ROLE_Unknowen is an ordinary entry. Nothing in this class maps a role value to one of
        /// the ROLE_ properties.
        /// </summary>
        internal static string ROLE_Unknowen {
            get {
                return ResourceManager.GetString("ROLE_Unknowen", resourceCulture);
            }
        }


        /// <summary>
        /// The RTE_INSTALLER_ keys cover two messages, two Select_ keys, Error and Success, and two
        /// titles (Title_Error and Title_Form). Each is a fixed text fetched on every read.
        /// </summary>
        internal static string RTE_INSTALLER_Cant_Use_V2c_File {
            get {
                return ResourceManager.GetString("RTE_INSTALLER_Cant_Use_V2c_File", resourceCulture);
            }
        }

        internal static string RTE_INSTALLER_Error {
            get {
                return ResourceManager.GetString("RTE_INSTALLER_Error", resourceCulture);
            }
        }
        
        internal static string RTE_INSTALLER_Select_Output_File {
            get {
                return ResourceManager.GetString("RTE_INSTALLER_Select_Output_File", resourceCulture);
            }
        }
        
        internal static string RTE_INSTALLER_Select_V2c_File {
            get {
                return ResourceManager.GetString("RTE_INSTALLER_Select_V2c_File", resourceCulture);
            }
        }

        internal static string RTE_INSTALLER_Success {
            get {
                return ResourceManager.GetString("RTE_INSTALLER_Success", resourceCulture);
            }
        }

        internal static string RTE_INSTALLER_Title_Error {
            get {
                return ResourceManager.GetString("RTE_INSTALLER_Title_Error", resourceCulture);
            }
        }

        internal static string RTE_INSTALLER_Title_Form {
            get {
                return ResourceManager.GetString("RTE_INSTALLER_Title_Form", resourceCulture);
            }
        }


        /// <summary>
        /// The SCHEDULE_ACTION_ keys come in pairs of a plain key and one ending in _Tooltip, for
        /// Delete, New, Open, Reactivate, RunNow and Suspend. Both halves are separate entries, so
        /// adding an action means adding two properties and two resource entries.
        /// </summary>
        internal static string SCHEDULE_ACTION_Delete {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Delete", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_Delete_Tooltip {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Delete_Tooltip", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_New {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_New", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_New_Tooltip {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_New_Tooltip", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_Open {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Open", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_Open_Tooltip {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Open_Tooltip", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_Reactivate {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Reactivate", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_Reactivate_Tooltip {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Reactivate_Tooltip", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_RunNow {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_RunNow", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_RunNow_Tooltip {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_RunNow_Tooltip", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_Suspend {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Suspend", resourceCulture);
            }
        }

        internal static string SCHEDULE_ACTION_Suspend_Tooltip {
            get {
                return ResourceManager.GetString("SCHEDULE_ACTION_Suspend_Tooltip", resourceCulture);
            }
        }

        /// <summary>
        /// SCHEDULE_Run_Now_Default_Error and SCHEDULE_Run_Now_Success are independent keys,
        /// distinct from the SCHEDULE_ACTION_RunNow pair above.
        /// </summary>
        internal static string SCHEDULE_Run_Now_Default_Error {
            get {
                return ResourceManager.GetString("SCHEDULE_Run_Now_Default_Error", resourceCulture);
            }
        }

        internal static string SCHEDULE_Run_Now_Success {
            get {
                return ResourceManager.GetString("SCHEDULE_Run_Now_Success", resourceCulture);
            }
        }

        internal static string SCHEDULE_ScheduledReport_Default_Error {
            get {
                return ResourceManager.GetString("SCHEDULE_ScheduledReport_Default_Error", resourceCulture);
            }
        }

        /// <summary>
        /// The two SMTP_NotDefined_Question keys end in Admin and Reporter. This class does not
        /// choose between them; the caller reads whichever property it needs.
        /// </summary>
        internal static string SCHEDULE_SMTP_NotDefined_Question_Admin {
            get {
                return ResourceManager.GetString("SCHEDULE_SMTP_NotDefined_Question_Admin", resourceCulture);
            }
        }

        internal static string SCHEDULE_SMTP_NotDefined_Question_Reporter {
            get {
                return ResourceManager.GetString("SCHEDULE_SMTP_NotDefined_Question_Reporter", resourceCulture);
            }
        }

        /// <summary>
        /// SCHEDULE_STATUS_Active and SCHEDULE_STATUS_Suspended are separate keys from
        /// STATUS_Active and the other STATUS_ entries near the end, so each can be worded on its
        /// own.
        /// </summary>
        internal static string SCHEDULE_STATUS_Active {
            get {
                return ResourceManager.GetString("SCHEDULE_STATUS_Active", resourceCulture);
            }
        }

        internal static string SCHEDULE_STATUS_Suspended {
            get {
                return ResourceManager.GetString("SCHEDULE_STATUS_Suspended", resourceCulture);
            }
        }

        /// <summary>
        /// The create and edit titles are two independent entries, and neither is derived from the
        /// other.
        /// </summary>
        internal static string SCHEDULE_Title_CreateScheduledReport {
            get {
                return ResourceManager.GetString("SCHEDULE_Title_CreateScheduledReport", resourceCulture);
            }
        }

        internal static string SCHEDULE_Title_EditScheduledReport {
            get {
                return ResourceManager.GetString("SCHEDULE_Title_EditScheduledReport", resourceCulture);
            }
        }

        
        /// <summary>
        /// The SCHEDULES_View_ keys use the plural prefix, distinct from SCHEDULE_. They pair a
        /// Message with a Title for Delete, Reactivate and Suspend.
        /// </summary>
        internal static string SCHEDULES_View_Delete_Message {
            get {
                return ResourceManager.GetString("SCHEDULES_View_Delete_Message", resourceCulture);
            }
        }

        internal static string SCHEDULES_View_Delete_Title {
            get {
                return ResourceManager.GetString("SCHEDULES_View_Delete_Title", resourceCulture);
            }
        }

        internal static string SCHEDULES_View_Reactivate_Message {
            get {
                return ResourceManager.GetString("SCHEDULES_View_Reactivate_Message", resourceCulture);
            }
        }

        internal static string SCHEDULES_View_Reactivate_Title {
            get {
                return ResourceManager.GetString("SCHEDULES_View_Reactivate_Title", resourceCulture);
            }
        }

        internal static string SCHEDULES_View_Suspend_Message {
            get {
                return ResourceManager.GetString("SCHEDULES_View_Suspend_Message", resourceCulture);
            }
        }

        internal static string SCHEDULES_View_Suspend_Title {
            get {
                return ResourceManager.GetString("SCHEDULES_View_Suspend_Title", resourceCulture);
            }
        }


        /// <summary>
        /// SEARCH_VIEW and SEARCH_VIEW_Search_by are two whole keys. The second is not built from
        /// the first, and each is looked up by its full literal.
        /// </summary>
        internal static string SEARCH_VIEW {
            get {
                return ResourceManager.GetString("SEARCH_VIEW", resourceCulture);
            }
        }

        internal static string SEARCH_VIEW_Search_by {
            get {
                return ResourceManager.GetString("SEARCH_VIEW_Search_by", resourceCulture);
            }
        }


        /// <summary>
        /// This is the only key with the SESSION_ prefix in the class, and it is looked up by that
        /// exact literal.
        /// </summary>
        internal static string SESSION_TIMOUT_Operation_Not_Possible {
            get {
                return ResourceManager.GetString("SESSION_TIMOUT_Operation_Not_Possible", resourceCulture);
            }
        }


        /// <summary>
        /// SPLASH_Msg and SPLASH_Version are returned as stored. SPLASH_Version is a text entry
        /// like any other, and no version number is read or inserted here.
        /// </summary>
        internal static string SPLASH_Msg {
            get {
                return ResourceManager.GetString("SPLASH_Msg", resourceCulture);
            }
        }

        internal static string SPLASH_Version {
            get {
                return ResourceManager.GetString("SPLASH_Version", resourceCulture);
            }
        }


        /// <summary>
        /// The STATUS_ keys from Acknowledged to Ready are plain entries with no mapping from a
        /// status value. The caller chooses the property, and each read does its own lookup.
        /// </summary>
        internal static string STATUS_Acknowledged {
            get {
                return ResourceManager.GetString("STATUS_Acknowledged", resourceCulture);
            }
        }

        internal static string STATUS_Active {
            get {
                return ResourceManager.GetString("STATUS_Active", resourceCulture);
            }
        }

        internal static string STATUS_Complete {
            get {
                return ResourceManager.GetString("STATUS_Complete", resourceCulture);
            }
        }

        internal static string STATUS_Depleted {
            get {
                return ResourceManager.GetString("STATUS_Depleted", resourceCulture);
            }
        }

        internal static string STATUS_In_Use {
            get {
                return ResourceManager.GetString("STATUS_In_Use", resourceCulture);
            }
        }

        internal static string STATUS_Obsolete {
            get {
                return ResourceManager.GetString("STATUS_Obsolete", resourceCulture);
            }
        }

        internal static string STATUS_On_Hold {
            get {
                return ResourceManager.GetString("STATUS_On_Hold", resourceCulture);
            }
        }

        internal static string STATUS_Produced {
            get {
                return ResourceManager.GetString("STATUS_Produced", resourceCulture);
            }
        }

        internal static string STATUS_Product_Keys_Generated {
            get {
                return ResourceManager.GetString("STATUS_Product_Keys_Generated", resourceCulture);
            }
        }

        internal static string STATUS_Ready {
            get {
                return ResourceManager.GetString("STATUS_Ready", resourceCulture);
            }
        }


        /// <summary>
        /// STATUSBAR_Text has its own prefix, so it is not part of the STATUS_ list above.
        /// </summary>
        internal static string STATUSBAR_Text {
            get {
                return ResourceManager.GetString("STATUSBAR_Text", resourceCulture);
            }
        }


        /// <summary>
        /// The three STGF_ keys are fixed texts. Like every getter here, they take no arguments and
        /// apply no formatting.
        /// </summary>
        internal static string STGF_LeagalNote {
            get {
                return ResourceManager.GetString("STGF_LeagalNote", resourceCulture);
            }
        }

        internal static string STGF_RestoreUserPreferencesMessage {
            get {
                return ResourceManager.GetString("STGF_RestoreUserPreferencesMessage", resourceCulture);
            }
        }

        internal static string STGF_SaveFailedMessage {
            get {
                return ResourceManager.GetString("STGF_SaveFailedMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Test is an ordinary key, looked up by its literal in the same way as the rest.
        /// </summary>
        internal static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }


        /// <summary>
        /// The two TTIPS_License_Editor_Suggestive_ keys end in Multi and Single. They are
        /// independent entries, and this class holds no rule for which one applies.
        /// </summary>
        internal static string TTIPS_License_Editor_Suggestive_Multi {
            get {
                return ResourceManager.GetString("TTIPS_License_Editor_Suggestive_Multi", resourceCulture);
            }
        }

        internal static string TTIPS_License_Editor_Suggestive_Single {
            get {
                return ResourceManager.GetString("TTIPS_License_Editor_Suggestive_Single", resourceCulture);
            }
        }
    }
}
