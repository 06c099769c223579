namespace Aladdin.HaspSrm.FactorySrm {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal partial class FactorySrmResultStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FactorySrmResultStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Aladdin.HaspSrm.FactorySrm.FactorySrmResultStrings", typeof(FactorySrmResultStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ABOUT_Port {
            get {
                return ResourceManager.GetString("ABOUT_Port", resourceCulture);
            }
        }
        
        internal static string ABOUT_Server {
            get {
                return ResourceManager.GetString("ABOUT_Server", resourceCulture);
            }
        }
        
        internal static string ABOUT_Server_Db_Version {
            get {
                return ResourceManager.GetString("ABOUT_Server_Db_Version", resourceCulture);
            }
        }
        
        internal static string ABOUT_Server_Version {
            get {
                return ResourceManager.GetString("ABOUT_Server_Version", resourceCulture);
            }
        }
        
        internal static string ABOUT_User {
            get {
                return ResourceManager.GetString("ABOUT_User", resourceCulture);
            }
        }
        
        internal static string ABOUT_Version {
            get {
                return ResourceManager.GetString("ABOUT_Version", resourceCulture);
            }
        }

        internal static string ACTIVATION_Already_Updated {
            get {
                return ResourceManager.GetString("ACTIVATION_Already_Updated", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Clearing_Failure {
            get {
                return ResourceManager.GetString("ACTIVATION_Clearing_Failure", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Clearing_Success {
            get {
                return ResourceManager.GetString("ACTIVATION_Clearing_Success", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Clearing_Title {
            get {
                return ResourceManager.GetString("ACTIVATION_Clearing_Title", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Default_Error {
            get {
                return ResourceManager.GetString("ACTIVATION_Default_Error", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Failure {
            get {
                return ResourceManager.GetString("ACTIVATION_Failure", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Pending_Orders {
            get {
                return ResourceManager.GetString("ACTIVATION_Pending_Orders", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Poduct_Key_Incorrect {
            get {
                return ResourceManager.GetString("ACTIVATION_Poduct_Key_Incorrect", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Success {
            get {
                return ResourceManager.GetString("ACTIVATION_Success", resourceCulture);
            }
        }
        
        internal static string ACTIVATION_Title {
            get {
                return ResourceManager.GetString("ACTIVATION_Title", resourceCulture);
            }
        }

        internal static string ACTIVITY_Bundle_Provisional {
            get {
                return ResourceManager.GetString("ACTIVITY_Bundle_Provisional", resourceCulture);
            }
        }
        
        internal static string ACTIVITY_Change_System_Settings {
            get {
                return ResourceManager.GetString("ACTIVITY_Change_System_Settings", resourceCulture);
            }
        }
        
        internal static string ACTIVITY_Customize_RTE_Installer {
            get {
                return ResourceManager.GetString("ACTIVITY_Customize_RTE_Installer", resourceCulture);
            }
        }

        internal static string ACTIVITY_Export_Fatures {
            get {
                return ResourceManager.GetString("ACTIVITY_Export_Fatures", resourceCulture);
            }
        }
        
        internal static string ACTIVITY_RUS_Branding {
            get {
                return ResourceManager.GetString("ACTIVITY_RUS_Branding", resourceCulture);
            }
        }

        internal static string ADD_PRODUCT_Error {
            get {
                return ResourceManager.GetString("ADD_PRODUCT_Error", resourceCulture);
            }
        }
        
        internal static string ADD_PRODUCT_Title {
            get {
                return ResourceManager.GetString("ADD_PRODUCT_Title", resourceCulture);
            }
        }

        internal static string AXNB_BundleProvisional {
            get {
                return ResourceManager.GetString("AXNB_BundleProvisional", resourceCulture);
            }
        }
        
        internal static string AXNB_BundleProvisional_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_BundleProvisional_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_CancelProduct {
            get {
                return ResourceManager.GetString("AXNB_CancelProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_CancelProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_CancelProduct_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_ChangeProduct {
            get {
                return ResourceManager.GetString("AXNB_ChangeProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_ChangeProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ChangeProduct_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_CheckinC2V {
            get {
                return ResourceManager.GetString("AXNB_CheckinC2V", resourceCulture);
            }
        }
        
        internal static string AXNB_CheckinC2V_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_CheckinC2V_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_CreateFeature {
            get {
                return ResourceManager.GetString("AXNB_CreateFeature", resourceCulture);
            }
        }
        
        internal static string AXNB_CreateFeature_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_CreateFeature_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_CreateProduct {
            get {
                return ResourceManager.GetString("AXNB_CreateProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_CreateProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_CreateProduct_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_DeleteFeature {
            get {
                return ResourceManager.GetString("AXNB_DeleteFeature", resourceCulture);
            }
        }
        
        internal static string AXNB_DeleteFeature_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_DeleteFeature_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_DeleteOrder {
            get {
                return ResourceManager.GetString("AXNB_DeleteOrder", resourceCulture);
            }
        }
        
        internal static string AXNB_DeleteOrder_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_DeleteOrder_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_DeleteProduct {
            get {
                return ResourceManager.GetString("AXNB_DeleteProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_DeleteProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_DeleteProduct_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_DuplicateProduct {
            get {
                return ResourceManager.GetString("AXNB_DuplicateProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_DuplicateProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_DuplicateProduct_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_EditBatchProperties {
            get {
                return ResourceManager.GetString("AXNB_EditBatchProperties", resourceCulture);
            }
        }
        
        internal static string AXNB_EditBatchProperties_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_EditBatchProperties_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_EditFeature {
            get {
                return ResourceManager.GetString("AXNB_EditFeature", resourceCulture);
            }
        }
        
        internal static string AXNB_EditFeature_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_EditFeature_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_EditMailNotificationProperties {
            get {
                return ResourceManager.GetString("AXNB_EditMailNotificationProperties", resourceCulture);
            }
        }
        
        internal static string AXNB_EditMailNotificationProperties_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_EditMailNotificationProperties_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_EditProduct {
            get {
                return ResourceManager.GetString("AXNB_EditProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_EditProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_EditProduct_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_ExportDefinitions {
            get {
                return ResourceManager.GetString("AXNB_ExportDefinitions", resourceCulture);
            }
        }
        
        internal static string AXNB_ExportDefinitions_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ExportDefinitions_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_GenerateRTEInstaller {
            get {
                return ResourceManager.GetString("AXNB_GenerateRTEInstaller", resourceCulture);
            }
        }
        
        internal static string AXNB_GenerateRTEInstaller_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_GenerateRTEInstaller_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_LockingTypeHL {
            get {
                return ResourceManager.GetString("AXNB_LockingTypeHL", resourceCulture);
            }
        }
        
        internal static string AXNB_LockingTypeHLSL {
            get {
                return ResourceManager.GetString("AXNB_LockingTypeHLSL", resourceCulture);
            }
        }
        
        internal static string AXNB_LockingTypeSL {
            get {
                return ResourceManager.GetString("AXNB_LockingTypeSL", resourceCulture);
            }
        }

        internal static string AXNB_NewProductionOrder {
            get {
                return ResourceManager.GetString("AXNB_NewProductionOrder", resourceCulture);
            }
        }
        
        internal static string AXNB_NewProductionOrder_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_NewProductionOrder_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_ObsoleteFeature {
            get {
                return ResourceManager.GetString("AXNB_ObsoleteFeature", resourceCulture);
            }
        }
        
        internal static string AXNB_ObsoleteFeature_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ObsoleteFeature_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_ObsoleteProduct {
            get {
                return ResourceManager.GetString("AXNB_ObsoleteProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_ObsoleteProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ObsoleteProduct_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_OpenOrder {
            get {
                return ResourceManager.GetString("AXNB_OpenOrder", resourceCulture);
            }
        }
        
        internal static string AXNB_OpenOrder_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_OpenOrder_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_ProduceOrder {
            get {
                return ResourceManager.GetString("AXNB_ProduceOrder", resourceCulture);
            }
        }
        
        internal static string AXNB_ProduceOrder_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ProduceOrder_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_ProvisionalProduct {
            get {
                return ResourceManager.GetString("AXNB_ProvisionalProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_ProvisionalProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ProvisionalProduct_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_ReopenOrder {
            get {
                return ResourceManager.GetString("AXNB_ReopenOrder", resourceCulture);
            }
        }
        
        internal static string AXNB_ReopenOrder_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ReopenOrder_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_RunReport {
            get {
                return ResourceManager.GetString("AXNB_RunReport", resourceCulture);
            }
        }
        
        internal static string AXNB_RunReport_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_RunReport_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_RUSBranding {
            get {
                return ResourceManager.GetString("AXNB_RUSBranding", resourceCulture);
            }
        }
        
        internal static string AXNB_RUSBranding_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_RUSBranding_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_ScheduleReport {
            get {
                return ResourceManager.GetString("AXNB_ScheduleReport", resourceCulture);
            }
        }
        
        internal static string AXNB_ScheduleReport_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ScheduleReport_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_SetOrderAsComplete {
            get {
                return ResourceManager.GetString("AXNB_SetOrderAsComplete", resourceCulture);
            }
        }

        internal static string AXNB_UnobsoleteFeature {
            get {
                return ResourceManager.GetString("AXNB_UnobsoleteFeature", resourceCulture);
            }
        }
        
        internal static string AXNB_UnobsoleteFeature_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_UnobsoleteFeature_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_UnObsoleteProduct {
            get {
                return ResourceManager.GetString("AXNB_UnObsoleteProduct", resourceCulture);
            }
        }
        
        internal static string AXNB_UnObsoleteProduct_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_UnObsoleteProduct_Tooltip", resourceCulture);
            }
        }

        internal static string AXNB_ViewMasterLicense {
            get {
                return ResourceManager.GetString("AXNB_ViewMasterLicense", resourceCulture);
            }
        }
        
        internal static string AXNB_ViewMasterLicense_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ViewMasterLicense_Tooltip", resourceCulture);
            }
        }
        
        internal static string AXNB_ViewOrder {
            get {
                return ResourceManager.GetString("AXNB_ViewOrder", resourceCulture);
            }
        }
        
        internal static string AXNB_ViewOrder_Tooltip {
            get {
                return ResourceManager.GetString("AXNB_ViewOrder_Tooltip", resourceCulture);
            }
        }

        internal static string BATCH_CODE_COMBO {
            get {
                return ResourceManager.GetString("BATCH_CODE_COMBO", resourceCulture);
            }
        }

        internal static string BATCH_CODE_View_Search_Column_Batch_Code {
            get {
                return ResourceManager.GetString("BATCH_CODE_View_Search_Column_Batch_Code", resourceCulture);
            }
        }
        
        internal static string BATCH_CODE_View_Search_Column_Description {
            get {
                return ResourceManager.GetString("BATCH_CODE_View_Search_Column_Description", resourceCulture);
            }
        }
        
        internal static string BATCH_CODE_View_Search_Column_Name {
            get {
                return ResourceManager.GetString("BATCH_CODE_View_Search_Column_Name", resourceCulture);
            }
        }

        internal static string BATCHES_Apply_Master_V2C {
            get {
                return ResourceManager.GetString("BATCHES_Apply_Master_V2C", resourceCulture);
            }
        }
        
        internal static string BATCHES_Apply_Master_V2C_Error {
            get {
                return ResourceManager.GetString("BATCHES_Apply_Master_V2C_Error", resourceCulture);
            }
        }
        
        internal static string BATCHES_Apply_Master_V2C_Succeed {
            get {
                return ResourceManager.GetString("BATCHES_Apply_Master_V2C_Succeed", resourceCulture);
            }
        }
        
        internal static string BATCHES_Apply_Master_V2C_Tooltip {
            get {
                return ResourceManager.GetString("BATCHES_Apply_Master_V2C_Tooltip", resourceCulture);
            }
        }

        internal static string BATCHES_C2V_Generated {
            get {
                return ResourceManager.GetString("BATCHES_C2V_Generated", resourceCulture);
            }
        }
        
        internal static string BATCHES_Corrupted_V2C {
            get {
                return ResourceManager.GetString("BATCHES_Corrupted_V2C", resourceCulture);
            }
        }
        
        internal static string BATCHES_Day {
            get {
                return ResourceManager.GetString("BATCHES_Day", resourceCulture);
            }
        }
        
        internal static string BATCHES_Days {
            get {
                return ResourceManager.GetString("BATCHES_Days", resourceCulture);
            }
        }
        
        internal static string BATCHES_DEMOMA_Description {
            get {
                return ResourceManager.GetString("BATCHES_DEMOMA_Description", resourceCulture);
            }
        }
        
        internal static string BATCHES_DEMOMA_Name {
            get {
                return ResourceManager.GetString("BATCHES_DEMOMA_Name", resourceCulture);
            }
        }
        
        internal static string BATCHES_Edit_Batch_Error {
            get {
                return ResourceManager.GetString("BATCHES_Edit_Batch_Error", resourceCulture);
            }
        }
        
        internal static string BATCHES_Get_Master_C2V {
            get {
                return ResourceManager.GetString("BATCHES_Get_Master_C2V", resourceCulture);
            }
        }
        
        internal static string BATCHES_Get_Master_C2V_Error {
            get {
                return ResourceManager.GetString("BATCHES_Get_Master_C2V_Error", resourceCulture);
            }
        }
        
        internal static string BATCHES_Get_Master_C2V_Tooltip {
            get {
                return ResourceManager.GetString("BATCHES_Get_Master_C2V_Tooltip", resourceCulture);
            }
        }
        
        internal static string BATCHES_Introduce_Error {
            get {
                return ResourceManager.GetString("BATCHES_Introduce_Error", resourceCulture);
            }
        }
        
        internal static string BATCHES_Introduce_Title {
            get {
                return ResourceManager.GetString("BATCHES_Introduce_Title", resourceCulture);
            }
        }
        
        internal static string BATCHES_MW_Done_Error {
            get {
                return ResourceManager.GetString("BATCHES_MW_Done_Error", resourceCulture);
            }
        }
        
        internal static string BATCHES_MW_Done_Title {
            get {
                return ResourceManager.GetString("BATCHES_MW_Done_Title", resourceCulture);
            }
        }
        
        internal static string BATCHES_MW_Error {
            get {
                return ResourceManager.GetString("BATCHES_MW_Error", resourceCulture);
            }
        }
        
        internal static string BATCHES_MW_Title {
            get {
                return ResourceManager.GetString("BATCHES_MW_Title", resourceCulture);
            }
        }
        
        internal static string BATCHES_Notification_Disabled {
            get {
                return ResourceManager.GetString("BATCHES_Notification_Disabled", resourceCulture);
            }
        }
        
        internal static string BATCHES_Notification_Enabled {
            get {
                return ResourceManager.GetString("BATCHES_Notification_Enabled", resourceCulture);
            }
        }
        
        internal static string BATCHES_Notification_Title {
            get {
                return ResourceManager.GetString("BATCHES_Notification_Title", resourceCulture);
            }
        }
        
        internal static string BATCHES_Title_Edit_Batch {
            get {
                return ResourceManager.GetString("BATCHES_Title_Edit_Batch", resourceCulture);
            }
        }
        
        internal static string BATCHES_V2C_Not_Belong_To_Selected_Master {
            get {
                return ResourceManager.GetString("BATCHES_V2C_Not_Belong_To_Selected_Master", resourceCulture);
            }
        }
        
        internal static string BATCHES_View_Error {
            get {
                return ResourceManager.GetString("BATCHES_View_Error", resourceCulture);
            }
        }
        
        internal static string BATCHES_View_Title {
            get {
                return ResourceManager.GetString("BATCHES_View_Title", resourceCulture);
            }
        }

        internal static string BLINK_Error_Format_Key {
            get {
                return ResourceManager.GetString("BLINK_Error_Format_Key", resourceCulture);
            }
        }
        
        internal static string BLINK_Title_Blink_Key {
            get {
                return ResourceManager.GetString("BLINK_Title_Blink_Key", resourceCulture);
            }
        }

        internal static string BSAPP_CANT_ADD_SL_AND_HL_TO_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_CANT_ADD_SL_AND_HL_TO_ORDER", resourceCulture);
            }
        }
        
        internal static string BSAPP_CANT_ADD_SL_KEY_TO_HL_ORDER {
            get {
                return ResourceManager.GetString("BSAPP_CANT_ADD_SL_KEY_TO_HL_ORDER", resourceCulture);
            }
        }

        internal static string BSAPP_CUSTOMER_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_CUSTOMER_DOES_NOT_EXIST", resourceCulture);
            }
        }

        internal static string BSAPP_DATAVALIDATION_CONNECTION_TO_SERVER_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_DATAVALIDATION_CONNECTION_TO_SERVER_ERROR", resourceCulture);
            }
        }
        
        internal static string BSAPP_DATAVALIDATION_USER_INVALID_EMAIL {
            get {
                return ResourceManager.GetString("BSAPP_DATAVALIDATION_USER_INVALID_EMAIL", resourceCulture);
            }
        }
        
        internal static string BSAPP_DATAVALIDATION_USER_INVALID_PASSWORD {
            get {
                return ResourceManager.GetString("BSAPP_DATAVALIDATION_USER_INVALID_PASSWORD", resourceCulture);
            }
        }
        
        internal static string BSAPP_DATAVALIDATION_USER_INVALID_USERNAME {
            get {
                return ResourceManager.GetString("BSAPP_DATAVALIDATION_USER_INVALID_USERNAME", resourceCulture);
            }
        }
        
        internal static string BSAPP_DATAVALIDATION_USER_NO_BATCHES {
            get {
                return ResourceManager.GetString("BSAPP_DATAVALIDATION_USER_NO_BATCHES", resourceCulture);
            }
        }
        
        internal static string BSAPP_DATAVALIDATION_USER_NO_ROLES {
            get {
                return ResourceManager.GetString("BSAPP_DATAVALIDATION_USER_NO_ROLES", resourceCulture);
            }
        }

        internal static string BSAPP_FDB_CANNOT_SAVE_FILE_INVALID_LOCATION {
            get {
                return ResourceManager.GetString("BSAPP_FDB_CANNOT_SAVE_FILE_INVALID_LOCATION", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_CANNOT_WRITE_FILE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_CANNOT_WRITE_FILE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_CUSTOMER_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_CUSTOMER_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_CUSTOMER_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_CUSTOMER_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_CUSTOMER_LOCKED_IN_EDIT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_CUSTOMER_LOCKED_IN_EDIT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_CUSTOMER_NAME_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_CUSTOMER_NAME_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_CUSTOMER_NOT_IN_EDIT_MODE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_CUSTOMER_NOT_IN_EDIT_MODE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FAILED_WRITING_VENDOR_FILE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FAILED_WRITING_VENDOR_FILE", resourceCulture);
            }
        }

        internal static string BSAPP_FDB_FEATURE_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURE_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FEATURE_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURE_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FEATURE_FREE_PARM_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURE_FREE_PARM_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FEATURE_LICENSE_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURE_LICENSE_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FEATURESET_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURESET_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FEATURESET_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURESET_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FEATURESET_NAME_IS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURESET_NAME_IS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_FEATURESET_NOT_FREE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_FEATURESET_NOT_FREE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_GENERAL_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_FDB_GENERAL_ERROR", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_HASP_IS_A_PROTECTED_USER_IT_CANNOT_BE_UPDATED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_HASP_IS_A_PROTECTED_USER_IT_CANNOT_BE_UPDATED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_HASP_USER_NOT_FOUND {
            get {
                return ResourceManager.GetString("BSAPP_FDB_HASP_USER_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_ILLEGAL_VENDOR_FILE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_ILLEGAL_VENDOR_FILE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INIT_INVOKER_FAILED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INIT_INVOKER_FAILED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVALID_INPUT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVALID_INPUT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVOKER_HTTP_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVOKER_HTTP_ERROR", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVOKER_INET_ERROR_CONNECT_FAILED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVOKER_INET_ERROR_CONNECT_FAILED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVOKER_INET_ERROR_INVALID_URL {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVOKER_INET_ERROR_INVALID_URL", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVOKER_INET_ERROR_SEND_REQUEST_FAILED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVOKER_INET_ERROR_SEND_REQUEST_FAILED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVOKER_LOGIN_FAILED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVOKER_LOGIN_FAILED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVOKER_SERVER_ERROR {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVOKER_SERVER_ERROR", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_INVOKER_USER_IS_LOCKED {
            get {
                return ResourceManager.GetString("BSAPP_FDB_INVOKER_USER_IS_LOCKED", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_IO_EXCEPTION {
            get {
                return ResourceManager.GetString("BSAPP_FDB_IO_EXCEPTION", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_KEY_DONT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_KEY_DONT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_MEMORY_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_MEMORY_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_MEMORY_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_MEMORY_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_MEMORY_LOCKED_IN_EDIT {
            get {
                return ResourceManager.GetString("BSAPP_FDB_MEMORY_LOCKED_IN_EDIT", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_MEMORY_NOT_IN_EDIT_MODE {
            get {
                return ResourceManager.GetString("BSAPP_FDB_MEMORY_NOT_IN_EDIT_MODE", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_MEMORY_SEGMENT_ALLREADY_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_MEMORY_SEGMENT_ALLREADY_EXIST", resourceCulture);
            }
        }
        
        internal static string BSAPP_FDB_MEMORY_SEGMENTS_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("BSAPP_FDB_MEMORY_SEGMENTS_DOES_NOT_EXIST", resourceCulture);
            }
        }
    }
}
