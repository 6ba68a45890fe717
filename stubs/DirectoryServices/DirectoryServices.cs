// Stand-in for System.DirectoryServices, whose domain classes do nothing under Mono: a directory kept
// in an LDIF text file (the file that UCW_DIRECTORY names, else directory.ldif beside the program),
// with only the members that the project calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.DirectoryServices
{
    internal static class Ldif
    {
        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("UCW_DIRECTORY") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "directory.ldif"); }
        }

        internal static Dictionary<string, List<object>> NewAttributes()
        {
            return new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Entries by DN, in the file's order; a value written "name:: base64" is read as bytes.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, List<object>>> Load()
        {
            var entries = new Dictionary<string, Dictionary<string, List<object>>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, List<object>> entry = null;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                if (line.StartsWith("#")) continue;
                int colon = line.IndexOf(':');
                if (colon < 0) continue;
                string name = line.Substring(0, colon);
                object value = line.Substring(colon + 1).StartsWith(":")
                    ? (object)Convert.FromBase64String(line.Substring(colon + 2).Trim())
                    : line.Substring(colon + 1).Trim();
                if (name == "dn")
                {
                    entries[(string)value] = entry = NewAttributes();
                }
                else
                {
                    if (!entry.ContainsKey(name)) entry[name] = new List<object>();
                    entry[name].Add(value);
                }
            }
            return entries;
        }

        internal static void Save(Dictionary<string, Dictionary<string, List<object>>> entries)
        {
            StringBuilder sb = new StringBuilder("# Directory of the directory stand-in (stubs/DirectoryServices).\n");
            foreach (var entry in entries)
            {
                sb.Append("\ndn: ").Append(entry.Key).Append('\n');
                foreach (var attribute in entry.Value)
                    foreach (object v in attribute.Value)
                        sb.Append(attribute.Key).Append(v is byte[] ? ":: " + Convert.ToBase64String((byte[])v) : ": " + v).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }

        internal static COMException NoSuchObject()
        {
            return new COMException("There is no such object on the server.");
        }
    }

    public class DirectoryEntry
    {
        internal readonly string Dn;
        private bool isNew;
        private PropertyCollection properties;

        public DirectoryEntry(string path)
        {
            Dn = path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase) ? path.Substring(7) : path;
        }

        internal DirectoryEntry(string dn, string schemaClassName) : this(dn)
        {
            isNew = true;
            properties = new PropertyCollection();
            properties["objectClass"].Value = schemaClassName;
        }

        public static bool Exists(string path)
        {
            return Ldif.Load().ContainsKey(new DirectoryEntry(path).Dn);
        }

        /// <summary>
        /// Read from the directory at first use; an entry that is not there cannot be bound.
        /// </summary>
        public PropertyCollection Properties
        {
            get
            {
                if (properties == null) RefreshCache();
                return properties;
            }
        }

        public DirectoryEntries Children
        {
            get { return new DirectoryEntries(this); }
        }

        public void RefreshCache()
        {
            Dictionary<string, List<object>> stored;
            if (!Ldif.Load().TryGetValue(Dn, out stored)) throw Ldif.NoSuchObject();
            properties = new PropertyCollection();
            foreach (var attribute in stored) properties[attribute.Key].Values.AddRange(attribute.Value);
            properties["distinguishedName"].Values.Add(Dn);
        }

        /// <summary>
        /// Adds a new entry under an existing parent, or writes the changed attributes of an existing one.
        /// </summary>
        public void CommitChanges()
        {
            var entries = Ldif.Load();
            Dictionary<string, List<object>> stored;
            if (isNew)
            {
                if (entries.ContainsKey(Dn)) throw new COMException("The object already exists.");
                // The parent follows the first comma that no backslash escapes.
                if (!entries.ContainsKey(Dn.Substring(Regex.Match(Dn, @"^(?:\\.|[^\\,])*,").Length))) throw Ldif.NoSuchObject();
                entries[Dn] = stored = Ldif.NewAttributes();
            }
            else if (!entries.TryGetValue(Dn, out stored)) throw Ldif.NoSuchObject();

            // As the domain does, an account is enabled (no ACCOUNTDISABLE flag, 2) only once it has a password.
            PropertyValueCollection control;
            if (Properties.Values.TryGetValue("userAccountControl", out control) && control.Value != null
                && (Convert.ToInt32(control.Value) & 2) == 0 && !stored.ContainsKey("userPassword"))
            {
                throw new COMException("Unable to update the password. The value provided for the new password does not meet the length, complexity, or history requirements of the domain.");
            }

            foreach (var p in Properties.Values)
            {
                if ((isNew || p.Value.Changed) && p.Key != "distinguishedName")
                {
                    stored[p.Key] = new List<object>(p.Value.Values);
                }
                p.Value.Changed = false;
            }
            isNew = false;
            Ldif.Save(entries);
        }

        /// <summary>
        /// Only setPassword, refused as the domain's default policy refuses a password: fewer than 7
        /// characters, or fewer than three of lower case, upper case, digits and others.
        /// </summary>
        public object Invoke(string methodName, params object[] args)
        {
            // Only the exact name setPassword is handled here; the real Invoke calls any ADSI
            // method of the object by name.
            if (methodName != "setPassword") throw new NotSupportedException(methodName);
            string password = (string)args[0];
            var entries = Ldif.Load();
            if (!entries.ContainsKey(Dn)) throw Ldif.NoSuchObject();
            Func<char, bool>[] kinds = { char.IsLower, char.IsUpper, char.IsDigit, c => !char.IsLetterOrDigit(c) };
            if (password.Length < 7 || kinds.Count(k => password.Any(k)) < 3)
            {
                // This is thrown directly here, while the real Invoke reports a refused call as a
                // TargetInvocationException whose inner exception is the COMException.
                throw new COMException("The password does not meet the password policy requirements.");
            }
            entries[Dn]["userPassword"] = new List<object> { password };
            Ldif.Save(entries);
            return null;
        }
    }

    public class DirectoryEntries
    {
        private readonly DirectoryEntry parent;

        internal DirectoryEntries(DirectoryEntry parent)
        {
            this.parent = parent;
        }

        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return new DirectoryEntry(name + "," + parent.Dn, schemaClassName);
        }
    }

    public class PropertyCollection
    {
        internal readonly Dictionary<string, PropertyValueCollection> Values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                if (!Values.ContainsKey(propertyName)) Values[propertyName] = new PropertyValueCollection();
                return Values[propertyName];
            }
        }
    }

    public class PropertyValueCollection
    {
        internal readonly List<object> Values = new List<object>();
        internal bool Changed;

        public object Value
        {
            get { return Values.Count == 0 ? null : Values.Count == 1 ? Values[0] : Values.ToArray(); }
            set
            {
                Values.Clear();
                if (value != null) Values.Add(value);
                Changed = true;
            }
        }

        public int Add(object value)
        {
            Values.Add(value);
            Changed = true;
            return Values.Count - 1;
        }
    }

    public class DirectorySearcher
    {
        private readonly DirectoryEntry searchRoot;
        private readonly string filter;

        public DirectorySearcher(DirectoryEntry searchRoot, string filter)
        {
            this.searchRoot = searchRoot;
            this.filter = filter;
        }

        /// <summary>
        /// The first entry of the subtree whose attribute holds the value of an "(attribute=value)"
        /// filter, compared without case; null when none does.
        /// </summary>
        public SearchResult FindOne()
        {
            // Only one (attribute=value) test is read here, with no wildcards, no &, | or !, and
            // no check of the filter's form, while the real searcher takes the full LDAP filter
            // syntax.
            string test = filter.Substring(1, filter.Length - 2);
            string attribute = test.Substring(0, test.IndexOf('='));
            string value = Regex.Replace(test.Substring(attribute.Length + 1), @"\\([0-9a-fA-F]{2})", m => ((char)Convert.ToByte(m.Groups[1].Value, 16)).ToString());
            foreach (var entry in Ldif.Load())
            {
                List<object> values;
                if (("," + entry.Key).EndsWith("," + searchRoot.Dn, StringComparison.OrdinalIgnoreCase)
                    && entry.Value.TryGetValue(attribute, out values)
                    && values.Any(v => string.Equals(v.ToString(), value, StringComparison.OrdinalIgnoreCase)))
                {
                    // The result here is empty, with none of the Path or Properties that the real
                    // SearchResult has.
                    return new SearchResult();
                }
            }
            return null;
        }
    }

    public class SearchResult
    {
    }
}

namespace System.DirectoryServices.ActiveDirectory
{
    /// <summary>
    /// The domain is the directory file's first entry.
    /// </summary>
    public class Domain
    {
        private readonly string dn = Ldif.Load().Keys.First();

        public static Domain GetCurrentDomain()
        {
            return new Domain();
        }

        public static Domain GetComputerDomain()
        {
            return new Domain();
        }

        /// <summary>
        /// The DC parts joined by dots: DC=example,DC=test is example.test.
        /// </summary>
        public string Name
        {
            get { return string.Join(".", dn.Split(',').Select(part => part.Substring(3))); }
        }

        public DirectoryEntry GetDirectoryEntry()
        {
            return new DirectoryEntry("LDAP://" + dn);
        }
    }
}
