/*
 * Turns a semicolon-separated text table into generated C# source and checks the generated class
 * at run time. The first test writes the table, generates the source, compiles it in memory with
 * CSharpCodeProvider and reads static properties under different UI cultures. In finally it
 * restores the thread's culture and deletes the temp folder. The second test shows that a key that
 * is not an identifier is rejected when the table is read.
 */
using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.CSharp;
using Pelnelix.Lib.Localization;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class ResourceReaderTests
    {
        [Fact]
        public void GeneratedClassGivesTheTextOfTheUiLanguage()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                string table = Path.Combine(dir, "texts.csv");
                // The header names the key column, the invariant text and an 'it' column. The
                // Quote row leaves its 'it' cell empty, and its invariant text holds quotes that
                // must survive into compiled code.
                System.IO.File.WriteAllText(table, "Key;invariant;it\r\nHello;Hello;Ciao\r\nQuote;Say \"hi\";\r\n");
                string source = Path.Combine(dir, "Texts.cs");
                new ResourceReader(table, Encoding.UTF8).GenerateClasses("Gen.Texts", "Texts", source, Language.CSharp);

                var options = new CompilerParameters { GenerateInMemory = true };
                options.ReferencedAssemblies.Add("System.Core.dll");
                CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(options, source);
                Assert.Empty(results.Errors);
                // The full type name is the namespace argument followed by the class name
                // argument.
                Type texts = results.CompiledAssembly.GetType("Gen.Texts.Texts");

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                Assert.Equal("Ciao", texts.GetProperty("Hello").GetValue(null));
                // An empty cell for the current culture yields an empty string, not the invariant
                // text.
                Assert.Equal("", texts.GetProperty("Quote").GetValue(null));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                // The table has no fr column, so the invariant text is used, quotes included.
                Assert.Equal("Hello", texts.GetProperty("Hello").GetValue(null));
                Assert.Equal("Say \"hi\"", texts.GetProperty("Quote").GetValue(null));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void KeysThatAreNotIdentifiersAreRejected()
        {
            string table = Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllText(table, "Key;invariant\r\nnot valid;x\r\n");
                // The constructor throws, so the table is checked as it is read, before any
                // generation.
                Assert.Throws<Exception>(() => new ResourceReader(table, Encoding.UTF8));
            }
            finally
            {
                System.IO.File.Delete(table);
            }
        }
    }
}
