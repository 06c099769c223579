using System;
using System.Windows.Forms;

namespace Aladdin.VendorCenter.LoginHaspSRM
{
  partial class LoginHaspSRMForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.PictureBox LoginPicture;
    private System.Windows.Forms.Label ServerUrlLable;
    private System.Windows.Forms.Label PortLable;
    private System.Windows.Forms.Label UserNameLable;
    private System.Windows.Forms.Label PasswordLable;
    private bool _expandOptions;
    private DevExpress.XtraEditors.SimpleButton OkButton;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton OptionsButton;
    private DevExpress.XtraEditors.TextEdit uxPasswordBox;
    private DevExpress.XtraEditors.ComboBoxEdit uxUserNameBox;
    private DevExpress.XtraEditors.ComboBoxEdit uxPortBox;
    private DevExpress.XtraEditors.ComboBoxEdit uxServerUrlBox;
    private DevExpress.XtraEditors.PanelControl uxTopPanel;
    private DevExpress.XtraEditors.PanelControl uxMidPanel;
    private DevExpress.XtraEditors.PanelControl uxBottomPanel;
    private DevExpress.LookAndFeel.DefaultLookAndFeel uxDefaultLookAndFeel;
    private DevExpress.XtraEditors.LabelControl uxHintLabel;

    private string _currentPort = string.Empty;

    private bool _allowPopulate = true;

    #region Code supplied by VS

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginHaspSRMForm));
      this.LoginPicture = new System.Windows.Forms.PictureBox();
      this.ServerUrlLable = new System.Windows.Forms.Label();
      this.PortLable = new System.Windows.Forms.Label();
      this.UserNameLable = new System.Windows.Forms.Label();
      this.PasswordLable = new System.Windows.Forms.Label();
      this.OkButton = new DevExpress.XtraEditors.SimpleButton();
      this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
      this.OptionsButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxPasswordBox = new DevExpress.XtraEditors.TextEdit();
      this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxUserNameBox = new DevExpress.XtraEditors.ComboBoxEdit();
      this.uxMidPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxPortBox = new DevExpress.XtraEditors.ComboBoxEdit();
      this.uxServerUrlBox = new DevExpress.XtraEditors.ComboBoxEdit();
      this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxDefaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
      this.uxHintLabel = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.LoginPicture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxPasswordBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
      this.uxTopPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxUserNameBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMidPanel)).BeginInit();
      this.uxMidPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxPortBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxServerUrlBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
      this.uxBottomPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // LoginPicture
      // 
      resources.ApplyResources(this.LoginPicture, "LoginPicture");
      this.LoginPicture.Name = "LoginPicture";
      this.LoginPicture.TabStop = false;
      // 
      // ServerUrlLable
      // 
      this.ServerUrlLable.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.ServerUrlLable, "ServerUrlLable");
      this.ServerUrlLable.Name = "ServerUrlLable";
      // 
      // PortLable
      // 
      this.PortLable.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.PortLable, "PortLable");
      this.PortLable.Name = "PortLable";
      // 
      // UserNameLable
      // 
      this.UserNameLable.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.UserNameLable, "UserNameLable");
      this.UserNameLable.Name = "UserNameLable";
      // 
      // PasswordLable
      // 
      this.PasswordLable.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.PasswordLable, "PasswordLable");
      this.PasswordLable.Name = "PasswordLable";
      // 
      // OkButton
      // 
      this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.OkButton, "OkButton");
      this.OkButton.LookAndFeel.SkinName = "FactorySrm Money Twins";
      this.OkButton.Name = "OkButton";
      this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.Name = "cancelButton";
      // 
      // OptionsButton
      // 
      resources.ApplyResources(this.OptionsButton, "OptionsButton");
      this.OptionsButton.Name = "OptionsButton";
      this.OptionsButton.Click += new System.EventHandler(this.OptionsButton_Click);
      // 
      // uxPasswordBox
      // 
      resources.ApplyResources(this.uxPasswordBox, "uxPasswordBox");
      this.uxPasswordBox.Name = "uxPasswordBox";
      this.uxPasswordBox.Properties.MaxLength = 32;
      this.uxPasswordBox.Tag = "";
      this.uxPasswordBox.EditValueChanged += new System.EventHandler(this.PasswordBox_TextChanged);
      // 
      // uxTopPanel
      // 
      this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxTopPanel.Controls.Add(this.uxHintLabel);
      this.uxTopPanel.Controls.Add(this.LoginPicture);
      this.uxTopPanel.Controls.Add(this.uxUserNameBox);
      this.uxTopPanel.Controls.Add(this.uxPasswordBox);
      this.uxTopPanel.Controls.Add(this.PasswordLable);
      this.uxTopPanel.Controls.Add(this.UserNameLable);
      resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
      this.uxTopPanel.Name = "uxTopPanel";
      // 
      // uxUserNameBox
      // 
      resources.ApplyResources(this.uxUserNameBox, "uxUserNameBox");
      this.uxUserNameBox.Name = "uxUserNameBox";
      this.uxUserNameBox.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
      this.uxUserNameBox.Properties.Appearance.Options.UseBackColor = true;
      this.uxUserNameBox.Properties.AutoComplete = false;
      this.uxUserNameBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.uxUserNameBox.Properties.LookAndFeel.SkinName = "FactorySrm Money Twins";
      this.uxUserNameBox.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
      this.uxUserNameBox.Properties.LookAndFeel.UseWindowsXPTheme = true;
      this.uxUserNameBox.Properties.MaxLength = 32;
      this.uxUserNameBox.SelectedIndexChanged += new System.EventHandler(this.UserNameBox_SelectedIndexChanged);
      this.uxUserNameBox.TextChanged += new System.EventHandler(this.UserNameBox_TextChanged);
      this.uxUserNameBox.Click += new System.EventHandler(this.UserNameBox_DropDown);
      this.uxUserNameBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uxUserNameBox_KeyPress);
      // 
      // uxMidPanel
      // 
      this.uxMidPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxMidPanel.Controls.Add(this.uxPortBox);
      this.uxMidPanel.Controls.Add(this.PortLable);
      this.uxMidPanel.Controls.Add(this.ServerUrlLable);
      this.uxMidPanel.Controls.Add(this.uxServerUrlBox);
      resources.ApplyResources(this.uxMidPanel, "uxMidPanel");
      this.uxMidPanel.Name = "uxMidPanel";
      // 
      // uxPortBox
      // 
      resources.ApplyResources(this.uxPortBox, "uxPortBox");
      this.uxPortBox.Name = "uxPortBox";
      this.uxPortBox.Properties.AutoComplete = false;
      this.uxPortBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.uxPortBox.Properties.MaxLength = 5;
      this.uxPortBox.SelectedIndexChanged += new System.EventHandler(this.PortBox_SelectedIndexChanged);
      this.uxPortBox.TextChanged += new System.EventHandler(this.PortBox_SelectedIndexChanged);
      this.uxPortBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PortBox_KeyPress);
      this.uxPortBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uxPortBox_KeyUp);
      // 
      // uxServerUrlBox
      // 
      resources.ApplyResources(this.uxServerUrlBox, "uxServerUrlBox");
      this.uxServerUrlBox.Name = "uxServerUrlBox";
      this.uxServerUrlBox.Properties.AutoComplete = false;
      this.uxServerUrlBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.uxServerUrlBox.SelectedIndexChanged += new System.EventHandler(this.ServerUrlBox_SelectedIndexChanged);
      this.uxServerUrlBox.TextChanged += new System.EventHandler(this.ServerUrlBox_TextChanged);
      this.uxServerUrlBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ServerUrlBox_KeyPress);
      // 
      // uxBottomPanel
      // 
      this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxBottomPanel.Controls.Add(this.OptionsButton);
      this.uxBottomPanel.Controls.Add(this.cancelButton);
      this.uxBottomPanel.Controls.Add(this.OkButton);
      resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
      this.uxBottomPanel.Name = "uxBottomPanel";
      // 
      // uxDefaultLookAndFeel
      // 
      this.uxDefaultLookAndFeel.LookAndFeel.SkinName = "FactorySrm Money Twins";
      // 
      // uxHintLabel
      // 
      this.uxHintLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.uxHintLabel.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.uxHintLabel, "uxHintLabel");
      this.uxHintLabel.Name = "uxHintLabel";
      // 
      // LoginHaspSRMForm
      // 
      this.AcceptButton = this.OkButton;
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
      this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.uxBottomPanel);
      this.Controls.Add(this.uxMidPanel);
      this.Controls.Add(this.uxTopPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.LookAndFeel.SkinName = "Money Twins";
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LoginHaspSRMForm";
      ((System.ComponentModel.ISupportInitialize)(this.LoginPicture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxPasswordBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
      this.uxTopPanel.ResumeLayout(false);
      this.uxTopPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxUserNameBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMidPanel)).EndInit();
      this.uxMidPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxPortBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxServerUrlBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
      this.uxBottomPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    #region Event Handlers

    private event EventHandler _buttonOkClickEventHandler;
    private event EventHandler _userNameChangedEventHandler;
    private event EventHandler _urlChangedEventHandler;
    private event EventHandler _fillUserNamesEventHandler;

    public event EventHandler OkButtonClick
    {
      add
      {
        _buttonOkClickEventHandler += value;
      }
      remove
      {
        _buttonOkClickEventHandler -= value;
      }
    }

    public event EventHandler UserNameChanged
    {
      add
      {
        _userNameChangedEventHandler += value;
      }
      remove
      {
        _userNameChangedEventHandler -= value;
      }
    }

    public event EventHandler UrlChanged
    {
      add
      {
        _urlChangedEventHandler += value;
      }
      remove
      {
        _urlChangedEventHandler -= value;
      }
    }

    public event EventHandler FillUserNames
    {
      add
      {
        _fillUserNamesEventHandler += value;
      }
      remove
      {
        _fillUserNamesEventHandler -= value;
      }
    }

    #endregion

    #region Properties for editing's text fields

    /// <summary>
    /// Text get and set  property for ServerurlBox combobox
    /// </summary>
    public string Server
    {
      get
      {
        return uxServerUrlBox.Text;
      }
      set
      {
        uxServerUrlBox.Text = value;
      }
    }

    /// <summary>
    /// Text get and set  property for PortBox combobox
    /// </summary>
    public string Port
    {
      get
      {
        return uxPortBox.Text;
      }
      set
      {
        uxPortBox.Text = value;
        _currentPort = value;
      }
    }

    /// <summary>
    /// Text get and set  property for Username combobox
    /// </summary>
    public string UserName
    {
      get
      {
        return uxUserNameBox.Text;
      }
      set
      {
        uxUserNameBox.Text = value;
      }
    }
    /// <summary>
    /// Text get and set  property for Password textbox
    /// </summary>
    public string Password
    {
      get
      {
        return uxPasswordBox.Text;
      }
      set
      {
        uxPasswordBox.Text = value;
      }
    }

    // Set Index for server combobox
    public int SelectedServer
    {
      set
      {
        uxServerUrlBox.SelectedIndex = value;
      }
    }
    public int SelectedPort
    {
      set
      {
        uxPortBox.SelectedIndex = value;
      }
    }
    public int SelectedUserName
    {
      set
      {
        uxUserNameBox.SelectedIndex = value;
      }
    }
    public string FormText
    {
      set
      {
        this.Text = value;
      }
    }

    public bool AllowPopulate
    {
      get
      {
        return _allowPopulate;
      }
    }

    public string DefaultUserName
    {
      get
      {
        return HASP;
      }
    }

    #endregion

    #region ComboBox override Methods

    public void AddServer(string inServer)
    {
      bool found = uxServerUrlBox.Properties.Items.Contains(inServer);
      if (!found)
        uxServerUrlBox.Properties.Items.Add(inServer);
    }

    public void AddPort(string inPort)
    {
      bool found = uxPortBox.Properties.Items.Contains(inPort);
      if (!found)
        uxPortBox.Properties.Items.Add(inPort);
    }

    public void AddUserName(string inUserName)
    {
      uxUserNameBox.Properties.Items.Add(inUserName);
    }

    public void ClearServers()
    {
      uxServerUrlBox.Properties.Items.Clear();
    }

    public void ClearPorts()
    {
      uxPortBox.Properties.Items.Clear();
    }

    public void ClearwUserNames()
    {
      uxUserNameBox.Properties.Items.Clear();
    }

    public void SetBeginUpdateTextBoxes()
    {
      uxServerUrlBox.Properties.BeginUpdate();
      uxPortBox.Properties.BeginUpdate();
      uxUserNameBox.Properties.BeginUpdate();
    }

    public void SetEndUpdateTextBoxes()
    {
      uxServerUrlBox.Properties.EndUpdate();
      uxPortBox.Properties.EndUpdate();
      uxUserNameBox.Properties.EndUpdate();
    }

    #endregion
    private void OptionsButton_Click(object sender, EventArgs e)
    {
      _expandOptions = !_expandOptions;
      if (_expandOptions)
      {
        ShowAdvancedView();
      }
      else
      {
        ShowBasicView();
      }
    }

    private void ServerUrlBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (Char.IsControl(e.KeyChar) || 
          Char.IsLetterOrDigit(e.KeyChar) || 
          e.KeyChar == '%' ||
          e.KeyChar == '.' ||
          e.KeyChar == '-' ||
          e.KeyChar == '_')
      {
        e.Handled = false;
        _allowPopulate = false;
      }
      else
      {
        e.Handled = true;
      }
    }

    private void ShowAdvancedView()
    {
      uxMidPanel.Visible = true;

      OptionsButton.Text = "&Options <<";
      Height = Height + uxMidPanel.Height;
    }

    private void ShowBasicView()
    {
      uxMidPanel.Visible = false;
      OptionsButton.Text = "&Options >>";
      Height = Height - uxMidPanel.Height;
    }

    private void SetButtonsPosition(int inYcordinate)
    {
      OkButton.Location =
        new System.Drawing.Point(OkButton.Location.X, inYcordinate);
      cancelButton.Location =
        new System.Drawing.Point(cancelButton.Location.X, inYcordinate);
      OptionsButton.Location =
        new System.Drawing.Point(OptionsButton.Location.X, inYcordinate);
    }

    /// <summary>
    /// Enbales OKButton when all fields have text
    /// </summary>
    private void EnableOkButton()
    {
      bool hasText = false;
      if (uxServerUrlBox.Text != "" &&
          uxUserNameBox.Text != "" &&
          uxPasswordBox.Text != "" &&
          uxPortBox.Text != "")
      {
        hasText = true;
      }
      OkButton.Enabled = hasText;
    }

    /// <summary>
    /// Notifies listeners that the user name changed.
    /// Called when the selected index changes for the UserName combo box.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UserNameBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_userNameChangedEventHandler != null)
      {
        _userNameChangedEventHandler(this, e);
      }

      EnableOkButton();
    }

    private void UserNameBox_TextChanged(object sender, EventArgs e)
    {
      if (_userNameChangedEventHandler != null)
      {
        _userNameChangedEventHandler(this, e);
      }

      EnableOkButton();

      uxHintLabel.Visible = (this.uxUserNameBox.Text == HASP);
    }

    /// <summary>
    /// Prevents the end user from using the "'" character in the username combo box.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void uxUserNameBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      _allowPopulate = false;
      e.Handled = false;
      bool notValid = e.KeyChar == Convert.ToChar("'");
      if (notValid)
      {
        e.Handled = true;
      }
    }

    private void PasswordBox_TextChanged(object sender, EventArgs e)
    {
      EnableOkButton();
    }

    private void ServerUrlBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // populate all fields based on the server selection
      if (_urlChangedEventHandler != null)
      {
        _urlChangedEventHandler(this, e);
      }
      EnableOkButton();
    }

    private void PortBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      EnableOkButton();
    }

    private void ServerUrlBox_TextChanged(object sender, EventArgs e)
    {
      // populate all fields based on the server selection
      if (_urlChangedEventHandler != null)
      {
        _urlChangedEventHandler(this, e);
      }
      EnableOkButton();
    }

    private void PortBox_TextChanged(object sender, EventArgs e)
    {
      EnableOkButton();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
      if (_buttonOkClickEventHandler != null)
      {
        _buttonOkClickEventHandler(this, e);
      }
    }

    /// <summary>
    /// Prevents the user from entering an invalid port number
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PortBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
          Char.IsControl(e.KeyChar) ||
          (e.KeyChar < ' '))
      {
        string PortString = uxPortBox.Text;

        if (Char.IsNumber(e.KeyChar))
        {
          int start;
          if (uxPortBox.SelectedText != string.Empty)
          {
            // to handle situation when we need to replace selected text
            PortString = uxPortBox.Text.Remove(uxPortBox.SelectionStart, uxPortBox.SelectionLength).Insert(uxPortBox.SelectionStart, e.KeyChar.ToString());
          }
            // to handle situation when we need to add char to postion
          else
          {
            start = uxPortBox.SelectionStart;
            // to prevent entering 0 as 0 first char
            if (start == 0 && e.KeyChar == '0')
            {
              PortString = "0";
            }
            else
            {
              PortString = uxPortBox.Text.Insert(start, e.KeyChar.ToString());
            }
          }
          int portValue = System.Convert.ToInt32(PortString);
          if (portValue > 65535 || portValue == 0)
          {
            e.Handled = true;
            return;
          }
          else
          {
            _allowPopulate = false;
          }
        }
      }
      else
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Alternative method to prevent entering to large portvalue, using Cut command
    /// for example
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void uxPortBox_KeyUp(object sender, KeyEventArgs e)
    {
      if (uxPortBox.Text != string.Empty)
      {
        int port = 0;
        try
        {
          port = System.Convert.ToInt32(uxPortBox.Text);
        }
        catch
        {
        }
        if (port > 65535 || port == 0)
        {
          uxPortBox.Text = _currentPort;
          return;
        }
        _currentPort = uxPortBox.Text;
      }
    }

    /// <summary>
    /// Refills lost username if users list is empty
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UserNameBox_DropDown(object sender, EventArgs e)
    {
      if ((uxUserNameBox.Properties.Items.Count == 0) && (_fillUserNamesEventHandler != null))
      {
        _fillUserNamesEventHandler(this, e);
      }
    }
  }
}
