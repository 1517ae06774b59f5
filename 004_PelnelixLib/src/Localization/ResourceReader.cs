/*
 * Turns a semicolon-separated resource table into generated C# or VB.NET source for a static
 * localization class. The constructor parses and checks the CSV once and keeps it in ParsedFile.
 * GenerateClasses then validates the target names and hands off to a writer for the chosen
 * language. Each writer walks the header's culture columns, builds one key-to-text map per column
 * and emits a nested class per culture that holds the texts as public string fields. It then emits
 * a front class whose static properties pick the culture matching the current UI language at run
 * time and read the field by reflection.
 */
using Microsoft.CSharp;
using Pelnelix.Lib.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Pelnelix.Lib.Localization
{
    /// <summary>
    /// Column 0 of every data row is the resource key, and each later header cell names a culture.
    /// Before generation, one of those header cells must read INVARIANT in any letter case.
    /// </summary>
    public class ResourceReader
    {
        /// <summary>
        /// Keys are lowercase two-letter codes plus "invariant". Callers trim and lowercase a
        /// header cell before the lookup, so DE in the CSV finds German, and any code not listed
        /// here is described as Unknown in the generated class.
        /// </summary>
        static ResourceReader()
        {
            Cultures = new Dictionary<string, string>();
            Cultures.Add("af", "Afrikaans");
            Cultures.Add("ar", "Arabic");
            Cultures.Add("be", "Belarusian");
            Cultures.Add("bg", "Bulgarian");
            Cultures.Add("ca", "Catalan");
            Cultures.Add("cs", "Czech");
            Cultures.Add("cy", "Azeri (Cyrillic)");
            Cultures.Add("da", "Danish");
            Cultures.Add("de", "German");
            Cultures.Add("di", "Dhivehi");
            Cultures.Add("el", "Greek");
            Cultures.Add("es", "Spanish");
            Cultures.Add("et", "Estonian");
            Cultures.Add("eu", "Basque");
            Cultures.Add("fa", "Farsi");
            Cultures.Add("fi", "Finnish");
            Cultures.Add("fo", "Faroese");
            Cultures.Add("fr", "French");
            Cultures.Add("gl", "Galician");
            Cultures.Add("gu", "Gujarati");
            Cultures.Add("he", "Hebrew");
            Cultures.Add("hi", "Hindi");
            Cultures.Add("hr", "Croatian");
            Cultures.Add("hu", "Hungarian");
            Cultures.Add("hy", "Armenian");
            Cultures.Add("id", "Indonesian");
            Cultures.Add("invariant", "English");
            Cultures.Add("is", "Icelandic");
            Cultures.Add("it", "Italian");
            Cultures.Add("ja", "Japanese");
            Cultures.Add("ka", "Georgian");
            Cultures.Add("kk", "Kazakh");
            Cultures.Add("kn", "Kannada");
            Cultures.Add("ko", "Konkani");
            Cultures.Add("ky", "Kyrgyz");
            Cultures.Add("lt", "Azeri (Latin)");
            Cultures.Add("lv", "Latvian");
            Cultures.Add("mk", "Macedonian (FYROM)");
            Cultures.Add("mn", "Mongolian");
            Cultures.Add("mr", "Marathi");
            Cultures.Add("ms", "Malay");
            Cultures.Add("nb", "Norwegian (Bokmål)");
            Cultures.Add("nl", "Dutch");
            Cultures.Add("nn", "Norwegian (Nynorsk)");
            Cultures.Add("pa", "Punjabi");
            Cultures.Add("pl", "Polish");
            Cultures.Add("pt", "Portuguese");
            Cultures.Add("ro", "Romanian");
            Cultures.Add("ru", "Russian");
            Cultures.Add("sa", "Sanskrit");
            Cultures.Add("sk", "Slovak");
            Cultures.Add("sl", "Slovenian");
            Cultures.Add("sq", "Albanian");
            Cultures.Add("sv", "Swedish");
            Cultures.Add("sw", "Swahili");
            Cultures.Add("sy", "Syriac");
            Cultures.Add("ta", "Tamil");
            Cultures.Add("te", "Telugu");
            Cultures.Add("th", "Thai");
            Cultures.Add("tr", "Turkish");
            Cultures.Add("tt", "Tatar");
            Cultures.Add("uk", "Ukrainian");
            Cultures.Add("ur", "Urdu");
            Cultures.Add("vi", "Vietnamese");
            Cultures.Add("zh", "Chinese");

        }

        public string ResourceFullPath { get; private set; }

        private static Dictionary<string, string> Cultures { get; set; }

        /// <summary>
        /// Set by the constructor once validation passes; every generation method reads cultures
        /// and texts from here rather than reading the file again.
        /// </summary>
        public CSVFile ParsedFile { get; private set; }

        /// <summary>
        /// Parsing, the error check and the identifier check all happen here, so a constructed
        /// ResourceReader holds a CSV whose keys can become field and property names. Any failure
        /// throws a plain Exception and no instance results.
        /// </summary>
        public ResourceReader(string resourceFullPath, Encoding encode)
        {
            this.ResourceFullPath = resourceFullPath;

            CSVReader reader = new CSVReader(";", encode);
            CSVFile file = reader.ParseFile(this.ResourceFullPath);
            // Runs before the checks below, so they see the rows as normalized.
            file.NormalizeToHeader();
            CSharpCodeProvider provider = new CSharpCodeProvider();

            // A single row flagged as an error rejects the whole file.
            if (file.Rows.Where(x => x.IsError).Count() > 0)
                throw new Exception("CSV is not valid");

            // The header row is skipped because its first cell is a column title, not a key. Each
            // key cell is tested untrimmed against C# identifier rules, and the VB output relies
            // on this same C# check.
            foreach (var item in file.Rows.Where(x => !x.IsHeader))
                if (!provider.IsValidIdentifier(item.Cells[0].RawValue))
                    throw new Exception($"{item.Cells[0].RawValue} is not valid identifier");

            this.ParsedFile = file;
        }

        /// <summary>
        /// Returns the header cells after the key column, trimmed and upper-cased, in column order.
        /// For a header of Key;invariant;de the result is INVARIANT, DE, and these strings become
        /// the culture keys in the generated dictionary.
        /// </summary>
        private List<string> GetAvailableCultures()
        {
            return this.ParsedFile.HeaderRow.Cells.Skip(1).Select(x => x.RawValue.ToUpper().Trim()).ToList();
        }

        /// <summary>
        /// Builds the key-to-text map for one culture column, matched against the header ignoring
        /// case; when two header cells match, the first column wins.
        /// </summary>
        private Dictionary<string, string> GetCultureStrings(string culture)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            var index = this.ParsedFile.HeaderRow.Cells.IndexOf(this.ParsedFile.HeaderRow.Cells.Where(x => x.RawValue.Trim().ToUpper() == culture.Trim().ToUpper()).FirstOrDefault());

            foreach (var file in this.ParsedFile.Rows.Where(x => !x.IsHeader && !x.IsError))
            {
                // Keys are trimmed here and become the emitted field and property names. Two rows
                // whose trimmed keys are equal make Dictionary.Add throw.
                string propName = file.Cells[0].RawValue.Trim();
                // A blank or whitespace-only cell becomes an empty string, and the generated
                // property returns that empty text for this culture instead of the invariant text.
                string value = string.IsNullOrWhiteSpace(file.Cells[index].RawValue) ? "" : file.Cells[index].RawValue;
                result.Add(propName, value);
            }

            return result;
        }

        /// <summary>
        /// Checks the target names and requires an invariant column, then creates or overwrites
        /// fileFullPath with source in the chosen language. The CSV itself was already validated by
        /// the constructor.
        /// </summary>
        public void GenerateClasses(string nameSpace, string className, string fileFullPath, Language lang)
        {
            // Generate data classes behind front class with internal dictionary by culture
            CSharpCodeProvider provider = new CSharpCodeProvider();

            if (!provider.IsValidIdentifier(className))
                throw new ArgumentException("className is not valid identifier", "className");

            // The name is split on dots with empty segments dropped, and each remaining segment
            // must be a C# identifier; the namespace is written out as passed, not rebuilt from
            // the parts.
            string[] nameSpaceItems = nameSpace.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in nameSpaceItems)
            {
                if (!provider.IsValidIdentifier(item))
                    throw new ArgumentException("nameSpace is not valid identifier", "nameSpace");
            }

            // GetAvailableCultures upper-cases the header, so a column titled invariant, Invariant
            // or INVARIANT passes. The front class builds its properties from that column's keys
            // and falls back to it at run time.
            if (!GetAvailableCultures().Contains("INVARIANT"))
                throw new InvalidOperationException("CSV has no invariant column");

            // Only the two enum members are handled; any other value writes no file.
            switch (lang)
            {
                case Language.VBNet:
                    GenerateVBNetClasses(nameSpace, className, fileFullPath, lang);
                    break;
                case Language.CSharp:
                    GenerateCSharpClasses(nameSpace, className, fileFullPath, lang);
                    break;
            }
        }

        /// <summary>
        /// Order matters. The front-class header opens the class, BaseClass and one culture class
        /// per column are nested inside it, and the footer closes it. Only then is AvailableCulture
        /// written, at namespace level, followed by the closing brace of the namespace.
        /// </summary>
        private void GenerateCSharpClasses(string nameSpace, string className, string fileFullPath, Language lang)
        {
            using (StreamWriter sw = System.IO.File.CreateText(fileFullPath))
            {
                sw.WriteLine("using System;");
                sw.WriteLine("using System.Collections.Generic;");
                sw.WriteLine("using System.Linq;");
                sw.WriteLine("using System.Threading;");
                sw.Write(Environment.NewLine);
                sw.WriteLine($"namespace {nameSpace}");
                sw.WriteLine("{");

                List<string> cultures = GetAvailableCultures();
                Dictionary<string, string> cultureClasses = new Dictionary<string, string>();
                // Stays null until the loop reaches the INVARIANT column. GenerateClasses has
                // already required that column, so the footer receives a filled map.
                Dictionary<string, string> invariantCultureStrings = null;

                GenerateCSharpFrontClassHeader(sw, className);
                GenerateCSharpBaseClass(sw);

                foreach (var culture in cultures)
                {
                    var dictionary = GetCultureStrings(culture);
                    if (culture.ToUpper().Trim() == "INVARIANT")
                        invariantCultureStrings = dictionary;

                    sw.Write(Environment.NewLine);
                    // Header codes arrive upper-cased, so they are lowered to match the table: DE
                    // becomes de and yields German.
                    string key = culture.Trim().ToLower();
                    string descr = "Unknown";
                    if (Cultures.ContainsKey(key))
                        descr = Cultures[key];

                    string cultureClassName = GenerateCSharpCultureClass(sw, culture, descr, dictionary);
                    sw.Write(Environment.NewLine);

                    // Keyed by the upper-case header code, and the footer emits these exact
                    // strings as InternalDictionary keys. The generated GetCurrentCulture
                    // therefore upper-cases the thread's language before its lookup. A repeated
                    // header code makes Add throw.
                    cultureClasses.Add(culture, cultureClassName);
                }

                GenerateCSharpFrontClassFooter(sw, className, invariantCultureStrings, cultureClasses);
                GenerateCSharpModelClass(sw);

                sw.WriteLine("}");

                sw.Close();

            }
        }

        /// <summary>
        /// Emits the VB counterpart of AvailableCulture, with explicit backing fields for Code and
        /// Descr.
        /// </summary>
        private void GenerateVBModelClass(StreamWriter sw)
        {
            const string modelClass = "\tPublic Class AvailableCulture\r\n" +
                "\r\n" +
                "        Private _Code As String\r\n" +
                "        Public Property Code As String\r\n" +
                "            Get\r\n" +
                "                Return _Code\r\n" +
                "            End Get\r\n" +
                "            Set(ByVal value As String)\r\n" +
                "                _Code = value\r\n" +
                "            End Set\r\n" +
                "        End Property\r\n" +
                "\r\n" +
                "        Private _Descr As String\r\n" +
                "        Public Property Descr As String\r\n" +
                "            Get\r\n" +
                "                Return _Descr\r\n" +
                "            End Get\r\n" +
                "            Set(ByVal value As String)\r\n" +
                "                _Descr = value\r\n" +
                "            End Set\r\n" +
                "        End Property\r\n" +
                "    End Class";

            sw.WriteLine(modelClass);
        }

        /// <summary>
        /// Written after the front class closes, so AvailableCulture sits at namespace level where
        /// callers of the public GetAvailableCultures can use it.
        /// </summary>
        private void GenerateCSharpModelClass(StreamWriter sw)
        {
            const string modelClass = "\tpublic class AvailableCulture\r\n" +
                "    {\r\n" +
                "        public string Code { get; set; }\r\n" +
                "        public string Descr { get; set; }\r\n" +
                "    }";

            sw.WriteLine(modelClass);
        }

        /// <summary>
        /// Opens the front class and leaves it open; the base class, the culture classes and the
        /// footer are all written inside it.
        /// </summary>
        private void GenerateCSharpFrontClassHeader(StreamWriter sw, string className)
        {
            sw.WriteLine($"\tpublic class {className}");
            sw.WriteLine("\t{");
        }

        private void GenerateCSharpFrontClassFooter(StreamWriter sw, string className, Dictionary<string, string> invariantCultureStrings, Dictionary<string, string> cultureClasses)
        {
            sw.Write("\t\t");
            // In the generated lookup, the UI culture's two-letter language is upper-cased and
            // used when a column with that code exists. For de-AT the key is DE; with no DE column
            // the lookup yields INVARIANT.
            sw.WriteLine("private static string GetCurrentCulture()\r\n" +
                "        {\r\n" +
                "            var currentCulture = Thread.CurrentThread.CurrentUICulture;\r\n" +
                "            string region = currentCulture.TwoLetterISOLanguageName.ToUpper();\r\n" +
                "\r\n" +
                "            if (InternalDictionary.Where(x => x.Key.Equals(region)).Count() > 0)\r\n" +
                "                return region;\r\n" +
                "            else\r\n" +
                "                return \"INVARIANT\";\r\n" +
                "        }");

            sw.Write(Environment.NewLine);

            sw.WriteLine("\t\tprivate static Dictionary<string, BaseClass> InternalDictionary { get; set; }");

            sw.Write(Environment.NewLine);

            sw.WriteLine($"\t\tstatic {className}()");
            sw.WriteLine("\t\t{");
            sw.WriteLine("\t\t\tInternalDictionary = new Dictionary<string, BaseClass>();");
            // The generated static constructor creates one instance per culture class, and every
            // later property read goes through these instances.
            foreach (var culture in cultureClasses.Keys)
            {
                sw.WriteLine($"\t\t\tInternalDictionary.Add(\"{culture}\", new {cultureClasses[culture]}());");
            }
            sw.WriteLine("\t\t}");

            // The generated listing reports the invariant entry with the code en; every other code
            // is returned as stored, in upper case.
            string classMethods = "\t\tpublic static List<AvailableCulture> GetAvailableCultures()\r\n" +
                "        {\r\n" +
                "            List<AvailableCulture> result = new List<AvailableCulture>();\r\n" +
                "            foreach (var item in InternalDictionary.Keys)\r\n" +
                "            {\r\n" +
                "                string culture = item;\r\n" +
                "                if (item.Trim().ToLower() == \"invariant\")\r\n" +
                "                    culture = \"en\";\r\n" +
                "\r\n" +
                "                result.Add(new AvailableCulture()\r\n" +
                "                {\r\n" +
                "                    Code = culture,\r\n" +
                "                    Descr = InternalDictionary[item].LanguageDescription\r\n" +
                "                });\r\n" +
                "            }\r\n" +
                "            return result;\r\n" +
                "        }";

            sw.WriteLine(classMethods);

            // Properties come from the invariant column's keys. Every culture map is built from
            // the same rows, so each culture class has a field for each of these names.
            foreach (var prop in invariantCultureStrings.Keys)
            {
                sw.WriteLine($"\t\tpublic static string {prop}");
                sw.WriteLine("\t\t{");
                sw.WriteLine("\t\t\tget");
                sw.WriteLine("\t\t\t{");
                // nameof passes the property's own name, and GetPropertyValue then reads the
                // same-named field on the selected culture object.
                sw.WriteLine($"\t\t\t\treturn InternalDictionary[GetCurrentCulture()].GetPropertyValue(nameof({prop}));");
                sw.WriteLine("\t\t\t}");
                sw.WriteLine("\t\t}");
            }

            sw.WriteLine("\t}");
        }

        /// <summary>
        /// Written as a private nested class inside the front class, so the culture classes and the
        /// dictionary stay hidden from callers.
        /// </summary>
        private void GenerateCSharpBaseClass(StreamWriter sw)
        {
            // GetPropertyValue scans public fields for the name, ignoring case, and returns that
            // field's string value, or null when no string field matches.
            const string baseClass = "private abstract class BaseClass\r\n" +
                "        {\r\n" +
                "            public abstract string LanguageDescription { get; }\r\n" +
                "\r\n" +
                "            internal string GetPropertyValue(string propName)\r\n" +
                "            {\r\n" +
                "                string result = null;\r\n" +
                "                var prop = this.GetType().GetFields().Where(x => x.Name.Equals(propName, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();\r\n" +
                "\r\n" +
                "                if (prop != null)\r\n" +
                "                    if (prop.FieldType == typeof(string))\r\n" +
                "                        result = (string)prop.GetValue(this);\r\n" +
                "\r\n" +
                "                return result;\r\n" +
                "            }\r\n" +
                "        }";
            sw.Write("\t\t");
            sw.WriteLine(baseClass);
        }

        /// <summary>
        /// Emits one nested culture class and returns its name, which the footer needs for the
        /// static constructor.
        /// </summary>
        private string GenerateCSharpCultureClass(StreamWriter sw, string culture, string cultureDescr, Dictionary<string, string> dictionary)
        {
            string name = null;

            CSharpCodeProvider provider = new CSharpCodeProvider();
            // The class name is CultureClass_ plus the culture code passed through
            // CreateValidIdentifier, so DE gives CultureClass_DE.
            name = "CultureClass_" + provider.CreateValidIdentifier(culture);

            sw.WriteLine($"\t\tprivate class {name}");
            sw.WriteLine("\t\t\t: BaseClass");
            sw.WriteLine("\t\t{");
            sw.WriteLine("\t\t\tpublic override string LanguageDescription { get { return \"" + cultureDescr + "\"; } }");
            sw.Write(Environment.NewLine);

            foreach (var key in dictionary.Keys)
            {
                // Texts are written as verbatim literals, so only quotes need escaping and they
                // are doubled: He said "hi" becomes @"He said ""hi""". Backslashes and line breaks
                // pass through as written.
                sw.WriteLine($"\t\t\tpublic string {key} = @\"{dictionary[key].Replace("\"", "\"\"")}\";");
            }
            sw.WriteLine("\t\t}");

            return name;
        }

        /// <summary>
        /// Follows the C# writer step for step in VB.NET syntax: header, base class, culture
        /// classes, footer, model class, with the same upper-case dictionary keys and the same
        /// invariant map.
        /// </summary>
        private void GenerateVBNetClasses(string nameSpace, string className, string fileFullPath, Language lang)
        {
            using (StreamWriter sw = System.IO.File.CreateText(fileFullPath))
            {
                sw.WriteLine("Imports System");
                sw.WriteLine("Imports System.Collections.Generic");
                sw.WriteLine("Imports System.Linq");
                sw.WriteLine("Imports System.Threading");
                sw.Write(Environment.NewLine);
                sw.WriteLine($"Namespace {nameSpace}");

                List<string> cultures = GetAvailableCultures();
                Dictionary<string, string> cultureClasses = new Dictionary<string, string>();
                Dictionary<string, string> invariantCultureStrings = null;

                GenerateVBFrontClassHeader(sw, className);
                GenerateVBBaseClass(sw);

                foreach (var culture in cultures)
                {
                    var dictionary = GetCultureStrings(culture);
                    if (culture.ToUpper().Trim() == "INVARIANT")
                        invariantCultureStrings = dictionary;

                    sw.Write(Environment.NewLine);
                    string key = culture.Trim().ToLower();
                    string descr = "Unknown";
                    if (Cultures.ContainsKey(key))
                        descr = Cultures[key];

                    string cultureClassName = GenerateVBCultureClass(sw, culture, descr, dictionary);
                    sw.Write(Environment.NewLine);

                    cultureClasses.Add(culture, cultureClassName);
                }

                GenerateVBFrontClassFooter(sw, className, invariantCultureStrings, cultureClasses);
                GenerateVBModelClass(sw);

                sw.WriteLine("End Namespace");

                sw.Close();

            }
        }

        /// <summary>
        /// Same reflection lookup as the C# base class. GetType is bracketed because it is also a
        /// VB keyword.
        /// </summary>
        private void GenerateVBBaseClass(StreamWriter sw)
        {
            const string baseClass = "Private MustInherit Class BaseClass\r\n" +
                "\r\n" +
                "            Public MustOverride ReadOnly Property LanguageDescription As String\r\n" +
                "\r\n" +
                "            Public Function GetPropertyValue(propName As String) As String\r\n" +
                "                Dim result As String = Nothing\r\n" +
                "                Dim prop = Me.[GetType]().GetFields().Where(Function(x) x.Name.Equals(propName, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault()\r\n" +
                "\r\n" +
                "                If prop IsNot Nothing Then\r\n" +
                "                    If prop.FieldType = GetType(String) Then\r\n" +
                "                        result = DirectCast(prop.GetValue(Me), String)\r\n" +
                "                    End If\r\n" +
                "                End If\r\n" +
                "\r\n" +
                "                Return result\r\n" +
                "            End Function\r\n" +
                "        End Class";

            sw.WriteLine(baseClass);
        }

        /// <summary>
        /// The class name comes from the C# provider, the same as in the C# writer, so both outputs
        /// use identical culture class names.
        /// </summary>
        private string GenerateVBCultureClass(StreamWriter sw, string culture, string cultureDescr, Dictionary<string, string> dictionary)
        {
            string name = null;

            CSharpCodeProvider provider = new CSharpCodeProvider();
            name = "CultureClass_" + provider.CreateValidIdentifier(culture);

            sw.WriteLine($"\t\tPrivate Class {name}");
            sw.WriteLine("\t\t\tInherits BaseClass");
            string properties = "\t\t\tPublic Overrides ReadOnly Property LanguageDescription As String" + Environment.NewLine;
            properties += "\t\t\t\tGet" + Environment.NewLine;
            properties += "\t\t\t\t\tReturn \"" + cultureDescr + "\"" + Environment.NewLine;
            properties += "\t\t\t\tEnd Get" + Environment.NewLine;
            properties += "\t\t\tEnd Property" + Environment.NewLine;
            sw.WriteLine(properties);

            foreach (var key in dictionary.Keys)
            {
                // VB string literals also escape a quote by doubling it, so the same Replace works
                // with an ordinary literal.
                sw.WriteLine($"\t\t\tPublic {key} As String = \"{dictionary[key].Replace("\"", "\"\"")}\"");
            }
            sw.WriteLine("\t\tEnd Class");

            return name;
        }

        /// <summary>
        /// Leaves the writer mid-line after two tabs, so the base class text that follows starts
        /// indented on that line.
        /// </summary>
        private void GenerateVBFrontClassHeader(StreamWriter sw, string className)
        {
            sw.WriteLine($"\tPublic Class {className}");
            sw.Write("\t\t");
        }

        /// <summary>
        /// Writes the lookup, the dictionary property, the Shared Sub New that fills it, the
        /// culture listing and one read-only property per invariant key, then closes the front
        /// class.
        /// </summary>
        private void GenerateVBFrontClassFooter(StreamWriter sw, string className, Dictionary<string, string> invariantCultureStrings, Dictionary<string, string> cultureClasses)
        {
            sw.WriteLine("Private Shared Function GetCurrentCulture() As String\r\n" +
                "            Dim currentCulture = Thread.CurrentThread.CurrentUICulture\r\n" +
                "\r\n" +
                "            Dim region As String = currentCulture.TwoLetterISOLanguageName.ToUpper()\r\n" +
                "\r\n" +
                "            If InternalDictionary.Where(Function(x) x.Key.Equals(region)).Count() > 0 Then\r\n" +
                "                Return region\r\n" +
                "            Else\r\n" +
                "                Return \"INVARIANT\"\r\n" +
                "            End If\r\n" +
                "        End Function");
            sw.Write(Environment.NewLine);

            sw.WriteLine("\t\tPrivate Shared Property InternalDictionary() As Dictionary(Of String, BaseClass)");

            sw.Write(Environment.NewLine);

            sw.WriteLine("\t\tShared Sub New()");
            sw.WriteLine("\t\t\tInternalDictionary = New Dictionary(Of String, BaseClass)()");
            foreach (var culture in cultureClasses.Keys)
            {
                sw.WriteLine($"\t\t\tInternalDictionary.Add(\"{culture}\", new {cultureClasses[culture]}())");
            }
            sw.WriteLine("\t\tEnd Sub");

            string classMethods = "\t\tPublic Shared Function GetAvailableCultures() As List(Of AvailableCulture)\r\n" +
                "            Dim result As List(Of AvailableCulture) = New List(Of AvailableCulture)()\r\n" +
                "            For Each elem In InternalDictionary.Keys\r\n" +
                "                Dim culture As String = elem\r\n" +
                "                If (elem.Trim().ToLower() = \"invariant\") Then\r\n" +
                "                    culture = \"en\"\r\n" +
                "                End If\r\n" +
                "                result.Add(New AvailableCulture() With {.Code = culture, .Descr = InternalDictionary(elem).LanguageDescription})\r\n" +
                "            Next\r\n" +
                "            Return result\r\n" +
                "        End Function";
            sw.WriteLine(classMethods);


            foreach (var prop in invariantCultureStrings.Keys)
            {
                sw.WriteLine($"\t\tPublic Shared ReadOnly Property {prop} As String");
                sw.WriteLine("\t\t\tGet");
                sw.WriteLine($"\t\t\t\tReturn InternalDictionary(GetCurrentCulture()).GetPropertyValue(nameof({prop}))");
                sw.WriteLine("\t\t\tEnd Get");
                sw.WriteLine("\t\tEnd Property");
            }
            sw.WriteLine("\tEnd Class");
        }
    }
}

namespace Pelnelix.Lib.Localization
{
    /// <summary>
    /// Language of the generated classes
    /// </summary>
    public enum Language
    {
        CSharp,
        VBNet
    }
}
