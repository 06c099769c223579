/*
 * Queries the local license manager service (hasplms) for connected keys, turns its XML answers
 * into HaspContainer objects, and reads key ids out of V2C and C2V documents. GetContainers and
 * GetSpecificContainer first check that the service is running, then call Hasp.GetInfo with a
 * scope and the KeysFormat template. They pass the returned XML to CreateContainerCollection,
 * which builds one HaspContainer per HASP-HL key, each with its feature list. Runtime failures
 * become HaspError values through ErrorTranslator, and a stopped service is reported as
 * HASP_LOCAL_COMM_ERR. All members are static and keep no state between calls.
 */
using System;
using System.ServiceProcess;
using System.Xml;

using Aladdin.HASP;
using Aladdin.Utilities.AksUtils.Rtf;

namespace Aladdin.VendorCenter.HaspApi
{
	#region RuntimeEnvrionment
	public class RuntimeEnvrionment
    {
        #region Fields -- Statics and Constants
        private const string LocalAllKeysScope = @"<?xml version=""1.0"" encoding=""UTF-8"" ?><haspscope>" +
			"   <license_manager hostname =\"localhost\" /></haspscope>";
		/// <summary>
		/// Restricts the query to HASP-HL keys seen by the license manager on localhost;
		/// GetContainers always uses this scope, whatever inType and inLocation are.
		/// </summary>
		private const string LocalHardwareOnlyScope = @"<?xml version=""1.0"" encoding=""UTF-8"" ?><haspscope>" +
			"   <hasp type=\"HASP-HL\">" +
			"        <license_manager hostname =\"localhost\" />" +
			"   </hasp></haspscope>";
		/// <summary>
		/// {0} receives the decimal key id; for example, 123 gives &lt;hasp id="123" /&gt;, which
		/// selects that one key.
		/// </summary>
		private const string SpecificHaspScope = @"<?xml version=""1.0"" encoding=""UTF-8"" ?><haspscope>" +
			"<hasp id=\"{0}\" /></haspscope>";
		/// <summary>
		/// Asks the runtime for a hasp_info root with one hasp element per key, carrying id, type,
		/// version and key_model attributes plus feature children with an id attribute.
		/// CreateContainerCollection reads exactly these names through the Tag and Attribute
		/// constants below.
		/// </summary>
		private const string KeysFormat = @"<?xml version=""1.0"" encoding=""UTF-8"" ?><haspformat root=""hasp_info"">" +
			"   <hasp>" +
			"     <attribute name=\"id\" />" +
			"     <attribute name=\"type\" />" +
			"     <attribute name=\"version\" />" +
			"     <attribute name=\"key_model\" />" +
			"     <feature>" +
			"        <attribute name=\"id\" />" +
			"     </feature>" +
			"  </hasp>" +
			"  </haspformat>";
		private const string TagHasp = "hasp";
		private const string TagFeature = "feature";
		private const string AttributeId = "id";
		private const string AttributeType = "type";
		private const string AttributeVersion = "version";
		private const string AttributeKeyModel = "key_model";
		/// <summary>
		/// Compared with the type attribute by exact, case-sensitive string equality.
		/// </summary>
		private const string HaspHL = "HASP-HL";
		private const string HaspSL = "HASP-SL";
        #endregion

        #region CreateContainerCollection -- Create HaspContainers from XML data
        /// <summary>
        /// Create a new HaspContainers collection from the supplied host/location/type/xml data
        /// </summary>
        /// <param name="inXml">Xml data from a runtime 'query'</param>
        /// <param name="inType">The type of container (HL/SL/All)</param>
        /// <param name="inLocation">The location of the container (Network/Local)</param>
        /// <param name="inHost">The host running the license manager from which the container originates</param>
        /// <param name="inVendorCode">the vendor code used to access the container</param>
        /// <param name="outContainerCollection">out -- collection of HaspApiContainers produced</param>
        /// <returns>HaspError indicating success or failure</returns>
        private static HaspError CreateContainerCollection(string inXml, HaspType inType,
            HaspLocation inLocation, string inHost, string inVendorCode, out HaspContainerCollection outContainerCollection)
        {
            // toReturn starts as OK and each failure overwrites it. Later steps check it, so once
            // any node fails no further container is added. The loop still visits the remaining
            // nodes, and the last error written is the one returned.
            HaspError toReturn = HaspError.HASP_STATUS_OK;
            // Stays null when the XML cannot be parsed, so callers get null together with an error
            // rather than an empty collection.
            outContainerCollection = null;

            // Initialize XML Document
            XmlDocument document;
            document = new XmlDocument();
            if (document != null)
            {
                // Clearing the resolver stops LoadXml from fetching any external DTD or entity
                // that the runtime text refers to.
                document.XmlResolver = null;
                try
                {
                    // Load File into XML document.
                    document.LoadXml(inXml);
                }
                catch
                {
                    toReturn = HaspError.HASP_XML_PARSE_ERROR;
                }

                if (toReturn == HaspError.HASP_STATUS_OK)
                {
                    // Get HASP node(s)
                    XmlNodeList nodeList = document.GetElementsByTagName(TagHasp);
                    if (nodeList == null)
                    {
                        toReturn = HaspError.HASP_FAILED_TO_CREATE_OBJECT;
                    }

                    if (toReturn == HaspError.HASP_STATUS_OK)
                    {
                        outContainerCollection = new HaspContainerCollection();
                    }

                    if (outContainerCollection != null)
                    {
                        // An answer with no hasp element gives HASP_NO_KEYS_FOUND along with an
                        // empty, non-null collection.
                        if (nodeList.Count > 0)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                HaspFeatureCollection features;
                                // A fresh feature list per key, so each container keeps its own
                                // features.
                                features = new HaspFeatureCollection();
                                if (features != null)
                                {
                                    // Get node element
                                    if (node is XmlElement)
                                    {
                                        XmlElement element = node as XmlElement;
                                        // Get (mandatory) attributes' value
                                        string id = element.GetAttribute(AttributeId);
                                        string type = element.GetAttribute(AttributeType);
                                        string version = element.GetAttribute(AttributeVersion);
                                        string keyModel = element.GetAttribute(AttributeKeyModel);
                                        // GetAttribute returns an empty string, not null, for a
                                        // missing attribute, so this test passes for every
                                        // element. Missing values are caught later, by Convert or
                                        // by the type comparison.
                                        if ((id != null) && (type != null) && (version != null) && (keyModel != null))
                                        {
                                            // Get (optional) feature values
                                            XmlNodeList featureNodes = element.GetElementsByTagName(TagFeature);
                                            if (featureNodes != null)
                                            {
                                                foreach (XmlNode featureNode in featureNodes)
                                                {
                                                    if (featureNode is XmlElement)
                                                    {
                                                        XmlElement featureElement;
                                                        featureElement = featureNode as XmlElement;
                                                        // A feature element without an id yields an empty
                                                        // string here, which Convert.ToInt32 rejects,
                                                        // setting HASP_CONVERSION_ERROR.
                                                        string featureId = featureElement.GetAttribute(AttributeId);
                                                        if (featureId != null)
                                                        {
                                                            // Initialize feature id.
                                                            int intFeatureId = -1;
                                                            try
                                                            {
                                                                intFeatureId = Convert.ToInt32(featureId);
                                                            }
                                                            catch
                                                            {
                                                                toReturn = HaspError.HASP_CONVERSION_ERROR;
                                                            }
                                                            // Negative ids such as -1 parse but are skipped
                                                            // without an error; id 0 is kept.
                                                            if (toReturn == HaspError.HASP_STATUS_OK && intFeatureId >= 0)
                                                            {
                                                                HaspFeature feature = null;
                                                                feature = new HaspFeature(intFeatureId);
                                                                if (feature != null)
                                                                {
                                                                    features.Add(feature);
                                                                }
                                                                else
                                                                {
                                                                    toReturn = HaspError.HASP_FAILED_TO_CREATE_OBJECT;
                                                                }								
                                                            }
                                                        }
                                                        else
                                                        {
                                                            toReturn = HaspError.HASP_XML_PARSE_ERROR;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        toReturn = HaspError.HASP_XML_PARSE_ERROR;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                toReturn = HaspError.HASP_XML_PARSE_ERROR;
                                            }
                                        }
                                        else
                                        {
                                            toReturn = HaspError.HASP_XML_PARSE_ERROR;
                                        }

                                        // The key id is converted even after an earlier failure,
                                        // so a bad id still overwrites toReturn; for example,
                                        // "abc" gives HASP_CONVERSION_ERROR, while "123" gives lid
                                        // 123.
                                        long lid = 0;
                                        try
                                        {
                                            lid = Convert.ToInt64(id);
                                        }
                                        catch
                                        {
                                            toReturn = HaspError.HASP_CONVERSION_ERROR;
                                        }
                                        if (toReturn == HaspError.HASP_STATUS_OK)
                                        {
                                            HaspType itype = HaspType.Unknown;
                                            // Only the exact strings HASP-HL and HASP-SL are
                                            // accepted. Any other value, such as a lower-case
                                            // form, sets HASP_XML_PARSE_ERROR and blocks every
                                            // later container.
                                            if (type == RuntimeEnvrionment.HaspHL)
                                            {
                                                itype = HaspType.HaspHL;
                                            }
                                            else if (type == RuntimeEnvrionment.HaspSL)
                                            {
                                                itype = HaspType.HaspSL;
                                            }
                                            else
                                            {
                                                toReturn = HaspError.HASP_XML_PARSE_ERROR;
                                            }
                                            // HASP-SL keys pass validation but are not added, so
                                            // the collection holds only HASP-HL containers,
                                            // whatever inType is.
                                            if ((toReturn == HaspError.HASP_STATUS_OK) && (itype == HaspType.HaspHL))
                                            {
                                                // inHost and inLocation are stored exactly as given;
                                                // neither is read from the XML.
                                                HaspContainer haspApiContainer = new HaspContainer(lid, inHost,
                                                    inVendorCode, version, keyModel, itype, inLocation, features);
                                                if (haspApiContainer != null)
                                                {
                                                    outContainerCollection.Add(haspApiContainer);
                                                }
                                                else
                                                {
                                                    toReturn = HaspError.HASP_FAILED_TO_CREATE_OBJECT;
                                                }
                                            }
                                        }  
                                    }
                                    else
                                    {
                                        toReturn = HaspError.HASP_XML_PARSE_ERROR;
                                    }
                                }
                                else
                                {
                                    toReturn = HaspError.HASP_FAILED_TO_CREATE_OBJECT;
                                }
                            }
                        }
                        else
                        {
                            toReturn = HaspError.HASP_NO_KEYS_FOUND;
                        }
                    }
                    else
                    {
                        toReturn = HaspError.HASP_FAILED_TO_CREATE_OBJECT;
                    }
                }
            }
            else
            {
                toReturn = HaspError.HASP_FAILED_TO_CREATE_OBJECT;
            }

            return (toReturn);
        }
        #endregion

        #region IsLLMRunning -- Determine if hasplms (License Manager) is currently running
        /// <summary>
        /// Determine if hasplms (License Manager) is currently running
        /// </summary>
        /// <returns>A boolean -- true if hasplms is running; false otherwise.</returns>
        public static bool IsLLMRunning()
        {
            bool toReturn = false;
            // The constructor only records the service name; reading Status is what contacts the
            // service manager and can throw.
            ServiceController controller = new ServiceController("hasplms");
            try
            {
                if ((controller != null) && (controller.Status == ServiceControllerStatus.Running))
                {
                    toReturn = true;
                }
            }
            catch (InvalidOperationException)
            {
                toReturn = false;   // Service not installed.
            }
            catch (NotImplementedException)
            {
                toReturn = true;    // No service controller on this platform: Hasp.GetInfo decides.
            }
            return (toReturn);
        }
        #endregion

        #region GetContainers -- Get all HaspApiContainers -- that have specific type/location/VendorCode
        /// <summary>
        /// Get all HaspApiContainers -- usually based on a specifid overall VendorCode
        /// </summary>
        /// <param name="inType">The Type (SL/HL/ALL)</param>
        /// <param name="inLocation">The location (Network/Local)</param>
        /// <param name="inVendorCode">The VendorCode (paramount for this query)</param>
        /// <returns>A HaspError; outCollection receives the HaspApiContainers found</returns>
        public static HaspError GetContainers(HaspType inType, HaspLocation inLocation, 
            string inHost, string inVendorCode, out HaspContainerCollection outCollection)
        {
            HaspError toReturn = HaspError.HASP_STATUS_OK;
            outCollection = null;
            // Only a null vendor code leads to HASP_VENDOR_CODE_UNDEFINED; an empty string also
            // passes this test and is handed to the runtime.
            if ((inVendorCode != null) || (inVendorCode == String.Empty))
            {
                // Local query
                HaspStatus status = HaspStatus.SystemError;
                string scope = RuntimeEnvrionment.LocalHardwareOnlyScope;
                string format = RuntimeEnvrionment.KeysFormat;
                string vendorCode = inVendorCode;
                string xml = String.Empty;
                bool haspRunning = true;         // Assume HL It is GUI driven
                try
                {
                    // GetInfo is skipped while the service is stopped, and status then stays
                    // SystemError, which leads to the last branch below.
                    haspRunning = IsLLMRunning();
                    if (haspRunning)
                    {
                        status = Hasp.GetInfo(scope, format, vendorCode, ref xml);
                    }
                }
                catch { }
                outCollection = null;
                if ((status == HaspStatus.StatusOk) && (haspRunning != false))
                {
                    toReturn = RuntimeEnvrionment.CreateContainerCollection(xml, inType, inLocation, 
                        inHost, inVendorCode, out outCollection);
                }
                else if (status == HaspStatus.ScopeResultsEmpty)
                {
                    // An empty scope result gives HASP_NO_KEYS_FOUND with outCollection null,
                    // unlike an XML answer with no keys, which yields an empty collection.
                    toReturn = HaspError.HASP_NO_KEYS_FOUND;
                }
                else
                {
                    // Determine if the driver is GUI driven and not running
                    haspRunning = IsLLMRunning();
                    // The service state is read again so that a stopped service becomes
                    // HASP_LOCAL_COMM_ERR. For example, status is SystemError because GetInfo was
                    // skipped, and ErrorTranslator alone would have turned that into
                    // HASP_GENERAL_ERROR.
                    if (haspRunning)
                    {
                        toReturn = ErrorTranslator.TranslateRuntimeStatus(status);
                    }
                    else
                    {
                        toReturn = HaspError.HASP_LOCAL_COMM_ERR;
                    }
                }
            }
            else
            {
                toReturn = HaspError.HASP_VENDOR_CODE_UNDEFINED;
            }
            return(toReturn);
        }
        #endregion
        
        #region GetSpecificContainer -- Get a HaspApiContainer that represents a specific Key ID, with specific VendorCode
        /// <summary>
        /// Gets a HaspApiContainer that represents a specific Key ID, with specific VendorCode
        /// </summary>
        public static HaspError GetSpecificContainer(long inKeyId, string inVendorCode, out HaspContainer outContainer)
        {
            HaspError toReturn = HaspError.HASP_STATUS_OK;
            outContainer = null;

            HaspContainerCollection containers = null;

            if ((inVendorCode != null) || (inVendorCode == String.Empty))
            {
                // Local query
                HaspStatus status = HaspStatus.SystemError;
                // For inKeyId 123 the scope is <hasp id="123" />; unlike GetContainers, this scope
                // has no localhost or HASP-HL filter.
                string scope = String.Format(RuntimeEnvrionment.SpecificHaspScope, inKeyId.ToString());
                string format = RuntimeEnvrionment.KeysFormat;
                string vendorCode = inVendorCode;
                string xml = String.Empty;
                bool haspRunning = true;         // Assume HL It is GUI driven
                try
                {
                    haspRunning = IsLLMRunning();
                    if (haspRunning)
                    {
                        status = Hasp.GetInfo(scope, format, vendorCode, ref xml);
                    }
                }
                catch { }
                outContainer = null;
                if ((status == HaspStatus.StatusOk) && (haspRunning != false))
                {
                    // Host is passed as null and type and location as All, so the returned
                    // container has a null host and location All.
                    toReturn = RuntimeEnvrionment.CreateContainerCollection(xml,
                        HaspType.All, HaspLocation.All, null, inVendorCode, out containers);
                }
                else if (status == HaspStatus.ScopeResultsEmpty)
                {
                    toReturn = HaspError.HASP_NO_KEYS_FOUND;
                }
                else
                {
                    // Determine if the driver is GUI driven and not running
                    haspRunning = IsLLMRunning();
                    if (haspRunning)
                    {
                        toReturn = ErrorTranslator.TranslateRuntimeStatus(status);
                    }
                    else
                    {
                        toReturn = HaspError.HASP_LOCAL_COMM_ERR;
                    }
                }            
            }
            else
            {
                toReturn = HaspError.HASP_VENDOR_CODE_UNDEFINED;
            }

            // Runs after either branch; containers is non-null whenever the XML parsed, even if
            // CreateContainerCollection also returned an error.
            if (containers != null)
            {
                // The first container must carry the requested id. An empty collection, for
                // example when the key is HASP-SL and so was not added, turns into
                // HASP_NO_KEYS_FOUND. On a match, toReturn is left as CreateContainerCollection
                // set it.
                if ((containers.Count > 0) && (containers[0] != null) && (containers[0].Id == inKeyId))
                {
                    outContainer = containers[0];
                }
                else
                {
                    toReturn = HaspError.HASP_NO_KEYS_FOUND;
                }
            }
            return (toReturn);
        }
        #endregion

        #region GetKeyIdFromV2C -- get the Key ID from an XML file (V2C data)
        /// <summary>
        /// Get the HaspId value from a V2C file, returned as an unsigned long
        /// </summary>
        /// <param name="inV2C">The input V2C, as returned from the VC SDK</param>
        /// <returns>The HaspId, as encoded in the V2C</returns>
        public static ulong GetKeyIdFromV2C(string inV2C)
        {
            // Get the key id from the vendor 2 container.
            ulong keyId = 0;

            // Parse the XML
            XmlNodeList nodeList = null;
            XmlDocument doc = new XmlDocument();
            // As in CreateContainerCollection, external resources referenced by the text are not
            // resolved.
            doc.XmlResolver = null;
            // Any parse or XPath failure is swallowed, leaving nodeList null and the result 0.
            try
            {
                doc.LoadXml(inV2C);
                if (doc != null)
                {
                    // Absolute path from the hasp_info root; in a V2C the hasp element sits under
                    // a vendor element.
                    nodeList = doc.SelectNodes(@"/hasp_info/haspscope/vendor/hasp");
                }
            }
            catch { }

            if (nodeList != null)
            {
                // The XmlNodeList indexer returns null past the end, so a path with no match gives
                // keyId 0 instead of an exception.
                XmlNode node = nodeList[0];
                if (node != null)
                {
                    XmlAttributeCollection attributes = node.Attributes;
                    // Takes the first attribute by position, not by name, so the value used is
                    // whatever attribute appears first on the hasp element.
                    XmlAttribute xmlAttribute = attributes[0];
                    if (xmlAttribute != null)
                    {
                        // Convert the attribute
                        keyId = Helpers.StringToULong(xmlAttribute.Value);
                    }
                }
            }

            // 0 stands both for "no id found" and for "not valid XML"; callers cannot tell these
            // apart.
            return keyId;
        }
        #endregion

        #region GetKeyIdFromC2V -- get the Key ID from an XML file (C2V data)
        /// <summary>
        /// Get the HaspId value from a C2V file, returned as an unsigned long
        /// </summary>
        /// <param name="inC2V">The input C2V, as returned from the VC SDK</param>
        /// <returns>The HaspId, as encoded in the C2V</returns>
        public static ulong GetKeyIdFromC2V(string inC2V)
        {
            // Get the key id from the customer 2 vendor container.
            ulong keyId = 0;

            // Parse the XML
            XmlNodeList nodeList = null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(inC2V);
                if (doc != null)
                {
                    // In a C2V there is no vendor element between haspscope and hasp, unlike the
                    // V2C path.
                    nodeList = doc.SelectNodes(@"/hasp_info/haspscope/hasp");
                }
            }
            catch { }

            if (nodeList != null)
            {
                XmlNode node = nodeList[0];
                if (node != null)
                {
                    XmlAttributeCollection attributes = node.Attributes;
                    // Same positional rule as the V2C reader: the first attribute is read,
                    // whatever its name.
                    XmlAttribute xmlAttribute = attributes[0];
                    if (xmlAttribute != null)
                    {
                        // Convert the attribute
                        keyId = Helpers.StringToULong(xmlAttribute.Value);
                    }
                }
            }

            // Returns 0 under the same failure conditions as GetKeyIdFromV2C.
            return keyId;
        }
        #endregion
    }
	#endregion
}
