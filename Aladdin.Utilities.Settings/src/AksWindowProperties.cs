/*
 * Carries a window's name, bounds and state between AksSettings and forms; the Name setter turns
 * null into an empty string, and Equals compares all three values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Aladdin.Utilities.Settings
{
    /// <summary>
    /// Window properties type, used to save/export window state
    /// </summary>
    public struct AksWindowProperties
    {
        #region public properties

        public FormWindowState WindowState
        {
            get { return _windowState; }
            set { _windowState = value; }
        }

        public Rectangle Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        public bool IsValid
        {
            // Zero-size bounds, such as the Rectangle(0, 0, 0, 0) that LoadWindowProperties
            // returns when no window matches, make this false.
            get { return (_bounds.Width > 0 && _bounds.Height > 0); }
        }

        #endregion

        #region private properties

        private Rectangle _bounds;
        private string _name;
        private FormWindowState _windowState;

        #endregion

        public bool Equals(AksWindowProperties inProperties)
        {
            var aReturn = false;

            if (inProperties.Bounds == Bounds &&
                inProperties.WindowState == WindowState &&
                inProperties.Name == Name)
            {
                aReturn = true;
            }

            return aReturn;
        }
    }
}
