/*
 * Passes one flag saying whether the feature being excluded has free parameters. The flag is
 * settable, so a handler may change it.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
  public   class ExcludeFeatureEventArgs: System.EventArgs
    {

        private bool _hasFreeParams;

        public ExcludeFeatureEventArgs()
        {
            // Defaults to false.
            _hasFreeParams = false;
        }

        public ExcludeFeatureEventArgs( bool hasFreeParams)
        {
            _hasFreeParams = hasFreeParams;

        }

        public bool HasFreeParams
        {
            get { return _hasFreeParams; }
            set { _hasFreeParams = value; }
        }
    }
}
