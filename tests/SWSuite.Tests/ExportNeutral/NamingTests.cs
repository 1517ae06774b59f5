using System;
using System.IO;
using SWSuite.ExportNeutralComponent.ModelView;
using Xunit;

namespace SWSuite.Tests.ExportNeutral
{
    public class NamingTests
    {
        [Fact]
        public void DefaultRulesNameTheFileAfterTheDocumentAndTheExportedConfigurationOrSheet()
        {
            var part = Docs.Part("Bracket.SLDPRT", "Default", "Default", "Default", "Short");
            part.CurrentConfiguration = "Short";
            // Default rules put the file beside the document, named after it and the current
            // configuration, with the format's extension.
            string full = new ExportNeutralFormatACIS().GetDestinationFullPath(part, false, out string folder, out string file,
                Guid.NewGuid(), 1, DateTime.Now, "P", null);
            Assert.Equal(Docs.Dir, folder);
            Assert.Equal("Bracket_Short.sat", file);
            Assert.Equal(Path.Combine(Docs.Dir, "Bracket_Short.sat"), full);

            var drawing = Docs.Drawing("Bracket.SLDDRW", "Sheet1", "Sheet1", "Sheet2");
            drawing.CurrentConfiguration = "Sheet2";
            // For a drawing the current sheet takes the configuration's place.
            new ExportNeutralFormatPDF().GetDestinationFullPath(drawing, false, out folder, out file, Guid.NewGuid(), 1, DateTime.Now, "P", null);
            Assert.Equal("Bracket_Sheet2.pdf", file);
        }

        [Fact]
        public void PdfAnd3DPdfDoNotWriteTheSameFile()
        {
            var part = Docs.Part("Bracket.SLDPRT", "Default", "Default", "Default");
            part.CurrentConfiguration = "Default";
            string pdf = new ExportNeutralFormatPDF().GetDestinationFullPath(part, false, out _, out _, Guid.NewGuid(), 1, DateTime.Now, "P", null);
            string pdf3D = new ExportNeutralFormatPDF3D().GetDestinationFullPath(part, false, out _, out _, Guid.NewGuid(), 2, DateTime.Now, "P", null);
            // The two rules must give different paths for the same document so neither export
            // overwrites the other.
            Assert.NotEqual(pdf, pdf3D);
        }

        [Fact]
        public void CustomExpressionReadsPropertiesAndExportValuesAndCreatesTheFolder()
        {
            var part = Docs.Part("Bracket.SLDPRT", "Default", "Default", "Default", "Long");
            part.Properties["@"]["PartNo"] = "P-100";
            part.Properties["Long"]["Revision"] = "A/B";
            part.CurrentConfiguration = "Long";
            var rule = new ExportNeutralFormatStep
            {
                FileName3DWithoutExtension = "[File.Property.partno] + '-' + [File.CurrentConfig.Property.Revision] + '_' + [Export.Counter]",
                DestinationPath3D = "[File.DirectoryFullName] + '/' + [Export.Name] + '_' + [Export.TimeStamp]"
            };
            var stamp = new DateTime(2021, 3, 5, 14, 7, 9);
            string expectedFolder = Path.Combine(Docs.Dir, "Shop_20210305140709");
            // A leftover folder from an earlier run is removed so the Exists assert proves this
            // call created it.
            if (Directory.Exists(expectedFolder)) Directory.Delete(expectedFolder, true);

            // Passing true asks for the destination folder to be created.
            string full = rule.GetDestinationFullPath(part, true, out string folder, out string file, Guid.NewGuid(), 7, stamp, "Shop", null);

            Assert.Equal(expectedFolder, folder);
            // Counter 7 gives the "_7" suffix; the extension comes from the rule.
            Assert.Equal("P-100-A_B_7." + rule.GetDestinationExtension(part), file);
            Assert.True(Directory.Exists(expectedFolder));
            Assert.Equal(Path.Combine(expectedFolder, file), full);
            Directory.Delete(expectedFolder, true);
        }

        [Fact]
        public void FolderRuleThatIsNotTextAndMalformedRulesThrow()
        {
            var part = Docs.Part("Bracket.SLDPRT", "Default", "Default", "Default");
            part.CurrentConfiguration = "Default";
            // A folder rule must yield text; a numeric result throws InvalidCastException.
            var notText = new ExportNeutralFormatSTL { DestinationPath3D = "1 + 2" };
            Assert.Throws<InvalidCastException>(() => notText.GetDestinationFullPath(part, false, out _, out _, Guid.NewGuid(), 1, DateTime.Now, "P", null));

            var malformed = new ExportNeutralFormatSTL { FileName3DWithoutExtension = "[File.Name] + (" };
            // A syntax error in the name rule throws instead of falling back to the default name.
            Assert.ThrowsAny<Exception>(() => malformed.GetDestinationFullPath(part, false, out _, out _, Guid.NewGuid(), 1, DateTime.Now, "P", null));
        }
    }
}
