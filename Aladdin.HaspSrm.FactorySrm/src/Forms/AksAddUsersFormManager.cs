/*
 * Runs a modal dialog that lists a vendor's users who have an e-mail address and returns the ones
 * ticked. SelectUsers loads users from the factory database into the form, pre-ticks those whose
 * AccountID matches the passed list, sets up the select-all header checkbox, shows the dialog and,
 * on OK, replaces the caller's list with the form's selection. If loading fails an error message
 * is shown and the dialog is not opened. AddUserData wraps an IUser with its name and e-mail for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    internal class AksAddUserFormManager : AksFormManager
    {
        private readonly AksAddUserForm _form;
        private string _caption = string.Empty;

        public AksAddUserFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksAddUserForm())
        {
            _form = _managedForm as AksAddUserForm;
            if (_form != null)
            {
                _caption = GetResourcesString(HaspSrmStringID.USERS_Title_UsersSelectionForm);
                _form.Text = _caption;
            }
        }

        /// <summary>
        /// Uses the current vendor and starts with nothing ticked; the resulting list stays local,
        /// so the caller only gets the DialogResult.
        /// </summary>
        public DialogResult SelectUsers()
        {
            List<IUser> usersToBeSelected = new List<IUser>();

            return SelectUsers(_appContext.ContextInfo.CurrentVendor.VendorID, ref usersToBeSelected);
        }

        /// <summary>
        /// On OK the ref list is replaced by a new list of ticked users; on any other result it is
        /// left untouched. Returns DialogResult.None when the form is missing or loading fails.
        /// </summary>
        public DialogResult SelectUsers(int vendorId, ref List<IUser> inSelectedUsers)
        {
            DialogResult dialogRes = DialogResult.None;

            if (_form != null)
            {
                FdbReturnCode lRes = InitUsers(vendorId, inSelectedUsers);
                if (lRes == FdbReturnCode.FDB_SUCCESS)
                {
                    dialogRes = _form.ShowDialog();
                    if (dialogRes == DialogResult.OK)
                    {
                        GetSelectedUsers(out inSelectedUsers);
                    }
                }
                else
                {
                    ShowErrorMsg(FactorySrmResultMapper.Translate(lRes), _caption, GetResourcesString(HaspSrmStringID.USERS_UsersSelectionForm_Default_Error));
                }
            }
            return dialogRes;
        }

        private FdbReturnCode InitUsers(int vendorId, List<IUser> inSelectedUsers)
        {
            // Stays FDB_NOT_INITIALIZED only when there is no form; otherwise the database call's
            // code is returned.
            FdbReturnCode resCode = FdbReturnCode.FDB_NOT_INITIALIZED;
            if (_form != null)
            {
                List<IUser> usersToAdd = null;

                resCode = _appContext.ContextInfo.HaspSrmDB.HaspGetAllUsers(vendorId, true, out usersToAdd);
                if (resCode == FdbReturnCode.FDB_SUCCESS && usersToAdd != null)
                {
                    _form.BeginUpdateUsers();
                    int usersToBeAdded = 0;
                    foreach (IUser user in usersToAdd)
                    {
                        // Users without an e-mail are neither listed nor counted.
                        if (!string.IsNullOrEmpty(user.EMail))
                        {
                            usersToBeAdded++;
                            _form.AddUser(new AddUserData(user), IsSelected(user, inSelectedUsers));
                        }
                    }
                    _form.HeaderCheckEditEnabled = true;
                    _form.HeaderCheckBoxChecked = false;
                    // With no listed users the select-all box is disabled. It starts ticked only
                    // when the listed count equals the passed list's count, e.g. 5 listed and 5
                    // passed; counts are compared, not account IDs.
                    if (usersToBeAdded == 0)
                    {
                        _form.HeaderCheckEditEnabled = false;
                    }
                    else
                    {
                        if (inSelectedUsers != null && usersToBeAdded == inSelectedUsers.Count)
                        {
                            _form.HeaderCheckBoxChecked = true;
                        }
                    }
                    _form.EndUpdateUsers();
                }
            }
            return resCode;
        }

        /// <summary>
        /// Linear search by AccountID; a null or empty list means not selected.
        /// </summary>
        private bool IsSelected(IUser inUser, List<IUser> inSelectedUsers)
        {
            bool lSelected = false;
            if (inSelectedUsers != null && inSelectedUsers.Count > 0)
            {
                foreach (IUser selectedUser in inSelectedUsers)
                {
                    if (inUser.AccountID == selectedUser.AccountID)
                    {
                        lSelected = true;
                        break;
                    }
                }
            }
            return lSelected;
        }

        private void GetSelectedUsers(out List<IUser> inSelectedUsers)
        {
            // Always assigns a new list, so a dialog with nothing ticked yields an empty list, not
            // null.
            inSelectedUsers = new List<IUser>();

            if (_form != null)
            {
                List<AddUserData> usersSelected = null;
                _form.GetSelectedUsers(out usersSelected);
                if (usersSelected != null && usersSelected.Count > 0)
                {
                    foreach (AddUserData userData in usersSelected)
                    {
                        inSelectedUsers.Add(userData.UserData);
                    }
                }
            }
        }
    }

    public class AddUserData
    {
        private IUser _userData;
        private string _name = string.Empty;
        private string _email = string.Empty;

        public AddUserData(IUser inUser)
        {
            _userData = inUser;
            _name = inUser.UserName;
            _email = inUser.EMail;
        }

        public IUser UserData
        {
            get { return _userData; }
            set { _userData = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public override string ToString()
        {
            // Gives text like "name <email>" for display in the list.
            return string.Format("{0} <{1}>", _name, _email);
        }
    }
}
