/*
 * Opens the system settings dialog filled with the SMTP setup read from the factory database and
 * with the stored common settings, and handles its buttons while it is open. ShowSystemSettings
 * subscribes the handlers just before the modal ShowDialog and unsubscribes them afterwards, so
 * the one form instance given to the base constructor can be shown again without doubled handlers.
 * The save, test and switch handlers write back through the same HaspSrmDB object, while the
 * general save only updates the reports font in the common settings. Failures are reported with
 * error messages built from resource strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;

using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	public class AksSystemSettingsFormManager : AksFormManager
	{
		/// <summary>
		/// Fetched once in the constructor. Its culture fills the language list, and its reports
		/// font is read when the dialog opens and written by the general save.
		/// </summary>
		private readonly AksCommonSettings _commonSettings;

		public AksSystemSettingsFormManager(MainAppContext inApplicationContext) :
			base(inApplicationContext, new AksSystemSettingsForm())
		{
			this._commonSettings = AksCommonSettings.GetAksCommonSettings();
		}

		#region MyMethods
		/// <summary>
		/// Returns DialogResult.None without showing anything when reading the SMTP setup fails or
		/// the managed form is not an AksSystemSettingsForm. Otherwise it returns the dialog's own
		/// result.
		/// </summary>
		public DialogResult ShowSystemSettings(SystemSettingsActiveTab activeTab)
		{
			DialogResult result = DialogResult.None;

			string enfSmtpServerAddress;
			string enfSmtpServerUserName;
			string enfSmtpServerPassword;
			string enfSmtpSender;
			FdbReturnCode fdbStatus = _appContext.ContextInfo.HaspSrmDB.HASPGetSMTPSetup(out enfSmtpServerAddress, out enfSmtpServerUserName, out enfSmtpServerPassword, out enfSmtpSender);
			if ((fdbStatus == FdbReturnCode.FDB_OK) && (_managedForm != null) && (_managedForm is AksSystemSettingsForm))
			{
				AksSystemSettingsForm selectedForm = _managedForm as AksSystemSettingsForm;
				{
					selectedForm.SmtpServerAddress = enfSmtpServerAddress;
					selectedForm.Sender = enfSmtpSender;
					selectedForm.SmtpServerUserName = enfSmtpServerUserName;
					selectedForm.SmtpServerPassword = enfSmtpServerPassword;
					// Authentication is ticked only when both user name and password are
					// non-empty, so a user name with an empty password leaves it off.
					selectedForm.SmtpServerUseAuth = (!string.IsNullOrEmpty(enfSmtpServerUserName) && !string.IsNullOrEmpty(enfSmtpServerPassword));
					selectedForm.TestToEmail = string.Empty;
					SetSwitchDistributionChannelButton(selectedForm);
					
					selectedForm.SaveButtonClick += Form_SaveButtonClick;
					selectedForm.SaveGeneralButtonClick += Form_SaveGeneralButtonClick;
					selectedForm.TestButtonClick += Form_TestButtonClick;
					selectedForm.SwitchDistributionChannelButtonClick += Form_SwitchDistributionChannelButtonClick;

					// The list holds just the current culture, so the drop-down offers one row and
					// one choice.
					List<CultureInfo> languages = new List<CultureInfo>();
					languages.Add(this._commonSettings.Culture);
					selectedForm.LanguagesDataSource = languages;
					selectedForm.DropDownRows = 1;
					selectedForm.LanguagesDisplayMember = "NativeName";
					selectedForm.SelectedCulture = this._commonSettings.Culture;
					selectedForm.ReportsFont = this._commonSettings.ReportsFontString;

					// The cast relies on the form's tab enum using the same numeric values as
					// SystemSettingsActiveTab below (General 0, Smtp 1, DC 2).
					selectedForm.SetActiveTab((AksSystemSettingsForm.SystemSettingsActiveTab)activeTab);
					result = selectedForm.ShowDialog();
					
					selectedForm.SaveButtonClick -= Form_SaveButtonClick;
					selectedForm.SaveGeneralButtonClick -= Form_SaveGeneralButtonClick;
					selectedForm.TestButtonClick -= Form_TestButtonClick;
					selectedForm.SwitchDistributionChannelButtonClick -= Form_SwitchDistributionChannelButtonClick;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes the address and sender to the database, plus the user name and password only when
		/// authentication is ticked; otherwise empty strings are sent as credentials. Returns
		/// BSAPP_FAIL if the form is missing, and shows an error for any result other than
		/// BSAPP_OK.
		/// </summary>
		private FactorySrmResult SaveSmtpServerProperties()
		{
			string user = string.Empty;
			string pass = string.Empty;
			FactorySrmResult fdbStatus = FactorySrmResult.BSAPP_FAIL;
			AksSystemSettingsForm createdForm = _managedForm as AksSystemSettingsForm;
			if (createdForm != null)
			{
				string enfSmtpServerAddress = createdForm.SmtpServerAddress;
				string enfSmtpSender = createdForm.Sender;
				if (createdForm.SmtpServerUseAuth)
				{
					user = createdForm.SmtpServerUserName;
					pass = createdForm.SmtpServerPassword;
				}
				FdbReturnCode temp = _appContext.ContextInfo.HaspSrmDB.HASPUpdateSMTPSetup(ref enfSmtpServerAddress, ref user, ref pass, ref enfSmtpSender);
				fdbStatus = FactorySrmResultMapper.Translate(temp);
			}
			if (fdbStatus != FactorySrmResult.BSAPP_OK)
			{
				ShowErrorMsg(fdbStatus, GetResourcesString(HaspSrmStringID.DEFINE_GATEWAY_Title_Error), GetResourcesString(HaspSrmStringID.DEFINE_GATEWAY_Save_Properties));
			}
			return fdbStatus;
		}
		#endregion MyMethods

		#region Events Handlers
		private void Form_SaveButtonClick(object sender, CancelEventArgs e)
		{
			// Cancel starts true so the dialog stays open unless the save succeeds.
			e.Cancel = true;
			FactorySrmResult fdbStatus = SaveSmtpServerProperties();
			if (fdbStatus == FactorySrmResult.BSAPP_OK)
			{
				e.Cancel = false;
			}
		}

		private void Form_SaveGeneralButtonClick(object sender, CancelEventArgs e)
		{
			AksSystemSettingsForm createdForm = _managedForm as AksSystemSettingsForm;
			if (createdForm != null)
			{
				_commonSettings.ReportsFontString = createdForm.ReportsFont;
			}
			// The general save never keeps the dialog open.
			e.Cancel = false;
		}

		private void Form_SwitchDistributionChannelButtonClick(object sender, EventArgs e)
		{
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Asks the database for the opposite of the cached flag. The cached flag is flipped
			// only after FDB_OK, so a failed call leaves the context unchanged.
			FdbReturnCode fdbStatus = _appContext.ContextInfo.HaspSrmDB.SetDCAbility(!_appContext.ContextInfo.DistributionChannelsEnabled);
			Cursor.Current = oldCursor;
			if (fdbStatus == FdbReturnCode.FDB_OK)
			{
				if ((_managedForm != null) && (_managedForm is AksSystemSettingsForm))
				{
					_appContext.ContextInfo.DistributionChannelsEnabled = !_appContext.ContextInfo.DistributionChannelsEnabled;
					AksSystemSettingsForm createdForm = _managedForm as AksSystemSettingsForm;
					SetSwitchDistributionChannelButton(createdForm);
				}
				if (_appContext.MainFormManager != null)
				{
					_appContext.MainFormManager.InitMissionBar();
					_appContext.MainFormManager.HideChannelsView();
				}
			}
			else
			{
				ShowErrorMsg(FactorySrmResultMapper.Translate(fdbStatus), GetResourcesString(HaspSrmStringID.CHANNEL_Title_Error_SetAbility), GetResourcesString(HaspSrmStringID.CHANNEL_Error_SetAbility));
			}
		}

		private void SetSwitchDistributionChannelButton(AksSystemSettingsForm form)
		{
			// The button offers Disable while channels are enabled and Enable while they are not.
			string switchBut = _appContext.ContextInfo.DistributionChannelsEnabled ? GetResourcesString(HaspSrmStringID.Disable) : GetResourcesString(HaspSrmStringID.Enable);
			form.SetSwitchDistributionChannelButton(switchBut);
			form.SetSwitchDistributionChannelPicture(_appContext.ContextInfo.DistributionChannelsEnabled);
		}

		private void Form_TestButtonClick(object sender, EventArgs e)
		{
			AksSystemSettingsForm createdForm = _managedForm as AksSystemSettingsForm;
			if ((createdForm != null) && ValidateTestEmailAddresses())
			{
				// The test sends through the saved setup, so the user must agree to save first.
				// Cancel stops here with nothing saved or sent.
				DialogResult res = MessageBox.Show(GetResourcesString(HaspSrmStringID.DEFINE_GATEWAY_Enforce_Save), GetResourcesString(HaspSrmStringID.MAIL_Title_Error_Notify), MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
				if (res == DialogResult.OK)
				{
					FactorySrmResult fdbStatus = SaveSmtpServerProperties();
					// A failed save has already shown its own error inside
					// SaveSmtpServerProperties, so no message is added for it here.
					if (fdbStatus == FactorySrmResult.BSAPP_OK)
					{
						SetCursorWait();
						FdbReturnCode retSendMailTest = _appContext.ContextInfo.HaspSrmDB.HASPTestSMTPServer(createdForm.TestToEmail);
						SetCursorBack();
						if (retSendMailTest != FdbReturnCode.FDB_OK)
						{
							ShowErrorMsg(FactorySrmResultMapper.Translate(retSendMailTest), GetResourcesString(HaspSrmStringID.MAIL_Title_Test), GetResourcesString(HaspSrmStringID.MAIL_Error_Test));
						}
						else
						{
							ShowInfoMsg(GetResourcesString(HaspSrmStringID.MAIL_Title_Test), GetResourcesString(HaspSrmStringID.MAIL_Success_Notify));
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true when the form is missing, leaving the caller's own null check to stop the
		/// test. Otherwise it returns false, after an error message, when TestToEmail does not
		/// match the email pattern.
		/// </summary>
		private bool ValidateTestEmailAddresses()
		{
			AksSystemSettingsForm createdForm = _managedForm as AksSystemSettingsForm;
			if (createdForm != null)
			{
				if (!AksRegExPatterns.IsRegExMatch(createdForm.TestToEmail, AksRegExPatterns.RegExPattern.ValidEmailAddress, false))
				{
					ShowErrorMsg(GetResourcesString(HaspSrmStringID.DEFINE_GATEWAY_Title_Error), GetResourcesString(HaspSrmStringID.MAIL_Invalid_Recipient_Mail));
					return false;
				}
			}
			return true;
		}
		#endregion Events Handlers

		#region SystemSettingsActiveTab
		public enum SystemSettingsActiveTab
		{
			General = 0,
			Smtp,
			DC
		}
		#endregion SystemSettingsActiveTab
	}
}
