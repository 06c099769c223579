/*
 * Builds the login dialog collapsed to its basic view, with a masked password box, and supplies
 * the user name whose entry shows the hint label; explicit disposal clears the picture and icon
 * before base disposal.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;

namespace Aladdin.VendorCenter.LoginHaspSRM
{
  public partial class LoginHaspSRMForm : DevExpress.XtraEditors.XtraForm, IDisposable
  {
    private const string HASP = "HASP";

    public LoginHaspSRMForm()
    {
      // Required for Windows Form Designer support
      InitializeComponent();
      uxPasswordBox.Properties.PasswordChar = '\u25CF';
      _expandOptions = false;
      // Subtracts the middle panel's height to match _expandOptions being false; each Options
      // click then adds or removes that height again.
      ShowBasicView();
    }

    void IDisposable.Dispose()
    {
      LoginPicture.Image = null;
      this.Icon = null;
      base.Dispose();
    }

    protected override void Dispose(bool disposing)
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

  }
}
