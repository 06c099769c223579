/*
 * Exposes localized interface text as read-only static string properties, each of which passes its
 * own name as the key to ResourceManager.GetString together with resourceCulture. Nothing is
 * cached at this level: every property read performs a new lookup, so a change to the culture
 * value or to the loaded resources shows up on the next read. The members are grouped by key
 * prefix (PENDING_ORDERS, PRODUCTION, PRODUCTS, PROVISIONAL_BUNDLE, RECYCLE, RELOGIN, REOCCURRENCE
 * and REPORT). They share only the ResourceManager and resourceCulture members of the class, hold
 * no state of their own, and can be read in any order.
 */
namespace Aladdin.HaspSrm.FactorySrm {
    internal partial class FactorySrmResultStrings {

        /// <summary>
        /// A getter returns null rather than throwing when no entry with its key exists in the
        /// requested culture or in any fallback culture. Code that formats, concatenates or
        /// measures the returned text must therefore allow for null, or every resource set it runs
        /// against must contain the key.
        /// </summary>
        internal static string PENDING_ORDERS_Message {
            get {
                // When resourceCulture is null, GetString uses the CurrentUICulture of the thread
                // that reads the property. The same property can then yield different text on two
                // threads whose UI cultures differ.
                return ResourceManager.GetString("PENDING_ORDERS_Message", resourceCulture);
            }
        }

        /// <summary>
        /// Lookup falls back from the requested culture to its parent and then to the neutral
        /// resources. For example, a request for fr-CA that finds no entry there tries fr, then the
        /// neutral set, and only then returns null. A translation that omits this key therefore
        /// shows the neutral text rather than nothing.
        /// </summary>
        internal static string PENDING_ORDERS_Overwrite_Button_Tooltip {
            get {
                // The key is a string literal and does not depend on the property name. Renaming
                // the property with a refactoring tool leaves the lookup unchanged. Editing the
                // literal without renaming the resource entry makes the getter return null.
                return ResourceManager.GetString("PENDING_ORDERS_Overwrite_Button_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every access repeats the GetString call. A caller that needs the same text many times,
        /// such as in a loop over produced keys, can read it once into a local and reuse that
        /// value.
        /// </summary>
        internal static string PRODUCTION_Burn_Comment_Title_Text {
            get {
                // If an entry with this key exists but holds a non-string object, GetString throws
                // InvalidOperationException instead of returning null. A resource editor that
                // stores an image or binary value under a text key therefore breaks this getter at
                // runtime, not at build time.
                return ResourceManager.GetString("PRODUCTION_Burn_Comment_Title_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The failure and success texts for the same operation are separate entries with separate
        /// lookups. Fallback applies to each one independently, so a partial translation can show
        /// one of them localized and the other in the neutral language.
        /// </summary>
        internal static string PRODUCTION_Burning_Key_Failed_Text {
            get {
                // Key matching is case-sensitive unless the manager's IgnoreCase is set.
                // "PRODUCTION_Burning_Key_Failed_Text" and "Production_Burning_Key_Failed_Text"
                // would be different entries.
                return ResourceManager.GetString("PRODUCTION_Burning_Key_Failed_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned value is whatever string the resources hold for this key, with no trimming
        /// or joining applied here. Any combination with other text, such as a key identifier, is
        /// the caller's task.
        /// </summary>
        internal static string PRODUCTION_Burning_Key_Prefix {
            get {
                return ResourceManager.GetString("PRODUCTION_Burning_Key_Prefix", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Burning_Key_Succeed_Text {
            get {
                return ResourceManager.GetString("PRODUCTION_Burning_Key_Succeed_Text", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Burning_Key_Text {
            get {
                return ResourceManager.GetString("PRODUCTION_Burning_Key_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PRODUCTION_Error_* getters follow the same pattern as all the others. Each error
        /// text is looked up by its own key, and nothing here links an error to an exception type
        /// or error code.
        /// </summary>
        internal static string PRODUCTION_Error_Connect_Key {
            get {
                // If the manager finds no usable resources for the culture and no neutral
                // resources either, GetString throws MissingManifestResourceException. That
                // failure hits every getter alike, not just this one, because they all share one
                // manager.
                return ResourceManager.GetString("PRODUCTION_Error_Connect_Key", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Connected_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Connected_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Generate_Product_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Generate_Product_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Generate_Update {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Generate_Update", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Get_Product_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Get_Product_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Introduce_Master_Needed {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Introduce_Master_Needed", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Produce_Key {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Produce_Key", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Produce_Key_Failed {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Produce_Key_Failed", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Produce_Order {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Produce_Order", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Error_Start_License_Mgr {
            get {
                return ResourceManager.GetString("PRODUCTION_Error_Start_License_Mgr", resourceCulture);
            }
        }
        
        /// <summary>
        /// This text is resolved through the same culture lookup as any label. A file name built
        /// from it can therefore differ between users with different UI cultures.
        /// </summary>
        internal static string PRODUCTION_File_Name_Product_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_File_Name_Product_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Insert_Key_Burn_Text {
            get {
                return ResourceManager.GetString("PRODUCTION_Insert_Key_Burn_Text", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Insert_Key_Text {
            get {
                return ResourceManager.GetString("PRODUCTION_Insert_Key_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// PRODUCTION_Key and PRODUCTION_Keys are two independent entries. Choosing the singular or
        /// plural text by count is left entirely to the caller.
        /// </summary>
        internal static string PRODUCTION_Key {
            get {
                return ResourceManager.GetString("PRODUCTION_Key", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Open_Order {
            get {
                return ResourceManager.GetString("PRODUCTION_Open_Order", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the exact spelling shown. The resource entry must match it character for
        /// character, or this getter yields null.
        /// </summary>
        internal static string PRODUCTION_Order_Complate {
            get {
                return ResourceManager.GetString("PRODUCTION_Order_Complate", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Question_Remove_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Question_Remove_Keys", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text for a directory prompt comes back as a plain string. Nothing here opens a
        /// dialog or checks a path.
        /// </summary>
        internal static string PRODUCTION_Select_Dir {
            get {
                return ResourceManager.GetString("PRODUCTION_Select_Dir", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Success_Generate_Product_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Success_Generate_Product_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Success_Generate_Update {
            get {
                return ResourceManager.GetString("PRODUCTION_Success_Generate_Update", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Success_Remove_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Success_Remove_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Title_Generate_Update {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_Generate_Update", resourceCulture);
            }
        }
        
        /// <summary>
        /// PRODUCTION_Title_* getters return only the title text. A matching message, where one
        /// exists, is a separate key the caller reads on its own.
        /// </summary>
        internal static string PRODUCTION_Title_HL_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_HL_Keys", resourceCulture);
            }
        }

        internal static string PRODUCTION_Title_Produce {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_Produce", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Title_Produce_Product_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_Produce_Product_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Title_Produce_Provisional {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_Produce_Provisional", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Title_Produce_Update {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_Produce_Update", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Title_Product_Keys {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_Product_Keys", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_Title_Update_Order {
            get {
                return ResourceManager.GetString("PRODUCTION_Title_Update_Order", resourceCulture);
            }
        }
        
        /// <summary>
        /// PRODUCTION_View_Filter_All and PRODUCTS_View_Filter_All are distinct keys because the
        /// prefix is part of the key. Each can hold different text, and each must exist in the
        /// resources on its own.
        /// </summary>
        internal static string PRODUCTION_View_Filter_All {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Filter_All", resourceCulture);
            }
        }

        /// <summary>
        /// Each *_Tooltip key is paired by name with a label key above it, but the two are fetched
        /// independently. Adding or removing one does not affect the other.
        /// </summary>
        internal static string PRODUCTION_View_Filter_All_Tooltip {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Filter_All_Tooltip", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_View_Filter_Awaiting_Production {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Filter_Awaiting_Production", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_View_Filter_Awaiting_Production_Tooltip {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Filter_Awaiting_Production_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The load-error message and the load-error title come from two lookups. A caller showing
        /// both makes two GetString calls, each resolved against the culture in effect at the
        /// moment of that call.
        /// </summary>
        internal static string PRODUCTION_View_Load_Error_Message {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Load_Error_Message", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_View_Load_Error_Title {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Load_Error_Title", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_View_Order {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Order", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three PRODUCTION_View_Search_Column_* getters return display text only. They carry
        /// no column identifier, so matching a label to data is done by the caller.
        /// </summary>
        internal static string PRODUCTION_View_Search_Column_ID {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Search_Column_ID", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_View_Search_Column_Name {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Search_Column_Name", resourceCulture);
            }
        }
        
        internal static string PRODUCTION_View_Search_Column_Reference {
            get {
                return ResourceManager.GetString("PRODUCTION_View_Search_Column_Reference", resourceCulture);
            }
        }

        /// <summary>
        /// From this point the PRODUCTS group begins. Its getters use the same pattern as the
        /// PRODUCTION group, differing only in the key prefix.
        /// </summary>
        internal static string PRODUCTS_Cancel_License {
            get {
                return ResourceManager.GetString("PRODUCTS_Cancel_License", resourceCulture);
            }
        }

        /// <summary>
        /// The PRODUCTS_Description_* getters return fixed text per culture. Any per-product detail
        /// must be added by the caller after the lookup.
        /// </summary>
        internal static string PRODUCTS_Description_Auto_Created {
            get {
                return ResourceManager.GetString("PRODUCTS_Description_Auto_Created", resourceCulture);
            }
        }

        internal static string PRODUCTS_Description_Cancellation {
            get {
                return ResourceManager.GetString("PRODUCTS_Description_Cancellation", resourceCulture);
            }
        }

        internal static string PRODUCTS_Description_Modification {
            get {
                return ResourceManager.GetString("PRODUCTS_Description_Modification", resourceCulture);
            }
        }

        internal static string PRODUCTS_Description_Provisional {
            get {
                return ResourceManager.GetString("PRODUCTS_Description_Provisional", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Add_Feature {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Add_Feature", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Cancellation {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Cancellation", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Change_License {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Change_License", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Create {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Create", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Delete {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Delete", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Duplicate {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Duplicate", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Edit {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Edit", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Modification {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Modification", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Obsolete {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Obsolete", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Provisional {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Provisional", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Restore {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Restore", resourceCulture);
            }
        }

        /// <summary>
        /// The four PRODUCTS_Error_Segment_* getters (Length, Offset, Overlap and Parameter) are
        /// separate keys. Each segment validation message can be translated or changed without
        /// affecting the others.
        /// </summary>
        internal static string PRODUCTS_Error_Segment_Length {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Segment_Length", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Segment_Offset {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Segment_Offset", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Segment_Overlap {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Segment_Overlap", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Segment_Parameter {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Segment_Parameter", resourceCulture);
            }
        }

        internal static string PRODUCTS_Error_Update {
            get {
                return ResourceManager.GetString("PRODUCTS_Error_Update", resourceCulture);
            }
        }

        /// <summary>
        /// PRODUCTS_Id_Available, PRODUCTS_Id_Not_Available and PRODUCTS_Id_Not_Available_Question
        /// are three independent entries. The text returned for one never depends on whether
        /// another exists.
        /// </summary>
        internal static string PRODUCTS_Id_Available {
            get {
                return ResourceManager.GetString("PRODUCTS_Id_Available", resourceCulture);
            }
        }

        internal static string PRODUCTS_Id_Not_Available {
            get {
                return ResourceManager.GetString("PRODUCTS_Id_Not_Available", resourceCulture);
            }
        }

        internal static string PRODUCTS_Id_Not_Available_Question {
            get {
                return ResourceManager.GetString("PRODUCTS_Id_Not_Available_Question", resourceCulture);
            }
        }

        internal static string PRODUCTS_Leave_as_is_License {
            get {
                return ResourceManager.GetString("PRODUCTS_Leave_as_is_License", resourceCulture);
            }
        }

        internal static string PRODUCTS_NewProduct {
            get {
                return ResourceManager.GetString("PRODUCTS_NewProduct", resourceCulture);
            }
        }

        internal static string PRODUCTS_Properties {
            get {
                return ResourceManager.GetString("PRODUCTS_Properties", resourceCulture);
            }
        }

        /// <summary>
        /// The three PRODUCTS_Protection_Type_* getters (Both, HL and SL) return only labels. Any
        /// mapping from a protection setting to one of them is made outside these properties.
        /// </summary>
        internal static string PRODUCTS_Protection_Type_Both {
            get {
                return ResourceManager.GetString("PRODUCTS_Protection_Type_Both", resourceCulture);
            }
        }

        internal static string PRODUCTS_Protection_Type_HL {
            get {
                return ResourceManager.GetString("PRODUCTS_Protection_Type_HL", resourceCulture);
            }
        }

        internal static string PRODUCTS_Protection_Type_SL {
            get {
                return ResourceManager.GetString("PRODUCTS_Protection_Type_SL", resourceCulture);
            }
        }

        /// <summary>
        /// The PRODUCTS_Question_* getters supply prompt text only. Nothing here shows a prompt or
        /// interprets an answer.
        /// </summary>
        internal static string PRODUCTS_Question_Delete_Segment {
            get {
                return ResourceManager.GetString("PRODUCTS_Question_Delete_Segment", resourceCulture);
            }
        }

        internal static string PRODUCTS_Question_Obsolete {
            get {
                return ResourceManager.GetString("PRODUCTS_Question_Obsolete", resourceCulture);
            }
        }

        internal static string PRODUCTS_Question_Remove_Obsolete_Feature {
            get {
                return ResourceManager.GetString("PRODUCTS_Question_Remove_Obsolete_Feature", resourceCulture);
            }
        }

        internal static string PRODUCTS_Question_Restore {
            get {
                return ResourceManager.GetString("PRODUCTS_Question_Restore", resourceCulture);
            }
        }

        /// <summary>
        /// The key is spelled as shown, including the prefix segment, and differs from the
        /// PRODUCTS_Title_* keys around it. The resource entry must use this exact spelling to be
        /// found.
        /// </summary>
        internal static string PRODUCTS_Titel_New_Segment {
            get {
                return ResourceManager.GetString("PRODUCTS_Titel_New_Segment", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Add_Feature {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Add_Feature", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Cancellation {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Cancellation", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Create {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Create", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Create_Segment {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Create_Segment", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Delete {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Delete", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Delete_Segment {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Delete_Segment", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Duplicate {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Duplicate", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Edit_License {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Edit_License", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Edit_Segment {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Edit_Segment", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Error_Cancellation {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Error_Cancellation", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Error_Duplicate {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Error_Duplicate", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Error_Edit {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Error_Edit", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Error_Modification {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Error_Modification", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Error_Provisional {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Error_Provisional", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Modification {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Modification", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Obsolete {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Obsolete", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Provisional {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Provisional", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Remove_Feature {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Remove_Feature", resourceCulture);
            }
        }

        internal static string PRODUCTS_Title_Restore {
            get {
                return ResourceManager.GetString("PRODUCTS_Title_Restore", resourceCulture);
            }
        }

        /// <summary>
        /// This key spells the word with a single l, while PRODUCTS_Title_Cancellation and
        /// PRODUCTS_Error_Cancellation use two. A lookup with the other spelling would hit a
        /// different entry or none.
        /// </summary>
        internal static string PRODUCTS_Tooltip_Cancelation {
            get {
                return ResourceManager.GetString("PRODUCTS_Tooltip_Cancelation", resourceCulture);
            }
        }

        internal static string PRODUCTS_Tooltip_Clone_Protection {
            get {
                return ResourceManager.GetString("PRODUCTS_Tooltip_Clone_Protection", resourceCulture);
            }
        }

        internal static string PRODUCTS_Tooltip_Modification {
            get {
                return ResourceManager.GetString("PRODUCTS_Tooltip_Modification", resourceCulture);
            }
        }

        /// <summary>
        /// The base-product and general delete messages are separate keys. A caller picks between
        /// them, and each falls back on its own when untranslated.
        /// </summary>
        internal static string PRODUCTS_View_Delete_Base_Message {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Delete_Base_Message", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Delete_Message {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Delete_Message", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Delete_Title {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Delete_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Each PRODUCTS_View_Filter_* label (All, Editable, Usable, Used) has a *_Tooltip partner,
        /// making eight getters in total. Each is read with its own lookup.
        /// </summary>
        internal static string PRODUCTS_View_Filter_All {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_All", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Filter_All_Tooltip {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_All_Tooltip", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Filter_Editable {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_Editable", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Filter_Editable_Tooltip {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_Editable_Tooltip", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Filter_Usable {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_Usable", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Filter_Usable_Tooltip {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_Usable_Tooltip", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Filter_Used {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_Used", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Filter_Used_Tooltip {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Filter_Used_Tooltip", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Load_Error_Message {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Load_Error_Message", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Load_Error_Title {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Load_Error_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The PRODUCTS_View_Search_Column_* getters mirror the PRODUCTION ones, but the
        /// Description column exists only under PRODUCTS. The two groups share no keys.
        /// </summary>
        internal static string PRODUCTS_View_Search_Column_Description {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Search_Column_Description", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Search_Column_Name {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Search_Column_Name", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Search_Column_Reference {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Search_Column_Reference", resourceCulture);
            }
        }

        internal static string PRODUCTS_View_Title_New_Base_Product {
            get {
                return ResourceManager.GetString("PRODUCTS_View_Title_New_Base_Product", resourceCulture);
            }
        }

        /// <summary>
        /// The default destination file name is localized text like any other. A file name derived
        /// from it follows the reader's UI culture unless resourceCulture fixes the culture.
        /// </summary>
        internal static string PROVISIONAL_BUNDLE_Default_Dest_File_Name {
            get {
                return ResourceManager.GetString("PROVISIONAL_BUNDLE_Default_Dest_File_Name", resourceCulture);
            }
        }

        /// <summary>
        /// PROVISIONAL_BUNDLE_Error_Create and PROVISIONAL_BUNDLE_Title_Error_Create form a
        /// message-and-title pair that is read with two independent lookups.
        /// </summary>
        internal static string PROVISIONAL_BUNDLE_Error_Create {
            get {
                return ResourceManager.GetString("PROVISIONAL_BUNDLE_Error_Create", resourceCulture);
            }
        }

        internal static string PROVISIONAL_BUNDLE_Error_Generate {
            get {
                return ResourceManager.GetString("PROVISIONAL_BUNDLE_Error_Generate", resourceCulture);
            }
        }

        internal static string PROVISIONAL_BUNDLE_Select_Destination {
            get {
                return ResourceManager.GetString("PROVISIONAL_BUNDLE_Select_Destination", resourceCulture);
            }
        }

        internal static string PROVISIONAL_BUNDLE_Success_Generate {
            get {
                return ResourceManager.GetString("PROVISIONAL_BUNDLE_Success_Generate", resourceCulture);
            }
        }

        internal static string PROVISIONAL_BUNDLE_Title_Error_Create {
            get {
                return ResourceManager.GetString("PROVISIONAL_BUNDLE_Title_Error_Create", resourceCulture);
            }
        }

        internal static string PROVISIONAL_BUNDLE_Title_Generate {
            get {
                return ResourceManager.GetString("PROVISIONAL_BUNDLE_Title_Generate", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps its spelling exactly, as does RECYCLE_Formated_Key below. A resource entry
        /// under a differently spelled name is not found.
        /// </summary>
        internal static string RECYCLE_All_Keys_Formated {
            get {
                return ResourceManager.GetString("RECYCLE_All_Keys_Formated", resourceCulture);
            }
        }

        internal static string RECYCLE_Failed {
            get {
                return ResourceManager.GetString("RECYCLE_Failed", resourceCulture);
            }
        }

        internal static string RECYCLE_Formated_Key {
            get {
                return ResourceManager.GetString("RECYCLE_Formated_Key", resourceCulture);
            }
        }

        internal static string RECYCLE_One_Key_Failed {
            get {
                return ResourceManager.GetString("RECYCLE_One_Key_Failed", resourceCulture);
            }
        }

        /// <summary>
        /// RECYCLE_Question_Format_Key and RECYCLE_Question_Format_One_Key are distinct entries.
        /// Choosing the wording for one key or for several is left to the caller.
        /// </summary>
        internal static string RECYCLE_Question_Format_Key {
            get {
                return ResourceManager.GetString("RECYCLE_Question_Format_Key", resourceCulture);
            }
        }

        internal static string RECYCLE_Question_Format_One_Key {
            get {
                return ResourceManager.GetString("RECYCLE_Question_Format_One_Key", resourceCulture);
            }
        }

        /// <summary>
        /// RELOGIN_Title is the only RELOGIN key here and behaves like every other getter.
        /// </summary>
        internal static string RELOGIN_Title {
            get {
                return ResourceManager.GetString("RELOGIN_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The seven REOCCURRENCE getters here (Day, Last, Month, Quarter, Till, Week and Year)
        /// return only words. Any schedule arithmetic happens outside these properties.
        /// </summary>
        internal static string REOCCURRENCE_Day {
            get {
                return ResourceManager.GetString("REOCCURRENCE_Day", resourceCulture);
            }
        }

        internal static string REOCCURRENCE_Last {
            get {
                return ResourceManager.GetString("REOCCURRENCE_Last", resourceCulture);
            }
        }

        internal static string REOCCURRENCE_Month {
            get {
                return ResourceManager.GetString("REOCCURRENCE_Month", resourceCulture);
            }
        }

        internal static string REOCCURRENCE_Quarter {
            get {
                return ResourceManager.GetString("REOCCURRENCE_Quarter", resourceCulture);
            }
        }

        internal static string REOCCURRENCE_Till {
            get {
                return ResourceManager.GetString("REOCCURRENCE_Till", resourceCulture);
            }
        }

        internal static string REOCCURRENCE_Week {
            get {
                return ResourceManager.GetString("REOCCURRENCE_Week", resourceCulture);
            }
        }

        internal static string REOCCURRENCE_Year {
            get {
                return ResourceManager.GetString("REOCCURRENCE_Year", resourceCulture);
            }
        }

        /// <summary>
        /// The ten REPORT_CATEGORY_* getters return category display names. The key suffix, not the
        /// returned text, is what stays stable across cultures, so comparing against the returned
        /// text breaks when the culture changes.
        /// </summary>
        internal static string REPORT_CATEGORY_Activation {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_Activation", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_Customer {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_Customer", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_DistributionChannel {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_DistributionChannel", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_General {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_General", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_History {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_History", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_License {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_License", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_LicenseKey {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_LicenseKey", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_Orders {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_Orders", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_Product {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_Product", resourceCulture);
            }
        }

        internal static string REPORT_CATEGORY_Production {
            get {
                return ResourceManager.GetString("REPORT_CATEGORY_Production", resourceCulture);
            }
        }

        /// <summary>
        /// The REPORT_COLUMN_* getters return column captions only. Code that needs a column
        /// identifier should not rely on the localized caption, because it changes with culture.
        /// </summary>
        internal static string REPORT_COLUMN_ActivationDate {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ActivationDate", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Activations {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Activations", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ActivationsLeft {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ActivationsLeft", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Activities_Finalized {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Activities_Finalized", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Activities_Produced {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Activities_Produced", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Activities_Saved {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Activities_Saved", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps its suffix exactly as written, and the resource entry must use the same
        /// name.
        /// </summary>
        internal static string REPORT_COLUMN_ActivitiesDS {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ActivitiesDS", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ActivityDate {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ActivityDate", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ActivityName {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ActivityName", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_AmountOfKeysBurnt {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_AmountOfKeysBurnt", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_AnnualLicense {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_AnnualLicense", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_BaseProductName {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_BaseProductName", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ChannelID {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ChannelID", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ChannelName {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ChannelName", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ChannelsNames {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ChannelsNames", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_CreationDate {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_CreationDate", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_CustomerID {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_CustomerID", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_CustomerName {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_CustomerName", resourceCulture);
            }
        }

        /// <summary>
        /// The DaysSinceExpiration and DaysUntilExpiration captions are two separate entries. No
        /// day count is computed here; only the caption text is fetched.
        /// </summary>
        internal static string REPORT_COLUMN_DaysSinceExpiration {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_DaysSinceExpiration", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_DaysUntilExpiration {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_DaysUntilExpiration", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Executions {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Executions", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_ExpirationDate {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_ExpirationDate", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_FeatureID {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_FeatureID", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_FeatureName {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_FeatureName", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_Hardware {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_Hardware", resourceCulture);
            }
        }

        /// <summary>
        /// HASP_HL_Max and HASP_HL_Net_10 are plain caption keys like the others, and the digits
        /// are simply part of the key name.
        /// </summary>
        internal static string REPORT_COLUMN_HASP_HL_Max {
            get {
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_Max", resourceCulture);
            }
        }

        internal static string REPORT_COLUMN_HASP_HL_Net_10 {
            get {
                // Like every getter in this class, this one performs a single GetString call with
                // resourceCulture and returns its result unchanged, including null when the key is
                // missing.
                return ResourceManager.GetString("REPORT_COLUMN_HASP_HL_Net_10", resourceCulture);
            }
        }
    }
}
