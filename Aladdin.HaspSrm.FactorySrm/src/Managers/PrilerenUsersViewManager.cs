/*
 * Runs the users list screen. It loads all users, or only active ones depending on the filter,
 * from the database into the view. It rebuilds the action bar whenever focus moves, and sends
 * action bar clicks and double-clicks to the create, edit, password, obsolete and restore dialogs.
 * Each dialog that reports success calls InitUsersTreeList, which reloads the list, restores the
 * selected row index, rebuilds the action bar and reruns the search. Each action bar item carries
 * an Action_Users value as its Param, and ViewActionBarItemClick uses that value to pick the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksUsersViewManager : AksViewManagerBase
    {
        /// <summary>
        /// Tags stored in each ActionBarItem's Param so that a click can be mapped back to the
        /// method that handles it.
        /// </summary>
        private enum Action_Users
        {
            New,
            Open,
            ChangePassword,
            MarkAsObsolete,
            UnObsolete
        }

        #region Fields
        /// <summary>
        /// Created once in the constructor and reused for the create, edit, obsolete and restore
        /// dialogs; password changes use a fresh manager instead.
        /// </summary>
        private readonly AksEditUserFormManager _editUserFormManager;
        /// <summary>
        /// Handle of the view's users action bar, stored on each InitActionBarItemsBySelectedUser;
        /// it stays null until the first rebuild, and EditSelectedUser does nothing while it is
        /// null.
        /// </summary>
        private object _actionBarHandle;
        #endregion


        #region C'Tor
        /// <summary>
        /// The base constructor runs first with the new view, so the overrides below have already
        /// filled the filter and search controls before these handlers are attached.
        /// </summary>
        public AksUsersViewManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new PrilerenUsersView())
        {
            // Handlers are attached only when the view is a PrilerenUsersView; otherwise clicks,
            // double-clicks and focus changes are never handled.
            PrilerenUsersView myView = _view as PrilerenUsersView;
            if (myView != null)
            {
                myView.ActionBarItemClick += ViewActionBarItemClick;
                myView.ListItemDblClick += ViewListItemDblClick;
                myView.UserListItemAfterFocus += ViewUserListItemAfterFocus;
            }

            _editUserFormManager = new AksEditUserFormManager(_appContext);
        }
        #endregion


        #region Drawing
        /// <summary>
        /// Called from the base constructor before this class's constructor body runs, so it may
        /// only use base state such as _view. The boolean of each item is what
        /// GetFilterViewSelection later returns: "All" carries false and "Active" carries true.
        /// </summary>
        protected override void InitializeFilterViewControl()
        {
            var items = new List<AksGenericListboxItem>();

            string allItem = GetResourcesString(HaspSrmStringID.USERS_View_Filter_All);
            string activeItem = GetResourcesString(HaspSrmStringID.USERS_View_Filter_Active);

            string allTooltipItem = GetResourcesString(HaspSrmStringID.USERS_View_Filter_All_Tooltip);
            string activeTooltipItem = GetResourcesString(HaspSrmStringID.USERS_View_Filter_Active_Tooltip);

            items.Add(new AksGenericListboxItem(allItem, allTooltipItem, false));
            items.Add(new AksGenericListboxItem(activeItem, activeTooltipItem, true));

            _view.InitializeFilterViewControl(items);
        }

        /// <summary>
        /// The keys UserName and FullName are paired with localized captions, and the view receives
        /// both.
        /// </summary>
        protected override void InitializeSearchViewControl()
        {
            var items = new List<KeyValuePair<string, string>>();
            
            string usrName = GetResourcesString(HaspSrmStringID.USERS_View_Search_Column_Name);
            string fullName = GetResourcesString(HaspSrmStringID.USERS_View_Search_Column_FullName);
             
            items.Add(new KeyValuePair<string,string>("UserName", usrName));
            items.Add(new KeyValuePair<string, string>("FullName", fullName));

            _view.InitializeSearchViewControl(items);
        }

        /// <summary>
        /// Returns the selected filter item's boolean tag; with no selection it falls back to
        /// false, the same value the "All" item carries. Example: choosing "Active" yields true,
        /// which InitUsersTreeList passes to HaspGetAllUsers as userIsActive.
        /// </summary>
        private bool GetFilterViewSelection()
        {
            object selection = _view.GetFilterViewSelection();

            return selection != null && (bool) selection;
        }
        #endregion

        /// <summary>
        /// Runs on activation and also from the view's refresh button, which the base constructor
        /// wires. It reloads the list. On any non-OK result it empties the list and passes the
        /// result on, so the mapped database message can be placed into the error text.
        /// </summary>
        public override void Activate()
        {
            var myView = _view as PrilerenUsersView;

            if (myView != null)
            {
                FactorySrmResult result = InitUsersTreeList();

                if (result != FactorySrmResult.OK)
                {
                    // Error in loading users.
                    myView.ClearAllUsers();
                    string caption = GetResourcesString(HaspSrmStringID.USERS_View_Load_Error_Title);
                    string errorMsg = GetResourcesString(HaspSrmStringID.USERS_View_Load_Error_Message);
                    ShowErrorMsg(result, caption, errorMsg);
                }
            }
        }

        /// <summary>
        /// Rebuilds the action bar from scratch for the current selection and the logged-in
        /// account. New needs admin rights. Edit needs a selection, admin rights and a selected
        /// user other than HASP. Change Password needs a selection and either a non-HASP user or
        /// the HASP account itself logged in. A fourth item, Obsolete or Restore depending on
        /// Locked, is added only when an admin selects a non-HASP user other than themselves.
        /// </summary>
        private void InitActionBarItemsBySelectedUser()
        {
            var lusersView = _view as PrilerenUsersView;
            if (lusersView != null)
            {
                IUser selectedUser = GetSelectedUser();
                _actionBarHandle = lusersView.GetUsersActionBarHandle();
                lusersView.ClearActionBarItems(_actionBarHandle);

                // ActionBar images.
                Image imageNew = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewUser);
                Image imageEdit = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.EditUser);
                Image imageChangePassword = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.UserPassword);
                Image imageObsolete = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Obsolete);
                Image imageUnObsolete = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Unobsolete);

                // The lowest bit of UserAuthorizations decides userIsAdmin.
                bool userIsAdmin = ((_appContext.ContextInfo.UserAuthorizations & 1) != 0);

                bool userSelectedLoggedIn = SelectedUserCurrentlyLoggedIn();
                bool userSelectedHASP = SelectedUserIsHASP();

                // New
                var item = new ActionBarItem(GetResourcesString(HaspSrmStringID.USERS_View_New_User), imageNew, Action_Users.New) {ItemEnabled = userIsAdmin};
                item.ToolTip = GetResourcesString(HaspSrmStringID.USERS_View_New_User_Tooltip);
                lusersView.AddActionBarItem(_actionBarHandle, item);

                // Edit
                item = new ActionBarItem(GetResourcesString(HaspSrmStringID.USERS_View_Edit_User), imageEdit, Action_Users.Open)
                           {ItemEnabled = selectedUser != null && userIsAdmin == true && (!userSelectedHASP)};
                item.ToolTip = GetResourcesString(HaspSrmStringID.USERS_View_Edit_User_Tooltip);
                lusersView.AddActionBarItem(_actionBarHandle, item);

                // Change Password
                item = new ActionBarItem(GetResourcesString(HaspSrmStringID.USERS_View_Change_Password), imageChangePassword,
                                         Action_Users.ChangePassword)
                           {ItemEnabled = selectedUser != null && ((!userSelectedHASP) || (_appContext.ContextInfo.LoggedUsername == "HASP"))};
                item.ToolTip = GetResourcesString(HaspSrmStringID.USERS_View_Change_Password_Tooltip);
                lusersView.AddActionBarItem(_actionBarHandle, item);

                // Obsolete
                if (selectedUser != null)
                {
                    if (userIsAdmin == true)
                    {
                        // Excluding the logged-in user's own name keeps an admin from marking
                        // their own account obsolete.
                        if ((!userSelectedHASP) && (_appContext.ContextInfo.LoggedUsername != selectedUser.UserName))
                        {
                            // Locked users are listed with the Obsolete status, so a locked user
                            // gets the Restore item and an unlocked one gets Obsolete.
                            if (selectedUser.Locked)
                            {
                                item = new ActionBarItem(GetResourcesString(HaspSrmStringID.USERS_View_Restore_User), imageUnObsolete,
                                                         Action_Users.UnObsolete);
                                item.ToolTip = GetResourcesString(HaspSrmStringID.USERS_View_Restore_User_Tooltip);
                            }
                            else
                            {
                                item = new ActionBarItem(GetResourcesString(HaspSrmStringID.USERS_View_Obsolete_User), imageObsolete,
                                                         Action_Users.MarkAsObsolete);
                                item.ToolTip = GetResourcesString(HaspSrmStringID.USERS_View_Obsolete_User_Tooltip);
                            }
                            lusersView.AddActionBarItem(_actionBarHandle, item);
                        }
                    }
                }

                lusersView.UpdateActionBarItems(_actionBarHandle);
            }
        }

        /// <summary>
        /// This manager leaves paging, server-side data loading and sort strings empty, because
        /// InitUsersTreeList loads the whole users list at once.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
        }

        protected override void InitializeData()
        {
        }

        /// <summary>
        /// No column maps to a sort string, so a sort request in the base sets OrderBy to empty and
        /// then calls the empty InitializeData.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {
            return string.Empty;
        }

        /// <summary>
        /// Reloads the list only when the dialog returns OK; a cancelled dialog leaves the list
        /// untouched.
        /// </summary>
        private void CreateNewUser()
        {
            if (_editUserFormManager != null)
            {
                DialogResult createRC = _editUserFormManager.ShowCreateNewUser();
                if (createRC == DialogResult.OK)
                {
                    InitUsersTreeList();
                }
            }
        }

        /// <summary>
        /// Reads the selected row's tag, which InitUsersTreeList sets to the IUser passed to
        /// AddUser. Returns null when nothing is selected or the tag is not an IUser.
        /// </summary>
        private IUser GetSelectedUser()
        {
            IUser user = null;

            PrilerenUsersView myView = _view as PrilerenUsersView;
            if (myView != null)
            {
                object userData = myView.GetSelectedUserTag();
                if (userData != null)
                {
                    user = userData as IUser;
                }
            }

            return user;
        }

        /// <summary>
        /// Returns false with no selection. String.CompareTo is a culture-sensitive comparison,
        /// unlike the == test used in SelectedUserIsHASP.
        /// </summary>
        private bool SelectedUserCurrentlyLoggedIn()
        {
            bool isUserLoggedIn = false;

            IUser selUser = GetSelectedUser();
            if (selUser != null)
            {
                isUserLoggedIn = (selUser.UserName.CompareTo(_appContext.ContextInfo.LoggedUsername) == 0);
            }

            return isUserLoggedIn;
        }

        /// <summary>
        /// True only when a user is selected and its name is exactly "HASP"; the local named
        /// isUserLoggedIn holds that result.
        /// </summary>
        private bool SelectedUserIsHASP()
        {
            bool isUserLoggedIn = false;

            IUser selUser = GetSelectedUser();
            if (selUser != null)
            {
                if (selUser.UserName == "HASP")
                {
                    isUserLoggedIn = true;
                }
            }

            return isUserLoggedIn;
        }

        /// <summary>
        /// Shared by the Edit action and the list's double-click. Before it opens the dialog it
        /// looks up the Open item's enabled state, so a double-click follows the same rules as the
        /// action bar (a selection, admin rights, a non-HASP user). It does nothing until the
        /// action bar has been built once.
        /// </summary>
        private void EditSelectedUser()
        {
            var lusersView = _view as PrilerenUsersView;
            if (lusersView != null & _actionBarHandle != null)
            {
                ActionBarItem item = lusersView.GetActionBarItemByParam(_actionBarHandle, Action_Users.Open);
                if (item != null && item.ItemEnabled)
                {
                    IUser selUser = GetSelectedUser();
                    if (selUser != null)
                    {
                        DialogResult editRC = _editUserFormManager.ShowEditUser(selUser);
                        if (editRC == DialogResult.OK)
                        {
                            InitUsersTreeList();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A new PrilerenChangePasswordFormManager is made for each call, and it receives only the
        /// account ID and user name of the selection.
        /// </summary>
        private void ChangeUserPassword()
        {
            IUser selUser = GetSelectedUser();
            if (selUser != null)
            {
                var changePasswordManager = new PrilerenChangePasswordFormManager(_appContext);
                DialogResult chngRC = changePasswordManager.ShowChangePassword(selUser.AccountID, selUser.UserName);
                if (chngRC == DialogResult.OK)
                {
                    InitUsersTreeList();
                }
            }
        }

        /// <summary>
        /// The obsolete and restore dialogs signal success with Yes rather than OK, so only Yes
        /// reloads the list.
        /// </summary>
        private void ObsoleteSelectedUser()
        {
            IUser selUser = GetSelectedUser();
            if (selUser != null)
            {
                DialogResult modifyRC = _editUserFormManager.ShowObsoleteUser(selUser);
                if (modifyRC == DialogResult.Yes)
                {
                    InitUsersTreeList();
                }
            }
        }

        private void UnObsoleteSelectedUser()
        {
            IUser selectedUser = GetSelectedUser();
            if (selectedUser != null)
            {
                DialogResult modifyRC = _editUserFormManager.ShowUnObsoleteUser(selectedUser);
                if (modifyRC == DialogResult.Yes)
                {
                    InitUsersTreeList();
                }
            }
        }

        /// <summary>
        /// Reloads every user row and returns the database result mapped to FactorySrmResult. rc
        /// starts as FDB_FATAL_ERROR, so a view of another type yields an error result. The
        /// selected index is read before ClearAllUsers and reapplied after the reload, so the same
        /// position stays selected even if a different user now sits there. The wait cursor is
        /// shown during the reload, and the earlier cursor comes back at the end.
        /// </summary>
        private FactorySrmResult InitUsersTreeList()
        {
            var rc = FdbReturnCode.FDB_FATAL_ERROR;

            PrilerenUsersView myView = _view as PrilerenUsersView;
            if (myView != null)
            {
                myView.Update();
                int curSelectedIndex = myView.GetSelectedUserIndex();
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                myView.ClearAllUsers();

                List<IUser> allUsers;

                // Example: with "Active" chosen this is true and is passed as the userIsActive
                // argument.
                bool userIsActive = GetFilterViewSelection();

                rc = _appContext.ContextInfo.HaspSrmDB.HaspGetAllUsers(NO_ID, userIsActive, out allUsers);

                // If the call fails or returns no list, no rows are added, but the selection
                // restore, action bar rebuild and search below still run.
                if (allUsers != null && rc == FdbReturnCode.FDB_OK)
                {
                    // ADD USER TO THE LIST.
                    myView.BeginAddUsers();

                    string active = GetResourcesString(HaspSrmStringID.USERS_View_Active);
                    string obsolete = GetResourcesString(HaspSrmStringID.STATUS_Obsolete);
                    foreach (IUser user in allUsers)
                    {
                        var userInfo = user;
                        // Called for each user with its list entry before that entry's fields are
                        // read into the row.
                        _appContext.ContextInfo.HaspSrmDB.HaspGetUserData(ref userInfo);

                        string userFullName = GetUserFullName(user);
                        string roles = GetUserRolesString(user);
                        string vendors = GetUserVendorsString(user);
                        // Locked users show the "Obsolete" status text and all others show the
                        // "Active" text.
                        string state = user.Locked ? obsolete : active;

                        myView.AddUser(user.UserName, userFullName, state, roles, vendors, user.EMail, user);
                    }

                    myView.EndAddUsers();
                }

                // The action bar is rebuilt after the selection is restored, so its enabled states
                // match the restored row.
                myView.SetSelectedItemByIndex(curSelectedIndex);

                InitActionBarItemsBySelectedUser();

                // Runs after the rows are added, so the view's search applies to the new list.
                _view.Search();

                Cursor.Current = previousCursor;
            }

            return FactorySrmResultMapper.Translate(rc);
        }

        private static string GetUserFullName(IUser inUser)
        {
            string fullName = inUser.FullName;

            return fullName;
        }

        /// <summary>
        /// Joins role descriptions with ", " and trims the trailing separator. Example: two roles
        /// described as A and B build "A, B, ", which TrimEnd turns into "A, B". A null or empty
        /// role list gives an empty string.
        /// </summary>
        private static string GetUserRolesString(IUser inUser)
        {
            string roles = string.Empty;

            List<IRole> rolesCollection = inUser.Roles;
            if (rolesCollection != null)
            {
                foreach (IRole role in rolesCollection)
                {
                    roles += ServerSideTextStrings.GetRoleDescriptionString(role.ID) + ", ";
                }

                if (roles.Length > 0)
                {
                    roles = roles.TrimEnd(',', ' ');
                }
            }

            return roles;
        }

        /// <summary>
        /// Same joining as GetUserRolesString but over vendor names: one vendor V gives "V", and
        /// none gives an empty string.
        /// </summary>
        private static string GetUserVendorsString(IUser inUser)
        {
            string vendors = string.Empty;

            List<IVendor> rolesCollection = inUser.Vendors;
            if (rolesCollection != null)
            {
                foreach (IVendor vendor in rolesCollection)
                {
                    vendors += vendor.Name + ", ";
                }

                if (vendors.Length > 0)
                {
                    vendors = vendors.TrimEnd(',', ' ');
                }
            }

            return vendors;
        }

        #region Event Handlers
        /// <summary>
        /// Items without a Param are ignored, and the cast relies on each Param being an
        /// Action_Users value, as InitActionBarItemsBySelectedUser sets it. Only Edit re-checks its
        /// item's enabled state inside its handler; the password, obsolete and restore handlers
        /// only check that a user is selected.
        /// </summary>
        private void ViewActionBarItemClick(object sender, ActionBarEventArgs e)
        {
            object itemParam = e.Item.Param;

            if (itemParam != null)
            {
                var actionUsers = (Action_Users) itemParam;
                switch (actionUsers)
                {
                    case Action_Users.New:
                        CreateNewUser();
                        break;

                    case Action_Users.Open:
                        EditSelectedUser();
                        break;

                    case Action_Users.ChangePassword:
                        ChangeUserPassword();
                        break;

                    case Action_Users.MarkAsObsolete:
                        ObsoleteSelectedUser();
                        break;

                    case Action_Users.UnObsolete:
                        UnObsoleteSelectedUser();
                        break;

                    default:
                        break;
                }
            }
        }

        private void ViewListItemDblClick(object sender, EventArgs e)
        {
            EditSelectedUser();
        }

        /// <summary>
        /// Focus changes rebuild the action bar, so which items are available follows the selected
        /// user.
        /// </summary>
        private void ViewUserListItemAfterFocus(object sender, EventArgs e)
        {
            InitActionBarItemsBySelectedUser();
        }
        #endregion
    }
}
