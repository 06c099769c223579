/*
 * Manages the splash screen. The constructor hands a new AksSplashView to the base manager, and
 * every override does nothing, so activation, page changes and data loading have no effect.
 */
using System;

using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public sealed class AksSplashViewManager:AksViewManagerBase
    {
        public AksSplashViewManager(MainAppContext inApplicationContext):base(inApplicationContext, new AksSplashView())
        {
        }
        public override void Activate()
        {
        }
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
        }
        protected override void InitializeData()
        {
        }

        /// <summary>
        /// Gives an empty sort string for every column id.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {
            return string.Empty;
        }
    }
}
