// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// users and roles (list, read, add, edit with an edit lock, lock/unlock, passwords).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        private static string UserLock(int inId)
        {
            return "User:" + inId;
        }

        private Role ToRole(XElement inRow)
        {
            return new Role { ID = Store.Int(inRow, "ID"), Name = Store.Str(inRow, "Name") };
        }

        /// <summary>Copies a stored user into the given object. The password is never handed out.</summary>
        private void FillUser(IUser outUser, XElement inRow)
        {
            outUser.AccountID = Store.Int(inRow, "ID");
            outUser.UserName = Store.Str(inRow, "UserName");
            outUser.FullName = Store.Str(inRow, "FullName");
            outUser.EMail = Store.Str(inRow, "EMail");
            outUser.Description = Store.Str(inRow, "Description");
            outUser.Password = PasswordMask;
            outUser.Locked = Store.Bool(inRow, "Locked");
            outUser.Type = Store.Enum(inRow, "Type", UserType.System);
            outUser.DistributionChannelID = Store.Int(inRow, "Channel");
            outUser.Roles = Store.Ids(inRow, "Roles").Select(id => _store.Row("Roles", id)).Where(r => r != null)
                .Select(r => (IRole)ToRole(r)).ToList();
            outUser.Vendors = VendorIdsOf(inRow).Select(id => _store.Row("Vendors", id)).Where(v => v != null)
                .Select(v => (IVendor)ToVendor(v)).ToList();
        }

        private IUser ToUser(XElement inRow)
        {
            User user = new User();
            FillUser(user, inRow);
            return user;
        }

        /// <summary>Writes the editable fields, roles and vendors of a user object into its row.</summary>
        private FdbReturnCode WriteUser(XElement inRow, IUser inUser, FdbReturnCode inNotUniqueCode)
        {
            if (string.IsNullOrEmpty(inUser.UserName))
                return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
            if (_store.Rows("Users").Any(u => u != inRow
                    && string.Equals(Store.Str(u, "UserName"), inUser.UserName, StringComparison.OrdinalIgnoreCase)))
                return inNotUniqueCode;
            List<int> roles = (inUser.Roles ?? new List<IRole>()).Where(r => r != null).Select(r => r.ID).ToList();
            if (roles.Count == 0)
                return FdbReturnCode.FDB_NO_ROLES;
            if (roles.Any(id => _store.Row("Roles", id) == null))
                return FdbReturnCode.FDB_SERVER_PARAMETER_DONT_EXIST_IN_DB;
            List<int> vendors = (inUser.Vendors ?? new List<IVendor>()).Where(v => v != null).Select(v => v.VendorID).ToList();
            if (vendors.Any(id => _store.Row("Vendors", id) == null))
                return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
            if (inUser.Type == UserType.DistributionChannel)
            {
                if (_store.Row("Channels", inUser.DistributionChannelID) == null)
                    return FdbReturnCode.FDB_DISTRIBUTION_POINT_NOT_DEFINED;
            }
            else if (vendors.Count == 0)
            {
                return FdbReturnCode.FDB_NO_VENDORS;
            }

            Store.Set(inRow, "UserName", inUser.UserName);
            Store.Set(inRow, "FullName", inUser.FullName);
            Store.Set(inRow, "EMail", inUser.EMail);
            Store.Set(inRow, "Description", inUser.Description);
            Store.Set(inRow, "Locked", inUser.Locked);
            Store.Set(inRow, "Type", inUser.Type);
            Store.Set(inRow, "Channel", inUser.Type == UserType.DistributionChannel ? inUser.DistributionChannelID : 0);
            Store.Set(inRow, "Roles", roles);
            Store.Set(inRow, "Vendors", inUser.Type == UserType.DistributionChannel ? new List<int>() : vendors);
            return FdbReturnCode.FDB_SUCCESS;
        }

        /// <summary>All users (inVendorId 0) or those working for one vendor; only unlocked ones when inActiveOnly.</summary>
        public FdbReturnCode HaspGetAllUsers(int inVendorId, bool inActiveOnly, out List<IUser> outUsers)
        {
            List<IUser> users = null;
            FdbReturnCode rc = Call(() =>
            {
                users = _store.Rows("Users")
                    .Where(u => inVendorId == 0 || VendorIdsOf(u).Contains(inVendorId))
                    .Where(u => !inActiveOnly || !Store.Bool(u, "Locked"))
                    .Select(ToUser).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            outUsers = users;
            return rc;
        }

        public FdbReturnCode HaspGetUserData(ref IUser refUser)
        {
            IUser user = refUser;
            return Call(() =>
            {
                XElement row = user == null ? null : _store.Row("Users", user.AccountID);
                if (row == null)
                    return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;
                FillUser(user, row);
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        public IUser HaspGetNewUser()
        {
            return new User { Type = UserType.System };
        }

        /// <summary>Adds a role to the user object; it is stored by HaspInsertUser / HaspUpdateUser.</summary>
        public FdbReturnCode HaspAddRoleToUser(IRole inRole, ref IUser refUser)
        {
            IUser user = refUser;
            return Call(() =>
            {
                if (inRole == null || user == null || _store.Row("Roles", inRole.ID) == null)
                    return FdbReturnCode.FDB_SERVER_PARAMETER_DONT_EXIST_IN_DB;
                if (user.Roles == null)
                    user.Roles = new List<IRole>();
                if (!user.Roles.Any(r => r.ID == inRole.ID))
                    user.Roles.Add(inRole);
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        /// <summary>Adds a vendor to the user object; it is stored by HaspInsertUser / HaspUpdateUser.</summary>
        public FdbReturnCode HaspAddVendorToUser(IVendor inVendor, ref IUser refUser)
        {
            IUser user = refUser;
            return Call(() =>
            {
                if (inVendor == null || user == null || _store.Row("Vendors", inVendor.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                if (user.Vendors == null)
                    user.Vendors = new List<IVendor>();
                if (!user.Vendors.Any(v => v.VendorID == inVendor.VendorID))
                    user.Vendors.Add(inVendor);
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        public FdbReturnCode HaspInsertUser(ref IUser refUser)
        {
            IUser user = refUser;
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (user == null)
                    return FdbReturnCode.FDB_INVALID_INPUT;
                if (string.IsNullOrEmpty(user.Password))
                    return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
                XElement row = new XElement("User");
                Store.Set(row, "ID", _store.NextId("Users"));
                FdbReturnCode rc = WriteUser(row, user, FdbReturnCode.FDB_SERVER_PARAMETER_NOT_UNIQUE);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                Store.SetPassword(row, user.Password);
                _store.Table("Users").Add(row);
                FillUser(user, row);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>
        /// Takes the user's edit lock. The object's roles and vendors are emptied: the editor adds the chosen
        /// ones again before HaspUpdateUser.
        /// </summary>
        public FdbReturnCode HaspBeginUpdateUser(ref IUser refUser)
        {
            IUser user = refUser;
            return Call(() =>
            {
                if (user == null || _store.Row("Users", user.AccountID) == null)
                    return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;
                FdbReturnCode rc = Lock(UserLock(user.AccountID), FdbReturnCode.FDB_USER_LOCKED_IN_EDIT);
                if (rc == FdbReturnCode.FDB_SUCCESS)
                {
                    user.Roles = new List<IRole>();
                    user.Vendors = new List<IVendor>();
                }
                return rc;
            });
        }

        /// <summary>Saves a user (also used alone to lock or unlock one) and releases its edit lock.</summary>
        public FdbReturnCode HaspUpdateUser(ref IUser refUser)
        {
            IUser user = refUser;
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = user == null ? null : _store.Row("Users", user.AccountID);
                if (row == null)
                    return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;
                if (LockedByOther(UserLock(user.AccountID)))
                    return FdbReturnCode.FDB_USER_LOCKED_IN_EDIT;
                if (user.Locked && user.AccountID == _userId)
                    return FdbReturnCode.FDB_HASP_IS_A_PROTECTED_USER_IT_CANNOT_BE_UPDATED;
                FdbReturnCode rc = WriteUser(row, user, FdbReturnCode.FDB_SERVER_PARAMETER_IS_NOT_UNIQUE);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                Unlock(UserLock(user.AccountID));
                FillUser(user, row);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Releases the user's edit lock and brings the object back to what is stored.</summary>
        public FdbReturnCode HaspEndUpdateUser(ref IUser refUser)
        {
            IUser user = refUser;
            return Call(() =>
            {
                XElement row = user == null ? null : _store.Row("Users", user.AccountID);
                if (row == null)
                    return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;
                FdbReturnCode rc = EndEdit(UserLock(user.AccountID), FdbReturnCode.FDB_USER_NOT_IN_EDIT_MODE);
                if (rc == FdbReturnCode.FDB_SUCCESS)
                    FillUser(user, row);
                return rc;
            });
        }

        /// <summary>A user changes a password, giving the current one.</summary>
        public FdbReturnCode HaspChangeUserPassword(int inAccountId, string inOldPassword, string inNewPassword)
        {
            return Call(() =>
            {
                XElement row = _store.Row("Users", inAccountId);
                if (row == null)
                    return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;
                if (inAccountId != _userId && !Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                if (!Store.CheckPassword(row, inOldPassword))
                    return FdbReturnCode.FDB_WRONG_CURRENT_PASSWORD;
                if (string.IsNullOrEmpty(inNewPassword))
                    return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
                Store.SetPassword(row, inNewPassword);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>An administrator sets a user's password.</summary>
        public FdbReturnCode HaspResetUserPassword(int inAccountId, string inNewPassword)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement row = _store.Row("Users", inAccountId);
                if (row == null)
                    return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;
                if (string.IsNullOrEmpty(inNewPassword))
                    return FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY;
                Store.SetPassword(row, inNewPassword);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HaspGetAllRoles(out List<IRole> outRoles)
        {
            List<IRole> roles = null;
            FdbReturnCode rc = Call(() =>
            {
                roles = _store.Rows("Roles").Select(r => (IRole)ToRole(r)).ToList();
                return roles.Count > 0 ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_NO_ROLES;
            });
            outRoles = roles;
            return rc;
        }
    }
}
