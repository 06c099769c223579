namespace Aladdin.Utilities.AksUtils
{
    /// <summary>
    /// The number base a text is read in by AksConvert.
    /// </summary>
    public enum AksNumBase
    {
        Dec
    }
}
