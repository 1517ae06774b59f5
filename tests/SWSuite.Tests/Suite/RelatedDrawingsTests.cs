using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.swdocumentmgr;
using Xunit;

namespace SWSuite.Tests.Suite
{
    /// <summary>
    /// Uses the Document Manager stand-in directly: its class factory refuses every licence key, as
    /// the suite's own GetRelatedDrawings(path) finds.
    /// </summary>
    public class RelatedDrawingsTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "swsuite-drawings-" + Guid.NewGuid().ToString("N"));

        public RelatedDrawingsTests()
        {
            Directory.CreateDirectory(_folder);
            Write("part.sldprt", "<document type=\"part\"><configuration name=\"Default\"/></document>");
            Write("other.sldprt", "<document type=\"part\"><configuration name=\"Default\"/></document>");
            Write("part.slddrw", "<document type=\"drawing\"><sheet name=\"S1\"><view document=\"part.sldprt\"/></sheet><sheet name=\"S2\"/></document>");
            Write("B-sheet.SLDDRW", "<document type=\"drawing\"><sheet name=\"S1\"><view document=\"other.sldprt\"/><view document=\"part.sldprt\"/></sheet></document>");
            Write("other.slddrw", "<document type=\"drawing\"><sheet name=\"S1\"><view document=\"other.sldprt\"/></sheet></document>");
            Write("broken.slddrw", "not a document");
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private void Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(_folder, name), text);
        }

        [Fact]
        public void The_drawings_beside_a_part_that_reference_it_are_found_with_their_sheet_count()
        {
            var drawings = DocumentSearch.GetRelatedDrawings(Path.Combine(_folder, "part.sldprt"), new SwDMApplicationClass());

            Assert.Equal(new[] { "B-sheet.SLDDRW", "part.slddrw" }, drawings.Select(x => x.FileName));
            Assert.Equal(new[] { 1, 2 }, drawings.Select(x => x.SheetCount));
            Assert.Equal(Path.Combine(_folder, "part.slddrw"), drawings[1].FileFullPath);
        }

        [Fact]
        public void Without_a_Document_Manager_or_a_folder_no_drawing_is_found()
        {
            Assert.Empty(DocumentSearch.GetRelatedDrawings(Path.Combine(_folder, "part.sldprt"), null));
            Assert.Empty(DocumentSearch.GetRelatedDrawings(Path.Combine(_folder, "missing", "part.sldprt"), new SwDMApplicationClass()));
        }
    }
}
