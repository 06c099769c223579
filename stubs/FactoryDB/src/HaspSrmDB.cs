// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the client connection. The server's work is done in-process on the XML store of the server named in
// the login URL (see Store.cs). This part: login, session and idle run-out, rights, vendors, activity log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        /// <summary>Environment variable with the idle minutes after which a session runs out (default 30).</summary>
        public const string SessionMinutesVariable = "FACTORYDB_SESSION_MINUTES";
        private const string LoginPath = "/HASPLogin";
        private const string PasswordMask = "********";

        private Store _store;
        private Guid _session;
        private int _userId;
        private string _appName;
        private DateTime _lastCall;
        private bool _runOut;

        public string ServerVersionDB { get; set; }
        public bool Is2Point50Upgrade { get; set; }

        #region Login and session

        /// <summary>Logs in to the server at inUrl (https://host:port/HASPLogin, host being this machine).</summary>
        public FdbReturnCode HaspInit(string inUrl, string inUserName, string inPassword, string inAppName)
        {
            _store = null;
            _runOut = false;
            ErrorTranslator.LastErrorCode = null;

            Uri uri;
            if (!Uri.TryCreate(inUrl, UriKind.Absolute, out uri) || uri.Host.Length == 0
                || (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp))
                return FdbReturnCode.FDB_INVOKER_INET_ERROR_INVALID_URL;
            if (!string.Equals(uri.AbsolutePath.TrimEnd('/'), LoginPath, StringComparison.OrdinalIgnoreCase))
                return FdbReturnCode.FDB_INVOKER_INVALID_SERVICE;
            if (!IsThisMachine(uri.Host))
                return FdbReturnCode.FDB_INVOKER_CONNECTION_FAILED;

            Store store;
            try
            {
                store = Store.Open(uri.Host, uri.Port);
            }
            catch (Exception ex)
            {
                ErrorTranslator.LastErrorCode = ex.Message;
                return FdbReturnCode.FDB_SERVER_DB_ERROR_CONNECTING;
            }

            lock (store)
            {
                XElement user = store.Rows("Users").FirstOrDefault(
                    u => string.Equals(Store.Str(u, "UserName"), inUserName, StringComparison.OrdinalIgnoreCase));
                if (user == null || !Store.CheckPassword(user, inPassword))
                    return FdbReturnCode.FDB_SERVER_WRONG_USERNAME_OR_PASSWORD;
                if (Store.Bool(user, "Locked"))
                    return FdbReturnCode.FDB_SERVER_USER_LOCKED;

                _store = store;
                _userId = Store.Int(user, "ID");
                ServerVersionDB = Store.Str(store.Root, "Version");
            }
            _session = Guid.NewGuid();
            _appName = inAppName;
            _lastCall = DateTime.UtcNow;
            ErrorTranslator.SessionTimeOut = false;
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>Checks the session (and runs it out when idle too long) without doing anything else.</summary>
        public FdbReturnCode HaspValidateSession()
        {
            return Call(() => FdbReturnCode.FDB_SUCCESS);
        }

        private static bool IsThisMachine(string inHost)
        {
            string host = inHost.Trim('[', ']');
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
            {
                return IPAddress.IsLoopback(address) || NetworkInterface.GetAllNetworkInterfaces()
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses).Any(a => a.Address.Equals(address));
            }
            string name = Dns.GetHostName();
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, name, StringComparison.OrdinalIgnoreCase)
                || host.StartsWith(name + ".", StringComparison.OrdinalIgnoreCase);
        }

        private static TimeSpan IdleLimit
        {
            get
            {
                double minutes;
                string text = Environment.GetEnvironmentVariable(SessionMinutesVariable);
                if (!double.TryParse(text, System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.InvariantCulture, out minutes) || minutes <= 0)
                    minutes = 30;
                return TimeSpan.FromMinutes(minutes);
            }
        }

        /// <summary>
        /// Runs one server call: checks the session, rereads the store when another process changed it,
        /// and saves the store when inSave is set and the call succeeded.
        /// </summary>
        private FdbReturnCode Call(Func<FdbReturnCode> inBody, bool inSave = false)
        {
            if (_store == null)
                return FdbReturnCode.FDB_INVOKER_NOT_LOGGEDIN;
            if (_runOut || DateTime.UtcNow - _lastCall > IdleLimit)
            {
                _runOut = true;
                ErrorTranslator.SessionTimeOut = true;
                return FdbReturnCode.FDB_SERVER_SESSION_TIME_RUN_OUT;
            }
            _lastCall = DateTime.UtcNow;
            ErrorTranslator.LastErrorCode = null;
            lock (_store)
            {
                try
                {
                    _store.Refresh();
                    FdbReturnCode rc = inBody();
                    if (inSave && rc == FdbReturnCode.FDB_SUCCESS)
                        _store.Save();
                    else if (inSave)
                        _store.Refresh(true);
                    return rc;
                }
                catch (System.IO.IOException ex)
                {
                    ErrorTranslator.LastErrorCode = ex.Message;
                    return FdbReturnCode.FDB_SERVER_DB_ERROR_EXECUTING_SQL;
                }
                catch (System.Xml.XmlException ex)
                {
                    ErrorTranslator.LastErrorCode = ex.Message;
                    return FdbReturnCode.FDB_SERVER_TAMPERING_DETECTED_IN_DB;
                }
            }
        }

        /// <summary>Takes the edit lock of one row for this session (again if it already holds it).</summary>
        private FdbReturnCode Lock(string inKey, FdbReturnCode inLockedCode)
        {
            Guid holder;
            if (_store.EditLocks.TryGetValue(inKey, out holder) && holder != _session)
                return inLockedCode;
            _store.EditLocks[inKey] = _session;
            return FdbReturnCode.FDB_SUCCESS;
        }

        private bool LockedByOther(string inKey)
        {
            Guid holder;
            return _store.EditLocks.TryGetValue(inKey, out holder) && holder != _session;
        }

        private bool HeldBySelf(string inKey)
        {
            Guid holder;
            return _store.EditLocks.TryGetValue(inKey, out holder) && holder == _session;
        }

        private void Unlock(string inKey)
        {
            if (!LockedByOther(inKey))
                _store.EditLocks.Remove(inKey);
        }

        /// <summary>Ends this session's edit of one row: refused while another session holds its lock.</summary>
        private FdbReturnCode EndEdit(string inKey, FdbReturnCode inNotInEditCode)
        {
            if (LockedByOther(inKey))
                return inNotInEditCode;
            Unlock(inKey);
            return FdbReturnCode.FDB_SUCCESS;
        }

        #endregion

        #region Rights

        private XElement CurrentUser
        {
            get { return _store.Row("Users", _userId); }
        }

        private int RightsOf(XElement inUser)
        {
            int rights = 0;
            if (inUser != null)
            {
                foreach (int roleId in Store.Ids(inUser, "Roles"))
                {
                    XElement role = _store.Row("Roles", roleId);
                    if (role != null)
                        rights |= Store.Int(role, "Rights");
                }
            }
            return rights;
        }

        private bool Has(int inRights)
        {
            return (RightsOf(CurrentUser) & inRights) != 0;
        }

        /// <summary>The vendors a user works for: those given to a system user, the channel's vendor for a channel user.</summary>
        private List<int> VendorIdsOf(XElement inUser)
        {
            if (Store.Enum(inUser, "Type", UserType.System) == UserType.DistributionChannel)
            {
                XElement channel = _store.Row("Channels", Store.Int(inUser, "Channel"));
                return channel == null ? new List<int>() : new List<int> { Store.Int(channel, "VendorID") };
            }
            return Store.Ids(inUser, "Vendors");
        }

        public FdbReturnCode HaspGetCurrentUserAuthorizations(ref int refAuthorizations)
        {
            int rights = 0;
            FdbReturnCode rc = Call(() =>
            {
                rights = RightsOf(CurrentUser);
                return FdbReturnCode.FDB_SUCCESS;
            });
            if (rc == FdbReturnCode.FDB_SUCCESS)
                refAuthorizations = rights;
            return rc;
        }

        public FdbReturnCode HaspGetCurrentVendorAuthorizations(IVendor inVendor, ref int refAuthorizations)
        {
            int rights = 0;
            FdbReturnCode rc = Call(() =>
            {
                if (inVendor == null || !VendorIdsOf(CurrentUser).Contains(inVendor.VendorID))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                rights = RightsOf(CurrentUser);
                return FdbReturnCode.FDB_SUCCESS;
            });
            if (rc == FdbReturnCode.FDB_SUCCESS)
                refAuthorizations = rights;
            return rc;
        }

        /// <summary>Whether distribution channels are in use on this server.</summary>
        public FdbReturnCode GetDCAbility(out bool outEnabled)
        {
            bool enabled = false;
            FdbReturnCode rc = Call(() =>
            {
                enabled = Store.Bool(_store.Settings, "DCAbility");
                return FdbReturnCode.FDB_SUCCESS;
            });
            outEnabled = enabled;
            return rc;
        }

        public FdbReturnCode SetDCAbility(bool inEnabled)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                Store.Set(_store.Settings, "DCAbility", inEnabled);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        #endregion

        #region Vendors

        private static Vendor ToVendor(XElement inRow)
        {
            return new Vendor
            {
                VendorID = Store.Int(inRow, "ID"),
                VendorIdentifier = Store.Int(inRow, "Identifier"),
                Name = Store.Str(inRow, "Name"),
                BatchCode = Store.Str(inRow, "BatchCode"),
                Description = Store.Str(inRow, "Description"),
                Is2Point50 = Store.Bool(inRow, "Is2Point50"),
                FeaturesCount = 0
            };
        }

        /// <summary>The vendors (batches) of the logged-in user.</summary>
        public FdbReturnCode HaspGetVendors(out List<IVendor> outVendors)
        {
            List<IVendor> vendors = null;
            FdbReturnCode rc = Call(() =>
            {
                List<int> ids = VendorIdsOf(CurrentUser);
                vendors = _store.Rows("Vendors").Where(v => ids.Contains(Store.Int(v, "ID")))
                    .Select(v => (IVendor)ToVendorWithCounts(v)).ToList();
                return vendors.Count > 0 ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_NO_VENDORS;
            });
            outVendors = vendors;
            return rc;
        }

        public FdbReturnCode HaspReloadVendors(out List<IVendor> outVendors)
        {
            return HaspGetVendors(out outVendors);
        }

        private Vendor ToVendorWithCounts(XElement inRow)
        {
            Vendor vendor = ToVendor(inRow);
            vendor.FeaturesCount = _store.Rows("Features").Count(f => Store.Int(f, "VendorID") == vendor.VendorID);
            return vendor;
        }

        public IVendor HaspGetNewVendor()
        {
            return new Vendor();
        }

        /// <summary>Saves the name and description of a batch.</summary>
        public FdbReturnCode HaspUpdateVendor(ref IVendor refVendor)
        {
            IVendor vendor = refVendor;
            FdbReturnCode rc = Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = vendor == null ? null : _store.Row("Vendors", vendor.VendorID);
                if (row == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                if (string.IsNullOrEmpty(vendor.Name))
                    return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
                if (_store.Rows("Vendors").Any(v => v != row && string.Equals(Store.Str(v, "Name"), vendor.Name, StringComparison.OrdinalIgnoreCase)))
                    return FdbReturnCode.FDB_VENDOR_NAME_IS_NOT_UNIQUE;
                Store.Set(row, "Name", vendor.Name);
                Store.Set(row, "Description", vendor.Description);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            return rc;
        }

        #endregion

        #region Activity log

        /// <summary>Records an activity (one of the client's activity type numbers) for a vendor.</summary>
        public FdbReturnCode HaspInsertActivity(int inVendorId, int inActivityType)
        {
            return Call(() =>
            {
                if (_store.Row("Vendors", inVendorId) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                XElement row = new XElement("Activity");
                Store.Set(row, "ID", _store.NextId("Activities"));
                Store.Set(row, "VendorID", inVendorId);
                Store.Set(row, "Type", inActivityType);
                Store.Set(row, "UserID", _userId);
                Store.Set(row, "Date", Store.Now());
                _store.Table("Activities").Add(row);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HASPGetActivityList(int inVendorId, out List<IRnDActivity> outActivities)
        {
            List<IRnDActivity> activities = null;
            FdbReturnCode rc = Call(() =>
            {
                activities = _store.Rows("Activities").Where(a => Store.Int(a, "VendorID") == inVendorId)
                    .Select(a => (IRnDActivity)new RnDActivity { ActivityTypeID = Store.Int(a, "Type"), CreationDate = Store.Str(a, "Date") })
                    .ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outActivities = activities;
            return rc;
        }

        #endregion
    }
}
