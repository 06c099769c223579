namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for AksC2VStatusLogViewerControl.
    /// </summary>
    public partial class AksC2VStatusLogViewerControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        #region Constructor with InitializeComponent

        /// <summary>
        /// Default constructor
        /// </summary>
        public AksC2VStatusLogViewerControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Class Destructor
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Public members and methods

        /// <summary>
        /// Sets status line height
        /// </summary>
        /// <param name="inHeight">Height</param>
        public void SetStatusLineHeight(int inHeight)
        {
            uxStatusLogListbox.ItemHeight = inHeight;
        }

        /// <summary>
        /// Clear the List of the Line
        /// </summary>
        public void Clear()
        {
            uxStatusLogListbox.Items.Clear();
        }

        /// <summary>
        /// Begin to list update.
        /// </summary>
        public void BeginAddStatusLogLines()
        {
            uxStatusLogListbox.BeginUpdate();
        }

        /// <summary>
        /// End of List update
        /// </summary>
        public void EndAddStatusLogLines()
        {
            uxStatusLogListbox.EndUpdate();
        }

        /// <summary>
        /// Add StatusLines to LogView box
        /// </summary>
        /// <returns>The new AksC2VStatusLogLine Object</returns>
        public AksC2VStatusLogLine AddStatusLogLine()
        {
            AksC2VStatusLogLine oC2VStatusLogLine = new AksC2VStatusLogLine();
            if (oC2VStatusLogLine != null)
            {
                uxStatusLogListbox.Items.Add(oC2VStatusLogLine);
            }
            return oC2VStatusLogLine;
        }

        /// <summary>
        /// Scrolls to the end of the list.
        /// </summary>
        public void ScrollToBottom()
        {
            if (uxStatusLogListbox.Items.Count > 0)
            {
                uxStatusLogListbox.SelectedIndex = uxStatusLogListbox.Items.Count - 1;
            }
        }
        #endregion


        #region Private Method
        /// <summary>
        /// Gets the status log line under mouse cursor.
        /// </summary>
        /// <param name="inCursorXPos"></param>
        /// <param name="inCursorYPos"></param>
        /// <returns></returns>
        private AksC2VStatusLogLine GetStatusLogLineByListboxCursorPosition(int inCursorXPos, int inCursorYPos)
        {
            AksC2VStatusLogLine oStatusLogLine = null;

            int topItemIndex = uxStatusLogListbox.TopIndex;
            if (topItemIndex > -1)
            {
                int nSelectedIndex = (inCursorYPos / uxStatusLogListbox.ItemHeight) + topItemIndex;
                if (nSelectedIndex >= 0 && nSelectedIndex < uxStatusLogListbox.Items.Count)
                {
                    object oStatusLogLineObject = uxStatusLogListbox.Items[nSelectedIndex];
                    if (oStatusLogLineObject != null)
                    {
                        oStatusLogLine = oStatusLogLineObject as AksC2VStatusLogLine;
                    }
                }
            }
            return oStatusLogLine;
        }

        /// <summary>
        /// Gets the status log token under mouse cursor.
        /// </summary>
        /// <param name="inStatusLogLine"></param>
        /// <param name="inCursorXPos"></param>
        /// <returns></returns>
        private AksC2VStatusLogBaseToken GetTokenByListboxCursorPosition(AksC2VStatusLogLine inStatusLogLine, int inCursorXPos)
        {
            AksC2VStatusLogBaseToken oStatusLogToken = null;

            if (inStatusLogLine != null)
            {
                oStatusLogToken = inStatusLogLine.GetTokenByPosition(inCursorXPos);
            }
            return oStatusLogToken;
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Draw the listbox items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxStatusLogListbox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                object oStatusLogLineObject = uxStatusLogListbox.Items[e.Index];
                if (oStatusLogLineObject != null)
                {
                    AksC2VStatusLogLine oStatusLogLine = oStatusLogLineObject as AksC2VStatusLogLine;
                    if (oStatusLogLine != null)
                    {
                        oStatusLogLine.Draw(e);
                    }
                }
            }
        }

        /// <summary>
        /// Mouse move event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxStatusLogListbox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // set defaoult cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            AksC2VStatusLogLine oStatusLogLine = GetStatusLogLineByListboxCursorPosition(e.X, e.Y);
            AksC2VStatusLogBaseToken oStatusLogToken = GetTokenByListboxCursorPosition(oStatusLogLine, e.X);
            if (oStatusLogToken != null)
            {
                // set token cursor
                System.Windows.Forms.Cursor.Current = oStatusLogToken.Cursor;

                AksC2VStatusLogTokenMouseEventArgs oC2VStatusLogTokenMouseEventArgs = new AksC2VStatusLogTokenMouseEventArgs(e);
                if (oC2VStatusLogTokenMouseEventArgs != null)
                {
                    oC2VStatusLogTokenMouseEventArgs.StatusLogLine = oStatusLogLine;
                    oC2VStatusLogTokenMouseEventArgs.StatusLogToken = oStatusLogToken;

                    oStatusLogToken.FireMouseMoveEvent(sender, oC2VStatusLogTokenMouseEventArgs);
                }
            }
        }

        /// <summary>
        /// Mouse down event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxStatusLogListbox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // set default cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            AksC2VStatusLogLine oStatusLogLine = GetStatusLogLineByListboxCursorPosition(e.X, e.Y);
            AksC2VStatusLogBaseToken oStatusLogToken = GetTokenByListboxCursorPosition(oStatusLogLine, e.X);
            if (oStatusLogToken != null)
            {
                // set token cursor
                System.Windows.Forms.Cursor.Current = oStatusLogToken.Cursor;

                AksC2VStatusLogTokenMouseEventArgs oC2VStatusLogTokenMouseEventArgs = new AksC2VStatusLogTokenMouseEventArgs(e);
                if (oC2VStatusLogTokenMouseEventArgs != null)
                {
                    oC2VStatusLogTokenMouseEventArgs.StatusLogLine = oStatusLogLine;
                    oC2VStatusLogTokenMouseEventArgs.StatusLogToken = oStatusLogToken;

                    oStatusLogToken.FireMouseDownEvent(sender, oC2VStatusLogTokenMouseEventArgs);
                }
            }
        }

        /// <summary>
        /// Mouse Up Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxStatusLogListbox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // set default cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            AksC2VStatusLogLine oStatusLogLine = GetStatusLogLineByListboxCursorPosition(e.X, e.Y);
            AksC2VStatusLogBaseToken oStatusLogToken = GetTokenByListboxCursorPosition(oStatusLogLine, e.X);
            if (oStatusLogToken != null)
            {
                // set token cursor
                System.Windows.Forms.Cursor.Current = oStatusLogToken.Cursor;

                AksC2VStatusLogTokenMouseEventArgs oC2VStatusLogTokenMouseEventArgs = new AksC2VStatusLogTokenMouseEventArgs(e);
                if (oC2VStatusLogTokenMouseEventArgs != null)
                {
                    oC2VStatusLogTokenMouseEventArgs.StatusLogLine = oStatusLogLine;
                    oC2VStatusLogTokenMouseEventArgs.StatusLogToken = oStatusLogToken;

                    oStatusLogToken.FireMouseUpEvent(sender, oC2VStatusLogTokenMouseEventArgs);
                }
            }
        }

        /// <summary>
        /// Control Size change event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxStatusLogListbox_SizeChanged(object sender, System.EventArgs e)
        {
            Refresh();
        }
        #endregion
    }
}
