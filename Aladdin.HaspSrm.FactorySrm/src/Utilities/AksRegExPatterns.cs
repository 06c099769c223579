using System.Text.RegularExpressions;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// The patterns user input is checked against.
    /// </summary>
    public static class AksRegExPatterns
    {
        public enum RegExPattern
        {
            ValidEmailAddress
        }

        private const string ValidEmailAddressPattern = @"^[A-Za-z0-9._%+'-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}$";

        /// <summary>
        /// Whether the whole text matches the pattern; an empty text matches only when inAllowEmpty is set
        /// (for a field that may stay blank).
        /// </summary>
        public static bool IsRegExMatch(string inText, RegExPattern inPattern, bool inAllowEmpty)
        {
            if (string.IsNullOrEmpty(inText))
            {
                return inAllowEmpty;
            }
            return Regex.IsMatch(inText.Trim(), GetPattern(inPattern));
        }

        private static string GetPattern(RegExPattern inPattern)
        {
            switch (inPattern)
            {
                case RegExPattern.ValidEmailAddress:
                default:
                    return ValidEmailAddressPattern;
            }
        }
    }
}
