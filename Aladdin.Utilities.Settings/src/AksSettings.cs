/*
 * Keeps per-user preferences in one XML document behind a single shared instance. Each User
 * element holds connections, a last batch id, options, default paths, window positions, filter
 * views and form settings, while a General element records the last connection. Members read or
 * write nodes relative to _currentUserPreferences, or query _preferencesDocument by absolute
 * XPath. Most setters change only the in-memory document; SetFilterViewSelection and
 * MergeRegistryToXmlDocument call Save themselves. The current server and port live in static
 * fields, and SetUserPreferences copies them into the document as the last connection and as the
 * head of the user's most-recent-first connection list.
 */
namespace Aladdin.Utilities.Settings
{
	using System;
	using System.Net;
	using System.Xml;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Aladdin.Utilities.AksUtils;
	using Aladdin.Utilities.AksUtils.Rtf;
	
	/// <summary>
	/// Singleton class that represents the XML user preferences:
	/// filter views, form settings, paths, options, connections and
	/// window position and size when last shutdown
	/// </summary>
	public sealed class AksSettings : AksSettingsBase
	{
		/// <summary>
		/// Private, so instances come only from GetAksSettings; the file path and application root
		/// are set before InitializeXmlDocument runs, and ReloadSettings repeats that same call
		/// later.
		/// </summary>
		private AksSettings()
		{
			//
			_currentUser = string.Empty;
			//
			_applicationRoot = Helpers.GetCulturesAssemblyPath();
			// One userpreferences.xml under the ProgramData folder type holds every user, told
			// apart by User elements keyed on their UserName text rather than by separate files.
			_preferencesFileName = Helpers.BuildAbsoluteAppDataPath(@"userpreferences.xml",Helpers.DataFoldersType.ProgramData);
			InitializeXmlDocument();
		}

		/// <summary>
		/// Gets an instance of the settings object. 
		/// </summary>
		/// <returns></returns>
		public static AksSettings GetAksSettings()
		{
			//
			if(_singleton == null)
			{
				// Any exception from the constructor is swallowed and null is returned; because
				// _singleton is still null, the next call tries to build the instance again.
				try
				{
					_singleton = new AksSettings();
				}
				catch 
				{
					_singleton = null;
				}
			}
			//
			return (_singleton);
		}

		#region public properties
		/// <summary>
		/// Gets/sets the current server
		/// Registry is not used for this value since it shouldn't be initialized before using the
		/// application (AllServers first in the list)
		/// </summary>
		new public string CurrentServer
		{
			get
			{
				return(_currentServer);
			}
			set
			{
				// Backed by a static field, so the value survives Dispose and is seen by a later
				// instance; null is ignored and keeps the previous value, while an empty string is
				// stored.
				if(value != null)
				{
					_currentServer = value;
				}
			}
		}
		/// <summary>
		/// Gets/sets the current port 
		/// Registry is not used for this value since it shouldn't be initialized before using the
		/// application
		/// </summary>
		new public string CurrentPort
		{
			get
			{
				return(_currentPort);
			}
			set
			{
				// Same rule as CurrentServer: null is ignored; MergeRegistryToXmlDocument assigns
				// the registry port here, and GetLastConnection treats an empty value as unset.
				if(value != null)
				{
					_currentPort = value;
				}
			}
		}
		/// <summary>
		/// Gets/sets Generators protection type /Hw / SL/../
		/// </summary>
		public string ProtectionType
		{
			get
			{
				return GetNodeValue(TAG_OPTIONS, TAG_PROTECTION_TYPE);
			}
			set
			{
				SetNodeValue(TAG_OPTIONS, TAG_PROTECTION_TYPE, value);
			}
		}
		/// <summary>
		/// Gets/sets Value that determine if imports are allowed
		/// </summary>
		public bool AllowImports
		{
			get
			{
				string aValue = GetNodeValue(TAG_OPTIONS, TAG_ALLOW_IMPORTS);
				// The stored text goes to AksConvert.ToBoolean with true as its second argument,
				// while new users get the "false" text from CreateOptionsElement.
				return AksConvert.ToBoolean(aValue, true);
			}
			set
			{
				// bool.ToString gives "True" or "False"; lowering it stores "true" or "false", the
				// same form as VAL_DEFAULT_IMPORTS.
				SetNodeValue(TAG_OPTIONS, TAG_ALLOW_IMPORTS, value.ToString().ToLower());
			}
		}
		/// <summary>
		/// Gets/sets Last batch Id
		/// </summary>
		public int LastBatchId
		{
			get
			{
				// GetNodeText takes the bare tag as a relative XPath, so only the direct
				// LastBatchId child of the current user node is read; CreateUserElement writes it
				// empty, and its text goes to AksConvert.ToInt32 with 0 as second argument.
				int aBatchId = AksConvert.ToInt32(GetNodeText(TAG_LAST_BATCH_ID), 0);
				return aBatchId;
			}
			set
			{
				// SetNodeText creates the LastBatchId element if the user node lacks it, using the
				// tag as the element name.
				SetNodeText(TAG_LAST_BATCH_ID, value.ToString());
			}
		}
		/// <summary>
		/// Sets the default C2V file location
		/// </summary>
		public string C2VLocation
		{
			set
			{
				// Write-only: this updates the stored default but not the C2VSessionLocation
				// cache, so a session that has already read that property keeps its old value
				// until the cache is cleared.
				SetNodeValue(TAG_PATHS, TAG_C2V_PATH, value);
			}
		}
		/// <summary>
		/// Sets the default V2C file location
		/// </summary>
		public string V2CLocation
		{
			set
			{
				// Same split as C2VLocation: the V2CSessionLocation cache is not refreshed by this
				// setter.
				SetNodeValue(TAG_PATHS, TAG_V2C_PATH, value);
			}
		}
		/// <summary>
		/// Gets/Sets the Active V2C location (until this session ends)
		/// </summary>
		public string V2CSessionLocation
		{
			get
			{
				//
				if(string.IsNullOrEmpty(_v2CSessionLocation))
				{
					// Null or empty means no session choice yet, so the stored V2C path is read
					// once and cached; later changes to the stored path are not seen until
					// ClearUserPreferences nulls the cache or an empty value is assigned.
					_v2CSessionLocation = GetNodeValue(TAG_PATHS, TAG_V2C_PATH);
				}
				//
				return(_v2CSessionLocation);
			}
			set
			{
				// Only the in-memory session value changes; nothing is written to the document.
				_v2CSessionLocation = value;
			}
		}

		/// <summary>
		/// Gets/Sets the next C2V location  (until this session ends)
		/// </summary>
		public string C2VSessionLocation
		{
			get
			{
				//
				if(string.IsNullOrEmpty(_c2VSessionLocation))
				{
					// Same caching rule as V2CSessionLocation, falling back to the stored C2V
					// path.
					_c2VSessionLocation = GetNodeValue(TAG_PATHS, TAG_C2V_PATH);
				}
				//
				return(_c2VSessionLocation);
			}
			set
			{
				_c2VSessionLocation = value;
			}
		}

		/// <summary>
		/// Gets/Sets the vendor code location
		/// </summary>
		public string VendorCodeLocation
		{
			get
			{
				// No session cache here: reads and writes go straight to the current user's Paths
				// node.
				return GetNodeValue(TAG_PATHS, TAG_VENDOR_CODE_PATH);
			}
			set
			{
				SetNodeValue(TAG_PATHS, TAG_VENDOR_CODE_PATH, value);
			}
		}

		/// <summary>
		/// Sets the export to file location
		/// </summary>
		public string ExportLocation
		{
			set
			{
				// Like C2VLocation, this leaves the ExportSessionLocation cache untouched.
				SetNodeValue(TAG_PATHS, TAG_EXPORT_PATH, value);
			}
		}
		//
		/// <summary>
		/// Gets/Sets the active export location (until this session ends)
		/// </summary>
		public string ExportSessionLocation
		{
			get
			{
				//
				if(string.IsNullOrEmpty(_exportSessionLocation))
				{
					// Falls back to the stored export path, which new users get from the ClientV2C
					// folder type in CreatePathsElement.
					_exportSessionLocation = GetNodeValue(TAG_PATHS, TAG_EXPORT_PATH);
				}
				//
				return(_exportSessionLocation);
			}
			set
			{
				_exportSessionLocation = value;
			}
		}
		//
		#endregion
		//
		#region public methods

		/// <summary>
		/// Sets the last filter view selection to the UserPrefrences.xml
		/// </summary>
		/// <param name="valueToSave"></param>
		public void SetFilterViewSelection(string valueToSave, string viewName)
		{
			// Any XML failure, including one raised by Save, goes to ReportException instead of
			// reaching the caller.
			try
			{
				//
				if(_currentUserPreferences != null)
				{
					//
					string aXPath = TAG_FILTER_VIEWS+"/"+TAG_FILTER_VIEW+"[@"+TAG_VIEW_NAME+"='"+viewName+"']";
					// Matches a FilterView under FilterViews whose ViewName attribute equals
					// viewName, relative to the current user node; e.g. view "Orders" gives
					// FilterViews/FilterView[@ViewName='Orders'].
					System.Xml.XmlNode aNode = _currentUserPreferences.SelectSingleNode(aXPath);
					//
					if(aNode != null)
					{
						// An existing entry has its text overwritten in place, so each view name
						// keeps a single element.
						aNode.InnerText = valueToSave;
					}
					else
					{
						XmlNode refNode = _currentUserPreferences.SelectSingleNode(TAG_FILTER_VIEWS);

						// The FilterViews container is created on first use because
						// CreateUserElement does not add one.
						if(refNode == null)
						{
							XmlElement aFilterViews = _preferencesDocument.CreateElement(TAG_FILTER_VIEWS);
							_currentUserPreferences.AppendChild(aFilterViews);
							refNode = _currentUserPreferences.SelectSingleNode(TAG_FILTER_VIEWS);
						}
						//
						XmlElement aFilterView = _preferencesDocument.CreateElement(TAG_FILTER_VIEW);
						aFilterView.SetAttribute(TAG_VIEW_NAME,viewName);
						aFilterView.InnerText = valueToSave;
						// The new entry carries the view name as an attribute and the value as
						// text, the shape GetFilterViewSelection reads back; unlike the form and
						// window setters, this method then writes the file through Save.
						refNode.AppendChild(aFilterView);
					}
					//
					Save();
				}
			}
			catch(Exception aException)
			{
				ReportException(aException);
			}
		}
		/// <summary>
		/// Gets the last filter view selection from the UserPrefrences.xml
		/// </summary>
		/// <param name="viewName"></param>
		/// <returns></returns>
		public int GetFilterViewSelection(string viewName)
		{
			// Starts at 0, which is returned when there is no current user node or no FilterView
			// entry for the view.
			int aIndex = 0;
			//
			if(_currentUserPreferences != null)
			{
				//
				string aXPath = TAG_FILTER_VIEWS+"/"+TAG_FILTER_VIEW+"[@"+TAG_VIEW_NAME+"='"+viewName+"']";
				System.Xml.XmlNode aNode = _currentUserPreferences.SelectSingleNode(aXPath);
				//
				if(aNode != null)
				{
					aIndex = AksConvert.ToInt32(aNode.InnerText,0);
				}
			}
			return aIndex;
		}
		/// <summary>
		/// Sets the value of the specified attoribute in the specified form on the specified form
		/// </summary>
		/// <param name="inValueToSave"></param>
		/// <param name="inAtribute"></param>
		/// <param name="inFormName"></param>
		public void SetFormSettings(string inValueToSave, string inAtribute, string inFormName)
		{
			// Targets a named Preferences node inside a named Form; e.g. form "Main" and attribute
			// "Split" give FormsPreferences/Form[@name='Main']/Preferences[@name='Split'].
			string aXPath = TAG_FORM_PREFERENCES+"/"+TAG_FORM+"[@"+ATTRIBUTE_NAME+"='"+inFormName+"']"+"/"+TAG_PREFERENCES+"[@"+ATTRIBUTE_NAME+"='"+inAtribute+"']";
			// Values are stored lower-case, so saving "True" reads back "true"; a null value
			// throws here, before the try block, so that exception reaches the caller.
			inValueToSave = inValueToSave.ToLower();
			try
			{
				// Changes stay in memory only, because this method does not call Save.
				if(_currentUserPreferences != null)
				{
					XmlNode aNode = _currentUserPreferences.SelectSingleNode(aXPath);
					if(aNode != null)
					{
						// First case: the preference exists, and its text is replaced.
						aNode.InnerText = inValueToSave;
					}
					else
					{
						if(_preferencesDocument != null)
						{
							// Second case: the form exists but lacks this preference, which is
							// appended to it.
							aXPath = TAG_FORM_PREFERENCES+"/"+TAG_FORM+"[@"+ATTRIBUTE_NAME+"='"+inFormName+"']";

							aNode = _currentUserPreferences.SelectSingleNode(aXPath);
							if(aNode != null)
							{
								XmlElement aElement = _preferencesDocument.CreateElement(TAG_PREFERENCES);
								aElement.SetAttribute(ATTRIBUTE_NAME,inAtribute);
								aElement.InnerText = inValueToSave;
								aNode.AppendChild(aElement);
							}
							else
							{
								// Third case: neither exists, so the FormsPreferences container is
								// created if needed, then a Form element and its Preferences
								// child.
								XmlNode aFormsPreferencesNode = _currentUserPreferences.SelectSingleNode(TAG_FORM_PREFERENCES);

								if(aFormsPreferencesNode == null)
								{
									XmlElement aFormPreferencesElement = _preferencesDocument.CreateElement(TAG_FORM_PREFERENCES);
									_currentUserPreferences.AppendChild(aFormPreferencesElement);
									aFormsPreferencesNode = _currentUserPreferences.SelectSingleNode(TAG_FORM_PREFERENCES);
								}
								//
								XmlElement aFormElement = _preferencesDocument.CreateElement(TAG_FORM);
								aFormElement.SetAttribute(ATTRIBUTE_NAME,inFormName);
								aFormsPreferencesNode.AppendChild(aFormElement);
								//
								XmlElement aPreferenceElement = _preferencesDocument.CreateElement(TAG_PREFERENCES);
								aPreferenceElement.SetAttribute(ATTRIBUTE_NAME,inAtribute);
								aPreferenceElement.InnerText = inValueToSave;
								aFormElement.AppendChild(aPreferenceElement);
							}
						}
					}
				}
			}
			catch(Exception aException)
			{
				ReportException(aException);
			}
		}
		/// <summary>
		/// Returns the specifiec attribute for the specifiec form. 
		/// </summary>
		/// <param name="inAtribute"></param>
		/// <param name="inFormName"></param>
		/// <returns>A settings value or the default value if not found</returns>
		public int GetFormSettings(string inAtribute, string inFormName, int inDefaultValue)
		{
			// inDefaultValue is returned when there is no current user node or no matching node;
			// otherwise the text goes to AksConvert.ToInt32 with that same default as second
			// argument.
			int aValue = inDefaultValue;
			string aXPath = TAG_FORM_PREFERENCES+"/"+TAG_FORM+"[@"+ATTRIBUTE_NAME+"='"+inFormName+"']"+"/"+TAG_PREFERENCES+"[@"+ATTRIBUTE_NAME+"='"+inAtribute+"']";
			if(_currentUserPreferences != null)
			{
				XmlNode aNode = _currentUserPreferences.SelectSingleNode(aXPath);
				if(aNode != null)
				{
					aValue = AksConvert.ToInt32(aNode.InnerText,inDefaultValue);

				}
			}
			return aValue;
		}
		/// <summary>
		/// Returns the specifiec attribute for the specifiec form. 
		/// </summary>
		/// <param name="inAtribute"></param>
		/// <param name="inFormName"></param>
		/// <returns>A settings value or null if not found</returns>
		public string GetFormSettings(string inAtribute, string inFormName)
		{
			// Null, not an empty string, signals that nothing was stored; a stored value comes
			// back in the lower case SetFormSettings wrote.
			string aValue = null;
			string aXPath = TAG_FORM_PREFERENCES+"/"+TAG_FORM+"[@"+ATTRIBUTE_NAME+"='"+inFormName+"']"+"/"+TAG_PREFERENCES+"[@"+ATTRIBUTE_NAME+"='"+inAtribute+"']";
			if(_currentUserPreferences != null)
			{
				XmlNode aNode = _currentUserPreferences.SelectSingleNode(aXPath);
				if(aNode != null)
				{
					aValue = aNode.InnerText;

				}
			}
			return aValue;
		}
		#endregion

		#region private methods

		/// <summary>
		/// Gets the inner text of the specified node (using current user settings)
		/// </summary>
		/// <param name="inXPath"></param>
		/// <returns></returns>
		private string GetNodeText(string inXPath)
		{
			// An empty string is returned both for a missing node and for an empty one, so callers
			// cannot tell the two apart.
			string aText = string.Empty;

			if(_currentUserPreferences != null)
			{
				// Proceed only if user is not empty
				XmlNode aNode = _currentUserPreferences.SelectSingleNode(inXPath);

				if(aNode != null)
				{
					aText = aNode.InnerText;
				}
			}
			//
			return aText;
		}
		/// <summary>
		/// Sets the inner text of the specified node (using current user settings)
		/// </summary>
		/// <param name="inXPath"></param>
		/// <returns></returns>
		private void SetNodeText(string inXPath, string inValue)
		{
			if(_currentUserPreferences != null)
			{
				// Proceed only if user is not empty
				XmlNode aNode = _currentUserPreferences.SelectSingleNode(inXPath);

				if(aNode == null)
				{
					// inXPath doubles as the new element's name, so callers must pass a plain tag
					// such as LastBatchId, not a path; the change is not saved here.
					XmlElement aValueElement = _preferencesDocument.CreateElement(inXPath);
					aValueElement.InnerText = inValue;
					_currentUserPreferences.AppendChild(aValueElement);
				}
				else
				{
					aNode.InnerText = inValue;
				}
			}
		}

		/// <summary>
		/// Paths settings
		/// </summary>
		/// <returns></returns>
		private XmlElement CreatePathsElement()
		{
			XmlElement aPathsElement = null;
			//
			if(_preferencesDocument != null)
			{
				// Returns null when no document exists, and CreateUserElement then skips the Paths
				// section.
				aPathsElement = _preferencesDocument.CreateElement(TAG_PATHS);
				//
				XmlElement aC2VPathElement = _preferencesDocument.CreateElement(TAG_C2V_PATH);
				// Each default is resolved to an absolute folder when the user element is built,
				// and the children keep the order C2V, V2C, vendor code, export.
				aC2VPathElement.InnerText = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.AdminC2V);
				//
				XmlElement aV2CPathElement = _preferencesDocument.CreateElement(TAG_V2C_PATH);
				aV2CPathElement.InnerText = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.ClientV2C);
				//
				XmlElement aVendorCodePathElement = _preferencesDocument.CreateElement(TAG_VENDOR_CODE_PATH);
				aVendorCodePathElement.InnerText = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.AdminVendorCodeProgramData);
				//
				XmlElement aExportPathElement = _preferencesDocument.CreateElement(TAG_EXPORT_PATH);
				// The export default reuses the ClientV2C folder type, so it starts equal to the
				// V2C path.
				aExportPathElement.InnerText = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.ClientV2C);
				//
				aPathsElement.AppendChild(aC2VPathElement);
				aPathsElement.AppendChild(aV2CPathElement);
				aPathsElement.AppendChild(aVendorCodePathElement);
				aPathsElement.AppendChild(aExportPathElement);
			}
			//
			return aPathsElement;
		}
		/// <summary>
		/// Options settings
		/// </summary>
		/// <returns></returns>
		private XmlElement CreateOptionsElement()
		{
			XmlElement aOptionsElement = null;
			if(_preferencesDocument != null)
			{
				aOptionsElement = _preferencesDocument.CreateElement(TAG_OPTIONS);
				//
				XmlElement aProtectionTypeElement = _preferencesDocument.CreateElement(TAG_PROTECTION_TYPE);
				XmlElement aAllowImportsElement = _preferencesDocument.CreateElement(TAG_ALLOW_IMPORTS);  
				//
				aProtectionTypeElement.InnerText = VAL_DEFAULT_TYPE;
				aAllowImportsElement.InnerText = VAL_DEFAULT_IMPORTS;
				//
				aOptionsElement.AppendChild(aProtectionTypeElement);
				aOptionsElement.AppendChild(aAllowImportsElement);
			}
			//
			return aOptionsElement;
		}
		/// <summary>
		/// Window settings (including the main window settings)
		/// </summary>
		/// <param name="inProperties"></param>
		/// <returns></returns>
        private XmlElement CreateWindowElement(AksWindowProperties inProperties)
		{
			XmlElement aElement = null;
			//
			if(_preferencesDocument != null)
			{
				aElement = _preferencesDocument.CreateElement(TAG_WINDOW);
				//
				string[] aSubElementStrings = {TAG_WINDOW_NAME,TAG_WINDOW_WIDTH,TAG_WINDOW_HEIGHT,TAG_WINDOW_X,TAG_WINDOW_Y,TAG_WINDOW_STATE};
				// E.g. Bounds Rectangle(10, 20, 800, 600) in state Maximized give WindowWidth
				// "800", WindowHeight "600", WindowX "10", WindowY "20" and WindowState
				// "Maximized", the enum name GetPropertiesFromNode compares against.
				string[] aPropertiesStrings = { inProperties.Name,inProperties.Bounds.Width.ToString(),inProperties.Bounds.Height.ToString(),inProperties.Bounds.X.ToString(),inProperties.Bounds.Y.ToString(),inProperties.WindowState.ToString()};
				//
                for (int i = 0; i < 6; i++)
				{
                    System.Xml.XmlElement aSubElement = _preferencesDocument.CreateElement(aSubElementStrings[i]);
                    aSubElement.InnerText = aPropertiesStrings[i];
                    aElement.AppendChild(aSubElement);
				}
			}
			//
			return aElement;
		}

		/// <summary>
		/// Updates the window node with the specified window properties
		/// </summary>
		/// <param name="refNode"></param>
		/// <param name="inProperties"></param>
        private static void SetWindowElement(XmlNode refNode, AksWindowProperties inProperties)
		{
			if(refNode != null)
			{
				//
				string[] aSubElementStrings = {TAG_WINDOW_NAME,TAG_WINDOW_WIDTH,TAG_WINDOW_HEIGHT,TAG_WINDOW_X,TAG_WINDOW_Y,TAG_WINDOW_STATE};
				string[] aPropertiesStrings = { inProperties.Name,inProperties.Bounds.Width.ToString(),inProperties.Bounds.Height.ToString(),inProperties.Bounds.X.ToString(),inProperties.Bounds.Y.ToString(),inProperties.WindowState.ToString()};
				//
                for (int i = 0; i < 6; i++)
				{
					// Only children that already exist are updated; a missing child is not
					// recreated, so a partial Window node stays partial.
					XmlNode aNode = refNode.SelectSingleNode(aSubElementStrings[i]);
					if(aNode != null)
					{
						aNode.InnerText = aPropertiesStrings[i];
					}
				}
			}
		}
        /// <summary>
        /// Reverses CreateWindowElement. All six children must be present and the four size and
        /// position texts must be integers, or a NullReferenceException or FormatException reaches
        /// the caller; a null node yields a default struct with a null Name and Normal state.
        /// </summary>
        private static AksWindowProperties GetPropertiesFromNode(System.Xml.XmlNode inNode)
		{
			AksWindowProperties aValue = new AksWindowProperties();
			//
			if(inNode != null)
			{
				//
				Rectangle aRectangle = new Rectangle();
				//
				string aText = inNode.SelectSingleNode(TAG_WINDOW_NAME).InnerText;
				aValue.Name = aText;
				//
				//
				aText = inNode.SelectSingleNode(TAG_WINDOW_WIDTH).InnerText;
				int aValAsInt = Convert.ToInt32(aText);
				aRectangle.Width = aValAsInt;
				//
				aText = inNode.SelectSingleNode(TAG_WINDOW_HEIGHT).InnerText;
				aValAsInt = Convert.ToInt32(aText);
				aRectangle.Height = aValAsInt;
				//
				aText = inNode.SelectSingleNode(TAG_WINDOW_X).InnerText;
				aValAsInt = Convert.ToInt32(aText);
				aRectangle.X = aValAsInt;
				//
				aText = inNode.SelectSingleNode(TAG_WINDOW_Y).InnerText;
				aValAsInt = Convert.ToInt32(aText);
				aRectangle.Y = aValAsInt;
				//
				aValue.Bounds = aRectangle;
				//
				aText = inNode.SelectSingleNode(TAG_WINDOW_STATE).InnerText;
				//
				if (aText == FormWindowState.Maximized.ToString())
				{
					aValue.WindowState = FormWindowState.Maximized;
				} else if (aText == FormWindowState.Minimized.ToString())
				{
					aValue.WindowState = FormWindowState.Minimized;
				} else if (aText == FormWindowState.Normal.ToString())
				{
					aValue.WindowState = FormWindowState.Normal;
				} 
				//
			}
			//
			return aValue;
		}
		/// <summary>
		/// Connection settings
		/// </summary>
		/// <param name="inServer"></param>
		/// <param name="inPort"></param>
		/// <returns></returns>
        private XmlElement CreateConnectionElement(string inServer, string inPort)
		{
			XmlElement aElement = null;
			//
			if(_preferencesDocument != null)
			{
				// Builds Connection with Server and Port children; AddCurrentUserConnection and
				// GetPortsByServerAndUser match on these child texts, not on attributes.
				aElement = _preferencesDocument.CreateElement(TAG_CONNECTION);
				//
				XmlElement aServerElement = _preferencesDocument.CreateElement(TAG_SERVER);
				XmlElement aPortElement = _preferencesDocument.CreateElement(TAG_PORT);
				//
				aServerElement.InnerText = inServer;
				aPortElement.InnerText = inPort;
				//
				aElement.AppendChild(aServerElement);
				aElement.AppendChild(aPortElement);
			}
			return aElement;
		}
		/// <summary>
		/// Connection settings
		/// </summary>
		/// <returns></returns>
        private XmlElement CreateConnectionsElement()
		{
			XmlElement aElement = null;
			//
			if(_preferencesDocument != null)
			{
				// An empty Connections container, which CreateUserElement adds so that
				// AddCurrentUserConnection has a list to prepend to.
				aElement = _preferencesDocument.CreateElement(TAG_CONNECTIONS);
			}
			return aElement;
		}
		/// <summary>
		/// Last connection settings
		/// </summary>
		/// <param name="inServer"></param>
		/// <param name="inPort"></param>
		private void SetLastConnection(string inServer, string inPort, string inUserName)
		{
			if(_preferencesDocument != null)
			{
				// LastConnection sits under the document-wide General node, not under a user, so
				// only the most recent connection of any user is kept.
				string aXPath = string.Format("/{0}/{1}/{2}", TagRoot,TagGeneral,TAG_LAST_CONNECTION);

				XmlNode aCurrentUserNode = _preferencesDocument.SelectSingleNode(aXPath);

				string aFormatted = string.Format("/{0}/{1}", TagRoot, TagGeneral);

				XmlNode aGeneralNode = _preferencesDocument.SelectSingleNode(aFormatted);

				// If general node exist
				if (aGeneralNode != null)
				{
					// A missing LastConnection is appended; an existing one is swapped for a fresh
					// empty element, which drops its old UserName and Connection children instead
					// of adding duplicates.
					if(aCurrentUserNode == null)
					{
						XmlElement aLastConElement = _preferencesDocument.CreateElement(TAG_LAST_CONNECTION);
						aGeneralNode.AppendChild(aLastConElement);
						aCurrentUserNode = _preferencesDocument.SelectSingleNode(aXPath);
					}
					else
					{
						XmlElement aLastConElement = _preferencesDocument.CreateElement(TAG_LAST_CONNECTION);
						aGeneralNode.ReplaceChild(aLastConElement, aCurrentUserNode);
						aCurrentUserNode = aLastConElement;
					}
				}

				// E.g. server "srv1", port "8080" and user "admin" end up as LastConnection
				// holding UserName "admin" and a Connection with Server "srv1" and Port "8080",
				// which GetLastConnection reads back.
				XmlElement aCurrentUserNameElement = _preferencesDocument.CreateElement(TagUserName);

				XmlElement aConElement = CreateConnectionElement(inServer,inPort);
				//
				aCurrentUserNameElement.InnerText = inUserName;
				aCurrentUserNode.AppendChild(aCurrentUserNameElement);
				aCurrentUserNode.AppendChild(aConElement);
			}
		}
		/// <summary>
		/// Updates current server and port connections
		/// </summary>
		/// <param name="inServer"></param>
		/// <param name="inPort"></param>
		private void AddCurrentUserConnection(string inServer, string inPort)
		{
			if(_currentUserPreferences != null)
			{
				// Nothing happens when the current user has no Connections element.
				XmlNode aConNode = _currentUserPreferences.SelectSingleNode(TAG_CONNECTIONS);
				//
				if(aConNode != null)
				{
					// Matches a Connection whose Server and Port texts both equal the arguments,
					// so the same server with another port is a separate entry.
					string aConnString = TAG_CONNECTION+"["+TAG_SERVER+" = '"+inServer+"'][" + TAG_PORT+ " = '"+inPort+"']";
					//
					XmlNode aUpdateNode = aConNode.SelectSingleNode(aConnString);
					if(aUpdateNode == null)
					{
						aUpdateNode =  CreateConnectionElement(inServer,inPort);
					}
					else
					{
						// An existing match is detached, or a new one is built, and either is then
						// prepended, keeping the list most-recent-first with no duplicate server
						// and port pair; e.g. [srv1:443, srv2:8080] after (srv2, 8080) becomes
						// [srv2:8080, srv1:443].
						aConNode.RemoveChild(aUpdateNode);
					}
					//
					aConNode.PrependChild(aUpdateNode);
				}
			}
		}
		#endregion

		#region public APIs
		/// <summary>
		/// Loads the window properties of the specified window, if exist
		/// </summary>
		/// <param name="inWindowName"></param>
		public AksWindowProperties LoadWindowProperties(string inWindowName)
		{
			// Defaults to an empty name, Normal state and zero bounds, so IsValid is false when no
			// saved window matches.
			AksWindowProperties aValue = new AksWindowProperties();
			aValue.Name = string.Empty;
			aValue.WindowState = FormWindowState.Normal;
			aValue.Bounds = new Rectangle(0,0,0,0);

            if (_currentUserPreferences != null)
            {
                // Fetch the window node by its name
                string aXPath = string.Format("{0}/{1}[{2} = '{3}']",TAG_WINDOW_LOCATIONS, TAG_WINDOW, TAG_WINDOW_NAME, inWindowName);
                // The window is found by the text of its WindowName child under the current user's
                // WindowLocations.
                XmlNode aNode = _currentUserPreferences.SelectSingleNode(aXPath);
                if (aNode != null)
                {
					// A matching but incomplete node can make GetPropertiesFromNode throw, and
					// that exception is not caught here.
					aValue = GetPropertiesFromNode(aNode);
                }
            }
			return aValue;
		}
		/// <summary>
		/// Updates/saves the specified window properties
		/// </summary>
		/// <param name="inWindowProperties"></param>
		public void SetWindowProperties(AksWindowProperties inWindowProperties ) 
		{
			if(_currentUserPreferences != null)
			{
				// Note that this function is using current user only
				string aXPath = string.Format(XPATH_WINDOW_LOCATION, inWindowProperties.Name);
				// Uses the same lookup as LoadWindowProperties, through XPATH_WINDOW_LOCATION.
				XmlNode aNode = _currentUserPreferences.SelectSingleNode(aXPath);
				//
				if(aNode == null)
				{
					// New element
					aNode = this.CreateWindowElement(inWindowProperties);
					XmlNode refNode = _currentUserPreferences.SelectSingleNode(TAG_WINDOW_LOCATIONS);
					// If the user node lacks WindowLocations, the new element is never attached
					// and the call has no effect; nothing is written to disk here either.
					if(refNode != null)
					{
						refNode.AppendChild(aNode);
					}
				}
				else
				{
					AksSettings.SetWindowElement(aNode, inWindowProperties);
				}
			}
		}
		/// <summary>
		/// Reloads the setting from the disk
		/// </summary>
		public void ReloadSettings()
		{
			// Re-runs the initialization the constructor uses; the session path caches and the
			// static server and port are left as they are.
			InitializeXmlDocument();
		}

		/// <summary>
		/// Clears the specified User Preferences section
		/// </summary>
		/// <param name="inUser"></param>
		public void ClearUserPreferences(string inUser)
		{
			if(_preferencesDocument != null)
			{
				// Fetch the user node
				string aXPath = string.Format(XPATH_USER_PREFERENCES, ToXPathLiteral(inUser));
				XmlNode aNode = _preferencesDocument.SelectSingleNode(aXPath);
				//
				if(aNode != null)
				{
					aNode.ParentNode.RemoveChild(aNode);
				}
				//
				aXPath = string.Format("/{0}/{1}/{2}", TagRoot,TagGeneral,TAG_LAST_CONNECTION);
				XmlNode aConNode = _preferencesDocument.SelectSingleNode(aXPath);
				//
				if(aConNode != null)
				{
					aConNode.ParentNode.RemoveChild(aConNode);
				}
				//
				_c2VSessionLocation = null;
				_v2CSessionLocation = null;
				_exportSessionLocation = null;
			}
		}
		/// <summary>
		/// Saves the necassery user settings
		/// </summary>
		public void SetUserPreferences()
		{
			// SetCurrentUserSettingsNode runs first, and AddCurrentUserConnection then works on
			// whatever _currentUserPreferences holds afterwards. Both later steps use the static
			// server and port, so set CurrentServer and CurrentPort before calling.
			SetCurrentUserSettingsNode();
			//
			SetLastConnection(_currentServer, _currentPort, _currentUser);
			//
			AddCurrentUserConnection(_currentServer, _currentPort);
		}
		/// <summary>
		/// Returns the last saved connection; if not saved, the local host name and the current (or registry/default) port are returned
		/// </summary>
		/// <returns></returns>
		public void GetLastConnection(out string outServer, out string outPort,out string outUserName)
		{
			// Defaults before any stored value is read: an empty user name, the static current
			// port and the local host name.
			outUserName = string.Empty;
			outPort = _currentPort;
			//
			try
			{
				outServer = Dns.GetHostName();
			}
			catch(Exception aException)
			{
				// A DNS failure is reported and leaves the server empty instead of throwing.
				ReportException(aException);
				outServer = string.Empty;	
			}	
			//
			if(_preferencesDocument != null)
			{
				string aXPath = string.Format("/{0}/{1}/{2}", TagRoot,TagGeneral,TAG_LAST_CONNECTION);
				//
				XmlNode aNode = _preferencesDocument.SelectSingleNode(aXPath);
				//
				if(outPort == string.Empty)
				{
					// An empty port is replaced by the registry port, or "443" when that lookup
					// fails, but only when a document is loaded.
					outPort = GetPortFromRegistry() ?? "443";
				}
				//
				if(aNode != null)
				{
					//
					XmlNode aUserNode = aNode.SelectSingleNode(TagUserName);
					// Each stored child overrides its default on its own, so a LastConnection
					// without a Port keeps the fallback port.
					if(aUserNode != null)
					{
						outUserName = aUserNode.InnerText;
					}
					//
					XmlNode aConNode = aNode.SelectSingleNode(TAG_CONNECTION);
					if(aConNode != null)
					{
				
						XmlNode aNetNode =  aConNode.SelectSingleNode(TAG_SERVER);
						if(aNetNode != null)
						{
							outServer = aNetNode.InnerText;
						}
						aNetNode =  aConNode.SelectSingleNode(TAG_PORT);
						if(aNetNode != null)
						{
							outPort = aNetNode.InnerText;
						}
					}
				}
			}
		}


		/// <summary>
		/// Gets the port from the registry
		/// </summary>
		/// <returns></returns>
		private string GetPortFromRegistry()
		{
			string aPort;
			// A result of 0 is taken as success; any other code gives null, so the caller's ??
			// fallback applies.
			int aResult = GetStringValueFromRegistry(REG_BASE_CONNECTION_GENERAL_KEY, REG_SERVER_PORT, out aPort);
			return aResult == 0 ? aPort : null;
		}

		/// <summary>
		/// Builds an XPath string literal for the specified value
		/// </summary>
		/// <param name="inValue"></param>
		/// <returns></returns>
		private static string ToXPathLiteral(string inValue)
		{
			// XPath 1.0 string literals have no escape character, so the delimiter is chosen from
			// the value, and null becomes ''.
			string aValue = inValue ?? string.Empty;
			if(aValue.IndexOf('\'') < 0)
			{
				return "'" + aValue + "'";
			}
			if(aValue.IndexOf('"') < 0)
			{
				return "\"" + aValue + "\"";
			}
			// When both quote kinds are present, each apostrophe splits the value into
			// single-quoted parts joined by a double-quoted apostrophe; e.g. a'b"c becomes
			// concat('a',"'",'b"c').
			return "concat('" + aValue.Replace("'", "',\"'\",'") + "')";
		}

		/// <summary>
		/// Gets the ports list (per server) for the specified user
		/// </summary>
		/// <param name="inUser"></param>
		/// <param name="inServer"></param>
		/// <param name="outPorts"></param>
		public void GetPortsByServerAndUser(string inUser, string inServer, out string[] outPorts)
		{
			//
			outPorts = null;
			//
			if(_preferencesDocument != null)
			{
				// Searches every user in the document, not only the current one, for a User whose
				// UserName text equals inUser.
				string aXPath = string.Format("/{0}/{1}/{2}[{3} = {4}]", TagRoot, TagUsers, TagUser, TagUserName, ToXPathLiteral(inUser));
				//
				XmlNode aUserNode = _preferencesDocument.SelectSingleNode(aXPath);
				if(aUserNode != null)
				{
					XmlNode aConsNode = aUserNode.SelectSingleNode(TAG_CONNECTIONS);
					if(aConsNode != null)
					{
						XmlNodeList aConList = aConsNode.SelectNodes(TAG_CONNECTION);
						int aIndex = 0;
						//
						if(aConList != null)
						{
							foreach(XmlElement aConNode in aConList)
							{
								//
								XmlNode aServerNode =  aConNode.SelectSingleNode(TAG_SERVER);
								XmlNode aPortNode =  aConNode.SelectSingleNode(TAG_PORT);
								if(aServerNode != null && aPortNode != null)
								{
									//
									if(inServer == aServerNode.InnerText)
									{
										if(outPorts == null)
										{
											int aListSize = aConList.Count;
											// The array is sized to all connections on the first
											// match; e.g. three connections with two on inServer
											// give a length-3 array.
											outPorts = new string[aListSize];
										}
										outPorts[aIndex] = aPortNode.InnerText;
										aIndex++;
									}
								}
							}
							if(outPorts != null)
							{
								// Trims the array to the match count, so the example above ends at
								// length 2, in most-recent-first order; when nothing matches,
								// outPorts stays null.
								Array.Resize(ref outPorts, aIndex);
							}
						}
					}	
				}
			}
		}

		
		/// <summary>
		/// Gets the servers list for the specified user
		/// </summary>
		/// <param name="inUser"></param>
		/// <param name="outServers"></param>
		public void GetServersByUser(string inUser, out string[] outServers)
		{
			// outServers stays null when the user, its Connections element or every Server child
			// is missing.
			outServers = null;
			//
			string aXPath = string.Format("/{0}/{1}/{2}[{3} = {4}]", TagRoot, TagUsers, TagUser, TagUserName, ToXPathLiteral(inUser));
			//
			if(_preferencesDocument != null)
			{
				XmlNode aUserNode = _preferencesDocument.SelectSingleNode(aXPath);
				if(aUserNode != null)
				{
					XmlNode aConsNode = aUserNode.SelectSingleNode(TAG_CONNECTIONS);
					if(aConsNode != null)
					{
						XmlNodeList aConList = aConsNode.SelectNodes(TAG_CONNECTION);
						int aIndex = 0;
						//
						if(aConList != null)
						{
							foreach(XmlElement aConNode in aConList)
							{
								// Servers are taken in document order, most recent first, one per
								// Connection, so a server saved with two ports appears twice.
								XmlNode aNNode =  aConNode.SelectSingleNode(TAG_SERVER);
								if(aNNode != null)
								{
									//
									if(outServers == null)
                                    {
										int aListSize = aConList.Count;
										outServers = new string[aListSize];
									}
									outServers[aIndex] = aNNode.InnerText;
									aIndex++;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the user's list
		/// </summary>
		/// <param name="outUsers"></param>
		public void GetUsers(out string[] outUsers)
		{
			outUsers = null;
			string aXPath = string.Format("/{0}/{1}/{2}", TagRoot, TagUsers, TagUser);
			if(_preferencesDocument != null)
			{
				XmlNodeList aUsersList = _preferencesDocument.SelectNodes(aXPath);
				if(aUsersList != null)
				{
					// The array length is the number of User elements, and names are filled in
					// document order.
					outUsers = new string[aUsersList.Count];
					//
					int index = 0;
					XmlNode	aNode;
					//
					foreach(XmlNode aUserNode in aUsersList)
					{
						aNode = aUserNode.SelectSingleNode(TagUserName);
						if(aNode != null)
						{
							outUsers[index] = aNode.InnerText;
							index++;
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// This method will check if values exists in the registry
		/// </summary>
		protected override void MergeRegistryToXmlDocument()
		{
			//
			string aServer;
			// The out variable aServer receives the registry port value, which becomes CurrentPort
			// on a 0 result; the document is saved whether or not a port was found.
			int aPortResult = GetStringValueFromRegistry(REG_BASE_CONNECTION_GENERAL_KEY,REG_SERVER_PORT,out aServer);
			//
			if(aPortResult == 0)
			{
				CurrentPort = aServer;
            }
			//
			Save();
		}
		/// <summary>
		/// This method doesn't do anything
		/// </summary>
		protected override void MergeXmlDocumentToRegistry()
		{
		}
		/// <summary>
		/// Creates empty user element (should later on filled in according to current user definition)
		/// </summary>
		/// <param name="inUserName"></param>
		/// <returns></returns>
		protected override System.Xml.XmlElement CreateUserElement(string inUserName)
		{
			XmlElement aUserElement = null;
			//
			if(_preferencesDocument != null)
			{
				// Children are added in the order UserName, Connections, LastBatchId (empty),
				// Options, Paths, WindowLocations; FilterViews and FormsPreferences appear later,
				// on first write.
				aUserElement = _preferencesDocument.CreateElement(TagUser);
				XmlElement aUserNameElement = _preferencesDocument.CreateElement(TagUserName);
				XmlElement aConsElement = CreateConnectionsElement();
				XmlElement aBatchIdElement = _preferencesDocument.CreateElement(TAG_LAST_BATCH_ID);
				XmlElement aOptionsElement = CreateOptionsElement();
				XmlElement aPathsElement = CreatePathsElement();
				XmlElement aWindowUserLocationElement = _preferencesDocument.CreateElement(TAG_WINDOW_LOCATIONS);
				//
				aUserNameElement.InnerText = inUserName;
				aUserElement.AppendChild(aUserNameElement);
				aUserElement.AppendChild(aConsElement);
				aUserElement.AppendChild(aBatchIdElement);
				if(aOptionsElement != null)
				{
					aUserElement.AppendChild(aOptionsElement);
				}
				if(aPathsElement != null)
				{
					aUserElement.AppendChild(aPathsElement);
				}
				// WindowLocations must exist for SetWindowProperties to attach new Window
				// elements.
				aUserElement.AppendChild(aWindowUserLocationElement);
			}
			//
			return aUserElement;
		}
		/// <summary>
		/// Creates an empty settings document (root, general and users nodes)
		/// </summary>
		protected override void CreateEmptySettingsFile()
		{
			// Replaces any in-memory document with a fresh one whose declaration has version 1.0,
			// no encoding and standalone "yes", and whose root holds General before Users.
			_preferencesDocument = new XmlDocument();
			//
			XmlDeclaration aXmlDeclaration =_preferencesDocument.CreateXmlDeclaration("1.0", "", "yes"); 
			//
			XmlNode aRootNode = _preferencesDocument.CreateElement(TagRoot);
			XmlNode aUsersNode = _preferencesDocument.CreateElement(TagUsers);
			XmlNode aGeneralNode = _preferencesDocument.CreateElement(TagGeneral);
			//
			aRootNode.AppendChild(aGeneralNode);
			aRootNode.AppendChild(aUsersNode);
			//
			_preferencesDocument.PrependChild(aXmlDeclaration);
			_preferencesDocument.AppendChild(aRootNode);
		}
		/// <summary>
		/// Disposes the settings object completely
		/// </summary>
		/// <remarks>This method is normally inherited.</remarks>
		public override void Dispose()
		{
			// Clearing the reference lets the next GetAksSettings build a new instance; the static
			// server and port survive.
			_singleton = null;                                           
			//
			base.Dispose();
		}

		#region constants
		// Attribute name
		private const string ATTRIBUTE_NAME = "name";
        /// <summary>
        /// The key and value name from which GetPortFromRegistry and MergeRegistryToXmlDocument
        /// read the server port.
        /// </summary>
        private const string REG_BASE_CONNECTION_GENERAL_KEY = @"SOFTWARE\Aladdin Knowledge Systems\HASP SRM Install";
        private const string REG_SERVER_PORT = "Server Port";

        private const string TAG_ALLOW_IMPORTS = "AllowImports";
		private const string TAG_C2V_PATH = "C2VPath";
		private const string TAG_CONNECTION = "Connection";
		private const string TAG_CONNECTIONS = "Connections";
		private const string TAG_EXPORT_PATH = "ExportPath";
		private const string TAG_FILTER_VIEW = "FilterView";
		private const string TAG_FILTER_VIEWS = "FilterViews";
		//
		private const string TAG_FORM = "Form"; 
		//
		private const string TAG_FORM_PREFERENCES = "FormsPreferences";
		private const string TAG_LAST_BATCH_ID = "LastBatchId";
		private const string TAG_LAST_CONNECTION = "LastConnection";
		//
		private const string TAG_OPTIONS = "Options";
		private const string TAG_PATHS = "Paths";
        private const string TAG_PORT = "Port";

		//
		private const string TAG_PREFERENCES = "Preferences"; 
		private const string TAG_PROTECTION_TYPE = "ProtectionType";
		//
		private const string TAG_SERVER = "Server";
        private const string TAG_V2C_PATH = "V2CPath";
		private const string TAG_VENDOR_CODE_PATH = "VendorCodePath";
		private const string TAG_VIEW_NAME = "ViewName";


		//
		private const string TAG_WINDOW = "Window";
		private const string TAG_WINDOW_HEIGHT = "WindowHeight";
		private const string TAG_WINDOW_LOCATIONS = "WindowLocations";
		private const string TAG_WINDOW_NAME = "WindowName";
		private const string TAG_WINDOW_STATE = "WindowState";
		private const string TAG_WINDOW_WIDTH = "WindowWidth";
		private const string TAG_WINDOW_X = "WindowX";
		private const string TAG_WINDOW_Y = "WindowY";

		//
		private const string VAL_DEFAULT_IMPORTS = "false";
		private const string VAL_DEFAULT_TYPE = "HW";
		private const string XPATH_FILTER_VIEW = TAG_FILTER_VIEWS+"/"+TAG_FILTER_VIEW+"[@"+TAG_VIEW_NAME+"='{0}']";
		private const string XPATH_FORM = TAG_FORM_PREFERENCES+"/"+TAG_FORM+"[@"+ATTRIBUTE_NAME+"='{0}']";
		private const string XPATH_FORM_PREFERENCES = TAG_FORM_PREFERENCES+"/"+TAG_FORM+"[@"+ATTRIBUTE_NAME+"='{0}']"+"/"+TAG_PREFERENCES+"[@"+ATTRIBUTE_NAME+"='{1}']";
		/// <summary>
		/// An absolute path, unlike the other XPath constants; {0} must already be a quoted literal
		/// from ToXPathLiteral.
		/// </summary>
		private const string XPATH_USER_PREFERENCES = "/UserPreferences/Users/User[UserName = {0}]";

		// /<Window><WindowName></WindowName><WindowWidth>765</WindowWidth><WindowHeight>604</WindowHeight><WindowX>5</WindowX><WindowY>5</WindowY><WindowState>Normal</WindowState></Window>
		private const string XPATH_WINDOW_LOCATION = TAG_WINDOW_LOCATIONS+"/"+ TAG_WINDOW + "[" + TAG_WINDOW_NAME + " = '{0}']";

		#endregion
		#region private members
		//
		private static AksSettings _singleton = null;

        /// <summary>
        /// Static, unlike the session paths, so the server and port outlive Dispose and are shared
        /// by every instance.
        /// </summary>
        private static string _currentPort = string.Empty;
        private static string _currentServer = string.Empty;

        /// <summary>
        /// Session-only path overrides; null or empty means fall back to the stored path.
        /// </summary>
        private string _v2CSessionLocation = null;
        private string _c2VSessionLocation = null;
        private string _exportSessionLocation = null;
		#endregion
	}
}
