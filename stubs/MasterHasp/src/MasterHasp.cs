// Stand-in for masterhasp.exe, the key maker's program that introduces a vendor's master key to the order/licence
// server on this machine, which can't be had here. Batch codes > Introduce vendor keys starts it with no arguments.
// It introduces each connected virtual master key (a key file in HASP_KEYS_DIR, default HaspKeys in the
// application-data folder, as stubs/Hasp keeps them) into the FactoryDB stand-in's stores, and ends with 0; when
// there is none to introduce it says so and ends with 1.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aladdin.VendorCenter.FactoryDB;

namespace MasterHasp
{
    internal static class Program
    {
        [STAThread]
        private static int Main()
        {
            string folder = Environment.GetEnvironmentVariable("HASP_KEYS_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HaspKeys");
            int introduced = Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*.xml").Sum(f => MasterKeyIntroduction.Introduce(File.ReadAllText(f))) : 0;
            if (introduced > 0)
                return 0;
            MessageBox.Show("No master key to introduce: connect a master key (a key file in " + folder
                + " with a \"BatchCode=>CODE\" feature licence) that the server does not hold yet.", "Introduce vendor keys",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
    }
}
