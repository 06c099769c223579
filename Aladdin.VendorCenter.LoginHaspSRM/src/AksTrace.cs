// Error trace of the utilities, as the login manager uses it: one line on the standard error stream.
using System;

namespace Aladdin.Utilities
{
    public static class AksTrace
    {
        public static void ErrorWriteLine(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
