namespace HaspBssSample
{
    partial class ManageProductKeysForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonV2CFile = new System.Windows.Forms.Button();
            this.textBoxV2CFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonGetProductKeyProperties = new System.Windows.Forms.Button();
            this.buttonC2VFile = new System.Windows.Forms.Button();
            this.textBoxC2VFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxProductKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxOrderID = new System.Windows.Forms.TextBox();
            this.buttonIncreaseProductKeyActivations = new System.Windows.Forms.Button();
            this.buttonDisableProductKey = new System.Windows.Forms.Button();
            this.buttonEnableProductKey = new System.Windows.Forms.Button();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonV2CFile
            // 
            this.buttonV2CFile.Location = new System.Drawing.Point(541, 78);
            this.buttonV2CFile.Name = "buttonV2CFile";
            this.buttonV2CFile.Size = new System.Drawing.Size(24, 23);
            this.buttonV2CFile.TabIndex = 6;
            this.buttonV2CFile.Text = "...";
            this.buttonV2CFile.UseVisualStyleBackColor = true;
            this.buttonV2CFile.Click += new System.EventHandler(this.buttonV2CFile_Click);
            // 
            // textBoxV2CFile
            // 
            this.textBoxV2CFile.Location = new System.Drawing.Point(86, 80);
            this.textBoxV2CFile.Name = "textBoxV2CFile";
            this.textBoxV2CFile.Size = new System.Drawing.Size(449, 20);
            this.textBoxV2CFile.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "C2V File:";
            // 
            // buttonGetProductKeyProperties
            // 
            this.buttonGetProductKeyProperties.Location = new System.Drawing.Point(12, 115);
            this.buttonGetProductKeyProperties.Name = "buttonGetProductKeyProperties";
            this.buttonGetProductKeyProperties.Size = new System.Drawing.Size(184, 23);
            this.buttonGetProductKeyProperties.TabIndex = 7;
            this.buttonGetProductKeyProperties.Text = "Get Product Key Properties";
            this.buttonGetProductKeyProperties.UseVisualStyleBackColor = true;
            this.buttonGetProductKeyProperties.Click += new System.EventHandler(this.buttonGetProductKeyProperties_Click);
            // 
            // buttonC2VFile
            // 
            this.buttonC2VFile.Location = new System.Drawing.Point(541, 46);
            this.buttonC2VFile.Name = "buttonC2VFile";
            this.buttonC2VFile.Size = new System.Drawing.Size(24, 23);
            this.buttonC2VFile.TabIndex = 4;
            this.buttonC2VFile.Text = "...";
            this.buttonC2VFile.UseVisualStyleBackColor = true;
            this.buttonC2VFile.Click += new System.EventHandler(this.buttonC2VFile_Click);
            // 
            // textBoxC2VFile
            // 
            this.textBoxC2VFile.Location = new System.Drawing.Point(86, 48);
            this.textBoxC2VFile.Name = "textBoxC2VFile";
            this.textBoxC2VFile.Size = new System.Drawing.Size(449, 20);
            this.textBoxC2VFile.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Product Key:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "V2C File:";
            // 
            // textBoxProductKey
            // 
            this.textBoxProductKey.Location = new System.Drawing.Point(86, 16);
            this.textBoxProductKey.Name = "textBoxProductKey";
            this.textBoxProductKey.Size = new System.Drawing.Size(206, 20);
            this.textBoxProductKey.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Order ID:";
            // 
            // textBoxOrderID
            // 
            this.textBoxOrderID.Location = new System.Drawing.Point(458, 16);
            this.textBoxOrderID.Name = "textBoxOrderID";
            this.textBoxOrderID.Size = new System.Drawing.Size(77, 20);
            this.textBoxOrderID.TabIndex = 2;
            // 
            // buttonIncreaseProductKeyActivations
            // 
            this.buttonIncreaseProductKeyActivations.Location = new System.Drawing.Point(12, 149);
            this.buttonIncreaseProductKeyActivations.Name = "buttonIncreaseProductKeyActivations";
            this.buttonIncreaseProductKeyActivations.Size = new System.Drawing.Size(184, 23);
            this.buttonIncreaseProductKeyActivations.TabIndex = 8;
            this.buttonIncreaseProductKeyActivations.Text = "Increase Product Key Activations";
            this.buttonIncreaseProductKeyActivations.UseVisualStyleBackColor = true;
            this.buttonIncreaseProductKeyActivations.Click += new System.EventHandler(this.buttonIncreaseProductKeyActivations_Click);
            // 
            // buttonDisableProductKey
            // 
            this.buttonDisableProductKey.Location = new System.Drawing.Point(211, 149);
            this.buttonDisableProductKey.Name = "buttonDisableProductKey";
            this.buttonDisableProductKey.Size = new System.Drawing.Size(132, 23);
            this.buttonDisableProductKey.TabIndex = 10;
            this.buttonDisableProductKey.Text = "Disable Product Key";
            this.buttonDisableProductKey.UseVisualStyleBackColor = true;
            this.buttonDisableProductKey.Click += new System.EventHandler(this.buttonDisableProductKey_Click);
            // 
            // buttonEnableProductKey
            // 
            this.buttonEnableProductKey.Location = new System.Drawing.Point(211, 115);
            this.buttonEnableProductKey.Name = "buttonEnableProductKey";
            this.buttonEnableProductKey.Size = new System.Drawing.Size(132, 23);
            this.buttonEnableProductKey.TabIndex = 9;
            this.buttonEnableProductKey.Text = "Enable Product Key";
            this.buttonEnableProductKey.UseVisualStyleBackColor = true;
            this.buttonEnableProductKey.Click += new System.EventHandler(this.buttonEnableProductKey_Click);
            // 
            // buttonActivate
            // 
            this.buttonActivate.Location = new System.Drawing.Point(359, 115);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Size = new System.Drawing.Size(132, 23);
            this.buttonActivate.TabIndex = 11;
            this.buttonActivate.Text = "Activate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // ManageProductKeysForm
            // 
            this.ClientSize = new System.Drawing.Size(582, 184);
            this.Controls.Add(this.buttonActivate);
            this.Controls.Add(this.buttonEnableProductKey);
            this.Controls.Add(this.buttonDisableProductKey);
            this.Controls.Add(this.buttonIncreaseProductKeyActivations);
            this.Controls.Add(this.textBoxOrderID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxProductKey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonC2VFile);
            this.Controls.Add(this.textBoxC2VFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonGetProductKeyProperties);
            this.Controls.Add(this.buttonV2CFile);
            this.Controls.Add(this.textBoxV2CFile);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageProductKeysForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Product Keys";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonV2CFile;
        private System.Windows.Forms.TextBox textBoxV2CFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonGetProductKeyProperties;
        private System.Windows.Forms.Button buttonC2VFile;
        private System.Windows.Forms.TextBox textBoxC2VFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxProductKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxOrderID;
        private System.Windows.Forms.Button buttonIncreaseProductKeyActivations;
        private System.Windows.Forms.Button buttonDisableProductKey;
        private System.Windows.Forms.Button buttonEnableProductKey;
        private System.Windows.Forms.Button buttonActivate;
    }
}
