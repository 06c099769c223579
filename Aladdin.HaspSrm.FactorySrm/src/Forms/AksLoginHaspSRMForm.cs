/*
 * Runs a login dialog that collects a server address, port, user name and password, and passes the
 * user's actions to its owner through events instead of acting on them itself. Key-press filters
 * restrict what can be typed into the server and port boxes. Every text or selection change
 * re-runs one check that enables OK only when all four boxes hold text. Typing into the server,
 * port or user-name box clears a flag the owner can read to learn that the user edited the
 * entries. The owner fills the combo lists through the Add and Clear methods, between the paired
 * begin and end update calls, and shows or hides the server/port panel with ShowAdvancedView.
 */
using System;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm;
using Aladdin.Utilities.AksUtils;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class AksLoginHaspSRMForm : AksForm, IDisposable
    {
        #region | Constant |

        private const string HASP = "HASP";

        #endregion

        #region | Event |

        /// <summary>
        /// Private backing delegates for the public events below; each stays null until a
        /// subscriber is added, which is why every raise site checks for null first.
        /// </summary>
        private event EventHandler _buttonOkClickEventHandler;
        private event EventHandler _buttonAdvancedClickEventHandler;
        private event EventHandler _userNameChangedEventHandler;
        private event EventHandler _urlChangedEventHandler;
        private event EventHandler _fillUserNamesEventHandler;

        #endregion
        #region | Event Handler |

        public event EventHandler OkButtonClick
        {
            add { _buttonOkClickEventHandler += value; }
            remove { _buttonOkClickEventHandler -= value; }
        }
        /// <summary>
        /// Occurs when the Options button is clicked
        /// </summary>
        public event EventHandler AdvancedButtonClick
        {
            add { _buttonAdvancedClickEventHandler += value; }
            remove { _buttonAdvancedClickEventHandler -= value; }
        }
        public event EventHandler UserNameChanged
        {
            add { _userNameChangedEventHandler += value; }
            remove { _userNameChangedEventHandler -= value; }
        }
        public event EventHandler UrlChanged
        {
            add { _urlChangedEventHandler += value; }
            remove { _urlChangedEventHandler -= value; }
        }
        public event EventHandler FillUserNames
        {
            add { _fillUserNamesEventHandler += value; }
            remove { _fillUserNamesEventHandler -= value; }
        }

        #endregion

        #region | Properties |

        public string Server
        {
            get { return uxServerUrlBox.Text; }
            set { uxServerUrlBox.Text = value; }
        }
        public string Port
        {
            get { return uxPortBox.Text; }
            set
            {
                uxPortBox.Text = value;
                // Also kept as the last accepted port, so the key-up check can roll back to it.
                _currentPort = value;
            }
        }

        public string UserName
        {
            get { return uxUserNameBox.Text; }

            set { uxUserNameBox.Text = value; }
        }


        public string Password
        {
            get { return uxPasswordBox.Text; }

            set { uxPasswordBox.Text = value; }
        }

        public int SelectedServer
        {
            set { uxServerUrlBox.SelectedIndex = value; }
        }

        public int SelectedPort
        {
            set { uxPortBox.SelectedIndex = value; }
        }

        public int SelectedUserName
        {
            set { uxUserNameBox.SelectedIndex = value; }
        }

        public string FormText
        {
            set { Text = value; }
        }

        /// <summary>
        /// Starts true and becomes false once the user types into the server, user-name or port box
        /// (for the port, only after an accepted digit); nothing in this class sets it back to
        /// true.
        /// </summary>
        public bool AllowPopulate
        {
            get { return _allowPopulate; }
        }

        /// <summary>
        /// The same value, typed into the user-name box, makes the hint label visible.
        /// </summary>
        public string DefaultUserName
        {
            get { return HASP; }
        }

        /// <summary>
        /// Only stored here; it takes effect the next time ShowAdvancedView rebuilds the Options
        /// button caption.
        /// </summary>
        public string OptionsButtonText
        {
            set { _optionsButtonText = value; }
        }

        #endregion

        #region | Class's Methods & Event Handlers |

        private void OptionsButton_Click(Object sender, EventArgs e)
        {
            // Unlike the other raise sites, this forwards the clicked button as sender rather than
            // the form.
            if (_buttonAdvancedClickEventHandler != null)
            {
                _buttonAdvancedClickEventHandler(sender, e);
            }
        }

        private void ServerUrlBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows letters, digits, control keys such as Backspace, and the characters % . - _;
            // any other key, such as a space or ':', is swallowed by setting Handled.
            if (Char.IsControl(e.KeyChar) || Char.IsLetterOrDigit(e.KeyChar) ||
                e.KeyChar == '%' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_')
            {
                e.Handled = false;
                _allowPopulate = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each call adds or subtracts the middle panel's height unconditionally, so calls must
        /// alternate with the form's current state; two true calls in a row would grow the form
        /// twice. The caption ends in &lt;&lt; when expanded and &gt;&gt; when collapsed.
        /// </summary>
        public void ShowAdvancedView(bool inAdvanced)
        {
            if (inAdvanced)
            {
                Height += uxMidPanel.Height;
                OptionsButton.Text = string.Format("&{0} <<", _optionsButtonText);
            }
            else
            {
                Height -= uxMidPanel.Height;
                OptionsButton.Text = string.Format("&{0} >>", _optionsButtonText);
            }
            uxMidPanel.Visible = inAdvanced;
        }
        
        /// <summary>
        /// OK is enabled only when all four boxes are non-empty; for example, a server, port and
        /// user name with an empty password leaves it disabled. Every change handler below calls
        /// this, so the button follows the inputs.
        /// </summary>
        private void EnableOkButton()
        {
            bool enableOk = false;
            if( ( uxServerUrlBox.Text != "" ) && ( uxUserNameBox.Text != "" )
                && ( uxPasswordBox.Text != "" ) && ( uxPortBox.Text != "" ) )
                enableOk = true;

            OkButton.Enabled = enableOk;
        }

        private void UserNameBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( _userNameChangedEventHandler != null )
            {
                _userNameChangedEventHandler( this, e );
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
            // Shows the hint only when the text matches the constant exactly, including case.
            uxHintLabel.Visible = uxUserNameBox.Text == HASP;
        }

        private void uxUserNameBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key, including Backspace, marks the entries as edited by the user.
            _allowPopulate = false;
        }

        private void PasswordBox_TextChanged(object sender, EventArgs e)
        {
            EnableOkButton();
        }

        private void ServerUrlBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( _urlChangedEventHandler != null )
            {
                _urlChangedEventHandler( this, e );
            }
            EnableOkButton();
        }

        /// <summary>
        /// Wired to both the selection and the text changes of the port box, so typing a port and
        /// picking one both refresh the OK button.
        /// </summary>
        private void PortBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableOkButton();
        }

        private void ServerUrlBox_TextChanged(object sender, EventArgs e)
        {
            if (_urlChangedEventHandler != null)
            {
                _urlChangedEventHandler(this, e);
            }
            EnableOkButton();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if( _buttonOkClickEventHandler != null )
            {
                _buttonOkClickEventHandler( this, e );
            }
        }

        /// <summary>
        /// Accept only numbers & delete
        /// </summary>
        private void PortBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys pass; anything else is swallowed. For a digit, the
            // method builds the text that would result and rejects the key if that converts to
            // more than 65535 or to zero.
            if (Char.IsNumber(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar < 32)
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    string txt;
                    if (uxPortBox.SelectedText != String.Empty)
                    {
                        // A selection is replaced by the digit: with text 8080 and the second 80
                        // selected at index 2, typing 9 gives 809.
                        txt = uxPortBox.Text.Remove(uxPortBox.SelectionStart, uxPortBox.SelectedText.Length)
                            .Insert(uxPortBox.SelectionStart, e.KeyChar.ToString());
                    }
                    else
                    {
                        int selStart = uxPortBox.SelectionStart;
                        // A 0 typed at the start is tested alone as 0, so it is rejected, which
                        // keeps a leading zero out of the port.
                        if (selStart == 0 && e.KeyChar == '0')
                        {
                            txt = "0";
                        }
                        else
                        {
                            txt = uxPortBox.Text.Insert(selStart, e.KeyChar.ToString());
                        }
                    }
                    // Example: text 6553 with the caret at the end and key 6 gives 65536, above
                    // 65535, so the key is dropped.
                    int port = AksConvert.ToInt32(txt, AksNumBase.Dec);

                    if (port > 65535 || port == 0)
                    {
                        e.Handled = true;
                        return;
                    }
                    _allowPopulate = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Catches values the key-press check does not see. A value that is out of range, zero or
        /// not a number (TryParse then leaves 0) is replaced by the last accepted port; any other
        /// value becomes the new last accepted port. An empty box is left alone.
        /// </summary>
        private void uxPortBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (uxPortBox.Text != String.Empty)
            {
                int port;
                Int32.TryParse(uxPortBox.Text, out port);
                if (port > 65535 || port == 0)
                {
                    uxPortBox.Text = _currentPort;
                    return;
                }
                _currentPort = uxPortBox.Text;
            }

        }
        #endregion

        #region | Class's Public Methods |

        /// <summary>
        /// Adds a server address to the combobox of available server addresses
        /// </summary>
        /// <param name="inServer">URL to add</param>
        public void AddServer( string inServer )
        {
            // Skips a server already in the list, so repeated loads do not duplicate entries.
            bool serverExists = uxServerUrlBox.Properties.Items.Contains( inServer );
            if (!serverExists)
            {
                uxServerUrlBox.Properties.Items.Add(inServer);
            }
        }
        public void AddPort( string inPort )
        {
            bool portExists = uxPortBox.Properties.Items.Contains( inPort );
            if (!portExists)
            {
                uxPortBox.Properties.Items.Add(inPort);
            }
        }

        /// <summary>
        /// Adds a username to the list of the usernames
        /// </summary>
        /// <param name="inUserName">Username</param>
        public void AddUserName( string inUserName )
        {
            // Unlike AddServer and AddPort, this does not check for an existing entry.
            uxUserNameBox.Properties.Items.Add( inUserName );
        }

        /// <summary>
        /// Clear the server box
        /// </summary>
        public void ClearServers()
        {
            uxServerUrlBox.Properties.Items.Clear();
        }
        /// <summary>
        /// Clear the port box
        /// </summary>
        public void ClearPorts()
        {
            uxPortBox.Properties.Items.Clear();
        }

        /// <summary>
        /// Clear the username box
        /// </summary>
        public void ClearwUserNames()
        {
            uxUserNameBox.Properties.Items.Clear();
        }

        /// <summary>
        /// Suspends list updates on the three combo boxes; each call must be matched by
        /// SetEndUpdateTextBoxes.
        /// </summary>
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

        /// <summary>
        /// Wired to the user-name box's Click. It asks the owner to fill the list only while the
        /// list is empty, so the list is loaded on the first click and later clicks do nothing.
        /// </summary>
        private void UserNameBox_DropDown(object sender, EventArgs e)
        {
            if (uxUserNameBox.Properties.Items.Count == 0)
            {
                if (_fillUserNamesEventHandler != null)
                {
                    _fillUserNamesEventHandler(this, e);
                }
            }
        }

        /// <summary>
        /// Frees User & Password
        /// </summary>
        void IDisposable.Dispose()
        {
            // Runs only when the form is disposed through the IDisposable interface. Clearing the
            // user name fires its TextChanged handler, so UserNameChanged is raised and OK is
            // disabled before the base disposal.
            uxUserNameBox.Text = new String(Char.MinValue,0);
            uxPasswordBox.Text = new String(Char.MinValue,0);
            base.Dispose();
        }

        #endregion

        #region | Class's Private Variables & Constructors|

        /// <summary>
        /// Read by the owner through AllowPopulate; the key-press handlers clear it.
        /// </summary>
        private Boolean _allowPopulate = true;
        /// <summary>
        /// Last port value accepted by the key-up check or set through Port; restored when the box
        /// holds an invalid value.
        /// </summary>
        private string _currentPort = String.Empty;
        private string _optionsButtonText = string.Empty;

        public AksLoginHaspSRMForm()
        {
            InitializeComponent();
            // Set after InitializeComponent so the password box is masked regardless of the
            // designer and resource settings.
            uxPasswordBox.Properties.PasswordChar = '\u25CF';
        }

       #endregion

        private void AksLoginHaspSRMForm_Load(object sender, EventArgs e)
        {
            // Done on load, once control sizes are applied, so the hint sits directly beneath the
            // user-name box whatever the resource layout.
            uxHintLabel.Location = new System.Drawing.Point(uxHintLabel.Location.X,
                uxUserNameBox.Location.Y + uxUserNameBox.Height);
        }
    }
}
