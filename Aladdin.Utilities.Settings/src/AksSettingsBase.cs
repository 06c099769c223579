using System;
using System.IO;
using System.Xml;

using Microsoft.Win32;
using Aladdin.Utilities.AksUtils.Rtf;
namespace Aladdin.Utilities.Settings
{
	#region Class AksSettingsBase

	/// <summary>
	/// A base clas for xml file based settings.
	/// This class can be created using a file name, inorder to save & restore settings to/from the file.
	/// All classes schuold provide a method MergeRegistryToXmlDocument so the xml object will reflect the current settings.
	/// </summary>
	/// <remarks> Documented by Dev05, 2007/10/23 </remarks>
	public abstract class AksSettingsBase : IDisposable
	{
        #region Consts
        /// <summary>
        /// Tag name of the general settings element
        /// </summary>
        protected const string TagGeneral = "General";

        /// <summary>
        /// Tag name of the root element
        /// </summary>
        protected const string TagRoot = "UserPreferences";

        /// <summary>
        /// Tag name of a user element
        /// </summary>
        protected const string TagUser = "User";

        /// <summary>
        /// Tag name of the user name element
        /// </summary>
        protected const string TagUserName = "UserName";

        /// <summary>
        /// Tag name of the users container element
        /// </summary>
        protected const string TagUsers = "Users";

        /// <summary>
        /// Text representing a false value
        /// </summary>
        protected const string TextFalse = "false";

        /// <summary>
        /// Text representing a true value
        /// </summary>
        protected const string TextTrue = "true";

        /// <summary>
        /// XPath string to location of current user preferences
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        private const string CURRENT_USER_PREFERENCES_XPATH = "/UserPreferences/Users/User[UserName='{0}']";

        /// <summary>
        /// XPath string to location of last user name
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        private const string LAST_USER_PREFERENCES_XPATH = "/UserPreferences/General/LastConnection/UserName";
        #endregion

        #region Member Vars
        /// <summary>
        /// Registry root key holder
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        protected RegistryKey _baseRegKey = Registry.LocalMachine;

        /// <summary>
        /// A root path for various location - Application folder for commonsettings 
        /// or user folder for user related settings
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        protected string _applicationRoot = string.Empty;

        /// <summary>
        /// Represent current user.
        /// The default constructor will prevent from this vcalue to be null,
        /// and will define a constant string for 'commonsettings'
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        protected string _currentUser = string.Empty;
		
        /// <summary>
        /// User preferences header
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
		protected XmlNode _currentUserPreferences;

        /// <summary>
        /// The ruling xml document representation
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
		protected XmlDocument _preferencesDocument;

        /// <summary>
        /// A pointer to the preferences container file
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        protected string _preferencesFileName = string.Empty;

        /// <summary>
        /// any deriving class must implement this method in order to define 
        /// the default settings.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        protected abstract XmlElement CreateUserElement(string inUserName);

        /// <summary>
        /// This method will create an empty preferences file for a class that inherents it. 
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
        protected abstract void CreateEmptySettingsFile();
        #endregion

		#region Properties
        /// <summary>
        /// _currentUser field accessor
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/12/23 </remarks>
		public string CurrentUser
		{
            get
            {
                return _currentUser;
            }
            set
            {
                if (value != null)
                {
                    // Encoding the ' char:
                    _currentUser = value.Replace("'", "&apos;");

                    // Creating a base node if required
                    SetCurrentUserSettingsNode();

                    // The base node became current
                    MergeRegistryToXmlDocument();

                }
            }
		
		}
		#endregion
        #region Methods

        #region Registry Read
        /// <summary>
        /// GetValueFromRegistry will return a key value from the registry
        /// </summary>
        /// <param name="inSubKey">The sub key to read from</param>
        /// <param name="inKeyName">The specific key name</param>
        /// <param name="outValue">The value as an out parameter</param>
        /// <returns>Any of the AKS error numbers</returns>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        private int GetValueFromRegistry(string inSubKey, string inKeyName, out object outValue)
        {
            outValue = null;
            RegistryKey subKey;
            int retVal = Helpers.RegistryRead(_baseRegKey, inSubKey, out subKey);
            if (retVal == (int)Helpers.ErrorNumbers.Success && subKey != null)
            {
                try
                {
                    outValue = subKey.GetValue(inKeyName);
                }
                catch (Exception e)
                {
                    ReportException(e);
                    retVal = (int)Helpers.ErrorNumbers.ErrorInOperation;
                }

            }
            return retVal;
        }

        /// <summary>
        /// Reports an exception.
        /// </summary>
        /// <param name="inException"></param>
        /// <remarks> Documented by Dev05, 2008/01/03 </remarks>
        protected virtual void ReportException(Exception inException)
        {
        }

        /// <summary>
        /// GetStringValueFromRegistry will return a specific key value from the registry as a string
        /// </summary>
        /// <param name="inSubKey">The sub key to read from</param>
        /// <param name="inKeyName">The specific key name</param>
        /// <param name="outValue">The value as an out parameter</param>
        /// <returns>Any of the AKS error numbers</returns>
        /// <remarks> Documented by Dev05, 2008/01/03 </remarks>
        protected virtual int GetStringValueFromRegistry(string inSubKey, string inKeyName, out string outValue)
        {
            outValue = string.Empty;
            object regObjValue;
            int retVal = GetValueFromRegistry(inSubKey, inKeyName, out regObjValue);
            if (retVal == (int)Helpers.ErrorNumbers.Success && regObjValue != null)
            {
                outValue = regObjValue as string;
                if (outValue == null)
                {
                    outValue = string.Empty;
                    retVal = (int)Helpers.ErrorNumbers.ErrorInOperation;
                }
            }
            return retVal;
        }

        /// <summary>
        /// GetIntValueFromRegistry will return a specific key value from the registry
        /// </summary>
        /// <param name="inSubKey">The sub key to read from</param>
        /// <param name="inKeyName">The specific key name</param>
        /// <param name="outValue">The value as an out parameter</param>
        /// <returns>Any of the AKS error numbers</returns>
        /// <remarks> Documented by Dev05, 2008/01/03 </remarks>
        protected virtual int GetIntValueFromRegistry(string inSubKey, string inKeyName, out int outValue)
        {
            outValue = -1;
            object regObjValue;
            int retVal = GetValueFromRegistry(inSubKey, inKeyName, out regObjValue);
            if (retVal == (int)Helpers.ErrorNumbers.Success && regObjValue != null)
            {
                if (regObjValue is int)
                {
                    outValue = (int)regObjValue;
                }
                else
                {
                    retVal = (int)Helpers.ErrorNumbers.ErrorInOperation;
                }
            }
            return retVal;
        }

        #endregion //Registry Read

		#region XML Document
        /// <summary>
        /// SetBooleanElement will define a node as a boolean element in the xml document
        /// </summary>
        /// <param name="inPathTag">XML node selection string</param>
        /// <param name="inValue">The bool value</param>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        protected virtual void SetBooleanElement(string inPathTag, bool inValue)
		{
			if (_currentUserPreferences != null)
			{
				XmlNode node = _currentUserPreferences.SelectSingleNode(inPathTag);
				if (node == null && _preferencesDocument != null)
				{
					node = _preferencesDocument.CreateElement(inPathTag);
					_currentUserPreferences.AppendChild(node);
				}
				if (node != null)
				{
					string strValue = inValue ? TextTrue : TextFalse;
					node.InnerText = strValue;
				}
			}
		}

		/// <summary>
		///  GetBooleanElement will read a boolean element in the xml document
		/// </summary>
		/// <remarks> Documented by Dev05, 2007/10/23 </remarks>
		/// <param name="inPathTag">XML node selection string</param>
		/// <param name="inDefault">The default value for this node</param>
		/// <returns>A boolean value or the default value if not found</returns>
		protected virtual bool GetBooleanElement(string inPathTag, bool inDefault)
		{
			bool retVal = inDefault;
			string tagValue = string.Format(inPathTag);
			XmlNode node = null;
			if (_currentUserPreferences != null)
			{
				node = _currentUserPreferences.SelectSingleNode(tagValue);
			}
			if (node != null)
			{
				string innerText = node.InnerText;
				if (innerText == TextTrue)
				{
					retVal = true;
				}
				else if (innerText == TextFalse)
				{
					retVal = false;
				}
			}
			return retVal;
		}
        
        /// <summary>
        /// This method selects the last connected user, as stored in the
        /// settings file, as the current user.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/09/25 </remarks>
        protected virtual void SetLastUserSettingsNode()
        {
            // 
            //Obtains the latest user connection data from the commonsettings file
            // 

            try
            {
                if (_preferencesDocument != null)
                {
                    XmlNode lastUser = _preferencesDocument.SelectSingleNode(LAST_USER_PREFERENCES_XPATH);
                    if (lastUser != null)
                    {
                        CurrentUser = lastUser.InnerText;
                    }
                }

            }
            catch (Exception e)
            {
                ReportException(e);
            }
        }
       
        /// <summary>
        /// This method selects a current node as the containing element of a specific user.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        public virtual void SetCurrentUserSettingsNode()
        {
            // 
            // Select the current user XPath in  the current xml file
            //

            try
            {
                if (_preferencesDocument != null)
                {
                    string tagValue = string.Format(CURRENT_USER_PREFERENCES_XPATH, _currentUser);
                    _currentUserPreferences = _preferencesDocument.SelectSingleNode(tagValue);

                    // 
                    // The current user is not found in the xml file - create one
                    // 

                    if (_currentUserPreferences == null)
                    {
                        XmlElement newUser = CreateUserElement(_currentUser);
                        string usersPath = string.Format("/{0}/{1}", TagRoot, TagUsers);
                        XmlNode users = _preferencesDocument.SelectSingleNode(usersPath);
                        users.AppendChild(newUser);

                        _currentUserPreferences = _preferencesDocument.SelectSingleNode(tagValue);
                    }
                }
            }
            catch (Exception e)
            {
                ReportException(e);
            }
        }

        #endregion //XML Document
        #region Protected Methods

        /// <summary>
        /// This method initializes the xml settings document
        /// It will load an existing file or create a new one if not exists
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/09/25 </remarks>
        protected virtual void InitializeXmlDocument()
        {
            //
            // Create a document
            // 

            _preferencesDocument = new XmlDocument();

            bool hasFile = File.Exists(_preferencesFileName);
            if (hasFile)
            {
                // 
                // Read an existing file
                // 

                try
                {
                    _preferencesDocument.Load(_preferencesFileName);
                }
                catch (Exception e)
                {
                    ReportException(e);
                }
            }
            else
            {
                // 
                // Create an empty file
                // 

                CreateEmptySettingsFile();
            }

        }

        /// <summary>
        /// This method returns users node
        /// </summary>
        /// <returns>XmlNode</returns>
        /// <remarks> Documented by Dev05, 2007/10/01 </remarks>
        protected virtual XmlNode UsersNode()
        {
            XmlNode userContainer = null;
            if (_preferencesDocument != null)
            {
                string usersNodePath = string.Format("/{0}/{1}", TagRoot, TagUsers);
                userContainer = _preferencesDocument.SelectSingleNode(usersNodePath);
            }
            return userContainer;
        }

        /// <summary>
        /// Will check if there is a path as supplied by the parameters
        /// and create it if needed.
        /// </summary>
        /// <param name="inTagGroup">Tag name for group</param>
        /// <param name="inTagElement">Tag name for element</param>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        protected virtual void ValidatePath(string inTagGroup, string inTagElement)
        {

            // 
            // Test the current user preferences file if exists?
            // 

            if (_currentUserPreferences != null
                && _preferencesDocument != null)
            {

                string tagValue = string.Format("{0}/{1}", inTagGroup, inTagElement);
                XmlNode node = _currentUserPreferences.SelectSingleNode(inTagGroup);
                if (node == null)
                {
                    // create general element in xml file
                    XmlElement nodeElement = _preferencesDocument.CreateElement(inTagGroup);
                    _currentUserPreferences.AppendChild(nodeElement);
                }

                node = _currentUserPreferences.SelectSingleNode(tagValue);
                if (node == null)
                {
                    // create culture element
                    XmlElement nodeElement = _preferencesDocument.CreateElement(inTagElement);
                    node = _currentUserPreferences.SelectSingleNode(inTagGroup);
                    node.AppendChild(nodeElement);
                }
            }
        }
        #endregion 
		#region Node Access

        /// <summary>
        /// This method selects a specific node in the xml file according to what tag is requested for and returns its value
        /// </summary>
        /// <param name="inTag">Any tag string</param>
        /// <param name="inPathTag">A path string</param>
        /// <returns>The specific node value as a string</returns>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
		protected virtual string GetNodeValue(string inTag, string inPathTag)
		{
			string retVal = string.Empty;
			string tagValue = string.Format("{0}/{1}", inTag, inPathTag);
			XmlNode node = null;
			if (_currentUserPreferences != null)
			{
				node = _currentUserPreferences.SelectSingleNode(tagValue);
			}
			if (node != null)
			{
				retVal = node.InnerText;
			}
			return retVal;
		}

        /// <summary>
        /// This method selects a specific node in the xml file according to what tag is requested for and sets its value
        /// </summary>
        /// <param name="inTag">Any tag string</param>
        /// <param name="inPathTag">A path string</param>
        /// <param name="inValue">A value string</param>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
		protected virtual void SetNodeValue(string inTag, string inPathTag, string inValue)
		{
			if (inValue == null)
			{
				inValue = string.Empty;
			}
			ValidatePath(inTag, inPathTag);
			string tagValue = string.Format("{0}/{1}", inTag, inPathTag);
			XmlNode node = null;
			if (_currentUserPreferences != null)
			{
				node = _currentUserPreferences.SelectSingleNode(tagValue);
			}
			if (node != null)
			{
				node.InnerText = inValue;
			}
		}

		#endregion

		#region IO
        /// <summary>
        /// DumpToFile will export the settings document to a file
        /// </summary>
        /// <param name="inFileName">A local path where the document will be saved</param>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
		public virtual void DumpToFile (string inFileName)
		{
		    try
			{
                // Write the memory document to a file
        		_preferencesDocument.Save( inFileName);
			}
			catch (XmlException e)
			{
				ReportException(e);
				throw;
			}
		}

        /// <summary>
        /// Save the xml settings document to the file.
        /// </summary>
        /// <returns>bool</returns>
        /// <remarks> Documented by Dev05, 2007/10/01 </remarks>
		public virtual bool Save()
		{
			try
			{
				MergeXmlDocumentToRegistry();
				DumpToFile(_preferencesFileName);

				return true;
			}
			catch 
			{
				return false;
			}
	    }

        /// <summary>
        /// Clear current settings document to a new empty settings doc
        /// with current user as the only setting holder.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/01 </remarks>
        public virtual void ClearSettingsFile()
        {
            _preferencesDocument = new XmlDocument();
            CreateEmptySettingsFile();
        }
		#endregion 

        #region IDisposable Members

        /// <summary>
        /// When implmented will performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <remarks> Documented by Dev05, 2008/01/03 </remarks>
        public virtual void Dispose()
        {
            _preferencesDocument = null;
        }

        #endregion


        #region Abstract Methods

        /// <summary>
        /// This method must be overriden by any deriving class.
        /// It allows to sync the registry with the runtime memory.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        protected abstract void MergeRegistryToXmlDocument();

        /// <summary>
        /// This method must be overriden by any deriving class.
        /// It allows to sync the runtime memory with the registry.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        protected abstract void MergeXmlDocumentToRegistry();

        #endregion

        #endregion //Methods

    }

	#endregion
}
