/*
 * Builds the About dialog's text by pairing localized labels with values from the shared
 * application context, then shows the dialog modally.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class PrilerenAboutManager : AksFormManager
    {
        /// <summary>
        /// A new PrilerenAboutForm is created once per manager and passed to the base class along
        /// with the application context.
        /// </summary>
        public PrilerenAboutManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksAboutForm())
        {

        }
        
        public void ShowAbout()
        {
            // The as-cast gives null when the managed form is not a PrilerenAboutForm, and then
            // nothing is filled or shown.
            AksAboutForm form = _managedForm as AksAboutForm;
            
            if (form != null)
            {
                string version		= AksFormManager.GetResourcesString(HaspSrmStringID.ABOUT_Version);
                string user		= AksFormManager.GetResourcesString(HaspSrmStringID.ABOUT_User);
                string server		= AksFormManager.GetResourcesString(HaspSrmStringID.ABOUT_Server);
                string port 		= AksFormManager.GetResourcesString(HaspSrmStringID.ABOUT_Port);
                string serverVersion	= AksFormManager.GetResourcesString(HaspSrmStringID.ABOUT_Server_Version);

                // GetCallingAssembly reports the version of the assembly whose code called
                // ShowAbout.
                form.Version			= string.Format("{0} {1}", version, Assembly.GetCallingAssembly().GetName().Version.ToString());
                form.User			= string.Format("{0} {1}", user, this._appContext.ContextInfo.LoggedUsername);
                // Server and port share one line as label, server, label, port, each separated by
                // a single space.
                form.Server			= string.Format("{0} {1} {2} {3}", server, _appContext.ContextInfo.LoggedServer, port, _appContext.ContextInfo.LoggedPort);
                form.ServerVersion		= string.Format("{0} {1}", serverVersion, this._appContext.ContextInfo.HaspSrmDB.ServerVersionDB);

                string leagalTextFormat = AksToolbox.GetString(HaspSrmStringID.STGF_LeagalNote);
                // The legal-note resource is a format string whose {0} receives the year, itself a
                // resource string looked up by ID rather than read from the clock.
                form.Leagal = string.Format(leagalTextFormat, AksToolbox.GetString (HaspSrmStringID.CURRENT_YEAR)); 
                            
                // ShowDialog blocks the caller until the dialog is closed.
                form.ShowDialog();
            }
        }
    }
}
