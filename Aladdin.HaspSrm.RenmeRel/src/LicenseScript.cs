/*
 * Holds one licence's terms as a collection of key/value pairs inside a LicenseData object, and
 * exposes them as typed properties, as hash text, as XML or as the raw collection. Constructors
 * and the static default factories parse a comma-separated Key=>Value hash into that collection.
 * Property setters and the private Add, Remove and Reset helpers edit the collection and assign it
 * back. The Get…LicenseScript methods build new scripts from this one's terms: a remove variant,
 * an add variant with zero base amounts, and a set variant. GetLicenseDescription turns the terms
 * into a one-line summary, fetching every phrase through a static translation table that all
 * instances share.
 */
using System;
using System.Collections.Generic;

namespace Aladdin.HaspSrm.RenmeRel
{
    public class LicenseScript
    {
        #region MEMBERS

        /// <summary>
        /// Classic counter licence set to 50 activations, with no concurrency pairs at all.
        /// </summary>
        const string DEFAULT_CLASSIC_LICENSE_HASH = "Type=>ClassicCounter,Action=>Set,Activations=>50";

        /// <summary>
        /// Thirty-day trial with unlimited concurrent seats, local export only, and seats counted
        /// by station.
        /// </summary>
        const string DEFAULT_INITIAL_LICENSE_HASH = "Type=>SecureTrial," +
                                                     "Action=>Set," +
                                                     "Days=>30," +
                                                     "Ctype=>Concurrency," +
                                                     "CAction=>Set," +
                                                     "Seats=>Unlimited," +
                                                     "Export=>Local," +
                                                     "Count=>Station";

        /// <summary>
        /// Simple perpetual licence with simple concurrency, unlimited seats and local export. The
        /// parameterless constructor and both GetDefaultLicenseScript overloads start from these
        /// terms.
        /// </summary>
        const string DEFAULT_LICENSE_HASH = "Type=>SecureSimplePerpetual," +
                                             "Action=>Set," +
                                             "Ctype=>SimpleConcurrency," +
                                             "CAction=>Set," +
                                             "Seats=>Unlimited," +
                                             "Export=>Local";

        /// <summary>
        /// Perpetual licence with full concurrency and unlimited seats, counted by station. Export
        /// appears twice so that both the local and the virtual machine options are present.
        /// </summary>
        const string DEFAULT_SL_LICENSE_HASH = "Type=>SecurePerpetual," +
                                                "Action=>Set," +
                                                "Ctype=>Concurrency," +
                                                "CAction=>Set," +
                                                "Seats=>Unlimited," +
                                                "Export=>Local," +
                                                "Export=>VirtualMachine," +
                                                "Count=>Station";

        /// <summary>
        /// Translation table for description phrases, shared by every instance. While it is null,
        /// GetVisualLicenseItem returns the English default passed with each key.
        /// </summary>
        static Dictionary<string, string> _visibleLicense;
        LicenseData _licenseData;      //License data
        /// <summary>
        /// Set to -1 by the parameterless constructor. Every derived remove, add and set script
        /// copies it unchanged.
        /// </summary>
        int _fid;                      //Feature ID, relevant only when deployed

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Starts from DEFAULT_LICENSE_HASH with feature ID -1, so a new script always has a full
        /// set of terms.
        /// </summary>
        public LicenseScript()
        {
            this._licenseData = new LicenseData();
            this._licenseData.LicenseParameters = LicenseParser.ConvertHashStringToKeyValuePairCollection(DEFAULT_LICENSE_HASH);
            this._fid = -1;
        }

        /// <summary>
        /// Stores the caller's dictionary reference, so later changes to that dictionary show up in
        /// every description. Passing null switches all phrases back to the defaults.
        /// </summary>
        public static void PopulateVisibleLicense(Dictionary<string, string> visibleLicense)
        {
            _visibleLicense = visibleLicense;
        }

        /// <summary>
        /// Looks up a phrase by key in the shared table. A key missing from the table, or no table
        /// at all, gives defaultStr. This means descriptions still read in English when no table
        /// has been loaded.
        /// </summary>
        private static string GetVisualLicenseItem(string key, string defaultStr)
        {
            string itemStr;
            if (_visibleLicense != null)
            {
                try
                {
                    itemStr = _visibleLicense[key];
                }
                catch (KeyNotFoundException)
                {
                    itemStr = defaultStr;
                }
            }
            else
            {
                return defaultStr;
            }
            return itemStr;
        }

        /// <summary>
        /// Constructor of license description.
        /// </summary>
        /// <param name="inLicenseHashString">Relevant to deployed license</param>
        /// <param name="inFeatureIdentifier">Relevant to deployed license</param>
        public LicenseScript(string inLicenseHashString, int inFeatureIdentifier)
        {
            this.Construct(inLicenseHashString, inFeatureIdentifier);
        }

        /// <summary>
        /// The unsigned ID is cast to int. Under C#'s default unchecked conversion, a value above
        /// int.MaxValue becomes negative.
        /// </summary>
        public LicenseScript(string inLicenseHashString, uint inFeatureIdentifier)
        {
            this.Construct(inLicenseHashString, (int)inFeatureIdentifier);
        }
        #endregion

        #region PROPERTIES

        public int FeatureIdentifier
        {
            set { this._fid = value; }
            get { return this._fid; }
        }

        public bool HasFreeParameters
        {
            get { return this._licenseData.HasFreeParams; }
        }

        public bool HasConcurrency
        {
            get { return this._licenseData.HasConcurrency; }
        }

        /// <summary>
        /// True when network export is on, or when the multi-user option is single user or a
        /// defined number. Unlimited seats without network export give false.
        /// </summary>
        public bool AllowsConcurrency
        {
            get
            {
                return (this.ConcurrencyHasNetworkExport
                        || this.MultiUserOption == MultiUserOptions.SingleUser
                        || this.MultiUserOption == MultiUserOptions.DefinedNumber);
            }
        }

        /// <summary>
        /// True for any action other than Set, unless the licence is fully free-parameter. A Remove
        /// action therefore also counts as an add licence; GetLicenseDescription checks
        /// IsRemoveLicense before it reaches any add wording.
        /// </summary>
        public bool IsAddLicense
        {
            get
            {
                bool result = false;
                if (this._licenseData.LicenseAction != "Set"
                    && !this._licenseData.IsFullFreeParams)
                {
                    result = true;
                }
                return result;
            }
        }

        public bool IsRemoveLicense
        {
            get
            {
                bool result = false;
                if (this._licenseData.LicenseAction == "Remove")
                {
                    result = true;
                }
                return result;
            }
        }

        public bool IsFullFreeParams
        {
            get
            {
                return this._licenseData.IsFullFreeParams;
            }
        }

        public string Name
        {
            get { return this._licenseData.LicenseType; }
        }

        public string ConcurrencyType
        {
            get { return this._licenseData.ConcurrencyType; }
        }

        /// <summary>
        /// Only a concurrency action of exactly Add gives true; Set or any other value, including
        /// null, gives false.
        /// </summary>
        public bool IsAddConcurrency
        {
            get
            {
                bool res = false;
                if (this._licenseData.ConcurrencyAction == "Add")
                {
                    res = true;
                }
                return res;
            }
        }

        public bool IsClassic
        {
            get
            {
                return this._licenseData.IsClassic;
            }
        }

        /// <summary>
        /// Property for all clients.
        /// </summary>
        public bool ConcurrencyHasNetworkExport
        {
            get { return this._licenseData.ConcurrencyHasNetworkExport; }
            // True adds an Export=>Network pair and false removes one. The add path skips the
            // change when that pair already exists, so repeated true assignments leave a single
            // pair.
            set
            {
                if (value)
                {
                    this.AddKeyPairValue("Export",
                                          "Network");
                }
                else
                {
                    this.RemoveKeyPairValue("Export",
                                             "Network");
                }
            }
        }

        /// <summary>
        /// Property for advanced clients.
        /// </summary>
        public bool ConcurrencyHasDetachableExport
        {
            get { return this._licenseData.ConcurrencyHasDetachableExport; }
        }

        /// <summary>
        /// Property for advanced clients.
        /// </summary>
        public bool ConcurrencyHasRemoteDesktopsExport
        {
            get { return this._licenseData.ConcurrencyHasRemoteDesktopsExport; }
            // Same add/remove pattern as ConcurrencyHasNetworkExport, using the RemoteDesktop
            // export value.
            set
            {
                if (value)
                {
                    this.AddKeyPairValue("Export",
                                          "RemoteDesktop");
                }
                else
                {
                    this.RemoveKeyPairValue("Export",
                                             "RemoteDesktop");
                }
            }
        }

        /// <summary>
        /// Property for advanced clients.
        /// </summary>
        public bool ConcurrencyHasVirtualMachinesExport
        {
            get { return this._licenseData.ConcurrencyHasVirtualMachinesExport; }
            // Same add/remove pattern as ConcurrencyHasNetworkExport, using the VirtualMachine
            // export value.
            set
            {
                if (value)
                {
                    this.AddKeyPairValue("Export",
                                          "VirtualMachine");
                }
                else
                {
                    this.RemoveKeyPairValue("Export",
                                             "VirtualMachine");
                }
            }
        }

        public CountOptions ConcurrencyCountOption
        {
            get { return this._licenseData.ConcurrencyCountOption; }
        }

        public string ConcurrencyCount
        {
            get { return this._licenseData.ConcurrencyCount; }
            set
            {
                // Replaces whatever is stored under the Count key by calling the collection's
                // ReplaceKeyValue.
                this.ResetKeyPairValue("Count",
                                        value);
            }
        }

        public MultiUserOptions MultiUserOption
        {
            get { return this._licenseData.MultiUserOption; }
        }

        public LicensingTypes LicensingType
        {
            get { return this._licenseData.LicensingType; }
        }

        public DateTime ExpirationDate
        {
            get { return this._licenseData.ExpirationDate; }
        }

        public int ExpirationDaysAdd
        {
            get { return this._licenseData.ExpirationDaysAdd; }
        }

        public bool ExpirationDateIsFreeParam
        {
            get { return this._licenseData.ExpirationDateIsFreeParam; }
        }

        public bool ExpirationDaysAddIsFreeParam
        {
            get { return this._licenseData.ExpirationDaysAddIsFreeParam; }
        }

        public int TimeSpan
        {
            get { return this._licenseData.TimeSpan; }
        }

        public DateTime ExpirationDateForTimeSpan
        {
            get { return this._licenseData.ExpirationDateForTimeSpan; }
        }

        public bool TimeSpanIsFreeParam
        {
            get { return this._licenseData.TimeSpanIsFreeParam; }
        }

        public int Executions
        {
            get { return this._licenseData.Executions; }
        }

        public int CurrentExecutions
        {
            get { return this._licenseData.CurrentExecutions; }
        }

        public bool ExecutionsIsFreeParam
        {
            get { return this._licenseData.ExecutionsIsFreeParam; }
        }

        public int Seats
        {
            get { return this._licenseData.Seats; }
        }

        public bool SeatsUnlimited
        {
            get { return this._licenseData.SeatsUnlimited; }
        }

        public bool SeatsIsFreeParam
        {
            get { return this._licenseData.SeatsIsFreeParam; }
        }

        public string ScriptXml
        {
            get
            {
                return LicenseParser.ConvertKeyValuePairCollectionToXmlString(this._licenseData.LicenseParameters);
            }
            set
            {
                // A null XML string is ignored and the current terms stay. Any other value
                // replaces the whole parameter collection.
                if (value != null)
                {
                    this._licenseData.LicenseParameters = LicenseParser.ConvertXmlStringToKeyValuePairCollection(value);
                }
            }
        }

        public string ScriptHash
        {
            set
            {
                // A null hash is ignored. Any other value is parsed and replaces the whole
                // parameter collection.
                if (value != null)
                {
                    this._licenseData.LicenseParameters = LicenseParser.ConvertHashStringToKeyValuePairCollection(value);
                }
            }
            get
            {
                return LicenseParser.ConvertKeyValuePairCollectionToHashString(this._licenseData.LicenseParameters);
            }
        }

        public KeyValuePairCollection ScriptKeyValuePairCollection
        {
            set
            {
                // Null is ignored, so the parameters can never be cleared through this setter.
                if (value != null)
                {
                    this._licenseData.LicenseParameters = value;
                }
            }
            get
            {
                return this._licenseData.LicenseParameters;
            }
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Fetches the current collection, edits it, then assigns it back through
        /// ScriptKeyValuePairCollection. That hands the edited collection to
        /// LicenseData.LicenseParameters again.
        /// </summary>
        private void ResetKeyPairValue(string inKey, string inValue)
        {
            KeyValuePairCollection curScriptKeyPairCollection = this.ScriptKeyValuePairCollection;
            curScriptKeyPairCollection.ReplaceKeyValue(inKey, inValue);
            this.ScriptKeyValuePairCollection = curScriptKeyPairCollection;
        }

        /// <summary>
        /// Passes a newly built pair with this key and value to the collection's Remove, then
        /// assigns the collection back in the same way as ResetKeyPairValue.
        /// </summary>
        private void RemoveKeyPairValue(string inKey, string inValue)
        {
            KeyValuePairCollection curScriptKeyPairCollection = this.ScriptKeyValuePairCollection;
            curScriptKeyPairCollection.Remove(new KeyValuePair(inKey, inValue));
            this.ScriptKeyValuePairCollection = curScriptKeyPairCollection;
        }

        private void AddKeyPairValue(string inKey, string inValue)
        {
            KeyValuePairCollection curScriptKeyPairCollection = this.ScriptKeyValuePairCollection;
            // Adds only when no pair with this exact key and value exists, and reassigns the
            // collection only in that case. Pairs with the same key but other values stay, so one
            // key can carry several values, such as two Export entries.
            if (!curScriptKeyPairCollection.HasPairWithKeyAndValue(inKey, inValue))
            {
                curScriptKeyPairCollection.Add(new KeyValuePair(inKey, inValue));
                this.ScriptKeyValuePairCollection = curScriptKeyPairCollection;
            }
        }

        /// <summary>
        /// Builds a script holding only the licence type and Action=&gt;Remove, with this script's
        /// feature ID. Concurrency, export and amount pairs are not carried over.
        /// </summary>
        public LicenseScript GetRemoveLicenseScript()
        {
            KeyValuePairCollection licenseKeyValuePairCollection = new KeyValuePairCollection();
            KeyValuePair typeKeyValue = new KeyValuePair(
                                                          "Type",
                                                          this._licenseData.LicenseType
                                                         );
            KeyValuePair actionKeyValue = new KeyValuePair(
                                                            "Action",
                                                            "Remove"
                                                           );

            // The action is always Remove at this point, so a FULL_FREE_PARAMS type is always
            // written as SecurePerpetual instead.
            if (typeKeyValue.Value == "FULL_FREE_PARAMS"
                && actionKeyValue.Value == "Remove")
            {
                typeKeyValue.Value = "SecurePerpetual";
            }

            licenseKeyValuePairCollection.Add(typeKeyValue);
            licenseKeyValuePairCollection.Add(actionKeyValue);

            // The new script starts from the default terms, which the next line replaces entirely.
            LicenseScript removeLicenseScript = new LicenseScript();
            removeLicenseScript.ScriptKeyValuePairCollection = licenseKeyValuePairCollection;
            removeLicenseScript.FeatureIdentifier = this.FeatureIdentifier;

            return removeLicenseScript;
        }

        /// <summary>
        /// Wraps the zero-amount add terms from CreateAddBaseLicenseData in a new script with the
        /// same feature ID.
        /// </summary>
        public LicenseScript GetAddLicenseScript()
        {
            LicenseScript addLicenseScript = new LicenseScript();
            addLicenseScript.FeatureIdentifier = this.FeatureIdentifier;

            LicenseData addLicenseData = this.CreateAddBaseLicenseData();
            addLicenseScript.ScriptKeyValuePairCollection = addLicenseData.LicenseParameters;

            return addLicenseScript;
        }

        public LicenseScript GetAddBaseSetLicenseScript()
        {
            LicenseScript addBaseSetLicenseScript = new LicenseScript();
            addBaseSetLicenseScript.FeatureIdentifier = this.FeatureIdentifier;

            // For an add licence, builds set terms from CreateAddBaseSetLicenseData. For a Set or
            // fully free-parameter licence, the new script gets this script's own terms instead.
            if (this.IsAddLicense)
            {
                LicenseData addLicenseData = this.CreateAddBaseSetLicenseData();
                addBaseSetLicenseScript.ScriptKeyValuePairCollection =  addLicenseData.LicenseParameters;
            }
            else
            {
                // Copies the terms by writing them to a hash string and parsing that string into
                // the new script.
                addBaseSetLicenseScript.ScriptHash = this.ScriptHash;
            }

            return addBaseSetLicenseScript;
        }

        /// <summary>
        /// Shared body of both public constructors. It parses the hash into a fresh LicenseData and
        /// stores the feature ID.
        /// </summary>
        private void Construct(string inLicenseHashString, int inFeatureIdentifier)
        {
            this._licenseData = new LicenseData();
            this._licenseData.LicenseParameters = LicenseParser.ConvertHashStringToKeyValuePairCollection(inLicenseHashString);
            this._fid = inFeatureIdentifier;
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Same terms as the parameterless constructor: DEFAULT_LICENSE_HASH with feature ID -1.
        /// </summary>
        public static LicenseScript GetDefaultLicenseScript()
        {
            return new LicenseScript();
        }

        /// <summary>
        /// Each factory below pairs one default hash with the given feature ID, cast from uint to
        /// int.
        /// </summary>
        public static LicenseScript GetDefaultLicenseScript(uint inFeatureIdentifier)
        {
            return new LicenseScript(DEFAULT_LICENSE_HASH, (int)inFeatureIdentifier);
        }

        public static LicenseScript GetDefaultSLLicenseScript(uint inFeatureIdentifier)
        {
            return new LicenseScript(DEFAULT_SL_LICENSE_HASH, (int)inFeatureIdentifier);
        }

        public static LicenseScript GetDefaultInitialLicenseScript(uint inFeatureIdentifier)
        {
            return new LicenseScript(DEFAULT_INITIAL_LICENSE_HASH, (int)inFeatureIdentifier);
        }

        public static LicenseScript GetDefaultClassicLicenseScript(uint inFeatureIdentifier)
        {
            return new LicenseScript(DEFAULT_CLASSIC_LICENSE_HASH, (int)inFeatureIdentifier);
        }

        /// <summary>
        /// Builds the summary from up to four comma-joined parts: licensing type, concurrency
        /// seats, access options and count basis. isCurrent switches executions and time periods
        /// from the configured amount to what is left. With no translation table, a perpetual
        /// licence with 5 seats, network export, full concurrency and station counting reads
        /// "Perpetual License, 5 concurrent instances, Local/Network Access, Count by Station".
        /// </summary>
        public string GetLicenseDescription(bool isCurrent)
        {
            #region LICENSE_PARTS

            string licenseStr = string.Empty;
            // A remove licence is described by this single phrase, and none of the parts below are
            // added.
            if (this.IsRemoveLicense)
            {
                licenseStr = GetVisualLicenseItem("LS_EXECUTIONS_UNLICENSED_CANCEL", "Unlicensed(Cancel)");
            }
            else
            {
                string licensePartOfStr                 = string.Empty;
                string quantityStr;                     //amount of executions/amount of days/specified free parameter
                int tmQnt, execQnt;                     //amount of time-span days and executions for current.
                int dopTimeInt;
                string addSymbolStr;
                int execInt;
                string addStr, dateStr, daysStr, toStr;
                int expirationDaysAdd = 0;
                string expirationDateStr;
                string licStr;

                // A licensing type with no case here leaves the first part empty. The summary then
                // begins with the comma that the next part adds.
                switch (this.LicensingType)
                {
                    #region EXECUTIONS

                    case LicensingTypes.Executions:
                        // Left executions are the maximum minus the used count, clamped at zero.
                        // For example, 10 and 4 give 6, and 3 and 5 give 0.
                        execInt = LicenseScript.CalculateLeftExecutions(this.Executions, this.CurrentExecutions);
                        if (this.ExecutionsIsFreeParam)
                        {
                            quantityStr = GetVisualLicenseItem("LS_EXECUTIONS_FREE_PARAM", "X");
                        }
                        else
                        {
                            // For the configured amount the sign is dropped, so -3 shows as 3. The
                            // sign returns as the Subtract wording below.
                            if (!isCurrent)
                            {
                                if (this.Executions > 0)
                                {
                                    quantityStr = this.Executions.ToString();
                                }
                                else
                                {
                                    dopTimeInt = this.Executions * (-1);
                                    quantityStr = dopTimeInt.ToString();
                                }
                            }
                            else
                            {
                                quantityStr = execInt.ToString();
                            }
                        }

                        // Add licences get an Add or Subtract prefix chosen by the sign of
                        // Executions. A free parameter always reads as Add X.
                        if (this.IsAddLicense)
                        {
                            addSymbolStr = GetVisualLicenseItem("LS_EXECUTIONS_MODIFICATION_ADD", "Add ");
                            if (this.Executions < 0 && !this.ExecutionsIsFreeParam)
                            {
                                addSymbolStr = GetVisualLicenseItem("LS_EXECUTIONS_MODIFICATION_SUBSTRACT", "Subtract ");
                            }
                            licensePartOfStr = addSymbolStr + quantityStr;
                        }
                        else
                        {
                            licensePartOfStr = quantityStr;
                        }

                        // Because && binds tighter than ||, this reads as (configured magnitude
                        // above 1, or a free parameter) or (current amount other than 1). So a
                        // configured 0, 1 or -1 and a current 1 are singular, while a current 0
                        // reads "0 Executions".
                        if (!isCurrent
                            && (this.Executions < -1
                                || this.Executions > 1
                                || this.ExecutionsIsFreeParam)
                            || isCurrent && execInt != 1)
                        {
                            licensePartOfStr += GetVisualLicenseItem("LS_EXECUTIONS_EXECUTIONS", " Executions");
                        }
                        else
                        {
                            licensePartOfStr += GetVisualLicenseItem("LS_EXECUTIONS_EXECUTION", " Execution");
                        }
                        break;
                    #endregion

                    #region EXPIRATION

                    // Add licences describe a day shift applied to the existing expiration date.
                    // Set licences show the date itself, using the current culture's short date
                    // pattern.
                    case LicensingTypes.Expiration:
                        if (this.IsAddLicense)
                        {
                            if (this.ExpirationDaysAddIsFreeParam)
                            {
                                licensePartOfStr = GetVisualLicenseItem("LS_EXPIRATION_FREE_PARAM",
                                                                        "Add X days to expiration date");
                            }
                            else
                            {
                                // The shift is shown without its sign; the sign becomes the
                                // Add/Subtract and to/from wording below.
                                if (this.ExpirationDaysAdd >= 0)
                                {
                                    expirationDaysAdd = this.ExpirationDaysAdd;
                                    quantityStr = expirationDaysAdd.ToString();
                                }
                                else
                                {
                                    dopTimeInt = this.ExpirationDaysAdd * (-1);
                                    quantityStr = dopTimeInt.ToString();
                                }

                                addStr = GetVisualLicenseItem("LS_EXPIRATION_MODIFICATION_ADD", "Add ");
                                toStr = GetVisualLicenseItem("LS_EXPIRATION_MODIFICATION_TO", "to ");
                                // For example, -1 gives "Subtract 1 day from expiration date", and
                                // 5 gives "Add 5 days to" followed by the expiration date phrase.
                                if (this.ExpirationDaysAdd < 0)
                                {
                                    addStr = GetVisualLicenseItem("LS_EXPIRATION_MODIFICATION_SUBSTRACT", "Subtract ");
                                    toStr = GetVisualLicenseItem("LS_EXPIRATION_MODIFICATION_FROM", "from");
                                }
                                daysStr = GetVisualLicenseItem("LS_EXPIRATION_MODIFICATION_DAYS", " days ");
                                if (this.ExpirationDaysAdd == 1 || this.ExpirationDaysAdd == -1)
                                {
                                    daysStr = GetVisualLicenseItem("LS_EXPIRATION_MODIFICATION_DAY", " day ");
                                }

                                // A shift of zero days falls back to the plain Expiration Date
                                // phrase.
                                if (this.ExpirationDaysAdd != 0 || this.ExpirationDaysAddIsFreeParam)
                                {
                                    licensePartOfStr = addStr + quantityStr + daysStr + toStr
                                        + GetVisualLicenseItem("LS_EXPIRATION_MODIFICATION_EXPIRATION_DATE",
                                                               " expiration date");
                                }
                                else
                                {
                                    licensePartOfStr = GetVisualLicenseItem("LS_EXPIRATION_EXPIRATION_DATE",
                                                                            "Expiration Date");
                                }
                            }
                        }
                        else
                        {
                            // A free-parameter date shows as X instead of a formatted date.
                            expirationDateStr = this.ExpirationDateIsFreeParam ? GetVisualLicenseItem("LS_EXPIRATION_FREE_PARAM_X", "X")
                                                                               : this.ExpirationDate.ToShortDateString();
                            licensePartOfStr = GetVisualLicenseItem("LS_EXPIRATION_EXPIRATION_DATE_X", "Expiration date ") + expirationDateStr;
                        }
                        break;
                    #endregion

                    #region TIMESPAN

                    // tmQnt stays 0 unless the current remaining period is computed, and it feeds
                    // the day/days choice below.
                    case LicensingTypes.TimeSpan:
                        tmQnt = 0;
                        if (this.IsAddLicense)
                        {
                            // Add licences of this type get only a fixed phrase, with no amount.
                            licensePartOfStr = GetVisualLicenseItem("LS_TIMESPAN_MODIFICATION", "Time Period License");
                        }
                        else
                        {
                            if (this.TimeSpanIsFreeParam)
                            {
                                dateStr = GetVisualLicenseItem("LS_TIMESPAN_FREE_PARAM", "X");
                            }
                            else
                            {
                                if (!isCurrent)
                                {
                                    execQnt = this.TimeSpan;
                                    dateStr = execQnt.ToString();
                                }
                                else
                                {
                                    tmQnt = LicenseScript.CalculateLeftTimeSpan(this.TimeSpan, this.ExpirationDateForTimeSpan);
                                    dateStr = tmQnt.ToString();
                                }
                            }

                            licensePartOfStr = GetVisualLicenseItem("LS_TIMESPAN_TIME_PERIOD",
                                                                    "Time Period ") + dateStr;
                            // Plural for a configured period above 1 or a current remainder other
                            // than 1. A configured 0 or 1, or a current 1, reads "day".
                            if ((!isCurrent && this.TimeSpan > 1) || (isCurrent && tmQnt != 1))
                            {
                                licensePartOfStr += GetVisualLicenseItem("LS_TIMESPAN_TIME_DAYS", " days");
                            }
                            else
                            {
                                licensePartOfStr += GetVisualLicenseItem("LS_TIMESPAN_TIME_DAY", " day");
                            }
                        }
                        break;
                    #endregion

                    #region PERPETUAL

                    case LicensingTypes.Perpetual:
                        licensePartOfStr = GetVisualLicenseItem("LS_PERPETUAL", "Perpetual License");
                        break;
                    #endregion

                    #region FULL_FREE_PARAMS

                    case LicensingTypes.FullFreeParams:
                        licensePartOfStr = GetVisualLicenseItem("LS_FULL_FREE_PARAMS", "Specify at order time");
                        break;
                    #endregion
                }
                licenseStr += licensePartOfStr;

                #endregion

                #region CONCURRENCY

                // isSeats marks a numeric or free-parameter seat count. Unlimited seats leave it
                // false, which can hide both the seats part and the count part below.
                bool isSeats = false;
                if (this.HasConcurrency)
                {
                    if (this.SeatsIsFreeParam)
                    {
                        licStr = GetVisualLicenseItem("LS_CONC_FREE_PARAM", "X concurrent instances");
                        isSeats = true;
                    }
                    else
                    {
                        if (this.MultiUserOption == MultiUserOptions.Unlimited)
                        {
                            licStr = GetVisualLicenseItem("LS_CONC_UNLIMITED", "Unlimited concurrent instances");
                        }
                        else
                        {
                            // Negative seat counts are shown without their sign and turn into
                            // Subtract wording for add licences. The phrase is singular only for
                            // 1, 0 or -1.
                            if (this.Seats < 0)
                            {
                                dopTimeInt = this.Seats * (-1);
                                licStr = dopTimeInt.ToString();
                            }
                            else
                            {
                                licStr = this.Seats.ToString();
                            }
                            if (this.Seats > 1 || this.Seats < -1)
                            {
                                licStr += GetVisualLicenseItem("LS_CONC_CONCURRENT_INSTANCES", " concurrent instances");
                            }
                            else
                            {
                                licStr += GetVisualLicenseItem("LS_CONC_CONCURRENT_INSTANCE", " concurrent instance");
                            }
                            isSeats = true;
                        }
                    }

                    // Unlimited seats never get an Add or Subtract prefix, even on an add licence.
                    if (this.IsAddLicense && this.MultiUserOption != MultiUserOptions.Unlimited)
                    {
                        addSymbolStr = GetVisualLicenseItem("LS_CONC_MODIFICATION_ADD", "Add ");
                        if (this.Seats < 0)
                        {
                            addSymbolStr = GetVisualLicenseItem("LS_CONC_MODIFICATION_SUBSTRACT", "Subtract ");
                        }
                        licensePartOfStr = addSymbolStr + licStr;
                    }
                    else
                    {
                        licensePartOfStr = licStr;
                    }

                    // The seats part is skipped only when seats are unlimited and neither network
                    // nor remote desktop export is on. For example, the default hash's unlimited,
                    // local-only seats add nothing here.
                    if (ConcurrencyHasNetworkExport || ConcurrencyHasRemoteDesktopsExport || isSeats
                        || this.SeatsIsFreeParam)
                    {
                        licenseStr = licenseStr + GetVisualLicenseItem("LS_COMMA", ", ") + licensePartOfStr;
                    }
                }

                //EXPORT
                licensePartOfStr = GetVisualLicenseItem("LS_OPTIONS_LOCAL", "Local");
                // The access part always starts with Local, whatever the Export pairs say.
                // Detachable, and Remote for simple concurrency, are added only with network
                // export. Remote for remote desktop export and Virtual Machine are then added
                // independently.
                if (this.ConcurrencyHasNetworkExport)
                {
                    licensePartOfStr += GetVisualLicenseItem("LS_OPTIONS_NETWORK", "/Network");
                    if (this.ConcurrencyHasDetachableExport)
                    {
                        licensePartOfStr += GetVisualLicenseItem("LS_OPTIONS_DETACHABLE", "/Detachable");
                    }
                    if (this.ConcurrencyType == "SimpleConcurrency")
                    {
                        licensePartOfStr += GetVisualLicenseItem("LS_OPTIONS_REMOTE", "/Remote");
                    }
                }
                //advanced
                if (this.ConcurrencyHasRemoteDesktopsExport)
                {
                    licensePartOfStr += GetVisualLicenseItem("LS_OPTIONS_REMOTE", "/Remote");
                }
                if (this.ConcurrencyHasVirtualMachinesExport)
                {
                    licensePartOfStr += GetVisualLicenseItem("LS_OPTIONS_VIRTUAL_MACHINE", "/Virtual Machine");
                }
                licensePartOfStr += GetVisualLicenseItem("LS_OPTIONS_ACCESS", " Access");

                // A fully free-parameter licence omits the access part, since its first part
                // already says the terms are given at order time.
                if (this.LicensingType != LicensingTypes.FullFreeParams)
                {
                    licenseStr = licenseStr + GetVisualLicenseItem("LS_COMMA", ", ") + licensePartOfStr;
                }
              
                //COUNT
                if (this.ConcurrencyCount != null
                    || this.ConcurrencyType == "SimpleConcurrency")
                {
                    if (ConcurrencyHasNetworkExport || ConcurrencyHasRemoteDesktopsExport || isSeats
                        || this.SeatsIsFreeParam)
                    {
                        // The count part appears when a Count value exists or the concurrency is
                        // simple, and it uses the same visibility test as the seats part. A
                        // missing Count reads as Station.
                        string count = TranslateConcurrencyCount(this.ConcurrencyCount ?? "Station");
                        licensePartOfStr = GetVisualLicenseItem("LS_OPTIONS_COUNT_BY", "Count by ") + count;
                        licenseStr = licenseStr + GetVisualLicenseItem("LS_COMMA", ", ") + licensePartOfStr;
                    }
                }
                #endregion
            }

            return licenseStr;
        }

        /// <summary>
        /// Translates the three known count bases, falling back to the English word when the table
        /// lacks the key. Any other value is shown as stored.
        /// </summary>
        private static string TranslateConcurrencyCount(string original)
        {
            switch (original)
            {
                case "Login":
                    return GetVisualLicenseItem("LS_COUNT_LOGIN", original);

                case "Process":
                    return GetVisualLicenseItem("LS_COUNT_PROCESS", original);

                case "Station":
                    return GetVisualLicenseItem("LS_COUNT_STATION", original);

                default:
                    return original;
            }
        }

        /// <summary>
        /// Clamps at zero so that overuse never shows a negative remainder; for example, a maximum
        /// of 5 with 7 used gives 0.
        /// </summary>
        private static int CalculateLeftExecutions(int maxExecutions, int currenntExecutions)
        {
            int result = maxExecutions - currenntExecutions;
            if (result < 0)
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns the configured span unchanged while the end date is DateTime.MinValue. Otherwise
        /// it returns whole days from today's midnight to the end date, truncated and clamped at
        /// zero. An end at 18:00 today gives 0; an end at midnight three days on gives 3.
        /// </summary>
        private static int CalculateLeftTimeSpan(int timeSpan, DateTime expirationDateForTimeSpan)
        {
            int result = timeSpan;
            if (expirationDateForTimeSpan != DateTime.MinValue)
            {
                DateTime now = DateTime.Today;
                result = expirationDateForTimeSpan.Subtract(now).Days;
                if (result < 0)
                {
                    result = 0;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Parses the hash into pairs and returns whatever LicenseData.SetFreeParameters reports.
        /// </summary>
        public bool SetFreeParameters(string inParametersHash)
        {
            KeyValuePairCollection paramsCollection = LicenseParser.ConvertHashStringToKeyValuePairCollection(inParametersHash);
            return this._licenseData.SetFreeParameters(paramsCollection);
        }

        public KeyValuePairCollection GetFreeParameters()
        {
            return this._licenseData.FreeParameters;
        }

        /// <summary>
        /// Passes an already parsed collection to the same LicenseData call as SetFreeParameters,
        /// but does not return its result.
        /// </summary>
        public void SetParameters(KeyValuePairCollection inParameters)
        {
            this._licenseData.SetFreeParameters(inParameters);
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Builds add terms that change no amounts by themselves. They keep the same Type with
        /// Action=&gt;Add. For concurrency they also carry the same Ctype, CAction=&gt;Add, the
        /// current exports and Seats=&gt;0. The types listed below get their amounts as zero; every
        /// other type gets no amount pairs.
        /// </summary>
        private LicenseData CreateAddBaseLicenseData()
        {
            KeyValuePairCollection licenseKeyValuePairCollection = new KeyValuePairCollection();

            KeyValuePair typeKeyValue = new KeyValuePair(
                                                          "Type",
                                                          this._licenseData.LicenseType
                                                        );
            KeyValuePair actionKeyValue = new KeyValuePair(
                                                            "Action",
                                                            "Add"
                                                          );

            licenseKeyValuePairCollection.Add(typeKeyValue);
            licenseKeyValuePairCollection.Add(actionKeyValue);

            if (this._licenseData.HasConcurrency)
            {
                KeyValuePair concTypeKeyValue = new KeyValuePair(
                                                                  "Ctype",
                                                                  this.ConcurrencyType
                                                                );

                licenseKeyValuePairCollection.Add(concTypeKeyValue);

                KeyValuePair concActionKeyValue = new KeyValuePair(
                                                                    "CAction",
                                                                    "Add"
                                                                   );

                licenseKeyValuePairCollection.Add(concActionKeyValue);

                // Only full concurrency carries a Count. A null count is stored as an empty value,
                // because KeyValuePair replaces null with an empty string.
                if (this._licenseData.ConcurrencyType == "Concurrency")
                {
                    KeyValuePair concCountKeyValue = new KeyValuePair(
                                                                       "Count",
                                                                       this._licenseData.ConcurrencyCount
                                                                     );
                    licenseKeyValuePairCollection.Add(concCountKeyValue);
                }

                licenseKeyValuePairCollection.AddCollection(this._licenseData.ConcurrencyExports);

                //Seats value.
                KeyValuePair seatsKeyValue = new KeyValuePair(
                                                               "Seats",
                                                               0.ToString()
                                                              );

                // Seats stay 0 unless the source is unlimited or a free parameter; those are
                // copied as Unlimited or FREE_PARAM.
                if (this._licenseData.SeatsUnlimited)
                {
                    seatsKeyValue = new KeyValuePair(
                        "Seats",
                        "Unlimited");
                }
                else if (this._licenseData.SeatsIsFreeParam)
                {
                    seatsKeyValue = new KeyValuePair(
                        "Seats",
                        "FREE_PARAM");
                }
                licenseKeyValuePairCollection.Add(seatsKeyValue);
            }

            string licenseType = this._licenseData.LicenseType;
            string baseKeyValuePairCollectionStr = string.Empty;

            if (licenseType == "ClassicTimer"
                || licenseType == "SecureTimer")
            {
                baseKeyValuePairCollectionStr = "Years=>0,Months=>0,Days=>0";
            }
            else if (licenseType == "SecureCounter"
                || licenseType == "SecureLocalCounter")
            {
                baseKeyValuePairCollectionStr = "MaxActivations=>0";
            }
            else if (licenseType == "ClassicNet")
            {
                baseKeyValuePairCollectionStr = "Activations=>0,Stations=>0";
            }
            else if (licenseType == "ClassicCounter")
            {
                baseKeyValuePairCollectionStr = "Activations=>0";
            }


            // The zero-amount hash is parsed like any other hash and appended after the type,
            // action and concurrency pairs.
            if (baseKeyValuePairCollectionStr != string.Empty)
            {
                KeyValuePairCollection baseKeyValuePairCollection =
                    LicenseParser.ConvertHashStringToKeyValuePairCollection(baseKeyValuePairCollectionStr);
                licenseKeyValuePairCollection.AddCollection(baseKeyValuePairCollection);
            }

            LicenseData addLicenseData = new LicenseData();
            addLicenseData.LicenseParameters = licenseKeyValuePairCollection;

            return addLicenseData;
        }


        /// <summary>
        /// Builds Set terms for the same licence type from the signs of the add terms. A negative
        /// amount becomes a positive base one larger than its magnitude, and anything else gets a
        /// minimal base. Perpetual and fully free-parameter types get no amount pair, only Type,
        /// Action and any concurrency pairs.
        /// </summary>
        private LicenseData CreateAddBaseSetLicenseData()
        {
            KeyValuePairCollection licenseKeyValuePairCollection = new KeyValuePairCollection();
            licenseKeyValuePairCollection.AddPairFromStrings("Type", this.Name);
            licenseKeyValuePairCollection.AddPairFromStrings("Action", "Set");

            switch (this.LicensingType)
            {
                case LicensingTypes.Executions:
                    int maximumActivationsInt = 1;
                    if (this.Executions < 0)
                    {
                        // For example, Executions of -3 gives MaxActivations 4, while exactly
                        // -16777215 gives 16777215 instead of 16777216. Zero or positive
                        // Executions gives 1.
                        maximumActivationsInt = (-this.Executions) + 1;
                        if (this.Executions == -16777215)
                        {
                            maximumActivationsInt--;
                        }
                    }
                    licenseKeyValuePairCollection.AddPairFromStrings("MaxActivations", maximumActivationsInt.ToString());
                    break;

                case LicensingTypes.Expiration:
                    DateTime expirationDate = DateTime.Today;
                    if (this.ExpirationDaysAdd < 0)
                    {
                        // A negative day shift moves the date forward by its magnitude plus one;
                        // for example, -5 gives today plus 6 days. Otherwise the date stays today.
                        expirationDate = expirationDate.AddDays(-this.ExpirationDaysAdd + 1);
                    }

                    // Zero padding gives a fixed year-month-day form with four, two and two
                    // digits, independent of culture.
                    string year = expirationDate.Year.ToString("D4");
                    string month = expirationDate.Month.ToString("D2");
                    string day = expirationDate.Day.ToString("D2");

                    string dateStr = String.Format("{0}-{1}-{2}", year, month, day);
                    licenseKeyValuePairCollection.AddPairFromStrings("Date", dateStr);
                    break;

                case LicensingTypes.TimeSpan:
                    // Time periods always get a fixed 30 days here, whatever the source period
                    // was.
                    licenseKeyValuePairCollection.AddPairFromStrings("Days", 30.ToString());
                    break;
            }

            if (this.HasConcurrency)
            {
                licenseKeyValuePairCollection.AddPairFromStrings("Ctype", this.ConcurrencyType);
                licenseKeyValuePairCollection.AddPairFromStrings("CAction", "Set");

                // Seats default to Unlimited. Negative seats become their magnitude plus one, so
                // -2 gives 3; the exceptions are -4080 under full concurrency and -250 under
                // simple concurrency, which give 4080 and 250. A non-negative single-user licence
                // gets 1.
                string setValue = "Unlimited";

                if (this.Seats < 0)
                {
                    int setValueInt = (-this.Seats) + 1;
                    if ((this.Seats == -4080 && this.ConcurrencyType == "Concurrency")
                        || (this.Seats == -250 && this.ConcurrencyType == "SimpleConcurrency"))
                    {
                        setValueInt--;
                    }
                    setValue = setValueInt.ToString();
                }
                else if (this.MultiUserOption == MultiUserOptions.SingleUser)
                {
                    setValue = 1.ToString();
                }

                // A finite seat count under simple concurrency also gets a network export, written
                // before Seats. Every set licence with concurrency also gets Export=>Local.
                if (setValue != "Unlimited"
                    && this.ConcurrencyType == "SimpleConcurrency")
                {
                    licenseKeyValuePairCollection.AddPairFromStrings("Export", "Network");
                }

                licenseKeyValuePairCollection.AddPairFromStrings("Seats", setValue);
                licenseKeyValuePairCollection.AddPairFromStrings("Export", "Local");
                
                // Full concurrency always counts by station here, whatever the source's Count was.
                if (this.ConcurrencyType == "Concurrency")
                {
                    licenseKeyValuePairCollection.AddPairFromStrings("Count", "Station");
                }
            }

            LicenseData addLicenseData = new LicenseData();
            addLicenseData.LicenseParameters = licenseKeyValuePairCollection;

            return addLicenseData;
        }
        #endregion
    }
}
