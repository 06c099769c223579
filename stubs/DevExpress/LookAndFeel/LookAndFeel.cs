// Stand-in for DevExpress: look-and-feel settings. Skins are not drawn; the names and styles are kept
// so that callers can read back what they set.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel _default = new UserLookAndFeel(null);
        public UserLookAndFeel(object owner)
        {
        }

        /// <summary>The application-wide settings, edited by DefaultLookAndFeel.</summary>
        public static UserLookAndFeel Default { get { return _default; } }

        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Flat;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container) : this()
        {
            container?.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
