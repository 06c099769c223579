namespace Aladdin.Utilities.Settings
{
	using System;

	/// <summary>
	/// The connection part of the user preferences (user, server, port and the
	/// connections used before), as the login dialog reads and saves it.
	/// It works on the one AksSettings object, so both share one document and file.
	/// </summary>
	public sealed class AksConnectionSettings : IDisposable
	{
		private readonly AksSettings _settings;

		private AksConnectionSettings(AksSettings inSettings)
		{
			_settings = inSettings;
		}

		/// <summary>
		/// Gets the connection settings of the user preferences; null if they cannot be read.
		/// </summary>
		public static AksConnectionSettings GetAksSettings()
		{
			AksSettings aSettings = AksSettings.GetAksSettings();
			return aSettings == null ? null : new AksConnectionSettings(aSettings);
		}

		public string CurrentUser
		{
			get { return _settings.CurrentUser; }
			set { _settings.CurrentUser = value; }
		}

		public string CurrentServer
		{
			get { return _settings.CurrentServer; }
			set { _settings.CurrentServer = value; }
		}

		public string CurrentPort
		{
			get { return _settings.CurrentPort; }
			set { _settings.CurrentPort = value; }
		}

		public void GetLastConnection(ref string refServer, ref string refPort, ref string refUserName)
		{
			_settings.GetLastConnection(out refServer, out refPort, out refUserName);
		}

		public void GetUsers(ref string[] refUsers)
		{
			_settings.GetUsers(out refUsers);
		}

		public void GetServersByUser(string inUser, ref string[] refServers)
		{
			_settings.GetServersByUser(inUser, out refServers);
		}

		public void GetPortsByServerAndUser(string inUser, string inServer, ref string[] refPorts)
		{
			_settings.GetPortsByServerAndUser(inUser, inServer, out refPorts);
		}

		/// <summary>
		/// Records the current user, server and port as the last connection and on top of the user's connections.
		/// </summary>
		public void SetCurrentConnectionAsLast()
		{
			_settings.SetUserPreferences();
		}

		public bool Save()
		{
			return _settings.Save();
		}

		public void Dispose()
		{
			_settings.Dispose();
		}
	}
}
