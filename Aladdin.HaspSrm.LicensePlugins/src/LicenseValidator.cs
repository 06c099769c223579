/*
 * Checks license scripts and memory segment definitions by loading them into a COM license factory
 * and asking it which key types the combined licenses fit. Each public entry point first calls
 * InitComObjects, which replaces the three static COM fields, then clears the shared license
 * collection, fills it with licenses built from the inputs, and calls Names on the factory. An
 * empty or null Names result is reported as no matching key, and a non-empty result can be turned
 * into a list of model names. Because the collection and factory live in static fields, every call
 * rebuilds and reuses the same state, and the collection is cleared before each call adds
 * anything. Calls into the COM objects are wrapped so that exceptions become error codes or false.
 */
using System;
using System.Xml;

using HaspFeature = System.UInt32;
using AKSFactory;

using Aladdin.HaspSrm.RenmeRel;

namespace Aladdin.HaspSrm.LicensePlugins
{
    /// <summary>
    /// Status codes returned by every public method; only VALIDATOR_STATUS_OK (0) means success,
    /// and callers compare against it before taking the next step.
    /// </summary>
    public enum ValidatorError
    {
        VALIDATOR_STATUS_OK = 0,
        VALIDATOR_STATUS_UNSPECIFIED,
        VALIDATOR_COM_ERROR,
        VALIDATOR_FAILED_TO_ADD_LICENSE_TO_CONTAINER,
        VALIDATOR_LICENSE_INVALID,
        VALIDATOR_LICENSE_XML_INVALID,
        VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION
    };
    
	public class LicenseValidator
	{
	    public LicenseValidator()
	    {
	    }

        /// <summary>
        /// Runs InitComObjects once when the type is first used and discards both its result and
        /// any exception, so a failure here surfaces later as VALIDATOR_COM_ERROR from the public
        /// methods.
        /// </summary>
        static LicenseValidator()
	    {
            // we don't know under what user the AKS Server Engine would be running
            // so we try to register the AKS COM-Objects here, since we had better
            // access rights then
            // after this it should be possible for other applications to use these
            // objects and access the AKS Server Engine
            try
            {
                InitComObjects();
            }
            catch { }
	    }

        /// <summary>
        /// Builds a new factory application and gets its license collection and license factory,
        /// replacing whatever the static fields held before. The `as` casts can leave a field null
        /// without throwing, so callers check all three fields as well as the return code. If any
        /// step throws, the fields set before it keep their new values and VALIDATOR_COM_ERROR is
        /// returned.
        /// </summary>
        internal static ValidatorError InitComObjects()
        {
            ValidatorError rc = ValidatorError.VALIDATOR_COM_ERROR;

            try
            {
                _factoryApi = new FactoryApplicationClass();
                _licenseCollection = _factoryApi.LicenseCollection() as LicenseCollection;
                _licenseFactory = _factoryApi.LicenseFactory() as LicenseFactory;

                rc = ValidatorError.VALIDATOR_STATUS_OK;
            }
            catch { }

            return rc;
        }
        
        /// <summary>
        /// Loads every script in the collection as a license and returns the key model names the
        /// factory reports for them. outNames stays null on any error, and it can also be null with
        /// an OK code if the Names XML holds no Model elements.
        /// </summary>
        public static ValidatorError KeyTypesForLicenseScriptCollection(
                Aladdin.HaspSrm.RenmeRel.LicenseScriptCollection inScriptCollection, out String[] outNames)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            outNames = null;

            rc = InitComObjects();

            if (rc == ValidatorError.VALIDATOR_STATUS_OK && 
                _factoryApi != null && _licenseCollection != null && _licenseFactory != null)
            {
                // The collection is shared and static, so clearing it keeps licenses from an
                // earlier call out of this check.
                _licenseCollection.Clear();

                rc = AddLicensesToLicenseCollection(inScriptCollection, ref _licenseCollection);

                if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                {
                    string strXml = _licenseFactory.Names(_licenseCollection, String.Empty);
                    // A null or empty Names result means the factory found no key type for this
                    // set of licenses.
                    if ((strXml != null) && (strXml != String.Empty))
                        outNames = NamesXmlToStringArray(strXml);
                    else
                        rc = ValidatorError.VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION;
                }
            }
            else
                rc = ValidatorError.VALIDATOR_COM_ERROR;

            return rc;
        }

        /// <summary>
        /// Same as the script-only overload, but also adds one memory license for the read-only
        /// segments and one for the read-write segments. Each is added only when its collection is
        /// non-null and non-empty, which CreateLicense for segments relies on because it reads
        /// element 0.
        /// </summary>
        public static ValidatorError KeyTypesForLicenseScriptCollection(
                Aladdin.HaspSrm.RenmeRel.LicenseScriptCollection inScriptCollection,
                Aladdin.HaspSrm.RenmeRel.MemorySegmentCollection inReadOnlySegmentCollection,
                Aladdin.HaspSrm.RenmeRel.MemorySegmentCollection inReadWriteSegmentCollection, 
                out String[] outNames)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            outNames = null;

            rc = InitComObjects();

            if (rc == ValidatorError.VALIDATOR_STATUS_OK &&
                _factoryApi != null && _licenseCollection != null && _licenseFactory != null)
            {
                _licenseCollection.Clear();

                rc = AddLicensesToLicenseCollection(inScriptCollection, ref _licenseCollection);

                if (rc == ValidatorError.VALIDATOR_STATUS_OK && 
                    inReadOnlySegmentCollection != null && inReadOnlySegmentCollection.Count > 0)
                {
                    AddMemoryLicenseToLicenseCollection(inReadOnlySegmentCollection, ref _licenseCollection);
                }

                if (rc == ValidatorError.VALIDATOR_STATUS_OK && 
                    inReadWriteSegmentCollection != null && inReadWriteSegmentCollection.Count > 0)
                {
                    AddMemoryLicenseToLicenseCollection(inReadWriteSegmentCollection, ref _licenseCollection);
                }

                if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                {
                    string strXml = _licenseFactory.Names(_licenseCollection, String.Empty);
                    if ((strXml != null) && (strXml != String.Empty))
                        outNames = NamesXmlToStringArray(strXml);
                    else
                        rc = ValidatorError.VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION;
                }
            }
            else
                rc = ValidatorError.VALIDATOR_COM_ERROR;

            return rc;
        }
        
        /// <summary>
        /// Checks that a new script can sit together with an already valid set: the valid scripts
        /// are loaded first, then the new script's license is added, and Names must return
        /// something. An invalid new license is not rejected by IsLicenseValid here, because this
        /// path calls CreateLicense and AddLicenseToCollection directly.
        /// </summary>
        public static ValidatorError ValidateLicenseScripts(LicenseScript inNewScript, 
                                                            LicenseScriptCollection inValidScriptCollection)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            rc = InitComObjects();

            if (rc == ValidatorError.VALIDATOR_STATUS_OK && 
                _factoryApi != null && _licenseCollection != null && _licenseFactory != null)
            {
                _licenseCollection.Clear();

                rc = AddLicensesToLicenseCollection(inValidScriptCollection, ref _licenseCollection);

                if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                {
                    AKSFactory.License license;

                    rc = CreateLicense(inNewScript, out license);

                    if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                    {
                        rc = AddLicenseToCollection(ref license, ref _licenseCollection);

                        if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                        {
                            // this is needed in case Names() crashes
                            string aCrashDetection;
                            // Only the presence of a result matters here; the names themselves are
                            // discarded.
                            aCrashDetection = _licenseFactory.Names(_licenseCollection, String.Empty);

                            if ((aCrashDetection == null) || (aCrashDetection == String.Empty))
                                rc = ValidatorError.VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION;
                        }
                    }
                }
            }
            else
                rc = ValidatorError.VALIDATOR_COM_ERROR;

            return rc;
        }
        
        /// <summary>
        /// Loads every collection in inValidLicenseScriptCollections in order, stopping at the
        /// first that returns a non-OK code. Only if all of them succeed is the new collection
        /// added and Names called.
        /// </summary>
        public static ValidatorError ValidateLicenseScriptCollections(LicenseScriptCollection inNewCollection, 
                                                                      LicenseScriptCollectionCollection inValidLicenseScriptCollections)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            rc = InitComObjects();

            if (rc == ValidatorError.VALIDATOR_STATUS_OK && 
                _factoryApi != null && _licenseCollection != null && _licenseFactory != null)
            {
                _licenseCollection.Clear();

                foreach (LicenseScriptCollection licenses in inValidLicenseScriptCollections)
                {
                    rc = AddLicensesToLicenseCollection(licenses, ref _licenseCollection);

                    if (rc != ValidatorError.VALIDATOR_STATUS_OK) break;
                }

                if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                {
                    rc = AddLicensesToLicenseCollection(inNewCollection, ref _licenseCollection);

                    if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                    {
                        // this is needed in case Names() crashes
                        string aCrashDetection;
                        aCrashDetection = _licenseFactory.Names(_licenseCollection, String.Empty);

                        if ((aCrashDetection == null) || (aCrashDetection == String.Empty))
                            rc = ValidatorError.VALIDATOR_NO_KEY_MATCHES_LICENSE_COLLECTION;
                    }
                }
            }
            else
                rc = ValidatorError.VALIDATOR_COM_ERROR;

            return rc;
        }

    // for internal use

        // fill free parameters in the license script with
        // static values, if a dynamic value exists
        // e.g. Date={Current0+30} --> Date=2038-01-01
        private static void FillFreeParameters(ref Aladdin.HaspSrm.RenmeRel.LicenseScript refScript)
        {
            string aTmpHash = refScript.ScriptHash;
            
            KeyValuePairCollection freeParameters = refScript.GetFreeParameters();
            if (freeParameters != null)
            {
                foreach (KeyValuePair aParam in freeParameters)
                {
                    switch (aParam.Key)
                    {
                        case "Date":
                            aParam.Value = "2038-01-01";
                            break;
                        case "Days":
                            aParam.Value = "30";
                            break;
                        case "MaxActivations":
                            aParam.Value = "100";
                            break;
                        case "Seats":
                            aParam.Value = "Unlimited";
                            break;
                        default:
                            break;
                    } // switch
                } // foreach

                refScript.SetParameters(freeParameters);
            }
            
        } // FillFreeParameters()

        /// <summary>
        /// Builds a factory license from one script. FillFreeParameters acts on aScript, a new
        /// instance made from the input's hash and feature identifier, rather than on inScript. The
        /// result is VALIDATOR_LICENSE_XML_INVALID when the factory rejects the XML and
        /// VALIDATOR_COM_ERROR when no license object is obtained. outLicense is assigned on every
        /// path, but it may hold a license that failed to load.
        /// </summary>
        private static ValidatorError CreateLicense(LicenseScript inScript, out AKSFactory.License outLicense)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            LicenseScript aScript = new LicenseScript();
            aScript.ScriptHash = inScript.ScriptHash;
            aScript.FeatureIdentifier = inScript.FeatureIdentifier;

            if (inScript.HasFreeParameters)
                FillFreeParameters(ref aScript);

            outLicense = _factoryApi.License() as AKSFactory.License;
            if (outLicense != null)
            {
                bool suc = false;

                // For add-license or add-concurrency scripts, the factory gets the XML of the base
                // set script instead of the script itself.
                if ((aScript.IsAddLicense) || (aScript.IsAddConcurrency)) // for rehost
                {
                    LicenseScript aBaseSet = aScript.GetAddBaseSetLicenseScript();
                    suc = LicenseFromString(ref outLicense, aBaseSet.ScriptXml);
                }
                else
                    suc = LicenseFromString(ref outLicense, aScript.ScriptXml);

                if (suc)
                {
                    // A portable license gets both FileID and FeatureID set to the feature
                    // identifier as text. FeatureID is set only if setting FileID succeeded.
                    if (inScript.IsClassic == false) // portable license
                    {
                        // set this property in order to support sentinel manager well
                        IProperty aFeatureIdProp = _factoryApi.IFactoryApplication_Property("FeatureID") as IProperty;
                        IProperty aFileIdProp = _factoryApi.IFactoryApplication_Property("FileID") as IProperty;
                        aFeatureIdProp.Value = inScript.FeatureIdentifier.ToString();
                        aFileIdProp.Value = inScript.FeatureIdentifier.ToString();

                        rc = SetLicenseProperty(ref outLicense, aFileIdProp);
                        if (rc == ValidatorError.VALIDATOR_STATUS_OK)
                            rc = SetLicenseProperty(ref outLicense, aFeatureIdProp);
                    }
                    else // classic license
                    {
                        // A classic license gets FeatureID as a number: the upper 16 bits are
                        // forced on and the lower 16 bits come from the identifier. For example,
                        // identifier 5 gives 0xFFFF0005, which the unchecked cast stores as the
                        // int -65531. Any upper bits in the identifier are lost because the mask
                        // sets all of them.
                        HaspFeature aVendorFeature = ((uint)inScript.FeatureIdentifier);
                        // set this property in order to support sentinel manager well
                        IProperty aFeatureIdProp = _factoryApi.IFactoryApplication_Property("FeatureID") as IProperty;
                        aFeatureIdProp.ULong = unchecked((int)(aVendorFeature | ((uint)0xFFFF0000)));

                        rc = SetLicenseProperty(ref outLicense, aFeatureIdProp);
                    }
                }
                else
                {
                    rc = ValidatorError.VALIDATOR_LICENSE_XML_INVALID;
                }
            }
            else
                rc = ValidatorError.VALIDATOR_COM_ERROR;

            return rc;
        }

        /// <summary>
        /// Builds one memory license from a segment collection using XML from LicenseParser. The
        /// FileID is 65525 or 65524 depending on whether the first segment is read-only. The
        /// collection must have at least one element, because element 0 is read without a check.
        /// FromString is called directly here, so an exception from it is not caught.
        /// </summary>
        private static ValidatorError CreateLicense(MemorySegmentCollection inSegments, out AKSFactory.License outLicense)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            outLicense = _factoryApi.License() as AKSFactory.License;
            if (outLicense != null)
            {
                bool suc = false;

                string aMemLicenseXml = LicenseParser.CreateMemoryLicenseXml(inSegments);

                suc = outLicense.FromString(aMemLicenseXml);

                if (suc)
                {
                    IProperty aFileIdProp = _factoryApi.IFactoryApplication_Property("FileID") as IProperty;
                    if (inSegments[0].MemoryType == MemoryTypes.ReadOnly)
                        aFileIdProp.Long = 65525;
                    else
                        aFileIdProp.Long = 65524;

                    rc = SetLicenseProperty(ref outLicense, aFileIdProp);
                }
                else
                {
                    rc = ValidatorError.VALIDATOR_LICENSE_XML_INVALID;
                }
            }
            else
                rc = ValidatorError.VALIDATOR_COM_ERROR;

            return rc;
        }

        /// <summary>
        /// Turns each script into a license and adds it to the collection. A CreateLicense or add
        /// failure stops the loop. A license that fails IsLicenseValid is skipped and sets
        /// VALIDATOR_LICENSE_INVALID, but a later valid script overwrites rc with OK. The returned
        /// code therefore reflects the last script handled, and an empty collection returns OK.
        /// </summary>
        private static ValidatorError AddLicensesToLicenseCollection(LicenseScriptCollection inCollection, 
                                                                     ref AKSFactory.LicenseCollection refLicenseCollection)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            foreach (LicenseScript script in inCollection)
            {
                AKSFactory.License license;

                rc = CreateLicense(script, out license);
                if (rc != ValidatorError.VALIDATOR_STATUS_OK)
                    break;

                if (!IsLicenseValid(license))
                {
                    rc = ValidatorError.VALIDATOR_LICENSE_INVALID;
                    continue; // this license would cause AKS to crash, so don't use it
                }

                rc = AddLicenseToCollection(ref license, ref refLicenseCollection);
                
                if (rc != ValidatorError.VALIDATOR_STATUS_OK)
                    break;
            } // foreach

            return rc;
        }

        /// <summary>
        /// Adds a single memory license, returning at the first failure: creation, then the
        /// validity check, then the add to the collection.
        /// </summary>
        private static ValidatorError AddMemoryLicenseToLicenseCollection(MemorySegmentCollection inSegments,
                                                                          ref AKSFactory.LicenseCollection refLicenseCollection)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            AKSFactory.License license;

            rc = CreateLicense(inSegments, out license);

            if (rc != ValidatorError.VALIDATOR_STATUS_OK)
                return rc;

            if (!IsLicenseValid(license))
            {
                return ValidatorError.VALIDATOR_LICENSE_INVALID;
            }

            rc = AddLicenseToCollection(ref license, ref refLicenseCollection);

            return rc;
        }

        /// <summary>
        /// Treats the add as successful only if Count grew by exactly one. For example, a
        /// collection of 3 must report 4 afterwards, or
        /// VALIDATOR_FAILED_TO_ADD_LICENSE_TO_CONTAINER is returned.
        /// </summary>
        private static ValidatorError AddLicenseToCollection(ref AKSFactory.License refLicense, 
                                                             ref AKSFactory.LicenseCollection refLicenseCollection)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;

            int count = refLicenseCollection.Count;

            refLicenseCollection.Add(refLicense);

            if (refLicenseCollection.Count != count + 1)
                rc = ValidatorError.VALIDATOR_FAILED_TO_ADD_LICENSE_TO_CONTAINER;

            return rc;
        }

        /// <summary>
        /// Reads the Name attribute of every Model element, in document order, into an array of the
        /// same length. It returns null if there are none. LoadXml throws on malformed XML and
        /// nothing here catches it.
        /// </summary>
        private static String[] NamesXmlToStringArray(String inXmlList)
        {
            String[] rc = null;

            if (inXmlList != String.Empty)
            {
                XmlDocument aDoc = new XmlDocument();
                aDoc.LoadXml(inXmlList);
                XmlNodeList aModelList = aDoc.GetElementsByTagName("Model");

                if ((aModelList != null) && (aModelList.Count > 0))
                {
                    rc = new String[aModelList.Count];
                    for (int i = 0; i < aModelList.Count; i++)
                    {
                        XmlElement aNode = aModelList[i] as XmlElement;
                        String aName = aNode.GetAttribute("Name");
                        // A name ending in "v2" has every " v2" removed: "Key v2" becomes "Key".
                        // "Keyv2" stays as it is, because it has no space before the suffix.
                        if (aName.EndsWith("v2"))
                            aName = aName.Replace(" v2", String.Empty);
                        
                        rc[i] = aName;
                    }
                }
            }

            return rc;
        }

        // Wrapper-Methods which should prevent unmanaged exceptions leaving the DLL
        private static ValidatorError SetLicenseProperty(ref AKSFactory.License refLicense, Object inProperty)
        {
            ValidatorError rc = ValidatorError.VALIDATOR_STATUS_OK;
            
            try
            {
                refLicense.SetProperty(inProperty);
            }
            catch
            {
                rc = ValidatorError.VALIDATOR_COM_ERROR;
            }

            return rc;
        }

        /// <summary>
        /// Returns false both when the license reports itself invalid and when reading IsValid
        /// throws.
        /// </summary>
        private static bool IsLicenseValid(AKSFactory.License inLicense)
        {
            bool rc = false;

            try
            {
                rc = inLicense.IsValid;
            }
            catch { }

            return rc;
        }

        /// <summary>
        /// Returns false both when FromString rejects the XML and when it throws.
        /// </summary>
        private static bool LicenseFromString(ref AKSFactory.License refLicense, String inScriptXml)
        {
            bool rc = false;

            try
            {
                rc = refLicense.FromString(inScriptXml);
            }
            catch { }
            
            return rc;
        }

        /// <summary>
        /// Shared by every call. InitComObjects replaces these fields at the start of each public
        /// method, and the collection is cleared before it is refilled.
        /// </summary>
        private static FactoryApplicationClass _factoryApi;
        private static LicenseCollection _licenseCollection;
        private static LicenseFactory _licenseFactory;

    }  // class LicenseValidator
} // namespace
