/*
 * Connects the edit form to one vendor record for a single modal session. ShowEditBatchCode stores
 * the vendor, subscribes two handlers, fills the form and shows it modally. The text handler
 * compares the form's fields with the stored vendor to switch OK on or off. The OK handler copies
 * the fields into the vendor and writes it through the database context. Both handlers are
 * detached after the dialog returns, so repeated calls do not stack subscriptions.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Aladdin.VendorCenter.FactoryDB;

using Aladdin.HaspSrm.FactorySrm.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	
	
	public class AksEditBatchCodeManager : AksFormManager
	{
		
		/// <summary>
		/// Set on each ShowEditBatchCode call and read by both handlers, which only fire while that
		/// dialog is open.
		/// </summary>
		private IVendor _editedVendor;

		/// <summary>
		/// Конструктор класса
		/// </summary>

        public AksEditBatchCodeManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksEditBatchCodeForm())
		{
		}
		
		public DialogResult ShowEditBatchCode(IVendor inVendor)
		{
		    // Stays None when the managed form is not a PrilerenEditBatchCodeForm, and then no
		    // dialog is shown.
		    DialogResult result = DialogResult.None;
			AksEditBatchCodeForm form = _managedForm as AksEditBatchCodeForm;

		    if (form != null)
		    {
		        _editedVendor = inVendor;

		        form.OkButtonClick += FormOkButtonClickEditVendor;
                form.TextChangedEvent += FormTextChangedEvent;

                form.BatchCode = _editedVendor.BatchCode;
                form.BatchName = _editedVendor.Name;
                form.Description = _editedVendor.Description;

                result = form.ShowDialog();

                form.OkButtonClick -= FormOkButtonClickEditVendor;
                form.TextChangedEvent -= FormTextChangedEvent;
		        
		    }

		    return result;
		}


		private void FormOkButtonClickEditVendor(object sender, CancelEventArgs e)
		{
			string caption = GetResourcesString(HaspSrmStringID.BATCHES_Title_Edit_Batch);
			string errMsg = GetResourcesString(HaspSrmStringID.BATCHES_Edit_Batch_Error);

		    AksEditBatchCodeForm form = _managedForm as AksEditBatchCodeForm;

		    if (form != null)
		    {
				_editedVendor.Name = form.BatchName;
				_editedVendor.Description = form.Description;

		        FdbReturnCode retCode = _appContext.ContextInfo.HaspSrmDB.HaspUpdateVendor(ref _editedVendor);
				
				if ( retCode != FdbReturnCode.RC_Ok )
				{
					ShowErrorMsg(FactorySrmResultMapper.Translate(retCode), caption, errMsg);				
					// Cancelling the OK event keeps the dialog open so the user can retry.
					e.Cancel =  true;
				}
		    }
		}
		
		private void FormTextChangedEvent(object sender, EventArgs e)
		{
			bool enableOKButton = false;

		    AksEditBatchCodeForm form = _managedForm as AksEditBatchCodeForm;

		    // Only an exactly empty name disables OK here; a name of spaces passes this check.
		    if ( form != null && (form.BatchName != String.Empty) ) 
			{
				// For example, with a stored name of "A", a form name of "A" and a changed
				// description, OK is enabled; if neither field differs, it stays disabled.
				if ((_editedVendor.Name != form.BatchName) || (_editedVendor.Description != form.Description))
				{
					enableOKButton = true;
				}
			}

			if (form != null)
                form.EnableOKButton = enableOKButton;

		}

	}
}
