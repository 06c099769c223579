// Stand-in for the COM licence engine AKSFactory (its interop assembly): the application object that
// hands out the licence collection, the licence factory, licences and properties. Only the members
// that LicensePlugins' LicenseValidator calls; the engine itself can't be had.
using System;

namespace AKSFactory
{
    public class FactoryApplicationClass
    {
        public object LicenseCollection() { return new LicenseCollection(); }

        public object LicenseFactory() { return new LicenseFactory(); }

        public object License() { return new License(); }

        // Known properties: "FeatureID" and "FileID"; any other name is an engine error.
        public object IFactoryApplication_Property(string name)
        {
            if (name != Property.FeatureID && name != Property.FileID)
                throw new ArgumentException("Unknown property " + name, "name");
            return new Property(name);
        }
    }

    public interface IProperty
    {
        string Value { get; set; }
        int ULong { get; set; }
        int Long { get; set; }
    }

    // A named number; Value, ULong and Long are three views of it.
    internal class Property : IProperty
    {
        internal const string FeatureID = "FeatureID";
        internal const string FileID = "FileID";

        internal Property(string name) { Name = name; }

        internal string Name { get; private set; }
        internal long Number { get; private set; }

        public string Value { get { return Number.ToString(); } set { Number = long.Parse(value); } }
        public int ULong { get { return unchecked((int)Number); } set { Number = unchecked((uint)value); } }
        public int Long { get { return unchecked((int)Number); } set { Number = value; } }
    }
}
