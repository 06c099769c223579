/*
 * Turns stored numeric and enum codes for order priority, feature version, feature, product and
 * order status, activities, memory types, user roles and HASP HL key types into display text, and
 * maps runtime key model names back to key type ids. Every method is a static, stateless switch
 * with no shared state and no required call order. Most fetch their text from AksToolbox.GetString
 * by a HaspSrmStringID, while priority letters, version names, key names and some memory texts are
 * string literals. Unmatched inputs fall back to an empty string, a fixed fallback text or -1,
 * depending on the method.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// Holds only static members and the nested Activities enum, so callers use it without creating
    /// an instance.
    /// </summary>
    public class ServerSideTextStrings
    {
        /// <summary>
        /// Maps priority 0..5 to the letters A..F. For example, 3 gives "D". Any other value,
        /// negative or above 5, returns the empty string.
        /// </summary>
        public static string GetOrderPriorityString(int inOrderPriority)
        {
            // Starting empty rather than null means an unmatched priority yields "" and callers
            // can show it directly.
            string strRes = string.Empty;

            switch (inOrderPriority)
            {
                case 0:
                    strRes = "A";
                    break;
                case 1:
                    strRes = "B";
                    break;
                case 2:
                    strRes = "C";
                    break;
                case 3:
                    strRes = "D";
                    break;
                case 4:
                    strRes = "E";
                    break;
                case 5:
                    strRes = "F";
                    break;
            }

            return strRes;
        }

        /// <summary>
        /// HaspSRM and Classic get their own names. Every other value, including an integer cast to
        /// FeatureVersions that the enum does not define, is shown as "HASP 4".
        /// </summary>
        public static string GetFeatureVersionString(FeatureVersions inVersion)
        {
            string strRes;

            switch (inVersion)
            {
                case FeatureVersions.HaspSRM:
                    strRes = "HaspSRM";
                    break;
                case FeatureVersions.Classic:
                    strRes = "Classic";
                    break;
                default:
                    strRes = "HASP 4";
                    break;
            }

            return strRes;
        }

        /// <summary>
        /// Only Ready, Disabled and InUse have text here, and any other status returns an empty
        /// string.
        /// </summary>
        public static string GetFeatureStatusString(StatusType inStatus)
        {
            string sres;

            switch (inStatus)
            {
                case StatusType.Ready:
                    sres = AksToolbox.GetString(HaspSrmStringID.STATUS_Ready);
                    break;
                case StatusType.Disabled:
                    // Disabled is labelled with the STATUS_Obsolete text, not with a text of its
                    // own.
                    sres = AksToolbox.GetString(HaspSrmStringID.STATUS_Obsolete);
                    break;
                case StatusType.InUse:
                    sres = AksToolbox.GetString(HaspSrmStringID.STATUS_In_Use);
                    break;
                default:
                    sres = string.Empty;
                    break;
            }

            return sres;
        }

        /// <summary>
        /// Gives the same mapping as GetFeatureStatusString, with the cases in a different order,
        /// so a feature and a product with the same status show the same text.
        /// </summary>
        public static string GetProductStatusString(StatusType inStatus)
        {
            string sres;

            switch (inStatus)
            {
                case StatusType.Ready:
                    sres = AksToolbox.GetString(HaspSrmStringID.STATUS_Ready);
                    break;
                case StatusType.InUse:
                    sres = AksToolbox.GetString(HaspSrmStringID.STATUS_In_Use);
                    break;
                case StatusType.Disabled:
                    sres = AksToolbox.GetString(HaspSrmStringID.STATUS_Obsolete);
                    break;
                default:
                    sres = string.Empty;
                    break;
            }

            return sres;
        }

        /// <summary>
        /// Several display ids differ from the enum names: Confirmed shows STATUS_Acknowledged,
        /// Completed shows STATUS_Complete and KeysGenerated shows STATUS_Product_Keys_Generated.
        /// Values outside the eight handled cases give an empty string.
        /// </summary>
        public static string GetOrderStatusString(OrderStatusType inStatus)
        {
            string strRes;

            switch (inStatus)
            {
                case OrderStatusType.Obsolete:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_Obsolete);
                    break;
                case OrderStatusType.OnHold:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_On_Hold);
                    break;
                case OrderStatusType.Produced:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_Produced);
                    break;
                case OrderStatusType.Completed:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_Complete);
                    break;
                case OrderStatusType.Confirmed:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_Acknowledged);
                    break;
                case OrderStatusType.Ready:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_Ready);
                    break;
                case OrderStatusType.KeysGenerated:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_Product_Keys_Generated);
                    break;
                case OrderStatusType.Depleted:
                    strRes = AksToolbox.GetString(HaspSrmStringID.STATUS_Depleted);
                    break;
                default:
                    strRes = string.Empty;
                    break;
            }
            return strRes;
        }

        /// <summary>
        /// The explicit values 0..6 keep the integer of each member fixed, even if members are
        /// reordered.
        /// </summary>
        public enum Activities
        {
            None = 0,
            ChangeMasterPW = 1,
            ExportFatures = 2,
            BundleProvisional = 3,
            ChangeSettings = 4,
            BrandingRUS = 5,
            CustomizeRTE = 6
        }

        /// <summary>
        /// Only ExportFatures through CustomizeRTE (values 2..6) have text. None and ChangeMasterPW
        /// match no case and return the empty string set at the start.
        /// </summary>
        public static string GetActivityString(ServerSideTextStrings.Activities inActivity)
        {
            string strRes = string.Empty;
            switch (inActivity)
            {
                case ServerSideTextStrings.Activities.ExportFatures:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ACTIVITY_Export_Fatures);
                    break;
                case ServerSideTextStrings.Activities.BundleProvisional:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ACTIVITY_Bundle_Provisional); ;
                    break;
                case ServerSideTextStrings.Activities.ChangeSettings:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ACTIVITY_Change_System_Settings); ;
                    break;
                case ServerSideTextStrings.Activities.BrandingRUS:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ACTIVITY_RUS_Branding); ;
                    break;
                case ServerSideTextStrings.Activities.CustomizeRTE:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ACTIVITY_Customize_RTE_Installer); ;
                    break;


            }
            return strRes;
        }

        /// <summary>
        /// Types 1 and 2 use the fetched text as a string.Format pattern, with the file id label as
        /// argument {0}, so the label appears only where that text holds a placeholder. Type 3 and
        /// the fallback are fixed literals. For example, 2 gives the MEMORIES_Type_RO text
        /// formatted with "(HASP_FILEID_RO)", and 0 gives "Unknown Memory".
        /// </summary>
        public static string GetMemoryTypeString(int inMemoryType)
        {
            string strRes;

            switch (inMemoryType)
            {
                case 1:
                    strRes = string.Format(AksToolbox.GetString(HaspSrmStringID.MEMORIES_Type_RW), "(HASP_FILEID_RW)");
                    break;
                case 2:
                    strRes = string.Format(AksToolbox.GetString(HaspSrmStringID.MEMORIES_Type_RO), "(HASP_FILEID_RO)");
                    break;
                case 3:
                    strRes = "HASP HL v.1.x Memory (HASP_FILEID_MAIN)";
                    break;
                default:
                    strRes = "Unknown Memory";
                    break;
            }

            return strRes;
        }

        /// <summary>
        /// Role ids 1..6 and 8 have names. The value 7, zero, negatives and anything else fall to
        /// ROLE_Unknown, so they show a text instead of an empty cell.
        /// </summary>
        public static string GetRoleDescriptionString(int inRoleId)
        {
            string strRes;

            switch (inRoleId)
            {
                case 1:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Administrator);
                    break;
                case 2:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Product_Managment);
                    break;
                case 3:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Order_Managment);
                    break;
                case 4:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Production);
                    break;
                case 5:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Customer_Servise);
                    break;
                case 6:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Development);
                    break;
                case 8:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Report_Generation);
                    break;
                default:
                    strRes = AksToolbox.GetString(HaspSrmStringID.ROLE_Unknown);
                    break;
            }

            return strRes;
        }

        #region HASP HL

        // HASP HL key ids
        private const int KEY_TYPE_PRO = 4;
        /// <summary>
        /// These ids are the shared vocabulary of GetKeyTypeNameString and
        /// GetKeyTypeIdFromRuntimeKeyModel. They are not contiguous (4, 6, 8, 10, 12, 14, 15..18,
        /// 111), so adding a key type takes a constant and a case in both methods.
        /// </summary>
        private const int KEY_TYPE_MAX = 6;
        private const int KEY_TYPE_TIME = 8;
        private const int KEY_TYPE_NET_10 = 10;
        private const int KEY_TYPE_NET_50 = 12;
        private const int KEY_TYPE_NET_250 = 14;
        private const int KEY_TYPE_NETTIME_10 = 15;
        private const int KEY_TYPE_NETTIME_50 = 16;
        private const int KEY_TYPE_NETTIME_250 = 17;
        private const int KEY_TYPE_SL = 18;
        private const int KEY_TYPE_DRIVE = 111;




        /// <summary>
        /// Switches on the constants above. An id with no constant, such as 5 or the -1 that
        /// GetKeyTypeIdFromRuntimeKeyModel returns for an unknown model, yields the empty string.
        /// </summary>
        public static string GetKeyTypeNameString(int inKeyType)
        {
            // This empty initial value is the result for every unlisted id.
            string strKeyName = string.Empty;

            switch (inKeyType)
            {
                case KEY_TYPE_PRO:
                    strKeyName = "HASP HL Pro";
                    break;
                case KEY_TYPE_MAX:
                    strKeyName = "HASP HL Max";
                    break;
                case KEY_TYPE_TIME:
                    strKeyName = "HASP HL Time";
                    break;
                case KEY_TYPE_NET_10:
                    strKeyName = "HASP HL Net 10";
                    break;
                case KEY_TYPE_NET_50:
                    strKeyName = "HASP HL Net 50";
                    break;
                case KEY_TYPE_NET_250:
                    strKeyName = "HASP HL Net 250+";
                    break;
                case KEY_TYPE_NETTIME_10:
                    strKeyName = "HASP HL NetTime 10";
                    break;
                case KEY_TYPE_NETTIME_50:
                    strKeyName = "HASP HL NetTime 50";
                    break;
                case KEY_TYPE_NETTIME_250:
                    strKeyName = "HASP HL NetTime 250+";
                    break;
                case KEY_TYPE_SL:
                    strKeyName = "HASP SL";
                    break;
                case KEY_TYPE_DRIVE:
                    strKeyName = "HASP HL Drive";
                    break;
            }

            return strKeyName;
        }

        /// <summary>
        /// Gets the key type id from runtime key model.
        /// </summary>
        /// <param name="inKeyModel">The key model.</param>
        /// <returns></returns>
        public static int GetKeyTypeIdFromRuntimeKeyModel(string inKeyModel)
        {
            // -1 is the result for any model name not listed, including null, because a C# string
            // switch on a null value matches no case.
            int iRetVal = -1;

            // Matching is exact and case-sensitive, so "pro" or " Pro" gives -1. For example,
            // "Net250+" maps to 14, which GetKeyTypeNameString renders as "HASP HL Net 250+", and
            // "SL" maps to 18, rendered as "HASP SL".
            switch (inKeyModel)
            {
                case "Pro":
                    iRetVal = KEY_TYPE_PRO;
                    break; 
                case "Drive":
                    iRetVal = KEY_TYPE_DRIVE;
                    break;
                case "Max":
                    iRetVal = KEY_TYPE_MAX;
                    break;
                case "Time":
                    iRetVal = KEY_TYPE_TIME;
                    break;
                case "Net10":
                    iRetVal = KEY_TYPE_NET_10;
                    break;
                case "Net50":
                    iRetVal = KEY_TYPE_NET_50;
                    break;
                case "Net250+":
                    iRetVal = KEY_TYPE_NET_250;
                    break;
                case "NetTime10":
                    iRetVal = KEY_TYPE_NETTIME_10;
                    break;
                case "NetTime50":
                    iRetVal = KEY_TYPE_NETTIME_50;
                    break;
                case "NetTime250+":
                    iRetVal = KEY_TYPE_NETTIME_250;
                    break;
                case "SL":
                    iRetVal = KEY_TYPE_SL;
                    break;
            }

            return iRetVal;
        }

        #endregion
    }
}
