/*
 * Maps the application's own help topic enumeration onto the help library's HelpTopicIds values
 * through a single static switch. Callers pick a HelpTopicID member and pass it to
 * TranslateHelpTopicID, which returns the library identifier. Any value without a case falls back
 * to the library's unknown topic. The class holds no state, and its protected constructor keeps
 * code outside the class and its subclasses from creating instances.
 */
using Aladdin.HaspSrm.HelpLib;

using Aladdin.HaspSrm;

using HelpTopicIds = Aladdin.HaspSrm.HelpLib.SrmHelpLib.HelpTopicIds;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class AksHelpTopicIDMapper
    {
        /// <summary>
        /// With only a protected constructor, the class cannot be created from outside its
        /// hierarchy; its useful members are the nested enum and the static translator.
        /// </summary>
        protected AksHelpTopicIDMapper()
        {
        }

        /// <summary>
        /// Only UnknownTopic has an explicit value, so every later member is numbered by its
        /// position in the declaration. Intro is 1, ManageFeatures is 2 and NewFeature is 3.
        /// Inserting a member in the middle shifts the number of every member after it, which
        /// matters wherever these values are stored or cast as integers.
        /// </summary>
        public enum HelpTopicID
        {
            /// <summary>
            /// The value 0 is also what a default HelpTopicID field holds, and it has no case in
            /// the translator, so it yields UNKNOWN_TOPIC.
            /// </summary>
            UnknownTopic = 0,
            Intro,
            // Features
            ManageFeatures,
            NewFeature,
            FeatureProperties,
            ExportFeatures,
            // Prototypes
            ManageProducts,
            ProductProperties,
            /// <summary>
            /// This member maps to PROVISIONAL_PRODUCT, whose name differs from the member's own
            /// name.
            /// </summary>
            ProvisionalProductProperties,
            EditLicense,
            ProductCancellation,
            DuplicateProduct,
            ModificationProduct,
            // Orders
            ManageOrders,
            AddProducts,
            // Locate
            LocateHaspKeys,
            LocateCustomer,
            CheckInC2V,
            // Customers
            CustomerProperties,
            NewCustomer,
            // Orders
            ProductionOrderProperties,
            // Produce
            ProduceOrders,
            ProduceHLKeys,
			ProduceProductKeys,
            ProduceHaspUpdate,
			// RND Activities and Provisional methods
			RndActivities,
			BundleProvisional,
			ProduceProvisional,
            // RTE installer
            RteInstaller,
            BrandingTheRemoteUpdateSystem,
            // Users/General/Batches
            Users,
            UserProperties,
            UserPassword,
            SystemSettings,
            UserPreferences,
            BatchCodes,
            EditBatchCode,
            // Configuration
            MailNotificationProperties,
            Customers,
            // keys information
            ActivateProduct,
            ClearKey,
            MemoryData,
            //Cancel License dialog
            RecycleKeys,
            /// <summary>
            /// KeyDetails is translated in the keys-information section of the switch, not beside
            /// RecycleKeys.
            /// </summary>
            KeyDetails,
            // Pending orders
            PendingOrders,
            // reports
            Reports,
            ReportPage,
            // schedule
            Schedules,
            SchedulePage,
            SelectUser,
			/// <summary>
			/// MasterLicense has no group comment of its own and is translated right after
			/// SelectUser.
			/// </summary>
			MasterLicense,
			// DeveloperCode functional *.html support
			DcList,
			DcNew,
			DcEdit,
			DcDuplicate,
			/// <summary>
			/// This is the last member, so a new member appended after it takes the next number
			/// without shifting any existing ones.
			/// </summary>
			DcAssociatedInProducts
        }

        /// <summary>
        /// Every HelpTopicID member except UnknownTopic has its own case. UnknownTopic, and any
        /// integer cast to HelpTopicID that names no member, reach the default branch and return
        /// UNKNOWN_TOPIC; for example, (HelpTopicID)999 gives UNKNOWN_TOPIC. The parameter and
        /// return types differ, so the mapping is spelled out case by case rather than done by
        /// casting.
        /// </summary>
        public static SrmHelpLib.HelpTopicIds TranslateHelpTopicID(
            AksHelpTopicIDMapper.HelpTopicID inHelpTopicID
        )
        {
            // The alias declared at the top of the file names the same type as the declared return
            // type, and this starting value is the fallback that the default branch keeps.
            HelpTopicIds helpTopicID = HelpTopicIds.UNKNOWN_TOPIC;

            switch (inHelpTopicID)
            {
                case HelpTopicID.Intro:
                    helpTopicID = HelpTopicIds.INTRO;
                    break;
                // Features
                case HelpTopicID.ManageFeatures:
                    helpTopicID = HelpTopicIds.MANAGE_FEATURES;
                    break;
                case HelpTopicID.NewFeature:
                    helpTopicID = HelpTopicIds.NEW_FEATURE;
                    break;
                case HelpTopicID.FeatureProperties:
                    helpTopicID = HelpTopicIds.FEATURE_PROPERTIES;
                    break;
                case HelpTopicID.ExportFeatures:
                    helpTopicID = HelpTopicIds.EXPORT_FEATURES;
                    break;
                // Prototypes
                case HelpTopicID.ManageProducts:
                    helpTopicID = HelpTopicIds.MANAGE_PRODUCTS;
                    break;
                case HelpTopicID.ProductProperties:
                    helpTopicID = HelpTopicIds.PRODUCT_PROPERTIES;
                    break;
                case HelpTopicID.ProvisionalProductProperties:
                    // Here the enum member ProvisionalProductProperties becomes
                    // PROVISIONAL_PRODUCT in the library.
                    helpTopicID = HelpTopicIds.PROVISIONAL_PRODUCT;
                    break;
                case HelpTopicID.EditLicense:
                    helpTopicID = HelpTopicIds.EDIT_LICENSE;
                    break;
                // Cancel License Dialog
				case HelpTopicID.RecycleKeys:
                    // The cases need not follow the enum's declaration order, because C# matches a
                    // switch case by value; RecycleKeys is declared near the end of the enum yet
                    // handled here.
                    helpTopicID = HelpTopicIds.RECYCLE_KEYS;
                    break;
                case HelpTopicID.ProductCancellation:
                    helpTopicID = HelpTopicIds.PRODUCT_CANCELLATION;
                    break;
                case HelpTopicID.DuplicateProduct:
                    helpTopicID = HelpTopicIds.DUPLICATE_PRODUCT;
                    break;
                case HelpTopicID.ModificationProduct:
                    helpTopicID = HelpTopicIds.MODIFICATION_PRODUCT;
                    break;
                // Orders
                case HelpTopicID.ManageOrders:
                    helpTopicID = HelpTopicIds.MANAGE_ORDERS;
                    break;
                case HelpTopicID.AddProducts:
                    helpTopicID = HelpTopicIds.ADD_PRODUCTS;
                    break;
                // Locate
                case HelpTopicID.LocateHaspKeys:
                    helpTopicID = HelpTopicIds.LOCATE_HASP_KEYS;
                    break;
                case HelpTopicID.LocateCustomer:
                    helpTopicID = HelpTopicIds.LOCATE_CUSTOMER;
                    break;
                case HelpTopicID.CheckInC2V:
                    helpTopicID = HelpTopicIds.CHECK_IN_C2V;
                    break;
                // Customers
                case HelpTopicID.CustomerProperties:
                    helpTopicID = HelpTopicIds.CUSTOMER_PROPERTIES;
                    break;
                case HelpTopicID.NewCustomer:
                    helpTopicID = HelpTopicIds.NEW_CUSTOMER;
                    break;
                // Production orders
                case HelpTopicID.ProductionOrderProperties:
                    // ProductionOrderProperties is the only member under its group comment, both
                    // in the enum and here.
                    helpTopicID = HelpTopicIds.PRODUCTION_ORDER_PROPERTIES;
                    break;
                // Produce
                case HelpTopicID.ProduceOrders:
                    helpTopicID = HelpTopicIds.PRODUCE_ORDERS;
                    break;
                case HelpTopicID.ProduceHLKeys:
                    helpTopicID = HelpTopicIds.PRODUCE_HL_KEYS;
                    break;
				case HelpTopicID.ProduceProductKeys:
					helpTopicID = HelpTopicIds.PRODUCE_PRODUCT_KEYS;
					break;
                case HelpTopicID.ProduceHaspUpdate:
                    helpTopicID = HelpTopicIds.PRODUCE_HASP_UPDATE;
                    break;
				// RND Activities and Provisional methods
				case HelpTopicID.RndActivities:
					helpTopicID = HelpTopicIds.RND_ACTIVITIES;
					break;
				case HelpTopicID.BundleProvisional:
					helpTopicID = HelpTopicIds.BUNDLE_PROVISIONAL;
					break;
				case HelpTopicID.ProduceProvisional:
					helpTopicID = HelpTopicIds.PRODUCE_PROVISIONAL;
					break;
                // RTE installer
                case HelpTopicID.RteInstaller:
                    helpTopicID = HelpTopicIds.RTE_INSTALLER;
                    break;
                case HelpTopicID.BrandingTheRemoteUpdateSystem:
                    helpTopicID = HelpTopicIds.BRANDING_THE_REMOTE_UPDATE_SYSTEM;
                    break;
                // Users
                case HelpTopicID.Users:
                    helpTopicID = HelpTopicIds.USERS;
                    break;
                case HelpTopicID.UserProperties:
                    helpTopicID = HelpTopicIds.USER_PROPERTIES;
                    break;
                case HelpTopicID.UserPassword:
                    helpTopicID = HelpTopicIds.USER_PASSWORD;
                    break;
                // General
                case HelpTopicID.SystemSettings:
                    helpTopicID = HelpTopicIds.SYSTEM_SETTINGS;
                    break;
                case HelpTopicID.UserPreferences:
                    helpTopicID = HelpTopicIds.USER_PREFERENCES;
                    break;
                // Batches
                case HelpTopicID.BatchCodes:
                    helpTopicID = HelpTopicIds.BATCH_CODES;
                    break;
                case HelpTopicID.EditBatchCode:
                    helpTopicID = HelpTopicIds.EDIT_BATCH_CODE;
                    break;
                // Configuration 
                case HelpTopicID.MailNotificationProperties:
                    helpTopicID = HelpTopicIds.MAIL_NOTIFICATION_PROPERTIES;
                    break;
                case HelpTopicID.Customers:
                    helpTopicID = HelpTopicIds.CUSTOMERS;
                    break;
                // Keys information
                case HelpTopicID.ActivateProduct:
                    helpTopicID = HelpTopicIds.ACTIVATE_PRODUCT;
                    break;
                case HelpTopicID.ClearKey:
                    helpTopicID = HelpTopicIds.CLEAR_KEY;
                    break;
                case HelpTopicID.MemoryData:
                    helpTopicID = HelpTopicIds.MEMORY_DATA;
                    break;
                case HelpTopicID.KeyDetails:
                    helpTopicID = HelpTopicIds.KEY_DETAILS;
                    break;
                // Pending orders
                case HelpTopicID.PendingOrders:
                    helpTopicID = HelpTopicIds.PENDING_ORDERS;
                    break;
                // Reports
                case HelpTopicID.Reports:
                    helpTopicID = HelpTopicIds.REPORTS;
                    break;
                case HelpTopicID.ReportPage:
                    helpTopicID = HelpTopicIds.REPORT_PAGE;
                    break;
                // Schedules
                case HelpTopicID.Schedules:
                    helpTopicID = HelpTopicIds.SCHEDULES;
                    break;
                case HelpTopicID.SchedulePage:
                    helpTopicID = HelpTopicIds.SCHEDULE_PAGE;
                    break;
                case HelpTopicID.SelectUser:
                    helpTopicID = HelpTopicIds.SELECT_USER;
                    break;
				case HelpTopicID.MasterLicense:
					helpTopicID = HelpTopicIds.MASTER_LICENSE;
					break;
				// DeveloperCode topics:
				case HelpTopicID.DcList:
					helpTopicID = HelpTopicIds.DC_LIST;
					break;

				case HelpTopicID.DcNew:
					helpTopicID = HelpTopicIds.DC_NEW;
					break;

				case HelpTopicID.DcEdit:
					helpTopicID = HelpTopicIds.DC_EDIT;
					break;

				case HelpTopicID.DcDuplicate:
					helpTopicID = HelpTopicIds.DC_DUPLICATE;
					break;

				case HelpTopicID.DcAssociatedInProducts:
					// The plural member DcAssociatedInProducts maps to the singular library name
					// DC_ASSOCIATED_IN_PRODUCT.
					helpTopicID = HelpTopicIds.DC_ASSOCIATED_IN_PRODUCT;
					break;

                // A member added to the enum without a matching case lands here with no error and
                // returns UNKNOWN_TOPIC, so each new member needs its own case.
                default:
                    break;
            }

            // The single return point hands back either the matched identifier or the fallback set
            // at the start.
            return helpTopicID;
        }

    }
}
