/*
 * Opens the compiled HTML help file at the page for a screen of the application, chosen by a topic
 * ID. ShowHelpSRM builds the .chm path from the current UI culture under the folder given by
 * Helpers.GetCulturesAssemblyPath. It falls back to the en-US file when the culture's file is
 * missing, and asks GetTopicByID for the page path inside that file. The help window is then
 * opened through Windows Forms Help, with one shared form as owner, and any exception from that
 * call is swallowed.
 */
namespace Aladdin.HaspSrm.HelpLib
{
    using System;
    using System.Windows.Forms;
    using System.Globalization;

    using Aladdin.Utilities.AksUtils.Rtf;


    /// <summary>
    /// Holds only static members and keeps no per-call state, so calls from different screens share
    /// nothing but the owner form.
    /// </summary>
    public class SrmHelpLib
	{
		/// <summary>
		/// Created once when the class is first used, and passed as the owner control to every
		/// Help.ShowHelp call for the life of the process; it is never shown here.
		/// </summary>
		private static readonly Form _form = new Form();

		/// <summary>
		/// Every member except None and UNKNOWN_TOPIC has a case in GetTopicByID. The lookup
		/// switches on members, not on numeric values, so renumbering changes nothing, while a new
		/// member needs its own case there or it opens no specific page.
		/// </summary>
		public enum HelpTopicIds
		{
			None					= -1,	// no help page: callers skip ShowHelpSRM for it
			UNKNOWN_TOPIC			= 0x0,
			INTRO					= 0x1,
			MANAGE_FEATURES			= 0x2,
			NEW_FEATURE				= 0x3,			
			FEATURE_PROPERTIES		= 0x4,
			EXPORT_FEATURES			= 0x5,			
			MANAGE_PRODUCTS			= 0x6,			
			PRODUCT_PROPERTIES		= 0x7,
			EDIT_LICENSE			= 0x8,			
			PRODUCT_CANCELLATION	= 0x9,
			DUPLICATE_PRODUCT		= 0xA,
			MODIFICATION_PRODUCT	= 0xB,
			MANAGE_ORDERS			= 0xC,			
			ADD_PRODUCTS			= 0xD,			
			PROVISIONAL_PRODUCT		= 0xE,
			LOCATE_HASP_KEYS		= 0xF,						
			LOCATE_CUSTOMER			= 0x10,
			CHECK_IN_C2V			= 0x11,
			CUSTOMER_PROPERTIES		= 0x12,
			NEW_CUSTOMER			= 0x13,
			PRODUCTION_ORDER_PROPERTIES = 0x14,			
			PRODUCE_ORDERS			= 0x15,
			PRODUCE_HL_KEYS			= 0x16,
			PRODUCE_PRODUCT_KEYS	= 0x17,
			PRODUCE_HASP_UPDATE		= 0x18,
			RND_ACTIVITIES			= 0x19,
			BUNDLE_PROVISIONAL		= 0x1A,
			PRODUCE_PROVISIONAL		= 0x1B,
			RTE_INSTALLER			= 0x1C,
			BRANDING_THE_REMOTE_UPDATE_SYSTEM	= 0x1D,
			USERS					= 0x1E,
			USER_PROPERTIES			= 0x1F,
			USER_PASSWORD			= 0x20,
			USER_PREFERENCES		= 0x21,
			SYSTEM_SETTINGS			= 0x22,
			BATCH_CODES				= 0x23,
			EDIT_BATCH_CODE			= 0x24,
			MAIL_NOTIFICATION_PROPERTIES = 0x25,
			CUSTOMERS				= 0x26,
			ACTIVATE_PRODUCT		= 0x27,	
			CLEAR_KEY				= 0x28,
			MEMORY_DATA				= 0x29,	
			RECYCLE_KEYS			= 0x2A,	
			KEY_DETAILS				= 0x2B,	
			PENDING_ORDERS			= 0x2C,
			REPORTS					= 0x2D,
			REPORT_PAGE				= 0x2E,
			SCHEDULES				= 0x2F,	
			SCHEDULE_PAGE			= 0x30,	
			SELECT_USER				= 0x31,	
			MASTER_LICENSE			= 0x32,
			DC_LIST					= 0x33,
			DC_NEW					= 0x34,
			DC_EDIT					= 0x35,
			DC_DUPLICATE			= 0x36,
			DC_ASSOCIATED_IN_PRODUCT= 0x37
		}

		public static void ShowHelpSRM(HelpTopicIds inTopicID, Control inParent)
		{
			// {0} appears twice, so one culture name fills both the folder and the file name; for
			// UI culture de-DE this becomes de-DE/business_studio_de-DE.chm.
			string compiledHelpName = "{0}/business_studio_{0}.chm";

			string cultAssemblyPath = Helpers.GetCulturesAssemblyPath();
			string culture = "en-US";

			// The full culture name picks the folder, not the language alone, so fr-CA and fr-FR
			// look for different files; a culture without its own file lands on the en-US fallback
			// below.
			CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
			if (ci != null)
			{
				culture = ci.Name;
			}

			compiledHelpName = String.Format(compiledHelpName, culture);
			string	helpFilePath = String.Format("{0}/{1}", cultAssemblyPath, compiledHelpName);

			// Null for IDs with no page mapping; the null is passed on to Help.ShowHelp unchanged.
			string strTopic = GetTopicByID(inTopicID);
	
			// Only the culture-specific file is checked; the en-US path chosen below is used as
			// is, with no second existence check.
			if(!System.IO.File.Exists(helpFilePath))
			{	
				helpFilePath = String.Format("{0}/{1}/business_studio_{1}.chm", cultAssemblyPath, "en-US");
			}

			try
			{
				// The topic is a page path inside the .chm, such as Features/New_Feature.htm,
				// passed as the keyword argument of Help.ShowHelp.
				Help.ShowHelp(_form, helpFilePath, strTopic);
			}
			catch
			{ // don't crash
			}
		}

		/// <summary>
		/// Maps a topic ID to the relative path of its page inside the help file through one
		/// switch. Returns null for None, UNKNOWN_TOPIC and any integer cast to HelpTopicIds that
		/// matches no case, because strTopic starts as null and there is no default branch.
		/// </summary>
		private static string GetTopicByID(HelpTopicIds inTopicID)
		{
			string strTopic = null;

			switch(inTopicID)
			{
				case HelpTopicIds.INTRO:						strTopic="Intro/Welcome.htm";
					break;
				case HelpTopicIds.MANAGE_FEATURES:				strTopic="Features/Manage_Features.htm";
					break;
				case HelpTopicIds.NEW_FEATURE:					strTopic="Features/New_Feature.htm";
					break;
				case HelpTopicIds.FEATURE_PROPERTIES:			strTopic="Features/Feature_Properties.htm";
					break;
				// Folders in these strings follow the help file's layout rather than the member
				// names; EXPORT_FEATURES, for example, lives under R&D/ and not Features/. Each
				// path has to match an entry in the .chm exactly.
				case HelpTopicIds.EXPORT_FEATURES:				strTopic="R&D/Export_Features.htm";
					break;
				case HelpTopicIds.MANAGE_PRODUCTS:				strTopic="Products/Manage_Products.htm";
					break;
				case HelpTopicIds.PRODUCT_PROPERTIES:			strTopic="Products/Product_Properties.htm";
					break;
				case HelpTopicIds.PROVISIONAL_PRODUCT:			strTopic="Products/Defining_a_Provisional_Product.htm";
					break;
				case HelpTopicIds.EDIT_LICENSE:					strTopic="Products/Edit_License.htm";
					break;
				case HelpTopicIds.PRODUCT_CANCELLATION:			strTopic="Products/Product_Cancellation.htm";
					break;
				case HelpTopicIds.MANAGE_ORDERS:				strTopic="Order_Proc/Manage_Orders.htm";
					break;
				case HelpTopicIds.ADD_PRODUCTS:					strTopic="Order_Proc/Add_Products.htm";
					break;
				case HelpTopicIds.LOCATE_HASP_KEYS:				strTopic="Order_Proc/Locate_HASP_Keys.htm";
					break;
				case HelpTopicIds.LOCATE_CUSTOMER:				strTopic="Order_Proc/Locate_Customer.htm";
					break;
				case HelpTopicIds.CHECK_IN_C2V:					strTopic="Order_Proc/Check_in_C2V.htm";
					break;
				case HelpTopicIds.CUSTOMER_PROPERTIES:			strTopic="Customers/Customer_Properties.htm";
					break;
				case HelpTopicIds.NEW_CUSTOMER:					strTopic="Customers/New_Customer.htm";
					break;
				case HelpTopicIds.PRODUCTION_ORDER_PROPERTIES:	strTopic="Order_Proc/Production_Order_Properties.htm";
					break;
				case HelpTopicIds.PRODUCE_ORDERS:				strTopic="Production/Produce_Orders.htm";
					break;
				case HelpTopicIds.PRODUCE_HL_KEYS:				strTopic="Production/Produce_HL_Keys.htm";
					break;
				case HelpTopicIds.PRODUCE_PRODUCT_KEYS:			strTopic="Production/Produce_Product_Keys.htm";
					break;
				case HelpTopicIds.PRODUCE_HASP_UPDATE:			strTopic="Production/Produce_HASP_Update.htm";
					break;
				case HelpTopicIds.RND_ACTIVITIES:				strTopic="R&D/RND_Activities.htm";
					break;
				case HelpTopicIds.USERS:						strTopic="Users/Users.htm";
					break;
				case HelpTopicIds.USER_PROPERTIES:				strTopic="Users/User_Properties.htm";
					break;
				case HelpTopicIds.USER_PASSWORD:				strTopic="Users/User_Password.htm";
					break;
				// The page name differs from the member name here, as it does for RECYCLE_KEYS and
				// CLEAR_KEY; only the string decides which page opens.
				case HelpTopicIds.BATCH_CODES:					strTopic="Setup/Maintaining_Master_Keys.htm";
					break;
				case HelpTopicIds.EDIT_BATCH_CODE:				strTopic="Setup/Edit_Batch_Code.htm";
					break;
				case HelpTopicIds.MAIL_NOTIFICATION_PROPERTIES:	strTopic="Setup/Edit_Mail_Notification.htm";
					break;
				case HelpTopicIds.DUPLICATE_PRODUCT:			strTopic="Products/Duplicate_Product.htm";
					break;
				case HelpTopicIds.MODIFICATION_PRODUCT:			strTopic="Products/Modification_Product.htm";
					break;
				case HelpTopicIds.RTE_INSTALLER:				strTopic="R&D/RTE_Installer.htm";
					break;
				case HelpTopicIds.BRANDING_THE_REMOTE_UPDATE_SYSTEM:	strTopic="R&D/Branding_the_Remote_Update_System.htm";
					break;
				case HelpTopicIds.CUSTOMERS:					strTopic="Customers/Customers.htm";
					break;
				case HelpTopicIds.ACTIVATE_PRODUCT:				strTopic="Customers/Activate_Product.htm";
					break;
				case HelpTopicIds.CLEAR_KEY:					strTopic="Customers/Enabling_Disabled_Licenses_after_Clone_Detection.htm";
					break;
				case HelpTopicIds.SYSTEM_SETTINGS:				strTopic="Misc/System_Settings.htm";
					break;
				case HelpTopicIds.USER_PREFERENCES:				strTopic="Misc/Setting_User_Preferences.htm";
					break;
				case HelpTopicIds.BUNDLE_PROVISIONAL:			strTopic="R&D/Bundle_Provisional.htm";
					break;
				case HelpTopicIds.PRODUCE_PROVISIONAL:			strTopic="R&D/Produce_Provisional.htm";
					break;
				case HelpTopicIds.MEMORY_DATA:					strTopic="Products/Product_Memory.htm";
					break;
				case HelpTopicIds.RECYCLE_KEYS:					strTopic="Order_Proc/Format_Key.htm";
					break;
				case HelpTopicIds.KEY_DETAILS:					strTopic="Order_Proc/Viewing_Key_Details.htm";
					break;
				case HelpTopicIds.PENDING_ORDERS:				strTopic="Production/Pending_Orders.htm";
					break;
				case HelpTopicIds.REPORTS:						strTopic="Reports/Generating_Reports.htm";
					break;
				case HelpTopicIds.REPORT_PAGE:					strTopic="Reports/Using_the_Report_Manager.htm";
					break;
				case HelpTopicIds.SCHEDULES:					strTopic="Reports/Managing_Scheduled_Reports.htm";
					break;
				case HelpTopicIds.SCHEDULE_PAGE:				strTopic="Reports/Scheduling_a_Report.htm";
					break;
				case HelpTopicIds.SELECT_USER:					strTopic="Misc/Select_Users.htm";
					break;		
				case HelpTopicIds.MASTER_LICENSE:				strTopic="Setup/License_Details.htm";
					break;
				case HelpTopicIds.DC_LIST:						strTopic="Setup/maintaining_dist_channels.htm";
					break;
				case HelpTopicIds.DC_NEW:						strTopic="Setup/Defining_a_Dist_Channel.htm";
					break;
				case HelpTopicIds.DC_EDIT:						strTopic="Setup/Dist_Channel_Properties.htm";
					break;
				case HelpTopicIds.DC_DUPLICATE:					strTopic="Setup/Duplicating_a_Dist_Channel.htm";
					break;
				case HelpTopicIds.DC_ASSOCIATED_IN_PRODUCT:		strTopic="Products/Associated_Dist_Channels.htm";
					break;
			}

			return strTopic;
		}
	}
}
