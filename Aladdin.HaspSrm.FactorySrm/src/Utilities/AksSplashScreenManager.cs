/*
 * Shows a splash form on its own low-priority background thread and closes it from the calling
 * thread. StartSplashScreen starts the thread and blocks on a manual-reset event until the form's
 * Shown handler signals it. StopSplashScreen posts a close request to the splash thread, joins it,
 * and waits on the same event, which the HandleDestroyed handler sets. The event is reset after
 * each wait so it can signal again.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class PrilerenSplashScreenManager : IDisposable
    {
        private AksAsyncForm _splashScreen = null;
        private Thread _thread = null;

        /// <summary>
        /// Set by the Shown and HandleDestroyed handlers; it is null before the first start and
        /// after Dispose, and the handlers check for that.
        /// </summary>
        private ManualResetEvent _eventSplashScreenCreated;

        public void Dispose()
        {
            _thread = null;
            if (_splashScreen != null)
            {
                _splashScreen.Dispose();
            }
            if (_eventSplashScreenCreated != null)
            {
                _eventSplashScreenCreated.Close();
            }
            _eventSplashScreenCreated = null;
        }

        public bool StartSplashScreen(AksAsyncForm inAsyncForm)
        {
            _splashScreen = inAsyncForm;
            bool bRetValue = false;
            // Allows only one splash thread at a time: a call while a thread exists, or with a
            // null form, returns false without starting anything.
            if (_thread == null && _splashScreen != null)
            {
                this._eventSplashScreenCreated = new ManualResetEvent(false);

                _thread = new Thread(new ThreadStart(ThreadFunc));
                _thread.Name = "SplashScreenThread";
                // Background, so the splash thread does not keep the process alive if it is never
                // stopped.
                _thread.IsBackground = true;
                _thread.Priority = ThreadPriority.Lowest;
                _thread.Start();
                this._eventSplashScreenCreated.WaitOne();
                this._eventSplashScreenCreated.Reset();
                bRetValue = _thread.IsAlive;
            }
            return bRetValue;
        }

        public void StopSplashScreen()
        {
            if (_thread != null && _splashScreen != null)
            {
                // When the form belongs to another thread, RequestCloseUponProgressBarMaxValue is
                // posted to that thread with BeginInvoke; otherwise the form is closed directly.
                if (_splashScreen.InvokeRequired)
                {
                    this._splashScreen.BeginInvoke(new AksAsyncForm.CloseFormDelegate(this._splashScreen.RequestCloseUponProgressBarMaxValue));
                    
                    // Join waits until ShowDialog has returned; the event wait that follows then
                    // consumes the HandleDestroyed signal, and the reset prepares the event for
                    // the next start.
                    _thread.Join();
                    this._eventSplashScreenCreated.WaitOne();
                    _eventSplashScreenCreated.Reset();
                }
                else
                {
                    _splashScreen.Close();
                }
            }
        }

        private void ThreadFunc()
        {
            // create
            _splashScreen.Shown += new EventHandler(_splashScreen_Shown);
            _splashScreen.HandleDestroyed += new EventHandler(_splashScreen_HandleDestroyed);
            // ShowDialog runs the form's message loop on this thread and blocks until the form
            // closes, after which the handlers are detached.
            _splashScreen.ShowDialog();
            // destroy
            _splashScreen.Shown -= new EventHandler(_splashScreen_Shown);
            _splashScreen.HandleDestroyed -= new EventHandler(_splashScreen_HandleDestroyed);
        }

        // Shown, not HandleCreated: under Mono the handle comes before the form's thread owns it, and a close
        // requested then ends the dialog before it runs.
        private void _splashScreen_Shown(object sender, EventArgs e)
        {
            if (_eventSplashScreenCreated != null)
                _eventSplashScreenCreated.Set();
        }

        private void _splashScreen_HandleDestroyed(object sender, EventArgs e)
        {
            if (_eventSplashScreenCreated != null)
                _eventSplashScreenCreated.Set();
        }
    }
}
