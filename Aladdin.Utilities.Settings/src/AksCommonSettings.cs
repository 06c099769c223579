using System.Xml;
using System.Globalization;

using Aladdin.Utilities.AksUtils.Rtf;
namespace Aladdin.Utilities.Settings
{
    #region Class AksCommonSettings
    /// <summary>
    /// Common application settings stored in an xml file.
    /// </summary>
    public sealed class AksCommonSettings : AksSettingsBase
    {
        #region Const
		const string TAG_CULTURE = "Culture";
        const string TAG_FONT = "Font";
        const string TAG_ROOT = "AksSettings";
        const string TAG_GENERAL = "General";
        const string PATH_CULTURE = "/" + TAG_ROOT + "/" + TAG_GENERAL + "/" + TAG_CULTURE;
        const string PATH_FONT = "/" + TAG_ROOT + "/" + TAG_GENERAL + "/" + TAG_FONT;
        const string PATH_GENERAL = "/" + TAG_ROOT + "/" + TAG_GENERAL;
        const string PATH_SETTINGS = "/" + TAG_ROOT;
        const string DEFAULT_CULTURE = "en-US"; 
		const string DEFAULT_FONT = "Tahoma";
        #endregion

        #region Data Members
        /// <summary>
        /// The single instance of the common settings.
        /// </summary>
        private static AksCommonSettings _singleton;
        #endregion

        #region Properties
        /// <summary>
        /// CultureString property accessor
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/31 </remarks>
        public string CultureString
        {
            get
            {
                string retVal = DEFAULT_CULTURE;
                try
                {
                    XmlNode cultureNode = _preferencesDocument.SelectSingleNode(PATH_CULTURE);
                    if (cultureNode != null)
                    {
                        retVal = cultureNode.InnerText;
                    }
                }
                catch
                {
                    retVal = DEFAULT_CULTURE;
                }
                return retVal;
            }
        }

        /// <summary>
        /// ReportsFontString property accessor
        /// </summary>
        /// <remarks> Documented by Dev05, 2008/01/10 </remarks>
        public string ReportsFontString
        {
            get
            {
                string retVal;
                try
                {
                    XmlNode fontNode = _preferencesDocument.SelectSingleNode(PATH_FONT);
                    retVal = (fontNode != null) ? fontNode.InnerText : DEFAULT_FONT;
                }
                catch
                {
                    retVal = DEFAULT_FONT;
                }
                return retVal;
            }
            set
            {
                try
                {
                    XmlNode fontNode = _preferencesDocument.SelectSingleNode(PATH_FONT);
                    if (fontNode != null)
                    {
                        fontNode.InnerText = value;
                    }
                    else
                    {
                        XmlNode generalNode = _preferencesDocument.SelectSingleNode(PATH_GENERAL);
                        if (generalNode != null)
                        {
                            XmlElement fontElement = _preferencesDocument.CreateElement(TAG_FONT);
                            fontElement.InnerText = value;
                            generalNode.AppendChild(fontElement);
                        }
                        else
                        {
                            XmlNode settingsNode = _preferencesDocument.SelectSingleNode(PATH_SETTINGS);
                            if (settingsNode != null)
                            {
                                XmlElement generalElement = _preferencesDocument.CreateElement(TAG_GENERAL);
                                XmlElement fontElement = _preferencesDocument.CreateElement(TAG_FONT);
                                fontElement.InnerText = value;
                                generalElement.AppendChild(fontElement);
                                settingsNode.AppendChild(generalElement);
                            }
                            else
                            {
                                CreateEmptySettingsFile(value);
                            }
                        }
                        
                    }
                    Save();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Culture reports culture info
        /// </summary>
        /// <remarks> Documented by Dev05, 2008/01/17 </remarks>
        public CultureInfo Culture
        {
            get
            {
                return new CultureInfo(CultureString);
            }
        }
 		#endregion
        #region Constructor

        /// <summary>
        /// AksCommonSettings ctor
        /// </summary>
        private AksCommonSettings ()
		{
            _currentUser = string.Empty;
            //initializations
			_applicationRoot = Helpers.GetCulturesAssemblyPath(); //location of the cultures assembly
            _preferencesFileName = Helpers.BuildAbsoluteAppDataPath("commonsettings.xml");

            InitializeXmlDocument();
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method's role is to return a singleton to AksCommonSettings.
        /// </summary>
        /// <returns>AksCommonSettings</returns>
        /// <remarks> Documented by Dev05, 2007/09/25 </remarks>
        public static AksCommonSettings GetAksCommonSettings()
        {
            if (_singleton == null)
            {
                try
                {
                    _singleton = new AksCommonSettings();
                }
                catch
                {
                    _singleton = null;
                }
            }
            return _singleton;
        }

        /// <summary>
        /// This methods creates an empty settings xml file
        /// </summary>
        /// <param name="reportsFont">Reports Font to be saved</param>
        /// <remarks> Documented by Dev05, 2008/01/10 </remarks>
        private void CreateEmptySettingsFile (string reportsFont)
        {
            //
            // Create a new xml doc
            //
            _preferencesDocument = new XmlDocument();

            //
            // Create the <xml /> declarator
            //
            XmlDeclaration declaration = _preferencesDocument.CreateXmlDeclaration("1.0", "", "yes");

            //
            // Create the root element
            //
            XmlNode settingsRootDocument = _preferencesDocument.CreateElement(TAG_ROOT);

            XmlNode generalSettingsNode = _preferencesDocument.CreateElement(TAG_GENERAL);
            settingsRootDocument.AppendChild(generalSettingsNode);

            //culture setting
            XmlElement cultureElement = _preferencesDocument.CreateElement(TAG_CULTURE);
            cultureElement.InnerText = DEFAULT_CULTURE;
            generalSettingsNode.AppendChild(cultureElement);

            //reports font setting
            XmlElement font = _preferencesDocument.CreateElement(TAG_FONT);
            font.InnerText = reportsFont;
            generalSettingsNode.AppendChild(font);

            //
            // Build the xml file 
            // 
            _preferencesDocument.PrependChild(declaration);
        	_preferencesDocument.AppendChild(settingsRootDocument);
            
            Save();
        }

        /// <summary>
        /// Overridden from AksSettingsBase.
        /// Creates a settings file with the default settings
        /// </summary>
        /// <remarks> Documented by Dev05, 2008/01/10 </remarks>
        protected override void CreateEmptySettingsFile()
        {
            CreateEmptySettingsFile(DEFAULT_FONT);
        }
 
        /// <summary>
        /// Overidden from AksSettingsBase
        /// This will allow to push the registry keys to the memory settings xml.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        protected override void MergeRegistryToXmlDocument()
        {
            //Dont sync with registry in this project
        }

        /// <summary>
        /// Overidden from AksSettingsBase
        /// This will allow to push the memory settings xml to the registry keys.
        /// </summary>
        /// <remarks> Documented by Dev05, 2007/10/23 </remarks>
        protected override void MergeXmlDocumentToRegistry()
        {
            //Dont sync with registry in this project
        }

        /// <summary>
        /// Overidden from AksSettingsBase.
        /// Returns null for the common settings class.
        /// </summary>
        /// <param name="inUserName">Not relevant</param>
        /// <returns>null</returns>
        /// <remarks> Documented by Dev05, 2007/12/27 </remarks>
        protected override XmlElement CreateUserElement(string inUserName)
        {
            //  N O T H I N G  for common settings class.
            return null;
        }
        #endregion //Methods
	}

	#endregion//Class AksCommonSettings
}
