using System;
using System.Text;
using System.Net;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using Aladdin.HASP;
using Aladdin.Utilities.AksUtils.Rtf;

namespace Aladdin.VendorCenter.HaspApi
{
    public class HaspContainer
    {
        // Record identification and locating
        private long _id;
        private RegistryKey _baseRegKey = Registry.LocalMachine;

        // Record container content
        private string _vendorCode;
        private string _host;
        private string _version;
        private string _keyModel;
        private string _keyScope;

        // Record configuration
        private HaspType _type;
        private HaspLocation _location;
        private HaspFeatureCollection _features;
        private Hasp _hasp;

        private const string UpdateScopeXml = "<haspformat format=\"updateinfo\"/>"; // Used to fetch a C2V
        private const string KeyScopeXml = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><haspscope><license_manager hostname =\"localhost\"><hasp id=\"{0}\" /></license_manager></haspscope>";
        private const int DefaultFeatureId = 0;

        #region Public interface properties
        /// <summary>
        /// The unique Key ID (SN) of the dongle represented by this HaspContainer instance. 
        /// Feature-level dongles will all share a single SN.
        /// </summary>
        public long Id
        { get { return (_id); } }

        /// <summary>
        /// The type of this dongle -- either HASP HL or HASP SL
        /// </summary>
        public HaspType HaspType
        { get { return (_type); } }

        /// <summary>
        /// The dongle's location(local or network)
        /// </summary>
        public HaspLocation Location
        { get { return (_location); } }

        /// <summary>
        /// The vendor code presently in use.
        /// </summary>
        public string VendorCode
        { get { return (_vendorCode); } }

        /// <summary>
        /// HASP dongle version indicator
        /// </summary>
        public string Version
        { get { return (_version); } }

        /// <summary>
        /// A string indicating the dongle's model.
        /// </summary>
        public string KeyModel
        { get { return (_keyModel); } }

        /// <summary>
        /// A true or false indicator which reflects whether or not a dongle is currently logged in
        /// via this HaspContainer instance.
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                bool retVal = false;
                if (_hasp != null)
                {
                    retVal = _hasp.IsLoggedIn();
                }
                return retVal;
            }
        }

        /// <summary>
        /// The feature id of the currently-logged-in session for this HaspContainer instance,
        /// or -1 if this instance is not logged in.
        /// </summary>
        public int FeatureId
        {
            get
            {
                int retVal = -1;
                if (_hasp != null)
                {
                    retVal = _hasp.Feature.FeatureId;
                }
                return(retVal);
            }
        }
        #endregion

        #region ToString -- Function to return a string representation of this HaspApiContainer
        /// <summary>
        /// Function to return a string representation of this HaspApiContainer
        /// </summary>
        /// <returns>A string representation of this HaspApiContainer</returns>
        public override string ToString()
        {
            StringBuilder toReturn = new StringBuilder();
            toReturn.AppendFormat("Container ID: {0}\n", _id);
            toReturn.AppendFormat("Version     : {0}\n", _version);
            toReturn.AppendFormat("FeatureIds  : {0}\n", _features);
            toReturn.AppendFormat("Type        : {0}\n", _type);
            toReturn.AppendFormat("Location    : {0}\n", _location);
            toReturn.AppendFormat("Host        : {0}\n", _host);
            return (toReturn.ToString());
        }
        #endregion

        #region Login -- Log into a HASP
        /// <summary>
        /// Logs into a HASP using the HASP API and the FeatureID 0.
        /// @note: Any other Features on the HASP cannot be accessed.
        /// </summary>
        /// <returns>A HaspApiError enum</returns>
        public HaspError Login()
        {
            HaspError retVal = HaspError.HASP_GENERAL_ERROR;
            if (IsLoggedIn)
            {
                retVal = HaspError.HASP_STATUS_OK;  // Already Logged In.
            }
            else
            {
                retVal = Login(DefaultFeatureId);   // Log In with FeatureID Zero.
            }
            return(retVal);
        }
        #endregion

        #region GetPortFromRegistry -- Read the license manager port from the registry
        private string GetPortFromRegistry()
        {
            string port = "1947";   // Default port.
            object rawVal = null;
            RegistryKey key = null;
            
            int res = Helpers.RegistryRead(_baseRegKey, 
                @"SYSTEM\CurrentControlSet\Services\hasplms\Parameters", out key);
            if (res == 0 && key != null)
            {
                try
                {
                    rawVal = key.GetValue("Port");
                    port = rawVal.ToString();
                }
                catch
                {
                    port = "1947";
                }
                finally
                {
                    key.Close();
                }
            }
            
            return port;
        }
        #endregion

        #region BlinkOn -- turns on the built in Sentinel HASP LED
        /// <summary>
        /// Asks the local license manager to start blinking the LED of this key.
        /// </summary>
        public void BlinkOn()
        {
            string port = "1947";   // Default value, if things go sour.
            port = GetPortFromRegistry();

            try
            {
                
                string serverQuery = string.Format("http://localhost:{0}/_int_/action.html?blinkon={1}",
                    port, Id);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(serverQuery);
                req.KeepAlive = false;
                using (WebResponse resp = req.GetResponse()) { }   // We dont care what the response is, just send it
            }
            catch { }

        }
        #endregion

        #region BlinkOff -- turns off the built in Sentinel HASP LED
        /// <summary>
        /// Asks the local license manager to stop blinking the LED of this key.
        /// </summary>
        public void BlinkOff()
        {
            string port = "1947";   // Default value, if things go sour.
            port = GetPortFromRegistry();

            try
            {

                string serverQuery = string.Format("http://localhost:{0}/_int_/action.html?blinkoff={1}",
                    port, Id);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(serverQuery);
                req.KeepAlive = false;
                using (WebResponse resp = req.GetResponse()) { }   // We dont care what the response is, just send it
            }
            catch { }

        }
        #endregion

        #region Login -- Log into a HASP - with a specific FeatureId
        /// <summary>
        /// Logs into a HASP using the HASP API indicating a FeatureID
        /// </summary>
        /// <returns>A HaspApiError enum</returns>
        public HaspError Login(int inFeatureId)
        {
            HaspError retVal = HaspError.HASP_GENERAL_ERROR;
            HaspStatus status = HaspStatus.SystemError;
            Logout();
            _hasp = new Hasp(new Aladdin.HASP.HaspFeature(inFeatureId));
            if (_hasp != null)
            {
                if (Id == 0)
                {
                    retVal = HaspError.HASP_MODEL_NOT_SUPPORTED;
                }
                else
                {
                    if (Version.StartsWith("2."))
                    { 
                        retVal = HaspError.HASP_VERSION_NOT_SUPPORTED;
                    }
                    else
                    {
                        try
                        {
                            status = _hasp.Login(_vendorCode, _keyScope);
                        }
                        catch 
                        { 
                        }
                        retVal = ErrorTranslator.TranslateRuntimeStatus(status);
                    }
                }
            }
            else
            {
                retVal = HaspError.HASP_FAILED_TO_CREATE_OBJECT;
            }
            return (retVal);
        }
        #endregion
        
        #region Update -- Update dongle with specified new Vendor 2 Container.
        /// <summary>
        /// Update the dongle with the information passed in the V2C.
        /// </summary>
        /// <param name="inV2C">String representation of the Vendor 2 Container</param>
        /// <param name="ack">Ref parameter; receives the acknowledgement from sl or hl</param>
        /// <returns>A HaspApiError enum</returns>
        public HaspError Update(string inV2C, ref string ack)
        {
            HaspError retVal = HaspError.HASP_GENERAL_ERROR;
            HaspStatus status = HaspStatus.SystemError;
            if (inV2C != null)
            {
                try
                {
                    status = Hasp.Update(inV2C, ref ack);
                }
                catch 
                { 
                }
                finally
                {
                    retVal = ErrorTranslator.TranslateRuntimeStatus(status);
                }
            }
            return (retVal);
        }
        #endregion

        #region Logout -- Log out from a HASP
        /// <summary>
        /// Logs out from a HASP using the HASP API
        /// </summary>
        /// <returns>A HaspApiError enum</returns>
        public HaspError Logout()
        {
            HaspError retVal = HaspError.HASP_GENERAL_ERROR;
            HaspStatus status = HaspStatus.SystemError;
            if (IsLoggedIn)
            {
                try
                {
                    status = _hasp.Logout();
                }
                catch { }
                retVal = ErrorTranslator.TranslateRuntimeStatus(status);
            }
            else
            {
                retVal = HaspError.HASP_STATUS_OK;  // Already Logged Out.
            }
            return (retVal);
        }
        #endregion

        #region GetC2V -- Fetch a C2V
        public HaspError GetC2V(ref string refC2V)
        {
            HaspStatus haspStatus = HaspStatus.SystemError;
            HaspError retVal = HaspError.HASP_GENERAL_ERROR;
            bool wasLoggedIn = IsLoggedIn;

            if (!IsLoggedIn)
            {
                retVal = Login();
            }
            else
            {
                retVal = HaspError.HASP_STATUS_OK;
            }
            if (retVal == HaspError.HASP_STATUS_OK)
            {
                try
                {
                    haspStatus = _hasp.GetSessionInfo(UpdateScopeXml, ref refC2V);
                }
                catch { }
                retVal = ErrorTranslator.TranslateRuntimeStatus(haspStatus);
            }
            if (retVal == HaspError.HASP_STATUS_OK && !wasLoggedIn)
            {
                retVal = Logout();
            }
            else if (!wasLoggedIn)
            {
                Logout();   // Doesn't much matter, if we couldn't login?
            }

            return (retVal);
        }
        #endregion

        #region Constructor -- Initialize HaspApiContainer by data from the runtime query
        /// <summary>
        /// Initialize a HaspApiContainer instance with the given key data
        /// </summary>
        /// <param name="inId">Key ID</param>
        /// <param name="inHost">Host running the license manager</param>
        /// <param name="inVendorCode">Vendor code used to access the key</param>
        /// <param name="inVersion">Key version</param>
        /// <param name="inKeyModel">Key model</param>
        /// <param name="inType">Key type</param>
        /// <param name="inLocation">Key location</param>
        /// <param name="inFeatures">Features of the key</param>
        public HaspContainer(long inId, string inHost, string inVendorCode, string inVersion, string inKeyModel, 
            HaspType inType, HaspLocation inLocation, HaspFeatureCollection inFeatures)
        {
            _id = inId;
            _type = inType;
            _location = inLocation;
            _vendorCode = inVendorCode;
            _version = inVersion;
            _keyModel = inKeyModel;
            _host = inHost;
            _features = inFeatures;
            _keyScope = String.Format(KeyScopeXml, _id);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public HaspContainer()
        {
        }
        #endregion
    }
}
