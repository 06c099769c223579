/*
 * Runs the application only when IsOS64Bit returns false, and otherwise shows a localized error
 * box. It first sets up culture-assembly probing, visual styles, the thread name and skins. It
 * then hands the command-line arguments to the main context, which must initialize and show itself
 * before the message loop runs on it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using DevExpress.Skins;
using DevExpress.UserSkins;

using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm
{
    class MainApp
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (!IsOS64Bit())
            {
                string culturesAssemblyPath = Aladdin.Utilities.AksUtils.Rtf.Helpers.GetCulturesAssemblyPath();
                AppDomain.CurrentDomain.SetupInformation.PrivateBinPath = culturesAssemblyPath;
                // Points assembly probing at the culture assemblies folder before any skin or
                // control type loads.
                AppDomain.CurrentDomain.AppendPrivatePath(culturesAssemblyPath);

                Application.EnableVisualStyles();
                Thread.CurrentThread.Name = "Aks_BS_Main_Thread";
                SkinManager.Default.RegisterAssembly(typeof(FactorySrmSkins).Assembly);

                InitialControlsLoader dummyLoader = new InitialControlsLoader();//Initialise for minimal load required for control loading

                MainAppContext mc = new MainAppContext();

                // Set the first day of the week to Monday (In All Cultures)
                CultureInfo culture = Thread.CurrentThread.CurrentCulture.Clone() as CultureInfo;
                // The clone is writable even when the current culture is read-only, where setting
                // the date format would throw.
                if (culture != null)
                {
                    culture.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;
                    Thread.CurrentThread.CurrentCulture = culture;
                }

                if (args != null)
                {
                    mc.SetSilentArgs(args);

                    // SetSilentArgs has already read the full array; the last slot is blanked only
                    // when five or more arguments exist.
                    if (args.Length >= 5)
                    {
                        args[args.Length - 1] = string.Empty;//Removes the value of Web Password for security
                    }
                }

                if (true == mc.InitMainAppContext())
                {
                    if (true == mc.ShowApp())
                    {
                        Application.Run(mc);
                    }
                    else
                    {
                        Application.ExitThread();
                    }
                }
                else
                {
                    Application.ExitThread();
                }
            }
            else
            {
                String sTitle   = AksToolbox.GetString(HaspSrmStringID.MAINAPP_64bit_title);
                String sMessage = AksToolbox.GetString(HaspSrmStringID.MAINAPP_64bit_message);

                // The [NL] markers in the resource text become CRLF line breaks.
                sMessage = sMessage.Replace("[NL]", "\r\n");

                MessageBox.Show(sMessage, sTitle, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True only when pointers are 8 bytes (a 64-bit process) and no Mono runtime type is
        /// found, so 32-bit processes and Mono runs both get false.
        /// </summary>
        private static bool IsOS64Bit()
        {
            Boolean bResult = false;

            int iIntPtrSize = IntPtr.Size;
            if (iIntPtrSize == 8 && Type.GetType("Mono.Runtime") == null)
            {
                bResult = true;
            }

            return (bResult);
        }
    }
}
