namespace Aladdin.HaspSrm.FactorySrm
{
    internal partial class FactorySrmResultStrings
    {
        /// <summary>The white background image of the paging options.</summary>
        internal static global::System.Drawing.Bitmap WhiteBackground
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("WhiteBackground", resourceCulture);
            }
        }
    }
}
