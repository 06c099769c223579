#pragma warning disable 1591

namespace Aladdin.HaspSrm.FactorySrm {
    
    
    internal partial class FactorySrmResultStrings {
        
        /// <summary>
        /// Every property below has this shape: a static getter with no backing field. Each read
        /// does a fresh lookup instead of returning a saved value. For example, reading
        /// FORMAT_Question_Format_Key, then changing resourceCulture, then reading it again can
        /// give two different texts.
        /// </summary>
        internal static string FORMAT_Question_Format_Key {
            get {
                // The string literal, not the property name, selects the resource entry. Renaming
                // the property leaves the lookup as it is, while editing the literal points the
                // getter at a different entry. resourceCulture is read at the moment of the call
                // and passed as the culture argument.
                return ResourceManager.GetString("FORMAT_Question_Format_Key", resourceCulture);
            }
        }
        
        /// <summary>
        /// Being internal and static, these properties can be read from anywhere in the same
        /// assembly without creating an instance of the class.
        /// </summary>
        internal static string FORMAT_Ready_For_Format {
            get {
                // The getter applies no formatting, trimming, default or null check of its own.
                // Whatever GetString yields for this key reaches the caller unchanged, including
                // the result for a key that has no entry in the resources.
                return ResourceManager.GetString("FORMAT_Ready_For_Format", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tooltip text is its own key, so editing the other FORMAT_ entries never changes it,
        /// and it is translated separately from them.
        /// </summary>
        internal static string FORMAT_Refresh_Button_Tooltip {
            get {
                return ResourceManager.GetString("FORMAT_Refresh_Button_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix groups key names for readers only; the lookup sees one flat key string, so
        /// INFO_Terminate_Key_ERROR is handled exactly like every other entry.
        /// </summary>
        internal static string INFO_Terminate_Key_ERROR {
            get {
                return ResourceManager.GetString("INFO_Terminate_Key_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// KEY_DETAILS_Error and KEY_DETAILS_Title_Error below are looked up separately. A caller
        /// that needs both must read both properties, because neither getter builds on the other.
        /// </summary>
        internal static string KEY_DETAILS_Error {
            get {
                return ResourceManager.GetString("KEY_DETAILS_Error", resourceCulture);
            }
        }
        
        internal static string KEY_DETAILS_Title_Error {
            get {
                return ResourceManager.GetString("KEY_DETAILS_Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LIC_FEATURE_ entries follow a naming pattern of a base text, a _Description and a
        /// _Hint for each of Define, Modify and View. The pattern exists only in the names. Each
        /// member is an independent lookup, and none of these getters falls back to a sibling entry
        /// when one is absent.
        /// </summary>
        internal static string LIC_FEATURE_Define {
            get {
                return ResourceManager.GetString("LIC_FEATURE_Define", resourceCulture);
            }
        }
        
        internal static string LIC_FEATURE_Define_Description {
            get {
                return ResourceManager.GetString("LIC_FEATURE_Define_Description", resourceCulture);
            }
        }
        
        internal static string LIC_FEATURE_Define_Hint {
            get {
                return ResourceManager.GetString("LIC_FEATURE_Define_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        /// LIC_FEATURE_Feature_In_Use has no link in code to the Define, Modify and View entries
        /// around it; it is just another fixed key.
        /// </summary>
        internal static string LIC_FEATURE_Feature_In_Use {
            get {
                return ResourceManager.GetString("LIC_FEATURE_Feature_In_Use", resourceCulture);
            }
        }
        
        internal static string LIC_FEATURE_Modify {
            get {
                return ResourceManager.GetString("LIC_FEATURE_Modify", resourceCulture);
            }
        }
        
        internal static string LIC_FEATURE_Modify_Description {
            get {
                return ResourceManager.GetString("LIC_FEATURE_Modify_Description", resourceCulture);
            }
        }
        
        internal static string LIC_FEATURE_Modify_Hint {
            get {
                return ResourceManager.GetString("LIC_FEATURE_Modify_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        /// The View entries, like Define and Modify above, take no argument, so the three getters
        /// in each group cannot be fed a feature name or count; any such detail has to be combined
        /// by the caller.
        /// </summary>
        internal static string LIC_FEATURE_View {
            get {
                return ResourceManager.GetString("LIC_FEATURE_View", resourceCulture);
            }
        }
        
        internal static string LIC_FEATURE_View_Description {
            get {
                return ResourceManager.GetString("LIC_FEATURE_View_Description", resourceCulture);
            }
        }
        
        internal static string LIC_FEATURE_View_Hint {
            get {
                return ResourceManager.GetString("LIC_FEATURE_View_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two LICD_ tooltip keys are separate entries. Reading one never triggers the lookup
        /// of the other.
        /// </summary>
        internal static string LICD_FreeParamSetToolTip {
            get {
                return ResourceManager.GetString("LICD_FreeParamSetToolTip", resourceCulture);
            }
        }
        
        internal static string LICD_FreeParamToolTip {
            get {
                return ResourceManager.GetString("LICD_FreeParamToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LICENSE_ keys below include _SL variants, such as Allow_Detaching_SL next to
        /// Allow_Detaching. Each variant is a distinct key from its plain form, and these getters
        /// take no argument to choose between them, so the code that reads them picks the variant.
        /// </summary>
        internal static string LICENSE_Add_Subtract {
            get {
                return ResourceManager.GetString("LICENSE_Add_Subtract", resourceCulture);
            }
        }
        
        internal static string LICENSE_Allow_Detaching {
            get {
                return ResourceManager.GetString("LICENSE_Allow_Detaching", resourceCulture);
            }
        }
        
        internal static string LICENSE_Allow_Detaching_SL {
            get {
                return ResourceManager.GetString("LICENSE_Allow_Detaching_SL", resourceCulture);
            }
        }
        
        internal static string LICENSE_Cancel_Button {
            get {
                return ResourceManager.GetString("LICENSE_Cancel_Button", resourceCulture);
            }
        }
        
        internal static string LICENSE_Close_Button {
            get {
                return ResourceManager.GetString("LICENSE_Close_Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Count_Type entries pair _Add and _Set for Days and for Executions, while Login,
        /// Process and Station each have one entry. Every one returns fixed text, with no count or
        /// mode parameter involved.
        /// </summary>
        internal static string LICENSE_Count_Type_Days_Add {
            get {
                return ResourceManager.GetString("LICENSE_Count_Type_Days_Add", resourceCulture);
            }
        }
        
        internal static string LICENSE_Count_Type_Days_Set {
            get {
                return ResourceManager.GetString("LICENSE_Count_Type_Days_Set", resourceCulture);
            }
        }
        
        internal static string LICENSE_Count_Type_Executions_Add {
            get {
                return ResourceManager.GetString("LICENSE_Count_Type_Executions_Add", resourceCulture);
            }
        }
        
        internal static string LICENSE_Count_Type_Executions_Set {
            get {
                return ResourceManager.GetString("LICENSE_Count_Type_Executions_Set", resourceCulture);
            }
        }
        
        internal static string LICENSE_Count_Type_Login {
            get {
                return ResourceManager.GetString("LICENSE_Count_Type_Login", resourceCulture);
            }
        }
        
        internal static string LICENSE_Count_Type_Process {
            get {
                return ResourceManager.GetString("LICENSE_Count_Type_Process", resourceCulture);
            }
        }
        
        internal static string LICENSE_Count_Type_Station {
            get {
                return ResourceManager.GetString("LICENSE_Count_Type_Station", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LICENSE_Type_ entries run from Executions to Time as six separate keys. Adding a new
        /// type means adding a new property with its own key literal; nothing here enumerates them.
        /// </summary>
        internal static string LICENSE_Type_Executions {
            get {
                return ResourceManager.GetString("LICENSE_Type_Executions", resourceCulture);
            }
        }
        
        internal static string LICENSE_Type_Expiration_Date {
            get {
                return ResourceManager.GetString("LICENSE_Type_Expiration_Date", resourceCulture);
            }
        }
        
        internal static string LICENSE_Type_No_License {
            get {
                return ResourceManager.GetString("LICENSE_Type_No_License", resourceCulture);
            }
        }
        
        internal static string LICENSE_Type_Order_Time {
            get {
                return ResourceManager.GetString("LICENSE_Type_Order_Time", resourceCulture);
            }
        }
        
        internal static string LICENSE_Type_Perpetual {
            get {
                return ResourceManager.GetString("LICENSE_Type_Perpetual", resourceCulture);
            }
        }
        
        internal static string LICENSE_Type_Time {
            get {
                return ResourceManager.GetString("LICENSE_Type_Time", resourceCulture);
            }
        }
        
        internal static string LICENSE_Virtual_Machine {
            get {
                return ResourceManager.GetString("LICENSE_Virtual_Machine", resourceCulture);
            }
        }
        
        /// <summary>
        /// LICENSE_Virtual_Machine_SL is looked up independently of LICENSE_Virtual_Machine above.
        /// Changing the text of one entry leaves the other as it was.
        /// </summary>
        internal static string LICENSE_Virtual_Machine_SL {
            get {
                return ResourceManager.GetString("LICENSE_Virtual_Machine_SL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LOCATE_KEY_ group mirrors Error_By_ and Info_By_ keys for C2v, Customer, Hasp_Id and
        /// Product_Key. Each is a fixed lookup, so selecting the error or info text for a given
        /// search mode happens in the calling code.
        /// </summary>
        internal static string LOCATE_KEY_Empty_C2v_File {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Empty_C2v_File", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Error_By_C2v {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Error_By_C2v", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Error_By_Customer {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Error_By_Customer", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Error_By_Hasp_Id {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Error_By_Hasp_Id", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Error_By_Product_Key {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Error_By_Product_Key", resourceCulture);
            }
        }
        
        /// <summary>
        /// LOCATE_KEY_Error_C2v_File and LOCATE_KEY_Empty_C2v_File above are different keys.
        /// Callers reading one never get the other's text by way of this getter.
        /// </summary>
        internal static string LOCATE_KEY_Error_C2v_File {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Error_C2v_File", resourceCulture);
            }
        }
        
        /// <summary>
        /// LOCATE_KEY_Error_Clone_Detected has no Info_ counterpart in this class, unlike the
        /// Error_By_ keys before it.
        /// </summary>
        internal static string LOCATE_KEY_Error_Clone_Detected {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Error_Clone_Detected", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Info_By_C2v {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Info_By_C2v", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Info_By_Customer {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Info_By_Customer", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Info_By_Hasp_Id {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Info_By_Hasp_Id", resourceCulture);
            }
        }
        
        internal static string LOCATE_KEY_Info_By_Product_Key {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Info_By_Product_Key", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lower-case "error" in this literal is passed to GetString exactly as written.
        /// Whether a case difference with the stored entry name would still match depends on the
        /// resource manager, not on this getter.
        /// </summary>
        internal static string LOCATE_KEY_Title_error {
            get {
                return ResourceManager.GetString("LOCATE_KEY_Title_error", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two LOGIN_ entries are independent lookups with no shared state beyond
        /// resourceCulture.
        /// </summary>
        internal static string LOGIN_Options_Button {
            get {
                return ResourceManager.GetString("LOGIN_Options_Button", resourceCulture);
            }
        }
        
        internal static string LOGIN_Title {
            get {
                return ResourceManager.GetString("LOGIN_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_COMMA goes through the same culture-dependent lookup as every other entry, so its
        /// text can differ from one culture to another.
        /// </summary>
        internal static string LS_COMMA {
            get {
                return ResourceManager.GetString("LS_COMMA", resourceCulture);
            }
        }
        
        /// <summary>
        /// Singular and plural forms such as LS_CONC_CONCURRENT_INSTANCE and
        /// LS_CONC_CONCURRENT_INSTANCES are separate entries. No getter here looks at a number, so
        /// choosing between the two forms for a count of 1 or 2 is done by whoever reads them.
        /// </summary>
        internal static string LS_CONC_CONCURRENT_INSTANCE {
            get {
                return ResourceManager.GetString("LS_CONC_CONCURRENT_INSTANCE", resourceCulture);
            }
        }
        
        internal static string LS_CONC_CONCURRENT_INSTANCES {
            get {
                return ResourceManager.GetString("LS_CONC_CONCURRENT_INSTANCES", resourceCulture);
            }
        }
        
        internal static string LS_CONC_FREE_PARAM {
            get {
                return ResourceManager.GetString("LS_CONC_FREE_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        /// MODIFICATION_ADD and MODIFICATION_SUBSTRACT appear as pairs under LS_CONC_,
        /// LS_EXECUTIONS_ and LS_EXPIRATION_. Each of the six is its own key, so text shared across
        /// these groups still has to be set in every entry.
        /// </summary>
        internal static string LS_CONC_MODIFICATION_ADD {
            get {
                return ResourceManager.GetString("LS_CONC_MODIFICATION_ADD", resourceCulture);
            }
        }
        
        internal static string LS_CONC_MODIFICATION_SUBSTRACT {
            get {
                return ResourceManager.GetString("LS_CONC_MODIFICATION_SUBSTRACT", resourceCulture);
            }
        }
        
        internal static string LS_CONC_UNLIMITED {
            get {
                return ResourceManager.GetString("LS_CONC_UNLIMITED", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_COUNT_LOGIN, LS_COUNT_PROCESS and LS_COUNT_STATION are separate from the
        /// LICENSE_Count_Type_ entries of similar name. Both sets are looked up independently.
        /// </summary>
        internal static string LS_COUNT_LOGIN {
            get {
                return ResourceManager.GetString("LS_COUNT_LOGIN", resourceCulture);
            }
        }
        
        internal static string LS_COUNT_PROCESS {
            get {
                return ResourceManager.GetString("LS_COUNT_PROCESS", resourceCulture);
            }
        }
        
        internal static string LS_COUNT_STATION {
            get {
                return ResourceManager.GetString("LS_COUNT_STATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_EXECUTIONS_EXECUTION and LS_EXECUTIONS_EXECUTIONS are the singular and plural pair
        /// for this group. As with LS_CONC_, the getter takes no count to choose between them.
        /// </summary>
        internal static string LS_EXECUTIONS_EXECUTION {
            get {
                return ResourceManager.GetString("LS_EXECUTIONS_EXECUTION", resourceCulture);
            }
        }
        
        internal static string LS_EXECUTIONS_EXECUTIONS {
            get {
                return ResourceManager.GetString("LS_EXECUTIONS_EXECUTIONS", resourceCulture);
            }
        }
        
        internal static string LS_EXECUTIONS_FREE_PARAM {
            get {
                return ResourceManager.GetString("LS_EXECUTIONS_FREE_PARAM", resourceCulture);
            }
        }
        
        internal static string LS_EXECUTIONS_MODIFICATION_ADD {
            get {
                return ResourceManager.GetString("LS_EXECUTIONS_MODIFICATION_ADD", resourceCulture);
            }
        }
        
        internal static string LS_EXECUTIONS_MODIFICATION_SUBSTRACT {
            get {
                return ResourceManager.GetString("LS_EXECUTIONS_MODIFICATION_SUBSTRACT", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_EXECUTIONS_UNLICENSED_CANCEL has no counterpart under the other LS_ prefixes in this
        /// class. It is read like any other key.
        /// </summary>
        internal static string LS_EXECUTIONS_UNLICENSED_CANCEL {
            get {
                return ResourceManager.GetString("LS_EXECUTIONS_UNLICENSED_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_EXPIRATION_EXPIRATION_DATE and its _X counterpart, like the FREE_PARAM pair below,
        /// are distinct keys. Nothing in this class relates the plain entry to the _X entry.
        /// </summary>
        internal static string LS_EXPIRATION_EXPIRATION_DATE {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_EXPIRATION_DATE", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_EXPIRATION_DATE_X {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_EXPIRATION_DATE_X", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_FREE_PARAM {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_FREE_PARAM", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_FREE_PARAM_X {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_FREE_PARAM_X", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_MODIFICATION_ADD {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_MODIFICATION_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_EXPIRATION_MODIFICATION_DAY and _DAYS form another singular and plural pair. A caller
        /// holding a day count must pick the property itself.
        /// </summary>
        internal static string LS_EXPIRATION_MODIFICATION_DAY {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_MODIFICATION_DAY", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_MODIFICATION_DAYS {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_MODIFICATION_DAYS", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_MODIFICATION_EXPIRATION_DATE {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_MODIFICATION_EXPIRATION_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_EXPIRATION_MODIFICATION_FROM and LS_EXPIRATION_MODIFICATION_TO are independent
        /// entries. Any ordering or joining of the two happens outside these getters, which only
        /// return text.
        /// </summary>
        internal static string LS_EXPIRATION_MODIFICATION_FROM {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_MODIFICATION_FROM", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_MODIFICATION_SUBSTRACT {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_MODIFICATION_SUBSTRACT", resourceCulture);
            }
        }
        
        internal static string LS_EXPIRATION_MODIFICATION_TO {
            get {
                return ResourceManager.GetString("LS_EXPIRATION_MODIFICATION_TO", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_FULL_FREE_PARAMS is separate from the per-group FREE_PARAM keys under LS_CONC_,
        /// LS_EXECUTIONS_, LS_EXPIRATION_ and LS_TIMESPAN_. Changing that entry does not change
        /// them.
        /// </summary>
        internal static string LS_FULL_FREE_PARAMS {
            get {
                return ResourceManager.GetString("LS_FULL_FREE_PARAMS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LS_OPTIONS_ entries are separate keys with no shared text. Each getter returns only
        /// its own entry.
        /// </summary>
        internal static string LS_OPTIONS_ACCESS {
            get {
                return ResourceManager.GetString("LS_OPTIONS_ACCESS", resourceCulture);
            }
        }
        
        internal static string LS_OPTIONS_COUNT_BY {
            get {
                return ResourceManager.GetString("LS_OPTIONS_COUNT_BY", resourceCulture);
            }
        }
        
        internal static string LS_OPTIONS_DETACHABLE {
            get {
                return ResourceManager.GetString("LS_OPTIONS_DETACHABLE", resourceCulture);
            }
        }
        
        internal static string LS_OPTIONS_LOCAL {
            get {
                return ResourceManager.GetString("LS_OPTIONS_LOCAL", resourceCulture);
            }
        }
        
        internal static string LS_OPTIONS_NETWORK {
            get {
                return ResourceManager.GetString("LS_OPTIONS_NETWORK", resourceCulture);
            }
        }
        
        internal static string LS_OPTIONS_REMOTE {
            get {
                return ResourceManager.GetString("LS_OPTIONS_REMOTE", resourceCulture);
            }
        }
        
        internal static string LS_OPTIONS_VIRTUAL_MACHINE {
            get {
                return ResourceManager.GetString("LS_OPTIONS_VIRTUAL_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        /// LS_PERPETUAL is looked up on its own, apart from LICENSE_Type_Perpetual above.
        /// </summary>
        internal static string LS_PERPETUAL {
            get {
                return ResourceManager.GetString("LS_PERPETUAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LS_TIMESPAN_ group again has a FREE_PARAM entry, a singular and plural DAY/DAYS
        /// pair, and further fixed entries. The getters take no arguments, so any number or period
        /// value must be added by the caller.
        /// </summary>
        internal static string LS_TIMESPAN_FREE_PARAM {
            get {
                return ResourceManager.GetString("LS_TIMESPAN_FREE_PARAM", resourceCulture);
            }
        }
        
        internal static string LS_TIMESPAN_MODIFICATION {
            get {
                return ResourceManager.GetString("LS_TIMESPAN_MODIFICATION", resourceCulture);
            }
        }
        
        internal static string LS_TIMESPAN_TIME_DAY {
            get {
                return ResourceManager.GetString("LS_TIMESPAN_TIME_DAY", resourceCulture);
            }
        }
        
        internal static string LS_TIMESPAN_TIME_DAYS {
            get {
                return ResourceManager.GetString("LS_TIMESPAN_TIME_DAYS", resourceCulture);
            }
        }
        
        internal static string LS_TIMESPAN_TIME_PERIOD {
            get {
                return ResourceManager.GetString("LS_TIMESPAN_TIME_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MAIL_ entries cover confirm, error, success and title texts as separate keys. Error
        /// and title texts are read through separate properties, so showing both needs two reads.
        /// </summary>
        internal static string MAIL_Confirm_Delete_Mail {
            get {
                return ResourceManager.GetString("MAIL_Confirm_Delete_Mail", resourceCulture);
            }
        }
        
        internal static string MAIL_Enforce_Save {
            get {
                return ResourceManager.GetString("MAIL_Enforce_Save", resourceCulture);
            }
        }
        
        internal static string MAIL_Error_Get_Properties {
            get {
                return ResourceManager.GetString("MAIL_Error_Get_Properties", resourceCulture);
            }
        }
        
        internal static string MAIL_Error_Notify {
            get {
                return ResourceManager.GetString("MAIL_Error_Notify", resourceCulture);
            }
        }
        
        internal static string MAIL_Error_Set_Properties {
            get {
                return ResourceManager.GetString("MAIL_Error_Set_Properties", resourceCulture);
            }
        }
        
        internal static string MAIL_Error_Test {
            get {
                return ResourceManager.GetString("MAIL_Error_Test", resourceCulture);
            }
        }
        
        /// <summary>
        /// The recipient and sender entries are distinct keys, so their wording is maintained
        /// separately per culture.
        /// </summary>
        internal static string MAIL_Invalid_Recipient_Mail {
            get {
                return ResourceManager.GetString("MAIL_Invalid_Recipient_Mail", resourceCulture);
            }
        }
        
        internal static string MAIL_Invalid_Sender_Mail {
            get {
                return ResourceManager.GetString("MAIL_Invalid_Sender_Mail", resourceCulture);
            }
        }
        
        internal static string MAIL_SMTP_NotDefined_Question {
            get {
                return ResourceManager.GetString("MAIL_SMTP_NotDefined_Question", resourceCulture);
            }
        }
        
        internal static string MAIL_Success_Notify {
            get {
                return ResourceManager.GetString("MAIL_Success_Notify", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MAIL_Title_ keys each supply one title. None of them is derived from the message
        /// keys above it.
        /// </summary>
        internal static string MAIL_Title_Add_Recipient {
            get {
                return ResourceManager.GetString("MAIL_Title_Add_Recipient", resourceCulture);
            }
        }
        
        internal static string MAIL_Title_Edit_Recipient {
            get {
                return ResourceManager.GetString("MAIL_Title_Edit_Recipient", resourceCulture);
            }
        }
        
        internal static string MAIL_Title_Error {
            get {
                return ResourceManager.GetString("MAIL_Title_Error", resourceCulture);
            }
        }
        
        internal static string MAIL_Title_Error_Notify {
            get {
                return ResourceManager.GetString("MAIL_Title_Error_Notify", resourceCulture);
            }
        }
        
        internal static string MAIL_Title_Form {
            get {
                return ResourceManager.GetString("MAIL_Title_Form", resourceCulture);
            }
        }
        
        internal static string MAIL_Title_Remove_Mail {
            get {
                return ResourceManager.GetString("MAIL_Title_Remove_Mail", resourceCulture);
            }
        }
        
        internal static string MAIL_Title_Test {
            get {
                return ResourceManager.GetString("MAIL_Title_Test", resourceCulture);
            }
        }
        
        /// <summary>
        /// MAINAPP_64bit_message and MAINAPP_64bit_title are read independently. Each call repeats
        /// the lookup with the current resourceCulture.
        /// </summary>
        internal static string MAINAPP_64bit_message {
            get {
                return ResourceManager.GetString("MAINAPP_64bit_message", resourceCulture);
            }
        }
        
        internal static string MAINAPP_64bit_title {
            get {
                return ResourceManager.GetString("MAINAPP_64bit_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// MEDT_MemoryRO and MEDT_MemoryRW are separate keys from MEMORIES_Type_RO and
        /// MEMORIES_Type_RW further down, despite the matching suffixes. Editing one set leaves the
        /// other unchanged.
        /// </summary>
        internal static string MEDT_MemoryClassic {
            get {
                return ResourceManager.GetString("MEDT_MemoryClassic", resourceCulture);
            }
        }
        
        internal static string MEDT_MemoryRO {
            get {
                return ResourceManager.GetString("MEDT_MemoryRO", resourceCulture);
            }
        }
        
        internal static string MEDT_MemoryRW {
            get {
                return ResourceManager.GetString("MEDT_MemoryRW", resourceCulture);
            }
        }
        
        /// <summary>
        /// MEMORIES_Editable is followed by separate _No and _Yes entries. The getters return fixed
        /// texts and do not turn a boolean into either one.
        /// </summary>
        internal static string MEMORIES_Editable {
            get {
                return ResourceManager.GetString("MEMORIES_Editable", resourceCulture);
            }
        }
        
        internal static string MEMORIES_Editable_No {
            get {
                return ResourceManager.GetString("MEMORIES_Editable_No", resourceCulture);
            }
        }
        
        internal static string MEMORIES_Editable_Yes {
            get {
                return ResourceManager.GetString("MEMORIES_Editable_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        /// The load and save error texts for memory are independent keys, so a change to one
        /// message does not carry over to the other.
        /// </summary>
        internal static string MEMORIES_Load_Memory_Error {
            get {
                return ResourceManager.GetString("MEMORIES_Load_Memory_Error", resourceCulture);
            }
        }
        
        internal static string MEMORIES_Save_Memory_Error {
            get {
                return ResourceManager.GetString("MEMORIES_Save_Memory_Error", resourceCulture);
            }
        }
        
        internal static string MEMORIES_Title_Edit_Memory {
            get {
                return ResourceManager.GetString("MEMORIES_Title_Edit_Memory", resourceCulture);
            }
        }
        
        internal static string MEMORIES_Type_RO {
            get {
                return ResourceManager.GetString("MEMORIES_Type_RO", resourceCulture);
            }
        }
        
        internal static string MEMORIES_Type_RW {
            get {
                return ResourceManager.GetString("MEMORIES_Type_RW", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSNB_ entries form the longest single-prefix run in this class. Each one is still a
        /// separate static getter with its own literal, so adding or removing one entry does not
        /// affect the lookups of the others.
        /// </summary>
        internal static string MSNB_BatchCodes {
            get {
                return ResourceManager.GetString("MSNB_BatchCodes", resourceCulture);
            }
        }
        
        internal static string MSNB_Branding {
            get {
                return ResourceManager.GetString("MSNB_Branding", resourceCulture);
            }
        }
        
        internal static string MSNB_ChangeMasterPassword {
            get {
                return ResourceManager.GetString("MSNB_ChangeMasterPassword", resourceCulture);
            }
        }
        
        internal static string MSNB_CreateReports {
            get {
                return ResourceManager.GetString("MSNB_CreateReports", resourceCulture);
            }
        }
        
        internal static string MSNB_Customers {
            get {
                return ResourceManager.GetString("MSNB_Customers", resourceCulture);
            }
        }
        
        internal static string MSNB_DistributionChannel {
            get {
                return ResourceManager.GetString("MSNB_DistributionChannel", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSNB_IntroduceVendorKeys and MSNB_IntroduceVendorKeys_Tooltip are separate keys. The
        /// tooltip is not derived from the main text.
        /// </summary>
        internal static string MSNB_IntroduceVendorKeys {
            get {
                return ResourceManager.GetString("MSNB_IntroduceVendorKeys", resourceCulture);
            }
        }
        
        internal static string MSNB_IntroduceVendorKeys_Tooltip {
            get {
                return ResourceManager.GetString("MSNB_IntroduceVendorKeys_Tooltip", resourceCulture);
            }
        }
        
        internal static string MSNB_LicensedFeatures {
            get {
                return ResourceManager.GetString("MSNB_LicensedFeatures", resourceCulture);
            }
        }
        
        internal static string MSNB_LicensingPlan {
            get {
                return ResourceManager.GetString("MSNB_LicensingPlan", resourceCulture);
            }
        }
        
        internal static string MSNB_MaintenanceAndSupport {
            get {
                return ResourceManager.GetString("MSNB_MaintenanceAndSupport", resourceCulture);
            }
        }
        
        internal static string MSNB_OrderLicenseQuota {
            get {
                return ResourceManager.GetString("MSNB_OrderLicenseQuota", resourceCulture);
            }
        }
        
        internal static string MSNB_OrderTaking {
            get {
                return ResourceManager.GetString("MSNB_OrderTaking", resourceCulture);
            }
        }
        
        internal static string MSNB_Production {
            get {
                return ResourceManager.GetString("MSNB_Production", resourceCulture);
            }
        }
        
        internal static string MSNB_ProductionOrders {
            get {
                return ResourceManager.GetString("MSNB_ProductionOrders", resourceCulture);
            }
        }
        
        internal static string MSNB_ProductionQueue {
            get {
                return ResourceManager.GetString("MSNB_ProductionQueue", resourceCulture);
            }
        }
        
        internal static string MSNB_ProductKeys {
            get {
                return ResourceManager.GetString("MSNB_ProductKeys", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSNB_ReIntroduceVendorKey is its own entry, unrelated in code to
        /// MSNB_IntroduceVendorKeys above.
        /// </summary>
        internal static string MSNB_ReIntroduceVendorKey {
            get {
                return ResourceManager.GetString("MSNB_ReIntroduceVendorKey", resourceCulture);
            }
        }
        
        internal static string MSNB_ReportList {
            get {
                return ResourceManager.GetString("MSNB_ReportList", resourceCulture);
            }
        }
        
        internal static string MSNB_Reports {
            get {
                return ResourceManager.GetString("MSNB_Reports", resourceCulture);
            }
        }
        
        internal static string MSNB_RnDActivities {
            get {
                return ResourceManager.GetString("MSNB_RnDActivities", resourceCulture);
            }
        }
        
        internal static string MSNB_Schedules {
            get {
                return ResourceManager.GetString("MSNB_Schedules", resourceCulture);
            }
        }
        
        internal static string MSNB_SellableProducts {
            get {
                return ResourceManager.GetString("MSNB_SellableProducts", resourceCulture);
            }
        }
        
        internal static string MSNB_Setup {
            get {
                return ResourceManager.GetString("MSNB_Setup", resourceCulture);
            }
        }
        
        internal static string MSNB_SupportActivities {
            get {
                return ResourceManager.GetString("MSNB_SupportActivities", resourceCulture);
            }
        }
        
        internal static string MSNB_Users {
            get {
                return ResourceManager.GetString("MSNB_Users", resourceCulture);
            }
        }
        
        /// <summary>
        /// ORDER_KEYS_ is a different prefix from ORDERS_ below. The two groups share no keys.
        /// </summary>
        internal static string ORDER_KEYS_Order_Keys {
            get {
                return ResourceManager.GetString("ORDER_KEYS_Order_Keys", resourceCulture);
            }
        }
        
        internal static string ORDER_KEYS_Order_Keys_Error {
            get {
                return ResourceManager.GetString("ORDER_KEYS_Order_Keys_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// ORDERS_Delete_Message and ORDERS_Delete_Multi_Message are separate entries. No getter
        /// here counts the selected items, so the caller picks which one applies.
        /// </summary>
        internal static string ORDERS_Delete_Error {
            get {
                return ResourceManager.GetString("ORDERS_Delete_Error", resourceCulture);
            }
        }
        
        internal static string ORDERS_Delete_Message {
            get {
                return ResourceManager.GetString("ORDERS_Delete_Message", resourceCulture);
            }
        }
        
        internal static string ORDERS_Delete_Multi_Message {
            get {
                return ResourceManager.GetString("ORDERS_Delete_Multi_Message", resourceCulture);
            }
        }
        
        internal static string ORDERS_Delete_Title {
            get {
                return ResourceManager.GetString("ORDERS_Delete_Title", resourceCulture);
            }
        }
        
        internal static string ORDERS_Error_Finalize_Order {
            get {
                return ResourceManager.GetString("ORDERS_Error_Finalize_Order", resourceCulture);
            }
        }
        
        /// <summary>
        /// ORDERS_Error_Finalize_Order_Ex is a distinct key from ORDERS_Error_Finalize_Order.
        /// Nothing here relates the two or falls back from one to the other.
        /// </summary>
        internal static string ORDERS_Error_Finalize_Order_Ex {
            get {
                return ResourceManager.GetString("ORDERS_Error_Finalize_Order_Ex", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ORDERS_Message_ and ORDERS_Title_ entries run in parallel for Create, Finalize,
        /// Produce and Update. Each message and title is read through its own property.
        /// </summary>
        internal static string ORDERS_Message_Create_Order {
            get {
                return ResourceManager.GetString("ORDERS_Message_Create_Order", resourceCulture);
            }
        }
        
        internal static string ORDERS_Message_Finalize_Order {
            get {
                return ResourceManager.GetString("ORDERS_Message_Finalize_Order", resourceCulture);
            }
        }
        
        internal static string ORDERS_Message_Produce_Order {
            get {
                return ResourceManager.GetString("ORDERS_Message_Produce_Order", resourceCulture);
            }
        }
        
        internal static string ORDERS_Message_Update_Order {
            get {
                return ResourceManager.GetString("ORDERS_Message_Update_Order", resourceCulture);
            }
        }
        
        internal static string ORDERS_Title_Create_Order {
            get {
                return ResourceManager.GetString("ORDERS_Title_Create_Order", resourceCulture);
            }
        }
        
        internal static string ORDERS_Title_Finalize_Order {
            get {
                return ResourceManager.GetString("ORDERS_Title_Finalize_Order", resourceCulture);
            }
        }
        
        internal static string ORDERS_Title_Produce_Order {
            get {
                return ResourceManager.GetString("ORDERS_Title_Produce_Order", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Production and Provisional entries each split into _Exist and _New keys. The getter
        /// has no state to tell which case applies, so that choice belongs to the caller.
        /// </summary>
        internal static string ORDERS_Title_Production_Order_Exist {
            get {
                return ResourceManager.GetString("ORDERS_Title_Production_Order_Exist", resourceCulture);
            }
        }
        
        internal static string ORDERS_Title_Production_Order_New {
            get {
                return ResourceManager.GetString("ORDERS_Title_Production_Order_New", resourceCulture);
            }
        }
        
        internal static string ORDERS_Title_Provisional_Order_Exist {
            get {
                return ResourceManager.GetString("ORDERS_Title_Provisional_Order_Exist", resourceCulture);
            }
        }
        
        internal static string ORDERS_Title_Provisional_Order_New {
            get {
                return ResourceManager.GetString("ORDERS_Title_Provisional_Order_New", resourceCulture);
            }
        }
        
        internal static string ORDERS_Title_Update_Order {
            get {
                return ResourceManager.GetString("ORDERS_Title_Update_Order", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each ORDERS_View_Filter_ text has a separate _Tooltip key next to it. All,
        /// Awaiting_Production and On_Hold each therefore need two lookups when both texts are
        /// shown.
        /// </summary>
        internal static string ORDERS_View_Filter_All {
            get {
                return ResourceManager.GetString("ORDERS_View_Filter_All", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Filter_All_Tooltip {
            get {
                return ResourceManager.GetString("ORDERS_View_Filter_All_Tooltip", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Filter_Awaiting_Production {
            get {
                return ResourceManager.GetString("ORDERS_View_Filter_Awaiting_Production", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Filter_Awaiting_Production_Tooltip {
            get {
                return ResourceManager.GetString("ORDERS_View_Filter_Awaiting_Production_Tooltip", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Filter_On_Hold {
            get {
                return ResourceManager.GetString("ORDERS_View_Filter_On_Hold", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Filter_On_Hold_Tooltip {
            get {
                return ResourceManager.GetString("ORDERS_View_Filter_On_Hold_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The load error message and title are separate keys, read with separate calls.
        /// </summary>
        internal static string ORDERS_View_Load_Error_Message {
            get {
                return ResourceManager.GetString("ORDERS_View_Load_Error_Message", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Load_Error_Title {
            get {
                return ResourceManager.GetString("ORDERS_View_Load_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three ORDERS_View_Search_Column_ entries are independent lookups. Their text has no
        /// tie to the column data they may be paired with.
        /// </summary>
        internal static string ORDERS_View_Search_Column_ID {
            get {
                return ResourceManager.GetString("ORDERS_View_Search_Column_ID", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Search_Column_Name {
            get {
                return ResourceManager.GetString("ORDERS_View_Search_Column_Name", resourceCulture);
            }
        }
        
        internal static string ORDERS_View_Search_Column_Reference {
            get {
                return ResourceManager.GetString("ORDERS_View_Search_Column_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        /// PAGING_Msg, PAGING_Msg_No_Items, PAGING_Msg_One_Item and PAGING_Msg_One_Page are
        /// separate entries. These getters inspect no item or page count, so choosing among them,
        /// and filling in any numbers, is up to the caller.
        /// </summary>
        internal static string PAGING_Msg {
            get {
                return ResourceManager.GetString("PAGING_Msg", resourceCulture);
            }
        }
        
        internal static string PAGING_Msg_No_Items {
            get {
                return ResourceManager.GetString("PAGING_Msg_No_Items", resourceCulture);
            }
        }
        
        internal static string PAGING_Msg_One_Item {
            get {
                return ResourceManager.GetString("PAGING_Msg_One_Item", resourceCulture);
            }
        }
        
        internal static string PAGING_Msg_One_Page {
            get {
                return ResourceManager.GetString("PAGING_Msg_One_Page", resourceCulture);
            }
        }
        
        /// <summary>
        /// The password change error and success texts are distinct keys, so each outcome is worded
        /// separately.
        /// </summary>
        internal static string PASSWORD_Change_Password_Error {
            get {
                return ResourceManager.GetString("PASSWORD_Change_Password_Error", resourceCulture);
            }
        }
        
        internal static string PASSWORD_Change_Password_Success {
            get {
                return ResourceManager.GetString("PASSWORD_Change_Password_Success", resourceCulture);
            }
        }
        
        internal static string PASSWORD_Form_Title_Change_Password {
            get {
                return ResourceManager.GetString("PASSWORD_Form_Title_Change_Password", resourceCulture);
            }
        }
        
        /// <summary>
        /// PASSWORD_Title_Change_Password and PASSWORD_Form_Title_Change_Password above are
        /// distinct keys. The two titles can therefore differ within the same culture, and each
        /// read looks its entry up again.
        /// </summary>
        internal static string PASSWORD_Title_Change_Password {
            get {
                return ResourceManager.GetString("PASSWORD_Title_Change_Password", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
