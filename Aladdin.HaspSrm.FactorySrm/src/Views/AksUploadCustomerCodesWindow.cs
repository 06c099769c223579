/*
 * Declares RefreshEventHandler, a void delegate with no parameters, so its subscribers receive no
 * sender and no arguments.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Aladdin.HaspSrm.FactorySrm.Views;


namespace Aladdin.HaspSrm.FactorySrm.Views
{
    public delegate void RefreshEventHandler();
}
