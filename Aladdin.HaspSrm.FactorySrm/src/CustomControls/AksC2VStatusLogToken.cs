#region Using directives


using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.CustomControls
{
    #region CanvasBase Token
    /// <summary>
    /// Summary description for AksC2VStatusLogBaseToken.
    /// </summary>
    public class AksC2VStatusLogBaseToken
    {
        #region variable, properties and constructor
        protected int _tokenXPos = 0;
        protected int _tokenWidth = 0;
        protected Cursor _tokenCursor = Cursors.Default;
        protected object _param = null;

        private AksC2VStatusLogTokenEventHandler _mouseMoveEvent = null;
        private AksC2VStatusLogTokenEventHandler _mouseDownEvent = null;
        private AksC2VStatusLogTokenEventHandler _mouseUpEvent = null;

        public event AksC2VStatusLogTokenEventHandler MouseMove
        {
            add
            {
                this._mouseMoveEvent += value;
            }
            remove
            {
                this._mouseMoveEvent -= value;
            }
        }

        public event AksC2VStatusLogTokenEventHandler MouseDown
        {
            add
            {
                this._mouseDownEvent += value;
            }
            remove
            {
                this._mouseDownEvent -= value;
            }
        }

        public event AksC2VStatusLogTokenEventHandler MouseUp
        {
            add
            {
                this._mouseUpEvent += value;
            }
            remove
            {
                this._mouseUpEvent -= value;
            }
        }

        /// <summary>
        /// Cursor used when mouse is over that item
        /// </summary>
        public Cursor Cursor
        {
            get
            {
                return _tokenCursor;
            }
            set
            {
                _tokenCursor = value;
            }
        }
        /// <summary>
        /// Any kind of parameter you want to pass to StatusLogToken.
        /// </summary>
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
        /// Constructor
        /// </summary>
        public AksC2VStatusLogBaseToken()
        {
            _tokenXPos = 0;
            _tokenWidth = 0;
        }
        #endregion

        #region Public members and methods
        /// <summary>
        /// Draws the token.
        /// </summary>
        /// <param name="e">DrawItemEventArgs</param>
        /// <param name="inXPos">Horizontal position.</param>
        /// <returns>The next horizontal position</returns>
        public int Draw(DrawItemEventArgs e, int inXPos)
        {
            _tokenXPos = inXPos;
            _tokenWidth = 0;

            int newXPos = DrawToken(e, inXPos);
            if (newXPos > inXPos)
            {
                _tokenWidth = newXPos - _tokenXPos;
            }
            return newXPos;
        }

        /// <summary>
        /// Gets X position
        /// </summary>
        /// <returns>Returns XPos</returns>
        public int GetXPos()
        {
            return _tokenXPos;
        }
        /// <summary>
        /// Gets Width 
        /// </summary>
        /// <returns>Width of the token.</returns>
        public int GetWidth()
        {
            return _tokenWidth;
        }


        /// <summary>
        /// Fires the mouse move event of the token.
        /// </summary>
        public void FireMouseMoveEvent(object sender, AksC2VStatusLogTokenMouseEventArgs e)
        {
            if (_mouseMoveEvent != null)
            {
                _mouseMoveEvent(this, e);
            }
        }

        /// <summary>
        /// Fires the mouse down event of the token.
        /// </summary>
        public void FireMouseDownEvent(object sender, AksC2VStatusLogTokenMouseEventArgs e)
        {
            if (_mouseDownEvent != null)
            {
                _mouseDownEvent(this, e);
            }
        }

        /// <summary>
        /// Fires the mouse up event of the token.
        /// </summary>
        public void FireMouseUpEvent(object sender, AksC2VStatusLogTokenMouseEventArgs e)
        {
            if (_mouseUpEvent != null)
            {
                _mouseUpEvent(this, e);
            }
        }

        /// <summary>
        /// Overridable
        /// </summary>
        /// <param name="e"></param>
        /// <param name="inXPos"></param>
        /// <returns></returns>
        protected virtual int DrawToken(DrawItemEventArgs e, int inXPos)
        {
            int nDrawXPos = 0;
            return nDrawXPos;
        }
        #endregion
    }
    #endregion
    #region TextToken

    /// <summary>
    /// Logview text token
    /// </summary>
    public class AksC2VStatusLogTextToken : AksC2VStatusLogBaseToken
    {
        protected Font _font = null;

        protected string _text = string.Empty;
        /// <summary>
        /// Text To be displayed.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// Font that will be used with drawing the text.
        /// </summary>
        public Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }
        private Color _foreColor = Color.Empty;
        /// <summary>
        /// Foreground color
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
            }
        }
        private Color _backColor = Color.Empty;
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

        /// <summary>
        /// Constructor
        /// </summary>
        public AksC2VStatusLogTextToken()
            : base()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inFont">Font that will be used for text</param>
        public AksC2VStatusLogTextToken(Font inFont)
            : base()
        {
            InitializeDefaults();
            _font.Dispose();
            _font = inFont;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inText"></param>
        public AksC2VStatusLogTextToken(string inText)
            : base()
        {
            InitializeDefaults();
            _text = inText;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inText">Text to be printed</param>
        /// <param name="inFont">Font that will be used for text</param>
        /// <param name="inForeColor">Foreground text color</param>
        public AksC2VStatusLogTextToken(string inText, Font inFont, Color inForeColor, Color inBackColor)
        {
            InitializeDefaults();
            _text = inText;
            _font.Dispose();
            _font = inFont;
            _foreColor = inForeColor;
            _backColor = inBackColor;
        }

        /// <summary>
        /// Initialize Defaults
        /// </summary>
        private void InitializeDefaults()
        {
            _font = new System.Drawing.Font("Tahoma", 8.25F);
            _foreColor = Color.Black;
            _backColor = Color.White;
        }

        /// <summary>
        /// Draws text on the listbox
        /// </summary>
        /// <param name="e"></param>
        /// <param name="inXPos"></param>
        /// <returns></returns>
        protected override int DrawToken(DrawItemEventArgs e, int inXPos)
        {
            int nDrawXPos = 0;

            GraphicsState originalGraphicsState = e.Graphics.Save();

            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            stringFormat.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            SizeF textSize = e.Graphics.MeasureString(_text, _font, e.Bounds.Right - inXPos, stringFormat);

            Rectangle textRectangle = new Rectangle(inXPos, e.Bounds.Top, e.Bounds.Right - inXPos, e.Bounds.Height);
            System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(_foreColor);
            e.Graphics.DrawString(_text, _font, textBrush, textRectangle, stringFormat);
            textBrush.Dispose();
            stringFormat.Dispose();

            e.Graphics.Restore(originalGraphicsState);

            nDrawXPos = inXPos + (int)textSize.Width;
            return nDrawXPos;
        }
    }
    #endregion

    #region ImageToken

    /// <summary>
    /// Logview Image Token
    /// </summary>
    public class AksC2VStatusLogImageToken : AksC2VStatusLogBaseToken
    {
        /// <summary>
        /// Image that will be drawn.
        /// </summary>
        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }

        protected Image _image = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public AksC2VStatusLogImageToken()
            : base()
        {
            _image = null;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inImage">Image that will be drawn.</param>
        public AksC2VStatusLogImageToken(Image inImage)
            : base()
        {
            _image = inImage;
        }

        /// <summary>
        /// Draws the icon on the logview.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="inXPos"></param>
        /// <returns></returns>
        protected override int DrawToken(DrawItemEventArgs e, int inXPos)
        {
            int nDrawXPos = inXPos;

            if (_image != null)
            {
                int nYPos, nXPos;

                nYPos = e.Bounds.Top + (e.Bounds.Height - _image.Height) / 2;
                nXPos = inXPos;
                e.Graphics.DrawImage(_image, nXPos, nYPos);

                nDrawXPos += _image.Width;
            }
            return nDrawXPos;
        }
    }
    #endregion

    #region SpacerToken

    public class AksC2VStatusLogSpacerToken : AksC2VStatusLogBaseToken
    {
        /// <summary>
        /// Horizontal width of the spacer
        /// </summary>
        public int SpaceWidth
        {
            get
            {
                return _spaceWidth;
            }
            set
            {
                _spaceWidth = value;
            }
        }

        protected int _spaceWidth = 0;
        /// <summary>
        /// Constructor
        /// </summary>
        public AksC2VStatusLogSpacerToken()
        {
            _spaceWidth = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inSpaceWidth">Horizontal width of the spacer in pixels</param>
        public AksC2VStatusLogSpacerToken(int inSpaceWidth)
        {
            _spaceWidth = inSpaceWidth;
        }

        /// <summary>
        /// Defines the space between two tokens
        /// </summary>
        /// <param name="e"></param>
        /// <param name="inXPos"></param>
        /// <returns></returns>
        protected override int DrawToken(DrawItemEventArgs e, int inXPos)
        {
            int nDrawXPos = inXPos;

            if (_spaceWidth > 0)
            {
                nDrawXPos += _spaceWidth;
            }
            return nDrawXPos;
        }
    }
    #endregion

    /// <summary>
    /// Status log token mouse event arguments
    /// </summary>
    public class AksC2VStatusLogTokenMouseEventArgs : System.EventArgs
    {
        #region Private Member
        protected AksC2VStatusLogLine _statusLogLine = null;
        protected AksC2VStatusLogBaseToken _statusLogToken = null;
        protected int _mouseXPos = 0;
        protected int _mouseYPos = 0;
        protected MouseButtons _mouseButton = MouseButtons.None;
        protected int _mouseClicks = 0;
        protected int _mouseDelta = 0;
        #endregion

        #region Properties
        public AksC2VStatusLogLine StatusLogLine
        {
            get
            {
                return _statusLogLine;
            }
            set
            {
                _statusLogLine = value;
            }
        }
        public AksC2VStatusLogBaseToken StatusLogToken
        {
            get
            {
                return _statusLogToken;
            }
            set
            {
                _statusLogToken = value;
            }
        }
        public int X
        {
            get
            {
                return _mouseXPos;
            }
        }
        public int Y
        {
            get
            {
                return _mouseYPos;
            }
        }
        public MouseButtons Button
        {
            get
            {
                return _mouseButton;
            }
        }
        public int Clicks
        {
            get
            {
                return _mouseClicks;
            }
        }
        public int Delta
        {
            get
            {
                return _mouseDelta;
            }
        }
        #endregion

        #region Constructor
        public AksC2VStatusLogTokenMouseEventArgs(System.Windows.Forms.MouseEventArgs inMouseEventArgs)
        {
            _mouseXPos = inMouseEventArgs.X;
            _mouseYPos = inMouseEventArgs.Y;
            _mouseButton = inMouseEventArgs.Button;
            _mouseClicks = inMouseEventArgs.Clicks;
            _mouseDelta = inMouseEventArgs.Delta;
        }
        #endregion
    }
}
