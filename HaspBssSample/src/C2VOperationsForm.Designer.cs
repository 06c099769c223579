namespace HaspBssSample
{
    partial class C2VOperationsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.buttonC2VFile = new System.Windows.Forms.Button();
            this.textBoxC2VFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCheckinC2V = new System.Windows.Forms.Button();
            this.buttonLocateHASPKey = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonGenerateFormatUpdateFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxV2CFile = new System.Windows.Forms.TextBox();
            this.buttonV2CFile = new System.Windows.Forms.Button();
            this.buttonCheckinC2VAndGetKeyInfo = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonSynchronizeDatabaseUsingKeyInfo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonC2VFile
            // 
            this.buttonC2VFile.Location = new System.Drawing.Point(526, 12);
            this.buttonC2VFile.Name = "buttonC2VFile";
            this.buttonC2VFile.Size = new System.Drawing.Size(24, 23);
            this.buttonC2VFile.TabIndex = 1;
            this.buttonC2VFile.Text = "...";
            this.buttonC2VFile.UseVisualStyleBackColor = true;
            this.buttonC2VFile.Click += new System.EventHandler(this.buttonC2VFile_Click);
            // 
            // textBoxC2VFile
            // 
            this.textBoxC2VFile.Location = new System.Drawing.Point(62, 12);
            this.textBoxC2VFile.Name = "textBoxC2VFile";
            this.textBoxC2VFile.Size = new System.Drawing.Size(458, 20);
            this.textBoxC2VFile.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "C2V File:";
            // 
            // buttonCheckinC2V
            // 
            this.buttonCheckinC2V.Location = new System.Drawing.Point(13, 80);
            this.buttonCheckinC2V.Name = "buttonCheckinC2V";
            this.buttonCheckinC2V.Size = new System.Drawing.Size(165, 23);
            this.buttonCheckinC2V.TabIndex = 4;
            this.buttonCheckinC2V.Text = "Check-In C2V";
            this.buttonCheckinC2V.UseVisualStyleBackColor = true;
            this.buttonCheckinC2V.Click += new System.EventHandler(this.buttonCheckinC2V_Click);
            // 
            // buttonLocateHASPKey
            // 
            this.buttonLocateHASPKey.Location = new System.Drawing.Point(184, 109);
            this.buttonLocateHASPKey.Name = "buttonLocateHASPKey";
            this.buttonLocateHASPKey.Size = new System.Drawing.Size(165, 23);
            this.buttonLocateHASPKey.TabIndex = 8;
            this.buttonLocateHASPKey.Text = "Locate HASP Key";
            this.buttonLocateHASPKey.UseVisualStyleBackColor = true;
            this.buttonLocateHASPKey.Click += new System.EventHandler(this.buttonLocateHASPKey_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(12, 140);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonGenerateFormatUpdateFile
            // 
            this.buttonGenerateFormatUpdateFile.Location = new System.Drawing.Point(13, 109);
            this.buttonGenerateFormatUpdateFile.Name = "buttonGenerateFormatUpdateFile";
            this.buttonGenerateFormatUpdateFile.Size = new System.Drawing.Size(165, 23);
            this.buttonGenerateFormatUpdateFile.TabIndex = 7;
            this.buttonGenerateFormatUpdateFile.Text = "Generate Format Update File";
            this.buttonGenerateFormatUpdateFile.UseVisualStyleBackColor = true;
            this.buttonGenerateFormatUpdateFile.Click += new System.EventHandler(this.buttonGenerateFormatUpdateFile_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "V2C File:";
            // 
            // textBoxV2CFile
            // 
            this.textBoxV2CFile.Location = new System.Drawing.Point(62, 44);
            this.textBoxV2CFile.Name = "textBoxV2CFile";
            this.textBoxV2CFile.Size = new System.Drawing.Size(458, 20);
            this.textBoxV2CFile.TabIndex = 2;
            // 
            // buttonV2CFile
            // 
            this.buttonV2CFile.Location = new System.Drawing.Point(526, 42);
            this.buttonV2CFile.Name = "buttonV2CFile";
            this.buttonV2CFile.Size = new System.Drawing.Size(24, 23);
            this.buttonV2CFile.TabIndex = 3;
            this.buttonV2CFile.Text = "...";
            this.buttonV2CFile.UseVisualStyleBackColor = true;
            this.buttonV2CFile.Click += new System.EventHandler(this.buttonV2CFile_Click);
            // 
            // buttonCheckinC2VAndGetKeyInfo
            // 
            this.buttonCheckinC2VAndGetKeyInfo.Location = new System.Drawing.Point(355, 80);
            this.buttonCheckinC2VAndGetKeyInfo.Name = "buttonCheckinC2VAndGetKeyInfo";
            this.buttonCheckinC2VAndGetKeyInfo.Size = new System.Drawing.Size(198, 23);
            this.buttonCheckinC2VAndGetKeyInfo.TabIndex = 6;
            this.buttonCheckinC2VAndGetKeyInfo.Text = "Check-In C2V and Get Key Info";
            this.buttonCheckinC2VAndGetKeyInfo.UseVisualStyleBackColor = true;
            this.buttonCheckinC2VAndGetKeyInfo.Click += new System.EventHandler(this.buttonCheckinC2VAndGetKeyInfo_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(184, 80);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(165, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Get Pending Orders";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.buttonGetPendingOrders_Click);
            // 
            // buttonSynchronizeDatabaseUsingKeyInfo
            // 
            this.buttonSynchronizeDatabaseUsingKeyInfo.Location = new System.Drawing.Point(355, 109);
            this.buttonSynchronizeDatabaseUsingKeyInfo.Name = "buttonSynchronizeDatabaseUsingKeyInfo";
            this.buttonSynchronizeDatabaseUsingKeyInfo.Size = new System.Drawing.Size(198, 23);
            this.buttonSynchronizeDatabaseUsingKeyInfo.TabIndex = 9;
            this.buttonSynchronizeDatabaseUsingKeyInfo.Text = "Synchronize Database Using Key Info";
            this.buttonSynchronizeDatabaseUsingKeyInfo.UseVisualStyleBackColor = true;
            this.buttonSynchronizeDatabaseUsingKeyInfo.Click += new System.EventHandler(this.buttonSynchronizeDatabaseUsingKeyInfo_Click);
            // 
            // C2VOperationsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 170);
            this.Controls.Add(this.buttonSynchronizeDatabaseUsingKeyInfo);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonLocateHASPKey);
            this.Controls.Add(this.buttonGenerateFormatUpdateFile);
            this.Controls.Add(this.buttonCheckinC2VAndGetKeyInfo);
            this.Controls.Add(this.buttonCheckinC2V);
            this.Controls.Add(this.buttonV2CFile);
            this.Controls.Add(this.buttonC2VFile);
            this.Controls.Add(this.textBoxV2CFile);
            this.Controls.Add(this.textBoxC2VFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "C2VOperationsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "C2V Operations";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button buttonC2VFile;
        private System.Windows.Forms.TextBox textBoxC2VFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCheckinC2V;
        private System.Windows.Forms.Button buttonLocateHASPKey;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonGenerateFormatUpdateFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxV2CFile;
        private System.Windows.Forms.Button buttonV2CFile;
        private System.Windows.Forms.Button buttonCheckinC2VAndGetKeyInfo;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonSynchronizeDatabaseUsingKeyInfo;
    }
}
