/*
 * Offers a drop-down of licence types, where each entry pairs display text with an integer type.
 * The host fills the drop-down with ClearAllItems and AddItem, sets the choice with SelectItem,
 * and reads it with GetSelectedItemType. Selection changes in the combo box are passed on through
 * SelectedIndexChanged, with the combo box as sender.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
  public partial class PrilerenLicenseTypeSelector : AksLicenseBase
  {
    //EventHandler
    private System.EventHandler _selectedIndexChangedEvent;

    public event EventHandler SelectedIndexChanged
    {
      add { _selectedIndexChangedEvent += value; }
      remove { _selectedIndexChangedEvent -= value; }
    }

    public PrilerenLicenseTypeSelector()
    {
      InitializeComponent();
    }

    //
    // Private event handlers.
    //
    private void uxLicensingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_selectedIndexChangedEvent != null)
      {
        _selectedIndexChangedEvent(sender, e);
      }
    }

    //
    // Public  methods.
    //
    public void ClearAllItems()
    {
      // The selection is cleared as well, so no item from the old list stays selected.
      this.uxLicensingTypeComboBox.Properties.Items.Clear();
      this.uxLicensingTypeComboBox.SelectedItem = null;
    }

    public void AddItem(string inItemText, int inItemType)
    {
      LicensingTypeItemInfo clsLicenseItem = new LicensingTypeItemInfo(inItemText, inItemType);

      this.uxLicensingTypeComboBox.Properties.Items.Add(clsLicenseItem);
    }

    /// <summary>
    /// Returns 0 when nothing is selected, so an empty choice looks the same as an item whose type
    /// is 0.
    /// </summary>
    public int GetSelectedItemType()
    {
      int retSelectedType = 0;
      LicensingTypeItemInfo selectedItem = this.uxLicensingTypeComboBox.SelectedItem as LicensingTypeItemInfo;

      if (selectedItem != null)
      {
        retSelectedType = selectedItem.Type;
      }

      return retSelectedType;
    }

    /// <summary>
    /// Selects the first item whose type matches; if none matches, the current selection stays as
    /// it is.
    /// </summary>
    public void SelectItem(int inItemType)
    {
      foreach(LicensingTypeItemInfo clsItemInfo in uxLicensingTypeComboBox.Properties.Items)
      {
        if (clsItemInfo.Type == inItemType)
        {
          this.uxLicensingTypeComboBox.SelectedItem = clsItemInfo;
          break;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
