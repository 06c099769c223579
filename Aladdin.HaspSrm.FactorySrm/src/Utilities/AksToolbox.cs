/*
 * Static helpers for localized text and message box titles. Each GetString overload asks the
 * FactorySrmResultStringsManager singleton for a string, either plain, with a name, or for a
 * culture, turns "[NL]" markers into CR LF line breaks, and returns "###" when anything throws,
 * including a null result reaching Replace. InitializeVisibleLicense collects a fixed set of LS_
 * strings keyed by their identifier names and hands them to LicenseScript.PopulateVisibleLicense.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities {
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    using Aladdin.HaspSrm.RenmeRel;

    /// <summary>
    /// Provides functionallity of work with toolbox.
    /// </summary>
    internal static class AksToolbox {
        /// <summary>
        /// Returns needed string form string's bundle.
        /// </summary>
        /// <param name="inHaspSrmString">HaspSrmStringID from xml.</param>
        /// <returns>Needed string or "###" if string not found.</returns>
        public static string GetString(HaspSrmStringID inHaspSrmString) {
            // Replace runs inside the try, so a null string from the manager ends in the catch;
            // for example "Line one[NL]Line two" becomes two lines.
            string retStr;
            try {
                retStr = FactorySrmResultStringsManager.Instance().GetString(inHaspSrmString);
                retStr = retStr.Replace("[NL]", "\r\n");    //ML Support
            } catch {
                // Every exception is swallowed, so callers always receive a non-null string.
                retStr = "###";
            }

            return retStr;
        }

        /// <summary>
        /// Returns needed string form string's bundle.
        /// </summary>
        /// <param name="inHaspSrmString">HaspSrmStringID from xml.</param>
        /// <param name="inName">Name of new configuration.</param>
        /// <returns>Needed string or "###" if string not found.</returns>
        public static string GetString(HaspSrmStringID inHaspSrmString, string inName) {
            string retStr;
            try {
                // As the single-argument overload, but inName is forwarded to the manager along
                // with the ID.
                retStr = FactorySrmResultStringsManager.Instance().GetString(inHaspSrmString, inName);
                retStr = retStr.Replace("[NL]", "\r\n");    //ML Support
            } catch {
                retStr = "###";
            }

            return retStr;
        }

        /// <summary>
        /// Returns needed string form string's bundle.
        /// </summary>
        /// <param name="inHaspSrmString">HaspSrmStringID from xml.</param>
        /// <param name="inCultureInfo">Needed CultureInfo.</param>
        /// <returns>Needed string or "###" if string not found.</returns>
        public static string GetString(HaspSrmStringID inHaspSrmString, CultureInfo inCultureInfo) {
            string retStr;
            try {
                // As the single-argument overload, but the text is requested for the given
                // culture.
                retStr = FactorySrmResultStringsManager.Instance().GetString(inHaspSrmString, inCultureInfo);
                retStr = retStr.Replace("[NL]", "\r\n");    //ML Support
            } catch {
                retStr = "###";
            }

            return retStr;
        }

        /// <summary>
        /// Returns the MessageBox title.
        /// </summary>
        /// <returns>The MessageBox title.</returns>
        public static string GetApplicationMessageBoxTitle() {
            // A fixed title that is not looked up in the string bundle.
            return "Sentinel HASP Business Studio";
        }

        /// <summary>
        /// Returns the MessageBox title with postfix.
        /// </summary>
        /// <returns>The MessageBox title with postfix.</returns>
        public static string GetApplicationMessageBoxTitle(string inPostfixTitle) {
            string title = GetApplicationMessageBoxTitle();
            // Joins the fixed title and the postfix with " - "; a postfix "Features" gives the
            // title followed by " - Features".
            return string.Format("{0} - {1}", title, inPostfixTitle);
        }

        public static void InitializeVisibleLicense() {
            // Keys are the identifier names written as strings, each added once, since a repeated
            // key would make Add throw. Strings that fail to load arrive as "###" instead of
            // stopping the setup.
            Dictionary<string, string> visibleLicense = new Dictionary<string, string>();
            visibleLicense.Add("LS_EXECUTIONS_UNLICENSED_CANCEL", AksToolbox.GetString(HaspSrmStringID.LS_EXECUTIONS_UNLICENSED_CANCEL));
            visibleLicense.Add("LS_EXECUTIONS_FREE_PARAM", AksToolbox.GetString(HaspSrmStringID.LS_EXECUTIONS_FREE_PARAM));
            visibleLicense.Add("LS_EXECUTIONS_MODIFICATION_ADD", AksToolbox.GetString(HaspSrmStringID.LS_EXECUTIONS_MODIFICATION_ADD));
            visibleLicense.Add("LS_EXECUTIONS_MODIFICATION_SUBSTRACT", AksToolbox.GetString(HaspSrmStringID.LS_EXECUTIONS_MODIFICATION_SUBSTRACT));
            visibleLicense.Add("LS_EXECUTIONS_EXECUTION", AksToolbox.GetString(HaspSrmStringID.LS_EXECUTIONS_EXECUTION));
            visibleLicense.Add("LS_EXECUTIONS_EXECUTIONS", AksToolbox.GetString(HaspSrmStringID.LS_EXECUTIONS_EXECUTIONS));
            visibleLicense.Add("LS_EXPIRATION_FREE_PARAM", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_FREE_PARAM));
            visibleLicense.Add("LS_EXPIRATION_FREE_PARAM_X", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_FREE_PARAM_X));
            visibleLicense.Add("LS_EXPIRATION_MODIFICATION_ADD", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_MODIFICATION_ADD));
            visibleLicense.Add("LS_EXPIRATION_MODIFICATION_SUBSTRACT", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_MODIFICATION_SUBSTRACT));
            visibleLicense.Add("LS_EXPIRATION_MODIFICATION_TO", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_MODIFICATION_TO));
            visibleLicense.Add("LS_EXPIRATION_MODIFICATION_FROM", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_MODIFICATION_FROM));
            visibleLicense.Add("LS_EXPIRATION_MODIFICATION_DAY", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_MODIFICATION_DAY));
            visibleLicense.Add("LS_EXPIRATION_MODIFICATION_DAYS", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_MODIFICATION_DAYS));
            visibleLicense.Add("LS_EXPIRATION_MODIFICATION_EXPIRATION_DATE", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_MODIFICATION_EXPIRATION_DATE));
            visibleLicense.Add("LS_EXPIRATION_EXPIRATION_DATE", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_EXPIRATION_DATE));
            visibleLicense.Add("LS_EXPIRATION_EXPIRATION_DATE_X", AksToolbox.GetString(HaspSrmStringID.LS_EXPIRATION_EXPIRATION_DATE_X));
            visibleLicense.Add("LS_TIMESPAN_FREE_PARAM", AksToolbox.GetString(HaspSrmStringID.LS_TIMESPAN_FREE_PARAM));
            visibleLicense.Add("LS_TIMESPAN_MODIFICATION", AksToolbox.GetString(HaspSrmStringID.LS_TIMESPAN_MODIFICATION));
            visibleLicense.Add("LS_TIMESPAN_TIME_PERIOD", AksToolbox.GetString(HaspSrmStringID.LS_TIMESPAN_TIME_PERIOD));
            visibleLicense.Add("LS_TIMESPAN_TIME_DAY", AksToolbox.GetString(HaspSrmStringID.LS_TIMESPAN_TIME_DAY));
            visibleLicense.Add("LS_TIMESPAN_TIME_DAYS", AksToolbox.GetString(HaspSrmStringID.LS_TIMESPAN_TIME_DAYS));
            visibleLicense.Add("LS_PERPETUAL", AksToolbox.GetString(HaspSrmStringID.LS_PERPETUAL));
            visibleLicense.Add("LS_FULL_FREE_PARAMS", AksToolbox.GetString(HaspSrmStringID.LS_FULL_FREE_PARAMS));
            visibleLicense.Add("LS_CONC_FREE_PARAM", AksToolbox.GetString(HaspSrmStringID.LS_CONC_FREE_PARAM));
            visibleLicense.Add("LS_CONC_UNLIMITED", AksToolbox.GetString(HaspSrmStringID.LS_CONC_UNLIMITED));
            visibleLicense.Add("LS_CONC_CONCURRENT_INSTANCE", AksToolbox.GetString(HaspSrmStringID.LS_CONC_CONCURRENT_INSTANCE));
            visibleLicense.Add("LS_CONC_CONCURRENT_INSTANCES", AksToolbox.GetString(HaspSrmStringID.LS_CONC_CONCURRENT_INSTANCES));
            visibleLicense.Add("LS_CONC_MODIFICATION_ADD", AksToolbox.GetString(HaspSrmStringID.LS_CONC_MODIFICATION_ADD));
            visibleLicense.Add("LS_CONC_MODIFICATION_SUBSTRACT", AksToolbox.GetString(HaspSrmStringID.LS_CONC_MODIFICATION_SUBSTRACT));
            visibleLicense.Add("LS_COMMA", AksToolbox.GetString(HaspSrmStringID.LS_COMMA));
            visibleLicense.Add("LS_OPTIONS_LOCAL", AksToolbox.GetString(HaspSrmStringID.LS_OPTIONS_LOCAL));
            visibleLicense.Add("LS_OPTIONS_NETWORK", AksToolbox.GetString(HaspSrmStringID.LS_OPTIONS_NETWORK));
            visibleLicense.Add("LS_OPTIONS_DETACHABLE", AksToolbox.GetString(HaspSrmStringID.LS_OPTIONS_DETACHABLE));
            visibleLicense.Add("LS_OPTIONS_REMOTE", AksToolbox.GetString(HaspSrmStringID.LS_OPTIONS_REMOTE));
            visibleLicense.Add("LS_OPTIONS_VIRTUAL_MACHINE", AksToolbox.GetString(HaspSrmStringID.LS_OPTIONS_VIRTUAL_MACHINE));
            visibleLicense.Add("LS_OPTIONS_ACCESS", AksToolbox.GetString(HaspSrmStringID.LS_OPTIONS_ACCESS));
            visibleLicense.Add("LS_OPTIONS_COUNT_BY", AksToolbox.GetString(HaspSrmStringID.LS_OPTIONS_COUNT_BY));
            visibleLicense.Add("LS_COUNT_LOGIN", AksToolbox.GetString(HaspSrmStringID.LS_COUNT_LOGIN));
            visibleLicense.Add("LS_COUNT_PROCESS", AksToolbox.GetString(HaspSrmStringID.LS_COUNT_PROCESS));
            visibleLicense.Add("LS_COUNT_STATION", AksToolbox.GetString(HaspSrmStringID.LS_COUNT_STATION));
            // Called once the dictionary is complete; if the strings manager is not ready, every
            // value handed over is "###".
            LicenseScript.PopulateVisibleLicense(visibleLicense);
        }
    }
}
