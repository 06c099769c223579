using System;
using System.Runtime.CompilerServices;

namespace Aladdin.HaspSrm.FactorySrm
{
    /// <summary>
    /// Loads the control libraries once at start, before the first window is built, so that the login
    /// dialog and the splash screen do not wait for them.
    /// </summary>
    internal class InitialControlsLoader
    {
        private static readonly Type[] _controlTypes =
        {
            typeof(DevExpress.XtraEditors.XtraForm),
            typeof(DevExpress.XtraTreeList.TreeList),
            typeof(Aladdin.CustomControls.ActionBar)
        };

        public InitialControlsLoader()
        {
            foreach (Type controlType in _controlTypes)
            {
                RuntimeHelpers.RunClassConstructor(controlType.TypeHandle);
            }
        }
    }
}
