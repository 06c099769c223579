/*
 * Adds hardware keys to one order or removes them from it. The user types key identifiers into a
 * one-column grid. Each button parses every row, builds an array of key records and sends it to
 * the shared web service client in one call with the order ID. On success the IDs are listed in a
 * message and the dialog closes with OK. Otherwise the error is shown and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace HaspBssSample
{
    public class ManageHASPKeysForm : Form
    {
        private readonly www.aladdin.com.Order _order;

        private System.ComponentModel.IContainer components;

        private Button buttonOK;
        private DataGridView gridViewKeysToManage;
        /// <summary>
        /// Both click handlers read cells by this column's name. Its MaxInputLength caps typed
        /// input at 12 characters.
        /// </summary>
        private DataGridViewTextBoxColumn HASPKeyIdentifier;
        private Button buttonAddKeys;
        private Button buttonRemoveKeys;

        public ManageHASPKeysForm(www.aladdin.com.Order order)
        {
            _order = order;

            InitializeComponent();
            Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.gridViewKeysToManage = new DataGridView();
            this.HASPKeyIdentifier = new DataGridViewTextBoxColumn();
            this.buttonAddKeys = new Button();
            this.buttonRemoveKeys = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKeysToManage)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(13, 184);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // gridViewKeysToManage
            // 
            this.gridViewKeysToManage.AllowUserToResizeColumns = false;
            this.gridViewKeysToManage.AllowUserToResizeRows = false;
            this.gridViewKeysToManage.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewKeysToManage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewKeysToManage.Columns.AddRange(new DataGridViewColumn[] {
                this.HASPKeyIdentifier});
            this.gridViewKeysToManage.Location = new Point(13, 12);
            this.gridViewKeysToManage.Name = "gridViewKeysToManage";
            this.gridViewKeysToManage.Size = new Size(364, 154);
            this.gridViewKeysToManage.TabIndex = 4;
            // 
            // HASPKeyIdentifier
            // 
            this.HASPKeyIdentifier.HeaderText = "HASP Key Identifier";
            this.HASPKeyIdentifier.MaxInputLength = 12;
            this.HASPKeyIdentifier.Name = "HASPKeyIdentifier";
            this.HASPKeyIdentifier.Resizable = DataGridViewTriState.False;
            this.HASPKeyIdentifier.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonAddKeys
            // 
            this.buttonAddKeys.Location = new Point(98, 184);
            this.buttonAddKeys.Name = "buttonAddKeys";
            this.buttonAddKeys.Size = new Size(134, 23);
            this.buttonAddKeys.TabIndex = 5;
            this.buttonAddKeys.Text = "Add Keys to Order";
            this.buttonAddKeys.UseVisualStyleBackColor = true;
            this.buttonAddKeys.Click += new EventHandler(this.buttonAddKeys_Click);
            // 
            // buttonRemoveKeys
            // 
            this.buttonRemoveKeys.Location = new Point(243, 184);
            this.buttonRemoveKeys.Name = "buttonRemoveKeys";
            this.buttonRemoveKeys.Size = new Size(134, 23);
            this.buttonRemoveKeys.TabIndex = 6;
            this.buttonRemoveKeys.Text = "Remove Keys from Order";
            this.buttonRemoveKeys.UseVisualStyleBackColor = true;
            this.buttonRemoveKeys.Click += new EventHandler(this.buttonRemoveKeys_Click);
            // 
            // ManageHASPKeysForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(390, 219);
            this.Controls.Add(this.buttonRemoveKeys);
            this.Controls.Add(this.buttonAddKeys);
            this.Controls.Add(this.gridViewKeysToManage);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageHASPKeysForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Manage HASP Keys in Order: ";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKeysToManage)).EndInit();
            this.ResumeLayout(false);
        }

        private void Initialize()
        {
            // Appends the order ID to the designer title, e.g. "Manage HASP Keys in Order: 7" for
            // order 7.
            Text += _order.ID.ToString();
        }

        private void buttonAddKeys_Click(object sender, EventArgs e)
        {
            var keysToAdd = new List<www.aladdin.com.Key>();

            ulong haspId;
            // Rows whose text does not parse as an unsigned 64-bit number are skipped, including
            // the grid's empty new-row line whose value is null. For example, rows "123", "abc"
            // and the new row give one key, 123. Duplicate IDs are kept.
            foreach (DataGridViewRow row in gridViewKeysToManage.Rows)
                if (UInt64.TryParse((string) row.Cells["HASPKeyIdentifier"].Value, out haspId))
                {
                    var key = new www.aladdin.com.Key();
                    key.HaspID = haspId;
                    keysToAdd.Add(key);
                }

            // If no row parses, no request is sent.
            if (keysToAdd.Count > 0)
            {
                var keysToAddArray = new www.aladdin.com.Key[keysToAdd.Count];
                var keysId = new StringBuilder();

                // Copies the list into the array the service takes and builds one line per ID for
                // the success message.
                for (int i = 0; i < keysToAdd.Count; i++)
                {
                    keysToAddArray[i] = keysToAdd[i];
                    keysId.Append(keysToAddArray[i].HaspID + "\n");
                }

                www.aladdin.com.HaspBss haspBssService = Program.HaspBssService;
                www.aladdin.com.HaspBssStatus status = haspBssService.AddKeysToOrder(_order.ID, keysToAddArray);
                if (status == www.aladdin.com.HaspBssStatus.HASP_BSS_OK)
                {
                    MessageBox.Show("HASP keys were added successfully:\n" + keysId.ToString(),
                                    "Hasp Bss Sample - Manage HASP Keys");
                    // Setting DialogResult closes the modal dialog and returns OK to the caller.
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                MessageBox.Show("Error occurred: no valid HASP Keys were specified", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Uses the same parsing, checks and messages as adding keys, but sends the array to
        /// RemoveKeysFromOrder.
        /// </summary>
        private void buttonRemoveKeys_Click(object sender, EventArgs e)
        {
            var keysToRemove = new List<www.aladdin.com.Key>();

            ulong haspId;
            foreach (DataGridViewRow row in gridViewKeysToManage.Rows)
                if (UInt64.TryParse((string) row.Cells["HASPKeyIdentifier"].Value, out haspId))
                {
                    var key = new www.aladdin.com.Key();
                    key.HaspID = haspId;
                    keysToRemove.Add(key);
                }

            if (keysToRemove.Count > 0)
            {
                var keysToRemoveArray = new www.aladdin.com.Key[keysToRemove.Count];
                var keysId = new StringBuilder();

                for (int i = 0; i < keysToRemove.Count; i++)
                {
                    keysToRemoveArray[i] = keysToRemove[i];
                    keysId.Append(keysToRemoveArray[i].HaspID + "\n");
                }

                www.aladdin.com.HaspBss haspBssService = Program.HaspBssService;
                www.aladdin.com.HaspBssStatus status = haspBssService.RemoveKeysFromOrder(_order.ID, keysToRemoveArray);
                if (status == www.aladdin.com.HaspBssStatus.HASP_BSS_OK)
                {
                    MessageBox.Show("HASP keys were removed successfully:\n" + keysId.ToString(),
                                    "Hasp Bss Sample - Manage HASP Keys");
                    // Closes the dialog with OK only after a successful removal; on an error it
                    // stays open so the rows can be corrected.
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                MessageBox.Show("Error occurred: no valid HASP Keys were specified", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
        }
    }
}
