/*
 * Hands event handlers one flag, fixed at construction, saying whether spectator mode is now on.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls {
    public class SpectatorModeChangedyEventArgs : System.EventArgs {

        /// <summary>
        /// Readonly, so handlers cannot alter it.
        /// </summary>
        private readonly bool _spectatorModeActive;

        public SpectatorModeChangedyEventArgs(bool inSpectatorModeActive) {
            _spectatorModeActive = inSpectatorModeActive;
        }

        public bool SpectatorModeActive {
            get { return _spectatorModeActive; }
        }
    }
}
