using System;
using System.Collections.Generic;
using System.Diagnostics;

using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm
{
    /// <summary>
    /// This class contains information and handles setters and getters of the application variables.
    /// </summary>
    public class MainAppContextInfo
    {
        #region Member fields

        /// <summary>
        /// The database
        /// </summary>
        private HaspSrmDB _haspSrmDB;

        /// <summary>
        /// All vendors
        /// </summary>
        private List<IVendor> _arrayOfAllVendors;

        /// <summary>
        /// The currently logged vendor
        /// </summary>
        private IVendor _currentVendor;

        /// <summary>
        /// The authorizations of the currently logged user
        /// </summary>
        private int _userAuthorizations;

        /// <summary>
        /// The authorizations of the currently logged vendor
        /// </summary>
        private int _vendorAuthorizations;

        /// <summary>
        /// The username of the currently logged user
        /// </summary>
        private string _loggedUsername;

        /// <summary>
        /// The server of the currently logged user
        /// </summary>
        private string _loggedServer;

        /// <summary>
        /// The port of the currently logged user
        /// </summary>
        private string _loggedPort;

        /// <summary>
        /// The member represents wheter or not to relogin the user on application exit.
        /// </summary>
        private bool _reloginOnAppExit;

        /// <summary>
        /// Determines if Distribution Center system is on.
        /// </summary>
        private bool _dcEnabled;

        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MainAppContextInfo"/> class.
        /// </summary>
        public MainAppContextInfo()
        {
            _haspSrmDB = null;
            _arrayOfAllVendors = null;
            _currentVendor = null;
            _userAuthorizations = 0;
            _vendorAuthorizations = 0;
            _loggedUsername = String.Empty;
            _loggedServer = String.Empty;
            _loggedPort = String.Empty;
            _reloginOnAppExit = true;
        }

        #region Setters and Getters

        /// <summary>
        /// Gets or sets the HaspSrmDB object.
        /// </summary>
        /// <value>The HaspSrmDB object.</value>
        public HaspSrmDB HaspSrmDB
        {
            [DebuggerStepThrough]
            get { return _haspSrmDB; }
            set { _haspSrmDB = value; }
        }

        /// <summary>
        /// Gets or sets the list of vendors.
        /// </summary>
        /// <value>The list of vendors.</value>
        public List<IVendor> AllVendors
        {
            [DebuggerStepThrough]
            get { return _arrayOfAllVendors; }
            set {_arrayOfAllVendors = value; }
        }

        /// <summary>
        /// Gets or sets the Vendor object.
        /// </summary>
        /// <value>The current Vendor object.</value>
        public IVendor CurrentVendor
        {
            [DebuggerStepThrough]
            get { return _currentVendor; }
            set { _currentVendor = value; }
        }
        /// <summary>
        /// Gets or sets authorizations of the currently logged user
        /// </summary>
        /// <value>The authorizations of the user.</value>
        public int UserAuthorizations
        {
            get { return _userAuthorizations; }
            set { _userAuthorizations = value; }
        }

        /// <summary>
        /// Gets or sets authorizations of the currently logged vendor
        /// </summary>
        /// <value>The authorizations of the vendor.</value>
        public int VendorAuthorizations
        {
            get { return _vendorAuthorizations; }
            set { _vendorAuthorizations = value; }
        }

        /// <summary>
        /// Gets or sets the username of currently logged user
        /// </summary>
        /// <value>The username.</value>
        public string LoggedUsername
        {
            get { return _loggedUsername; }
            set { _loggedUsername = value; }
        }

        /// <summary>
        /// Gets or sets the server of the currently logged user
        /// </summary>
        /// <value>The server.</value>
        public string LoggedServer
        {
            get { return _loggedServer; }
            set { _loggedServer = value; }
        }

        /// <summary>
        /// Gets or sets the port of the currently logged user
        /// </summary>
        /// <value>The port</value>
        public string LoggedPort
        {
            get { return _loggedPort; }
            set { _loggedPort = value; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [relogin on app exit].
        /// </summary>
        /// <value><c>true</c> if [relogin on app exit]; otherwise, <c>false</c>.</value>
        public bool ReloginOnAppExit
        {
            get { return _reloginOnAppExit; }
            set { _reloginOnAppExit = value; }
        }

        /// <summary>
        /// Checks whether HaspHL Classic are allowed.
        /// </summary>
        /// <returns>allowed</returns>
        public bool HaspHLClassicAllowed
        {
            get
            {
                bool allowed = false;

                return allowed;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether distribution channels are enabled.
        /// </summary>
        /// <value><c>true</c> if [distribution channels enabled]; otherwise, <c>false</c>.</value>
        public bool DistributionChannelsEnabled
        {
            get { return _dcEnabled; }
            set { _dcEnabled = value; }
        }
        #endregion


        #region Getting the rest from the factoryDB

        /// <summary>
        /// Gets the vendor by id.
        /// </summary>
        /// <param name="inVendorId">The in vendor id.</param>
        /// <returns></returns>
        public IVendor GetVendorById(int inVendorId)
        {
            IVendor selVendor = HaspSrmDB.HaspGetNewVendor();

            foreach (IVendor loopVendor in _arrayOfAllVendors)
            {
                if (loopVendor.VendorID == inVendorId)
                {
                    selVendor = loopVendor;
                    break;
                }
            }

            return selVendor;
        }
        #endregion
    }
}
