// Stand-in for the COM licence engine AKSFactory: the licences meant for one key. Only the members
// that LicensePlugins' LicenseValidator calls.
using System.Collections.Generic;

namespace AKSFactory
{
    public class LicenseCollection
    {
        internal readonly List<License> Items = new List<License>();

        public int Count { get { return Items.Count; } }

        public void Clear() { Items.Clear(); }

        // A null licence is not taken, so Count stays as it was.
        public void Add(License license)
        {
            if (license != null) Items.Add(license);
        }
    }
}
