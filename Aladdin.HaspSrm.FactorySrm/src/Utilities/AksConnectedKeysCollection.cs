/*
 * Builds and holds a map from key identifier to PrilerenKeyHandler for the hardware keys that the
 * runtime reports for a list of vendors. Each vendor's code is first looked up in the factory
 * database, and the runtime is then asked for that vendor's containers. The constructor runs this
 * scan once, and RefreshConnectedKeysList clears the map and runs it again; both store the
 * resulting status in HaspError. Callers then fetch handlers by identifier or by position, with
 * GetKeysCount giving the upper bound for positions.
 */
using System.Collections.Generic;
using Aladdin.VendorCenter.HaspApi;
using Aladdin.VendorCenter.FactoryDB;

using Aladdin.HaspSrm;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
	class AksConnectedKeysCollection
	{
		#region Members
        private MainAppContext _appContext;
        private List<IVendor> _vendorsList;
        private HaspError     _haspError;
        /// <summary>
        /// Holds the status of the latest scan, whether it came from the constructor or from a
        /// refresh.
        /// </summary>
        public HaspError HaspError { get{ return _haspError; } }

		private Dictionary<long, PrilerenKeyHandler> _connectedKeys = 
            new Dictionary<long, PrilerenKeyHandler>();
        #endregion Members

        #region Constructors
        public AksConnectedKeysCollection(
            List<IVendor> inVendorsList,
			MainAppContext inAppContext
        )
        {
            _appContext = inAppContext;
            _vendorsList = inVendorsList;
            _connectedKeys = new Dictionary<long, PrilerenKeyHandler>();
            // The scan runs during construction, so the map is already filled and HaspError
            // already set when the object is returned.
            _haspError = GetConnectedKeysList();
        }

        #endregion Constructors

        #region Operation with key collection
        public HaspError RefreshConnectedKeysList()
        {
            // The map must be cleared first because the scan adds entries with Add, which throws
            // on an identifier that is already present.
            _connectedKeys.Clear();
            _haspError = GetConnectedKeysList();
            return _haspError;            
        }
        public PrilerenKeyHandler GetKeyHandler(long inKeyIdentifier)
        {
            // An identifier that the last scan did not find gives null.
            PrilerenKeyHandler oKeyHandler = null;
            if (_connectedKeys.ContainsKey(inKeyIdentifier))
            {
                oKeyHandler = _connectedKeys[inKeyIdentifier];
            }
            return oKeyHandler;
        }
        public PrilerenKeyHandler GetKeyByIndex(int inIndex)
        {
            int nCount = 0;
            PrilerenKeyHandler oKeyHandler = null;

            // Position follows the dictionary's enumeration order, so index 0 is the first handler
            // yielded; a negative index, or one at or past GetKeysCount, leaves the result null.
            foreach (PrilerenKeyHandler keyHandler in _connectedKeys.Values)
            {
                if (nCount == inIndex)
                {
                    oKeyHandler = keyHandler;
                    break;
                }
                nCount++;
            }
            return oKeyHandler;
        }
        public int GetKeysCount()
        {
            return _connectedKeys.Count;
        }
        #endregion Operation with key collection

        private HaspError GetConnectedKeysList()
		{
            // This value is returned whenever no container query runs, for example with an empty
            // vendor list or when every code lookup fails, because only a query overwrites it.
            HaspError  haspError = HaspError.HASP_MEM_RANGE;
			HaspContainerCollection containerState = null;

                string vendorID;
                foreach (IVendor vendor in _vendorsList)
                {
                    vendorID = string.Empty;
					FdbReturnCode frc = _appContext.ContextInfo.HaspSrmDB.HaspGetVendorCode(
                        vendor.VendorID, out vendorID
                    );
					containerState = null;
                    // A failed code lookup skips this vendor and leaves haspError holding the
                    // previous vendor's result.
                    if (frc == FdbReturnCode.SDB_RET_OK)
                    {
                        haspError = RuntimeEnvrionment.GetContainers(
                            HaspType.AnyHasp,
                            HaspLocation.Any,
                            null,
                            vendorID,
                            out containerState
                        );
                        if (haspError == HaspError.HASP_STATUS_OK)
                        {
                            if (containerState != null)
                            {
                                foreach (HaspContainer hasp in containerState)
                                {
                                    // Containers whose Id is 0 are not added to the map.
                                    if (hasp.Id != 0)
                                    {
                                        PrilerenKeyHandler aksKeyHandler =
                                            new PrilerenKeyHandler(hasp.Id,
                                                              vendor,
                                                              _appContext);
                                        // Add throws if a KeyIdentifier repeats within one scan,
                                        // for example when two vendors report the same key.
                                        _connectedKeys.Add(
                                            aksKeyHandler.KeyIdentifier,
                                            aksKeyHandler);
                                    }
                                }
                            }
                        }

                        else if (haspError != HaspError.HASP_NO_DRIVER)
                        {
                            // Any error other than a missing driver stops the scan of later
                            // vendors and is returned, and the keys already added stay in the map;
                            // a missing driver only moves on to the next vendor.
                            break;
                        }

                    }
                }
                // Another vendor with no key connected does not hide the keys found for one before it.
                if (haspError == HaspError.HASP_NO_KEYS_FOUND && _connectedKeys.Count > 0)
                {
                    haspError = HaspError.HASP_STATUS_OK;
                }
                return haspError;
		}
	}
}
