/*
 * Shows a dialog for choosing an output .exe path and exposes the chosen path through FilePath
 * once OK is clicked. The save dialog starts in the stored export location, or in the
 * application's export-sessions data folder if none is stored. The folder picked there is saved
 * back as the new export location.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.Utilities.Settings;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	public class AksRUSBrandingFileFormManager : AksFormManager
	{
		private readonly AksSettings _settings;
		string _filePath = string.Empty;
		/// <summary>
		/// Stays empty if the settings object is null, so the save dialog then gets no initial
		/// folder.
		/// </summary>
		readonly string _defaultFilePath = string.Empty;
		AksRUSBrandingFileForm _rusBrandingFileForm;

		public string FilePath
		{
			get { return _filePath; }
		}

		public AksRUSBrandingFileFormManager(MainAppContext inApplicationContext)
			: base(inApplicationContext, new AksRUSBrandingFileForm())
		{
			_settings = AksSettings.GetAksSettings();
			if (_settings != null)
			{
				_defaultFilePath = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.ExportSessions);
				if (!string.IsNullOrEmpty(_settings.ExportSessionLocation))
				{
					_defaultFilePath = _settings.ExportSessionLocation;
				}
			}
		}

		/// <summary>
		/// Handlers are attached only around the modal call and removed afterwards, so repeated
		/// calls do not stack duplicate handlers.
		/// </summary>
		public DialogResult ShowRUSBrandingFile()
		{
			var result = DialogResult.None;

			_rusBrandingFileForm = _managedForm as AksRUSBrandingFileForm;
			if (_rusBrandingFileForm != null)
			{
				_rusBrandingFileForm.OKButtonClick += RusBrandingFileOKButtonClick;
				_rusBrandingFileForm.FilePathButtonClicked += RusBrandingFileFilePathButtonClicked;

				result = _rusBrandingFileForm.ShowDialog();

				_rusBrandingFileForm.OKButtonClick -= RusBrandingFileOKButtonClick;
				_rusBrandingFileForm.FilePathButtonClicked -= RusBrandingFileFilePathButtonClicked;
			}

			return result;
		}

		/// <summary>
		/// FilePath stays at its previous value unless OK is clicked.
		/// </summary>
		void RusBrandingFileOKButtonClick(object sender, CancelEventArgs e)
		{
			_filePath = _rusBrandingFileForm.FilePath;
		}

		void RusBrandingFileFilePathButtonClicked(object sender, EventArgs e)
		{
			var fileDialog = new SaveFileDialog();
			{
				fileDialog.Filter = GetResourcesString(HaspSrmStringID.FILES_EXE_ALL_Filter);
				fileDialog.DefaultExt = "exe";
				fileDialog.RestoreDirectory = true;
				fileDialog.InitialDirectory = _defaultFilePath;
			}

			// The branding form is passed as owner so the save dialog stays in front of it.
			var result = fileDialog.ShowDialog(_rusBrandingFileForm);
			if (result == DialogResult.OK)
			{
				_rusBrandingFileForm.FilePath = fileDialog.FileName;
				AksSettings.GetAksSettings().ExportSessionLocation =
					Helpers.GetDirectoryFromFileName(fileDialog.FileName);
			}
			fileDialog.Dispose();
		}
	}
}
