/*
 * Runs a modal dialog that edits one vendor's licence-expiry e-mail alerts: it loads the vendor's
 * mail settings from the database into a field, fills the form, and attaches button handlers only
 * while the dialog is shown. The handlers change the shared _mailInfo object in memory. Only Save
 * and Test write it back through HaspSetMailInfo, and Test saves first, then asks the database to
 * send the expiry notification for the edited vendor. _editedVendor and _mailInfo are set on entry
 * to EditMailNotificationProperties and cleared before it returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksVendorMailNotificationPropertiesFormManager : AksFormManager
    {
        /// <summary>
        /// Thresholds shown when nothing is stored or when any stored threshold is Int32.MaxValue;
        /// see InitializeForm.
        /// </summary>
        private const Int32 DEFAULT_ACTIVATIONS = 100;
        private const Int32 DEFAULT_DAYS = 14;
        private const Int32 DEFAULT_SEATS = 250;

        /// <summary>
        /// Vendor being edited. It is set only for the duration of EditMailNotificationProperties,
        /// and InitializeForm and InitializeFormRecipientsList do nothing while it is null.
        /// </summary>
        private IVendor _editedVendor = null;
        /// <summary>
        /// Mail settings loaded for the edited vendor and shared by every handler. Recipient edits
        /// change it in memory and reach the database only when SaveMailNotificationProperties
        /// runs.
        /// </summary>
        private IMailInfo _mailInfo = null;

        public AksVendorMailNotificationPropertiesFormManager(MainAppContext inApplicationContext) :
            base(inApplicationContext, new AksVendorMailNotificationPropertiesForm())
        {
        }

        /// <summary>
        /// Returns DialogResult.None without showing anything when inVendor is null or the managed
        /// form is not the expected type. Otherwise it returns whatever ShowDialog returns.
        /// </summary>
        public DialogResult EditMailNotificationProperties(IVendor inVendor)
        {
            DialogResult currentResult = DialogResult.None;
            if (inVendor != null)
            {
                _editedVendor = inVendor;
                AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
                if (form != null)
                {
                    form.Text = string.Format(AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Form), _editedVendor.BatchCode);

                    _mailInfo = null;
                    SetCursorWait();
                    FdbReturnCode currentFdbResult = _appContext.ContextInfo.HaspSrmDB.HaspGetMailInfo(_editedVendor.VendorID, out _mailInfo);
                    // A failed load only shows an error and the dialog still opens; InitializeForm
                    // then falls back to the default thresholds if _mailInfo is null.
                    if (currentFdbResult != FdbReturnCode.RC_SUCCESS)
                    {
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(currentFdbResult),
                            AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Error),
                            AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Error_Get_Properties));
                    }
                    SetCursorBack();

                    // Must run after the load above, because all three steps read _mailInfo or the
                    // vendor's users.
                    InitializeForm();
                    InitializeFormRecipientsList();
                    InitializeAddUsersButton();

                    // Subscribed just before ShowDialog and removed right after it, so that a
                    // later call on the same form does not subscribe twice and run every button
                    // action twice.
                    form.SaveButtonClick += new CancelEventHandler(Form_SaveButtonClick);
                    form.AddRecipientButtonClick += new EventHandler(Form_AddRecipientButtonClick);
                    form.AddMailButtonClick += new EventHandler(Form_AddMailButtonClick);
                    form.RemoveRecipientButtonClick += new EventHandler(Form_RemoveRecipientButtonClick);
                    form.TestButtonClick += new EventHandler(Form_TestButtonClick);

                    currentResult = form.ShowDialog();

                    // Removing a freshly created delegate works because delegates compare equal
                    // when their target and method match.
                    form.SaveButtonClick -= new CancelEventHandler(Form_SaveButtonClick);
                    form.AddRecipientButtonClick -= new EventHandler(Form_AddRecipientButtonClick);
                    form.AddMailButtonClick -= new EventHandler(Form_AddMailButtonClick);
                    form.RemoveRecipientButtonClick -= new EventHandler(Form_RemoveRecipientButtonClick);
                    form.TestButtonClick -= new EventHandler(Form_TestButtonClick);
                    _mailInfo = null;
                }
                _editedVendor = null;
            }
            return currentResult;
        }

        /// <summary>
        /// Copies the three thresholds from the form into _mailInfo, then writes the whole object,
        /// recipients included, with HaspSetMailInfo. It returns BSAPP_FAIL without touching the
        /// database when the form is not the expected type, and it shows an error for any result
        /// other than BSAPP_SUCCESS, so callers need not report failures themselves.
        /// </summary>
        private FactorySrmResult SaveMailNotificationProperties()
        {
            FactorySrmResult currentResult = FactorySrmResult.BSAPP_FAIL;

            AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
            if (form != null)
            {
                if (_mailInfo != null)
                {
                    _mailInfo.ActivationsAlert = Convert.ToInt32(form.ActivationsAlert);
                    _mailInfo.DaysAlert = Convert.ToInt32(form.DaysAlert);
                    _mailInfo.SeatsAlert = Convert.ToInt32(form.SeatsAlert);
                }

                SetCursorWait();
                FdbReturnCode currentFdbResult = _appContext.ContextInfo.HaspSrmDB.HaspSetMailInfo(_mailInfo);
                SetCursorBack();
                currentResult = FactorySrmResultMapper.Translate(currentFdbResult);
            }

            if (currentResult != FactorySrmResult.BSAPP_SUCCESS)
            {
                ShowErrorMsg(
                    currentResult,
                    AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Error),
                    AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Error_Set_Properties));
            }

            return currentResult;
        }

        /// <summary>
        /// Cancel starts as true and is cleared only on a successful save. After a failed save the
        /// dialog therefore stays open with the user's edits, beneath the error message already
        /// shown.
        /// </summary>
        void Form_SaveButtonClick(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            FactorySrmResult currentResult = SaveMailNotificationProperties();
            if (currentResult == FactorySrmResult.BSAPP_SUCCESS)
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// After confirmation, the selected row's tag decides which list is edited. An IUser tag
        /// means an internal recipient, matched by AccountID. Any other tag means an external
        /// recipient, since those rows are added with a null tag, and it is matched by name and
        /// address. The form row is removed even when no matching data entry is found.
        /// </summary>
        void Form_RemoveRecipientButtonClick(object sender, EventArgs e)
        {
            AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
            if (form != null && _mailInfo != null)
            {
                DialogResult currentResult = ShowQuestionMsg(
                    AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Remove_Mail),
                    AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Confirm_Delete_Mail));

                if (currentResult == DialogResult.Yes)
                {
                    IUser selectedRecipiet = form.GetSelectedRecipientTag() as IUser;
                    if (selectedRecipiet != null && _mailInfo.Recipients != null)
                    {
                        IUser removeItem = null;
                        // Matching by AccountID rather than by reference means the row's tag need
                        // not be the same object as the list entry.
                        for (int i = 0; i < _mailInfo.Recipients.Count; i++)
                        {
                            if (_mailInfo.Recipients[i].AccountID == selectedRecipiet.AccountID)
                            {
                                removeItem = _mailInfo.Recipients[i];
                                break;
                            }
                        }

                        if (removeItem != null)
                        {
                            _mailInfo.Recipients.Remove(removeItem);
                        }
                    }
                    else
                    {
                        String strRecipient = form.GetSelectedRecipientName();
                        String strMail = form.GetSelectedRecipientMailAddress();
                        if (_mailInfo.ExternalRecipients != null)
                        {
                            UserMailData removeItem = null;
                            for (int i = 0; i < _mailInfo.ExternalRecipients.Count; i++)
                            {
                                // Only the first entry with the same address and name is removed.
                                // For example, if two identical external entries exist, one stays
                                // in _mailInfo while only the selected row leaves the form.
                                if (_mailInfo.ExternalRecipients[i].Mail == strMail && _mailInfo.ExternalRecipients[i].UserName == strRecipient)
                                {
                                    removeItem = _mailInfo.ExternalRecipients[i];
                                    break;
                                }
                            }

                            if (removeItem != null)
                            {
                                _mailInfo.ExternalRecipients.Remove(removeItem);
                            }
                        }
                    }
                    form.RemoveSelectedRecipientMailAddress();
                }
            }
        }

        /// <summary>
        /// Passes the current internal recipients by ref to the user selection dialog. On OK the
        /// returned list replaces Recipients and the form list is rebuilt from _mailInfo, so the
        /// form and the data stay in step.
        /// </summary>
        void Form_AddRecipientButtonClick(object sender, EventArgs e)
        {
            AksAddUserFormManager addUserManager = new AksAddUserFormManager(_appContext);
            AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
            if (form != null && addUserManager != null)
            {
                List<IUser> currentUsers = null;
                if (_mailInfo != null && _mailInfo.Recipients != null)
                {
                    currentUsers = _mailInfo.Recipients;
                }

                // Users are offered from the context's current vendor, which is the same vendor
                // whose users InitializeAddUsersButton counts.
                DialogResult currentResult = addUserManager.SelectUsers(_appContext.ContextInfo.CurrentVendor.VendorID, ref currentUsers);
                if (currentResult == DialogResult.OK)
                {
                    InitializeMailInfoRecipientsList(currentUsers);
                    InitializeFormRecipientsList();
                }
            }
        }

        /// <summary>
        /// Adds one external recipient, both as a form row with a null tag and as a UserMailData
        /// entry. The null tag is what lets Form_RemoveRecipientButtonClick recognise the row as
        /// external. Nothing happens while _mailInfo is null.
        /// </summary>
        void Form_AddMailButtonClick(object sender, EventArgs e)
        {
            AksAddUserFormManager addUserManager = new AksAddUserFormManager(_appContext);
            AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
            if (form != null && addUserManager != null && _mailInfo != null)
            {
                AksMailRecipientEditForm editForm = new AksMailRecipientEditForm();
                editForm.Text = AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Add_Recipient);
                editForm.RecipientMailAddress = String.Empty;
                DialogResult currentResult = editForm.ShowDialog();
                if (currentResult == DialogResult.OK)
                {
                    String strRecipient = editForm.RecipientName;
                    String strMail = editForm.RecipientMailAddress;

                    form.AddMailRecipient(strRecipient, strMail, null);
                    // ExternalRecipients is created on first use, so a vendor loaded with no
                    // external recipients can still get one.
                    if (_mailInfo.ExternalRecipients == null)
                    {
                        _mailInfo.ExternalRecipients = new List<UserMailData>();
                    }
                    _mailInfo.ExternalRecipients.Add(new UserMailData(strRecipient, strMail));
                }
            }
        }

        /// <summary>
        /// The test mail reads the stored settings, so the user must agree to save first. Choosing
        /// Cancel does nothing. If the save fails, its error is shown and no notification is
        /// requested.
        /// </summary>
        void Form_TestButtonClick(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show(
                AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Enforce_Save),
                AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Error_Notify),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Information))
            {
                FactorySrmResult currentMailSrmResult = SaveMailNotificationProperties();
                if (currentMailSrmResult == FactorySrmResult.BSAPP_SUCCESS)
                {
                    SetCursorWait();
                    // The notification is sent for _editedVendor, whose settings were just written
                    // by the save above.
                    FdbReturnCode currentNotifyFdbResult = _appContext.ContextInfo.HaspSrmDB.HaspNotifyLicenseExpiration(_editedVendor);
                    SetCursorBack();

                    if (currentNotifyFdbResult != FdbReturnCode.RC_SUCCESS)
                    {
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(currentNotifyFdbResult),
                            AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Error_Notify),
                            AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Error_Notify));
                    }
                    else
                    {
                        ShowInfoMsg(AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Title_Error_Notify), AksFormManager.GetResourcesString(HaspSrmStringID.MAIL_Success_Notify));
                    }
                }
            }
        }

        /// <summary>
        /// The form first gets the defaults and then stored values when they exist, so a null
        /// _mailInfo still leaves sensible thresholds on screen.
        /// </summary>
        private void InitializeForm()
        {
            if (_editedVendor != null)
            {
                AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
                if (form != null)
                {
                    form.ActivationsAlert = DEFAULT_ACTIVATIONS;
                    form.DaysAlert = DEFAULT_DAYS;
                    form.SeatsAlert = DEFAULT_SEATS;

                    if (_mailInfo != null)
                    {
                        // Int32.MaxValue in any one threshold marks the stored set as unset, and
                        // all three then revert together. For example, stored values 50,
                        // Int32.MaxValue and 10 display as 100, 14 and 250.
                        Boolean isDefault = _mailInfo.ActivationsAlert == Int32.MaxValue
                            || _mailInfo.DaysAlert == Int32.MaxValue
                            || _mailInfo.SeatsAlert == Int32.MaxValue;
                        form.ActivationsAlert = isDefault ? DEFAULT_ACTIVATIONS : _mailInfo.ActivationsAlert;
                        form.DaysAlert = isDefault ? DEFAULT_DAYS : _mailInfo.DaysAlert;
                        form.SeatsAlert = isDefault ? DEFAULT_SEATS : _mailInfo.SeatsAlert;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the form list from _mailInfo: external recipients first with a null tag, then
        /// internal users tagged with their IUser. The Begin/End calls bracket the batch of
        /// additions, and clearing first keeps rows from being duplicated when this runs again
        /// after a user selection.
        /// </summary>
        private void InitializeFormRecipientsList()
        {
            if (_editedVendor != null)
            {
                AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
                if (form != null)
                {
                    form.ClearAllMailRecipients();
                    if (_mailInfo != null)
                    {
                        form.BeginAddMailRecipients();

                        if (_mailInfo.ExternalRecipients != null)
                        {
                            foreach (UserMailData userMail in _mailInfo.ExternalRecipients)
                            {
                                form.AddMailRecipient(userMail.UserName, userMail.Mail, null);
                            }
                        }
                        if (_mailInfo.Recipients != null)
                        {
                            foreach (IUser user in _mailInfo.Recipients)
                            {
                                form.AddMailRecipient(user.UserName, user.EMail, user);
                            }
                        }

                        form.EndAddMailRecipients();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the contents of Recipients with inUsers, creating the list if it was null. It
        /// clears the form's rows but does not refill them, so the caller must follow it with
        /// InitializeFormRecipientsList. Nothing changes when inUsers or _mailInfo is null.
        /// </summary>
        private void InitializeMailInfoRecipientsList(List<IUser> inUsers)
        {
            AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
            if (form != null && inUsers != null && _mailInfo != null)
            {
                form.ClearAllMailRecipients();
                if (_mailInfo.Recipients == null)
                {
                    _mailInfo.Recipients = new List<IUser>();
                }

                _mailInfo.Recipients.Clear();
                foreach (IUser user in inUsers)
                {
                    _mailInfo.Recipients.Add(user);
                }
            }
        }

        /// <summary>
        /// Enables adding internal users only when at least one of the vendor's users has a
        /// non-empty e-mail address. If the query fails or returns null, the button's state is left
        /// as it was.
        /// </summary>
        private void InitializeAddUsersButton()
        {
            List<IUser> currentUsers = null;
            FdbReturnCode currentFdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HaspGetAllUsers(_appContext.ContextInfo.CurrentVendor.VendorID, true, out currentUsers);
            if (currentFdbReturnCode == FdbReturnCode.RC_SUCCESS && currentUsers != null)
            {
                AksVendorMailNotificationPropertiesForm form = _managedForm as AksVendorMailNotificationPropertiesForm;
                if (form != null)
                {
                    Int32 count = 0;
                    foreach (IUser user in currentUsers)
                    {
                        if (!String.IsNullOrEmpty(user.EMail))
                        {
                            count++;
                        }
                    }
                    if (count > 0)
                    {
                        form.EnableAddUsers(true);
                    }
                    else
                    {
                        form.EnableAddUsers(false);
                    }
                }
            }
        }
    }
}
