/*
 * Checks in a key's C2V: read from the one connected key or from a .c2v file, the key is identified
 * (HASP ID, type, batch code, and whether the server knows it), its features are shown in the key
 * details, and the status log tells each step. For the key checked in last, a clear (features
 * removed) or a format (the key emptied) update can be generated: applied to the connected key when
 * the C2V came from it, or saved as a V2C file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.VendorCenter.HaspApi;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksViewContainerFormManager : AksFormManager
    {
        private string _c2vFileLocation = string.Empty;
        private string _checkedInC2V;
        private HaspContainer _checkedInContainer;

        public AksViewContainerFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksViewContainerForm())
        {
        }

        public string C2VFileLocation
        {
            get { return _c2vFileLocation; }
            set { _c2vFileLocation = value ?? string.Empty; }
        }

        public void ShowViewContainer()
        {
            AksViewContainerForm form = _managedForm as AksViewContainerForm;
            if (form == null)
            {
                return;
            }
            form.C2VFileLocation = _c2vFileLocation;
            form.StatusLogClear();
            form.KeyDetailsControl.ClearKeyDetails();
            _checkedInC2V = null;
            _checkedInContainer = null;
            UpdateFormButtons(form);

            form.ViewContainerCheckInFileButtonClick += FormCheckInFileButtonClick;
            form.ViewContainerCheckInKeyButtonClick += FormCheckInKeyButtonClick;
            form.ViewContainerFileLocationButtonEditClick += FormFileLocationButtonEditClick;
            form.ViewContainerFileLocationButtonEditTextChanged += FormFileLocationTextChanged;
            form.ViewContainerCheckInTypeChanged += FormCheckInTypeChanged;
            form.ViewContainerCleanKeyButtonEditClick += FormCleanKeyButtonClick;
            form.ViewContainerFormatButtonEditClick += FormFormatButtonClick;

            form.ShowDialog();

            form.ViewContainerCheckInFileButtonClick -= FormCheckInFileButtonClick;
            form.ViewContainerCheckInKeyButtonClick -= FormCheckInKeyButtonClick;
            form.ViewContainerFileLocationButtonEditClick -= FormFileLocationButtonEditClick;
            form.ViewContainerFileLocationButtonEditTextChanged -= FormFileLocationTextChanged;
            form.ViewContainerCheckInTypeChanged -= FormCheckInTypeChanged;
            form.ViewContainerCleanKeyButtonEditClick -= FormCleanKeyButtonClick;
            form.ViewContainerFormatButtonEditClick -= FormFormatButtonClick;

            _c2vFileLocation = form.C2VFileLocation;
        }

        #region Form events

        private void FormCheckInFileButtonClick(object sender, EventArgs e)
        {
            AksViewContainerForm form = (AksViewContainerForm)_managedForm;
            string path = form.C2VFileLocation;
            if (!File.Exists(path))
            {
                LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_C2v_Not_Found);
                return;
            }
            string c2v = File.ReadAllText(path);
            if (c2v.Trim().Length == 0)
            {
                LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_C2v_Empty, path);
                return;
            }
            CheckIn(form, c2v, null);
        }

        /// <summary>The form's one check-in button: from the key or from the file, as the form's choice says.</summary>
        private void FormCheckInKeyButtonClick(object sender, EventArgs e)
        {
            AksViewContainerForm form = (AksViewContainerForm)_managedForm;
            if (!form.CheckInKeyChecked)
            {
                FormCheckInFileButtonClick(sender, e);
                return;
            }
            form.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Info_Getting_C2v_from_Key));

            List<HaspContainer> containers;
            if (!GetConnectedKeys(out containers))
            {
                LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_Cant_Get_Keys_List);
                return;
            }
            if (containers.Count == 0)
            {
                LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_No_Key);
                return;
            }
            if (containers.Count > 1)
            {
                LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_More_then_one_Key_Checkin);
                return;
            }
            string c2v = string.Empty;
            if (containers[0].GetC2V(ref c2v) != HaspError.HASP_STATUS_OK || string.IsNullOrEmpty(c2v))
            {
                LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_Cant_Read_C2v);
                return;
            }
            CheckIn(form, c2v, containers[0]);
        }

        private void FormFileLocationButtonEditClick(object sender, EventArgs e)
        {
            AksViewContainerForm form = (AksViewContainerForm)_managedForm;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = GetResourcesString(HaspSrmStringID.FILES_C2V_Filter);
                if (dialog.ShowDialog(form) == DialogResult.OK)
                {
                    form.C2VFileLocation = dialog.FileName;
                }
            }
        }

        private void FormFileLocationTextChanged(object sender, EventArgs e)
        {
            UpdateFormButtons((AksViewContainerForm)_managedForm);
        }

        private void FormCheckInTypeChanged(object sender, EventArgs e)
        {
            UpdateFormButtons((AksViewContainerForm)_managedForm);
        }

        private void FormCleanKeyButtonClick(object sender, EventArgs e)
        {
            GenerateUpdate(false);
        }

        private void FormFormatButtonClick(object sender, EventArgs e)
        {
            AksViewContainerForm form = (AksViewContainerForm)_managedForm;
            if (ShowQuestionMsg(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Title_Format_Key),
                                GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Question_Format_Key)) == DialogResult.Yes)
            {
                GenerateUpdate(true);
            }
        }

        #endregion

        private void UpdateFormButtons(AksViewContainerForm inForm)
        {
            bool byKey = inForm.CheckInKeyChecked;
            inForm.EnableFileLocation(!byKey);
            inForm.CheckInKeyButtonEnabled = byKey || File.Exists(inForm.C2VFileLocation);
            inForm.GenerateFileButtonEnabled = _checkedInC2V != null;
            inForm.FormatButtonEnabled = _checkedInC2V != null;
            inForm.DetailsButonEnabled = _checkedInC2V != null;
        }

        /// <summary>Identifies the key of the C2V and shows what the server knows of it.</summary>
        private void CheckIn(AksViewContainerForm inForm, string inC2V, HaspContainer inContainer)
        {
            inForm.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Info_Read_c2v));
            ulong keyId = RuntimeEnvrionment.GetKeyIdFromC2V(inC2V);
            if (keyId == 0)
            {
                LogError(inForm, HaspSrmStringID.VIEW_CONTAINER_Error_C2V_Isnt_Valid);
                return;
            }
            _checkedInC2V = inC2V;
            _checkedInContainer = inContainer;

            string keyIdString = keyId.ToString(CultureInfo.InvariantCulture);
            inForm.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Key_Info_HASP_ID) + " " + keyIdString);

            HaspSrmDB db = _appContext.ContextInfo.HaspSrmDB;
            IKey key;
            KeyType keyType = null;
            if (db.HASPGetKeyData(keyId, out key) == FdbReturnCode.FDB_OK && key != null)
            {
                db.HaspGetKeyTypeByID(key.KeyType, out keyType);
                inForm.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Key_Info_Type) + " " + (keyType == null ? string.Empty : keyType.Name));
                inForm.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Key_Info_Batch_Code) + " " + key.BatchCode);
            }
            else
            {
                LogError(inForm, HaspSrmStringID.VIEW_CONTAINER_Error_Key_Not_Synch_With_Db);
            }

            inForm.KeyDetailsControl.FillKeyDetails(new C2VKeyInfo(inC2V, key == null ? 0 : key.KeyType, GetFeatureNames()), keyType);
            UpdateFormButtons(inForm);
        }

        /// <summary>
        /// Has the server build the update that clears (or, with inFormat, formats) the key checked in last,
        /// and applies it to the connected key it came from, or saves it as a V2C file.
        /// </summary>
        private void GenerateUpdate(bool inFormat)
        {
            AksViewContainerForm form = (AksViewContainerForm)_managedForm;
            if (_checkedInC2V == null)
            {
                return;
            }
            form.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Info_Generating_Format));
            string v2c;
            FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HASPCleanKeyFeatures(_checkedInC2V, out v2c, inFormat);
            if (rc != FdbReturnCode.FDB_OK)
            {
                ShowErrorMsg(FactorySrmResultMapper.Translate(rc), GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Title_Format_Key),
                             GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Error_Format_Failed));
                LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_Format_Failed, FactorySrmResultMapper.ErrorMessage(FactorySrmResultMapper.Translate(rc)));
                return;
            }

            if (_checkedInContainer != null)
            {
                string ack = string.Empty;
                HaspError updateError = _checkedInContainer.Update(v2c, ref ack);
                if (updateError == HaspError.HASP_STATUS_OK)
                {
                    _checkedInContainer.GetC2V(ref _checkedInC2V);
                    form.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Info_Success_Format_Key));
                }
                else
                {
                    LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_Format_Failed, FactorySrmResultMapper.ErrorMessage(FactorySrmResultMapper.Translate(updateError)));
                }
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = GetResourcesString(HaspSrmStringID.FILES_V2C_Filter);
                if (dialog.ShowDialog(form) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    File.WriteAllText(dialog.FileName, v2c);
                    form.StatusLogAppendLine(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Success_Save_File));
                }
                catch (IOException)
                {
                    LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_Save_File);
                }
                catch (UnauthorizedAccessException)
                {
                    LogError(form, HaspSrmStringID.VIEW_CONTAINER_Error_Save_File);
                }
            }
        }

        /// <summary>The keys connected to this machine, found with the current vendor's code.</summary>
        private bool GetConnectedKeys(out List<HaspContainer> outContainers)
        {
            outContainers = new List<HaspContainer>();
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            string vendorCode;
            if (vendor == null || _appContext.ContextInfo.HaspSrmDB.HaspGetVendorCode(vendor.VendorID, out vendorCode) != FdbReturnCode.FDB_OK)
            {
                return false;
            }
            HaspContainerCollection collection;
            if (RuntimeEnvrionment.GetContainers(HaspType.All, HaspLocation.Local, null, vendorCode, out collection) != HaspError.HASP_STATUS_OK)
            {
                return false;
            }
            if (collection != null)
            {
                foreach (HaspContainer container in collection)
                {
                    outContainers.Add(container);
                }
            }
            return true;
        }

        /// <summary>The names of the current vendor's features, by identifier.</summary>
        private Dictionary<uint, string> GetFeatureNames()
        {
            Dictionary<uint, string> names = new Dictionary<uint, string>();
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            List<IFeature> features;
            if (vendor != null && _appContext.ContextInfo.HaspSrmDB.HaspGetFeatures(ref vendor, false) == FdbReturnCode.FDB_OK &&
                vendor.GetFeatures(out features) == FdbReturnCode.FDB_OK && features != null)
            {
                foreach (IFeature feature in features)
                {
                    names[feature.Identifier] = feature.Name;
                }
            }
            return names;
        }

        private static void LogError(AksViewContainerForm inForm, HaspSrmStringID inMessage, params object[] inValues)
        {
            inForm.StatusLogAppendLine(string.Format(GetResourcesString(inMessage), inValues), true, Color.Red, true);
        }

        /// <summary>The features a C2V reports, for the key details.</summary>
        private class C2VKeyInfo : IKeyInfo
        {
            public C2VKeyInfo(string inC2V, int inKeyType, Dictionary<uint, string> inFeatureNames)
            {
                KeyType = inKeyType;
                KeyFeatures = new List<IKeyFeature>();
                SecureMemoryRO = string.Empty;
                SecureMemoryRW = string.Empty;
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                try
                {
                    document.LoadXml(inC2V);
                }
                catch (XmlException)
                {
                    return;
                }
                foreach (XmlElement feature in document.SelectNodes("/hasp_info/haspscope/hasp/feature"))
                {
                    uint id;
                    if (!uint.TryParse(feature.GetAttribute("id"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    {
                        continue;
                    }
                    string name;
                    inFeatureNames.TryGetValue(id, out name);
                    KeyFeatures.Add(new C2VKeyFeature
                    {
                        FeatureIdentifier = id,
                        FeatureName = name ?? id.ToString(CultureInfo.InvariantCulture),
                        ScopeName = string.Empty,
                        LicenseData = feature.GetAttribute("license")
                    });
                }
            }

            public int KeyType { get; set; }
            public List<IKeyFeature> KeyFeatures { get; set; }
            public string SecureMemoryRO { get; set; }
            public string SecureMemoryRW { get; set; }
        }

        private class C2VKeyFeature : IKeyFeature
        {
            public uint FeatureIdentifier { get; set; }
            public string FeatureName { get; set; }
            public string ScopeName { get; set; }
            public string LicenseData { get; set; }
            public bool CloneProtection { get; set; }
            public bool CloneDetected { get; set; }
        }
    }
}
