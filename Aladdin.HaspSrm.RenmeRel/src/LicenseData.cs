/*
 * Interprets a license held as a flat KeyValuePairCollection, such as one produced by
 * LicenseParser, and answers typed questions about it. LicensingType maps the Type pair onto a
 * LicensingTypes category, and the expiration, time-span and execution values are read only when
 * that category matches; otherwise fixed defaults are returned. Concurrency properties read the
 * Ctype, CAction, Count and Export pairs, seat properties read Seats, and the IsFreeParam
 * properties report values still marked FREE_PARAM, which SetFreeParameters fills in. Every
 * property reads the collection afresh, so replacing LicenseParameters changes all answers at
 * once.
 */
using System;
using System.Collections.Generic;

namespace Aladdin.HaspSrm.RenmeRel
{
    public enum LicensingTypes
    {
        Undefined, Executions, Expiration, Perpetual, TimeSpan, FullFreeParams
    }

    public enum MultiUserOptions
    {
        DefinedNumber, SingleUser, Undefined, Unlimited
    }

    public enum CountOptions
    {
        Login, Process, Station, Undefined
    }

    public enum MemoryTypes
    {
        ReadOnly, ReadWrite
    }

    /// <summary>
    /// Wraps a single collection that is never null: the constructor creates an empty one, and the
    /// LicenseParameters setter ignores null.
    /// </summary>
    public class LicenseData
    {
        public LicenseData()
        {
            _licenseParameters = new KeyValuePairCollection();
        }

        #region Properties

        //
        // license type
        //

        public bool IsClassic
        {
            // True when the type contains "Classic" anywhere, as in ClassicTimer or ClassicNet;
            // false for an empty or missing type.
            get
            {
                bool IsClassic = false;
                if (!string.IsNullOrEmpty(LicenseType))
                {
                    if (LicenseType.IndexOf(LicenseStrings.ValueClassic) != -1)
                    {
                        IsClassic = true;
                    }
                }
                return IsClassic;
            }
        }

        public bool HasFreeParams
        {
            get
            {
                // Looks for the FREE_PARAM marker among all values, under any key.
                return _licenseParameters.HasPairWithValue(LicenseStrings.ValueFree);
            }
        }

        public bool IsFullFreeParams
        {
            get
            {
                // Tests all values, not just the Type key, for the FULL_FREE_PARAMS name.
                return _licenseParameters.HasPairWithValue(LicenseStrings.TypeFullFree);
            }
        }

        public bool HasConcurrency
        {
            get
            {
                // Any Ctype pair counts as concurrency, whatever its value.
                return _licenseParameters.HasPairWithKey(LicenseStrings.KeyCType);
            }
        }

        public string LicenseType
        {
            get
            {
                return _licenseParameters.ValueForKey(LicenseStrings.KeyType);
            }
        }

        public string LicenseAction
        {
            get
            {
                return _licenseParameters.ValueForKey(LicenseStrings.KeyAction);
            }
        }

        public string ConcurrencyType
        {
            get
            {
                return _licenseParameters.ValueForKey(LicenseStrings.KeyCType);
            }
        }

        public string ConcurrencyCount
        {
            get
            {
                return _licenseParameters.ValueForKey(LicenseStrings.TagCount);
            }
        }

        public string ConcurrencyAction
        {
            get
            {
                return _licenseParameters.ValueForKey(LicenseStrings.KeyCAction);
            }
        }

        public KeyValuePairCollection ConcurrencyExports
        {
            get
            {
                return _licenseParameters.PairsForKey(LicenseStrings.TagExport);
            }
        }

        /// <summary>
        /// Each export check looks for a value among the Export pairs; for example,
        /// Export=&gt;Network makes this property true.
        /// </summary>
        public bool ConcurrencyHasNetworkExport
        {
            get
            {
                return ConcurrencyExports.HasPairWithValue(LicenseStrings.TagNetwork);
            }
        }

        public bool ConcurrencyHasDetachableExport
        {
            get
            {
                return ConcurrencyExports.HasPairWithValue(LicenseStrings.TagDetachable);
            }
        }

        public bool ConcurrencyHasRemoteDesktopsExport
        {
            get
            {
                return ConcurrencyExports.HasPairWithValue(LicenseStrings.TagRemoteDesktop);
            }
        }

        public bool ConcurrencyHasVirtualMachinesExport
        {
            get
            {
                return ConcurrencyExports.HasPairWithValue(LicenseStrings.TagVirtualMachine);
            }
        }

        public CountOptions ConcurrencyCountOption
        {
            get
            {
                // Returns Station when Count says Station and also when the Count value is missing
                // or unrecognised.
                CountOptions OptionValue = CountOptions.Station;
                switch (ConcurrencyCount)
                {
                    case LicenseStrings.TagLogin:
                        OptionValue = CountOptions.Login;
                        break;
                    case LicenseStrings.TagProcess:
                        OptionValue = CountOptions.Process;
                        break;
                    case LicenseStrings.TagStation:
                        OptionValue = CountOptions.Station;
                        break;
                }
                return OptionValue;
            }
        }

        public MultiUserOptions MultiUserOption
        {
            get
            {
                // Seats text maps as follows: "1" is SingleUser, "Unlimited" is Unlimited and
                // FREE_PARAM is DefinedNumber. Any other text goes through Seats and is
                // DefinedNumber when the number is above -32752 and at most 32752. Text that does
                // not parse gives Seats 0, so it also yields DefinedNumber; "40000" yields
                // Undefined, as does an empty value.
                MultiUserOptions FeatureValue = MultiUserOptions.Undefined;
                string SeatsValue = _licenseParameters.ValueForKey(LicenseStrings.AttributeSeats);
                if (!string.IsNullOrEmpty(SeatsValue))
                {
                    if (SeatsValue == "1")
                    {
                        FeatureValue = MultiUserOptions.SingleUser;
                    }
                    else if (SeatsValue == LicenseStrings.ValueUnlimited)
                    {
                        FeatureValue = MultiUserOptions.Unlimited;
                    }
                    else if (SeatsValue == LicenseStrings.ValueFree)
                    {
                        FeatureValue = MultiUserOptions.DefinedNumber;
                    }
                    else
                    {
                        int Number;
                        Number = Seats;
                        if (Number > -32752 && Number <= 32752)
                        {
                            FeatureValue = MultiUserOptions.DefinedNumber;
                        }
                    }
                }
                return FeatureValue;
            }
        }

       
        #region expiration
        public DateTime ExpirationDate
        {
            get
            {
                // Returns 2038-01-19 for types other than Expiration. For Expiration, the Date
                // value is parsed with the current culture, and a failed parse leaves
                // DateTime.MinValue rather than this fixed date.
                DateTime ExpirationDate = new DateTime(2038, 1, 19);
                if (LicensingType == LicensingTypes.Expiration)
                {
                    string DateValue = _licenseParameters.ValueForKey(LicenseStrings.AttributeDate);

                    DateTime.TryParse(DateValue, out ExpirationDate);
                }
                return ExpirationDate;
            }
        }

        public int ExpirationDaysAdd
        {
            get
            {
                // Zero unless the type is Expiration and Days parses as an integer.
                int ExpirationDaysAdd = 0;
                if (LicensingType == LicensingTypes.Expiration)
                {
                    string DayValue = _licenseParameters.ValueForKey(LicenseStrings.AttributeDays);
                    int.TryParse(DayValue, out ExpirationDaysAdd);
                }
                return ExpirationDaysAdd;
            }
        }

        public bool ExpirationDateIsFreeParam
        {
            get
            {
                bool IsFreeparam = false;
                // Reported whatever the license type is, unlike ExpirationDate.
                if (_licenseParameters.ValueForKeyIsFree(LicenseStrings.AttributeDate))
                {
                    IsFreeparam = true;
                }
                return IsFreeparam;
            }
        }

        public bool ExpirationDaysAddIsFreeParam
        {
            get
            {
                bool IsFreeparam = false;
                if (_licenseParameters.ValueForKeyIsFree(LicenseStrings.AttributeDays))
                {
                    IsFreeparam = true;
                }
                return IsFreeparam;
            }
        }
        #endregion

        #region timespan

        public int TimeSpan
        {
            get
            {
                // -1 marks a type other than TimeSpan or an empty Days value. Days text that does
                // not parse yields 0, because TryParse resets its out value.
                int TimeSpan = -1;
                if (LicensingType == LicensingTypes.TimeSpan)
                {
                    string DaysValue = _licenseParameters.ValueForKey(LicenseStrings.AttributeDays);
                    if (DaysValue != String.Empty)
                    {
                        int.TryParse(DaysValue, out TimeSpan);
                    }
                }
                return TimeSpan;
            }
        }

        public DateTime ExpirationDateForTimeSpan
        {
            get
            {
                // DateTime.MinValue when the type is not TimeSpan or when the Date value does not
                // parse.
                DateTime ExpirationDate = DateTime.MinValue;
                if (LicensingType == LicensingTypes.TimeSpan)
                {
                    string DateValue = _licenseParameters.ValueForKey(LicenseStrings.AttributeDate);
                    DateTime.TryParse(DateValue, out ExpirationDate);
                }
                return ExpirationDate;
            }
        }

        public bool TimeSpanIsFreeParam
        {
            get
            {
                return _licenseParameters.ValueForKeyIsFree(LicenseStrings.AttributeDays);
            }
        }

        #endregion

        #region executions
        public int Executions
        {
            get
            {
                // -1 for types other than Executions or an empty MaxActivations value; text that
                // does not parse yields 0.
                int Executions = -1;
                if (LicensingType == LicensingTypes.Executions)
                {
                    string ExecutionsValue = _licenseParameters.ValueForKey(LicenseStrings.AttributeMaxActivations);
                    if (ExecutionsValue != String.Empty)
                    {
                        int.TryParse(ExecutionsValue, out Executions);
                    }
                }
                return Executions;
            }
        }

        public int CurrentExecutions
        {
            get
            {
                // Defaults to 0 rather than -1, so a missing current count and an unparsable one
                // look the same.
                int Executions = 0;
                if (LicensingType == LicensingTypes.Executions)
                {
                    string ExecutionsValue = _licenseParameters.ValueForKey(LicenseStrings.AttributeCurrentActivations);
                    if (ExecutionsValue != String.Empty)
                    {
                        int.TryParse(ExecutionsValue, out Executions);
                    }
                }
                return Executions;
            }
        }

        public bool ExecutionsIsFreeParam
        {
            get
            {
                return _licenseParameters.ValueForKeyIsFree(LicenseStrings.AttributeMaxActivations);
            }
        }

        #endregion 
        public int Seats
        {
            get
            {
                // Returns 0 for empty, Unlimited or unparsable seat text; for example, "25" gives
                // 25.
                int Seats = 0;
                String seat = _licenseParameters.ValueForKey(LicenseStrings.AttributeSeats);
                if (seat != String.Empty && seat != LicenseStrings.ValueUnlimited)
                {
                    int.TryParse(seat, out Seats);
                }
                return Seats;
            }
        }

        public bool SeatsUnlimited
        {
            get
            {
                // True only when the Seats value is exactly "Unlimited".
                bool Seats = false;
                string seat = _licenseParameters.ValueForKey(LicenseStrings.AttributeSeats);
                if (seat != String.Empty)
                {
                    Seats = seat == LicenseStrings.ValueUnlimited;
                }
                return Seats;
            }
        }

        public bool SeatsIsFreeParam
        {
            get
            {
                return _licenseParameters.ValueForKeyIsFree(LicenseStrings.AttributeSeats);
            }
        }
        public LicensingTypes LicensingType
        {
            get
            {
                // Any type not listed, including a missing one, falls back to Perpetual, the same
                // as the SecurePerpetual types.
                LicensingTypes TypeValue = LicensingTypes.Perpetual;
                switch (LicenseType)
                {
                    case LicenseStrings.TypeSecureCounter:
                    case LicenseStrings.TypeSecureLocalCounter:
                    case LicenseStrings.TypeClassicCounter:
                    case LicenseStrings.TypeClassicNet:
                        TypeValue = LicensingTypes.Executions;
                        break;
                    case LicenseStrings.TypeClassicTimer:
                    case LicenseStrings.TypeSecureTimer:
                        TypeValue = LicensingTypes.Expiration;
                        break;
                    case LicenseStrings.TypeSecurePerpetual:
                    case LicenseStrings.TypeSecureSimplePerpetual:
                        TypeValue = LicensingTypes.Perpetual;
                        break;
                    case LicenseStrings.TypeSecureTrial:
                        TypeValue = LicensingTypes.TimeSpan;
                        break;
                    case LicenseStrings.TypeFullFree:
                        TypeValue = LicensingTypes.FullFreeParams;
                        break;
                    default:
                        break;
                }
                return TypeValue;
            }
        }

        public KeyValuePairCollection LicenseParameters
        {
            get
            {
                return _licenseParameters;
            }

            set
            {
                if (value != null)
                {
                    _licenseParameters = value;
                }
            }
        }

        public KeyValuePairCollection FreeParameters
        {
            get
            {
                // Every pair whose value is the FREE_PARAM marker, whatever its key.
                return _licenseParameters.PairsForValue(LicenseStrings.ValueFree);
            }
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Fills free parameters by key from inParameters, replacing only pairs that currently hold
        /// FREE_PARAM; keys that are not already free are never added. Returns true when nothing
        /// was free, or when HasFreeParams finds no marker left after the updates. A false result
        /// means some pair still holds FREE_PARAM.
        /// </summary>
        public bool SetFreeParameters(KeyValuePairCollection inParameters)
        {
            bool Successful;
            if (HasFreeParams)
            {
                //only support replace existing value for key
                KeyValuePairCollection PossibleFrees = this.FreeParameters;
                foreach (KeyValuePair KVP in PossibleFrees)
                {
                    string Value = inParameters.ValueForKey(KVP.Key);
                    // An empty supplied value leaves the pair unchanged.
                    if (Value != string.Empty)
                    {
                        KVP.Value = Value;
                    }
                }
                Successful = !HasFreeParams;
            }
            else
            {
                Successful = true;
            }
            return Successful;
        }

        #endregion

        #region Private Variables

        private KeyValuePairCollection _licenseParameters;

        #endregion
    }
}
