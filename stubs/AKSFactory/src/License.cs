// Stand-in for the COM licence engine AKSFactory: one licence read from its XML
// (<License><Type><Action .../></Type></License>, memory as <SecureMemory Mode=..>), with what a
// key must offer to hold it. Only the members that LicensePlugins' LicenseValidator calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace AKSFactory
{
    public class License
    {
        static readonly string[] KnownTypes = { "ClassicCounter", "ClassicNet", "ClassicTimer", "SecureCounter",
            "SecureLocalCounter", "SecurePerpetual", "SecureSimplePerpetual", "SecureTimer", "SecureTrial", "SecureMemory" };

        readonly Dictionary<string, long> _properties = new Dictionary<string, long>();
        XmlElement _type;

        // False when the text is no XML or has no License element.
        public bool FromString(string xml)
        {
            _type = null;
            var doc = new XmlDocument();
            try { doc.LoadXml(xml); }
            catch (XmlException) { return false; }
            var root = doc.SelectSingleNode("//License") as XmlElement;
            if (root == null) return false;
            _type = root.FirstChild as XmlElement;
            return true;
        }

        // A known type with an action, no free parameter left and every value well-formed.
        public bool IsValid
        {
            get
            {
                if (_type == null || Array.IndexOf(KnownTypes, _type.Name) < 0) return false;
                if (Type != "SecureMemory" && _type.SelectSingleNode(".//Set|.//Add|.//Remove") == null) return false;
                foreach (XmlAttribute a in _type.SelectNodes(".//@*"))
                    if (!IsWellFormed(a.Name, a.Value)) return false;
                if (Type == "SecureMemory")
                    foreach (XmlElement c in _type.SelectNodes(".//Content"))
                        try { Convert.FromBase64String(c.InnerText); }
                        catch (FormatException) { return false; }
                return true;
            }
        }

        public void SetProperty(object property)
        {
            var p = property as Property;
            if (p == null) throw new ArgumentException("Not a property of this engine", "property");
            _properties[p.Name] = p.Number;
        }

        static bool IsWellFormed(string name, string value)
        {
            DateTime date;
            int number;
            switch (name)
            {
                case "Date": return DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                case "Mode": return value == "ReadOnly" || value == "ReadWrite";
                case "Seats": return value == "Unlimited" || (int.TryParse(value, out number) && number >= 0);
                default: return int.TryParse(value, out number);
            }
        }

        internal string Type { get { return _type.Name; } }
        internal bool IsClassic { get { return Type.StartsWith("Classic"); } }
        internal bool NeedsClock { get { return Type == "ClassicTimer" || Type == "SecureTimer" || Type == "SecureTrial"; } }
        internal bool NeedsSoftwareKey { get { return HasExport("VirtualMachine") || HasExport("Detachable"); } }

        // Seats served over the network: ClassicNet's stations, or the seats of a concurrency with
        // network export (Unlimited is int.MaxValue); 0 when the licence is local only.
        internal int NetworkSeats
        {
            get
            {
                string seats = null;
                if (Type == "ClassicNet")
                    seats = Attribute(".//@Stations") ?? "1";
                else if (HasExport("Network"))
                    seats = Attribute(".//Concurrency/*/@Seats|.//SimpleConcurrency/*/@Seats") ?? "Unlimited";
                if (seats == null) return 0;
                return seats == "Unlimited" ? int.MaxValue : Math.Max(1, int.Parse(seats));
            }
        }

        // Memory area (the FileID set by the caller, else the Mode) and the bytes it needs.
        internal string MemoryArea
        {
            get
            {
                long fileId;
                return _properties.TryGetValue(Property.FileID, out fileId) ? fileId.ToString() : _type.GetAttribute("Mode");
            }
        }

        internal long MemoryEnd
        {
            get
            {
                long end = 0;
                foreach (XmlElement c in _type.SelectNodes(".//Content"))
                    end = Math.Max(end, long.Parse(c.GetAttribute("Offset")) + Convert.FromBase64String(c.InnerText).Length);
                return end;
            }
        }

        bool HasExport(string name) { return _type.SelectSingleNode(".//Export/" + name) != null; }

        string Attribute(string xpath)
        {
            var a = _type.SelectSingleNode(xpath);
            return a == null ? null : a.Value;
        }
    }
}
