/*
 * Controls one protection key, found by key ID, for a given vendor. The constructor gets the
 * vendor code from the server database in the context and uses it to open the matching container
 * through the runtime environment. BlinkOn and BlinkOff act at once. ReadC2V, ApplyV2C and
 * TimedBlink each start a new thread, return straight away, and report the result later through
 * static events that carry the error, the key ID and, for reads, the C2V text. The _isBusy flag
 * allows one background operation per handler at a time. Because the events are static,
 * subscribers get completions from every instance and tell them apart by KeyIdentifier.
 */
using System;
using System.Threading;

using Aladdin.VendorCenter.HaspApi;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    internal class PrilerenKeyHandler
    {
        #region Events

        /// <summary>
        /// Static backing delegates, shared by all instances, which hold the subscribers of the
        /// public events.
        /// </summary>
        private static PrilerenKeyHandlerEventHandler _timedKeyBlinkEnded;
        public static event PrilerenKeyHandlerEventHandler TimedKeyBlinkEnded
        {
            add { _timedKeyBlinkEnded += value; }
            remove { _timedKeyBlinkEnded -= value; }
        }

        private static PrilerenKeyHandlerEventHandler _v2cBurnCompleted;
        public static event PrilerenKeyHandlerEventHandler V2CBurnCompleted
        {
            add { _v2cBurnCompleted += value; }
            remove { _v2cBurnCompleted -= value; }
        }

        private static PrilerenKeyHandlerEventHandler _c2vReadCompleted;
        public static event PrilerenKeyHandlerEventHandler C2VReadCompleted
        {
            add { _c2vReadCompleted += value; }
            remove { _c2vReadCompleted -= value; }
        }

        #endregion

        #region Private Members

        private long _keyIdentifier = -1;
        private HaspContainer _container;
        private string _vendorCode = string.Empty;
        private string _v2c = string.Empty;
        /// <summary>
        /// Last error; the constructor sets it only on failure, and each operation overwrites it.
        /// </summary>
        private HaspError _haspError;
        private bool _isBusy;
        private int _blinkTime;
        private IVendor _vendor;

        #endregion

        #region Properties

        public long KeyIdentifier { get { return _keyIdentifier; } }

        /// <summary>
        /// Maps the open container's key model to a key type ID through ServerSideTextStrings.
        /// </summary>
        public int keyType { get { return ServerSideTextStrings.GetKeyTypeIdFromRuntimeKeyModel(_container.KeyModel); } }

        public HaspError HaspError { get { return _haspError; } }

        public IVendor Vendor { get { return _vendor; } }

        #endregion

        #region Delegates

        private delegate void BlinkKeyDelegate();
        private delegate void BlinkKeyEndedDelegate();
        private delegate void ReadC2VDelegate();
        private delegate void ReadC2VEndedDelegate();
        private delegate void ApplyV2CDelegate();
        private delegate void ApplyV2CEndedDelegate();

        #endregion

        #region Public Methods

        public PrilerenKeyHandler(long inKeyIdentifier, IVendor inVendor, MainAppContext inAppContext)
        {
            // Stays HASP_GENERAL_ERROR when the vendor code lookup fails, because no container is
            // opened then.
            HaspError haspError = HaspError.HASP_GENERAL_ERROR;
            _isBusy = false;
            _keyIdentifier = inKeyIdentifier;
            _vendor = inVendor;
            FdbReturnCode srmErrorRc = inAppContext.ContextInfo.HaspSrmDB.HaspGetVendorCode(inVendor.VendorID, out _vendorCode);
            if (srmErrorRc == FdbReturnCode.SRMERR_NO_ERROR)
            {

                // On success _container holds the key's container; on failure HaspError exposes
                // the runtime's error.
                haspError = RuntimeEnvrionment.GetSpecificContainer(inKeyIdentifier, _vendorCode, out _container);
            }
            if (haspError != HaspError.HASP_STATUS_OK)
            {
                _haspError = haspError;
            }
        }

        public HaspError ReadC2V()
        {
            // The return value reports only whether the read started: RUNTIME_BUSY if another
            // operation runs. The C2V itself comes through C2VReadCompleted.
            _haspError = HaspError.HASP_STATUS_OK;
            if (_container != null)
            {
                if (!_isBusy)
                {
                    _isBusy = true;
                    ReadC2VDelegate c2vDelegate = new ReadC2VDelegate(RunReadC2V);
                    Thread readC2VThread = new Thread(c2vDelegate.Invoke);
                    readC2VThread.Start();
                }
                else
                {
                    _haspError = HaspError.RUNTIME_BUSY;
                }
            }
            return _haspError;
        }

        public HaspError ApplyV2C(string inV2C)
        {
            _haspError = HaspError.HASP_STATUS_OK;
            if (_container != null)
            {
                if (!_isBusy)
                {
                    _isBusy = true;
                    // Stored in a field because the worker thread reads it from there.
                    _v2c = inV2C;
                    ApplyV2CDelegate applyV2CDelegate = new ApplyV2CDelegate(RunApplyV2C);
                    Thread applyC2VThread = new Thread(applyV2CDelegate.Invoke);
                    applyC2VThread.Start();
                }
                else
                {
                    _haspError = HaspError.RUNTIME_BUSY;
                } 
            }
            return _haspError;
        }

        public HaspError BlinkOn()
        {
            // Synchronous; returns HASP_GENERAL_ERROR when no container was opened.
            HaspError haspError = HaspError.HASP_GENERAL_ERROR;
            if (_container != null)
            {
                _container.BlinkOn();
                haspError = HaspError.HASP_STATUS_OK;
            }
            return haspError;
        }

        public HaspError BlinkOff()
        {
            HaspError haspError = HaspError.HASP_GENERAL_ERROR;
            if (_container != null)
            {
                _container.BlinkOff();
                haspError = HaspError.HASP_STATUS_OK;
            }
            return haspError;
        }

        public HaspError TimedBlink(int inBlinkTime)
        {
            HaspError haspError = HaspError.HASP_GENERAL_ERROR;
            // A blink time of zero or less returns HASP_GENERAL_ERROR and starts nothing.
            if (inBlinkTime > 0)
            {
                if (!_isBusy)
                {
                    _isBusy = true;
                    // Milliseconds passed to Thread.Sleep on the worker; e.g. 3000 keeps the key
                    // blinking about three seconds.
                    _blinkTime = inBlinkTime;
                    BlinkKeyDelegate blinkKeyDelegate = new BlinkKeyDelegate(BeginTimedBlink);
                    Thread blinkKeyThread = new Thread(blinkKeyDelegate.Invoke);
                    blinkKeyThread.Start();
                    haspError = HaspError.HASP_STATUS_OK;
                }
                else
                {
                    haspError = HaspError.RUNTIME_BUSY;
                } 
            }
            return haspError;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on the worker thread. BlinkOff is skipped when BlinkOn fails, for example without a
        /// container.
        /// </summary>
        private void BeginTimedBlink()
        {
            HaspError haspError = HaspError.HASP_GENERAL_ERROR;
            if (_blinkTime > 0)
            {
                haspError = BlinkOn();
                if (haspError == HaspError.HASP_STATUS_OK)
                {
                    Thread.Sleep(_blinkTime);
                    haspError = BlinkOff();
                }
            }
            // The busy flag is cleared and the error stored before the event is raised, so a
            // handler can start the next operation.
            _isBusy = false;
            _haspError = haspError;
            _timedKeyBlinkEnded(this, new PrilerenKeyHandlerEventArgs(_haspError, _keyIdentifier, FdbReturnCode.SRMERR_NO_ERROR));
        }

        private void RunReadC2V()
        {
            HaspError haspError = HaspError.HASP_GENERAL_ERROR;
            string c2v = string.Empty;
            if (_container != null)
            {
                // When there is no container, c2v stays empty and the event reports
                // HASP_GENERAL_ERROR.
                haspError = _container.GetC2V(ref c2v);
            }
            _isBusy = false;
            _haspError = haspError;
            _c2vReadCompleted(this, new PrilerenKeyHandlerEventArgs(_haspError, _keyIdentifier, c2v));
        }

        /// <summary>
        /// Being public, it can also be called directly, and then runs on the caller's thread. An
        /// empty or null V2C gives HASP_GENERAL_ERROR; the update result text is not passed on.
        /// </summary>
        public void RunApplyV2C()
        {
            HaspError haspError = HaspError.HASP_GENERAL_ERROR;
            if (_container != null && _v2c != null && _v2c != string.Empty)
            {
                string updateResult = string.Empty;
                haspError = _container.Update(_v2c, ref updateResult);
            }
            _isBusy = false;
            _haspError = haspError;
            _v2cBurnCompleted(this, new PrilerenKeyHandlerEventArgs(_haspError, _keyIdentifier, FdbReturnCode.SRMERR_NO_ERROR));

        }

        #endregion


    }
    #region EventArgs

    /// <summary>
    /// Completion data for the key events. The first constructor carries C2V text with a success
    /// server code; the second carries a server code with no C2V.
    /// </summary>
    public class PrilerenKeyHandlerEventArgs : EventArgs
    {
        #region Members

        public readonly HaspError haspError;
        /// <summary>
        /// These defaults are always replaced, since both constructors assign every field.
        /// </summary>
        public readonly long KeyIdentifier = -1;
        public readonly string C2V = string.Empty;
        public readonly FdbReturnCode ServerError;

        #endregion

        #region Public Methods

        public PrilerenKeyHandlerEventArgs(HaspError inHaspError, long inKeyIdentifier, string inC2V)
        {
            haspError = inHaspError;
            KeyIdentifier = inKeyIdentifier;
            C2V = inC2V;
            ServerError = FdbReturnCode.SRMERR_NO_ERROR;
        }

        public PrilerenKeyHandlerEventArgs(HaspError inHaspError, long inKeyIdentifier, FdbReturnCode serverError)
        {
            haspError = inHaspError;
            KeyIdentifier = inKeyIdentifier;
            C2V = string.Empty;
            ServerError = serverError;
        }

        #endregion

    }

    #endregion
}
