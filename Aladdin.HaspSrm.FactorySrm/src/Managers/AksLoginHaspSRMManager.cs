/*
 * Drives a login form: ShowLoginDialog loads the last user, server and port from AksSettings,
 * fills the form's lists, hooks the form's events only while the modal dialog is open, then
 * unhooks them. Changing the user name reloads the server list, which then reloads the ports.
 * Changing the server reloads only the ports. The OK click copies the form values into fields and
 * builds the URL, and SaveConnection later writes those fields back. Settings work runs only after
 * Initialize has loaded a non-null AksSettings.
 */
using System;
using System.Security; 
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.Utilities.Settings;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
  /// <summary>
  /// Manages the login dialog and the saved connections
  /// </summary>
  public class AksLoginHaspSRMManager : AksFormManager
  {
    const string HTTP = "https://";
    const string SRM_LOGIN = "/HASPLogin";

    string _userName = String.Empty;
    bool _advancedModeOn = false;
    string _passwordBox = String.Empty;
    string _server = String.Empty;
    string _port = String.Empty;
    string _url = String.Empty;
    
    /// <summary>
    /// Last successful connection read from settings, used as fallbacks when filling the form.
    /// </summary>
    string _lastGoodPort = String.Empty;
    string _lastGoodServer = String.Empty;
    string _lastGoodUser = String.Empty;

    /// <summary>
    /// Stays null until Initialize runs; every method that uses settings skips that work while it
    /// is null.
    /// </summary>
    AksSettings _settings = null;

    /// <summary>
    /// Get the login URL built from the form values
    /// </summary>
    public string URL
    {
      // Rebuilt only by FormatURL on the OK click; a value set here lasts until the next OK.
      get{return _url;}
      set{_url = value;}
    }

    public string Server
    {
      get{return _server;}
    }

    public string Port
    {
      get{return _port;}
    }

    /// <summary>
    /// Get the managed user name from the form , This value can change during the form life
    /// </summary>
    public string UserName
    {
      get{return _userName;}
      set{_userName = value;}
    }

    /// <summary>
    /// Get the managed password from the form , This value can change during the form life
    /// </summary>
    public string Password
    {
      get { return _passwordBox;}
      set{_passwordBox = value;}
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="inApplicationContext"></param>
    public AksLoginHaspSRMManager(MainAppContext inApplicationContext) : 
      base(inApplicationContext, new AksLoginHaspSRMForm())
    {
      // The form starts in the collapsed view because _advancedModeOn starts false.
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form != null)
      {        
        form.OptionsButtonText = AksLoginHaspSRMManager.GetResourcesString
          (HaspSrmStringID.LOGIN_Options_Button);
        form.ShowAdvancedView(_advancedModeOn);
      }        
    }

    /// <summary>
    /// Get the last user::server::port from the settings
    /// </summary>
    private void Initialize()
    {
      // Runs again on every ShowLoginDialog call, so the lists reflect the settings as they are at
      // that moment.
      _settings = AksSettings.GetAksSettings();
      if(_settings!=null)
      {
        //get the last connections
        _settings.GetLastConnection(out _lastGoodServer, 
                        out _lastGoodPort, out _lastGoodUser);
      }
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form!=null)
      {
        //fill connections 
        PopulateConnections(_lastGoodUser);
        FillUserNames();
        // With no stored user, the form's own default name is shown instead.
        if(_lastGoodUser == String.Empty)
          _lastGoodUser = form.DefaultUserName;
        
        // Stored names keep apostrophes as "&apos;", so they are turned back into "'" for display.
        form.UserName = _lastGoodUser.Replace("&apos;","'");
      }
    }

    /// <summary>
    /// Register all dialog events
    /// </summary>
    private void RegisterEvents()
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form != null )
      {
        // Hooked for each showing and removed after ShowDialog returns, so repeated showings do
        // not stack handlers.
        form.OkButtonClick       += new EventHandler(LoginOkButtonClick);
        form.AdvancedButtonClick += new EventHandler(LoginFormAdvancedButtonClick);
        form.UserNameChanged     += new EventHandler(LoginUserNameChanged);
        form.FillUserNames       += new EventHandler(LoginFillUserNames);
        form.UrlChanged          += new EventHandler(LoginUrlChanged);
      }
    }

    /// <summary>
    /// UnRegister all dialog events
    /// </summary>
    private void UnRegisterEvents()
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form != null)
      {
        // A new delegate unsubscribes the earlier one because delegates compare equal by target
        // and method.
        form.OkButtonClick       -= new System.EventHandler(LoginOkButtonClick);
        form.AdvancedButtonClick -= new System.EventHandler(LoginFormAdvancedButtonClick);
        form.UserNameChanged     -= new System.EventHandler(LoginUserNameChanged);
        form.FillUserNames       -= new System.EventHandler(LoginFillUserNames);
        form.UrlChanged          -= new System.EventHandler(LoginUrlChanged);
       } 
    }

    public DialogResult ShowLoginDialog()
    {
      DialogResult ret = DialogResult.None;

      Initialize();

      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if (form != null)
      {
        RegisterEvents();
        // Clears any password kept from an earlier showing before the dialog opens.
        ResetFormPassword();      
        // Ensures the dialog always opens in the collapsed view, even if it was last closed
        // expanded.
        if (_advancedModeOn)
        {
          _advancedModeOn = !_advancedModeOn;
          form.ShowAdvancedView(_advancedModeOn);
        }

        // Blocks until the dialog closes; the OK handler fills the fields while it is open.
        ret = form.ShowDialog();

        UnRegisterEvents();
      }
      
      return ret;
    }

    /// <summary>
    /// Saves the values captured on the last OK click; does nothing if settings were never loaded.
    /// </summary>
    public  void SaveConnection()
    {
      if(_settings != null)
      {
        _settings.CurrentUser     = _userName;
        _settings.CurrentServer   = _server;
        _settings.CurrentPort     = _port;
        _settings.SetUserPreferences();
        _settings.Save();
      }
    }

    /// <summary>
    /// ReEnter the password if required
    /// </summary>
    public  void ResetFormPassword()
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form != null)
      {
        // Chained assignment clears both the form box and the stored copy.
        _passwordBox = form.Password = String.Empty;
      }
    }
    
    private void FormatURL()
    {
      String server = _server;

      if (String.Compare(_server, 0, HTTP, 0, HTTP.Length, true) != 0 &&
          String.Compare(_server, 0, "http://", 0, 7, true) != 0)
      {
        server = String.Format("{0}{1}", HTTP, _server);
      }

      _url = String.Format("{0}:{1}{2}", server, _port, SRM_LOGIN);
    }
    
    private void LoginOkButtonClick(object sender, EventArgs e)
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if (form != null)
      {
        // The values stay in the fields after the dialog closes, for the URL, UserName, Password
        // and SaveConnection.
        _userName =form.UserName;
        _passwordBox = form.Password;
        _server = form.Server;
        _port = form.Port;
        FormatURL();
      }              
    }

    private void LoginFormAdvancedButtonClick(object sender, EventArgs e)
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form != null)
      {        
        // Each click flips between the advanced and the collapsed view.
        _advancedModeOn = !_advancedModeOn;
        form.ShowAdvancedView(_advancedModeOn);
      }
    }

    private void LoginUserNameChanged(object sender, EventArgs e)
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form!= null)
      {
        // A new user name rebuilds the server list, which then rebuilds the ports.
        PopulateConnections(form.UserName);
      }
    }

		private void LoginUrlChanged(object sender, EventArgs e)
		{
			AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
			if(form!= null)
			{
				// Only the port list depends on the server, so the servers are left alone.
				PopulatePorts(form.UserName,form.Server);
			}
		}

    private void LoginFillUserNames(object sender, EventArgs e)
    {
      FillUserNames();
    }

    private void FillUserNames()
    {
      String[] users = null;
      if(_settings != null)
      {
        // If no user list comes back, the existing names in the form are left as they are and not
        // cleared.
        _settings.GetUsers(out users);
      }

      if(users!=null)
      {
        AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
        if(form!=null)
        {
          // Begin/End wrap the bulk clear-and-add of the form's lists.
          form.SetBeginUpdateTextBoxes();
          form.ClearwUserNames();
          foreach(String user in users)
          {
            form.AddUserName(user.Replace("&apos;","'"));
          }
          form.SetEndUpdateTextBoxes();
        }
      }
    }

    /// <summary>
    /// Populate the ports list per the user name and server
    /// </summary>
    /// <param name="inUserName"></param>
    /// <param name="inServer"></param>
    private void PopulatePorts(string inUserName,
                               string inServer)
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form!=null)
      {
        // Remembers the port shown before the list is cleared, so it can be put back when
        // AllowPopulate is false.
        string port = form.Port;
        string[] ports = null;
        if(_settings!=null)
        {
          _settings.GetPortsByServerAndUser(inUserName,
                    inServer, out ports);
        }
        form.SetBeginUpdateTextBoxes();
        form.ClearPorts();
        if(ports!=null)
        {
          for(int i=0;i<ports.Length;i++)
          {
            // Null entries in the stored port list are skipped.
            if(ports[i] != null)
            {
              form.AddPort(ports[i]);
            }
          }
          // With a stored list, the first port is selected; without one, an empty port box gets
          // the last good port.
          form.SelectedPort = 0;
        }
        else if (form.Port == String.Empty)
          form.Port = _lastGoodPort;
 
        // When the form does not allow populating, the port shown before is kept over any choice
        // made here.
        if(!form.AllowPopulate)
          form.Port = port;
        // Last fallback is 443, the default HTTPS port, matching the https scheme added by
        // FormatURL.
        if(form.Port == String.Empty)
          form.Port = "443";
        form.SetEndUpdateTextBoxes();
      }
    }
    /// <summary>
    /// Populate the Connections list per the user name
    /// </summary>
    /// <param name="inUserName"></param>
    private void PopulateConnections(string inUserName)
    {
      AksLoginHaspSRMForm form = _managedForm as AksLoginHaspSRMForm;
      if(form!=null)
      {
        // Remembers the server shown before the list is cleared, for the AllowPopulate check
        // below.
        string server = form.Server;
        String[] servers = null; //possible servers
        if(_settings != null)
        {
          _settings.GetServersByUser(inUserName,out servers);
        }
        form.SetBeginUpdateTextBoxes();
        form.ClearServers();
        form.ClearPorts();
        if(servers != null)
        {
          for(int i=0;i<servers.Length;i++)
          {
            form.AddServer(servers[i]);
          }
        }
        //try to get a connection that is valid
        form.Server = (servers != null && servers.Length > 0 &&
          Array.IndexOf(servers, _lastGoodServer) < 0) ?
          servers[0] : _lastGoodServer;
        // The choice just made keeps the last good server when it is in the list or the list is
        // empty, and takes the first listed server otherwise. Example: servers {a, b} with last
        // good c gives a; with last good b it gives b. When AllowPopulate is false, the earlier
        // server is put back.
        if(!form.AllowPopulate)
          form.Server = server;
        form.SetEndUpdateTextBoxes();

        // The port list follows the server finally shown, so a user change cascades down to the
        // ports.
        PopulatePorts(inUserName,form.Server);     
      }
    }
  }
}
