/*
 * Provides a drop-down editor whose popup hosts a base-product search list. Picking an item writes
 * that product's scope ID into the editor text and closes the popup. The drop-down button exists
 * only while the list holds products. Callers fill the list through InitBaseProductsList or empty
 * it through ClearBaseProductsList, and both decide whether the button is shown.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class AksBaseProductPopupControl : PopupContainerEdit
    {
        private IContainer components = null;
        private PopupContainerControl uxPopupContainerControl;
        private AksBaseProductSearchControl uxBaseProductSearchControl;
        /// <summary>
        /// Editor settings configured by the designer code; the button helpers below clear and
        /// rebuild its Buttons collection at run time.
        /// </summary>
        private RepositoryItemPopupContainerEdit Properties;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && (this.uxPopupContainerControl != null))
            {
                this.uxPopupContainerControl.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksBaseProductPopupControl));
            this.Properties = base.Properties;
            this.uxPopupContainerControl = new PopupContainerControl();
            this.uxBaseProductSearchControl = new AksBaseProductSearchControl();
            ((ISupportInitialize) this.Properties).BeginInit();
            ((ISupportInitialize) this.uxPopupContainerControl).BeginInit();
            this.uxPopupContainerControl.SuspendLayout();
            base.SuspendLayout();
            this.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Combo) });
            this.Properties.Name = "Properties";
            this.Properties.PopupControl = this.uxPopupContainerControl;
            this.Properties.PopupSizeable = false;
            this.Properties.TextEditStyle = TextEditStyles.Standard;
            this.uxPopupContainerControl.AllowDrop = true;
            this.uxPopupContainerControl.Controls.Add(this.uxBaseProductSearchControl);
            resources.ApplyResources(this.uxPopupContainerControl, "uxPopupContainerControl");
            this.uxPopupContainerControl.Name = "uxPopupContainerControl";
            resources.ApplyResources(this.uxBaseProductSearchControl, "uxBaseProductSearchControl");
            this.uxBaseProductSearchControl.Name = "uxBaseProductSearchControl";
            this.uxBaseProductSearchControl.ListItemClick += new System.EventHandler(this.uxBaseProductSearchControl_ListItemClick);
            ((ISupportInitialize) this.Properties).EndInit();
            ((ISupportInitialize) this.uxPopupContainerControl).EndInit();
            this.uxPopupContainerControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public AksBaseProductPopupControl()
        {
            this.InitializeComponent();
            // The designer code adds three combo buttons; this clears them, so a new, empty
            // control offers plain typing until products are loaded.
            this.removePopupButton();
        }

        public void InitBaseProductsList(List<BaseProductInfo> inBaseProductInfoList)
        {
            // A null list adds nothing, but the count check below still runs, so products loaded
            // earlier keep the drop-down button.
            if (inBaseProductInfoList != null)
            {
                this.uxBaseProductSearchControl.BeginAddBaseProducts();
                foreach (BaseProductInfo info in inBaseProductInfoList)
                {
                    this.uxBaseProductSearchControl.AddBaseProduct(info.ProductScopeID, info.ProductName, info.ProductReference, info.ProductDescription, info);
                }
                this.uxBaseProductSearchControl.EndAddBaseProducts();
            }
            if (this.uxBaseProductSearchControl.GetBaseProductsCount() > 0)
            {
                this.addPopupButton();
            }
            else
            {
                this.removePopupButton();
            }
        }

        public void ClearBaseProductsList()
        {
            this.uxBaseProductSearchControl.ClearAllBaseProducts();
            this.removePopupButton();
        }

        private void removePopupButton()
        {
            // With no buttons and the standard text style, the user types the value directly
            // instead of picking it.
            this.Properties.Buttons.Clear();
            this.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        private void addPopupButton()
        {
            // Clearing first keeps exactly one combo button even when products are loaded more
            // than once.
            if (this.Properties.Buttons.Count > 0)
            {
                this.Properties.Buttons.Clear();
            }
            this.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // HideTextEditor blocks typing, so the value can only come from the popup list.
            this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        }

        private void uxBaseProductSearchControl_ListItemClick(object sender, EventArgs e)
        {
            BaseProductInfo selectedBaseProductTag = this.uxBaseProductSearchControl.GetSelectedBaseProductTag();
            // With no selection the text is left unchanged, but the popup still closes below.
            if (selectedBaseProductTag != null)
            {
                base.Text = selectedBaseProductTag.ProductScopeID.ToString();
            }
            this.ClosePopup();
        }
    }
}
