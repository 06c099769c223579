/*
 * Converts FactoryDB report enum values (report categories, report types, report input names and
 * output column names) into HaspSrmStringID resource keys, so callers can look up display text for
 * report metadata. Each of the four public static methods is a standalone switch with no shared
 * state, so they can be called in any order. The protected constructor leaves the static methods
 * as the only way in, except for derived classes. When a value has no case of its own, categories
 * fall back to General, report types to None, and inputs and columns to Unknown.
 */
using System;

namespace Aladdin.HaspSrm.FactorySrm
{
    /// <summary>
    /// To Provide A Result For HaspSrm_Strings
    /// </summary>
    public class HaspSrmStringsMapper
    {
        /// <summary>
        /// Operations Not Allowed
        /// </summary>
        protected HaspSrmStringsMapper() {}

        #region Report Category
        /// <summary>
        /// Get the Translated Report Category
        /// </summary>
        /// <param name="inReportCategory">Report Category</param>
        /// <returns>Mapped Resource Key</returns>
        public static HaspSrmStringID TranslateReportCategory(Aladdin.VendorCenter.FactoryDB.ReportCategory inReportCategory)
        {
            // Each case returns at once, so exactly one key comes back for every input and no
            // later case is ever reached.
            switch(inReportCategory)
            {
                // General also serves as the fallback below, so a caller cannot tell an explicit
                // General category from one that matched no case.
                case VendorCenter.FactoryDB.ReportCategory.General: return HaspSrmStringID.REPORT_CATEGORY_General;
                case VendorCenter.FactoryDB.ReportCategory.Activation: return HaspSrmStringID.REPORT_CATEGORY_Activation;
                case VendorCenter.FactoryDB.ReportCategory.DistributionChannel: return HaspSrmStringID.REPORT_CATEGORY_DistributionChannel;
                case VendorCenter.FactoryDB.ReportCategory.History: return HaspSrmStringID.REPORT_CATEGORY_History;
                case VendorCenter.FactoryDB.ReportCategory.Orders: return HaspSrmStringID.REPORT_CATEGORY_Orders;
                case VendorCenter.FactoryDB.ReportCategory.Product: return HaspSrmStringID.REPORT_CATEGORY_Product;
                case VendorCenter.FactoryDB.ReportCategory.Production: return HaspSrmStringID.REPORT_CATEGORY_Production;
                case VendorCenter.FactoryDB.ReportCategory.Customer: return HaspSrmStringID.REPORT_CATEGORY_Customer;
                case VendorCenter.FactoryDB.ReportCategory.License: return HaspSrmStringID.REPORT_CATEGORY_License;
                case VendorCenter.FactoryDB.ReportCategory.LicenseKey: return HaspSrmStringID.REPORT_CATEGORY_LicenseKey;
                // An enum variable can hold any integer cast to it, not only the named members, so
                // such values land here. For example, a category cast from a number that matches
                // no case is reported as REPORT_CATEGORY_General.
                default: return HaspSrmStringID.REPORT_CATEGORY_General;
            }
        }
        #endregion

        #region Reports
        /// <summary>
        /// Get the Translated Reports
        /// </summary>
        /// <param name="inReportType">Report Type</param>
        /// <returns>Mapped Resource Key</returns>
        public static HaspSrmStringID TranslateReportNames(Aladdin.VendorCenter.FactoryDB.ReportType inReportType)
        {
            // Preset to REPORT_TYPE_None because the switch below has no default branch. A
            // ReportType that matches no case leaves this value untouched and it is returned as
            // is.
            HaspSrmStringID returnResult = HaspSrmStringID.REPORT_TYPE_None;
            // Each matched case assigns the key and breaks, so all paths reach the single return
            // at the end. A report type added to the enum without a case here yields
            // REPORT_TYPE_None rather than a compile error.
            switch(inReportType)
            {
                case VendorCenter.FactoryDB.ReportType.ActivationInfoByDate: returnResult = HaspSrmStringID.REPORT_TYPE_ActivationInfoByDate; break;
                case VendorCenter.FactoryDB.ReportType.KeysWithExpiredLicenses: returnResult = HaspSrmStringID.REPORT_TYPE_KeysWithExpiredLicenses; break;
                // The two names differ in number: the enum member is KeyWithLicensesAboutToExpire,
                // while the resource key is KeysWithLicenseAboutToExpire. Searches should use the
                // exact member on each side.
                case VendorCenter.FactoryDB.ReportType.KeyWithLicensesAboutToExpire: returnResult = HaspSrmStringID.REPORT_TYPE_KeysWithLicenseAboutToExpire; break;
                // The names also diverge here: a CountProductTypes... report type maps to an
                // AmountOfKeyTypes... key, so a text search for one name will not find the other.
                case VendorCenter.FactoryDB.ReportType.CountProductTypesBurntByDate: returnResult = HaspSrmStringID.REPORT_TYPE_AmountOfKeyTypesBurntByDate; break;
                case VendorCenter.FactoryDB.ReportType.KeysBurntByDate: returnResult = HaspSrmStringID.REPORT_TYPE_KeysBurntByDate; break;
                // Several resource keys shorten Distribution to Distrib, here and in the cases
                // below, while the enum members spell it out in full.
                case VendorCenter.FactoryDB.ReportType.KeyDistributionPerCustomer: returnResult = HaspSrmStringID.REPORT_TYPE_KeyDistribPerCustomer; break;

                // The enum member ends in OnDate but the key ends in ByDate. Code that derives one
                // name from the other by string manipulation would not match.
                case VendorCenter.FactoryDB.ReportType.OrdersPerProductOnDate: returnResult = HaspSrmStringID.REPORT_TYPE_OrdersPerProductByDate; break;
                case VendorCenter.FactoryDB.ReportType.LicenseTypeDistributionByDate: returnResult = HaspSrmStringID.REPORT_TYPE_LicenseTypeDistribByDate; break;
                case VendorCenter.FactoryDB.ReportType.OrderTypeDistributionCustomer: returnResult = HaspSrmStringID.REPORT_TYPE_OrderTypeDistribCustomer; break;
                case VendorCenter.FactoryDB.ReportType.ProductTypeDistribution: returnResult = HaspSrmStringID.REPORT_TYPE_ProductTypeDistrib; break;

                // InfoOrdersPertainingHaspID maps to OrdersInfoHaspID, so the word order differs
                // between the enum and the resource key.
                case VendorCenter.FactoryDB.ReportType.InfoOrdersPertainingHaspID: returnResult = HaspSrmStringID.REPORT_TYPE_OrdersInfoHaspID; break;
                case VendorCenter.FactoryDB.ReportType.LicenseInformationPerMasterKey: returnResult = HaspSrmStringID.REPORT_TYPE_LicenseInformationPerMasterKey; break;
                case VendorCenter.FactoryDB.ReportType.OrderActivitiesPerDate: returnResult = HaspSrmStringID.REPORT_TYPE_OrdersActivitiesPerDate; break;
                case VendorCenter.FactoryDB.ReportType.SeatsDistributionPerKey: returnResult = HaspSrmStringID.REPORT_TYPE_SeatsDistributionPerKey; break;
                
                case VendorCenter.FactoryDB.ReportType.OrdersByChannel: returnResult = HaspSrmStringID.REPORT_TYPE_OrdersByChannel; break;
                case VendorCenter.FactoryDB.ReportType.AssignedProductsPerChannel: returnResult = HaspSrmStringID.REPORT_TYPE_AssignedProductsPerChannel; break;
                // Channel-related report types are grouped last. The DistributionChannel category
                // in TranslateReportCategory is the matching category key, although the two
                // methods never call each other.
                case VendorCenter.FactoryDB.ReportType.ProductDistributionPerChannel: returnResult = HaspSrmStringID.REPORT_TYPE_ProductDistribPerChannel; break;
            }
            // Either the matched key or REPORT_TYPE_None, which callers can check for to detect an
            // unmapped report type.
            return returnResult;
        }
        #endregion

        #region Input
        /// <summary>
        /// Translated Input Column Names
        /// </summary>
        /// <param name="inColumnName">Column Name</param>
        /// <returns>Mapped Resource Key</returns>
        public static HaspSrmStringID TranslateInputNames(Aladdin.VendorCenter.FactoryDB.InputName inColumnName)
        {
            // Input names are the report parameters. Unmatched values fall to REPORT_INPUT_Unknown
            // rather than to a real input key, unlike the category mapping.
            switch(inColumnName)
            {
                case VendorCenter.FactoryDB.InputName.StartDate: return HaspSrmStringID.REPORT_INPUT_StartDate;
                case VendorCenter.FactoryDB.InputName.EndDate: return HaspSrmStringID.REPORT_INPUT_EndDate;
                // Identifier suffixes change case between the two enums: VendorId becomes
                // REPORT_INPUT_VendorID, and the same happens for CustomerId and ChannelId below.
                case VendorCenter.FactoryDB.InputName.VendorId: return HaspSrmStringID.REPORT_INPUT_VendorID;

                case VendorCenter.FactoryDB.InputName.KeyIdentifier: return HaspSrmStringID.REPORT_INPUT_KeyIdentifier;
                case VendorCenter.FactoryDB.InputName.CustomerId: return HaspSrmStringID.REPORT_INPUT_CustomerID;
                // LastReoccurrence and TillReoccurrence each map to a key of the same spelling, so
                // both sides keep the Reoccurrence form.
                case VendorCenter.FactoryDB.InputName.LastReoccurrence: return HaspSrmStringID.REPORT_INPUT_LastReoccurrence;
                case VendorCenter.FactoryDB.InputName.TillReoccurrence: return HaspSrmStringID.REPORT_INPUT_TillReoccurrence;
                case VendorCenter.FactoryDB.InputName.ChannelId: return HaspSrmStringID.REPORT_INPUT_ChannelID;

                // Any InputName without a case, including integers cast to the enum, yields
                // REPORT_INPUT_Unknown.
                default: return HaspSrmStringID.REPORT_INPUT_Unknown;
            }
        }
        #endregion

        #region Columns
        /// <summary>
        /// Translated Coumn Names
        /// </summary>
        /// <param name="inColumnName">Column Name</param>
        /// <returns>Mapped Resource Key</returns>
        public static HaspSrmStringID TranslateColumnNames(Aladdin.VendorCenter.FactoryDB.OutputName inColumnName)
        {
            // The largest mapping. It covers every OutputName with a case and falls back to
            // REPORT_COLUMN_Unknown. The parameter is named inColumnName, as in
            // TranslateInputNames, but it is typed as OutputName.
            switch(inColumnName)
            {
                case Aladdin.VendorCenter.FactoryDB.OutputName.ProductName: return HaspSrmStringID.REPORT_COLUMN_ProductName;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ProductKey: return HaspSrmStringID.REPORT_COLUMN_ProductKey;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ActivationDate: return HaspSrmStringID.REPORT_COLUMN_ActivationDate;
                case Aladdin.VendorCenter.FactoryDB.OutputName.OrderId: return HaspSrmStringID.REPORT_COLUMN_OrderID;
                case Aladdin.VendorCenter.FactoryDB.OutputName.CustomerName: return HaspSrmStringID.REPORT_COLUMN_CustomerName;
                // ActivationNumber maps to the plural Activations key. NumberOfActivations further
                // down maps to a different key, REPORT_COLUMN_NumberOfActivations.
                case Aladdin.VendorCenter.FactoryDB.OutputName.ActivationNumber: return HaspSrmStringID.REPORT_COLUMN_Activations;
                case Aladdin.VendorCenter.FactoryDB.OutputName.KeyIdentifier: return HaspSrmStringID.REPORT_COLUMN_KeyIdentifier;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ProductScope: return HaspSrmStringID.REPORT_COLUMN_ProductScope;
                // NumberOfTimesBurnt maps to NumberBurned, so the spelling changes from Burnt to
                // Burned. Searches across both enums need both forms.
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberOfTimesBurnt: return HaspSrmStringID.REPORT_COLUMN_NumberBurned;
                case Aladdin.VendorCenter.FactoryDB.OutputName.Hardware: return HaspSrmStringID.REPORT_COLUMN_Hardware;
                case Aladdin.VendorCenter.FactoryDB.OutputName.CreationDate: return HaspSrmStringID.REPORT_COLUMN_CreationDate;

                case Aladdin.VendorCenter.FactoryDB.OutputName.FeatureName: return HaspSrmStringID.REPORT_COLUMN_FeatureName;
                case Aladdin.VendorCenter.FactoryDB.OutputName.DaysSinceExpiration: return HaspSrmStringID.REPORT_COLUMN_DaysSinceExpiration;
                case Aladdin.VendorCenter.FactoryDB.OutputName.OutputDataFormat: return HaspSrmStringID.REPORT_COLUMN_OutputDataFormat;
                case Aladdin.VendorCenter.FactoryDB.OutputName.DaysUntilExpiration: return HaspSrmStringID.REPORT_COLUMN_DaysUntilExpiration;
                case Aladdin.VendorCenter.FactoryDB.OutputName.FeatureId: return HaspSrmStringID.REPORT_COLUMN_FeatureID;

                // Percentage columns map to keys that add ByDate or change the wording:
                // PercentageOfKeyTypesBurnt becomes PercentOfBurntKeyTypesByDate, and
                // PercentageOfActivityTypes further down becomes PercentOfActivityTypesByDate.
                case Aladdin.VendorCenter.FactoryDB.OutputName.PercentageOfKeyTypesBurnt: return HaspSrmStringID.REPORT_COLUMN_PercentOfBurntKeyTypesByDate;
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberOfKeys: return HaspSrmStringID.REPORT_COLUMN_NumberOfKeys;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ActivityName: return HaspSrmStringID.REPORT_COLUMN_ActivityName;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ActivityDate: return HaspSrmStringID.REPORT_COLUMN_ActivityDate;
                case Aladdin.VendorCenter.FactoryDB.OutputName.CustomerId: return HaspSrmStringID.REPORT_COLUMN_CustomerID;
                case Aladdin.VendorCenter.FactoryDB.OutputName.PercentageOfActivityTypes: return HaspSrmStringID.REPORT_COLUMN_PercentOfActivityTypesByDate;

                case Aladdin.VendorCenter.FactoryDB.OutputName.OrderType: return HaspSrmStringID.REPORT_COLUMN_OrderType;
                case Aladdin.VendorCenter.FactoryDB.OutputName.OrderRef: return HaspSrmStringID.REPORT_COLUMN_OrderRef;
                // The enum member is spelled NumberofOrders with a lowercase o. The resource key
                // uses NumberOfOrders.
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberofOrders: return HaspSrmStringID.REPORT_COLUMN_NumberOfOrders;
                
                case Aladdin.VendorCenter.FactoryDB.OutputName.BaseProductName: return HaspSrmStringID.REPORT_COLUMN_BaseProductName;

                case Aladdin.VendorCenter.FactoryDB.OutputName.Executions: return HaspSrmStringID.REPORT_COLUMN_Executions;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ExpirationDate: return HaspSrmStringID.REPORT_COLUMN_ExpirationDate;
                case Aladdin.VendorCenter.FactoryDB.OutputName.TimePeriod: return HaspSrmStringID.REPORT_COLUMN_TimePeriod;
                case Aladdin.VendorCenter.FactoryDB.OutputName.Perpetual: return HaspSrmStringID.REPORT_COLUMN_Perpetual;
                case Aladdin.VendorCenter.FactoryDB.OutputName.LicenseType: return HaspSrmStringID.REPORT_COLUMN_LicenseType;
                
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberOfLicenses: return HaspSrmStringID.REPORT_COLUMN_NumberOfLicenses;
                case Aladdin.VendorCenter.FactoryDB.OutputName.OrderStatus: return HaspSrmStringID.REPORT_COLUMN_OrderStatus;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ProductType: return HaspSrmStringID.REPORT_COLUMN_ProductType;
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberOfProducts: return HaspSrmStringID.REPORT_COLUMN_NumberOfProducts;

                // HaspID maps to the all-caps REPORT_COLUMN_HASPID key.
                case Aladdin.VendorCenter.FactoryDB.OutputName.HaspID: return HaspSrmStringID.REPORT_COLUMN_HASPID;
                // The keys for UsableKeyTypes and Activities carry a DS suffix that the enum
                // members do not have, so these two cannot be found by appending the member name
                // to REPORT_COLUMN_.
                case Aladdin.VendorCenter.FactoryDB.OutputName.UsableKeyTypes: return HaspSrmStringID.REPORT_COLUMN_UsableKeyTypesDS;
                // AnnualLicenseAllowed drops the Allowed suffix in its key,
                // REPORT_COLUMN_AnnualLicense.
                case Aladdin.VendorCenter.FactoryDB.OutputName.AnnualLicenseAllowed: return HaspSrmStringID.REPORT_COLUMN_AnnualLicense;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ActivationsLeft: return HaspSrmStringID.REPORT_COLUMN_ActivationsLeft;

                case Aladdin.VendorCenter.FactoryDB.OutputName.Activities: return HaspSrmStringID.REPORT_COLUMN_ActivitiesDS;
                case Aladdin.VendorCenter.FactoryDB.OutputName.OrderComment: return HaspSrmStringID.REPORT_COLUMN_OrderComment;
                case Aladdin.VendorCenter.FactoryDB.OutputName.UserName: return HaspSrmStringID.REPORT_COLUMN_UserName;

                case Aladdin.VendorCenter.FactoryDB.OutputName.SeatsLeft: return HaspSrmStringID.REPORT_COLUMN_SeatsLeft;
                case Aladdin.VendorCenter.FactoryDB.OutputName.SeatsConsumed: return HaspSrmStringID.REPORT_COLUMN_SeatsConsumed;
                // PercentageOfSeats maps to PercentOfSeatConsumption, and Seats on the next line
                // maps to NumberOfSeats, so neither key can be derived from the enum name.
                case Aladdin.VendorCenter.FactoryDB.OutputName.PercentageOfSeats: return HaspSrmStringID.REPORT_COLUMN_PercentOfSeatConsumption;
                case Aladdin.VendorCenter.FactoryDB.OutputName.Seats: return HaspSrmStringID.REPORT_COLUMN_NumberOfSeats;
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberOfActivations: return HaspSrmStringID.REPORT_COLUMN_NumberOfActivations;
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberOfActivities: return HaspSrmStringID.REPORT_COLUMN_NumberOfActivities;
                case Aladdin.VendorCenter.FactoryDB.OutputName.Reports: return HaspSrmStringID.REPORT_COLUMN_Reports;

                case Aladdin.VendorCenter.FactoryDB.OutputName.ProvisionalLicense: return HaspSrmStringID.REPORT_COLUMN_ProvisionalLicense;
                // ChannelId, ChannelName, ChannelsNames and NumberOfChannels are separate members,
                // each with its own key. The plural ChannelsNames is kept on both sides.
                case Aladdin.VendorCenter.FactoryDB.OutputName.ChannelId: return HaspSrmStringID.REPORT_COLUMN_ChannelID;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ProductDescription: return HaspSrmStringID.REPORT_COLUMN_ProductDescription;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ChannelsNames: return HaspSrmStringID.REPORT_COLUMN_ChannelsNames;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ProductStatus: return HaspSrmStringID.REPORT_COLUMN_ProductStatus;
                case Aladdin.VendorCenter.FactoryDB.OutputName.ChannelName: return HaspSrmStringID.REPORT_COLUMN_ChannelName;
                case Aladdin.VendorCenter.FactoryDB.OutputName.NumberOfChannels: return HaspSrmStringID.REPORT_COLUMN_NumberOfChannels;

                // Each of these members shares its name with its key apart from the REPORT_COLUMN_
                // prefix. The mapping is still listed one by one because the switch cannot build
                // keys from names.
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_NetTime_50: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_NetTime_50;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_NetTime_10: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_NetTime_10;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_Net_10: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_Net_10;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_SL: return HaspSrmStringID.REPORT_COLUMN_HASP_SL;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_Net_250P: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_Net_250P;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_Max: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_Max;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_Net_50: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_Net_50;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_NetTime_250P: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_NetTime_250P;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_Pro: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_Pro;
                case Aladdin.VendorCenter.FactoryDB.OutputName.HASP_HL_Time: return HaspSrmStringID.REPORT_COLUMN_HASP_HL_Time;

                // Activities_Saved keeps its name in the key, but the two Activities_Production_
                // members below drop the Production segment in theirs.
                case Aladdin.VendorCenter.FactoryDB.OutputName.Activities_Saved: return HaspSrmStringID.REPORT_COLUMN_Activities_Saved;
                case Aladdin.VendorCenter.FactoryDB.OutputName.Activities_Production_Finalized: return HaspSrmStringID.REPORT_COLUMN_Activities_Finalized;
                case Aladdin.VendorCenter.FactoryDB.OutputName.Activities_Production_Produced: return HaspSrmStringID.REPORT_COLUMN_Activities_Produced;
                // Any OutputName without a case returns REPORT_COLUMN_Unknown, including a member
                // added to the enum later or an integer cast to it. Callers then get an Unknown
                // key and no exception.
                default: return HaspSrmStringID.REPORT_COLUMN_Unknown;
            }
        }
        #endregion
    }
}
