using Aladdin.HaspSrm.HelpLib;
using Aladdin.HaspSrm.Localizer;

using Aladdin.HaspSrm;

using HelpTopicIds = Aladdin.HaspSrm.HelpLib.SrmHelpLib.HelpTopicIds;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class AksHelpTopicIDMapper
    {
        protected AksHelpTopicIDMapper()
        {
        }

        public enum HelpTopicID
        {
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
			MasterLicense,
			// DeveloperCode functional *.html support
			DcList,
			DcNew,
			DcEdit,
			DcDuplicate,
			DcAssociatedInProducts
        }

        public static SrmHelpLib.HelpTopicIds TranslateHelpTopicID(
            AksHelpTopicIDMapper.HelpTopicID inHelpTopicID
        )
        {
            HelpTopicIds helpTopicID = HelpTopicIds.UnknownTopic;

            switch (inHelpTopicID)
            {
                case HelpTopicID.Intro:
                    helpTopicID = HelpTopicIds.Intro;
                    break;
                // Features
                case HelpTopicID.ManageFeatures:
                    helpTopicID = HelpTopicIds.ManageFeatures;
                    break;
                case HelpTopicID.NewFeature:
                    helpTopicID = HelpTopicIds.NewFeature;
                    break;
                case HelpTopicID.FeatureProperties:
                    helpTopicID = HelpTopicIds.FeatureProperties;
                    break;
                case HelpTopicID.ExportFeatures:
                    helpTopicID = HelpTopicIds.ExportFeatures;
                    break;
                // Prototypes
                case HelpTopicID.ManageProducts:
                    helpTopicID = HelpTopicIds.ManageProducts;
                    break;
                case HelpTopicID.ProductProperties:
                    helpTopicID = HelpTopicIds.ProductProperties;
                    break;
                case HelpTopicID.ProvisionalProductProperties:
                    helpTopicID = HelpTopicIds.ProvisionalProductProperties;
                    break;
                case HelpTopicID.EditLicense:
                    helpTopicID = HelpTopicIds.EditLicense;
                    break;
                // Cancel License Dialog
				case HelpTopicID.RecycleKeys:
                    helpTopicID = HelpTopicIds.RecycleKeys;
                    break;
                case HelpTopicID.ProductCancellation:
                    helpTopicID = HelpTopicIds.ProductCancellation;
                    break;
                case HelpTopicID.DuplicateProduct:
                    helpTopicID = HelpTopicIds.DuplicateProduct;
                    break;
                case HelpTopicID.ModificationProduct:
                    helpTopicID = HelpTopicIds.ModificationProduct;
                    break;
                // Orders
                case HelpTopicID.ManageOrders:
                    helpTopicID = HelpTopicIds.ManageOrders;
                    break;
                case HelpTopicID.AddProducts:
                    helpTopicID = HelpTopicIds.AddProducts;
                    break;
                // Locate
                case HelpTopicID.LocateHaspKeys:
                    helpTopicID = HelpTopicIds.LocateHaspKeys;
                    break;
                case HelpTopicID.LocateCustomer:
                    helpTopicID = HelpTopicIds.LocateCustomer;
                    break;
                case HelpTopicID.CheckInC2V:
                    helpTopicID = HelpTopicIds.CheckInC2V;
                    break;
                // Customers
                case HelpTopicID.CustomerProperties:
                    helpTopicID = HelpTopicIds.CustomerProperties;
                    break;
                case HelpTopicID.NewCustomer:
                    helpTopicID = HelpTopicIds.NewCustomer;
                    break;
                // Production orders
                case HelpTopicID.ProductionOrderProperties:
                    helpTopicID = HelpTopicIds.ProductionOrderProperties;
                    break;
                // Produce
                case HelpTopicID.ProduceOrders:
                    helpTopicID = HelpTopicIds.ProduceOrders;
                    break;
                case HelpTopicID.ProduceHLKeys:
                    helpTopicID = HelpTopicIds.ProduceHLKeys;
                    break;
				case HelpTopicID.ProduceProductKeys:
					helpTopicID = HelpTopicIds.ProduceProductKeys;
					break;
                case HelpTopicID.ProduceHaspUpdate:
                    helpTopicID = HelpTopicIds.ProduceHaspUpdate;
                    break;
				// RND Activities and Provisional methods
				case HelpTopicID.RndActivities:
					helpTopicID = HelpTopicIds.RndActivities;
					break;
				case HelpTopicID.BundleProvisional:
					helpTopicID = HelpTopicIds.BundleProvisional;
					break;
				case HelpTopicID.ProduceProvisional:
					helpTopicID = HelpTopicIds.ProduceProvisional;
					break;
                // RTE installer
                case HelpTopicID.RteInstaller:
                    helpTopicID = HelpTopicIds.RteInstaller;
                    break;
                case HelpTopicID.BrandingTheRemoteUpdateSystem:
                    helpTopicID = HelpTopicIds.BrandingTheRemoteUpdateSystem;
                    break;
                // Users
                case HelpTopicID.Users:
                    helpTopicID = HelpTopicIds.Users;
                    break;
                case HelpTopicID.UserProperties:
                    helpTopicID = HelpTopicIds.UserProperties;
                    break;
                case HelpTopicID.UserPassword:
                    helpTopicID = HelpTopicIds.UserPassword;
                    break;
                // General
                case HelpTopicID.SystemSettings:
                    helpTopicID = HelpTopicIds.SystemSettings;
                    break;
                case HelpTopicID.UserPreferences:
                    helpTopicID = HelpTopicIds.UserPreferences;
                    break;
                // Batches
                case HelpTopicID.BatchCodes:
                    helpTopicID = HelpTopicIds.BatchCodes;
                    break;
                case HelpTopicID.EditBatchCode:
                    helpTopicID = HelpTopicIds.EditBatchCode;
                    break;
                // Configuration 
                case HelpTopicID.MailNotificationProperties:
                    helpTopicID = HelpTopicIds.MailNotificationProperties;
                    break;
                case HelpTopicID.Customers:
                    helpTopicID = HelpTopicIds.AdminCustomers;
                    break;
                // Keys information
                case HelpTopicID.ActivateProduct:
                    helpTopicID = HelpTopicIds.ActivateProduct;
                    break;
                case HelpTopicID.ClearKey:
                    helpTopicID = HelpTopicIds.ClearKey;
                    break;
                case HelpTopicID.MemoryData:
                    helpTopicID = HelpTopicIds.MemoryData;
                    break;
                case HelpTopicID.KeyDetails:
                    helpTopicID = HelpTopicIds.KeyDetails;
                    break;
                // Pending orders
                case HelpTopicID.PendingOrders:
                    helpTopicID = HelpTopicIds.PendingOrders;
                    break;
                // Reports
                case HelpTopicID.Reports:
                    helpTopicID = HelpTopicIds.Reports;
                    break;
                case HelpTopicID.ReportPage:
                    helpTopicID = HelpTopicIds.ReportPage;
                    break;
                // Schedules
                case HelpTopicID.Schedules:
                    helpTopicID = HelpTopicIds.Schedules;
                    break;
                case HelpTopicID.SchedulePage:
                    helpTopicID = HelpTopicIds.SchedulePage;
                    break;
                case HelpTopicID.SelectUser:
                    helpTopicID = HelpTopicIds.SelectUser;
                    break;
				case HelpTopicID.MasterLicense:
					helpTopicID = HelpTopicIds.MasterLicense;
					break;
				// DeveloperCode topics:
				case HelpTopicID.DcList:
					helpTopicID = HelpTopicIds.DcList;
					break;

				case HelpTopicID.DcNew:
					helpTopicID = HelpTopicIds.DcNew;
					break;

				case HelpTopicID.DcEdit:
					helpTopicID = HelpTopicIds.DcEdit;
					break;

				case HelpTopicID.DcDuplicate:
					helpTopicID = HelpTopicIds.DcDuplicate;
					break;

				case HelpTopicID.DcAssociatedInProducts:
					helpTopicID = HelpTopicIds.DcAssociatedInProducts;
					break;

                default:
                    break;
            }

            return helpTopicID;
        }

    }
}
