/*
 * Provides the window for producing one order through the licensing web service. The user fills in
 * a C2V path, a V2C path, an Exe path and a key ID, then presses one of the action buttons. Each
 * action handler reads its inputs from those text boxes and checks that the input file or key ID
 * and the output directory exist. It then calls one method on the service proxy held by Program,
 * and writes the result to disk only when the returned status is StatusOk. Choosing a C2V file
 * also copies the key ID found inside it into the key ID box, so the ID-based buttons can use it
 * next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    /// <summary>
    /// Keeps no state beyond the order and the text box contents. Every action reads the boxes
    /// afresh when clicked, so editing a path between clicks changes what the next action uses.
    /// </summary>
    public class ProduceOrderForm : Form
    {
        /// <summary>
        /// Set once by the constructor. Its ID goes into the window title and into every produce
        /// call, but not into the cloned-key clear or the executable extraction.
        /// </summary>
        private readonly Order _order;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox textBoxC2VFile;
        private Button buttonC2VFile;
        private Button buttonV2CFile;
        private TextBox textBoxV2CFile;
        private Label label2;
        private Button buttonProduceFromC2V;
        private Button buttonProduceFromKeyIdentifier;
        private Label label3;
        private TextBox textBoxKeyIdentifier;
        private Button buttonCleanAndProduceFromKeyID;
        private Button buttonClearClonedSLKey;
        private Button buttonProduceFromC2VAndRemovePendingOrders;
        private Button buttonExeFile;
        private TextBox textBoxExeFile;
        private Label label4;
        private Button buttonGetExecutableFromV2C;

        /// <summary>
        /// Initialize must run after InitializeComponent, because the designer code sets Text to
        /// the fixed title prefix and would otherwise replace the appended order ID.
        /// </summary>
        public ProduceOrderForm (Order order)
        {
            _order = order;
            InitializeComponent ();
            Initialize ();
        }

        private void Initialize ()
        {
            // Appends to the title set in InitializeComponent; an order ID of 42, for example,
            // gives the caption "Produce Order: 42".
            Text += _order.ID;
        }

        /// <summary>
        /// Lets the user pick a C2V file, then tries to read the key ID out of whatever path the
        /// C2V box holds.
        /// </summary>
        private void buttonC2VFile_Click (object sender, EventArgs e)
        {
            var openFileDlgC2V = new OpenFileDialog
            {
                Title = @"C2V File",
                InitialDirectory = @"c:\",
                Filter = @"C2V files (*.c2v)|*.c2v|All files (*.*)|*.*",
                RestoreDirectory = true
            };
            // On Cancel the text box keeps its previous path, and the parse below still runs on
            // that path, so cancelling re-reads the earlier file and refreshes the key ID box from
            // it.
            if (openFileDlgC2V.ShowDialog () == DialogResult.OK)
            {
                textBoxC2VFile.Text = openFileDlgC2V.FileName;
            }
            // Malformed XML (XmlException), an empty or invalid path (ArgumentException) and a
            // missing or unreadable file (IOException, UnauthorizedAccessException) are ignored and
            // leave the key ID box as it was, while the chosen C2V path stays in its box either way.
            try
            {
                var doc = new XmlDocument ();
                // With no resolver, loading does not fetch any external DTD or entity the file
                // refers to.
                doc.XmlResolver = null;
                doc.Load (textBoxC2VFile.Text);

                // The key ID is taken from the id attribute of the first hasp element under
                // hasp_info/haspscope. If the node or the attribute is absent, the key ID box is
                // left unchanged.
                var xconNode = doc.SelectSingleNode ("/hasp_info/haspscope/hasp");

                if (xconNode != null)
                {
                    var xconAttr = xconNode.Attributes ["id"];
                    if (xconAttr != null)
                    {
                        var idFromFile = xconAttr.InnerText;
                        // Overwrites whatever the user typed. The ID buttons later require this
                        // text to parse as an unsigned 64-bit decimal number.
                        textBoxKeyIdentifier.Text = idFromFile;
                    }
                }
            }
            catch (XmlException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Chooses the V2C path. The same box is the output of the produce actions and the input of
        /// the executable extraction, so the dialog neither requires the file to exist nor asks
        /// before it is overwritten.
        /// </summary>
        private void buttonV2CFile_Click (object sender, EventArgs e)
        {
            var saveFileDlgV2C = new SaveFileDialog
            {
                Title = @"V2C File",
                InitialDirectory = @"c:\",
                Filter = @"V2C files (*.v2c)|*.v2c|All files (*.*)|*.*",
                RestoreDirectory = true,
                CheckFileExists = false,
                OverwritePrompt = false
            };
            if (saveFileDlgV2C.ShowDialog () == DialogResult.OK)
            {
                textBoxV2CFile.Text = saveFileDlgV2C.FileName;
            }
        }

        /// <summary>
        /// Chooses where the extracted executable is written. The file need not exist, but the
        /// dialog keeps its default prompt before an existing one is replaced.
        /// </summary>
        private void buttonExeFile_Click (object sender, EventArgs e)
        {
            var saveFileDlgExe = new SaveFileDialog
            {
                Title = @"Exe File",
                InitialDirectory = @"c:\",
                Filter = @"Exe files (*.exe)|*.exe|All files (*.*)|*.*",
                RestoreDirectory = true,
                CheckFileExists = false
            };
            if (saveFileDlgExe.ShowDialog () == DialogResult.OK)
            {
                textBoxExeFile.Text = saveFileDlgExe.FileName;
            }
        }

        /// <summary>
        /// Sends the C2V file's text to the service for this order and writes the returned V2C text
        /// to the V2C path.
        /// </summary>
        private void buttonProduceFromC2V_Click (Object sender, EventArgs e)
        {
            string vendorCodePath;
            try
            {
                // Takes everything before the last directory separator as the output directory; for example,
                // C:\out\key.v2c gives C:\out. A path without a directory separator makes LastIndexOf return
                // -1, so Substring throws, and the empty string put in its place fails the
                // Directory.Exists check below.
                vendorCodePath = textBoxV2CFile.Text.Substring (0, textBoxV2CFile.Text.LastIndexOf(Path.DirectorySeparatorChar));
            } catch (ArgumentOutOfRangeException)
            {
                vendorCodePath = String.Empty;
            }

            // Both checks must pass before the service is called. The C2V file must exist, and the
            // folder for the V2C file must exist, since the writer below creates the file but not
            // its directory.
            if (File.Exists (textBoxC2VFile.Text) && Directory.Exists (vendorCodePath))
            {
                //read C2V
                // The whole file is read as one string and passed unchanged to the service.
                var c2v = File.ReadAllText (textBoxC2VFile.Text);

                string v2c;
                var haspsoap = Program.HaspBssService;
                // The service returns a status and, through the out parameter, the V2C text. The
                // V2C text is used only when the status is StatusOk.
                var status = haspsoap.ProduceOrderByC2V (_order.ID, c2v, out v2c);

                if (status == HaspBssStatus.StatusOk)
                {
                    try
                    {
                        // StreamWriter replaces any existing file at this path, and WriteLine adds
                        // a line terminator after the V2C text.
                        using (var sw = new StreamWriter (textBoxV2CFile.Text))
                        {
                            sw.WriteLine (v2c);
                        }

                        MessageBox.Show (@"V2C File was successfully saved", @"Hasp Bss Sample - Produce Order");
                    }
                    catch (IOException e1)
                    {
                        // Only I/O failures while writing are reported here. By then the service
                        // call has already returned StatusOk, so if the write fails, the V2C text
                        // exists only in memory and is dropped when the method returns.
                        MessageBox.Show (@"Exception occurred: " + e1.Message, @"Error",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Any status other than StatusOk is shown by its enum name, and nothing is
                    // written.
                    MessageBox.Show (@"Error occurred: " + status, @"Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // Reached when the C2V file is missing or the output directory is missing, which
                // includes a V2C path with no directory separator.
                MessageBox.Show (@"Error: C2V file or V2C directory does not exist.", @"Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Produces the order for a key given by its numeric ID instead of a C2V file, and writes
        /// the V2C text the service returns.
        /// </summary>
        private void buttonProduceFromKeyIdentifier_Click (Object sender, EventArgs e)
        {
            ulong identifier;

            string vendorCodePath;
            try
            {
                vendorCodePath = textBoxV2CFile.Text.Substring (0, textBoxV2CFile.Text.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                vendorCodePath = String.Empty;
            }

            // TryParse accepts only a decimal value from 0 to 18446744073709551615. Empty text,
            // letters, a minus sign or a larger number all lead to the error message below without
            // calling the service.
            if (UInt64.TryParse (textBoxKeyIdentifier.Text, out identifier) && Directory.Exists (vendorCodePath))
            {
                string v2c;
                var haspsoap = Program.HaspBssService;
                // Handles the result as the C2V produce does: the V2C text is written only for
                // StatusOk.
                var status = haspsoap.ProduceOrderByHaspID (_order.ID, identifier, out v2c);

                if (status == HaspBssStatus.StatusOk)
                {
                    try
                    {
                        // Replaces any existing file at the V2C path and appends a line
                        // terminator, as in buttonProduceFromC2V_Click.
                        using (var sw = new StreamWriter (textBoxV2CFile.Text))
                        {
                            sw.WriteLine (v2c);
                        }

                        MessageBox.Show (@"V2C File was successfully saved", @"Hasp Bss Sample - Produce Order");
                    }
                    catch (IOException e1)
                    {
                        MessageBox.Show (@"Exception occurred: " + e1.Message, @"Error",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show (@"Error occurred: " + status, @"Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // One message covers both a bad key ID and a missing output directory, so the user
                // cannot tell from it which check failed.
                MessageBox.Show (@"Error: Key identifier is invalid or V2C directory does not exist.", @"Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates and writes files as buttonProduceFromKeyIdentifier_Click does. Only the
        /// service method differs: this one calls CleanAndProduceOrderByHaspID.
        /// </summary>
        private void buttonCleanAndProduceFromKeyID_Click (Object sender, EventArgs e)
        {
            ulong identifier;

            string vendorCodePath;
            try
            {
                vendorCodePath = textBoxV2CFile.Text.Substring (0, textBoxV2CFile.Text.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                vendorCodePath = String.Empty;
            }

            // Uses the same checks as the plain key ID produce, so both ID buttons reject bad
            // input in the same way.
            if (UInt64.TryParse (textBoxKeyIdentifier.Text, out identifier) && Directory.Exists (vendorCodePath))
            {
                string v2c;
                var haspsoap = Program.HaspBssService;
                // Takes the order ID and the parsed key ID. The V2C text comes back through the
                // out parameter and is written only when the status is StatusOk.
                var status = haspsoap.CleanAndProduceOrderByHaspID (_order.ID, identifier, out v2c);

                if (status == HaspBssStatus.StatusOk)
                {
                    try
                    {
                        using (var sw = new StreamWriter (textBoxV2CFile.Text))
                        {
                            sw.WriteLine (v2c);
                        }

                        MessageBox.Show (@"V2C File was successfully saved", @"Hasp Bss Sample - Produce Order");
                    }
                    catch (IOException e1)
                    {
                        MessageBox.Show (@"Exception occurred: " + e1.Message, @"Error",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show (@"Error occurred: " + status, @"Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show (@"Error: Key identifier is invalid or V2C directory does not exist.", @"Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like buttonProduceFromC2V_Click but calls ProduceOrderByC2VAndRemovePendingOrders.
        /// The input checks, the C2V read and the V2C write are the same.
        /// </summary>
        private void buttonProduceFromC2VAndRemovePendingOrders_Click (object sender, EventArgs e)
        {
            string vendorCodePath;
            try
            {
                vendorCodePath = textBoxV2CFile.Text.Substring (0, textBoxV2CFile.Text.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                vendorCodePath = String.Empty;
            }

            if (File.Exists (textBoxC2VFile.Text) && Directory.Exists (vendorCodePath))
            {
                //read C2V
                var c2v = File.ReadAllText (textBoxC2VFile.Text);

                string v2c;
                var haspsoap = Program.HaspBssService;
                // Passes the order ID and the full C2V text. The returned V2C is written exactly
                // as in the plain C2V produce.
                var status = haspsoap.ProduceOrderByC2VAndRemovePendingOrders (_order.ID, c2v, out v2c);

                if (status == HaspBssStatus.StatusOk)
                {
                    try
                    {
                        using (var sw = new StreamWriter (textBoxV2CFile.Text))
                        {
                            sw.WriteLine (v2c);
                        }

                        MessageBox.Show (@"V2C File was successfully saved", @"Hasp Bss Sample - Produce Order");
                    }
                    catch (IOException e1)
                    {
                        MessageBox.Show (@"Exception occurred: " + e1.Message, @"Error",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show (@"Error occurred: " + status, @"Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show (@"Error: C2V file or V2C directory does not exist.", @"Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends only the C2V text, without the order ID, and writes the V2C the service returns to
        /// the same V2C path the produce actions use.
        /// </summary>
        private void buttonClearClonedSLKey_Click (object sender, EventArgs e)
        {
            string vendorCodePath;
            try
            {
                vendorCodePath = textBoxV2CFile.Text.Substring (0, textBoxV2CFile.Text.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                vendorCodePath = String.Empty;
            }

            // Still requires the V2C directory even though no order is involved, because the
            // result is written there.
            if (File.Exists (textBoxC2VFile.Text) && Directory.Exists (vendorCodePath))
            {
                //read C2V
                var c2v = File.ReadAllText (textBoxC2VFile.Text);

                string v2c;
                var haspsoap = Program.HaspBssService;
                // Unlike the produce calls, this takes no order ID, so the order this window was
                // opened for has no effect on the result.
                var status = haspsoap.ClearClonedHaspSLKey (c2v, out v2c);

                if (status == HaspBssStatus.StatusOk)
                {
                    try
                    {
                        using (var sw = new StreamWriter (textBoxV2CFile.Text))
                        {
                            sw.WriteLine (v2c);
                        }

                        MessageBox.Show (@"V2C File was successfully saved", @"Hasp Bss Sample - Produce Order");
                    }
                    catch (IOException e1)
                    {
                        MessageBox.Show (@"Exception occurred: " + e1.Message, @"Error",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show (@"Error occurred: " + status, @"Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show (@"Error: C2V file or V2C directory does not exist.", @"Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverses the direction of the other actions. The V2C box is read as input, and the
        /// executable bytes the service returns are written to the Exe path.
        /// </summary>
        private void buttonGetExecutableFromV2C_Click (Object sender, EventArgs e)
        {
            string exePath;
            try
            {
                // Splits the Exe path the same way the V2C handlers split theirs; for example,
                // C:\out\app.exe gives C:\out, and a path without a directory separator gives the empty
                // string.
                exePath = textBoxExeFile.Text.Substring (0, textBoxExeFile.Text.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                exePath = String.Empty;
            }

            // Here the V2C file must already exist, for example one written by a produce action,
            // and the Exe file's folder must exist.
            if (File.Exists (textBoxV2CFile.Text) && Directory.Exists (exePath))
            {
                //read V2C
                var v2c = File.ReadAllText (textBoxV2CFile.Text);

                byte[] exe;
                var haspsoap = Program.HaspBssService;
                // The executable comes back as a byte array through the out parameter and is used
                // only when the status is StatusOk.
                var status = haspsoap.GetExecutableFromV2C (v2c, out exe);

                if (status == HaspBssStatus.StatusOk)
                {
                    try
                    {
                        // FileMode.Create truncates an existing file or creates a new one, so a
                        // shorter executable leaves no trailing bytes from an older file.
                        using (var fs = new FileStream (textBoxExeFile.Text, FileMode.Create, FileAccess.Write))
                        {
                            var sw = new BinaryWriter (fs);
                            // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix,
                            // so the file holds exactly the returned executable.
                            sw.Write (exe);
                        }

                        MessageBox.Show (@"Exe File was successfully saved", @"Hasp Bss Sample - Get Executable From V2C");
                    }
                    catch (IOException e1)
                    {
                        MessageBox.Show (@"Exception occurred: " + e1.Message, @"Error",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show (@"Error occurred: " + status, @"Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // Reached when the V2C input file or the Exe output directory is missing.
                MessageBox.Show (@"Error: V2C file or directory of Exe file don't exist.", @"Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Designer methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call. When disposing is
            // false, only the base class runs its cleanup.
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            // Creates every control before layout is suspended and properties are set. These
            // fields are the ones the click handlers above read.
            label1 = new Label ();
            textBoxC2VFile = new TextBox ();
            buttonC2VFile = new Button ();
            buttonV2CFile = new Button ();
            textBoxV2CFile = new TextBox ();
            label2 = new Label ();
            buttonProduceFromC2V = new Button ();
            buttonProduceFromKeyIdentifier = new Button ();
            label3 = new Label ();
            textBoxKeyIdentifier = new TextBox ();
            buttonCleanAndProduceFromKeyID = new Button ();
            buttonClearClonedSLKey = new Button ();
            buttonProduceFromC2VAndRemovePendingOrders = new Button ();
            buttonExeFile = new Button ();
            textBoxExeFile = new TextBox ();
            label4 = new Label ();
            buttonGetExecutableFromV2C = new Button ();
            // SuspendLayout defers layout until ResumeLayout and PerformLayout at the end, so the
            // many position and size changes below are applied in one pass.
            SuspendLayout ();
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point (11, 11);
            label1.Name = "label1";
            label1.Size = new Size (49, 13);
            label1.TabIndex = 0;
            label1.Text = @"C2V File:";
            //
            // textBoxC2VFile
            //
            textBoxC2VFile.Location = new Point (66, 8);
            textBoxC2VFile.Name = "textBoxC2VFile";
            textBoxC2VFile.Size = new Size (468, 20);
            // Tab order runs through the three path rows first (C2V 0–1, V2C 2–3, Exe 5–6), then
            // the action buttons from 7 to 13. Labels cannot take focus, so their tab indices do
            // not change this order.
            textBoxC2VFile.TabIndex = 0;
            //
            // buttonC2VFile
            //
            buttonC2VFile.Location = new Point (540, 6);
            buttonC2VFile.Name = "buttonC2VFile";
            buttonC2VFile.Size = new Size (24, 23);
            buttonC2VFile.TabIndex = 1;
            buttonC2VFile.Text = @"...";
            buttonC2VFile.UseVisualStyleBackColor = true;
            // Each Click subscription like this one connects a button to its handler above; a
            // button with no such line would do nothing when pressed.
            buttonC2VFile.Click += buttonC2VFile_Click;
            //
            // buttonV2CFile
            //
            buttonV2CFile.Location = new Point (540, 43);
            buttonV2CFile.Name = "buttonV2CFile";
            buttonV2CFile.Size = new Size (24, 23);
            buttonV2CFile.TabIndex = 3;
            buttonV2CFile.Text = @"...";
            buttonV2CFile.UseVisualStyleBackColor = true;
            buttonV2CFile.Click += buttonV2CFile_Click;
            //
            // textBoxV2CFile
            //
            textBoxV2CFile.Location = new Point (66, 46);
            textBoxV2CFile.Name = "textBoxV2CFile";
            textBoxV2CFile.Size = new Size (468, 20);
            textBoxV2CFile.TabIndex = 2;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point (11, 49);
            label2.Name = "label2";
            label2.Size = new Size (49, 13);
            label2.TabIndex = 3;
            label2.Text = @"V2C File:";
            //
            // buttonProduceFromC2V
            //
            buttonProduceFromC2V.Location = new Point (189, 117);
            buttonProduceFromC2V.Name = "buttonProduceFromC2V";
            buttonProduceFromC2V.Size = new Size (156, 23);
            buttonProduceFromC2V.TabIndex = 8;
            buttonProduceFromC2V.Text = @"Produce from C2V file";
            buttonProduceFromC2V.UseVisualStyleBackColor = true;
            // The four action buttons sit in the row at y 117 and the rows below it, under the
            // three path rows they read from.
            buttonProduceFromC2V.Click += buttonProduceFromC2V_Click;
            //
            // buttonProduceFromKeyIdentifier
            //
            buttonProduceFromKeyIdentifier.Location = new Point (189, 148);
            buttonProduceFromKeyIdentifier.Name = "buttonProduceFromKeyIdentifier";
            buttonProduceFromKeyIdentifier.Size = new Size (156, 23);
            buttonProduceFromKeyIdentifier.TabIndex = 11;
            buttonProduceFromKeyIdentifier.Text = @"Produce from Key ID";
            buttonProduceFromKeyIdentifier.UseVisualStyleBackColor = true;
            buttonProduceFromKeyIdentifier.Click += buttonProduceFromKeyIdentifier_Click;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point (351, 154);
            label3.Name = "label3";
            label3.Size = new Size (42, 13);
            label3.TabIndex = 8;
            label3.Text = @"Key ID:";
            //
            // textBoxKeyIdentifier
            //
            textBoxKeyIdentifier.Location = new Point (399, 151);
            textBoxKeyIdentifier.Name = "textBoxKeyIdentifier";
            textBoxKeyIdentifier.Size = new Size (165, 20);
            // The key ID box sits beside the two ID-based buttons, and buttonC2VFile_Click also
            // fills it from a chosen C2V file.
            textBoxKeyIdentifier.TabIndex = 12;
            //
            // buttonCleanAndProduceFromKeyID
            //
            buttonCleanAndProduceFromKeyID.Location = new Point (14, 147);
            buttonCleanAndProduceFromKeyID.Name = "buttonCleanAndProduceFromKeyID";
            buttonCleanAndProduceFromKeyID.Size = new Size (169, 23);
            buttonCleanAndProduceFromKeyID.TabIndex = 10;
            buttonCleanAndProduceFromKeyID.Text = @"Clean and Produce from Key ID";
            buttonCleanAndProduceFromKeyID.UseVisualStyleBackColor = true;
            buttonCleanAndProduceFromKeyID.Click += buttonCleanAndProduceFromKeyID_Click;
            //
            // buttonClearClonedSLKey
            //
            buttonClearClonedSLKey.Location = new Point (14, 117);
            buttonClearClonedSLKey.Name = "buttonClearClonedSLKey";
            buttonClearClonedSLKey.Size = new Size (169, 23);
            buttonClearClonedSLKey.TabIndex = 7;
            buttonClearClonedSLKey.Text = @"Clear Cloned SL Key";
            buttonClearClonedSLKey.UseVisualStyleBackColor = true;
            buttonClearClonedSLKey.Click += buttonClearClonedSLKey_Click;
            //
            // buttonProduceFromC2VAndRemovePendingOrders
            //
            buttonProduceFromC2VAndRemovePendingOrders.Location = new Point (12, 178);
            buttonProduceFromC2VAndRemovePendingOrders.Name = "buttonProduceFromC2VAndRemovePendingOrders";
            buttonProduceFromC2VAndRemovePendingOrders.Size = new Size (333, 23);
            buttonProduceFromC2VAndRemovePendingOrders.TabIndex = 13;
            buttonProduceFromC2VAndRemovePendingOrders.Text = @"Produce from C2V file and remove Pending Orders";
            buttonProduceFromC2VAndRemovePendingOrders.UseVisualStyleBackColor = true;
            buttonProduceFromC2VAndRemovePendingOrders.Click += buttonProduceFromC2VAndRemovePendingOrders_Click;
            //
            // buttonExeFile
            //
            buttonExeFile.Location = new Point (540, 81);
            buttonExeFile.Name = "buttonExeFile";
            buttonExeFile.Size = new Size (24, 23);
            buttonExeFile.TabIndex = 6;
            buttonExeFile.Text = @"...";
            buttonExeFile.UseVisualStyleBackColor = true;
            buttonExeFile.Click += buttonExeFile_Click;
            //
            // textBoxExeFile
            //
            textBoxExeFile.Location = new Point (66, 84);
            textBoxExeFile.Name = "textBoxExeFile";
            textBoxExeFile.Size = new Size (468, 20);
            textBoxExeFile.TabIndex = 5;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point (11, 87);
            label4.Name = "label4";
            label4.Size = new Size (47, 13);
            label4.TabIndex = 12;
            label4.Text = @"Exe File:";
            //
            // buttonGetExecutableFromV2C
            //
            buttonGetExecutableFromV2C.Location = new Point (354, 117);
            buttonGetExecutableFromV2C.Name = "buttonGetExecutableFromV2C";
            buttonGetExecutableFromV2C.Size = new Size (210, 23);
            buttonGetExecutableFromV2C.TabIndex = 9;
            buttonGetExecutableFromV2C.Text = @"Get Executable from V2C";
            buttonGetExecutableFromV2C.UseVisualStyleBackColor = true;
            buttonGetExecutableFromV2C.Click += buttonGetExecutableFromV2C_Click;
            //
            // ProduceOrderForm
            //
            ClientSize = new Size (578, 212);
            // The order of the Add calls sets the z-order, and the first control added is drawn on
            // top.
            Controls.Add (buttonGetExecutableFromV2C);
            Controls.Add (buttonExeFile);
            Controls.Add (textBoxExeFile);
            Controls.Add (label4);
            Controls.Add (buttonClearClonedSLKey);
            Controls.Add (buttonCleanAndProduceFromKeyID);
            Controls.Add (textBoxKeyIdentifier);
            Controls.Add (label3);
            Controls.Add (buttonProduceFromKeyIdentifier);
            Controls.Add (buttonProduceFromC2VAndRemovePendingOrders);
            Controls.Add (buttonProduceFromC2V);
            Controls.Add (buttonV2CFile);
            Controls.Add (textBoxV2CFile);
            Controls.Add (label2);
            Controls.Add (buttonC2VFile);
            Controls.Add (textBoxC2VFile);
            Controls.Add (label1);
            // A fixed single border with no maximize or minimize box keeps the window at the 578
            // by 212 client size that the absolute positions above assume.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProduceOrderForm";
            ShowIcon = false;
            // The window stays out of the taskbar and is centered on its parent when shown, so it
            // behaves as a child dialog of the window that opens it.
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // This is the title prefix that Initialize later extends with the order ID.
            Text = @"Produce Order: ";
            // ResumeLayout(false) re-enables layout without forcing a pass, and PerformLayout then
            // runs one pass for the AutoSize labels and all the positions set above.
            ResumeLayout (false);
            PerformLayout ();
        }

        #endregion
    }
}
