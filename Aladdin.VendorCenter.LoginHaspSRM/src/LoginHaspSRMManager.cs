using System;
using System.Windows.Forms;
using Aladdin.Utilities.Settings;
using Aladdin.Utilities;
namespace Aladdin.VendorCenter.LoginHaspSRM
{
    /// <summary>
    /// Handles events for the connect form.
    /// </summary>
    public class LoginHaspSRMManager : IDisposable
    {
        #region Declarations
        
        /// <summary>
        /// Prefix for the http protocol.
        /// </summary>
        private const string _http = "https://";

        /// <summary>
        /// the srm login url.
        /// </summary>
        private const string _srmLogin = "/HASPLogin";
        
        #endregion
        #region Class members

        // The login form.
        private LoginHaspSRMForm _loginForm;

        // the url.
        private string _url;

        // The server.
        private string _server;

        // The port.
        private string _port;

        // The user name.
        private string _userName;

        // The passsword.
        private string _passwordBox;

        // The last good user.
        private string _lastGoodUser;

        // The last good port.
        private string _lastGoodPort;

        // The last good server.
        private string _lastGoodServer;

        // The connections settings class.
        private AksConnectionSettings _settings;
        #endregion

        /// <summary>
        /// The constructor.
        /// </summary>
        public LoginHaspSRMManager()
        {
            // Init values.
            _url = string.Empty;
            _server = string.Empty;
            _port = string.Empty;
            _userName = string.Empty;
            _passwordBox = string.Empty;
            _lastGoodUser = string.Empty;
            _lastGoodPort = string.Empty;
            _lastGoodServer = string.Empty;

            //
            // Get the settings class for HASP/Sentinel Connections
            //
            _settings = AksConnectionSettings.GetAksSettings();

            //
            // Read the last used connection settings.
            //
            if (_settings != null)
            {
                _settings.GetLastConnection( ref _lastGoodServer,
                    ref _lastGoodPort, ref _lastGoodUser);
            }
                            
            // Create the login form.
            _loginForm = new LoginHaspSRMForm();                        
                        
            // Fill the controls.
            PopulateConnections(_lastGoodUser);
            FillUserNames();
            if (_lastGoodUser == string.Empty)
            {
                _lastGoodUser = _loginForm.DefaultUserName;
            }
            _loginForm.UserName = _lastGoodUser;
                        
            // Attach to events.
            _loginForm.OkButtonClick += 
                new EventHandler(login_OkButtonClick);
            
            _loginForm.UserNameChanged += 
                new EventHandler(login_UserNameChanged);
                        
            _loginForm.FillUserNames +=
                new EventHandler(login_FillUserNames);
            
            _loginForm.UrlChanged +=
                new EventHandler(login_UrlChanged);
        }

        /// <summary>
        /// The url
        /// </summary>
        public string URL
        {
            get
            {
                return _url;
            }
        }

        /// <summary>
        /// the server
        /// </summary>
        public string Server
        {
            get
            {
                return _server;
            }
        }
        /// <summary>
        /// the port
        /// </summary>
        public string Port
        {
            get
            {
                return _port;
            }
        }

        /// <summary>
        /// the user name
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
        }

        /// <summary>
        /// The password box string.
        /// </summary>
        public string Password
        {
            get
            {
                return _passwordBox;
            }            
        }

        /// <summary>
        /// Format the URL.
        /// </summary>
        private void FormatURL()
        {
            string server = _server;
            int iResult = String.Compare(_server, 0, _http,
                0, _http.Length, true);
            if (iResult != 0 && String.Compare(_server, 0, "http://", 0, 7, true) != 0)
            {
                server = String.Format("{0}{1}", _http, _server);
            }               
            
            _url = String.Format("{0}:{1}{2}", server, _port, _srmLogin);
        }

        /// <summary>
        /// OkButtonClick event for the LoginHaspSRMForm.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void login_OkButtonClick(object sender, EventArgs e)
        {
            _userName = _loginForm.UserName;
            _passwordBox = _loginForm.Password;
            _server = _loginForm.Server;            
            _port = _loginForm.Port;
            FormatURL();
        }

        /// <summary>
        /// UserNameChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void login_UserNameChanged(object sender, EventArgs e)
        {                        
            PopulateConnections(_loginForm.UserName);
        }

        /// <summary>
        /// UrlChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void login_UrlChanged(object sender, EventArgs e)
        {
            PopulatePorts(_loginForm.UserName, _loginForm.Server);
        }

        /// <summary>
        /// FillUserNames event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void login_FillUserNames(object sender, EventArgs e)
        {
            FillUserNames();
        }

        /// <summary>
        /// Fill the user names.
        /// </summary>
        private void FillUserNames()
        {            
            string[] users = null;                        
            if (_settings != null)
            {
                _settings.GetUsers(ref users);
            }
                         
            if (users != null)
            {   
                _loginForm.SetBeginUpdateTextBoxes();
                foreach (string user in users)
                {
                    _loginForm.AddUserName(user);
                }
                _loginForm.SetEndUpdateTextBoxes();
            }
        }

        /// <summary>
        /// Populate the port dropdown.
        /// </summary>
        /// <param name="inUserName">the user name</param>
        /// <param name="inServer">the server</param>
        private void PopulatePorts(string inUserName, string inServer)
        {
            // Keep in case we want to restore.
            string currentPort = _loginForm.Port;
            
            // The array to hold the connections.
            string[] ports = null;
            if (_settings != null)
            {
                _settings.GetPortsByServerAndUser(inUserName,
                    inServer, ref ports);                
            }

            _loginForm.SetBeginUpdateTextBoxes();
            _loginForm.ClearPorts();
            
            if (ports != null)
            {
                for (int i = 0; i < ports.Length; i++)
                {
                    if (ports[i] != null)
                    {
                        _loginForm.AddPort(ports[i]);
                    }
                }
                // Reset the combo box to the top.
                _loginForm.SelectedPort = 0;
            }
            else if (_loginForm.Port == string.Empty)
            {
                // We don't want to leave it empty.
                _loginForm.Port = _lastGoodPort;
            }

            // We don't want to be constantly updating this
            // as combobox selects are made.
            if (!_loginForm.AllowPopulate)
            {
                _loginForm.Port = currentPort;
            }

            _loginForm.SetEndUpdateTextBoxes();
        }

        /// <summary>
        /// Populate the connections control.
        /// </summary>
        /// <param name="inUserName">the user name</param>
        private void PopulateConnections(string inUserName)
        {
            // Keep in case we want to restore.
            string currentServer = _loginForm.Server;
            
            // An array to hold the connections.
            string[] servers = null;
            if (_settings != null)
            {
                _settings.GetServersByUser(inUserName, ref servers);                
            }
            _loginForm.SetBeginUpdateTextBoxes();
            _loginForm.ClearServers();
            _loginForm.ClearPorts();
            
            if (servers != null)
            {
                // Add the connections to the combo.
                for (int i = 0; i < servers.Length; i++)
                {                        
                    _loginForm.AddServer(servers[i]);
                }
            }
            _loginForm.Server = (servers != null && servers.Length > 0 &&
                Array.IndexOf(servers, _lastGoodServer) < 0) ?
                servers[0] : _lastGoodServer;
            // We don't want to be constantly updating this
            // as combobox selects are made.
            if (!_loginForm.AllowPopulate)
            {
                _loginForm.Server = currentServer;
            }

            _loginForm.SetEndUpdateTextBoxes();

            // Fill the port dropdown.
            PopulatePorts(inUserName, _loginForm.Server);
        }

        /// <summary>
        /// Show the login dialog result.
        /// </summary>
        /// <returns>the login dialog result</returns>
        public DialogResult ShowDialog()
        {
            DialogResult dr = _loginForm.ShowDialog();
            return dr;
        }

        /// <summary>
        /// Save the connection.
        /// This saves AKS connection settings.
        /// </summary>
        /// <param name="inSavePersistentFlag">save as last</param>
        public void SaveConnection(bool inSavePersistentFlag)
        {
            if (_settings != null)
            {            
                // Set the current connection.
                _settings.CurrentUser = _userName;
                _settings.CurrentServer = _server;
                _settings.CurrentPort = _port;
                
                if (inSavePersistentFlag)
                {
                    _settings.SetCurrentConnectionAsLast();
                    // Save.
                    try
                    {
                        _settings.Save();
                    }
                    catch (Exception e)
                    {
                        string emessage = string.Format(
                            "An exception occurred while trying to save the " +
                            "connection settings: {0}", e.Message);
                        AksTrace.ErrorWriteLine(emessage);
                    }    
                }             
            }                      
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            if (_settings != null)
            {
                _settings.Dispose();
            }
            
            if (_loginForm != null)
            {
                _loginForm.Dispose();
            }            
        }
    }
}
