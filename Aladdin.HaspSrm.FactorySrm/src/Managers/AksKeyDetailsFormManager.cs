/*
 * Shows a key's details in a modal dialog after looking up the key's type in the factory database.
 * If the lookup fails, an error message appears and the dialog is not opened.
 */
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksKeyDetailsFormManager : AksFormManager 
    {
        AksKeyDetailsForm _keyDetailsForm = null;

        public AksKeyDetailsFormManager(  MainAppContext inApplicationContext ) : 
            base( inApplicationContext, new AksKeyDetailsForm()) {
        }

        public DialogResult ShowKeyDetailsForm(IKeyInfo keyInfo)
        {
            DialogResult dialogResult = DialogResult.None;
            // If the managed form is not an AksKeyDetailsForm, the cast yields null and nothing is
            // shown.
            _keyDetailsForm = _managedForm as AksKeyDetailsForm;
            if (_keyDetailsForm != null)
            {
                KeyType keyType;

                FdbReturnCode fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HaspGetKeyTypeByID(keyInfo.KeyType, out keyType);

                if (fdbReturnCode == FdbReturnCode.RC_OK)
                {
                    // The form is filled before ShowDialog, so it opens with the key's data
                    // already in place.
                    _keyDetailsForm.KeyDetailsControl.FillKeyDetails(keyInfo, keyType);
                    dialogResult = _keyDetailsForm.ShowDialog();                    
                }
                else
                {
                    string windowTitle = GetResourcesString(HaspSrmStringID.KEY_DETAILS_Title_Error);
                    string message = GetResourcesString(HaspSrmStringID.KEY_DETAILS_Error);

                    ShowErrorMsg(FactorySrmResultMapper.Translate(fdbReturnCode), windowTitle, message);
                }
            }
            // None is returned when the lookup fails or the form is missing.
            return dialogResult;
        }
    }
}
