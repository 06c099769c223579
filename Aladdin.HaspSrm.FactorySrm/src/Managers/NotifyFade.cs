namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// The actions of the batch codes view's action bar (the param of each ActionBarItem, as int).
    /// </summary>
    public enum NotifyFade
    {
        fmb_IntroduceVendorKey,
        fmb_ViewMaterLicense,
        fmb_GetC2V,
        fmb_ApplyV2C,
        fmb_EditBatchProperties,
        fmb_HaspServerMailProperties
    }
}
