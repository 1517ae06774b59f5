// Stand-in for SolidWorks document files: the plain XML document format that both the host
// stand-in (SldWorksClass) and the Document Manager stand-in (SwDMApplicationClass) read and write.
// No geometry. See the README for the format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SolidWorks.Interop.StandIn
{
    /// <summary>One stand-in document file loaded in memory.</summary>
    internal class StandInFile
    {
        public static readonly string[] TypeNames = { "none", "part", "assembly", "drawing" };
        public static readonly string[] PropertyTypeNames = { "unknown", "text", "date", "number", "yesorno" };

        public string Path { get; set; }
        public XElement Root { get; private set; }

        private StandInFile(string path, XElement root) { Path = path; Root = root; }

        /// <summary>Loads a document; throws when the file is missing or is not a stand-in document.</summary>
        public static StandInFile Load(string path)
        {
            var root = XDocument.Load(path).Root;
            if (root == null || root.Name.LocalName != "document") throw new InvalidDataException("Not a stand-in document: " + path);
            return new StandInFile(System.IO.Path.GetFullPath(path), root);
        }

        /// <summary>Document type: 0 none, 1 part, 2 assembly, 3 drawing.</summary>
        public int Type { get { return Math.Max(0, Array.IndexOf(TypeNames, ((string)Root.Attribute("type") ?? "").ToLowerInvariant())); } }

        public int Version { get { return (int?)Root.Attribute("version") ?? 0; } }

        public string Folder { get { return System.IO.Path.GetDirectoryName(Path); } }

        public IEnumerable<XElement> Configurations { get { return Root.Elements("configuration"); } }
        public IEnumerable<XElement> Sheets { get { return Root.Elements("sheet"); } }

        public XElement Configuration(string name)
        {
            return Configurations.FirstOrDefault(c => string.Equals((string)c.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
        }

        public XElement Sheet(string name)
        {
            return Sheets.FirstOrDefault(s => string.Equals((string)s.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
        }

        public XElement ActiveConfiguration
        {
            get { return Configurations.FirstOrDefault(c => (bool?)c.Attribute("active") == true) ?? Configurations.FirstOrDefault(); }
        }

        public XElement ActiveSheet
        {
            get { return Sheets.FirstOrDefault(s => (bool?)s.Attribute("active") == true) ?? Sheets.FirstOrDefault(); }
        }

        public static string Name(XElement e) { return (string)e?.Attribute("name"); }

        /// <summary>The document's version history ("history" entries).</summary>
        public string[] History { get { return Root.Elements("history").Select(h => h.Value).ToArray(); } }

        /// <summary>Paths this document refers to: components, drawing views and listed references.</summary>
        public List<string> References
        {
            get
            {
                return Root.Descendants("component").Select(c => (string)c.Attribute("path"))
                    .Concat(Root.Descendants("view").Select(v => (string)v.Attribute("document")))
                    .Concat(Root.Elements("reference").Select(r => (string)r.Attribute("path")))
                    .Where(p => !string.IsNullOrEmpty(p))
                    .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            }
        }

        /// <summary>Finds a referenced file: as written (relative to this document), then by name in this
        /// document's folder and in the search folders. Null when not found.</summary>
        public string Resolve(string reference, IEnumerable<string> searchFolders = null)
        {
            if (string.IsNullOrEmpty(reference)) return null;
            string plain = reference.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            string direct = System.IO.Path.IsPathRooted(plain) ? plain : System.IO.Path.Combine(Folder, plain);
            if (File.Exists(direct)) return System.IO.Path.GetFullPath(direct);

            string name = plain.Substring(plain.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            foreach (string folder in new[] { Folder }.Concat(searchFolders ?? Enumerable.Empty<string>()))
            {
                string candidate = System.IO.Path.Combine(folder, name);
                if (File.Exists(candidate)) return System.IO.Path.GetFullPath(candidate);
            }
            return null;
        }

        /// <summary>Replaces a reference path everywhere in the document.</summary>
        public void ReplaceReference(string current, string replacement)
        {
            string full = Resolve(current);
            foreach (var a in Root.Descendants().Attributes().Where(a => a.Name == "path" || a.Name == "document").ToList())
            {
                if (string.Equals(a.Value, current, StringComparison.OrdinalIgnoreCase) || (full != null && string.Equals(Resolve(a.Value), full, StringComparison.OrdinalIgnoreCase)))
                    a.Value = replacement;
            }
        }

        public void Save(string path = null)
        {
            if (path != null) Path = System.IO.Path.GetFullPath(path);
            new XDocument(Root).Save(Path);
        }

        /// <summary>True when the extension is that of a document (saved as XML), false for an export format.</summary>
        public static bool IsDocumentExtension(string path)
        {
            string ext = System.IO.Path.GetExtension(path).ToLowerInvariant();
            return ext == ".sldprt" || ext == ".sldasm" || ext == ".slddrw";
        }

        /// <summary>Writes the stand-in of an exported file: a text naming source, configuration or sheet, and format.</summary>
        public void Export(string target, string configuration, string sheet)
        {
            var text = new StringBuilder();
            text.AppendLine("source=" + Path);
            if (!string.IsNullOrEmpty(configuration)) text.AppendLine("configuration=" + configuration);
            if (!string.IsNullOrEmpty(sheet)) text.AppendLine("sheet=" + sheet);
            text.AppendLine("format=" + System.IO.Path.GetExtension(target).TrimStart('.').ToUpperInvariant());
            File.WriteAllText(target, text.ToString());
        }

        /// <summary>Saves to a document path (XML) or exports to any other extension.</summary>
        public void SaveOrExport(string target, string configuration, string sheet)
        {
            if (IsDocumentExtension(target)) new XDocument(new XElement(Root)).Save(target);
            else Export(target, configuration, sheet);
        }

        public static byte[] Preview(XElement owner)
        {
            string data = (string)owner?.Element("preview");
            return string.IsNullOrEmpty(data) ? null : Convert.FromBase64String(data.Trim());
        }
    }

    /// <summary>The custom properties held by one element (document or configuration).</summary>
    internal class StandInProperties
    {
        private readonly XElement owner;

        public StandInProperties(XElement owner) { this.owner = owner; }

        public XElement Find(string name)
        {
            return owner.Elements("property").FirstOrDefault(p => string.Equals((string)p.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
        }

        public string[] Names { get { return owner.Elements("property").Select(p => (string)p.Attribute("name")).ToArray(); } }

        public string Value(XElement p) { return (string)p.Attribute("value") ?? ""; }

        /// <summary>Type index as in StandInFile.PropertyTypeNames (1 = text).</summary>
        public int TypeOf(XElement p)
        {
            int t = Array.IndexOf(StandInFile.PropertyTypeNames, ((string)p.Attribute("type") ?? "text").ToLowerInvariant());
            return t < 0 ? 0 : t;
        }

        public bool Add(string name, int type, string value)
        {
            if (Find(name) != null) return false;
            owner.Add(new XElement("property", new XAttribute("name", name),
                new XAttribute("type", StandInFile.PropertyTypeNames[type >= 0 && type < StandInFile.PropertyTypeNames.Length ? type : 1]),
                new XAttribute("value", value ?? "")));
            return true;
        }

        /// <summary>Sets an existing property's value: 0 set, 1 no such property, 2 the value does not fit its type.</summary>
        public int Set(string name, string value)
        {
            var p = Find(name);
            if (p == null) return 1;
            if (!Fits(TypeOf(p), value)) return 2;
            p.SetAttributeValue("value", value ?? "");
            return 0;
        }

        public bool Delete(string name)
        {
            var p = Find(name);
            if (p == null) return false;
            p.Remove();
            return true;
        }

        /// <summary>True when the value can be held by a property of the given type.</summary>
        public static bool Fits(int type, string value)
        {
            switch (type)
            {
                case 2: return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
                case 3: return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
                case 4: return string.Equals(value, "yes", StringComparison.OrdinalIgnoreCase) || string.Equals(value, "no", StringComparison.OrdinalIgnoreCase);
                default: return true;
            }
        }
    }
}
