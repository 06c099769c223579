using System;
using System.Globalization;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm
{
    /// <summary>
    /// Gives the texts of the application: each HaspSrmStringID and FactorySrmResult is looked up by its
    /// name in the FactorySrmResultStrings table. A name the table lacks gives the name itself, never null.
    /// </summary>
    internal class FactorySrmResultStringsManager
    {
        private static FactorySrmResultStringsManager _instance;
        private static readonly object _instanceLock = new object();

        private FactorySrmResultStringsManager()
        {
        }

        public static FactorySrmResultStringsManager Instance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new FactorySrmResultStringsManager();
                }
                return _instance;
            }
        }

        public string GetString(HaspSrmStringID inStringID)
        {
            return GetString(inStringID, FactorySrmResultStrings.Culture);
        }

        /// <summary>The text with its {0} replaced by inName.</summary>
        public string GetString(HaspSrmStringID inStringID, string inName)
        {
            return string.Format(GetString(inStringID), inName);
        }

        public string GetString(HaspSrmStringID inStringID, CultureInfo inCultureInfo)
        {
            return Lookup(inStringID.ToString(), inCultureInfo) ?? inStringID.ToString();
        }

        public string GetString(FactorySrmResult inResult)
        {
            // OK, Success and BSAPP_SUCCESS share one value: take the text of whichever name has one.
            foreach (string name in Enum.GetNames(typeof(FactorySrmResult)))
            {
                if ((FactorySrmResult)Enum.Parse(typeof(FactorySrmResult), name) == inResult)
                {
                    string text = Lookup(name, FactorySrmResultStrings.Culture);
                    if (text != null)
                    {
                        return text;
                    }
                }
            }
            return inResult.ToString();
        }

        /// <summary>The name of a product's locking type (IProduct.LockType).</summary>
        public string GetLockingTypeStringByID(int inLockType)
        {
            switch ((ProductLockType)inLockType)
            {
                case ProductLockType.HL:
                    return GetString(HaspSrmStringID.AXNB_LockingTypeHL);
                case ProductLockType.SL:
                    return GetString(HaspSrmStringID.AXNB_LockingTypeSL);
                case ProductLockType.HL_SL:
                    return GetString(HaspSrmStringID.AXNB_LockingTypeHLSL);
                default:
                    return string.Empty;
            }
        }

        private static string Lookup(string inName, CultureInfo inCultureInfo)
        {
            return FactorySrmResultStrings.ResourceManager.GetString(inName, inCultureInfo ?? CultureInfo.CurrentUICulture);
        }
    }
}
