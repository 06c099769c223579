/*
 * Exposes localized text as read-only static properties of the partial class
 * FactorySrmResultStrings, each getter passing one fixed key together with the class's
 * resourceCulture field to ResourceManager.GetString and returning the result unchanged. No state
 * is kept in this part of the class: every read performs a new lookup, so changing resourceCulture
 * between two reads changes what the later read returns. The properties do not depend on one
 * another and can be read in any order. In every getter the quoted key is spelled exactly like the
 * property name, so the entry names in the resource data, not the C# identifiers, decide which
 * text is found.
 */
namespace Aladdin.HaspSrm.FactorySrm {
    internal partial class FactorySrmResultStrings {
        
        /// <summary>
        /// Opens the BSAPP group. The getter supplies no default text of its own, so whatever
        /// GetString yields for "BSAPP_UNSPECIFIED", including its result for a key absent from the
        /// resources, reaches the caller as it is.
        /// </summary>
        internal static string BSAPP_UNSPECIFIED {
            get {
                // resourceCulture is read at the moment of each call rather than captured once, so
                // code that assigns it before this getter runs chooses which culture's text comes
                // back.
                return ResourceManager.GetString("BSAPP_UNSPECIFIED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Property name and key both read BSAPP_UPGRADE_TO_2_POINT_50_QUESTION. Renaming only the
        /// property leaves the lookup working, but editing the quoted key without renaming the
        /// resource entry to match stops the text from being found.
        /// </summary>
        internal static string BSAPP_UPGRADE_TO_2_POINT_50_QUESTION {
            get {
                return ResourceManager.GetString("BSAPP_UPGRADE_TO_2_POINT_50_QUESTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key "BSAPP_USER_ALLREADY_EXISTS" is looked up letter for letter as it stands, so the
        /// resource entry has to carry the same spelling for any text to be returned.
        /// </summary>
        internal static string BSAPP_USER_ALLREADY_EXISTS {
            get {
                return ResourceManager.GetString("BSAPP_USER_ALLREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each validator-related string below is fetched on demand with its own key. Reading one
        /// does not load or cache the others in this code, so each getter costs a separate lookup.
        /// </summary>
        internal static string BSAPP_VALIDATOR_COM_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_VALIDATOR_COM_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is passed back without formatting. If the stored string holds
        /// composite-format placeholders, filling them in is left to whoever reads this property.
        /// </summary>
        internal static string BSAPP_VALIDATOR_FAILED_TO_ADD_LICENSE_TO_CONTAINER {
            get {
                return ResourceManager.GetString("BSAPP_VALIDATOR_FAILED_TO_ADD_LICENSE_TO_CONTAINER", resourceCulture);
            }
        }
        
        internal static string BSAPP_VALIDATOR_LICENSE_INVALID {
            get {
                return ResourceManager.GetString("BSAPP_VALIDATOR_LICENSE_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        /// BSAPP_VALIDATOR_LICENSE_XML_INVALID and BSAPP_VALIDATOR_LICENSE_INVALID are distinct
        /// keys. Sharing a prefix gives no fallback between them, so each needs its own resource
        /// entry.
        /// </summary>
        internal static string BSAPP_VALIDATOR_LICENSE_XML_INVALID {
            get {
                return ResourceManager.GetString("BSAPP_VALIDATOR_LICENSE_XML_INVALID", resourceCulture);
            }
        }
        
        internal static string BSAPP_VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION {
            get {
                return ResourceManager.GetString("BSAPP_VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Closes the BSAPP group. Like its neighbours, this getter has no side effects, so it may
        /// be read repeatedly, for example once per displayed message, without changing any state.
        /// </summary>
        internal static string BSAPP_VENDOR_LIBRARY_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_VENDOR_LIBRARY_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the CHANNEL group. Action labels come in pairs with a _Tooltip partner, such as
        /// CHANNEL_ACTION_Duplicate and CHANNEL_ACTION_Duplicate_Tooltip. These are two independent
        /// lookups with two keys, so a new action needs both entries added to the resources and
        /// both properties added here.
        /// </summary>
        internal static string CHANNEL_ACTION_Duplicate {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Duplicate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tooltip text is resolved separately from its label, so the two can come back in
        /// different states. If only one of the pair exists in the resource data, only that one
        /// yields text.
        /// </summary>
        internal static string CHANNEL_ACTION_Duplicate_Tooltip {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Duplicate_Tooltip", resourceCulture);
            }
        }
        
        internal static string CHANNEL_ACTION_Edit {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Edit", resourceCulture);
            }
        }
        
        internal static string CHANNEL_ACTION_Edit_Tooltip {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Edit_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with CHANNEL_ACTION_New_Tooltip below. As with every getter in this class, the key
        /// literal and the property identifier are identical, which keeps a search for either one
        /// finding both.
        /// </summary>
        internal static string CHANNEL_ACTION_New {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_New", resourceCulture);
            }
        }
        
        internal static string CHANNEL_ACTION_New_Tooltip {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_New_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// CHANNEL_ACTION_Obsolete and CHANNEL_ACTION_Reactivate further down are separate keys,
        /// each with its own tooltip, giving four lookups in total for these two actions.
        /// </summary>
        internal static string CHANNEL_ACTION_Obsolete {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Obsolete", resourceCulture);
            }
        }
        
        internal static string CHANNEL_ACTION_Obsolete_Tooltip {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Obsolete_Tooltip", resourceCulture);
            }
        }
        
        internal static string CHANNEL_ACTION_Reactivate {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Reactivate", resourceCulture);
            }
        }
        
        internal static string CHANNEL_ACTION_Reactivate_Tooltip {
            get {
                return ResourceManager.GetString("CHANNEL_ACTION_Reactivate_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// CHANNEL_Error_SetAbility has a matching title string, CHANNEL_Title_Error_SetAbility,
        /// further down. Nothing in this code links the two, so any pairing of message and title is
        /// done by the reader of these properties.
        /// </summary>
        internal static string CHANNEL_Error_SetAbility {
            get {
                return ResourceManager.GetString("CHANNEL_Error_SetAbility", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key here reads "CHANNEL_Form_Dupliacte_Chanel_Error_Message", while its title
        /// partner below reads "CHANNEL_Form_Duplicate_Chanel_Error_Title". Each getter only finds
        /// text when the resource entry carries exactly its own spelling.
        /// </summary>
        internal static string CHANNEL_Form_Dupliacte_Chanel_Error_Message {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Dupliacte_Chanel_Error_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Form_Duplicate_Chanel_Error_Title {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Duplicate_Chanel_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The edit form has three strings: an error message, an error title and a plain form
        /// title. Each is a separate key, and no string is derived from another.
        /// </summary>
        internal static string CHANNEL_Form_Edit_Chanel_Error_Message {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Edit_Chanel_Error_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Form_Edit_Chanel_Error_Title {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Edit_Chanel_Error_Title", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Form_Edit_Chanel_Title {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Edit_Chanel_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message and title for the new-channel error are looked up one at a time. Reading them in
        /// either order gives the same pair, as long as resourceCulture is not changed in between.
        /// </summary>
        internal static string CHANNEL_Form_New_Chanel_Error_Message {
            get {
                return ResourceManager.GetString("CHANNEL_Form_New_Chanel_Error_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Form_New_Chanel_Error_Title {
            get {
                return ResourceManager.GetString("CHANNEL_Form_New_Chanel_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Obsolete and Unobsolete channel strings mirror each other: an error message, an
        /// error title and a confirmation message for each direction, six keys in all.
        /// </summary>
        internal static string CHANNEL_Form_Obsolete_Channel_Error_Message {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Obsolete_Channel_Error_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Form_Obsolete_Channel_Error_Title {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Obsolete_Channel_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CHANNEL_Form_Obsolete_Message has no _Title partner among these properties. It is
        /// returned exactly as stored, with any substitution of values left to the caller.
        /// </summary>
        internal static string CHANNEL_Form_Obsolete_Message {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Obsolete_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Form_Unobsolete_Channel_Error_Message {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Unobsolete_Channel_Error_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Form_Unobsolete_Channel_Error_Title {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Unobsolete_Channel_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Counterpart of CHANNEL_Form_Obsolete_Message for the reverse action, resolved through
        /// the same ResourceManager with the same resourceCulture.
        /// </summary>
        internal static string CHANNEL_Form_Unobsolete_Message {
            get {
                return ResourceManager.GetString("CHANNEL_Form_Unobsolete_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_Title_Error_SetAbility {
            get {
                return ResourceManager.GetString("CHANNEL_Title_Error_SetAbility", resourceCulture);
            }
        }
        
        /// <summary>
        /// The view filter labels, All and Usable, each come with a tooltip, giving four
        /// independent lookups that are resolved whenever the properties are read.
        /// </summary>
        internal static string CHANNEL_View_Filter_All {
            get {
                return ResourceManager.GetString("CHANNEL_View_Filter_All", resourceCulture);
            }
        }
        
        internal static string CHANNEL_View_Filter_All_Tooltip {
            get {
                return ResourceManager.GetString("CHANNEL_View_Filter_All_Tooltip", resourceCulture);
            }
        }
        
        internal static string CHANNEL_View_Filter_Usable {
            get {
                return ResourceManager.GetString("CHANNEL_View_Filter_Usable", resourceCulture);
            }
        }
        
        internal static string CHANNEL_View_Filter_Usable_Tooltip {
            get {
                return ResourceManager.GetString("CHANNEL_View_Filter_Usable_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Load error message and title for the channel view. They are resolved at the moment of
        /// reading, so text fetched after a change of resourceCulture reflects the new culture.
        /// </summary>
        internal static string CHANNEL_View_Load_Error_Message {
            get {
                return ResourceManager.GetString("CHANNEL_View_Load_Error_Message", resourceCulture);
            }
        }
        
        internal static string CHANNEL_View_Load_Error_Title {
            get {
                return ResourceManager.GetString("CHANNEL_View_Load_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two search column captions for the channel view, Description and Name, are separate
        /// keys. Adding a further column caption means adding both a resource entry and a getter
        /// shaped like these.
        /// </summary>
        internal static string CHANNEL_View_Search_Column_Description {
            get {
                return ResourceManager.GetString("CHANNEL_View_Search_Column_Description", resourceCulture);
            }
        }
        
        internal static string CHANNEL_View_Search_Column_Name {
            get {
                return ResourceManager.GetString("CHANNEL_View_Search_Column_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CHECKIN group holds two keys. Aborted and Checkin_Failed are returned unformatted
        /// like every other string here.
        /// </summary>
        internal static string CHECKIN_Aborted {
            get {
                return ResourceManager.GetString("CHECKIN_Aborted", resourceCulture);
            }
        }
        
        internal static string CHECKIN_Checkin_Failed {
            get {
                return ResourceManager.GetString("CHECKIN_Checkin_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the CRON group. The getter does not call string.Format, so any placeholders that
        /// CRON_Daily_Format, CRON_Monthly_Format or CRON_Weekly_Format contain stay in the
        /// returned text until the caller fills them.
        /// </summary>
        internal static string CRON_Daily_Format {
            get {
                return ResourceManager.GetString("CRON_Daily_Format", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are seven day-name keys, Sunday through Saturday. They appear here in alphabetical
        /// order, which has no effect because each property is looked up independently by its own
        /// key.
        /// </summary>
        internal static string CRON_Day_Friday {
            get {
                return ResourceManager.GetString("CRON_Day_Friday", resourceCulture);
            }
        }
        
        internal static string CRON_Day_Monday {
            get {
                return ResourceManager.GetString("CRON_Day_Monday", resourceCulture);
            }
        }
        
        internal static string CRON_Day_Saturday {
            get {
                return ResourceManager.GetString("CRON_Day_Saturday", resourceCulture);
            }
        }
        
        /// <summary>
        /// CRON_Day_Sunday is a plain lookup like the other day names. Any mapping from a day value
        /// to one of these seven properties has to happen outside this class.
        /// </summary>
        internal static string CRON_Day_Sunday {
            get {
                return ResourceManager.GetString("CRON_Day_Sunday", resourceCulture);
            }
        }
        
        internal static string CRON_Day_Thursday {
            get {
                return ResourceManager.GetString("CRON_Day_Thursday", resourceCulture);
            }
        }
        
        internal static string CRON_Day_Tuesday {
            get {
                return ResourceManager.GetString("CRON_Day_Tuesday", resourceCulture);
            }
        }
        
        internal static string CRON_Day_Wednesday {
            get {
                return ResourceManager.GetString("CRON_Day_Wednesday", resourceCulture);
            }
        }
        
        /// <summary>
        /// CRON_Days_And and CRON_Days_Comma are separate connector strings. This class returns
        /// them as stored and does not join day names itself.
        /// </summary>
        internal static string CRON_Days_And {
            get {
                return ResourceManager.GetString("CRON_Days_And", resourceCulture);
            }
        }
        
        internal static string CRON_Days_Comma {
            get {
                return ResourceManager.GetString("CRON_Days_Comma", resourceCulture);
            }
        }
        
        /// <summary>
        /// CRON_Days_Everyday is its own key rather than a combination of the seven day names, so
        /// its wording is controlled entirely by the resource entry.
        /// </summary>
        internal static string CRON_Days_Everyday {
            get {
                return ResourceManager.GetString("CRON_Days_Everyday", resourceCulture);
            }
        }
        
        internal static string CRON_Monthly_Format {
            get {
                return ResourceManager.GetString("CRON_Monthly_Format", resourceCulture);
            }
        }
        
        internal static string CRON_Weekly_Format {
            get {
                return ResourceManager.GetString("CRON_Weekly_Format", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the CSR group. CSR_ActivationsTemplate is returned raw, so any template markers in
        /// it are left for the caller to replace.
        /// </summary>
        internal static string CSR_ActivationsTemplate {
            get {
                return ResourceManager.GetString("CSR_ActivationsTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Disable, Enable and GetDetails actions each have an error message and an _Title
        /// partner, giving six keys that are read independently of each other.
        /// </summary>
        internal static string CSR_Disable_Error {
            get {
                return ResourceManager.GetString("CSR_Disable_Error", resourceCulture);
            }
        }
        
        internal static string CSR_Disable_Error_Title {
            get {
                return ResourceManager.GetString("CSR_Disable_Error_Title", resourceCulture);
            }
        }
        
        internal static string CSR_Enable_Error {
            get {
                return ResourceManager.GetString("CSR_Enable_Error", resourceCulture);
            }
        }
        
        internal static string CSR_Enable_Error_Title {
            get {
                return ResourceManager.GetString("CSR_Enable_Error_Title", resourceCulture);
            }
        }
        
        internal static string CSR_GetDetails_Error {
            get {
                return ResourceManager.GetString("CSR_GetDetails_Error", resourceCulture);
            }
        }
        
        internal static string CSR_GetDetails_Error_Title {
            get {
                return ResourceManager.GetString("CSR_GetDetails_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three IncreaseProductKeyActivations strings, Error, Message and Title, are separate
        /// lookups. They share a prefix but nothing else in this code.
        /// </summary>
        internal static string CSR_IncreaseProductKeyActivations_Error {
            get {
                return ResourceManager.GetString("CSR_IncreaseProductKeyActivations_Error", resourceCulture);
            }
        }
        
        internal static string CSR_IncreaseProductKeyActivations_Message {
            get {
                return ResourceManager.GetString("CSR_IncreaseProductKeyActivations_Message", resourceCulture);
            }
        }
        
        internal static string CSR_IncreaseProductKeyActivations_Title {
            get {
                return ResourceManager.GetString("CSR_IncreaseProductKeyActivations_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CURRENT_YEAR comes from the resource data, not from the system clock, so the value
        /// changes only when the stored text for this key changes.
        /// </summary>
        internal static string CURRENT_YEAR {
            get {
                return ResourceManager.GetString("CURRENT_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the CUSTOMERS group, the largest one in this part of the class. Every member
        /// follows the same single-line lookup, so adding a string means copying this shape with a
        /// new key that matches a resource entry exactly.
        /// </summary>
        internal static string CUSTOMERS_Error_Add_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Add_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Error_Create_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Create_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        /// CUSTOMERS_Error_Locate and CUSTOMERS_Error_Title_Locate further down form a message and
        /// title pair made of two keys that share no code.
        /// </summary>
        internal static string CUSTOMERS_Error_Locate {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Locate", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Error_Obsolete_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Obsolete_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Error_Title_Create_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Title_Create_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Error_Title_Edit_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Title_Edit_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Error_Title_Locate {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Title_Locate", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Error_Unobsolete_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Unobsolete_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Error_Update_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Error_Update_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two list prompts, NoCustomersPrompt and ShortPrompt, are independent. Which one is
        /// shown is decided outside this class.
        /// </summary>
        internal static string CUSTOMERS_List_NoCustomersPrompt {
            get {
                return ResourceManager.GetString("CUSTOMERS_List_NoCustomersPrompt", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_List_ShortPrompt {
            get {
                return ResourceManager.GetString("CUSTOMERS_List_ShortPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        /// CUSTOMERS_Obsolete and CUSTOMERS_Unobsolete each have a _Tooltip partner. Together with
        /// the two Question strings, the obsolete and restore actions draw on six keys.
        /// </summary>
        internal static string CUSTOMERS_Obsolete {
            get {
                return ResourceManager.GetString("CUSTOMERS_Obsolete", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Obsolete_Tooltip {
            get {
                return ResourceManager.GetString("CUSTOMERS_Obsolete_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The confirmation wording is returned as stored. If it should name the customer,
        /// placeholders in the text must be filled by the caller.
        /// </summary>
        internal static string CUSTOMERS_Question_Obsolete_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Question_Obsolete_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Question_Restore_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Question_Restore_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CUSTOMERS_Title strings for the Address, Email, Id, Name, Phone, Ref and ZipCode
        /// fields, plus the edit and new form titles, are each fetched per read. Nothing is held
        /// between reads.
        /// </summary>
        internal static string CUSTOMERS_Title_Address {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_Address", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_Edit_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_Edit_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_Email {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_Email", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_Id {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_Id", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_Name {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_Name", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_New_Customer {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_New_Customer", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_Phone {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_Phone", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_Ref {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_Ref", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Title_ZipCode {
            get {
                return ResourceManager.GetString("CUSTOMERS_Title_ZipCode", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Unobsolete {
            get {
                return ResourceManager.GetString("CUSTOMERS_Unobsolete", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_Unobsolete_Tooltip {
            get {
                return ResourceManager.GetString("CUSTOMERS_Unobsolete_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The view actions Activate, New and Open each pair a label with a _Tooltip key. That
        /// makes six lookups, all going through the same ResourceManager and culture.
        /// </summary>
        internal static string CUSTOMERS_View_Action_Activate {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Action_Activate", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Action_Activate_Tooltip {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Action_Activate_Tooltip", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Action_New {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Action_New", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Action_New_Tooltip {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Action_New_Tooltip", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Action_Open {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Action_Open", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Action_Open_Tooltip {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Action_Open_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// CUSTOMERS_View_Error_Load and CUSTOMERS_View_Error_Title_Load place the word Title in a
        /// different position than the CHANNEL and FEATURES keys do. Each key is used exactly as
        /// written.
        /// </summary>
        internal static string CUSTOMERS_View_Error_Load {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Error_Load", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Error_Title_Load {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Error_Title_Load", resourceCulture);
            }
        }
        
        /// <summary>
        /// The filter labels All and Unobsolete, with their tooltips, are four separate keys. A new
        /// filter needs both a label entry and a tooltip entry to appear in full.
        /// </summary>
        internal static string CUSTOMERS_View_Filter_All {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Filter_All", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Filter_All_Tooltip {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Filter_All_Tooltip", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Filter_Unobsolete {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Filter_Unobsolete", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Filter_Unobsolete_Tooltip {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Filter_Unobsolete_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The search column captions Name and Reference are read independently, like the channel
        /// and feature column captions elsewhere in this class.
        /// </summary>
        internal static string CUSTOMERS_View_Search_Column_Name {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Search_Column_Name", resourceCulture);
            }
        }
        
        internal static string CUSTOMERS_View_Search_Column_Reference {
            get {
                return ResourceManager.GetString("CUSTOMERS_View_Search_Column_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DEFINE_GATEWAY group holds three keys. DEFINE_GATEWAY_Title_Error is a separate key
        /// from the two message strings and is not derived from either of them.
        /// </summary>
        internal static string DEFINE_GATEWAY_Enforce_Save {
            get {
                return ResourceManager.GetString("DEFINE_GATEWAY_Enforce_Save", resourceCulture);
            }
        }
        
        internal static string DEFINE_GATEWAY_Save_Properties {
            get {
                return ResourceManager.GetString("DEFINE_GATEWAY_Save_Properties", resourceCulture);
            }
        }
        
        internal static string DEFINE_GATEWAY_Title_Error {
            get {
                return ResourceManager.GetString("DEFINE_GATEWAY_Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// Disable, Disabled, Enable and Enabled carry no group prefix. Their keys are these short
        /// words exactly, and each of the four is a distinct resource entry.
        /// </summary>
        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// DISTRIBUTION_CHANNEL_List_Label1 and Label2 are numbered separately. Nothing here
        /// combines them, so joining them, if needed, happens in the caller.
        /// </summary>
        internal static string DISTRIBUTION_CHANNEL_List_Label1 {
            get {
                return ResourceManager.GetString("DISTRIBUTION_CHANNEL_List_Label1", resourceCulture);
            }
        }
        
        internal static string DISTRIBUTION_CHANNEL_List_Label2 {
            get {
                return ResourceManager.GetString("DISTRIBUTION_CHANNEL_List_Label2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as stored. Any value that this default error should mention has to be inserted
        /// by the reader of the property.
        /// </summary>
        internal static string DISTRIBUTION_CHANNEL_SelectionForm_Default_Error {
            get {
                return ResourceManager.GetString("DISTRIBUTION_CHANNEL_SelectionForm_Default_Error", resourceCulture);
            }
        }
        
        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the EXPORTS group. The key "EXPORTS_Brows_Description" is used exactly as it
        /// stands and must match the resource entry name.
        /// </summary>
        internal static string EXPORTS_Brows_Description {
            get {
                return ResourceManager.GetString("EXPORTS_Brows_Description", resourceCulture);
            }
        }
        
        internal static string EXPORTS_Error {
            get {
                return ResourceManager.GetString("EXPORTS_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five file-type labels follow: ACC_XML, C_Style_Header, CPP_Style_Header, CSV_File and
        /// XML_File. They are independent keys, and their relation to the FILES filter strings
        /// further down is not expressed in this code.
        /// </summary>
        internal static string EXPORTS_File_Type_ACC_XML {
            get {
                return ResourceManager.GetString("EXPORTS_File_Type_ACC_XML", resourceCulture);
            }
        }
        
        internal static string EXPORTS_File_Type_C_Style_Header {
            get {
                return ResourceManager.GetString("EXPORTS_File_Type_C_Style_Header", resourceCulture);
            }
        }
        
        internal static string EXPORTS_File_Type_CPP_Style_Header {
            get {
                return ResourceManager.GetString("EXPORTS_File_Type_CPP_Style_Header", resourceCulture);
            }
        }
        
        internal static string EXPORTS_File_Type_CSV_File {
            get {
                return ResourceManager.GetString("EXPORTS_File_Type_CSV_File", resourceCulture);
            }
        }
        
        internal static string EXPORTS_File_Type_XML_File {
            get {
                return ResourceManager.GetString("EXPORTS_File_Type_XML_File", resourceCulture);
            }
        }
        
        /// <summary>
        /// EXPORTS_Question_Override and EXPORTS_Title_Override form a question and title pair,
        /// fetched as two separate lookups.
        /// </summary>
        internal static string EXPORTS_Question_Override {
            get {
                return ResourceManager.GetString("EXPORTS_Question_Override", resourceCulture);
            }
        }
        
        internal static string EXPORTS_Select_File_Type {
            get {
                return ResourceManager.GetString("EXPORTS_Select_File_Type", resourceCulture);
            }
        }
        
        /// <summary>
        /// EXPORTS_Success, EXPORTS_Error and EXPORTS_Title are plain lookups. The getter cannot
        /// tell which outcome it is reporting; it returns the text for its fixed key.
        /// </summary>
        internal static string EXPORTS_Success {
            get {
                return ResourceManager.GetString("EXPORTS_Success", resourceCulture);
            }
        }
        
        internal static string EXPORTS_Title {
            get {
                return ResourceManager.GetString("EXPORTS_Title", resourceCulture);
            }
        }
        
        internal static string EXPORTS_Title_Override {
            get {
                return ResourceManager.GetString("EXPORTS_Title_Override", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the FEATURES group. FEATURES_Description_Auto_Created is returned unformatted, so
        /// any placeholder it contains is filled by the caller.
        /// </summary>
        internal static string FEATURES_Description_Auto_Created {
            get {
                return ResourceManager.GetString("FEATURES_Description_Auto_Created", resourceCulture);
            }
        }
        
        internal static string FEATURES_Edit_Error {
            get {
                return ResourceManager.GetString("FEATURES_Edit_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Id availability strings, FEATURES_Id_Available, FEATURES_Id_Not_Available and
        /// FEATURES_Id_Not_Available_Question, share the FEATURES_Title_Id_Availability title only
        /// by convention. Each is looked up on its own.
        /// </summary>
        internal static string FEATURES_Id_Available {
            get {
                return ResourceManager.GetString("FEATURES_Id_Available", resourceCulture);
            }
        }
        
        internal static string FEATURES_Id_Not_Available {
            get {
                return ResourceManager.GetString("FEATURES_Id_Not_Available", resourceCulture);
            }
        }
        
        internal static string FEATURES_Id_Not_Available_Question {
            get {
                return ResourceManager.GetString("FEATURES_Id_Not_Available_Question", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key "FEATURES_incorporated_msg" mixes lower case into an otherwise capitalised
        /// prefix. The literal must match the resource entry's case exactly as written here.
        /// </summary>
        internal static string FEATURES_incorporated_msg {
            get {
                return ResourceManager.GetString("FEATURES_incorporated_msg", resourceCulture);
            }
        }
        
        internal static string FEATURES_New_Error {
            get {
                return ResourceManager.GetString("FEATURES_New_Error", resourceCulture);
            }
        }
        
        internal static string FEATURES_Properties {
            get {
                return ResourceManager.GetString("FEATURES_Properties", resourceCulture);
            }
        }
        
        internal static string FEATURES_Title_Edit {
            get {
                return ResourceManager.GetString("FEATURES_Title_Edit", resourceCulture);
            }
        }
        
        internal static string FEATURES_Title_Id_Availability {
            get {
                return ResourceManager.GetString("FEATURES_Title_Id_Availability", resourceCulture);
            }
        }
        
        internal static string FEATURES_Title_New {
            get {
                return ResourceManager.GetString("FEATURES_Title_New", resourceCulture);
            }
        }
        
        /// <summary>
        /// The view strings for Delete, Obsolete and Unobsolete each come as Error, Message and
        /// Title, nine keys in all, with no shared lookup between them.
        /// </summary>
        internal static string FEATURES_View_Delete_Error {
            get {
                return ResourceManager.GetString("FEATURES_View_Delete_Error", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Delete_Message {
            get {
                return ResourceManager.GetString("FEATURES_View_Delete_Message", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Delete_Title {
            get {
                return ResourceManager.GetString("FEATURES_View_Delete_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four filter labels, All, Editable, Usable and Used, each with a tooltip, make eight
        /// getters with eight distinct keys for the feature view.
        /// </summary>
        internal static string FEATURES_View_Filter_All {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_All", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Filter_All_Tooltip {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_All_Tooltip", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Filter_Editable {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_Editable", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Filter_Editable_Tooltip {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_Editable_Tooltip", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Filter_Usable {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_Usable", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Filter_Usable_Tooltip {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_Usable_Tooltip", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Filter_Used {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_Used", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Filter_Used_Tooltip {
            get {
                return ResourceManager.GetString("FEATURES_View_Filter_Used_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The load error message and title follow the same pattern as
        /// CHANNEL_View_Load_Error_Message and CHANNEL_View_Load_Error_Title, but use their own
        /// keys, so the two views can word them differently.
        /// </summary>
        internal static string FEATURES_View_Load_Error_Message {
            get {
                return ResourceManager.GetString("FEATURES_View_Load_Error_Message", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Load_Error_Title {
            get {
                return ResourceManager.GetString("FEATURES_View_Load_Error_Title", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Obsolete_Error {
            get {
                return ResourceManager.GetString("FEATURES_View_Obsolete_Error", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Obsolete_Message {
            get {
                return ResourceManager.GetString("FEATURES_View_Obsolete_Message", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Obsolete_Title {
            get {
                return ResourceManager.GetString("FEATURES_View_Obsolete_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The feature view's search column captions, Description and Name, are separate keys from
        /// the CHANNEL ones with the same suffixes.
        /// </summary>
        internal static string FEATURES_View_Search_Column_Description {
            get {
                return ResourceManager.GetString("FEATURES_View_Search_Column_Description", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Search_Column_Name {
            get {
                return ResourceManager.GetString("FEATURES_View_Search_Column_Name", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Unobsolete_Error {
            get {
                return ResourceManager.GetString("FEATURES_View_Unobsolete_Error", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Unobsolete_Message {
            get {
                return ResourceManager.GetString("FEATURES_View_Unobsolete_Message", resourceCulture);
            }
        }
        
        internal static string FEATURES_View_Unobsolete_Title {
            get {
                return ResourceManager.GetString("FEATURES_View_Unobsolete_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the FILES filter group. The text is returned without any check of its shape, so
        /// whatever pattern syntax the consumer expects has to be present in the stored text
        /// itself.
        /// </summary>
        internal static string FILES_ALL_Filter {
            get {
                return ResourceManager.GetString("FILES_ALL_Filter", resourceCulture);
            }
        }
        
        internal static string FILES_C_Filter {
            get {
                return ResourceManager.GetString("FILES_C_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// FILES_C2V_Filter and FILES_V2C_Filter further down are distinct keys. Their text comes
        /// only from the resources, and no extension is built in code.
        /// </summary>
        internal static string FILES_C2V_Filter {
            get {
                return ResourceManager.GetString("FILES_C2V_Filter", resourceCulture);
            }
        }
        
        internal static string FILES_CPP_Filter {
            get {
                return ResourceManager.GetString("FILES_CPP_Filter", resourceCulture);
            }
        }
        
        internal static string FILES_CSV_Filter {
            get {
                return ResourceManager.GetString("FILES_CSV_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// FILES_DLL_ALL_Filter, FILES_EXE_ALL_Filter and FILES_PKG_ALL_Filter are independent
        /// lookups, each resolved when its property is read.
        /// </summary>
        internal static string FILES_DLL_ALL_Filter {
            get {
                return ResourceManager.GetString("FILES_DLL_ALL_Filter", resourceCulture);
            }
        }
        
        internal static string FILES_EXE_ALL_Filter {
            get {
                return ResourceManager.GetString("FILES_EXE_ALL_Filter", resourceCulture);
            }
        }
        
        internal static string FILES_PKG_ALL_Filter {
            get {
                return ResourceManager.GetString("FILES_PKG_ALL_Filter", resourceCulture);
            }
        }
        
        internal static string FILES_V2C_Filter {
            get {
                return ResourceManager.GetString("FILES_V2C_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// FILES_Xml_All_Filter and FILES_XML_Filter differ by the "_All" segment as well as by
        /// letter case, so they name two separate resource entries.
        /// </summary>
        internal static string FILES_Xml_All_Filter {
            get {
                return ResourceManager.GetString("FILES_Xml_All_Filter", resourceCulture);
            }
        }
        
        internal static string FILES_XML_Filter {
            get {
                return ResourceManager.GetString("FILES_XML_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// FILTER_VIEW is a standalone key outside the other groups, fetched the same way as the
        /// rest.
        /// </summary>
        internal static string FILTER_VIEW {
            get {
                return ResourceManager.GetString("FILTER_VIEW", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the FORMAT group. The Blink and Format button tooltips are separate keys, each
        /// read whenever its property is accessed.
        /// </summary>
        internal static string FORMAT_Blink_Button_Tooltip {
            get {
                return ResourceManager.GetString("FORMAT_Blink_Button_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// FORMAT_Error_Connect_Key and FORMAT_Error_Format_Key are distinct error texts. Deciding
        /// which one applies is left to the caller; this getter only returns the text for its key.
        /// </summary>
        internal static string FORMAT_Error_Connect_Key {
            get {
                return ResourceManager.GetString("FORMAT_Error_Connect_Key", resourceCulture);
            }
        }
        
        internal static string FORMAT_Error_Format_Key {
            get {
                return ResourceManager.GetString("FORMAT_Error_Format_Key", resourceCulture);
            }
        }
        
        internal static string FORMAT_Format_Button_Tooltip {
            get {
                return ResourceManager.GetString("FORMAT_Format_Button_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as stored. If the stored text refers to a particular key, that value is
        /// substituted outside this class.
        /// </summary>
        internal static string FORMAT_Format_Key_Started {
            get {
                return ResourceManager.GetString("FORMAT_Format_Key_Started", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys "FORMAT_Formated_Key" and "FORMAT_Formated_Key_Warning" are used exactly as
        /// spelled here. As with every getter above, the text comes from the resources on each
        /// read, with resourceCulture deciding which language is returned.
        /// </summary>
        internal static string FORMAT_Formated_Key {
            get {
                return ResourceManager.GetString("FORMAT_Formated_Key", resourceCulture);
            }
        }
        
        internal static string FORMAT_Formated_Key_Warning {
            get {
                return ResourceManager.GetString("FORMAT_Formated_Key_Warning", resourceCulture);
            }
        }
    }
}
