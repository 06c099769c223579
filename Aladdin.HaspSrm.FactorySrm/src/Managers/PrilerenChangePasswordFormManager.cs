/*
 * Runs the change-password dialog for one account and performs the change when the user confirms.
 * ShowChangePassword stores the account, attaches the OK handler, shows the form modally and then
 * detaches the handler. The OK handler compares the new and confirmed passwords, calls the
 * database through ChangePassword and reports the outcome in a message box. The constructor reads
 * the admin status once, and it decides between resetting the password and changing it with the
 * old one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
  public class PrilerenChangePasswordFormManager : AksFormManager
  {
    int _userId = -1;
    string _userName = String.Empty;

    bool _isAdmin = false;

    string _oldPasswordBox = String.Empty;
    String _newPasswordBox = String.Empty;
    

    public PrilerenChangePasswordFormManager(MainAppContext inApplicationContext)
      : base(inApplicationContext, new PrilerenChangePasswordForm())
    {
      // Only the lowest bit of the authorization flags is tested. For example, flags 5 (binary
      // 101) set _isAdmin, while flags 4 leave it false.
      int userAuthFlags = _appContext.ContextInfo.UserAuthorizations;
      if ((userAuthFlags & 1) == 1)
      {
        _isAdmin = true;
      }
    }

    public DialogResult ShowChangePassword(int inAccountID, string inUserName)
    {
      DialogResult DialogResult;
      DialogResult = DialogResult.None;

      _userId = inAccountID;
      _userName = inUserName;

      // Type cast to PrilerenChangePasswordForm
      PrilerenChangePasswordForm changePasswordForm = _managedForm as PrilerenChangePasswordForm;      
      // If the managed form is not a PrilerenChangePasswordForm, no dialog is shown and None is
      // returned. Detaching with a new delegate works because delegates with the same target and
      // method compare equal, so repeated calls do not stack OK handlers.
      if (changePasswordForm != null)
      {
        // Set data to form
        changePasswordForm.OkButtonClick += new CancelEventHandler(changePassword_OkButtonClick);

        // The title resource is used as a format string, with the user name as its argument.
        String title = GetResourcesString(HaspSrmStringID.PASSWORD_Form_Title_Change_Password);
        changePasswordForm.UserName = String.Format(title, _userName);
        if (_isAdmin)
        {
          changePasswordForm.SetAdmin();
        }

        changePasswordForm.CleanFields();
        // Show form
        DialogResult = changePasswordForm.ShowDialog();

        // Deattach event handler
        changePasswordForm.OkButtonClick -= new CancelEventHandler(changePassword_OkButtonClick);
      }
      return DialogResult;
    }

    #region Event handlers

    private void changePassword_OkButtonClick(object sender, CancelEventArgs e)
    {
      // Set result to OK
      FdbReturnCode changePasswordResult = FdbReturnCode.RCRSALIB_OK;
      string title = GetResourcesString(HaspSrmStringID.PASSWORD_Title_Change_Password);
      PrilerenChangePasswordForm passwordForm = _managedForm as PrilerenChangePasswordForm;
      if (passwordForm != null)
      {
        _newPasswordBox = passwordForm.NewPassword;
        _oldPasswordBox = passwordForm.OldPassword;
        // Check new password and confirm password are the same
        if (_newPasswordBox == passwordForm.ConfirmedNewPassword)
        {
          // Call action to change password
          changePasswordResult = ChangePassword(sender, e);

          // On failure, the database code is translated for the error box and e.Cancel is set,
          // which reports the OK as rejected. On success, Cancel is cleared.
          if (changePasswordResult != FdbReturnCode.RCRSALIB_OK)
          {
            string errorMessage = GetResourcesString(HaspSrmStringID.PASSWORD_Change_Password_Error);
            ShowErrorMsg(FactorySrmResultMapper.Translate(changePasswordResult), title, errorMessage);
            e.Cancel = true;
          }
          else
          {
            // Show success message
            string message = GetResourcesString(HaspSrmStringID.PASSWORD_Change_Password_Success);
            string success_title = AksToolbox.GetApplicationMessageBoxTitle(title);
            MessageBox.Show(message, success_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.Cancel = false;
          }
        }
        else
        {
          // New and confirmed passwords that do not match are rejected here, before any database
          // call is made.
          string errorMessage = GetResourcesString(HaspSrmStringID.PASSWORD_Change_Password_Error);
          ShowErrorMsg(FactorySrmResult.BSAPP_PASSWORDS_DONT_MATCH, title, errorMessage);
          e.Cancel = true;
        }
      }
    }
    #endregion

    private FdbReturnCode ChangePassword(object sender, CancelEventArgs e)
    {
      FdbReturnCode changePasswordResult = FdbReturnCode.RCRSALIB_OK;
      // An admin resets the password using only the new value. Other users also pass the old
      // password they typed.
      if (_isAdmin)
      {
        changePasswordResult = _appContext.ContextInfo.HaspSrmDB.HaspResetUserPassword(_userId, _newPasswordBox);
      }
      else
      {
        changePasswordResult = _appContext.ContextInfo.HaspSrmDB.HaspChangeUserPassword(_userId, _oldPasswordBox, _newPasswordBox);
      }
      return changePasswordResult;
    }
  }
}
