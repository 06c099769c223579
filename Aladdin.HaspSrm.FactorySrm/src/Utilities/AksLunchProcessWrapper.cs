/*
 * Runs an external program on a background thread and reports its lifecycle through three events.
 * StartProcess only checks the path and returns at once. The path and arguments are kept in fields
 * that the worker thread reads when it builds the Process. The worker raises ProcessStarted,
 * starts the program and waits for it to exit. It raises ProcessEndedUnexpectedly if anything
 * throws. On exit, Process_Exited passes the exit code to ProcessFinished listeners inside a
 * ProcessEventArgs.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class AksLunchProcessWrapper
    {
        /// <summary>
        /// Return codes of StartProcess; they report only the checks made before the worker thread
        /// starts, not whether the launch itself succeeds.
        /// </summary>
        public const int LUNCH_PROCESS_FILE_DOESNT_EXIST = 2;

        public const int LUNCH_PROCESS_GENERAL_ERROR = 100;

        public const int LUNCH_PROCESS_OK = 0;

        public const int LUNCH_PROCESS_PATH_CORRUPTED = 1;

        private CultureInfo _culture = new CultureInfo("en-US");

        private Process _process;

        private EventHandler _processEndedUnexpectedlyEventHandler = null;

        private ProcessFinishedEventHandler _processFinishedEvent = null;

        private EventHandler _processStartedEventHandler = null;

        private string _pathToProcess = string.Empty;

        private string _processArguments = string.Empty;

        public delegate void ProcessFinishedEventHandler(object sender, ProcessEventArgs e);

        public event ProcessFinishedEventHandler ProcessFinished
        {
            add { _processFinishedEvent += value; }
            remove { _processFinishedEvent -= value; }
        }

        public event EventHandler ProcessStarted
        {
            add { _processStartedEventHandler += value; }

            remove { _processStartedEventHandler -= value; }
        }

        public event EventHandler ProcessEndedUnexpectedly
        {
            add { _processEndedUnexpectedlyEventHandler += value; }

            remove { _processEndedUnexpectedlyEventHandler -= value; }
        }

        public AksLunchProcessWrapper()
        {
            _culture = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Checks run in order: an empty string gives 1, a null or missing file gives 2 because
        /// File.Exists returns false, and only an existing file starts the thread and gives 0.
        /// </summary>
        public int StartProcess(string inPathToProcess, string inArg)
        {
            _pathToProcess = inPathToProcess;
            _processArguments = inArg;
            var retVal = LUNCH_PROCESS_PATH_CORRUPTED;
            if (inPathToProcess != string.Empty)
            {
                retVal = LUNCH_PROCESS_FILE_DOESNT_EXIST;

                if (File.Exists(inPathToProcess))
                {
                    // The caller is not blocked while the program runs, so every event is raised
                    // off the calling thread.
                    var t = new Thread(LunchProcess);

                    t.Start();

                    retVal = LUNCH_PROCESS_OK;
                }
            }

            return retVal;
        }

        private void LunchProcess()
        {
            _process = new Process();
            if (_process != null)
            {
                _process.StartInfo.FileName = _pathToProcess;
                _process.StartInfo.Arguments = _processArguments;
                _process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                try
                {
                    // ProcessStarted fires before Start, so if Start throws, listeners see Started
                    // and then EndedUnexpectedly, never Finished.
                    if (_processStartedEventHandler != null)
                    {
                        var e = new EventArgs();
                        _processStartedEventHandler(this, e);
                    }

                    _process.Start();
                    _process.EnableRaisingEvents = true;
                    _process.Exited += Process_Exited;
                    // Blocks the worker thread until the program exits.
                    _process.WaitForExit();
                }
                catch
                {
                    if (_processEndedUnexpectedlyEventHandler != null)
                    {
                        var e = new EventArgs();
                        _processEndedUnexpectedlyEventHandler(this, e);
                    }
                }
                finally
                {
                    // Runs after both normal exit and failure, so the Process is disposed either
                    // way.
                    _process.Dispose();
                }
            }
        }

        private void Process_Exited(object sender, EventArgs e)
        {
            if (_process != null)
            {
                if (_processFinishedEvent != null)
                {
                    var arg = new ProcessEventArgs(_process.ExitCode);
                    _processFinishedEvent(this, arg);
                }
            }
        }
    }

    /// <summary>
    /// Carries the launched program's exit code to ProcessFinished listeners.
    /// </summary>
    public class ProcessEventArgs : EventArgs
    {
        private readonly int _rc;

        public ProcessEventArgs(int inReturnCode)
        {
            _rc = inReturnCode;
        }

        public int ReturnCode
        {
            get { return _rc; }
        }
    }
}
