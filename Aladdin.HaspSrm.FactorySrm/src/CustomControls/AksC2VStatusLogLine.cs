/*
 * Holds one row of the status log as an ordered list of tokens plus a background color. Draw fills
 * the row, then draws each token left to right, and each token returns the x where the next one
 * starts. Drawing records every token's position and width. GetTokenByPosition maps a mouse x back
 * to a token using those stored values, so it finds the right token only after the line has been
 * drawn.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
    /// <summary>
    /// Summary description for AksC2VStatusLogLine.
    /// </summary>
    public class AksC2VStatusLogLine
    {
        #region Property and Constructor
        protected int _itemIndex = 0;
        protected object _param = null;

        protected Color _backColor = Color.White;

        /// <summary>
        /// Tokens are kept in the order added, which is also their drawing order and search order.
        /// </summary>
        protected ArrayList _arrayOfstatusLogToken = null;

        public object Param
        {
            get
            {
                return _param;
            }
            set
            {
                _param = value;
            }
        }
        /// <summary>
        /// Background color
        /// </summary>
        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public AksC2VStatusLogLine()
        {
            _arrayOfstatusLogToken = new ArrayList();
            _backColor = Color.White;
        }
        #region Public members and methods
        /// <summary>
        /// Sets array of status tokens
        /// </summary>
        /// <param name="inArrayOfStatusLogToken">Array of status tokens</param>
        public void SetStatusLogToken(AksC2VStatusLogBaseToken[] inArrayOfStatusLogToken)
        {
            if (_arrayOfstatusLogToken != null)
            {
                // Appends to the existing tokens rather than replacing them. A null array makes
                // ArrayList.AddRange throw ArgumentNullException.
                _arrayOfstatusLogToken.AddRange(inArrayOfStatusLogToken);
            }
        }

        /// <summary>
        /// Adds StatusLogToken to the List
        /// </summary>
        /// <param name="inStatusLogToken">AksC2VStatusLogBaseToken Object</param>
        public void AddStatusLogToken(AksC2VStatusLogBaseToken inStatusLogToken)
        {
            if (_arrayOfstatusLogToken != null)
            {
                _arrayOfstatusLogToken.Add(inStatusLogToken);
            }
        }

        /// <summary>
        /// Search a token that bounds with the requested horizontal position.
        /// </summary>
        /// <param name="inXPos">Horizontal position on the line.</param>
        /// <returns>AksC2VStatusLogBaseToken</returns>
        public AksC2VStatusLogBaseToken GetTokenByPosition(int inXPos)
        {
            AksC2VStatusLogBaseToken oResultToken = null;

            if (_arrayOfstatusLogToken != null)
            {
                foreach (AksC2VStatusLogBaseToken oStatusLogToken in _arrayOfstatusLogToken)
                {
                    int nLastTokenXPos = oStatusLogToken.GetXPos();
                    int nLastTokenWidth = oStatusLogToken.GetWidth();
                    // Both ends are inclusive, so an x on a shared edge goes to the earlier token.
                    // For example, with tokens spanning 0 to 16 and 16 to 60, x = 16 returns the
                    // first. Before any draw, every token sits at 0 with width 0, so x = 0 returns
                    // the first token.
                    if (inXPos >= nLastTokenXPos && inXPos <= (nLastTokenXPos + nLastTokenWidth))
                    {
                        oResultToken = oStatusLogToken;
                        break;
                    }
                }
            }
            return oResultToken;
        }

        /// <summary>
        /// Draws Complete Line
        /// </summary>
        /// <param name="e">Draw Item Event Args</param>
        public void Draw(DrawItemEventArgs e)
        {
            System.Drawing.SolidBrush backBrush = new System.Drawing.SolidBrush(_backColor);
            if (backBrush != null)
            {
                // The whole row is painted first, so the tokens draw over a clean background.
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                backBrush.Dispose();
            }
            if (_arrayOfstatusLogToken != null)
            {
                // Token positions start at 0 rather than e.Bounds.Left, and GetTokenByPosition
                // compares mouse x against these same values.
                int nItemXPos = 0;
                foreach (AksC2VStatusLogBaseToken oStatusLogToken in _arrayOfstatusLogToken)
                {
                    // Each token's returned x becomes the next token's start. For example, a
                    // 16-pixel image, then a 4-pixel spacer, then text would start at 0, 16 and
                    // 20.
                    nItemXPos = oStatusLogToken.Draw(e, nItemXPos);
                }
            }
        }
        #endregion
    }
}
