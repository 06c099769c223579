// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the server's database, kept as one XML file per server host and port in the folder that
// FACTORYDB_STORE_DIR names (default: <application data>/FactoryDB). A new file is seeded from
// FactoryDB.seed.xml, shipped beside this assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    internal sealed class Store
    {
        public const string FolderVariable = "FACTORYDB_STORE_DIR";
        public const string SeedFileName = "FactoryDB.seed.xml";

        private static readonly Dictionary<string, Store> _open = new Dictionary<string, Store>(StringComparer.OrdinalIgnoreCase);

        private readonly string _path;
        private DateTime _loadedStamp;

        /// <summary>Edit locks: "Table:ID" to the session that holds it.</summary>
        public readonly Dictionary<string, Guid> EditLocks = new Dictionary<string, Guid>();

        public XElement Root { get; private set; }

        private Store(string inPath)
        {
            _path = inPath;
        }

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderVariable);
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FactoryDB");
                return folder;
            }
        }

        public string MailPickupFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(_path), Path.GetFileNameWithoutExtension(_path) + ".mail"); }
        }

        /// <summary>Opens (seeding on first use) the store of one server; the same object for the same file.</summary>
        public static Store Open(string inHost, int inPort)
        {
            string host = new string(inHost.ToLowerInvariant().Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_').ToArray());
            string path = Path.Combine(Folder, string.Format(CultureInfo.InvariantCulture, "{0}_{1}.xml", host, inPort));
            lock (_open)
            {
                Store store;
                if (!_open.TryGetValue(path, out store))
                {
                    store = new Store(path);
                    _open.Add(path, store);
                }
                lock (store)
                {
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(Folder);
                        string seed = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), SeedFileName);
                        store.Root = XDocument.Load(seed).Root;
                        store.Save();
                    }
                    store.Refresh(true);
                }
                return store;
            }
        }

        /// <summary>Reads the file again when another process has written it since it was read, or when forced.</summary>
        public void Refresh(bool inForce = false)
        {
            DateTime stamp = File.GetLastWriteTimeUtc(_path);
            if (inForce || Root == null || stamp != _loadedStamp)
            {
                Root = XDocument.Load(_path).Root;
                _loadedStamp = stamp;
            }
        }

        /// <summary>Writes the whole store through a temporary file.</summary>
        public void Save()
        {
            string temp = _path + ".tmp";
            new XDocument(Root).Save(temp);
            if (File.Exists(_path))
                File.Replace(temp, _path, null);
            else
                File.Move(temp, _path);
            _loadedStamp = File.GetLastWriteTimeUtc(_path);
        }

        /// <summary>The rows of a table (the table element is made when missing).</summary>
        public XElement Table(string inName)
        {
            XElement table = Root.Element(inName);
            if (table == null)
            {
                table = new XElement(inName);
                Root.Add(table);
            }
            return table;
        }

        public IEnumerable<XElement> Rows(string inTable)
        {
            return Table(inTable).Elements();
        }

        public XElement Row(string inTable, int inId)
        {
            return Rows(inTable).FirstOrDefault(r => Int(r, "ID") == inId);
        }

        public int NextId(string inTable)
        {
            return Rows(inTable).Select(r => Int(r, "ID")).DefaultIfEmpty(0).Max() + 1;
        }

        public XElement Settings
        {
            get
            {
                XElement settings = Root.Element("Settings");
                if (settings == null)
                {
                    settings = new XElement("Settings");
                    Root.AddFirst(settings);
                }
                return settings;
            }
        }

        #region Attribute helpers

        public static string Str(XElement inRow, string inName)
        {
            XAttribute attribute = inRow.Attribute(inName);
            return attribute == null ? string.Empty : attribute.Value;
        }

        public static int Int(XElement inRow, string inName)
        {
            int value;
            return int.TryParse(Str(inRow, inName), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static bool Bool(XElement inRow, string inName)
        {
            return string.Equals(Str(inRow, inName), "true", StringComparison.OrdinalIgnoreCase);
        }

        public static T Enum<T>(XElement inRow, string inName, T inDefault) where T : struct
        {
            T value;
            return System.Enum.TryParse(Str(inRow, inName), out value) ? value : inDefault;
        }

        public static List<int> Ids(XElement inRow, string inName)
        {
            return Str(inRow, inName).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToList();
        }

        public static void Set(XElement inRow, string inName, object inValue)
        {
            string text;
            if (inValue is bool)
                text = (bool)inValue ? "true" : "false";
            else if (inValue is System.Enum)
                text = Convert.ToInt32(inValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            else if (inValue is IEnumerable<int>)
                text = string.Join(" ", ((IEnumerable<int>)inValue).Distinct());
            else
                text = Convert.ToString(inValue, CultureInfo.InvariantCulture) ?? string.Empty;
            inRow.SetAttributeValue(inName, text);
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Passwords

        public static void SetPassword(XElement inUser, string inPassword)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            Set(inUser, "Salt", Convert.ToBase64String(salt));
            Set(inUser, "Hash", Hash(inPassword, salt));
        }

        public static bool CheckPassword(XElement inUser, string inPassword)
        {
            string salt = Str(inUser, "Salt");
            return salt.Length > 0 && Hash(inPassword ?? string.Empty, Convert.FromBase64String(salt)) == Str(inUser, "Hash");
        }

        private static string Hash(string inPassword, byte[] inSalt)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(inPassword ?? string.Empty, inSalt, 10000))
                return Convert.ToBase64String(kdf.GetBytes(32));
        }

        #endregion
    }
}
