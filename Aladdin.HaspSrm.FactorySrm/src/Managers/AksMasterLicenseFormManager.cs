/*
 * Finds one master license by its HASP ID among the current vendor's master licensing data and
 * shows it in a modal form. ShowMasterLicense reads the data from the database, turns each counter
 * or day limit into display text, writes the text through the string properties, and only then
 * calls ShowDialog. Each property passes straight through to the form: it reads as empty and
 * ignores writes when the form cast produced null.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksMasterLicenseFormManager : AksFormManager
    {
        /// <summary>
        /// The base class's managed form, cast once in the constructor; it stays null if that form
        /// is not an AksMasterLicenseForm.
        /// </summary>
        private readonly AksMasterLicenseForm _form;

        /// <summary>
        /// Refreshed from the application context on every ShowMasterLicense call rather than kept
        /// from construction.
        /// </summary>
        private IVendor _currentVendor = null;

        public AksMasterLicenseFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksMasterLicenseForm())
        {
             _form = _managedForm as AksMasterLicenseForm;
        }
        #region Properties

        /// <summary>
        /// Every property below follows this same pattern of guarded pass-through to the form.
        /// </summary>
        public string AnnualLicense
        {
            get 
            {
                string prop_value = string.Empty;
                if (_form != null)
                {
                    prop_value = _form.AnnualLicense;
                }
                return prop_value;                
            }

            set
            {
                if (_form != null) _form.AnnualLicense = value;
            }
        }

        public string ActivationsLeft
        {
            get 
            {
                string prop_value = string.Empty;

                if (_form != null)
                {
                    prop_value = _form.ActivationsLeft;
                }

                return prop_value;
            }

            set
            {
                if (_form != null) _form.ActivationsLeft = value;
            }
        }

        public string SeatsLeft
        {
            get
            {
                string prop_value = string.Empty;

                if (_form != null)
                {
                    prop_value = _form.SeatsLeft;
                }

                return prop_value;
            }
            set
            {
                if (_form != null) _form.SeatsLeft = value;
            }
        }

        public string UnlimitedConcurrency
        {
            get 
            {
                string prop_value = string.Empty;
                if (_form != null)
                    prop_value = _form.UnlimitedConcurrency;
                
                return prop_value;
            }
            set
            {
                if (_form != null) _form.UnlimitedConcurrency = value;
            }
        }

        public string Reports
        {
            get 
            {
                string prop_value = string.Empty;

                if (_form != null)
                    prop_value = _form.Reports;
                
                return prop_value;
            }
            set
            {
                if (_form != null) _form.Reports = value;
            }
        }

        public string ProvisionalLicense
        {
            get 
            {
                string prop_value = string.Empty;
                
                if (_form != null)
                    prop_value = _form.ProvisionalLicense;
                
                return prop_value;
            }
            set
            {
                if (_form != null) _form.ProvisionalLicense = value;
            }

        }

        public string HaspId
        {
            get
            {
                string prop_value = string.Empty;

                if (_form != null)
                    prop_value = _form.HaspId;

                return prop_value;
            }

            set
            {
                if (_form != null) _form.HaspId = value;
            }
        }



        #endregion
        #region Public methods

        /// <summary>
        /// Returns None without showing anything when the database call fails, no master matches
        /// inHaspId, or the form is null. Otherwise it returns the dialog's result.
        /// </summary>
        public DialogResult ShowMasterLicense(string inHaspId)
        {
            DialogResult res = DialogResult.None;
            List<IMasterLicense> masters;
            IMasterLicense master = null;

            // default values
            string standartMasterLicenseValue;
            string standartActivationsDaysLeft = string.Empty;
            string standartSeatsDaysLeft = string.Empty;
            string standartAnnualLicense = string.Empty;
            string standartUnlimitedConcurrency = string.Empty;
            string standartReports = string.Empty;
            string standartProvisionalLicense = string.Empty;


            string DayString = GetResourcesString(HaspSrmStringID.BATCHES_Day);
            string DaysString = GetResourcesString(HaspSrmStringID.BATCHES_Days);


            _currentVendor = _appContext.ContextInfo.CurrentVendor;
             
            
            // Masters are scanned only when the call returns FDBR_OK, and the first one whose
            // HaspID equals the argument exactly is used.
            FdbReturnCode result = _appContext.ContextInfo.HaspSrmDB.HaspGetMastersLicensingData(out masters, _currentVendor);
           
            if (result == FdbReturnCode.FDBR_OK)
            {
                foreach (IMasterLicense currMaster in masters)
                {
                    if (currMaster.HaspID == inHaspId)
                    {
                        master = currMaster;
                        break;

                    }
                }
            }

            if (_form != null && master != null)
            {
                // -1 marks a value as absent. A day limit, when present, overwrites the plain
                // count. For example, ActivationsLeft 5 with ActivationDays 1 shows "1" followed
                // by the singular day string.
                if (master.ActivationsLeft != -1)
                {
                    standartActivationsDaysLeft = master.ActivationsLeft.ToString();
                }

                if (master.ActivationDays != -1)
                {
                    if (master.ActivationDays == 1)
                        standartActivationsDaysLeft = string.Format("{0} {1}", master.ActivationDays, DayString);
                    else
                        standartActivationsDaysLeft = string.Format("{0} {1}", master.ActivationDays, DaysString);
                }

                if (master.SeatsLeft != -1)
                {
                    standartSeatsDaysLeft = master.SeatsLeft.ToString();
                }
                if (master.SeatsDays != -1)
                {
                    if (master.SeatsDays == 1)
                        standartSeatsDaysLeft = string.Format("{0} {1}", master.SeatsDays, DayString);
                    else
                        standartSeatsDaysLeft = string.Format("{0} {1}", master.SeatsDays, DaysString);
                }

                // SeatsLimit is what feeds the UnlimitedConcurrency field.
                if (master.SeatsLimit != -1)
                {
                    standartUnlimitedConcurrency = master.SeatsLimit.ToString();
                }

                if (master.DaysLeft != -1)
                {
                    if (master.DaysLeft == 1)
                        standartAnnualLicense = string.Format("{0} {1}", master.DaysLeft, DayString);
                    else
                        standartAnnualLicense = string.Format("{0} {1}", master.DaysLeft, DaysString);
                }
                // The unlimited flag is checked after the day count, so it wins and the perpetual
                // string replaces any "N days" text. The same ordering applies to reports and
                // provisional licenses.
                if (master.DaysUnlimited == true)
                {
                    standartAnnualLicense = GetResourcesString(HaspSrmStringID.LICENSE_Type_Perpetual);
                }

                if (master.ReportsDays != -1)
                {
                    if (master.ReportsDays == 1)
                        standartReports = string.Format("{0} {1}", master.ReportsDays, DayString);
                    else
                        standartReports = string.Format("{0} {1}", master.ReportsDays, DaysString);
                }
                if (master.ReportsUnlimited == true)
                {
                    standartReports = GetResourcesString(HaspSrmStringID.LICENSE_Type_Perpetual);
                }

                if (master.ProvisionalDays != -1)
                {
                    if (master.ProvisionalDays == 1)
                        standartProvisionalLicense = string.Format("{0} {1}", master.ProvisionalDays, DayString);
                    else
                        standartProvisionalLicense = string.Format("{0} {1}", master.ProvisionalDays, DaysString);
                }
                if (master.ProvisionalUnlimited == true)
                {
                    standartProvisionalLicense = GetResourcesString(HaspSrmStringID.LICENSE_Type_Perpetual);
                }

                // Any field that is still empty after the checks above falls back to this
                // no-license string.
                standartMasterLicenseValue = GetResourcesString(HaspSrmStringID.LICENSE_Type_No_License);
                
                // Assigned from the matched master, which carries the same ID as the argument.
                HaspId = master.HaspID;

                AnnualLicense = string.IsNullOrEmpty(standartAnnualLicense) ? standartMasterLicenseValue : standartAnnualLicense;
                ActivationsLeft = string.IsNullOrEmpty(standartActivationsDaysLeft) ? standartMasterLicenseValue : standartActivationsDaysLeft;
                SeatsLeft = string.IsNullOrEmpty(standartSeatsDaysLeft) ? standartMasterLicenseValue : standartSeatsDaysLeft;
                UnlimitedConcurrency = string.IsNullOrEmpty(standartUnlimitedConcurrency) ? standartMasterLicenseValue : standartUnlimitedConcurrency;
                Reports = string.IsNullOrEmpty(standartReports) ? standartMasterLicenseValue : standartReports;
                ProvisionalLicense = string.IsNullOrEmpty(standartProvisionalLicense) ? standartMasterLicenseValue : standartProvisionalLicense;



                res = _form.ShowDialog();

            }
            return res;
        }
        #endregion
}
}
