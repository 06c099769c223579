/*
 * Entry point and holder of the state that all forms share: one web service client, one cookie
 * container and the working batch code. Main shows the login dialog first and runs the main form
 * only if that dialog returns OK. The client must be assigned before any form reads it.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace HaspBssSample
{
    static class Program
    {
        /// <summary>
        /// One cookie store is reused for every call, so cookies the service sets at sign-in are
        /// sent with later requests.
        /// </summary>
        private static readonly CookieContainer _cookies = new CookieContainer();
        private static www.aladdin.com.HaspBss _haspBssService;
        private static int _workingBatchCode;

        public static www.aladdin.com.HaspBss HaspBssService
        {
            get
            {
                _haspBssService.CookieContainer = _cookies;
                return _haspBssService;
            }
            set
            {
                _haspBssService = value;
                _haspBssService.CookieContainer = _cookies;
            }
        }

        public static int WorkingBatchCode
        {
            get { return _workingBatchCode; }
            set { _workingBatchCode = value; }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var loginForm = new LoginForm();

            if (loginForm.ShowDialog() == DialogResult.OK)
                Application.Run(new MainForm());
        }
    }
}
