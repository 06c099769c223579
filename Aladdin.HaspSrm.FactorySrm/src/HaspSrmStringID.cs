/*
 * Declares one enum of named int constants, with its members grouped into #region blocks by screen
 * or feature. No member is given an explicit value, so the compiler numbers them in declaration
 * order, starting at 0. Test is 0, MSNB_LicensingPlan is 1, MSNB_Production is 2, and so on to the
 * last member. Region lines, blank lines and comments take no number, so a member's value depends
 * only on how many members come before it in the whole file.
 */
using System.Resources;

namespace Aladdin.HaspSrm.FactorySrm
{
#region Strings

	/// <summary>
	/// The underlying type is int. Values are implicit and sequential, so inserting, deleting or
	/// moving a member renumbers every member after it. Any value stored or passed around as a
	/// number would then name a different member. Appending after the last member is the only edit
	/// that leaves all existing values the same. The compiler rejects two members with the same
	/// name, but region names may repeat.
	/// </summary>
	public enum HaspSrmStringID
	{
		#region Application Strings	

		/// <summary>
		/// Test is the member at 0. default(HaspSrmStringID), an unassigned field of this type and
		/// every element of a new array of it all equal Test until set.
		/// </summary>
		Test,

		/// <summary>
		/// The MSNB_ members are one unbroken run, from this member at 1 to MSNB_OrderLicenseQuota
		/// at 26. The run stays contiguous only while nothing is inserted among them.
		/// </summary>
		MSNB_LicensingPlan,

		MSNB_Production,

		MSNB_MaintenanceAndSupport,

		MSNB_Setup,

		MSNB_Reports,          

		MSNB_ReportList,

		MSNB_Schedules,

		MSNB_DistributionChannel,

		MSNB_LicensedFeatures,

		MSNB_SellableProducts,

		MSNB_OrderTaking,

		MSNB_ProductionQueue,

		MSNB_RnDActivities,

		MSNB_SupportActivities,

		MSNB_Customers,
		
		MSNB_BatchCodes,

		MSNB_ProductKeys,

		MSNB_ProductionOrders,

		MSNB_CreateReports,

		MSNB_Users,                

		MSNB_IntroduceVendorKeys,

		/// <summary>
		/// This tooltip member comes right after its base member, so it is 22 against
		/// MSNB_IntroduceVendorKeys at 21. Many base and _Tooltip pairs in this enum are adjacent
		/// in the same way, but not all of them, so a difference of one holds only where the
		/// declaration order makes it.
		/// </summary>
		MSNB_IntroduceVendorKeys_Tooltip,

		MSNB_ReIntroduceVendorKey,

		MSNB_ChangeMasterPassword,

		MSNB_Branding,

		MSNB_OrderLicenseQuota,

		/// <summary>
		/// AXNB_CreateFeature continues straight from the MSNB_ run at 27, and its tooltip is 28.
		/// No region boundary separates the two prefixes.
		/// </summary>
		AXNB_CreateFeature,
		
		AXNB_CreateFeature_Tooltip,

		AXNB_EditFeature,

		AXNB_EditFeature_Tooltip,

		AXNB_DeleteFeature,

		AXNB_DeleteFeature_Tooltip,

		AXNB_ObsoleteFeature,

		AXNB_ObsoleteFeature_Tooltip,

		AXNB_UnobsoleteFeature,

		AXNB_UnobsoleteFeature_Tooltip,

		AXNB_BundleProvisional,

		AXNB_BundleProvisional_Tooltip,

		AXNB_ExportDefinitions,
		
		AXNB_ExportDefinitions_Tooltip,	

		AXNB_RUSBranding,

		AXNB_RUSBranding_Tooltip,

		AXNB_GenerateRTEInstaller,

		AXNB_GenerateRTEInstaller_Tooltip,


		/// <summary>
		/// The extra blank line before this member adds no gap. AXNB_CreateProduct is
		/// AXNB_GenerateRTEInstaller_Tooltip plus one.
		/// </summary>
		AXNB_CreateProduct,
		
		AXNB_CreateProduct_Tooltip,

		AXNB_DuplicateProduct,
		
		AXNB_DuplicateProduct_Tooltip,

		AXNB_EditProduct,

		AXNB_EditProduct_Tooltip,

		AXNB_DeleteProduct,

		AXNB_DeleteProduct_Tooltip,

		AXNB_ObsoleteProduct,

		AXNB_ObsoleteProduct_Tooltip,

		AXNB_UnObsoleteProduct,

		AXNB_UnObsoleteProduct_Tooltip,

		AXNB_CancelProduct,

		AXNB_CancelProduct_Tooltip,

		AXNB_ChangeProduct,

		AXNB_ChangeProduct_Tooltip,

		AXNB_ProvisionalProduct,

		AXNB_ProvisionalProduct_Tooltip,

		/// <summary>
		/// These three locking-type members have no _Tooltip partners, unlike the product actions
		/// just before them.
		/// </summary>
		AXNB_LockingTypeHL,

		AXNB_LockingTypeSL,

		AXNB_LockingTypeHLSL,

		/// <summary>
		/// Here both report actions are declared before both of their tooltips. So
		/// AXNB_RunReport_Tooltip is AXNB_RunReport plus 2, and AXNB_ScheduleReport_Tooltip is
		/// AXNB_ScheduleReport plus 2. A pairing that assumes a tooltip sits at base plus one would
		/// land on the wrong member here.
		/// </summary>
		AXNB_RunReport,

		AXNB_ScheduleReport,

		AXNB_RunReport_Tooltip,

		AXNB_ScheduleReport_Tooltip,


		/// <summary>
		/// The three STGF_ members break the AXNB_ sequence, so the AXNB_ values do not form one
		/// contiguous block. AXNB_ProduceOrder is STGF_LeagalNote plus one.
		/// </summary>
		STGF_RestoreUserPreferencesMessage,
		
		STGF_SaveFailedMessage,

		STGF_LeagalNote,


		AXNB_ProduceOrder,

		AXNB_ProduceOrder_Tooltip,

		AXNB_OpenOrder,
		
		AXNB_OpenOrder_Tooltip,

		AXNB_ViewOrder,
		
		AXNB_ViewOrder_Tooltip,

		/// <summary>
		/// This member has no _Tooltip partner, so the pairs after it keep their base-then-tooltip
		/// adjacency but shift by one relative to the pairs before it.
		/// </summary>
		AXNB_SetOrderAsComplete,

		AXNB_DeleteOrder,
		
		AXNB_DeleteOrder_Tooltip,

		AXNB_NewProductionOrder,
		
		AXNB_NewProductionOrder_Tooltip,

		AXNB_ReopenOrder,
		
		AXNB_ReopenOrder_Tooltip,

		AXNB_CheckinC2V,

		AXNB_CheckinC2V_Tooltip,

		/// <summary>
		/// This is another action without a _Tooltip partner, placed between two adjacent base and
		/// tooltip pairs.
		/// </summary>
		AXNB_NewHLKeyStocOrder,

		AXNB_EditBatchProperties,

		AXNB_EditBatchProperties_Tooltip,

		AXNB_ViewMasterLicense,

		AXNB_ViewMasterLicense_Tooltip,

		AXNB_EditMailNotificationProperties,

		AXNB_EditMailNotificationProperties_Tooltip,

		/// <summary>
		/// The LICD_, MEDT_ and VCON_ members still belong to the application-strings region and
		/// continue its numbering without a break.
		/// </summary>
		LICD_FreeParamToolTip,

		LICD_FreeParamSetToolTip,


		MEDT_MemoryClassic,

		MEDT_MemoryRO,

		MEDT_MemoryRW,


		VCON_ViewC2V,

		VCON_ViewKey,

		#endregion


		#region Tooltips

		/// <summary>
		/// A new region begins here, but numbering simply continues from VCON_ViewKey. A region
		/// boundary never resets the count to 0.
		/// </summary>
		TTIPS_OrderType_Dongles,
		
		TTIPS_OrderType_ProductKeys,

		TTIPS_OrderType_HaspUpdate,

		TTIPS_OrderType_Initial,

		TTIPS_Product_Type,

		TTIPS_Product_Initial,

		TTIPS_Product_Cancellation,

		TTIPS_Product_Modification,

		TTIPS_Product_ForTest,

		TTIPS_Product_Base,

		TTIPS_Order_DefineLicenseButton,

		TTIPS_Order_ModifyLicenseButton,

		TTIPS_ProduceHaspKeys_Suggestive_Single,

		TTIPS_ProduceHaspKeys_Suggestive_Multi,

		TTIPS_License_Editor_Suggestive_Single,

		TTIPS_License_Editor_Suggestive_Multi,
		
		#endregion


		#region Some Strings
		
		/// <summary>
		/// The two members in this region are just consecutive values like all the others.
		/// </summary>
		INFO_Terminate_Key_ERROR,

		/// <summary>
		/// Its value is its position in the enum, not a year number. Arithmetic on it gives the
		/// neighbouring member, not a calendar year.
		/// </summary>
		CURRENT_YEAR,
		
		#endregion


		#region Users

		/// <summary>
		/// The USERS_ block is contiguous from here to USERS_UsersSelectionForm_Default_Error, so
		/// all user-related values fall in one unbroken range.
		/// </summary>
		USERS_Title_New_User,

		USERS_Title_Create_User,

		USERS_Title_Edit_User,

		USERS_Title_Obsotete_User,

		USERS_Title_Restore_User,

		USERS_Obsolete_User_Error,

		USERS_Restore_User_Error,

		USERS_Obsolete_User_Question,

		USERS_DC_List_Prompt,

		USERS_DC_List_ShortPrompt,

		USERS_DC_List_NoDCPrompt,

		USERS_Restore_User_Question,

		USERS_Create_User_Not_Unique,

		USERS_Create_User_Error,

		USERS_Edit_User_Error,

		USERS_Edit_User_Error_Ex,

		/// <summary>
		/// The filter members are declared before their tooltips. USERS_View_Filter_All_Tooltip is
		/// USERS_View_Filter_All plus 2.
		/// </summary>
		USERS_View_Filter_All,

		USERS_View_Filter_Active,

		USERS_View_Filter_All_Tooltip,

		USERS_View_Filter_Active_Tooltip,

		USERS_View_Search_Column_Name,

		USERS_View_Search_Column_FullName,

		USERS_View_Load_Error_Title,

		USERS_View_Load_Error_Message,

		USERS_View_Active,

		USERS_View_Blocked,

		USERS_View_New_User,

		USERS_View_New_User_Tooltip,

		USERS_View_Edit_User,

		USERS_View_Edit_User_Tooltip,

		USERS_View_Change_Password,

		USERS_View_Change_Password_Tooltip,

		USERS_View_Obsolete_User,

		USERS_View_Obsolete_User_Tooltip,

		USERS_View_Restore_User,

		USERS_View_Restore_User_Tooltip,

		USERS_Title_UsersSelectionForm,

		USERS_UsersSelectionForm_Default_Error,

		#endregion


		#region Distribution Channel

		/// <summary>
		/// This region shares its name with the later region holding the CHANNEL_ members. Repeated
		/// region names are allowed, and the two groups get separate, non-adjacent values.
		/// </summary>
		DISTRIBUTION_CHANNEL_List_Label1,
		
		DISTRIBUTION_CHANNEL_List_Label2,

		DISTRIBUTION_CHANNEL_SelectionForm_Default_Error,

		#endregion
		

		#region Password
		
		PASSWORD_Title_Change_Password,

		PASSWORD_Form_Title_Change_Password,

		PASSWORD_Change_Password_Success,

		PASSWORD_Change_Password_Error,

		#endregion


		#region Customers

		/// <summary>
		/// The CUSTOMERS_ block runs unbroken to CUSTOMERS_List_ShortPrompt. Its title, error and
		/// view members are interleaved only by declaration order.
		/// </summary>
		CUSTOMERS_Title_New_Customer,

		CUSTOMERS_Title_Edit_Customer,

		CUSTOMERS_Error_Title_Create_Customer,	
	
		CUSTOMERS_Error_Title_Edit_Customer,	
	
		CUSTOMERS_Error_Add_Customer,	
	
		CUSTOMERS_Error_Create_Customer,	
	
		CUSTOMERS_Error_Update_Customer,	
	
		CUSTOMERS_View_Search_Column_Name,	
		
		CUSTOMERS_View_Search_Column_Reference,			

		CUSTOMERS_View_Error_Title_Load,	
	
		CUSTOMERS_View_Error_Load,	
	
		CUSTOMERS_View_Action_New,	
	
		CUSTOMERS_View_Action_New_Tooltip,	
	
		CUSTOMERS_View_Action_Open,	
	
		CUSTOMERS_View_Action_Open_Tooltip,	
	
		CUSTOMERS_View_Action_Activate,	
	
		CUSTOMERS_View_Action_Activate_Tooltip,

		CUSTOMERS_Error_Title_Locate,

		CUSTOMERS_Error_Locate,

		CUSTOMERS_Title_Name,

		CUSTOMERS_Title_Id,

		CUSTOMERS_Title_Address,

		CUSTOMERS_Title_Email,

		CUSTOMERS_Title_Phone,

		CUSTOMERS_Title_Ref,

		CUSTOMERS_Title_ZipCode,

		CUSTOMERS_Obsolete,

		CUSTOMERS_Obsolete_Tooltip,

		CUSTOMERS_Unobsolete,

		CUSTOMERS_Unobsolete_Tooltip,

		CUSTOMERS_Error_Obsolete_Customer,

		CUSTOMERS_Error_Unobsolete_Customer,

		/// <summary>
		/// Both filters come before both tooltips, so CUSTOMERS_View_Filter_All_Tooltip is
		/// CUSTOMERS_View_Filter_All plus 2.
		/// </summary>
		CUSTOMERS_View_Filter_All,

		CUSTOMERS_View_Filter_Unobsolete,

		CUSTOMERS_View_Filter_All_Tooltip,

		CUSTOMERS_View_Filter_Unobsolete_Tooltip,

		CUSTOMERS_Question_Obsolete_Customer,

		CUSTOMERS_Question_Restore_Customer,

		CUSTOMERS_List_NoCustomersPrompt,

		CUSTOMERS_List_ShortPrompt,

		#endregion

		
		#region BATCHES
		
		/// <summary>
		/// The BATCHES_ block is contiguous and follows the last CUSTOMERS_ member by one.
		/// </summary>
		BATCHES_DEMOMA_Name,

		BATCHES_DEMOMA_Description,
		
		BATCHES_Title_Edit_Batch,	
	
		BATCHES_Edit_Batch_Error,	
	
		BATCHES_View_Title,	
	
		BATCHES_View_Error,	
	
		BATCHES_Introduce_Title,	
	
		BATCHES_Introduce_Error,	
	
		BATCHES_MW_Title,	
	
		BATCHES_MW_Error,	
	
		BATCHES_MW_Done_Title,	
	
		BATCHES_MW_Done_Error,	
	
		/// <summary>
		/// The plural and singular forms are separate members, with the plural declared first.
		/// Nothing in the enum links the two.
		/// </summary>
		BATCHES_Days,	
	
		BATCHES_Day,	
	
		BATCHES_Notification_Title,	
	
		BATCHES_Notification_Enabled,	
	
		BATCHES_Notification_Disabled,

		BATCHES_Apply_Master_V2C,

		BATCHES_Apply_Master_V2C_Tooltip,

		BATCHES_Get_Master_C2V,
		
		BATCHES_Get_Master_C2V_Tooltip,

		BATCHES_Get_Master_C2V_Error,

		BATCHES_Apply_Master_V2C_Error,

		BATCHES_Apply_Master_V2C_Succeed,

		BATCHES_C2V_Generated,

		BATCHES_Corrupted_V2C,
		
		BATCHES_V2C_Not_Belong_To_Selected_Master,

		#endregion


		#region Memories

		MEMORIES_Title_Edit_Memory,

		MEMORIES_Load_Memory_Error,

		MEMORIES_Save_Memory_Error,

		MEMORIES_Editable,

		MEMORIES_Editable_Yes,

		MEMORIES_Editable_No,

		MEMORIES_Type_RO,

		MEMORIES_Type_RW,

		#endregion


		#region Files

		/// <summary>
		/// The FILES_ filter members are consecutive, from FILES_Xml_All_Filter through
		/// FILES_PKG_ALL_Filter.
		/// </summary>
		FILES_Xml_All_Filter,	
	
		FILES_C2V_Filter,	
	
		FILES_V2C_Filter,	
	
		FILES_C_Filter,	
	
		FILES_CPP_Filter,	
	
		FILES_CSV_Filter,	
	
		FILES_XML_Filter,	
	
		FILES_ALL_Filter,	
	
		FILES_EXE_ALL_Filter,	
	
		FILES_DLL_ALL_Filter,	
		
		FILES_PKG_ALL_Filter,

		#endregion


		#region LICENSE ACTIVATION

		/// <summary>
		/// The ACTIVATION_ members, including the three _Clearing_ ones, are one contiguous run in
		/// this region.
		/// </summary>
		ACTIVATION_Title,
	
		ACTIVATION_Failure,	
	
		ACTIVATION_Success,	
	
		ACTIVATION_Already_Updated,	
	
		ACTIVATION_Pending_Orders,	
	
		ACTIVATION_Poduct_Key_Incorrect,	
	
		ACTIVATION_Default_Error,

		ACTIVATION_Clearing_Title,

		ACTIVATION_Clearing_Success,

		ACTIVATION_Clearing_Failure,

		#endregion


		#region CHECKIN

		CHECKIN_Checkin_Failed,

		CHECKIN_Aborted,

		#endregion


		#region LICENSE FEATURE
		
		/// <summary>
		/// LIC_FEATURE_Feature_In_Use stands apart from the Modify/Define/View sets that follow it.
		/// </summary>
		LIC_FEATURE_Feature_In_Use,

		/// <summary>
		/// Modify, Define and View each have plain, _Hint and _Description forms, declared as three
		/// groups of three. So LIC_FEATURE_Modify_Hint is LIC_FEATURE_Modify plus 3, and
		/// LIC_FEATURE_Modify_Description is LIC_FEATURE_Modify plus 6.
		/// </summary>
		LIC_FEATURE_Modify,

		LIC_FEATURE_Define,

		LIC_FEATURE_View,
	
		LIC_FEATURE_Modify_Hint,

		LIC_FEATURE_Define_Hint,

		LIC_FEATURE_View_Hint,
	
		LIC_FEATURE_Modify_Description,
		
		LIC_FEATURE_Define_Description,

		LIC_FEATURE_View_Description,
		
		#endregion		


		#region SEARCH VIEW
		
		/// <summary>
		/// This region holds a single member, which still takes the next number in sequence.
		/// </summary>
		VIEWS_SEARCH_And,

		#endregion


		#region FEATURES
		
		/// <summary>
		/// The FEATURES_ block runs unbroken to FEATURES_Description_Auto_Created.
		/// </summary>
		FEATURES_Title_New,

		FEATURES_Title_Edit,

		FEATURES_Title_Id_Availability,

		FEATURES_Properties,	
	
		FEATURES_New_Error,	
	
		FEATURES_Edit_Error,	
	
		FEATURES_Id_Available,	
	
		FEATURES_Id_Not_Available,	
	
		FEATURES_Id_Not_Available_Question,	
	
		FEATURES_incorporated_msg,	
	
		/// <summary>
		/// Four filters are declared before their four tooltips, so each tooltip is its filter plus
		/// 4. For example, FEATURES_View_Filter_All_Tooltip is FEATURES_View_Filter_All plus 4.
		/// </summary>
		FEATURES_View_Filter_All,	
	
		FEATURES_View_Filter_Editable,	
	
		FEATURES_View_Filter_Used,	
	
		FEATURES_View_Filter_Usable,	
	
		FEATURES_View_Filter_All_Tooltip,	
	
		FEATURES_View_Filter_Editable_Tooltip,	
	
		FEATURES_View_Filter_Used_Tooltip,	
	
		FEATURES_View_Filter_Usable_Tooltip,	
	
		FEATURES_View_Search_Column_Name,	
	
		FEATURES_View_Search_Column_Description,	
	
		FEATURES_View_Load_Error_Title,	
	
		FEATURES_View_Load_Error_Message,	
	
		FEATURES_View_Delete_Title,	
	
		FEATURES_View_Delete_Message,	
	
		FEATURES_View_Delete_Error,	
	
		FEATURES_View_Obsolete_Title,	
	
		FEATURES_View_Obsolete_Message,	
	
		FEATURES_View_Obsolete_Error,	
	
		FEATURES_View_Unobsolete_Title,	
	
		FEATURES_View_Unobsolete_Message,	
	
		FEATURES_View_Unobsolete_Error,	
	
		FEATURES_Description_Auto_Created,

		#endregion


		#region ORDERS

		/// <summary>
		/// Three filters precede three tooltips, so each ORDERS_ filter tooltip is its filter plus
		/// 3.
		/// </summary>
		ORDERS_View_Filter_All,	

		ORDERS_View_Filter_Awaiting_Production,	
	
		ORDERS_View_Filter_On_Hold,	
	
		ORDERS_View_Filter_All_Tooltip,	
	
		ORDERS_View_Filter_Awaiting_Production_Tooltip,	
		
		ORDERS_View_Filter_On_Hold_Tooltip,			

		ORDERS_View_Search_Column_Name,	
	
		ORDERS_View_Search_Column_Reference,	
		
		ORDERS_View_Search_Column_ID,

		ORDERS_View_Load_Error_Title,	
	
		ORDERS_View_Load_Error_Message,	
	
		ORDERS_Delete_Title,	
	
		ORDERS_Delete_Message,	
	
		ORDERS_Delete_Multi_Message,	
	
		ORDERS_Delete_Error,	
	
		ORDERS_Title_Production_Order_Exist,	
	
		ORDERS_Title_Provisional_Order_Exist,	
	
		ORDERS_Title_Production_Order_New,	
	
		ORDERS_Title_Provisional_Order_New,	
	
		ORDERS_Title_Create_Order,	
	
		ORDERS_Message_Create_Order,	
	
		ORDERS_Title_Update_Order,	
	
		ORDERS_Message_Update_Order,	
	
		ORDERS_Title_Finalize_Order,	
	
		ORDERS_Message_Finalize_Order,	
	
		ORDERS_Error_Finalize_Order,	
	
		ORDERS_Error_Finalize_Order_Ex,	
	
		ORDERS_Title_Produce_Order,	
		
		ORDERS_Message_Produce_Order,

		



		#endregion


		#region R&D Activities
		
		/// <summary>
		/// The RND_ members are consecutive. The _RUS_Error_Message_ variants sit between the RUS
		/// error title and the export members.
		/// </summary>
		RND_View_Load_Error_Title,	
	
		RND_View_Load_Error_Message,	
	
		RND_View_RUS_Error_Title,	
	
		RND_View_RUS_Error_Message_Cant_Find,	
	
		RND_View_RUS_Error_Message_Cant_Start,	
	
		RND_View_RUS_Error_Message_Failed_Html,	
	
		RND_View_RUS_Error_Message_Failed_Branding,	
	
		RND_View_RUS_Error_Message_Failed,	
	
		RND_View_RUS_Error_Message_Succeed,	
	
		RND_View_Export_Error_Title,	
		
		RND_View_Export_Error_Message,			


		#endregion


		#region PRODUCTS
		
		/// <summary>
		/// The PRODUCTS_ block runs unbroken to PRODUCTS_Description_Auto_Created, the largest
		/// single group in this part of the enum.
		/// </summary>
		PRODUCTS_Leave_as_is_License,

		PRODUCTS_Cancel_License,

		PRODUCTS_Title_Provisional,

		PRODUCTS_Description_Provisional,
	
		PRODUCTS_Title_Error_Provisional,
	
		PRODUCTS_Error_Provisional,
	
		PRODUCTS_Title_Cancellation,

		PRODUCTS_Description_Cancellation,

		PRODUCTS_Title_Error_Cancellation,

		PRODUCTS_Error_Cancellation,
	
		PRODUCTS_Title_Modification,

		PRODUCTS_Description_Modification,

		PRODUCTS_Title_Error_Modification,

		PRODUCTS_Error_Modification,
	
		PRODUCTS_Title_Duplicate,
	
		PRODUCTS_Title_Error_Duplicate,
	
		PRODUCTS_Error_Duplicate,
	
		PRODUCTS_Title_Error_Edit,
	
		PRODUCTS_Error_Edit,
	
		PRODUCTS_Title_Delete,
	
		PRODUCTS_Error_Delete,
	
		PRODUCTS_Title_Obsolete,
	
		PRODUCTS_Error_Obsolete,
	
		PRODUCTS_Question_Obsolete,
	
		PRODUCTS_Title_Restore,
	
		PRODUCTS_Error_Restore,

		PRODUCTS_Question_Restore,

		PRODUCTS_Tooltip_Modification,

		PRODUCTS_Tooltip_Cancelation,

		PRODUCTS_Tooltip_Clone_Protection,

		PRODUCTS_Properties,

		PRODUCTS_NewProduct,

		/// <summary>
		/// The three protection-type members are consecutive: HL, then SL, then Both.
		/// </summary>
		PRODUCTS_Protection_Type_HL,

		PRODUCTS_Protection_Type_SL,

		PRODUCTS_Protection_Type_Both,
	
		PRODUCTS_Title_Create,
	
		PRODUCTS_Error_Create,
	
		PRODUCTS_Error_Update,
	
		PRODUCTS_Title_Add_Feature,
	
		PRODUCTS_Error_Add_Feature,
	
		PRODUCTS_Title_Remove_Feature,
	
		PRODUCTS_Question_Remove_Obsolete_Feature,
	
		PRODUCTS_Title_Edit_License,
	
		PRODUCTS_Error_Change_License,
	
		PRODUCTS_Titel_New_Segment,
	
		PRODUCTS_Title_Edit_Segment,
	
		PRODUCTS_Title_Delete_Segment,
	
		PRODUCTS_Question_Delete_Segment,
	
		PRODUCTS_Title_Create_Segment,
	
		PRODUCTS_Error_Segment_Offset,
	
		PRODUCTS_Error_Segment_Length,
	
		PRODUCTS_Error_Segment_Parameter,
	
		PRODUCTS_Error_Segment_Overlap,
	
		/// <summary>
		/// As with the features view, four filters come before four tooltips, so
		/// PRODUCTS_View_Filter_Used_Tooltip is PRODUCTS_View_Filter_Used plus 4.
		/// </summary>
		PRODUCTS_View_Filter_All,
	
		PRODUCTS_View_Filter_Editable,
	
		PRODUCTS_View_Filter_Used,
	
		PRODUCTS_View_Filter_Usable,
	
		PRODUCTS_View_Filter_All_Tooltip,
	
		PRODUCTS_View_Filter_Editable_Tooltip,
	
		PRODUCTS_View_Filter_Used_Tooltip,
	
		PRODUCTS_View_Filter_Usable_Tooltip,
	
		PRODUCTS_View_Search_Column_Name,
	
		PRODUCTS_View_Search_Column_Reference,

		PRODUCTS_View_Search_Column_Description,
	
		PRODUCTS_View_Load_Error_Title,
	
		PRODUCTS_View_Load_Error_Message,
	
		PRODUCTS_View_Title_New_Base_Product,
	
		PRODUCTS_View_Delete_Title,
	
		PRODUCTS_View_Delete_Message,
	
		PRODUCTS_View_Delete_Base_Message,
	
		PRODUCTS_Id_Available,
	
		PRODUCTS_Id_Not_Available,
	
		PRODUCTS_Id_Not_Available_Question,

		PRODUCTS_Description_Auto_Created,
		

		#endregion


		#region LOGIN
		
		/// <summary>
		/// LOGIN_Title is far from LOGIN_Options_Button, which sits in its own region further down,
		/// so the two LOGIN_ members are not adjacent.
		/// </summary>
		LOGIN_Title,	


		#endregion


		#region EXPORTS
		
		/// <summary>
		/// The EXPORTS_ file-type members are consecutive, from EXPORTS_File_Type_ACC_XML to
		/// EXPORTS_File_Type_CSV_File.
		/// </summary>
		EXPORTS_Select_File_Type,

		EXPORTS_File_Type_ACC_XML,
	
		EXPORTS_File_Type_C_Style_Header,
	
		EXPORTS_File_Type_CPP_Style_Header,
	
		EXPORTS_File_Type_XML_File,
	
		EXPORTS_File_Type_CSV_File,
	
		EXPORTS_Title,
	
		EXPORTS_Success,	
	
		EXPORTS_Error,	
	
		EXPORTS_Title_Override,	
	
		EXPORTS_Question_Override,	
		
		EXPORTS_Brows_Description,
		





		#endregion


		#region LOCATE_KEYS

		LOCATE_KEY_Title_error,
	
		/// <summary>
		/// The error and info members list Customer, C2v, Product_Key and Hasp_Id in the same
		/// order. Because LOCATE_KEY_Error_Clone_Detected sits among the errors, the offset is not
		/// uniform: Info_By_Customer is Error_By_Customer plus 5, but Info_By_C2v is Error_By_C2v
		/// plus 4.
		/// </summary>
		LOCATE_KEY_Error_By_Customer,	
	
		LOCATE_KEY_Error_Clone_Detected,	
	
		LOCATE_KEY_Error_By_C2v,	
	
		LOCATE_KEY_Error_By_Product_Key,	
	
		LOCATE_KEY_Error_By_Hasp_Id,	
	
		LOCATE_KEY_Info_By_Customer,	
	
		LOCATE_KEY_Info_By_C2v,	
	
		LOCATE_KEY_Info_By_Product_Key,	
	
		LOCATE_KEY_Info_By_Hasp_Id,	
	
		LOCATE_KEY_Error_C2v_File,	
		
		LOCATE_KEY_Empty_C2v_File,	


		#endregion


		#region Login Dialog

		/// <summary>
		/// This member gets its own region, separate from LOGIN_Title.
		/// </summary>
		LOGIN_Options_Button,
		
		#endregion


		#region Produce HL Keys
		
		/// <summary>
		/// The PRODUCTION_ members are split across this region and the master-key region below,
		/// with the BATCH_CODE_ members between them. So PRODUCTION_ values are not one contiguous
		/// range.
		/// </summary>
		PRODUCTION_View_Order,

		PRODUCTION_Open_Order,

		PRODUCTION_Title_Produce,

		PRODUCTION_Error_Produce_Order,

		PRODUCTION_Title_HL_Keys,

		PRODUCTION_Burning_Key_Text,

		PRODUCTION_Burning_Key_Prefix,

		PRODUCTION_Burning_Key_Succeed_Text,

		PRODUCTION_Burning_Key_Failed_Text,

		PRODUCTION_Burn_Comment_Title_Text,

		PRODUCTION_Insert_Key_Text,

		PRODUCTION_Insert_Key_Burn_Text,
	
		PRODUCTION_Error_Connected_Keys,
	
		PRODUCTION_Error_Produce_Key,
	
		PRODUCTION_Error_Start_License_Mgr,
	
		PRODUCTION_Error_Introduce_Master_Needed,
	
		PRODUCTION_Error_Connect_Key,
	
		PRODUCTION_Error_Produce_Key_Failed,
	
		/// <summary>
		/// Each PRODUCTION_ filter tooltip is its filter plus 2, because both filters are declared
		/// first.
		/// </summary>
		PRODUCTION_View_Filter_All,
		
		PRODUCTION_View_Filter_Awaiting_Production,
	
		PRODUCTION_View_Filter_All_Tooltip,

		PRODUCTION_View_Filter_Awaiting_Production_Tooltip,

		PRODUCTION_View_Search_Column_ID,

		PRODUCTION_View_Search_Column_Name,

		PRODUCTION_View_Search_Column_Reference,

		PRODUCTION_View_Load_Error_Title,

		PRODUCTION_View_Load_Error_Message,

		PRODUCTION_Order_Complate,

		#endregion


		#region BATCH CODE

		/// <summary>
		/// These three members lie between the two PRODUCTION_ groups and shift every later
		/// PRODUCTION_ value by 3.
		/// </summary>
		BATCH_CODE_View_Search_Column_Name,
	
		BATCH_CODE_View_Search_Column_Description,

		BATCH_CODE_View_Search_Column_Batch_Code,

		#endregion


		#region Produce MASTER KEY

		/// <summary>
		/// The second PRODUCTION_ group resumes here, three values after PRODUCTION_Order_Complate.
		/// </summary>
		PRODUCTION_Title_Update_Order,

		PRODUCTION_Title_Produce_Provisional,

		PRODUCTION_Title_Produce_Update,
		
		PRODUCTION_Title_Generate_Update,

		PRODUCTION_Question_Remove_Keys,

		PRODUCTION_Key,

		PRODUCTION_Keys,	
	
		PRODUCTION_Success_Remove_Keys,	
	
		PRODUCTION_Error_Generate_Update,	
	
		PRODUCTION_Success_Generate_Update,	
	
		PRODUCTION_Select_Dir,

		PRODUCTION_Title_Product_Keys,

		PRODUCTION_Title_Produce_Product_Keys,

		PRODUCTION_Error_Generate_Product_Keys,

		PRODUCTION_Error_Get_Product_Keys,

		PRODUCTION_Success_Generate_Product_Keys,

		PRODUCTION_File_Name_Product_Keys,

		#endregion


		#region "Order Keys"

		/// <summary>
		/// The ORDER_KEYS_ pair is adjacent, with the error member one after the base.
		/// </summary>
		ORDER_KEYS_Order_Keys,

		ORDER_KEYS_Order_Keys_Error,

		#endregion


		#region Key Format

		/// <summary>
		/// FORMAT_, RECYCLE_ and BLINK_ members are interleaved in this region, so none of these
		/// prefixes forms a contiguous run.
		/// </summary>
		FORMAT_Ready_For_Format,

		FORMAT_Formated_Key,

		RECYCLE_Formated_Key,

		FORMAT_Formated_Key_Warning,

		FORMAT_Format_Key_Started,

		FORMAT_Question_Format_Key,

		RECYCLE_Question_Format_Key,

		RECYCLE_Question_Format_One_Key,

		FORMAT_Error_Connect_Key,

		FORMAT_Format_Button_Tooltip,

		FORMAT_Blink_Button_Tooltip,

		FORMAT_Refresh_Button_Tooltip,

		FORMAT_Error_Format_Key,

		BLINK_Error_Format_Key,

		RECYCLE_All_Keys_Formated,

		RECYCLE_One_Key_Failed,

		RECYCLE_Failed,

		BLINK_Title_Blink_Key,

		#endregion
	
		#region Provisional Bundle

		/// <summary>
		/// The PROVISIONAL_BUNDLE_ members are consecutive and follow BLINK_Title_Blink_Key by one.
		/// </summary>
		PROVISIONAL_BUNDLE_Title_Generate,

		PROVISIONAL_BUNDLE_Error_Generate,

		PROVISIONAL_BUNDLE_Success_Generate,

		PROVISIONAL_BUNDLE_Title_Error_Create,

		PROVISIONAL_BUNDLE_Error_Create,

		PROVISIONAL_BUNDLE_Select_Destination,

		PROVISIONAL_BUNDLE_Default_Dest_File_Name,

		#endregion


		#region RTE_INSTALLER

		/// <summary>
		/// The RTE_INSTALLER_ members are consecutive, from RTE_INSTALLER_Title_Form to
		/// RTE_INSTALLER_Select_Output_File.
		/// </summary>
		RTE_INSTALLER_Title_Form,

		RTE_INSTALLER_Select_V2c_File,

		RTE_INSTALLER_Cant_Use_V2c_File,

		RTE_INSTALLER_Title_Error,

		RTE_INSTALLER_Error,

		RTE_INSTALLER_Success,

		RTE_INSTALLER_Select_Output_File,

		#endregion


		#region User Prefs

		/// <summary>
		/// The USER_PREFERENCES_ members continue into the next region without a gap.
		/// </summary>
		USER_PREFERENCES_Title,

		USER_PREFERENCES_Description_C2v,

		USER_PREFERENCES_Description_V2c,

		USER_PREFERENCES_Description_Vendor_Code,

		USER_PREFERENCES_Description_Exports,

		#endregion


		#region USER_PREFERENCES_USER_VERIFY_MAIL

		USER_PREFERENCES_SMTP_Error_Title,

		USER_PREFERENCES_SMTP_Invalid_Sender_Mail,

		USER_PREFERENCES_SMTP_Invalid_SMTP_Gateway,

		USER_PREFERENCES_SMTP_Invalid_UserName,

		USER_PREFERENCES_SMTP_Invalid_Password,

		/// <summary>
		/// Enable and Disable carry no prefix and sit inside the SMTP region. They are different
		/// members, with different values, from Enabled and Disabled further down.
		/// </summary>
		Enable,

		Disable,

		#endregion


		#region MAIL_NOTIFICTION

		/// <summary>
		/// The MAIL_ block is contiguous, from MAIL_Title_Form to MAIL_SMTP_NotDefined_Question.
		/// </summary>
		MAIL_Title_Form,

		MAIL_Title_Error,

		MAIL_Error_Get_Properties,

		MAIL_Error_Set_Properties,

		MAIL_Confirm_Delete_Mail,

		MAIL_Title_Remove_Mail,

		MAIL_Title_Add_Recipient,

		MAIL_Enforce_Save,

		MAIL_Title_Error_Notify,

		MAIL_Title_Test,

		MAIL_Error_Test,

		MAIL_Error_Notify,

		MAIL_Success_Notify,

		MAIL_Title_Edit_Recipient,

		MAIL_Invalid_Recipient_Mail,

		MAIL_SMTP_NotDefined_Question,

		#endregion

		#region DEFINE HTTP GATEWAY

		/// <summary>
		/// DEFINE_GATEWAY_ holds three consecutive members.
		/// </summary>
		DEFINE_GATEWAY_Title_Error,

		DEFINE_GATEWAY_Save_Properties,

		DEFINE_GATEWAY_Enforce_Save,

		#endregion


		#region CSR GENERAL

		/// <summary>
		/// The CSR_ members come in error and title pairs, with the error declared first. Enabled
		/// and Disabled close the region.
		/// </summary>
		CSR_GetDetails_Error,

		CSR_GetDetails_Error_Title,

		CSR_IncreaseProductKeyActivations_Error,

		CSR_IncreaseProductKeyActivations_Title,

		CSR_IncreaseProductKeyActivations_Message,

		CSR_ActivationsTemplate,

		CSR_Enable_Error,

		CSR_Enable_Error_Title,

		CSR_Disable_Error,

		CSR_Disable_Error_Title,

		/// <summary>
		/// Enabled and Disabled are separate from Enable and Disable, so the enum holds four
		/// distinct values for these words.
		/// </summary>
		Enabled,

		Disabled,

		#endregion


		#region CSR License Control
		/// <summary>
		/// The VIEW_CONTAINER_ block is the longest unbroken run in the enum. It ends at
		/// VIEW_CONTAINER_Pending_Removed.
		/// </summary>
		VIEW_CONTAINER_Cloning_Not_Available,

		VIEW_CONTAINER_Cloning_Detected,

		VIEW_CONTAINER_No_Cloning_Detected,

		VIEW_CONTAINER_No_Clone_Protection,

		VIEW_CONTAINER_Error_Fail_To_Read_C2v,

		VIEW_CONTAINER_Info_Read_c2v,

		VIEW_CONTAINER_Info_Checking_In_C2v,

		VIEW_CONTAINER_Error_C2v_Of_Other_Batch,

		VIEW_CONTAINER_Error_C2v_Empty,

		VIEW_CONTAINER_Error_No_C2v_Selected,

		VIEW_CONTAINER_Error_Selected_Not_C2v,

		VIEW_CONTAINER_Error_C2v_Not_Found,

		VIEW_CONTAINER_Error_More_then_one_Key_Checkin,

		VIEW_CONTAINER_Error_More_then_one_Key_Format,

		VIEW_CONTAINER_Info_Getting_C2v_from_Key,

		VIEW_CONTAINER_Error_Key_Connection_Broken,

		VIEW_CONTAINER_Error_Cant_Read_C2v,

		VIEW_CONTAINER_Error_Cant_Access_Key,

		VIEW_CONTAINER_Error_No_Key,

		VIEW_CONTAINER_Error_No_Key_Explain,

		VIEW_CONTAINER_Error_Cant_Get_Keys_List,

		VIEW_CONTAINER_Error_Format_Failed,

		VIEW_CONTAINER_Error_C2V_Isnt_Valid,

		VIEW_CONTAINER_Error_Remove_Pending,

		VIEW_CONTAINER_Title_Format_Key,

		VIEW_CONTAINER_Title_Format_Key_msg,

		VIEW_CONTAINER_Title_Recycle_Key,

		VIEW_CONTAINER_Title_Recycle_Key_Tooltip,

		VIEW_CONTAINER_Title_Format_File,

		VIEW_CONTAINER_Title_Checkin_Key,

		VIEW_CONTAINER_Question_Format_Update,

		VIEW_CONTAINER_Question_Format_Key,

		VIEW_CONTAINER_Info_Generating_Format,

		VIEW_CONTAINER_Info_Orders_Deleted,

		VIEW_CONTAINER_Info_Success_Format_Key,

		VIEW_CONTAINER_File_Name_FormatKey,

		VIEW_CONTAINER_Success_Save_File,

		VIEW_CONTAINER_Error_Save_File,

		VIEW_CONTAINER_Cancel_Save_File,

		VIEW_CONTAINER_Warning_Check_In_Needed_To_Format,

		VIEW_CONTAINER_Error_C2v_Was_Empty,

		VIEW_CONTAINER_Error_Clon_Detected,

		VIEW_CONTAINER_Info_Activation_Required,

		VIEW_CONTAINER_Error_No_Info_From_Server,

		VIEW_CONTAINER_Error_Occurred,

		VIEW_CONTAINER_Key_Info_Batch_Code,

		VIEW_CONTAINER_Key_Info_Type,

		VIEW_CONTAINER_Key_Info_HASP_ID,

		VIEW_CONTAINER_Info_Hasp_record_Updated,

		VIEW_CONTAINER_Info_Order_Acknowledged,

		VIEW_CONTAINER_Info_Orders_UP_TO_Date,

		VIEW_CONTAINER_Re_Burned,

		VIEW_CONTAINER_Re_Applied,

		VIEW_CONTAINER_Infor_Order_needs_To,

		/// <summary>
		/// VIEW_CONTAINER_Please, VIEW_CONTAINER_Click_Here and VIEW_CONTAINER_To_Download_Update
		/// are three separate, consecutive members.
		/// </summary>
		VIEW_CONTAINER_Please,

		VIEW_CONTAINER_Click_Here,

		VIEW_CONTAINER_To_Download_Update,

		VIEW_CONTAINER_Info_No_Pending_Orders,

		VIEW_CONTAINER_Error_Failed_Downloading_Update,

		VIEW_CONTAINER_Overwrites_key_history,

		VIEW_CONTAINER_Error_Key_Not_Synch_With_Db,

		VIEW_CONTAINER_Force_Introduce_Instruction,

		VIEW_CONTAINER_To_Remove_Pending,

		VIEW_CONTAINER_Pending_Removed,

		#endregion


		#region ADD PRODUCT 

		/// <summary>
		/// The ADD_PRODUCT_ pair follows VIEW_CONTAINER_Pending_Removed by one and two.
		/// </summary>
		ADD_PRODUCT_Title,

		ADD_PRODUCT_Error,

		#endregion


		#region Statuses

		/// <summary>
		/// There are ten STATUS_ members, consecutive from STATUS_Obsolete to STATUS_Active.
		/// </summary>
		STATUS_Obsolete,

		STATUS_On_Hold,

		STATUS_Produced,

		STATUS_Complete,

		STATUS_Acknowledged,

		STATUS_Ready,

		STATUS_Product_Keys_Generated,

		STATUS_Depleted,

		STATUS_In_Use,

		STATUS_Active,

		#endregion


		#region Activities

		/// <summary>
		/// The ACTIVITY_ members are consecutive.
		/// </summary>
		ACTIVITY_Export_Fatures,

		ACTIVITY_Bundle_Provisional,
		
		ACTIVITY_Change_System_Settings,

		ACTIVITY_RUS_Branding,

		ACTIVITY_Customize_RTE_Installer,

		#endregion


		#region Roles

		/// <summary>
		/// ROLE_Unknown is the last of the roles, not the member at 0. The default value of this
		/// enum is still Test.
		/// </summary>
		ROLE_Administrator,

		ROLE_Product_Managment,

		ROLE_Order_Managment,

		ROLE_Production,

		ROLE_Customer_Servise,
		
		ROLE_Development,

		ROLE_Report_Generation,

		ROLE_Unknown,

		#endregion


		#region MainForm

		/// <summary>
		/// The MainForm region mixes SPLASH_, SEARCH_, ABOUT_, PAGING_ and RELOGIN_ members in one
		/// sequential run.
		/// </summary>
		SPLASH_Version,

		SPLASH_Msg,

		SEARCH_VIEW,

		SEARCH_VIEW_Search_by,

		BATCH_CODE_COMBO,

		FILTER_VIEW,

		STATUSBAR_Text,

		ABOUT_Version,

		ABOUT_User,

		ABOUT_Server,

		ABOUT_Port,

		ABOUT_Server_Version,

		ABOUT_Server_Db_Version,

		/// <summary>
		/// The four PAGING_ variants are separate consecutive members.
		/// </summary>
		PAGING_Msg,

		PAGING_Msg_No_Items,

		PAGING_Msg_One_Page,

		PAGING_Msg_One_Item,

		RELOGIN_Title,

		#endregion


		#region PENDING VECTORS

		/// <summary>
		/// The PENDING_ORDERS_ pair has the message member first and its tooltip one after.
		/// </summary>
		PENDING_ORDERS_Message,

		PENDING_ORDERS_Overwrite_Button_Tooltip,

		#endregion


		/// <summary>
		/// This member sits outside any region. Regions are optional and have no effect on values.
		/// </summary>
		SESSION_TIMOUT_Operation_Not_Possible,

		#region Limited Server


		/// <summary>
		/// The Limited Server region holds the LS_ members and also the two KEY_DETAILS_ members at
		/// its end.
		/// </summary>
		LS_EXECUTIONS_UNLICENSED_CANCEL,

		LS_EXECUTIONS_FREE_PARAM,

		LS_EXECUTIONS_MODIFICATION_ADD,

		LS_EXECUTIONS_MODIFICATION_SUBSTRACT,

		/// <summary>
		/// As elsewhere, the singular and plural forms are separate members, here with the singular
		/// declared first.
		/// </summary>
		LS_EXECUTIONS_EXECUTION,

		LS_EXECUTIONS_EXECUTIONS,

		LS_EXPIRATION_FREE_PARAM,

		LS_EXPIRATION_FREE_PARAM_X,

		LS_EXPIRATION_MODIFICATION_ADD,

		LS_EXPIRATION_MODIFICATION_SUBSTRACT,

		LS_EXPIRATION_MODIFICATION_TO,

		LS_EXPIRATION_MODIFICATION_FROM,

		LS_EXPIRATION_MODIFICATION_DAY,

		LS_EXPIRATION_MODIFICATION_DAYS,

		LS_EXPIRATION_MODIFICATION_EXPIRATION_DATE,

		LS_EXPIRATION_EXPIRATION_DATE,

		LS_EXPIRATION_EXPIRATION_DATE_X,

		LS_TIMESPAN_FREE_PARAM,

		LS_TIMESPAN_MODIFICATION,

		LS_TIMESPAN_TIME_PERIOD,

		LS_TIMESPAN_TIME_DAY,

		LS_TIMESPAN_TIME_DAYS,

		LS_PERPETUAL,

		LS_FULL_FREE_PARAMS,

		LS_CONC_FREE_PARAM,

		LS_CONC_UNLIMITED,

		LS_CONC_CONCURRENT_INSTANCE,

		LS_CONC_CONCURRENT_INSTANCES,

		LS_CONC_MODIFICATION_ADD,

		LS_CONC_MODIFICATION_SUBSTRACT,

		/// <summary>
		/// LS_COMMA is an ordinary member numbered in sequence like the others.
		/// </summary>
		LS_COMMA,

		LS_OPTIONS_LOCAL,

		LS_OPTIONS_NETWORK,

		LS_OPTIONS_DETACHABLE,

		LS_OPTIONS_REMOTE,

		LS_OPTIONS_VIRTUAL_MACHINE,

		LS_OPTIONS_ACCESS,

		LS_OPTIONS_COUNT_BY,

		LS_COUNT_LOGIN,

		LS_COUNT_PROCESS,

		LS_COUNT_STATION,


		/// <summary>
		/// The KEY_DETAILS_ members follow LS_COUNT_STATION directly, inside the Limited Server
		/// region.
		/// </summary>
		KEY_DETAILS_Title_Error,

		KEY_DETAILS_Error,

		#endregion


		#region Selling Options


		/// <summary>
		/// The LICENSE_ selling-option members are contiguous through LICENSE_Allow_Detaching_SL.
		/// </summary>
		LICENSE_Type_Perpetual,

		LICENSE_Type_Expiration_Date,

		LICENSE_Type_Time,

		LICENSE_Type_Executions,

		LICENSE_Type_Order_Time,

		LICENSE_Count_Type_Executions_Set,

		LICENSE_Count_Type_Days_Set,

		LICENSE_Count_Type_Executions_Add,

		LICENSE_Count_Type_Days_Add,

		LICENSE_Add_Subtract,

		LICENSE_Close_Button,

		LICENSE_Cancel_Button,

		LICENSE_Count_Type_Station,

		LICENSE_Count_Type_Login,

		LICENSE_Count_Type_Process,

		LICENSE_Virtual_Machine,

		LICENSE_Virtual_Machine_SL,

		LICENSE_Allow_Detaching,

		LICENSE_Allow_Detaching_SL,
		#endregion

		#region License Details


		/// <summary>
		/// LICENSE_Type_No_License is in a region of its own. Its value is
		/// LICENSE_Allow_Detaching_SL plus one, so it is not next to the other LICENSE_Type_
		/// members.
		/// </summary>
		LICENSE_Type_No_License,

		#endregion


		#region Reports



		/// <summary>
		/// Seventeen REPORT_TYPE_ members run consecutively, from this one to
		/// REPORT_TYPE_ProductDistribPerChannel.
		/// </summary>
		REPORT_TYPE_ActivationInfoByDate,

		REPORT_TYPE_KeysWithExpiredLicenses,

		REPORT_TYPE_KeysWithLicenseAboutToExpire,

		REPORT_TYPE_AmountOfKeyTypesBurntByDate,

		REPORT_TYPE_KeysBurntByDate,

		REPORT_TYPE_KeyDistribPerCustomer,

		REPORT_TYPE_OrdersPerProductByDate,

		REPORT_TYPE_LicenseTypeDistribByDate,

		REPORT_TYPE_OrderTypeDistribCustomer,

		REPORT_TYPE_ProductTypeDistrib,

		REPORT_TYPE_OrdersInfoHaspID,

		REPORT_TYPE_LicenseInformationPerMasterKey,

		REPORT_TYPE_OrdersActivitiesPerDate,

		REPORT_TYPE_SeatsDistributionPerKey,

		REPORT_TYPE_OrdersByChannel,

		REPORT_TYPE_AssignedProductsPerChannel,

		REPORT_TYPE_ProductDistribPerChannel,



		/// <summary>
		/// REPORT_TYPE_None comes after the seventeen report types, so its value is not 0.
		/// </summary>
		REPORT_TYPE_None,



		/// <summary>
		/// Ten REPORT_CATEGORY_ members follow REPORT_TYPE_None directly.
		/// </summary>
		REPORT_CATEGORY_General,

		REPORT_CATEGORY_Activation,

		REPORT_CATEGORY_DistributionChannel,

		REPORT_CATEGORY_History,

		REPORT_CATEGORY_Orders,

		REPORT_CATEGORY_Product,

		REPORT_CATEGORY_Production,

		REPORT_CATEGORY_Customer,

		REPORT_CATEGORY_License,

		REPORT_CATEGORY_LicenseKey,



		/// <summary>
		/// The REPORT_INPUT_ members are consecutive and end with REPORT_INPUT_Unknown.
		/// </summary>
		REPORT_INPUT_StartDate,

		REPORT_INPUT_EndDate,

		REPORT_INPUT_VendorID,

		REPORT_INPUT_KeyIdentifier,

		REPORT_INPUT_CustomerID,

		REPORT_INPUT_LastReoccurrence,

		REPORT_INPUT_TillReoccurrence,

		REPORT_INPUT_ChannelID,

		/// <summary>
		/// This member is last among the inputs, so its value is the largest in that group, not 0.
		/// </summary>
		REPORT_INPUT_Unknown,



		/// <summary>
		/// The REPORT_COLUMN_ members run unbroken through REPORT_COLUMN_Unknown, including the
		/// HASP column and activity groups below.
		/// </summary>
		REPORT_COLUMN_ProductName,

		REPORT_COLUMN_ProductKey,

		REPORT_COLUMN_ActivationDate,

		REPORT_COLUMN_OrderID,

		REPORT_COLUMN_CustomerName,

		REPORT_COLUMN_Activations,

		REPORT_COLUMN_KeyIdentifier,

		REPORT_COLUMN_ProductID,

		REPORT_COLUMN_FeatureName,

		REPORT_COLUMN_DaysSinceExpiration,

		REPORT_COLUMN_OutputDataFormat,

		REPORT_COLUMN_DaysUntilExpiration,

		REPORT_COLUMN_FeatureID,

		REPORT_COLUMN_NumberBurned,

		REPORT_COLUMN_Hardware,

		REPORT_COLUMN_PercentOfBurntKeyTypesByDate,

		REPORT_COLUMN_AmountOfKeysBurnt,

		REPORT_COLUMN_CreationDate,

		REPORT_COLUMN_ProductScope,

		REPORT_COLUMN_NumberOfKeys,

		REPORT_COLUMN_ActivityDate,

		REPORT_COLUMN_ActivityName,

		REPORT_COLUMN_CustomerID,

		REPORT_COLUMN_PercentOfActivityTypesByDate,

		REPORT_COLUMN_OrderType,

		REPORT_COLUMN_OrderRef,

		REPORT_COLUMN_BaseProductName,

		REPORT_COLUMN_Executions,

		REPORT_COLUMN_ExpirationDate,

		REPORT_COLUMN_TimePeriod,

		REPORT_COLUMN_Perpetual,

		REPORT_COLUMN_LicenseType,

		REPORT_COLUMN_NumberOfLicenses,

		REPORT_COLUMN_OrderStatus,

		REPORT_COLUMN_NumberOfOrders,

		REPORT_COLUMN_ProductType,

		REPORT_COLUMN_NumberOfProducts,

		REPORT_COLUMN_HASPID,

		REPORT_COLUMN_AnnualLicense,

		REPORT_COLUMN_ActivationsLeft,

		REPORT_COLUMN_SeatsLeft,

		REPORT_COLUMN_OrderComment,

		REPORT_COLUMN_UserName,

		REPORT_COLUMN_SeatsConsumed,

		REPORT_COLUMN_PercentOfSeatConsumption,

		REPORT_COLUMN_NumberOfSeats,

		REPORT_COLUMN_NumberOfActivations,

		REPORT_COLUMN_NumberOfActivities,

		REPORT_COLUMN_Reports,

		REPORT_COLUMN_ProvisionalLicense,

		REPORT_COLUMN_ChannelID,

		REPORT_COLUMN_ProductDescription,

		REPORT_COLUMN_ChannelsNames,

		REPORT_COLUMN_ProductStatus,

		REPORT_COLUMN_ChannelName,

		REPORT_COLUMN_NumberOfChannels,

		REPORT_COLUMN_UsableKeyTypesDS,

		REPORT_COLUMN_ActivitiesDS,



		/// <summary>
		/// These HASP column members are ordinary sequential values within the REPORT_COLUMN_ run.
		/// </summary>
		REPORT_COLUMN_HASP_HL_NetTime_50,

		REPORT_COLUMN_HASP_HL_NetTime_10,

		REPORT_COLUMN_HASP_HL_Net_10,

		REPORT_COLUMN_HASP_SL,

		REPORT_COLUMN_HASP_HL_Net_250P,

		REPORT_COLUMN_HASP_HL_Max,

		REPORT_COLUMN_HASP_HL_Net_50,

		REPORT_COLUMN_HASP_HL_NetTime_250P,

		REPORT_COLUMN_HASP_HL_Pro,

		REPORT_COLUMN_HASP_HL_Time,



		REPORT_COLUMN_Activities_Saved,

		REPORT_COLUMN_Activities_Finalized,

		REPORT_COLUMN_Activities_Produced,



		/// <summary>
		/// REPORT_COLUMN_Unknown closes the column run, so its value is the largest of the
		/// REPORT_COLUMN_ members.
		/// </summary>
		REPORT_COLUMN_Unknown,



		REPORT_Title_ReportManage,

		REPORT_Title_PrintError,

		REPORT_Title_ExportError,


		REPORT_ReportGeneration_Default_Error,

		REPORT_ReportPrint_Default_Error,


		/// <summary>
		/// The three display-mode members are consecutive.
		/// </summary>
		REPORT_FORM_DISPLAY_MODE_DataAndChart,

		REPORT_FORM_DISPLAY_MODE_DataOnly,

		REPORT_FORM_DISPLAY_MODE_ChartOnly,


		#endregion
		

		#region Scheduled Reports



		/// <summary>
		/// Each SCHEDULE_ACTION_ tooltip comes right after its action, so each tooltip is its
		/// action plus one.
		/// </summary>
		SCHEDULE_ACTION_New,

		SCHEDULE_ACTION_New_Tooltip,

		SCHEDULE_ACTION_Open,

		SCHEDULE_ACTION_Open_Tooltip,

		SCHEDULE_ACTION_Delete,

		SCHEDULE_ACTION_Delete_Tooltip,

		SCHEDULE_ACTION_Suspend,

		SCHEDULE_ACTION_Suspend_Tooltip,

		SCHEDULE_ACTION_Reactivate,

		SCHEDULE_ACTION_Reactivate_Tooltip,

		SCHEDULE_ACTION_RunNow,

		SCHEDULE_ACTION_RunNow_Tooltip,



		SCHEDULE_STATUS_Suspended,

		SCHEDULE_STATUS_Active,



		SCHEDULE_Title_CreateScheduledReport,

		SCHEDULE_ScheduledReport_Default_Error,

		SCHEDULE_Title_EditScheduledReport,

		SCHEDULE_Run_Now_Success,

		SCHEDULE_Run_Now_Default_Error,

		SCHEDULE_SMTP_NotDefined_Question_Admin,

		SCHEDULE_SMTP_NotDefined_Question_Reporter,




		SCHEDULES_View_Delete_Title,

		SCHEDULES_View_Delete_Message,

		SCHEDULES_View_Suspend_Title,

		SCHEDULES_View_Suspend_Message,

		SCHEDULES_View_Reactivate_Title,

		SCHEDULES_View_Reactivate_Message,



		/// <summary>
		/// The seven day members run from Sunday to Saturday, the same order as System.DayOfWeek,
		/// where Sunday is 0. As declared, CRON_Day_Sunday plus (int)DayOfWeek gives the matching
		/// member. For example, Wednesday is 3, which gives CRON_Day_Wednesday. This holds only
		/// while the seven stay in this order.
		/// </summary>
		CRON_Day_Sunday,

		CRON_Day_Monday,

		CRON_Day_Tuesday,

		CRON_Day_Wednesday,

		CRON_Day_Thursday,

		CRON_Day_Friday,

		CRON_Day_Saturday,

		CRON_Daily_Format,

		CRON_Weekly_Format, 

		CRON_Monthly_Format, 

		CRON_Days_Everyday, 

		CRON_Days_Comma, 

		CRON_Days_And, 



		/// <summary>
		/// The REOCCURRENCE_ members are consecutive, from Day to Till.
		/// </summary>
		REOCCURRENCE_Day,

		REOCCURRENCE_Week,

		REOCCURRENCE_Month, 

		REOCCURRENCE_Quarter, 

		REOCCURRENCE_Year, 

		REOCCURRENCE_Last, 

		REOCCURRENCE_Till,



		#endregion


		#region Export




		REPORT_EXPORT_Error_Title,

		REPORT_EXPORT_Error_Message,
	
		REPORT_EXPORT_SaveFile_Title,

		REPORT_EXPORT_Success_Title,

		REPORT_EXPORT_Success_Message,



		/// <summary>
		/// REPORT_EXPORT_Type_Unknown has no _FileBrowser partner. So
		/// REPORT_EXPORT_Type_Xls_FileBrowser is REPORT_EXPORT_Type_Xls plus 5, and the same offset
		/// of 5 holds for Pdf, Csv and Doc.
		/// </summary>
		REPORT_EXPORT_Type_Xls,

		REPORT_EXPORT_Type_Pdf,

		REPORT_EXPORT_Type_Csv,

		REPORT_EXPORT_Type_Doc,

		REPORT_EXPORT_Type_Unknown,



		REPORT_EXPORT_Type_Xls_FileBrowser,

		REPORT_EXPORT_Type_Pdf_FileBrowser,

		REPORT_EXPORT_Type_Csv_FileBrowser,

		REPORT_EXPORT_Type_Doc_FileBrowser,




		#endregion






		#region Distribution Channel

		/// <summary>
		/// Each CHANNEL_ACTION_ tooltip comes right after its action.
		/// </summary>
		CHANNEL_ACTION_New,

		CHANNEL_ACTION_New_Tooltip,

		CHANNEL_ACTION_Edit,

		CHANNEL_ACTION_Edit_Tooltip,

		CHANNEL_ACTION_Obsolete,

		CHANNEL_ACTION_Obsolete_Tooltip,

		CHANNEL_ACTION_Reactivate,

		CHANNEL_ACTION_Reactivate_Tooltip,

		CHANNEL_ACTION_Duplicate,

		CHANNEL_ACTION_Duplicate_Tooltip,



		CHANNEL_View_Load_Error_Title,

		CHANNEL_View_Load_Error_Message,



		CHANNEL_Form_New_Chanel_Error_Title,

		CHANNEL_Form_New_Chanel_Error_Message,



		CHANNEL_Form_Edit_Chanel_Error_Title,

		CHANNEL_Form_Edit_Chanel_Error_Message,



		CHANNEL_Form_Duplicate_Chanel_Error_Title,

		CHANNEL_Form_Dupliacte_Chanel_Error_Message,



		CHANNEL_Form_Obsolete_Channel_Error_Title,

		CHANNEL_Form_Obsolete_Channel_Error_Message,



		CHANNEL_Form_Unobsolete_Channel_Error_Title,

		CHANNEL_Form_Unobsolete_Channel_Error_Message,



		CHANNEL_Form_Obsolete_Message,

		CHANNEL_Form_Unobsolete_Message,



		CHANNEL_Title_Error_SetAbility,

		CHANNEL_Error_SetAbility,



		/// <summary>
		/// Both channel filters come before their tooltips, so each tooltip is its filter plus 2.
		/// </summary>
		CHANNEL_View_Filter_All,

		CHANNEL_View_Filter_Usable,

		CHANNEL_View_Filter_All_Tooltip,

		CHANNEL_View_Filter_Usable_Tooltip,

		CHANNEL_View_Search_Column_Name,

		CHANNEL_View_Search_Column_Description,

		#endregion




		/// <summary>
		/// The MAINAPP_ pair sits outside any region, after the second Distribution Channel region.
		/// </summary>
		MAINAPP_64bit_title,

		MAINAPP_64bit_message,



		/// <summary>
		/// This member lies outside the Distribution Channel region, so it is not next to the other
		/// CHANNEL_Form_ members.
		/// </summary>
		CHANNEL_Form_Edit_Chanel_Title,

		


		/// <summary>
		/// This member and the REPORT_Print_ members after it are separate from the earlier REPORT_
		/// groups, so they are numbered after MAINAPP_ and this member rather than alongside them.
		/// </summary>
		REPORT_ReportExport_Default_Error,


		REPORT_Print_NamePrefix,


		REPORT_Print_InputsTitle,


		REPORT_Total_Template,


		REPORT_Print_InputFormat,

		
		REPORT_Print_Dates,


		/// <summary>
		/// This is the last member and has the largest value. A member appended after it gets this
		/// value plus one and renumbers nothing.
		/// </summary>
		REPORT_Print_Dates_Template,
	}


	#endregion
}
