/*
 * Exposes a theme's title and description as one two-element string array.
 */
namespace DevExpress.UserSkins {
	
	public class FactorySrmSkins {
        public FactorySrmSkins() {
        }
        public string[] SkinInfo1 {
            get {
                // A new array is built on each read, so one caller's edits never reach another.
                return new string[] { 
                    "FactorySrm Money Twins",
                    "factorysrm money twins."
                };
            }
        }
        
    }
}
